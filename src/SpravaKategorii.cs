/*
 * Edits the categories and buttons held by a Kategorie object. The left list shows every category
 * in SeznamKategorie order. Picking one reloads the right list with only that category's buttons,
 * kept in tlacitka so that rows map back to objects. Each action calls a Kategorie method at once,
 * shows the text it returns in a Message and then reloads the lists, so Zavřít has nothing left to
 * apply. Colours for a new category stay in bg and fg until Vytvořit uses them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Management of categories (left) and the buttons of the selected category (right).
    /// </summary>
    public class SpravaKategorii : Form
    {
        private readonly Kategorie kategorie;
        private List<Tlacitko> tlacitka = new List<Tlacitko>();   // buttons shown in listBoxTlacitka
        private Color bg = Color.FromArgb(34, 34, 34);             // colours for a new category
        private Color fg = Color.Gold;

        private ListBox listBoxKategorie;
        private ListBox listBoxTlacitka;
        private Label labelOznacena;
        private TextBox textBoxKategorieID;
        private TextBox textBoxKategorieNazev;
        private NumericUpDown numericStitek;
        private Button buttonKategorieBG;
        private Button buttonKategorieFG;
        private CheckBox checkBoxTlacitkaToo;
        private TextBox textBoxTlacitkoNazev;
        private TextBox textBoxTlacitkoNazevPolozky;
        private TextBox textBoxTlacitkoCena;
        private ComboBox comboBoxTlacitkoSazba;
        private CheckBox checkBoxTlacitkoKalkulacka;

        public SpravaKategorii(Kategorie kategorie)
        {
            this.kategorie = kategorie;
            InitializeComponent();
            NacistKategorie(kategorie.OznacenoID);
        }

        /// <summary>
        /// Gives the category for the selected row, relying on rows being filled in SeznamKategorie
        /// order; returns null when nothing is selected or the index lies outside the list.
        /// </summary>
        private Box Kat
        {
            get
            {
                int i = listBoxKategorie.SelectedIndex;
                return i >= 0 && i < kategorie.SeznamKategorie.Count ? kategorie.SeznamKategorie[i] : null;
            }
        }

        /// <summary>
        /// The same mapping for buttons, through the filtered tlacitka rather than the full
        /// SeznamTlacitka.
        /// </summary>
        private Tlacitko Tl
        {
            get
            {
                int i = listBoxTlacitka.SelectedIndex;
                return i >= 0 && i < tlacitka.Count ? tlacitka[i] : null;
            }
        }

        /// <summary>
        /// Returns the dialog result, so the same call also serves as a confirmation.
        /// </summary>
        private DialogResult Zprava(string text) => new Message(text).ShowDialog(this);

        /// <summary>
        /// Warns and returns null when no category is selected; every caller stops on null.
        /// </summary>
        private Box VybranaKategorie()
        {
            if (Kat == null) Zprava("Vyberte kategorii!");
            return Kat;
        }

        private Tlacitko VybraneTlacitko()
        {
            if (Tl == null) Zprava("Vyberte tlačítko!");
            return Tl;
        }

        private void NacistKategorie(string vybrat)
        {
            listBoxKategorie.Items.Clear();
            foreach (Box b in kategorie.SeznamKategorie)
                listBoxKategorie.Items.Add(b.ID + " – " + b.NazevKategorie);
            // FindIndex gives -1 for a null or unknown ID, which leaves no row selected.
            listBoxKategorie.SelectedIndex = kategorie.SeznamKategorie.FindIndex(b => b.ID == vybrat);
            labelOznacena.Text = "Označená kategorie: " + kategorie.KategorieNazev(kategorie.OznacenoID);
            // Reloads the buttons for whatever row is now selected; with no row, the right list
            // ends up empty.
            NacistTlacitka(null);
        }

        private void NacistTlacitka(string vybrat)
        {
            listBoxTlacitka.Items.Clear();
            Box k = Kat;
            // FindAll returns a new list, so tlacitka is a snapshot that has to be rebuilt after
            // any change to the buttons.
            tlacitka = k == null ? new List<Tlacitko>() : kategorie.SeznamTlacitka.FindAll(t => t.IDKategorie == k.ID);
            foreach (Tlacitko t in tlacitka)
                listBoxTlacitka.Items.Add(t.ID + " – " + t.NazevTlacitka);
            // Restores the selection by ID, such as the button that was just saved.
            listBoxTlacitka.SelectedIndex = tlacitka.FindIndex(t => t.ID == vybrat);
            Vyplnit();
        }

        /// <summary>
        /// Fills the edit fields with the selected button.
        /// </summary>
        private void Vyplnit()
        {
            Tlacitko t = Tl;
            textBoxTlacitkoNazev.Text = t?.NazevTlacitka ?? "";
            textBoxTlacitkoNazevPolozky.Text = t?.NazevPolozky ?? "";
            // t?.Cena yields null when no button is selected, and ?? turns that into an empty box.
            textBoxTlacitkoCena.Text = t?.Cena.ToString() ?? "";
            // The combo index is the DPH value, so VytvoreniTlacitka.Sazby must list the rates in
            // DPH order; with no button selected it shows DPH.NUL.
            comboBoxTlacitkoSazba.SelectedIndex = (int)(t == null ? DPH.NUL : t.Sazba);
            checkBoxTlacitkoKalkulacka.Checked = t != null && t.Kalkulacka;
        }

        /// <summary>
        /// Returns null when the colour dialog is cancelled, so callers change nothing.
        /// </summary>
        private Color? VyberBarvu(Color current)
        {
            using (ColorDialog dialog = new ColorDialog { Color = current, FullOpen = true })
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.Color : (Color?)null;
        }

        private void NovaBarva(bool pozadi)
        {
            Color? c = VyberBarvu(pozadi ? bg : fg);
            if (c == null) return;
            if (pozadi) bg = c.Value; else fg = c.Value;
            // The two preview buttons show the colours crossed: Pozadí has background bg with fg
            // text, and Text has background fg with bg text.
            buttonKategorieBG.BackColor = buttonKategorieFG.ForeColor = bg;
            buttonKategorieFG.BackColor = buttonKategorieBG.ForeColor = fg;
        }

        private void buttonKategorieCreate_Click(object sender, EventArgs e)
        {
            string id = textBoxKategorieID.Text.Trim();
            if (id == "")
            {
                Zprava("Zadejte ID kategorie!");
                return;
            }
            // Remembers the current selection so that the reload does not jump to the new
            // category.
            string vybrana = Kat?.ID;
            Zprava(kategorie.CreateKategorie(id, textBoxKategorieNazev.Text, bg, fg, (int)numericStitek.Value));
            NacistKategorie(vybrana);
        }

        private void buttonKategorieDelete_Click(object sender, EventArgs e)
        {
            Box k = VybranaKategorie();
            if (k == null) return;
            // At least one category must remain, so deleting the only one left is refused.
            if (kategorie.SeznamKategorie.Count < 2)
            {
                Zprava("Poslední kategorii nelze smazat!");
                return;
            }
            // Goes on only if OK is chosen in the confirmation.
            if (Zprava("Kategorie „" + k.NazevKategorie + "“ bude smazána i s tlačítky!") != DialogResult.OK) return;
            Zprava(kategorie.DeleteKategorie(k.ID));
            NacistKategorie(null);
        }

        private void BarvaKategorie(bool pozadi)
        {
            Box k = VybranaKategorie();
            if (k == null) return;
            Color? c = VyberBarvu(pozadi ? k.BarvaPozadi : k.BarvaPisma);
            if (c == null) return;
            // The state of checkBoxTlacitkaToo is passed to both setters; the lists are not
            // reloaded because their rows show no colours.
            Zprava(pozadi ? kategorie.SetKategorieBG(k.ID, c.Value, checkBoxTlacitkaToo.Checked)
                          : kategorie.SetKategorieFG(k.ID, c.Value, checkBoxTlacitkaToo.Checked));
        }

        private void buttonKategorieStitek_Click(object sender, EventArgs e)
        {
            Box k = VybranaKategorie();
            // The label value comes from the same numericStitek used for new categories, range
            // 0–99.
            if (k != null) Zprava(kategorie.SetKategorieStitek(k.ID, (int)numericStitek.Value));
        }

        private void buttonOznacit_Click(object sender, EventArgs e)
        {
            Box k = VybranaKategorie();
            if (k == null) return;
            kategorie.OznacitKategorii(k.ID);
            // Only the label needs refreshing, because the lists do not show which category is
            // marked.
            labelOznacena.Text = "Označená kategorie: " + kategorie.KategorieNazev(kategorie.OznacenoID);
        }

        private void buttonTlacitkoUlozit_Click(object sender, EventArgs e)
        {
            Tlacitko t = VybraneTlacitko();
            if (t == null) return;
            // PrevestCenu also gets the checkbox state; a null result means the price was refused
            // and nothing is saved.
            double? cena = VytvoreniTlacitka.PrevestCenu(textBoxTlacitkoCena.Text, checkBoxTlacitkoKalkulacka.Checked);
            if (cena == null)
            {
                Zprava("Zadejte platnou cenu (číslo 0 nebo větší)!");
                return;
            }
            // The button keeps its ID and category; the rate is the combo index cast back to DPH.
            Zprava(kategorie.SpravaTlacitka(t.ID, t.IDKategorie, textBoxTlacitkoNazev.Text, textBoxTlacitkoNazevPolozky.Text,
                cena.Value, (DPH)comboBoxTlacitkoSazba.SelectedIndex, checkBoxTlacitkoKalkulacka.Checked));
            // Reloads so the list shows the new name, with the same button still selected.
            NacistTlacitka(t.ID);
        }

        private void BarvaTlacitka(bool pozadi)
        {
            Tlacitko t = VybraneTlacitko();
            if (t == null) return;
            Color? c = VyberBarvu(pozadi ? t.BarvaPozadi : t.BarvaPisma);
            if (c == null) return;
            Zprava(pozadi ? kategorie.SetTlacitkoBG(t.ID, c.Value) : kategorie.SetTlacitkoFG(t.ID, c.Value));
        }

        private void buttonTlacitkoDelete_Click(object sender, EventArgs e)
        {
            Tlacitko t = VybraneTlacitko();
            // Stops both when nothing is selected and when the confirmation is not OK.
            if (t == null || Zprava("Tlačítko „" + t.NazevTlacitka + "“ bude smazáno!") != DialogResult.OK) return;
            Zprava(kategorie.DeleteTlacitko(t.ID));
            NacistTlacitka(null);
        }

        private T Pridat<T>(T c, string name, int x, int y, int w, int h, string text = null) where T : Control
        {
            // Every control gets the same font; labels, check boxes and list boxes also get light
            // text, and list boxes a dark background.
            c.Font = new Font("Microsoft Sans Serif", 9F);
            if (c is Label || c is CheckBox) c.ForeColor = Color.FromArgb(249, 249, 249);
            if (c is ListBox)
            {
                c.BackColor = Color.FromArgb(64, 64, 64);
                c.ForeColor = Color.FromArgb(249, 249, 249);
            }
            c.Location = new Point(x, y);
            c.Name = name;
            c.Size = new Size(w, h);
            if (text != null) c.Text = text;
            this.Controls.Add(c);
            return c;
        }

        private Button PridatTlacitko(string name, string text, int x, int y, int w, EventHandler click)
        {
            // These buttons are always 32 pixels high.
            Button b = Pridat(new Button(), name, x, y, w, 32, text);
            b.BackColor = Color.Firebrick;
            b.FlatStyle = FlatStyle.Flat;
            b.ForeColor = Color.White;
            b.Click += click;
            return b;
        }

        /// <summary>
        /// Selecting a category rebuilds the button list through NacistTlacitka, and selecting a
        /// button refills the edit fields through Vyplnit. Zavřít only returns OK, because every
        /// change has already been made in kategorie.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // categories (left)
            //
            Pridat(new Label(), "labelKategorie", 12, 10, 370, 20, "Kategorie").ForeColor = Color.Gold;
            this.listBoxKategorie = Pridat(new ListBox(), "listBoxKategorie", 12, 32, 370, 150);
            this.listBoxKategorie.SelectedIndexChanged += (s, e) => NacistTlacitka(null);
            PridatTlacitko("buttonOznacit", "Označit", 12, 190, 88, this.buttonOznacit_Click);
            PridatTlacitko("buttonKategorieSetBG", "Pozadí", 106, 190, 88, (s, e) => BarvaKategorie(true));
            PridatTlacitko("buttonKategorieSetFG", "Text", 200, 190, 88, (s, e) => BarvaKategorie(false));
            PridatTlacitko("buttonKategorieDelete", "Smazat", 294, 190, 88, this.buttonKategorieDelete_Click);
            this.checkBoxTlacitkaToo = Pridat(new CheckBox(), "checkBoxTlacitkaToo", 12, 230, 220, 24, "Obarvit i tlačítka kategorie");
            PridatTlacitko("buttonKategorieStitek", "Nastavit štítek", 240, 226, 142, this.buttonKategorieStitek_Click);
            this.labelOznacena = Pridat(new Label(), "labelOznacena", 12, 264, 370, 20);
            Pridat(new Label(), "labelNova", 12, 298, 370, 20, "Nová kategorie").ForeColor = Color.Gold;
            Pridat(new Label(), "labelKategorieID", 12, 325, 95, 20, "ID:");
            Pridat(new Label(), "labelKategorieNazev", 12, 355, 95, 20, "Název:");
            Pridat(new Label(), "labelStitek", 12, 385, 95, 20, "Štítek:");
            this.textBoxKategorieID = Pridat(new TextBox(), "textBoxKategorieID", 110, 322, 272, 22);
            this.textBoxKategorieNazev = Pridat(new TextBox(), "textBoxKategorieNazev", 110, 352, 272, 22);
            this.numericStitek = Pridat(new NumericUpDown(), "numericStitek", 110, 382, 80, 22);
            this.numericStitek.Maximum = 99;
            this.buttonKategorieBG = PridatTlacitko("buttonKategorieBG", "Pozadí", 12, 415, 120, (s, e) => NovaBarva(true));
            this.buttonKategorieFG = PridatTlacitko("buttonKategorieFG", "Text", 137, 415, 120, (s, e) => NovaBarva(false));
            this.buttonKategorieBG.BackColor = this.buttonKategorieFG.ForeColor = bg;
            this.buttonKategorieFG.BackColor = this.buttonKategorieBG.ForeColor = fg;
            PridatTlacitko("buttonKategorieCreate", "Vytvořit", 262, 415, 120, this.buttonKategorieCreate_Click);
            //
            // buttons of the selected category (right)
            //
            Pridat(new Label(), "labelTlacitka", 400, 10, 370, 20, "Tlačítka kategorie").ForeColor = Color.Gold;
            this.listBoxTlacitka = Pridat(new ListBox(), "listBoxTlacitka", 400, 32, 370, 150);
            this.listBoxTlacitka.SelectedIndexChanged += (s, e) => Vyplnit();
            string[] popisky = { "Název:", "Název položky:", "Cena:", "Sazba DPH:" };
            for (int i = 0; i < popisky.Length; i++)
                Pridat(new Label(), "labelTlacitko" + i, 400, 193 + i * 30, 105, 20, popisky[i]);
            this.textBoxTlacitkoNazev = Pridat(new TextBox(), "textBoxTlacitkoNazev", 510, 190, 260, 22);
            this.textBoxTlacitkoNazevPolozky = Pridat(new TextBox(), "textBoxTlacitkoNazevPolozky", 510, 220, 260, 22);
            this.textBoxTlacitkoCena = Pridat(new TextBox(), "textBoxTlacitkoCena", 510, 250, 260, 22);
            this.comboBoxTlacitkoSazba = Pridat(new ComboBox(), "comboBoxTlacitkoSazba", 510, 280, 100, 22);
            this.comboBoxTlacitkoSazba.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTlacitkoSazba.Items.AddRange(VytvoreniTlacitka.Sazby);
            this.checkBoxTlacitkoKalkulacka = Pridat(new CheckBox(), "checkBoxTlacitkoKalkulacka", 510, 310, 260, 24, "Cenu zadat kalkulačkou");
            PridatTlacitko("buttonTlacitkoUlozit", "Uložit", 400, 345, 88, this.buttonTlacitkoUlozit_Click);
            PridatTlacitko("buttonTlacitkoBG", "Pozadí", 494, 345, 88, (s, e) => BarvaTlacitka(true));
            PridatTlacitko("buttonTlacitkoFG", "Text", 588, 345, 88, (s, e) => BarvaTlacitka(false));
            PridatTlacitko("buttonTlacitkoDelete", "Smazat", 682, 345, 88, this.buttonTlacitkoDelete_Click);
            PridatTlacitko("buttonZavrit", "Zavřít", 650, 415, 120, (s, e) => { DialogResult = DialogResult.OK; Close(); });
            //
            // SpravaKategorii
            //
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.ClientSize = new Size(782, 460);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpravaKategorii";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Správa kategorií";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
