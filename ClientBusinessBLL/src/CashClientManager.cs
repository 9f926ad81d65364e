/*
 * Keeps the shop's cash-register client records in step between the order service and local
 * SQLite. Local reads go straight to SQLite_ShopCashClient_Op. The remote methods post to the
 * CashClient endpoints with the session token, and on code 200 they either return the server's
 * list or rewrite the local row by deleting and re-adding it, so the local copy changes only after
 * the server accepts the change. In each remote method an exception is logged, queued for the
 * server and turned into null or false.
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
    public class CashClientManager
    {
        public static ShopCashClient GetShopCashClientByID(string cashclientid)
        {
            SQLite_ShopCashClient_Op SQLiteOp = new SQLite_ShopCashClient_Op();
            return SQLiteOp.GetByID(cashclientid);
        }

        public static List<ShopCashClient> GetShopCashClientByAccountID(string accountid)
        {
            SQLite_ShopCashClient_Op SQLiteOp = new SQLite_ShopCashClient_Op();
            // Returns all local clients of an account, ordered by ClientCode. The account id has
            // null replaced by an empty string and single quotes doubled before it is inlined.
            string whereStr = string.Format("AccountID = '{0}' order by ClientCode", (accountid ?? "").Replace("'", "''"));
            return SQLiteOp.GetByWhere(whereStr);
        }

        public static List<ShopCashClient> GetRemoteAllCashClient(string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                string HttpUri = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                + HttpConfig.getConfig("CashClient_Mapping", HttpConfig.CashClient_Mapping).ToString()
                                + HttpConfig.getConfig("CashClient_Get", HttpConfig.CashClient_Get).ToString();
                // Only accountid goes into the request body, and the returned list comes from the
                // nested result field of the response.
                string strJsonAccountId = string.Format("\"accountId\":\"{0}\"", accountid);
                string strJson = "{" + strJsonAccountId + "}";

                LogHelper.WriteDebug("CashClientManager ", "GetRemoteAllCashClient request : " + strJson);
                string Result = HttpService.TokenPost(strJson, HttpUri, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CashClientManager", "GetRemoteAllCashClient response : " + Result);
                Respones Respones = JsonUtil.JsonString2Object<Respones>(Result);
                if (Respones.code == 200)
                {
                    // A null return covers both a non-200 response and an exception, so callers
                    // cannot tell the two apart from the value alone.
                    return JsonUtil.JsonString2Object<List<ShopCashClient>>(Respones.result.ToString());
                }
                else
                {
                    return null;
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

                return null;
            }
        }

        public static bool BindShopCashClient(ShopCashClient shopcashclient, string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                string HttpUri = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                + HttpConfig.getConfig("CashClient_Mapping", HttpConfig.CashClient_Mapping).ToString()
                                + HttpConfig.getConfig("CashClient_Update", HttpConfig.CashClient_Update).ToString();
                // The whole record is sent as JSON through JsonUtil's date-formatting serializer,
                // so its date fields are written in that helper's format.
                string strJson = JsonUtil.Object2JsonStringWithDateTimeFormat(shopcashclient);
                LogHelper.WriteDebug("CashClientManager ", "BindShopCashClient request : " + strJson);
                //发送请求
                string Result = HttpService.TokenPost(strJson, HttpUri, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CashClientManager", "BindShopCashClient response : " + Result);
                Respones Respones = JsonUtil.JsonString2Object<Respones>(Result);
                if (Respones.code == 200)
                {
                    // After the server accepts the binding, the local row is replaced by deleting
                    // it and adding the same object again, which works whether or not the row
                    // existed. If the server rejects the call, the local table is not touched.
                    SQLite_ShopCashClient_Op sqliteop = new SQLite_ShopCashClient_Op();
                    sqliteop.Delete(shopcashclient);
                    sqliteop.Add(shopcashclient);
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

        public static bool NewAddShopCashClient(ShopCashClient shopcashclient, string accountid, string shopid, string userloginname, string crylevel, out string clientid)
        {
            // clientid stays an empty string on every failure path and is set only after the local
            // write.
            clientid = "";
            try
            {
                string HttpUri = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                + HttpConfig.getConfig("CashClient_Mapping", HttpConfig.CashClient_Mapping).ToString()
                                + HttpConfig.getConfig("CashClient_Add", HttpConfig.CashClient_Add).ToString();
                // The new record is serialized the same way as in BindShopCashClient.
                string strJson = JsonUtil.Object2JsonStringWithDateTimeFormat(shopcashclient);
                LogHelper.WriteDebug("CashClientManager ", "NewAddShopCashClient request : " + strJson);
                //发送请求
                string Result = HttpService.TokenPost(strJson, HttpUri, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CashClientManager", "NewAddShopCashClient response : " + Result);
                Respones Respones = JsonUtil.JsonString2Object<Respones>(Result);
                if (Respones.code == 200)
                {
                    // The server's copy of the new record, not the argument, is stored locally and
                    // supplies the returned ClientID, so any fields the server fills in are kept.
                    ShopCashClient remoteshopcashclient = JsonUtil.JsonString2Object<ShopCashClient>(Respones.result.ToString());
                    SQLite_ShopCashClient_Op sqliteop = new SQLite_ShopCashClient_Op();
                    // Uses the same delete-then-add replacement as BindShopCashClient, keyed on
                    // the returned record.
                    sqliteop.Delete(remoteshopcashclient);
                    sqliteop.Add(remoteshopcashclient);
                    clientid = remoteshopcashclient.ClientID;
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
    }
}
