/*
 * A lazily created singleton pool of connections to the default database, filled through
 * SQLiteDBConnCol.Add(). When the pool is empty it opens ten new connections at once and then
 * hands out one. Released connections go back on the end of the list, where they wait to be
 * reused.
 */
using System.Data.SQLite;


namespace UpdateDataDAL.Utilities
{
    public class SQLiteConnPool
    {
        //连接池连接数
        private const int CONNECTION_SIZE = 10;

        //实例
        static SQLiteConnPool instance;
        public static SQLiteConnPool Instance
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

        /// <summary>
        /// 获取连接
        /// </summary>
        /// <returns></returns>
        public SQLiteConnection GetConnection()
        {
            lock (connCol)
            {
                if (connCol.Count == 0)
                {
                    AddConnection();
                    // The recursive call takes the else branch, because AddConnection has just added
                    // ten connections, or it has thrown if a connection failed to open.
                    return GetConnection();
                }
                else
                {
                    return connCol.GetConnection();
                }
            }
        }

        /// <summary>
        /// 释放连接
        /// </summary>
        /// <returns></returns>
        public bool ReleaseConnection(SQLiteConnection conn)
        {
            // Any connection passed in, but no null, is appended, so the pool grows past ten if it
            // is given connections it did not hand out.
            lock (connCol)
            {
                if (conn != null)
                {
                    connCol.Add(conn);
                }
            }
            return true;
        }

        /// <summary>
        /// 增加新连接到连接池
        /// </summary>
        private bool AddConnection()
        {
            for (int i = 0; i < CONNECTION_SIZE; i++)
            {
                connCol.Add();
            }

            return true;
        }

        SQLiteDBConnCol connCol = new SQLiteDBConnCol();
    }
}
