namespace ClassLibrary.MultimediaMessage
{
    /// <summary>
    /// 当前利润最好的产品
    /// </summary>
    public class CommodityProfit
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public string accountId { get; set; }

        /// <summary>
        /// 利润
        /// </summary>
        public double totalProfit { get; set; }

        /// <summary>
        /// 利润占比
        /// </summary>
        public string totalProfitPersent { get; set; }
    }
}
