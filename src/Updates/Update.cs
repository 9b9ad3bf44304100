/*
 * Describes one program file to fetch. The static lists are shared by every caller and are never
 * cleared in this class. After CheckUpdate, LocalUpdates holds one rigtool.txt entry.
 */
using System.Collections.Generic;

namespace QuariNex.Updates
{
    /// <summary>
    /// 一个程序文件的更新：文件名、相对工作目录的路径、下载地址和版本号
    /// </summary>
    public class Update
    {
        public static List<Update> NetUpdates = new List<Update>();
        public static List<Update> LocalUpdates = new List<Update>();

        public string FileName { get; set; }
        public string Path { get; set; }
        public string Url { get; set; }
        public int Version { get; set; }
    }
}
