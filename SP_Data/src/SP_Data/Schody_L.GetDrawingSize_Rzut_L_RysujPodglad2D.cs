/*
 * Computes the two-dimensional extent of an L-shaped stair plan and routes 2D drawing requests to
 * the matching routine. One sizing method handles the variant built around Spoczniki[0] and the
 * other the variant built around Zabiegi[0]. Both read the same inputs: the first two entries of
 * Porecze.PoreczeCollection and Policzki.PoliczkiCollection, the first flight Biegi[0], LiniaBiegu
 * and Opis.NumeracjaStopni. Each turns these into non-negative margins on the left, right, bottom
 * and top, then adds those margins to the flight width and step widths. RysujPodglad2D picks a
 * drawing routine from TrybRysowania and either TypPodgladu or the selected print entry, and
 * returns whatever that routine returns.
 */
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_L : Schody2D, ISerializable
    {
        //Metody zwracajace wymiar rysunku schodów  ze spocznikiem w postaci L
        public System.Drawing.SizeF[] GetDrawingSize_Rzut_L_ZeSpocznikiem()
        {
            // Returns two sizes for the Spoczniki[0] variant. Entry 0 is the plan width wmx and
            // height wmy, built from the flight width, the step widths and the larger of the
            // visible overhangs on each side. Entry 1 is a fixed allowance derived only from
            // baseDimLineOffset. Both collections must hold at least two entries, Biegi[0] must be
            // a Bieg2D and Spoczniki[0] must be a Spocznik2D, or the indexing or casts throw.
            System.Drawing.SizeF[] wymiar_tab = new System.Drawing.SizeF[2];
            // Both are assigned on every path below, in one branch of an if/else each, so no
            // default is needed.
            float wmx, wmy;
            //Określenie lewego wystepu dla strony 1
            float wystep_porecza_przod1 = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            // Overhang of entry 0 past its edge is half its thickness minus its axis distance from
            // that edge. For example, Grubosc 6 with the axis 2 from the edge gives 3 - 2 = 1.
            // With the axis 4 from the edge it gives -1, which is later clamped to 0.
            float wystep_policzka_przod1 = Policzki.PoliczkiCollection[0].Grubosc / 2 - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
            //Określenie lewego wystepu dla strony 2
            float wystep_porecza_przod2 = Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[1].OdstepOsiOdKrawLewej;
            // Same overhang rule for entry 1, which forms the second side of the stair.
            float wystep_policzka_przod2 = Policzki.PoliczkiCollection[1].Grubosc / 2 - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawZewn;
            //Wybór punktu startowego przekroju poziomego
            float wystep_lewy = 0;
            // wystep_prawy serves as the threshold in both size comparisons and as the added right
            // margin when neither extent exceeds it.
            float wystep_prawy = 0;
            // The four branches cover every combination of the two Pokaz flags, so exactly one
            // runs. Only visible elements count, and the larger overhang wins. For example, 1.5
            // and -2 with both shown give 1.5.
            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                //Wybranie max z rozpietosci
                wystep_lewy = wystep_porecza_przod1 > wystep_policzka_przod1 ? wystep_porecza_przod1 : wystep_policzka_przod1;
                // A negative overhang means the element sits inside the edge, so it adds no width.
                // Clamping keeps every margin at 0 or above.
                wystep_lewy = wystep_lewy > 0 ? wystep_lewy : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Only the Porecze entry is visible here, so the Policzki value is ignored even if
                // it is larger.
                wystep_lewy = wystep_porecza_przod1;
                wystep_lewy = wystep_lewy > 0 ? wystep_lewy : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                wystep_lewy = wystep_policzka_przod1;
                wystep_lewy = wystep_lewy > 0 ? wystep_lewy : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Nothing is drawn on this side, so there is no margin.
                wystep_lewy = 0;
            }
            //Określanie współrzędnej drugiej, drugiego ramienia
            if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)//Wy³¹cznie je¿eli s¹ one pokazane
            {
                // Same selection for side 2. For example, only Policzki shown with overhang 2
                // gives wystep_prawy 2.
                wystep_prawy = wystep_porecza_przod2 > wystep_policzka_przod2 ? wystep_porecza_przod2 : wystep_policzka_przod2;
                wystep_prawy = wystep_prawy > 0 ? wystep_prawy : 0;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_prawy = wystep_porecza_przod2;
                wystep_prawy = wystep_prawy > 0 ? wystep_prawy : 0;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_prawy = wystep_policzka_przod2;
                wystep_prawy = wystep_prawy > 0 ? wystep_prawy : 0;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_prawy = 0;
            }
            //Określenie wartosci do minimalnego zakresu w przód dolnego
            float rzut_dol = 0;
            // Bottom margin from the Porecze entries, taken as the larger WystepPozaKrawDolna of
            // the visible ones. For example, 10 and 25 with both shown give 25, and -5 alone gives
            // 0.
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                //Wybranie max z rozpietosci
                rzut_dol = Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna ? Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                rzut_dol = rzut_dol > 0 ? rzut_dol : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                rzut_dol = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                rzut_dol = rzut_dol > 0 ? rzut_dol : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                rzut_dol = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                rzut_dol = rzut_dol > 0 ? rzut_dol : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                rzut_dol = 0;
            }
            //Określenie wartosci minimalnego wyst¹pienia dla wystêpuj¹cych policzków
            float wystep_policzka = 0;
            // The same max-and-clamp rule, applied to WystepDolny of the visible Policzki entries.
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                //Wybranie max z rozpietosci
                wystep_policzka = Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny ? Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
                wystep_policzka = wystep_policzka > 0 ? wystep_policzka : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_policzka = Policzki.PoliczkiCollection[0].WystepDolny;
                wystep_policzka = wystep_policzka > 0 ? wystep_policzka : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_policzka = Policzki.PoliczkiCollection[1].WystepDolny;
                wystep_policzka = wystep_policzka > 0 ? wystep_policzka : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_policzka = 0;
            }
            //Maksymalny wybór wyst¹pieñ dla krawêdzi dolnych
            float od_krawedzi_dolnej_dolny = rzut_dol > wystep_policzka ? rzut_dol : wystep_policzka;
            //Poszerzenia os¹
            float os = 0;
            // When the walking line is shown, the radius of its anchor point also competes for the
            // bottom margin.
            if (LiniaBiegu.Pokaz)
            {
                // For example, rzut_dol 25, wystep_policzka 0 and Promien 30 give
                // od_krawedzi_dolnej_dolny 25 and then wystep_dolny 30.
                os = LiniaBiegu.PunktZaczepienia.Promien;
            }
            //Wybor szeroko¿¹cej wartoœci punktuos/wystepu
            float wystep_dolny = od_krawedzi_dolnej_dolny > os ? od_krawedzi_dolnej_dolny : os;
            //Wyznaczenie maksymalnego wystepu na górze dla poreczy
            float prawa_gora_por = 0;
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                //Wybranie max z rozpietosci
                prawa_gora_por = Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna ? Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                prawa_gora_por = prawa_gora_por > 0 ? prawa_gora_por : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                prawa_gora_por = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                prawa_gora_por = prawa_gora_por > 0 ? prawa_gora_por : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                prawa_gora_por = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                prawa_gora_por = prawa_gora_por > 0 ? prawa_gora_por : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                prawa_gora_por = 0;
            }
            //Określenie maksymalnego wystepu na górze dla policzków
            float prawa_gora_pol = 0;
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                //Wybranie max z rozpietosci
                prawa_gora_pol = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna ? Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                prawa_gora_pol = prawa_gora_pol > 0 ? prawa_gora_pol : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                prawa_gora_pol = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                prawa_gora_pol = prawa_gora_pol > 0 ? prawa_gora_pol : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                prawa_gora_pol = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                prawa_gora_pol = prawa_gora_pol > 0 ? prawa_gora_pol : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                prawa_gora_pol = 0;
            }
            //Maksymalny wybór wystêpów na górze
            float gorny_wystep = prawa_gora_por > prawa_gora_pol ? prawa_gora_por : prawa_gora_pol;
            // Space taken by step numbers: the gap from the step edge plus half the font height.
            // It stays 0 when numbering is hidden.
            float numeracja_stopni_wysokosc = 0;
            // For example, OdstepOdKrawStopnia 8 and WysCzcionki 10 give 8 + 5 = 13.
            if (Opis.NumeracjaStopni.Pokaz)
                numeracja_stopni_wysokosc = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2;
            // Top margin is the larger of the top overhangs and the numbering space. For example,
            // gorny_wystep 12 against 13 gives 13.
            float gora_calkowite = gorny_wystep > numeracja_stopni_wysokosc ? gorny_wystep : numeracja_stopni_wysokosc;
            //Obliczenie wielkoœci przekryw do przekryw pod spocznikiem, ramie 1
            int onsig;
            // Counts the step widths after Spoczniki[0]. When OstStopienNaWysKond is set, all
            // LiczbaStopniZa steps count; otherwise one fewer does. For example, 5 gives 5 or 4.
            if (((Bieg2D)Biegi[0]).OstStopienNaWysKond)
                onsig = ((Spocznik2D)Spoczniki[0]).LiczbaStopniZa;
            else
                onsig = ((Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 1;
            // SzerokoscPlus is added once, on top of the onsig whole step widths.
            float plus_dlasta = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            // If the top extent exceeds wystep_prawy, the width is the left margin plus the flight
            // width plus that extent; otherwise it is the left margin, flight width and right
            // margin. Example: left 1, top 13, SzerDodatkowaZa 20, onsig 4, step width 25, plus 3
            // and flight width 90 give an extent of 13 + 20 + 100 + 3 = 136, which is above a
            // right margin of 2, so wmx = 1 + 13 + 90 + 20 + 100 + 3 = 227.
            if (gora_calkowite + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa + onsig * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + plus_dlasta > wystep_prawy)
                wmx = wystep_lewy + gora_calkowite + ((Bieg2D)Biegi[0]).Szerokosc + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa + onsig * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + plus_dlasta;
            else
                wmx = wystep_lewy + ((Bieg2D)Biegi[0]).Szerokosc + wystep_prawy;
            //Obliczenie wys. dla spocznika przed spocznikiem
            if (wystep_dolny + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed + (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc > wystep_prawy)
                wmy = wystep_lewy + wystep_dolny + ((Bieg2D)Biegi[0]).Szerokosc + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed + (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            else
                wmy = wystep_lewy + ((Bieg2D)Biegi[0]).Szerokosc + wystep_prawy;
            // Uses integer arithmetic on baseDimLineOffset alone, independent of the stair
            // geometry. For example, an offset of 5 gives 110.
            int blx = 22 * baseDimLineOffset;//dolna linia wymiarowa, zawsze jest
            // Height allowance, equal to the width allowance.
            int bly = 22 * baseDimLineOffset;
            // wmy above follows the width pattern but uses the bottom margin, SzerDodatkowaPrzed
            // and LiczbaStopniPrzed minus one step widths. Example: bottom 30, extra 20, 4 steps
            // of 25 give 30 + 20 + 75 = 125, which is above 2, so wmy = 1 + 30 + 90 + 20 + 75 =
            // 216.
            wymiar_tab[0] = new System.Drawing.SizeF(wmx, wmy);//Tablica obecenie rozmiarow
            // The int values convert to float here. This entry is kept separate from the plan size
            // in entry 0.
            wymiar_tab[1] = new System.Drawing.SizeF(blx, bly);//Tablica dodatkowych wymiarów wywolujacych
            // A new two-element array is built on each call, so callers can keep or change it
            // without affecting later calls.
            return wymiar_tab;
        }
        //Metody zwracajace wymiar rysunku schodów zabiegowych w postaci L
        public System.Drawing.SizeF[] GetDrawingSize_Rzut_L_Zabiegowe()
        {
            // Sizing for the Zabiegi[0] variant. It repeats the margin selection of the Spoczniki
            // method exactly, and differs only where the flight turns: InfoOdstepDoPunktuZbiegu
            // replaces both extra Spocznik2D widths, and LiczbaStopniPrzed is used in full, with
            // no minus one. Zabiegi[0] must be a Zabieg2D.
            System.Drawing.SizeF[] wymiar_tab = new System.Drawing.SizeF[2];
            // As in the other variant, each of these is assigned in exactly one branch below.
            float wmx, wmy;
            //Określenie lewego wystepu dla strony 1
            float wystep_porecza_przod1 = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            // Overhang equals half the thickness minus the axis offset. Negative results are
            // clamped to 0 further down.
            float wystep_policzka_przod1 = Policzki.PoliczkiCollection[0].Grubosc / 2 - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
            //Określenie lewego wystepu dla strony 2
            float wystep_porecza_przod2 = Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[1].OdstepOsiOdKrawLewej;
            // Side 2 values, read from entry 1 of each collection.
            float wystep_policzka_przod2 = Policzki.PoliczkiCollection[1].Grubosc / 2 - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawZewn;
            //Wybór punktu startowego przekroju poziomego
            float wystep_lewy = 0;
            // Right margin, used as the comparison threshold for both dimensions.
            float wystep_prawy = 0;
            // Same four visibility combinations as the Spoczniki variant. Exactly one branch runs,
            // and it keeps the larger visible overhang.
            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                //Wybranie max z rozpietosci
                wystep_lewy = wystep_porecza_przod1 > wystep_policzka_przod1 ? wystep_porecza_przod1 : wystep_policzka_przod1;
                // Clamped so an element set inside the edge cannot shrink the drawing.
                wystep_lewy = wystep_lewy > 0 ? wystep_lewy : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                wystep_lewy = wystep_porecza_przod1;
                wystep_lewy = wystep_lewy > 0 ? wystep_lewy : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                wystep_lewy = wystep_policzka_przod1;
                wystep_lewy = wystep_lewy > 0 ? wystep_lewy : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Both hidden, so the left margin stays 0.
                wystep_lewy = 0;
            }
            //Określanie współrzędnej drugiej, drugiego ramienia
            if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)//Wy³¹cznie je¿eli s¹ one pokazane
            {
                // Side 2 selection. For example, Porecze 0.5 and Policzki 1 with both shown give
                // 1.
                wystep_prawy = wystep_porecza_przod2 > wystep_policzka_przod2 ? wystep_porecza_przod2 : wystep_policzka_przod2;
                wystep_prawy = wystep_prawy > 0 ? wystep_prawy : 0;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_prawy = wystep_porecza_przod2;
                wystep_prawy = wystep_prawy > 0 ? wystep_prawy : 0;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_prawy = wystep_policzka_przod2;
                wystep_prawy = wystep_prawy > 0 ? wystep_prawy : 0;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_prawy = 0;
            }
            //Określenie wartosci do minimalnego zakresu w przód dolnego
            float rzut_dol = 0;
            // Bottom overhang from the visible Porecze entries. Hidden entries are ignored even if
            // their values are larger.
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                //Wybranie max z rozpietosci
                rzut_dol = Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna ? Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                rzut_dol = rzut_dol > 0 ? rzut_dol : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                rzut_dol = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                rzut_dol = rzut_dol > 0 ? rzut_dol : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                rzut_dol = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                rzut_dol = rzut_dol > 0 ? rzut_dol : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                rzut_dol = 0;
            }
            //Określenie wartosci minimalnego wyst¹pienia dla wystêpuj¹cych policzków
            float wystep_policzka = 0;
            // Lower overhang from the visible Policzki entries, clamped at 0.
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                //Wybranie max z rozpietosci
                wystep_policzka = Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny ? Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
                wystep_policzka = wystep_policzka > 0 ? wystep_policzka : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_policzka = Policzki.PoliczkiCollection[0].WystepDolny;
                wystep_policzka = wystep_policzka > 0 ? wystep_policzka : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_policzka = Policzki.PoliczkiCollection[1].WystepDolny;
                wystep_policzka = wystep_policzka > 0 ? wystep_policzka : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_policzka = 0;
            }
            //Maksymalny wybór wyst¹pieñ dla krawêdzi dolnych
            float od_krawedzi_dolnej_dolny = rzut_dol > wystep_policzka ? rzut_dol : wystep_policzka;
            //Poszerzenia os¹
            float os = 0;
            // The anchor radius of the walking line enters the bottom margin only when
            // LiniaBiegu.Pokaz is set.
            if (LiniaBiegu.Pokaz)
            {
                // If this radius is larger than both bottom overhangs, it alone sets wystep_dolny.
                os = LiniaBiegu.PunktZaczepienia.Promien;
            }
            //Wybor szeroko¿¹cej wartoœci punktuos/wystepu
            float wystep_dolny = od_krawedzi_dolnej_dolny > os ? od_krawedzi_dolnej_dolny : os;
            //Wyznaczenie maksymalnego wystepu na górze dla poreczy
            float prawa_gora_por = 0;
            // Top overhang of the visible Porecze entries, using the same max-and-clamp rule.
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                //Wybranie max z rozpietosci
                prawa_gora_por = Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna ? Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                prawa_gora_por = prawa_gora_por > 0 ? prawa_gora_por : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                prawa_gora_por = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                prawa_gora_por = prawa_gora_por > 0 ? prawa_gora_por : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                prawa_gora_por = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                prawa_gora_por = prawa_gora_por > 0 ? prawa_gora_por : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                prawa_gora_por = 0;
            }
            //Określenie maksymalnego wystepu na górze dla policzków
            float prawa_gora_pol = 0;
            // Top overhang of the visible Policzki entries.
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                //Wybranie max z rozpietosci
                prawa_gora_pol = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna ? Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                prawa_gora_pol = prawa_gora_pol > 0 ? prawa_gora_pol : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                prawa_gora_pol = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                prawa_gora_pol = prawa_gora_pol > 0 ? prawa_gora_pol : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                prawa_gora_pol = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                prawa_gora_pol = prawa_gora_pol > 0 ? prawa_gora_pol : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                prawa_gora_pol = 0;
            }
            //Maksymalny wybór wystêpów na górze
            float gorny_wystep = prawa_gora_por > prawa_gora_pol ? prawa_gora_por : prawa_gora_pol;
            // Zero unless step numbering is shown.
            float numeracja_stopni_wysokosc = 0;
            if (Opis.NumeracjaStopni.Pokaz)
                numeracja_stopni_wysokosc = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2;
            // The larger of the top overhangs and the numbering space becomes the top margin.
            float gora_calkowite = gorny_wystep > numeracja_stopni_wysokosc ? gorny_wystep : numeracja_stopni_wysokosc;
            //Sprawdzenie czy spocznik do osi czy do góry stopnia wg stycznej
            int onsig;
            // LiczbaStopniZa is taken from the Zabieg2D, and one is dropped unless
            // OstStopienNaWysKond is set.
            if (((Bieg2D)Biegi[0]).OstStopienNaWysKond)
                onsig = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa;
            else
                onsig = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa - 1;
            // Added once, after the whole step widths.
            float plus_dlasta = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            // Example: top 13, InfoOdstepDoPunktuZbiegu 15, onsig 4, step width 25 and plus 3 give
            // 131, which is above a right margin of 2. So wmx = 1 + 13 + 90 + 15 + 100 + 3 = 222
            // with left 1 and flight width 90. Otherwise the width falls back to left + flight
            // width + right.
            if (gora_calkowite + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu + onsig * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + plus_dlasta > wystep_prawy)
                wmx = wystep_lewy + gora_calkowite + ((Bieg2D)Biegi[0]).Szerokosc + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu + onsig * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + plus_dlasta;
            else
                wmx = wystep_lewy + ((Bieg2D)Biegi[0]).Szerokosc + wystep_prawy;
            //Obliczenie wys. dla spocznika przed spocznikiem
            if (wystep_dolny + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu + ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed * ((Bieg2D)Biegi[0]).Stopien.Szerokosc > wystep_prawy)
                wmy = wystep_lewy + wystep_dolny + ((Bieg2D)Biegi[0]).Szerokosc + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu + ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed * ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            else
                wmy = wystep_lewy + ((Bieg2D)Biegi[0]).Szerokosc + wystep_prawy;
            // Same allowance as the Spoczniki variant: 22 times baseDimLineOffset.
            int blx = 22 * baseDimLineOffset;//dolna linia wymiarowa, zawsze jest
            // Equal to blx, so the allowance is square.
            int bly = 22 * baseDimLineOffset;
            // wmy above adds the bottom margin, InfoOdstepDoPunktuZbiegu and all LiczbaStopniPrzed
            // step widths. Example: 30 + 15 + 3 × 25 = 120, which is above 2, so wmy = 1 + 30 + 90
            // + 15 + 75 = 211.
            wymiar_tab[0] = new System.Drawing.SizeF(wmx, wmy);//Tablica obecenie rozmiarow
            // The allowance goes in the second slot, as in the other sizing method.
            wymiar_tab[1] = new System.Drawing.SizeF(blx, bly);//Tablica dodatkowych wymiarów wywolujacych
            // Returns a fresh array holding the plan size and the allowance.
            return wymiar_tab;
        }
        /// <summary>
        /// Chooses a drawing routine from TrybRysowania, then from TypPodgladu in preview or from
        /// the selected print entry in print. The result of that routine is passed straight back,
        /// and all of them draw into g within r.
        /// </summary>
        public override SizeF[] RysujPodglad2D(Rectangle r, Graphics g)
        {
            // Fallback result of two zero sizes, returned whenever no case below returns.
            SizeF[] tmpSizeTab_Rzut = new SizeF[2];

            // Preview is decided by TypPodgladu, while print further down reads the selected print
            // entry instead.
            if (TrybRysowania == enTrybRysowania.Preview)
            {
                // Values of TypPodgladu with no case here fall through to the fallback.
                switch (TypPodgladu)
                {
                    case enTypPodgladu.Rzut:
                        // Only the two L types are drawn. Any other TypSchodow leaves the inner
                        // switch and reaches the fallback.
                        switch (TypSchodow)
                        {
                            case enTypSchodow.L_ZeSpocznikiem:
                                // Draws the Spoczniki variant of the plan.
                                return RysujRzut_L_ZeSpocznikiem(r, g);
                            case enTypSchodow.L_Zabiegowe:
                                // Draws the Zabiegi variant of the plan.
                                return RysujRzut_L_Zabiegowe(r, g);

                        }
                        // Reached only for an unmatched stair type, and leads to the fallback
                        // return.
                        break;
                    case enTypPodgladu.Stopnie:
                        // The Stopnie preview does not depend on TypSchodow.
                        return RysujStopien(r, g);
                    case enTypPodgladu.Podstopnie:
                        // Podstopnie likewise ignores the stair type.
                        return RysujPodstopien(r, g);
                    case enTypPodgladu.Policzki:
                        // Preview passes SelIndexPoliczka, while print passes
                        // SelIndexFragmPoliczka_Print, so the two modes can show different
                        // Policzki.
                        return RysujPoliczek(r, g, SelIndexPoliczka);
                }
            }
            else if (TrybRysowania == enTrybRysowania.Print)
            {
                // UstawieniaWydruku.SelIndex must point at an existing entry of Wydruki, because
                // its TypWydruku picks the routine.
                switch (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TypWydruku)
                {
                    // Draws nothing here.
                    case enTypWydruku.Zestawienia:
                        // Leaves the switch, so the caller gets the two zero sizes.
                        break;
                    case enTypWydruku.Rzut:
                        // Same stair-type split as in preview, with the same fallback for other
                        // types.
                        switch (TypSchodow)
                        {
                            case enTypSchodow.L_ZeSpocznikiem:
                                // Print reuses the preview plan routine for this variant.
                                return RysujRzut_L_ZeSpocznikiem(r, g);
                            case enTypSchodow.L_Zabiegowe:
                                // The same routine as in preview is used for the Zabiegi variant.
                                return RysujRzut_L_Zabiegowe(r, g);
                        }
                        // An unmatched stair type in print also ends at the fallback.
                        break;
                    case enTypWydruku.Stopnie:
                        // Print of Stopnie uses the same routine as the preview.
                        return RysujStopien(r, g);
                    case enTypWydruku.Podstopnie:
                        // Print of Podstopnie likewise reuses the preview routine.
                        return RysujPodstopien(r, g);
                    case enTypWydruku.Policzki:
                        // The Policzki index comes from the print-specific selection.
                        return RysujPoliczek(r, g, SelIndexFragmPoliczka_Print);
                }
            }
            // Reached for any other TrybRysowania, any unmatched type, or Zestawienia, and returns
            // two zero sizes.
            return tmpSizeTab_Rzut;
        }
    }
}
