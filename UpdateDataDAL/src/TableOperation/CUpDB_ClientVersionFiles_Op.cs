/*
 * Builds SQL text for the ClientVersionFiles table and runs it against the client-update database.
 * Add, Delete and Update join one statement per item into a single batch and pass it to
 * SQLBaseOption.ClientUpdateDBWriteExecuteSql. That method runs the batch in one transaction on
 * the single shared write connection and reports any failure as false. Reads take a connection
 * from ClientUpdateDBConnPool, copy each row's columns into a new object, and give the connection
 * back in finally. DeleteAndAddSQL only returns text for the caller to run.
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
    public class CUpDB_ClientVersionFiles_Op
    {
        /// <summary>
        /// 批量增加
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Add(List<ClientVersionFiles> list)
        {
            // A null or empty list returns false without touching the database; on an empty string
            // the Substring below would get a length of -2 and throw ArgumentOutOfRangeException.
            if (list == null || list.Count <= 0)
                return false;
            string sqlText = "";
            foreach (ClientVersionFiles oTable in list)
            {
                // Each item adds one INSERT ending in " ;\r\n"; the column list comes from
                // SQLHelper.FieldsString, which joins the names with commas and lower-cases them,
                // so GetAllValues must give the values in the same order.
                sqlText += "INSERT INTO " + oTable.TableInfo.TableName + " ( " + SQLHelper.FieldsString(oTable.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + oTable.GetAllValues() + " ) ;\r\n";
            }
            // Cuts the last two characters, the trailing \r\n, so the batch ends in ";"; for
            // example two items give "INSERT ... ;\r\nINSERT ... ;".
            sqlText = sqlText.Substring(0, sqlText.Length - 2);
            // The whole batch commits or rolls back as one transaction, so if any insert fails
            // none of the rows are kept and false is returned.
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(sqlText);
        }

        /// <summary>
        /// 根据一个ID列表来删除
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Delete(List<ClientVersionFiles> list)
        {
            if (list == null || list.Count <= 0)
                return false;
            string sqlText = "";
            foreach (ClientVersionFiles oTable in list)
            {
                // Matches the column named by Field1 against the id as a quoted text literal; a
                // null id becomes '' and so matches only rows whose value is empty text.
                sqlText += "DELETE FROM " + oTable.TableInfo.TableName + " WHERE " + oTable.Field1.Name + " = '" + EscapeText(oTable.id) + "' ";
                sqlText += ";\r\n";
            }
            // Same trimming as in Add: only the last \r\n is removed, leaving a final ";".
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
            // A null or empty condition returns false, since it would give "Delete from
            // clientversionfiles where ;", which is not valid SQL; the condition is inserted word
            // for word, so it must already be quoted and escaped.
            if (string.IsNullOrEmpty(condition))
                return false;
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(SQLHelper.SimpleDeleteSQL("ClientVersionFiles", condition));
        }

        /// <summary>
        /// 同时包含删除和增加的SQL语句
        /// 只返回SQL语句
        /// </summary>
        /// <param name="deleteList"></param>
        /// <param name="addList"></param>
        /// <returns></returns>
        public static string DeleteAndAddSQL(List<ClientVersionFiles> deleteList, List<ClientVersionFiles> addList)
        {
            // Deletes are written before inserts, so an item given in both lists is removed and
            // then inserted again when the text is run; unlike Add, the trailing \r\n is kept, and
            // two null or empty lists give an empty string.
            string sqlText = "";
            if (deleteList != null && deleteList.Count > 0)
            {
                foreach (ClientVersionFiles oTable in deleteList)
                {
                    sqlText += "DELETE FROM " + oTable.TableInfo.TableName + " WHERE " + oTable.Field1.Name + " = '" + EscapeText(oTable.id) + "' ";
                    sqlText += ";\r\n";
                }
            }
            if (addList != null && addList.Count > 0)
            {
                foreach (ClientVersionFiles oTable in addList)
                {
                    sqlText += "INSERT INTO " + oTable.TableInfo.TableName + " ( " + SQLHelper.FieldsString(oTable.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + oTable.GetAllValues() + " ) ;\r\n";
                }
            }
            // Nothing is executed here; the caller must run the returned text itself.
            return sqlText;
        }

        /// <summary>
        /// 根据一个表对象的列表，将这些对象保存到数据库
        /// 这些对象必须包含主键
        /// 如果表中记录存在，则根据这里的字段值进行更新
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Update(List<ClientVersionFiles> list)
        {
            if (list == null || list.Count <= 0)
                return false;
            string sqlText = "";
            foreach (ClientVersionFiles oTable in list)
            {
                // These three fields are set to "" on the caller's own objects, so the change
                // stays visible after the call; for the other text fields EscapeText maps null to
                // "" without changing the object.
                if (null == oTable.relativePath) oTable.relativePath = "";
                if (null == oTable.fileMd5) oTable.fileMd5 = "";
                if (null == oTable.fileSize) oTable.fileSize = "";
                sqlText += "UPDATE " + oTable.TableInfo.TableName + " SET ";
                sqlText += oTable.Field2.Name + " = '" + EscapeText(oTable.versionId) + "',";
                // sortNumber and versionNo are written unquoted as numbers, while every other
                // value is quoted and has its single quotes doubled.
                sqlText += oTable.Field3.Name + " = " + oTable.sortNumber + ",";
                sqlText += oTable.Field4.Name + " = '" + EscapeText(oTable.fileType) + "',";
                sqlText += oTable.Field5.Name + " = '" + EscapeText(oTable.relativePath) + "',";
                sqlText += oTable.Field6.Name + " = '" + EscapeText(oTable.fileName) + "',";
                sqlText += oTable.Field7.Name + " = '" + EscapeText(oTable.fileMd5) + "',";
                sqlText += oTable.Field8.Name + " = '" + EscapeText(oTable.fileSize) + "',";
                sqlText += oTable.Field9.Name + " = " + oTable.versionNo + "";
                // Only a row whose key matches the id is changed; if none matches, nothing is
                // inserted and the batch still reports true.
                sqlText += " WHERE " + oTable.Field1.Name + " = '" + EscapeText(oTable.id) + "' ";
                sqlText += ";\r\n";
            }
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
        public static bool Update(ClientVersionFiles table)
        {
            if (null == table)
                return false;
            // A single object is wrapped in a one-item list so that it goes through the same batch
            // path.
            return CUpDB_ClientVersionFiles_Op.Update(new List<ClientVersionFiles> { table });
        }

        /// <summary>
        /// 根据ID获取表对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ClientVersionFiles GetById(string id)
        {
            // A null or empty id returns null without running a query.
            if (null == id || "" == id.ToString())
                return null;
            ClientVersionFiles oTable = new ClientVersionFiles();
            oTable.id = id;

            string sqlText = "";
            sqlText = "SELECT * FROM " + oTable.TableInfo.TableName + " WHERE " + oTable.Field1.Name + " = @id ;";
            SQLiteCommand comm = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                ClientVersionFiles table = null;
                // Reads use the multi-connection pool, not the write pool, so they do not wait for
                // the single write connection.
                conn = ClientUpdateDBConnPool.Instance.GetConnection();
                comm = new SQLiteCommand(sqlText, conn);
                // The id is bound as the @id parameter instead of being joined into the text, so
                // quotes in it need no escaping.
                comm.Parameters.AddWithValue("@id", oTable.id);
                reader = comm.ExecuteReader();
                // Each row overwrites table, so if several rows share the id the last one read is
                // returned; no row leaves it null.
                while (reader.Read())
                {
                    table = new ClientVersionFiles();
                    table.id = reader["id"].ToString();
                    table.versionId = reader["versionId"].ToString();
                    // A NULL column turns into "" and non-numeric text stays as it is;
                    // Convert.ToInt32 rejects both with FormatException, which the catch turns
                    // into null.
                    table.sortNumber = Convert.ToInt32(reader["sortNumber"].ToString());
                    table.fileType = reader["fileType"].ToString();
                    table.relativePath = reader["relativePath"].ToString();
                    table.fileName = reader["fileName"].ToString();
                    table.fileMd5 = reader["fileMd5"].ToString();
                    table.fileSize = reader["fileSize"].ToString();
                    table.versionNo = Convert.ToInt32(reader["versionNo"].ToString());
                }
                reader.Close();
                return table;
            }
            catch
            {
                // Any error returns null, so a caller cannot tell a failed read from a missing
                // row.
                return null;
            }
            finally
            {
                if (null != reader)
                    reader.Dispose();
                if (null != comm)
                    comm.Dispose();
                // Runs on every path; if GetConnection threw, conn is null and the pool's
                // ReleaseConnection skips it.
                ClientUpdateDBConnPool.Instance.ReleaseConnection(conn);
            }
        }

        /// <summary>
        /// 根据一个条件字符串，读取符合条件的对象
        /// 如果没有任何记录，则返回 null
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static List<ClientVersionFiles> Get(string condition)
        {
            List<ClientVersionFiles> resultList = new List<ClientVersionFiles>();

            string sqlText = "";
            // The condition is used word for word and only the table name is lower-cased; a null
            // or empty condition leaves "where ;" and the query throws.
            sqlText = SQLHelper.SimpleSelectSQL("ClientVersionFiles", condition);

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
                    ClientVersionFiles table = new ClientVersionFiles();
                    table.id = reader["id"].ToString();
                    table.versionId = reader["versionId"].ToString();
                    table.sortNumber = Convert.ToInt32(reader["sortNumber"].ToString());
                    table.fileType = reader["fileType"].ToString();
                    table.relativePath = reader["relativePath"].ToString();
                    table.fileName = reader["fileName"].ToString();
                    table.fileMd5 = reader["fileMd5"].ToString();
                    table.fileSize = reader["fileSize"].ToString();
                    table.versionNo = Convert.ToInt32(reader["versionNo"].ToString());
                    resultList.Add(table);
                }
                reader.Close();
            }
            catch
            {
                // Unlike GetById, errors reach the caller, after finally has returned the
                // connection to the pool.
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
            // No matching rows gives null, not an empty list, so callers must check for null.
            if (resultList.Count > 0)
            {
                return resultList;
            }
            return null;
        }

        private static string EscapeText(string value)
        {
            // Doubles each single quote so the value can sit inside '...'; for example O'Neil
            // becomes O''Neil, and null becomes an empty string.
            return null == value ? "" : value.Replace("'", "''");
        }
    }
}
