/*
 * Reads and writes ScrCapLocInf rows in the capture database. Add, Update and the list form of
 * Delete join one SQL statement per item into a single script, trim its tail and pass it to
 * SQLBaseOption.CapDBWriteExecuteSql, returning that call's bool. A null or empty list is logged
 * and returns false without touching the database. GetByID and GetByWhere borrow a connection from
 * the CapDBConnPool singleton, map rows into new objects and hand the connection back in finally.
 * Text values are embedded as quoted literals through EscapeSql, while GetByID binds its key as a
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ClassLibrary.CapTable;
using ClassLibrary.Utilities;
using System.Data.SQLite;

using DataDAL.Utilities.CapInfoDBPool;

namespace DataDAL.TableOperation.CapDBOperation
{
    public class CapDB_ScrCapLocInf_Op
    {
        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted literal, e.g. O'Neil
        /// becomes O''Neil. Null passes through, and the surrounding concatenation then yields an
        /// empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

         /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="List_ScrCapLocInf"></param>
        /// <returns></returns>
        public bool Add(List<ScrCapLocInf> List_ScrCapLocInf)
        {
            if (List_ScrCapLocInf == null || List_ScrCapLocInf.Count <= 0)
            {
                // Builds a frame with file information so the log names the source file, method
                // and line; without debug symbols the file name is null and the line is 0.
                StackFrame frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()),
                    string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strsql = "";
            foreach (var item in List_ScrCapLocInf)
            {
                // Column list comes from FieldsString in SIMPLE form and values from GetAllValues,
                // so both must list the columns in the same order. Each statement ends with "
                // ;\r\n".
                strsql += "INSERT INTO " + item.TableInfo.TableName + " ( " + DataDAL.Utilities.SQLHelper.FieldsString(item.TableInfo.Fields, Utilities.DBFieldTypes.SIMPLE) + " ) VALUES ( " + item.GetAllValues() + " ) ;\r\n";
            }
            // Drops the final "\r\n", so a two-item script ends "...) ;" instead of with a line
            // break.
            strsql = strsql.Substring(0, strsql.Length - 2);
            // Both items go to the database as one script; the result is whatever
            // CapDBWriteExecuteSql reports for the whole batch.
            return Utilities.SQLBaseOption.CapDBWriteExecuteSql(strsql);
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="List_ScrCapLocInf"></param>
        /// <returns></returns>
        public bool Delete(List<ScrCapLocInf> List_ScrCapLocInf)
        {
            if (List_ScrCapLocInf == null || List_ScrCapLocInf.Count <= 0)
            {
                StackFrame frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()),
                    string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strsql = "";
            foreach (var item in List_ScrCapLocInf)
            {
                // Rows are matched only on Field1 against the item's ID; the other properties of
                // the item are ignored.
                strsql += "DELETE FROM " + item.TableInfo.TableName + " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.ID) + "';\r\n ";
            }
            strsql = strsql.Substring(0, strsql.Length - 2);
            return Utilities.SQLBaseOption.CapDBWriteExecuteSql(strsql);
        }
        /// <summary>
        /// 批量删除，根据条件
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public bool Delete(String condition)
        {
            // A null or empty condition is rejected before any SQL is built.
            if (string.IsNullOrEmpty(condition))
            {
                 StackFrame frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()),
                    string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
             // The table name is the literal "ScrCapLocInf", and the condition is passed to
             // SimpleDeleteSQL unchanged.
             return Utilities.SQLBaseOption.CapDBWriteExecuteSql(Utilities.SQLHelper.SimpleDeleteSQL("ScrCapLocInf", condition));
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="List_ScrCapLocInf"></param>
        /// <returns></returns>
        public bool Update(List<ScrCapLocInf> List_ScrCapLocInf)
        {
            if (List_ScrCapLocInf == null || List_ScrCapLocInf.Count <= 0)
            {
                StackFrame frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()),
                    string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string strsql = "";
            foreach (var item in List_ScrCapLocInf)
            {
                // For each item this yields "UPDATE table SET f2 = 'a',...,f7 = 'w',f8 = 2,f9 = 5
                // WHERE f1 = 'id' ;\r\n"; fields 2 to 7 are quoted text, while Hierarchy and SeqNO
                // are written as bare numbers.
                strsql += "UPDATE " + item.TableInfo.TableName + " SET ";
                strsql += item.Field2.Name + " = '" + EscapeSql(item.AccountID) + "',";
                strsql += item.Field3.Name + " = '" + EscapeSql(item.ShopID) + "',";
                strsql += item.Field4.Name + " = '" + EscapeSql(item.ClientID) + "',";
                strsql += item.Field5.Name + " = '" + EscapeSql(item.ControlID) + "',";
                strsql += item.Field6.Name + " = '" + EscapeSql(item.ClassName) + "',";
                strsql += item.Field7.Name + " = '" + EscapeSql(item.WindowName) + "',";
                strsql += item.Field8.Name + " = " + item.Hierarchy + ",";
                strsql += item.Field9.Name + " = " + item.SeqNO;
                strsql += " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.ID) + "' ;\r\n";

            }
            // Trims the last "\r\n", leaving the script ending in " ;".
            strsql = strsql.Substring(0, strsql.Length - 2);
            return Utilities.SQLBaseOption.CapDBWriteExecuteSql(strsql);
        }

        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="input_scrcaplocinf"></param>
        /// <returns></returns>
        public ScrCapLocInf GetByID(ScrCapLocInf input_scrcaplocinf)
        {
            ScrCapLocInf scrcaplocinf = new ScrCapLocInf();
            // Only ID is required; any other values on the input object are not used in the
            // lookup.
            if (input_scrcaplocinf == null || string.IsNullOrEmpty(input_scrcaplocinf.ID))
            {
                StackFrame frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()),
                    string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }
            scrcaplocinf.ID = input_scrcaplocinf.ID;

            string strsql = "";
            // The ID is bound through the @ID parameter rather than concatenated into the text.
            strsql = "SELECT * FROM " + scrcaplocinf.TableInfo.TableName + " WHERE " + scrcaplocinf.Field1.Name + " = @ID;";



            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = CapDBConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strsql, conn);
                cmd.Parameters.AddWithValue("@ID", scrcaplocinf.ID);

                reader = cmd.ExecuteReader();
                // If several rows match, the last one's values remain. If none match, the returned
                // object carries only the ID plus whatever the ScrCapLocInf constructor sets.
                while (reader.Read())
                {
                    scrcaplocinf.AccountID = reader["AccountID"].ToString();
                    scrcaplocinf.ShopID = reader["ShopID"].ToString();
                    scrcaplocinf.ClientID = reader["ClientID"].ToString();
                    scrcaplocinf.ControlID = reader["ControlID"].ToString();
                    scrcaplocinf.ClassName = reader["ClassName"].ToString();
                    scrcaplocinf.WindowName = reader["WindowName"].ToString();
                    // A NULL column becomes "" via ToString, and Convert.ToInt32("") throws, which
                    // the catch turns into a null result.
                    scrcaplocinf.Hierarchy = Convert.ToInt32(reader["Hierarchy"].ToString());
                    scrcaplocinf.SeqNO = Convert.ToInt32(reader["SeqNO"].ToString());
                }
                reader.Close();

                return scrcaplocinf;
            }
            catch
            {
                // Returns null without logging, so a database or conversion error looks the same
                // as invalid input to the caller.
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                // The connection is handed back on every path, including the early return inside
                // try and the error path.
                CapDBConnPool.Instance.ReleaseConnection(conn);
            }
        }
        /// <summary>
        /// 根据条件获得数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public List<ScrCapLocInf> GetByWhere(String condition)
        {
            List<ScrCapLocInf> list_scrcaplocinf = new List<ScrCapLocInf>();

            // The condition is passed to SimpleSelectSQL as given; whatever it builds is run
            // directly.
            string strsql = Utilities.SQLHelper.SimpleSelectSQL("ScrCapLocInf", condition);

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = CapDBConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(strsql, conn);

                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    ScrCapLocInf scrcaplocinf = new ScrCapLocInf();
                    // Unlike GetByID, the ID is read from each row because the query may return
                    // many.
                    scrcaplocinf.ID = reader["ID"].ToString();
                    scrcaplocinf.AccountID = reader["AccountID"].ToString();
                    scrcaplocinf.ShopID = reader["ShopID"].ToString();
                    scrcaplocinf.ClientID = reader["ClientID"].ToString();
                    scrcaplocinf.ControlID = reader["ControlID"].ToString();
                    scrcaplocinf.ClassName = reader["ClassName"].ToString();
                    scrcaplocinf.WindowName = reader["WindowName"].ToString();
                    scrcaplocinf.Hierarchy = Convert.ToInt32(reader["Hierarchy"].ToString());
                    scrcaplocinf.SeqNO = Convert.ToInt32(reader["SeqNO"].ToString());


                    list_scrcaplocinf.Add(scrcaplocinf);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // Any read or conversion error is logged with its message, and the method returns
                // null after finally releases the connection.
                StackFrame frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()),
                    string.Format(" {0} ", ex.Message));
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                CapDBConnPool.Instance.ReleaseConnection(conn);
            }

            // Zero rows return null rather than an empty list, so callers get null both for no
            // matches and for an error.
            if (list_scrcaplocinf.Count > 0)
            {
                return list_scrcaplocinf;
            }
            else
            {
                return null;
            }
        }
    }
}
