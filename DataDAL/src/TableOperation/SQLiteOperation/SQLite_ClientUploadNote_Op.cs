/*
 * Provides static insert, delete, update and read operations for ClientUploadNote records in
 * SQLite. The list-based write methods concatenate one SQL statement per record, trim the trailing
 * line break and send the batch through SQLBaseOption.WriteExecuteSql; the single-record Add,
 * Delete and Update overloads wrap their argument in a list. Reads use a pooled SQLite connection,
 * copy the id, accountId, clientId and uploadedDate columns into new objects and release the
 * connection in finally. Bad input is logged and reported as false or null, while exceptions in
 * the read methods are logged with their full ToString text.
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
    /// Holds no state; table and column names come from each record's TableInfo and Field1 to
    /// Field4, except in Delete(string) and GetByWhere, which pass the fixed name
    /// "ClientUploadNote".
    /// </summary>
    public class SQLite_ClientUploadNote_Op
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes for use inside a quoted literal, e.g. it's becomes it''s; null
            // is passed through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 添加
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="List_ClientUploadNote"></param>
        /// <returns></returns>
        public static bool Add(List<ClassLibrary.TableStructure.ClientUploadNote> List_ClientUploadNote)
        {
            // With an empty list, strSQL would stay "" and the Substring trim below would throw,
            // so the method returns false first.
            if (List_ClientUploadNote == null || List_ClientUploadNote.Count <= 0)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            //注意 动态创建SQLcommand的时候一定要加上";"
            string strSQL = "";

            foreach (ClassLibrary.TableStructure.ClientUploadNote clientUploadNote in List_ClientUploadNote)
            {
                // Columns and values pair by position, so FieldsString and GetAllValues must list
                // the fields in the same order; the values are used as GetAllValues returns them.
                strSQL = strSQL + "INSERT INTO " + clientUploadNote.TableInfo.TableName + " ( " + SQLHelper.FieldsString(clientUploadNote.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + clientUploadNote.GetAllValues() + " ) ;\r\n";
            }
            // Removes only the final "\r\n", leaving the last INSERT ending in " ;".
            strSQL = strSQL.Substring(0, strSQL.Length - 2);
            return SQLBaseOption.WriteExecuteSql(strSQL);
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="clientUploadNote"></param>
        /// <returns></returns>
        public static bool Add(ClassLibrary.TableStructure.ClientUploadNote clientUploadNote)
        {
            if (clientUploadNote == null)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            // The list overload does all the SQL building; this overload only guards against null.
            return Add(new List<ClassLibrary.TableStructure.ClientUploadNote>() { clientUploadNote });
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="List_ClientUploadNote"></param>
        /// <returns></returns>
        public static bool Delete(List<ClassLibrary.TableStructure.ClientUploadNote> List_ClientUploadNote)
        {
            // Guards the Substring trim below against an empty batch.
            if (List_ClientUploadNote == null || List_ClientUploadNote.Count <= 0)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            //注意 动态创建SQLcommand的时候一定要加上";"
            string strSQL = "";
            foreach (ClassLibrary.TableStructure.ClientUploadNote clientUploadNote in List_ClientUploadNote)
            {
                // Deletes by id only, with the quotes in the id doubled. This overload does not
                // reject null ids, which end up as "= ''".
                strSQL = strSQL + "DELETE FROM " + clientUploadNote.TableInfo.TableName + " WHERE " + clientUploadNote.Field1.Name + " = '" + EscapeSqlValue(clientUploadNote.id) + "';\r\n ";
            }
            // Each DELETE ends with ";\r\n ", so trimming two characters removes the line feed and
            // the space and keeps the carriage return.
            strSQL = strSQL.Substring(0, strSQL.Length - 2);
            return SQLBaseOption.WriteExecuteSql(strSQL);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="clientUploadNote"></param>
        /// <returns></returns>
        public static bool Delete(ClassLibrary.TableStructure.ClientUploadNote clientUploadNote)
        {
            // Rejects a null record and also an empty id, which the list overload does not check.
            if (clientUploadNote == null || string.IsNullOrEmpty(clientUploadNote.id))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            return Delete(new List<ClassLibrary.TableStructure.ClientUploadNote>() { clientUploadNote });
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
            // The condition follows WHERE unchanged; this method escapes nothing in it.
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("ClientUploadNote", condition));
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="List_ClientUploadNote"></param>
        /// <returns></returns>
        public static bool Update(List<ClassLibrary.TableStructure.ClientUploadNote> List_ClientUploadNote)
        {
            // Same empty-list guard as Add and Delete, needed for the Substring trim.
            if (List_ClientUploadNote == null || List_ClientUploadNote.Count <= 0)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            //注意 动态创建SQLcommand的时候一定要加上";"
            string strSQL = "";
            foreach (ClassLibrary.TableStructure.ClientUploadNote clientUploadNote in List_ClientUploadNote)
            {
                // Unlike the ClientMainMenu version, this one does not replace null properties; a
                // null accountId, clientId or uploadedDate is written as ''.
                strSQL = strSQL + "UPDATE " + clientUploadNote.TableInfo.TableName + " SET ";
                strSQL = strSQL + clientUploadNote.Field2.Name + " = '" + EscapeSqlValue(clientUploadNote.accountId) + "',";
                strSQL = strSQL + clientUploadNote.Field3.Name + " = '" + EscapeSqlValue(clientUploadNote.clientId) + "',";
                // The last SET item has no trailing comma, so the WHERE clause can follow.
                strSQL = strSQL + clientUploadNote.Field4.Name + " = '" + EscapeSqlValue(clientUploadNote.uploadedDate) + "'";
                // Matches the column named by Field1 against the escaped id, e.g. id 7 gives
                // "WHERE … = '7' ;".
                strSQL = strSQL + " WHERE " + clientUploadNote.Field1.Name + " = '" + EscapeSqlValue(clientUploadNote.id) + "' ;\r\n";
            }
            // Removes the final "\r\n", leaving the last statement ending in its semicolon.
            strSQL = strSQL.Substring(0, strSQL.Length - 2);
            return SQLBaseOption.WriteExecuteSql(strSQL);
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="clientUploadNote"></param>
        /// <returns></returns>
        public static bool Update(ClassLibrary.TableStructure.ClientUploadNote clientUploadNote)
        {
            if (clientUploadNote == null)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或count<=0" + " ");
                return false;
            }
            // An empty id is not rejected here and produces "WHERE … = ''".
            return Update(new List<ClassLibrary.TableStructure.ClientUploadNote>() { clientUploadNote });
        }
        #endregion

        #region 查询
        /// <summary>
        /// 根据id返回ClientUploadNote
        /// </summary>
        /// <param name="input_clientUploadNote"></param>
        /// <returns></returns>
        public static ClassLibrary.TableStructure.ClientUploadNote GetByID(ClassLibrary.TableStructure.ClientUploadNote input_clientUploadNote)
        {
            if (input_clientUploadNote == null || string.IsNullOrEmpty(input_clientUploadNote.id))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或关键字段缺失" + " ");
                return null;
            }
            //注意 动态创建SQLcommand的时候一定要加上";"
            string strSQL = "";
            // The id is bound as the @id parameter, not concatenated into the SQL text.
            strSQL = "SELECT * FROM " + input_clientUploadNote.TableInfo.TableName + " WHERE " + input_clientUploadNote.Field1.Name + " = @id ;";

            SQLiteCommand command = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dr = null;
            try
            {
                // Stays null when no row matches, and null is what the caller receives then.
                ClassLibrary.TableStructure.ClientUploadNote clientUploadNote = null;

                //创建连接
                conn = SQLiteConnPool.Instance.GetConnection();

                //创建command对象
                command = new SQLiteCommand(strSQL, conn);
                command.Parameters.AddWithValue("@id", input_clientUploadNote.id);

                dr = command.ExecuteReader();

                // Each matching row overwrites the previous one, so with duplicate ids the last
                // row read is returned.
                while (dr.Read())
                {
                    clientUploadNote = new ClassLibrary.TableStructure.ClientUploadNote();
                    clientUploadNote.id = dr["id"].ToString();
                    clientUploadNote.accountId = dr["accountId"].ToString();
                    clientUploadNote.clientId = dr["clientId"].ToString();
                    clientUploadNote.uploadedDate = dr["uploadedDate"].ToString();
                }

                dr.Close();

                // The finally block still runs after this return value is taken, disposing the
                // reader and command and releasing the connection.
                return clientUploadNote;
            }
            catch (Exception ex)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                // Logs the full exception text, including the stack trace, and answers with null,
                // the same value as for "not found".
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + ex.ToString() + " ");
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
                // Runs on every exit from the try, so the pooled connection is always handed back.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }
        /// <summary>
        /// 根据ID返回ClientUploadNote
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ClassLibrary.TableStructure.ClientUploadNote GetByID(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + "传入参数为null或关键字段缺失" + " ");
                return null;
            }
            // The new object supplies TableInfo and Field1; only id needs to be set.
            return GetByID(new ClassLibrary.TableStructure.ClientUploadNote() { id = id });
        }
        /// <summary>
        /// 根据条件返回ClientUploadNote
        /// </summary>
        /// <param name="condition">条件(不含关键字WHERE)如果结尾有“;”会自动释去</param>
        /// <returns></returns>
        public static List<ClassLibrary.TableStructure.ClientUploadNote> GetByWhere(string condition)
        {
            List<ClassLibrary.TableStructure.ClientUploadNote> List_ClientUploadNote = new List<ClassLibrary.TableStructure.ClientUploadNote>();
            // A null or empty condition is not checked here; it goes to SimpleSelectSQL as given.
            string strSQL = SQLHelper.SimpleSelectSQL("ClientUploadNote", condition);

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
                    ClassLibrary.TableStructure.ClientUploadNote clientUploadNote = new ClassLibrary.TableStructure.ClientUploadNote();
                    clientUploadNote.id = dr["id"].ToString();
                    clientUploadNote.accountId = dr["accountId"].ToString();
                    clientUploadNote.clientId = dr["clientId"].ToString();
                    clientUploadNote.uploadedDate = dr["uploadedDate"].ToString();
                    List_ClientUploadNote.Add(clientUploadNote);

                }

                dr.Close();
            }
            catch (Exception ex)
            {
                //写入日志
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                // This catch does not return, so rows read before the exception remain in the list
                // and are returned if there are any.
                ClassLibrary.Utilities.LogHelper.WriteError("在 " + sf.GetFileName() + "." + sf.GetMethod().Name + "." + sf.GetFileLineNumber(), " " + ex.ToString() + " ");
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

            // An empty list becomes null, so "no rows" and "failed before any row" look the same
            // to the caller.
            if (List_ClientUploadNote.Count > 0)
            {
                return List_ClientUploadNote; ;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
