/*
 * Keeps a list of SQLite connections that callers take and hand back, like a small pool. The
 * opening Add overloads build a connection from a path, a DatabaseInfo or a default DatabaseInfo,
 * open it, store it and set the flag. GetConnection takes the first stored connection, reopening
 * it if needed. Add(SQLiteConnection) returns a connection without opening it or setting the flag.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using ClassLibrary.Utilities;
using DataDAL.Entities;

namespace DataDAL.Utilities
{
    internal class SQLiteDBConnCol
    {
        //内部存储SQLiteConnection对象列表
        private List<SQLiteConnection> dbConns = new List<SQLiteConnection>();
        private bool IsAdd = false;

        /// <summary>
        /// 获取一个连接对象
        /// </summary>
        /// <returns></returns>
        public SQLiteConnection GetConnection()
        {
            // An empty list makes this indexer throw, so check Count first; after removal only the
            // caller holds the connection until it comes back through Add.
            SQLiteConnection sqlConn = dbConns[0];
            dbConns.Remove(sqlConn);

            // A handed-back connection may have been closed by its user, so it is reopened here.
            if (sqlConn.State != ConnectionState.Open)
            {
                sqlConn.Open();
            }
            return sqlConn;
        }

        /// <summary>
        /// 重载 返回连接池中的可用连接数
        /// </summary>
        public int Count
        {
            get
            {
                return dbConns.Count;
            }
        }

        /// <summary>
        /// 重载 释放对象
        /// </summary>
        /// <param name="conn"></param>
        public bool Add(SQLiteConnection conn)
        {
            dbConns.Add(conn);
            return true;
        }

        /// <summary>
        /// 重载 添加连接
        /// </summary>
        /// <param name="db"></param>
        public bool Add(DatabaseInfo db)
        {
            SQLiteConnection sqlConn = new SQLiteConnection(db.GetSQLiteDBServerPATH);
            sqlConn.Open();
            dbConns.Add(sqlConn);
            // The flag is never reset.
            IsAdd = true;
            return true;
        }

        /// <summary>
        /// 重载 添加连接
        /// </summary>
        /// <param name="DBServerPATH"></param>
        public bool Add(string DBServerPATH)
        {
            SQLiteConnection sqlConn = new SQLiteConnection(DBServerPATH);
            sqlConn.Open();
            dbConns.Add(sqlConn);
            IsAdd = true;
            return true;
        }

        /// <summary>
        /// 重载 添加默认数据库连接
        /// </summary>
        public bool Add()
        {
            DatabaseInfo dateinfo = new DatabaseInfo();
            SQLiteConnection sqlConn = new SQLiteConnection(dateinfo.GetSQLiteDBServerPATH);
            sqlConn.Open();
            dbConns.Add(sqlConn);
            IsAdd = true;
            return true;
        }

        /// <summary>
        /// Stays true once any opening Add ran, even when every connection is currently taken out.
        /// </summary>
        public bool GetIsAdd()
        {
            return IsAdd;
        }
    }
}
