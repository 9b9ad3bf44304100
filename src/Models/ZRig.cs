/*
 * Plain record for one rig. Every value is a string, so a hash rate arrives as display text such
 * as "90.5 MH/s". Both the FormIndex grid and the saved ZRigs.json list bind to these property
 * names.
 */
namespace QuariNex.Models
{
    /// <summary>
    /// FormIndex 表格中的一台矿机，属性名即表格列的 DataPropertyName
    /// </summary>
    public class ZRig
    {
        public string RigName { get; set; }
        /// <summary>
        /// "在线" 或 "离线"
        /// </summary>
        public string Stats { get; set; }
        public string GroupName { get; set; }
        public string IP { get; set; }
        public string TotalCalculate { get; set; }
        public string SingleCalculate { get; set; }
        public string Temp { get; set; }
        public string Fans { get; set; }
        public string Mac { get; set; }
        public string millID { get; set; }
        public string uContent { get; set; }
        public bool isFirstUDia { get; set; }
        public string sortCalu { get; set; }
    }
}
