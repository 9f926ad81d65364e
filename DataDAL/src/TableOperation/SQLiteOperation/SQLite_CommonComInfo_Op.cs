/*
 * Maps CommonComInfo objects to and from a SQLite table with static methods that build SQL text.
 * Writes are batched into one string per call and sent through SQLBaseOption.WriteExecuteSql, with
 * text values quoted after EscapeSql doubles their single quotes. Reads use a pooled
 * SQLiteConnPool connection, copy rows onto new objects, and rethrow any error after finally has
 * released the connection. The single-object overloads only wrap their argument and call the list
 * versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data.SqlClient;
using ClassLibrary;
using ClassLibrary.Utilities;
using DataDAL.Utilities;

namespace DataDAL.TableOperation.SQLiteOperation
{
    public class SQLite_CommonComInfo_Op
    {
        /// <summary>
        /// 批量增加记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Add(List<ClassLibrary.TableStructure.CommonComInfo> list)
        {
            // Null or empty input returns false before any SQL is built.
            if (list == null || list.Count <= 0)
            {
                return false;
            }

            StringBuilder insertSql = new StringBuilder();
            foreach (ClassLibrary.TableStructure.CommonComInfo model in list)
            {
                // Builds one INSERT per object, each ending in ';' with no newline. GetAllValues
                // must yield values in the same order as the fields named by FieldsString, because
                // SQL matches them by position.
                insertSql.Append("INSERT INTO " + model.TableInfo.TableName + " ( " + SQLHelper.FieldsString(model.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + model.GetAllValues() + " ) ;");
            }

            // The complete batch goes out in one call, and its bool is returned as is.
            return SQLBaseOption.WriteExecuteSql(insertSql.ToString());
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static bool Add(ClassLibrary.TableStructure.CommonComInfo table)
        {
            if (table == null)
            {
                return false;
            }

            // A single record goes through the list path, so it gets identical SQL and checks.
            return Add(new List<ClassLibrary.TableStructure.CommonComInfo> { table });
        }

        /// <summary>
        /// 批量删除记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Delete(List<ClassLibrary.TableStructure.CommonComInfo> list)
        {
            if (list == null || list.Count <= 0)
            {
                return false;
            }

            string deleteSql = "";
            foreach (ClassLibrary.TableStructure.CommonComInfo model in list)
            {
                // Each DELETE targets the key column from Field1, with the escaped id in quotes.
                deleteSql = deleteSql + "DELETE FROM " + model.TableInfo.TableName + " WHERE " + model.Field1.Name + " = '" + EscapeSql(model.id) + "' ";
                deleteSql += ";\r\n";
            }
            // Each statement ended in ";\r\n", so removing two characters leaves the batch ending
            // in ";". This is safe because the list has at least one item.
            deleteSql = deleteSql.Substring(0, deleteSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(deleteSql);
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static bool Delete(ClassLibrary.TableStructure.CommonComInfo table)
        {
            if (table == null)
            {
                return false;
            }

            return Delete(new List<ClassLibrary.TableStructure.CommonComInfo> { table });
        }

        /// <summary>
        /// Deletes rows matching a caller-written condition on the table named literally
        /// "CommonComInfo". The condition is used as written; null or empty returns false.
        /// </summary>
        public static bool Delete(string condition)
        {
            if (String.IsNullOrEmpty(condition))
            {
                return false;
            }

            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("CommonComInfo", condition));
        }

        /// <summary>
        /// 批量修改记录（null按“”处理）
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Update(List<ClassLibrary.TableStructure.CommonComInfo> list)
        {
            if (list == null || list.Count <= 0)
            {
                return false;
            }

            string updateSql = "";
            foreach (ClassLibrary.TableStructure.CommonComInfo model in list)
            {
                // Only cid and accountID are reset to "", and the reset is applied to the caller's
                // objects. comCode and comName are left untouched, yet a null in them still
                // becomes '' in the SQL, because EscapeSql passes null through and concatenation
                // renders null as empty.
                if (model.cid == null)
                {
                    model.cid = "";
                }
                if (model.accountID == null)
                {
                    model.accountID = "";
                }
                // One UPDATE per object writes Field2 through Field6 and never the key.
                updateSql = updateSql + "UPDATE " + model.TableInfo.TableName + " SET ";
                updateSql = updateSql + model.Field2.Name + " = '" + EscapeSql(model.comCode) + "',";
                updateSql = updateSql + model.Field3.Name + " = '" + EscapeSql(model.comName) + "',";
                updateSql = updateSql + model.Field4.Name + " = '" + EscapeSql(model.cid) + "',";
                // frequency is the only numeric column and is written unquoted; the other four
                // values are quoted text.
                updateSql = updateSql + model.Field5.Name + " = " + model.frequency + ",";
                updateSql = updateSql + model.Field6.Name + " = '" + EscapeSql(model.accountID) + "'";

                // The escaped id in the WHERE clause picks the row; an unmatched id changes
                // nothing.
                updateSql = updateSql + " WHERE " + model.Field1.Name + " = '" + EscapeSql(model.id) + "' ";
                updateSql += ";\r\n";
            }
            // Drops the trailing "\r\n" of the last statement.
            updateSql = updateSql.Substring(0, updateSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(updateSql);
        }

        /// <summary>
        /// 修改一条记录（null按“”处理）
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static bool Update(ClassLibrary.TableStructure.CommonComInfo table)
        {
            if (table == null)
            {
                return false;
            }

            return Update(new List<ClassLibrary.TableStructure.CommonComInfo> { table });
        }

        /// <summary>
        /// 按ID查获取对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ClassLibrary.TableStructure.CommonComInfo GetById(string id)
        {
            // A missing id returns null without a query.
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }

            ClassLibrary.TableStructure.CommonComInfo Model = new ClassLibrary.TableStructure.CommonComInfo();
            Model.id = id;

            string selSql = "";

            // The Model object only supplies the table and key column names; the id itself is sent
            // as the @id parameter.
            selSql = "SELECT * FROM " + Model.TableInfo.TableName + " WHERE " + Model.Field1.Name + " = @id ;";

            SQLiteCommand comm = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sdr = null;

            try
            {
                ClassLibrary.TableStructure.CommonComInfo Model_ret = null;
                conn = SQLiteConnPool.Instance.GetConnection();

                comm = new SQLiteCommand(selSql, conn);
                comm.Parameters.AddWithValue("@id", Model.id);
                sdr = comm.ExecuteReader();
                // Every matching row overwrites Model_ret, so the last row read wins, and with no
                // match null is returned.
                while (sdr.Read())
                {
                    Model_ret = new ClassLibrary.TableStructure.CommonComInfo();
                    Model_ret.id = sdr["id"].ToString();
                    Model_ret.comCode = sdr["comCode"].ToString();
                    Model_ret.comName = sdr["comName"].ToString();
                    Model_ret.cid = sdr["cid"].ToString();
                    // frequency is parsed from text. A NULL column reads as "", which
                    // Convert.ToInt32 rejects with a FormatException that is rethrown below.
                    Model_ret.frequency = Convert.ToInt32(sdr["frequency"].ToString());
                    Model_ret.accountID = sdr["accountID"].ToString();
                }
                sdr.Close();

                return Model_ret;
            }
            catch
            {
                // Rethrows unchanged; the finally block still disposes the reader and command and
                // releases the connection.
                throw;
            }
            finally
            {
                if (sdr != null)
                {
                    sdr.Dispose();
                }
                if (comm != null)
                {
                    comm.Dispose();
                }
                // Returns the borrowed connection to the pool on every exit path.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }

        public static List<ClassLibrary.TableStructure.CommonComInfo> Get(string condition)
        {
            List<ClassLibrary.TableStructure.CommonComInfo> Model_collection = new List<ClassLibrary.TableStructure.CommonComInfo>();
            // The caller's condition is passed to SimpleSelectSQL without any check here.
            string selSql = SQLHelper.SimpleSelectSQL("CommonComInfo", condition);

            SQLiteCommand comm = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sdr = null;

            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();

                comm = new SQLiteCommand(selSql, conn);
                sdr = comm.ExecuteReader();
                while (sdr.Read())
                {
                    ClassLibrary.TableStructure.CommonComInfo Model = new ClassLibrary.TableStructure.CommonComInfo();

                    Model.id = sdr["id"].ToString();
                    Model.comCode = sdr["comCode"].ToString();
                    Model.comName = sdr["comName"].ToString();
                    Model.cid = sdr["cid"].ToString();
                    Model.frequency = Convert.ToInt32(sdr["frequency"].ToString());
                    Model.accountID = sdr["accountID"].ToString();

                    Model_collection.Add(Model);
                }
                sdr.Close();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (sdr != null)
                {
                    sdr.Dispose();
                }
                if (comm != null)
                {
                    comm.Dispose();
                }

                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }

            // No rows yields null rather than an empty list.
            if (Model_collection.Count > 0)
            {
                return Model_collection;
            }
            else
            {
                return null;
            }
        }

        private static string EscapeSql(string value)
        {
            // Makes a string fit between single quotes by doubling each one, so it's becomes
            // it''s; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
