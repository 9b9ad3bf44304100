/*
 * Takes a group name, rejects one that is empty or only whitespace, and adds it through
 * User.AddGroup. If AddGroup throws, its message is shown and the dialog stays open. Group data is
 * saved and the dialog closes with OK only after the add succeeds.
 */
using QuariNex.Data;
using System;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormGroupAdd : Form
    {
        public FormGroupAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 添加分组并保存
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = textBox_name.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("请输入分组名称", "提示");
                return;
            }
            try
            {
                User.AddGroup(name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
                return;
            }
            Global.SaveGroupData();
            DialogResult = DialogResult.OK;
        }
    }
}
