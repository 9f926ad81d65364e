/*
 * Holds one window's handle, its parent's handle, its class name and its title as plain settable
 * properties.
 */
using System;

namespace ClassLibrary.WindowsApi
{
    /// <summary>
    /// 窗口信息：句柄、父窗口句柄（顶级窗口为 IntPtr.Zero）、类名、标题
    /// </summary>
    public class WindownInfo
    {
        public IntPtr handel { get; set; }
        public IntPtr parenHandel { get; set; }
        public string classStr { get; set; }
        public string title { get; set; }
    }
}
