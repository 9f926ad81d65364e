/*
 * Manages the FrontRoleAuthCtrl table in SQLite, whose rows link a RoleID, an AccountID and a
 * MenuID, through one lazily created shared instance. Add and the list-based Delete build one SQL
 * batch per call, with one statement per item and quoted values escaped. They return the result of
 * SQLBaseOption.WriteExecuteSql, and a null or empty list is logged and returns false. The lookups
 * take a pooled connection, bind the key values as parameters and fill a new object. GetByID finds
 * the MenuID for a RoleID and AccountID, GetByMenuID finds the RoleID for a MenuID and AccountID,
 * and GetByWhere returns whole rows for a free-form condition. Read errors are logged and not
 * rethrown, and the connection is released in finally.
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
    public class SQLite_FrontRoleAuthCtrl_Op
    {
        /// <summary>
        /// Holds the shared object once Instance has been read; null before that.
        /// </summary>
        private static SQLite_FrontRoleAuthCtrl_Op instance = null;

        /// <summary>
        /// Creates the object on first access and returns that same object afterwards.
        /// </summary>
        public static SQLite_FrontRoleAuthCtrl_Op Instance { get { if (instance == null) { instance = new SQLite_FrontRoleAuthCtrl_Op(); } return instance; } }

        /// <summary>
        /// Doubles single quotes so a value cannot end its quoted literal early, for example a'b is
        /// written as a''b; null is written as an empty string.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region Add
        public bool Add(List<FrontRoleAuthCtrl> List_FrontRoleAuthCtrl)
        {
            // Null or empty input is logged with file, method and line and returns false before
            // any SQL is built.
            if ((List_FrontRoleAuthCtrl == null) || (List_FrontRoleAuthCtrl.Count <= 0))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strsql = "";
            foreach (var frontroleauthctrl in List_FrontRoleAuthCtrl)
            {
                // Builds one INSERT per item; SQLHelper.FieldsString and GetAllValues both draw on
                // the item's metadata and must give columns and values in matching order.
                strsql += "INSERT INTO " + frontroleauthctrl.TableInfo.TableName + " ( " + SQLHelper.FieldsString(frontroleauthctrl.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + frontroleauthctrl.GetAllValues() + " ) ;\r\n";
            }
            // Strips the CRLF after the last statement; with at least one item, the batch is long
            // enough for this.
            strsql = strsql.Substring(0,(strsql.Length -2));
            return SQLBaseOption.WriteExecuteSql(strsql);
        }
        #endregion

        #region Delete
        public bool Delete(List<FrontRoleAuthCtrl> List_FrontRoleAuthCtrl)
        {
            if ((List_FrontRoleAuthCtrl == null) || (List_FrontRoleAuthCtrl.Count <= 0))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strsql = "";
            foreach (var frontroleauthctrl in List_FrontRoleAuthCtrl)
            {
                // A row is removed only when RoleID (Field1), AccountID (Field2) and MenuID
                // (Field3) all match, so deleting one menu grant leaves the account's other rows
                // in place.
                strsql += "DELETE FROM " + frontroleauthctrl.TableInfo.TableName + " WHERE " + frontroleauthctrl.Field1.Name + " = '" + Escape(frontroleauthctrl.RoleID) + "' ";
                strsql += "AND " + frontroleauthctrl.Field2.Name + " = '" + Escape(frontroleauthctrl.AccountID) + "' ";
                strsql += "AND " + frontroleauthctrl.Field3.Name + " = '" + Escape(frontroleauthctrl.MenuID) + "';\r\n";
            }
            // Drops the trailing CRLF, so the final statement ends with its semicolon.
            strsql = strsql.Substring(0, (strsql.Length - 2));
            return SQLBaseOption.WriteExecuteSql(strsql);
        }

        /// <summary>
        /// Removes FrontRoleAuthCtrl rows matching a caller-supplied condition via
        /// SQLHelper.SimpleDeleteSQL; the text is not escaped here.
        /// </summary>
        public bool Delete(string condition)
        {
            // A null or empty condition returns false after logging, so nothing is sent to the
            // database.
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("FrontRoleAuthCtrl", condition));
        }
        #endregion

        #region Get
        /// <summary>
        /// Finds a MenuID for a role and account pair and returns it in a new object that also
        /// carries the two keys copied from the input.
        /// </summary>
        public FrontRoleAuthCtrl GetByID(FrontRoleAuthCtrl input_frontroleauthctrl)
        {
            FrontRoleAuthCtrl frontroleauthctrl = new FrontRoleAuthCtrl();
            // Both RoleID and AccountID are required; if either is null or empty, the result is a
            // fresh object and no query runs.
            if ((input_frontroleauthctrl == null) || string.IsNullOrEmpty(input_frontroleauthctrl.RoleID) || string.IsNullOrEmpty(input_frontroleauthctrl.AccountID))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return frontroleauthctrl;
            }
            frontroleauthctrl.RoleID = input_frontroleauthctrl.RoleID;
            frontroleauthctrl.AccountID = input_frontroleauthctrl.AccountID;
            string strsql = "";
            // Field1 and Field2 are matched against bound parameters, so the key values need no
            // escaping.
            strsql = "SELECT * FROM " + frontroleauthctrl.TableInfo.TableName + " WHERE " + frontroleauthctrl.Field1.Name + " = @RoleID ";
            strsql += "AND " + frontroleauthctrl.Field2.Name + " = @AccountID;";
            SQLiteCommand sqliteCmd = null;
            SQLiteConnection sqliteConn = null;
            SQLiteDataReader sqliteDataReader = null;
            try
            {
                sqliteConn = SQLiteConnPool.Instance.GetConnection();
                sqliteCmd = new SQLiteCommand(strsql, sqliteConn);
                sqliteCmd.Parameters.AddWithValue("@RoleID", frontroleauthctrl.RoleID);
                sqliteCmd.Parameters.AddWithValue("@AccountID", frontroleauthctrl.AccountID);
                sqliteDataReader = sqliteCmd.ExecuteReader();
                // If the pair matches several rows, each row overwrites MenuID and only the last
                // one read is returned; with no rows, MenuID stays as a new FrontRoleAuthCtrl
                // leaves it.
                while (sqliteDataReader.Read())
                {
                    frontroleauthctrl.MenuID = sqliteDataReader["MenuID"].ToString();
                }
                sqliteDataReader.Close();
            }
            catch (Exception ex)
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                // Errors are logged in full and swallowed, so the caller gets the object with
                // whatever was set before the failure.
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), ex.ToString());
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
            return frontroleauthctrl;
        }

        /// <summary>
        /// Reverse of GetByID: finds the RoleID for a MenuID and AccountID pair by matching Field3
        /// and Field2.
        /// </summary>
        public FrontRoleAuthCtrl GetByMenuID(FrontRoleAuthCtrl input_frontroleauthctrl)
        {
            FrontRoleAuthCtrl frontroleauthctrl = new FrontRoleAuthCtrl();
            // MenuID and AccountID must both be non-empty; otherwise a fresh object is returned
            // without a query.
            if ((input_frontroleauthctrl == null) || string.IsNullOrEmpty(input_frontroleauthctrl.MenuID) || string.IsNullOrEmpty(input_frontroleauthctrl.AccountID))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return frontroleauthctrl;
            }
            frontroleauthctrl.MenuID = input_frontroleauthctrl.MenuID;
            frontroleauthctrl.AccountID = input_frontroleauthctrl.AccountID;
            string strsql = "";
            strsql = "SELECT * FROM " + frontroleauthctrl.TableInfo.TableName + " WHERE " + frontroleauthctrl.Field3.Name + " = @MenuID ";
            strsql += "AND " + frontroleauthctrl.Field2.Name + " = @AccountID;";
            SQLiteCommand sqliteCmd = null;
            SQLiteConnection sqliteConn = null;
            SQLiteDataReader sqliteDataReader = null;
            try
            {
                sqliteConn = SQLiteConnPool.Instance.GetConnection();
                sqliteCmd = new SQLiteCommand(strsql, sqliteConn);
                sqliteCmd.Parameters.AddWithValue("@MenuID", frontroleauthctrl.MenuID);
                sqliteCmd.Parameters.AddWithValue("@AccountID", frontroleauthctrl.AccountID);
                sqliteDataReader = sqliteCmd.ExecuteReader();
                while (sqliteDataReader.Read())
                {
                    // With several matching rows, the RoleID of the last one read is kept; with
                    // none, RoleID stays as a new object leaves it.
                    frontroleauthctrl.RoleID = sqliteDataReader["RoleID"].ToString();
                }
                sqliteDataReader.Close();
            }
            catch (Exception ex)
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                // The exception is logged with its full text and not rethrown, so the method still
                // returns its result object.
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), ex.ToString());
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
                // Runs whether or not the query failed, including when no connection was obtained
                // and sqliteConn is null.
                SQLiteConnPool.Instance.ReleaseConnection(sqliteConn);
            }
            return frontroleauthctrl;
        }

        /// <summary>
        /// Wraps the two strings in a FrontRoleAuthCtrl and defers to the object-based GetByMenuID,
        /// which performs the empty-value checks.
        /// </summary>
        public FrontRoleAuthCtrl GetByMenuID(string accountid, string menuid)
        {
            FrontRoleAuthCtrl frontroleauthctrl = new FrontRoleAuthCtrl();
            frontroleauthctrl.AccountID = accountid;
            frontroleauthctrl.MenuID = menuid;
            return GetByMenuID(frontroleauthctrl);
        }

        /// <summary>
        /// Returns every row matching a condition that SQLHelper.SimpleSelectSQL turns into a
        /// SELECT; this method does not escape the condition.
        /// </summary>
        public List<FrontRoleAuthCtrl> GetByWhere(string condition)
        {
            List<FrontRoleAuthCtrl> List_FrontRoleAuthCtrl = new List<FrontRoleAuthCtrl>();
            string strsql = SQLHelper.SimpleSelectSQL("FrontRoleAuthCtrl", condition);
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
                    // Each row becomes a new object, with all three key columns read as text.
                    FrontRoleAuthCtrl item = new FrontRoleAuthCtrl();
                    item.RoleID = sqliteDataReader["RoleID"].ToString();
                    item.AccountID = sqliteDataReader["AccountID"].ToString();
                    item.MenuID = sqliteDataReader["MenuID"].ToString();
                    List_FrontRoleAuthCtrl.Add(item);
                }
                sqliteDataReader.Close();
            }
            catch (Exception ex)
            {
                // A failure during reading is logged and swallowed; rows already added stay in the
                // list.
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), ex.ToString());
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
            // Zero rows gives null rather than an empty list, so callers must check for null
            // before iterating.
            if (List_FrontRoleAuthCtrl.Count > 0)
            {
                return List_FrontRoleAuthCtrl;
            }
            return null;
        }
        #endregion
    }
}
