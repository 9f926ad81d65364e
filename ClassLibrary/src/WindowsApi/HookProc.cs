using System;

namespace ClassLibrary.WindowsApi
{
    /// <summary>
    /// SetWindowsHookEx 的钩子回调
    /// </summary>
    public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);
}
