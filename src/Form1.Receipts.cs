/*
 * Runs the cash-register screen of the form. It keeps the item list of the open receipt, works out
 * VAT figures for display, and fills the receipt labels from a stored Receipt. A button click goes
 * through tlacitka_Click to PridatPolozku, which adds to the shared receipt list, redraws it and
 * resets the entry state through Clear and DPH. ZobrazitUctenku shows, cancels or sends a stored
 * receipt to the EET service, removes its records from trzby and persists everything with
 * SaveKasa. Vypis rebuilds the button grid for the marked category, and PrintDocument prints with
 * or without a dialog depending on funkce.IsTisk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EETCore;
using System.Drawing;
using System.Drawing.Printing;

namespace EASY
{
    public partial class Form1 : Form
    {
        #region Receipt

        /// <summary>
        /// Copies a stored receipt's header, identifiers, mode and FIK onto the preview labels,
        /// then fills the totals through RefreshUctenka. Each optional text field gets its own
        /// label, and that label is hidden when the value is null or empty. This keeps lines from
        /// an earlier receipt from staying visible.
        /// </summary>
        private void SetLabelReceipt(Receipt receipt)
        {
            if (receipt.Setting_HEADER != "" && receipt.Setting_HEADER != null)
            {
                uctenka_label1.Visible = true;
                uctenka_label1.Text = receipt.Setting_HEADER;
            }
            else
                uctenka_label1.Visible = false;

            if (receipt.Setting_ADDRESS1 != "" && receipt.Setting_ADDRESS1 != null)
            {
                uctenka_label2.Visible = true;
                uctenka_label2.Text = receipt.Setting_ADDRESS1;
            }
            else
                uctenka_label2.Visible = false;

            if (receipt.Setting_ADDRESS2 != "" && receipt.Setting_ADDRESS2 != null)
            {
                uctenka_label3.Visible = true;
                uctenka_label3.Text = receipt.Setting_ADDRESS2;
            }
            else
                uctenka_label3.Visible = false;

            if (receipt.Setting_WWW != "" && receipt.Setting_WWW != null)
            {
                uctenka_label4.Visible = true;
                uctenka_label4.Text = receipt.Setting_WWW;
            }
            else
                uctenka_label4.Visible = false;

            if (receipt.Setting_TEL != "" && receipt.Setting_TEL != null)
            {
                uctenka_label5.Visible = true;
                uctenka_label5.Text = receipt.Setting_TEL;
            }
            else
                uctenka_label5.Visible = false;

            if (receipt.Setting_IC != "" && receipt.Setting_IC != null)
            {
                uctenka_label6.Visible = true;
                // The IČ, DIC, cash-register and premises lines get a fixed prefix before the
                // value. A missing value hides the whole line rather than printing the prefix
                // alone.
                uctenka_label6.Text = "IČ: " + receipt.Setting_IC;
            }
            else
                uctenka_label6.Visible = false;

            if (receipt.Setting_DIC != "" && receipt.Setting_DIC != null)
            {
                uctenka_label7.Visible = true;
                uctenka_label7.Text = "DIC: " + receipt.Setting_DIC;
            }
            else
                uctenka_label7.Visible = false;

            if (receipt.Setting_ID_POKLADNY != "" && receipt.Setting_ID_POKLADNY != null)
            {
                uctenka_label8.Visible = true;
                uctenka_label8.Text = "Pokladna: " + receipt.Setting_ID_POKLADNY;
            }
            else
                uctenka_label8.Visible = false;

            if (receipt.Setting_ID_PROVOZOVNY != "" && receipt.Setting_ID_PROVOZOVNY != null)
            {
                uctenka_label9.Visible = true;
                uctenka_label9.Text = "Provozovna: " + receipt.Setting_ID_PROVOZOVNY;
            }
            else
                uctenka_label9.Visible = false;


            // The receipt number, issue date and profile lines are always shown. They are set even
            // when their values are empty, so they always replace what was there before.
            uctenka_label10.Text = "Číslo účtenky: " + receipt.IDPrinted;
            
            uctenka_label11.Text ="Datum vystavení: "+receipt.Date;

            uctenka_profil.Text = "Profil: "+receipt.Setting_PROFIL;


            // A receipt with no SOAP record hides the mode line. Otherwise REZIM picks between the
            // simplified-mode text and the normal-mode text.
            if (receipt.SOAP() != null)
            {
                uctenka_labelrezim.Visible = true;
                // The mode text comes from the receipt itself, as on its print.
                uctenka_labelrezim.Text = receipt.SOAP().REZIM ? "Evidování ve zjednodušeném režimu." : "Evidování v běžném režimu.";
            }
            else
                uctenka_labelrezim.Visible = false;



            if (receipt.Setting_TEXT != "" && receipt.Setting_TEXT != null)
            {
                uctenka_labeltext.Visible = true;
                uctenka_labeltext.Text = receipt.Setting_TEXT;
            }
            else
                uctenka_labeltext.Visible = false;



            // This label follows the current settings (settingsUSE.POUZITCERT), not any value
            // stored on the receipt. A receipt opened later is therefore shown with today's
            // certificate setting.
            if (settingsUSE.POUZITCERT)
                uctenka_labelcode.Visible = true;
            else
                uctenka_labelcode.Visible = false;


            // The FIK line is shown only when a SOAP record exists and has no error. It stays
            // hidden and empty when both FIK and CHYBA are empty strings.
            uctenka_labelzobraz.Visible = false;
            // The label is reset first, so a receipt that fails the checks below never shows the
            // FIK of the one displayed before it.
            uctenka_labelzobraz.Text = "";
            if (receipt.SOAP() != null && (receipt.SOAP().CHYBA == ""|| receipt.SOAP().CHYBA == null))
            {
                if (receipt.SOAP().FIK == "" && receipt.SOAP().CHYBA == "") { }
                else
                {
                    uctenka_labelzobraz.Visible = true;
                    uctenka_labelzobraz.Text = receipt.SOAP().FIK;
                }
            }

            RefreshUctenka(receipt);
        }

        private void RefreshUctenka(Receipt receipt)
        {
            // Each total is a plain sum over the receipt's items, formatted to two decimals in the
            // current culture. The subtotal with VAT and the grand total both use the sum of Cena,
            // so they always show the same figure. For example, items of 121 and 110 Kč give
            // 231,00 Kč on both lines.
            uctenka_mezisoucetbez.Text = string.Format("{0:0.00}", receipt.Items.Sum(pre => pre.GetZaklad)) + " Kč";
            uctenka_taxdph.Text = string.Format("{0:0.00}", receipt.Items.Sum(pre => pre.GetDph)) + " Kč";
            uctenka_mezisoucets.Text = string.Format("{0:0.00}", receipt.Items.Sum(pre => pre.Cena)) + " Kč";
            uctenka_celkem.Text = string.Format("{0:0.00}", receipt.Items.Sum(pre => pre.Cena)) + " Kč";
        }

        /// <summary>
        /// Calls the parameterless SetLabelReceipt and also removes the item rows drawn in panel9.
        /// The preview panel then shows no receipt.
        /// </summary>
        private void ClearReceiptInfo()
        {
            SetLabelReceipt();
            panel9.Controls.Clear();
        }

        #endregion

        #region Calculator
        /// <summary>
        /// Works out the VAT shown for the price currently typed into textBoxDisplay3. Double.Parse
        /// uses the current culture and throws on text that is not a number. Clear therefore sets
        /// the display to "0" before calling this method.
        /// </summary>
        private void DPH()
        {
            double cenaDPH = Double.Parse(textBoxDisplay3.Text);

            // With DPHPLUS the typed price is taken as net and raised by the rate first. The VAT
            // is then taken back out of the gross figure in both modes. Example at 21%: 100
            // becomes 121, and the VAT shown is 121 − 121/1.21 = 21,00 Kč. Without DPHPLUS, 100
            // stays gross and the VAT shown is 100 − 100/1.21 = 17,36 Kč.
            if (settingsUSE.DPHPLUS)
            {
                switch (dphPolozky)
                {
                    case EASY.DPH.DPH21:
                        cenaDPH = cenaDPH * 1.21;
                        break;
                    case EASY.DPH.DPH15:
                        cenaDPH = cenaDPH * 1.15;
                        break;
                    case EASY.DPH.DPH10:
                        cenaDPH = cenaDPH * 1.10;
                        break;
                }
            }

            switch (dphPolozky)
            {
                case EASY.DPH.DPH21:
                    DPHinfo.Text = settingsUSE.DPHPLUS ? "DPH: 21%" : "Z TOHO DPH: 21%";
                    DphLabel.Text = string.Format("{0:0.00}", cenaDPH - cenaDPH / 1.21) + " Kč";
                    break;
                case EASY.DPH.DPH15:
                    DPHinfo.Text = settingsUSE.DPHPLUS ? "DPH: 15%" : "Z TOHO DPH: 15%";
                    DphLabel.Text = string.Format("{0:0.00}", cenaDPH - cenaDPH / 1.15) + " Kč";
                    break;
                case EASY.DPH.DPH10:
                    DPHinfo.Text = settingsUSE.DPHPLUS ? "DPH: 10%" : "Z TOHO DPH: 10%";
                    DphLabel.Text = string.Format("{0:0.00}", cenaDPH - cenaDPH / 1.10) + " Kč";
                    break;
                // No rate selected blanks both VAT labels. The first switch has no NUL case, so
                // the price is left unchanged.
                case EASY.DPH.NUL:
                    DPHinfo.Text = "";
                    DphLabel.Text = "";
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Resets the entry state after each item or cancellation: price zero, no rate, all three
        /// rate buttons back to Firebrick, and the display back to "0". DPH is then called so the
        /// VAT labels match the cleared state.
        /// </summary>
        private void Clear()
        {
            cenaPolozky = 0;
            dphPolozky = EASY.DPH.NUL;

            BUT15.BackColor = BUT21.BackColor = BUT10.BackColor = Color.Firebrick;

            textBoxDisplay3.Text = "0";

            textBox2.Text = "Účtováno";
            DPH();
        }

        /// <summary>
        /// Drops the whole open receipt. The item list is replaced with a new empty list instead of
        /// being cleared in place. button18 and button6 stay disabled until tlacitka_Click adds an
        /// item and enables them again.
        /// </summary>
        private void Storno()
        {
            Clear();
            panel9.Controls.Clear();
            receipt = new List<OnReceipt>();
            button18.Enabled = false;
            button6.Enabled = false;
            SetLabelReceipt();
        }

        /// <summary>
        /// Removes the first item whose ID matches. An unknown ID leaves the list unchanged. The
        /// result is always true.
        /// </summary>
        private bool RemoveTicket(string ID)
        {
            int index = receipt.FindIndex(pre => pre.ID.Equals(ID));
            if (index >= 0)
                receipt.RemoveAt(index);

            // Removing the last item also resets the receipt through Storno. That call swaps in a
            // new empty list, and that new list is the one redrawn on the next line.
            if (receipt.Count == 0)
                Storno();

            VykreslitPolozkyUctenka(receipt);
            RefreshUctenka();

            return true;
        }

        /// <summary>
        /// With DPHPLUS the net price is raised by the chosen rate before storing. The stored Cena
        /// is rounded to whole crowns by Math.Round, which rounds halves to the even number.
        /// Example: 99 at 21% gives 119,79, stored as 120. Each item gets a fresh GUID, and
        /// RemoveTicket later finds the item by that ID.
        /// </summary>
        private void PridatPolozku(double cena, DPH sazba, string text, string idkategorie)
        {
            double cenaDPH = cena;

            if (settingsUSE.DPHPLUS)
            {
                switch (sazba)
                {
                    case EASY.DPH.DPH21:
                        cenaDPH = cena * 1.21;
                        break;
                    case EASY.DPH.DPH15:
                        cenaDPH = cena * 1.15;
                        break;
                    case EASY.DPH.DPH10:
                        cenaDPH = cena * 1.10;
                        break;
                }
            }

            // The item is added before Clear runs. Clear resets cenaPolozky and dphPolozky, which
            // the caller passed in as arguments.
            receipt.Add(new OnReceipt() { Cena = Math.Round(cenaDPH), Sazba = sazba, Text = text, ID = Guid.NewGuid().ToString(), IDKategorie = idkategorie });
            VykreslitPolozkyUctenka(receipt);
            Clear();
            RefreshUctenka();
        }

        /// <summary>
        /// Writes the five persisted objects under fixed keys. Every path that changes receipts or
        /// trzby calls this after the change.
        /// </summary>
        private void SaveKasa()
        {
            Uloz("pokladna", pokladna);
            Uloz("trzby", trzby);
            Uloz("kategorie", kategorie);
            Uloz("funkce", funkce);
            Uloz("settings", settingsUSE);
        }

        /// <summary>
        /// Acts on a stored receipt chosen by ID. "P" and "E" load it from the issued or registered
        /// lists and show it for preview and printing. "PSTORNO" and "ESTORNO" cancel it, "EET"
        /// sends it again, and "PDELETE" does nothing.
        /// </summary>
        private void ZobrazitUctenku(string ID, string type)
        {
            Receipt receipt;

            switch (type)
            {
                case "P":
                    {
                        receipt = pokladna.VystaveneUctenky_Uctenka(ID);
                        button9.Enabled = true;
                        // forPrint holds the receipt currently shown, and button9 is enabled once
                        // such a receipt exists.
                        forPrint = receipt;
                        SetLabelReceipt(receipt);
                        VykreslitPolozkyUctenkaManazer(receipt.Items);
                        break;
                    }
                case "E":
                    {
                        receipt = pokladna.EvidovaneUctenky_Uctenka(ID);
                        button9.Enabled = true;
                        forPrint = receipt;
                        SetLabelReceipt(receipt);
                        VykreslitPolozkyUctenkaManazer(receipt.Items);
                        // Loading a registered receipt also pops up any stored error text. For a
                        // cancelled receipt it pops up the stored cancellation response as well.
                        if (receipt.SOAP().CHYBA != "")
                        {
                            MessageBox.Show(receipt.SOAP().CHYBA);
                        }
                        if (receipt.IsStorno)
                        {
                            MessageBox.Show(receipt.SOAP().ODPOVEDSTORNO);
                        }
                        break;
                    }
                case "PDELETE":
                    {
                        break;
                    }
                case "PSTORNO":
                    {
                        // An issued receipt is cancelled locally. Each of its items is removed
                        // from trzby by date, price, rate and category with the last argument 0.
                        // Each item that is not found is reported by name, but the cancellation
                        // still goes ahead.
                        Receipt originalReceipt = pokladna.VystaveneUctenky_Uctenka(ID);
                        foreach (OnReceipt polozka in originalReceipt.Items)
                        {
                            bool nalezenyZaznam = trzby.OdstranZaznam(originalReceipt.DateFull, polozka.Cena, polozka.Sazba, polozka.IDKategorie, 0);
                            if (!nalezenyZaznam)
                            {
                                Message dialogForm1 = new Message("Polozka: " + polozka.Text + " " + polozka.Cena + "Kč \n nebyla odstraněna!");
                                dialogForm1.ShowDialog(this);
                            }
                        }
                        pokladna.VystaveneUctenky_Storno(ID);
                        SaveKasa();
                        break;
                    }
                case "ESTORNO":
                    {
                        receipt = pokladna.EvidovaneUctenky_Uctenka(ID);

                        // A receipt that was never registered, or whose registration failed, is
                        // cancelled only locally with no message to the tax service. Calling
                        // SOAP() twice here assumes it returns the same object each time; a
                        // receipt without a SOAP record has no cancellation time or response.
                        if (receipt.SOAP() == null || receipt.SOAP().EVIDOVANO == Evidovano.FAIL)
                        {
                            receipt.SOAP()?.Stornovat();
                            receipt.Storno("Tržba nebyla evidována a následně stornována");
                            foreach (OnReceipt polozka in receipt.Items)
                            {
                                // The same item-by-item removal as in PSTORNO, but with the last
                                // argument 1.
                                bool nalezenyZaznam = trzby.OdstranZaznam(receipt.DateFull, polozka.Cena, polozka.Sazba, polozka.IDKategorie, 1);
                                if (!nalezenyZaznam)
                                {
                                    Message dialogForm1 = new Message("Polozka: " + polozka.Text + " " + polozka.Cena + "Kč \n nebyla odstraněna!");
                                    dialogForm1.ShowDialog(this);
                                }
                            }

                            // For a receipt with no SOAP record, the ?. passes null here, so the
                            // box shows no response text.
                            MessageBox.Show(receipt.SOAP()?.ODPOVEDSTORNO);
                        }
                        else
                        {
                            // A registered receipt is cancelled by sending a new message with its
                            // own PKP and BKP, built from the cancellation text. The message uses
                            // a new UUID, the value "1" where the EET branch passes the PRVNI
                            // flag, and every amount negated.
                            EETResponse response = new EETResponse(settingsUSE.CERT, settingsUSE.DIC);

                            byte[] pkpStorno = response.CreatePKP(receipt.CreateTextPlainStorno());
                            string bkpStorno = response.CreateBKP(pkpStorno);
                            string uuidStorno = Guid.NewGuid().ToString();
                            receipt.SOAP().Stornovat();

                            // Amounts are formatted in the current culture and then have commas
                            // replaced by dots. Example: 150,5 becomes "150.50" and is sent as
                            // "-150.50" here. The unsubjected base is sent only for VAT payers,
                            // and "E" is sent otherwise. SPOJENI is passed multiplied by 1000.
                            string odpoved = response.Send(receipt.SOAP().DATUMSTORNO, "1", uuidStorno, receipt.Setting_DIC, receipt.Setting_ID_POKLADNY, receipt.Setting_ID_PROVOZOVNY, receipt.IDPrinted,
                                receipt.Date, string.Format("{0:0.00}", receipt.Celkem * -1).Replace(",", "."), pkpStorno, bkpStorno, receipt.SOAP().REZIM ? "1" : "0",
                                string.Format("{0:0.00}", receipt.Dan_21 * -1).Replace(",", "."), string.Format("{0:0.00}", receipt.Dan_15 * -1).Replace(",", "."),
                                string.Format("{0:0.00}", receipt.Dan_10 * -1).Replace(",", "."), string.Format("{0:0.00}", receipt.Zaklad_21 * -1).Replace(",", "."), string.Format("{0:0.00}", receipt.Zaklad_15 * -1).Replace(",", "."),
                                string.Format("{0:0.00}", receipt.Zaklad_10 * -1).Replace(",", "."), settingsUSE.PLATCEDPH ? string.Format("{0:0.00}", receipt.Zaklad_nepod_DPH * -1).Replace(",", ".") : "E", settingsUSE.SPOJENI * 1000);
                            // The three known error codes show a message, redraw the current page
                            // and return early. In that case no item is removed from trzby and
                            // SaveKasa is not reached.
                            switch (odpoved)
                            {
                                case "ERR#EET1":
                                    Message d1 = new Message("Chyba vytvoření XML zprávy!");
                                    d1.ShowDialog(this);
                                    pagination(page, "STAY");
                                    return;
                                case "ERR#EET2":
                                    Message d2 = new Message("Žádné nebo příliš pomalé připojení!");
                                    d2.ShowDialog(this);
                                    pagination(page, "STAY");
                                    return;
                                case "ERR#EET3":
                                    Message d3 = new Message("Opakujte akci znovu!\nNespecifikovaná chyba!");
                                    d3.ShowDialog(this);
                                    pagination(page, "STAY");
                                    return;
                            }
                            // IndexOf returns −1 when the response has no fik attribute, and
                            // adding 6 makes that 5. So 5 marks a response without a FIK, which is
                            // shown raw and changes nothing in trzby.
                            int start = odpoved.IndexOf(" fik=\"") + 6;

                            if (start == 5)
                            {
                                MessageBox.Show("----ERROR--------ERROR--------ERROR--------ERROR----\n\n" + odpoved);
                            }
                            else
                            {
                                string varovaniOdpoved = "";
                                if (odpoved.Contains("<eet:Varovani"))
                                {
                                    start = odpoved.IndexOf("<eet:Odpoved>");
                                    // The extra 14 is the length of "</eet:Odpoved>". This keeps
                                    // the closing tag inside the substring stored as the warning
                                    // text.
                                    int delka = odpoved.IndexOf("</eet:Odpoved>") - start + 14;
                                    varovaniOdpoved = odpoved.Substring(start, delka);
                                    Message d6 = new Message("Odpověď obsahuje varování!");
                                    d6.ShowDialog(this);
                                }

                                // Start is found again because the warning branch above reuses the
                                // variable. The 39 characters after fik=" are taken as the FIK.
                                start = odpoved.IndexOf(" fik=\"") + 6;
                                string fik = odpoved.Substring(start, 39);

                                MessageBox.Show("Odpověď bude uložena!\n\n" + varovaniOdpoved + "\n\nFIK: " + fik);
                                // The warning text and FIK are stored on the receipt through
                                // Storno. Only then are its items taken out of trzby with the last
                                // argument 1.
                                receipt.Storno(varovaniOdpoved + "\n\nFIK: " + fik);

                                foreach (OnReceipt polozka in receipt.Items)
                                {
                                    bool nalezenyZaznam = trzby.OdstranZaznam(receipt.DateFull, polozka.Cena, polozka.Sazba, polozka.IDKategorie, 1);
                                    if (!nalezenyZaznam)
                                    {
                                        Message dialogForm1 = new Message("Polozka: " + polozka.Text + " " + polozka.Cena + "Kč \n nebyla odstraněna!");
                                        dialogForm1.ShowDialog(this);
                                    }
                                }
                            }
                        }
                        // Reached after every ESTORNO path except the early error returns, so a
                        // cancellation is persisted even when the response had no FIK.
                        SaveKasa();
                        break;
                    }
                case "EET":
                    {
                        receipt = pokladna.EvidovaneUctenky_Uctenka(ID);
                        EETResponse response = new EETResponse(settingsUSE.CERT, settingsUSE.DIC);

                        // Evidovat runs before the send. The message then uses the SOAP record's
                        // stored UUID, PKP, BKP and send date, so the receipt is sent again under
                        // its original codes.
                        receipt.SOAP().Evidovat();

                        string odpoved = response.Send(receipt.SOAP().DATUMODESLANI, receipt.SOAP().PRVNI ? "1" : "0", receipt.SOAP().UUID, receipt.Setting_DIC, receipt.Setting_ID_POKLADNY, receipt.Setting_ID_PROVOZOVNY, receipt.IDPrinted,
                            receipt.Date, string.Format("{0:0.00}", receipt.Celkem).Replace(",", "."), receipt.SOAP().PKP, receipt.SOAP().BKP, receipt.SOAP().REZIM ? "1" : "0",
                            string.Format("{0:0.00}", receipt.Dan_21).Replace(",", "."), string.Format("{0:0.00}", receipt.Dan_15).Replace(",", "."),
                            string.Format("{0:0.00}", receipt.Dan_10).Replace(",", "."), string.Format("{0:0.00}", receipt.Zaklad_21).Replace(",", "."), string.Format("{0:0.00}", receipt.Zaklad_15).Replace(",", "."),
                            string.Format("{0:0.00}", receipt.Zaklad_10).Replace(",", "."), settingsUSE.PLATCEDPH ? string.Format("{0:0.00}", receipt.Zaklad_nepod_DPH).Replace(",", ".") : "E", settingsUSE.SPOJENI * 1000);

                        switch (odpoved)
                        {
                            case "ERR#EET1":
                                Message d1 = new Message("Chyba vytvoření XML zprávy!");
                                d1.ShowDialog(this);
                                pagination(page, "STAY");
                                return;
                            case "ERR#EET2":
                                Message d2 = new Message("Žádné nebo příliš pomalé připojení!");
                                d2.ShowDialog(this);
                                pagination(page, "STAY");
                                return;
                            case "ERR#EET3":
                                Message d3 = new Message("Opakujte akci znovu!\nNespecifikovaná chyba!");
                                d3.ShowDialog(this);
                                pagination(page, "STAY");
                                return;
                        }
                        // A successful response is parsed by ZpracovatOdpoved and saved. The page
                        // is then redrawn, and the method calls itself with "E" to show the
                        // updated receipt and any error it now holds.
                        ZpracovatOdpoved(odpoved, receipt);
                        SaveKasa();

                        pagination(page, "STAY");
                        ZobrazitUctenku(ID, "E");
                        break;
                    }
            }
        }

        /// <summary>
        /// Rebuilds panel15 with one button for each entry in SeznamTlacitka that belongs to the
        /// marked category (OznacenoID). A "+" button is added at the end for creating new buttons.
        /// </summary>
        private void Vypis()
        {
            // The old buttons are disposed, with the fonts they were given here, before they go.
            foreach (Control old in panel15.Controls.Cast<Control>().ToArray()) { Font font = old.Font; old.Dispose(); font.Dispose(); }
            panel15.Controls.Clear();

            int itemcounter = 0;
            int rowcounter = 0;

            for (int i = 0; i < kategorie.SeznamTlacitka.Count; i++)
            {
                if (kategorie.SeznamTlacitka[i].IDKategorie.Equals(kategorie.OznacenoID))
                {
                    // The Name holds the button's ID, which tlacitka_Click uses to find the entry
                    // again. Slots are 117 px apart across and 62 px apart down, with a 5 px
                    // margin. Example: the fourth button lands at column 0, row 1, at (5, 67).
                    Button tlacitko = new Button()
                    {
                        Name = kategorie.SeznamTlacitka[i].ID,
                        Height = 60,
                        Width = 115,
                        ForeColor = kategorie.SeznamTlacitka[i].BarvaPisma,
                        BackColor = kategorie.SeznamTlacitka[i].BarvaPozadi,
                        Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.World),
                        Text = kategorie.SeznamTlacitka[i].NazevTlacitka,
                        Location = new System.Drawing.Point(itemcounter * 117 + 5, rowcounter * 62 + 5),
                        FlatStyle = FlatStyle.Flat
                    };
                    tlacitko.Click += new EventHandler(tlacitka_Click);
                    panel15.Controls.Add(tlacitko);

                    // Three to a row, counted by the buttons placed.
                    itemcounter++;
                    if (itemcounter == 3)
                    {
                        rowcounter++;
                        itemcounter = 0;
                    }
                }
            }

            // The "+" button always goes to a new row. When the last row was exactly full, the row
            // was already advanced, so one empty row is left. Example: with three buttons, "+"
            // sits at y = 129.
            rowcounter++;
            itemcounter = 0;

            Button button = new Button()
            {
                Name = "ADDTLACITKO",
                Height = 60,
                Width = 60,
                ForeColor = Color.Gold,
                BackColor = Color.FromArgb(34, 34, 34),
                Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Bold, GraphicsUnit.World),
                Text = "+",
                Location = new System.Drawing.Point(itemcounter * 117 + 5, rowcounter * 62 + 5),
                FlatStyle = FlatStyle.Flat
            };
            button.Click += new EventHandler(addtlacitko_Click);
            panel15.Controls.Add(button);
        }

        /// <summary>
        /// The grid is rebuilt after the dialog closes whatever its result, so a button created
        /// there appears at once.
        /// </summary>
        private void addtlacitko_Click(object sender, EventArgs e)
        {
            VytvoreniTlacitka kategorieDialog = new VytvoreniTlacitka(kategorie);
            kategorieDialog.ShowDialog(this);

            this.Vypis();
        }

        /// <summary>
        /// Handles a click on a category button. The button is found by the ID stored in its Name.
        /// Buttons with a VAT rate are refused unless the seller is set as a VAT payer.
        /// </summary>
        private void tlacitka_Click(object sender, EventArgs e)
        {
            Tlacitko vybraneTlacitko = kategorie.SeznamTlacitka.Find(pre => pre.ID.Equals(((Button)sender).Name));

            if (vybraneTlacitko.Sazba != EASY.DPH.NUL && !settingsUSE.PLATCEDPH)
            {
                MessageInfo("Musíte být plátce DPH pro zvolení tohoto tlačítka!");
            }
            else
            {
                // Incomplete settings open the settings dialog and the click adds nothing.
                if (!SettingCheck())
                {
                    Settings();
                    return;
                }

                // A calculator button takes its price from the dialog. A cancelled dialog adds
                // nothing, although cenaPolozky keeps any value it had.
                if (vybraneTlacitko.Kalkulacka)
                {
                    Kalkulacka calculatorDialog = new Kalkulacka();

                    if (calculatorDialog.ShowDialog(this) == DialogResult.OK)
                        cenaPolozky = calculatorDialog.Value;
                    else
                        return;
                }
                else
                    cenaPolozky = vybraneTlacitko.Cena;

                // This keeps the running total at or below 99,999,999.99 Kč, matching the message
                // text. The price checked is the one added, also when the calculator gave it.
                if (receipt.Sum(pre => pre.Cena) + cenaPolozky > 9.999999999E+7)
                {
                    Message message = new Message("Tržba je nad limit 99.999.999,99 Kč");
                    message.ShowDialog(this);
                    return;
                }

                // The rate is stored in dphPolozky before PridatPolozku, which then calls Clear
                // and resets it to NUL.
                dphPolozky = vybraneTlacitko.Sazba;

                PridatPolozku(cenaPolozky, dphPolozky, vybraneTlacitko.NazevPolozky, vybraneTlacitko.IDKategorie);

                // These two buttons are enabled once an item is on the receipt, and Storno
                // disables them again.
                button18.Enabled = true;
                button6.Enabled = true;
            }
        }

        /// <summary>
        /// When funkce.IsTisk is false the document is printed straight away. Otherwise the print
        /// dialog decides. Cancelling the dialog only reports that the receipt was issued but not
        /// printed, and the receipt itself is not affected.
        /// </summary>
        private void PrintDocument(PrintDialog dialog, PrintDocument document)
        {
            if (!funkce.IsTisk)
                document.Print();
            else
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    document.Print();
                }
                else
                {
                    Message dialogForm = new Message("Účtenka byla v pořádku vystavena,\nale nebyla vytištěna!");
                    dialogForm.ShowDialog();
                }
            }
        }
    }
}
