/*
 * Static helpers for a self-updating client: they read the installed version and its file records
 * from a local database, ask a remote service over JSON POST for the latest version, its files,
 * incremental versions and data updates, work out which files are newer on the server, and
 * download and check a file in a temp folder. Each public method returns a bool for success and
 * hands its result back through an out parameter, which is set to null first so it is defined even
 * on failure. Any exception is caught, logged and turned into false. The outputs chain together: a
 * version's id selects its files, the local version id and the server file list give the
 * incremental list, and each entry of that list can be passed to downloadVersionFile.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ClassLibrary.Entities;
using ClassLibrary.UpdateTables;
using ClassLibrary.Utilities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using UpdateDataDAL.TableOperation.SQLiteOperation;
using UpdateDataDAL.TableOperation;

namespace UpdateBLL
{
    /// <summary>
    /// Holds no fields; every member is static, so calls share no state beyond the local database
    /// and the configuration they read.
    /// </summary>
    public class ClientVersionManager
    {
       /// <summary>
       /// 获取MD5
       /// </summary>
       /// <param name="filePath"></param>
       /// <returns></returns>
       public static string MD5Stream(string filePath)
       {
           // MyMD5.Encrypt is given a FileInfo rather than the path; downloadVersionFile compares
           // its string result with fileMd5, so both must use the same text form of the hash.
           FileInfo info = new FileInfo(filePath);

           return MyMD5.Encrypt(info);
       }

       /// <summary>
       /// 转义SQL字符串中的单引号
       /// </summary>
       /// <param name="value"></param>
       /// <returns></returns>
       private static string EscapeSqlValue(string value)
       {
           // Doubling each single quote lets a value sit inside the '...' literals of the
           // conditions built below, e.g. a'b.dll becomes a''b.dll. Null comes back as null, and
           // string.Format then renders it as an empty string.
           return value == null ? null : value.Replace("'", "''");
       }

       /// <summary>
       /// 确认路径位于指定目录之内
       /// </summary>
       /// <param name="baseFolder"></param>
       /// <param name="path"></param>
       private static void ensureInsideFolder(string baseFolder, string path)
       {
           // GetFullPath resolves ".." segments, so a path that climbs out of the folder is
           // compared in its final form.
           string fullBase = Path.GetFullPath(baseFolder);
           // The trailing separator makes the prefix test match whole folder names: without it, a
           // base of C:\app\temp would also accept C:\app\temp2\x.dll.
           if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
           {
               fullBase += Path.DirectorySeparatorChar;
           }

           // The comparison ignores case, matching Windows paths, where C:\App\Temp and
           // c:\app\temp name the same folder.
           if (!Path.GetFullPath(path).StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
           {
               throw new IOException("路径不在目录范围内: " + path);
           }
       }

       /// <summary>
       /// 通过本地记录数据库获取当前记录版本
       /// </summary>
       /// <param name="currentClientSoftwareVersion"></param>
       /// <returns></returns>
       public static bool getLocalhostCurrentVersion(out ClientSoftwareVersion currentClientSoftwareVersion) 
       {
           currentClientSoftwareVersion = null;

           try
           {
               // The always-true condition "1 = 1" lets ORDER BY and LIMIT be appended to the
               // WHERE text, yielding the row with the lowest sortNumber. On an empty table
               // FirstOrDefault gives null while the method still returns true, so callers have to
               // check the out value as well as the result.
               currentClientSoftwareVersion = CUpDB_ClientSoftwareVersion_Op.Get("1 = 1 order by sortNumber limit 1").FirstOrDefault();

               return true;
           }
           catch (Exception ex)
           {
               // new StackFrame(true) captures the frame of this catch block, so the log names
               // this file, method and line; file name and line number need debug symbols and are
               // otherwise null and 0.
               StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }

       /// <summary>
       /// 获取数据库文件
       /// </summary>
       /// <param name="listCurrentClientVersionFiles"></param>
       /// <param name="listDatabaseClientVersionFiles"></param>
       /// <returns></returns>
       public static bool getDatabaseClientVersionFiles(List<ClientVersionFiles> listCurrentClientVersionFiles, 
           out List<ClientVersionFiles> listDatabaseClientVersionFiles)
       {
           listDatabaseClientVersionFiles = null;

           try
           {
               if (listCurrentClientVersionFiles != null
                   && listCurrentClientVersionFiles.Count > 0)
               {
                   // Keeps only entries whose fileType is "2". For a null or empty input the out
                   // list stays null and the method still returns true.
                   listDatabaseClientVersionFiles = listCurrentClientVersionFiles.FindAll(t => t.fileType == "2");
               }

               return true;
           }
           catch (Exception ex)
           {
               StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }

       /// <summary>
       /// 通过SoftwareVersion ID 在记录数据库中获取当前文件列表
       /// </summary>
       /// <param name="versionId"></param>
       /// <param name="listCurrentClientVersionFiles"></param>
       /// <returns></returns>
       public static bool getLocalhostCurrentClientVersionFiles(string versionId, out List<ClientVersionFiles> listCurrentClientVersionFiles)
       {
           listCurrentClientVersionFiles = null;

           try
           {
               // Rows come back in sortNumber order, the same order the version query above uses.
               listCurrentClientVersionFiles = CUpDB_ClientVersionFiles_Op.Get(string.Format("versionId = '{0}' order by sortNumber", EscapeSqlValue(versionId)));

               return true;
           }
           catch (Exception ex)
           {
               StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }

       /// <summary>
       /// 获取最新版本
       /// </summary>
       /// <param name="systemBit"></param>
       /// <param name="versionType"></param>
       /// <param name="latestClientSoftwareVersion"></param>
       /// <returns></returns>
       public static bool getLatestVersion(string systemBit, string versionType, out ClientSoftwareVersion latestClientSoftwareVersion)
       {
           latestClientSoftwareVersion = null;

           try
           {
               // The endpoint is three configured pieces joined as base, mapping and action; each
               // falls back to the matching HttpConfig constant when the setting is absent. The
               // other remote calls below build their URLs the same way and differ only in the
               // action key.
               string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                   + HttpConfig.getConfig("ClientVersion_Mapping", HttpConfig.ClientVersion_Mapping)
                   + HttpConfig.getConfig("ClientVersion_GetLatest", HttpConfig.ClientVersion_GetLatest);

               // Holds the JSON members without the outer braces; accountId is appended next and
               // the braces are added once the body is complete.
               string requestJson = string.Format("\"systemBit\":\"{0}\", \"versionType\":\"{1}\"", systemBit, versionType);

               //返回记录中的账套
               List<SysAccount_Info> listSysAccount_Info = SQLite_SysAccount_Info_Op.GetAllSysAccountInfo();

               // The account id comes from the first locally recorded account; with none recorded
               // it falls back to the DefaultAccountId setting, and to an empty string if that is
               // unset. With systemBit x, versionType y and account a, the body becomes
               // {"systemBit":"x", "versionType":"y","accountId":"a"}.
               if (listSysAccount_Info != null && listSysAccount_Info.Count > 0)
               {
                   requestJson += string.Format(",\"accountId\":\"{0}\"", listSysAccount_Info[0].AccountID);
               }
               else
               {
                   requestJson += string.Format(",\"accountId\":\"{0}\"", HttpConfig.getConfig("DefaultAccountId", "").ToString());
               }

               string json = "{" + requestJson + "}";

               LogHelper.WriteDebug("ClientVersionManager ", "getLatestVersion request : " + json);

               // The same Post1 arguments (configured JSON content type, false, 50) are used by
               // every remote query in this class.
               string contentResponse = ClassLibrary.Httplib.HttpService.Post1(json, url,
                HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);

               LogHelper.WriteDebug("ClientVersionManager", "getLatestVersion response : " + contentResponse);

               // An unparseable or empty response makes this line or the code check throw, which
               // ends in the catch and returns false.
               Respones result = JsonUtil.JsonString2Object<Respones>(contentResponse);

               // Only code 200 counts as success; result is turned back into text and deserialized
               // a second time into the target type. Any other code returns false with the out
               // value still null.
               if (result.code == 200)
               {
                   latestClientSoftwareVersion = JsonUtil.JsonString2Object<ClientSoftwareVersion>(result.result.ToString());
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
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }

       /// <summary>
       /// 通过VersionId 获取更新文件列表
       /// </summary>
       /// <param name="versionId"></param>
       /// <param name="listClientVersionFiles"></param>
       /// <returns></returns>
       public static bool getClientVersionFilesByVersionId(string versionId, out List<ClientVersionFiles> listClientVersionFiles)
       {
           listClientVersionFiles = null;

           try
           {
               string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                   + HttpConfig.getConfig("ClientVersion_Mapping", HttpConfig.ClientVersion_Mapping)
                   + HttpConfig.getConfig("ClientVersion_GetFiles", HttpConfig.ClientVersion_GetFiles);

               // The server is asked for the file list of one version by its id.
               string requestJson = string.Format("\"versionId\":\"{0}\"", versionId);

               string json = "{" + requestJson + "}";

               LogHelper.WriteDebug("ClientVersionManager ", "getClientVersionFilesByVersionId request : " + json);

               string contentResponse = ClassLibrary.Httplib.HttpService.Post1(json, url,
                HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);

               LogHelper.WriteDebug("ClientVersionManager", "getClientVersionFilesByVersionId response : " + contentResponse);

               Respones result = JsonUtil.JsonString2Object<Respones>(contentResponse);

               if (result.code == 200)
               {
                   // The result payload is a JSON array and becomes one ClientVersionFiles per
                   // element.
                   listClientVersionFiles = JsonUtil.JsonString2Object<List<ClientVersionFiles>>(result.result.ToString());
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
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }

       /// <summary>
       /// 获取增量文件列表
       /// </summary>
       /// <param name="currentVersionId"></param>
       /// <param name="listClientVersionFiles"></param>
       /// <param name="listIncrementalClientVersionFiles"></param>
       /// <returns></returns>
       public static bool getIncrementalClientVersionFiles(string currentVersionId,
           List<ClientVersionFiles> listClientVersionFiles, out List<ClientVersionFiles> listIncrementalClientVersionFiles)
       {
           listIncrementalClientVersionFiles = null;

           try
           {
               // Each server file is looked up among the local records of the installed version;
               // it joins the output when no local record exists or the local versionNo is lower.
               ClientVersionFiles currentClientVersionsFile = null;

               // A null input list throws here and the method returns false through the catch.
               for (int i = 0; i < listClientVersionFiles.Count; i++)
               {
                   string condition = string.Format("versionId = '{0}' and fileName = '{1}'", EscapeSqlValue(currentVersionId), EscapeSqlValue(listClientVersionFiles[i].fileName));
                   
                   // relativePath only narrows the lookup when it is non-empty, so for an entry
                   // with no path any local row with the same fileName in this version matches.
                   if (!string.IsNullOrEmpty(listClientVersionFiles[i].relativePath))
                   {
                       condition += string.Format(" and relativePath = '{0}'", EscapeSqlValue(listClientVersionFiles[i].relativePath));
                   }

                   List<ClientVersionFiles> listClientVerionFilesTemp = CUpDB_ClientVersionFiles_Op.Get(condition);

                   // Reset for every file so a match found for the previous file is not reused.
                   currentClientVersionsFile = null;

                   if (listClientVerionFilesTemp != null
                       && listClientVerionFilesTemp.Count > 0)
                   {
                       // With several matching rows only the first is compared.
                       currentClientVersionsFile = listClientVerionFilesTemp[0];
                   }

                   // Example: local versionNo 3 and server 5 puts the file in the list; equal
                   // numbers of 5 leave it out, as would a local number higher than the server's.
                   if (currentClientVersionsFile == null
                        || currentClientVersionsFile.versionNo < listClientVersionFiles[i].versionNo)
                   {
                       // The output list is created on the first file that needs updating, so when
                       // nothing is newer the method returns true with a null list, not an empty
                       // one.
                       if (listIncrementalClientVersionFiles == null)
                       {
                           listIncrementalClientVersionFiles = new List<ClientVersionFiles>();
                       }

                       listIncrementalClientVersionFiles.Add(listClientVersionFiles[i]);
                   }
               }

               return true;
           }
           catch (Exception ex)
           {
               StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }

       /// <summary>
       /// 获取增量版本数据
       /// </summary>
       /// <param name="id"></param>
       /// <param name="listClientSoftwareVersion"></param>
       /// <returns></returns>
       public static bool getIncrementalVersionById(string id, out List<ClientSoftwareVersion> listClientSoftwareVersion)
       {
           listClientSoftwareVersion = null;

           try
           {
               string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                   + HttpConfig.getConfig("ClientVersion_Mapping", HttpConfig.ClientVersion_Mapping)
                   + HttpConfig.getConfig("ClientVersion_GetIncremental", HttpConfig.ClientVersion_GetIncremental);

               // Unlike the file queries, this request sends the key as "id", not "versionId".
               string requestJson = string.Format("\"id\":\"{0}\"", id);

               string json = "{" + requestJson + "}";

               LogHelper.WriteDebug("ClientVersionManager ", "getIncrementalVersionById request : " + json);

               string contentResponse = ClassLibrary.Httplib.HttpService.Post1(json, url,
                HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);

               LogHelper.WriteDebug("ClientVersionManager", "getIncrementalVersionById response : " + contentResponse);

               Respones result = JsonUtil.JsonString2Object<Respones>(contentResponse);

               if (result.code == 200)
               {
                   // The response lists the intermediate versions as an array of
                   // ClientSoftwareVersion.
                   listClientSoftwareVersion = JsonUtil.JsonString2Object<List<ClientSoftwareVersion>>(result.result.ToString());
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
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }

       /// <summary>
       /// 通过版本ID获取数据更新数据
       /// </summary>
       /// <param name="versionId"></param>
       /// <param name="listClientVersionData"></param>
       /// <returns></returns>
       public static bool getClientVersionDataByVersionId(string versionId, out List<ClientVersionData> listClientVersionData)
       {
           listClientVersionData = null;

           try
           {
               string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                   + HttpConfig.getConfig("ClientVersion_Mapping", HttpConfig.ClientVersion_Mapping)
                   + HttpConfig.getConfig("ClientVersion_GetData", HttpConfig.ClientVersion_GetData);

               // The request body matches the one in getClientVersionFilesByVersionId; only the
               // configured action key differs.
               string requestJson = string.Format("\"versionId\":\"{0}\"", versionId);

               string json = "{" + requestJson + "}";

               LogHelper.WriteDebug("ClientVersionManager ", "getClientVersionDataByVersionId request : " + json);

               string contentResponse = ClassLibrary.Httplib.HttpService.Post1(json, url,
                HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);

               LogHelper.WriteDebug("ClientVersionManager", "getClientVersionDataByVersionId response : " + contentResponse);

               Respones result = JsonUtil.JsonString2Object<Respones>(contentResponse);

               if (result.code == 200)
               {
                   // Data updates come back as an array of ClientVersionData for the given
                   // version.
                   listClientVersionData = JsonUtil.JsonString2Object<List<ClientVersionData>>(result.result.ToString());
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
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }

       /// <summary>
       /// 下载版本文件
       /// </summary>
       /// <param name="clientVersionFiles"></param>
       /// <returns></returns>
       public static bool downloadVersionFile(ClientVersionFiles clientVersionFiles)
       {
           try
           {
               string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                   + HttpConfig.getConfig("ClientVersion_Mapping", HttpConfig.ClientVersion_Mapping)
                   + HttpConfig.getConfig("ClientVersion_DownloadFile", HttpConfig.ClientVersion_DownloadFile);

               // The download is requested by the file record's own id, not by its version id.
               string requestJson = string.Format("\"id\":\"{0}\"", clientVersionFiles.id);

               string json = "{" + requestJson + "}";

               LogHelper.WriteDebug("ClientVersionManager ", "getClientVersionDataByVersionId request : " + json);

               // The temp folder sits beside the autoUpdate folder: a base directory of
               // C:\App\autoUpdate\ yields C:\App\temp\. Replace removes every occurrence of
               // "autoUpdate" plus separator, not only the last one.
               string tempPath = AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "") 
                   + "temp\\";
               string filePath = tempPath;

               if (!string.IsNullOrEmpty(clientVersionFiles.relativePath))
               {
                   // Forward slashes become backslashes, and fileName is appended straight after,
                   // so a relativePath of lib/x/ gives temp\lib\x\ followed by the name.
                   filePath += clientVersionFiles.relativePath.Replace("/", "\\");
               }

               filePath += clientVersionFiles.fileName;

               // The check runs before any request is sent; a path outside the temp folder throws
               // IOException, which the catch turns into false.
               ensureInsideFolder(tempPath, filePath);

               // PostDownloadFile reports the number of bytes it received through this ref
               // variable, and that count is compared with fileSize below.
               int fileSizeDownload = 0;

               if (HttpService.PostDownloadFile(json, url,
                HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50, clientVersionFiles, ref fileSizeDownload))
               {
                   //校验下载文件的MD5值
                   if (MD5Stream(filePath) == clientVersionFiles.fileMd5
                       && fileSizeDownload == Convert.ToInt32(clientVersionFiles.fileSize))
                   {
                       return true;
                   }
                   else
                   {
                       // On a mismatch the method returns false and leaves the file where it is;
                       // nothing here deletes it.
                       return false;
                   }
               }
               else
               {
                   return false;
               }
           }
           catch (Exception ex)
           {
               // Logging follows the same pattern as every other method here: the location of this
               // catch plus the exception message, after which the method reports false.
               StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }
    }
}
