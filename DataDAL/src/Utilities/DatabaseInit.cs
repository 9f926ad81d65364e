/*
 * 程序启动时建库：Database\ 下的 RetailSysClientDB、ClientCapDB、ClientUpdateDB 缺文件或缺表时，
 * 按各表类的 TableInfo（字段顺序即 Field1..N）用 SQLHelper.CreateTableSQL 建表；
 * 本地参数表为空时写入 AddBaseLocalPar 的基础数据，热键表为空时写入默认热键，版本表为空时写入安装版本 1.0.0.0。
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
    /// <summary>
    /// CreateDatabases creates every table first and seeds afterwards, because the seed checks
    /// query tables that do not yet exist on a first start.
    /// </summary>
    public class DatabaseInit
    {
        /// <summary>
        /// 创建缺少的数据库文件和数据表，并写入基础数据
        /// </summary>
        public static void CreateDatabases()
        {
            // CreateDirectory returns without error when the folder already exists, so repeated
            // startups reach the table step. BaseDirectory normally ends in a path separator, so
            // this names a Database folder under the application folder.
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Database");

            // Each table class is instantiated only to read its TableInfo. The three arrays
            // correspond to the three databases, which are reached through different write pools.
            TableInfo[] clientTables = { new Sys_Info().TableInfo, new SysAccount_Info().TableInfo, new SysShop_Info().TableInfo, new SysShopType_Info().TableInfo,
                new SysUser_Info().TableInfo, new SysRole_Info().TableInfo, new SysUserInRole().TableInfo, new SysGlobalParameter().TableInfo, new SysLocalParameter().TableInfo,
                new Shop_ComInfo().TableInfo, new HotKeyTable().TableInfo, new TransDetail().TableInfo, new SubTransDetail().TableInfo, new Staff_Info().TableInfo, new Area().TableInfo,
                new LogisticsDetail().TableInfo, new FrontMenu_Info().TableInfo, new FrontRoleAuthCtrl().TableInfo, new ShopCashClient().TableInfo, new UserNamePwdSave().TableInfo,
                new AssembleSplitRule().TableInfo, new ChgShiftRecord().TableInfo, new ClientChangeShifts().TableInfo, new ClientMainMenu().TableInfo, new ClientUploadNote().TableInfo,
                new CommodityCat().TableInfo, new CommonComInfo().TableInfo, new PayChannelInfo().TableInfo, new TobaccoProductShow().TableInfo, new TransChgRecord().TableInfo };
            TableInfo[] capTables = { new ComCodeCap().TableInfo, new PrintInfoCap().TableInfo, new PrtWareValue().TableInfo, new PrtformatInfo().TableInfo,
                new ScrCapLocInf().TableInfo, new PrtColumnInfo().TableInfo };
            TableInfo[] updateTables = { new ClientSoftwareVersion().TableInfo, new ClientVersionData().TableInfo, new ClientVersionFiles().TableInfo };

            // Each CREATE statement runs in its own transaction, and the bool result is not
            // examined. The loop goes on to the next table whatever one statement returns.
            foreach (TableInfo table in clientTables)
            {
                SQLBaseOption.WriteExecuteSql(CreateTableIfMissingSQL(table));
            }
            foreach (TableInfo table in capTables)
            {
                // Cap tables go through CapDBWriteExecuteSql and thus through the single
                // connection of CapDBWriteConnPool.
                SQLBaseOption.CapDBWriteExecuteSql(CreateTableIfMissingSQL(table));
            }
            foreach (TableInfo table in updateTables)
            {
                // Update-database tables go through ClientUpdateDBWriteConnPool's single write
                // connection.
                SQLBaseOption.ClientUpdateDBWriteExecuteSql(CreateTableIfMissingSQL(table));
            }

            SQLiteBaseOp sqliteDB = new SQLiteBaseOp();
            // The condition "1 = 1" matches every row, so a null result is taken to mean no rows.
            // Base parameters are then added, while a table that already returns rows is left as
            // it is.
            if (sqliteDB.GetSysLocalParameter("1 = 1") == null)
            {
                sqliteDB.AddBaseLocalPar();
            }
            // Same null check as above, so defaults are written only when the lookup returns null
            // and user-edited keys survive restarts.
            if (sqliteDB.GetHotKeyTable("1 = 1") == null)
            {
                // 默认热键：主界面（KeyType "1"）按界面和默认菜单上的提示（挂单 F11、取单 F12、取消整单 Alt+S、选会员 F6、菜单 F2-F5、新增会员 Alt+R），
                // 迷你盒子（KeyType "0"）按其热键设置页的提示只用 F1-F12，取主界面未用的 F7-F10；主界面其余未设键，在热键设置中设定
                sqliteDB.AddHotKeyTable(new List<HotKeyTable> {
                    new HotKeyTable { KeyName = "DeleteRow", KeyValue = "", KeyType = "1", KeyDesc = "删除交易信息" },
                    new HotKeyTable { KeyName = "Reset", KeyValue = "Alt+S", KeyType = "1", KeyDesc = "重置交易信息" },
                    new HotKeyTable { KeyName = "ChooseUpRow", KeyValue = "", KeyType = "1", KeyDesc = "上一行" },
                    new HotKeyTable { KeyName = "ChooseDownRow", KeyValue = "", KeyType = "1", KeyDesc = "下一行" },
                    new HotKeyTable { KeyName = "ComCost", KeyValue = "", KeyType = "1", KeyDesc = "商品成本" },
                    new HotKeyTable { KeyName = "ComPrice", KeyValue = "", KeyType = "1", KeyDesc = "商品售价" },
                    new HotKeyTable { KeyName = "ComNumber", KeyValue = "", KeyType = "1", KeyDesc = "购买数量" },
                    new HotKeyTable { KeyName = "DirectCol", KeyValue = "", KeyType = "1", KeyDesc = "直接收款" },
                    new HotKeyTable { KeyName = "QuickWechatPay", KeyValue = "", KeyType = "1", KeyDesc = "快速微信支付" },
                    new HotKeyTable { KeyName = "GoToComMan", KeyValue = "", KeyType = "1", KeyDesc = "商品管理" },
                    new HotKeyTable { KeyName = "GoToTransMan", KeyValue = "F2", KeyType = "1", KeyDesc = "交易管理" },
                    new HotKeyTable { KeyName = "GoToTobaccoLogistics", KeyValue = "F4", KeyType = "1", KeyDesc = "烟草入库" },
                    new HotKeyTable { KeyName = "GoToTobaccoProduct", KeyValue = "F3", KeyType = "1", KeyDesc = "烟草库存" },
                    new HotKeyTable { KeyName = "DiscountPrice", KeyValue = "", KeyType = "1", KeyDesc = "优惠立减" },
                    new HotKeyTable { KeyName = "HangList", KeyValue = "F11", KeyType = "1", KeyDesc = "挂单" },
                    new HotKeyTable { KeyName = "TakeList", KeyValue = "F12", KeyType = "1", KeyDesc = "取单" },
                    new HotKeyTable { KeyName = "SwToBigCom", KeyValue = "", KeyType = "1", KeyDesc = "切换为大件商品" },
                    new HotKeyTable { KeyName = "SwToSmallCom", KeyValue = "", KeyType = "1", KeyDesc = "切换为小件商品" },
                    new HotKeyTable { KeyName = "GoToTobaccoCommodityCheck", KeyValue = "F5", KeyType = "1", KeyDesc = "卷烟盘点" },
                    new HotKeyTable { KeyName = "AddMember", KeyValue = "Alt+R", KeyType = "1", KeyDesc = "新增会员" },
                    new HotKeyTable { KeyName = "FindMember", KeyValue = "F6", KeyType = "1", KeyDesc = "查询会员" },
                    new HotKeyTable { KeyName = "OpenHook", KeyValue = "F7", KeyType = "0", KeyDesc = "授权码截取开关" },
                    new HotKeyTable { KeyName = "MiniBoxLstTimPrt", KeyValue = "F8", KeyType = "0", KeyDesc = "打印最新交易" },
                    new HotKeyTable { KeyName = "MiniBoxLstTimRedictPrt", KeyValue = "F9", KeyType = "0", KeyDesc = "打印最新重定向" },
                    new HotKeyTable { KeyName = "UpdateScrCapWhdl", KeyValue = "F10", KeyType = "0", KeyDesc = "刷新截取句柄" } });
            }
            // The version row is checked and added through CUpDB_ClientSoftwareVersion_Op,
            // separately from the SQLiteBaseOp instance used for the two checks above.
            if (CUpDB_ClientSoftwareVersion_Op.Get("1 = 1") == null)
            {
                // 安装版本 1.0.0.0（id "1"）
                CUpDB_ClientSoftwareVersion_Op.Add(new List<ClientSoftwareVersion> { new ClientSoftwareVersion { id = "1", majorNumber = 1, secondaryNumber = 0, internalNumber = 0,
                    reviseNumber = 0, sortNumber = 1, ifFileUpdate = "1", ifDataUpdate = "1", ifRegisterUpdate = "1", systemBit = "64", versionType = "1", softwareName = "零售终端",
                    mainDescription = "1.0.0.0", publicTime = "20000101000000", oldestVersion = 1 } });
            }
        }

        /// <summary>
        /// Makes table creation repeatable on existing databases by turning the builder's statement
        /// into CREATE TABLE IF NOT EXISTS.
        /// </summary>
        private static string CreateTableIfMissingSQL(TableInfo table)
        {
            // The match is case- and space-sensitive. For example, "create table Area (" becomes
            // "create table if not exists Area (", but "CREATE TABLE Area (" would pass unchanged
            // and fail once Area exists, so the write call would return false.
            return SQLHelper.CreateTableSQL(table).Replace("create table ", "create table if not exists ");
        }
    }
}
