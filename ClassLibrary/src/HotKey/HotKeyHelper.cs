/*
 * Turns WinForms key events into the text form in which hotkeys are stored and compared.
 * GetStringKeyValue gives the full text with modifiers, the hook variant keeps only digits and
 * letters for scanner input, and the mini-box variant reuses the full form. All three share
 * GetKeyText, so the top-row key D5 and the keypad key NumPad5 both read as "5" and cannot be told
 * apart.
 */
using System.Windows.Forms;

namespace ClassLibrary.HotKey
{
    /// <summary>
    /// 把按键事件转成快捷键文本：修饰键按 Ctrl、Shift、Alt 的顺序加 "+"，
    /// 数字键（含小键盘）为 "0"-"9"，字母为 "A"-"Z"，其他键为其名称，如 "Ctrl+Alt+F1"。
    /// 只按下修饰键时只有修饰键部分，如 "Ctrl+"。
    /// </summary>
    public static class HotKeyHelper
    {
        public static string GetStringKeyValue(KeyEventArgs e)
        {
            string text = "";
            if (e.Control) text += "Ctrl+";
            if (e.Shift) text += "Shift+";
            if (e.Alt) text += "Alt+";
            // Keys.Menu is the Alt key; when the key pressed is itself a modifier, only the prefix
            // is returned, so pressing Ctrl alone gives "Ctrl+", and pressing Alt while Ctrl is
            // held gives "Ctrl+Alt+".
            switch (e.KeyCode)
            {
                case Keys.ControlKey:
                case Keys.ShiftKey:
                case Keys.Menu:
                    return text;
                default:
                    return text + GetKeyText(e.KeyCode);
            }
        }

        /// <summary>
        /// 键盘钩子（扫码枪输入）：只取数字和字母，其他键为空串
        /// </summary>
        public static string GetStringKeyValueForHook(KeyEventArgs e)
        {
            // Modifier state is ignored here, so Ctrl+A and Shift+A both give "A"; punctuation,
            // Enter and every other key give "".
            if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                || (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z))
            {
                return GetKeyText(e.KeyCode);
            }
            return "";
        }

        /// <summary>
        /// 迷你盒子的快捷键，与主界面快捷键同样的文本
        /// </summary>
        public static string GetStringKeyValueForMiniBoxHotKey(KeyEventArgs e)
        {
            return GetStringKeyValue(e);
        }

        private static string GetKeyText(Keys keyCode)
        {
            if (keyCode >= Keys.D0 && keyCode <= Keys.D9)
            {
                // D0 to D9 and NumPad0 to NumPad9 are each consecutive Keys values, so the offset
                // is the digit itself: for D7, D7 - D0 = 7 gives '7'. Any other key uses its enum
                // name, e.g. "F1" or "A".
                return ((char)('0' + (keyCode - Keys.D0))).ToString();
            }
            if (keyCode >= Keys.NumPad0 && keyCode <= Keys.NumPad9)
            {
                return ((char)('0' + (keyCode - Keys.NumPad0))).ToString();
            }
            return keyCode.ToString();
        }
    }
}
