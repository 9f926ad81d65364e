/*
 * Drives two payment paths that share one server endpoint: a cash payment and a payment that adds
 * an authCode. Each path loads the SubTransDetail rows stored locally for the transaction's
 * accountId and clientTransCode, converts the TransDetail into a TransChgData request with those
 * rows attached, and posts it with the token from GlobalVar. On code 200 the server's TransDetail
 * is written locally through UpdateTransDetail, and each loaded sub row is stamped with the
 * server's srvTransCode and combinationCode before being saved. Other codes and exceptions return
 * false.
 */
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using DataDAL.TableOperation;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ClientBusinessBLL
{
    /// <summary>
    /// 合并支付逻辑封装
    /// </summary>
    public class CombinationPaymentManager
    {
        /// <summary>
        /// 现金付款
        /// </summary>
        /// <param name="pricetotal">定价总额</param>
        /// <param name="peymentamount">付款总金额</param>
        /// <param name="transDetail">交易主记录</param>
        /// <param name="givechange">找赎金额</param>
        /// <param name="combinationCode">支付交易码</param>
        /// <returns></returns>
        public static bool CashPay(double pricetotal, double peymentamount, TransDetail transDetail, out double givechange, out string combinationCode)
        {
            // Change is rounded to two decimals by formatting with "f2" and parsing back, so
            // paying 100 on a total of 87.456 gives about 12.544, stored as 12.54.
            givechange = Convert.ToDouble((peymentamount - pricetotal).ToString("f2"));
            combinationCode = "";
            // A shortfall makes givechange negative and the method returns false at once, before
            // any database or network work, with combinationCode left empty and givechange still
            // holding the negative amount.
            if (givechange >= 0)
            {

                try
                {
                    SQLiteBaseOp sqLiteBaseOp = new SQLiteBaseOp();

                    // The filter is built by string formatting, with single quotes doubled by
                    // EscapeSql so a quote inside accountId or clientTransCode stays inside its
                    // SQL literal.
                    List<SubTransDetail> subTransDetailList = sqLiteBaseOp.GetSubTransDetail(String.Format("accountId = '{0}' and clientTransCode = '{1}'", EscapeSql(transDetail.accountId), EscapeSql(transDetail.clientTransCode)));
                    TransChgData transChgData = transDetail.ToTransChgData();
                    // Rows are attached only when some exist; otherwise listSubTransDetail keeps
                    // whatever ToTransChgData set.
                    if (subTransDetailList != null && subTransDetailList.Count > 0)
                    {
                        transChgData.listSubTransDetail = subTransDetailList;
                    }
                    String address = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + "" + HttpConfig.getConfig("Payment_Mapping", HttpConfig.Payment_Mapping).ToString() + "" + HttpConfig.getConfig("Combination_Pay", HttpConfig.Combination_Pay).ToString();
                    String param = JsonUtil.Object2JsonStringWithDateTimeFormat<TransChgData>(transChgData);
                    LogHelper.WriteDebug("CombinationPaymentManager ", "CashPay request : " + param);
                    //发送请求数据
                    string outstr = HttpService.TokenPost(param, address, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("CombinationPaymentManager", "CashPay response : " + outstr);
                    Respones respones = JsonUtil.JsonString2Object<Respones>(outstr);
                    if (respones.code == 200)
                    {
                        TransDetail srvTransDetail = JsonUtil.JsonString2Object<TransDetail>(respones.result.ToString());
                        // The server's TransDetail is saved first; if a later step throws, the
                        // catch returns false even though this update has already been made.
                        sqLiteBaseOp.UpdateTransDetail(srvTransDetail);
                        if (subTransDetailList != null && subTransDetailList.Count > 0)
                        {
                            for (int i = 0; i < subTransDetailList.Count; i++) 
                            {
                                // Each sub row takes the server's codes so the local rows match
                                // what the server assigned, and the whole list is then saved in
                                // one UpdateSubTransDetail call.
                                subTransDetailList[i].srvTransCode = srvTransDetail.srvTransCode;
                                subTransDetailList[i].combinationCode = srvTransDetail.combinationCode;
                            }
                            sqLiteBaseOp.UpdateSubTransDetail(subTransDetailList);
                        }
                        // combinationCode is set only on this success path; every other return
                        // leaves it empty.
                        combinationCode = srvTransDetail.combinationCode;
                        return true;
                    }
                    else
                    {
                        return false;
                    }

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
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 微信、支付宝  支付
        /// </summary>
        /// <param name="transDetail"></param>
        /// <param name="authCode"></param>
        /// <param name="srvTransDetail"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool MicroPay(TransDetail transDetail, string authCode, out TransDetail srvTransDetail, out string message)
        {
            srvTransDetail = null;
            message = "";
            try
            {
                SQLiteBaseOp sqLiteBaseOp = new SQLiteBaseOp();

                List<SubTransDetail> subTransDetailList = sqLiteBaseOp.GetSubTransDetail(String.Format("accountId = '{0}' and clientTransCode = '{1}'", EscapeSql(transDetail.accountId), EscapeSql(transDetail.clientTransCode)));
                TransChgData transChgData = transDetail.ToTransChgData();
                // authCode goes into the request body, which is why the debug log below masks it.
                transChgData.authCode = authCode;
                if (subTransDetailList != null && subTransDetailList.Count > 0)
                {
                    transChgData.listSubTransDetail = subTransDetailList;
                }
                String address = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + "" + HttpConfig.getConfig("Payment_Mapping", HttpConfig.Payment_Mapping).ToString() + "" + HttpConfig.getConfig("Combination_Pay", HttpConfig.Combination_Pay).ToString();
                String param = JsonUtil.Object2JsonStringWithDateTimeFormat<TransChgData>(transChgData);
                // Every occurrence of authCode in the serialized body becomes asterisks before
                // logging; the guard skips Replace when authCode is null or empty, since Replace
                // throws for either.
                LogHelper.WriteDebug("CombinationPaymentManager ", "MicroPay request : " + (string.IsNullOrEmpty(authCode) ? param : param.Replace(authCode, "******")));
                //发送请求数据
                string outstr = HttpService.TokenPost(param, address, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CombinationPaymentManager", "MicroPay response : " + outstr);
                Respones respones = JsonUtil.JsonString2Object<Respones>(outstr);
                // message is copied before the code check, so the caller sees the server's text on
                // failure as well as success; in the catch it holds the exception message instead.
                message = respones.message;
                if (respones.code == 200)
                {
                    srvTransDetail = JsonUtil.JsonString2Object<TransDetail>(respones.result.ToString());
                    // Unlike CashPay, the caller gets the server's whole TransDetail through
                    // srvTransDetail rather than just a combination code.
                    sqLiteBaseOp.UpdateTransDetail(srvTransDetail);
                    if (subTransDetailList != null && subTransDetailList.Count > 0)
                    {
                        for (int i = 0; i < subTransDetailList.Count; i++)
                        {
                            subTransDetailList[i].srvTransCode = srvTransDetail.srvTransCode;
                            subTransDetailList[i].combinationCode = srvTransDetail.combinationCode;
                        }
                        sqLiteBaseOp.UpdateSubTransDetail(subTransDetailList);
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                #region 日志处理
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(
                    string.Format("在 {0}.{1}.{2}", sf.GetFileName()
                    , sf.GetMethod().Name, sf.GetFileLineNumber())
                    , string.Format(" {0} ", ex.Message));
                message = ex.Message;
                GlobalVar.Instance.addDailyLogToQueue(ex, (int)EnumDailyLog.clientVersion);
                #endregion
                return false;
            }

        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Each single quote is doubled, so a'b becomes a''b; null is returned as null rather
            // than throwing.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
