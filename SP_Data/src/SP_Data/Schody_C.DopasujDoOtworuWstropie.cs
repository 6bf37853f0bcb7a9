/*
 * Fits a Schody_C layout into three opening sizes read from OS (WymGorny, WymSrodk, WymDolny) by
 * brute-force search, with one search method per layout built from Zabiegi and Spoczniki entries,
 * and GetDrawingSize_Rzut hands off to a drawing-size method chosen by TypSchodow. Each search
 * reads Biegi[0], two PoliczkiCollection entries and one or two Zabiegi or Spoczniki entries. It
 * then steps the run width down by 0.5 from OS.MaxSzerBiegu and, inside that loop, tries the
 * Zabieg step count n where one is used and a trial step width. The total step count is split
 * among the sides by truncated division. The first candidate whose lengths fit all three sizes is
 * written back to Biegi[0] and the chosen entries, and the method returns true; otherwise it
 * returns false with nothing written.
 */
using System;
using GarbeLor;
using System.Runtime.Serialization;
using System.Drawing;

namespace SP_Data
{
    #region Podstawowa klasa SC C
    ///-------------------------------------------------------------
    ///Podstawowa klasa SC C
    ///-------------------------------------------------------------
    ///
    public partial class Schody_C : Schody2D, ISerializable
    {


        /// <summary>
        /// Searches the ZabZab layout through Zabiegi[3] and Zabiegi[2]. Unlike
        /// DopasujDoOtworuWstropie_ZabZab, it truncates the top-side count to a whole number and
        /// never adds a bottom step for an odd n. Because of the loop order, the widest run width
        /// that yields any fit wins, and within it the largest n.
        /// </summary>
        public bool DopasujDoOtworuWstropie_ZabZab_v1()
        {
            float szOtworuGora = OS.WymGorny;
            float szOtworuSrodek = OS.WymSrodk;
            float szOtworuDol = OS.WymDolny;
            // Side thickness counts only when PoliczkiCollection[0] is shown; otherwise every sum
            // below treats it as 0.
            float gruboscPoliczka = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].Grubosc : 0;
            // SzerokoscPlus is subtracted once, from the top length only.
            float wysStopniaPlusKonstrukcja = Biegi[0].Stopien.SzerokoscPlus;
            float szStopnia = Biegi[0].Stopien.Szerokosc;
            float wyrzucWysStopnia = Biegi[0].Stopien.Wysokosc;

            float szBiegu = Biegi[0].Szerokosc;
            int liczbaStopni = Biegi[0].LiczbaStopni;
            bool ost_na_wys_kond = Biegi[0].OstStopienNaWysKond;
            int liczbaStopni2;
            // liczbaStopni2 is the count this method distributes: all of LiczbaStopni when
            // OstStopienNaWysKond is set, one fewer otherwise, e.g. 16 steps give 16 or 15.
            if (ost_na_wys_kond == true) liczbaStopni2 = liczbaStopni; else liczbaStopni2 = liczbaStopni - 1;

            // The offset from Zabiegi[3] serves as the radius r in every arc term below and is
            // written back unchanged to both Zabiegi entries.
            float promienZabiegu = Zabiegi[3].OdstepOdWewnPoliczka;

            float szPrzedSpoczWew = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].WystepDolny : 0;
            float szPrzedSpoczZew = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].WystepDolny : 0;
            // szPrzedSpocz is the larger WystepDolny of the two side entries, with a hidden entry
            // counting as 0, so it is 0 when both are hidden.
            float szPrzedSpocz = (szPrzedSpoczZew > szPrzedSpoczWew) ? szPrzedSpoczZew : szPrzedSpoczWew;
            float kondegracja1;
            float kondegracja2;
            float kondegracja3;
            float szStopniaZabiegu;
            float szStopniaMin = szStopnia;
            float szBieguMin = szBiegu;
            int kondegracja;
            float szStopniaZew;
            int liczbaStopniZabiegu;
            // n is capped at half of liczbaStopni2 by integer division, e.g. liczbaStopni2 = 15
            // allows at most 7 even if OS.MaxLiczbaStZab is 8.
            int maxliczbaStopniZabiegu = (OS.MaxLiczbaStZab > liczbaStopni2 / 2) ? liczbaStopni2 / 2 : OS.MaxLiczbaStZab;
            // A lower bound above the cap is lowered to the cap, so the n loop always runs at
            // least once.
            int minliczbaStopniZabiegu = (OS.MinLiczbaStZab > maxliczbaStopniZabiegu) ? maxliczbaStopniZabiegu : OS.MinLiczbaStZab;
            float minSzStopZab = 1;
            int liczbaStopniZabiegu_wynik = 4;
            // 0.5 is exact in binary float, so from a whole or half start value the trial widths
            // land exactly on OS.MinSzerBiegu. If OS.MaxSzerBiegu is below OS.MinSzerBiegu the
            // body never runs and the method returns false.
            for (float szBieguKroki = OS.MaxSzerBiegu; szBieguKroki >= OS.MinSzerBiegu; szBieguKroki -= 0.5f)
            {
                szBiegu = szBieguKroki;
                // The three lengths shrink with the run width: top and bottom each lose one run
                // width and one side thickness, the middle loses two of each. The sides gain π·r/4
                // and the middle gains π·r/2, e.g. r = 10 adds about 7.85 to top and bottom and
                // 15.71 to the middle.
                kondegracja1 = (szOtworuGora - gruboscPoliczka - szBiegu - wysStopniaPlusKonstrukcja + (float)Math.PI * promienZabiegu / 4);
                kondegracja2 = (szOtworuSrodek - (2 * gruboscPoliczka) - (2 * szBiegu) + (2 * (float)Math.PI * promienZabiegu / 4));
                kondegracja3 = (szOtworuDol - gruboscPoliczka - szBiegu - szPrzedSpocz + (float)Math.PI * promienZabiegu / 4);
                // A run width is tried only when all three lengths are non-negative; they grow as
                // the width shrinks, so narrower widths can still pass.
                if ((kondegracja1 >= 0) && (kondegracja2 >= 0) && (kondegracja3 >= 0))
                {
                    // Larger n is tried first, so the result favours more Zabieg steps.
                    for (int LiczbaStopniZab = maxliczbaStopniZabiegu; LiczbaStopniZab >= minliczbaStopniZabiegu; LiczbaStopniZab--)
                    {
                        liczbaStopniZabiegu = LiczbaStopniZab;
                        liczbaStopniZabiegu_wynik = liczbaStopniZabiegu;
                        // minSzStopZab spreads the arc length π·r/2 over n steps and adds 1, e.g.
                        // r = 10 and n = 4 give about 4.93.
                        minSzStopZab = ((float)Math.PI * promienZabiegu) / (2 * liczbaStopniZabiegu) + 1;
                        for (float szStopniKroki = OS.MaxSzerStopnia; szStopniKroki >= OS.MinSzerStopnia; szStopniKroki -= 0.5f)
                        {
                            szStopniaZabiegu = szStopniKroki;
                            // Trial widths below that minimum are raised to it, so several trial
                            // values can repeat the same candidate.
                            szStopniaZabiegu = (szStopniaZabiegu < minSzStopZab) ? minSzStopZab : szStopniaZabiegu;


                            // kondegracja is how many steps of the trial width fit in the middle
                            // length, truncated, e.g. 100 / 24 gives 4.
                            kondegracja = (int)(kondegracja2 / szStopniaZabiegu);
                            if (ost_na_wys_kond == true)
                            {
                                // The count may not exceed the steps left once n Zabieg steps are
                                // reserved, plus one more step when OstStopienNaWysKond is set.
                                kondegracja = (kondegracja > liczbaStopni2 - 1 - liczbaStopniZabiegu) ? liczbaStopni2 - 1 - liczbaStopniZabiegu : kondegracja;
                            }
                            else
                            {
                                kondegracja = (kondegracja > liczbaStopni2 - liczbaStopniZabiegu) ? liczbaStopni2 - liczbaStopniZabiegu : kondegracja;
                            }
                            // Raising the count to at least n keeps the divisor on the next line
                            // at n or more.
                            kondegracja = (kondegracja < liczbaStopniZabiegu) ? liczbaStopniZabiegu : kondegracja;
                            // The real step width is recomputed so that kondegracja steps fill the
                            // middle length exactly, e.g. 100 / 4 = 25. Every later length uses
                            // this width, not the trial width.
                            szStopnia = kondegracja2 / (float)kondegracja;
                            // A width below OS.MinSzerStopnia is never accepted.
                            if (szStopnia < OS.MinSzerStopnia) continue;
                            // A width above OS.MaxSzerStopnia passes only when the count is
                            // already at its cap, because no further step can be added; it is then
                            // clamped to the maximum.
                            if (szStopnia > OS.MaxSzerStopnia)
                            {
                                if (ost_na_wys_kond == true)
                                {
                                    if (kondegracja != liczbaStopni2 - 1 - liczbaStopniZabiegu)
                                        continue;
                                    szStopnia = OS.MaxSzerStopnia;
                                }
                                else
                                {
                                    if (kondegracja != liczbaStopni2 - liczbaStopniZabiegu)
                                        continue;
                                    szStopnia = OS.MaxSzerStopnia;
                                }
                            }
                            // stopniWZa counts whole steps of that width in the top length, e.g.
                            // 130 / 25 gives 5. It is a float because the cap below can be a half
                            // value.
                            float stopniWZa = (int)(kondegracja1 / szStopnia);

                            if (ost_na_wys_kond == true)
                            {
                                // Caps the top count at the steps left after the middle and half
                                // the Zabieg steps, e.g. 15 - 4 - 1.5 = 9.5 for n = 3.
                                if (stopniWZa > liczbaStopni2 - kondegracja - liczbaStopniZabiegu / 2f)
                                    stopniWZa = liczbaStopni2 - kondegracja - liczbaStopniZabiegu / 2f;
                                // With OstStopienNaWysKond set the top needs at least n/2 + 1
                                // steps, e.g. n = 3 rejects 2 and accepts 4.
                                if (stopniWZa < (liczbaStopniZabiegu / 2f) + 1) continue;
                            }
                            else
                            {
                                if (stopniWZa > liczbaStopni2 - kondegracja - liczbaStopniZabiegu / 2f)
                                    stopniWZa = liczbaStopni2 - kondegracja - liczbaStopniZabiegu / 2f;
                                // Without the flag, n/2 steps on top are enough, e.g. 1.5 for n =
                                // 3.
                                if (stopniWZa < (liczbaStopniZabiegu / 2f)) continue;
                            }

                            

                            // Despite its name, szStopniaZew holds a step count: the steps left
                            // for the bottom side, e.g. 15 - 4 - 5 = 6.
                            szStopniaZew = liczbaStopni2 - kondegracja - stopniWZa;

                            // szPrzed and szZa convert the top and bottom counts into lengths.
                            float szPrzed = stopniWZa * szStopnia;
                            float szZa = szStopniaZew * szStopnia;
                            // Accepts when the bottom steps fit in the bottom length less what the
                            // top steps leave unused. E.g. kondegracja1 = 130 and szPrzed = 125
                            // leave 5 unused; with kondegracja3 = 180 the bottom may use 175, so 6
                            // steps of 25 (150) pass.
                            if (szZa <= kondegracja3 - (kondegracja1 - szPrzed))
                            {
                                ((Zabieg2D)Zabiegi[3]).LiczbaStopniZabiegowych = liczbaStopniZabiegu;
                                // Half the Zabieg steps are taken out of the top count and the
                                // cast truncates. E.g. stopniWZa = 5 and n = 3 store 3, or 4 with
                                // the flag clear because of the added step.
                                if (ost_na_wys_kond == true)
                                {
                                    ((Zabieg2D)Zabiegi[3]).LiczbaStopniZa = (int)(stopniWZa - liczbaStopniZabiegu / 2f);
                                }
                                else
                                {
                                    ((Zabieg2D)Zabiegi[3]).LiczbaStopniZa = (int)(stopniWZa - liczbaStopniZabiegu / 2f + 1);
                                }
                                ((Zabieg2D)Zabiegi[3]).LiczbaStopniPrzed = (int)(kondegracja - liczbaStopniZabiegu);
                                ((Zabieg2D)Zabiegi[3]).SzerokoscStopniaZabiegowego = szStopnia;
                                ((Zabieg2D)Zabiegi[3]).OdstepOdWewnPoliczka = promienZabiegu;

                                ((Zabieg2D)Zabiegi[2]).LiczbaStopniZabiegowych = liczbaStopniZabiegu;
                                ((Zabieg2D)Zabiegi[2]).LiczbaStopniZa = ((Zabieg2D)Zabiegi[3]).LiczbaStopniPrzed;
                                ((Zabieg2D)Zabiegi[2]).LiczbaStopniPrzed = (int)(szStopniaZew - liczbaStopniZabiegu / 2f);
                                ((Zabieg2D)Zabiegi[2]).SzerokoscStopniaZabiegowego = szStopnia;
                                ((Zabieg2D)Zabiegi[2]).OdstepOdWewnPoliczka = promienZabiegu;

                                // Zabiegi[2] has already received the same width, offset and n.
                                // Its LiczbaStopniZa mirrors Zabiegi[3].LiczbaStopniPrzed, and its
                                // LiczbaStopniPrzed is the bottom count less n/2, truncated. Then
                                // the chosen widths go to Biegi[0].
                                Biegi[0].Stopien.Szerokosc = szStopnia;
                                Biegi[0].Szerokosc = szBiegu;


                                // Returns at the first fit, so no later candidate is examined.
                                return true;
                            }

                        }
                    }


                }

            }
            // Reached only when no candidate fits; Biegi and Zabiegi keep their previous values.
            return false;
        }
        /// <summary>
        /// Same search as DopasujDoOtworuWstropie_ZabZab_v1 over Zabiegi[3] and Zabiegi[2], except
        /// that the top count keeps its fraction and an odd n adds one bottom step. Results can
        /// therefore differ for the same inputs.
        /// </summary>
        public bool DopasujDoOtworuWstropie_ZabZab()
        {
            float szOtworuGora = OS.WymGorny;
            float szOtworuSrodek = OS.WymSrodk;
            float szOtworuDol = OS.WymDolny;

            float gruboscPoliczka = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].Grubosc : 0;
            float wysStopniaPlusKonstrukcja = Biegi[0].Stopien.SzerokoscPlus;
            float szStopnia = Biegi[0].Stopien.Szerokosc;
            float wyrzucWysStopnia = Biegi[0].Stopien.Wysokosc;

            float szBiegu = Biegi[0].Szerokosc;
            int liczbaStopni = Biegi[0].LiczbaStopni;
            bool ost_na_wys_kond = Biegi[0].OstStopienNaWysKond;
            int liczbaStopni2;
            // All of LiczbaStopni when OstStopienNaWysKond is set, one fewer otherwise.
            if (ost_na_wys_kond == true) liczbaStopni2 = liczbaStopni; else liczbaStopni2 = liczbaStopni - 1;

          
            float promienZabiegu = Zabiegi[3].OdstepOdWewnPoliczka;

            float szPrzedSpoczWew = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].WystepDolny : 0;
            float szPrzedSpoczZew = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].WystepDolny : 0;
            float szPrzedSpocz = (szPrzedSpoczZew > szPrzedSpoczWew) ? szPrzedSpoczZew : szPrzedSpoczWew;
            float kondegracja1;
            float kondegracja2;
            float kondegracja3;
            float szStopniaZabiegu;
            float szStopniaMin = szStopnia;
            float szBieguMin = szBiegu;
            int kondegracja;
            float szStopniaZew;
            int liczbaStopniZabiegu;
            int maxliczbaStopniZabiegu = (OS.MaxLiczbaStZab > liczbaStopni2 / 2) ? liczbaStopni2 / 2 : OS.MaxLiczbaStZab;
            int minliczbaStopniZabiegu = (OS.MinLiczbaStZab > maxliczbaStopniZabiegu) ? maxliczbaStopniZabiegu : OS.MinLiczbaStZab;
            float minSzStopZab = 1;
            int liczbaStopniZabiegu_wynik = 4;
            for (float szBieguKroki = OS.MaxSzerBiegu; szBieguKroki >= OS.MinSzerBiegu; szBieguKroki -= 0.5f)
            {
                szBiegu= szBieguKroki;
                kondegracja1 = (szOtworuGora - gruboscPoliczka - szBiegu  - wysStopniaPlusKonstrukcja + (float)Math.PI * promienZabiegu / 4);
                kondegracja2 = (szOtworuSrodek - (2 * gruboscPoliczka) - (2 * szBiegu) + (2 * (float)Math.PI * promienZabiegu / 4));
                kondegracja3 = (szOtworuDol - gruboscPoliczka - szBiegu  - szPrzedSpocz + (float)Math.PI * promienZabiegu / 4);
                // All three lengths must be non-negative before any n is tried.
                if ((kondegracja1 >= 0) && (kondegracja2 >= 0) && (kondegracja3 >= 0))
                {
                    for (int LiczbaStopniZab = maxliczbaStopniZabiegu; LiczbaStopniZab >= minliczbaStopniZabiegu; LiczbaStopniZab--)
                    {
                        liczbaStopniZabiegu = LiczbaStopniZab;
                        liczbaStopniZabiegu_wynik = liczbaStopniZabiegu;
                        minSzStopZab = ((float)Math.PI * promienZabiegu) / (2 * liczbaStopniZabiegu) + 1;
                        for (float szStopniKroki = OS.MaxSzerStopnia; szStopniKroki >= OS.MinSzerStopnia; szStopniKroki -= 0.5f)
                        {
                            szStopniaZabiegu = szStopniKroki;
                            szStopniaZabiegu = (szStopniaZabiegu < minSzStopZab) ? minSzStopZab : szStopniaZabiegu;


                            // Whole steps of the trial width in the middle, then capped and
                            // floored exactly as in the _v1 search.
                            kondegracja = (int)(kondegracja2 / szStopniaZabiegu);
                            if (ost_na_wys_kond == true)
                            {
                                kondegracja = (kondegracja > liczbaStopni2 - 1 - liczbaStopniZabiegu) ? liczbaStopni2 - 1 - liczbaStopniZabiegu : kondegracja;
                            }
                            else
                            {
                                kondegracja = (kondegracja > liczbaStopni2 - liczbaStopniZabiegu) ? liczbaStopni2 - liczbaStopniZabiegu : kondegracja;
                            }
                            kondegracja = (kondegracja < liczbaStopniZabiegu) ? liczbaStopniZabiegu : kondegracja;
                            // Recomputed width so that kondegracja steps fill the middle length
                            // exactly.
                            szStopnia = kondegracja2 / kondegracja;
                            if (szStopnia < OS.MinSzerStopnia) continue;
                            if (szStopnia > OS.MaxSzerStopnia)
                            {
                                if (ost_na_wys_kond == true)
                                {
                                    if (kondegracja != liczbaStopni2 - 1 - liczbaStopniZabiegu)
                                        continue;
                                    szStopnia = OS.MaxSzerStopnia;
                                }
                                else
                                {
                                    if (kondegracja != liczbaStopni2 - liczbaStopniZabiegu)
                                        continue;
                                    szStopnia = OS.MaxSzerStopnia;
                                }
                            }

                            // The top count is not truncated, e.g. 130 / 25 stays 5.2. szPrzed
                            // below therefore equals the whole top length unless the cap applies.
                            float stopniWZa = kondegracja1 / szStopnia;

                            if (ost_na_wys_kond == true)
                            {
                                if (stopniWZa > liczbaStopni2 - kondegracja - liczbaStopniZabiegu / 2f)
                                    stopniWZa = liczbaStopni2 - kondegracja - liczbaStopniZabiegu / 2f;
                                if (stopniWZa < (liczbaStopniZabiegu / 2f) + 1) continue;
                            }
                            else
                            {
                                if (stopniWZa > liczbaStopni2 - kondegracja - liczbaStopniZabiegu / 2f)
                                    stopniWZa = liczbaStopni2 - kondegracja - liczbaStopniZabiegu / 2f;
                                if (stopniWZa < (liczbaStopniZabiegu / 2f)) continue;
                            }

                            // With a fractional top count the bottom count is fractional too, e.g.
                            // 15 - 4 - 5.2 = 5.8.
                            szStopniaZew = liczbaStopni2 - kondegracja - stopniWZa;
                            // An odd n adds one bottom step, e.g. 5.8 becomes 6.8, which makes the
                            // fit test harder to pass.
                            if (liczbaStopniZabiegu % 2 != 0)
                            {
                                szStopniaZew++;
                            }

                            float szPrzed = stopniWZa * szStopnia;
                            float szZa = szStopniaZew * szStopnia;

                            // When no cap was applied, kondegracja1 - szPrzed is zero, so the
                            // bottom steps are compared with kondegracja3 alone.
                            if (szZa <= kondegracja3 - (kondegracja1 - szPrzed))
                            {
                                ((Zabieg2D)Zabiegi[3]).LiczbaStopniZabiegowych = liczbaStopniZabiegu;
                                // The stored counts are truncated here, e.g. 5.2 - 1.5 = 3.7
                                // stores 3.
                                if (ost_na_wys_kond == true)
                                {
                                    ((Zabieg2D)Zabiegi[3]).LiczbaStopniZa = (int)(stopniWZa - liczbaStopniZabiegu / 2f);
                                }
                                else
                                {
                                    ((Zabieg2D)Zabiegi[3]).LiczbaStopniZa = (int)(stopniWZa - liczbaStopniZabiegu / 2f + 1);
                                }
                                    ((Zabieg2D)Zabiegi[3]).LiczbaStopniPrzed = (int)(kondegracja - liczbaStopniZabiegu);
                                ((Zabieg2D)Zabiegi[3]).SzerokoscStopniaZabiegowego = szStopnia;
                                ((Zabieg2D)Zabiegi[3]).OdstepOdWewnPoliczka = promienZabiegu;

                                ((Zabieg2D)Zabiegi[2]).LiczbaStopniZabiegowych = liczbaStopniZabiegu;
                                ((Zabieg2D)Zabiegi[2]).LiczbaStopniZa = ((Zabieg2D)Zabiegi[3]).LiczbaStopniPrzed;
                                ((Zabieg2D)Zabiegi[2]).LiczbaStopniPrzed = (int)(szStopniaZew - liczbaStopniZabiegu / 2f);
                                ((Zabieg2D)Zabiegi[2]).SzerokoscStopniaZabiegowego = szStopnia;
                                ((Zabieg2D)Zabiegi[2]).OdstepOdWewnPoliczka = promienZabiegu;

                                Biegi[0].Stopien.Szerokosc = szStopnia;
                                Biegi[0].Szerokosc = szBiegu;


                                return true;
                            }

                        }
                    }


                }

            }
            // No fit found; previous values stay in place.
            return false;
        }

        /// <summary>
        /// Searches the SpoczZab layout, writing Zabiegi[0], Spoczniki[2] and Biegi[0]. The top
        /// side is sized first, with half the n Zabieg steps counted on it. The middle takes
        /// further steps and leaves its remainder to Spoczniki[2].SzerDodatkowaZa. The bottom is
        /// checked first with the current SzerDodatkowaPrzed, then with trial widths.
        /// </summary>
        public bool DopasujDoOtworuWstropie_SpoczZab()
        {
            float szOtworuGora = OS.WymGorny;
            float szOtworuSrodek = OS.WymSrodk;
            float szOtworuDol = OS.WymDolny;

            float gruboscPoliczka = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].Grubosc : 0;
            float wysStopniaPlusKonstrukcja = Biegi[0].Stopien.SzerokoscPlus;
            float szStopnia = Biegi[0].Stopien.Szerokosc;
            float wyrzucWysStopnia = Biegi[0].Stopien.Wysokosc;
            float szBiegu = Biegi[0].Szerokosc;
            float szSpoczWew = Spoczniki[2].SzerDodatkowaZa;
            // szSpoczZew keeps the current SzerDodatkowaPrzed of Spoczniki[2]. It is used as-is in
            // the first bottom test and replaced only in the fallback loop.
            float szSpoczZew = Spoczniki[2].SzerDodatkowaPrzed;

            int liczbaStopni = Biegi[0].LiczbaStopni;
            int liczbaStopniPrzed = Zabiegi[0].LiczbaStopniPrzed;
            // The current LiczbaStopniZabiegowych feeds only the minSzStopZab computed before the
            // loop; inside the loop n comes from the loop counter.
            int liczbaStopniZabiegu = Zabiegi[0].LiczbaStopniZabiegowych;
            float liczbaStopniZa = Zabiegi[0].LiczbaStopniZa;
            float promienZabiegu = Zabiegi[0].OdstepOdWewnPoliczka;

            bool ost_na_wys_kond = Biegi[0].OstStopienNaWysKond;
            int liczbaStopni2;
            // One step fewer than in the ZabZab searches: LiczbaStopni - 1 with
            // OstStopienNaWysKond set, LiczbaStopni - 2 otherwise.
            if (ost_na_wys_kond == true) liczbaStopni2 = liczbaStopni - 1; else liczbaStopni2 = liczbaStopni - 2;
            float szPrzedSpoczWew = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].WystepDolny : 0;
            float szPrzedSpoczZew = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].WystepDolny : 0;
            float szPrzedSpocz = (szPrzedSpoczZew > szPrzedSpoczWew) ? szPrzedSpoczZew : szPrzedSpoczWew;

            float kondegracja1;
            float szStopniaZabiegu;
            float szStopniaMin = szStopnia;
            float szBieguMin = szBiegu;
            // Here n is capped at LiczbaStopni - 2 rather than at half the count.
            int maxliczbaStopniZabiegu = (OS.MaxLiczbaStZab > liczbaStopni - 2) ? liczbaStopni - 2 : OS.MaxLiczbaStZab;
            int minliczbaStopniZabiegu = (OS.MinLiczbaStZab > maxliczbaStopniZabiegu) ? maxliczbaStopniZabiegu : OS.MinLiczbaStZab;
            float minSzStopZab = ((float)Math.PI * promienZabiegu) / (2 * liczbaStopniZabiegu) + 1;
            int liczbaStopniZabiegu_wynik = 4;
            for (float szBieguKroki = OS.MaxSzerBiegu; szBieguKroki >= OS.MinSzerBiegu; szBieguKroki -= 0.5f)
            {
                szBiegu = szBieguKroki;
                kondegracja1 = (szOtworuGora - gruboscPoliczka - szBiegu - wysStopniaPlusKonstrukcja + (float)Math.PI * promienZabiegu / 4);
                // Only the top length must be non-negative before n is tried; it grows as the run
                // width shrinks.
                if (kondegracja1 < 0) continue;
                for (int LiczbaStopniZab = maxliczbaStopniZabiegu; LiczbaStopniZab >= minliczbaStopniZabiegu; LiczbaStopniZab--)
                {
                    liczbaStopniZabiegu = LiczbaStopniZab;
                    liczbaStopniZabiegu_wynik = liczbaStopniZabiegu;
                    minSzStopZab = ((float)Math.PI * promienZabiegu) / (2 * liczbaStopniZabiegu) + 1;
                    for (float szStopniKroki = OS.MaxSzerStopnia; szStopniKroki >= OS.MinSzerStopnia; szStopniKroki -= 0.5f)
                    {
                        szStopniaZabiegu = szStopniKroki;
                        szStopniaZabiegu = (szStopniaZabiegu < minSzStopZab) ? minSzStopZab : szStopniaZabiegu;
                        // For odd n, half a trial width is set aside before counting and 0.5 is
                        // added back afterwards. E.g. kondegracja1 = 130, width 25, n = 3: 117.5 /
                        // 25 truncates to 4 and the count becomes 4.5.
                        float kondegracja2 = liczbaStopniZabiegu % 2 != 0 ? kondegracja1 - szStopniaZabiegu / 2 : kondegracja1;
                        liczbaStopniZa = (int)(kondegracja2 / szStopniaZabiegu);

                        liczbaStopniZa = liczbaStopniZabiegu % 2 != 0 ? liczbaStopniZa + 0.5f : liczbaStopniZa;
                        // Caps the top count at the steps left after half the Zabieg steps, e.g.
                        // 14 - 1.5 = 12.5 for liczbaStopni2 = 14 and n = 3.
                        liczbaStopniZa = (liczbaStopniZa > liczbaStopni2 - liczbaStopniZabiegu / 2f) ? liczbaStopni2 - liczbaStopniZabiegu / 2f : liczbaStopniZa;
                        // Floor is n/2 + 1 with OstStopienNaWysKond set, e.g. 2.5 for n = 3,
                        // otherwise n/2.
                        if (ost_na_wys_kond == true) { liczbaStopniZa = (liczbaStopniZa < (liczbaStopniZabiegu / 2f) + 1) ? (liczbaStopniZabiegu / 2f) + 1 : liczbaStopniZa; }
                        else { liczbaStopniZa = (liczbaStopniZa < (liczbaStopniZabiegu / 2f)) ? (liczbaStopniZabiegu / 2f) : liczbaStopniZa; }
                        // The width is recomputed so the possibly fractional count fills the whole
                        // top length, e.g. 130 / 4.5 ≈ 28.9.
                        szStopnia = kondegracja1 / liczbaStopniZa;
                        if (szStopnia < OS.MinSzerStopnia) { continue; }
                        // A width above OS.MaxSzerStopnia is kept only when the count is already
                        // at its cap, and is then clamped.
                        if (szStopnia > OS.MaxSzerStopnia)
                        {
                            if (liczbaStopniZa != liczbaStopni2 - liczbaStopniZabiegu / 2f) continue;
                            szStopnia = OS.MaxSzerStopnia;
                        }
                        // Top-side steps beyond the Zabieg half, truncated, e.g. 4.5 - 1.5 = 3.
                        int stopniZaZabiegiem = (int)(liczbaStopniZa - liczbaStopniZabiegu / 2f);

                        // kondegracja is the count still free for the middle and bottom sides,
                        // e.g. 14 - 3 - 3 = 8.
                        float kondegracja = liczbaStopni2 - liczbaStopniZabiegu - stopniZaZabiegiem;

                        // szSpoczWew2 is the middle length taken by the Zabieg half and the run:
                        // n/2 step widths, less π·r/4, plus one run width.
                        float szSpoczWew2 = ((float)liczbaStopniZabiegu / 2.0f) * szStopnia - ((float)Math.PI * promienZabiegu / 4) + szBiegu;
                        // The middle length left for straight steps and the Spoczniki[2]
                        // remainder, after two side thicknesses, one run width and szSpoczWew2.
                        float szOtworuSrodek3 = szOtworuSrodek - 2f * gruboscPoliczka - szBiegu - szSpoczWew2;
                        // As many whole steps as fit, capped at the free count; what is left
                        // becomes the width stored in SzerDodatkowaZa.
                        liczbaStopniPrzed = (int)(szOtworuSrodek3 / szStopnia);
                        liczbaStopniPrzed = (liczbaStopniPrzed > kondegracja) ? (int)kondegracja : liczbaStopniPrzed;
                        szSpoczWew = szOtworuSrodek3 - liczbaStopniPrzed * szStopnia;
                        // A remainder below OS.MinSzerZaSpocz rejects the candidate. One above
                        // OS.MaxSzerZaSpocz passes only when the step count cannot grow, and is
                        // then clamped.
                        if (szSpoczWew < OS.MinSzerZaSpocz) continue;
                        if (szSpoczWew > OS.MaxSzerZaSpocz)
                        {
                            if (liczbaStopniPrzed != kondegracja) continue;
                            szSpoczWew = OS.MaxSzerZaSpocz;
                        }

                        // Whatever steps remain go to the bottom side.
                        int liczbaStopniZaSpocz = liczbaStopni2 - stopniZaZabiegiem - liczbaStopniZabiegu - liczbaStopniPrzed;
                        // The bottom length is the remaining steps plus the current
                        // Spoczniki[2].SzerDodatkowaPrzed, szPrzedSpocz, one run width and one
                        // side thickness; it must not exceed OS.WymDolny.
                        float szPowierzchnia = liczbaStopniZaSpocz * szStopnia + szSpoczZew + szPrzedSpocz + szBiegu + gruboscPoliczka;

                        Zabieg2D zdt = Zabiegi[0] as Zabieg2D;
                        Spocznik2D spw = Spoczniki[2] as Spocznik2D;
                        Bieg2D bd = Biegi[0] as Bieg2D;
                        if (szPowierzchnia <= szOtworuDol)
                        {
                            zdt.LiczbaStopniZabiegowych = liczbaStopniZabiegu;
                            if (ost_na_wys_kond == true)
                            {
                                zdt.LiczbaStopniZa = stopniZaZabiegiem;
                            }
                            else
                            {
                                // With OstStopienNaWysKond clear, one step is added to the stored
                                // top count.
                                zdt.LiczbaStopniZa = stopniZaZabiegiem + 1;
                            }
                            zdt.LiczbaStopniPrzed = liczbaStopniPrzed;

                            // The Spoczniki[2] count after it repeats the middle count stored on
                            // Zabiegi[0].
                            spw.LiczbaStopniZa = zdt.LiczbaStopniPrzed;
                            // Spoczniki[2].LiczbaStopniPrzed takes every step of LiczbaStopni not
                            // stored on Zabiegi[0], so those four counts sum to LiczbaStopni.
                            spw.LiczbaStopniPrzed = liczbaStopni - zdt.LiczbaStopniZabiegowych - zdt.LiczbaStopniZa - zdt.LiczbaStopniPrzed;
                            spw.SzerDodatkowaZa = szSpoczWew;

                            bd.Stopien.Szerokosc = szStopnia;
                            zdt.SzerokoscStopniaZabiegowego = szStopnia;

                            bd.Szerokosc = szBiegu;

                            return true;
                        }
                        // Fallback: trial widths for SzerDodatkowaPrzed run from widest down, each
                        // raised to at least the side thickness, so the widest one that lets the
                        // bottom fit is stored.
                        for (float szPrzedSpoczKroki2 = OS.MaxSzerPrzedSpocz; szPrzedSpoczKroki2 >= OS.MinSzerPrzedSpocz; szPrzedSpoczKroki2 -= 0.5f)
                        {
                            float szPrzedSpocz2 = szPrzedSpoczKroki2;
                            szPrzedSpocz2 = (szPrzedSpocz2 < gruboscPoliczka) ? gruboscPoliczka : szPrzedSpocz2;
                            // Same bottom sum as before, with the trial width in place of the
                            // current SzerDodatkowaPrzed.
                            szPowierzchnia = liczbaStopniZaSpocz * szStopnia + szPrzedSpocz2 + szPrzedSpocz + szBiegu + gruboscPoliczka;
                            if (szPowierzchnia <= szOtworuDol)
                            {
                                zdt.LiczbaStopniZabiegowych = liczbaStopniZabiegu;
                                if (ost_na_wys_kond == true)
                                {
                                    zdt.LiczbaStopniZa = stopniZaZabiegiem;
                                }
                                else
                                {
                                    zdt.LiczbaStopniZa = stopniZaZabiegiem + 1;
                                }
                                zdt.LiczbaStopniPrzed = liczbaStopniPrzed;

                                spw.LiczbaStopniZa = zdt.LiczbaStopniPrzed;
                                spw.LiczbaStopniPrzed = liczbaStopni - zdt.LiczbaStopniZabiegowych - zdt.LiczbaStopniZa - zdt.LiczbaStopniPrzed;
                                spw.SzerDodatkowaZa = szSpoczWew;

                                // Only this fallback branch overwrites SzerDodatkowaPrzed.
                                spw.SzerDodatkowaPrzed = szPrzedSpocz2;

                                bd.Stopien.Szerokosc = szStopnia;
                                zdt.SzerokoscStopniaZabiegowego = szStopnia;

                                bd.Szerokosc = szBiegu;



                                return true;
                            }
                        }
                    }
                }
            }
            // No candidate fitted; nothing was written.
            return false;
        }
        /// <summary>
        /// Searches the ZabSpocz layout, writing Zabiegi[1], Spoczniki[3] and Biegi[0]. The top
        /// side takes whole steps plus a Spoczniki[3] remainder. The middle takes the Zabieg steps,
        /// more whole steps and a clamped SzerDodatkowaPrzed, and the bottom takes the rest. Unlike
        /// the other searches, the step width is the trial width itself and is never recomputed
        /// from a length.
        /// </summary>
        public bool DopasujDoOtworuWstropie_ZabSpocz()
        {


            float szOtworuGora = OS.WymGorny;
            float szOtworuSrodek = OS.WymSrodk;
            float szOtworuDol = OS.WymDolny;

            float gruboscPoliczka = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].Grubosc : 0;
            float wysStopniaPlusKonstrukcja = Biegi[0].Stopien.SzerokoscPlus;
            float szStopnia = Biegi[0].Stopien.Szerokosc;
            float wyrzucWysStopnia = Biegi[0].Stopien.Wysokosc;

            float szBiegu = Biegi[0].Szerokosc;
            float szSpoczWew = Spoczniki[3].SzerDodatkowaZa;
            float szSpoczZew = Spoczniki[3].SzerDodatkowaPrzed;

            int liczbaStopni = Biegi[0].LiczbaStopni;
            int liczbaStopniPrzed = Zabiegi[1].LiczbaStopniPrzed;
            int liczbaStopniZabiegu = Zabiegi[1].LiczbaStopniZabiegowych;
            int liczbaStopniZa = Zabiegi[1].LiczbaStopniZa;
            float promienZabiegu = Zabiegi[1].OdstepOdWewnPoliczka;

            bool ost_na_wys_kond = Biegi[0].OstStopienNaWysKond;
            int liczbaStopni2;
            // LiczbaStopni - 1 with OstStopienNaWysKond set, LiczbaStopni - 2 otherwise.
            if (ost_na_wys_kond == true) liczbaStopni2 = liczbaStopni - 1; else liczbaStopni2 = liczbaStopni - 2;

            
            float szPrzedSpoczWew = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].WystepDolny : 0;
            float szPrzedSpoczZew = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].WystepDolny : 0;
            float szPrzedSpocz = (szPrzedSpoczZew > szPrzedSpoczWew) ? szPrzedSpoczZew : szPrzedSpoczWew;

            float szStopniaZabiegu;
            float szStopniaMin = szStopnia;
            float szBieguMin = szBiegu;
            // n is capped at LiczbaStopni - 2.
            int maxliczbaStopniZabiegu = (OS.MaxLiczbaStZab > liczbaStopni - 2) ? liczbaStopni - 2 : OS.MaxLiczbaStZab;
            int minliczbaStopniZabiegu = (OS.MinLiczbaStZab > maxliczbaStopniZabiegu) ? maxliczbaStopniZabiegu : OS.MinLiczbaStZab;
            float minSzStopZab = ((float)Math.PI * promienZabiegu) / (2 * liczbaStopniZabiegu) + 1;
            int liczbaStopniZabiegu_wynik = 4;

            for (float szBieguKroki = OS.MaxSzerBiegu; szBieguKroki >= OS.MinSzerBiegu; szBieguKroki -= 0.5f)
            {
                szBiegu = szBieguKroki;

                for (int LiczbaStopniZab = maxliczbaStopniZabiegu; LiczbaStopniZab >= minliczbaStopniZabiegu; LiczbaStopniZab--)
                {
                    liczbaStopniZabiegu = LiczbaStopniZab;
                    liczbaStopniZabiegu_wynik = liczbaStopniZabiegu;
                    minSzStopZab = ((float)Math.PI * promienZabiegu) / (2 * liczbaStopniZabiegu) + 1;
                    for (float szStopniKroki = OS.MaxSzerStopnia; szStopniKroki >= OS.MinSzerStopnia; szStopniKroki -= 0.5f)
                    {
                        szStopniaZabiegu = szStopniKroki;
                        szStopniaZabiegu = (szStopniaZabiegu < minSzStopZab) ? minSzStopZab : szStopniaZabiegu;
                        // This top length has no arc term and depends on neither n nor the trial
                        // width, so a negative value rejects every trial for this run width.
                        float kondegracja2 = szOtworuGora - (gruboscPoliczka + szBiegu + wysStopniaPlusKonstrukcja);
                        if (kondegracja2 < 0) continue;

                        // Whole trial-width steps on the top side, capped so the n Zabieg steps
                        // remain available.
                        int liczbaStopniZaSpocz = (int)(kondegracja2 / szStopniaZabiegu);
                        liczbaStopniZaSpocz = (liczbaStopniZaSpocz > liczbaStopni2 - liczbaStopniZabiegu) ? liczbaStopni2 - liczbaStopniZabiegu : liczbaStopniZaSpocz;

                        // Floor of one step with OstStopienNaWysKond set, zero otherwise.
                        if (ost_na_wys_kond == true)
                        {
                            liczbaStopniZaSpocz = (liczbaStopniZaSpocz < 1) ? 1 : liczbaStopniZaSpocz;
                        }
                        else
                        {
                            liczbaStopniZaSpocz = (liczbaStopniZaSpocz < 0) ? 0 : liczbaStopniZaSpocz;
                        }
                        szStopnia = szStopniaZabiegu;
                        // Only the floor of one step can overrun the top length; such a candidate
                        // is skipped.
                        if (liczbaStopniZaSpocz * szStopnia > kondegracja2) continue;

                        // The top remainder becomes Spoczniki[3].SzerDodatkowaZa. Too small
                        // rejects; too large passes only when the count is at its cap, and is then
                        // clamped.
                        szSpoczWew = kondegracja2 - liczbaStopniZaSpocz * szStopnia;
                        if (szSpoczWew < OS.MinSzerZaSpocz) continue;
                        if (szSpoczWew > OS.MaxSzerZaSpocz)
                        {
                            if (liczbaStopniZaSpocz != liczbaStopni2 - liczbaStopniZabiegu) continue;
                            szSpoczWew = OS.MaxSzerZaSpocz;
                        }

                        // kondegracja is the count left for the middle and bottom sides, Zabieg
                        // steps included.
                        int kondegracja = liczbaStopni2 - liczbaStopniZaSpocz;
                        // Same Zabieg length as in the SpoczZab search: n/2 step widths, less
                        // π·r/4, plus one run width.
                        float szSpoczWew2 = liczbaStopniZabiegu / 2f * szStopnia - (float)Math.PI * promienZabiegu / 4 + szBiegu;
                        float szOtworuSrodek3 = szOtworuSrodek - 2 * gruboscPoliczka - szBiegu - szSpoczWew2;
                        // The remaining middle length must be at least one side thickness.
                        if (szOtworuSrodek3 < gruboscPoliczka) continue;

                        // Whole steps on the middle side, capped so kondegracja still covers the n
                        // Zabieg steps.
                        liczbaStopniZa = (int)(szOtworuSrodek3 / szStopnia);
                        liczbaStopniZa = (liczbaStopniZa > kondegracja - liczbaStopniZabiegu) ? kondegracja - liczbaStopniZabiegu : liczbaStopniZa;

                        // SzerDodatkowaPrzed is bounded below by OS.MinSzerPrzedSpocz raised to
                        // the side thickness, and above by OS.MaxSzerPrzedSpocz raised to that
                        // lower bound, so the range is never empty.
                        float szMax_Min_Przed = (OS.MinSzerPrzedSpocz < gruboscPoliczka) ? gruboscPoliczka : OS.MinSzerPrzedSpocz;
                        float szMax_Max_Przed = (OS.MaxSzerPrzedSpocz < szMax_Min_Przed) ? szMax_Min_Przed : OS.MaxSzerPrzedSpocz;
                        // The middle remainder is clamped into that range. A raised value can push
                        // the middle total past OS.WymSrodk, which the next check rejects.
                        szSpoczZew = szOtworuSrodek3 - liczbaStopniZa * szStopnia;
                        szSpoczZew = (szSpoczZew < szMax_Min_Przed) ? szMax_Min_Przed : szSpoczZew;
                        szSpoczZew = (szSpoczZew > szMax_Max_Przed) ? szMax_Max_Przed : szSpoczZew;

                        float szOtworu_prawo_lewo = 2 * gruboscPoliczka + szBiegu + szSpoczWew2 + szSpoczZew + liczbaStopniZa * szStopnia;
                        if (szOtworu_prawo_lewo > szOtworuSrodek) continue;

                        // The remaining steps go to the bottom, which must fit OS.WymDolny
                        // together with the Zabieg length, szPrzedSpocz and one side thickness.
                        liczbaStopniPrzed = liczbaStopni2 - liczbaStopniZa - liczbaStopniZabiegu - liczbaStopniZaSpocz;
                        float szPowierzchnia = liczbaStopniPrzed * szStopnia + szSpoczWew2 + szPrzedSpocz + gruboscPoliczka;
                        if (szPowierzchnia > szOtworuDol) continue;

                        Zabieg2D zdt = Zabiegi[1] as Zabieg2D;
                        Spocznik2D spw = Spoczniki[3] as Spocznik2D;
                        Bieg2D bd = Biegi[0] as Bieg2D;

                        zdt.LiczbaStopniZabiegowych = liczbaStopniZabiegu;
                        // The stored middle count always gets one extra step, and
                        // Spoczniki[3].LiczbaStopniPrzed copies that value.
                        zdt.LiczbaStopniZa = liczbaStopniZa + 1;
                        zdt.LiczbaStopniPrzed = liczbaStopniPrzed;

                        // The stored top count gets one extra step only when OstStopienNaWysKond
                        // is clear.
                        if (ost_na_wys_kond == true)
                        {
                            spw.LiczbaStopniZa = liczbaStopniZaSpocz;
                        }
                        else
                        {
                            spw.LiczbaStopniZa = liczbaStopniZaSpocz + 1;
                        }

                        spw.LiczbaStopniPrzed = zdt.LiczbaStopniZa;
                        spw.SzerDodatkowaZa = szSpoczWew;
                        spw.SzerDodatkowaPrzed = szSpoczZew;

                        bd.Stopien.Szerokosc = szStopnia;
                        zdt.SzerokoscStopniaZabiegowego = szStopnia;

                        bd.Szerokosc = szBiegu;

                        return true;
                    }
                }
            }

            // No candidate fitted; nothing was written.
            return false;
        }
        /// <summary>
        /// Searches the SpoczSpocz layout with no Zabieg steps, writing Spoczniki[0], Spoczniki[1]
        /// and Biegi[0]. For each run width and trial step width, it fills the top side with whole
        /// steps and a Spoczniki[1] remainder. The middle gets whole steps and two clamped
        /// remainders. The remaining steps are then checked against the bottom, first with the
        /// current Spoczniki[0].SzerDodatkowaPrzed and then with trial widths.
        /// </summary>
        public bool DopasujDoOtworuWstropie_SpoczSpocz()
        {
            float szOtworuGora = OS.WymGorny;
            float szOtworuSrodek = OS.WymSrodk;
            float szOtworuDol = OS.WymDolny;

            float gruboscPoliczka = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].Grubosc : 0;
            float wysStopniaPlusKonstrukcja = Biegi[0].Stopien.SzerokoscPlus;
            float szStopnia = Biegi[0].Stopien.Szerokosc;
            float wyrzucWysStopnia = Biegi[0].Stopien.Wysokosc;

            float szBiegu = Biegi[0].Szerokosc;
            float szSpoczWew = Spoczniki[1].SzerDodatkowaZa;
            float szSpoczZew = Spoczniki[1].SzerDodatkowaPrzed;

            float szSpoczWew2 = Spoczniki[0].SzerDodatkowaZa;
            // szSpoczZew2 keeps the current Spoczniki[0].SzerDodatkowaPrzed for the first bottom
            // test.
            float szSpoczZew2 = Spoczniki[0].SzerDodatkowaPrzed;


            int liczbaStopni = Biegi[0].LiczbaStopni;
            int liczbaStopniZa, liczbaStopniPrzed;

            bool ost_na_wys_kond = Biegi[0].OstStopienNaWysKond;
            int liczbaStopni2;
            // LiczbaStopni - 2 with OstStopienNaWysKond set, LiczbaStopni - 3 otherwise.
            if (ost_na_wys_kond == true) liczbaStopni2 = liczbaStopni - 2; else liczbaStopni2 = liczbaStopni - 3;
            float szPrzedSpoczWew = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].WystepDolny : 0;
            float szPrzedSpoczZew = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].WystepDolny : 0;
            float szPrzedSpocz = (szPrzedSpoczZew > szPrzedSpoczWew) ? szPrzedSpoczZew : szPrzedSpoczWew;


            float szStopnia2 = szStopnia;



            float kondegracja1, kondegracja2, kondegracja3;
            float szStopniaMin = szStopnia;
            float szBieguMin = szBiegu;
            for (float szBieguKroki = OS.MaxSzerBiegu; szBieguKroki >= OS.MinSzerBiegu; szBieguKroki -= 0.5f)
            {
                szBiegu = szBieguKroki;
                // Step widths are tried from widest down, and each trial width is used unchanged
                // as the step width.
                for (float szStopniKroki = OS.MaxSzerStopnia; szStopniKroki >= OS.MinSzerStopnia; szStopniKroki -= 0.5f)
                {
                    szStopnia = szStopniKroki;
                    // The top length does not depend on the trial width and, with no Zabieg, has
                    // no arc term.
                    kondegracja1 = (szOtworuGora - (gruboscPoliczka + szBiegu + wysStopniaPlusKonstrukcja));
                    if (kondegracja1 < 0) continue;
                    // Whole steps on top, e.g. 200 - (4 + 80 + 6) = 110 and width 25 give 4. The
                    // count is then capped at liczbaStopni2 and floored at 1 or 0 depending on the
                    // flag.
                    liczbaStopniZa = (int)(kondegracja1 / szStopnia);


                    if (ost_na_wys_kond == true)
                    {
                        liczbaStopniZa = (liczbaStopniZa > liczbaStopni2) ? liczbaStopni2 : liczbaStopniZa;
                        liczbaStopniZa = (liczbaStopniZa < 1) ? 1 : liczbaStopniZa;
                    }
                    else
                    {
                        liczbaStopniZa = (liczbaStopniZa > liczbaStopni2) ? liczbaStopni2 : liczbaStopniZa;
                        liczbaStopniZa = (liczbaStopniZa < 0) ? 0 : liczbaStopniZa;
                    }
                    szStopnia2 = szStopnia;
                    // Only the floor of one step can make the count overrun the top length.
                    if (liczbaStopniZa * szStopnia2 > kondegracja1)
                    {
                        continue;
                    }
                    // The top remainder, e.g. 110 - 100 = 10, is stored as
                    // Spoczniki[1].SzerDodatkowaZa.
                    kondegracja2 = kondegracja1 - liczbaStopniZa * szStopnia2;
                    if (kondegracja2 < OS.MinSzerZaSpocz) continue;
                    // A remainder above OS.MaxSzerZaSpocz is kept only when every distributable
                    // step is already on top, and is then clamped; one below OS.MinSzerZaSpocz was
                    // rejected above.
                    if (kondegracja2 > OS.MaxSzerZaSpocz)
                    {
                        if (liczbaStopniZa != liczbaStopni2) continue;
                        kondegracja2 = OS.MaxSzerZaSpocz;
                    }

                    // The middle length after two side thicknesses and two run widths; it must be
                    // at least one side thickness.
                    kondegracja3 = szOtworuSrodek - 2 * gruboscPoliczka - 2 * szBiegu;
                    if (kondegracja3 < gruboscPoliczka) continue;
                    liczbaStopniPrzed = (int)(kondegracja3 / szStopnia2);

                    float szMax_Min_Przed = (OS.MinSzerPrzedSpocz < gruboscPoliczka) ? gruboscPoliczka : OS.MinSzerPrzedSpocz;
                    float szMax_Max_Przed = (OS.MaxSzerPrzedSpocz < szMax_Min_Przed) ? szMax_Min_Przed : OS.MaxSzerPrzedSpocz;
                    // Whole middle steps, capped at the steps not already on the top side.
                    liczbaStopniPrzed = (liczbaStopniPrzed > liczbaStopni2 - liczbaStopniZa) ? ((int)(liczbaStopni2 - liczbaStopniZa)) : liczbaStopniPrzed;
                    // The middle remainder is split. Spoczniki[1].SzerDodatkowaPrzed is clamped
                    // into the range built as in the ZabSpocz search. What is left, clamped to
                    // OS.MinSzerZaSpocz..OS.MaxSzerZaSpocz, becomes Spoczniki[0].SzerDodatkowaZa.
                    szSpoczZew = kondegracja3 - liczbaStopniPrzed * szStopnia2;
                    szSpoczZew = (szSpoczZew < szMax_Min_Przed) ? szMax_Min_Przed : szSpoczZew;
                    szSpoczZew = (szSpoczZew > szMax_Max_Przed) ? szMax_Max_Przed : szSpoczZew;
                    szSpoczWew2 = kondegracja3 - liczbaStopniPrzed * szStopnia2 - szSpoczZew;
                    szSpoczWew2 = (szSpoczWew2 < OS.MinSzerZaSpocz) ? OS.MinSzerZaSpocz : szSpoczWew2;
                    szSpoczWew2 = (szSpoczWew2 > OS.MaxSzerZaSpocz) ? OS.MaxSzerZaSpocz : szSpoczWew2;
                    // Clamping can push the middle total past OS.WymSrodk, which rejects the
                    // candidate.
                    float szOtworu_prawo_lewo = 2 * gruboscPoliczka + 2 * szBiegu + szSpoczZew + szSpoczWew2 + liczbaStopniPrzed * szStopnia2;
                    if (szOtworu_prawo_lewo > szOtworuSrodek) continue;


                    // The remaining steps go to the bottom side.
                    int liczbaStopni3 = (int)(liczbaStopni2 - liczbaStopniPrzed - liczbaStopniZa);
                    // The bottom length is those steps plus the current
                    // Spoczniki[0].SzerDodatkowaPrzed, szPrzedSpocz, one side thickness and one
                    // run width.
                    float szZas = liczbaStopni3 * szStopnia2 + szSpoczZew2 + szPrzedSpocz + gruboscPoliczka + szBiegu;

                    if (szZas <= szOtworuDol)
                    {
                        Spocznik2D spo1 = Spoczniki[0] as Spocznik2D;
                        Spocznik2D spo2 = Spoczniki[1] as Spocznik2D;
                        Bieg2D bd = Biegi[0] as Bieg2D;

                        // Both stored counts of Spoczniki[0] get one extra step, and
                        // Spoczniki[1].LiczbaStopniPrzed copies the middle one.
                        spo1.LiczbaStopniPrzed = liczbaStopni3 + 1;
                        spo1.LiczbaStopniZa = liczbaStopniPrzed + 1;
                        spo1.SzerDodatkowaPrzed = szSpoczZew2;
                        spo1.SzerDodatkowaZa = szSpoczWew2;
                        spo2.LiczbaStopniPrzed = spo1.LiczbaStopniZa;

                        // The stored top count gets one extra step only when OstStopienNaWysKond
                        // is clear.
                        if (ost_na_wys_kond == true)
                        {
                            spo2.LiczbaStopniZa = (int)(liczbaStopniZa);
                        }
                        else
                        {
                            spo2.LiczbaStopniZa = (int)(liczbaStopniZa + 1.0);
                        }
                        spo2.SzerDodatkowaPrzed = szSpoczZew;
                        // The top remainder, possibly clamped, is stored here.
                        spo2.SzerDodatkowaZa = kondegracja2;

                        bd.Stopien.Szerokosc = szStopnia2;
                        bd.Szerokosc = szBiegu;

                        return true;
                    }
                    // Fallback: SzerDodatkowaPrzed trial widths run from widest down, each raised
                    // to at least the side thickness, so the widest one that lets the bottom fit
                    // is stored.
                    for (float szPrzedSpoczKroki = OS.MaxSzerPrzedSpocz; szPrzedSpoczKroki >= OS.MinSzerPrzedSpocz; szPrzedSpoczKroki -= 0.5f)
                    {
                        float szPrzedSpocz2 = szPrzedSpoczKroki;
                        szPrzedSpocz2 = (szPrzedSpocz2 < gruboscPoliczka) ? gruboscPoliczka : szPrzedSpocz2;
                        szZas = liczbaStopni3 * szStopnia2 + szPrzedSpocz2 + szPrzedSpocz + gruboscPoliczka + szBiegu;

                        if (szZas <= szOtworuDol)
                        {
                            Spocznik2D spo1 = Spoczniki[0] as Spocznik2D;
                            Spocznik2D spo2 = Spoczniki[1] as Spocznik2D;
                            Bieg2D bd = Biegi[0] as Bieg2D;

                            spo1.LiczbaStopniPrzed = liczbaStopni3 + 1;
                            spo1.LiczbaStopniZa = liczbaStopniPrzed + 1;
                            // Only this branch replaces Spoczniki[0].SzerDodatkowaPrzed with a
                            // trial width.
                            spo1.SzerDodatkowaPrzed = szPrzedSpocz2;
                            spo1.SzerDodatkowaZa = szSpoczWew2;
                            spo2.LiczbaStopniPrzed = spo1.LiczbaStopniZa;
                            if (ost_na_wys_kond == true)
                            {
                                spo2.LiczbaStopniZa = (int)(liczbaStopniZa);
                            }
                            else
                            {
                                spo2.LiczbaStopniZa = (int)(liczbaStopniZa + 1.0);
                            }
                            spo2.SzerDodatkowaPrzed = szSpoczZew;
                            spo2.SzerDodatkowaZa = kondegracja2;

                            bd.Stopien.Szerokosc = szStopnia2;
                            bd.Szerokosc = szBiegu;

                            return true;
                        }
                    }

                }
            }
            // No candidate fitted; nothing was written.
            return false;
        }

        /// <summary>
        /// Returns the result of the drawing-size method for the current C layout type. For any
        /// other TypSchodow value it returns two zero-sized SizeF entries.
        /// </summary>
        public override System.Drawing.SizeF[] GetDrawingSize_Rzut()
        {
            // Allocated on every call but returned only when no layout type matches; each SizeF
            // defaults to zero width and height.
            SizeF[] size = new SizeF[2];
            if (TypSchodow == enTypSchodow.C_SpocznikSpocznik)
                return GetDrawingSize_Rzut_C_SpoczSpocz();
            if (TypSchodow == enTypSchodow.C_SpocznikZabieg)
                return GetDrawingSize_Rzut_C_SpoczZab();
            if (TypSchodow == enTypSchodow.C_ZabiegSpocznik)
                return GetDrawingSize_Rzut_C_ZabSpocz();
            if (TypSchodow == enTypSchodow.C_ZabiegZabieg)
                return GetDrawingSize_Rzut_C_ZabZab();
            return size;
        }

    }
    #endregion

}
