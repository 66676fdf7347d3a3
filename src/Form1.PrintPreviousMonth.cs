/*
 * Prints a one-page summary of one month's sales, taken from the month at
 * trzby.Seznam[indexMesic], as a PrintDocument page handler. It first walks every day and every
 * item record of that month, adding up totals, VAT bases and VAT amounts, voids, receipt counts,
 * per-day takings and per-category takings. It then pads the per-day map with zero entries so each
 * calendar day of the month before today appears. Finally it draws the report top to bottom on
 * e.Graphics, moving the running y2 offset down after every line. The VAT block is printed only
 * when settingsUSE.PLATCEDPH is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace EASY
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs once per printed page; e.HasMorePages is never set, so the whole report goes on a
        /// single page.
        /// </summary>
        private void PrintPredchoziMesic(object sender, PrintPageEventArgs e) //Nastavení printu
        {
            // Read once here to pick the text width, but the separator choices below read
            // settingsUSE.TISK80MM directly again.
            bool tisk80mm = settingsUSE.TISK80MM;
            // Sums takings per category ID; SortedDictionary makes the category lines print in key
            // order.
            SortedDictionary<string, Double> kategorieSingle = new SortedDictionary<string, Double>();
            // Sums takings per calendar date; sorted by date so the daily lines print in date
            // order.
            SortedDictionary<DateTime, Double> denSingle = new SortedDictionary<DateTime, Double>();
            // Gross takings with VAT for the month, the sum of every item's Cena.
            Double trzba = 0;
            Double sazba21 = 0;
            Double sazba15 = 0;
            Double sazba10 = 0;
            Double DPHsazba21 = 0;
            Double DPHsazba15 = 0;
            Double DPHsazba10 = 0;
            // Adds up the per-day PocetUctenek values, not a count of item records.
            int pocetUctenek = 0;
            Double storno = 0;

                // The month data is indexed by indexMesic, while the calendar used for padding and
                // for the header comes from DateTime.Now.
                for (int den = 0; den < trzby.Seznam[indexMesic].Seznam.Count; den++)
                {
                    // Reset for each day, so that day's entry in denSingle holds only its own
                    // items.
                    Double trzbaDenni = 0;
                    pocetUctenek += trzby.Seznam[indexMesic].Seznam[den].PocetUctenek;
                    for (int produkt = 0; produkt < trzby.Seznam[indexMesic].Seznam[den].Seznam.Count; produkt++)
                    {
                        storno += trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].Storno;
                        trzbaDenni += trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].Cena;
                        trzba += trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].Cena;
                        sazba21 += trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].Sazba21;
                        sazba15 += trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].Sazba15;
                        sazba10 += trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].Sazba10;
                        DPHsazba21 += trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].DPH21;
                        DPHsazba15 += trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].DPH15;
                        DPHsazba10 += trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].DPH10;
                        // First sight of a category ID creates its entry with that item's price;
                        // later items with the same ID add to it.
                        if (!kategorieSingle.ContainsKey(trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].IDkategorie)) kategorieSingle.Add(trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].IDkategorie, trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].Cena);
                        else kategorieSingle[trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].IDkategorie] += trzby.Seznam[indexMesic].Seznam[den].Seznam[produkt].Cena;
                    }
                    // Keyed by the date part only; Add throws ArgumentException if two day records
                    // share a date.
                    denSingle.Add(trzby.Seznam[indexMesic].Seznam[den].Datum.Date, trzbaDenni);
                }

                // Loops over day numbers 0 to DaysInMonth-1 of the previous month; den + 1 turns
                // them into calendar days 1 to 28–31.
                for (int den = 0; den < DateTime.DaysInMonth(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month); den++)
                {
                    // Only missing dates are added, with 0, so days that have records keep their
                    // sums and days without sales still print as 0.00.
                    if (!denSingle.ContainsKey(new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, den + 1))) denSingle.Add(new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, den + 1), 0);
                }

            // Every line is drawn at the left page origin; x stays 0.
            float x = 0;
            // Running vertical position; each printed line adds its measured height so the next
            // line starts below it.
            float y2 = 3;// Odkud
            // Layout width: 275 for 80 mm paper, 185 otherwise; right-aligned amounts end at this
            // width.
            float wid = tisk80mm ? 275 : 185; // Šířka
            // Height 0 in each layout rectangle; vertical placement comes only from y2.
            float hgt = 0; // Výška

            using Font Identifikace = new Font("Lucida Console", 9, FontStyle.Bold);
            using Font UdajePodniku = new Font("Lucida Console", 8, FontStyle.Regular);

            using SolidBrush someBrush = new SolidBrush(Color.Black);

            using StringFormat strFmtCenter = new StringFormat();
            // Centred format, used for separators, blank lines and section titles.
            strFmtCenter.Alignment = StringAlignment.Center;

            using StringFormat strFmtLeft = new StringFormat();
            // Left-aligned format, used for labels.
            strFmtLeft.Alignment = StringAlignment.Near;

            using StringFormat strFmtRight = new StringFormat();
            // Right-aligned format, used for amounts, which share a line with their left-aligned
            // label.
            strFmtRight.Alignment = StringAlignment.Far;

            // Reused for separator lines and blank "\n" lines; the string drawn is also the one
            // measured to advance y2.
            string oddelovac = "";

            // Header line one is the configured name from settingsUSE.NAZEVUCTU.
            e.Graphics.DrawString(settingsUSE.NAZEVUCTU, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
            // A fixed sample string is measured only to get one line height of the font.
            y2 += e.Graphics.MeasureString("dateTime", Identifikace).Height;
            // Period covered is day 1 to the last day of the previous month, as day.month.year; in
            // January, AddMonths(-1) gives December of the year before, e.g. 1.12.<year> -
            // 31.12.<year>.
            e.Graphics.DrawString("1." + DateTime.Now.AddMonths(-1).Month + "." + DateTime.Now.AddMonths(-1).Year + " - " + DateTime.DaysInMonth(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month) + "." + DateTime.Now.AddMonths(-1).Month + "." + DateTime.Now.AddMonths(-1).Year, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
            y2 += e.Graphics.MeasureString("dateTime", Identifikace).Height;

            // The separator depends on the paper setting: one string for 80 mm paper, a different
            // one otherwise.
            oddelovac = settingsUSE.TISK80MM ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
            e.Graphics.DrawString(oddelovac, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
            y2 += e.Graphics.MeasureString(oddelovac, Identifikace).Height;

            e.Graphics.DrawString("Tržba s DPH:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
            // Label and amount share the same rectangle and y2, so they sit on one line at the
            // left and right edges.
            e.Graphics.DrawString($"{trzba:0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
            y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
            e.Graphics.DrawString("Tržba bez DPH:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
            // Net takings are gross minus all three VAT amounts; e.g. trzba 1210 with DPHsazba21
            // 210 and no other VAT prints 1000.00.
            e.Graphics.DrawString($"{(trzba - (DPHsazba21 + DPHsazba15 + DPHsazba10)):0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
            y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
            e.Graphics.DrawString("Storno:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
            // Voids are summed separately and are not subtracted from the takings above.
            e.Graphics.DrawString($"{storno:0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
            y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
            e.Graphics.DrawString("Dokladů:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
            e.Graphics.DrawString($"{pocetUctenek}", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
            y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
            oddelovac = settingsUSE.TISK80MM ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
            e.Graphics.DrawString(oddelovac, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
            y2 += e.Graphics.MeasureString(oddelovac, Identifikace).Height;

            // The VAT breakdown is printed only when settingsUSE.PLATCEDPH is true; otherwise the
            // report goes straight to the daily takings.
            if (settingsUSE.PLATCEDPH)
            {
                // Drawing and measuring "\n" inserts a blank gap before the next block.
                oddelovac = "\n";
                e.Graphics.DrawString(oddelovac, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
                y2 += e.Graphics.MeasureString(oddelovac, Identifikace).Height;
                e.Graphics.DrawString("ZÁKLAD a SAZBY DPH", Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
                y2 += e.Graphics.MeasureString("trzba", Identifikace).Height;
                oddelovac = settingsUSE.TISK80MM ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
                e.Graphics.DrawString(oddelovac, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
                y2 += e.Graphics.MeasureString(oddelovac, Identifikace).Height;

                // Each rate prints its base (Sazba*) and then its VAT amount (DPH*), followed by a
                // blank gap.
                e.Graphics.DrawString("Základ 21%:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
                e.Graphics.DrawString($"{sazba21:0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
                y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
                e.Graphics.DrawString("DPH/TAX  21%:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
                e.Graphics.DrawString($"{DPHsazba21:0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
                y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
                oddelovac = "\n";
                e.Graphics.DrawString(oddelovac, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
                y2 += e.Graphics.MeasureString(oddelovac, Identifikace).Height;
                e.Graphics.DrawString("Základ 15%:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
                e.Graphics.DrawString($"{sazba15:0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
                y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
                e.Graphics.DrawString("DPH/TAX  15%:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
                e.Graphics.DrawString($"{DPHsazba15:0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
                y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
                oddelovac = "\n";
                e.Graphics.DrawString(oddelovac, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
                y2 += e.Graphics.MeasureString(oddelovac, Identifikace).Height;
                e.Graphics.DrawString("Základ 10%:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
                e.Graphics.DrawString($"{sazba10:0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
                y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
                e.Graphics.DrawString("DPH/TAX  10%:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
                e.Graphics.DrawString($"{DPHsazba10:0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
                y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
                oddelovac = "\n";
                e.Graphics.DrawString(oddelovac, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
                y2 += e.Graphics.MeasureString(oddelovac, Identifikace).Height;
                e.Graphics.DrawString("Základ 0%:", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
                // The 0% base is what remains of gross takings after every taxed base and its VAT;
                // e.g. trzba 1500, sazba21 1000, DPHsazba21 210, others 0 gives 290.00.
                e.Graphics.DrawString($"{(trzba - (sazba10 + sazba15 + sazba21 + DPHsazba10 + DPHsazba15 + DPHsazba21)):0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
                y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
                oddelovac = settingsUSE.TISK80MM ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
                e.Graphics.DrawString(oddelovac, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
                y2 += e.Graphics.MeasureString(oddelovac, Identifikace).Height;
            }

            oddelovac = "\n";
            e.Graphics.DrawString(oddelovac, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
            y2 += e.Graphics.MeasureString(oddelovac, Identifikace).Height;
            // Daily takings section title, centred.
            e.Graphics.DrawString("TRŽBY", Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
            y2 += e.Graphics.MeasureString("trzba", Identifikace).Height;

            e.Graphics.DrawString("DEN", Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
            y2 += e.Graphics.MeasureString("trzba", Identifikace).Height;

            // Lists the recorded dates plus the zero-padded days of the previous month, in
            // ascending date order.
            foreach (KeyValuePair<DateTime, Double> den in denSingle)
            {
                // The date is formatted with the current culture's short date pattern.
                e.Graphics.DrawString(den.Key.ToShortDateString(), UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
                e.Graphics.DrawString($"{den.Value:0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
                y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
            }

            oddelovac = "\n";
            e.Graphics.DrawString(oddelovac, Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
            y2 += e.Graphics.MeasureString(oddelovac, Identifikace).Height;
            // Sales by category section title.
            e.Graphics.DrawString("PRODEJE", Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtCenter);
            y2 += e.Graphics.MeasureString("trzba", Identifikace).Height;

            e.Graphics.DrawString("DLE KATEGORIE", Identifikace, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
            y2 += e.Graphics.MeasureString("trzba", Identifikace).Height;

            // Lines follow the sorted category ID keys, not the printed names.
            foreach (KeyValuePair<string, Double> kategorieTrzba in kategorieSingle)
            {
                // The printed label is what kategorie.KategorieNazev returns for the category ID
                // key.
                e.Graphics.DrawString(kategorie.KategorieNazev(kategorieTrzba.Key), UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtLeft);
                e.Graphics.DrawString($"{kategorieTrzba.Value:0.00}" + " Kč", UdajePodniku, someBrush, new RectangleF(x, y2, wid, hgt), strFmtRight);
                // Advancing y2 here only spaces the lines; nothing checks it against the page
                // height, so the list keeps going past the bottom edge if there are many days or
                // categories.
                y2 += e.Graphics.MeasureString("trzba", UdajePodniku).Height;
            }
            
        }
    }
}
