/*
 * About dialog showing the version appSetting; OK closes it.
 */
using QuariNex.Data;
using System;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            // A missing key yields null, which concatenates as nothing.
            label_version.Text = "版本：" + DataManager.GetSettingString("version");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
