/*
 * Works out whether the client can reach its back end and whether the server allows normal
 * operation, and publishes each verdict into GlobalVar.Instance.networkConnectionExt.
 * isThereANetworkConnection requires PingNetworkCon to succeed, and with its flag set also the
 * WinINet connected-state call. Unless the TestVersionInProductionMaintenanceMode setting is open,
 * it then asks the server for its working mode. Every outcome, including exceptions, passes
 * through setGlobalVarNetworkConnectionExt before it is returned, so the shared copy holds the
 * latest result. GetLocalIp is a separate helper that returns the first IPv4 address of the host.
 */
using System;
using System.Net.NetworkInformation;
using System.Net;
using System.Configuration;
using System.Runtime.InteropServices;
using ClassLibrary.Httplib;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;


namespace ClientBusinessBLL.Utilities
{
    /// <summary>
    /// 此类实现网络连接检测。
    /// </summary>
    public class NetworkUtilities
    {
        /// <summary>
        /// Imported from winInet.dll. Only the bool result is used: the flags written into dwFlag
        /// are never read here, and dwReserved is passed as 0.
        /// </summary>
        [DllImport("winInet.dll")]
        public static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        /// <summary>
        /// hasItBeenUpdated is cleared before the fields are copied and set only after the last
        /// one, so code watching that flag sees false while the shared values are being
        /// overwritten. Returns its argument unchanged so every branch can publish and return in
        /// one statement.
        /// </summary>
        private static NetworkConnection setGlobalVarNetworkConnectionExt(NetworkConnection networkConnection)
        {
            GlobalVar.Instance.networkConnectionExt.hasItBeenUpdated = false;
            GlobalVar.Instance.networkConnectionExt.isGetMaintenanceMode = networkConnection.isGetMaintenanceMode;
            GlobalVar.Instance.networkConnectionExt.isPing = networkConnection.isPing;
            GlobalVar.Instance.networkConnectionExt.isThereANetworkConnection = networkConnection.isThereANetworkConnection;
            GlobalVar.Instance.networkConnectionExt.modeSetDate = networkConnection.modeSetDate;
            GlobalVar.Instance.networkConnectionExt.shortMessage = networkConnection.shortMessage;
            GlobalVar.Instance.networkConnectionExt.workingMode = networkConnection.workingMode;
            GlobalVar.Instance.networkConnectionExt.hasItBeenUpdated = true;
            return networkConnection;
        }

        /// <summary>
        /// 获取本机Ip
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIp()
        {
            try
            {
                // Takes the first IPv4 entry in the order DNS returns them and skips IPv6 entries.
                foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    //InterNetworkV6相当于ipv6, InterNetwork 相当于ipv4
                    if (ip.AddressFamily.ToString() == "InterNetwork")
                    {
                        return ip.ToString();
                    }
                }

                // Falls back to the loopback address when the host has no IPv4 address or when the
                // lookup throws, so callers always get an address string.
                return "127.0.0.1";
            }
            catch
            {
                return "127.0.0.1";
            }
        }

        /// <summary>
        /// 判断是否有网络通
        /// </summary>
        /// <returns></returns>
        public static NetworkConnection isThereANetworkConnection(bool ifInternetGetConnectedState=false)
        {
            // Any value other than the exact lowercase open takes the normal path that queries the
            // server's maintenance mode. This includes a missing key, which defaults to close.
            string isTestVersionInProductionMaintenanceModeStr = HttpConfig.getConfig("TestVersionInProductionMaintenanceMode", "close").ToString();
            //测试版强行停业
            if ("open".Equals(isTestVersionInProductionMaintenanceModeStr))
            {
                NetworkConnection networkConnection = new NetworkConnection();
                try
                {
                    int description = 0;
                    // With the flag set, both WinINet and the ping must succeed. If WinINet
                    // reports offline, short-circuiting skips the ping, the else-if is false too,
                    // and the result is offline. Without the flag, only the ping counts.
                    if (ifInternetGetConnectedState && InternetGetConnectedState(ref description, 0) && PingNetworkCon())
                    {
                        networkConnection.isPing = true;
                        // In this mode no maintenance query is made, so reachability alone marks
                        // the connection usable, and isGetMaintenanceMode keeps whatever value
                        // NetworkConnection starts with.
                        networkConnection.isThereANetworkConnection = true;
                        return setGlobalVarNetworkConnectionExt(networkConnection);
                    }
                    else if (!ifInternetGetConnectedState && PingNetworkCon())
                    {
                        networkConnection.isPing = true;
                        networkConnection.isThereANetworkConnection = true;
                        return setGlobalVarNetworkConnectionExt(networkConnection);
                    }
                    else
                    {
                        // Unreachable, so every flag is cleared and the result is published as
                        // offline.
                        networkConnection.isPing = false;
                        networkConnection.isGetMaintenanceMode = false;
                        networkConnection.isThereANetworkConnection = false;
                        return setGlobalVarNetworkConnectionExt(networkConnection);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions here are logged, queued through addDailyLogToQueue, and published
                    // as fully offline.
                    LogHelper.WriteError("NetworkUtilities", "isThereaNetworkConnected TestVersionInProductionMaintenanceMode error message : " + ex.Message);
                    GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                    return setGlobalVarNetworkConnectionExt(new NetworkConnection
                    {
                        isPing = false,
                        isGetMaintenanceMode = false,
                        isThereANetworkConnection = false
                    });
                }
            }
            else
            {
                NetworkConnection networkConnection = new NetworkConnection();
                try
                {
                    int description = 0;
                    if (ifInternetGetConnectedState && InternetGetConnectedState(ref description, 0) && PingNetworkCon())
                    {
                        networkConnection.isPing = true;
                        //ping通了
                        string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                    + HttpConfig.getConfig("maintMode_Mapping", HttpConfig.maintMode_Mapping).ToString()
                                    + HttpConfig.getConfig("maintMode_Get", HttpConfig.maintMode_Get).ToString();

                        // The maintenance query posts an empty body. Its short timeout keeps a
                        // slow server from stalling the caller of this check.
                        string request = "";
                        LogHelper.WriteDebug("NetworkUtilities ", "isThereaNetworkConnected request : " + request);

                        //超时时间为1秒
                        string result = HttpService.Post1(request, url, HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false,1);

                        LogHelper.WriteDebug("NetworkUtilities", "isThereaNetworkConnected response : " + result);

                        Respones Respones = JsonUtil.JsonString2Object<Respones>(result);

                        if (Respones.code == 200 && Respones.result != null)
                        {
                            // The server's payload replaces the local object entirely, which is
                            // why isPing has to be set again afterwards.
                            networkConnection = JsonUtil.JsonString2Object<NetworkConnection>(Respones.result.ToString());

                            //有返回值就是PingNetworkCon 通了
                            networkConnection.isPing = true;
                            // isGetMaintenanceMode records that the server answered with a usable
                            // result. The mode test is an exact, case-sensitive match on
                            // NORMAL_WORKING_MODE, so any other spelling reports no connection
                            // even though the network is up.
                            networkConnection.isGetMaintenanceMode = true;
                            //维护模式仅当，正常工作模式才有可能是true，其他都是false
                            if (networkConnection.workingMode == "NORMAL_WORKING_MODE")
                            {
                                networkConnection.isThereANetworkConnection = true;
                            }
                            else
                            {
                                networkConnection.isThereANetworkConnection = false;
                            }
                            return setGlobalVarNetworkConnectionExt(networkConnection);
                        }
                        else
                        {
                            // The host is reachable but gave no valid answer (a non-200 code or a
                            // null result). isPing stays true while the connection is reported
                            // unusable.
                            networkConnection.isPing = true;
                            networkConnection.isGetMaintenanceMode = false;
                            networkConnection.isThereANetworkConnection = false;
                            return setGlobalVarNetworkConnectionExt(networkConnection);
                        }
                    }
                    else if (!ifInternetGetConnectedState && PingNetworkCon())
                    {
                        // Repeats the branch above step for step for the ping-only case, so any
                        // change to the query or the mode rule has to be made in both places.
                        networkConnection.isPing = true;
                        //ping通了
                        string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                    + HttpConfig.getConfig("maintMode_Mapping", HttpConfig.maintMode_Mapping).ToString()
                                    + HttpConfig.getConfig("maintMode_Get", HttpConfig.maintMode_Get).ToString();

                        string request = "";
                        LogHelper.WriteDebug("NetworkUtilities ", "isThereaNetworkConnected request : " + request);

                        //超时时间为1秒
                        string result = HttpService.Post1(request, url, HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false,1);

                        LogHelper.WriteDebug("NetworkUtilities", "isThereaNetworkConnected response : " + result);

                        Respones Respones = JsonUtil.JsonString2Object<Respones>(result);

                        if (Respones.code == 200 && Respones.result != null)
                        {
                            networkConnection = JsonUtil.JsonString2Object<NetworkConnection>(Respones.result.ToString());

                            //有返回值就是PingNetworkCon 通了
                            networkConnection.isPing = true;
                            networkConnection.isGetMaintenanceMode = true;
                            //维护模式仅当，正常工作模式才有可能是true，其他都是false
                            if (networkConnection.workingMode == "NORMAL_WORKING_MODE")
                            {
                                networkConnection.isThereANetworkConnection = true;
                            }
                            else
                            {
                                networkConnection.isThereANetworkConnection = false;
                            }
                            return setGlobalVarNetworkConnectionExt(networkConnection);
                        }
                        else
                        {
                            networkConnection.isPing = true;
                            networkConnection.isGetMaintenanceMode = false;
                            networkConnection.isThereANetworkConnection = false;
                            return setGlobalVarNetworkConnectionExt(networkConnection);
                        }
                    }
                    else
                    {
                        // Neither reachability check passed, so no server query is attempted.
                        networkConnection.isPing = false;
                        networkConnection.isGetMaintenanceMode = false;
                        networkConnection.isThereANetworkConnection = false;
                        return setGlobalVarNetworkConnectionExt(networkConnection);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is published as fully offline with isPing false, including a
                    // failure that happens after a successful ping, for example during the server
                    // query.
                    LogHelper.WriteError("NetworkUtilities", "isThereaNetworkConnected error message : " + ex.Message);
                    GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                    return setGlobalVarNetworkConnectionExt(new NetworkConnection
                    {
                        isPing = false,
                        isGetMaintenanceMode = false,
                        isThereANetworkConnection = false
                    });
                }
            }
        }

        /// <summary>
        /// 网络连接是否正常。
        /// </summary>
        /// <returns></returns>
        public static bool PingNetworkCon()
        {
            Ping ping = null;

            try
            {
                ping = new Ping();

                // A missing DomainName setting makes ToString throw on null. The empty catch
                // absorbs this, so it reads as an unreachable host.
                string addr = ConfigurationManager.AppSettings["DomainName"].ToString();
                // Only an IPStatus.Success reply counts. Timeouts and all other statuses fall
                // through to the error log below.
                if (ping.Send(addr).Status == IPStatus.Success)
                {
                    return true;
                }
            }
            catch
            {
            }
            finally
            {
                // The Ping is disposed on every path, including after an exception.
                if (ping != null)
                {
                    ping.Dispose();
                }
            }

            // Reached for every failure, so each unsuccessful ping writes one error log entry.
            LogHelper.WriteError("NetworkUtilities PingNetworkCon", "无法ping通后台地址");
            return false;
        }

    }
}
