/*
 * Exercises FormMain, whose virtual ListView shows Rig records loaded from Rigs.json. Each rig has
 * a file under kkosserver/wwwroot/rig made of three lines: ip=, id= and password=. Tests write the
 * data files, open the form, answer dialogs, and check rows, rig files, Rigs.json and whether
 * dhcpsrv and web are running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuariNex.Data;
using QuariNex.Models;
using Xunit;

namespace QuariNex.Tests
{
    public class FormMainTests : Ui
    {
        private FormMain Open(params Rig[] rigs)
        {
            // Files are written only when rigs are given, so Open() with none reads whatever the
            // work folder already holds, as the reopen after Close does.
            if (rigs.Length > 0)
            {
                File.WriteAllText(Work + "/Groups.json", "[{\"Name\":\"A\"},{\"Name\":\"B\"}]");
                File.WriteAllText(Work + "/Rigs.json", Newtonsoft.Json.JsonConvert.SerializeObject(rigs));
            }
            return Show(new FormMain());
        }

        private static Rig R(string ip, string file, string group = "A")
        {
            return new Rig { IP = ip, FileName = file, ID = "id-" + file, PassWord = "pw-" + file, GroupName = group };
        }

        /// <summary>
        /// Because the list is virtual, rows are read through Items[i] up to VirtualListSize. The
        /// columns are IP, file, ID, password and status.
        /// </summary>
        private static List<string[]> Rows(FormMain form)
        {
            var list = Get<ListView>(form, "lvFiles");
            return Enumerable.Range(0, list.VirtualListSize)
                .Select(i => list.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
        }

        /// <summary>
        /// Selects rows whose first column, the IP, is one of the given addresses.
        /// </summary>
        private static void Select(FormMain form, params string[] ips)
        {
            var list = Get<ListView>(form, "lvFiles");
            list.SelectedIndices.Clear();
            for (int i = 0; i < list.VirtualListSize; i++)
            {
                if (ips.Contains(list.Items[i].Text)) list.SelectedIndices.Add(i);
            }
        }

        private static void Menu(FormMain form, string item)
        {
            Get<ToolStripMenuItem>(form, item + "ToolStripMenuItem").PerformClick();
        }

        private void AddRig(FormMain form, string ip, string file, string id, string password)
        {
            OnDialog<FormAddRig>(d =>
            {
                Set(d, "ipAddressControl_ip", ip);
                Set(d, "textBox_fileName", file);
                Set(d, "textBox_id", id);
                Set(d, "textBox_password", password);
                Choose(d, "comboBox_group", "B");
                Click(d, "btnOK");
                if (d.DialogResult == DialogResult.None) Click(d, "btnCancel");
            });
            Click(form, "button1");
        }

        private string RigFile(string name)
        {
            return Work + "/kkosserver/wwwroot/rig/" + name;
        }

        [Fact]
        public void StartEndsLeftoverServicesStartsThemAgainAndListsTheSavedRigs()
        {
            Services();
            // A dhcpsrv process left running before Open must exit within 3 s, and then both
            // services must be up within 5 s.
            var leftover = Run(Work + "/kkosserver/dhcpsrv.exe", "");
            var form = Open(R("127.0.0.9", "r9"));
            Assert.True(leftover.WaitForExit(3000));
            Assert.True(Until(() => Global.exeServices.CheckProcess(), 5000));
            Assert.Equal(new[] { "127.0.0.9", "r9", "id-r9", "pw-r9", "离线" }, Rows(form).Single());
            Assert.Equal(new[] { "A", "B" }, Get<TreeView>(form, "tvGroups").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void AddRigWritesItsFileOnceAndSurvivesARestart()
        {
            var form = Open(R("127.0.0.9", "r9"));
            AddRig(form, "127.0.0.8", "r8", "8", "p8");
            AddRig(form, "127.0.0.7", "", "7", "p7");
            AddRig(form, "127.0.0.8", "other", "8", "p8");
            Assert.Equal(new[] { "请填写完整的矿机信息", "该IP已存在" }, Messages);
            Assert.Equal(new[] { "127.0.0.8", "r8", "8", "p8", "离线" }, Rows(form).Last());
            Assert.Equal(new[] { "ip=127.0.0.8", "id=8", "password=p8" }, File.ReadAllLines(RigFile("r8")));
            Assert.False(File.Exists(RigFile("other")));
            // After Close, a fresh Open() reloads both rigs from Rigs.json, and the added rig
            // keeps group B.
            form.Close();
            Assert.Equal(2, Rows(Open()).Count);
            Assert.Equal("B", User.Rigs.Single(r => r.IP == "127.0.0.8").GroupName);
        }

        [Fact]
        public void EditChangesTheListTheDataAndTheRigFile()
        {
            var form = Open(R("127.0.0.9", "r9"), R("127.0.0.8", "r8"));
            Select(form, "127.0.0.9", "127.0.0.8");
            // Edit requires exactly one selected row.
            Menu(form, "编辑");
            Assert.Equal("请选中 1 项进行编辑", Messages.Single());

            OnDialog<FormAddRig>(d =>
            {
                // The edit dialog opens prefilled with the selected rig's IP.
                Assert.Equal("127.0.0.9", Get<Control>(d, "ipAddressControl_ip").Text);
                Set(d, "textBox_fileName", "r9b");
                Set(d, "textBox_id", "new-id");
                Set(d, "textBox_password", "new-pw");
                Click(d, "btnOK");
            });
            Directory.CreateDirectory(Work + "/kkosserver/wwwroot/rig");
            // An old r9 file exists so that renaming the rig's file to r9b can be seen to remove
            // it.
            File.WriteAllText(RigFile("r9"), "old");
            Select(form, "127.0.0.9");
            Menu(form, "编辑");
            Assert.Equal(new[] { "127.0.0.9", "r9b", "new-id", "new-pw", "离线" }, Rows(form).First());
            Assert.Contains("\"ID\": \"new-id\"", File.ReadAllText(Work + "/Rigs.json"));
            Assert.Equal(new[] { "ip=127.0.0.9", "id=new-id", "password=new-pw" }, File.ReadAllLines(RigFile("r9b")));
            Assert.False(File.Exists(RigFile("r9")));
        }

        [Fact]
        public void DeleteRemovesTheRigsAndTheirFiles()
        {
            var form = Open(R("127.0.0.9", "r9"), R("127.0.0.8", "r8"), R("127.0.0.7", "r7"));
            Directory.CreateDirectory(Work + "/kkosserver/wwwroot/rig");
            foreach (var name in new[] { "r9", "r8", "r7" }) File.WriteAllText(RigFile(name), name);
            Select(form, "127.0.0.9", "127.0.0.7");
            Menu(form, "删除");
            // The message counts the deleted rows: 2 of the 3.
            Assert.Equal("删除完成，共删除 2项", Messages.Single());
            Assert.Equal("127.0.0.8", Rows(form).Single()[0]);
            // Backslashes are normalised so that only r8 is compared as remaining.
            Assert.Equal(new[] { RigFile("r8") }, Directory.GetFiles(Work + "/kkosserver/wwwroot/rig").Select(f => f.Replace('\\', '/')));
            Assert.DoesNotContain("127.0.0.9", File.ReadAllText(Work + "/Rigs.json"));
        }

        [Fact]
        public void GroupsMoveFilterAndAreEditedFromTheTree()
        {
            var form = Open(R("127.0.0.9", "r9"), R("127.0.0.8", "r8"));
            OnDialog<FormMoveGroup>(d =>
            {
                Choose(d, "comboBox_group", "B");
                Click(d, "btnOK");
            });
            Select(form, "127.0.0.8");
            Menu(form, "移动分组");
            Assert.Contains("\"GroupName\": \"B\"", File.ReadAllText(Work + "/Rigs.json"));

            var tree = Get<TreeView>(form, "tvGroups");
            var node = tree.Nodes.Find("B", true)[0];
            // The handler is given zero coordinates, so the cursor is placed over node B first;
            // the list then shows only 127.0.0.8.
            Cursor.Position = tree.PointToScreen(new Point(node.Bounds.X + 2, node.Bounds.Y + 2));
            Call(form, "tvGroups_MouseUp", tree, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal("127.0.0.8", Rows(form).Single()[0]);

            OnDialog<FormGroupAdd>(d =>
            {
                Set(d, "textBox_name", "C");
                Click(d, "btnOK");
            });
            Menu(form, "添加分组");
            tree.SelectedNode = tree.Nodes.Find("B", true)[0];
            Menu(form, "删除分组");
            tree.SelectedNode = tree.Nodes.Find("A", true)[0];
            User.Rigs.Clear();
            Menu(form, "删除分组");
            Assert.Equal(new[] { "该分组下有机器，无法删除" }, Messages);
            Assert.Equal(new[] { "B", "C" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void SettingsStartTheServicesAndAboutShowsTheVersion()
        {
            Services();
            // An empty ini makes the start button ask for settings first.
            File.WriteAllText(Ini, "");
            var form = Open();
            Click(form, "btnStartSrv");
            OnDialog<FormSoftSetting>(d =>
            {
                Set(d, "textBox_pool", "127.0.0.2");
                foreach (var box in new[] { "mask", "router", "dns0", "dns1", "next" }) Set(d, "ipAddressControl_" + box, "127.0.0.1");
                Click(d, "btnOK");
            });
            Click(form, "btnSetting");
            // Saving the settings starts both services, and a second start reports that they are
            // already running.
            Assert.True(Until(() => Global.exeServices.CheckProcess(), 5000));
            Click(form, "btnStartSrv");
            Assert.Equal(new[] { "请先点击 软件设置 进行配置", "服务正在运行呢" }, Messages);

            Click(form, "btnAbount");
            var about = Application.OpenForms.OfType<FormAbout>().Single();
            Assert.Equal("版本：" + DataManager.GetSettingString("version"), Get<Label>(about, "label_version").Text);
        }

        [Fact]
        public void ColumnClicksSortAndReverse()
        {
            var form = Open(R("127.0.0.9", "b"), R("127.0.0.8", "c"), R("127.0.0.7", "a"));
            // Column 1, the file name, sorts a, b, c on the first click and reverses on the
            // second.
            Call(form, "lvFiles_ColumnClick", null, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "a", "b", "c" }, Rows(form).Select(r => r[1]));
            Call(form, "lvFiles_ColumnClick", null, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "c", "b", "a" }, Rows(form).Select(r => r[1]));
        }

        [Fact]
        public void StatusFollowsTheRigAndTheTimerRefreshesWithoutError()
        {
            string state = StartRig("127.0.0.2", "rig2", "1");
            Scanning(true);
            var form = Open(R("127.0.0.2", "r2"));
            Directory.CreateDirectory(Work + "/kkosserver");
            File.WriteAllText(Work + "/kkosserver/web.log", "GET /boot\n");
            Assert.True(Until(() => Rows(form).Single()[4] == "在线", 10000));
            Assert.Equal("GET /boot", Get<TextBox>(form, "tbWebLogs").Text);
            StopRig(state);
            Assert.True(Until(() => Rows(form).Single()[4] == "离线", 10000));
            Assert.Empty(Messages);
        }

        [Fact]
        public void UpdateFetchesNewerFilesInsideTheWorkFolderOnly()
        {
            UpdateServer();
            var form = Open();
            Call(form, "CheckUpdate");
            // The served rigtool.txt must arrive unchanged as tools/rigtool.txt, and LocalUpdates
            // then holds exactly that entry.
            Assert.Equal(File.ReadAllText(Root + "stubs/updates/rigtool.txt"), File.ReadAllText(Work + "/tools/rigtool.txt"));
            Assert.Equal("rigtool.txt", Updates.Update.LocalUpdates.Single().FileName);
        }

        [Fact]
        public void CloseAsksThenSavesAndStopsTheServices()
        {
            Services();
            var form = Open(R("127.0.0.9", "r9"));
            Assert.True(Until(() => Global.exeServices.CheckProcess(), 5000));
            // A change made in memory after opening must reach Rigs.json on the confirmed close,
            // and both services must be stopped.
            User.Rigs[0].ID = "changed";
            Answer = DialogResult.Cancel;
            form.Close();
            Assert.True(form.Visible);
            Answer = DialogResult.OK;
            form.Close();
            Assert.Equal(new[] { "关闭后将停止所有服务", "关闭后将停止所有服务" }, Messages);
            Assert.False(Global.exeServices.CheckProcess());
            Assert.Contains("changed", File.ReadAllText(Work + "/Rigs.json"));
        }
    }
}
