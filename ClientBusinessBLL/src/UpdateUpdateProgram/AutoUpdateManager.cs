/*
 * Backs up, downloads, installs and rolls back the files of a client update, walking a list of
 * version-file entries. Types 6 and 7 are handled as files, and copyFilesToRoot also creates
 * folders for type 8. Each path is joined from the program folder, the entry's relativePath with
 * slashes turned into backslashes, and its fileName. isPathUnderDirectory checks that path before
 * anything is deleted or copied. Sources come from autoUpdateTemp for the copy and from
 * autoUpdateBackup for rollback, so backupCurrentFiles has to run before any rollback. Each step
 * returns false at the first bad entry or exception.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using ClassLibrary.Utilities;
using ClassLibrary.UpdateTables;

namespace ClientBusinessBLL.UpdateUpdateProgram
{
    public class AutoUpdateManager
    {
        /// <summary>
        /// Both paths are made absolute, which resolves .. segments, before a case-insensitive
        /// prefix test; the added trailing separator stops C:\app2\x from matching base C:\app, and
        /// the base folder itself, written without a trailing separator, does not count as inside.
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
        /// 备份当前版本的文件
        /// </summary>
        /// <param name="listCurrentClientVersionFiles"></param>
        /// <returns></returns>
        public static bool backupCurrentFiles(List<ClientVersionFiles> listCurrentClientVersionFiles)
        {
            try
            {
                // The folder name is appended straight to BaseDirectory, which therefore has to
                // end with a separator.
                string backupTempDir = AppDomain.CurrentDomain.BaseDirectory + @"autoUpdateBackup\";

                if (!Directory.Exists(backupTempDir))
                {
                    Directory.CreateDirectory(backupTempDir);
                }

                //备份该版本所有受影响的文件到autoUpdateBackup文件夹下
                if (listCurrentClientVersionFiles != null)
                {
                    if (listCurrentClientVersionFiles.Count > 0)
                    {
                        for (int i = 0; i < listCurrentClientVersionFiles.Count; i++)
                        {
                            string toFilename = backupTempDir;

                            string fromFilename = AppDomain.CurrentDomain.BaseDirectory;

                            // Entries of any other type are skipped during backup.
                            if (listCurrentClientVersionFiles[i].fileType == "6" ||
                                listCurrentClientVersionFiles[i].fileType == "7")
                            {
                                // relativePath is joined directly to fileName, so it needs a
                                // trailing slash when set; e.g. lib/x/ and a.dll give
                                // <base>lib\x\a.dll, backed up as
                                // <base>autoUpdateBackup\lib\x\a.dll, and a null relativePath
                                // means the program folder itself.
                                fromFilename += (listCurrentClientVersionFiles[i].relativePath ?? "").Replace("/", @"\") + listCurrentClientVersionFiles[i].fileName;

                                toFilename += (listCurrentClientVersionFiles[i].relativePath ?? "").Replace("/", @"\");
                                // The source must stay inside the program folder, and both the
                                // target folder and the target file inside the backup folder; one
                                // failing entry aborts the run, and copies made for earlier
                                // entries stay.
                                if (!isPathUnderDirectory(AppDomain.CurrentDomain.BaseDirectory, fromFilename) ||
                                    !isPathUnderDirectory(backupTempDir, toFilename) ||
                                    !isPathUnderDirectory(backupTempDir, toFilename + listCurrentClientVersionFiles[i].fileName))
                                {
                                    LogHelper.WriteError("AutoUpdateManager backupCurrentFiles 文件路径超出程序目录", fromFilename);
                                    return false;
                                }
                                if (!Directory.Exists(toFilename))
                                {
                                    Directory.CreateDirectory(toFilename);
                                }
                                toFilename += listCurrentClientVersionFiles[i].fileName;
                                if (File.Exists(toFilename))
                                {
                                    // An older backup copy is removed first because File.Copy
                                    // without overwrite throws when the target exists.
                                    File.Delete(toFilename);
                                }

                                // When the current file is missing nothing is copied, so after the
                                // deletion above that entry has no backup at all.
                                if (File.Exists(fromFilename))
                                {
                                    File.Copy(fromFilename, toFilename);
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Frame 0 of a trace built from the current frame is this method, so the log names
                // its file, method and line.
                StackFrame sf = new StackTrace(new StackFrame(true))
                                        .GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                                        string.Format(" {0} ", ex.Message));

                return false;
            }

        }

        /// <summary>
        /// 恢复之前当前版本
        /// </summary>
        /// <param name="listCurrentClientVersionFiles"></param>
        /// <returns></returns>
        public static bool rollbackVersion(List<ClientVersionFiles> listCurrentClientVersionFiles)
        {
            try
            {
                if (listCurrentClientVersionFiles != null)
                {
                    if (listCurrentClientVersionFiles.Count > 0)
                    {
                        for (int i = 0; i < listCurrentClientVersionFiles.Count; i++)
                        {
                            string fromFilename = AppDomain.CurrentDomain.BaseDirectory;

                            // Declared inside the loop because it is extended with += below; this
                            // way each entry starts again from the plain backup folder.
                            string backupTempDir = AppDomain.CurrentDomain.BaseDirectory + @"autoUpdateBackup\";

                            if (listCurrentClientVersionFiles[i].fileType == "6" ||
                                listCurrentClientVersionFiles[i].fileType == "7")
                            {
                                // The unextended backup folder is kept for the containment check
                                // below.
                                string backupBaseDir = backupTempDir;
                                backupTempDir += (listCurrentClientVersionFiles[i].relativePath ?? "").Replace("/", @"\") + listCurrentClientVersionFiles[i].fileName;
                                fromFilename += (listCurrentClientVersionFiles[i].relativePath ?? "").Replace("/", @"\") + listCurrentClientVersionFiles[i].fileName;

                                if (!isPathUnderDirectory(AppDomain.CurrentDomain.BaseDirectory, fromFilename) ||
                                    !isPathUnderDirectory(backupBaseDir, backupTempDir))
                                {
                                    LogHelper.WriteError("AutoUpdateManager rollbackVersion 文件路径超出程序目录", fromFilename);
                                    return false;
                                }

                                if (File.Exists(fromFilename))
                                {
                                    // The current file is removed before restoring, so an entry
                                    // with no backup copy ends up absent from the program folder.
                                    File.Delete(fromFilename);
                                }

                                if (File.Exists(backupTempDir))
                                {
                                    // A copy without overwrite succeeds here because the target
                                    // was just deleted.
                                    File.Copy(backupTempDir, fromFilename);
                                }
                            }
                        }
                    }
                }

                return true;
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
        /// //下载本次要更新的文件到autoUpdateTemp文件夹中
        /// </summary>
        /// <param name="listLatestClientVersionFiles"></param>
        /// <returns></returns>
        public static bool downloadFilesToTemp(List<ClientVersionFiles> listLatestClientVersionFiles)
        {
            try
            {
                if (listLatestClientVersionFiles != null)
                {
                    if (listLatestClientVersionFiles.Count > 0)
                    {
                        for (int i = 0; i < listLatestClientVersionFiles.Count; i++)
                        {
                            // Types other than 6 and 7 are not downloaded.
                            if ("6".Equals(listLatestClientVersionFiles[i].fileType) ||
                                "7".Equals(listLatestClientVersionFiles[i].fileType))
                            {
                                // Stops at the first failed download and returns false; files
                                // fetched for earlier entries are not removed here.
                                if (!ClientVersionManager.downloadVersionFile(listLatestClientVersionFiles[i]))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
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
        /// 拷贝文件到更新目录
        /// </summary>
        /// <param name="listLatestClientVersionFiles"></param>
        /// <returns></returns>
        public static bool copyFilesToRoot(List<ClientVersionFiles> listLatestClientVersionFiles)
        {
            try
            {
                if (listLatestClientVersionFiles != null)
                {
                    if (listLatestClientVersionFiles.Count > 0)
                    {
                        for (int i = 0; i < listLatestClientVersionFiles.Count; i++)
                        {
                            string toFilename = AppDomain.CurrentDomain.BaseDirectory;

                            // Sources are read from autoUpdateTemp, with the same relative layout
                            // as their targets in the program folder.
                            string fromFilename = AppDomain.CurrentDomain.BaseDirectory + @"autoUpdateTemp\";

                            if (listLatestClientVersionFiles[i].fileType == "6" ||
                                listLatestClientVersionFiles[i].fileType == "7")
                            {
                                toFilename += (listLatestClientVersionFiles[i].relativePath ?? "").Replace("/", @"\") + listLatestClientVersionFiles[i].fileName;
                                fromFilename += (listLatestClientVersionFiles[i].relativePath ?? "").Replace("/", @"\") + listLatestClientVersionFiles[i].fileName;

                                // The target must stay inside the program folder and the source
                                // inside autoUpdateTemp.
                                if (!isPathUnderDirectory(AppDomain.CurrentDomain.BaseDirectory, toFilename) ||
                                    !isPathUnderDirectory(AppDomain.CurrentDomain.BaseDirectory + @"autoUpdateTemp\", fromFilename))
                                {
                                    LogHelper.WriteError("AutoUpdateManager copyFilesToRoot 文件路径超出程序目录", toFilename);
                                    return false;
                                }

                                if (File.Exists(fromFilename))
                                {
                                    // The old program file is deleted first because this File.Copy
                                    // does not overwrite.
                                    if (File.Exists(toFilename))
                                    {
                                        File.Delete(toFilename);
                                    }

                                    // File.Copy does not create folders, so a type 8 entry has to
                                    // come before any file placed in a new folder; otherwise the
                                    // copy throws and the method returns false.
                                    File.Copy(fromFilename, toFilename);
                                }
                                else
                                {
                                    // A missing source file aborts the install, and files replaced
                                    // for earlier entries stay replaced.
                                    LogHelper.WriteError(string.Format("AutoUpdateManager copyFilesToRoot 有不存在的源文件"), fromFilename);
                                    return false;
                                }
                            }
                            else if(listLatestClientVersionFiles[i].fileType=="8")
                            {
                                //文件夹
                                toFilename += (listLatestClientVersionFiles[i].relativePath ?? "").Replace("/", @"\") + listLatestClientVersionFiles[i].fileName;

                                // Folder entries only create the directory and are checked against
                                // the same program-folder rule as files.
                                if (!isPathUnderDirectory(AppDomain.CurrentDomain.BaseDirectory, toFilename))
                                {
                                    LogHelper.WriteError("AutoUpdateManager copyFilesToRoot 文件夹路径超出程序目录", toFilename);
                                    return false;
                                }
                               
                                if (!Directory.Exists(toFilename))
                                {
                                    Directory.CreateDirectory(toFilename);
                                }
                            }

                        }
                    }
                }

                return true;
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
