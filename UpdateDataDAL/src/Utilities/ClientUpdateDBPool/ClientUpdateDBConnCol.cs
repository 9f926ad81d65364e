/*
 * Holds the list of connections to the client-update database, opened from
 * DatabaseInfo.GetClientUpdateDBPATH. ClientUpdateDBConnPool and ClientUpdateDBWriteConnPool both
 * use it. Connections are taken from the front of the list and added at the back, so they are
 * reused first in, first out. IsAdd records that a connection was ever created here, which lets
 * the write pool choose between creating a connection and waiting.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using UpdateDataDAL.Entities;

namespace UpdateDataDAL.Utilities.ClientUpdateDBPool
{
    class ClientUpdateDBConnCol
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
            // Precondition: the caller must check Count first. An empty list makes dbConns[0]
            // throw ArgumentOutOfRangeException.
            SQLiteConnection conn = dbConns[0];
            dbConns.Remove(conn);
            // A connection that was closed while in use is reopened before it is handed out.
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
            // Returned connections are appended without being opened and without setting IsAdd.
            dbConns.Add(conn);

            return true;
        }

        /// <summary>
        /// 添加一个数据库连接
        /// </summary>
        /// <returns></returns>
        public bool Add(DatabaseInfo db)
        {
            // The connection is opened right away, so a wrong path throws here while the pool is
            // being filled.
            SQLiteConnection conn = new SQLiteConnection(db.GetClientUpdateDBPATH);

            conn.Open();

            dbConns.Add(conn);

            // IsAdd only ever goes from false to true; nothing resets it.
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
        public bool Add()
        {
            DatabaseInfo db = new DatabaseInfo();

            // A new DatabaseInfo supplies the default client-update database path.
            SQLiteConnection conn = new SQLiteConnection(db.GetClientUpdateDBPATH);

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
