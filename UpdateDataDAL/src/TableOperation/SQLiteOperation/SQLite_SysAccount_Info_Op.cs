/*
 * Reads every row of the sysaccount_info table through SQLiteConnPool and copies its five columns,
 * as strings, into new SysAccount_Info objects. The connection goes back to the pool in finally,
 * whether or not the read worked.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using UpdateDataDAL.Utilities;
using ClassLibrary.TableStructure;

namespace UpdateDataDAL.TableOperation.SQLiteOperation
{
    public class SQLite_SysAccount_Info_Op
    {
        /// <summary>
        /// 获取所有帐号信息
        /// </summary>
        /// <returns></returns>
        public static List<SysAccount_Info> GetAllSysAccountInfo()
        {
            List<SysAccount_Info> resultList = new List<SysAccount_Info>();
            string sqlText = "";
            // AllSelectSQL lower-cases the table name and adds no condition, so every row is
            // returned whatever its IsDelete value.
            sqlText = SQLHelper.AllSelectSQL("SysAccount_Info");
            SQLiteCommand comm = null;
            SQLiteConnection conn = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = SQLiteConnPool.Instance.GetConnection();
                comm = new SQLiteCommand(sqlText, conn);
                reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    SysAccount_Info table = new SysAccount_Info();
                    // Each column is read by name and kept as text, IsDelete included, so a NULL
                    // value becomes "".
                    table.AccountID = reader["AccountID"].ToString();
                    table.Email = reader["Email"].ToString();
                    table.PhoneNO = reader["PhoneNO"].ToString();
                    table.OwnerName = reader["OwnerName"].ToString();
                    table.IsDelete = reader["IsDelete"].ToString();
                    resultList.Add(table);
                }
                reader.Close();
            }
            catch
            {
            }
            finally
            {
                if (null != reader)
                    reader.Dispose();
                if (null != comm)
                    comm.Dispose();
                SQLiteConnPool.Instance.ReleaseConnection(conn);
            }
            // Any exception is caught and ignored, so rows read before it are still returned; with
            // no rows, or a failure before the first row, the result is null, not an empty list.
            if (resultList.Count > 0)
            {
                return resultList;
            }
            return null;
        }
    }
}
