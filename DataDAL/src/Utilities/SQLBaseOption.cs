/*
 * Static write helpers for the three local SQLite databases. Each method takes a connection from a
 * write pool, runs its SQL inside one transaction, commits, and reports success as a bool instead
 * of throwing. WriteExecuteSql and the three import methods use SQLiteWriteConnPool, while
 * CapDBWriteExecuteSql and ClientUpdateDBWriteExecuteSql use the cap and client update write
 * pools. The import methods delete rows with caller-supplied SQL and then insert a list with a
 * parameterised statement, so deletion and insertion commit or roll back together. Any connection
 * obtained is handed back to its own pool in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace DataDAL.Utilities
{
    public class SQLBaseOption
    {
        //写入执行动态sql语句
        public static bool WriteExecuteSql(String sqlStr)
        {
            // Declared before try so finally can clean up whatever was created before a failure.
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteTransaction trans = null;
            // Becomes 1 only after BeginTransaction succeeds, so catch rolls back a transaction
            // that exists. A failure in GetConnection or BeginTransaction skips the rollback.
            int nBeginTransaction = 0;
            try
            {
                //创建SQLiteCommand对象
                cmd = new SQLiteCommand();
                //获取写连接池
                conn = SQLiteWriteConnPool.Instance.GetConnection();
                //conn错误
                if (conn == null)
                {
                    // No connection: report failure. finally still disposes cmd, and there is
                    // nothing to release.
                    return false;
                }
                //创建事务
                trans = conn.BeginTransaction();
                nBeginTransaction = 1;
                //command关联conn
                cmd.Connection = conn;

                //批更新
                cmd.CommandText = sqlStr;
                // A SQLite transaction belongs to its connection, so this statement runs inside
                // trans even though cmd.Transaction is not set. System.Data.SQLite executes each
                // statement of a semicolon-separated CommandText, so a batch commits or rolls back
                // as one.
                cmd.ExecuteNonQuery();

                trans.Commit();
                return true;

            }
            catch
            {
                // Errors from the SQL or from Commit end here. The exception is discarded and the
                // caller only sees false.
                if (1 == nBeginTransaction)
                    trans.Rollback();
                return false;
            }
            finally
            {
                //连接池归还连接
                if (conn != null)
                {
                    // finally also runs after the return statements, so the connection goes back
                    // to the write pool on success and on failure.
                    SQLiteWriteConnPool.Instance.ReleaseConnection(conn);
                }
                //释放对象
                if (cmd != null)
                {
                    // Command and transaction are disposed after the connection is handed back;
                    // neither is reused.
                    cmd.Dispose();
                }
                if (trans != null)
                {
                    trans.Dispose();
                }
            }

        }

        /// <summary>
        /// Replaces commodity rows: deleteStr runs first, then each item of List_CommodityInfo is
        /// inserted, all in one transaction. For example, if a delete of 200 rows is followed by
        /// 150 inserts and the 150th fails, everything rolls back, the 200 rows remain and the
        /// method returns false.
        /// </summary>
        public static bool WriteExecuteSqlByImport(String deleteStr, List<ClassLibrary.TableStructure.Shop_ComInfo> List_CommodityInfo)
        {
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteTransaction trans = null;
            int nBeginTransaction = 0;
            try
            {
                //创建SQLiteCommand对象
                cmd = new SQLiteCommand();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImport"), "获取命令行");

                //获取写连接池
                conn = SQLiteWriteConnPool.Instance.GetConnection();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImport"), "获取数据库连接");
                //conn错误
                if (conn == null)
                {
                    return false;
                }
                // Here the connection is attached before the transaction starts, unlike in
                // WriteExecuteSql. Either order puts the statements on conn and therefore inside
                // trans.
                cmd.Connection = conn;
                //创建事务
                trans = conn.BeginTransaction();
                nBeginTransaction = 1;

                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImport"), "开启事务");

                //批删除DELETE语句
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImport"), "删除sql语句执行开始");
                cmd.CommandText = deleteStr;
                // nRetrun is only used for the log line as the number of rows affected by the
                // delete.
                int nRetrun = cmd.ExecuteNonQuery();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImport"), string.Format("删除sql语句执行结束,更新数量={0}", nRetrun.ToString()));

                //批导入INSERT
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImport"), "导入sql语句执行开始");
                // Null or empty list: no inserts are made, but the delete still commits. The
                // method then just clears the matched rows and returns true.
                if (List_CommodityInfo != null)
                {
                    if (List_CommodityInfo.Count > 0)
                    {
                        // The VALUES list names no columns, so the 34 parameters must stay in the
                        // table's column order; a new Shop_ComInfo column needs a parameter at the
                        // same position. The text is set once and reused for each row.
                        cmd.CommandText = "insert into Shop_ComInfo values (@ComCode, @AccountID, @ComName, @PinYinCode, @ComCost, @ComPrice, @ComMemPrice, @ComType, @ComNumber, @ComQuality, @ComDesc, @ComPicAddr, @LastEditBy, @IsRule, @ComSize, @ComUnit, @ComArea, @LastEditTime, @ShopID, @CID, @CreateTime, @shortCode, @comUpperLimit, @comLowerLimit, @comAutoUpperLimit, @comAutoLowerLimit, @stockAutoWarningStatus, @channelLocked, @chainLocked, @frequency, @brand, @packing, @manufacturer, @tag)";

                        int i = 0;
                        for (i = 0; i < List_CommodityInfo.Count; i++)
                        {
                            // Clears the previous row's bindings so each execution binds only this
                            // row's 34 values.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@ComCode", List_CommodityInfo[i].ComCode);
                            cmd.Parameters.AddWithValue("@AccountID", List_CommodityInfo[i].AccountID);
                            cmd.Parameters.AddWithValue("@ComName", List_CommodityInfo[i].ComName);
                            // Nullable text fields are stored as empty strings. ComCode, AccountID
                            // and ComName above are bound exactly as the entity holds them.
                            cmd.Parameters.AddWithValue("@PinYinCode", List_CommodityInfo[i].PinYinCode == null ? "" : List_CommodityInfo[i].PinYinCode);
                            cmd.Parameters.AddWithValue("@ComCost", List_CommodityInfo[i].ComCost);
                            cmd.Parameters.AddWithValue("@ComPrice", List_CommodityInfo[i].ComPrice);
                            cmd.Parameters.AddWithValue("@ComMemPrice", List_CommodityInfo[i].ComMemPrice);
                            cmd.Parameters.AddWithValue("@ComType", List_CommodityInfo[i].ComType == null ? "" : List_CommodityInfo[i].ComType);
                            cmd.Parameters.AddWithValue("@ComNumber", List_CommodityInfo[i].ComNumber);
                            cmd.Parameters.AddWithValue("@ComQuality", List_CommodityInfo[i].ComQuality == null ? "" : List_CommodityInfo[i].ComQuality);
                            cmd.Parameters.AddWithValue("@ComDesc", List_CommodityInfo[i].ComDesc == null ? "" : List_CommodityInfo[i].ComDesc);
                            cmd.Parameters.AddWithValue("@ComPicAddr", List_CommodityInfo[i].ComPicAddr == null ? "" : List_CommodityInfo[i].ComPicAddr);
                            cmd.Parameters.AddWithValue("@LastEditBy", List_CommodityInfo[i].LastEditBy == null ? "" : List_CommodityInfo[i].LastEditBy);
                            cmd.Parameters.AddWithValue("@IsRule", List_CommodityInfo[i].IsRule == null ? "" : List_CommodityInfo[i].IsRule);
                            cmd.Parameters.AddWithValue("@ComSize", List_CommodityInfo[i].ComSize == null ? "" : List_CommodityInfo[i].ComSize);
                            cmd.Parameters.AddWithValue("@ComUnit", List_CommodityInfo[i].ComUnit == null ? "" : List_CommodityInfo[i].ComUnit);
                            cmd.Parameters.AddWithValue("@ComArea", List_CommodityInfo[i].ComArea == null ? "" : List_CommodityInfo[i].ComArea);
                            // A missing LastEditTime or CreateTime gets a fixed 14-digit timestamp
                            // string instead of an empty one.
                            cmd.Parameters.AddWithValue("@LastEditTime", List_CommodityInfo[i].LastEditTime == null ? "20000101000000" : List_CommodityInfo[i].LastEditTime);
                            cmd.Parameters.AddWithValue("@ShopID", List_CommodityInfo[i].ShopID == null ? "" : List_CommodityInfo[i].ShopID);
                            cmd.Parameters.AddWithValue("@CID", List_CommodityInfo[i].CID == null ? "" : List_CommodityInfo[i].CID);
                            cmd.Parameters.AddWithValue("@CreateTime", List_CommodityInfo[i].CreateTime == null ? "20000101000000" : List_CommodityInfo[i].CreateTime);
                            cmd.Parameters.AddWithValue("@shortCode", List_CommodityInfo[i].shortCode == null ? "" : List_CommodityInfo[i].shortCode);
                            // An upper limit of 0 is stored as 10000000: comUpperLimit 0 becomes
                            // 10000000 while 50 stays 50. The lower limits keep 0.
                            cmd.Parameters.AddWithValue("@comUpperLimit", List_CommodityInfo[i].comUpperLimit == 0 ? 10000000 : List_CommodityInfo[i].comUpperLimit);
                            cmd.Parameters.AddWithValue("@comLowerLimit", List_CommodityInfo[i].comLowerLimit);
                            cmd.Parameters.AddWithValue("@comAutoUpperLimit", List_CommodityInfo[i].comAutoUpperLimit == 0 ? 10000000 : List_CommodityInfo[i].comAutoUpperLimit);
                            cmd.Parameters.AddWithValue("@comAutoLowerLimit", List_CommodityInfo[i].comAutoLowerLimit);
                            cmd.Parameters.AddWithValue("@stockAutoWarningStatus", List_CommodityInfo[i].stockAutoWarningStatus == null ? "" : List_CommodityInfo[i].stockAutoWarningStatus);
                            cmd.Parameters.AddWithValue("@channelLocked", List_CommodityInfo[i].channelLocked);
                            cmd.Parameters.AddWithValue("@chainLocked", List_CommodityInfo[i].chainLocked);
                            cmd.Parameters.AddWithValue("@frequency", List_CommodityInfo[i].frequency);
                            cmd.Parameters.AddWithValue("@brand", List_CommodityInfo[i].brand == null ? "" : List_CommodityInfo[i].brand);
                            cmd.Parameters.AddWithValue("@packing", List_CommodityInfo[i].packing == null ? "" : List_CommodityInfo[i].packing);
                            cmd.Parameters.AddWithValue("@manufacturer", List_CommodityInfo[i].manufacturer == null ? "" : List_CommodityInfo[i].manufacturer);
                            cmd.Parameters.AddWithValue("@tag", List_CommodityInfo[i].tag == null ? "" : List_CommodityInfo[i].tag);

                            // One statement per row. A failure jumps to catch, and the rollback
                            // undoes this row, the earlier rows and the delete.
                            cmd.ExecuteNonQuery();
                        }
                        // After the loop i equals the list count, so an import of 150 items logs
                        // 150.
                        ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImport"), string.Format("导入sql语句执行结束,更新数量={0}", i.ToString()));
                    }
                }
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImport"), "导入sql语句执行结束");

                trans.Commit();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSql"), "提交事务");
                return true;

            }
            catch (System.Exception ex)
            {
                // Only the exception message is logged; the caller gets false.
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("WriteExecuteSqlByImport"), string.Format("导入sql语句执行时报错, ex={0}", ex.Message));
                if (1 == nBeginTransaction)
                    trans.Rollback();
                return false;
            }
            finally
            {
                //连接池归还连接
                if (conn != null)
                {
                    // Returned on both outcomes so the next writer on SQLiteWriteConnPool can get
                    // the connection.
                    SQLiteWriteConnPool.Instance.ReleaseConnection(conn);
                }
                //释放对象
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (trans != null)
                {
                    trans.Dispose();
                }
            }

        }

        /// <summary>
        /// Same delete-then-insert transaction as WriteExecuteSqlByImport, applied to
        /// AssembleSplitRule rows. A null or empty list leaves just the committed delete.
        /// </summary>
        public static bool WriteExecuteSqlByImportForAssembleSplitRule(String deleteStr, List<ClassLibrary.TableStructure.AssembleSplitRule> List_AssembleSplitRule)
        {
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteTransaction trans = null;
            int nBeginTransaction = 0;
            try
            {
                //创建SQLiteCommand对象
                cmd = new SQLiteCommand();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForAssembleSplitRule"), "获取命令行");

                //获取写连接池
                conn = SQLiteWriteConnPool.Instance.GetConnection();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForAssembleSplitRule"), "获取数据库连接");
                //conn错误
                if (conn == null)
                {
                    return false;
                }
                cmd.Connection = conn;
                //创建事务
                trans = conn.BeginTransaction();
                nBeginTransaction = 1;

                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForAssembleSplitRule"), "开启事务");

                //批删除DELETE语句
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForAssembleSplitRule"), "删除sql语句执行开始");
                cmd.CommandText = deleteStr;
                int nRetrun = cmd.ExecuteNonQuery();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForAssembleSplitRule"), string.Format("删除sql语句执行结束,更新数量={0}", nRetrun.ToString()));

                //批导入INSERT
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForAssembleSplitRule"), "导入sql语句执行开始");
                if (List_AssembleSplitRule != null)
                {
                    if (List_AssembleSplitRule.Count > 0)
                    {
                        // Five positional values that must match AssembleSplitRule's column order.
                        // No field gets a default; each is bound as the entity holds it.
                        cmd.CommandText = "insert into AssembleSplitRule values (@id, @accountId, @bigComCode, @number, @smallComCode)";

                        int i = 0;
                        for (i = 0; i < List_AssembleSplitRule.Count; i++)
                        {
                            // Per-row reset so the five parameters are not added on top of the
                            // previous row's.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@id", List_AssembleSplitRule[i].id);
                            cmd.Parameters.AddWithValue("@accountId", List_AssembleSplitRule[i].accountId);
                            cmd.Parameters.AddWithValue("@bigComCode", List_AssembleSplitRule[i].bigComCode);
                            cmd.Parameters.AddWithValue("@number", List_AssembleSplitRule[i].number);
                            cmd.Parameters.AddWithValue("@smallComCode", List_AssembleSplitRule[i].smallComCode);

                            cmd.ExecuteNonQuery();
                        }
                        // i equals List_AssembleSplitRule.Count here and is logged as the inserted
                        // count.
                        ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForAssembleSplitRule"), string.Format("导入sql语句执行结束,更新数量={0}", i.ToString()));
                    }
                }
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForAssembleSplitRule"), "导入sql语句执行结束");

                trans.Commit();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForAssembleSplitRule"), "提交事务");
                return true;

            }
            catch (System.Exception ex)
            {
                // Any failure in the delete, an insert or the commit is logged by message and
                // undone by the rollback below.
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("WriteExecuteSqlByImportForAssembleSplitRule"), string.Format("导入sql语句执行时报错, ex={0}", ex.Message));
                if (1 == nBeginTransaction)
                    trans.Rollback();
                return false;
            }
            finally
            {
                //连接池归还连接
                if (conn != null)
                {
                    SQLiteWriteConnPool.Instance.ReleaseConnection(conn);
                }
                //释放对象
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (trans != null)
                {
                    trans.Dispose();
                }
            }

        }

        /// <summary>
        /// Same pattern for TobaccoProductShow: deleteStr and all inserts commit or roll back
        /// together, and the method returns false instead of throwing.
        /// </summary>
        public static bool WriteExecuteSqlByImportForTobaccoProductShow(String deleteStr, List<ClassLibrary.TableStructure.TobaccoProductShow> List_TobaccoProductShow)
        {
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteTransaction trans = null;
            int nBeginTransaction = 0;
            try
            {
                //创建SQLiteCommand对象
                cmd = new SQLiteCommand();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForTobaccoProductShow"), "获取命令行");

                //获取写连接池
                conn = SQLiteWriteConnPool.Instance.GetConnection();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForTobaccoProductShow"), "获取数据库连接");
                //conn错误
                if (conn == null)
                {
                    return false;
                }
                cmd.Connection = conn;
                //创建事务
                trans = conn.BeginTransaction();
                nBeginTransaction = 1;

                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForTobaccoProductShow"), "开启事务");

                //批删除DELETE语句
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForTobaccoProductShow"), "删除sql语句执行开始");
                cmd.CommandText = deleteStr;
                int nRetrun = cmd.ExecuteNonQuery();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForTobaccoProductShow"), string.Format("删除sql语句执行结束,更新数量={0}", nRetrun.ToString()));

                //批导入INSERT
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForTobaccoProductShow"), "导入sql语句执行开始");
                if (List_TobaccoProductShow != null)
                {
                    if (List_TobaccoProductShow.Count > 0)
                    {
                        // Seventeen positional values in the table's column order. Unlike the
                        // commodity import, no null or zero is replaced, so each value goes in as
                        // the entity holds it.
                        cmd.CommandText = "insert into TobaccoProductShow values (@id, @accountId, @shortCode, @bigComCode, @smallComCode, @comName, @comprehensiveStockNum, @bigStockNum, @smallStockNum, @bigCost, @smallCost, @bigPrice, @smallPrice, @bigCostTotal, @bigPriceTotal, @bigProfitTotal, @pinYinCode)";

                        int i = 0;
                        for (i = 0; i < List_TobaccoProductShow.Count; i++)
                        {
                            // Clears the previous row's seventeen bindings before binding this
                            // row.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@id", List_TobaccoProductShow[i].id);
                            cmd.Parameters.AddWithValue("@accountId", List_TobaccoProductShow[i].accountId);
                            cmd.Parameters.AddWithValue("@shortCode", List_TobaccoProductShow[i].shortCode);
                            cmd.Parameters.AddWithValue("@bigComCode", List_TobaccoProductShow[i].bigComCode);
                            cmd.Parameters.AddWithValue("@smallComCode", List_TobaccoProductShow[i].smallComCode);
                            cmd.Parameters.AddWithValue("@comName", List_TobaccoProductShow[i].comName);
                            cmd.Parameters.AddWithValue("@comprehensiveStockNum", List_TobaccoProductShow[i].comprehensiveStockNum);
                            cmd.Parameters.AddWithValue("@bigStockNum", List_TobaccoProductShow[i].bigStockNum);
                            cmd.Parameters.AddWithValue("@smallStockNum", List_TobaccoProductShow[i].smallStockNum);
                            cmd.Parameters.AddWithValue("@bigCost", List_TobaccoProductShow[i].bigCost);
                            cmd.Parameters.AddWithValue("@smallCost", List_TobaccoProductShow[i].smallCost);
                            cmd.Parameters.AddWithValue("@bigPrice", List_TobaccoProductShow[i].bigPrice);
                            cmd.Parameters.AddWithValue("@smallPrice", List_TobaccoProductShow[i].smallPrice);
                            cmd.Parameters.AddWithValue("@bigCostTotal", List_TobaccoProductShow[i].bigCostTotal);
                            cmd.Parameters.AddWithValue("@bigPriceTotal", List_TobaccoProductShow[i].bigPriceTotal);
                            cmd.Parameters.AddWithValue("@bigProfitTotal", List_TobaccoProductShow[i].bigProfitTotal);
                            cmd.Parameters.AddWithValue("@pinYinCode", List_TobaccoProductShow[i].pinYinCode);

                            // Each insert joins trans. If row 10 of 20 fails, rows 1 to 9 and the
                            // delete are rolled back as well.
                            cmd.ExecuteNonQuery();
                        }
                        ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForTobaccoProductShow"), string.Format("导入sql语句执行结束,更新数量={0}", i.ToString()));
                    }
                }
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForTobaccoProductShow"), "导入sql语句执行结束");

                trans.Commit();
                ClassLibrary.Utilities.LogHelper.WriteDebug(string.Format("WriteExecuteSqlByImportForTobaccoProductShow"), "提交事务");
                return true;

            }
            catch (System.Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("WriteExecuteSqlByImportForTobaccoProductShow"), string.Format("导入sql语句执行时报错, ex={0}", ex.Message));
                if (1 == nBeginTransaction)
                    trans.Rollback();
                return false;
            }
            finally
            {
                //连接池归还连接
                if (conn != null)
                {
                    // Hands the connection back to SQLiteWriteConnPool whether the import
                    // committed or rolled back.
                    SQLiteWriteConnPool.Instance.ReleaseConnection(conn);
                }
                //释放对象
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (trans != null)
                {
                    trans.Dispose();
                }
            }

        }

        /// <summary>
        /// Same single-statement transaction as WriteExecuteSql, run on the cap database.
        /// CapDBWriteConnPool holds one connection, so while another caller has it, GetConnection
        /// waits in 20 ms steps before this method can proceed.
        /// </summary>
        public static bool CapDBWriteExecuteSql(String sqlStr)
        {
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteTransaction trans = null;
            int nBeginTransaction = 0;
            try
            {
                //创建SQLiteCommand对象
                cmd = new SQLiteCommand();
                //获取写连接池
                conn = DataDAL.Utilities.CapInfoDBPool.CapDBWriteConnPool.Instance.GetConnection();
                //conn错误
                if (conn == null)
                {
                    return false;
                }
                //创建事务
                trans = conn.BeginTransaction();
                nBeginTransaction = 1;
                //command关联conn
                cmd.Connection = conn;

                //批更新
                cmd.CommandText = sqlStr;
                // Runs on conn inside trans, since the transaction belongs to the connection; a
                // multi-statement string commits as one.
                cmd.ExecuteNonQuery();

                trans.Commit();
                return true;

            }
            catch
            {
                // Rollback only when the transaction was started; the error is swallowed and false
                // returned.
                if (1 == nBeginTransaction)
                    trans.Rollback();
                return false;
            }
            finally
            {
                //连接池归还连接
                if (conn != null)
                {
                    // Releasing here lets a caller waiting in CapDBWriteConnPool's polling loop
                    // continue.
                    DataDAL.Utilities.CapInfoDBPool.CapDBWriteConnPool.Instance.ReleaseConnection(conn);
                }
                //释放对象
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (trans != null)
                {
                    trans.Dispose();
                }
            }

        }

        /// <summary>
        /// Same single-statement transaction for the client update database.
        /// ClientUpdateDBWriteConnPool's one connection is shared, so a concurrent caller waits
        /// until this method releases it.
        /// </summary>
        public static bool ClientUpdateDBWriteExecuteSql(String sqlStr)
        {
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteTransaction trans = null;
            int nBeginTransaction = 0;
            try
            {
                //创建SQLiteCommand对象
                cmd = new SQLiteCommand();
                //获取写连接池
                conn = DataDAL.Utilities.ClientUpdateDBPool.ClientUpdateDBWriteConnPool.Instance.GetConnection();
                //conn错误
                if (conn == null)
                {
                    return false;
                }
                //创建事务
                trans = conn.BeginTransaction();
                nBeginTransaction = 1;
                //command关联conn
                cmd.Connection = conn;

                //批更新
                cmd.CommandText = sqlStr;
                // Executes inside trans via the shared connection; an exception here leads to
                // rollback and false.
                cmd.ExecuteNonQuery();

                trans.Commit();
                return true;

            }
            catch
            {
                // Undo only a transaction that was actually begun; the exception itself is not
                // reported.
                if (1 == nBeginTransaction)
                    trans.Rollback();
                return false;
            }
            finally
            {
                //连接池归还连接
                if (conn != null)
                {
                    // Returning the connection here is what lets any caller polling in
                    // ClientUpdateDBWriteConnPool get it.
                    DataDAL.Utilities.ClientUpdateDBPool.ClientUpdateDBWriteConnPool.Instance.ReleaseConnection(conn);
                }
                //释放对象
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (trans != null)
                {
                    trans.Dispose();
                }
            }

        }
    }
}
