/*
 * DataDAL 的测试：三个库在测试输出目录（AppDomain.BaseDirectory，DatabaseInfo 的路径）下的 Database\，
 * 夹具先删掉旧库文件，再由 DatabaseInit.CreateDatabases 按表类重建。连接池是进程内单例，
 * 用到本地库的测试都放进 "Database" 集合。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClassLibrary.CapTable;
using ClassLibrary.Entities;
using ClassLibrary.HotKey;
using ClassLibrary.TableStructure;
using DataDAL.Entities;
using DataDAL.TableOperation;
using DataDAL.TableOperation.CapDBOperation;
using DataDAL.TableOperation.ClientUpDBOperation;
using DataDAL.Utilities;
using WindowsFormsUI2.HotKeyForm;
using WindowsFormsUI2.MiniBoxForm;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit creates one fixture for the whole "Database" collection before its first test. Every
    /// test in the collection then shares the databases built here, along with whatever earlier
    /// tests wrote into them.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            DatabaseInfo info = new DatabaseInfo();
            // Each property is a connection string starting with "Data Source=", which DbFile
            // strips to get the file path.
            foreach (string dataSource in new[] { info.GetSQLiteDBServerPATH, info.GetCaptureInfoDBPATH, info.GetClientUpdateDBPATH })
            {
                // Removing the old files first makes CreateDatabases build all three databases
                // from scratch, so the seeded values asserted below are fresh.
                if (File.Exists(DataDALTests.DbFile(dataSource))) File.Delete(DataDALTests.DbFile(dataSource));
            }
            DatabaseInit.CreateDatabases();
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }

    [Collection("Database")]
    public class DataDALTests
    {
        /// <summary>
        /// Expects the connection string to start with exactly "Data Source=" and to hold nothing
        /// after the path.
        /// </summary>
        internal static string DbFile(string dataSource) => dataSource.Substring("Data Source=".Length);

        /// <summary>
        /// Every transaction built here belongs to account "T1" and has customerPayTotal equal to
        /// transTotal. The sums below therefore add only the given totals and fees.
        /// </summary>
        private static TransDetail Trans(string code, double total, double fee) => new TransDetail { clientTransCode = code, accountId = "T1", clientId = "C1", transTotal = total,
            customerPayTotal = total, fee = fee, payChannel = "amount", createUserName = "u1", clientCreateTime = "20240101120000", transState = "1", isRefund = "00" };

        private static Shop_ComInfo Com(string code, double price) => new Shop_ComInfo { ComCode = code, AccountID = "A1", ComName = "商品" + code, ComPrice = price,
            LastEditTime = "20240101120000", CreateTime = "20240101120000" };

        [Fact]
        public void CreateDatabases_MakesThreeFilesWithLocalParametersAndInstalledVersion()
        {
            DatabaseInfo info = new DatabaseInfo();
            Assert.True(File.Exists(DbFile(info.GetSQLiteDBServerPATH)) && File.Exists(DbFile(info.GetCaptureInfoDBPATH)) && File.Exists(DbFile(info.GetClientUpdateDBPATH)));
            // Local parameter "14" must be seeded with the value "0".
            Assert.Equal("0", new SQLiteBaseOp().GetSysLocalParameterByID(new SysLocalParameter { ParID = "14" }).ParValue);
            // The condition carries its own ordering and limit, so the row with the lowest
            // sortNumber counts as the installed version. Its four number parts must join to
            // 1.0.0.0.
            ClassLibrary.UpdateTables.ClientSoftwareVersion version = CUpDB_ClientSoftwareVersion_Op.Get("1 = 1 order by sortNumber limit 1")[0];
            Assert.Equal("1.0.0.0", string.Format("{0}.{1}.{2}.{3}", version.majorNumber, version.secondaryNumber, version.internalNumber, version.reviseNumber));
            CapDB_PrtformatInfo_Op cap = new CapDB_PrtformatInfo_Op();
            // A write and a read by PrtID in the capture database show that its tables were
            // created.
            Assert.True(cap.Add(new PrtformatInfo { PrtID = "P1", AccountID = "A1" }));
            Assert.Equal("A1", cap.GetByID(new PrtformatInfo { PrtID = "P1" }).AccountID);
        }

        [Fact]
        public void MissingTable_IsCreatedAgain_AndTakesInsertUpdateReadDelete()
        {
            // The row count is taken before the drop. Running CreateDatabases again must recreate
            // only the missing Staff_Info table and must not add parameter rows a second time.
            int parameters = new SQLiteBaseOp().GetSysLocalParameter("1 = 1").Count;
            Assert.True(SQLBaseOption.WriteExecuteSql(SQLHelper.DropTableSQL("Staff_Info")));
            DatabaseInit.CreateDatabases();

            SQLiteBaseOp op = new SQLiteBaseOp();
            Assert.Equal(parameters, op.GetSysLocalParameter("1 = 1").Count);
            Staff_Info staff = new Staff_Info { StaffID = "S1", AccountID = "A1", StaffName = "张三", StaffPhone = "13800000000" };
            Assert.True(op.AddStaff_Info(staff));
            staff.StaffName = "李四";
            Assert.True(op.UpdateStaff_Info(staff));
            // The read by StaffID and AccountID must return the updated name.
            Assert.Equal("李四", op.GetStaff_InfoByID(new Staff_Info { StaffID = "S1", AccountID = "A1" }).StaffName);
            Assert.True(op.DeleteStaff_Info(new List<Staff_Info> { staff }));
            // After the delete, the read gives an object with a null name rather than null.
            Assert.Null(op.GetStaff_InfoByID(staff).StaffName);
        }

        [Fact]
        public void ImportCommodityInfo_ReplacesAllRows()
        {
            // The first import leaves 2 rows. The second import of one row leaves only that row,
            // so earlier rows, including other tests' rows, do not survive.
            Assert.True(SQLite_Shop_ComInfo_Op.importCommodityInfo(new List<Shop_ComInfo> { Com("C1", 5), Com("C2", 6) }));
            Assert.Equal(2, new SQLiteBaseOp().GetCommodityInfo("1 = 1").Count);
            Assert.True(SQLite_Shop_ComInfo_Op.importCommodityInfo(new List<Shop_ComInfo> { Com("C3", 7.5) }));
            Shop_ComInfo only = Assert.Single(new SQLiteBaseOp().GetCommodityInfo("1 = 1"));
            Assert.Equal("C3", only.ComCode);
            // The price 7.5 must come back unrounded as a double.
            Assert.Equal(7.5, only.ComPrice);
        }

        [Fact]
        public void TransDetail_CountsAndSums_AndEmptyResults()
        {
            SQLiteBaseOp op = new SQLiteBaseOp();
            // The totals are 10.5 + 20 = 30.5 and the fees 0.5 + 1 = 1.5.
            Assert.True(op.AddTransDetail(new List<TransDetail> { Trans("T1-1", 10.5, 0.5), Trans("T1-2", 20, 1) }));
            Assert.Equal("2", op.GetTransDetailCount("accountId = 'T1'", "clientTransCode"));
            Assert.Equal(30.5, double.Parse(op.GetTransDetailSum("accountId = 'T1'", "transTotal")));
            string total, fee;
            // The count comes back as the return value, and the total and fee sums come back
            // through the out parameters.
            Assert.Equal("2", op.GetTransDetailCntSumTalSumFee("accountId = 'T1'", out total, out fee));
            Assert.Equal(1.5, double.Parse(fee));

            // With no match, the list read and the read by id both give null. The combined
            // count/sum call gives "0" for the count and for the total instead.
            Assert.Null(op.GetTransDetail("accountId = 'none'"));
            Assert.Null(op.GetTransDetailByID("none"));
            Assert.Equal("0", op.GetTransDetailCntSumTalSumFee("accountId = 'none'", out total, out fee));
            Assert.Equal("0", total);
        }

        [Fact]
        public void CreateDatabases_SeedsEveryHotkeyTheSettingsFormsLookUp()
        {
            // 热键设置窗体从缓存（登录后由 KeyType "1" 的行建立）按名取每个热键，缺一个就记日志并关闭
            GlobalVar.Instance.SetCacheHotKey(new ClientBusinessBLL.ClientBLLBaseOp().GetHotKeyTableByKeyType("1")
                .Select(r => new HotKey { KeyName = r.KeyName, Key = r.KeyValue, KeyExplain = r.KeyDesc }).ToList());
            // Building the form is the check itself: a form that found every hotkey is still
            // undisposed.
            using (SetLocalHotKey_Form form = new SetLocalHotKey_Form("A1", "u1", "S1", null))
            {
                Assert.False(form.IsDisposed);
            }
            // 迷你盒子的设置页从悬浮头的缓存（KeyType "0" 的行）按名取四个热键
            using (MiniBox_Head_Form head = new MiniBox_Head_Form("A1", "u1", "S1", null, null, "C1"))
            {
                // The head form's cache is wrapped in a HotKeyManager so each of the four names
                // can be looked up; every one must resolve.
                HotKeyManager box = new HotKeyManager { List_HotKey = head.GetCacheHotKey() };
                Assert.All(new[] { "OpenHook", "MiniBoxLstTimPrt", "MiniBoxLstTimRedictPrt", "UpdateScrCapWhdl" }, name => Assert.NotNull(box.IfExistKeyName(name)));
            }
        }
    }
}
