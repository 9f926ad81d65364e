/*
 * Plain data holder for a stock-check order header: id, account, creation time, category name,
 * creator, mode, the integer missNum and a remark.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 商品盘点单(主单)
    /// </summary>
    public class CommodityCheck
    {
        public string id { get; set; }
        public string accountId { get; set; }
        public string createTime { get; set; }
        public string comCatName { get; set; }
        public string createUserName { get; set; }
        public string mode { get; set; }
        public int missNum { get; set; }
        public string remark { get; set; }
    }
}
