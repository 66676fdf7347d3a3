using System;
using System.Collections.Generic;
using System.Drawing;

namespace EASY
{
    /// <summary>
    /// Marked serializable so the whole catalogue, with its categories, buttons and the marked
    /// filter, can be saved and restored as one object graph. Box and Tlacitko are marked the same
    /// way for this reason.
    /// </summary>
    [Serializable]
    public class Kategorie
    {
        /// <summary>
        /// Categories and buttons are kept in separate flat lists and linked only by the category
        /// ID stored in each button. Every lookup is a linear scan by ID.
        /// </summary>
        private List<Box> kategorie;
        private List<Tlacitko> tlacitka;
        private string oznaceno;
        public Kategorie()
        {
            kategorie = new List<Box>();
            tlacitka = new List<Tlacitko>();
            // A new catalogue starts with "oblibene" marked as the filter category.
            // OznacitKategorii also falls back to this value for unknown IDs.
            oznaceno = "oblibene";
        }

        /// <summary>
        /// Metoda pro vrácení položky z Tlačítko seznamu dle jeho ID.
        /// </summary>
        /// <param name="id">Unikátní ID tlačítka</param>
        public Tlacitko this[string id]
        {
            get
            {
                // Returns null instead of throwing when no button has this ID, so callers must
                // check the result.
                int index = tlacitka.FindIndex(pre => pre.ID.Equals(id));
                if (index >= 0)
                    return tlacitka[index];
                else
                    return null;
            }
        }



        /// <summary>
        /// Metoda pro vytvoření nové kategorie.
        /// </summary>
        /// <param name="id">Unikátní kategorie ID</param>
        /// <param name="nazev">Název kategorie</param>
        /// <param name="bg">Barva pozadí</param>
        /// <param name="fg">Barva textu</param>
        /// <param name="stitek">Štítek pro souhrn v Pokladnu</param>
        public string CreateKategorie(string id, string nazev, Color bg, Color fg, int stitek = 0)
        {
            // Category IDs are compared with ordinal, case-sensitive string equality. An ID
            // differing only in letter case counts as a new category.
            if(kategorie.FindIndex(pre => pre.ID.Equals(id)) != -1)
            {
                return "Kategorie již existuje, zvolte jiné ID!";
            }
            else
            {
                // A duplicate ID leaves the list untouched and only the message reports the
                // refusal. Callers learn the outcome from the returned text alone.
                kategorie.Add(new Box(id, nazev, bg, fg, stitek));
                return "Kategorie byla vytvořena.";
            }
        }

        /// <summary>
        /// Metoda pro nastavení štítku za kategorii.
        /// </summary>
        /// <param name="id">ID kategorie</param>
        /// <param name="stitek">Parametr na nastavení štítku</param>
        public string SetKategorieStitek(string id, int stitek)
        {
            int index = kategorie.FindIndex(pre => pre.ID.Equals(id));
            if (index >= 0)
            {
                kategorie[index].SetStitek(stitek);
                return "Stitek pro kategorii byl nastaven.";
            }
            else
            {
                return "Kategorie neexistuje!";
            }
        }

        /// <summary>
        /// Metoda pro nastavení barvy kategorie. (Bude uplatněno pro všechny tlačítka v kategorii!)
        /// </summary>
        /// <param name="id">Unikátní kategorie ID</param>
        /// <param name="barva">Barva pozadí</param>
        /// <param name="tlacitkatoo">Pokud TRUE, tak nastaví barvu i všem tlačítkům v kategorii, FALSE neovlivní barvu tlačítkům v kategorii</param>
        public string SetKategorieBG(string id, Color barva, bool tlacitkatoo)
        {
            int index = kategorie.FindIndex(pre => pre.ID.Equals(id));
            if (index >= 0)
            {
                // When the flag is set, every button whose category ID matches is recoloured
                // before the category itself. Buttons of other categories are never touched.
                if (tlacitkatoo == true)
                {
                    for (int i = 0; i < tlacitka.Count; i++)
                    {
                        if(tlacitka[i].IDKategorie.Equals(id))
                        {
                            tlacitka[i].SetBarvaPozadi(barva);
                        }
                    }
                }
                // The category colour is always changed, whether or not the buttons followed, so
                // buttons created later without explicit colours pick up the new background.
                kategorie[index].SetBarvaPozadi(barva);
                return "Barva byla změněna.";
            }
            else
            {
                return "Kategorie neexistuje!";
            }
        }
        /// <summary>
        /// Metoda pro nastavení barvy kategorie. (Bude uplatněno pro všechny tlačítka v kategorii!)
        /// </summary>
        /// <param name="id">Unikátní kategorie ID</param>
        /// <param name="barva">Barva textu</param>
        public string SetKategorieFG(string id, Color barva, bool tlacitkatoo)
        {
            int index = kategorie.FindIndex(pre => pre.ID.Equals(id));
            if (index >= 0)
            {
                // Same rule as for the background: buttons follow only when asked, and the
                // category text colour is always updated.
                if (tlacitkatoo == true)
                {
                    for (int i = 0; i < tlacitka.Count; i++)
                    {
                        if (tlacitka[i].IDKategorie.Equals(id))
                        {
                            tlacitka[i].SetBarvaPisma(barva);
                        }
                    }
                }
                kategorie[index].SetBarvaPisma(barva);
                return "Barva byla změněna.";
            }
            else
            {
                return "Kategorie neexistuje!";
            }
        }

        /// <summary>
        /// Metoda pro smazání kategorie.
        /// </summary>
        /// <param name="id">Unikátní kategorie ID</param>
        public string DeleteKategorie(string id)
        {
            int index = kategorie.FindIndex(pre => pre.ID.Equals(id));
            if (index >= 0)
            {
                // Buttons of the category are removed first so that no button is left pointing at
                // a category ID that no longer exists.
                tlacitka.RemoveAll(pre => pre.IDKategorie.Equals(id));
                kategorie.RemoveAll(pre => pre.ID.Equals(id));
                // A deleted marked category passes the mark to the first remaining one, so
                // Oznaceno never names a missing category.
                if (oznaceno.Equals(id)) oznaceno = kategorie.Count > 0 ? kategorie[0].ID : "";
                return "Kategorie byla smazána.";
            }
            else
            {
                return "Kategorie neexistuje!";
            }
        }

        /// <summary>
        /// Metoda pro vrácení seznamu kategorií.
        /// </summary>
        public List<Box> SeznamKategorie { get { return kategorie; } }


        /// <summary>
        /// Metoda pro vytvoření tlačítka do aplikace pokladny.
        /// </summary>
        /// <param name="id">Unikátní tlačítko ID</param>
        /// <param name="id_kategorie">Unikátní kategorie ID pro propojení s kategorie</param>
        /// <param name="nazev">Název zobrazený na tlačítku</param>
        /// <param name="nazevPolozky">Název zobrazený v pokladně</param>
        /// <param name="cena">Cena položky</param>
        /// <param name="sazba">Složné parametry: DPH21,DPH15,DPH10,NUL.<para>DPH21 = dphCena = cena / 1.21 0% = cZaklad == cCelkem</para> <para>DPH15 = dphCena = cena / 1.15 0% = cZaklad == cCelkem</para> <para>DPH10 = dphCena = cena / 1.10 0% = cZaklad == cCelkem</para> <para>NUL = dphCena = 0 0% = cZaklad == cCelkem</para></param>
        public string CreateTlacitko(string id, string id_kategorie, string nazev, string nazevPolozky, double cena, DPH sazba, bool kalkulacka)
        {
            // A button can only be created inside an existing category. The category is checked
            // before the button ID, so a missing category is reported even when the button ID is
            // also taken.
            int index = kategorie.FindIndex(pre => pre.ID.Equals(id_kategorie));
            if(index >= 0)
            {
                int indexTlacitka = tlacitka.FindIndex(pre => pre.ID.Equals(id));
                if(indexTlacitka == -1)
                {
                    // Colours are copied from the category at creation time. Later category colour
                    // changes reach this button only through the flag on SetKategorieBG or
                    // SetKategorieFG.
                    tlacitka.Add(new Tlacitko(id, id_kategorie, nazev, nazevPolozky, cena, sazba, kategorie[index].BarvaPozadi, kategorie[index].BarvaPisma, kalkulacka));
                    return "Tlačítko bylo vytvořeno.";
                }
                else
                {
                    return "Tlačítko již existuje, zvolte jiné ID!";
                }
            }
            else
            {
                return "Kategorie neexistuje!";
            }
            
        }

        /// <summary>
        /// Metoda pro vytvoření tlačítka do aplikace pokladny.
        /// </summary>
        /// <param name="id">Unikátní tlačítko ID</param>
        /// <param name="id_kategorie">Unikátní kategorie ID pro propojení s kategorie</param>
        /// <param name="nazev">Název zobrazený na tlačítku</param>
        /// <param name="nazevPolozky">Název zobrazený v pokladně</param>
        /// <param name="cena">Cena položky</param>
        /// <param name="sazba">Složné parametry: DPH21,DPH15,DPH10,NUL.<para>DPH21 = dphCena = cena / 1.21 0% = cZaklad == cCelkem</para> <para>DPH15 = dphCena = cena / 1.15 0% = cZaklad == cCelkem</para> <para>DPH10 = dphCena = cena / 1.10 0% = cZaklad == cCelkem</para> <para>NUL = dphCena = 0 0% = cZaklad == cCelkem</para></param>
        /// <param name="bg">Barva pozadí</param>
        /// <param name="fg">Barva textu</param>
        public string CreateTlacitko(string id, string id_kategorie, string nazev, string nazevPolozky, double cena, DPH sazba, Color bg, Color fg, bool kalkulacka)
        {
            int index = kategorie.FindIndex(pre => pre.ID.Equals(id_kategorie));
            if (index >= 0)
            {
                int indexTlacitka = tlacitka.FindIndex(pre => pre.ID.Equals(id));
                if (indexTlacitka == -1)
                {
                    // This overload sets the colours given by the caller instead of the category's
                    // own, but it still requires the category to exist.
                    tlacitka.Add(new Tlacitko(id, id_kategorie, nazev, nazevPolozky, cena, sazba, bg, fg, kalkulacka));
                    return "Tlačítko bylo vytvořeno.";
                }
                else
                {
                    return "Tlačítko již existuje, zvolte jiné ID!";
                }
            }
            else
            {
                return "Kategorie neexistuje!";
            }
        }

        /// <summary>
        /// Nastavení barvy pozadí daného tlačítka
        /// </summary>
        /// <param name="id">Unikátní tlačítko ID</param>
        /// <param name="barva">Barva pozadí</param>
        public string SetTlacitkoBG(string id, Color barva)
        {
            int index = tlacitka.FindIndex(pre => pre.ID.Equals(id));
            if (index >= 0)
            {
                tlacitka[index].SetBarvaPozadi(barva);
                return "Barva byla změněna.";
            }
            else
            {
                return "Tlačítko neexistuje!";
            }
        }

        /// <summary>
        /// Nastavení barvy textu daného tlačítka
        /// </summary>
        /// <param name="id">Unikátní tlačítko ID</param>
        /// <param name="barva">Barva textu</param>
        public string SetTlacitkoFG(string id, Color barva)
        {
            int index = tlacitka.FindIndex(pre => pre.ID.Equals(id));
            if (index >= 0)
            {
                tlacitka[index].SetBarvaPisma(barva);
                return "Barva byla změněna.";
            }
            else
            {
                return "Tlačítko neexistuje!";
            }
        }

        /// <summary>
        /// Smazání daného tlačítka
        /// </summary>
        /// <param name="id">Unikátní tlačítko ID</param>
        public string DeleteTlacitko(string id)
        {
            int index = tlacitka.FindIndex(pre => pre.ID.Equals(id));
            if (index >= 0)
            {
                // Button IDs are kept unique by the create methods, so this normally removes
                // exactly one entry.
                tlacitka.RemoveAll(pre => pre.ID.Equals(id));
                return "Tlačítko bylo smazáno.";
            }
            else
            {
                return "Tlačítko neexistuje!";
            }
        }

        /// <summary>
        /// Metoda pro vrácení seznamu tlačítek.
        /// </summary>
        public List<Tlacitko> SeznamTlacitka { get { return tlacitka; } }

        /// <summary>
        /// Označení kategorie po které se filtrují a zobrazují tlačítka v Pokladna.cs
        /// </summary>
        /// <param name="id">Unikátní kategorie ID</param>
        public void OznacitKategorii(string id)
        {
            // An ID that matches no category falls back to "oblibene" instead of being stored, so
            // an unknown ID never becomes the filter.
            if (kategorie.FindIndex(pre => pre.ID.Equals(id)) == -1)
            {
                this.oznaceno = "oblibene";
            }
            else
            {
                this.oznaceno = id;
            }
        }

        /// <summary>
        /// Odznačení filtru kategoriií.
        /// </summary>
        public void OdznacitKategorii()
        {
            // An empty string means no filter. Oznaceno checks for exactly this value before it
            // looks up a name.
            this.oznaceno = "";
        }

        /// <summary>
        /// Vrací ID označené kategorie.
        /// </summary>
        public string OznacenoID { get { return this.oznaceno; } }

        public string Oznaceno
        {
            get
            {
                if (this.oznaceno == "")
                    return "";
                else
                {
                    // Only an empty selection is answered with an empty name. Any other value is
                    // looked up among the categories, so the marked ID must match an existing
                    // category when this is read.
                    return kategorie.Find(pre => pre.ID.Equals(this.oznaceno)).NazevKategorie;
                }
            }
        }

        /// <summary>
        /// Metoda pro aplikování změny do tlačítka.
        /// </summary>
        /// <param name="id">Unikátní tlačítko ID</param>
        /// <param name="id_kategorie">Unikátní kategorie ID</param>
        /// <param name="nazev">Název tlačítka</param>
        /// <param name="nazevPolozky">Název položky</param>
        /// <param name="cena">Nová cena položky</param>
        /// <param name="sazba">Složné parametry: DPH21,DPH15,DPH10,NUL.<para>DPH21 = dphCena = cena / 1.21 0% = cZaklad == cCelkem</para> <para>DPH15 = dphCena = cena / 1.15 0% = cZaklad == cCelkem</para> <para>DPH10 = dphCena = cena / 1.10 0% = cZaklad == cCelkem</para> <para>NUL = dphCena = 0 0% = cZaklad == cCelkem</para></param>
        public string SpravaTlacitka(string id, string id_kategorie, string nazev, string nazevPolozky, double cena, DPH sazba, bool kalkulacka)
        {
            // The category is only looked up to copy its colours. The button keeps the category ID
            // it was created with, so editing it never moves it to another category.
            int index = kategorie.FindIndex(pre => pre.ID.Equals(id_kategorie));
            if (index >= 0)
            {
                int indexTlacitka = tlacitka.FindIndex(pre => pre.ID.Equals(id));
                if (indexTlacitka != -1)
                {
                    tlacitka[indexTlacitka].Zmenit(nazev, nazevPolozky, cena, sazba, kategorie[index].BarvaPozadi, kategorie[index].BarvaPisma, kalkulacka);
                    return "Tlačítko bylo změněno.";
                }
                else
                {
                    return "Tlačítko neexistuje!";
                }
            }
            else
            {
                return "Kategorie neexistuje!";
            }

        }

        /// <summary>
        /// Metoda pro aplikování změny do tlačítka.
        /// </summary>
        /// <param name="id">Unikátní tlačítko ID</param>
        /// <param name="id_kategorie">Unikátní kategorie ID</param>
        /// <param name="nazev">Název tlačítka</param>
        /// <param name="nazevPolozky">Název položky</param>
        /// <param name="cena">Nová cena položky</param>
        /// <param name="sazba">Složné parametry: DPH21,DPH15,DPH10,NUL.<para>DPH21 = dphCena = cena / 1.21 0% = cZaklad == cCelkem</para> <para>DPH15 = dphCena = cena / 1.15 0% = cZaklad == cCelkem</para> <para>DPH10 = dphCena = cena / 1.10 0% = cZaklad == cCelkem</para> <para>NUL = dphCena = 0 0% = cZaklad == cCelkem</para></param>
        /// <param name="bg">Barva pozadí</param>
        /// <param name="fg">Barva textu</param>
        public string SpravaTlacitka(string id, string id_kategorie, string nazev, string nazevPolozky, double cena, DPH sazba, Color bg, Color fg, bool kalkulacka)
        {
            int index = kategorie.FindIndex(pre => pre.ID.Equals(id_kategorie));
            if (index >= 0)
            {
                int indexTlacitka = tlacitka.FindIndex(pre => pre.ID.Equals(id));
                if (indexTlacitka != -1)
                {
                    // The caller's colours replace the button's colours. The category is still
                    // required to exist even though its colours are not used here.
                    tlacitka[indexTlacitka].Zmenit(nazev, nazevPolozky, cena, sazba, bg, fg, kalkulacka);
                    return "Tlačítko bylo změněno.";
                }
                else
                {
                    return "Tlačítko neexistuje!";
                }
            }
            else
            {
                return "Kategorie neexistuje!";
            }

        }

        public Color KategorieForeground(string id)
        {
            // Find returns null for an unknown ID, so this is meant only for IDs known to exist.
            return kategorie.Find(pre => pre.ID.Equals(id)).BarvaPisma;
        }
        public Color KategorieBackground(string id)
        {
            return kategorie.Find(pre => pre.ID.Equals(id)).BarvaPozadi;
        }

        /// <param name="id">ID kategorie</param>
        /// <returns>Název</returns>
        public String KategorieNazev(string id)
        {
            // A null ID gives an empty name instead of reaching Equals inside the lookup.
            if (id == null) return "";

            int index = kategorie.FindIndex(pre => pre.ID.Equals(id));
            if (index >= 0)
                return kategorie[index].NazevKategorie;
            else
                return "";
        }

        /// <param name="id">ID kategorie</param>
        /// <returns>Štítek</returns>
        public int KategorieStitek(string id)
        {
            // The catch turns a lookup of an unknown category, where Find yields null, into a
            // summary tag of 0.
            try
            {
                return kategorie.Find(pre => pre.ID.Equals(id)).Stitek;
            }
            catch
            {
                return 0;
            }
        }
        
    }
    
}
