/*
 * Turns the path received over the pipe into a list of print files by reading an INI file. The TXT
 * section is checked first, and the RAW section only when TXT yields nothing. In each section only
 * the File0 entry is ever added, so the list holds at most one name, and only if that file exists
 * and is not empty.
 */
using ClassLibrary.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsUI2.pipline
{
    public class PipleFileParser
    {

        /// <summary>
        /// 解析piple中传递的文件地址，返回该地址指向文件内容
        /// </summary>
        /// <param name="PathToINI"></param>
        /// <returns></returns>
        public static List<string> FileParser(string PathToINI)
        {
            string PathToINI_;
            // Everything from the first NUL character onward is cut off, so a path that the client
            // terminated or padded with NUL still matches a real file.
            if (PathToINI.IndexOf('\0') != -1)

                PathToINI_ = PathToINI.Remove(PathToINI.IndexOf('\0'));
            else
                PathToINI_ = PathToINI;
            ClassLibrary.Utilities.LogHelper.WriteDebug("PipleFileParser 开始解析ini文件信息...", PathToINI_);
            List<string> fileNames = new List<string>();
            if (File.Exists(PathToINI_))
            {
                IniFileNative inin = new IniFileNative(PathToINI_);
                //首先检查TXT数据是否有多个file
                int pages = int.Parse(inin.IniReadValue("TXT", "Count", "0"));
                ClassLibrary.Utilities.LogHelper.WriteDebug("PipleFileParser 开始解析ini文件page信息...", "pages=" + pages.ToString());
                if (pages > 0)
                {
                    for (var j = 0; j < pages; j++)
                    {
                        string fileName = inin.IniReadValue("TXT", string.Format("File{0}", j), "");
                        ClassLibrary.Utilities.LogHelper.WriteDebug("PipleFileParser fileName", fileName);
                        // Only index 0 is acted on; later File entries are read and logged but
                        // never added. A File0 that is missing or zero bytes long ends the loop
                        // with nothing added, which lets the RAW section be tried.
                        if (!string.IsNullOrEmpty(fileName) && j == 0)
                        {
                            FileInfo fi = new System.IO.FileInfo(fileName);
                            if (!fi.Exists || fi.Length <= 0)
                            {
                                ClassLibrary.Utilities.LogHelper.WriteDebug("开始解析ini文件page信息...", "文件" + fileName + "大小为0");
                                break;
                            }
                            else
                            {
                                fileNames.Add(fileName);
                            }
                        }
                    }
                }
                //TXT没有文件，检查rawdata数据是否有文件            
                if (fileNames.Count <= 0)
                {
                    // RAW is read only as a fallback and follows the same rule as TXT: only File0
                    // is considered, and only when it exists and is not empty.
                    pages = int.Parse(inin.IniReadValue("RAW", "Count", "0"));
                    LogHelper.WriteError("开始解析RAW文件page信息...", "开始解析ini文件TXTpage信息..." + pages);
                    if (pages > 0)
                    {
                        for (var j = 0; j < pages; j++)
                        {
                            string fileName = inin.IniReadValue("RAW", string.Format("File{0}", j), "");
                            if (!string.IsNullOrEmpty(fileName) && j == 0)
                            {
                                FileInfo fi = new System.IO.FileInfo(fileName);
                                if (!fi.Exists || fi.Length <= 0)
                                    break;
                                else
                                    fileNames.Add(fileName);
                            }
                        }
                    }
                }
            }
            else
            {
                // A missing INI file is logged, and the empty list is returned.
                ClassLibrary.Utilities.LogHelper.WriteError("开始解析ini文件信息...", "文件" + PathToINI + "不存在");
            }
            return fileNames;
        }
    }
}
