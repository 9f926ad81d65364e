/*
 * Offers instance methods to create, read, update and delete PrtformatInfo rows in the CapDB
 * SQLite database, with single-object overloads that reuse the list versions. Writes concatenate
 * one batch of INSERT, DELETE or UPDATE text, quoting string values through EscapeSql, and return
 * the boolean from SQLBaseOption.CapDBWriteExecuteSql. Reads borrow a pooled connection from
 * CapInfoDBPool.CapDBConnPool, bind the PrtID key as a parameter for single lookups, copy named
 * columns into PrtformatInfo objects, and release the connection in finally. The class has no
 * fields, so an instance is only a handle for calling the methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data.SqlClient;
using DataDAL.Utilities;
using CapInfoDBPool = DataDAL.Utilities.CapInfoDBPool;
using ClassLibrary.Utilities;
using ClassLibrary.CapTable;

namespace DataDAL.TableOperation.CapDBOperation
{
    public class CapDB_PrtformatInfo_Op
    {
        #region ==接口III操作==

        /// <summary>
        /// 添加记录
        /// </summary>
        public bool Add(List<PrtformatInfo> List_PrtformatInfo)
        {
            // Null or empty input is logged and rejected before any SQL is built.
            if (List_PrtformatInfo == null || List_PrtformatInfo.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlstr = "";

            foreach (PrtformatInfo item in List_PrtformatInfo)
            {
                // One INSERT per item, with columns from TableInfo's simple fields and values from
                // GetAllValues; each statement ends in " ;\r\n", so the trim below drops only the
                // last line break.
                sqlstr += "INSERT INTO " + item.TableInfo.TableName + " ( " + SQLHelper.FieldsString(item.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + item.GetAllValues() + " ) ;\r\n";
            }
            sqlstr = sqlstr.Substring(0, sqlstr.Length - 2);

            return SQLBaseOption.CapDBWriteExecuteSql(sqlstr);
        }

        /// <summary>
        /// 添加记录重载
        /// </summary>
        public bool Add(PrtformatInfo prtformatInfo)
        {
            // The single-item overload wraps the object in a one-element list and calls the list
            // version, so both paths build the same SQL; the logged text still mentions count<=0.
            if (prtformatInfo == null)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            List<PrtformatInfo> List_PrtformatInfo = new List<PrtformatInfo>();
            List_PrtformatInfo.Add(prtformatInfo);

            return Add(List_PrtformatInfo);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        public bool Delete(List<PrtformatInfo> List_PrtformatInfo)
        {
            if (List_PrtformatInfo == null || List_PrtformatInfo.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlstr = "";

            // Only PrtID is matched, against the Field1 column; the item's other properties play
            // no part in the delete.
            foreach (PrtformatInfo item in List_PrtformatInfo)
            {
                sqlstr += "DELETE FROM " + item.TableInfo.TableName + " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.PrtID) + "';\r\n ";
            }
            // Statements end with ";\r\n ", four characters, so removing two leaves ";\r" after
            // the last statement.
            sqlstr = sqlstr.Substring(0, sqlstr.Length - 2);

            return SQLBaseOption.CapDBWriteExecuteSql(sqlstr);
        }

        /// <summary>
        /// 删除记录重载
        /// </summary>
        public bool Delete(PrtformatInfo prtformatInfo)
        {
            // Like the Add overload, this wraps the object in a list so a single delete runs
            // through the same batch path.
            if (prtformatInfo == null)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            List<PrtformatInfo> List_PrtformatInfo = new List<PrtformatInfo>();
            List_PrtformatInfo.Add(prtformatInfo);

            return Delete(List_PrtformatInfo);
        }

        /// <summary>
        /// 删除重载 (依据条件删除)
        /// </summary>
        /// <param name="condition">条件格式"ID1 = '1111' AND ID2 = '222' AND..."</param>
        /// <returns></returns>
        public bool Delete(string condition)
        {
            // The condition reaches SimpleDeleteSQL unchanged, with no escaping here, against the
            // fixed table name PrtformatInfo; any values in it must already be quoted.
            if (String.IsNullOrEmpty(condition))
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            string sqlstr = SQLHelper.SimpleDeleteSQL("PrtformatInfo", condition);

            return SQLBaseOption.CapDBWriteExecuteSql(sqlstr);
        }

        /// <summary>
        /// 更新PrtformatInfo(包括修改关键字)
        /// </summary>
        public bool Update(List<PrtformatInfo> List_PrtformatInfo)
        {
            if (List_PrtformatInfo == null || List_PrtformatInfo.Count <= 0)
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string sqlstr = "";              //SQL语句

            // Each item yields an UPDATE setting Field2 to Field11 from the matching properties,
            // while Field1 is matched against PrtID only in the WHERE clause, so the stored key
            // itself is not changed.
            foreach (PrtformatInfo item in List_PrtformatInfo)
            {
                sqlstr += "UPDATE " + item.TableInfo.TableName + " SET ";

                // Every value is written as a quoted literal; a null property stays null through
                // EscapeSql and concatenates as an empty string, giving '' in the column.
                sqlstr += item.Field2.Name + " = '" + EscapeSql(item.AccountID) + "',";
                sqlstr += item.Field3.Name + " = '" + EscapeSql(item.ShopID) + "',";
                sqlstr += item.Field4.Name + " = '" + EscapeSql(item.ClientID) + "',";
                sqlstr += item.Field5.Name + " = '" + EscapeSql(item.HdTlDlmter) + "',";
                sqlstr += item.Field6.Name + " = '" + EscapeSql(item.BodyDlmter) + "',";
                sqlstr += item.Field7.Name + " = '" + EscapeSql(item.CreateBy) + "',";
                sqlstr += item.Field8.Name + " = '" + EscapeSql(item.CreateTime) + "',";
                sqlstr += item.Field9.Name + " = '" + EscapeSql(item.LstEditBy) + "',";
                sqlstr += item.Field10.Name + " = '" + EscapeSql(item.LstEditTime) + "',";
                sqlstr += item.Field11.Name + " = '" + EscapeSql(item.PrtFomtType) + "'";

                sqlstr += " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.PrtID) + "' ;\r\n";
            }
            // The list is non-empty, so the string always ends in " ;\r\n" and is never shorter
            // than the two characters being removed.
            sqlstr = sqlstr.Substring(0, sqlstr.Length - 2);
            return SQLBaseOption.CapDBWriteExecuteSql(sqlstr);
        }

        /// <summary>
        /// 查询PrtformatInfo(依据关键字)
        /// </summary>
        public PrtformatInfo GetByID(PrtformatInfo input_prtformatinfo)
        {
            // The result object is created before validation and filled in place; only PrtID is
            // copied from the input, and the table name and key field come from this new object's
            // own metadata.
            PrtformatInfo output_prtFormatInfo = new PrtformatInfo();
            if (input_prtformatinfo == null || string.IsNullOrEmpty(input_prtformatinfo.PrtID))
            {
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }
            output_prtFormatInfo.PrtID = input_prtformatinfo.PrtID;
            string sqlstr = "";              //SQL语句

            sqlstr = "SELECT * FROM " + output_prtFormatInfo.TableInfo.TableName + " WHERE " + output_prtFormatInfo.Field1.Name + " = @PrtID;";


            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dr = null;
            try
            {
                conn = CapInfoDBPool.CapDBConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sqlstr, conn);
                // The key is bound as the @PrtID parameter, so quotes in it need no escaping.
                cmd.Parameters.AddWithValue("@PrtID", output_prtFormatInfo.PrtID);
                dr = cmd.ExecuteReader();
                // The loop overwrites one object, so with several matching rows the last one wins;
                // with none, the method returns an object that has PrtID set and every other
                // property as a new PrtformatInfo leaves it, so a missing row is not signalled by
                // null.
                while (dr.Read())
                {
                    // DBNull values become empty strings through ToString; PrtID is not read back
                    // because it already holds the searched key.
                    output_prtFormatInfo.AccountID = dr["AccountID"].ToString();
                    output_prtFormatInfo.ShopID = dr["ShopID"].ToString();
                    output_prtFormatInfo.ClientID = dr["ClientID"].ToString();
                    output_prtFormatInfo.HdTlDlmter = dr["HdTlDlmter"].ToString();
                    output_prtFormatInfo.BodyDlmter = dr["BodyDlmter"].ToString();
                    output_prtFormatInfo.CreateBy = dr["CreateBy"].ToString();
                    output_prtFormatInfo.CreateTime = dr["CreateTime"].ToString();
                    output_prtFormatInfo.LstEditBy = dr["LstEditBy"].ToString();
                    output_prtFormatInfo.LstEditTime = dr["LstEditTime"].ToString();
                    output_prtFormatInfo.PrtFomtType = dr["PrtFomtType"].ToString();
                }
                dr.Close();
                return output_prtFormatInfo;
            }
            catch
            {
                // Any exception, a missing column name among them, yields null with no log entry,
                // unlike the other methods in this class.
                return null;
            }
            finally
            {
                // Runs on every path: the reader and command are disposed and the pooled
                // connection is handed back, so callers never hold it.
                if (dr != null)
                {
                    dr.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                CapInfoDBPool.CapDBConnPool.Instance.ReleaseConnection(conn);
            }

        }

        #endregion

        #region ==接口IV操作==

        /// <summary>
        /// 查询PrtformatInfo(依据条件)
        /// </summary>
        /// <param name="condition">condition like "ID1 = '1111' AND ID2 = '222' AND..."</param>
        /// <returns></returns>
        public List<PrtformatInfo> GetByWhere(string condition)
        {
            List<PrtformatInfo> output_list_PrtformatInfo = new List<PrtformatInfo>();
            // The condition is not checked for null here; it goes to SimpleSelectSQL unchanged
            // with the fixed table name PrtformatInfo, and no parameters are bound, so values must
            // already be quoted.
            string sqlstr = SQLHelper.SimpleSelectSQL("PrtformatInfo", condition);

            SQLiteCommand cmd = null;
            SQLiteConnection conn = null;
            SQLiteDataReader dr = null;
            try
            {
                conn = CapInfoDBPool.CapDBConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(sqlstr, conn);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Unlike GetByID, each row gets its own object, and PrtID is read from the
                    // row.
                    PrtformatInfo temp_PrtformatInfo = new PrtformatInfo();
                    temp_PrtformatInfo.PrtID = dr["PrtID"].ToString();
                    temp_PrtformatInfo.AccountID = dr["AccountID"].ToString();
                    temp_PrtformatInfo.ShopID = dr["ShopID"].ToString();
                    temp_PrtformatInfo.ClientID = dr["ClientID"].ToString();
                    temp_PrtformatInfo.HdTlDlmter = dr["HdTlDlmter"].ToString();
                    temp_PrtformatInfo.BodyDlmter = dr["BodyDlmter"].ToString();
                    temp_PrtformatInfo.CreateBy = dr["CreateBy"].ToString();
                    temp_PrtformatInfo.CreateTime = dr["CreateTime"].ToString();
                    temp_PrtformatInfo.LstEditBy = dr["LstEditBy"].ToString();
                    temp_PrtformatInfo.LstEditTime = dr["LstEditTime"].ToString();
                    temp_PrtformatInfo.PrtFomtType = dr["PrtFomtType"].ToString();
                    output_list_PrtformatInfo.Add(temp_PrtformatInfo);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the return inside catch discards rows
                // read before the failure, so a failed read gives null rather than a partial list.
                System.Diagnostics.StackFrame sf = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                CapInfoDBPool.CapDBConnPool.Instance.ReleaseConnection(conn);
            }

            // Zero matching rows and a failed read both give null, never an empty list.
            if (output_list_PrtformatInfo.Count > 0)
            {
                return output_list_PrtformatInfo;
            }
            else
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Null stays null; otherwise each single quote is doubled, so a'b becomes a''b and
            // stays inside the quoted literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
