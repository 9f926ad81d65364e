/*
 * Reads and writes rows of the SysGlobalParameter table in SQLite through one shared instance. The
 * add, delete and update methods build one multi-statement SQL string per list, with one statement
 * per element. They trim the trailing line break, pass the batch to SQLBaseOption.WriteExecuteSql
 * and return its result. A null or empty input is logged and returns false without touching the
 * database. The read methods borrow a connection from SQLiteConnPool, fill SysGlobalParameter
 * objects from a data reader, and hand the connection back in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Diagnostics;
using DataDAL.Utilities;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// Sqlite 表结构 SysGlobalParameter 的操作类
    /// SysGlobalParameter 对应实体类 SysGlobalParameter
    /// </summary>
    public class SQLite_SysGlobalParameter_Op
    {
        #region ////  定义单例对象

        /// <summary>
        /// Created on the first read of Instance and returned unchanged on every later read.
        /// </summary>
        private static SQLite_SysGlobalParameter_Op instance = null;

        /// <summary>
        /// 得到SQLite数据库的实例
        /// </summary>
        public static SQLite_SysGlobalParameter_Op Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SQLite_SysGlobalParameter_Op();
                }
                return instance;
            }
        }



        #endregion

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps a value inside its quoted SQL literal, so it's
            // becomes it''s. A null value stays null, and string concatenation then renders it as
            // nothing, giving '' in the SQL.
            return value == null ? null : value.Replace("'", "''");
        }

        #region /////// 向表中插入一条或多条记录

        /// <summary>
        /// 向表中插入一条或多条记录
        /// </summary>
        /// <param name="List_SysGlobalParameter">SysGlobalParameter实例列表</param>
        /// <returns></returns>
        public bool AddSysGlobalParameter(List<SysGlobalParameter> List_SysGlobalParameter)
        {
            // Rejecting a null or empty list here also guarantees that the trim after the loop has
            // at least two characters to remove.
            if (List_SysGlobalParameter == null || List_SysGlobalParameter.Count <= 0)
            {
                // Frame 0 of a trace built from the current frame with file information describes
                // this method, so the log records its file, method name and line.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                    string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string addsql = "";
            foreach (SysGlobalParameter sysgp in List_SysGlobalParameter)
            {
                // The column list comes from SQLHelper.FieldsString in SIMPLE mode and the values
                // from GetAllValues, so the two must list the fields in the same order. The table
                // name is read from each element rather than fixed.
                addsql += "INSERT INTO " + sysgp.TableInfo.TableName + " ( " + SQLHelper.FieldsString(sysgp.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + sysgp.GetAllValues() + " ) ;\r\n";
            }
            // Dropping the last two characters removes only the final "\r\n". For two items the
            // batch becomes "INSERT ...;\r\nINSERT ...;".
            addsql = addsql.Substring(0, addsql.Length - 2);
            // The caller's true or false is whatever WriteExecuteSql reports for the whole batch.
            return Utilities.SQLBaseOption.WriteExecuteSql(addsql);
        }
        #endregion

        #region /////// 删除一条或多条记录

        /// <summary>
        /// 删除一条或多条记录
        /// </summary>
        /// <param name="List_SysGlobalParameter">SysGlobalParameter实例列表</param>
        /// <returns></returns>
        public bool DeleteSysGlobalParameter(List<SysGlobalParameter> List_SysGlobalParameter)
        {
            if (List_SysGlobalParameter == null || List_SysGlobalParameter.Count <= 0)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                    string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string delsql = "";
            foreach (SysGlobalParameter sysgp in List_SysGlobalParameter)
            {
                // A row is matched on both key fields, Field1 with ParID and Field2 with
                // AccountID, so a delete removes only rows with that exact pair. Both values are
                // quote-escaped.
                delsql += "DELETE FROM " + sysgp.TableInfo.TableName + " WHERE " + sysgp.Field1.Name + " = '" + EscapeSql(sysgp.ParID) + "' ";
                delsql += "AND " + sysgp.Field2.Name + " = '" + EscapeSql(sysgp.AccountID) + "';\r\n";
            }
            // Same trim as in the insert: the batch ends with ";" and no trailing line break.
            delsql = delsql.Substring(0, delsql.Length - 2);
            return Utilities.SQLBaseOption.WriteExecuteSql(delsql);

        }

        /// <summary>
        /// 删除一条或多条记录
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns></returns>
        public bool DeleteSysGlobalParameter(string condition)
        {
            // An empty or null condition is logged and refused before any SQL is built.
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                    string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            // The condition is inserted as given into the statement built by SimpleDeleteSQL, with
            // no escaping here. The caller must therefore pass a complete, well-formed SQL
            // condition.
            string sql = SQLHelper.SimpleDeleteSQL("SysGlobalParameter", condition);
            return Utilities.SQLBaseOption.WriteExecuteSql(sql);

        }
        #endregion



        #region ////// 更新一条或多条记录


        /// <summary>
        /// 更新一条或多条记录
        /// </summary>
        /// <param name="List_SysGlobalParameter">SysGlobalParameter实例列表</param>
        /// <returns></returns>
        public bool UpdateSysGlobalParameter(List<SysGlobalParameter> List_SysGlobalParameter)
        {
            if (List_SysGlobalParameter == null || List_SysGlobalParameter.Count <= 0)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                    string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string updatesql = "";
            foreach (SysGlobalParameter sysgp in List_SysGlobalParameter)
            {
                // Each statement overwrites the four non-key columns, Field3 to Field6, and leaves
                // the key pair unchanged. An element whose pair matches no row produces an UPDATE
                // that changes nothing.
                updatesql += "UPDATE " + sysgp.TableInfo.TableName + " SET ";
                updatesql += sysgp.Field3.Name + " = '" + EscapeSql(sysgp.ParName) + "',";
                updatesql += sysgp.Field4.Name + " = '" + EscapeSql(sysgp.ParValue) + "',";
                updatesql += sysgp.Field5.Name + " = '" + EscapeSql(sysgp.ParDesc) + "',";
                updatesql += sysgp.Field6.Name + " = '" + EscapeSql(sysgp.IsUse) + "'";
                // The WHERE clause uses the same ParID and AccountID pair as the delete, so
                // exactly the keyed row is targeted.
                updatesql += " WHERE " + sysgp.Field1.Name + " = '" + EscapeSql(sysgp.ParID) + "' ";
                updatesql += "AND " + sysgp.Field2.Name + " = '" + EscapeSql(sysgp.AccountID) + "';\r\n";
            }
            // Removes the final "\r\n", as in the other batch builders.
            updatesql = updatesql.Substring(0, updatesql.Length - 2);
            return Utilities.SQLBaseOption.WriteExecuteSql(updatesql);

        }
        #endregion

        #region ///// 获取指定ID值的记录

        /// <summary>
        /// 获取指定ID值的记录
        /// </summary>
        /// <param name="input_sysglobalparameter">SysGlobalParameter实例</param>
        /// <returns>SysGlobalParameter实例</returns>
        public SysGlobalParameter GetSysGlobalParameterByID(SysGlobalParameter input_sysglobalparameter)
        {
            // The result is created before validation, so bad input returns a fresh, empty
            // instance rather than null.
            SysGlobalParameter SysGlobalParameter = new SysGlobalParameter();
            if (input_sysglobalparameter == null || string.IsNullOrEmpty(input_sysglobalparameter.ParID) || string.IsNullOrEmpty(input_sysglobalparameter.AccountID))
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()),
                    string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return SysGlobalParameter;
            }
            // Only the key is copied in. The returned object therefore carries the requested ParID
            // and AccountID even when no row matches, with the other fields left at their
            // defaults.
            SysGlobalParameter.ParID = input_sysglobalparameter.ParID;
            SysGlobalParameter.AccountID = input_sysglobalparameter.AccountID;
            string selectSQL = "";

            // Unlike the batch methods, this query binds the key values as @ParID and @AccountID
            // parameters instead of escaping them into the text.
            selectSQL = "SELECT * FROM " + SysGlobalParameter.TableInfo.TableName + " WHERE " + SysGlobalParameter.Field1.Name + " = @ParID ";
            selectSQL += "AND " + SysGlobalParameter.Field2.Name + " = @AccountID;";
            SQLiteCommand sqliteCommand = null;
            SQLiteConnection connection = null;
            SQLiteDataReader sqliteReader = null;
            try
            {
                // The borrowed connection must always go back to the pool, which the finally block
                // handles.
                connection = SQLiteConnPool.Instance.GetConnection();
                sqliteCommand = new SQLiteCommand(selectSQL, connection);
                sqliteCommand.Parameters.AddWithValue("@ParID", SysGlobalParameter.ParID);
                sqliteCommand.Parameters.AddWithValue("@AccountID", SysGlobalParameter.AccountID);
                sqliteReader = sqliteCommand.ExecuteReader();
                // When several rows match, each pass overwrites the fields, so the last row read
                // wins. When none match, the fields stay untouched.
                while (sqliteReader.Read())
                {
                    // Columns are read by name. ToString on a DBNull value yields an empty string,
                    // so a NULL column becomes "".
                    SysGlobalParameter.ParName = sqliteReader["ParName"].ToString();
                    SysGlobalParameter.ParValue = sqliteReader["ParValue"].ToString();
                    SysGlobalParameter.ParDesc = sqliteReader["ParDesc"].ToString();
                    SysGlobalParameter.IsUse = sqliteReader["IsUse"].ToString();
                }
                sqliteReader.Close();
            }
            catch (Exception)
            { throw; }
            finally
            {
                if (sqliteReader != null)
                {
                    sqliteReader.Dispose();
                }
                if (sqliteCommand != null)
                {
                    sqliteCommand.Dispose();
                }
                // Runs on both success and failure, after the reader and command are disposed.
                SQLiteConnPool.Instance.ReleaseConnection(connection);

            }
            return SysGlobalParameter;
        }

        #endregion

        #region ///// 获取满足条件的记录

        /// <summary>
        /// 获取满足条件的记录
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>SysGlobalParameter 实例列表，无记录时为null</returns>
        public List<SysGlobalParameter> GetSysGlobalParameter(string condition)
        {
            List<SysGlobalParameter> List_SysGlobalParameter = new List<SysGlobalParameter>();
            // The condition goes unescaped into SimpleSelectSQL, so its text becomes part of the
            // query as written.
            string selectSQL = SQLHelper.SimpleSelectSQL("SysGlobalParameter", condition);
            SQLiteCommand sqliteCommand = null;
            SQLiteConnection connection = null;
            SQLiteDataReader sqliteReader = null;
            try
            {
                connection = SQLiteConnPool.Instance.GetConnection();
                sqliteCommand = new SQLiteCommand(selectSQL, connection);
                sqliteReader = sqliteCommand.ExecuteReader();
                while (sqliteReader.Read())
                {
                    // A new object per row, filled from all six columns including the key pair,
                    // builds one list entry for each matching row.
                    SysGlobalParameter sysglobalparameter = new SysGlobalParameter();
                    sysglobalparameter.ParID = sqliteReader["ParID"].ToString();
                    sysglobalparameter.AccountID = sqliteReader["AccountID"].ToString();
                    sysglobalparameter.ParName = sqliteReader["ParName"].ToString();
                    sysglobalparameter.ParValue = sqliteReader["ParValue"].ToString();
                    sysglobalparameter.ParDesc = sqliteReader["ParDesc"].ToString();
                    sysglobalparameter.IsUse = sqliteReader["IsUse"].ToString();
                    List_SysGlobalParameter.Add(sysglobalparameter);
                }
                sqliteReader.Close();
            }
            catch (Exception)
            { throw; }
            finally
            {
                if (sqliteReader != null)
                {
                    sqliteReader.Dispose();
                }
                if (sqliteCommand != null)
                {
                    sqliteCommand.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(connection);

            }
            // No matching rows returns null rather than an empty list, so callers must check for
            // null before iterating.
            if (List_SysGlobalParameter.Count > 0)
            {
                return List_SysGlobalParameter;
            }
            return null;
        }

        #endregion

    }
}
