/*
 * Holds the list of connections to the capture-info database, opened from
 * DatabaseInfo.GetCaptureInfoDBPATH. CapDBConnPool and CapDBWriteConnPool both use it. Connections
 * are taken from the front of the list and appended at the back when returned. IsAdd records that
 * a connection was ever opened here, which the write pool uses to decide whether to create a
 * connection or wait for one.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using UpdateDataDAL.Entities;

namespace UpdateDataDAL.Utilities.CapInfoDBPool
{
    class CapDBConnCol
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
            // Precondition: Count must be above zero. On an empty list, dbConns[0] throws
            // ArgumentOutOfRangeException.
            SQLiteConnection conn = dbConns[0];
            dbConns.Remove(conn);
            // A connection that was closed while it was out is reopened before it is handed out
            // again.
            if (conn.State != System.Data.ConnectionState.Open)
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
            // Returned connections are only appended; they are not opened and do not set IsAdd.
            dbConns.Add(conn);

            return true;
        }

        /// <summary>
        /// 添加一个数据库连接
        /// </summary>
        /// <returns></returns>
        public bool Add(DatabaseInfo db)
        {
            SQLiteConnection conn = new SQLiteConnection(db.GetCaptureInfoDBPATH);

            // Opening at once means a bad path throws while the pool is being filled.
            conn.Open();

            dbConns.Add(conn);

            // IsAdd only ever goes from false to true.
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

            // A new DatabaseInfo supplies the default capture-info database path.
            SQLiteConnection conn = new SQLiteConnection(db.GetCaptureInfoDBPATH);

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
