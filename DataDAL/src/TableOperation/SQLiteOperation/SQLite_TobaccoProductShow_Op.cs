/*
 * Reads and writes TobaccoProductShow rows in SQLite. The write methods (Add, Update and the list
 * form of Delete) build one SQL statement per item as text, join the statements into a single
 * batch and pass it to SQLBaseOption.WriteExecuteSql. The read methods take a connection from
 * SQLiteConnPool, run a query, map each row to a TobaccoProductShow by column name, and release
 * the connection in a finally block. Each single-object overload checks its argument, wraps it in
 * a one-element list and calls the list overload. Bad input and exceptions caught inside the try
 * blocks are logged through LogHelper and show up as false, null, an empty string or "0" defaults.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.TableStructure;
using DataDAL.Utilities;
using System.Diagnostics;
using ClassLibrary.Utilities;
using System.Data.SQLite;

namespace DataDAL.TableOperation.SQLiteOperation
{
    /// <summary>
    /// All members are static and the class keeps no fields, so its methods can be called in any
    /// order. The read methods share only the connections handed out by SQLiteConnPool.
    /// </summary>
    public class SQLite_TobaccoProductShow_Op
    {
        /// <summary>
        /// Escapes text for use inside a single-quoted SQL literal by doubling each apostrophe, so
        /// it's becomes it''s and the literal closes where intended. A null value becomes the empty
        /// string, which means a null field is written as '' and never as NULL.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region Add
        /// <summary>
        /// 新增列表数据
        /// </summary>
        /// <param name="List_TobaccoProductShow">TobaccoProductShow类型列表</param>
        /// <returns>是否成功标志</returns>
        public static bool Add(List<TobaccoProductShow> List_TobaccoProductShow)
        {
            // A null or empty list writes nothing. The method logs the call and returns false
            // before any SQL is built.
            if (List_TobaccoProductShow == null || List_TobaccoProductShow.Count <= 0)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                // The StackFrame of the current method supplies the file name, method name and
                // line number for the log prefix. Without debug symbols the file name is null and
                // the line number is 0.
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");

                return false;
            }

            string sql = "";

            // Each item supplies its own table name, column list and value list. The columns from
            // SQLHelper.FieldsString and the values from GetAllValues must therefore match in
            // count and order for the INSERT to be valid.
            foreach (TobaccoProductShow item in List_TobaccoProductShow)
            {
                sql = sql + "INSERT INTO " + item.TableInfo.TableName + " ( " + SQLHelper.FieldsString(item.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + item.GetAllValues() + " ) ;" + "\r\n";
            }
            // Removes the final "\r\n" so the batch ends with a semicolon; two items give "INSERT
            // ... ;\r\nINSERT ... ;". The list is known to be non-empty here, so the string is
            // long enough for Substring.
            sql = sql.Substring(0, sql.Length - 2);
            // The whole batch goes to WriteExecuteSql as one string, and whatever it returns is
            // the method's result.
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// 新增对象
        /// </summary>
        /// <param name="tobaccoProductShow">TobaccoProductShow类型对象</param>
        /// <returns>是否成功标志</returns>
        public static bool Add(TobaccoProductShow tobaccoProductShow)
        {
            // Only null is rejected here. A non-null object is wrapped in a one-element list so
            // that the list overload does the SQL work.
            if (tobaccoProductShow == null)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");

                return false;
            }
            List<TobaccoProductShow> List_TobaccoProductShow = new List<TobaccoProductShow>();
            List_TobaccoProductShow.Add(tobaccoProductShow);
            return Add(List_TobaccoProductShow);
        }
        #endregion

        #region importTobaccoProductShowInfo
        public static bool importTobaccoProductShowInfo(List<TobaccoProductShow> List_TobaccoProductShow)
        {
            // The list is passed on without a null or count check. The first argument comes from
            // SQLHelper.SimpleDeleteSQL with the table TobaccoProductShow and the condition 1=1,
            // which is true for every row. How the two arguments are executed together is left to
            // WriteExecuteSqlByImportForTobaccoProductShow.
            return SQLBaseOption.WriteExecuteSqlByImportForTobaccoProductShow(SQLHelper.SimpleDeleteSQL("TobaccoProductShow", "1=1"), List_TobaccoProductShow);
        }
        #endregion

        #region Delete
        /// <summary>
        /// 删除列表数据
        /// </summary>
        /// <param name="List_TobaccoProductShow">TobaccoProductShow类型列表</param>
        /// <returns>是否成功标志</returns>
        public static bool Delete(List<TobaccoProductShow> List_TobaccoProductShow)
        {
            if (List_TobaccoProductShow == null || List_TobaccoProductShow.Count <= 0)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");

                return false;
            }

            string sql = "";

            foreach (TobaccoProductShow item in List_TobaccoProductShow)
            {
                // Rows are matched on the column named by Field1 against the item's id, escaped by
                // Quote. An item with a null id therefore produces WHERE ... = ''. Each statement
                // ends with a semicolon, "\r\n" and a trailing space.
                sql = sql + "DELETE FROM " + item.TableInfo.TableName + " WHERE " + item.Field1.Name + " = '" + Quote(item.id) + "';\r\n ";
            }
            // Drops the last two characters, the line feed and the trailing space, so the final
            // statement keeps its semicolon.
            sql = sql.Substring(0, sql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(sql);
        }
        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="tobaccoProductShow">TobaccoProductShow类型对象</param>
        /// <returns>是否成功标志</returns>
        public static bool Delete(TobaccoProductShow tobaccoProductShow)
        {
            // Unlike the list overload, this overload also rejects an empty id, so a single-object
            // delete never targets an empty key.
            if (tobaccoProductShow == null || string.IsNullOrEmpty(tobaccoProductShow.id))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");

                return false;
            }
            List<TobaccoProductShow> List_TobaccoProductShow = new List<TobaccoProductShow>();
            List_TobaccoProductShow.Add(tobaccoProductShow);
            return Delete(List_TobaccoProductShow);
        }

        /// <summary>
        /// 按条件删除
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>是否成功标志</returns>
        public static bool Delete(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或空" + " ");

                return false;
            }

            // The condition goes to SimpleDeleteSQL unchanged as SQL text, with the literal table
            // name TobaccoProductShow rather than one taken from TableInfo. Callers must escape
            // any values they embed in it. The empty check above keeps a blank condition from
            // reaching this call.
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("TobaccoProductShow", condition));
        }
        #endregion

        #region Update

        /// <summary>
        /// 修改列表数据
        /// </summary>
        /// <param name="List_TobaccoProductShow">TobaccoProductShow类型列表</param>
        /// <returns>是否成功标志</returns>
        public static bool Update(List<TobaccoProductShow> List_TobaccoProductShow)
        {
            if (List_TobaccoProductShow == null || List_TobaccoProductShow.Count <= 0)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");

                return false;
            }

            string sql = "";
            // Each item becomes one UPDATE that sets Field2 through Field17 in order. Field1 and
            // id appear only in the WHERE clause, so the key itself is never changed.
            foreach (TobaccoProductShow item in List_TobaccoProductShow)
            {
                sql = sql + "UPDATE " + item.TableInfo.TableName + " SET ";
                // Text columns are wrapped in single quotes and escaped with Quote. A null
                // property is stored as an empty string.
                sql = sql + item.Field2.Name + " = '" + Quote(item.accountId) + "',";
                sql = sql + item.Field3.Name + " = '" + Quote(item.shortCode) + "',";
                sql = sql + item.Field4.Name + " = '" + Quote(item.bigComCode) + "',";
                sql = sql + item.Field5.Name + " = '" + Quote(item.smallComCode) + "',";
                sql = sql + item.Field6.Name + " = '" + Quote(item.comName) + "',";
                // Numeric values are appended without quotes in their default ToString form, so a
                // comprehensiveStockNum of 12.5 appears as "= 12.5,".
                sql = sql + item.Field7.Name + " = " + item.comprehensiveStockNum + ",";
                sql = sql + item.Field8.Name + " = " + item.bigStockNum + ",";
                sql = sql + item.Field9.Name + " = " + item.smallStockNum + ",";
                sql = sql + item.Field10.Name + " = " + item.bigCost + ",";
                sql = sql + item.Field11.Name + " = " + item.smallCost + ",";
                sql = sql + item.Field12.Name + " = " + item.bigPrice + ",";
                sql = sql + item.Field13.Name + " = " + item.smallPrice + ",";
                sql = sql + item.Field14.Name + " = " + item.bigCostTotal + ",";
                sql = sql + item.Field15.Name + " = " + item.bigPriceTotal + ",";
                sql = sql + item.Field16.Name + " = " + item.bigProfitTotal + ",";
                // The last assignment has no trailing comma because the WHERE clause follows
                // directly.
                sql = sql + item.Field17.Name + " = '" + Quote(item.pinYinCode) + "'";
                sql = sql + " WHERE " + item.Field1.Name + " = '" + Quote(item.id) + "' ;" + "\r\n";
            }
            // Removes the closing "\r\n" of the last statement, as in Add, leaving the batch
            // ending in " ;".
            sql = sql.Substring(0, sql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// 修改对象
        /// </summary>
        /// <param name="tobaccoProductShow">TobaccoProductShow类型对象</param>
        /// <returns>是否成功标志</returns>
        public static bool Update(TobaccoProductShow tobaccoProductShow)
        {
            // Only null is checked here. An object with an empty id still produces an UPDATE whose
            // WHERE clause compares against ''.
            if (tobaccoProductShow == null)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");

                return false;
            }
            List<TobaccoProductShow> List_TobaccoProductShow = new List<TobaccoProductShow>();
            List_TobaccoProductShow.Add(tobaccoProductShow);
            return Update(List_TobaccoProductShow);
        }
        #endregion

        #region GetByID
        /// <summary>
        /// 通过ID查找放回一个对象
        /// </summary>
        /// <param name="input_tobaccoProductShow">带有id的TobaccoProductShow类型对象</param>
        /// <returns>一个TobaccoProductShow类型对象</returns>
        public static TobaccoProductShow GetByID(TobaccoProductShow input_tobaccoProductShow)
        {
            // Invalid input, a missing row and a caught exception all return null, so callers
            // cannot tell them apart by the result.
            if (input_tobaccoProductShow == null || string.IsNullOrEmpty(input_tobaccoProductShow.id))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或关键字段缺失" + " ");

                return null;
            }

            string sql = "";

            // The id is bound as the @id parameter rather than spliced into the text, which is why
            // it does not go through Quote.
            sql = "SELECT * FROM " + input_tobaccoProductShow.TableInfo.TableName + " WHERE " + input_tobaccoProductShow.Field1.Name + " = @id ;";

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dataReader = null;

            try
            {
                TobaccoProductShow gm_tobaccoProductShow = null;

                // The pooled connection must go back through ReleaseConnection; the finally block
                // below does this on every path.
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sql, conn);
                cmd.Parameters.AddWithValue("@id", input_tobaccoProductShow.id);
             
                dataReader = cmd.ExecuteReader();
                // When several rows share the id, each pass replaces the object, so the last row
                // read is the one returned. When there are no rows the variable stays null.
                while (dataReader.Read())
                {
                    gm_tobaccoProductShow = new TobaccoProductShow();
                    // Columns are read by literal names, not by the Field names used in the query,
                    // so the table must contain exactly these column names.
                    gm_tobaccoProductShow.id = dataReader["id"].ToString();
                    gm_tobaccoProductShow.accountId = dataReader["accountId"].ToString();
                    gm_tobaccoProductShow.shortCode = dataReader["shortCode"].ToString();
                    gm_tobaccoProductShow.bigComCode = dataReader["bigComCode"].ToString();
                    gm_tobaccoProductShow.smallComCode = dataReader["smallComCode"].ToString();
                    gm_tobaccoProductShow.comName = dataReader["comName"].ToString();
                    gm_tobaccoProductShow.comprehensiveStockNum = Convert.ToDouble(dataReader["comprehensiveStockNum"].ToString());
                    gm_tobaccoProductShow.bigStockNum = Convert.ToDouble(dataReader["bigStockNum"].ToString());
                    gm_tobaccoProductShow.smallStockNum = Convert.ToDouble(dataReader["smallStockNum"].ToString());
                    gm_tobaccoProductShow.bigCost = Convert.ToDouble(dataReader["bigCost"].ToString());
                    gm_tobaccoProductShow.smallCost = Convert.ToDouble(dataReader["smallCost"].ToString());
                    gm_tobaccoProductShow.bigPrice = Convert.ToDouble(dataReader["bigPrice"].ToString());
                    gm_tobaccoProductShow.smallPrice = Convert.ToDouble(dataReader["smallPrice"].ToString());
                    gm_tobaccoProductShow.bigCostTotal = Convert.ToDouble(dataReader["bigCostTotal"].ToString());
                    gm_tobaccoProductShow.bigPriceTotal = Convert.ToDouble(dataReader["bigPriceTotal"].ToString());
                    gm_tobaccoProductShow.bigProfitTotal = Convert.ToDouble(dataReader["bigProfitTotal"].ToString());
                    gm_tobaccoProductShow.pinYinCode = dataReader["pinYinCode"].ToString();
                    
                    
                }
                dataReader.Close();
                // The return happens inside try, but the finally block still disposes the reader
                // and command and releases the connection before the caller receives the object.
                return gm_tobaccoProductShow;
            }
            catch (Exception ex)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + ex.Message + " ");
                return null;
            }
            finally
            {
                // Each resource is disposed only if it was created. The connection is released
                // even after an exception, so a failed read does not keep it out of the pool.
                if (dataReader != null)
                {
                    dataReader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }
        
        /// <summary>
        /// 通过ID查找放回一个对象
        /// </summary>
        /// <param name="id">数据表记录id号</param>
        /// <returns>一个TobaccoProductShow类型对象</returns>
        public static TobaccoProductShow GetByID(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或关键字段缺失" + " ");

                return null;
            }

            // The query takes its table and key-column names from this new object's TableInfo and
            // Field1, so it relies on what a freshly constructed TobaccoProductShow carries.
            TobaccoProductShow tmp_tobaccoProductShow = new TobaccoProductShow();
            tmp_tobaccoProductShow.id = id;
            return GetByID(tmp_tobaccoProductShow);
        }
        #endregion

        #region ListForPage
        /// <summary>
        /// Executes the caller's SQL text exactly as given. Every row must contain all the columns
        /// read below by name; a missing column makes the indexer throw, which is caught and
        /// logged.
        /// </summary>
        public static List<TobaccoProductShow> ListForPage(string sql)
        {
            List<TobaccoProductShow> List_TobaccoProductShow = new List<TobaccoProductShow>();


            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dataReader = null;

            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sql, conn);

                dataReader = cmd.ExecuteReader();
                while (dataReader.Read())
                {
                    TobaccoProductShow gm_tobaccoProductShow = new TobaccoProductShow();
                    gm_tobaccoProductShow.id = dataReader["id"].ToString();
                    gm_tobaccoProductShow.accountId = dataReader["accountId"].ToString();
                    gm_tobaccoProductShow.shortCode = dataReader["shortCode"].ToString();
                    gm_tobaccoProductShow.bigComCode = dataReader["bigComCode"].ToString();
                    gm_tobaccoProductShow.smallComCode = dataReader["smallComCode"].ToString();
                    gm_tobaccoProductShow.comName = dataReader["comName"].ToString();
                    gm_tobaccoProductShow.comprehensiveStockNum = Convert.ToDouble(dataReader["comprehensiveStockNum"].ToString());
                    gm_tobaccoProductShow.bigStockNum = Convert.ToDouble(dataReader["bigStockNum"].ToString());
                    gm_tobaccoProductShow.smallStockNum = Convert.ToDouble(dataReader["smallStockNum"].ToString());
                    gm_tobaccoProductShow.bigCost = Convert.ToDouble(dataReader["bigCost"].ToString());
                    gm_tobaccoProductShow.smallCost = Convert.ToDouble(dataReader["smallCost"].ToString());
                    gm_tobaccoProductShow.bigPrice = Convert.ToDouble(dataReader["bigPrice"].ToString());
                    gm_tobaccoProductShow.smallPrice = Convert.ToDouble(dataReader["smallPrice"].ToString());
                    gm_tobaccoProductShow.bigCostTotal = Convert.ToDouble(dataReader["bigCostTotal"].ToString());
                    gm_tobaccoProductShow.bigPriceTotal = Convert.ToDouble(dataReader["bigPriceTotal"].ToString());
                    gm_tobaccoProductShow.bigProfitTotal = Convert.ToDouble(dataReader["bigProfitTotal"].ToString());
                    gm_tobaccoProductShow.pinYinCode = dataReader["pinYinCode"].ToString();

                    List_TobaccoProductShow.Add(gm_tobaccoProductShow);
                }
                dataReader.Close();

            }
            catch (Exception ex)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + ex.Message + " ");
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // An empty result gives null rather than an empty list. After an exception partway
            // through, the rows already added are still returned, so a non-null list does not
            // prove that the query finished.
            if (List_TobaccoProductShow.Count > 0)
            {
                return List_TobaccoProductShow;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region GetByWhere
        public static List<TobaccoProductShow> GetByWhere(string condition)
        {
            List<TobaccoProductShow> List_TobaccoProductShow = new List<TobaccoProductShow>();

            // The SQL is built before the try block, so anything SimpleSelectSQL throws is not
            // caught or logged here. The condition is not checked for null or empty.
            string sql = SQLHelper.SimpleSelectSQL("TobaccoProductShow", condition);


            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dataReader = null;

            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sql, conn);

                dataReader = cmd.ExecuteReader();
                while (dataReader.Read())
                {
                    TobaccoProductShow gm_tobaccoProductShow = new TobaccoProductShow();
                    gm_tobaccoProductShow.id = dataReader["id"].ToString();
                    gm_tobaccoProductShow.accountId = dataReader["accountId"].ToString();
                    gm_tobaccoProductShow.shortCode = dataReader["shortCode"].ToString();
                    gm_tobaccoProductShow.bigComCode = dataReader["bigComCode"].ToString();
                    gm_tobaccoProductShow.smallComCode = dataReader["smallComCode"].ToString();
                    gm_tobaccoProductShow.comName = dataReader["comName"].ToString();
                    gm_tobaccoProductShow.comprehensiveStockNum = Convert.ToDouble(dataReader["comprehensiveStockNum"].ToString());
                    gm_tobaccoProductShow.bigStockNum = Convert.ToDouble(dataReader["bigStockNum"].ToString());
                    gm_tobaccoProductShow.smallStockNum = Convert.ToDouble(dataReader["smallStockNum"].ToString());
                    gm_tobaccoProductShow.bigCost = Convert.ToDouble(dataReader["bigCost"].ToString());
                    gm_tobaccoProductShow.smallCost = Convert.ToDouble(dataReader["smallCost"].ToString());
                    gm_tobaccoProductShow.bigPrice = Convert.ToDouble(dataReader["bigPrice"].ToString());
                    gm_tobaccoProductShow.smallPrice = Convert.ToDouble(dataReader["smallPrice"].ToString());
                    gm_tobaccoProductShow.bigCostTotal = Convert.ToDouble(dataReader["bigCostTotal"].ToString());
                    gm_tobaccoProductShow.bigPriceTotal = Convert.ToDouble(dataReader["bigPriceTotal"].ToString());
                    gm_tobaccoProductShow.bigProfitTotal = Convert.ToDouble(dataReader["bigProfitTotal"].ToString());
                    gm_tobaccoProductShow.pinYinCode = dataReader["pinYinCode"].ToString();

                    List_TobaccoProductShow.Add(gm_tobaccoProductShow);
                }
                dataReader.Close();

            }
            catch (Exception ex)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + ex.Message + " ");
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // As in ListForPage, callers get null when there are no rows, and possibly a partial
            // list after an error.
            if (List_TobaccoProductShow.Count > 0)
            {
                return List_TobaccoProductShow;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region GetCount
        public static string GetCount(string condition,string countfield)
        {
            string count = "";

            // The condition and countfield go to CountSelectSQL unchanged, outside the try block.
            string sql = SQLHelper.CountSelectSQL("TobaccoProductShow", condition, countfield);


            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dataReader = null;

            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sql, conn);

                dataReader = cmd.ExecuteReader();
                // Keeps the first column of the last row read. The result stays "" when the query
                // returns no row or fails, so callers parsing it as a number must handle the empty
                // string.
                while (dataReader.Read())
                {
                    count = dataReader[0].ToString();
                }
                dataReader.Close();

            }
            catch (Exception ex)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + ex.Message + " ");
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // The count is returned as text, exactly as the provider's ToString renders it.
            return count;
        }
        #endregion

        #region GetSumForNumberCostPriceProfit
        /// <summary>
        /// Runs the caller's SQL and reads the first five columns of the result by position, not by
        /// name. The returned list follows column order 0 to 4 whatever those columns hold.
        /// </summary>
        public static List<string> GetSumForNumberCostPriceProfitV2(string sql)
        {
            List<string> ListSum = new List<string>();

            // Each slot starts as "0", so a query with no rows, or one that fails before reading,
            // yields five "0" strings.
            string SumForNumber = "0";
            string SumForCount = "0";
            string SumForCost = "0";
            string SumForPrice = "0";
            string SumForProfit = "0";


            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dataReader = null;

            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sql, conn);

                dataReader = cmd.ExecuteReader();
                // When a row has fewer than five columns, the indexer throws after the earlier
                // slots are already overwritten, so the list can mix query values with "0"
                // defaults.
                while (dataReader.Read())
                {
                    SumForNumber = dataReader[0].ToString();
                    SumForCount = dataReader[1].ToString();
                    SumForCost = dataReader[2].ToString();
                    SumForPrice = dataReader[3].ToString();
                    SumForProfit = dataReader[4].ToString();

                }
                dataReader.Close();

            }
            catch (Exception ex)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + ex.Message + " ");
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // The list always holds exactly five entries, in the same order as the columns read
            // above.
            ListSum.Add(SumForNumber);
            ListSum.Add(SumForCount);
            ListSum.Add(SumForCost);
            ListSum.Add(SumForPrice);
            ListSum.Add(SumForProfit);

            return ListSum;
        }
       
        public static List<string> GetSumForNumberCostPriceProfit(string condition)
        {
            List<string> ListSum = new List<string>();

            string SumForNumber = "0";
            string SumForCount = "0";
            string SumForCost = "0";
            string SumForPrice = "0";
            string SumForProfit = "0";


            // The columns, in order, are count(id), sum(comprehensiveStockNum), sum(bigCostTotal),
            // sum(bigPriceTotal) and sum(bigProfitTotal). SumForNumber therefore holds the row
            // count and SumForCount the stock sum. ifnull turns the NULL that SUM gives over zero
            // rows into 0. For two matching rows with bigCostTotal 10 and 5, element 2 holds their
            // total, 15. An empty condition leaves "where" with nothing after it, so the statement
            // fails, is logged, and five "0" strings are returned.
            string sql = string.Format("select ifnull(count(id), 0), ifnull(sum(comprehensiveStockNum), 0), ifnull(sum(bigCostTotal), 0), ifnull(sum(bigPriceTotal), 0), ifnull(sum(bigProfitTotal), 0) from TobaccoProductShow where {0}", condition);

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dataReader = null;

            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sql, conn);

                dataReader = cmd.ExecuteReader();
                // An aggregate query without GROUP BY returns exactly one row, so this loop reads
                // once when the query succeeds.
                while (dataReader.Read())
                {
                    SumForNumber = dataReader[0].ToString();
                    SumForCount = dataReader[1].ToString();
                    SumForCost = dataReader[2].ToString();
                    SumForPrice = dataReader[3].ToString();
                    SumForProfit = dataReader[4].ToString();

                }
                dataReader.Close();

            }
            catch (Exception ex)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + ex.Message + " ");
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // The list order is count, stock sum, cost total, price total and profit total;
            // callers index it by position.
            ListSum.Add(SumForNumber);
            ListSum.Add(SumForCount);
            ListSum.Add(SumForCost);
            ListSum.Add(SumForPrice);
            ListSum.Add(SumForProfit);

            return ListSum;
        }
        #endregion
    }
}
