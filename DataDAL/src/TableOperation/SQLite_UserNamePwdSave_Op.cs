/*
 * Stores and reads UserNamePwdSave rows in SQLite, keyed by UserLoginName, with add, delete,
 * update and query operations. Writes build one statement per object, join them into one text, cut
 * off the trailing line break and run the batch with SQLBaseOption.WriteExecuteSql. Single-object
 * overloads check their argument and then call the list versions. Reads borrow a pooled
 * connection, map the UserLoginName, UserPwd, IfSavePwd, LastEditTime and UserName columns, which
 * are all read as strings, and release the connection in a finally block. Bad input and exceptions
 * are logged and reported as false or null.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using DataDAL.Utilities;
using System.Data.SQLite;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// 类名：UserNamePwdSave_Op 
    /// 描述：SQL 数据库通用操作类 
    /// </summary>
    public class SQLite_UserNamePwdSave_Op
    {
        #region 公有函数 SQL Insert 向数据库增加数据记录 增 Add
        /// <summary>
        /// 向数据库增加数据记录
        /// </summary>
        /// <param name="List_UserNamePwdSave">UserNamePwdSave对象列表</param>
        /// <returns>true说明有执行，false说明没执行。</returns>
        public static bool Add(List<ClassLibrary.TableStructure.UserNamePwdSave> List_UserNamePwdSave)
        {
            // A null or empty list is logged and returns false, so the batch text is never empty
            // when it is trimmed.
            if (List_UserNamePwdSave == null || List_UserNamePwdSave.Count <= 0)
            {
                // The log prefix is the file, method name and line of this frame. File and line
                // appear only when debug symbols are present.
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strCommandText = "";
            #region 循环生成TSQL语句
            foreach (ClassLibrary.TableStructure.UserNamePwdSave UserNamePwdSave in List_UserNamePwdSave)
            {
                // The column list from FieldsString and the values from GetAllValues both come
                // from the same object, and their orders must agree for each INSERT.
                strCommandText += "INSERT INTO " + UserNamePwdSave.TableInfo.TableName + " ( " + SQLHelper.FieldsString(UserNamePwdSave.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + UserNamePwdSave.GetAllValues() + " ) ;\r\n";
            }
            #endregion
            // Each INSERT ends in ";\r\n". Dropping two characters removes the last line break and
            // keeps the final semicolon.
            strCommandText = strCommandText.Substring(0, strCommandText.Length - 2);

            return SQLBaseOption.WriteExecuteSql(strCommandText);
        }

        /// <summary>
        /// 向数据库增加数据记录
        /// </summary>
        /// <param name="userNamePwdSave">UserNamePwdSave对象</param>
        /// <returns>true说明有执行，false说明没执行。</returns>
        public static bool Add(ClassLibrary.TableStructure.UserNamePwdSave userNamePwdSave)
        {
            if (userNamePwdSave == null)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // A single object goes through the list method inside a one-item list.
            return Add(new List<ClassLibrary.TableStructure.UserNamePwdSave>() { userNamePwdSave });
        }
        #endregion

        #region 公有函数 SQL Delete 删除数据库指定数据 删 Delete
        /// <summary>
        /// 删除数据库指定数据
        /// </summary>
        /// <param name="List_UserNamePwdSave">UserNamePwdSave对象列表</param>
        /// <returns>true说明有执行，false说明没执行。</returns>
        public static bool Delete(List<ClassLibrary.TableStructure.UserNamePwdSave> List_UserNamePwdSave)
        {
            if (List_UserNamePwdSave == null || List_UserNamePwdSave.Count <= 0)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strCommandText = "";
            #region 循环生成TSQL语句
            foreach (ClassLibrary.TableStructure.UserNamePwdSave UserNamePwdSave in List_UserNamePwdSave)
            {
                // Deletes by the Field1 column matched against UserLoginName, with quotes doubled.
                // The space and ";\r\n" are added separately, so each statement ends "' ;\r\n".
                strCommandText += "DELETE FROM " + UserNamePwdSave.TableInfo.TableName + " WHERE " +
                                  UserNamePwdSave.Field1.Name + " = '" + EscapeSqlValue(UserNamePwdSave.UserLoginName) + "' ";
                strCommandText += ";\r\n";
            }
            #endregion
            // The trim removes only the final "\r\n", and the last statement ends in "' ;".
            strCommandText = strCommandText.Substring(0, strCommandText.Length - 2);

            return SQLBaseOption.WriteExecuteSql(strCommandText);
        }

        /// <summary>
        /// 删除数据库指定数据
        /// </summary>
        /// <param name="userNamePwdSave">UserNamePwdSave对象</param>
        public static bool Delete(ClassLibrary.TableStructure.UserNamePwdSave userNamePwdSave)
        {
            // An empty UserLoginName is rejected as well, so no DELETE is built with an empty key.
            // The list overload does not make this check.
            if (userNamePwdSave == null || string.IsNullOrEmpty(userNamePwdSave.UserLoginName))
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            return Delete(new List<ClassLibrary.TableStructure.UserNamePwdSave>() { userNamePwdSave });
        }

        /// <summary>
        /// 删除数据库指定数据
        /// </summary>
        /// <param name="condition">Sqlite删除条件</param>
        public static bool Delete(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            // The condition is used as raw SQL text against the fixed table name
            // "UserNamePwdSave". Only null or empty is rejected.
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("UserNamePwdSave", condition));
        }
        #endregion

        #region 公有函数 SQL Update 更新数据库指定数据 改 Update
        /// <summary>
        /// 更新数据库指定数据
        /// </summary>
        /// <param name="List_UserNamePwdSave">UserNamePwdSave对象列表</param>
        /// <returns>true说明有执行，false说明没执行。</returns>
        public static bool Update(List<ClassLibrary.TableStructure.UserNamePwdSave> List_UserNamePwdSave)
        {
            if (List_UserNamePwdSave == null || List_UserNamePwdSave.Count <= 0)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strCommandText = "";
            #region 循环生成TSQL语句
            foreach (ClassLibrary.TableStructure.UserNamePwdSave UserNamePwdSave in List_UserNamePwdSave)
            {
                // Null UserPwd and UserName are replaced with "" on the caller's own objects, so
                // those objects hold empty strings after the call. IfSavePwd and LastEditTime are
                // left as they are and become '' through EscapeSqlValue.
                if (UserNamePwdSave.UserPwd == null)
                {
                    UserNamePwdSave.UserPwd = "";
                }
                if (UserNamePwdSave.UserName == null)
                {
                    UserNamePwdSave.UserName = "";
                }
                // Every column other than the key is overwritten from the object, so fields left
                // unset are written as empty strings rather than kept.
                strCommandText += "UPDATE " + UserNamePwdSave.TableInfo.TableName + " SET ";
                strCommandText += UserNamePwdSave.Field2.Name + " = '" + EscapeSqlValue(UserNamePwdSave.UserPwd) + "',";
                strCommandText += UserNamePwdSave.Field3.Name + " = '" + EscapeSqlValue(UserNamePwdSave.IfSavePwd) + "',";
                strCommandText += UserNamePwdSave.Field4.Name + " = '" + EscapeSqlValue(UserNamePwdSave.LastEditTime) + "',";
                strCommandText += UserNamePwdSave.Field5.Name + " = '" + EscapeSqlValue(UserNamePwdSave.UserName) + "'";
                // The row is found by Field1 = UserLoginName. A key that matches no row gives an
                // UPDATE that changes nothing, and that statement is still part of the batch.
                strCommandText += " WHERE " + UserNamePwdSave.Field1.Name + " = '" + EscapeSqlValue(UserNamePwdSave.UserLoginName) + "' ";
                strCommandText += ";\r\n";
            }
            #endregion
            // Removes the final "\r\n" from the batch before it is run.
            strCommandText = strCommandText.Substring(0, strCommandText.Length - 2);

            return SQLBaseOption.WriteExecuteSql(strCommandText);
        }

        /// <summary>
        /// 更新数据库指定数据
        /// </summary>
        /// <param name="userNamePwdSave">UserNamePwdSave对象</param>
        /// <returns>true说明有执行，false说明没执行。</returns>
        public static bool Update(ClassLibrary.TableStructure.UserNamePwdSave userNamePwdSave)
        {
            if (userNamePwdSave == null)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // Only null is checked here. An empty UserLoginName goes through and targets rows
            // whose key is ''.
            return Update(new List<ClassLibrary.TableStructure.UserNamePwdSave>() { userNamePwdSave });
        }
        #endregion

        #region 公有函数 SQL Select 从数据库查询数据 查 Get
        /// <summary>
        /// 从数据库查询数据
        /// </summary>
        /// <param name="input_UserNamePwdSave">输入的UserNamePwdSave对象（对象中有关键字）</param>
        /// <returns>一个UserNamePwdSave对象【请用正确的条件查询，否则只返回最后一个记录】</returns>
        public static ClassLibrary.TableStructure.UserNamePwdSave GetByID(ClassLibrary.TableStructure.UserNamePwdSave input_UserNamePwdSave)
        {
            if (input_UserNamePwdSave == null || string.IsNullOrEmpty(input_UserNamePwdSave.UserLoginName) )
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }
            string sqlStr = "";
            #region 生成TSQL语句
            // The table and key column names are joined into the text, while the login name value
            // is bound through @UserLoginName.
            sqlStr = "SELECT * FROM " + input_UserNamePwdSave.TableInfo.TableName + " WHERE " + input_UserNamePwdSave.Field1.Name + " = @UserLoginName ";
            sqlStr += ";";
            #endregion
            SQLiteCommand command = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                ClassLibrary.TableStructure.UserNamePwdSave UserNamePwdSave = null;
                // The connection comes from the shared pool and is always given back in the
                // finally block.
                conn = SQLiteConnPool.Instance.GetConnection();
                command = new SQLiteCommand(sqlStr, conn);
                command.Parameters.AddWithValue("@UserLoginName", input_UserNamePwdSave.UserLoginName);
                reader = command.ExecuteReader();
                // Every row read replaces the previous object, so with duplicate keys the last row
                // wins. With no match, null is returned.
                while (reader.Read())
                {
                    UserNamePwdSave = new ClassLibrary.TableStructure.UserNamePwdSave();

                    // Every column is read with ToString(), so a database NULL becomes an empty
                    // string rather than null.
                    UserNamePwdSave.UserLoginName = reader["UserLoginName"].ToString();
                    UserNamePwdSave.UserPwd = reader["UserPwd"].ToString();
                    UserNamePwdSave.IfSavePwd = reader["IfSavePwd"].ToString();
                    UserNamePwdSave.LastEditTime = reader["LastEditTime"].ToString();
                    UserNamePwdSave.UserName = reader["UserName"].ToString();

                }
                // The reader is closed before returning, and the finally block still disposes it
                // and the command.
                reader.Close();

                return UserNamePwdSave;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));
                // Any failure, such as a missing column name, is logged here and returns null, the
                // same result as when nothing is found.
                return null;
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
                // ReleaseConnection also runs when conn is still null because GetConnection
                // failed.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }

        /// <summary>
        /// 从数据库查询数据
        /// </summary>
        /// <param name="userloginname">输入的关键字值</param>
        /// <returns>一个UserNamePwdSave对象【请用正确的条件查询，否则只返回最后一个记录】</returns>
        public static ClassLibrary.TableStructure.UserNamePwdSave GetByID(string userloginname)
        {
            // Only null is rejected here. An empty string is passed on, and the object overload
            // then logs it and returns null.
            if (userloginname == null )
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }

            // A temporary object that holds only the login name provides TableInfo and Field1 for
            // the shared query.
            return GetByID(new ClassLibrary.TableStructure.UserNamePwdSave() { UserLoginName =  userloginname });
        }

        /// <summary>
        /// 从数据库查询数据
        /// </summary>
        /// <param name="condition">查询条件</param>
        public static List<ClassLibrary.TableStructure.UserNamePwdSave> Get(string condition)
        {
            List<ClassLibrary.TableStructure.UserNamePwdSave> list_UserNamePwdSave = new List<ClassLibrary.TableStructure.UserNamePwdSave>();
            // The condition is placed into the SELECT for the fixed table name "UserNamePwdSave"
            // as raw text.
            string strCommandText = SQLHelper.SimpleSelectSQL("UserNamePwdSave", condition);
            SQLiteCommand command = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                command = new SQLiteCommand(strCommandText, conn);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    ClassLibrary.TableStructure.UserNamePwdSave UserNamePwdSave = new ClassLibrary.TableStructure.UserNamePwdSave();

                    UserNamePwdSave.UserLoginName = reader["UserLoginName"].ToString();
                    UserNamePwdSave.UserPwd = reader["UserPwd"].ToString();
                    UserNamePwdSave.IfSavePwd = reader["IfSavePwd"].ToString();
                    UserNamePwdSave.LastEditTime = reader["LastEditTime"].ToString();
                    UserNamePwdSave.UserName = reader["UserName"].ToString();

                    list_UserNamePwdSave.Add(UserNamePwdSave);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                // After an exception, the rows already mapped stay in the list and are returned
                // below.
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));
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
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // No rows, or a failure before the first row, gives null rather than an empty list.
            if (list_UserNamePwdSave.Count > 0)
            {
                return list_UserNamePwdSave;
            }
            else
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Null maps to "" and each ' is doubled so the value can sit inside a quoted literal.
            // For example, a'b becomes a''b.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
