using System;
using System.Windows.Forms;

namespace Lottery
{
    // 设置窗口、导入与拍照 (placeholder until the setup and participants issues are resolved)
    public partial class FormMain : System.Windows.Forms.Form
    {
        private void menuItem4_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void photoSnapMenuItem_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
    public class FormSetLotType : Form { public FormSetLotType(int totalPeople, FormMain f) { throw new NotImplementedException(); } }
    public class FormSetLotParticipator : Form { public FormSetLotParticipator(FormMain f) { throw new NotImplementedException(); } }
    public class FormResolution : Form { public static bool _restoreResolution = false; public static void RestoreRes() { throw new NotImplementedException(); } }
}
