/*
 * Builds and draws a one-page printed summary of the month at indexMesic in trzby when a print
 * page is requested. It walks each day record and each item in it, summing gross sales, the base
 * and VAT for each of the three rates, cancellations and receipt counts, plus one total per day
 * and one per category. It then adds zero rows for days of the current system month that have no
 * record. Next it lays out rows top to bottom on e.Graphics, moving a running y down after each
 * one. Width follows the 80 mm setting, the VAT block prints only when settingsUSE.PLATCEDPH is
 * set, and HasMorePages is never set, so the report ends on this page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace EASY
{
    public partial class Form1 : Form
    {
        //vytiskne souhrn tržeb za aktuální měsíc
        private void PrintAktualniMesic(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //nastavení šířky pro tiskárnu
            bool t80 = settingsUSE.TISK80MM;

            //nova instance  
            SortedDictionary<string, double> kategorieTrzba = new SortedDictionary<string, double>();
            // Keyed by calendar date so the day rows print in date order; Add throws
            // ArgumentException if two day records of the month share the same date.
            SortedDictionary<DateTime, double> denTrzba = new SortedDictionary<DateTime, double>();
            // Grand totals over every item of the month; SazbaNN holds the tax base and DPHNN the
            // tax for each rate, kept as doubles and rounded only when formatted.
            double sumCena = 0.00;
            double sumSazba21 = 0.00;
            double sumSazba15 = 0.00;
            double sumSazba10 = 0.00;
            double sumDPH21 = 0.00;
            double sumDPH15 = 0.00;
            double sumDPH10 = 0.00;
            int sumDoklady = 0;
            // Cancelled amounts are summed on their own and never enter sumCena, sumDen or the
            // category totals.
            double sumStorno = 0.00;

            //sečte tržby
            for (int i = 0; i < trzby.Seznam[indexMesic].Seznam.Count; i++)
            {
                // Reset for each day record so it holds only that day's item prices.
                double sumDen = 0.00;

                //přičte počet dokladů
                sumDoklady += trzby.Seznam[indexMesic].Seznam[i].PocetUctenek;

                // Besides the totals, each item's Cena is added under its IDkategorie, creating
                // the entry the first time that ID appears, so a category is listed only if at
                // least one item carried it.
                for (int j = 0; j < trzby.Seznam[indexMesic].Seznam[i].Seznam.Count; j++)
                {
                    //přičte tržby ke storno
                    sumStorno += trzby.Seznam[indexMesic].Seznam[i].Seznam[j].Storno;

                    //vypočítá tržbu za den, navč. se stornem
                    sumDen += trzby.Seznam[indexMesic].Seznam[i].Seznam[j].Cena;

                    //vypočítá tržby
                    sumCena += trzby.Seznam[indexMesic].Seznam[i].Seznam[j].Cena;
                    sumSazba21 += trzby.Seznam[indexMesic].Seznam[i].Seznam[j].Sazba21;
                    sumSazba15 += trzby.Seznam[indexMesic].Seznam[i].Seznam[j].Sazba15;
                    sumSazba10 += trzby.Seznam[indexMesic].Seznam[i].Seznam[j].Sazba10;

                    //vypočítá sazby
                    sumDPH21 += trzby.Seznam[indexMesic].Seznam[i].Seznam[j].DPH21;
                    sumDPH15 += trzby.Seznam[indexMesic].Seznam[i].Seznam[j].DPH15;
                    sumDPH10 += trzby.Seznam[indexMesic].Seznam[i].Seznam[j].DPH10;
                    
                    //výpočet tržeb dle kategorie
                    if (!kategorieTrzba.ContainsKey(trzby.Seznam[indexMesic].Seznam[i].Seznam[j].IDkategorie))
                        kategorieTrzba.Add(trzby.Seznam[indexMesic].Seznam[i].Seznam[j].IDkategorie, trzby.Seznam[indexMesic].Seznam[i].Seznam[j].Cena);
                    else
                        kategorieTrzba[trzby.Seznam[indexMesic].Seznam[i].Seznam[j].IDkategorie] += trzby.Seznam[indexMesic].Seznam[i].Seznam[j].Cena;
                }

                //přidá do SortedDictionary nový záznam
                denTrzba.Add(trzby.Seznam[indexMesic].Seznam[i].Datum.Date, sumDen);
            }

            //dopočítá do dnů, které chybí
            for (int i = 0; i < DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month); i++)
            {
                // Fills the current system month, not the month of indexMesic: each day from 1 to
                // DaysInMonth of DateTime.Now with no key gets a 0.00 row, so a 30-day month with
                // sales on 12 days ends with 30 rows, and existing days keep their sums.
                if (!denTrzba.ContainsKey(new DateTime(DateTime.Now.Year, DateTime.Now.Month, i+1)))
                    denTrzba.Add(new DateTime(DateTime.Now.Year, DateTime.Now.Month, i + 1), 0.00);
            }

            // x stays 0 so every row starts at the left edge, while y only grows as rows are
            // drawn.
            float x = 0.00F;                                       //Startovací souřadnice X
            float y = 3;                                           //Startovací souřadnice Y
            // Label and value rows share this width, so a right-aligned amount ends at its right
            // edge.
            float width = (t80 ? 275 : 185);                //Šířka oblasti tisku
            // A zero height leaves the layout rectangle unbounded vertically, so each DrawString
            // is limited only by the width.
            float height = 0.00F;                                  //Výška oblasti tisku

            using Font fontPodnadpis = new Font("Lucida Console", 9, FontStyle.Bold);
            using Font fontText = new Font("Lucida Console", 8, FontStyle.Regular);

            using SolidBrush myBrush = new SolidBrush(System.Drawing.Color.Black);
            using StringFormat myStringFormatCenter = new StringFormat { Alignment = StringAlignment.Center };
            using StringFormat myStringFormatLeft = new StringFormat { Alignment = StringAlignment.Near };
            using StringFormat myStringFormatRight = new StringFormat { Alignment = StringAlignment.Far };
            // Reused both for dash lines and for blank "\n" gaps; the dash string depends on t80
            // so the line suits the chosen width.
            string oddelovac = "";

            //nadpis
            e.Graphics.DrawString(settingsUSE.NAZEVUCTU, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
            // The advance is one line of the heading font measured on a fixed sample word, not on
            // the drawn title.
            y += e.Graphics.MeasureString("dateTime", fontPodnadpis).Height;

            //datum
            e.Graphics.DrawString(1 + "." + DateTime.Now.Month + "." + DateTime.Now.Year + " - " + DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) + "." + DateTime.Now.Month + "." + DateTime.Now.Year, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
            // The range line above comes from the current system date, so for month 6 of year Y it
            // reads "1.6.Y - 30.6.Y".
            y += e.Graphics.MeasureString("dateTime", fontPodnadpis).Height;

            //oddělovač
            oddelovac = (t80 ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐");
            e.Graphics.DrawString(oddelovac, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
            y += e.Graphics.MeasureString(oddelovac, fontPodnadpis).Height;

            //tržba s DPH
            e.Graphics.DrawString("Tržba s DPH:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
            // Label and amount share one rectangle, left and right aligned, so they land on the
            // same line at opposite edges; "0.00" always gives two decimals with the current
            // culture's separator.
            e.Graphics.DrawString(String.Format("{0:0.00}", sumCena) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
            y += e.Graphics.MeasureString("trzba", fontText).Height;

            //tržba bez DPH
            e.Graphics.DrawString("Tržba bez DPH:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
            // Net sales are gross minus all three VAT sums, e.g. 1210.00 gross with 210.00 of 21%
            // VAT prints 1000.00.
            e.Graphics.DrawString(String.Format("{0:0.00}", sumCena - (sumDPH21 + sumDPH15 + sumDPH10)) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
            y += e.Graphics.MeasureString("trzba", fontText).Height;

            //storno
            e.Graphics.DrawString("Storno:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
            e.Graphics.DrawString(String.Format("{0:0.00}", sumStorno) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
            y += e.Graphics.MeasureString("trzba", fontText).Height;

            //doklady
            e.Graphics.DrawString("Dokladů:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
            // Receipt count summed from each day's PocetUctenek, not the number of items.
            e.Graphics.DrawString("" + sumDoklady, fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
            y += e.Graphics.MeasureString("trzba", fontText).Height;

            //oddělovač
            oddelovac = (t80 ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐");
            e.Graphics.DrawString(oddelovac, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
            y += e.Graphics.MeasureString(oddelovac, fontPodnadpis).Height;
            // The VAT block, with its separators and gaps, is drawn only for a VAT payer;
            // otherwise layout goes straight on to the TRŽBY block.
            if (settingsUSE.PLATCEDPH)
            {

                //text a sazby DPH
                oddelovac = "\n";
                // Drawing "\n" shows nothing; the step only moves y down by the measured height of
                // a newline in the heading font, leaving a blank gap.
                e.Graphics.DrawString(oddelovac, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
                y += e.Graphics.MeasureString(oddelovac, fontPodnadpis).Height;

                // Heading of the VAT block, advanced by one heading-font line like the other
                // titles.
                e.Graphics.DrawString("ZÁKLAD a SAZBY DPH", fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
                y += e.Graphics.MeasureString("trzba", fontPodnadpis).Height;

                //oddělovač
                oddelovac = (t80 ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐");
                e.Graphics.DrawString(oddelovac, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
                y += e.Graphics.MeasureString(oddelovac, fontPodnadpis).Height;

                //základ 21%
                e.Graphics.DrawString("Základ 21%:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
                // Each rate prints its base, then its tax, then a blank gap before the next rate.
                e.Graphics.DrawString(String.Format("{0:0.00}", sumSazba21) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
                y += e.Graphics.MeasureString("trzba", fontText).Height;

                //DPH 21%
                e.Graphics.DrawString("DPH/TAX  21%:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
                e.Graphics.DrawString(String.Format("{0:0.00}", sumDPH21) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
                y += e.Graphics.MeasureString("trzba", fontText).Height;

                oddelovac = "\n";
                e.Graphics.DrawString(oddelovac, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
                y += e.Graphics.MeasureString(oddelovac, fontPodnadpis).Height;

                //základ 15%
                e.Graphics.DrawString("Základ 15%:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
                e.Graphics.DrawString(String.Format("{0:0.00}", sumSazba15) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
                y += e.Graphics.MeasureString("trzba", fontText).Height;

                //DPH 15%
                e.Graphics.DrawString("DPH/TAX  15%:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
                e.Graphics.DrawString(String.Format("{0:0.00}", sumDPH15) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
                y += e.Graphics.MeasureString("trzba", fontText).Height;

                oddelovac = "\n";
                e.Graphics.DrawString(oddelovac, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
                y += e.Graphics.MeasureString(oddelovac, fontPodnadpis).Height;

                //základ 10%
                e.Graphics.DrawString("Základ 10%:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
                e.Graphics.DrawString(String.Format("{0:0.00}", sumSazba10) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
                y += e.Graphics.MeasureString("trzba", fontText).Height;

                //DPH 10%
                e.Graphics.DrawString("DPH/TAX  10%:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
                e.Graphics.DrawString(String.Format("{0:0.00}", sumDPH10) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
                y += e.Graphics.MeasureString("trzba", fontText).Height;

                oddelovac = "\n";
                e.Graphics.DrawString(oddelovac, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
                y += e.Graphics.MeasureString(oddelovac, fontPodnadpis).Height;

                //základ 0%
                e.Graphics.DrawString("Základ 0%:", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
                // The 0% base is what remains of gross sales after all rated bases and their tax,
                // e.g. gross 150.00 with base 21% 100.00 and VAT 21% 21.00 leaves 29.00.
                e.Graphics.DrawString(String.Format("{0:0.00}", sumCena - (sumSazba10 + sumSazba15 + sumSazba21 + sumDPH10 + sumDPH15 + sumDPH21)) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
                y += e.Graphics.MeasureString("trzba", fontText).Height;

                //oddělovač
                oddelovac = (t80 ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐");
                e.Graphics.DrawString(oddelovac, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
                // Closing dash line of the VAT block.
                y += e.Graphics.MeasureString(oddelovac, fontPodnadpis).Height;
            }

            //tržby
            oddelovac = "\n";
            // Blank gap that separates the daily list from the part above.
            e.Graphics.DrawString(oddelovac, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
            y += e.Graphics.MeasureString(oddelovac, fontPodnadpis).Height;

            e.Graphics.DrawString("TRŽBY", fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
            y += e.Graphics.MeasureString("trzba", fontPodnadpis).Height;

            // TRŽBY is centred, while this subheading sits at the left above the date column.
            e.Graphics.DrawString("DEN", fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
            y += e.Graphics.MeasureString("trzba", fontPodnadpis).Height;

            // Rows come out in ascending date order because denTrzba is sorted, including the
            // zero-filled days.
            foreach (KeyValuePair<DateTime, double> item in denTrzba)
            {
                // ToShortDateString follows the current culture's short date pattern.
                e.Graphics.DrawString(item.Key.ToShortDateString(), fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
                e.Graphics.DrawString(String.Format("{0:0.00}", item.Value) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
                y += e.Graphics.MeasureString("trzba", fontText).Height;
            }

            // Same blank-gap step as before TRŽBY, separating the daily list from the category
            // list.
            oddelovac = "\n";
            e.Graphics.DrawString(oddelovac, fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
            y += e.Graphics.MeasureString(oddelovac, fontPodnadpis).Height;

            e.Graphics.DrawString("PRODEJE", fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatCenter);
            y += e.Graphics.MeasureString("trzba", fontPodnadpis).Height;

            e.Graphics.DrawString("DLE KATEGORIE", fontPodnadpis, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
            y += e.Graphics.MeasureString("trzba", fontPodnadpis).Height;

            // Category rows follow the dictionary's key order, the default string comparison of
            // the IDs, not of the printed names.
            foreach (KeyValuePair<string, double> item in kategorieTrzba)
            {
                // kategorie.KategorieNazev turns the stored ID into the label drawn on the left.
                e.Graphics.DrawString(kategorie.KategorieNazev(item.Key), fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatLeft);
                e.Graphics.DrawString(String.Format("{0:0.00}", item.Value) + " Kč", fontText, myBrush, new RectangleF(x, y, width, height), myStringFormatRight);
                // y keeps growing with each category; with HasMorePages left unset, nothing
                // continues on a following page.
                y += e.Graphics.MeasureString("trzba", fontText).Height;
            }
        }
    }
}
