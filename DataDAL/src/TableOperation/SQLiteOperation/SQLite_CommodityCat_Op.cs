/*
 * Maps CommodityCat objects to and from a SQLite table through static methods that build SQL text
 * and hand it off. The write methods (Add, Delete, Update) turn a list into one batch of
 * statements and run it with a single SQLBaseOption.WriteExecuteSql call. Before each string value
 * is inlined, EscapeSql doubles its single quotes. The one-object overloads wrap their argument in
 * a one-item list and reuse the list path. The read methods borrow a connection from
 * SQLiteConnPool, copy each row column by column onto a new object, and give the connection back
 * in finally, rethrowing any error to the caller.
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
    public class SQLite_CommodityCat_Op
    {
        /// <summary>
        /// 批量增加记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Add(List<ClassLibrary.TableStructure.CommodityCat> list)
        {
            // A null or empty list is refused with false before any SQL is built, so a false
            // result does not by itself show that the database was reached.
            if (list == null || list.Count <= 0)
            {
                return false;
            }

            StringBuilder insertSql = new StringBuilder();
            foreach (ClassLibrary.TableStructure.CommodityCat model in list)
            {
                // Each object becomes its own INSERT ending in ';'. The column list comes from
                // TableInfo.Fields and the values come from GetAllValues. SQL pairs columns and
                // values by position, so both must list the fields in the same order. No newline
                // is appended here, so this batch needs no trimming afterwards.
                insertSql.Append("INSERT INTO " + model.TableInfo.TableName + " ( " + SQLHelper.FieldsString(model.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + model.GetAllValues() + " ) ;");
            }

            // The whole batch goes out in one call, and that call's bool is returned unchanged.
            return SQLBaseOption.WriteExecuteSql(insertSql.ToString());
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static bool Add(ClassLibrary.TableStructure.CommodityCat table)
        {
            if (table == null)
            {
                return false;
            }

            // Reuses the list path, so a single record gets the same SQL and the same result as a
            // one-item batch.
            return Add(new List<ClassLibrary.TableStructure.CommodityCat> { table });
        }

        /// <summary>
        /// 批量删除记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Delete(List<ClassLibrary.TableStructure.CommodityCat> list)
        {
            if (list == null || list.Count <= 0)
            {
                return false;
            }

            string deleteSql = "";
            foreach (ClassLibrary.TableStructure.CommodityCat model in list)
            {
                // Rows are matched on the key column named by Field1, with the id quoted and
                // escaped. For example, id "a'1" gives the clause = 'a''1'.
                deleteSql = deleteSql + "DELETE FROM " + model.TableInfo.TableName + " WHERE " + model.Field1.Name + " = '" + EscapeSql(model.id) + "' ";
                deleteSql += ";\r\n";
            }
            // Every statement ends with ";\r\n", and this cuts the last two characters. For ids
            // "a" and "b", the batch therefore ends "... = 'b' ;" with no trailing newline. The
            // list is known to be non-empty here, so the string is always long enough.
            deleteSql = deleteSql.Substring(0, deleteSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(deleteSql);
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static bool Delete(ClassLibrary.TableStructure.CommodityCat table)
        {
            if (table == null)
            {
                return false;
            }

            return Delete(new List<ClassLibrary.TableStructure.CommodityCat> { table });
        }

        /// <summary>
        /// Deletes by a caller-written condition on the literal table name "CommodityCat". The
        /// condition text goes to SimpleDeleteSQL as given. A null or empty condition returns
        /// false, so no delete is ever built here without one.
        /// </summary>
        public static bool Delete(string condition)
        {
            if (String.IsNullOrEmpty(condition))
            {
                return false;
            }

            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("CommodityCat", condition));
        }

        /// <summary>
        /// 批量修改记录（null按“”处理）
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Update(List<ClassLibrary.TableStructure.CommodityCat> list)
        {
            if (list == null || list.Count <= 0)
            {
                return false;
            }

            string updateSql = "";
            foreach (ClassLibrary.TableStructure.CommodityCat model in list)
            {
                // Null strings are replaced by "" on the caller's own objects, so after Update
                // those properties read "" rather than null. EscapeSql passes null through, and C#
                // string concatenation renders null as nothing, so in the SQL a null would come
                // out as '' either way.
                if (model.parentId == null)
                {
                    model.parentId = "";
                }
                if (model.name == null)
                {
                    model.name = "";
                }
                if (model.icon == null)
                {
                    model.icon = "";
                }
                if (model.remark == null)
                {
                    model.remark = "";
                }
                if (model.createTime == null)
                {
                    model.createTime = "";
                }
                if (model.updateTime == null)
                {
                    model.updateTime = "";
                }
                if (model.accountID == null)
                {
                    model.accountID = "";
                }
                // One UPDATE per object sets every column except the key. Field2 to Field12 supply
                // the column names in the order the properties are written below.
                updateSql = updateSql + "UPDATE " + model.TableInfo.TableName + " SET ";
                updateSql = updateSql + model.Field2.Name + " = '" + EscapeSql(model.parentId) + "',";
                updateSql = updateSql + model.Field3.Name + " = '" + EscapeSql(model.name) + "',";
                // status, sortOrder, isParent and frequency are numbers and go in unquoted; every
                // text value is quoted and escaped.
                updateSql = updateSql + model.Field4.Name + " = " + model.status + ",";
                updateSql = updateSql + model.Field5.Name + " = " + model.sortOrder + ",";
                updateSql = updateSql + model.Field6.Name + " = " + model.isParent + ",";
                updateSql = updateSql + model.Field7.Name + " = '" + EscapeSql(model.icon) + "',";
                updateSql = updateSql + model.Field8.Name + " = '" + EscapeSql(model.remark) + "',";
                updateSql = updateSql + model.Field9.Name + " = '" + EscapeSql(model.createTime) + "',";
                updateSql = updateSql + model.Field10.Name + " = '" + EscapeSql(model.updateTime) + "',";
                updateSql = updateSql + model.Field11.Name + " = '" + EscapeSql(model.accountID) + "',";
                // The last assignment has no trailing comma because the WHERE clause follows
                // directly.
                updateSql += model.Field12.Name + " = " + model.frequency;

                // The key itself is never changed; it only selects the row. An object whose id
                // matches no row therefore updates nothing.
                updateSql = updateSql + " WHERE " + model.Field1.Name + " = '" + EscapeSql(model.id) + "' ";
                updateSql += ";\r\n";
            }
            // Cuts the final ";\r\n" down to ";", just as Delete does.
            updateSql = updateSql.Substring(0, updateSql.Length - 2);

            return SQLBaseOption.WriteExecuteSql(updateSql);
        }

        /// <summary>
        /// 修改一条记录（null按“”处理）
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static bool Update(ClassLibrary.TableStructure.CommodityCat table)
        {
            if (table == null)
            {
                return false;
            }

            return Update(new List<ClassLibrary.TableStructure.CommodityCat> { table });
        }

        /// <summary>
        /// 按ID查获取对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ClassLibrary.TableStructure.CommodityCat GetById(string id)
        {
            // A null or empty id returns null without touching the database, which callers see the
            // same way as a miss.
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }

            // This object is built only to supply the table name and the key column name for the
            // query text.
            ClassLibrary.TableStructure.CommodityCat Model = new ClassLibrary.TableStructure.CommodityCat();
            Model.id = id;

            string selSql = "";

            // Unlike the write methods, this query passes the id as the @id parameter, so the id
            // needs no escaping.
            selSql = "SELECT * FROM " + Model.TableInfo.TableName + " WHERE " + Model.Field1.Name + " = @id ;";

            SQLiteCommand comm = null;
            SQLiteConnection conn = null;
            SQLiteDataReader sdr = null;

            try
            {
                ClassLibrary.TableStructure.CommodityCat Model_ret = null;
                conn = SQLiteConnPool.Instance.GetConnection();

                comm = new SQLiteCommand(selSql, conn);
                comm.Parameters.AddWithValue("@id", Model.id);
                sdr = comm.ExecuteReader();
                // Each matching row replaces Model_ret, so if several rows share the id, the last
                // one read is returned. If no row matches, the result stays null.
                while (sdr.Read())
                {
                    Model_ret = new ClassLibrary.TableStructure.CommodityCat();
                    // Columns are read by literal names, not through the FieldN names used for
                    // writing, so a renamed column must be changed in both places.
                    Model_ret.id = sdr["id"].ToString();
                    Model_ret.parentId = sdr["parentId"].ToString();
                    Model_ret.name = sdr["name"].ToString();
                    // Integers are parsed from the column's text form. A NULL column yields ""
                    // there, Convert.ToInt32("") throws a FormatException, and the catch below
                    // rethrows it.
                    Model_ret.status = Convert.ToInt32(sdr["status"].ToString());
                    Model_ret.sortOrder = Convert.ToInt32(sdr["sortOrder"].ToString());
                    Model_ret.isParent = Convert.ToInt32(sdr["isParent"].ToString());
                    Model_ret.icon = sdr["icon"].ToString();
                    Model_ret.remark = sdr["remark"].ToString();
                    Model_ret.createTime = sdr["createTime"].ToString();
                    Model_ret.updateTime = sdr["updateTime"].ToString();
                    Model_ret.accountID = sdr["accountID"].ToString();
                    Model_ret.frequency = Convert.ToInt32(sdr["frequency"].ToString());
                }
                sdr.Close();

                return Model_ret;
            }
            catch
            {
                // The catch adds nothing. The bare throw keeps the original stack, and finally
                // still runs.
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

                // The pooled connection is handed back on both the success and the exception
                // paths, after the reader and command are disposed.
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
        }

        public static List<ClassLibrary.TableStructure.CommodityCat> Get(string condition)
        {
            List<ClassLibrary.TableStructure.CommodityCat> Model_collection = new List<ClassLibrary.TableStructure.CommodityCat>();
            // The condition is not checked here; it goes to SimpleSelectSQL unchanged, together
            // with the literal table name.
            string selSql = SQLHelper.SimpleSelectSQL("CommodityCat", condition);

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
                    ClassLibrary.TableStructure.CommodityCat Model = new ClassLibrary.TableStructure.CommodityCat();

                    Model.id = sdr["id"].ToString();
                    Model.parentId = sdr["parentId"].ToString();
                    Model.name = sdr["name"].ToString();
                    Model.status = Convert.ToInt32(sdr["status"].ToString());
                    Model.sortOrder = Convert.ToInt32(sdr["sortOrder"].ToString());
                    Model.isParent = Convert.ToInt32(sdr["isParent"].ToString());
                    Model.icon = sdr["icon"].ToString();
                    Model.remark = sdr["remark"].ToString();
                    Model.createTime = sdr["createTime"].ToString();
                    Model.updateTime = sdr["updateTime"].ToString();
                    Model.accountID = sdr["accountID"].ToString();
                    Model.frequency = Convert.ToInt32(sdr["frequency"].ToString());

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

            // An empty result becomes null, not an empty list, so callers must test for null
            // before iterating.
            if (Model_collection.Count > 0)
            {
                return Model_collection;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Doubles each single quote so that a value can sit inside '...' in SQL text; for example,
        /// it's becomes it''s. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
