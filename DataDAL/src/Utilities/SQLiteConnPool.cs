/*
 * Lends SQLite connections through one lazily created shared instance. When its collection is
 * empty, it adds CONNECTION_SIZE connections at once. Callers take a connection with GetConnection
 * and hand it back with ReleaseConnection so it can be lent again.
 */
using System.Data.SQLite;

namespace DataDAL.Utilities
{
    /// <summary>
    /// SQLite连接池
    /// </summary>
    public class SQLiteConnPool
    {
        /// <summary>
        /// 连接池中连接的最大数据
        /// </summary>
        private const int CONNECTION_SIZE = 10;

        private SQLiteDBConnCol connCol = new SQLiteDBConnCol();

        static private SQLiteConnPool instance = null;
        
        static public SQLiteConnPool Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SQLiteConnPool();
                }
                return instance;
            }
        }

        public SQLiteConnection GetConnection()
        {
            lock (connCol)
            {
                if (connCol.Count == 0)
                {
                    AddConnection();
                    // Retries after the batch is added, so this call lends from the refilled
                    // collection through the else branch.
                    return GetConnection();
                }
                else
                {
                    return connCol.GetConnection();
                }
            }
        }

        public bool ReleaseConnection(SQLiteConnection conn)
        {
            lock (connCol)
            {
                // The connection goes back into the same collection, so later calls reuse it instead
                // of adding another batch.
                if (conn != null)
                {
                    connCol.Add(conn);
                }
                return true;
            }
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
