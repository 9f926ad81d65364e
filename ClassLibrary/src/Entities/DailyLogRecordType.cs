namespace ClassLibrary.Entities
{
    /// <summary>
    /// 日志类别（addDailyLogToQueue 的 recordType）
    /// </summary>
    public enum DailyLogRecordType
    {
        SysError = 1,
        BussinessError = 2
    }
}
