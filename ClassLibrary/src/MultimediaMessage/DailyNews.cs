namespace ClassLibrary.MultimediaMessage
{
    /// <summary>
    /// 所有信息
    /// </summary>
    public class DailyNews
    {
        public string shopId { get; set; }

        /// <summary>
        /// 营业时间占比
        /// </summary>
        public OperationTime operationTime { get; set; }

        /// <summary>
        /// 当前营业金额等信息
        /// </summary>
        public OperationInfo operationInfo { get; set; }

        /// <summary>
        /// 当前利润最大的产品
        /// </summary>
        public CommodityProfit commodityProfit { get; set; }

        /// <summary>
        /// 库存预警
        /// </summary>
        public StockWarning stockWarning { get; set; }

        /// <summary>
        /// 价格对比
        /// </summary>
        public PriceCompare priceCompare { get; set; }
    }
}
