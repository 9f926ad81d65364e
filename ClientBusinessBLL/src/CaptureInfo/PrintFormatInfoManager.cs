/*
 * Keeps local print settings in step with a web service. Each network method posts a JSON body
 * with the session token to a URL built from three configuration entries. Only a reply code of 200
 * counts as success, and it then rewrites the matching local table from the reply's result. The
 * list that GetAndSavePrtWareValue returns is the input to GetAndSaveListPrtformatInfo, which
 * sends those IDs. SavePrtformatInfo returns the server's print ID, which SavePrtColumnInfo stamps
 * onto column rows while replacing the rows under the old ID. The lookup methods read only the
 * local tables and pass string arguments through EscapeSql.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.CapTable;
using DataDAL.TableOperation.CapDBOperation;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.Utilities;

namespace ClientBusinessBLL.CaptureInfo
{
    /// <summary>
    /// 打印格式信息管理类
    /// </summary>
    public class PrintFormatInfoManager
    {
        /// <summary>
        /// 获取服务端可变数据信息
        /// </summary>
        /// <returns></returns>
        public static bool GetAndSavePrtWareValue(string accountId, out List<PrtWareValue> listPrtWareValue)
        {
            // Assigned before the try so the out parameter is set on every path; it stays null
            // unless a 200 reply has been parsed.
            listPrtWareValue = null;
            try
            {
                // The endpoint is the base address, the mapping segment and the operation segment
                // joined with no separator. Each is read from configuration, with a HttpConfig
                // constant as the default.
                string url = ClassLibrary.Httplib.HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtformatInfo_Mapping", HttpConfig.PrtformatInfo_Mapping).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtWareValue_Get", HttpConfig.PrtWareValue_Get).ToString();
                // The braces are added on the next line because a literal brace in a string.Format
                // pattern would need doubling. For example, accountId A1 gives the body
                // {"accountId":"A1"}.
                string jsonChar = string.Format("\"accountId\":\"{0}\"", accountId);
                jsonChar = "{" + jsonChar + "}";

                LogHelper.WriteDebug("PrintFormatInfoManager ", "GetAndSavePrtWareValue request : " + jsonChar);
                // The body goes out with the current token and a JSON content type from
                // configuration, which defaults to UTF-8 JSON. Every call in this class passes
                // false and 50 as the last two arguments.
                string response = HttpService.TokenPost(jsonChar, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(),false,50);
                LogHelper.WriteDebug("PrintFormatInfoManager", "GetAndSavePrtWareValue response : " + response);

                Respones res = JsonUtil.JsonString2Object<Respones>(response);
                // Any code other than 200 returns false and leaves the local table as it was.
                if (res.code == 200)
                {
                    listPrtWareValue = JsonUtil.JsonString2Object<List<PrtWareValue>>(res.result.ToString());
                    // "1 = 1" matches every row, so the whole local table is wiped and refilled
                    // from the reply. The local copy then mirrors the server list rather than
                    // merging with it.
                    CapDB_PrtWareValue_Op.Delete("1 = 1");
                    CapDB_PrtWareValue_Op.Add(listPrtWareValue);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failing step lands here, including an unparsable reply. The location string
                // is built from a frame of the current method (file, method name, line) and logged
                // with the message. The exception is queued to the daily log with level 1, and
                // false is returned. The other methods share this same error path.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame sf = st.GetFrame(0);
                string sLog = "在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber();
                LogHelper.WriteError(sLog, " " + ex.Message + " ");
                GlobalVar.Instance.addDailyLogToQueue(ex, 1); return false;
            }
        }

        /// <summary>
        /// 获取服务端打印格式信息
        /// </summary>
        /// <returns></returns>
        public static bool GetAndSaveListPrtformatInfo(string accountId,string clientId,List<PrtWareValue> listPrtWareValue, out List<PrtformatInfo> listPrtformatInfo)
        {
            listPrtformatInfo = null;
            try
            {
                // With a null or empty list, no request is made. The method returns true with
                // listPrtformatInfo still null, and the local formats stay unchanged.
                if (listPrtWareValue != null && listPrtWareValue.Count > 0)
                {
                    // Only the IDs are sent. For example, values with IDs X and Y give
                    // prtFomtTypeList [X, Y].
                    List<string> temp = new List<string>();
                    for (int i = 0; i < listPrtWareValue.Count; i++)
                    {
                        temp.Add(listPrtWareValue[i].ID);
                    }

                    string url = ClassLibrary.Httplib.HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtformatInfo_Mapping", HttpConfig.PrtformatInfo_Mapping).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtformatInfo_Get", HttpConfig.PrtformatInfo_Get).ToString();

                    // Unlike the hand-built bodies elsewhere, this body is serialised by the JSON
                    // helper from account, client and the collected IDs.
                    string jsonChar = JsonUtil.Object2JsonStringWithDateTimeFormat(new PrtFomtTypeListInfo() { accountId = accountId, clientId = clientId, prtFomtTypeList = temp });

                    LogHelper.WriteDebug("PrintFormatInfoManager ", "GetAndSaveListPrtformatInfo request : " + jsonChar);
                    string response = HttpService.TokenPost(jsonChar, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("PrintFormatInfoManager", "GetAndSaveListPrtformatInfo response : " + response);

                    Respones res = JsonUtil.JsonString2Object<Respones>(response);
                    if (res.code == 200)
                    {
                        CapDB_PrtformatInfo_Op operObj = new CapDB_PrtformatInfo_Op();
                        // The local format table is cleared before the result is parsed. A 200
                        // reply with an empty or null result therefore leaves no local formats and
                        // still returns true.
                        operObj.Delete("1 = 1");
                        listPrtformatInfo = JsonUtil.JsonString2Object<List<PrtformatInfo>>(res.result.ToString());
                        if (listPrtformatInfo != null && listPrtformatInfo.Count > 0)
                        {
                            operObj.Add(listPrtformatInfo);
                            return true;
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame sf = st.GetFrame(0);
                string sLog = "在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber();
                LogHelper.WriteError(sLog, " " + ex.Message + " ");
                GlobalVar.Instance.addDailyLogToQueue(ex, 1); return false;
            }

        }

        /// <summary>
        /// 保存服务器打印格式信息
        /// </summary>
        /// <param name="prtformatinfo"></param>
        /// <returns></returns>
        public static bool SavePrtformatInfo(PrtformatInfo prtformatinfo, out string srvPrtId)
        {
            // Stays empty on every path that returns false, so callers can test it as well as the
            // return value.
            srvPrtId = "";
            try
            {
                string url = ClassLibrary.Httplib.HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtformatInfo_Mapping", HttpConfig.PrtformatInfo_Mapping).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtformatInfo_Save", HttpConfig.PrtformatInfo_Save).ToString();
                // The whole object is posted, and the reply's result holds the server's stored
                // version, whose PrtID may differ from the one sent.
                string jsonChar = JsonUtil.Object2JsonStringWithDateTimeFormat(prtformatinfo);

                LogHelper.WriteDebug("PrintFormatInfoManager ", "SavePrtformatInfo request : " + jsonChar);
                string response = HttpService.TokenPost(jsonChar, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("PrintFormatInfoManager", "SavePrtformatInfo response : " + response);

                Respones res = JsonUtil.JsonString2Object<Respones>(response);
                if (res.code == 200)
                {
                    PrtformatInfo tempInfo = JsonUtil.JsonString2Object<PrtformatInfo>(res.result.ToString());
                    //平台更新打印格式信息
                    CapDB_PrtformatInfo_Op opObj = new CapDB_PrtformatInfo_Op();
                    // Both the submitted record and the returned one are deleted before the
                    // returned one is added. This drops a local copy under the old ID, and a
                    // repeat save does not leave two rows for the server ID.
                    opObj.Delete(prtformatinfo);
                    opObj.Delete(tempInfo);
                    opObj.Add(tempInfo);
                    // The server PrtID is handed back, ready for SavePrtColumnInfo to re-key
                    // column rows to it.
                    srvPrtId = tempInfo.PrtID;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame sf = st.GetFrame(0);
                string sLog = "在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber();
                LogHelper.WriteError(sLog, " " + ex.Message + " ");
                GlobalVar.Instance.addDailyLogToQueue(ex, 1); return false;
            }
        }

        /// <summary>
        /// 获取打印列信息
        /// </summary>
        /// <returns></returns>
        public static bool GetAndSavePrtListColumnInfo(string accountId, string clientId)
        {
            try {
                List<PrtColumnInfo> listPrtListColumnInfo = null;
                string url = ClassLibrary.Httplib.HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtColumnInfo_Mapping", HttpConfig.PrtColumnInfo_Mapping).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtColumnInfo_Get", HttpConfig.PrtColumnInfo_Get).ToString();
                // For example, account A1 and client C1 give {"accountId":"A1", "clientId":"C1"}
                // once the braces are added.
                string jsonChar = string.Format("\"accountId\":\"{0}\", \"clientId\":\"{1}\"", accountId,clientId);
                jsonChar = "{" + jsonChar + "}";

                LogHelper.WriteDebug("PrintFormatInfoManager ", "GetAndSavePrtListColumnInfo request : " + jsonChar);
                string response = HttpService.TokenPost(jsonChar, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("PrintFormatInfoManager", "GetAndSavePrtListColumnInfo response : " + response);

                Respones res = JsonUtil.JsonString2Object<Respones>(response);
                if (res.code == 200)
                {
                    CapDB_PrtColumnInfo_Op op = new CapDB_PrtColumnInfo_Op();
                    // As with formats, the whole local column table is cleared first and refilled
                    // only when the result holds rows. An empty result still returns true.
                    op.Delete("1 = 1");
                    listPrtListColumnInfo = JsonUtil.JsonString2Object<List<PrtColumnInfo>>(res.result.ToString());
                    if (listPrtListColumnInfo != null && listPrtListColumnInfo.Count > 0)
                    {
                        op.Add(listPrtListColumnInfo);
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
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame sf = st.GetFrame(0);
                string sLog = "在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber();
                LogHelper.WriteError(sLog, " " + ex.Message + " ");
                GlobalVar.Instance.addDailyLogToQueue(ex, 1); return false;
            }
        }

        /// <summary>
        /// Asks the server to drop the columns of one print ID for an account and client. Only
        /// after a 200 reply does it remove the local rows with that PrtID. Being private, it is
        /// reached only from SavePrtColumnInfo.
        /// </summary>
        private static bool DeletePrtColumnInfo(string accountId, string clientId, string prtId)
        {
            try
            {                
                string url = ClassLibrary.Httplib.HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtColumnInfo_Mapping", HttpConfig.PrtColumnInfo_Mapping).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtColumnInfo_Delete", HttpConfig.PrtColumnInfo_Delete).ToString();
                string jsonChar = string.Format("\"accountId\":\"{0}\", \"clientId\":\"{1}\", \"prtId\":\"{2}\"", accountId,clientId,prtId);
                jsonChar = "{" + jsonChar + "}";

                LogHelper.WriteDebug("PrintFormatInfoManager ", "DeletePrtColumnInfo request : " + jsonChar);
                string response = HttpService.TokenPost(jsonChar, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("PrintFormatInfoManager", "DeletePrtColumnInfo response : " + response);

                Respones res = JsonUtil.JsonString2Object<Respones>(response);
                if (res.code == 200)
                {
                    // A null prtId formats as an empty literal, giving PrtID = ''.
                    new CapDB_PrtColumnInfo_Op().Delete(string.Format("PrtID = '{0}'", EscapeSql(prtId)));
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame sf = st.GetFrame(0);
                string sLog = "在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber();
                LogHelper.WriteError(sLog, " " + ex.Message + " ");
                GlobalVar.Instance.addDailyLogToQueue(ex, 1); return false;
            }
        }

        /// <summary>
        /// 保存服务器打印列信息
        /// </summary>
        /// <param name="listPrtColumnInfo"></param>
        /// <returns></returns>
        public static bool SavePrtColumnInfo(List<PrtColumnInfo> listPrtColumnInfo,string srvPrtId,string oldPrtId)
        {
            try
            {
                // A null or empty list returns true without touching the server or the local rows.
                if (listPrtColumnInfo != null && listPrtColumnInfo.Count > 0)
                {
                    // The first row's AccountID and ClientID stand for the whole list. The old
                    // columns must be deleted on the server and locally before anything is saved.
                    // If that delete fails, false is returned and nothing is saved.
                    if (DeletePrtColumnInfo(listPrtColumnInfo[0].AccountID, listPrtColumnInfo[0].ClientID, oldPrtId))
                    {
                        List<PrtColumnInfo> tempListColumn = new List<PrtColumnInfo>();
                        for (int i = 0; i < listPrtColumnInfo.Count; i++)
                        {
                            // Each caller-supplied object is re-keyed in place. The caller's list
                            // therefore carries srvPrtId afterwards, even if the later post fails.
                            listPrtColumnInfo[i].PrtID = srvPrtId;
                            tempListColumn.Add(listPrtColumnInfo[i]);
                        }

                        string url = ClassLibrary.Httplib.HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtColumnInfo_Mapping", HttpConfig.PrtColumnInfo_Mapping).ToString() + ClassLibrary.Httplib.HttpConfig.getConfig("PrtColumnInfo_Save", HttpConfig.PrtColumnInfo_Save).ToString();
                        string jsonChar = JsonUtil.Object2JsonStringWithDateTimeFormat(tempListColumn);

                        LogHelper.WriteDebug("PrintFormatInfoManager ", "SavePrtColumnInfo request : " + jsonChar);
                        string response = HttpService.TokenPost(jsonChar, url, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                        LogHelper.WriteDebug("PrintFormatInfoManager", "SavePrtColumnInfo response : " + response);

                        Respones res = JsonUtil.JsonString2Object<Respones>(response);
                        if (res.code == 200)
                        {
                            CapDB_PrtColumnInfo_Op op = new CapDB_PrtColumnInfo_Op();
                            // Local rows under the new ID are replaced, not appended, so saving
                            // twice keeps a single set of columns.
                            op.Delete(string.Format("PrtID = '{0}'", EscapeSql(srvPrtId)));
                            op.Add(tempListColumn);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // Reached only for an empty or null list.
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame sf = st.GetFrame(0);
                string sLog = "在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber();
                LogHelper.WriteError(sLog, " " + ex.Message + " ");
                GlobalVar.Instance.addDailyLogToQueue(ex, 1); return false;
            }
        }


        /// <summary>
        /// 根据ID查询打印格式信息
        /// </summary>
        /// <returns></returns>
        public static PrtformatInfo GetPrtformatInfoByID(string prtformatinfo_id)
        {
            // A null or empty ID returns null without a database lookup. Otherwise a probe object
            // holding only PrtID goes to the object overload.
            if (string.IsNullOrEmpty(prtformatinfo_id))
            {
                return null;
            }
            else
            {
                return GetPrtformatInfoByID(new PrtformatInfo() { PrtID = prtformatinfo_id });
            }
        }


        /// <summary>
        /// 根据打印类型查询打印格式信息
        /// </summary>
        /// <returns></returns>
        public static PrtformatInfo GetPrtformatInfoByPrtFomtType(string prtFomtType)
        {
            if (string.IsNullOrEmpty(prtFomtType))
            {
                // An empty type falls back to a fixed default type value.
                prtFomtType = "98120603587837959";
            }
            string where = string.Format("PrtFomtType = '{0}'", EscapeSql(prtFomtType));
            List<PrtformatInfo> list = new CapDB_PrtformatInfo_Op().GetByWhere(where);
            // Only the first matching row is returned; when none match, the result is null.
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据名称查询可变数据信息
        /// </summary>
        /// <returns></returns>
        public static List<PrtWareValue> GetPrtWareValueByName(string name)
        {
            // With no name, every stored value is returned. Otherwise the remark column is matched
            // by substring; for example, name ab gives remark like '%ab%'.
            if (string.IsNullOrEmpty(name))
            {
                return CapDB_PrtWareValue_Op.GetByWhere("1 = 1");
            }
            else
            {
                return CapDB_PrtWareValue_Op.GetByWhere(string.Format("remark like '%{0}%'", EscapeSql(name)));
            }
        }

        /// <summary>
        /// 根据ID查询打印格式信息
        /// </summary>
        /// <returns></returns>
        public static PrtformatInfo GetPrtformatInfoByID(PrtformatInfo prtformatinfo)
        {
            // A new table operation is opened per call, and its GetByID result for the passed
            // object is returned unchanged.
            CapDB_PrtformatInfo_Op op = new CapDB_PrtformatInfo_Op();
            return op.GetByID(prtformatinfo);
        }

        /// <summary>
        /// 根据打印格式ID查询打印列信息,按打印格式排序
        /// </summary>
        /// <returns></returns>
        public static List<PrtColumnInfo> GetPrtColumnInfoByPrtID(string prtid)
        {
            CapDB_PrtColumnInfo_Op op = new CapDB_PrtColumnInfo_Op();
            // The sort clause is carried inside the where text, so rows for the print ID come back
            // in ColSeqNO order.
            return op.GetByWhere(string.Format("PrtID = '{0}' order by ColSeqNO",EscapeSql(prtid)));
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, O'K becomes O''K. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
