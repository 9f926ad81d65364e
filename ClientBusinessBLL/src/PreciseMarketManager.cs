/*
 * Sends precise-marketing requests to the order query server as token-authenticated JSON POSTs and
 * turns the replies into success flags and typed lists. Each method builds its URL from three
 * configured parts and hand-builds a small JSON body. It logs the request and the raw response at
 * debug level, then reads a Respones whose code 200 means success. The setter reports only true or
 * false, while the two queries also return a deserialized list and an error text through out
 * parameters. Every exception is caught, logged with the current file, method and line, queued to
 * the daily log, and reported as failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using ClassLibrary.Utilities;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using DataDAL.TableOperation;
using ClassLibrary.PreciseMarket;


namespace ClientBusinessBLL
{
    public class PreciseMarketManager
    {
        #region 精准营销

        /// <summary>
        /// 当订单号存在时，将订单id存储
        /// </summary>
        /// <param name="transDetailOtherInfo"></param>
        /// <returns></returns>
        public static bool setPreciseTransactionAccess(TransDetailOtherInfo transDetailOtherInfo)
        {
            // Unpacks the detail record into its three ids and delegates, so both overloads send
            // the same request; a null transDetailOtherInfo throws here, before the other
            // overload's try block is entered.
            return setPreciseTransactionAccess(transDetailOtherInfo.memberId, transDetailOtherInfo.projectId, transDetailOtherInfo.transationId);

        }

        /// <summary>
        /// 当订单号存在时，将订单id存储
        /// </summary>
        /// <param name="memberId"></param>
        /// <param name="projectId"></param>
        /// <param name="transationId"></param>
        /// <returns></returns>
        public static bool setPreciseTransactionAccess(string memberId, string projectId, string transationId)
        {
            try
            {
                // The endpoint is the order query base URL, then the precise-marketing mapping,
                // then the transaction-set path, each read by key through HttpConfig.getConfig
                // with the matching HttpConfig constant passed alongside.
                string mWebUrl = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() +
                       HttpConfig.getConfig("PreciseMarket_Mapping", HttpConfig.PreciseMarket_Mapping) +
                       HttpConfig.getConfig("PreciseTransaction_Set", HttpConfig.PreciseTransaction_Set);

                // The body is formatted without its outer braces because literal braces in a
                // string.Format pattern would have to be doubled; memberId is sent under the key
                // userId.
                string mContent = string.Format(
                                "\"userId\":\"{0}\", \"projectId\":\"{1}\", \"transationId\":\"{2}\"",
                                memberId, projectId, transationId);

                // For ids m1, p2 and t3 the finished body is {"userId":"m1", "projectId":"p2",
                // "transationId":"t3"}.
                mContent = "{" + mContent + "}";

                LogHelper.WriteDebug("PreciseMarketManager", "setPreciseTransactionAccess request : " + mContent);
                // Posts with the token held by GlobalVar and the content type read under
                // Con_Type_Json, with application/json;charset=UTF-8 supplied alongside that key.
                string mResponseStr = HttpService.TokenPost(mContent, mWebUrl
                    , GlobalVar.Instance.GetToken()
                    , HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("PreciseMarketManager", "setPreciseTransactionAccess response : " + mResponseStr);
                Respones mResponse = JsonUtil.JsonString2Object<Respones>(mResponseStr);

                // Only the status code is read: 200 gives true and any other code gives false. A
                // null Respones would throw here and end in the catch as false.
                if (mResponse.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // new StackFrame(true) captures the frame of this catch block with file and line
                // data, so the logged location is this method's handler rather than the point
                // where the exception was raised.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
                // Besides the error log, the exception is queued to the daily log through
                // GlobalVar with the argument 1, as in every handler here.
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);

                return false;
            }
        }

        /// <summary>
        /// 根据条件查询项目信息
        /// </summary>
        /// <param name="listProjectInfo">查询后返回的项目信息集合</param>
        /// <returns></returns>
        public static bool getProjectInfoUserList(string accountId, string memberId, out List<ProjectInfo> listProjectInfo, out string errMessage)
        {
            // Both out parameters are set before the try so that every return path, including the
            // catch, leaves them defined; listProjectInfo stays null unless a list is parsed.
            listProjectInfo = null;
            errMessage = "";

            try
            {
                string mWebUrl = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() +
                    HttpConfig.getConfig("PreciseMarket_Mapping", HttpConfig.PreciseMarket_Mapping) +
                    HttpConfig.getConfig("ProjectUserList_Get", HttpConfig.ProjectUserList_Get);

                // Sends the account id and the member id, the latter under the key userId, e.g.
                // {"accountId":"A1", "userId":"M1"}.
                string mContent = string.Format(
                                "\"accountId\":\"{0}\", \"userId\":\"{1}\"",
                                accountId, memberId);
                mContent = "{" + mContent + "}";

                LogHelper.WriteDebug("PreciseMarketManager", "getProjectInfoUserList request : " + mContent);
                string mResponseStr = HttpService.TokenPost(mContent, mWebUrl
                    , GlobalVar.Instance.GetToken()
                    , HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("PreciseMarketManager", "getProjectInfoUserList response : " + mResponseStr);
                Respones mResponse = JsonUtil.JsonString2Object<Respones>(mResponseStr);

                if (mResponse.code == 200)
                {
                    // A 200 reply with no result still returns true, so callers must treat a null
                    // list as success with nothing found.
                    if (mResponse.result != null)
                    {
                        // The result object is turned back into a string with ToString and parsed
                        // again as a list of ProjectInfo.
                        listProjectInfo = JsonUtil.JsonString2Object<List<ProjectInfo>>(mResponse.result.ToString());
                    }

                    return true;
                }
                else
                {
                    // On a non-200 code the server's message is passed on, or the fixed fallback
                    // text when that message is null or empty.
                    errMessage = (String.IsNullOrEmpty(mResponse.message) ? "后台查询返回失败" : mResponse.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                // The exception message becomes errMessage, so callers get a reason on every false
                // return.
                errMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 根据订单号查询品项信息
        /// </summary>
        /// <param name="listPreciseTransationItem">查询订单后返回的品项集合</param>
        /// <returns></returns>
        public static bool getPreciseTransationItem(string transactionId, out List<PreciseTransationItem> listPreciseTransationItem, out string errMessage)
        {
            // As in getProjectInfoUserList, both outs are set first; the list stays null on any
            // failure and also on a 200 reply without a result.
            listPreciseTransationItem = null;
            errMessage = "";

            try
            {
                string mWebUrl = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() +
                    HttpConfig.getConfig("PreciseMarket_Mapping", HttpConfig.PreciseMarket_Mapping) +
                    HttpConfig.getConfig("TransactionItem_Get", HttpConfig.TransactionItem_Get);

                // The transaction id is sent under the single key id, e.g. {"id":"T100"}.
                string mContent = string.Format(
                                "\"id\":\"{0}\"",
                                transactionId);
                mContent = "{" + mContent + "}";

                LogHelper.WriteDebug("PreciseMarketManager", "getPreciseTransationItem request : " + mContent);
                string mResponseStr = HttpService.TokenPost(mContent, mWebUrl
                    , GlobalVar.Instance.GetToken()
                    , HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("PreciseMarketManager", "getPreciseTransationItem response : " + mResponseStr);
                Respones mResponse = JsonUtil.JsonString2Object<Respones>(mResponseStr);

                if (mResponse.code == 200)
                {
                    if (mResponse.result != null)
                    {
                        listPreciseTransationItem = JsonUtil.JsonString2Object<List<PreciseTransationItem>>(mResponse.result.ToString());
                    }

                    return true;
                }
                else
                {
                    errMessage = (String.IsNullOrEmpty(mResponse.message) ? "后台查询返回失败" : mResponse.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                errMessage = ex.Message;
                return false;
            }
        }
        #endregion

    }
}
