/*
 * Shows one receipt in the history list with its printed number, date, total and a state text,
 * plus STORNO and ODESLAT buttons when they apply. Clicking the row, cancelling or resending does
 * no work here: each calls the zobrazitUctenku callback with the receipt ID and an action type,
 * and the owner acts on it. After a callback the row refreshes its state only if the owner did not
 * dispose it meanwhile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Jeden řádek historie účtenek; type "P" (vystavené) nebo "E" (evidované).
    /// </summary>
    public class ItemHistorie : UserControl
    {
        /// <summary>
        /// The new keyword hides Control.Show; the second argument is "P", "E", "PSTORNO",
        /// "ESTORNO" or "EET".
        /// </summary>
        public new delegate void Show(string id, string type);
        public Show zobrazitUctenku;
        private readonly Receipt receipt;
        private readonly string type;
        private readonly bool role;
        private Panel panel1, panel2;
        private Label labelCislo, labelDatum, labelCelkem, labelStav;
        private Button buttonStorno, buttonEET;
        private Bunifu.Framework.UI.BunifuElipse bunifuElipse1;
        private IContainer components = null;

        public ItemHistorie(Receipt receipt, string type, bool role)
        {
            InitializeComponent();
            this.receipt = receipt;
            this.type = type;
            this.role = role;
            labelCislo.Text = receipt.IDPrinted;
            // The stored date string is parsed and shown again in the current culture's format.
            labelDatum.Text = DateTime.Parse(receipt.Date).ToString();
            labelCelkem.Text = $"{receipt.Celkem:0.00} Kč";
            Obnovit();
        }

        //stav účtenky (storno, FIK) a viditelnost tlačítek
        private void Obnovit()
        {
            SoapData soap = receipt.SOAP();
            bool fik = soap != null && !string.IsNullOrEmpty(soap.FIK);
            // Example: an "E" receipt with no FIK that was later cancelled shows "STORNO
            // NEEVIDOVÁNO"; a cancelled "P" receipt shows only "STORNO" after Trim.
            string stav = type == "E" ? (fik ? "FIK" : "NEEVIDOVÁNO") : "";
            labelStav.Text = receipt.IsStorno ? ("STORNO " + stav).Trim() : stav;
            // Cancelling needs role and is hidden once the receipt is cancelled; resending appears
            // only for an "E" receipt that has SOAP data but no FIK.
            buttonStorno.Visible = role && !receipt.IsStorno;
            buttonEET.Visible = type == "E" && soap != null && !fik && !receipt.IsStorno;
        }

        private void Polozka_Click(object sender, EventArgs e) => zobrazitUctenku?.Invoke(receipt.ID, type);

        private void buttonStorno_Click(object sender, EventArgs e)
        {
            if (new Message("Opravdu stornovat účtenku " + receipt.IDPrinted + "?").ShowDialog(this) != DialogResult.OK) return;
            // A "P" receipt is cancelled as PSTORNO and an "E" receipt as ESTORNO.
            zobrazitUctenku?.Invoke(receipt.ID, type == "P" ? "PSTORNO" : "ESTORNO");
            // The owner may rebuild the list and dispose this row during the callback, so Obnovit
            // runs only while the row still exists.
            if (!IsDisposed) Obnovit();
        }

        private void buttonEET_Click(object sender, EventArgs e)
        {
            zobrazitUctenku?.Invoke(receipt.ID, "EET");
            // ZobrazitUctenku("EET") seznam znovu sestaví a tento řádek zruší
            if (!IsDisposed) Obnovit();
        }

        private void Polozka_MouseEnter(object sender, EventArgs e) => panel1.BackColor = panel2.BackColor = Color.Silver;
        private void Polozka_MouseLeave(object sender, EventArgs e) => panel1.BackColor = panel2.BackColor = Color.FromArgb(34, 34, 34);

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every label is 150 by 20 pixels and starts with "#" until the constructor fills it.
        /// </summary>
        private Label NovyLabel(string name, Point location, Color barva, FontStyle styl, ContentAlignment zarovnani) => new Label
        {
            Name = name, Location = location, Size = new Size(150, 20), ForeColor = barva, Text = "#",
            Font = new Font("Microsoft Sans Serif", 9F, styl), TextAlign = zarovnani
        };

        /// <summary>
        /// Buttons dock to the right at 70 pixels wide.
        /// </summary>
        private Button NoveTlacitko(string name, string text, EventHandler click)
        {
            Button b = new Button
            {
                Name = name, Text = text, Dock = DockStyle.Right, Width = 70, BackColor = Color.Firebrick,
                FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold)
            };
            b.Click += click;
            return b;
        }

        /// <summary>
        /// panel2 is added first so its Fill docking takes only the space left after panel1 and
        /// both buttons have docked; labelCelkem is added after labelStav, so it docks above
        /// labelStav.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            panel1 = new Panel { Name = "panel1", Dock = DockStyle.Left, Width = 160, BackColor = Color.FromArgb(34, 34, 34) };
            panel2 = new Panel { Name = "panel2", Dock = DockStyle.Fill, Padding = new Padding(0, 4, 5, 0), BackColor = Color.FromArgb(34, 34, 34) };
            labelCislo = NovyLabel("labelCislo", new Point(5, 4), Color.FromArgb(237, 198, 0), FontStyle.Bold, ContentAlignment.MiddleLeft);
            labelDatum = NovyLabel("labelDatum", new Point(5, 25), Color.FromArgb(249, 249, 249), FontStyle.Regular, ContentAlignment.MiddleLeft);
            labelCelkem = NovyLabel("labelCelkem", Point.Empty, Color.Red, FontStyle.Bold, ContentAlignment.MiddleRight);
            labelStav = NovyLabel("labelStav", Point.Empty, Color.Gold, FontStyle.Regular, ContentAlignment.MiddleRight);
            labelCelkem.Dock = labelStav.Dock = DockStyle.Top;
            buttonStorno = NoveTlacitko("buttonStorno", "STORNO", buttonStorno_Click);
            buttonEET = NoveTlacitko("buttonEET", "ODESLAT", buttonEET_Click);
            SuspendLayout();
            panel1.Controls.Add(labelCislo);
            panel1.Controls.Add(labelDatum);
            panel2.Controls.Add(labelStav);
            panel2.Controls.Add(labelCelkem);
            // klik i najetí myší fungují nad celým řádkem včetně textů
            foreach (Control c in new Control[] { this, panel1, panel2, labelCislo, labelDatum, labelCelkem, labelStav })
            {
                c.Click += Polozka_Click;
                c.MouseEnter += Polozka_MouseEnter;
                c.MouseLeave += Polozka_MouseLeave;
            }
            bunifuElipse1 = new Bunifu.Framework.UI.BunifuElipse(components) { ElipseRadius = 5, TargetControl = this };
            //
            // ItemHistorie
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(34, 34, 34);
            Controls.Add(panel2);
            Controls.Add(buttonEET);
            Controls.Add(buttonStorno);
            Controls.Add(panel1);
            Name = "ItemHistorie";
            Padding = new Padding(0, 0, 0, 1);
            Size = new Size(450, 50);
            ResumeLayout(false);
        }
    }
}
