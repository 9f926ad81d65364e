using DataDAL.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Globalization;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;

namespace DataDAL.TableOperation.SQLiteOperation
{
    /// <summary>
    /// 收银交接班表-ClientChangeShifts操作集合-version:1.00-time:2016/5/10
    /// </summary>

    public class SQLite_ClientChangeShifts_Op
    {
        #region ---------------------↓自动生成的部分↓---------------------

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted literal: a'b is written
            // as 'a''b'. Null stays null, and concatenated into the SQL it becomes the empty
            // literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 批量增加记录
        /// </summary>
        /// <param name="List_ClientChangeShifts"></param>
        /// <returns></returns>
        public static bool Add(List<ClientChangeShifts> List_ClientChangeShifts)
        {
            // A null or empty list is logged and returns false before any SQL exists, so
            // WriteExecuteSql never sees an empty batch.
            if (List_ClientChangeShifts == null || List_ClientChangeShifts.Count <= 0) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            var sb_sql = new System.Text.StringBuilder();
            foreach (var clientChangeShifts in List_ClientChangeShifts)
            {
                // One INSERT per object, with the columns from TableInfo.Fields and the values
                // from GetAllValues, so both must agree in order and count. Each statement ends
                // with a space, a semicolon and CRLF, and the trim below removes only the final
                // CRLF.
                sb_sql.Append("INSERT INTO " + clientChangeShifts.TableInfo.TableName + " ( " + SQLHelper.FieldsString(clientChangeShifts.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + clientChangeShifts.GetAllValues() + " ) ;\r\n");
            }
            var sql = sb_sql.ToString(); sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// 增加单个记录
        /// </summary>
        /// <param name="clientChangeShifts"></param>
        /// <returns></returns>
        public static bool Add(ClientChangeShifts clientChangeShifts)
        {
            // Only null is rejected. The object is wrapped in a one-element list so that it goes
            // through the batch insert.
            if (clientChangeShifts == null) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            return Add(new List<ClientChangeShifts>() { clientChangeShifts });
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="List_ClientChangeShifts"></param>
        /// <returns></returns>
        public static bool Delete(List<ClientChangeShifts> List_ClientChangeShifts)
        {
            // Rejects a null or empty list. The clientId values inside the list are not checked
            // here.
            if (List_ClientChangeShifts == null || List_ClientChangeShifts.Count <= 0) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            var sb_sql = new System.Text.StringBuilder();
            foreach (var clientChangeShifts in List_ClientChangeShifts)
            {
                // Matches Field1 against clientId as a quoted literal. The statement ends with a
                // semicolon, CR, LF and a space, so after the two-character trim a CR remains
                // after the last semicolon.
                sb_sql.Append("DELETE FROM " + clientChangeShifts.TableInfo.TableName + " WHERE " + clientChangeShifts.Field1.Name + " = '" + EscapeSql(clientChangeShifts.clientId) + "';\r\n ");
            }
            var sql = sb_sql.ToString(); sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="clientChangeShifts"></param>
        /// <returns></returns>
        public static bool Delete(ClientChangeShifts clientChangeShifts)
        {
            // An empty clientId is rejected as well, so this overload never deletes by the key ''.
            if (clientChangeShifts == null || String.IsNullOrEmpty(clientChangeShifts.clientId)) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            return Delete(new List<ClientChangeShifts>() { clientChangeShifts });
        }

        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static bool Delete(string condition)
        {
            // An empty condition is refused, so a call without a condition never reaches
            // SimpleDeleteSQL. A non-empty condition is passed on unchanged and must already be
            // valid SQL for this table.
            if (String.IsNullOrEmpty(condition)) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或空")); return false; }
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("ClientChangeShifts", condition));
        }

        /// <summary>
        /// 批量更新记录
        /// </summary>
        /// <param name="List_ClientChangeShifts"></param>
        /// <returns></returns>
        public static bool Update(List<ClientChangeShifts> List_ClientChangeShifts)
        {
            // Rejects a null or empty list before any UPDATE is built.
            if (List_ClientChangeShifts == null || List_ClientChangeShifts.Count <= 0) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            var sbSQL = new System.Text.StringBuilder();
            foreach (var clientChangeShifts in List_ClientChangeShifts)
            {
                // Null times are replaced with empty strings on the caller's own objects, so this
                // call changes them. In the SQL, null and empty would both end up as ''.
                if (clientChangeShifts.createTime == null) { clientChangeShifts.createTime = ""; }
                if (clientChangeShifts.endTime == null) { clientChangeShifts.endTime = ""; }
                // Field2 to Field6 hold text and are quoted and escaped. Field7 to Field19 hold
                // numbers and are appended without quotes.
                sbSQL.Append("UPDATE " + clientChangeShifts.TableInfo.TableName + " SET ");
                sbSQL.Append(clientChangeShifts.Field2.Name + " = '" + EscapeSql(clientChangeShifts.accountId) + "',");
                sbSQL.Append(clientChangeShifts.Field3.Name + " = '" + EscapeSql(clientChangeShifts.cashClientId) + "',");
                sbSQL.Append(clientChangeShifts.Field4.Name + " = '" + EscapeSql(clientChangeShifts.createUserName) + "',");
                sbSQL.Append(clientChangeShifts.Field5.Name + " = '" + EscapeSql(clientChangeShifts.createTime) + "',");
                sbSQL.Append(clientChangeShifts.Field6.Name + " = '" + EscapeSql(clientChangeShifts.endTime) + "',");
                // Numeric fields are written without quotes using the invariant culture, so the
                // decimal mark is always a dot.
                sbSQL.Append(clientChangeShifts.Field7.Name + " = " + clientChangeShifts.transNumber.ToString(CultureInfo.InvariantCulture) + ",");
                // For example, a transTotal of 1234.5 is written as 1234.5 even under a culture
                // that formats it as 1234,5. That comma would otherwise split the value into two
                // items of the SET list.
                sbSQL.Append(clientChangeShifts.Field8.Name + " = " + clientChangeShifts.transTotal.ToString(CultureInfo.InvariantCulture) + ",");
                sbSQL.Append(clientChangeShifts.Field9.Name + " = " + clientChangeShifts.transCashNumber.ToString(CultureInfo.InvariantCulture) + ",");
                sbSQL.Append(clientChangeShifts.Field10.Name + " = " + clientChangeShifts.transCashTotal.ToString(CultureInfo.InvariantCulture) + ",");
                sbSQL.Append(clientChangeShifts.Field11.Name + " = " + clientChangeShifts.cashReserve.ToString(CultureInfo.InvariantCulture) + ",");
                sbSQL.Append(clientChangeShifts.Field12.Name + " = " + clientChangeShifts.cashCheck.ToString(CultureInfo.InvariantCulture) + ",");
                sbSQL.Append(clientChangeShifts.Field13.Name + " = " + clientChangeShifts.cashTakeOut.ToString(CultureInfo.InvariantCulture) + ",");
                sbSQL.Append(clientChangeShifts.Field14.Name + " = " + clientChangeShifts.transWechatNumber.ToString(CultureInfo.InvariantCulture) + ",");
                sbSQL.Append(clientChangeShifts.Field15.Name + " = " + clientChangeShifts.transWechatTotal.ToString(CultureInfo.InvariantCulture) + ",");
                sbSQL.Append(clientChangeShifts.Field16.Name + " = " + clientChangeShifts.transAlipayNumber.ToString(CultureInfo.InvariantCulture) + ",");
                sbSQL.Append(clientChangeShifts.Field17.Name + " = " + clientChangeShifts.transAlipayTotal.ToString(CultureInfo.InvariantCulture) + ",");
                sbSQL.Append(clientChangeShifts.Field18.Name + " = " + clientChangeShifts.transOtherNumber.ToString(CultureInfo.InvariantCulture) + ",");
                // The last numeric column has no trailing comma, so the WHERE clause follows
                // directly.
                sbSQL.Append(clientChangeShifts.Field19.Name + " = " + clientChangeShifts.transOtherTotal.ToString(CultureInfo.InvariantCulture) + "");
                // Rows are matched on clientId. The update overloads do not reject an empty
                // clientId, so such an object produces an UPDATE for the key ''.
                sbSQL.Append(" WHERE " + clientChangeShifts.Field1.Name + " = '" + EscapeSql(clientChangeShifts.clientId) + "' ;\r\n");
            }
            var sql = sbSQL.ToString(); sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// 更新单个记录
        /// </summary>
        /// <param name="clientChangeShifts"></param>
        /// <returns></returns>
        public static bool Update(ClientChangeShifts clientChangeShifts)
        {
            // Only null is rejected. The object is wrapped in a one-element list and sent through
            // the batch update.
            if (clientChangeShifts == null) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0")); return false; }
            return Update(new List<ClientChangeShifts>() { clientChangeShifts });
        }

        /// <summary>
        /// 通过ID获取对象
        /// </summary>
        /// <param name="input_clientChangeShifts"></param>
        /// <returns></returns>
        public static ClientChangeShifts GetByID(ClientChangeShifts input_clientChangeShifts)
        {
            // Unlike the ChgShiftRecord lookup, a null argument or an empty clientId returns null
            // here instead of an empty object.
            if (input_clientChangeShifts == null) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或关键字段缺失")); return null; }
            if (String.IsNullOrEmpty(input_clientChangeShifts.clientId)) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或关键字段缺失")); return null; }
            var strSQL = "";
            // The table and column names come from the input object, and clientId itself is bound
            // as the @clientId parameter.
            strSQL = "SELECT * FROM " + input_clientChangeShifts.TableInfo.TableName + " WHERE " + input_clientChangeShifts.Field1.Name + " = @clientId ;";
            SQLiteCommand command = null;
            SQLiteConnection conn = null;
            SQLiteDataReader res = null;
            try
            {
                // Stays null unless a row is read, so a clientId with no matching row returns
                // null.
                ClientChangeShifts ret_obj = null;
                conn =  SQLiteConnPool.Instance.GetConnection();
                command = new SQLiteCommand(strSQL, conn);
                command.Parameters.AddWithValue("@clientId", input_clientChangeShifts.clientId);
                res = command.ExecuteReader();
                // Each row replaces ret_obj with a new object, so if the key occurs more than once
                // the last row is returned.
                while (res.Read())
                {
                    ret_obj = new ClientChangeShifts();
                    ret_obj.clientId = res["clientId"].ToString();
                    ret_obj.accountId = res["accountId"].ToString();
                    ret_obj.cashClientId = res["cashClientId"].ToString();
                    ret_obj.createUserName = res["createUserName"].ToString();
                    ret_obj.createTime = res["createTime"].ToString();
                    ret_obj.endTime = res["endTime"].ToString();
                    ret_obj.transNumber = Convert.ToDouble(res["transNumber"].ToString());
                    ret_obj.transTotal = Convert.ToDouble(res["transTotal"].ToString());
                    ret_obj.transCashNumber = Convert.ToDouble(res["transCashNumber"].ToString());
                    ret_obj.transCashTotal = Convert.ToDouble(res["transCashTotal"].ToString());
                    ret_obj.cashReserve = Convert.ToDouble(res["cashReserve"].ToString());
                    ret_obj.cashCheck = Convert.ToDouble(res["cashCheck"].ToString());
                    ret_obj.cashTakeOut = Convert.ToDouble(res["cashTakeOut"].ToString());
                    ret_obj.transWechatNumber = Convert.ToDouble(res["transWechatNumber"].ToString());
                    ret_obj.transWechatTotal = Convert.ToDouble(res["transWechatTotal"].ToString());
                    ret_obj.transAlipayNumber = Convert.ToDouble(res["transAlipayNumber"].ToString());
                    ret_obj.transAlipayTotal = Convert.ToDouble(res["transAlipayTotal"].ToString());
                    ret_obj.transOtherNumber = Convert.ToDouble(res["transOtherNumber"].ToString());
                    ret_obj.transOtherTotal = Convert.ToDouble(res["transOtherTotal"].ToString());
                }
                res.Close();
                // Returning inside try still runs finally, so the reader is disposed and the
                // connection released before the caller receives the object.
                return ret_obj;
            }
            catch
            {
                // Any exception, including a parse failure above, returns null without a log
                // entry. The caller sees the same result as for a missing row.
                return null;
            }
            finally
            {
                res?.Dispose();
                command?.Dispose();
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }

        /// <summary>
        /// 通过ID获取对象
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public static ClientChangeShifts GetByID(string clientId)
        {
            // Rejects a bad id before a throwaway object is built. The object overload repeats the
            // same check.
            if (String.IsNullOrEmpty(clientId)) { StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或关键字段缺失")); return null; }
            return GetByID(new ClientChangeShifts() { clientId = clientId });
        }

        /// <summary>
        /// 通过条件获取结果集
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static List<ClientChangeShifts> GetByWhere(string condition)
        {
            var lst = new List<ClientChangeShifts>();
            // The condition is not validated. SimpleSelectSQL builds the query from it, and the
            // text runs without parameters.
            var sSql = SQLHelper.SimpleSelectSQL("ClientChangeShifts", condition);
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
                    // Each row becomes a new object. A parse failure in any numeric column throws
                    // out of the loop and into the catch below.
                    var retObj = new ClientChangeShifts
                    {
                        clientId = res["clientId"].ToString(),
                        accountId = res["accountId"].ToString(),
                        cashClientId = res["cashClientId"].ToString(),
                        createUserName = res["createUserName"].ToString(),
                        createTime = res["createTime"].ToString(),
                        endTime = res["endTime"].ToString(),
                        transNumber = Convert.ToDouble(res["transNumber"].ToString()),
                        transTotal = Convert.ToDouble(res["transTotal"].ToString()),
                        transCashNumber = Convert.ToDouble(res["transCashNumber"].ToString()),
                        transCashTotal = Convert.ToDouble(res["transCashTotal"].ToString()),
                        cashReserve = Convert.ToDouble(res["cashReserve"].ToString()),
                        cashCheck = Convert.ToDouble(res["cashCheck"].ToString()),
                        cashTakeOut = Convert.ToDouble(res["cashTakeOut"].ToString()),
                        transWechatNumber = Convert.ToDouble(res["transWechatNumber"].ToString()),
                        transWechatTotal = Convert.ToDouble(res["transWechatTotal"].ToString()),
                        transAlipayNumber = Convert.ToDouble(res["transAlipayNumber"].ToString()),
                        transAlipayTotal = Convert.ToDouble(res["transAlipayTotal"].ToString()),
                        transOtherNumber = Convert.ToDouble(res["transOtherNumber"].ToString()),
                        transOtherTotal = Convert.ToDouble(res["transOtherTotal"].ToString())
                    };
                    lst.Add(retObj);
                }
                res.Close();
            }
            catch (Exception ex)
            {
                // The list is not cleared here, so rows read before a failure are kept. If the
                // third row has a transTotal that does not parse, the first two rows are returned.
                // The full exception text, including the stack, is logged.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0); LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", ex.ToString()));
            }
            finally
            {
                res?.Dispose();
                command?.Dispose();
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // An empty result comes back as null, whether no row matched or the first row failed
            // to parse.
            return lst.Count > 0 ? lst : null;
        }


        #endregion ---------------------↑自动生成的部分↑---------------------
    }
}
