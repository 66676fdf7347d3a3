/*
 * Dialog for a new button in the category that kategorie has marked. It checks the ID and price,
 * passes the fields to kategorie.CreateTlacitko and shows the returned message. It closes with OK
 * only when that message equals the success text. Pridat and PridatTlacitko build the layout in
 * code, setting font, position, size and text for each control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Dialog creating a new button in the marked category; the colours come from the category.
    /// </summary>
    public class VytvoreniTlacitka : Form
    {
        /// <summary>
        /// Rate texts in the order of the DPH enum, so (DPH)SelectedIndex gives the rate.
        /// </summary>
        internal static readonly string[] Sazby = { "21%", "15%", "10%", "0%" };

        private readonly Kategorie kategorie;
        private TextBox textBoxID;
        private TextBox textBoxNazev;
        private TextBox textBoxNazevPolozky;
        private TextBox textBoxCena;
        private ComboBox comboBoxSazba;
        private CheckBox checkBoxKalkulacka;

        public VytvoreniTlacitka(Kategorie kategorie)
        {
            this.kategorie = kategorie;
            InitializeComponent();
        }

        /// <summary>
        /// Price in the current culture, a number >= 0; a calculator button may leave it empty (0).
        /// Returns null for an invalid price.
        /// </summary>
        internal static double? PrevestCenu(string text, bool kalkulacka)
        {
            // With the calculator flag, a blank price becomes 0. Otherwise parsing follows the
            // current culture, and negative values, infinities, NaN (which fails c >= 0) and
            // unparsable text all give null.
            if (kalkulacka && text.Trim() == "") return 0;
            return double.TryParse(text, out double c) && c >= 0 && !double.IsInfinity(c) ? c : (double?)null;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string id = textBoxID.Text.Trim();
            double? cena = PrevestCenu(textBoxCena.Text, checkBoxKalkulacka.Checked);
            // The ID is checked first, so an empty ID is reported even when the price is also
            // invalid.
            if (id == "")
            {
                new Message("Zadejte ID tlačítka!").ShowDialog(this);
                return;
            }
            if (cena == null)
            {
                new Message("Zadejte platnou cenu (číslo 0 nebo větší)!").ShowDialog(this);
                return;
            }
            string text = kategorie.CreateTlacitko(id, kategorie.OznacenoID, textBoxNazev.Text, textBoxNazevPolozky.Text,
                cena.Value, (DPH)comboBoxSazba.SelectedIndex, checkBoxKalkulacka.Checked);
            new Message(text).ShowDialog(this);
            // Success is recognised by exact text comparison, so any other returned text keeps the
            // dialog open for correction.
            if (text == "Tlačítko bylo vytvořeno.")
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private T Pridat<T>(T c, string name, int x, int y, int w, string text = null) where T : Control
        {
            c.Font = new Font("Microsoft Sans Serif", 10F);
            if (c is Label || c is CheckBox) c.ForeColor = Color.FromArgb(249, 249, 249);
            c.Location = new Point(x, y);
            c.Name = name;
            c.Size = new Size(w, c is Button ? 35 : 24);
            if (text != null) c.Text = text;
            this.Controls.Add(c);
            return c;
        }

        private Button PridatTlacitko(string name, string text, int x, Color barva)
        {
            // All buttons share the row at y 260 and width 110; only x and colour differ.
            Button b = Pridat(new Button(), name, x, 260, 110, text);
            b.BackColor = barva;
            b.FlatStyle = FlatStyle.Flat;
            b.ForeColor = Color.White;
            return b;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Pridat(new Label(), "labelKategorie", 12, 12, 376, "Kategorie: " + kategorie.KategorieNazev(kategorie.OznacenoID)).ForeColor = Color.Gold;
            string[] popisky = { "ID tlačítka:", "Název tlačítka:", "Název položky:", "Cena:", "Sazba DPH:" };
            for (int i = 0; i < popisky.Length; i++)
                Pridat(new Label(), "label" + i, 12, 48 + i * 35, 130, popisky[i]);
            this.textBoxID = Pridat(new TextBox(), "textBoxID", 150, 45, 238);
            this.textBoxNazev = Pridat(new TextBox(), "textBoxNazev", 150, 80, 238);
            this.textBoxNazevPolozky = Pridat(new TextBox(), "textBoxNazevPolozky", 150, 115, 238);
            this.textBoxCena = Pridat(new TextBox(), "textBoxCena", 150, 150, 238);
            this.comboBoxSazba = Pridat(new ComboBox(), "comboBoxSazba", 150, 185, 100);
            this.comboBoxSazba.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSazba.Items.AddRange(Sazby);
            this.comboBoxSazba.SelectedIndex = (int)DPH.NUL;
            this.checkBoxKalkulacka = Pridat(new CheckBox(), "checkBoxKalkulacka", 150, 220, 238, "Cenu zadat kalkulačkou");
            Button buttonOK = PridatTlacitko("buttonOK", "Vytvořit", 150, Color.Firebrick);
            buttonOK.Click += this.buttonOK_Click;
            Button buttonCancel = PridatTlacitko("buttonCancel", "Zrušit", 278, Color.FromArgb(64, 64, 64));
            buttonCancel.Click += (s, e) => Close();
            //
            // VytvoreniTlacitka
            //
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.ClientSize = new Size(400, 307);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VytvoreniTlacitka";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Nové tlačítko";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
