/*
 * Write-side connection pool for the cap database, sized to a single connection (CONNECTION_SIZE).
 * GetConnection adds that connection on first demand under connLock and takes it when Count is
 * above zero. While GetIsAdd reports true and the collection is empty, it waits in 20 ms steps.
 * ReleaseConnection puts a connection back under the same lock, which is what lets a waiting
 * caller continue.
 */
using System.Data.SQLite;
using System.Threading;

namespace DataDAL.Utilities.CapInfoDBPool
{
    public class CapDBWriteConnPool
    {
        private const int CONNECTION_SIZE = 1;
        private CapDBConnCol connCol = new CapDBConnCol();

        private readonly object connLock = new object();

        /// <summary>
        /// Guards lazy creation of the singleton, so two threads reading Instance at once cannot
        /// each build their own pool.
        /// </summary>
        private static readonly object instanceLock = new object();
        private static CapDBWriteConnPool instance;
        public static CapDBWriteConnPool Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (null == instance)
                    {
                        instance = new CapDBWriteConnPool();
                    }
                    return instance;
                }
            }
        }
        #region 公共方法

        /// <summary>
        /// 获取一个数据库连接
        /// </summary>
        /// <returns></returns>
        public SQLiteConnection GetConnection()
        {
            // Unlocked pre-check. It is repeated inside connLock because another thread may have
            // added the connection in between, and AddConnection must run once per empty,
            // not-yet-added state.
            if (0 == connCol.Count && !connCol.GetIsAdd())
            {
                lock (connLock)
                {
                    if (0 == connCol.Count && !connCol.GetIsAdd())
                    {
                        AddConnection();
                    }
                }
                return GetConnection();
            }
            else if (0 == connCol.Count && connCol.GetIsAdd())
            {
                // Empty collection with GetIsAdd true means the connection is out. Poll every 20
                // ms, checking Count under connLock, until ReleaseConnection returns it.
                bool areSet = true;
                while (areSet)
                {
                    lock (connLock)
                    {
                        if (connCol.Count > 0)
                        {
                            return connCol.GetConnection();
                        }
                    }
                    Thread.Sleep(20);

                }
                return null;
            }
            else
            {
                lock (connLock)
                {
                    // Count is re-checked under the lock because another caller may have taken the
                    // connection since the unlocked test. In that case the method starts over from
                    // the top.
                    if (connCol.Count > 0)
                    {
                        return connCol.GetConnection();
                    }
                }
                return GetConnection();
            }
        }

        /// <summary>
        /// 释放数据库连接
        /// </summary>
        /// <returns></returns>
        public bool ReleaseConnection(SQLiteConnection conn)
        {
            lock (connLock)
            {
                connCol.Add(conn);
            }
            return true;
        }
        #endregion 公共方法

        #region 私有方法

        /// <summary>
        /// 添加连接
        /// </summary>
        /// <returns></returns>
        private bool AddConnection()
        {
            for (int i = 0; i < CapDBWriteConnPool.CONNECTION_SIZE; i++)
            {
                this.connCol.Add();
            }
            return true;
        }
        #endregion 私有方法
    }
}
