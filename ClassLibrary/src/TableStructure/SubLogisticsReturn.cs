/*
 * Plain data holder for one return-order detail row, shaped like the purchase detail: string ids
 * and codes, double quantity, cost and cost-total values, and no SQL helpers.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 退货单明细
    /// </summary>
    public class SubLogisticsReturn
    {
        public string id { get; set; }
        public string accountId { get; set; }
        public string parId { get; set; }
        public string comCode { get; set; }
        public double returnNum { get; set; }
        public double returnCost { get; set; }
        public double returnCostTotal { get; set; }
        public string supplierId { get; set; }
    }
}
