using System;
using System.Collections.Generic;
using System.Linq;

namespace EASY
{
    /// <summary>
    /// TENTO SOUBOR JE PARAMETRY EDET ! JE VITANO TENTO SOUBOR NEMĚNIT.
    /// 
    /// </summary>
    [Serializable]
    public sealed class Receipt
    {
        //Items
        private List<OnReceipt> polozky;
        //Fiscial
        private SoapData soap;
        //IDS
        private string IDreceiptPrinted;
        private string IDreceipt;
        //Variables
        private string datetime;
        private DateTime datetimeFull;
        private bool storno;
        //Settings
        private string HEADER;
        private string ADDRESS1;
        private string ADDRESS2;
        private string IC;
        private string DIC;
        private string WWW;
        private string TEL;
        private string ID_POKLADNY;
        private string ID_PROVOZOVNY;
        private string TEXT;
        private string PROFIL;
        //========================================
        //Function
        //========================================
        #region Function
        /// <summary>
        /// Konstruktor pro paragon
        /// </summary>
        /// <param name="settings">Nastavení účtenky</param>
        /// <param name="id">Id účtenky</param>
        /// <param name="number">Číslo účtenky</param>
        public Receipt(Settings settings, string id, int number)
        {
            //Setting load
            HEADER = settings.HEADER;
            ADDRESS1 = settings.ADDRESS1;
            ADDRESS2 = settings.ADDRESS2;
            IC = settings.IC;
            DIC = settings.DIC;
            WWW = settings.WWW;
            TEL = settings.TEL;
            ID_POKLADNY = settings.ID_POKLADNY;
            ID_PROVOZOVNY = settings.ID_PROVOZOVNY;
            TEXT = settings.TEXT;
            // An empty, null or "Administrator" profile all print as "Administrator" on the
            // receipt.
            if( settings.PROFILUSE == "" || settings.PROFILUSE == null || settings.PROFILUSE == "Administrator")
            {
                PROFIL = "Administrator";
            }
            else
            {
                PROFIL = settings.PROFILUSE;
            }
            //Variables
            IDreceipt = id;
            // The printed ID joins the receipt ID and its sequence number, e.g. id "A1" and number
            // 7 give "A1/7". This is the ID used in the barcode text.
            IDreceiptPrinted = id + "/" + number;
            storno = false;
            //Items
            polozky = new List<OnReceipt>();
            // Fiscal data exists only when certificates are used. Otherwise SOAP() returns null,
            // and callers must check for that before reaching the register fields.
            if(settings.POUZITCERT)
            {
                soap = new SoapData();
                // The new record starts in WAIT, so the first Evidovat call treats it as a first
                // send.
                soap.REZIM = settings.ZJEDNODUSENY_REZIM;
                soap.OVERENI = true;
                soap.EVIDOVANO = Evidovano.WAIT;
            }
        }
        #endregion
        //========================================
        //Gets
        //========================================
        #region Gets
        /// <summary>
        /// Vrací List položek v účtence
        /// </summary>
        public List<OnReceipt> Items
        {
            get
            {
                return polozky;
            }
        }
        /// <summary>
        /// Přidat položku na účtenku / Must be call before print.
        /// </summary>
        /// <param name="text">Text položky</param>
        /// <param name="cena">Cena položky</param>
        /// <param name="sazba">Sazba DPH položky</param>
        /// <param name="ID">ID položky</param>
        /// <param name="idkategorie">ID kategorie položky</param>
        public void ItemAdd(String text,double cena,DPH sazba,String ID,String idkategorie)
        {
            // OnReceipt is a struct, so the list keeps its own copy. Changing an item later means
            // replacing the list entry.
            OnReceipt item = new OnReceipt();
            item.Text = text;
            item.Cena = cena;
            item.Sazba = sazba;
            item.ID = ID;
            item.IDKategorie = idkategorie;
            Items.Add(item);
        }
        /// <summary>
        /// Podepsat účtenku / Must be call before print
        /// </summary>
        /// <param name="date">Datum účtenky</param>
        public void Sign(String date)
        {
            datetime = date;
            // DateTime.Parse uses the current culture and throws on text it cannot read. The raw
            // string is still kept unchanged in datetime for the barcode text.
            datetimeFull = DateTime.Parse(date);
        }
        /// <summary>
        /// Storno účtenky / Must be call before print
        /// </summary>
        public void Storno(String odpoved = "")
        {
            // With fiscal data, the receipt counts as cancelled only once a non-empty cancellation
            // response is given. Without fiscal data, any call cancels it.
            if (soap != null)
            {
                if (odpoved != "")
                {
                    soap.ODPOVEDSTORNO = odpoved;
                    storno = true;
                }
            }
            else
            {
                storno = true;
            }
        }
        /// <summary>
        /// Je účtenka stornovaná?
        /// </summary>
        public bool IsStorno
        {
            get
            {
                return storno;
            }
        }
        /// <summary>
        /// ID tisknuté účtenky
        /// </summary>
        public String IDPrinted
        {
            get
            {
                return IDreceiptPrinted;
            }
        }
        /// <summary>
        /// ID účtenky
        /// </summary>
        public String ID
        {
            get
            {
                return IDreceipt;
            }
        }
        /// <summary>
        /// Datum účtenky v textu
        /// </summary>
        public String Date
        {
            get
            {
                return datetime;
            }
        }
        /// <summary>
        /// Datum účtenky
        /// </summary>
        public DateTime DateFull
        {
            get
            {
                return datetimeFull;
            }
        }
        /// <summary>
        /// Celková cena účtenky
        /// </summary>
        public double Celkem
        {
            get
            {
                // Formatting to two decimals and parsing back rounds the total. Both steps use the
                // current culture, so the separator matches. For example, 10.005 + 20 gives 30.01
                // (or 30, depending on binary representation).
                return Double.Parse(String.Format("{0:0.00}",Items.Sum(pre => pre.Cena)));
            }
        }
        /// <summary>
        /// Celková cena účtenky bez daně
        /// </summary>
        public double Zaklad_nepod_DPH
        {
            get
            {
                // Zero-rate items have no tax part, so their full price is the base. GetZaklad
                // would return 0 for them, which is why Cena is summed here instead.
                List<OnReceipt> dph = Items.FindAll(pre => pre.Sazba == DPH.NUL);
                return Double.Parse(String.Format("{0:0.00}", dph.Sum(pre => pre.Cena)));
            }
        }
        /// <summary>
        /// Celková cena účtenky bez daně z 21%
        /// </summary>
        public double Zaklad_21
        {
            get
            {
                List<OnReceipt> dph = Items.FindAll(pre => pre.Sazba == DPH.DPH21);
                // Unrounded per-item bases are summed first and rounded once. For example, two
                // items of 60.50 at 21% give 121 / 1.21 = 100.00, not the sum of two rounded
                // bases.
                return Double.Parse(String.Format("{0:0.00}", dph.Sum(pre => pre.GetZaklad)));
            }
        }
        /// <summary>
        /// Celková cena účtenky bez daně z 15%
        /// </summary>
        public double Zaklad_15
        {
            get
            {
                List<OnReceipt> dph = Items.FindAll(pre => pre.Sazba == DPH.DPH15);
                return Double.Parse(String.Format("{0:0.00}", dph.Sum(pre => pre.GetZaklad)));
            }
        }
        /// <summary>
        /// Celková cena účtenky bez daně z 10%
        /// </summary>
        public double Zaklad_10
        {
            get
            {
                List<OnReceipt> dph = Items.FindAll(pre => pre.Sazba == DPH.DPH10);
                return Double.Parse(String.Format("{0:0.00}", dph.Sum(pre => pre.GetZaklad)));
            }
        }
        /// <summary>
        /// Celková daň účtenky z 21%
        /// </summary>
        public double Dan_21
        {
            get
            {
                List<OnReceipt> dph = Items.FindAll(pre => pre.Sazba == DPH.DPH21);
                // The tax is also summed unrounded and rounded once. For example, 121 at 21% gives
                // a tax of 21.00. The base and tax may not add up exactly to the rounded total.
                return Double.Parse(String.Format("{0:0.00}", dph.Sum(pre => pre.GetDph)));
            }
        }
        /// <summary>
        /// Celková daň účtenky z 15%
        /// </summary>
        public double Dan_15
        {
            get
            {
                List<OnReceipt> dph = Items.FindAll(pre => pre.Sazba == DPH.DPH15);
                return Double.Parse(String.Format("{0:0.00}", dph.Sum(pre => pre.GetDph)));
            }
        }
        /// <summary>
        /// Celková daň účtenky z 10%
        /// </summary>
        public double Dan_10
        {
            get
            {
                List<OnReceipt> dph = Items.FindAll(pre => pre.Sazba == DPH.DPH10);
                return Double.Parse(String.Format("{0:0.00}", dph.Sum(pre => pre.GetDph)));
            }
        }
        /// <summary>
        /// Hlavička účtenky
        /// </summary>
        public String Setting_HEADER
        {
            get
            {
                return HEADER;
            }
        }
        /// <summary>
        /// Adresa 1
        /// </summary>
        public String Setting_ADDRESS1
        {
            get
            {
                return ADDRESS1;
            }
        }
        /// <summary>
        /// Adresa 2
        /// </summary>
        public String Setting_ADDRESS2
        {
            get
            {
                return ADDRESS2;
            }
        }
        /// <summary>
        /// IC v účtence
        /// </summary>
        public String Setting_IC
        {
            get
            {
                return IC;
            }
        }
        /// <summary>
        /// DIC v účtence
        /// </summary>
        public String Setting_DIC
        {
            get
            {
                return DIC;
            }
        }
        /// <summary>
        /// WWW stránky
        /// </summary>
        public String Setting_WWW
        {
            get
            {
                return WWW;
            }
        }
        /// <summary>
        /// Telefonní číslo podniku
        /// </summary>
        public String Setting_TEL
        {
            get
            {
                return TEL;
            }
        }
        /// <summary>
        /// Id pokladny
        /// </summary>
        public String Setting_ID_POKLADNY
        {
            get
            {
                return ID_POKLADNY;
            }
        }
        /// <summary>
        /// Id provozovny
        /// </summary>
        public String Setting_ID_PROVOZOVNY
        {
            get
            {
                return ID_PROVOZOVNY;
            }
        }
        /// <summary>
        /// Dodatečný text na účtence
        /// </summary>
        public String Setting_TEXT
        {
            get
            {
                return TEXT;
            }
        }
        /// <summary>
        /// Jméno prodejce
        /// </summary>
        public String Setting_PROFIL
        {
            get
            {
                return PROFIL;
            }
        }
        //Fiscial
        /// <summary>
        /// Informace o fiskalním tisku na účtence
        /// </summary>
        /// <returns></returns>
        public SoapData SOAP()
        {
            return soap;
        }
        #endregion
        //========================================
        //Create text plain
        //========================================
        #region Create text plain
        /// <summary>
        /// Vytvoříní textu obsahující daně účtenky z účtenky pro tisk čárového kódu
        /// </summary>
        /// <returns>vrací string - obsahující text účtenky</returns>
        public String CreateTextPlain()
        {
            // The barcode text is produced only when every part is non-empty. Null fields pass
            // this check and concatenate as empty text.
            if (this.DIC != "" && this.ID_PROVOZOVNY != "" && this.ID_POKLADNY != "" && this.IDreceiptPrinted != "" && this.datetime != "")
            {
                // The fields are joined with "|". A comma decimal separator from the current
                // culture is replaced with a dot, so 121,5 becomes "121.50".
                return this.DIC + "|" + this.ID_PROVOZOVNY + "|" + this.ID_POKLADNY + "|" + this.IDreceiptPrinted + "|" + this.datetime + "|" + String.Format("{0:0.00}", this.Celkem).Replace(",", ".");
            }
            else
                return "";
        }
        /// <summary>
        /// Vytvoříní textu obsahující daně účtenky z účtenky pro tisk čárového kódu
        /// </summary>
        /// <returns>vrací string - obsahující text účtenky</returns>
        public String CreateTextPlainStorno()
        {
            if (this.DIC != "" && this.ID_PROVOZOVNY != "" && this.ID_POKLADNY != "" && this.IDreceiptPrinted != "" && this.datetime != "")
            {
                // This is the same text as CreateTextPlain, but with the total negated for a
                // cancellation, e.g. "-121.00".
                return this.DIC + "|" + this.ID_PROVOZOVNY + "|" + this.ID_POKLADNY + "|" + this.IDreceiptPrinted + "|" + this.datetime + "|" + String.Format("{0:0.00}", this.Celkem * -1).Replace(",", ".");
            }
            else
                return "";
        }
        #endregion
    }
    /// <summary>
    /// Položka na účtence
    /// </summary>
    [Serializable]
    public struct OnReceipt
    {
        /// <summary>
        /// ID položky
        /// </summary>
        public string ID;
        /// <summary>
        /// Text položky
        /// </summary>
        public string Text;
        /// <summary>
        /// Cena položky
        /// </summary>
        public double Cena;
        /// <summary>
        /// Sazba DPH položkyz
        /// </summary>
        public DPH Sazba;
        /// <summary>
        /// ID kategorie položky
        /// </summary>
        public string IDKategorie;

        /// <summary>
        /// Vrací cenu bez daně
        /// </summary>
        public double GetZaklad
        {
            get
            {
                // Only the three taxed rates split the price. Any other rate, including zero,
                // yields a base of 0.
                switch (Sazba)
                {
                    case DPH.DPH21:
                        // The price includes VAT, so the base is the price divided by 1 plus the
                        // rate. For example, 121 / 1.21 = 100.
                        return Cena / 1.21d;
                    case DPH.DPH15:
                        return Cena / 1.15d;
                    case DPH.DPH10:
                        return Cena / 1.10d;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// Vrací daň z ceny
        /// </summary>
        public double GetDph
        {
            get
            {
                switch (Sazba)
                {
                    case DPH.DPH21:
                        // The tax is the price minus its base. For example, 115 at 15% gives 115 -
                        // 100 = 15.
                        return Cena - Cena / 1.21d;
                    case DPH.DPH15:
                        return Cena - Cena / 1.15d;
                    case DPH.DPH10:
                        return Cena - Cena / 1.10d;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// Vrací textovou sazbu DPH
        /// </summary>
        public string GetSazbaString
        {
            get
            {
                switch(Sazba)
                {
                    case DPH.DPH21:
                        return "21%";
                    case DPH.DPH15:
                        return "15%";
                    case DPH.DPH10:
                        return "10%";
                    default:
                        // Rates without a percentage print as empty text.
                        return "";
                }
            }
        }
    }
}
