using System.Collections.Generic;
using System.Data.SQLite;
using DataDAL.Entities;

namespace DataDAL.Utilities.CapInfoDBPool
{
    /// <summary>
    /// Pool of open SQLite connections to the capture records database, handed out one at a time.
    /// </summary>
    class CapDBConnCol
    {
        List<SQLiteConnection> dbConns = new List<SQLiteConnection>();
        private bool IsAdd = false;
        public SQLiteConnection GetConnection()
        {
            // An empty pool throws ArgumentOutOfRangeException here.
            SQLiteConnection conn = dbConns[0];
            // Removed connections stay out until passed back to Add(SQLiteConnection).
            dbConns.Remove(conn);
            if (conn.State != System.Data.ConnectionState.Open)
            {
                conn.Open();
            }
            return conn;
        }
        public bool Add(SQLiteConnection conn)
        {
            // The returned connection is stored as is and reopened on its next checkout.
            dbConns.Add(conn);
            return true;
        }
        public bool Add(DatabaseInfo db)
        {
            SQLiteConnection conn = new SQLiteConnection(db.GetCaptureInfoDBPATH);
            conn.Open();
            dbConns.Add(conn);
            // Records that a new connection was opened here; returning one does not set it.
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
            SQLiteConnection conn = new SQLiteConnection(db.GetCaptureInfoDBPATH);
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
