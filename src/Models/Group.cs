namespace QuariNex.Models
{
    /// <summary>
    /// 客户分组
    /// </summary>
    public class Group
    {
        public string Name { get; set; }
    }
}
