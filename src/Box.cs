/*
 * Holds one category's fixed ID and name plus its background colour, text colour and integer
 * label, and only the colours and the label can change after construction.
 */
using System;
using System.Drawing;

namespace EASY
{
    [Serializable]
    public class Box
    {
        private string nazev;
        /// <summary>
        /// Kategorie finds categories by this ID with Equals and refuses a duplicate in
        /// CreateKategorie, so this class does not check that the ID is unique.
        /// </summary>
        private string id;
        private Color barvabg;
        private Color barvafg;
        /// <summary>
        /// Starts at 0 unless the constructor is given another value.
        /// </summary>
        private int stitek;

        public Box(string id, string nazev, Color bg, Color fg, int stitek = 0)
        {
            this.nazev = nazev;
            this.id = id;
            barvabg = bg;
            barvafg = fg;
            this.stitek = stitek;
        }

        /// <param name="barva">Nastavení barvy pozadí</param>
        public void SetBarvaPozadi(Color barva)
        {
            // Only the category changes colour here; Kategorie.SetKategorieBG recolours the
            // category's buttons separately.
            barvabg = barva;
        }
        /// <param name="barva">Nastavení barvy textu</param>
        public void SetBarvaPisma(Color barva)
        {
            barvafg = barva;
        }

        /// <param name="stitek">Nastavení štítku</param>
        public void SetStitek(int stitek)
        {
            this.stitek = stitek;
        }

        /// <returns>Název</returns>
        public String NazevKategorie { get { return nazev; } }
        /// <returns>Barva pozadí</returns>
        public Color BarvaPozadi { get { return barvabg; } }
        /// <returns>Barva textu</returns>
        public Color BarvaPisma { get { return barvafg; } }
        /// <returns>Vrací aktuální zobrazené číslo na štítku</returns>
        public int Stitek { get { return stitek; } }
        /// <returns>Unikátní ID</returns>
        public string ID { get { return id; } }
    }
}
