/*
 * Runs a named-pipe listener that receives the path of an INI file, finds the print file it names,
 * stores that file's content split into head, body and tail, rebuilds a printable text from it,
 * starts a display thread and sends the text to a printer or port. ServerStart drives the loop.
 * PipleFileParser.FileParser yields the file names. PrtFileContentUpdate calls
 * ReadAndSavePrtCapInfo to read and save each file and then reformats it, and PrintFile outputs
 * the result. Reading and reformatting both branch on the same global print-format type and
 * delimiters. The static Trancode value is shared: it is stamped onto each saved record, handed to
 * the display thread, and cleared afterwards and in PushPrtInfo.
 */
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using ClientBusinessBLL.CaptureInfo;
using ClientBusinessBLL.Interface;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace WindowsFormsUI2.pipline
{
    /// <summary>
    /// Holds only static members and state, so every caller shares the same Trancode value and the
    /// same lock.
    /// </summary>
    public class PipeServer
    {
        /// <summary>
        /// Guards writes to _code in the Trancode setter; because it is static, one lock serves
        /// every thread.
        /// </summary>
        private static object lockobj = new object();
        /// <summary>
        /// Backing store for Trancode. It starts empty and is set back to empty after each file is
        /// handled in ServerStart and whenever PushPrtInfo runs.
        /// </summary>
        private static string _code = "";

        /// <summary>
        /// Clears Trancode before delegating, so a record saved later by ReadAndSavePrtCapInfo
        /// carries an empty code unless Trancode is set again in between. A non-empty transcode
        /// goes to PushCapInfo, and a null or empty one goes to Cash_PushCapInfo. The return value
        /// and the output list come straight from whichever call is made.
        /// </summary>
        public static bool PushPrtInfo(string transcode, out List<ClassLibrary.Entities.ClientMessageGroup> listClientMessageGroup)
        {
            Trancode = "";
            if (!string.IsNullOrEmpty(transcode))
            {
                ClassLibrary.Utilities.LogHelper.WriteDebug("PushPrtInfo transcode", transcode);
                return ClientBusinessBLL.CaptureInfo.CapDataExchangeManager.PushCapInfo(transcode, out listClientMessageGroup);
            }
            else
            { 
                ClassLibrary.Utilities.LogHelper.WriteDebug("PushPrtInfo transcode", "transcode为空");
                return ClientBusinessBLL.CaptureInfo.CapDataExchangeManager.Cash_PushCapInfo(out listClientMessageGroup);
            }
        }
        //1、读取打印文件
        //2、保存打印文件到数据库
        public static string[] ReadAndSavePrtCapInfo(string filename)
        {
            // Stays null for an empty file, for an unrecognised format type, and when a
            // delimiter-based type finds fewer than three sections, so callers must treat null as
            // nothing saved.
            string[] result = null;
            string filecontent = "";
        // Encoding.Default decodes the file with the system's default code page rather than UTF-8.
        // If the file cannot be read, ReadAllText throws to the caller; in ServerStart that
        // exception is logged by the outer handler.
        filecontent = File.ReadAllText(filename, Encoding.Default);
        if (!string.IsNullOrEmpty(filecontent))
        {
                // One record is built per call. Every branch fills the same audit fields (a new
                // GUID without hyphens; account, shop and cash client from GlobalVar; creator
                // "system"; a yyyyMMddHHmmss timestamp) and differs only in how head, body and
                // tail are cut.
                ClassLibrary.CapTable.PrintInfoCap printinfo = new ClassLibrary.CapTable.PrintInfoCap();
               
                string[] item_value;
                // The format type selects how the text is split; unrecognised types fall to
                // default and return null without saving anything.
                switch (ClassLibrary.Entities.GlobalVar.Instance.PrtFomtInfo.PrtFomtType)
                {
                    case "2":
                    case "98161197756448769":
                    case "98120603587837959":
                        printinfo.ID = System.Guid.NewGuid().ToString("N");
                        printinfo.AccountID = ClassLibrary.Entities.GlobalVar.Instance.accountid;
                        printinfo.ShopID = ClassLibrary.Entities.GlobalVar.Instance.shopid;
                        printinfo.ClientID = ClassLibrary.Entities.GlobalVar.Instance.cashclientid;
                        printinfo.CapPrtInfo = filecontent;
                        printinfo.TransCode = Trancode;
                        printinfo.CreateBy = "system";
                        printinfo.CreateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        printinfo.LstEditBy = printinfo.CreateBy;
                        printinfo.LstEditTime = printinfo.CreateTime;
                        // Splits on the configured head/tail delimiter and drops empty pieces. For
                        // example, with delimiter "##", both "H##B##T" and "##H##B##T" yield
                        // ["H","B","T"].
                        item_value = filecontent.Split(new string[] { ClassLibrary.Entities.GlobalVar.Instance.PrtFomtInfo.HdTlDlmter }, StringSplitOptions.RemoveEmptyEntries);
                        // Fewer than three sections leaves the switch before anything is saved, so
                        // the method returns null. Pieces beyond the third are not placed in the
                        // section fields but remain in CapPrtInfo.
                        if (item_value.Length < 3) break;
                        printinfo.CapPrtInfHead = item_value[0];
                        printinfo.CapPrtInfBody = item_value[1];
                        printinfo.CapPrtInfTail = item_value[2];
                        // The database write happens before the result array is built. The array
                        // holds head, body and tail, with the full text at index 3, which is the
                        // entry PrtFileContentUpdate reads.
                        CapPrintInfoManager.AddPrintInfoCap(printinfo);
                        result = new string[4];
                        result[0] = printinfo.CapPrtInfHead;
                        result[1] = printinfo.CapPrtInfBody;
                        result[2] = printinfo.CapPrtInfTail;
                        result[3] = filecontent;
                        break;
                    case "1":
                        printinfo.ID = System.Guid.NewGuid().ToString("N");
                        printinfo.AccountID = ClassLibrary.Entities.GlobalVar.Instance.accountid;
                        printinfo.ShopID = ClassLibrary.Entities.GlobalVar.Instance.shopid;
                        printinfo.ClientID = ClassLibrary.Entities.GlobalVar.Instance.cashclientid;
                        printinfo.CapPrtInfo = filecontent;
                        printinfo.TransCode = Trancode;
                        printinfo.CreateBy = "system";
                        printinfo.CreateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        printinfo.LstEditBy = printinfo.CreateBy;
                        printinfo.LstEditTime = printinfo.CreateTime;
                        // This format has no configured delimiter. The head is everything before
                        // the first column-header marker, and the marker is re-attached to the
                        // body because Split removes it.
                        string[] item_value1 = filecontent.Split(new string[] { "货号/品名" }, StringSplitOptions.RemoveEmptyEntries);
                        printinfo.CapPrtInfHead = item_value1[0];
                        // The remainder is cut again at the second literal marker, which is
                        // likewise prefixed back onto the tail. Only the first two pieces of each
                        // split are used, so text after a repeated marker is left out of the
                        // section fields.
                        string[] item_value2 = item_value1[1].Split(new string[] { "数量:" }, StringSplitOptions.RemoveEmptyEntries);
                        printinfo.CapPrtInfBody = "货号/品名" + item_value2[0];
                        printinfo.CapPrtInfTail = "数量:" + item_value2[1];
                        CapPrintInfoManager.AddPrintInfoCap(printinfo);
                        result = new string[4];
                        result[0] = printinfo.CapPrtInfHead;
                        result[1] = printinfo.CapPrtInfBody;
                        result[2] = printinfo.CapPrtInfTail;
                        result[3] = filecontent;
                        break;
                    case "03":
                        printinfo.ID = System.Guid.NewGuid().ToString("N");
                        printinfo.AccountID = ClassLibrary.Entities.GlobalVar.Instance.accountid;
                        printinfo.ShopID = ClassLibrary.Entities.GlobalVar.Instance.shopid;
                        printinfo.ClientID = ClassLibrary.Entities.GlobalVar.Instance.cashclientid;
                        printinfo.CapPrtInfo = filecontent;
                        printinfo.TransCode = Trancode;
                        printinfo.CreateBy = "system";
                        printinfo.CreateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        printinfo.LstEditBy = printinfo.CreateBy;
                        printinfo.LstEditTime = printinfo.CreateTime;
                        // Uses the same two-marker scheme as the branch above, with different
                        // literal markers for the start of the body and the start of the tail.
                        string[] item_value3 = filecontent.Split(new string[] { "商品" }, StringSplitOptions.RemoveEmptyEntries);
                        printinfo.CapPrtInfHead = item_value3[0];
                        string[] item_value4 = item_value3[1].Split(new string[] { "合计件数" }, StringSplitOptions.RemoveEmptyEntries);
                        printinfo.CapPrtInfBody = "商品" + item_value4[0];
                        printinfo.CapPrtInfTail = "合计件数" + item_value4[1];
                        CapPrintInfoManager.AddPrintInfoCap(printinfo);
                        result = new string[4];
                        result[0] = printinfo.CapPrtInfHead;
                        result[1] = printinfo.CapPrtInfBody;
                        result[2] = printinfo.CapPrtInfTail;
                        result[3] = filecontent;
                        break;
                    case "5":
                        printinfo.ID = System.Guid.NewGuid().ToString("N");
                        printinfo.AccountID = ClassLibrary.Entities.GlobalVar.Instance.accountid;
                        printinfo.ShopID = ClassLibrary.Entities.GlobalVar.Instance.shopid;
                        printinfo.ClientID = ClassLibrary.Entities.GlobalVar.Instance.cashclientid;
                        printinfo.CapPrtInfo = filecontent;
                        printinfo.TransCode = Trancode;
                        printinfo.CreateBy = "system";
                        printinfo.CreateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        printinfo.LstEditBy = printinfo.CreateBy;
                        printinfo.LstEditTime = printinfo.CreateTime;
                        // This format is stored whole, with empty section fields. The result still
                        // has four entries, so PrtFileContentUpdate finds the text at index 3.
                        printinfo.CapPrtInfHead = "";
                        printinfo.CapPrtInfBody = "";
                        printinfo.CapPrtInfTail = "";
                        CapPrintInfoManager.AddPrintInfoCap(printinfo);
                        result = new string[4];
                        result[0] = printinfo.CapPrtInfHead;
                        result[1] = printinfo.CapPrtInfBody;
                        result[2] = printinfo.CapPrtInfTail;
                        result[3] = filecontent;
                        break;
                    case "6":
                        printinfo.ID = System.Guid.NewGuid().ToString("N");
                        printinfo.AccountID = ClassLibrary.Entities.GlobalVar.Instance.accountid;
                        printinfo.ShopID = ClassLibrary.Entities.GlobalVar.Instance.shopid;
                        printinfo.ClientID = ClassLibrary.Entities.GlobalVar.Instance.cashclientid;
                        printinfo.CapPrtInfo = filecontent;
                        printinfo.TransCode = Trancode;
                        printinfo.CreateBy = "system";
                        printinfo.CreateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        printinfo.LstEditBy = printinfo.CreateBy;
                        printinfo.LstEditTime = printinfo.CreateTime;
                        // Cut the same way as the delimiter-based types above, including the early
                        // exit when fewer than three sections are found.
                        item_value = filecontent.Split(new string[] { ClassLibrary.Entities.GlobalVar.Instance.PrtFomtInfo.HdTlDlmter }, StringSplitOptions.RemoveEmptyEntries);
                        if (item_value.Length < 3) break;
                        printinfo.CapPrtInfHead = item_value[0];
                        printinfo.CapPrtInfBody = item_value[1];
                        printinfo.CapPrtInfTail = item_value[2];
                        CapPrintInfoManager.AddPrintInfoCap(printinfo);
                        result = new string[4];
                        result[0] = printinfo.CapPrtInfHead;
                        result[1] = printinfo.CapPrtInfBody;
                        result[2] = printinfo.CapPrtInfTail;
                        result[3] = filecontent;
                        // Each entry is logged. A fixed placeholder string is written instead of
                        // an empty value, so blank sections still show in the log.
                        LogHelper.WriteLog("PipeServer ReadAndSavePrtCapInfo, file_value[0]", string.IsNullOrEmpty(result[0]) ? "fykfyk" : result[0]);
                        LogHelper.WriteLog("PipeServer ReadAndSavePrtCapInfo, file_value[1]", string.IsNullOrEmpty(result[1]) ? "fykfyk" : result[1]);
                        LogHelper.WriteLog("PipeServer ReadAndSavePrtCapInfo, file_value[2]", string.IsNullOrEmpty(result[2]) ? "fykfyk" : result[2]);
                        LogHelper.WriteLog("PipeServer ReadAndSavePrtCapInfo, file_value[3]", string.IsNullOrEmpty(result[3]) ? "fykfyk" : result[3]);
                        break;
                    default:
                        break;
                }
        }
        return result;
        }


        /// <summary>
        /// 打印文件
        /// </summary>
        /// <param name="filecontent"></param>
        public static void PrintFile(string filecontent)
        {
            // Any exception from the parameter lookups or the output devices ends in the empty
            // catch and does not reach the caller, so the pipe loop in ServerStart goes on to its
            // next step.
            try
            {
                if (!string.IsNullOrEmpty(filecontent))
                {
                    // Printing is off unless local parameter 23 exists and its value is exactly
                    // "1".
                    bool ifprint = false;
                    ClientBusinessBLL.ClientBLLBaseOp op = new ClientBusinessBLL.ClientBLLBaseOp();
                    ClassLibrary.TableStructure.SysLocalParameter systempar = new ClassLibrary.TableStructure.SysLocalParameter();
                    systempar.ParID = "23";
                    systempar = op.GetSysLocalParameterByID(systempar);
                    if (systempar != null)
                    {
                        ifprint = systempar.ParValue == "1";
                    }
                    if (ifprint)
                    {
                        // Defaults to mode "0", the configured printer, when parameter 24 is
                        // absent. Values other than "0" to "4" match no case, and nothing is
                        // printed.
                        string printmode = "0";
                        systempar = new ClassLibrary.TableStructure.SysLocalParameter();
                        systempar.ParID = "24";
                        systempar = op.GetSysLocalParameterByID(systempar);
                        if (systempar != null)
                        {
                            printmode = systempar.ParValue;
                        }
                        switch (printmode)
                        {
                            case "0":
                                // The printer name and the flags for showing the print, page-setup
                                // and preview dialogs all come from GlobalVar. The finally block
                                // disposes the manager even when NowPrint throws.
                                PrintManager printmanager = new PrintManager(ClassLibrary.Entities.GlobalVar.Instance.printerName, ClassLibrary.Entities.GlobalVar.Instance.ifprintDialog, ClassLibrary.Entities.GlobalVar.Instance.ifPageSetupDialog, ClassLibrary.Entities.GlobalVar.Instance.ifPrintPreviewDialog);
                                try
                                {
                                    printmanager.NowPrint(filecontent);
                                }
                                finally
                                {
                                    printmanager.Dispose();
                                }
                                break;
                            // Modes 1 and 2 write the text unchanged to the parallel ports LPT1
                            // and LPT2; modes 3 and 4 write it to the serial ports COM1 and COM2.
                            case "1":
                                LPTManager lpt1 = new LPTManager("lpt1");
                                lpt1.Print(filecontent);
                                break;
                            case "2":
                                LPTManager lpt2 = new LPTManager("lpt2");
                                lpt2.Print(filecontent);
                                break;
                            case "3":
                                COMManager com1 = new COMManager("COM1");
                                com1.Write(filecontent);
                                break;
                            case "4":
                                COMManager com2 = new COMManager("COM2");
                                com2.Write(filecontent);
                                break;
                        }//判断打印模式


                    }

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads and saves the file through ReadAndSavePrtCapInfo, then rebuilds a printable text
        /// from the full content it returns. The result is an empty string when that call returned
        /// null, which includes unknown format types. Types 1, 03 and 5 come back unchanged. Type
        /// 2, the two numeric type IDs and type 6 have their body re-laid out as columns according
        /// to List_PrtColumnInfo.
        /// </summary>
        public static string PrtFileContentUpdate(string filename)
        {
            string filehead, filebody, filetail;
            string[] item_value = null;
            string[] body_item_value = null;
            string filecontent = "";
            item_value = ReadAndSavePrtCapInfo(filename);
            // Only index 3, the full file text, is used; head, body and tail are derived again
            // below by splitting.
            if (item_value != null && item_value.Length >= 4)
            {
                filecontent = item_value[3];
            }
            ClassLibrary.Utilities.LogHelper.WriteDebug("PrtFileContentUpdate filecontent", filecontent);
            if (!string.IsNullOrEmpty(filecontent))
            {
                switch (ClassLibrary.Entities.GlobalVar.Instance.PrtFomtInfo.PrtFomtType)
                {
                    case "2":
                    case "98161197756448769":
                    case "98120603587837959":
                        filehead = "";
                        filebody = "";
                        filetail = "";
                        // Repeats the split from ReadAndSavePrtCapInfo, which already required at
                        // least three sections before returning a result, so indexes 0 to 2 are
                        // filled here.
                        item_value = filecontent.Split(new string[] { ClassLibrary.Entities.GlobalVar.Instance.PrtFomtInfo.HdTlDlmter }, StringSplitOptions.RemoveEmptyEntries);
                        // The head ends with one CRLF and the tail with three, which leaves blank
                        // lines after the tail.
                        filehead = item_value[0] + "\r\n";
                        filetail = item_value[2] + "\r\n\r\n\r\n";
                        // Cuts the body into single cell values on BodyDlmter. RemoveEmptyEntries
                        // drops empty cells, which shifts every later value into an earlier
                        // column.
                        body_item_value = item_value[1].Split(new string[] { ClassLibrary.Entities.GlobalVar.Instance.PrtFomtInfo.BodyDlmter }, StringSplitOptions.RemoveEmptyEntries);
                        if (body_item_value != null && body_item_value.Length > 0)
                        {
                            // First builds a header line from the names of columns whose IfPrt is
                            // "0", then a dashed separator line. Columns with any other IfPrt
                            // value are left out of both the header and the rows.
                            for (int i = 0; i < ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo.Count; i++)
                            {
                                if (ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo[i].IfPrt == "0")
                                {
                                    filebody = filebody + ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo[i].ColName + " ";
                                }
                            }
                            filebody = filebody + "\r\n--------------------\r\n";
                            // Cells are read in rows of List_PrtColumnInfo.Count starting at index
                            // 1, so the first body cell is skipped; the Count > 0 test keeps the
                            // step from being zero. Example: with 3 columns and 7 cells, i = 1
                            // takes cells 1 to 3, i = 4 takes cells 4 to 6, and i = 7 ends the
                            // loop. No line break is added between rows here, so all rows run
                            // together on one line.
                            for (int i = 1; i < body_item_value.Length && ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo.Count > 0; i = i + ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo.Count)
                            {
                                for (int j = 0; j < ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo.Count; j++)
                                {
                                    // The i + j bound stops a last, partial row from reading past
                                    // the final cell.
                                    if (i + j < body_item_value.Length && ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo[j].IfPrt == "0")
                                    {
                                        filebody = filebody + body_item_value[i + j] + " ";
                                    }
                                }
                            }
                        }
                        filebody = filebody + "\r\n";
                        return filehead + filebody + filetail;
                    // These formats are printed exactly as read from the file.
                    case "1":
                        return filecontent;
                    case "03":
                        return filecontent;
                    case "5":
                        return filecontent;
                    case "6":
                        filehead = "";
                        filebody = "";
                        filetail = "";
                        // Same split as the delimiter branch above. This branch differs in its
                        // body layout and writes each step to the log.
                        item_value = filecontent.Split(new string[] { ClassLibrary.Entities.GlobalVar.Instance.PrtFomtInfo.HdTlDlmter }, StringSplitOptions.RemoveEmptyEntries);
                        filehead = item_value[0] + "\r\n";
                        LogHelper.WriteLog("PrtFileContentUpdate filehead", filehead);
                        filetail = item_value[2] + "\r\n\r\n\r\n";
                        LogHelper.WriteLog("PrtFileContentUpdate filetail", filetail);
                        LogHelper.WriteLog("PrtFileContentUpdate item_value[1]", item_value[1]);
                        LogHelper.WriteLog("PrtFileContentUpdate ClassLibrary.Entities.GlobalVar.Instance.PrtFomtInfo.BodyDlmter", ClassLibrary.Entities.GlobalVar.Instance.PrtFomtInfo.BodyDlmter);
                        LogHelper.WriteLog("PrtFileContentUpdate body分隔符", "\r\n ");
                        body_item_value = item_value[1].Split(new string[] { ClassLibrary.Entities.GlobalVar.Instance.PrtFomtInfo.BodyDlmter }, StringSplitOptions.RemoveEmptyEntries);
                        if (body_item_value != null && body_item_value.Length > 0)
                        {
                            LogHelper.WriteLog("PrtFileContentUpdate body_item_value.Length", body_item_value.Length.ToString());
                            for (int i = 0; i < ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo.Count; i++)
                            {
                                if (ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo[i].IfPrt == "0")
                                {
                                    filebody = filebody + ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo[i].ColName + " ";
                                }
                            }
                            filebody = filebody + "\r\n--------------------\r\n";
                            // Logs every cell before layout, so the cut can be compared with the
                            // printed rows.
                            for (int i = 0; i < body_item_value.Length; i++)
                            {
                                LogHelper.WriteLog(string.Format("PrtFileContentUpdate body_item_value[{0}]", i.ToString()), body_item_value[i]);
                            }
                            // Unlike the branch above, rows start at cell 0, the last cell is held
                            // back for the total line, and each row ends with a line break.
                            // Example: with 2 columns and cells [a, b, c, d, T], i = 0 gives "a
                            // b", i = 2 gives "c d", and i = 4 stops because 4 is not below 4. T
                            // then follows the total label.
                            for (int i = 0; i < body_item_value.Length - 1 && ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo.Count > 0; i = i + ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo.Count)
                            {
                                LogHelper.WriteLog("PrtFileContentUpdate i", i.ToString());
                                for (int j = 0; j < ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo.Count; j++)
                                {
                                    LogHelper.WriteLog("PrtFileContentUpdate j", j.ToString());
                                    if (i + j < body_item_value.Length - 1 && ClassLibrary.Entities.GlobalVar.Instance.List_PrtColumnInfo[j].IfPrt == "0")
                                    {
                                        LogHelper.WriteLog("PrtFileContentUpdate i + j", (i + j).ToString());
                                        LogHelper.WriteLog("PrtFileContentUpdate body_item_value[i + j]", body_item_value[i + j]);
                                        filebody = filebody + body_item_value[i + j] + " ";
                                    }
                                }
                                filebody = filebody + "\r\n";
                            }
                        }
                        // The final cell, which the row loop excludes, is appended after the fixed
                        // total label.
                        filebody = filebody + "总计：" + body_item_value[body_item_value.Length - 1];
                        filebody = filebody + "\r\n";
                        LogHelper.WriteLog("PrtFileContentUpdate filebody", filebody);
                        return filehead + filebody + filetail;
                    default:
                        return filecontent;
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Writes are serialised on lockobj, while the private getter reads _code without the lock.
        /// Only code inside this class can read the value, but any code can set it.
        /// </summary>
        public static string Trancode
        {
            private get
            {
                return _code;
            }
            set
            {
                lock (lockobj)
                {
                    _code = value;
                }
            }
        }
        /// <summary>
        /// 以管道形式启动服务端
        /// </summary>
        public static void ServerStart()
        {
            // Clients must connect using this exact pipe name. The buffer size is used for both
            // the input and the output buffer.
            var pipeName = "yntobacco";
            var bufferSize = 4096;

            #region 创建管道安全规则
            // Everyone (the world SID) may read, write and wait on the pipe, and the local SYSTEM
            // account gets full control.
            PipeSecurity pipeSecurity = new PipeSecurity();
            SecurityIdentifier securityID = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            pipeSecurity.AddAccessRule(new PipeAccessRule(securityID, PipeAccessRights.ReadWrite | PipeAccessRights.Synchronize, AccessControlType.Allow));
            pipeSecurity.AddAccessRule(new PipeAccessRule("SYSTEM", PipeAccessRights.FullControl, AccessControlType.Allow));
            #endregion

            // The loop never ends. Each pass creates one server instance, serves one client and
            // disposes the instance, so clients are handled one at a time and the calling thread
            // is blocked for good.
            while (true)
            {
                // Message mode with MaxAllowedServerInstances lets several instances share the
                // name. The extra ChangePermissions right requested here is what lets
                // SetAccessControl below apply the rules to the handle.
                using (NamedPipeServerStream pipeServer = new NamedPipeServerStream(pipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Message, PipeOptions.None, bufferSize, bufferSize, pipeSecurity, HandleInheritability.None, PipeAccessRights.ChangePermissions))
                {
                    pipeServer.SetAccessControl(pipeSecurity);

                    try
                    {
                        pipeServer.WaitForConnection();//等待客户端的连接请求，程序将在此等待直到有用户连接到该管道
                        #region 开始管道连接
                        using (StreamReader sr = new StreamReader(pipeServer, Encoding.Unicode))
                        {
                            // ReadToEnd returns only after the client closes its end. The bytes
                            // are decoded as UTF-16 (Encoding.Unicode), so clients must send the
                            // INI path in that encoding.
                            string message = sr.ReadToEnd();
                            //输出承载于该管道的信息
                            ClassLibrary.Utilities.LogHelper.WriteDebug("PipeServer 接收到piple的消息", message);
                            // FileParser returns an empty list when the INI path does not exist or
                            // names no usable file; in that case nothing is saved or printed.
                            List<string> filenames = WindowsFormsUI2.pipline.PipleFileParser.FileParser(message);
                            if (filenames.Count > 0)
                            {
                                for (var i = 0; i < filenames.Count; i++)
                                {
                                    ClassLibrary.Utilities.LogHelper.WriteDebug("PipeServer 解析出文件信息...", filenames[i]);
                                    // Reads, saves and reformats the file. An exception here is
                                    // not caught by the inner handler and ends this connection
                                    // through the outer catch.
                                    string filecontent = PipeServer.PrtFileContentUpdate(filenames[i]);
                                    ClassLibrary.Utilities.LogHelper.WriteDebug("PipeServer 新的文件内容...", filecontent);
                                    try
                                    {
                                        // The current Trancode is handed to the display thread
                                        // before it is cleared, so the next file starts with an
                                        // empty code. If construction or start throws, the error
                                        // is logged, Trancode keeps its value, and printing still
                                        // goes ahead.
                                        WindowsFormsUI2.Threads.ShowPriceComparisonDisplayFormThread th = new WindowsFormsUI2.Threads.ShowPriceComparisonDisplayFormThread(Trancode);
                                        th.StartShowPriceComparisonDisplayFormThread();
                                        Trancode = "";
                                    }
                                    catch (Exception ex)
                                    {
                                        ClassLibrary.Utilities.LogHelper.WriteError("PipeServer 线程上传数据并开启提示信息失败", ex.Message);
                                    }
                                    // An empty text from PrtFileContentUpdate prints nothing,
                                    // because PrintFile ignores null or empty input.
                                    PipeServer.PrintFile(filecontent);
                                }
                            }
                        }

                        pipeServer.Close();

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // A failure in waiting, reading, parsing or reformatting is logged, and
                        // the loop creates a fresh instance for the next client.
                        ClassLibrary.Utilities.LogHelper.WriteError("PipeServer 接收piple消息失败", ex.Message);
                    }
                }
            }
        }




    }



}
