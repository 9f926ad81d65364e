/*
 * Reads the client software version stored locally and asks the server for the latest one. The
 * local read takes the first row ordered by sortNumber. The server query builds a JSON body by
 * hand from the system bit, version type and an account id, posts it without a token and parses
 * the result on code 200. Both methods report success through their boolean and hand the version
 * back through an out parameter that starts as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClassLibrary.Httplib;
using ClassLibrary.UpdateTables;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using DataDAL.TableOperation;
using DataDAL.TableOperation.ClientUpDBOperation;
using System.Diagnostics;
using DataDAL.TableOperation.SQLiteOperation;
using ClassLibrary.TableStructure;

namespace ClientBusinessBLL
{
    /// <summary>
    /// 与客户端版本相关的接口处理类
    /// </summary>
    public class ClientVersionManager
    {
        /// <summary>
        /// 获取本地当前的版本号
        /// </summary>
        /// <returns></returns>
        public static bool getLocalhostCurrentVersion(out ClientSoftwareVersion currentClientSoftwareVersion)
        {
            currentClientSoftwareVersion = null;
            try
            {
                // The row with the lowest sortNumber is chosen; on an empty table FirstOrDefault
                // leaves the out value null and the method still returns true.
                currentClientSoftwareVersion = CUpDB_ClientSoftwareVersion_Op.Get("1 = 1 order by sortNumber limit 1").FirstOrDefault();
                return true;
            } 
            catch (Exception ex) 
            {
                #region 日志处理

                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(
                    string.Format("在 {0}.{1}.{2}", sf.GetFileName()
                    , sf.GetMethod().Name, sf.GetFileLineNumber())
                    , string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, (int)EnumDailyLog.clientVersion);
                #endregion
                return false;
            }
        }

        /// <summary>
        /// 从云端获取的最新版本号
        /// </summary>
        /// <param name="systemBit">机器位数 PRJ_EnumSystemBit</param>
        /// <param name="versionType">版本类型 PRJ_EnumSoftwareType</param>
        /// <returns></returns>
        public static bool getLatestVersion(String systemBit,String versionType, out ClientSoftwareVersion latestClientSoftwareVersion)
        {
            latestClientSoftwareVersion = null;
            try
            {
                String address = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + "" + HttpConfig.getConfig("ClientVersion_Mapping", HttpConfig.ClientVersion_Mapping).ToString() + "" + HttpConfig.getConfig("ClientVersion_GetLatest", HttpConfig.ClientVersion_GetLatest).ToString();
                // The braces are added later at paramFinal, so param is a comma-separated member
                // list; with systemBit a and versionType b it reads "systemBit":"a",
                // "versionType":"b".
                String param = String.Format("\"systemBit\":\"{0}\", \"versionType\":\"{1}\"", systemBit, versionType);
                //在获取账户ID这里有点麻烦，需要根据账户绑定表判定身份，然后获取对应的账户ID
                SQLiteBaseOp sqliteBaseOp = new SQLiteBaseOp();
                List<SysAccount_Info> accountList = sqliteBaseOp.GetAllSysAccountInfo();
                if (accountList != null && accountList.Count > 0) 
                {
                    // The first account row's AccountID is used when any rows exist; otherwise the
                    // DefaultAccountId setting, with an empty-string fallback, fills it, so the
                    // body carries an accountId member either way.
                    param += String.Format(",\"accountId\":\"{0}\"", accountList[0].AccountID);
                }
                else 
                {
                    param += String.Format(",\"accountId\":\"{0}\"", HttpConfig.getConfig("DefaultAccountId", "").ToString());
                }
                String paramFinal = "{" + param + "}";
                LogHelper.WriteDebug("ClientVersionManager ", "getLatestVersion request : " + paramFinal);
                // Post1 takes no token argument, unlike the TokenPost calls in the upload and
                // payment code.
                string outstr = HttpService.Post1(paramFinal, address, HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("ClientVersionManager", "getLatestVersion response : " + outstr);
                Respones respones = JsonUtil.JsonString2Object<Respones>(outstr);
                if (respones.code == 200)
                {
                    // The result member is turned back into text and parsed a second time into
                    // ClientSoftwareVersion; any other code returns false with the out value still
                    // null.
                    latestClientSoftwareVersion = JsonUtil.JsonString2Object<ClientSoftwareVersion>(respones.result.ToString());
                    return true;
                }
                else 
                {
                    return false;
                }
            }catch(Exception ex)
            {
                #region 日志处理

                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(
                    string.Format("在 {0}.{1}.{2}", sf.GetFileName()
                    , sf.GetMethod().Name, sf.GetFileLineNumber())
                    , string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, (int)EnumDailyLog.clientVersion);
                #endregion
                return false;
            }
        }
    }
}
