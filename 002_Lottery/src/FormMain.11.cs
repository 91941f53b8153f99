using System;
using System.Windows.Forms;

namespace Lottery
{
    // 导入与拍照 (placeholder until the participants issue is resolved)
    public partial class FormMain : System.Windows.Forms.Form
    {
        private void menuItem4_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void photoSnapMenuItem_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
