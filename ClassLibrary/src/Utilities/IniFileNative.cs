/*
 * Reads single values from an INI file whose path is fixed at construction, scanning the whole
 * file line by line on each call and tracking which section header was seen last.
 */
using System;
using System.IO;
using System.Text;

namespace ClassLibrary.Utilities
{
    /// <summary>
    /// INI 文件读取（[节] 与 键=值，不区分大小写）
    /// </summary>
    public class IniFileNative
    {
        private readonly string path;

        public IniFileNative(string iniPath)
        {
            path = iniPath;
        }

        /// <summary>
        /// 读取节 section 中键 key 的值，没有时返回 def
        /// </summary>
        public string IniReadValue(string section, string key, string def)
        {
            string current = null;
            // The file is read again on every call; a missing file makes ReadAllLines throw
            // instead of returning def.
            foreach (string raw in File.ReadAllLines(path, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                }
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    int eq = line.IndexOf('=');
                    // Lines with no '=' or starting with '=' are skipped; the first match in file
                    // order wins, e.g. Port = 8080 returns 8080.
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(eq + 1).Trim();
                    }
                }
            }
            return def;
        }
    }
}
