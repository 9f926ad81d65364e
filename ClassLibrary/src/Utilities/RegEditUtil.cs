/*
 * Reports whether the current user's Windows Run key holds an entry that starts the given
 * executable at logon. The value name is inputName, or the file name when inputName is empty. The
 * stored value must equal the full path exactly. Any error is logged and read as not set.
 */
using System;
using Microsoft.Win32;

namespace ClassLibrary.Utilities
{
    public class RegEditUtil
    {
        /// <summary>
        /// 判断是否设置了自动启动
        /// </summary>
        /// <param name="fileName">EXE程序的完整路径</param>
        /// <param name="inputName">写入注册表中的名字【可以不传】</param>
        /// <returns></returns>
        public static bool GetAutoRun(string fileName, string inputName = "收银客户端")
        {
            RegistryKey reg = null;
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return false;
                }
                // With no backslash, LastIndexOf returns -1 and the whole string is kept; for
                // C:\Pos\Client.exe the name is Client.exe.
                string name = fileName.Substring(fileName.LastIndexOf(@"\") + 1);
                if (!String.IsNullOrEmpty(inputName))
                {
                    name = inputName;
                }

                reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                //如果不是null，说明已经存在一个这样名字的子健了
                if (reg != null)
                {
                    object value = reg.GetValue(name);
                    // The check is an exact, case-sensitive string match, so a stored path in
                    // quotes or in other casing counts as not set.
                    if (value != null && value.ToString() == fileName)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("RegEditUtil GetAutoRun, ex:", ex.Message);
                return false;
            }
            finally
            {
                // The key is closed on every return path, including the early returns inside the
                // try.
                if (reg != null)
                {
                    reg.Close();
                }
            }
        }


    }


}
