/*
 * Extra transaction details, stored as JSON in TransDetail.otherInfo: the precise-marketing flag
 * and the member, project and transaction ids, all kept as strings.
 */
namespace ClassLibrary.Entities
{
    /// <summary>
    /// 交易的其他信息（TransDetail.otherInfo 中的 JSON）：精准营销标志及会员、项目、交易号
    /// </summary>
    public class TransDetailOtherInfo
    {
        public string preciseMarket { get; set; }
        public string memberId { get; set; }
        public string projectId { get; set; }
        public string transationId { get; set; }
    }
}
