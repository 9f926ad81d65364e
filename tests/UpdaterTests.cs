/*
 * Runs the client updater AutoUpdate.exe in a separate application domain whose base folder is
 * root\autoUpdate\, against a CloudServer started from seed.json with extra version rows added by
 * each test. RunUpdate builds the local version database, the two data databases and a.txt under
 * the temporary root, adds the cloud rows for a newer version, runs the updater and returns its
 * exit code. The tests then read the files, the backup and the database rows directly. Dispose
 * removes the added cloud rows under the state lock, stops the server and deletes the whole
 * temporary folder.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using ClassLibrary.UpdateTables;
using ClassLibrary.Utilities;
using Newtonsoft.Json.Linq;
using UpdateDataDAL.TableOperation;
using UpdateDataDAL.Utilities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The updater's start (AutoUpdate.exe) run in its own application domain from the autoUpdate\
    /// folder of a temporary client folder, against the cloud stand-in.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// A unique folder for every test instance, which Dispose deletes recursively.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "updater" + Guid.NewGuid().ToString("N"));
        private readonly CloudServer.Server server = CloudServer.Server.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
        /// <summary>
        /// Keeps every row added to the server, because the server's state is shared, so Dispose
        /// can take them out again.
        /// </summary>
        private readonly List<JObject> cloudRows = new List<JObject>();

        public void Dispose()
        {
            lock (server.State)
            {
                // JToken.Remove detaches each row from its parent collection in the state.
                cloudRows.ForEach(r => r.Remove());
            }
            server.Stop();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Local version "cur" (sortNumber 100) with a.txt; the cloud's "new" (101) changes a.txt, adds
        /// the folder plugins with b.txt (or a b.txt the cloud can't serve), and has SQL for both databases.
        /// </summary>
        private int RunUpdate(string versionType, bool servesB)
        {
            string updateDir = UpdaterFolder();
            Directory.CreateDirectory(Path.Combine(root, "Database"));
            Directory.CreateDirectory(Path.Combine(root, "cloud"));
            // The local a.txt holds "old", while the cloud folder serves "new" for it and "added"
            // for b.txt.
            File.WriteAllText(Path.Combine(root, "a.txt"), "old");
            File.WriteAllText(Path.Combine(root, "cloud", "a.txt"), "new");
            File.WriteAllText(Path.Combine(root, "cloud", "b.txt"), "added");

            // versionType differs between the tests ("t1", "t2") and prefixes the cloud file and
            // data row ids, so each test's ids are distinct.
            ClientSoftwareVersion current = new ClientSoftwareVersion { id = "cur", sortNumber = 100, ifDataUpdate = "1", systemBit = "64", versionType = versionType, publicTime = "20240601100000" };
            List<ClientVersionFiles> currentFiles = new List<ClientVersionFiles> { new ClientVersionFiles { id = "cur-a", versionId = "cur", sortNumber = 1, fileType = "0", relativePath = "", fileName = "a.txt", versionNo = 1 } };
            // Creates both version tables from their TableInfo and stores the current version with
            // its single file row, cur-a.
            Execute("ClientUpdateDB", SQLHelper.CreateTableSQL(current.TableInfo) + SQLHelper.CreateTableSQL(currentFiles[0].TableInfo)
                + CUpDB_ClientSoftwareVersion_Op.DeleteAndAddSQL(null, current) + CUpDB_ClientVersionFiles_Op.DeleteAndAddSQL(null, currentFiles));
            Execute("RetailSysClientDB", "CREATE TABLE Sys_Info (SysInfoID TEXT, SysVersion TEXT); INSERT INTO Sys_Info VALUES ('2', '1.0.0.1');");
            Execute("ClientCapDB", "CREATE TABLE CapNote (note TEXT);");

            lock (server.State)
            {
                Cloud("versions", current, null);
                // The newer version has the higher sortNumber, 101, against the current version's
                // 100.
                Cloud("versions", new ClientSoftwareVersion { id = "new", sortNumber = 101, ifDataUpdate = "0", systemBit = "64", versionType = versionType, publicTime = "20240701100000" }, null);
                Cloud("versionFiles", new ClientVersionFiles { id = versionType + "a", versionId = "new", sortNumber = 1, fileType = "0", relativePath = "", fileName = "a.txt", versionNo = 2 }, "a.txt");
                Cloud("versionFiles", new ClientVersionFiles { id = versionType + "p", versionId = "new", sortNumber = 2, fileType = "1", relativePath = "", fileName = "plugins", versionNo = 1 }, null);
                // Without servesB the row points at missing.txt, which does not exist, so it gets
                // an empty MD5 and size "0" and the download cannot succeed.
                Cloud("versionFiles", new ClientVersionFiles { id = versionType + "b", versionId = "new", sortNumber = 3, fileType = "0", relativePath = "plugins/", fileName = "b.txt", versionNo = 1 }, servesB ? "b.txt" : "missing.txt");
                Cloud("versionData", new ClientVersionData { id = versionType + "d1", versionId = "new", databaseName = "RetailSysClientDB", executeStatement = "UPDATE Sys_Info SET SysVersion = '1.0.0.2' WHERE SysInfoID = '2'" }, null);
                Cloud("versionData", new ClientVersionData { id = versionType + "d2", versionId = "new", databaseName = "ClientCapDB", executeStatement = "INSERT INTO CapNote VALUES ('1.0.0.2')" }, null);
            }

            AppDomain domain = UpdaterDomain(updateDir);
            try
            {
                // ExecuteAssembly returns the updater's exit code; the tests expect 0 for success
                // and 1 for rollback.
                return domain.ExecuteAssembly(updateDir + "AutoUpdate.exe");
            }
            finally
            {
                // Unloading in finally frees the domain even when the updater throws.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>root\autoUpdate\ with the updater and its libraries, as the client folder holds it.</summary>
        private string UpdaterFolder()
        {
            // The trailing separator is needed because callers append file names directly.
            string updateDir = Path.Combine(root, "autoUpdate") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(updateDir);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                // Copies the libraries, their .config files and the updater itself from the test
                // output folder.
                if (file.EndsWith(".dll") || file.EndsWith(".dll.config") || file.EndsWith("AutoUpdate.exe"))
                {
                    File.Copy(file, updateDir + Path.GetFileName(file));
                }
            }
            return updateDir;
        }

        private static AppDomain UpdaterDomain(string updateDir)
        {
            // The updater domain uses the test host's configuration file, so it reads the same
            // settings as the tests.
            return AppDomain.CreateDomain("AutoUpdate", null, new AppDomainSetup { ApplicationBase = updateDir, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile });
        }

        /// <summary>A row of the cloud stand-in; a file row is served from root\cloud\ with its MD5 and size.</summary>
        private void Cloud(string name, object row, string file)
        {
            JObject obj = JObject.FromObject(row);
            if (file != null)
            {
                FileInfo info = new FileInfo(Path.Combine(root, "cloud", file));
                // A file row carries the absolute path it is served from, plus its MD5 and length;
                // a missing file gets "" and "0".
                obj["path"] = info.FullName;
                obj["fileMd5"] = info.Exists ? MyMD5.Encrypt(info) : "";
                obj["fileSize"] = info.Exists ? info.Length.ToString() : "0";
            }
            cloudRows.Add(server.State.Add(name, obj));
        }

        private string Execute(string database, string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(root, "Database", database)))
            {
                conn.Open();
                // ExecuteScalar runs all the statements and returns the first column of the first
                // row, or null when there are no rows; opening the connection creates the file if
                // it does not exist.
                object result = new SQLiteCommand(sql, conn).ExecuteScalar();
                return result == null ? null : result.ToString();
            }
        }

        [Fact]
        public void UpdateReplacesAndAddsFilesRunsVersionSqlAndRecordsTheVersion()
        {
            Assert.Equal(0, RunUpdate("t1", true));

            Assert.Equal("new", File.ReadAllText(Path.Combine(root, "a.txt")));
            Assert.Equal("added", File.ReadAllText(Path.Combine(root, "plugins", "b.txt")));
            // The replaced a.txt is kept in root\backup with its old contents.
            Assert.Equal("old", File.ReadAllText(Path.Combine(root, "backup", "a.txt")));
            Assert.Equal("1.0.0.2", Execute("RetailSysClientDB", "SELECT SysVersion FROM Sys_Info"));
            Assert.Equal("1.0.0.2", Execute("ClientCapDB", "SELECT note FROM CapNote"));
            // Only the new version row remains in the version table.
            Assert.Equal("new|101", Execute("ClientUpdateDB", "SELECT group_concat(id || '|' || sortNumber) FROM ClientSoftwareVersion"));
            Assert.Equal("a.txt2,plugins1,b.txt1", Execute("ClientUpdateDB", "SELECT group_concat(fileName || versionNo) FROM (SELECT * FROM ClientVersionFiles WHERE versionId = 'new' ORDER BY sortNumber)"));
            // cur-a is gone, leaving the new version's three file rows in sortNumber order.
            Assert.Equal("3", Execute("ClientUpdateDB", "SELECT count(*) FROM ClientVersionFiles"));
        }

        [Fact]
        public void AWriteThatCouldNotOpenTheDatabase_LeavesTheNextWriteWorking()
        {
            AppDomain domain = UpdaterDomain(UpdaterFolder());
            try
            {
                // The static method runs inside the updater domain, so its result comes back
                // through SetData and GetData rather than through shared fields.
                domain.DoCallBack(UpdaterDomainWrites.WriteBeforeAndAfterTheDatabaseFolderIsMade);
                // "False True": the first write failed and the second succeeded.
                Assert.Equal("False True", domain.GetData("writes"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void FailedDownloadRollsBackAndKeepsTheVersion()
        {
            // Exit code 1: the failed b.txt download undoes the whole update, so files, data and
            // version rows stay as they were.
            Assert.Equal(1, RunUpdate("t2", false));

            Assert.Equal("old", File.ReadAllText(Path.Combine(root, "a.txt")));
            Assert.False(File.Exists(Path.Combine(root, "plugins", "b.txt")));
            Assert.Equal("1.0.0.1", Execute("RetailSysClientDB", "SELECT SysVersion FROM Sys_Info"));
            Assert.Equal("cur", Execute("ClientUpdateDB", "SELECT group_concat(id) FROM ClientSoftwareVersion"));
            Assert.Equal("cur-a", Execute("ClientUpdateDB", "SELECT group_concat(id) FROM ClientVersionFiles"));
        }
    }

    /// <summary>Runs in the updater's domain, which has no CloudServer for UpdaterTests' fields.</summary>
    internal static class UpdaterDomainWrites
    {
        /// <summary>The first write finds no Database folder, the second finds it.</summary>
        internal static void WriteBeforeAndAfterTheDatabaseFolderIsMade()
        {
            // Runs before root\Database exists, so it is expected to return false.
            bool first = SQLBaseOption.ClientUpdateDBWriteExecuteSql("CREATE TABLE Note (a TEXT)");
            // ".." from root\autoUpdate\ is root, so this makes root\Database, the folder
            // RunUpdate writes its databases into.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Database"));
            // The result string is "False True" when the second write works.
            AppDomain.CurrentDomain.SetData("writes", first + " " + SQLBaseOption.ClientUpdateDBWriteExecuteSql("CREATE TABLE Note (a TEXT)"));
        }
    }
}
