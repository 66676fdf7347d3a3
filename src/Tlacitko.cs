using System;
using System.Drawing;

namespace EASY
{
    /// <summary>
    /// A single item button. The price excluding VAT is derived from the price and the rate and is
    /// recomputed whenever they change.
    /// </summary>
    [Serializable]
    public class Tlacitko
    {
        private string id_kategorie;
        private string id;
        private string nazev;
        private Color barvabg;
        private Color barvafg;
        private string nazevPolozky;
        private double cena;
        /// <summary>
        /// Holds the price without VAT rounded to two decimals for the DPH21, DPH15 and DPH10
        /// rates, and 0 for any other rate.
        /// </summary>
        private double cenaBezDPH;
        private DPH sazba;
        private bool kalkulacka;
        public Tlacitko(string id, string id_kategorie, string nazev, string nazevPolozky, double cena, DPH sazba, Color bg, Color fg, bool kalkulacka)
        {
            this.nazev = nazev;
            this.nazevPolozky = nazevPolozky;
            this.cena = cena;
            this.sazba = sazba;
            this.id_kategorie = id_kategorie;
            this.id = id;
            barvabg = bg;
            barvafg = fg;
            this.kalkulacka = kalkulacka;

            // The gross price is divided by one plus the rate. For example, 121 at DPH21 gives 121
            // / 1.21 = 100.00, and 100 at DPH15 gives 86.956..., stored as 86.96.
            switch (sazba)
            {
                case DPH.DPH21:
                    // Rounding goes through a formatted string and back. Both the formatting and
                    // the parsing use the current culture, so the decimal separator stays
                    // consistent.
                    this.cenaBezDPH = double.Parse(string.Format("{0:0.00}", (cena / 1.21)));
                    break;
                case DPH.DPH15:
                    this.cenaBezDPH = double.Parse(string.Format("{0:0.00}", (cena / 1.15)));
                    break;
                case DPH.DPH10:
                    this.cenaBezDPH = double.Parse(string.Format("{0:0.00}", (cena / 1.1)));
                    break;
            }
        }
        /// <summary>
        /// Přepíše vlastnosti tlačítka na nové.
        /// </summary>
        /// <param name="nazev">Název funkce v aplikaci pokladny</param>
        /// <param name="nazevPolozky">Název zobrazený v Pokladna</param>
        /// <param name="cena">Cena za položku</param>
        /// <param name="sazba">Složné parametry: DPH21,DPH15,DPH10,NUL.<para> DPH21 = dphCena = cena / 1.21 0% = cZaklad == cCelkem</para> <para>DPH15 = dphCena = cena / 1.15 0% = cZaklad == cCelkem</para> <para>DPH10 = dphCena = cena / 1.10 0% = cZaklad == cCelkem </para> <para>NUL = dphCena = 0 0% = cZaklad == cCelkem</para ></param>
        /// <param name="bg">Barva pozadí</param>
        /// <param name="fg">Barva textu</param>
        public void Zmenit(string nazev, string nazevPolozky, double cena, DPH sazba, Color bg, Color fg, bool kalkulacka)
        {
            this.nazev = nazev;
            this.nazevPolozky = nazevPolozky;
            this.cena = cena;
            this.sazba = sazba;
            barvabg = bg;
            barvafg = fg;
            this.kalkulacka = kalkulacka;

            // Same derivation as in the constructor. A rate outside the three cases gets 0, as a
            // new button with that rate has.
            switch(sazba)
            {
                case DPH.DPH21:
                    this.cenaBezDPH = double.Parse(string.Format("{0:0.00}",(cena / 1.21)));
                    break;
                case DPH.DPH15:
                    this.cenaBezDPH = double.Parse(string.Format("{0:0.00}", (cena / 1.15)));
                    break;
                case DPH.DPH10:
                    this.cenaBezDPH = double.Parse(string.Format("{0:0.00}", (cena / 1.1)));
                    break;
                default:
                    this.cenaBezDPH = 0;
                    break;
            }

        }


        /// <param name="barva">Nastavení barvy pozadí</param>
        public void SetBarvaPozadi(Color barva)
        {
            barvabg = barva;
        }
        /// <param name="barva">Nastavení barvy textu</param>
        public void SetBarvaPisma(Color barva)
        {
            barvafg = barva;
        }

        /// <summary>
        /// Metoda pro vrácení parametru.
        /// </summary>
        public string IDKategorie { get { return id_kategorie; } }
        /// <summary>
        /// Metoda pro vrácení parametru.
        /// </summary>
        public string ID { get { return id; } }
        /// <summary>
        /// Metoda pro vrácení parametru.
        /// </summary>
        public string NazevTlacitka { get { return nazev; } }
        /// <summary>
        /// Metoda pro vrácení parametru.
        /// </summary>
        public Color BarvaPozadi { get { return barvabg; } }
        /// <summary>
        /// Metoda pro vrácení parametru.
        /// </summary>
        public Color BarvaPisma { get { return barvafg; } }
        /// <summary>
        /// Metoda pro vrácení parametru.
        /// </summary>
        public string NazevPolozky { get { return nazevPolozky; } }
        /// <summary>
        /// Metoda pro vrácení parametru.
        /// </summary>
        public double Cena { get { return cena; } }
        /// <summary>
        /// Metoda pro vrácení parametru.
        /// </summary>
        public bool Kalkulacka { get { return kalkulacka; } }
        /// <summary>
        /// Metoda pro vrácení parametru.
        /// </summary>
        public DPH Sazba { get { return sazba; } }
    }
}
