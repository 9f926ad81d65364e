/*
 * Adds one flag to a network check result, marking a new result the main screen has not yet shown.
 */
namespace ClassLibrary.Entities
{
    /// <summary>
    /// 最近一次网络检查结果（GlobalVar.networkConnectionExt），hasItBeenUpdated 表示有新的结果待主界面显示
    /// </summary>
    public class NetworkConnectionExt : NetworkConnection
    {
        public bool hasItBeenUpdated { get; set; }
    }
}
