/*
 * Reads and writes rows of the Area table in SQLite through one shared instance. The write methods
 * build one text batch of SQL, with one statement per Area and string values quoted through
 * Escape. They hand the batch to SQLBaseOption.WriteExecuteSql and return its result, and a null
 * or empty list is logged and rejected with false before any SQL is built. The read methods borrow
 * a connection from SQLiteConnPool and map reader columns onto new Area objects. They log errors
 * instead of throwing them, and they hand the connection back in finally on every path.
 */
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using DataDAL.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;

namespace DataDAL.TableOperation
{
    public class SQLite_Area_Op
    {
        /// <summary>
        /// Backing field for the lazily created singleton; it stays null until Instance is first
        /// read.
        /// </summary>
        private static SQLite_Area_Op instance = null;

        /// <summary>
        /// Creates the object on first access and returns that same object afterwards; the class
        /// keeps no other shared state.
        /// </summary>
        public static SQLite_Area_Op Instance { get { if (instance == null) { instance = new SQLite_Area_Op(); } return instance; } }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, so O'Neil
        /// becomes O''Neil; null is turned into an empty string and written as ''.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region Add
        public bool AddArea(List<Area> List_Area)
        {
            // A null or empty list is logged with the caller location and returns false, so
            // nothing reaches the database.
            if ((List_Area == null) || (List_Area.Count <= 0))
            {
                // Builds a frame with file info so the log can name file, method and line; without
                // debug symbols the file name comes back null and the line number 0.
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strsql = "";
            foreach (var area in List_Area)
            {
                // The column list and the values both come from the Area's own metadata and must
                // name the same columns in the same order; each statement ends in " ;" plus CRLF.
                strsql += "INSERT INTO " + area.TableInfo.TableName + " ( " + SQLHelper.FieldsString(area.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + area.GetAllValues() + " ) ;\r\n";
            }
            // Cuts the CRLF after the last statement, so two areas give "INSERT ... ;\r\nINSERT
            // ... ;"; the list is non-empty here, so the string is always longer than two
            // characters.
            strsql = strsql.Substring(0,(strsql.Length -2));
            // The whole batch goes to the database in one call, and its boolean result is returned
            // unchanged.
            return SQLBaseOption.WriteExecuteSql(strsql);
        }
        #endregion

        #region Delete
        public bool DeleteArea(List<Area> List_Area)
        {
            if ((List_Area == null) || (List_Area.Count <= 0))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strsql = "";
            foreach (var area in List_Area)
            {
                // Each area is matched on Field1 against its ID, which is escaped and placed in
                // quotes.
                strsql += "DELETE FROM " + area.TableInfo.TableName + " WHERE " + area.Field1.Name + " = '" + Escape(area.ID) + "' ;\r\n";
            }
            strsql = strsql.Substring(0, (strsql.Length - 2));
            return SQLBaseOption.WriteExecuteSql(strsql);
        }

        /// <summary>
        /// Deletes Area rows using caller-written WHERE text passed to SQLHelper.SimpleDeleteSQL;
        /// this method does not escape the condition.
        /// </summary>
        public bool DeleteArea(string condition)
        {
            // A null or empty condition is logged and returns false without touching the database.
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或空"));
                return false;
            }
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("Area", condition));
        }
        #endregion

        #region Update
        public bool UpdateArea(List<Area> List_Area)
        {
            if ((List_Area == null) || (List_Area.Count <= 0))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或count<=0"));
                return false;
            }
            string strsql = "";
            foreach (var area in List_Area)
            {
                // Rewrites every non-key column of the row whose Field1 equals the area's ID; text
                // columns are escaped and quoted, while Layer in Field4 is written bare as a
                // number.
                strsql += "UPDATE " + area.TableInfo.TableName + " SET ";
                strsql += area.Field2.Name + " = '" + Escape(area.AreaName) + "',";
                strsql += area.Field3.Name + " = '" + Escape(area.AreaCoder) + "',";
                strsql += area.Field4.Name + " = " + area.Layer + ",";
                strsql += area.Field5.Name + " = '" + Escape(area.PrID) + "'";
                strsql += " WHERE " + area.Field1.Name + " = '" + Escape(area.ID) + "' ;\r\n";
            }
            // Removes the final CRLF so the batch ends with the last semicolon.
            strsql = strsql.Substring(0, (strsql.Length - 2));
            return SQLBaseOption.WriteExecuteSql(strsql);
        }
        #endregion

        #region Get
        /// <summary>
        /// Looks up one area by the ID of the given object and returns a new Area rather than the
        /// input; on bad input or failure the result carries only what was set before the problem.
        /// </summary>
        public Area GetAreaByID(Area input_area)
        {
            Area area = new Area();
            // With a null input or an empty ID, the returned Area is a fresh object with no ID
            // copied in.
            if ((input_area == null) || string.IsNullOrEmpty(input_area.ID))
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", "传入参数为null或关键字段缺失"));
                return area;
            }
            area.ID = input_area.ID;
            string strsql = "";
            // Only the ID is bound as a parameter; the table and column names come from the Area
            // metadata.
            strsql = "SELECT * FROM " + area.TableInfo.TableName + " WHERE " + area.Field1.Name + " = @ID ;";
            SQLiteCommand sqliteCmd = null;
            SQLiteConnection sqliteConn = null;
            SQLiteDataReader sqliteDataReader = null;
            try
            {
                sqliteConn = SQLiteConnPool.Instance.GetConnection();
                sqliteCmd = new SQLiteCommand(strsql, sqliteConn);
                sqliteCmd.Parameters.AddWithValue("@ID", area.ID);
                sqliteDataReader = sqliteCmd.ExecuteReader();
                // Each row overwrites the same object, so with several matches the last row wins;
                // with none, the result holds the ID and whatever a new Area holds for the rest.
                while (sqliteDataReader.Read())
                {
                    area.AreaName = sqliteDataReader["AreaName"].ToString();
                    area.AreaCoder = sqliteDataReader["AreaCoder"].ToString();
                    // Layer is read as text and then parsed; a non-numeric value throws
                    // FormatException, which the catch logs, and fields read earlier in that row
                    // stay set.
                    area.Layer = Convert.ToInt32(sqliteDataReader["Layer"].ToString());
                    area.PrID = sqliteDataReader["PrID"].ToString();
                }
                sqliteDataReader.Close();
            }
            catch (Exception ex)
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));
            }
            finally
            {
                if (sqliteDataReader != null)
                {
                    sqliteDataReader.Dispose();
                }
                if (sqliteCmd != null)
                {
                    sqliteCmd.Dispose();
                }
                // Runs on every path, including when GetConnection threw and sqliteConn is still
                // null.
                SQLiteConnPool.Instance.ReleaseConnection(sqliteConn);
            }
            return area;
        }

        /// <summary>
        /// Returns every Area row matching a condition that SQLHelper.SimpleSelectSQL turns into a
        /// SELECT; this method does not escape the condition.
        /// </summary>
        public List<Area> GetArea(string condition)
        {
            List<Area> List_Area = new List<Area>();
            string strsql = SQLHelper.SimpleSelectSQL("Area",condition);
            SQLiteCommand sqliteCmd = null;
            SQLiteConnection sqliteConn = null;
            SQLiteDataReader sqliteDataReader = null;
            try
            {
                sqliteConn = SQLiteConnPool.Instance.GetConnection();
                sqliteCmd = new SQLiteCommand(strsql, sqliteConn);
                sqliteDataReader = sqliteCmd.ExecuteReader();
                while (sqliteDataReader.Read())
                {
                    // Creates a new Area for each row; a parse error on Layer ends the loop, and
                    // rows already added are still returned.
                    Area area = new Area();
                    area.ID = sqliteDataReader["ID"].ToString();
                    area.AreaName = sqliteDataReader["AreaName"].ToString();
                    area.AreaCoder = sqliteDataReader["AreaCoder"].ToString();
                    area.Layer = Convert.ToInt32(sqliteDataReader["Layer"].ToString());
                    area.PrID = sqliteDataReader["PrID"].ToString();
                    List_Area.Add(area);
                }
                sqliteDataReader.Close();
            }
            catch (Exception ex)
            {
                StackFrame stackFrame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber()), string.Format(" {0} ", ex.ToString()));
            }
            finally
            {
                if (sqliteDataReader != null)
                {
                    sqliteDataReader.Dispose();
                }
                if (sqliteCmd != null)
                {
                    sqliteCmd.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(sqliteConn);
            }
            // No rows, or a failure before the first row, gives null rather than an empty list, so
            // callers must check for null.
            if (List_Area.Count > 0)
            {
                return List_Area;
            }
            return null;
        }
        #endregion
    }
}
