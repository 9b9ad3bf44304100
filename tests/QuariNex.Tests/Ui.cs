/*
 * Base class for the UI tests. Each instance gets a fresh temp work folder, assigned to
 * Program.WorkFolder, and two 50 ms WinForms timers poll the open forms. One timer records and
 * answers every form that has a private msgbox_text field; the other hands visible modal dialogs
 * to the callbacks queued with OnDialog. The helpers reach private controls, fields and methods by
 * reflection, start external processes, and wait with Until, which pumps messages so the timers
 * keep firing while a test blocks. Parallel tests are disabled because Program.WorkFolder,
 * IsUpdating and the rig list are static. Dispose tears everything down.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuariNex.Tests
{
    /// <summary>
    /// Drives the program's windows as a person would: answers message boxes, fills and confirms the
    /// dialogs the program opens, and gives every test a fresh work folder.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        /// <summary>
        /// Texts of the message boxes in the order they appeared; tests index into this list or
        /// call Single on it.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The result given to every message box; Dispose resets it to OK.
        /// </summary>
        public DialogResult Answer = DialogResult.OK;
        /// <summary>
        /// Dialogs that were handed to an OnDialog callback; Dispose disposes them explicitly.
        /// </summary>
        private readonly List<Form> shown = new List<Form>();
        /// <summary>
        /// Main windows shown through Show; Dispose stops their UpThread and timer fields.
        /// </summary>
        private readonly List<Form> windows = new List<Form>();
        private readonly List<System.Diagnostics.Process> started = new List<System.Diagnostics.Process>();
        /// <summary>
        /// Two folders above the test binary; the stubs folder is found from here.
        /// </summary>
        protected static readonly string Root = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../");
        /// <summary>
        /// Pending pairs of dialog type and callback. Each pair is used once, and the earliest
        /// registered pair for a type wins.
        /// </summary>
        private readonly List<KeyValuePair<Type, Action<Form>>> dialogs = new List<KeyValuePair<Type, Action<Form>>>();
        // Two timers: Mono does not re-enter a timer's Tick, and a dialog's handler may show a message box.
        private readonly Timer boxes = new Timer { Interval = 50 };
        private readonly Timer forms = new Timer { Interval = 50 };
        protected readonly string Work;

        protected Ui()
        {
            // The "N" format gives 32 hex digits without dashes, so every instance gets its own
            // folder.
            Work = Path.Combine(Path.GetTempPath(), "quarinex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Work);
            Program.WorkFolder = Work;
            // No background scan unless a test asks for one.
            Scanning(false);
            boxes.Tick += AnswerBoxes;
            forms.Tick += RunDialogs;
            boxes.Start();
            forms.Start();
        }

        public void Dispose()
        {
            // Reset first so that any box raised while the windows close is accepted.
            Answer = DialogResult.OK;
            foreach (Form form in windows)
            {
                // The window's scan thread and config timer would go on into the next test.
                (Field(form, "UpThread") as System.Threading.Thread)?.Abort();
                (Field(form, "timer") as System.Timers.Timer)?.Stop();
            }
            // Copied to a list because closing a form removes it from OpenForms while the loop
            // runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            boxes.Stop();
            forms.Stop();
            // Disposed here, not by the finalizer, which under Mono lays out an owner that is gone.
            shown.ForEach(f => f.Dispose());
            // Only processes that are still running are killed; Process.Kill throws on one that
            // has already exited.
            foreach (var process in started.Where(p => !p.HasExited)) process.Kill();
            new Process.ExeServices().KillProcess("dhcpsrv");
            new Process.ExeServices().KillProcess("web");
            // Forces collection and waits for the finalizers, so they run now and not during the
            // next test.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Sets the private static IsUpdating flag on both form types: 0 when on is true, 1 when it
        /// is false. A missing field makes this throw NullReferenceException.
        /// </summary>
        protected static void Scanning(bool on)
        {
            foreach (var type in new[] { typeof(FormIndex), typeof(FormMain) })
            {
                type.GetField("IsUpdating", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, on ? 0 : 1);
            }
        }

        protected string Ini
        {
            // Path of the DHCP ini inside the work folder; Services writes it, and the tests edit
            // it.
            get { return Work + "/kkosserver/dhcpsrv.ini"; }
        }

        /// <summary>
        /// Shows one of the program's main windows.
        /// </summary>
        protected T Show<T>(T window) where T : Form
        {
            // The window is recorded before it is shown so Dispose reaches it. DoEvents then lets
            // the Load and Shown handlers run before the test continues.
            windows.Add(window);
            window.Show();
            Application.DoEvents();
            return window;
        }

        /// <summary>
        /// Runs act on the next dialog of type T that the program shows.
        /// </summary>
        protected void OnDialog<T>(Action<T> act) where T : Form
        {
            // Appended to the queue, so several callbacks for the same type run in the order they
            // were registered, one dialog each.
            dialogs.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        }

        private void AnswerBoxes(object sender, EventArgs e)
        {
            // A message box is recognised only by its non-public msgbox_text field on the runtime
            // type. Setting DialogResult on a modal form closes it.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                }
            }
        }

        private void RunDialogs(object sender, EventArgs e)
        {
            // Only visible modal forms are handled. The entry is removed before act runs, so a
            // dialog still open on a later tick is not handed to the same callback again.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
            {
                int index = dialogs.FindIndex(d => d.Key == form.GetType());
                if (index >= 0)
                {
                    var act = dialogs[index].Value;
                    dialogs.RemoveAt(index);
                    shown.Add(form);
                    act(form);
                }
            }
        }

        /// <summary>
        /// Starts a rig stand-in on ip with the given cards; returns its state file.
        /// </summary>
        protected string StartRig(string ip, string name, params string[] hashes)
        {
            string state = Work + "/" + ip + ".json";
            File.WriteAllText(state, "{\"ip\":\"" + ip + (name == null ? "" : "\",\"minerName\":\"" + name) + "\",\"millId\":\"M-" + ip + "\",\"key\":\"K-2\",\"uContent\":\"\",\"cards\":["
                + string.Join(",", hashes.Select((h, i) => "{\"gpuHash\":\"" + h + "\",\"temp\":\"6" + i + "\",\"fan\":\"7" + i + "\"}")) + "]}");
            Run("node", Root + "stubs/rig/rig.js " + state);
            // Tries port 22 for up to 10 s, giving each attempt 1 s. Task.Wait wraps refused
            // connections in AggregateException, which Until swallows. The result is ignored, so a
            // rig that never listens does not fail the test here.
            Until(() => new System.Net.Sockets.TcpClient().ConnectAsync(ip, 22).Wait(1000) , 10000);
            return state;
        }

        protected void UpdateServer()
        {
            Run("python3", "-m http.server 8765 --bind 127.0.0.1 --directory " + Root + "stubs/updates");
            Until(() => Data.DataManager.SendRequest(System.Text.Encoding.UTF8, "http://127.0.0.1:8765/netboot_app.txt") != "", 10000);
            Data.DataManager.SetSettingString("updateServer", "http://127.0.0.1:8765/");
            // With version 0 and the server pointed at the local port, any published version
            // counts as newer.
            Data.DataManager.SetSettingString("version", "0");
            Data.DataManager.SetSettingString("firstUse", "0");
        }

        protected void StopRig(string state)
        {
            // Finds the node process whose arguments end with the state path. WaitForExit makes
            // sure it has gone before the test goes on.
            var rig = started.First(p => p.StartInfo.Arguments.EndsWith(state));
            rig.Kill();
            rig.WaitForExit();
        }

        protected System.Diagnostics.Process Run(string file, string args)
        {
            // UseShellExecute is false, so the file is started directly as an executable. The
            // process is tracked so Dispose can kill it.
            var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(file, args) { UseShellExecute = false });
            started.Add(process);
            return process;
        }

        /// <summary>
        /// Copies the dhcpsrv.exe and web.exe stand-ins into the work folder and writes the DHCP values.
        /// </summary>
        protected void Services()
        {
            Directory.CreateDirectory(Work + "/kkosserver");
            foreach (var exe in new[] { "dhcpsrv.exe", "web.exe" })
            {
                // File.Copy throws if the target exists, so Services can be called only once per
                // test.
                File.Copy(AppDomain.CurrentDomain.BaseDirectory + "/kkosserver/" + exe, Work + "/kkosserver/" + exe);
            }
            File.WriteAllText(Ini, "[SETTINGS]\nIPPOOL_1=127.0.0.2,3\n[GENERAL]\nROUTER_0=127.0.0.1\nDNS_0=127.0.0.1\nDNS_1=127.0.0.1\n");
        }

        /// <summary>
        /// Pumps the window messages until cond holds; false after ms.
        /// </summary>
        protected static bool Until(Func<bool> cond, int ms)
        {
            // cond is checked before the first sleep, so a condition that is already true returns
            // at once, and ms ≤ 0 returns false without calling cond. Only AggregateException is
            // swallowed; any other exception from cond escapes.
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                try
                {
                    if (cond()) return true;
                }
                catch (AggregateException)
                {
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return false;
        }

        private static object Field(object form, string name)
        {
            // Searches the runtime type for public or non-public instance fields and returns null
            // when none matches.
            var field = form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return field == null ? null : field.GetValue(form);
        }

        protected static void Select(FormIndex form, params string[] ips)
        {
            var grid = Get<DataGridView>(form, "dataGridView1");
            // Every row's selection is set from its "IP地址" cell, so rows whose IP is not listed
            // end up unselected.
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Selected = ips.Contains(row.Cells["IP地址"].Value as string);
            }
        }

        protected static void Call(object form, string handler, params object[] args)
        {
            // Finds a non-public instance method by name. Exceptions thrown inside it arrive
            // wrapped in TargetInvocationException.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        public static T Get<T>(object form, string name)
        {
            // A missing field gives null, which the cast turns into null for reference types.
            return (T)Field(form, name);
        }

        public static void Set(Form form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        public static void Click(Form form, string button)
        {
            // Button.PerformClick raises Click only when the button can be selected, which needs a
            // visible form, so a hidden dialog is shown first.
            if (!form.Visible) form.Show();
            Get<Button>(form, button).PerformClick();
        }

        public static void Choose(Form form, string combo, string item)
        {
            // Selects the item in the named combo box.
            Get<ComboBox>(form, combo).SelectedItem = item;
        }
    }
}
