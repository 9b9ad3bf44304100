// Stand-in for IPAddressControlLib (the IPv4 address box the dialogs use), which no package
// registry serves: a plain text box that holds an address as its Text.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
    }
}
