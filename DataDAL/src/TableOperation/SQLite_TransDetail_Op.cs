/*
 * Reads and writes TransDetail rows in a SQLite database. The add, delete and update methods build
 * one SQL text holding one statement per list item. Each statement ends with ';' and a line break,
 * the last line break is trimmed, and the batch goes to SQLBaseOption.WriteExecuteSql, whose bool
 * is returned. Null or empty input is logged with the calling file, method and line, and the
 * method returns false or null. The read methods borrow a connection from SQLiteConnPool, run one
 * query, and map rows onto new TransDetail objects or aggregate strings. In finally they dispose
 * the reader and command and hand the connection back to the pool. The aggregate queries put the
 * caller's condition straight after WHERE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClassLibrary.TableStructure;
using DataDAL.Utilities;
using System.Data.SQLite;
using ClassLibrary.Utilities;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// Keeps no fields, so every call works only from its arguments and the shared connection pool.
    /// The static and instance query methods can be mixed freely.
    /// </summary>
    public class SQLite_TransDetail_Op
    {
        /// <summary>
        /// Turns a value into text for a single-quoted SQL literal by doubling every apostrophe, so
        /// O'Brien becomes O''Brien. Null yields an empty string, which the callers then write as
        /// ''. Numbers passed here are formatted by their own ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        #region [添加]

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="List_TransDetail"></param>
        /// <returns></returns>
        public bool AddTransDetail(List<TransDetail> List_TransDetail)
        {
            // A null or empty list is rejected before any SQL is built. This guard also guarantees
            // that the text trimmed after the loop is never empty.
            if (List_TransDetail == null || List_TransDetail.Count <= 0)
            {
                // Builds a frame for the current method with file information requested, so the
                // log entry can name the source file, method and line. File name and line are only
                // filled when debug symbols are present; otherwise they print as empty or zero.
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);

                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));

                return false;
            }

            // Collects one INSERT per item into a single text, so the whole list is sent in one
            // call.
            string sql = "";
            foreach (TransDetail transDetail in List_TransDetail)
            {
                // The column list comes from SQLHelper.FieldsString over the item's table fields
                // with DBFieldTypes.SIMPLE. The values come from GetAllValues. Both must list the
                // fields in the same order and count, or values land in the wrong columns or the
                // statement fails. The table name is read from each item, so one list can target
                // the table its items declare.
                sql += "INSERT INTO " + transDetail.TableInfo.TableName + " ( "
                    + SQLHelper.FieldsString(transDetail.TableInfo.Fields, DBFieldTypes.SIMPLE)
                    + " ) VALUES ( " + transDetail.GetAllValues() + " ) "
                    + ";\r\n";
            }

            // Removes the final "\r\n" and keeps the closing ';'. For one item, "INSERT ... )
            // ;\r\n" becomes "INSERT ... ) ;". Length is at least two here because the guard
            // ensured one or more statements.
            sql = sql.Substring(0, sql.Length - 2);
            // The result is whatever WriteExecuteSql reports for the whole batch. This method
            // gives no per-row outcome.
            return SQLBaseOption.WriteExecuteSql(sql);
        }
        #endregion
        #region [删除-整个交易]

        /// <summary>
        /// 删除整个交易
        /// </summary>
        /// <param name="List_TransDetail"></param>
        /// <returns></returns>
        public bool DeleteTransDetail(List<TransDetail> List_TransDetail)
        {
            // Same guard as the add path. Nothing is deleted when the list is null or empty.
            if (List_TransDetail == null || List_TransDetail.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);

                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));

                return false;
            }

            // One DELETE per item, each matching the column named by Field1 against the item's
            // clientTransCode. No other property of the item affects which rows go.
            string sql = "";
            foreach (TransDetail transDetail in List_TransDetail)
            {
                // The code is quoted through SqlText. A null clientTransCode becomes '' and so
                // deletes rows whose key is an empty string.
                sql += "DELETE FROM " + transDetail.TableInfo.TableName + " WHERE "
                    + transDetail.Field1.Name + " = '" + SqlText(transDetail.clientTransCode) + "' ";
                sql += ";\r\n";
            }

            // Drops the trailing line break of the last DELETE, as in the add path.
            sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// Deletes by a caller-supplied condition instead of by objects. A null or empty condition
        /// is refused, so this overload cannot clear the table by passing nothing.
        /// </summary>
        public bool DeleteTransDetail(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);

                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));

                return false;
            }

            // The table name is fixed as "TransDetail" here, while the list overloads read
            // TableInfo.TableName from each item.
            string sql = SQLHelper.SimpleDeleteSQL("TransDetail", condition);

            return SQLBaseOption.WriteExecuteSql(sql);
        }

        #endregion
        #region [修改]

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="List_TransDetail"></param>
        /// <returns></returns>
        public bool UpdateTransDetail(List<TransDetail> List_TransDetail)
        {
            // Rejects a null or empty list with a log entry and false, before any item is touched.
            if (List_TransDetail == null || List_TransDetail.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);

                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));

                return false;
            }

            // Builds one UPDATE per item that rewrites every non-key column and matches the row by
            // clientTransCode.
            string sql = "";
            foreach (TransDetail transDetail in List_TransDetail)
            {

                // These assignments write empty strings back into the caller's objects, so nulls
                // are gone after the call even if the update fails. SqlText would render the
                // remaining nullable strings as '' anyway.
                if (transDetail.clientId == null) transDetail.clientId = "";
                if (transDetail.transDesc == null) transDetail.transDesc = "";
                if (transDetail.transPayMeth == null) transDetail.transPayMeth = "";
                if (transDetail.customerPayId == null) transDetail.customerPayId = "";
                if (transDetail.srvTransCode == null) transDetail.srvTransCode = "";
                if (transDetail.refundTransCode == null) transDetail.refundTransCode = "";
                if (transDetail.refundClientTransCode == null) transDetail.refundClientTransCode = "";
                if (transDetail.srvTime == null) transDetail.srvTime = "";
                if (transDetail.memberPhone == null) transDetail.memberPhone = "";
                if (transDetail.combinationCode == null) transDetail.combinationCode = "";
                if (transDetail.otherInfo == null) transDetail.otherInfo = "";

                // The SET list pairs Field2 through Field22 with properties in a fixed order.
                // Changing TransDetail's field numbering requires changing these lines together.
                sql += "UPDATE " + transDetail.TableInfo.TableName + " SET ";
                sql += transDetail.Field2.Name + " = '" + SqlText(transDetail.accountId) + "',";
                sql += transDetail.Field3.Name + " = '" + SqlText(transDetail.clientId) + "',";
                sql += transDetail.Field4.Name + " = '" + SqlText(transDetail.transDesc) + "',";
                // The four numeric columns are written unquoted, using the default
                // double-to-string conversion. For example, a transTotal of 12.5 is written as
                // 12.5.
                sql += transDetail.Field5.Name + " = " + transDetail.transTotal + ",";
                sql += transDetail.Field6.Name + " = " + transDetail.customerPayTotal + ",";
                sql += transDetail.Field7.Name + " = " + transDetail.transCostTotal + ",";
                sql += transDetail.Field8.Name + " = " + transDetail.fee + ",";
                sql += transDetail.Field9.Name + " = '" + SqlText(transDetail.payChannel) + "',";
                sql += transDetail.Field10.Name + " = '" + SqlText(transDetail.transPayMeth) + "',";
                sql += transDetail.Field11.Name + " = '" + SqlText(transDetail.customerPayId) + "',";
                sql += transDetail.Field12.Name + " = '" + SqlText(transDetail.srvTransCode) + "',";
                sql += transDetail.Field13.Name + " = '" + SqlText(transDetail.createUserName) + "',";
                sql += transDetail.Field14.Name + " = '" + SqlText(transDetail.clientCreateTime) + "',";
                sql += transDetail.Field15.Name + " = '" + SqlText(transDetail.transState) + "',";
                sql += transDetail.Field16.Name + " = '" + SqlText(transDetail.isRefund) + "',";
                sql += transDetail.Field17.Name + " = '" + SqlText(transDetail.refundTransCode) + "',";
                sql += transDetail.Field18.Name + " = '" + SqlText(transDetail.refundClientTransCode) + "',";
                sql += transDetail.Field19.Name + " = '" + SqlText(transDetail.srvTime) + "',";
                sql += transDetail.Field20.Name + " = '" + SqlText(transDetail.memberPhone) + "',";
                sql += transDetail.Field21.Name + " = '" + SqlText(transDetail.combinationCode) + "',";
                // The last assignment has no trailing comma, so the WHERE clause follows the SET
                // list directly.
                sql += transDetail.Field22.Name + " = '" + SqlText(transDetail.otherInfo) + "'";
                // The row is matched only by clientTransCode via Field1. If no row has that code,
                // the statement changes nothing; what WriteExecuteSql then returns is up to it.
                sql += " WHERE " + transDetail.Field1.Name + " = '" + SqlText(transDetail.clientTransCode) + "' ";
                sql += ";\r\n";

            }
            // Removes the final "\r\n" so the batch ends with ';'.
            sql = sql.Substring(0, sql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(sql);
        }


        /// <summary>
        /// A convenience overload for a single record. It wraps the record in a one-item list so it
        /// takes exactly the same SQL and null-normalising path as the list version.
        /// </summary>
        public bool UpdateTransDetail(TransDetail transdetail)
        {
            // A null record is logged and yields false, matching the list overload's refusal of
            // empty input.
            if (transdetail == null)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);

                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));

                return false;
            }

            List<TransDetail> transdetailList = new List<TransDetail>();

            transdetailList.Add(transdetail);

            return UpdateTransDetail(transdetailList);
        }

        #endregion
        #region [查询]
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="transcode"></param>
        /// <returns></returns>
        public TransDetail GetTransDetailByID(string transcode)
        {
            // A null or empty code is logged and returns null without opening a connection.
            // Callers cannot tell this apart from "not found".
            if (string.IsNullOrEmpty(transcode))
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);

                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));

                return null;
            }

            // A blank TransDetail is made only to read its table name and key column name for the
            // query text.
            TransDetail transDetail_source = new TransDetail();
            transDetail_source.clientTransCode = transcode;

            string strSQL = "";
            // The key is bound as the @clientTransCode parameter rather than spliced into the
            // text, so quotes in the code need no escaping here.
            strSQL = "SELECT * FROM " + transDetail_source.TableInfo.TableName
                + " WHERE " + transDetail_source.Field1.Name + " = @clientTransCode "
            ;

            strSQL += ";";
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                TransDetail transDetail_find = null;

                // The connection comes from the shared pool and must be handed back. The finally
                // block does that on both success and exception.
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                cmd.Parameters.AddWithValue("@clientTransCode", transDetail_source.clientTransCode);
                reader = cmd.ExecuteReader();

                // Each row overwrites transDetail_find. If several rows share the code, the last
                // one read is returned; if none match, null is returned.
                while (reader.Read())
                {
                    transDetail_find = new TransDetail();
                    transDetail_find.clientTransCode = reader["clientTransCode"].ToString();
                    transDetail_find.accountId = reader["accountId"].ToString();
                    transDetail_find.clientId = reader["clientId"].ToString();
                    transDetail_find.transDesc = reader["transDesc"].ToString();
                    transDetail_find.transTotal = Convert.ToDouble(reader["transTotal"].ToString());
                    transDetail_find.customerPayTotal = Convert.ToDouble(reader["customerPayTotal"].ToString());
                    transDetail_find.transCostTotal = Convert.ToDouble(reader["transCostTotal"].ToString());
                    transDetail_find.fee = Convert.ToDouble(reader["fee"].ToString());
                    transDetail_find.payChannel = reader["payChannel"].ToString();
                    transDetail_find.transPayMeth = reader["transPayMeth"].ToString();
                    transDetail_find.customerPayId = reader["customerPayId"].ToString();
                    transDetail_find.srvTransCode = reader["srvTransCode"].ToString();
                    transDetail_find.createUserName = reader["createUserName"].ToString();
                    transDetail_find.clientCreateTime = reader["clientCreateTime"].ToString();
                    transDetail_find.transState = reader["transState"].ToString();
                    transDetail_find.isRefund = reader["isRefund"].ToString();
                    transDetail_find.refundTransCode = reader["refundTransCode"].ToString();
                    transDetail_find.refundClientTransCode = reader["refundClientTransCode"].ToString();
                    transDetail_find.srvTime = reader["srvTime"].ToString();
                    transDetail_find.memberPhone = reader["memberPhone"].ToString();
                    transDetail_find.combinationCode = reader["combinationCode"].ToString();
                    transDetail_find.otherInfo = reader["otherInfo"].ToString();
                }
                // The reader is closed before returning. The finally block still disposes it, and
                // disposing after close is allowed.
                reader.Close();

                return transDetail_find;
            }
            catch
            {
                // Rethrows the original exception with its stack intact, after finally has
                // released the reader, command and connection.
                throw;
            }
            finally
            {
                // Reader and command may still be null if GetConnection or the command constructor
                // threw, hence the checks before Dispose.
                if (null != reader)
                {
                    reader.Dispose();
                }
                if (null != cmd)
                {
                    cmd.Dispose();
                }
                // Returns the connection to the pool on every path, including exceptions from the
                // query or row mapping.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            return null;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public List<TransDetail> GetTransDetail(string condition)
        {

            // Results are gathered here; an empty list is turned into null at the end.
            List<TransDetail> List_TransDetail = new List<TransDetail>();

            // The SELECT text is produced by SQLHelper.SimpleSelectSQL from the fixed table name
            // and the caller's condition, and is run without parameters.
            string strSQL = SQLHelper.SimpleSelectSQL("TransDetail", condition);

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                reader = cmd.ExecuteReader();

                // Each row becomes a new TransDetail. Column names must match the table exactly,
                // or the reader's indexer fails for the missing name.
                while (reader.Read())
                {
                    TransDetail transDetail_find = new TransDetail();
                    transDetail_find.clientTransCode = reader["clientTransCode"].ToString();
                    transDetail_find.accountId = reader["accountId"].ToString();
                    transDetail_find.clientId = reader["clientId"].ToString();
                    transDetail_find.transDesc = reader["transDesc"].ToString();
                    // Same numeric conversion rule as the single-row lookup: NULL or non-numeric
                    // text in these columns aborts the whole read with an exception.
                    transDetail_find.transTotal = Convert.ToDouble(reader["transTotal"].ToString());
                    transDetail_find.customerPayTotal = Convert.ToDouble(reader["customerPayTotal"].ToString());
                    transDetail_find.transCostTotal = Convert.ToDouble(reader["transCostTotal"].ToString());
                    transDetail_find.fee = Convert.ToDouble(reader["fee"].ToString());
                    transDetail_find.payChannel = reader["payChannel"].ToString();
                    transDetail_find.transPayMeth = reader["transPayMeth"].ToString();
                    transDetail_find.customerPayId = reader["customerPayId"].ToString();
                    transDetail_find.srvTransCode = reader["srvTransCode"].ToString();
                    transDetail_find.createUserName = reader["createUserName"].ToString();
                    transDetail_find.clientCreateTime = reader["clientCreateTime"].ToString();
                    transDetail_find.transState = reader["transState"].ToString();
                    transDetail_find.isRefund = reader["isRefund"].ToString();
                    transDetail_find.refundTransCode = reader["refundTransCode"].ToString();
                    transDetail_find.refundClientTransCode = reader["refundClientTransCode"].ToString();
                    transDetail_find.srvTime = reader["srvTime"].ToString();
                    transDetail_find.memberPhone = reader["memberPhone"].ToString();
                    transDetail_find.combinationCode = reader["combinationCode"].ToString();
                    transDetail_find.otherInfo = reader["otherInfo"].ToString();

                    List_TransDetail.Add(transDetail_find);
                }
                reader.Close();

            }
            catch
            {
                throw;
            }
            finally
            {
                if (null != reader)
                {
                    reader.Dispose();
                }
                if (null != cmd)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // Returns null rather than an empty list when nothing matched, so callers must check
            // for null before iterating.
            if (List_TransDetail.Count > 0)
            {
                return List_TransDetail;
            }

            return null;
        }

        /// <summary>
        /// 查询数量
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="countfield"></param>
        /// <returns></returns>
        public string GetTransDetailCount(string condition, string countfield)
        {
            // Stays "" if the query yields no row, so callers see an empty string rather than "0"
            // in that case.
            string Count = "";

            // The COUNT query text is built by SQLHelper.CountSelectSQL from the condition and the
            // counted field.
            string strSQL = SQLHelper.CountSelectSQL("TransDetail", condition, countfield);

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                reader = cmd.ExecuteReader();

                // Only the first column is read. With several rows, the last row's value wins.
                while (reader.Read())
                {
                    Count = reader[0].ToString();
                }
                reader.Close();

            }
            catch
            {
                throw;
            }
            finally
            {
                if (null != reader)
                {
                    reader.Dispose();
                }
                if (null != cmd)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // The count comes back as the text SQLite produced, not as a number. Callers parse it
            // themselves.
            return Count;
        }

        /// <summary>
        /// 获取某列之和
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="sumfield"></param>
        /// <returns></returns>
        public string GetTransDetailSum(string condition, string sumfield)
        {
            // An empty string is returned if no row comes back. An aggregate row whose sum is NULL
            // also yields "", because DBNull prints as empty.
            string SumResult = "";

            // SQLHelper.SumSelectSQL builds the SUM query from the condition and the summed field.
            string strSQL = SQLHelper.SumSelectSQL("TransDetail", condition, sumfield);

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // The sum text follows SQLite's own formatting of the result, so a sum over
                    // REAL values may carry a decimal point even when whole.
                    SumResult = reader[0].ToString();
                }
                reader.Close();

            }
            catch
            {
                throw;
            }
            finally
            {
                if (null != reader)
                {
                    reader.Dispose();
                }
                if (null != cmd)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            return SumResult;
        }
        #endregion

        #region [查询 - 统计]
        /// <summary>
        /// 查找同时获取 交易笔数，交易总额，总手续费
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="sum1"></param>
        /// <param name="sum2"></param>
        public string GetTransDetailCntSumTalSumFee(string condition, out string sum1, out string sum2)
        {
            // The count and both out values start as "0". If the reader yields no row, callers
            // still get "0" rather than an unassigned value.
            string Count = "0";
            sum1 = "0";
            sum2 = "0";

            // An aggregate without GROUP BY gives exactly one row. ifnull maps the NULL sums of an
            // empty match to 0. For example, two rows with transTotal 10 and 5 and fee 0.5 and 1
            // give a count of 2, sum1 of 15 and sum2 of 1.5, all as strings. The condition is
            // placed after WHERE unchanged, so it must be a complete, non-empty SQL predicate.
            string strSQL = String.Format("select ifnull(count(clientTransCode), 0), ifnull(sum(transTotal), 0), ifnull(sum(fee), 0) from TransDetail where {0}", condition);

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // Column order is count, sum of transTotal, sum of fee. That is why sum1 is
                    // the total and sum2 is the fee.
                    Count = reader[0].ToString();
                    sum1 = reader[1].ToString();
                    sum2 = reader[2].ToString();
                }
                reader.Close();

            }
            catch
            {
                throw;
            }
            finally
            {
                if (null != reader)
                {
                    reader.Dispose();
                }
                if (null != cmd)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // Returns the count; the two sums travel back through the out parameters.
            return Count;
        }

        /// <summary>
        /// 方法名称：GetSumForTransTotalTransCostTotalFee
        /// 功能描述：获取指定查询条件的 交易次数，交易总额，总成本，手续费，不使用任何外部属性，参数上传进来
        /// 使用示例：List{ "交易次数", "交易总额", "总成本", "手续费" } GetSumForTransTotalTransCostTotalFee("")
        /// </summary>
        public static List<string> GetSumForTransTotalTransCostTotalFee(string condition)
        {
            // Always holds four strings, in the order count, sum of transTotal, sum of
            // transCostTotal, sum of fee. Each is "0" if the query produced no row.
            List<string> ReValue = new List<string>();

            string Count = "0";
            string sum1 = "0";
            string sum2 = "0";
            string sum3 = "0";

            // Same pattern as GetTransDetailCntSumTalSumFee with transCostTotal added as the third
            // aggregate. The condition must again be a full predicate, since "where" is always
            // written.
            string strSQL = String.Format("select ifnull(count(clientTransCode), 0), ifnull(sum(transTotal), 0), ifnull(sum(transCostTotal), 0), ifnull(sum(fee), 0) from TransDetail where {0}", condition);

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                reader = cmd.ExecuteReader();

                // Only one aggregate row is expected; the four values are copied straight from the
                // columns by position.
                while (reader.Read())
                {
                    Count = reader[0].ToString();
                    sum1 = reader[1].ToString();
                    sum2 = reader[2].ToString();
                    sum3 = reader[3].ToString();
                }
                reader.Close();

            }
            catch
            {
                throw;
            }
            finally
            {
                if (null != reader)
                {
                    reader.Dispose();
                }
                if (null != cmd)
                {
                    cmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // The list is filled after the connection is released, so an exception in the query
            // propagates and no partial list is returned.
            ReValue.Add(Count);
            ReValue.Add(sum1);
            ReValue.Add(sum2);
            ReValue.Add(sum3);

            return ReValue;
        }
        #endregion

        #region [查询]
        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="condition"></param>
        public static List<TransDetail> GetByWhere(string condition)
        {
            // A static twin of GetTransDetail with the same query, mapping and null-on-empty
            // result, callable without an instance.
            List<TransDetail> List_TransDetail = new List<TransDetail>();

            // Uses the same SQLHelper.SimpleSelectSQL builder and fixed table name as the instance
            // query.
            string strSQL = SQLHelper.SimpleSelectSQL("TransDetail", condition);

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strSQL, conn);
                reader = cmd.ExecuteReader();

                // Each row maps column by column onto a new TransDetail. A NULL or non-numeric
                // value in the four numeric columns throws during conversion.
                while (reader.Read())
                {
                    TransDetail transDetail_find = new TransDetail();
                    transDetail_find.clientTransCode = reader["clientTransCode"].ToString();
                    transDetail_find.accountId = reader["accountId"].ToString();
                    transDetail_find.clientId = reader["clientId"].ToString();
                    transDetail_find.transDesc = reader["transDesc"].ToString();
                    transDetail_find.transTotal = Convert.ToDouble(reader["transTotal"].ToString());
                    transDetail_find.customerPayTotal = Convert.ToDouble(reader["customerPayTotal"].ToString());
                    transDetail_find.transCostTotal = Convert.ToDouble(reader["transCostTotal"].ToString());
                    transDetail_find.fee = Convert.ToDouble(reader["fee"].ToString());
                    transDetail_find.payChannel = reader["payChannel"].ToString();
                    transDetail_find.transPayMeth = reader["transPayMeth"].ToString();
                    transDetail_find.customerPayId = reader["customerPayId"].ToString();
                    transDetail_find.srvTransCode = reader["srvTransCode"].ToString();
                    transDetail_find.createUserName = reader["createUserName"].ToString();
                    transDetail_find.clientCreateTime = reader["clientCreateTime"].ToString();
                    transDetail_find.transState = reader["transState"].ToString();
                    transDetail_find.isRefund = reader["isRefund"].ToString();
                    transDetail_find.refundTransCode = reader["refundTransCode"].ToString();
                    transDetail_find.refundClientTransCode = reader["refundClientTransCode"].ToString();
                    transDetail_find.srvTime = reader["srvTime"].ToString();
                    transDetail_find.memberPhone = reader["memberPhone"].ToString();
                    transDetail_find.combinationCode = reader["combinationCode"].ToString();
                    transDetail_find.otherInfo = reader["otherInfo"].ToString();

                    List_TransDetail.Add(transDetail_find);
                }
                reader.Close();

            }
            catch
            {
                throw;
            }
            finally
            {
                if (null != reader)
                {
                    reader.Dispose();
                }
                if (null != cmd)
                {
                    cmd.Dispose();
                }
                // The pooled connection is returned here whether the read succeeded or threw.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // As in GetTransDetail, no matches yield null instead of an empty list.
            if (List_TransDetail.Count > 0)
            {
                return List_TransDetail;
            }

            return null;
        }
        #endregion
    }
}
