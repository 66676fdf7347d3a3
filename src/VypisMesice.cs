/*
 * Form listing the recorded months newest first, where selecting one shows its takings,
 * cancellations and receipt count, and TISK prints a monthly summary. The constructor sorts the
 * months into mesice, and Vybrany maps the list box SelectedIndex straight into that list. Polozky
 * flattens every day's items of a month, and both the labels and the printout sum over it.
 * PrintMesic reads the current selection when the page is rendered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Výpis tržeb po měsících: přehled vybraného měsíce a jeho tisk (jako PrintAktualniMesic).
    /// </summary>
    public class VypisMesice : Form
    {
        private readonly Kategorie kategorie;
        private readonly bool platceDPH, tisk80mm;
        private readonly string nazevUctu;
        private readonly List<Mesic> mesice;   //nejnovější první, stejné pořadí jako listBoxMesice
        private ListBox listBoxMesice;
        private Label labelTrzba, labelStorno, labelDoklady;
        private Button buttonTisk, buttonZavrit;

        public VypisMesice(Trzby trzby, Kategorie kategorie, bool platceDPH, bool tisk80mm, string nazevUctu)
        {
            InitializeComponent();
            this.kategorie = kategorie;
            this.platceDPH = platceDPH;
            this.tisk80mm = tisk80mm;
            this.nazevUctu = nazevUctu;
            // Sorting once and adding rows in that same order keeps list row i pointing at
            // mesice[i].
            mesice = trzby.Seznam.OrderByDescending(m => m.datum).ToList();
            foreach (Mesic m in mesice) listBoxMesice.Items.Add(m.datum.ToString("MM/yyyy"));
        }

        /// <summary>
        /// Null when nothing is selected, which is SelectedIndex -1.
        /// </summary>
        private Mesic Vybrany => listBoxMesice.SelectedIndex < 0 ? null : mesice[listBoxMesice.SelectedIndex];

        private static IEnumerable<TrzbaPolozka> Polozky(Mesic m) => m.Seznam.SelectMany(d => d.Seznam);

        private void listBoxMesice_SelectedIndexChanged(object sender, EventArgs e)
        {
            Mesic m = Vybrany;
            // With index -1 the labels keep their previous text.
            if (m == null) return;
            labelTrzba.Text = $"Tržba: {Polozky(m).Sum(p => p.Cena):0.00} Kč";
            labelStorno.Text = $"Storno: {Polozky(m).Sum(p => p.Storno):0.00} Kč";
            labelDoklady.Text = "Dokladů: " + m.Seznam.Sum(d => d.PocetUctenek);
        }

        private void buttonTisk_Click(object sender, EventArgs e)
        {
            if (Vybrany == null)
            {
                new Message("Vyberte měsíc!").ShowDialog(this);
                return;
            }
            // PrintDocument with default settings goes to the default printer, and PrintMesic
            // draws everything on one page because HasMorePages is never set.
            PrintDocument pdoc = new PrintDocument();
            pdoc.PrintPage += PrintMesic;
            pdoc.Print();
        }

        private void buttonZavrit_Click(object sender, EventArgs e) => Close();

        //vytiskne souhrn tržeb vybraného měsíce
        private void PrintMesic(object sender, PrintPageEventArgs e)
        {
            Mesic mesic = Vybrany;
            DateTime od = mesic.datum;
            // Month length sets the printed date range and the number of day rows; for example,
            // February 2024 gives 29.
            int dnu = DateTime.DaysInMonth(od.Year, od.Month);
            List<TrzbaPolozka> polozky = Polozky(mesic).ToList();
            double cena = polozky.Sum(p => p.Cena);
            double s21 = polozky.Sum(p => p.Sazba21), s15 = polozky.Sum(p => p.Sazba15), s10 = polozky.Sum(p => p.Sazba10);
            double d21 = polozky.Sum(p => p.DPH21), d15 = polozky.Sum(p => p.DPH15), d10 = polozky.Sum(p => p.DPH10);

            //tržby po dnech, i dny bez tržby
            SortedDictionary<DateTime, double> dny = new SortedDictionary<DateTime, double>();
            // Filling every day with 0 first makes days without takings appear, and
            // SortedDictionary prints them in date order.
            for (int i = 1; i <= dnu; i++) dny[new DateTime(od.Year, od.Month, i)] = 0;
            foreach (Den d in mesic.Seznam)
            {
                // TryGetValue leaves v at 0 for a date not yet in the map, and adding to the
                // stored value merges several Den entries with the same date; for example, 100 and
                // 50 give 150.
                dny.TryGetValue(d.Datum.Date, out double v);
                dny[d.Datum.Date] = v + d.Seznam.Sum(p => p.Cena);
            }
            //tržby dle kategorie
            SortedDictionary<string, double> kat = new SortedDictionary<string, double>();
            foreach (TrzbaPolozka p in polozky)
            {
                // Same accumulation per category ID, so categories are printed sorted by ID
                // string, not by name.
                kat.TryGetValue(p.IDkategorie, out double v);
                kat[p.IDkategorie] = v + p.Cena;
            }

            Graphics g = e.Graphics;
            // width is the text rectangle for the two paper widths, and y is the running vertical
            // position shared by the local helpers below.
            float y = 3, width = tisk80mm ? 275 : 185;
            using Font fontPodnadpis = new Font("Lucida Console", 9, FontStyle.Bold);
            using Font fontText = new Font("Lucida Console", 8, FontStyle.Regular);
            using SolidBrush brush = new SolidBrush(Color.Black);
            using StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
            using StringFormat left = new StringFormat { Alignment = StringAlignment.Near };
            using StringFormat right = new StringFormat { Alignment = StringAlignment.Far };
            string oddelovac = tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";

            //jeden řádek textu; posun o výšku měřeného textu (jako v PrintAktualniMesic)
            void Napis(string s, Font f, StringFormat fmt, string mereni = "trzba")
            {
                g.DrawString(s, f, brush, new RectangleF(0, y, width, 0), fmt);
                // The advance uses the height of the measuring text, not of s, so every line of
                // one font steps the same height; Oddelovac and Mezera pass their own text.
                y += g.MeasureString(mereni, f).Height;
            }
            void Radek(string popis, string hodnota)
            {
                // The label is drawn left-aligned and the value right-aligned in the same
                // rectangle, and only the Napis call moves y, so both share one line.
                g.DrawString(popis, fontText, brush, new RectangleF(0, y, width, 0), left);
                Napis(hodnota, fontText, right);
            }
            void Oddelovac() => Napis(oddelovac, fontPodnadpis, center, oddelovac);
            void Mezera() => Napis("\n", fontPodnadpis, center, "\n");
            string Kc(double v) => $"{v:0.00} Kč";

            Napis(nazevUctu, fontPodnadpis, left);
            Napis($"1.{od.Month}.{od.Year} - {dnu}.{od.Month}.{od.Year}", fontPodnadpis, left);
            Oddelovac();
            Radek("Tržba s DPH:", Kc(cena));
            // Net takings subtract the three VAT amounts from the gross total; for example, 121
            // gross with 21 VAT prints 100.
            Radek("Tržba bez DPH:", Kc(cena - (d21 + d15 + d10)));
            Radek("Storno:", Kc(polozky.Sum(p => p.Storno)));
            Radek("Dokladů:", "" + mesic.Seznam.Sum(d => d.PocetUctenek));
            Oddelovac();
            if (platceDPH)
            {
                Mezera();
                Napis("ZÁKLAD a SAZBY DPH", fontPodnadpis, left);
                Oddelovac();
                Radek("Základ 21%:", Kc(s21));
                Radek("DPH/TAX  21%:", Kc(d21));
                Mezera();
                Radek("Základ 15%:", Kc(s15));
                Radek("DPH/TAX  15%:", Kc(d15));
                Mezera();
                Radek("Základ 10%:", Kc(s10));
                Radek("DPH/TAX  10%:", Kc(d10));
                Mezera();
                // The 0% base is what remains of the gross total after removing the three bases
                // and their VAT; for example, 300 total with 100 base and 21 VAT at 21% leaves
                // 179.
                Radek("Základ 0%:", Kc(cena - (s10 + s15 + s21 + d10 + d15 + d21)));
                Oddelovac();
            }
            Mezera();
            Napis("TRŽBY", fontPodnadpis, center);
            Napis("DEN", fontPodnadpis, left);
            foreach (KeyValuePair<DateTime, double> d in dny) Radek(d.Key.ToShortDateString(), Kc(d.Value));
            Mezera();
            Napis("PRODEJE", fontPodnadpis, center);
            Napis("DLE KATEGORIE", fontPodnadpis, left);
            foreach (KeyValuePair<string, double> k in kat) Radek(kategorie.KategorieNazev(k.Key), Kc(k.Value));
        }

        private void InitializeComponent()
        {
            listBoxMesice = new ListBox();
            labelTrzba = new Label();
            labelStorno = new Label();
            labelDoklady = new Label();
            buttonTisk = new Button();
            buttonZavrit = new Button();
            SuspendLayout();
            //
            // listBoxMesice
            //
            listBoxMesice.BackColor = Color.FromArgb(34, 34, 34);
            listBoxMesice.BorderStyle = BorderStyle.FixedSingle;
            listBoxMesice.Font = new Font("Microsoft Sans Serif", 12F);
            listBoxMesice.ForeColor = Color.FromArgb(249, 249, 249);
            listBoxMesice.Location = new Point(12, 12);
            listBoxMesice.Name = "listBoxMesice";
            listBoxMesice.Size = new Size(150, 290);
            listBoxMesice.SelectedIndexChanged += listBoxMesice_SelectedIndexChanged;
            //
            // labelTrzba, labelStorno, labelDoklady
            //
            Label[] labely = { labelTrzba, labelStorno, labelDoklady };
            string[] nazvy = { "labelTrzba", "labelStorno", "labelDoklady" };
            string[] texty = { "Tržba: ---", "Storno: ---", "Dokladů: ---" };
            for (int i = 0; i < labely.Length; i++)
            {
                labely[i].AutoSize = true;
                labely[i].Font = new Font("Microsoft Sans Serif", 12F);
                labely[i].ForeColor = i == 0 ? Color.Gold : Color.FromArgb(249, 249, 249);
                labely[i].Location = new Point(180, 12 + i * 35);
                labely[i].Name = nazvy[i];
                labely[i].Text = texty[i];
                Controls.Add(labely[i]);
            }
            //
            // buttonTisk, buttonZavrit
            //
            Button[] tlacitka = { buttonTisk, buttonZavrit };
            string[] nazvyTl = { "buttonTisk", "buttonZavrit" };
            string[] textyTl = { "TISK", "ZAVŘÍT" };
            for (int i = 0; i < tlacitka.Length; i++)
            {
                tlacitka[i].BackColor = Color.Firebrick;
                tlacitka[i].FlatStyle = FlatStyle.Flat;
                tlacitka[i].Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
                tlacitka[i].ForeColor = Color.White;
                tlacitka[i].Location = new Point(180 + i * 110, 262);
                tlacitka[i].Name = nazvyTl[i];
                tlacitka[i].Size = new Size(100, 40);
                tlacitka[i].Text = textyTl[i];
                Controls.Add(tlacitka[i]);
            }
            buttonTisk.Click += buttonTisk_Click;
            buttonZavrit.Click += buttonZavrit_Click;
            //
            // VypisMesice
            //
            BackColor = Color.FromArgb(34, 34, 34);
            ClientSize = new Size(400, 315);
            Controls.Add(listBoxMesice);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VypisMesice";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Výpis měsíců";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
