/*
 * Covers selling by typed price on the main form. Keys build the price on textBoxDisplay3, a rate
 * key such as Q attaches VAT, and F12 or Issue turns the items held in the receipt field into a
 * printed, recorded receipt. The tests read the form's private receipt list, pokladna and trzby
 * directly, so they check state as well as the screen. Most tests start from Payer; one starts
 * from Start to see what happens with incomplete settings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EASY.Tests
{
    /// <summary>Keyed sale, removing an item and cancelling the receipt, issuing.</summary>
    public class KeyedSaleTests : ProgramTest
    {
        [Fact]
        public void IssuedReceiptPrintsItsAmountsAndVat()
        {
            Form1 form = Payer();
            // 121 at the Q rate splits into a base of 100 and VAT of 21; 50 is confirmed as an
            // item without VAT, so the total is 121+50 = 171.
            Sell(form, "121", Keys.Q);
            Sell(form, "50", Keys.None, Ui.OkOn("bez DPH"));
            Ui.Run(() => Ui.Key(form, Keys.F12), Ui.OkOn("vystavit"));

            string pdf = Printed(1)[0];
            HasAmount(pdf, 121);
            HasAmount(pdf, 100);
            HasAmount(pdf, 21);
            HasAmount(pdf, 50);
            HasAmount(pdf, 171);
            // Issuing empties the receipt list and records exactly one receipt.
            Assert.Equal(0, Ui.Field<List<OnReceipt>>(form, "receipt").Count);
            Assert.Equal(1, Ui.Field<Pokladna>(form, "pokladna").VystaveneUctenky_Count());
        }

        [Fact]
        public void EmptyReceiptOnlyGetsAMessage()
        {
            Form1 form = Payer();
            // An empty receipt is not recorded, not added to the takings and not printed.
            Issue(form, Ui.OkOn("Prázdná účtenka"));
            Assert.Equal(0, Ui.Field<Pokladna>(form, "pokladna").VystaveneUctenky_Count());
            Assert.Empty(Ui.Field<Trzby>(form, "trzby").Seznam);
            NothingPrinted();
        }

        [Fact]
        public void PriceTakesEightDigitsAndShowsTheTaxLive()
        {
            Form1 form = Payer();
            TextBox display = Ui.Get<TextBox>(form, "textBoxDisplay3");
            Ui.Run(() =>
            {
                // Nine digits are typed but the display keeps eight: the ninth is dropped, not
                // shifted in.
                Ui.Keys(form, "123456789");
                Assert.Equal("12345678", display.Text);
                Ui.Key(form, Keys.Back);
                Assert.Equal("1234567", display.Text);
                Ui.Key(form, Keys.Escape);
                // 121 with Q shows 21.00 Kč of tax, since 121 includes 21% VAT on a base of 100; a
                // further digit still extends the price, to 1215.
                Ui.Keys(form, "121");
                Ui.Key(form, Keys.Q);
                Assert.Equal(string.Format("{0:0.00}", 21.0) + " Kč", Ui.Get<Label>(form, "DphLabel").Text);
                Ui.Click(Ui.Get<Button>(form, "D5"));
                Assert.Equal("1215", display.Text);
                // Escape resets the display to 0 and clears the tax label.
                Ui.Key(form, Keys.Escape);
                Assert.Equal("0", display.Text);
                Assert.Equal("", Ui.Get<Label>(form, "DphLabel").Text);
            });
        }

        [Fact]
        public void RatesNeedAVatPayerAndTheTotalHasALimit()
        {
            Form1 form = Payer();
            Ui.Field<Settings>(form, "settingsUSE").PLATCEDPH = false;
            // With PLATCEDPH off, a rate key only brings up a message.
            Ui.Run(() => Ui.Key(form, Keys.Q), Ui.OkOn("plátci DPH"));

            // 99,999,999 is accepted, but adding 1 more is refused, so the receipt keeps a single
            // item.
            Sell(form, "99999999");
            Sell(form, "1", Keys.None, Ui.OkOn("limit"));
            Assert.Single(Ui.Field<List<OnReceipt>>(form, "receipt"));
        }

        [Fact]
        public void IncompleteSettingsOpenTheSettingsInsteadOfAdding()
        {
            Form1 form = Start();
            // From Start, with the settings incomplete, a sale opens Nastaveni; once that is
            // cancelled, nothing is added.
            Sell(form, "10", Keys.None, f => { Assert.IsType<Nastaveni>(f); Ui.Cancel(f); });
            Assert.Empty(Ui.Field<List<OnReceipt>>(form, "receipt"));
        }

        [Fact]
        public void ItemTextComesFromTheTextDialog()
        {
            Form1 form = Payer();
            // Text typed in the F4 dialog names the next item.
            Ui.Run(() => Ui.Key(form, Keys.F4), f => { Ui.Get<TextBox>(f, "textBoxText").Text = "Káva"; Ui.Ok(f); });
            Sell(form, "45");
            Assert.Equal("Káva", Ui.Field<List<OnReceipt>>(form, "receipt")[0].Text);

            // After the button27 dialog is cancelled, the next item falls back to Bez názvu.
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button27")), Ui.Cancel);
            Sell(form, "5");
            Assert.Equal("Bez názvu", Ui.Field<List<OnReceipt>>(form, "receipt")[1].Text);
        }

        [Fact]
        public void ClickedItemIsRemovedAndDeleteCancelsTheReceipt()
        {
            Form1 form = Payer();
            Sell(form, "10");
            Sell(form, "20");
            Sell(form, "30");
            Panel items = Ui.Get<Panel>(form, "panel9");
            // Item controls in panel9 are named by position, so "1" is the second item, 20;
            // clicking its panel1 removes it and leaves 10 and 30.
            Ui.Run(() => Ui.MouseClick(items.Controls.Find("1", false)[0].Controls.Find("panel1", false)[0]), Ui.OkOn("odebrána"));
            Assert.Equal(new double[] { 10, 30 }, Ui.Field<List<OnReceipt>>(form, "receipt").Select(i => i.Cena));

            // Delete asks first: declining keeps both items, while confirming the button6 question
            // clears the list and panel9.
            Ui.Run(() => Ui.Key(form, Keys.Delete), Ui.Cancel);
            Assert.Equal(2, Ui.Field<List<OnReceipt>>(form, "receipt").Count);
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button6")), Ui.Ok);
            Assert.Empty(Ui.Field<List<OnReceipt>>(form, "receipt"));
            Assert.Empty(items.Controls);
        }
    }
}
