using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace EASY
{
    /// <summary>
    /// Třída pro práci s celým nastavením programu.
    /// </summary>
    [Serializable]
    public sealed class Settings
    {

        /// <summary>
        /// Informace pro uživatele, které se zobrazí jen po restartu nové verze. Po zobrazení je zde null.
        /// </summary>
        private String hlaskaVerze;
        private List<Accounts> account;

        /// <summary>
        /// Název aktivního účtu uložen v aplikaci ve os.
        /// </summary>
        private String nazev;

        public Settings()
        {
            // Defaults for a fresh settings object. PROFILES starts empty and PROFILUSE starts as
            // "Administrator", so the profile-aware getters return the main fields until a profile
            // is chosen.
            SPOJENI = 2; HEADER = ""; ADDRESS1 = ""; ADDRESS2 = ""; IC = ""; DIC = ""; WWW = ""; TEL = ""; ID_POKLADNY = ""; ID_PROVOZOVNY = ""; TEXT = ""; ZJEDNODUSENY_REZIM = false; TISK80MM = true; CERTTO = ""; CERTFILE = ""; CERTPASS = ""; AUTOSEND = false; POUZITCERT = false; SETPASS = ""; SN = ""; PROFILUSE = "Administrator"; PROFILES = new List<Profiles>(); PLATCEDPH = false;
        }



        /// <summary>
        /// Definuje zda je software přihlášen na EP+ nebo EP.
        /// </summary>
        private Boolean dphplus;
        /// <summary>
        /// Definuje zda je software přihlášen na EP+ nebo EP.
        /// </summary>
        public Boolean DPHPLUS
        {
            get
            {
                return dphplus;
            }
            set
            {
                dphplus = value;
            }
        }

        /// <summary>
        /// Číslo vyjadřující typ spojení. 0 - bez internetu, 1 - periodické ověřování
        /// </summary>
        private int spojeni;
        /// <summary>
        /// Číslo vyjadřující typ spojení. 0 - bez internetu, 1 - periodické ověřování
        /// </summary>
        public int SPOJENI
        {
            get
            {
                return spojeni;
            }
            set
            {
                spojeni = value;
            }
        }

        /// <summary>
        /// Text údaje v hlavičce vytisknuté účtenky. Většinou obchodní název spol.
        /// </summary>
        public String HEADER { get; set; }

        /// <summary>
        /// Text pod hlavičkou. Většinou adresa 2 ř.
        /// </summary>
        public String ADDRESS1 { get; set; }

        /// <summary>
        /// Text pod první adresou. Většinou adresa 2 ř.
        /// </summary>
        public String ADDRESS2 { get; set; }

        /// <summary>
        /// Text pod druhou adresou. Většinou identifikační číslo organizace.
        /// </summary>
        public String IC { get; set; }

        /// <summary>
        /// Text pod IČ. Většinou DIČ.
        /// </summary>
        public String DIC { get; set; }

        /// <summary>
        /// Text pod DIČ. Většinou adresa WWW.
        /// </summary>
        public String WWW { get; set; }

        /// <summary>
        /// Definuje zda je organizace plátcem DPH. Podle toho se tiskne patička s QR a doba vydání.
        /// </summary>
        public Boolean PLATCEDPH { get; set; }

        /// <summary>
        /// Tel. číslo bez prefixu. 
        /// </summary>
        private string _tel;
        /// <summary>
        /// Tel. číslo bez prefixu. 
        /// </summary>
        public string TEL
        {
            get
            {
                // An empty, null or "Administrator" PROFILUSE reads the main value. Any other name
                // is looked up in PROFILES, and a name with no matching profile makes Find return
                // null, which throws here.
                if (PROFILUSE == "Administrator" || PROFILUSE == null || PROFILUSE == "") return _tel;
                return PROFILES.Find(pre => pre.NAME.Equals(PROFILUSE)).TEL;

            }
            set
            {
                _tel = value;
            }
        }

        /// <summary>
        /// Unikátní číslo poklady v organizaci. Používá se v evidenci tržeb.
        /// </summary>
        public String ID_POKLADNY { get; set; }

        /// <summary>
        /// Unikátní číslo provozovny v organizaci. Používá se v evidenci tržeb.
        /// </summary>
        public String ID_PROVOZOVNY { get; set; }

        /// <summary>
        /// Text na spodu účtenky.
        /// </summary>
        private String _text;

        /// <summary>
        /// Text na spodu účtenky.
        /// </summary>
        public String TEXT
        {
            get
            {
                // Same profile lookup as TEL. A named profile returns its own footer text even
                // when that text is null, and a missing profile throws.
                if (PROFILUSE == "Administrator" || PROFILUSE == null || PROFILUSE == "") return _text;
                return PROFILES.Find(pre => pre.NAME.Equals(PROFILUSE)).TEXT;

            }
            set
            {
                _text = value;
            }
        }

        /// <summary>
        /// Zjednodušený režim programu. Program nechá proběhnout v interním režimu - tzv. offline.
        /// </summary>
        public Boolean ZJEDNODUSENY_REZIM { get; set; }

        /// <summary>
        /// Definuje zda se tiskne na šířce 80mm nebo 58mm;
        /// </summary>
        public Boolean TISK80MM { get; set; }

        /// <summary>
        /// Textový řádek certifikátu podle kterého se vyhledá.
        /// </summary>
        public String CERTTO { get; set; }

        /// <summary>
        /// Adresa odkud je načten osobní certifikát p12.
        /// </summary>
        public String CERTFILE { get; set; }

        /// <summary>
        /// Password from p12 file.
        /// </summary>
        public String CERTPASS { get; set; }

        /// <summary>
        /// Po evidenci účtenky odesílá hned do cloudu i XML soubor.
        /// </summary>
        public Boolean AUTOSEND { get; set; }

        /// <summary>
        /// Systém pro online odesílání. Po jeho provedu je již informace v profilu: pouzitcert_p.
        /// </summary>
        private Boolean _pouzitcert;

        /// <summary>
        /// Systém pro online odesílání. Po jeho provedu je již informace v profilu: pouzitcert_p.
        /// </summary>
        public Boolean POUZITCERT_MAIN
        {
            get
            {
                return _pouzitcert;
            }
        }

        /// <summary>
        /// Systém pro online odesílání. Po jeho provedu je již informace v profilu: pouzitcert_p.
        /// </summary> 
        public Boolean POUZITCERT
        {
            get
            {
                // The administrator reads the main flag. A named profile reports false whenever no
                // p12 bytes are loaded, even if its own flag is true, and only otherwise uses the
                // profile's flag.
                if (PROFILUSE == "Administrator" || PROFILUSE == null || PROFILUSE == "") return _pouzitcert;
                if (p12 == null || p12.Length == 0) return false;
                return PROFILES.Find(pre => pre.NAME.Equals(PROFILUSE)).POUZITCERT;
            }
            set
            {
                // The setter writes only the main flag. A profile's flag is changed through its
                // Profiles entry.
                _pouzitcert = value;
            }
        }

        /// <summary>
        /// Používané sériové číslo, které bude použito v XML pokud se žádné specifické sirií nepoužije.
        /// </summary>
        public String SN { get; set; }

        /// <summary>
        /// Fixní heslo ukládené v programu pokud je nastaven požadavek na režim ADMIN.
        /// Používá se také pro kolekci účtenek. Heslo je nutné i zde jako součást zabezpečení.
        /// </summary>
        public String SETPASS { get; set; }

        /// <summary>
        /// Na programu je vytvořen profil, se kterým v rámci uživatelů je program pouze upraven, ale nemění hodnoty v administrátorském profilu.
        /// </summary>
        public String PROFILUSE { get; set; }

        public List<Profiles> PROFILES;


        /// <summary>
        /// Vrátí true v případě, že se jedná o Administrátora anebo přiřazená role v profilu je Admnin.
        /// </summary>
        /// <returns></returns>
        public Boolean Role()
        {
            // The empty, null or "Administrator" profile is the administrator; a named profile
            // has the role when its ADMINMOD is set.
            if (PROFILUSE == "" || PROFILUSE == null || PROFILUSE == "Administrator") return true;
            return PROFILES.Find(pre => pre.NAME.Equals(PROFILUSE))?.ADMINMOD == true;
        }

        /// <summary>
        /// Certifikát p12, použitý pro odesílání dat.
        /// </summary>
        [NonSerialized]
        private X509Certificate2 cert;

        /// <summary>
        /// Certifikát p12, použitý pro odesílání dat.
        /// </summary>
        public X509Certificate2 CERT
        {
            get
            {
                return cert;
            }
        }

        /// <summary>
        /// Ukládá binárně certifikát p12.
        /// </summary>
        private byte[] p12;

        /// <summary>
        /// Smaže certifikát.
        /// </summary>
        public void ClearP12()
        {
            // Clearing both fields makes the next CertRefresh fall back to the Windows store
            // search by CERTTO.
            cert = null;
            p12 = null;
        }

        /// <summary>
        /// Znovu vyhledá certifikáty.
        /// </summary>
        public void CertRefresh()
        {

            // Stored p12 bytes take priority. The store is searched only when no p12 has been
            // loaded.
            if (p12 != null)
            {

                try
                {
                    cert = new X509Certificate2();
                    X509Certificate2Collection certCol = new X509Certificate2Collection();
                    // A wrong CERTPASS or corrupt bytes throw here and leave cert null through the
                    // catch.
                    certCol.Import(p12, CERTPASS, X509KeyStorageFlags.Exportable);

                    foreach (X509Certificate2 c in certCol)
                    {
                        // The first certificate that has a private key and whose subject contains
                        // CERTTO wins. An empty CERTTO matches any subject.
                        if (c.HasPrivateKey && c.Subject.Contains(CERTTO))
                        {
                            cert = c;
                            return;
                        }
                    }
                    cert = null;
                }
                catch { cert = null; }

            }
            else
            {

                // With no p12 and an empty CERTTO there is no search, and cert keeps whatever it
                // held before.
                if (CERTTO != "")
                {
                    try
                    {
                        cert = new X509Certificate2();
                        X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                        store.Open(OpenFlags.ReadOnly);
                        X509Certificate2Collection certs = store.Certificates;
                        Boolean nalezeno = false;
                        foreach (X509Certificate2 c in certs)
                        {
                            // Unlike the p12 branch this loop does not stop, so the last matching
                            // certificate in the store wins.
                            if (c.HasPrivateKey && c.Subject.Contains(CERTTO))
                            {
                                cert = c;
                                nalezeno = true;
                            }
                        }
                        // A new X509Certificate2() placeholder is assigned before the search, so
                        // it must be reset to null when nothing matched.
                        if (!nalezeno) cert = null;
                        store.Close();
                    }
                    catch { cert = null; }

                }

            }
        }

        /// <summary>
        /// Načte certifikát.
        /// </summary>
        public void LoadP12()
        {
            try
            {
                cert = new X509Certificate2();

                // A missing or unreadable CERTFILE throws, and control falls to the store search
                // below. After a successful read the bytes are kept in p12 even if no certificate
                // matches, so a later CertRefresh uses the file branch.
                p12 = File.ReadAllBytes(CERTFILE);

                X509Certificate2Collection certCol = new X509Certificate2Collection();
                certCol.Import(p12, CERTPASS, X509KeyStorageFlags.Exportable);

                foreach (X509Certificate2 c in certCol)
                {
                    if (c.HasPrivateKey && c.Subject.Contains(CERTTO))
                    {
                        cert = c; return;
                    }
                }
                cert = null;
            }
            catch
            {
                cert = null;
            }
            // Fallback when the file gave no match: search the user's personal store instead.
            if (cert == null)
            {
                cert = new X509Certificate2();
                // This fallback has no try/catch, so a failure to open the store propagates to the
                // caller.
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection certs = store.Certificates;
                Boolean nalezeno = false;
                foreach (X509Certificate2 c in certs)
                {
                    // An empty CERTTO skips the store search entirely, leaving nalezeno false and
                    // cert null.
                    if (CERTTO == "") break;
                    if (c.HasPrivateKey && c.Subject.Contains(CERTTO))
                    {
                        cert = c;
                        nalezeno = true;
                    }
                }
                if (!nalezeno) cert = null;
                store.Close();
            }

        }


        /// <summary>
        /// metoda, která otestuje zda je hláška nová a když ano tak ji zobrazí. Není-li nová, tak nic nevrací. 
        /// </summary>
        public Boolean ZobrazHlasku(String Verze)
        {
            // Returns true once per new version string and records it. The next call with the same
            // string returns false, so the notice is shown only once.
            if (hlaskaVerze == null || !hlaskaVerze.Equals(Verze))
            {
                hlaskaVerze = Verze;
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Metda pro atribut, který se zobrazuje. 
        /// </summary>
        public String Hlaska
        {
            get
            {
                return hlaskaVerze;
            }
        }

        /// <summary>
        /// Metda pro uložené účty do nastavení všechny.
        /// </summary>
        public List<Accounts> Account
        {
            get
            {
                return account;
            }
        }

        /// <summary>
        /// Vytvoří se nový účet v nastavení.
        /// </summary>
        /// <param name="SN">Sériové číslo</param>
        /// <param name="nazev">Název</param>
        /// <returns></returns>
        public Boolean CreateAccount(String SN, String nazev)
        {

            // account may be null after deserializing older settings, so it is created on demand.
            if (account == null)
                account = new List<Accounts>();

            // Serial numbers are compared without regard to case and stored upper-cased. A
            // duplicate returns false and adds nothing. A null SN argument throws.
            if (account.FindIndex(pre => pre.SN.ToUpper().Equals(SN.ToUpper())) == -1)
            {
                account.Add(new Accounts() { SN = SN.ToUpper(), NAZEV = nazev });
                return true;
            }
            return false;
        }

        /// <summary>
        /// Smaže účet v nastavení.
        /// </summary>
        /// <param name="SN">Sériové číslo</param>
        /// <returns></returns>
        public String DeleteAccount(String SN)
        {
            if (account == null)
            {
                // With no list there is nothing to delete. The method returns "" like a not-found
                // SN, so callers cannot tell the two cases apart.
                account = new List<Accounts>(); return "";
            }
            int index = account.FindIndex(pre => pre.SN.ToUpper().Equals(SN.ToUpper()));

            if (index != -1)
            {
                // The removed account's name is returned so the caller can report or reuse it.
                String nazev = account[index].NAZEV;
                account.RemoveAt(index);
                return nazev;
            }
            return "";
        }

        /// <summary>
        /// Nastaví název účtu.
        /// </summary>
        public String NAZEVUCTU
        {

            get
            {
                // Null or empty falls back to "DEFAULT", so readers always get a non-empty name.
                if (nazev == null || nazev == "") return "DEFAULT";
                else return nazev;
            }
            set
            {
                nazev = value;
            }

        }

        /// <summary>
        /// Opraví položky před uložením --- nastavením!
        /// </summary>
        public void Refresh()
        {
            // Makes sure account is non-null before saving, so Account is never null after a save.
            if (account == null) account = new List<Accounts>();
        }


    }


    /// <summary>
    /// Třída pro uchování informací o profilu, v rámci kterého provozuje obsluha účet.
    /// </summary>
    [Serializable]
    public sealed class Profiles
    {
        /// <summary>
        /// Název profilu.
        /// </summary>
        public String NAME { get; set; }

        /// <summary>
        /// Heslo pro Profil.
        /// </summary>
        public String PASS { get; set; }

        /// <summary>
        /// Telefonní číslo pro zobrazení v hlavičce na pokladně.
        /// </summary>
        public String TEL { get; set; }

        /// <summary>
        /// Text na spodu účtenky pro tento profil.
        /// </summary>
        public String TEXT { get; set; }

        /// <summary>
        /// Systém pro online odesílání. 
        /// </summary> 
        public Boolean POUZITCERT { get; set; }

        /// <summary>
        /// Administrator Mod, v rámci nastavení měníte všechny údaje včetně bezpečnostních.
        /// </summary> 
        public Boolean ADMINMOD { get; set; }

    }

    /// <summary>
    /// Třída pro uchování informací o účtech.
    /// </summary>
    [Serializable]
    public sealed class Accounts
    {
        /// <summary>
        /// Sériové číslo registrace
        /// </summary>
        public String SN;

        /// <summary>
        /// Název registrace.
        /// </summary>
        public String NAZEV;
    }

}
