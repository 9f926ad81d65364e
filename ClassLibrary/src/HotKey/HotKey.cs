/*
 * One hotkey binding: the action it triggers, its key text and a description shown to the user.
 */
namespace ClassLibrary.HotKey
{
    /// <summary>
    /// 快捷键：动作名、按键文本（如 "Ctrl+Alt+F1"）、说明
    /// </summary>
    public class HotKey
    {
        public string KeyName { get; set; }
        public string Key { get; set; }
        public string KeyExplain { get; set; }
    }
}
