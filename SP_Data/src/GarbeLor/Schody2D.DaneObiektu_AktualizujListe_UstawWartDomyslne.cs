/*
 * Stair-drawing data for one object is handled here in three ways: it is flattened into a
 * Hashtable of fixed string keys, rebuilt from a key/value array, and turned into the parallel
 * display and encoded lists used for stringers and riser ranges. The same class also builds its
 * default parts or copies them from a template. Both initialisers create the first flight, two
 * handrails, two stringers, the walking line and the section lines, and subscribe their change
 * events. Each initialiser ends with AktualizujDane. The Hashtable writer reads Biegi[0] and index
 * 0 and 1 of both collections, so it must run after one of these initialisers.
 */
namespace GarbeLor
{
    using System;
    using System.Collections;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.IO.Compression;
    using meldeFen;
    using SP_Data;

    #region SchodyPrzed

    public abstract partial class Schody2D : ISerializable
    {
        #region data management

        /// <summary>
        /// The caller's table is emptied and refilled with a fixed set of keys, each mapped to the
        /// current value of one property. The key text is what later lookups must match, and it
        /// does not always name the property actually read.
        /// </summary>
        protected virtual void UtworzHashTablezDanymiObiektu(ref Hashtable HT)
        {
            // Clearing first keeps Hashtable.Add from throwing on keys left over from an earlier
            // fill of the same table.
            HT.Clear();

            // Two identification entries with constant values come first, ahead of every object
            // property.
            HT.Add("ProgramID", "RaldeRio_StairProject2");
            HT.Add("CopyrightBy", "Example Author, 000000, Country, City");

            HT.Add("this.TypSchodow", this.TypSchodow);

            // Only the first flight is stored, and each value is cast to Bieg2D, so Biegi[0] must
            // exist and be of that type.
            HT.Add("((Bieg2D)this.Biegi[0]).Szerokosc", ((Bieg2D)this.Biegi[0]).Szerokosc);
            HT.Add("((Bieg2D)this.Biegi[0]).LiczbaStopni", ((Bieg2D)this.Biegi[0]).LiczbaStopni);
            HT.Add("((Bieg2D)this.Biegi[0]).Stopien.Wysokosc", ((Bieg2D)this.Biegi[0]).Stopien.Wysokosc);
            HT.Add("((Bieg2D)this.Biegi[0]).Stopien.Szerokosc", ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc);
            HT.Add("((Bieg2D)this.Biegi[0]).BlokadaKalkulatora", ((Bieg2D)this.Biegi[0]).BlokadaKalkulatora);

            // Settings shared by all handrails come first, then one block per handrail for indexes
            // 0 and 1.
            HT.Add("Porecze.JednWystep", this.Porecze.JednWystep);
            HT.Add("Porecze.UkryjLinie", this.Porecze.UkryjLinie);

            // The key text shows a Porecz2D cast, but the value is read straight from the
            // collection item.
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[0]).Pokaz", this.Porecze.PoreczeCollection[0].Pokaz);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[0]).OdstepOsiOdKrawLewej", this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[0]).WystepPozaKrawGorna", this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[0]).WystepPozaKrawDolna", this.Porecze.PoreczeCollection[0].WystepPozaKrawDolna);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[0]).SposobRysowania", this.Porecze.PoreczeCollection[0].SposobRysowania);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[0]).Uchwyt.Grubosc", this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[0]).Uchwyt.TypUchwytu", this.Porecze.PoreczeCollection[0].Uchwyt.TypUchwytu);

            // The second handrail stores its offset from the right edge, where the first stores
            // its offset from the left edge.
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[1]).Pokaz", this.Porecze.PoreczeCollection[1].Pokaz);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[1]).OdstepOsiOdKrawPrawej", this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[1]).WystepPozaKrawGorna", this.Porecze.PoreczeCollection[1].WystepPozaKrawGorna);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[1]).WystepPozaKrawDolna", this.Porecze.PoreczeCollection[1].WystepPozaKrawDolna);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[1]).SposobRysowania", this.Porecze.PoreczeCollection[1].SposobRysowania);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[1]).Uchwyt.Grubosc", this.Porecze.PoreczeCollection[1].Uchwyt.Grubosc);
            HT.Add("((Porecz2D)this.Porecze.PoreczeCollection[1]).Uchwyt.TypUchwytu", this.Porecze.PoreczeCollection[1].Uchwyt.TypUchwytu);

            // Stringer keys keep handrail-style wording, so the value read differs from the key
            // name.
            HT.Add("Policzki.JednWystep", this.Policzki.JednWystep);

            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[0]).Pokaz", this.Policzki.PoliczkiCollection[0].Pokaz);
            // Under the key ending "Szerokosc" the value is Grubosc, and the next two keys hold
            // OdstepOsiOdKrawZewn and WystepDolny. A loader must use the key text, not the
            // property names.
            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[0]).Szerokosc", this.Policzki.PoliczkiCollection[0].Grubosc);
            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[0]).OdstepOsiOdKrawLewej", this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn);
            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[0]).WystepPozaKrawGorna", this.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna);
            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[0]).WystepPozaKrawDolna", this.Policzki.PoliczkiCollection[0].WystepDolny);
            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[0]).SposobRysowania", this.Policzki.PoliczkiCollection[0].SposobRysowania);

            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[1]).Pokaz", this.Policzki.PoliczkiCollection[1].Pokaz);
            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[1]).Szerokosc", this.Policzki.PoliczkiCollection[1].Grubosc);
            // For the second stringer the "OdstepOsiOdKrawPrawej" key holds the inner-edge offset
            // OdstepOsiOdKrawWewn.
            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[1]).OdstepOsiOdKrawPrawej", this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn);
            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[1]).WystepPozaKrawGorna", this.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna);
            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[1]).WystepPozaKrawDolna", this.Policzki.PoliczkiCollection[1].WystepDolny);
            HT.Add("((Policzek2D)this.Policzki.PoliczkiCollection[1]).SposobRysowania", this.Policzki.PoliczkiCollection[1].SposobRysowania);

            // The walking line stores its outer and inner offsets under keys ending "Lewej" and
            // "Prawej".
            HT.Add("this.LiniaBiegu.Pokaz", this.LiniaBiegu.Pokaz);
            HT.Add("this.LiniaBiegu.SposobRysowania", this.LiniaBiegu.SposobRysowania);
            HT.Add("this.LiniaBiegu.SymetrycznieWgBiegu", this.LiniaBiegu.SymetrycznieWgBiegu);
            HT.Add("this.LiniaBiegu.OdstepOdKrawLewej", this.LiniaBiegu.OdstepOdKrawZewn);
            HT.Add("this.LiniaBiegu.OdstepOdKrawPrawej", this.LiniaBiegu.OdstepOdKrawWewn);

            // Arrowhead and anchor-point settings are stored as flat keys rather than as nested
            // objects.
            HT.Add("this.LiniaBiegu.GrotStrzalki.Typ", this.LiniaBiegu.GrotStrzalki.Typ);
            HT.Add("this.LiniaBiegu.GrotStrzalki.Szerokosc", this.LiniaBiegu.GrotStrzalki.Szerokosc);
            HT.Add("this.LiniaBiegu.GrotStrzalki.Wysokosc", this.LiniaBiegu.GrotStrzalki.Wysokosc);
            HT.Add("this.LiniaBiegu.GrotStrzalki.Wypelnienie", this.LiniaBiegu.GrotStrzalki.Wypelnienie);
            HT.Add("this.LiniaBiegu.GrotStrzalki.KolorWypelnienia", this.LiniaBiegu.GrotStrzalki.KolorWypelnienia);

            HT.Add("this.LiniaBiegu.PunktZaczepienia.Promien", this.LiniaBiegu.PunktZaczepienia.Promien);
            HT.Add("this.LiniaBiegu.PunktZaczepienia.Wypelnienie", this.LiniaBiegu.PunktZaczepienia.Wypelnienie);
            HT.Add("this.LiniaBiegu.PunktZaczepienia.KolorWypelnienia", this.LiniaBiegu.PunktZaczepienia.KolorWypelnienia);

            // Section-line settings follow, one key per property.
            HT.Add("this.LiniePrzekroju.Pokaz", this.LiniePrzekroju.Pokaz);
            HT.Add("this.LiniePrzekroju.Typ", this.LiniePrzekroju.Typ);
            HT.Add("this.LiniePrzekroju.PoziomPrzekroju", this.LiniePrzekroju.PoziomPrzekroju);
            HT.Add("this.LiniePrzekroju.KatLiniiWrzucie", this.LiniePrzekroju.KatLiniiWrzucie);
            HT.Add("this.LiniePrzekroju.OdstepMiedzyLiniami", this.LiniePrzekroju.OdstepMiedzyLiniami);
            HT.Add("this.LiniePrzekroju.WystepPozaKrawBoczna", this.LiniePrzekroju.WystepPozaKrawBoczna);
            HT.Add("this.LiniePrzekroju.OdstepPktuBazowego", this.LiniePrzekroju.OdstepPktuBazowego);
            HT.Add("this.LiniePrzekroju.PolozenieWgBiegu", this.LiniePrzekroju.PolozenieWgBiegu);
            HT.Add("this.LiniePrzekroju.TypLiniiPrzerywanej", this.LiniePrzekroju.TypLiniiPrzerywanej);

            // Keys under "this.Opis.Tekst" are filled from the Opis.Etykieta object.
            HT.Add("this.Opis.Pokaz", this.Opis.Pokaz);
            HT.Add("this.Opis.OdstepDoPktuBazowego", this.Opis.OdstepDoPktuBazowego);
            HT.Add("this.Opis.OdstepDoKrawWewn", this.Opis.OdstepDoKrawWewn);
            HT.Add("this.Opis.Tekst.UkladTekstu", this.Opis.Etykieta.UkladTekstu);
            HT.Add("this.Opis.Tekst.PolozenieTekstu", this.Opis.Etykieta.PolozenieTekstu);
            HT.Add("this.Opis.Tekst.OdstepTekstuOdKrawDolnej", this.Opis.Etykieta.OdstepTekstuOdKrawDolnej);
            HT.Add("this.Opis.Tekst.OdstepTekstuOdLiniiBiegu", this.Opis.Etykieta.OdstepTekstuOdLiniiBiegu);
            HT.Add("this.Opis.Tekst.Czcionka", this.Opis.Etykieta.Czcionka);
            HT.Add("this.Opis.Tekst.WysCzcionki", this.Opis.Etykieta.WysCzcionki);
            // The key without a suffix holds the decimal-place count for riser height, and the
            // next key holds the count for tread width.
            HT.Add("this.Opis.Tekst.IloscMiejscPoPrzecinku", this.Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia);
            HT.Add("this.Opis.Tekst.IloscMiejscPoPrzecinku_SzerStopnia", this.Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia);
            HT.Add("this.Opis.Tekst.IndeksGorny", this.Opis.Etykieta.IndeksGorny);
            HT.Add("this.Opis.Tekst.ObrotTekstu", this.Opis.Etykieta.ObrotTekstu);
            HT.Add("this.Opis.Tekst.SeparatorMiejscDzies", this.Opis.Etykieta.SeparatorMiejscDzies);
            HT.Add("this.Opis.Tekst.StylTekstu", this.Opis.Etykieta.StylTekstu);
            HT.Add("this.Opis.PolozenieWgBiegu", this.Opis.PolozenieWgBiegu);

            // Step-numbering settings are the last group in the table.
            HT.Add("this.Opis.NumeracjaStopni.Pokaz", this.Opis.NumeracjaStopni.Pokaz);
            HT.Add("this.Opis.NumeracjaStopni.KtoraKrawedz", this.Opis.NumeracjaStopni.KtoraKrawedz);
            HT.Add("this.Opis.NumeracjaStopni.OdstepOdKrawLewej", this.Opis.NumeracjaStopni.OdstepOdKrawLewej);
            HT.Add("this.Opis.NumeracjaStopni.OdstepOdKrawPrawej", this.Opis.NumeracjaStopni.OdstepOdKrawPrawej);
            HT.Add("this.Opis.NumeracjaStopni.OdstepOdKrawStopnia", this.Opis.NumeracjaStopni.OdstepOdKrawStopnia);
            HT.Add("this.Opis.NumeracjaStopni.Czcionka", this.Opis.NumeracjaStopni.Czcionka);
            HT.Add("this.Opis.NumeracjaStopni.WysCzcionki", this.Opis.NumeracjaStopni.WysCzcionki);
            HT.Add("this.Opis.NumeracjaStopni.ObrotTekstu", this.Opis.NumeracjaStopni.ObrotTekstu);
            HT.Add("this.Opis.NumeracjaStopni.StylTekstu", this.Opis.NumeracjaStopni.StylTekstu);
        }

        /// <summary>
        /// The Hashtable is rebuilt from a flat array in which element 0 is skipped and the rest
        /// alternate key, value. For an array [x, k1, v1, k2, v2], the loop adds k1→v1 at i=1 and
        /// k2→v2 at i=3, then stops at i=5.
        /// </summary>
        public void WczytajDaneObiektuzXdataDoHashTable(object[] XdataValues, ref Hashtable HT)
        {
            // The caller's table is cleared, so a short array leaves it with fewer entries, or
            // none if the array has fewer than three elements.
            HT.Clear();
            // The test i < Length - 1 drops a trailing key that has no value. A repeated key makes
            // Hashtable.Add throw, and a null key does too.
            for (int i = 1; i < XdataValues.Length - 1; i += 2) HT.Add(XdataValues[i], XdataValues[i + 1]);
        }

        /// <summary>
        /// Two parallel lists are rebuilt, one display string and one '#'-separated record per
        /// stringer, numbered from 1 by stair type. Two unfolded-stringer entries are then
        /// appended.
        /// </summary>
        public void AktualizujListePoliczkow()
        {
            // Both lists are cleared together so that index n in one always matches index n in the
            // other.
            ListaPoliczkow_Disp.Clear();
            ListaPoliczkow_Ext.Clear();

            string item = null;
            int iNrPoliczka = 0;

            // The else-if chain takes the first type test that matches. If no test matches, no
            // base entries are added and only the two unfolded entries follow, numbered 1 and 2.
            if (this is Schody_I)
            {
                // Each names entry pairs with the code at the same index in przyb, so both arrays
                // must keep the same length and order.
                string[] nazwy = { "Prawy", "Lewy" };
                string[] przyb = { "PW", "LZ" };
                iNrPoliczka = 0;
                for (int x = 0; x < nazwy.GetLength(0); x++)
                {
                    iNrPoliczka += 1;
                    string NazwaObiektu = nazwy[x];
                    string Przyrost = przyb[x];
                    ListaPoliczkow_Disp.Add(iNrPoliczka.ToString() + " " + NazwaObiektu);
                    // The record format is number#name#code#-#. For the first straight-stair
                    // stringer this gives "1#Prawy#PW#-#".
                    item = iNrPoliczka.ToString() + "#" + NazwaObiektu + "#" + Przyrost + "#-#";
                    ListaPoliczkow_Ext.Add(item);
                }
            }
            else if (this is Schody_L)
            {
                // This type gets four stringers, inner and outer each split into a lower and an
                // upper part.
                string[] nazwy = { "Wewnętrzny, dolny", "Wewnętrzny, górny", "Zewnętrzny, dolny", "Zewnętrzny, górny"};
                string[] przyb = { "WD", "WG", "ZD", "ZG" };
                iNrPoliczka = 0;
                for (int x = 0; x < nazwy.GetLength(0); x++)
                {
                    iNrPoliczka += 1;
                    string NazwaObiektu = nazwy[x];
                    string Przyrost = przyb[x];
                    ListaPoliczkow_Disp.Add(iNrPoliczka.ToString() + " " + NazwaObiektu);
                    item = iNrPoliczka.ToString() + "#" + NazwaObiektu + "#" + Przyrost + "#-#";
                    ListaPoliczkow_Ext.Add(item);
                }
            }
            else if (this is Schody_U)
            {
                // This type gets six stringers, with middle parts added on both sides.
                string[] nazwy = { "Wewnętrzny, dolny", "Wewnętrzny, środkowy", "Wewnętrzny, górny", "Zewnętrzny, dolny", "Zewnętrzny, środkowy", "Zewnętrzny, górny" };
                string[] przyb = { "WD", "WS", "WG", "ZD", "ZS", "ZG" };
                iNrPoliczka = 0;
                for (int x = 0; x < nazwy.GetLength(0); x++)
                {
                    iNrPoliczka += 1;
                    string NazwaObiektu = nazwy[x];
                    string Przyrost = przyb[x];
                    ListaPoliczkow_Disp.Add(iNrPoliczka.ToString() + " " + NazwaObiektu);
                    item = iNrPoliczka.ToString() + "#" + NazwaObiektu + "#" + Przyrost + "#-#";
                    ListaPoliczkow_Ext.Add(item);
                }
            }
            else if (this is Schody_C)
            {
                // This branch uses the same six names and codes as the previous one.
                string[] nazwy = { "Wewnętrzny, dolny", "Wewnętrzny, środkowy", "Wewnętrzny, górny", "Zewnętrzny, dolny", "Zewnętrzny, środkowy", "Zewnętrzny, górny" };
                string[] przyb = { "WD", "WS", "WG", "ZD", "ZS", "ZG" };
                iNrPoliczka = 0;
                for (int x = 0; x < nazwy.GetLength(0); x++)
                {
                    iNrPoliczka += 1;
                    string NazwaObiektu = nazwy[x];
                    string Przyrost = przyb[x];
                    ListaPoliczkow_Disp.Add(iNrPoliczka.ToString() + " " + NazwaObiektu);
                    item = iNrPoliczka.ToString() + "#" + NazwaObiektu + "#" + Przyrost + "#-#";
                    ListaPoliczkow_Ext.Add(item);
                }
            }
            else if (this is Schody_O)
            {
                // This type gets two stringers, inner and outer, which reuse the codes of the
                // straight-stair type.
                string[] nazwy = { "Wewnętrzny", "Zewnętrzny" };
                string[] przyb = { "PW", "LZ" };
                iNrPoliczka = 0;
                for (int x = 0; x < nazwy.GetLength(0); x++)
                {
                    iNrPoliczka += 1;
                    string NazwaObiektu = nazwy[x];
                    string Przyrost = przyb[x];
                    ListaPoliczkow_Disp.Add(iNrPoliczka.ToString() + " " + NazwaObiektu);
                    item = iNrPoliczka.ToString() + "#" + NazwaObiektu + "#" + Przyrost + "#-#";
                    ListaPoliczkow_Ext.Add(item);
                }
            }

            // Unfolded-stringer names depend only on whether the stair is the straight type:
            // right/left for it, inner/outer for every other case.
            string[] nazwyRoz;
            string[] przybRoz;
            if (this is Schody_I)
            {
                nazwyRoz = new string[] { "Prawy, rozwinięcie", "Lewy, rozwinięcie" };
                przybRoz = new string[] { "RP", "RL" };
            }
            else
            {
                nazwyRoz = new string[] { "Wewnętrzny, rozwinięcie", "Zewnętrzny, rozwinięcie" };
                przybRoz = new string[] { "RW", "RZ" };
            }

            // Numbering continues from the count already built. For the four-stringer type the
            // unfolded entries become 5 and 6.
            iNrPoliczka = ListaPoliczkow_Disp.Count;
            for (int x = 0; x < nazwyRoz.GetLength(0); x++)
            {
                iNrPoliczka += 1;
                string NazwaObiektu = nazwyRoz[x];
                string Przyrost = przybRoz[x];
                ListaPoliczkow_Disp.Add(iNrPoliczka.ToString() + " " + NazwaObiektu);
                item = iNrPoliczka.ToString() + "#" + NazwaObiektu + "#" + Przyrost + "#-#";
                ListaPoliczkow_Ext.Add(item);
            }
        }

        /// <summary>
        /// Each call produces exactly one entry covering every step of the first flight. Overrides
        /// may build more.
        /// </summary>
        public virtual void AktualizujListePodstopni()
        {
            ListaPodstopni_Disp.Clear();
            ListaPodstopni_Ext.Clear();
            // The selection is reset because the old index may point past the single rebuilt
            // entry.
            SelIndexPodstopnia = 0;

            string item = null;
            string itemExt = null;
            int OdNrStopnia = 1;
            int DoNrStopnia = 1;
            string NazwaObiektu = string.Empty;

            // The step count comes from the first flight only.
            int ilosc = ((Bieg2D)this.Biegi[0]).LiczbaStopni;

            OdNrStopnia = 1;
            DoNrStopnia = ilosc;
            // A one-step flight is shown as "1", and a 12-step flight as "1 - 12". A count of 0
            // gives "1 - 0".
            if (OdNrStopnia == DoNrStopnia)
                item = OdNrStopnia.ToString();
            else
                item = OdNrStopnia.ToString() + " - " + DoNrStopnia.ToString();

            ListaPodstopni_Disp.Add(item);
            // The encoded record always spells out the range, for example "1#1-12#STD#1" for 12
            // steps, even when the display shows a single number.
            itemExt = OdNrStopnia.ToString() + "#" + OdNrStopnia.ToString() + "-" + DoNrStopnia.ToString() + "#STD#1";
            ListaPodstopni_Ext.Add(itemExt);
        }
        #endregion

        #region inits

        /// <summary>
        /// Default parts are built in dependency order, ending with AktualizujDane. The walking
        /// line reads the first flight's width, so the flight must be added first.
        /// </summary>
        protected virtual void UstawWartDomyslne()
        {
            // The calculator lock is set on Biegi[0], while the change handlers go on the last
            // item, which is the flight just added.
            Biegi.Add(new Bieg2D());
            ((Bieg2D)Biegi[0]).BlokadaKalkulatora = enBlokadaKalkulatora.WysSchodow;
            ((Bieg2D)Biegi[Biegi.Count - 1]).ValueChanged += new EventHandler(Bieg2D_OnValueChanged);
            ((Bieg2D)Biegi[Biegi.Count - 1]).LiczbaStopniChanged += new EventHandler(Bieg2D_OnLiczbaStopniChanged);

            // Both handrails are built with the same constructor arguments except the second one,
            // 0 or 1. Each is inserted at a fixed index before its handlers are attached by index.
            Porecze.PoreczeCollection.Insert(0, new Porecz2D(true, 0, -2.0f, 5.0f, 5.0f, enTypLBiegu.PrzezCalaDlugosc, new Uchwyt2D(6.0f, enTypUchwytuPoreczy.Pojedynczy)));
            Porecze.PoreczeCollection[0].ValueChanged += new EventHandler(data_OnValueChanged);
            Porecze.PoreczeCollection[0].PropsChanged += new PropsEventHandler(data_OnPropsChanged);
            Porecze.PoreczeCollection.Insert(1, new Porecz2D(true, 1, -2.0f, 5.0f, 5.0f, enTypLBiegu.PrzezCalaDlugosc, new Uchwyt2D(6.0f, enTypUchwytuPoreczy.Pojedynczy)));
            Porecze.PoreczeCollection[1].ValueChanged += new EventHandler(data_OnValueChanged);
            Porecze.PoreczeCollection[1].PropsChanged += new PropsEventHandler(data_OnPropsChanged);

            // The two default stringers listen only to ValueChanged. The handrails also subscribe
            // PropsChanged.
            Policzki.PoliczkiCollection.Insert(0, new Policzek2D());
            Policzki.PoliczkiCollection[0].ValueChanged += new EventHandler(data_OnValueChanged);
            Policzki.PoliczkiCollection.Insert(1, new Policzek2D());
            Policzki.PoliczkiCollection[1].ValueChanged += new EventHandler(data_OnValueChanged);

            LiniaBiegu = new LiniaBiegu2D(true, enTypLBiegu.PrzezCalaDlugosc, new GrotStrzalki2D(enGrotStrzalki.DwieLinie, 16.0f, 8.0f, true, 0), new PunktZaczepienia2D(1.0f, true, 0));
            // The flight width is split so the two offsets always add back to it. A width of 100
            // gives 50 and 50, and 101 gives 50.5 and 50.5.
            LiniaBiegu.OdstepOdKrawZewn = ((Bieg2D)Biegi[0]).Szerokosc / 2.0f;
            LiniaBiegu.OdstepOdKrawWewn = ((Bieg2D)Biegi[0]).Szerokosc - LiniaBiegu.OdstepOdKrawZewn;
            LiniaBiegu.ValueChanged += new EventHandler(LiniaBiegu2D_OnValueChanged);
            // Section lines start hidden, since the first argument is false.
            LiniePrzekroju = new LiniePrzekroju2D(false, enTypPrzekroju.TylkoPonizej, 100.0f, -20.0f, 5.0f, 0.0f);
            LiniePrzekroju.ValueChanged += new EventHandler(LiniePrzekroju2D_OnValueChanged);

            // Both curve tensions start at 0.1.
            CurveTension_KrawDolnaPol = 0.1f;
            CurveTension_KrawGornaPol = 0.1f;
            Podglad.ValueChanged += new EventHandler(Podglad2D_OnValueChanged);
            // Recalculation runs last, when every part and event subscription exists.
            AktualizujDane();
        }

        /// <summary>
        /// The template overload follows the same order as the default initialiser, but each part
        /// is built from the template's matching part. The template must therefore hold at least
        /// one flight, two handrails and two stringers.
        /// </summary>
        protected virtual void UstawWartDomyslne(cSchodySzablon szablon)
        {
            // The copied flight still has its calculator lock forced to WysSchodow, whatever the
            // template held.
            Biegi.Add(new Bieg2D((Bieg2D)szablon.Data.Biegi[0]));
            ((Bieg2D)Biegi[0]).BlokadaKalkulatora = enBlokadaKalkulatora.WysSchodow;
            ((Bieg2D)Biegi[Biegi.Count - 1]).ValueChanged += new EventHandler(Bieg2D_OnValueChanged);
            ((Bieg2D)Biegi[Biegi.Count - 1]).LiczbaStopniChanged += new EventHandler(Bieg2D_OnLiczbaStopniChanged);

            // Handrails are copied by index, so the template's index 0 and 1 become this object's
            // index 0 and 1.
            Porecze.PoreczeCollection.Insert(0, new Porecz2D(szablon.Data.Porecze.PoreczeCollection[0]));
            Porecze.PoreczeCollection[0].ValueChanged += new EventHandler(data_OnValueChanged);
            Porecze.PoreczeCollection[0].PropsChanged += new PropsEventHandler(data_OnPropsChanged);
            Porecze.PoreczeCollection.Insert(1, new Porecz2D(szablon.Data.Porecze.PoreczeCollection[1]));
            Porecze.PoreczeCollection[1].ValueChanged += new EventHandler(data_OnValueChanged);
            Porecze.PoreczeCollection[1].PropsChanged += new PropsEventHandler(data_OnPropsChanged);

            // Stringers are copied the same way as handrails, and only ValueChanged is subscribed
            // on them.
            Policzki.PoliczkiCollection.Insert(0, new Policzek2D(szablon.Data.Policzki.PoliczkiCollection[0]));
            Policzki.PoliczkiCollection[0].ValueChanged += new EventHandler(data_OnValueChanged);
            Policzki.PoliczkiCollection.Insert(1, new Policzek2D(szablon.Data.Policzki.PoliczkiCollection[1]));
            Policzki.PoliczkiCollection[1].ValueChanged += new EventHandler(data_OnValueChanged);

            // The walking-line offsets come from the template as they are; they are not split
            // again from the new flight's width.
            LiniaBiegu = new LiniaBiegu2D(szablon.Data.LiniaBiegu);
            LiniaBiegu.ValueChanged += new EventHandler(LiniaBiegu2D_OnValueChanged);
            LiniePrzekroju = new LiniePrzekroju2D(szablon.Data.LiniePrzekroju);
            LiniePrzekroju.ValueChanged += new EventHandler(LiniePrzekroju2D_OnValueChanged);

            // Curve tensions are copied from the template instead of being set to 0.1.
            CurveTension_KrawDolnaPol = szablon.Data.CurveTension_KrawDolnaPol;
            CurveTension_KrawGornaPol = szablon.Data.CurveTension_KrawGornaPol;
            Podglad.ValueChanged += new EventHandler(Podglad2D_OnValueChanged);
            // Recalculation again runs after all copied parts have their handlers attached.
            AktualizujDane();
        }
        #endregion
    }

    #endregion
}
