/*
 * A lazily created singleton pool of connections to the client-update database. When no connection
 * is left it opens ten at once through ClientUpdateDBConnCol.Add() and hands out the first one.
 * Callers return each connection with ReleaseConnection, which appends it so that it is reused
 * later.
 */
using System.Data.SQLite;


namespace UpdateDataDAL.Utilities.ClientUpdateDBPool
{
    public class ClientUpdateDBConnPool
    {
        //连接池连接数
        private const int CONNECTION_SIZE = 10;

        //实例
        static ClientUpdateDBConnPool instance;

        public static ClientUpdateDBConnPool Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ClientUpdateDBConnPool();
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
                // branch; if opening failed, the exception has already left this method.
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
            // Every connection passed in, but no null, is appended, so the list grows past ten if it
            // is given connections it did not hand out.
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

        ClientUpdateDBConnCol connCol = new ClientUpdateDBConnCol();
    }
}
