/*
 * Carries the header of one order: order number, account, order date, delivery person and vehicle,
 * supplier and customer contact data, order and stock-confirmation status, and audit stamps. Every
 * property is a string, including amounts, quantities and times. Callers must parse them before
 * doing arithmetic or comparing them.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 烟草物流订单
    /// </summary>
    public class ObdatroOrderInfo
    {
        public string id { get; set; }
        public string orderNo { get; set; }
        public string accountId { get; set; }
        public string orderDate { get; set; }
        /// <summary>
        /// The order amount and quantity are text here, while each product line in
        /// ObdatroOrderProduct uses doubles. Summing the lines and comparing the result with these
        /// values therefore needs a parse step.
        /// </summary>
        public string amountTradeOrder { get; set; }
        public string quantOrder { get; set; }
        public string delevererName { get; set; }
        public string delevererTel { get; set; }
        public string vehicleSign { get; set; }
        public string supplierDesc { get; set; }
        public string supplierTel { get; set; }
        public string customerCode { get; set; }
        public string customerName { get; set; }
        public string consignorName { get; set; }
        public string customerTel { get; set; }
        public string customerAddr { get; set; }
        public string orderStatus { get; set; }
        public string estimatedTime { get; set; }
        public string stockConfirmStatus { get; set; }
        public string stockConfirmStatusExt { get; set; }
        public string stockConfirmStatusExplain { get; set; }
        public string operateState { get; set; }
        public string operateStateExt { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public string statusArray { get; set; }
        public string creator { get; set; }
        public string createTime { get; set; }
        public string lastModifiedBy { get; set; }
        public string lastModifiedTime { get; set; }
        public string comment { get; set; }
    }
}
