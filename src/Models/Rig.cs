/*
 * Plain record with no logic of its own. Global loads it from Rigs.json and saves it back there.
 */
namespace QuariNex.Models
{
    /// <summary>
    /// FormMain 管理的矿机：IP、文件名、矿机ID、密码、分组和在线状态（1 在线）
    /// </summary>
    public class Rig
    {
        public string IP { get; set; }
        public string ID { get; set; }
        public string PassWord { get; set; }
        public string FileName { get; set; }
        public string GroupName { get; set; }
        public int Stats { get; set; }
    }
}
