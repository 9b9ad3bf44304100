/*
 * Renames one rig by sending a request to the rig's own address with its millId, the new name and
 * the key, each URL-escaped. The reply is parsed as JSON. Only a "code" of "0" counts as success:
 * the name is then stored in _name and the dialog closes with OK. Any other reply keeps the dialog
 * open with a failure message.
 */
using QuariNex.Data;
using QuariNex.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Text;
using System.Windows.Forms;

namespace QuariNex
{
    public partial class FormUpdateName : Form
    {
        /// <summary>
        /// Set only on success; read it after ShowDialog returns OK.
        /// </summary>
        public string _name;
        private ZRig rig;
        private string key;

        public FormUpdateName(ZRig rig, string key)
        {
            InitializeComponent();
            this.rig = rig;
            this.key = key;
            textBox_name.Text = rig.RigName;
        }

        /// <summary>
        /// 请求矿机修改矿机名
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = textBox_name.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("请输入矿机名", "提示");
                return;
            }
            string url = "http://" + rig.IP + "/Server/UpdateMinerName?millId=" + Uri.EscapeDataString(rig.millID)
                + "&name=" + Uri.EscapeDataString(name) + "&key=" + Uri.EscapeDataString(key);
            string value = DataManager.SendRequest(Encoding.UTF8, url);
            JObject jobject = null;
            // An empty or non-JSON reply leaves jobject null, which falls through to the failure
            // message instead of throwing.
            try
            {
                jobject = JObject.Parse(value);
            }
            catch (Exception)
            {
            }
            // The comparison is on the string form, so both a numeric 0 and the string "0" count
            // as success.
            if (jobject != null && jobject["code"] != null && jobject["code"].ToString() == "0")
            {
                _name = name;
                DialogResult = DialogResult.OK;
                return;
            }
            string message = "矿机名修改失败！";
            if (jobject != null && jobject["msg"] != null)
            {
                // Appends the rig's own "msg" text when the reply carried one.
                message += "\r\n" + jobject["msg"].ToString();
            }
            MessageBox.Show(message, "提示");
        }
    }
}
