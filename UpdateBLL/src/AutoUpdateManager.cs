/*
 * Moves update files between the application root, a backup folder and a temp folder, and applies
 * version records and data statements to the databases. The root is the base directory with
 * "autoUpdate" plus a separator removed, so a process running from the root's autoUpdate subfolder
 * works on its parent; backup and temp sit under that root. File entries carry a fileType ("0"
 * root files, "1" folders, "2" database files) and each method acts only on the types it checks.
 * Every composed path passes ensureInsideFolder before any file operation, and every public method
 * logs exceptions and reports failure by returning false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using ClassLibrary.UpdateTables;
using ClassLibrary.Utilities;
using UpdateDataDAL.Utilities;
using UpdateDataDAL.TableOperation;

namespace UpdateBLL
{
   public class AutoUpdateManager
    {
       /// <summary>
       /// 确认路径位于指定目录之内
       /// </summary>
       /// <param name="baseFolder"></param>
       /// <param name="path"></param>
       private static void ensureInsideFolder(string baseFolder, string path)
       {
           // GetFullPath resolves relative parts such as .. before comparing, so a path that
           // climbs out of the folder is judged by where it really lands.
           string fullBase = Path.GetFullPath(baseFolder);
           // The trailing separator keeps a sibling such as C:\app2\x from matching base C:\app by
           // prefix alone.
           if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
           {
               fullBase += Path.DirectorySeparatorChar;
           }

           string fullPath = Path.GetFullPath(path);
           // A path passes when it starts with the base, ignoring case, or is the base folder
           // itself: C:\app gains a separator, equals C:\app\ and passes, while C:\app\..\x.txt
           // resolves to C:\x.txt and is rejected.
           if (!fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase)
               && !string.Equals(fullPath + Path.DirectorySeparatorChar, fullBase, StringComparison.OrdinalIgnoreCase))
           {
               // The IOException reaches the caller's catch block, which logs it and returns
               // false.
               throw new IOException("路径不在目录范围内: " + path);
           }
       }
       /// <summary>
       /// 备份关键文件
       /// </summary>
       /// <param name="listCurrentClientVersionFiles"></param>
       /// <returns></returns>
       public static bool backupCurrentFiles(List<ClientVersionFiles> listCurrentClientVersionFiles)
       {
           try
           {
               // Replace removes every occurrence of autoUpdate plus separator, matching case
               // exactly; for D:\shop\autoUpdate\ the root is D:\shop\ and the backup folder
               // D:\shop\backup\. The backup folder is created even when the list is null or
               // empty.
               string pathBackup = AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "") 
                   + "backup\\";

               if (!Directory.Exists(pathBackup))
               {
                   Directory.CreateDirectory(pathBackup);
               }

               if (listCurrentClientVersionFiles != null
                    && listCurrentClientVersionFiles.Count > 0)
               {
                   for (int i = 0; i < listCurrentClientVersionFiles.Count; i++)
                   {
                       string path1 = pathBackup;
                       string path2 = AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "");

                       //文件类型为0 网站根目录文件 2 数据库文件
                       if (listCurrentClientVersionFiles[i].fileType == "0"
                           || listCurrentClientVersionFiles[i].fileType == "2")
                       {
                           // relativePath has its slashes turned into backslashes and is joined to
                           // fileName with no separator, so it must end with one: bin/ plus a.dll
                           // gives root\bin\a.dll. A null relativePath puts the file directly in
                           // the root.
                           path2 = path2 
                               + (listCurrentClientVersionFiles[i].relativePath ?? "").Replace("/", "\\")
                               + listCurrentClientVersionFiles[i].fileName;
                           // The source in the root and the destination folder and file in backup
                           // are all checked before any directory is created, so a rejected entry
                           // creates nothing, though entries already handled stay backed up.
                           ensureInsideFolder(AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, ""), path2);
                           path1 += (listCurrentClientVersionFiles[i].relativePath ?? "").Replace("/", "\\");
                           ensureInsideFolder(pathBackup, path1);
                           ensureInsideFolder(pathBackup, path1 + listCurrentClientVersionFiles[i].fileName);

                           if (!Directory.Exists(path1))
                           {
                               Directory.CreateDirectory(path1);
                           }

                           path1 += listCurrentClientVersionFiles[i].fileName;

                           // An older backup copy is deleted first because File.Copy without the
                           // overwrite flag throws when the destination exists.
                           if (File.Exists(path1))
                           {
                               File.Delete(path1);
                           }

                           // A file absent from the root, such as one the update will add, is
                           // skipped, so no backup copy exists for it.
                           if (File.Exists(path2))
                           {
                               File.Copy(path2, path1);
                           }
                       }
                   }
               }

               return true;
           }
           catch (Exception ex)
           {
               // new StackFrame(true) captures this catch block's own location, so the log names
               // this method and the line of this statement rather than where the exception arose;
               // file name and line number are filled in only when debug symbols are available.
               StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }

       /// <summary>
       /// 备份数据库文件
       /// </summary>
       /// <param name="listCurrentClientVersionFiles"></param>
       /// <returns></returns>
       public static bool backupCurrentDataBaseFiles(List<ClientVersionFiles> listCurrentClientVersionFiles)
       {
           try
           {
               // Uses the same paths and checks as backupCurrentFiles but handles only type "2"
               // entries, so root files are left alone.
               string pathBackup = AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "")
                   + "backup\\";

               if (!Directory.Exists(pathBackup))
               {
                   Directory.CreateDirectory(pathBackup);
               }

               if (listCurrentClientVersionFiles != null
                    && listCurrentClientVersionFiles.Count > 0)
               {
                   for (int i = 0; i < listCurrentClientVersionFiles.Count; i++)
                   {
                       string path1 = pathBackup;
                       string path2 = AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "");

                       //文件类型为2 数据库文件
                       if (listCurrentClientVersionFiles[i].fileType == "2")
                       {
                           path2 = path2
                               + (listCurrentClientVersionFiles[i].relativePath ?? "").Replace("/", "\\")
                               + listCurrentClientVersionFiles[i].fileName;
                           ensureInsideFolder(AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, ""), path2);
                           path1 += (listCurrentClientVersionFiles[i].relativePath ?? "").Replace("/", "\\");
                           ensureInsideFolder(pathBackup, path1);
                           ensureInsideFolder(pathBackup, path1 + listCurrentClientVersionFiles[i].fileName);

                           if (!Directory.Exists(path1))
                           {
                               Directory.CreateDirectory(path1);
                           }

                           path1 += listCurrentClientVersionFiles[i].fileName;

                           if (File.Exists(path1))
                           {
                               File.Delete(path1);
                           }

                           if (File.Exists(path2))
                           {
                               File.Copy(path2, path1);
                           }
                       }
                   }
               }

               return true;
           }
           catch (Exception ex)
           {
               // Any thrown error, including a path rejected by ensureInsideFolder, is logged this
               // way and turns the result into false.
               StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
               return false;
           }
       }

       /// <summary>
       /// 回滚版本文件
       /// </summary>
       /// <param name="listCurrentClientVersionFiles"></param>
       /// <returns></returns>
       public static bool rollbackVersion(List<ClientVersionFiles> listCurrentClientVersionFiles)
       {
           try
           {
               if (listCurrentClientVersionFiles != null
                   && listCurrentClientVersionFiles.Count > 0)
               {
                   for (int i = 0; i < listCurrentClientVersionFiles.Count; i++)
                   {
                       // Copies in the opposite direction to the backups: path2 is the copy under
                       // backup and path1 the live file in the root.
                       string path1 = AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "");
                       string path2 = AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "")
                           + "backup\\";

                       //文件类型为0 网站根目录文件 2 数据库文件
                       if (listCurrentClientVersionFiles[i].fileType == "0"
                           || listCurrentClientVersionFiles[i].fileType == "2")
                       {
                           path2 = path2
                               + (listCurrentClientVersionFiles[i].relativePath ?? "").Replace("/", "\\")
                               + listCurrentClientVersionFiles[i].fileName;

                           path1 = path1
                               + (listCurrentClientVersionFiles[i].relativePath ?? "").Replace("/", "\\")
                               + listCurrentClientVersionFiles[i].fileName;

                           // Both ends are checked before the live file is touched.
                           ensureInsideFolder(AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "")
                               + "backup\\", path2);
                           ensureInsideFolder(AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, ""), path1);

                           // The live file is deleted before the backup is looked for, so an entry
                           // with no backup copy, such as a file the update added, ends with the
                           // root file removed and nothing in its place.
                           if (File.Exists(path1))
                           {
                               File.Delete(path1);
                           }

                           // No directory is created here; if the target folder is missing,
                           // File.Copy throws, the catch returns false and entries restored
                           // earlier stay restored.
                           if (File.Exists(path2))
                           {
                               File.Copy(path2, path1);
                           }
                       }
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
       /// 下载当前版本临时文件到temp目录
       /// </summary>
       /// <param name="listLatestClientVersionFiles"></param>
       /// <returns></returns>
       public static bool downloadFilesToTemp(List<ClientVersionFiles> listLatestClientVersionFiles)
       {
           try
           {
               if (listLatestClientVersionFiles != null
                       && listLatestClientVersionFiles.Count > 0)
               {
                   for (int i = 0; i < listLatestClientVersionFiles.Count; i++)
                   {
                       //如果是网站根目录文件，下载到temp目录
                       if (listLatestClientVersionFiles[i].fileType == "0")
                       {
                           // Only type "0" entries are fetched, and the first failed download
                           // returns false at once, skipping the rest of the list.
                           if (!ClientVersionManager.downloadVersionFile(listLatestClientVersionFiles[i]))
                           {
                               return false;
                           }
                       }
                   }
               }

               // A null or empty list counts as success.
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
       /// copy 文件到root 目录
       /// </summary>
       /// <param name="listLatestClientVersionFiles"></param>
       /// <returns></returns>
       public static bool copyFilesToRoot(List<ClientVersionFiles> listLatestClientVersionFiles)
       {
           try
           {
               if (listLatestClientVersionFiles != null
                       && listLatestClientVersionFiles.Count > 0)
               {
                   for (int i = 0; i < listLatestClientVersionFiles.Count; i++)
                   {
                       string path1 = AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "");
                       // path2 is the staged copy under root\temp\, at the same relative path as
                       // the live file in path1.
                       string path2 = AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "") + "temp\\";

                       //如果是网站根目录文件
                       if (listLatestClientVersionFiles[i].fileType == "0")
                       {

                           path1 = path1
                               + (listLatestClientVersionFiles[i].relativePath ?? "").Replace("/", "\\")
                               + listLatestClientVersionFiles[i].fileName;

                           path2 = path2
                               + (listLatestClientVersionFiles[i].relativePath ?? "").Replace("/", "\\")
                               + listLatestClientVersionFiles[i].fileName;

                           ensureInsideFolder(AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, ""), path1);
                           ensureInsideFolder(AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, "") + "temp\\", path2);

                           // Every type "0" file must already be staged in temp; a missing one is
                           // logged with its path and stops the loop with false, while files
                           // copied earlier stay in the root.
                           if (File.Exists(path2))
                           {
                               if (File.Exists(path1))
                               {
                                   // Deleted first because File.Copy does not overwrite by
                                   // default.
                                   File.Delete(path1);
                               }

                               // The target folder is not created here, so a file in a new folder
                               // needs that folder to exist already, for example from a type "1"
                               // entry earlier in the list.
                               File.Copy(path2, path1);
                           }
                           else
                           {
                               LogHelper.WriteError(string.
                                       Format("AutoUpdateManager copyFilesToRoot 有不存在的源文件")
                                           , path2);

                               return false;
                           }
                       }
                       else if (listLatestClientVersionFiles[i].fileType == "1")
                       {
                           // For type "1" the fileName is used as a folder name and that folder is
                           // created under the root; type "2" entries are not handled in this
                           // method.
                           path1 = path1
                             + (listLatestClientVersionFiles[i].relativePath ?? "").Replace("/", "\\")
                             + listLatestClientVersionFiles[i].fileName;

                           ensureInsideFolder(AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + Path.DirectorySeparatorChar, ""), path1);

                           if (!Directory.Exists(path1))
                           {
                               Directory.CreateDirectory(path1);
                           }
                       }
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
       /// 更新本地版本记录
       /// </summary>
       /// <param name="deleteClientSoftwareVersion"></param>
       /// <param name="addClientSoftwareVersion"></param>
       /// <param name="deleteListClientVersionFiles"></param>
       /// <param name="addListClientVersionFiles"></param>
       /// <returns></returns>
       public static bool updateClientVersionInfo(ClientSoftwareVersion deleteClientSoftwareVersion,
           ClientSoftwareVersion addClientSoftwareVersion, List<ClientVersionFiles> deleteListClientVersionFiles,
           List<ClientVersionFiles> addListClientVersionFiles)
       {
           try
           {
               string sql;
               // Both delete-and-add scripts are joined into one string and handed to a single
               // write call, so the version row and its file rows are executed together.
               sql = CUpDB_ClientSoftwareVersion_Op.DeleteAndAddSQL(deleteClientSoftwareVersion, addClientSoftwareVersion);
               sql += CUpDB_ClientVersionFiles_Op.DeleteAndAddSQL(deleteListClientVersionFiles, addListClientVersionFiles);

               // String concatenation treats a null part as empty, so this check triggers only
               // when both builders returned null or empty text.
               if (string.IsNullOrEmpty(sql))
               {
                   LogHelper.WriteError("AutoUpdateManager updateClientVersionInfo", "可执行语句为空");
                   return false;
               }
               else
               {
                   return SQLBaseOption.ClientUpdateDBWriteExecuteSql(sql);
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
       /// 获取版本数据sql
       /// </summary>
       /// <param name="listClientSoftwareVersion"></param>
       /// <param name="listClientVersionData"></param>
       /// <returns></returns>
       public static bool getCompleteExecuteStatement(List<ClientSoftwareVersion> listClientSoftwareVersion, 
           out List<ClientVersionData> listClientVersionData)
       {
           // The out list is created before the try so it is assigned on every path; the failure
           // paths replace it with null.
           listClientVersionData = new List<ClientVersionData>();

           try
           {
               if (listClientSoftwareVersion != null
                   && listClientSoftwareVersion.Count > 0)
               {
                   for (int i = 0; i < listClientSoftwareVersion.Count; i++)
                   {
                       //如果版本为需要更新数据的版本 更新数据
                       if (listClientSoftwareVersion[i].ifDataUpdate == "0")
                       {
                           List<ClientVersionData> listClientVersionDataTemp = null;

                           // Only versions whose ifDataUpdate is "0" are looked up, in list order.
                           // A lookup that succeeds with no rows adds nothing, while one that
                           // fails discards everything gathered and returns false.
                           if (ClientVersionManager.getClientVersionDataByVersionId(listClientSoftwareVersion[i].id, out listClientVersionDataTemp))
                           {
                               if (listClientVersionDataTemp != null && listClientVersionDataTemp.Count > 0)
                               {
                                   listClientVersionData.AddRange(listClientVersionDataTemp);
                               }
                           }
                           else
                           {
                               listClientVersionData = null;
                               return false;
                           }
                       }
                   }
               }

               return true;
           }
           catch (Exception ex)
           {
               StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
               LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(),
                                   sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));

               listClientVersionData = null;
               return false;
           }
       }

       /// <summary>
       /// 更新版本数据
       /// </summary>
       /// <param name="listClientVersionData"></param>
       /// <returns></returns>
       public static bool updateClientVersionData(List<ClientVersionData> listClientVersionData)
       {
           try
           {
               if (listClientVersionData != null
                   && listClientVersionData.Count > 0)
               {
                   for (int i = 0; i < listClientVersionData.Count; i++)
                   {
                       // databaseName picks the write path: RetailSysClientDB goes to
                       // WriteExecuteSql and ClientCapDB to CapDBWriteExecuteSql, and an entry
                       // with any other name is skipped without error.
                       if (listClientVersionData[i].databaseName == "RetailSysClientDB")
                       {
                           if (!SQLBaseOption.WriteExecuteSql(listClientVersionData[i].executeStatement))
                           {
                               // The first failed statement stops the loop with false, and
                               // statements already executed are not undone here.
                               return false;
                           }
                       }
                       else if (listClientVersionData[i].databaseName == "ClientCapDB")
                       {
                           if (!SQLBaseOption.CapDBWriteExecuteSql(listClientVersionData[i].executeStatement))
                           {
                               return false;
                           }
                       }

                   }
               }

               // A null or empty list counts as success.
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
    }
}
