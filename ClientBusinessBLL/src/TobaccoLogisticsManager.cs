/*
 * Sends tobacco-logistics order requests to a remote HTTP service and turns each reply into a
 * bool. Every static method follows the same path: check connectivity, build the endpoint from
 * three configured segments, build a JSON body, post it with the global token, parse the reply
 * into Respones and treat code 200 as success. The two query methods also deserialize the reply's
 * result into an out value. Any exception is logged with frame details, queued through
 * addDailyLogToQueue, and reported as false. Apart from configuration and the token read from
 * GlobalVar, the methods share no state, so they can be called in any order.
 */
using ClassLibrary;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using ClientBusinessBLL.Utilities;
using DataDAL;
using System;

namespace ClientBusinessBLL
{
    /// <summary>
    /// Stateless holder of static calls. A caller gets false in three cases and cannot tell them
    /// apart: there is no network, the server returns a code other than 200, or an exception is
    /// thrown and caught.
    /// </summary>
    public class TobaccoLogisticsManager
    {
        #region 是否可接单
        /// <summary>
        /// Posts accountId, orderNo and operateState, which defaults to "0" when omitted. For
        /// accountId "A1" and orderNo "N9", the body is {"accountId":"A1", "orderNo":"N9",
        /// "operateState":"0"}.
        /// </summary>
        public static bool updateOrderOperateState(string accountId,string orderNo, string operateState="0")
        {
            try
            {
                // When no connection is reported, the method returns false at once and nothing is
                // sent or logged.
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {

                    // The endpoint is the base address, then the mapping segment, then the action
                    // segment, joined with no separator. Each getConfig call is given the
                    // HttpConfig field as its second argument alongside the key.
                    string addr = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("TobaccoLogistics_Mapping", HttpConfig.TobaccoLogistics_Mapping).ToString() + HttpConfig.getConfig("TobaccoLogistics_UpOperateState", HttpConfig.TobaccoLogistics_UpOperateState).ToString();
                    string Data = string.Format("\"accountId\":\"{0}\", \"orderNo\":\"{1}\", \"operateState\":\"{2}\"", accountId, orderNo, operateState);
                    // The outer braces are added after formatting because a literal brace inside a
                    // string.Format pattern would be read as a placeholder unless doubled.
                    Data = "{" + Data + "}";
                    LogHelper.WriteDebug("TobaccoLogisticsManager ", "updateOrderOperateState request : " + Data);
                    // The content type comes from configuration and defaults to JSON in UTF-8. The
                    // bearer token is read from GlobalVar on every call rather than cached here.
                    string re = HttpService.TokenPost(Data, addr, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(),false, 50);
                    LogHelper.WriteDebug("TobaccoLogisticsManager", "updateOrderOperateState response : " + re);
                    // If parsing gives back null, reading code below throws, and the catch block
                    // turns that into false.
                    Respones s = JsonUtil.JsonString2Object<Respones>(re);
                    // Only the exact code 200 counts as accepted. Every other code falls through
                    // to false.
                    if (s.code == 200)
                    {
                        return true;
                    }

                    return false;
                }
                return false;
            }
            catch (Exception e)
            {
                // The StackFrame is created here with file info requested, so the logged file name
                // and line point to this catch block, not to the line that threw. Without debug
                // symbols, the file name and line may be empty or zero.
                System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame currentFrame = trace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", currentFrame.GetFileName(), currentFrame.GetMethod().Name, currentFrame.GetFileLineNumber()), string.Format(" {0} ", e.Message));

                // Besides the text log, the exception object itself is queued for the daily log.
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Same request flow as updateOrderOperateState, but the body carries only accountId and
        /// orderNo and the action segment is read from the TobaccoLogistics_Cancel key.
        /// </summary>
        public static bool cancelUpdateOrderInfo(string accountId, string orderNo)
        {
            try
            {
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {

                    string addr = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("TobaccoLogistics_Mapping", HttpConfig.TobaccoLogistics_Mapping).ToString() + HttpConfig.getConfig("TobaccoLogistics_Cancel", HttpConfig.TobaccoLogistics_Cancel).ToString();
                    string Data = string.Format("\"accountId\":\"{0}\", \"orderNo\":\"{1}\"", accountId, orderNo);
                    Data = "{" + Data + "}";
                    LogHelper.WriteDebug("TobaccoLogisticsManager ", "cancelUpdateOrderInfo request : " + Data);
                    string re = HttpService.TokenPost(Data, addr, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("TobaccoLogisticsManager", "cancelUpdateOrderInfo response : " + re);
                    Respones s = JsonUtil.JsonString2Object<Respones>(re);
                    if (s.code == 200)
                    {
                        return true;
                    }

                    return false;
                }
                return false;
            }
            catch (Exception e)
            {
                // Same catch handling as above: the logged location is this block, the exception
                // is queued, and the caller receives false.
                System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame currentFrame = trace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", currentFrame.GetFileName(), currentFrame.GetMethod().Name, currentFrame.GetFileLineNumber()), string.Format(" {0} ", e.Message));

                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        /// <summary>
        /// Identical to cancelUpdateOrderInfo except that the action segment comes from the
        /// TobaccoLogistics_update key. Keep the two in step when changing the body.
        /// </summary>
        public static bool updateTobaccoLogisticsOrderInfo(string accountId, string orderNo)
        {
            try
            {
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {

                    string addr = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("TobaccoLogistics_Mapping", HttpConfig.TobaccoLogistics_Mapping).ToString() + HttpConfig.getConfig("TobaccoLogistics_update", HttpConfig.TobaccoLogistics_update).ToString();
                    string Data = string.Format("\"accountId\":\"{0}\", \"orderNo\":\"{1}\"", accountId, orderNo);
                    Data = "{" + Data + "}";
                    LogHelper.WriteDebug("TobaccoLogisticsManager ", "updateTobaccoLogisticsOrderInfo request : " + Data);
                    string re = HttpService.TokenPost(Data, addr, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("TobaccoLogisticsManager", "updateTobaccoLogisticsOrderInfo response : " + re);
                    Respones s = JsonUtil.JsonString2Object<Respones>(re);
                    if (s.code == 200)
                    {
                        return true;
                    }

                    return false;
                }
                return false;
            }
            catch (Exception e)
            {
                // Same catch handling as the other methods, so a failed update and a rejected
                // update look the same to the caller.
                System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame currentFrame = trace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", currentFrame.GetFileName(), currentFrame.GetMethod().Name, currentFrame.GetFileLineNumber()), string.Format(" {0} ", e.Message));

                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        /// <summary>
        /// Fetches one order by orderNo only; no accountId is sent. A return of true does not
        /// guarantee data, because the out value stays null when the reply carries no result.
        /// </summary>
        public static bool getTobaccoLogisticsOrderInfo(string orderNo, out ObdatroOrderInfoShow obdatroOrderInfoShow)
        {
            // Assigned before the try so that every return path, including the catch, leaves the
            // out parameter set, as C# requires.
            obdatroOrderInfoShow = null;

            try
            {
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {

                    string addr = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("TobaccoLogistics_Mapping", HttpConfig.TobaccoLogistics_Mapping).ToString() + HttpConfig.getConfig("TobaccoLogistics_GetInfo", HttpConfig.TobaccoLogistics_GetInfo).ToString();
                    // The body has a single field; for orderNo "N9" it is {"orderNo":"N9"}.
                    string Data = string.Format("\"orderNo\":\"{0}\"", orderNo);
                    Data = "{" + Data + "}";
                    LogHelper.WriteDebug("TobaccoLogisticsManager ", "getTobaccoLogisticsOrderInfo request : " + Data);
                    string re = HttpService.TokenPost(Data, addr, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("TobaccoLogisticsManager", "getTobaccoLogisticsOrderInfo response : " + re);
                    Respones s = JsonUtil.JsonString2Object<Respones>(re);
                    if (s.code == 200)
                    {
                        // A 200 reply with a null result still returns true, so callers must
                        // null-check obdatroOrderInfoShow.
                        if (s.result != null)
                        {
                            // The result member is turned back into a string and parsed a second
                            // time into the display type.
                            obdatroOrderInfoShow = JsonUtil.JsonString2Object<ObdatroOrderInfoShow>(s.result.ToString());
                        }
                        return true;
                    }

                    return false;
                }
                return false;
            }
            catch (Exception e)
            {
                // An exception raised while parsing the result also lands here. The out value can
                // then already be null, and false is returned.
                System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame currentFrame = trace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", currentFrame.GetFileName(), currentFrame.GetMethod().Name, currentFrame.GetFileLineNumber()), string.Format(" {0} ", e.Message));

                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        #region 物流订单列表

        /// <summary>
        /// Returns one page of orders for accountId, filtered by a combined status code that is
        /// split into two request fields. pageNum, numPerPage, startTime and endTime are copied
        /// into the request unchanged.
        /// </summary>
        public static bool getTobaccoLogisticsOrderList(string accountId, int pageNum, int numPerPage, string comprehensiveStatus, string startTime, string endTime, out PageBean pageBean)
        {
            // Set before the try so the out parameter is assigned on every path, including the
            // early false returns.
            pageBean = null;
            try
            {
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    GetTobaccoLogisticsOrderListRequest getTobaccoLogisticsOrderListRequest = new GetTobaccoLogisticsOrderListRequest();

                    string status = "";
                    string operateState = "";
                    // Maps the combined code to a (status, operateState) pair: "1" gives
                    // ("1","0"), "2" gives ("0","0"), "3" gives ("", "1"). Any other value,
                    // including null, gives two empty strings.
                    switch (comprehensiveStatus)
                    {
                        case "1":
                            {
                                status = "1";
                                operateState = "0";
                            }
                            break;
                        case "2":
                            {
                                status = "0";
                                operateState = "0";
                            }
                            break;
                        // For "3", status is sent as an empty string rather than omitted, and only
                        // operateState carries a value.
                        case "3":
                            {
                                status = "";
                                operateState = "1";
                            }
                            break;
                        // A switch on a null string reaches default, so a null comprehensiveStatus
                        // does not throw here.
                        default:
                            {
                                status = "";
                                operateState = "";
                            }
                            break;
                    }


                    getTobaccoLogisticsOrderListRequest.accountId = accountId;
                    getTobaccoLogisticsOrderListRequest.pageNum = pageNum;
                    getTobaccoLogisticsOrderListRequest.numPerPage = numPerPage;
                    getTobaccoLogisticsOrderListRequest.status = status;
                    getTobaccoLogisticsOrderListRequest.operateState = operateState;
                    getTobaccoLogisticsOrderListRequest.startTime = startTime;
                    getTobaccoLogisticsOrderListRequest.endTime = endTime;

                    string addr = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + HttpConfig.getConfig("TobaccoLogistics_Mapping", HttpConfig.TobaccoLogistics_Mapping).ToString() + HttpConfig.getConfig("TobaccoLogistics_GetList", HttpConfig.TobaccoLogistics_GetList).ToString();
                    // Unlike the other methods, this body is built by serializing a request object
                    // instead of formatting text. The date-time formatting helper does not affect
                    // startTime and endTime, because they are already strings.
                    string Data = JsonUtil.Object2JsonStringWithDateTimeFormat<GetTobaccoLogisticsOrderListRequest>(getTobaccoLogisticsOrderListRequest);
                    LogHelper.WriteDebug("TobaccoLogisticsManager ", "getTobaccoLogisticsOrderList request : " + Data);
                    string re = HttpService.TokenPost(Data, addr, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("TobaccoLogisticsManager", "getTobaccoLogisticsOrderList response : " + re);
                    Respones s = JsonUtil.JsonString2Object<Respones>(re);
                    // As in getTobaccoLogisticsOrderInfo, success depends only on code 200. A
                    // missing result leaves pageBean null while the method still returns true.
                    if (s.code == 200)
                    {
                        if (s.result != null)
                        {
                            // The page is parsed from the result member's string form in the same
                            // two-step way as the single-order query.
                            pageBean = JsonUtil.JsonString2Object<PageBean>(s.result.ToString());
                        }
                        return true;
                    }

                    return false;
                }
                return false;
            }
            catch (Exception e)
            {
                // Same catch handling as the other methods. Any pageBean already assigned before
                // the exception is left in place while false is returned.
                System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame currentFrame = trace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", currentFrame.GetFileName(), currentFrame.GetMethod().Name, currentFrame.GetFileLineNumber()), string.Format(" {0} ", e.Message));

                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        #endregion


    }
}
