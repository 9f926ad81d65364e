/*
 * Builds and runs SQLite statements for TransChgRecord rows. Insert, update and delete calls
 * concatenate one statement per record into a single script and pass it to
 * SQLBaseOption.WriteExecuteSql, returning its bool result. The single-record overloads wrap their
 * argument in a one-item list and reuse the batch versions, so the SQL shape is defined once.
 * Reads borrow a connection from SQLiteConnPool.Instance, copy columns by name into string
 * properties, and release the connection in finally. Bad arguments are logged with the current
 * file, method and line, then answered with false or an empty record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SQLite;

using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;

using DataDAL.Utilities;

namespace DataDAL.TableOperation.SQLiteOperation
{
    /// <summary>
    /// SQLite_TransChgRecord_Op 的摘要说明
    /// </summary>
    public class SQLite_TransChgRecord_Op
    {
        /// <summary>
        /// 转义字符串字面量中的单引号
        /// </summary>
        private static string EscapeLiteral(object value)
        {
            // Convert.ToString turns a null object into an empty string, so a null property
            // becomes ''. Doubling each single quote keeps the value inside its quoted literal;
            // for example, it's becomes it''s.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 批量插入表
        /// </summary>
        public static bool Add(List<TransChgRecord> List_TransChgRecord)
        {
            // Rejects a null or empty list before any SQL is built. Without this check, the
            // Substring below would get a negative length on an empty script.
            if ((List_TransChgRecord == null) || (List_TransChgRecord.Count <= 0))
            {
                // StackFrame(true) records file and line information for this method, so the log
                // entry can name the exact place the bad call was caught.
                System.Diagnostics.StackFrame ErrorInfo = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", ErrorInfo.GetFileName(), ErrorInfo.GetMethod().Name, ErrorInfo.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string SqlStr = "";
            foreach (TransChgRecord tmp_Model in List_TransChgRecord)
            {
                // The column list comes from SQLHelper.FieldsString with DBFieldTypes.SIMPLE, and
                // the values come from GetAllValues on the model. They are not escaped here, so
                // both must list the columns in the same order.
                SqlStr += "INSERT INTO " + tmp_Model.TableInfo.TableName + " ( " + SQLHelper.FieldsString(tmp_Model.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + tmp_Model.GetAllValues() + " ) ;\r\n";
            }
            // Each statement ends with ";\r\n", so cutting the last two characters leaves the
            // script ending in ";". For two records, the result is "INSERT ...;\r\nINSERT ...;".
            SqlStr = SqlStr.Substring(0, SqlStr.Length - 2);

            return SQLBaseOption.WriteExecuteSql(SqlStr);
        }

        /// <summary>
        /// 插入表
        /// </summary>
        public static bool Add(TransChgRecord transchgrecord)
        {
            if (transchgrecord == null)
            {
                System.Diagnostics.StackFrame ErrorInfo = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", ErrorInfo.GetFileName(), ErrorInfo.GetMethod().Name, ErrorInfo.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            // Wrapping the record in a list sends it through the batch path, which does the SQL
            // building and the execution.
            return Add(new List<TransChgRecord>() { transchgrecord });
        }

        /// <summary>
        /// 批量删除表(根据 id)
        /// </summary>
        public static bool Delete(List<TransChgRecord> List_TransChgRecord)
        {
            if ((List_TransChgRecord == null) || (List_TransChgRecord.Count <= 0))
            {
                System.Diagnostics.StackFrame ErrorInfo = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", ErrorInfo.GetFileName(), ErrorInfo.GetMethod().Name, ErrorInfo.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string SqlStr = "";
            foreach (TransChgRecord tmp_Model in List_TransChgRecord)
            {
                // Rows are matched on Field1, using the escaped ID as a quoted literal. This batch
                // path does not check for an empty ID; only the single-record overload does, so an
                // empty ID here produces WHERE col = ''.
                SqlStr += "DELETE FROM " + tmp_Model.TableInfo.TableName + " WHERE " + tmp_Model.Field1.Name + " = '" + EscapeLiteral(tmp_Model.ID) + "';\r\n ";
            }
            // Each statement here ends with ";\r\n " (note the trailing space), so cutting two
            // characters removes "\n " and leaves the script ending in ";\r".
            SqlStr = SqlStr.Substring(0, SqlStr.Length - 2);

            return SQLBaseOption.WriteExecuteSql(SqlStr);
        }

        /// <summary>
        /// 删除表(根据 id)
        /// </summary>
        public static bool Delete(TransChgRecord transchgrecord)
        {
            // Unlike the single Add and Update overloads, this one also requires an ID, because
            // the ID is the only key the delete matches on.
            if ((transchgrecord == null) || string.IsNullOrEmpty(transchgrecord.ID))
            {
                System.Diagnostics.StackFrame ErrorInfo = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", ErrorInfo.GetFileName(), ErrorInfo.GetMethod().Name, ErrorInfo.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            return Delete(new List<TransChgRecord>() { transchgrecord });
        }

        /// <summary>
        /// 批量删除表(根据 条件)
        /// </summary>
        public static bool Delete(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                System.Diagnostics.StackFrame ErrorInfo = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", ErrorInfo.GetFileName(), ErrorInfo.GetMethod().Name, ErrorInfo.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            // The condition is passed to SQLHelper.SimpleDeleteSQL as given and is not escaped, so
            // it must already be a valid SQL expression for the TransChgRecord table.
            string SqlStr = SQLHelper.SimpleDeleteSQL("TransChgRecord", condition);

            return SQLBaseOption.WriteExecuteSql(SqlStr);
        }

        /// <summary>
        /// 批量修改表
        /// </summary>
        public static bool Update(List<TransChgRecord> List_TransChgRecord)
        {
            if ((List_TransChgRecord == null) || (List_TransChgRecord.Count <= 0))
            {
                System.Diagnostics.StackFrame ErrorInfo = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", ErrorInfo.GetFileName(), ErrorInfo.GetMethod().Name, ErrorInfo.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string SqlStr = "";
            foreach (TransChgRecord transchgrecord in List_TransChgRecord)
            {
                // Each record becomes one UPDATE that sets Field2 through Field12 from the model
                // properties and matches the row on Field1/ID. Every value is written as a quoted
                // string literal, whatever the column type.
                SqlStr += "UPDATE " + transchgrecord.TableInfo.TableName + " SET ";
                SqlStr += transchgrecord.Field2.Name + " = '" + EscapeLiteral(transchgrecord.AccountID) + "',";
                SqlStr += transchgrecord.Field3.Name + " = '" + EscapeLiteral(transchgrecord.ShopID) + "',";
                SqlStr += transchgrecord.Field4.Name + " = '" + EscapeLiteral(transchgrecord.ClientID) + "',";
                SqlStr += transchgrecord.Field5.Name + " = '" + EscapeLiteral(transchgrecord.ChgState) + "',";
                SqlStr += transchgrecord.Field6.Name + " = '" + EscapeLiteral(transchgrecord.UploadTime) + "',";
                SqlStr += transchgrecord.Field7.Name + " = '" + EscapeLiteral(transchgrecord.ChgType) + "',";
                SqlStr += transchgrecord.Field8.Name + " = '" + EscapeLiteral(transchgrecord.ChgData) + "',";
                SqlStr += transchgrecord.Field9.Name + " = '" + EscapeLiteral(transchgrecord.CreateBy) + "',";
                SqlStr += transchgrecord.Field10.Name + " = '" + EscapeLiteral(transchgrecord.CreateTime) + "',";
                SqlStr += transchgrecord.Field11.Name + " = '" + EscapeLiteral(transchgrecord.LastEditBy) + "',";
                // The last assignment has no trailing comma, because the WHERE clause follows
                // directly.
                SqlStr += transchgrecord.Field12.Name + " = '" + EscapeLiteral(transchgrecord.LastEditTime) + "'";
                SqlStr += " WHERE " + transchgrecord.Field1.Name + " = '" + EscapeLiteral(transchgrecord.ID) + "' ;\r\n";
            }
            // Each UPDATE ends with "' ;\r\n", so removing two characters leaves the script ending
            // in ";".
            SqlStr = SqlStr.Substring(0, SqlStr.Length - 2);

            return SQLBaseOption.WriteExecuteSql(SqlStr);
        }

        /// <summary>
        /// 修改表
        /// </summary>
        public static bool Update(TransChgRecord transchgrecord)
        {
            if (transchgrecord == null)
            {
                System.Diagnostics.StackFrame ErrorInfo = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", ErrorInfo.GetFileName(), ErrorInfo.GetMethod().Name, ErrorInfo.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            return Update(new List<TransChgRecord>() { transchgrecord });
        }

        /// <summary>
        /// 根据 关键字段的信息 查询表（返回查询到的表）
        /// </summary>
        public static TransChgRecord GetByID(TransChgRecord input_transchgrecord)
        {
            // A new record is created up front, so invalid input still returns a non-null object
            // with only default values.
            TransChgRecord transchgrecord = new TransChgRecord();

            if ((input_transchgrecord == null) || string.IsNullOrEmpty(input_transchgrecord.ID))
            {
                System.Diagnostics.StackFrame ErrorInfo = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", ErrorInfo.GetFileName(), ErrorInfo.GetMethod().Name, ErrorInfo.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return transchgrecord;
            }

            // Only the ID is copied from the input. TableInfo and Field1, which build the query,
            // come from the new instance.
            transchgrecord.ID = input_transchgrecord.ID;

            string SqlStr = "";

            // The ID is bound through the @ID parameter rather than concatenated into the SQL, so
            // it needs no escaping.
            SqlStr = "SELECT * FROM " + transchgrecord.TableInfo.TableName + " WHERE " + transchgrecord.Field1.Name + " = @ID;";


            SQLiteCommand tmp_SQLiteCommand = null;
            SQLiteConnection conn = null;
            SQLiteDataReader tmp_SQLiteDataReader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                tmp_SQLiteCommand = new SQLiteCommand(SqlStr, conn);
                tmp_SQLiteCommand.Parameters.AddWithValue("@ID", transchgrecord.ID);
                tmp_SQLiteDataReader = tmp_SQLiteCommand.ExecuteReader();
                // If several rows match, each one overwrites the fields, so the last row wins. If
                // no row matches, the returned record has only its ID set and every other field
                // keeps its default.
                while (tmp_SQLiteDataReader.Read())
                {
                    transchgrecord.AccountID = tmp_SQLiteDataReader["AccountID"].ToString();
                    transchgrecord.ShopID = tmp_SQLiteDataReader["ShopID"].ToString();
                    transchgrecord.ClientID = tmp_SQLiteDataReader["ClientID"].ToString();
                    transchgrecord.ChgState = tmp_SQLiteDataReader["ChgState"].ToString();
                    transchgrecord.UploadTime = tmp_SQLiteDataReader["UploadTime"].ToString();
                    transchgrecord.ChgType = tmp_SQLiteDataReader["ChgType"].ToString();
                    transchgrecord.ChgData = tmp_SQLiteDataReader["ChgData"].ToString();
                    transchgrecord.CreateBy = tmp_SQLiteDataReader["CreateBy"].ToString();
                    transchgrecord.CreateTime = tmp_SQLiteDataReader["CreateTime"].ToString();
                    transchgrecord.LastEditBy = tmp_SQLiteDataReader["LastEditBy"].ToString();
                    transchgrecord.LastEditTime = tmp_SQLiteDataReader["LastEditTime"].ToString();
                }
                tmp_SQLiteDataReader.Close();

                return transchgrecord;
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if (tmp_SQLiteDataReader != null)
                {
                    tmp_SQLiteDataReader.Dispose();
                }

                if (tmp_SQLiteCommand != null)
                {
                    tmp_SQLiteCommand.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }

        /// <summary>
        /// 根据 关键字段的信息 查询表（返回查询到的表）
        /// </summary>
        public static TransChgRecord GetByID(string id)
        {
            // Wraps a bare id in a record so it can use the record-based lookup and its
            // validation; a null or empty id gets the logged, empty result.
            TransChgRecord tmp_Table = new TransChgRecord();
            tmp_Table.ID = id;

            return GetByID(tmp_Table);
        }

        public static string GetCount(string condition)
        {
            string count = "0";
            // The condition is placed verbatim after WHERE, so the caller must supply a complete
            // SQL expression. count(ID) counts only rows whose ID is not null, and ifnull
            // guarantees a value of 0 when nothing matches.
            string SqlStr = string.Format("select ifnull(count(ID), 0) from TransChgRecord where {0}", condition);


            SQLiteCommand tmp_SQLiteCommand = null;
            SQLiteConnection conn = null;
            SQLiteDataReader tmp_SQLiteDataReader = null;

            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();

                tmp_SQLiteCommand = new SQLiteCommand(SqlStr, conn);
                tmp_SQLiteDataReader = tmp_SQLiteCommand.ExecuteReader();
                while (tmp_SQLiteDataReader.Read())
                {
                    // The count is returned as text. If the reader yields no row, the initial "0"
                    // is kept.
                    count = tmp_SQLiteDataReader[0].ToString();
                }
                tmp_SQLiteDataReader.Close();

                return count;
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if (tmp_SQLiteDataReader != null)
                {
                    tmp_SQLiteDataReader.Dispose();
                }

                if (tmp_SQLiteCommand != null)
                {
                    tmp_SQLiteCommand.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }

        /// <summary>
        /// 根据 条件 查询表 
        /// </summary>
        public static List<TransChgRecord> GetByWhere(string condition)
        {
            List<TransChgRecord> tmp_List_Table = new List<TransChgRecord>();

            // The condition goes to SQLHelper.SimpleSelectSQL for the TransChgRecord table without
            // escaping, so it must already be a valid SQL expression.
            string SqlStr = SQLHelper.SimpleSelectSQL("TransChgRecord", condition);


            SQLiteCommand tmp_SQLiteCommand = null;
            SQLiteConnection conn = null;
            SQLiteDataReader tmp_SQLiteDataReader = null;

            try
            {

                conn = SQLiteConnPool.Instance.GetConnection();

                tmp_SQLiteCommand = new SQLiteCommand(SqlStr, conn);
                tmp_SQLiteDataReader = tmp_SQLiteCommand.ExecuteReader();
                while (tmp_SQLiteDataReader.Read())
                {
                    TransChgRecord transchgrecord = new TransChgRecord();

                    // Unlike GetByID, this path reads the ID column from the row, because each
                    // result needs its own key.
                    transchgrecord.ID = tmp_SQLiteDataReader["ID"].ToString();
                    transchgrecord.AccountID = tmp_SQLiteDataReader["AccountID"].ToString();
                    transchgrecord.ShopID = tmp_SQLiteDataReader["ShopID"].ToString();
                    transchgrecord.ClientID = tmp_SQLiteDataReader["ClientID"].ToString();
                    transchgrecord.ChgState = tmp_SQLiteDataReader["ChgState"].ToString();
                    transchgrecord.UploadTime = tmp_SQLiteDataReader["UploadTime"].ToString();
                    transchgrecord.ChgType = tmp_SQLiteDataReader["ChgType"].ToString();
                    transchgrecord.ChgData = tmp_SQLiteDataReader["ChgData"].ToString();
                    transchgrecord.CreateBy = tmp_SQLiteDataReader["CreateBy"].ToString();
                    transchgrecord.CreateTime = tmp_SQLiteDataReader["CreateTime"].ToString();
                    transchgrecord.LastEditBy = tmp_SQLiteDataReader["LastEditBy"].ToString();
                    transchgrecord.LastEditTime = tmp_SQLiteDataReader["LastEditTime"].ToString();


                    tmp_List_Table.Add(transchgrecord);
                }
                tmp_SQLiteDataReader.Close();
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.StackFrame ErrorInfo = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", ErrorInfo.GetFileName(), ErrorInfo.GetMethod().Name, ErrorInfo.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
            }
            finally
            {
                if (tmp_SQLiteDataReader != null)
                {
                    tmp_SQLiteDataReader.Dispose();
                }

                if (tmp_SQLiteCommand != null)
                {
                    tmp_SQLiteCommand.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // Callers get null rather than an empty list when nothing was read, whether no row
            // matched or the query failed before the first row, so they must check for null.
            if (tmp_List_Table.Count > 0)
            {
                return tmp_List_Table;
            }
            else
            {
                return null;
            }
        }

    }
}
