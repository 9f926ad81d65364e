/*
 * Declares the user32 and gdi32 calls used for window picking, inverted-rectangle drawing and
 * keyboard hooks, and builds window queries from them: WindowFromPointEx walks from the window
 * under a screen point down to its deepest visible child, while getWindowInfo and GetChildWindows
 * fill WindownInfo records with handle, parent, class name and text. Text is read with
 * WM_GETTEXTLENGTH followed by WM_GETTEXT. A device context from GetWindowDC must be given back
 * with ReleaseDC, and a hook from SetWindowsHookEx removed with UnhookWindowsHookEx.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ClassLibrary.WindowsApi
{
    /// <summary>
    /// 屏幕截取用的 Windows API（user32、gdi32）：找窗口、取窗口信息与文字、画选取框；全局键盘钩子
    /// </summary>
    public static class WindowApi
    {
        /// <summary>
        /// Windows flag and message values: GA_PARENT and GA_ROOT select GetAncestor's mode,
        /// CWP_SKIPINVISIBLE makes ChildWindowFromPointEx ignore hidden children.
        /// </summary>
        private const uint GA_PARENT = 1;
        private const uint GA_ROOT = 2;
        private const uint CWP_SKIPINVISIBLE = 1;
        private const int WM_GETTEXT = 0x000D;
        private const int WM_GETTEXTLENGTH = 0x000E;

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        public static extern bool OffsetRect(ref RECT lprc, int dx, int dy);

        [DllImport("gdi32.dll")]
        public static extern bool PatBlt(IntPtr hdc, int nXLeft, int nYLeft, int nWidth, int nHeight, PatBltTypes dwRop);

        [DllImport("user32.dll")]
        public static extern bool GetCursorPos(out POINT lpPoint);

        [DllImport("user32.dll")]
        public static extern bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint);

        [DllImport("user32.dll")]
        public static extern int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, ref RECT lpPoints, int cPoints);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, WindowLongFlags nIndex);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// The HookProc delegate passed here must stay referenced by the caller until
        /// UnhookWindowsHookEx, since native code keeps calling it after this method returns and a
        /// collected delegate cannot be called.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        [DllImport("user32.dll")]
        public static extern bool UnhookWindowsHookEx(IntPtr hHook);

        [DllImport("user32.dll")]
        public static extern IntPtr CallNextHookEx(IntPtr hHook, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(POINT point);

        [DllImport("user32.dll")]
        private static extern IntPtr ChildWindowFromPointEx(IntPtr hWndParent, POINT point, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool ScreenToClient(IntPtr hWnd, ref POINT lpPoint);

        [DllImport("user32.dll")]
        private static extern IntPtr GetAncestor(IntPtr hWnd, uint gaFlags);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindowEx(IntPtr hWndParent, IntPtr hWndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, StringBuilder lParam);

        /// <summary>
        /// 屏幕坐标处最深一层的可见窗口（控件）
        /// </summary>
        public static IntPtr WindowFromPointEx(POINT point)
        {
            IntPtr hWnd = WindowFromPoint(point);
            while (hWnd != IntPtr.Zero)
            {
                // A fresh copy of the screen point per level, because ScreenToClient rewrites it
                // into the current window's client coordinates, which ChildWindowFromPointEx
                // expects.
                POINT clientPoint = point;
                ScreenToClient(hWnd, ref clientPoint);
                IntPtr child = ChildWindowFromPointEx(hWnd, clientPoint, CWP_SKIPINVISIBLE);
                // ChildWindowFromPointEx returns the window itself when the point hits no visible
                // child and zero when the point lies outside it; either ends the descent at the
                // current window.
                if (child == IntPtr.Zero || child == hWnd)
                {
                    break;
                }
                hWnd = child;
            }
            return hWnd;
        }

        /// <summary>
        /// 顶级窗口
        /// </summary>
        public static IntPtr findRootWindow(IntPtr hWnd)
        {
            // GA_ROOT walks the parent chain up to the top-level window, without following owners.
            return GetAncestor(hWnd, GA_ROOT);
        }

        /// <summary>
        /// 窗口文字（WM_GETTEXT，可取其他程序控件的文字）
        /// </summary>
        public static string GetWindowTextEX(IntPtr hWnd)
        {
            // The reported length excludes the terminating null, hence the extra slot; passing the
            // capacity as wParam caps what WM_GETTEXT copies, so text that grew between the two
            // messages is cut off.
            int length = SendMessage(hWnd, WM_GETTEXTLENGTH, IntPtr.Zero, IntPtr.Zero).ToInt32();
            StringBuilder sb = new StringBuilder(length + 1);
            SendMessage(hWnd, WM_GETTEXT, (IntPtr)sb.Capacity, sb);
            return sb.ToString();
        }

        public static string GetClassName(IntPtr hWnd)
        {
            // Class names longer than 255 characters are cut to fit this buffer.
            StringBuilder sb = new StringBuilder(256);
            GetClassName(hWnd, sb, sb.Capacity);
            return sb.ToString();
        }

        public static WindownInfo getWindowInfo(IntPtr hWnd)
        {
            IntPtr parent = GetAncestor(hWnd, GA_PARENT);
            WindownInfo info = new WindownInfo();
            info.handel = hWnd;
            // For a top-level window GA_PARENT gives the desktop window, which is reported as
            // IntPtr.Zero so callers see it as having no parent.
            info.parenHandel = parent == GetDesktopWindow() ? IntPtr.Zero : parent;
            info.classStr = GetClassName(hWnd);
            info.title = GetWindowTextEX(hWnd);
            return info;
        }

        /// <summary>
        /// 直接子窗口，按 Z 序
        /// </summary>
        public static List<WindownInfo> GetChildWindows(IntPtr parent)
        {
            List<WindownInfo> list = new List<WindownInfo>();
            // FindWindowEx with null class and title matches any window; passing the previous
            // child as hWndChildAfter moves to the next sibling, so only direct children are
            // listed.
            IntPtr child = FindWindowEx(parent, IntPtr.Zero, null, null);
            while (child != IntPtr.Zero)
            {
                WindownInfo info = new WindownInfo();
                info.handel = child;
                info.parenHandel = parent;
                info.classStr = GetClassName(child);
                info.title = GetWindowTextEX(child);
                list.Add(info);
                child = FindWindowEx(parent, child, null, null);
            }
            return list;
        }
    }
}
