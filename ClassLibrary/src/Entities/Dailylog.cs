/*
 * Holds one log entry: account, client, user, a numeric record type and text.
 * GlobalVar.addDailyLogToQueue fills it from an exception and stamps it with local time.
 */
using System;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 上传到后台的运行日志（异常）
    /// </summary>
    public class Dailylog
    {
        public string accountId { get; set; }
        public string clientId { get; set; }
        public string userName { get; set; }
        /// <summary>
        /// A plain int; DailyLogRecordType uses 1 and 2, and EnumDailyLog adds 3.
        /// </summary>
        public int recordType { get; set; }
        public string content { get; set; }
        public DateTime createTime { get; set; }
    }
}
