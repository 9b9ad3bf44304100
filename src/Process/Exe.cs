/*
 * Describes an external service program that ExeServices launches by name. ExeMeta holds the two
 * process names, dhcpsrv and web, that CheckProcess looks for.
 */
namespace QuariNex.Process
{
    /// <summary>
    /// 一个外部服务程序：名称（不含 .exe）、参数和所在目录
    /// </summary>
    public class Exe
    {
        public string Name { get; set; }
        public string Args { get; set; }
        public string WorkingDirectory { get; set; }
    }

    public static class ExeMeta
    {
        public const string dhcpsrv = "dhcpsrv";
        public const string web = "web";
    }
}
