/*
 * Handles ini files as plain line lists. Every call reads the whole file, finds the first section
 * whose name matches case-insensitively, and treats that section as running up to the next header
 * line. Writes rewrite the entire file as UTF-8 without a BOM. Nothing is cached, so each call
 * sees earlier writes. Repeated calls reread and rewrite the file each time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace QuariNex.Helper
{
    /// <summary>
    /// 读写 ini 文件（托管实现，节名和键名不区分大小写）
    /// </summary>
    public static class Ini
    {
        public static string IniReadValue(string section, string key, string path)
        {
            var lines = ReadLines(path);
            int start = FindSection(lines, section);
            if (start < 0) return "";
            int end = SectionEnd(lines, start);
            for (int i = start + 1; i < end; i++)
            {
                // The first matching key wins, and lines starting with ';' are skipped. The value
                // is everything after the first '=', trimmed.
                if (KeyOf(lines[i]) != null && KeyOf(lines[i]).Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
                }
            }
            // A missing section or key gives "", never null.
            return "";
        }

        /// <summary>
        /// key 为 null 时删除整个节，value 为 null 时删除该键
        /// </summary>
        public static void IniWriteValue(string section, string key, string value, string path)
        {
            var lines = ReadLines(path);
            int start = FindSection(lines, section);
            if (start < 0)
            {
                // Deleting from an absent section returns early without touching the file.
                if (key == null || value == null) return;
                lines.Add("[" + section + "]");
                // A new section is appended at the end of the file.
                lines.Add(key + "=" + value);
            }
            else if (key == null)
            {
                // Removes the header and every line up to the next header, including blank lines
                // and comments.
                lines.RemoveRange(start, SectionEnd(lines, start) - start);
            }
            else
            {
                int end = SectionEnd(lines, start);
                int index = -1;
                for (int i = start + 1; i < end && index < 0; i++)
                {
                    if (key.Equals(KeyOf(lines[i]), StringComparison.OrdinalIgnoreCase)) index = i;
                }
                if (index >= 0 && value == null) lines.RemoveAt(index);
                else if (index >= 0) lines[index] = key + "=" + value;
                else if (value != null)
                {
                    // 插在节内最后一个非空行之后
                    while (end > start + 1 && lines[end - 1].Trim() == "") end--;
                    lines.Insert(end, key + "=" + value);
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            // The file is written without a BOM and ends with a newline after each line.
            File.WriteAllLines(path, lines, new UTF8Encoding(false));
        }

        internal static List<string> ReadLines(string path)
        {
            return File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
        }

        internal static string SectionOf(string line)
        {
            line = line.Trim();
            return line.StartsWith("[") && line.EndsWith("]") ? line.Substring(1, line.Length - 2).Trim() : null;
        }

        private static string KeyOf(string line)
        {
            int index = line.IndexOf('=');
            // Needs an '=' that is not the first character. Comment lines give null. For "a=b=c"
            // the key is "a".
            return index > 0 && !line.TrimStart().StartsWith(";") ? line.Substring(0, index).Trim() : null;
        }

        private static int FindSection(List<string> lines, string section)
        {
            // Returns the first matching header, or -1. Later duplicate sections are ignored.
            return lines.FindIndex(l => section.Equals(SectionOf(l), StringComparison.OrdinalIgnoreCase));
        }

        private static int SectionEnd(List<string> lines, int start)
        {
            // The result is exclusive: it is the index of the next header or lines.Count.
            int end = start + 1;
            while (end < lines.Count && SectionOf(lines[end]) == null) end++;
            return end;
        }
    }
}
