/*
 * Builds SQLite connection strings for three database files in a Database folder under the
 * application's base directory. SQLiteDB_PATH is a separate settable value that none of the
 * getters read.
 */
using System;


namespace DataDAL.Entities
{
    public class DatabaseInfo
    {

        public string SQLiteDB_PATH { get; set; }

        public string GetSQLiteDBServerPATH
        {
            get
            {
                // The format puts "Database\" straight after the base directory with no separator,
                // so the path is only well formed when the base directory ends in a backslash,
                // e.g. "C:\App\" gives "Data Source=C:\App\Database\RetailSysClientDB".
                return string.Format(@"Data Source={0}Database\RetailSysClientDB", AppDomain.CurrentDomain.BaseDirectory);
            }
        }

        public string GetCaptureInfoDBPATH
        {
            get
            {
                return string.Format(@"Data Source={0}Database\ClientCapDB", AppDomain.CurrentDomain.BaseDirectory);
            }
        }

        public string GetClientUpdateDBPATH
        {
            get
            {
                return string.Format(@"Data Source={0}Database\ClientUpdateDB", AppDomain.CurrentDomain.BaseDirectory);
            }
        }
    }
}
