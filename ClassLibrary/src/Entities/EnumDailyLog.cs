namespace ClassLibrary.Entities
{
    /// <summary>
    /// 日志类别（addDailyLogToQueue 的 recordType），接续 DailyLogRecordType
    /// </summary>
    public enum EnumDailyLog
    {
        clientVersion = 3
    }
}
