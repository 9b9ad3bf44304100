/*
 * Edits the DHCP server settings kept in dhcpsrv.ini: the address pool under [SETTINGS] IPPOOL_1
 * and five addresses under [GENERAL]. The constructor fills the controls from the file. The OK
 * handler validates every address before it writes any of them, so a rejected entry leaves the
 * file unchanged.
 */
using IPAddressControlLib;
using System;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormSoftSetting : Form
    {
        /// <summary>
        /// Keys, Names and Boxes are parallel by index. Entry i is the ini key, the label shown in
        /// the error message and the control for the same setting, so reordering one means
        /// reordering all three.
        /// </summary>
        private static readonly string[] Keys = { "SUBNETMASK", "ROUTER_0", "DNS_0", "DNS_1", "NEXTSERVER" };
        private static readonly string[] Names = { "子网掩码", "网关", "首选DNS", "备用DNS", "启动服务器" };

        private IPAddressControl[] Boxes
        {
            // Builds a new array on each access. The array has the same order as Keys.
            get { return new[] { ipAddressControl_mask, ipAddressControl_router, ipAddressControl_dns0, ipAddressControl_dns1, ipAddressControl_next }; }
        }

        public FormSoftSetting()
        {
            InitializeComponent();
            textBox_pool.Text = Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_1", Global.DhcpIni);
            for (int i = 0; i < Keys.Length; i++)
            {
                // A missing section or key reads back as "", so the control starts empty.
                Boxes[i].Text = Helper.Ini.IniReadValue("GENERAL", Keys[i], Global.DhcpIni);
            }
        }

        /// <summary>
        /// 检查并保存 dhcpsrv.ini 的地址池和网络设置
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Keys.Length; i++)
            {
                // Stops at the first bad address and names it through Names[i]. Only the five
                // address boxes are checked here.
                if (!Global.IsIp(Boxes[i].Text.Trim()))
                {
                    MessageBox.Show("请输入正确的" + Names[i], "提示");
                    return;
                }
            }
            // The pool text is saved trimmed but is not format-checked.
            Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_1", textBox_pool.Text.Trim(), Global.DhcpIni);
            for (int i = 0; i < Keys.Length; i++)
            {
                Helper.Ini.IniWriteValue("GENERAL", Keys[i], Boxes[i].Text.Trim(), Global.DhcpIni);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
