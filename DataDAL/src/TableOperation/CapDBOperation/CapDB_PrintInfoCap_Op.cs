/*
 * Provides batch insert, delete and update and two read methods for PrintInfoCap rows in the
 * SQLite database reached through CapInfoDBPool and SQLBaseOption. Each write method builds one
 * SQL text, often many statements long, and hands it to SQLBaseOption.CapDBWriteExecuteSql in a
 * single call, returning that call's bool. The read methods borrow a pooled connection, copy
 * columns into PrintInfoCap objects by column name, and return the connection in a finally block.
 * A null or empty argument is logged with the current file, method and line, and the method
 * returns false or null.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SQLite;
using ClassLibrary.CapTable;
using DataDAL.Utilities;
using CapInfoDBPool = DataDAL.Utilities.CapInfoDBPool;
using ClassLibrary.Utilities;
namespace DataDAL.TableOperation.CapDBOperation
{
    public class CapDB_PrintInfoCap_Op
    {
        /// <summary>
        /// Turns null into an empty string and doubles each single quote so the value can sit
        /// inside a '...' SQL literal, for example O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Inserts every entity in one batch: one INSERT per item, joined into a single string and
        /// executed once.
        /// </summary>
        public bool Add(List<PrintInfoCap> List_PrintInfoCap)
        {
            if (List_PrintInfoCap == null || List_PrintInfoCap.Count <= 0)
            {
                // Frame 0 of a trace built from the current StackFrame is this method; the file
                // name and line number come from debug symbols and can be null or 0 without them.
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string mysql = "";

            foreach (PrintInfoCap printinfocap in List_PrintInfoCap)
            {
                // The column list from SQLHelper.FieldsString and the text from GetAllValues must
                // line up position by position, or the INSERT fails or fills the wrong columns.
                mysql += string.Format(@"INSERT INTO {0} ( {1} ) VALUES ( {2} ) ;" + "\r\n", printinfocap.TableInfo.TableName, SQLHelper.FieldsString(printinfocap.TableInfo.Fields, DBFieldTypes.SIMPLE), printinfocap.GetAllValues());
            }

            // Drops the "\r\n" after the last statement; the count check above guarantees at least
            // one statement, so the string is never shorter than two characters.
            mysql = mysql.Substring(0, mysql.Length - 2);

            return SQLBaseOption.CapDBWriteExecuteSql(mysql);
        }
        /// <summary>
        /// Deletes each entity by matching the Field1 column against its ID, all in one batch.
        /// </summary>
        public bool Delete(List<PrintInfoCap> List_PrintInfoCap)
        {
            if (List_PrintInfoCap == null || List_PrintInfoCap.Count <= 0)
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string mysql = "";
            foreach (PrintInfoCap printinfocap in List_PrintInfoCap)
            {
                // Each statement is followed by three characters, CR, LF and a space, so the
                // separator differs from the one Add uses.
                mysql += string.Format(@"DELETE FROM {0} WHERE {1} = '{2}';" + "\r\n ", printinfocap.TableInfo.TableName, printinfocap.Field1.Name, SqlText(printinfocap.ID));
            }
            // Removing two characters from "...;\r\n " leaves the last statement ending in ";\r".
            mysql = mysql.Substring(0, mysql.Length - 2);

            return SQLBaseOption.CapDBWriteExecuteSql(mysql);
        }
        /// <summary>
        /// Rejects a null or empty condition before it reaches SQLHelper.SimpleDeleteSQL; the table
        /// name here is the literal "PrintInfoCap" rather than TableInfo.TableName.
        /// </summary>
        public bool Delete(string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }

            return SQLBaseOption.CapDBWriteExecuteSql(SQLHelper.SimpleDeleteSQL("PrintInfoCap", condition));
        }
        /// <summary>
        /// Rewrites every non-key column of each entity, matched by ID, with one UPDATE per item
        /// sent as a single batch.
        /// </summary>
        public bool Update(List<PrintInfoCap> List_PrintInfoCap)
        {
            if (List_PrintInfoCap == null || List_PrintInfoCap.Count <= 0)
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }

            string mysql = "";

            foreach (PrintInfoCap printinfocap in List_PrintInfoCap)
            {
                // Column names come from Field2 through Field13 in that order, and every value is
                // written as a quoted, escaped text literal, so the list must stay in step with
                // the entity's field definitions.
                mysql += "UPDATE " + printinfocap.TableInfo.TableName + " SET ";
                mysql += printinfocap.Field2.Name + " = " + "'" + SqlText(printinfocap.AccountID) + "'," ;
                mysql += printinfocap.Field3.Name + " = " + "'" + SqlText(printinfocap.ShopID) + "'," ;
                mysql += printinfocap.Field4.Name + " = " + "'" + SqlText(printinfocap.ClientID) + "'," ;
                mysql += printinfocap.Field5.Name + " = " + "'" + SqlText(printinfocap.CapPrtInfo) + "'," ;
                mysql += printinfocap.Field6.Name + " = " + "'" + SqlText(printinfocap.TransCode) + "'," ;
                mysql += printinfocap.Field7.Name + " = " + "'" + SqlText(printinfocap.CreateBy) + "'," ;
                mysql += printinfocap.Field8.Name + " = " + "'" + SqlText(printinfocap.CreateTime) + "'," ;
                mysql += printinfocap.Field9.Name + " = " + "'" + SqlText(printinfocap.LstEditBy) + "'," ;
                mysql += printinfocap.Field10.Name + " = " + "'" + SqlText(printinfocap.LstEditTime) + "', ";
                mysql += printinfocap.Field11.Name + " = " + "'" + SqlText(printinfocap.CapPrtInfHead) + "', ";
                mysql += printinfocap.Field12.Name + " = " + "'" + SqlText(printinfocap.CapPrtInfBody) + "', ";
                mysql += printinfocap.Field13.Name + " = " + "'" + SqlText(printinfocap.CapPrtInfTail) + "' ";

                // Field1 is the key column; each statement ends in " ;\r\n", and those last two
                // characters are removed once after the loop.
                mysql += " WHERE " + printinfocap.Field1.Name + " = " + "'" + SqlText(printinfocap.ID) + "' ;\r\n";
            }

            mysql = mysql.Substring(0, mysql.Length - 2);

            return SQLBaseOption.CapDBWriteExecuteSql(mysql);
        }
        /// <summary>
        /// Returns a fresh object rather than filling the argument; only its ID is read from the
        /// input.
        /// </summary>
        public PrintInfoCap GetByID(PrintInfoCap input_printinfocap)
        {
            PrintInfoCap printinfocap = new PrintInfoCap();

            if (input_printinfocap == null || string.IsNullOrEmpty(input_printinfocap.ID))
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return null;
            }

            // Only the ID is copied, so if no row matches, the result carries this ID and default
            // values elsewhere instead of null.
            printinfocap.ID = input_printinfocap.ID;

            string mysql = "";
            // The ID is bound as the @ID parameter, so SqlText escaping is not needed here.
            mysql = "SELECT * FROM " + printinfocap.TableInfo.TableName + " WHERE " + printinfocap.Field1.Name + " = @ID;";

            SQLiteCommand cmd = null;
            SQLiteConnection cn = null;
            SQLiteDataReader odr = null;

            try
            {
                cn = CapInfoDBPool.CapDBConnPool.Instance.GetConnection();
                cmd = new SQLiteCommand(mysql, cn);
                cmd.Parameters.AddWithValue("@ID", printinfocap.ID);
                odr =cmd.ExecuteReader();
                // Each row overwrites the same object, so if several rows share the ID, the last
                // one read wins.
                while (odr.Read())
                {
                    // Reader column names are literal strings and must match the real table, even
                    // though the query itself uses TableInfo and Field1 names.
                    printinfocap.AccountID = odr["AccountID"].ToString();
                    printinfocap.ShopID = odr["ShopID"].ToString();
                    printinfocap.ClientID = odr["ClientID"].ToString();
                    printinfocap.CapPrtInfo = odr["CapPrtInfo"].ToString();
                    printinfocap.TransCode = odr["TransCode"].ToString();
                    printinfocap.CreateBy = odr["CreateBy"].ToString();
                    printinfocap.CreateTime = odr["CreateTime"].ToString();
                    printinfocap.LstEditBy = odr["LstEditBy"].ToString();
                    printinfocap.LstEditTime = odr["LstEditTime"].ToString();
                    printinfocap.CapPrtInfHead = odr["CapPrtInfHead"].ToString();
                    printinfocap.CapPrtInfBody = odr["CapPrtInfBody"].ToString();
                    printinfocap.CapPrtInfTail = odr["CapPrtInfTail"].ToString();
                }
                odr.Close();

                return printinfocap;
            }
            catch
            {
                // Any exception, including a failure to get a connection, is swallowed without
                // logging and reported only as null.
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

                // Runs on every path, including the return inside try, so the pooled connection is
                // always handed back.
                CapInfoDBPool.CapDBConnPool.Instance.ReleaseConnection(cn);
            }
        }

        /// <summary>
        /// Returns all rows matching a caller-written condition, or null both when nothing matches
        /// and when the query fails.
        /// </summary>
        public List<PrintInfoCap> GetByWhere(string condition)
        {
            List<PrintInfoCap> List_PrintInfoCap = new List<PrintInfoCap>();

            // The condition is passed unchanged to SQLHelper.SimpleSelectSQL with the literal
            // table name.
            string mysql = SQLHelper.SimpleSelectSQL("PrintInfoCap", condition);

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
                    PrintInfoCap printinfocap = new PrintInfoCap();

                    // Unlike GetByID, the ID is read from the row, because the caller gave only a
                    // condition.
                    printinfocap.ID = odr["ID"].ToString();
                    printinfocap.AccountID = odr["AccountID"].ToString();
                    printinfocap.ShopID = odr["ShopID"].ToString();
                    printinfocap.ClientID = odr["ClientID"].ToString();
                    printinfocap.CapPrtInfo = odr["CapPrtInfo"].ToString();
                    printinfocap.TransCode = odr["TransCode"].ToString();
                    printinfocap.CreateBy = odr["CreateBy"].ToString();
                    printinfocap.CreateTime = odr["CreateTime"].ToString();
                    printinfocap.LstEditBy = odr["LstEditBy"].ToString();
                    printinfocap.LstEditTime = odr["LstEditTime"].ToString();
                    printinfocap.CapPrtInfHead = odr["CapPrtInfHead"].ToString();
                    printinfocap.CapPrtInfBody = odr["CapPrtInfBody"].ToString();
                    printinfocap.CapPrtInfTail = odr["CapPrtInfTail"].ToString();
                    List_PrintInfoCap.Add(printinfocap);
                }
                odr.Close();
            }
            catch (System.Exception ex)
            {
                var frame = (new StackTrace(new StackFrame(true))).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name, frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                // Failures are logged with the exception message; the finally block still releases
                // the connection before null is returned.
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

            // An empty list is turned into null, so callers have to check for null rather than for
            // Count == 0.
            if (List_PrintInfoCap.Count > 0)
            {
                return List_PrintInfoCap;
            }
            else
            {
                return null;
            }
        }
    }
}
