using System.Drawing;
using System.Windows.Forms;

namespace Lottery
{
    /// <summary>
    /// 用户提示对话框，内容由 FormMain.showTips 填入
    /// </summary>
    public class FormTip : Form
    {
        public TextBox txtContent;

        public FormTip()
        {
            txtContent = new TextBox();
            txtContent.Multiline = true;
            txtContent.ReadOnly = true;
            txtContent.Dock = DockStyle.Fill;
            txtContent.ScrollBars = ScrollBars.Vertical;
            Controls.Add(txtContent);
            Text = Properties.Resources.tipTitleMessageBox;
            ClientSize = new Size(400, 200);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
        }
    }
}
