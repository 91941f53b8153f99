// Stands in for the maker's patcher updatePatch.exe, which Program starts after the main window has closed when the
// user agreed to an online upgrade. The real one fetches and installs the new version from the maker's update
// server, which cannot be had; this one only tells the user so and ends. Built by Lottery.csproj with Mono's mcs as
// updatePatch.exe next to Lottery.exe (it is not part of Lottery.exe).
using System;
using System.Windows.Forms;

namespace updatePatch
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            MessageBox.Show("本机无法获取升级包，程序未做任何更改。", "在线升级");
        }
    }
}
