/*
 * Reads and writes rows of the SysAccount_Info table through one shared instance. Writes build a
 * single semicolon-separated SQL batch. Values are quoted with EscapeSqlValue and concatenated
 * into the text, and the batch goes to SQLBaseOption.WriteExecuteSql, whose boolean is returned.
 * Null or empty input is logged with this method's file, name and line and returns false before
 * any SQL is built. Reads take a connection from SQLiteConnPool and map the AccountID, Email,
 * PhoneNO, OwnerName and IsDelete columns into SysAccount_Info objects; they log and rethrow any
 * exception and release the connection in finally on every path. List reads return null, not an
 * empty list, when no row comes back.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using DataDAL.Utilities;

namespace DataDAL.TableOperation
{
    public class SQLite_SysAccount_Info_Op
    {
        #region 单例

        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance and then
        /// holds the one object handed to every caller.
        /// </summary>
        private static SQLite_SysAccount_Info_Op instance;

        public static SQLite_SysAccount_Info_Op Instance
        {
            get
            {
                // The object is created on the first access and the same reference is returned on
                // every later access.
                if (instance == null)
                {
                    instance = new SQLite_SysAccount_Info_Op();
                }
                return instance;
            }
        }

        #endregion

        /// <summary>
        /// Doubles each single quote so a value can sit inside '...' in concatenated SQL, for
        /// example O'Neil becomes O''Neil; null becomes an empty string, so a null field is written
        /// as ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Add 1...n  records
        /// </summary>
        /// <param name="List_SysAccount_Info">SysAccount_Info List</param>
        /// <returns>true or false</returns>
        public bool AddSysAccountInfo(List<SysAccount_Info> List_SysAccount_Info)
        {
            // A null or empty list is refused here, so nothing reaches the database and the caller
            // gets false.
            if (List_SysAccount_Info == null || List_SysAccount_Info.Count <= 0)
            {
                // The StackFrame is built inside this method, so the logged file name, method name
                // and line number point at this guard rather than at the caller.
                System.Diagnostics.StackFrame Frame_ = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", Frame_.GetFileName(), Frame_.GetMethod().Name, Frame_.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string AddCommand = "";
            foreach (SysAccount_Info sysaccount_info in List_SysAccount_Info)
            {
                // Each record supplies its own table name, column list (FieldsString with
                // DBFieldTypes.SIMPLE) and value list (GetAllValues); INSERT needs the two lists
                // to line up position by position.
                AddCommand += "INSERT INTO " + sysaccount_info.TableInfo.TableName + " ( " + SQLHelper.FieldsString(sysaccount_info.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + sysaccount_info.GetAllValues() + " ) ;\r\n";
            }
            // Cuts the trailing "\r\n" so the batch ends at the last semicolon; two records give
            // "INSERT ... ;\r\nINSERT ... ;".
            AddCommand = AddCommand.Substring(0, AddCommand.Length - 2);
            // The whole batch is sent in one call, and that call's result is the method's result.
            return SQLBaseOption.WriteExecuteSql(AddCommand);
        }

        /// <summary>
        /// Add single record
        /// </summary>
        /// <param name="sysaccount_info">SysAccount_Info</param>
        /// <returns>true or false</returns>
        public bool AddSysAccountInfo(SysAccount_Info sysaccount_info)
        {
            // Only null is checked here; the list overload below applies the rest of the
            // validation.
            if (sysaccount_info == null)
            {
                System.Diagnostics.StackFrame Frame_ = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", Frame_.GetFileName(), Frame_.GetMethod().Name, Frame_.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // Wraps the single record in a one-element list so insertion shares the batch-building
            // path of the list overload.
            List<SysAccount_Info> List_SysAccount_Info = new List<SysAccount_Info>();
            List_SysAccount_Info.Add(sysaccount_info);
            return AddSysAccountInfo(List_SysAccount_Info);
        }

        /// <summary>
        /// Delete 1...n Records
        /// </summary>
        /// <param name="List_SysAccount_Info">SysAccount_Info List</param>
        /// <returns>true or false</returns>
        public bool DeleteSysAccountInfo(List<SysAccount_Info> List_SysAccount_Info)
        {
            if (List_SysAccount_Info == null || List_SysAccount_Info.Count <= 0)
            {
                System.Diagnostics.StackFrame Frame_ = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", Frame_.GetFileName(), Frame_.GetMethod().Name, Frame_.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string DeleteCommand = "";
            foreach (SysAccount_Info sysaccount_info in List_SysAccount_Info)
            {
                // Each row is matched on the column named by Field1 against the record's
                // AccountID; no other field takes part in the match.
                DeleteCommand += "DELETE FROM " + sysaccount_info.TableInfo.TableName + " WHERE " + sysaccount_info.Field1.Name + " = '" + EscapeSqlValue(sysaccount_info.AccountID) + "';\r\n ";
            }
            // Drops the final two characters, which are the newline and trailing space added after
            // the last DELETE.
            DeleteCommand = DeleteCommand.Substring(0, DeleteCommand.Length - 2);
            return SQLBaseOption.WriteExecuteSql(DeleteCommand);
        }

        /// <summary>
        /// Delete by condition
        /// </summary>
        /// <param name="condition">condition</param>
        /// <returns>true or false</returns>
        public bool DeleteSysAccountInfo(string condition)
        {
            // A null or empty condition is refused before SimpleDeleteSQL is called, and the
            // method returns false.
            if (string.IsNullOrEmpty(condition))
            {
                System.Diagnostics.StackFrame Frame_ = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", Frame_.GetFileName(), Frame_.GetMethod().Name, Frame_.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            // The condition string goes to SQLHelper.SimpleDeleteSQL unchanged; no quoting is
            // applied to it in this class.
            string DeleteCommand = SQLHelper.SimpleDeleteSQL("SysAccount_Info", condition);
            return SQLBaseOption.WriteExecuteSql(DeleteCommand);
        }

        /// <summary>
        /// Update 1...n Records
        /// </summary>
        /// <param name="List_SysAccount_Info">SysAccount_Info List</param>
        /// <returns>true or false</returns>
        public bool UpdateSysAccountInfo(List<SysAccount_Info> List_SysAccount_Info)
        {
            if (List_SysAccount_Info == null || List_SysAccount_Info.Count <= 0)
            {
                System.Diagnostics.StackFrame Frame_ = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", Frame_.GetFileName(), Frame_.GetMethod().Name, Frame_.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string UpdateCommand = "";
            foreach (SysAccount_Info sysaccount_info in List_SysAccount_Info)
            {
                // These two lines change the caller's objects before building SQL. A null Email is
                // stored as "", and any IsDelete other than "1" becomes "0", so "Y" or null is
                // written as '0'.
                if (sysaccount_info.Email == null) sysaccount_info.Email = "";
                if (sysaccount_info.IsDelete != "1") sysaccount_info.IsDelete = "0";
                // AccountID appears only in the WHERE clause, so it is the key here and is never
                // changed; a null PhoneNO or OwnerName is written as '' through EscapeSqlValue.
                UpdateCommand += "UPDATE " + sysaccount_info.TableInfo.TableName + " SET ";
                UpdateCommand += sysaccount_info.Field2.Name + " = '" + EscapeSqlValue(sysaccount_info.Email) + "',";
                UpdateCommand += sysaccount_info.Field3.Name + " = '" + EscapeSqlValue(sysaccount_info.PhoneNO) + "',";
                UpdateCommand += sysaccount_info.Field4.Name + " = '" + EscapeSqlValue(sysaccount_info.OwnerName) + "',";
                UpdateCommand += sysaccount_info.Field5.Name + " = '" + EscapeSqlValue(sysaccount_info.IsDelete) + "'";
                UpdateCommand += " WHERE " + sysaccount_info.Field1.Name + " = '" + EscapeSqlValue(sysaccount_info.AccountID) + "' ;\r\n";
            }
            // Removes the trailing "\r\n" so the last UPDATE ends with its semicolon.
            UpdateCommand = UpdateCommand.Substring(0, UpdateCommand.Length - 2);
            return SQLBaseOption.WriteExecuteSql(UpdateCommand);
        }

        /// <summary>
        /// Get SysAccount_Info by ID
        /// </summary>
        /// <param name="input_sysaccount_info">input_sysaccount_info</param>
        /// <returns>SysAccount_Info</returns>
        public SysAccount_Info GetSysAccountInfoByID(SysAccount_Info input_sysaccount_info)
        {
            // The result is created before validation, so invalid input yields a blank
            // SysAccount_Info rather than null.
            SysAccount_Info sysaccount_info = new SysAccount_Info();
            if (input_sysaccount_info == null || string.IsNullOrEmpty(input_sysaccount_info.AccountID))
            {
                System.Diagnostics.StackFrame Frame_ = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", Frame_.GetFileName(), Frame_.GetMethod().Name, Frame_.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return sysaccount_info;
            }
            sysaccount_info.AccountID = input_sysaccount_info.AccountID;
            string QueryCommand = "";
            // Table and column names are concatenated into the text, while the AccountID value is
            // bound through the @AccountID parameter added below.
            QueryCommand = "SELECT * FROM " + sysaccount_info.TableInfo.TableName + " WHERE " + sysaccount_info.Field1.Name + " = @AccountID;";
            SQLiteCommand sqlCommand = null;
            SQLiteConnection sqlConn = null;
            SQLiteDataReader reader = null;
            try
            {
                sqlConn = SQLiteConnPool.Instance.GetConnection();
                sqlCommand = new SQLiteCommand(QueryCommand, sqlConn);
                sqlCommand.Parameters.AddWithValue("@AccountID", sysaccount_info.AccountID);
                reader = sqlCommand.ExecuteReader();
                // If several rows match, each overwrites the previous one, so the last row wins;
                // if none match, only AccountID is set on the returned object.
                while (reader.Read())
                {
                    sysaccount_info.Email = reader["Email"].ToString();
                    sysaccount_info.PhoneNO = reader["PhoneNO"].ToString();
                    sysaccount_info.OwnerName = reader["OwnerName"].ToString();
                    sysaccount_info.IsDelete = reader["IsDelete"].ToString();
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("GetSysAccountInfoByID", ex.Message);
                // A bare throw keeps the original stack trace after the message has been logged.
                throw;
            }
            finally
            {
                // These steps run on success and on failure, so the reader and command are
                // disposed and the connection goes back to the pool even when the query throws.
                if (reader != null) { reader.Dispose(); }
                if (sqlCommand != null) { sqlCommand.Dispose(); }
                SQLiteConnPool.Instance.ReleaseConnection(sqlConn);
            }
            return sysaccount_info;
        }

        /// <summary>
        /// Get SysAccount_Info List
        /// </summary>
        /// <param name="condition">condition</param>
        /// <returns>SysAccount_Info List</returns>
        public List<SysAccount_Info> GetSysAccountInfo(string condition)
        {
            List<SysAccount_Info> List_SysAccount_Info = new List<SysAccount_Info>();
            // The condition is passed to SQLHelper.SimpleSelectSQL as given; null or empty is not
            // checked here.
            string QueryCommand = SQLHelper.SimpleSelectSQL("SysAccount_Info", condition);
            SQLiteCommand sqlCommand = null;
            SQLiteConnection sqlConn = null;
            SQLiteDataReader reader = null;
            try
            {
                sqlConn = SQLiteConnPool.Instance.GetConnection();
                sqlCommand = new SQLiteCommand(QueryCommand, sqlConn);
                reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    SysAccount_Info sysaccount_info = new SysAccount_Info();
                    sysaccount_info.AccountID = reader["AccountID"].ToString();
                    sysaccount_info.Email = reader["Email"].ToString();
                    sysaccount_info.PhoneNO = reader["PhoneNO"].ToString();
                    sysaccount_info.OwnerName = reader["OwnerName"].ToString();
                    sysaccount_info.IsDelete = reader["IsDelete"].ToString();
                    List_SysAccount_Info.Add(sysaccount_info);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("GetSysAccountInfo", ex.Message);
                throw;
            }
            finally
            {
                if (reader != null) { reader.Dispose(); }
                if (sqlCommand != null) { sqlCommand.Dispose(); }
                SQLiteConnPool.Instance.ReleaseConnection(sqlConn);
            }
            // Callers must check for null, because an empty result is returned as null rather than
            // as an empty list.
            if (List_SysAccount_Info.Count > 0) { return List_SysAccount_Info; }
            return null;
        }

        /// <summary>
        /// Get All SysAccount_Info List
        /// </summary>
        /// <returns>SysAccount_Info List</returns>
        public List<SysAccount_Info> GetAllSysAccountInfo()
        {
            // Same read and mapping as GetSysAccountInfo, but the query comes from
            // SQLHelper.AllSelectSQL with no condition.
            List<SysAccount_Info> List_SysAccount_Info = new List<SysAccount_Info>();
            string QueryCommand = "";
            QueryCommand = SQLHelper.AllSelectSQL("SysAccount_Info");
            SQLiteCommand sqlCommand = null;
            SQLiteConnection sqlConn = null;
            SQLiteDataReader reader = null;
            try
            {
                sqlConn = SQLiteConnPool.Instance.GetConnection();
                sqlCommand = new SQLiteCommand(QueryCommand, sqlConn);
                reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    SysAccount_Info sysaccount_info = new SysAccount_Info();
                    sysaccount_info.AccountID = reader["AccountID"].ToString();
                    sysaccount_info.Email = reader["Email"].ToString();
                    sysaccount_info.PhoneNO = reader["PhoneNO"].ToString();
                    sysaccount_info.OwnerName = reader["OwnerName"].ToString();
                    sysaccount_info.IsDelete = reader["IsDelete"].ToString();
                    List_SysAccount_Info.Add(sysaccount_info);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("GetAllSysAccountInfo", ex.Message);
                throw;
            }
            finally
            {
                if (reader != null) { reader.Dispose(); }
                if (sqlCommand != null) { sqlCommand.Dispose(); }
                SQLiteConnPool.Instance.ReleaseConnection(sqlConn);
            }
            if (List_SysAccount_Info.Count > 0) { return List_SysAccount_Info; }
            return null;
        }

        /// <summary>
        /// Get All SysAccount_Info List
        /// </summary>
        /// <returns>SysAccount_Info List</returns>
        public static List<SysAccount_Info> staticGetAllSysAccountInfo()
        {
            // A static copy of GetAllSysAccountInfo that can be called without going through
            // Instance; it uses the same pool, mapping and null-on-empty rule.
            List<SysAccount_Info> List_SysAccount_Info = new List<SysAccount_Info>();
            string QueryCommand = "";
            QueryCommand = SQLHelper.AllSelectSQL("SysAccount_Info");
            SQLiteCommand sqlCommand = null;
            SQLiteConnection sqlConn = null;
            SQLiteDataReader reader = null;
            try
            {
                sqlConn = SQLiteConnPool.Instance.GetConnection();
                sqlCommand = new SQLiteCommand(QueryCommand, sqlConn);
                reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    SysAccount_Info sysaccount_info = new SysAccount_Info();
                    sysaccount_info.AccountID = reader["AccountID"].ToString();
                    sysaccount_info.Email = reader["Email"].ToString();
                    sysaccount_info.PhoneNO = reader["PhoneNO"].ToString();
                    sysaccount_info.OwnerName = reader["OwnerName"].ToString();
                    sysaccount_info.IsDelete = reader["IsDelete"].ToString();
                    List_SysAccount_Info.Add(sysaccount_info);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("staticGetAllSysAccountInfo", ex.Message);
                throw;
            }
            finally
            {
                if (reader != null) { reader.Dispose(); }
                if (sqlCommand != null) { sqlCommand.Dispose(); }
                SQLiteConnPool.Instance.ReleaseConnection(sqlConn);
            }
            if (List_SysAccount_Info.Count > 0) { return List_SysAccount_Info; }
            return null;
        }

        /// <summary>
        /// 校验帐号密码
        /// </summary>
        /// <param name="accountid">账号</param>
        /// <param name="userpwd">密码</param>
        /// <returns>SysAccount_Info</returns>
        public SysAccount_Info CheckAccount(string accountid, string userpwd)
        {
            SysAccount_Info sysaccount_info = new SysAccount_Info();
            string QueryCommand = "";
            // Both the account ID and the password are bound as parameters, so neither value is
            // concatenated into the SQL text.
            QueryCommand = "SELECT * FROM SysAccount_Info WHERE AccountID = @AccountID ";
            QueryCommand += "AND UserPwd = @UserPwd;";
            SQLiteCommand sqlCommand = null;
            SQLiteConnection sqlConn = null;
            SQLiteDataReader reader = null;
            try
            {
                sqlConn = SQLiteConnPool.Instance.GetConnection();
                sqlCommand = new SQLiteCommand(QueryCommand, sqlConn);
                // A null argument is bound as an empty string, so a null account ID or password
                // only matches rows whose stored value is exactly "".
                sqlCommand.Parameters.AddWithValue("@AccountID", accountid ?? "");
                sqlCommand.Parameters.AddWithValue("@UserPwd", userpwd ?? "");
                reader = sqlCommand.ExecuteReader();
                // On a match the row's fields are copied in; UserPwd is not copied, so the
                // returned object never carries the password.
                while (reader.Read())
                {
                    sysaccount_info.AccountID = reader["AccountID"].ToString();
                    sysaccount_info.Email = reader["Email"].ToString();
                    sysaccount_info.PhoneNO = reader["PhoneNO"].ToString();
                    sysaccount_info.OwnerName = reader["OwnerName"].ToString();
                    sysaccount_info.IsDelete = reader["IsDelete"].ToString();
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("CheckAccount", ex.Message);
                throw;
            }
            finally
            {
                if (reader != null) { reader.Dispose(); }
                if (sqlCommand != null) { sqlCommand.Dispose(); }
                SQLiteConnPool.Instance.ReleaseConnection(sqlConn);
            }
            // When nothing matches, the object is returned with the values of a freshly
            // constructed SysAccount_Info, so callers tell success from failure by checking its
            // fields, not by checking for null.
            return sysaccount_info;
        }
    }
}
