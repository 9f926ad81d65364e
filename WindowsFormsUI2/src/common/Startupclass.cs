/*
 * 开机自启：在当前用户的 Run 注册表项下写入或删除名为 name 的值，值为本程序 EXE 的完整路径，
 * 与 RegEditUtil.GetAutoRun 读取时比较的路径相同（Mono 下写入它自己的注册表）。
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace WindowsFormsUI2.common
{
    public class Startupclass
    {
        /// <summary>
        /// 设置或取消开机自启
        /// </summary>
        /// <param name="enable">true 写入，false 删除</param>
        /// <param name="name">写入注册表中的名字</param>
        public void SetSelfStarting(bool enable, string name)
        {
            using (RegistryKey reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
            {
                if (enable)
                {
                    reg.SetValue(name, Application.StartupPath + "\\WindowsFormsUI2.EXE");
                }
                else
                {
                    reg.DeleteValue(name, false);
                }
            }
        }
    }
}
