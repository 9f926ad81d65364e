/*
 * A singleton pool that holds exactly one connection to the client-update database.
 * SQLBaseOption.ClientUpdateDBWriteExecuteSql uses it, so those writes run one after another. The
 * first request creates and opens the connection. Requests made while it is out poll every 20 ms
 * until ReleaseConnection returns it.
 */
using System.Threading;
using System.Data.SQLite;


namespace UpdateDataDAL.Utilities.ClientUpdateDBPool
{
    /// <summary>
    /// ClientUpdateDB DB 写库对象池，针对同一个对象进行多线程操作，写库无法写入时，等待
    /// </summary>
    public class ClientUpdateDBWriteConnPool
    {
        //连接池连接数
        private const int CONNECTION_SIZE = 1;

        //实例
        static ClientUpdateDBWriteConnPool instance;

        private static readonly object instanceLock = new object();

        private readonly object syncRoot = new object();

        public static ClientUpdateDBWriteConnPool Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new ClientUpdateDBWriteConnPool();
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
            // GetIsAdd tells an empty pool that was never filled apart from one whose only
            // connection is in use; only the first case creates a connection.
            if (connCol.Count == 0 && connCol.GetIsAdd() == false)
            {
                lock (syncRoot)
                {
                    if (connCol.GetIsAdd() == false)
                    {
                        AddConnection();
                    }
                }
                return GetConnection();
            }
            else if (connCol.Count == 0 && connCol.GetIsAdd() == true)
            {

                bool IsSleep = true;
                // The loop leaves only by returning a connection, so a caller blocks for as long
                // as another caller holds it.
                while (IsSleep)
                {
                    SQLiteConnection conn = TakeConnection();
                    if (conn != null)
                    {
                        return conn;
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
            else
            {
                return TakeConnection() ?? GetConnection();
            }
        }

        private SQLiteConnection TakeConnection()
        {
            lock (syncRoot)
            {
                return connCol.Count > 0 ? connCol.GetConnection() : null;
            }
        }

        /// <summary>
        /// 释放连接
        /// </summary>
        /// <returns></returns>
        public bool ReleaseConnection(SQLiteConnection conn)
        {
            // Putting the connection back is what ends the wait of any caller polling in
            // GetConnection.
            lock (syncRoot)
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

        ClientUpdateDBConnCol connCol = new ClientUpdateDBConnCol();
    }
}
