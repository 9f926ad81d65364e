/*
 * A singleton pool that holds exactly one connection to the default database.
 * SQLBaseOption.WriteExecuteSql uses it, so writes through that method run one at a time. The
 * first request opens the connection. Later requests made while it is out poll every 20 ms until
 * ReleaseConnection puts it back.
 */
using System.Threading;
using System.Data.SQLite;


namespace UpdateDataDAL.Utilities
{
    public class SQLiteWriteConnPool
    {
        //连接池连接数
        private const int CONNECTION_SIZE = 1;

        //实例
        static SQLiteWriteConnPool instance;

        static readonly object instanceLock = new object();

        readonly object connLock = new object();

        public static SQLiteWriteConnPool Instance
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

        /// <summary>
        /// 获取连接
        /// </summary>
        /// <returns></returns>
        public SQLiteConnection GetConnection()
        {
            // There are three cases. If nothing was ever created, open the connection and retry.
            // If it was created but is out, wait for it. If it is in the pool, take it.
            lock (connLock)
            {
            if (connCol.Count == 0 && connCol.GetIsAdd()==false)
            {
                AddConnection();
                return GetConnection();
            }
            else if (connCol.Count == 0 && connCol.GetIsAdd() == true)
            {

                bool IsSleep = true;
                // The loop ends only by returning a connection, so a caller waits for as long as
                // another caller holds the connection.
                while (IsSleep)
                {
                    if (connCol.Count > 0)
                    {
                        return connCol.GetConnection();
                    }
                    else
                    {
                        // Polling every 20 ms means a waiting writer picks up a released
                        // connection within about 20 ms.
                        Thread.Sleep(20);
                    }
                }
                return null;
            }
            else {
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
            // Putting the connection back is what ends the wait of callers polling in
            // GetConnection.
            if (conn != null)
            {
                connCol.Add(conn);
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
