/*
 * Draws the plan view of a U-shaped stair whose two legs are joined through the winders at
 * Zabiegi[2] and Zabiegi[3], and records the geometry that other preview code reads back.
 * RysujRzut_ZabiegZabieg first sizes the drawing in model units from the first flight, the two
 * winders and the visible handrail, stringer and step-number overhangs, then fits a scale to the
 * client rectangle. From that scale it builds the eight outline key points and the offset bands
 * for both stringers and both handrails, copies them into the Podglad arrays, and derives the
 * maximum outline, the dimension outline, the plan area and three stored clip paths. The structure
 * itself is drawn by RysujRzut_ZabiegZabieg_Konstrukcja, once or clipped to one or both sides of
 * the section lines, and the step label is drawn last. Every label draw changes the Graphics
 * transform and is followed by UstawUkladWspolrz plus the Lewoskretne mirror, because everything
 * drawn later relies on that base transform.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using GarbeLor;

namespace SP_Data
{
	/// <summary>
	/// Dane 2D dla schodów typu C
	/// </summary>
  public partial class Schody_C : Schody2D, ISerializable
	{
    #region Procedury Rysujące

    #region RysujRzut
    /// <summary>
    /// Draws the plan of a U-shaped stair with two winders. Returns two sizes: [0] is the drawing
    /// extent in model units and [1] is the pixel margin kept for dimension lines. It also fills
    /// the Podglad key-point arrays, the section-line clip paths and PolePowierzchni as side
    /// effects.
    /// </summary>
    public SizeF[] RysujRzut_ZabiegZabieg(Rectangle cr, Graphics g)
    {
      #region Obliczenie wsp. skalowania rysunku
      // Both entries are filled before any drawing happens, so the returned sizes do not depend on
      // whether section lines or the label are shown.
      SizeF[] arrWymiaryRys = new SizeF[2];

      // Two pixels are taken off so the outline is not clipped at the right and bottom edges of
      // the client rectangle.
      int wRys = cr.Width - 2;
      // hRys is assigned in both branches below, so it is always set before it is first read in
      // the scale calculation.
      int hRys;
      // Only the preview form has a toolbar, so its height is subtracted on screen and not when
      // printing.
      if (TrybRysowania == enTrybRysowania.Print) hRys = cr.Height - 2;
      else hRys = cr.Height - PreviewFormToolbarHeight - 2 ;

      // The base coordinate system has to be set before the mirror below is applied on top of it.
      UstawUkladWspolrz(cr, g);

      // A LewyDolny stair is drawn as a mirror image. The origin moves to the right edge and X is
      // flipped, so every point computed later can use the right-hand layout.
      if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
      {
        // With the default prepend order the translate and the flip combine so that a local X maps
        // to wRys minus X. For example, with wRys 798 a point computed at X 10 lands at 788, so
        // the whole plan is reflected inside the same width.
        g.TranslateTransform(wRys, 0);
        g.ScaleTransform(-1, 1);
      }

      // wspSkalBazowa is pixels per model unit. Every key point below is the model distance times
      // this factor, and dividing by it turns a pixel distance back into model units.
      float wspSkalBazowa;
      float szerRys, glebRys;
      #region Obliczenie szerokości rysunku do skali bazowej
      // wyst_max_pion is used as the left and right side margin and also as the top offset of
      // point 6, so one value pads three sides of the drawing.
      float wyst_max_pion = 0;
      // This is how far the outer face of handrail 0 reaches past the left edge. A negative value
      // means it lies inside and adds nothing.
      float odstIntKrawWew_P = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
      // This is the same overhang for stringer 0. For example, a thickness of 4 with its axis 1
      // from the outer edge gives 4 / 2 - 1 = 1 unit sticking out past the outline.
      float odstIntKrawZew_L = Policzki.PoliczkiCollection[0].Grubosc / 2 - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
      // The side margin is the larger overhang of the visible handrail 0 and stringer 0, clamped
      // to zero. When both are hidden it stays zero.
      if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz) { wyst_max_pion = (odstIntKrawWew_P > odstIntKrawZew_L) ? odstIntKrawWew_P : odstIntKrawZew_L; wyst_max_pion = (wyst_max_pion > 0) ? wyst_max_pion : 0; }
      else if (Porecze.PoreczeCollection[0].Pokaz && (!Policzki.PoliczkiCollection[0].Pokaz)) { wyst_max_pion = odstIntKrawWew_P; wyst_max_pion = (wyst_max_pion > 0) ? wyst_max_pion : 0; }
      else if ((!Porecze.PoreczeCollection[0].Pokaz) && Policzki.PoliczkiCollection[0].Pokaz) { wyst_max_pion = odstIntKrawZew_L; wyst_max_pion = (wyst_max_pion > 0) ? wyst_max_pion : 0; }
      else if ((!Porecze.PoreczeCollection[0].Pokaz) && (!Policzki.PoliczkiCollection[0].Pokaz)) { wyst_max_pion = 0; }

      // The width covers two flight widths side by side, the run of the winder at index 2 up to
      // its convergence point, the steps after it and the winder at index 3, plus the side margin
      // on both sides.
      szerRys = 2 * wyst_max_pion + 2 * ((Bieg2D)Biegi[0]).Szerokosc +
                ((Zabieg2D)Zabiegi[2]).InfoOdstepDoPunktuZbiegu + ((Zabieg2D)Zabiegi[2]).LiczbaStopniZa * ((Bieg2D)Biegi[0]).Stopien.Szerokosc +
                ((Zabieg2D)Zabiegi[3]).InfoOdstepDoPunktuZbiegu;


      // Exactly one of the four branches below matches any pair of Pokaz flags, so wyst_max_poz is
      // always written once and can never be left from a previous case.
      float wyst_max_poz = 0;
      // This is the handrail overhang past the bottom edge, taken as the larger of the visible
      // handrails and never negative.
      if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz) { wyst_max_poz = (Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna) ? Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna; wyst_max_poz = (wyst_max_poz > 0) ? wyst_max_poz : 0; }
      else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz) { wyst_max_poz = Porecze.PoreczeCollection[0].WystepPozaKrawDolna; wyst_max_poz = (wyst_max_poz > 0) ? wyst_max_poz : 0; }
      else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz) { wyst_max_poz = Porecze.PoreczeCollection[1].WystepPozaKrawDolna; wyst_max_poz = (wyst_max_poz > 0) ? wyst_max_poz : 0; }
      else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz) { wyst_max_poz = 0; }

      float wyst_d_max_poz = 0;
      // The same clamped maximum is taken for the stringers at the bottom edge.
      if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz) { wyst_d_max_poz = (Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny) ? Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny; wyst_d_max_poz = (wyst_d_max_poz > 0) ? wyst_d_max_poz : 0; }
      else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz) { wyst_d_max_poz = Policzki.PoliczkiCollection[0].WystepDolny; wyst_d_max_poz = (wyst_d_max_poz > 0) ? wyst_d_max_poz : 0; }
      else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz) { wyst_d_max_poz = Policzki.PoliczkiCollection[1].WystepDolny; wyst_d_max_poz = (wyst_d_max_poz > 0) ? wyst_d_max_poz : 0; }
      else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz) { wyst_d_max_poz = 0; }
      // The bottom overhang is the larger of the handrail and stringer results, both already
      // clamped to zero or more.
      float wyst_max_poz_wW = (wyst_max_poz > wyst_d_max_poz) ? wyst_max_poz : wyst_d_max_poz;
      // This radius is compared with the overhangs on the next step, so a large anchor circle at
      // the start of the walking line can widen the bottom margin on its own.
      float doPunktuZaczep = LiniaBiegu.PunktZaczepienia.Promien;
      // The bottom margin must also leave room for the walking-line anchor radius, so the larger
      // of the two is used.
      float wsp_szer_d_max_poz = (wyst_max_poz_wW > doPunktuZaczep) ? wyst_max_poz_wW : doPunktuZaczep;


      // These are the top-edge overhangs of the handrails and stringers, worked out the same way
      // as the bottom ones.
      float wyst_max_poz_G = 0;
      // The four branches follow the same visible-pair pattern as the bottom handrail overhang,
      // now using WystepPozaKrawGorna.
      if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz) { wyst_max_poz_G = (Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna) ? Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna; wyst_max_poz_G = (wyst_max_poz_G > 0) ? wyst_max_poz_G : 0; }
      else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz) { wyst_max_poz_G = Porecze.PoreczeCollection[0].WystepPozaKrawGorna; wyst_max_poz_G = (wyst_max_poz_G > 0) ? wyst_max_poz_G : 0; }
      else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz) { wyst_max_poz_G = Porecze.PoreczeCollection[1].WystepPozaKrawGorna; wyst_max_poz_G = (wyst_max_poz_G > 0) ? wyst_max_poz_G : 0; }
      else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz) { wyst_max_poz_G = 0; }

      // wyst_g_max_poz is the top overhang of the stringers, clamped to zero or more, and stays
      // zero when both stringers are hidden.
      float wyst_g_max_poz = 0;
      if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz) { wyst_g_max_poz = (Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna) ? Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna; wyst_g_max_poz = (wyst_g_max_poz > 0) ? wyst_g_max_poz : 0; }
      else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz) { wyst_g_max_poz = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna; wyst_g_max_poz = (wyst_g_max_poz > 0) ? wyst_g_max_poz : 0; }
      else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz) { wyst_g_max_poz = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna; wyst_g_max_poz = (wyst_g_max_poz > 0) ? wyst_g_max_poz : 0; }
      else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz) { wyst_g_max_poz = 0; }

      // The combined top overhang is the larger of the handrail and stringer values, so hiding one
      // kind of part never shrinks the margin below the other kind.
      float wyst_max_poz_G_wW = (wyst_max_poz_G > wyst_g_max_poz) ? wyst_max_poz_G : wyst_g_max_poz;

      // With numbering hidden this stays zero and has no effect on the margin chosen below.
      float szer_wyst_nr_stopnia = 0;
      if (Opis.NumeracjaStopni.Pokaz)
      {
        // Step numbers sit outside the top edge, so they need their offset plus half the font
        // height. For example, an offset of 3 with a font height of 4 needs 5.
        szer_wyst_nr_stopnia = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2;
      }

      // The top margin of the second leg is the largest of the part overhangs and the step-number
      // reach.
      float wyst_max_poz_G_wWIOpis = (wyst_max_poz_G_wW > szer_wyst_nr_stopnia) ? wyst_max_poz_G_wW : szer_wyst_nr_stopnia;

      // This is the depth of the first flight up to the convergence point of winder 2.
      float doPunktuZbiegu = ((Zabieg2D)Zabiegi[2]).LiczbaStopniPrzed * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + ((Zabieg2D)Zabiegi[2]).InfoOdstepDoPunktuZbiegu;
      // rzutBiegu is the flight width. It is added to the depth because the leg crosses the
      // landing band, which is one flight width deep.
      float rzutBiegu = ((Bieg2D)Biegi[0]).Szerokosc;
      // This is the total depth of the first leg with its margins. For example, a zero side
      // margin, 10 steps of 25 plus a run of 20 to the convergence point, a width of 100 and a
      // bottom margin of 5 give 0 + 270 + 100 + 5 = 375.
      float doPunktuZbiegu_i_wyst = wyst_max_pion + doPunktuZbiegu + rzutBiegu + wsp_szer_d_max_poz;

      // The step count is kept as a float so it can be multiplied directly with the step width
      // below.
      float doPunktuZbiegu2;
      // When the last step is at landing height it counts as a full step. Otherwise one step fewer
      // is counted toward the second depth.
      if (((Bieg2D)Biegi[0]).OstStopienNaWysKond) doPunktuZbiegu2 = ((Zabieg2D)Zabiegi[3]).LiczbaStopniZa;
      else doPunktuZbiegu2 = ((Zabieg2D)Zabiegi[3]).LiczbaStopniZa - 1;
      // szerAntyStopnie2 is added once to the second leg's depth, on top of the whole steps
      // counted in doPunktuZbiegu2.
      float szerAntyStopnie2 = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
      // The second leg is measured the same way as the first: the side margin, its steps, the
      // extra SzerokoscPlus and the run of winder 3 to its convergence point.
      float doPunktuZbiegu2_i = wyst_max_pion + doPunktuZbiegu2 * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + szerAntyStopnie2 + ((Zabieg2D)Zabiegi[3]).InfoOdstepDoPunktuZbiegu;
      float rzutBiegu2 = ((Bieg2D)Biegi[0]).Szerokosc;
      // The flight width and the top-side margin complete the second leg, so both legs are
      // compared with the same parts included.
      float doPunktuZbiegu2_i_wyst = doPunktuZbiegu2_i + rzutBiegu2 + wyst_max_poz_G_wWIOpis;

      // The drawing depth is the deeper of the two legs of the U, each with its own margins.
      glebRys = (doPunktuZbiegu_i_wyst > doPunktuZbiegu2_i_wyst) ? doPunktuZbiegu_i_wyst : doPunktuZbiegu2_i_wyst;

      #endregion

      #region Obliczenia
      // Fixed pixel margins are kept around the drawing for the dimension lines, in multiples of
      // the base offset.
      int wymDodSzer = 26 * baseDimLineOffset;
      // The depth margin is smaller than the width margin, 22 against 26 times baseDimLineOffset,
      // so less room is kept above and below than at the sides.
      int wymDodGleb = 22 * baseDimLineOffset;
      #endregion

      // The integer subtraction happens first and the division is then done in float. If the
      // margins exceed the window the ratio turns negative, and after zooming the clamp below
      // raises it to MIN_S.
      float wsp1 = (wRys - wymDodSzer) / szerRys;
      // If glebRys were zero the float division would give infinity, which the clamp below then
      // reduces to MAX_S.
      float wsp2 = (hRys - wymDodGleb) / glebRys;

      // The smaller ratio is used so the whole drawing fits in both directions. For example, 800
      // px over 400 gives 2 and 600 px over 500 gives 1.2, so the scale is 1.2.
      wspSkalBazowa = (wsp1 < wsp2) ? wsp1 : wsp2;
      #endregion

      #region Aktualizacja wspolczynnikow skalowania
      // Zoom is applied after the fit and then clamped to [MIN_S, MAX_S].
      wspSkalBazowa = wspSkalBazowa * (float)ZoomFactor;
      // The clamp runs after the zoom, so zooming can never push the scale outside [MIN_S, MAX_S].
      // For example, a fitted 1.2 with zoom 10 gives 12, which is cut to MAX_S if MAX_S is
      // smaller.
      wspSkalBazowa = (wspSkalBazowa < MIN_S) ? MIN_S : wspSkalBazowa;
      wspSkalBazowa = (wspSkalBazowa > MAX_S) ? MAX_S : wspSkalBazowa;

      // When printing with a fixed drawing scale, the fitted and zoomed scale is thrown away and
      // the configured WspSkalowania is used instead.
      if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
      {
        // The fixed print scale is used as it is, so it is neither zoomed nor clamped.
        wspSkalBazowa = WspSkalowania;
      }
      #endregion

      // The extent is in model units, while the margins on the next line are in pixels, so a
      // caller combining them has to scale only the first.
      arrWymiaryRys[0] = new SizeF(szerRys, glebRys);
      arrWymiaryRys[1] = new SizeF(wymDodSzer, wymDodGleb);
      // The preview keeps this scale for later hit-testing and drawing. It has to be set before
      // the key points are used by other code.
      Podglad.WspSkaliPodgladu = wspSkalBazowa;

      #region Zebranie Kluczowych Punktów rysunku: Podglad.arrKeyPoints[8]
      // keyPoints are local pixel coordinates before the mirror is applied, so the same indices
      // describe a Lewoskretne stair after the flip.
      PointF[] keyPoints = new PointF[8];
      // This is the top-left offset that centres the scaled drawing in the available area.
      PointF pktSrodkaRys = new PointF((wRys - szerRys * wspSkalBazowa) / 2, (hRys - glebRys * wspSkalBazowa) / 2);

      // keyPoints trace the outline of the U, with 6 and 7 on the outer left side. Point 6 is the
      // top-left corner and point 7 is the bottom start of the first flight.
      keyPoints[7].X = pktSrodkaRys.X + wyst_max_pion * wspSkalBazowa;
      // Points 6 and 7 share X because they lie on the straight outer edge of the first leg.
      keyPoints[6].X = keyPoints[7].X;
      // Point 6 is offset by wyst_max_pion in Y too, so the top margin equals the side margin
      // rather than the top overhang computed earlier.
      keyPoints[6].Y = pktSrodkaRys.Y + wyst_max_pion * wspSkalBazowa;
      // The depth added here is doPunktuZbiegu plus rzutBiegu, now in pixels, so point 7 lies
      // exactly one first-leg depth below point 6.
      keyPoints[7].Y = keyPoints[6].Y + ((Zabieg2D)Zabiegi[2]).LiczbaStopniPrzed * (((Bieg2D)Biegi[0]).Stopien.Szerokosc * wspSkalBazowa) + ((Zabieg2D)Zabiegi[2]).InfoOdstepDoPunktuZbiegu * wspSkalBazowa + ((Bieg2D)Biegi[0]).Szerokosc * wspSkalBazowa;

      // Point 0 is the inner bottom corner of the first leg, one flight width to the right of
      // point 7.
      keyPoints[0].X = keyPoints[7].X + ((Bieg2D)Biegi[0]).Szerokosc * wspSkalBazowa;
      keyPoints[0].Y = keyPoints[7].Y;

      // Point 1 is the inner corner where the first leg meets the landing band. It is one flight
      // width below the top edge, so the band is as deep as a flight is wide.
      keyPoints[1].X = keyPoints[0].X;
      keyPoints[1].Y = keyPoints[6].Y + ((Bieg2D)Biegi[0]).Szerokosc * wspSkalBazowa;

      // Point 2 is point 1 moved across the gap between the flights: the run of winder 2 to its
      // convergence point, its following steps and the run of winder 3.
      keyPoints[2].X = keyPoints[1].X + ((Zabieg2D)Zabiegi[2]).InfoOdstepDoPunktuZbiegu*wspSkalBazowa + ((Zabieg2D)Zabiegi[2]).LiczbaStopniZa * ((Bieg2D)Biegi[0]).Stopien.Szerokosc * wspSkalBazowa+ ((Zabieg2D)Zabiegi[3]).InfoOdstepDoPunktuZbiegu * wspSkalBazowa;
      // Point 2 stays at the same Y as point 1, so the inner edge of the landing band is
      // horizontal.
      keyPoints[2].Y = keyPoints[1].Y;

      // Point 3 shares X with point 2 because it lies on the straight inner edge of the second
      // leg.
      keyPoints[3].X = keyPoints[2].X;
      // Point 3 is the bottom end of the second flight. Its depth uses the same step count as
      // doPunktuZbiegu2, plus SzerokoscPlus.
      keyPoints[3].Y = keyPoints[2].Y + (doPunktuZbiegu2 * (((Bieg2D)Biegi[0]).Stopien.Szerokosc * wspSkalBazowa) + szerAntyStopnie2 * wspSkalBazowa) + ((Zabieg2D)Zabiegi[3]).InfoOdstepDoPunktuZbiegu * wspSkalBazowa;

      // Point 4 is the outer bottom corner of the second leg, one flight width to the right of
      // point 3.
      keyPoints[4].X = keyPoints[3].X + rzutBiegu * wspSkalBazowa;
      keyPoints[4].Y = keyPoints[3].Y;

      // Point 5 is the outer top-right corner. It takes the Y of point 6, so the whole top edge is
      // one straight line. The points thus run 0 to 3 along the inner edge and 4 to 7 back along
      // the outer edge.
      keyPoints[5].X = keyPoints[4].X;
      keyPoints[5].Y = keyPoints[6].Y;

      // The loop copies values into existing elements, so Podglad.arrKeyPoints must already hold
      // at least eight points before this method runs.
      for (int i = 0; i < 8; i++)
      {
        Podglad.arrKeyPoints[i].X = keyPoints[i].X;
        Podglad.arrKeyPoints[i].Y = keyPoints[i].Y;
      }

      #endregion

      #region Podgląd Dane Porecze i Policzki

      // These are the stringer centre-lines, offset inward from the outline by each stringer's
      // axis distance. Index 0 is the outer stringer and index 1 is the inner one.
      PointF[] tmpKPointsPoliczki = new PointF[8];
      // At point 7 the outer stringer axis runs past the bottom edge by WystepDolny, and at point
      // 4 it runs past the second leg's end by WystepPozaKrawGorna. Both are added to Y, so both
      // leg ends extend toward larger Y.
      tmpKPointsPoliczki[7].X = keyPoints[7].X + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * wspSkalBazowa;
      tmpKPointsPoliczki[7].Y = keyPoints[7].Y + Policzki.PoliczkiCollection[0].WystepDolny * wspSkalBazowa;
      tmpKPointsPoliczki[6].X = tmpKPointsPoliczki[7].X;
      // At point 6 the corner is moved inward along both axes by the same axis offset, so the
      // centre-line stays parallel to the outline at the same distance.
      tmpKPointsPoliczki[6].Y = keyPoints[6].Y + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * wspSkalBazowa;
      tmpKPointsPoliczki[5].X = keyPoints[5].X - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * wspSkalBazowa;
      tmpKPointsPoliczki[5].Y = tmpKPointsPoliczki[6].Y;
      tmpKPointsPoliczki[4].X = tmpKPointsPoliczki[5].X;
      tmpKPointsPoliczki[4].Y = keyPoints[4].Y + Policzki.PoliczkiCollection[0].WystepPozaKrawGorna * wspSkalBazowa;
      // The inner stringer is offset toward the stair body: left from point 0, up from point 1 and
      // right from point 2. Its axis therefore lies inside the treads and not in the gap between
      // the legs.
      tmpKPointsPoliczki[0].X = keyPoints[0].X - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * wspSkalBazowa;
      tmpKPointsPoliczki[0].Y = keyPoints[0].Y + Policzki.PoliczkiCollection[1].WystepDolny * wspSkalBazowa;
      tmpKPointsPoliczki[1].X = tmpKPointsPoliczki[0].X;
      tmpKPointsPoliczki[1].Y = keyPoints[1].Y - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * wspSkalBazowa;
      tmpKPointsPoliczki[2].X = keyPoints[2].X + Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * wspSkalBazowa;
      tmpKPointsPoliczki[2].Y = tmpKPointsPoliczki[1].Y;
      tmpKPointsPoliczki[3].X = tmpKPointsPoliczki[2].X;
      // The inner stringer's second end extends by its own WystepPozaKrawGorna, which may differ
      // from the outer stringer's value used at point 4.
      tmpKPointsPoliczki[3].Y = keyPoints[3].Y + Policzki.PoliczkiCollection[1].WystepPozaKrawGorna * wspSkalBazowa;


      #region Podgląd Policzki Lewe Prawe tmpKPointsPoliczki
      // The band of stringer 0 is stored in Podglad.arrKeyPoints_PoliczekZewn. Index 0 is on the
      // stair-side face and index 7 on the outside face.
      PointF[] tmpKPointsPoliczkiLewy = new PointF[8];

      // The outer stringer band is its centre-line widened by half its thickness on both sides.
      // Points 0 to 3 are on one side and 4 to 7 are on the other, giving a closed 8-point
      // outline.
      tmpKPointsPoliczkiLewy[0].X = tmpKPointsPoliczki[7].X + Policzki.PoliczkiCollection[0].Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPoliczkiLewy[0].Y = tmpKPointsPoliczki[7].Y;
      tmpKPointsPoliczkiLewy[7].X = tmpKPointsPoliczki[7].X - Policzki.PoliczkiCollection[0].Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPoliczkiLewy[7].Y = tmpKPointsPoliczki[7].Y;

      tmpKPointsPoliczkiLewy[1].X = tmpKPointsPoliczkiLewy[0].X;
      // The corner Y is shifted by half the thickness the same way as X, so the inner face of the
      // band turns the corner at a right angle.
      tmpKPointsPoliczkiLewy[1].Y = tmpKPointsPoliczki[6].Y + Policzki.PoliczkiCollection[0].Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPoliczkiLewy[6].X = tmpKPointsPoliczkiLewy[7].X;
      tmpKPointsPoliczkiLewy[6].Y = tmpKPointsPoliczki[6].Y - Policzki.PoliczkiCollection[0].Grubosc / 2 * wspSkalBazowa;

      // At the top-right corner the stair-side face moves left and the outside face moves right,
      // which mirrors the handling of the left corner.
      tmpKPointsPoliczkiLewy[2].X = tmpKPointsPoliczki[5].X - Policzki.PoliczkiCollection[0].Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPoliczkiLewy[2].Y = tmpKPointsPoliczkiLewy[1].Y;
      tmpKPointsPoliczkiLewy[5].X = tmpKPointsPoliczki[5].X + Policzki.PoliczkiCollection[0].Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPoliczkiLewy[5].Y = tmpKPointsPoliczkiLewy[6].Y;

      tmpKPointsPoliczkiLewy[3].X = tmpKPointsPoliczkiLewy[2].X;
      // The band ends at the same Y as the centre-line end, so the second leg's stringer end is
      // cut square.
      tmpKPointsPoliczkiLewy[3].Y = tmpKPointsPoliczki[4].Y;

      tmpKPointsPoliczkiLewy[4].X = tmpKPointsPoliczkiLewy[5].X;
      tmpKPointsPoliczkiLewy[4].Y = tmpKPointsPoliczkiLewy[3].Y;

      for (int i = 0; i < 8; i++)
      {
        // Podglad.arrKeyPoints_PoliczekZewn must already hold eight points, because the loop
        // writes into existing elements.
        Podglad.arrKeyPoints_PoliczekZewn[i].X = tmpKPointsPoliczkiLewy[i].X;
        Podglad.arrKeyPoints_PoliczekZewn[i].Y = tmpKPointsPoliczkiLewy[i].Y;
      }
      #endregion

      #region Podgląd Policzki Lewe Prawe tmpKPointsPoliczki
      // The band of stringer 1 is stored in Podglad.arrKeyPoints_PoliczekWewn, with indices laid
      // out as in the outer band.
      PointF[] tmpKPointsPoliczkiPrawy = new PointF[8];

      // The inner stringer band is built the same way from the inner centre-line.
      tmpKPointsPoliczkiPrawy[0].X = tmpKPointsPoliczki[0].X + Policzki.PoliczkiCollection[1].Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPoliczkiPrawy[0].Y = tmpKPointsPoliczki[0].Y;
      tmpKPointsPoliczkiPrawy[7].X = tmpKPointsPoliczki[0].X - Policzki.PoliczkiCollection[1].Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPoliczkiPrawy[7].Y = tmpKPointsPoliczki[0].Y;

      tmpKPointsPoliczkiPrawy[1].X = tmpKPointsPoliczkiPrawy[0].X;
      // Here the +half-thickness face at point 1 lies toward larger Y, which is the gap side of
      // the inner edge, so index 1 is on the outside face of the inner stringer.
      tmpKPointsPoliczkiPrawy[1].Y = tmpKPointsPoliczki[1].Y + Policzki.PoliczkiCollection[1].Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPoliczkiPrawy[6].X = tmpKPointsPoliczkiPrawy[7].X;
      tmpKPointsPoliczkiPrawy[6].Y = tmpKPointsPoliczki[1].Y - Policzki.PoliczkiCollection[1].Grubosc / 2 * wspSkalBazowa;

      tmpKPointsPoliczkiPrawy[2].X = tmpKPointsPoliczki[2].X - Policzki.PoliczkiCollection[1].Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPoliczkiPrawy[2].Y = tmpKPointsPoliczkiPrawy[1].Y;
      tmpKPointsPoliczkiPrawy[5].X = tmpKPointsPoliczki[2].X + Policzki.PoliczkiCollection[1].Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPoliczkiPrawy[5].Y = tmpKPointsPoliczkiPrawy[6].Y;

      tmpKPointsPoliczkiPrawy[3].X = tmpKPointsPoliczkiPrawy[2].X;
      // The end at point 3 follows the inner centre-line end, which already includes
      // WystepPozaKrawGorna of stringer 1.
      tmpKPointsPoliczkiPrawy[3].Y = tmpKPointsPoliczki[3].Y;

      tmpKPointsPoliczkiPrawy[4].X = tmpKPointsPoliczkiPrawy[5].X;
      tmpKPointsPoliczkiPrawy[4].Y = tmpKPointsPoliczkiPrawy[3].Y;

      for (int i = 0; i < 8; i++)
      {
        // These values are read back later as the inner-stringer outline, so the order 0 to 7 must
        // stay a closed walk around the band.
        Podglad.arrKeyPoints_PoliczekWewn[i].X = tmpKPointsPoliczkiPrawy[i].X;
        Podglad.arrKeyPoints_PoliczekWewn[i].Y = tmpKPointsPoliczkiPrawy[i].Y;
      }
      #endregion



      // These are the handrail axis points. The outer handrail uses OdstepOsiOdKrawLewej and the
      // inner one uses OdstepOsiOdKrawPrawej.
      PointF[] pktPorecze = new PointF[8];
      // The handrail axis uses the same corner pattern as the stringer axis, with
      // OdstepOsiOdKrawLewej as the inset and the two Wystep values as the end overhangs.
      pktPorecze[7].X = keyPoints[7].X + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * wspSkalBazowa;
      pktPorecze[7].Y = keyPoints[7].Y + Porecze.PoreczeCollection[0].WystepPozaKrawDolna * wspSkalBazowa;
      pktPorecze[6].X = pktPorecze[7].X;
      pktPorecze[6].Y = keyPoints[6].Y + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * wspSkalBazowa;
      pktPorecze[5].X = keyPoints[5].X - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * wspSkalBazowa;
      pktPorecze[5].Y = pktPorecze[6].Y;
      pktPorecze[4].X = pktPorecze[5].X;
      pktPorecze[4].Y = keyPoints[4].Y + Porecze.PoreczeCollection[0].WystepPozaKrawGorna * wspSkalBazowa;
      // The inner handrail is indexed 1 and inset by OdstepOsiOdKrawPrawej, in the same directions
      // as the inner stringer: left, up and right.
      pktPorecze[0].X = keyPoints[0].X - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * wspSkalBazowa;
      pktPorecze[0].Y = keyPoints[0].Y + Porecze.PoreczeCollection[1].WystepPozaKrawDolna * wspSkalBazowa;
      pktPorecze[1].X = pktPorecze[0].X;
      pktPorecze[1].Y = keyPoints[1].Y - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * wspSkalBazowa;
      pktPorecze[2].X = keyPoints[2].X + Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * wspSkalBazowa;
      pktPorecze[2].Y = pktPorecze[1].Y;
      pktPorecze[3].X = pktPorecze[2].X;
      pktPorecze[3].Y = keyPoints[3].Y + Porecze.PoreczeCollection[1].WystepPozaKrawGorna * wspSkalBazowa;

      #region Podgląd Porecz Lewa tmpKPointsPorecze1
      // The band of handrail 0 is built from pktPorecze with the same index layout as the stringer
      // bands and ends in Podglad.arrKeyPoints_PoreczZewn.
      PointF[] tmpKPointsPorecze1 = new PointF[8];

      // The handrail bands are their axis widened by half the grip thickness on each side.
      tmpKPointsPorecze1[0].X = pktPorecze[7].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPorecze1[0].Y = pktPorecze[7].Y;
      tmpKPointsPorecze1[7].X = pktPorecze[7].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPorecze1[7].Y = pktPorecze[7].Y;

      tmpKPointsPorecze1[1].X = tmpKPointsPorecze1[0].X;
      tmpKPointsPorecze1[1].Y = pktPorecze[6].Y + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPorecze1[6].X = tmpKPointsPorecze1[7].X;
      tmpKPointsPorecze1[6].Y = pktPorecze[6].Y - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * wspSkalBazowa;

      // The right-hand corners use the opposite signs to the left-hand ones, so the band stays the
      // same width around the whole U.
      tmpKPointsPorecze1[2].X = pktPorecze[5].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPorecze1[2].Y = tmpKPointsPorecze1[1].Y;
      tmpKPointsPorecze1[5].X = pktPorecze[5].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPorecze1[5].Y = tmpKPointsPorecze1[6].Y;

      tmpKPointsPorecze1[3].X = tmpKPointsPorecze1[2].X;
      // The band end follows the axis end at point 4, which already contains WystepPozaKrawGorna
      // of handrail 0.
      tmpKPointsPorecze1[3].Y = pktPorecze[4].Y;

      tmpKPointsPorecze1[4].X = tmpKPointsPorecze1[5].X;
      tmpKPointsPorecze1[4].Y = tmpKPointsPorecze1[3].Y;

      for (int i = 0; i < 8; i++)
      {
        // Podglad.arrKeyPoints_PoreczZewn is filled element by element, so its length must be at
        // least eight.
        Podglad.arrKeyPoints_PoreczZewn[i].X = tmpKPointsPorecze1[i].X;
        Podglad.arrKeyPoints_PoreczZewn[i].Y = tmpKPointsPorecze1[i].Y;
      }
      #endregion

      #region Podgląd Porecz Prawa tmpKPointsPorecze2
      // The band of handrail 1 uses the same layout, widened by half of Uchwyt.Grubosc of handrail
      // 1.
      PointF[] tmpKPointsPorecze2 = new PointF[8];

      // Point 0 of this band is the +half-thickness face at the first end, and point 7 is the
      // −half-thickness face.
      tmpKPointsPorecze2[0].X = pktPorecze[0].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPorecze2[0].Y = pktPorecze[0].Y;
      tmpKPointsPorecze2[7].X = pktPorecze[0].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPorecze2[7].Y = pktPorecze[0].Y;

      tmpKPointsPorecze2[1].X = tmpKPointsPorecze2[0].X;
      tmpKPointsPorecze2[1].Y = pktPorecze[1].Y + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPorecze2[6].X = tmpKPointsPorecze2[7].X;
      tmpKPointsPorecze2[6].Y = pktPorecze[1].Y - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * wspSkalBazowa;

      tmpKPointsPorecze2[2].X = pktPorecze[2].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPorecze2[2].Y = tmpKPointsPorecze2[1].Y;
      tmpKPointsPorecze2[5].X = pktPorecze[2].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * wspSkalBazowa;
      tmpKPointsPorecze2[5].Y = tmpKPointsPorecze2[6].Y;

      tmpKPointsPorecze2[3].X = tmpKPointsPorecze2[2].X;
      // Index 3 ends at the axis end Y, so the band's second end is level with the axis end.
      tmpKPointsPorecze2[3].Y = pktPorecze[3].Y;

      tmpKPointsPorecze2[4].X = tmpKPointsPorecze2[5].X;
      tmpKPointsPorecze2[4].Y = tmpKPointsPorecze2[3].Y;

      for (int i = 0; i < 8; i++)
      {
        // Podglad.arrKeyPoints_PoreczWewn is written in place and must already hold eight points.
        Podglad.arrKeyPoints_PoreczWewn[i].X = tmpKPointsPorecze2[i].X;
        Podglad.arrKeyPoints_PoreczWewn[i].Y = tmpKPointsPorecze2[i].Y;
      }
      #endregion

      //Podgląd Punkty zew obrys
      if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
      {
        // The outer outline takes the farthest extent of whichever inner-side parts are visible.
        // The Y values at points 0 and 3 stay on the stair outline, so only the inner corners
        // move.
        Podglad.arrKeyPoints_MaxObrys[0].X = (tmpKPointsPoliczkiPrawy[0].X > tmpKPointsPorecze2[0].X) ? tmpKPointsPoliczkiPrawy[0].X : tmpKPointsPorecze2[0].X;
        Podglad.arrKeyPoints_MaxObrys[0].Y = keyPoints[0].Y;
        Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
        // A larger Y at point 1 means further toward the gap between the legs, so the inner corner
        // follows whichever band reaches deeper into the gap.
        Podglad.arrKeyPoints_MaxObrys[1].Y = (tmpKPointsPoliczkiPrawy[1].Y > tmpKPointsPorecze2[1].Y) ? tmpKPointsPoliczkiPrawy[1].Y : tmpKPointsPorecze2[1].Y;
        // At point 2 the smaller X is the one reaching further left into the gap, so the minimum
        // is taken here where the maximum was taken at point 0.
        Podglad.arrKeyPoints_MaxObrys[2].X = (tmpKPointsPoliczkiPrawy[2].X < tmpKPointsPorecze2[2].X) ? tmpKPointsPoliczkiPrawy[2].X : tmpKPointsPorecze2[2].X;
        Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
        Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X;
        Podglad.arrKeyPoints_MaxObrys[3].Y = keyPoints[3].Y;
      }
      else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
      {
        // When only the handrail is shown, the bare stair edge is also compared, so this corner
        // never lies on the stair side of keyPoints[0].
        Podglad.arrKeyPoints_MaxObrys[0].X = (tmpKPointsPorecze2[0].X > keyPoints[0].X) ? tmpKPointsPorecze2[0].X : keyPoints[0].X;
        Podglad.arrKeyPoints_MaxObrys[0].Y = keyPoints[0].Y;
        Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
        Podglad.arrKeyPoints_MaxObrys[1].Y = (tmpKPointsPorecze2[1].Y > keyPoints[1].Y) ? tmpKPointsPorecze2[1].Y : keyPoints[1].Y;
        Podglad.arrKeyPoints_MaxObrys[2].X = (tmpKPointsPorecze2[2].X < keyPoints[2].X) ? tmpKPointsPorecze2[2].X : keyPoints[2].X;
        Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
        Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X;
        Podglad.arrKeyPoints_MaxObrys[3].Y = keyPoints[3].Y;
      }
      else if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
      {
        // The stringer-only case uses the same comparisons with the stair edge, taking the
        // inner-stringer band in place of the handrail band.
        Podglad.arrKeyPoints_MaxObrys[0].X = (tmpKPointsPoliczkiPrawy[0].X > keyPoints[0].X) ? tmpKPointsPoliczkiPrawy[0].X : keyPoints[0].X;
        Podglad.arrKeyPoints_MaxObrys[0].Y = keyPoints[0].Y;
        Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
        Podglad.arrKeyPoints_MaxObrys[1].Y = (tmpKPointsPoliczkiPrawy[1].Y > keyPoints[1].Y) ? tmpKPointsPoliczkiPrawy[1].Y : keyPoints[1].Y;
        Podglad.arrKeyPoints_MaxObrys[2].X = (tmpKPointsPoliczkiPrawy[2].X < keyPoints[2].X) ? tmpKPointsPoliczkiPrawy[2].X : keyPoints[2].X;
        Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
        Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X;
        Podglad.arrKeyPoints_MaxObrys[3].Y = keyPoints[3].Y;
      }
      else if (!Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
      {
        // With no inner parts shown, the inner outline is just the stair's own inner corners.
        Podglad.arrKeyPoints_MaxObrys[0].X = keyPoints[0].X;
        Podglad.arrKeyPoints_MaxObrys[0].Y = keyPoints[0].Y;
        Podglad.arrKeyPoints_MaxObrys[1].X = keyPoints[1].X;
        Podglad.arrKeyPoints_MaxObrys[1].Y = keyPoints[1].Y;
        Podglad.arrKeyPoints_MaxObrys[2].X = keyPoints[2].X;
        Podglad.arrKeyPoints_MaxObrys[2].Y = keyPoints[2].Y;
        Podglad.arrKeyPoints_MaxObrys[3].X = keyPoints[3].X;
        Podglad.arrKeyPoints_MaxObrys[3].Y = keyPoints[3].Y;
      }

      // The outer side is handled the same way. The farthest point is chosen by comparing X or Y
      // according to the direction each corner faces.
      if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
      {
        // On the outer side the farthest point has the larger X at point 4, the smaller Y at point
        // 5 and the smaller X at point 6, which are the outward directions of those corners.
        Podglad.arrKeyPoints_MaxObrys[4].X = (tmpKPointsPoliczkiLewy[4].X > tmpKPointsPorecze1[4].X) ? tmpKPointsPoliczkiLewy[4].X : tmpKPointsPorecze1[4].X;
        Podglad.arrKeyPoints_MaxObrys[4].Y = keyPoints[4].Y;
        Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
        Podglad.arrKeyPoints_MaxObrys[5].Y = (tmpKPointsPoliczkiLewy[5].Y < tmpKPointsPorecze1[5].Y) ? tmpKPointsPoliczkiLewy[5].Y : tmpKPointsPorecze1[5].Y;
        Podglad.arrKeyPoints_MaxObrys[6].X = (tmpKPointsPoliczkiLewy[6].X < tmpKPointsPorecze1[6].X) ? tmpKPointsPoliczkiLewy[6].X : tmpKPointsPorecze1[6].X;
        Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
        Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
        Podglad.arrKeyPoints_MaxObrys[7].Y = keyPoints[7].Y;
      }
      else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
      {
        // The handrail-only case again includes the bare outline corners, so the outer outline is
        // never inside the stair edge.
        Podglad.arrKeyPoints_MaxObrys[4].X = (keyPoints[4].X > tmpKPointsPorecze1[4].X) ? keyPoints[4].X : tmpKPointsPorecze1[4].X;
        Podglad.arrKeyPoints_MaxObrys[4].Y = keyPoints[4].Y;
        Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
        Podglad.arrKeyPoints_MaxObrys[5].Y = (keyPoints[5].Y < tmpKPointsPorecze1[5].Y) ? keyPoints[5].Y : tmpKPointsPorecze1[5].Y;
        Podglad.arrKeyPoints_MaxObrys[6].X = (keyPoints[6].X < tmpKPointsPorecze1[6].X) ? keyPoints[6].X : tmpKPointsPorecze1[6].X;
        Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
        Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
        Podglad.arrKeyPoints_MaxObrys[7].Y = keyPoints[7].Y;
      }
      else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
      {
        // The stringer-only case uses the outer stringer band in the same comparisons.
        Podglad.arrKeyPoints_MaxObrys[4].X = (tmpKPointsPoliczkiLewy[4].X > keyPoints[4].X) ? tmpKPointsPoliczkiLewy[4].X : keyPoints[4].X;
        Podglad.arrKeyPoints_MaxObrys[4].Y = keyPoints[4].Y;
        Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
        Podglad.arrKeyPoints_MaxObrys[5].Y = (tmpKPointsPoliczkiLewy[5].Y < keyPoints[5].Y) ? tmpKPointsPoliczkiLewy[5].Y : keyPoints[5].Y;
        Podglad.arrKeyPoints_MaxObrys[6].X = (tmpKPointsPoliczkiLewy[6].X < keyPoints[6].X) ? tmpKPointsPoliczkiLewy[6].X : keyPoints[6].X;
        Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
        Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
        Podglad.arrKeyPoints_MaxObrys[7].Y = keyPoints[7].Y;
      }
      else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
      {
        // With no outer parts shown, the outer outline is just the stair's own outer corners.
        Podglad.arrKeyPoints_MaxObrys[4].X = keyPoints[4].X;
        Podglad.arrKeyPoints_MaxObrys[4].Y = keyPoints[4].Y;
        Podglad.arrKeyPoints_MaxObrys[5].X = keyPoints[5].X;
        Podglad.arrKeyPoints_MaxObrys[5].Y = keyPoints[5].Y;
        Podglad.arrKeyPoints_MaxObrys[6].X = keyPoints[6].X;
        Podglad.arrKeyPoints_MaxObrys[6].Y = keyPoints[6].Y;
        Podglad.arrKeyPoints_MaxObrys[7].X = keyPoints[7].X;
        Podglad.arrKeyPoints_MaxObrys[7].Y = keyPoints[7].Y;
      }

      //Podgląd Punkty wymiar zew obrys X Y
      for (int i = 0; i < 8; i++)
      {
        // The dimension outline starts as a copy of the maximum outline. Its end points are then
        // pushed down to the lowest visible overhang.
        Podglad.arrKeyPoints_MaxObrysWymiar[i].X = Podglad.arrKeyPoints_MaxObrys[i].X;
        Podglad.arrKeyPoints_MaxObrysWymiar[i].Y = Podglad.arrKeyPoints_MaxObrys[i].Y;
      }


      // The inner end points take the largest Y of the visible bands, which is the furthest
      // overhang past the leg ends.
      if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
      {
        // When neither inner part is shown, points 0 and 3 keep the outline values copied above.
        Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = (tmpKPointsPoliczkiPrawy[0].Y > tmpKPointsPorecze2[0].Y) ? tmpKPointsPoliczkiPrawy[0].Y : tmpKPointsPorecze2[0].Y;
        Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = (tmpKPointsPoliczkiPrawy[3].Y > tmpKPointsPorecze2[3].Y) ? tmpKPointsPoliczkiPrawy[3].Y : tmpKPointsPorecze2[3].Y;
      }
      else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
      {
        Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = tmpKPointsPorecze2[0].Y;
        Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = tmpKPointsPorecze2[3].Y;
      }
      else if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
      {
        Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = tmpKPointsPoliczkiPrawy[0].Y;
        Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = tmpKPointsPoliczkiPrawy[3].Y;
      }

      // The outer end points 4 and 7 are extended in the same way. With no outer parts shown they
      // keep the copied outline values.
      if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
      {
        Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = (tmpKPointsPoliczkiLewy[4].Y > tmpKPointsPorecze1[4].Y) ? tmpKPointsPoliczkiLewy[4].Y : tmpKPointsPorecze1[4].Y;
        Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = (tmpKPointsPoliczkiLewy[7].Y > tmpKPointsPorecze1[7].Y) ? tmpKPointsPoliczkiLewy[7].Y : tmpKPointsPorecze1[7].Y;
      }
      else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
      {
        Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = tmpKPointsPorecze1[4].Y;
        Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = tmpKPointsPorecze1[7].Y;
      }
      else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
      {
        Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = tmpKPointsPoliczkiLewy[4].Y;
        Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = tmpKPointsPoliczkiLewy[7].Y;
      }

      // The bottom ends of both legs are levelled to the lower of the two, so the dimension line
      // is horizontal.
      if (Podglad.arrKeyPoints_MaxObrysWymiar[0].Y > Podglad.arrKeyPoints_MaxObrysWymiar[7].Y)
      {
        // For example, if point 0 ends at 510 and point 7 at 500, point 7 is moved to 510, so the
        // first leg's end line lies at the larger Y.
        Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = Podglad.arrKeyPoints_MaxObrysWymiar[0].Y;
      }
      else
      {
        Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = Podglad.arrKeyPoints_MaxObrysWymiar[7].Y;
      }

      // The top pair is levelled the same way.
      if (Podglad.arrKeyPoints_MaxObrysWymiar[3].Y > Podglad.arrKeyPoints_MaxObrysWymiar[4].Y)
      {
        // For example, if point 3 ends at 505 and point 4 at 512, point 3 is moved to 512, so the
        // second leg's end line lies at the larger Y.
        Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = Podglad.arrKeyPoints_MaxObrysWymiar[3].Y;
      }
      else
      {
        Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = Podglad.arrKeyPoints_MaxObrysWymiar[4].Y;
      }

      #endregion

      #region Obliczenie Pole powierzchni
      
      // The area is the sum of three rectangles, each width times height taken from the dimension
      // outline and converted back to model units.
      float rkrokStopniaZewLinBieguP = (Podglad.arrKeyPoints_MaxObrysWymiar[0].X - Podglad.arrKeyPoints_MaxObrysWymiar[7].X) / wspSkalBazowa;
      float wkrokStopniaZewLinBieguP = (Podglad.arrKeyPoints_MaxObrysWymiar[7].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / wspSkalBazowa;
      // The second rectangle is only the part of the landing band over the gap between the legs,
      // from point 1 to point 2 across and from point 6 down to point 1.
      float rkrokStopniaZewLinBieguL = (Podglad.arrKeyPoints_MaxObrysWymiar[2].X - Podglad.arrKeyPoints_MaxObrysWymiar[1].X) / wspSkalBazowa;
      float wkrokStopniaZewLinBieguL = (Podglad.arrKeyPoints_MaxObrysWymiar[1].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / wspSkalBazowa;
      // The third rectangle is the second leg at full height. The three pieces do not overlap, so,
      // for example, legs of 100 × 400 and 100 × 380 with a band of 50 × 100 give 40000 + 38000 +
      // 5000 = 83000.
      float rkrokStopniaZewLinBieguPrzB = (Podglad.arrKeyPoints_MaxObrysWymiar[4].X - Podglad.arrKeyPoints_MaxObrysWymiar[3].X) / wspSkalBazowa;
      float wkrokStopniaZewLinBieguPrzB = (Podglad.arrKeyPoints_MaxObrysWymiar[3].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / wspSkalBazowa;
      // Because the widths and heights come from the dimension outline, the area includes the
      // visible handrail and stringer overhangs and not only the treads.
      float sumaRWKrokStopnia = rkrokStopniaZewLinBieguP * wkrokStopniaZewLinBieguP + rkrokStopniaZewLinBieguL * wkrokStopniaZewLinBieguL + rkrokStopniaZewLinBieguPrzB * wkrokStopniaZewLinBieguPrzB;

      // Dividing by 10000 turns cm² into m², assuming the model is in centimetres. For example,
      // 100 × 300 cm gives 3.
      PolePowierzchni = sumaRWKrokStopnia / 10000;
      #endregion

      #region ObszarMarkeraLPrzekr
      // These three clip regions are the first leg, the landing band and the second leg. They are
      // reset first, because the paths are kept and reused on every redraw.
      Podglad.arrPaths_ObszarMarkeraLPrzekr[0].Reset();
      // gp1 refers to the same stored path object, so lines added through it end up in
      // Podglad.arrPaths_ObszarMarkeraLPrzekr[0].
      GraphicsPath gp1 = Podglad.arrPaths_ObszarMarkeraLPrzekr[0];
      PointF[] markerLPrzPoints1 = new PointF[4];
      markerLPrzPoints1[0] = Podglad.arrKeyPoints_MaxObrys[0];
      markerLPrzPoints1[1] = Podglad.arrKeyPoints_MaxObrys[1];
      markerLPrzPoints1[2] = Podglad.arrKeyPoints_MaxObrys[6];
      // The edge from point 1 to point 6 is diagonal, running from the inner corner to the outer
      // top-left corner, so region 0 is a trapezoid that meets the band region along a mitre.
      markerLPrzPoints1[3] = Podglad.arrKeyPoints_MaxObrys[7];
      gp1.AddLines(markerLPrzPoints1);
      Podglad.arrPaths_ObszarMarkeraLPrzekr[0].CloseFigure();

      Podglad.arrPaths_ObszarMarkeraLPrzekr[1].Reset();
      GraphicsPath gp2 = Podglad.arrPaths_ObszarMarkeraLPrzekr[1];
      PointF[] markerLPrzPoints2 = new PointF[4];
      markerLPrzPoints2[0] = Podglad.arrKeyPoints_MaxObrys[1];
      markerLPrzPoints2[1] = Podglad.arrKeyPoints_MaxObrys[2];
      markerLPrzPoints2[2] = Podglad.arrKeyPoints_MaxObrys[5];
      // Region 1 is bounded by the two mitres from points 1 and 2 to the outer top corners 6 and
      // 5, which is the landing band between the legs.
      markerLPrzPoints2[3] = Podglad.arrKeyPoints_MaxObrys[6];
      gp2.AddLines(markerLPrzPoints2);
      Podglad.arrPaths_ObszarMarkeraLPrzekr[1].CloseFigure();

      Podglad.arrPaths_ObszarMarkeraLPrzekr[2].Reset();
      GraphicsPath gp3 = Podglad.arrPaths_ObszarMarkeraLPrzekr[2];
      PointF[] markerLPrzPoints3 = new PointF[4];
      markerLPrzPoints3[0] = Podglad.arrKeyPoints_MaxObrys[2];
      markerLPrzPoints3[1] = Podglad.arrKeyPoints_MaxObrys[3];
      markerLPrzPoints3[2] = Podglad.arrKeyPoints_MaxObrys[4];
      // Region 2 is the second leg, bounded by the mitre from point 2 to point 5. The three
      // regions together cover the maximum outline without gaps.
      markerLPrzPoints3[3] = Podglad.arrKeyPoints_MaxObrys[5];
      gp3.AddLines(markerLPrzPoints3);
      Podglad.arrPaths_ObszarMarkeraLPrzekr[2].CloseFigure();
      #endregion

      #region LiniePrzekroju - Poziomo
      // This holds the dash pattern. {10, 0} is effectively solid.
      float[] tmp1 = new float[2];
      if (LiniePrzekroju.Pokaz)
      {
        // These three paths are created on every call. tmpGP2 and tmpGP3 become the clip regions
        // for the two sides of the cut.
        GraphicsPath tmpGP1 = new GraphicsPath();
        GraphicsPath tmpGP2 = new GraphicsPath();
        GraphicsPath tmpGP3 = new GraphicsPath();

        // roznicaY is used by the bottom and top cases and roznicaX by the middle case. All three
        // start at zero so a case that does not set them leaves no stale value.
        float roznicaY = 0;
        float roznicaX = 0;
        float odleglOdPktuBaz = 0;

        // The section-line settings are refreshed before reading OdstepPktuBazowego,
        // KatLiniiWrzucie and the other values.
        AktualizujLiniePrzekroju();

        // Any value outside the three listed positions falls to the default and leaves tmpGP2 and
        // tmpGP3 empty, while the section-line points keep their previous values.
        switch (LiniePrzekroju.PolozenieWgBiegu)
        {
          case enPolozenieLPrzekr.Srodkowe:
            // Variables declared in this case, such as odstMiedzyLiniami, tmpgp2 and tmppoints2,
            // are scoped to the whole switch block, which is why the later cases assign them
            // without declaring them.
            float odstMiedzyLiniami = LiniePrzekroju.OdstepMiedzyLiniami;
            // odleglOdPktuBaz is in pixels, since the stored base distance is multiplied by the
            // scale.
            odleglOdPktuBaz = LiniePrzekroju.OdstepPktuBazowego * wspSkalBazowa;
            // For the middle position the two cut lines run vertically across the landing. They
            // are centred on the base point and set OdstepMiedzyLiniami apart, leaning by the plan
            // angle.
            LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[1].X + odleglOdPktuBaz - LiniePrzekroju.OdstepMiedzyLiniami / 2 * wspSkalBazowa;
            LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
            // The band height from point 1 to point 6 is negative because point 6 has the smaller
            // Y. For example, 100 px with an angle of 10 degrees gives about -17.6 px, so the
            // upper end leans left.
            roznicaX = (Podglad.arrKeyPoints_MaxObrys[6].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180);
            LiniePrzekroju.arrKeyPoints[1].X = LiniePrzekroju.arrKeyPoints[0].X + roznicaX;
            LiniePrzekroju.arrKeyPoints[1].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;
            // The second line is a copy of the first moved right by the full gap, so the two cut
            // lines stay parallel at any angle.
            LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami * wspSkalBazowa;
            LiniePrzekroju.arrKeyPoints[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
            LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X + LiniePrzekroju.OdstepMiedzyLiniami * wspSkalBazowa;
            LiniePrzekroju.arrKeyPoints[3].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;

            // tmpGP1 traces the strip between the two cut lines as a closed four-sided path, 0 to
            // 1 to 3 to 2.
            tmpGP1.Reset();
            tmpGP1.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
            tmpGP1.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
            tmpGP1.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
            tmpGP1.CloseFigure();

            // gpWewnatrzLP is a kept field, so it is reset before the new outline is added.
            // Without the reset each redraw would add another figure to it.
            gpWewnatrzLP.Reset();
            // The hit region is in model units with Y negated, padded 5 units outside the two-line
            // band.
            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa), LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa));
            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa), LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa - 5));
            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa + 5), LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa - 5));
            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa - 5), LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa));
            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa), LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa));
            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa), LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa + 5));
            gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa + 5), LiniePrzekroju.arrKeyPoints[0].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa + 5));
            gpWewnatrzLP.CloseFigure();

            // The left-side region follows the first line up to the outline, then straight up to
            // the top of the screen, round the left screen edge and back along the midline between
            // the two cut lines.
            tmpGP2.Reset();
            GraphicsPath tmpgp2 = tmpGP2;
            PointF[] tmppoints2 = new PointF[7];
            tmppoints2[0] = LiniePrzekroju.arrKeyPoints[0];
            tmppoints2[1] = LiniePrzekroju.arrKeyPoints[1];
            // tmpGP2 is the screen area on one side of the cut and tmpGP3 is the area on the
            // other. Each side is drawn clipped to its own area.
            tmppoints2[2] = new PointF(LiniePrzekroju.arrKeyPoints[1].X, 0);
            tmppoints2[3] = new PointF(0, 0);
            tmppoints2[4] = new PointF(0, hRys);
            tmppoints2[5] = new PointF(LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami / 2 * wspSkalBazowa, hRys);
            tmppoints2[6] = new PointF(LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami / 2 * wspSkalBazowa, LiniePrzekroju.arrKeyPoints[0].Y);
            tmpgp2.AddLines(tmppoints2);
            tmpGP2.CloseFigure();

            // gpPonizejLP is the same left-side region in model units. Its boundary is shifted
            // right by half the gap, so it ends on the midline.
            gpPonizejLP.Reset();
            GraphicsPath tmpgp4 = gpPonizejLP;
            PointF[] tmppoints4 = new PointF[6];
            // gpPonizejLP and gpPowyzejLP are the same two areas in model units with Y negated.
            // They are offset by half the line gap so they meet in the middle.
            tmppoints4[0] = new PointF(LiniePrzekroju.arrKeyPoints[0].X / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2, -LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa);
            tmppoints4[1] = new PointF(LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2, -LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa);
            tmppoints4[2] = new PointF(LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2, 0);
            tmppoints4[3] = new PointF(0, 0);
            tmppoints4[4] = new PointF(0, -hRys / wspSkalBazowa);
            tmppoints4[5] = new PointF(LiniePrzekroju.arrKeyPoints[0].X / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2, -hRys / wspSkalBazowa);
            tmpgp4.AddLines(tmppoints4);
            gpPonizejLP.CloseFigure();

            // The right-side region starts on the second cut line, follows the midline at the
            // bottom, and then goes round the right screen edge, so it meets tmpGP2 along the
            // midline.
            tmpGP3.Reset();
            GraphicsPath tmpgp3 = tmpGP3;
            PointF[] tmppoints3 = new PointF[7];
            tmppoints3[0] = LiniePrzekroju.arrKeyPoints[3];
            tmppoints3[1] = LiniePrzekroju.arrKeyPoints[2];
            tmppoints3[2] = new PointF(LiniePrzekroju.arrKeyPoints[2].X - LiniePrzekroju.OdstepMiedzyLiniami / 2 * wspSkalBazowa, LiniePrzekroju.arrKeyPoints[2].Y);
            tmppoints3[3] = new PointF(LiniePrzekroju.arrKeyPoints[2].X - LiniePrzekroju.OdstepMiedzyLiniami / 2 * wspSkalBazowa, hRys);
            tmppoints3[4] = new PointF(wRys, hRys);
            tmppoints3[5] = new PointF(wRys, 0);
            tmppoints3[6] = new PointF(LiniePrzekroju.arrKeyPoints[3].X, 0);
            tmpgp3.AddLines(tmppoints3);
            tmpGP3.CloseFigure();

            // gpPowyzejLP is the model-unit form of the right-side region, shifted left by half
            // the gap to end on the same midline.
            gpPowyzejLP.Reset();
            GraphicsPath tmpgp5 = gpPowyzejLP;
            PointF[] tmppoints5 = new PointF[6];
            tmppoints5[0] = new PointF(LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2, -LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa);
            tmppoints5[1] = new PointF(LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2, -LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa);
            tmppoints5[2] = new PointF(LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2, -hRys / wspSkalBazowa);
            tmppoints5[3] = new PointF(wRys / wspSkalBazowa, -hRys / wspSkalBazowa);
            tmppoints5[4] = new PointF(wRys / wspSkalBazowa, 0);
            tmppoints5[5] = new PointF(LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2, 0);
            tmpgp5.AddLines(tmppoints5);
            gpPowyzejLP.CloseFigure();

            LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Srodkowe);
            // The refresh is run twice with the same argument.
            LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Srodkowe);

            break;
          // The bottom case cuts the first leg. It reuses the gap variable and the temporary paths
          // declared in the middle case.
          case enPolozenieLPrzekr.Dolne:
            odstMiedzyLiniami = LiniePrzekroju.OdstepMiedzyLiniami;
            odleglOdPktuBaz = LiniePrzekroju.OdstepPktuBazowego * wspSkalBazowa;
            // For the bottom position the lines cross the first leg horizontally, from point 0 to
            // point 7.
            LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[0].X;
            // For example, with the outline's inner corner at Y 500, a base offset of 40 px and a
            // gap of 10 px, the first line starts at 500 - 40 + 5 = 465.
            LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[0].Y - odleglOdPktuBaz + LiniePrzekroju.OdstepMiedzyLiniami / 2 * wspSkalBazowa;
            // roznicaY uses the leg width in pixels, so a positive angle puts the far end, point 1
            // at the outer edge, lower on the screen than point 0.
            roznicaY = (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180);
            LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[7].X;
            LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y + roznicaY;
            LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
            // The second line lies one full gap above the first, at smaller Y.
            LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y - LiniePrzekroju.OdstepMiedzyLiniami * wspSkalBazowa;
            LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
            LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y - LiniePrzekroju.OdstepMiedzyLiniami * wspSkalBazowa;

            // If the tilted line would run past the bottom of the outline, the angle is reduced to
            // the one that just reaches the corner. Nothing is drawn this pass, and the new angle
            // applies from the next redraw.
            if (LiniePrzekroju.arrKeyPoints[1].Y > Podglad.arrKeyPoints_MaxObrys[0].Y)
            {
              // This is the slope from point 0 to the outer bottom corner 7 across the leg width.
              // For example, 7.Y of 500, 0.Y of 465 and a width of 100 give 0.35.
              float odstLinPrzerWzgSrodków = (Podglad.arrKeyPoints_MaxObrys[7].Y - LiniePrzekroju.arrKeyPoints[0].Y) / (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X);
              float ZMnTan = Goodies.ZnajdzKatTangensa_Do45(odstLinPrzerWzgSrodków);
              // The capped angle is written back into LiniePrzekroju, so it persists.
              // gpWewnatrzLP, gpPonizejLP and gpPowyzejLP keep whatever the previous pass put into
              // them.
              LiniePrzekroju.KatLiniiWrzucie = ZMnTan;
            }
            else
            {
              // This path and the ones below are built only when the tilted line stays within the
              // outline.
              tmpGP1.Reset();
              tmpGP1.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
              tmpGP1.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
              tmpGP1.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
              tmpGP1.CloseFigure();

              gpWewnatrzLP.Reset();
              // The hit region here is padded by 5 model units along the lines and at the ends,
              // with Y negated to match the other model-unit paths.
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa + 5), LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa + 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa + 5), LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa + 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa + 5), LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa - 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa - 5), LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa - 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa - 5), LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa - 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa - 5), LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa - 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa - 5), LiniePrzekroju.arrKeyPoints[0].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa + 5));
              gpWewnatrzLP.CloseFigure();

              // The near-side region runs from the first line to the left screen edge at point 1's
              // Y, down to the bottom, across to half the width and back up to point 0. It covers
              // only the left half of the screen, where the first leg is drawn in local
              // coordinates.
              tmpGP2.Reset();
              tmpgp2 = tmpGP2;
              tmppoints2 = new PointF[6];
              tmppoints2[0] = LiniePrzekroju.arrKeyPoints[0];
              tmppoints2[1] = LiniePrzekroju.arrKeyPoints[1];
              tmppoints2[2] = new PointF(0, LiniePrzekroju.arrKeyPoints[1].Y);
              tmppoints2[3] = new PointF(0, hRys);
              tmppoints2[4] = new PointF(wRys / 2f, hRys);
              tmppoints2[5] = new PointF(wRys / 2f, LiniePrzekroju.arrKeyPoints[0].Y);
              tmpgp2.AddLines(tmppoints2);
              tmpGP2.CloseFigure();

              // gpPonizejLP uses the same outline in model units, with its cut edge moved by half
              // the gap toward the second line.
              gpPonizejLP.Reset();
              tmpgp4 = gpPonizejLP;
              tmppoints4 = new PointF[6];
              tmppoints4[0] = new PointF(LiniePrzekroju.arrKeyPoints[0].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints4[1] = new PointF(LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints4[2] = new PointF(0, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints4[3] = new PointF(0, -hRys / wspSkalBazowa);
              tmppoints4[4] = new PointF(wRys / 2f / wspSkalBazowa, -hRys / wspSkalBazowa);
              tmppoints4[5] = new PointF(wRys / 2f / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmpgp4.AddLines(tmppoints4);
              gpPonizejLP.CloseFigure();

              // The far-side region is everything above the second line in the left half plus the
              // whole right half, so the second leg and the landing are always on this side.
              tmpGP3.Reset();
              tmpgp3 = tmpGP3;
              tmppoints3 = new PointF[8];
              tmppoints3[0] = LiniePrzekroju.arrKeyPoints[3];
              tmppoints3[1] = LiniePrzekroju.arrKeyPoints[2];
              tmppoints3[2] = new PointF(wRys / 2f, LiniePrzekroju.arrKeyPoints[2].Y);
              tmppoints3[3] = new PointF(wRys / 2f, hRys);
              tmppoints3[4] = new PointF(wRys, hRys);
              tmppoints3[5] = new PointF(wRys, 0);
              tmppoints3[6] = new PointF(0, 0);
              tmppoints3[7] = new PointF(0, LiniePrzekroju.arrKeyPoints[3].Y);
              tmpgp3.AddLines(tmppoints3);
              tmpGP3.CloseFigure();

              // gpPowyzejLP mirrors tmpGP3 in model units, with the cut edge moved half a gap back
              // toward the first line.
              gpPowyzejLP.Reset();
              tmpgp5 = gpPowyzejLP;
              tmppoints5 = new PointF[8];
              tmppoints5[0] = new PointF(LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints5[1] = new PointF(LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints5[2] = new PointF(wRys / 2f / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints5[3] = new PointF(wRys / 2f / wspSkalBazowa, -hRys / wspSkalBazowa);
              tmppoints5[4] = new PointF(wRys / wspSkalBazowa, -hRys / wspSkalBazowa);
              tmppoints5[5] = new PointF(wRys / wspSkalBazowa, 0);
              tmppoints5[6] = new PointF(0, 0);
              tmppoints5[7] = new PointF(0, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmpgp5.AddLines(tmppoints5);
              gpPowyzejLP.CloseFigure();
            }
            LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);
            LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);

            break;
          // The top case cuts the second leg, from its inner edge at point 3 to its outer edge at
          // point 4.
          case enPolozenieLPrzekr.Gorne:
            odstMiedzyLiniami = LiniePrzekroju.OdstepMiedzyLiniami;
            odleglOdPktuBaz = LiniePrzekroju.OdstepPktuBazowego * wspSkalBazowa;
            // For the top position the lines cross the second leg. The start is taken from the
            // upper of corners 2 and 3.
            LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[3].X;

            // The start Y is measured from the upper of the two inner corners plus the base
            // offset, so here the offset runs downward from the landing edge.
            if (Podglad.arrKeyPoints_MaxObrys[2].Y < Podglad.arrKeyPoints_MaxObrys[3].Y)
            {
              LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[2].Y + odleglOdPktuBaz - LiniePrzekroju.OdstepMiedzyLiniami / 2 * wspSkalBazowa;
            }
            else
            {
              LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[3].Y + odleglOdPktuBaz - LiniePrzekroju.OdstepMiedzyLiniami / 2 * wspSkalBazowa;
            }
            roznicaY = (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180);
            LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[4].X;
            // Point 1 is set by subtracting roznicaY, so a positive angle raises the outer end,
            // which is the opposite tilt to the bottom case.
            LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y - roznicaY;
            LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
            // In this case the second line lies one gap below the first, at larger Y.
            LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y + LiniePrzekroju.OdstepMiedzyLiniami * wspSkalBazowa;
            LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
            LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y + LiniePrzekroju.OdstepMiedzyLiniami * wspSkalBazowa;

            // When the lower line goes past the top corner, the angle is capped the same way. The
            // sign is reversed because this leg rises the other way.
            if (LiniePrzekroju.arrKeyPoints[3].Y > Podglad.arrKeyPoints_MaxObrys[4].Y)
            {
              // The slope runs from the second line's start at point 2 to the outer corner 4
              // across the second leg's width. It is negated before storing because this leg tilts
              // the other way.
              float odstLinPrzerWzgSrodków = (Podglad.arrKeyPoints_MaxObrys[4].Y - LiniePrzekroju.arrKeyPoints[2].Y) / (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X);
              float ZMnTan = Goodies.ZnajdzKatTangensa_Do45(odstLinPrzerWzgSrodków);
              LiniePrzekroju.KatLiniiWrzucie = -ZMnTan;
            }
            else
            {
              tmpGP1.Reset();
              tmpGP1.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
              tmpGP1.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
              tmpGP1.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
              tmpGP1.CloseFigure();

              gpWewnatrzLP.Reset();
              // The hit region is padded by 5 model units in the same way as in the bottom case,
              // with the signs of the padding swapped for this orientation.
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa - 5), LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa - 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa - 5), LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa - 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa - 5), LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa + 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa + 5), LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa + 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa + 5), LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa + 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa + 5), LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa + 5));
              gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa + 5), LiniePrzekroju.arrKeyPoints[0].X / wspSkalBazowa - 5, -(LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa - 5));
              gpWewnatrzLP.CloseFigure();

              // The near side here is the whole left half of the screen plus the part of the right
              // half above the first line, so it holds the first leg and the landing.
              tmpGP2.Reset();
              tmpgp2 = tmpGP2;
              tmppoints2 = new PointF[8];
              tmppoints2[0] = LiniePrzekroju.arrKeyPoints[0];
              tmppoints2[1] = LiniePrzekroju.arrKeyPoints[1];
              tmppoints2[2] = new PointF(wRys, LiniePrzekroju.arrKeyPoints[1].Y);
              tmppoints2[3] = new PointF(wRys, 0);
              tmppoints2[4] = new PointF(0, 0);
              tmppoints2[5] = new PointF(0, hRys);
              tmppoints2[6] = new PointF(wRys / 2f, hRys);
              tmppoints2[7] = new PointF(wRys / 2f, LiniePrzekroju.arrKeyPoints[0].Y);
              tmpgp2.AddLines(tmppoints2);
              tmpGP2.CloseFigure();

              // gpPonizejLP here is the same near-side area in model units, with its cut edge
              // moved half a gap toward the second line.
              gpPonizejLP.Reset();
              tmpgp4 = gpPonizejLP;
              tmppoints4 = new PointF[8];
              tmppoints4[0] = new PointF(LiniePrzekroju.arrKeyPoints[0].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints4[1] = new PointF(LiniePrzekroju.arrKeyPoints[1].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints4[2] = new PointF(wRys / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[1].Y / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints4[3] = new PointF(wRys / wspSkalBazowa, 0);
              tmppoints4[4] = new PointF(0, 0);
              tmppoints4[5] = new PointF(0, -hRys / wspSkalBazowa);
              tmppoints4[6] = new PointF(wRys / 2f / wspSkalBazowa, -hRys / wspSkalBazowa);
              tmppoints4[7] = new PointF(wRys / 2f / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[0].Y / wspSkalBazowa + LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmpgp4.AddLines(tmppoints4);
              gpPonizejLP.CloseFigure();

              // The far side is only the part of the right half below the second line, which is
              // the end of the second leg.
              tmpGP3.Reset();
              tmpgp3 = tmpGP3;
              tmppoints3 = new PointF[6];
              tmppoints3[0] = LiniePrzekroju.arrKeyPoints[3];
              tmppoints3[1] = LiniePrzekroju.arrKeyPoints[2];
              tmppoints3[2] = new PointF(wRys / 2f, LiniePrzekroju.arrKeyPoints[2].Y);
              tmppoints3[3] = new PointF(wRys / 2f, hRys);
              tmppoints3[4] = new PointF(wRys, hRys);
              tmppoints3[5] = new PointF(wRys, LiniePrzekroju.arrKeyPoints[3].Y);
              tmpgp3.AddLines(tmppoints3);
              tmpGP3.CloseFigure();

              // gpPowyzejLP is that far-side area in model units, with its cut edge moved half a
              // gap back toward the first line.
              gpPowyzejLP.Reset();
              tmpgp5 = gpPowyzejLP;
              tmppoints5 = new PointF[6];
              tmppoints5[0] = new PointF(LiniePrzekroju.arrKeyPoints[3].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints5[1] = new PointF(LiniePrzekroju.arrKeyPoints[2].X / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints5[2] = new PointF(wRys / 2f / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[2].Y / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmppoints5[3] = new PointF(wRys / 2f / wspSkalBazowa, -hRys / wspSkalBazowa);
              tmppoints5[4] = new PointF(wRys / wspSkalBazowa, -hRys / wspSkalBazowa);
              tmppoints5[5] = new PointF(wRys / wspSkalBazowa, -(LiniePrzekroju.arrKeyPoints[3].Y / wspSkalBazowa - LiniePrzekroju.OdstepMiedzyLiniami / 2));
              tmpgp5.AddLines(tmppoints5);
              gpPowyzejLP.CloseFigure();
            }
            LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Gorne);
            LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Gorne);

            break;
          default:
            break;
        }

        // The first cut line is always drawn. The structure is drawn only inside the clip region
        // on its side.
        g.DrawLine(new System.Drawing.Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);

        // The near-side clip limits the full structure drawing to one side of the cut, and
        // ResetClip afterwards removes the limit before anything else is drawn.
        g.SetClip(tmpGP2);
        tmp1[0] = 10;
        tmp1[1] = 0;
        // The local arrays are passed rather than the Podglad copies. Both hold the same values at
        // this point.
        RysujRzut_ZabiegZabieg_Konstrukcja(cr, g, wspSkalBazowa, DashStyle.Solid, keyPoints, tmpKPointsPoliczki, tmpKPointsPoliczkiLewy, tmpKPointsPoliczkiPrawy, pktPorecze, tmpKPointsPorecze1, tmpKPointsPorecze2);
        g.ResetClip();

        switch (LiniePrzekroju.Typ)
        {
          // With TylkoPonizej the far side shows only a dashed outline (1 on, 5 off) in place of
          // the full structure.
          case enTypPrzekroju.TylkoPonizej:
            // Under the far-side clip the path runs through the eight dimension-outline points in
            // order. It is not closed, so no segment is drawn from point 7 back to point 0.
            g.SetClip(tmpGP3);
            tmp1[0] = 1;
            tmp1[1] = 5;
            GraphicsPath tmpGP36 = new GraphicsPath();
            tmpGP36.AddLines(Podglad.arrKeyPoints_MaxObrysWymiar);
            // GDI+ measures dash lengths in multiples of the pen width. With the default width of
            // 1 this gives 1 px on and 5 px off.
            Pen kolStopnie = new Pen(Podglad.KolorUzytk.Stopnie);
            kolStopnie.DashPattern = tmp1;
            g.DrawPath(kolStopnie, tmpGP36);
            g.ResetClip();
            break;
          // In this case the second cut line is drawn and the structure is drawn again on the far
          // side, so both sides look the same.
          case enTypPrzekroju.PowyzejPonizejTakSamo:
            // The second cut line is drawn only in this mode. In the TylkoPonizej mode only the
            // first line appears.
            g.DrawLine(new System.Drawing.Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[2], LiniePrzekroju.arrKeyPoints[3]);
            g.SetClip(tmpGP3);
            tmp1[0] = 10;
            tmp1[1] = 0;
            RysujRzut_ZabiegZabieg_Konstrukcja(cr, g, wspSkalBazowa, DashStyle.Solid, keyPoints, tmpKPointsPoliczki, tmpKPointsPoliczkiLewy, tmpKPointsPoliczkiPrawy, pktPorecze, tmpKPointsPorecze1, tmpKPointsPorecze2);
            g.ResetClip();
            break;
          default:
            break;
        }
      }

      else
      {
        // Without section lines the structure is drawn once with no clip.
        tmp1[0] = 10;
        tmp1[1] = 0;
        // Without section lines none of the section clip paths are built on this call, and the
        // stored ones keep their earlier contents.
        RysujRzut_ZabiegZabieg_Konstrukcja(cr, g, wspSkalBazowa, DashStyle.Solid, keyPoints, tmpKPointsPoliczki, tmpKPointsPoliczkiLewy, tmpKPointsPoliczkiPrawy, pktPorecze, tmpKPointsPorecze1, tmpKPointsPorecze2);
      }

      #endregion

      #region Opis tmpKPointsOpisTekst
      if (Opis.Pokaz)
      {
        // The label always shows the first flight's step count, height and width, even though the
        // stair has more parts.
        int iloscStopn = ((Bieg2D)Biegi[0]).LiczbaStopni;
        float WysStopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
        float SzerStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;

        // The font height is converted from model units through the drawing scale and the
        // reference scale. It is used only for line spacing, because the font built below is
        // replaced.
        float WysCzcionki = Opis.Etykieta.WysCzcionki * wspSkalBazowa * (Podglad.SkalaOdniesienia * 0.1F);
        // Every branch below assigns czcionkaOpis, so the compiler sees it as definitely set
        // before it is replaced.
        Font czcionkaOpis;
        // An angle other than 90 tries italic first, then regular, then bold. An angle of exactly
        // 90 tries regular first. Constructing the FontFamily throws ArgumentException if no
        // family named Podglad.CzcionkaOpisu is installed.
        if (Opis.Etykieta.KatKursywyCzcionki != 90)
        {
          FontFamily cf1 = new FontFamily(Podglad.CzcionkaOpisu);
          if (cf1.IsStyleAvailable(FontStyle.Italic))
          {
            czcionkaOpis = new Font(Podglad.CzcionkaOpisu, WysCzcionki, FontStyle.Italic);
          }
          else if (cf1.IsStyleAvailable(FontStyle.Regular))
          {
            czcionkaOpis = new Font(Podglad.CzcionkaOpisu, WysCzcionki, FontStyle.Regular);
          }
          else //Bold
          {
            czcionkaOpis = new Font(Podglad.CzcionkaOpisu, WysCzcionki, FontStyle.Bold);
          }
        }
        else
        {
          FontFamily cf1 = new FontFamily(Podglad.CzcionkaOpisu);
          if (cf1.IsStyleAvailable(FontStyle.Regular))
          {
            czcionkaOpis = new Font(Podglad.CzcionkaOpisu, WysCzcionki, FontStyle.Regular);
          }
          else if (cf1.IsStyleAvailable(FontStyle.Bold))
          {
            czcionkaOpis = new Font(Podglad.CzcionkaOpisu, WysCzcionki, FontStyle.Bold);
          }
          else
          {
            czcionkaOpis = new Font(Podglad.CzcionkaOpisu, WysCzcionki, FontStyle.Italic);
          }
        }
        // The configured label font replaces the font chosen above, so the style fallback has no
        // effect on drawing.
        czcionkaOpis = Opis.Etykieta.Czcionka;

        // The brush uses the user's description colour and is used for every label string below.
        Brush bgrOpis = new SolidBrush(Podglad.KolorUzytk.Opis);
        StringFormat formatTextOpis = new StringFormat();
        // With both alignments set to Center, a string drawn at (0,0) is centred on the translated
        // origin, so each anchor below is the middle of the text.
        formatTextOpis.Alignment = StringAlignment.Center;
        formatTextOpis.LineAlignment = StringAlignment.Center;

        string tmpOpis = "";
        PointF tmpOpisPos = new PointF(0, 0);
        // This reduces to SzerCzcionki. Zero WysCzcionki gives NaN.
        float WysCzcionkiPoskalowana = Opis.Etykieta.WysCzcionki * Opis.Etykieta.SzerCzcionki / Opis.Etykieta.WysCzcionki;

        // "123" is measured only for its line height in pixels with the label font, since only the
        // height is used further on.
        SizeF tmpOpisRozmiar = new SizeF(g.MeasureString("123", czcionkaOpis));
        // This is the ascent as a fraction of the line spacing. The descent in pixels is the rest
        // of the measured height, and it is used to nudge the baselines.
        float czcionkaAscent = (float)czcionkaOpis.FontFamily.GetCellAscent(czcionkaOpis.Style) / (float)czcionkaOpis.FontFamily.GetLineSpacing(czcionkaOpis.Style);
        // For example, an ascent of 0.8 of the line spacing and a measured height of 20 px give a
        // descent of 0.2 × 20 = 4 px.
        float czcionkaDescent = (1 - czcionkaAscent) * tmpOpisRozmiar.Height;

        string tmpOpisTekstNoskalowany = "";
        string tmpOpisTekst = "";
        string FormatStringZaokrStopnia = "";
        string FormatStringZaokrStopniaSzer = "";

        // Any value other than 0 or 1 falls back to two decimals.
        if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 0)
        {
          // The format strings use the current culture's decimal separator, which is why the
          // Kropka option below replaces commas afterwards.
          FormatStringZaokrStopnia = "{0:F0}";
        }
        else if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 1)
        {
          FormatStringZaokrStopnia = "{0:F1}";
        }
        else
        {
          FormatStringZaokrStopnia = "{0:F2}";
        }

        // The width format is chosen independently, so the height and width in one label can have
        // different numbers of decimals.
        if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 0)
        {
          FormatStringZaokrStopniaSzer = "{0:F0}";
        }
        else if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 1)
        {
          FormatStringZaokrStopniaSzer = "{0:F1}";
        }
        else
        {
          FormatStringZaokrStopniaSzer = "{0:F2}";
        }

        // Each label case moves the origin to the anchor, applies rotation and mirroring, draws at
        // (0,0), and then restores the base and mirror transforms. Skipping the restore would
        // offset everything drawn afterwards.
        switch (Opis.PolozenieWgBiegu)
        {
          // The bottom label sits in the first leg, measured from the inner corner of the maximum
          // outline at point 0.
          case enPolozenieOpisu.Dolne:
            if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
            {
              if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
              {
                // The label reads count×height/width, for example "16x17.5/25". A comma from the
                // current culture becomes a dot when Kropka is selected.
                tmpOpis = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia) + "/" + string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tmpOpis = tmpOpis.Replace(",", ".");
                }

                // The anchor moves left from the inner edge into the leg by OdstepDoKrawWewn and
                // up from the leg end by OdstepDoPktuBazowego.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * wspSkalBazowa;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wspSkalBazowa;

                // Translating first and rotating second makes the text turn about the anchor
                // itself and not about the drawing's origin.
                g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // In a mirrored drawing X is flipped again locally so the text does not come
                    // out reversed.
                    g.ScaleTransform(-1, 1);
                    // Lewo turns the text by -90 and the other setting by 90, so the two choices
                    // read from opposite sides of the leg.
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
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(90);
                  }
                  else
                  {
                    g.RotateTransform(90);
                  }
                }
                // Drawing at (0,0) places the text on the anchor set by the translate above.
                g.DrawString(tmpOpis, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                // UstawUkladWspolrz resets the transform, so the LewyDolny mirror has to be
                // applied again.
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
              else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
              {
                // The two-line layout splits the label into count×height and width alone. The same
                // separator rule is applied to each part.
                string tekst1 = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst1 = tekst1.Replace(",", ".");
                }
                string tekst2 = string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst2 = tekst2.Replace(",", ".");
                }

                // The first line uses the same anchor as the one-line label.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * wspSkalBazowa;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wspSkalBazowa;

                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(-90);
                  }
                  else
                  {
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(-90);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(90);
                  }
                  else
                  {
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(90);
                  }
                }
                // The first line is drawn and the transform restored before the second line's
                // anchor is computed, so the second translate starts from the base transform.
                g.DrawString(tekst1, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }

                // The anchor is recomputed from the outline and then shifted across the text
                // direction by the line gap.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * wspSkalBazowa;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // The second line is shifted across by the line spacing times the font height.
                    // The sign depends on the rotation and the mirroring, so the line always goes
                    // below the first in reading order.
                    tmpOpisPos.X = tmpOpisPos.X - Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(-90);
                  }
                  else
                  {
                    tmpOpisPos.X = tmpOpisPos.X + Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(-90);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.X = tmpOpisPos.X + Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(90);
                  }
                  else
                  {
                    tmpOpisPos.X = tmpOpisPos.X - Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(90);
                  }
                }
                // The second line is drawn with the same centred format, so the two lines are
                // centred on anchors one line gap apart.
                g.DrawString(tekst2, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
            }
            else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
            {
              // WgLiniiBiegu places the bottom label relative to the walking line and not at the
              // free offset from the outline.
              if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
              {
                tmpOpis = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia) + "/" + string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tmpOpis = tmpOpis.Replace(",", ".");
                }

                // X is always overwritten in the branches below. In the Prawo branches Y keeps
                // this value, while the Lewo branches replace it.
                tmpOpisPos.X = 0;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wspSkalBazowa;

                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // In the direction-following case the label is centred across the landing,
                    // between points 1 and 2, at half the walking-line offset.
                    tmpOpisPos.X = keyPoints[1].X + (keyPoints[2].X - keyPoints[1].X) / 2;
                    // Only half of OdstepOdKrawWewn is used here, placing the one-line label
                    // halfway between the inner edge and the walking line.
                    tmpOpisPos.Y = keyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn / 2 * wspSkalBazowa;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                  }
                  else
                  {
                    tmpOpisPos.X = keyPoints[1].X + (keyPoints[2].X - keyPoints[1].X) / 2;
                    tmpOpisPos.Y = keyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn / 2 * wspSkalBazowa;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // The 1.1 × descent correction pulls the text baseline onto the walking line.
                    // The sign flips with the mirroring.
                    tmpOpisPos.X = keyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(90);
                  }
                  else
                  {
                    // The unmirrored case adds the text gap and subtracts the descent, which is
                    // the reverse of the mirrored case above. After the local flip, both end up on
                    // the same visible side of the walking line.
                    tmpOpisPos.X = keyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(90);
                  }
                }

                // The one-line label is centred on this anchor in both directions.
                g.DrawString(tmpOpis, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
              else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
              {
                // The two-line text is split exactly as in the free-position case.
                string tekst1 = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst1 = tekst1.Replace(",", ".");
                }
                string tekst2 = string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst2 = tekst2.Replace(",", ".");
                }

                // As in the one-line case, only the Prawo branches keep this Y.
                tmpOpisPos.X = 0;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.X = keyPoints[1].X + (keyPoints[2].X - keyPoints[1].X) / 2;
                    // The first line sits on the near side of the walking line, moved back by the
                    // text gap and nudged by 1.1 times the descent.
                    tmpOpisPos.Y = keyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                  }
                  else
                  {
                    tmpOpisPos.X = keyPoints[1].X + (keyPoints[2].X - keyPoints[1].X) / 2;
                    tmpOpisPos.Y = keyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.X = keyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(90);
                  }
                  else
                  {
                    tmpOpisPos.X = keyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(90);
                  }
                }
                // Far puts the first line above the anchor and Near puts the second line below it,
                // so the two lines sit on either side of the walking line.
                formatTextOpis.LineAlignment = StringAlignment.Far;
                // After drawing, the transform is restored before the second line is placed.
                g.DrawString(tekst1, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }

                // The anchor is rebuilt from scratch, since tmpOpisPos still holds the first
                // line's position.
                tmpOpisPos.X = 0;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.X = keyPoints[1].X + (keyPoints[2].X - keyPoints[1].X) / 2;
                    // The second line goes to the other side of the walking line, so the gap is
                    // added. A smaller 0.9 × descent correction is used because Near alignment
                    // starts at the top of the text.
                    tmpOpisPos.Y = keyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 0.9F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                  }
                  else
                  {
                    tmpOpisPos.X = keyPoints[1].X + (keyPoints[2].X - keyPoints[1].X) / 2;
                    tmpOpisPos.Y = keyPoints[1].Y - LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 0.9F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.X = keyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 0.9F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(90);
                  }
                  else
                  {
                    // In the unmirrored Prawo case the gap and descent signs are again the reverse
                    // of the mirrored case, keeping both lines on their own sides after the flip.
                    tmpOpisPos.X = keyPoints[0].X - LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 0.9F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(90);
                  }
                }
                // LineAlignment stays changed after this draw. Only one label case runs per call,
                // so no later draw here reads the old value.
                formatTextOpis.LineAlignment = StringAlignment.Near;
                g.DrawString(tekst2, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
            }
            break;
          // The middle label sits on the landing band, measured from the inner corner of the
          // maximum outline at point 1.
          case enPolozenieOpisu.Srodkowe:
            if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
            {
              if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
              {
                tmpOpis = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia) + "/" + string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tmpOpis = tmpOpis.Replace(",", ".");
                }

                // The anchor moves right along the band by OdstepDoPktuBazowego and up from the
                // inner edge by OdstepDoKrawWewn.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * wspSkalBazowa;

                // On the landing the text is horizontal. Lewo adds no rotation, and the other
                // setting turns it by 180 so it reads from the opposite side.
                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    g.ScaleTransform(-1, 1);
                  }
                }
                else
                {
                  g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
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
                // The single line is centred on this anchor.
                g.DrawString(tmpOpis, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
              else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
              {
                // The two lines share one anchor and the second one is then shifted along Y.
                string tekst1 = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst1 = tekst1.Replace(",", ".");
                }
                string tekst2 = string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst2 = tekst2.Replace(",", ".");
                }

                // The first line of the middle label uses the same anchor as the one-line layout.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * wspSkalBazowa;

                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    g.ScaleTransform(-1, 1);
                  }
                }
                else
                {
                  g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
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
                // The transform is restored right after this draw, so the second translate is not
                // stacked on the first.
                g.DrawString(tekst1, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }

                // tmpOpisPos is reset to the base anchor before the shift, so the gap is applied
                // only once.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * wspSkalBazowa;

                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {

                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // In the Lewo layout the text is unrotated, so the second line moves to larger
                    // Y, below the first. For example, 1.2 × 10 px gives 12 px.
                    tmpOpisPos.Y = tmpOpisPos.Y + Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                  }
                  else
                  {
                    tmpOpisPos.Y = tmpOpisPos.Y + Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // Under the 180-degree rotation the second line moves to smaller Y, which is
                    // still below the first in reading order.
                    tmpOpisPos.Y = tmpOpisPos.Y - Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(180);
                  }
                  else
                  {
                    tmpOpisPos.Y = tmpOpisPos.Y - Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(180);
                  }
                }
                // The second line uses the centred format like the first.
                g.DrawString(tekst2, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
            }
            else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
            {
              // This is half the height between the inner bottom corner and the top outline. It is
              // used as the vertical middle of the landing for the middle label.
              float tmpWysPoly = (keyPoints[1].Y - keyPoints[5].Y) / 2;

              if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
              {
                tmpOpis = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia) + "/" + string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tmpOpis = tmpOpis.Replace(",", ".");
                }

                // X follows the free-position rule. Only Y is tied to the middle of the band.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // The one-line label sits just off the middle of the band, moved by the text
                    // gap and corrected by 1.1 times the descent, with Far alignment putting the
                    // text on the upper side of the anchor.
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                  }
                  else
                  {
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // Under the 180-degree rotation the gap and descent signs are reversed, so the
                    // text stays on the same visible side of the band's middle.
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(180);
                  }
                  else
                  {
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(180);
                  }
                }
                // Far alignment puts the text above its anchor in text orientation, which matches
                // the anchor offsets above.
                formatTextOpis.LineAlignment = StringAlignment.Far;
                g.DrawString(tmpOpis, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
              else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
              {
                string tekst1 = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst1 = tekst1.Replace(",", ".");
                }
                string tekst2 = string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst2 = tekst2.Replace(",", ".");
                }

                // Both lines share this X. Only their Y offsets differ.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // The first line uses the same offset as the one-line label, so it appears on
                    // the same side of the band's middle.
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                  }
                  else
                  {
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(180);
                  }
                  else
                  {
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(180);
                  }
                }
                // The first line is set with Far alignment so it ends at its anchor.
                formatTextOpis.LineAlignment = StringAlignment.Far;
                g.DrawString(tekst1, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }

                // The second line's anchor starts again from the base X.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // The second line goes to the opposite side of the middle with a 0.8 × descent
                    // correction, slightly less than the second line in the bottom case.
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 0.8F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                  }
                  else
                  {
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 0.8F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 0.8F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(180);
                  }
                  else
                  {
                    tmpOpisPos.Y = keyPoints[1].Y - tmpWysPoly - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 0.8F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(180);
                  }
                }
                // Near alignment makes the second line start at its anchor, so the two lines face
                // each other across the band's middle.
                formatTextOpis.LineAlignment = StringAlignment.Near;
                g.DrawString(tekst2, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
            }
            break;
          // The top label sits in the second leg, measured from the inner corner of the maximum
          // outline at point 2.
          case enPolozenieOpisu.Gorne:
            if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
            {
              if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
              {
                tmpOpis = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia) + "/" + string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tmpOpis = tmpOpis.Replace(",", ".");
                }

                // The anchor moves right from the inner edge into the second leg and down from the
                // landing edge by OdstepDoPktuBazowego.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[2].X + Opis.OdstepDoKrawWewn * wspSkalBazowa;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wspSkalBazowa;

                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    g.ScaleTransform(-1, 1);
                    // The rotation choices match the bottom label, turning the text along the leg.
                    g.RotateTransform(-90);

                  }
                  else
                  {
                    g.RotateTransform(-90);
                  }
                }
                else
                {
                  g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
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
                // The single line is centred on the rotated anchor.
                g.DrawString(tmpOpis, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
              else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
              {
                // The two-line split and the separator handling are the same as in the other
                // positions.
                string tekst1 = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst1 = tekst1.Replace(",", ".");
                }
                string tekst2 = string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst2 = tekst2.Replace(",", ".");
                }

                // The first line uses the same anchor as the one-line top label.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[2].X + Opis.OdstepDoKrawWewn * wspSkalBazowa;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wspSkalBazowa;

                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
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
                  g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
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
                // The transform is restored before the second line is placed.
                g.DrawString(tekst1, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }

                // The anchor is rebuilt before the line-gap shift, so the shift is not added
                // twice.
                tmpOpisPos.X = Podglad.arrKeyPoints_MaxObrys[2].X + Opis.OdstepDoKrawWewn * wspSkalBazowa;
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wspSkalBazowa;

                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // The X shift signs match the bottom label's second line for the same rotation
                    // and mirroring.
                    tmpOpisPos.X = tmpOpisPos.X - Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(-90);
                  }
                  else
                  {
                    tmpOpisPos.X = tmpOpisPos.X + Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(-90);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.X = tmpOpisPos.X + Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(90);
                  }
                  else
                  {
                    tmpOpisPos.X = tmpOpisPos.X - Opis.Etykieta.OdstepMiedzyWierszami * WysCzcionki;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(90);
                  }
                }
                // The second line keeps the centred format.
                g.DrawString(tekst2, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
            }
            else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
            {
              if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
              {
                tmpOpis = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia) + "/" + string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tmpOpis = tmpOpis.Replace(",", ".");
                }

                // Y follows the free-position rule. X is tied to the walking line on the second
                // leg.
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // In the top position the label follows the second leg, offset from point 2 by
                    // the walking-line distance.
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(-90);
                  }
                  else
                  {
                    // The unmirrored case reverses the signs of the gap and the descent, which
                    // places the text on the same visible side after the flip of the mirrored
                    // case.
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(-90);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(90);
                  }
                  else
                  {
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(90);
                  }
                }
                // Far alignment puts the one-line text on the near side of its anchor, as in the
                // other walking-line cases.
                formatTextOpis.LineAlignment = StringAlignment.Far;
                g.DrawString(tmpOpis, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
              else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
              {
                string tekst1 = iloscStopn + "x" + string.Format(FormatStringZaokrStopnia, WysStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst1 = tekst1.Replace(",", ".");
                }
                string tekst2 = string.Format(FormatStringZaokrStopniaSzer, SzerStopnia);
                if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
                {
                  tekst2 = tekst2.Replace(",", ".");
                }

                // Both lines of the top label share this Y.
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wspSkalBazowa;
                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // The first line takes the same offsets as the one-line label.
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(-90);
                  }
                  else
                  {
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(-90);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(90);
                  }
                  else
                  {
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 1.1F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(90);
                  }
                }
                // The first line is drawn with Far alignment so it ends at the walking-line
                // offset.
                formatTextOpis.LineAlignment = StringAlignment.Far;
                g.DrawString(tekst1, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }

                // Y is set again because tmpOpisPos still holds the first line's position.
                tmpOpisPos.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wspSkalBazowa;

                if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    // The second line moves to the other side of the walking line with a 0.9 ×
                    // descent correction.
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 0.9F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(-90);
                  }
                  else
                  {
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 0.9F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(-90);
                  }
                }
                else
                {
                  if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                  {
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa - 0.9F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.ScaleTransform(-1, 1);
                    g.RotateTransform(90);
                  }
                  else
                  {
                    tmpOpisPos.X = keyPoints[2].X + LiniaBiegu.OdstepOdKrawWewn * wspSkalBazowa - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wspSkalBazowa + 0.9F * czcionkaDescent;
                    g.TranslateTransform(tmpOpisPos.X, tmpOpisPos.Y);
                    g.RotateTransform(90);
                  }
                }
                // Near alignment starts the second line at its anchor, opposite the first.
                formatTextOpis.LineAlignment = StringAlignment.Near;
                g.DrawString(tekst2, czcionkaOpis, bgrOpis, new PointF(0, 0), formatTextOpis);
                UstawUkladWspolrz(cr, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(wRys, 0);
                  g.ScaleTransform(-1, 1);
                }
              }
            }
            // The switch has no default, so any other PolozenieWgBiegu value draws no label.
            break;
        }

      }
      #endregion

      // When the stair is Lewoskretne, the Graphics object is returned to the caller with the
      // mirror transform still applied.
      return arrWymiaryRys;
    }	
    #endregion
    #endregion
	}
}
