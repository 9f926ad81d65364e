/*
 * Runs one non-query SQL statement against one of three databases. Each database has its own write
 * pool, and that pool hands out a single shared connection. Each method takes the connection,
 * wraps the statement in a transaction, commits, and returns the connection to its pool in the
 * finally block. Returning it there is what lets the next waiting writer go ahead. Failures show
 * up only as a false return, because the exception is caught and not rethrown.
 */
using System;
using System.Data.SQLite;
using ClassLibrary.Entities;
using UpdateDataDAL.Entities;
using UpdateDataDAL.Utilities.ClientUpdateDBPool;
using UpdateDataDAL.Utilities.CapInfoDBPool;

namespace UpdateDataDAL.Utilities
{
    /// <summary>
    /// The three methods differ only in the write pool they use: the default database, the
    /// capture-info database or the client-update database.
    /// </summary>
    public class SQLBaseOption
    {
        /// <summary>
        /// 执行Sql语句(非查询语句)
        /// </summary>
        /// <param name="sqlStr"></param>
        public static bool WriteExecuteSql(string sqlStr)
        {
            SQLiteCommand Command = null;
            SQLiteConnection conn = null;
            System.Data.Common.DbTransaction transition = null;
            // nflg becomes 1 only once BeginTransaction has succeeded. The catch block then rolls
            // back only when a transaction exists; an exception from GetConnection or
            // BeginTransaction leaves nflg at 0.
            int nflg = 0;

            try
            {
                
                #region
                Command = new SQLiteCommand();
         
                // This call can block. While the single write connection is held by another
                // caller, the pool polls every 20 ms until that connection is released.
                conn = SQLiteWriteConnPool.Instance.GetConnection();
                       
                    if (conn == null)
                    {
                        return false;
                    }
              
                transition = conn.BeginTransaction();
                nflg = 1;
                // The command runs on the connection that owns the open transaction, so Commit
                // makes the statement's changes permanent only if ExecuteNonQuery did not throw.
                Command.Connection = conn;
                Command.CommandText = sqlStr;
                Command.ExecuteNonQuery();
                
                transition.Commit();
				#endregion
				return true;
            }
            catch (Exception e)
            {
				e.ToString();
                if (nflg == 1)
                {
                    transition.Rollback();
                }

                return false;
            }
            finally
            {
                if (Command != null)
                {
                    Command.Dispose();
                }
                if (transition != null)
                {
                    transition.Dispose();
                }

                // Releasing in finally returns the connection whether the statement succeeded or
                // failed. If this were skipped, the write pool would stay empty and every later
                // writer would keep polling.
                SQLiteWriteConnPool.Instance.ReleaseConnection(conn);
            }
            
        }

        /// <summary>
        /// 执行Sql语句(非查询语句)
        /// </summary>
        /// <param name="sqlStr"></param>
        public static bool CapDBWriteExecuteSql(string sqlStr)
        {
            SQLiteCommand Command = null;
            SQLiteConnection conn = null;
            System.Data.Common.DbTransaction transition = null;
            int nflg = 0;

            try
            {
                #region
                Command = new SQLiteCommand();

                // Same steps as WriteExecuteSql, but it uses the capture-info write pool, so it
                // waits only on other capture-info writers.
                conn = CapDBWriteConnPool.Instance.GetConnection();

                if (conn == null)
                {
                    return false;
                }

                transition = conn.BeginTransaction();
                nflg = 1;
                Command.Connection = conn;
                Command.CommandText = sqlStr;
                Command.ExecuteNonQuery();

                transition.Commit();
                #endregion
            }
            catch (Exception e)
            {
                if (nflg == 1)
                {
                    transition.Rollback();
                }

                return false;
            }
            finally
            {
                if (Command != null)
                {
                    Command.Dispose();
                }
                if (transition != null)
                {
                    transition.Dispose();
                }

                // Returning the connection here ends the wait of any other thread polling
                // CapDBWriteConnPool.GetConnection.
                CapDBWriteConnPool.Instance.ReleaseConnection(conn);
                
            }

            // Reached only after a commit, because every failure path has already returned false
            // from inside try or catch.
            return true;
        }

        /// <summary>
        /// 执行Sql语句(非查询语句)
        /// </summary>
        /// <param name="sqlStr"></param>
        public static bool ClientUpdateDBWriteExecuteSql(string sqlStr)
        {
            SQLiteCommand Command = null;
            SQLiteConnection conn = null;
            System.Data.Common.DbTransaction transition = null;
            int nflg = 0;

            try
            {
                #region
                Command = new SQLiteCommand();

                // Same steps again, using the client-update write pool.
                conn = ClientUpdateDBWriteConnPool.Instance.GetConnection();

                if (conn == null)
                {
                    return false;
                }

                transition = conn.BeginTransaction();
                nflg = 1;
                Command.Connection = conn;
                Command.CommandText = sqlStr;
                Command.ExecuteNonQuery();

                transition.Commit();
                #endregion
            }
            catch (Exception e)
            {
                if (nflg == 1)
                {
                    transition.Rollback();
                }

                return false;
            }
            finally
            {
                if (Command != null)
                {
                    Command.Dispose();
                }
                if (transition != null)
                {
                    transition.Dispose();
                }

                ClientUpdateDBWriteConnPool.Instance.ReleaseConnection(conn);
            }

            // Reached only after Commit succeeded.
            return true;
        }
    }
}
