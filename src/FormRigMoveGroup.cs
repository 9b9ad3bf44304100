/*
 * Lets the user pick a group from the current group names without changing any data. On OK the
 * choice is left in groupName for the caller to read, and it stays null if the dialog is
 * cancelled.
 */
using QuariNex.Data;
using System;
using System.Linq;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormRigMoveGroup : Form
    {
        public string groupName;

        public FormRigMoveGroup()
        {
            InitializeComponent();
            comboBox_group.Items.AddRange(User.Groups.Select(g => g.Name).ToArray());
        }

        /// <summary>
        /// 返回选中的分组名
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (comboBox_group.SelectedItem == null)
            {
                MessageBox.Show("请选择分组", "提示");
                return;
            }
            groupName = comboBox_group.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
