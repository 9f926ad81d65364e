/*
 * Reads and writes the FrontMenu_Info table in SQLite through one lazily created shared instance.
 * Add, Delete and Update turn a list of menu items into one text batch of SQL, with one statement
 * per item and quoted values passed through Escape. They return whatever
 * SQLBaseOption.WriteExecuteSql returns, and null or empty input is logged and returns false.
 * GetByID and GetByWhere borrow a pooled connection, copy reader columns into new FrontMenu_Info
 * objects and give the connection back in finally. GetByID logs and rethrows errors, while
 * GetByWhere logs them and returns what it has read so far.
 */
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using DataDAL.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;

namespace DataDAL.TableOperation
{
    public class SQLite_FrontMenu_Info_Op
    {
        /// <summary>
        /// Null until Instance is first read; after that it holds the single shared object.
        /// </summary>
        private static SQLite_FrontMenu_Info_Op instance = null;

        /// <summary>
        /// Builds the object on first access and returns that same object on every later call.
        /// </summary>
        public static SQLite_FrontMenu_Info_Op Instance { get { if (instance == null) { instance = new SQLite_FrontMenu_Info_Op(); } return instance; } }

        /// <summary>
        /// Doubles each single quote so a value stays inside its '...' literal, for example it's
        /// becomes it''s; null is written as an empty string.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region Add
        public bool Add(List<FrontMenu_Info> List_FrontMenu_Info)
        {
            // Rejects null or empty input with false after logging the file, method and line of
            // this check.
            if ((List_FrontMenu_Info == null) || (List_FrontMenu_Info.Count <= 0))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strsql = "";
            foreach (var frontmenu_info in List_FrontMenu_Info)
            {
                // Builds one INSERT per item from its table metadata; the column list from
                // SQLHelper.FieldsString and the values from GetAllValues must list the same
                // columns in the same order.
                strsql += "INSERT INTO " + frontmenu_info.TableInfo.TableName + " ( " + SQLHelper.FieldsString(frontmenu_info.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + frontmenu_info.GetAllValues() + " ) ;\r\n";
            }
            // Trims the last two characters, which here are the CRLF after the final statement;
            // the list is non-empty, so the string is long enough.
            strsql = strsql.Substring(0,(strsql.Length -2));
            return SQLBaseOption.WriteExecuteSql(strsql);
        }
        #endregion

        #region Delete
        public bool Delete(List<FrontMenu_Info> List_FrontMenu_Info)
        {
            if ((List_FrontMenu_Info == null) || (List_FrontMenu_Info.Count <= 0))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strsql = "";
            foreach (var frontmenu_info in List_FrontMenu_Info)
            {
                // Deletes each item by its MenuID in Field1; this statement text ends with a
                // semicolon, a CRLF and then a space.
                strsql += "DELETE FROM " + frontmenu_info.TableInfo.TableName + " WHERE " + frontmenu_info.Field1.Name + " = '" + Escape(frontmenu_info.MenuID) + "';\r\n ";
            }
            // Removes the last two characters of the batch, which here are the newline and the
            // space after the final semicolon.
            strsql = strsql.Substring(0,(strsql.Length - 2));
            return SQLBaseOption.WriteExecuteSql(strsql);
        }

        /// <summary>
        /// Deletes FrontMenu_Info rows matching a caller-supplied condition; the text is not
        /// escaped here and must already be valid SQL.
        /// </summary>
        public bool Delete(string condition)
        {
            // A null or empty condition returns false after logging, and no SQL is sent.
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("FrontMenu_Info", condition));
        }
        #endregion

        #region Update
        public bool Update(List<FrontMenu_Info> List_FrontMenu_Info)
        {
            if ((List_FrontMenu_Info == null) || (List_FrontMenu_Info.Count <= 0))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strsql = "";
            foreach (var frontmenu_info in List_FrontMenu_Info)
            {
                // Sets a null ReMark to an empty string on the caller's own object, so the item
                // passed in is changed by this call.
                if (frontmenu_info.ReMark == null)
                {
                    frontmenu_info.ReMark = "";
                }
                // Sets MenuName, ReMark and IsUse, all as quoted text, on the row whose Field1
                // matches MenuID; MenuID itself is never updated.
                strsql += "UPDATE " + frontmenu_info.TableInfo.TableName + " SET ";
                strsql += frontmenu_info.Field2.Name + " = '" + Escape(frontmenu_info.MenuName) + "',";
                strsql += frontmenu_info.Field3.Name + " = '" + Escape(frontmenu_info.ReMark) + "',";
                strsql += frontmenu_info.Field4.Name + " = '" + Escape(frontmenu_info.IsUse) + "'";
                strsql += " WHERE " + frontmenu_info.Field1.Name + " = '" + Escape(frontmenu_info.MenuID) + "' ;\r\n";
            }
            // Drops the CRLF after the last UPDATE before the batch is executed.
            strsql = strsql.Substring(0, (strsql.Length - 2));
            return SQLBaseOption.WriteExecuteSql(strsql);
        }
        #endregion

        #region Get
        /// <summary>
        /// Fetches one menu item by MenuID into a new object; the input is read only for its key.
        /// </summary>
        public FrontMenu_Info GetByID(FrontMenu_Info input_frontmenu_info)
        {
            FrontMenu_Info frontmenu_info = new FrontMenu_Info();
            // A null input or an empty MenuID gives back a fresh FrontMenu_Info without running a
            // query.
            if ((input_frontmenu_info == null) || string.IsNullOrEmpty(input_frontmenu_info.MenuID))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return frontmenu_info;
            }
            frontmenu_info.MenuID = input_frontmenu_info.MenuID;
            string strsql = "";
            // MenuID is bound as a parameter, so it needs no escaping; the table and key column
            // names come from metadata.
            strsql = "SELECT * FROM " + frontmenu_info.TableInfo.TableName + " WHERE " + frontmenu_info.Field1.Name + " = @MenuID;";
            SQLiteCommand sqliteCmd = null;
            SQLiteConnection sqliteConn = null;
            SQLiteDataReader sqliteDataReader = null;
            try
            {
                sqliteConn = SQLiteConnPool.Instance.GetConnection();
                sqliteCmd = new SQLiteCommand(strsql, sqliteConn);
                sqliteCmd.Parameters.AddWithValue("@MenuID", frontmenu_info.MenuID);
                sqliteDataReader = sqliteCmd.ExecuteReader();
                // With several matching rows, the last row's values remain; with none, only MenuID
                // is set on the result.
                while (sqliteDataReader.Read())
                {
                    frontmenu_info.MenuName = sqliteDataReader["MenuName"].ToString();
                    frontmenu_info.ReMark = sqliteDataReader["ReMark"].ToString();
                    frontmenu_info.IsUse = sqliteDataReader["IsUse"].ToString();
                }
                sqliteDataReader.Close();
            }
            catch (Exception ex)
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                // Unlike GetByWhere, the error is rethrown after logging its message, with the
                // original stack kept; the finally block still returns the connection to the pool
                // before the exception reaches the caller.
                throw;
            }
            finally
            {
                if (sqliteDataReader != null)
                {
                    sqliteDataReader.Dispose();
                }
                if (sqliteCmd != null)
                {
                    sqliteCmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(sqliteConn);
            }
            return frontmenu_info;
        }

        /// <summary>
        /// Lists all menu items matching a condition that SQLHelper.SimpleSelectSQL turns into a
        /// SELECT; this method does not escape the condition text.
        /// </summary>
        public List<FrontMenu_Info> GetByWhere(string condition)
        {
            List<FrontMenu_Info> List_FrontMenu_Info = new List<FrontMenu_Info>();
            string strsql = SQLHelper.SimpleSelectSQL("FrontMenu_Info", condition);
            SQLiteCommand sqliteCmd = null;
            SQLiteConnection sqliteConn = null;
            SQLiteDataReader sqliteDataReader = null;
            try
            {
                sqliteConn = SQLiteConnPool.Instance.GetConnection();
                sqliteCmd = new SQLiteCommand(strsql, sqliteConn);
                sqliteDataReader = sqliteCmd.ExecuteReader();
                while (sqliteDataReader.Read())
                {
                    FrontMenu_Info item = new FrontMenu_Info();
                    item.MenuID = sqliteDataReader["MenuID"].ToString();
                    item.MenuName = sqliteDataReader["MenuName"].ToString();
                    item.ReMark = sqliteDataReader["ReMark"].ToString();
                    item.IsUse = sqliteDataReader["IsUse"].ToString();
                    List_FrontMenu_Info.Add(item);
                }
                sqliteDataReader.Close();
            }
            catch (Exception ex)
            {
                // Logs only the message and swallows the error; items read before the failure are
                // kept.
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
            }
            finally
            {
                if (sqliteDataReader != null)
                {
                    sqliteDataReader.Dispose();
                }
                if (sqliteCmd != null)
                {
                    sqliteCmd.Dispose();
                }
                // Runs on every path, even when no connection was obtained and sqliteConn is still
                // null.
                SQLiteConnPool.Instance.ReleaseConnection(sqliteConn);
            }
            // An empty result, including one caused by a failure before any row, is returned as
            // null rather than an empty list.
            if (List_FrontMenu_Info.Count > 0)
            {
                return List_FrontMenu_Info;
            }
            return null;
        }
        #endregion
    }
}
