/*
 * Handles the payment step of point-of-sale transactions: cash settlement, cash refunds, scan-code
 * pre-payment, authorization-code payment, payment status queries, client transaction code
 * generation and client message lookup. Most online methods follow one path. They read the
 * transaction's line items from local SQLite, convert the TransDetail to TransChgData, attach the
 * items, serialize to JSON and POST it with the current token to a URL built from three config
 * segments. The reply is parsed as Respones, and only code 200 counts as success. Cash payment
 * without a network, and cash refunds, write TransChgRecord rows with ChgState "0" into a local
 * table alongside the local transaction updates. Each method catches its own exceptions, logs
 * them, queues them to the daily log and returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.TableStructure;
using ClassLibrary.Entities;
using DataDAL.TableOperation.SQLiteOperation;
using ClassLibrary.Utilities;
using ClassLibrary.Httplib;
using DataDAL.TableOperation;
using ClientBusinessBLL.Utilities;
using ClientBusinessBLL.Other;

namespace ClientBusinessBLL
{
    /// <summary>
    /// 收款类
    /// </summary>
    public class PaymentManager
    {

        /// <summary>
        /// Doubles every single quote so a value can sit inside the quoted literals of the WHERE
        /// strings built below; for example, a code containing O'B becomes O''B. Null passes
        /// through as null, which string.Format renders as an empty string between the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the local pay channel table with a WHERE condition that is true for every row, so
        /// all stored channels are returned.
        /// </summary>
        public static List<PayChannelInfo> getLocalPayChannels()
        {
            return SQLite_PayChannelInfo_Op.GetByWhere("1 = 1");
        }

        /// <summary>
        /// Online-only cash settlement: computes the change, and when the payment covers the total,
        /// posts the sale to the payment endpoint and stores the server's confirmed transaction
        /// locally. Unlike CashPay it does not test connectivity and has no offline branch, so a
        /// failed request ends in the catch block and returns false.
        /// </summary>
        public static bool realTimeCashPay(double pricetotal, double peymentamount, TransDetail transDetail, out double givechange)
        {
            // Change is rounded to two decimals by formatting with "f2" and parsing back; paying
            // 100 on a total of 87.456 gives 12.544, formatted as "12.54", so givechange is 12.54.
            givechange = Convert.ToDouble((peymentamount - pricetotal).ToString("f2"));
            // A negative change means underpayment: the method returns false without contacting
            // the server or touching local data, and givechange keeps the negative amount for the
            // caller.
            if (givechange >= 0)
            {
                try
                {
                    //修改销售清单
                    SQLiteBaseOp sqliteOp = new SQLiteBaseOp();
                    // Loads this transaction's line items from local SQLite, matched on both
                    // account and client transaction code.
                    List<SubTransDetail> listSubTransDetail = sqliteOp.GetSubTransDetail(string.Format("accountId = '{0}' and clientTransCode = '{1}'", EscapeSql(transDetail.accountId), EscapeSql(transDetail.clientTransCode)));
                    TransChgData transChgData = transDetail.ToTransChgData();
                    // Items replace listSubTransDetail only when at least one was found; otherwise
                    // the value set by ToTransChgData is kept.
                    if (listSubTransDetail != null && listSubTransDetail.Count > 0)
                        transChgData.listSubTransDetail = listSubTransDetail;
                    // The endpoint is the order service base, then the payment mapping, then the
                    // pay path, each read from config with the HttpConfig constant as its default.
                    String url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("Payment_Mapping", HttpConfig.Payment_Mapping).ToString() + HttpConfig.getConfig("Payment_Pay", HttpConfig.Payment_Pay).ToString();
                    String jsonRequest = JsonUtil.Object2JsonStringWithDateTimeFormat(transChgData);
                    LogHelper.WriteDebug("PaymentManager ", "CashPay request : " + jsonRequest);
                    // Posts with the token held in GlobalVar, the JSON content type from config,
                    // and 50 as the last argument.
                    String jsonResult = HttpService.TokenPost(jsonRequest, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("PaymentManager", "CashPay response : " + jsonResult);
                    Respones response = JsonUtil.JsonString2Object<Respones>(jsonResult);
                    // Any code other than 200 returns false and leaves the local transaction as it
                    // was.
                    if (response.code == 200)
                    {
                        // The server's result is read as a TransDetail and written to local
                        // SQLite, so the local record takes on the server-confirmed state.
                        TransDetail confirmTransDetail = JsonUtil.JsonString2Object<TransDetail>(response.result.ToString());
                        sqliteOp.UpdateTransDetail(confirmTransDetail);
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    // Captures the current frame with file information so the error log reads "在
                    // file.method.line". The exception is also queued to the daily log as a
                    // business error; givechange keeps its computed value even though false is
                    // returned.
                    System.Diagnostics.StackFrame sF = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                    LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sF.GetFileName(), sF.GetMethod().Name, sF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                    GlobalVar.Instance.addDailyLogToQueue(ex, (int)DailyLogRecordType.BussinessError);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Cash settlement with an offline path. Online, it behaves like realTimeCashPay. Offline,
        /// it stores the request as a pending change record, saves the sale locally with transState
        /// "0" and still returns true.
        /// </summary>
        public static bool CashPay(double pricetotal, double peymentamount, TransDetail transDetail, out double givechange)
        {
            double payLeft = peymentamount - pricetotal;
            // Same two-decimal rounding; a payment of 50 on a total of 48.2 gives 1.7999…,
            // formatted as "1.80", so givechange is 1.8.
            givechange = Convert.ToDouble(payLeft.ToString("f2"));
            if (givechange >= 0)
            {
                try
                {
                    //修改销售清单
                    SQLiteBaseOp sqliteOp = new SQLiteBaseOp();
                    List<SubTransDetail> listSubTransDetail = sqliteOp.GetSubTransDetail(string.Format("accountId = '{0}' and clientTransCode = '{1}'", EscapeSql(transDetail.accountId), EscapeSql(transDetail.clientTransCode)));
                    TransChgData transChgData = transDetail.ToTransChgData();
                    if (listSubTransDetail != null && listSubTransDetail.Count > 0)
                        transChgData.listSubTransDetail = listSubTransDetail;

                    // Connectivity is tested once, before any request. If the request itself then
                    // fails, control goes to the catch block and returns false, and no offline
                    // record is written.
                    if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                    {
                        String url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("Payment_Mapping", HttpConfig.Payment_Mapping).ToString() + HttpConfig.getConfig("Payment_Pay", HttpConfig.Payment_Pay).ToString();
                        String jsonRequest = JsonUtil.Object2JsonStringWithDateTimeFormat(transChgData);
                        LogHelper.WriteDebug("PaymentManager ", "CashPay request : " + jsonRequest);
                        String jsonResult = HttpService.TokenPost(jsonRequest, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                        LogHelper.WriteDebug("PaymentManager", "CashPay response : " + jsonResult);
                        Respones response = JsonUtil.JsonString2Object<Respones>(jsonResult);
                        // A non-200 reply returns false online and does not fall back to the
                        // offline branch.
                        if (response.code == 200)
                        {
                            TransDetail confirmTransDetail = JsonUtil.JsonString2Object<TransDetail>(response.result.ToString());
                            // Only on success is the server's version of the transaction written
                            // over the local one.
                            sqliteOp.UpdateTransDetail(confirmTransDetail);
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        //网络不通时把交易记录保存到本地，待联网后再上传
                        //变更销售清单和结算清单的transState字段为脱机 “0”
                        //此时transChgData.transState是已经支付“1”了，但是要上传的时候应该改为 脱机 “0”，固有以下处理
                        transChgData.transState = "0";//将脱机状态放到上传字段中
                        transDetail.transState = "0";//将脱机状态维持到本地销售记录中
                        // The pending record is built from the already-adjusted transChgData, so
                        // its ChgData carries transState "0", matching the local sale.
                        TransChgRecord transChgRecord = new TransChgRecord();
                        DateTime curTimeData = DateTime.Now;
                        transChgRecord.ID = Guid.NewGuid().ToString("N");
                        transChgRecord.AccountID = transChgData.accountId;
                        // ShopID is filled from accountId, the same way as in the refund records
                        // below.
                        transChgRecord.ShopID = transChgData.accountId;
                        transChgRecord.ClientID = transChgData.clientId;
                        transChgRecord.ChgState = "0";//脱机状态的交易记录
                        transChgRecord.UploadTime = "";
                        transChgRecord.ChgType = "0";//销售交易
                        // ChgData holds exactly the JSON that would have been posted online,
                        // including any attached line items.
                        transChgRecord.ChgData = JsonUtil.Object2JsonStringWithDateTimeFormat(transChgData);
                        transChgRecord.CreateBy = transChgData.createUserName;
                        // Creation and edit stamps share one DateTime.Now reading, in 14-digit
                        // yyyyMMddHHmmss form.
                        transChgRecord.CreateTime = curTimeData.ToString("yyyyMMddHHmmss");
                        transChgRecord.LastEditBy = transChgData.createUserName;
                        transChgRecord.LastEditTime = curTimeData.ToString("yyyyMMddHHmmss");
                        // The change record is inserted before the local sale update; if that
                        // update throws, the record stays and the method returns false.
                        SQLite_TransChgRecord_Op.Add(transChgRecord);
                        //更新本地的销售数据
                        sqliteOp.UpdateTransDetail(transDetail);
                        // Returns true offline as well, so the return value alone does not show
                        // whether the server saw the sale; the local transState "0" does.
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.StackFrame sF = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                    LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sF.GetFileName(), sF.GetMethod().Name, sF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                    GlobalVar.Instance.addDailyLogToQueue(ex, (int)DailyLogRecordType.BussinessError);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Records a cash refund locally first, then tries to sync with the server and adjusts
        /// stock according to the outcome. The refund detail is marked transState "0" and the
        /// original detail gets isRefund set to refundType; both objects are changed in place, so
        /// the caller sees these changes.
        /// </summary>
        public static bool CashPayRefund(string refundType, TransDetail refundTransDetail, List<SubTransDetail> listRefundSubTransDetail, TransDetail originalTransDetail, List<SubTransDetail> listOriginalSubTransDetail)
        {
            try
            {
                //改变两张交易表的状态
                refundTransDetail.transState = "0";
                originalTransDetail.isRefund = refundType;
                TransChgData transRefundChgData = refundTransDetail.ToTransChgData();
                // Each TransChgData gets its own item list only when one was passed with at least
                // one entry.
                if (listRefundSubTransDetail != null && listRefundSubTransDetail.Count > 0)
                    transRefundChgData.listSubTransDetail = listRefundSubTransDetail;
                TransChgData transOrginalChgData = originalTransDetail.ToTransChgData();
                if (listOriginalSubTransDetail != null && listOriginalSubTransDetail.Count > 0)
                    transOrginalChgData.listSubTransDetail = listOriginalSubTransDetail;

                //生成两条交易记录
                TransChgRecord transChgRefundRecord = new TransChgRecord();
                // Each record gets a GUID formatted without hyphens (32 hex characters) and its
                // own DateTime.Now reading, so the two stamps can differ if a second boundary
                // passes between them.
                DateTime curTimeData = DateTime.Now;
                transChgRefundRecord.ID = Guid.NewGuid().ToString("N");
                transChgRefundRecord.AccountID = refundTransDetail.accountId;
                transChgRefundRecord.ShopID = refundTransDetail.accountId;
                transChgRefundRecord.ClientID = refundTransDetail.clientId;
                transChgRefundRecord.ChgState = "0";//脱机状态的交易记录
                transChgRefundRecord.UploadTime = "";
                // The record for the refund transaction carries ChgType "0", while the record for
                // the original transaction carries "1".
                transChgRefundRecord.ChgType = "0";//销售交易
                transChgRefundRecord.ChgData = JsonUtil.Object2JsonStringWithDateTimeFormat(transRefundChgData);
                transChgRefundRecord.CreateBy = refundTransDetail.createUserName;
                transChgRefundRecord.CreateTime = curTimeData.ToString("yyyyMMddHHmmss");
                transChgRefundRecord.LastEditBy = refundTransDetail.createUserName;
                transChgRefundRecord.LastEditTime = curTimeData.ToString("yyyyMMddHHmmss");

                TransChgRecord transChgOrginalRecord = new TransChgRecord();
                curTimeData = DateTime.Now;
                transChgOrginalRecord.ID = Guid.NewGuid().ToString("N");
                transChgOrginalRecord.AccountID = originalTransDetail.accountId;
                transChgOrginalRecord.ShopID = originalTransDetail.accountId;
                transChgOrginalRecord.ClientID = originalTransDetail.clientId;
                transChgOrginalRecord.ChgState = "0";//脱机状态的交易记录
                transChgOrginalRecord.UploadTime = "";
                transChgOrginalRecord.ChgType = "1";//退货交易
                transChgOrginalRecord.ChgData = JsonUtil.Object2JsonStringWithDateTimeFormat(transOrginalChgData);
                transChgOrginalRecord.CreateBy = originalTransDetail.createUserName;
                transChgOrginalRecord.CreateTime = curTimeData.ToString("yyyyMMddHHmmss");
                transChgOrginalRecord.LastEditBy = originalTransDetail.createUserName;
                transChgOrginalRecord.LastEditTime = curTimeData.ToString("yyyyMMddHHmmss");
                //本地数据库中添加两条交易记录
                SQLite_TransChgRecord_Op.Add(transChgRefundRecord);
                SQLite_TransChgRecord_Op.Add(transChgOrginalRecord);

                //更新本地销售数据
                SQLiteBaseOp sqliteOp = new SQLiteBaseOp();
                List<TransDetail> listRefunAndOriginalTransDetail = new List<TransDetail>();
                listRefunAndOriginalTransDetail.Add(refundTransDetail);
                listRefunAndOriginalTransDetail.Add(originalTransDetail);
                // Refund and original details are updated in one call. Only the original's line
                // items are updated afterwards, and only when that list is non-empty; the refund's
                // items are not written here.
                sqliteOp.UpdateTransDetail(listRefunAndOriginalTransDetail);
                if (listOriginalSubTransDetail != null && listOriginalSubTransDetail.Count > 0)
                    sqliteOp.UpdateSubTransDetail(listOriginalSubTransDetail);

                // Stock handling depends on the upload. A successful upload starts the server-side
                // stock update thread with the Refund task type. A failed upload, or no network,
                // starts the local stock thread with "up" for the refund items.
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    //先查订单，确认是否要退货
                    if (LocalDataSyncUtilities.UploadTransForRefund(originalTransDetail.clientTransCode))
                    {
                        //调用统销服务上传交易记录成功
                        //启线程更新服务端的商品
                        UpdateCommodityStockThread updateCommodityStockThrd = new UpdateCommodityStockThread((int)UpdateCommodityStockThread.UpdateCommodityStockAsynTaskType.Refund,
                                                                                                                        null, null, null, null, null,
                                                                                                                        listRefundSubTransDetail, null, null);
                        // The thread is started and not awaited, so its result does not affect the
                        // return value.
                        updateCommodityStockThrd.StartThreadUpdateCommodityStock();
                    }
                    else
                    {
                        //调用统销服务上传交易记录不成功
                        //启线程，更新本地商品库存
                        UpdateLocalComStockThread updateLocalComStockThrd = new UpdateLocalComStockThread(listRefundSubTransDetail, "up");
                        updateLocalComStockThrd.StartThreadUpdateLocalComStock();
                    }
                }
                else
                {
                    //无网络联接的情况
                    //启线程，更新本地商品库存
                    UpdateLocalComStockThread updateLocalComStockThrd = new UpdateLocalComStockThread(listRefundSubTransDetail, "up");
                    updateLocalComStockThrd.StartThreadUpdateLocalComStock();
                }
                // True once the local writes are done and a stock thread has been started, whether
                // or not the upload succeeded.
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame sF = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sF.GetFileName(), sF.GetMethod().Name, sF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, (int)DailyLogRecordType.BussinessError);
                return false;
            }
        }

        /// <summary>
        /// Asks the server to prepare a scan-code payment and returns the code URL to show. codeUrl
        /// and message start empty, so callers always receive non-null strings on early failure.
        /// </summary>
        public static bool scanningPrePay(TransDetail transDetail, out String codeUrl, out string message)
        {
            codeUrl = "";
            message = "";
            try
            {
                //修改销售清单
                SQLiteBaseOp sqliteOp = new SQLiteBaseOp();
                List<SubTransDetail> listSubTransDetail = sqliteOp.GetSubTransDetail(string.Format("accountId = '{0}' and clientTransCode = '{1}'", EscapeSql(transDetail.accountId), EscapeSql(transDetail.clientTransCode)));
                TransChgData transChgData = transDetail.ToTransChgData();
                if (listSubTransDetail != null && listSubTransDetail.Count > 0)
                    transChgData.listSubTransDetail = listSubTransDetail;
                // Uses the scanning pre-pay mapping and path instead of the payment ones.
                String url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("Scanning_Pre_Mapping", HttpConfig.Scanning_Pre_Mapping).ToString() + HttpConfig.getConfig("Scanning_Pre_Pay", HttpConfig.Scanning_Pre_Pay).ToString();
                String jsonRequest = JsonUtil.Object2JsonStringWithDateTimeFormat(transChgData);
                LogHelper.WriteDebug("PaymentManager ", "scanningPrePay request : " + jsonRequest);
                String jsonResult = HttpService.TokenPost(jsonRequest, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("PaymentManager", "scanningPrePay response : " + jsonResult);
                Respones response = JsonUtil.JsonString2Object<Respones>(jsonResult);
                // The message is set before the code check, so a caller gets it on both success
                // and failure; when the server sends none, the fixed Chinese fallback text is
                // used.
                message = string.IsNullOrEmpty(response.message) ? "后台未传回具体错误信息" : response.message;
                if (response.code == 200)
                {
                    //获取支付渠道下的具体的支付渠道
                    String payChannelFlag = GlobalVar.Instance.getPayChannelByPayChanelFlag(transDetail.payChannel).merPayFlag;
                    switch (payChannelFlag)
                    {
                        case "htbepay":
                            {
                                HtbePayAliPayPrePayResponse htbePayAliPayPrePayResponse = JsonUtil.JsonString2Object<HtbePayAliPayPrePayResponse>(response.result.ToString());
                                codeUrl = htbePayAliPayPrePayResponse.codeUrl;
                            }
                            break;
                        case "unionpay":
                            {
                                UnionScanningPayResponse unionScanningPayResponse = JsonUtil.JsonString2Object<UnionScanningPayResponse>(response.result.ToString());
                                codeUrl = unionScanningPayResponse.codeUrl;
                            }
                            break;
                        // An unrecognized flag returns false even after a 200 reply, with codeUrl
                        // left empty.
                        default:
                            return false;
                    }
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame sF = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sF.GetFileName(), sF.GetMethod().Name, sF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                // On an exception, message carries the exception text instead of the server
                // message.
                message = ex.Message;
                GlobalVar.Instance.addDailyLogToQueue(ex, (int)DailyLogRecordType.BussinessError);
                return false;
            }
        }

        /// <summary>
        /// Sends the transaction together with the customer's authorization code to the same pay
        /// endpoint as cash payment. It returns the server's transaction through srvTransDetail
        /// and, unlike CashPay, writes nothing to SQLite.
        /// </summary>
        public static bool WechatPay(TransDetail transDetail, String authCode, out TransDetail srvTransDetail, out string message)
        {
            srvTransDetail = null;
            message = "";
            try
            {
                //修改销售清单
                SQLiteBaseOp sqliteOp = new SQLiteBaseOp();
                List<SubTransDetail> listSubTransDetail = sqliteOp.GetSubTransDetail(string.Format("accountId = '{0}' and clientTransCode = '{1}'", EscapeSql(transDetail.accountId), EscapeSql(transDetail.clientTransCode)));
                TransChgData transChgData = transDetail.ToTransChgData();
                // authCode is set on the request object only; the TransDetail passed in is not
                // changed.
                transChgData.authCode = authCode;
                if (listSubTransDetail != null && listSubTransDetail.Count > 0)
                    transChgData.listSubTransDetail = listSubTransDetail;
                String url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("Payment_Mapping", HttpConfig.Payment_Mapping).ToString() + HttpConfig.getConfig("Payment_Pay", HttpConfig.Payment_Pay).ToString();
                String jsonRequest = JsonUtil.Object2JsonStringWithDateTimeFormat(transChgData);
                LogHelper.WriteDebug("PaymentManager ", "WechatPay request : " + jsonRequest);
                String jsonResult = HttpService.TokenPost(jsonRequest, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("PaymentManager", "WechatPay response : " + jsonResult);
                Respones response = JsonUtil.JsonString2Object<Respones>(jsonResult);
                // The server message is copied as is, with no fallback text, so it can be null or
                // empty.
                message = response.message;
                if (response.code == 200)
                {
                    srvTransDetail = JsonUtil.JsonString2Object<TransDetail>(response.result.ToString());
                    //返回的交易记录为服务端交易，所以要手动维持本地交易记录的一致性。
                    
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame sF = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sF.GetFileName(), sF.GetMethod().Name, sF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                message = ex.Message;
                GlobalVar.Instance.addDailyLogToQueue(ex, (int)DailyLogRecordType.BussinessError);
                return false;
            }
        }

        /// <summary>
        /// Queries the state of a scan-code payment. It sends only the server and client
        /// transaction codes, plus the account and cash client ids taken from GlobalVar rather than
        /// from the transaction.
        /// </summary>
        public static bool scanningPrePayQuery(TransDetail transDetail, out TransDetail srvTransDetail, out string message)
        {
            srvTransDetail = null;
            message = "";
            try
            {
                String url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("Scanning_Pre_Mapping", HttpConfig.Scanning_Pre_Mapping).ToString() + HttpConfig.getConfig("Scanning_Pre_Pay_Query", HttpConfig.Scanning_Pre_Pay_Query).ToString();
                TransDetailExt transDetailExt = new TransDetailExt();
                transDetailExt.srvTransCode = transDetail.srvTransCode;
                transDetailExt.clientTransCode = transDetail.clientTransCode;
                transDetailExt.accountId = GlobalVar.Instance.accountid;
                transDetailExt.clientId = GlobalVar.Instance.cashclientid;
                String jsonRequest = JsonUtil.Object2JsonStringWithDateTimeFormat(transDetailExt);
                LogHelper.WriteDebug("PaymentManager ", "scanningPrePayQuery request : " + jsonRequest);
                String jsonResult = HttpService.TokenPost(jsonRequest, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("PaymentManager", "scanningPrePayQuery response : " + jsonResult);
                Respones response = JsonUtil.JsonString2Object<Respones>(jsonResult);
                // Same message fallback as scanningPrePay, applied before the code check.
                message = string.IsNullOrEmpty(response.message) ? "后台未传回具体错误信息" : response.message;
                if (response.code == 200)
                {
                    // The server's detail is returned to the caller without being saved locally.
                    srvTransDetail = JsonUtil.JsonString2Object<TransDetail>(response.result.ToString());
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame sF = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sF.GetFileName(), sF.GetMethod().Name, sF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                message = ex.Message;
                GlobalVar.Instance.addDailyLogToQueue(ex, (int)DailyLogRecordType.BussinessError);
                return false;
            }
        }

        /// <summary>
        /// Queries an authorization-code payment through the Payment_Query path. Unlike
        /// scanningPrePayQuery, it sends no account or client id, and adds queryTime only when it
        /// is non-empty.
        /// </summary>
        public static bool WechatPayQuery(TransDetail transDetail, String queryTime, out TransDetail srvTransDetail, out string message)
        {
            srvTransDetail = null;
            message = "";
            try
            {
                String url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("Payment_Mapping", HttpConfig.Payment_Mapping).ToString() + HttpConfig.getConfig("Payment_Query", HttpConfig.Payment_Query).ToString();
                TransDetailExt transDetailExt = new TransDetailExt();
                transDetailExt.srvTransCode = transDetail.srvTransCode;
                transDetailExt.clientTransCode = transDetail.clientTransCode;
                if (!string.IsNullOrEmpty(queryTime))
                    transDetailExt.queryTime = queryTime;
                String jsonRequest = JsonUtil.Object2JsonStringWithDateTimeFormat(transDetailExt);
                LogHelper.WriteDebug("PaymentManager ", "WechatPayQuery request : " + jsonRequest);
                String jsonResult = HttpService.TokenPost(jsonRequest, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("PaymentManager", "WechatPayQuery response : " + jsonResult);
                Respones response = JsonUtil.JsonString2Object<Respones>(jsonResult);
                // Copied without a fallback, as in WechatPay.
                message = response.message;
                if (response.code == 200)
                {
                    srvTransDetail = JsonUtil.JsonString2Object<TransDetail>(response.result.ToString());
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame sF = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sF.GetFileName(), sF.GetMethod().Name, sF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                message = ex.Message;
                GlobalVar.Instance.addDailyLogToQueue(ex, (int)DailyLogRecordType.BussinessError);
                return false;
            }
        }

        /// <summary>
        /// Builds a client transaction code by concatenating four parts: a 4-length code from
        /// GenerateCheckCode, the date-time string of now, a 4-length code from
        /// GenerateCheckCodeNum, and 7 characters cut from a fresh GUID.
        /// </summary>
        public static string GetClientTransCode()
        {
            DateTime curTimeData = DateTime.Now;
            Random rm = new Random();
            // Next(25) yields 0 to 24; the hyphen-free GUID has 32 characters, so even an offset
            // of 24 takes characters 24 to 30 and stays in range.
            int rmcode = rm.Next(25);
            return PublicStringHelper.Instance.GenerateCheckCode(4) + PublicStringHelper.Instance.GetDateTimeString(curTimeData) + PublicStringHelper.Instance.GenerateCheckCodeNum(4) + Guid.NewGuid().ToString().Replace("-", "").Substring(rmcode, 7);
        }

        /// <summary>
        /// Fetches the client message groups for a transaction; without a network it returns false
        /// at once, with no request made.
        /// </summary>
        public static bool getClientMessageGroupListByTrans(TransDetail transdetail, out List<ClientMessageGroup> listClientMessageGroup)
        {
            listClientMessageGroup = null;
            try
            {
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    ClientBLLBaseOp clientBllBaseOp = new ClientBLLBaseOp();
                    // Line items come through ClientBLLBaseOp by account and client code, not
                    // through an SQL string as in the payment methods.
                    List<SubTransDetail> listSubTransDetail = clientBllBaseOp.GetSubTransDetail(transdetail.accountId, transdetail.clientTransCode);
                    TransChgData transChgData = transdetail.ToTransChgData();
                    if (listSubTransDetail != null && listSubTransDetail.Count > 0)
                        transChgData.subTransDetail = JsonUtil.Object2JsonStringWithDateTimeFormat(listSubTransDetail);
                    String url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("ClientMessage_Mapping", HttpConfig.ClientMessage_Mapping).ToString() + HttpConfig.getConfig("ClientMessage_Get", HttpConfig.ClientMessage_Get).ToString();
                    String jsonRequest = JsonUtil.Object2JsonStringWithDateTimeFormat(transChgData);
                    LogHelper.WriteDebug("PaymentManager ", "getClientMessageGroupListByTrans request : " + jsonRequest);
                    String jsonResult = HttpService.TokenPost(jsonRequest, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("PaymentManager", "getClientMessageGroupListByTrans response : " + jsonResult);
                    Respones response = JsonUtil.JsonString2Object<Respones>(jsonResult);
                    if (response.code == 200)
                    {
                        //以下必须进行null判断，可能会没有///////////
                        if (response.result != null)
                            listClientMessageGroup = JsonUtil.JsonString2Object<List<ClientMessageGroup>>(response.result.ToString());
                        // Code 200 returns true even when result is null, in which case
                        // listClientMessageGroup stays null, so callers must check the list as
                        // well as the return value.
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame sF = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sF.GetFileName(), sF.GetMethod().Name, sF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, (int)DailyLogRecordType.BussinessError);
                return false;
            }
        }

    }
}
