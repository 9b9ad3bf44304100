/*
 * Drives FormIndex from start to finish against real external processes. Each test seeds
 * Data.Data.Rigs through Open, which saves the list and shows the window, then clicks buttons and
 * menu items, answers dialogs through the Ui helpers, and checks the captured message texts, the
 * rig fields and the files in the work folder. Rigs are node processes running stubs/rig/rig.js on
 * loopback addresses, reachable on port 22, and each keeps its state in a JSON file. Updates come
 * from a local python http.server. Tests that need scan results call Scanning(true) before Open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QuariNex.Data;
using QuariNex.Models;
using Xunit;

namespace QuariNex.Tests
{
    /// <summary>
    /// The jobs that need the stand-ins: services, rig scan, SSH, rename and updates.
    /// </summary>
    public class StandInTests : Ui
    {
        /// <summary>
        /// Replaces the rig list with one entry per IP, each marked "离线", and persists it with
        /// Global.SaveRigsData before the window is constructed. Called with no IPs, it leaves an
        /// empty list.
        /// </summary>
        private FormIndex Open(params string[] ips)
        {
            Data.Data.Rigs = ips.Select(ip => new ZRig { IP = ip, Stats = "离线" }).ToList();
            Global.SaveRigsData();
            return Show(new FormIndex());
        }

        /// <summary>
        /// Reads Data.Data.Rigs again on every call instead of holding a reference. It throws
        /// InvalidOperationException when no entry has the IP, and Until does not swallow that
        /// exception.
        /// </summary>
        private static ZRig Rig(string ip)
        {
            return Data.Data.Rigs.First(r => r.IP == ip);
        }

        [Fact]
        public void ServicesStartWhenConfiguredShowTheirLogAndEndOnClose()
        {
            Services();
            var form = Open();
            // Services() has already copied the executables and written dhcpsrv.ini, so opening
            // the form is expected to start the service processes within 5 s. The start button
            // must then produce exactly one message box.
            Assert.True(Until(() => Global.exeServices.CheckProcess(), 5000));
            Click(form, "button_start");
            Assert.Equal("服务正在运行呢", Messages.Single());

            // Polls until a request for key.conf, which does not exist in wwwroot, comes back as
            // an empty string and web.log has been written.
            Assert.True(Until(() => DataManager.SendRequest(Encoding.UTF8, "http://127.0.0.1/rig/key.conf") == "" && File.Exists(Work + "/kkosserver/web.log"), 5000));
            // The 404 line must reach the form's log text box, which means the form reads web.log
            // while it runs.
            Assert.True(Until(() => Get<TextBox>(form, "tbWebLogs").Text.Contains("GET /rig/key.conf 404"), 5000));

            // Closing the form must end the service processes again.
            form.Close();
            Assert.False(Global.exeServices.CheckProcess());
        }

        [Fact]
        public void ScanShowsOnlineRigsWithTheirHashratesAndOfflineOnes()
        {
            StartRig("127.0.0.2", "rig2", "30.5", "31");
            StartRig("127.0.0.3", "rig3", "0");
            StartRig("127.0.0.5", null, "1");
            // Rig .3 reports a single card with hash "0", .5 has no minerName, and .4 has no
            // process at all, so it should keep its "离线" status.
            Scanning(true);
            var form = Open("127.0.0.2", "127.0.0.3", "127.0.0.4");
            Assert.True(Until(() => Rig("127.0.0.2").RigName == "rig2" && Rig("127.0.0.3").RigName == "rig3" && Rig("127.0.0.4").Stats == "离线", 10000));
            var rig = Rig("127.0.0.2");
            // Worked values for .2: the cards 30.5 and 31 add up to 61.5, temps are "6" plus the
            // card index (60/61), fans are "7" plus the index (70/71), and the millID is "M-" plus
            // the IP taken from the state file.
            Assert.Equal(new[] { "在线", "61.5", "30.5/31", "60/61", "70/71", "M-127.0.0.2" },
                new[] { rig.Stats, rig.TotalCalculate, rig.SingleCalculate, rig.Temp, rig.Fans, rig.millID });
            rig = Rig("127.0.0.3");
            Assert.Equal("在线", rig.Stats);
            // For .3, whose only card has hash 0, the status is online but every derived field is
            // expected to stay empty.
            Assert.Equal("", rig.TotalCalculate + rig.SingleCalculate + rig.Temp + rig.Fans + rig.millID);
            // A rig that has no name yet answers without minerName.
            var unnamed = new ZRig { IP = "127.0.0.5" };
            // Scan runs directly on an entry that is not in the rig list, so the result can be
            // checked right after the call.
            form.Scan(unnamed);
            Assert.Equal(new[] { "在线", "1" }, new[] { unnamed.Stats, unnamed.TotalCalculate });
        }

        [Fact]
        public void MacBindingFillsKnownRigsAndDropsUnknownSections()
        {
            var form = Open("127.0.0.2");
            // Pool 2 covers .2 to .9. The section for .2 matches a known rig, and the section for
            // .9 has no rig in the list.
            Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_2", "127.0.0.2-127.0.0.9", Ini);
            Helper.Ini.IniWriteValue("AA-AA-AA-AA-AA-02", "IPADDR", "127.0.0.2", Ini);
            Helper.Ini.IniWriteValue("BB-BB-BB-BB-BB-09", "IPADDR", "127.0.0.9", Ini);
            // checkConfig is an event handler, so it is given null for both the sender and the
            // event arguments.
            Call(form, "checkConfig", null, null);
            Assert.Equal("AA-AA-AA-AA-AA-02", Rig("127.0.0.2").Mac);
            // The section with no matching rig must be gone from the ini, and the known MAC must
            // be copied onto the rig and saved to ZRigs.json.
            Assert.Equal(new[] { "SETTINGS", "AA-AA-AA-AA-AA-02" }, Helper.OperateIniFile.ReadSections());
            Assert.Contains("AA-AA-AA-AA-AA-02", File.ReadAllText(Work + "/ZRigs.json"));
        }

        [Fact]
        public void RebootAndShutdownReachTheRigsOverSsh()
        {
            // StartRig returns the state file path; the node process appends each command it
            // receives to that path plus ".commands".
            string two = StartRig("127.0.0.2", "rig2", "1");
            string three = StartRig("127.0.0.3", "rig3", "1");
            var form = Open("127.0.0.2", "127.0.0.3");
            Select(form, "127.0.0.2", "127.0.0.3");
            Get<ToolStripMenuItem>(form, "重启ToolStripMenuItem").PerformClick();
            // Answer is OK, so the confirmation box is accepted and the summary box follows it;
            // both are checked in order.
            Assert.Equal(new[] { "确定将选中矿机重启吗？", "共选择 2 个IP，成功 2 个！失败 0个！" }, Messages);
            Assert.Equal("/sellavio/sbin/sreboot\n", File.ReadAllText(three + ".commands"));

            // Killing .3's process leaves only .2 reachable, so the shutdown summary must count 1
            // success and 1 failure, and .2's command file must hold both commands in order.
            StopRig(three);
            Get<ToolStripMenuItem>(form, "关机ToolStripMenuItem").PerformClick();
            Assert.Equal("共选择 2 个IP，成功 1 个！失败 1个！", Messages.Last());
            Assert.Equal("/sellavio/sbin/sreboot\n/sellavio/sbin/sreboot shutdown\n", File.ReadAllText(two + ".commands"));
        }

        [Fact]
        public void RenameReachesTheRigAndSurvivesTheNextScanOrGetsTheRefusal()
        {
            string state = StartRig("127.0.0.2", "rig2", "5");
            Directory.CreateDirectory(Work + "/kkosserver/wwwroot/rig");
            // The rig's state carries key K-2, so writing key=K-2 here makes the first rename go
            // through.
            File.WriteAllText(Work + "/kkosserver/wwwroot/rig/key.conf", "key=K-2");
            Scanning(true);
            var form = Open("127.0.0.2");
            // Waits for the first background scan to fill in the millID before the rename is
            // tried.
            Assert.True(Until(() => Rig("127.0.0.2").millID == "M-127.0.0.2", 10000));
            Call(form, "InitMillData");
            // The first pass renames with the matching key. key.conf is then rewritten to
            // key=wrong, so the second name must be refused.
            foreach (var name in new[] { "新名字", "refused" })
            {
                OnDialog<FormUpdateName>(d =>
                {
                    Set(d, "textBox_name", name);
                    Click(d, "btnOK");
                    // A refused name leaves the dialog open with DialogResult None, so Cancel
                    // closes it and the loop can carry on.
                    if (d.DialogResult == DialogResult.None) Click(d, "btnCancel");
                });
                Select(form, "127.0.0.2");
                Get<ToolStripMenuItem>(form, "修改矿机名ToolStripMenuItem").PerformClick();
                File.WriteAllText(Work + "/kkosserver/wwwroot/rig/key.conf", "key=wrong");
            }
            // Line endings are normalised to \r\n before comparing. The single message means the
            // accepted rename raised no box.
            Assert.Equal("矿机名修改失败！\r\nkey错误", Messages.Single().Replace("\r", "").Replace("\n", "\r\n"));
            Assert.Contains("\"minerName\": \"新名字\"", File.ReadAllText(state));
            Assert.Equal("新名字", Rig("127.0.0.2").RigName);
            // Clearing TotalCalculate and waiting for "5" to return proves a later scan has run,
            // and the new name must still be there after it.
            Rig("127.0.0.2").TotalCalculate = "";
            Assert.True(Until(() => Rig("127.0.0.2").TotalCalculate == "5", 10000));
            Assert.Equal("新名字", Rig("127.0.0.2").RigName);
        }

        [Fact]
        public void CheckUpdateOffersTheNewerPackageOnlyOnce()
        {
            // UpdateServer sets the stored version to 0, and the served folder holds
            // netboot-2.0.pkg, so the first check finds a newer package.
            UpdateServer();
            var form = Open();
            // Only one FormDowm answer is queued, so the second check must not open the download
            // dialog at all.
            OnDialog<FormDowm>(d => Click(d, "btnOK"));
            Click(form, "button_checkupdate");
            Assert.StartsWith("存在新版本 --2.0", Messages[0]);
            Assert.Equal("下载完成", Messages[1]);
            Assert.True(File.Exists(Work + "/kkosserver/wwwroot/netboot-2.0.pkg"));
            Click(form, "button_checkupdate");
            Assert.Equal("暂无系统包版本更新！", Messages[2]);
        }

        [Fact]
        public void DownloadStoresTheVersionAndRenamesTheButtonForGood()
        {
            UpdateServer();
            var form = Open();
            // The label changes once a version is stored. The second Open() builds a new window,
            // which shows that the change comes from the saved settings.
            Assert.Equal("下载系统包", Get<Button>(form, "button_down").Text);
            OnDialog<FormDowm>(d => Click(d, "btnOK"));
            Click(form, "button_down");
            Assert.Equal(File.ReadAllText(Root + "stubs/updates/netboot-2.0.pkg"), File.ReadAllText(Work + "/kkosserver/wwwroot/netboot-2.0.pkg"));
            Assert.Equal("2.0", DataManager.GetSettingString("version"));
            Assert.Equal("更新系统包", Get<Button>(form, "button_down").Text);
            Assert.Equal("更新系统包", Get<Button>(Open(), "button_down").Text);
        }

        [Fact]
        public void HourlyUpdateFetchesNewerFilesInsideTheWorkFolderOnly()
        {
            UpdateServer();
            Directory.CreateDirectory(Work + "/tools");
            File.WriteAllText(Work + "/tools/rigtool.txt", "old");
            // The local list says rigtool.txt in \tools is at version 1. The Url is empty, so the
            // download location comes from the server side.
            File.WriteAllText(Work + "/Updates.json", "[{\"FileName\":\"rigtool.txt\",\"Path\":\"\\\\tools\",\"Url\":\"\",\"Version\":1}]");
            var form = Open();
            Call(form, "CheckUpdate");
            Assert.Equal(File.ReadAllText(Root + "stubs/updates/rigtool.txt"), File.ReadAllText(Work + "/tools/rigtool.txt"));
            var local = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Updates.Update>>(File.ReadAllText(Work + "/Updates.json"));
            // After the update, the local entry must carry the server's version, 2, and the file
            // must match the served content.
            Assert.Equal(2, local.Single().Version);
            // The update must not have written any file two levels above the work folder.
            Assert.False(File.Exists(Path.GetFullPath(Work + "/../../outside/evil.txt")));
        }

    }
}
