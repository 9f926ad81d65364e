/*
 * Reads and writes rows of the ChgShiftRecord table in SQLite through static methods. Writes build
 * one batch of SQL statements by string concatenation, with text values quoted and their single
 * quotes doubled by EscapeSql. The whole batch goes to SQLBaseOption.WriteExecuteSql, and its
 * single bool is returned. The single-record Add, Delete and Update wrap their argument in a
 * one-element list and reuse the batch overloads. Reads take a connection from SQLiteConnPool,
 * copy each column into a string property, and release the connection in finally on every path.
 * Invalid input and caught exceptions are logged with the caller's file, method and line instead
 * of being thrown.
 */
using DataDAL.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Diagnostics;

namespace DataDAL.TableOperation.SQLiteOperation
{
    /// <summary>
    /// 收银交接班-ChgShiftRecord操作集合-version:1.00-time:2016/5/10
    /// </summary>

    public class SQLite_ChgShiftRecord_Op
    {
        #region ---------------------↓自动生成的部分↓---------------------

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal: a'b
            // becomes a''b and is written as 'a''b'. Null is returned as null, and concatenating
            // null adds nothing, so a null property is written as the empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 批量增加记录
        /// </summary>
        /// <param name="List_ChgShiftRecord"></param>
        /// <returns></returns>
        public static bool Add(List<ClassLibrary.TableStructure.ChgShiftRecord> List_ChgShiftRecord)
        {
            // A null or empty list is logged and returns false before any SQL is built, so
            // WriteExecuteSql is never given an empty batch. The StackFrame supplies this file,
            // method and line for the log entry.
            if (List_ChgShiftRecord == null || List_ChgShiftRecord.Count <= 0) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); ClassLibrary.Utilities.LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            StringBuilder sb_sql = new StringBuilder();
            foreach (var chgshiftrecord in List_ChgShiftRecord)
            {
                // One INSERT per record. The column list comes from the record's TableInfo.Fields
                // and the values from its GetAllValues, so the two must match in order and count.
                // Each statement ends with a space, a semicolon and CRLF.
                sb_sql.Append("INSERT INTO " + chgshiftrecord.TableInfo.TableName + " ( " + SQLHelper.FieldsString(chgshiftrecord.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + chgshiftrecord.GetAllValues() + " ) ;\r\n");
            }
            // Removes the CRLF after the last statement, so the batch ends in a space and a
            // semicolon. All records go through one WriteExecuteSql call, so the caller gets one
            // bool for the whole batch, not one per record.
            string sql = sb_sql.ToString(); sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// 增加单个记录
        /// </summary>
        /// <param name="chgshiftrecord"></param>
        /// <returns></returns>
        public static bool Add(ClassLibrary.TableStructure.ChgShiftRecord chgshiftrecord)
        {
            // Only null is rejected here, and the log text is the same as the list overload's. The
            // record is wrapped in a one-element list so that it takes the batch path.
            if (chgshiftrecord == null) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); ClassLibrary.Utilities.LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            return Add(new List<ClassLibrary.TableStructure.ChgShiftRecord>() { chgshiftrecord });
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="List_ChgShiftRecord"></param>
        /// <returns></returns>
        public static bool Delete(List<ClassLibrary.TableStructure.ChgShiftRecord> List_ChgShiftRecord)
        {
            // Rejects a null or empty list. The records' IDs are not checked here, unlike in the
            // single-record Delete.
            if (List_ChgShiftRecord == null || List_ChgShiftRecord.Count <= 0) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); ClassLibrary.Utilities.LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            StringBuilder sb_sql = new StringBuilder();
            foreach (var chgshiftrecord in List_ChgShiftRecord)
            {
                // Deletes by matching Field1 against ID as a quoted text literal. Each statement
                // ends with a semicolon, CR, LF and a space. The two-character trim below removes
                // the LF and the space, which leaves a CR after the last semicolon.
                sb_sql.Append("DELETE FROM " + chgshiftrecord.TableInfo.TableName + " WHERE " + chgshiftrecord.Field1.Name + " = '" + EscapeSql(chgshiftrecord.ID) + "';\r\n ");
            }
            string sql = sb_sql.ToString(); sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="chgshiftrecord"></param>
        /// <returns></returns>
        public static bool Delete(ClassLibrary.TableStructure.ChgShiftRecord chgshiftrecord)
        {
            // Also rejects an empty ID, so this overload never issues a delete whose key is ''.
            if (chgshiftrecord == null || String.IsNullOrEmpty(chgshiftrecord.ID)) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); ClassLibrary.Utilities.LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            return Delete(new List<ClassLibrary.TableStructure.ChgShiftRecord>() { chgshiftrecord });
        }

        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static bool Delete(string condition)
        {
            // An empty condition is refused here, so a call without a condition never reaches
            // SimpleDeleteSQL. The caller's condition text is passed on unchanged and must already
            // be valid SQL for this table.
            if (String.IsNullOrEmpty(condition)) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); ClassLibrary.Utilities.LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或空")); return false; }
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("ChgShiftRecord", condition));
        }

        /// <summary>
        /// 批量更新记录
        /// </summary>
        /// <param name="List_ChgShiftRecord"></param>
        /// <returns></returns>
        public static bool Update(List<ClassLibrary.TableStructure.ChgShiftRecord> List_ChgShiftRecord)
        {
            // Rejects a null or empty list before any UPDATE text is built.
            if (List_ChgShiftRecord == null || List_ChgShiftRecord.Count <= 0) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); ClassLibrary.Utilities.LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            StringBuilder sb_sql = new StringBuilder();
            foreach (var chgshiftrecord in List_ChgShiftRecord)
            {
                // Each record becomes one UPDATE that sets Field2 to Field11 from the matching
                // properties. The column names come from the record's Field objects, so the
                // pairing of property and field in these lines must match that type's definitions.
                sb_sql.Append("UPDATE " + chgshiftrecord.TableInfo.TableName + " SET ");
                sb_sql.Append(chgshiftrecord.Field2.Name + " = '" + EscapeSql(chgshiftrecord.AccountID) + "',");
                sb_sql.Append(chgshiftrecord.Field3.Name + " = '" + EscapeSql(chgshiftrecord.ShopID) + "',");
                sb_sql.Append(chgshiftrecord.Field4.Name + " = '" + EscapeSql(chgshiftrecord.ClientID) + "',");
                sb_sql.Append(chgshiftrecord.Field5.Name + " = '" + EscapeSql(chgshiftrecord.ChgState) + "',");
                sb_sql.Append(chgshiftrecord.Field6.Name + " = '" + EscapeSql(chgshiftrecord.UploadTime) + "',");
                sb_sql.Append(chgshiftrecord.Field7.Name + " = '" + EscapeSql(chgshiftrecord.ChgData) + "',");
                sb_sql.Append(chgshiftrecord.Field8.Name + " = '" + EscapeSql(chgshiftrecord.CreateBy) + "',");
                sb_sql.Append(chgshiftrecord.Field9.Name + " = '" + EscapeSql(chgshiftrecord.CreateTime) + "',");
                sb_sql.Append(chgshiftrecord.Field10.Name + " = '" + EscapeSql(chgshiftrecord.LastEditBy) + "',");
                // The last SET item has no trailing comma, so the WHERE clause follows directly.
                sb_sql.Append(chgshiftrecord.Field11.Name + " = '" + EscapeSql(chgshiftrecord.LastEditTime) + "'");
                // Rows are matched on Field1 = ID. The statement ends with a space, a semicolon
                // and CRLF, and the trim below removes only the final CRLF.
                sb_sql.Append(" WHERE " + chgshiftrecord.Field1.Name + " = '" + EscapeSql(chgshiftrecord.ID) + "' ;\r\n");
            }
            string sql = sb_sql.ToString(); sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// 更新单个记录
        /// </summary>
        /// <param name="chgshiftrecord"></param>
        /// <returns></returns>
        public static bool Update(ClassLibrary.TableStructure.ChgShiftRecord chgshiftrecord)
        {
            // Only null is rejected. An empty ID is passed on and produces an UPDATE whose WHERE
            // clause matches ID = ''.
            if (chgshiftrecord == null) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); ClassLibrary.Utilities.LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            return Update(new List<ClassLibrary.TableStructure.ChgShiftRecord>() { chgshiftrecord });
        }

        /// <summary>
        /// 通过ID获取对象
        /// </summary>
        /// <param name="input_chgshiftrecord"></param>
        /// <returns></returns>
        public static ClassLibrary.TableStructure.ChgShiftRecord GetByID(ClassLibrary.TableStructure.ChgShiftRecord input_chgshiftrecord)
        {
            // The result object is created before validation, so invalid input returns a new,
            // unfilled ChgShiftRecord and never null. A null check cannot tell that case apart
            // from a row that was not found.
            ClassLibrary.TableStructure.ChgShiftRecord ret_obj = new ClassLibrary.TableStructure.ChgShiftRecord();
            if (input_chgshiftrecord == null || String.IsNullOrEmpty(input_chgshiftrecord.ID)) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); ClassLibrary.Utilities.LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或关键字段缺失")); return ret_obj; }
            // The requested ID is copied onto the result first, so the returned object carries it
            // whether or not a row was found.
            ret_obj.ID = input_chgshiftrecord.ID;
            StringBuilder strSQL = new StringBuilder();
            // The ID is bound as the @id parameter instead of being quoted into the text, so it
            // needs no escaping.
            strSQL.Append("SELECT * FROM " + ret_obj.TableInfo.TableName + " WHERE " + ret_obj.Field1.Name + " = @id;");
            SQLiteCommand command = null;
            SQLiteConnection conn = null;
            SQLiteDataReader res = null;
            try
            {
                conn =  SQLiteConnPool.Instance.GetConnection();
                command = new SQLiteCommand(strSQL.ToString(), conn);
                command.Parameters.AddWithValue("@id", ret_obj.ID);
                res = command.ExecuteReader();
                // If several rows share the ID, each pass overwrites the properties and the last
                // row wins. With no rows, every property except ID keeps the value of a freshly
                // constructed object.
                while (res.Read())
                {
                    // Columns are read by name and converted with ToString, so a database NULL
                    // arrives as an empty string.
                    ret_obj.AccountID = res["AccountID"].ToString();
                    ret_obj.ShopID = res["ShopID"].ToString();
                    ret_obj.ClientID = res["ClientID"].ToString();
                    ret_obj.ChgState = res["ChgState"].ToString();
                    ret_obj.UploadTime = res["UploadTime"].ToString();
                    ret_obj.ChgData = res["ChgData"].ToString();
                    ret_obj.CreateBy = res["CreateBy"].ToString();
                    ret_obj.CreateTime = res["CreateTime"].ToString();
                    ret_obj.LastEditBy = res["LastEditBy"].ToString();
                    ret_obj.LastEditTime = res["LastEditTime"].ToString();
                }
                // An exception is logged. The caller then gets whatever fields were filled
                // before the failure, which is no different from a record that was not found.
                res.Close();
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); ClassLibrary.Utilities.LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
            }
            finally
            {
                // Runs after success and failure alike. The reader and command are disposed, and
                // ReleaseConnection is called even if GetConnection threw and conn is still null.
                res?.Dispose();
                command?.Dispose();
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            return ret_obj;
        }

        /// <summary>
        /// 通过ID获取对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ClassLibrary.TableStructure.ChgShiftRecord GetByID(string id)
        {
            // Wraps the string in a throwaway record so the object overload does the validation. A
            // null or empty id therefore yields an empty record, not null.
            return GetByID(new ClassLibrary.TableStructure.ChgShiftRecord() { ID = id });
        }

        /// <summary>
        /// 通过条件获取结果集
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static List<ClassLibrary.TableStructure.ChgShiftRecord> GetByWhere(string condition)
        {
            var lst = new List<ClassLibrary.TableStructure.ChgShiftRecord>();
            // The condition is not checked here. It goes straight to SimpleSelectSQL, and the
            // resulting text is executed without parameters.
            var sSql = SQLHelper.SimpleSelectSQL("ChgShiftRecord", condition);
            SQLiteCommand command = null;
            SQLiteConnection conn = null;
            SQLiteDataReader res = null;
            try
            {
                conn =  SQLiteConnPool.Instance.GetConnection();
                command = new SQLiteCommand(sSql, conn);
                res = command.ExecuteReader();
                while (res.Read())
                {
                    // A new object is made for each row, so the list elements are independent.
                    // Unlike GetByID, this also reads the ID column.
                    ClassLibrary.TableStructure.ChgShiftRecord ret_obj = new ClassLibrary.TableStructure.ChgShiftRecord();
                    ret_obj.ID = res["ID"].ToString();
                    ret_obj.AccountID = res["AccountID"].ToString();
                    ret_obj.ShopID = res["ShopID"].ToString();
                    ret_obj.ClientID = res["ClientID"].ToString();
                    ret_obj.ChgState = res["ChgState"].ToString();
                    ret_obj.UploadTime = res["UploadTime"].ToString();
                    ret_obj.ChgData = res["ChgData"].ToString();
                    ret_obj.CreateBy = res["CreateBy"].ToString();
                    ret_obj.CreateTime = res["CreateTime"].ToString();
                    ret_obj.LastEditBy = res["LastEditBy"].ToString();
                    ret_obj.LastEditTime = res["LastEditTime"].ToString();
                    lst.Add(ret_obj);
                }
                res.Close();
            }
            catch (Exception ex)
            {
                // Rows read before the failure are discarded, so an exception never yields a
                // partial list.
                lst.Clear();
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); ClassLibrary.Utilities.LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
            }
            finally
            {
                res?.Dispose();
                command?.Dispose();
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // Both no matches and a logged exception return null, never an empty list, so
            // callers must check for null.
            return lst.Count > 0 ? lst : null;
        }



        #endregion ---------------------↑自动生成的部分↑---------------------

    }
}
