/*
 * 程序启动时建库：Database\ 下的 RetailSysClientDB、ClientCapDB、ClientUpdateDB 缺文件或缺表时，
 * 按各表类的 TableInfo（字段顺序即 Field1..N）用 SQLHelper.CreateTableSQL 建表；
 * 本地参数表为空时写入 AddBaseLocalPar 的基础数据，版本表为空时写入安装版本 1.0.0.0。
 */
using System;
using System.Collections.Generic;
using System.IO;
using ClassLibrary.CapTable;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.UpdateTables;
using DataDAL.TableOperation;
using DataDAL.TableOperation.ClientUpDBOperation;

namespace DataDAL.Utilities
{
    public class DatabaseInit
    {
        /// <summary>
        /// 创建缺少的数据库文件和数据表，并写入基础数据
        /// </summary>
        public static void CreateDatabases()
        {
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Database");

            TableInfo[] clientTables = { new Sys_Info().TableInfo, new SysAccount_Info().TableInfo, new SysShop_Info().TableInfo, new SysShopType_Info().TableInfo,
                new SysUser_Info().TableInfo, new SysRole_Info().TableInfo, new SysUserInRole().TableInfo, new SysGlobalParameter().TableInfo, new SysLocalParameter().TableInfo,
                new Shop_ComInfo().TableInfo, new HotKeyTable().TableInfo, new TransDetail().TableInfo, new SubTransDetail().TableInfo, new Staff_Info().TableInfo, new Area().TableInfo,
                new LogisticsDetail().TableInfo, new FrontMenu_Info().TableInfo, new FrontRoleAuthCtrl().TableInfo, new ShopCashClient().TableInfo, new UserNamePwdSave().TableInfo,
                new AssembleSplitRule().TableInfo, new ChgShiftRecord().TableInfo, new ClientChangeShifts().TableInfo, new ClientMainMenu().TableInfo, new ClientUploadNote().TableInfo,
                new CommodityCat().TableInfo, new CommonComInfo().TableInfo, new PayChannelInfo().TableInfo, new TobaccoProductShow().TableInfo, new TransChgRecord().TableInfo };
            TableInfo[] capTables = { new ComCodeCap().TableInfo, new PrintInfoCap().TableInfo, new PrtWareValue().TableInfo, new PrtformatInfo().TableInfo,
                new ScrCapLocInf().TableInfo, new PrtColumnInfo().TableInfo };
            TableInfo[] updateTables = { new ClientSoftwareVersion().TableInfo, new ClientVersionData().TableInfo, new ClientVersionFiles().TableInfo };

            foreach (TableInfo table in clientTables)
            {
                SQLBaseOption.WriteExecuteSql(CreateTableIfMissingSQL(table));
            }
            foreach (TableInfo table in capTables)
            {
                SQLBaseOption.CapDBWriteExecuteSql(CreateTableIfMissingSQL(table));
            }
            foreach (TableInfo table in updateTables)
            {
                SQLBaseOption.ClientUpdateDBWriteExecuteSql(CreateTableIfMissingSQL(table));
            }

            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            if (sqliteDB.GetSysLocalParameter("1 = 1") == null)
            {
                sqliteDB.AddBaseLocalPar();
            }
            if (CUpDB_ClientSoftwareVersion_Op.Get("1 = 1") == null)
            {
                // 安装版本 1.0.0.0（id "1"）
                CUpDB_ClientSoftwareVersion_Op.Add(new List<ClientSoftwareVersion> { new ClientSoftwareVersion { id = "1", majorNumber = 1, secondaryNumber = 0, internalNumber = 0,
                    reviseNumber = 0, sortNumber = 1, ifFileUpdate = "1", ifDataUpdate = "1", ifRegisterUpdate = "1", systemBit = "64", versionType = "1", softwareName = "零售终端",
                    mainDescription = "1.0.0.0", publicTime = "20000101000000", oldestVersion = 1 } });
            }
        }

        private static string CreateTableIfMissingSQL(TableInfo table)
        {
            return SQLHelper.CreateTableSQL(table).Replace("create table ", "create table if not exists ");
        }
    }
}
