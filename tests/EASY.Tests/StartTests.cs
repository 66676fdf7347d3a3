/*
 * Checks the main window around start and exit: what a restart loads back, the exit question, the
 * close image on hover, the printer choice and the about dialog. Several tests exit through
 * bunifuImageButton1 and then call Start again, so whatever is checked afterwards must have been
 * saved by the earlier form.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EASY.Tests
{
    /// <summary>Start, accessibility, about, the main window.</summary>
    public class StartTests : ProgramTest
    {
        [Fact]
        public void RestartLoadsReceiptsTakingsAndTheCatalogue()
        {
            Form1 form = Payer();
            // A catalogue entry keyed kava is created so its presence can be checked after the
            // restart.
            Ui.Field<Kategorie>(form, "kategorie").CreateTlacitko("kava", "oblibene", "Káva", "Káva", 45, DPH.DPH21, false);
            Sell(form, "121", Keys.Q);
            Issue(form);
            Printed(1);
            Ui.Run(() => Ui.Click(Ui.Get<Control>(form, "bunifuImageButton1")), Ui.OkOn("ukončit"));

            Form1 again = Start();
            Assert.Equal(121, Ui.Field<Pokladna>(again, "pokladna").VystaveneUctenky_Uctenka().Celkem);
            // After one sale, Trzby holds one entry at each nested level, and its items sum to the
            // 121 sold.
            Assert.Equal(121, Ui.Field<Trzby>(again, "trzby").Seznam.Single().Seznam.Single().Seznam.Sum(p => p.Cena));
            Assert.NotNull(Ui.Field<Kategorie>(again, "kategorie")["kava"]);
            // The loaded receipt is not put back on the preview, which keeps its placeholder
            // number.
            Assert.Equal("Číslo účtenky: KOD-pocet/cislo", Ui.Get<Label>(again, "uctenka_label10").Text);
        }

        [Fact]
        public void CloseAsksFirstAndHoverSwapsTheImage()
        {
            Form1 form = Start();
            Control close = Ui.Get<Control>(form, "bunifuImageButton1");
            // Declining the exit question keeps the form open.
            Ui.Run(() => Ui.Click(close), Ui.CancelOn("ukončit"));
            Assert.True(form.Visible);

            Ui.Run(() =>
            {
                PictureBox box = (PictureBox)close;
                System.Drawing.Image before = box.Image;
                // OnMouseEnter replaces the Image with a different instance.
                Ui.Call(close, "OnMouseEnter", System.EventArgs.Empty);
                Assert.NotSame(before, box.Image);
            });
            Ui.Run(() => Ui.Click(close), Ui.Ok);
            Assert.False(form.Visible);
        }

        [Fact]
        public void PrinterChoiceIsKeptAfterARestart()
        {
            Form1 form = Start();
            // checkBoxTisk in the button3 dialog sets Funkce.IsTisk, which a fresh Start reads
            // back.
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button3")), f => { Ui.Get<CheckBox>(f, "checkBoxTisk").Checked = true; Ui.Ok(f); });
            Ui.Run(() => Ui.Click(Ui.Get<Control>(form, "bunifuImageButton1")), Ui.Ok);
            Assert.True(Ui.Field<Funkce>(Start(), "funkce").IsTisk);
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            Form1 form = Start();
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button1")), f =>
            {
                Assert.IsType<About>(f);
                Assert.Contains("1.0.0", Ui.Get<Label>(f, "labelVersion").Text);
                Ui.Ok(f);
            });
        }
    }
}
