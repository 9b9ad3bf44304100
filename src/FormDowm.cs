/*
 * Shows the version of a system package and downloads it into the local wwwroot folder when the
 * user confirms. The constructor either takes the package path and version from its caller or,
 * when no path is given, fetches a JSON version record from the update server. btnOK_Click joins
 * that path onto the server address and downloads the file. Only after the download succeeds does
 * it record the new version and set firstUse to "1".
 */
using QuariNex.Data;
using QuariNex.Net;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormDowm : Form
    {
        private string server = DataManager.GetSettingString("updateServer");
        private string versionPath;
        private string newversion;

        public FormDowm(string versionPath, string newversion)
        {
            InitializeComponent();
            string describe = "";
            if (string.IsNullOrEmpty(versionPath))
            {
                //读取服务器上的当前版本
                Versions versions = null;
                try
                {
                    versions = JsonConvert.DeserializeObject<Versions>(DataManager.SendRequest(Encoding.UTF8, server + "netboot_app.txt"));
                }
                catch (Exception)
                {
                }
                if (versions == null || string.IsNullOrEmpty(versions.versionPath))
                {
                    label_info.Text = "获取版本信息失败";
                    btnOK.Enabled = false;
                    // Returning here leaves versionPath and newversion unset, which is why OK is
                    // disabled.
                    return;
                }
                versionPath = versions.versionPath;
                newversion = versions.version;
                describe = versions.describe;
            }
            // When the caller supplies the path, describe stays empty, so the label shows only the
            // version.
            this.versionPath = versionPath;
            this.newversion = newversion;
            label_info.Text = "版本：" + newversion + (string.IsNullOrEmpty(describe) ? "" : "\r\n" + describe);
        }

        /// <summary>
        /// 下载系统包到 wwwroot 并记录版本
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string url = new Uri(new Uri(server), versionPath).ToString();
                DownLoad.HttpDownload(url, Program.WorkFolder + "\\kkosserver\\wwwroot\\" + Path.GetFileName(versionPath));
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("下载失败：" + ex.Message, "提示");
                return;
            }
            Cursor = Cursors.Default;
            DataManager.SetSettingString("version", newversion);
            DataManager.SetSettingString("firstUse", "1");
            MessageBox.Show("下载完成", "提示");
            DialogResult = DialogResult.OK;
        }
    }
}
