/*
 * Keeps hotkey bindings in a list and finds one by action name or by key text. The key text must
 * match the form HotKeyHelper produces, since both lookups are exact string comparisons.
 */
using System.Collections.Generic;

namespace ClassLibrary.HotKey
{
    /// <summary>
    /// 快捷键管理：按动作名或按键文本查找快捷键
    /// </summary>
    public class HotKeyManager
    {
        public List<HotKey> List_HotKey { get; set; } = new List<HotKey>();

        public void AddHotKey(string keyName, string key, string keyExplain)
        {
            HotKey hotKey = new HotKey();
            hotKey.KeyName = keyName;
            hotKey.Key = key;
            hotKey.KeyExplain = keyExplain;
            // Duplicates are not rejected; because Find returns the first match, the earliest
            // binding added for a name or key wins.
            List_HotKey.Add(hotKey);
        }

        /// <summary>
        /// 按动作名查找，没有时返回 null
        /// </summary>
        public HotKey IfExistKeyName(string keyName)
        {
            // A case-sensitive exact match, so "ctrl+a" does not find "Ctrl+A", nor does
            // "Alt+Ctrl+F1" find "Ctrl+Alt+F1".
            return List_HotKey.Find(h => h.KeyName == keyName);
        }

        /// <summary>
        /// 按按键文本查找，没有时返回 null
        /// </summary>
        public HotKey IfExistKeyValue(string key)
        {
            return List_HotKey.Find(h => h.Key == key);
        }
    }
}
