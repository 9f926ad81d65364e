/*
 * Holds a working mode name, the date it was set and a short message as three separate values,
 * with no checks between them.
 */
using System;
using System.Data.SqlClient;
using ClassLibrary.TableStructure;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 用于返回当前的工作模式
    /// </summary>
    public class ClientWorkingMode
    {
        public string workingMode { get; set; }
        public DateTime modeSetDate { get; set; }
        public string shortMessage { get; set; }
    }
}
