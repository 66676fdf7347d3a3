/*
 * Drives the main form through the receipt history. Six sales of 10 to 60 are issued, and the
 * tests then page, show, reprint, cancel, filter and clear the history list. Each test starts from
 * SixReceipts and reads the list back through Rows, so the checks follow the on-screen order of
 * the rows rather than the order of the child controls.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EASY.Tests
{
    /// <summary>Receipt history, cancelling an issued receipt, clearing the history.</summary>
    public class HistoryTests : ProgramTest
    {
        /// <summary>
        /// Sale i is for i*10, so the receipts carry 10, 20 and so on up to 60, and the newest is
        /// 60; F2 and button21 then open the history that the tests inspect.
        /// </summary>
        private Form1 SixReceipts()
        {
            Form1 form = Payer();
            for (int i = 1; i <= 6; i++)
            {
                Sell(form, (i * 10).ToString());
                Issue(form);
            }
            // All six receipt prints are taken here, before any test counts its own prints.
            Printed(6);
            Ui.Run(() => { Ui.Key(form, Keys.F2); Ui.Click(Ui.Get<Button>(form, "button21")); });
            return form;
        }

        /// <summary>
        /// Rows are ordered by Top because the order of panel22's child controls need not match
        /// their order on screen; each row's labelCelkem holds its total.
        /// </summary>
        private static string[] Rows(Form1 form) =>
            Ui.Get<Panel>(form, "panel22").Controls.Cast<Control>().OrderBy(c => c.Top).Select(c => Ui.Get<Label>(c, "labelCelkem").Text).ToArray();

        [Fact]
        public void HistoryPagesNewestFirstShowsAndReprintsAReceipt()
        {
            Form1 form = SixReceipts();
            Ui.Run(() => { Ui.Click(Ui.Get<Button>(form, "button22")); Ui.Click(Ui.Get<Button>(form, "button24")); Ui.Click(Ui.Get<Button>(form, "button21")); });
            // The list runs newest first, five to a page: of the six receipts, the first page
            // holds 60 down to 20, and label10 shows the count of 6.
            Assert.Equal(new[] { 60, 50, 40, 30, 20 }.Select(v => string.Format("{0:0.00} Kč", v)), Rows(form));
            Assert.Equal("6", Ui.Get<Label>(form, "label10").Text);

            // The next page holds only the oldest receipt, 10, and label11 reads 2; a second press
            // leaves it at 2, so paging stops at the last page.
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button16")));
            Assert.Equal(new[] { string.Format("{0:0.00} Kč", 10) }, Rows(form));
            Assert.Equal("2", Ui.Get<Label>(form, "label11").Text);
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button16")));
            Assert.Equal("2", Ui.Get<Label>(form, "label11").Text);

            Control row = Ui.Get<Panel>(form, "panel22").Controls[0];
            // Selecting the row and then button9 loads receipt P-1/1 into the preview with its
            // single item and reprints it with its total of 10.
            Ui.Run(() => { Ui.Click(row); Ui.Click(Ui.Get<Button>(form, "button9")); });
            Assert.Equal("Číslo účtenky: P-1/1", Ui.Get<Label>(form, "uctenka_label10").Text);
            Assert.Single(Ui.Get<Panel>(form, "panel9").Controls);
            HasAmount(Printed(1)[0], 10);

            // F1 returns the preview to the placeholder number and empties its items.
            Ui.Run(() => Ui.Key(form, Keys.F1));
            Assert.Equal("Číslo účtenky: KOD-pocet/cislo", Ui.Get<Label>(form, "uctenka_label10").Text);
            Assert.Empty(Ui.Get<Panel>(form, "panel9").Controls);

            // With a history receipt selected, a new sale of 50 starts a fresh receipt: the
            // placeholder number is back and the total is 50, not 10 plus 50.
            Ui.Run(() => { Ui.Key(form, Keys.F2); Ui.Click(Ui.Get<Button>(form, "button21")); Ui.Click(Ui.Get<Panel>(form, "panel22").Controls[0]); });
            Sell(form, "50");
            Assert.Equal("Číslo účtenky: KOD-pocet/cislo", Ui.Get<Label>(form, "uctenka_label10").Text);
            Assert.Equal(string.Format("{0:0.00} Kč", 50), Ui.Get<Label>(form, "uctenka_celkem").Text);
        }

        [Fact]
        public void CancelledReceiptLeavesTheTakingsAndShowsUnderItsFilter()
        {
            Form1 form = SixReceipts();
            // The topmost row is the newest receipt, 60.
            Control newest = Ui.Get<Panel>(form, "panel22").Controls.Cast<Control>().OrderBy(c => c.Top).First();
            // Declining the question leaves the receipt as it is; only the confirmed second
            // attempt cancels it, so the newest receipt in pokladna is marked and its row shows
            // STORNO.
            Ui.Run(() => Ui.Click(Ui.Get<Button>(newest, "buttonStorno")), Ui.CancelOn("stornovat"));
            Ui.Run(() => Ui.Click(Ui.Get<Button>(newest, "buttonStorno")), Ui.OkOn("stornovat"));
            Assert.True(Ui.Field<Pokladna>(form, "pokladna").VystaveneUctenky_Uctenka().IsStorno);
            Assert.Contains("STORNO", Ui.Get<Label>(newest, "labelStav").Text);

            // button23 narrows the list to cancelled receipts, leaving only the 60.
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button23")));
            Assert.Equal(new[] { string.Format("{0:0.00} Kč", 60) }, Rows(form));

            // The takings statement lists the cancelled 60 on its own line and counts only the
            // rest: 10+20+30+40+50 = 150 out of the 210 issued.
            Ui.Run(() => { Ui.Key(form, Keys.F3); Ui.Click(Ui.Get<Button>(form, "button11")); });
            string pdf = Printed(1)[0];
            Assert.Matches(@"Storno:\s+" + string.Format("{0:0.00}", 60), pdf);
            Assert.Matches(@"Tržba s DPH:\s+" + string.Format("{0:0.00}", 150), pdf);
        }

        [Fact]
        public void RecycleDropsTheShownListAfterAQuestion()
        {
            Form1 form = SixReceipts();
            Button recycle = Ui.Get<Button>(form, "button26");
            // Cancelling the question keeps all six receipts.
            Ui.Run(() => Ui.Click(recycle), Ui.Cancel);
            Assert.Equal(6, Ui.Field<Pokladna>(form, "pokladna").VystaveneUctenky_Count());

            // Confirming empties the list; a fresh Start that reads 0 shows the clearing is saved
            // and not only hidden.
            Ui.Run(() => Ui.Click(recycle), Ui.OkOn("smazat všechny vystavené účtenky"));
            Assert.Empty(Ui.Get<Panel>(form, "panel22").Controls);
            Ui.Run(() => { Ui.Click(Ui.Get<Button>(form, "button15")); Ui.Click(Ui.Get<Button>(form, "button16")); });
            Assert.Equal(0, Ui.Field<Pokladna>(Start(), "pokladna").VystaveneUctenky_Count());

            // A sale after the clearing is listed alone, and button21 is enabled for it.
            Sell(form, "70");
            Issue(form);
            Printed(1);
            Ui.Run(() => Ui.Key(form, Keys.F2));
            Assert.True(Ui.Get<Button>(form, "button21").Enabled);
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button21")));
            Assert.Equal(new[] { string.Format("{0:0.00} Kč", 70) }, Rows(form));
        }
    }
}
