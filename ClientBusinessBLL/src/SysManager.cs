/*
 * Gives the cashier client its system-level services over a local SQLite store and a remote
 * server: reading and writing software info, global and local parameters and administrative areas,
 * wiping or resetting local tables, syncing the clock, fetching a server login code, clearing
 * temporary folders and old records, and uploading per-day sales summaries. The instance methods
 * create a fresh SQLiteBaseOp for each call or delegate to one that does, so they keep no state
 * between calls; the static helpers read account, client and token values from GlobalVar.Instance.
 * Remote calls build a URL from three HttpConfig pieces, post with the current token, and treat a
 * response code of 200 as success. Failures in the remote and housekeeping methods are written to
 * LogHelper and queued to the daily log, then reported as false instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ClassLibrary.TableStructure;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using ClassLibrary.Httplib;
using System.Management;                 //操系统的管理方式详情:获取到系统类型。

using ClientBusinessBLL.Utilities;
using System.IO;
using DataDAL.TableOperation;
using DataDAL.TableOperation.SQLiteOperation;
using ClassLibrary.WindowsApi;
using ClassLibrary.UpdateTables;
using ClassLibrary.SynevexSign;
using ClassLibrary;

namespace ClientBusinessBLL
{
    /// <summary>
    /// Holds no fields, so an instance can be created for each use and the static members need no
    /// instance at all.
    /// </summary>
    public class SysManager
    {
        /// <summary>
        /// 查询本机软件基础信息
        /// </summary>
        /// <returns>本机软件基础信息</returns>
        public Sys_Info GetSys_Info()
        {
            SQLiteBaseOp sqLiteOP = new SQLiteBaseOp();
            List<Sys_Info> List_Sys_Info = new List<Sys_Info>();
            Sys_Info Cur_Sys_Info = new Sys_Info();
            string strWhere = "";
            //SysInfoID = 0 为档口服务端版本信息
            //SysInfoID = 1 为桌台端版本信息
            //SysInfoID = 2 为收银台端
            strWhere = "SysInfoID = '2'";
            List_Sys_Info = sqLiteOP.GetSysInfo(strWhere);
            // Takes the first matching row when several exist; a null or empty result gives null
            // rather than an empty Sys_Info.
            if (List_Sys_Info != null && List_Sys_Info.Count > 0)
            {
                return List_Sys_Info[0];
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 根据系统参数ID查询系统参数
        /// </summary>
        /// <param name="sysglobpar">系统参数对象</param>
        /// <returns>系统参数对象</returns>
        public SysGlobalParameter GetSysGlobalParameterByID(SysGlobalParameter sysglobpar)
        {
            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            // The lookup object is replaced by what the database returns; a null ParName is the
            // sign that no row matched, so the caller gets null instead of a blank parameter.
            sysglobpar = sqliteDB.GetSysGlobalParameterByID(sysglobpar);
            if (sysglobpar.ParName != null)
            {
                return sysglobpar;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 维护系统参数
        /// </summary>
        /// <param name="sysglobpar">系统参数对象</param>
        /// <returns>成功/失败</returns>
        public bool UpdateSysGlobalParameter(SysGlobalParameter sysglobpar,
            string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                // The endpoint is the base query URL plus the parameter mapping and update paths,
                // each read from config with the HttpConfig constant as the fallback.
                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("SysGlobalParameter_Mapping", HttpConfig.SysGlobalParameter_Mapping) + HttpConfig.getConfig("SysGlobalParameter_Update", HttpConfig.SysGlobalParameter_Update);
                // The parameter is serialized with the date-aware JSON helper and posted as JSON
                // with a timeout argument of 50.
                string result = HttpService.TokenPost(JsonUtil.Object2JsonStringWithDateTimeFormat(sysglobpar), url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                // The server is updated first; the local SQLite row is written only when the
                // server answers 200, so a rejected or failed post leaves the local copy
                // unchanged.
                if (JsonUtil.JsonString2Object<Respones>(result).code != 200)
                    return false;
                return new SQLiteBaseOp().UpdateSysGlobalParameter(new List<SysGlobalParameter>() { sysglobpar });
            }
            catch (Exception ex)
            {
                // Frame 0 of a trace built from the current frame identifies this method, giving
                // the file, method name and line for the error log entry.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        /// <summary>
        /// 查询区域信息
        /// </summary>
        /// <returns></returns>
        public Area GetAreaByID(Area area)
        {
            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            // Same lookup pattern as the parameter query: a null AreaName means no row was found
            // and null is returned.
            area = sqliteDB.GetAreaByID(area);
            if (area.AreaName != null)
            {
                return area;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查询指定级别的所有区域信息
        /// </summary>
        /// <param name="layer">该级别</param>
        /// <returns>返回指定级别的所有行政区域信息</returns>
        public List<Area> GetAreaByLayer(int layer)
        {
            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            List<Area> List_Area = new List<Area>();
            string strWhere = "";
            // Layer is an int, so it is formatted straight into the filter; layer 2, for example,
            // gives "Layer = 2 ORDER BY ID", and rows come back ordered by ID.
            strWhere = string.Format("Layer = {0} ORDER BY ID", layer);
            List_Area = sqliteDB.GetArea(strWhere);
            return List_Area;
        }

        /// <summary>
        /// 查询当前行政区域直属的下级区域信息
        /// </summary>
        /// <returns></returns>
        public List<Area> GetAreaByLayer(int layer, string prid)
        {
            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            List<Area> List_Area = new List<Area>();
            string strWhere = "";
            // The parent ID is a string, so it goes through SqlText before being quoted into the
            // filter; only direct children of that parent at the given layer are returned.
            strWhere = string.Format("Layer = {0} AND PrID = '{1}' ORDER BY ID", layer, SqlText(prid));
            List_Area = sqliteDB.GetArea(strWhere);
            return List_Area;
        }


        /// <summary>
        /// 清空本地数据库非基础数据 加盟地区， 档口类型
        /// </summary>
        public bool DeleteAllLocalData()
        {
            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            // The filter "1=1" matches every row, so each delete below empties its whole table.
            string strWhere = "1=1";
            sqliteDB.DeleteSysAccountInfo(strWhere);
            sqliteDB.DeleteSysShopInfo(strWhere);

            new SQLite_ShopCashClient_Op().Delete(strWhere);
            sqliteDB.DeleteSysUserInfo(strWhere);
            sqliteDB.DeleteSysRoleInfo(strWhere);
            sqliteDB.DeleteSysUserInRole(strWhere);
            #region
            new SQLite_FrontMenu_Info_Op().Delete(strWhere);
            new SQLite_FrontRoleAuthCtrl_Op().Delete(strWhere);
            #endregion

            // Local parameters are wiped and then re-seeded by AddBaseLocalPar, so the client
            // keeps its default settings; running the two calls in the other order would leave the
            // table empty.
            sqliteDB.DeleteSysLocalParameter(strWhere);

            sqliteDB.AddBaseLocalPar();
            SQLite_UserNamePwdSave_Op.Delete(strWhere);
            sqliteDB.DeleteCommodityInfo(strWhere);
            sqliteDB.DeleteTransDetail(strWhere);
            sqliteDB.DeleteSubTransDetail(strWhere);
            SQLite_ClientChangeShifts_Op.Delete(strWhere);

            sqliteDB.DeleteStaff_Info(strWhere);

            //交易金额变更记录
            SQLite_TransChgRecord_Op.Delete(strWhere);

            //交班记录变更记录
            SQLite_ChgShiftRecord_Op.Delete(strWhere);

            //支付方式信息
            SQLite_PayChannelInfo_Op.Delete(strWhere);

            //组装拆分规则
            SQLite_AssembleSplitRule_Op.Delete(strWhere);

            //烟草产品展示总量
            SQLite_TobaccoProductShow_Op.Delete(strWhere);
            SQLite_ClientUploadNote_Op.Delete(strWhere);
            SQLite_ClientMainMenu_Op.Delete(strWhere);

            // The results of the delete calls are not inspected, so true only means the whole
            // sequence ran without throwing.
            return true;
        }

        /// <summary>
        /// localParameter reset
        /// </summary>
        /// <returns></returns>
        public static bool localParameterReset()
        {
            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            string strWhere = "1=1";
            // Same wipe-then-reseed pair as in DeleteAllLocalData, touching no other table.
            sqliteDB.DeleteSysLocalParameter(strWhere);
            sqliteDB.AddBaseLocalPar();
            return true;
        }

        /// <summary>
        /// Sets the Windows clock to the server time only when the two clocks differ by at least
        /// the limit in seconds, whichever clock is ahead.
        /// </summary>
        public static bool SetLocalTime(DateTime srvDateTime, DateTime localDateTime, long limitTimeStamp = 300)
        {
            try
            {
                long srvTimeStamp = srvDateTime.currentTimeSeconds();
                long localTimeStamp = localDateTime.currentTimeSeconds();

                long diffTimeStamp = srvTimeStamp - localTimeStamp;

                // The bounds are exclusive: with the default 300, a diff of 200 or -200 returns
                // true and leaves the clock alone, while a diff of exactly 300 or -300 falls
                // through and resets the clock.
                if (diffTimeStamp > limitTimeStamp * -1 && diffTimeStamp < limitTimeStamp)
                    return true;

                //更改本地时间
                return WindowTime.SetLocalTimeByStr(srvDateTime.ToString("yyyyMMddHHmmss"));
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                    string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex);
                return false;
            }
        }

        public static bool GetServerTime(out DateTime srvTime)
        {
            // The out value is preset to local now, so callers always receive a time even when the
            // request fails or the server rejects it.
            srvTime = DateTime.Now;

            try
            {
                #region 构造url和传输 需要的参数
                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() +
                 HttpConfig.getConfig("Account_Mapping", HttpConfig.Account_Mapping).ToString() +
                 HttpConfig.getConfig("Account_SrvTime", HttpConfig.Account_SrvTime).ToString();

                // The server-time request is sent with an empty body.
                string transferdata = "";
                #endregion

                LogHelper.WriteDebug("SysManager ", "GetServerTime request : " + transferdata);

                //发送请求获取结果
                string dataResult = HttpService.TokenPost(transferdata, url, GlobalVar.Instance.GetToken());

                LogHelper.WriteDebug("SysManager", "GetServerTime response : " + dataResult);
                Respones result = dataResult.JsonString2Object<Respones>();
                if (result.code == 200 )  //服务器成功返回
                {
                    // The result payload is parsed with Convert.ToDateTime; a value it cannot
                    // parse throws into the catch, which returns false.
                    srvTime = Convert.ToDateTime(result.result.ToString());
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                    string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex);

                return false;
            }
        }
        /// <summary>
        /// 查询本地系统参数
        /// </summary>
        /// <param name="syslocalpar">系统参数对象</param>
        /// <returns>系统参数对象</returns>
        public SysLocalParameter GetSysLocalParameterByID(SysLocalParameter syslocalpar)
        {
            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            syslocalpar = sqliteDB.GetSysLocalParameterByID(syslocalpar);
            if (syslocalpar.ParName != null)
            {
                return syslocalpar;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 新增系统参数
        /// </summary>
        /// <param name="syslocalpar">系统参数对象</param>
        /// <returns></returns>
        public bool AddSysLocalParameter(SysLocalParameter syslocalpar)
        {
            List<SysLocalParameter> List_SysLocalParameter = new List<SysLocalParameter>();
            List_SysLocalParameter.Add(syslocalpar);
            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            return sqliteDB.AddSysLocalParameter(List_SysLocalParameter);
        }


        /// <summary>
        /// 更新系统参数
        /// </summary>
        /// <param name="syslocalpar">系统参数对象</param>
        /// <returns></returns>
        public bool UpdateSysLocalParameter(SysLocalParameter syslocalpar)
        {
            List<SysLocalParameter> List_SysLocalParameter = new List<SysLocalParameter>();
            List_SysLocalParameter.Add(syslocalpar);
            return UpdateSysLocalParameter(List_SysLocalParameter);
        }
        /// <summary>
        /// 更新系统参数
        /// </summary>
        /// <param name="List_SysLocalParameter">系统参数对象</param>
        /// <returns></returns>
        public bool UpdateSysLocalParameter(List<SysLocalParameter> List_SysLocalParameter)
        {
            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            return sqliteDB.UpdateSysLocalParameter(List_SysLocalParameter);
        }
        public static bool getServerLoginCode(out string code)
        {
            code = null;
            try
            {
                // Without a network connection no request is attempted and code stays null.
                if (NetworkUtilities.isThereANetworkConnection().isThereANetworkConnection == false)
                {
                    return false;
                }
                #region 构造url和传输 需要的参数

                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() +
                    HttpConfig.getConfig("Token_Mapping", HttpConfig.Token_Mapping).ToString() +
                    HttpConfig.getConfig("SrvLoginCode_Get", HttpConfig.SrvLoginCode_Get).ToString();

                //消息体 
                string transferdata = string.Format(@"""accountId"":""{0}""", GlobalVar.Instance.accountid);
                // Wrapping in braces yields a one-field JSON object, for example
                // {"accountId":"A1"}.
                transferdata = "{" + transferdata + "}";
                #endregion

                LogHelper.WriteDebug("SysManager", "getServerLoginCode request : " + transferdata);

                string dataResult = HttpService.TokenPost(transferdata, url, GlobalVar.Instance.GetToken(),
                        HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString());

                LogHelper.WriteDebug("SysManager", "getServerLoginCode response : " + dataResult);
                Respones result = dataResult.JsonString2Object<Respones>();
                if (result.code == 200)  //服务器成功返回
                {
                    // A 200 response with a null result still returns true and leaves code null,
                    // so callers must check code as well as the return value.
                    if (result.result != null)
                    {
                        code = result.result.ToString();
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                    string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex);

                return false;
            }
        }

        /// <summary>
        /// Reads Win32_OperatingSystem through WMI and joins Version, Caption, SerialNumber and
        /// SystemDirectory with semicolons.
        /// </summary>
        public static string getOsVersion()
        {
            try
            {
                //查询当前电脑操作系统 的版本 name caption 是一样的  
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher(new SelectQuery("select *from win32_OperatingSystem")))
                using (ManagementObjectCollection moc = mos.Get())
                foreach (ManagementBaseObject mo in moc)
                {
                    // Returning inside the loop means only the first instance is used.
                    return mo["Version"] + ";" + mo["Caption"] + ";" + mo["SerialNumber"] + ";" + mo["SystemDirectory"];
                }

                // The plain "windows" string is returned when WMI yields no instance or when the
                // query throws.
                return "windows";
            }
            catch
            {
                return "windows"; 
            }
        }

        public static bool clearTempFile()
        {
            try
            {
                // The four folder paths are built by plain string concatenation on the application
                // base directory.
                string tempPathRoot = AppDomain.CurrentDomain.BaseDirectory;

                //backup
                string backupPath = tempPathRoot + "backup\\";
                //临时目录
                string tempPath = tempPathRoot + "temp\\";
                //autoUpdateBackupPath
                string autoUpdateBackupPath = tempPathRoot + "autoUpdateBackup\\";
                //临时目录
                string autoUpdateTempPath = tempPathRoot + "autoUpdateTemp\\";

                // Each folder is deleted recursively only if it exists; an exception on one folder
                // skips the rest, and the method logs it and returns false.
                if (Directory.Exists(backupPath))
                    Directory.Delete(backupPath, true);

                if (Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);

                if (Directory.Exists(autoUpdateBackupPath))
                    Directory.Delete(autoUpdateBackupPath, true);

                if (Directory.Exists(autoUpdateTempPath))
                    Directory.Delete(autoUpdateTempPath, true);

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("SysManager clearTempFile error", ex.Message);
                GlobalVar.Instance.addDailyLogToQueue(ex);
                return false;
            }
        }

        public static bool clearDataFile()
        {
            try
            {
                SQLiteBaseOp sqliteDB = new SQLiteBaseOp();

                //交接班 stf_ClientChangeShifts
                SQLite_ClientChangeShifts_Op.Delete("1 = 1");

                //交易金额变更记录（已上传的删除）
                SQLite_TransChgRecord_Op.Delete("ChgState = '1'");

                //交接班变更记录（已上传的删除）
                SQLite_ChgShiftRecord_Op.Delete("ChgState = '1'");

                //clientUploadNote 一个月之前的已上传
                string sqlStr = @"uploadedDate < '{0}'";
                // The cutoff is midnight 30 days before today, in the same yyyyMMddHHmmss form
                // used for uploadedDate elsewhere; because both are fixed-width digit strings,
                // string comparison follows time order.
                DateTime dt = DateTime.Now;
                dt = dt.Date;
                dt = dt.AddDays(-30);
                SQLite_ClientUploadNote_Op.Delete(string.Format(sqlStr, dt.ToString("yyyyMMddHHmmss")));

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("SysManager clearDataFile error", ex.Message);
                GlobalVar.Instance.addDailyLogToQueue(ex);
                return false;
            }
        }

        /// <summary>
        /// Builds and uploads one sales summary for each business day not yet uploaded, starting
        /// from the latest of three dates (a fixed floor date, the last analysis date kept in local
        /// parameter 36, and 30 days ago) and running up to, but not including, today.
        /// </summary>
        public static bool uploadClientUploadData(ClientSoftwareVersion currentClientSoftwareVersion)
        {
            try
            {
                // Days before this floor date are never summarised.
                DateTime clientStartDate = Convert.ToDateTime("2020-09-10 00:00:00");
                DateTime? lastbAnalysisDate = null;
                #region 获取上次统计日期
                SysLocalParameter syslocalpar = new SysLocalParameter();
                syslocalpar.ParID = "36";
                syslocalpar = new SQLiteBaseOp().GetSysLocalParameterByID(syslocalpar);
                if (syslocalpar.ParName != null && !string.IsNullOrEmpty(syslocalpar.ParValue))
                {
                    try
                    {
                        // ParValue is read as yyyyMMddHHmmss; the inserts work step by step (a
                        // dash at 4, a dash at 7 once the first is in place, a space at 10, colons
                        // at 13 and 16) to give yyyy-MM-dd HH:mm:ss, and only the date part is
                        // kept. A value that is too short or unparsable throws, and the inner
                        // catch turns that into no last date.
                        lastbAnalysisDate = Convert.ToDateTime(syslocalpar.ParValue.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":")).Date;
                    }
                    catch(Exception ex)
                    {
                        lastbAnalysisDate = null;
                        LogHelper.WriteError("SysManager uploadClientUploadData Convert.ToDateTime error", ex.Message);
                    }
                }
                #endregion

                DateTime currentDate = DateTime.Now.Date;
                DateTime latest30Date = currentDate.AddDays(-30);

                //确定启始日期
                DateTime startDate = clientStartDate;
                // The start is the latest of the candidates: a last analysis date 40 days back
                // loses to the 30-day window, giving today minus 30, while one 5 days back becomes
                // the start.
                if (lastbAnalysisDate != null)
                {
                    var lbad = lastbAnalysisDate.Value;
                    if (lbad.CompareTo(clientStartDate) > 0)
                        startDate = lbad;
                }
                if (latest30Date.CompareTo(startDate) > 0)
                    startDate = latest30Date;

                // Nothing is uploaded when the start is today or later.
                if (startDate.CompareTo(currentDate) < 0)
                {
                    DateTime cursorDate = startDate;
                    // At most 30 days are processed per call, and the cursor check stops earlier
                    // once the cursor reaches today.
                    for (int i = 0; i < 30; i++)
                    {
                        if (cursorDate.CompareTo(currentDate) >= 0)
                            break;

                        #region 数据已上传则直接退出
                        // A stored ClientUploadNote for this account, client and day means the day
                        // was already sent.
                        List<ClientUploadNote> List_ClientUploadNote = SQLite_ClientUploadNote_Op.GetByWhere(string.Format("accountId = '{0}' and clientId = '{1}' and uploadedDate = '{2}'",
                                                        SqlText(GlobalVar.Instance.accountid), SqlText(GlobalVar.Instance.cashclientid), cursorDate.ToString("yyyyMMddHHmmss")));
                        if (List_ClientUploadNote != null && List_ClientUploadNote.Count > 0)
                        {
                            // The cursor must advance before continue, or the loop would re-check
                            // the same day on each pass.
                            cursorDate = cursorDate.AddDays(1);
                            continue;
                        }
                        #endregion 

                        // Each day has its own try, so a failing day is logged and the loop still
                        // moves on to the next day.
                        try
                        {
                            ClientUploadData cupload = new ClientUploadData();
                            cupload.id = Guid.NewGuid().ToString("N"); 
                            cupload.accountId = GlobalVar.Instance.accountid;
                            cupload.clientVersion = string.Format("{0}.{1}.{2}.{3}", currentClientSoftwareVersion.majorNumber, currentClientSoftwareVersion.secondaryNumber, currentClientSoftwareVersion.internalNumber, currentClientSoftwareVersion.reviseNumber);
                            cupload.clientIp = NetworkUtilities.GetLocalIp();
                            cupload.clientId = GlobalVar.Instance.cashclientid;
                            cupload.clientOsVersion = getOsVersion();
                            cupload.clientUploadTime = DateTime.Now;
                            cupload.busiStartTime = cursorDate;
                            // The business day is the half-open range from the cursor's midnight
                            // to the next midnight, formatted as strings for comparison against
                            // srvTime.
                            cupload.busiEndTime = cursorDate.AddDays(1);
                            string busiStartTimeStr = cupload.busiStartTime.ToString("yyyyMMddHHmmss");
                            string busiEndTimeStr = cupload.busiEndTime.ToString("yyyyMMddHHmmss");

                            #region totalTransCount		totalAmout	totalCost	totalProfit
                            // Only trades with transState '0', isRefund '00' and a non-empty
                            // srvTransCode count; the helper returns strings where index 0 is the
                            // count, index 1 the amount and index 2 the cost.
                            List<string> TransTotalTransCostTotalFeeList = SQLite_TransDetail_Op.GetSumForTransTotalTransCostTotalFee(string.Format("accountId = '{0}' and clientId = '{1}' and transState = '0' and isRefund = '00' and srvTransCode != '' and srvTime >= '{2}' and srvTime < '{3}'",
                                SqlText(GlobalVar.Instance.accountid), SqlText(GlobalVar.Instance.cashclientid), busiStartTimeStr, busiEndTimeStr));
                            cupload.totalTransCount = Convert.ToInt32(TransTotalTransCostTotalFeeList[0]);
                            cupload.totalAmout = Math.Round(Convert.ToDouble(TransTotalTransCostTotalFeeList[1]), 2);
                            cupload.totalCost = Math.Round(Convert.ToDouble(TransTotalTransCostTotalFeeList[2]), 2);
                            // Amount and cost are rounded to 2 decimals before subtracting, so
                            // 120.456 and 80.2 become 120.46 and 80.2 and give a profit of 40.26.
                            cupload.totalProfit = Math.Round(cupload.totalAmout - cupload.totalCost, 2);
                            #endregion

                            #region cashTransCount
                            // Same filter narrowed to payChannel '0'; only the count from index 0
                            // is kept.
                            List<string> CashTransCountList = SQLite_TransDetail_Op.GetSumForTransTotalTransCostTotalFee(string.Format("accountId = '{0}' and clientId = '{1}' and transState = '0' and isRefund = '00' and srvTransCode != '' and srvTime >= '{2}' and srvTime < '{3}' and payChannel = '0'",
                                SqlText(GlobalVar.Instance.accountid), SqlText(GlobalVar.Instance.cashclientid),
                                busiStartTimeStr, busiEndTimeStr));
                            cupload.cashTransCount = Convert.ToInt32(CashTransCountList[0]);
                            #endregion

                            #region mobileTransCount
                            // Same filter for every payChannel other than '0', again keeping only
                            // the count.
                            List<string> MobileTransCountList = SQLite_TransDetail_Op.GetSumForTransTotalTransCostTotalFee(string.Format("accountId = '{0}' and clientId = '{1}' and transState = '0' and isRefund = '00' and srvTransCode != '' and srvTime >= '{2}' and srvTime < '{3}' and payChannel != '0'",
                                SqlText(GlobalVar.Instance.accountid), SqlText(GlobalVar.Instance.cashclientid),
                                busiStartTimeStr, busiEndTimeStr));
                            cupload.mobileTransCount = Convert.ToInt32(MobileTransCountList[0]);
                            #endregion

                            cupload.creator = GlobalVar.Instance.accountid;
                            cupload.createTime = cupload.clientUploadTime;
                            cupload.updateTime = cupload.clientUploadTime;
                            cupload.lastModifiedBy = GlobalVar.Instance.accountid;
                            cupload.remark = "";

                            //数据上传至center
                            ClientUploadDataManager.clientUploadData(cupload);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteError("SysManager uploadClientUploadData for循环 error", ex.Message);
                            GlobalVar.Instance.addDailyLogToQueue(ex);
                        }

                        // The cursor advances whether the day succeeded, failed or threw.
                        cursorDate = cursorDate.AddDays(1);
                    }
                }
                
                // True means the loop ran to its end, even if some individual days failed.
                return true;
            }
            catch(Exception ex)
            {
                LogHelper.WriteError("SysManager uploadClientUploadData error", ex.Message);
                GlobalVar.Instance.addDailyLogToQueue(ex);
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQLite literal,
        /// turning it's into it''s; null passes through, and string.Format renders it as empty
        /// text.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }
    }
}
