/*
 * Keeps the local SQLite store in step with the remote service in two directions. The download
 * methods post a small JSON body and the session token to a URL joined from configured pieces.
 * They parse the {code,result,message} envelope and, on code 200, clear the matching local tables
 * with the always-true condition "1 = 1" before inserting the returned rows. The upload methods
 * read change records with ChgState "0" in createtime order and post each record's stored ChgData;
 * on 200 they mark the record "1" with timestamps, and any other code ends the batch with false.
 * GlobalVar.Instance.autoTransUploadStatus is shared: UploadTrans and UploadTransForRefund hold it
 * at 1 while they run, and AutoUploadTrans checks it before each record.
 */
using ClassLibrary;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using DataDAL.TableOperation;
using DataDAL.TableOperation.SQLiteOperation;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ClientBusinessBLL.Utilities
{
    //此类用来实现各个相应的信息的对齐
    public class LocalDataSyncUtilities
    {
        //支付通道信息同步
        public static bool SyncPayChannelInfo(string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                // The URL is three configured strings joined with no separator added: the base,
                // then the mapping, then the action. Any slashes must already be part of the
                // configured values. Each piece is read with getConfig, with the HttpConfig field
                // of the same name passed as the second argument.
                string storeURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("Account_Mapping", HttpConfig.Account_Mapping) + HttpConfig.getConfig("Account_PayChannel", HttpConfig.Account_PayChannel);
                // The body is assembled by hand in two steps, the key/value pair and then the
                // braces, so accountid "A01" becomes {"accountId":"A01"}.
                string jsonPara = string.Format("\"accountId\":\"{0}\"", accountid);
                jsonPara = "{" + jsonPara + "}";
                LogHelper.WriteDebug("LocalDataSyncUtilities ", "SyncPayChannelInfo request : " + jsonPara);
                // TokenPost receives the body, the URL, the current token from GlobalVar, the
                // content type read from the "Con_Type_Json" setting, and the fixed arguments
                // false and 50. Its raw string reply is logged on the next line before it is
                // parsed.
                string result = HttpService.TokenPost(jsonPara, storeURL, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                LogHelper.WriteDebug("LocalDataSyncUtilities", "SyncPayChannelInfo response : " + result);
                //返回的数据格式为{"code":"200","result":{},"message":"success"}
                Respones responesModel = JsonUtil.JsonString2Object<Respones>(result);

                // Only code 200 leads to any local change; every other code returns false and
                // leaves the table as it was. If parsing yields null, reading code throws, and the
                // catch below turns that into false.
                if (responesModel.code == 200)
                {
                    // The table is cleared before the channel list is parsed. After a 200, the
                    // table therefore holds only what this response supplies, which can be
                    // nothing.
                    SQLite_PayChannelInfo_Op.Delete("1 = 1");
                    // The result field is turned back into text with ToString and parsed a second
                    // time into a wrapper whose chanels list carries the rows.
                    getDetailInfo chanels = JsonUtil.JsonString2Object<getDetailInfo>(responesModel.result.ToString());
                    // True is returned only when at least one channel arrived. An empty or missing
                    // list returns false even though the table was already cleared above.
                    if (chanels.chanels != null && chanels.chanels.Count>0)
                    {
                        SQLite_PayChannelInfo_Op.Add(chanels.chanels);
                        // The same list instance is written to SQLite and published on GlobalVar,
                        // so the in-memory channel list matches what was just stored.
                        GlobalVar.Instance.List_PayChannelInfo = chanels.chanels;
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception e)
            {
                // new StackFrame(true) captures this method's own frame at this line, not the
                // frame where the exception was raised. The log header therefore names this file,
                // this method and the catch-block line, followed by only e.Message. The exception
                // is also queued on GlobalVar with the value 1; every catch block below follows
                // the same three steps.
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                //记录日志  
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        //获取门店分类类型
        public static bool SyncSysShopType_Info(string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                string storeURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("Shop_Type_Mapping", HttpConfig.Shop_Type_Mapping) + HttpConfig.getConfig("Shop_Type_List", HttpConfig.Shop_Type_List);
                // Unlike the other downloads, this one sends an empty body with no accountId and
                // passes null as the content type. The shop type list it receives is not limited
                // to one account.
                string jsonPara = "";
                LogHelper.WriteDebug("LocalDataSyncUtilities ", "SyncSysShopType_Info request : " + jsonPara);
                string result = HttpService.TokenPost(jsonPara, storeURL, GlobalVar.Instance.GetToken(), null,false,50);
                LogHelper.WriteDebug("LocalDataSyncUtilities", "SyncSysShopType_Info response : " + result);
                //返回的数据格式为{"code":"200","result":{},"message":"success"}
                Respones responesModel = JsonUtil.JsonString2Object<Respones>(result);

                // Here the list is parsed before the delete. A parse failure throws before the
                // table is cleared, and the existing rows survive.
                if (responesModel.code == 200)
                {
                    SQLiteBaseOp bas = new SQLiteBaseOp();
                    List<SysShopType_Info> stList = JsonUtil.JsonString2Object<List<SysShopType_Info>>(responesModel.result.ToString());
                    bas.DeleteSysShopTypeInfo("1 = 1");
                    // True is returned once the add call finishes, whatever the length of the
                    // list.
                    bas.AddSysShopTypeInfo(stList);
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                //记录日志  
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        //角色信息同步
        public static bool SyncSysRole_Info(string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                string storeURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("Client_Authority_Mapping", HttpConfig.Client_Authority_Mapping) + HttpConfig.getConfig("Client_Role_Get", HttpConfig.Client_Role_Get);
                // The body has the same single-key shape as the pay channel request, for example
                // {"accountId":"A01"}.
                string jsonPara = string.Format("\"accountId\":\"{0}\"", accountid);
                jsonPara = "{" + jsonPara + "}";
                LogHelper.WriteDebug("LocalDataSyncUtilities ", "SyncSysRole_Info request : " + jsonPara);
                string result = HttpService.TokenPost(jsonPara, storeURL, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                LogHelper.WriteDebug("LocalDataSyncUtilities", "SyncSysRole_Info response : " + result);
                //返回的数据格式为{"code":"200","result":{},"message":"success"}
                Respones responesModel = JsonUtil.JsonString2Object<Respones>(result);

                // The flow is parse first, then clear, then insert, as in the shop type sync. A
                // reply that fails to parse never touches the existing role rows.
                if (responesModel.code == 200)
                {
                    SQLiteBaseOp bas = new SQLiteBaseOp();
                    List<SysRole_Info> comList = JsonUtil.JsonString2Object<List<SysRole_Info>>(responesModel.result.ToString());
                    bas.DeleteSysRoleInfo("1 = 1");
                    bas.AddSysRoleInfo(comList);
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                //记录日志  
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        /// <summary>
        /// 前台权限信息同步
        /// </summary>
        /// <param name="accountid"></param>
        /// <param name="shopid"></param>
        /// <param name="userloginname"></param>
        /// <param name="crylevel"></param>
        /// <returns></returns>
        public static bool SyncFrontAuthInfo(string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                #region
                string storeURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("Client_Authority_Mapping", HttpConfig.Client_Authority_Mapping) + HttpConfig.getConfig("Client_Authority_Get", HttpConfig.Client_Authority_Get);
                // The body carries two keys, so accountid "A01" and userloginname "u1" give
                // {"accountId":"A01", "userName":"u1"}. The shopid and crylevel parameters are not
                // used.
                string jsonPara = string.Format("\"accountId\":\"{0}\", \"userName\":\"{1}\"", accountid, userloginname);
                jsonPara = "{" + jsonPara + "}";
                LogHelper.WriteDebug("LocalDataSyncUtilities ", "SyncFrontAuthInfo request : " + jsonPara);
                string result = HttpService.TokenPost(jsonPara, storeURL, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                LogHelper.WriteDebug("LocalDataSyncUtilities", "SyncFrontAuthInfo response : " + result);
                //返回的数据格式为{"code":"200","result":{},"message":"success"}
                Respones responesModel = JsonUtil.JsonString2Object<Respones>(result);

                if (responesModel.code == 200)
                {
                    // One result object carries three parts: a single user-role link, the front
                    // menu list and the role-to-control list. Each part goes to its own table.
                    RoleMenuAuth comList = JsonUtil.JsonString2Object<RoleMenuAuth>(responesModel.result.ToString());

                    SQLite_SysUserInRole_Op spOp = new SQLite_SysUserInRole_Op();
                    SQLite_FrontMenu_Info_Op fmOp = new SQLite_FrontMenu_Info_Op();
                    SQLite_FrontRoleAuthCtrl_Op fraOp = new SQLite_FrontRoleAuthCtrl_Op();

                    SysUserInRole spInfo = comList.sysUserInRole;
                    List<FrontMenu_Info> fmInfoList = comList.List_FrontMenu_Info;
                    List<FrontRoleAuthCtrl> fraInfoList = new List<FrontRoleAuthCtrl>();
                    // fraInfoList starts as an empty list, so a missing control list in the reply
                    // counts the same as an empty one.
                    if (comList.List_FrontRoleAuthCtrl != null && comList.List_FrontRoleAuthCtrl.Count > 0) fraInfoList = comList.List_FrontRoleAuthCtrl;

                    //先删除
                    spOp.DeleteSysUserInRole("1 = 1");
                    // All three tables are cleared before any insert, so no stale rows from an
                    // earlier user or account remain. The clears and inserts are separate calls;
                    // if one throws, the catch returns false with whatever state the earlier calls
                    // produced.
                    fmOp.Delete("1 = 1");
                    fraOp.Delete("1 = 1");
                    //添加
                    if (spInfo != null)
                    {
                        // Each part is inserted only when present. A null user-role link or an
                        // empty list leaves that table empty after the clears above.
                        spOp.AddSysUserInRole(spInfo);
                    }
                    if (fmInfoList != null && fmInfoList.Count > 0)
                    {
                        fmOp.Add(fmInfoList);
                    }
                    if (fraInfoList != null && fraInfoList.Count > 0)
                    {
                        fraOp.Add(fraInfoList);
                    }

                    // True is returned after any 200 reply, even if all three parts were missing
                    // and every table is now empty.
                    return true;
                }
                return false;
                #endregion
            }
            catch (Exception e)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                //记录日志  
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        //系统参数信息同步
        public static bool SyncSysGlobalParameter(string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                string storeURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("SysGlobalParameter_Mapping", HttpConfig.SysGlobalParameter_Mapping) + HttpConfig.getConfig("SysGlobalParameter_Get", HttpConfig.SysGlobalParameter_Get);
                // The body is built in one expression but has the same shape as the other account
                // requests. This method writes no debug log of the request or the response.
                string jsonPara = "{" + string.Format("\"accountId\":\"{0}\"", accountid) + "}";
                string result = HttpService.TokenPost(jsonPara, storeURL, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                Respones responesModel = JsonUtil.JsonString2Object<Respones>(result);
                if (responesModel.code == 200)
                {
                    SQLiteBaseOp bas = new SQLiteBaseOp();
                    // The delete runs before the argument to the add call is evaluated. A reply
                    // that fails to parse therefore leaves the parameter table empty, and the
                    // catch returns false.
                    bas.DeleteSysGlobalParameter("1 = 1");
                    bas.AddSysGlobalParameter(JsonUtil.JsonString2Object<List<SysGlobalParameter>>(responesModel.result.ToString()));
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                //记录日志  
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        //商品信息同步
        public static bool SyncComInfoTypeInfo(string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                string storeURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping) + HttpConfig.getConfig("Commodity_Get", HttpConfig.Commodity_Get);
                string jsonPara = string.Format("\"accountId\":\"{0}\"", accountid);
                jsonPara = "{" + jsonPara + "}";
                LogHelper.WriteDebug("LocalDataSyncUtilities ", "SyncComInfoTypeInfo request : " + jsonPara);
                string result = HttpService.TokenPost(jsonPara, storeURL, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                LogHelper.WriteDebug("LocalDataSyncUtilities", "SyncComInfoTypeInfo response : " + result);
                //返回的数据格式为{"code":"200","result":{},"message":"success"}
                Respones responesModel = JsonUtil.JsonString2Object<Respones>(result);

                if (responesModel.code == 200)
                {
                    // The commodity list is handed whole to importCommodityInfo, which does the
                    // local write itself; this method does no delete of its own.
                    List<Shop_ComInfo> comList = JsonUtil.JsonString2Object<List<Shop_ComInfo>>(responesModel.result.ToString());
                    // The start and end debug entries bracket the import, so the log shows how
                    // long a large commodity import took.
                    LogHelper.WriteDebug(string.Format("LocalDataSyncUtilities {0}", "SyncComInfoTypeInfo"), "导入商品信息开始");
                    SQLite_Shop_ComInfo_Op.importCommodityInfo(comList);
                    LogHelper.WriteDebug(string.Format("LocalDataSyncUtilities {0}", "SyncComInfoTypeInfo"), "导入商品信息结束");
                    // True is returned once the import call returns, regardless of how many
                    // commodities were in the list.
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                //记录日志  
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        public static void LocalStandDtPrepare(string accountid)
        {
        }

        public static int GetTransUpDataCount()
        {
            // The "where" text also carries an order by clause, which has no effect on a count.
            // Convert.ToInt32 turns a null result into 0 and a numeric string into its value.
            return Convert.ToInt32(SQLite_TransChgRecord_Op.GetCount(string.Format("ChgState = '{0}' order by createtime", "0")));
        }

        public static List<TransChgRecord> GetTransUpDataForPage(int limitNumber = 10)
        {
            // The default limit of 10 gives "ChgState = '0' order by createtime limit 10", so the
            // oldest pending records come first. A limit of 0 returns none, and a negative limit
            // means no bound in SQLite.
            return SQLite_TransChgRecord_Op.GetByWhere(string.Format("ChgState = '{0}' order by createtime limit {1}", "0", limitNumber));
        }

        public static List<TransChgRecord> GetTransUpDataForRefund(string transCode)
        {
            // This matches pending records whose ChgData text contains the code anywhere. Code
            // "T1" matches ChgData holding "T1" and also "T10", and % or _ inside the code act as
            // LIKE wildcards. Single quotes are doubled so the literal stays closed, and null
            // becomes empty, which gives '%%' and matches every pending record.
            return SQLite_TransChgRecord_Op.GetByWhere(string.Format("ChgState = '{0}' and ChgData like '%{1}%' order by createtime", "0", (transCode ?? "").Replace("'", "''")));
        }

        public static List<TransChgRecord> GetTransUpData()
        {
            // All pending transaction changes, oldest first, with no limit. Both AutoUploadTrans
            // and UploadTrans upload from this list.
            return SQLite_TransChgRecord_Op.GetByWhere(string.Format("ChgState = '{0}' order by createtime", "0"));
        }

        public static List<ChgShiftRecord> GetShiftUpData()
        {
            // Pending shift handovers, read from their own change table in the same oldest-first
            // order.
            return SQLite_ChgShiftRecord_Op.GetByWhere(string.Format("ChgState = '{0}' order by createtime", "0"));
        }
        //退款时上传当前交易及原交易
        public static bool UploadTransForRefund(string clientTransCode)
        {
            // This collects every pending transaction change whose data mentions the code. That
            // can include the refund and the original sale, which are then sent in createtime
            // order.
            List<TransChgRecord> record = GetTransUpDataForRefund(clientTransCode);
            // With nothing pending, the method skips the upload and the flag and returns true.
            if (record != null && record.Count > 0)
            {
                try
                {
                    // Setting the flag to 1 makes a running AutoUploadTrans stop at its next
                    // record. The finally block sets it back to 0 on every exit from the try,
                    // including the early return false.
                    GlobalVar.Instance.autoTransUploadStatus = 1;
                    for (int i = 0; i < record.Count; i++)
                    {
                        string storeURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("TransDetail_Mapping", HttpConfig.TransDetail_Mapping);
                        // ChgType "0" selects the add action and "1" the update action. Any other
                        // value posts to the base-plus-mapping URL with no action appended.
                        if (record[i].ChgType == "0") storeURL += HttpConfig.getConfig("TransDetail_Add", HttpConfig.TransDetail_Add);
                        else if (record[i].ChgType == "1") storeURL += HttpConfig.getConfig("TransDetail_Update", HttpConfig.TransDetail_Update);
                        string jsonPara = record[i].ChgData;
                        LogHelper.WriteDebug("LocalDataSyncUtilities ", "UploadTransForRefund request : " + jsonPara);
                        string result = HttpService.TokenPost(jsonPara, storeURL, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                        LogHelper.WriteDebug("LocalDataSyncUtilities", "UploadTransForRefund response : " + result);
                        //返回的数据格式为{"code":"200","result":{},"message":"success"}
                        Respones responesModel = JsonUtil.JsonString2Object<Respones>(result);

                        if (responesModel.code == 200)
                        {
                            if (responesModel.result != null)
                            {
                                // For this path, the server's reply is parsed as a TransDetail,
                                // and the local row is looked up by the clientTransCode the server
                                // returned.
                                TransDetail transDetail = JsonUtil.JsonString2Object<TransDetail>(responesModel.result.ToString());
                                if (transDetail != null)
                                {
                                    SQLiteBaseOp torOp = new SQLiteBaseOp();
                                    if (record[i].ChgType == "0")
                                    {
                                        // Only add records copy the server values back. The server
                                        // transaction code, server time and refund code from the
                                        // reply overwrite those fields on the local TransDetail.
                                        TransDetail transRefundDetail = torOp.GetTransDetailByID(transDetail.clientTransCode);
                                        if (transRefundDetail != null)
                                        {
                                            transRefundDetail.srvTransCode = transDetail.srvTransCode;
                                            transRefundDetail.srvTime = transDetail.srvTime;
                                            transRefundDetail.refundTransCode = transDetail.refundTransCode;
                                            torOp.UpdateTransDetail(transRefundDetail);
                                        }
                                    }
                                }
                            }
                            // A record is marked "1" only after a 200 reply, so it is not selected
                            // again by the pending queries. Both times use the "yyyyMMddHHmmss"
                            // format, for example 20240102030405.
                            record[i].ChgState = "1";
                            record[i].UploadTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                            // The editor name comes from GlobalVar here, because this method has
                            // no user parameter.
                            record[i].LastEditBy = GlobalVar.Instance.userloginname;
                            record[i].LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                            SQLite_TransChgRecord_Op.Update(record[i]);
                        }
                        else
                        {
                            // The first non-200 reply ends the loop. Records already marked stay
                            // marked, and the rest stay at "0" for a later run.
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                    //记录日志  
                    LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                    GlobalVar.Instance.addDailyLogToQueue(e, 1);
                    return false;
                }
                finally
                {
                    GlobalVar.Instance.autoTransUploadStatus = 0;
                }
            }
            return true;
        }

        //自动上传流水
        public static bool AutoUploadTrans(string accountid, string shopid, string userloginname, string crylevel)
        {
            // The full pending list is read once at the start; records added while the loop runs
            // wait for the next call.
            List<TransChgRecord> record = GetTransUpData();
            if (record != null && record.Count > 0)
            {
                try
                {
                    // This method never sets the flag itself; it only yields to UploadTrans or
                    // UploadTransForRefund. A break caused by the flag falls through to return
                    // true, even though records remain pending.
                    for (int i = 0; i < record.Count; i++)
                    {
                        //已有上传进行中时停止
                        if (GlobalVar.Instance.autoTransUploadStatus != 0) break;
                        string storeURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("TransDetail_Mapping", HttpConfig.TransDetail_Mapping);
                        if (record[i].ChgType == "0") storeURL += HttpConfig.getConfig("TransDetail_Add", HttpConfig.TransDetail_Add);
                        else if (record[i].ChgType == "1") storeURL += HttpConfig.getConfig("TransDetail_Update", HttpConfig.TransDetail_Update);
                        string jsonPara = record[i].ChgData;
                        LogHelper.WriteDebug("LocalDataSyncUtilities ", "UploadTrans request : " + jsonPara);
                        string result = HttpService.TokenPost(jsonPara, storeURL, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                        LogHelper.WriteDebug("LocalDataSyncUtilities", "UploadTrans response : " + result);
                        //返回的数据格式为{"code":"200","result":{},"message":"success"}
                        Respones responesModel = JsonUtil.JsonString2Object<Respones>(result);

                        //如果添加流水成功，则更新客户端流水状态
                        if (responesModel.code == 200)
                        {
                            if (responesModel.result != null)
                            {
                                TransDetail transDetail = JsonUtil.JsonString2Object<TransDetail>(responesModel.result.ToString());
                                // Only add records with a parsable reply update the local
                                // TransDetail.
                                if (transDetail != null && record[i].ChgType == "0")
                                {
                                    // The lookup key comes from the record's own ChgData, parsed
                                    // as TransChgData, not from the reply. If ChgData does not
                                    // parse, reading clientTransCode throws and the catch returns
                                    // false.
                                    TransChgData csCh = JsonUtil.JsonString2Object<TransChgData>(record[i].ChgData);
                                    SQLiteBaseOp torOp = new SQLiteBaseOp();
                                    TransDetail transRefundDetail = torOp.GetTransDetailByID(csCh.clientTransCode);
                                    if (transRefundDetail != null)
                                    {
                                        transRefundDetail.srvTransCode = transDetail.srvTransCode;
                                        transRefundDetail.srvTime = transDetail.srvTime;
                                        transRefundDetail.refundTransCode = transDetail.refundTransCode;
                                        torOp.UpdateTransDetail(transRefundDetail);
                                    }
                                }
                            }
                            record[i].ChgState = "1";
                            record[i].UploadTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                            // LastEditBy comes from the userloginname parameter rather than from
                            // GlobalVar.
                            record[i].LastEditBy = userloginname;
                            record[i].LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                            SQLite_TransChgRecord_Op.Update(record[i]);
                        }
                        else
                        {
                            // A non-200 reply stops the batch and returns false, leaving the
                            // remaining records pending.
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                    //记录日志  
                    LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                    GlobalVar.Instance.addDailyLogToQueue(e, 1);
                    return false;
                }
            }
            return true;
        }

        //上传流水
        public static bool UploadTrans(string accountid, string shopid, string userloginname, string crylevel)
        {
            // The records and per-record steps are the same as in AutoUploadTrans. The differences
            // are that this method holds the flag and does not check it.
            List<TransChgRecord> record = GetTransUpData();
            if (record != null && record.Count > 0)
            {
                try
                {
                    // While the flag is 1, a concurrent AutoUploadTrans stops before its next
                    // record. The finally block resets the flag to 0 on success, on an early false
                    // and on an exception.
                    GlobalVar.Instance.autoTransUploadStatus = 1;
                    for (int i = 0; i < record.Count; i++)
                    {
                        string storeURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("TransDetail_Mapping", HttpConfig.TransDetail_Mapping);
                        if (record[i].ChgType == "0") storeURL += HttpConfig.getConfig("TransDetail_Add", HttpConfig.TransDetail_Add);
                        else if (record[i].ChgType == "1") storeURL += HttpConfig.getConfig("TransDetail_Update", HttpConfig.TransDetail_Update);
                        string jsonPara = record[i].ChgData;
                        LogHelper.WriteDebug("LocalDataSyncUtilities ", "UploadTrans request : " + jsonPara);
                        string result = HttpService.TokenPost(jsonPara, storeURL, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                        LogHelper.WriteDebug("LocalDataSyncUtilities", "UploadTrans response : " + result);
                        //返回的数据格式为{"code":"200","result":{},"message":"success"}
                        Respones responesModel = JsonUtil.JsonString2Object<Respones>(result);

                        //如果添加流水成功，则更新客户端流水状态
                        if (responesModel.code == 200)
                        {
                            if (responesModel.result != null)
                            {
                                TransDetail transDetail = JsonUtil.JsonString2Object<TransDetail>(responesModel.result.ToString());
                                if (transDetail != null && record[i].ChgType == "0")
                                {
                                    // As in AutoUploadTrans, the local TransDetail is found by the
                                    // clientTransCode inside the record's ChgData. The reply
                                    // supplies only the server code, server time and refund code.
                                    TransChgData csCh = JsonUtil.JsonString2Object<TransChgData>(record[i].ChgData);
                                    SQLiteBaseOp torOp = new SQLiteBaseOp();
                                    TransDetail transRefundDetail = torOp.GetTransDetailByID(csCh.clientTransCode);
                                    if (transRefundDetail != null)
                                    {
                                        transRefundDetail.srvTransCode = transDetail.srvTransCode;
                                        transRefundDetail.srvTime = transDetail.srvTime;
                                        transRefundDetail.refundTransCode = transDetail.refundTransCode;
                                        torOp.UpdateTransDetail(transRefundDetail);
                                    }
                                }
                            }
                            record[i].ChgState = "1";
                            record[i].UploadTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                            record[i].LastEditBy = userloginname;
                            record[i].LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                            SQLite_TransChgRecord_Op.Update(record[i]);
                        }
                        else
                        {
                            // Records marked before this point keep ChgState "1"; this record and
                            // the later ones remain pending.
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                    //记录日志  
                    LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                    GlobalVar.Instance.addDailyLogToQueue(e, 1);
                    return false;
                }
                finally
                {
                    GlobalVar.Instance.autoTransUploadStatus = 0;
                }
            }
            return true;
        }

        //上传交接班
        public static bool UploadShift(string accountid, string shopid, string userloginname, string crylevel)
        {
            // Shift uploads do not use the shared flag, so they can run alongside a transaction
            // upload.
            List<ChgShiftRecord> record = GetShiftUpData();
            if (record != null && record.Count > 0)
            {
                try
                {
                    for (int i = 0; i < record.Count; i++)
                    {
                        // Every shift record goes to the same add endpoint, because shift records
                        // have no add/update type.
                        string storeURL = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("Change_Shifts_Mapping", HttpConfig.Change_Shifts_Mapping) + HttpConfig.getConfig("Change_Shifts_Add", HttpConfig.Change_Shifts_Add);
                        string jsonPara = record[i].ChgData;
                        LogHelper.WriteDebug("LocalDataSyncUtilities ", "UploadShift request : " + jsonPara);
                        string result = HttpService.TokenPost(jsonPara, storeURL, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                        LogHelper.WriteDebug("LocalDataSyncUtilities", "UploadShift response : " + result);
                        //返回的数据格式为{"code":"200","result":{},"message":"success"}
                        Respones responesModel = JsonUtil.JsonString2Object<Respones>(result);
                        // On 200, only the change record is marked; no local shift data is updated
                        // from the reply. Any other code returns false with the remaining records
                        // still pending.
                        if (responesModel.code == 200)
                        {
                            record[i].ChgState = "1";
                            record[i].UploadTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                            record[i].LastEditBy = userloginname;
                            record[i].LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                            SQLite_ChgShiftRecord_Op.Update(record[i]);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                    //记录日志  
                    LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                    GlobalVar.Instance.addDailyLogToQueue(e, 1);
                    return false;
                }
            }
            return true;
        }
    }
}
