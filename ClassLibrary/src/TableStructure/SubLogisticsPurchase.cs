/*
 * Plain data holder for one purchase-order detail row: string ids and codes plus double quantity,
 * cost and cost-total values, with no table metadata or SQL helpers.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 进货单明细
    /// </summary>
    public class SubLogisticsPurchase
    {
        public string id { get; set; }
        public string accountId { get; set; }
        public string parId { get; set; }
        public string comCode { get; set; }
        public double purchaseNum { get; set; }
        public double purchaseCost { get; set; }
        public double purchaseCostTotal { get; set; }
        public string supplierId { get; set; }
    }
}
