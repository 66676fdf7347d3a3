using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EASY.Tests
{
    /// <summary>Category buttons and category management.</summary>
    public class CategoryTests : ProgramTest
    {
        private static Button Plus(Form1 form) => (Button)Ui.Get<Panel>(form, "panel15").Controls.Find("ADDTLACITKO", false)[0];

        private static void NewButton(Form1 form, string id, string cena, int sazba, bool kalkulacka, params System.Action<Form>[] after)
        {
            Ui.Run(() => Ui.Click(Plus(form)), new System.Action<Form>[] { f =>
            {
                Ui.Get<TextBox>(f, "textBoxID").Text = id;
                Ui.Get<TextBox>(f, "textBoxNazev").Text = id;
                Ui.Get<TextBox>(f, "textBoxNazevPolozky").Text = "Položka " + id;
                Ui.Get<TextBox>(f, "textBoxCena").Text = cena;
                Ui.Get<ComboBox>(f, "comboBoxSazba").SelectedIndex = sazba;
                Ui.Get<CheckBox>(f, "checkBoxKalkulacka").Checked = kalkulacka;
                Ui.Ok(f);
                if (f.Visible) Ui.Cancel(f);
            } }.Concat(after).ToArray());
        }

        [Fact]
        public void PlusCreatesAButtonThatAddsItsItem()
        {
            Form1 form = Payer();
            Ui.Run(() => Ui.Key(form, Keys.F1));
            Assert.Equal("Oblíbené", Ui.Get<Label>(form, "label_kategorie").Text);
            NewButton(form, "kava", "45", 0, false, Ui.OkOn("vytvořeno"));
            NewButton(form, "kava", "50", 0, false, Ui.OkOn("již existuje"));
            NewButton(form, "caj", "", 3, false, Ui.OkOn("cenu"));

            Button kava = (Button)Ui.Get<Panel>(form, "panel15").Controls.Find("kava", false).Single();
            Ui.Run(() => Ui.Click(kava));
            OnReceipt item = Ui.Field<List<OnReceipt>>(form, "receipt").Single();
            Assert.Equal(45, item.Cena);
            Assert.Equal(DPH.DPH21, item.Sazba);
            Assert.Equal("Položka kava", item.Text);
            Assert.Equal("oblibene", item.IDKategorie);

            Ui.Field<Settings>(form, "settingsUSE").PLATCEDPH = false;
            Ui.Run(() => Ui.Click(kava), Ui.OkOn("plátce DPH"));
            Assert.Single(Ui.Field<List<OnReceipt>>(form, "receipt"));
        }

        [Fact]
        public void CalculatorButtonTakesTheCalculatedPriceAndItsLimit()
        {
            Form1 form = Payer();
            Ui.Run(() => Ui.Key(form, Keys.F1));
            NewButton(form, "vaha", "1", 3, true, Ui.OkOn("vytvořeno"));
            Button vaha = (Button)Ui.Get<Panel>(form, "panel15").Controls.Find("vaha", false).Single();

            System.Action<Form> keyIn(string keys) => f =>
            {
                foreach (string k in keys.Split(' ')) Ui.Click(Ui.Get<Button>(f, k));
                Ui.Ok(f);
            };
            Ui.Run(() => Ui.Click(vaha), keyIn("button1 button2 buttonKrat button3 buttonRovno"));
            Assert.Equal(36, Ui.Field<List<OnReceipt>>(form, "receipt").Single().Cena);

            Ui.Run(() => Ui.Click(vaha), f => { Ui.Click(Ui.Get<Button>(f, "buttonMinus")); Ui.Click(Ui.Get<Button>(f, "button5")); Ui.Ok(f); Ui.Cancel(f); }, Ui.OkOn("kladnou"));

            // The limit applies to the price the calculator gives, not to the button's price.
            Ui.Run(() => Ui.Click(vaha), keyIn("button9 button9 button9 button9 button9 button9 button9 button9 button9"), Ui.OkOn("limit"));
            Assert.Single(Ui.Field<List<OnReceipt>>(form, "receipt"));
        }

        [Fact]
        public void ButtonsOfACategoryStandThreeToARow()
        {
            Form1 form = Payer();
            Kategorie kategorie = Ui.Field<Kategorie>(form, "kategorie");
            kategorie.CreateKategorie("napoje", "Nápoje", Color.Black, Color.White);
            kategorie.CreateTlacitko("a", "oblibene", "a", "a", 1, DPH.NUL, false);
            for (int i = 1; i <= 4; i++)
                kategorie.CreateTlacitko("n" + i, "napoje", "n" + i, "n" + i, 1, DPH.NUL, false);
            kategorie.OznacitKategorii("napoje");
            Ui.Run(() => Ui.Key(form, Keys.F1));

            Panel panel = Ui.Get<Panel>(form, "panel15");
            Point[] places = Enumerable.Range(1, 4).Select(i => panel.Controls.Find("n" + i, false).Single().Location).ToArray();
            Assert.Equal(new[] { 5, 122, 239, 5 }, places.Select(p => p.X));
            Assert.Equal(new[] { 5, 5, 5, 67 }, places.Select(p => p.Y));
            Assert.True(Plus(form).Top > places[3].Y);
        }

        [Fact]
        public void ManagementCreatesTagsMarksEditsAndDeletes()
        {
            Form1 form = Payer();
            Kategorie kategorie = Ui.Field<Kategorie>(form, "kategorie");
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button10")), f =>
            {
                Ui.Get<TextBox>(f, "textBoxKategorieID").Text = "napoje";
                Ui.Get<TextBox>(f, "textBoxKategorieNazev").Text = "Nápoje";
                Ui.Get<NumericUpDown>(f, "numericStitek").Value = 3;
                Ui.Click(Ui.Get<Button>(f, "buttonKategorieCreate"));
                Ui.Click(Ui.Get<Button>(f, "buttonKategorieCreate"));
                ListBox list = Ui.Get<ListBox>(f, "listBoxKategorie");
                list.SelectedIndex = 1;
                Ui.Click(Ui.Get<Button>(f, "buttonOznacit"));
                Ui.Click(Ui.Get<Button>(f, "buttonZavrit"));
            }, Ui.OkOn("vytvořena"), Ui.OkOn("již existuje"));
            Assert.Equal(3, kategorie.KategorieStitek("napoje"));
            Assert.Equal("Nápoje", Ui.Get<Label>(form, "label_kategorie").Text);

            kategorie.CreateTlacitko("dzus", "napoje", "Džus", "Džus", 30, DPH.DPH15, false);
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button10")), f =>
            {
                Ui.Get<ListBox>(f, "listBoxTlacitka").SelectedIndex = 0;
                Ui.Get<TextBox>(f, "textBoxTlacitkoCena").Text = "35";
                Ui.Click(Ui.Get<Button>(f, "buttonTlacitkoUlozit"));
                Assert.Equal(35, kategorie["dzus"].Cena);
                Ui.Click(Ui.Get<Button>(f, "buttonKategorieDelete"));
                Ui.Click(Ui.Get<Button>(f, "buttonZavrit"));
            }, Ui.OkOn("změněno"), Ui.Ok, Ui.OkOn("smazána"));
            Assert.Null(kategorie["dzus"]);
            Assert.Equal("oblibene", kategorie.OznacenoID);
            Assert.Equal("Oblíbené", Ui.Get<Label>(form, "label_kategorie").Text);
        }
    }
}
