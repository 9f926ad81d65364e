/*
 * Saves and reads captured print records through the print-info table operation, creating a new
 * operation object on each call.
 */
using ClassLibrary.CapTable;
using DataDAL.TableOperation.CapDBOperation;
using System.Collections.Generic;

namespace ClientBusinessBLL.CaptureInfo
{
    /// <summary>
    /// 抓取的打印信息（ClientCapDB 的 PrintInfoCap 表）
    /// </summary>
    public class CapPrintInfoManager
    {
        /// <summary>
        /// 保存一次抓取的打印信息
        /// </summary>
        public static bool AddPrintInfoCap(PrintInfoCap printinfocap)
        {
            CapDB_PrintInfoCap_Op op = new CapDB_PrintInfoCap_Op();

            return op.Add(new List<PrintInfoCap>() { printinfocap });
        }

        /// <summary>
        /// 最后一次抓取的打印信息，没有则为 null
        /// </summary>
        public static PrintInfoCap GetPrintInfoCapTheLast()
        {
            CapDB_PrintInfoCap_Op op = new CapDB_PrintInfoCap_Op();
            // Newest CreateTime comes first, rowid decides between rows that share a CreateTime,
            // and limit 1 keeps only that row.
            List<PrintInfoCap> List_PrintInfoCap = op.GetByWhere("1 = 1 order by CreateTime desc, rowid desc limit 1");

            return List_PrintInfoCap == null ? null : List_PrintInfoCap[0];
        }
    }
}
