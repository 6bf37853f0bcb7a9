/*
 * Computes and draws a scaled plan of an L-shaped stair built from Biegi[0] and Spoczniki[0], with
 * its rails and stringers (Porecze, Policzki), an optional section cut (LiniePrzekroju) and an
 * optional text label (Opis). The method first measures how far visible parts reach past the bare
 * stair edges. From that it derives one uniform scale and a centred insertion point, then builds
 * eight-point outlines in pixels and copies them into Podglad. Drawing the parts is handed to
 * RysujRzut_L_ZeSpocznikiem_Konstrukcja, once or twice under clip regions. After each rotated
 * label the transform is rebuilt with UstawUkladWspolrz and, for left-turning stairs, mirrored
 * again.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using meldeFen;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_L : Schody2D, ISerializable
    {

        #region RYSOWANIE

        /// <summary>
        /// Returns two sizes: [0] is the unscaled width and height of the plan including side
        /// reach, and [1] is the pixel margin used when fitting. It also sets
        /// Podglad.WspSkaliPodgladu, Podglad.ptBlockInsertionPoint, the Podglad key-point arrays
        /// and region paths, and PolePowierzchni. When a section line would overshoot, it sets
        /// LiniePrzekroju.KatLiniiWrzucie. Transforms stay set on g when it returns. Biegi[0] must
        /// be a Bieg2D and Spoczniki[0] a Spocznik2D, or the casts throw InvalidCastException.
        /// </summary>
        public SizeF[] RysujRzut_L_ZeSpocznikiem(Rectangle recDrawingRectangle, Graphics g)
        {
            // Both entries are filled once the extents and margin are known, before any drawing.
            // Nothing after that point writes to the array, so the values returned do not depend
            // on the section or label settings.
            SizeF[] arrRetValue = new SizeF[2];

            // Two pixels are taken off each dimension before any fitting. For example, a 500 x 400
            // rectangle gives 498 as the usable width, and that same 498 is the mirror width for
            // left-turning stairs.
            int iDrawingAreaWidth = recDrawingRectangle.Width - 2;
            int iDrawingAreaHeight = 0;

            // Only Print uses the full height. Every other mode also subtracts
            // PreviewFormToolbarHeight, so a 400-pixel rectangle with a 30-pixel toolbar leaves
            // 368. The result feeds both the vertical scale candidate and the vertical centring.
            if (TrybRysowania == enTrybRysowania.Print)
                iDrawingAreaHeight = recDrawingRectangle.Height - 2;
            else
                iDrawingAreaHeight = recDrawingRectangle.Height - PreviewFormToolbarHeight - 2;

            //Zakładam lewy-dolny róg obszaru przeznaczonego do narysowania rzutu jako punkt
            //wstawienia początku schodów  wg ukł. wsp. komputera.
            UstawUkladWspolrz(recDrawingRectangle, g);

            //Jeżeli kierunek biegu jest w lewo to odbijam rysunek w poziomie
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // The translate must come before the scale. With width 498, a point drawn at x =
                // 100 appears at 498 - 100 = 398, so the mirrored plan stays inside the same area.
                // Any later reset through UstawUkladWspolrz drops this mirror, so it has to be
                // applied again.
                g.TranslateTransform(iDrawingAreaWidth, 0);
                g.ScaleTransform(-1, 1);
            }

            //********************************************

            //******* PRZY OBLICZANIU OBSZARU *************
            //******* SCHODÓW UŻYWAM UKŁADU ***************
            //************* WSPÓŁRZĘDNYCH ****************
            //****** OŚ X w prawo – oś Y w dół ************

            //Obliczam obszar schodów: SzerObsz,WysokObsz.
            //Z góry i z dołu robię marginesy.
            //

            float ANG_DoSkalo;
            // These hold the final outward reach on the two sides in unscaled units. After the
            // branches below they are never negative, and they stay 0 when no visible part sticks
            // out.
            float fPolecznekNajdluzszyWystep_Lewy = 0;
            float fPolecznekNajdluzszyWystep_Prawy = 0;

            // A part's reach beyond the stair edge is half its thickness minus the distance of its
            // axis from that edge. For example, a grip Grubosc of 6 with the axis 1 from the edge
            // gives 3 - 1 = 2. A stringer with Grubosc 4 and its axis 5 in gives -3, meaning it
            // lies wholly inside. Index 0 of both collections is the side drawn along points 7, 6
            // and 5.
            float fPorecznNajdluzszyWystep_Lewy = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            float fPoliczekNajdluzszyWystep_Lewy = Policzki.PoliczkiCollection[0].Grubosc / 2 - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;

            // This is the same measure for index 1 of both collections, the side drawn along
            // points 0, 1 and 2. Both collections must hold entries at indices 0 and 1.
            float fPorecznNajdluzszyWystep_Prawy = Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[1].OdstepOsiOdKrawLewej;
            float fPoliczekNajdluzszyWystep_Prawy = Policzki.PoliczkiCollection[1].Grubosc / 2 - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawZewn;

            // Only parts with Pokaz set count. When both are visible the larger reach wins, so 2
            // and -3 give 2.
            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                fPolecznekNajdluzszyWystep_Lewy = fPorecznNajdluzszyWystep_Lewy > fPoliczekNajdluzszyWystep_Lewy ? fPorecznNajdluzszyWystep_Lewy : fPoliczekNajdluzszyWystep_Lewy;
                // A negative result is clamped to 0, so a part lying inside the edge never shrinks
                // the space reserved for the plan.
                fPolecznekNajdluzszyWystep_Lewy = fPolecznekNajdluzszyWystep_Lewy > 0 ? fPolecznekNajdluzszyWystep_Lewy : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // With only the rail visible, its own reach is used, again clamped at 0.
                fPolecznekNajdluzszyWystep_Lewy = fPorecznNajdluzszyWystep_Lewy;
                fPolecznekNajdluzszyWystep_Lewy = fPolecznekNajdluzszyWystep_Lewy > 0 ? fPolecznekNajdluzszyWystep_Lewy : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                // With only the stringer visible, its reach alone decides, clamped at 0.
                fPolecznekNajdluzszyWystep_Lewy = fPoliczekNajdluzszyWystep_Lewy;
                fPolecznekNajdluzszyWystep_Lewy = fPolecznekNajdluzszyWystep_Lewy > 0 ? fPolecznekNajdluzszyWystep_Lewy : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Neither part is visible on this side, so no extra room is reserved.
                fPolecznekNajdluzszyWystep_Lewy = 0;
            }

            // The same four-way choice is repeated for index 1. It produces the right-side reach
            // used in both extent tests below.
            if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPolecznekNajdluzszyWystep_Prawy = fPorecznNajdluzszyWystep_Prawy > fPoliczekNajdluzszyWystep_Prawy ? fPorecznNajdluzszyWystep_Prawy : fPoliczekNajdluzszyWystep_Prawy;
                fPolecznekNajdluzszyWystep_Prawy = fPolecznekNajdluzszyWystep_Prawy > 0 ? fPolecznekNajdluzszyWystep_Prawy : 0;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPolecznekNajdluzszyWystep_Prawy = fPorecznNajdluzszyWystep_Prawy;
                fPolecznekNajdluzszyWystep_Prawy = fPolecznekNajdluzszyWystep_Prawy > 0 ? fPolecznekNajdluzszyWystep_Prawy : 0;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPolecznekNajdluzszyWystep_Prawy = fPoliczekNajdluzszyWystep_Prawy;
                fPolecznekNajdluzszyWystep_Prawy = fPolecznekNajdluzszyWystep_Prawy > 0 ? fPolecznekNajdluzszyWystep_Prawy : 0;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPolecznekNajdluzszyWystep_Prawy = 0;
            }

            //
            float fPoreczNajdluzszyWystep_D = 0;

            // This takes the largest bottom overhang of the visible rails from
            // WystepPozaKrawDolna, clamped to at least 0. With overhangs 8 and 12 both visible the
            // result is 12; with only the first visible it is 8; with none it is 0.
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                fPoreczNajdluzszyWystep_D = Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna ? Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                fPoreczNajdluzszyWystep_D = fPoreczNajdluzszyWystep_D > 0 ? fPoreczNajdluzszyWystep_D : 0;
            }
            else if ((Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz))
            {
                fPoreczNajdluzszyWystep_D = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                fPoreczNajdluzszyWystep_D = fPoreczNajdluzszyWystep_D > 0 ? fPoreczNajdluzszyWystep_D : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                fPoreczNajdluzszyWystep_D = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                fPoreczNajdluzszyWystep_D = fPoreczNajdluzszyWystep_D > 0 ? fPoreczNajdluzszyWystep_D : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                fPoreczNajdluzszyWystep_D = 0;
            }

            // Stringers follow the same rule, but their bottom overhang comes from WystepDolny
            // instead of the rail field.
            float fPoliczekNajdluzszyWystep_D = 0;

            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPoliczekNajdluzszyWystep_D = Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny ? Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
                fPoliczekNajdluzszyWystep_D = fPoliczekNajdluzszyWystep_D > 0 ? fPoliczekNajdluzszyWystep_D : 0;
            }
            else if ((Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz))
            {
                fPoliczekNajdluzszyWystep_D = Policzki.PoliczkiCollection[0].WystepDolny;
                fPoliczekNajdluzszyWystep_D = fPoliczekNajdluzszyWystep_D > 0 ? fPoliczekNajdluzszyWystep_D : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPoliczekNajdluzszyWystep_D = Policzki.PoliczkiCollection[1].WystepDolny;
                fPoliczekNajdluzszyWystep_D = fPoliczekNajdluzszyWystep_D > 0 ? fPoliczekNajdluzszyWystep_D : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPoliczekNajdluzszyWystep_D = 0;
            }

            //

            float fSrednica_NajbardziejWystajacegoZwyczajnego_Doln = (fPoreczNajdluzszyWystep_D > fPoliczekNajdluzszyWystep_D) ? fPoreczNajdluzszyWystep_D : fPoliczekNajdluzszyWystep_D;

            // The anchor radius of the run line only reserves room when LiniaBiegu.Pokaz is set;
            // otherwise it counts as 0.
            float fSrednica_DoWylicz = 0;

            if (LiniaBiegu.Pokaz)
            {
                fSrednica_DoWylicz = LiniaBiegu.PunktZaczepienia.Promien;
            }

            // This is the bottom allowance used in the height extent: the larger of the part
            // overhang and the run-line radius. For example, max(12, 5) = 12.
            float fSrednica_MaxZ_CzyLBieg = fSrednica_NajbardziejWystajacegoZwyczajnego_Doln > fSrednica_DoWylicz ? fSrednica_NajbardziejWystajacegoZwyczajnego_Doln : fSrednica_DoWylicz;

            //

            float fPoreczNajdluzszyWystep_G = 0;

            // Top overhangs of the rails are chosen the same way as the bottom ones, from
            // WystepPozaKrawGorna, clamped at 0.
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                fPoreczNajdluzszyWystep_G = Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna ? Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                fPoreczNajdluzszyWystep_G = fPoreczNajdluzszyWystep_G > 0 ? fPoreczNajdluzszyWystep_G : 0;
            }
            else if ((Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz))
            {
                fPoreczNajdluzszyWystep_G = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                fPoreczNajdluzszyWystep_G = fPoreczNajdluzszyWystep_G > 0 ? fPoreczNajdluzszyWystep_G : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                fPoreczNajdluzszyWystep_G = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                fPoreczNajdluzszyWystep_G = fPoreczNajdluzszyWystep_G > 0 ? fPoreczNajdluzszyWystep_G : 0;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
            {
                fPoreczNajdluzszyWystep_G = 0;
            }

            float fPoliczekNajdluzszyWystep_G = 0;

            // The stringer top overhang also comes from WystepPozaKrawGorna. Only visible
            // stringers count, the value is never negative, and it is 0 when neither stringer is
            // shown.
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPoliczekNajdluzszyWystep_G = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna ? Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                fPoliczekNajdluzszyWystep_G = fPoliczekNajdluzszyWystep_G > 0 ? fPoliczekNajdluzszyWystep_G : 0;
            }
            else if ((Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz))
            {
                fPoliczekNajdluzszyWystep_G = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                fPoliczekNajdluzszyWystep_G = fPoliczekNajdluzszyWystep_G > 0 ? fPoliczekNajdluzszyWystep_G : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPoliczekNajdluzszyWystep_G = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                fPoliczekNajdluzszyWystep_G = fPoliczekNajdluzszyWystep_G > 0 ? fPoliczekNajdluzszyWystep_G : 0;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPoliczekNajdluzszyWystep_G = 0;
            }

            float fSrednica_NajbardziejWystajacegoZwyczajnego_Gorn = (fPoreczNajdluzszyWystep_G > fPoliczekNajdluzszyWystep_G) ? fPoreczNajdluzszyWystep_G : fPoliczekNajdluzszyWystep_G;

            float fSrednica_NumStopni_CzyZwykl = 0F;

            if (Opis.NumeracjaStopni.Pokaz)
            {
                // Step numbering needs its gap from the step edge plus half its font height, for
                // example 3 + 4 / 2 = 5. This applies only when NumeracjaStopni.Pokaz is set.
                fSrednica_NumStopni_CzyZwykl = Opis.NumeracjaStopni.OdstepOdKrawStopnia + (Opis.NumeracjaStopni.WysCzcionki / 2);
            }

            // This is the top allowance used in the width extent: the larger of the part overhang
            // and the room needed for the numbering.
            float fSrednica_NajwiekszaZ_Gorn = fSrednica_NajbardziejWystajacegoZwyczajnego_Gorn > fSrednica_NumStopni_CzyZwykl ? fSrednica_NajbardziejWystajacegoZwyczajnego_Gorn : fSrednica_NumStopni_CzyZwykl;

            int iValueL2;
            // This counts the treads along the leg after the landing. When OstStopienNaWysKond is
            // false, one tread fewer is counted, so a LiczbaStopniZa of 6 gives 5. The same count
            // sets the length of that leg in point 2 below.
            if (((Bieg2D)Biegi[0]).OstStopienNaWysKond)
            {
                iValueL2 = ((Spocznik2D)Spoczniki[0]).LiczbaStopniZa;
            }
            else
            {
                iValueL2 = ((Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 1;
            }

            // This width is added once at the far end of the leg after the landing, on top of the
            // whole treads, both here and in point 2.
            float fRetValueX = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            // This is the horizontal extent of the plan in unscaled units. Normally the first
            // branch applies: outer reach + top allowance + flight width + SzerDodatkowaZa +
            // iValueL2 treads + SzerokoscPlus. The second branch is taken only when that leg is
            // not longer than the index-1 reach. It falls back to one flight width with the reach
            // on both sides.
            float fSpocznikZa_Z;
            //
            if (fSrednica_NajwiekszaZ_Gorn + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa + iValueL2 * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + fRetValueX > fPolecznekNajdluzszyWystep_Prawy)
            {
                // For example, a reach of 2, top allowance 5, flight width 100, SzerDodatkowaZa
                // 20, 5 treads of 25 and SzerokoscPlus 3 give 2 + 5 + 100 + 20 + 125 + 3 = 255.
                fSpocznikZa_Z = fPolecznekNajdluzszyWystep_Lewy + fSrednica_NajwiekszaZ_Gorn + ((Bieg2D)Biegi[0]).Szerokosc + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa + iValueL2 * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + fRetValueX;
            }
            else
            {
                // In the fallback the extent matches a straight flight: both side reaches plus
                // Biegi[0].Szerokosc.
                fSpocznikZa_Z = fPolecznekNajdluzszyWystep_Lewy + ((Bieg2D)Biegi[0]).Szerokosc + fPolecznekNajdluzszyWystep_Prawy;
            }

            // The vertical extent is built the same way from the leg before the landing:
            // LiczbaStopniPrzed - 1 treads plus SzerDodatkowaPrzed, flight width, outer reach and
            // the bottom allowance. The same straight-flight fallback applies when that leg is not
            // longer than the index-1 reach.
            float fSpocznikPrzed_Z;
            //
            if (fSrednica_MaxZ_CzyLBieg + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed + (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc > fPolecznekNajdluzszyWystep_Prawy)
            {
                // For example, a reach of 2, bottom allowance 12, flight width 100,
                // SzerDodatkowaPrzed 30 and 5 steps counted as 4 treads of 25 give 2 + 12 + 100 +
                // 30 + 100 = 244.
                fSpocznikPrzed_Z = fPolecznekNajdluzszyWystep_Lewy + fSrednica_MaxZ_CzyLBieg + ((Bieg2D)Biegi[0]).Szerokosc + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed + (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            }
            else
            {
                // As in the width fallback, only the flight width and the two side reaches are
                // used.
                fSpocznikPrzed_Z = fPolecznekNajdluzszyWystep_Lewy + ((Bieg2D)Biegi[0]).Szerokosc + fPolecznekNajdluzszyWystep_Prawy;
            }

            // The same pixel margin is kept in both directions and grows with baseDimLineOffset,
            // for example 22 * 10 = 220 pixels. It is taken off the drawing area before fitting
            // and returned in arrRetValue[1].
            int iDrawingMarginWidth = 22 * baseDimLineOffset;
            int iDrawingMarginHeight = 22 * baseDimLineOffset;

            //Obliczam współczynnik pomniejszenia (jest jeden zarówno dla szerokości
            //jak i wysokości).
            float ANG_Pom1 = (iDrawingAreaWidth - iDrawingMarginWidth) / fSpocznikZa_Z;
            // Each scale candidate is the pixels left after the margin divided by the unscaled
            // extent. With width 498, margin 220 and extent 255, the first candidate is 278 / 255
            // ≈ 1.09. A zero extent gives infinity, and an area smaller than the margin gives a
            // negative value; the clamp below bounds both.
            float ANG_Pom2 = (iDrawingAreaHeight - iDrawingMarginHeight) / fSpocznikPrzed_Z;

            // Taking the smaller candidate means the whole plan fits in both directions with one
            // uniform scale, so tread proportions are not distorted.
            ANG_DoSkalo = ANG_Pom1 < ANG_Pom2 ? ANG_Pom1 : ANG_Pom2;
            // ZoomFactor multiplies the fitted scale before clamping, so zooming cannot push the
            // scale outside MIN_S and MAX_S.
            ANG_DoSkalo *= (float)ZoomFactor;
            //Spr. czy skala mieści się w zadanych granicach. 
            ANG_DoSkalo = ANG_DoSkalo < MIN_S ? MIN_S : ANG_DoSkalo;
            // After these two lines MIN_S <= ANG_DoSkalo <= MAX_S, whatever the rectangle or the
            // extents were.
            ANG_DoSkalo = ANG_DoSkalo > MAX_S ? MAX_S : ANG_DoSkalo;
            //Gdyby to był wydruk wówczas nadpiszę skalę odpowiednia wartością wyznaczoną
            //w oknie dialogowym: DialogPageSetup.
            if (TrybRysowania == enTrybRysowania.Print &&
                UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
            {
                // In Print mode, with the selected printout set to the Skala mode, the scale from
                // WspSkalowania replaces the fitted one. It is not passed through the MIN_S and
                // MAX_S clamp.
                ANG_DoSkalo = WspSkalowania;
            }

            // Extents are returned unscaled, in the same units as the stair dimensions, so they do
            // not change with zoom.
            arrRetValue[0] = new SizeF(fSpocznikZa_Z, fSpocznikPrzed_Z);
            // The margin is returned in pixels, exactly as computed above, not in model units.
            arrRetValue[1] = new SizeF(iDrawingMarginWidth, iDrawingMarginHeight);

            //Obliczam współrzędne punktów obrysu schodów. 
            //Układ ŚRODKA współrzędnych znajduje się z lewi_dolnym rogu obrysu.
            //Podaję współrzędne bez marginesu o wielkości = iDrawingMarginWidth x ANG_DoSkalo
            //i iDrawingMarginWidth x ANG_DoSkalo. Dlaczego bez marginesu? - ponieważ przy zmianie
            //przesunięcia początku schodów wyznaczonego przez marker w PodgladWidok.cs nowe
            //wartości liczę BEZ marginesu. Muszę w tym celu mieć współrzędne schodów bez marginesu.

            Podglad.WspSkaliPodgladu = ANG_DoSkalo;

            // These are the eight corners of the bare L in pixels. Point 6 is the outer corner; 7
            // and 0 close the leg before the landing. Point 1 is the inner corner, and 2 and 5
            // close the leg after the landing. Points 3 and 4 repeat 2 so the layout matches the
            // other eight-point arrays.
            PointF[] arrShapeKeyPoints = new PointF[8];
            // Set insertion point so our Matrix works with absolut coordinates
            PointF ptInsertion = new PointF((iDrawingAreaWidth - fSpocznikZa_Z * ANG_DoSkalo) / 2,
                                           (iDrawingAreaHeight - fSpocznikPrzed_Z * ANG_DoSkalo) / 2);

            //Inicjuję Blockinsertionpoint jako, że nie ma wady.
            Podglad.ptBlockInsertionPoint.X = ptInsertion.X;
            // ptInsertion centres the scaled extents in the area. With width 498, extent 255 and
            // scale 1.09, X is (498 - 278) / 2 = 110. The same value is stored on Podglad as the
            // block insertion point.
            Podglad.ptBlockInsertionPoint.Y = ptInsertion.Y;

            // The outer reach is added to both X and Y because the index-0 parts run along the
            // left edge (7-6) and the top edge (6-5) of the L.
            arrShapeKeyPoints[6].X = ptInsertion.X + fPolecznekNajdluzszyWystep_Lewy * ANG_DoSkalo;
            arrShapeKeyPoints[6].Y = ptInsertion.Y + fPolecznekNajdluzszyWystep_Lewy * ANG_DoSkalo;

            arrShapeKeyPoints[7].X = arrShapeKeyPoints[6].X;
            // Point 7 lies below 6 by the leg before the landing plus one flight width. With scale
            // 2, treads of 25, LiczbaStopniPrzed 5, SzerDodatkowaPrzed 30 and width 100, the
            // offset is (4 * 25 + 30 + 100) * 2 = 460 pixels.
            arrShapeKeyPoints[7].Y = arrShapeKeyPoints[6].Y + (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * (((Bieg2D)Biegi[0]).Stopien.Szerokosc * ANG_DoSkalo) + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed * ANG_DoSkalo + ((Bieg2D)Biegi[0]).Szerokosc * ANG_DoSkalo;

            arrShapeKeyPoints[0].X = arrShapeKeyPoints[7].X + ((Bieg2D)Biegi[0]).Szerokosc * ANG_DoSkalo;
            // Point 0 closes the bottom end of that leg, one scaled flight width right of 7 at the
            // same height.
            arrShapeKeyPoints[0].Y = arrShapeKeyPoints[7].Y;

            //
            arrShapeKeyPoints[1].X = arrShapeKeyPoints[0].X;
            // Point 1, the inner corner, sits one flight width right of and below point 6. So
            // 6-7-0 and 6-1-2-5 form two rectangles that meet along x = 1.X.
            arrShapeKeyPoints[1].Y = arrShapeKeyPoints[6].Y + ((Bieg2D)Biegi[0]).Szerokosc * ANG_DoSkalo;

            arrShapeKeyPoints[2].X = arrShapeKeyPoints[1].X + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa * ANG_DoSkalo + (iValueL2 * ((Bieg2D)Biegi[0]).Stopien.Szerokosc * ANG_DoSkalo + fRetValueX * ANG_DoSkalo);
            // Point 2 ends the leg after the landing: SzerDodatkowaZa, iValueL2 treads and
            // SzerokoscPlus, all scaled. At scale 2 with 20, 5 x 25 and 3, it lies 296 pixels
            // right of point 1.
            arrShapeKeyPoints[2].Y = arrShapeKeyPoints[1].Y;

            //
            arrShapeKeyPoints[5].X = arrShapeKeyPoints[2].X;
            // Point 5 is the far top corner, level with 6, so edge 6-5 is the outer side of the
            // leg after the landing.
            arrShapeKeyPoints[5].Y = arrShapeKeyPoints[6].Y;

            arrShapeKeyPoints[3].X = arrShapeKeyPoints[2].X;
            arrShapeKeyPoints[3].Y = arrShapeKeyPoints[2].Y;

            arrShapeKeyPoints[4].X = arrShapeKeyPoints[2].X;
            // Points 3 and 4 copy 2, so a path through all eight points has zero-length segments
            // there.
            arrShapeKeyPoints[4].Y = arrShapeKeyPoints[2].Y;

            //**** WIELKOŚCI DO RYSOWANIA KLAWIATUREK ****
            for (int i = 0; i < 8; i++)
            {
                Podglad.arrKeyPoints[i].X = arrShapeKeyPoints[i].X;
                // The corners are copied element by element into Podglad.arrKeyPoints, which must
                // already hold at least eight entries.
                Podglad.arrKeyPoints[i].Y = arrShapeKeyPoints[i].Y;
            }
            //

            //****** Współrzędne OSI POLICZKÓW ******
            //Zewnętrzny policzek: punkty 5, 6, 7; wewnętrzny policzek: punkty 0 - 4.

            PointF[] arrPoliczkiOsKeyPoints = new PointF[8];

            arrPoliczkiOsKeyPoints[7].X = arrShapeKeyPoints[7].X + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * ANG_DoSkalo;
            // For the index-0 stringer axis, point 7 moves in by OdstepOsiOdKrawZewn and down by
            // WystepDolny. A positive WystepDolny therefore carries the axis past the bottom end
            // of the flight.
            arrPoliczkiOsKeyPoints[7].Y = arrShapeKeyPoints[7].Y + Policzki.PoliczkiCollection[0].WystepDolny * ANG_DoSkalo;

            //
            arrPoliczkiOsKeyPoints[6].X = arrPoliczkiOsKeyPoints[7].X;
            // Point 6 is offset in both X and Y by the same axis distance, so the axis corner
            // stays on the diagonal of the outer corner.
            arrPoliczkiOsKeyPoints[6].Y = arrShapeKeyPoints[6].Y + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * ANG_DoSkalo;

            arrPoliczkiOsKeyPoints[5].X = arrShapeKeyPoints[5].X + Policzki.PoliczkiCollection[0].WystepPozaKrawGorna * ANG_DoSkalo;
            // Point 5 runs past the far end by WystepPozaKrawGorna and stays level with axis point
            // 6.
            arrPoliczkiOsKeyPoints[5].Y = arrPoliczkiOsKeyPoints[6].Y;

            arrPoliczkiOsKeyPoints[0].X = arrShapeKeyPoints[0].X - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * ANG_DoSkalo;
            // The index-1 stringer axis runs along 0-1-2 on the inner side, so OdstepOsiOdKrawWewn
            // is subtracted: left from point 0 and upward from point 1.
            arrPoliczkiOsKeyPoints[0].Y = arrShapeKeyPoints[0].Y + Policzki.PoliczkiCollection[1].WystepDolny * ANG_DoSkalo;

            //
            arrPoliczkiOsKeyPoints[1].X = arrPoliczkiOsKeyPoints[0].X;
            arrPoliczkiOsKeyPoints[1].Y = arrShapeKeyPoints[1].Y - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * ANG_DoSkalo;

            arrPoliczkiOsKeyPoints[2].X = arrShapeKeyPoints[2].X + Policzki.PoliczkiCollection[1].WystepPozaKrawGorna * ANG_DoSkalo;
            // Axis point 2 extends past the far end by the inner stringer's WystepPozaKrawGorna,
            // level with axis point 1.
            arrPoliczkiOsKeyPoints[2].Y = arrPoliczkiOsKeyPoints[1].Y;

            //
            arrPoliczkiOsKeyPoints[3].X = arrPoliczkiOsKeyPoints[2].X;
            arrPoliczkiOsKeyPoints[3].Y = arrPoliczkiOsKeyPoints[2].Y;

            arrPoliczkiOsKeyPoints[4].X = arrPoliczkiOsKeyPoints[2].X;
            // As in the bare outline, points 3 and 4 repeat 2.
            arrPoliczkiOsKeyPoints[4].Y = arrPoliczkiOsKeyPoints[2].Y;

            //****** Obrys POLICZKA ZEWNĘTRZNEGO ******
            PointF[] arrPoliczekZewnKeyPoints = new PointF[8];

            // The index-0 stringer outline is a band of half its thickness on each side of the
            // axis. Points 0 and 7 straddle axis point 7, 1 and 6 straddle axis 6, and 2 and 5 end
            // at axis 5. Thickness 4 at scale 2 makes the band 8 pixels wide.
            arrPoliczekZewnKeyPoints[0].X = arrPoliczkiOsKeyPoints[7].X + Policzki.PoliczkiCollection[0].Grubosc / 2 * ANG_DoSkalo;
            arrPoliczekZewnKeyPoints[0].Y = arrPoliczkiOsKeyPoints[7].Y;

            arrPoliczekZewnKeyPoints[7].X = arrPoliczkiOsKeyPoints[7].X - Policzki.PoliczkiCollection[0].Grubosc / 2 * ANG_DoSkalo;
            arrPoliczekZewnKeyPoints[7].Y = arrPoliczkiOsKeyPoints[7].Y;

            arrPoliczekZewnKeyPoints[1].X = arrPoliczekZewnKeyPoints[0].X;
            // Point 1 is the inner corner of the band and point 6 the outer one, so 0-1-2 is the
            // inner edge and 5-6-7 the outer edge.
            arrPoliczekZewnKeyPoints[1].Y = arrPoliczkiOsKeyPoints[6].Y + Policzki.PoliczkiCollection[0].Grubosc / 2 * ANG_DoSkalo;

            arrPoliczekZewnKeyPoints[6].X = arrPoliczekZewnKeyPoints[7].X;
            arrPoliczekZewnKeyPoints[6].Y = arrPoliczkiOsKeyPoints[6].Y - Policzki.PoliczkiCollection[0].Grubosc / 2 * ANG_DoSkalo;

            arrPoliczekZewnKeyPoints[2].X = arrPoliczkiOsKeyPoints[5].X;
            // The band ends are cut square at the axis end X, without extending by half a
            // thickness.
            arrPoliczekZewnKeyPoints[2].Y = arrPoliczekZewnKeyPoints[1].Y;

            arrPoliczekZewnKeyPoints[5].X = arrPoliczkiOsKeyPoints[5].X;
            arrPoliczekZewnKeyPoints[5].Y = arrPoliczekZewnKeyPoints[6].Y;

            arrPoliczekZewnKeyPoints[3].X = arrPoliczekZewnKeyPoints[2].X;
            arrPoliczekZewnKeyPoints[3].Y = arrPoliczekZewnKeyPoints[2].Y;

            arrPoliczekZewnKeyPoints[4].X = arrPoliczekZewnKeyPoints[2].X;
            arrPoliczekZewnKeyPoints[4].Y = arrPoliczekZewnKeyPoints[2].Y;

            //**** WIELKOŚCI DO RYSOWANIA KLAWIATUREK ****
            for (int i = 0; i < 8; i++)
            {
                Podglad.arrKeyPoints_PoliczekZewn[i].X = arrPoliczekZewnKeyPoints[i].X;
                // The band is copied to Podglad in the same index order, so tracing 0 to 7 walks
                // once around it.
                Podglad.arrKeyPoints_PoliczekZewn[i].Y = arrPoliczekZewnKeyPoints[i].Y;
            }
            //

            //****** Obrys POLICZKA WEWNĘTRZNEGO ******
            PointF[] arrPoliczekWewnKeyPoints = new PointF[8];

            // The same band is built around the index-1 axis, using that stringer's Grubosc.
            arrPoliczekWewnKeyPoints[0].X = arrPoliczkiOsKeyPoints[0].X + Policzki.PoliczkiCollection[1].Grubosc / 2 * ANG_DoSkalo;
            arrPoliczekWewnKeyPoints[0].Y = arrPoliczkiOsKeyPoints[0].Y;

            arrPoliczekWewnKeyPoints[7].X = arrPoliczkiOsKeyPoints[0].X - Policzki.PoliczkiCollection[1].Grubosc / 2 * ANG_DoSkalo;
            arrPoliczekWewnKeyPoints[7].Y = arrPoliczkiOsKeyPoints[0].Y;

            arrPoliczekWewnKeyPoints[1].X = arrPoliczekWewnKeyPoints[0].X;
            // Here 0-1-2 is the edge nearer point 0 of the bare outline and 5-6-7 the edge nearer
            // the stair's inside.
            arrPoliczekWewnKeyPoints[1].Y = arrPoliczkiOsKeyPoints[1].Y + Policzki.PoliczkiCollection[1].Grubosc / 2 * ANG_DoSkalo;

            arrPoliczekWewnKeyPoints[6].X = arrPoliczekWewnKeyPoints[7].X;
            arrPoliczekWewnKeyPoints[6].Y = arrPoliczkiOsKeyPoints[1].Y - Policzki.PoliczkiCollection[1].Grubosc / 2 * ANG_DoSkalo;

            arrPoliczekWewnKeyPoints[2].X = arrPoliczkiOsKeyPoints[2].X;
            arrPoliczekWewnKeyPoints[2].Y = arrPoliczekWewnKeyPoints[1].Y;

            arrPoliczekWewnKeyPoints[5].X = arrPoliczkiOsKeyPoints[2].X;
            arrPoliczekWewnKeyPoints[5].Y = arrPoliczekWewnKeyPoints[6].Y;

            arrPoliczekWewnKeyPoints[3].X = arrPoliczekWewnKeyPoints[2].X;
            arrPoliczekWewnKeyPoints[3].Y = arrPoliczekWewnKeyPoints[2].Y;

            arrPoliczekWewnKeyPoints[4].X = arrPoliczekWewnKeyPoints[2].X;
            arrPoliczekWewnKeyPoints[4].Y = arrPoliczekWewnKeyPoints[2].Y;

            //**** WIELKOŚCI DO RYSOWANIA KLAWIATUREK ****
            for (int i = 0; i < 8; i++)
            {
                Podglad.arrKeyPoints_PoliczekWewn[i].X = arrPoliczekWewnKeyPoints[i].X;
                Podglad.arrKeyPoints_PoliczekWewn[i].Y = arrPoliczekWewnKeyPoints[i].Y;
            }
            //

            //****** Współrzędne OSI PORĘCZY ******
            //Zewnętrzna poręcz: punkty 5, 6, 7; wewnętrzna poręcz: punkty 0 - 4.
            PointF[] arrPoreczeOsKeyPoints = new PointF[8];

            // The rail axes use the same corner layout as the stringer axes. WystepPozaKrawDolna
            // and WystepPozaKrawGorna give the end overhangs, and OdstepOsiOdKrawLewej gives the
            // index-0 axis distance.
            arrPoreczeOsKeyPoints[7].X = arrShapeKeyPoints[7].X + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * ANG_DoSkalo;
            arrPoreczeOsKeyPoints[7].Y = arrShapeKeyPoints[7].Y + Porecze.PoreczeCollection[0].WystepPozaKrawDolna * ANG_DoSkalo;

            //
            arrPoreczeOsKeyPoints[6].X = arrPoreczeOsKeyPoints[7].X;
            arrPoreczeOsKeyPoints[6].Y = arrShapeKeyPoints[6].Y + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * ANG_DoSkalo;

            arrPoreczeOsKeyPoints[5].X = arrShapeKeyPoints[5].X + Porecze.PoreczeCollection[0].WystepPozaKrawGorna * ANG_DoSkalo;
            arrPoreczeOsKeyPoints[5].Y = arrPoreczeOsKeyPoints[6].Y;

            arrPoreczeOsKeyPoints[0].X = arrShapeKeyPoints[0].X - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * ANG_DoSkalo;
            // The index-1 rail measures its axis from the edge with OdstepOsiOdKrawPrawej and,
            // like the inner stringer, is offset inward along 0-1-2.
            arrPoreczeOsKeyPoints[0].Y = arrShapeKeyPoints[0].Y + Porecze.PoreczeCollection[1].WystepPozaKrawDolna * ANG_DoSkalo;

            //
            arrPoreczeOsKeyPoints[1].X = arrPoreczeOsKeyPoints[0].X;
            arrPoreczeOsKeyPoints[1].Y = arrShapeKeyPoints[1].Y - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * ANG_DoSkalo;

            arrPoreczeOsKeyPoints[2].X = arrShapeKeyPoints[2].X + Porecze.PoreczeCollection[1].WystepPozaKrawGorna * ANG_DoSkalo;
            arrPoreczeOsKeyPoints[2].Y = arrPoreczeOsKeyPoints[1].Y;

            //
            arrPoreczeOsKeyPoints[3].X = arrPoreczeOsKeyPoints[2].X;
            arrPoreczeOsKeyPoints[3].Y = arrPoreczeOsKeyPoints[2].Y;

            arrPoreczeOsKeyPoints[4].X = arrPoreczeOsKeyPoints[2].X;
            arrPoreczeOsKeyPoints[4].Y = arrPoreczeOsKeyPoints[2].Y;

            //****** Obrys PORĘCZY ZEWNĘTRZNEJ ******
            PointF[] arrPoreczZewnKeyPoints = new PointF[8];

            // Rail bands take their width from the grip, Uchwyt.Grubosc, not from a thickness on
            // the rail entry itself.
            arrPoreczZewnKeyPoints[0].X = arrPoreczeOsKeyPoints[7].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * ANG_DoSkalo;
            arrPoreczZewnKeyPoints[0].Y = arrPoreczeOsKeyPoints[7].Y;

            arrPoreczZewnKeyPoints[7].X = arrPoreczeOsKeyPoints[7].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * ANG_DoSkalo;
            arrPoreczZewnKeyPoints[7].Y = arrPoreczeOsKeyPoints[7].Y;

            arrPoreczZewnKeyPoints[1].X = arrPoreczZewnKeyPoints[0].X;
            arrPoreczZewnKeyPoints[1].Y = arrPoreczeOsKeyPoints[6].Y + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * ANG_DoSkalo;

            arrPoreczZewnKeyPoints[6].X = arrPoreczZewnKeyPoints[7].X;
            arrPoreczZewnKeyPoints[6].Y = arrPoreczeOsKeyPoints[6].Y - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * ANG_DoSkalo;

            arrPoreczZewnKeyPoints[2].X = arrPoreczeOsKeyPoints[5].X;
            arrPoreczZewnKeyPoints[2].Y = arrPoreczZewnKeyPoints[1].Y;

            arrPoreczZewnKeyPoints[5].X = arrPoreczeOsKeyPoints[5].X;
            arrPoreczZewnKeyPoints[5].Y = arrPoreczZewnKeyPoints[6].Y;

            arrPoreczZewnKeyPoints[3].X = arrPoreczZewnKeyPoints[2].X;
            arrPoreczZewnKeyPoints[3].Y = arrPoreczZewnKeyPoints[2].Y;

            arrPoreczZewnKeyPoints[4].X = arrPoreczZewnKeyPoints[2].X;
            arrPoreczZewnKeyPoints[4].Y = arrPoreczZewnKeyPoints[2].Y;

            //**** WIELKOŚCI DO RYSOWANIA KLAWIATUREK ****
            for (int i = 0; i < 8; i++)
            {
                Podglad.arrKeyPoints_PoreczZewn[i].X = arrPoreczZewnKeyPoints[i].X;
                Podglad.arrKeyPoints_PoreczZewn[i].Y = arrPoreczZewnKeyPoints[i].Y;
            }
            //

            //****** Obrys PORĘCZY WEWNĘTRZNEJ ******
            PointF[] arrPoreczWewnKeyPoints = new PointF[8];

            // The inner rail band is built the same way around the index-1 rail axis.
            arrPoreczWewnKeyPoints[0].X = arrPoreczeOsKeyPoints[0].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * ANG_DoSkalo;
            arrPoreczWewnKeyPoints[0].Y = arrPoreczeOsKeyPoints[0].Y;

            arrPoreczWewnKeyPoints[7].X = arrPoreczeOsKeyPoints[0].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * ANG_DoSkalo;
            arrPoreczWewnKeyPoints[7].Y = arrPoreczeOsKeyPoints[0].Y;

            arrPoreczWewnKeyPoints[1].X = arrPoreczWewnKeyPoints[0].X;
            arrPoreczWewnKeyPoints[1].Y = arrPoreczeOsKeyPoints[1].Y + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * ANG_DoSkalo;

            arrPoreczWewnKeyPoints[6].X = arrPoreczWewnKeyPoints[7].X;
            arrPoreczWewnKeyPoints[6].Y = arrPoreczeOsKeyPoints[1].Y - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * ANG_DoSkalo;

            arrPoreczWewnKeyPoints[2].X = arrPoreczeOsKeyPoints[2].X;
            arrPoreczWewnKeyPoints[2].Y = arrPoreczWewnKeyPoints[1].Y;

            arrPoreczWewnKeyPoints[5].X = arrPoreczeOsKeyPoints[2].X;
            arrPoreczWewnKeyPoints[5].Y = arrPoreczWewnKeyPoints[6].Y;

            arrPoreczWewnKeyPoints[3].X = arrPoreczWewnKeyPoints[2].X;
            arrPoreczWewnKeyPoints[3].Y = arrPoreczWewnKeyPoints[2].Y;

            arrPoreczWewnKeyPoints[4].X = arrPoreczWewnKeyPoints[2].X;
            arrPoreczWewnKeyPoints[4].Y = arrPoreczWewnKeyPoints[2].Y;

            //**** WIELKOŚCI DO RYSOWANIA KLAWIATUREK ****
            for (int i = 0; i < 8; i++)
            {
                Podglad.arrKeyPoints_PoreczWewn[i].X = arrPoreczWewnKeyPoints[i].X;
                Podglad.arrKeyPoints_PoreczWewn[i].Y = arrPoreczWewnKeyPoints[i].Y;
            }
            //

            //********************* Maksymalny obrys rzutu **********************
            //To jest obrys, który otacza CAŁOŚĆ schodów. Zależnie czy są jakieś poręcze
            //czy policzki - ich zewnętrzne obrzysy są uwzględniane przy rysowaniu całego
            //maksymalnego obrysu.

            PointF[] arrShapeKeyPoints_MaxObrys = new PointF[8];

            if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // The overall outline widens the inner corner to the outermost visible inner part.
                // Point 0 takes the larger X of the stringer and rail bands, and point 1 the
                // larger Y. With both visible, the bare outline is not part of the comparison,
                // unlike the branches below.
                arrShapeKeyPoints_MaxObrys[0].X = arrPoliczekWewnKeyPoints[0].X > arrPoreczWewnKeyPoints[0].X ? arrPoliczekWewnKeyPoints[0].X : arrPoreczWewnKeyPoints[0].X;
                arrShapeKeyPoints_MaxObrys[0].Y = arrShapeKeyPoints[0].Y;

                arrShapeKeyPoints_MaxObrys[1].X = arrShapeKeyPoints_MaxObrys[0].X;
                arrShapeKeyPoints_MaxObrys[1].Y = arrPoliczekWewnKeyPoints[1].Y > arrPoreczWewnKeyPoints[1].Y ? arrPoliczekWewnKeyPoints[1].Y : arrPoreczWewnKeyPoints[1].Y;

                arrShapeKeyPoints_MaxObrys[2].X = arrShapeKeyPoints[2].X;
                // Point 2 keeps the bare end X; only its Y follows the widened inner edge.
                arrShapeKeyPoints_MaxObrys[2].Y = arrShapeKeyPoints_MaxObrys[1].Y;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                // With one inner part visible, its band is compared with the bare corner. So a
                // part lying wholly inside leaves the outline at the bare L.
                arrShapeKeyPoints_MaxObrys[0].X = arrPoreczWewnKeyPoints[0].X > arrShapeKeyPoints[0].X ? arrPoreczWewnKeyPoints[0].X : arrShapeKeyPoints[0].X;
                arrShapeKeyPoints_MaxObrys[0].Y = arrShapeKeyPoints[0].Y;

                arrShapeKeyPoints_MaxObrys[1].X = arrShapeKeyPoints_MaxObrys[0].X;
                arrShapeKeyPoints_MaxObrys[1].Y = arrPoreczWewnKeyPoints[1].Y > arrShapeKeyPoints[1].Y ? arrPoreczWewnKeyPoints[1].Y : arrShapeKeyPoints[1].Y;

                arrShapeKeyPoints_MaxObrys[2].X = arrShapeKeyPoints[2].X;
                arrShapeKeyPoints_MaxObrys[2].Y = arrShapeKeyPoints_MaxObrys[1].Y;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                arrShapeKeyPoints_MaxObrys[0].X = arrPoliczekWewnKeyPoints[0].X > arrShapeKeyPoints[0].X ? arrPoliczekWewnKeyPoints[0].X : arrShapeKeyPoints[0].X;
                arrShapeKeyPoints_MaxObrys[0].Y = arrShapeKeyPoints[0].Y;

                arrShapeKeyPoints_MaxObrys[1].X = arrShapeKeyPoints_MaxObrys[0].X;
                arrShapeKeyPoints_MaxObrys[1].Y = arrPoliczekWewnKeyPoints[1].Y > arrShapeKeyPoints[1].Y ? arrPoliczekWewnKeyPoints[1].Y : arrShapeKeyPoints[1].Y;

                arrShapeKeyPoints_MaxObrys[2].X = arrShapeKeyPoints[2].X;
                arrShapeKeyPoints_MaxObrys[2].Y = arrShapeKeyPoints_MaxObrys[1].Y;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                // With no inner parts, points 0 to 2 are the bare L.
                arrShapeKeyPoints_MaxObrys[0].X = arrShapeKeyPoints[0].X;
                arrShapeKeyPoints_MaxObrys[0].Y = arrShapeKeyPoints[0].Y;
                arrShapeKeyPoints_MaxObrys[1].X = arrShapeKeyPoints[1].X;
                arrShapeKeyPoints_MaxObrys[1].Y = arrShapeKeyPoints[1].Y;
                arrShapeKeyPoints_MaxObrys[2].X = arrShapeKeyPoints[2].X;
                arrShapeKeyPoints_MaxObrys[2].Y = arrShapeKeyPoints[2].Y;
            }
            //
            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                arrShapeKeyPoints_MaxObrys[5].X = arrShapeKeyPoints[2].X;
                // The outer side mirrors the inner one but takes the smaller values, because left
                // and up are outward there. 6.X is the leftmost band edge and 5.Y the topmost,
                // while 5.X and 7.Y stay at the bare ends.
                arrShapeKeyPoints_MaxObrys[5].Y = arrPoliczekZewnKeyPoints[5].Y < arrPoreczZewnKeyPoints[5].Y ? arrPoliczekZewnKeyPoints[5].Y : arrPoreczZewnKeyPoints[5].Y;

                arrShapeKeyPoints_MaxObrys[6].X = arrPoliczekZewnKeyPoints[6].X < arrPoreczZewnKeyPoints[6].X ? arrPoliczekZewnKeyPoints[6].X : arrPoreczZewnKeyPoints[6].X;
                arrShapeKeyPoints_MaxObrys[6].Y = arrShapeKeyPoints_MaxObrys[5].Y;

                arrShapeKeyPoints_MaxObrys[7].X = arrShapeKeyPoints_MaxObrys[6].X;
                arrShapeKeyPoints_MaxObrys[7].Y = arrShapeKeyPoints[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                arrShapeKeyPoints_MaxObrys[5].X = arrShapeKeyPoints[2].X;
                // With a single outer part, its band is compared with the bare outline, so the
                // corner only moves outward from it.
                arrShapeKeyPoints_MaxObrys[5].Y = arrShapeKeyPoints[5].Y < arrPoreczZewnKeyPoints[5].Y ? arrShapeKeyPoints[5].Y : arrPoreczZewnKeyPoints[5].Y;

                arrShapeKeyPoints_MaxObrys[6].X = arrShapeKeyPoints[6].X < arrPoreczZewnKeyPoints[6].X ? arrShapeKeyPoints[6].X : arrPoreczZewnKeyPoints[6].X;
                arrShapeKeyPoints_MaxObrys[6].Y = arrShapeKeyPoints_MaxObrys[5].Y;

                arrShapeKeyPoints_MaxObrys[7].X = arrShapeKeyPoints_MaxObrys[6].X;
                arrShapeKeyPoints_MaxObrys[7].Y = arrShapeKeyPoints[7].Y;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                arrShapeKeyPoints_MaxObrys[5].X = arrShapeKeyPoints[2].X;
                arrShapeKeyPoints_MaxObrys[5].Y = arrPoliczekZewnKeyPoints[5].Y < arrShapeKeyPoints[5].Y ? arrPoliczekZewnKeyPoints[5].Y : arrShapeKeyPoints[5].Y;

                arrShapeKeyPoints_MaxObrys[6].X = arrPoliczekZewnKeyPoints[6].X < arrShapeKeyPoints[6].X ? arrPoliczekZewnKeyPoints[6].X : arrShapeKeyPoints[6].X;
                arrShapeKeyPoints_MaxObrys[6].Y = arrShapeKeyPoints_MaxObrys[5].Y;

                arrShapeKeyPoints_MaxObrys[7].X = arrShapeKeyPoints_MaxObrys[6].X;
                arrShapeKeyPoints_MaxObrys[7].Y = arrShapeKeyPoints[7].Y;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // With no outer parts, points 5 to 7 are the bare L.
                arrShapeKeyPoints_MaxObrys[5].X = arrShapeKeyPoints[5].X;
                arrShapeKeyPoints_MaxObrys[5].Y = arrShapeKeyPoints[5].Y;
                arrShapeKeyPoints_MaxObrys[6].X = arrShapeKeyPoints[6].X;
                arrShapeKeyPoints_MaxObrys[6].Y = arrShapeKeyPoints[6].Y;
                arrShapeKeyPoints_MaxObrys[7].X = arrShapeKeyPoints[7].X;
                arrShapeKeyPoints_MaxObrys[7].Y = arrShapeKeyPoints[7].Y;
            }
            //
            arrShapeKeyPoints_MaxObrys[3].X = arrShapeKeyPoints_MaxObrys[2].X;
            // Points 3 and 4 copy 2 only here, once both sides have fixed point 2.
            arrShapeKeyPoints_MaxObrys[3].Y = arrShapeKeyPoints_MaxObrys[2].Y;
            //
            arrShapeKeyPoints_MaxObrys[4].X = arrShapeKeyPoints_MaxObrys[2].X;
            arrShapeKeyPoints_MaxObrys[4].Y = arrShapeKeyPoints_MaxObrys[2].Y;
            //

            //**** WIELKOŚCI DO RYSOWANIA KLAWIATUREK ****
            for (int i = 0; i < 8; i++)
            {
                Podglad.arrKeyPoints_MaxObrys[i].X = arrShapeKeyPoints_MaxObrys[i].X;
                // Podglad.arrKeyPoints_MaxObrys is the copy that the region paths, section-line
                // code and label anchors below read.
                Podglad.arrKeyPoints_MaxObrys[i].Y = arrShapeKeyPoints_MaxObrys[i].Y;
            }

            //****************** Największy wymiarowany obrys rzutu *****************
            //To jest obrys do celów wymiarowania. Zmieni się, ponieważ zobacz kod poniżej.
            //
            PointF[] arrShapeKeyPoints_MaxObrysWymiar = new PointF[8];

            //Kopiuję
            for (int i = 0; i < 8; i++)
            {
                // The dimensioning outline starts equal to the overall outline, and then only its
                // end points are moved.
                arrShapeKeyPoints_MaxObrysWymiar[i].X = arrShapeKeyPoints_MaxObrys[i].X;
                arrShapeKeyPoints_MaxObrysWymiar[i].Y = arrShapeKeyPoints_MaxObrys[i].Y;
            }

            //
            if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // The ends are extended by the parts' overhangs. 0.Y takes the lower band end and
                // 2.X the farther band end of the visible inner parts.
                arrShapeKeyPoints_MaxObrysWymiar[0].Y = arrPoliczekWewnKeyPoints[0].Y > arrPoreczWewnKeyPoints[0].Y ? arrPoliczekWewnKeyPoints[0].Y : arrPoreczWewnKeyPoints[0].Y;
                arrShapeKeyPoints_MaxObrysWymiar[2].X = arrPoliczekWewnKeyPoints[2].X > arrPoreczWewnKeyPoints[2].X ? arrPoliczekWewnKeyPoints[2].X : arrPoreczWewnKeyPoints[2].X;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                // With only the rail visible, its band ends are taken as they are; the check below
                // stops them from moving the outline inward.
                arrShapeKeyPoints_MaxObrysWymiar[0].Y = arrPoreczWewnKeyPoints[0].Y;
                arrShapeKeyPoints_MaxObrysWymiar[2].X = arrPoreczWewnKeyPoints[2].X;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                arrShapeKeyPoints_MaxObrysWymiar[0].Y = arrPoliczekWewnKeyPoints[0].Y;
                arrShapeKeyPoints_MaxObrysWymiar[2].X = arrPoliczekWewnKeyPoints[2].X;
            }
            //Tutaj chodzi o to, że gdyby nie był narysowany żaden policzek ani poręcz lewy to
            //wtedy żaden z tych dwóch współrzędnych IF-ów by mnie nie obowiązywał. Dlatego
            //wykonuję poniżej kod.

            if (arrShapeKeyPoints_MaxObrysWymiar[0].Y < arrShapeKeyPoints_MaxObrys[0].Y)
            {
                // When a visible part ends short of the outline, these checks keep the outline
                // value. So 0.Y and 2.X are never less than their overall-outline values.
                arrShapeKeyPoints_MaxObrysWymiar[0].Y = arrShapeKeyPoints_MaxObrys[0].Y;
            }

            if (arrShapeKeyPoints_MaxObrysWymiar[2].X < arrShapeKeyPoints_MaxObrys[2].X)
            {
                arrShapeKeyPoints_MaxObrysWymiar[2].X = arrShapeKeyPoints_MaxObrys[2].X;
            }

            //
            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                arrShapeKeyPoints_MaxObrysWymiar[5].X = arrPoliczekZewnKeyPoints[5].X > arrPoreczZewnKeyPoints[5].X ? arrPoliczekZewnKeyPoints[5].X : arrPoreczZewnKeyPoints[5].X;
                // The outer ends follow the same rule: 5.X takes the farther top end and 7.Y the
                // lower bottom end of the visible outer bands.
                arrShapeKeyPoints_MaxObrysWymiar[7].Y = arrPoliczekZewnKeyPoints[7].Y > arrPoreczZewnKeyPoints[7].Y ? arrPoliczekZewnKeyPoints[7].Y : arrPoreczZewnKeyPoints[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                arrShapeKeyPoints_MaxObrysWymiar[5].X = arrPoreczZewnKeyPoints[5].X;
                arrShapeKeyPoints_MaxObrysWymiar[7].Y = arrPoreczZewnKeyPoints[7].Y;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                arrShapeKeyPoints_MaxObrysWymiar[5].X = arrPoliczekZewnKeyPoints[5].X;
                arrShapeKeyPoints_MaxObrysWymiar[7].Y = arrPoliczekZewnKeyPoints[7].Y;
            }

            //
            if (arrShapeKeyPoints_MaxObrysWymiar[5].X < arrShapeKeyPoints_MaxObrys[5].X)
            {
                // Clamped the same way, so 5.X and 7.Y are at least their overall-outline values.
                arrShapeKeyPoints_MaxObrysWymiar[5].X = arrShapeKeyPoints_MaxObrys[5].X;
            }

            if (arrShapeKeyPoints_MaxObrysWymiar[7].Y < arrShapeKeyPoints_MaxObrys[7].Y)
            {
                arrShapeKeyPoints_MaxObrysWymiar[7].Y = arrShapeKeyPoints_MaxObrys[7].Y;
            }
            //
            //Uzupełnienie i inicjacja

            arrShapeKeyPoints_MaxObrysWymiar[3].X = arrShapeKeyPoints_MaxObrysWymiar[2].X;
            // Points 3 and 4 copy point 2, which may have moved.
            arrShapeKeyPoints_MaxObrysWymiar[3].Y = arrShapeKeyPoints_MaxObrysWymiar[2].Y;
            //

            arrShapeKeyPoints_MaxObrysWymiar[4].X = arrShapeKeyPoints_MaxObrysWymiar[2].X;
            arrShapeKeyPoints_MaxObrysWymiar[4].Y = arrShapeKeyPoints_MaxObrysWymiar[2].Y;

            //**** WIELKOŚCI DO RYSOWANIA KLAWIATUREK ****
            for (int i = 0; i < 8; i++)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[i].X = arrShapeKeyPoints_MaxObrysWymiar[i].X;
                // Published as Podglad.arrKeyPoints_MaxObrysWymiar; the dotted far-side outline
                // for TylkoPonizej is drawn from this array.
                Podglad.arrKeyPoints_MaxObrysWymiar[i].Y = arrShapeKeyPoints_MaxObrysWymiar[i].Y;
            }

            //Ten obrzyr jest używany do liczenia powierzchni.
            //Obliczam powierzchnie (w metrach kwadratowych) pokryte przez schody.
            float fSurface_Piece1 = (arrShapeKeyPoints_MaxObrysWymiar[0].X - arrShapeKeyPoints_MaxObrysWymiar[7].X) / ANG_DoSkalo *
                                    ((arrShapeKeyPoints_MaxObrysWymiar[0].Y - arrShapeKeyPoints_MaxObrysWymiar[6].Y) / ANG_DoSkalo);

            // The plan area is taken as two rectangles meeting at x = 1.X, each side turned back
            // into model units by dividing by the scale. Piece1 and Piece2 are the leg before the
            // landing measured to the inner or outer bottom end. Piece3 and Piece4 are the leg
            // after it, measured to the inner or outer far end.
            float fSurface_Piece2 = (arrShapeKeyPoints_MaxObrysWymiar[0].X - arrShapeKeyPoints_MaxObrysWymiar[7].X) / ANG_DoSkalo *
                                    ((arrShapeKeyPoints_MaxObrysWymiar[7].Y - arrShapeKeyPoints_MaxObrysWymiar[6].Y) / ANG_DoSkalo);

            float fSurface_Piece3 = (arrShapeKeyPoints_MaxObrysWymiar[2].X - arrShapeKeyPoints_MaxObrysWymiar[1].X) / ANG_DoSkalo *
                                    ((arrShapeKeyPoints_MaxObrysWymiar[1].Y - arrShapeKeyPoints_MaxObrysWymiar[6].Y) / ANG_DoSkalo);

            float fSurface_Piece4 = (arrShapeKeyPoints_MaxObrysWymiar[5].X - arrShapeKeyPoints_MaxObrysWymiar[1].X) / ANG_DoSkalo *
                                    ((arrShapeKeyPoints_MaxObrysWymiar[1].Y - arrShapeKeyPoints_MaxObrysWymiar[6].Y) / ANG_DoSkalo);

            // Taking the larger piece for each leg counts the longer of the two end extensions.
            // For example, width 100 with lengths 300 and 290 gives Side1 = 30000.
            float fSurface_Side1 = fSurface_Piece1 > fSurface_Piece2 ? fSurface_Piece1 : fSurface_Piece2;
            float fSurface_Side2 = fSurface_Piece3 > fSurface_Piece4 ? fSurface_Piece3 : fSurface_Piece4;

            // For example, Side1 30000 plus Side2 20000 gives 50000, which is stored as
            // PolePowierzchni 5 after the division by 10000.
            float fSurface100 = fSurface_Side1 + fSurface_Side2;

            //*** POLE POWIERZCHNI***
            //Po zakończeniu obliczeń powierzchnia zostanie przekazana do sprawdzenia dla Kwalifikatora Schodów.
            PolePowierzchni = fSurface100 / 10000;

            //OBSZAR - powierzchnia.
            //Obszar 1 
            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].Reset();
            // Region 0 is the leg before the landing (overall points 0, 1, 6, 7) and region 1 the
            // leg after it (1, 2, 5, 6), both in pixels. Each path is reset first so repeated
            // calls do not pile up figures.
            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].AddLines(new PointF[] { Podglad.arrKeyPoints_MaxObrys[0],
                                                                                Podglad.arrKeyPoints_MaxObrys[1],
                                                                                Podglad.arrKeyPoints_MaxObrys[6],
                                                                                Podglad.arrKeyPoints_MaxObrys[7]  });
            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].CloseFigure();

            //Obszar 2
            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].Reset();

            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].AddLines(new PointF[] { Podglad.arrKeyPoints_MaxObrys[1],
                                                                                Podglad.arrKeyPoints_MaxObrys[2],
                                                                                Podglad.arrKeyPoints_MaxObrys[5],
                                                                                Podglad.arrKeyPoints_MaxObrys[6] });
            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].CloseFigure();

            //
            Podglad.arrPaths_ObszarMarkeraLPrzekr[2].Reset();
            // This two-entry pattern becomes the DashPattern of the pen for the dotted
            // TylkoPonizej outline.
            float[] fArrWzorLinii = new float[2];

            //Rysuję dodatkowe elementy konstrukcji jak np. linie przekroju itp. czyli te elementy, które zależą od
            //globalnego punktu zerowego.
            //linia (podgląd) przekroju pionowego
            if (LiniePrzekroju.Pokaz)
            {
                // These are local paths for the current section line. gpPonizejKlip and
                // gpPowyzejKlip are in pixels and limit which part of the plan each drawing pass
                // may touch.
                GraphicsPath gpBiegu = new GraphicsPath();
                GraphicsPath gpPowyzejKlip = new GraphicsPath();
                GraphicsPath gpPonizejKlip = new GraphicsPath();
                float fDl = 0;
                float fOdstepPktuBazowego = 0;
                float fAngleForArrow;
                float fObrotYStopnia = 0;
                float fObrotYStopnia1 = 0;
                float fObrotYStopnia2 = 0;

                //Jeżeli właściwość Pokaz jest równa true to zainicjuj w pierwszym przypadku tablicę arrLineKeyPointsLP[0]
                //i wyrysuj linię przekroju.
                AktualizujLiniePrzekroju();

                // Each case places four points: 0-1 is the first cut line and 2-3 the second,
                // OdstepMiedzyLiniami further on. The clip regions lie on the outer sides of the
                // two lines.
                switch (LiniePrzekroju.PolozenieWgBiegu)
                {
                    //******** ŚRODKOWE ********
                    case enPolozenieLPrzekr.Srodkowe:
                        {
                            fOdstepPktuBazowego = LiniePrzekroju.OdstepPktuBazowego * ANG_DoSkalo;

                            //1 punkt
                            LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[1].X + fOdstepPktuBazowego - LiniePrzekroju.OdstepMiedzyLiniami / 2 * ANG_DoSkalo;
                            LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;

                            //2 punkt: kąt linii przekroju
                            fDl = (Podglad.arrKeyPoints_MaxObrys[6].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180F);
                            // fDl tilts the line by KatLiniiWrzucie degrees over the leg height.
                            // Since 6.Y is above 1.Y, the height is negative: 200 pixels at 10
                            // degrees gives about -200 * 0.176 = -35, moving point 1 left by 35.
                            LiniePrzekroju.arrKeyPoints[1].X = LiniePrzekroju.arrKeyPoints[0].X + fDl;
                            LiniePrzekroju.arrKeyPoints[1].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;

                            //3 punkt
                            LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami * ANG_DoSkalo;
                            // The second line is the first shifted right by the scaled gap, so
                            // both stay parallel.
                            LiniePrzekroju.arrKeyPoints[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;

                            //4 punkt
                            LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X + LiniePrzekroju.OdstepMiedzyLiniami * ANG_DoSkalo;
                            LiniePrzekroju.arrKeyPoints[3].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;

                            // If the second line would end past the far end of the overall
                            // outline, this branch only replaces the angle. The room between line
                            // point 2 and the end, over the leg height, goes to
                            // ZnajdzKatTangensa_Do45, and the negated result is stored in
                            // KatLiniiWrzucie for the next fDl.
                            if (LiniePrzekroju.arrKeyPoints[3].X > Podglad.arrKeyPoints_MaxObrys[2].X)
                            {
                                fAngleForArrow = (Podglad.arrKeyPoints_MaxObrys[2].X - LiniePrzekroju.arrKeyPoints[2].X) / (Podglad.arrKeyPoints_MaxObrys[2].Y - Podglad.arrKeyPoints_MaxObrys[5].Y);

                                //wyznaczam kąt obrotu elementu ARROW.
                                fObrotYStopnia = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(fAngleForArrow);

                                LiniePrzekroju.KatLiniiWrzucie = -fObrotYStopnia;
                            }
                            else
                            {
                                gpBiegu.Reset();
                                gpBiegu.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
                                gpBiegu.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
                                gpBiegu.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
                                gpBiegu.CloseFigure();

                                gpWewnatrzLP.Reset();
                                // gpWewnatrzLP is built in model units with Y negated (pixel value
                                // divided by the scale, then sign flipped). It is widened by 5
                                // units around the band between the two lines.
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / ANG_DoSkalo - 5F, -(LiniePrzekroju.arrKeyPoints[0].Y / ANG_DoSkalo), LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo - 5F, -(LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo - 5F, -(LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo), LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo - 5F, -(LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo - 5F));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo - 5F, -(LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo + 5F), LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo - 5F));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo - 5F), LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo), LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo), LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo + 5F));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo + 5F), LiniePrzekroju.arrKeyPoints[0].X / ANG_DoSkalo - 5F, -(LiniePrzekroju.arrKeyPoints[0].Y / ANG_DoSkalo + 5F));
                                gpWewnatrzLP.CloseFigure();

                                //***************** Ta obszar widoczny ******
                                gpPonizejKlip.Reset();
                                // This is the pixel region on the near side of the first line:
                                // from the line up to the top edge, across to x = 0, down to the
                                // bottom edge and back to half a gap past point 0.
                                gpPonizejKlip.AddLines(new PointF[] {LiniePrzekroju.arrKeyPoints[0],
                                                                    LiniePrzekroju.arrKeyPoints[1],
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[1].X, 0),
                                                                    new PointF(0, 0),
                                                                    new PointF(0, iDrawingAreaHeight),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami / 2 * ANG_DoSkalo, iDrawingAreaHeight),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami / 2 * ANG_DoSkalo, LiniePrzekroju.arrKeyPoints[0].Y) });
                                gpPonizejKlip.CloseFigure();

                                gpPonizejLP.Reset();
                                // The same near-side region in model units with Y negated, shifted
                                // by half the gap to the line's centre.
                                gpPonizejLP.AddLines(new PointF[] {new PointF(LiniePrzekroju.arrKeyPoints[0].X / ANG_DoSkalo + LiniePrzekroju.OdstepMiedzyLiniami / 2, -LiniePrzekroju.arrKeyPoints[0].Y / ANG_DoSkalo),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo + LiniePrzekroju.OdstepMiedzyLiniami / 2, -LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo + LiniePrzekroju.OdstepMiedzyLiniami / 2, 0),
                                                                    new PointF(0, 0),
                                                                    new PointF(0, -iDrawingAreaHeight / ANG_DoSkalo),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[0].X / ANG_DoSkalo + LiniePrzekroju.OdstepMiedzyLiniami / 2, -iDrawingAreaHeight / ANG_DoSkalo) });
                                gpPonizejLP.CloseFigure();

                                //***************** Ta obszar widoczny ******
                                gpPowyzejKlip.Reset();
                                // This is the pixel region beyond the second line, from it to the
                                // right and bottom edges of the drawing area.
                                gpPowyzejKlip.AddLines(new PointF[] {LiniePrzekroju.arrKeyPoints[3],
                                                                    LiniePrzekroju.arrKeyPoints[2],
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[2].X - LiniePrzekroju.OdstepMiedzyLiniami / 2 * ANG_DoSkalo, LiniePrzekroju.arrKeyPoints[2].Y),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[2].X - LiniePrzekroju.OdstepMiedzyLiniami / 2 * ANG_DoSkalo, iDrawingAreaHeight),
                                                                    new PointF(iDrawingAreaWidth, iDrawingAreaHeight),
                                                                    new PointF(iDrawingAreaWidth, 0),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[3].X, 0) });
                                gpPowyzejKlip.CloseFigure();

                                gpPowyzejLP.Reset();
                                // The model-unit counterpart of the far-side region, again with Y
                                // negated.
                                gpPowyzejLP.AddLines(new PointF[] {new PointF(LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo - LiniePrzekroju.OdstepMiedzyLiniami / 2, -LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo - LiniePrzekroju.OdstepMiedzyLiniami / 2, -LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo - LiniePrzekroju.OdstepMiedzyLiniami / 2, -iDrawingAreaHeight / ANG_DoSkalo),
                                                                    new PointF(iDrawingAreaWidth / ANG_DoSkalo, -iDrawingAreaHeight / ANG_DoSkalo),
                                                                    new PointF(iDrawingAreaWidth / ANG_DoSkalo, 0),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo - LiniePrzekroju.OdstepMiedzyLiniami / 2, 0) });
                                gpPowyzejLP.CloseFigure();
                            }

                            LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Srodkowe);
                            LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Srodkowe);
                            break;
                        }
                    //******** DOLNE ********
                    case enPolozenieLPrzekr.Dolne:
                        {
                            fOdstepPktuBazowego = LiniePrzekroju.OdstepPktuBazowego * ANG_DoSkalo;

                            //1 punkt
                            LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[0].X;
                            // The bottom cut crosses the leg before the landing from overall point
                            // 0 to 7. Point 0 is raised by the base-point offset and lowered by
                            // half the gap.
                            LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[0].Y - fOdstepPktuBazowego + LiniePrzekroju.OdstepMiedzyLiniami / 2 * ANG_DoSkalo;

                            // Here the tilt is measured over the leg width 0.X - 7.X, which is
                            // positive, so a positive angle puts point 1 lower than point 0. A
                            // width of 200 at 10 degrees gives about +35 pixels.
                            fDl = (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180F);
                            LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[7].X;
                            LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y + fDl;

                            //3 punkt
                            LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
                            // Points 2 and 3 are the first line moved up by the scaled gap, so the
                            // pair straddles the base offset.
                            LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y - (LiniePrzekroju.OdstepMiedzyLiniami  * ANG_DoSkalo);

                            //4 punkt
                            LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
                            LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y - (LiniePrzekroju.OdstepMiedzyLiniami * ANG_DoSkalo);

                            // If point 1 would fall below the bottom of the overall outline, only
                            // the angle is recomputed, from the room between the outline's 7.Y and
                            // point 0 over the width. It is stored without negation because this
                            // tilt runs the other way.
                            if (LiniePrzekroju.arrKeyPoints[1].Y > Podglad.arrKeyPoints_MaxObrys[0].Y)
                            {
                                fAngleForArrow = (Podglad.arrKeyPoints_MaxObrys[7].Y - LiniePrzekroju.arrKeyPoints[0].Y) / (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X);

                                //wyznaczam kąt obrotu elementu ARROW.
                                fObrotYStopnia1 = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(fAngleForArrow);

                                LiniePrzekroju.KatLiniiWrzucie = fObrotYStopnia1;
                            }
                            else
                            {
                                gpBiegu.Reset();
                                gpBiegu.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
                                gpBiegu.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
                                gpBiegu.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
                                gpBiegu.CloseFigure();

                                gpWewnatrzLP.Reset();
                                // This is the model-unit band around both lines with 5-unit
                                // margins and Y negated, as in the middle case but widened
                                // vertically.
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[0].Y / ANG_DoSkalo + 5F), LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo + 5F));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo + 5F), LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo - 5F, -(LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo + 5F));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo - 5F, -(LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo + 5F), LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo - 5F, -(LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo - 5F));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo - 5F, -(LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo - 5F), LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo - 5F));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo - 5F), LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo - 5F));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo - 5F), LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo - 5F));
                                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo - 5F), LiniePrzekroju.arrKeyPoints[0].X / ANG_DoSkalo + 5F, -(LiniePrzekroju.arrKeyPoints[0].Y / ANG_DoSkalo + 5F));
                                gpWewnatrzLP.CloseFigure();

                                //***************** Ta obszar widoczny ******
                                gpPonizejKlip.Reset();
                                gpPonizejKlip.AddLines(new PointF[] {LiniePrzekroju.arrKeyPoints[0],
                                                                    LiniePrzekroju.arrKeyPoints[1],
                                                                    new PointF(0, LiniePrzekroju.arrKeyPoints[1].Y),
                                                                    new PointF(0, iDrawingAreaHeight),
                                                                    new PointF(iDrawingAreaWidth, iDrawingAreaHeight),
                                                                    new PointF(iDrawingAreaWidth, LiniePrzekroju.arrKeyPoints[0].Y) });
                                gpPonizejKlip.CloseFigure();

                                gpPonizejLP.Reset();
                                gpPonizejLP.AddLines(new PointF[] {new PointF(LiniePrzekroju.arrKeyPoints[0].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[0].Y / ANG_DoSkalo - LiniePrzekroju.OdstepMiedzyLiniami / 2)),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[1].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo - LiniePrzekroju.OdstepMiedzyLiniami / 2)),
                                                                    new PointF(0, -(LiniePrzekroju.arrKeyPoints[1].Y / ANG_DoSkalo - LiniePrzekroju.OdstepMiedzyLiniami / 2)),
                                                                    new PointF(0, -iDrawingAreaHeight / ANG_DoSkalo),
                                                                    new PointF(iDrawingAreaWidth / ANG_DoSkalo, -iDrawingAreaHeight / ANG_DoSkalo),
                                                                    new PointF(iDrawingAreaWidth / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[0].Y / ANG_DoSkalo - LiniePrzekroju.OdstepMiedzyLiniami / 2)) });
                                gpPonizejLP.CloseFigure();

                                //***************** Ta obszar widoczny ******
                                gpPowyzejKlip.Reset();
                                gpPowyzejKlip.AddLines(new PointF[] {LiniePrzekroju.arrKeyPoints[3],
                                                                    LiniePrzekroju.arrKeyPoints[2],
                                                                    new PointF(iDrawingAreaWidth, LiniePrzekroju.arrKeyPoints[2].Y),
                                                                    new PointF(iDrawingAreaWidth, 0),
                                                                    new PointF(0, 0),
                                                                    new PointF(0, LiniePrzekroju.arrKeyPoints[3].Y) });
                                gpPowyzejKlip.CloseFigure();

                                gpPowyzejLP.Reset();
                                gpPowyzejLP.AddLines(new PointF[] {new PointF(LiniePrzekroju.arrKeyPoints[3].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo + LiniePrzekroju.OdstepMiedzyLiniami / 2)),
                                                                    new PointF(LiniePrzekroju.arrKeyPoints[2].X / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo + LiniePrzekroju.OdstepMiedzyLiniami / 2)),
                                                                    new PointF(iDrawingAreaWidth / ANG_DoSkalo, -(LiniePrzekroju.arrKeyPoints[2].Y / ANG_DoSkalo + LiniePrzekroju.OdstepMiedzyLiniami / 2)),
                                                                    new PointF(iDrawingAreaWidth / ANG_DoSkalo, 0),
                                                                    new PointF(0, 0),
                                                                    new PointF(0, -(LiniePrzekroju.arrKeyPoints[3].Y / ANG_DoSkalo + LiniePrzekroju.OdstepMiedzyLiniami / 2)) });
                                gpPowyzejLP.CloseFigure();
                            }

                            LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);
                            LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);
                            break;
                        }
                //******** GÓRNE ********
                case enPolozenieLPrzekr.Gorne:
                    {
                        fOdstepPktuBazowego = LiniePrzekroju.OdstepPktuBazowego * ANG_DoSkalo;

                        // The top cut is anchored at overall points 3 and 4, at the far end of the
                        // leg after the landing. Its points mirror the bottom case with the
                        // vertical signs reversed.
                        LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[3].X;

                        if (Podglad.arrKeyPoints_MaxObrys[2].Y < Podglad.arrKeyPoints_MaxObrys[3].Y)
                        {
                            // The start height is taken from the higher of overall points 2 and 3,
                            // that is the smaller Y.
                            LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[2].Y + fOdstepPktuBazowego - LiniePrzekroju.OdstepMiedzyLiniami / 2 * ANG_DoSkalo;
                        }
                        else
                        {
                            LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[3].Y + fOdstepPktuBazowego - LiniePrzekroju.OdstepMiedzyLiniami / 2 * ANG_DoSkalo;
                        }
                        fDl = (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180F);

                        //
                        LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[4].X;
                        LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y - fDl;

                        //3 punkt
                        LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
                        LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y + (LiniePrzekroju.OdstepMiedzyLiniami * ANG_DoSkalo);

                        //4 punkt
                        LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
                        LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y + (LiniePrzekroju.OdstepMiedzyLiniami * ANG_DoSkalo);

                        // If point 3 ends below overall point 4, only the angle is recomputed, as
                        // in the other cases, and stored negated.
                        if (LiniePrzekroju.arrKeyPoints[3].Y > Podglad.arrKeyPoints_MaxObrys[4].Y)
                        {
                            fAngleForArrow = (Podglad.arrKeyPoints_MaxObrys[4].Y - LiniePrzekroju.arrKeyPoints[2].Y) / (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X);

                            //wyznaczam kąt obrotu elementu ARROW.
                            fObrotYStopnia2 = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(fAngleForArrow);

                            LiniePrzekroju.KatLiniiWrzucie = -fObrotYStopnia2;
                        }
                        else
                        {
                            gpBiegu.Reset();
                            gpBiegu.AddLines(LiniePrzekroju.arrKeyPoints);

                            //***************** Ta obszar widoczny ******
                            gpPonizejKlip.Reset();
                            // The clip regions here are split at half the drawing width instead of
                            // running to the far edges.
                            gpPonizejKlip.AddLines(new PointF[] {LiniePrzekroju.arrKeyPoints[0],
                                                                LiniePrzekroju.arrKeyPoints[1],
                                                                new PointF(iDrawingAreaWidth, LiniePrzekroju.arrKeyPoints[1].Y),
                                                                new PointF(iDrawingAreaWidth, 0),
                                                                new PointF(0, 0),
                                                                new PointF(0, iDrawingAreaHeight),
                                                                new PointF(iDrawingAreaWidth / 2F, iDrawingAreaHeight),
                                                                new PointF(iDrawingAreaWidth / 2F, LiniePrzekroju.arrKeyPoints[0].Y) });
                            gpPonizejKlip.CloseFigure();

                            //***************** Ta obszar widoczny ******
                            gpPowyzejKlip.Reset();
                            gpPowyzejKlip.AddLines(new PointF[] {LiniePrzekroju.arrKeyPoints[3],
                                                                LiniePrzekroju.arrKeyPoints[2],
                                                                new PointF(iDrawingAreaWidth / 2F, LiniePrzekroju.arrKeyPoints[2].Y),
                                                                new PointF(iDrawingAreaWidth / 2F, iDrawingAreaHeight),
                                                                new PointF(iDrawingAreaWidth, iDrawingAreaHeight),
                                                                new PointF(iDrawingAreaWidth, LiniePrzekroju.arrKeyPoints[3].Y) });
                            gpPowyzejKlip.CloseFigure();

                        }

                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Gorne);
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Gorne);
                        break;
                    }
                }

                // The first cut line is drawn before any clip is set, so the clip regions never
                // hide it.
                g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);

                #region TYP - TYLKO PONIŻEJ
                //PRZYPADEK PIERWSZY:
                //Rysuję wszystko co przed linią przekroju (w tym i ją) czyli część PONIŻEJ tej linii.
                g.SetClip(gpPonizejKlip);

                fArrWzorLinii[0] = 10F;
                fArrWzorLinii[1] = 0F;
                // In this first pass the whole construction is drawn under gpPonizejKlip, so only
                // the near side of the cut appears. ResetClip afterwards keeps the far-side pass
                // and the labels from being limited by this region.
                RysujRzut_L_ZeSpocznikiem_Konstrukcja(recDrawingRectangle, g, ANG_DoSkalo, DashStyle.Solid, arrShapeKeyPoints, arrPoliczkiOsKeyPoints, arrPoliczekZewnKeyPoints,
                                            arrPoliczekWewnKeyPoints, arrPoreczeOsKeyPoints, arrPoreczZewnKeyPoints, arrPoreczWewnKeyPoints);
                g.ResetClip();

                // The far side depends on Typ. TylkoPonizej draws only a dotted outline,
                // PowyzejPonizejTakSamo draws a second full pass, and any other Typ leaves the far
                // side empty.
                switch (LiniePrzekroju.Typ)
                {
                    case enTypPrzekroju.TylkoPonizej:
                        //PRZYPADEK DRUGI:
                        //Część ZA linią przekroju rysuję tylko jako przerywany obrys.
                        g.SetClip(gpPowyzejKlip);

                        // One unit on and five off gives a dotted line; GDI+ counts dash lengths
                        // in multiples of the pen width.
                        fArrWzorLinii[0] = 1F;
                        fArrWzorLinii[1] = 5F;

                        GraphicsPath myPath = new GraphicsPath();
                        // The dotted shape traces the dimensioning outline from point 0 to point
                        // 7, so it includes the parts' end overhangs.
                        myPath.AddLines(Podglad.arrKeyPoints_MaxObrysWymiar);

                        Pen myPen = new Pen(Podglad.KolorUzytk.Stopnie);
                        myPen.DashPattern = fArrWzorLinii;

                        g.DrawPath(myPen, myPath);

                        // The clip is reset before the labels so the text is not limited to the
                        // far side.
                        g.ResetClip();

                        break;

                    case enTypPrzekroju.PowyzejPonizejTakSamo:
                        //linia (podgląd) przekroju poziomego
                        g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[2], LiniePrzekroju.arrKeyPoints[3]);

                        // The second cut line is drawn only for this type, where the far side is
                        // shown in full.
                        g.SetClip(gpPowyzejKlip);

                        fArrWzorLinii[0] = 10F;
                        fArrWzorLinii[1] = 0F;
                        // The second pass uses the same arguments as the first, now limited to
                        // gpPowyzejKlip; any change to one call must be made to the other.
                        RysujRzut_L_ZeSpocznikiem_Konstrukcja(recDrawingRectangle, g, ANG_DoSkalo, DashStyle.Solid, arrShapeKeyPoints, arrPoliczkiOsKeyPoints, arrPoliczekZewnKeyPoints,
                                                arrPoliczekWewnKeyPoints, arrPoreczeOsKeyPoints, arrPoreczZewnKeyPoints, arrPoreczWewnKeyPoints);
                        g.ResetClip();

                        break;
                }
                #endregion
            }

            else //jeżeli linia przekroju pionowego jest wyłączona to rysuję jak zwykle.
            {
                //Normalna operacja, którą wykonuję kiedy linia przekroju jest invisible.
                fArrWzorLinii[0] = 10F;
                fArrWzorLinii[1] = 0F;

                // This is the same call as the clipped passes, so its arguments must stay in step
                // with them.
                RysujRzut_L_ZeSpocznikiem_Konstrukcja(recDrawingRectangle, g, ANG_DoSkalo, DashStyle.Solid, 
                    arrShapeKeyPoints, arrPoliczkiOsKeyPoints, arrPoliczekZewnKeyPoints, 
                    arrPoliczekWewnKeyPoints, arrPoreczeOsKeyPoints, arrPoreczZewnKeyPoints, 
                    arrPoreczWewnKeyPoints);
            }

            #region DESC PLANNING

            //*** RYSOWANIE OPISU SCHODÓW NA PODGLĄDZIE ***
            if (Opis.Pokaz)
            {

                //Obliczenia potrzebne do Opisu schodów
                int iStepsNr_Lower = ((Bieg2D)Biegi[0]).LiczbaStopni;
                // The label describes Biegi[0] only: its step count, step Wysokosc and step
                // Szerokosc, whichever leg the label is placed on.
                float fLowerTreadHeight = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
                float fLowerFloorWidth = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;

                //Wielkość czcionki
                float em2 = this.Opis.Etykieta.WysCzcionki * ANG_DoSkalo * (Podglad.SkalaOdniesienia * 0.1F);
                Font drawFont2;
                FontFamily fntFam;
                FontFamily fntFam2;

                if (Opis.Etykieta.KatKursywyCzcionki != 90) //standard = pochylenie 75 stopni zamiast 90
                {
                    fntFam = new FontFamily(this.Podglad.CzcionkaOpisu);

                    if (fntFam.IsStyleAvailable(FontStyle.Italic))
                    {
                        drawFont2 = new Font(this.Podglad.CzcionkaOpisu, em2, System.Drawing.FontStyle.Italic);
                    }
                    else if (fntFam.IsStyleAvailable(FontStyle.Regular))
                    {
                        drawFont2 = new Font(this.Podglad.CzcionkaOpisu, em2, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        drawFont2 = new Font(this.Podglad.CzcionkaOpisu, em2, System.Drawing.FontStyle.Bold);
                    }
                }
                else
                {
                    fntFam2 = new FontFamily(this.Podglad.CzcionkaOpisu);

                    if (fntFam2.IsStyleAvailable(FontStyle.Regular))
                    {
                        drawFont2 = new Font(this.Podglad.CzcionkaOpisu, em2, System.Drawing.FontStyle.Regular);
                    }
                    else if (fntFam2.IsStyleAvailable(FontStyle.Bold))
                    {
                        drawFont2 = new Font(this.Podglad.CzcionkaOpisu, em2, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        drawFont2 = new Font(this.Podglad.CzcionkaOpisu, em2, System.Drawing.FontStyle.Italic);
                    }
                }

                drawFont2 = Opis.Etykieta.Czcionka;

                // The brush and format are created on each call. Both alignments start centred, so
                // a string is centred on the translated origin until a branch changes
                // LineAlignment.
                SolidBrush drawBrush2 = new SolidBrush(Podglad.KolorUzytk.Opis);
                StringFormat drawFormat2 = new StringFormat();

                //
                drawFormat2.Alignment = StringAlignment.Center;
                drawFormat2.LineAlignment = StringAlignment.Center;

                PointF ptMaxNarozKlawiat = new PointF(0, 0);

                // The reference text is used only for its measured height with the label font.
                SizeF szStrInfo = new SizeF(g.MeasureString("123", drawFont2));

                float fCellAscent = (float)drawFont2.FontFamily.GetCellAscent(drawFont2.Style) / (float)drawFont2.FontFamily.GetLineSpacing(drawFont2.Style);

                // fStrLevel is the share of the line height below the ascent. For example, ascent
                // / line spacing 0.8 and a height of 20 give (1 - 0.8) * 20 = 4 pixels; the
                // run-line placements nudge rows by multiples of this.
                float fStrLevel = (1 - fCellAscent) * szStrInfo.Height;

                //Opis
                string szDopisek = "";
                string szDopisekA2 = "";
                string szFormatText1 = "";
                string szFormatText2 = "";

                // Decimal places for the step height: 0 and 1 map to F0 and F1, and every other
                // value, including negatives, maps to F2.
                if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 0)
                {
                    szFormatText1 = "{0:F0}";
                }
                else if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 1)
                {
                    szFormatText1 = "{0:F1}";
                }
                else
                {
                    szFormatText1 = "{0:F2}";
                }

                // The step width uses the same mapping from its own setting.
                if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 0)
                {
                    szFormatText2 = "{0:F0}";
                }
                else if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 1)
                {
                    szFormatText2 = "{0:F1}";
                }
                else
                {
                    szFormatText2 = "{0:F2}";
                }

                //
                //Zrotowanie tekstu danego charakteru.
                switch (Opis.PolozenieWgBiegu)
                {
                    //BIEG DOLNY
                    case enPolozenieOpisu.Dolne:

                        //Ułożenie powyżej i poniżej.
                        if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                // This gives a single row such as 14x17.5/28 for 14 steps, height
                                // 17.5 in F1 and width 28 in F0. The decimal mark comes from the
                                // current culture.
                                szDopisek = String.Format("{0}{1}{2}{3}{4}", iStepsNr_Lower, 'x', String.Format(szFormatText1, fLowerTreadHeight), '/', String.Format(szFormatText2, fLowerFloorWidth));

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    // With Kropka every comma becomes a dot, so 17,5 becomes 17.5;
                                    // other settings keep the culture's mark.
                                    szDopisek = szDopisek.Replace(",", ".");
                                }

                                // The anchor is offset from the inner bottom corner of the overall
                                // outline: left by OdstepDoKrawWewn and up by
                                // OdstepDoPktuBazowego, both scaled.
                                ptMaxNarozKlawiat.X = arrShapeKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * ANG_DoSkalo;
                                ptMaxNarozKlawiat.Y = arrShapeKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * ANG_DoSkalo;

                                // Translating first makes the rotation below turn the text about
                                // the anchor, not about the drawing origin.
                                g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // For a left-turning stair the whole plan is mirrored. A
                                        // local ScaleTransform(-1, 1) before rotating keeps the
                                        // glyphs readable. Lewo turns the text -90 degrees; any
                                        // other ObrotTekstu turns it 90.
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        g.RotateTransform(90);
                                    }
                                }

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisek, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    // UstawUkladWspolrz drops the label transforms, so the mirror
                                    // set at the top is applied again. Without it, later strings
                                    // and the state of g on return would be unmirrored.
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                // Two rows: step count and height go in the first, and the width
                                // alone in the second. The separator swap runs on each row
                                // separately.
                                szDopisek = iStepsNr_Lower + "x" + String.Format(szFormatText1, fLowerTreadHeight);

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisek = szDopisek.Replace(",", ".");
                                }

                                szDopisekA2 = String.Format(szFormatText2, fLowerFloorWidth);

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisekA2 = szDopisekA2.Replace(",", ".");
                                }

                                ptMaxNarozKlawiat.X = arrShapeKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * ANG_DoSkalo;
                                ptMaxNarozKlawiat.Y = arrShapeKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // The first row uses the same anchor and rotation as the
                                        // single-row case.
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisek, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }

                                // The anchor is recomputed from the overall outline because the
                                // transform was reset after the first row.
                                ptMaxNarozKlawiat.X = arrShapeKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * ANG_DoSkalo;
                                ptMaxNarozKlawiat.Y = arrShapeKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                       // The second row moves sideways by OdstepMiedzyWierszami
                                       // times em2, the label font height times scale,
                                       // SkalaOdniesienia and 0.1. The sign flips with mirroring,
                                       // so the on-screen offset is the same for both turn
                                       // directions and reverses only with the rotation.
                                       ptMaxNarozKlawiat.X = ptMaxNarozKlawiat.X - Opis.Etykieta.OdstepMiedzyWierszami * em2;
                                       g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                       g.ScaleTransform(-1, 1F);
                                       g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.X = ptMaxNarozKlawiat.X + Opis.Etykieta.OdstepMiedzyWierszami * em2;
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        ptMaxNarozKlawiat.X = ptMaxNarozKlawiat.X + Opis.Etykieta.OdstepMiedzyWierszami * em2;
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.X = ptMaxNarozKlawiat.X - Opis.Etykieta.OdstepMiedzyWierszami * em2;
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisekA2, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                        }
                        else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                szDopisek = String.Format("{0}{1}{2}{3}{4}", iStepsNr_Lower, 'x', String.Format(szFormatText1, fLowerTreadHeight), '/', String.Format(szFormatText2, fLowerFloorWidth));

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisek = szDopisek.Replace(",", ".");
                                }

                                // Y starts at the base-point offset above the bottom of the
                                // overall outline. Only the rotated-90 branch below keeps it.
                                ptMaxNarozKlawiat.Y = arrShapeKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    // For Lewo along the run line: if the leg after the landing
                                    // has at least as many steps, the label lies flat at the
                                    // middle of that leg, half of OdstepOdKrawWewn inside its
                                    // inner edge. Otherwise it is turned -90 degrees and centred
                                    // on the lower part of the leg before the landing.
                                    if (((Spocznik2D)Spoczniki[0]).LiczbaStopniZa >= ((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed)
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            // The X is the midpoint of points 1 and 2, so 1.X 210
                                            // and 2.X 506 give 358.
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[1].X + (arrShapeKeyPoints[2].X - arrShapeKeyPoints[1].X) / 2;
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - (LiniaBiegu.OdstepOdKrawWewn / 2) * ANG_DoSkalo;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                            g.ScaleTransform(-1, 1F);
                                        }
                                        else
                                        {
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[1].X + (arrShapeKeyPoints[2].X - arrShapeKeyPoints[1].X) / 2;
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - (LiniaBiegu.OdstepOdKrawWewn / 2) * ANG_DoSkalo;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        }
                                    }
                                    else
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            // Here the label stands half of OdstepOdKrawWewn left
                                            // of inner edge 0.X, halfway between 0.Y and 1.Y.
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - (LiniaBiegu.OdstepOdKrawWewn / 2) * ANG_DoSkalo;
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[0].Y - (arrShapeKeyPoints[0].Y - arrShapeKeyPoints[1].Y) / 2;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                            g.ScaleTransform(-1, 1F);
                                            g.RotateTransform(-90);
                                        }
                                        else
                                        {
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - (LiniaBiegu.OdstepOdKrawWewn / 2) * ANG_DoSkalo;
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[0].Y - (arrShapeKeyPoints[0].Y - arrShapeKeyPoints[1].Y) / 2;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                            g.RotateTransform(-90);
                                        }
                                    }
                                }
                                else  //UKŁAD SKOŚNY
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // For other rotations the label is turned 90 degrees
                                        // beside the run line. X starts at 0.X minus
                                        // OdstepOdKrawWewn, is shifted by OdstepTekstuOdLiniiBiegu
                                        // and corrected by 1.1 fStrLevel the other way. The signs
                                        // swap for mirrored stairs, so the text lands on the same
                                        // visual side.
                                        ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisek, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                szDopisek = iStepsNr_Lower + "x" + String.Format(szFormatText1, fLowerTreadHeight);

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisek = szDopisek.Replace(",", ".");
                                }

                                szDopisekA2 = String.Format(szFormatText2, fLowerFloorWidth);

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisekA2 = szDopisekA2.Replace(",", ".");
                                }

                                ptMaxNarozKlawiat.Y = arrShapeKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (((Spocznik2D)Spoczniki[0]).LiczbaStopniZa >= ((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed)
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[1].X + (arrShapeKeyPoints[2].X - arrShapeKeyPoints[1].X) / 2;
                                            // For Lewo with the longer leg after the landing, row
                                            // one sits at that leg's mid-height minus
                                            // OdstepTekstuOdLiniiBiegu, plus 1.1 fStrLevel. For
                                            // example, 1.Y 220 and 6.Y 20 give a mid-height of
                                            // 120.
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - (arrShapeKeyPoints[1].Y - arrShapeKeyPoints[6].Y) / 2 - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 1.1F * fStrLevel;
                                            
                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                            g.ScaleTransform(-1, 1F);
                                        }
                                        else
                                        {
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[1].X + (arrShapeKeyPoints[2].X - arrShapeKeyPoints[1].X) / 2;
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - (arrShapeKeyPoints[1].Y - arrShapeKeyPoints[6].Y) / 2 - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 1.1F * fStrLevel;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        }
                                    }
                                    else
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            // On the leg before the landing, the two rows are
                                            // placed on either side of the run line in X, with the
                                            // offsets' signs swapped for mirrored stairs.
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 1.1F * fStrLevel;
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[0].Y - (arrShapeKeyPoints[0].Y - arrShapeKeyPoints[1].Y) / 2;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                            g.ScaleTransform(-1, 1F);
                                            g.RotateTransform(-90);
                                        }
                                        else
                                        {
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 1.1F * fStrLevel;
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[0].Y - (arrShapeKeyPoints[0].Y - arrShapeKeyPoints[1].Y) / 2;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                            g.RotateTransform(-90);
                                        }
                                    }
                                }
                                else  //UKŁAD SKOŚNY
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                // Far alignment puts the first row wholly on one side of its
                                // anchor. The second row switches to Near, so the two rows sit on
                                // opposite sides of the run line.
                                drawFormat2.LineAlignment = StringAlignment.Far;

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisek, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }

                                ptMaxNarozKlawiat.Y = arrShapeKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (((Spocznik2D)Spoczniki[0]).LiczbaStopniZa >= ((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed)
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[1].X + (arrShapeKeyPoints[2].X - arrShapeKeyPoints[1].X) / 2;
                                            // Row two mirrors row one across the mid-height: plus
                                            // OdstepTekstuOdLiniiBiegu, with a 0.9 fStrLevel
                                            // correction instead of 1.1.
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - (arrShapeKeyPoints[1].Y - arrShapeKeyPoints[6].Y) / 2 + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 0.9F * fStrLevel;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                            g.ScaleTransform(-1, 1F);
                                        }
                                        else
                                        {
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[1].X + (arrShapeKeyPoints[2].X - arrShapeKeyPoints[1].X) / 2;
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - (arrShapeKeyPoints[1].Y - arrShapeKeyPoints[6].Y) / 2 + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 0.9F * fStrLevel;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        }
                                    }
                                    else
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            // On the vertical leg, row two uses the opposite
                                            // offset sign from row one and the 0.9 fStrLevel
                                            // correction.
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 0.9F * fStrLevel;
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[0].Y - (arrShapeKeyPoints[0].Y - arrShapeKeyPoints[1].Y) / 2;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                            g.ScaleTransform(-1, 1F);
                                            g.RotateTransform(-90);
                                        }
                                        else
                                        {
                                            ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 0.9F * fStrLevel;
                                            ptMaxNarozKlawiat.Y = arrShapeKeyPoints[0].Y - (arrShapeKeyPoints[0].Y - arrShapeKeyPoints[1].Y) / 2;

                                            g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                            g.RotateTransform(-90);
                                        }
                                    }
                                }
                                else  //UKŁAD SKOŚNY
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 0.9F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.X = arrShapeKeyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 0.9F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                // Near alignment starts the second row at its anchor, on the
                                // opposite side from the first row's Far.
                                drawFormat2.LineAlignment = StringAlignment.Near;

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisekA2, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                        }
                        break;

                    //BIEG ŚRODKOWY
                    case enPolozenieOpisu.Srodkowe:

                        //Ułożenie powyżej i poniżej.
                        if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                szDopisek = String.Format("{0}{1}{2}{3}{4}", iStepsNr_Lower, 'x', String.Format(szFormatText1, fLowerTreadHeight), '/', String.Format(szFormatText2, fLowerFloorWidth));

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisek = szDopisek.Replace(",", ".");
                                }

                                // The middle placement anchors the label at the inner corner of
                                // the overall outline: right by OdstepDoPktuBazowego and up by
                                // OdstepDoKrawWewn. Lewo keeps the text flat; any other value
                                // turns it 180 degrees.
                                ptMaxNarozKlawiat.X = arrShapeKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * ANG_DoSkalo;
                                ptMaxNarozKlawiat.Y = arrShapeKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);

                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        g.ScaleTransform(-1, 1F);
                                }
                                else
                                {
                                    g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);

                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // The mirror cancels the plan's flip first, and then the
                                        // turn sets the reading direction.
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        g.RotateTransform(180);
                                    }
                                }

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisek, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                szDopisek = iStepsNr_Lower + "x" + String.Format(szFormatText1, fLowerTreadHeight);

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisek = szDopisek.Replace(",", ".");
                                }
                                szDopisekA2 = String.Format(szFormatText2, fLowerFloorWidth);

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisekA2 = szDopisekA2.Replace(",", ".");
                                }

                                // The first row uses the single-row anchor; the second is offset
                                // from a fresh copy after the reset.
                                ptMaxNarozKlawiat.X = arrShapeKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * ANG_DoSkalo;
                                ptMaxNarozKlawiat.Y = arrShapeKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);

                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        g.ScaleTransform(-1, 1F);
                                }
                                else
                                {
                                    g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);

                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        g.RotateTransform(180);
                                    }
                                }

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisek, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }

                                ptMaxNarozKlawiat.X = arrShapeKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * ANG_DoSkalo;
                                ptMaxNarozKlawiat.Y = arrShapeKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // The second row moves down by the row spacing for Lewo
                                        // and up when turned 180 degrees. As read, that is below
                                        // the first row in both cases, with or without mirroring.
                                        ptMaxNarozKlawiat.Y = ptMaxNarozKlawiat.Y + Opis.Etykieta.OdstepMiedzyWierszami * em2;
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.Y = ptMaxNarozKlawiat.Y + Opis.Etykieta.OdstepMiedzyWierszami * em2;
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        ptMaxNarozKlawiat.Y = ptMaxNarozKlawiat.Y - Opis.Etykieta.OdstepMiedzyWierszami * em2;
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.Y = ptMaxNarozKlawiat.Y - Opis.Etykieta.OdstepMiedzyWierszami * em2;
                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(180);
                                    }
                                }

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisekA2, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                        }
                        else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                szDopisek = String.Format("{0}{1}{2}{3}{4}", iStepsNr_Lower, 'x', String.Format(szFormatText1, fLowerTreadHeight), '/', String.Format(szFormatText2, fLowerFloorWidth));

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisek = szDopisek.Replace(",", ".");
                                }

                                // X follows the overall inner corner plus OdstepDoPktuBazowego, as
                                // in the free placement.
                                ptMaxNarozKlawiat.X = arrShapeKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // For a single row along the run line in the middle
                                        // placement, Y is the inner edge 1.Y minus
                                        // OdstepOdKrawWewn, shifted by OdstepTekstuOdLiniiBiegu
                                        // with a 1.1 fStrLevel correction. The shift direction
                                        // reverses with the 180-degree turn.
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(180);
                                    }
                                }

                                // Far alignment keeps this single row on one side of the run line
                                // instead of centring it there.
                                drawFormat2.LineAlignment = StringAlignment.Far;

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisek, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                szDopisek = iStepsNr_Lower + "x" + String.Format(szFormatText1, fLowerTreadHeight);

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisek = szDopisek.Replace(",", ".");
                                }

                                szDopisekA2 = String.Format(szFormatText2, fLowerFloorWidth);

                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    szDopisekA2 = szDopisekA2.Replace(",", ".");
                                }

                                ptMaxNarozKlawiat.X = arrShapeKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // Row one of the two-row form uses exactly the single-row
                                        // Y offsets for each rotation.
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 1.1F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(180);

                                    }
                                }

                                drawFormat2.LineAlignment = StringAlignment.Far;

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisek, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }

                                ptMaxNarozKlawiat.X = arrShapeKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * ANG_DoSkalo;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // The second row sits on the other side of the run line,
                                        // corrected by 0.8 fStrLevel instead of the first row's
                                        // 1.1.
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 0.8F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo - 0.8F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 0.8F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.ScaleTransform(-1, 1F);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        ptMaxNarozKlawiat.Y = arrShapeKeyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * ANG_DoSkalo - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * ANG_DoSkalo + 0.8F * fStrLevel;

                                        g.TranslateTransform(ptMaxNarozKlawiat.X, ptMaxNarozKlawiat.Y);
                                        g.RotateTransform(180);
                                    }
                                }

                                // Near alignment pairs with the first row's Far, so the two rows
                                // straddle the run line.
                                drawFormat2.LineAlignment = StringAlignment.Near;

                                //W połączeniu z PreviewForm - trybRysowaniaRect będzie wynosił 0,0 pozostałe parametry zależa od trybu rysowania.
                                g.DrawString(szDopisekA2, drawFont2, drawBrush2, new PointF(0, 0), drawFormat2);

                                //Reset prostokąta rysowania po zmienieniu drawFormat.Alignment
                                UstawUkladWspolrz(recDrawingRectangle, g);

                                //Jeżeli bieg jest w lewo to wykonuję kod
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(iDrawingAreaWidth, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                        }
                        break;
                }
            }

            #endregion

            // The returned sizes were set before drawing. Any Opis.PolozenieWgBiegu or
            // PolozenieTekstu value not handled above simply draws no label.
            return arrRetValue;
        }

        #endregion
    }

}
