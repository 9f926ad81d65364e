/*
 * Sends the newest captured print record to the backend capture push endpoint as JSON and reads
 * back a list of client message groups. When there is a transaction, the commodity codes captured
 * for it go in the same request. Both public entry points funnel into PushCapData. PushCapData
 * posts only when a network connection is detected. Every failure comes back as false with a null
 * output list.
 */
using ClassLibrary.CapTable;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.Utilities;
using ClientBusinessBLL.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ClientBusinessBLL.CaptureInfo
{
    /// <summary>
    /// 抓取数据上送：把最后一次抓取的打印信息和关联到交易的商品编码推送到后台，取回比价信息
    /// </summary>
    public class CapDataExchangeManager
    {
        /// <summary>
        /// 有交易流水号时上送（带该交易抓取的商品编码）
        /// </summary>
        public static bool PushCapInfo(string transcode, out List<ClientMessageGroup> listClientMessageGroup)
        {
            // Commodity codes are looked up by transaction code before the post, while the print
            // record is read inside PushCapData itself.
            return PushCapData(transcode, CapComCodeManager.GetComCodeCapByTransCode(transcode), out listClientMessageGroup);
        }

        /// <summary>
        /// 现金交易（无交易流水号）时上送
        /// </summary>
        public static bool Cash_PushCapInfo(out List<ClientMessageGroup> listClientMessageGroup)
        {
            // An empty transaction code and a null code list stand for a cash sale with no linked
            // commodities.
            return PushCapData("", null, out listClientMessageGroup);
        }

        private static bool PushCapData(string transcode, List<ComCodeCap> listComCodeCap, out List<ClientMessageGroup> listClientMessageGroup)
        {
            // Set before the try so every false path, exceptions included, leaves the out list
            // null.
            listClientMessageGroup = null;
            try
            {
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    // The URL is the base address, then the mapping, then the action; each part is
                    // read from config, with the HttpConfig constant as the fallback.
                    String url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("CapData_Mapping", HttpConfig.CapData_Mapping) + HttpConfig.getConfig("CapData_Push", HttpConfig.CapData_Push);
                    String jsonRequest = JsonUtil.Object2JsonStringWithDateTimeFormat(new
                    {
                        accountId = GlobalVar.Instance.accountid,
                        clientId = GlobalVar.Instance.cashclientid,
                        transCode = transcode,
                        printInfoCap = CapPrintInfoManager.GetPrintInfoCapTheLast(),
                        listComCodeCap = listComCodeCap
                    });
                    LogHelper.WriteDebug("CapDataExchangeManager ", "PushCapData request : " + jsonRequest);
                    String jsonResult = HttpService.TokenPost(jsonRequest, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                    LogHelper.WriteDebug("CapDataExchangeManager", "PushCapData response : " + jsonResult);
                    Respones response = JsonUtil.JsonString2Object<Respones>(jsonResult);
                    // Only code 200 counts as success; any other code drops through to return
                    // false.
                    if (response.code == 200)
                    {
                        // The result field is turned back into text and parsed again as a message
                        // group list; a null result still returns true, with the list left null.
                        if (response.result != null)
                            listClientMessageGroup = JsonUtil.JsonString2Object<List<ClientMessageGroup>>(response.result.ToString());
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // Frame 0 of a trace built from the current frame is this method, so the log entry
                // names this file, method and line.
                StackFrame sF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sF.GetFileName(), sF.GetMethod().Name, sF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }
    }
}
