/*
 * Plain data holder pairing a supplier id with its name.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 供货商
    /// </summary>
    public class Supplier
    {
        public string id { get; set; }
        public string supplierName { get; set; }
    }
}
