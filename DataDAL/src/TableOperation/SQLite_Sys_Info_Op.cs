/*
 * Reads and writes `Sys_Info` records in a SQLite table. The add, delete and update methods build
 * one multi-statement SQL batch from their input and return the bool from
 * `SQLBaseOption.WriteExecuteSql`. The read methods borrow a pooled connection from
 * `SQLiteConnPool`, copy result rows into `Sys_Info` objects, and hand the connection back in
 * `finally`. Bad input and query errors are logged through `LogHelper` with the current file,
 * method and line, and are reported as `false`, `null` or a blank object rather than thrown. One
 * shared instance is reached through `Instance`.
 */
namespace DataDAL.TableOperation
{
    using ClassLibrary.TableStructure;
    using ClassLibrary.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    public class SQLite_Sys_Info_Op
    {
        /// <summary>
        /// Holds the shared object; it stays null until `Instance` is first read, then keeps that
        /// first object.
        /// </summary>
        private static SQLite_Sys_Info_Op instance = null;

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil inside '...'; a null value becomes an empty string, so it is written as
        /// '' rather than NULL.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one INSERT per item, using that item's own table name, the field list from
        /// `FieldsString` in `SIMPLE` form, and the value text from `GetAllValues`; all statements
        /// go to the database in a single call.
        /// </summary>
        public bool AddSysInfo(List<Sys_Info> List_Sys_Info)
        {
            if ((List_Sys_Info == null) || (List_Sys_Info.Count <= 0))
            {
                // Frame 0 of a trace started at the current frame is this method itself, so the
                // log records where the rejection happened; file name and line come back empty
                // when debug symbols are absent.
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string execSQL = "";
            foreach (Sys_Info info in List_Sys_Info)
            {
                execSQL = execSQL + "INSERT INTO " + info.TableInfo.TableName + " ( " + DataDAL.Utilities.SQLHelper.FieldsString(info.TableInfo.Fields, DataDAL.Utilities.DBFieldTypes.SIMPLE) + " ) VALUES ( " + info.GetAllValues() + " ) ;\r\n";
            }
            // Each statement ends in ";\r\n", so cutting the last two characters drops only the
            // trailing line break; two items give "INSERT ...;\r\nINSERT ...;".
            execSQL = execSQL.Substring(0, execSQL.Length - 2);
            return DataDAL.Utilities.SQLBaseOption.WriteExecuteSql(execSQL);
        }

        public bool DeleteSysInfo(List<Sys_Info> List_Sys_Info)
        {
            if ((List_Sys_Info == null) || (List_Sys_Info.Count <= 0))
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string execSQL = "";
            foreach (Sys_Info info in List_Sys_Info)
            {
                // Each row is matched on the column named by `Field1` against the escaped
                // `SysInfoID`; no other field of the item is used.
                execSQL = execSQL + "DELETE FROM " + info.TableInfo.TableName + " WHERE " + info.Field1.Name + " = '" + EscapeSql(info.SysInfoID) + "';\r\n";
            }
            execSQL = execSQL.Substring(0, execSQL.Length - 2);
            return DataDAL.Utilities.SQLBaseOption.WriteExecuteSql(execSQL);
        }

        /// <summary>
        /// The condition text goes unchanged into `SimpleDeleteSQL` against the fixed table name
        /// "Sys_Info", so the caller must pass finished SQL condition text.
        /// </summary>
        public bool DeleteSysInfo(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            return DataDAL.Utilities.SQLBaseOption.WriteExecuteSql(DataDAL.Utilities.SQLHelper.SimpleDeleteSQL("Sys_Info", condition));
        }

        public List<Sys_Info> GetSysInfo(string condition)
        {
            List<Sys_Info> list = new List<Sys_Info>();
            // The condition is passed as-is to `SimpleSelectSQL` with the fixed table name
            // "Sys_Info".
            string execSQL = DataDAL.Utilities.SQLHelper.SimpleSelectSQL("Sys_Info", condition);
            System.Data.SQLite.SQLiteCommand command = null;
            System.Data.SQLite.SQLiteConnection conn = null;
            System.Data.SQLite.SQLiteDataReader reader = null;
            try
            {
                // The connection is released in `finally` on every path, including when this call
                // throws and `conn` is still null.
                conn = DataDAL.Utilities.SQLiteConnPool.Instance.GetConnection();
                command = new System.Data.SQLite.SQLiteCommand(execSQL, conn);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Sys_Info item = new Sys_Info();
                    // Columns are read by name and turned into strings, so a DBNull value becomes
                    // an empty string.
                    item.SysInfoID = reader["SysInfoID"].ToString();
                    item.SysName = reader["SysName"].ToString();
                    item.SysVersion = reader["SysVersion"].ToString();
                    item.SysDomainName = reader["SysDomainName"].ToString();
                    item.SysDeveloper = reader["SysDeveloper"].ToString();
                    item.CreateTime = reader["CreateTime"].ToString();
                    list.Add(item);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                // Rows read before the failure are dropped, so an error looks the same to the
                // caller as no match.
                list.Clear();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                if (command != null)
                {
                    command.Dispose();
                }
                DataDAL.Utilities.SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // An empty result is returned as null, not as an empty list, so callers must check for
            // null.
            if (list.Count > 0)
            {
                return list;
            }
            return null;
        }

        /// <summary>
        /// Only `SysInfoID` is taken from the argument. Bad input or a query error yields a fresh
        /// blank `Sys_Info`; no matching row yields an object with just the ID set; if several rows
        /// match, the loop leaves the last row's values.
        /// </summary>
        public Sys_Info GetSysInfoByID(Sys_Info input_sys_info)
        {
            Sys_Info info = new Sys_Info();
            if ((input_sys_info == null) || string.IsNullOrEmpty(input_sys_info.SysInfoID))
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return info;
            }
            info.SysInfoID = input_sys_info.SysInfoID;
            string execSQL = "";
            // The table name and key column come from the newly created `Sys_Info`, not from the
            // argument.
            execSQL = "SELECT * FROM " + info.TableInfo.TableName + " WHERE " + info.Field1.Name + " = @SysInfoID;";
            System.Data.SQLite.SQLiteCommand command = null;
            System.Data.SQLite.SQLiteConnection conn = null;
            System.Data.SQLite.SQLiteDataReader reader = null;
            try
            {
                conn = DataDAL.Utilities.SQLiteConnPool.Instance.GetConnection();
                command = new System.Data.SQLite.SQLiteCommand(execSQL, conn);
                // The ID is bound as a parameter, so `EscapeSql` is not needed here.
                command.Parameters.AddWithValue("@SysInfoID", info.SysInfoID.ToString());
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    info.SysName = reader["SysName"].ToString();
                    info.SysVersion = reader["SysVersion"].ToString();
                    info.SysDomainName = reader["SysDomainName"].ToString();
                    info.SysDeveloper = reader["SysDeveloper"].ToString();
                    info.CreateTime = reader["CreateTime"].ToString();
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                info = new Sys_Info();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                if (command != null)
                {
                    command.Dispose();
                }
                DataDAL.Utilities.SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            return info;
        }

        /// <summary>
        /// Emits one UPDATE per item that sets the columns named by `Field2` through `Field6` from
        /// `SysName`, `SysVersion`, `SysDomainName`, `SysDeveloper` and `CreateTime`, keyed by
        /// `Field1` equal to `SysInfoID`.
        /// </summary>
        public bool UpdateSysInfo(List<Sys_Info> List_Sys_Info)
        {
            if ((List_Sys_Info == null) || (List_Sys_Info.Count <= 0))
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string execSQL = "";
            foreach (Sys_Info info in List_Sys_Info)
            {
                execSQL = execSQL + "UPDATE " + info.TableInfo.TableName + " SET ";
                execSQL = execSQL + info.Field2.Name + " = '" + EscapeSql(info.SysName) + "',";
                execSQL = execSQL + info.Field3.Name + " = '" + EscapeSql(info.SysVersion) + "',";
                execSQL = execSQL + info.Field4.Name + " = '" + EscapeSql(info.SysDomainName) + "',";
                execSQL = execSQL + info.Field5.Name + " = '" + EscapeSql(info.SysDeveloper) + "',";
                execSQL = execSQL + info.Field6.Name + " = '" + EscapeSql(info.CreateTime) + "'";
                // `ToString` is called on `SysInfoID` before escaping, so a null ID throws here
                // and no statement is run.
                execSQL = execSQL + " WHERE " + info.Field1.Name + " = '" + EscapeSql(info.SysInfoID.ToString()) + "' ;\r\n";
            }
            // Drops the final "\r\n" so the batch ends with the last statement's semicolon.
            execSQL = execSQL.Substring(0, execSQL.Length - 2);
            return DataDAL.Utilities.SQLBaseOption.WriteExecuteSql(execSQL);
        }

        /// <summary>
        /// Creates the object on first access and returns the same one afterwards.
        /// </summary>
        public static SQLite_Sys_Info_Op Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SQLite_Sys_Info_Op();
                }
                return instance;
            }
        }
    }
}
