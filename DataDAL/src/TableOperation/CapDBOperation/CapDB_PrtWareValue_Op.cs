/*
 * Provides static create, read, update and delete operations for PrtWareValue rows in the CapDB
 * SQLite database. Each write method builds one batch of SQL text per call, quoting string values
 * through EscapeSql, and returns the boolean from SQLBaseOption.CapDBWriteExecuteSql. The reads
 * borrow a connection from CapInfoDBPool.CapDBConnPool, copy ten named columns onto new
 * PrtWareValue objects, and give the connection back in a finally block. Rejected input and caught
 * exceptions are logged through LogHelper with the file, method and line, and come back as false
 * or null instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data.SqlClient;

using DataDAL.Utilities;
using CapInfoDBPool = DataDAL.Utilities.CapInfoDBPool;
using ClassLibrary.Utilities;
using ClassLibrary.CapTable;

namespace DataDAL.TableOperation.CapDBOperation
{
    public class CapDB_PrtWareValue_Op
    {
        #region ==接口III操作==

        /// <summary>
        /// 添加记录
        /// </summary>
        public static bool Add(List<PrtWareValue> List_PrtWareValue)
        {
            // A null or empty list is logged and rejected before any SQL is built; the location
            // text comes from a StackFrame created with file information for this method.
            if (List_PrtWareValue == null || List_PrtWareValue.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlstr = "";

            // Each item adds one INSERT that takes its table and simple field list from the item's
            // TableInfo and its values as a ready-made list from GetAllValues, so every item names
            // its own target table.
            foreach (PrtWareValue item in List_PrtWareValue)
            {
                sqlstr += "INSERT INTO " + item.TableInfo.TableName + " ( " + SQLHelper.FieldsString(item.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + item.GetAllValues() + " ) ;\r\n";
            }
            // Every statement ends with " ;\r\n", so dropping the last two characters removes only
            // the final line break; two items give "INSERT ... ) ;\r\nINSERT ... ) ;". The list is
            // non-empty here, so the string is long enough to trim.
            sqlstr = sqlstr.Substring(0, sqlstr.Length - 2);

            // The whole batch goes out in one call, so a single result is reported for all items
            // together, not one per item.
            return SQLBaseOption.CapDBWriteExecuteSql(sqlstr);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        public static bool Delete(List<PrtWareValue> List_PrtWareValue)
        {
            if (List_PrtWareValue == null || List_PrtWareValue.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlstr = "";

            // Rows are matched only on the Field1 column against item.ID; the item's other
            // properties play no part in the delete.
            foreach (PrtWareValue item in List_PrtWareValue)
            {
                // Each statement ends in ";\r\n " (four characters), so the two-character trim
                // below leaves ";\r" after the last one; EscapeSql turns an ID such as a'b into
                // a''b so the quote stays inside the literal.
                sqlstr += "DELETE FROM " + item.TableInfo.TableName + " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.ID) + "';\r\n ";
            }
            sqlstr = sqlstr.Substring(0, sqlstr.Length - 2);

            return SQLBaseOption.CapDBWriteExecuteSql(sqlstr);
        }

        /// <summary>
        /// 删除重载 (依据条件删除)
        /// </summary>
        /// <param name="condition">条件格式"ID1 = '1111' AND ID2 = '222' AND..."</param>
        /// <returns></returns>
        public static bool Delete(string condition)
        {
            // The condition goes to SimpleDeleteSQL unchanged, with no escaping in this method,
            // and with the fixed table name PrtWareValue rather than the TableInfo name that the
            // list overloads use.
            if (String.IsNullOrEmpty(condition))
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            string sqlstr = SQLHelper.SimpleDeleteSQL("PrtWareValue", condition);

            return SQLBaseOption.CapDBWriteExecuteSql(sqlstr);
        }

        /// <summary>
        /// 更新PrtWareValue(包括修改关键字)
        /// </summary>
        public static bool Update(List<PrtWareValue> List_PrtWareValue)
        {
            if (List_PrtWareValue == null || List_PrtWareValue.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlstr = "";              //SQL语句

            // Each item yields one UPDATE that sets Field2 to Field10 from the matching
            // properties; Field1 appears only in the WHERE clause, matched against item.ID, so the
            // statement does not rewrite the stored key.
            foreach (PrtWareValue item in List_PrtWareValue)
            {
                sqlstr += "UPDATE " + item.TableInfo.TableName + " SET ";

                // Every value, including sort, the times and enabled, is written as a quoted
                // string literal; a null property stays null through EscapeSql and concatenates as
                // an empty string, so it is stored as '' rather than SQL NULL.
                sqlstr += item.Field2.Name + " = '" + EscapeSql(item.propertyValue) + "',";
                sqlstr += item.Field3.Name + " = '" + EscapeSql(item.code) + "',";
                sqlstr += item.Field4.Name + " = '" + EscapeSql(item.remark) + "',";
                sqlstr += item.Field5.Name + " = '" + EscapeSql(item.sort) + "',";
                sqlstr += item.Field6.Name + " = '" + EscapeSql(item.createTime) + "',";
                sqlstr += item.Field7.Name + " = '" + EscapeSql(item.updateTime) + "',";
                sqlstr += item.Field8.Name + " = '" + EscapeSql(item.systemVersion) + "',";
                sqlstr += item.Field9.Name + " = '" + EscapeSql(item.enabled) + "',";
                sqlstr += item.Field10.Name + " = '" + EscapeSql(item.pid) + "'";

                sqlstr += " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.ID) + "' ;\r\n";
            }
            // Statements end with " ;\r\n", so the trim removes only the last line break.
            sqlstr = sqlstr.Substring(0, sqlstr.Length - 2);
            return SQLBaseOption.CapDBWriteExecuteSql(sqlstr);
        }

        /// <summary>
        /// 查询PrtWareValue(依据关键字)
        /// </summary>
        public static PrtWareValue GetByID(PrtWareValue input_prtwarevalue)
        {
            // An empty ID is rejected as well as a null one, so an empty string passed to the
            // string overload ends here with a log entry and a null result.
            if (input_prtwarevalue == null || string.IsNullOrEmpty(input_prtwarevalue.ID))
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }

            string sqlstr = "";              //SQL语句

            // Only the key value is bound, as the @ID parameter; the table and column names come
            // from the input's metadata and are concatenated into the text.
            sqlstr = "SELECT * FROM " + input_prtwarevalue.TableInfo.TableName + " WHERE " + input_prtwarevalue.Field1.Name + " = @ID;";


            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dr = null;
            try
            {
                PrtWareValue qurey_result = null;

                conn = CapInfoDBPool.CapDBConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sqlstr, conn);
                cmd.Parameters.AddWithValue("@ID", input_prtwarevalue.ID);
                dr = cmd.ExecuteReader();
                // If several rows share the key, each one replaces the previous result and the
                // last row read is returned; if none match, qurey_result stays null. Columns are
                // read by fixed names, so a missing column raises an exception that the catch
                // turns into null.
                while (dr.Read())
                {
                    qurey_result = new PrtWareValue();
                    // ToString turns a database NULL (DBNull) into an empty string, so absent
                    // values come back as "" rather than null.
                    qurey_result.ID = dr["ID"].ToString();
                    qurey_result.propertyValue = dr["propertyValue"].ToString();
                    qurey_result.code = dr["code"].ToString();
                    qurey_result.remark = dr["remark"].ToString();
                    qurey_result.sort = dr["sort"].ToString();
                    qurey_result.createTime = dr["createTime"].ToString();
                    qurey_result.updateTime = dr["updateTime"].ToString();
                    qurey_result.systemVersion = dr["systemVersion"].ToString();
                    qurey_result.enabled = dr["enabled"].ToString();
                    qurey_result.pid = dr["pid"].ToString();
                }
                dr.Close();
                return qurey_result;
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));
                return null;
            }
            finally
            {
                // Runs on every path, including the returns inside try: the reader and command are
                // disposed and the pooled connection is handed back, so callers never hold or
                // close it.
                if (dr != null)
                {
                    dr.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                CapInfoDBPool.CapDBConnPool.Instance.ReleaseConnection(conn);
            }

        }

        /// <summary>
        /// 查询PrtWareValue(依据关键字)
        /// </summary>
        public static PrtWareValue GetByID(string id)
        {
            // Only null is rejected here; an empty string is passed on and rejected by the object
            // overload.
            if (id == null)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }

            // A blank PrtWareValue carries the ID and also supplies the table name and key field
            // that the query uses.
            PrtWareValue temp = new PrtWareValue();
            temp.ID = id;

            return GetByID(temp);
        }

        #endregion

        #region ==接口IV操作==

        /// <summary>
        /// 查询PrtWareValue(依据条件)
        /// </summary>
        /// <param name="condition">condition like "ID1 = '1111' AND ID2 = '222' AND..."</param>
        /// <returns></returns>
        public static List<PrtWareValue> GetByWhere(string condition)
        {
            // The condition is not checked for null or empty here; it goes to SimpleSelectSQL
            // unchanged with the fixed table name PrtWareValue.
            List<PrtWareValue> output_list_PrtWareValue = new List<PrtWareValue>();
            string sqlstr = SQLHelper.SimpleSelectSQL("PrtWareValue", condition);

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dr = null;
            try
            {
                // Unlike GetByID, no parameters are bound, so any values must already be quoted
                // inside the condition.
                conn = CapInfoDBPool.CapDBConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sqlstr, conn);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    PrtWareValue temp_PrtWareValue = new PrtWareValue();
                    temp_PrtWareValue.ID = dr["ID"].ToString();
                    temp_PrtWareValue.propertyValue = dr["propertyValue"].ToString();
                    temp_PrtWareValue.code = dr["code"].ToString();
                    temp_PrtWareValue.remark = dr["remark"].ToString();
                    temp_PrtWareValue.sort = dr["sort"].ToString();
                    temp_PrtWareValue.createTime = dr["createTime"].ToString();
                    temp_PrtWareValue.updateTime = dr["updateTime"].ToString();
                    temp_PrtWareValue.systemVersion = dr["systemVersion"].ToString();
                    temp_PrtWareValue.enabled = dr["enabled"].ToString();
                    temp_PrtWareValue.pid = dr["pid"].ToString();
                    output_list_PrtWareValue.Add(temp_PrtWareValue);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                // The full exception text is logged and nothing is rethrown; rows read before the
                // failure stay in the list, so a partly read result can still be returned below.
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));
            }
            finally
            {
                if (dr != null)
                {
                    dr.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                CapInfoDBPool.CapDBConnPool.Instance.ReleaseConnection(conn);
            }

            // Zero rows give null, not an empty list, so callers must check for null; a condition
            // that matches nothing returns the same null as a failed query that read no rows.
            if (output_list_PrtWareValue.Count > 0)
            {
                return output_list_PrtWareValue;
            }
            else
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // A null value stays null; otherwise each single quote is doubled, so it's becomes
            // it''s, which SQL reads back as one quote inside a '...' literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
