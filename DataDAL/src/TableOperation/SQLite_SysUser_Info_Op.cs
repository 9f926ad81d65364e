/*
 * Maps SysUser_Info entities to rows of a SQLite table. The list-based Add, Update and Delete
 * overloads build one text script with a statement per entity, quoting each value through
 * EscapeSqlValue, and pass it to SQLBaseOption.WriteExecuteSql. The single-entity overloads wrap
 * their argument in a one-item list and delegate to those. Rows are identified by the pair
 * UserLoginName and AccountID, named through Field1 and Field2, while Field3 to Field6 name the
 * other four columns in a fixed order. The two query methods borrow a connection from
 * SQLiteConnPool and hand it back in finally. Bad arguments are logged with the method's file and
 * line and answered with false, or with an empty entity in the key lookup, rather than thrown.
 */
using System;
using System.Collections.Generic;
using DataDAL.Utilities;
using System.Diagnostics;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;
using System.Data.SQLite;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// 用户信息注册表操作类
    /// </summary>
    public class SQLite_SysUser_Info_Op
    {
        /// <summary>
        /// 转义SQL字符串字面量中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps a value inside its '...' literal, so O'Brien
            // becomes O''Brien. A null comes back as null, and the later concatenation turns it
            // into an empty literal '' rather than SQL NULL.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 多条批量操作方法

        /// <summary>
        /// 增加SysUser_Info记录
        /// </summary>
        /// <param name="List_SysUser_Info">要增加SysUser_Info的集合</param>
        /// <returns>执行成功返回True 失败返回False</returns>
        public bool AddSysUserInfo(List<SysUser_Info> List_SysUser_Info)
        {
            // A missing or empty list is logged and rejected before any SQL is built. This also
            // keeps the trimming step below from calling Substring on an empty string.
            if (List_SysUser_Info == null || List_SysUser_Info.Count <= 0)
            {
                // Frame 0 is this method. Its file name and line number come from debug symbols,
                // so the logged location can be blank when they are absent.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string sqlStr = "";
            foreach (SysUser_Info b in List_SysUser_Info)
            {
                // Column names are taken positionally from Field1 to Field6 and must stay in the
                // same order as the six values that follow. Each statement ends with a semicolon
                // and a line break, so two entities give two INSERT lines in one script.
                sqlStr += "INSERT INTO " + b.TableInfo.TableName + " ( "
                        + b.Field1.Name + "," + b.Field2.Name + "," + b.Field3.Name + ","
                        + b.Field4.Name + "," + b.Field5.Name + "," + b.Field6.Name + " ) VALUES ( "
                        + "'" + EscapeSqlValue(b.UserLoginName) + "',"
                        + "'" + EscapeSqlValue(b.AccountID) + "',"
                        + "'" + EscapeSqlValue(b.UserName) + "',"
                        + "'" + EscapeSqlValue(b.UserPwd) + "',"
                        + "'" + EscapeSqlValue(b.StaffID) + "',"
                        + "'" + EscapeSqlValue(b.IsUse) + "' ) ;" + Environment.NewLine;
            }
            // Drops the last two characters of the script, which is the trailing line break where
            // Environment.NewLine is \r\n, as on Windows.
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 2);
            // This method's result is exactly what WriteExecuteSql returns for the whole script.
            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }
        #endregion
        #region 单条操作方法
        /// <summary>
        /// 增加SysUser_Info记录
        /// </summary>
        /// <param name="sysuser_info">要增加SysUser_Info实体类</param>
        /// <returns>执行成功返回True 失败返回False</returns>
        public bool AddSysUserInfo(SysUser_Info sysuser_info)
        {
            // A null entity is logged with the same message as the list overloads and returns
            // false without touching the database.
            if (sysuser_info == null)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // Reusing the list overload keeps the SQL text in one place. A one-item list produces
            // a single INSERT.
            List<SysUser_Info> list= new List<SysUser_Info>();
            list.Add(sysuser_info);
            return AddSysUserInfo(list);
        }
        #endregion
        #region 多条批量操作方法
        /// <summary>
        /// 删除SysUser_Info记录
        /// </summary>
        /// <param name="List_SysUser_Info">要删除SysUser_Info的集合</param>
        /// <returns>执行成功返回True 失败返回False</returns>
        public bool DeleteSysUserInfo(List<SysUser_Info> List_SysUser_Info)
        {
            if (List_SysUser_Info == null || List_SysUser_Info.Count <= 0)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string sqlStr = "";
            foreach (SysUser_Info b in List_SysUser_Info)
            {
                // Only the key pair Field1 (UserLoginName) and Field2 (AccountID) is matched, so
                // the entity's other properties play no part in a delete.
                sqlStr += "DELETE FROM " + b.TableInfo.TableName + " WHERE "
                        + b.Field1.Name + " = '" + EscapeSqlValue(b.UserLoginName) + "' ";
                sqlStr += "AND " + b.Field2.Name + " = '" + EscapeSqlValue(b.AccountID) + "';"  +Environment.NewLine;
            }
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }
        /// <summary>
        /// 删除SysUser_Info记录
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>执行成功返回True 失败返回False</returns>
        public bool DeleteSysUserInfo(string condition)
        {
            // An empty condition is refused before SimpleDeleteSQL is reached. A non-empty one is
            // handed over as given, with no escaping in this method, so callers must quote any
            // values inside it themselves.
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            // The table name here is the literal SysUser_Info, not the entity's
            // TableInfo.TableName used by the other write methods.
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("SysUser_Info", condition));
        }
        #endregion
        #region 多条批量操作方法

        /// <summary>
        /// 修改SysUser_Info记录
        /// </summary>
        /// <param name="List_SysUser_Info">要修改SysUser_Info的集合</param>
        /// <returns>执行成功返回True 失败返回False</returns>
        public bool UpdateSysUserInfo(List<SysUser_Info> List_SysUser_Info)
        {
            if (List_SysUser_Info == null || List_SysUser_Info.Count <= 0)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string sqlStr = "";
            foreach (SysUser_Info b in List_SysUser_Info)
            {
                // Only Field3 to Field6 are set, and the key fields appear only in the WHERE
                // clause. So this cannot change an entity's UserLoginName or AccountID, and an
                // entity whose key matches no row changes nothing.
                sqlStr += "UPDATE " + b.TableInfo.TableName + " SET ";
                //更改值
                sqlStr += b.Field3.Name + " = '" + EscapeSqlValue(b.UserName) + "',";
                sqlStr += b.Field4.Name + " = '" + EscapeSqlValue(b.UserPwd) + "',";
                sqlStr += b.Field5.Name + " = '" + EscapeSqlValue(b.StaffID) + "',";
                sqlStr += b.Field6.Name + " = '" + EscapeSqlValue(b.IsUse)+"'";
                //条件字段
                sqlStr += " WHERE " + b.Field1.Name + " = '" + EscapeSqlValue(b.UserLoginName) + "' ";
                sqlStr += "AND " + b.Field2.Name + " = '" + EscapeSqlValue(b.AccountID) + "';" + Environment.NewLine;
            }
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }
        #endregion
        #region 单条操作方法
        /// <summary>
        /// 修改SysUser_Info记录
        /// </summary>
        /// <param name="sysuser_info">要修改SysUser_Info实体类</param>
        /// <returns>执行成功返回True 失败返回False</returns>
        public bool UpdateSysUserInfo(SysUser_Info sysuser_info)
        {
            if (sysuser_info == null)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // Delegates to the list overload so single and batch updates share the same statement
            // text.
            List<SysUser_Info> list= new List<SysUser_Info>();
            list.Add(sysuser_info);
            return UpdateSysUserInfo(list);
        }
        #endregion
        #region 查询方法
        /// <summary>
        /// 查询SysUser_Info表
        /// </summary>
        /// <param name="userloginname">查询SysUser_Info条件1</param>
        /// <param name="accountid">查询SysUser_Info条件2</param>
        /// <returns>SysUser_Info实体对象</returns>
        public SysUser_Info GetSysUserInfoByID(string userloginname, string accountid)
        {
            // The entity is created first so that invalid input still yields a non-null object
            // with empty fields. Callers cannot tell a bad argument from a found row by checking
            // for null.
            SysUser_Info SysUser_Info_EntityQuery = new SysUser_Info();//用户SysUser_Info
            if (string.IsNullOrEmpty(userloginname) || string.IsNullOrEmpty(accountid))
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return SysUser_Info_EntityQuery;
            }
            // The keys are copied onto the result before querying. When no row matches, the caller
            // gets back an entity holding the requested keys and default values for the other four
            // fields.
            SysUser_Info_EntityQuery.UserLoginName = userloginname;
            SysUser_Info_EntityQuery.AccountID = accountid;
            
            //拼写查询语句
            string sqlStr = "";
            // Unlike the write methods, the key values are bound as @UserLoginName and @AccountID
            // parameters, so no escaping is needed here. Only the table and column names are
            // concatenated.
            sqlStr = "SELECT * FROM " + SysUser_Info_EntityQuery.TableInfo.TableName +" WHERE "+ 
                SysUser_Info_EntityQuery.Field1.Name + " = @UserLoginName ";
            sqlStr += "AND " + SysUser_Info_EntityQuery.Field2.Name + " = @AccountID;";
            SQLiteCommand sqliteCmd = null;
            SQLiteConnection sqlconn = null;
            SQLiteDataReader sqliteReader = null;
            try
            {
                sqlconn = SQLiteConnPool.Instance.GetConnection();
                sqliteCmd = new SQLiteCommand(sqlStr, sqlconn);
                sqliteCmd.Parameters.AddWithValue("@UserLoginName", SysUser_Info_EntityQuery.UserLoginName);
                sqliteCmd.Parameters.AddWithValue("@AccountID", SysUser_Info_EntityQuery.AccountID);
                sqliteReader = sqliteCmd.ExecuteReader();
                // If more than one row matches, each pass overwrites the same entity, so the last
                // row read wins.
                while (sqliteReader.Read())//读取数据表信息
                {
                    // Columns are read by literal name rather than through the Field names. A NULL
                    // column reads as DBNull, whose ToString gives an empty string.
                    SysUser_Info_EntityQuery.UserName = sqliteReader["UserName"].ToString();
                    SysUser_Info_EntityQuery.UserPwd = sqliteReader["UserPwd"].ToString();
                    SysUser_Info_EntityQuery.StaffID = sqliteReader["StaffID"].ToString();
                    SysUser_Info_EntityQuery.IsUse = sqliteReader["IsUse"].ToString();
                }
                sqliteReader.Close();
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown with throw;, which keeps the original stack
                // trace. The finally block still runs before the exception leaves.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                throw;
            }
            finally
            {
                if (sqliteReader != null)
                {
                    sqliteReader.Dispose();
                }
                if (sqliteCmd != null)
                {
                    sqliteCmd.Dispose();
                }
                // The connection goes back to the pool on every path, including when the command
                // or reader throws.
                SQLiteConnPool.Instance.ReleaseConnection(sqlconn);
            }
            return SysUser_Info_EntityQuery;
        }
        /// <summary>
        /// 查询SysUser_Info表
        /// </summary>
        /// <param name="condition">条件语句 默认为空</param>
        /// <returns>SysUser_Info实体对象列表</returns>
        public List<SysUser_Info> GetSysUserInfo(string condition)
        {
            List<SysUser_Info> SysUser_Info_List = new List<SysUser_Info>();//SysUser_Info集合
            // The condition is passed to SimpleSelectSQL as given, with no parameters or escaping
            // in this method. As in the conditional delete, the table name is the literal
            // SysUser_Info.
            string sqlStr = SQLHelper.SimpleSelectSQL("SysUser_Info",condition);
          
            SQLiteCommand sqliteCmd = null;
            SQLiteConnection sqlconn = null;
            SQLiteDataReader sqliteReader = null;
            try
            {
                sqlconn = SQLiteConnPool.Instance.GetConnection();
                sqliteCmd = new SQLiteCommand(sqlStr, sqlconn);
                sqliteReader = sqliteCmd.ExecuteReader();
                while (sqliteReader.Read())//读取数据表信息
                {
                    // A fresh entity is built per row. All six columns are read by literal name,
                    // and DBNull values become empty strings through ToString.
                    SysUser_Info SysUser_Info_EntityQuery = new SysUser_Info();//用户SysUser_Info
                    SysUser_Info_EntityQuery.UserLoginName = sqliteReader["UserLoginName"].ToString();
                    SysUser_Info_EntityQuery.AccountID = sqliteReader["AccountID"].ToString();
                    SysUser_Info_EntityQuery.UserName = sqliteReader["UserName"].ToString();
                    SysUser_Info_EntityQuery.UserPwd = sqliteReader["UserPwd"].ToString();
                    SysUser_Info_EntityQuery.StaffID = sqliteReader["StaffID"].ToString();
                    SysUser_Info_EntityQuery.IsUse = sqliteReader["IsUse"].ToString(); 
                    SysUser_Info_List.Add(SysUser_Info_EntityQuery);
                }
                sqliteReader.Close();
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                throw;
            }
            finally
            {
                if (sqliteReader != null)
                {
                    sqliteReader.Dispose();
                }
                if (sqliteCmd != null)
                {
                    sqliteCmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(sqlconn);
            }
            // An empty result set is returned as null, not as an empty list, so callers must check
            // for null before iterating.
            if (SysUser_Info_List.Count > 0)
                return SysUser_Info_List;
            else
                return null;

        }
        #endregion
    }
}
