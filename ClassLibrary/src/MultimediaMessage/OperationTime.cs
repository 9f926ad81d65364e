namespace ClassLibrary.MultimediaMessage
{
    /// <summary>
    /// 营业时间占比
    /// </summary>
    public class OperationTime
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public string accountId { get; set; }

        /// <summary>
        /// 营业日期
        /// </summary>
        public string busiDate { get; set; }

        /// <summary>
        /// 当天营业总时间，单位为分钟
        /// </summary>
        public string busiTimeMinutes { get; set; }

        /// <summary>
        /// 当天营业总时间占比，单位为分钟
        /// </summary>
        public string percentage { get; set; }
    }
}
