/*
 * Plain data holder for a breakage order header: id, account, total cost as a double, creation
 * time, creator and remark, with no table schema members.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 商品报损单(主单)
    /// </summary>
    public class CommodityBreak
    {
        public string id { get; set; }
        public string accountId { get; set; }
        public double comCostTotal { get; set; }
        public string createTime { get; set; }
        public string createUserName { get; set; }
        public string remark { get; set; }
    }
}
