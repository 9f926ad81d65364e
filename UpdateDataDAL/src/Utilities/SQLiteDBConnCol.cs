/*
 * Holds the list of connections to the default database, used by both SQLiteConnPool and
 * SQLiteWriteConnPool. Connections are taken from the front of the list and returned to the back,
 * so they are reused first in, first out. IsAdd records that this collection has ever opened a
 * connection itself. That lets the write pool tell a pool that was never filled from one whose
 * connections are all in use.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using UpdateDataDAL.Entities;

namespace UpdateDataDAL.Utilities
{
    class SQLiteDBConnCol
    {
        /// <summary>
        /// 数据库连接
        /// </summary>
        private List<SQLiteConnection> dbConns = new List<SQLiteConnection>();

        private bool IsAdd = false;


        /// <summary>
        /// 获取一个数据库连接
        /// </summary>
        /// <returns></returns>
        public SQLiteConnection GetConnection()
        {
            // Precondition: the caller checks Count first. On an empty list, dbConns[0] throws
            // ArgumentOutOfRangeException.
            SQLiteConnection conn = dbConns[0];
            dbConns.Remove(conn);
            // A connection that was closed while it was out of the pool is reopened before it is
            // handed out again.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            return conn;
        }

        /// <summary>
        /// 添加一个数据库连接
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public bool Add(SQLiteConnection conn)
        {
            // Taking a connection back neither opens it nor sets IsAdd, so returned connections
            // never count as newly created.
            dbConns.Add(conn);

            return true;
        }

        /// <summary>
        /// 添加一个数据库连接
        /// </summary>
        /// <returns></returns>
        public bool Add(DatabaseInfo db)
        {
            // The connection is opened at once, so a bad path fails while the pool is being filled
            // rather than at first use.
            SQLiteConnection conn = new SQLiteConnection(db.GetSQLiteDBServerPATH);

            conn.Open();

            dbConns.Add(conn);

            // IsAdd is set only by the overloads that create connections, and nothing here resets
            // it to false.
            IsAdd = true;

            return true;
        }

        /// <summary>
        /// 添加一个数据库连接
        /// </summary>
        /// <returns></returns>
        public bool Add(string DBServerPATH)
        {
            SQLiteConnection conn = new SQLiteConnection(DBServerPATH);

            conn.Open();

            dbConns.Add(conn);

            IsAdd = true;

            return true;
        }

        /// <summary>
        /// 添加一个默认的数据库连接
        /// </summary>
        /// <returns></returns>
        public  bool Add()
        {
            DatabaseInfo db = new DatabaseInfo();

            // Uses the path from a new DatabaseInfo, which is the default database location.
            SQLiteConnection conn = new SQLiteConnection(db.GetSQLiteDBServerPATH);

            conn.Open();

            dbConns.Add(conn);

            IsAdd = true;

            return true;
        }

        public int Count
        {
            get
            {
                return dbConns.Count;
            }
        }

        public bool GetIsAdd()
        {
            return IsAdd;
        }
    }
}
