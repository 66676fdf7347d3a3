using System;

namespace EASY
{
    /// <summary>
    /// Informace o fiskalním tisku
    /// </summary>
    [Serializable]
    public class SoapData
    {
        /// <summary>
        /// Zjištnění stavu odeslání - není důležité pro funkčnost.
        /// </summary>
        private Evidovano evidovano;
        /// <summary>
        /// Datum odeslání - není důležité pro funkčnost.
        /// </summary>
        private string datumOdeslani;
        /// <summary>
        /// Datum storna - není důležité pro funkčnost.
        /// </summary>
        private string datumStorno;
        /// <summary>
        /// FIK vrácený s10 - Text skládaný s odpovědí lze stáhnout viz https://www.etrzba.cz/home/dfl
        /// </summary>
        private string fik;
        /// <summary>
        /// Byte array Podpisového kódu
        /// </summary>
        private byte[] pkp;
        /// <summary>
        /// Base64 string Podpisového kódu - není důležité pro funkčnost.
        /// </summary>
        private string bkp;
        /// <summary>
        /// UUID JSON od odeslání odpovědi
        /// </summary>
        private string uuid;
        /// <summary>
        /// Chyba, co se stala při komunikaci s databází - je pouze výpis.
        /// </summary>
        private string chyba;
        /// <summary>
        /// JSON od odeslání storna.
        /// </summary>
        private string odpovedStorno;
        /// <summary>
        /// Zjednodušený režim
        /// </summary>
        private bool rezim;
        /// <summary>
        /// Novější překontrolování vrácené hodnoty - používane při komunikaci
        /// </summary>
        private bool prvni;
        /// <summary>
        /// Ověření chodu - je jen k zbraru infomací.
        /// </summary>
        private bool overeni;
        /// <summary>
        /// Zjištnění stavu odeslání - není důležité pro funkčnost.
        /// </summary>
        public Evidovano EVIDOVANO
        {
            get => evidovano;
            set => evidovano = value;
        }
        /// <summary>
        /// Datum odeslání - není důležité pro funkčnost.
        /// </summary>
        public string DATUMODESLANI
        {
            get => datumOdeslani;
            set => datumOdeslani = value;
        }
        /// <summary>
        /// Datum storna - není důležité pro funkčnost.
        /// </summary>
        public string DATUMSTORNO
        {
            get => datumStorno;
            set => datumStorno = value;
        }
        /// <summary>
        /// FIK vrácený s10 - Text skládaný s odpovědí lze stáhnout viz https://www.etrzba.cz/home/dfl
        /// </summary>
        public string FIK
        {
            get => fik;
            set => fik = value;
        }
        /// <summary>
        /// Byte array Podpisového kódu
        /// </summary>
        public byte[] PKP
        {
            get => pkp;
            set => pkp = value;
        }
        /// <summary>
        /// Base64 string Podpisového kódu - není důležité pro funkčnost.
        /// </summary>
        public string BKP
        {
            get => bkp;
            set => bkp = value;
        }
        /// <summary>
        /// UUID JSON od odeslání odpovědi
        /// </summary>
        public string UUID
        {
            get => uuid;
            set => uuid = value;
        }
        /// <summary>
        /// Chyba, co se stala při komunikaci s databází - je pouze výpis.
        /// </summary>
        public string CHYBA
        {
            get => chyba;
            set => chyba = value;
        }
        /// <summary>
        /// JSON od odeslání storna.
        /// </summary>
        public string ODPOVEDSTORNO
        {
            get => odpovedStorno;
            set => odpovedStorno = value;
        }
        /// <summary>
        /// Zjednodušeny režim
        /// </summary>
        public bool REZIM
        {
            get => rezim;
            set => rezim = value;
        }
        /// <summary>
        /// Novější překontrolování vrácené hodnoty - používane při komunikaci
        /// </summary>
        public bool PRVNI
        {
            get => prvni;
            set => prvni = value;
        }
        /// <summary>
        /// Ověření chodu - je jen k zbraru infomací.
        /// </summary>
        public bool OVERENI
        {
            get => overeni;
            set => overeni = value;
        }
        /// <summary>
        /// Kontrola odeslání fiskalniho tisku
        /// </summary>
        public void Evidovat()
        {
            // Only WAIT and FAIL record a send time. A SUCCESS record is left untouched, so
            // repeated calls after success change nothing.
            if (EVIDOVANO == Evidovano.WAIT)
            {
                // The timestamp is local time with its UTC offset, for example
                // "2020-01-31T14:05:09+01:00".
                DATUMODESLANI = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                // PRVNI marks a first attempt. A retry after FAIL sets it to false.
                PRVNI = true;
            }
            else if (EVIDOVANO == Evidovano.FAIL)
            {
                DATUMODESLANI = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                PRVNI = false;
            }
        }
        /// <summary>
        /// Nastavit haodnotu z tisku z vrácené hodnoty
        /// </summary>
        /// <param name="fik">Vrácené FIK</param>
        /// <param name="chyba">Vrácena chybna</param>
        public void SetFIK(string fik,string chyba)
        {
            // An empty FIK means the send failed. The error text is kept so it can be shown, and
            // the state switches to FAIL so Evidovat will retry.
            if(fik == "")
            {
                EVIDOVANO = Evidovano.FAIL;
                CHYBA = chyba;
                FIK = "";
            }    
            else 
            { 
                EVIDOVANO = Evidovano.SUCCESS;
                FIK = fik;
                CHYBA = chyba;
                // The signature code is dropped after a successful send. PKPToString needs PKP to
                // be set, because Convert.ToBase64String throws on null.
                PKP = null;
            }
        }
        /// <summary>
        /// Konrola storna fiskálniho tisku
        /// </summary>
        public void Stornovat()
        {
            // This only records the cancellation time. The cancelled flag itself is kept by
            // Receipt.
            DATUMSTORNO = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
        }
        /// <summary>
        /// Vráceni PKP v textové formě
        /// </summary>
        /// <returns></returns>
        public string PKPToString()
        {
            // This returns PKP as Base64 text and throws ArgumentNullException when PKP is null.
            return Convert.ToBase64String(PKP);
        }
    }
}
