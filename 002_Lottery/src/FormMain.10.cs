using System;
using System.Windows.Forms;

namespace Lottery
{
    // 抽奖结果与红名单 (placeholder until the results issue is resolved)
    public partial class FormMain : System.Windows.Forms.Form
    {
        public void menuItem5_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void resetRedList() { throw new NotImplementedException(); }
        public void clearRedList() { throw new NotImplementedException(); }
    }
    public class FormViewWinners : Form { public FormViewWinners() { throw new NotImplementedException(); } }
    public class FormSetRedList : Form { public FormSetRedList(FormMain f) { throw new NotImplementedException(); } }
}
