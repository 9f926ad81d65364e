using System.Collections.Generic;
using System.Data.SQLite;
using DataDAL.Entities;

namespace DataDAL.Utilities.ClientUpdateDBPool
{
    /// <summary>
    /// Pool of open SQLite connections to the client update database. Nothing here locks the list,
    /// so callers share it on one thread or guard it themselves.
    /// </summary>
    class ClientUpdateDBConnCol
    {
        List<SQLiteConnection> dbConns = new   List<SQLiteConnection>();
        private bool IsAdd=false;
        public SQLiteConnection GetConnection()
        {
            // Throws ArgumentOutOfRangeException when the pool is empty; check Count first.
            SQLiteConnection conn = dbConns[0];
            // The connection leaves the pool, so the caller must hand it back through
            // Add(SQLiteConnection) or it is gone.
            dbConns.Remove(conn);
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            return conn;
        }
        public bool Add(SQLiteConnection conn)
        {
            // Returns a connection without opening it or setting IsAdd; GetConnection reopens it
            // if it was closed.
            dbConns.Add(conn);
            return true;
        }
        public bool Add(DatabaseInfo db)
        {
            SQLiteConnection conn = new SQLiteConnection(db.GetClientUpdateDBPATH);
            conn.Open();
            dbConns.Add(conn);
            // Set only by the overloads that open a new connection.
            IsAdd = true;
            return true;
        }
        public bool Add(string DBServerPATH)
        {
            SQLiteConnection conn = new SQLiteConnection(DBServerPATH);
            conn.Open();
            dbConns.Add(conn);
            IsAdd = true;
            return true;
        }
        public bool Add()
        {
            DatabaseInfo db = new DatabaseInfo();
            SQLiteConnection conn = new SQLiteConnection(db.GetClientUpdateDBPATH);
            conn.Open();
            dbConns.Add(conn);
            IsAdd = true;
            return true;
        }
        public int Count
        {
            get { return dbConns.Count; }
        }

        public bool GetIsAdd()
        {
            return IsAdd;
        }
    }
}
