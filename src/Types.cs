using System;

namespace EASY
{
    /// <summary>
    /// Druh správy programu.
    /// </summary>
    [Serializable]
    public enum Evidovano
    {
        /// <summary>
        /// Values are serialized by ordinal, so reordering or inserting members changes the meaning
        /// of stored records.
        /// </summary>
        WAIT, //čeká na provedení v programu, nestihlo se to a čeká se na další iteraci.
        FAIL, //v programu proběhla chyba v odeílání nebo evidenci účtenky.
        SUCCESS //vše proběhlo v pořádku. 
    }
    /// <summary>
    /// Udává sortování výstupu tržeb.
    /// </summary>
    public enum Sort
    {
        /// <summary>
        /// Filter for the sales listing: all receipts, cancelled ones, or those not registered.
        /// </summary>
        ALL,STORNO,NOEET,
    }

    /// <summary>
    /// Udává sazbu pro dph.
    /// </summary>
    public enum DPH
    {
        /// <summary>
        /// Sazba21/15/10 and DPH21/15/10 in Trzebnik line up with these rates. NUL has no field of
        /// its own.
        /// </summary>
        DPH21, DPH15, DPH10, NUL
    }

    /// <summary>
    /// Struktura pro zapsání tržeb do konzole.
    /// </summary>
    public struct Trzebnik
    {
        /// <summary>
        /// One summary row per category, accumulated over the receipts counted in PocetUctenek.
        /// </summary>
        public int PocetUctenek;
        public String IDkategorie;
        public String NazevKategorie;
        public Double Cena;
        public double Storno;
        public int Prefix;
        public double Sazba21;
        public double Sazba15;
        public double Sazba10;
        public double DPH21;
        public double DPH15;
        public double DPH10;
    }

    /// <summary>
    /// Verze programu, ve které zpusobu verze je soft dostupný.
    /// </summary>
    public enum Version
    {
        INSTALL, PORTABLE
    }

    /// <summary>
    /// Druh produktu.
    /// </summary>
    public enum Product
    {
        EASY, EASYPLUS
    }


}
