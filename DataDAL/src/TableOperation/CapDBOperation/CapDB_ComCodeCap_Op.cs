/*
 * Builds and runs SQL for the ComCodeCap table in the Cap database. Each write method concatenates
 * one statement per object into a single script, hands it to SQLBaseOption.CapDBWriteExecuteSql
 * and returns that call's bool. A null or empty input is logged with the caller's file, method and
 * line, and yields false or null. The read methods take a connection from CapDBConnPool, map each
 * row into a ComCodeCap by column name, and give the connection back in finally whether or not the
 * query succeeded. Text values are quoted by SqlText, while table and column names come unquoted
 * from the object's TableInfo and FieldN metadata.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data.SQLite;
using ClassLibrary.CapTable;
using ClassLibrary.Utilities;
using DataDAL.Utilities;
using DataDAL.Utilities.CapInfoDBPool;
namespace DataDAL.TableOperation.CapDBOperation
{
    /// <summary>
    /// Has instance methods but no fields, so calls share no state and each write builds its script
    /// afresh.
    /// </summary>
    public class CapDB_ComCodeCap_Op
    {
        /// <summary>
        /// Prepares a value to sit between single quotes in a SQL literal: null becomes an empty
        /// string and each ' is doubled, so O'Neil is written as 'O''Neil'. Only values pass
        /// through here; table and column names do not.
        /// </summary>
        private static String SqlText( String value )
        {
            return value == null ? "" : value.Replace( "'", "''" );
        }
        /// <summary>
        /// 添加一个或多个对象
        /// </summary>
        /// <param name="List_ComCodeCap">要添加的对象集合</param>
        /// <returns>操作完成消息对象</returns>
        public bool Add( List<ComCodeCap> List_ComCodeCap )
        {
            // Rejects a null or empty list before any SQL is built. This also keeps the Substring
            // trim below from running on an empty string, where a length of -2 would throw.
            if( List_ComCodeCap == null || List_ComCodeCap.Count <= 0 )
            {
                // Frame 0 of a new trace is this method, so the log names this file, method and
                // line. Without debug symbols the file name is null and the line number is 0.
                StackFrame sf = new StackTrace( new StackFrame( true ) ).GetFrame( 0 );
                LogHelper.WriteError( String.Format( "在 {0}.{1}.{2}", sf.GetFileName() , sf.GetMethod().Name, sf.GetFileLineNumber() )
                                    , String.Format( " {0} ", "传入参数为null或count<=0" ));
                return false;
            }
            String sSQL = "";
            foreach( ComCodeCap data in List_ComCodeCap )
            {
                // The column list and the value list are pasted side by side, so GetAllValues has
                // to give the values in the same order and count as FieldsString lists the SIMPLE
                // fields for the INSERT to be valid.
                sSQL += "INSERT INTO " + data.TableInfo.TableName + " ( " + SQLHelper.FieldsString( data.TableInfo.Fields, DBFieldTypes.SIMPLE )
                     + " ) VALUES ( " + data.GetAllValues() + " ) ;\r\n";
            }
            // Each statement ends in ";\r\n", and cutting two characters drops only the final line
            // break. Two objects therefore give "INSERT ... ;\r\nINSERT ... ;".
            sSQL = sSQL.Substring( 0, sSQL.Length - 2 );
            // The whole script goes to the database in one call, and that call's result is this
            // method's result.
            return SQLBaseOption.CapDBWriteExecuteSql( sSQL );
        }

        /// <summary>
        /// 删除一个或多个对象
        /// </summary>
        /// <param name="List_ComCodeCap">要删除的对象集合</param>
        /// <returns>操作完成消息对象</returns>
        public bool Delete( List<ComCodeCap> List_ComCodeCap )
        {
            if( List_ComCodeCap == null || List_ComCodeCap.Count <= 0 )
            {
                StackFrame sf = new StackTrace( new StackFrame( true ) ).GetFrame( 0 );
                LogHelper.WriteError( String.Format( "在 {0}.{1}.{2}", sf.GetFileName() , sf.GetMethod().Name, sf.GetFileLineNumber() )
                                    , String.Format( " {0} ", "传入参数为null或count<=0" ));
                return false;
            }
            String sSQL = "";
            foreach( ComCodeCap data in List_ComCodeCap )
            {
                // Only the ID is read from each object, and it is matched against the column named
                // by Field1.
                sSQL += "DELETE FROM " + data.TableInfo.TableName + " WHERE " + data.Field1.Name + " = '" + SqlText( data.ID ) + "';\r\n ";
            }
            sSQL = sSQL.Substring( 0, sSQL.Length - 2 );
            return SQLBaseOption.CapDBWriteExecuteSql( sSQL );
        }

        /// <summary>
        /// 删除一个或多个对象
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作完成消息对象</returns>
        public bool Delete( String condition )
        {
            // Unlike the list overload, the table is fixed as ComCodeCap and the condition text is
            // passed to SimpleDeleteSQL as given. Any quoting inside the condition is left to the
            // caller.
            if( String.IsNullOrEmpty( condition ) )
            {
                StackFrame sf = new StackTrace( new StackFrame( true ) ).GetFrame( 0 );
                LogHelper.WriteError( String.Format( "在 {0}.{1}.{2}", sf.GetFileName() , sf.GetMethod().Name, sf.GetFileLineNumber() )
                                    , String.Format( " {0} ", "传入参数为null或空" ));
                return false;
            }
            return SQLBaseOption.CapDBWriteExecuteSql( SQLHelper.SimpleDeleteSQL( "ComCodeCap", condition ) );
        }

        /// <summary>
        /// 将指定对象更新
        /// </summary>
        /// <param name="List_ComCodeCap">要更新的对象集合</param>
        /// <returns>操作完成消息对象</returns>
        public bool Update( List<ComCodeCap> List_ComCodeCap )
        {
            if( List_ComCodeCap == null || List_ComCodeCap.Count <= 0 )
            {
                StackFrame sf = new StackTrace( new StackFrame( true ) ).GetFrame( 0 );
                LogHelper.WriteError( String.Format( "在 {0}.{1}.{2}", sf.GetFileName() , sf.GetMethod().Name, sf.GetFileLineNumber() )
                                    , String.Format( " {0} ", "传入参数为null或count<=0" ));
                return false;
            }
            String sSQL = "";
            foreach( ComCodeCap data in List_ComCodeCap )
            {
                // Every column except the key is overwritten, so a property left null is stored as
                // an empty string rather than kept from the old row. Field1 holds the key and
                // appears only in the WHERE clause.
                sSQL += "UPDATE " + data.TableInfo.TableName + " SET ";
                sSQL += data.Field2.Name + " = '" + SqlText( data.AccountID ) + "',";
                sSQL += data.Field3.Name + " = '" + SqlText( data.ShopID ) + "',";
                sSQL += data.Field4.Name + " = '" + SqlText( data.ClientID ) + "',";
                sSQL += data.Field5.Name + " = '" + SqlText( data.CapComCode ) + "',";
                sSQL += data.Field6.Name + " = '" + SqlText( data.TransCode ) + "',";
                sSQL += data.Field7.Name + " = '" + SqlText( data.CreateBy ) + "',";
                sSQL += data.Field8.Name + " = '" + SqlText( data.CreateTime ) + "',";
                sSQL += data.Field9.Name + " = '" + SqlText( data.LstEditBy ) + "',";
                sSQL += data.Field10.Name + " = '" + SqlText( data.LstEditTime ) + "'";
                sSQL += " WHERE " + data.Field1.Name + " = '" + SqlText( data.ID ) + "' ;\r\n";
            }
            // Same trim as in Add: the last statement keeps its semicolon and loses only the
            // trailing "\r\n".
            sSQL = sSQL.Substring( 0, sSQL.Length - 2 );
            return SQLBaseOption.CapDBWriteExecuteSql( sSQL );
        }

        /// <summary>
        /// 根据主键查询对象
        /// </summary>
        /// <param name="input_comcodecap">含主键的对象</param>
        /// <returns>对象DAO</returns>
        public ComCodeCap GetByID( ComCodeCap input_comcodecap )
        {
            // Needs an object with a non-empty ID. Otherwise it logs and returns null, the same
            // value a failed query gives.
            if( input_comcodecap == null || String.IsNullOrEmpty( input_comcodecap.ID ) )
            {
                StackFrame sf = new StackTrace( new StackFrame( true ) ).GetFrame( 0 );
                LogHelper.WriteError( String.Format( "在 {0}.{1}.{2}", sf.GetFileName() , sf.GetMethod().Name, sf.GetFileLineNumber() )
                                    , String.Format( " {0} ", "传入参数为null或关键字段缺失" ));
                return null;
            }
            // The result is a fresh object that carries only the ID, so no other value from the
            // input object reaches the caller.
            ComCodeCap data = new ComCodeCap();
            data.ID = input_comcodecap.ID;

            string sSQL = "";
            // The ID is bound as the @id parameter rather than pasted into the text, so it does
            // not go through SqlText.
            sSQL = "SELECT * FROM " + data.TableInfo.TableName + " WHERE " + data.Field1.Name + " = @id;";

            SQLiteCommand iCMD = null;
            SQLiteConnection iConn = null;
            SQLiteDataReader iRead = null;
            try
            {
                iConn = CapDBConnPool.Instance.GetConnection();
                iCMD = new SQLiteCommand( sSQL, iConn );
                iCMD.Parameters.AddWithValue( "@id", data.ID );
                iRead = iCMD.ExecuteReader();
                // With no matching row, the object comes back with only ID set rather than as
                // null. If several rows match, the last one read wins.
                while( iRead.Read() )
                {
                    data.AccountID = iRead["AccountID"].ToString();
                    data.ShopID = iRead["ShopID"].ToString();
                    data.ClientID = iRead["ClientID"].ToString();
                    data.CapComCode = iRead["CapComCode"].ToString();
                    data.TransCode = iRead["TransCode"].ToString();
                    data.CreateBy = iRead["CreateBy"].ToString();
                    data.CreateTime = iRead["CreateTime"].ToString();
                    data.LstEditBy = iRead["LstEditBy"].ToString();
                    data.LstEditTime = iRead["LstEditTime"].ToString();
                }
                iRead.Close();
                return data;
            }
            catch
            {
                // Any error while querying is swallowed without a log entry and turns into null.
                return null;
            }
            finally
            {
                if( null != iRead ) iRead.Dispose();
                if( null != iCMD ) iCMD.Dispose();
                // Runs on every path, including when GetConnection threw and iConn is still null.
                CapDBConnPool.Instance.ReleaseConnection( iConn );
            }
        }

        /// <summary>
        /// 根据条件查询对象集合
        /// </summary>
        /// <returns>对象缓存列表</returns>
        public List<ComCodeCap> GetByWhere( String condition )
        {
            List<ComCodeCap> result = new List<ComCodeCap>();
            // The condition goes into SimpleSelectSQL as given and no parameters are bound, so
            // values inside it must be quoted by the caller.
            string sSQL = SQLHelper.SimpleSelectSQL( "ComCodeCap", condition );
            SQLiteCommand iCMD = null;
            SQLiteConnection iConn = null;
            SQLiteDataReader iRead = null;
            try
            {
                iConn = CapDBConnPool.Instance.GetConnection();
                iCMD = new SQLiteCommand( sSQL, iConn );
                iRead = iCMD.ExecuteReader();
                while( iRead.Read() )
                {
                    ComCodeCap ComCodeCap = new ComCodeCap();
                    // Columns are read here by literal name, while the writes use FieldN.Name, so
                    // both have to refer to the same columns.
                    ComCodeCap.ID = iRead["ID"].ToString();
                    ComCodeCap.AccountID = iRead["AccountID"].ToString();
                    ComCodeCap.ShopID = iRead["ShopID"].ToString();
                    ComCodeCap.ClientID = iRead["ClientID"].ToString();
                    ComCodeCap.CapComCode = iRead["CapComCode"].ToString();
                    ComCodeCap.TransCode = iRead["TransCode"].ToString();
                    ComCodeCap.CreateBy = iRead["CreateBy"].ToString();
                    ComCodeCap.CreateTime = iRead["CreateTime"].ToString();
                    ComCodeCap.LstEditBy = iRead["LstEditBy"].ToString();
                    ComCodeCap.LstEditTime = iRead["LstEditTime"].ToString();
                    result.Add( ComCodeCap );
                }
                iRead.Close();

            }
            catch( Exception ex )
            {
                // Unlike GetByID, a failure here is logged with the exception text before null is
                // returned.
                StackFrame sf = new StackTrace( new StackFrame( true ) ).GetFrame( 0 );
                LogHelper.WriteError( String.Format( "在 {0}.{1}.{2}", sf.GetFileName() , sf.GetMethod().Name, sf.GetFileLineNumber() )
                                    , String.Format( " {0} ", ex.ToString() ));
                return null;
            }
            finally
            {
                if( null != iRead ) iRead.Dispose();
                if( null != iCMD ) iCMD.Dispose();
                CapDBConnPool.Instance.ReleaseConnection( iConn );
            }
            // An empty result also gives null, so the return value alone does not separate "no
            // rows" from a failed query.
            if( result.Count > 0 )
                return result;
            else
                return null;
        }
    }

}
