/*
 * Adds one rig from an IP, an optional MAC and a group taken from User.Groups. It rejects
 * malformed or already listed IPs and badly formed MACs. It then adds an offline ZRig, appends the
 * IP to the DHCP pool, binds the MAC to the IP when a MAC is given, and saves ZRigs.json.
 */
using QuariNex.Data;
using QuariNex.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FromSingleAdd : Form
    {
        public FromSingleAdd()
        {
            InitializeComponent();
            comboBox_group.Items.AddRange(User.Groups.Select(g => g.Name).ToArray());
        }

        /// <summary>
        /// 添加一台矿机，有 MAC 时写入 dhcpsrv.ini 绑定 IP
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string ip = ipAddressControl_ip.Text.Trim();
            string mac = textBox_mac.Text.Trim();
            if (!Global.IsIp(ip))
            {
                MessageBox.Show("请输入正确的IP地址", "提示");
                return;
            }
            // Duplicates are detected by exact string match on IP.
            if (Data.Data.Rigs.Any(s => s.IP == ip))
            {
                MessageBox.Show("该IP已存在", "提示");
                return;
            }
            if (mac != "")
            {
                // Normalizes to the 00-11-22-33-44-55 form, so the same MAC typed differently maps
                // to one ini section.
                mac = Global.ToMac(mac);
                if (mac == null)
                {
                    MessageBox.Show("MAC地址格式不正确", "提示");
                    return;
                }
            }
            // Nothing selected stores an empty group name.
            string groupName = comboBox_group.SelectedItem as string ?? "";
            Data.Data.Rigs.Add(new ZRig { IP = ip, GroupName = groupName, Mac = mac, Stats = "离线", isFirstUDia = true });
            Global.AddPoolIp(ip);
            if (mac != "")
            {
                // The normalized MAC becomes the section name, with IPADDR holding the bound
                // address.
                Helper.Ini.IniWriteValue(mac, "IPADDR", ip, Global.DhcpIni);
            }
            Global.SaveRigsData();
            DialogResult = DialogResult.OK;
        }
    }
}
