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
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        private readonly List<KeyValuePair<Type, Action<Form>>> dialogs = new List<KeyValuePair<Type, Action<Form>>>();
        private readonly Timer timer = new Timer { Interval = 50 };
        protected readonly string Work;

        protected Ui()
        {
            Work = Path.Combine(Path.GetTempPath(), "quarinex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Work);
            Program.WorkFolder = Work;
            timer.Tick += Tick;
            timer.Start();
        }

        public void Dispose()
        {
            Answer = DialogResult.OK;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            timer.Stop();
        }

        protected string Ini
        {
            get { return Work + "/kkosserver/dhcpsrv.ini"; }
        }

        /// <summary>
        /// Runs act on the next dialog of type T that the program shows.
        /// </summary>
        protected void OnDialog<T>(Action<T> act) where T : Form
        {
            dialogs.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                    continue;
                }
                int index = dialogs.FindIndex(d => d.Key == form.GetType());
                if (index >= 0 && form.Modal)
                {
                    var act = dialogs[index].Value;
                    dialogs.RemoveAt(index);
                    act(form);
                }
            }
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static void Set(Form form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        public static void Click(Form form, string button)
        {
            if (!form.Visible) form.Show();
            Get<Button>(form, button).PerformClick();
        }

        public static void Choose(Form form, string combo, string item)
        {
            Get<ComboBox>(form, combo).SelectedItem = item;
        }
    }
}
