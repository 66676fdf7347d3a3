/*
 * Tracks one day's takings as a date, a receipt counter and a list of TrzbaPolozka rows, one per
 * category and prefix pair. Den routes each sale to a matching row, or creates one, and routes
 * each void only to an existing row. TrzbaPolozka keeps a running gross total and splits every
 * gross price into a net base and a tax part for the 21, 15 or 10 percent rate. The receipt
 * counter is separate from the rows and changes only through PocetUctenekIncrease.
 */
using System;
using System.Collections.Generic;

namespace EASY
{
    [Serializable()]
    public class Den
    {
        DateTime datum;
        int pocetUctenek;

        List<TrzbaPolozka> seznam;

        /// <summary>
        /// The constructor always records its price as the first row, but the receipt counter still
        /// starts at zero.
        /// </summary>
        public Den(DateTime datum, double cena, string idkategorie, string nazevkategorie, DPH sazba, int prefix)
        {
            pocetUctenek = 0;
            this.datum = datum;
            seznam = new List<TrzbaPolozka>();
            VlozZaznam(cena, idkategorie, nazevkategorie, sazba, prefix);
        }

        public void VlozZaznam(double cena, string idkategorie, string nazevkategorie, DPH sazba, int prefix)
        {
            // A category row is keyed by IDkategorie together with Prefix, so the same category
            // under two prefixes is kept as two rows. A null ID is looked up as the empty string
            // that TrzbaPolozka stores for it.
            int index = seznam.FindIndex(pre => pre.IDkategorie.Equals(idkategorie ?? "") && pre.Prefix == prefix);

            if (index == -1)
            {
                seznam.Add(new TrzbaPolozka(cena, idkategorie, nazevkategorie, sazba, prefix));
            }
            else
            {
                // An existing row keeps the name it was created with, so nazevkategorie is ignored
                // here.
                seznam[index].Aktualizace(cena, sazba, false);
            }
        }

        /// <summary>
        /// Returns false and changes nothing when no row matches; unlike VlozZaznam, it never
        /// creates a row for a void.
        /// </summary>
        public bool OdstranZaznam(double cena, DPH sazba, string idkategorie, int prefix)
        {
            int index = seznam.FindIndex(pre => pre.IDkategorie.Equals(idkategorie ?? "") && pre.Prefix == prefix);

            if (index >= 0)
            {
                seznam[index].Aktualizace(cena, sazba, true);
                return true;
            }
            return false;
        }

        public DateTime Datum { get { return datum; } }
        public int PocetUctenek { get { return pocetUctenek; } }
        /// <summary>
        /// Hands out the live list, so changes made by a caller change this day's data.
        /// </summary>
        public List<TrzbaPolozka> Seznam { get { return seznam; } }
        public void PocetUctenekIncrease() { pocetUctenek++; }
    }

    [Serializable]
    public class TrzbaPolozka
    {
        public string IDkategorie;
        public string NazevKategorie;
        public double Cena;
        /// <summary>
        /// Voided gross amounts add up here while Cena is lowered by the same amount, so Cena plus
        /// Storno stays the total gross entered.
        /// </summary>
        public double Storno;
        public int Prefix;

        public double Sazba21;
        public double Sazba15;
        public double Sazba10;
        public double DPH21;
        public double DPH15;
        public double DPH10;

        public TrzbaPolozka(double cena, string idkategorie, string nazevkategorie, DPH sazba, int prefix)
        {
            IDkategorie = idkategorie == null ? "" : idkategorie;
            NazevKategorie = nazevkategorie == null ? "" : nazevkategorie;
            Prefix = prefix;

            // The totals are set to zero before Aktualizace so the first price is added to a clean
            // row.
            Cena = 0;
            Sazba21 = Sazba15 = Sazba10 = DPH21 = DPH15 = DPH10 = 0;

            Aktualizace(cena, sazba);
        }
        
        public void Aktualizace(double cena, DPH sazba, bool storno = false)
        {
            if (storno)
            {
                Storno += cena;
                Cena -= cena;

                // A sazba that matches none of the three cases still changes Cena and Storno but
                // leaves every base and tax field untouched.
                switch (sazba)
                {
                    case DPH.DPH21:
                        Sazba21 -= cena / 1.21;
                        DPH21 -= cena - (cena / 1.21);
                        break;
                    case DPH.DPH15:
                        Sazba15 -= cena / 1.15;
                        DPH15 -= cena - cena / 1.15;
                        break;
                    case DPH.DPH10:
                        Sazba10 -= cena / 1.10;
                        DPH10 -= cena - cena / 1.10;
                        break;
                }
            }
            else
            {
                Cena += cena; 

                switch (sazba)
                {
                    case DPH.DPH21:
                        // The price is treated as tax-inclusive: 121 at 21 percent adds 100 to
                        // Sazba21 and 21 to DPH21.
                        Sazba21 += cena / 1.21;
                        DPH21 += cena - (cena / 1.21);
                        break;
                    case DPH.DPH15:
                        Sazba15 += cena / 1.15;
                        DPH15 += cena - cena / 1.15;
                        break;
                    case DPH.DPH10:
                        Sazba10 += cena / 1.10;
                        DPH10 += cena - cena / 1.10;
                        break;
                }
            }
            
        }
    }


}
