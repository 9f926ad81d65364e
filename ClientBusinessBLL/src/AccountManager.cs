/*
 * Bridges the client's local SQLite store and the order service for account data. It reads the
 * local account row, passes saved login records straight through to SQLite_UserNamePwdSave_Op, and
 * fetches or saves the shop's order restriction over HTTP. Both restriction methods post a
 * hand-built JSON body with the session token from GlobalVar.Instance and accept only response
 * code 200. They then write the restriction time into the local parameter row keyed "39" through
 * ClientBLLBaseOp. Exceptions do not propagate: they are logged, queued for the server and turned
 * into a false return.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using DataDAL.TableOperation;

namespace ClientBusinessBLL
{
    public class AccountManager
    {
        /// <summary>
        /// Returns the first account row held locally, or null when the data layer gives back no
        /// list at all.
        /// </summary>
        public SysAccount_Info GetLocalAccountInfo()
        {
            SQLiteBaseOp Op = new SQLiteBaseOp();
            List<SysAccount_Info> listSysAccount_Info = new List<SysAccount_Info>();
            SysAccount_Info sysAccount_Info = new SysAccount_Info();
            listSysAccount_Info = Op.GetAllSysAccountInfo();
            if (listSysAccount_Info != null)
            {
                return listSysAccount_Info[0];
            }
            return null;
        }

        #region 用户密码保存记录操作
        //获取所有用户密码保存记录
        public static List<UserNamePwdSave> GetAllUserNamePwdSave()
        {
            // The always-true 1 = 1 gives the fragment a condition so that ordering and a limit
            // can follow it. The result is at most the ten most recently edited records, newest
            // first.
            return SQLite_UserNamePwdSave_Op.Get("1 = 1 order by LastEditTime desc limit 10");
        }

        //获取根据用户名的密码保存记录
        public static UserNamePwdSave GetUserNamePwdSaveByID(string userloginname)
        {
            return SQLite_UserNamePwdSave_Op.GetByID(userloginname);
        }

        //更新用户密码保存记录
        public static bool UpdateUserNamePwdSave(UserNamePwdSave userNamePwdSave)
        {
            return SQLite_UserNamePwdSave_Op.Update(userNamePwdSave);
        }

        //添加用户密码保存记录
        public static bool AddUserNamePwdSave(UserNamePwdSave userNamePwdSave)
        {
            return SQLite_UserNamePwdSave_Op.Add(userNamePwdSave);
        }

        //删除用户密码保存记录
        public static bool DeleteUserNamePwdSave(UserNamePwdSave userNamePwdSave)
        {
            return SQLite_UserNamePwdSave_Op.Delete(userNamePwdSave);
        }
        #endregion

        #region 获取店限制接单
        /// <summary>
        /// 获取店限制接单
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static bool getAndSaveAccountRestriction(string accountId)
        {
            try
            {
                // The endpoint is base URL plus account mapping plus restriction path, each read
                // from configuration with the HttpConfig constant as fallback.
                string HttpUri = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                       + HttpConfig.getConfig("Account_Mapping", HttpConfig.Account_Mapping).ToString()
                       + HttpConfig.getConfig("Restriction_Get", HttpConfig.Restriction_Get).ToString();
                // The body is assembled by string formatting, so accountId "A1" yields
                // {"accountId":"A1"}.
                string strJsonAccountId = string.Format("\"accountId\":\"{0}\"", accountId);
                string strJson = "{" + strJsonAccountId + "}";

                LogHelper.WriteDebug("AccountManager", "getAndSaveAccountRestriction request : " + strJson);
                // Posts with the current session token and a JSON content type. The raw request
                // and response are both written to the debug log.
                string Result = HttpService.TokenPost(strJson, HttpUri, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("AccountManager", "getAndSaveAccountRestriction response : " + Result);
                Respones Respones = JsonUtil.JsonString2Object<Respones>(Result);
                // Any code other than 200 returns false and leaves the stored restriction as it
                // was.
                if (Respones.code == 200)
                {
                    ClientBLLBaseOp op = new ClientBLLBaseOp();

                    if (Respones.result != null)
                    {
                        // The result field holds a nested JSON object, so it is turned back into a
                        // string and deserialized a second time into AccountRestriction.
                        AccountRestriction accountRestriction = JsonUtil.JsonString2Object<AccountRestriction>(Respones.result.ToString());
                        if (accountRestriction != null)
                        {
                            if (accountRestriction.restrictionTime != null)
                            {
                                SysLocalParameter syslp = op.GetSysLocalParameterByID("39");
                                if (syslp != null)
                                {
                                    // Stored as a 14-digit year-to-second string. A restriction
                                    // with no restrictionTime leaves the parameter unchanged, and
                                    // a missing parameter row is silently skipped.
                                    syslp.ParValue = accountRestriction.restrictionTime.Value.ToString("yyyyMMddHHmmss");
                                    op.UpdateSysLocalParameter(syslp);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A 200 response with no result clears the stored value to an empty
                        // string, so the local copy follows the server even when the server has no
                        // restriction.
                        SysLocalParameter syslp = op.GetSysLocalParameterByID("39");
                        if (syslp != null)
                        {
                            syslp.ParValue = "";
                            op.UpdateSysLocalParameter(syslp);
                        }
                    }



                    // Reached for every 200 response, whether or not anything was written locally.
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Captures the current frame with file information so the log entry names the
                // file, method and line. File name and line are only filled when debug symbols are
                // present.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}",
                                                   sf.GetFileName(),
                                                   sf.GetMethod().Name,
                                                   sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1); // 添加到 客户端 错误日志表 待后续同步服务端

                return false;
            }
        }

        /// <summary>
        /// 保存以及获取店限制接单
        /// </summary>
        /// <param name="shopName"></param>
        /// <returns></returns>
        public static bool saveAccountRestriction(string shopName)
        {
            try
            {
                string HttpUri = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                       + HttpConfig.getConfig("Account_Mapping", HttpConfig.Account_Mapping).ToString()
                       + HttpConfig.getConfig("Restriction_Save", HttpConfig.Restriction_Save).ToString();
                // Unlike the accountId request, the shop name is passed through
                // JsonUtil.EscapeJsonString before it is placed in the hand-built body.
                string strJsonAccountId = string.Format("\"shopName\":\"{0}\"", JsonUtil.EscapeJsonString(shopName));
                string strJson = "{" + strJsonAccountId + "}";

                LogHelper.WriteDebug("AccountManager", "saveAccountRestriction request : " + strJson);
                string Result = HttpService.TokenPost(strJson, HttpUri, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("AccountManager", "saveAccountRestriction response : " + Result);
                Respones Respones = JsonUtil.JsonString2Object<Respones>(Result);
                if (Respones.code == 200)
                {
                    // On 200 the returned restriction is deserialized from result the same way as
                    // in getAndSaveAccountRestriction. There is no branch here that clears the
                    // stored value.
                    AccountRestriction accountRestriction = JsonUtil.JsonString2Object<AccountRestriction>(Respones.result.ToString());
                    if (accountRestriction != null)
                    {
                        if (accountRestriction.restrictionTime != null)
                        {
                            ClientBLLBaseOp op = new ClientBLLBaseOp();

                            SysLocalParameter syslp = op.GetSysLocalParameterByID("39");
                            if (syslp != null)
                            {
                                syslp.ParValue = accountRestriction.restrictionTime.Value.ToString("yyyyMMddHHmmss");
                                op.UpdateSysLocalParameter(syslp);
                                // This method also mirrors the stored string into
                                // GlobalVar.Instance.restrictionTimeStr, which
                                // getAndSaveAccountRestriction does not update.
                                GlobalVar.Instance.restrictionTimeStr = syslp.ParValue;
                            }
                        }
                    }
                    // True for any 200 response, even when it carried no restriction time to
                    // store.
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}",
                                                   sf.GetFileName(),
                                                   sf.GetMethod().Name,
                                                   sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1); // 添加到 客户端 错误日志表 待后续同步服务端

                return false;
            }
        }
        #endregion
    }
}
