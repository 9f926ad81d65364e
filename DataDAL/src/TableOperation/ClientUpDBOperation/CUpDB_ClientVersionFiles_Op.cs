/*
 * Reads and writes the ClientVersionFiles table in the client update database through static
 * methods. Write methods build a multi-statement script and run it via
 * SQLBaseOption.ClientUpdateDBWriteExecuteSql, returning false for null or empty input.
 * DeleteAndAddSQL only builds a script of deletes followed by inserts and returns it for the
 * caller to run. Read methods use a connection from ClientUpdateDBConnPool, released in finally.
 * They convert sortNumber and versionNo to int and turn any failure into null instead of
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ClassLibrary.UpdateTables;
using ClassLibrary.Utilities;
using DataDAL.Utilities;
using DataDAL.Utilities.ClientUpdateDBPool;
namespace DataDAL.TableOperation.ClientUpDBOperation
{
    public class CUpDB_ClientVersionFiles_Op
    {
        /// <summary>
        /// Escapes a value for a single-quoted SQL literal: null becomes empty and each ' is
        /// doubled, so a'b is written as 'a''b'.
        /// </summary>
        private static String SqlText( String value )
        {
            return value == null ? "" : value.Replace( "'", "''" );
        }
        /// <summary>
        /// 添加一个或多个对象
        /// </summary>
        /// <param name="list">要添加的对象集合</param>
        /// <returns>操作完成消息对象</returns>
        public static bool Add( List<ClientVersionFiles> list )
        {
            // Also keeps the Substring trim below from running on an empty string, where it would
            // throw.
            if( list == null || list.Count <= 0 )
            {
                return false;
            }
            String sSQL = "";
            foreach( ClientVersionFiles data in list )
            {
                // Columns from FieldsString and values from GetAllValues are pasted together
                // as-is, so both must follow the same field order and count.
                sSQL += "INSERT INTO " + data.TableInfo.TableName + " ( " + SQLHelper.FieldsString( data.TableInfo.Fields, DBFieldTypes.SIMPLE )
                     + " ) VALUES ( " + data.GetAllValues() + " ) ;\r\n";
            }
            // Drops the final "\r\n" so the script ends with the last statement's semicolon.
            sSQL = sSQL.Substring( 0, sSQL.Length - 2 );
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql( sSQL );
        }

        /// <summary>
        /// 删除一个或多个对象
        /// </summary>
        /// <param name="list">要删除的对象集合</param>
        /// <returns>操作完成消息对象</returns>
        public static bool Delete( List<ClientVersionFiles> list )
        {
            if( list == null || list.Count <= 0 )
            {
                return false;
            }
            String sSQL = "";
            foreach( ClientVersionFiles data in list )
            {
                // Deletes by id alone, using the key column named by Field1.
                sSQL += "DELETE FROM " + data.TableInfo.TableName + " WHERE " + data.Field1.Name + " = '" + SqlText( data.id ) + "' ";
                sSQL += ";\r\n";
            }
            sSQL = sSQL.Substring( 0, sSQL.Length - 2 );
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql( sSQL );
        }

        /// <summary>
        /// 删除一个或多个对象
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作完成消息对象</returns>
        public static bool Delete( String condition )
        {
            // The condition goes into SimpleDeleteSQL unchanged, with the table fixed as
            // ClientVersionFiles.
            if( String.IsNullOrEmpty( condition ) )
            {
                return false;
            }
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql( SQLHelper.SimpleDeleteSQL( "ClientVersionFiles", condition ) );
        }

        /// <summary>
        /// Returns the script without executing it, and every delete precedes every insert, so
        /// deleting and re-adding one id runs the delete first. Null or empty lists are skipped,
        /// and "" comes back when both are. No trim is done, so the last statement keeps its
        /// trailing ";\r\n".
        /// </summary>
        public static String DeleteAndAddSQL( List<ClientVersionFiles> deleteList , List<ClientVersionFiles> addList )
        {
            String sSQL = "";
            if( deleteList != null && deleteList.Count > 0 )
            {
                foreach( ClientVersionFiles data in deleteList )
                {
                    sSQL += "DELETE FROM " + data.TableInfo.TableName + " WHERE " + data.Field1.Name + " = '" + SqlText( data.id ) + "' ";
                    sSQL += ";\r\n";
                }
            }
            if( addList != null && addList.Count > 0 )
            {
                foreach( ClientVersionFiles data in addList )
                {
                    sSQL += "INSERT INTO " + data.TableInfo.TableName + " ( " + SQLHelper.FieldsString( data.TableInfo.Fields, DBFieldTypes.SIMPLE )
                         + " ) VALUES ( " + data.GetAllValues() + " ) ;\r\n";
                }
            }
            return sSQL;
        }

        /// <summary>
        /// 将指定对象更新
        /// </summary>
        /// <param name="list">要更新的对象集合</param>
        /// <returns>操作完成消息对象</returns>
        public static bool Update( List<ClientVersionFiles> list )
        {
            if( list == null || list.Count <= 0 )
            {
                return false;
            }
            String sSQL = "";
            foreach( ClientVersionFiles data in list )
            {
                // Null relativePath, fileMd5 and fileSize are written back into the caller's
                // objects as "". Other text fields are not; SqlText turns a null among them into
                // '' in the SQL only.
                if( null == data.relativePath ) data.relativePath = "";
                if( null == data.fileMd5 ) data.fileMd5 = "";
                if( null == data.fileSize ) data.fileSize = "";
                sSQL += "UPDATE " + data.TableInfo.TableName + " SET ";
                sSQL += data.Field2.Name + " = '" + SqlText( data.versionId ) + "',";
                // sortNumber and versionNo are pasted without quotes as numbers. For example,
                // sortNumber 3 yields "<Field3 name> = 3,".
                sSQL += data.Field3.Name + " = " + data.sortNumber + ",";
                sSQL += data.Field4.Name + " = '" + SqlText( data.fileType ) + "',";
                sSQL += data.Field5.Name + " = '" + SqlText( data.relativePath ) + "',";
                sSQL += data.Field6.Name + " = '" + SqlText( data.fileName ) + "',";
                sSQL += data.Field7.Name + " = '" + SqlText( data.fileMd5 ) + "',";
                sSQL += data.Field8.Name + " = '" + SqlText( data.fileSize ) + "',";
                sSQL += data.Field9.Name + " = " + data.versionNo;
                sSQL += " WHERE " + data.Field1.Name + " = '" + SqlText( data.id ) + "' ";
                sSQL += ";\r\n";
            }
            // Trims the final "\r\n", as in Add.
            sSQL = sSQL.Substring( 0, sSQL.Length - 2 );
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql( sSQL );
        }

        /// <summary>
        /// 将指定对象更新
        /// </summary>
        /// <param name="table">对象DAO</param>
        /// <returns>操作完成消息对象</returns>
        public static bool Update( ClientVersionFiles table )
        {
            if( table == null )
            {
                return false;
            }
            // Sends the single object through the list overload as a one-element list.
            return Update( new List<ClientVersionFiles>() { table } );
        }

        /// <summary>
        /// 根据主键查询对象
        /// </summary>
        /// <param name="id">对象名称</param>
        /// <returns>对象DAO</returns>
        public static ClientVersionFiles GetById( String id )
        {
            // A null or empty id returns null before any query runs.
            if( String.IsNullOrEmpty( id ) )
            {
                return null;
            }
            ClientVersionFiles data = new ClientVersionFiles();
            data.id = id;

            string sSQL = "";
            sSQL = "SELECT * FROM " + data.TableInfo.TableName + " WHERE " + data.Field1.Name + " = @id ;";

            SQLiteCommand iCMD = null;
            SQLiteConnection iConn = null;
            SQLiteDataReader iRead = null;
            try
            {
                // Stays null unless a row is read, so a missing id returns null. With several
                // matches, the last row wins.
                ClientVersionFiles obj = null;
                iConn = ClientUpdateDBConnPool.Instance.GetConnection();
                iCMD = new SQLiteCommand( sSQL, iConn );
                iCMD.Parameters.AddWithValue( "@id", data.id );
                iRead = iCMD.ExecuteReader();
                while( iRead.Read() )
                {
                    obj = new ClientVersionFiles();
                    obj.id = iRead["id"].ToString();
                    obj.versionId = iRead["versionId"].ToString();
                    // Convert.ToInt32 throws on empty or non-numeric text, which lands in the
                    // catch below and makes the whole lookup return null.
                    obj.sortNumber = Convert.ToInt32( iRead["sortNumber"].ToString() );
                    obj.fileType = iRead["fileType"].ToString();
                    obj.relativePath = iRead["relativePath"].ToString();
                    obj.fileName = iRead["fileName"].ToString();
                    obj.fileMd5 = iRead["fileMd5"].ToString();
                    obj.fileSize = iRead["fileSize"].ToString();
                    obj.versionNo = Convert.ToInt32( iRead["versionNo"].ToString() );
                }
                iRead.Close();
                return obj;
            }
            catch
            {
                // Every error, including a bad number, is swallowed and gives null, the same
                // result as a missing row.
                return null;
            }
            finally
            {
                if( null != iRead ) iRead.Dispose();
                if( null != iCMD ) iCMD.Dispose();
                ClientUpdateDBConnPool.Instance.ReleaseConnection( iConn );
            }
        }

        /// <summary>
        /// 根据条件查询对象集合
        /// </summary>
        /// <returns>对象缓存列表</returns>
        public static List<ClientVersionFiles> Get( String condition )
        {
            List<ClientVersionFiles> result = new List<ClientVersionFiles>();
            // The condition is used as given with no bound parameters, so the caller must quote
            // any values in it.
            string sSQL = SQLHelper.SimpleSelectSQL( "ClientVersionFiles", condition );
            SQLiteCommand iCMD = null;
            SQLiteConnection iConn = null;
            SQLiteDataReader iRead = null;
            try
            {
                iConn = ClientUpdateDBConnPool.Instance.GetConnection();
                iCMD = new SQLiteCommand( sSQL, iConn );
                iRead = iCMD.ExecuteReader();
                while( iRead.Read() )
                {
                    ClientVersionFiles obj = new ClientVersionFiles();
                    obj.id = iRead["id"].ToString();
                    obj.versionId = iRead["versionId"].ToString();
                    // A bad sortNumber or versionNo value stops the loop, and the catch below
                    // discards the rows read so far.
                    obj.sortNumber = Convert.ToInt32( iRead["sortNumber"].ToString() );
                    obj.fileType = iRead["fileType"].ToString();
                    obj.relativePath = iRead["relativePath"].ToString();
                    obj.fileName = iRead["fileName"].ToString();
                    obj.fileMd5 = iRead["fileMd5"].ToString();
                    obj.fileSize = iRead["fileSize"].ToString();
                    obj.versionNo = Convert.ToInt32( iRead["versionNo"].ToString() );
                    result.Add( obj );
                }
                iRead.Close();

            }
            catch
            {
                // The exception is neither logged nor rethrown.
                result.Clear();
            }
            finally
            {
                if( null != iRead ) iRead.Dispose();
                if( null != iCMD ) iCMD.Dispose();
                // Runs after success or failure alike, handing the connection back to the pool
                // even when iConn is still null.
                ClientUpdateDBConnPool.Instance.ReleaseConnection( iConn );
            }
            // No rows, or any failure, gives null rather than an empty list.
            if( result.Count > 0 )
                return result;
            else
                return null;
        }

    }

}
