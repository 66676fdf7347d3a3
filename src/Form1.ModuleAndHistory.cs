/*
 * Prints receipts and version notices, pages through the issued and registered receipt lists five
 * at a time, and handles the message dialogs and profile buttons of the main form. Each print
 * handler is a PrintPage callback that draws one line at a time and adds the measured height of
 * that text to a running y, so the next line starts below it. Paper width comes from the TISK80MM
 * setting. The two paging methods share the page field, the sort filter, label10/label11 and
 * panel22 with the two Recycle methods, which empty a store and reset all of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace EASY
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Draws the receipt held in forPrint, with modulValue as a large centred headline. The tax
        /// table appears only when some item has a non-zero rate. The SOAP() result adds the mode
        /// line, FIK, BKP and, when FIK is empty, PKP. Nothing sets HasMorePages, so the whole
        /// receipt goes on one page.
        /// </summary>
        private void PrintModulReceipt(object sender, PrintPageEventArgs e)
        {
            bool tisk80mm = settingsUSE.TISK80MM;
            // Width is 275 units on 80 mm paper and 185 otherwise, and all centring and right
            // alignment is done inside it. A height of zero leaves the layout rectangle unbounded
            // downward, so DrawString never clips a line vertically.
            float x = 0; float y = 3.0F; float width = (tisk80mm ? 275 : 185); float height = 0.0F;
            using Font fontBig = new Font("Lucida Console", tisk80mm ? 12 : 10, FontStyle.Bold);
            using Font fontMid = new Font("Lucida Console", tisk80mm ? 10 : 9, FontStyle.Bold);
            using Font fontSmalls = new Font("Lucida Console", tisk80mm ? 8 : 7, FontStyle.Regular);
            using Font fontSmallsx = new Font("Lucida Console", 7, FontStyle.Regular);
            using SolidBrush drawBrush = new SolidBrush(Color.Black);
            using StringFormat formatCenter = new StringFormat();
            formatCenter.Alignment = StringAlignment.Center;
            using StringFormat formatLeft = new StringFormat();
            formatLeft.Alignment = StringAlignment.Near;
            using StringFormat formatRight = new StringFormat();
            formatRight.Alignment = StringAlignment.Far;
            // These header lines are measured without a width limit, so y assumes each one fits on
            // a single line.
            String lineT = "Pokladna: " + forPrint.Setting_ID_POKLADNY; e.Graphics.DrawString(lineT, fontSmalls, drawBrush, new RectangleF(x, y, width, height), formatLeft); y += e.Graphics.MeasureString(lineT, fontSmalls).Height;
            lineT = "Provozovna: " + forPrint.Setting_ID_PROVOZOVNY; e.Graphics.DrawString(lineT, fontSmalls, drawBrush, new RectangleF(x, y, width, height), formatLeft); y += e.Graphics.MeasureString(lineT, fontSmalls).Height;
            lineT = "Číslo účtenky: " + forPrint.IDPrinted; e.Graphics.DrawString(lineT, fontSmalls, drawBrush, new RectangleF(x, y, width, height), formatLeft); y += e.Graphics.MeasureString(lineT, fontSmalls).Height;
            // DateTime.Parse throws if forPrint.Date is not a date string the current culture can
            // read, and then the page stops here. The longer label is used only on wide paper.
            lineT = "Datum" + (tisk80mm ? " vystavení: " : ": ") + DateTime.Parse(forPrint.Date); e.Graphics.DrawString(lineT, fontSmalls, drawBrush, new RectangleF(x, y, width, height), formatLeft); y += e.Graphics.MeasureString(lineT, fontSmalls).Height;
            // The separator is chosen by paper width, so it roughly fills the 275 or 185 unit
            // column in fontMid.
            lineT = (tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐"); e.Graphics.DrawString(lineT, fontMid, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontMid).Height;
            lineT = modulValue; e.Graphics.DrawString(modulValue, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(modulValue, fontBig).Height;
            
            // The table is skipped when every item is at rate NUL, or when there are no items,
            // because FindIndex then returns -1. A receipt made only of zero-rate goods therefore
            // prints no tax block.
            if (forPrint.Items.FindIndex((OnReceipt pre) => pre.Sazba != EASY.DPH.NUL) != -1)
            {
                // The blank line is measured rather than advanced by a fixed step, so the gap
                // scales with fontMid.
                lineT = "\n"; e.Graphics.DrawString(lineT, fontMid, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontMid).Height;

                // The three columns start at x, x + 42 and x + 115. These offsets are fixed for
                // both paper widths, so on 185-unit paper the tax column has 70 units left.
                e.Graphics.DrawString("Sazba", fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatLeft);
                e.Graphics.DrawString("Základ", fontSmallsx, drawBrush, new RectangleF(x + 42, y, width, height), formatLeft);
                e.Graphics.DrawString("DPH/TAX", fontSmallsx, drawBrush, new RectangleF(x + 115, y, width, height), formatLeft);
                // lineT still holds the blank-line string set above, so every table row advances y
                // by that string's height in fontSmallsx. The rows below do the same.
                y += e.Graphics.MeasureString(lineT, fontSmallsx).Height;

                // A rate row is printed only if at least one item carries that rate. The rows
                // always follow the order 21, 15, 10, 0. For example, items at 21% and 0% give two
                // rows, with nothing for 15% or 10%.
                if (forPrint.Items.FindIndex((OnReceipt pre) => pre.Sazba == EASY.DPH.DPH21) != -1)
                {
                    e.Graphics.DrawString("21%", fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatLeft);
                    // Amounts use two decimals plus a currency suffix. For example, 123.4 prints
                    // as "123.40 Kč". The base goes in the middle column and the tax in the right
                    // column.
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Zaklad_21) + " Kč", fontSmallsx, drawBrush, new RectangleF(x + 42, y, width, height), formatLeft);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Dan_21) + " Kč", fontSmallsx, drawBrush, new RectangleF(x + 115, y, width, height), formatLeft);
                    y += e.Graphics.MeasureString(lineT, fontSmallsx).Height;
                }

                if (forPrint.Items.FindIndex((OnReceipt pre) => pre.Sazba == EASY.DPH.DPH15) != -1)
                {
                    e.Graphics.DrawString("15%", fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatLeft);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Zaklad_15) + " Kč", fontSmallsx, drawBrush, new RectangleF(x + 42, y, width, height), formatLeft);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Dan_15) + " Kč", fontSmallsx, drawBrush, new RectangleF(x + 115, y, width, height), formatLeft);
                    y += e.Graphics.MeasureString(lineT, fontSmallsx).Height;

                }

                if (forPrint.Items.FindIndex((OnReceipt pre) => pre.Sazba == EASY.DPH.DPH10) != -1)
                {
                    e.Graphics.DrawString("10%", fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatLeft);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Zaklad_10) + " Kč", fontSmallsx, drawBrush, new RectangleF(x + 42, y, width, height), formatLeft);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Dan_10) + " Kč", fontSmallsx, drawBrush, new RectangleF(x + 115, y, width, height), formatLeft);
                    y += e.Graphics.MeasureString(lineT, fontSmallsx).Height;
                }

                // The zero-rate row fills only the base column, since there is no tax to show.
                if (forPrint.Items.FindIndex((OnReceipt pre) => pre.Sazba == EASY.DPH.NUL) != -1)
                {
                    e.Graphics.DrawString("0%", fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatLeft);
                    e.Graphics.DrawString(String.Format("{0:0.00}", forPrint.Zaklad_nepod_DPH) + " Kč", fontSmallsx, drawBrush, new RectangleF(x + 42, y, width, height), formatLeft);
                    y += e.Graphics.MeasureString(lineT, fontSmallsx).Height;

                }
            }

            lineT = (tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐"); e.Graphics.DrawString(lineT, fontMid, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontMid).Height;
            // The label and the amount share one y: the label is left aligned and the amount right
            // aligned in the same rectangle. y advances only once, after the amount.
            lineT = "CELKEM"; e.Graphics.DrawString(lineT, fontMid, drawBrush, new RectangleF(x, y, width, height), formatLeft);
            lineT = String.Format("{0:0.00}", forPrint.Celkem) + " Kč"; e.Graphics.DrawString(lineT, fontMid, drawBrush, new RectangleF(x, y, width, height), formatRight); y += e.Graphics.MeasureString(lineT, fontMid).Height;
            lineT = (tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐"); e.Graphics.DrawString(lineT, fontMid, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontMid).Height;
            lineT = forPrint.Setting_TEXT;
            // A null or empty custom text is skipped entirely and adds no vertical space.
            if (lineT != null && lineT != "")
            {
                // The height is measured with the width limit, so text that wraps inside the
                // rectangle pushes y down by all of its wrapped lines.
                e.Graphics.DrawString(lineT, fontMid, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontMid, (int)width).Height;
            }
            // SOAP() is called again at each use, here and in the block further down. When it
            // returns null, the mode line and the FIK/BKP/PKP block are both left out.
            if (forPrint.SOAP() != null)
            {
                // REZIM true selects the simplified-mode label and false the standard-mode label.
                lineT = (forPrint.SOAP().REZIM ? "Zjednodušený režim" : "Běžný režim"); e.Graphics.DrawString(lineT, fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontSmallsx, (int)width).Height;
            }

            lineT = "\n"; e.Graphics.DrawString(lineT, fontMid, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontMid).Height;
            // The frame is drawn before its text and starts 5 units above y. At 30 units tall, it
            // encloses the two small footer lines that follow.
            e.Graphics.DrawRectangle(Pens.Black, x + 20, y - 5, width - 40, 30);
            lineT = "Pokladní aplikace EASY"; e.Graphics.DrawString(lineT, fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontSmallsx).Height;
            lineT = "GARROLIX STUDIO s.r.o."; e.Graphics.DrawString(lineT, fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontSmallsx).Height;
            lineT = "\n"; e.Graphics.DrawString(lineT, fontMid, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontMid).Height;
            if (forPrint.SOAP() != null)
            {
                // The codes can be longer than one line, so each is measured with the width limit
                // and y grows by every wrapped line.
                lineT = "FIK: "+forPrint.SOAP().FIK; e.Graphics.DrawString(lineT, fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatLeft); y += e.Graphics.MeasureString(lineT, fontSmallsx, (int)width).Height;
                lineT = "\n"; e.Graphics.DrawString(lineT,fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontSmallsx).Height;
                lineT = "BKP: "+forPrint.SOAP().BKP; e.Graphics.DrawString(lineT, fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatLeft); y += e.Graphics.MeasureString(lineT, fontSmallsx, (int)width).Height;
                lineT = "\n"; e.Graphics.DrawString(lineT, fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontSmallsx).Height;
                // PKP is printed only when FIK is the empty string. The byte array is Base64
                // encoded so that it can be printed as text.
                if (forPrint.SOAP().FIK == "")
                {
                    lineT = "PKP: "+Convert.ToBase64String(forPrint.SOAP().PKP); e.Graphics.DrawString(lineT, fontSmallsx, drawBrush, new RectangleF(x, y, width, height), formatLeft); y += e.Graphics.MeasureString(lineT, fontSmallsx, (int)width).Height;

                }
            }

        }
        /// <summary>
        /// Prints a fixed outdated-version notice: a heading, a download line and a framed footer,
        /// all centred in fontBig or fontSub. It reads no receipt data.
        /// </summary>
        private void PrintModulVersion(object sender, PrintPageEventArgs e)
        {
            bool tisk80mm = settingsUSE.TISK80MM;
            float x = 0; float y = 3.0F; float width = (tisk80mm ? 275 : 185); float height = 0.0F;
            using Font fontBig = new Font("Lucida Console", 9, FontStyle.Bold);
            using Font fontSub = new Font("Lucida Console", 7, FontStyle.Regular);
            using SolidBrush drawBrush = new SolidBrush(Color.Black);
            using StringFormat formatCenter = new StringFormat();
            formatCenter.Alignment = StringAlignment.Center;
            // The step after the heading uses the height of a fixed one-line sample string rather
            // than the heading itself. The same step is used in the up-to-date notice.
            String lineT = "MÁTE ZASTARALOU VERZI"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString("CHYBA", fontBig).Height;
            lineT = (tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐"); e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = "\n"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = "\n"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = "Stáhnete ji na http://eet.pellatix.cz/eet-modul.aspx"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = "\n"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = "\n"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = (tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐"); e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            // The double blank line leaves room above the footer frame. The frame is drawn 10
            // units above y and is 40 units tall, so it encloses both footer lines.
            lineT = "\n\n"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = "EET modul EASY"; e.Graphics.DrawRectangle(Pens.Black, x + 20, y - 10, width - 40, 40); e.Graphics.DrawString(lineT, fontSub, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontSub).Height;
            lineT = "GARROLIX STUDIO s.r.o."; e.Graphics.DrawString(lineT, fontSub, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontSub).Height;
            lineT = "\n"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;

        }

        /// <summary>
        /// Same layout as the outdated notice, but the middle line is the current value of
        /// hlaskaVerze. That field must be set before printing starts.
        /// </summary>
        private void PrintModulVersionOK(object sender, PrintPageEventArgs e)
        {
            bool tisk80mm = settingsUSE.TISK80MM;
            float x = 0; float y = 3.0F; float width = (tisk80mm ? 275 : 185); float height = 0.0F;
            using Font fontBig = new Font("Lucida Console", 9, FontStyle.Bold);
            using Font fontSub = new Font("Lucida Console", 7, FontStyle.Regular);
            using SolidBrush drawBrush = new SolidBrush(Color.Black);
            using StringFormat formatCenter = new StringFormat();
            formatCenter.Alignment = StringAlignment.Center;
            String lineT = "VAŠE VERZE JE AKTUÁLNÍ"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString("CHYBA", fontBig).Height;
            lineT = (tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐"); e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = "\n"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = hlaskaVerze; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = "\n"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = (tisk80mm ? "-----------------------------" : "‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐‐"); e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = "\n\n"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;
            lineT = "EET modul EASY"; e.Graphics.DrawRectangle(Pens.Black, x + 20, y - 10, width - 40, 40); e.Graphics.DrawString(lineT, fontSub, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontSub).Height;
            lineT = "GARROLIX STUDIO s.r.o."; e.Graphics.DrawString(lineT, fontSub, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontSub).Height;
            lineT = "\n"; e.Graphics.DrawString(lineT, fontBig, drawBrush, new RectangleF(x, y, width, height), formatCenter); y += e.Graphics.MeasureString(lineT, fontBig).Height;

        }

        /// <summary>
        /// Shows one page of up to five issued receipts, newest first, in panel22. The parameter
        /// page is the page being viewed, and the field this.page is updated from it. LEFT and
        /// RIGHT move by one and stop at the ends. STAY redraws the current page. Any other value
        /// returns to the first page.
        /// </summary>
        private void SetPageVystavene(int page, String orientation)
        {
            int count = 0;
            List<Receipt> list = new List<Receipt>();
            switch (sort)
            {
                case Sort.ALL:
                // Issued receipts are never registered with EET, so NOEET shows them all.
                case Sort.NOEET:
                    // For these two filters, count comes from VystaveneUctenky_Count() while list
                    // is the full list. Indexing below assumes the two agree.
                    count = pokladna.VystaveneUctenky_Count();
                    list = pokladna.VystaveneUctenky_List; break;
                case Sort.STORNO:
                    list = pokladna.VystaveneUctenky_List.FindAll((Receipt pre) => pre.IsStorno);
                    count = list.Count; break;
            }
            label10.Text = "" + count;
            label11.Text = "" + (page + 1);
            switch (orientation)
            {
                case "LEFT":
                    // The bounds are checked on the parameter but the field is changed. Callers
                    // therefore pass the current this.page. RIGHT moves only if receipts exist
                    // past this page: with count = 12 and page 1, 10 < 12 moves to page 2, and
                    // with page 2, 15 < 12 stays.
                    if (page > 0) this.page--;
                    label11.Text = "" + (this.page + 1);
                    break;
                case "RIGHT":
                    if (((page + 1) * 5) < count) this.page++;
                    label11.Text = "" + (this.page + 1);
                    break;
                case "STAY":
                    label11.Text = "" + (this.page + 1);
                    break;
                default:
                    // In the default case label11 keeps the value page + 1 written just above,
                    // while this.page is reset to 0.
                    this.page = 0;
                    break;
            }
            panel22.Controls.Clear();
            // Rows are taken from the end of the list, so the newest receipt comes first. With
            // count = 12, page 1 shows indices 6 down to 2, and page 2 shows indices 1 and 0,
            // where the loop stops at count.
            for (int i = 0; (this.page * 5) + i < count && i < 5; i++)
            {
                // Each row gets the ZobrazitUctenku callback, the "P" tag and the current role. It
                // is docked to the top of panel22.
                panel22.Controls.Add(new ItemHistorie(list[count - 1 - ((this.page * 5) + i)], "P", settingsUSE.Role()) { zobrazitUctenku = this.ZobrazitUctenku, Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right), Dock = DockStyle.Top });
                // Top-docked controls are laid out from the back of the z-order. Bringing each new
                // row to the front therefore places it below the earlier rows, keeping the
                // newest-first order from top to bottom.
                panel22.Controls[panel22.Controls.Count - 1].BringToFront();
            }
        }
        /// <summary>
        /// Empties the issued-receipt store and returns the history view to an empty first page. It
        /// disables the buttons that would act on a selected or listed receipt. button26_Click runs
        /// it through recycleReceipt and then saves.
        /// </summary>
        private void RecycleVystavene()
        {
            pokladna.VystaveneUctenky_Dispose(); button9.Enabled = false; button21.Enabled = false;
            pagination = null;
            page = 0;
            label10.Text = "0";
            label11.Text = "1";
            ClearReceiptInfo();
            panel22.Controls.Clear();
            button19.Enabled = button23.Enabled = button24.Enabled = false;
        }

        /// <summary>
        /// Same paging as the issued list, over registered receipts, with rows tagged "E". Unlike
        /// the issued list, NOEET here really filters the list.
        /// </summary>
        private void SetPageEvidovane(int page, String orientation)
        {
            int count = 0;
            List<Receipt> list = new List<Receipt>();
            switch (sort)
            {
                case Sort.ALL:
                    // Under ALL, count comes from EvidovaneUctenky_Count() while list is the full
                    // list, so the reverse indexing below relies on the two agreeing.
                    count = pokladna.EvidovaneUctenky_Count();
                    list = pokladna.EvidovaneUctenky_List;
                    break;
                case Sort.STORNO:
                    list = pokladna.EvidovaneUctenky_List.FindAll((Receipt pre) => pre.IsStorno);
                    count = list.Count;
                    break;
                case Sort.NOEET:
                    // NOEET keeps receipts whose SOAP() result has an empty FIK. SOAP() is
                    // dereferenced without a null check here, unlike in the print handler.
                    list = pokladna.EvidovaneUctenky_List.FindAll((Receipt pre) => pre.SOAP().FIK == "");
                    count = list.Count;
                    break;
            }
            label10.Text = "" + count;
            label11.Text = "" + (page + 1);
            switch (orientation)
            {
                case "LEFT":
                    if (page > 0) this.page--;
                    label11.Text = "" + (this.page + 1);
                    break;
                case "RIGHT":
                    if (((page + 1) * 5) < count) this.page++;
                    label11.Text = "" + (this.page + 1);
                    break;
                case "STAY":
                    label11.Text = "" + (this.page + 1);
                    break;
                default:
                    this.page = 0;
                    break;
            }
            panel22.Controls.Clear();
            for (int i = 0; (this.page * 5) + i < count && i < 5; i++)
            {
                panel22.Controls.Add(new ItemHistorie(list[count - 1 - ((this.page * 5) + i)], "E", settingsUSE.Role()) { zobrazitUctenku = this.ZobrazitUctenku, Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right), Dock = DockStyle.Top });
                panel22.Controls[panel22.Controls.Count - 1].BringToFront();
            }
        }

        /// <summary>
        /// Counterpart of RecycleVystavene for the registered store. It disables button22 instead
        /// of button21 and resets the same paging labels and panel.
        /// </summary>
        private void RecycleEvidovane()
        {
            pokladna.EvidovaneUctenky_Dispose(); button9.Enabled = false; button22.Enabled = false;
            pagination = null;
            page = 0;
            label10.Text = "0";
            label11.Text = "1";
            ClearReceiptInfo();
            panel22.Controls.Clear();
            button19.Enabled = button23.Enabled = button24.Enabled = false;
        }

        /// <summary>
        /// Shows the message modally and then ends the whole process with exit code 0 once the
        /// dialog closes, whatever the user chose.
        /// </summary>
        private void MessageAlert(String text)
        {
            Message x = new Message(text);
            x.ShowDialog(this);
            Environment.Exit(0);
        }

        /// <summary>
        /// Shows the message modally and discards the result, so execution continues after the
        /// dialog closes.
        /// </summary>
        private void MessageInfo(String text)
        {
            Message x = new Message(text);
            x.ShowDialog(this);
        }

        /// <summary>
        /// Returns how the modal Message dialog was closed. button26_Click treats only
        /// DialogResult.OK as confirmation.
        /// </summary>
        private DialogResult MessageForm(String text)
        {
            Message x = new Message(text);
            return x.ShowDialog(this);
        }

        /// <summary>
        /// Opens the profile login dialog and then refreshes the form for whichever profile is
        /// active, whether or not the login changed it. button2 is shown only when Role() is true.
        /// The certificate is reloaded and the tabs are reset afterwards.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            LoginProfilu loginProfilu = new LoginProfilu(settingsUSE);
            loginProfilu.ShowDialog(this);
            if (settingsUSE.Role())
            {
                button2.Enabled = true;
                button2.Visible = true;
            }
            else
            {
                button2.Enabled = false;
                button2.Visible = false;
            }

            // The button caption shows the profile name now stored in settingsUSE.PROFILUSE.
            button5.Text = settingsUSE.PROFILUSE;
            SettingCert();
            ResetTabs();
        }

        private void button26_Click(object sender, EventArgs e)
        {
            // Runs only when a recycle action is assigned and the user confirms. The prompt
            // lowercases label20's text to name the list. SaveKasa follows the recycle, so the
            // emptied store is saved.
            if (recycleReceipt != null && MessageForm("Opravdu smazat všechny " + label20.Text.ToLower() + "?") == DialogResult.OK)
            {
                recycleReceipt();
                SaveKasa();
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer-created components container only during explicit disposal, not
        /// when called with disposing false. The base Form cleanup always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
