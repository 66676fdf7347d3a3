/*
 * Keeps two lists of receipts, issued and registered, each with its own counter for IDs. A caller
 * first gets an ID from a CreateID method and passes it to the matching Create method. That method
 * builds a Receipt from the items, signs it and appends it, and the Uctenka methods read it back.
 * The class is marked Serializable, so the lists and counters are serialized together.
 */
using System;
using System.Collections.Generic;

namespace EASY
{
    /// <summary>
    /// Issued receipts (paragons) and receipts registered with EET. A printed number
    /// "KOD-pocet/cislo" never repeats: pocet keeps counting after a list is dropped.
    /// </summary>
    [Serializable]
    public class Pokladna
    {
        private List<Receipt> vystavene = new List<Receipt>();
        private List<Receipt> evidovane = new List<Receipt>();
        private int pocetVystavene;
        private int pocetEvidovane;

        public List<Receipt> VystaveneUctenky_List { get { return vystavene; } }
        public List<Receipt> EvidovaneUctenky_List { get { return evidovane; } }

        public void VystaveneUctenky_Create(Settings settings, string id, int number, List<OnReceipt> items) { vystavene.Add(Create(settings, id, number, items)); }
        public void EvidovaneUctenky_Create(Settings settings, string id, int number, List<OnReceipt> items) { evidovane.Add(Create(settings, id, number, items)); }

        /// <summary>
        /// Pre-increment makes the first ID "P-1"; the counter is never reset, so after P-7 and a
        /// Dispose the next ID is P-8.
        /// </summary>
        public string VystaveneUctenky_CreateID() { return "P-" + (++pocetVystavene); }
        public string EvidovaneUctenky_CreateID() { return "E-" + (++pocetEvidovane); }

        /// <summary>
        /// The receipt's number within the given day.
        /// </summary>
        public int VystaveneUctenky_GetCurrentID(DateTime datum) { return vystavene.FindAll(pre => pre.DateFull.Date == datum.Date).Count + 1; }
        /// <summary>
        /// Counts the receipts whose DateFull falls on the same calendar day and adds one; with
        /// three such receipts the next number is 4.
        /// </summary>
        public int EvidovaneUctenky_GetCurrentID(DateTime datum) { return evidovane.FindAll(pre => pre.DateFull.Date == datum.Date).Count + 1; }

        /// <summary>
        /// Returns the receipt appended last; the list must not be empty.
        /// </summary>
        public Receipt VystaveneUctenky_Uctenka() { return vystavene[vystavene.Count - 1]; }
        public Receipt EvidovaneUctenky_Uctenka() { return evidovane[evidovane.Count - 1]; }
        /// <summary>
        /// Returns null when no receipt has that ID.
        /// </summary>
        public Receipt VystaveneUctenky_Uctenka(string ID) { return vystavene.Find(pre => pre.ID == ID); }
        public Receipt EvidovaneUctenky_Uctenka(string ID) { return evidovane.Find(pre => pre.ID == ID); }

        public int VystaveneUctenky_Count() { return vystavene.Count; }
        public int EvidovaneUctenky_Count() { return evidovane.Count; }

        /// <summary>
        /// Replaces the list rather than clearing it, and leaves the counters as they are.
        /// </summary>
        public void VystaveneUctenky_Dispose() { vystavene = new List<Receipt>(); }
        public void EvidovaneUctenky_Dispose() { evidovane = new List<Receipt>(); }

        /// <summary>
        /// The ID must belong to an issued receipt.
        /// </summary>
        public void VystaveneUctenky_Storno(string ID) { VystaveneUctenky_Uctenka(ID).Storno(); }

        private static Receipt Create(Settings settings, string id, int number, List<OnReceipt> items)
        {
            Receipt receipt = new Receipt(settings, id, number);
            foreach (OnReceipt item in items)
                receipt.ItemAdd(item.Text, item.Cena, item.Sazba, item.ID, item.IDKategorie);
            // EET needs the time with its UTC offset.
            receipt.Sign(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz"));
            return receipt;
        }
    }
}
