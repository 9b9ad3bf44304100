/*
 * Controls helper processes only by process name. Start looks the name up in Global.Exes and
 * launches it unless a process of that name already runs. KillProcess ends every process with that
 * name, and CheckProcess needs both dhcpsrv and web. No process handle is kept, so the OS process
 * list is the only state.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace QuariNex.Process
{
    /// <summary>
    /// 按进程名启动、结束和检查 Global.Exes 中的服务程序
    /// </summary>
    public class ExeServices
    {
        /// <summary>
        /// 启动服务，已经在运行时不再启动
        /// </summary>
        public void Start(string name)
        {
            var exe = Global.Exes.FirstOrDefault(s => s.Name == name);
            // A name missing from Global.Exes is ignored without an error.
            if (exe == null || IsRunning(name)) return;
            // WorkingDirectory is joined to the name without a separator, so it must end in one:
            // "kkosserver\" plus "dhcpsrv" gives "kkosserver\dhcpsrv.exe".
            System.Diagnostics.Process.Start(new ProcessStartInfo
            {
                // GetFullPath 让 Mono（MONO_IOMAP）把 \ 换成 /，子进程的工作目录不经过这一映射
                FileName = Path.GetFullPath(exe.WorkingDirectory + name + ".exe"),
                Arguments = exe.Args,
                WorkingDirectory = Path.GetFullPath(exe.WorkingDirectory),
                UseShellExecute = false
            });
        }

        public void KillProcess(string name)
        {
            foreach (var process in System.Diagnostics.Process.GetProcessesByName(name))
            {
                // Kill failures, such as a process that already exited, are swallowed, and each
                // wait is capped at 3000 ms.
                try
                {
                    process.Kill();
                    process.WaitForExit(3000);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// 两个服务都在运行时为 true
        /// </summary>
        public bool CheckProcess()
        {
            return IsRunning(ExeMeta.dhcpsrv) && IsRunning(ExeMeta.web);
        }

        private static bool IsRunning(string name)
        {
            return System.Diagnostics.Process.GetProcessesByName(name).Length > 0;
        }
    }
}
