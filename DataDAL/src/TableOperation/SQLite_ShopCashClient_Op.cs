/*
 * Reads and writes ShopCashClient rows in SQLite. Add, Update and the list form of Delete build
 * one text batch with a statement for each item, then pass it to SQLBaseOption.WriteExecuteSql and
 * return that call's result. The single-item overloads check their argument, wrap it in a
 * one-element list and forward to the list versions. GetByID and GetByWhere each borrow a
 * connection from SQLiteConnPool and hand it back in a finally block. Bad input is logged through
 * LogHelper and answered with false or an empty object, and errors during a read are logged and
 * swallowed.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using DataDAL.Utilities;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// Holds no state, so every call builds its own SQL and, for reads, uses its own pooled
    /// connection.
    /// </summary>
    public class SQLite_ShopCashClient_Op
    {
        /// <summary>
        /// Rejects a null client or an empty ClientID before forwarding; the list overload does not
        /// check ClientID itself, so this is the only place that test happens.
        /// </summary>
        public bool Add(ShopCashClient shopcashclient)
        {
            List<ShopCashClient> List_ShopCashClient;
            if (shopcashclient == null || string.IsNullOrEmpty(shopcashclient.ClientID))
            {
                // The frame is built inside this method, so the log entry records this file, this
                // method's name and this line.
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame frame = stackTrace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            List_ShopCashClient = new List<ShopCashClient>();
            List_ShopCashClient.Add(shopcashclient);
            return this.Add(List_ShopCashClient);
        }

        /// <summary>
        /// Builds one INSERT per item, taking column names from SQLHelper.FieldsString over the
        /// SIMPLE fields and values from GetAllValues, so both must give columns in the same order.
        /// Each statement reads its own item's TableInfo for the table name.
        /// </summary>
        public bool Add(List<ShopCashClient> List_ShopCashClient)
        {
            string sql;
            if (List_ShopCashClient == null || List_ShopCashClient.Count <= 0)
            {
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame frame = stackTrace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            sql = "";
            foreach (ShopCashClient shopcashclient in List_ShopCashClient)
            {
                sql = sql + "INSERT INTO " + shopcashclient.TableInfo.TableName + " ( " + SQLHelper.FieldsString(shopcashclient.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + shopcashclient.GetAllValues() + " ) ;\r\n";
            }
            // Strips the trailing \r\n after the last statement; for two items the batch becomes
            // "INSERT ... ;\r\nINSERT ... ;". The empty-list check above guarantees sql has at
            // least one full statement here.
            sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// Deletes each item by matching the column named by Field1 to its ClientID, passed through
        /// EscapeSql. A null ClientID is concatenated as empty text, which gives = ''.
        /// </summary>
        public bool Delete(List<ShopCashClient> List_ShopCashClient)
        {
            string sql;
            if (List_ShopCashClient == null || List_ShopCashClient.Count <= 0)
            {
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame frame = stackTrace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            sql = "";
            foreach (ShopCashClient shopcashclient in List_ShopCashClient)
            {
                sql = sql + "DELETE FROM " + shopcashclient.TableInfo.TableName + " WHERE " + shopcashclient.Field1.Name + " = '" + EscapeSql(shopcashclient.ClientID) + "';\r\n ";
            }
            // Each statement here ends with ";\r\n " (four characters), so removing two leaves the
            // last one ending in ";\r".
            sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        public bool Delete(ShopCashClient shopcashclient)
        {
            List<ShopCashClient> List_ShopCashClient;
            if (shopcashclient == null || string.IsNullOrEmpty(shopcashclient.ClientID))
            {
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame frame = stackTrace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            List_ShopCashClient = new List<ShopCashClient>();
            List_ShopCashClient.Add(shopcashclient);
            return this.Delete(List_ShopCashClient);
        }

        /// <summary>
        /// Hands the condition text unchanged to SQLHelper.SimpleDeleteSQL with the fixed table
        /// name ShopCashClient, so the caller is responsible for its quoting. A null or empty
        /// condition is refused before any SQL is built.
        /// </summary>
        public bool Delete(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame frame = stackTrace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("ShopCashClient", condition));
        }

        /// <summary>
        /// Writes every non-key column of each item and matches the row by ClientID in the Field1
        /// column. All values are quoted and escaped, so IsBind is written as a text literal too.
        /// </summary>
        public bool Update(List<ShopCashClient> List_ShopCashClient)
        {
            string sql;
            if (List_ShopCashClient == null || List_ShopCashClient.Count <= 0)
            {
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame frame = stackTrace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            sql = "";
            foreach (ShopCashClient shopcashclient in List_ShopCashClient)
            {
                // Replaces a null ReMark with empty text on the caller's own object, so that
                // change remains after the call returns.
                if (shopcashclient.ReMark == null)
                {
                    shopcashclient.ReMark = "";
                }
                sql = sql + "UPDATE " + shopcashclient.TableInfo.TableName + " SET ";
                sql = sql + shopcashclient.Field2.Name + " = '" + EscapeSql(shopcashclient.AccountID) + "',";
                sql = sql + shopcashclient.Field3.Name + " = '" + EscapeSql(shopcashclient.ClientCode) + "',";
                sql = sql + shopcashclient.Field4.Name + " = '" + EscapeSql(shopcashclient.ClientName) + "',";
                sql = sql + shopcashclient.Field5.Name + " = '" + EscapeSql(shopcashclient.ReMark) + "',";
                sql = sql + shopcashclient.Field6.Name + " = '" + EscapeSql(shopcashclient.IsBind) + "'";
                sql = sql + " WHERE " + shopcashclient.Field1.Name + " = '" + EscapeSql(shopcashclient.ClientID) + "' ;\r\n";
            }
            // Removes the final \r\n so the batch ends with " ;".
            sql = sql.Substring(0, sql.Length - 2);
            return SQLBaseOption.WriteExecuteSql(sql);
        }

        /// <summary>
        /// Always returns a non-null object. On bad input it is empty; if no row matches or the
        /// read fails, it holds only the ClientID, with the other fields at their ShopCashClient
        /// defaults.
        /// </summary>
        public ShopCashClient GetByID(ShopCashClient input_shopcashclient)
        {
            ShopCashClient shopcashclient = new ShopCashClient();
            if (input_shopcashclient == null || string.IsNullOrEmpty(input_shopcashclient.ClientID))
            {
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                System.Diagnostics.StackFrame frame = stackTrace.GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return shopcashclient;
            }
            shopcashclient.ClientID = input_shopcashclient.ClientID;
            string selectSQL = "";
            // The key value goes in as the @ClientID parameter, so it needs no EscapeSql here,
            // unlike in Update and Delete.
            selectSQL = "SELECT * FROM " + shopcashclient.TableInfo.TableName + " WHERE " + shopcashclient.Field1.Name + " = @ClientID;";
            SQLiteCommand sqlComm = null;
            SQLiteConnection sqlConn = null;
            SQLiteDataReader sqlReader = null;
            try
            {
                sqlConn = SQLiteConnPool.Instance.GetConnection();
                sqlComm = new SQLiteCommand(selectSQL, sqlConn);
                sqlComm.Parameters.AddWithValue("@ClientID", shopcashclient.ClientID);
                sqlReader = sqlComm.ExecuteReader();
                // If several rows share the ClientID, each one overwrites the fields, so the last
                // row read wins.
                while (sqlReader.Read())
                {
                    // Column names here are fixed strings, while the WHERE clause uses
                    // Field1.Name, so both must match the table's schema.
                    shopcashclient.AccountID = sqlReader["AccountID"].ToString();
                    shopcashclient.ClientCode = sqlReader["ClientCode"].ToString();
                    shopcashclient.ClientName = sqlReader["ClientName"].ToString();
                    shopcashclient.ReMark = sqlReader["ReMark"].ToString();
                    shopcashclient.IsBind = sqlReader["IsBind"].ToString();
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("SQLite_ShopCashClient_Op.GetByID", ex.Message);
            }
            finally
            {
                if (sqlReader != null)
                {
                    sqlReader.Dispose();
                }
                if (sqlComm != null)
                {
                    sqlComm.Dispose();
                }
                // Runs on success and failure alike, so the connection goes back to the pool after
                // an exception too. It is also called when GetConnection threw and sqlConn is
                // still null.
                SQLiteConnPool.Instance.ReleaseConnection(sqlConn);
            }

            return shopcashclient;
        }

        /// <summary>
        /// Builds a probe object that carries only the id; a null or empty id is caught by the
        /// other overload's check and yields an empty object.
        /// </summary>
        public ShopCashClient GetByID(string clientid)
        {
            ShopCashClient shopcashclient = new ShopCashClient();
            shopcashclient.ClientID = clientid;
            return this.GetByID(shopcashclient);
        }

        /// <summary>
        /// Unlike Delete(string), this method does not check the condition for null or empty; it
        /// goes straight to SQLHelper.SimpleSelectSQL.
        /// </summary>
        public List<ShopCashClient> GetByWhere(string condition)
        {
            List<ShopCashClient> List_shopcashclient = new List<ShopCashClient>();
            string SelectSQL = "";
            SelectSQL = SQLHelper.SimpleSelectSQL("ShopCashClient", condition);
            SQLiteCommand sqlComm = null;
            SQLiteConnection sqlConn = null;
            SQLiteDataReader sqlReader = null;
            try
            {
                sqlConn = SQLiteConnPool.Instance.GetConnection();
                sqlComm = new SQLiteCommand(SelectSQL, sqlConn);
                sqlReader = sqlComm.ExecuteReader();
                while (sqlReader.Read())
                {
                    // A new object is created for each row, so the returned list never shares
                    // instances between rows.
                    ShopCashClient shopcashclient = new ShopCashClient();
                    shopcashclient.ClientID = sqlReader["ClientID"].ToString();
                    shopcashclient.AccountID = sqlReader["AccountID"].ToString();
                    shopcashclient.ClientCode = sqlReader["ClientCode"].ToString();
                    shopcashclient.ClientName = sqlReader["ClientName"].ToString();
                    shopcashclient.ReMark = sqlReader["ReMark"].ToString();
                    shopcashclient.IsBind = sqlReader["IsBind"].ToString();
                    List_shopcashclient.Add(shopcashclient);
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("SQLite_ShopCashClient_Op.GetByWhere", ex.Message);
            }
            finally
            {
                if (sqlReader != null)
                {
                    sqlReader.Dispose();
                }
                if (sqlComm != null)
                {
                    sqlComm.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(sqlConn);
            }
            // Returns null rather than an empty list when no rows were read, including after a
            // logged exception, so callers must test for null before using the result.
            if (List_shopcashclient.Count > 0)
            {
                return List_shopcashclient;
            }
            return null;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal; for example
        /// O'Neil becomes O''Neil. A null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
