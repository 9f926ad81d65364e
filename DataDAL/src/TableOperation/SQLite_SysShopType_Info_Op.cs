/*
 * Builds SQL text for the SysShopType_Info table and runs it against SQLite, covering batch
 * insert, delete by key, delete by condition, update of the name column, and reads by key, by
 * condition or of the whole table. Writes join one statement per list item into a single string.
 * That string goes to SQLBaseOption.WriteExecuteSql, whose bool result is returned. Reads borrow a
 * connection from SQLiteConnPool.Instance and map the ShopTypeID and ShopTypeName columns onto
 * SysShopType_Info objects. Every failure path logs through LogHelper.WriteError with the current
 * file, method and line, then returns a default value (false, an empty object or null) rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using ClassLibrary;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;
using DataDAL.Utilities;

using System.Data.SqlClient;
using System.Data.SQLite;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// SQLite版本数据库操作类
    /// </summary>
    public class SQLite_SysShopType_Info_Op
    {
        /// <summary>
        /// Shared instance, created on the first read of Instance and reused afterwards; the class
        /// itself holds no other state.
        /// </summary>
        private static SQLite_SysShopType_Info_Op instance;
        public static SQLite_SysShopType_Info_Op Instance
        {
            get 
            {
                if (instance == null) { instance = new SQLite_SysShopType_Info_Op(); }
                return instance;
            }
        }

        /// <summary>
        /// 新增SysShopType_Info表中的数据
        /// </summary>
        /// <param name="List_SysShopType_Info">资源信息列表</param>
        /// <returns>True：成功 False：失败</returns>
        public bool AddSysShopTypeInfo(List<SysShopType_Info> List_SysShopType_Info)
        {
            // A null or empty list is rejected before any SQL is built, so WriteExecuteSql is
            // never called with an empty string.
            if (List_SysShopType_Info == null || List_SysShopType_Info.Count <= 0)
            {
                // A StackFrame built with file info gives the current file name, method name and
                // line number, which form the location prefix of the log entry.
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlStr = "";
            // Each item adds one statement ending in ";\r\n". Afterwards the last two characters
            // are cut off, so a two-item batch ends "...;\r\nINSERT ... ( ... ) ;" with no
            // trailing line break.
            foreach (SysShopType_Info info in List_SysShopType_Info)
            {
                // The column list comes from SQLHelper.FieldsString over the item's own
                // TableInfo.Fields, and the values come from GetAllValues. Both must list columns
                // in the same order for the values to land in the right columns.
                sqlStr += "INSERT INTO " + info.TableInfo.TableName + " ( " + SQLHelper.FieldsString(info.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + info.GetAllValues() + " ) ;\r\n";
            }
            //去掉最后一个换号行
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 2);

            // The whole batch is sent as one string, and only the single bool result reports the
            // outcome for all items together.
            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }

        /// <summary>
        /// 删除SysShopType_Info表中的数据
        /// </summary>
        /// <param name="List_SysShopType_Info">资源信息列表</param>
        /// <returns>True：成功 False：失败</returns>
        public bool DeleteSysShopTypeInfo(List<SysShopType_Info> List_SysShopType_Info)
        {
            if (List_SysShopType_Info == null || List_SysShopType_Info.Count <= 0)
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlStr = "";
            foreach (SysShopType_Info info in List_SysShopType_Info)
            {
                // Each row is matched on the column named by Field1 against ShopTypeID. The ID is
                // written as a bare number with no quotes, so no other field of the item affects
                // which row goes.
                sqlStr += "DELETE FROM " + info.TableInfo.TableName + " WHERE " + info.Field1.Name + " = " + info.ShopTypeID.ToString() + ";\r\n";
            }
            //去掉最后一个换号行
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 2);

            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }

        /// <summary>
        /// Deletes with caller-supplied condition text on the SysShopType_Info table. Null or empty
        /// text is refused, so this method never builds a delete without a condition.
        /// </summary>
        public bool DeleteSysShopTypeInfo(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            string sqlStr = SQLHelper.SimpleDeleteSQL("SysShopType_Info", condition);

            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }

        /// <summary>
        /// 更新SysShopType_Info表中的数据
        /// </summary>
        /// <param name="List_SysShopType_Info">资源信息列表</param>
        /// <returns>True：成功 False：失败</returns>
        public bool UpdateSysShopTypeInfo(List<SysShopType_Info> List_SysShopType_Info)
        {
            if (List_SysShopType_Info == null || List_SysShopType_Info.Count <= 0)
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlStr = "";
            foreach (SysShopType_Info info in List_SysShopType_Info)
            {
                // Single quotes are doubled so the name can sit inside a quoted SQL literal; for
                // example O'Neil becomes 'O''Neil'. A null name joins as an empty string, so the
                // column is set to ''.
                string shopTypeName = info.ShopTypeName == null ? null : info.ShopTypeName.Replace("'", "''");
                sqlStr += "UPDATE " + info.TableInfo.TableName + " SET ";
                // Only the column named by Field2 is written; the key column is used in the WHERE
                // clause and is never changed.
                sqlStr += info.Field2.Name + " = '" + shopTypeName + "'";
                sqlStr += " WHERE " + info.Field1.Name + " = " + info.ShopTypeID.ToString() + " ;\r\n";
            }
            //去掉最后一个换号行
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 2);

            return SQLBaseOption.WriteExecuteSql(sqlStr);
        }

        /// <summary>
        /// Looks up one row by the ShopTypeID of the argument and returns a new object, never null.
        /// With a null argument, a missing row or a failed query, ShopTypeName keeps whatever
        /// default SysShopType_Info sets.
        /// </summary>
        public SysShopType_Info GetSysShopTypeInfoByID(SysShopType_Info input_sysshoptype_info)
        {
            SysShopType_Info info = new SysShopType_Info();

            if (input_sysshoptype_info == null)
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return info;
            }
            // Only the ID is copied from the input; every other value on the result comes from the
            // database.
            info.ShopTypeID = input_sysshoptype_info.ShopTypeID;

            string sqlStr = "";
            sqlStr = "SELECT * FROM " + info.TableInfo.TableName + " WHERE " + info.Field1.Name + " = " + info.ShopTypeID.ToString() + ";";

            SQLiteCommand sqlcom = null;
            SQLiteConnection sqlconn = null;
            SQLiteDataReader sqldr = null;

            try
            {
                sqlconn = SQLiteConnPool.Instance.GetConnection();
                sqlcom = new SQLiteCommand(sqlStr, sqlconn);
                sqldr = sqlcom.ExecuteReader();
                // If more than one row matches, each overwrites the name, so the last row read
                // wins.
                while (sqldr.Read())
                {
                    info.ShopTypeName = sqldr["ShopTypeName"].ToString();
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                // Errors are logged and swallowed, so the caller cannot tell a failed query from a
                // row that was not found.
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
            }
            finally
            {
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }
                if (sqlcom != null)
                {
                    sqlcom.Dispose();
                }
                // The connection goes back to the pool even when GetConnection threw and sqlconn
                // is still null.
                SQLiteConnPool.Instance.ReleaseConnection(sqlconn);
            }

            return info;
        }

        /// <summary>
        /// 根据条件，查询结果
        /// </summary>
        public List<SysShopType_Info> GetSysShopTypeInfo(string condition)
        {
            List<SysShopType_Info> List_Info = new List<SysShopType_Info>();

            // The condition goes unchanged to SQLHelper.SimpleSelectSQL; it is not checked here
            // for null or empty.
            string sqlStr = SQLHelper.SimpleSelectSQL("SysShopType_Info", condition);

            SQLiteCommand sqlcom = null;
            SQLiteConnection sqlconn = null;
            SQLiteDataReader sqldr = null;

            try
            {
                sqlconn = SQLiteConnPool.Instance.GetConnection();
                sqlcom = new SQLiteCommand(sqlStr, sqlconn);
                sqldr = sqlcom.ExecuteReader();
                while (sqldr.Read())
                {
                    SysShopType_Info info = new SysShopType_Info();
                    // ShopTypeID is read through its string form. A value that is not a whole
                    // number throws, which the catch below logs. Rows added before that point stay
                    // in the list.
                    info.ShopTypeID = Convert.ToInt32(sqldr["ShopTypeID"].ToString());
                    info.ShopTypeName = sqldr["ShopTypeName"].ToString();
                    List_Info.Add(info);
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
            }
            finally
            {
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }
                if (sqlcom != null)
                {
                    sqlcom.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(sqlconn);
            }

            // No rows and a failed query both come back as null rather than an empty list, so
            // callers must check for null. If a failure happens after some rows were read, that
            // partial list is returned.
            if (List_Info.Count > 0)
            {
                return List_Info;
            }
            return null;
        }

        /// <summary>
        /// 获取所有的店面类型
        /// </summary>
        public List<SysShopType_Info> GetAllSysShopTypeInfo()
        {
            List<SysShopType_Info> List_Info = new List<SysShopType_Info>();

            string sqlStr = "";
            // Uses the same row mapping as GetSysShopTypeInfo, but the SQL comes from
            // SQLHelper.AllSelectSQL with no condition.
            sqlStr = SQLHelper.AllSelectSQL("SysShopType_Info");

            SQLiteCommand sqlcom = null;
            SQLiteConnection sqlconn = null;
            SQLiteDataReader sqldr = null;

            try
            {
                sqlconn = SQLiteConnPool.Instance.GetConnection();
                sqlcom = new SQLiteCommand(sqlStr, sqlconn);
                sqldr = sqlcom.ExecuteReader();
                while (sqldr.Read())
                {
                    SysShopType_Info info = new SysShopType_Info();
                    info.ShopTypeID = Convert.ToInt32(sqldr["ShopTypeID"].ToString());
                    info.ShopTypeName = sqldr["ShopTypeName"].ToString();
                    List_Info.Add(info);
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                StackFrame sf = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
            }
            finally
            {
                if (sqldr != null)
                {
                    sqldr.Dispose();
                }
                if (sqlcom != null)
                {
                    sqlcom.Dispose();
                }
                // Reader and command are disposed before the connection is handed back, and only
                // if they were created.
                SQLiteConnPool.Instance.ReleaseConnection(sqlconn);
            }

            // As in GetSysShopTypeInfo, an empty table or a failed read returns null.
            if (List_Info.Count > 0)
            {
                return List_Info;
            }
            return null;
        }
    }
}
