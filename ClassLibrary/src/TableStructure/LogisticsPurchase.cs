/*
 * Holds the header of a purchase order: account, cost total, total item count, creation time,
 * creator name and remark. These are plain properties, with no table mapping and no SQL rendering.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 进货单(主单)
    /// </summary>
    public class LogisticsPurchase
    {
        public string id { get; set; }
        public string accountId { get; set; }
        public double comCostTotal { get; set; }
        public double totalNumber { get; set; }
        public string createTime { get; set; }
        public string createUserName { get; set; }
        public string remark { get; set; }
    }
}
