/*
 * Request for a payment-result query, naming the transaction by its server code and its client
 * code plus account, client and query time.
 */
namespace ClassLibrary.Entities
{
    /// <summary>
    /// 支付结果查询请求
    /// </summary>
    public class TransDetailExt
    {
        public string srvTransCode { get; set; }
        public string clientTransCode { get; set; }
        public string accountId { get; set; }
        public string clientId { get; set; }
        public string queryTime { get; set; }
    }
}
