/*
 * Carries one sales transaction, with the same fields as a TransDetail row, together with its
 * sub-transactions; it is sent when paying or uploading and is also saved as JSON.
 */
using System.Collections.Generic;
using ClassLibrary.TableStructure;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 交易变更数据：支付、上传交易时提交的销售交易(TransDetail 的各列)及其子交易，
    /// 也作为 TransChgRecord.ChgData 的 JSON 保存
    /// </summary>
    public class TransChgData
    {
        public string clientTransCode { get; set; }
        public string accountId { get; set; }
        public string clientId { get; set; }
        public string transDesc { get; set; }
        /// <summary>
        /// Amounts are doubles, while every time field (clientCreateTime, srvTime) is a string, so
        /// the format of those times is fixed by whoever fills them in.
        /// </summary>
        public double transTotal { get; set; }
        public double customerPayTotal { get; set; }
        public double transCostTotal { get; set; }
        public double fee { get; set; }
        public string payChannel { get; set; }
        public string transPayMeth { get; set; }
        public string customerPayId { get; set; }
        public string srvTransCode { get; set; }
        public string createUserName { get; set; }
        public string clientCreateTime { get; set; }
        public string transState { get; set; }
        public string isRefund { get; set; }
        public string refundTransCode { get; set; }
        public string refundClientTransCode { get; set; }
        public string srvTime { get; set; }
        public string memberPhone { get; set; }
        public string combinationCode { get; set; }
        /// <summary>
        /// Holds the JSON of a TransDetailOtherInfo object as text, not as a typed object.
        /// </summary>
        public string otherInfo { get; set; }

        /// <summary>
        /// 付款码(微信/支付宝被扫)
        /// </summary>
        public string authCode { get; set; }

        /// <summary>
        /// 子交易列表
        /// </summary>
        public List<SubTransDetail> listSubTransDetail { get; set; }

        /// <summary>
        /// 子交易列表的 JSON 文本
        /// </summary>
        public string subTransDetail { get; set; }
    }
}
