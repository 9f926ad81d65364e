/*
 * 全局键盘钩子（WH_KEYBOARD_LL）：其他程序在前台时也能收到按键，主界面用它接收扫码枪输入的商品码，
 * 收款盒子用它接收顾客付款码、商品码和盒子热键。Start 挂上钩子，Stop 卸下；每个按下的键通过
 * KeyDownEvent 通知（在调用 Start 的界面线程上）。事件处理中调用 SetKeyBoardHookPar(true)，
 * 这个键就不再传给前台程序。
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClassLibrary.WindowsApi;

namespace WindowsFormsUI2.KeyboardInput
{
    public class KeyboardHook
    {
        private const int WH_KEYBOARD_LL = 13;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        /// <summary>
        /// 按键按下
        /// </summary>
        public event KeyEventHandler KeyDownEvent;

        /// <summary>
        /// 钩子句柄，未挂上时为 IntPtr.Zero
        /// </summary>
        private IntPtr hKeyboardHook = IntPtr.Zero;

        /// <summary>
        /// 回调委托，挂钩期间须保持引用，否则被回收后系统回调会失败
        /// </summary>
        private HookProc keyboardHookProcedure;

        /// <summary>
        /// 本次按键是否截留（不传给前台程序）
        /// </summary>
        private bool keyHandled = false;

        /// <summary>
        /// 挂上钩子（已挂上时不重复挂）
        /// </summary>
        public void Start()
        {
            if (hKeyboardHook == IntPtr.Zero)
            {
                keyboardHookProcedure = new HookProc(KeyboardHookProc);
                hKeyboardHook = WindowApi.SetWindowsHookEx(WH_KEYBOARD_LL, keyboardHookProcedure, Marshal.GetHINSTANCE(Assembly.GetExecutingAssembly().GetModules()[0]), 0);
                if (hKeyboardHook == IntPtr.Zero)
                {
                    throw new Exception("安装键盘钩子失败");
                }
            }
        }

        /// <summary>
        /// 卸下钩子
        /// </summary>
        public void Stop()
        {
            if (hKeyboardHook != IntPtr.Zero)
            {
                WindowApi.UnhookWindowsHookEx(hKeyboardHook);
                hKeyboardHook = IntPtr.Zero;
            }
        }

        /// <summary>
        /// true：正在处理的这个键不再传给前台程序
        /// </summary>
        public void SetKeyBoardHookPar(bool handled)
        {
            keyHandled = handled;
        }

        private IntPtr KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && KeyDownEvent != null && (wParam.ToInt32() == WM_KEYDOWN || wParam.ToInt32() == WM_SYSKEYDOWN))
            {
                KBDLLHOOKSTRUCT keyData = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(KBDLLHOOKSTRUCT));
                keyHandled = false;
                KeyDownEvent(this, new KeyEventArgs((Keys)keyData.vkCode | Control.ModifierKeys));
                if (keyHandled)
                {
                    keyHandled = false;
                    return (IntPtr)1;
                }
            }
            return WindowApi.CallNextHookEx(hKeyboardHook, nCode, wParam, lParam);
        }
    }
}
