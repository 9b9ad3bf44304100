/*
 * Holds only a sort direction, with no comparison logic.
 */
using System.Windows.Forms;

namespace QuariNex.Helper
{
    /// <summary>
    /// 记录表格当前的排序方向
    /// </summary>
    public class ListViewColumnSorter
    {
        public SortOrder OrderOfSort { get; set; }
    }
}
