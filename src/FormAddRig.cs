/*
 * Adds a rig, or edits the rig with the same IP when editViewItem is set before showing. On OK it
 * checks the fields, updates User.Rigs, writes a three-line ip/id/password file into the rig
 * folder under the work folder, saves user data and returns DialogResult.OK. Any check that fails
 * shows a message and keeps the dialog open.
 */
using QuariNex.Data;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormAddRig : Form
    {
        /// <summary>
        /// Null means add mode. Subitems are read by position: IP, file name, ID, password.
        /// </summary>
        public ListViewItem editViewItem;

        public FormAddRig()
        {
            InitializeComponent();
            comboBox_group.Items.AddRange(User.Groups.Select(g => g.Name).ToArray());
        }

        /// <summary>
        /// 编辑时填入选中矿机的信息
        /// </summary>
        private void FormAddRig_Load(object sender, EventArgs e)
        {
            if (editViewItem == null) return;
            Text = "编辑矿机";
            ipAddressControl_ip.Text = editViewItem.SubItems[0].Text;
            // The IP is the key used to find the rig on save, so it is locked while editing.
            ipAddressControl_ip.ReadOnly = true;
            textBox_fileName.Text = editViewItem.SubItems[1].Text;
            textBox_id.Text = editViewItem.SubItems[2].Text;
            textBox_password.Text = editViewItem.SubItems[3].Text;
            // The group is not a list column, so it is looked up in User.Rigs; no match gives null
            // and leaves nothing selected.
            comboBox_group.SelectedItem = User.Rigs.Where(r => r.IP == ipAddressControl_ip.Text).Select(r => r.GroupName).FirstOrDefault();
        }

        /// <summary>
        /// 添加或修改矿机，并写矿机文件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string ip = ipAddressControl_ip.Text;
            string fileName = textBox_fileName.Text;
            string id = textBox_id.Text;
            string password = textBox_password.Text;
            // No selected group is stored as an empty string.
            string group = comboBox_group.SelectedItem == null ? "" : comboBox_group.SelectedItem.ToString();
            if (string.IsNullOrWhiteSpace(ip) || string.IsNullOrWhiteSpace(fileName) || string.IsNullOrWhiteSpace(id) || string.IsNullOrWhiteSpace(password))
            {
                MessageBox.Show("请填写完整的矿机信息", "提示");
                return;
            }
            if (!Global.IsIp(ip))
            {
                MessageBox.Show("请输入正确的IP地址", "提示");
                return;
            }
            if (editViewItem == null)
            {
                if (User.Rigs.Any(r => r.IP == ip))
                {
                    MessageBox.Show("该IP已存在", "提示");
                    return;
                }
                User.AddRig(group, ip, id, password, fileName);
            }
            else
            {
                // First throws if no rig has this IP; the read-only IP box keeps it equal to the
                // loaded one.
                var rig = User.Rigs.First(r => r.IP == ip);
                // On a rename the old file name goes to Global.DeleteIPFile, and the new file is
                // written below.
                if (rig.FileName != fileName) Global.DeleteIPFile(rig.FileName);
                rig.FileName = fileName;
                rig.ID = id;
                rig.PassWord = password;
                rig.GroupName = group;
            }
            string folder = Program.WorkFolder + "\\kkosserver\\wwwroot\\rig";
            Directory.CreateDirectory(folder);
            File.WriteAllLines(folder + "\\" + fileName, new[] { "ip=" + ip, "id=" + id, "password=" + password });
            Global.SaveUserData();
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
