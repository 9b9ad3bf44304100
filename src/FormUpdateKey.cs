/*
 * Edits the key stored in key.conf under the work folder's rig web directory as a single
 * "key=<value>" line. The constructor shows the current value, and OK rejects an empty key, then
 * overwrites the whole file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormUpdateKey : Form
    {
        private string path = Program.WorkFolder + "\\kkosserver\\wwwroot\\rig\\key.conf";

        public FormUpdateKey()
        {
            InitializeComponent();
            if (File.Exists(path))
            {
                string text = File.ReadAllText(path);
                // Keeps everything after the last '='; "key=abc" gives "abc". Without any '=',
                // LastIndexOf returns -1 and the whole text is shown.
                textBox_key.Text = text.Substring(text.LastIndexOf('=') + 1);
            }
        }

        /// <summary>
        /// 保存 Key 到 key.conf
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string key = textBox_key.Text.Trim();
            if (string.IsNullOrEmpty(key))
            {
                MessageBox.Show("请输入Key", "提示");
                return;
            }
            // Creates the folder first so that WriteAllText does not fail on a fresh work folder.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, "key=" + key);
            DialogResult = DialogResult.OK;
        }
    }
}
