/*
 * A project recommended to a member by precise marketing: id, name and price.
 */
namespace ClassLibrary.PreciseMarket
{
    /// <summary>
    /// 精准营销：向会员推荐的项目
    /// </summary>
    public class ProjectInfo
    {
        public string id { get; set; }
        public string projectName { get; set; }
        /// <summary>
        /// 项目（套餐）价格
        /// </summary>
        public double price { get; set; }
    }
}
