/*
 * Keeps a virtual-mode ListView of the rigs in User.Rigs, filtered by the group picked in a tree,
 * and manages two external service processes while showing the tail of their web log. On load it
 * reads user and DHCP settings, kills any leftover service processes, registers both executables
 * and starts them only if the DHCP ini holds an address pool, a router and two DNS entries. A
 * background thread loops without end, starting one short-lived thread per rig that probes TCP
 * port 80 and writes the rig's Stats, and about once an hour it downloads newer files listed in
 * the update data. A 3-second UI timer rebuilds listBuffer from User.Rigs, so status written by
 * scan threads shows up on the next tick. Context-menu actions change rigs or groups, save user
 * data and rebuild the list or tree.
 */
using QuariNex.Common;
using QuariNex.Data;
using QuariNex.Helper;
using QuariNex.Logs;
using QuariNex.Models;
using QuariNex.Net;
using QuariNex.Process;
using QuariNex.View;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
namespace QuariNex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Runs UpdateRigs; it is started once, in FormMain_Load.
        /// </summary>
        private Thread UpThread;
        /// <summary>
        /// Shared by InitFileList and lvFiles_ColumnClick, so the chosen sort column and order
        /// survive every timer rebuild.
        /// </summary>
        MySorter mySorter;
        /// <summary>
        /// Cap on concurrent Scan threads: ScansRigs spins until runningThreadCount drops below
        /// this before it starts the next thread.
        /// </summary>
        static int maxThread = 255;
        /// <summary>
        /// Set to 1 while ScansRigs walks the rig list, so a call arriving meanwhile returns at
        /// once; reset to 0 when the walk ends.
        /// </summary>
        static int IsUpdating = 0;

        /// <summary>
        /// Time of the last CheckUpdate. Because it starts in the past, more than 60 minutes have
        /// already elapsed on the first UpdateRigs pass, so that pass checks for updates.
        /// </summary>
        DateTime UpdateDateTime = DateTime.Parse("2018-1-1 0:0:0");

        /// <summary>
        /// Name of the selected tree node; "all" is the root node's Name and makes InitFileList
        /// show every rig.
        /// </summary>
        string GroupName = "all";
        ListViewObserver ListViewObserver = new ListViewObserver();
        double scannedCount = 0;
        /// <summary>
        /// Scan threads started but not yet finished: ScansRigs increments it before each start and
        /// Scan decrements it in its finally block.
        /// </summary>
        int runningThreadCount = 0;
        public FormMain()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            ListViewObserver.ResultChange += Add;
        }

        private void Add(string add)
        {
            
        }

        /// <summary>
        /// StopService kills leftover dhcpsrv and web processes before Global.Init and the first
        /// list build, so the StartService call at the end launches fresh processes with the
        /// current ini values.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            mySorter = new MySorter();
            Global.InitUserData();
            Global.InitDhcpIni();

            StopService();
            Global.Init();

            InitFileList();

            // A background thread, so the endless scan loop does not keep the process alive after
            // the form closes.
            UpThread = new Thread(UpdateRigs);
            UpThread.IsBackground = true;
            UpThread.Start();
            // Both executables are registered before StartService runs.
            var exeDhcp = new Exe
            {
                Name = ExeMeta.dhcpsrv,
                Args = " -runapp",
                WorkingDirectory = Program.WorkFolder + ("\\kkosserver\\")
            };
            Global.Exes.Add(exeDhcp);

            var exeWeb = new Exe
            {
                Name = ExeMeta.web,
                Args = "",
                WorkingDirectory = Program.WorkFolder + ("\\kkosserver\\")
            };
            Global.Exes.Add(exeWeb);
            // Any type other than "click" stays silent when the DHCP ini values are incomplete, so
            // a first run without settings shows no message.
            StartService("auto");
            InitGroupsTree();
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            using (var dlg = new FormSoftSetting())
            {
                dlg.StartPosition = FormStartPosition.CenterScreen;
                // Only an OK result retries the services, picking up any DHCP values the dialog
                // may have written.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    StartService("auto");
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (var dlg = new FormAddRig())
            {
                dlg.StartPosition = FormStartPosition.CenterScreen;
                // Rebuilds the list from User.Rigs and the tree from User.Groups.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    InitFileList();
                    InitGroupsTree();
                }
            }
        }

        private void btnAbount_Click(object sender, EventArgs e)
        {
            var about = new FormAbout();
            about.StartPosition = FormStartPosition.CenterScreen;
            about.Show();
        }
        /// <summary>
        /// Backing store for the virtual ListView: RetrieveVirtualItem serves rows by index from
        /// it, so its order is the display order and its count must equal VirtualListSize.
        /// </summary>
        List<ListViewItem> listBuffer = new List<ListViewItem>();
        /// <summary>
        /// Rebuilds listBuffer from the rigs in the current group, sorts it and repaints only if
        /// any row differs from the previous snapshot. It runs every timer tick and after each add,
        /// edit, move or group change.
        /// </summary>
        void InitFileList()
        {
            lbSelectGroupName.Text = "当前选定分组:" + (GroupName == "all" ? "客户组" : GroupName);


            //刷新状态监视
            var temp = new List<ListViewItem>();
            // Snapshot of the previous rows, copying only the five column texts, because
            // listBuffer is replaced just below.
            foreach (var r in listBuffer)
            {
                var newItem = new ListViewItem(new string[] { r.SubItems[0].Text, r.SubItems[1].Text, r.SubItems[2].Text, r.SubItems[3].Text, r.SubItems[4].Text });
                temp.Add(newItem);
            }

            listBuffer = new List<ListViewItem>();
            // ToArray takes a snapshot; scan threads may still change Stats while the rows are
            // being built.
            var results = User.Rigs.ToArray();
            if (GroupName != "all")
            {
                results = User.Rigs.Where(s => s.GroupName == GroupName).ToArray();
            }

            // 列表转为虚拟模式后不能再 Clear，项目由 listBuffer 提供
            if (!lvFiles.VirtualMode) lvFiles.Items.Clear();
            //生成ListView项
            foreach (var user in results)
            {
                // The column order must match the five headers and every SubItems index used in
                // this class: 0 IP (the row key), 1 file name, 2 ID, 3 password, 4 status text.
                var _item = new string[] { user.IP, user.FileName, user.ID, user.PassWord, user.Stats==1 ? "在线" : "离线" };
                var item = new ListViewItem(_item);
                // Any Stats value other than 1 counts as offline and turns the row red.
                if (user.Stats != 1)
                {
                    item.BackColor = Color.Red;
                }
                else
                {
                    item.BackColor = Color.Transparent;
                }
                listBuffer.Add(item);
            }

            //检测数据改变项

            var isChanged = false;
            // A different row count means changed. With equal counts, each new row is matched to
            // the first old row with the same IP and its other four columns are compared; the
            // first mismatch stops the loop. Example: a rig whose Stats goes from 1 to 0 changes
            // column 4 and forces a repaint.
            if (listBuffer.Count == temp.Count)
            {
                for (int i = 0; i < listBuffer.Count; i++)
                {
                    var n = temp.FirstOrDefault(s => s.SubItems[0].Text == listBuffer[i].SubItems[0].Text);
                    if (n == null)
                    {
                        isChanged = true;
                        break;
                    }
                    if (listBuffer[i].SubItems[1].Text != n.SubItems[1].Text)
                    {
                        isChanged = true;
                        break;
                    }
                    if (listBuffer[i].SubItems[2].Text != n.SubItems[2].Text)
                    {
                        isChanged = true;
                        break;
                    }
                    if (listBuffer[i].SubItems[3].Text != n.SubItems[3].Text)
                    {
                        isChanged = true;
                        break;
                    }
                    if (listBuffer[i].SubItems[4].Text != n.SubItems[4].Text)
                    {
                        isChanged = true;
                        break;
                    }
                }

            }
            else
            {
                isChanged = true;
            }

            //排序
            listBuffer.Sort(mySorter);


            //绑定数据
            lvFiles.RetrieveVirtualItem -= ListView_RetrieveVirtualItem;
            // Removing the handler first, on the line above, keeps exactly one subscription even
            // though this runs on every tick.
            lvFiles.RetrieveVirtualItem += ListView_RetrieveVirtualItem;
            // Once VirtualMode is on it stays on, which is why Items.Clear above only runs on the
            // first build.
            lvFiles.VirtualListSize = listBuffer.Count;
            lvFiles.VirtualMode = true;

            //仅仅改变才刷新
            if (isChanged)
            {
                // Unchanged data skips the repaint, so the list does not flicker every 3 seconds.
                lvFiles.Invalidate();

            }

        }

        /// <summary>
        /// List.Remove matches by reference. Items taken from lvFiles.Items are the listBuffer
        /// objects handed out by RetrieveVirtualItem, so they match here.
        /// </summary>
        private void RemoveLvFileItems(List<ListViewItem> list)
        {
            foreach (var s in list)
            {
                listBuffer.Remove(s);
            }
            lvFiles.VirtualListSize = listBuffer.Count;
            lvFiles.Invalidate();
        }
        /// <summary>
        /// Copies columns 1 to 4 into every buffered row whose IP equals that of an item in list,
        /// so rows that share an IP are all overwritten.
        /// </summary>
        private void UpdateLvFileItems(List<ListViewItem> list)
        {

            for (int i = 0; i < listBuffer.Count; i++)
            {
                foreach (var s in list)
                {
                    if (listBuffer[i].SubItems[0].Text == s.SubItems[0].Text)
                    {
                        listBuffer[i].SubItems[1].Text = s.SubItems[1].Text;
                        listBuffer[i].SubItems[2].Text = s.SubItems[2].Text;
                        listBuffer[i].SubItems[3].Text = s.SubItems[3].Text;
                        listBuffer[i].SubItems[4].Text = s.SubItems[4].Text;
                    }
                }
            }
            lvFiles.Invalidate();
        }

        /// <summary>
        /// The index comes from the control and stays below VirtualListSize, which is kept equal to
        /// listBuffer.Count.
        /// </summary>
        private void ListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = listBuffer[e.ItemIndex];
        }

        /// <summary>
        /// One root node named "all" with a child per group; each node's Name is what
        /// tvGroups_MouseUp copies into GroupName.
        /// </summary>
        void InitGroupsTree()
        {
            tvGroups.Nodes.Clear();
            var root = new TreeNode
            {
                Name = "all",
                Text = "客户组"
            };
            foreach (var Group in User.Groups)
            {
                var child = new TreeNode
                {
                    Name = Group.Name,
                    Text = Group.Name
                };
                root.Nodes.Add(child);
            }
            tvGroups.Nodes.Add(root);
            tvGroups.ExpandAll();
        }

        /// <summary>
        /// CheckProcess returning true means the services already run; "click" makes StartService
        /// ask for settings if the ini values are missing.
        /// </summary>
        private void btnStartSrv_Click(object sender, EventArgs e)
        {
            if (!Global.exeServices.CheckProcess())
            {
                StartService("click");
            }
            else MessageBox.Show("服务正在运行呢");

        }

        /// <summary>
        /// Every 3000 ms this refreshes the list, picking up Stats written by scan threads, and
        /// replaces the log box with 20 lines from web.log; replacing the text fires TextChanged,
        /// which scrolls to the end.
        /// </summary>
        private void timerGlobal_Tick(object sender, EventArgs e)
        {

            InitFileList();

            var log = new WebLog
            {
                FileName = Program.WorkFolder + "\\kkosserver\\web.log",
                Seek = SeekOrigin.Begin
            };
            var lines = log.GetLines(20);
            tbWebLogs.Lines = lines.ToArray();

        }

        private void lvFiles_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

                // The menu opens at the cursor's screen position without a hit test, so each
                // handler checks the selection itself.
                System.Drawing.Point p = Control.MousePosition;
                contextMenuStripLv.Show(p);

            }
        }

        /// <summary>
        /// For each selected row this deletes the file named in column 1 and removes the first rig
        /// with that IP from User.Rigs. It then drops the rows from listBuffer, saves and rebuilds
        /// from the saved data.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var list = new List<ListViewItem>();
            var count = 0;
            for (int i = 0; i < lvFiles.Items.Count; i++)
            {
                if (lvFiles.Items[i].Selected)
                {
                    var item = lvFiles.Items[i];
                    var fileName = item.SubItems[1].Text;
                    Global.DeleteIPFile(fileName);
                    count++;
                    User.Rigs.Remove(User.Rigs.FirstOrDefault(s => s.IP == item.SubItems[0].Text));
                    list.Add(item);
                }
            }
            RemoveLvFileItems(list);
            Global.SaveUserData();
            MessageBox.Show("删除完成，共删除 " + count + "项");
            InitFileList();
        }

        /// <summary>
        /// The selected ListViewItem goes to FormAddRig as editViewItem; after OK the list is
        /// rebuilt from User.Rigs.
        /// </summary>
        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选中 1 项进行编辑");
            }
            else
            {
                for (int i = 0; i < lvFiles.Items.Count; i++)
                {
                    if (lvFiles.Items[i].Selected)
                    {
                        var item = lvFiles.Items[i];

                        using (var formAddRig = new FormAddRig { editViewItem = item })
                        {
                            formAddRig.StartPosition = FormStartPosition.CenterScreen;
                            if (formAddRig.ShowDialog() == DialogResult.OK)
                            {
                                InitFileList();
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Hands the IPs (column 0) of all selected rows to FormMoveGroup.
        /// </summary>
        private void 移动分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count < 1)
            {
                MessageBox.Show("请至少选中 1 项进行移动");
            }
            else
            {
                var rigs = new List<string>();
                for (int i = 0; i < lvFiles.Items.Count; i++)
                {
                    if (lvFiles.Items[i].Selected)
                    {
                        var item = lvFiles.Items[i];
                        rigs.Add(item.SubItems[0].Text);
                    }
                }

                using (var dlg = new FormMoveGroup { RigIps = rigs })
                {
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        InitFileList();
                    }
                }
            }
        }

        /// <summary>
        /// Never exits. An exception from a pass is swallowed and the loop continues; if ScansRigs
        /// throws, that pass also skips the 3-second pause.
        /// </summary>
        private void UpdateRigs()
        {
            while (true)
            {
                try
                {

                    ScansRigs();
                    Thread.Sleep(3000);
                    // CheckUpdate catches its own exceptions, so the timestamp still advances
                    // after a failed check and the next try waits another hour.
                    if ((DateTime.Now - UpdateDateTime).TotalMinutes > 60)
                    {
                        CheckUpdate();
                        UpdateDateTime = DateTime.Now;
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Starts one thread per rig from a snapshot of User.Rigs, 10 ms apart, and returns without
        /// waiting for them. Example: with 300 rigs, once 255 threads are counted as running, the
        /// spin holds the loop until one finishes.
        /// </summary>
        void ScansRigs()
        {
            if (IsUpdating == 1)
                return;
            IsUpdating = 1;
            var rigs = User.Rigs.ToArray();
            for (int i = 0; i < rigs.Length; i++)
            {
                var _rig = rigs[i];
                Interlocked.Increment(ref runningThreadCount);

                // _rig is declared inside the loop, so each lambda captures its own rig.
                var thread = new Thread(() => Scan(_rig));
                thread.IsBackground = true;
                thread.Start();
                Thread.Sleep(10);
                // Spins without sleeping until a Scan thread decrements the counter.
                while (!(runningThreadCount < maxThread))
                {

                }
            }
            IsUpdating = 0;
        }
        /// <summary>
        /// Starts a connect to port 80 and waits at most 1000 ms, then sets Stats to 1 if connected
        /// and 0 if not. A SocketException leaves Stats as it was. The finally block always closes
        /// the client and decrements runningThreadCount, which the spin in ScansRigs depends on.
        /// </summary>
        public void Scan(Rig rig)
        {
            TcpClient tc = new TcpClient();
            tc.SendTimeout = tc.ReceiveTimeout = 2000;
            try
            {
                IAsyncResult ar = tc.BeginConnect(rig.IP, 80, null, null);
                ar.AsyncWaitHandle.WaitOne(1000, true);
                if (tc.Connected)
                {
                    rig.Stats = 1;
                }
                else
                {
                    rig.Stats = 0;
                }
            }
            catch (SocketException)
            {

            }
            finally
            {
                tc.Close();
                tc = null;
                scannedCount++;
                Interlocked.Decrement(ref runningThreadCount);
            }
        }

        /// <summary>
        /// Used at load and after the user confirms closing.
        /// </summary>
        void StopService()
        {
            Global.exeServices.KillProcess(ExeMeta.dhcpsrv);
            Global.exeServices.KillProcess(ExeMeta.web);
        }
        /// <summary>
        /// Both services start only if IPPOOL_1, ROUTER_0, DNS_0 and DNS_1 are all non-empty in
        /// dhcpsrv.ini. Otherwise only type "click" shows a prompt.
        /// </summary>
        private void StartService(string type)
        {
            string ip = string.Empty, router = string.Empty, dns0 = string.Empty, dns1 = string.Empty;


            ip = Ini.IniReadValue("SETTINGS", "IPPOOL_1", Program.WorkFolder + @"\kkosserver\dhcpsrv.ini");
            router = Ini.IniReadValue("GENERAL", "ROUTER_0", Program.WorkFolder + @"\kkosserver\dhcpsrv.ini");
            dns0 = Ini.IniReadValue("GENERAL", "DNS_0", Program.WorkFolder + @"\kkosserver\dhcpsrv.ini");
            dns1 = Ini.IniReadValue("GENERAL", "DNS_1", Program.WorkFolder + @"\kkosserver\dhcpsrv.ini");

            if (!(string.IsNullOrEmpty(ip) || string.IsNullOrEmpty(router) || string.IsNullOrEmpty(dns0) || string.IsNullOrEmpty(dns1)))
            {
                Global.exeServices.Start(ExeMeta.dhcpsrv);
                Global.exeServices.Start(ExeMeta.web);
            }
            else
            {
                if (type == "click")
                {
                    MessageBox.Show("请先点击 软件设置 进行配置");
                }
            }
        }

        /// <summary>
        /// User data is saved before the question, so it is saved even when Cancel keeps the form
        /// open; only OK stops the services.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Global.SaveUserData();
            var result = MessageBox.Show("关闭后将停止所有服务", "提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            switch (result)
            {
                case DialogResult.OK:
                    StopService();
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Moves the caret to the end and scrolls, keeping the newest log line in view after each
        /// replacement.
        /// </summary>
        private void tbWebLogs_TextChanged(object sender, EventArgs e)
        {
            tbWebLogs.SelectionStart = tbWebLogs.Text.Length;
            tbWebLogs.SelectionLength = 0;
            tbWebLogs.ScrollToCaret();
        }

        private void 查看内网webToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选中 1 项进行编辑");
            }
            else
            {
                for (int i = 0; i < lvFiles.Items.Count; i++)
                {
                    if (lvFiles.Items[i].Selected)
                    {
                        var item = lvFiles.Items[i];
                        var url = item.SubItems[0].Text;
                        System.Diagnostics.Process.Start($"http://{url}");

                    }
                }
            }
        }

        /// <summary>
        /// Clicking the current sort column toggles the order; a new column starts ascending.
        /// InitFileList sorts with the same mySorter on every tick, so the choice persists.
        /// </summary>
        private void lvFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == mySorter.ColumnIndex)
            {
                mySorter.SortOrder = (mySorter.SortOrder == SortOrder.Descending) ? SortOrder.Ascending : SortOrder.Descending;
            }
            else
            {
                mySorter.SortOrder = SortOrder.Ascending;
                mySorter.ColumnIndex = e.Column;
            }
            listBuffer.Sort(mySorter);
            lvFiles.Invalidate();
        }

        /// <summary>
        /// Hit-tests at the cursor. A right-click selects the node and opens the group menu; any
        /// other button sets GroupName to the node's Name ("all" for the root) and rebuilds the
        /// list. Clicks on empty space do nothing.
        /// </summary>
        private void tvGroups_MouseUp(object sender, MouseEventArgs e)
        {
            TreeView tvGroup = sender as TreeView;
            Point p = tvGroup.PointToClient(Cursor.Position);
            TreeViewHitTestInfo info = tvGroup.HitTest(p.X, p.Y);
            TreeNode clickNode = info.Node;
            if (clickNode != null)
            {
                if (e.Button == MouseButtons.Right)
                {
                    tvGroup.SelectedNode = clickNode;
                    if (e.Button == MouseButtons.Right)
                    {

                        System.Drawing.Point _p = Control.MousePosition;
                        contextMenuStripTv.Show(_p);

                    }
                }
                else
                {
                    GroupName = clickNode.Name;
                    tvGroup.SelectedNode = clickNode;
                    InitFileList();
                }

            }

        }



        /// <summary>
        /// The root "all" cannot be deleted, and a group that still holds any rig is refused. If no
        /// group matches the node's name, the data is still saved and the tree rebuilt.
        /// </summary>
        private void 删除分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var node = tvGroups.SelectedNode;
            if (node != null)
            {
                if (node.Name == "all")
                {
                    MessageBox.Show("父节点无法删除");
                }
                else
                {

                    var group = User.Groups.FirstOrDefault(s => s.Name == node.Name);
                    if (group != null)
                    {
                        var rigs = User.Rigs.Where(s => s.GroupName == group.Name);
                        if (rigs.Count() > 0)
                        {
                            MessageBox.Show("该分组下有机器，无法删除");
                            return;
                        }

                        User.Groups.Remove(group);
                    }

                    Global.SaveUserData();
                    InitGroupsTree();
                }

            }
        }

        private void 添加分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dlg = new FormGroupAdd())
            {
                dlg.StartPosition = FormStartPosition.CenterScreen;
                if (dlg.ShowDialog() == DialogResult.OK)
                {

                }
            }
            // Runs whatever the dialog result, so the tree always reflects User.Groups.
            InitGroupsTree();

        }

        /// <summary>
        /// For each remote entry the target is WorkFolder + Path + "\" + FileName, and it is
        /// skipped unless it resolves inside the work folder. A known file is downloaded only when
        /// the remote Version is higher, and an unknown file always; the local record is saved
        /// after each download. A failing entry is skipped alone, and the outer catch covers
        /// Global.InitUpdate.
        /// </summary>
        void CheckUpdate()
        {
            try
            {
                Global.InitUpdate();
                foreach (var nupdate in Updates.Update.NetUpdates)
                {
                    try
                    {
                        var target = Program.WorkFolder + nupdate.Path + "\\" + nupdate.FileName;
                        if (!IsInsideWorkFolder(target))
                        {
                            continue;
                        }
                        var update = Updates.Update.LocalUpdates.FirstOrDefault(s => s.FileName == nupdate.FileName);
                        if (update != null)
                        {
                            if (nupdate.Version > update.Version)
                            {
                                // The local record changes only after HttpDownload returns. If the
                                // download throws, the old Version stays and the next hourly check
                                // tries again.
                                DownLoad.HttpDownload(nupdate.Url, target);
                                update.FileName = nupdate.FileName;
                                update.Path = nupdate.Path;
                                update.Url = nupdate.Url;
                                update.Version = nupdate.Version;
                                Global.SaveUpdate();
                            }
                        }
                        else
                        {
                            DownLoad.HttpDownload(nupdate.Url, target);
                            update = new Updates.Update
                            {
                                FileName = nupdate.FileName,
                                Path = nupdate.Path,
                                Url = nupdate.Url,
                                Version = nupdate.Version
                            };
                            Updates.Update.LocalUpdates.Add(update);
                            Global.SaveUpdate();

                        }
                    }
                    catch (Exception)
                    { }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// GetFullPath collapses ".." segments in both paths, then target must be longer than the
        /// base and start with it, ignoring case. Example: WorkFolder C:\w and target C:\w\..\x.dll
        /// resolve to C:\w\ and C:\x.dll, so the result is false; a target equal to the base also
        /// fails the length test.
        /// </summary>
        private static bool IsInsideWorkFolder(string target)
        {
            var baseDir = Path.GetFullPath(Program.WorkFolder + "\\");
            // The trailing separator keeps a sibling such as C:\w2\a from matching base C:\w.
            if (!baseDir.EndsWith("\\") && !baseDir.EndsWith("/"))
            {
                baseDir += "\\";
            }
            var full = Path.GetFullPath(target);
            return full.Length > baseDir.Length && full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
    }
}
