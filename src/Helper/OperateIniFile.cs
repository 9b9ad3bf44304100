/*
 * Lists the section headers of dhcpsrv.ini in file order by reusing Ini's reader and header
 * parser. A missing file gives an empty list, and duplicate headers appear twice.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuariNex.Helper
{
    /// <summary>
    /// kkosserver\dhcpsrv.ini 的操作
    /// </summary>
    public static class OperateIniFile
    {
        /// <summary>
        /// 所有节名
        /// </summary>
        public static List<string> ReadSections()
        {
            return Ini.ReadLines(Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini")
                .Select(Ini.SectionOf).Where(s => s != null).ToList();
        }
    }
}
