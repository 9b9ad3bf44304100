/*
 * Moves a set of rigs into a group chosen from the current group names. The caller names the rigs
 * by IP in RigIps. On OK, each rig in User.Rigs whose IP is in that list gets the selected group
 * name, and the user data is saved.
 */
using QuariNex.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormMoveGroup : Form
    {
        /// <summary>
        /// This must be set before OK is clicked. IPs with no matching rig are ignored.
        /// </summary>
        public List<string> RigIps;

        public FormMoveGroup()
        {
            InitializeComponent();
            comboBox_group.Items.AddRange(User.Groups.Select(g => g.Name).ToArray());
        }

        /// <summary>
        /// 把选中的矿机移到所选分组
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (comboBox_group.SelectedItem == null)
            {
                MessageBox.Show("请选择分组", "提示");
                return;
            }
            foreach (var rig in User.Rigs.Where(r => RigIps.Contains(r.IP)))
            {
                rig.GroupName = comboBox_group.SelectedItem.ToString();
            }
            Global.SaveUserData();
            DialogResult = DialogResult.OK;
        }
    }
}
