/*
 * Holds paging and filter values as plain fields: page number, page size, status, operate state,
 * and start and end times kept as strings.
 */
namespace ClassLibrary.Entities
{
    /// <summary>
    /// 烟草订单列表分页翻页请求参数
    /// </summary>
    public class GetTobaccoLogisticsOrderListRequest
    {
        public string accountId { get; set; }
        /// <summary>
        /// These values are not range checked here, so zero or negative page values pass through
        /// unchanged.
        /// </summary>
        public int pageNum { get; set; }
        public int numPerPage { get; set; }
        public string status { get; set; }
        public string operateState { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
    }
}
