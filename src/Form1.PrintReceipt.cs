/*
 * Draws three kinds of single-page printouts for a receipt printer through PrintPageEventArgs
 * handlers: a full sales receipt built from forPrint, a fixed checklist page for a processing
 * error, and an error page that quotes the text in modulerrorblack. Each handler reads
 * settingsUSE.TISK80MM to choose a column width of 275 or 185 units, the font sizes and the
 * separator string. It then draws from top to bottom, moving a running y down by the measured
 * height of each line. Callers must fill settingsUSE, and forPrint or modulerrorblack, before the
 * print run calls the matching handler, because this code only reads those fields. No handler sets
 * e.HasMorePages, so all content goes onto one page however long it is.
 */
namespace EASY
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// The receipt that PrintReceipt draws: header settings, items, tax bases and amounts,
        /// total and the SOAP() response. It is only read here, so it must be assigned before
        /// printing starts.
        /// </summary>
        private Receipt forPrint;

        /// <summary>
        /// Shared by all three handlers. TISK80MM picks the wide or the narrow layout, and
        /// PLATCEDPH picks the item layout in PrintReceipt.
        /// </summary>
        private Settings settingsUSE;

        /// <summary>
        /// The message that PrintModulErrorBlack prints under its fixed explanation. The handler
        /// measures it with the column width, so long messages wrap and push the footer down.
        /// </summary>
        private String modulerrorblack;

        /// <summary>
        /// Lays the receipt out in a fixed order: optional centred header lines, label/value rows,
        /// an optional cancellation block, items, subtotals, a per-rate table, the total, footer
        /// text, the mode line, a boxed footer and the response codes. Every step draws at the
        /// current y and then adds a measured height to it, so reordering blocks only needs the
        /// matching draw and advance moved together.
        /// </summary>
        private void PrintReceipt(object sender, PrintPageEventArgs e)
        {
            // Read once and then reused for width, fonts and separators. For example, the header
            // font is 12 points when this is true and 10 points when it is false.
            bool tisk80mm = settingsUSE.TISK80MM;

            // x stays 0 throughout; y starts 3 units below the page origin and only ever grows.
            float x = 0;
            float y = 3;

            // All text rectangles run from x to x + width. Centre and Far alignment place text
            // inside this span, so the width decides where right-aligned values end and where long
            // text wraps.
            float width = tisk80mm ? 275 : 185;
            // A zero height leaves each layout rectangle open downwards, so wrapped text is not
            // cut off vertically; only the width limits the lines.
            float height = 0;

            using Font font_header = new Font("Lucida Console", tisk80mm ? 12 : 10, FontStyle.Bold);
            using Font font_title2 = new Font("Lucida Console", tisk80mm ? 10 : 9, FontStyle.Bold);
            using Font font3_normal = new Font("Lucida Console", tisk80mm ? 9 : 8, FontStyle.Regular);
            using Font font4_small = new Font("Lucida Console", tisk80mm ? 8 : 7, FontStyle.Regular);
            using Font font5_plstik = new Font("Lucida Console", 7, FontStyle.Regular);
            using Font font6_plstik = new Font("Lucida Console", tisk80mm ? 6 : 7, FontStyle.Regular);

            using SolidBrush drawBrush = new SolidBrush(Color.Black);

            using StringFormat drawFormat = new StringFormat();
            // Three alignments are used across the receipt: centred for headings and separators,
            // Near for labels on the left, and Far for values on the right.
            drawFormat.Alignment = StringAlignment.Center;

            using StringFormat drawFormat2 = new StringFormat();
            drawFormat2.Alignment = StringAlignment.Near;

            using StringFormat drawFormat3 = new StringFormat();
            // Drawing a Near label and a Far value in the same rectangle at the same y puts both
            // on one row, at the left and right edges.
            drawFormat3.Alignment = StringAlignment.Far;

            string s;

            // Each optional header line is skipped when it is null or empty, so a missing line
            // leaves no blank gap.
            s = forPrint.Setting_HEADER;
            if (s != null && s != "")
            {
                e.Graphics.DrawString(s, font_header, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                // Measuring with the width counts wrapped lines. A header that wraps onto two
                // lines moves y down by two line heights.
                y = y + e.Graphics.MeasureString(s, font_header, (int) width).Height;
            }

            s = forPrint.Setting_ADDRESS1;
            if (s != null && s != "")
            {
                e.Graphics.DrawString(s, font3_normal, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString(s, font_title2, (int) width).Height;
            }

            s = forPrint.Setting_ADDRESS2;
            if (s != null && s != "")
            {
                e.Graphics.DrawString(s, font3_normal, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString(s, font_title2, (int) width).Height;
            }

            s = forPrint.Setting_WWW;
            if (s != null && s != "")
            {
                e.Graphics.DrawString(s, font3_normal, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString(s, font_title2, (int) width).Height;
            }

            s = forPrint.Setting_TEL;
            if (s != null && s != "")
            {
                e.Graphics.DrawString(s, font3_normal, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString(s, font_title2, (int) width).Height;
            }

            // These label/value rows are drawn even when the value is empty. Each row moves y by
            // one line of font4_small, measured from the label text rather than from the value.
            e.Graphics.DrawString("IČ:", font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            e.Graphics.DrawString(forPrint.Setting_IC, font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString("IČ", font4_small).Height;

            e.Graphics.DrawString("DIČ:", font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            e.Graphics.DrawString(forPrint.Setting_DIC, font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString("DIČ", font4_small).Height;

            e.Graphics.DrawString("Pokladna:", font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            e.Graphics.DrawString(forPrint.Setting_ID_POKLADNY, font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString("Pokladna", font4_small).Height;

            e.Graphics.DrawString("Provozovna:", font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            e.Graphics.DrawString(forPrint.Setting_ID_PROVOZOVNY, font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString("Provozovna", font4_small).Height;

            e.Graphics.DrawString("Číslo účtenky:", font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            e.Graphics.DrawString(forPrint.IDPrinted, font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString("Číslo účtenky", font4_small).Height;

            // The 80 mm layout prints a longer date label; the narrow one prints only a colon
            // after the word.
            e.Graphics.DrawString("Datum"+(tisk80mm ? " vystavení: " : ": "), font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            // DateTime.Parse throws FormatException when Date cannot be parsed, and that exception
            // leaves the handler. The parsed value is turned back into text in the default format
            // of the current culture.
            e.Graphics.DrawString(""+ DateTime.Parse(forPrint.Date), font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString("Datum", font4_small).Height;

            e.Graphics.DrawString("Profil", font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            e.Graphics.DrawString(forPrint.Setting_PROFIL, font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString("Profil", font4_small).Height;

            // The separator is chosen by width so that it fills the column; it is drawn centred in
            // the bold title font.
            s = tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

            // Cancelled receipts get a marker line, then the response text when there is a SOAP
            // response, then an extra separator, all before the items.
            if (forPrint.IsStorno)
            {
                e.Graphics.DrawString("STORNOVÁNO", font4_small, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString("STORNOVÁNO", font4_small).Height;

                // When SOAP() returns null, only the marker and the separator are printed.
                if(forPrint.SOAP()!=null) {
                    e.Graphics.DrawString(forPrint.SOAP().ODPOVEDSTORNO, font6_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                    y = y + e.Graphics.MeasureString(forPrint.SOAP().ODPOVEDSTORNO, font6_plstik, (int)width).Height;
                }

                s = tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
                e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString(s, font_title2).Height;
            }

            // Each item takes one or two rows, depending on whether settingsUSE.PLATCEDPH is set
            // and on the paper width.
            foreach (OnReceipt item in forPrint.Items)
            {
                if (settingsUSE.PLATCEDPH)
                {
                    // On narrow paper y moves down after the item text, so the price goes on the
                    // next row. On 80 mm paper the text and the price share a row, left and right.
                    e.Graphics.DrawString(item.Text, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                    if (!tisk80mm) y = y + e.Graphics.MeasureString(item.Text, font5_plstik).Height;
                    e.Graphics.DrawString(String.Format("{0:0.00}", item.Cena) + " Kč", font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
                    y = y + e.Graphics.MeasureString(s, font5_plstik).Height;

                    // This second row shows the rate, with an empty rate string printed as "0%",
                    // and the item's tax amount on the right, in the smallest font.
                    e.Graphics.DrawString(item.GetSazbaString == "" ? "0%" : item.GetSazbaString, font6_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                    e.Graphics.DrawString(String.Format("{0:0.00}", item.GetDph) + " Kč", font6_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
                    y = y + e.Graphics.MeasureString(s, font6_plstik).Height;
                }
                else
                {
                    // Without PLATCEDPH each item has no tax row. On narrow paper the price moves
                    // to its own row, with a bullet on the left of it.
                    e.Graphics.DrawString(item.Text, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                    if (!tisk80mm)
                    {
                        y = y + e.Graphics.MeasureString(item.Text, font5_plstik).Height;
                        e.Graphics.DrawString("•", font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                    }
                    e.Graphics.DrawString(String.Format("{0:0.00}", item.Cena) + " Kč", font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
                    y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
                }

            }

            s = tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

            // The subtotal without tax adds only the three rated bases. For example, Zaklad_21 =
            // 100, Zaklad_15 = 50 and Zaklad_10 = 0 print as 150.00 Kč; Zaklad_nepod_DPH is not
            // part of this sum.
            s = "Mezisoučet bez DPH:";
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            // The "0.00" format always gives two decimals, so 12.5 becomes 12.50. The decimal
            // separator comes from the current culture.
            s = String.Format("{0:0.00}", forPrint.Zaklad_21 + forPrint.Zaklad_15 + forPrint.Zaklad_10) + " Kč";
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString(s, font5_plstik).Height;

            s = "DPH/TAX";
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            // The tax line adds the three rated tax amounts in the same way as the bases above.
            s = String.Format("{0:0.00}", forPrint.Dan_21 + forPrint.Dan_15 + forPrint.Dan_10) + " Kč";
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
            
            // This subtotal row shows Celkem, the same value as the bold total printed further
            // down.
            s = "Mezisoučet";
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            s = String.Format("{0:0.00}", forPrint.Celkem) + " Kč";
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString(s, font5_plstik).Height;

            // The table columns sit at fixed offsets of 0, 42 and 115 from x, whatever the paper
            // width, and every column uses Near alignment.
            if(forPrint.Items.FindIndex(pre => pre.Sazba != EASY.DPH.NUL) != -1) { // pokud je alespon jedna Sazba != NULOVA

                // A blank line drawn in the title font is used as vertical spacing before the
                // table.
                s = "\n";
                e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString(s, font_title2).Height;

                e.Graphics.DrawString("Sazba", font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                e.Graphics.DrawString("Základ", font5_plstik, drawBrush, new RectangleF(x + 42, y, width, height), drawFormat2);
                e.Graphics.DrawString("DPH/TAX", font5_plstik, drawBrush, new RectangleF(x + 115, y, width, height), drawFormat2);
                y = y + e.Graphics.MeasureString(s, font5_plstik).Height;

                // A rate row appears only if at least one item has that rate. For example, items
                // rated DPH21 and NUL produce a 21% row and a 0% row, but no 15% or 10% row.
                if (forPrint.Items.FindIndex(pre => pre.Sazba == EASY.DPH.DPH21) != -1)
                {
                    e.Graphics.DrawString("21%", font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Zaklad_21) + " Kč", font5_plstik, drawBrush, new RectangleF(x + 42, y, width, height), drawFormat2);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Dan_21) + " Kč", font5_plstik, drawBrush, new RectangleF(x + 115, y, width, height), drawFormat2);
                    y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
                }

                if (forPrint.Items.FindIndex(pre => pre.Sazba == EASY.DPH.DPH15) != -1)
                {
                    e.Graphics.DrawString("15%", font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Zaklad_15) + " Kč", font5_plstik, drawBrush, new RectangleF(x + 42, y, width, height), drawFormat2);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Dan_15) + " Kč", font5_plstik, drawBrush, new RectangleF(x + 115, y, width, height), drawFormat2);
                    y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
                }

                if (forPrint.Items.FindIndex(pre => pre.Sazba == EASY.DPH.DPH10) != -1)
                {
                    e.Graphics.DrawString("10%", font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Zaklad_10) + " Kč", font5_plstik, drawBrush, new RectangleF(x + 42, y, width, height), drawFormat2);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Dan_10) + " Kč", font5_plstik, drawBrush, new RectangleF(x + 115, y, width, height), drawFormat2);
                    y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
                }

                if (forPrint.Items.FindIndex(pre => pre.Sazba == EASY.DPH.NUL) != -1)
                {
                    // The zero-rate row has no tax column; it shows only Zaklad_nepod_DPH as its
                    // base.
                    e.Graphics.DrawString("0%", font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Zaklad_nepod_DPH) + " Kč", font5_plstik, drawBrush, new RectangleF(x + 42, y, width, height), drawFormat2);
                    y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
                }

            }

            s = tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

            // The total is printed again in the larger bold font, between two separators.
            s = "CELKEM";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            s = String.Format("{0:0.00}", forPrint.Celkem) + " Kč";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat3);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

            s = tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

            // The optional closing text is centred and measured with the width, so several wrapped
            // lines push the later blocks down.
            s = forPrint.Setting_TEXT;
            if (s != null && s != "")
            {
                e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString(s, font_title2, (int) width).Height;
            }

            // The mode line is printed only with a SOAP response. REZIM true prints the
            // simplified-mode text, and false prints the normal-mode text.
            if(forPrint.SOAP()!=null)
            {
                s = forPrint.SOAP().REZIM ? "Zjednodušený režim" : "Běžný režim";
                e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString(s, font5_plstik, (int)width).Height;
            }

            s = "\n";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

           // The frame starts 5 units above y, is inset 20 units on each side and has a fixed
           // height of 30, so it encloses the two footer lines that follow it.
           e.Graphics.DrawRectangle(Pens.Black, x+20, y-5, width-40, 30);
           s = "Pokladní aplikace EASY";
           e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
            s = "Vzorová firma";
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font5_plstik).Height;

            s = "\n";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

            // The codes are measured with the width because they are long strings that wrap. A
            // blank line after each one keeps them apart.
            if (forPrint.SOAP() != null)
            {
                s = "FIK: " + forPrint.SOAP().FIK;
                e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                y = y + e.Graphics.MeasureString(s, font5_plstik, (int)width).Height;
                s = "\n";
                e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString(s, font5_plstik).Height;

                s = "BKP: " + forPrint.SOAP().BKP;
                e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                y = y + e.Graphics.MeasureString(s, font5_plstik, (int)width).Height;
                s = "\n";
                e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat);
                y = y + e.Graphics.MeasureString(s, font5_plstik).Height;

                // PKP is printed only when FIK is exactly the empty string; a null FIK skips it.
                // Its bytes are shown as Base64, and Convert.ToBase64String throws
                // ArgumentNullException if PKP is null.
                if (forPrint.SOAP().FIK == "")
                {
                    s = "PKP: " + Convert.ToBase64String(forPrint.SOAP().PKP);
                    e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
                    y = y + e.Graphics.MeasureString(s, font5_plstik, (int)width).Height;
                }

            }
        }

        /// <summary>
        /// Prints a fixed error page: a heading, four numbered items to check with two input-format
        /// examples, and a boxed footer. Only TISK80MM is read, for the width and the separator,
        /// and the font sizes stay the same on both paper widths.
        /// </summary>
        private void PrintErrorApp(object sender, PrintPageEventArgs e)
        {
            bool tisk80mm = settingsUSE.TISK80MM;

            float x = 0;
            float y = 3;

            float width = tisk80mm ? 275 : 185;
            float height = 0;

            using Font font_title2 = new Font("Lucida Console", 9, FontStyle.Bold);
            using Font font5_plstik = new Font("Lucida Console", 7, FontStyle.Regular);

            using SolidBrush drawBrush = new SolidBrush(Color.Black);

            using StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;

            using StringFormat drawFormat2 = new StringFormat();
            drawFormat2.Alignment = StringAlignment.Near;

            string s = "";

            e.Graphics.DrawString("CHYBA ZPRACOVÁNÍ DAT", font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            // Each advance is one line of the given font, measured from a short fixed word. This
            // is enough because every string here is drawn as a single line.
            y = y + e.Graphics.MeasureString("CHYBA", font_title2).Height;
            e.Graphics.DrawString("ZKONTROLUJTE", font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString("CHYBA", font_title2).Height;
            s = tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

            e.Graphics.DrawString("1. Nastavení aplikace", font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            y = y + e.Graphics.MeasureString("CHYBA", font_title2).Height;
            e.Graphics.DrawString("2. Vstupní parametry:", font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            y = y + e.Graphics.MeasureString("CHYBA", font_title2).Height;
            e.Graphics.DrawString(" - text,celkem,sazba", font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            y = y + e.Graphics.MeasureString("CHYBA", font5_plstik).Height;
            e.Graphics.DrawString(" - text,celkem,sazba21,tax21...", font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            y = y + e.Graphics.MeasureString("CHYBA", font5_plstik).Height;
            e.Graphics.DrawString("3. Pravidla vstupních hodnot", font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            y = y + e.Graphics.MeasureString("CHYBA", font_title2).Height;
            e.Graphics.DrawString("4. Zapnutý certifikát", font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            y = y + e.Graphics.MeasureString("CHYBA", font_title2).Height;

            s = tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;


            // Three newlines leave empty space between the checklist and the boxed footer.
            s = "\n\n\n";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

            s = "EET modul EASY";
            // The box starts 10 units above y, is inset 20 units per side and is 40 units high,
            // which covers both footer lines.
            e.Graphics.DrawRectangle(Pens.Black, x + 20, y - 10, width - 40, 40);
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
            s = "Vzorová firma";
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
            // Trailing blank lines add feed space after the footer on the printed page.
            s = "\n\n\n";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;
        }

        /// <summary>
        /// Prints a heading, a fixed explanation, the message in modulerrorblack and a boxed
        /// footer, at the width chosen by TISK80MM. Unlike PrintReceipt, it uses the same font
        /// sizes on both paper widths.
        /// </summary>
        private void PrintModulErrorBlack(object sender, PrintPageEventArgs e)
        {
            bool tisk80mm = settingsUSE.TISK80MM;

            float x = 0;
            float y = 3;

            float width = tisk80mm ? 275 : 185;
            float height = 0;

            using Font font_title2 = new Font("Lucida Console", 9, FontStyle.Bold);
            using Font font5_plstik = new Font("Lucida Console", 7, FontStyle.Regular);

            using SolidBrush drawBrush = new SolidBrush(Color.Black);

            using StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;

            using StringFormat drawFormat2 = new StringFormat();
            drawFormat2.Alignment = StringAlignment.Near;

            string s = "";

            // The heading is measured by a shorter word of the same font, which gives one line
            // height.
            e.Graphics.DrawString("ZÁVAŽNÁ CHYBA", font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString("CHYBA", font_title2).Height;
            s = tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

            s = "Požadavek se nepovedlo zpracovat! Pravděpodobně budou zadané hodnoty například DIČ špatně zadané. Hlášku najdete níže!";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            // Both paragraphs wrap, so each is measured in the width it is drawn in.
            y = y + e.Graphics.MeasureString(s, font_title2, (int)width).Height;
            e.Graphics.DrawString(modulerrorblack, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat2);
            y = y + e.Graphics.MeasureString(modulerrorblack, font_title2, (int)width).Height;


            s = tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;


            // Two newlines separate the message block from the footer box below it.
            s = "\n\n";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;

            s = "EET modul EASY";
            // The box uses the same 20-unit inset, 10-unit lift and 40-unit height as the error
            // page above.
            e.Graphics.DrawRectangle(Pens.Black, x + 20, y - 10, width - 40, 40);
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
            s = "Vzorová firma";
            e.Graphics.DrawString(s, font5_plstik, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font5_plstik).Height;
            // A final blank line gives feed space below the footer.
            s = "\n";
            e.Graphics.DrawString(s, font_title2, drawBrush, new RectangleF(x, y, width, height), drawFormat);
            y = y + e.Graphics.MeasureString(s, font_title2).Height;
        }

    }
}
