/*
 * Lets the administrator edit receipt, EET and certificate settings and the list of staff
 * profiles. The constructor copies each Settings value into its control, and profile edits touch
 * only a private list, so closing with Zrušit leaves Settings unchanged. buttonOK_Click writes
 * every control back and replaces PROFILES with a copy of the working list. When a certificate is
 * wanted, it also reloads it and warns if none with a private key was found. Pole, Volba and Tlac
 * create and add the controls that InitializeComponent places in three columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Settings dialog for the administrator. Writes into the Settings object only on OK.
    /// </summary>
    public class Nastaveni : Form
    {
        private readonly Settings settings;
        // Working copy of the profiles; it replaces settings.PROFILES on OK.
        private readonly List<Profiles> profiles;

        private TextBox textBoxHEADER, textBoxADDRESS1, textBoxADDRESS2, textBoxIC, textBoxDIC, textBoxWWW, textBoxTEL,
            textBoxID_POKLADNY, textBoxID_PROVOZOVNY, textBoxTEXT, textBoxNAZEVUCTU, textBoxSETPASS,
            textBoxCERTFILE, textBoxCERTPASS, textBoxCERTTO,
            textBoxProfileNAME, textBoxProfilePASS, textBoxProfileTEL, textBoxProfileTEXT;
        private CheckBox checkBoxPLATCEDPH, checkBoxDPHPLUS, checkBoxZJEDNODUSENY_REZIM, checkBoxTISK80MM, checkBoxPOUZITCERT,
            checkBoxProfilePOUZITCERT, checkBoxProfileADMINMOD;
        private NumericUpDown numericSPOJENI;
        private ListBox listBoxProfiles;
        private Button buttonCancel;

        public Nastaveni(Settings settings)
        {
            this.settings = settings;
            // A null PROFILES starts an empty list; because this is a copy, adding or removing
            // profiles here never changes settings before OK.
            profiles = new List<Profiles>(settings.PROFILES ?? new List<Profiles>());
            InitializeComponent();

            textBoxHEADER.Text = settings.HEADER;
            textBoxADDRESS1.Text = settings.ADDRESS1;
            textBoxADDRESS2.Text = settings.ADDRESS2;
            textBoxIC.Text = settings.IC;
            textBoxDIC.Text = settings.DIC;
            textBoxWWW.Text = settings.WWW;
            textBoxTEL.Text = settings.TEL;
            textBoxID_POKLADNY.Text = settings.ID_POKLADNY;
            textBoxID_PROVOZOVNY.Text = settings.ID_PROVOZOVNY;
            textBoxTEXT.Text = settings.TEXT;
            checkBoxPLATCEDPH.Checked = settings.PLATCEDPH;
            checkBoxDPHPLUS.Checked = settings.DPHPLUS;
            checkBoxZJEDNODUSENY_REZIM.Checked = settings.ZJEDNODUSENY_REZIM;
            checkBoxTISK80MM.Checked = settings.TISK80MM;
            checkBoxPOUZITCERT.Checked = settings.POUZITCERT_MAIN;
            // Clamped to 1–30 because NumericUpDown throws when Value is set outside Minimum and
            // Maximum; a stored 0, for example, shows as 1.
            numericSPOJENI.Value = Math.Max(1, Math.Min(30, settings.SPOJENI));
            textBoxNAZEVUCTU.Text = settings.NAZEVUCTU;
            textBoxSETPASS.Text = settings.SETPASS;
            textBoxCERTFILE.Text = settings.CERTFILE;
            textBoxCERTPASS.Text = settings.CERTPASS;
            textBoxCERTTO.Text = settings.CERTTO;
            // List box rows follow the order of profiles, so a row index is also an index into
            // profiles.
            foreach (Profiles p in profiles) listBoxProfiles.Items.Add(p.NAME);
        }

        private void buttonCertFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Certifikát (*.p12;*.pfx)|*.p12;*.pfx" })
                if (dlg.ShowDialog(this) == DialogResult.OK) textBoxCERTFILE.Text = dlg.FileName;
        }

        private void buttonProfileAdd_Click(object sender, EventArgs e)
        {
            string name = textBoxProfileNAME.Text.Trim();
            if (name == "") { new Message("Zadejte název profilu!").ShowDialog(this); return; }
            // Names must be unique, compared exactly after trimming, since LoginProfilu lists
            // profiles and finds them by name.
            if (profiles.Exists(p => p.NAME == name))
            {
                new Message("Profil s tímto názvem již existuje!").ShowDialog(this); return;
            }
            profiles.Add(new Profiles
            {
                NAME = name, PASS = textBoxProfilePASS.Text, TEL = textBoxProfileTEL.Text, TEXT = textBoxProfileTEXT.Text,
                POUZITCERT = checkBoxProfilePOUZITCERT.Checked, ADMINMOD = checkBoxProfileADMINMOD.Checked
            });
            listBoxProfiles.Items.Add(name);
            // Clears the entry fields so the next profile starts blank.
            textBoxProfileNAME.Text = textBoxProfilePASS.Text = textBoxProfileTEL.Text = textBoxProfileTEXT.Text = "";
            checkBoxProfilePOUZITCERT.Checked = checkBoxProfileADMINMOD.Checked = false;
        }

        private void buttonProfileRemove_Click(object sender, EventArgs e)
        {
            int i = listBoxProfiles.SelectedIndex;
            // With no row selected the index is -1 and nothing is removed.
            if (i < 0) return;
            // Removing the same index from both lists keeps rows and profiles aligned.
            profiles.RemoveAt(i);
            listBoxProfiles.Items.RemoveAt(i);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            settings.HEADER = textBoxHEADER.Text;
            settings.ADDRESS1 = textBoxADDRESS1.Text;
            settings.ADDRESS2 = textBoxADDRESS2.Text;
            settings.IC = textBoxIC.Text;
            settings.DIC = textBoxDIC.Text;
            settings.WWW = textBoxWWW.Text;
            settings.TEL = textBoxTEL.Text;
            settings.ID_POKLADNY = textBoxID_POKLADNY.Text;
            settings.ID_PROVOZOVNY = textBoxID_PROVOZOVNY.Text;
            settings.TEXT = textBoxTEXT.Text;
            settings.PLATCEDPH = checkBoxPLATCEDPH.Checked;
            settings.DPHPLUS = checkBoxDPHPLUS.Checked;
            settings.ZJEDNODUSENY_REZIM = checkBoxZJEDNODUSENY_REZIM.Checked;
            settings.TISK80MM = checkBoxTISK80MM.Checked;
            settings.POUZITCERT = checkBoxPOUZITCERT.Checked;
            settings.SPOJENI = (int)numericSPOJENI.Value;
            settings.NAZEVUCTU = textBoxNAZEVUCTU.Text;
            settings.SETPASS = textBoxSETPASS.Text;
            settings.CERTFILE = textBoxCERTFILE.Text;
            settings.CERTPASS = textBoxCERTPASS.Text;
            settings.CERTTO = textBoxCERTTO.Text;
            // Stores a new list, so Settings does not share the dialog's working list.
            settings.PROFILES = new List<Profiles>(profiles);

            // No file: drop the stored p12 first, so LoadP12 (if asked for) searches only the store.
            if (settings.CERTFILE == "") settings.ClearP12();
            // Loads the certificate when sending with it is switched on or when a file is named;
            // the warning does not stop the dialog from closing with the values already written.
            if (checkBoxPOUZITCERT.Checked || settings.CERTFILE != "")
            {
                settings.LoadP12();
                if (settings.CERT == null) new Message("Certifikát s privátním klíčem nebyl nalezen!").ShowDialog(this);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        // Label above a text box; both are added to the form.
        private TextBox Pole(string name, string text, int x, int y, int w = 270)
        {
            // The label sits at y and the box 18 pixels below it, which is why InitializeComponent
            // moves y by 46 for each field.
            Controls.Add(new Label { Name = "label" + name, Text = text, Location = new Point(x, y), AutoSize = true, ForeColor = Color.FromArgb(249, 249, 249) });
            TextBox t = new TextBox { Name = "textBox" + name, Location = new Point(x, y + 18), Width = w };
            Controls.Add(t);
            return t;
        }

        private CheckBox Volba(string name, string text, int x, int y)
        {
            CheckBox c = new CheckBox { Name = "checkBox" + name, Text = text, Location = new Point(x, y), AutoSize = true, ForeColor = Color.FromArgb(249, 249, 249) };
            Controls.Add(c);
            return c;
        }

        private Button Tlac(string name, string text, int x, int y, int w, int h, EventHandler click)
        {
            Button b = new Button
            {
                Name = name, Text = text, Location = new Point(x, y), Size = new Size(w, h),
                BackColor = Color.Firebrick, FlatStyle = FlatStyle.Flat, ForeColor = Color.White
            };
            // click may be null, as for Zrušit, which closes through its DialogResult instead.
            if (click != null) b.Click += click;
            Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Positions come from running x and y; the y += 46 inside each call moves down before the
        /// field is placed, so inserting a field shifts every field after it in that column.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Microsoft Sans Serif", 9F);
            //
            // column 1: receipt header and footer
            //
            int x = 12, y = 12;
            textBoxHEADER = Pole("HEADER", "Hlavička účtenky (název)", x, y);
            textBoxADDRESS1 = Pole("ADDRESS1", "Adresa – 1. řádek", x, y += 46);
            textBoxADDRESS2 = Pole("ADDRESS2", "Adresa – 2. řádek", x, y += 46);
            textBoxIC = Pole("IC", "IČ", x, y += 46);
            textBoxDIC = Pole("DIC", "DIČ", x, y += 46);
            textBoxWWW = Pole("WWW", "WWW", x, y += 46);
            textBoxTEL = Pole("TEL", "Telefon", x, y += 46);
            textBoxID_POKLADNY = Pole("ID_POKLADNY", "ID pokladny", x, y += 46);
            textBoxID_PROVOZOVNY = Pole("ID_PROVOZOVNY", "ID provozovny", x, y += 46);
            textBoxTEXT = Pole("TEXT", "Text na konci účtenky", x, y += 46);
            textBoxTEXT.Multiline = true;
            textBoxTEXT.Height = 60;
            //
            // column 2: options, account, password and certificate
            //
            x = 310; y = 12;
            checkBoxPLATCEDPH = Volba("PLATCEDPH", "Plátce DPH", x, y);
            checkBoxDPHPLUS = Volba("DPHPLUS", "Ceny zadávány bez DPH", x, y += 26);
            checkBoxZJEDNODUSENY_REZIM = Volba("ZJEDNODUSENY_REZIM", "Zjednodušený režim (offline)", x, y += 26);
            checkBoxTISK80MM = Volba("TISK80MM", "Tisk na šířku 80 mm (jinak 58 mm)", x, y += 26);
            checkBoxPOUZITCERT = Volba("POUZITCERT", "Odesílat tržby s certifikátem", x, y += 26);
            Controls.Add(new Label { Name = "labelSPOJENI", Text = "Časový limit spojení (s)", Location = new Point(x, y += 34), AutoSize = true, ForeColor = Color.FromArgb(249, 249, 249) });
            numericSPOJENI = new NumericUpDown { Name = "numericSPOJENI", Minimum = 1, Maximum = 30, Value = 2, Location = new Point(x, y + 18), Width = 80 };
            Controls.Add(numericSPOJENI);
            textBoxNAZEVUCTU = Pole("NAZEVUCTU", "Název účtu", x, y += 46);
            textBoxSETPASS = Pole("SETPASS", "Heslo administrátora", x, y += 46);
            textBoxSETPASS.PasswordChar = '*';
            textBoxCERTFILE = Pole("CERTFILE", "Soubor certifikátu (.p12, .pfx)", x, y += 46, 230);
            Tlac("buttonCertFile", "...", x + 236, y + 17, 34, 24, buttonCertFile_Click);
            textBoxCERTPASS = Pole("CERTPASS", "Heslo certifikátu", x, y += 46);
            textBoxCERTPASS.PasswordChar = '*';
            textBoxCERTTO = Pole("CERTTO", "Text v subjektu certifikátu", x, y += 46);
            //
            // column 3: profiles
            //
            x = 610; y = 12;
            Controls.Add(new Label { Name = "labelProfiles", Text = "Profily obsluhy", Location = new Point(x, y), AutoSize = true, ForeColor = Color.Gold });
            listBoxProfiles = new ListBox { Name = "listBoxProfiles", Location = new Point(x, y + 20), Size = new Size(270, 110), BackColor = Color.White };
            Controls.Add(listBoxProfiles);
            Tlac("buttonProfileRemove", "Odebrat profil", x, y += 136, 270, 28, buttonProfileRemove_Click);
            textBoxProfileNAME = Pole("ProfileNAME", "Název nového profilu", x, y += 40);
            textBoxProfilePASS = Pole("ProfilePASS", "Heslo profilu", x, y += 46);
            textBoxProfilePASS.PasswordChar = '*';
            textBoxProfileTEL = Pole("ProfileTEL", "Telefon profilu", x, y += 46);
            textBoxProfileTEXT = Pole("ProfileTEXT", "Text na konci účtenky profilu", x, y += 46);
            checkBoxProfilePOUZITCERT = Volba("ProfilePOUZITCERT", "Odesílat tržby s certifikátem", x, y += 50);
            checkBoxProfileADMINMOD = Volba("ProfileADMINMOD", "Režim administrátora", x, y += 26);
            Tlac("buttonProfileAdd", "Přidat profil", x, y += 30, 270, 28, buttonProfileAdd_Click);
            //
            // OK / Cancel
            //
            Tlac("buttonOK", "OK", 650, 510, 110, 35, buttonOK_Click);
            buttonCancel = Tlac("buttonCancel", "Zrušit", 770, 510, 110, 35, null);
            buttonCancel.BackColor = Color.FromArgb(64, 64, 64);
            buttonCancel.DialogResult = DialogResult.Cancel;
            //
            // Nastaveni
            //
            this.CancelButton = buttonCancel;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.ClientSize = new Size(900, 560);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Nastaveni";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Nastavení";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
