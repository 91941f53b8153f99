/*
 * Checks that starting the main window counts undrawn and drawn participants, orders its undrawn
 * list, and sums the prize totals into the draw total.
 */
using Xunit;

namespace Lottery.Tests
{
    public class StartupTests
    {
        [Fact]
        public void StartLoadsUndrawnAndDrawnParticipantsAndTheDrawTotal()
        {
            using (TestData data = new TestData())
            {
                data.People(3, "一等奖", 1, 1, "二等奖", 1, 2);
                data.Sql("update users set lottery=2 where id='2'");
                FormMain form = data.Start();
                Assert.Equal(2, TestData.Get<int>(form, "currNoLotteryNum"));
                Assert.Equal(1, TestData.Get<int>(form, "totalLotteried"));
                Assert.Equal(3, form._totalNeedLotteryNum);
                // Undrawn ids 1 and 3 come first, then the drawn id 2.
                Assert.Equal(new[] { "1", "3", "2" }, form.noLotteryList);
                form.Close();
            }
        }
    }
}
