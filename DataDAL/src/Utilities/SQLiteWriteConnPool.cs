/*
 * Lends the single write connection through one lazily created shared instance. The first caller
 * to find the collection empty adds one connection. Later callers that find it empty poll until
 * ReleaseConnection puts the connection back.
 */
using System.Data.SQLite;

namespace DataDAL.Utilities
{
    /// <summary>
    /// SQLite写连接池
    /// </summary>
    public class SQLiteWriteConnPool
    {
        /// <summary>
        /// 连接池中连接的最大数据
        /// </summary>
        private const int CONNECTION_SIZE = 1;

        private SQLiteDBConnCol connCol = new SQLiteDBConnCol();

        static private SQLiteWriteConnPool instance = null;

        static private readonly object instanceLock = new object();

        private readonly object connLock = new object();

        static public SQLiteWriteConnPool Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new SQLiteWriteConnPool();
                    }
                    return instance;
                }
            }
        }

        public SQLiteConnection GetConnection()
        {
            // GetIsAdd separates the two empty cases: false leads to adding the connection, true
            // to waiting for a release.
            if (connCol.Count == 0 && !connCol.GetIsAdd())
            {
                lock (connLock)
                {
                    if (connCol.Count == 0 && !connCol.GetIsAdd())
                    {
                        AddConnection();
                    }
                }
                return GetConnection();
            }
            else if(connCol.Count == 0 && connCol.GetIsAdd())
            {
                bool flag = true;
                while (flag)
                {
                    lock (connLock)
                    {
                        if (connCol.Count > 0)
                        {
                            return connCol.GetConnection();
                        }
                    }
                    // Checks Count every 20 ms until a release makes it nonzero, with no limit on
                    // how long it waits.
                    System.Threading.Thread.Sleep(20);
                }
                return null;
            }
            else
            {
                lock (connLock)
                {
                    if (connCol.Count > 0)
                    {
                        return connCol.GetConnection();
                    }
                }
                return GetConnection();
            }
        }

        public bool ReleaseConnection(SQLiteConnection conn)
        {
            // Putting the connection back into the collection lets a caller polling in
            // GetConnection take it.
            lock (connLock)
            {
                connCol.Add(conn);
            }
            return true;
        }

        private bool AddConnection()
        {
            for (int i = 0; i < CONNECTION_SIZE; i++)
            {
                connCol.Add();
            }

            return true;
        }
    }
}
