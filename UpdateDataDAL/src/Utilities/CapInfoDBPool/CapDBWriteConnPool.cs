/*
 * A singleton pool that holds exactly one connection to the capture-info database.
 * SQLBaseOption.CapDBWriteExecuteSql uses it, so those writes run one at a time. The first request
 * opens the connection. Later requests made while it is out poll every 20 ms until
 * ReleaseConnection puts it back.
 */
using System.Data.SQLite;
using System.Threading;


namespace UpdateDataDAL.Utilities.CapInfoDBPool
{
    /// <summary>
    /// CapInfoDB 写库对象池，针对同一个对象进行多线程操作，写库无法写入时，等待
    /// </summary>
    public class CapDBWriteConnPool
    {
        //连接池连接数
        private const int CONNECTION_SIZE = 1;

        //实例
        static CapDBWriteConnPool instance;

        static readonly object instanceLock = new object();

        public static CapDBWriteConnPool Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new CapDBWriteConnPool();
                    }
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
            // Count together with GetIsAdd picks the case. If nothing was ever created, create it
            // and retry. If it exists but is in use, wait. If it is free, take it.
            if (connCol.Count == 0 && connCol.GetIsAdd() == false)
            {
                lock (connLock)
                {
                    if (connCol.Count == 0 && connCol.GetIsAdd() == false)
                    {
                        AddConnection();
                    }
                }
                return GetConnection();
            }
            else if (connCol.Count == 0 && connCol.GetIsAdd() == true)
            {

                bool IsSleep = true;
                // The loop ends only by returning a connection, so a caller waits for as long as
                // another caller holds it.
                while (IsSleep)
                {
                    lock (connLock)
                    {
                        if (connCol.Count > 0)
                        {
                            return connCol.GetConnection();
                        }
                    }
                    // Polling every 20 ms means a released connection is picked up within about
                    // 20 ms.
                    Thread.Sleep(20);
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

        /// <summary>
        /// 释放连接
        /// </summary>
        /// <returns></returns>
        public bool ReleaseConnection(SQLiteConnection conn)
        {
            // Returning the connection here ends the wait of any caller polling in GetConnection.
            lock (connLock)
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

        CapDBConnCol connCol = new CapDBConnCol();

        readonly object connLock = new object();
    }
}
