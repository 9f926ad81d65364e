/*
 * Reads and writes staff rows in SQLite through one shared instance, with each row picked by the
 * pair StaffID and AccountID. The list-based add, delete and update each build one batch with one
 * statement per item, trim the final CRLF and pass the batch to SQLBaseOption.WriteExecuteSql. The
 * single-object add and update wrap their item in a one-element list and call the list version.
 * The searches borrow a connection from SQLiteConnPool, read each row into a Staff_Info, and
 * return the connection in a finally block. Quoted text passes through EscapeSql, while condition
 * strings reach SQLHelper unchanged.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.TableStructure;
using DataDAL.Utilities;
using System.Data.SQLite;
using ClassLibrary.Utilities;
using System.Diagnostics;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// TABLE_NAME: 员工信息
    /// </summary>
    public class SQLite_Staff_Info_Op
    {

#region singleton
        /// <summary>
        /// Created on the first read of Instance and shared by every caller afterwards; the object
        /// holds no other state.
        /// </summary>
        private static SQLite_Staff_Info_Op instance;
        public static SQLite_Staff_Info_Op Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SQLite_Staff_Info_Op();
                }
                return instance;
            }
        }
#endregion

        /// <summary>
        /// Doubles each single quote so the value stays inside one quoted SQL literal, turning it's
        /// into it''s; null is written as an empty string instead of throwing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

#region Add

        /// <summary>
        /// AddStaff_Info(员工信息多条添加)增加一行
        /// </summary>
        /// <param name="List_Staff_Info">员工信息实体类的List</param>
        /// <returns></returns>
        public bool AddStaff_Info(List<Staff_Info> List_Staff_Info)
        {
            // Null or empty input is rejected with false before any SQL is built, which also keeps
            // the two-character trim below from running on an empty string.
            if (List_Staff_Info == null || List_Staff_Info.Count <= 0)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或count<=0"));
                return false;
            }
            string sqlCmd = "";
            foreach (Staff_Info item in List_Staff_Info)
            {
                // Each item adds one INSERT built from its own TableInfo and GetAllValues, so the
                // column list from FieldsString and the value list have to come in the same order.
                sqlCmd += "INSERT INTO " + item.TableInfo.TableName + " ( " + SQLHelper.FieldsString(item.TableInfo.Fields, DBFieldTypes.SIMPLE) + " ) VALUES ( " + item.GetAllValues() + " ) ;\r\n";
            }
            // Each statement ends in ';\r\n', so dropping two characters leaves the last
            // semicolon: one item gives 'INSERT ... ( ... ) ;'.
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 2);//去掉最后的换行
            return SQLBaseOption.WriteExecuteSql(sqlCmd);
        }

        /// <summary>
        /// The null check keeps a one-element list holding null away from the list overload, where
        /// reading item.TableInfo would throw.
        /// </summary>
        public bool AddStaff_Info(Staff_Info staff_info)
        {
            if (staff_info == null)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或count<=0"));
                return false;
            }
            List<Staff_Info> list = new List<Staff_Info>();
            list.Add(staff_info);
            // The result is whatever the list overload returns for a batch of one statement.
            return AddStaff_Info(list);
        }

#endregion

#region Delete
        /// <summary>
        /// DeleteStaff_Info(员工信息多条删除)删除多行SQL
        /// </summary>
        /// <param name="List_Staff_Info">员工信息实体类的List</param>
        /// <returns></returns>
        public bool DeleteStaff_Info(List<Staff_Info> List_Staff_Info)
        {
            if (List_Staff_Info == null || List_Staff_Info.Count <= 0)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或count<=0"));
                return false;
            }
            string sqlCmd = "";
            foreach (Staff_Info item in List_Staff_Info)
            {
                // Both key columns must match, so an item with the right StaffID but a different
                // AccountID removes nothing.
                sqlCmd += "DELETE FROM " + item.TableInfo.TableName + " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.StaffID) + "' ";
                sqlCmd += "AND " + item.Field2.Name + " = '" + EscapeSql(item.AccountID) + "';\r\n";
            }
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 2);//去掉最后的换行
            return SQLBaseOption.WriteExecuteSql(sqlCmd);
        }

        /// <summary>
        /// DeleteStaff_Info(删除)删除符合条件的多行记录
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public bool DeleteStaff_Info(string condition)
        {
            // An empty condition is refused, so this overload never sends a delete without a
            // condition.
            if (string.IsNullOrEmpty(condition))
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或空"));
                return false;
            }

            // The table name is fixed text rather than coming from TableInfo, and the condition is
            // passed on unescaped, so callers must supply a complete, valid SQL condition.
            return SQLBaseOption.WriteExecuteSql(SQLHelper.SimpleDeleteSQL("Staff_Info" , condition));
        }
#endregion

#region Update

        /// <summary>
        /// UpdateStaff_Info(员工信息多条更新)多行更新SQL
        /// </summary>
        /// <param name="List_Staff_Info">员工信息实体类的List</param>
        /// <returns></returns>
        public bool UpdateStaff_Info(List<Staff_Info> List_Staff_Info)
        {
            if (List_Staff_Info == null || List_Staff_Info.Count <= 0)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或count<=0"));
                return false;
            }

            string sqlCmd = "";
            foreach (Staff_Info item in List_Staff_Info)
            {
                // The six optional fields are set to "" on the caller's own object, so after the
                // call those properties read "" instead of null; StaffName, StaffPhone and
                // CreateTime are left alone, though EscapeSql still writes a null one as ''.
                if (item.StaffBirthday == null)
                {
                    item.StaffBirthday = "";
                }
                if (item.StaffAddr == null)
                {
                    item.StaffAddr = "";
                }
                if (item.Mark == null)
                {
                    item.Mark = "";
                }
                if (item.EndTime == null)
                {
                    item.EndTime = "";
                }
                if (item.WeEntDepID == null)
                {
                    item.WeEntDepID = "";
                }
                if (item.WeEntUserID == null)
                {
                    item.WeEntUserID = "";
                }

                // Field3 to Field11 are all overwritten, CreateTime included, while Field1 and
                // Field2 only select the row, so this method cannot change the StaffID and
                // AccountID pair.
                sqlCmd += "UPDATE " + item.TableInfo.TableName + " SET ";
                sqlCmd += item.Field3.Name + " = '" + EscapeSql(item.StaffName) + "',";
                sqlCmd += item.Field4.Name + " = '" + EscapeSql(item.StaffPhone) + "',";
                sqlCmd += item.Field5.Name + " = '" + EscapeSql(item.StaffBirthday) + "',";
                sqlCmd += item.Field6.Name + " = '" + EscapeSql(item.StaffAddr) + "',";
                sqlCmd += item.Field7.Name + " = '" + EscapeSql(item.Mark) + "',";
                sqlCmd += item.Field8.Name + " = '" + EscapeSql(item.CreateTime) + "',";
                sqlCmd += item.Field9.Name + " = '" + EscapeSql(item.EndTime) + "',";
                sqlCmd += item.Field10.Name + " = '" + EscapeSql(item.WeEntDepID) + "',";
                sqlCmd += item.Field11.Name + " = '" + EscapeSql(item.WeEntUserID) + "'";
                sqlCmd += " WHERE " + item.Field1.Name + " = '" + EscapeSql(item.StaffID) + "' ";
                sqlCmd += "AND " + item.Field2.Name + " = '" + EscapeSql(item.AccountID) + "';\r\n";
            }
            // Every statement ends in ';\r\n', so cutting two characters keeps the final semicolon
            // and leaves no trailing line break.
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 2);//去掉最后的换行

            return SQLBaseOption.WriteExecuteSql(sqlCmd);
        }
        /// <summary>
        /// A null item is rejected here so the list overload never receives a list containing null.
        /// </summary>
        public bool UpdateStaff_Info(Staff_Info staff_info)
        {
            if (staff_info == null)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或count<=0"));
                return false;
            }
            List<Staff_Info> list = new List<Staff_Info>();
            list.Add(staff_info);
            return UpdateStaff_Info(list);
        }
#endregion

#region Search

        /// <summary>
        /// GetStaff_InfoByID(员工信息显示某个字段)显示满足条件的某一条记录
        /// </summary>
        /// <param name="input_staff_info">员工信息实体对象</param>
        /// <returns></returns>
        public Staff_Info GetStaff_InfoByID(Staff_Info input_staff_info)
        {
            // Callers never get null back from this method: rejected input yields this fresh
            // object, and a key pair with no match yields an object holding only the two keys.
            Staff_Info staff_info = new Staff_Info();
            // Both key fields are required, because the query below matches on the pair and either
            // one alone could match rows of other accounts or staff.
            if (input_staff_info == null || string.IsNullOrEmpty(input_staff_info.StaffID) || string.IsNullOrEmpty(input_staff_info.AccountID))
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}" , frame.GetFileName() , frame.GetMethod().Name , frame.GetFileLineNumber()) , string.Format(" {0} " , "传入参数为null或关键字段缺失"));
                return staff_info;
            }

            // The keys are copied first so the result still carries them when no row matches; the
            // loop below does not read them back.
            staff_info.StaffID = input_staff_info.StaffID;
            staff_info.AccountID = input_staff_info.AccountID;

            string sqlCmd = "";
            sqlCmd = "SELECT * FROM " + staff_info.TableInfo.TableName;
            sqlCmd += " WHERE " + staff_info.Field1.Name + " = '" + EscapeSql(staff_info.StaffID) + "' ";
            sqlCmd += "AND " + staff_info.Field2.Name + " = '" + EscapeSql(staff_info.AccountID) + "';";

            SQLiteCommand myCommand = null;
            SQLiteConnection myConn = null;
            SQLiteDataReader myReader = null;
            try
            {
                myConn = SQLiteConnPool.Instance.GetConnection();
                myCommand = new SQLiteCommand(sqlCmd , myConn);
                myReader = myCommand.ExecuteReader();
                // When several rows match, each one overwrites the previous values, leaving the
                // last row read.
                while (myReader.Read())
                {
                    staff_info.StaffName = myReader["StaffName"].ToString();
                    staff_info.StaffPhone = myReader["StaffPhone"].ToString();
                    staff_info.StaffBirthday = myReader["StaffBirthday"].ToString();
                    staff_info.StaffAddr = myReader["StaffAddr"].ToString();
                    staff_info.Mark = myReader["Mark"].ToString();
                    staff_info.CreateTime = myReader["CreateTime"].ToString();
                    staff_info.EndTime = myReader["EndTime"].ToString();
                    staff_info.WeEntDepID = myReader["WeEntDepID"].ToString();
                    staff_info.WeEntUserID = myReader["WeEntUserID"].ToString();
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("GetStaff_InfoByID", ex.Message);
                // After logging, the exception is rethrown, and the finally block still disposes
                // the reader and command and returns the connection.
                throw;
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Dispose();
                }
                if (myCommand != null)
                {
                    myCommand.Dispose();
                }
                // Runs even when GetConnection threw, in which case myConn is still null when
                // handed back.
                SQLiteConnPool.Instance.ReleaseConnection(myConn);
            }
            return staff_info;
        }
        /// <summary>
        /// GetStaff_Info(员工信息显示某个字段)显示满足条件的员工信息
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public List<Staff_Info> GetStaff_Info(string condition)
        {
            List<Staff_Info> list = new List<Staff_Info>();
            // condition goes to SQLHelper as given; its format and any handling of an empty value
            // are decided there.
            string sqlCmd = SQLHelper.SimpleSelectSQL("Staff_Info" , condition);

            SQLiteCommand myCommand = null;
            SQLiteConnection myConn = null;
            SQLiteDataReader myReader = null;
            try
            {
                myConn = SQLiteConnPool.Instance.GetConnection();
                myCommand = new SQLiteCommand(sqlCmd , myConn);
                myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    Staff_Info staff_info = new Staff_Info();
                    // Each row starts from a new object, so the key columns are read here as well,
                    // unlike in GetStaff_InfoByID.
                    staff_info.StaffID = myReader["StaffID"].ToString();
                    staff_info.AccountID = myReader["AccountID"].ToString();
                    staff_info.StaffName = myReader["StaffName"].ToString();
                    staff_info.StaffPhone = myReader["StaffPhone"].ToString();
                    staff_info.StaffBirthday = myReader["StaffBirthday"].ToString();
                    staff_info.StaffAddr = myReader["StaffAddr"].ToString();
                    staff_info.Mark = myReader["Mark"].ToString();
                    staff_info.CreateTime = myReader["CreateTime"].ToString();
                    staff_info.EndTime = myReader["EndTime"].ToString();
                    staff_info.WeEntDepID = myReader["WeEntDepID"].ToString();
                    staff_info.WeEntUserID = myReader["WeEntUserID"].ToString();
                    list.Add(staff_info);
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("GetStaff_Info", ex.Message);
                // Errors are rethrown, so a normal return always reflects a query that completed.
                throw;
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Dispose();
                }
                if (myCommand != null)
                {
                    myCommand.Dispose();
                }
                SQLiteConnPool.Instance.ReleaseConnection(myConn);
            }

            // No matching rows is reported as null rather than an empty list, so callers must
            // null-check before iterating.
            if (list.Count > 0)
            {
                return list;
            }

            return null;

        }
#endregion
    }
}
