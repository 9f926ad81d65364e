/*
 * Request body that names the print format types to fetch for one account and one client.
 */
using System.Collections.Generic;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 取打印格式的请求：要取的打印格式类型列表
    /// </summary>
    public class PrtFomtTypeListInfo
    {
        public string accountId { get; set; }
        public string clientId { get; set; }
        public List<string> prtFomtTypeList { get; set; }
    }
}
