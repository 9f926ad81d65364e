/*
 * Builds "Data Source=" strings for three database files under a Database folder in the base
 * directory, removing each "autoUpdate" plus separator occurrence from that directory first.
 */
using System;

namespace UpdateDataDAL.Entities
{
    public class DatabaseInfo
    {

        /// <summary>
        /// Example: base "C:\App\autoUpdate\" yields "Data
        /// Source=C:\App\Database\RetailSysClientDB"; the backslash is fixed.
        /// </summary>
        public string GetSQLiteDBServerPATH { get { return string.Format("Data Source={0}Database\\RetailSysClientDB", AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + System.IO.Path.DirectorySeparatorChar, "")); } }
        public string GetCaptureInfoDBPATH { get { return string.Format("Data Source={0}Database\\ClientCapDB", AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + System.IO.Path.DirectorySeparatorChar, "")); } }
        public string GetClientUpdateDBPATH { get { return string.Format("Data Source={0}Database\\ClientUpdateDB", AppDomain.CurrentDomain.BaseDirectory.Replace("autoUpdate" + System.IO.Path.DirectorySeparatorChar, "")); } }

    }
}
