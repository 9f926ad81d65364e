/*
 * Fetches multimedia messages from the order-query service. It serializes the given query object
 * to JSON, posts it with the current token, and turns the result of a code-200 reply into a list.
 * The bool return value reports success, and exceptions are logged and queued instead of thrown.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using System.Diagnostics;
using ClassLibrary.Utilities;
using ClassLibrary.MultimediaMessage;

namespace ClientBusinessBLL.MultimediaMessage
{
    public class MultimediaMessageManager
    {
        /// <summary>
        /// Returns true only when the reply code is 200. The out list stays null when the call
        /// fails and also when a successful reply has a null result, so callers must check both.
        /// </summary>
        public static bool getMultimediaMessage(MultimediaMessageExt multimediaMessage, out List<ClassLibrary.MultimediaMessage.MultimediaMessage> listMultimediaMessage)
        {
            listMultimediaMessage = null;
            try
            {
                // The URL joins three config entries in order: base address, controller mapping,
                // then action path. Each entry falls back to its HttpConfig constant when it is
                // not configured.
                string strUrl = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                    + HttpConfig.getConfig("MultimediaMessage_Mapping", HttpConfig.MultimediaMessage_Mapping).ToString()
                                    + HttpConfig.getConfig("MultimediaMessage_Get", HttpConfig.MultimediaMessage_Get).ToString();
                string postData = JsonUtil.Object2JsonStringWithDateTimeFormat(multimediaMessage);
                LogHelper.WriteDebug("MultimediaMessageManager ", "getMultimediaMessage request : " + postData);
                string sRet = HttpService.TokenPost(postData, strUrl, GlobalVar.Instance.GetToken(),
                                                        HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("MultimediaMessageManager", "getMultimediaMessage response : " + sRet);
                Respones respones = JsonUtil.JsonString2Object<Respones>(sRet);
                // A non-200 code returns false without logging anything; only exceptions reach the
                // error log.
                if (respones.code == 200)
                {

                    if (respones.result != null)
                    {
                        listMultimediaMessage = JsonUtil.JsonString2Object<List<ClassLibrary.MultimediaMessage.MultimediaMessage>>(respones.result.ToString());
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
                // StackFrame(true) captures file and line info for this method so the error log
                // can include it. Without debug symbols the file name comes back null and the line
                // number 0.
                StackFrame st = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}",
                   st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()),
                   string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }
    }
}
