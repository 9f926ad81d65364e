/*
 * Reads and writes commodity rows in a SQLite table through one shared instance of this class.
 * Write methods build SQL text by joining table and column names, taken from the metadata on
 * Shop_ComInfo, with quoted and escaped values, then pass the whole batch to SQLBaseOption in a
 * single call. Read methods borrow a connection from SQLiteConnPool, copy each row into a
 * Shop_ComInfo, and return the connection in a finally block. Single-item overloads wrap the item
 * in a one-element list and call the list version, so validation and SQL building live in one
 * place. Errors are logged through LogHelper; writes report them as false and most reads as an
 * empty or null result, while the count query rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Data.SQLite;

using ClassLibrary.TableStructure;
using DataDAL.Utilities;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// Holds no per-call state of its own, so one instance serves all callers; importCommodityInfo
    /// and getShortCodeList are static and need no instance.
    /// </summary>
    public class SQLite_Shop_ComInfo_Op
    {
        /// <summary>
        /// Stays null until Instance is first read, then keeps the single object that every later
        /// read returns.
        /// </summary>
        private static SQLite_Shop_ComInfo_Op instance;
        public static SQLite_Shop_ComInfo_Op Instance
        {
            get
            {
                // Lazy creation: the first read of Instance builds the object and each later read
                // returns that same object.
                if (instance == null)
                {
                    instance = new SQLite_Shop_ComInfo_Op();
                }
                return instance;
            }
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string, so a missing value is written as '' instead
        /// of throwing on Replace.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 添加商品信息
        /// </summary>
        /// <param name="List_CommodityInfo"></param>
        /// <returns></returns>
        public bool AddCommodityInfo(List<Shop_ComInfo> List_CommodityInfo)
        {
            // A null or empty list is logged and answered with false before any SQL is built, so
            // the caller gets the same result as for a failed write.
            if (List_CommodityInfo == null || List_CommodityInfo.Count <= 0)
            {
                // A StackFrame built with true captures the file name and line of this method for
                // the log text; without debug symbols the file name is null and the line is 0.
                System.Diagnostics.StackFrame st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // All INSERT statements go into one string, each ending in ';', so the whole list
            // reaches the database in a single WriteExecuteSql call.
            StringBuilder sql = new StringBuilder();
            foreach (Shop_ComInfo item in List_CommodityInfo)
            {
                // The column list comes from SQLHelper.FieldsString and the values from
                // GetAllValues, so both must give the same columns in the same order; the table
                // name is read from each item, so items in one list could target different tables.
                sql.Append("INSERT INTO " + item.TableInfo.TableName + " ( " + SQLHelper.FieldsString(item.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + item.GetAllValues() + " ) ;");
            }
            return SQLBaseOption.WriteExecuteSql(sql.ToString());
        }

        /// <summary>
        /// Builds a DELETE whose condition 1=1 matches every row of Shop_ComInfo, then passes it
        /// with the new list to WriteExecuteSqlByImport, so the table is cleared and refilled from
        /// the list; unlike AddCommodityInfo, the list is not checked for null or empty here.
        /// </summary>
        public static bool importCommodityInfo(List<Shop_ComInfo> List_CommodityInfo)
        { 
            string delSql = SQLHelper.SimpleDeleteSQL("Shop_ComInfo", "1=1");

            return SQLBaseOption.WriteExecuteSqlByImport(delSql, List_CommodityInfo);
        }

        /// <summary>
        /// Convenience overload: rejects null, then sends a one-item list through the list version,
        /// so both share its checks and SQL building.
        /// </summary>
        public bool AddCommodityInfo(Shop_ComInfo shop_cominfo)
        {
            if (shop_cominfo == null)
            {
                System.Diagnostics.StackFrame st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            List<Shop_ComInfo> List_CommodityInfo = new List<Shop_ComInfo>();
            List_CommodityInfo.Add(shop_cominfo);
            return AddCommodityInfo(List_CommodityInfo);
        }

        /// <summary>
        /// 删除商品信息
        /// </summary>
        /// <param name="List_CommodityInfo"></param>
        /// <returns></returns>
        public bool DeleteCommodityInfo(List<Shop_ComInfo> List_CommodityInfo)
        {
            // Same guard as AddCommodityInfo: nothing runs and false is returned for a null or
            // empty list.
            if (List_CommodityInfo == null || List_CommodityInfo.Count <= 0)
            {
                System.Diagnostics.StackFrame st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            // Each item produces one DELETE that matches Field1 against its ComCode; statements
            // are separated by ";\r\n".
            string sql = "";
            foreach (Shop_ComInfo item in List_CommodityInfo)
            {
                sql += "DELETE FROM " + item.TableInfo.TableName + " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.ComCode) + "' ";
                sql += ";\r\n";
            }
            // Removes the trailing "\r\n" (two characters) and keeps the last ';'. With two items
            // the text ends in "...'AB' ;\r\n" and becomes "...'AB' ;". The guard above ensures at
            // least one item, so the string is never shorter than two characters here.
            sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        public bool DeleteCommodityInfo(Shop_ComInfo shop_cominfo)
        {
            if (shop_cominfo == null)
            {
                System.Diagnostics.StackFrame st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            List<Shop_ComInfo> List_CommodityInfo = new List<Shop_ComInfo>();
            List_CommodityInfo.Add(shop_cominfo);
            return DeleteCommodityInfo(List_CommodityInfo);
        }

        /// <summary>
        /// The condition is raw WHERE text passed unchanged to SimpleDeleteSQL; a null or empty
        /// condition is refused, so this overload cannot clear the table by passing a blank
        /// condition.
        /// </summary>
        public bool DeleteCommodityInfo(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                System.Diagnostics.StackFrame st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("Shop_ComInfo", condition));
        }

        /// <summary>
        /// 修改商品信息
        /// </summary>
        /// <param name="List_CommodityInfo"></param>
        /// <returns></returns>
        public bool UpdateCommodityInfo(List<Shop_ComInfo> List_CommodityInfo)
        {
            if (List_CommodityInfo == null || List_CommodityInfo.Count <= 0)
            {
                System.Diagnostics.StackFrame st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string sql = "";
            foreach (Shop_ComInfo item in List_CommodityInfo)
            {
                #region 预先处理时间、参数、转义字符等
                // Replaces null strings with "" on the caller's own objects, so after the call
                // those properties read "" instead of null.
                if (item.ComQuality == null) { item.ComQuality = ""; }
                if (item.ComDesc == null) { item.ComDesc = ""; }
                if (item.ComPicAddr == null) { item.ComPicAddr = ""; }
                if (item.LastEditBy == null) { item.LastEditBy = ""; }
                if (item.ComSize == null) { item.ComSize = ""; }
                if (item.ComUnit == null) { item.ComUnit = ""; }
                if (item.ComArea == null) { item.ComArea = ""; }
                if (item.PinYinCode == null) { item.PinYinCode = ""; }
                if (item.LastEditTime == null) { item.LastEditTime = ""; }
                if (item.CID == null) { item.CID = ""; }
                if (item.CreateTime == null) { item.CreateTime = ""; }
                if (item.ShopID == null) { item.ShopID = ""; }
                if (item.ComType == null) { item.ComType = ""; }
                if (item.IsRule == null) { item.IsRule = ""; }
                if (item.shortCode == null) { item.shortCode = ""; }
                if (item.stockAutoWarningStatus == null) { item.stockAutoWarningStatus = ""; }
                if (item.brand == null) { item.brand = ""; }
                if (item.packing == null) { item.packing = ""; }
                if (item.manufacturer == null) { item.manufacturer = ""; }
                if (item.tag == null) { item.tag = ""; }
                #endregion
                // The SET list covers Field2 through Field34; Field1 holds ComCode and appears
                // only in WHERE, so an update finds a row by its code and never changes that code.
                sql += "UPDATE " + item.TableInfo.TableName + " SET ";
                sql += item.Field2.Name + " = '" + EscapeSql(item.AccountID) + "',";
                sql += item.Field3.Name + " = '" + EscapeSql(item.ComName) + "',";
                sql += item.Field4.Name + " = '" + EscapeSql(item.PinYinCode) + "',";
                // Numeric properties such as costs, prices, limits, lock flags and frequency are
                // joined unquoted using their default ToString, while string properties are quoted
                // and passed through EscapeSql.
                sql += item.Field5.Name + " = " + item.ComCost + ",";
                sql += item.Field6.Name + " = " + item.ComPrice + ",";
                sql += item.Field7.Name + " = " + item.ComMemPrice + ",";
                sql += item.Field8.Name + " = '" + EscapeSql(item.ComType) + "',";
                sql += item.Field9.Name + " = " + item.ComNumber + ",";
                sql += item.Field10.Name + " = '" + EscapeSql(item.ComQuality) + "',";
                sql += item.Field11.Name + " = '" + EscapeSql(item.ComDesc) + "',";
                sql += item.Field12.Name + " = '" + EscapeSql(item.ComPicAddr) + "',";
                sql += item.Field13.Name + " = '" + EscapeSql(item.LastEditBy) + "',";
                sql += item.Field14.Name + " = '" + EscapeSql(item.IsRule) + "',";
                sql += item.Field15.Name + " = '" + EscapeSql(item.ComSize) + "',";
                sql += item.Field16.Name + " = '" + EscapeSql(item.ComUnit) + "',";
                sql += item.Field17.Name + " = '" + EscapeSql(item.ComArea) + "',";
                sql += item.Field18.Name + " = '" + EscapeSql(item.LastEditTime) + "',";
                sql += item.Field19.Name + " = '" + EscapeSql(item.ShopID) + "',";
                sql += item.Field20.Name + " = '" + EscapeSql(item.CID) + "',";
                sql += item.Field21.Name + " = '" + EscapeSql(item.CreateTime) + "',";
                sql += item.Field22.Name + " = '" + EscapeSql(item.shortCode) + "',";
                sql += item.Field23.Name + " = " + item.comUpperLimit + ",";
                sql += item.Field24.Name + " = " + item.comLowerLimit + ",";
                sql += item.Field25.Name + " = " + item.comAutoUpperLimit + ",";
                sql += item.Field26.Name + " = " + item.comAutoLowerLimit + ",";
                sql += item.Field27.Name + " = '" + EscapeSql(item.stockAutoWarningStatus) + "',";
                sql += item.Field28.Name + " = " + item.channelLocked + ",";
                sql += item.Field29.Name + " = " + item.chainLocked + ",";
                sql += item.Field30.Name + " = " + item.frequency + ",";
                sql += item.Field31.Name + " = '" + EscapeSql(item.brand) + "',";
                sql += item.Field32.Name + " = '" + EscapeSql(item.packing) + "',";
                sql += item.Field33.Name + " = '" + EscapeSql(item.manufacturer) + "',";
                // The last assignment has no trailing comma because the WHERE clause follows
                // directly.
                sql += item.Field34.Name + " = '" + EscapeSql(item.tag) + "'";
                sql += " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.ComCode) + "' ";
                sql += ";\r\n";
            }
            // Same trimming as in DeleteCommodityInfo: the final "\r\n" is cut so the text ends in
            // ';'.
            sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);

        }

        /// <summary>
        /// 根据ID查询商品信息
        /// </summary>
        /// <param name="input_commodityinfo"></param>
        /// <returns></returns>
        public Shop_ComInfo GetCommodityInfoByID(Shop_ComInfo input_commodityinfo)
        {
            // The result starts as a blank object, and invalid input returns it as is, never null,
            // so callers must check its fields rather than test for null.
            Shop_ComInfo commodityinfo = new Shop_ComInfo();
            if (input_commodityinfo == null || string.IsNullOrEmpty(input_commodityinfo.ComCode))
            {
                System.Diagnostics.StackFrame st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                ClassLibrary.Utilities.LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return commodityinfo;
            }
            // ComCode is copied first so the result carries the key even when no row matches; then
            // every other field keeps its default value.
            commodityinfo.ComCode = input_commodityinfo.ComCode;
            string sql = "";
            // Table and key column names come from the metadata of the new object, not from the
            // input object.
            sql = "SELECT * FROM " + commodityinfo.TableInfo.TableName;
            sql += " WHERE " + commodityinfo.Field1.Name + " = '" + EscapeSql(commodityinfo.ComCode) + "' ";
            sql += ";";
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sqlReader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sql, conn);
                sqlReader = cmd.ExecuteReader();
                // Each row overwrites the same object, so if several rows share a ComCode the last
                // one read wins.
                while (sqlReader.Read())
                {
                    commodityinfo.AccountID = sqlReader["AccountID"].ToString();
                    commodityinfo.ComName = sqlReader["ComName"].ToString();
                    commodityinfo.PinYinCode = sqlReader["PinYinCode"].ToString();
                    commodityinfo.ComCost = Convert.ToDouble(sqlReader["ComCost"].ToString());
                    commodityinfo.ComPrice = Convert.ToDouble(sqlReader["ComPrice"].ToString());
                    commodityinfo.ComMemPrice = Convert.ToDouble(sqlReader["ComMemPrice"].ToString());
                    commodityinfo.ComType = sqlReader["ComType"].ToString();
                    commodityinfo.ComNumber = Convert.ToDouble(sqlReader["ComNumber"].ToString());
                    commodityinfo.ComQuality = sqlReader["ComQuality"].ToString();
                    commodityinfo.ComDesc = sqlReader["ComDesc"].ToString();
                    commodityinfo.ComPicAddr = sqlReader["ComPicAddr"].ToString();
                    commodityinfo.LastEditBy = sqlReader["LastEditBy"].ToString();
                    commodityinfo.IsRule = sqlReader["IsRule"].ToString();
                    commodityinfo.ComSize = sqlReader["ComSize"].ToString();
                    commodityinfo.ComUnit = sqlReader["ComUnit"].ToString();
                    commodityinfo.ComArea = sqlReader["ComArea"].ToString();
                    commodityinfo.LastEditTime = sqlReader["LastEditTime"].ToString();
                    commodityinfo.ShopID = sqlReader["ShopID"].ToString();
                    commodityinfo.CID = sqlReader["CID"].ToString();
                    commodityinfo.CreateTime = sqlReader["CreateTime"].ToString();
                    commodityinfo.shortCode = sqlReader["shortCode"].ToString();
                    commodityinfo.comUpperLimit = Convert.ToDouble(sqlReader["comUpperLimit"].ToString());
                    commodityinfo.comLowerLimit = Convert.ToDouble(sqlReader["comLowerLimit"].ToString());
                    commodityinfo.comAutoUpperLimit = Convert.ToDouble(sqlReader["comAutoUpperLimit"].ToString());
                    commodityinfo.comAutoLowerLimit = Convert.ToDouble(sqlReader["comAutoLowerLimit"].ToString());
                    commodityinfo.stockAutoWarningStatus = sqlReader["stockAutoWarningStatus"].ToString();
                    // Convert.ToInt32 on the text form throws for non-integer text such as "1.5",
                    // again ending in the catch.
                    commodityinfo.channelLocked = Convert.ToInt32(sqlReader["channelLocked"].ToString());
                    commodityinfo.chainLocked = Convert.ToInt32(sqlReader["chainLocked"].ToString());
                    commodityinfo.frequency = Convert.ToInt32(sqlReader["frequency"].ToString());
                    commodityinfo.brand = sqlReader["brand"].ToString();
                    commodityinfo.packing = sqlReader["packing"].ToString();
                    commodityinfo.manufacturer = sqlReader["manufacturer"].ToString();
                    commodityinfo.tag = sqlReader["tag"].ToString();
                }
                // The reader is closed on the normal path; the finally block still disposes it on
                // both paths.
                sqlReader.Close();
            }
            catch(Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError("在 GetCommodityInfoByID", ex.Message);
                // Any exception discards the partly filled object and returns a blank one holding
                // only ComCode, the same shape as a not-found result.
                commodityinfo = new Shop_ComInfo();
                commodityinfo.ComCode = input_commodityinfo.ComCode;
            }
            finally 
            {   
                if(sqlReader != null)
                    sqlReader.Dispose();
                if(cmd != null)
                    cmd.Dispose();

                // Returns the connection to the pool whether the read succeeded or failed, so the
                // pool is not left short by errors.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            return commodityinfo;
        }

        /// <summary>
        /// 查询商品信息
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public List<Shop_ComInfo> GetCommodityInfo(string condition)
        {
            // The condition goes unchanged into SimpleSelectSQL, so callers supply the WHERE text
            // themselves.
            List<Shop_ComInfo> list = new List<Shop_ComInfo>();
            string sql = SQLHelper.SimpleSelectSQL("Shop_ComInfo", condition);
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sqlReader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sql, conn);
                sqlReader = cmd.ExecuteReader();
                // A new object is built for each row, and unlike GetCommodityInfoByID this one
                // also reads ComCode from the row.
                while (sqlReader.Read())
                {
                    Shop_ComInfo commodityinfo = new Shop_ComInfo();
                    commodityinfo.ComCode = sqlReader["ComCode"].ToString();
                    commodityinfo.PinYinCode = sqlReader["PinYinCode"].ToString();
                    commodityinfo.AccountID = sqlReader["AccountID"].ToString();
                    commodityinfo.ComName = sqlReader["ComName"].ToString();
                    commodityinfo.ComCost = Convert.ToDouble(sqlReader["ComCost"].ToString());
                    commodityinfo.ComPrice = Convert.ToDouble(sqlReader["ComPrice"].ToString());
                    commodityinfo.ComMemPrice = Convert.ToDouble(sqlReader["ComMemPrice"].ToString());
                    commodityinfo.ComType = sqlReader["ComType"].ToString();
                    commodityinfo.ComNumber = Convert.ToDouble(sqlReader["ComNumber"].ToString());
                    commodityinfo.ComQuality = sqlReader["ComQuality"].ToString();
                    commodityinfo.ComDesc = sqlReader["ComDesc"].ToString();
                    commodityinfo.ComPicAddr = sqlReader["ComPicAddr"].ToString();
                    commodityinfo.LastEditBy = sqlReader["LastEditBy"].ToString();
                    commodityinfo.IsRule = sqlReader["IsRule"].ToString();
                    commodityinfo.ComSize = sqlReader["ComSize"].ToString();
                    commodityinfo.ComUnit = sqlReader["ComUnit"].ToString();
                    commodityinfo.ComArea = sqlReader["ComArea"].ToString();
                    commodityinfo.LastEditTime = sqlReader["LastEditTime"].ToString();
                    commodityinfo.ShopID = sqlReader["ShopID"].ToString();
                    commodityinfo.CID = sqlReader["CID"].ToString();
                    commodityinfo.CreateTime = sqlReader["CreateTime"].ToString();
                    commodityinfo.shortCode = sqlReader["shortCode"].ToString();
                    commodityinfo.comUpperLimit = Convert.ToDouble(sqlReader["comUpperLimit"].ToString());
                    commodityinfo.comLowerLimit = Convert.ToDouble(sqlReader["comLowerLimit"].ToString());
                    commodityinfo.comAutoUpperLimit = Convert.ToDouble(sqlReader["comAutoUpperLimit"].ToString());
                    commodityinfo.comAutoLowerLimit = Convert.ToDouble(sqlReader["comAutoLowerLimit"].ToString());
                    commodityinfo.stockAutoWarningStatus = sqlReader["stockAutoWarningStatus"].ToString();
                    commodityinfo.channelLocked = Convert.ToInt32(sqlReader["channelLocked"].ToString());
                    commodityinfo.chainLocked = Convert.ToInt32(sqlReader["chainLocked"].ToString());
                    commodityinfo.frequency = Convert.ToInt32(sqlReader["frequency"].ToString());
                    commodityinfo.brand = sqlReader["brand"].ToString();
                    commodityinfo.packing = sqlReader["packing"].ToString();
                    commodityinfo.manufacturer = sqlReader["manufacturer"].ToString();
                    commodityinfo.tag = sqlReader["tag"].ToString();
                    list.Add(commodityinfo);
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                // The list is not cleared here, so rows read before the failing row are still
                // returned; e.g. if the third row has an unparsable price, the first two come
                // back.
                ClassLibrary.Utilities.LogHelper.WriteError("在 GetCommodityInfo", ex.Message);
            }
            finally
            {
                if (sqlReader != null)
                    sqlReader.Dispose();
                if (cmd != null)
                    cmd.Dispose();

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // An empty list is turned into null, so no match and an error before the first row
            // both give null and callers need a null check.
            if (list.Count > 0)
            {
                return list;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// The condition is placed after WHERE by string.Format, so it must be a non-empty
        /// expression; for "ShopID = '1'" the query is "select DISTINCT(shortCode) as shortCodes
        /// from Shop_ComInfo where ShopID = '1'". A blank condition leaves "where " with nothing
        /// after it, which fails, is logged and yields null.
        /// </summary>
        public static List<string> getShortCodeList(string condition)
        {
            List<string> shortCodeList = new List<string>();
            

            string sql = string.Format("select DISTINCT(shortCode) as shortCodes from Shop_ComInfo where {0}", condition);
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sqlReader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sql, conn);
                sqlReader = cmd.ExecuteReader();
                while (sqlReader.Read())
                {
                    string shortCode = "";
                    // The value is read through the alias shortCodes; a NULL shortCode becomes ""
                    // and is still added, so "" can appear once in the list.
                    shortCode = sqlReader["shortCodes"].ToString();

                    shortCodeList.Add(shortCode);
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError("在 getShortCodeList", ex.Message);
            }
            finally
            {
                if (sqlReader != null)
                    sqlReader.Dispose();
                if (cmd != null)
                    cmd.Dispose();

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // As in GetCommodityInfo, an empty result is returned as null rather than an empty
            // list.
            if (shortCodeList.Count > 0)
            {
                return shortCodeList;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// The count comes back as text; it stays "" when the query returns no row.
        /// </summary>
        public string GetCommodityInfoCount(String condition, String countfield)
        {
            string count = "";


            // SQLHelper.CountSelectSQL builds the query from the condition and the field to count.
            string sql = SQLHelper.CountSelectSQL("Shop_ComInfo", condition, countfield);
            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sqlReader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sql, conn);
                sqlReader = cmd.ExecuteReader();
                // Only the first column is read, and if several rows come back the last one
                // overwrites the earlier values.
                while (sqlReader.Read())
                {
                    count = sqlReader[0].ToString();

                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError("在 GetCommodityInfoCount", ex.Message);
                // Unlike the other reads, the exception is rethrown after logging, so callers must
                // handle it; the finally block still disposes the reader and command and releases
                // the connection first.
                throw;
            }
            finally
            {
                if (sqlReader != null)
                    sqlReader.Dispose();
                if (cmd != null)
                    cmd.Dispose();

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            return count;
        }
    }
}
