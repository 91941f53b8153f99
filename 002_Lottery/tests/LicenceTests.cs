using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Lottery.Tests
{
    public class LicenceTests
    {
        private static string RegCode()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("../../Settings.xml");
            return doc.SelectSingleNode("//settings/regCode").InnerText;
        }

        /// <summary>Opens Register from the main menu; while its modal window is up, types the code and presses OK,
        /// closing any message box it shows (counted) and then the window itself.</summary>
        private static int Register(FormMain form, string code)
        {
            int boxes = 0, step = 0;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                Form box = null, reg = null;
                foreach (Form open in Application.OpenForms)
                    if (open.GetType().Name == "MessageBoxForm") box = open;
                    else if (open is FormReg) reg = open;
                if (box != null) { boxes++; box.Close(); }
                else if (reg != null && step++ == 0)
                {
                    TestData.Get<TextBox>(reg, "txtRegCode").Text = code;
                    // after this tick, so that the timer ticks again under a message box
                    reg.BeginInvoke((MethodInvoker)delegate { TestData.Call(reg, "btnOk_Click", null, EventArgs.Empty); });
                }
                else if (reg != null) reg.Close();
            };
            timer.Start();
            TestData.Call(form, "menuItem21_Click", null, EventArgs.Empty);
            timer.Dispose();
            return boxes;
        }

        [Fact]
        public void RegisterSavesTheTypedCode()
        {
            using (TestData data = new TestData())
            {
                FormMain form = data.Start();
                Assert.Equal(0, Register(form, "0123abcd"));
                Assert.Equal("0123abcd", RegCode());
                form.Close();
            }
        }

        [Fact]
        public void RegisterRefusesAnEmptyCode()
        {
            using (TestData data = new TestData())
            {
                FormMain form = data.Start();
                Assert.Equal(1, Register(form, "  "));
                Assert.Equal("none", RegCode());
                form.Close();
            }
        }

        [Fact]
        public void ManualPrizeChoiceRefusesACodeThatIsNoKey()
        {
            using (TestData data = new TestData())
            {
                data.People(3, "一等奖", 1, 1);
                FormMain form = data.Start();
                Register(form, new string('7', 544));
                FormMain.lotteryTypeChoosed = "一等奖";
                try
                {
                    Exception e = Assert.Throws<TargetInvocationException>(() => TestData.Call(form, "FormTypeSel_OnClick", null, EventArgs.Empty));
                    Assert.IsType<NotSupportedException>(e.InnerException);
                }
                finally
                {
                    FormMain.lotteryTypeChoosed = null;
                }
                Assert.Equal(0L, data.Sql("select count(*) from users where lottery<>0"));
                Assert.Equal(3, TestData.Get<int>(form, "currNoLotteryNum"));
                form.Close();
            }
        }
    }
}
