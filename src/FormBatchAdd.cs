/*
 * Adds an offline rig to Data.Rigs for each IP in the entered range that is not already there. It
 * passes each new IP to Global.AddPoolIp and then saves the rig list.
 */
using QuariNex.Data;
using QuariNex.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormBatchAdd : Form
    {
        public FormBatchAdd()
        {
            InitializeComponent();
            comboBox_group.Items.AddRange(User.Groups.Select(g => g.Name).ToArray());
        }

        /// <summary>
        /// 添加范围内还没有的矿机，并把它们的 IP 加入 IPPOOL_1
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> ips = Global.IpRange(ipAddressControl_start.Text.Trim(), ipAddressControl_end.Text.Trim());
            // IpRange returns null for an invalid range; the dialog stays open.
            if (ips == null)
            {
                MessageBox.Show("请输入正确的IP地址范围", "提示");
                return;
            }
            string groupName = comboBox_group.SelectedItem as string ?? "";
            // Existing IPs are skipped, so they keep their group and status and are not added to
            // the pool again.
            foreach (string ip in ips.Where(ip => !Data.Data.Rigs.Any(s => s.IP == ip)))
            {
                Data.Data.Rigs.Add(new ZRig { IP = ip, GroupName = groupName, Stats = "离线", Mac = "", isFirstUDia = true });
                Global.AddPoolIp(ip);
            }
            Global.SaveRigsData();
            DialogResult = DialogResult.OK;
        }
    }
}
