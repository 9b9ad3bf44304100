/*
 * Edits one rig's IP and MAC and keeps three stores in step: the DHCP ini's per-MAC section, the
 * IPPOOL_1 list and the saved rig list. The original IP and MAC kept by the constructor are what
 * btnOK_Click uses to find the old entries.
 */
using QuariNex.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormEditor : Form
    {
        private readonly string _ip;
        private readonly string _mac;

        public FormEditor(string ip, string mac)
        {
            InitializeComponent();
            _ip = ip;
            _mac = mac;
            ipAddressControl_ip.Text = ip;
            textBox_mac.Text = mac;
        }

        /// <summary>
        /// 修改矿机的 IP 和 MAC，同步 dhcpsrv.ini 的绑定和 IPPOOL_1
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string ip = ipAddressControl_ip.Text.Trim();
            string mac = Global.ToMac(textBox_mac.Text.Trim());
            if (!Global.IsIp(ip))
            {
                MessageBox.Show("请输入正确的IP地址", "提示");
                return;
            }
            if (mac == null)
            {
                MessageBox.Show("MAC地址格式不正确", "提示");
                return;
            }
            // The duplicate check is skipped when the IP is unchanged, because the rig's own entry
            // would otherwise match.
            if (ip != _ip && Data.Data.Rigs.Any(s => s.IP == ip))
            {
                MessageBox.Show("该IP已存在", "提示");
                return;
            }
            // The call on the old MAC comes before the IPADDR write. That way, when the MAC is
            // unchanged, writing the new IP is the last change to that section.
            Helper.Ini.IniWriteValue(_mac, null, null, Global.DhcpIni);
            Helper.Ini.IniWriteValue(mac, "IPADDR", ip, Global.DhcpIni);
            ReplacePoolIp(_ip, ip);
            // The rig is looked up by its old IP. If none matches, only the ini file changes.
            ZRig rig = Data.Data.Rigs.FirstOrDefault(s => s.IP == _ip);
            if (rig != null)
            {
                rig.IP = ip;
                rig.Mac = mac;
            }
            Global.SaveRigsData();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 把 IPPOOL_1 中的 oldIp 换成 newIp：第一项是完整 IP，同网段的缩写项仍只写最后一段
        /// </summary>
        private static void ReplacePoolIp(string oldIp, string newIp)
        {
            string[] items = Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_1", Global.DhcpIni).Split(',');
            string prefix = items[0].Substring(0, items[0].LastIndexOf('.') + 1);
            for (int i = 0; i < items.Length; i++)
            {
                bool shortForm = !items[i].Contains('.');
                if ((shortForm ? prefix + items[i] : items[i]) == oldIp)
                {
                    items[i] = shortForm && newIp.StartsWith(prefix) ? newIp.Substring(prefix.Length) : newIp;
                    Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_1", string.Join(",", items), Global.DhcpIni);
                    return;
                }
            }
        }
    }
}
