/*
 * Reads and writes ClientSoftwareVersion rows in the client update SQLite database. Each write
 * method turns its objects into SQL text, one statement per object. It joins these into a single
 * batch and passes that batch to SQLBaseOption.ClientUpdateDBWriteExecuteSql, which gives back one
 * bool for the whole batch. DeleteAndAddSQL only builds the text, and the caller runs it. The read
 * methods take a pooled connection, map each row to a new object by fixed column names, and always
 * release the connection in finally. They return null when no row is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SQLite;

using ClassLibrary.UpdateTables;
using ClassLibrary.Utilities;

using DataDAL.Utilities;
using DataDAL.Utilities.ClientUpdateDBPool;

namespace DataDAL.TableOperation.ClientUpDBOperation
{
    /// <summary>
    /// CUpDB_ClientSoftwareVersion_Op 的摘要说明
    /// </summary>
    public class CUpDB_ClientSoftwareVersion_Op
    {
        /// <summary>
        /// 转义字符串字面量中的单引号
        /// </summary>
        private static string EscapeLiteral(object value)
        {
            // Convert.ToString turns null into "" and accepts values that are not strings.
            // Doubling each quote keeps the value inside its '...' literal, so O'Neil becomes
            // O''Neil.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 批量插入表
        /// </summary>
        public static bool Add(List<ClientSoftwareVersion> list)
        {
            // Returning early means the Substring below never runs on an empty string, because a
            // negative length would throw.
            if ((list == null) || (list.Count <= 0))
            {
                return false;
            }

            string SqlStr = "";
            // The VALUES text comes from GetAllValues and is pasted in as it is. EscapeLiteral is
            // not applied on this path.
            foreach (ClientSoftwareVersion tmp_Model in list)
            {
                SqlStr += "INSERT INTO " + tmp_Model.TableInfo.TableName + " ( " + SQLHelper.FieldsString(tmp_Model.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + tmp_Model.GetAllValues() + " ) ;\r\n";
            }
            // Every statement ends in " ;\r\n". Cutting the last two characters keeps the final
            // semicolon, so "A ;\r\nB ;\r\n" becomes "A ;\r\nB ;".
            SqlStr = SqlStr.Substring(0, SqlStr.Length - 2);

            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(SqlStr);
        }

        /// <summary>
        /// 批量删除表(根据 id)
        /// </summary>
        public static bool Delete(List<ClientSoftwareVersion> list)
        {
            if ((list == null) || (list.Count <= 0))
            {
                return false;
            }

            string SqlStr = "";
            foreach (ClientSoftwareVersion model in list)
            {
                // Rows are matched only on the Field1 column, with the id quoted as text. A null
                // id becomes '' and targets rows whose key is empty.
                SqlStr += "DELETE FROM " + model.TableInfo.TableName + " WHERE " + model.Field1.Name + " = '" + EscapeLiteral(model.id) + "' ";
                SqlStr += ";\r\n";
            }
            SqlStr = SqlStr.Substring(0, SqlStr.Length - 2);

            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(SqlStr);
        }

        /// <summary>
        /// 批量删除表(根据 条件)
        /// </summary>
        public static bool Delete(string condition)
        {
            // A null or blank condition returns false here, so it never reaches SimpleDeleteSQL.
            if (string.IsNullOrEmpty(condition))
            {
                return false;
            }

            // The table name is a fixed literal rather than TableInfo.TableName. The condition is
            // inserted unchanged, so any quoting inside it is the caller's job.
            string SqlStr = SQLHelper.SimpleDeleteSQL("ClientSoftwareVersion", condition);

            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(SqlStr);
        }

        /// <summary>
        /// 产生批量删除并插入的SQL语句
        /// </summary>
        private static string DeleteAndAddSQL(List<ClientSoftwareVersion> deleteList, List<ClientSoftwareVersion> addList)
        {
            // All DELETEs come before all INSERTs, so a row can be replaced under the same id
            // within one batch. If both lists are null or empty, the result is "". The trailing
            // "\r\n" is kept.
            string insertDeleteSql = "";


            if ((deleteList != null) && (deleteList.Count > 0))
            {
                foreach (ClientSoftwareVersion model in deleteList)
                {

                    insertDeleteSql += "DELETE FROM " + model.TableInfo.TableName + " WHERE " + model.Field1.Name + " = '" + EscapeLiteral(model.id) + "' ";

                    insertDeleteSql += ";\r\n";
                }
            }



            if ((addList != null) && (addList.Count > 0))
            {
                foreach (ClientSoftwareVersion tmp_Model in addList)
                {

                    insertDeleteSql += "INSERT INTO " + tmp_Model.TableInfo.TableName + " ( " + SQLHelper.FieldsString(tmp_Model.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + tmp_Model.GetAllValues() + " ) ;\r\n";

                }
            }


            return insertDeleteSql;
        }
        /// <summary>
        /// 产生批量删除并插入的SQL语句
        /// </summary>
        public static string DeleteAndAddSQL(ClientSoftwareVersion deleteClientSoftwareVersion, ClientSoftwareVersion addClientSoftwareVersion)
        {
            // Null arguments are skipped. A call with (old, null) yields only a DELETE, and a call
            // with (null, null) yields "". The text is returned without being run.
            List<ClientSoftwareVersion> deleteList = new List<ClientSoftwareVersion>();
            List<ClientSoftwareVersion> addList = new List<ClientSoftwareVersion>();

            if (deleteClientSoftwareVersion != null)
            {
                deleteList.Add(deleteClientSoftwareVersion);
            }
            if (addClientSoftwareVersion != null)
            {
                addList.Add(addClientSoftwareVersion);
            }

            // The arguments are typed as lists, so this call resolves to the private list overload
            // and not back to this method.
            return DeleteAndAddSQL(deleteList, addList);
        }


        /// <summary>
        /// 批量修改表
        /// </summary>
        public static bool Update(List<ClientSoftwareVersion> list)
        {
            if ((list == null) || (list.Count <= 0))
            {
                return false;
            }

            string SqlStr = "";
            foreach (ClientSoftwareVersion model in list)
            {
                // These null-to-"" replacements change the caller's own objects and stay visible
                // after the call.
                if (model.softwareDeveloper == null)
                {
                    model.softwareDeveloper = "";
                }
                if (model.detailedDescription == null)
                {
                    model.detailedDescription = "";
                }

                // Every non-key column is rewritten from the object. Fields left unset on the
                // object overwrite the stored values.
                SqlStr += "UPDATE " + model.TableInfo.TableName + " SET ";
                // The numeric fields are written without quotes, so a majorNumber of 2 becomes "=
                // 2,". Text fields are quoted and escaped.
                SqlStr += model.Field2.Name + " = " + model.majorNumber + ",";
                SqlStr += model.Field3.Name + " = " + model.secondaryNumber + ",";
                SqlStr += model.Field4.Name + " = " + model.internalNumber + ",";
                SqlStr += model.Field5.Name + " = " + model.reviseNumber + ",";
                SqlStr += model.Field6.Name + " = " + model.sortNumber + ",";
                SqlStr += model.Field7.Name + " = '" + EscapeLiteral(model.ifFileUpdate) + "',";
                SqlStr += model.Field8.Name + " = '" + EscapeLiteral(model.ifDataUpdate) + "',";
                SqlStr += model.Field9.Name + " = '" + EscapeLiteral(model.ifRegisterUpdate) + "',";
                SqlStr += model.Field10.Name + " = '" + EscapeLiteral(model.systemBit) + "',";
                SqlStr += model.Field11.Name + " = '" + EscapeLiteral(model.versionType) + "',";
                SqlStr += model.Field12.Name + " = '" + EscapeLiteral(model.softwareName) + "',";
                SqlStr += model.Field13.Name + " = '" + EscapeLiteral(model.softwareDeveloper) + "',";
                SqlStr += model.Field14.Name + " = '" + EscapeLiteral(model.mainDescription) + "',";
                SqlStr += model.Field15.Name + " = '" + EscapeLiteral(model.detailedDescription) + "',";
                SqlStr += model.Field16.Name + " = '" + EscapeLiteral(model.publicTime) + "',";
                // This is the last SET item, so it has no trailing comma before WHERE.
                SqlStr += model.Field17.Name + " = " + model.oldestVersion;
                // The key column appears only in WHERE, so this update never changes it.
                SqlStr += " WHERE " + model.Field1.Name + " = '" + EscapeLiteral(model.id) + "' ";
                SqlStr += ";\r\n";
            }
            // Only the final "\r\n" is removed. The last semicolon stays, as in Add.
            SqlStr = SqlStr.Substring(0, SqlStr.Length - 2);

            return SQLBaseOption.ClientUpdateDBWriteExecuteSql(SqlStr);
        }

        /// <summary>
        /// 修改表
        /// </summary>
        public static bool Update(ClientSoftwareVersion table)
        {
            if (table == null)
            {
                return false;
            }

            // A single object is wrapped in a list, so both overloads build the same statement.
            return Update(new List<ClientSoftwareVersion>() { table });
        }

        /// <summary>
        /// 根据 关键字段的信息 查询表（返回查询到的表）
        /// </summary>
        public static ClientSoftwareVersion GetById(string id)
        {
            // A null or empty id returns null without opening a connection.
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            // This temporary object is used only to get the table name and the key column name.
            ClientSoftwareVersion tmp_Table = new ClientSoftwareVersion();
            tmp_Table.id = id;
            string SqlStr = "";

            // Unlike the write methods, this binds the key as the parameter @id instead of pasting
            // it into the SQL.
            SqlStr = "SELECT * FROM " + tmp_Table.TableInfo.TableName + " WHERE " + tmp_Table.Field1.Name + " = @id ;";


            SQLiteCommand tmp_SQLiteCommand = null;
            SQLiteConnection conn = null;
            SQLiteDataReader tmp_SQLiteDataReader = null;
            ClientSoftwareVersion userGroup = null;

            try
            {
                conn = ClientUpdateDBConnPool.Instance.GetConnection();
                tmp_SQLiteCommand = new SQLiteCommand(SqlStr, conn);
                tmp_SQLiteCommand.Parameters.AddWithValue("@id", tmp_Table.id);
                tmp_SQLiteDataReader = tmp_SQLiteCommand.ExecuteReader();
                // If several rows share the key, the last one read wins. If no row matches,
                // userGroup stays null.
                while (tmp_SQLiteDataReader.Read())
                {
                    userGroup = new ClientSoftwareVersion();
                    userGroup.id = tmp_SQLiteDataReader["id"].ToString();
                    // Convert.ToInt32 throws FormatException on empty or non-numeric text, such as
                    // the "" that a NULL column gives through ToString. That exception goes to the
                    // catch below.
                    userGroup.majorNumber = Convert.ToInt32(tmp_SQLiteDataReader["majorNumber"].ToString());
                    userGroup.secondaryNumber = Convert.ToInt32(tmp_SQLiteDataReader["secondaryNumber"].ToString());
                    userGroup.internalNumber = Convert.ToInt32(tmp_SQLiteDataReader["internalNumber"].ToString());
                    userGroup.reviseNumber = Convert.ToInt32(tmp_SQLiteDataReader["reviseNumber"].ToString());
                    userGroup.sortNumber = Convert.ToInt32(tmp_SQLiteDataReader["sortNumber"].ToString());
                    userGroup.ifFileUpdate = tmp_SQLiteDataReader["ifFileUpdate"].ToString();
                    userGroup.ifDataUpdate = tmp_SQLiteDataReader["ifDataUpdate"].ToString();
                    userGroup.ifRegisterUpdate = tmp_SQLiteDataReader["ifRegisterUpdate"].ToString();
                    userGroup.systemBit = tmp_SQLiteDataReader["systemBit"].ToString();
                    userGroup.versionType = tmp_SQLiteDataReader["versionType"].ToString();
                    userGroup.softwareName = tmp_SQLiteDataReader["softwareName"].ToString();
                    userGroup.softwareDeveloper = tmp_SQLiteDataReader["softwareDeveloper"].ToString();
                    userGroup.mainDescription = tmp_SQLiteDataReader["mainDescription"].ToString();
                    userGroup.detailedDescription = tmp_SQLiteDataReader["detailedDescription"].ToString();
                    userGroup.publicTime = tmp_SQLiteDataReader["publicTime"].ToString();
                    userGroup.oldestVersion = Convert.ToInt32(tmp_SQLiteDataReader["oldestVersion"].ToString());
                }
                // The reader is closed before returning. The finally block still disposes it along
                // with the command.
                tmp_SQLiteDataReader.Close();

                return userGroup;
            }
            catch (System.Exception)
            {
                // The exception is rethrown, so a failed query is not mistaken for a missing row.
                // The finally block still runs.
                throw;
            }
            finally
            {
                if (tmp_SQLiteDataReader != null)
                {
                    tmp_SQLiteDataReader.Dispose();
                }

                if (tmp_SQLiteCommand != null)
                {
                    tmp_SQLiteCommand.Dispose();
                }

                // The connection goes back to the pool on every path, including after an
                // exception.
                ClientUpdateDBConnPool.Instance.ReleaseConnection(conn);
            }
        }

        /// <summary>
        /// 根据 条件 查询表 
        /// </summary>
        public static List<ClientSoftwareVersion> Get(string condition)
        {
            List<ClientSoftwareVersion> tmp_List_Table = new List<ClientSoftwareVersion>();
            // The condition is passed to SimpleSelectSQL unchanged, so any quoting inside it is
            // the caller's job.
            string SqlStr = SQLHelper.SimpleSelectSQL("ClientSoftwareVersion", condition);


            SQLiteCommand tmp_SQLiteCommand = null;
            SQLiteConnection conn = null;
            SQLiteDataReader tmp_SQLiteDataReader = null;

            try
            {
                conn = ClientUpdateDBConnPool.Instance.GetConnection();
                tmp_SQLiteCommand = new SQLiteCommand(SqlStr, conn);
                tmp_SQLiteDataReader = tmp_SQLiteCommand.ExecuteReader();
                while (tmp_SQLiteDataReader.Read())
                {
                    ClientSoftwareVersion userGroup = new ClientSoftwareVersion();
                    userGroup.id = tmp_SQLiteDataReader["id"].ToString();
                    userGroup.majorNumber = Convert.ToInt32(tmp_SQLiteDataReader["majorNumber"].ToString());
                    userGroup.secondaryNumber = Convert.ToInt32(tmp_SQLiteDataReader["secondaryNumber"].ToString());
                    userGroup.internalNumber = Convert.ToInt32(tmp_SQLiteDataReader["internalNumber"].ToString());
                    userGroup.reviseNumber = Convert.ToInt32(tmp_SQLiteDataReader["reviseNumber"].ToString());
                    userGroup.sortNumber = Convert.ToInt32(tmp_SQLiteDataReader["sortNumber"].ToString());
                    userGroup.ifFileUpdate = tmp_SQLiteDataReader["ifFileUpdate"].ToString();
                    userGroup.ifDataUpdate = tmp_SQLiteDataReader["ifDataUpdate"].ToString();
                    userGroup.ifRegisterUpdate = tmp_SQLiteDataReader["ifRegisterUpdate"].ToString();
                    userGroup.systemBit = tmp_SQLiteDataReader["systemBit"].ToString();
                    userGroup.versionType = tmp_SQLiteDataReader["versionType"].ToString();
                    userGroup.softwareName = tmp_SQLiteDataReader["softwareName"].ToString();
                    userGroup.softwareDeveloper = tmp_SQLiteDataReader["softwareDeveloper"].ToString();
                    userGroup.mainDescription = tmp_SQLiteDataReader["mainDescription"].ToString();
                    userGroup.detailedDescription = tmp_SQLiteDataReader["detailedDescription"].ToString();
                    userGroup.publicTime = tmp_SQLiteDataReader["publicTime"].ToString();
                    userGroup.oldestVersion = Convert.ToInt32(tmp_SQLiteDataReader["oldestVersion"].ToString());

                    // Rows are added in the order the reader returns them.
                    tmp_List_Table.Add(userGroup);
                }
                tmp_SQLiteDataReader.Close();
            }
            catch (System.Exception)
            {
                // The error is rethrown, so the rows read before the failure are never returned.
                throw;
            }
            finally
            {
                if (tmp_SQLiteDataReader != null)
                {
                    tmp_SQLiteDataReader.Dispose();
                }

                if (tmp_SQLiteCommand != null)
                {
                    tmp_SQLiteCommand.Dispose();
                }

                ClientUpdateDBConnPool.Instance.ReleaseConnection(conn);
            }

            // When no row is found, the method returns null rather than an empty list, so callers
            // must check for null.
            if (tmp_List_Table.Count > 0)
            {
                return tmp_List_Table;
            }
            else
            {
                return null;
            }
        }


    }
}
