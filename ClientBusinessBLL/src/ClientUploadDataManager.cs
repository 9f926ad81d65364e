/*
 * Sends one ClientUploadData object to the server as JSON and, when the server answers with code
 * 200, records a local note of the upload. The request carries the token from GlobalVar, and both
 * failure paths, a non-200 code or an exception, end in false.
 */
using System;
using ClassLibrary.Httplib;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using DataDAL.TableOperation.SQLiteOperation;
using ClassLibrary.Utilities;
using System.Diagnostics;

namespace ClientBusinessBLL
{
    /// <summary>
    /// 客户端上传数据的接口处理类
    /// </summary>
    public class ClientUploadDataManager
    {
        /// <summary>
        /// 客户端上传生成的数据
        /// </summary>
        /// <param name="clientUploadData"></param>
        public static bool clientUploadData(ClientUploadData clientUploadData)
        {
            try
            {
                // The three configured parts are joined with no separator, so each part must carry
                // its own slashes.
                String address = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() + "" + HttpConfig.getConfig("UploadData_Mapping", HttpConfig.UploadData_Mapping).ToString() + "" + HttpConfig.getConfig("UploadData_Add", HttpConfig.UploadData_Add).ToString();
                String param = JsonUtil.Object2JsonStringWithDateTimeFormat<ClientUploadData>(clientUploadData);
                LogHelper.WriteDebug("ClientUploadDataManager ", "clientUploadData request : " + param);
                string outstr = HttpService.TokenPost(param, address,GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("ClientUploadDataManager", "clientUploadData response : " + outstr);
                Respones respones = JsonUtil.JsonString2Object<Respones>(outstr);
                if (respones.code == 200)
                {
                    // The note is written only after a 200 reply, with uploadedDate set to
                    // busiStartTime as fourteen digits from year to second; if this write throws,
                    // the catch returns false even though the server already accepted the data.
                    SQLite_ClientUploadNote_Op.Add(new ClientUploadNote
                    {
                        id = Guid.NewGuid().ToString("N"),
                        accountId = GlobalVar.Instance.accountid,
                        clientId = GlobalVar.Instance.cashclientid,
                        uploadedDate = clientUploadData.busiStartTime.ToString("yyyyMMddHHmmss"),
                    });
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

                // The trace holds only a frame captured here, so the logged file, method and line
                // point into this catch block rather than to where the exception arose.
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
    }
}
