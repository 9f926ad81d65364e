/*
 * Stores and looks up the links between a role, an account and a user login name in a SQLite table
 * through one lazily created shared instance. Inserts and deletes are batched into one script of
 * semicolon-terminated statements, with quoted values passed through SqlEscape, and the script is
 * sent to SQLBaseOption.WriteExecuteSql. Lookups borrow a connection from SQLiteConnPool and
 * return it in finally. Unlike the shop operations, read errors are logged and then rethrown to
 * the caller. The key lookups fill a fresh SysUserInRole that already carries the search keys, and
 * the string-argument overload builds such an entity and delegates to them.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Diagnostics;
using DataDAL.Utilities;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// SQLite_SysUserInRole_Op 用户角色数据操作类
    /// </summary> 
    public class SQLite_SysUserInRole_Op
    {        
        #region 单例实现
        /// <summary>
        /// Stays null until Instance is first read; that first read creates the object every later
        /// caller shares.
        /// </summary>
        private static SQLite_SysUserInRole_Op instance;
        public static SQLite_SysUserInRole_Op Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SQLite_SysUserInRole_Op();
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b inside a '...' literal. Null passes
        /// through and ends up as an empty literal after concatenation.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region 增删改
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="sysUserInRole">SysUserInRole</param>
        /// <returns></returns>
        public bool AddSysUserInRole(SysUserInRole sysUserInRole)
        {
            if (sysUserInRole == null)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            // Wrapping the entity in a one-item list reuses the list overload's batching and
            // trimming.
            List<SysUserInRole> tempList_SysUserInRole = new List<SysUserInRole>();
            tempList_SysUserInRole.Add(sysUserInRole);

            return AddSysUserInRole(tempList_SysUserInRole);
        }

        /// <summary>
        /// 增加多条记录
        /// </summary>
        /// <param name="List_SysUserInRole">List</param>
        /// <returns></returns>
        public bool AddSysUserInRole(List<SysUserInRole> List_SysUserInRole)
        {
            string strSql = "";

            // The empty-list guard also keeps the Substring below from getting a negative length.
            if (List_SysUserInRole == null || List_SysUserInRole.Count <= 0)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            foreach (SysUserInRole temp_sysuserinrole in List_SysUserInRole)
            {
                // One INSERT per link, built from TableInfo, FieldsString with DBFieldTypes.SIMPLE
                // and GetAllValues. The column list and the value list must come out in the same
                // order.
                strSql += "INSERT INTO " + temp_sysuserinrole.TableInfo.TableName + " ( " +
                    SQLHelper.FieldsString(temp_sysuserinrole.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " +
                    temp_sysuserinrole.GetAllValues() + " ) ;" + "\r\n";
            }
            // Removes only the \r\n after the final statement, so the batch ends with ";".
            strSql = strSql.Substring(0, strSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(strSql);
        }

        /// <summary>
        /// 删除记录 
        /// </summary>
        /// <param name="List_SysUserInRole">List</param>
        /// <returns></returns>
        public bool DeleteSysUserInRole(List<SysUserInRole> List_SysUserInRole)
        {
            string strSql = "";

            if (List_SysUserInRole == null || List_SysUserInRole.Count <= 0)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            foreach (SysUserInRole temp_sysuserinrole in List_SysUserInRole)
            {
                // A link is identified by all three columns named by Field1, Field2 and Field3,
                // paired with RoleID, AccountID and UserLoginName. Only rows matching the exact
                // triple are deleted.
                strSql += "DELETE FROM " + temp_sysuserinrole.TableInfo.TableName + " WHERE " + temp_sysuserinrole.Field1.Name + " = '" + SqlEscape(temp_sysuserinrole.RoleID) + "' " +
                    "AND " + temp_sysuserinrole.Field2.Name + " = '" + SqlEscape(temp_sysuserinrole.AccountID) + "' " + "AND " + temp_sysuserinrole.Field3.Name + " = '" + SqlEscape(temp_sysuserinrole.UserLoginName) + "';" + "\r\n";
            }
            strSql = strSql.Substring(0, strSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(strSql);
        }

        /// <summary>
        /// 根据 condition 删除 SysUserInRole表 的记录
        /// </summary>
        /// <param name="condition">where条件，无须where关键字</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteSysUserInRole(string condition)
        {
            // The condition is raw SQL without the WHERE keyword, and values inside it are not
            // escaped here. An empty condition is refused before any SQL is built.
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            string strSql = SQLHelper.SimpleDeleteSQL("SysUserInRole", condition);

            return SQLBaseOption.WriteExecuteSql(strSql);
        }
        #endregion

        #region 查询
        /// <summary>
        /// 根据ID查询所属用户角色信息
        /// </summary>
        /// <param name="input_sysuserinrole">SysUserInRole</param>
        /// <returns>SysUserInRole</returns>
        public SysUserInRole GetSysUserInRoleByID(SysUserInRole input_sysuserinrole)
        {
            SysUserInRole sysuserinrole = new SysUserInRole();

            // Only RoleID and AccountID are required; UserLoginName takes no part in this lookup
            // and is filled from the row.
            if (input_sysuserinrole == null || string.IsNullOrEmpty(input_sysuserinrole.RoleID) || string.IsNullOrEmpty(input_sysuserinrole.AccountID))
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return sysuserinrole;
            }

            sysuserinrole.RoleID = input_sysuserinrole.RoleID;
            sysuserinrole.AccountID = input_sysuserinrole.AccountID;

            string selectSql = "";
            selectSql = "SELECT * FROM " + sysuserinrole.TableInfo.TableName + " WHERE " + sysuserinrole.Field1.Name + " = '" + SqlEscape(sysuserinrole.RoleID) + "' " +
                "AND " + sysuserinrole.Field2.Name + " = '" + SqlEscape(sysuserinrole.AccountID) + "';";

            SQLiteCommand sqlcmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sqldr = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                sqlcmd = new SQLiteCommand(selectSql, conn);
                sqldr = sqlcmd.ExecuteReader();
                // When a role has several users in the account, each row overwrites UserLoginName,
                // and the last one read is returned. With no match, the property keeps whatever
                // value a new SysUserInRole starts with.
                while (sqldr.Read())
                {
                    sysuserinrole.UserLoginName = sqldr["UserLoginName"].ToString();
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                // throw; rethrows the original exception after logging. The finally block still
                // releases the connection before the exception leaves the method.
                throw;
            }
            finally
            {
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }

                if (sqlcmd != null)
                {
                    sqlcmd.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            return sysuserinrole;
        }

        /// <summary>
        /// 根据户名和登录名查询所属用户角色信息
        /// </summary>
        /// <param name="input_sysuserinrole">SysUserInRole</param>
        /// <returns>SysUserInRole</returns>
        public SysUserInRole GetSysUserInRoleByUserLoginName(SysUserInRole input_sysuserinrole)
        {
            SysUserInRole sysuserinrole = new SysUserInRole();

            // This lookup runs the other way from GetSysUserInRoleByID: login name and account are
            // required, and RoleID is what gets filled.
            if (input_sysuserinrole == null || string.IsNullOrEmpty(input_sysuserinrole.UserLoginName) || string.IsNullOrEmpty(input_sysuserinrole.AccountID))
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return sysuserinrole;
            }

            sysuserinrole.UserLoginName = input_sysuserinrole.UserLoginName;
            sysuserinrole.AccountID = input_sysuserinrole.AccountID;

            string selectSql = "";
            // Filters on the columns named by Field3 and Field2, the ones paired with
            // UserLoginName and AccountID in the delete statement.
            selectSql = "SELECT * FROM " + sysuserinrole.TableInfo.TableName + " WHERE " + sysuserinrole.Field3.Name + " = '" + SqlEscape(sysuserinrole.UserLoginName) + "' " +
                "AND " + sysuserinrole.Field2.Name + " = '" + SqlEscape(sysuserinrole.AccountID) + "';";

            SQLiteCommand sqlcmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sqldr = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                sqlcmd = new SQLiteCommand(selectSql, conn);
                sqldr = sqlcmd.ExecuteReader();
                while (sqldr.Read())
                {
                    // If the same login has several roles in the account, the last row read
                    // decides RoleID.
                    sysuserinrole.RoleID = sqldr["RoleID"].ToString();
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                throw;
            }
            finally
            {
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }

                if (sqlcmd != null)
                {
                    sqlcmd.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            return sysuserinrole;
        }

        /// <summary>
        /// 根据户名和登录名查询所属用户角色信息
        /// </summary>
        /// <param name="accountid">String</param>
        /// <param name="userloginname">String</param>        
        /// <returns>SysUserInRole</returns>
        public SysUserInRole GetSysUserInRoleByUserLoginName(string accountid, string userloginname)
        {
            // The arguments are not checked here. Null or empty values reach the entity overload,
            // which logs and returns a fresh SysUserInRole without querying.
            SysUserInRole sysUserInRole = new SysUserInRole();
            sysUserInRole.AccountID = accountid;
            sysUserInRole.UserLoginName = userloginname;

            return GetSysUserInRoleByUserLoginName(sysUserInRole);
        }
        
        /// <summary>
        /// 根据 condition 查询所有符合条件的用户角色信息
        /// </summary>
        /// <param name="condition">where条件，无须where关键字</param>
        /// <returns>所有符合条件的用户角色信息</returns>
        public List<SysUserInRole> GetSysUserInRole(string condition)
        {
            List<SysUserInRole> list_sysuserinrole = new List<SysUserInRole>();

            // The condition is used as raw WHERE text by SQLHelper.SimpleSelectSQL; callers must
            // quote values themselves.
            string selectSql = SQLHelper.SimpleSelectSQL("SysUserInRole", condition);

            SQLiteCommand sqlcmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sqldr = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                sqlcmd = new SQLiteCommand(selectSql, conn);
                sqldr = sqlcmd.ExecuteReader();
                while (sqldr.Read())
                {
                    SysUserInRole sysuserinrole = new SysUserInRole();

                    sysuserinrole.RoleID = sqldr["RoleID"].ToString();
                    sysuserinrole.AccountID = sqldr["AccountID"].ToString();
                    sysuserinrole.UserLoginName = sqldr["UserLoginName"].ToString();

                    list_sysuserinrole.Add(sysuserinrole);
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                // The exception is rethrown, so rows already collected are discarded and the
                // caller sees the exception instead of a partial list.
                throw;
            }
            finally
            {
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }

                if (sqlcmd != null)
                {
                    sqlcmd.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // Null rather than an empty list when nothing matched, so callers must null-check
            // before iterating.
            return list_sysuserinrole.Count > 0 ? list_sysuserinrole : null;
        }
        #endregion
    }
}
