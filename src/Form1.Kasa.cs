/*
 * Keeps the cash-register form's state and wires its keyboard shortcuts, settings, last month's
 * takings print and a module mode that lets another program register and print one sale. The
 * constructor loads each stored object from a .dat file in the user's application-data folder, or
 * creates a new one, before anything reads settings or the catalogue. Settings are saved back
 * through Uloz only after the settings dialog returns OK. Modul builds a one-line receipt from its
 * input, issues it through Vystavit_F12, then reports the registration result and prints a slip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace EASY
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Lines of the receipt being built; Storno_DEL asks for confirmation only while this list
        /// has entries.
        /// </summary>
        private List<OnReceipt> receipt = new List<OnReceipt>();
        private double cenaPolozky;
        private DPH dphPolozky;
        private int page;
        private Sort sort;
        private Pagination pagination;
        private RecycleReceipt recycleReceipt;
        /// <summary>
        /// Index into trzby.Seznam picked by button13_Click before printing; -1 means the month was
        /// not found.
        /// </summary>
        private int indexMesic;
        /// <summary>
        /// Text of the module item, taken from the first comma-separated value passed to Modul.
        /// </summary>
        private string modulValue;
        /// <summary>
        /// Filled only in the version branch of Modul, before the version-OK slip is printed.
        /// </summary>
        private string hlaskaVerze;
        private Kategorie kategorie;
        private Pokladna pokladna;
        private Trzby trzby;
        private Funkce funkce;

        /// <summary>
        /// args is null on a normal start; otherwise the whole command line of the module mode.
        /// </summary>
        public Form1(string[] args)
        {
            InitializeComponent();

            // Settings load first, because SettingCert, SetLabelReceipt and the button5/button2
            // setup below all read settingsUSE.
            settingsUSE = Nacti<Settings>("settings") ?? new Settings();
            kategorie = Nacti<Kategorie>("kategorie");
            if (kategorie == null)
            {
                // A new catalogue marks "oblibene", so that category must exist.
                kategorie = new Kategorie();
                kategorie.CreateKategorie("oblibene", "Oblíbené", Color.FromArgb(34, 34, 34), Color.Gold);
            }
            pokladna = Nacti<Pokladna>("pokladna") ?? new Pokladna();
            trzby = Nacti<Trzby>("trzby") ?? new Trzby();
            funkce = Nacti<Funkce>("funkce") ?? new Funkce();

            SettingCert();
            Clear();
            SetLabelReceipt();
            button5.Text = settingsUSE.PROFILUSE;
            button2.Visible = button2.Enabled = settingsUSE.Role();

            // Only the last command-line argument reaches Modul, so a module call must put its
            // data last.
            if (args != null)
                Modul(args[args.Length - 1]);
        }

        private void Kategorie_F1()
        {
            // From the history or takings screen the preview goes back to the open receipt first.
            if (materialTabControl1.SelectedIndex > 1) ResetTabs();
            // Tab 1 shows the category list, with label_kategorie naming the currently marked
            // category.
            materialTabControl1.SelectedIndex = 1;
            label_kategorie.Text = kategorie.Oznaceno;
            Vypis();
        }

        private void Manazer_F2()
        {
            materialTabControl1.SelectedIndex = 2;
            button21.Enabled = button22.Enabled = true;
            button19.Enabled = button23.Enabled = button24.Enabled = false;
            // Dropping both delegates means a new history view must set them again before paging
            // or restoring receipts.
            pagination = null;
            recycleReceipt = null;
            label20.Text = "";
            panel22.Controls.Clear();
        }

        private void Pokladna_F3()
        {
            materialTabControl1.SelectedIndex = 3;
        }

        private void PridatText_F4()
        {
            if (materialTabControl1.SelectedIndex > 1) ResetTabs();
            materialTabControl1.SelectedIndex = 0;
            button27_Click(button27, EventArgs.Empty);
        }

        private void Cecko_ESC()
        {
            Clear();
        }

        private void Storno_DEL()
        {
            // An empty receipt is cancelled at once; a non-empty one only after the dialog returns
            // OK.
            if (receipt.Count > 0 && MessageForm("Opravdu stornovat celou účtenku?") != DialogResult.OK)
                return;
            Storno();
        }

        /// <summary>
        /// False while the header is empty or, with the certificate in use, while DIČ, the
        /// cash-register ID, the premises ID or the certificate is missing.
        /// </summary>
        private bool SettingCheck()
        {
            // Example: with POUZITCERT on and ID_PROVOZOVNY empty, the check fails even if the
            // header is filled.
            if (string.IsNullOrEmpty(settingsUSE.HEADER))
                return false;
            if (settingsUSE.POUZITCERT && (string.IsNullOrEmpty(settingsUSE.DIC) || string.IsNullOrEmpty(settingsUSE.ID_POKLADNY)
                || string.IsNullOrEmpty(settingsUSE.ID_PROVOZOVNY) || settingsUSE.CERT == null))
                return false;
            return true;
        }

        private void Settings()
        {
            Nastaveni nastaveni = new Nastaveni(settingsUSE);
            if (nastaveni.ShowDialog(this) == DialogResult.OK)
            {
                // Refresh runs before saving, so the stored file holds the refreshed values;
                // Cancel leaves both the file and the certificate untouched.
                settingsUSE.Refresh();
                Uloz("settings", settingsUSE);
                SettingCert();
                SetLabelReceipt();
            }
        }

        private void SettingCert()
        {
            settingsUSE.CertRefresh();
        }

        /// <summary>
        /// Prints last month's takings, as button11 does for this month.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            // In January, AddMonths(-1) gives December of the previous year, which is why Year and
            // Month are compared together.
            DateTime datum = DateTime.Now.AddMonths(-1);
            // The index goes to a field because the print handler receives only the sender and the
            // event args.
            indexMesic = trzby.Seznam.FindIndex(m => m.datum.Year == datum.Year && m.datum.Month == datum.Month);
            if (indexMesic == -1)
            {
                MessageInfo("Měsíc nemá tržbu!");
            }
            else
            {
                PrintDocument pdoc = new PrintDocument();
                pdoc.PrintPage += (s, ev) => PrintPredchoziMesic(s, ev);
                pdoc.Print();
            }
        }

        /// <summary>
        /// Module mode: another program hands over "text,celkem,sazba" (registered with EET and
        /// printed as a module slip) or "VERZE,version". The mode ends through MessageAlert.
        /// </summary>
        private void Modul(string vstup)
        {
            string[] hodnoty = vstup.Split(',');
            if (hodnoty.Length == 2 && hodnoty[0] == "VERZE" && System.Version.TryParse(hodnoty[1], out System.Version verze))
            {
                System.Version aktualni = new System.Version(Application.ProductVersion);
                if (verze > aktualni)
                {
                    TiskModul(PrintModulVersion);
                    MessageAlert("Zastaralá verze programu " + aktualni + ", požadována " + verze + ".");
                }
                else
                {
                    hlaskaVerze = "Verze programu: " + aktualni;
                    TiskModul(PrintModulVersionOK);
                    MessageAlert("Verze programu " + aktualni + " je aktuální.");
                }
            }

            double celkem = 0;
            int sazba = 0;
            // The price is parsed with the invariant culture, so "text,45.50,21" gives celkem 45.5
            // and rate 21; any rate other than 21, 15, 10 or 0 is rejected, and so is a setup
            // without a usable certificate.
            if (hodnoty.Length != 3 || !double.TryParse(hodnoty[1], NumberStyles.Number, CultureInfo.InvariantCulture, out celkem)
                || !int.TryParse(hodnoty[2], out sazba) || (sazba != 21 && sazba != 15 && sazba != 10 && sazba != 0)
                || !SettingCheck() || !settingsUSE.POUZITCERT || settingsUSE.CERT == null)
            {
                TiskModul(PrintErrorApp);
                MessageAlert("Chyba zpracování dat, nic nebylo zaevidováno.");
            }

            modulValue = hodnoty[0];
            // The rate number maps to the DPH value; 0 maps to DPH.NUL.
            PridatPolozku(celkem, sazba == 21 ? EASY.DPH.DPH21 : sazba == 15 ? EASY.DPH.DPH15 : sazba == 10 ? EASY.DPH.DPH10 : EASY.DPH.NUL, modulValue, "");
            Vystavit_F12();

            // A non-empty FIK means the sale was registered; an empty FIK with an empty CHYBA
            // means no connection; an error text means the sale was rejected.
            SoapData soap = pokladna.EvidovaneUctenky_Uctenka().SOAP();
            if (soap.FIK != "")
                MessageAlert("Tržba byla zaevidována, FIK: " + soap.FIK);
            else if (soap.CHYBA == "")
                MessageAlert("Tržba nebyla zaevidována (bez spojení), účtenka vytištěna s PKP.");
            // The rejection text is kept in a field so that PrintModulErrorBlack can print it.
            modulerrorblack = soap.CHYBA;
            TiskModul(PrintModulErrorBlack);
            MessageAlert("Tržba byla odmítnuta, vytištěna chyba.");
        }

        private void TiskModul(PrintPageEventHandler tisk)
        {
            PrintDocument pdoc = new PrintDocument();
            pdoc.PrintPage += tisk;
            PrintDocument(new PrintDialog() { Document = pdoc }, pdoc);
        }

        private static string DataFolder
        {
            // Every stored object lives here as <name>.dat; Nacti and Uloz build the same path.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EASY"); }
        }

        /// <summary>
        /// A missing file gives null so callers can fall back to a new object; a file holding
        /// another type fails the cast with an exception.
        /// </summary>
        private static T Nacti<T>(string nazev) where T : class
        {
            string soubor = Path.Combine(DataFolder, nazev + ".dat");
            if (!File.Exists(soubor))
                return null;
            using (FileStream stream = File.OpenRead(soubor))
                return (T)new BinaryFormatter().Deserialize(stream);
        }

        private static void Uloz(string nazev, object data)
        {
            // The folder is created before the first save; File.Create replaces any earlier file
            // of that name.
            Directory.CreateDirectory(DataFolder);
            using (FileStream stream = File.Create(Path.Combine(DataFolder, nazev + ".dat")))
                new BinaryFormatter().Serialize(stream, data);
        }
    }
}
