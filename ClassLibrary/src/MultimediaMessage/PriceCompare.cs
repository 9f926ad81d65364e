namespace ClassLibrary.MultimediaMessage
{
    /// <summary>
    /// 价格对比
    /// </summary>
    public class PriceCompare
    {
        public string shopId { get; set; }

        /// <summary>
        /// 商品总数量
        /// </summary>
        public string totalCommodityCount { get; set; }

        /// <summary>
        /// 低价成本的商品占比
        /// </summary>
        public string percentageBelowCost { get; set; }

        /// <summary>
        /// 高于成本价的占比
        /// </summary>
        public string percentageAboveCost { get; set; }

        /// <summary>
        /// 低于零售价的占比
        /// </summary>
        public string percentageBelowSellPrice { get; set; }

        /// <summary>
        /// 高于零售价的占比
        /// </summary>
        public string percentageAboveSellPrice { get; set; }
    }
}
