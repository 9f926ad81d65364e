/*
 * Stores and reads SubTransDetail rows in SQLite. The three list-based writers build one
 * multi-statement script, with one INSERT, DELETE or UPDATE per item, and return the bool from a
 * single SQLBaseOption.WriteExecuteSql call. The readers borrow a connection from SQLiteConnPool
 * and map each row, column by column, into a new SubTransDetail. They release the connection in
 * finally, so it goes back to the pool even when reading throws. Rows are keyed by the three
 * columns behind Field1, Field2 and Field3 (subTransCode, accountId, clientTransCode). Bad input
 * is logged and answered with false or null, while read errors are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;


using DataDAL.Utilities;
using ClassLibrary.TableStructure;

using ClassLibrary.Utilities;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// Has no fields, so instances share no state; everything lives in the database and the
    /// connection pool.
    /// </summary>
    public class SQLite_SubTransDetail_Op
    {
        /// <summary>
        /// 增加子交易
        /// </summary>
        /// <param name="List_SubTransDetail"></param>
        /// <returns></returns>
        public bool AddSubTransDetail(List<SubTransDetail> List_SubTransDetail)
        {
            // A null or empty list is refused before any SQL is built, because the
            // trailing-newline Substring below would get a negative length on an empty string and
            // throw.
            if (List_SubTransDetail == null || List_SubTransDetail.Count <= 0)
            {
                // StackFrame(true) captures this method's frame with file info, so the log names
                // this method; file name and line number are only filled when debug symbols are
                // available.
                System.Diagnostics.StackFrame loFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", loFrame.GetFileName(), loFrame.GetMethod().Name, loFrame.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string loSql = "";
            foreach (SubTransDetail Item in List_SubTransDetail)
			{
                // Each item adds one statement ending in ";\r\n", so two items give "INSERT
                // ...;\r\nINSERT ...;\r\n". GetAllValues is spliced in as is, so its text must
                // match the order of the columns that FieldsString lists for DBFieldTypes.SIMPLE.
                loSql += "INSERT INTO " + Item.TableInfo.TableName + " ( "
                    + SQLHelper.FieldsString(Item.TableInfo.Fields,DBFieldTypes.SIMPLE) + " ) " 
                    + "VALUES ( "
                    + Item.GetAllValues() + " ) ;\r\n"; ;
                
			}
            //去掉字符串尾部多余的换行符
            loSql = loSql.Substring(0, loSql.Length - 2);
            // Cutting the last two characters drops only the final "\r\n" and keeps the closing
            // ";". The whole script goes out in one call, and this method returns whatever
            // WriteExecuteSql reports.
            return SQLBaseOption.WriteExecuteSql(loSql);
        }
        /// <summary>
        /// 删除子交易
        /// </summary>
        /// <param name="List_SubTransDetail"></param>
        /// <returns></returns>
        public bool DeleteSubTransDetail(List<SubTransDetail> List_SubTransDetail)
        {
            if (List_SubTransDetail == null || List_SubTransDetail.Count <= 0)
            {
                System.Diagnostics.StackFrame loFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", loFrame.GetFileName(), loFrame.GetMethod().Name, loFrame.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string loSql = "";
            foreach (SubTransDetail Item in List_SubTransDetail)
            {
                // A row is deleted only when all three key columns match. subTransCode goes in
                // unquoted as a number, and the two text keys are quoted after SqlText, so O'Brien
                // becomes 'O''Brien'.
                loSql += "DELETE FROM " + Item.TableInfo.TableName
                        + " WHERE " + Item.Field1.Name + " = " + Item.subTransCode + " "
                        + "AND " + Item.Field2.Name + " = '" + SqlText(Item.accountId) + "' "
                        + "AND " + Item.Field3.Name + " = '" + SqlText(Item.clientTransCode) + "';\r\n";
            }
            //去掉字符串尾部多余的换行符
            loSql = loSql.Substring(0, loSql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(loSql);
        }

        /// <summary>
        /// 删除子交易
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public bool DeleteSubTransDetail(string condition)
        {
            // A null or empty condition is logged and refused with false, so SimpleDeleteSQL is
            // only ever called with some text. Note that this overload names the table
            // "SubTransDetail" literally instead of using TableInfo.
            if (string.IsNullOrEmpty(condition))
            {
                System.Diagnostics.StackFrame loFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", loFrame.GetFileName(), loFrame.GetMethod().Name, loFrame.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("SubTransDetail", condition));
        }




        /// <summary>
        /// 更新子交易
        /// </summary>
        /// <param name="List_SubTransDetail"></param>
        /// <returns></returns>
        public bool UpdateSubTransDetail(List<SubTransDetail> List_SubTransDetail)
        {
            if (List_SubTransDetail == null || List_SubTransDetail.Count <= 0)
            {
                System.Diagnostics.StackFrame loFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", loFrame.GetFileName(), loFrame.GetMethod().Name, loFrame.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string loSql = "";
            foreach (SubTransDetail Item in List_SubTransDetail)
			{
                // Null text values are replaced with "" on the caller's own objects, so the change
                // is still visible after the call. comCode and isRefund are not normalized here;
                // SqlText passes null through, and C# string concatenation treats null as empty,
                // so they are written as ''.
                if (Item.srvTransCode == null)
                { Item.srvTransCode = ""; }
                if (Item.comName == null)
                { Item.comName = ""; }
                if (Item.combinationCode == null)
                { Item.combinationCode = ""; }
                // Only Field4 to Field16 are in the SET list, and the key columns Field1 to Field3
                // appear only in WHERE. Text columns are quoted through SqlText and numeric
                // columns are spliced with their default ToString. Field16 carries no trailing
                // comma because WHERE follows it.
                loSql += "UPDATE " + Item.TableInfo.TableName + " SET ";

                loSql += Item.Field4.Name + " = '" + SqlText(Item.srvTransCode) + "',";//增值交易编码
                loSql += Item.Field5.Name + " = '" + SqlText(Item.comCode) + "',";//商品编码
                loSql += Item.Field6.Name + " = " + Item.transNumber + ",";//交易数量_非商品数量 //现在理解为 1 或 0
                loSql += Item.Field7.Name + " = " + Item.transPrice + ",";//交易单价
                loSql += Item.Field8.Name + " = " + Item.transTotal + ",";//交易总价
                loSql += Item.Field9.Name + " = " + Item.transCost + ",";//交易成本
                loSql += Item.Field10.Name + " = " + Item.transCostTotal + ",";//交易成本总计
                loSql += Item.Field11.Name + " = " + Item.customerPay + ",";//客户支出金额
                loSql += Item.Field12.Name + " = " + Item.customerPayTotal + ",";//客户支出金额总计
                loSql += Item.Field13.Name + " = '" + SqlText(Item.comName) + "',";//与子交易相关的商品名
                loSql += Item.Field14.Name + " = '" + SqlText(Item.combinationCode) + "',";//组合码
                loSql += Item.Field15.Name + " = '" + SqlText(Item.isRefund) + "',"; //是否退货 外部传入
                loSql += Item.Field16.Name + " = " + Item.refundNumber ;//退货数量
                loSql += " WHERE " + Item.Field1.Name + " = " + Item.subTransCode + " " 
                        + "AND " + Item.Field2.Name + " = '" + SqlText(Item.accountId) + "' "
                        + "AND " + Item.Field3.Name + " = '" + SqlText(Item.clientTransCode) + "';\r\n";
            }
            //去掉字符串尾部多余的换行符
            loSql = loSql.Substring(0, loSql.Length - 2);
            // Same two-character trim as the insert path, leaving one script that ends in ";".
            return SQLBaseOption.WriteExecuteSql(loSql);
        }





        /// <summary>
        /// 获取子交易
        /// </summary>
        /// <param name="subTransCode"></param>
        /// <param name="accountId"></param>
        /// <param name="clientTransCode"></param>
        /// <returns></returns>
        public SubTransDetail GetSubTransDetailByID(int subTransCode,string accountId,string clientTransCode)
        {
            // Both text keys must be non-empty, but subTransCode, being an int, is not checked.
            // Bad input returns null, the same value as "not found", so callers cannot tell the
            // two apart.
            if (string.IsNullOrEmpty(accountId) || string.IsNullOrEmpty(clientTransCode))
            {
                System.Diagnostics.StackFrame loFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", loFrame.GetFileName(), loFrame.GetMethod().Name, loFrame.GetFileLineNumber()), String.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }
            // The key is filled in up front because the read loop below never reads the key
            // columns back; the returned object gets its key from these assignments.
            SubTransDetail Item = new SubTransDetail();
            bool found = false;
            Item.subTransCode = subTransCode;
            Item.accountId = accountId;
            Item.clientTransCode = clientTransCode;
            
            string loSql = "";
            // subTransCode is concatenated as an int, while the two text keys are bound as
            // @accountId and @clientTransCode. limit 1 caps the result at one row.
            loSql = "SELECT * FROM " + Item.TableInfo.TableName + " WHERE "
                + Item.Field1.Name + " = "+ Item.subTransCode + " "
                + "AND " + Item.Field2.Name + " = @accountId "
                + "AND " + Item.Field3.Name + " = @clientTransCode limit 1;";

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader rdr = null;
            try
            {

                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(loSql, conn);
                cmd.Parameters.AddWithValue("@accountId", Item.accountId);
                cmd.Parameters.AddWithValue("@clientTransCode", Item.clientTransCode);
                rdr = cmd.ExecuteReader();
                // With limit 1 this loop runs at most once; found records whether any row came
                // back.
                while (rdr.Read())
                {
                    found = true;
                    Item.srvTransCode = rdr["srvTransCode"].ToString();
                    Item.comCode = rdr["comCode"].ToString();
                    Item.transNumber = Convert.ToDouble(rdr["transNumber"].ToString());
                    Item.transPrice = Convert.ToDouble(rdr["transPrice"].ToString());
                    Item.transTotal = Convert.ToDouble(rdr["transTotal"].ToString());
                    Item.transCost = Convert.ToDouble(rdr["transCost"].ToString());
                    Item.transCostTotal = Convert.ToDouble(rdr["transCostTotal"].ToString());
                    Item.customerPay = Convert.ToDouble(rdr["customerPay"].ToString());
                    Item.customerPayTotal = Convert.ToDouble(rdr["customerPayTotal"].ToString());
                    Item.comName = rdr["comName"].ToString();
                    Item.combinationCode = rdr["combinationCode"].ToString();
                    Item.isRefund = rdr["isRefund"].ToString();
                    Item.refundNumber = Convert.ToDouble(rdr["refundNumber"].ToString());


                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                // The error is logged, then rethrown with throw; so the original stack trace
                // survives. The finally block still runs before the exception leaves the method.
                System.Diagnostics.StackFrame loFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", loFrame.GetFileName(), loFrame.GetMethod().Name, loFrame.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
                throw;
            }
            finally
            {
                // The reader and command are disposed first, then the connection is returned to
                // the pool. ReleaseConnection is reached even when GetConnection threw and conn is
                // still null.
                if (rdr != null)
                    rdr.Dispose();
                if (cmd != null)
                    cmd.Dispose();
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // An empty result maps to null rather than to an Item that holds only its key.
            if (!found)
            { return null; }
            return Item;
        }
        /// <summary>
        /// 获取子交易
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public List<SubTransDetail> GetSubTransDetail(string condition)
        {
            List<SubTransDetail> List_SubTransDetail = new List<SubTransDetail>();

            // Unlike the delete overload, condition is not checked here, so null or empty handling
            // is left to SimpleSelectSQL.
            string sql = SQLHelper.SimpleSelectSQL("SubTransDetail", condition);


            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader rdr = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();                
                cmd = new SQLiteCommand(sql, conn);
                rdr = cmd.ExecuteReader();
                
                // Each row gets its own SubTransDetail, and here the key columns are read too,
                // with subTransCode parsed through Convert.ToInt32.
                while (rdr.Read())
                {
                    SubTransDetail Item = new SubTransDetail();
                    Item.subTransCode = Convert.ToInt32(rdr["subTransCode"].ToString());
                    Item.accountId = rdr["accountId"].ToString();
                    Item.clientTransCode = rdr["clientTransCode"].ToString();
                    Item.srvTransCode = rdr["srvTransCode"].ToString();
                    Item.comCode = rdr["comCode"].ToString();
                    Item.transNumber = Convert.ToDouble(rdr["transNumber"].ToString());
                    Item.transPrice = Convert.ToDouble(rdr["transPrice"].ToString());
                    Item.transTotal = Convert.ToDouble(rdr["transTotal"].ToString());
                    Item.transCost = Convert.ToDouble(rdr["transCost"].ToString());
                    Item.transCostTotal = Convert.ToDouble(rdr["transCostTotal"].ToString());
                    Item.customerPay = Convert.ToDouble(rdr["customerPay"].ToString());
                    Item.customerPayTotal = Convert.ToDouble(rdr["customerPayTotal"].ToString());
                    Item.comName = rdr["comName"].ToString();
                    Item.combinationCode = rdr["combinationCode"].ToString();
                    Item.isRefund = rdr["isRefund"].ToString();
                    Item.refundNumber = Convert.ToDouble(rdr["refundNumber"].ToString());
                    
                    List_SubTransDetail.Add(Item);
                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.StackFrame loFrame = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", loFrame.GetFileName(), loFrame.GetMethod().Name, loFrame.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
                throw;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();
                if (cmd != null)
                    cmd.Dispose();
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // No matching rows gives null instead of an empty list, so callers must check for null
            // before iterating.
            if (List_SubTransDetail.Count > 0)
            { return List_SubTransDetail; }
            return null;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside '...' in SQL text, for example
            // it's becomes it''s; null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
