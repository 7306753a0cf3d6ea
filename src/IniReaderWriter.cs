/*
 * Reads and writes key=value lines in a UTF-8 INI-style file, matching section and key names
 * case-insensitively. Each call rescans the whole file and tracks the current section from
 * bracketed header lines, so a read always sees the latest write. A write rewrites the entire file
 * without a byte-order mark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EnviorEib3._5
{
    /// <summary>
    /// ini 文件读写(托管实现, UTF-8), 节名与键名不区分大小写
    /// </summary>
    public class IniReaderWriter
    {
        private string path;

        public IniReaderWriter(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取键值, 文件、节或键不存在时返回 ""
        /// </summary>
        public string ReadValue(string section, string key)
        {
            if (!File.Exists(path))
                return "";
            // Stays null until the first header, so keys above any section are never matched.
            string current = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    // Requiring eq > 0 skips blank lines, lines without '=' and lines starting
                    // with '='. The value is everything after the first '=', so "a=b=c" yields
                    // "b=c".
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// 写入键值, 文件、节或键不存在时创建
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            string current = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The line is rebuilt from the key as passed, so the stored key takes the
                        // caller's casing and loses its original spacing.
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
                        return;
                    }
                }
                // The header line itself counts here, because current has just been set to the
                // target section. An empty section therefore still gets new keys directly under
                // its header. If the section appears twice, the last non-blank line of its last
                // occurrence wins.
                if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && line.Length > 0)
                    sectionEnd = i;
            }
            // The section is missing, so its header is appended at the end of the file and the key
            // goes right after it.
            if (sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count - 1;
            }
            // Example: for lines "[A]", "x=1", "", "[B]", writing A.y=2 gives sectionEnd 1. The
            // key is inserted at position 2, ahead of the blank line.
            lines.Insert(sectionEnd + 1, key + "=" + value);
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
        }
    }
}
