/*
 * Provides batch insert, delete and update and two read methods for PrtColumnInfo rows in the
 * SQLite database reached through CapInfoDBPool and SQLBaseOption. Write methods build one SQL
 * text, statement by statement, and pass it once to SQLBaseOption.CapDBWriteExecuteSql, whose bool
 * they return. Read methods take a pooled connection, map each row's named columns onto
 * PrtColumnInfo, converting ColSeqNO to an integer, and release the connection in finally. Null or
 * empty arguments are logged with the caller's file, method and line before false or null is
 * returned. One PrtColumnInfo row holds one column entry with its sequence number, print flag,
 * edition and version.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SQLite;
using ClassLibrary.CapTable;
using DataDAL.Utilities;
using CapInfoDBPool = DataDAL.Utilities.CapInfoDBPool;
using ClassLibrary.Utilities;
namespace DataDAL.TableOperation.CapDBOperation
{
    public class CapDB_PrtColumnInfo_Op
    {
        /// <summary>
        /// Maps null to an empty string and doubles single quotes so text fits inside a '...'
        /// literal, for example a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Inserts all entities in one batch; the column list and GetAllValues must match in count
        /// and order.
        /// </summary>
        public bool Add(List<PrtColumnInfo> List_PrtColumnInfo)
        {
            if (List_PrtColumnInfo == null || List_PrtColumnInfo.Count <= 0)
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string mysql = "";

            foreach (PrtColumnInfo prtcolumninfo in List_PrtColumnInfo)
            {
                // Every statement ends in ";\r\n", so the two characters cut after the loop are
                // exactly the final CR and LF.
                mysql += string.Format(@"INSERT INTO {0} ( {1} ) VALUES ( {2} ) ;" + "\r\n", prtcolumninfo.TableInfo.TableName, SQLHelper.FieldsString(prtcolumninfo.TableInfo.Fields, DBFieldTypes.SIMPLE), prtcolumninfo.GetAllValues());
            }

            mysql = mysql.Substring(0, mysql.Length - 2);

            return SQLBaseOption.CapDBWriteExecuteSql(mysql);
        }
        /// <summary>
        /// Deletes each entity whose Field1 column equals its ID, in one batch.
        /// </summary>
        public bool Delete(List<PrtColumnInfo> List_PrtColumnInfo)
        {
            if (List_PrtColumnInfo == null || List_PrtColumnInfo.Count <= 0)
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string mysql = "";
            foreach (PrtColumnInfo prtcolumninfo in List_PrtColumnInfo)
            {
                // The separator here is ";\r\n " (three characters), so after the cut below the
                // final statement still ends in ";\r".
                mysql += string.Format(@"DELETE FROM {0} WHERE {1} = '{2}';" + "\r\n ", prtcolumninfo.TableInfo.TableName, prtcolumninfo.Field1.Name, SqlText(prtcolumninfo.ID));
            }
            mysql = mysql.Substring(0, mysql.Length - 2);

            return SQLBaseOption.CapDBWriteExecuteSql(mysql);
        }
        /// <summary>
        /// A null or empty condition is refused and logged; otherwise the literal table name
        /// "PrtColumnInfo" and the condition go to SQLHelper.SimpleDeleteSQL.
        /// </summary>
        public bool Delete(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            return SQLBaseOption.CapDBWriteExecuteSql(SQLHelper.SimpleDeleteSQL("PrtColumnInfo", condition));
        }
        /// <summary>
        /// Overwrites fourteen columns, Field2 through Field15, for each entity matched on Field1 =
        /// ID, all sent as one batch.
        /// </summary>
        public bool Update(List<PrtColumnInfo> List_PrtColumnInfo)
        {
            if (List_PrtColumnInfo == null || List_PrtColumnInfo.Count <= 0)
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string mysql = "";

            foreach (PrtColumnInfo prtcolumninfo in List_PrtColumnInfo)
            {
                // Edition and VersionNo are reset to "" on the caller's own objects, so the
                // entities passed in are changed even if the update fails.
                if (prtcolumninfo.Edition == null)
                {
                    prtcolumninfo.Edition = "";
                }
                if (prtcolumninfo.VersionNo == null)
                {
                    prtcolumninfo.VersionNo = "";
                }

                mysql += "UPDATE " + prtcolumninfo.TableInfo.TableName + " SET ";
                mysql += prtcolumninfo.Field2.Name + " = " + "'" + SqlText(prtcolumninfo.AccountID) + "'," ;
                mysql += prtcolumninfo.Field3.Name + " = " + "'" + SqlText(prtcolumninfo.ShopID) + "'," ;
                mysql += prtcolumninfo.Field4.Name + " = " + "'" + SqlText(prtcolumninfo.ClientID) + "'," ;
                mysql += prtcolumninfo.Field5.Name + " = " + "'" + SqlText(prtcolumninfo.PrtID) + "'," ;
                mysql += prtcolumninfo.Field6.Name + " = " + "'" + SqlText(prtcolumninfo.ColName) + "'," ;
                // ColSeqNO is an int and is written as a bare number without quotes; every other
                // value is a quoted, escaped string.
                mysql += prtcolumninfo.Field7.Name + " = " + prtcolumninfo.ColSeqNO + "," ;
                mysql += prtcolumninfo.Field8.Name + " = " + "'" + SqlText(prtcolumninfo.IfPrt) + "'," ;
                mysql += prtcolumninfo.Field9.Name + " = " + "'" + SqlText(prtcolumninfo.CreateBy) + "'," ;
                mysql += prtcolumninfo.Field10.Name + " = " + "'" + SqlText(prtcolumninfo.CreateTime) + "'," ;
                mysql += prtcolumninfo.Field11.Name + " = " + "'" + SqlText(prtcolumninfo.LstEditBy) + "'," ;
                mysql += prtcolumninfo.Field12.Name + " = " + "'" + SqlText(prtcolumninfo.LstEditTime) + "'," ;
                mysql += prtcolumninfo.Field13.Name + " = " + "'" + SqlText(prtcolumninfo.Edition) + "'," ;
                mysql += prtcolumninfo.Field14.Name + " = " + "'" + SqlText(prtcolumninfo.VersionNo) + "'," ;
                // No comma follows the last column, so a column added after Field15 needs a comma
                // added here.
                mysql += prtcolumninfo.Field15.Name + " = " + "'" + SqlText(prtcolumninfo.ColCode) + "'";

                // Each statement ends in " ;\r\n"; the trailing CR and LF of the last one are
                // removed after the loop.
                mysql += " WHERE " + prtcolumninfo.Field1.Name + " = " + "'" + SqlText(prtcolumninfo.ID) + "' ;\r\n";
            }

            mysql = mysql.Substring(0, mysql.Length - 2);

            return SQLBaseOption.CapDBWriteExecuteSql(mysql);
        }
        /// <summary>
        /// Builds a new object from the input's ID alone, leaving the argument untouched.
        /// </summary>
        public PrtColumnInfo GetByID(PrtColumnInfo input_prtcolumninfo)
        {
            PrtColumnInfo prtcolumninfo = new PrtColumnInfo();

            if (input_prtcolumninfo == null || string.IsNullOrEmpty(input_prtcolumninfo.ID))
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }

            prtcolumninfo.ID = input_prtcolumninfo.ID;

            string mysql = "";
            // The key is bound as the @ID parameter, not spliced in as text.
            mysql = "SELECT * FROM " + prtcolumninfo.TableInfo.TableName + " WHERE " + prtcolumninfo.Field1.Name + " = @ID;";

            SQLiteCommand cmd = null;
            SQLiteConnection cn = null;
            SQLiteDataReader odr = null;

            try
            {
                cn = CapInfoDBPool.CapDBConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(mysql, cn);
                cmd.Parameters.AddWithValue("@ID", prtcolumninfo.ID);
                odr =cmd.ExecuteReader();
                // Rows overwrite one object, so the last matching row wins; with no match, the
                // object comes back with only ID set.
                while (odr.Read())
                {
                    prtcolumninfo.AccountID = odr["AccountID"].ToString();
                    prtcolumninfo.ShopID = odr["ShopID"].ToString();
                    prtcolumninfo.ClientID = odr["ClientID"].ToString();
                    prtcolumninfo.PrtID = odr["PrtID"].ToString();
                    prtcolumninfo.ColName = odr["ColName"].ToString();
                    // Convert.ToInt32 needs digit text; a NULL cell reads as an empty string and
                    // throws, which the catch below turns into a null result.
                    prtcolumninfo.ColSeqNO = Convert.ToInt32(odr["ColSeqNO"].ToString());
                    prtcolumninfo.IfPrt = odr["IfPrt"].ToString();
                    prtcolumninfo.CreateBy = odr["CreateBy"].ToString();
                    prtcolumninfo.CreateTime = odr["CreateTime"].ToString();
                    prtcolumninfo.LstEditBy = odr["LstEditBy"].ToString();
                    prtcolumninfo.LstEditTime = odr["LstEditTime"].ToString();
                    prtcolumninfo.Edition = odr["Edition"].ToString();
                    prtcolumninfo.VersionNo = odr["VersionNo"].ToString();
                    prtcolumninfo.ColCode = odr["ColCode"].ToString();
                }
                odr.Close();

                return prtcolumninfo;
            }
            catch
            {
                // Errors are not logged here; the only sign of failure is a null return.
                return null;
            }
            finally
            {
                if (odr != null)
                {
                    odr.Dispose();
                }

                if (cmd != null)
                {
                    cmd.Dispose();
                }

                // The finally block runs after the return in try as well, so the connection goes
                // back to the pool on every path.
                CapInfoDBPool.CapDBConnPool.Instance.ReleaseConnection(cn);
            }
        }

        /// <summary>
        /// Reads every row that satisfies a caller-supplied condition; returns null when nothing
        /// matches or on any error.
        /// </summary>
        public List<PrtColumnInfo> GetByWhere(string condition)
        {
            List<PrtColumnInfo> List_PrtColumnInfo = new List<PrtColumnInfo>();

            string mysql = SQLHelper.SimpleSelectSQL("PrtColumnInfo", condition);

            SQLiteCommand cmd = null;
            SQLiteConnection cn = null;
            SQLiteDataReader odr = null;

            try
            {
                cn = CapInfoDBPool.CapDBConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(mysql, cn);
                odr = cmd.ExecuteReader();

                while (odr.Read())
                {
                    PrtColumnInfo prtcolumninfo = new PrtColumnInfo();

                    prtcolumninfo.ID = odr["ID"].ToString();
                    prtcolumninfo.AccountID = odr["AccountID"].ToString();
                    prtcolumninfo.ShopID = odr["ShopID"].ToString();
                    prtcolumninfo.ClientID = odr["ClientID"].ToString();
                    prtcolumninfo.PrtID = odr["PrtID"].ToString();
                    prtcolumninfo.ColName = odr["ColName"].ToString();
                    // A single bad or NULL ColSeqNO throws, and the whole call then returns null,
                    // discarding rows already read.
                    prtcolumninfo.ColSeqNO = Convert.ToInt32(odr["ColSeqNO"].ToString());
                    prtcolumninfo.IfPrt = odr["IfPrt"].ToString();
                    prtcolumninfo.CreateBy = odr["CreateBy"].ToString();
                    prtcolumninfo.CreateTime = odr["CreateTime"].ToString();
                    prtcolumninfo.LstEditBy = odr["LstEditBy"].ToString();
                    prtcolumninfo.LstEditTime = odr["LstEditTime"].ToString();
                    prtcolumninfo.Edition = odr["Edition"].ToString();
                    prtcolumninfo.VersionNo = odr["VersionNo"].ToString();
                    prtcolumninfo.ColCode = odr["ColCode"].ToString();
                    List_PrtColumnInfo.Add(prtcolumninfo);
                }
                odr.Close();
            }
            catch (Exception ex)
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                // The exception message is logged, and finally releases the connection before null
                // is returned.
                return null;
            }
            finally
            {
                if (odr != null)
                {
                    odr.Dispose();
                }

                if (cmd != null)
                {
                    cmd.Dispose();
                }

                CapInfoDBPool.CapDBConnPool.Instance.ReleaseConnection(cn);
            }

            // An empty result becomes null, so null here does not by itself mean the query failed.
            if (List_PrtColumnInfo.Count > 0)
            {
                return List_PrtColumnInfo;
            }
            else
            {
                return null;
            }
        }
    }
}
