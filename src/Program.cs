/*
 * Runs a Windows Forms app and provides a ListView sorter. Main first installs handlers for
 * UI-thread and app-domain exceptions, then starts FormMain when the first argument is "main" and
 * FormIndex otherwise. Both handlers build a message led by the "version" setting from
 * DataManager, log it through the shared log4net logger, and show a generic error box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using QuariNex.Data;

namespace QuariNex
{
    public class MySorter : IComparer<ListViewItem>
    {
        public SortOrder SortOrder = SortOrder.None;
        public int ColumnIndex = -1;

        /// <summary>
        /// Compares the two items by the text of column ColumnIndex; "10" sorts before "9" because
        /// the comparison is on text, not numbers. Descending swaps the operands. With SortOrder
        /// None or a column outside x's subitems, every pair is equal (0).
        /// </summary>
        public int Compare(ListViewItem x, ListViewItem y)
        {
            ListViewItem i = x;
            ListViewItem j = y;
            if (SortOrder == SortOrder.Ascending && ColumnIndex >= 0 && ColumnIndex < i.SubItems.Count)
            {
                string iText = i.SubItems[ColumnIndex].Text;
                string jText = j.SubItems[ColumnIndex].Text;

                return iText.CompareTo(jText);
            }
            else if (SortOrder == SortOrder.Descending && ColumnIndex >= 0 && ColumnIndex < i.SubItems.Count)
            {
                string iText = i.SubItems[ColumnIndex].Text;
                string jText = j.SubItems[ColumnIndex].Text;

                return jText.CompareTo(iText);
            }

            return 0;
        }
    }

    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Sends UI-thread exceptions to Application.ThreadException instead of ending the app.
            // This has to be set before any form or control is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            // Covers exceptions thrown on threads other than the UI thread, which ThreadException
            // does not see.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 参数 main 打开 FormMain
            Application.Run(args.Length > 0 && args[0] == "main" ? (Form)new FormMain() : new FormIndex());
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string strVer = DataManager.GetSettingString("version");
            string strMessage = "版本号：" + strVer + "\r\n" + "出现应用程序未处理的异常："
                + DateTime.Now + "\r\n";
            Exception ex = e.Exception;
            if (ex != null)
            {
                strMessage += string.Format("异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
                ex.GetType().Name, ex.Message, ex.StackTrace);
            }
            else
            {
                // Replaces the whole message, so the version line is not logged in this case.
                strMessage = string.Format("应用程序线程错误:{0}", e.ToString());
            }

            log.Error(strMessage);

            MessageBox.Show("发生错误，请查看程序日志！", "提示");
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string strVer = DataManager.GetSettingString("version");

            Exception ex = e.ExceptionObject as Exception;
            string strMessage = "版本号：" + strVer + "\r\n" + "出现应用程序未处理的异常："
                + DateTime.Now + "\r\n";
            if (ex != null)
            {
                strMessage = string.Format(strMessage + "Application UnhandledException:{0};\n\r堆栈信息:{1}", ex.Message, ex.StackTrace);
            }
            else
            {
                strMessage = string.Format("Application UnhandledError:{0}", e);
            }

            log.Error(strMessage);
            MessageBox.Show("发生错误，请查看程序日志！", "提示");
        }

        /// <summary>
        /// Creates a logger named after the Program type. It is shared by both handlers.
        /// </summary>
        private static ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Captures the current directory when Program's static fields initialize, before Main
        /// runs.
        /// </summary>
        public static string WorkFolder = Environment.CurrentDirectory;
    }
}
