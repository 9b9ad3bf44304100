// Stand-in for dhcpsrv.exe, the DHCP server host program the app starts from kkosserver\
// (" -runapp") and later kills by process name: it serves no DHCP, it only runs until killed.
using System.Threading;

class DhcpSrv
{
    static void Main(string[] args)
    {
        Thread.Sleep(Timeout.Infinite);
    }
}
