/*
 * Reads and writes SysRole_Info rows, each identified by the pair RoleID and AccountID, through
 * one shared instance. Writes concatenate quoted values into one semicolon-separated batch for
 * SQLBaseOption.WriteExecuteSql and return its boolean; null or empty input is logged and returns
 * false. Reads take a connection from SQLiteConnPool and map the columns into SysRole_Info
 * objects. They log exceptions but do not rethrow them, so a failed query shows up only as missing
 * data or null. The connection is released in finally on every path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using ClassLibrary;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;
using DataDAL.Utilities;

using System.Data.SqlClient;
using System.Data.SQLite;

namespace DataDAL.TableOperation
{
    public class SQLite_SysRole_Info_Op
    {
        /// <summary>
        /// Holds the single instance; it is created on the first read of Instance and the same
        /// reference is returned after that.
        /// </summary>
        private static SQLite_SysRole_Info_Op instance;
        public static SQLite_SysRole_Info_Op Instance
        {
            get
            {
                if (instance == null) { instance = new SQLite_SysRole_Info_Op(); }
                return instance;
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside '...'. Null stays null, and concatenating null into
        /// a C# string adds nothing, so a null value ends up as '' in the SQL.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 新增SysRole_Info表中的数据
        /// </summary>
        /// <param name="List_SysRole_Info">资源信息列表</param>
        /// <returns>True：成功 False：失败</returns>
        public bool AddSysRoleInfo(List<SysRole_Info> List_SysRole_Info)
        {
            // An empty or null list is logged and rejected here, and the database is not called.
            if (List_SysRole_Info == null || List_SysRole_Info.Count <= 0)
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlStr = "";
            foreach (SysRole_Info info in List_SysRole_Info)
            {
                // Each role record builds its own INSERT from its TableInfo and GetAllValues, and
                // a CRLF separates one statement from the next.
                sqlStr += "INSERT INTO " + info.TableInfo.TableName + " ( " + SQLHelper.FieldsString(info.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + info.GetAllValues() + " ) ;\r\n";
            }
            //去掉最后一个换号行
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 2);

            // The whole batch goes out in one call, and that call's result is returned.
            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }

        /// <summary>
        /// 删除SysRole_Info表中的数据
        /// </summary>
        /// <param name="List_SysRole_Info">资源信息列表</param>
        /// <returns>True：成功 False：失败</returns>
        public bool DeleteSysRoleInfo(List<SysRole_Info> List_SysRole_Info)
        {
            if (List_SysRole_Info == null || List_SysRole_Info.Count <= 0)
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlStr = "";
            foreach (SysRole_Info info in List_SysRole_Info)
            {
                // A row is deleted only when both key columns match: Field1 against RoleID and
                // Field2 against AccountID.
                sqlStr += "DELETE FROM " + info.TableInfo.TableName + " WHERE " + info.Field1.Name + " = '" + EscapeSql(info.RoleID) + "' ";
                sqlStr += "AND " + info.Field2.Name + " = '" + EscapeSql(info.AccountID) + "';\r\n";
            }
            //去掉最后一个换号行
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 2);

            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }

        /// <summary>
        /// Deletes rows matched by a caller-built condition; a null or empty condition is refused,
        /// and otherwise the condition goes to SQLHelper.SimpleDeleteSQL unchanged.
        /// </summary>
        public bool DeleteSysRoleInfo(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            string sqlStr = SQLHelper.SimpleDeleteSQL("SysRole_Info", condition);

            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }

        /// <summary>
        /// 更新SysRole_Info表中的数据
        /// </summary>
        /// <param name="List_SysRole_Info">资源信息列表</param>
        /// <returns>True：成功 False：失败</returns>
        public bool UpdateSysRoleInfo(List<SysRole_Info> List_SysRole_Info)
        {
            if (List_SysRole_Info == null || List_SysRole_Info.Count <= 0)
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlStr = "";
            foreach (SysRole_Info info in List_SysRole_Info)
            {
                // A null ReMark is replaced on the caller's object before the SQL is built.
                if (info.ReMark == null)
                {
                    info.ReMark = "";
                }
                
                // RoleName, ReMark and IsUse are overwritten, and the two key fields appear only
                // in the WHERE clause, so they are never changed.
                sqlStr += "UPDATE " + info.TableInfo.TableName + " SET ";
                sqlStr += info.Field3.Name + " = '" + EscapeSql(info.RoleName) + "',";
                sqlStr += info.Field4.Name + " = '" + EscapeSql(info.ReMark) + "',";
                sqlStr += info.Field5.Name + " = '" + EscapeSql(info.IsUse) + "'";
                sqlStr += " WHERE " + info.Field1.Name + " = '" + EscapeSql(info.RoleID) + "' ";
                sqlStr += "AND " + info.Field2.Name + " = '" + EscapeSql(info.AccountID) + "';\r\n";
            }
            //去掉最后一个换号行
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 2);

            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }

        /// <summary>
        /// Fills a role from its RoleID and AccountID; if either key is null or empty, a blank
        /// SysRole_Info is returned instead of null.
        /// </summary>
        public SysRole_Info GetSysRoleInfoByID(SysRole_Info input_sysrole_info)
        {
            SysRole_Info info = new SysRole_Info();

            if (input_sysrole_info == null || string.IsNullOrEmpty(input_sysrole_info.RoleID)
                || string.IsNullOrEmpty(input_sysrole_info.AccountID))
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return info;
            }
            info.RoleID = input_sysrole_info.RoleID;
            info.AccountID = input_sysrole_info.AccountID;

            string sqlStr = "";
            // Both key values are escaped and concatenated into the SQL text here, not bound as
            // parameters.
            sqlStr = "SELECT * FROM " + info.TableInfo.TableName + " WHERE " + info.Field1.Name + " = '" + EscapeSql(info.RoleID) + "' ";
            sqlStr += "AND " + info.Field2.Name + " = '" + EscapeSql(info.AccountID) + "';";

            SQLiteCommand sqlcom = null;
            SQLiteConnection sqlconn = null;
            SQLiteDataReader sqldr = null;

            try
            {
                sqlconn = SQLiteConnPool.Instance.GetConnection();
                sqlcom = new SQLiteCommand(sqlStr, sqlconn);
                sqldr = sqlcom.ExecuteReader();
                // When several rows match, the last one read wins; when none match, only the two
                // keys are set.
                while (sqldr.Read())
                {
                    info.RoleName = sqldr["RoleName"].ToString();
                    info.ReMark = sqldr["ReMark"].ToString();
                    info.IsUse = sqldr["IsUse"].ToString();
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets the object as
                // filled so far.
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
            }
            finally
            {
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }
                if (sqlcom != null)
                {
                    sqlcom.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(sqlconn);
            }

            return info;
        }

        /// <summary>
        /// Returns every role matching the condition built by SQLHelper.SimpleSelectSQL, or null
        /// when no row comes back.
        /// </summary>
        public List<SysRole_Info> GetSysRoleInfo(string condition)
        {
            List<SysRole_Info> List_Info = new List<SysRole_Info>();

            string sqlStr = SQLHelper.SimpleSelectSQL("SysRole_Info", condition);

            SQLiteCommand sqlcom = null;
            SQLiteConnection sqlconn = null;
            SQLiteDataReader sqldr = null;

            try
            {
                sqlconn = SQLiteConnPool.Instance.GetConnection();
                sqlcom = new SQLiteCommand(sqlStr, sqlconn);
                sqldr = sqlcom.ExecuteReader();
                while (sqldr.Read())
                {
                    SysRole_Info info = new SysRole_Info();
                    info.RoleID = sqldr["RoleID"].ToString();
                    info.AccountID = sqldr["AccountID"].ToString();
                    info.RoleName = sqldr["RoleName"].ToString();
                    info.ReMark = sqldr["ReMark"].ToString();
                    info.IsUse = sqldr["IsUse"].ToString();
                    List_Info.Add(info);
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; rows read before the failure are still
                // returned, and a failure before the first row yields null.
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
            }
            finally
            {
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }
                if (sqlcom != null)
                {
                    sqlcom.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(sqlconn);
            }

            // An empty result is returned as null, so callers must null-check instead of testing
            // Count.
            if (List_Info.Count > 0)
            {
                return List_Info;
            }
            return null;
        }
    }
}
