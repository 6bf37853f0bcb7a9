/*
 * Draws the plan view of an L-shaped flight with winder steps into the given Graphics and returns
 * its footprint in model units together with a fixed pixel margin. It first sizes the usable area
 * and sets the coordinate system, adding a mirror for left-hand flights. It then gathers the
 * overhangs of the shown handrails, stringers, walking-line marker and step numbers into an
 * unscaled footprint, picks one scale for both axes, and applies zoom and limits. With that scale
 * it builds eight-point pixel outlines for the flight, stringers, handrails, the overall outline
 * and the dimension outline, writes them into the Podglad arrays and sets PolePowierzchni. It then
 * draws the construction through RysujRzut_L_Zabiegowe_Konstrukcja, clipped around the break when
 * section lines are shown. An optional step label follows, and after each string gsPanOrigin is
 * restored and saved again, so that field must already hold a state saved on the same Graphics.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using meldeFen;
using GarbeLor;
 namespace SP_Data {
    public partial class Schody_L : GarbeLor.Schody2D, System.Runtime.Serialization.ISerializable
    {
       // Metody rysujace
       public SizeF[] RysujRzut_L_Zabiegowe(Rectangle c, Graphics g)
        {
            // Returns two sizes: [0] is the unscaled footprint width and height of the flight, [1]
            // is the fixed pixel margin reserved around it. Callers read them in that order.
            SizeF[] arrActualSize = new SizeF[2];
            // Usable drawing width in pixels, leaving one pixel on each side so the outline is not
            // clipped at the control edge.
            int r = c.Width - 2;
            // s is the usable height in pixels and is set in both branches below. Together with r
            // it bounds the vertical scale, the centring of the plan and the outer corners of the
            // section-line clip regions, so changing how it is computed shifts all three at once.
            int s;
            // Print and screen differ only in the usable height; the width r is the same in both
            // modes.
            if (TrybRysowania == enTrybRysowania.Print)
            {
                s = c.Height - 2;
            }
            else
            {
                // On screen the preview toolbar covers part of the control, so its height is taken
                // off the usable height. In print mode there is no toolbar to subtract.
                s = c.Height - PreviewFormToolbarHeight - 2;
            }
            // The coordinate system must be set before the mirror below is applied, because the
            // mirror is appended to whatever transform is current.
            UstawUkladWspolrz(c, g);
            // A left-hand flight is drawn as the mirror image of the right-hand one. Everything
            // that follows is computed for the right-hand layout and flipped here.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // Translating by the width first and then scaling X by -1 maps x to r - x, so the
                // mirrored drawing stays inside the same rectangle.
                g.TranslateTransform(Convert.ToSingle(r), 0f);
                g.ScaleTransform(-1f, 1f);
            }
            // skala is pixels per model unit. szerokoscRzutu and wysokoscRzutu are the footprint
            // extents in model units along X and Y; every path of the scale section assigns both,
            // they set the fit ratios, and they are returned unchanged as element 0.
            float skala, szerokoscRzutu, wysokoscRzutu;
            // The amount by which half the handrail grip sticks out past the outer edge. It is
            // positive only when the rail axis sits closer to the edge than half the grip
            // thickness. For example, a 6 grip at 2 from the edge gives 3 - 2 = 1.
            float odstepOsPoreczyX = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2f - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            // The same overhang for the outer stringer: half its thickness minus the distance of
            // its axis from the outer edge.
            float odstepOsPoliczkowZewnX = Policzki.PoliczkiCollection[0].Grubosc / 2f - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
            // The second side repeats both overhang formulas with index 1. Both collections are
            // read at indices 0 and 1 here and throughout the method, so each must hold at least
            // two entries before this method runs.
            float odstepOsPoreczyY = Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2f - Porecze.PoreczeCollection[1].OdstepOsiOdKrawLewej;
            float odstepOsPoliczkowZewnY = Policzki.PoliczkiCollection[1].Grubosc / 2f - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawZewn;
            // These hold the largest outward overhang on each side. They stay 0 when nothing is
            // shown, and negative overhangs are clamped to 0, so they can only widen the
            // footprint.
            float max_lewaKrawDolna = 0.0f;
            // Overhang on the second side. Besides widening the fallback footprint, it is the
            // threshold that each leg length is compared against in the scale section below.
            float max_prawaKrawDolna = 0.0f;
            // When both the rail and the stringer are shown on this side, the larger overhang
            // decides the margin. With only one of them shown, that one alone decides it.
            if (Porecze.PoreczeCollection[0].Pokaz & Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Example: a rail overhang of 1 and a stringer overhang of -2 give 1. If both were
                // negative, say -1 and -3, the larger would be -1, and the next line clamps it to
                // 0, so a part set well inside the edge never narrows the footprint.
                max_lewaKrawDolna = odstepOsPoreczyX > odstepOsPoliczkowZewnX ? (odstepOsPoreczyX) : odstepOsPoliczkowZewnX;
                max_lewaKrawDolna = max_lewaKrawDolna > 0.0f ? max_lewaKrawDolna : 0.0f;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz & !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Only the rail is shown on this side. A rail axis placed further from the edge
                // than half its grip yields a negative overhang; for example, a grip of 4 at 5
                // from the edge gives 2 - 5 = -3, which the clamp turns into 0.
                max_lewaKrawDolna = odstepOsPoreczyX;
                max_lewaKrawDolna = max_lewaKrawDolna > 0.0f ? max_lewaKrawDolna : 0.0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz & Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Only the stringer is shown. Example: a thickness of 6 with its axis 1 from the
                // outer edge gives 3 - 1 = 2, so 2 model units are reserved beyond the flight on
                // this side.
                max_lewaKrawDolna = odstepOsPoliczkowZewnX;
                max_lewaKrawDolna = max_lewaKrawDolna > 0.0f ? max_lewaKrawDolna : 0.0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz & !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Neither part is shown, so no room is reserved and the flight edge itself bounds
                // the footprint on this side. The variable already starts at 0, so this branch
                // only spells out that case.
                max_lewaKrawDolna = 0.0f;
            }
            // The same selection for the second side, using collection index 1.
            if (Porecze.PoreczeCollection[1].Pokaz & Policzki.PoliczkiCollection[1].Pokaz)
            {
                // Example for the second side: a rail overhang of 0.5 and a stringer overhang of 2
                // give 2, which passes the clamp on the next line unchanged.
                max_prawaKrawDolna = odstepOsPoreczyY > odstepOsPoliczkowZewnY ? (odstepOsPoreczyY) : odstepOsPoliczkowZewnY;
                max_prawaKrawDolna = max_prawaKrawDolna > 0.0f ? max_prawaKrawDolna : 0.0f;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz & !Policzki.PoliczkiCollection[1].Pokaz)
            {
                // Only the second-side rail is shown, so its overhang alone is used, clamped at 0
                // the same way as on the first side.
                max_prawaKrawDolna = odstepOsPoreczyY;
                max_prawaKrawDolna = max_prawaKrawDolna > 0.0f ? max_prawaKrawDolna : 0.0f;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz & Policzki.PoliczkiCollection[1].Pokaz)
            {
                max_prawaKrawDolna = odstepOsPoliczkowZewnY;
                max_prawaKrawDolna = max_prawaKrawDolna > 0.0f ? max_prawaKrawDolna : 0.0f;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz & !Policzki.PoliczkiCollection[1].Pokaz)
            {
                max_prawaKrawDolna = 0.0f;
            }
            // The furthest projection past the bottom edge among the visible handrails, clamped at
            // 0.
            float wystep_dolna = 0.0f;
            // Both rails are shown, so the larger bottom projection wins. Example: 30 and 10 give
            // 30, while a pair of negatives such as -5 and -2 gives -2, which the clamp on the
            // next line raises to 0.
            if (Porecze.PoreczeCollection[0].Pokaz & Porecze.PoreczeCollection[1].Pokaz)
            {
                wystep_dolna = Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna ? (Porecze.PoreczeCollection[0].WystepPozaKrawDolna) : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                wystep_dolna = wystep_dolna > 0.0f ? wystep_dolna : 0.0f;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz & !Porecze.PoreczeCollection[1].Pokaz)
            {
                // Only the first rail is shown, so its projection alone counts. A hidden rail
                // never contributes, however large its stored projection is.
                wystep_dolna = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                wystep_dolna = wystep_dolna > 0.0f ? wystep_dolna : 0.0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz & Porecze.PoreczeCollection[1].Pokaz)
            {
                wystep_dolna = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                wystep_dolna = wystep_dolna > 0.0f ? wystep_dolna : 0.0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz & !Porecze.PoreczeCollection[1].Pokaz)
            {
                wystep_dolna = 0.0f;
            }
            // The same bottom projection for the visible stringers, clamped at 0.
            float wystep_dolna2 = 0.0f;
            if (Policzki.PoliczkiCollection[0].Pokaz & Policzki.PoliczkiCollection[1].Pokaz)
            {
                // Example: stringer projections of 15 and 25 give 25. The stringers read
                // WystepDolny here, while the rails above read WystepPozaKrawDolna.
                wystep_dolna2 = Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny ? (Policzki.PoliczkiCollection[0].WystepDolny) : Policzki.PoliczkiCollection[1].WystepDolny;
                wystep_dolna2 = wystep_dolna2 > 0.0f ? wystep_dolna2 : 0.0f;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz & !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_dolna2 = Policzki.PoliczkiCollection[0].WystepDolny;
                wystep_dolna2 = wystep_dolna2 > 0.0f ? wystep_dolna2 : 0.0f;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz & Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_dolna2 = Policzki.PoliczkiCollection[1].WystepDolny;
                wystep_dolna2 = wystep_dolna2 > 0.0f ? wystep_dolna2 : 0.0f;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz & !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wystep_dolna2 = 0.0f;
            }
            // The bottom margin is the larger of the rail and stringer projections.
            float wystepTotalDolna = wystep_dolna > wystep_dolna2 ? (wystep_dolna) : (wystep_dolna2);
            // dlLinBiegu stays 0 when the walking line is hidden, and then only the rail and
            // stringer projections decide the bottom margin.
            float  dlLinBiegu = 0.0f;
            // A shown walking-line start marker also needs room below the bottom edge, so its
            // radius competes with the projections for the bottom margin.
            if (LiniaBiegu.Pokaz)
                dlLinBiegu = LiniaBiegu.PunktZaczepienia.Promien;
            // Final bottom margin. Example: projections of 20 and a marker radius of 35 give 35.
            // This value lengthens the first leg's side of the footprint, which is its Y extent.
            float wystepTotalDolna2 = wystepTotalDolna > dlLinBiegu ? (wystepTotalDolna) : (dlLinBiegu);
            // The projections past the top edge, selected the same way as the bottom ones.
            float wyst_gorna = 0.0f;
            if (Porecze.PoreczeCollection[0].Pokaz & Porecze.PoreczeCollection[1].Pokaz)
            {
                // Example: top rail projections of 12 and 8 give 12, and two negative projections
                // leave 0 after the clamp.
                wyst_gorna = Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna ? (Porecze.PoreczeCollection[0].WystepPozaKrawGorna) : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                wyst_gorna = wyst_gorna > 0.0f ? wyst_gorna : 0.0f;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz & !Porecze.PoreczeCollection[1].Pokaz)
            {
                wyst_gorna = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                wyst_gorna = wyst_gorna > 0.0f ? wyst_gorna : 0.0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz & Porecze.PoreczeCollection[1].Pokaz)
            {
                wyst_gorna = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                wyst_gorna = wyst_gorna > 0.0f ? wyst_gorna : 0.0f;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz & !Porecze.PoreczeCollection[1].Pokaz)
            {
                wyst_gorna = 0.0f;
            }
            // Top projections of the visible stringers, picked and clamped in the same four cases
            // as the rails just above; with both stringers hidden the value stays 0.
            float wyst_gorna2 = 0.0f;
            if (Policzki.PoliczkiCollection[0].Pokaz & Policzki.PoliczkiCollection[1].Pokaz)
            {
                wyst_gorna2 = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna ? (Policzki.PoliczkiCollection[0].WystepPozaKrawGorna) : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                wyst_gorna2 = wyst_gorna2 > 0.0f ? wyst_gorna2 : 0.0f;
            }
            else if (Policzki.PoliczkiCollection[0].Pokaz & !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wyst_gorna2 = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                wyst_gorna2 = wyst_gorna2 > 0.0f ? wyst_gorna2 : 0.0f;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz & Policzki.PoliczkiCollection[1].Pokaz)
            {
                wyst_gorna2 = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                wyst_gorna2 = wyst_gorna2 > 0.0f ? wyst_gorna2 : 0.0f;
            }
            else if (!Policzki.PoliczkiCollection[0].Pokaz & !Policzki.PoliczkiCollection[1].Pokaz)
            {
                wyst_gorna2 = 0.0f;
            }
            // Top margin from the structure alone. Example: a rail value of 12 and a stringer
            // value of 0 give 12.
            float wyst_gornaTotal = wyst_gorna > wyst_gorna2 ? (wyst_gorna) : (wyst_gorna2);

            // Odstep od krawedzi do numerow stopni
            float odstepOsiNumerow = 0.0f;
            // Step numbers are drawn beyond the top edge. Their centre line sits at the edge
            // offset plus half the font height, so that distance can also set the top margin.
            if (Opis.NumeracjaStopni.Pokaz)
            {
                odstepOsiNumerow = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2.0f;
            }
                // Final top margin. Example: a structure margin of 12 against step numbers at
                // offset 8 with font height 6, giving 8 + 3 = 11, keeps 12. This value lengthens
                // the second leg's side of the footprint, which is its X extent.
                float wyst_gornaTotal2 = wyst_gornaTotal > odstepOsiNumerow ? (wyst_gornaTotal) : (odstepOsiNumerow);
        #region Obliczenia skali
            // Number of steps in the second leg after the turning point. When the last step lies
            // at the floor level it counts as a full step; otherwise one fewer is drawn.
            int liczbaStopniPodpunkt;
            if (((Bieg2D)Biegi[0]).OstStopienNaWysKond)
            {
                // Biegi[0] and Zabiegi[0] are cast to Bieg2D and Zabieg2D here and throughout the
                // method; an entry of another type makes the cast throw InvalidCastException.
                liczbaStopniPodpunkt = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa;
            }
            else
            {
                // Example: 5 steps after the turn, with the last one not at floor level, give 4.
                // This count sets the second leg's length both in the footprint width and in the X
                // of point 2, so the footprint and the drawn outline agree.
                liczbaStopniPodpunkt = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa - 1;
            }

            // Odstep od poustawionego punktu
            float odstepKorektaWysStopni = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            // When the second leg plus its margin is shorter than the overhang on the right side,
            // the footprint falls back to flight width plus both overhangs, so a short leg is
            // never cropped.
            if (wyst_gornaTotal2 + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu + liczbaStopniPodpunkt * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + odstepKorektaWysStopni > max_prawaKrawDolna)
                szerokoscRzutu =  max_lewaKrawDolna + wyst_gornaTotal2 + ((Bieg2D)Biegi[0]).Szerokosc + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu + liczbaStopniPodpunkt * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + odstepKorektaWysStopni;
            else 
                szerokoscRzutu = max_lewaKrawDolna + ((Bieg2D)Biegi[0]).Szerokosc + max_prawaKrawDolna;

            // Odstep od punktu bazowego
            if (wystepTotalDolna2 + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu + ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed * ((Bieg2D)Biegi[0]).Stopien.Szerokosc > max_prawaKrawDolna)
                wysokoscRzutu = max_lewaKrawDolna + wystepTotalDolna2 + ((Bieg2D)Biegi[0]).Szerokosc + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu + ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed * ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            else 
                wysokoscRzutu = max_lewaKrawDolna + ((Bieg2D)Biegi[0]).Szerokosc + max_prawaKrawDolna;

            // Odstepy miedzy poreczami i policzkami
            int odst_poreczePoliczki_X = 11 * baseDimLineOffset + 11 * baseDimLineOffset;
            // A fixed pixel allowance for dimension lines around the plan. It is subtracted before
            // scaling, so the dimensions always fit outside the outline.
            int odst_poreczePoliczki_Y = 11 * baseDimLineOffset + 11 * baseDimLineOffset;

            // Skala
            float skala1 = (float)((r - odst_poreczePoliczki_X) / szerokoscRzutu);
            // Each axis gets its own fit ratio once the fixed allowance is taken off. Example: if
            // baseDimLineOffset were 10, the allowance is 220 px; with s = 600 and a footprint
            // height of 380 the ratio is 1.0, and with r = 820 and a width of 400 it is 1.5, so
            // the smaller ratio, 1.0, is chosen next.
            float skala2 = (float)((s - odst_poreczePoliczki_Y) / wysokoscRzutu);
            
            // Wybieram mniejsza skale
            skala = skala1 < skala2 ? skala1 : skala2;
            // Zoom is applied before the clamp, so the final scale always stays within
            // MIN_S..MAX_S whatever the zoom.
            skala *= (float)ZoomFactor;
            skala = skala < MIN_S ? MIN_S : skala;
            skala = skala > MAX_S ? MAX_S : skala;

            if (TrybRysowania == enTrybRysowania.Print)
            {
                // In print mode with scale set to match the screen, the stored screen scale
                // replaces the computed one. This overrides even the clamp above.
                if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                {
                    // This value comes from the base class, so the printed plan uses that stored
                    // pixels-per-unit factor even when the footprint would not fit the page at
                    // that size; no refit follows.
                    skala = base.WspSkalowania;
                }
            }
            arrActualSize[0] = new SizeF(szerokoscRzutu, wysokoscRzutu);
            arrActualSize[1] = new SizeF(odst_poreczePoliczki_X, odst_poreczePoliczki_Y);
            #endregion Obliczenia skali
            #region Wspolrzedne skalowane
            // Stored so the preview and hit-testing use the same scale that these points were
            // built with.
            Podglad.WspSkaliPodgladu = skala;
            // Flight outline in pixels. Walking 0, 1, 2, 5, 6, 7 goes round the L: 7 to 0 is the
            // start edge of the first leg, 1 is the re-entrant corner, 2 to 5 is the far end of
            // the second leg, and 6 is where the two outer edges meet.
            PointF[] arrPktGeomSched = new PointF[8];
            // The top-left corner that centres the scaled footprint in the drawing area.
            PointF PktPolaRys3 = new PointF((float)((r - szerokoscRzutu * skala) / 2.0), (float)((s - wysokoscRzutu * skala) / 2.0));
            // The block insertion point is the centred top-left corner. Example: r = 800 with a
            // scaled width of 500 x 1.2 = 600 gives X = 100, which leaves 100 px free on each
            // side.
            Podglad.ptBlockInsertionPoint.X = PktPolaRys3.X;
            Podglad.ptBlockInsertionPoint.Y = PktPolaRys3.Y;
            // Point 6 is the inner corner where the two legs meet, inset from the corner by the
            // left overhang on both axes. Points 7, 0, 1, 2 and 5 are placed from it.
            arrPktGeomSched[6].X = PktPolaRys3.X + max_lewaKrawDolna * skala;
            arrPktGeomSched[6].Y = PktPolaRys3.Y + max_lewaKrawDolna * skala;
            arrPktGeomSched[7].X = arrPktGeomSched[6].X;
            // Point 7 is the bottom of the first leg: the steps before the turn plus the
            // turning-point offset plus one flight width, all scaled.
            arrPktGeomSched[7].Y = arrPktGeomSched[6].Y + ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed * ((Bieg2D)Biegi[0]).Stopien.Szerokosc * skala + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu * skala + ((Bieg2D)Biegi[0]).Szerokosc * skala;
            // Point 0 lies one flight width right of 7, on the inner edge of the first leg.
            // Example: a width of 100 at skala 2 places it 200 px to the right.
            arrPktGeomSched[0].X = arrPktGeomSched[7].X + ((Bieg2D)Biegi[0]).Szerokosc * skala;
            arrPktGeomSched[0].Y = arrPktGeomSched[7].Y;
            arrPktGeomSched[1].X = arrPktGeomSched[0].X;
            // Point 1 is one flight width below 6. The second leg therefore fills the band from Y6
            // to Y6 plus that width, and the first leg's inner edge runs from 0 up to 1.
            arrPktGeomSched[1].Y = arrPktGeomSched[6].Y + ((Bieg2D)Biegi[0]).Szerokosc * skala;
            // Point 2 is the end of the second leg. Points 3 and 4 duplicate it so every outline
            // keeps the same 8-point layout that the preview arrays expect.
            arrPktGeomSched[2].X = arrPktGeomSched[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu * skala + (liczbaStopniPodpunkt * ((Bieg2D)Biegi[0]).Stopien.Szerokosc * skala + odstepKorektaWysStopni * skala);
            arrPktGeomSched[2].Y = arrPktGeomSched[1].Y;
            // Point 5 closes the far end on the outer edge, level with 6, so 2 to 5 is the
            // vertical end edge of the second leg.
            arrPktGeomSched[5].X = arrPktGeomSched[2].X;
            arrPktGeomSched[5].Y = arrPktGeomSched[6].Y;
            arrPktGeomSched[3].X = arrPktGeomSched[2].X;
            arrPktGeomSched[3].Y = arrPktGeomSched[2].Y;
            arrPktGeomSched[4].X = arrPktGeomSched[2].X;
            arrPktGeomSched[4].Y = arrPktGeomSched[2].Y;
            // The preview key-point arrays must hold at least 8 elements.
            for (int i = 0; i <= 7; i++)
            {
                Podglad.arrKeyPoints[i].X = arrPktGeomSched[i].X;
                Podglad.arrKeyPoints[i].Y = arrPktGeomSched[i].Y;
            }

            // These are the stringer axis lines. The outer stringer sits inward from the outer
            // edge, and the inner stringer is measured from the inner edge. The ends extend by the
            // bottom and top projections.
            PointF[] arrPktGeomPoliczek = new PointF[8];
            // Example: point 7 at X 100, an axis offset of 4 and skala 2 put the outer stringer
            // axis at X 108. Its bottom end sits below 7 by WystepDolny times skala, or above 7
            // when that projection is negative.
            arrPktGeomPoliczek[7].X = arrPktGeomSched[7].X + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * skala;
            arrPktGeomPoliczek[7].Y = arrPktGeomSched[7].Y + Policzki.PoliczkiCollection[0].WystepDolny * skala;
            arrPktGeomPoliczek[6].X = arrPktGeomPoliczek[7].X;
            // The corner of the outer axis is inset from 6 by the same offset on both axes, so the
            // axis turns squarely and keeps one distance from both outer edges.
            arrPktGeomPoliczek[6].Y = arrPktGeomSched[6].Y + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * skala;
            // The far end of the outer axis passes point 5 by the top projection; with a negative
            // projection it stops short of the end edge.
            arrPktGeomPoliczek[5].X = arrPktGeomSched[5].X + Policzki.PoliczkiCollection[0].WystepPozaKrawGorna * skala;
            arrPktGeomPoliczek[5].Y = arrPktGeomPoliczek[6].Y;
            // The inner stringer (index 1) moves left from point 0 by its inner-edge offset, into
            // the first leg, and drops below 0 by its own bottom projection.
            arrPktGeomPoliczek[0].X = arrPktGeomSched[0].X - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * skala;
            arrPktGeomPoliczek[0].Y = arrPktGeomSched[0].Y + Policzki.PoliczkiCollection[1].WystepDolny * skala;
            arrPktGeomPoliczek[1].X = arrPktGeomPoliczek[0].X;
            // Its corner is raised above point 1 by that offset, so the inner axis runs inside the
            // second leg, parallel to its inner edge.
            arrPktGeomPoliczek[1].Y = arrPktGeomSched[1].Y - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * skala;
            arrPktGeomPoliczek[2].X = arrPktGeomSched[2].X + Policzki.PoliczkiCollection[1].WystepPozaKrawGorna * skala;
            arrPktGeomPoliczek[2].Y = arrPktGeomPoliczek[1].Y;
            arrPktGeomPoliczek[3].X = arrPktGeomPoliczek[2].X;
            arrPktGeomPoliczek[3].Y = arrPktGeomPoliczek[2].Y;
            arrPktGeomPoliczek[4].X = arrPktGeomPoliczek[2].X;
            arrPktGeomPoliczek[4].Y = arrPktGeomPoliczek[2].Y;

            // The outer stringer axis is widened by half its thickness on each side to give its
            // two edge lines. Index 0 and 7 are the bottom ends, and 2 and 5 are the top ends.
            PointF[] arr_PktGeomPoliczek = new PointF[8];
            // Index 0 is the edge on the larger-X side of the axis and 7 the edge on the smaller-X
            // side. Example: an axis at 108, a thickness of 4 and skala 2 give 112 and 104.
            arr_PktGeomPoliczek[0].X = arrPktGeomPoliczek[7].X + Policzki.PoliczkiCollection[0].Grubosc / 2.0f * skala;
            arr_PktGeomPoliczek[0].Y = arrPktGeomPoliczek[7].Y;
            arr_PktGeomPoliczek[7].X = arrPktGeomPoliczek[7].X - Policzki.PoliczkiCollection[0].Grubosc / 2.0f * skala;
            arr_PktGeomPoliczek[7].Y = arrPktGeomPoliczek[7].Y;
            arr_PktGeomPoliczek[1].X = arr_PktGeomPoliczek[0].X;
            arr_PktGeomPoliczek[1].Y = arrPktGeomPoliczek[6].Y + Policzki.PoliczkiCollection[0].Grubosc / 2.0f * skala;
            arr_PktGeomPoliczek[6].X = arr_PktGeomPoliczek[7].X;
            arr_PktGeomPoliczek[6].Y = arrPktGeomPoliczek[6].Y - Policzki.PoliczkiCollection[0].Grubosc / 2.0f * skala;
            // Both far ends take the axis end X unchanged, so the two edge lines stop at the same
            // X and the end is square.
            arr_PktGeomPoliczek[2].X = arrPktGeomPoliczek[5].X;
            arr_PktGeomPoliczek[2].Y = arr_PktGeomPoliczek[1].Y;
            arr_PktGeomPoliczek[5].X = arrPktGeomPoliczek[5].X;
            arr_PktGeomPoliczek[5].Y = arr_PktGeomPoliczek[6].Y;
            arr_PktGeomPoliczek[3].X = arr_PktGeomPoliczek[2].X;
            arr_PktGeomPoliczek[3].Y = arr_PktGeomPoliczek[2].Y;
            arr_PktGeomPoliczek[4].X = arr_PktGeomPoliczek[2].X;
            arr_PktGeomPoliczek[4].Y = arr_PktGeomPoliczek[2].Y;
            for (int i = 0; i <= 7; i++)
            {
                // Podglad.arrKeyPoints_PoliczekZewn receives the edge lines. The axis points stay
                // in the local arrPktGeomPoliczek, which is passed to
                // RysujRzut_L_Zabiegowe_Konstrukcja together with these edges.
                Podglad.arrKeyPoints_PoliczekZewn[i].X = arr_PktGeomPoliczek[i].X;
                Podglad.arrKeyPoints_PoliczekZewn[i].Y = arr_PktGeomPoliczek[i].Y;
            }
            // The same widening for the inner stringer, using the thickness at index 1.
            PointF[] arr_PktGeomPoliczek2 = new PointF[8];
            // Same pairing as for the outer stringer: 0 is the larger-X edge and 7 the smaller-X
            // edge, this time around the inner axis at arrPktGeomPoliczek[0].
            arr_PktGeomPoliczek2[0].X = arrPktGeomPoliczek[0].X + Policzki.PoliczkiCollection[1].Grubosc / 2.0f * skala;
            arr_PktGeomPoliczek2[0].Y = arrPktGeomPoliczek[0].Y;
            arr_PktGeomPoliczek2[7].X = arrPktGeomPoliczek[0].X - Policzki.PoliczkiCollection[1].Grubosc / 2.0f * skala;
            arr_PktGeomPoliczek2[7].Y = arrPktGeomPoliczek[0].Y;
            arr_PktGeomPoliczek2[1].X = arr_PktGeomPoliczek2[0].X;
            arr_PktGeomPoliczek2[1].Y = arrPktGeomPoliczek[1].Y + Policzki.PoliczkiCollection[1].Grubosc / 2.0f * skala;
            arr_PktGeomPoliczek2[6].X = arr_PktGeomPoliczek2[7].X;
            arr_PktGeomPoliczek2[6].Y = arrPktGeomPoliczek[1].Y - Policzki.PoliczkiCollection[1].Grubosc / 2.0f * skala;
            arr_PktGeomPoliczek2[2].X = arrPktGeomPoliczek[2].X;
            arr_PktGeomPoliczek2[2].Y = arr_PktGeomPoliczek2[1].Y;
            arr_PktGeomPoliczek2[5].X = arrPktGeomPoliczek[2].X;
            arr_PktGeomPoliczek2[5].Y = arr_PktGeomPoliczek2[6].Y;
            arr_PktGeomPoliczek2[3].X = arr_PktGeomPoliczek2[2].X;
            arr_PktGeomPoliczek2[3].Y = arr_PktGeomPoliczek2[2].Y;
            arr_PktGeomPoliczek2[4].X = arr_PktGeomPoliczek2[2].X;
            arr_PktGeomPoliczek2[4].Y = arr_PktGeomPoliczek2[2].Y;
            for (int i = 0; i <= 7; i++)
            {
                Podglad.arrKeyPoints_PoliczekWewn[i].X = arr_PktGeomPoliczek2[i].X;
                Podglad.arrKeyPoints_PoliczekWewn[i].Y = arr_PktGeomPoliczek2[i].Y;
            }
            // The handrail axes are built like the stringer axes, from the left and right rail
            // offsets and projections.
            PointF[] arr_PktGeomPorecz = new PointF[8];
            // The outer rail axis is inset from 7 and 6 by its left-edge offset, and its ends pass
            // 7 by the bottom projection and 5 by the top projection, in the same way as the outer
            // stringer.
            arr_PktGeomPorecz[7].X = arrPktGeomSched[7].X + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * skala;
            arr_PktGeomPorecz[7].Y = arrPktGeomSched[7].Y + Porecze.PoreczeCollection[0].WystepPozaKrawDolna * skala;
            arr_PktGeomPorecz[6].X = arr_PktGeomPorecz[7].X;
            arr_PktGeomPorecz[6].Y = arrPktGeomSched[6].Y + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * skala;
            arr_PktGeomPorecz[5].X = arrPktGeomSched[5].X + Porecze.PoreczeCollection[0].WystepPozaKrawGorna * skala;
            arr_PktGeomPorecz[5].Y = arr_PktGeomPorecz[6].Y;
            // The inner rail (index 1) uses its right-edge offset, moving left from 0 into the
            // first leg and up from 1 into the second leg.
            arr_PktGeomPorecz[0].X = arrPktGeomSched[0].X - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * skala;
            arr_PktGeomPorecz[0].Y = arrPktGeomSched[0].Y + Porecze.PoreczeCollection[1].WystepPozaKrawDolna * skala;
            arr_PktGeomPorecz[1].X = arr_PktGeomPorecz[0].X;
            arr_PktGeomPorecz[1].Y = arrPktGeomSched[1].Y - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * skala;
            arr_PktGeomPorecz[2].X = arrPktGeomSched[2].X + Porecze.PoreczeCollection[1].WystepPozaKrawGorna * skala;
            arr_PktGeomPorecz[2].Y = arr_PktGeomPorecz[1].Y;
            arr_PktGeomPorecz[3].X = arr_PktGeomPorecz[2].X;
            arr_PktGeomPorecz[3].Y = arr_PktGeomPorecz[2].Y;
            arr_PktGeomPorecz[4].X = arr_PktGeomPorecz[2].X;
            arr_PktGeomPorecz[4].Y = arr_PktGeomPorecz[2].Y;
            // Outer handrail edges at half the grip thickness on each side of its axis.
            PointF[] arr_PktGeomPorecz2 = new PointF[8];
            // Example: an outer rail axis at X 110 with a grip of 5 at skala 2 gives edges at 115
            // and 105.
            arr_PktGeomPorecz2[0].X = arr_PktGeomPorecz[7].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * skala;
            arr_PktGeomPorecz2[0].Y = arr_PktGeomPorecz[7].Y;
            arr_PktGeomPorecz2[7].X = arr_PktGeomPorecz[7].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * skala;
            arr_PktGeomPorecz2[7].Y = arr_PktGeomPorecz[7].Y;
            arr_PktGeomPorecz2[1].X = arr_PktGeomPorecz2[0].X;
            arr_PktGeomPorecz2[1].Y = arr_PktGeomPorecz[6].Y + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * skala;
            arr_PktGeomPorecz2[6].X = arr_PktGeomPorecz2[7].X;
            arr_PktGeomPorecz2[6].Y = arr_PktGeomPorecz[6].Y - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * skala;
            arr_PktGeomPorecz2[2].X = arr_PktGeomPorecz[5].X;
            arr_PktGeomPorecz2[2].Y = arr_PktGeomPorecz2[1].Y;
            arr_PktGeomPorecz2[5].X = arr_PktGeomPorecz[5].X;
            arr_PktGeomPorecz2[5].Y = arr_PktGeomPorecz2[6].Y;
            arr_PktGeomPorecz2[3].X = arr_PktGeomPorecz2[2].X;
            arr_PktGeomPorecz2[3].Y = arr_PktGeomPorecz2[2].Y;
            arr_PktGeomPorecz2[4].X = arr_PktGeomPorecz2[2].X;
            arr_PktGeomPorecz2[4].Y = arr_PktGeomPorecz2[2].Y;
            for (int i = 0; i <= 7; i++)
            {
                Podglad.arrKeyPoints_PoreczZewn[i].X = arr_PktGeomPorecz2[i].X;
                Podglad.arrKeyPoints_PoreczZewn[i].Y = arr_PktGeomPorecz2[i].Y;
            }
            // Inner handrail edges at half the grip thickness on each side of its axis.
            PointF[] arr_PktGeomPorecz3 = new PointF[8];
            // The inner rail edges follow the same pattern from the inner rail axis, using the
            // index-1 grip thickness.
            arr_PktGeomPorecz3[0].X = arr_PktGeomPorecz[0].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * skala;
            arr_PktGeomPorecz3[0].Y = arr_PktGeomPorecz[0].Y;
            arr_PktGeomPorecz3[7].X = arr_PktGeomPorecz[0].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * skala;
            arr_PktGeomPorecz3[7].Y = arr_PktGeomPorecz[0].Y;
            arr_PktGeomPorecz3[1].X = arr_PktGeomPorecz3[0].X;
            arr_PktGeomPorecz3[1].Y = arr_PktGeomPorecz[1].Y + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * skala;
            arr_PktGeomPorecz3[6].X = arr_PktGeomPorecz3[7].X;
            arr_PktGeomPorecz3[6].Y = arr_PktGeomPorecz[1].Y - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * skala;
            arr_PktGeomPorecz3[2].X = arr_PktGeomPorecz[2].X;
            arr_PktGeomPorecz3[2].Y = arr_PktGeomPorecz3[1].Y;
            arr_PktGeomPorecz3[5].X = arr_PktGeomPorecz[2].X;
            arr_PktGeomPorecz3[5].Y = arr_PktGeomPorecz3[6].Y;
            arr_PktGeomPorecz3[3].X = arr_PktGeomPorecz3[2].X;
            arr_PktGeomPorecz3[3].Y = arr_PktGeomPorecz3[2].Y;
            arr_PktGeomPorecz3[4].X = arr_PktGeomPorecz3[2].X;
            arr_PktGeomPorecz3[4].Y = arr_PktGeomPorecz3[2].Y;
            for (int i = 0; i <= 7; i++)
            {
                Podglad.arrKeyPoints_PoreczWewn[i].X = arr_PktGeomPorecz3[i].X;
                Podglad.arrKeyPoints_PoreczWewn[i].Y = arr_PktGeomPorecz3[i].Y;
            }
            // Globalne wspolrzedne
            if (Porecze.PoreczeCollection[1].Pokaz & Policzki.PoliczkiCollection[1].Pokaz)
            {
                // On the inner side, further out means a larger X at point 0 and a larger Y at
                // point 1, so each takes the maximum of the stringer edge and the rail edge.
                Podglad.arrKeyPoints_MaxObrys[0].X = arr_PktGeomPoliczek2[0].X > arr_PktGeomPorecz3[0].X ? (arr_PktGeomPoliczek2[0].X) : arr_PktGeomPorecz3[0].X;
                // Point 0 keeps the flight's start-edge Y. Projections beyond the start and end
                // edges are added only in the dimension outline further down.
                Podglad.arrKeyPoints_MaxObrys[0].Y = arrPktGeomSched[0].Y;
                Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
                Podglad.arrKeyPoints_MaxObrys[1].Y = arr_PktGeomPoliczek2[1].Y > arr_PktGeomPorecz3[1].Y ? (arr_PktGeomPoliczek2[1].Y) : arr_PktGeomPorecz3[1].Y;
                // Point 2 keeps the flight's end X and takes the Y of point 1, so the end of the
                // overall outline lines up with the widened inner edge.
                Podglad.arrKeyPoints_MaxObrys[2].X = arrPktGeomSched[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz & !Policzki.PoliczkiCollection[1].Pokaz)
            {
                // With only the rail shown, its edge is compared with the flight edge itself, so
                // the outline never lies inside the flight.
                Podglad.arrKeyPoints_MaxObrys[0].X = arr_PktGeomPorecz3[0].X > arrPktGeomSched[0].X ? (arr_PktGeomPorecz3[0].X) : arrPktGeomSched[0].X;
                Podglad.arrKeyPoints_MaxObrys[0].Y = arrPktGeomSched[0].Y;
                Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
                Podglad.arrKeyPoints_MaxObrys[1].Y = arr_PktGeomPorecz3[1].Y > arrPktGeomSched[1].Y ? (arr_PktGeomPorecz3[1].Y) : arrPktGeomSched[1].Y;
                Podglad.arrKeyPoints_MaxObrys[2].X = arrPktGeomSched[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz & Policzki.PoliczkiCollection[1].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrys[0].X = arr_PktGeomPoliczek2[0].X > arrPktGeomSched[0].X ? (arr_PktGeomPoliczek2[0].X) : arrPktGeomSched[0].X;
                Podglad.arrKeyPoints_MaxObrys[0].Y = arrPktGeomSched[0].Y;
                Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
                Podglad.arrKeyPoints_MaxObrys[1].Y = arr_PktGeomPoliczek2[1].Y > arrPktGeomSched[1].Y ? (arr_PktGeomPoliczek2[1].Y) : arrPktGeomSched[1].Y;
                Podglad.arrKeyPoints_MaxObrys[2].X = arrPktGeomSched[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz & !Policzki.PoliczkiCollection[1].Pokaz)
            {
                // With neither inner part shown, points 0 to 2 follow the flight outline exactly.
                Podglad.arrKeyPoints_MaxObrys[0].X = arrPktGeomSched[0].X;
                Podglad.arrKeyPoints_MaxObrys[0].Y = arrPktGeomSched[0].Y;
                Podglad.arrKeyPoints_MaxObrys[1].X = arrPktGeomSched[1].X;
                Podglad.arrKeyPoints_MaxObrys[1].Y = arrPktGeomSched[1].Y;
                Podglad.arrKeyPoints_MaxObrys[2].X = arrPktGeomSched[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = arrPktGeomSched[2].Y;
            }
            // On the outer side "furthest" means the smaller coordinate, so min is used here where
            // max was used for the inner side.
            if (Porecze.PoreczeCollection[0].Pokaz & Policzki.PoliczkiCollection[0].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrys[5].X = arrPktGeomSched[2].X;
                // Example: a stringer edge at Y 96 and a rail edge at Y 98 give 96, the one
                // further from the flight.
                Podglad.arrKeyPoints_MaxObrys[5].Y = arr_PktGeomPoliczek[5].Y < arr_PktGeomPorecz2[5].Y ? (arr_PktGeomPoliczek[5].Y) : arr_PktGeomPorecz2[5].Y;
                Podglad.arrKeyPoints_MaxObrys[6].X = arr_PktGeomPoliczek[6].X < arr_PktGeomPorecz2[6].X ? (arr_PktGeomPoliczek[6].X) : arr_PktGeomPorecz2[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
                Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
                // Point 7 keeps the flight's start-edge Y, matching point 0 on the other side, and
                // 5 keeps the flight's end X, matching 2.
                Podglad.arrKeyPoints_MaxObrys[7].Y = arrPktGeomSched[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz & !Policzki.PoliczkiCollection[0].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrys[5].X = arrPktGeomSched[2].X;
                Podglad.arrKeyPoints_MaxObrys[5].Y = arrPktGeomSched[5].Y < arr_PktGeomPorecz2[5].Y ? (arrPktGeomSched[5].Y) : arr_PktGeomPorecz2[5].Y;
                Podglad.arrKeyPoints_MaxObrys[6].X = arrPktGeomSched[6].X < arr_PktGeomPorecz2[6].X ? (arrPktGeomSched[6].X) : arr_PktGeomPorecz2[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
                Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
                Podglad.arrKeyPoints_MaxObrys[7].Y = arrPktGeomSched[7].Y;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz & Policzki.PoliczkiCollection[0].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrys[5].X = arrPktGeomSched[2].X;
                Podglad.arrKeyPoints_MaxObrys[5].Y = arr_PktGeomPoliczek[5].Y < arrPktGeomSched[5].Y ? (arr_PktGeomPoliczek[5].Y) : arrPktGeomSched[5].Y;
                Podglad.arrKeyPoints_MaxObrys[6].X = arr_PktGeomPoliczek[6].X < arrPktGeomSched[6].X ? (arr_PktGeomPoliczek[6].X) : arrPktGeomSched[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
                Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
                Podglad.arrKeyPoints_MaxObrys[7].Y = arrPktGeomSched[7].Y;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz & !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // With neither outer part shown, points 5, 6 and 7 are the flight's own corners.
                Podglad.arrKeyPoints_MaxObrys[5].X = arrPktGeomSched[5].X;
                Podglad.arrKeyPoints_MaxObrys[5].Y = arrPktGeomSched[5].Y;
                Podglad.arrKeyPoints_MaxObrys[6].X = arrPktGeomSched[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = arrPktGeomSched[6].Y;
                Podglad.arrKeyPoints_MaxObrys[7].X = arrPktGeomSched[7].X;
                Podglad.arrKeyPoints_MaxObrys[7].Y = arrPktGeomSched[7].Y;
            }
            // Points 3 and 4 repeat point 2 to keep the 8-point layout.
            Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X;
            Podglad.arrKeyPoints_MaxObrys[3].Y = Podglad.arrKeyPoints_MaxObrys[2].Y;
            Podglad.arrKeyPoints_MaxObrys[4].X = Podglad.arrKeyPoints_MaxObrys[2].X;
            Podglad.arrKeyPoints_MaxObrys[4].Y = Podglad.arrKeyPoints_MaxObrys[2].Y;
            // The dimension outline starts as a copy of the maximum outline. It then extends its
            // ends by the rail and stringer projections, but never falls inside the outline.
            for (int i = 0; i <= 7; i++)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[i].X = Podglad.arrKeyPoints_MaxObrys[i].X;
                Podglad.arrKeyPoints_MaxObrysWymiar[i].Y = Podglad.arrKeyPoints_MaxObrys[i].Y;
            }
            if (Porecze.PoreczeCollection[1].Pokaz & Policzki.PoliczkiCollection[1].Pokaz)
            {
                // The start edge moves to whichever inner part reaches further down. Example: a
                // stringer edge at Y 520 and a rail edge at Y 510 give 520.
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = arr_PktGeomPoliczek2[0].Y > arr_PktGeomPorecz3[0].Y ? (arr_PktGeomPoliczek2[0].Y) : arr_PktGeomPorecz3[0].Y;
                // The far end likewise takes the inner part that reaches further along the second
                // leg, which is the larger X.
                Podglad.arrKeyPoints_MaxObrysWymiar[2].X = arr_PktGeomPoliczek2[2].X > arr_PktGeomPorecz3[2].X ? (arr_PktGeomPoliczek2[2].X) : arr_PktGeomPorecz3[2].X;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz & !Policzki.PoliczkiCollection[1].Pokaz)
            {
                // With one part shown, its end alone sets the dimension end; with neither shown,
                // the values copied from the overall outline stay as they are.
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = arr_PktGeomPorecz3[0].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[2].X = arr_PktGeomPorecz3[2].X;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz & Policzki.PoliczkiCollection[1].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = arr_PktGeomPoliczek2[0].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[2].X = arr_PktGeomPoliczek2[2].X;
            }
            // This guard keeps the dimension outline from falling inside the maximum outline when
            // the projections are negative.
            if (Podglad.arrKeyPoints_MaxObrysWymiar[0].Y < Podglad.arrKeyPoints_MaxObrys[0].Y)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = Podglad.arrKeyPoints_MaxObrys[0].Y;
            }
            if (Podglad.arrKeyPoints_MaxObrysWymiar[2].X < Podglad.arrKeyPoints_MaxObrys[2].X)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[2].X = Podglad.arrKeyPoints_MaxObrys[2].X;
            }
            // The outer side extends 5.X and 7.Y the same way. Projections grow in +X and +Y on
            // this side as well, so the larger coordinate is taken here, while the overall outline
            // above used the smaller one for 5.Y and 6.X.
            if (Porecze.PoreczeCollection[0].Pokaz & Policzki.PoliczkiCollection[0].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[5].X = arr_PktGeomPoliczek[5].X > arr_PktGeomPorecz2[5].X ? (arr_PktGeomPoliczek[5].X) : arr_PktGeomPorecz2[5].X;
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = arr_PktGeomPoliczek[7].Y > arr_PktGeomPorecz2[7].Y ? (arr_PktGeomPoliczek[7].Y) : arr_PktGeomPorecz2[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz & !Policzki.PoliczkiCollection[0].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[5].X = arr_PktGeomPorecz2[5].X;
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = arr_PktGeomPorecz2[7].Y;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz & Policzki.PoliczkiCollection[0].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[5].X = arr_PktGeomPoliczek[5].X;
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = arr_PktGeomPoliczek[7].Y;
            }
            // The same guard for the outer ends: a part ending short of the flight's end is pulled
            // back to the outline.
            if (Podglad.arrKeyPoints_MaxObrysWymiar[5].X < Podglad.arrKeyPoints_MaxObrys[5].X)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[5].X = Podglad.arrKeyPoints_MaxObrys[5].X;
            }
            if (Podglad.arrKeyPoints_MaxObrysWymiar[7].Y < Podglad.arrKeyPoints_MaxObrys[7].Y)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = Podglad.arrKeyPoints_MaxObrys[7].Y;
            }
            // Points 3 and 4 copy the final point 2, so they must be set after the guards that may
            // move 2.X.
            Podglad.arrKeyPoints_MaxObrysWymiar[3].X = Podglad.arrKeyPoints_MaxObrysWymiar[2].X;
            Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = Podglad.arrKeyPoints_MaxObrysWymiar[2].Y;
            Podglad.arrKeyPoints_MaxObrysWymiar[4].X = Podglad.arrKeyPoints_MaxObrysWymiar[2].X;
            Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = Podglad.arrKeyPoints_MaxObrysWymiar[2].Y;

            // Floor area is taken as the larger of two first-leg rectangles plus the larger of two
            // second-leg rectangles. Dividing by skala converts pixels back to model units.
            float a1 = Podglad.arrKeyPoints_MaxObrysWymiar[0].X - Podglad.arrKeyPoints_MaxObrysWymiar[7].X;
            // Pixel lengths are turned back into model units by dividing by skala. Example: 300 px
            // at skala 1.5 is 200.
            float a2 = a1 / skala;
            // a3 takes the first leg's length to the inner-side start end (point 0), and b3 below
            // takes it to the outer-side end (point 7). The larger one is kept, so the longer
            // extended end counts.
            float a1_2 = Podglad.arrKeyPoints_MaxObrysWymiar[0].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y;
            float a2_2 = a1_2 / skala;
            float a3 = a2 * a2_2;

            float b1 = Podglad.arrKeyPoints_MaxObrysWymiar[0].X - Podglad.arrKeyPoints_MaxObrysWymiar[7].X;
            float b2 = b1 / skala;
            float b1_2 = Podglad.arrKeyPoints_MaxObrysWymiar[7].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y;
            float b2_2 = b1_2 / skala;
            float b3 = b2 * b2_2;

            // c3 and d3 measure the second leg from point 1's X, where the first-leg rectangle
            // ends, to either the inner-side end at 2 or the outer-side end at 5. Both use the
            // height from 6 to 1, so the two parts do not overlap.
            float c1 = Podglad.arrKeyPoints_MaxObrysWymiar[2].X - Podglad.arrKeyPoints_MaxObrysWymiar[1].X;
            float c2 = c1 / skala;
            float c1_2 = Podglad.arrKeyPoints_MaxObrysWymiar[1].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y;
            float c2_2 = c1_2 / skala;
            float c3 = c2 * c2_2;

            float d1 = Podglad.arrKeyPoints_MaxObrysWymiar[5].X - Podglad.arrKeyPoints_MaxObrysWymiar[1].X;
            float d2 = d1 / skala;
            float d1_2 = Podglad.arrKeyPoints_MaxObrysWymiar[1].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y;
            float d2_2 = d1_2 / skala;
            float d3 = d2 * d2_2;

            // Example: a3 = 100 x 250 = 25000 and b3 = 100 x 240 = 24000 keep 25000 for the first
            // part.
            float poleCzesc1 = a3 > b3 ? a3 : b3;
            float poleCzesc2 = c3 > d3 ? c3 : d3;
            // Dividing by 10000 converts square model units to the area unit. For example, 100 x
            // 250 = 25000 becomes 2.5.
            PolePowierzchni = (poleCzesc1 + poleCzesc2) / 10000f;

            // One quadrilateral per leg is reused as a hit area for the section-line marker. Slot
            // 2 is only reset, because this layout has no third leg.
            PointF[] arrPktPolyg = new PointF[4];
            // First-leg hit area from the overall outline: points 0, 1, 6 and 7 enclose the first
            // leg together with the corner square.
            arrPktPolyg[0] = Podglad.arrKeyPoints_MaxObrys[0];
            arrPktPolyg[1] = Podglad.arrKeyPoints_MaxObrys[1];
            arrPktPolyg[2] = Podglad.arrKeyPoints_MaxObrys[6];
            arrPktPolyg[3] = Podglad.arrKeyPoints_MaxObrys[7];
            // Reset empties the path left from the previous draw before the new outline is added,
            // so the areas do not pile up across redraws.
            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].Reset();
            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].AddLines(arrPktPolyg);
            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].CloseFigure();

            // Second-leg hit area: points 1, 2, 5 and 6 share the 1-6 edge with the first area.
            arrPktPolyg[0] = Podglad.arrKeyPoints_MaxObrys[1];
            arrPktPolyg[1] = Podglad.arrKeyPoints_MaxObrys[2];
            arrPktPolyg[2] = Podglad.arrKeyPoints_MaxObrys[5];
            arrPktPolyg[3] = Podglad.arrKeyPoints_MaxObrys[6];
            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].Reset();
            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].AddLines(arrPktPolyg);
            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].CloseFigure();

            Podglad.arrPaths_ObszarMarkeraLPrzekr[2].Reset();
            #endregion Wspolrzedne skalowane
            #region linie przekroju
            // arrLine is assigned in every branch below, but only the TylkoPonizej case passes it
            // to a pen as a dash pattern.
            float[] arrLine;
            if (LiniePrzekroju.Pokaz)
            {
                // These three paths are local to this call. gpWewnatrzLP, gpPonizejLP and
                // gpPowyzejLP are not declared here, so their contents remain after the method
                // returns.
                GraphicsPath gpLiniaPrzekroju = new GraphicsPath();
                GraphicsPath gpSchody = new GraphicsPath();
                GraphicsPath gpSchody2 = new GraphicsPath();
                // Both start at 0 and are set in whichever position branch runs.
                float odstepY = 0.0f; float odstepBazowy=0.0f;

                // The section-line settings are refreshed before their key points are rebuilt from
                // the current outline.
                AktualizujLiniePrzekroju();

                // Each position fills LiniePrzekroju.arrKeyPoints with two parallel break lines,
                // 0-1 and 2-3, set OdstepMiedzyLiniami apart in model units. When the far line
                // would leave the outline, only the angle is corrected and no paths are rebuilt in
                // this pass.
                switch (LiniePrzekroju.PolozenieWgBiegu)
                {
                    case enPolozenieLPrzekr.Srodkowe:
                        // Srodkowe crosses the second leg. The pair is centred OdstepPktuBazowego
                        // along that leg from point 1 and runs from the inner edge at point 1's Y
                        // to the outer edge at point 6's Y.
                        odstepBazowy = LiniePrzekroju.OdstepPktuBazowego * skala;
                        LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[1].X + odstepBazowy - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f * skala;
                        LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
                        // The horizontal shift of the slanted line across the leg height is leg
                        // height times tan(angle in degrees). For example, 100 px at 10 degrees
                        // gives a shift of about 17.6 px.
                        odstepY = (Podglad.arrKeyPoints_MaxObrys[6].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) * ((float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * 3.1415927f / 180.0f));
                        LiniePrzekroju.arrKeyPoints[1].X = LiniePrzekroju.arrKeyPoints[0].X + odstepY;
                        LiniePrzekroju.arrKeyPoints[1].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;
                        LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        LiniePrzekroju.arrKeyPoints[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
                        LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        LiniePrzekroju.arrKeyPoints[3].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;
                        // When the second line would pass the end of the leg, the angle is
                        // recomputed to fit and nothing is built this pass. The corrected angle
                        // takes effect on the next draw.
                        if (LiniePrzekroju.arrKeyPoints[3].X > Podglad.arrKeyPoints_MaxObrys[2].X)
                        {
                            float tangens = (Podglad.arrKeyPoints_MaxObrys[2].X - LiniePrzekroju.arrKeyPoints[2].X) / (Podglad.arrKeyPoints_MaxObrys[2].Y - Podglad.arrKeyPoints_MaxObrys[5].Y);
                            float kat = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tangens);
                            LiniePrzekroju.KatLiniiWrzucie = -kat;
                        }
                        else
                        {
                            // gpLiniaPrzekroju is rebuilt as the closed band 0-1-3-2 between the
                            // two break lines.
                            gpLiniaPrzekroju.Reset();
                            gpLiniaPrzekroju.AddLine(LiniePrzekroju.arrKeyPoints[0],LiniePrzekroju.arrKeyPoints[1]);
                            gpLiniaPrzekroju.AddLine(LiniePrzekroju.arrKeyPoints[1],LiniePrzekroju.arrKeyPoints[3]);
                            gpLiniaPrzekroju.AddLine(LiniePrzekroju.arrKeyPoints[3],LiniePrzekroju.arrKeyPoints[2]);
                            gpLiniaPrzekroju.CloseFigure();

                            gpWewnatrzLP.Reset();
                            // The clip regions below are built in model units with Y negated,
                            // dividing by skala. The 5-unit pad widens the band around the section
                            // line.
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / skala - 5.0f, -(LiniePrzekroju.arrKeyPoints[0].Y / skala), LiniePrzekroju.arrKeyPoints[1].X / skala - 5.0f, -(LiniePrzekroju.arrKeyPoints[1].Y / skala));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / skala - 5.0f, -(LiniePrzekroju.arrKeyPoints[1].Y / skala), LiniePrzekroju.arrKeyPoints[1].X / skala - 5.0f, -(LiniePrzekroju.arrKeyPoints[1].Y / skala - 5.0f));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / skala - 5.0f, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + 5.0f), LiniePrzekroju.arrKeyPoints[3].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5.0f));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5.0f), LiniePrzekroju.arrKeyPoints[3].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[3].Y / skala));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[3].Y / skala), LiniePrzekroju.arrKeyPoints[2].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[2].Y / skala));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[2].Y / skala), LiniePrzekroju.arrKeyPoints[2].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + 5.0f));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + 5.0f), LiniePrzekroju.arrKeyPoints[0].X / skala - 5.0f, -(LiniePrzekroju.arrKeyPoints[0].Y / skala + 5.0f));
                            gpWewnatrzLP.CloseFigure();

                            // The part of the drawing on the first side of the break, in pixels.
                            // The structure drawn solid is clipped to it.
                            gpSchody2.Reset();
                            gpSchody2.AddLines(new PointF[] { 
                            LiniePrzekroju.arrKeyPoints[0],
                            LiniePrzekroju.arrKeyPoints[1],
                            new PointF(LiniePrzekroju.arrKeyPoints[1].X,0.0f),
                            new PointF(0.0f,0.0f),
                            new PointF(0.0f,s), 
                            new PointF(LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f * skala,s),
                            new PointF(LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f * skala,LiniePrzekroju.arrKeyPoints[0].Y)
                            });
                            gpSchody2.CloseFigure();

                            // gpPonizejLP is the same first side in model units with Y negated,
                            // bounded at the midline of the gap rather than at the break line
                            // itself.
                            gpPonizejLP.Reset();
                            gpPonizejLP.AddLines(new PointF[] { 
                            new PointF(LiniePrzekroju.arrKeyPoints[0].X / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f,-LiniePrzekroju.arrKeyPoints[0].Y / skala),
                            new PointF(LiniePrzekroju.arrKeyPoints[1].X / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f,-LiniePrzekroju.arrKeyPoints[1].Y / skala),
                            new PointF(LiniePrzekroju.arrKeyPoints[1].X / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f,0.0f),
                            new PointF(0.0f,0.0f),
                            new PointF(0.0f,-(s / skala)), 
                            new PointF(LiniePrzekroju.arrKeyPoints[0].X / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f,-(s / skala)) 
                            });
                            gpPonizejLP.CloseFigure();

                            // gpSchody is the pixel region beyond the second break line, from the
                            // midline of the gap to the right edge r. The later second pass or
                            // dotted outline is clipped to it.
                            gpSchody.Reset();
                            gpSchody.AddLines(new PointF[] { 
                            LiniePrzekroju.arrKeyPoints[3],
                            LiniePrzekroju.arrKeyPoints[2],
                            new PointF(LiniePrzekroju.arrKeyPoints[2].X - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f * skala, LiniePrzekroju.arrKeyPoints[2].Y),
                            new PointF(LiniePrzekroju.arrKeyPoints[2].X - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f * skala, s),
                            new PointF(r,s),
                            new PointF(r,0.0f), 
                            new PointF(LiniePrzekroju.arrKeyPoints[3].X,0.0f) 
                            });
                            gpSchody.CloseFigure();

                            // gpPowyzejLP holds the far side in model units with Y negated, split
                            // at the midline of the gap as well.
                            gpPowyzejLP.Reset();
                            gpPowyzejLP.AddLines(new PointF[] { 
                            new PointF(LiniePrzekroju.arrKeyPoints[3].X / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f,-LiniePrzekroju.arrKeyPoints[3].Y / skala),
                            new PointF(LiniePrzekroju.arrKeyPoints[2].X / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f,-LiniePrzekroju.arrKeyPoints[2].Y / skala),
                            new PointF(LiniePrzekroju.arrKeyPoints[2].X / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f,-(s / skala)),
                            new PointF(r / skala,-(s / skala)),
                            new PointF(r / skala,0.0f), 
                            new PointF(LiniePrzekroju.arrKeyPoints[3].X / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f,0.0f)
                            });
                            gpPowyzejLP.CloseFigure();
                        }
                        // The invalidation rectangle is updated twice in each branch. Both calls
                        // are kept, and the order is unchanged.
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Srodkowe);
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Srodkowe);
                        break;

                    case enPolozenieLPrzekr.Dolne:
                        // Dolne crosses the first leg. The pair is centred OdstepPktuBazowego up
                        // from point 0 and runs from the inner edge at 0.X to the outer edge at
                        // 7.X.
                        odstepBazowy = LiniePrzekroju.OdstepPktuBazowego * skala;
                        LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[0].X;
                        LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[0].Y - odstepBazowy + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f * skala;
                        // Here the slant runs across the leg width 0.X - 7.X. Example: 100 px at
                        // 10 degrees moves point 1 by about 17.6 px in Y.
                        odstepY = (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X) * ((float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * 3.1415927f / 180.0f));
                        LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[7].X;
                        LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y + odstepY;
                        LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
                        // The second line lies the full gap above the first, so in this position
                        // 2-3 is the upper line.
                        LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y - LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
                        LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y - LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        // Here the guard checks whether the slanted line leaves the outline across
                        // the first leg. The sign of the stored angle differs per position.
                        if (LiniePrzekroju.arrKeyPoints[1].Y > Podglad.arrKeyPoints_MaxObrys[0].Y)
                        {
                            float tangens = (Podglad.arrKeyPoints_MaxObrys[7].Y - LiniePrzekroju.arrKeyPoints[0].Y) / (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X);
                            float kat = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tangens);
                            LiniePrzekroju.KatLiniiWrzucie = kat;
                        }
                        else
                        {
                            gpLiniaPrzekroju.Reset();
                            gpLiniaPrzekroju.AddLine(LiniePrzekroju.arrKeyPoints[0],LiniePrzekroju.arrKeyPoints[1]);
                            gpLiniaPrzekroju.AddLine(LiniePrzekroju.arrKeyPoints[1],LiniePrzekroju.arrKeyPoints[3]);
                            gpLiniaPrzekroju.AddLine(LiniePrzekroju.arrKeyPoints[3],LiniePrzekroju.arrKeyPoints[2]);
                            gpLiniaPrzekroju.CloseFigure();

                            gpWewnatrzLP.Reset();
                            // The band is padded by 5 model units as in Srodkowe, but along Y,
                            // because the break lines here run across X.
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / skala, -(LiniePrzekroju.arrKeyPoints[0].Y / skala + 5.0f), LiniePrzekroju.arrKeyPoints[1].X / skala, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + 5.0f));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / skala, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + 5.0f), LiniePrzekroju.arrKeyPoints[1].X / skala - 5.0f, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + 5.0f));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / skala - 5.0f, -(LiniePrzekroju.arrKeyPoints[1].Y / skala + 5.0f), LiniePrzekroju.arrKeyPoints[3].X / skala - 5.0f, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5.0f));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / skala - 5.0f, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5.0f), LiniePrzekroju.arrKeyPoints[3].X / skala, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5.0f));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / skala, -(LiniePrzekroju.arrKeyPoints[3].Y / skala - 5.0f), LiniePrzekroju.arrKeyPoints[2].X / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala - 5.0f));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala - 5.0f), LiniePrzekroju.arrKeyPoints[2].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[2].Y / skala - 5.0f));
                            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[2].Y / skala - 5.0f), LiniePrzekroju.arrKeyPoints[0].X / skala + 5.0f, -(LiniePrzekroju.arrKeyPoints[0].Y / skala + 5.0f));
                            gpWewnatrzLP.CloseFigure();

                            // The near region runs from the lower break line to the control bottom
                            // across the full width r, so everything below the break is drawn
                            // solid.
                            gpSchody2.Reset();
                            gpSchody2.AddLines(new PointF[] { 
                            LiniePrzekroju.arrKeyPoints[0], 
                            LiniePrzekroju.arrKeyPoints[1], 
                            new PointF(0.0f,LiniePrzekroju.arrKeyPoints[1].Y), 
                            new PointF(0.0f,s), 
                            new PointF(r,s), 
                            new PointF(r,LiniePrzekroju.arrKeyPoints[0].Y)
                            });
                            gpSchody2.CloseFigure();

                            gpPonizejLP.Reset();
                            gpPonizejLP.AddLines(new PointF[] { 
                            new PointF(LiniePrzekroju.arrKeyPoints[0].X / skala, -(LiniePrzekroju.arrKeyPoints[0].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f)), 
                            new PointF(LiniePrzekroju.arrKeyPoints[1].X / skala, -(LiniePrzekroju.arrKeyPoints[1].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f)), 
                            new PointF(0.0f, -(LiniePrzekroju.arrKeyPoints[1].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f)), 
                            new PointF(0.0f, -(s / skala)), 
                            new PointF(r / skala,-(s / skala)), 
                            new PointF(r / skala, -(LiniePrzekroju.arrKeyPoints[0].Y / skala - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f))
                            });
                            gpPonizejLP.CloseFigure();

                            // The far region runs from the upper break line up to the top of the
                            // control, across the full width.
                            gpSchody.Reset();
                            gpSchody.AddLines(new PointF[] { 
                            LiniePrzekroju.arrKeyPoints[3], 
                            LiniePrzekroju.arrKeyPoints[2], 
                            new PointF(r,LiniePrzekroju.arrKeyPoints[2].Y), 
                            new PointF(r,0.0f), 
                            new PointF(0.0f,0.0f), 
                            new PointF(0.0f,LiniePrzekroju.arrKeyPoints[3].Y) 
                            });
                            gpSchody.CloseFigure();

                            gpPowyzejLP.Reset();
                            gpPowyzejLP.AddLines(new PointF[] { 
                            new PointF(LiniePrzekroju.arrKeyPoints[3].X / skala, -(LiniePrzekroju.arrKeyPoints[3].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f)), 
                            new PointF(LiniePrzekroju.arrKeyPoints[2].X / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f)), 
                            new PointF(r / skala, -(LiniePrzekroju.arrKeyPoints[2].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f)), 
                            new PointF(r / skala, 0.0f), 
                            new PointF(0.0f,0.0f), 
                            new PointF(0.0f,-(LiniePrzekroju.arrKeyPoints[3].Y / skala + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f))
                            });
                            gpPowyzejLP.CloseFigure();
                        }
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);
                        break;

                    case enPolozenieLPrzekr.Gorne:
                        odstepBazowy = LiniePrzekroju.OdstepPktuBazowego * skala;
                        // Points 2, 3 and 4 of the overall outline were set equal above, so this
                        // base X is the end of the second leg.
                        LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[3].X;
                        // The base Y comes from whichever of points 2 and 3 lies higher.
                        if (Podglad.arrKeyPoints_MaxObrys[2].Y < Podglad.arrKeyPoints_MaxObrys[3].Y)
                        {
                            LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[2].Y + odstepBazowy - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f * skala;
                        }
                        else
                        {
                            LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[3].Y + odstepBazowy - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f * skala;
                        }
                        odstepY = (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X) * ((float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * 3.1415927f / 180.0f));
                        LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[4].X;
                        LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y - odstepY;
                        LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
                        // In this position the second line lies the full gap below the first.
                        LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
                        LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                        if (LiniePrzekroju.arrKeyPoints[3].Y > Podglad.arrKeyPoints_MaxObrys[4].Y)
                        {
                            float tangens = (Podglad.arrKeyPoints_MaxObrys[4].Y - LiniePrzekroju.arrKeyPoints[2].Y) / (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X);
                            float kat = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tangens);
                            LiniePrzekroju.KatLiniiWrzucie = -kat;
                        }
                        else
                        {
                            gpLiniaPrzekroju.Reset();
                            // In this position the four key points are added as one open polyline.
                            gpLiniaPrzekroju.AddLines(LiniePrzekroju.arrKeyPoints);

                            gpSchody2.Reset();
                            // The near region wraps from the break line round the top and left of
                            // the control and is closed below the break by the vertical at r / 2.
                            gpSchody2.AddLines(new PointF[] { 
                            LiniePrzekroju.arrKeyPoints[0], 
                            LiniePrzekroju.arrKeyPoints[1], 
                            new PointF(r,LiniePrzekroju.arrKeyPoints[1].Y), 
                            new PointF(r,0.0f), 
                            new PointF(0.0f,0.0f), 
                            new PointF(0.0f,s), 
                            new PointF(r / 2.0f,s), 
                            new PointF(r / 2.0f,LiniePrzekroju.arrKeyPoints[0].Y)
                            });
                            gpSchody2.CloseFigure();

                            gpSchody.Reset();
                            // The far region lies right of r / 2, below the second break line.
                            gpSchody.AddLines(new PointF[] { 
                            LiniePrzekroju.arrKeyPoints[3], 
                            LiniePrzekroju.arrKeyPoints[2], 
                            new PointF(r / 2.0f, LiniePrzekroju.arrKeyPoints[2].Y), 
                            new PointF(r / 2.0f, s), 
                            new PointF(r,s), 
                            new PointF(r,LiniePrzekroju.arrKeyPoints[3].Y) 
                            });
                            gpSchody.CloseFigure();
                        }
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Gorne);
                        LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Gorne);
                        break;
                }
                // The section line is drawn before the clipped structure. A new Pen is created on
                // each draw and is not disposed.
                g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
                // SetClip confines the first pass to the near side of the break, and ResetClip is
                // needed before the second pass sets its own region.
                g.SetClip(gpSchody2);
                arrLine = new[] { 10.0f, 0.0f };
                // The construction is drawn from the point arrays built above, so all of them must
                // be filled before this call.
                RysujRzut_L_Zabiegowe_Konstrukcja(c, g,  skala, DashStyle.Solid, arrPktGeomSched, arrPktGeomPoliczek, arr_PktGeomPoliczek, arr_PktGeomPoliczek2, arr_PktGeomPorecz, arr_PktGeomPorecz2, arr_PktGeomPorecz3);
                g.ResetClip();
                // Past the break, the structure is either shown dotted (only the part below) or
                // drawn again in solid (both sides the same).
                switch (LiniePrzekroju.Typ)
                {
                    // TylkoPonizej draws only the dimension outline beyond the break, dotted with
                    // 1 unit on and 5 off. A Typ with no case here leaves the far side empty.
                    case enTypPrzekroju.TylkoPonizej:
                        g.SetClip(gpSchody);
                        arrLine = new[] { 1.0f, 5.0f };
                        GraphicsPath gpOut = new GraphicsPath();
                        // AddLines without CloseFigure leaves the path open, so it runs from 0
                        // through 7 and ends at point 7.
                        gpOut.AddLines(Podglad.arrKeyPoints_MaxObrysWymiar);
                        Pen myPen = new Pen(Podglad.KolorUzytk.Stopnie);
                        myPen.DashPattern = arrLine;
                        g.DrawPath(myPen, gpOut);
                        g.ResetClip();
                        break;
                    // PowyzejPonizejTakSamo draws the second break line and repeats the solid pass
                    // clipped to the far region, so both sides of the break look alike.
                    case enTypPrzekroju.PowyzejPonizejTakSamo:
                        g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[2], LiniePrzekroju.arrKeyPoints[3]);
                        g.SetClip(gpSchody);
                        arrLine = new[] { 10.0f, 0.0f };
                        RysujRzut_L_Zabiegowe_Konstrukcja(c, g, skala, DashStyle.Solid, arrPktGeomSched, arrPktGeomPoliczek, arr_PktGeomPoliczek, arr_PktGeomPoliczek2, arr_PktGeomPorecz, arr_PktGeomPorecz2, arr_PktGeomPorecz3);
                        g.ResetClip();
                        break;
                }
            }
            else
            {
                // Without section lines the construction is drawn once, with no clip.
                arrLine = new[] { 10.0f, 0.0f };
                RysujRzut_L_Zabiegowe_Konstrukcja(c, g, skala, DashStyle.Solid, arrPktGeomSched, arrPktGeomPoliczek, arr_PktGeomPoliczek, arr_PktGeomPoliczek2, arr_PktGeomPorecz, arr_PktGeomPorecz2, arr_PktGeomPorecz3);
            }
            #endregion linie przekroju
            // The label is optional. The outlines, hit areas and PolePowierzchni above are
            // produced either way.
            if (Opis.Pokaz)
            {
                #region opis

                // The text uses the first flight's total step count and its step height and width,
                // not the split of steps around the turn.
                int l_stopni = ((Bieg2D)Biegi[0]).LiczbaStopni;
                float h_stopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
                float w_stopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
                // Dokumentacja
                float wielkoscczcionki = Opis.Etykieta.WysCzcionki * skala * (Podglad.SkalaOdniesienia * 0.1f);
                Font DaneCzcionki;
                // Italic is preferred unless the italic angle is exactly 90; in that case the
                // fallback order differs, as the upright branch below shows.
                if (Opis.Etykieta.KatKursywyCzcionki != 90.0)
                {
                    // A FontFamily built from a name that is not installed throws
                    // ArgumentException, so Podglad.CzcionkaOpisu must name an installed family.
                    FontFamily arialFontFamily = new FontFamily(Podglad.CzcionkaOpisu);
                    if (arialFontFamily.IsStyleAvailable(FontStyle.Italic))
                    {
                        DaneCzcionki = new Font(Podglad.CzcionkaOpisu, wielkoscczcionki, FontStyle.Italic);
                    }
                    else
                    {
                        if (arialFontFamily.IsStyleAvailable(FontStyle.Regular))
                        {
                            DaneCzcionki = new Font(Podglad.CzcionkaOpisu, (float)wielkoscczcionki, FontStyle.Regular);
                        }
                        else
                        {
                            DaneCzcionki = new Font(Podglad.CzcionkaOpisu, (float)wielkoscczcionki, FontStyle.Bold);
                        }
                    }
                }
                else
                {
                    FontFamily arialFontFamily = new FontFamily(Podglad.CzcionkaOpisu);
                    if (arialFontFamily.IsStyleAvailable(FontStyle.Regular))
                    {
                        DaneCzcionki = new Font(Podglad.CzcionkaOpisu, (float)wielkoscczcionki, FontStyle.Regular);
                    }
                    else if (arialFontFamily.IsStyleAvailable(FontStyle.Bold))
                    {
                        DaneCzcionki = new Font(Podglad.CzcionkaOpisu, (float)wielkoscczcionki, FontStyle.Bold);
                    }
                    else
                    {
                        DaneCzcionki = new Font(Podglad.CzcionkaOpisu, (float)wielkoscczcionki, FontStyle.Italic);
                    }
                }
                // The label font from the settings replaces the font chosen above. Only
                // Opis.Etykieta.Czcionka is used for drawing and measuring.
                DaneCzcionki = Opis.Etykieta.Czcionka;
                // One brush and one StringFormat serve every string below. The format is local, so
                // a branch that changes LineAlignment affects only the rows drawn after it in this
                // call.
                Brush Pedzel = new SolidBrush(Podglad.KolorUzytk.Opis);
                StringFormat exampleFormat = new StringFormat();
                exampleFormat.Alignment = StringAlignment.Center;
                exampleFormat.LineAlignment = StringAlignment.Center;
                string s_dok = "";
                PointF pointf = new PointF(0.0f, 0.0f);
                // Measuring a short digit string gives the text height in the label font, which is
                // combined with the ascent ratio below.
                SizeF zsizeText = new SizeF(g.MeasureString("123", DaneCzcionki));
                // The ascent as a fraction of line spacing. paaa is the leftover below the
                // baseline, used to nudge the text rows off the walking line.
                float a = (float)DaneCzcionki.FontFamily.GetCellAscent(DaneCzcionki.Style) / DaneCzcionki.FontFamily.GetLineSpacing(DaneCzcionki.Style);
                // Example: an ascent of 0.8 of the line spacing and a measured height of 20 give
                // paaa = 0.2 x 20 = 4 px.
                float paaa = (1.0f - a) * zsizeText.Height;

                string s_dok2 = "";
                string s_dok3 = "";
                string strFormat_1 = "";
                string strFormat_2 = "";

                // Decimal places for the step height. Any value other than 0 or 1 falls back to
                // two.
                if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 0)
                {
                    strFormat_1 = "{0:F0}";
                }
                else if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 1)
                {
                    // Example: a step height of 17.46 with one decimal place becomes 17.5.
                    strFormat_1 = "{0:F1}";
                }
                else
                {
                    // Any other setting lands here with two places; for example, 17.456 becomes
                    // 17.46.
                    strFormat_1 = "{0:F2}";
                }

                if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 0)
                {
                    strFormat_2 = "{0:F0}";
                }
                else if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 1)
                {
                    strFormat_2 = "{0:F1}";
                }
                else
                {
                    strFormat_2 = "{0:F2}";
                }

                // Only Dolne and Srodkowe have a case, so any other position draws no label.
                enPolozenieOpisu polozenieOpisu = Opis.PolozenieWgBiegu;
                switch (polozenieOpisu)
                {
                    case enPolozenieOpisu.Dolne:
                        // Dowolne anchors the text to the outline corner with the Opis offsets,
                        // while WgLiniiBiegu, below, anchors it to the walking line.
                        if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                // Example: 16 steps of height 17.5 and width 28 with one place
                                // each give 16x17.5/28.0. Under a comma culture, the dot option
                                // turns 16x17,5/28,0 into the same string.
                                s_dok = l_stopni.ToString() + "x" + String.Format(strFormat_1, h_stopnia) + "/" + String.Format(strFormat_2, w_stopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    // The number is formatted with the current culture. When a dot
                                    // separator is chosen, commas are swapped for dots.
                                    s_dok = s_dok.Replace(",", ".");
                                }
                                // The anchor sits in the first leg, left of its inner edge by
                                // OdstepDoKrawWewn and up from its start edge by
                                // OdstepDoPktuBazowego, both scaled.
                                pointf.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * skala;
                                pointf.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                                // The label is drawn at the origin after translating and rotating
                                // to its anchor. The extra X flip undoes the mirror applied to
                                // left-hand flights, so the text is not reversed.
                                g.TranslateTransform(pointf.X, pointf.Y);
                                // A rotation of -90 or 90 runs the text along the first leg. For a
                                // left-hand flight the X flip is applied first, so the rotation
                                // acts on unmirrored text.
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(-90f);
                                    }
                                    else
                                    {
                                        g.RotateTransform(-90f);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(90f);
                                    }
                                    else
                                    {
                                        g.RotateTransform(90f);
                                    }
                                }
                                // Centre alignment on both axes puts the middle of the string on
                                // the anchor at the origin.
                                g.DrawString(s_dok, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                // After each label the transform must return to the base
                                // coordinates with the mirror reapplied. Otherwise the next label
                                // would stack on this one's rotation.
                                UstawUkladWspolrz(c, g);
                                // Restore needs gsPanOrigin to hold a state saved earlier on this
                                // Graphics, and the Save right after records the restored state
                                // for the next label.
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                // Two rows: the first holds the count and the height, such as
                                // 16x17.5, and the second holds only the width, such as 28.0.
                                s_dok2 = l_stopni.ToString() + "x" + String.Format(strFormat_1, h_stopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok2 = s_dok2.Replace(",", ".");
                                }
                                s_dok3 = String.Format(strFormat_2, w_stopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok3 = s_dok3.Replace(",", ".");
                                }
                                // Both rows start from the same anchor; only the second is shifted
                                // by the row spacing.
                                pointf.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * skala;
                                pointf.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(-90f);
                                    }
                                    else
                                    {
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(-90f);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(90f);
                                    }
                                    else
                                    {
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(90f);
                                    }
                                }
                                g.DrawString(s_dok2, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                                // The anchor is computed again before the second row, because only
                                // this row adds the spacing offset.
                                pointf.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * skala;
                                pointf.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // The second row is offset by the line spacing in font
                                        // units. Its sign flips with the direction and rotation,
                                        // so the rows stay in the same reading order.
                                        pointf.X = pointf.X - Opis.Etykieta.OdstepMiedzyWierszami * wielkoscczcionki;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(-90f);
                                    }
                                    else
                                    {
                                        // Example: a spacing of 1.2 times a font size of 10 shifts
                                        // the second row by 12 px along X.
                                        pointf.X = pointf.X + Opis.Etykieta.OdstepMiedzyWierszami * wielkoscczcionki;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(-90f);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pointf.X = pointf.X + Opis.Etykieta.OdstepMiedzyWierszami * wielkoscczcionki;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(90f);
                                    }
                                    else
                                    {
                                        pointf.X = pointf.X - Opis.Etykieta.OdstepMiedzyWierszami * wielkoscczcionki;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(90f);
                                    }
                                }
                                g.DrawString(s_dok3, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                            }
                        }
                        else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                s_dok = l_stopni.ToString() + "x" + String.Format(strFormat_1, h_stopnia) + "/" + String.Format(strFormat_2, w_stopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok = s_dok.Replace(",", ".");
                                }
                                // The Prawo branch keeps this Y, while both Lewo branches compute
                                // their own anchor and overwrite it.
                                pointf.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    // Along the walking line, the label goes on the longer leg:
                                    // the second leg when it has at least as many steps, otherwise
                                    // rotated along the first leg.
                                    if (((Zabieg2D)Zabiegi[0]).LiczbaStopniZa >= ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed)
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            // Second leg chosen: the anchor is midway along it and
                                            // raised above its inner edge by half the walking-line
                                            // offset, and the text is not rotated.
                                            pointf.X = arrPktGeomSched[1].X + (arrPktGeomSched[2].X - arrPktGeomSched[1].X) / 2.0f;
                                            pointf.Y = arrPktGeomSched[1].Y - ((LiniaBiegu.OdstepOdKrawWewn) / 2.0f) * skala;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                            g.ScaleTransform(-1f, 1f);
                                        }
                                        else
                                        {
                                            pointf.X = arrPktGeomSched[1].X + (arrPktGeomSched[2].X - arrPktGeomSched[1].X) / 2.0f;
                                            pointf.Y = arrPktGeomSched[1].Y - ((LiniaBiegu.OdstepOdKrawWewn) / 2.0f) * skala;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                        }
                                    }
                                    else
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            // First leg chosen: the anchor is midway along it and
                                            // left of its inner edge by half the walking-line
                                            // offset, and the text is rotated -90 to run along the
                                            // leg.
                                            pointf.X = arrPktGeomSched[0].X - (LiniaBiegu.OdstepOdKrawWewn / 2.0f) * skala;
                                            pointf.Y = arrPktGeomSched[0].Y - (arrPktGeomSched[0].Y - arrPktGeomSched[1].Y) / 2.0f;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                            g.ScaleTransform(-1f, 1f);
                                            g.RotateTransform(-90f);
                                        }
                                        else
                                        {
                                            pointf.X = arrPktGeomSched[0].X - (LiniaBiegu.OdstepOdKrawWewn / 2.0f) * skala;
                                            pointf.Y = arrPktGeomSched[0].Y - (arrPktGeomSched[0].Y - arrPktGeomSched[1].Y) / 2.0f;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                            g.RotateTransform(-90f);
                                        }
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // Rotated 90, the text sits beside the walking line. The
                                        // signs of the text offset and of the 1.1 x paaa term flip
                                        // with the direction, because the X flip swaps the sides.
                                        pointf.X = arrPktGeomSched[0].X - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(90f);
                                    }
                                    else
                                    {
                                        // Example: point 0 at X 400, a walking-line offset of 30,
                                        // a text offset of 5, skala 2 and paaa 4 give 400 - 60 +
                                        // 10 - 4.4 = 345.6.
                                        pointf.X = arrPktGeomSched[0].X - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(90f);
                                    }
                                }
                                g.DrawString(s_dok, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                // The walking-line layout builds the same two row strings as the
                                // Dowolne case.
                                s_dok2 = (l_stopni.ToString() + "x" + String.Format(strFormat_1, h_stopnia));
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok2 = s_dok2.Replace(",", ".");
                                }
                                s_dok3 = String.Format(strFormat_2, w_stopnia);
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok3 = s_dok3.Replace(",", ".");
                                }
                                pointf.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (((Zabieg2D)Zabiegi[0]).LiczbaStopniZa >= ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed)
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            pointf.X = arrPktGeomSched[1].X + (arrPktGeomSched[2].X - arrPktGeomSched[1].X) / 2.0f;
                                            // The first row sits above the second leg's centre
                                            // line, midway between 6 and 1, by the text offset,
                                            // moved back by 1.1 x paaa.
                                            pointf.Y = arrPktGeomSched[1].Y - (arrPktGeomSched[1].Y - arrPktGeomSched[6].Y) / 2.0f - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * paaa;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                            g.ScaleTransform(-1f, 1f);
                                        }
                                        else
                                        {
                                            pointf.X = arrPktGeomSched[1].X + (arrPktGeomSched[2].X - arrPktGeomSched[1].X) / 2.0f;
                                            pointf.Y = arrPktGeomSched[1].Y - (arrPktGeomSched[1].Y - arrPktGeomSched[6].Y) / 2.0f - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * paaa;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                        }
                                    }
                                    else
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            pointf.X = arrPktGeomSched[0].X - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * paaa;
                                            pointf.Y = arrPktGeomSched[0].Y - (arrPktGeomSched[0].Y - arrPktGeomSched[1].Y) / 2.0f;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                            g.ScaleTransform(-1f, 1f);
                                            g.RotateTransform(-90f);
                                        }
                                        else
                                        {
                                            pointf.X = arrPktGeomSched[0].X - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * paaa;
                                            pointf.Y = arrPktGeomSched[0].Y - (arrPktGeomSched[0].Y - arrPktGeomSched[1].Y) / 2.0f;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                            g.RotateTransform(-90f);
                                        }
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pointf.X = arrPktGeomSched[0].X - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(90f);
                                    }
                                    else
                                    {
                                        pointf.X = arrPktGeomSched[0].X - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(90f);
                                    }
                                }
                                // Far alignment sets the first row above the anchor and Near sets
                                // the second below it, so the two rows straddle the walking line.
                                exampleFormat.LineAlignment = System.Drawing.StringAlignment.Far;
                                g.DrawString(s_dok2, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                                // The base Y is set again before the second row, because the first
                                // row's branch may have overwritten it.
                                pointf.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (((Zabieg2D)Zabiegi[0]).LiczbaStopniZa >= ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed)
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            pointf.X = arrPktGeomSched[1].X + (arrPktGeomSched[2].X - arrPktGeomSched[1].X) / 2.0f;
                                            // The second row mirrors the first about the centre
                                            // line, using 0.9 x paaa instead of 1.1 x paaa.
                                            pointf.Y = arrPktGeomSched[1].Y - (arrPktGeomSched[1].Y - arrPktGeomSched[6].Y) / 2.0f + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.9f * paaa;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                            g.ScaleTransform(-1f, 1f);
                                        }
                                        else
                                        {
                                            pointf.X = arrPktGeomSched[1].X + (arrPktGeomSched[2].X - arrPktGeomSched[1].X) / 2.0f;
                                            pointf.Y = arrPktGeomSched[1].Y - (arrPktGeomSched[1].Y - arrPktGeomSched[6].Y) / 2.0f + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.9f * paaa;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                        }
                                    }
                                    else
                                    {
                                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                        {
                                            pointf.X = arrPktGeomSched[0].X - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 0.9f * paaa;
                                            pointf.Y = arrPktGeomSched[0].Y - (arrPktGeomSched[0].Y - arrPktGeomSched[1].Y) / 2.0f;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                            g.ScaleTransform(-1f, 1f);
                                            g.RotateTransform(-90f);
                                        }
                                        else
                                        {
                                            pointf.X = arrPktGeomSched[0].X - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.9f * paaa;
                                            pointf.Y = arrPktGeomSched[0].Y - (arrPktGeomSched[0].Y - arrPktGeomSched[1].Y) / 2.0f;
                                            g.TranslateTransform(pointf.X, pointf.Y);
                                            g.RotateTransform(-90f);
                                        }
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pointf.X = arrPktGeomSched[0].X - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.9f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(90f);
                                    }
                                    else
                                    {
                                        pointf.X = arrPktGeomSched[0].X - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 0.9f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(90f);
                                    }
                                }
                                exampleFormat.LineAlignment = System.Drawing.StringAlignment.Near;
                                g.DrawString(s_dok3, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                            }
                        }
                        break;

                    // Srodkowe anchors the label on the second leg from point 1. The text runs
                    // along that leg, and the Prawo choice turns it by 180 degrees.
                    case enPolozenieOpisu.Srodkowe:
                        if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                s_dok = (l_stopni.ToString() + "x" + String.Format(strFormat_1, h_stopnia) + "/" + String.Format(strFormat_2, w_stopnia));
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok = s_dok.Replace(",", ".");
                                }
                                // Example: point 1 at (300, 250), a base offset of 40 and an edge
                                // offset of 20 at skala 2 give an anchor at (380, 210).
                                pointf.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                                pointf.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    g.TranslateTransform(pointf.X, pointf.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // Lewo adds no rotation here, and a left-hand flight gets
                                        // only the X flip, so the text reads normally.
                                        g.ScaleTransform(-1f, 1f);
                                    }
                                }
                                else
                                {
                                    g.TranslateTransform(pointf.X, pointf.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(180f);
                                    }
                                    else
                                    {
                                        g.RotateTransform(180f);
                                    }
                                }
                                g.DrawString(s_dok, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                s_dok2 = (l_stopni.ToString() + "x" + String.Format(strFormat_1, h_stopnia));
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok2 = s_dok2.Replace(",", ".");
                                }
                                s_dok3 = (String.Format(strFormat_2, w_stopnia));
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok3 = s_dok3.Replace(",", ".");
                                }
                                // Both rows start at the same anchor as the single-row Srodkowe
                                // label.
                                pointf.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                                pointf.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    g.TranslateTransform(pointf.X, pointf.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1f, 1f);
                                    }
                                }
                                else
                                {
                                    g.TranslateTransform(pointf.X, pointf.Y);
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(180f);
                                    }
                                    else
                                    {
                                        g.RotateTransform(180f);
                                    }
                                }
                                g.DrawString(s_dok2, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                                pointf.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                                pointf.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // Here the second row moves along Y, because the text runs
                                        // along X; the sign flips with the 180-degree turn.
                                        pointf.Y = pointf.Y + Opis.Etykieta.OdstepMiedzyWierszami * wielkoscczcionki;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                    }
                                    else
                                    {
                                        pointf.Y = pointf.Y + Opis.Etykieta.OdstepMiedzyWierszami * wielkoscczcionki;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pointf.Y = pointf.Y - Opis.Etykieta.OdstepMiedzyWierszami * wielkoscczcionki;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(180f);
                                    }
                                    else
                                    {
                                        pointf.Y = pointf.Y - Opis.Etykieta.OdstepMiedzyWierszami * wielkoscczcionki;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(180f);
                                    }
                                }
                                g.DrawString(s_dok3, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                            }
                        }
                        else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
                        {
                            if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
                            {
                                s_dok = (l_stopni.ToString() + "x" + String.Format(strFormat_1, h_stopnia) + "/" + String.Format(strFormat_2, w_stopnia));
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok = s_dok.Replace(",", ".");
                                }
                                // X is set once from point 1, and Y comes from the walking line in
                                // each branch.
                                pointf.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // The walking line lies OdstepOdKrawWewn above the second
                                        // leg's inner edge. The text goes above it by the text
                                        // offset, moved back by 1.1 x paaa.
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                    }
                                    else
                                    {
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(180f);
                                    }
                                    else
                                    {
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(180f);
                                    }
                                }
                                // Far alignment puts the bottom of the text on the anchor, which
                                // keeps the single row on one side of the walking line.
                                exampleFormat.LineAlignment = System.Drawing.StringAlignment.Far;
                                g.DrawString(s_dok, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                            }
                            else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
                            {
                                s_dok2 = (l_stopni.ToString() + "x" + String.Format(strFormat_1, h_stopnia));
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok2 = s_dok2.Replace(",", ".");
                                }
                                s_dok3 = (String.Format(strFormat_2, w_stopnia));
                                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                                {
                                    s_dok3 = s_dok3.Replace(",", ".");
                                }
                                pointf.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                    }
                                    else
                                    {
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(180f);
                                    }
                                    else
                                    {
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(180f);
                                    }
                                }
                                exampleFormat.LineAlignment = System.Drawing.StringAlignment.Far;
                                g.DrawString(s_dok2, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                                // X is reset for the second row, and Y again comes from the
                                // walking line, this time on the opposite side.
                                pointf.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        // The second row uses 0.8 x paaa here, while the Dolne
                                        // case uses 0.9.
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.8f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                    }
                                    else
                                    {
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.8f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                    }
                                }
                                else
                                {
                                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                    {
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 0.8f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.ScaleTransform(-1f, 1f);
                                        g.RotateTransform(180f);
                                    }
                                    else
                                    {
                                        pointf.Y = arrPktGeomSched[1].Y - LiniaBiegu.OdstepOdKrawWewn * skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 0.8f * paaa;
                                        g.TranslateTransform(pointf.X, pointf.Y);
                                        g.RotateTransform(180f);
                                    }
                                }
                                // Near alignment puts the top of the second row on the anchor, on
                                // the other side of the walking line from the first row.
                                exampleFormat.LineAlignment = System.Drawing.StringAlignment.Near;
                                g.DrawString(s_dok3, DaneCzcionki, Pedzel, new PointF(0f, 0f), exampleFormat);
                                UstawUkladWspolrz(c, g);
                                g.Restore(gsPanOrigin);
                                gsPanOrigin = g.Save();
                                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) // odbicie lustrzane
                                {
                                    g.TranslateTransform(Convert.ToSingle(r), 0f);
                                    g.ScaleTransform(-1f, 1f);
                                }
                            }
                        }
                        break;
                }
                #endregion opis
            }
            // The same sizes array is returned whether or not the section lines or label were
            // drawn.
            return arrActualSize;
        }
    }
}
