/*
 * Registration dialog that shows the encrypted machine code read-only and accepts a registration
 * code, with controls placed through the add helper. Clicking OK trims the entered code, writes it
 * into the regCode text node of Settings.xml and closes; the dialog does not check the code
 * itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Lottery
{
    /// <summary>
    /// 注册窗口：显示本机代码，输入的注册码存入 Settings.xml 的 regCode，由各处校验判断
    /// </summary>
    public class FormReg : Form
    {
        private TextBox txtRegCode;

        public FormReg(FormMain mainForm)
        {
            add(new Label(), Properties.Resources.regMachineCode, 12, 15, 84, 20);
            // The machine code is the adapter address text after bsDPEncr, so it shows as Base64;
            // ReadOnly still allows copying it.
            add(new TextBox(), mainForm.bsDPEncr(new FS_GetMcieoe().getMcieoe()), 100, 12, 368, 24).ReadOnly = true;
            add(new Label(), Properties.Resources.regRegCode, 12, 47, 84, 20);
            txtRegCode = new TextBox();
            txtRegCode.Multiline = true;
            txtRegCode.ScrollBars = ScrollBars.Vertical;
            add(txtRegCode, string.Empty, 100, 44, 368, 90);
            // The OK button has no DialogResult, so the dialog stays open until btnOk_Click closes
            // it.
            add(new Button(), Properties.Resources.regOk, 312, 146, 75, 26).Click += new EventHandler(btnOk_Click);
            Button btnCancel = add(new Button(), Properties.Resources.regCancel, 393, 146, 75, 26);
            // With DialogResult set and CancelButton assigned, both the button and Esc close the
            // dialog without saving.
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            Text = Properties.Resources.regFormTitle;
            ClientSize = new Size(480, 184);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        /// <summary>
        /// Generic so callers keep the concrete control type for later settings, such as ReadOnly
        /// or Click.
        /// </summary>
        private T add<T>(T control, string text, int x, int y, int width, int height) where T : Control
        {
            control.Text = text;
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            Controls.Add(control);
            return control;
        }

        // 保存注册码，空的不保存
        private void btnOk_Click(object sender, EventArgs e)
        {
            string code = txtRegCode.Text.Trim();
            // Whitespace-only input counts as empty because of the Trim above.
            if (code == string.Empty)
            {
                MessageBox.Show(Properties.Resources.mbxEmptyRegCode);
                return;
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load("../../Settings.xml");
            // regCode must already contain text; an empty element has no text node, so Value is
            // set on null and throws.
            xdoc.SelectSingleNode("//settings/regCode/text()").Value = code;
            xdoc.Save("../../Settings.xml");
            Close();
        }

        // 隐藏的文字不解密
        public static string decryptPwd(string s)
        {
            // Always throws, whatever the input.
            throw new NotSupportedException(Properties.Resources.tipHiddenContent);
        }
    }
}
