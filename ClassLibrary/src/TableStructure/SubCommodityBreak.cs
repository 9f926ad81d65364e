/*
 * Holds one line of a breakage record: id, accountId, parId, commodity code, quantity broken, unit
 * cost, cost total, and reason id and description. Nothing here computes comCostTotal from
 * breakNum and comCost.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 商品报损单明细
    /// </summary>
    public class SubCommodityBreak
    {
        public string id { get; set; }
        public string accountId { get; set; }
        public string parId { get; set; }
        public string comCode { get; set; }
        public double breakNum { get; set; }
        public double comCost { get; set; }
        public double comCostTotal { get; set; }
        public string breakReasonId { get; set; }
        public string breakReasonDescribe { get; set; }
    }
}
