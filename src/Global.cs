/*
 * Static store for shared state and persistence. It holds the process list, loads and saves the
 * JSON files for groups, rigs, ZRigs and updates, and locates dhcpsrv.ini. It also provides the
 * address helpers that the dialogs use: IsIp and ToMac for validation, IpRange for expanding
 * ranges and AddPoolIp for growing the DHCP pool. InitUserData fills User.Groups, User.Rigs and
 * Data.Data.Rigs. SaveRigsData and SaveUserData write those same lists back to their files.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using QuariNex.Common;
using QuariNex.Data;
using QuariNex.Models;
using QuariNex.Process;
using QuariNex.Updates;
using Newtonsoft.Json;

namespace QuariNex
{
    /// <summary>
    /// 服务程序、用户数据和更新列表的加载与保存
    /// </summary>
    public static class Global
    {
        public static List<Exe> Exes = new List<Exe>();
        public static ExeServices exeServices = new ExeServices();

        /// <summary>
        /// Recomputed on every read from Program.WorkFolder.
        /// </summary>
        public static string DhcpIni
        {
            get { return Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini"; }
        }

        public static void Init()
        {
            Exes = new List<Exe>();
        }

        public static void InitUserData()
        {
            User.Groups = JsonFile.Load<List<Group>>("Groups.json");
            User.Rigs = JsonFile.Load<List<Rig>>("Rigs.json");
            Data.Data.Rigs = JsonFile.Load<List<ZRig>>("ZRigs.json");
        }

        public static void InitDhcpIni()
        {
            // An existing file is left untouched. Otherwise an empty file is created along with
            // its folder.
            if (!File.Exists(DhcpIni))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(DhcpIni)));
                File.WriteAllText(DhcpIni, "");
            }
        }

        public static void SaveGroupData()
        {
            JsonFile.Save("Groups.json", User.Groups);
        }

        public static void SaveRigsData()
        {
            JsonFile.Save("ZRigs.json", Data.Data.Rigs);
        }

        /// <summary>
        /// Does not write ZRigs.json; SaveRigsData does that separately.
        /// </summary>
        public static void SaveUserData()
        {
            SaveGroupData();
            JsonFile.Save("Rigs.json", User.Rigs);
        }

        /// <summary>
        /// 本地已更新的文件列表，以及更新服务器上的列表
        /// </summary>
        public static void InitUpdate()
        {
            Update.LocalUpdates = JsonFile.Load<List<Update>>("Updates.json");
            string value = DataManager.SendRequest(Encoding.UTF8, DataManager.GetSettingString("updateServer") + "updates.json");
            // A reply that deserializes to null yields an empty list, so NetUpdates is never null
            // after this line.
            Update.NetUpdates = JsonConvert.DeserializeObject<List<Update>>(value) ?? new List<Update>();
        }

        public static void SaveUpdate()
        {
            JsonFile.Save("Updates.json", Update.LocalUpdates);
        }

        /// <summary>
        /// 删除 FormAddRig 写的矿机文件
        /// </summary>
        public static void DeleteIPFile(string fileName)
        {
            File.Delete(Program.WorkFolder + "\\kkosserver\\wwwroot\\rig\\" + fileName);
        }

        /// <summary>
        /// 把 IP 追加到 IPPOOL_1：第一项是完整 IP，同网段的后续项只写最后一段
        /// </summary>
        public static void AddPoolIp(string ip)
        {
            string pool = Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_1", DhcpIni);
            if (!string.IsNullOrEmpty(pool))
            {
                string first = pool.Split(',')[0];
                string prefix = first.Substring(0, first.LastIndexOf('.') + 1);
                pool += "," + (ip.StartsWith(prefix) ? ip.Substring(prefix.Length) : ip);
            }
            // An empty pool gets the IP as its first, full entry.
            Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_1", string.IsNullOrEmpty(pool) ? ip : pool, DhcpIni);
        }

        /// <summary>
        /// 四段 0-255 的数字
        /// </summary>
        public static bool IsIp(string ip)
        {
            string[] parts = (ip ?? "").Split('.');
            return parts.Length == 4 && parts.All(p => p.Length > 0 && p.Length <= 3 && p.All(char.IsDigit) && int.Parse(p) <= 255);
        }

        /// <summary>
        /// 把 001122334455、00:11:22:33:44:55 等写法统一成 00-11-22-33-44-55，格式不对时返回 null
        /// </summary>
        public static string ToMac(string text)
        {
            // Drops '-' and ':' and uppercases the rest. "00:1a:22:33:44:55" becomes
            // "001A22334455" and then "00-1A-22-33-44-55". Spaces, dots or a count other than 12
            // hex digits give null.
            string hex = new string((text ?? "").Where(c => c != '-' && c != ':').ToArray()).ToUpper();
            if (hex.Length != 12 || !hex.All(c => "0123456789ABCDEF".IndexOf(c) >= 0)) return null;
            return string.Join("-", Enumerable.Range(0, 6).Select(i => hex.Substring(i * 2, 2)));
        }

        /// <summary>
        /// 同一网段内 start 到 end 的所有 IP，范围不对时返回 null
        /// </summary>
        public static List<string> IpRange(string start, string end)
        {
            if (!IsIp(start) || !IsIp(end)) return null;
            string prefix = start.Substring(0, start.LastIndexOf('.') + 1);
            int first = int.Parse(start.Substring(prefix.Length));
            int last = int.Parse(end.Substring(end.LastIndexOf('.') + 1));
            if (!end.StartsWith(prefix) || first > last) return null;
            return Enumerable.Range(first, last - first + 1).Select(i => prefix + i).ToList();
        }
    }
}
