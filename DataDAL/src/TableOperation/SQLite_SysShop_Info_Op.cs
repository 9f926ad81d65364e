/*
 * Reads and writes shop rows in a SQLite table through one lazily created shared instance. Each
 * write method builds one script of semicolon-terminated statements, one statement per entity, and
 * hands the whole script to SQLBaseOption.WriteExecuteSql, returning its bool. String values are
 * wrapped in single quotes after SqlEscape doubles any quotes inside them. The single-entity
 * overloads wrap the entity in a one-item list and delegate to the list overloads. The read
 * methods borrow a connection from SQLiteConnPool, copy each reader row into a SysShop_Info and
 * release the connection in finally; errors inside their try blocks are logged and swallowed
 * rather than thrown.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Diagnostics;
using DataDAL.Utilities;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// SQLite_SysShop_Info_Op 店铺数据操作类
    /// </summary>
    public class SQLite_SysShop_Info_Op
    {
        #region 单例实现
        /// <summary>
        /// Stays null until Instance is first read; after that the same object is handed out.
        /// </summary>
        private static SQLite_SysShop_Info_Op instance;
        public static SQLite_SysShop_Info_Op Instance
        {
            get
            {
                // The instance is created on first access and reused on every later call.
                if (instance == null)
                {
                    instance = new SQLite_SysShop_Info_Op();
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the text can sit inside a '...' SQL literal, so a'b becomes
        /// a''b. Null is returned as is, and concatenating null into the SQL string yields an empty
        /// literal ''.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region 增删改
        /// <summary>
        /// 增加多条记录
        /// </summary>
        /// <param name="List_SysShop_Info">List</param>
        /// <returns></returns>
        public bool AddSysShopInfo(List<SysShop_Info> List_SysShop_Info)
        {
            string strSql = "";

            // A null or empty list is rejected before the loop. Besides logging the problem, this
            // keeps the Substring below from getting a negative length on an empty script.
            if (List_SysShop_Info == null || List_SysShop_Info.Count <= 0)
            {
                // StackFrame(true) captures file and line information for this method's frame,
                // used only to tag the log entry with where the rejection happened.
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            // Each entity emits one INSERT using its own table name, the column list from
            // SQLHelper.FieldsString with DBFieldTypes.SIMPLE, and the pre-formatted values from
            // GetAllValues. The INSERT pairs columns and values by position, so those two helpers
            // must list them in the same order.
            foreach (SysShop_Info temp_sysshop_info in List_SysShop_Info)
            {
                strSql += "INSERT INTO " + temp_sysshop_info.TableInfo.TableName + " ( " +
                    SQLHelper.FieldsString(temp_sysshop_info.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " +
                    temp_sysshop_info.GetAllValues() + " ) ;" + "\r\n";
            }
            // Drops the \r\n after the last statement. For two shops the script becomes "INSERT
            // ... ) ;\r\nINSERT ... ) ;", with the separator only between statements.
            strSql = strSql.Substring(0, strSql.Length - 2);

            // All statements go to WriteExecuteSql as one string, so the returned bool describes
            // the batch as a whole rather than each row.
            return SQLBaseOption.WriteExecuteSql(strSql);
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="sysshop_info">SysShop_Info</param>
        /// <returns></returns>
        public bool AddSysShopInfo(SysShop_Info sysshop_info)
        {
            if (sysshop_info == null)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            // Wrapping the entity in a one-item list reuses the list overload's SQL building and
            // trimming.
            List<SysShop_Info> Temp_List_SysShop_Info = new List<SysShop_Info>();
            Temp_List_SysShop_Info.Add(sysshop_info);

            return AddSysShopInfo(Temp_List_SysShop_Info);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="List_SysShop_Info">List</param>
        /// <returns></returns>
        public bool DeleteSysShopInfo(List<SysShop_Info> List_SysShop_Info)
        {
            string strSql = "";

            if (List_SysShop_Info == null || List_SysShop_Info.Count <= 0)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            foreach (SysShop_Info temp_sysshop_info in List_SysShop_Info)
            {
                // Rows are matched on the two columns named by Field1 and Field2, paired here with
                // ShopID and AccountID. A null value becomes an empty '' literal, so it matches
                // only rows whose key is empty text.
                strSql += "DELETE FROM " + temp_sysshop_info.TableInfo.TableName + " WHERE " + temp_sysshop_info.Field1.Name + " = '" + SqlEscape(temp_sysshop_info.ShopID) + "' " +
                    "AND " + temp_sysshop_info.Field2.Name + " = '" + SqlEscape(temp_sysshop_info.AccountID) + "';" + "\r\n";
            }
            strSql = strSql.Substring(0, strSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(strSql);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="condition">where条件，无须where关键字</param>
        /// <returns></returns>
        public bool DeleteSysShopInfo(string condition)
        {
            // A null or empty condition is refused here, so this overload never runs without a
            // filter of its own.
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            // The table name is a literal here, while the list overloads read it from
            // TableInfo.TableName. The condition text is passed on as raw SQL, so callers must
            // quote and escape any values in it themselves.
            string strSql = SQLHelper.SimpleDeleteSQL("SysShop_Info", condition);

            return SQLBaseOption.WriteExecuteSql(strSql);
        }

        /// <summary>
        /// 更改记录
        /// </summary>
        /// <param name="List_SysShop_Info">List</param>
        /// <returns></returns>
        public bool UpdateSysShopInfo(List<SysShop_Info> List_SysShop_Info)
        {
            string strSql = "";

            if (List_SysShop_Info == null || List_SysShop_Info.Count <= 0)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            // Every non-key column is overwritten, so callers must fill the whole entity; an unset
            // string property is written as ''. ShopID and AccountID appear only in the WHERE
            // clause and are never changed.
            foreach (SysShop_Info temp_sysshop_info in List_SysShop_Info)
            {
                strSql += "UPDATE " + temp_sysshop_info.TableInfo.TableName + " SET ";
                strSql += temp_sysshop_info.Field3.Name + " = '" + SqlEscape(temp_sysshop_info.ShopName) + "',";
                strSql += temp_sysshop_info.Field4.Name + " = '" + SqlEscape(temp_sysshop_info.AreaID) + "',";
                strSql += temp_sysshop_info.Field5.Name + " = '" + SqlEscape(temp_sysshop_info.Contact1) + "',";
                strSql += temp_sysshop_info.Field6.Name + " = '" + SqlEscape(temp_sysshop_info.Phone1) + "',";
                strSql += temp_sysshop_info.Field7.Name + " = '" + SqlEscape(temp_sysshop_info.Contact2) + "',";
                strSql += temp_sysshop_info.Field8.Name + " = '" + SqlEscape(temp_sysshop_info.Phone2) + "',";
                strSql += temp_sysshop_info.Field9.Name + " = '" + SqlEscape(temp_sysshop_info.ShopAddress) + "',";
                strSql += temp_sysshop_info.Field10.Name + " = '" + SqlEscape(temp_sysshop_info.TobaccoPermitID) + "',";
                strSql += temp_sysshop_info.Field11.Name + " = '" + SqlEscape(temp_sysshop_info.TPCategory) + "',";
                strSql += temp_sysshop_info.Field12.Name + " = '" + SqlEscape(temp_sysshop_info.ShopBizNum) + "',";
                // ShopTypeID and OperationArea are numeric, so they are written without quotes or
                // SqlEscape. The last SET item has no trailing comma before WHERE.
                strSql += temp_sysshop_info.Field13.Name + " = " + temp_sysshop_info.ShopTypeID.ToString() + ",";
                strSql += temp_sysshop_info.Field14.Name + " = " + temp_sysshop_info.OperationArea;
                strSql += " WHERE " + temp_sysshop_info.Field1.Name + " = '" + SqlEscape(temp_sysshop_info.ShopID) + "' " +
                    "AND " + temp_sysshop_info.Field2.Name + " = '" + SqlEscape(temp_sysshop_info.AccountID) + "';" + "\r\n";
            }
            // Same trimming of the final \r\n as in the insert batch.
            strSql = strSql.Substring(0, strSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(strSql);
        }

        /// <summary>
        /// 更改记录
        /// </summary>
        /// <param name="sysshop_info">SysShop_Info</param>
        /// <returns></returns>
        public bool UpdateSysShopInfo(SysShop_Info sysshop_info)
        {
            if (sysshop_info == null)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            List<SysShop_Info> Temp_List_SysShop_Info = new List<SysShop_Info>();
            Temp_List_SysShop_Info.Add(sysshop_info);

            return UpdateSysShopInfo(Temp_List_SysShop_Info);
        }
        #endregion

        #region 查询
        /// <summary>
        /// 根据关键ID查询店铺信息
        /// </summary>
        /// <param name="input_sysshop_info"></param>
        public SysShop_Info GetSysShopInfoByID(SysShop_Info input_sysshop_info)
        {
            // This object is returned even on bad input, so callers get a fresh SysShop_Info
            // rather than null and must look at its fields to tell a miss from a hit.
            SysShop_Info temp_sysshop_info = new SysShop_Info();

            // Both key parts are required. If either is missing, the error is logged and the fresh
            // object is returned without running a query.
            if (input_sysshop_info == null || string.IsNullOrEmpty(input_sysshop_info.ShopID) || string.IsNullOrEmpty(input_sysshop_info.AccountID))
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return temp_sysshop_info;
            }

            // The keys are copied into the result first, so they are set even when no row matches.
            temp_sysshop_info.ShopID = input_sysshop_info.ShopID;
            temp_sysshop_info.AccountID = input_sysshop_info.AccountID;

            string selectSql = "";
            selectSql = "SELECT * FROM " + temp_sysshop_info.TableInfo.TableName + " WHERE " + temp_sysshop_info.Field1.Name + " = '" + SqlEscape(temp_sysshop_info.ShopID) + "' " +
                "AND " + temp_sysshop_info.Field2.Name + " = '" + SqlEscape(temp_sysshop_info.AccountID) + "';";

            SQLiteCommand sqlcmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sqldr = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                sqlcmd = new SQLiteCommand(selectSql, conn);
                sqldr = sqlcmd.ExecuteReader();

                // If several rows match the key, each Read overwrites the fields and the last row
                // wins. If none match, only the two keys are filled.
                while (sqldr.Read())
                {
                    temp_sysshop_info.ShopName = sqldr["ShopName"].ToString();
                    temp_sysshop_info.AreaID = sqldr["AreaID"].ToString();
                    temp_sysshop_info.Contact1 = sqldr["Contact1"].ToString();
                    temp_sysshop_info.Phone1 = sqldr["Phone1"].ToString();
                    temp_sysshop_info.Contact2 = sqldr["Contact2"].ToString();
                    temp_sysshop_info.Phone2 = sqldr["Phone2"].ToString();
                    temp_sysshop_info.ShopAddress = sqldr["ShopAddress"].ToString();
                    temp_sysshop_info.TobaccoPermitID = sqldr["TobaccoPermitID"].ToString();
                    temp_sysshop_info.TPCategory = sqldr["TPCategory"].ToString();
                    temp_sysshop_info.ShopBizNum = sqldr["ShopBizNum"].ToString();
                    // Numeric columns are parsed from their text form. A NULL column gives an
                    // empty string, and Convert rejects it with a FormatException that lands in
                    // the catch below.
                    temp_sysshop_info.ShopTypeID = Convert.ToInt32(sqldr["ShopTypeID"].ToString());
                    temp_sysshop_info.OperationArea = Convert.ToDouble(sqldr["OperationArea"].ToString());
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller receives whatever fields
                // were filled before the failure.
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                
            }
            finally
            {
                // Cleanup runs reader, then command, then returns the connection to the pool.
                // ReleaseConnection is reached even when GetConnection threw and conn is still
                // null.
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }

                if (sqlcmd != null)
                {
                    sqlcmd.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            return temp_sysshop_info;
        }

        /// <summary>
        /// 根据 condition 查询所有符合条件的店铺信息
        /// </summary>
        /// <param name="condition">where条件，无须where关键字</param>
        /// <returns>所有符合条件的店铺信息</returns>
        public List<SysShop_Info> GetSysShopInfo(string condition)
        {
            List<SysShop_Info> list_sysshop_info = new List<SysShop_Info>();

            // The condition becomes the WHERE text as raw SQL; it is not passed through SqlEscape.
            string selectSql = SQLHelper.SimpleSelectSQL("SysShop_Info", condition);

            SQLiteCommand sqlcmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sqldr = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                sqlcmd = new SQLiteCommand(selectSql, conn);
                sqldr = sqlcmd.ExecuteReader();
                while (sqldr.Read())
                {
                    // A new entity is built for each row, and every column is read by name, so the
                    // query result must contain all of these columns.
                    SysShop_Info temp_sysshop_info = new SysShop_Info();

                    temp_sysshop_info.ShopID = sqldr["ShopID"].ToString();
                    temp_sysshop_info.AccountID = sqldr["AccountID"].ToString();
                    temp_sysshop_info.ShopName = sqldr["ShopName"].ToString();
                    temp_sysshop_info.AreaID = sqldr["AreaID"].ToString();
                    temp_sysshop_info.Contact1 = sqldr["Contact1"].ToString();
                    temp_sysshop_info.Phone1 = sqldr["Phone1"].ToString();
                    temp_sysshop_info.Contact2 = sqldr["Contact2"].ToString();
                    temp_sysshop_info.Phone2 = sqldr["Phone2"].ToString();
                    temp_sysshop_info.ShopAddress = sqldr["ShopAddress"].ToString();
                    temp_sysshop_info.TobaccoPermitID = sqldr["TobaccoPermitID"].ToString();
                    temp_sysshop_info.TPCategory = sqldr["TPCategory"].ToString();
                    temp_sysshop_info.ShopBizNum = sqldr["ShopBizNum"].ToString();
                    // Same text-then-Convert parsing as in GetSysShopInfoByID. A NULL or
                    // non-numeric value throws, which ends the loop early.
                    temp_sysshop_info.ShopTypeID = Convert.ToInt32(sqldr["ShopTypeID"].ToString());
                    temp_sysshop_info.OperationArea = Convert.ToDouble(sqldr["OperationArea"].ToString());

                    list_sysshop_info.Add(temp_sysshop_info);
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so rows read before it stay in the list
                // that is returned.
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
            }
            finally
            {
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }

                if (sqlcmd != null)
                {
                    sqlcmd.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // An empty result comes back as null, not an empty list. This covers both "no rows
            // matched" and "failed before the first row", so callers must null-check.
            return list_sysshop_info.Count > 0 ? list_sysshop_info : null;
        }

        /// <summary>
        /// 查询所有的店铺信息
        /// </summary>
        /// <returns>所有的店铺信息</returns>
        public List<SysShop_Info> GetAllSysShopInfo()
        {
            List<SysShop_Info> list_sysshop_info = new List<SysShop_Info>();

            string selectSql = "";
            // Reads every row of the table with no filter.
            selectSql = SQLHelper.AllSelectSQL("SysShop_Info");

            SQLiteCommand sqlcmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sqldr = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                sqlcmd = new SQLiteCommand(selectSql, conn);
                sqldr = sqlcmd.ExecuteReader();
                while (sqldr.Read())
                {
                    // Same column mapping as GetSysShopInfo. A column change has to be made in
                    // this loop, that one and GetSysShopInfoByID.
                    SysShop_Info temp_sysshop_info = new SysShop_Info();

                    temp_sysshop_info.ShopID = sqldr["ShopID"].ToString();
                    temp_sysshop_info.AccountID = sqldr["AccountID"].ToString();
                    temp_sysshop_info.ShopName = sqldr["ShopName"].ToString();
                    temp_sysshop_info.AreaID = sqldr["AreaID"].ToString();
                    temp_sysshop_info.Contact1 = sqldr["Contact1"].ToString();
                    temp_sysshop_info.Phone1 = sqldr["Phone1"].ToString();
                    temp_sysshop_info.Contact2 = sqldr["Contact2"].ToString();
                    temp_sysshop_info.Phone2 = sqldr["Phone2"].ToString();
                    temp_sysshop_info.ShopAddress = sqldr["ShopAddress"].ToString();
                    temp_sysshop_info.TobaccoPermitID = sqldr["TobaccoPermitID"].ToString();
                    temp_sysshop_info.TPCategory = sqldr["TPCategory"].ToString();
                    temp_sysshop_info.ShopBizNum = sqldr["ShopBizNum"].ToString();
                    temp_sysshop_info.ShopTypeID = Convert.ToInt32(sqldr["ShopTypeID"].ToString());
                    temp_sysshop_info.OperationArea = Convert.ToDouble(sqldr["OperationArea"].ToString());

                    list_sysshop_info.Add(temp_sysshop_info);
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                StackFrame oSF = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", oSF.GetFileName(), oSF.GetMethod().Name, oSF.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
            }
            finally
            {
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }

                if (sqlcmd != null)
                {
                    sqlcmd.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // Same rule as GetSysShopInfo: null when nothing was read.
            return list_sysshop_info.Count > 0 ? list_sysshop_info : null;
        }
        #endregion
    }
}
