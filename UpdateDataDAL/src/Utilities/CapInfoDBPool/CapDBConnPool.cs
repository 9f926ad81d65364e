/*
 * A lazily created singleton pool of connections to the capture-info database. When it is empty it
 * opens ten connections at once through CapDBConnCol.Add() and hands out the first one.
 * ReleaseConnection appends a returned connection so that it can be reused.
 */
using System.Data.SQLite;


namespace UpdateDataDAL.Utilities.CapInfoDBPool
{
    public class CapDBConnPool
    {
        //连接池连接数
        private const int CONNECTION_SIZE = 10;

        //实例
        static CapDBConnPool instance;

        public static CapDBConnPool Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CapDBConnPool();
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
            if (connCol.Count == 0)
            {
                AddConnection();
                // After AddConnection the count is ten, so this recursive call takes the else
                // branch; a failure to open has already thrown.
                return GetConnection();
            }
            else
            {
                return connCol.GetConnection();
            }
        }

        /// <summary>
        /// 释放连接
        /// </summary>
        /// <returns></returns>
        public bool ReleaseConnection(SQLiteConnection conn)
        {
            // Every connection passed in, but no null, is appended, so the list can grow past ten.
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

        CapDBConnCol connCol = new CapDBConnCol();
    }
}
