/*
 * Prints monthly takings statements from the main form: button11 after button12 for this month,
 * button13 for last month, and the button25 list for a chosen month. Sales reach the takings
 * either through an issued receipt or directly through Trzby.VlozZaznam, so a past month can hold
 * entries. A month with nothing in it only brings up a message naming nemá tržbu.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EASY.Tests
{
    /// <summary>Takings.</summary>
    public class TakingsTests : ProgramTest
    {
        [Fact]
        public void ThisMonthPrintsItsTakingsAndAnEmptyMonthOnlyAMessage()
        {
            Form1 form = Payer();
            // Nothing has been sold yet, so only the message appears.
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button11")), Ui.OkOn("nemá tržbu"));
            Sell(form, "121", Keys.Q);
            Issue(form);
            // The receipt's own print is taken first, so the next print is the statement.
            Printed(1);
            Ui.Run(() => { Ui.Click(Ui.Get<Button>(form, "button12")); Ui.Click(Ui.Get<Button>(form, "button11")); });
            string pdf = Printed(1)[0];
            Assert.Matches(@"Tržba s DPH:\s+" + string.Format("{0:0.00}", 121), pdf);
            // 121 at 21% gives a base of 100; the Doklad pattern allows extra characters after the
            // word and expects a single receipt.
            Assert.Matches(@"Základ 21%:\s+" + string.Format("{0:0.00}", 100), pdf);
            Assert.Matches(@"Doklad\S*\s?:\s+1\b", pdf);
        }

        [Fact]
        public void LastMonthPrintsItsOwnStatement()
        {
            Form1 form = Payer();
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button13")), Ui.OkOn("nemá tržbu"));
            DateTime last = DateTime.Now.AddMonths(-1);
            Trzby trzby = Ui.Field<Trzby>(form, "trzby");
            // VlozZaznam adds 242 to last month, and PocetUctenekIncrease adds one receipt to it.
            trzby.VlozZaznam(last, 242, "", "", DPH.DPH21, 0);
            trzby.PocetUctenekIncrease(last);
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button13")));
            string pdf = Printed(1)[0];
            // The period runs from day 1 to the month's last day, with no zero padding; for a
            // 30-day month the end reads 30 followed by the month and year.
            Assert.Contains("1." + last.Month + "." + last.Year + " - " + DateTime.DaysInMonth(last.Year, last.Month) + "." + last.Month + "." + last.Year, pdf);
            Assert.Matches(@"Tržba s DPH:\s+" + string.Format("{0:0.00}", 242), pdf);
        }

        [Fact]
        public void MonthListPrintsTheChosenMonth()
        {
            Form1 form = Payer();
            DateTime last = DateTime.Now.AddMonths(-1);
            Trzby trzby = Ui.Field<Trzby>(form, "trzby");
            trzby.VlozZaznam(last, 80, "", "", DPH.NUL, 0);
            trzby.VlozZaznam(DateTime.Now, 30, "", "", DPH.NUL, 0);
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button25")), f =>
            {
                ListBox months = Ui.Get<ListBox>(f, "listBoxMesice");
                // Months are listed newest first in MM/yyyy form, so index 1 is last month with
                // its 80.
                Assert.Equal(new[] { DateTime.Now.ToString("MM/yyyy"), last.ToString("MM/yyyy") }, months.Items.Cast<object>().Select(o => o.ToString()));
                months.SelectedIndex = 1;
                Assert.Contains(string.Format("{0:0.00}", 80), Ui.Get<Label>(f, "labelTrzba").Text);
                Ui.Click(Ui.Get<Button>(f, "buttonTisk"));
                Ui.Click(Ui.Get<Button>(f, "buttonZavrit"));
            });
            string pdf = Printed(1)[0];
            Assert.Contains("1." + last.Month + "." + last.Year, pdf);
            Assert.Matches(@"Tržba s DPH:\s+" + string.Format("{0:0.00}", 80), pdf);
        }
    }
}
