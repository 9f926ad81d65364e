/*
 * Supplies the client workstation with its main-menu entries, front-menu permissions and
 * advertisement images. The remote calls share one pattern: build a URL from configured parts,
 * post a small JSON body with the session token, accept code 200 and deserialize the nested
 * result. The menu fetch then replaces the SQLite_ClientMainMenu_Op table with what the server
 * returned, while setDefaultMainMenus fills GlobalVar.Instance.listClientMainMenu with five fixed
 * entries without touching storage. Image downloads are checked by MD5 and byte count after the
 * download call succeeds, and local SQL reads double single quotes before inlining their
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using DataDAL.TableOperation;
using ClassLibrary.Utilities;
using DataDAL.TableOperation.SQLiteOperation;

namespace ClientBusinessBLL
{
    public class AuthControlManager
    {
        #region 获取主菜单图片文件
        /// <summary>
        /// MD5获取文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public static string MD5Stream(string filePath)
        {
            // Hashes the file at filePath by handing a FileInfo to MyMD5.Encrypt. The resulting
            // string is what downloadScreenImageFile compares with the server's fileMd5.
            FileInfo info = new FileInfo(filePath);
            return MyMD5.Encrypt(info);
        }

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="clientScreenFiles"></param>
        /// <returns></returns>
         public static bool downloadScreenImageFile(ClientScreenFiles clientScreenFiles)
         {
             try
             {
                 //获取request 信息
                 string HttpUri = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                + HttpConfig.getConfig("Client_Authority_Mapping", HttpConfig.Client_Authority_Mapping).ToString()
                                + HttpConfig.getConfig("ScrrenFiles_DownloadFile", HttpConfig.ScrrenFiles_DownloadFile).ToString();
                 // The server identifies the image only by its id, for example {"id":"7"}.
                 string strJsonAccountId = string.Format("\"id\":\"{0}\"", clientScreenFiles.id);
                 string strJson = "{" + strJsonAccountId + "}";
                 LogHelper.WriteDebug("AuthControlManager ", "downloadScreenImageFile request : " + strJson);
                 // The destination is the Images\advertisement folder under the application base
                 // directory, plus the optional relativePath with forward slashes turned into
                 // backslashes, plus fileName. For example, relativePath "a/b/" and fileName
                 // "c.png" give ...\Images\advertisement\a\b\c.png, so relativePath must end with
                 // a separator to act as a folder.
                 string baseDir = AppDomain.CurrentDomain.BaseDirectory
                    + "Images\\advertisement\\";
                 string path = baseDir;
                 if (!string.IsNullOrEmpty(clientScreenFiles.relativePath))
                 {
                     path += clientScreenFiles.relativePath.Replace("/", "\\");
                 }
                 path += clientScreenFiles.fileName;
                 // Both paths are resolved to absolute form before comparing, so segments such as
                 // .. are collapsed. A destination that no longer lies under the advertisement
                 // folder makes the method return false before any request is sent.
                 string fullBase = Path.GetFullPath(baseDir);
                 string fullPath = Path.GetFullPath(path);
                 if (!fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
                 {
                     return false;
                 }
                 // Passed by reference to the download call to receive the number of bytes read,
                 // and compared against fileSize afterwards.
                 int iReadLength = 0; //读取长度
                 if (HttpService.PostDownloadScreenImageFile(strJson, HttpUri, GlobalVar.Instance.GetToken(),
                     HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50, clientScreenFiles, ref iReadLength))
                 {
                     //校验
                     string filemd5 = MD5Stream(path);
                     // The download counts only when the MD5 of the file at path equals fileMd5
                     // and the byte count equals fileSize. A transfer that fails either check
                     // still returns false. A fileSize that Convert.ToInt32 cannot convert throws,
                     // ends in the catch and also returns false.
                     if (filemd5 == clientScreenFiles.fileMd5 && 
                         iReadLength == Convert.ToInt32(clientScreenFiles.fileSize))
                     {
                         return true;
                     }
                     return false;
                 }
                 return false;
             }
             catch (Exception ex)
             {
                 // This catch only logs. Unlike the other remote methods that queue errors, it
                 // does not pass the exception to addDailyLogToQueue.
                 StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                 LogHelper.WriteError(string.Format("在 {0}.{1}.{2}",
                                                    sf.GetFileName(),
                                                    sf.GetMethod().Name,
                                                    sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                 return false;
             }
         }
         /// <summary>
         /// 获取host文件图片列表
         /// </summary>
         /// <param name="listClientScreenFiles"></param>
         /// <returns></returns>
         public static bool getScreenImageFiles(out List<ClientScreenFiles> listClientScreenFiles)
         {
             // Set to null first so callers get null on every failure path, including exceptions.
             listClientScreenFiles = null;
             try
             {
                 //获取request 信息 
                 string HttpUri = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                  + HttpConfig.getConfig("Client_Authority_Mapping", HttpConfig.Client_Authority_Mapping).ToString()
                                  + HttpConfig.getConfig("ScrrenFiles_Get", HttpConfig.ScrrenFiles_Get).ToString();
                 // The account comes from GlobalVar.Instance.accountid rather than from a
                 // parameter, so the session account must already be set.
                 string strJsonAccountId = string.Format("\"accountId\":\"{0}\"", GlobalVar.Instance.accountid);

                 string strJson = "{" + strJsonAccountId + "}";

                 LogHelper.WriteDebug("AuthControlManager ", "getScreenImageFiles request : " + strJson);
                 string Result = HttpService.TokenPost(strJson, HttpUri, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                 LogHelper.WriteDebug("AuthControlManager", "getScreenImageFiles response : " + Result);
                 Respones Respones = JsonUtil.JsonString2Object<Respones>(Result);
                 if (Respones.code == 200)
                 {
                     // On 200 the nested result is deserialized into the list. Nothing is stored
                     // locally, so downloading each entry is left to the caller.
                     listClientScreenFiles = JsonUtil.JsonString2Object<List<ClientScreenFiles>>(Respones.result.ToString());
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
                 return false;
             }
         }
        #endregion

        #region 获取工作台主菜单
         /// <summary>
         /// 设置本地默认主菜单
         /// </summary>
        public static void setDefaultMainMenus()
        {
            //交易查询
            GlobalVar.Instance.listClientMainMenu = new List<ClientMainMenu>();
            // Replaces the global menu list outright with five built-in entries, ids "1" to "5"
            // and sortNumber 0 to 4, all tied to the current account. Nothing is written to the
            // database, so this affects only memory.
            ClientMainMenu mainmenu = new ClientMainMenu();
            mainmenu.id = "1";
            mainmenu.accountId = GlobalVar.Instance.accountid;
            mainmenu.menuCode = "getTransDetail";
            mainmenu.menuName = "交易查询[F2]";
            mainmenu.sortNumber = 0;
            // Creation and update times are stamped separately from DateTime.Now in 14-digit
            // year-to-second form, so the two can differ if a second boundary passes between the
            // calls.
            mainmenu.createTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            mainmenu.updateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            mainmenu.comment = "";
            mainmenu.creator = "";
            mainmenu.lastModifiedBy = "";
            GlobalVar.Instance.listClientMainMenu.Add(mainmenu);
            //卷烟库存
            mainmenu = new ClientMainMenu();
            mainmenu.id = "2";
            mainmenu.accountId = GlobalVar.Instance.accountid;
            mainmenu.menuCode = "getTobaccoCommodity";
            mainmenu.menuName = "卷烟库存[F3]";
            mainmenu.sortNumber = 1;
            mainmenu.createTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            mainmenu.updateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            mainmenu.comment = "";
            mainmenu.creator = "";
            mainmenu.lastModifiedBy = "";
            GlobalVar.Instance.listClientMainMenu.Add(mainmenu);

            //卷烟物流
            mainmenu = new ClientMainMenu();
            mainmenu.id = "3";
            mainmenu.accountId = GlobalVar.Instance.accountid;
            mainmenu.menuCode = "getTobaccoLogistics";
            mainmenu.menuName = "卷烟入库[F4]";
            mainmenu.sortNumber = 2;
            mainmenu.createTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            mainmenu.updateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            mainmenu.comment = "";
            mainmenu.creator = "";
            mainmenu.lastModifiedBy = "";
            GlobalVar.Instance.listClientMainMenu.Add(mainmenu);

            //卷烟盘点
            mainmenu = new ClientMainMenu();
            mainmenu.id = "4";
            mainmenu.accountId = GlobalVar.Instance.accountid;
            mainmenu.menuCode = "tobaccoCommodityCheck";
            mainmenu.menuName = "卷烟盘点[F5]";
            mainmenu.sortNumber = 3;
            mainmenu.createTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            mainmenu.updateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            mainmenu.comment = "";
            mainmenu.creator = "";
            mainmenu.lastModifiedBy = "";
            GlobalVar.Instance.listClientMainMenu.Add(mainmenu);

            //新增会员
            mainmenu = new ClientMainMenu();
            mainmenu.id = "5";
            mainmenu.accountId = GlobalVar.Instance.accountid;
            mainmenu.menuCode = "addMember";
            mainmenu.menuName = "新增会员[Alt+R]";
            mainmenu.sortNumber = 4;
            mainmenu.createTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            mainmenu.updateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            mainmenu.comment = "";
            mainmenu.creator = "";
            mainmenu.lastModifiedBy = "";
            GlobalVar.Instance.listClientMainMenu.Add(mainmenu);
        }

        /// <summary>
        /// 获取本地主菜单
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="listClientMainMenu"></param>
        /// <returns></returns>
        public static bool getLocalClientMainMenus(string accountId, out List<ClientMainMenu> listClientMainMenu)
        {
            // Reads the cached menus for one account, ordered by sortNumber and capped at five
            // rows. A null accountId becomes an empty string, and each single quote is doubled, so
            // a'b becomes 'a''b' in the SQL literal. The method returns true whatever the query
            // yields.
            listClientMainMenu = SQLite_ClientMainMenu_Op.GetByWhere(string.Format("accountId = '{0}' order by sortNumber limit 5", (accountId ?? "").Replace("'", "''")));
            return true;
        }

        /// <summary>
        /// 获取前台桌面栏目
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="listClientMainMenu"></param>
        /// <returns></returns>
        public static bool getClientMainMenus(string accountId, out List<ClientMainMenu> listClientMainMenu)
        {
            listClientMainMenu = null;
            try
            {
                //发起请求
                string HttpUri = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                 + HttpConfig.getConfig("Client_Authority_Mapping", HttpConfig.Client_Authority_Mapping).ToString()
                                 + HttpConfig.getConfig("Client_MainMenu_Get", HttpConfig.Client_MainMenu_Get).ToString();
                // The request body is {"accountId":"<accountId>"}, built by string formatting.
                string strJsonAccountId = string.Format("\"accountId\":\"{0}\"", accountId);
                string strJson = "{" + strJsonAccountId + "}";
                LogHelper.WriteDebug("SysManager", "getClientMainMenus request : " + strJson);

                string Result = HttpService.TokenPost(strJson, HttpUri, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("SysManager", "getClientMainMenus response : " + Result);
                Respones Respones = JsonUtil.JsonString2Object<Respones>(Result);
                if (Respones.code == 200)//调用成功
                {
                    // On success the whole cached menu table is cleared, for every account, before
                    // anything new is inserted. If result is null or deserializes to an empty
                    // list, the table stays empty while the method still returns true.
                    SQLite_ClientMainMenu_Op.Delete("1 = 1");
                    if (Respones.result != null)
                    {
                        listClientMainMenu = JsonUtil.JsonString2Object<List<ClientMainMenu>>(Respones.result.ToString());
                        if (listClientMainMenu != null && listClientMainMenu.Count > 0)
                        {
                            // The same list is both stored and handed back through the out
                            // parameter.
                            SQLite_ClientMainMenu_Op.Add(listClientMainMenu);
                        }
                    }
                    return true;
                }
                else
                {
                    // A non-200 response leaves the cache untouched and the out parameter null.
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
        #endregion

        #region 前台菜单栏SQlite操作
        //根据用户名获取前台菜单栏数据
        public static List<FrontMenu_Info> GetFrontMenu_InfoByUserLoginName(string accountid, string userloginname)
        {
            // Selects menus through two nested lookups. First it finds the user's role in
            // SysUserInRole for this account, taking the first matching row if there are several.
            // Then it takes the menu ids that role is granted in FrontRoleAuthCtrl for the same
            // account, keeping only rows whose IsUse is '1'. Both arguments have null turned into
            // an empty string and single quotes doubled before being inlined.
            string whereStr = string.Format("MenuID in ( select MenuID from FrontRoleAuthCtrl where AccountID = '{0}' and RoleID = ( select RoleID from SysUserInRole where AccountID = '{0}' and UserLoginName = '{1}' limit 1 ) ) and IsUse = '1'", (accountid ?? "").Replace("'", "''"), (userloginname ?? "").Replace("'", "''"));
            return new SQLite_FrontMenu_Info_Op().GetByWhere(whereStr);
        }
        #endregion
    }
}
