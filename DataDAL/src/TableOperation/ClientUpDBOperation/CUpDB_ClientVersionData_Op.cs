/*
 * Reads and writes the ClientVersionData table in the client update database through static
 * methods. Write methods build one SQL statement per object, join them into a single script and
 * pass it to SQLBaseOption.ClientUpdateDBWriteExecuteSql. Null or empty input returns false with
 * nothing logged. Read methods borrow a connection from ClientUpdateDBConnPool, map rows to
 * objects by column name and release the connection in finally, while query errors propagate to
 * the caller.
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
    public class CUpDB_ClientVersionData_Op
    {
        /// <summary>
        /// Escapes a value for a single-quoted SQL literal: null becomes empty and each ' becomes
        /// '', so it's is written as 'it''s'.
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
        public static bool Add( List<ClientVersionData> list )
        {
            // Besides rejecting empty input, this guard keeps the Substring below away from an
            // empty string, where a length of -2 would throw.
            if( list == null || list.Count <= 0 )
            {
                return false;
            }
            String sSQL = "";
            foreach( ClientVersionData data in list )
            {
                // The output of FieldsString and GetAllValues is concatenated unchanged, so the
                // two must agree in order and count for the INSERT to be valid.
                sSQL += "INSERT INTO " + data.TableInfo.TableName + " ( " + SQLHelper.FieldsString( data.TableInfo.Fields, DBFieldTypes.SIMPLE )
                     + " ) VALUES ( " + data.GetAllValues() + " ) ;\r\n";
            }
            // Removes the "\r\n" after the last semicolon, leaving the script ending in ";".
            sSQL = sSQL.Substring( 0, sSQL.Length - 2 );
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql( sSQL );
        }

        /// <summary>
        /// 删除一个或多个对象
        /// </summary>
        /// <param name="list">要删除的对象集合</param>
        /// <returns>操作完成消息对象</returns>
        public static bool Delete( List<ClientVersionData> list )
        {
            if( list == null || list.Count <= 0 )
            {
                return false;
            }
            String sSQL = "";
            foreach( ClientVersionData data in list )
            {
                // Only each object's id is used, matched against the key column named by Field1.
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
            // The condition text is passed to SimpleDeleteSQL unchanged, with the table fixed as
            // ClientVersionData.
            if( String.IsNullOrEmpty( condition ) )
            {
                return false;
            }
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql( SQLHelper.SimpleDeleteSQL( "ClientVersionData", condition ) );
        }

        /// <summary>
        /// 将指定对象更新
        /// </summary>
        /// <param name="list">要更新的对象集合</param>
        /// <returns>操作完成消息对象</returns>
        public static bool Update( List<ClientVersionData> list )
        {
            if( list == null || list.Count <= 0 )
            {
                return false;
            }
            String sSQL = "";
            foreach( ClientVersionData data in list )
            {
                // Writes an empty string back into the caller's object, so after Update a null
                // executeStatement reads as "".
                if( null == data.executeStatement ) data.executeStatement = "";
                sSQL += "UPDATE " + data.TableInfo.TableName + " SET ";
                // All three non-key columns are replaced on every call. Field1 is the key and is
                // used only in the WHERE clause.
                sSQL += data.Field2.Name + " = '" + SqlText( data.versionId ) + "',";
                sSQL += data.Field3.Name + " = '" + SqlText( data.databaseName ) + "',";
                sSQL += data.Field4.Name + " = '" + SqlText( data.executeStatement ) + "'";
                sSQL += " WHERE " + data.Field1.Name + " = '" + SqlText( data.id ) + "' ";
                sSQL += ";\r\n";
            }
            sSQL = sSQL.Substring( 0, sSQL.Length - 2 );
            return SQLBaseOption.ClientUpdateDBWriteExecuteSql( sSQL );
        }

        /// <summary>
        /// 将指定对象更新
        /// </summary>
        /// <param name="table">对象DAO</param>
        /// <returns>操作完成消息对象</returns>
        public static bool Update( ClientVersionData table )
        {
            if( table == null )
            {
                return false;
            }
            // Wraps the object in a one-element list, so it follows the same path and returns the
            // same result as the list overload.
            return Update( new List<ClientVersionData>() { table } );
        }

        /// <summary>
        /// 根据主键查询对象
        /// </summary>
        /// <param name="id">对象名称</param>
        /// <returns>对象DAO</returns>
        public static ClientVersionData GetById( String id )
        {
            // A null or empty id gives null without touching the database.
            if( String.IsNullOrEmpty( id ) )
            {
                return null;
            }
            ClientVersionData data = new ClientVersionData();
            data.id = id;

            string sSQL = "";
            // The id is bound as @id, so it is not passed through SqlText.
            sSQL = "SELECT * FROM " + data.TableInfo.TableName + " WHERE " + data.Field1.Name + " = @id ;";

            SQLiteCommand iCMD = null;
            SQLiteConnection iConn = null;
            SQLiteDataReader iRead = null;
            try
            {
                // obj stays null until a row is read, so a missing id returns null. If more rows
                // match, the last one is returned.
                ClientVersionData obj = null;
                iConn = ClientUpdateDBConnPool.Instance.GetConnection();
                iCMD = new SQLiteCommand( sSQL, iConn );
                iCMD.Parameters.AddWithValue( "@id", data.id );
                iRead = iCMD.ExecuteReader();
                while( iRead.Read() )
                {
                    obj = new ClientVersionData();
                    obj.id = iRead["id"].ToString();
                    obj.versionId = iRead["versionId"].ToString();
                    obj.databaseName = iRead["databaseName"].ToString();
                    obj.executeStatement = iRead["executeStatement"].ToString();
                }
                iRead.Close();
                return obj;
            }
            catch
            {
                // A failed query is passed on to the caller, so it is not mistaken for a missing
                // row.
                throw;
            }
            finally
            {
                if( null != iRead ) iRead.Dispose();
                if( null != iCMD ) iCMD.Dispose();
                // Runs on the success path and on the rethrow path alike, so the pooled connection
                // is released before any exception leaves the method.
                ClientUpdateDBConnPool.Instance.ReleaseConnection( iConn );
            }
        }

        /// <summary>
        /// 根据条件查询对象集合
        /// </summary>
        /// <returns>对象缓存列表</returns>
        public static List<ClientVersionData> Get( String condition )
        {
            List<ClientVersionData> result = new List<ClientVersionData>();
            // No parameters are bound, so any values in the condition must already be quoted and
            // escaped by the caller.
            string sSQL = SQLHelper.SimpleSelectSQL( "ClientVersionData", condition );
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
                    ClientVersionData obj = new ClientVersionData();
                    obj.id = iRead["id"].ToString();
                    obj.versionId = iRead["versionId"].ToString();
                    obj.databaseName = iRead["databaseName"].ToString();
                    obj.executeStatement = iRead["executeStatement"].ToString();
                    result.Add( obj );
                }
                iRead.Close();

            }
            catch
            {
                // As in GetById, errors reach the caller. The finally block releases the
                // connection first.
                throw;
            }
            finally
            {
                if( null != iRead ) iRead.Dispose();
                if( null != iCMD ) iCMD.Dispose();
                ClientUpdateDBConnPool.Instance.ReleaseConnection( iConn );
            }
            // An empty result set is reported as null rather than as an empty list.
            if( result.Count > 0 )
                return result;
            else
                return null;
        }

    }

}
