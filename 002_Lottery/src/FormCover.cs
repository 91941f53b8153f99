/*
 * Borderless splash form without a control box that shows one progress bar; other code can move
 * the bar through the public progressBar1 field, which starts at 5.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;
using Microsoft.VisualBasic;
using Lottery.Properties;

namespace Lottery
{
    public class FormCover : Form
    {
        public ProgressBar progressBar1;
        private System.ComponentModel.Container components = null;

        public FormCover()
        {

            InitializeComponent();

            // Scaling is switched off after InitializeComponent so the sizes and positions applied
            // from resources are used as laid out.
            this.AutoScaleMode = AutoScaleMode.None;
            Application.EnableVisualStyles();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCover));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.AccessibleDescription = null;
            this.progressBar1.AccessibleName = null;
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.BackgroundImage = null;
            this.progressBar1.Font = null;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Value = 5;
            // 
            // FormCover
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "FormCover";
            this.ResumeLayout(false);
        }

    }
}
