/*
 * Fits a U-shaped stair plan into a target rectangle, works out every outline in pixels, stores
 * them in Podglad, then draws the construction and the step label. The size comes from Biegi[0],
 * Zabiegi[1] and Spoczniki[3], plus the overhangs of handrails and stringers. One scale fits both
 * axes; zoom, clamping and a fixed print scale then adjust it. The flight outline, stringer and
 * handrail bands, outer outline and section-line regions all derive from one eight-corner array,
 * so that array must be filled first. The construction is drawn through
 * RysujRzut_ZabiegSpocz_Konstrukcja, clipped when a section line is shown. Each label resets the
 * transform and reapplies the mirror.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using GarbeLor;

namespace SP_Data
{
    /// <summary>
    /// Szkic schodów w rzucie z widoczną grupą spoczników.
    /// </summary>
    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// Rysuje szkic schodów - schody w rzucie z widocznym zabiegiem i spocznikiem pośrednim.
        /// </summary>
        /// <param name="r">Obszar rysowania, w którym ma zostać wymieszczony rysunek schodów, w pikselach ekranowych.</param>
        /// <param name="g">Rysownica, przy użyciu której ma być wykonywany rysunek.</param>
        /// <returns>Tablica 2-elementowa określającą rzeczywisty obszar zajęty 
        /// przez rysunek schodów (zawiera wysokość i szerokość rysunku), wartość 
        /// zwracana przydatna przy wydruku rysunku schodów.</returns>
        public SizeF[] RysujRzut_ZabiegSpocz(Rectangle r, Graphics g)
        {
            // Slot 0 returns the drawing's width and height in model units, before scaling. Slot 1
            // returns the pixel space reserved around the drawing for dimension lines. A print
            // caller can use both to size the page.
            SizeF[] ret = new SizeF[2];
            // The usable area is two pixels smaller than the target rectangle on each axis. This
            // keeps the outermost lines from landing on the border.
            int szer_c = r.Width - 2;
            // szer_c and wys_c are also the canvas bounds used later. The section-line clip
            // regions run out to X = szer_c and Y = wys_c, and the mirror translates by szer_c.
            // Example: an 800 × 600 target on screen with a 30 px toolbar gives szer_c = 798 and
            // wys_c = 568.
            int wys_c;
            // Only the Print mode skips the toolbar deduction. Every other drawing mode takes the
            // screen branch, so a new non-screen mode would still lose the toolbar height.
            if(this.TrybRysowania == enTrybRysowania.Print)
            {
                wys_c = r.Height - 2;
            }
            else
            {
                // On screen, the preview toolbar covers part of the area, so its height is taken
                // off. In print mode nothing covers the page, so only the two-pixel border is
                // removed.
                wys_c = r.Height - PreviewFormToolbarHeight - 2;
            }            
            // The coordinate system is set up before anything is drawn. Every later text placement
            // undoes its own rotation by calling this again, then redoing the mirror below.
            UstawUkladWspolrz(r, g);
            // A right-turning staircase is drawn as a mirror image of the left-turning one. All
            // geometry is computed for the left version. Shifting by the width and scaling X by -1
            // flips it, so text must flip X back again to stay readable.
            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                // GDI+ prepends each new transform, so a point is first scaled by -1 on X and then
                // shifted by szer_c. In the base system x becomes szer_c - x. Example: with szer_c
                // = 798, a corner at x = 100 lands at 698. The mirror is applied only when
                // KierunekBiegu is Lewoskretne. Every label block below reapplies it after its
                // reset.
                g.TranslateTransform(szer_c, 0);
                g.ScaleTransform(-1, 1);
            }
            // szer and wys are in model units and skala in pixels per model unit. Left to right,
            // szer adds the side margin on both outer sides, two flight widths, the extra landing
            // width before, (steps before the landing - 1) goings, and the gap to the meeting
            // point of Zabiegi[1]. Example: margin 0, width 100, extra 10, 4 steps at going 25 and
            // gap 15 give 0 + 200 + 10 + 75 + 15 = 300.
            float szer, wys, skala;
            // Obliczenie wymiarów obszaru rysowania, w którym mieści się rysunek, dostosowanie skali
            float odl_separac_pol = 0;
            // Dodatek do wymiarów obszaru - tylko poręcze:
            float margines_pol_1 = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2F - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            // Dodatek do wymiarów obszaru - tylko policzki:
            float margines_pol_2 = Policzki.PoliczkiCollection[0].Grubosc / 2F - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
            // Dodatek do wymiarów obszaru - poręcze i policzki:
            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                // When both handrails and stringers are shown, the larger overhang wins. A
                // negative overhang means the element sits inside the flight edge. It is clamped
                // to 0 so it never shrinks the drawing.
                odl_separac_pol = (margines_pol_1 > margines_pol_2) ? margines_pol_1 : margines_pol_2;
                // A negative margin would pull the staircase outline inward and make the fitted
                // drawing too small. That is why it is clamped.
                odl_separac_pol = odl_separac_pol > 0 ? odl_separac_pol : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz == false)
            {
                // Only handrails are shown, so only the handrail overhang counts. Half the grip
                // thickness minus the axis offset from the left edge gives how far the grip sticks
                // out past the flight edge.
                odl_separac_pol = margines_pol_1;
                // Only handrail 0 and stringer 0 feed the side margin; items 1 are not read here.
                // Example: grip thickness 6 and axis offset 2 give 3 - 2 = 1 unit of overhang. An
                // offset of 5 would give -2, which clamps to 0.
                odl_separac_pol = odl_separac_pol > 0 ? odl_separac_pol : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Only stringers are shown. Half the stringer thickness minus the axis offset from
                // the outer edge gives how far it sticks out.
                odl_separac_pol = margines_pol_2;
                // Example: stringer thickness 4 and an axis offset of 1 from the outer edge give 2
                // - 1 = 1. An offset of 3 gives -1, so the margin becomes 0.
                odl_separac_pol = odl_separac_pol > 0 ? odl_separac_pol : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Policzki.PoliczkiCollection[0].Pokaz == false)
            {
                // With neither element shown, the flight edge is the outline, so no margin is
                // added.
                odl_separac_pol = 0;
            }
            // Szerokość rysunku schodów:
            szer = 2 * odl_separac_pol + 2 * ((Bieg2D)Biegi[0]).Szerokosc + ((Spocznik2D)Spoczniki[3]).SzerDodatkowaPrzed +
                (((Spocznik2D)Spoczniki[3]).LiczbaStopniPrzed - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + ((Zabieg2D)Zabiegi[1]).InfoOdstepDoPunktuZbiegu;
            // Dodatek do wymiarów obszaru - tylko poręcze:
            float wyst_pozaKrawDolna1 = 0;
            // The handrails' extension past the bottom edge enlarges the drawing downward. Of the
            // two, the longer visible one decides.
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                // Both handrails are visible, so the larger of the two bottom extensions is taken.
                // Example: 10 and 15 give 15. -5 and -2 give -2, which the next line clamps to 0.
                wyst_pozaKrawDolna1 = (Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna) ?
                    Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                // This is clamped to 0 for the same reason as the side margin: a handrail ending
                // short of the edge must not shrink the fitted height.
                wyst_pozaKrawDolna1 = (wyst_pozaKrawDolna1 > 0) ? wyst_pozaKrawDolna1 : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz == false)
            {
                // Only handrail 0 is visible, so its extension alone counts. It is still clamped
                // at 0, so a handrail that ends above the edge adds no room.
                wyst_pozaKrawDolna1 = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                wyst_pozaKrawDolna1 = (wyst_pozaKrawDolna1 > 0) ? wyst_pozaKrawDolna1 : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Porecze.PoreczeCollection[1].Pokaz)
            {
                // Only handrail 1 is visible. The extension of handrail 0 is ignored here even if
                // it is larger, and the same clamp applies.
                wyst_pozaKrawDolna1 = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                wyst_pozaKrawDolna1 = (wyst_pozaKrawDolna1 > 0) ? wyst_pozaKrawDolna1 : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Porecze.PoreczeCollection[1].Pokaz == false)
            {
                // With no visible handrail the handrail contribution is 0. The four branches cover
                // every pair of flags, so exactly one of them runs.
                wyst_pozaKrawDolna1 = 0;
            }
            // Dodatek do wymiarów obszaru - tylko policzki:
            float wyst_pozaKrawDolna2 = 0;
            // This is the same reduction for stringers, using their bottom extension.
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // The same max-of-two rule as for the handrails, applied to WystepDolny of both
                // stringers. Example: 8 and 3 give 8. A result below 0 clamps to 0 on the next
                // line.
                wyst_pozaKrawDolna2 = (Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny) ?
                    Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
                // A negative extension means the stringer stops short of the edge. It is clamped
                // so it never reduces the height.
                wyst_pozaKrawDolna2 = (wyst_pozaKrawDolna2 > 0) ? wyst_pozaKrawDolna2 : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                // A single visible stringer contributes its own bottom extension, clamped at 0.
                wyst_pozaKrawDolna2 = Policzki.PoliczkiCollection[0].WystepDolny;
                wyst_pozaKrawDolna2 = (wyst_pozaKrawDolna2 > 0) ? wyst_pozaKrawDolna2 : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // Stringer 1 alone is visible here. The extension of stringer 0 is ignored even if
                // it is larger.
                wyst_pozaKrawDolna2 = Policzki.PoliczkiCollection[1].WystepDolny;
                wyst_pozaKrawDolna2 = (wyst_pozaKrawDolna2 > 0) ? wyst_pozaKrawDolna2 : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                // The bottom room then becomes the largest of three values: the handrail
                // extension, the stringer extension and the walking line's anchor radius. The
                // radius has no Pokaz check and no clamp, so it always counts. Example: 0, 4 and 3
                // give 4 units. This room is added only to wys1, the arm running through the
                // winder.
                wyst_pozaKrawDolna2 = 0;
            }
            // Dodatek do wymiarów obszaru - tylko poręcze i policzki:
            float wyst_pozaKrawDolna3 = (wyst_pozaKrawDolna1 > wyst_pozaKrawDolna2) ? wyst_pozaKrawDolna1 : wyst_pozaKrawDolna2;
            // Dodatek do wymiarów obszaru - poręcze, policzki i linia biegu:
            float wyst_pozaKrawDolna4 = LiniaBiegu.PunktZaczepienia.Promien;
            // Dodatek do wymiarów obszaru - poręcze, policzki i linia biegu:
            float wyst_pozaKrawDolna = (wyst_pozaKrawDolna3 > wyst_pozaKrawDolna4) ? wyst_pozaKrawDolna3 : wyst_pozaKrawDolna4;
            // Dodatek do wymiarów obszaru - tylko poręcze:
            float wyst_pozaKrawGorna1 = 0;
            // The top extension works like the bottom one, for handrails.
            if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
            {
                // For the top, both handrails give the larger WystepPozaKrawGorna. This room is
                // added only to wys2, the arm past the landing. The same extensions later move the
                // axis ends past that arm's free end.
                wyst_pozaKrawGorna1 = (Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna) ?
                    Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                wyst_pozaKrawGorna1 = (wyst_pozaKrawGorna1 > 0) ? wyst_pozaKrawGorna1 : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz == false)
            {
                // A single visible handrail sets the top extension alone. A negative value clamps
                // to 0.
                wyst_pozaKrawGorna1 = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                wyst_pozaKrawGorna1 = (wyst_pozaKrawGorna1 > 0) ? wyst_pozaKrawGorna1 : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Porecze.PoreczeCollection[1].Pokaz)
            {
                wyst_pozaKrawGorna1 = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                wyst_pozaKrawGorna1 = (wyst_pozaKrawGorna1 > 0) ? wyst_pozaKrawGorna1 : 0;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Porecze.PoreczeCollection[1].Pokaz == false)
            {
                // No visible handrail, so the handrails add nothing at the top.
                wyst_pozaKrawGorna1 = 0;
            }
            // Dodatek do wymiarów obszaru - tylko policzki:
            float wyst_pozaKrawGorna2 = 0;
            // The top extension works like the bottom one, for stringers.
            if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // Both stringers are visible, so the larger top extension wins, as with the
                // handrails. Example: 6 and 9 give 9.
                wyst_pozaKrawGorna2 = (Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna) ?
                    Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                wyst_pozaKrawGorna2 = (wyst_pozaKrawGorna2 > 0) ? wyst_pozaKrawGorna2 : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                wyst_pozaKrawGorna2 = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                wyst_pozaKrawGorna2 = (wyst_pozaKrawGorna2 > 0) ? wyst_pozaKrawGorna2 : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz)
            {
                wyst_pozaKrawGorna2 = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                wyst_pozaKrawGorna2 = (wyst_pozaKrawGorna2 > 0) ? wyst_pozaKrawGorna2 : 0;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                // When neither stringer is shown, the top room can still come from the handrails
                // or from the step numbering below.
                wyst_pozaKrawGorna2 = 0;
            }
            // Dodatek do wymiarów obszaru - tylko poręcze i policzki:
            float wyst_pozaKrawGorna3 = (wyst_pozaKrawGorna1 > wyst_pozaKrawGorna2) ? wyst_pozaKrawGorna1 : wyst_pozaKrawGorna2;
            // Dodatek do wymiarów obszaru - numeracja:
            float wyst_pozaKrawGorna4 = 0;
            // Step numbers are printed beyond the top edge. Their offset plus half the font height
            // is how much room they need there. This is counted only when numbering is visible.
            if (Opis.NumeracjaStopni.Pokaz)
            {
                // Example: a numbering offset of 5 and a font height of 4 need 5 + 2 = 7 units.
                // The top room then becomes the largest of the handrail, stringer and numbering
                // values. With numbering hidden, the numbering value stays 0.
                wyst_pozaKrawGorna4 = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2F;
            }
            // Dodatek do wymiarów obszaru - poręcze, policzki i numeracja:
            float wyst_pozaKrawGorna = (wyst_pozaKrawGorna3 > wyst_pozaKrawGorna4) ? wyst_pozaKrawGorna3 : wyst_pozaKrawGorna4;
            // Wysokość rysunku schodów:
            float wys1 = odl_separac_pol + ((Zabieg2D)Zabiegi[1]).LiczbaStopniPrzed * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + ((Zabieg2D)Zabiegi[1]).InfoOdstepDoPunktuZbiegu +
                ((Bieg2D)Biegi[0]).Szerokosc + wyst_pozaKrawDolna;
            // This is the height of the upper arm, past the landing. When the last step is at
            // floor level it counts as a full going. Otherwise one going is dropped and replaced
            // by SzerokoscPlus, the width of the final partial step. Lines 215 and 216 must use
            // the same rule, or the outline will not match the fitted size.
            float wys2 = odl_separac_pol + (((Spocznik2D)Spoczniki[3]).LiczbaStopniZa - (((Bieg2D)Biegi[0]).OstStopienNaWysKond ? 0 : 1)) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc +
                ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus + ((Spocznik2D)Spoczniki[3]).SzerDodatkowaZa + ((Bieg2D)Biegi[0]).Szerokosc + wyst_pozaKrawGorna;
            // The drawing height is taken from the taller of the two arms. The lower arm runs
            // through the winder, the upper arm past the landing.
            wys = (wys1 > wys2) ? wys1 : wys2;
            // The room reserved for dimension lines is a rough multiple of the base dimension
            // offset. The vertical dimensions take width and the horizontal ones take height. If
            // dimension layout changes, these factors may need retuning.
            int el_odstep_pion = 26 * baseDimLineOffset;  // estymata orientacyjna
            // Example: with baseDimLineOffset = 10, the reservation is 260 px across and 220 px
            // down. These amounts are the same in screen and print mode.
            int el_odstep_poziom = 22 * baseDimLineOffset; // estymata orientacyjna
            // Each axis gets a scale that fits the drawing into what is left after the dimension
            // room. Example: 800 px wide minus 260 px reserved, with a model width of 540, gives a
            // scale of 1.0 px per unit.
            float skala1 = (szer_c - el_odstep_pion) / szer;
            // If the target is smaller than the reservation, the numerator goes negative and so
            // does the scale, and the MIN_S clamp below takes over. With a positive numerator and
            // a model height of 0, this float division gives infinity, and the minimum then picks
            // skala1. Example: 568 - 220 = 348 px with wys = 348 gives 1.0.
            float skala2 = (wys_c - el_odstep_poziom) / wys;
            // The smaller of the two scales is used so the whole drawing fits on both axes while
            // keeping its proportions.
            skala = (skala1 < skala2) ? skala1 : skala2;
            // Zoom multiplies the fitted scale before the clamp. Example: a fitted 1.0 with a
            // ZoomFactor of 1.5 gives 1.5, which must then lie between MIN_S and MAX_S.
            skala = skala * (float)this.ZoomFactor;
            // After zoom, the scale is clamped to [MIN_S, MAX_S]. Because of this, a large zoom or
            // a tiny area can make the drawing overflow or leave empty space.
            skala = skala < MIN_S ? MIN_S : skala;
            skala = skala > MAX_S ? MAX_S : skala;
            // A fixed 1:100 print ignores both the fitting and the clamp, and uses WspSkalowania
            // directly.
            if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
            {
                // Wymuś skalę 1:100;
                skala = this.WspSkalowania;
            }
            // Neither returned size depends on skala. Zoom, the clamp and the fixed print scale
            // leave both values unchanged.
            ret[0] = new SizeF(szer, wys);
            ret[1] = new SizeF(el_odstep_pion, el_odstep_poziom);
            // The preview keeps the final scale so other drawing code can map model units to
            // pixels the same way.
            Podglad.WspSkaliPodgladu = skala;

            // These are the eight corners of the flight outline, in pixels. Index 6 is the origin
            // corner. Going 7, 0, 1, 2, 3, 4, 5 traces the L shape: lower arm, winder corner, then
            // the upper arm. All later outlines use the same index meaning.
            PointF[] pktyPomTransBiegu = new PointF[8];
            // The scaled drawing is centred in the usable area. Half of the leftover space goes to
            // each side.
            PointF pktPom1 = new PointF((szer_c - szer * skala) / 2F, (wys_c - wys * skala) / 2F);
            // Corner 6 is moved in by the side margin, so that handrails or stringers sticking out
            // beyond the edge still fall inside the centred box.
            pktyPomTransBiegu[6] = new PointF(pktPom1.X + odl_separac_pol * skala,
                pktPom1.Y + odl_separac_pol * skala);
            // Corner 7 is the far end of the lower arm. Its distance from corner 6 is the goings
            // before the winder, the gap to the meeting point, and one flight width, matching wys1
            // without margins.
            pktyPomTransBiegu[7] = new PointF(pktyPomTransBiegu[6].X, pktyPomTransBiegu[6].Y +
                ((Zabieg2D)Zabiegi[1]).LiczbaStopniPrzed * (((Bieg2D)Biegi[0]).Stopien.Szerokosc * skala) + ((Zabieg2D)Zabiegi[1]).InfoOdstepDoPunktuZbiegu * skala +
                ((Bieg2D)Biegi[0]).Szerokosc * skala);
            // Corner 0 is the bottom of the left arm's inner side, one flight width right of
            // corner 7. Example: with skala 1, corner 6 at (10, 10), width 100 and a left arm 300
            // long, corner 7 is (10, 310) and corner 0 is (110, 310).
            pktyPomTransBiegu[0] = new PointF(pktyPomTransBiegu[7].X + ((Bieg2D)Biegi[0]).Szerokosc * skala, pktyPomTransBiegu[7].Y);
            // Corner 1 is the inner corner where the left arm meets the top band, one flight width
            // right of and below corner 6. In the example above it is (110, 110).
            pktyPomTransBiegu[1] = new PointF(pktyPomTransBiegu[0].X, pktyPomTransBiegu[6].Y + ((Bieg2D)Biegi[0]).Szerokosc * skala);
            // Corner 2 ends the inner edge of the upper arm. The distances added are the winder
            // gap, the steps before the landing minus one, and the extra landing width before,
            // matching the szer formula.
            pktyPomTransBiegu[2] = new PointF(pktyPomTransBiegu[1].X + ((Zabieg2D)Zabiegi[1]).InfoOdstepDoPunktuZbiegu * skala +
                (((Spocznik2D)Spoczniki[3]).LiczbaStopniPrzed - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc * skala + ((Spocznik2D)Spoczniki[3]).SzerDodatkowaPrzed * skala,
                pktyPomTransBiegu[1].Y);
            // Corner 3 ends the right arm's inner side, below corner 2. Both arms hang down from
            // the top band, so the outline is a U made of three rectangles. Example: 8 steps after
            // the landing, going 25, SzerokoscPlus 30 and extra 10 give 200 + 30 + 10 = 240 when
            // OstStopienNaWysKond is true, and 175 + 30 + 10 = 215 when it is false.
            pktyPomTransBiegu[3] = new PointF(pktyPomTransBiegu[2].X, pktyPomTransBiegu[2].Y +
                (((Spocznik2D)Spoczniki[3]).LiczbaStopniZa - (((Bieg2D)Biegi[0]).OstStopienNaWysKond ? 0 : 1)) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc * skala +
                ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * skala + ((Spocznik2D)Spoczniki[3]).SzerDodatkowaZa * skala);
            // Corner 4 is the outer side of the right arm's free end, one flight width right of
            // corner 3. Corner 5, straight above it, closes the top band.
            pktyPomTransBiegu[4] = new PointF(pktyPomTransBiegu[3].X + ((Bieg2D)Biegi[0]).Szerokosc * skala, pktyPomTransBiegu[3].Y);
            // Corner 5 shares corner 6's Y, so the outer top edge is one straight line.
            pktyPomTransBiegu[5] = new PointF(pktyPomTransBiegu[4].X, pktyPomTransBiegu[6].Y);
            // The corners are copied into the preview so that other code, such as dimensioning and
            // hit testing, uses the same geometry as this drawing.
            for (int i = 0; i < 8; i++)
            {
                // Podglad.arrKeyPoints must hold at least eight points. The loop writes each
                // coordinate into the existing elements and does not replace the array.
                Podglad.arrKeyPoints[i].X = pktyPomTransBiegu[i].X;
                Podglad.arrKeyPoints[i].Y = pktyPomTransBiegu[i].Y;
            }

            // ---------------------------
            // *** POLICZEK LEWY *** czyli 0
            // ---------------------------
            PointF[] pktyPomPoliczek0 = new PointF[8];
            // The left stringer axis is offset inward from the outer edge by its axis distance.
            // Its ends are moved past the bottom and top edges by the stringer extensions.
            pktyPomPoliczek0[7].X = pktyPomTransBiegu[7].X + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * skala;
            // Stringer 0 follows the outer edge of the U through points 7, 6, 5 and 4. Stringer 1
            // follows the inner edge through points 0, 1, 2 and 3. Point 7's Y goes past the left
            // arm's end by WystepDolny, so a negative value stops the axis short of that end.
            pktyPomPoliczek0[7].Y = pktyPomTransBiegu[7].Y + Policzki.PoliczkiCollection[0].WystepDolny * skala;
            pktyPomPoliczek0[6].X = pktyPomPoliczek0[7].X;
            // Point 6 moves in from corner 6 by the same offset on both axes. This keeps the axis
            // parallel to both outer edges as it turns the top-left corner.
            pktyPomPoliczek0[6].Y = pktyPomTransBiegu[6].Y + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * skala;
            // Point 5 is point 6's counterpart at the top-right corner. Its X comes in from the
            // right edge by the offset, and its Y is shared with point 6.
            pktyPomPoliczek0[5].X = pktyPomTransBiegu[5].X - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * skala;
            pktyPomPoliczek0[5].Y = pktyPomPoliczek0[6].Y;
            pktyPomPoliczek0[4].X = pktyPomPoliczek0[5].X;
            // Point 4 extends past the right arm's free end by WystepPozaKrawGorna. This is the
            // same value that sizes the top room in wys2.
            pktyPomPoliczek0[4].Y = pktyPomTransBiegu[4].Y + Policzki.PoliczkiCollection[0].WystepPozaKrawGorna * skala;
            // ----------------------------
            // *** POLICZEK PRAWY *** czyli 1
            // ----------------------------
            pktyPomPoliczek0[0].X = pktyPomTransBiegu[0].X - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * skala;
            // Stringer 1 is offset by OdstepOsiOdKrawWewn from the inner edge. Its X moves left
            // from corner 0 into the left arm, and its Y goes past the arm's end by its own
            // WystepDolny.
            pktyPomPoliczek0[0].Y = pktyPomTransBiegu[0].Y + Policzki.PoliczkiCollection[1].WystepDolny * skala;
            pktyPomPoliczek0[1].X = pktyPomPoliczek0[0].X;
            // Point 1 moves up from inner corner 1 into the top band by the same inner-edge
            // offset.
            pktyPomPoliczek0[1].Y = pktyPomTransBiegu[1].Y - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * skala;
            // Point 2 moves right from corner 2 into the right arm. Point 3 then extends past that
            // arm's free end.
            pktyPomPoliczek0[2].X = pktyPomTransBiegu[2].X + Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * skala;
            pktyPomPoliczek0[2].Y = pktyPomPoliczek0[1].Y;
            pktyPomPoliczek0[3].X = pktyPomPoliczek0[2].X;
            pktyPomPoliczek0[3].Y = pktyPomTransBiegu[3].Y + Policzki.PoliczkiCollection[1].WystepPozaKrawGorna * skala;
            // ------------------------------------------------
            // *** POLICZEK LEWY ZEWNĘTRZNY *** czyli 0 zewn.
            // ------------------------------------------------
            PointF[] pktyPomPoliczek0Zewn = new PointF[8];
            // The stringer band is the axis line widened by half the thickness on each side.
            // Indices 0 to 3 run along one face and 7 to 4 along the other, so the eight points
            // close into one band.
            pktyPomPoliczek0Zewn[0].X = pktyPomPoliczek0[7].X + Policzki.PoliczkiCollection[0].Grubosc / 2F * skala;
            // Band point 0 lies half a thickness right of axis point 7, and band point 7 half a
            // thickness left of it. Example: an axis at x = 20 with thickness 4 and skala 1 gives
            // faces at 22 and 18.
            pktyPomPoliczek0Zewn[0].Y = pktyPomPoliczek0[7].Y;
            pktyPomPoliczek0Zewn[7].X = pktyPomPoliczek0[7].X - Policzki.PoliczkiCollection[0].Grubosc / 2F * skala;
            pktyPomPoliczek0Zewn[7].Y = pktyPomPoliczek0[7].Y;
            pktyPomPoliczek0Zewn[1].X = pktyPomPoliczek0Zewn[0].X;
            // At the corner, the band's Y uses the same half-thickness shift as X. This makes the
            // faces meet at a square mitre.
            pktyPomPoliczek0Zewn[1].Y = pktyPomPoliczek0[6].Y + Policzki.PoliczkiCollection[0].Grubosc / 2F * skala;
            // Point 6 is the outer face at the top-left corner, half a thickness left of and above
            // the axis corner.
            pktyPomPoliczek0Zewn[6].X = pktyPomPoliczek0Zewn[7].X;
            pktyPomPoliczek0Zewn[6].Y = pktyPomPoliczek0[6].Y - Policzki.PoliczkiCollection[0].Grubosc / 2F * skala;
            // Points 2 and 5 are the two faces at the top-right corner. Point 2 is the inner face,
            // moved left, and point 5 is the outer face, moved right.
            pktyPomPoliczek0Zewn[2].X = pktyPomPoliczek0[5].X - Policzki.PoliczkiCollection[0].Grubosc / 2F * skala;
            pktyPomPoliczek0Zewn[2].Y = pktyPomPoliczek0Zewn[1].Y;
            pktyPomPoliczek0Zewn[5].X = pktyPomPoliczek0[5].X + Policzki.PoliczkiCollection[0].Grubosc / 2F * skala;
            pktyPomPoliczek0Zewn[5].Y = pktyPomPoliczek0Zewn[6].Y;
            // Points 3 and 4 end both faces at axis point 4's Y, the end of the stringer past the
            // right arm.
            pktyPomPoliczek0Zewn[3].X = pktyPomPoliczek0Zewn[2].X;
            pktyPomPoliczek0Zewn[3].Y = pktyPomPoliczek0[4].Y;
            pktyPomPoliczek0Zewn[4].X = pktyPomPoliczek0Zewn[5].X;
            pktyPomPoliczek0Zewn[4].Y = pktyPomPoliczek0Zewn[3].Y;
            // The outer stringer band is copied into Podglad even when the stringer is hidden.
            // Visibility only matters in the outline choices further down.
            for (int i = 0; i < 8; i++)
            {
                this.Podglad.arrKeyPoints_PoliczekZewn[i].X = pktyPomPoliczek0Zewn[i].X;
                this.Podglad.arrKeyPoints_PoliczekZewn[i].Y = pktyPomPoliczek0Zewn[i].Y;
            }
            // ------------------------------------------------
            // *** POLICZEK PRAWY WEWNĘTRZNY *** czyli 1 wewn.
            // ------------------------------------------------
            PointF[] pktyPomPoliczek0Wewn = new PointF[8];
            // The inner stringer band is built the same way from axis points 0 to 3.
            pktyPomPoliczek0Wewn[0].X = pktyPomPoliczek0[0].X + Policzki.PoliczkiCollection[1].Grubosc / 2F * skala;
            // For the inner band, point 0 lies on the gap side of axis point 0, between the arms,
            // and point 7 lies toward the flight.
            pktyPomPoliczek0Wewn[0].Y = pktyPomPoliczek0[0].Y;
            pktyPomPoliczek0Wewn[7].X = pktyPomPoliczek0[0].X - Policzki.PoliczkiCollection[1].Grubosc / 2F * skala;
            pktyPomPoliczek0Wewn[7].Y = pktyPomPoliczek0[0].Y;
            pktyPomPoliczek0Wewn[1].X = pktyPomPoliczek0Wewn[0].X;
            // Point 1 is half a thickness below axis corner 1, nearer the gap. Point 6 is half a
            // thickness above it, inside the top band.
            pktyPomPoliczek0Wewn[1].Y = pktyPomPoliczek0[1].Y + Policzki.PoliczkiCollection[1].Grubosc / 2F * skala;
            pktyPomPoliczek0Wewn[6].X = pktyPomPoliczek0Wewn[7].X;
            pktyPomPoliczek0Wewn[6].Y = pktyPomPoliczek0[1].Y - Policzki.PoliczkiCollection[1].Grubosc / 2F * skala;
            // Point 2 moves left and point 5 moves right of axis point 2. Their Y values come from
            // points 1 and 6, so both faces turn the corner into the right arm.
            pktyPomPoliczek0Wewn[2].X = pktyPomPoliczek0[2].X - Policzki.PoliczkiCollection[1].Grubosc / 2F * skala;
            pktyPomPoliczek0Wewn[2].Y = pktyPomPoliczek0Wewn[1].Y;
            pktyPomPoliczek0Wewn[5].X = pktyPomPoliczek0[2].X + Policzki.PoliczkiCollection[1].Grubosc / 2F * skala;
            pktyPomPoliczek0Wewn[5].Y = pktyPomPoliczek0Wewn[6].Y;
            // Points 3 and 4 end the inner band at axis point 3's Y, past the right arm's free
            // end.
            pktyPomPoliczek0Wewn[3].X = pktyPomPoliczek0Wewn[2].X;
            pktyPomPoliczek0Wewn[3].Y = pktyPomPoliczek0[3].Y;
            pktyPomPoliczek0Wewn[4].X = pktyPomPoliczek0Wewn[5].X;
            pktyPomPoliczek0Wewn[4].Y = pktyPomPoliczek0Wewn[3].Y;
            for (int i = 0; i < 8; i++)
            {
                this.Podglad.arrKeyPoints_PoliczekWewn[i].X = pktyPomPoliczek0Wewn[i].X;
                this.Podglad.arrKeyPoints_PoliczekWewn[i].Y = pktyPomPoliczek0Wewn[i].Y;
            }
            // ---------------------------
            // *** PORĘCZ LEWY *** czyli 0
            // ---------------------------
            PointF[] pktyPomPorecz0 = new PointF[8];
            // The handrail axes copy the stringer construction. They use the handrail offsets from
            // the left and right edges and their own bottom and top extensions.
            pktyPomPorecz0[7].X = pktyPomTransBiegu[7].X + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * skala;
            // Handrail 0 runs along the outer edge like stringer 0. It is offset by
            // OdstepOsiOdKrawLewej and extended by WystepPozaKrawDolna. Example: corner 7 at (10,
            // 310), offset 5, extension 8 and skala 1 put axis point 7 at (15, 318).
            pktyPomPorecz0[7].Y = pktyPomTransBiegu[7].Y + Porecze.PoreczeCollection[0].WystepPozaKrawDolna * skala;
            pktyPomPorecz0[6].X = pktyPomPorecz0[7].X;
            pktyPomPorecz0[6].Y = pktyPomTransBiegu[6].Y + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * skala;
            pktyPomPorecz0[5].X = pktyPomTransBiegu[5].X - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * skala;
            pktyPomPorecz0[5].Y = pktyPomPorecz0[6].Y;
            pktyPomPorecz0[4].X = pktyPomPorecz0[5].X;
            // Point 4 sits past the right arm's free end by WystepPozaKrawGorna, matching the top
            // room used in wys2.
            pktyPomPorecz0[4].Y = pktyPomTransBiegu[4].Y + Porecze.PoreczeCollection[0].WystepPozaKrawGorna * skala;
            // ----------------------------
            // *** PORĘCZ PRAWY *** czyli 1
            // ----------------------------
            pktyPomPorecz0[0].X = pktyPomTransBiegu[0].X - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * skala;
            // Handrail 1 follows the inner edge with OdstepOsiOdKrawPrawej as its offset. Point 0
            // moves left from corner 0 and extends by handrail 1's own bottom extension.
            pktyPomPorecz0[0].Y = pktyPomTransBiegu[0].Y + Porecze.PoreczeCollection[1].WystepPozaKrawDolna * skala;
            pktyPomPorecz0[1].X = pktyPomPorecz0[0].X;
            pktyPomPorecz0[1].Y = pktyPomTransBiegu[1].Y - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * skala;
            // Point 2 moves right from corner 2 into the right arm, and point 3 continues past
            // that arm's free end.
            pktyPomPorecz0[2].X = pktyPomTransBiegu[2].X + Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * skala;
            pktyPomPorecz0[2].Y = pktyPomPorecz0[1].Y;
            pktyPomPorecz0[3].X = pktyPomPorecz0[2].X;
            pktyPomPorecz0[3].Y = pktyPomTransBiegu[3].Y + Porecze.PoreczeCollection[1].WystepPozaKrawGorna * skala;
            // ------------------------------------------------
            // *** PORĘCZ LEWY ZEWNĘTRZNY *** czyli 0 zewn.
            // ------------------------------------------------
            PointF[] pktyPomPorecz0Zewn = new PointF[8];
            // The handrail band width is the grip thickness, split equally on both sides of the
            // axis.
            pktyPomPorecz0Zewn[0].X = pktyPomPorecz0[7].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2F * skala;
            // Example: axis point 7 at x = 15 with a grip thickness of 6 and skala 1 gives faces
            // at 18 and 12.
            pktyPomPorecz0Zewn[0].Y = pktyPomPorecz0[7].Y;
            pktyPomPorecz0Zewn[7].X = pktyPomPorecz0[7].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2F * skala;
            pktyPomPorecz0Zewn[7].Y = pktyPomPorecz0[7].Y;
            pktyPomPorecz0Zewn[1].X = pktyPomPorecz0Zewn[0].X;
            // Points 1 and 6 turn the top-left corner. Point 1 is the inner face, moved down, and
            // point 6 is the outer face, moved up.
            pktyPomPorecz0Zewn[1].Y = pktyPomPorecz0[6].Y + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2F * skala;
            pktyPomPorecz0Zewn[6].X = pktyPomPorecz0Zewn[7].X;
            pktyPomPorecz0Zewn[6].Y = pktyPomPorecz0[6].Y - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2F * skala;
            // Points 2 and 5 turn the top-right corner in the same way, point 2 inward and point 5
            // outward.
            pktyPomPorecz0Zewn[2].X = pktyPomPorecz0[5].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2F * skala;
            pktyPomPorecz0Zewn[2].Y = pktyPomPorecz0Zewn[1].Y;
            pktyPomPorecz0Zewn[5].X = pktyPomPorecz0[5].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2F * skala;
            pktyPomPorecz0Zewn[5].Y = pktyPomPorecz0Zewn[6].Y;
            // Both faces end at axis point 4's Y.
            pktyPomPorecz0Zewn[3].X = pktyPomPorecz0Zewn[2].X;
            pktyPomPorecz0Zewn[3].Y = pktyPomPorecz0[4].Y;
            pktyPomPorecz0Zewn[4].X = pktyPomPorecz0Zewn[5].X;
            pktyPomPorecz0Zewn[4].Y = pktyPomPorecz0Zewn[3].Y;
            // The outer handrail band is copied into Podglad whatever Pokaz says.
            for (int i = 0; i < 8; i++)
            {
                this.Podglad.arrKeyPoints_PoreczZewn[i].X = pktyPomPorecz0Zewn[i].X;
                this.Podglad.arrKeyPoints_PoreczZewn[i].Y = pktyPomPorecz0Zewn[i].Y;
            }
            // ------------------------------------------------
            // *** PORĘCZ PRAWY WEWNĘTRZNY *** czyli 1 wewn.
            // ------------------------------------------------
            PointF[] pktyPomPorecz0Wewn = new PointF[8];
            // The inner handrail band is built like the inner stringer band, from axis points 0 to
            // 3 and half of handrail 1's grip thickness.
            pktyPomPorecz0Wewn[0].X = pktyPomPorecz0[0].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2F * skala;
            pktyPomPorecz0Wewn[0].Y = pktyPomPorecz0[0].Y;
            pktyPomPorecz0Wewn[7].X = pktyPomPorecz0[0].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2F * skala;
            pktyPomPorecz0Wewn[7].Y = pktyPomPorecz0[0].Y;
            pktyPomPorecz0Wewn[1].X = pktyPomPorecz0Wewn[0].X;
            // Point 1 is the face nearer the gap between the arms, and point 6 is the face inside
            // the top band.
            pktyPomPorecz0Wewn[1].Y = pktyPomPorecz0[1].Y + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2F * skala;
            pktyPomPorecz0Wewn[6].X = pktyPomPorecz0Wewn[7].X;
            pktyPomPorecz0Wewn[6].Y = pktyPomPorecz0[1].Y - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2F * skala;
            // Points 2 and 5 turn the corner into the right arm, with point 2 on the gap side.
            pktyPomPorecz0Wewn[2].X = pktyPomPorecz0[2].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2F * skala;
            pktyPomPorecz0Wewn[2].Y = pktyPomPorecz0Wewn[1].Y;
            pktyPomPorecz0Wewn[5].X = pktyPomPorecz0[2].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2F * skala;
            pktyPomPorecz0Wewn[5].Y = pktyPomPorecz0Wewn[6].Y;
            pktyPomPorecz0Wewn[3].X = pktyPomPorecz0Wewn[2].X;
            pktyPomPorecz0Wewn[3].Y = pktyPomPorecz0[3].Y;
            pktyPomPorecz0Wewn[4].X = pktyPomPorecz0Wewn[5].X;
            pktyPomPorecz0Wewn[4].Y = pktyPomPorecz0Wewn[3].Y;
            for (int i = 0; i < 8; i++)
            {
                this.Podglad.arrKeyPoints_PoreczWewn[i].X = pktyPomPorecz0Wewn[i].X;
                this.Podglad.arrKeyPoints_PoreczWewn[i].Y = pktyPomPorecz0Wewn[i].Y;
            }
            // Maksymalny zarys schodów (ze wszystkimi elementami):
            if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // When both inner elements are shown, each inner outline point takes whichever
                // band reaches further into the gap. That is the larger X on the left arm, the
                // larger Y under the top band and the smaller X on the right arm. Example: a
                // stringer face at x 108 and a handrail face at x 112 give 112.
                Podglad.arrKeyPoints_MaxObrys[0].X = (pktyPomPoliczek0Wewn[0].X > pktyPomPorecz0Wewn[0].X) ?
                    pktyPomPoliczek0Wewn[0].X : pktyPomPorecz0Wewn[0].X;
                // Points 0 and 3 keep the flight's own end Y. Only the reach across the gap
                // changes in this outline.
                Podglad.arrKeyPoints_MaxObrys[0].Y = pktyPomTransBiegu[0].Y;
                Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
                Podglad.arrKeyPoints_MaxObrys[1].Y = (pktyPomPoliczek0Wewn[1].Y > pktyPomPorecz0Wewn[1].Y) ?
                    pktyPomPoliczek0Wewn[1].Y : pktyPomPorecz0Wewn[1].Y;
                Podglad.arrKeyPoints_MaxObrys[2].X = (pktyPomPoliczek0Wewn[2].X < pktyPomPorecz0Wewn[2].X) ?
                    pktyPomPoliczek0Wewn[2].X : pktyPomPorecz0Wewn[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
                Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X;
                Podglad.arrKeyPoints_MaxObrys[3].Y = pktyPomTransBiegu[3].Y;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                // Handrail only: each inner point compares the handrail face with the flight
                // corner itself, so this outline never lies inside the flight edge.
                Podglad.arrKeyPoints_MaxObrys[0].X = (pktyPomPorecz0Wewn[0].X > pktyPomTransBiegu[0].X) ?
                    pktyPomPorecz0Wewn[0].X : pktyPomTransBiegu[0].X;
                Podglad.arrKeyPoints_MaxObrys[0].Y = pktyPomTransBiegu[0].Y;
                Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
                Podglad.arrKeyPoints_MaxObrys[1].Y = (pktyPomPorecz0Wewn[1].Y > pktyPomTransBiegu[1].Y) ?
                    pktyPomPorecz0Wewn[1].Y : pktyPomTransBiegu[1].Y;
                Podglad.arrKeyPoints_MaxObrys[2].X = (pktyPomPorecz0Wewn[2].X < pktyPomTransBiegu[2].X) ?
                    pktyPomPorecz0Wewn[2].X : pktyPomTransBiegu[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
                Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X;
                Podglad.arrKeyPoints_MaxObrys[3].Y = pktyPomTransBiegu[3].Y;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // Stringer only: the same comparison, using the inner stringer face.
                Podglad.arrKeyPoints_MaxObrys[0].X = (pktyPomPoliczek0Wewn[0].X > pktyPomTransBiegu[0].X) ?
                    pktyPomPoliczek0Wewn[0].X : pktyPomTransBiegu[0].X;
                Podglad.arrKeyPoints_MaxObrys[0].Y = pktyPomTransBiegu[0].Y;
                Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
                Podglad.arrKeyPoints_MaxObrys[1].Y = (pktyPomPoliczek0Wewn[1].Y > pktyPomTransBiegu[1].Y) ?
                    pktyPomPoliczek0Wewn[1].Y : pktyPomTransBiegu[1].Y;
                Podglad.arrKeyPoints_MaxObrys[2].X = (pktyPomPoliczek0Wewn[2].X < pktyPomTransBiegu[2].X) ?
                    pktyPomPoliczek0Wewn[2].X : pktyPomTransBiegu[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
                Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X;
                Podglad.arrKeyPoints_MaxObrys[3].Y = pktyPomTransBiegu[3].Y;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                // With nothing visible on the inner side, the outline is just the flight edge.
                Podglad.arrKeyPoints_MaxObrys[0].X = pktyPomTransBiegu[0].X;
                Podglad.arrKeyPoints_MaxObrys[0].Y = pktyPomTransBiegu[0].Y;
                Podglad.arrKeyPoints_MaxObrys[1].X = pktyPomTransBiegu[1].X;
                Podglad.arrKeyPoints_MaxObrys[1].Y = pktyPomTransBiegu[1].Y;
                Podglad.arrKeyPoints_MaxObrys[2].X = pktyPomTransBiegu[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = pktyPomTransBiegu[2].Y;
                Podglad.arrKeyPoints_MaxObrys[3].X = pktyPomTransBiegu[3].X;
                Podglad.arrKeyPoints_MaxObrys[3].Y = pktyPomTransBiegu[3].Y;
            }
            // ------------------
            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                // The outer side uses the opposite directions: the larger X on the right arm, the
                // smaller Y above the top band and the smaller X on the left arm. Point 7 keeps
                // the flight's bottom Y.
                Podglad.arrKeyPoints_MaxObrys[4].X = (pktyPomPoliczek0Zewn[4].X > pktyPomPorecz0Zewn[4].X) ?
                    pktyPomPoliczek0Zewn[4].X : pktyPomPorecz0Zewn[4].X;
                Podglad.arrKeyPoints_MaxObrys[4].Y = pktyPomTransBiegu[4].Y;
                Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
                Podglad.arrKeyPoints_MaxObrys[5].Y = (pktyPomPoliczek0Zewn[5].Y < pktyPomPorecz0Zewn[5].Y) ?
                    pktyPomPoliczek0Zewn[5].Y : pktyPomPorecz0Zewn[5].Y;
                Podglad.arrKeyPoints_MaxObrys[6].X = (pktyPomPoliczek0Zewn[6].X < pktyPomPorecz0Zewn[6].X) ?
                    pktyPomPoliczek0Zewn[6].X : pktyPomPorecz0Zewn[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
                Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
                Podglad.arrKeyPoints_MaxObrys[7].Y = pktyPomTransBiegu[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz == false)
            {
                // Handrail only on the outer side: each point takes the further of the handrail
                // face and the flight corner.
                Podglad.arrKeyPoints_MaxObrys[4].X = (pktyPomTransBiegu[4].X > pktyPomPorecz0Zewn[4].X) ?
                    pktyPomTransBiegu[4].X : pktyPomPorecz0Zewn[4].X;
                Podglad.arrKeyPoints_MaxObrys[4].Y = pktyPomTransBiegu[4].Y;
                Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
                Podglad.arrKeyPoints_MaxObrys[5].Y = (pktyPomTransBiegu[5].Y < pktyPomPorecz0Zewn[5].Y) ?
                    pktyPomTransBiegu[5].Y : pktyPomPorecz0Zewn[5].Y;
                Podglad.arrKeyPoints_MaxObrys[6].X = (pktyPomTransBiegu[6].X < pktyPomPorecz0Zewn[6].X) ?
                    pktyPomTransBiegu[6].X : pktyPomPorecz0Zewn[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
                Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
                Podglad.arrKeyPoints_MaxObrys[7].Y = pktyPomTransBiegu[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Stringer only on the outer side, compared with the flight corner in the same
                // way.
                Podglad.arrKeyPoints_MaxObrys[4].X = (pktyPomPoliczek0Zewn[4].X > pktyPomTransBiegu[4].X) ?
                    pktyPomPoliczek0Zewn[4].X : pktyPomTransBiegu[4].X;
                Podglad.arrKeyPoints_MaxObrys[4].Y = pktyPomTransBiegu[4].Y;
                Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
                Podglad.arrKeyPoints_MaxObrys[5].Y = (pktyPomPoliczek0Zewn[5].Y < pktyPomTransBiegu[5].Y) ?
                    pktyPomPoliczek0Zewn[5].Y : pktyPomTransBiegu[5].Y;
                Podglad.arrKeyPoints_MaxObrys[6].X = (pktyPomPoliczek0Zewn[6].X < pktyPomTransBiegu[6].X) ?
                    pktyPomPoliczek0Zewn[6].X : pktyPomTransBiegu[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
                Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
                Podglad.arrKeyPoints_MaxObrys[7].Y = pktyPomTransBiegu[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Policzki.PoliczkiCollection[0].Pokaz == false)
            {
                // Nothing is shown outside the flight, so points 4 to 7 are the flight corners.
                Podglad.arrKeyPoints_MaxObrys[4].X = pktyPomTransBiegu[4].X;
                Podglad.arrKeyPoints_MaxObrys[4].Y = pktyPomTransBiegu[4].Y;
                Podglad.arrKeyPoints_MaxObrys[5].X = pktyPomTransBiegu[5].X;
                Podglad.arrKeyPoints_MaxObrys[5].Y = pktyPomTransBiegu[5].Y;
                Podglad.arrKeyPoints_MaxObrys[6].X = pktyPomTransBiegu[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = pktyPomTransBiegu[6].Y;
                Podglad.arrKeyPoints_MaxObrys[7].X = pktyPomTransBiegu[7].X;
                Podglad.arrKeyPoints_MaxObrys[7].Y = pktyPomTransBiegu[7].Y;
            }

            // Maksymalny zarys schodów (ze wszystkimi elementami) wykorzystywany w rysunku wymiaru:
            for (int i = 0; i < 8; i++)
            {
                // The dimension outline starts as a copy of the drawn outline. Only the end Y
                // values of the two arms are changed below.
                Podglad.arrKeyPoints_MaxObrysWymiar[i].X = Podglad.arrKeyPoints_MaxObrys[i].X;
                Podglad.arrKeyPoints_MaxObrysWymiar[i].Y = Podglad.arrKeyPoints_MaxObrys[i].Y;
            }  
            // ------------
            if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // The dimension ends on the inner side follow the visible bands past the arm ends,
                // taking the larger Y. Unlike the drawn outline, these include the bottom and top
                // extensions.
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = (pktyPomPoliczek0Wewn[0].Y > pktyPomPorecz0Wewn[0].Y) ?
                    pktyPomPoliczek0Wewn[0].Y : pktyPomPorecz0Wewn[0].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = (pktyPomPoliczek0Wewn[3].Y > pktyPomPorecz0Wewn[3].Y) ?
                    pktyPomPoliczek0Wewn[3].Y : pktyPomPorecz0Wewn[3].Y;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                // Handrail 1 alone: its band end Y is taken directly and is not compared with the
                // flight end.
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = pktyPomPorecz0Wewn[0].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = pktyPomPorecz0Wewn[3].Y;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // Stringer 1 alone: its band end Y is taken directly.
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = pktyPomPoliczek0Wewn[0].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = pktyPomPoliczek0Wewn[3].Y;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz == false && Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                // Pozostaw te same, co dla zarysa ogólnego.
            }
            // The outer side is handled the same way for points 4 and 7, taking the larger band
            // end Y when both elements are visible.
            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = (pktyPomPoliczek0Zewn[4].Y > pktyPomPorecz0Zewn[4].Y) ?
                    pktyPomPoliczek0Zewn[4].Y : pktyPomPorecz0Zewn[4].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = (pktyPomPoliczek0Zewn[7].Y > pktyPomPorecz0Zewn[7].Y) ?
                    pktyPomPoliczek0Zewn[7].Y : pktyPomPorecz0Zewn[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz == false)
            {
                // Handrail 0 alone sets the outer end Y values.
                Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = pktyPomPorecz0Zewn[4].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = pktyPomPorecz0Zewn[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Stringer 0 alone sets the outer end Y values.
                Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = pktyPomPoliczek0Zewn[4].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = pktyPomPoliczek0Zewn[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz == false && Policzki.PoliczkiCollection[0].Pokaz == false)
            {
                // Pozostaw te same, co dla zarysa ogólnego.
            }

            // Both ends of the lower arm are levelled to the lower of the two points, which has
            // the larger Y. This makes the dimension line run square across the arm.
            if (Podglad.arrKeyPoints_MaxObrysWymiar[0].Y > Podglad.arrKeyPoints_MaxObrysWymiar[7].Y)
            {
                // Example: point 0 at Y 318 and point 7 at Y 312 make both 318.
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = Podglad.arrKeyPoints_MaxObrysWymiar[0].Y;
            }
            else
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = Podglad.arrKeyPoints_MaxObrysWymiar[7].Y;
            }
            // This does the same levelling for the two ends of the upper arm.
            if (Podglad.arrKeyPoints_MaxObrysWymiar[3].Y > Podglad.arrKeyPoints_MaxObrysWymiar[4].Y)
            {
                // Example: point 3 at Y 290 and point 4 at Y 296 make both 296.
                Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = Podglad.arrKeyPoints_MaxObrysWymiar[3].Y;
            }
            else
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = Podglad.arrKeyPoints_MaxObrysWymiar[4].Y;
            }

            // Policz powierzchnię rzutu schodów w m^2:
            float iloczynPom1 = 0, iloczynPom2 = 0, iloczynPom3 = 0, sumaIloczynow = 0;

            // The area splits into three rectangles: the lower arm, the corner square, and the
            // upper arm. Each side is divided by the scale to get back to model units.
            iloczynPom1 = (Podglad.arrKeyPoints_MaxObrysWymiar[0].X - Podglad.arrKeyPoints_MaxObrysWymiar[7].X) / skala *
                ((Podglad.arrKeyPoints_MaxObrysWymiar[7].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / skala);

            // The middle rectangle spans from point 1 to point 2 across the gap. All three heights
            // are measured from point 6's Y, the top of the outer outline, so the top margin is
            // part of each.
            iloczynPom2 = (Podglad.arrKeyPoints_MaxObrysWymiar[2].X - Podglad.arrKeyPoints_MaxObrysWymiar[1].X) / skala *
                ((Podglad.arrKeyPoints_MaxObrysWymiar[1].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / skala);

            // The right arm rectangle runs from point 3 to point 4 across, and from the top down
            // to the levelled point 3.
            iloczynPom3 = (Podglad.arrKeyPoints_MaxObrysWymiar[4].X - Podglad.arrKeyPoints_MaxObrysWymiar[3].X) / skala *
                ((Podglad.arrKeyPoints_MaxObrysWymiar[3].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / skala);

            // Example: with skala 2, a left rectangle of 220 × 640 px is 110 × 320 = 35200 square
            // units. The middle and right parts are added to that.
            sumaIloczynow = iloczynPom1 + iloczynPom2 + iloczynPom3;

            // The model units are taken as centimetres, so dividing by 100 twice gives square
            // metres. Example: 300 × 100 gives 30000, which is 3.0 m².
            this.PolePowierzchni = sumaIloczynow / (100 * 100);

            // These three closed regions, one per arm and one for the corner, mark where the
            // section line marker may not be placed. Reset runs first, otherwise each redraw would
            // add more figures to the same paths.
            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].Reset();
            // The local name refers to the same GraphicsPath object held in Podglad, so the lines
            // added next go straight into the stored path.
            GraphicsPath gp_obszarWJakim_NieMozePojscMarkerLiniiPrzekr = Podglad.arrPaths_ObszarMarkeraLPrzekr[0];

            // Region 0 runs 0, 1, 6, 7: the left arm closed by a diagonal from inner corner 1 to
            // the top-left corner 6. The three regions meet along the corner diagonals, not along
            // straight cuts. They use the drawn outline, not the dimension outline.
            gp_obszarWJakim_NieMozePojscMarkerLiniiPrzekr.AddLines(new PointF[] {   
                        Podglad.arrKeyPoints_MaxObrys[0], 
                        Podglad.arrKeyPoints_MaxObrys[1],
                        Podglad.arrKeyPoints_MaxObrys[6],
                        Podglad.arrKeyPoints_MaxObrys[7]});

            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].CloseFigure();

            // Region 1 is the top band between the two diagonals, points 1, 2, 5 and 6.
            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].Reset();
            GraphicsPath gp_obszarWJakim_NieMozePojscMarkerLiniiPrzekr1 = Podglad.arrPaths_ObszarMarkeraLPrzekr[1];

            gp_obszarWJakim_NieMozePojscMarkerLiniiPrzekr1.AddLines(new PointF[] {   
                        Podglad.arrKeyPoints_MaxObrys[1], 
                        Podglad.arrKeyPoints_MaxObrys[2],
                        Podglad.arrKeyPoints_MaxObrys[5],
                        Podglad.arrKeyPoints_MaxObrys[6]});

            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].CloseFigure();

            // Region 2 is the right arm, from point 2 down to 3, across to 4 and up to 5. Closing
            // the figure adds the diagonal from 5 back to 2.
            Podglad.arrPaths_ObszarMarkeraLPrzekr[2].Reset();
            GraphicsPath gp_obszarWJakim_NieMozePojscMarkerLiniiPrzekr2 = Podglad.arrPaths_ObszarMarkeraLPrzekr[2];

            gp_obszarWJakim_NieMozePojscMarkerLiniiPrzekr2.AddLines(new PointF[] {   
                        Podglad.arrKeyPoints_MaxObrys[2], 
                        Podglad.arrKeyPoints_MaxObrys[3],
                        Podglad.arrKeyPoints_MaxObrys[4],
                        Podglad.arrKeyPoints_MaxObrys[5]});

            Podglad.arrPaths_ObszarMarkeraLPrzekr[2].CloseFigure();
            // ---------------------------------------

            float[] dashes1 = new float[2];

            // Both the section branch and the plain branch end by drawing the construction. Only
            // this branch clips it and draws the section lines.
            if (LiniePrzekroju.Pokaz)
            {
                // pomGp1 and pomGp2 are the pixel clip regions on each side of the section. They
                // start empty, and stay empty when a Dolne or Gorne angle correction skips filling
                // them.
                GraphicsPath pomGp0, pomGp1, pomGp2;
                pomGp0 = new GraphicsPath();
                pomGp1 = new GraphicsPath();
                pomGp2 = new GraphicsPath();

                // These are pixel distances. odlPkt1OdKraw is measured along the arm from the
                // outline, and odlPkt2OdKraw1 and odlPkt2OdKraw2 are the slope shift across an
                // arm.
                float odlPkt2OdKraw1, odlPkt2OdKraw2, odlPkt1OdKraw;
                odlPkt2OdKraw1 = 0; odlPkt2OdKraw2 = 0; odlPkt1OdKraw = 0;

                // The section line settings are refreshed before their points are computed from
                // the outline below.
                AktualizujLiniePrzekroju();

                // Each case fills arrKeyPoints 0 to 3. Points 0 and 1 are the ends of the first
                // line, and points 2 and 3 are the ends of a parallel line one OdstepMiedzyLiniami
                // away. A value outside the three cases leaves the points as they were.
                switch (LiniePrzekroju.PolozenieWgBiegu)
                {
                    case enPolozenieLPrzekr.Srodkowe:
                        // Middle section: the line starts from the inner corner 1, moved along X
                        // by the base offset. The offset is centred on the pair of lines, so half
                        // the gap is taken off.
                        odlPkt1OdKraw = LiniePrzekroju.OdstepPktuBazowego * skala;

                        // Example: corner 1 at x 110, base offset 50, gap 10 and skala 1 give x =
                        // 110 + 50 - 5 = 155.
                        LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[1].X +
                            odlPkt1OdKraw - LiniePrzekroju.OdstepMiedzyLiniami / 2F * skala;
                        LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
                        // The slope comes from the plan-view angle. The horizontal shift over the
                        // arm depth is depth × tan(angle), with the angle turned from degrees to
                        // radians. Example: 45° over 100 px gives a shift of 100 px.
                        odlPkt2OdKraw2 = (Podglad.arrKeyPoints_MaxObrys[6].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * 3.1415927F / 180);
                        // The depth here is point 6's Y minus point 1's Y, which is negative, so a
                        // positive angle moves the top end left. Example: a depth of -100 at 45°
                        // puts point 1 at x = 155 - 100 = 55.
                        LiniePrzekroju.arrKeyPoints[1].X = LiniePrzekroju.arrKeyPoints[0].X + odlPkt2OdKraw2;
                        LiniePrzekroju.arrKeyPoints[1].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;
                        //
                        LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        // The second line starts one gap further right. Example: 155 + 10 = 165.
                        LiniePrzekroju.arrKeyPoints[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
                        LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        LiniePrzekroju.arrKeyPoints[3].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;

                        // Logika wewnątrz LP:
                        pomGp0.Reset();
                        // pomGp0 is the strip between the two lines, closed from point 2 back to
                        // point 0.
                        pomGp0.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
                        pomGp0.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
                        pomGp0.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
                        pomGp0.CloseFigure();

                        // wewnątrz LP współrzędne skalowane /skala
                        gpWewnatrzLP.Reset();
                        // The hit region is kept in model units with Y negated, unlike the pixel
                        // paths. The 5-unit padding around the pair makes the region easier to
                        // grab.
                        gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[0].Y / skala),
                            LiniePrzekroju.arrKeyPoints[1].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / skala));
                        // The hit region is traced around the strip in model units, with each side
                        // widened by 5 units.
                        gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / skala),
                            LiniePrzekroju.arrKeyPoints[1].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / skala - 5));
                        gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + 5),
                            LiniePrzekroju.arrKeyPoints[3].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5));
                        gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5),
                            LiniePrzekroju.arrKeyPoints[3].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / skala));
                        gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / skala),
                            LiniePrzekroju.arrKeyPoints[2].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / skala));
                        gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / skala),
                            LiniePrzekroju.arrKeyPoints[2].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + 5));
                        gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + 5),
                            LiniePrzekroju.arrKeyPoints[0].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[0].Y / skala + 5));
                        gpWewnatrzLP.CloseFigure();

                        // Logika poniżej LP:
                        pomGp1.Reset();
                        // Both model-unit regions are reset before each refill, so a case never
                        // appends to figures from an earlier frame.
                        gpPonizejLP.Reset();
                        // This pixel region covers everything on the drawn side of the section, up
                        // to the middle of the gap. It is used as the clip when drawing the
                        // construction below.
                        pomGp1.AddLines(new PointF[] {
                                LiniePrzekroju.arrKeyPoints[0],
                                LiniePrzekroju.arrKeyPoints[1],
                                new PointF(LiniePrzekroju.arrKeyPoints[1].X, 0),
                                new PointF(0, 0),
                                new PointF(0, wys_c),
                                new PointF(LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami / 2F * skala, wys_c),
                                new PointF(LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami / 2F * skala, LiniePrzekroju.arrKeyPoints[0].Y)});
                        // This clip covers everything left of the first line up to the canvas top.
                        // Below point 0 it covers everything left of the middle of the gap, down
                        // to the bottom edge.
                        pomGp1.CloseFigure();

                        // This is the same region in model units with Y negated, for hit testing.
                        gpPonizejLP.AddLines(new PointF[] {
                                new PointF(LiniePrzekroju.arrKeyPoints[0].X / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F, -LiniePrzekroju.arrKeyPoints[0].Y / skala),
                                new PointF(LiniePrzekroju.arrKeyPoints[1].X / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F, -LiniePrzekroju.arrKeyPoints[1].Y / skala),
                                new PointF(LiniePrzekroju.arrKeyPoints[1].X / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F, 0),                                
                                new PointF(0, 0),
                                new PointF(0, -wys_c / skala),
                                new PointF(LiniePrzekroju.arrKeyPoints[0].X / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F, -wys_c / skala)});
                        // The model-unit version moves its whole right boundary half a gap past
                        // the first line, ends included. Its Y runs from 0 down to -wys_c / skala.
                        gpPonizejLP.CloseFigure();

                        // Logika powyżej LP:
                        pomGp2.Reset();
                        gpPowyzejLP.Reset();
                        // This region is the mirror image of the one below the line, beyond the
                        // middle of the gap.
                        pomGp2.AddLines(new PointF[] {   
                                LiniePrzekroju.arrKeyPoints[3],
                                LiniePrzekroju.arrKeyPoints[2],
                                new PointF(LiniePrzekroju.arrKeyPoints[2].X - LiniePrzekroju.OdstepMiedzyLiniami / 2F * skala,
                                    LiniePrzekroju.arrKeyPoints[2].Y),
                                new PointF(LiniePrzekroju.arrKeyPoints[2].X - LiniePrzekroju.OdstepMiedzyLiniami / 2F * skala, wys_c),
                                new PointF(szer_c, wys_c),
                                new PointF(szer_c, 0),
                                new PointF(LiniePrzekroju.arrKeyPoints[3].X, 0)});
                        // The far region starts at the second line and steps half a gap back at
                        // its lower end. It takes the rest of the canvas out to szer_c.
                        pomGp2.CloseFigure();

                        gpPowyzejLP.AddLines(new PointF[] {    
                            new PointF(LiniePrzekroju.arrKeyPoints[3].X / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F, -LiniePrzekroju.arrKeyPoints[3].Y / skala),
                            new PointF(LiniePrzekroju.arrKeyPoints[2].X / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F, -LiniePrzekroju.arrKeyPoints[2].Y / skala),
                            new PointF(LiniePrzekroju.arrKeyPoints[2].X / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F, -wys_c / skala),                                  
                            new PointF(szer_c / skala, -wys_c / skala),  
                            new PointF(szer_c / skala, 0),                              
                            new PointF(LiniePrzekroju.arrKeyPoints[3].X / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F, 0)});
                        gpPowyzejLP.CloseFigure();

                        // Both cases recompute the invalid rectangle twice in a row. The call's
                        // effects are not shown here.
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Srodkowe);
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Srodkowe);
                    break;

                    // Bottom case: the lines cross the left arm, from its inner side at corner 0
                    // to corner 7's X on its outer side.
                    case enPolozenieLPrzekr.Dolne:
                        odlPkt1OdKraw = LiniePrzekroju.OdstepPktuBazowego * skala;

                        // Bottom section: the line crosses the lower arm from corner 0 to corner
                        // 7. It starts at the base offset above the edge, centred on the line gap.
                        LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[0].X;
                        // Example: corner 0 at Y 500, base offset 40, gap 10 and skala 1 give 500
                        // - 40 + 5 = 465.
                        LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[0].Y - odlPkt1OdKraw + 
                            LiniePrzekroju.OdstepMiedzyLiniami / 2F * skala;
                        // The run is the arm width, corner 0's X minus corner 7's X. Example: 100
                        // px at 10° gives about 17.6 px, so point 1 sits near Y 482.6.
                        odlPkt2OdKraw1 = (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X) *
                            (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * 3.1415927F / 180);
                        LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[7].X;
                        LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y + odlPkt2OdKraw1;
                        //
                        LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
                        // The second line lies one gap above the first. Example: 465 - 10 = 455 at
                        // the inner end.
                        LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y - LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
                        LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y - LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        // If the sloped line would end below the arm edge, beyond corner 0's Y,
                        // nothing is drawn in this frame. Instead the angle is reduced to the
                        // slope that just fits. The corrected angle takes effect only on the next
                        // draw, so the region paths keep their old contents until then.
                        if (LiniePrzekroju.arrKeyPoints[1].Y > Podglad.arrKeyPoints_MaxObrys[0].Y)
                        {
                            // idąc po ukosie za wysoko nad schody - korekta kąta linii:
                            float pom1 = (Podglad.arrKeyPoints_MaxObrys[7].Y - LiniePrzekroju.arrKeyPoints[0].Y) /
                                (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X);
                            // pom1 is the slope that would bring point 1 exactly to corner 7's Y.
                            // Example: corner 7 at 500, point 0 at 465 and a 100 px run give 0.35.
                            // ZnajdzKatTangensa_Do45 turns that slope into the angle that is
                            // stored.
                            float pom2 = Goodies.ZnajdzKatTangensa_Do45(pom1);
                            // The angle is stored in LiniePrzekroju, so it persists and is the one
                            // the next call reads.
                            LiniePrzekroju.KatLiniiWrzucie = pom2;
                        }
                        else
                        {
                            // Logika wewnątrz LP:
                            pomGp0.Reset();
                            // The strip between the lines, as in the middle case.
                            pomGp0.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
                            pomGp0.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
                            pomGp0.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
                            pomGp0.CloseFigure();

                            gpWewnatrzLP.Reset();
                            // The hit region for the bottom case, traced in the same negated-Y
                            // model units with 5 units of padding.
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / skala, -(LiniePrzekroju.arrKeyPoints[0].Y / skala + 5),
                                LiniePrzekroju.arrKeyPoints[1].X / skala, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / skala, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + 5),
                                LiniePrzekroju.arrKeyPoints[1].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + 5),
                                LiniePrzekroju.arrKeyPoints[3].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5),
                                LiniePrzekroju.arrKeyPoints[3].X / skala, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / skala, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5),
                                LiniePrzekroju.arrKeyPoints[2].X / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala - 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala - 5),
                                LiniePrzekroju.arrKeyPoints[2].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / skala - 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / skala - 5),
                                LiniePrzekroju.arrKeyPoints[0].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[0].Y / skala + 5));
                            gpWewnatrzLP.CloseFigure();


                            // Logika poniżej LP:
                            pomGp1.Reset();
                            // Here the regions are split at half the canvas width. This assumes
                            // the lower arm lies in the left half.
                            pomGp1.AddLines(new PointF[] {   
                                LiniePrzekroju.arrKeyPoints[0],
                                LiniePrzekroju.arrKeyPoints[1],
                                new PointF(0, LiniePrzekroju.arrKeyPoints[1].Y),
                                new PointF(0, wys_c),
                                new PointF(szer_c / 2F, wys_c),
                                new PointF(szer_c / 2F, LiniePrzekroju.arrKeyPoints[0].Y)});
                            // This clip is the left half below the first line. It runs from the
                            // line to the canvas left edge, down to the bottom, across to half the
                            // width and up to point 0's Y. Left and right are in the unmirrored
                            // system, and under the mirror they swap on the page.
                            pomGp1.CloseFigure();

                            gpPonizejLP.Reset();
                            // The model-unit version raises the line boundary by half a gap, so it
                            // meets gpPowyzejLP midway between the lines.
                            gpPonizejLP.AddLines(new PointF[] {    
                                new PointF(LiniePrzekroju.arrKeyPoints[0].X / skala, -(LiniePrzekroju.arrKeyPoints[0].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F)),
                                new PointF(LiniePrzekroju.arrKeyPoints[1].X / skala, -(LiniePrzekroju.arrKeyPoints[1].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F)),
                                new PointF(0, -(LiniePrzekroju.arrKeyPoints[1].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F)),                                
                                new PointF(0, -wys_c / skala),
                                new PointF(szer_c / 2F / skala, -wys_c / skala),
                                new PointF(szer_c / 2F / skala, -(LiniePrzekroju.arrKeyPoints[0].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F))});
                            gpPonizejLP.CloseFigure();

                            // Logika powyżej LP:
                            pomGp2.Reset();
                            // pomGp2 is everything above the second line in the left half, plus
                            // the whole right half and the top of the canvas.
                            pomGp2.AddLines(new PointF[] {   
                                LiniePrzekroju.arrKeyPoints[3],
                                LiniePrzekroju.arrKeyPoints[2],
                                new PointF(szer_c / 2F, LiniePrzekroju.arrKeyPoints[2].Y),
                                new PointF(szer_c / 2F, wys_c),
                                new PointF(szer_c, wys_c),
                                new PointF(szer_c, 0),
                                new PointF(0, 0),
                                new PointF(0, LiniePrzekroju.arrKeyPoints[3].Y)});
                            pomGp2.CloseFigure();

                            gpPowyzejLP.Reset();
                            // The model-unit version lowers the second line's boundary by half a
                            // gap, meeting the region below in the middle.
                            gpPowyzejLP.AddLines(new PointF[] {    
                                new PointF(LiniePrzekroju.arrKeyPoints[3].X / skala, -(LiniePrzekroju.arrKeyPoints[3].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F)),
                                new PointF(LiniePrzekroju.arrKeyPoints[2].X / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F)),
                                new PointF(szer_c / 2F / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F)),                                  
                                new PointF(szer_c / 2F / skala, -wys_c / skala),  
                                new PointF(szer_c / skala, -wys_c / skala),  
                                new PointF(szer_c / skala, 0),
                                new PointF(0, 0),
                                new PointF(0, -(LiniePrzekroju.arrKeyPoints[3].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F))});
                            gpPowyzejLP.CloseFigure();

                        }
                        // These calls also run after an angle correction, when arrKeyPoints still
                        // holds points computed with the old angle.
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);
                    break;

                    // Top case: the lines cross the right arm, from corner 3's X on its inner side
                    // to corner 4's X on its outer side.
                    case enPolozenieLPrzekr.Gorne:
                        odlPkt1OdKraw = LiniePrzekroju.OdstepPktuBazowego * skala;

                        LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[3].X;
                        // Top section: the line starts from whichever of corners 2 and 3 is nearer
                        // the top. Its slope is subtracted, because the upper arm runs the other
                        // way.
                        if (Podglad.arrKeyPoints_MaxObrys[2].Y < Podglad.arrKeyPoints_MaxObrys[3].Y)
                        {
                            // Example: corner 2 at Y 110, base offset 40, gap 10 and skala 1 give
                            // 110 + 40 - 5 = 145. Here the base offset is measured down the right
                            // arm from the top band.
                            LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[2].Y + odlPkt1OdKraw -
                                LiniePrzekroju.OdstepMiedzyLiniami / 2F * skala;
                        }
                        else
                        {
                            LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[3].Y + odlPkt1OdKraw -
                                LiniePrzekroju.OdstepMiedzyLiniami / 2F * skala;
                        }
                        // With a positive angle the outer end rises, because point 1's Y is point
                        // 0's Y minus run × tan. Example: 100 px at 10° gives about 145 - 17.6 =
                        // 127.4.
                        odlPkt2OdKraw1 = (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X) *
                            (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * 3.1415927F / 180);
                        LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[4].X;
                        LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y - odlPkt2OdKraw1;
                        //
                        LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
                        // The second line lies one gap below the first, so point 3 is the lower
                        // end on the outer side.
                        LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
                        LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        // If the second line would run past the top end of the arm, the angle is
                        // reduced to fit and stored with a negative sign. As in the bottom case,
                        // drawing waits for the next frame.
                        if (LiniePrzekroju.arrKeyPoints[3].Y > Podglad.arrKeyPoints_MaxObrys[4].Y)
                        {
                            // idąc po ukosie za nisko pod schodami - korekta kąta linii:
                            float pom1 = (Podglad.arrKeyPoints_MaxObrys[4].Y - LiniePrzekroju.arrKeyPoints[2].Y) /
                                (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X);
                            // pom1 is the slope from point 2 down to corner 4's Y, over the arm
                            // width. The angle found from it is stored negated, because this case
                            // subtracts the slope from point 0's Y.
                            float pom2 = Goodies.ZnajdzKatTangensa_Do45(pom1);
                            LiniePrzekroju.KatLiniiWrzucie = -pom2;
                        }
                        else
                        {
                            // Logika wewnątrz LP:
                            pomGp0.Reset();
                            pomGp0.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
                            pomGp0.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
                            pomGp0.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
                            pomGp0.CloseFigure();

                            gpWewnatrzLP.Reset();
                            // The hit region for the top case, in negated-Y model units with 5
                            // units of padding.
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / skala, -(LiniePrzekroju.arrKeyPoints[0].Y / skala - 5),
                                LiniePrzekroju.arrKeyPoints[1].X / skala, -(LiniePrzekroju.arrKeyPoints[1].Y / skala - 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / skala, -(LiniePrzekroju.arrKeyPoints[1].Y / skala - 5),
                                LiniePrzekroju.arrKeyPoints[1].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[1].Y / skala - 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[1].Y / skala - 5),
                                LiniePrzekroju.arrKeyPoints[3].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / skala + 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / skala + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / skala + 5),
                                LiniePrzekroju.arrKeyPoints[3].X / skala, -(LiniePrzekroju.arrKeyPoints[3].Y / skala + 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / skala, -(LiniePrzekroju.arrKeyPoints[3].Y / skala + 5),
                                LiniePrzekroju.arrKeyPoints[2].X / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + 5),
                                LiniePrzekroju.arrKeyPoints[2].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + 5));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + 5),
                                LiniePrzekroju.arrKeyPoints[0].X / skala - 5, -(LiniePrzekroju.arrKeyPoints[0].Y / skala - 5));
                            gpWewnatrzLP.CloseFigure();


                            // Logika poniżej LP:
                            pomGp1.Reset();
                            // This clip is everything above the first line on the right, plus the
                            // whole left half and the top of the canvas. It runs to the right
                            // edge, up to the top, across to the left edge, down to the bottom and
                            // back at half the width.
                            pomGp1.AddLines(new PointF[] {   
                            LiniePrzekroju.arrKeyPoints[0],
                            LiniePrzekroju.arrKeyPoints[1],
                            new PointF(szer_c, LiniePrzekroju.arrKeyPoints[1].Y),
                            new PointF(szer_c, 0),
                            new PointF(0, 0),
                            new PointF(0, wys_c),
                            new PointF(szer_c / 2F, wys_c),
                            new PointF(szer_c / 2F, LiniePrzekroju.arrKeyPoints[0].Y)});
                            pomGp1.CloseFigure();

                            gpPonizejLP.Reset();
                            // The model-unit version lowers the line boundary by half a gap to
                            // meet gpPowyzejLP midway.
                            gpPonizejLP.AddLines(new PointF[] {    
                            new PointF(LiniePrzekroju.arrKeyPoints[0].X / skala, -(LiniePrzekroju.arrKeyPoints[0].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F)),
                            new PointF(LiniePrzekroju.arrKeyPoints[1].X / skala, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F)),
                            new PointF(szer_c / skala, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F)),                                  
                            new PointF(szer_c / skala, 0),  
                            new PointF(0, 0),  
                            new PointF(0, -wys_c / skala),                              
                            new PointF(szer_c / 2F / skala, -wys_c / skala),
                            new PointF(szer_c / 2F / skala, -(LiniePrzekroju.arrKeyPoints[0].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2F))});
                            gpPonizejLP.CloseFigure();

                            // Logika powyżej LP:
                            pomGp2.Reset();
                            // pomGp2 is the part of the right half below the second line.
                            pomGp2.AddLines(new PointF[] {   
                            LiniePrzekroju.arrKeyPoints[3],
                            LiniePrzekroju.arrKeyPoints[2],
                            new PointF(szer_c / 2F, LiniePrzekroju.arrKeyPoints[2].Y),
                            new PointF(szer_c / 2F, wys_c),
                            new PointF(szer_c, wys_c),
                            new PointF(szer_c, LiniePrzekroju.arrKeyPoints[3].Y)});
                            pomGp2.CloseFigure();

                            gpPowyzejLP.Reset();
                            // The model-unit version raises the second line's boundary by half a
                            // gap.
                            gpPowyzejLP.AddLines(new PointF[] {    
                            new PointF(LiniePrzekroju.arrKeyPoints[3].X / skala, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F)),
                            new PointF(LiniePrzekroju.arrKeyPoints[2].X / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F)),
                            new PointF(szer_c / 2F / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F)),                                  
                            new PointF(szer_c / 2F / skala, -wys_c / skala),  
                            new PointF(szer_c / skala, -wys_c / skala),
                            new PointF(szer_c / skala, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2F))});
                            gpPowyzejLP.CloseFigure();

                        }
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Gorne);
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Gorne);
                    break;
                }

                // Only the first section line is always drawn. The second one is drawn only when
                // both sides are shown the same way.
                g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[0],
                    LiniePrzekroju.arrKeyPoints[1]);

                // The construction is drawn only inside the region on the drawn side of the
                // section line.
                g.SetClip(pomGp1);

                dashes1[0] = 10; 
                dashes1[1] = 0;

                // The dashes1 values have no effect here, because the construction is drawn with
                // DashStyle.Solid.
                RysujRzut_ZabiegSpocz_Konstrukcja(r, g, skala, DashStyle.Solid, 
                    pktyPomTransBiegu, pktyPomPoliczek0, pktyPomPoliczek0Zewn, pktyPomPoliczek0Wewn, 
                    pktyPomPorecz0, pktyPomPorecz0Zewn, pktyPomPorecz0Wewn);
                // ResetClip removes the clip, so the section-type drawing below is not limited to
                // the near region.
                g.ResetClip();

                // Only two section types draw anything beyond the line. Any other value leaves the
                // far side without construction or outline.
                switch (LiniePrzekroju.Typ)
                {
                    case enTypPrzekroju.TylkoPonizej:
                        {
                            // Beyond the section, only the dotted dimension outline is shown, as a
                            // hidden view. The 1-on, 5-off dash gives fine dots.
                            g.SetClip(pomGp2);

                            dashes1[0] = 1;
                            dashes1[1] = 5;
                            // The dotted path comes from the dimension outline, which includes the
                            // band extensions past the arm ends.
                            GraphicsPath gp2krop = new GraphicsPath();

                            // AddLines does not close the figure, so the path stays open between
                            // points 7 and 0.
                            gp2krop.AddLines(Podglad.arrKeyPoints_MaxObrysWymiar);
                      
                            // The pen has the default width, and GDI+ measures dash lengths in
                            // multiples of the pen width, so the pattern is 1 width drawn and 5
                            // widths skipped.
                            Pen p2krop = new Pen(Podglad.KolorUzytk.Stopnie);
                            p2krop.DashPattern = dashes1;

                            // The dotted outline appears only inside pomGp2, the far side of the
                            // section.
                            g.DrawPath(p2krop, gp2krop);

                            g.ResetClip();
                        }
                        break;

                    // Here the second line is drawn too, and the construction appears on both
                    // sides of the gap.
                    case enTypPrzekroju.PowyzejPonizejTakSamo:

                        g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[2],
                            LiniePrzekroju.arrKeyPoints[3]);

                        // With the same treatment on both sides, the construction is drawn a
                        // second time, clipped to the far region. Together the two clips leave
                        // only the gap between the lines empty.
                        g.SetClip(pomGp2);

                        dashes1[0] = 10;
                        dashes1[1] = 0;

                        // The same arrays are passed as in the first call. Only the clip differs.
                        RysujRzut_ZabiegSpocz_Konstrukcja(r, g, skala, DashStyle.Solid,
                            pktyPomTransBiegu, pktyPomPoliczek0, pktyPomPoliczek0Zewn, pktyPomPoliczek0Wewn,
                            pktyPomPorecz0, pktyPomPorecz0Zewn, pktyPomPorecz0Wewn);
                        g.ResetClip();
                        break;
                }
            }
            else
            {
                dashes1[0] = 10;
                dashes1[1] = 0;

                // Without a section line there is no clipping, and the whole construction is drawn
                // once.
                RysujRzut_ZabiegSpocz_Konstrukcja(r, g, skala, DashStyle.Solid,
                    pktyPomTransBiegu, pktyPomPoliczek0, pktyPomPoliczek0Zewn, pktyPomPoliczek0Wewn,
                    pktyPomPorecz0, pktyPomPorecz0Zewn, pktyPomPorecz0Wewn);

            }
            // ---------------------------
            // *** OPIS SCHODÓW *** 
            // ---------------------------

            if (Opis.Pokaz)
            {
                // The label uses the step count, rise and going of Biegi[0] only.
                int liczbaStopni = ((Bieg2D)Biegi[0]).LiczbaStopni;
                float wysStopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
                float szerStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
                // The label height grows with the drawing scale and the reference scale. A
                // reference scale of 10 makes the factor 1.
                float wysCzcPomP1 = Opis.Etykieta.WysCzcionki * skala * (this.Podglad.SkalaOdniesienia * 0.1F);

                // Example: label font height 3, skala 2 and SkalaOdniesienia 10 give 3 × 2 × 1 =
                // 6. This value later also sets the line-spacing shifts of two-line labels.
                Font czcionka;

                PointF pozycjaTekstu = new PointF(0, 0);

                // This picks a font style by slant and by what the family supports. The result is
                // then replaced by Opis.Etykieta.Czcionka at line 1040, so only the checked family
                // matters here.
                if (Opis.Etykieta.KatKursywyCzcionki != 90)
                {
                    // new FontFamily throws ArgumentException when no installed family has the
                    // name in Podglad.CzcionkaOpisu, so a bad name stops the whole label block.
                    FontFamily ff = new FontFamily(Podglad.CzcionkaOpisu);
                    if (ff.IsStyleAvailable(FontStyle.Italic))
                    {
                        // A slant other than 90 prefers Italic, then Regular, then Bold.
                        czcionka = new Font(Podglad.CzcionkaOpisu,
                                wysCzcPomP1,
                                FontStyle.Italic);
                    }
                    else
                    {
                        if (ff.IsStyleAvailable(FontStyle.Regular))
                        {
                            czcionka = new Font(Podglad.CzcionkaOpisu,
                                wysCzcPomP1,
                                FontStyle.Regular);
                        }
                        else
                        {
                            czcionka = new Font(Podglad.CzcionkaOpisu,
                                wysCzcPomP1,
                                FontStyle.Bold);
                        }
                    }
                }
                else
                {
                    // A slant of exactly 90 prefers Regular, then Bold, then Italic.
                    FontFamily ff = new FontFamily(Podglad.CzcionkaOpisu);
                    if (ff.IsStyleAvailable(FontStyle.Regular))
                    {
                        czcionka = new Font(Podglad.CzcionkaOpisu,
                                wysCzcPomP1,
                                FontStyle.Regular);
                    }
                    else
                    {
                        if (ff.IsStyleAvailable(FontStyle.Bold))
                        {
                            czcionka = new Font(Podglad.CzcionkaOpisu,
                                wysCzcPomP1,
                                FontStyle.Bold);
                        }
                        else
                        {
                            czcionka = new Font(Podglad.CzcionkaOpisu,
                                wysCzcPomP1,
                                FontStyle.Italic);
                        }
                    }
                }
                // From here on czcionka is the label's own font, so its size comes from
                // Opis.Etykieta.Czcionka and not from wysCzcPomP1.
                czcionka = Opis.Etykieta.Czcionka;
                Brush szczotka = new SolidBrush(Podglad.KolorUzytk.Opis);
                // stringFormat is created fresh on every call, so alignment changes made by one
                // label never reach the next call. With Center on both axes, each string is
                // centred on the origin it is drawn at.
                StringFormat stringFormat = new StringFormat();

                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;

                string tekst = "";
                string tekstPomY = "";

                // wymiary tekstu wzorcowego i odstęp nad linią bazową czcionki:
                SizeF wymiarLitery = new SizeF(g.MeasureString("123", czcionka));
                // This is the ratio of ascent to line spacing. One minus it, times the measured
                // height, gives the space below the baseline. It is used to move two-line text so
                // the lines sit on either side of the walking line.
                float czynnikPom = (float)czcionka.FontFamily.GetCellAscent(czcionka.Style) / (float)czcionka.FontFamily.GetLineSpacing(czcionka.Style);
                // Example: an ascent of 80 in a line spacing of 100, with a measured height of 20
                // px, gives (1 - 0.8) × 20 = 4 px.
                float wysFontuPx = (1 - czynnikPom) * wymiarLitery.Height;

                string tekstPomZ = "";
                string tekstPomC = "";

                // Any value other than 0 or 1 falls back to two decimal places.
                if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 0)
                {
                    // Example: a rise of 17.46 prints as 17 with F0, 17.5 with F1 and 17.46 with
                    // F2, using the current culture's decimal separator.
                    tekstPomC = "{0:F0}"; //wysokości stopnia 0 miejsc po przecinku
                }
                else if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 1)
                {
                    tekstPomC = "{0:F1}";  //wysokości 1 po przecinku
                }
                else
                {
                    tekstPomC = "{0:F2}";  // 2 po przecinku - wysokości
                }

                // The going has its own decimal setting, with the same fallback to F2.
                if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 0)
                {
                    tekstPomZ = "{0:F0}"; //szerokości stopnia 0 miejsc po przecinku
                }
                else if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 1)
                {
                    tekstPomZ = "{0:F1}";  //szerokości 1 po przecinku
                }
                else
                {
                    tekstPomZ = "{0:F2}";  // 2 po przecinku - szerokości
                }
                // Three label positions are handled. Any other value draws no label.
                switch (Opis.PolozenieWgBiegu)
                {
                    case enPolozenieOpisu.Dolne:

                        // Dowolne anchors the label near an outline corner, and WgLiniiBiegu
                        // places it relative to the walking line. Any other value draws nothing.
                        if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
                        {
                            // JedenWiersz puts all three numbers in one string. DwaWiersze splits
                            // them into steps and rise on the first line and going on the second.
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                // The label format is steps × rise / going, for example
                                // "12x17.50/28.00". Formatting uses the current culture, so a
                                // comma separator is swapped for a dot when the dot option is set.
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia) + "/" + String.Format(tekstPomZ, szerStopnia);

                                // Example: in a culture with a decimal comma, "12x17,50/28,00"
                                // becomes "12x17.50/28.00". Only commas are changed, so output
                                // from a dot culture is left as it is.
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }

                                // The bottom label is placed near corner 0, moved inward from the
                                // inner edge and back from the base point.
                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * skala;
                                // Example: corner 0 at (110, 318), an inner-edge gap of 10, a base
                                // offset of 20 and skala 1 give the anchor (100, 298).
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                                // The origin moves to the anchor first, so the flip and rotation
                                // that follow turn the text about that point.
                                g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);

                                // Under the mirror for right-turning stairs, X is flipped again so
                                // the text is not drawn backwards. The rotation makes the text run
                                // along the arm.
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    // The base system is already mirrored here. Flipping X again
                                    // cancels that for the glyphs, while the anchor stays at its
                                    // mirrored place.
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        // Not mirrored, so only the quarter turn is needed. Lewo
                                        // turns by -90°, and the other option by +90° in the
                                        // opposite sense.
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(+90);
                                    }
                                    else
                                    {
                                        g.RotateTransform(+90);
                                    }
                                }

                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                // The full coordinate system is rebuilt instead of reversing each
                                // transform. Any change to the transforms above needs no matching
                                // undo step.
                                UstawUkladWspolrz(r, g);
                                // The mirror is reapplied only for Lewoskretne, the same condition
                                // as at the start. The transform calls then match those made
                                // before the label.
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                // The first line holds steps and rise only. The going goes into
                                // tekstPomY for the second line.
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }
                                tekstPomY = String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekstPomY = tekstPomY.Replace(",", ".");
                                }
                                // The first line uses exactly the single-line anchor. Only the
                                // second line is shifted.
                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * skala;
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        g.TranslateTransform(pozycjaTekstu.X , pozycjaTekstu.Y);
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(+90);
                                    }
                                    else
                                    {
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(+90);
                                    }
                                }

                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }

                                // The second line is shifted across the text direction by the line
                                // spacing times the font height. The sign swaps with the mirror
                                // and the rotation, so it always lands below the first line as
                                // read.
                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * skala;
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // Mirrored with Lewo, X decreases by the spacing. Under
                                        // the mirror that is an increase on the page. Example:
                                        // spacing 1.2 and wysCzcPomP1 6 move the anchor 7.2 px.
                                        pozycjaTekstu.X -= Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        // Unmirrored with Lewo, X increases by the same amount,
                                        // which lands on the same side of the page as the mirrored
                                        // case.
                                        pozycjaTekstu.X += Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // With the +90° turn the signs swap: the mirrored case
                                        // adds and the unmirrored case subtracts.
                                        pozycjaTekstu.X += Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X -= Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                g.DrawString(tekstPomY, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                        }
                        else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia) + "/" + String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }

                                // This Y is used only by the rotated style. The Lewo branches
                                // below overwrite it.
                                pozycjaTekstu.Y =  Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // With the label along the walking line, the horizontal
                                        // style is centred between corners 1 and 2. It sits half
                                        // the walking-line offset inside the inner edge.
                                        pozycjaTekstu.X = pktyPomTransBiegu[1].X + (pktyPomTransBiegu[2].X - pktyPomTransBiegu[1].X) / 2;
                                        // Example: corner 1 at Y 110, a walking-line offset of 40
                                        // and skala 1 give Y = 90. X is midway between corners 1
                                        // and 2, so unrotated text sits centred on the top band.
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - LiniaBiegu.OdstepOdKrawWewn / 2F * skala;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[1].X + (pktyPomTransBiegu[2].X - pktyPomTransBiegu[1].X) / 2;
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - LiniaBiegu.OdstepOdKrawWewn / 2F * skala;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {                                        
                                        // The rotated style is moved from the inner edge by the
                                        // walking-line offset and the text gap. The 1.1 × descent
                                        // term pushes the centred text clear of the line. The
                                        // signs flip when mirrored, because X is flipped again.
                                        pozycjaTekstu.X = pktyPomTransBiegu[0].X - LiniaBiegu.OdstepOdKrawWewn * skala
                                            - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        // Example: corner 0 at x 110, walking-line offset 40, text
                                        // gap 5, descent 4 and skala 1. Unmirrored gives 110 - 40
                                        // + 5 - 4.4 = 70.6, and mirrored gives 110 - 40 - 5 + 4.4
                                        // = 69.4.
                                        pozycjaTekstu.X = pktyPomTransBiegu[0].X - LiniaBiegu.OdstepOdKrawWewn * skala
                                            + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);
                
                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }
                                tekstPomY = String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekstPomY = tekstPomY.Replace(",", ".");
                                }

                                // As in the single-line case, this Y serves only the rotated
                                // style.
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[1].X + (pktyPomTransBiegu[2].X - pktyPomTransBiegu[1].X) / 2;
                                        // The first line goes on one side of the walking line: the
                                        // offset and the text gap are taken off, and 1.1 × descent
                                        // is added back. Example: 110 - 40 - 5 + 4.4 = 69.4.
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala
                                            - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[1].X + (pktyPomTransBiegu[2].X - pktyPomTransBiegu[1].X) / 2;
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala
                                            - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[0].X - LiniaBiegu.OdstepOdKrawWewn * skala
                                            - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[0].X - LiniaBiegu.OdstepOdKrawWewn * skala
                                            + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                // With two lines, the first is anchored at its bottom (Far) and
                                // the second at its top (Near). They sit on opposite sides of the
                                // same point, at slightly different descent factors.
                                stringFormat.LineAlignment = StringAlignment.Far;
                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }

                                // Y is reset for the second line, because the first line's Lewo
                                // branch overwrote it.
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[1].X + (pktyPomTransBiegu[2].X - pktyPomTransBiegu[1].X) / 2;
                                        // The second line goes on the other side: the text gap is
                                        // added and 0.9 × descent taken off. Example: 110 - 40 + 5
                                        // - 3.6 = 71.4.
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala
                                            + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala- 0.9f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[1].X + (pktyPomTransBiegu[2].X - pktyPomTransBiegu[1].X) / 2;
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala
                                            + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.9f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // In the rotated style the signs swap again with the
                                        // mirror. The mirrored second line adds the gap and takes
                                        // off 0.9 × descent.
                                        pozycjaTekstu.X = pktyPomTransBiegu[0].X - LiniaBiegu.OdstepOdKrawWewn * skala
                                            + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala- 0.9f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[0].X - LiniaBiegu.OdstepOdKrawWewn * skala
                                            - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 0.9f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(90);
                                    }
                                }
                                
                                // The alignment has to be reset here, because stringFormat is
                                // reused by every later DrawString.
                                stringFormat.LineAlignment = StringAlignment.Near;
                                g.DrawString(tekstPomY, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                        }
                    // When this case ends, LineAlignment is Near after a two-line label along the
                    // walking line, and still Center for every other label here.
                    break;

                    // The middle label sits on the top band, anchored at inner corner 1.
                    case enPolozenieOpisu.Srodkowe:

                        if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia) + "/" + String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }

                                // The middle label anchors at inner corner 1. A 180° rotation
                                // gives the reversed reading direction.
                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                                // Example: corner 1 at (110, 110), a base offset of 20, an
                                // inner-edge gap of 10 and skala 1 give (130, 100).
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * skala;
                                // Lewo keeps the text horizontal and only cancels the mirror. The
                                // other option turns it by 180°.
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1);
                                    }
                                }
                                else
                                {
                                    g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        g.RotateTransform(180);
                                    }
                                }

                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }
                                tekstPomY = String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekstPomY = tekstPomY.Replace(",", ".");
                                }

                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1);
                                    }
                                }
                                else
                                {
                                    g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(+180);
                                    }
                                    else
                                    {
                                        g.RotateTransform(+180);
                                    }
                                }

                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }

                                // The second line starts from the same anchor again before its own
                                // shift.
                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // The shift is along Y here, because the text is
                                        // horizontal, and it moves down for upright text. The
                                        // mirror does not change Y, so both the mirrored and plain
                                        // cases add.
                                        pozycjaTekstu.Y += Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.Y += Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // For upside-down text the second line must sit above the
                                        // first on the page, so Y decreases.
                                        pozycjaTekstu.Y -= Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.Y -= Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(180);
                                    }
                                }

                                g.DrawString(tekstPomY, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                        }
                        else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
                        {
                            // This is half the winder depth measured from corner 1 toward the
                            // outer edge. The label is centred across the turn.
                            float odstPktuBazOdPktuSrodl = (pktyPomTransBiegu[1].Y - pktyPomTransBiegu[5].Y) / 2; // w dół

                            // Example: corner 1 at Y 110 and corner 5 at Y 10 give 50, the middle
                            // of the top band.
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia) + "/" + String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }

                                // X is shared by both styles here. Only Y depends on rotation and
                                // mirror.
                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // Upright text sits above the band middle: the text gap is
                                        // taken off and 1.1 × descent added. Example: 110 - 50 - 5
                                        // + 4.4 = 59.4.
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl - 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl -
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala+ 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // For 180° text the signs swap, which puts the label on
                                        // the other side of the band middle. Example: 110 - 50 + 5
                                        // - 4.4 = 60.6.
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl + 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl +
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(180);
                                    }
                                }
                                
                                // In this single-line case LineAlignment stays Far afterwards, so
                                // the order in which the cases run matters for later text.
                                stringFormat.LineAlignment = StringAlignment.Far;
                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);
                
                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }
                                tekstPomY = String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekstPomY = tekstPomY.Replace(",", ".");
                                }

                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl -
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl -
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl +
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl +
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(180);
                                    }
                                }
                                
                                stringFormat.LineAlignment = StringAlignment.Far;
                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }

                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // This middle two-line case uses a 0.8 factor where the
                                        // others use 0.9. The spacing of the second line therefore
                                        // differs a little between positions.
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl + 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.8f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl + 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.8f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // Rotated second line: the signs swap again, using the 0.8
                                        // factor.
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl 
                                            - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 0.8f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(180);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.Y = pktyPomTransBiegu[1].Y - odstPktuBazOdPktuSrodl - 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 0.8f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(180);
                                    }
                                }
                                
                                stringFormat.LineAlignment = StringAlignment.Near;
                                g.DrawString(tekstPomY, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                        }
                break;

                // The top label anchors at corner 2, the top of the right arm's inner side, moved
                // right and down.
                case enPolozenieOpisu.Gorne:
                        if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia) + "/" + 
                                    String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }

                                // The top label anchors at corner 2 and is moved outward. Apart
                                // from that it mirrors the bottom label's rotation rules.
                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[2].X + Opis.OdstepDoKrawWewn * skala;
                                // Example: corner 2 at (210, 110), an inner-edge gap of 10, a base
                                // offset of 20 and skala 1 give (220, 130).
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        g.RotateTransform(90);
                                    }
                                }

                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }
                                tekstPomY = String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekstPomY = tekstPomY.Replace(",", ".");
                                }

                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[2].X + Opis.OdstepDoKrawWewn * skala;
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        g.RotateTransform(90);
                                    }
                                }

                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }

                                pozycjaTekstu.X = Podglad.arrKeyPoints_MaxObrys[2].X + Opis.OdstepDoKrawWewn * skala;
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // The second-line shifts follow the bottom label's rules.
                                        // The sign depends on both the turn direction and the
                                        // mirror.
                                        pozycjaTekstu.X -= Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X += Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pozycjaTekstu.X += Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(90);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X -=  Opis.Etykieta.OdstepMiedzyWierszami * wysCzcPomP1;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                g.DrawString(tekstPomY, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                        }
                        else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia) + "/" + 
                                    String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }

                                // Every branch here uses this Y. Only X depends on rotation and
                                // mirror.
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // Along the walking line, the upper arm measures from
                                        // corner 2 toward the outer side, so the offset signs are
                                        // the reverse of the bottom case.
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala +
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * wysFontuPx;
                                        // Example: corner 2 at x 210, walking-line offset 40, text
                                        // gap 5, descent 4 and skala 1 give 210 + 40 + 5 - 4.4 =
                                        // 250.6 for the mirrored Lewo label.
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        // Unmirrored Lewo takes the gap off and adds 1.1 ×
                                        // descent: 210 + 40 - 5 + 4.4 = 249.4.
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala -
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala -
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(+90);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala +
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                // Far puts the origin on the text's bottom edge instead of its
                                // middle, so the offsets above set where that edge falls.
                                stringFormat.LineAlignment = StringAlignment.Far;
                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                tekst = liczbaStopni + "x" + String.Format(tekstPomC, wysStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekst = tekst.Replace(",", ".");
                                }
                                tekstPomY = String.Format(tekstPomZ, szerStopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    tekstPomY = tekstPomY.Replace(",", ".");
                                }

                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala +
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala -
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala - 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(+90);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala + 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                stringFormat.LineAlignment = StringAlignment.Far;
                                g.DrawString(tekst, czcionka, szczotka, new PointF(0, 0), stringFormat);
                                
                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }

                                // Y is restored for the second line. X is recomputed in each
                                // branch with the 0.9 factor and the gap sign reversed.
                                pozycjaTekstu.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * skala;

                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // Example: 210 + 40 - 5 + 3.6 = 248.6 for the mirrored
                                        // Lewo second line.
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala - 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 0.9f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(-90);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala + 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.9f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(-90);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala + 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.9f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.ScaleTransform(-1, 1);
                                        g.RotateTransform(+90);
                                    }
                                    else
                                    {
                                        pozycjaTekstu.X = pktyPomTransBiegu[2].X + LiniaBiegu.OdstepOdKrawWewn * skala - 
                                            Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 0.9f * wysFontuPx;
                                        g.TranslateTransform(pozycjaTekstu.X, pozycjaTekstu.Y);
                                        g.RotateTransform(90);
                                    }
                                }

                                stringFormat.LineAlignment = StringAlignment.Near;
                                g.DrawString(tekstPomY, czcionka, szczotka, new PointF(0, 0), stringFormat);

                                UstawUkladWspolrz(r, g);
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                {
                                    g.TranslateTransform(szer_c, 0);
                                    g.ScaleTransform(-1, 1);
                                }
                            }
                        }
                // Each label block ends by calling UstawUkladWspolrz and reapplying the mirror.
                // The Graphics therefore leaves with the same transform calls applied as after the
                // setup at the start.
                break;
                }
            }
            // The returned sizes are the drawing's unscaled model dimensions and the pixel room
            // reserved for dimensions. The scale itself is passed on through
            // Podglad.WspSkaliPodgladu.
            return ret;
    }
}
}
