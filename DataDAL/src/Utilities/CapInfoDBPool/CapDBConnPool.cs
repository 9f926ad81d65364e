/*
 * Process-wide pool of SQLite connections for the cap database. GetConnection and
 * ReleaseConnection both lock the shared connCol, so taking and returning connections never
 * overlap. When the collection is empty, GetConnection first calls connCol.Add ten times and then
 * hands one out.
 */
using System;
using System.Data.SQLite;

namespace DataDAL.Utilities.CapInfoDBPool
{
    public class CapDBConnPool
    {
        private const int CONNECTION_SIZE = 10;
        private CapDBConnCol connCol = new CapDBConnCol();

        private static CapDBConnPool instance;
        public static CapDBConnPool Instance
        {
            get
            {
                if (null == instance)
                {
                    instance = new CapDBConnPool();
                }
                return instance;
            }
        }
        #region 公共方法

        /// <summary>
        /// 获取一个数据库连接
        /// </summary>
        /// <returns></returns>
        public SQLiteConnection GetConnection()
        {
            lock (connCol)
            {
                // Empty pool: grow by CONNECTION_SIZE, then re-enter. The nested lock on connCol
                // is taken again by the same thread, which Monitor allows, and Count is tested
                // afresh.
                if (0 == connCol.Count)
                {
                    AddConnection();
                    return GetConnection();
                }

                return connCol.GetConnection();
            }
        }
        
        /// <summary>
        /// 释放数据库连接
        /// </summary>
        /// <returns></returns>
        public bool ReleaseConnection(SQLiteConnection conn)
        {
            lock (connCol)
            {
                // A null argument is skipped, yet true is returned either way.
                if (conn != null)
                {
                    connCol.Add(conn);
                }
                return true;
            }
        }
        #endregion 公共方法

        #region 私有方法

        /// <summary>
        /// 添加连接
        /// </summary>
        /// <returns></returns>
        private bool AddConnection()
        {
            for (int i = 0; i < CapDBConnPool.CONNECTION_SIZE; i++)
            {
                this.connCol.Add();
            }
            return true;
        }
        #endregion 私有方法
    }
}
