/*
 * 自动更新程序 AutoUpdate.exe 的入口：运行在客户端的 autoUpdate\ 目录下，用 UpdateBLL 执行一次升级：
 * 取云端最新版本，备份当前文件，下载新文件到 temp\ 并复制到根目录，执行版本 SQL，记录版本；失败时回滚。
 */
using System.Collections.Generic;
using ClassLibrary.UpdateTables;
using UpdateBLL;

namespace AutoUpdate
{
    /// <summary>
    /// Runs one upgrade pass and reports the outcome only through the exit code.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Returns 0 when the client is already on the newest version or every step succeeded, and
        /// 1 when any lookup or step fails.
        /// </summary>
        public static int Main(string[] args)
        {
            ClientSoftwareVersion currentVersion, latestVersion;
            // The || chain short-circuits, so getLatestVersion runs only after a non-null current
            // version was read. It needs currentVersion.systemBit and versionType.
            if (!ClientVersionManager.getLocalhostCurrentVersion(out currentVersion) || currentVersion == null
                || !ClientVersionManager.getLatestVersion(currentVersion.systemBit, currentVersion.versionType, out latestVersion))
            {
                return 1;
            }

            // Versions are ordered by sortNumber. With current 5, a latest of 5 or 4 exits with 0
            // and nothing changed; a latest of 6 continues.
            if (latestVersion == null || latestVersion.sortNumber <= currentVersion.sortNumber)
            {
                return 0;
            }

            List<ClientSoftwareVersion> listVersion;
            List<ClientVersionFiles> listLatestFiles, listIncrementalFiles, listCurrentFiles, listDatabaseFiles;
            List<ClientVersionData> listVersionData;
            // All five lookups must succeed before any file is touched. listIncrementalFiles is
            // built from listLatestFiles and listDatabaseFiles from listCurrentFiles, so these
            // calls must keep this order.
            if (!ClientVersionManager.getIncrementalVersionById(currentVersion.id, out listVersion)
                || !ClientVersionManager.getClientVersionFilesByVersionId(latestVersion.id, out listLatestFiles)
                || !ClientVersionManager.getIncrementalClientVersionFiles(currentVersion.id, listLatestFiles, out listIncrementalFiles)
                || !ClientVersionManager.getLocalhostCurrentClientVersionFiles(currentVersion.id, out listCurrentFiles)
                || !ClientVersionManager.getDatabaseClientVersionFiles(listCurrentFiles, out listDatabaseFiles))
            {
                return 1;
            }

            // The && chain stops at the first step that returns false and skips the rest. Backups
            // run first so there is something to roll back to, and the version record is written
            // last, after files and SQL were applied.
            if (AutoUpdateManager.backupCurrentFiles(listIncrementalFiles)
                && AutoUpdateManager.backupCurrentDataBaseFiles(listDatabaseFiles)
                && AutoUpdateManager.downloadFilesToTemp(listIncrementalFiles)
                && AutoUpdateManager.copyFilesToRoot(listIncrementalFiles)
                && AutoUpdateManager.getCompleteExecuteStatement(listVersion, out listVersionData)
                && AutoUpdateManager.updateClientVersionData(listVersionData)
                && AutoUpdateManager.updateClientVersionInfo(currentVersion, latestVersion, listCurrentFiles, listLatestFiles))
            {
                return 0;
            }

            // Both rollbacks run whichever step failed, even if it failed before any copy. Their
            // results are ignored and the exit code is 1.
            AutoUpdateManager.rollbackVersion(listIncrementalFiles);
            AutoUpdateManager.rollbackVersion(listDatabaseFiles);
            return 1;
        }
    }
}
