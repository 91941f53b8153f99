/*
 * Lets the user pick a screen size from a fixed list and switches the display to it by running
 * xrandr -s. The size seen before the switch is remembered only when xrandr exits with code 0.
 * RestoreRes runs xrandr again with that remembered size and clears _restoreResolution, so it
 * belongs only after a successful switch.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Lottery
{
    /// <summary>
    /// 屏幕尺寸不是 Resolution 支持的尺寸时列出支持的尺寸；确定后请主机显示切换 (xrandr -s 宽x高)，
    /// 切换成功则程序退出时 (FormMain_Disposed) 由 RestoreRes 切换回原尺寸
    /// </summary>
    public class FormResolution : Form
    {
        /// <summary>
        /// Public so code outside the dialog can decide whether RestoreRes is needed.
        /// </summary>
        public static bool _restoreResolution = false;
        private static string _oldResolution;
        //Resolution 构造函数中有界面背景的各尺寸
        private static readonly string[] _resolutions = { "800x600", "1024x768", "1280x720", "1280x800", "1280x1024", "1440x900", "1680x1050", "1920x1080" };
        private Label lblTip;
        private ListBox lbxResolution;
        private Button btnOk;
        private Button btnCancel;

        public FormResolution()
        {
            InitializeComponent();
            lblTip.Text = Properties.Resources.mbxSelectResolution;
            lbxResolution.Items.AddRange(_resolutions);
            lbxResolution.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormResolution));
            this.lblTip = new Label();
            this.lbxResolution = new ListBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            resources.ApplyResources(this.lblTip, "lblTip");
            resources.ApplyResources(this.lbxResolution, "lbxResolution");
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lblTip, this.lbxResolution, this.btnOk, this.btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            resources.ApplyResources(this, "$this");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Read before switching, so it is the original size, for example 1366x768.
            Size old = SystemInformation.PrimaryMonitorSize;
            if (switchResolution(lbxResolution.SelectedItem.ToString()))
            {
                // Stored in the same width-x-height form that xrandr -s expects.
                _oldResolution = old.Width + "x" + old.Height;
                _restoreResolution = true;
            }
            this.Close();
        }

        //程序退出时恢复原来的分辨率
        public static void RestoreRes()
        {
            // Relies on _oldResolution having been set by a successful btnOk_Click.
            switchResolution(_oldResolution);
            _restoreResolution = false;
        }

        //主机显示拒绝该尺寸或没有 xrandr 时返回 false
        private static bool switchResolution(string resolution)
        {
            ProcessStartInfo xrandr = new ProcessStartInfo("xrandr", "-s " + resolution);
            // Runs xrandr directly rather than through a shell; if it cannot be found,
            // Process.Start throws the Win32Exception caught below.
            xrandr.UseShellExecute = false;
            try
            {
                Process process = Process.Start(xrandr);
                // Blocks until xrandr finishes so that ExitCode is valid.
                process.WaitForExit();
                return process.ExitCode == 0;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false;
            }
        }
    }
}
