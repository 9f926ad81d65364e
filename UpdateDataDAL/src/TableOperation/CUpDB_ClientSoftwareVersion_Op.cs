/*
 * Reads and writes ClientSoftwareVersion records in the client update SQLite database by building
 * SQL text. Each write method turns a list of records into one statement per record, joined by
 * ";\r\n", and hands the whole text to SQLBaseOption.ClientUpdateDBWriteExecuteSql in a single
 * call, returning that call's bool. Read methods take a connection from ClientUpdateDBConnPool,
 * map each row to a new object by column name, and release the connection in a finally block. Text
 * values are embedded as quoted literals through EscapeText, numbers are embedded directly, and
 * GetById is the only method that binds a parameter. DeleteAndAddSQL only returns text, leaving
 * the caller to run it.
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
    /// <summary>
    /// Holds no state: every member is static, so calls from different places share nothing but the
    /// connection pool and the write helper.
    /// </summary>
    public class CUpDB_ClientSoftwareVersion_Op
    {
        /// <summary>
        /// 批量增加
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Add(List<ClientSoftwareVersion> list)
        {
            // A null or empty list returns false before any SQL is built, so a caller cannot tell
            // this case apart from a false returned by the write call.
            if (list == null || list.Count <= 0)
                return false;
            string sqlText = "";
            foreach (ClientSoftwareVersion oTable in list)
            {
                // INSERT pairs columns with values by position, so the field list from
                // SQLHelper.FieldsString and the text from GetAllValues must list the fields in
                // the same order.
                sqlText += "INSERT INTO " + oTable.TableInfo.TableName + " ( " + SQLHelper.FieldsString(oTable.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + oTable.GetAllValues() + " ) ;\r\n";
            }
            // This cuts the final "\r\n" (two characters), so the text ends in ";". For example,
            // two records give "INSERT ... ;\r\nINSERT ... ;".
            sqlText = sqlText.Substring(0, sqlText.Length - 2);
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(sqlText);
        }

        /// <summary>
        /// 根据一个ID列表来删除
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Delete(List<ClientSoftwareVersion> list)
        {
            if (list == null || list.Count <= 0)
                return false;
            string sqlText = "";
            foreach (ClientSoftwareVersion oTable in list)
            {
                // Rows are matched on Field1 (the id) alone, and all other field values of the
                // object are ignored; the id is escaped and quoted as text.
                sqlText += "DELETE FROM " + oTable.TableInfo.TableName + " WHERE " + oTable.Field1.Name + " = '" + EscapeText(oTable.id) + "' ";
                sqlText += ";\r\n";
            }
            // This cuts the trailing "\r\n" in the same way as Add.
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
            // A null or empty condition returns false, so this overload never issues a DELETE
            // without a condition.
            if (string.IsNullOrEmpty(condition))
                return false;
            // The table name here is the literal "ClientSoftwareVersion", not TableInfo.TableName
            // as in the list-based methods.
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(SQLHelper.SimpleDeleteSQL("ClientSoftwareVersion", condition));
        }

        /// <summary>
        /// 同时包含删除和增加的SQL语句
        /// 只返回SQL语句
        /// </summary>
        /// <param name="deleteList"></param>
        /// <param name="addList"></param>
        /// <returns></returns>
        private static string DeleteAndAddSQL(List<ClientSoftwareVersion> deleteList, List<ClientSoftwareVersion> addList)
        {
            // Unlike Add and Delete, this keeps the trailing "\r\n" and does not execute anything.
            // Deletes are written before inserts, so a record placed in both lists is removed and
            // then inserted again. If both lists are null or empty, the result is "".
            string sqlText = "";
            if (deleteList != null && deleteList.Count > 0)
            {
                foreach (ClientSoftwareVersion oTable in deleteList)
                {
                    sqlText += "DELETE FROM " + oTable.TableInfo.TableName + " WHERE " + oTable.Field1.Name + " = '" + EscapeText(oTable.id) + "' ";
                    sqlText += ";\r\n";
                }
            }
            if (addList != null && addList.Count > 0)
            {
                foreach (ClientSoftwareVersion oTable in addList)
                {
                    sqlText += "INSERT INTO " + oTable.TableInfo.TableName + " ( " + SQLHelper.FieldsString(oTable.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + oTable.GetAllValues() + " ) ;\r\n";
                }
            }
            return sqlText;
        }

        /// <summary>
        /// 返回一个删除一条记录后增加另外一条记录的SQL语句
        /// </summary>
        /// <param name="deleteClientSoftwareVersion"></param>
        /// <param name="addClientSoftwareVersion"></param>
        /// <returns></returns>
        public static string DeleteAndAddSQL(ClientSoftwareVersion deleteClientSoftwareVersion, ClientSoftwareVersion addClientSoftwareVersion)
        {
            List<ClientSoftwareVersion> deleteList = new List<ClientSoftwareVersion>();
            List<ClientSoftwareVersion> addList = new List<ClientSoftwareVersion>();
            // A null argument is left out of its list, and if both arguments are null the returned
            // text is "".
            if (null != deleteClientSoftwareVersion) deleteList.Add(deleteClientSoftwareVersion);
            if (null != addClientSoftwareVersion) addList.Add(addClientSoftwareVersion);
            return CUpDB_ClientSoftwareVersion_Op.DeleteAndAddSQL(deleteList, addList);
        }

        /// <summary>
        /// 根据一个表对象的列表，将这些对象保存到数据库
        /// 这些对象必须包含主键
        /// 如果表中记录存在，则根据这里的字段值进行更新
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Update(List<ClientSoftwareVersion> list)
        {
            if (list == null || list.Count <= 0)
                return false;
            string sqlText = "";
            foreach (ClientSoftwareVersion oTable in list)
            {
                // EscapeText already writes '' for a null value, so the SQL would be the same
                // without these lines. Their visible effect is that the caller's objects keep ""
                // instead of null after the call.
                if (null == oTable.softwareDeveloper) oTable.softwareDeveloper = "";
                if (null == oTable.detailedDescription) oTable.detailedDescription = "";
                sqlText += "UPDATE " + oTable.TableInfo.TableName + " SET ";
                // Numeric fields are written unquoted with their default string form, while the
                // text fields below are quoted and escaped.
                sqlText += oTable.Field2.Name + " = " + oTable.majorNumber + ",";
                sqlText += oTable.Field3.Name + " = " + oTable.secondaryNumber + ",";
                sqlText += oTable.Field4.Name + " = " + oTable.internalNumber + ",";
                sqlText += oTable.Field5.Name + " = " + oTable.reviseNumber + ",";
                sqlText += oTable.Field6.Name + " = " + oTable.sortNumber + ",";
                sqlText += oTable.Field7.Name + " = '" + EscapeText(oTable.ifFileUpdate) + "',";
                sqlText += oTable.Field8.Name + " = '" + EscapeText(oTable.ifDataUpdate) + "',";
                sqlText += oTable.Field9.Name + " = '" + EscapeText(oTable.ifRegisterUpdate) + "',";
                sqlText += oTable.Field10.Name + " = '" + EscapeText(oTable.systemBit) + "',";
                sqlText += oTable.Field11.Name + " = '" + EscapeText(oTable.versionType) + "',";
                sqlText += oTable.Field12.Name + " = '" + EscapeText(oTable.softwareName) + "',";
                sqlText += oTable.Field13.Name + " = '" + EscapeText(oTable.softwareDeveloper) + "',";
                sqlText += oTable.Field14.Name + " = '" + EscapeText(oTable.mainDescription) + "',";
                sqlText += oTable.Field15.Name + " = '" + EscapeText(oTable.detailedDescription) + "',";
                sqlText += oTable.Field16.Name + " = '" + EscapeText(oTable.publicTime) + "',";
                // This is the last assignment and has no trailing comma. Field17 (oldestVersion)
                // is numeric, so it is not quoted.
                sqlText += oTable.Field17.Name + " = " + oTable.oldestVersion + "";
                // Each UPDATE targets the row whose Field1 equals the object's id. If no such row
                // exists, the statement changes nothing and does not insert one.
                sqlText += " WHERE " + oTable.Field1.Name + " = '" + EscapeText(oTable.id) + "' ";
                sqlText += ";\r\n";
            }
            // This cuts the trailing "\r\n" so the text ends in ";".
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
        public static bool Update(ClientSoftwareVersion table)
        {
            if (null == table)
                return false;
            // A single record is wrapped in a one-item list, so it follows the same path as the
            // batch update.
            return CUpDB_ClientSoftwareVersion_Op.Update(new List<ClientSoftwareVersion> { table });
        }

        /// <summary>
        /// 根据ID获取表对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ClientSoftwareVersion GetById(string id)
        {
            // A null or empty id returns null without opening a connection, which is the same
            // result as an id with no matching row.
            if (null == id || "" == id.ToString())
                return null;
            ClientSoftwareVersion oTable = new ClientSoftwareVersion();
            oTable.id = id;

            string sqlText = "";
            // Here the id is bound as the @id parameter instead of being joined into the text, so
            // it needs no EscapeText.
            sqlText = "SELECT * FROM " + oTable.TableInfo.TableName + " WHERE " + oTable.Field1.Name + " = @id ;";
            SQLiteCommand comm = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                ClientSoftwareVersion table = null;
                conn = ClientUpdateDBConnPool.Instance.GetConnection();
                comm = new SQLiteCommand(sqlText, conn);
                comm.Parameters.AddWithValue("@id", oTable.id);
                reader = comm.ExecuteReader();
                // If several rows match, each pass replaces table, so the last row read is
                // returned. If no row matches, the method returns null.
                while (reader.Read())
                {
                    table = new ClientSoftwareVersion();
                    table.id = reader["id"].ToString();
                    // Convert.ToInt32 parses the column's text. A NULL column reads as "" through
                    // DBNull.ToString, which makes it throw FormatException, and the catch passes
                    // that exception on to the caller.
                    table.majorNumber = Convert.ToInt32(reader["majorNumber"].ToString());
                    table.secondaryNumber = Convert.ToInt32(reader["secondaryNumber"].ToString());
                    table.internalNumber = Convert.ToInt32(reader["internalNumber"].ToString());
                    table.reviseNumber = Convert.ToInt32(reader["reviseNumber"].ToString());
                    table.sortNumber = Convert.ToInt32(reader["sortNumber"].ToString());
                    table.ifFileUpdate = reader["ifFileUpdate"].ToString();
                    table.ifDataUpdate = reader["ifDataUpdate"].ToString();
                    table.ifRegisterUpdate = reader["ifRegisterUpdate"].ToString();
                    table.systemBit = reader["systemBit"].ToString();
                    table.versionType = reader["versionType"].ToString();
                    table.softwareName = reader["softwareName"].ToString();
                    table.softwareDeveloper = reader["softwareDeveloper"].ToString();
                    table.mainDescription = reader["mainDescription"].ToString();
                    table.detailedDescription = reader["detailedDescription"].ToString();
                    table.publicTime = reader["publicTime"].ToString();
                    table.oldestVersion = Convert.ToInt32(reader["oldestVersion"].ToString());
                }
                reader.Close();
                return table;
            }
            catch
            {
                // The exception is rethrown with its stack intact, and the finally block still
                // releases the reader, command and connection.
                throw;
            }
            finally
            {
                if (null != reader)
                    reader.Dispose();
                if (null != comm)
                    comm.Dispose();
                // This runs on every path, including when GetConnection threw and conn is still
                // null.
                ClientUpdateDBConnPool.Instance.ReleaseConnection(conn);
            }
        }

        /// <summary>
        /// 根据一个条件字符串，读取符合条件的对象
        /// 如果没有任何记录，则返回 null
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static List<ClientSoftwareVersion> Get(string condition)
        {
            List<ClientSoftwareVersion> resultList = new List<ClientSoftwareVersion>();

            string sqlText = "";
            // The condition is passed to SQLHelper.SimpleSelectSQL unchanged, with no check for
            // null or empty.
            sqlText = SQLHelper.SimpleSelectSQL("ClientSoftwareVersion", condition);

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
                    ClientSoftwareVersion table = new ClientSoftwareVersion();
                    table.id = reader["id"].ToString();
                    table.majorNumber = Convert.ToInt32(reader["majorNumber"].ToString());
                    table.secondaryNumber = Convert.ToInt32(reader["secondaryNumber"].ToString());
                    table.internalNumber = Convert.ToInt32(reader["internalNumber"].ToString());
                    table.reviseNumber = Convert.ToInt32(reader["reviseNumber"].ToString());
                    table.sortNumber = Convert.ToInt32(reader["sortNumber"].ToString());
                    table.ifFileUpdate = reader["ifFileUpdate"].ToString();
                    table.ifDataUpdate = reader["ifDataUpdate"].ToString();
                    table.ifRegisterUpdate = reader["ifRegisterUpdate"].ToString();
                    table.systemBit = reader["systemBit"].ToString();
                    table.versionType = reader["versionType"].ToString();
                    table.softwareName = reader["softwareName"].ToString();
                    table.softwareDeveloper = reader["softwareDeveloper"].ToString();
                    table.mainDescription = reader["mainDescription"].ToString();
                    table.detailedDescription = reader["detailedDescription"].ToString();
                    table.publicTime = reader["publicTime"].ToString();
                    table.oldestVersion = Convert.ToInt32(reader["oldestVersion"].ToString());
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
            // An empty result is returned as null, not as an empty list, so callers must check for
            // null before iterating.
            if (resultList.Count > 0)
            {
                return resultList;
            }
            return null;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a '...' SQL literal, and turns null
        /// into "". For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeText(string value)
        {
            return null == value ? "" : value.Replace("'", "''");
        }
    }
}
