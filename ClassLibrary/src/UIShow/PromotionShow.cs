/*
 * Pairs a product ID with its name, both as plain strings.
 */
namespace ClassLibrary.UIShow
{
    public class PromotionShow
    {
        public string ProductID { get; set; }
        public string ProductName { get; set; }
    }
}
