/*
 * Small progress window with a tip label above a 0–100 progress bar, laid out in code. The caller
 * shows it and pushes progress through setProcess. It has no title-bar buttons, so the caller is
 * responsible for closing it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lottery
{
    /// <summary>
    /// 带提示文字的进度条小窗口
    /// </summary>
    public class FormProcessWithTip : Form
    {
        private Label lblTip;
        private ProgressBar progressBar1;

        public FormProcessWithTip(string tip)
        {
            lblTip = new Label();
            lblTip.Text = tip;
            lblTip.Location = new Point(12, 12);
            lblTip.Size = new Size(356, 24);
            progressBar1 = new ProgressBar();
            progressBar1.Location = new Point(12, 44);
            progressBar1.Size = new Size(356, 24);
            Controls.Add(lblTip);
            Controls.Add(progressBar1);
            ClientSize = new Size(380, 80);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }

        //设置进度(百分比)，超出0~100的值取边界值
        public void setProcess(int percent)
        {
            // Clamping avoids the exception ProgressBar.Value throws outside its range, so 130
            // shows as 100 and -5 as 0. Refresh repaints at once for callers that keep the UI
            // thread busy.
            progressBar1.Value = System.Math.Max(0, System.Math.Min(100, percent));
            progressBar1.Refresh();
        }
    }
}
