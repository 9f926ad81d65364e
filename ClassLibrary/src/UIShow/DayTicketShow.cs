namespace ClassLibrary.UIShow
{
    public class DayTicketShow
    {
        /// <summary>
        /// 销售开始时间
        /// </summary>
        public string begintime { get; set; }

        /// <summary>
        /// 销售结束时间
        /// </summary>
        public string endtime { get; set; }

        #region 现金

        /// <summary>
        /// 订单数(现金)
        /// </summary>
        public double cash_count { get; set; }

        /// <summary>
        /// 交易总销售金额(现金)
        /// </summary>
        public double cash_transtotal { get; set; }
        #endregion

        #region 微信

        /// <summary>
        /// 订单数(微信)
        /// </summary>
        public double wechat_count { get; set; }

        /// <summary>
        /// 交易总销售金额(微信)
        /// </summary>
        public double wechat_transtotal { get; set; }

        #endregion

        #region 总计

        /// <summary>
        /// 总订单数
        /// </summary>
        public double count { get; set; }

        /// <summary>
        /// 交易总销售金额
        /// </summary>
        public double transtotal { get; set; }

        #endregion
    }
}
