/*
 * Stores the entered range as IPPOOL_2 in the ini at Global.DhcpIni. It then adds an offline rig
 * to Data.Rigs for each IP in the range that is missing and saves the list.
 */
using QuariNex.Data;
using QuariNex.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormConfig : Form
    {
        public FormConfig()
        {
            InitializeComponent();
            comboBox_group.Items.AddRange(User.Groups.Select(g => g.Name).ToArray());
        }

        /// <summary>
        /// 写入 IPPOOL_2 地址范围，并添加范围内还没有的矿机
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string start = ipAddressControl_start.Text.Trim();
            string end = ipAddressControl_end.Text.Trim();
            List<string> ips = Global.IpRange(start, end);
            if (ips == null)
            {
                MessageBox.Show("请输入正确的IP地址范围", "提示");
                return;
            }
            Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_2", start + "-" + end, Global.DhcpIni);
            string groupName = comboBox_group.SelectedItem as string ?? "";
            // Unlike the batch-add dialog, new IPs are not passed to Global.AddPoolIp.
            foreach (string ip in ips.Where(ip => !Data.Data.Rigs.Any(s => s.IP == ip)))
            {
                Data.Data.Rigs.Add(new ZRig { IP = ip, GroupName = groupName, Stats = "离线", Mac = "", isFirstUDia = true });
            }
            // The list is saved even when every IP already existed.
            Global.SaveRigsData();
            DialogResult = DialogResult.OK;
        }
    }
}
