/*
 * Keeps takings grouped by month and each month by day. VlozZaznam finds the day for a date
 * through NajdiDen, which matches the month by year and month and then the day by calendar date.
 * It then adds to that day, or creates a new Den in the month, creating the month first when it is
 * missing. Removing a record and counting receipts act only on an existing day and otherwise do
 * nothing.
 */
using System;
using System.Collections.Generic;

namespace EASY
{
    /// <summary>
    /// Takings by month; each month holds its days (Den in Data.cs).
    /// </summary>
    [Serializable]
    public class Trzby
    {
        private List<Mesic> seznam = new List<Mesic>();

        public List<Mesic> Seznam { get { return seznam; } }

        public void VlozZaznam(DateTime datum, double cena, string idkategorie, string nazevkategorie, DPH sazba, int prefix)
        {
            Den den = NajdiDen(datum);
            if (den == null)
                NajdiMesic(datum, true).Seznam.Add(new Den(datum, cena, idkategorie, nazevkategorie, sazba, prefix));
            else
                den.VlozZaznam(cena, idkategorie, nazevkategorie, sazba, prefix);
        }

        public void PocetUctenekIncrease(DateTime datum)
        {
            NajdiDen(datum)?.PocetUctenekIncrease();
        }

        public bool OdstranZaznam(DateTime datum, double cena, DPH sazba, string idkategorie, int prefix)
        {
            Den den = NajdiDen(datum);
            // Returns false when no day exists for the date; otherwise it returns the day's own
            // result.
            return den != null && den.OdstranZaznam(cena, sazba, idkategorie, prefix);
        }

        private Mesic NajdiMesic(DateTime datum, bool vytvorit)
        {
            // Months are matched by year and month only, so this lookup creates at most one Mesic
            // per calendar month, dated the first of that month.
            Mesic mesic = seznam.Find(m => m.datum.Year == datum.Year && m.datum.Month == datum.Month);
            if (mesic == null && vytvorit)
            {
                mesic = new Mesic(new DateTime(datum.Year, datum.Month, 1));
                seznam.Add(mesic);
            }
            return mesic;
        }

        private Den NajdiDen(DateTime datum)
        {
            Mesic mesic = NajdiMesic(datum, false);
            return mesic?.Seznam.Find(d => d.Datum.Date == datum.Date);
        }
    }

    /// <summary>
    /// One month of takings.
    /// </summary>
    [Serializable]
    public class Mesic
    {
        public DateTime datum;
        private List<Den> seznam = new List<Den>();

        public Mesic(DateTime datum)
        {
            this.datum = datum;
        }

        public List<Den> Seznam { get { return seznam; } }
    }
}
