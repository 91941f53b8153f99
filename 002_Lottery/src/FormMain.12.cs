using System;
using System.Windows.Forms;

namespace Lottery
{
    // 算法测试与比较 (placeholder until the algorithm issue is resolved)
    public partial class FormMain : System.Windows.Forms.Form
    {
        public bool isNumber(string s) { throw new NotImplementedException(); }
        public void getTestLottery(int rounds, int algo) { throw new NotImplementedException(); }
        public void displayTestDetail(int rounds, DataGridView grid) { throw new NotImplementedException(); }
        public string displayTestStatic(int rounds) { throw new NotImplementedException(); }
        private void menuItem27_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
