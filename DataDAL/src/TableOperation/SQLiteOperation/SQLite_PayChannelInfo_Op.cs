/*
 * Maps PayChannelInfo objects to and from a SQLite table through static methods that build SQL
 * text. The write methods batch one statement per object into a string for
 * SQLBaseOption.WriteExecuteSql, escaping quoted text with EscapeSql. The read methods borrow a
 * connection from SQLiteConnPool and return it in finally. Rejected input and read failures are
 * both written through LogHelper.WriteError, tagged with the file, method and line of the current
 * stack frame. Read errors are not rethrown: after logging they come back as null, the same result
 * as no match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SqlClient;
using System.Data.SQLite;
using System.Diagnostics;


using ClassLibrary;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;
using DataDAL.Utilities;


namespace DataDAL.TableOperation.SQLiteOperation
{
    public class SQLite_PayChannelInfo_Op
    {
        /// <summary>
        /// 批量增加记录
        /// </summary>
        /// <param name="List_PayChannelInfo"></param>
        /// <returns></returns>
        public static bool Add(List<PayChannelInfo> List_PayChannelInfo)
        {
            if (List_PayChannelInfo == null || List_PayChannelInfo.Count <= 0)
            {
                // A StackTrace built from a StackFrame(true) created right here has this method as
                // frame 0. Its file name, method name and line number form the location text of
                // the log entry.
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string insertSql = "";
            foreach (PayChannelInfo Model in List_PayChannelInfo)
            {
                // Each INSERT is followed by ";\r\n". Columns from FieldsString and values from
                // GetAllValues must be in the same order, since SQL pairs them by position.
                insertSql = insertSql + "INSERT INTO " + Model.TableInfo.TableName + " ( " + SQLHelper.FieldsString(Model.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + Model.GetAllValues() + " ) ;\r\n";
            }
            // Removes the final "\r\n". The list has at least one item here, so the string is long
            // enough.
            insertSql = insertSql.Substring(0, insertSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(insertSql);
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="payChannelInfo"></param>
        /// <returns></returns>
        public static bool Add(PayChannelInfo payChannelInfo)
        {
            if (payChannelInfo == null)
            {
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            // Wraps the single object in a list; an empty list can't occur, since null was
            // rejected above.
            return Add(new List<PayChannelInfo> { payChannelInfo });
        }

        /// <summary>
        /// 批量删除记录
        /// </summary>
        /// <param name="List_PayChannelInfo"></param>
        /// <returns></returns>
        public static bool Delete(List<PayChannelInfo> List_PayChannelInfo)
        {
            if (List_PayChannelInfo == null || List_PayChannelInfo.Count <= 0)
            {
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string deleteSql = "";
            foreach (PayChannelInfo Model in List_PayChannelInfo)
            {
                // Each statement here ends in "';\r\n " with a space after the newline, unlike the
                // UPDATE batch below.
                deleteSql = deleteSql + "DELETE FROM " + Model.TableInfo.TableName + " WHERE " + Model.Field1.Name + " = '" + EscapeSql(Model.id) + "';\r\n ";
            }
            // Drops the last two characters, which here are the newline and that trailing space,
            // so the batch ends with "';" followed by a carriage return.
            deleteSql = deleteSql.Substring(0, deleteSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(deleteSql);
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="payChannelInfo"></param>
        /// <returns></returns>
        public static bool Delete(PayChannelInfo payChannelInfo)
        {
            // Unlike the list overload, this one also refuses an object with an empty id, logging
            // before it returns false.
            if (payChannelInfo == null || String.IsNullOrEmpty(payChannelInfo.id))
            {
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            return Delete(new List<PayChannelInfo> { payChannelInfo });
        }

        public static bool Delete(string condition)
        {
            if (String.IsNullOrEmpty(condition))
            {
                // Same logging as the other guards, but with a message about a null or empty
                // condition instead of a count.
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            // The condition is used as written against the literal table name "PayChannelInfo".
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("PayChannelInfo", condition));
        }

        /// <summary>
        /// 批量修改记录（null按“”处理）
        /// </summary>
        /// <param name="List_PayChannelInfo"></param>
        /// <returns></returns>
        public static bool Update(List<PayChannelInfo> List_PayChannelInfo)
        {
            if (List_PayChannelInfo == null || List_PayChannelInfo.Count <= 0)
            {
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string updateSql = "";
            foreach (PayChannelInfo Model in List_PayChannelInfo)
            {
                // Five text properties are reset to "" on the caller's objects. payChanelFlag and
                // merPayFlag are not reset, but a null in them still comes out as '' in the SQL,
                // because EscapeSql returns null and concatenation renders it as empty.
                if (Model.payChanelName == null)
                {
                    Model.payChanelName = "";
                }
                if (Model.payChanelDesc == null)
                {
                    Model.payChanelDesc = "";
                }
                if (Model.payChanelOwn == null)
                {
                    Model.payChanelOwn = "";
                }
                if (Model.name == null)
                {
                    Model.name = "";
                }
                if (Model.code == null)
                {
                    Model.code = "";
                }
                updateSql = updateSql + "UPDATE " + Model.TableInfo.TableName + " SET ";
                updateSql = updateSql + Model.Field2.Name + " = '" + EscapeSql(Model.payChanelFlag) + "',";
                // isSys, ifMicroPay and ifBarPay are numbers and are written unquoted; all other
                // values are quoted and escaped.
                updateSql = updateSql + Model.Field3.Name + " = " + Model.isSys + ",";
                updateSql = updateSql + Model.Field4.Name + " = '" + EscapeSql(Model.payChanelName) + "',";
                updateSql = updateSql + Model.Field5.Name + " = '" + EscapeSql(Model.payChanelDesc) + "',";
                updateSql = updateSql + Model.Field6.Name + " = '" + EscapeSql(Model.payChanelOwn) + "',";
                updateSql = updateSql + Model.Field7.Name + " = " + Model.ifMicroPay + ",";
                updateSql = updateSql + Model.Field8.Name + " = " + Model.ifBarPay + ",";
                updateSql = updateSql + Model.Field9.Name + " = '" + EscapeSql(Model.name) + "',";
                updateSql = updateSql + Model.Field10.Name + " = '" + EscapeSql(Model.code) + "',";
                // merPayFlag is the last column set, so it has no trailing comma before WHERE.
                updateSql = updateSql + Model.Field11.Name + " = '" + EscapeSql(Model.merPayFlag) + "'";

                // Each UPDATE ends "' ;\r\n", so the trim below removes exactly the final "\r\n".
                updateSql = updateSql + " WHERE " + Model.Field1.Name + " = '" + EscapeSql(Model.id) + "' ;\r\n";
            }
            updateSql = updateSql.Substring(0, updateSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(updateSql);
        }

        /// <summary>
        /// 修改一条记录（null按“”处理）
        /// </summary>
        /// <param name="payChannelInfo"></param>
        /// <returns></returns>
        public static bool Update(PayChannelInfo payChannelInfo)
        {
            if (payChannelInfo == null)
            {
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            return Update(new List<PayChannelInfo> { payChannelInfo });
        }

        /// <summary>
        /// 按ID查获取对象
        /// </summary>
        /// <param name="input_payChannelInfo"></param>
        /// <returns></returns>
        public static PayChannelInfo GetByID(PayChannelInfo input_payChannelInfo)
        {
            // Takes the table name, key column and id all from the passed object. A null object or
            // empty id is logged and yields null without a query.
            if (input_payChannelInfo == null || String.IsNullOrEmpty(input_payChannelInfo.id))
            {
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }

            string selSql = "";

            // The id is bound as the @id parameter below instead of being inlined, so it needs no
            // escaping.
            selSql = "SELECT * FROM " + input_payChannelInfo.TableInfo.TableName + " WHERE " + input_payChannelInfo.Field1.Name + " = @id ;";

            SQLiteCommand comm = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sdr = null;

            try
            {
                PayChannelInfo Model_ret = null;
                conn = SQLiteConnPool.Instance.GetConnection();

                comm = new SQLiteCommand(selSql, conn);
                comm.Parameters.AddWithValue("@id", input_payChannelInfo.id);
                sdr = comm.ExecuteReader();
                // If more than one row matches, each overwrites Model_ret and the last one is
                // returned; with no match, null is returned.
                while (sdr.Read())
                {
                    Model_ret = new PayChannelInfo();
                    Model_ret.id = sdr["id"].ToString();
                    Model_ret.payChanelFlag = sdr["payChanelFlag"].ToString();
                    // Integer columns are parsed from text. A NULL there reads as "", and the
                    // FormatException from Convert.ToInt32 lands in the catch below.
                    Model_ret.isSys = Convert.ToInt32(sdr["isSys"].ToString());
                    Model_ret.payChanelName = sdr["payChanelName"].ToString();
                    Model_ret.payChanelDesc = sdr["payChanelDesc"].ToString();
                    Model_ret.payChanelOwn = sdr["payChanelOwn"].ToString();
                    Model_ret.ifMicroPay = Convert.ToInt32(sdr["ifMicroPay"].ToString());
                    Model_ret.ifBarPay = Convert.ToInt32(sdr["ifBarPay"].ToString());
                    Model_ret.name = sdr["name"].ToString();
                    Model_ret.code = sdr["code"].ToString();
                    Model_ret.merPayFlag = sdr["merPayFlag"].ToString();
                }
                sdr.Close();

                return Model_ret;
            }
            catch (Exception ex)
            {
                // Any exception is logged with its full text and turned into null, so from the
                // result alone a caller can't tell a failure from a missing row. finally still
                // releases the connection.
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));
                return null;
            }
            finally
            {
                if (sdr != null)
                {
                    sdr.Dispose();
                }
                if (comm != null)
                {
                    comm.Dispose();
                }

                // Runs after the reader and command are disposed and returns the borrowed
                // connection on every path.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }

        public static PayChannelInfo GetByID(string id)
        {
            // The empty check runs here too, so the log entry names this overload rather than the
            // object one.
            if (String.IsNullOrEmpty(id))
            {
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }

            // A throwaway object carrying only the id is enough, because the object overload reads
            // just id, TableInfo and Field1 from it.
            return GetByID(new PayChannelInfo { id = id });
        }

        public static List<PayChannelInfo> GetByWhere(string condition)
        {

            List<PayChannelInfo> Model_collection = new List<PayChannelInfo>();
            // No check on the condition; SimpleSelectSQL receives it with the literal table name.
            string selSql = SQLHelper.SimpleSelectSQL("PayChannelInfo", condition);

            SQLiteCommand comm = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sdr = null;

            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();

                comm = new SQLiteCommand(selSql, conn);
                sdr = comm.ExecuteReader();
                while (sdr.Read())
                {
                    PayChannelInfo Model = new PayChannelInfo();
                    Model.id = sdr["id"].ToString();
                    Model.payChanelFlag = sdr["payChanelFlag"].ToString();
                    Model.isSys = Convert.ToInt32(sdr["isSys"].ToString());
                    Model.payChanelName = sdr["payChanelName"].ToString();
                    Model.payChanelDesc = sdr["payChanelDesc"].ToString();
                    Model.payChanelOwn = sdr["payChanelOwn"].ToString();
                    Model.ifMicroPay = Convert.ToInt32(sdr["ifMicroPay"].ToString());
                    Model.ifBarPay = Convert.ToInt32(sdr["ifBarPay"].ToString());
                    Model.name = sdr["name"].ToString();
                    Model.code = sdr["code"].ToString();
                    Model.merPayFlag = sdr["merPayFlag"].ToString();

                    Model_collection.Add(Model);
                }
                sdr.Close();
            }
            catch (Exception ex)
            {
                StackFrame caller = (new StackTrace(new StackFrame(true)).GetFrame(0));
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", caller.GetFileName(), caller.GetMethod().Name, caller.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));
                // Rows read before the failure are discarded, so the caller gets null instead of a
                // partial list.
                Model_collection.Clear();
            }
            finally
            {
                if (sdr != null)
                {
                    sdr.Dispose();
                }
                if (comm != null)
                {
                    comm.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // Both an empty result and a failed read end here as null, never as an empty list.
            if (Model_collection.Count > 0)
            {
                return Model_collection;
            }
            else
            {
                return null;
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes for use inside '...'; for example, it's becomes it''s. Null
            // passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
