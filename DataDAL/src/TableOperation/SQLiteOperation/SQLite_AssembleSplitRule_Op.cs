/*
 * Turns AssembleSplitRule objects into SQLite statements and rows back into objects, giving add,
 * delete, update, import and query operations. Each single-object method checks its argument and
 * then calls the list version, so only one path builds the SQL for each operation. Writes join one
 * statement per object into a single text, cut off its trailing line break, and pass it to
 * SQLBaseOption.WriteExecuteSql. Reads take a connection from SQLiteConnPool.Instance, map each
 * row's id, accountId, bigComCode, number and smallComCode columns onto a new object, and hand the
 * connection back in a finally block. Bad input and exceptions are logged, and the method returns
 * false or null instead of throwing.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using DataDAL.Utilities;
using System.Data.SQLite;
namespace DataDAL.TableOperation.SQLiteOperation
{
    /// <summary>
    /// 类名：AssembleSplitRule_Op 
    /// 描述：数据库通用操作类
    /// </summary>
    public class SQLite_AssembleSplitRule_Op
    {
        #region 公有函数 SQL Insert 向数据库增加数据记录 增 Add
        /// <summary>
        /// 向数据库增加数据记录[请使用ADD来导入]
        /// </summary>
        /// <param name="List_AssembleSplitRule">AssembleSplitRule对象列表</param>
        /// <returns>true：成功 ，false：失败</returns>
        public static bool Add(List<ClassLibrary.TableStructure.AssembleSplitRule> List_AssembleSplitRule)
        {
            // A null or empty list is rejected before any SQL is built, so WriteExecuteSql is
            // never called with an empty text.
            if (List_AssembleSplitRule == null || List_AssembleSplitRule.Count <= 0)
            {
                // The log prefix is built from a stack frame of this method: its file name, method
                // name and line number. The file name and line are filled in only when debug
                // symbols are present.
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strCommandText = "";
            #region 循环生成SQL语句
            foreach (ClassLibrary.TableStructure.AssembleSplitRule AssembleSplitRule in List_AssembleSplitRule)
            {
                // Each object adds one INSERT that ends in ";\r\n". The table name, column list
                // and value list all come from the object itself, so the column order from
                // FieldsString and the value order from GetAllValues must match.
                strCommandText += "INSERT INTO " + AssembleSplitRule.TableInfo.TableName + " ( " + SQLHelper.FieldsString(AssembleSplitRule.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + AssembleSplitRule.GetAllValues() + " ) ;\r\n";
            }
            #endregion
            // Removes the last two characters, which is the final "\r\n". For two objects the text
            // becomes "INSERT ... ;\r\nINSERT ... ;".
            strCommandText = strCommandText.Substring(0, strCommandText.Length - 2);

            // The whole batch goes out in one call, and the caller gets back only the single bool
            // it returns, not a result for each row.
            return SQLBaseOption.WriteExecuteSql(strCommandText);
        }

        /// <summary>
        /// 向数据库增加数据记录
        /// </summary>
        /// <param name="assembleSplitRule">AssembleSplitRule对象</param>
        /// <returns>true：成功 ，false：失败</returns>
        public static bool Add(ClassLibrary.TableStructure.AssembleSplitRule assembleSplitRule)
        {
            if (assembleSplitRule == null)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // Wraps the object in a one-item list so that one insert and a batch insert build the
            // same SQL.
            return Add(new List<ClassLibrary.TableStructure.AssembleSplitRule>() { assembleSplitRule });
        }

        /// <summary>
        /// 导入拆装分规则表数据
        /// </summary>
        /// <param name="List_AssembleSplitRule">AssembleSplitRule对象列表</param>
        public static bool importAssembleSplitRuleInfo(List<ClassLibrary.TableStructure.AssembleSplitRule> List_AssembleSplitRule)
        {
            // Passes a delete statement whose condition, 1=1, is true for every row of
            // AssembleSplitRule, together with the list, to the import routine. What happens to
            // the existing rows and to the list is decided there.
            return SQLBaseOption.WriteExecuteSqlByImportForAssembleSplitRule(SQLHelper.SimpleDeleteSQL("AssembleSplitRule", "1=1"), List_AssembleSplitRule);
        }
        #endregion

        #region  公有函数 SQL Delete 删除数据库指定数据 删 Delete
        /// <summary>
        /// 删除数据库指定数据
        /// </summary>
        /// <param name="List_AssembleSplitRule">AssembleSplitRule对象列表</param>
        /// <returns>true：成功 ，false：失败</returns>
        public static bool Delete(List<ClassLibrary.TableStructure.AssembleSplitRule> List_AssembleSplitRule)
        {
            if (List_AssembleSplitRule == null || List_AssembleSplitRule.Count <= 0)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strCommandText = "";
            #region 循环生成SQL语句
            foreach (ClassLibrary.TableStructure.AssembleSplitRule AssembleSplitRule in List_AssembleSplitRule)
            {
                // Each object adds a DELETE keyed on the column named by Field1 and matched
                // against id, with quotes doubled by EscapeSqlValue. The separator here is ";\r\n
                // " with a trailing space.
                strCommandText += "DELETE FROM " + AssembleSplitRule.TableInfo.TableName + " WHERE " +
                                  AssembleSplitRule.Field1.Name + " = '" + EscapeSqlValue(AssembleSplitRule.id) + "';\r\n ";
            }
            #endregion
            // Because of the trailing space, removing the last two characters takes off "\n " and
            // the text ends in ";\r" rather than ";".
            strCommandText = strCommandText.Substring(0, strCommandText.Length - 2);

            return SQLBaseOption.WriteExecuteSql(strCommandText);
        }

        /// <summary>
        /// 删除数据库指定数据
        /// </summary>
        /// <param name="assembleSplitRule">AssembleSplitRule对象</param>
        /// <returns>true：成功 ，false：失败</returns>
        public static bool Delete(ClassLibrary.TableStructure.AssembleSplitRule assembleSplitRule)
        {
            // An empty id is also rejected here, because a key of '' would match no intended row.
            // The list overload does not check ids.
            if (assembleSplitRule == null || string.IsNullOrEmpty(assembleSplitRule.id))
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            return Delete(new List<ClassLibrary.TableStructure.AssembleSplitRule>() { assembleSplitRule });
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
            // The condition is placed as raw SQL text into a delete on the fixed table name
            // "AssembleSplitRule" and is not escaped. Callers must pass a well-formed condition.
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("AssembleSplitRule", condition));
        }
        #endregion

        #region 公有函数 SQL Update 更新数据库指定数据 改 Update
        /// <summary>
        /// 更新数据库指定数据
        /// </summary>
        /// <param name="List_AssembleSplitRule">AssembleSplitRule对象列表</param>
        /// <returns>true：成功 ，false：失败</returns>
        public static bool Update(List<ClassLibrary.TableStructure.AssembleSplitRule> List_AssembleSplitRule)
        {
            if (List_AssembleSplitRule == null || List_AssembleSplitRule.Count <= 0)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strCommandText = "";
            #region 循环生成SQL语句
            foreach (ClassLibrary.TableStructure.AssembleSplitRule AssembleSplitRule in List_AssembleSplitRule)
            {
                // Each object adds one UPDATE that sets Field2 to Field5 from accountId,
                // bigComCode, number and smallComCode, and finds the row by Field1 = id.
                strCommandText += "UPDATE " + AssembleSplitRule.TableInfo.TableName + " SET ";
                strCommandText += AssembleSplitRule.Field2.Name + " = '" + EscapeSqlValue(AssembleSplitRule.accountId) + "',";
                strCommandText += AssembleSplitRule.Field3.Name + " = '" + EscapeSqlValue(AssembleSplitRule.bigComCode) + "',";
                // number is written without quotes. The text columns are quoted and escaped.
                strCommandText += AssembleSplitRule.Field4.Name + " = " + AssembleSplitRule.number + ",";
                strCommandText += AssembleSplitRule.Field5.Name + " = '" + EscapeSqlValue(AssembleSplitRule.smallComCode) + "'";
                strCommandText += " WHERE " + AssembleSplitRule.Field1.Name + " = '" + EscapeSqlValue(AssembleSplitRule.id) + "' ;\r\n";
            }
            #endregion
            // Statements end in "' ;\r\n", so the trim leaves the final one ending in "' ;".
            strCommandText = strCommandText.Substring(0, strCommandText.Length - 2);

            return SQLBaseOption.WriteExecuteSql(strCommandText);
        }

        /// <summary>
        /// 更新数据库指定数据
        /// </summary>
        /// <param name="assembleSplitRule">AssembleSplitRule对象</param>
        /// <returns>true：成功 ，false：失败</returns>
        public static bool Update(ClassLibrary.TableStructure.AssembleSplitRule assembleSplitRule)
        {
            if (assembleSplitRule == null)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // Only null is rejected. An object with an empty id still builds an UPDATE whose WHERE
            // matches id = ''.
            return Update(new List<ClassLibrary.TableStructure.AssembleSplitRule>() { assembleSplitRule });
        }
        #endregion

        #region 公有函数 SQL Select 从数据库查询数据 查 Get
        /// <summary>
        /// 从数据库查询数据
        /// </summary>
        /// <param name="input_assembleSplitRule">输入的钥匙（对象中有关键字）</param>
        /// <returns>一个AssembleSplitRule对象</returns>
        public static ClassLibrary.TableStructure.AssembleSplitRule GetByID(ClassLibrary.TableStructure.AssembleSplitRule input_assembleSplitRule)
        {
            if (input_assembleSplitRule == null || string.IsNullOrEmpty(input_assembleSplitRule.id))
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }
            string sqlStr = "";
            #region 生成SQL语句
            // The table and column names are joined into the text, but the id value is bound
            // through the @id parameter, so quotes in it need no escaping.
            sqlStr = "SELECT * FROM " + input_assembleSplitRule.TableInfo.TableName + " WHERE " +
                              input_assembleSplitRule.Field1.Name + " = @id ;";
            #endregion
            SQLiteCommand command = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                ClassLibrary.TableStructure.AssembleSplitRule AssembleSplitRule = null;
                // The connection is borrowed from the shared pool and given back in the finally
                // block, whether the query succeeds or fails.
                conn = SQLiteConnPool.Instance.GetConnection();
                command = new SQLiteCommand(sqlStr, conn);
                command.Parameters.AddWithValue("@id", input_assembleSplitRule.id);
                reader = command.ExecuteReader();
                // A new object is made for each row, so if the key matches several rows the last
                // one read is returned. If it matches none, the result stays null.
                while (reader.Read())
                {
                    AssembleSplitRule = new ClassLibrary.TableStructure.AssembleSplitRule();

                    AssembleSplitRule.id = reader["id"].ToString();
                    AssembleSplitRule.accountId = reader["accountId"].ToString();
                    AssembleSplitRule.bigComCode = reader["bigComCode"].ToString();
                    // number is read through its string form. An empty or non-numeric value makes
                    // Convert.ToInt32 throw FormatException, which the catch below turns into a
                    // logged error and a null result.
                    AssembleSplitRule.number = Convert.ToInt32(reader["number"].ToString());
                    AssembleSplitRule.smallComCode = reader["smallComCode"].ToString();

                }
                // Closing the reader here, before the return, lets the finally block dispose it
                // and then release the connection.
                reader.Close();

                return AssembleSplitRule;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));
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
                // ReleaseConnection is called even when GetConnection threw and conn is still
                // null.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }

        /// <summary>
        /// 从数据库查询数据
        /// </summary>
        /// <param name="id">输入的钥匙值</param>
        /// <returns>一个AssembleSplitRule对象</returns>
        public static ClassLibrary.TableStructure.AssembleSplitRule GetByID(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", objStackFrame.GetFileName(), objStackFrame.GetMethod().Name, objStackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }

            // Builds a temporary object holding only the id so the object overload can run the
            // same query. TableInfo and Field1 come from that new object.
            return GetByID(new ClassLibrary.TableStructure.AssembleSplitRule() { id = id});
        }

        /// <summary>
        /// 从数据库查询数据
        /// </summary>
        /// <param name="condition">查询条件</param>
        public static List<ClassLibrary.TableStructure.AssembleSplitRule> GetByWhere(string condition)
        {
            List<ClassLibrary.TableStructure.AssembleSplitRule> list_AssembleSplitRule = new List<ClassLibrary.TableStructure.AssembleSplitRule>();
            // The condition goes into the SELECT as raw text and is not checked for null or empty
            // here. How SimpleSelectSQL handles those cases decides what gets read.
            string strCommandText = SQLHelper.SimpleSelectSQL("AssembleSplitRule", condition);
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
                    ClassLibrary.TableStructure.AssembleSplitRule AssembleSplitRule = new ClassLibrary.TableStructure.AssembleSplitRule();

                    AssembleSplitRule.id = reader["id"].ToString();
                    AssembleSplitRule.accountId = reader["accountId"].ToString();
                    AssembleSplitRule.bigComCode = reader["bigComCode"].ToString();
                    AssembleSplitRule.number = Convert.ToInt32(reader["number"].ToString());
                    AssembleSplitRule.smallComCode = reader["smallComCode"].ToString();

                    list_AssembleSplitRule.Add(AssembleSplitRule);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame objStackFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                // If an exception is thrown partway through the rows, the objects already added
                // stay in the list and are still returned below.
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

            // An empty result is returned as null rather than an empty list, so callers must check
            // for null before using the result.
            if (list_AssembleSplitRule.Count > 0)
            {
                return list_AssembleSplitRule;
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
            // Null becomes an empty string, and each single quote is doubled so the value fits
            // inside a '...' literal. For example, O'Neil becomes O''Neil.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
