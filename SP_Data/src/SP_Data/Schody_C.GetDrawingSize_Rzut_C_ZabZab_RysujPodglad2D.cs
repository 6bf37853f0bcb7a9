/*
 * Works out how much room a plan drawing of one C-shaped stair layout needs, and routes the
 * drawing of 2D views and side-piece fragments to the routine for the current stair type. The size
 * method reads items of Biegi, Zabiegi, Porecze, Policzki, LiniaBiegu and Opis. It turns the
 * overhangs that are shown into non-negative margins and adds them to run and step dimensions.
 * RysujPodglad2D chooses a routine from the preview or print mode, the view or printout kind and
 * TypSchodow. ObliczPunktyKrawElem maps fragment indexes 0–5 onto inner or outer routines. A
 * helper keeps only the points that fall inside a rectangle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;

using GarbeLor;
using meldeFen;

namespace SP_Data
{

    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// Returns two sizes: element 0 is the width and height of the drawing in the stair's own
        /// units, and element 1 is a fixed margin in the units of baseDimLineOffset. It reads
        /// Zabiegi[2] and Zabiegi[3], Biegi[0], and items 0 and 1 of both PoreczeCollection and
        /// PoliczkiCollection, so those items must exist or indexing throws.
        /// </summary>
        public SizeF[] GetDrawingSize_Rzut_C_ZabZab()
        {
            SizeF[] asizeResult = new SizeF[2];

            float width, height;
            // Side margin. Each candidate is half the thickness minus the axis distance from the
            // edge, and only the shown item at index 0 counts. Example: Uchwyt.Grubosc 40 and
            // OdstepOsiOdKrawLewej 10 give 10; Grubosc 30 and OdstepOsiOdKrawZewn 25 give -10.
            float _offsetK = 0; // BIERZEMY PRZYPADEK Z POWY¯SZYM - KOROWÓD WSPIERA SIÊ O PORÊCZE ZEWNÊTRZNE
            float _offsetWsp_Porecze = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 -
                                       Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            float _offsetWsp_Policzki = Policzki.PoliczkiCollection[0].Grubosc / 2 -
                                        Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
            // The four branches cover every combination of the two Pokaz flags, so _offsetK is
            // always set. With both shown, the example above picks 10; with only Policzki shown,
            // -10 is clamped to 0.
            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                _offsetK = _offsetWsp_Porecze > _offsetWsp_Policzki ? _offsetWsp_Porecze : _offsetWsp_Policzki;
                _offsetK = _offsetK > 0 ? _offsetK : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz == false)
            {
                _offsetK = _offsetWsp_Porecze;
                _offsetK = _offsetK > 0 ? _offsetK : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Policzki.PoliczkiCollection[0].Pokaz)
            {
                _offsetK = _offsetWsp_Policzki;
                _offsetK = _offsetK > 0 ? _offsetK : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Policzki.PoliczkiCollection[0].Pokaz == false)
            {
                _offsetK = 0;
            }

            // The side margin is counted on both sides and Biegi[0].Szerokosc twice. Example:
            // margin 10, Szerokosc 900, both InfoOdstepDoPunktuZbiegu 50, and LiczbaStopniZa 3
            // steps of 250 give 20 + 1800 + 50 + 750 + 50 = 2670.
            width = 2 * _offsetK +
                    2 * Biegi[0].Szerokosc +
                    Zabiegi[2].InfoOdstepDoPunktuZbiegu +
                    Zabiegi[2].LiczbaStopniZa * Biegi[0].Stopien.Szerokosc +
                    Zabiegi[3].InfoOdstepDoPunktuZbiegu;

            // Lower overhang of the Porecze items: the larger WystepPozaKrawDolna among the shown
            // items 0 and 1, clamped at zero. It stays 0 when neither is shown.
            float _poreczeWystepDolny = 0;
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                _poreczeWystepDolny = Porecze.PoreczeCollection[0].WystepPozaKrawDolna >
                                      Porecze.PoreczeCollection[1].WystepPozaKrawDolna
                                          ? Porecze.PoreczeCollection[0].WystepPozaKrawDolna
                                          : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                _poreczeWystepDolny = _poreczeWystepDolny > 0 ? _poreczeWystepDolny : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz == false)
            {
                _poreczeWystepDolny = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                _poreczeWystepDolny = _poreczeWystepDolny > 0 ? _poreczeWystepDolny : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Porecze.PoreczeCollection[1].Pokaz)
            {
                _poreczeWystepDolny = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                _poreczeWystepDolny = _poreczeWystepDolny > 0 ? _poreczeWystepDolny : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Porecze.PoreczeCollection[1].Pokaz == false)
            {
                _poreczeWystepDolny = 0;
            }

            // Same rule for the Policzki items, but it reads WystepDolny instead of
            // WystepPozaKrawDolna.
            float _policzkiWystepDolny = 0;
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                _policzkiWystepDolny = Policzki.PoliczkiCollection[0].WystepDolny >
                                       Policzki.PoliczkiCollection[1].WystepDolny
                                           ? Policzki.PoliczkiCollection[0].WystepDolny
                                           : Policzki.PoliczkiCollection[1].WystepDolny;
                _policzkiWystepDolny = _policzkiWystepDolny > 0 ? _policzkiWystepDolny : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                _policzkiWystepDolny = Policzki.PoliczkiCollection[0].WystepDolny;
                _policzkiWystepDolny = _policzkiWystepDolny > 0 ? _policzkiWystepDolny : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz)
            {
                _policzkiWystepDolny = Policzki.PoliczkiCollection[1].WystepDolny;
                _policzkiWystepDolny = _policzkiWystepDolny > 0 ? _policzkiWystepDolny : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                _policzkiWystepDolny = 0;
            }

            // Both overhangs are already zero or more, so this maximum is never negative.
            float _maxWystepDolny = _poreczeWystepDolny > _policzkiWystepDolny
                                        ? _poreczeWystepDolny
                                        : _policzkiWystepDolny;

            // LiniaBiegu.PunktZaczepienia.Promien is not clamped. Taking the larger of it and a
            // non-negative overhang still keeps the bottom offset at zero or more.
            float _linBiegOffsDolny = LiniaBiegu.PunktZaczepienia.Promien;
            float _offsetSchodyDolny = _maxWystepDolny > _linBiegOffsDolny
                                           ? _maxWystepDolny
                                           : _linBiegOffsDolny;

            // ---------------------------------------------------------------------------------

            float _poreczeWystepGorny = 0;
            // Upper overhang of the Porecze items, built the same way from WystepPozaKrawGorna and
            // clamped at zero.
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                _poreczeWystepGorny = Porecze.PoreczeCollection[0].WystepPozaKrawGorna >
                                      Porecze.PoreczeCollection[1].WystepPozaKrawGorna
                                          ? Porecze.PoreczeCollection[0].WystepPozaKrawGorna
                                          : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                _poreczeWystepGorny = _poreczeWystepGorny > 0 ? _poreczeWystepGorny : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz == false)
            {
                _poreczeWystepGorny = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                _poreczeWystepGorny = _poreczeWystepGorny > 0 ? _poreczeWystepGorny : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Porecze.PoreczeCollection[1].Pokaz)
            {
                _poreczeWystepGorny = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                _poreczeWystepGorny = _poreczeWystepGorny > 0 ? _poreczeWystepGorny : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Porecze.PoreczeCollection[1].Pokaz == false)
            {
                _poreczeWystepGorny = 0;
            }

            // Upper overhang of the Policzki items. It uses WystepPozaKrawGorna here, while the
            // lower pass used WystepDolny.
            float _policzkiWystepGorny = 0;
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                _policzkiWystepGorny = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna >
                                       Policzki.PoliczkiCollection[1].WystepPozaKrawGorna
                                           ? Policzki.PoliczkiCollection[0].WystepPozaKrawGorna
                                           : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                _policzkiWystepGorny = _policzkiWystepGorny > 0 ? _policzkiWystepGorny : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                _policzkiWystepGorny = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                _policzkiWystepGorny = _policzkiWystepGorny > 0 ? _policzkiWystepGorny : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz)
            {
                _policzkiWystepGorny = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                _policzkiWystepGorny = _policzkiWystepGorny > 0 ? _policzkiWystepGorny : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                _policzkiWystepGorny = 0;
            }

            float _maxWystepGorny = _poreczeWystepGorny > _policzkiWystepGorny
                                        ? _poreczeWystepGorny
                                        : _policzkiWystepGorny;

            // Step numbering adds room only when it is shown: the gap from the step edge plus half
            // the font height. Example: 10 + 24 / 2 = 22.
            float _numeracjaOffsetGorny = 0;
            if (Opis.NumeracjaStopni.Pokaz)
            {
                _numeracjaOffsetGorny = Opis.NumeracjaStopni.OdstepOdKrawStopnia +
                                        Opis.NumeracjaStopni.WysCzcionki / 2;
            }

            // The top margin is the larger of the overhang and the numbering room, so text and
            // overhanging parts both fit.
            float _offsetGorny = _maxWystepGorny > _numeracjaOffsetGorny
                                     ? _maxWystepGorny
                                     : _numeracjaOffsetGorny;

            // Extent along the first leg: the side margin, the steps before Zabiegi[2], its
            // distance to the meeting point, one run width, and the bottom offset.
            float _height_1 = _offsetK +
                              Zabiegi[2].LiczbaStopniPrzed * Biegi[0].Stopien.Szerokosc +
                              Zabiegi[2].InfoOdstepDoPunktuZbiegu +
                              Biegi[0].Szerokosc +
                              _offsetSchodyDolny;

            // Extent along the second leg. When OstStopienNaWysKond is false it counts one step
            // fewer: LiczbaStopniZa 4 and step width 250 give 3 × 250 = 750. SzerokoscPlus is then
            // added, followed by Zabiegi[3]'s distance, one run width and the top offset.
            float _height_2 = _offsetK +
                              ((Biegi[0].OstStopienNaWysKond
                                   ? Zabiegi[3].LiczbaStopniZa
                                   : Zabiegi[3].LiczbaStopniZa - 1) * Biegi[0].Stopien.Szerokosc +
                              (Biegi[0].Stopien.SzerokoscPlus)) +
                              Zabiegi[3].InfoOdstepDoPunktuZbiegu +
                              Biegi[0].Szerokosc +
                              _offsetGorny;

            // Height takes the longer of the two legs so that both fit in the drawing.
            height = _height_1 > _height_2 ? _height_1 : _height_2;

            // suffix dla wszystkich wymiarów tej klasy
            int _wymualaSuffix_X = 26*baseDimLineOffset;
            // Margins scale with baseDimLineOffset; for example, an offset of 5 gives 130 across
            // and 110 down.
            int _wymualaSuffix_Y = 22*baseDimLineOffset;

            // main, short
            asizeResult[0] = new SizeF(width, height);
            // The integer margins are stored as floats in the second element.
            asizeResult[1] = new SizeF(_wymualaSuffix_X, _wymualaSuffix_Y);

            return asizeResult;
        }

        /// <summary>
        /// At most one type block runs because TypSchodow holds one value. Indexes 0–2 go to the
        /// inner-side routine and 3–5 to the outer-side routine. Any other index, or a type that is
        /// not one of the four C variants, draws nothing.
        /// </summary>
        protected override void ObliczPunktyKrawElem(Rectangle c, Graphics g, int indexFragmPol)
        {
            if (TypSchodow == enTypSchodow.C_SpocznikSpocznik)
            {
                if (indexFragmPol == 0 || indexFragmPol == 1 || indexFragmPol == 2)
                {
                    RysujRozwWewnPoliczka_SpoczSpocz(c, g, indexFragmPol);
                }
                else if (indexFragmPol == 3 || indexFragmPol == 4 || indexFragmPol == 5)
                {
                    RysujRozwZewnPoliczka_SpoczSpocz(c, g, indexFragmPol);
                }
            }

            if (TypSchodow == enTypSchodow.C_SpocznikZabieg)
            {
                if (indexFragmPol == 0 || indexFragmPol == 1 || indexFragmPol == 2)
                {
                    RysujRozwWewnPoliczka_SpoczZab(c, g, indexFragmPol);
                }
                else if (indexFragmPol == 3 || indexFragmPol == 4 || indexFragmPol == 5)
                {
                    RysujRozwZewnPoliczka_SpoczZab(c, g, indexFragmPol);
                }
            }

            if (TypSchodow == enTypSchodow.C_ZabiegSpocznik)
            {
                if (indexFragmPol == 0 || indexFragmPol == 1 || indexFragmPol == 2)
                {
                    RysujRozwWewnPoliczka_ZabSpocz(c, g, indexFragmPol);
                }
                else if (indexFragmPol == 3 || indexFragmPol == 4 || indexFragmPol == 5)
                {
                    RysujRozwZewnPoliczka_ZabSpocz(c, g, indexFragmPol);
                }
            }

            if (TypSchodow == enTypSchodow.C_ZabiegZabieg)
            {
                if (indexFragmPol == 0 || indexFragmPol == 1 || indexFragmPol == 2)
                {
                    RysujRozwWewnPoliczka_ZabZab(c, g, indexFragmPol);
                }
                else if (indexFragmPol == 3 || indexFragmPol == 4 || indexFragmPol == 5)
                {
                    RysujRozwZewnPoliczka_ZabZab(c, g, indexFragmPol);
                }
            }
            return;
        }

        /// <summary>
        /// In Preview mode the choice follows TypPodgladu; in Print mode it follows the TypWydruku
        /// of the selected printout. Each case returns its routine's sizes directly. Any case not
        /// handled falls through to a two-element array of zero sizes.
        /// </summary>
        public override SizeF[] RysujPodglad2D(Rectangle c, Graphics g)
        {
            SizeF[] result = new SizeF[2];

            if (TrybRysowania == enTrybRysowania.Preview)
            {
                switch (TypPodgladu)
                {
                    case enTypPodgladu.Rzut:
                        switch (TypSchodow)
                        {
                            case enTypSchodow.C_SpocznikSpocznik:
                                return RysujRzut_SpoczSpocz(c, g);

                            case enTypSchodow.C_SpocznikZabieg:
                                return RysujRzut_SpoczZabieg(c, g);

                            case enTypSchodow.C_ZabiegSpocznik:
                                return RysujRzut_ZabiegSpocz(c, g);

                            case enTypSchodow.C_ZabiegZabieg:
                                return RysujRzut_ZabiegZabieg(c, g);
                        }
                        // Reached when TypSchodow is none of the four C variants, so the zero-size
                        // result is returned.
                        break;
                    case enTypPodgladu.Stopnie:
                        return RysujStopien(c, g);

                    case enTypPodgladu.Podstopnie:
                        return RysujPodstopien(c, g);

                    case enTypPodgladu.Policzki:
                        // The preview passes SelIndexPoliczka, while the print branch below passes
                        // SelIndexFragmPoliczka_Print, so the two modes can show different side
                        // pieces.
                        return RysujPoliczek(c, g, SelIndexPoliczka);
                }
            }
            else if (TrybRysowania == enTrybRysowania.Print)
            {
                // UstawieniaWydruku.SelIndex must be a valid index into Wydruki, or this lookup
                // throws.
                switch (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TypWydruku)
                {
                    case enTypWydruku.Zestawienia:
                        // Zestawienia draws nothing here and ends with the zero-size result.
                        break;

                    case enTypWydruku.Rzut:
                        switch (TypSchodow)
                        {
                            case enTypSchodow.C_SpocznikSpocznik:
                                return RysujRzut_SpoczSpocz(c, g);

                            case enTypSchodow.C_SpocznikZabieg:
                                return RysujRzut_SpoczZabieg(c, g);

                            case enTypSchodow.C_ZabiegSpocznik:
                                return RysujRzut_ZabiegSpocz(c, g);

                            case enTypSchodow.C_ZabiegZabieg:
                                return RysujRzut_ZabiegZabieg(c, g);
                        }
                        // Like the preview branch, an unmatched stair type leaves the zero-size
                        // result.
                        break;

                    case enTypWydruku.Stopnie:

                        return RysujStopien(c, g);

                    case enTypWydruku.Podstopnie:

                        return RysujPodstopien(c, g);

                    case enTypWydruku.Policzki:

                        return RysujPoliczek(c, g, SelIndexFragmPoliczka_Print);
                }
            }

            return result;
        }

        /// <summary>
        /// Appends ptItem only when it lies inside the rectangle from ptMin to ptMax. The
        /// comparisons are strict, so points on the border are kept. Example: with min (0,0) and
        /// max (100,50), (100,50) is added but (100.5,10) is skipped. Nothing is clamped, and
        /// duplicate points are not filtered.
        /// </summary>
        private void AddToListWithCheck(List<PointF> liPoints, PointF ptItem, PointF ptMin, PointF ptMax)
        {
            // sprawdzenie wspó³rzêdnych czy aby nie wykraczaj¹ poza czêœæ p³ask¹
            if (ptItem.X < ptMin.X)
                return;
            if (ptItem.Y < ptMin.Y)
                return;
            if (ptItem.X > ptMax.X)
                return;
            if (ptItem.Y > ptMax.Y)
                return;

            liPoints.Add(ptItem);
        }
    }
}
