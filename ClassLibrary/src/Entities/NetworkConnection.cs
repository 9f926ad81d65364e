/*
 * Result of one network check: three yes/no flags added on top of the working-mode fields it
 * inherits from ClientWorkingMode.
 */
namespace ClassLibrary.Entities
{
    /// <summary>
    /// 网络检查结果：能否 ping 通后台、是否取到工作模式、是否可以联网工作，以及后台的工作模式
    /// </summary>
    public class NetworkConnection : ClientWorkingMode
    {
        public bool isPing { get; set; }
        public bool isGetMaintenanceMode { get; set; }
        public bool isThereANetworkConnection { get; set; }
    }
}
