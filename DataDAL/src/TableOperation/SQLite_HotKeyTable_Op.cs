/*
 * Reads and writes rows of the hot-key table in SQLite through one shared instance, turning
 * HotKeyTable objects into SQL text. Add, delete and update each build one batch with one
 * statement per list item, every statement ending in a semicolon and CRLF. They trim the final
 * CRLF and hand the batch to SQLBaseOption.WriteExecuteSql, returning its result. The searches
 * borrow a connection from SQLiteConnPool, read rows with a data reader into new HotKeyTable
 * objects, and give the connection back in a finally block. Text values pass through EscapeSql
 * before being quoted into statements, while the condition overloads pass their condition text to
 * SQLHelper unchanged.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.TableStructure;
using DataDAL.Utilities;
using System.Data.SQLite;
using ClassLibrary.Utilities;
using System.Diagnostics;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// TABLE_NAME: 热键备忘录
    /// </summary>
    public class SQLite_HotKeyTable_Op
    {

#region singleton
        /// <summary>
        /// Created on the first read of Instance; every caller then shares this one object, which
        /// holds no other state.
        /// </summary>
        private static SQLite_HotKeyTable_Op instance;
        public static SQLite_HotKeyTable_Op Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SQLite_HotKeyTable_Op();
                }
                return instance;
            }
        }
#endregion

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, so it's
        /// becomes it''s; null becomes an empty string, so a null field is written as '' instead of
        /// throwing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

#region Add
        /// <summary>
        /// AddHotKeyTable(热键备忘录多条添加)增加一行
        /// </summary>
        /// <param name="List_HotKeyTable">热键备忘录实体类的List</param>
        /// <returns></returns>
        public bool AddHotKeyTable(List<HotKeyTable> List_HotKeyTable)
        {
            // Null or empty input is logged and rejected with false before any SQL is built; this
            // also keeps the two-character trim below off an empty string, where Substring(0, -2)
            // would throw.
            if (List_HotKeyTable == null || List_HotKeyTable.Count <= 0)
            {
                // Frame 0 of a trace started here is this method, so the log names its file,
                // method and line; file and line come from debug symbols and may be null or 0
                // without them.
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或count<=0"));
                return false;
            }

            string sqlCmd = "";
            foreach (HotKeyTable item in List_HotKeyTable)
            {
                // Each item adds its own INSERT, using its TableInfo for the table and column list
                // and GetAllValues for the values, so the column order from FieldsString has to
                // line up with the value order from GetAllValues.
                sqlCmd += "INSERT INTO " + item.TableInfo.TableName + " ( " + SQLHelper.FieldsString(item.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + item.GetAllValues() + " ) ;\r\n";
            }
            // Every statement ends in ';\r\n', so cutting two characters keeps the last semicolon:
            // two items give 'INSERT ...;\r\nINSERT ...;'.
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 2);//去掉最后的换行

            // The whole batch goes out as one string in one call, and the bool from
            // WriteExecuteSql is returned as is.
            return SQLBaseOption.WriteExecuteSql(sqlCmd);
        }

#endregion

#region Delete
        /// <summary>
        /// DeleteHotKeyTable(热键备忘录多条删除)删除多行SQL
        /// </summary>
        /// <param name="List_HotKeyTable">热键备忘录实体类的List</param>
        /// <returns></returns>
        public bool DeleteHotKeyTable(List<HotKeyTable> List_HotKeyTable)
        {
            if (List_HotKeyTable == null || List_HotKeyTable.Count <= 0)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或count<=0"));
                return false;
            }
            string sqlCmd = "";
            foreach (HotKeyTable item in List_HotKeyTable)
            {
                // Rows are matched only by the column named by Field1 against KeyName; the item's
                // other fields play no part, and an item whose KeyName is null deletes rows where
                // that column equals ''.
                sqlCmd += "DELETE FROM " + item.TableInfo.TableName + " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.KeyName) + "';\r\n";
            }
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 2);//去掉最后的换行
            return SQLBaseOption.WriteExecuteSql(sqlCmd);
        }
        /// <summary>
        /// DeleteHotKeyTable(删除)删除符合条件的多行记录
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public bool DeleteHotKeyTable(string condition)
        {
            // An empty condition is refused, so this overload never sends a delete without a
            // condition.
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或空"));
                return false;
            }

            // The table name is fixed text here rather than coming from TableInfo, and the
            // condition is passed on unescaped, so callers must supply a complete, valid SQL
            // condition.
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("HotKeyTable" , condition));
        }
#endregion

#region Update

        /// <summary>
        /// UpdateHotKeyTable(热键备忘录多条更新)多行更新SQL
        /// </summary>
        /// <param name="List_HotKeyTable">热键备忘录实体类的List</param>
        /// <returns></returns>
        public bool UpdateHotKeyTable(List<HotKeyTable> List_HotKeyTable)
        {
            if (List_HotKeyTable == null || List_HotKeyTable.Count <= 0)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或count<=0"));
                return false;
            }

            string sqlCmd = "";
            foreach (HotKeyTable item in List_HotKeyTable)
            {
                // Field2 to Field4 take KeyValue, KeyType and KeyDesc, while Field1 with KeyName
                // only picks the row, so this method cannot change KeyName; an item that matches
                // no row updates zero rows, which SQL does not treat as an error.
                sqlCmd += "UPDATE " + item.TableInfo.TableName + " SET ";
                sqlCmd += item.Field2.Name + " = '" + EscapeSql(item.KeyValue) + "',";
                sqlCmd += item.Field3.Name + " = '" + EscapeSql(item.KeyType) + "',";
                sqlCmd += item.Field4.Name + " = '" + EscapeSql(item.KeyDesc) + "'";
                sqlCmd += " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.KeyName) + "' ;\r\n";
            }
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 2);//去掉最后的换行

            return SQLBaseOption.WriteExecuteSql(sqlCmd);
        }
#endregion

#region Search

        /// <summary>
        /// GetHotKeyTableByKeyName(热键备忘录显示某个字段)显示满足条件的某一条记录
        /// </summary>
        /// <param name="input_hotkeytable">热键备忘录实体对象</param>
        /// <returns></returns>
        public HotKeyTable GetHotKeyTableByKeyName(HotKeyTable input_hotkeytable)
        {
            // Callers never get null back from this method: rejected input yields this fresh
            // object, and a key with no matching row yields an object holding only KeyName.
            HotKeyTable hotkeytable = new HotKeyTable();
            if (input_hotkeytable == null || string.IsNullOrEmpty(input_hotkeytable.KeyName))
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或关键字段缺失"));
                return hotkeytable;
            }

            // KeyName is copied first so the result still carries it when no row matches.
            hotkeytable.KeyName = input_hotkeytable.KeyName;

            string sqlCmd = "";
            sqlCmd = "SELECT * FROM " + hotkeytable.TableInfo.TableName;
            sqlCmd += " WHERE " + hotkeytable.Field1.Name + " = '" + EscapeSql(hotkeytable.KeyName) + "';";

            SQLiteCommand myCommand = null;
            SQLiteConnection myConn = null;
            SQLiteDataReader myReader = null;
            try
            {
                myConn = SQLiteConnPool.Instance.GetConnection();
                myCommand = new SQLiteCommand(sqlCmd , myConn);
                myReader = myCommand.ExecuteReader();
                // When several rows match, each one overwrites the previous values, leaving the
                // last row read.
                while (myReader.Read())
                {
                    hotkeytable.KeyName = myReader["KeyName"].ToString();
                    hotkeytable.KeyValue = myReader["KeyValue"].ToString();
                    hotkeytable.KeyType = myReader["KeyType"].ToString();
                    hotkeytable.KeyDesc = myReader["KeyDesc"].ToString();
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("GetHotKeyTableByKeyName", ex.Message);
                // After logging, the exception is rethrown so the caller sees the failure, and the
                // finally block still disposes the reader and command and returns the connection.
                throw;
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Dispose();
                }
                if (myCommand != null)
                {
                    myCommand.Dispose();
                }
                // Runs even when GetConnection threw, in which case myConn is still null when
                // handed back.
                SQLiteConnPool.Instance.ReleaseConnection(myConn);
            }
            return hotkeytable;
        }
        /// <summary>
        /// GetHotKeyTable(热键备忘录显示某个字段)显示满足条件的热键备忘录
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public List<HotKeyTable> GetHotKeyTable(string condition)
        {
            List<HotKeyTable> list = new List<HotKeyTable>();
            // condition goes to SQLHelper exactly as given; its format and any handling of an
            // empty value are decided there.
            string sqlCmd = SQLHelper.SimpleSelectSQL("HotKeyTable" , condition);

            SQLiteCommand myCommand = null;
            SQLiteConnection myConn = null;
            SQLiteDataReader myReader = null;
            try
            {
                myConn = SQLiteConnPool.Instance.GetConnection();
                myCommand = new SQLiteCommand(sqlCmd , myConn);
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    HotKeyTable hotkeytable = new HotKeyTable();
                    hotkeytable.KeyName = myReader["KeyName"].ToString();
                    hotkeytable.KeyValue = myReader["KeyValue"].ToString();
                    hotkeytable.KeyType = myReader["KeyType"].ToString();
                    hotkeytable.KeyDesc = myReader["KeyDesc"].ToString();
                    list.Add(hotkeytable);
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                // Here the exception is only logged and not rethrown, so any rows read before the
                // failure are still returned.
                LogHelper.WriteError("GetHotKeyTable", ex.Message);
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Dispose();
                }
                if (myCommand != null)
                {
                    myCommand.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(myConn);
            }

            // An empty result comes back as null rather than an empty list, so callers must
            // null-check; a failed query that read no rows looks the same.
            if (list.Count > 0)
            {
                return list;
            }

            return null;
        }
        /// <summary>
        /// 获取热键备忘录中的所有数据
        /// </summary>
        /// <returns></returns>
        public List<HotKeyTable> GetAllHotKeyTable()
        {
            List<HotKeyTable> list = new List<HotKeyTable>();
            string sqlCmd = "";
            // No condition is applied, so every row of HotKeyTable is read.
            sqlCmd = SQLHelper.AllSelectSQL("HotKeyTable");

            SQLiteCommand myCommand = null;
            SQLiteConnection myConn = null;
            SQLiteDataReader myReader = null;
            try
            {
                myConn = SQLiteConnPool.Instance.GetConnection();
                myCommand = new SQLiteCommand(sqlCmd , myConn);
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    HotKeyTable hotkeytable = new HotKeyTable();
                    hotkeytable.KeyName = myReader["KeyName"].ToString();
                    hotkeytable.KeyValue = myReader["KeyValue"].ToString();
                    hotkeytable.KeyType = myReader["KeyType"].ToString();
                    hotkeytable.KeyDesc = myReader["KeyDesc"].ToString();
                    list.Add(hotkeytable);
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("GetAllHotKeyTable", ex.Message);
                throw;
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Dispose();
                }
                if (myCommand != null)
                {
                    myCommand.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(myConn);
            }

            // As in GetHotKeyTable, no rows gives null, but a query error is rethrown here instead
            // of ending in null.
            if (list.Count > 0)
            {
                return list;
            }
            return null;
        }
#endregion

    }
}
