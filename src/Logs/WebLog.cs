/*
 * Reads the tail of a log that another process may still be writing. The file is opened with
 * ReadWrite and Delete sharing, reading starts at the Seek origin, and only the most recent lines
 * are kept in a sliding window.
 */
using System.Collections.Generic;
using System.IO;

namespace QuariNex.Logs
{
    /// <summary>
    /// 读取 web.exe 正在写的日志的最后几行
    /// </summary>
    public class WebLog
    {
        public string FileName { get; set; }
        public SeekOrigin Seek { get; set; }

        /// <summary>
        /// 最后 n 行；文件不存在时为空
        /// </summary>
        public List<string> GetLines(int n)
        {
            var lines = new List<string>();
            if (!File.Exists(FileName)) return lines;
            using (var stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(stream))
            {
                // Offset 0 from SeekOrigin.End reads nothing.
                stream.Seek(0, Seek);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                    // Keeps at most n lines. For example, n = 2 over five lines keeps the last
                    // two, and n = 0 returns an empty list.
                    if (lines.Count > n) lines.RemoveAt(0);
                }
            }
            return lines;
        }
    }
}
