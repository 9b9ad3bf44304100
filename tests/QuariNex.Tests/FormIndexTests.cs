/*
 * Drives FormIndex through its controls and private handlers. Each test seeds Groups.json, the rig
 * list and the ini under the work folder, then opens the form. It answers the dialogs the form
 * raises, then checks the grid, the group tree, the recorded message texts and the files left
 * behind. A dialog's answer is always registered before the click that opens that dialog.
 * Reopening after clearing Data.Data.Rigs shows what was persisted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QuariNex.Data;
using QuariNex.Models;
using Xunit;

namespace QuariNex.Tests
{
    public class FormIndexTests : Ui
    {
        private FormIndex Open()
        {
            return Show(new FormIndex());
        }

        /// <summary>
        /// Reads the grid's DataSource back as ZRig items, so assertions see the bound rows in
        /// displayed order instead of cell text.
        /// </summary>
        private static List<ZRig> Grid(FormIndex form)
        {
            return ((IEnumerable<ZRig>)Get<DataGridView>(form, "dataGridView1").DataSource).ToList();
        }

        /// <summary>
        /// Writes groups A and B, replaces the in-memory rig list and saves it through
        /// Global.SaveRigsData. Seed() with no rigs still writes both groups.
        /// </summary>
        private void Seed(params ZRig[] rigs)
        {
            File.WriteAllText(Work + "/Groups.json", "[{\"Name\":\"A\"},{\"Name\":\"B\"}]");
            Data.Data.Rigs = rigs.ToList();
            Global.SaveRigsData();
        }

        private void AddSingle(FormIndex form, string ip, string mac, string group)
        {
            OnDialog<FromSingleAdd>(d =>
            {
                Set(d, "ipAddressControl_ip", ip);
                Set(d, "textBox_mac", mac);
                Choose(d, "comboBox_group", group);
                Click(d, "btnOK");
                // If OK leaves DialogResult at None, validation refused the input; Cancel then
                // closes the dialog so the test can go on.
                if (d.DialogResult == DialogResult.None) Click(d, "btnCancel");
            });
            Click(form, "button_singleAdd");
        }

        [Fact]
        public void StartShowsSavedGroupsRigsAndTheLastTwentyLogLines()
        {
            Seed(new ZRig { IP = "127.0.0.2", GroupName = "A", Stats = "离线" });
            Directory.CreateDirectory(Work + "/kkosserver");
            // Twenty-five lines are written so the view's cap is visible: after the tick, only the
            // last 20 show, ending with line25.
            File.WriteAllLines(Work + "/kkosserver/web.log", Enumerable.Range(1, 25).Select(i => "GET /line" + i));
            var form = Open();
            var root = Get<TreeView>(form, "tvGroups").Nodes[0];
            Assert.Equal("客户组", root.Text);
            Assert.Equal(new[] { "A", "B" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("127.0.0.2", Grid(form).Single().IP);
            // The timer handler is called directly instead of waiting for the timer to fire.
            Call(form, "timerGlobal_Tick_1", null, EventArgs.Empty);
            var lines = Get<TextBox>(form, "tbWebLogs").Lines;
            Assert.Equal(20, lines.Length);
            Assert.Equal("GET /line25", lines.Last());
        }

        /// <summary>
        /// With no data files present, the form opens with an empty grid, an empty group root and
        /// no log text instead of failing.
        /// </summary>
        [Fact]
        public void StartWithoutDataFilesIsEmpty()
        {
            var form = Open();
            Assert.Empty(Grid(form));
            Assert.Empty(Get<TreeView>(form, "tvGroups").Nodes[0].Nodes);
            Assert.Empty(Get<TextBox>(form, "tbWebLogs").Lines);
        }

        [Fact]
        public void SingleAddBindsIpAndMacAndSurvivesARestart()
        {
            Seed();
            var form = Open();
            AddSingle(form, "127.0.0.5", "00:11:22:aa:bb:cc", "A");
            AddSingle(form, "127.0.0.6", "", "B");
            Assert.Equal(new[] { "127.0.0.5", "127.0.0.6" }, Grid(form).Select(r => r.IP));
            Assert.Equal("127.0.0.5,6", Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_1", Ini));
            // A MAC typed with colons in lower case becomes an upper-case section with dashes,
            // 00-11-22-AA-BB-CC, whose IPADDR binds the address.
            Assert.Equal("127.0.0.5", Helper.Ini.IniReadValue("00-11-22-AA-BB-CC", "IPADDR", Ini));

            // Three refused adds follow: a duplicate IP, a last octet of 300, and a MAC of only
            // two bytes. Each gives its own message.
            AddSingle(form, "127.0.0.5", "", "A");
            AddSingle(form, "127.0.0.300", "", "A");
            AddSingle(form, "127.0.0.7", "00-11", "A");
            Assert.Equal(new[] { "该IP已存在", "请输入正确的IP地址", "MAC地址格式不正确" }, Messages);

            // Clearing the in-memory list before reopening proves the grid is rebuilt from the
            // saved file, which still holds the two good rigs.
            Data.Data.Rigs = new List<ZRig>();
            var again = Open();
            Assert.Equal("A", Grid(again).Single(r => r.IP == "127.0.0.5").GroupName);
            Assert.Equal(2, Grid(again).Count);
        }

        [Fact]
        public void WizardSetsTheRangePoolAndRestartsTheScan()
        {
            // Enough rigs that the wizard stops the first scan midway.
            Seed(Enumerable.Range(1, 250).Select(i => new ZRig { IP = "127.0.7." + i, Stats = "离线" }).ToArray());
            Scanning(true);
            var form = Open();
            // The running scan thread is captured so the restart can be shown as a different
            // Thread object.
            var scan = Get<Thread>(form, "UpThread");
            OnDialog<FormConfig>(d =>
            {
                Set(d, "ipAddressControl_start", "127.0.1.8");
                Set(d, "ipAddressControl_end", "127.0.1.10");
                Choose(d, "comboBox_group", "B");
                Click(d, "btnOK");
            });
            Click(form, "button_wizard");
            // The wizard stores the range as "start-end" under IPPOOL_2.
            Assert.Equal("127.0.1.8-127.0.1.10", Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_2", Ini));
            // The range expands inclusively to three rows, .8, .9 and .10, ahead of the 250 seeded
            // rigs, and all of them get group B.
            Assert.Equal(new[] { "127.0.1.8", "127.0.1.9", "127.0.1.10" }, Grid(form).Take(3).Select(r => r.IP));
            Assert.All(Grid(form).Take(3), r => Assert.Equal("B", r.GroupName));
            Assert.NotSame(scan, Get<Thread>(form, "UpThread"));
            var rig = Grid(form).First();
            // The rig is forced to online, then the test waits up to 10 s for the new scan to set
            // it back to 离线.
            rig.Stats = "在线";
            Assert.True(Until(() => rig.Stats == "离线", 10000));
        }

        [Fact]
        public void HiddenBatchAddAppendsARangeToThePool()
        {
            Seed(new ZRig { IP = "127.0.2.1", Stats = "离线" });
            Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_1", "127.0.2.1", Ini);
            var form = Open();
            OnDialog<FormBatchAdd>(d =>
            {
                Set(d, "ipAddressControl_start", "127.0.2.1");
                Set(d, "ipAddressControl_end", "127.0.2.3");
                Click(d, "btnOK");
            });
            // The batch-add handler is invoked directly by name.
            Call(form, "button_batchAdd_Click", null, EventArgs.Empty);
            Assert.Equal("127.0.2.1,2,3", Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_1", Ini));
            Assert.Equal(3, Grid(form).Count);
        }

        [Fact]
        public void SoftSettingSavesTheDhcpValuesAndStartAsksForThemFirst()
        {
            var form = Open();
            // Start before any settings exist shows only the prompt to configure first.
            Click(form, "button_start");
            Assert.Equal("请先点击 软件设置 进行配置", Messages.Single());

            // A prefilled DNS_0 checks that the dialog loads its fields from the ini.
            Helper.Ini.IniWriteValue("GENERAL", "DNS_0", "8.8.8.8", Ini);
            var values = new Dictionary<string, string>
            {
                { "textBox_pool", "127.0.3.2" }, { "ipAddressControl_mask", "255.255.255.0" },
                { "ipAddressControl_router", "127.0.3.1" }, { "ipAddressControl_dns0", "127.0.3.1" },
                { "ipAddressControl_dns1", "" }, { "ipAddressControl_next", "127.0.3.1" }
            };
            OnDialog<FormSoftSetting>(d =>
            {
                Assert.Equal("8.8.8.8", Get<Control>(d, "ipAddressControl_dns0").Text);
                foreach (var v in values) Set(d, v.Key, v.Value);
                Click(d, "btnOK");
                // An empty backup DNS keeps the dialog open with 请输入正确的备用DNS. Filling it lets the
                // second OK close the dialog and save.
                Assert.Equal(DialogResult.None, d.DialogResult);
                Set(d, "ipAddressControl_dns1", "127.0.3.254");
                Click(d, "btnOK");
            });
            Click(form, "button_setting");
            Assert.Equal("请输入正确的备用DNS", Messages.Last());
            // The pool box is saved to SETTINGS/IPPOOL_1; the mask, DNS servers and next server
            // are saved to GENERAL keys.
            Assert.Equal("127.0.3.2", Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_1", Ini));
            Assert.Equal("255.255.255.0", Helper.Ini.IniReadValue("GENERAL", "SUBNETMASK", Ini));
            Assert.Equal("127.0.3.254", Helper.Ini.IniReadValue("GENERAL", "DNS_1", Ini));
            Assert.Equal("127.0.3.1", Helper.Ini.IniReadValue("GENERAL", "NEXTSERVER", Ini));
        }

        [Fact]
        public void GroupsAreAddedDeletedAndFilterTheGrid()
        {
            Seed(new ZRig { IP = "127.0.4.1", GroupName = "A" }, new ZRig { IP = "127.0.4.2", GroupName = "B" });
            var form = Open();
            // C is added. A already exists and an empty name is refused, each with a message, and
            // those two dialogs are cancelled.
            foreach (var name in new[] { "C", "A", "" })
            {
                OnDialog<FormGroupAdd>(d =>
                {
                    Set(d, "textBox_name", name);
                    Click(d, "btnOK");
                    if (d.DialogResult == DialogResult.None) Click(d, "btnCancel");
                });
                Get<ToolStripMenuItem>(form, "添加分组ToolStripMenuItem").PerformClick();
            }
            Assert.Equal(new[] { "已经包含了：A", "请输入分组名称" }, Messages);
            var tree = Get<TreeView>(form, "tvGroups");
            Assert.Equal(new[] { "A", "B", "C" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));

            // Deleting the root "all" is refused. A is confirmed but still holds a rig, so it
            // stays. C is confirmed and removed.
            foreach (var name in new[] { "all", "A", "C" })
            {
                tree.SelectedNode = tree.Nodes.Find(name, true)[0];
                Get<ToolStripMenuItem>(form, "删除分组ToolStripMenuItem").PerformClick();
            }
            Assert.Equal(new[] { "父节点无法删除！", "确定删除分组 A吗？", "该分组下有机器，无法删除！", "确定删除分组 C吗？", "分组删除成功！" }, Messages.Skip(2));
            // Only C leaves both User.Groups and Groups.json.
            Assert.Equal(new[] { "A", "B" }, User.Groups.Select(g => g.Name));
            Assert.DoesNotContain("\"C\"", File.ReadAllText(Work + "/Groups.json"));

            var node = tree.Nodes.Find("B", true)[0];
            // A left click on group B filters the grid to B's single rig.
            Call(form, "tvGroups_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            Assert.Equal("127.0.4.2", Grid(form).Single().IP);
        }

        [Fact]
        public void HeaderClicksSortInNaturalOrderAndReverse()
        {
            Seed(new ZRig { IP = "127.0.5.10", RigName = "rig10", Stats = "在线", TotalCalculate = "90.5 MH/s" },
                new ZRig { IP = "127.0.5.9", RigName = "rig2", Stats = "离线", TotalCalculate = "" },
                new ZRig { IP = "127.0.5.100", RigName = "Rig1", Stats = "在线", TotalCalculate = "120 MH/s" },
                new ZRig { IP = "127.0.5.11", Stats = "离线" });
            var form = Open();
            Func<int, IEnumerable<string>> click = column =>
            {
                Call(form, "dataGridView1_ColumnHeaderMouseClick", null,
                    new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                return Grid(form).Select(r => r.IP);
            };
            // Column 0 compares names by their numbers and ignores case: the first click gives
            // rig10, rig2, Rig1, then the unnamed rig, and the second click gives the exact
            // reverse.
            Assert.Equal(new[] { "127.0.5.10", "127.0.5.9", "127.0.5.100", "127.0.5.11" }, click(0));
            Assert.Equal(new[] { "127.0.5.11", "127.0.5.100", "127.0.5.9", "127.0.5.10" }, click(0));
            // Column 3 orders by IP value, not text: .100, .11, .10, .9, then the reverse.
            Assert.Equal(new[] { "127.0.5.100", "127.0.5.11", "127.0.5.10", "127.0.5.9" }, click(3));
            Assert.Equal(new[] { "127.0.5.9", "127.0.5.10", "127.0.5.11", "127.0.5.100" }, click(3));
            // Column 4 orders by the number inside TotalCalculate: 120 before 90.5, with the empty
            // and the missing rate after them.
            Assert.Equal(new[] { "127.0.5.100", "127.0.5.10", "127.0.5.9", "127.0.5.11" }, click(4));
            // Status is checked only as sorted text with both values present, not by exact row
            // positions.
            var stats = click(1).Select(ip => Data.Data.Rigs.First(r => r.IP == ip).Stats).ToList();
            Assert.Equal(stats.OrderBy(x => x), stats);
            Assert.NotEqual(stats.First(), stats.Last());
        }

        [Fact]
        public void EditDeleteAndMoveFromTheRigMenu()
        {
            Seed(new ZRig { IP = "127.0.6.1", Mac = "00-00-00-00-00-01", GroupName = "A" },
                new ZRig { IP = "127.0.6.2", Mac = "", GroupName = "A" });
            Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_1", "127.0.6.1,2", Ini);
            Helper.Ini.IniWriteValue("00-00-00-00-00-01", "IPADDR", "127.0.6.1", Ini);
            Helper.Ini.IniWriteValue("GENERAL", "DNS_0", "127.0.6.254", Ini);
            var form = Open();

            Select(form, "127.0.6.2");
            Get<ToolStripMenuItem>(form, "编辑ToolStripMenuItem").PerformClick();
            // A rig with an empty MAC cannot be edited.
            Assert.Equal("当前项不可进行修改，请重新选择！", Messages.Single());

            OnDialog<FormEditor>(d =>
            {
                Set(d, "ipAddressControl_ip", "127.0.6.9");
                Set(d, "textBox_mac", "00-00-00-00-00-09");
                Click(d, "btnOK");
            });
            Select(form, "127.0.6.1");
            Get<ToolStripMenuItem>(form, "编辑ToolStripMenuItem").PerformClick();
            Assert.Equal("00-00-00-00-00-09", Grid(form).Single(r => r.IP == "127.0.6.9").Mac);
            Assert.Equal("127.0.6.9,2", Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_1", Ini));
            Assert.Equal("127.0.6.9", Helper.Ini.IniReadValue("00-00-00-00-00-09", "IPADDR", Ini));
            Assert.Equal("", Helper.Ini.IniReadValue("00-00-00-00-00-01", "IPADDR", Ini));

            OnDialog<FormRigMoveGroup>(d =>
            {
                Choose(d, "comboBox_group", "B");
                Click(d, "btnOK");
            });
            // Both selected rigs move together to B.
            Select(form, "127.0.6.9", "127.0.6.2");
            Get<ToolStripMenuItem>(form, "移动分组ToolStripMenuItem").PerformClick();
            Assert.All(Grid(form), r => Assert.Equal("B", r.GroupName));

            Select(form, "127.0.6.9");
            Get<ToolStripMenuItem>(form, "删除ToolStripMenuItem").PerformClick();
            Assert.Equal("127.0.6.2", Grid(form).Single().IP);
            Assert.Equal("", Helper.Ini.IniReadValue("00-00-00-00-00-09", "IPADDR", Ini));
            Assert.Equal("127.0.6.254", Helper.Ini.IniReadValue("GENERAL", "DNS_0", Ini));

            Select(form, "127.0.6.2");
            Get<ToolStripMenuItem>(form, "删除ToolStripMenuItem").PerformClick();
            Assert.Empty(Grid(form));
            // Deleting the last rig empties IPPOOL_1, clears DNS_0 as well, and leaves ZRigs.json
            // as "[]".
            Assert.Equal("", Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_1", Ini));
            Assert.Equal("", Helper.Ini.IniReadValue("GENERAL", "DNS_0", Ini));
            Assert.Equal("[]", File.ReadAllText(Work + "/ZRigs.json"));
        }

        [Fact]
        public void KeyIsWrittenAndRenameNeedsIt()
        {
            Seed(new ZRig { IP = "127.0.7.1", millID = "M1", RigName = "old" });
            var form = Open();
            Select(form, "127.0.7.1");
            Get<ToolStripMenuItem>(form, "修改矿机名ToolStripMenuItem").PerformClick();
            // Renaming is refused until a key has been saved.
            Assert.Equal("请填写Key后再进行矿机名修改", Messages.Single());

            OnDialog<FormUpdateKey>(d =>
            {
                Set(d, "textBox_key", "K-42");
                Click(d, "btnOK");
            });
            Click(form, "button_updatekey");
            // The key is written as "key=K-42" to kkosserver/wwwroot/rig/key.conf.
            Assert.Equal("key=K-42", File.ReadAllText(Work + "/kkosserver/wwwroot/rig/key.conf"));

            string key = null;
            OnDialog<FormUpdateName>(d =>
            {
                // The rename dialog receives the saved key in its private field key; the test
                // reads that field and cancels.
                key = Get<string>(d, "key");
                Click(d, "btnCancel");
            });
            Select(form, "127.0.7.1");
            Get<ToolStripMenuItem>(form, "修改矿机名ToolStripMenuItem").PerformClick();
            Assert.Equal("K-42", key);
        }

        [Fact]
        public void CloseAsksThenStopsAndSavesWithLiveValuesReset()
        {
            Seed(new ZRig { IP = "127.0.8.1", Stats = "在线", RigName = "r1", TotalCalculate = "50", millID = "M" });
            var form = Open();
            // Cancel in the confirmation keeps the form open and OK closes it, so the prompt
            // appears twice.
            Answer = DialogResult.Cancel;
            form.Close();
            Assert.True(form.Visible);
            Answer = DialogResult.OK;
            form.Close();
            Assert.False(form.Visible);
            Assert.Equal(new[] { "关闭后将停止所有服务", "关闭后将停止所有服务" }, Messages);
            var saved = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ZRig>>(File.ReadAllText(Work + "/ZRigs.json")).Single();
            // The saved rig has its live values reset: Stats is 离线, and RigName, TotalCalculate
            // and millID are emptied.
            Assert.Equal("离线", saved.Stats);
            Assert.Equal("", saved.RigName + saved.TotalCalculate + saved.millID);
        }

        [Fact]
        public void UnhandledUiExceptionIsLoggedWithTheVersion()
        {
            // Calls the private static handler by reflection. It shows a generic message and
            // appends the version and the exception message to log/QuariNex.log under the base
            // directory.
            typeof(Program).GetMethod("Application_ThreadException", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new InvalidOperationException("boom-" + Work)) });
            Assert.Equal("发生错误，请查看程序日志！", Messages.Single());
            var log = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "/log/QuariNex.log");
            // The trailing "\r\n" also checks that the version sits on its own line.
            Assert.Contains("版本号：" + DataManager.GetSettingString("version") + "\r\n", log);
            Assert.Contains("异常消息：boom-" + Work, log);
        }
    }
}
