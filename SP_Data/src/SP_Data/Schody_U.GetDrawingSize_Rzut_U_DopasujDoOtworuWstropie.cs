/*
 * Computes the drawing extents of the plan view for the U_ZeSpocznikiem type and routes 2D preview
 * and print drawing to the matching routine for the current mode and view. It also searches for
 * run, landing and step dimensions that fit the OS opening limits, and prepares the Graphics
 * coordinate system. The size and fitting methods both read shared state: Porecze, Policzki,
 * Spoczniki[0], Biegi[0] and Dusza. A successful fit writes new values back into Spoczniki[0],
 * Biegi[0] and Dusza, so any size computed afterwards reflects the fitted geometry. When no fit is
 * found, nothing is changed.
 */
using System.Drawing;
using System.Runtime.Serialization;

namespace SP_Data
{
    public partial class Schody_U
    {
        #region RysujPodgladRzut

        /// <summary>
        /// Returns two sizes. Index 0 holds the width and height of the geometry. Index 1 holds the
        /// extra room reserved for dimension lines. Width spans two runs and the gap between them;
        /// height is the taller of the two sides around the landing.
        /// </summary>
        public SizeF[] GetDrawingSize_Rzut_U_ZeSpocznikiem()
        {
            SizeF[] ret = new SizeF[2];

            float szer, wys;
            float wysOdstCzlowZeWstaw = 0f;
            // Each value is how far an element sticks out past its edge: half its thickness minus
            // its axis offset. For example, a Grubosc of 6 with OdstepOsiOdKrawLewej of 1 gives
            // pom1 = 2. Only the index-0 entries of both collections are read here.
            float pom1 = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2f - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            float pom2 = Policzki.PoliczkiCollection[0].Grubosc / 2f - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;

            // The branches take the larger protrusion among the shown elements, or the only shown
            // one, and clamp negatives to zero. When neither is shown the result is 0. Example:
            // both shown with pom1 = 2 and pom2 = -1 gives 2.
            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                wysOdstCzlowZeWstaw = pom1 > pom2 ? pom1 : pom2;
                wysOdstCzlowZeWstaw = wysOdstCzlowZeWstaw > 0 ? wysOdstCzlowZeWstaw : 0f;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                wysOdstCzlowZeWstaw = pom1;
                wysOdstCzlowZeWstaw = wysOdstCzlowZeWstaw > 0 ? wysOdstCzlowZeWstaw : 0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                wysOdstCzlowZeWstaw = pom2;
                wysOdstCzlowZeWstaw = wysOdstCzlowZeWstaw > 0 ? wysOdstCzlowZeWstaw : 0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                wysOdstCzlowZeWstaw = 0f;
            }

            // The margin is added on both outer sides. Example: a margin of 2, Biegi[0].Szerokosc
            // of 90 and Dusza of 10 give 4 + 180 + 10 = 194.
            szer = 2 * wysOdstCzlowZeWstaw + 2 * Biegi[0].Szerokosc + Dusza;

            //odstep od stopnia

            float wystDolnyPorecze = 0f;
            // Same pick-the-larger-and-clamp pattern, over the lower overhang of entries 0 and 1.
            // Both collections therefore need at least two entries, or indexing throws.
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                wystDolnyPorecze = Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna ? Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                wystDolnyPorecze = wystDolnyPorecze > 0 ? wystDolnyPorecze : 0f;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                wystDolnyPorecze = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                wystDolnyPorecze = wystDolnyPorecze > 0 ? wystDolnyPorecze : 0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                wystDolnyPorecze = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                wystDolnyPorecze = wystDolnyPorecze > 0 ? wystDolnyPorecze : 0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                wystDolnyPorecze = 0f;
            }

            float wystDolnyPoliczki = 0f;
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystDolnyPoliczki = Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny ? Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
                wystDolnyPoliczki = wystDolnyPoliczki > 0 ? wystDolnyPoliczki : 0f;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystDolnyPoliczki = Policzki.PoliczkiCollection[0].WystepDolny;
                wystDolnyPoliczki = wystDolnyPoliczki > 0 ? wystDolnyPoliczki : 0f;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystDolnyPoliczki = Policzki.PoliczkiCollection[1].WystepDolny;
                wystDolnyPoliczki = wystDolnyPoliczki > 0 ? wystDolnyPoliczki : 0f;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystDolnyPoliczki = 0f;
            }

            // Both overhangs are already clamped to zero or more, so the combined margin is never
            // negative. The PunktZaczepienia radius replaces it only when larger.
            float margDlaZaczepiania1 = wystDolnyPorecze > wystDolnyPoliczki ? wystDolnyPorecze : wystDolnyPoliczki;
            float margDlaZaczepiania2 = LiniaBiegu.PunktZaczepienia.Promien;

            float margDlaZaczepiania = margDlaZaczepiania1 > margDlaZaczepiania2 ? margDlaZaczepiania1 : margDlaZaczepiania2;

            //odstep od podstopnia
            float wystGornyPorecze = 0f;
            // Same pattern as the lower overhangs, this time for the upper overhang past the top
            // edge.
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                wystGornyPorecze = Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna ? Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                wystGornyPorecze = wystGornyPorecze > 0 ? wystGornyPorecze : 0f;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                wystGornyPorecze = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                wystGornyPorecze = wystGornyPorecze > 0 ? wystGornyPorecze : 0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                wystGornyPorecze = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                wystGornyPorecze = wystGornyPorecze > 0 ? wystGornyPorecze : 0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                wystGornyPorecze = 0f;
            }

            float wystGornyPoliczki = 0f;
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystGornyPoliczki = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna ? Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                wystGornyPoliczki = wystGornyPoliczki > 0 ? wystGornyPoliczki : 0f;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystGornyPoliczki = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                wystGornyPoliczki = wystGornyPoliczki > 0 ? wystGornyPoliczki : 0f;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystGornyPoliczki = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                wystGornyPoliczki = wystGornyPoliczki > 0 ? wystGornyPoliczki : 0f;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystGornyPoliczki = 0f;
            }

            float odstepOdPodstopnia1 = wystGornyPorecze > wystGornyPoliczki ? wystGornyPorecze : wystGornyPoliczki;

            //numeracja
            float realOffsetFromNumeratStopni = 0f;
            // The numbering offset counts only when numbering is shown. It is the edge offset plus
            // half the font height, so the text's centre line clears the edge. The final offset
            // takes whichever is larger, the numbering offset or the upper overhangs.
            if (Opis.NumeracjaStopni.Pokaz)
            {
                realOffsetFromNumeratStopni = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2f;
            }
            float odstepOdPodstopnia = odstepOdPodstopnia1 > realOffsetFromNumeratStopni ? odstepOdPodstopnia1 : realOffsetFromNumeratStopni;

            //wysokość wraz z odstępami
            float wys1 = wysOdstCzlowZeWstaw + (Spoczniki[0].LiczbaStopniPrzed - 1) * Biegi[0].Stopien.Szerokosc + Spoczniki[0].SzerDodatkowaPrzed + Spoczniki[0].Szerokosc + margDlaZaczepiania;
            float wys2;
            int liczbaStopniZa1;
            // With OstStopienNaWysKond set, all LiczbaStopniZa step widths are counted; otherwise
            // one fewer. SzerokoscPlus is then added once on top.
            if (Biegi[0].OstStopienNaWysKond)
            {
                liczbaStopniZa1 = Spoczniki[0].LiczbaStopniZa;
            }
            else
            {
                liczbaStopniZa1 = Spoczniki[0].LiczbaStopniZa - 1;
            }

            float stopinkiX = Biegi[0].Stopien.SzerokoscPlus;
            wys2 = wysOdstCzlowZeWstaw + (liczbaStopniZa1 * Biegi[0].Stopien.Szerokosc + stopinkiX) + Spoczniki[0].SzerDodatkowaZa + Spoczniki[0].Szerokosc + odstepOdPodstopnia;
            // The height is the larger of the two sides, so both fit in the drawing.
            wys = wys1 > wys2 ? wys1 : wys2;

            //wymiary domniemane linii ze strzałkami

            int wymDom1 = 22 * baseDimLineOffset;
            int wymDom2 = 22 * baseDimLineOffset;

            ret[0] = new SizeF(szer, wys);
            ret[1] = new SizeF(wymDom1, wymDom2);

            return ret;
        }

        /// <summary>
        /// Returns a zero size at index 0. Index 1 is left at its default, which is also zero
        /// because a new struct array is zero-initialised.
        /// </summary>
        public SizeF[] GetDrawingSize_Rzut_U_Zabiegowe()
        {
            SizeF[] ret = new SizeF[2];

            float szer, wys;

            wys = 0f;
            szer = 0f;

            ret[0] = new SizeF(szer, wys);
            return ret;
        }

        #endregion

        /// <summary>
        /// Only the U_ZeSpocznikiem type is handled. Indexes 0–2 go to the inner routine and 3–5 to
        /// the outer one; any other index or type does nothing.
        /// </summary>
        protected override void ObliczPunktyKrawElem(Rectangle r, Graphics g, int indexFragmPol)
        {
            if (TypSchodow == GarbeLor.enTypSchodow.U_ZeSpocznikiem)
            {
                if (indexFragmPol== 0 || indexFragmPol == 1 || indexFragmPol == 2)
                {
                    RysujRozwWewnPoliczka_Spocz(r, g, indexFragmPol);
                }
                else if (indexFragmPol == 3 || indexFragmPol == 4 || indexFragmPol == 5)
                {
                    RysujRozwZewnPoliczka_Spocz(r, g, indexFragmPol);
                }
            }
        }

        /// <summary>
        /// Returns the result of the chosen routine. When the mode, view or type has no routine
        /// (U_Zabiegowe, Zestawienia), it falls through to an array of two zero sizes. In print
        /// mode the view comes from the currently selected Wydruki entry, and Policzki uses
        /// SelIndexFragmPoliczka_Print instead of SelIndexPoliczka.
        /// </summary>
        public override SizeF[] RysujPodglad2D(Rectangle r, Graphics g)
        {
            #region ZmienneLokalne
            SizeF[] rozmiarRysunku = new SizeF[2];
            #endregion

            if (TrybRysowania == GarbeLor.enTrybRysowania.Preview)
            {
                switch (TypPodgladu)
                {
                    case GarbeLor.enTypPodgladu.Rzut:
                        switch (TypSchodow)
                        {
                            case GarbeLor.enTypSchodow.U_Zabiegowe: break;
                            case GarbeLor.enTypSchodow.U_ZeSpocznikiem: return RysujRzut_U_ZeSpocznikiem(r, g);
                        }
                        break;
                    case GarbeLor.enTypPodgladu.Stopnie: return RysujStopien(r, g);
                    case GarbeLor.enTypPodgladu.Podstopnie: return RysujPodstopien(r, g);
                    case GarbeLor.enTypPodgladu.Policzki: return RysujPoliczek(r, g, SelIndexPoliczka);
                }
            }
            else if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
            {
                switch (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TypWydruku)
                {
                    case GarbeLor.enTypWydruku.Zestawienia:
                        break;
                    case GarbeLor.enTypWydruku.Rzut:
                        switch (TypSchodow)
                        {
                            case GarbeLor.enTypSchodow.U_Zabiegowe:
                                break;
                            case GarbeLor.enTypSchodow.U_ZeSpocznikiem:
                                return RysujRzut_U_ZeSpocznikiem(r, g);
                        }
                        break;
                    case GarbeLor.enTypWydruku.Stopnie: return RysujStopien(r, g);
                    case GarbeLor.enTypWydruku.Podstopnie: return RysujPodstopien(r, g);
                    case GarbeLor.enTypWydruku.Policzki: return RysujPoliczek(r, g, SelIndexFragmPoliczka_Print);
                }
            }
            return rozmiarRysunku;
        }

        /// <summary>
        /// Fitting is attempted only for U_ZeSpocznikiem; every other type reports false without
        /// changes.
        /// </summary>
        public override bool DopasujDoOtworuWstropie()
        {
            if (TypSchodow == GarbeLor.enTypSchodow.U_ZeSpocznikiem)
            {
                return DopasujDoOtworuWstropie_Spocz();
            }
            return false;
        }

        #region Metody niepubliczne

        /// <summary>
        /// Step-by-step search in 0.5 increments. The outer loop narrows the run width from
        /// OS.MaxSzerBiegu to OS.MinSzerBiegu. Inside it, the landing width shrinks from its
        /// current value and the step width runs from OS.MaxSzerStopnia down to OS.MinSzerStopnia.
        /// The first combination that satisfies all limits is written to the object, and the method
        /// returns true.
        /// </summary>
        public bool DopasujDoOtworuWstropie_Spocz()
        {
            float MaxWysBiegu, MaxWysPol, MaxSzerBiegu;
            // The three OS limits act as budgets. WymGorny caps the length on the "za" side (fH),
            // WymSrodk the span across both runs plus Dusza, and WymDolny the length on the
            // "przed" side (fW).
            MaxWysBiegu = OS.WymGorny;
            MaxWysPol = OS.WymSrodk;
            MaxSzerBiegu = OS.WymDolny;

            // A thickness counts only when its element is shown; otherwise it contributes 0.
            float GrubPolewe = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].Grubosc : 0;
            float GrubPolPraw = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].Grubosc : 0;

            float SzerSpocz = Spoczniki[0].Szerokosc;
            float SzerSpoczZa= Spoczniki[0].SzerDodatkowaZa;
            float SzerSpoczPrzed = Spoczniki[0].SzerDodatkowaPrzed;
            float DodSzerStopnia = Biegi[0].Stopien.SzerokoscPlus;
            float SzerStopnia = Biegi[0].Stopien.Szerokosc;
            float WysStopnia = Biegi[0].Stopien.Wysokosc;
            float SzerBiegu = Biegi[0].Szerokosc;
            float Dusza = this.Dusza;
            bool IsOstStopienNaSpoczynku = Biegi[0].OstStopienNaWysKond;

            int liczstop = Biegi[0].LiczbaStopni;

            int liczstop11;
            
            // liczstop11 is the number of step widths to share out between the two sides. Example:
            // with 16 steps it is 15 when OstStopienNaWysKond is set and 14 otherwise.
            if (IsOstStopienNaSpoczynku)
            {
                liczstop11 = liczstop - 1;
            }
            else
            {
                liczstop11 = liczstop - 2;
            }

            // Unlike the size method, this larger-of-two lower overhang is not clamped to zero.
            float Pom1 = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].WystepDolny : 0;
            float Pom2 = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].WystepDolny : 0;

            float maxWystDolny = Pom1 > Pom2 ? Pom1 : Pom2;

            #region Pętl

            float fH, fW;
            int liczstopza, liczstoprzed;
            float SzerStopnia_new = SzerStopnia;
            float SzerSpoczZa_new = OS.MaxSzerZaSpocz;
            float SzerSpoczPrzed_new = OS.MaxSzerPrzedSpocz;
            float WysBiegu_new = SzerBiegu;
            float Dusza_new = Dusza;
            float SzerSpocz_new = SzerSpocz;

            // The gap left between the two runs must be at least twice the GrubPolPraw thickness.
            float FormatPomHorPodpory = 2 * GrubPolPraw;


            for (float SzerBiegu_new = OS.MaxSzerBiegu; SzerBiegu_new >= OS.MinSzerBiegu; SzerBiegu_new -= 0.5f)
            {
                WysBiegu_new = SzerBiegu_new;

                // All leftover span becomes Dusza_new. Example: MaxWysPol 250, GrubPolewe 5 and a
                // run of 100 give 250 - 10 - 200 = 40, which passes if it is at least
                // FormatPomHorPodpory.
                if ( MaxWysPol - 2 * GrubPolewe - 2 * WysBiegu_new >= FormatPomHorPodpory)//jeżeli powyższy bieg miesci sie w otworze - nie sprawdzaj reszty
                {
                    Dusza_new = MaxWysPol - 2 * GrubPolewe - 2 * WysBiegu_new;
                    // The two lines leave ns equal to WysBiegu_new in every case. The landing loop
                    // therefore runs from the current SzerSpocz down to the run width, and not at
                    // all when SzerSpocz is already narrower.
                    float ns = WysBiegu_new < SzerSpocz ? WysBiegu_new : SzerSpocz;
                    ns = ns < WysBiegu_new ? WysBiegu_new : ns;
                    for (float SzerSpocz_loop = SzerSpocz; SzerSpocz_loop >= ns; SzerSpocz_loop -= 0.5f)
                    {
                        SzerSpocz_new = SzerSpocz_loop;
                        // The loop value becomes SzerStopnia_new. fH, however, subtracts the
                        // original SzerokoscPlus (DodSzerStopnia) rather than the loop value.
                        for (float DodSzerStopnia_new = OS.MaxSzerStopnia; DodSzerStopnia_new >= OS.MinSzerStopnia; DodSzerStopnia_new -= 0.5f)
                        {
                            SzerStopnia_new = DodSzerStopnia_new;
                            fH =  MaxWysBiegu - (GrubPolewe + SzerSpocz_new + 0f + DodSzerStopnia);
                            if (fH >= 0)
                            {
                                // Counts how many whole step widths fit in fH, capped at
                                // liczstop11. The floor is 1 when the last step sits at landing
                                // level, otherwise 0. Example: fH 180, step 25 gives 7; with
                                // liczstop11 = 15, that leaves 8 for the other side.
                                liczstopza = (int)(fH / SzerStopnia_new);
                                liczstopza = liczstopza > liczstop11 ? liczstop11 : liczstopza;

                                if (IsOstStopienNaSpoczynku)
                                {
                                    liczstopza = liczstopza < 1 ? 1 : liczstopza;
                                }
                                else
                                {
                                    liczstopza = liczstopza < 0 ? 0 : liczstopza;
                                }

                                liczstoprzed = liczstop11 - liczstopza;
                                SzerStopnia_new = DodSzerStopnia_new;

                                // What remains after the steps becomes the extra fill behind the
                                // landing. Example: 180 - 7*25 = 5, which must still reach
                                // OS.MinSzerZaSpocz.
                                fH = fH - liczstopza * SzerStopnia_new;

                                if (fH >= OS.MinSzerZaSpocz)
                                {
                                    // A leftover above the maximum skips to the next, narrower
                                    // step width. The exception is when every step is already on
                                    // this side; then it is clamped to OS.MaxSzerZaSpocz.
                                    if (fH > OS.MaxSzerZaSpocz)
                                    {
                                        if (liczstopza != liczstop11)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            fH = OS.MaxSzerZaSpocz;
                                        }
                                    }
                                    // The fill before the landing is raised to
                                    // OS.MinSzerPrzedSpocz and to GrubPolewe, then lowered to
                                    // OS.MaxSzerPrzedSpocz. The maximum is applied last, so it
                                    // wins over the thickness.
                                    SzerSpoczPrzed_new = (SzerSpoczPrzed < OS.MinSzerPrzedSpocz) ? OS.MinSzerPrzedSpocz : SzerSpoczPrzed;

                                    SzerSpoczPrzed_new = SzerSpoczPrzed_new < GrubPolewe ? GrubPolewe : SzerSpoczPrzed_new;

                                    SzerSpoczPrzed_new = SzerSpoczPrzed_new> OS.MaxSzerPrzedSpocz ? OS.MaxSzerPrzedSpocz : SzerSpoczPrzed_new;

                                    // Length of the other side: its steps, the fill, the lower
                                    // overhang, the landing width and the thickness. It must not
                                    // exceed the WymDolny budget.
                                    fW = (liczstoprzed * SzerStopnia_new) + SzerSpoczPrzed_new + maxWystDolny + SzerSpocz_new + GrubPolewe;
                                    if (fW <= MaxSzerBiegu)
                                    {
                                        // The stored counts add back the steps removed when
                                        // liczstop11 was formed. In both branches
                                        // LiczbaStopniPrzed + LiczbaStopniZa equals
                                        // Biegi[0].LiczbaStopni. Example: 16 steps with liczstopza
                                        // 7 and the flag set gives 7 and 9.
                                        if (IsOstStopienNaSpoczynku)
                                        {
                                            Spoczniki[0].LiczbaStopniZa = liczstopza;
                                        }
                                        else
                                        {
                                            Spoczniki[0].LiczbaStopniZa = liczstopza + 1;
                                        }
                                        Spoczniki[0].LiczbaStopniPrzed = liczstoprzed + 1;

                                        Spoczniki[0].SzerDodatkowaZa = fH;
                                        Spoczniki[0].SzerDodatkowaPrzed = SzerSpoczPrzed_new;
                                        Spoczniki[0].Szerokosc = SzerSpocz_new;
                                        Biegi[0].Stopien.Szerokosc = SzerStopnia_new;
                                        Biegi[0].Szerokosc = WysBiegu_new;
                                        this.Dusza = Dusza_new;
                                        return true;
                                    }
                                    else
                                    {
                                        // When the clamped fill is too long, fills from the
                                        // maximum down to the minimum are retried, each floored at
                                        // GrubPolewe. The first one that fits is written. If none
                                        // fits, the search moves on to the next step width.
                                        for (float SzerSpoczPrzed_loop = OS.MaxSzerPrzedSpocz; SzerSpoczPrzed_loop >= OS.MinSzerPrzedSpocz; SzerSpoczPrzed_loop -= 0.5f)
                                        {
                                            SzerSpoczPrzed_new = SzerSpoczPrzed_loop;

                                            SzerSpoczPrzed_new = SzerSpoczPrzed_new < GrubPolewe ? GrubPolewe : SzerSpoczPrzed_new;


                                            fW = liczstoprzed * SzerStopnia_new + SzerSpoczPrzed_new + maxWystDolny + SzerSpocz_new + GrubPolewe;
                                            if (fW <= MaxSzerBiegu)
                                            {
                                                if (IsOstStopienNaSpoczynku)
                                                {
                                                    Spoczniki[0].LiczbaStopniZa = liczstopza;
                                                }
                                                else
                                                {
                                                    Spoczniki[0].LiczbaStopniZa = liczstopza + 1;
                                                }

                                                Spoczniki[0].LiczbaStopniPrzed = liczstoprzed + 1;
                                                Spoczniki[0].SzerDodatkowaZa = fH;
                                                Spoczniki[0].SzerDodatkowaPrzed = SzerSpoczPrzed_new;
                                                Spoczniki[0].Szerokosc = SzerSpocz_new;
                                                Biegi[0].Stopien.Szerokosc = SzerStopnia_new;
                                                Biegi[0].Szerokosc = WysBiegu_new;
                                                this.Dusza = Dusza_new;
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
            #endregion


        }

        /// <summary>
        /// The method first restores the saved untransformed state and then saves it again.
        /// gsOrigin therefore always holds the untransformed state, and a new one is taken when the
        /// Graphics or rectangle changes. It then shifts by PanOrigin, adding
        /// PreviewFormToolbarHeight outside print mode, and keeps that state in gsPanOrigin.
        /// Drawing routines can restore gsPanOrigin to return to the panned origin.
        /// </summary>
        protected void UstawUkladWspolrz(Rectangle r, Graphics g)
        {
            g.ResetTransform();
            if (gsOrigin == null || gsGraphics != g || gsRect != r)
            {
                gsOrigin = g.Save();
            }
            g.Restore(gsOrigin);
            gsOrigin = g.Save();
            gsGraphics = g;
            gsRect = r;

            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
            {
                g.TranslateTransform(PanOrigin.X, PanOrigin.Y);
            }
            else
            {
                g.TranslateTransform(PanOrigin.X, PanOrigin.Y + PreviewFormToolbarHeight);
            }
            gsPanOrigin = g.Save();
        }

        #endregion
    }
}
