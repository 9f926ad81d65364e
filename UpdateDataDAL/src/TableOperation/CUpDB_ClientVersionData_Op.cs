/*
 * Reads and writes ClientVersionData records, each with four text fields (id, versionId,
 * databaseName, executeStatement), in the client update SQLite database. It follows the same
 * pattern as the ClientSoftwareVersion operations: write methods join one statement per record
 * with ";\r\n" and run the whole text through SQLBaseOption.ClientUpdateDBWriteExecuteSql, and
 * read methods map rows from a pooled connection that is released in finally. One difference is
 * that GetById swallows any exception and returns null, while Get rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using UpdateDataDAL.Utilities;
using UpdateDataDAL.Utilities.ClientUpdateDBPool;
using ClassLibrary.UpdateTables;

namespace UpdateDataDAL.TableOperation
{
    public class CUpDB_ClientVersionData_Op
    {
        /// <summary>
        /// 批量增加
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Add(List<ClientVersionData> list)
        {
            // A null or empty list returns false before any SQL is built.
            if (list == null || list.Count <= 0)
                return false;
            string sqlText = "";
            foreach (ClientVersionData oTable in list)
            {
                sqlText += "INSERT INTO " + oTable.TableInfo.TableName + " ( " + SQLHelper.FieldsString(oTable.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + oTable.GetAllValues() + " ) ;\r\n";
            }
            // This cuts the trailing "\r\n", leaving the text ending in ";".
            sqlText = sqlText.Substring(0, sqlText.Length - 2);
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(sqlText);
        }

        /// <summary>
        /// 根据一个ID列表来删除
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Delete(List<ClientVersionData> list)
        {
            if (list == null || list.Count <= 0)
                return false;
            string sqlText = "";
            foreach (ClientVersionData oTable in list)
            {
                // Rows are matched by the escaped, quoted id only.
                sqlText += "DELETE FROM " + oTable.TableInfo.TableName + " WHERE " + oTable.Field1.Name + " = '" + EscapeText(oTable.id) + "' ";
                sqlText += ";\r\n";
            }
            sqlText = sqlText.Substring(0, sqlText.Length - 2);
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(sqlText);
        }

        /// <summary>
        /// 根据一个条件字符串进行删除
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static bool Delete(string condition)
        {
            // A null or empty condition returns false, so this overload never deletes without a
            // condition.
            if (string.IsNullOrEmpty(condition))
                return false;
            // The table name is the literal "ClientVersionData" rather than TableInfo.TableName.
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(SQLHelper.SimpleDeleteSQL("ClientVersionData", condition));
        }

        /// <summary>
        /// 根据一个表对象的列表，将这些对象保存到数据库
        /// 这些对象必须包含主键
        /// 如果表中记录存在，则根据这里的字段值进行更新
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Update(List<ClientVersionData> list)
        {
            if (list == null || list.Count <= 0)
                return false;
            string sqlText = "";
            foreach (ClientVersionData oTable in list)
            {
                // The SQL would be the same without this line, because EscapeText maps null to "".
                // Its effect is that the caller's object holds "" afterwards.
                if (null == oTable.executeStatement) oTable.executeStatement = "";
                sqlText += "UPDATE " + oTable.TableInfo.TableName + " SET ";
                // All three fields are quoted text. Escaping matters most for executeStatement,
                // whose stored statement text may contain its own quotes.
                sqlText += oTable.Field2.Name + " = '" + EscapeText(oTable.versionId) + "',";
                sqlText += oTable.Field3.Name + " = '" + EscapeText(oTable.databaseName) + "',";
                // This is the last assignment, so it has no trailing comma.
                sqlText += oTable.Field4.Name + " = '" + EscapeText(oTable.executeStatement) + "'";
                sqlText += " WHERE " + oTable.Field1.Name + " = '" + EscapeText(oTable.id) + "' ";
                sqlText += ";\r\n";
            }
            // This cuts the trailing "\r\n".
            sqlText = sqlText.Substring(0, sqlText.Length - 2);
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(sqlText);
        }
        /// <summary>
        /// 根据一个表对象，将这个对象保存到数据库
        /// 这个对象必须包含主键
        /// 如果表中记录存在，则根据这里的字段值进行更新
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static bool Update(ClientVersionData table)
        {
            if (null == table)
                return false;
            // A single record goes through the list-based update as a one-item list.
            return CUpDB_ClientVersionData_Op.Update(new List<ClientVersionData> { table });
        }

        /// <summary>
        /// 根据ID获取表对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ClientVersionData GetById(string id)
        {
            // A null or empty id returns null without querying.
            if (null == id || "" == id.ToString())
                return null;
            ClientVersionData oTable = new ClientVersionData();
            oTable.id = id;

            string sqlText = "";
            // The id is bound as the @id parameter, not joined into the text.
            sqlText = "SELECT * FROM " + oTable.TableInfo.TableName + " WHERE " + oTable.Field1.Name + " = @id ;";
            SQLiteCommand comm = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                ClientVersionData table = null;
                conn = ClientUpdateDBConnPool.Instance.GetConnection();
                comm = new SQLiteCommand(sqlText, conn);
                comm.Parameters.AddWithValue("@id", oTable.id);
                reader = comm.ExecuteReader();
                // If several rows match, the last one read is returned. If none match, the result
                // is null.
                while (reader.Read())
                {
                    table = new ClientVersionData();
                    table.id = reader["id"].ToString();
                    table.versionId = reader["versionId"].ToString();
                    table.databaseName = reader["databaseName"].ToString();
                    table.executeStatement = reader["executeStatement"].ToString();
                }
                reader.Close();
                return table;
            }
            catch
            {
                // Any exception, such as a failed connection or query, returns null here. A
                // failure therefore looks the same as a missing record, and the finally block
                // still runs.
                return null;
            }
            finally
            {
                if (null != reader)
                    reader.Dispose();
                if (null != comm)
                    comm.Dispose();
                // The connection is released on every path, even when GetConnection failed and
                // conn is null.
                ClientUpdateDBConnPool.Instance.ReleaseConnection(conn);
            }
        }

        /// <summary>
        /// 根据一个条件字符串，读取符合条件的对象
        /// 如果没有任何记录，则返回 null
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static List<ClientVersionData> Get(string condition)
        {
            List<ClientVersionData> resultList = new List<ClientVersionData>();

            string sqlText = "";
            // The condition goes to SQLHelper.SimpleSelectSQL unchanged.
            sqlText = SQLHelper.SimpleSelectSQL("ClientVersionData", condition);

            SQLiteCommand comm = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = ClientUpdateDBConnPool.Instance.GetConnection();
                comm = new SQLiteCommand(sqlText, conn);
                reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    ClientVersionData table = new ClientVersionData();
                    table.id = reader["id"].ToString();
                    table.versionId = reader["versionId"].ToString();
                    table.databaseName = reader["databaseName"].ToString();
                    table.executeStatement = reader["executeStatement"].ToString();
                    resultList.Add(table);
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
                    reader.Dispose();
                if (null != comm)
                    comm.Dispose();
                ClientUpdateDBConnPool.Instance.ReleaseConnection(conn);
            }
            // No rows gives null rather than an empty list.
            if (resultList.Count > 0)
            {
                return resultList;
            }
            return null;
        }

        private static string EscapeText(string value)
        {
            // Doubles single quotes for use inside a '...' literal and maps null to "". For
            // example, it's becomes it''s.
            return null == value ? "" : value.Replace("'", "''");
        }
    }
}
