/*
 * Stores, changes and reads LogisticsDetail rows in SQLite by building SQL text through string
 * concatenation. Writes go to SQLBaseOption.WriteExecuteSql, and reads open a reader on a
 * connection taken from SQLiteConnPool.Instance. Each single-record overload wraps its item in a
 * one-element list and calls the list overload. The list overloads join one statement per item
 * into a single string and send it in one call. Guards for missing input log the calling frame
 * through LogHelper and return false or an empty object instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDAL.Utilities;
using System.Data.SQLite;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;

namespace DataDAL.TableOperation
{
    public class SQLite_LogisticsDetail_Op
    {
        /// <summary>
        /// Backing field for Instance, created lazily the first time the getter runs and then
        /// reused.
        /// </summary>
        private static SQLite_LogisticsDetail_Op instance = null;
        public static SQLite_LogisticsDetail_Op Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SQLite_LogisticsDetail_Op();
                }
                return instance;
            }
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, and turns
        /// null into an empty string. For example, O'Brien becomes O''Brien, which SQLite reads
        /// back as O'Brien.
        /// </summary>
        private static string EscapeValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        //增加LogisticsDetail
        public bool AddLogisticsDetail(List<LogisticsDetail> List_LogisticsDetail)
        {
            // An empty list would leave strSQL empty, and the Substring trim below would then get
            // a negative length, so this case returns early.
            if (List_LogisticsDetail == null || List_LogisticsDetail.Count <= 0)
            {
                // StackFrame(true) captures this method's own frame with file information, so the
                // log names the file, method and line. File and line come from debug symbols and
                // may be empty or zero without them.
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0); LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strSQL = "";
            foreach (LogisticsDetail tmpLogisticsDetail in List_LogisticsDetail)
            {
                // The column list comes from SQLHelper.FieldsString and the value list from
                // GetAllValues. The two must list the fields in the same order, or values land in
                // the wrong columns.
                strSQL += "INSERT INTO " + tmpLogisticsDetail.TableInfo.TableName + " ( " + SQLHelper.FieldsString(tmpLogisticsDetail.TableInfo.Fields, DBFieldTypes.SIMPLE)
                          + " ) VALUES ( " + tmpLogisticsDetail.GetAllValues() + " ) ;\r\n";
            }
            // Cuts the trailing "\r\n" and keeps the final ";". With two items the text becomes
            // "INSERT ... ;\r\nINSERT ... ;".
            strSQL = strSQL.Substring(0, strSQL.Length - 2);
            // The whole batch goes out in one call, and WriteExecuteSql's result is returned
            // unchanged.
            return SQLBaseOption.WriteExecuteSql(strSQL);
        }
        public bool AddLogisticsDetail(LogisticsDetail logisticsdetail)
        {
            if (logisticsdetail == null)
            {
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0); LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // Wrapping the item lets a single insert share the batch path, including its SQL
            // building and trimming.
            List<LogisticsDetail> List_LogisticsDetail = new List<LogisticsDetail>();
            List_LogisticsDetail.Add(logisticsdetail);
            return AddLogisticsDetail(List_LogisticsDetail);
        }
        //删除LogisticsDetail
        public bool DeleteLogisticsDetail(List<LogisticsDetail> List_LogisticsDetail)
        {
            if (List_LogisticsDetail == null || List_LogisticsDetail.Count <= 0)
            {
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0); LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strSQL = "";
            foreach (LogisticsDetail tmpLogisticsDetail in List_LogisticsDetail)
            {
                // Rows are matched by comparing the column named by Field1 with SubLogisID. A null
                // SubLogisID is written as '', so it matches rows whose key is an empty string.
                strSQL += "DELETE FROM " + tmpLogisticsDetail.TableInfo.TableName + " WHERE " + tmpLogisticsDetail.Field1.Name + " = '" + EscapeValue(tmpLogisticsDetail.SubLogisID) + "' ";
                strSQL += ";\r\n";
            }
            // Same trim as in the insert batch: it drops the last "\r\n" so the text ends at ";".
            strSQL = strSQL.Substring(0, strSQL.Length - 2);
            return SQLBaseOption.WriteExecuteSql(strSQL);
        }
        public bool DeleteLogisticsDetail(LogisticsDetail logisticsdetail)
        {
            if (logisticsdetail == null)
            {
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0); LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // Reuses the list overload so a single delete builds the same keyed DELETE statement.
            List<LogisticsDetail> List_LogisticsDetail = new List<LogisticsDetail>();
            List_LogisticsDetail.Add(logisticsdetail);
            return DeleteLogisticsDetail(List_LogisticsDetail);
        }
        public bool DeleteLogisticsDetail(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0); LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            // The table name here is the literal "LogisticsDetail", not TableInfo.TableName. The
            // condition text goes to SimpleDeleteSQL exactly as the caller passed it, with no
            // quoting added here.
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("LogisticsDetail", condition));
        }
        //修改LogisticsDetail
        public bool UpdateLogisticsDetail(List<LogisticsDetail> List_LogisticsDetail)
        {
            if (List_LogisticsDetail == null || List_LogisticsDetail.Count <= 0)
            {
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0); LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strSQL = "";
            foreach (LogisticsDetail tmpLogisticsDetail in List_LogisticsDetail)
            {
                //如果关键字段是空的，加默认值
                if (tmpLogisticsDetail.SupplierID == null)
                { tmpLogisticsDetail.SupplierID = ""; }
                if (tmpLogisticsDetail.OrigSubLogisID == null)
                { tmpLogisticsDetail.OrigSubLogisID = ""; }
                strSQL += "UPDATE " + tmpLogisticsDetail.TableInfo.TableName + " SET ";
                strSQL += tmpLogisticsDetail.Field2.Name + " = '" + EscapeValue(tmpLogisticsDetail.AccountID) + "',";
                strSQL += tmpLogisticsDetail.Field3.Name + " = '" + EscapeValue(tmpLogisticsDetail.LogisType) + "',";
                strSQL += tmpLogisticsDetail.Field4.Name + " = '" + EscapeValue(tmpLogisticsDetail.ComCode) + "',";
                // Numeric fields are written without quotes. InvariantCulture keeps '.' as the
                // decimal mark, so 12.5 never becomes "12,5", which would split the
                // comma-separated SET list.
                strSQL += tmpLogisticsDetail.Field5.Name + " = " + tmpLogisticsDetail.LogisNO.ToString(CultureInfo.InvariantCulture) + ",";
                strSQL += tmpLogisticsDetail.Field6.Name + " = " + tmpLogisticsDetail.LogisCost.ToString(CultureInfo.InvariantCulture) + ",";
                strSQL += tmpLogisticsDetail.Field7.Name + " = " + tmpLogisticsDetail.LogisCostTotal.ToString(CultureInfo.InvariantCulture) + ",";
                strSQL += tmpLogisticsDetail.Field8.Name + " = '" + EscapeValue(tmpLogisticsDetail.SupplierID) + "',";
                strSQL += tmpLogisticsDetail.Field9.Name + " = " + tmpLogisticsDetail.StockNO.ToString(CultureInfo.InvariantCulture) + ",";
                strSQL += tmpLogisticsDetail.Field10.Name + " = '" + EscapeValue(tmpLogisticsDetail.CreateBy) + "',";
                strSQL += tmpLogisticsDetail.Field11.Name + " = '" + EscapeValue(tmpLogisticsDetail.CreateTime) + "',";
                strSQL += tmpLogisticsDetail.Field12.Name + " = '" + EscapeValue(tmpLogisticsDetail.LastEditBy) + "',";
                strSQL += tmpLogisticsDetail.Field13.Name + " = '" + EscapeValue(tmpLogisticsDetail.LastEditTime) + "',";
                strSQL += tmpLogisticsDetail.Field14.Name + " = '" + EscapeValue(tmpLogisticsDetail.IsReturn) + "',";
                // The last assignment has no trailing comma because the WHERE clause comes
                // straight after it.
                strSQL += tmpLogisticsDetail.Field15.Name + " = '" + EscapeValue(tmpLogisticsDetail.OrigSubLogisID) + "'";
                // The key column is only used to find the row. SubLogisID itself is never written,
                // so an update cannot change a record's key.
                strSQL += " WHERE " + tmpLogisticsDetail.Field1.Name + " = '" + EscapeValue(tmpLogisticsDetail.SubLogisID) + "' ";
                strSQL += ";\r\n";
            }
            // Trims the final "\r\n" in the same way as the insert and delete batches.
            strSQL = strSQL.Substring(0, strSQL.Length - 2);
            return SQLBaseOption.WriteExecuteSql(strSQL);
        }
        //查询LogisticsDetail
        public LogisticsDetail GetLogisticsDetailByID(LogisticsDetail input_logisticsdetail)
        {
            // The method never returns null. On bad input the caller gets a new, default
            // LogisticsDetail and has to inspect its fields to tell success from failure.
            LogisticsDetail tmpLogisticsDetail = new LogisticsDetail();
            if (input_logisticsdetail == null || string.IsNullOrEmpty(input_logisticsdetail.SubLogisID))
            {
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0); LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return tmpLogisticsDetail;
            }
            // The result always carries the requested key, even when no row matches or the read
            // fails.
            tmpLogisticsDetail.SubLogisID = input_logisticsdetail.SubLogisID;
            string strSQL = "";
            strSQL = "SELECT * FROM " + tmpLogisticsDetail.TableInfo.TableName + " WHERE " + tmpLogisticsDetail.Field1.Name + " = '" + EscapeValue(tmpLogisticsDetail.SubLogisID) + "' ";
            strSQL += ";";
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader rds = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                rds = cmd.ExecuteReader();
                // If no row matches, the fields keep their defaults from the constructor. If
                // several rows match, each pass overwrites the fields, so the last row read wins.
                while (rds.Read())
                {
                    tmpLogisticsDetail.AccountID = rds["AccountID"].ToString();
                    tmpLogisticsDetail.LogisType = (rds["LogisType"].ToString());
                    tmpLogisticsDetail.ComCode = (rds["ComCode"].ToString());
                    tmpLogisticsDetail.LogisNO = Convert.ToDouble(rds["LogisNO"].ToString());
                    tmpLogisticsDetail.LogisCost = Convert.ToDouble(rds["LogisCost"].ToString());
                    tmpLogisticsDetail.LogisCostTotal = Convert.ToDouble(rds["LogisCostTotal"].ToString());
                    tmpLogisticsDetail.SupplierID = (rds["SupplierID"].ToString());
                    tmpLogisticsDetail.StockNO = Convert.ToDouble(rds["StockNO"].ToString());
                    tmpLogisticsDetail.CreateBy = (rds["CreateBy"].ToString());
                    tmpLogisticsDetail.CreateTime = (rds["CreateTime"].ToString());
                    tmpLogisticsDetail.LastEditBy = (rds["LastEditBy"].ToString());
                    tmpLogisticsDetail.LastEditTime = (rds["LastEditTime"].ToString());
                    tmpLogisticsDetail.IsReturn = (rds["IsReturn"].ToString());
                    tmpLogisticsDetail.OrigSubLogisID = (rds["OrigSubLogisID"].ToString());
                }
                rds.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("GetLogisticsDetailByID", ex.ToString());
                // A failure part way through the row discards any fields already copied. The
                // caller gets a fresh object that holds only the key.
                tmpLogisticsDetail = new LogisticsDetail();
                tmpLogisticsDetail.SubLogisID = input_logisticsdetail.SubLogisID;
            }
            finally
            {
                // This cleanup runs on success and on failure. It disposes the reader, then the
                // command, and always hands the connection back to the pool.
                if (rds != null)
                {
                    rds.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            return tmpLogisticsDetail;
        }
        public List<LogisticsDetail> GetLogisticsDetail(string condition)
        {
            List<LogisticsDetail> logisticsdetail_list = new List<LogisticsDetail>();
            // The condition is passed to SimpleSelectSQL unchanged, and the table name is the
            // literal "LogisticsDetail".
            string strSQL = SQLHelper.SimpleSelectSQL("LogisticsDetail", condition);
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader rds = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                rds = cmd.ExecuteReader();
                // Each row gets its own new LogisticsDetail. Unlike the lookup by key, SubLogisID
                // is read from the row here.
                while (rds.Read())
                {
                    LogisticsDetail tmpLogisticsDetail = new LogisticsDetail();
                    tmpLogisticsDetail.SubLogisID = (rds["SubLogisID"].ToString());
                    tmpLogisticsDetail.AccountID = (rds["AccountID"].ToString());
                    tmpLogisticsDetail.LogisType = (rds["LogisType"].ToString());
                    tmpLogisticsDetail.ComCode = (rds["ComCode"].ToString());
                    // A NULL or non-numeric value in any of these four numeric columns throws. The
                    // whole result is then dropped in the catch block, not just that row.
                    tmpLogisticsDetail.LogisNO = Convert.ToDouble(rds["LogisNO"].ToString());
                    tmpLogisticsDetail.LogisCost = Convert.ToDouble(rds["LogisCost"].ToString());
                    tmpLogisticsDetail.LogisCostTotal = Convert.ToDouble(rds["LogisCostTotal"].ToString());
                    tmpLogisticsDetail.SupplierID = (rds["SupplierID"].ToString());
                    tmpLogisticsDetail.StockNO = Convert.ToDouble(rds["StockNO"].ToString());
                    tmpLogisticsDetail.CreateBy = (rds["CreateBy"].ToString());
                    tmpLogisticsDetail.CreateTime = (rds["CreateTime"].ToString());
                    tmpLogisticsDetail.LastEditBy = (rds["LastEditBy"].ToString());
                    tmpLogisticsDetail.LastEditTime = (rds["LastEditTime"].ToString());
                    tmpLogisticsDetail.IsReturn = (rds["IsReturn"].ToString());
                    tmpLogisticsDetail.OrigSubLogisID = (rds["OrigSubLogisID"].ToString());
                    logisticsdetail_list.Add(tmpLogisticsDetail);
                }
                rds.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("GetLogisticsDetail", ex.ToString());
                // Clearing the list means a read that fails midway returns nothing rather than a
                // partial result.
                logisticsdetail_list.Clear();
            }
            finally
            {
                if (rds != null)
                {
                    rds.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // Both "no matching rows" and "read failed" end up returning null instead of an empty
            // list, so callers must check for null before using the result.
            if (logisticsdetail_list.Count > 0)
            {
                return logisticsdetail_list;
            }
            return null;
        }
        //统计数量相关的查询
        public string GetLogisticsDetailCount(string condition, string countfield)
        {
            string resultVal = "";
            // SQLHelper.CountSelectSQL builds the query from the condition and countfield. The
            // result is read back as text from the first column.
            string strSQL = SQLHelper.CountSelectSQL("LogisticsDetail", condition, countfield);
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader rds = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                rds = cmd.ExecuteReader();
                // If several rows come back, only the last row's first column is kept. If there
                // are none, the result stays an empty string.
                while (rds.Read())
                {
                    resultVal = rds[0].ToString();
                }
                rds.Close();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. The caller receives an empty string, just as
                // when no row was returned.
                LogHelper.WriteError("GetLogisticsDetailCount", ex.ToString());
            }
            finally
            {
                if (rds != null)
                {
                    rds.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                // The connection goes back to the pool whether or not the query succeeded.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            return resultVal;
        }
        public string GetLogisticsDetailSum(string condition, string sumfield)
        {
            string resultVal = "";
            // Same pattern as the count query, but the SQL comes from SQLHelper.SumSelectSQL using
            // sumfield.
            string strSQL = SQLHelper.SumSelectSQL("LogisticsDetail", condition, sumfield);
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader rds = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                rds = cmd.ExecuteReader();
                while (rds.Read())
                {
                    // The value is returned as text with no numeric conversion, so the caller
                    // parses it. An empty string means no row was read or the query failed.
                    resultVal = rds[0].ToString();
                }
                rds.Close();
            }
            catch (Exception ex)
            {
                // Like the count query, failures here leave resultVal as an empty string and are
                // only logged.
                LogHelper.WriteError("GetLogisticsDetailSum", ex.ToString());
            }
            finally
            {
                if (rds != null)
                {
                    rds.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                // Returning the pooled connection in finally keeps the pool from losing
                // connections when the sum query throws.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            return resultVal;
        }
    }
}
