/*
 * Drives the client's self-update. It reads the locally installed version record from the local
 * database, asks the update server for a version's file list and data package, and downloads
 * single files into an autoUpdateTemp folder under the program directory. Each server call POSTs a
 * hand-built JSON body to a URL assembled from HttpConfig entries, parses a Respones envelope and
 * treats only code 200 as success. The file list is reduced to files that are missing locally or
 * whose MD5 differs, and a download is accepted only when both its MD5 and byte count match the
 * server entry. The four bool-returning methods log any exception and return false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using DataDAL;
using DataDAL.TableOperation.ClientUpDBOperation;
using ClassLibrary.Httplib;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using ClassLibrary.UpdateTables;

namespace ClientBusinessBLL.UpdateUpdateProgram
{
    public class ClientVersionManager
    {
        /// <summary>
        /// Hashes the file through MyMD5, and the result is compared by plain string equality
        /// against the server's fileMd5, so both must use the same format. There is no exception
        /// handling here, so a missing or locked file throws to the caller; both callers in this
        /// class call it inside a try block.
        /// </summary>
        public static string MD5Stream(string filePath)
        {
            return MyMD5.Encrypt(new FileInfo(filePath));
        }

        /// <summary>
        /// Resolves both paths to absolute form, so segments such as .. are collapsed, then tests
        /// the prefix while ignoring case. The added trailing separator keeps a sibling folder from
        /// matching: with baseDir C:\App, the path C:\AppOld\x.dll does not start with C:\App\ and
        /// is rejected, and C:\App\..\x.dll resolves to C:\x.dll and is rejected too.
        /// </summary>
        private static bool isPathUnderDirectory(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(baseDir);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullBase += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 获取当前软件的版本
        /// </summary>
        /// <param name="currentClientSoftwareVersion"></param>
        /// <returns></returns>
        public static bool getLocalhostCurrentVersion(out ClientSoftwareVersion  currentClientSoftwareVersion)
        {
            currentClientSoftwareVersion = null;

            try
            {
                // Returns true whenever the query runs, even when no row exists; in that case the
                // out value stays null. The first row ordered by sortNumber is taken as the
                // current version.
                currentClientSoftwareVersion = CUpDB_ClientSoftwareVersion_Op.Get("1 = 1 order by sortNumber limit 1").FirstOrDefault();

                return true;
            }
            catch (Exception ex)
            {
                // Builds a one-frame stack trace for this method so the log shows its file name,
                // method name and line number next to the exception message. File and line come
                // from debug symbols and can be empty without them.
                StackFrame sf = new StackTrace(new StackFrame(true))
                                        .GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                                        string.Format(" {0} ", ex.Message));

                return false;
            }
        }

        /// <summary>
        /// 通过服务器的版本的ID，服务器获取目前最新版本文件列表
        /// </summary>
        /// <param name="versionId"></param>
        /// <param name="listClientVersionFiles"></param>
        public static bool getClientVersionFilesByVersionId(string versionId, out List<ClientVersionFiles> listClientVersionFiles)
        {
            // The out list stays null unless the server returns a non-empty list, so callers must
            // treat null as nothing to update. An empty but non-null list means every relevant
            // file already matches.
            listClientVersionFiles = null;
            try
            {
                // The endpoint is base URL plus mapping plus action, each read from configuration
                // with the HttpConfig constant as fallback. The other server calls in this class
                // differ only in the last part.
                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                                       + HttpConfig.getConfig("ClientVersion_Mapping", HttpConfig.ClientVersion_Mapping).ToString()
                                                       + HttpConfig.getConfig("ClientVersion_GetFiles", HttpConfig.ClientVersion_GetFiles).ToString();

                string request1 = "\"versionId\":\"" + versionId + "\"";
                string request = "{" + request1 + "}";

                LogHelper.WriteDebug("ClientVersionManager ", "getClientVersionFilesByVersionId request : " + request);

                // Posts the body {"versionId":"<id>"} with a timeout argument of 50. If no
                // envelope comes back, reading respones.code throws and the catch block returns
                // false.
                string result1 = HttpService.Post1(request, url, HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);

                LogHelper.WriteDebug("ClientVersionManager", "getClientVersionFilesByVersionId response : " + result1);

                Respones respones = JsonUtil.JsonString2Object<Respones>(result1);

                if (respones.code == 200)
                {
                    // Local targets are resolved against the program directory, not the temp
                    // folder used by downloadVersionFile, because this loop compares against the
                    // installed files.
                    string toFilename2 = AppDomain.CurrentDomain.BaseDirectory;

                    List<ClientVersionFiles> tempListClientVersionFiles = JsonUtil.JsonString2Object<List<ClientVersionFiles>>(respones.result.ToString());

                    if (tempListClientVersionFiles != null && tempListClientVersionFiles.Count > 0)
                    {
                        listClientVersionFiles = new List<ClientVersionFiles>();

                        for (int i = 0; i < tempListClientVersionFiles.Count; i++)
                        {
                            // Only entries with fileType 6, 7 or 8 are considered. Every other
                            // type is skipped silently and never reaches the result.
                            if ("6".Equals(tempListClientVersionFiles[i].fileType) ||
                                "7".Equals(tempListClientVersionFiles[i].fileType) ||
                                "8".Equals(tempListClientVersionFiles[i].fileType))
                            {
                                string toFilename = toFilename2;

                                // Server paths use forward slashes, and these are switched to
                                // backslashes. relativePath must already end with a separator
                                // because the file name is appended directly: plugins/ plus a.dll
                                // gives <base>plugins\a.dll.
                                string relativeDir = string.IsNullOrEmpty(tempListClientVersionFiles[i].relativePath)
                                    ? ""
                                    : tempListClientVersionFiles[i].relativePath.Replace("/", @"\");

                                // Both the folder and the full file path must stay inside the
                                // program directory. One entry escaping it discards everything
                                // collected so far and fails the whole call, though folders
                                // created for earlier entries remain.
                                if (!isPathUnderDirectory(toFilename2, toFilename + relativeDir) ||
                                    !isPathUnderDirectory(toFilename2, toFilename + relativeDir + tempListClientVersionFiles[i].fileName))
                                {
                                    LogHelper.WriteError("ClientVersionManager getClientVersionFilesByVersionId 文件路径超出程序目录",
                                                         relativeDir + tempListClientVersionFiles[i].fileName);
                                    listClientVersionFiles = null;
                                    return false;
                                }

                                // Creates the entry's subfolder under the program directory if it
                                // is missing, even for files that will turn out to be up to date.
                                if (!string.IsNullOrEmpty(tempListClientVersionFiles[i].relativePath))
                                {
                                    toFilename += relativeDir;
                                    if (!Directory.Exists(toFilename))
                                    {
                                        Directory.CreateDirectory(toFilename);
                                    }
                                }

                                toFilename += tempListClientVersionFiles[i].fileName;

                                // Type 8 is handled as a folder. It is created locally and never
                                // added to the list, so it is never downloaded.
                                if ("8".Equals(tempListClientVersionFiles[i].fileType))
                                {
                                    if (!Directory.Exists(toFilename))
                                    {
                                        Directory.CreateDirectory(toFilename);
                                    }
                                }
                                else
                                {
                                    // Types 6 and 7 are queued when the local file is missing or
                                    // its MD5 differs from fileMd5. An identical file is left out.
                                    if (File.Exists(toFilename))
                                    {
                                        if (ClientVersionManager.MD5Stream(toFilename) != tempListClientVersionFiles[i].fileMd5)
                                        {
                                            listClientVersionFiles.Add(tempListClientVersionFiles[i]);
                                        }
                                    }
                                    else
                                    {
                                        listClientVersionFiles.Add(tempListClientVersionFiles[i]);
                                    }
                                }
                            }


                        }
                    }
                    // Success also covers an empty server list, in which case
                    // listClientVersionFiles is still null.
                    return true;//如果等于200，才说明是成功的
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true))
                                        .GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                                        string.Format(" {0} ", ex.Message));

                return false;
            }
        }

        /// <summary>
        /// 获取该版本 数据包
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
                                                     + HttpConfig.getConfig("ClientVersion_Mapping", HttpConfig.ClientVersion_Mapping).ToString()
                                                     + HttpConfig.getConfig("ClientVersion_GetData", HttpConfig.ClientVersion_GetData).ToString();

                string request1 = "\"versionId\":\"" + versionId + "\"";
                string request = "{" + request1 + "}";

                LogHelper.WriteDebug("ClientVersionManager ", "getClientVersionDataByVersionId request : " + request);

                string result1 = HttpService.Post1(request, url, HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(),false,50);

                LogHelper.WriteDebug("ClientVersionManager", "getClientVersionDataByVersionId response : " + result1);

                Respones respones = JsonUtil.JsonString2Object<Respones>(result1);

                if (respones.code == 200)
                {
                    // The data package list is returned as the server sent it, without filtering.
                    // If the result field is null, calling ToString throws and the call returns
                    // false.
                    listClientVersionData = JsonUtil.JsonString2Object<List<ClientVersionData>>(respones.result.ToString());

                    return true;//如果等于200，才说明是成功的
                }

                // Any non-200 code returns false with the out list still null.
                return false;
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true))
                                        .GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                                        string.Format(" {0} ", ex.Message));

                return false;
            }
        }

        /// <summary>
        /// 下载更新文件到temp目录
        /// </summary>
        /// <param name="clientVersionFiles"></param>
        /// <returns></returns>
        public static bool downloadVersionFile(ClientVersionFiles clientVersionFiles)
        {
            try
            {
                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                                                              + HttpConfig.getConfig("ClientVersion_Mapping", HttpConfig.ClientVersion_Mapping).ToString()
                                                              + HttpConfig.getConfig("ClientVersion_DownloadFile", HttpConfig.ClientVersion_DownloadFile).ToString();

                // Files are requested by their server id rather than by name.
                string request1 = "\"id\":\"" + clientVersionFiles.id + "\"";

                string request = "{" + request1 + "}";

                LogHelper.WriteDebug("ClientVersionManager ", "getClientVersionDataByVersionId request : " + request);

                int file_Length = 0;

                // Downloads land under autoUpdateTemp in the program directory and keep the
                // relative layout: relativePath plugins/ and fileName a.dll give
                // <base>autoUpdateTemp\plugins\a.dll.
                string tempDir = AppDomain.CurrentDomain.BaseDirectory + @"autoUpdateTemp\";
                string toFilename = tempDir;

                if (!string.IsNullOrEmpty(clientVersionFiles.relativePath))
                {
                    toFilename += clientVersionFiles.relativePath.Replace("/", @"\");
                }

                toFilename += clientVersionFiles.fileName;

                // The target is checked before any network traffic, so an entry whose path climbs
                // out of the temp folder fails without downloading anything.
                if (!isPathUnderDirectory(tempDir, toFilename))
                {
                    LogHelper.WriteError("ClientVersionManager downloadVersionFile 文件路径超出更新目录", toFilename);
                    return false;
                }

                // The timeout divides Check_Auth_Timeout by 1000 and rounds to the nearest whole
                // number: 2600 gives 3.1, truncated to 3, and 2400 gives 2.9, truncated to 2. The
                // helper receives the whole file entry and reports the byte count through
                // file_Length.
                if (HttpService.PostDownloadFile(request, url, HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, (int)(HttpConfig.getInteger("Check_Auth_Timeout") / 1000d + 0.5), clientVersionFiles, ref file_Length))
                {
                    // The hash is read from toFilename, so this check only works if
                    // PostDownloadFile writes the entry to that same path.
                    string md5Str = MD5Stream(toFilename);
                    // fileSize must convert to an Int32. A non-numeric value or one beyond int
                    // range throws and ends in the catch block, returning false.
                    int selfFile_Length = Convert.ToInt32(clientVersionFiles.fileSize);

                    // Both the MD5 and the reported length must match. A file that downloaded but
                    // fails either check is reported as failed and is left in the temp folder.
                    if (md5Str == clientVersionFiles.fileMd5 && file_Length == selfFile_Length)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                
                return false;
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true))
                                        .GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                                        string.Format(" {0} ", ex.Message));

                return false;
            }
    }

    }
}
