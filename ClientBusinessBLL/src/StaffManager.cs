/*
 * Handles staff sign-in and staff record upkeep for a client that keeps a local SQLite copy of
 * account, shop, user and staff rows and also calls a remote HTTP service. Offline login checks a
 * locally saved name and password pair, then reads the account and shop rows already in the
 * database. Online login first gets a token, then calls the account login endpoint with that token
 * and replaces the local account, shop, user and staff tables with the server's copy. Both login
 * paths write the login name, hashed password and login time into the shared GlobalVar singleton,
 * which later token-bearing calls read. The staff update and password methods change SQLite only
 * after the server answers code 200, and the methods that post or insert catch exceptions, log
 * them and return false.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.TableStructure;
using DataDAL.TableOperation;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using ClassLibrary.SynevexSign;
using ClassLibrary.Httplib;
using System.Diagnostics;
using ClientBusinessBLL.Utilities;
using System.Security.Authentication;

namespace ClientBusinessBLL
{
    /// <summary>
    /// Has no fields: each method creates its own SQLiteBaseOp, so instances carry no state and any
    /// state shared between calls lives in GlobalVar.Instance.
    /// </summary>
    public class StaffManager
    {
        /// <summary>
        /// 用户本地登录
        /// </summary>
        /// <param name="userloginname"></param>
        /// <param name="userpwd"></param>
        /// <param name="localAccountId"></param>
        /// <returns></returns>
        public bool UserLocalLogin(string userloginname, string userpwd, string localAccountId, out string errMessage,out string outAccountId, out string outShopName)
        {
            // The outputs are cleared first so that every return, including the one after an
            // exception, leaves them defined.
            errMessage = "";
            outAccountId = "";
            outShopName = "";
            try
            {
                // pwd is the MD5 string of the plain password. It is not used for the check below,
                // but on success it is stored in GlobalVar.pwd, the same form GetTokenByLogin
                // stores, so later code sees one kind of value after either login path.
                string pwd = ClientBusinessBLL.Utilities.SynevexSign.StringMd5Encryption(userpwd);
                // Looks up the saved name and password record by login name; null means this name
                // was never saved on this machine, so offline login cannot go on.
                UserNamePwdSave upsv = AccountManager.GetUserNamePwdSaveByID(userloginname);
                if (upsv != null)
                {
                    // The check uses EncryptHandler.Encrypt of the name and plain password, not
                    // the MD5 value, so the saved UserPwd must have been made the same way or
                    // every offline login is rejected.
                    string rtpwd = EncryptHandler.Encrypt(userloginname, userpwd);
                    if (rtpwd == upsv.UserPwd)
                    {
                        SQLiteBaseOp sqlop = new SQLiteBaseOp();
                        List<SysAccount_Info> saccinfoList = new List<SysAccount_Info>();
                        // Only the first account row is read; UserRemoteLogin clears the table and
                        // adds a single row, so after an online login there is exactly one row
                        // here.
                        saccinfoList = sqlop.GetAllSysAccountInfo();
                        if (saccinfoList != null)
                        {
                            // Global login state is set before returning so that code running
                            // after login sees the time, name and hashed password.
                            GlobalVar.Instance.loginTime = System.DateTime.Now;
                            GlobalVar.Instance.userloginname = upsv.UserName;
                            GlobalVar.Instance.pwd = pwd;
                            outAccountId = saccinfoList[0].AccountID;
                            LogHelper.WriteDebug("StaffManager", "UserLocalLogin 登录成功 : 登录成功"); 
                            List<SysShop_Info> sshopinfoList = new List<SysShop_Info>();
                            // The shop name is optional: if the shop list is null, login still
                            // succeeds with outShopName left empty.
                            sshopinfoList = sqlop.GetAllSysShopInfo();
                            if (sshopinfoList != null)
                            {
                                outShopName = sshopinfoList[0].ShopName;
                            }
                            return true;
                        }
                        else
                        {
                            errMessage = "未查找到本地账户信息";
                            return false;
                        }
                    }
                    else
                    {
                        errMessage = "用户名密码错误";
                        return false;
                    }
                }
                else
                {
                    errMessage = "目前是离线断网登录模式，您本地没有保存过用户信息，无法登录！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The frame is built here in the catch block, so the logged file, method and line
                // point into this method, not to where ex was thrown; only ex.Message is written
                // to the error log, and the exception itself is queued through addDailyLogToQueue.
                var st = new StackTrace(new StackFrame(true));
                var sf = st.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
            }
            // Reached only after an exception, because every branch inside the try returns.
            return false;
        }

        /// <summary>
        /// 用户远程登录
        /// </summary>
        /// <param name="userloginname"></param>
        /// <param name="userpwd"></param>
        /// <param name="localAccountId"></param>
        /// <param name="errMessage"></param>
        /// <returns></returns>
        public bool UserRemoteLogin(string userloginname, string userpwd, string localAccountId, out string errMessage, out string outAccountId, out string outShopName)
        {
            errMessage = "";
            outAccountId = "";
            outShopName = "";
            try
            {
                // The MD5 form is used three times: in the token request, in the login body and as
                // the UserPwd saved to the local user table.
                string pwd = ClientBusinessBLL.Utilities.SynevexSign.StringMd5Encryption(userpwd);
                // The token must come first: GetTokenByLogin sets GlobalVar.tokenInfo and
                // userloginname, which GetToken() and the body below read. On failure its
                // errMessage is passed straight back.
                if (!GetTokenByLogin(userloginname, pwd, out errMessage)) 
                {
                    return false;
                }
                // The endpoint is the base address plus mapping plus path, each read from config
                // with the HttpConfig constant as fallback.
                string urlAdd = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("Account_Mapping", HttpConfig.Account_Mapping).ToString() + HttpConfig.getConfig("Account_Login", HttpConfig.Account_Login).ToString();
                // The name comes from GlobalVar, which holds the username returned with the token,
                // not the userloginname argument. It goes through JsonUtil.EscapeJsonString before
                // being placed in the body.
                string postData = string.Format("\"userName\":\"{0}\",\"userPlwd\":\"{1}\"", JsonUtil.EscapeJsonString(GlobalVar.Instance.userloginname), pwd);
                // The outer braces are added separately because literal braces inside a
                // string.Format pattern would be read as placeholders unless doubled.
                postData = "{" + postData + "}";
                LogHelper.WriteDebug("StaffManager ", "UserRemoteLogin request : " + GlobalVar.Instance.userloginname);
                string responseResult = HttpService.TokenPost(postData, urlAdd, GlobalVar.Instance.GetToken(),
                            HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("StaffManager", "UserRemoteLogin response received");
                UserLoginResp resp = JsonUtil.JsonString2Object<UserLoginResp>(responseResult);
                // Success is judged by the code field in the JSON body, not by the HTTP status.
                if (resp.code == 200)
                {
                    ClientLoginInfo clientloginfo = JsonUtil.JsonString2Object<ClientLoginInfo>(resp.result.ToString());
                    // An empty localAccountId accepts the staff member of any account. Otherwise
                    // the account returned by the server must equal the local one, or login fails
                    // with errMessage and the local tables are left untouched.
                    if (string.IsNullOrEmpty(localAccountId) || localAccountId == clientloginfo.sysAccountInfo.accountId)
                    {
                        SysAccount_Info saccinfo = new SysAccount_Info();
                        saccinfo.AccountID = clientloginfo.sysAccountInfo.accountId;
                        saccinfo.Email = clientloginfo.sysAccountInfo.email;
                        saccinfo.PhoneNO = clientloginfo.sysAccountInfo.phoneNo;
                        saccinfo.OwnerName = clientloginfo.sysAccountInfo.ownerName;
                        saccinfo.IsDelete = clientloginfo.sysAccountInfo.isDelete;

                        SysShop_Info sshopinfo = new SysShop_Info();
                        // ShopID is filled from accountId, so the shop row and the account row
                        // share one ID.
                        sshopinfo.ShopID = clientloginfo.sysAccountInfo.accountId;
                        sshopinfo.AccountID = clientloginfo.sysAccountInfo.accountId;
                        sshopinfo.ShopName = clientloginfo.sysAccountInfo.shopName;
                        sshopinfo.AreaID = clientloginfo.sysAccountInfo.areaId;
                        sshopinfo.Contact1 = clientloginfo.sysAccountInfo.contact1;
                        sshopinfo.Phone1 = clientloginfo.sysAccountInfo.contact1Phone;
                        sshopinfo.Contact2 = clientloginfo.sysAccountInfo.contact2;
                        sshopinfo.Phone2 = clientloginfo.sysAccountInfo.contact2Phone;
                        sshopinfo.ShopAddress = clientloginfo.sysAccountInfo.shopAddress;
                        sshopinfo.TobaccoPermitID = clientloginfo.sysAccountInfo.tobaccoPermitId;
                        sshopinfo.TPCategory = clientloginfo.sysAccountInfo.tpCategory;
                        sshopinfo.ShopBizNum = clientloginfo.sysAccountInfo.shopBizNum;
                        sshopinfo.ShopTypeID = clientloginfo.sysAccountInfo.shopTypeId;
                        sshopinfo.OperationArea = clientloginfo.sysAccountInfo.operationArea;

                        SysUser_Info suserinfo = new SysUser_Info();
                        suserinfo.UserLoginName = clientloginfo.sysStaffInfo.userName;
                        suserinfo.AccountID = clientloginfo.sysStaffInfo.accountId;
                        suserinfo.UserName = clientloginfo.sysStaffInfo.staffName;
                        // The local user row keeps the MD5 form, which NewUpdateUserStaffPwd also
                        // writes. The offline check compares against the separate UserNamePwdSave
                        // record instead.
                        suserinfo.UserPwd = pwd;
                        suserinfo.StaffID = clientloginfo.sysStaffInfo.id;
                        suserinfo.IsUse = clientloginfo.sysStaffInfo.state;

                        Staff_Info staffinfo = new Staff_Info();
                        staffinfo.StaffID = clientloginfo.sysStaffInfo.id;
                        staffinfo.AccountID = clientloginfo.sysStaffInfo.accountId;
                        staffinfo.StaffName = clientloginfo.sysStaffInfo.staffName;
                        staffinfo.StaffPhone = clientloginfo.sysStaffInfo.staffPhone;
                        // Dates are stored as 14-digit strings in year, month, day, hour, minute,
                        // second order, the same format AddClientChangeShifts uses for its
                        // timestamps.
                        staffinfo.StaffBirthday = clientloginfo.sysStaffInfo.staffBirthday.ToString("yyyyMMddHHmmss");
                        staffinfo.StaffAddr = clientloginfo.sysStaffInfo.staffAddr;
                        staffinfo.Mark = clientloginfo.sysStaffInfo.mark;
                        staffinfo.CreateTime = clientloginfo.sysStaffInfo.createTime.ToString("yyyyMMddHHmmss");
                        staffinfo.EndTime = clientloginfo.sysStaffInfo.unuseTime.ToString("yyyyMMddHHmmss");
                        staffinfo.WeEntDepID = clientloginfo.sysStaffInfo.weEntDepId;
                        staffinfo.WeEntUserID = clientloginfo.sysStaffInfo.weEntUserId;

                        SQLiteBaseOp sqlop = new SQLiteBaseOp();
                        // The where clause "1 = 1" matches every row, so each table is emptied
                        // before its single new row is added. Deleting all four before any insert
                        // leaves one row per table, which UserLocalLogin reads as element [0].
                        sqlop.DeleteSysAccountInfo("1 = 1");
                        sqlop.DeleteSysShopInfo("1 = 1");
                        sqlop.DeleteSysUserInfo("1 = 1");
                        sqlop.DeleteStaff_Info("1 = 1");
                        sqlop.AddSysAccountInfo(saccinfo);
                        sqlop.AddSysShopInfo(sshopinfo);
                        sqlop.AddSysUserInfo(suserinfo);
                        sqlop.AddStaff_Info(staffinfo);

                        // The account secret key is kept only in the GlobalVar singleton, not in
                        // the SQLite rows written above.
                        GlobalVar.Instance.secret_key = clientloginfo.sysAccountInfo.secretKey;
                        GlobalVar.Instance.loginTime = System.DateTime.Now;
                        outAccountId = clientloginfo.sysAccountInfo.accountId;
                        outShopName = clientloginfo.sysAccountInfo.shopName;
                        LogHelper.WriteDebug("StaffManager", "UserRemoteLogin 登录成功 : 登陆成功");
                        return true;
                    }
                    else
                    {
                        errMessage = "该员工不属于此账户";
                        return false;
                    }
                }
                else
                {
                    errMessage = "获取信息失败";
                    return false;
                }
            }
            catch (Exception ex)
            {
                var st = new StackTrace(new StackFrame(true));
                var sf = st.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                errMessage = ex.Message;
            }
            // Reached only after an exception; errMessage then holds the exception message for the
            // caller.
            return false;
        }

        /// <summary>
        /// 重新获取token
        /// </summary>
        /// <param name="userloginname"></param>
        /// <param name="pwd"></param>
        /// <param name="errMessage"></param>
        /// <returns></returns>
        private bool GetTokenByLogin(string userloginname, string pwd, out string errMessage)
        {
            errMessage = "";
            try
            {
                // Token endpoint address, built from config values the same way as the login
                // address.
                string urlAdd = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("Token_Mapping", HttpConfig.Token_Mapping).ToString() + HttpConfig.getConfig("Token_Get", HttpConfig.Token_Get).ToString();
                // The request carries the name, the MD5 password, the client id and secret held in
                // GlobalVar, and the fixed scope "sysclient".
                UserLoginInfo userlogininfo = new UserLoginInfo();
                userlogininfo.sysretail = userloginname;
                userlogininfo.syspwd = pwd;
                userlogininfo.client_id = GlobalVar.Instance.client_id;
                userlogininfo.client_secret = GlobalVar.Instance.client_secret;
                userlogininfo.loginScope = "sysclient";
                string postData = JsonUtil.Object2JsonStringWithDateTimeFormat<UserLoginInfo>(userlogininfo);
                LogHelper.WriteDebug("StaffManager ", "UserRemoteLogin request : " + userloginname);
                // Post1 sends no token, since this is the call that obtains one.
                string responseResult = HttpService.Post1(postData, urlAdd,
                            HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("StaffManager", "UserRemoteLogin response received");
                UserLoginResp resp = JsonUtil.JsonString2Object<UserLoginResp>(responseResult);
                if (resp.code == 200)
                {
                    // The result is parsed into TokenInfo, and old_timeStamp records the time in
                    // seconds at which this token was obtained.
                    GlobalVar.Instance.tokenInfo = JsonUtil.JsonString2Object<TokenInfo>(resp.result.ToString());
                    GlobalVar.Instance.old_timeStamp = DateTimeExtensions.currentTimeSeconds(DateTime.Now);
                    // userloginname is replaced by the username inside the token's userInfo, so
                    // later requests use the name as the server returns it rather than as typed.
                    GlobalVar.Instance.userloginname = JsonUtil.JsonString2Object<TokenUserInfo>(GlobalVar.Instance.tokenInfo.userInfo.ToString()).username;
                    GlobalVar.Instance.pwd = pwd;
                    return true;
                }
                else
                {
                    // When the server gives no message, a fixed failure text is used so the caller
                    // never shows an empty error.
                    errMessage = String.IsNullOrEmpty(resp.message) ? "登录失败，后台未返回错误提示" : resp.message;
                    return false;
                }
            }
            catch (Exception ex)
            {
                var st = new StackTrace(new StackFrame(true));
                var sf = st.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                errMessage = ex.Message;
                return false;
            }

        }


        /// <summary>
        /// 添加切班信息表
        /// </summary>
        /// <param name="clientChangeShifts"></param>
        /// <returns></returns>
        public bool AddClientChangeShifts(string accountid, string userloginname, string shopid, string clientid, ClientChangeShifts clientChangeShifts)
        {
            try
            {
                bool isok = false;
                // The shift row is written first; if that insert fails, no change record is made
                // and false is returned.
                isok = DataDAL.TableOperation.SQLiteOperation.SQLite_ClientChangeShifts_Op.Add(clientChangeShifts);
                if (!isok)
                {
                    return isok;
                }
                ChgShiftRecord record = new ChgShiftRecord();
                // The "N" format gives 32 hex digits with no hyphens.
                record.ID = Guid.NewGuid().ToString("N");
                record.AccountID = accountid;
                record.ShopID = shopid;
                record.ClientID = clientid;
                // A new record starts with ChgState "0" and an empty UploadTime. ChgData holds the
                // whole shift object serialized as JSON, so the record carries the shift data
                // alone.
                record.ChgState = "0";
                record.UploadTime = "";
                record.ChgData = JsonUtil.Object2JsonStringWithDateTimeFormat<ClientChangeShifts>(clientChangeShifts);
                record.CreateBy = userloginname;
                // Creation and last-edit fields get the same user and the current time as a
                // 14-digit string.
                record.CreateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                record.LastEditBy = userloginname;
                record.LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The return value reflects only this second insert; the shift row from the first
                // insert stays even if this one fails.
                isok = DataDAL.TableOperation.SQLiteOperation.SQLite_ChgShiftRecord_Op.Add(record);
                return isok;
            }
            catch (Exception ex)
            {
                var st = new StackTrace(new StackFrame(true));
                var sf = st.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }

        }

        /// <summary>
        /// 根据员工ID查找员工信息
        /// </summary>
        /// <param name="staffid"></param>
        /// <returns></returns>
        public ClassLibrary.TableStructure.Staff_Info GetStaffInfoByID(string staffid, string sysaccountid)
        {
            // Builds a key object from the staff ID and account ID and returns whatever
            // GetStaff_InfoByID gives back for it. Nothing is caught here, so SQLite errors reach
            // the caller.
            SQLiteBaseOp sqlOp = new SQLiteBaseOp();
            Staff_Info upstaff_info = new Staff_Info();
            upstaff_info.StaffID = staffid;
            upstaff_info.AccountID = sysaccountid;

            upstaff_info = sqlOp.GetStaff_InfoByID(upstaff_info);
            return upstaff_info;
        }

        /// <summary>
        /// 根据用户登录名和帐户ID查找用户信息
        /// </summary>
        /// <param name="userloginname"></param>
        /// <param name="sysaccountid"></param>
        /// <returns></returns>
        public ClassLibrary.TableStructure.SysUser_Info GetSysUserInfoByID(string userloginname, string sysaccountid)
        {
            // No exception handling here either; the result is passed back from GetSysUserInfoByID
            // unchanged.
            SQLiteBaseOp sqlOp = new SQLiteBaseOp();
            return sqlOp.GetSysUserInfoByID(userloginname, sysaccountid);
        }

        /// <summary>
        /// 修改员工信息后调远程接口
        /// </summary>
        /// <param name="sysstaffinfo"></param>
        /// <param name="upstaff_info"></param>
        /// <param name="accountid"></param>
        /// <param name="shopid"></param>
        /// <param name="userloginname"></param>
        /// <param name="crylevel"></param>
        /// <returns></returns>
        public bool NewUpdateUserStaff(ClassLibrary.Entities.SysStaffInfo sysstaffinfo, ClassLibrary.TableStructure.Staff_Info upstaff_info, string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                // The remote update is sent first, using the staff mapping and update path from
                // config.
                string urlAdd = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("Staff_Mapping", HttpConfig.Staff_Mapping).ToString() + HttpConfig.getConfig("Staff_Update", HttpConfig.Staff_Update).ToString();
                string postData = JsonUtil.Object2JsonStringWithDateTimeFormat<ClassLibrary.Entities.SysStaffInfo>(sysstaffinfo);
                // The whole serialized staff object is written to the debug log, unlike the login
                // and password calls, which log only the name.
                LogHelper.WriteDebug("StaffManager ", "NewUpdateUserStaff request : " + postData);
                string responseResult = HttpService.TokenPost(postData, urlAdd, GlobalVar.Instance.GetToken(),
                            HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("StaffManager", "NewUpdateUserStaff response : " + responseResult);
                Respones resp = JsonUtil.JsonString2Object<Respones>(responseResult);
                // The local staff row changes only after the server answers 200, so any other code
                // leaves SQLite as it was. The object sent (sysstaffinfo) and the object saved
                // (upstaff_info) are separate, so the caller must fill both with matching data.
                if (resp.code == 200)
                {
                    SQLiteBaseOp sqlOp = new SQLiteBaseOp();
                    sqlOp.UpdateStaff_Info(upstaff_info);
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                var st = new StackTrace(new StackFrame(true));
                var sf = st.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        /// <summary>
        /// 修改员工密码后调远程接口
        /// </summary>
        /// <param name="userloginname"></param>
        /// <param name="accountid"></param>
        /// <param name="oldpwd"></param>
        /// <param name="userpwd"></param>
        /// <param name="shopid"></param>
        /// <param name="crylevel"></param>
        /// <returns></returns>
        public bool NewUpdateUserStaffPwd(string userloginname, string accountid, string oldpwd, string userpwd, string shopid, string crylevel)
        {
            try
            {
                // Only the new password is hashed here. oldpwd is sent as the caller gives it,
                // after JSON escaping, so the caller decides its form.
                string pwd = ClientBusinessBLL.Utilities.SynevexSign.StringMd5Encryption(userpwd);
                string urlAdd = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("Staff_Mapping", HttpConfig.Staff_Mapping).ToString() + HttpConfig.getConfig("Staff_Edit_Password", HttpConfig.Staff_Edit_Password).ToString();
                string postData = string.Format("\"userName\":\"{0}\",\"accountId\":\"{1}\", \"oldPwd\":\"{2}\", \"newPwd\":\"{3}\"", JsonUtil.EscapeJsonString(userloginname), JsonUtil.EscapeJsonString(accountid), JsonUtil.EscapeJsonString(oldpwd), pwd);
                // Braces are added after formatting for the same reason as in UserRemoteLogin:
                // literal braces would break the string.Format pattern.
                postData = "{" + postData + "}";
                LogHelper.WriteDebug("StaffManager ", "NewUpdateUserStaffPwd request : " + userloginname);
                string responseResult = HttpService.TokenPost(postData, urlAdd, GlobalVar.Instance.GetToken(),
                            HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("StaffManager", "NewUpdateUserStaffPwd response : " + responseResult);
                Respones resp = JsonUtil.JsonString2Object<Respones>(responseResult);
                // As with the staff update, the local password is changed only after the server
                // reports success.
                if (resp.code == 200)
                {
                    SQLiteBaseOp sqlOp = new SQLiteBaseOp();
                    // Reads the local user row by name and account, then overwrites UserPwd with
                    // the same MD5 form UserRemoteLogin stores.
                    SysUser_Info suser_info = sqlOp.GetSysUserInfoByID(userloginname, accountid);
                    suser_info.UserPwd = pwd;
                    sqlOp.UpdateSysUserInfo(suser_info);
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                var st = new StackTrace(new StackFrame(true));
                var sf = st.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }
    }
}
