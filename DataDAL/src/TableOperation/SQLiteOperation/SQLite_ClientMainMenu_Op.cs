/*
 * Provides static insert, delete, update and read operations for ClientMainMenu records in SQLite.
 * The list-based write methods build one SQL statement per record as text, trim the trailing line
 * break and pass the whole batch to SQLBaseOption.WriteExecuteSql; the single-record Add, Delete
 * and Update overloads wrap their argument in a one-item list and delegate. Reads borrow a
 * connection from SQLiteConnPool, copy each result row into a new ClientMainMenu and hand the
 * connection back in a finally block. Rejected input and caught exceptions are logged through
 * LogHelper and reported as false or null rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Reflection;
using System.Diagnostics;

using DataDAL.Utilities;

namespace DataDAL.TableOperation.SQLiteOperation
{
    /// <summary>
    /// Holds no state of its own; table and column names come from each record's TableInfo and
    /// Field1 to Field10 members, except for the condition-based methods, which pass the fixed name
    /// "ClientMainMenu" to SQLHelper.
    /// </summary>
    public class SQLite_ClientMainMenu_Op
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil. Null stays null, and concatenating null into the SQL text
            // yields an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 添加
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="List_ClientMainMenu"></param>
        /// <returns></returns>
        public static bool Add(List<ClassLibrary.TableStructure.ClientMainMenu> List_ClientMainMenu)
        {
            // This guard also keeps the later Substring call safe: with no records strSQL stays
            // empty, and Substring(0, -2) would throw ArgumentOutOfRangeException.
            if (List_ClientMainMenu == null || List_ClientMainMenu.Count <= 0)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                // File name and line number are read from debug symbols, so without them the
                // logged location can be blank; the log text only names the method.
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            //注意 动态创建SQLcommand的时候一定要加上";"
            string strSQL = "";

            foreach (ClassLibrary.TableStructure.ClientMainMenu clientMainMenu in List_ClientMainMenu)
            {
                // The INSERT pairs columns with values by position, so FieldsString and
                // GetAllValues must list the fields in the same order. This method adds the values
                // exactly as GetAllValues returns them and escapes nothing itself.
                strSQL = strSQL + "INSERT INTO " + clientMainMenu.TableInfo.TableName + " ( " + SQLHelper.FieldsString(clientMainMenu.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + clientMainMenu.GetAllValues() + " ) ;\r\n";
            }
            // Two records give "INSERT … ) ;\r\nINSERT … ) ;\r\n"; removing the last two
            // characters drops only the final "\r\n", so the last semicolon stays.
            strSQL = strSQL.Substring(0, strSQL.Length - 2);
            // The whole batch goes out in one call, and its bool result is the method's result.
            return SQLBaseOption.WriteExecuteSql(strSQL);
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="clientMainMenu"></param>
        /// <returns></returns>
        public static bool Add(ClassLibrary.TableStructure.ClientMainMenu clientMainMenu)
        {
            if (clientMainMenu == null)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            // Adds nothing of its own beyond the null check; all SQL building happens in the list
            // overload.
            return Add(new List<ClassLibrary.TableStructure.ClientMainMenu>() { clientMainMenu });
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="List_ClientMainMenu"></param>
        /// <returns></returns>
        public static bool Delete(List<ClassLibrary.TableStructure.ClientMainMenu> List_ClientMainMenu)
        {
            // As in Add, an empty list must stop here, or the Substring call below would get a
            // negative length.
            if (List_ClientMainMenu == null || List_ClientMainMenu.Count <= 0)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            //注意 动态创建SQLcommand的时候一定要加上";"
            string strSQL = "";
            foreach (ClassLibrary.TableStructure.ClientMainMenu clientMainMenu in List_ClientMainMenu)
            {
                // Each record deletes by its id only, e.g. id a'b gives "WHERE … = 'a''b'". This
                // overload does not check ids, so a null id yields "= ''". Each statement ends in
                // three characters: semicolon, "\r\n" and a space.
                strSQL = strSQL + "DELETE FROM " + clientMainMenu.TableInfo.TableName + " WHERE " + clientMainMenu.Field1.Name + " = '" + EscapeSqlValue(clientMainMenu.id) + "';\r\n ";
            }
            // Because each DELETE ends with "\r\n ", removing two characters drops the line feed
            // and the trailing space and leaves the carriage return after the last semicolon.
            strSQL = strSQL.Substring(0, strSQL.Length - 2);
            return SQLBaseOption.WriteExecuteSql(strSQL);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="clientMainMenu"></param>
        /// <returns></returns>
        public static bool Delete(ClassLibrary.TableStructure.ClientMainMenu clientMainMenu)
        {
            // Unlike the list overload, this one also rejects a record whose id is null or empty
            // before delegating.
            if (clientMainMenu == null || string.IsNullOrEmpty(clientMainMenu.id))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            return Delete(new List<ClassLibrary.TableStructure.ClientMainMenu>() { clientMainMenu });
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="condition">条件(不含关键字WHERE)如果结尾有“;”会自动释去</param>
        /// <returns></returns>
        public static bool Delete(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或空" + " ");
                return false;
            }
            // The condition is placed after WHERE exactly as given; no quote escaping is applied
            // to it in this method.
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("ClientMainMenu", condition));
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="List_ClientMainMenu"></param>
        /// <returns></returns>
        public static bool Update(List<ClassLibrary.TableStructure.ClientMainMenu> List_ClientMainMenu)
        {
            // Same empty-list guard as Add and Delete, needed for the same Substring trim.
            if (List_ClientMainMenu == null || List_ClientMainMenu.Count <= 0)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            //注意 动态创建SQLcommand的时候一定要加上";"
            string strSQL = "";
            foreach (ClassLibrary.TableStructure.ClientMainMenu clientMainMenu in List_ClientMainMenu)
            {
                // These three properties are set to "" on the caller's own objects, so they are no
                // longer null after the call. The SQL text would show '' for a null value either
                // way.
                if (clientMainMenu.comment == null)
                {
                    clientMainMenu.comment = "";
                }
                if (clientMainMenu.creator == null)
                {
                    clientMainMenu.creator = "";
                }
                if (clientMainMenu.lastModifiedBy == null)
                {
                    clientMainMenu.lastModifiedBy = "";
                }
                // All nine non-key columns are overwritten from the object, so any property left
                // unset replaces the stored value with ''.
                strSQL = strSQL + "UPDATE " + clientMainMenu.TableInfo.TableName + " SET ";
                strSQL = strSQL + clientMainMenu.Field2.Name + " = '" + EscapeSqlValue(clientMainMenu.accountId) + "',";
                strSQL = strSQL + clientMainMenu.Field3.Name + " = '" + EscapeSqlValue(clientMainMenu.menuCode) + "',";
                strSQL = strSQL + clientMainMenu.Field4.Name + " = '" + EscapeSqlValue(clientMainMenu.menuName) + "',";
                // sortNumber is written without quotes, as a numeric literal.
                strSQL = strSQL + clientMainMenu.Field5.Name + " = " + clientMainMenu.sortNumber + ",";
                strSQL = strSQL + clientMainMenu.Field6.Name + " = '" + EscapeSqlValue(clientMainMenu.createTime) + "',";
                strSQL = strSQL + clientMainMenu.Field7.Name + " = '" + EscapeSqlValue(clientMainMenu.updateTime) + "',";
                strSQL = strSQL + clientMainMenu.Field8.Name + " = '" + EscapeSqlValue(clientMainMenu.comment) + "',";
                strSQL = strSQL + clientMainMenu.Field9.Name + " = '" + EscapeSqlValue(clientMainMenu.creator) + "',";
                // The last SET item has no trailing comma, so the WHERE clause can follow
                // directly.
                strSQL = strSQL + clientMainMenu.Field10.Name + " = '" + EscapeSqlValue(clientMainMenu.lastModifiedBy) + "'";
                // Rows are matched on the column named by Field1 against the escaped id; an id
                // with no matching row makes the statement change nothing.
                strSQL = strSQL + " WHERE " + clientMainMenu.Field1.Name + " = '" + EscapeSqlValue(clientMainMenu.id) + "' ;\r\n";
            }
            // Each UPDATE ends with " ;\r\n", so trimming two characters leaves the last statement
            // ending in its semicolon.
            strSQL = strSQL.Substring(0, strSQL.Length - 2);
            return SQLBaseOption.WriteExecuteSql(strSQL);
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="clientMainMenu"></param>
        /// <returns></returns>
        public static bool Update(ClassLibrary.TableStructure.ClientMainMenu clientMainMenu)
        {
            if (clientMainMenu == null)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            // No id check is made here, so a record with an empty id produces "WHERE … = ''".
            return Update(new List<ClassLibrary.TableStructure.ClientMainMenu>() { clientMainMenu });
        }
        #endregion

        #region 查询
        /// <summary>
        /// 根据id返回ClientMainMenu
        /// </summary>
        /// <param name="input_clientMainMenu"></param>
        /// <returns></returns>
        public static ClassLibrary.TableStructure.ClientMainMenu GetByID(ClassLibrary.TableStructure.ClientMainMenu input_clientMainMenu)
        {
            if (input_clientMainMenu == null || string.IsNullOrEmpty(input_clientMainMenu.id))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或关键字段缺失" + " ");
                return null;
            }
            //注意 动态创建SQLcommand的时候一定要加上";"
            string strSQL = "";
            // Unlike the write methods, the id is bound as the @id parameter rather than pasted
            // into the SQL text.
            strSQL = "SELECT * FROM " + input_clientMainMenu.TableInfo.TableName + " WHERE " + input_clientMainMenu.Field1.Name + " = @id ;";

            SQLiteCommand command = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dr = null;
            try
            {
                // Stays null if the query returns no rows, which the caller receives as "not
                // found".
                ClassLibrary.TableStructure.ClientMainMenu clientMainMenu = null;

                //创建连接
                conn = SQLiteConnPool.Instance.GetConnection();

                //创建command对象
                command = new SQLiteCommand(strSQL, conn);
                command.Parameters.AddWithValue("@id", input_clientMainMenu.id);

                dr = command.ExecuteReader();

                // If several rows share the id, each overwrites the previous one and the last row
                // read is returned.
                while (dr.Read())
                {
                    clientMainMenu = new ClassLibrary.TableStructure.ClientMainMenu();
                    clientMainMenu.id = dr["id"].ToString();
                    clientMainMenu.accountId = dr["accountId"].ToString();
                    clientMainMenu.menuCode = dr["menuCode"].ToString();
                    clientMainMenu.menuName = dr["menuName"].ToString();
                    // A NULL sortNumber reads as "" through ToString, Convert.ToInt32("") throws
                    // FormatException, and the catch below then makes the whole lookup return
                    // null.
                    clientMainMenu.sortNumber = Convert.ToInt32(dr["sortNumber"].ToString());
                    clientMainMenu.createTime = dr["createTime"].ToString();
                    clientMainMenu.updateTime = dr["updateTime"].ToString();
                    clientMainMenu.comment = dr["comment"].ToString();
                    clientMainMenu.creator = dr["creator"].ToString();
                    clientMainMenu.lastModifiedBy = dr["lastModifiedBy"].ToString();
                }

                // The finally block runs after this return value is computed, so the reader,
                // command and pooled connection are released on success as well as on failure.
                dr.Close();

                return clientMainMenu;
            }
            catch (Exception ex)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + ex.Message + " ");
                // An exception is logged with its message only, and the caller gets the same null
                // as for "not found".
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Dispose();
                }
                if (command != null)
                {
                    command.Dispose();
                }
                // Runs on every path through the try, so the borrowed connection goes back to the
                // pool.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }
        /// <summary>
        /// 根据ID返回ClientMainMenu
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ClassLibrary.TableStructure.ClientMainMenu GetByID(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或关键字段缺失" + " ");
                return null;
            }
            // A fresh ClientMainMenu supplies TableInfo and Field1, so only id has to be set for
            // the lookup.
            return GetByID(new ClassLibrary.TableStructure.ClientMainMenu() { id = id });
        }
        /// <summary>
        /// 根据条件返回ClientMainMenu
        /// </summary>
        /// <param name="condition">条件(不含关键字WHERE)如果结尾有“;”会自动释去</param>
        /// <returns></returns>
        public static List<ClassLibrary.TableStructure.ClientMainMenu> GetByWhere(string condition)
        {
            List<ClassLibrary.TableStructure.ClientMainMenu> List_ClientMainMenu = new List<ClassLibrary.TableStructure.ClientMainMenu>();
            // The condition is not checked for null or empty here; it goes to SimpleSelectSQL
            // unchanged and unescaped.
            string strSQL = SQLHelper.SimpleSelectSQL("ClientMainMenu", condition);

            SQLiteCommand command = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dr = null;
            try
            {
                //创建连接
                conn = SQLiteConnPool.Instance.GetConnection();
                //创建command对象
                command = new SQLiteCommand(strSQL, conn);

                dr = command.ExecuteReader();

                while (dr.Read())
                {
                    ClassLibrary.TableStructure.ClientMainMenu clientMainMenu = new ClassLibrary.TableStructure.ClientMainMenu();
                    clientMainMenu.id = dr["id"].ToString();
                    clientMainMenu.accountId = dr["accountId"].ToString();
                    clientMainMenu.menuCode = dr["menuCode"].ToString();
                    clientMainMenu.menuName = dr["menuName"].ToString();
                    clientMainMenu.sortNumber = Convert.ToInt32(dr["sortNumber"].ToString());
                    clientMainMenu.createTime = dr["createTime"].ToString();
                    clientMainMenu.updateTime = dr["updateTime"].ToString();
                    clientMainMenu.comment = dr["comment"].ToString();
                    clientMainMenu.creator = dr["creator"].ToString();
                    clientMainMenu.lastModifiedBy = dr["lastModifiedBy"].ToString();
                    List_ClientMainMenu.Add(clientMainMenu);

                }

                dr.Close();
            }
            catch (Exception ex)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + ex.Message + " ");
                // Rows already read before the failure are discarded, because null is returned.
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Dispose();
                }
                if (command != null)
                {
                    command.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // An empty result becomes null, so callers get null both when nothing matches and when
            // the query failed.
            if (List_ClientMainMenu.Count > 0)
            {
                return List_ClientMainMenu; ;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
