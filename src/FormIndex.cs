/*
 * Runs the main window of a rig-management tool. It shows the rigs held in Data.Data.Rigs in a
 * grid, filtered by the group chosen in the tree, and keeps their status fresh from a background
 * loop. The user can edit, move, delete, reboot or shut down rigs from it. The constructor loads
 * settings and controls, starts the DHCP and web processes when the INI settings are complete, and
 * starts the UpdateRigs thread once the form is shown. That thread probes every rig through
 * short-lived per-rig threads and checks for update files hourly. A 20-second System.Timers timer
 * matches MAC sections in dhcpsrv.ini to rigs and saves. Scan threads, that timer and the UI
 * handlers all change the same ZRig objects.
 */
using IPAddressControlLib;
using QuariNex.Data;
using QuariNex.Helper;
using QuariNex.Logs;
using QuariNex.Models;
using QuariNex.Net;
using QuariNex.Process;
using QuariNex.Updates;
using QuariNex.View;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ThreadState = System.Threading.ThreadState;
using Timer = System.Timers.Timer;

namespace QuariNex
{
    public partial class FormIndex : Form
    {
        /// <summary>
        /// Filled by checkConfig with the INI section names minus the fixed settings sections, so
        /// what is left are the per-host sections, whose names are treated as MAC addresses.
        /// </summary>
        public List<string> section { get; set; }
        /// <summary>
        /// When called off the UI thread, it re-enters itself through Invoke with the same list, so
        /// the assignment to DataSource always happens on the UI thread. Setting DataSource raises
        /// DataBindingComplete, which clears the selection and recolours the status cells.
        /// </summary>
        private void ShowDataGrid(BindingList<ZRig> rigs)
        {
            if (InvokeRequired) //是否跨线程调用
            {
                //异步方式调用
                Invoke(new DatagridviewShow(ShowDataGrid), rigs);
            }
            else
            {
                this.dataGridView1.DataSource = rigs;
            }
        }


        /// <summary>
        /// Signature used by ShowDataGrid to marshal itself through Invoke.
        /// </summary>
        private delegate void DatagridviewShow(BindingList<ZRig> rigs);
        /// <summary>
        /// The background thread running UpdateRigs. button_wizard_Click aborts it and replaces it.
        /// </summary>
        Thread UpThread;
        private static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        ListViewColumnSorter listSort;
        /// <summary>
        /// Its Elapsed event runs on a thread-pool thread, not the UI thread. The constructor's
        /// InitTimer replaces this 40-second instance before it is ever started, so the interval in
        /// effect is 20 seconds.
        /// </summary>
        private Timer timer = new Timer(40000);
        /// <summary>
        /// The list bound to the grid by InitMillData and the header-click sorts. The delete
        /// handler uses grid row indexes to index into it, so it must be in the same order as the
        /// grid rows.
        /// </summary>
        private BindingList<ZRig> Brigs;
        /// <summary>
        /// Time of the last CheckUpdate. It starts at a fixed moment far in the past, so the first
        /// pass of UpdateRigs sees more than 60 minutes elapsed and checks for updates at once.
        /// </summary>
        private DateTime UpdateDateTime = DateTime.Parse("2018-1-1 0:0:0");
        /// <summary>
        /// Makes the first full scan wait for every probe thread and then rebind the grid one time.
        /// Later scans only change ZRig fields in place.
        /// </summary>
        private bool isFirst = true;
        /// <summary>
        /// Incremented once per finished Scan call, whether the rig answered or not.
        /// </summary>
        double scannedCount = 0;
        // 最大线程数
        private static int maxThread = 255;
        /// <summary>
        /// Number of Scan threads started and not yet finished. It is raised before each thread
        /// starts and lowered in Scan's finally block, both through Interlocked.
        /// </summary>
        private int runningThreadCount = 0;
        /// <summary>
        /// Set to 1 while ScansRigs walks the rig list, so an overlapping call returns at once.
        /// UpdateRigs' catch resets it so a failed pass does not block later ones.
        /// </summary>
        private static int IsUpdating = 0;
        private ListViewObserver ListViewObserver = new ListViewObserver();
        private List<ListViewItem> listBuffer = new List<ListViewItem>();
        /// <summary>
        /// Remote shell command run by every Run call of one batch. The reboot or shutdown handler
        /// sets it before StartCommand queues the work.
        /// </summary>
        private string comm;
        /// <summary>
        /// Per-batch success tally. StartCommand resets it to zero and Run raises it through
        /// Interlocked from pool threads.
        /// </summary>
        private int successCount = 0;

        /// <summary>
        /// InitializeComponent must come first because InitControls reads and fills the designer
        /// controls. StartService runs with "auto" so that missing settings are skipped without a
        /// message box. The scan thread starts only on Shown, because its first pass ends in
        /// Invoke, and Invoke needs the window handle to exist.
        /// </summary>
        public FormIndex()
        {
            InitializeComponent();
            InitControls();
            listSort = new ListViewColumnSorter();
            listSort.OrderOfSort = SortOrder.Ascending;
            StartService("auto");
            //开启扫描矿机线程
            UpThread = new Thread(UpdateRigs);
            UpThread.IsBackground = true;
            Shown += (s, e) => UpThread.Start();

            InitTimer();
        }

        /// <summary>
        /// Each call creates a new 20-second auto-resetting timer wired to checkConfig. The delete
        /// handler closes the previous timer and calls this again on every exit path, so
        /// checkConfig does not run while rigs and the INI file are being changed.
        /// </summary>
        private void InitTimer()
        {
            timer = new Timer(20000);
            timer.Elapsed += checkConfig;
            timer.AutoReset = true;//每到指定时间Elapsed事件是触发一次，（false）就是只执行一次
            timer.Start();
        }

        /// <summary>
        /// Loops forever: scan all rigs, sleep 3 seconds, and call CheckUpdate once more than 60
        /// minutes have passed since the last check. An exception, including the abort raised by
        /// button_wizard_Click, lands in the catch, which clears IsUpdating so that ScansRigs is
        /// not left locked.
        /// </summary>
        private void UpdateRigs()
        {
            while (true)
            {
                try
                {
                    ScansRigs();
                    Thread.Sleep(3000);
                    //一小时后尝试更新
                    if ((DateTime.Now - UpdateDateTime).TotalMinutes > 60)
                    {
                        CheckUpdate();
                        UpdateDateTime = DateTime.Now;
                    }
                }
                catch (Exception)
                {
                    IsUpdating = 0;
                }
            }
        }


        /// <summary>
        /// 扫描机器
        /// </summary>
        private void ScansRigs()
        {
            // Re-entry guard. ScansRigs only returns after its loop, so a second pass starts only
            // once the previous one has reset the flag.
            if (IsUpdating == 1) return;
            IsUpdating = 1;
            // Iterates a snapshot array, so the UI handlers can remove items from or replace
            // Data.Data.Rigs without breaking this loop. Each Scan still writes into the shared
            // ZRig instance, so the grid sees the results.
            ZRig[] rigs = Data.Data.Rigs.ToArray();
            for (int i = 0; i < rigs.Length; i++)
            {
                var rig = rigs[i];
                // The count is raised before the thread starts, so a quick Scan cannot decrement
                // it below the true number of threads in flight.
                Interlocked.Increment(ref runningThreadCount);
                Thread thread = new Thread(() => Scan(rig));
                thread.IsBackground = true;
                thread.Start();
                // Starts probes 10 ms apart, then spins while the number of live probes has
                // reached maxThread (255), so at most that many connect at once.
                Thread.Sleep(10);
                while (runningThreadCount >= maxThread)
                {
                }
            }

            // Only on the first pass, waits until every probe has finished and then rebuilds the
            // grid through Invoke, because this code runs on UpThread and not on the UI thread.
            if (isFirst)
            {
                while (runningThreadCount > 0)
                {
                }
                Invoke(new MethodInvoker(InitMillData));
                isFirst = false;
            }
            IsUpdating = 0;
        }


        /// <summary>
        /// 检查是否有更新
        /// </summary>
        private void CheckUpdate()
        {
            // Compares each entry in NetUpdates with the local entry that has the same FileName.
            // It downloads the file when there is no local entry, or when the net Version is
            // higher; for example, local 3 and net 4 downloads, while net 3 does nothing. After
            // each download it records the entry and saves. The inner catch skips one failing
            // entry and continues with the rest.
            try
            {
                Global.InitUpdate();
                //添加在线更新列表
                foreach (var update in Updates.Update.NetUpdates)
                {
                    try
                    {
                        var localUpdate = Updates.Update.LocalUpdates.FirstOrDefault(s => s.FileName == update.FileName);
                        if (localUpdate != null)
                        {
                            // Only a strictly higher version triggers a download. The local record
                            // is changed only after HttpDownload returns, so a failed download
                            // leaves the old version on record.
                            if (update.Version > localUpdate.Version)
                            {
                                //下载新文件
                                DownLoad.HttpDownload(update.Url, GetUpdateFilePath(update.Path, update.FileName));
                                localUpdate.FileName = update.FileName;
                                localUpdate.Path = update.Path;
                                localUpdate.Url = update.Url;
                                localUpdate.Version = update.Version;
                                //保存
                                Global.SaveUpdate();
                            }
                        }
                        else
                        {
                            // New file name: the file is downloaded first, and only then is the
                            // record added and saved.
                            DownLoad.HttpDownload(update.Url, GetUpdateFilePath(update.Path, update.FileName));
                            localUpdate = new Update
                            {
                                FileName = update.FileName,
                                Path = update.Path,
                                Url = update.Url,
                                Version = update.Version
                            };
                            Updates.Update.LocalUpdates.Add(localUpdate);
                            Global.SaveUpdate();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 计算更新文件的本地路径，必须位于工作目录之内
        /// </summary>
        private static string GetUpdateFilePath(string path, string fileName)
        {
            // Resolves WorkFolder plus path plus fileName to a full path and throws unless that
            // path lies strictly inside WorkFolder. For example, WorkFolder "C:\w" with path
            // "\..\x" resolves to "C:\x\a.dll", which fails the check. The exception is absorbed
            // by CheckUpdate's per-entry catch, so that entry is skipped. path is appended
            // directly, so it is expected to start with a separator.
            string baseDir = Path.GetFullPath(Program.WorkFolder + "\\");
            // Ensures a trailing separator, so that a sibling folder such as "C:\w2" cannot pass
            // the prefix test for "C:\w".
            if (!baseDir.EndsWith("\\") && !baseDir.EndsWith("/"))
            {
                baseDir += "\\";
            }
            string target = Path.GetFullPath(Program.WorkFolder + path + "\\" + fileName);
            // The length test also rejects a target that is exactly the work folder itself.
            if (!target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || target.Length <= baseDir.Length)
            {
                throw new InvalidOperationException("更新文件路径不在工作目录内: " + path + "\\" + fileName);
            }
            return target;
        }

        /// <summary>
        /// 扫描一个矿机
        /// </summary>
        /// <param name="rig"></param>
        public void Scan(ZRig rig)
        {
            // Probes one rig. A TCP connect to port 80 that succeeds within 1 second marks the rig
            // "在线" and fetches its GetMinerInformation JSON to fill the other fields; otherwise
            // the rig is marked "离线". Every exception is swallowed. The finally block always
            // closes the client and releases the rig's slot in runningThreadCount.
            TcpClient client = new TcpClient();
            client.SendTimeout = client.ReceiveTimeout = 2000;
            try
            {
               
                    IAsyncResult result = client.BeginConnect(rig.IP, 80, null, null);
                    // WaitOne returns after 1000 ms or when the connect completes, whichever comes
                    // first. Connected is then the only test of whether the rig is reachable.
                    result.AsyncWaitHandle.WaitOne(1000, true);

                    if (client.Connected)
                    {
                        rig.Stats = "在线";
                        string url = "http://" + rig.IP + "/Server/GetMinerInformation";
                        string value = DataManager.SendRequest(Encoding.UTF8, url);
                        JObject jobject = null;
                        try
                        {
                            // Any parse failure leaves jobject null. The rig then keeps its online
                            // status but gets no new readings.
                            jobject = (JObject) JsonConvert.DeserializeObject(value);
                        }
                        catch (Exception exception)
                        {
                            jobject = null;
                        }

                        if (jobject != null)
                        {
                            // Only code "0" with a non-empty data object updates the rig. If the
                            // "code" key is missing, the indexer yields null, ToString throws, and
                            // the outer catch absorbs it.
                            var code = jobject["code"].ToString();
                            if (code == "0")
                            {
                                if (!string.IsNullOrEmpty(jobject["data"].ToString()))
                                {
                                    var totalCalc = jobject["data"]["zHashrate"].ToString();
                                    rig.TotalCalculate = totalCalc;
                                    try
                                    {
                                        // millId and uContent have their own try block, so a reply
                                        // without them is logged and the hashrate and GPU fields
                                        // are still filled.
                                        rig.millID = jobject["data"]["millId"].ToString();
                                        rig.uContent= jobject["data"]["uContent"].ToString();
                                    }
                                    catch (Exception e)
                                    {
                                        log.Error(rig.millID+"\r\n"+e.Message);
                                    }
                                    // For a non-zero hashrate, the per-GPU values are joined with
                                    // "/", and the trailing slash is removed once at least one GPU
                                    // was read. For example, two GPUs with gpuHash 30 and 31 give
                                    // "30/31/", which becomes "30/31".
                                    if (!string.IsNullOrEmpty(totalCalc) && totalCalc != "0")
                                    {
                                        JArray jarray = JArray.Parse(jobject["data"]["minerInfor"].ToString());
                                        string singleCalc = "";
                                        string temp = "";
                                        string fan = "";
                                        foreach (JToken gpu in jarray)
                                        {
                                            singleCalc += gpu["gpuHash"].ToString() + "/";
                                            temp += gpu["temp"].ToString() + "/";
                                            fan += gpu["fan"].ToString() + "/";
                                        }

                                        if (!string.IsNullOrEmpty(temp))
                                        {
                                            rig.SingleCalculate = singleCalc.Remove(singleCalc.LastIndexOf("/"), 1);
                                            rig.Temp = temp.Remove(temp.LastIndexOf("/"), 1);
                                            rig.Fans = fan.Remove(fan.LastIndexOf("/"), 1);
                                        }
                                    }
                                    else
                                    {
                                        // An empty or zero hashrate clears all live readings and
                                        // the identifiers, and sets isFirstUDia to false.
                                        rig.TotalCalculate = "";
                                        rig.SingleCalculate = "";
                                        rig.Temp = "";
                                        rig.Fans = "";
                                        rig.millID = "";
                                        rig.uContent = "";
                                        rig.isFirstUDia = false;
                                    }
                                    // The name reported by the rig overwrites RigName on every
                                    // successful reply, including a name set locally through the
                                    // rename menu.
                                    rig.RigName = jobject["data"]["minerName"].ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        client.Close();
                        rig.Stats = "离线";
                    }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                client.Close();
                client = null;
                scannedCount++;
                Interlocked.Decrement(ref runningThreadCount);
                
            }
        }

        private void checkConfig(object source, System.Timers.ElapsedEventArgs e)
        {
            section = OperateIniFile.ReadSections();
            section.Remove("SETTINGS");
            section.Remove("GENERAL");
            section.Remove("TFTP-SETTINGS");
            section.Remove("HTTP-SETTINGS");
            section.Remove("BIOS");
            section.Remove("UEFI");
            string ipPools = Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_2", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            //带有-
            if (!string.IsNullOrEmpty(ipPools) && ipPools.Contains('-'))
            {
                foreach (var mac in section)
                {
                    var midIp = Helper.Ini.IniReadValue(mac, "IPADDR", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
                    if (!string.IsNullOrEmpty(midIp))
                    {
                        var rig = Data.Data.Rigs.FirstOrDefault(s => s.IP == midIp);
                        if (rig != null)
                        {
                            rig.Mac = mac;
                        }
                        else
                        {
                            // Same null key and value call that the delete handler uses to drop a
                            // removed rig's MAC section.
                            Helper.Ini.IniWriteValue(mac, null, null, Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
                        }
                    }
                    else
                    {
                        Helper.Ini.IniWriteValue(mac, null, null, Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
                    }
                }
            }
            Global.SaveRigsData();
        }

        /// <summary>
        /// A firstUse setting other than "0" relabels the download button. Column sorting is turned
        /// off because the header-click handler sorts Data.Data.Rigs itself. Two Exe entries are
        /// registered, dhcpsrv with " -runapp" and web, both in the server folder. These are the
        /// names that StartService and StopService start and kill. label_name is hidden but keeps
        /// its designer text "all", so every rig is listed until a tree node is clicked.
        /// </summary>
        public void InitControls()
        {
            string firstUse = DataManager.GetSettingString("firstUse");
            if (firstUse != "0")
            {
                button_down.Text = "更新系统包";
            }
            Global.InitUserData();
            Global.InitDhcpIni();
            //禁用dgv的排序
            foreach (DataGridViewColumn item in dataGridView1.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            InitMillData();
            Global.Init();
            var exe = new Exe
            {
                Name = ExeMeta.dhcpsrv,
                Args = " -runapp",
                WorkingDirectory = Program.WorkFolder + "\\kkosserver\\"
            };
            Global.Exes.Add(exe);
            exe = new Exe
            {
                Name = ExeMeta.web,
                Args = "",
                WorkingDirectory = Program.WorkFolder + "\\kkosserver\\"
            };
            Global.Exes.Add(exe);
            //左侧树形
            InitGroupsTree();
            label_name.Visible = false;
        }

        /// <summary>
        /// Rebuilds the grid from Data.Data.Rigs using label_name as the filter. With "all", rigs
        /// is the store list itself, so the Sort below reorders Data.Data.Rigs in place. With a
        /// group name, ToList makes a filtered copy and the store keeps its order.
        /// </summary>
        private void InitMillData()
        {
            string groupName = label_name.Text;
            var rigs = Data.Data.Rigs;
            if (groupName != "all")
            {
                rigs = rigs.Where(s => s.GroupName == groupName).ToList();
            }
            //ip排序
            rigs.Sort((s1, s2) =>
           {
               string[] aa = s1.IP.Split('.');
               string[] bb = s2.IP.Split('.');
               int a;
               bool flag = true;
               for (a = 0; (a < 4) && flag; a++)
               {
                   flag = aa[a] == bb[a];
               }
               return int.Parse(aa[a - 1]).CompareTo(int.Parse(bb[a - 1]));
           });
            // Brigs wraps this exact list. The delete handler maps selected row indexes through
            // it.
            Brigs = new BindingList<ZRig>(rigs);
            //渲染
            dataGridView1.AutoGenerateColumns = false;
            ShowDataGrid(Brigs);
        }

        /// <summary>
        /// The root node is named "all", the same value InitMillData treats as "no filter" and that
        /// the group delete refuses to remove. Each child node's Name is the group name, which
        /// becomes the filter when clicked.
        /// </summary>
        private void InitGroupsTree()
        {
            tvGroups.Nodes.Clear();
            var rootNode = new TreeNode
            {
                Name = "all",
                Text = "客户组"
            };
            foreach (var c in User.Groups)
            {
                var node = new TreeNode
                {
                    Name = c.Name,
                    Text = c.Name
                };
                rootNode.Nodes.Add(node);
            }
            tvGroups.Nodes.Add(rootNode);
            tvGroups.ExpandAll();
        }

        private void button_singleAdd_Click(object sender, EventArgs e)
        {
            FromSingleAdd formAdd = new FromSingleAdd();
            if (formAdd.ShowDialog() == DialogResult.OK)
            {
                InitMillData();
            }

        }

        /// <summary>
        /// Aborts the scan thread before the configuration dialog opens. A new UpdateRigs thread is
        /// created and started only when the dialog returns OK, after the grid has been reloaded.
        /// </summary>
        private void button_wizard_Click(object sender, EventArgs e)
        {
            if (UpThread != null && UpThread.IsAlive)
            {
                //停止已经运行的线程
                UpThread.Abort();
            }
            FormConfig formConfig = new FormConfig();
            if (formConfig.ShowDialog() == DialogResult.OK)
            {
                //刷新一下
                InitMillData();
                //重启线程
                UpThread = new Thread(UpdateRigs);
                UpThread.IsBackground = true;
                UpThread.Start();
            }

        }

        private void button_batchAdd_Click(object sender, EventArgs e)
        {
            FormBatchAdd formBatchEdit = new FormBatchAdd();
            if (formBatchEdit.ShowDialog() == DialogResult.OK)
            {
                //刷新一下
                InitMillData();
            }
        }

        private void 添加分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGroupAdd groupAdd = new FormGroupAdd();
            if (groupAdd.ShowDialog() == DialogResult.OK)
            {
                InitGroupsTree();
                InitMillData();
            }
        }

        /// <summary>
        /// The root "all" node cannot be deleted. After confirmation, a group that still has rigs
        /// with its GroupName is refused. Otherwise the group is removed, groups are saved and the
        /// tree is rebuilt. When no group of that name exists, the save, rebuild and success
        /// message still happen.
        /// </summary>
        private void 删除分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var node = tvGroups.SelectedNode;
            if (node != null)
            {
                if (node.Name == "all")
                {
                    MessageBox.Show("父节点无法删除！", "提示");
                }
                else
                {
                    if (MessageBox.Show(this, "确定删除分组 " + node.Name + "吗？", "删除分组", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        var group = User.Groups.FirstOrDefault(s => s.Name == node.Name);
                        if (group != null)
                        {
                            //如果该分组下有机器，禁止删除
                            var rigs = Data.Data.Rigs.Where(s => s.GroupName == group.Name);
                            if (rigs.Count() > 0)
                            {
                                MessageBox.Show("该分组下有机器，无法删除！", "提示");
                                return;
                            }
                            User.Groups.Remove(group);
                        }
                        Global.SaveGroupData();
                        InitGroupsTree();
                        MessageBox.Show("分组删除成功！", "提示");
                    }
                }
            }
        }

        private void button_setting_Click(object sender, EventArgs e)
        {
            FormSoftSetting formSetting = new FormSoftSetting();
            if (formSetting.ShowDialog() == DialogResult.OK)
            {
                InitMillData();
            }
        }

        /// <summary>
        /// Starts the services only when CheckProcess reports that they are not running. The
        /// "click" mode makes a missing setting show a message.
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
        {
            if (!Global.exeServices.CheckProcess())
            {
                StartService("click");
            }
            else
            {
                MessageBox.Show("服务正在运行呢", "提示");
            }
        }

        /// <summary>
        /// The pool start comes from IPPOOL_1, or from IPPOOL_2 when IPPOOL_1 is empty. Both
        /// processes start only if the pool, ROUTER_0, DNS_0 and DNS_1 are all non-empty. With
        /// "auto", missing values are skipped silently; with "click", the user is told to configure
        /// first.
        /// </summary>
        private void StartService(string type)
        {
            string startIp = Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_1", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            if (string.IsNullOrEmpty(startIp))
            {
                startIp = Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_2", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            }
            string router = Helper.Ini.IniReadValue("GENERAL", "ROUTER_0", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            string dns = Helper.Ini.IniReadValue("GENERAL", "DNS_0", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            string dns1 = Helper.Ini.IniReadValue("GENERAL", "DNS_1", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");

            if (!string.IsNullOrEmpty(startIp)
                && !string.IsNullOrEmpty(router)
                && !string.IsNullOrEmpty(dns)
                && !string.IsNullOrEmpty(dns1)
                )
            {
                Global.exeServices.Start(ExeMeta.dhcpsrv);
                Global.exeServices.Start(ExeMeta.web);
            }
            else
            {
                if (type == "click")
                {
                    MessageBox.Show("请先点击 软件设置 进行配置", "提示");
                }
            }
        }

        /// <summary>
        /// The clicked node's Name goes into label_name. That label is the only store of the
        /// current filter, so InitMillData and later refreshes read it from there.
        /// </summary>
        private void tvGroups_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //刷新机器列表
            string name = e.Node.Name.ToString();
            label_name.Text = name;
            label_name.Visible = true;
            InitMillData();
        }

        /// <summary>
        /// Choosing OK kills both service processes and wipes the rigs' live data before closing.
        /// Choosing Cancel keeps the form open.
        /// </summary>
        private void FormIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = MessageBox.Show("关闭后将停止所有服务", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                StopService();
                clearData();
            }
            else
        {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 清空配置
        /// </summary>
        private void clearData()
        {
            // Resets every rig to "离线" with empty readings and identifiers, and sets isFirstUDia
            // to true. The saved data therefore holds no stale readings from the last run.
            List<ZRig> rigs = Data.Data.Rigs.ToList();
            foreach (var rig in rigs)
            {
                rig.Stats = "离线";
                rig.SingleCalculate = "";
                rig.Temp = "";
                rig.Fans = "";
                rig.RigName = "";
                rig.TotalCalculate = "";
                rig.isFirstUDia = true;
                rig.millID = "";
                rig.uContent = "";
            }
            Global.SaveRigsData();

            Global.SaveGroupData();
        }

        private void StopService()
        {
            Global.exeServices.KillProcess(ExeMeta.dhcpsrv);
            Global.exeServices.KillProcess(ExeMeta.web);
        }

        private void button_updatekey_Click(object sender, EventArgs e)
        {
            FormUpdateKey updateKey = new FormUpdateKey();
            updateKey.ShowDialog();
        }

        /// <summary>
        /// Fetches netboot_app.txt from the updateServer setting and reads version, describe and
        /// versionPath. Any version string that differs from the stored "version", not only a
        /// higher one, offers the download dialog.
        /// </summary>
        private void button_checkupdate_Click(object sender, EventArgs e)
        {
            string url = DataManager.GetSettingString("updateServer") + "netboot_app.txt";
            //查询要更新的东西
            string value = DataManager.SendRequest(Encoding.UTF8, url);
            JObject versionInfo = (JObject)JsonConvert.DeserializeObject(value);
            var newversion = versionInfo["version"].ToString();
            var describe = versionInfo["describe"].ToString();
            var versionPath = versionInfo["versionPath"].ToString();
            if (newversion != DataManager.GetSettingString("version"))
            {
                if (MessageBox.Show(this, "存在新版本 --" + newversion + "\r\n更新内容：\r\n" + describe, "是否更新下载", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    //更新
                    FormDowm formDowm = new FormDowm(versionPath, newversion);
                    formDowm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("暂无系统包版本更新！", "提示");
            }
        }

        /// <summary>
        /// Collects the IP of every selected row, but mac holds only the last row's value. Exactly
        /// one row is needed, and its MAC must be non-empty; checkConfig fills in MAC values only
        /// when it finds a matching INI section.
        /// </summary>
        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> ips = new List<string>();
            string mac = "";
            //获取tag
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                string ip = dataGridView1.SelectedRows[i].Cells["IP地址"].EditedFormattedValue.ToString();
                ips.Add(ip);
                mac = dataGridView1.SelectedRows[i].Cells["MAC地址"].EditedFormattedValue.ToString();
            }
            if (ips.Count == 1)
            {
                if (mac == "")
                {
                    MessageBox.Show("当前项不可进行修改，请重新选择！", "提示");
                    return;
                }
                FormEditor editor = new FormEditor(ips[0], mac);
                if (editor.ShowDialog() == DialogResult.OK)
                {
                    //重新刷新页面
                    InitMillData();
                }
            }
            else
            {
                MessageBox.Show("请选中 1 项进行修改！", "提示");
            }
        }

        private void 查看内网webToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> ips = new List<string>();
            //获取tag
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                string ip = dataGridView1.SelectedRows[i].Cells["IP地址"].EditedFormattedValue.ToString();
                ips.Add(ip);
            }
            if (ips.Count != 1)
            {
                MessageBox.Show("请选中 1 项进行查看内网Web信息！", "提示");
            }
            else
            {
                // Opens the rig's own web page over HTTP in the default browser.
                System.Diagnostics.Process.Start("http://" + ips[0]);
            }
        }

        /// <summary>
        /// Sets GroupName on each stored rig whose IP matches a selected row, then saves and
        /// reloads. The message counts every selected IP, including any with no matching rig.
        /// </summary>
        private void 移动分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> ips = new List<string>();
            //获取tag
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                string ip = dataGridView1.SelectedRows[i].Cells["IP地址"].EditedFormattedValue.ToString();
                ips.Add(ip);
            }
            if (ips.Count > 0)
            {
                FormRigMoveGroup rigMoveGroup = new FormRigMoveGroup();
                if (rigMoveGroup.ShowDialog() == DialogResult.OK)
                {
                    string groupName = rigMoveGroup.groupName;
                    foreach (var item in ips)
                    {
                        var rig = Data.Data.Rigs.FirstOrDefault(s => s.IP == item);
                        if (rig != null)
                        {
                            rig.GroupName = groupName;
                        }
                    }
                    Global.SaveRigsData();
                    MessageBox.Show("共" + ips.Count + "台矿机移动分组成功！", "提示");
                    InitMillData();
                }
            }
            else
            {
                MessageBox.Show("请至少选择 1 条矿机信息进行移动分组！", "提示");
            }
        }

        private void button_down_Click(object sender, EventArgs e)
        {
            FormDowm formDowm = new FormDowm("", "");
            if (formDowm.ShowDialog() == DialogResult.OK)
            {
                button_down.Text = "更新系统包";
            }
        }

        /// <summary>
        /// Closes and disposes the config timer first, so checkConfig cannot rewrite MAC data
        /// mid-delete. Every branch ends with InitTimer to restart it. Row indexes are sorted in
        /// descending order before removal, so RemoveAt never shifts an index still to be used. For
        /// example, rows 2 and 5 are removed as 5 and then 2.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //检查更新任务需要
            timer.Close();
            timer.Dispose();
            List<int> indexs = new List<int>();
            //获取tag
            var miners = dataGridView1.SelectedRows;
            foreach (DataGridViewRow miner in miners)
            {
                indexs.Add(miner.Index);
            }

            if (dataGridView1.SelectedRows.Count > 0)
            {
                indexs.Sort();
                indexs.Reverse();
                int count = dataGridView1.SelectedRows.Count;
                if (MessageBox.Show(this, "确定删除选中的" + count + "台矿机吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    //移除设备前处理MAC和IP修改IP地址池
                    for (int i = 0; i < indexs.Count; i++)
                    {
                        var index = indexs[i];
                        // Reads the IP before removing the item, because the store lookup and the
                        // INI edits are keyed by IP.
                        var rip = Brigs[index].IP;
                        //从缓存移除
                        var rig = Data.Data.Rigs.FirstOrDefault(s => s.IP == rip);
                        // In the "all" view, Brigs wraps Data.Data.Rigs itself, so this RemoveAt
                        // already drops the rig and the following Remove finds nothing. In a group
                        // view, Brigs wraps a filtered copy, and the Remove is what takes the rig
                        // out of the store.
                        Brigs.RemoveAt(index);
                        if (rig != null)
                        {
                            Data.Data.Rigs.Remove(rig);
                            //移除IP地址池
                            var poolIP = Helper.Ini.IniReadValue("SETTINGS", "IPPOOL_1", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
                            if (!string.IsNullOrEmpty(poolIP))
                            {
                                //有逗号那就肯定多个IP段，分割】
                                if (poolIP.Contains(','))
                                {
                                    string[] collection = poolIP.Split(',');
                                    string[] firstIp = collection[0].Split('.');
                                    string midIp = firstIp[0] + "." + firstIp[1] + "." + firstIp[2] + ".";
                                    string newPoolIp = midIp;
                                    foreach (var item in collection)
                                    {
                                        string midIp1 = item;
                                        //如果不是完整的IP
                                        if (!item.Contains('.'))
                                        {
                                            midIp1 = midIp + item;
                                        }
                                        if (midIp1 != rip)
                                        {
                                            string[] lastIP = midIp1.Split('.');
                                            newPoolIp += lastIP[3] + ",";
                                        }
                                    }
                                    newPoolIp = newPoolIp.TrimEnd(',');

                                    Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_1", newPoolIp, Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
                                }
                                else
                                {
                                    // A single-entry pool is cleared only when it equals the
                                    // deleted IP exactly.
                                    if (rip == poolIP)
                                    {
                                        Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_1", "", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
                                    }
                                }
                            }

                            //移除Mac
                            if (!string.IsNullOrEmpty(rig.Mac))
                            {
                                // The rig's MAC section is dropped only if it still has an IPADDR.
                                var existIp = Helper.Ini.IniReadValue(rig.Mac, "IPADDR", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
                                if (!string.IsNullOrEmpty(existIp))
                                {
                                    Helper.Ini.IniWriteValue(rig.Mac, null, null, Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
                                }
                            }
                        }
                    }

                    Global.SaveRigsData();
                    MessageBox.Show("共" + count + "台矿机移动删除成功！", "提示");
                    // Once no rigs remain, ClearConfig empties the pool, DNS, router and related
                    // keys. StartService then refuses to start anything until the settings are
                    // filled in again.
                    if (Data.Data.Rigs.Count <= 0)
                    {
                        ClearConfig();
                    }
                    InitMillData();
                    InitTimer();
                }
                else
                {
                    InitTimer();
                }
            }
            else
            {
                MessageBox.Show("请至少选择 1 条矿机信息进行删除！", "提示");
                InitTimer();
            }
        }
        /// <summary>
        /// 清楚配置文件
        /// </summary>
        private void ClearConfig()
        {
            Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_1", "", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            Helper.Ini.IniWriteValue("SETTINGS", "IPPOOL_2", "", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            Helper.Ini.IniWriteValue("GENERAL", "DNS_0", "", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            Helper.Ini.IniWriteValue("GENERAL", "DNS_1", "", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            Helper.Ini.IniWriteValue("GENERAL", "SUBNETMASK", "", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            Helper.Ini.IniWriteValue("GENERAL", "NEXTSERVER", "", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
            Helper.Ini.IniWriteValue("GENERAL", "ROUTER_0", "", Program.WorkFolder + "\\kkosserver\\dhcpsrv.ini");
        }

        /// <summary>
        /// Moves the caret to the end and scrolls, so the newest log line stays visible after each
        /// timer refresh replaces Lines.
        /// </summary>
        private void tbWebLogs_TextChanged(object sender, EventArgs e)
        {
            //遍历到最后一行
            tbWebLogs.SelectionStart = tbWebLogs.Text.Length;
            tbWebLogs.SelectionLength = 0;
            tbWebLogs.ScrollToCaret();
        }

        /// <summary>
        /// Runs every 3 seconds on the UI thread, because it is the Windows Forms timer. Each tick
        /// replaces the box with the lines WebLog.GetLines(20) returns for web.log.
        /// </summary>
        private void timerGlobal_Tick_1(object sender, EventArgs e)
        {
           
            WebLog webLog = new WebLog
            {
                FileName = Program.WorkFolder + "\\kkosserver\\web.log",
                //偏移量是从文件头开始
                Seek = SeekOrigin.Begin
            };
            List<string> list = webLog.GetLines(20);
            //最右侧框体显示日志
            tbWebLogs.Lines = list.ToArray();
        }

        /// <summary>
        /// Copies the first number in TotalCalculate into sortCalu, or "0" when there are no
        /// digits. For example, "31.5 MH/s" gives "31.5". The list is then ordered by that value
        /// parsed as a double, and a new list is returned.
        /// </summary>
        public List<ZRig> SortByHashrate(List<ZRig> miners, string desc = "desc")
        {
            foreach (var t in miners)
            {
                if (!string.IsNullOrEmpty(t.TotalCalculate) && Regex.IsMatch(t.TotalCalculate, "[0-9]"))
                {
                    t.sortCalu = Regex.Match(t.TotalCalculate, "[0-9]+(\\.[0-9]+)?").Value;
                }
                else
                {
                    t.sortCalu = "0";
                }
            }
            if (desc == "desc")
                miners = miners.OrderByDescending(s=>double.Parse(s.sortCalu)).ToList();
            else
                miners = miners.OrderBy(s => double.Parse(s.sortCalu)).ToList();
            return miners;
        }

        /// <summary>
        /// Returns the list unchanged. IP ordering is done by the comparator in the header-click
        /// handler.
        /// </summary>
        public List<ZRig> SortIp(List<ZRig> miners, string desc = "desc")
        {
            return miners;
        }

        private void 重启ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the shared command before StartCommand queues work; the word passed in only
            // labels the prompts.
            comm = "/sellavio/sbin/sreboot";
            StartCommand("重启");
        }

        private void 关机ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            comm = "/sellavio/sbin/sreboot shutdown";
            StartCommand("关机");
        }

        /// <summary>
        /// Gathers the selected IPs and, after confirmation, caps the process-wide thread pool at 5
        /// workers. It queues one Run per IP, and the UI thread blocks on the CountdownEvent until
        /// each item has signalled. Run swallows its own exceptions, so every item reaches Signal
        /// and Wait returns. Failures are the IP count minus successCount.
        /// </summary>
        private void StartCommand(string command)
        {
            successCount = 0;
            List<String> ips = new List<string>();
            //获取tag
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                string ip = dataGridView1.SelectedRows[i].Cells["IP地址"].EditedFormattedValue.ToString();
                ips.Add(ip);
            }
            if (ips.Count > 0)
            {
                if (MessageBox.Show("确定将选中矿机" + command + "吗？", "矿机操作", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    ThreadPool.SetMaxThreads(5, 5);
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    // The initial count equals the number of queued items, so Wait returns once
                    // each item has signalled exactly once.
                    CountdownEvent done = new CountdownEvent(ips.Count);
                    foreach (string ip in ips)
                    {
                        ThreadPool.QueueUserWorkItem(o => { Run(o); done.Signal(); }, ip);
                    }

                    done.Wait();
                    sw.Stop();
                    TimeSpan timeSpan = sw.Elapsed;
                    string time = timeSpan.TotalSeconds.ToString("0.00");
                    // 线程池的作用：项目中经常有多线程操作的需求，启动和挂起线程的过程相当消耗资源
                    // 使用线程池可以解决这个问题-----它可以把已经启动的线程存入内存供重用

                    MessageBox.Show("共选择 " + ips.Count + " 个IP，成功 " + successCount + " 个！失败 " + (ips.Count - successCount) + "个！", "提示");
                }
            }
            else
            {
                MessageBox.Show("请至少选择 1 条矿机信息进行矿机" + command + "！", "提示");
            }
        }


        /// <summary>
        /// Opens SSH as root with the sshPassword setting and runs comm with a 2-second command
        /// timeout. successCount is raised once the connection succeeds and the command object
        /// exists, before Execute runs. A failed connect adds nothing to the count, while an error
        /// thrown by Execute leaves the count already raised.
        /// </summary>
        private void Run(object obj)
        {
            try
            {
                using (SshClient clientSsh = new SshClient(obj.ToString(), "root", DataManager.GetSettingString("sshPassword")))
                {
                    clientSsh.Connect();
                    using (SshCommand cmdSsh = clientSsh.CreateCommand(comm))
                    {
                        Interlocked.Increment(ref successCount);
                        cmdSsh.CommandTimeout = new TimeSpan(0, 0, 2);
                        cmdSsh.Execute();
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Clearing the selection after each rebind means no row appears picked after a refresh,
        /// and the context menu acts on SelectedRows. Status cells become green for "在线" and red
        /// for "离线"; any other value keeps the default colour.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dataGridView1.ClearSelection();//去除选中状态
            foreach (DataGridViewRow item in this.dataGridView1.Rows)
            {
                if (item != null)
                {
                    foreach (DataGridViewCell citem in item.Cells)
                    {
                        //找到矿机状态列
                        if (dataGridView1.Columns[citem.ColumnIndex].Name == "矿机状态")
                        {
                            if (citem.Value != null)
                            {
                                switch (citem.Value.ToString())
                                {
                                    case "在线":
                                        item.Cells["矿机状态"].Style.ForeColor = Color.Green; break;
                                    case "离线":
                                        item.Cells["矿机状态"].Style.ForeColor = Color.Red; break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only columns 0, 1, 3 and 4 sort, and one shared direction toggles on every click,
        /// starting with descending. Each sort binds the whole of Data.Data.Rigs, ignoring the
        /// group filter. Brigs is rebuilt over that same list, so delete indexes still match the
        /// grid.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (Data.Data.Rigs.Count > 0)
            {
                int column = e.ColumnIndex;
                if (column == 0 || column == 1 || column == 3 || column == 4)
                {
                    string desc = "";
                    if (listSort.OrderOfSort == SortOrder.Ascending)
                    {
                        listSort.OrderOfSort = SortOrder.Descending;
                        desc = "desc";
                    }
                    else
                    {
                        listSort.OrderOfSort = SortOrder.Ascending;
                        desc = "asc";
                    }
                    if (column == 0)
                    {
                        //汉化排序
                        List<ZRig> namedRigs = Data.Data.Rigs.Where(s => !string.IsNullOrEmpty(s.RigName)).ToList();
                        List<ZRig> unnamedRigs = Data.Data.Rigs.Where(s => string.IsNullOrEmpty(s.RigName)).ToList();
                        List<ZRig> listHZ = new List<ZRig>();
                        List<ZRig> ascHZ = new List<ZRig>();
                        string[] listName = new string[namedRigs.Count];
                        for (int i = 0; i < namedRigs.Count; i++)
                        {
                            listName[i] = namedRigs[i].RigName.ToLower();
                        }
                        Array.Sort(listName, new FileNameComparer1());
                        List<ZRig> rest = new List<ZRig>(namedRigs);
                        for (int i = 0; i < listName.Length; i++)
                        {
                            ZRig match = rest.FirstOrDefault(p => p.RigName.ToLower() == listName[i]);
                            rest.Remove(match);
                            listHZ.Add(match);
                        }
                        if (desc == "desc")
                        {
                            listHZ.Reverse();
                            ascHZ.AddRange(listHZ);
                            ascHZ.AddRange(unnamedRigs);
                        }
                        else
                        {
                            ascHZ.AddRange(unnamedRigs);
                            ascHZ.AddRange(listHZ);
                        }
                        Data.Data.Rigs = ascHZ;
                        dataGridView1.DataSource = Data.Data.Rigs;
                        Brigs = new BindingList<ZRig>(Data.Data.Rigs);
                    }
                    else if (column == 1)
                    {
                        if (desc == "desc")
                        {
                            // Orders by the status text, so online and offline rigs are grouped
                            // together.
                            Data.Data.Rigs = Data.Data.Rigs.OrderByDescending(s => s.Stats).ToList();
                        }
                        else
                        {
                            Data.Data.Rigs = Data.Data.Rigs.OrderBy(s => s.Stats).ToList();
                        }

                        dataGridView1.DataSource = Data.Data.Rigs;
                        Brigs = new BindingList<ZRig>(Data.Data.Rigs);
                    }
                    else if (column == 3)
                    {
                        // Unbinds before the in-place Sort and rebinds afterwards, so the grid
                        // re-reads the rows in their new order. The comparator matches the one in
                        // InitMillData, with operands swapped for descending.
                        dataGridView1.DataSource = null;
                        Data.Data.Rigs.Sort((s1, s2) =>
                        {
                            string[] aa = s1.IP.Split('.');
                            string[] bb = s2.IP.Split('.');
                            int a;
                            bool flag = true;
                            for (a = 0; (a < 4) && flag; a++)
                            {
                                flag = aa[a] == bb[a];
                            }
                            if (desc == "desc")
                            {
                                return int.Parse(bb[a - 1]).CompareTo(int.Parse(aa[a - 1]));
                            }
                            return int.Parse(aa[a - 1]).CompareTo(int.Parse(bb[a - 1]));
                        });
                        dataGridView1.DataSource = Data.Data.Rigs;
                        Brigs = new BindingList<ZRig>(Data.Data.Rigs);
                    }
                    else
                    {
                        Data.Data.Rigs = SortByHashrate(Data.Data.Rigs, desc);
                        dataGridView1.DataSource = Data.Data.Rigs;
                        Brigs = new BindingList<ZRig>(Data.Data.Rigs);
                    }
                }
            }
        }

        /// <summary>
        /// An empty handler stops DataGridView from showing its default error dialog when a bound
        /// value cannot be displayed.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //屏蔽默认报错提示
        }

        /// <summary>
        /// Takes the text after the last '=' in key.conf as the key, so "key=abc" gives "abc", and
        /// text with no '=' is used whole. An empty key, a selection other than one row, or an
        /// empty hidden millID (filled only by Scan) stops here.
        /// </summary>
        private void 修改矿机名ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = Program.WorkFolder + "\\kkosserver\\wwwroot\\rig\\key.conf";
            string key = "";
            if (File.Exists(path))
            {
                string text = File.ReadAllText(path);
                key = text.Substring(text.LastIndexOf('=') + 1, text.Length - text.LastIndexOf('=')- 1);
            }

            if (string.IsNullOrEmpty(key))
            {
                MessageBox.Show("请填写Key后再进行矿机名修改", "提示");
                return;
            }

            if (dataGridView1.SelectedRows.Count != 1)
            {
                MessageBox.Show("请选中 1 项且仅选择一条数据进行矿机名修改！", "提示");
                return;
            }

            string id = dataGridView1.SelectedRows[0].Cells["id"].EditedFormattedValue.ToString();
            if (string.IsNullOrEmpty(id))
            {
                MessageBox.Show("当前行不可进行矿机名修改！", "提示");
                return;
            }
            ZRig rig = Data.Data.Rigs.FirstOrDefault(s => s.millID == id);
            FormUpdateName fm = new FormUpdateName(rig, key);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                // The new name is set locally only. The next successful Scan replaces RigName with
                // the minerName the rig reports.
                Models.ZRig model = Data.Data.Rigs.FirstOrDefault(s => s.millID == id);
                model.RigName = fm._name;
            }
        }
    }
}
