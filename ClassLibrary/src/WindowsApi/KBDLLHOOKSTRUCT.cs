/*
 * Sequential layout keeps these fields in the native order so the structure a low-level keyboard
 * hook receives can be marshalled into it.
 */
using System;
using System.Runtime.InteropServices;

namespace ClassLibrary.WindowsApi
{
    /// <summary>
    /// 低级键盘钩子（WH_KEYBOARD_LL）回调 lParam 指向的按键信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct KBDLLHOOKSTRUCT
    {
        public int vkCode;
        public int scanCode;
        public int flags;
        public int time;
        public IntPtr dwExtraInfo;
    }
}
