using System;
using System.Windows.Forms;

namespace Lottery
{
    // 帮助、链接、关于与在线升级 (placeholder until the help issue is resolved)
    public partial class FormMain : System.Windows.Forms.Form
    {
        private void menuItem6_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem22_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem11_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem35_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem31_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem32_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem16_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem17_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem_rec_BidAssist_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem_rec_TableArranger_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem34_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void menuItem20_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
    public class FormUserGuide : Form { public FormUserGuide(int index) { throw new NotImplementedException(); } }
    public class CommonLib { public static void visitHypelinkWithDefaultBrowser(string url) { throw new NotImplementedException(); } }
}
