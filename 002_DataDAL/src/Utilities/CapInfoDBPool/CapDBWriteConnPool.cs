using System.Data.SQLite;
using System.Threading;

namespace DataDAL.Utilities.CapInfoDBPool
{
    public class CapDBWriteConnPool
    {
        private const int CONNECTION_SIZE = 1;
        private CapDBConnCol connCol = new CapDBConnCol();

        private static CapDBWriteConnPool instance;
        public static CapDBWriteConnPool Instance
        {
            get
            {
                if (null == instance)
                {
                    instance = new CapDBWriteConnPool();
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
            if (0 == connCol.Count && !connCol.GetIsAdd())
            {
                AddConnection();
                return GetConnection();
            }
            else if (0 == connCol.Count && connCol.GetIsAdd())
            {
                bool areSet = true;
                while (areSet)
                {
                    if (connCol.Count > 0)
                    {
                        return connCol.GetConnection();
                    }
                    else
                    {
                        Thread.Sleep(20);
                    }

                }
                return null;
            }
            else
            {
                return connCol.GetConnection();
            }
        }

        /// <summary>
        /// 释放数据库连接
        /// </summary>
        /// <returns></returns>
        public bool ReleaseConnection(SQLiteConnection conn)
        {
            connCol.Add(conn);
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
