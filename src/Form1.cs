/*
 * Part of the main form: it turns keyboard and button input into an open receipt, issues it, and
 * browses stored receipts. A price is typed digit by digit into textBoxDisplay3, mirrored in
 * cenaPolozky, and given a VAT rate in dphPolozky; PridatNaUctenku_SPACE then adds it to the
 * receipt list. Vystavit_F12 records takings, creates a stored receipt and, when certificate use
 * is on, signs it and sends it through EETResponse. ZpracovatOdpoved parses the reply into a FIK
 * or an error, and that result decides whether the receipt is printed. The history views share the
 * page, sort, pagination and recycleReceipt fields, which button21 and button22 set up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EETCore;
using EASY.Properties;
using Bunifu.Framework.UI;
using System.Drawing;
using System.Drawing.Printing;

namespace EASY
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Issues the open receipt. Vystavit_F12 runs from F12 or V after a confirmation prompt,
        /// and from button18 with no prompt. The certificate setting picks one of two paths. Issued
        /// receipts are only recorded locally; registered receipts are also signed and sent.
        /// </summary>
        private void Vystavit_F12()
        {
            materialTabControl1.SelectedIndex = 0;

            // Only a registration reply that carries an error clears this flag. That skips
            // printing, but the save and reset below still run.
            bool uctenkaExists = true;

            // An empty receipt only shows a message. Nothing is recorded, saved or cleared.
            if (receipt.Count == 0)
            {
                MessageInfo("Prázdná účtenka nelze vystavit.");
            }
            else
            {
                // Without a certificate, each item is written to the takings on its own, with its
                // price, category id, category name and rate, and the last argument is 0. The
                // receipt count then goes up once for the whole receipt.
                if (settingsUSE.POUZITCERT == false)
                {
                    foreach (OnReceipt on in receipt)
                    {
                        trzby.VlozZaznam(DateTime.Now, on.Cena, on.IDKategorie, kategorie.KategorieNazev(on.IDKategorie), on.Sazba, 0);
                    }
                    trzby.PocetUctenekIncrease(DateTime.Now);
                    // The issued receipt is built from the settings, a new id, the current id for
                    // this moment and the item list. forPrint then takes what
                    // VystaveneUctenky_Uctenka returns after this create.
                    pokladna.VystaveneUctenky_Create(
                                    settingsUSE,
                                    pokladna.VystaveneUctenky_CreateID(),
                                    pokladna.VystaveneUctenky_GetCurrentID(DateTime.Now),
                                    receipt);
                    forPrint = pokladna.VystaveneUctenky_Uctenka();
                }
                else
                {
                    // The same takings are written with a last argument of 1. They and the receipt
                    // count are recorded before anything is sent, so they stay recorded whatever
                    // reply comes back.
                    foreach (OnReceipt on in receipt)
                    {
                        trzby.VlozZaznam(DateTime.Now, on.Cena, on.IDKategorie, kategorie.KategorieNazev(on.IDKategorie), on.Sazba, 1);
                    }
                    trzby.PocetUctenekIncrease(DateTime.Now);

                    pokladna.EvidovaneUctenky_Create(
                            settingsUSE,
                            pokladna.EvidovaneUctenky_CreateID(),
                            pokladna.EvidovaneUctenky_GetCurrentID(DateTime.Now),
                            receipt);

                    // The PKP is computed over the receipt's plain text, and the BKP is derived
                    // from the PKP. The PKP must therefore be set before the BKP line. Each send
                    // gets a fresh UUID.
                    EETResponse response = new EETResponse(settingsUSE.CERT, settingsUSE.DIC);
                    Receipt rec = pokladna.EvidovaneUctenky_Uctenka();
                    rec.SOAP().Evidovat();
                    rec.SOAP().PKP = response.CreatePKP(rec.CreateTextPlain());
                    rec.SOAP().BKP = response.CreateBKP(rec.SOAP().PKP);
                    rec.SOAP().UUID = Guid.NewGuid().ToString();

                    // Every amount is formatted with two decimals, and any comma becomes a dot.
                    // Under a Czech culture, 1234.5 becomes "1234,50" and then "1234.50". The
                    // first-send and mode flags go out as "1" or "0". A business that is not a VAT
                    // payer sends "E" in place of the non-VAT base. SPOJENI is multiplied by 1000,
                    // so 5 becomes 5000.
                    String message = response.Send(
                       rec.SOAP().DATUMODESLANI,
                       rec.SOAP().PRVNI ? "1" : "0",
                       rec.SOAP().UUID,
                       rec.Setting_DIC,
                       rec.Setting_ID_POKLADNY,
                       rec.Setting_ID_PROVOZOVNY,
                       rec.IDPrinted,
                       rec.Date,
                       string.Format("{0:0.00}", rec.Celkem).Replace(",", "."),
                       rec.SOAP().PKP,
                       rec.SOAP().BKP,
                       rec.SOAP().REZIM ? "1" : "0",
                       string.Format("{0:0.00}", rec.Dan_21).Replace(",", "."),
                       string.Format("{0:0.00}", rec.Dan_15).Replace(",", "."),
                       string.Format("{0:0.00}", rec.Dan_10).Replace(",", "."),
                       string.Format("{0:0.00}", rec.Zaklad_21).Replace(",", "."),
                       string.Format("{0:0.00}", rec.Zaklad_15).Replace(",", "."),
                       string.Format("{0:0.00}", rec.Zaklad_10).Replace(",", "."),
                       settingsUSE.PLATCEDPH ? string.Format("{0:0.00}", rec.Zaklad_nepod_DPH).Replace(",", "." ) : "E",
                       settingsUSE.SPOJENI * 1000);

                    // ZpracovatOdpoved writes the FIK and the error text into rec.SOAP(), and the
                    // test below reads them.
                    ZpracovatOdpoved(message,rec);
                   
                    // The receipt prints when a FIK came back. It also prints when both the FIK
                    // and the error are empty, which is what ERR#EET2 and ERR#EET3 leave behind.
                    // ERR#EET1 and an error reply leave a non-empty error, so they land in the
                    // else branch.
                    if ((rec.SOAP().CHYBA == "" && rec.SOAP().FIK == "") || rec.SOAP().FIK != "")
                    {
                        forPrint = pokladna.EvidovaneUctenky_Uctenka();
                    }
                    else
                    {
                        // On this branch nothing is printed, but SaveKasa, Clear, Storno and
                        // SetLabelReceipt still run after the if.
                        System.Windows.Forms.MessageBox.Show("Chyba!\n" + rec.SOAP().CHYBA + "\n\nÚčtenka se uloží do pokladny i s chybovou hláškou.");
                        uctenkaExists = false;
                    }
                  
                }
                if (uctenkaExists)
                {
                    PrintDialog pdiag = new PrintDialog();

                    PrintDocument pdoc = new PrintDocument();
                        
                    pdiag.Document = pdoc;
                        
                    // The handler checks modulValue each time a page is printed. When it is null,
                    // PrintReceipt draws the page; otherwise PrintModulReceipt does.
                    pdoc.PrintPage += (s, ev) => { if (modulValue == null) PrintReceipt(s, ev); else PrintModulReceipt(s, ev); };
                        
                    PrintDocument(pdiag,pdoc);
                }
                
                // These four calls run in this order on both paths, whether or not anything
                // printed. SetLabelReceipt refreshes the header labels and the totals from the
                // receipt list as it stands after Clear and Storno.
                SaveKasa();
                Clear();
                Storno();
                SetLabelReceipt();
            }
        }

       
        /// <summary>
        /// Runs from Space and from button7, so both follow the same checks before PridatPolozku.
        /// </summary>
        private void PridatNaUctenku_SPACE()
        {
            // From the history or takings screen the preview goes back to the open receipt first;
            // the keyed price, rate and text are kept.
            if (materialTabControl1.SelectedIndex > 1) { SetLabelReceipt(); VykreslitPolozkyUctenka(receipt); }
            materialTabControl1.SelectedIndex = 0;
            // Incomplete settings open the settings dialog and nothing is added.
            if (!SettingCheck())
            {
                Settings();
                return;
            }
            // The limit covers the running total plus the new price. With 99,999,990 already on
            // the receipt, an item of 10 gives 100,000,000, which is over the limit, so nothing is
            // added.
            if (((receipt).Sum(pre => pre.Cena) + cenaPolozky) > 99999999.99)
            {
                Message message = new Message("Tržba je nad limit 99.999.999,99 Kč");
                message.ShowDialog(this);
            }
            else
            {
                // The prompt appears only when the receipt already has items, none of them
                // zero-rated, and the new item is zero-rated. If any zero-rate item is already
                // present, later ones are added without asking. Cancelling returns before anything
                // is added.
                if (receipt.Count>0 && receipt.FindIndex(pre => pre.Sazba == EASY.DPH.NUL) == -1 && dphPolozky == EASY.DPH.NUL)
                {
                    if (MessageForm("Účtenka obsahuje položky s DPH!\nPolozka bez DPH bude nepodléhat DPH (ceniny, vr. obaly...)\nOpravdu přidat položku?") == DialogResult.OK)
                    {
                    }
                    else
                    {
                        return;
                    }
                }
                // An empty text box gives the item the name "Bez názvu".
                PridatPolozku(cenaPolozky, dphPolozky, textBox2.Text == "" ? "Bez názvu" : textBox2.Text, "");
                // After an add, the issue button (button18) and the delete button (button6) are
                // enabled. Their handlers call Vystavit_F12 and Storno_DEL.
                button18.Enabled = true;
                button6.Enabled = true;
            }
        }

        /// <summary>
        /// Toggles the 21% rate, and it only works for VAT payers; anyone else gets a message and
        /// the rate is left alone. All three rate buttons are first reset to Firebrick. Pressing Q
        /// while DPH21 is active goes back to NUL with no button highlighted. Otherwise BUT21 turns
        /// red and DPH21 is selected. DPH() runs after either choice.
        /// </summary>
        private void Sazba21_Q()
        {
            if (settingsUSE.PLATCEDPH == false)
            {
                MessageInfo("Musíte být plátci DPH.\nNastavení > Jsem plátce DPH [OZNAČIT]");
            }
            else
            {
                BUT10.BackColor = System.Drawing.Color.Firebrick;
                BUT15.BackColor = System.Drawing.Color.Firebrick;
                BUT21.BackColor = System.Drawing.Color.Firebrick;
                if (dphPolozky == EASY.DPH.DPH21)
                {
                    dphPolozky = EASY.DPH.NUL;
                }
                else
                {
                    BUT21.BackColor = System.Drawing.Color.Red;
                    dphPolozky = EASY.DPH.DPH21;
                }
                DPH();
            }
        }

        /// <summary>
        /// Same toggle for the 15% rate on BUT15. Pressing A twice in a row ends at NUL.
        /// </summary>
        private void Sazba15_A()
        {
            if (settingsUSE.PLATCEDPH == false)
            {
                MessageInfo("Musíte být plátci DPH.\nNastavení > Jsem plátce DPH [OZNAČIT]");
            }
            else
            {
                BUT10.BackColor = System.Drawing.Color.Firebrick;
                BUT15.BackColor = System.Drawing.Color.Firebrick;
                BUT21.BackColor = System.Drawing.Color.Firebrick;
                if (dphPolozky == EASY.DPH.DPH15)
                {
                    dphPolozky = EASY.DPH.NUL;
                }
                else
                {
                    BUT15.BackColor = System.Drawing.Color.Red;
                    dphPolozky = EASY.DPH.DPH15;
                }
                DPH();
            }
        }

        /// <summary>
        /// Same toggle for the 10% rate on BUT10. Pressing Y twice in a row ends at NUL.
        /// </summary>
        private void Sazba10_Y()
        {
            if (settingsUSE.PLATCEDPH == false)
            {
                MessageInfo("Musíte být plátci DPH.\nNastavení > Jsem plátce DPH [OZNAČIT]");
            }
            else
            {
                BUT10.BackColor = System.Drawing.Color.Firebrick;
                BUT15.BackColor = System.Drawing.Color.Firebrick;
                BUT21.BackColor = System.Drawing.Color.Firebrick;
                if (dphPolozky == EASY.DPH.DPH10)
                {
                    dphPolozky = EASY.DPH.NUL;
                }
                else
                {
                    BUT10.BackColor = System.Drawing.Color.Red;
                    dphPolozky = EASY.DPH.DPH10;
                }
                DPH();
            }
        }

        /// <summary>
        /// Each action has a function key and a letter: F1/K, F2/M, F3/P, F4/T, F12/V. Space adds
        /// an item; Esc, Delete and Backspace edit. The rates are Q (21), A (15) and Y (10).
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                case Keys.K:
                    Kategorie_F1();
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F2:
                case Keys.M:
                    Manazer_F2();
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F3:
                case Keys.P:
                    Pokladna_F3();
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F4:
                case Keys.T:
                    PridatText_F4();
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F12:
                case Keys.V:
                    if (MessageForm("Opravdu vystavit účtenku?") == DialogResult.OK)
                        Vystavit_F12();
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Space:
                    PridatNaUctenku_SPACE();
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Escape:
                    Cecko_ESC();
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Delete:
                    Storno_DEL();
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Back:
                    // Backspace drops the last digit, so "123" becomes "12". A single digit
                    // becomes "0", so the display is never left empty for the Double.Parse that
                    // follows.
                    if (textBoxDisplay3.Text.Length > 1)
                        textBoxDisplay3.Text = textBoxDisplay3.Text.Substring(0, textBoxDisplay3.Text.Length - 1);
                    else
                        textBoxDisplay3.Text = "0";
                    cenaPolozky = Double.Parse(textBoxDisplay3.Text);
                    DPH();
                    // Returning here skips the digit block and the final DPH call, which has
                    // already run. SuppressKeyPress is also left unset for Backspace.
                    return;
                case Keys.Y:
                    Sazba10_Y();
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Q:
                    Sazba21_Q();
                    e.SuppressKeyPress = true;
                    break;
                case Keys.A:
                    Sazba15_A();
                    e.SuppressKeyPress = true;
                    break;
            }

            // Digits are accepted while the display has at most 7 characters. The price therefore
            // tops out at 8 digits, 99,999,999, and further digits are ignored.
            if (textBoxDisplay3.Text.Length <= 7) {
                // The numeric keypad digits and the top-row digits both append the digit: 12 then
                // 3 gives 12*10+3 = 123.
                if ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
                {
                    // The display text is parsed again before the digit is appended, so the
                    // displayed value is what gets extended.
                    cenaPolozky = Double.Parse(textBoxDisplay3.Text);
                    switch (e.KeyCode)
                    {
                        case Keys.NumPad0:
                            cenaPolozky = cenaPolozky * 10;
                            break;
                        case Keys.NumPad1:
                            cenaPolozky = (cenaPolozky * 10) + 1;
                            break;
                        case Keys.NumPad2:
                            cenaPolozky = (cenaPolozky * 10) + 2;
                            break;
                        case Keys.NumPad3:
                            cenaPolozky = (cenaPolozky * 10) + 3;
                            break;
                        case Keys.NumPad4:
                            cenaPolozky = (cenaPolozky * 10) + 4;
                            break;
                        case Keys.NumPad5:
                            cenaPolozky = (cenaPolozky * 10) + 5;
                            break;
                        case Keys.NumPad6:
                            cenaPolozky = (cenaPolozky * 10) + 6;
                            break;
                        case Keys.NumPad7:
                            cenaPolozky = (cenaPolozky * 10) + 7;
                            break;
                        case Keys.NumPad8:
                            cenaPolozky = (cenaPolozky * 10) + 8;
                            break;
                        case Keys.NumPad9:
                            cenaPolozky = (cenaPolozky * 10) + 9;
                            break;
                        case Keys.D0:
                            cenaPolozky = cenaPolozky * 10;
                            break;
                        case Keys.D1:
                            cenaPolozky = (cenaPolozky * 10) + 1;
                            break;
                        case Keys.D2:
                            cenaPolozky = (cenaPolozky * 10) + 2;
                            break;
                        case Keys.D3:
                            cenaPolozky = (cenaPolozky * 10) + 3;
                            break;
                        case Keys.D4:
                            cenaPolozky = (cenaPolozky * 10) + 4;
                            break;
                        case Keys.D5:
                            cenaPolozky = (cenaPolozky * 10) + 5;
                            break;
                        case Keys.D6:
                            cenaPolozky = (cenaPolozky * 10) + 6;
                            break;
                        case Keys.D7:
                            cenaPolozky = (cenaPolozky * 10) + 7;
                            break;
                        case Keys.D8:
                            cenaPolozky = (cenaPolozky * 10) + 8;
                            break;
                        case Keys.D9:
                            cenaPolozky = (cenaPolozky * 10) + 9;
                            break;
                    }
                    // The new value is written back to the display, and the key is suppressed so
                    // the digit is not passed on as a keystroke.
                    textBoxDisplay3.Text = cenaPolozky.ToString();
                    e.SuppressKeyPress = true;
                }
            }

            // DPH() runs after every key that reaches this point, including keys that match no
            // case.
            DPH();

        }

        /// <summary>
        /// Opens the text entry dialog and copies its VALUE into textBox2. The next item added
        /// takes that text as its name.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            ZadavaniTextu form = new ZadavaniTextu();
            form.ShowDialog(this);
            textBox2.Text = form.VALUE;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            About about = new About("");
            about.ShowDialog(this);
        }

        /// <summary>
        /// Saves the register whenever the form closes, including through the confirmed close
        /// button below.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            SaveKasa();
        }
      
        /// <summary>
        /// Closes only when the confirmation dialog returns OK.
        /// </summary>
        private void bunifuImageButton1_Click(object sender, EventArgs e)
        {
            Message message = new Message("Opravdu ukončit aplikaci?");
            if (message.ShowDialog(this) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void bunifuImageButton2_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The minimize and close buttons swap to their hover images on MouseEnter and back to the
        /// normal images on MouseLeave.
        /// </summary>
        private void bunifuImageButton2_MouseEnter(object sender, EventArgs e)
        {
            ((BunifuImageButton)sender).Image = Resources.img_minimizeb;
        }

        private void bunifuImageButton1_MouseEnter(object sender, EventArgs e)
        {
            ((BunifuImageButton)sender).Image = Resources.img_closeb;
        }

        private void bunifuImageButton1_MouseLeave(object sender, EventArgs e)
        {
            ((BunifuImageButton)sender).Image = Resources.img_close;
        }

        private void bunifuImageButton2_MouseLeave(object sender, EventArgs e)
        {
            ((BunifuImageButton)sender).Image = Resources.img_minimize;
        }

        /// <summary>
        /// The page buttons call whichever pagination delegate was chosen last. With no list chosen
        /// by button21 or button22 they do nothing.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            if (pagination != null) pagination.Invoke(page,"LEFT");
        }

       

        private void button16_Click(object sender, EventArgs e)
        {
            if (pagination != null) pagination.Invoke(page,"RIGHT");
        }

        /// <summary>
        /// Sets the sort filter and jumps back to page 0. pagination is called without a null check
        /// here. ResetTabs disables button19, button23 and button24, and only button21 and button22
        /// enable them again, each after assigning pagination. The chosen filter turns red and the
        /// other two turn gold.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            page = 0;
            sort = Sort.ALL;
            button19.ForeColor = Color.FromArgb(234,51,51);
            button23.ForeColor = Color.Gold;
            button24.ForeColor = Color.Gold;
            pagination(page, "");
        }

        private void button23_Click(object sender, EventArgs e)
        {
            
            page = 0;
            sort = Sort.STORNO;
            button23.ForeColor = Color.FromArgb(234, 51, 51);
            button19.ForeColor = Color.Gold;
            button24.ForeColor = Color.Gold;
            pagination(page, "");
        }

        /// <summary>
        /// The NOEET filter is enabled only for the registered list (button22). button21 disables
        /// it for the issued list.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {

            page = 0;
            sort = Sort.NOEET;
            button24.ForeColor = Color.FromArgb(234, 51, 51);
            button19.ForeColor = Color.Gold;
            button23.ForeColor = Color.Gold;
            pagination(page, "");
        }

        private void button11_Click(object sender, EventArgs e)
        {
            DateTime datum = DateTime.Now;
            // Finds the takings entry whose year and month match today. The index is kept in the
            // indexMesic field before printing starts, and -1 means the month has no takings yet.
            indexMesic = trzby.Seznam.FindIndex(m => m.datum.Year == datum.Year && m.datum.Month == datum.Month);
            if (indexMesic == -1)
            {
                Message message = new Message("Měsíc nemá tržbu!");
                message.ShowDialog(this);
            }
            else
            {
                {
                    PrintDocument pdoc = new PrintDocument();

                    pdoc.PrintPage += (s, ev) => PrintAktualniMesic(s, ev);

                    // Print is called with no dialog, so the printer settings of the new
                    // PrintDocument are used as they stand.
                    pdoc.Print();
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ResetTabs();
            materialTabControl1.SelectedIndex = 0;
            Settings();
        }

        /// <summary>
        /// Shared handler for the three rate buttons, dispatched by control name. The matching
        /// Sazba method does the toggle itself, so a second click on the same button clears the
        /// rate.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            BUT10.BackColor = System.Drawing.Color.Firebrick;
            BUT15.BackColor = System.Drawing.Color.Firebrick;
            BUT21.BackColor = System.Drawing.Color.Firebrick;
            switch (((Button)sender).Name)
            {
                case "BUT21":
                    Sazba21_Q();
                    break;
                case "BUT15":
                    Sazba15_A();
                    break;
                case "BUT10":
                    Sazba10_Y();
                    break;
            }
            DPH();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Storno_DEL();
        }
           
        private void button7_Click(object sender, EventArgs e)
        {
            PridatNaUctenku_SPACE();
        }

        private void button14_Click(object sender, EventArgs e)
        {
            Cecko_ESC();
        }

        /// <summary>
        /// On-screen digits follow the same rule as the keyboard: at most 7 characters before the
        /// new digit, so at most 8 digits in all. Pressing D7 on "12" gives 12*10+7 = 127.
        /// </summary>
        private void Digits_Click(object sender, EventArgs e)
        {
            if (!(textBoxDisplay3.Text.Length > 7))
            {
                cenaPolozky = Double.Parse(textBoxDisplay3.Text);
                switch (((Button)sender).Name)
                {
                    case "D0":
                        cenaPolozky = cenaPolozky * 10;
                        break;
                    case "D1":
                        cenaPolozky = (cenaPolozky * 10) + 1;
                        break;
                    case "D2":
                        cenaPolozky = (cenaPolozky * 10) + 2;
                        break;
                    case "D3":
                        cenaPolozky = (cenaPolozky * 10) + 3;
                        break;
                    case "D4":
                        cenaPolozky = (cenaPolozky * 10) + 4;
                        break;
                    case "D5":
                        cenaPolozky = (cenaPolozky * 10) + 5;
                        break;
                    case "D6":
                        cenaPolozky = (cenaPolozky * 10) + 6;
                        break;
                    case "D7":
                        cenaPolozky = (cenaPolozky * 10) + 7;
                        break;
                    case "D8":
                        cenaPolozky = (cenaPolozky * 10) + 8;
                        break;
                    case "D9":
                        cenaPolozky = (cenaPolozky * 10) + 9;
                        break;

                }
                textBoxDisplay3.Text = cenaPolozky.ToString();
            }
            // DPH() runs even when the length limit blocked the digit.
            DPH();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Manazer_F2();
        }

        private void button12_Click_1(object sender, EventArgs e)
        {
            Pokladna_F3();
        }

        /// <summary>
        /// Switches the history view to registered receipts. The mode, display and code labels are
        /// shown. page is reset to 0, and both delegates are pointed at the registered-receipt
        /// methods before the first page is drawn.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            
            label20.Text = "Evidované účtenky";
            uctenka_labelzobraz.Visible = true;
            uctenka_labelrezim.Visible = true;
            uctenka_labelcode.Visible = true;
            page = 0;
            pagination = new Pagination(SetPageEvidovane);
            recycleReceipt = new RecycleReceipt(RecycleEvidovane);
            pagination.Invoke(page, "");
            button19.Enabled = true;
            button23.Enabled = true;
            button24.Enabled = true;
        }

        /// <summary>
        /// Switches the history view to issued receipts and hides the labels that only registered
        /// receipts use. Both delegates are pointed at the issued-receipt methods. The NOEET filter
        /// stays disabled.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            label20.Text = "Vystavené účtenky";
            uctenka_labelzobraz.Visible = false;
            uctenka_labelrezim.Visible = false;
            uctenka_labelcode.Visible = false;
            page = 0;
            pagination = new Pagination(SetPageVystavene);
            recycleReceipt = new RecycleReceipt(RecycleVystavene);
            pagination.Invoke(page, "");
            button19.Enabled = true;
            button23.Enabled = true;
            button24.Enabled = false;
        }

        private void button18_Click(object sender, EventArgs e)
        {
            Vystavit_F12();
        }

        /// <summary>
        /// Prints through PrintReceipt only, whatever modulValue holds.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {

            PrintDialog pdiag = new PrintDialog();
           
            PrintDocument pdoc = new PrintDocument();
            
            pdiag.Document = pdoc;

            pdoc.PrintPage += (s, ev) => PrintReceipt(s,ev);

            PrintDocument(pdiag,pdoc);
            
          
        }

        private void button8_Click(object sender, EventArgs e)
        {
            Kategorie_F1();
        }

        private void button20_Click(object sender, EventArgs e)
        {
            Pokladna_F3();
        }

        /// <summary>
        /// Opens the category manager on the shared kategorie object, then rebuilds the category
        /// panel.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            SpravaKategorii sk = new SpravaKategorii(kategorie);
            sk.ShowDialog(this);
            // Each old control and its font are disposed before the panel is cleared, because
            // Controls.Clear only removes controls. The collection is copied with ToArray first,
            // since disposing a control removes it from its parent's collection during the loop.
            foreach (Control old in panel15.Controls.Cast<Control>().ToArray()) { Font font = old.Font; old.Dispose(); font.Dispose(); }
            panel15.Controls.Clear();
            label_kategorie.Text = kategorie.Oznaceno;
            Vypis();
        }
       
        private void button25_Click(object sender, EventArgs e)
        {
            // The month overview gets the takings, the categories and three settings: VAT payer,
            // 80 mm printing and account name.
            VypisMesice sm = new VypisMesice(trzby, kategorie, settingsUSE.PLATCEDPH, settingsUSE.TISK80MM, settingsUSE.NAZEVUCTU);
            sm.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Usnadneni u = new Usnadneni(funkce);
            u.ShowDialog();
        }

        /// <summary>
        /// Items are stacked 40 px apart from y = 10, so the third item (index 2) sits at y = 90.
        /// The control name is the item's index; RemoveTicket finds the item by its ID.
        /// </summary>
        private void VykreslitPolozkyUctenka(List<OnReceipt> polozky)
        {

            panel9.Controls.Clear();
            int index = 0;
            int padding = 0;
         
            foreach (OnReceipt on in polozky)
            {
                Item i = new Item(on, settingsUSE.PLATCEDPH, "Položka bude odebrána!");
                i.remove += RemoveTicket;
                i.Location = new System.Drawing.Point(padding + 4, (index * 40) + 10);
                i.Name = $"{index}";
                panel9.Controls.Add(i);
             
                index++;
            }
        }

        /// <summary>
        /// Same layout as VykreslitPolozkyUctenka, but no remove handler is attached, so items
        /// drawn here cannot be removed from the receipt.
        /// </summary>
        private void VykreslitPolozkyUctenkaManazer(List<OnReceipt> polozky)
        {
            panel9.Controls.Clear();
            int index = 0;
            int padding = 0;

            foreach (OnReceipt on in polozky)
            {
                Item i = new Item(on, settingsUSE.PLATCEDPH, "Položka bude odebrána!");
                i.Location = new System.Drawing.Point(padding + 4, (index * 40) + 10);
                i.Name = $"{index}";
                panel9.Controls.Add(i);

                index++;
            }
        }

        /// <summary>
        /// Brings the form back to the open receipt. It clears panel22, disables the three filter
        /// buttons, resets label10 and label11, and redraws the receipt items and header.
        /// </summary>
        private void ResetTabs()
        {
            panel22.Controls.Clear();

            button19.Enabled = false;
            button23.Enabled = false;
            button24.Enabled = false;

            label10.Text = "0";
            label11.Text = "1";

            ClearReceiptInfo();
            VykreslitPolozkyUctenka(receipt);
            Clear();
            SetLabelReceipt();

            // The issue and delete buttons are enabled only when the receipt still holds items.
            if (receipt.Count > 0)
            {
                button18.Enabled = true;
                button6.Enabled = true;
            }
            else
            {
                button18.Enabled = false;
                button6.Enabled = false;
            }
            
            materialTabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Turns the raw reply from response.Send into a FIK and an error text with SetFIK. Three
        /// fixed codes are handled first. Any other string is searched for the fik attribute, and
        /// the SOAP state is set before the message box is shown.
        /// </summary>
        private void ZpracovatOdpoved(string message, Receipt rec)
        {
            Message m;
            int start, delka;
            switch (message)
            {
                //vytvoření XML
                case "ERR#EET1":
                    // The XML error stores its own code as the error text, so Vystavit_F12 does
                    // not print.
                    rec.SOAP().SetFIK("", "ERR#EET1");
                    m = new Message("Chyba vytvoření XML zprávy!");
                    m.ShowDialog(this);
                    return;
                case "ERR#EET2":
                    // Connection and retry errors store an empty FIK and an empty error, which
                    // Vystavit_F12 treats as printable.
                    rec.SOAP().SetFIK("", "");
                    m = new Message("Žádné nebo příliš pomalé připojení!");
                    m.ShowDialog(this);
                    return;
                case "ERR#EET3":
                    rec.SOAP().SetFIK("", "");
                    m = new Message("Opakujte akci znovu!");
                    m.ShowDialog(this);
                    return;
                default:
                    break;
            }
            // The 6 added here is the length of ' fik="'. A missing attribute makes IndexOf return
            // -1, so start becomes 5, and that is the value tested below.
            start  = (message.IndexOf(" fik=\"") + 6);
            if (start == 5)
            {
                start = (message.IndexOf("<eet:Odpoved>"));
                // The 14 added here is the length of "</eet:Odpoved>", so the substring runs
                // through the closing tag. For a start of 100 and a closing tag at 250, the length
                // is 164.
                delka = (message.IndexOf("</eet:Odpoved>"))-start+14;
                // A reply without a FIK stores the whole Odpoved element as the error text, or the
                // whole reply when it has no Odpoved element (a fault or a gateway's error page),
                // so the caller sees a non-empty error and an empty FIK.
                rec.SOAP().SetFIK("", start == -1 ? message : message.Substring(start, delka));
                m = new Message("Chybová odpověď!");
                m.ShowDialog(this);
               
            }
            else
            {
                string varovani = "";
                // A reply that has a FIK and also contains a Varovani element keeps the whole
                // Odpoved element as the warning text, beside the FIK.
                if (message.Contains("<eet:Varovani"))
                {
                     start = (message.IndexOf("<eet:Odpoved>"));
                     delka = (message.IndexOf("</eet:Odpoved>"))-start+14;
                    
                    varovani = message.Substring(start,delka);
                    m = new Message("Odpověď obsahuje varování!");
                    m.ShowDialog(this);
                }

                start  = (message.IndexOf(" fik=\"") + 6);
                // Takes a fixed 39 characters right after ' fik="' as the FIK.
                var fik = message.Substring(start, 39);

                rec.SOAP().SetFIK(fik, varovani);

            }

        }
        /// <summary>
        /// Fills the receipt preview header from settingsUSE. Each text label is shown only when
        /// its setting is neither null nor empty; otherwise it is hidden. IČ, DIČ, register and
        /// premises values get a prefix.
        /// </summary>
        private void SetLabelReceipt()
        {
            
            //NAZEV
            if (settingsUSE.HEADER != "" && settingsUSE.HEADER != null) {
                uctenka_label1.Visible = true;
                uctenka_label1.Text = settingsUSE.HEADER;
            } else
                uctenka_label1.Visible = false;

            //ADRESA
            if (settingsUSE.ADDRESS1 != "" && settingsUSE.ADDRESS1 != null)
            {
                uctenka_label2.Visible = true;
                uctenka_label2.Text = settingsUSE.ADDRESS1;
            }
            else
                uctenka_label2.Visible = false;
            //ADRESA2
            if (settingsUSE.ADDRESS2 != "" && settingsUSE.ADDRESS2 != null)
            {
                uctenka_label3.Visible = true;
                uctenka_label3.Text = settingsUSE.ADDRESS2;
            }
            else
                uctenka_label3.Visible = false;
            //WWW
            if (settingsUSE.WWW != "" && settingsUSE.WWW != null)
            {
                uctenka_label4.Visible = true;
                uctenka_label4.Text = settingsUSE.WWW;
            }
            else
                uctenka_label4.Visible = false;
            //TELEFON
            if (settingsUSE.TEL != "" && settingsUSE.TEL != null)
            {
                uctenka_label5.Visible = true;
                uctenka_label5.Text = settingsUSE.TEL;
            }
            else
                uctenka_label5.Visible = false;
            //IC
            if (settingsUSE.IC != "" && settingsUSE.IC != null)
            {
                uctenka_label6.Visible = true;
                uctenka_label6.Text = "IČ: "+ settingsUSE.IC;
            }
            else
                uctenka_label6.Visible = false;
            //DIC
            if (settingsUSE.DIC != "" && settingsUSE.DIC != null)
            {
                uctenka_label7.Visible = true;
                uctenka_label7.Text = "DIC: " + settingsUSE.DIC;
            }
            else
                uctenka_label7.Visible = false;
            
            //POKLADNA
            if (settingsUSE.ID_POKLADNY != "" && settingsUSE.ID_POKLADNY != null)
            {
                uctenka_label8.Visible = true;
                uctenka_label8.Text = "Pokladna: " + settingsUSE.ID_POKLADNY;
            }
            else
                uctenka_label8.Visible = false;
            
            //PROVOZOVNA
            if (settingsUSE.ID_PROVOZOVNY != "" && settingsUSE.ID_PROVOZOVNY != null)
            {
                uctenka_label9.Visible = true;
                uctenka_label9.Text = "Provozovna: " + settingsUSE.ID_PROVOZOVNY;
            }
            else
                uctenka_label9.Visible = false;

            //PROFIL
            if (settingsUSE.PROFILUSE == "" || settingsUSE.PROFILUSE == null || settingsUSE.PROFILUSE == "Administrator")
            {
                uctenka_profil.Text = "Profil: Administrator";
            }
            else
            {
                uctenka_profil.Text = "Profil: " + settingsUSE.PROFILUSE;
            }

            // The receipt number and issue date are placeholders in the preview.
            uctenka_label10.Text = "Číslo účtenky: KOD-pocet/cislo";
            uctenka_label11.Text = "Datum vystavení: UVEDENO PŘI TISKU";

            // The code and mode labels appear only when certificate use is on. The mode label says
            // simplified or normal mode, following ZJEDNODUSENY_REZIM.
            if (settingsUSE.POUZITCERT)
            {
                uctenka_labelcode.Visible = true;
            }
            else
            {
                uctenka_labelcode.Visible = false;
            }
            if (settingsUSE.TEXT != "" && settingsUSE.TEXT != null)
            {
                uctenka_labeltext.Visible = true;
                uctenka_labeltext.Text = settingsUSE.TEXT;
            }
            else
            {
                uctenka_labeltext.Visible = false;
            }

            if (settingsUSE.POUZITCERT)
            {
                uctenka_labelrezim.Visible = true;
                uctenka_labelrezim.Text = settingsUSE.ZJEDNODUSENY_REZIM ? "Evidování ve zjednodušeném režimu." : "Evidování v běžném režimu.";
            }
            else
            {
                uctenka_labelrezim.Visible = false;
            }

            // The display label is always hidden and emptied here. button22 makes it visible again
            // for the registered list.
            uctenka_labelzobraz.Visible = false;
            uctenka_labelzobraz.Text = "";
            RefreshUctenka();


        }
        /// <summary>
        /// Recomputes the preview totals from the receipt list: tax base, VAT and price, each
        /// formatted to two decimals with " Kč". An empty list shows 0.00 in every field.
        /// </summary>
        private void RefreshUctenka()
        {
            uctenka_mezisoucetbez.Text = string.Format("{0:0.00}", receipt.Sum(pre => pre.GetZaklad)) + " Kč";
            uctenka_taxdph.Text = string.Format("{0:0.00}", receipt.Sum(pre => pre.GetDph)) + " Kč";

            // The subtotal and the total both show the sum of item prices, so they always match.
            uctenka_mezisoucets.Text = string.Format("{0:0.00}", receipt.Sum(pre => pre.Cena)) + " Kč";
            uctenka_celkem.Text = string.Format("{0:0.00}", receipt.Sum(pre => pre.Cena)) + " Kč";

        }
    }
}
