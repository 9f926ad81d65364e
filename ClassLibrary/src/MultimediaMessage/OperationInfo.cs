using Newtonsoft.Json;

namespace ClassLibrary.MultimediaMessage
{
    public class OperationInfo
    {
        /// <summary>
        /// 账户id
        /// </summary>
        [JsonProperty(PropertyName = "account_id")]
        public string accountId { get; set; }

        /// <summary>
        /// 经营者名称
        /// </summary>
        [JsonProperty(PropertyName = "shop_name")]
        public string shopName { get; set; }

        /// <summary>
        /// 当前营业金额
        /// </summary>
        public string totalIncome { get; set; }

        /// <summary>
        /// 当前移动支付营业额
        /// </summary>
        public string totalIncomeByMobilePay { get; set; }

        /// <summary>
        /// 当前交易数量
        /// </summary>
        public string totalCount { get; set; }

        /// <summary>
        /// 当前移动支付交易数量
        /// </summary>
        public string totalMobilePay { get; set; }

    }
}
