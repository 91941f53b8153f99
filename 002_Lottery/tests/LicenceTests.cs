/*
 * Drives the registration window FormReg from the main menu and checks a licence refusal. Register
 * opens the modal window, types a code, presses OK and returns how many message boxes appeared.
 * The tests then read the saved regCode setting, or confirm that a code which is not a key stops a
 * prize choice before anyone is drawn.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lottery.Tests
{
    public class LicenceTests
    {
        /// <summary>Opens Register from the main menu; in its modal window types the code and presses OK, then closes
        /// the window; returns how many message boxes it showed (answered OK).</summary>
        private static int Register(FormMain form, string code)
        {
            // AnswerMessageBoxes wraps HandleWindow, so the boxes raised inside the modal window
            // are answered and counted too.
            return TestData.AnswerMessageBoxes(() => TestData.HandleWindow(() => TestData.Call(form, "menuItem21_Click", null, EventArgs.Empty), "FormReg", reg =>
            {
                TestData.Get<TextBox>(reg, "txtRegCode").Text = code;
                TestData.Call(reg, "btnOk_Click", null, EventArgs.Empty);
                reg.Close();
            }), DialogResult.OK).Count;
        }

        [Fact]
        public void RegisterSavesTheTypedCode()
        {
            using (TestData data = new TestData())
            {
                FormMain form = data.Start();
                Assert.Equal(0, Register(form, "0123abcd"));
                Assert.Equal("0123abcd", TestData.ReadSetting("regCode"));
                form.Close();
            }
        }

        [Fact]
        public void RegisterRefusesAnEmptyCode()
        {
            using (TestData data = new TestData())
            {
                FormMain form = data.Start();
                // A code of only spaces raises one box and leaves regCode at "none".
                Assert.Equal(1, Register(form, "  "));
                Assert.Equal("none", TestData.ReadSetting("regCode"));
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
                // A 544-character code is saved, but it is no key.
                Register(form, new string('7', 544));
                FormMain.lotteryTypeChoosed = "一等奖";
                try
                {
                    // Call goes through reflection, so the NotSupportedException from the handler
                    // arrives wrapped in a TargetInvocationException.
                    Exception e = Assert.Throws<TargetInvocationException>(() => TestData.Call(form, "FormTypeSel_OnClick", null, EventArgs.Empty));
                    Assert.IsType<NotSupportedException>(e.InnerException);
                }
                finally
                {
                    // Resets the static choice so it cannot leak into other tests.
                    FormMain.lotteryTypeChoosed = null;
                }
                // The refusal comes before any draw: nobody has a prize, and all 3 people are
                // still waiting.
                Assert.Equal(0L, data.Sql("select count(*) from users where lottery<>0"));
                Assert.Equal(3, TestData.Get<int>(form, "currNoLotteryNum"));
                form.Close();
            }
        }
    }
}
