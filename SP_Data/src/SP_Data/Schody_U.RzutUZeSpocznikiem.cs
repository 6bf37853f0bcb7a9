/*
 * Draws the plan view of a U-shaped stair with a landing and returns its overall model size and
 * the pixel margins kept around it. The main method first works out allowances for visible
 * stringers, handrails, the walking-line start point and step numbering. It then fits a scale,
 * lays out eight outline points, builds the stringer and handrail axes and contours from them, and
 * copies everything into the shared Podglad arrays. From those it derives an enlarged outline, the
 * projected area and three marker regions. It then either draws the construction once or splits it
 * along a section line through clipping, and finally places the step label. The coordinate system
 * is set up with an optional mirror before drawing, and each label call rebuilds it afterwards, so
 * every drawing call sees the same layout.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SP_Data
{
    public partial class Schody_U
    {
        /// <summary>
        /// Rysuje rzut schodów U ze spocznikiem; zwraca wymiary całkowite i marginesy.
        /// </summary>
        public SizeF[] RysujRzut_U_ZeSpocznikiem(Rectangle c, Graphics g)
        {
            // Index 0 receives the overall model size and index 1 the pixel margins; both are
            // computed before scaling and do not depend on zoom.
            SizeF[] wymiary = new SizeF[2];
            // The drawable width is the client rectangle less 2 pixels. The height is reduced the
            // same way, and on screen it also loses the preview toolbar height.
            int szerObszaru = c.Width - 2;
            int wysObszaru;
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
            {
                wysObszaru = c.Height - 2;
            }
            else
            {
                wysObszaru = c.Height - PreviewFormToolbarHeight - 2;
            }
            // The coordinate system is set, and mirrored for left-turning stairs, before any
            // coordinate is computed, so everything below is laid out as if the stair turned
            // right.
            UstawUkladRzutu_U(c, g, szerObszaru);

            // Index 0 of each collection is taken as the outer element and index 1 as the inner
            // one. Each collection needs at least two entries, and the first flight and landing
            // must really be Bieg2D and Spocznik2D, otherwise the casts throw.
            var poreczZewn = Porecze.PoreczeCollection[0];
            var poreczWewn = Porecze.PoreczeCollection[1];
            var policzekZewn = Policzki.PoliczkiCollection[0];
            var policzekWewn = Policzki.PoliczkiCollection[1];
            GarbeLor.Bieg2D bieg = (GarbeLor.Bieg2D)Biegi[0];
            GarbeLor.Spocznik2D spocznik = (GarbeLor.Spocznik2D)Spoczniki[0];

            // zapasy wokół obrysu schodów
            float zapasBoczny = WiekszyZWidocznych_U(
                poreczZewn.Pokaz, poreczZewn.Uchwyt.Grubosc / 2f - poreczZewn.OdstepOsiOdKrawLewej,
                policzekZewn.Pokaz, policzekZewn.Grubosc / 2f - policzekZewn.OdstepOsiOdKrawZewn);
            // The side allowance is how far a visible outer handrail or stringer sticks out past
            // the edge (half thickness minus axis offset, never below zero). It is added on both
            // sides of two flights and the well; for example allowance 3, flights 90 and well 20
            // give 6 + 180 + 20 = 206.
            float szerCalkowita = 2f * zapasBoczny + 2f * bieg.Szerokosc + Dusza;

            // Only visible elements count toward the bottom protrusion, and a protrusion below
            // zero becomes zero.
            float wystepDolnyPoreczy = WiekszyZWidocznych_U(
                poreczZewn.Pokaz, poreczZewn.WystepPozaKrawDolna,
                poreczWewn.Pokaz, poreczWewn.WystepPozaKrawDolna);
            float wystepDolnyPoliczkow = WiekszyZWidocznych_U(
                policzekZewn.Pokaz, policzekZewn.WystepDolny,
                policzekWewn.Pokaz, policzekWewn.WystepDolny);
            // The bottom allowance is the largest of the handrail protrusion, the stringer
            // protrusion and the radius of the walking-line start marker, so that marker always
            // fits inside the computed length.
            float wystepDolny = wystepDolnyPoreczy > wystepDolnyPoliczkow ? wystepDolnyPoreczy : wystepDolnyPoliczkow;
            float promienZaczepienia = LiniaBiegu.PunktZaczepienia.Promien;
            float zapasDolny = wystepDolny > promienZaczepienia ? wystepDolny : promienZaczepienia;

            float wystepGornyPoreczy = WiekszyZWidocznych_U(
                poreczZewn.Pokaz, poreczZewn.WystepPozaKrawGorna,
                poreczWewn.Pokaz, poreczWewn.WystepPozaKrawGorna);
            float wystepGornyPoliczkow = WiekszyZWidocznych_U(
                policzekZewn.Pokaz, policzekZewn.WystepPozaKrawGorna,
                policzekWewn.Pokaz, policzekWewn.WystepPozaKrawGorna);
            float wystepGorny = wystepGornyPoreczy > wystepGornyPoliczkow ? wystepGornyPoreczy : wystepGornyPoliczkow;
            // Step numbering adds its offset plus half its font height, but only while numbering
            // is shown; the top allowance is whichever of this and the top protrusion is larger.
            float zapasNumeracji = 0f;
            if (Opis.NumeracjaStopni.Pokaz)
            {
                zapasNumeracji = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2f;
            }
            float zapasGorny = wystepGorny > zapasNumeracji ? wystepGorny : zapasNumeracji;

            // The length on the first flight's side is the side allowance, plus one tread fewer
            // than the steps before the landing, plus the extra width, the landing width and the
            // bottom allowance; for example 3 + 7·25 + 0 + 90 + 5 = 273 for eight steps of 25.
            float dlugPrzed = zapasBoczny + (spocznik.LiczbaStopniPrzed - 1) * bieg.Stopien.Szerokosc + spocznik.SzerDodatkowaPrzed + spocznik.Szerokosc + zapasDolny;
            int liczbaStopniZa;
            // When the last step sits at floor-to-floor height every step after the landing is
            // drawn; otherwise one fewer is counted, which shortens both this length and outline
            // point 3.
            if (bieg.OstStopienNaWysKond)
            {
                liczbaStopniZa = spocznik.LiczbaStopniZa;
            }
            else
            {
                liczbaStopniZa = spocznik.LiczbaStopniZa - 1;
            }
            float szerPlus = bieg.Stopien.SzerokoscPlus;
            // The second flight adds SzerokoscPlus once on top of its whole treads, so its length
            // can differ from the first flight's length even with equal step counts.
            float dlugZa = zapasBoczny + (liczbaStopniZa * bieg.Stopien.Szerokosc + szerPlus) + spocznik.SzerDodatkowaZa + spocznik.Szerokosc + zapasGorny;
            // Both flights hang off the same landing, so the overall length is simply the longer
            // of the two sides.
            float dlugCalkowita = dlugPrzed > dlugZa ? dlugPrzed : dlugZa;

            // skala rysunku
            int marginesX = 22 * baseDimLineOffset;
            // The same pixel margin is reserved both horizontally and vertically, as 22 times
            // baseDimLineOffset.
            int marginesY = 22 * baseDimLineOffset;
            // Scale is pixels per model unit, and the smaller ratio wins so the whole outline
            // fits. For example, an 800×600 area with margins of 110, width 206 and length 273
            // gives 690/206 ≈ 3.35 and 490/273 ≈ 1.79, so 1.79 is used.
            float skalaX = (szerObszaru - marginesX) / szerCalkowita;
            float skalaY = (wysObszaru - marginesY) / dlugCalkowita;
            float skala = skalaX < skalaY ? skalaX : skalaY;
            // Zoom multiplies the fitted scale, and the result is then clamped to the range MIN_S
            // to MAX_S.
            skala *= (float)ZoomFactor;
            skala = skala < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : skala;
            skala = skala > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : skala;
            // When printing with the fixed-scale print mode, WspSkalowania replaces the scale
            // outright, skipping both the zoom and the clamp.
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print
                && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
            {
                skala = WspSkalowania;
            }
            wymiary[0] = new SizeF(szerCalkowita, dlugCalkowita);
            wymiary[1] = new SizeF(marginesX, marginesY);
            // The final scale is published to Podglad so that other code working with the same
            // preview uses it.
            Podglad.WspSkaliPodgladu = skala;

            // obrys schodów
            PointF punktWstawienia = new PointF((szerObszaru - szerCalkowita * skala) / 2f, (wysObszaru - dlugCalkowita * skala) / 2f);
            // The insertion point centres the scaled outline in the drawable area. The margins do
            // not shift it; they only shrank the scale.
            Podglad.ptBlockInsertionPoint.X = punktWstawienia.X;
            Podglad.ptBlockInsertionPoint.Y = punktWstawienia.Y;

            // The outline runs 0→7 around the U. Point 6 is the corner offset from the insertion
            // point by the side allowance, and points 5 and 6 form the landing's outer edge.
            // Points 1 and 2 bound the well, points 7 and 0 end the first flight, and points 3 and
            // 4 end the second.
            PointF[] obrys = new PointF[8];
            obrys[6] = new PointF(punktWstawienia.X + zapasBoczny * skala, punktWstawienia.Y + zapasBoczny * skala);
            // With positive sizes the first flight grows toward larger Y from the landing edge,
            // and its length includes the landing width.
            obrys[7] = new PointF(obrys[6].X,
                obrys[6].Y + (spocznik.LiczbaStopniPrzed - 1) * (bieg.Stopien.Szerokosc * skala) + spocznik.SzerDodatkowaPrzed * skala + spocznik.Szerokosc * skala);
            obrys[0] = new PointF(obrys[7].X + bieg.Szerokosc * skala, obrys[7].Y);
            // Point 1 lies one landing width from point 6. This is the edge where the well begins
            // between the two flights.
            obrys[1] = new PointF(obrys[0].X, obrys[6].Y + spocznik.Szerokosc * skala);
            obrys[2] = new PointF(obrys[1].X + Dusza * skala, obrys[1].Y);
            // The second flight is measured from point 2, which already sits past the landing.
            // Only treads, SzerokoscPlus and extra width are added here, unlike dlugZa, which also
            // counted the landing.
            obrys[3] = new PointF(obrys[2].X,
                obrys[2].Y + (liczbaStopniZa * (bieg.Stopien.Szerokosc * skala) + szerPlus * skala) + spocznik.SzerDodatkowaZa * skala);
            obrys[4] = new PointF(obrys[3].X + bieg.Szerokosc * skala, obrys[3].Y);
            obrys[5] = new PointF(obrys[4].X, obrys[6].Y);

            // osie i kontury policzków oraz poręczy
            PointF[] osiePoliczkow = OsieElementow_U(obrys,
                policzekZewn.OdstepOsiOdKrawZewn * skala, policzekZewn.WystepDolny * skala, policzekZewn.WystepPozaKrawGorna * skala,
                policzekWewn.OdstepOsiOdKrawWewn * skala, policzekWewn.WystepDolny * skala, policzekWewn.WystepPozaKrawGorna * skala);
            // Axis points 4..7 belong to the outer element and 0..3 to the inner one. The outer
            // contour is built along 7→6→5→4 and the inner along 0→1→2→3, so that contour points
            // 0..3 of both face inward: toward the treads for the outer element and into the well
            // for the inner one.
            PointF[] konturPoliczkaZewn = KonturElementu_U(osiePoliczkow[7], osiePoliczkow[6], osiePoliczkow[5], osiePoliczkow[4], policzekZewn.Grubosc / 2f * skala);
            PointF[] konturPoliczkaWewn = KonturElementu_U(osiePoliczkow[0], osiePoliczkow[1], osiePoliczkow[2], osiePoliczkow[3], policzekWewn.Grubosc / 2f * skala);

            // Handrails reuse the same axis and contour builders as stringers, but with their own
            // offsets, protrusions and grip thickness.
            PointF[] osiePoreczy = OsieElementow_U(obrys,
                poreczZewn.OdstepOsiOdKrawLewej * skala, poreczZewn.WystepPozaKrawDolna * skala, poreczZewn.WystepPozaKrawGorna * skala,
                poreczWewn.OdstepOsiOdKrawPrawej * skala, poreczWewn.WystepPozaKrawDolna * skala, poreczWewn.WystepPozaKrawGorna * skala);
            PointF[] konturPoreczyZewn = KonturElementu_U(osiePoreczy[7], osiePoreczy[6], osiePoreczy[5], osiePoreczy[4], poreczZewn.Uchwyt.Grubosc / 2f * skala);
            PointF[] konturPoreczyWewn = KonturElementu_U(osiePoreczy[0], osiePoreczy[1], osiePoreczy[2], osiePoreczy[3], poreczWewn.Uchwyt.Grubosc / 2f * skala);

            // The outline and the four contours are copied point by point into the preview's
            // existing arrays, so each array in Podglad must already hold at least eight points.
            for (int i = 0; i < 8; i++)
            {
                Podglad.arrKeyPoints[i].X = obrys[i].X;
                Podglad.arrKeyPoints[i].Y = obrys[i].Y;
                Podglad.arrKeyPoints_PoliczekZewn[i].X = konturPoliczkaZewn[i].X;
                Podglad.arrKeyPoints_PoliczekZewn[i].Y = konturPoliczkaZewn[i].Y;
                Podglad.arrKeyPoints_PoliczekWewn[i].X = konturPoliczkaWewn[i].X;
                Podglad.arrKeyPoints_PoliczekWewn[i].Y = konturPoliczkaWewn[i].Y;
                Podglad.arrKeyPoints_PoreczZewn[i].X = konturPoreczyZewn[i].X;
                Podglad.arrKeyPoints_PoreczZewn[i].Y = konturPoreczyZewn[i].Y;
                Podglad.arrKeyPoints_PoreczWewn[i].X = konturPoreczyWewn[i].X;
                Podglad.arrKeyPoints_PoreczWewn[i].Y = konturPoreczyWewn[i].Y;
            }

            // obrys maksymalny (z widocznymi policzkami i poręczami)
            PointF[] maxObrys = Podglad.arrKeyPoints_MaxObrys;
            // A hidden element is replaced by the plain outline, so it cannot push the enlarged
            // outline outward. With both inner elements hidden, points 0..3 equal the outline
            // itself.
            UstawObrysMaksWewn_U(maxObrys, obrys,
                policzekWewn.Pokaz ? konturPoliczkaWewn : obrys,
                poreczWewn.Pokaz ? konturPoreczyWewn : obrys);
            UstawObrysMaksZewn_U(maxObrys, obrys,
                policzekZewn.Pokaz ? konturPoliczkaZewn : obrys,
                poreczZewn.Pokaz ? konturPoreczyZewn : obrys);

            // maxObrysWymiar starts as a copy of the enlarged outline and then has only the Y of
            // the flight-end points 0, 3, 4 and 7 extended by the visible elements.
            PointF[] maxObrysWymiar = Podglad.arrKeyPoints_MaxObrysWymiar;
            for (int i = 0; i < 8; i++)
            {
                maxObrysWymiar[i].X = maxObrys[i].X;
                maxObrysWymiar[i].Y = maxObrys[i].Y;
            }
            // When both inner elements are visible, the larger end Y of the two wins. Otherwise
            // the single visible contour is used, and with none visible the outline Y stays.
            if (poreczWewn.Pokaz && policzekWewn.Pokaz)
            {
                maxObrysWymiar[0].Y = konturPoliczkaWewn[0].Y > konturPoreczyWewn[0].Y ? konturPoliczkaWewn[0].Y : konturPoreczyWewn[0].Y;
                maxObrysWymiar[3].Y = konturPoliczkaWewn[3].Y > konturPoreczyWewn[3].Y ? konturPoliczkaWewn[3].Y : konturPoreczyWewn[3].Y;
            }
            else if (poreczWewn.Pokaz)
            {
                maxObrysWymiar[0].Y = konturPoreczyWewn[0].Y;
                maxObrysWymiar[3].Y = konturPoreczyWewn[3].Y;
            }
            else if (policzekWewn.Pokaz)
            {
                maxObrysWymiar[0].Y = konturPoliczkaWewn[0].Y;
                maxObrysWymiar[3].Y = konturPoliczkaWewn[3].Y;
            }
            if (poreczZewn.Pokaz && policzekZewn.Pokaz)
            {
                maxObrysWymiar[4].Y = konturPoliczkaZewn[4].Y > konturPoreczyZewn[4].Y ? konturPoliczkaZewn[4].Y : konturPoreczyZewn[4].Y;
                maxObrysWymiar[7].Y = konturPoliczkaZewn[7].Y > konturPoreczyZewn[7].Y ? konturPoliczkaZewn[7].Y : konturPoreczyZewn[7].Y;
            }
            else if (poreczZewn.Pokaz)
            {
                maxObrysWymiar[4].Y = konturPoreczyZewn[4].Y;
                maxObrysWymiar[7].Y = konturPoreczyZewn[7].Y;
            }
            else if (policzekZewn.Pokaz)
            {
                maxObrysWymiar[4].Y = konturPoliczkaZewn[4].Y;
                maxObrysWymiar[7].Y = konturPoliczkaZewn[7].Y;
            }
            // Each flight's two end corners are levelled to the farther one so its end edge is
            // straight. For example, Y 500 at point 0 and 520 at point 7 become 520 for both.
            if (maxObrysWymiar[0].Y > maxObrysWymiar[7].Y)
            {
                maxObrysWymiar[7].Y = maxObrysWymiar[0].Y;
            }
            else
            {
                maxObrysWymiar[0].Y = maxObrysWymiar[7].Y;
            }
            if (maxObrysWymiar[3].Y > maxObrysWymiar[4].Y)
            {
                maxObrysWymiar[4].Y = maxObrysWymiar[3].Y;
            }
            else
            {
                maxObrysWymiar[3].Y = maxObrysWymiar[4].Y;
            }

            // pole powierzchni rzutu
            float poleBiegu1 = (maxObrysWymiar[0].X - maxObrysWymiar[7].X) / skala * ((maxObrysWymiar[7].Y - maxObrysWymiar[6].Y) / skala);
            // The area is three rectangles, all measured from the landing edge at point 6 and
            // converted back to model units. For example, 96×270 + 20×90 + 96×260 = 52680, and
            // this total divided by 10000 gives 5.268.
            float poleDuszy = (maxObrysWymiar[2].X - maxObrysWymiar[1].X) / skala * ((maxObrysWymiar[1].Y - maxObrysWymiar[6].Y) / skala);
            float poleBiegu2 = (maxObrysWymiar[4].X - maxObrysWymiar[3].X) / skala * ((maxObrysWymiar[3].Y - maxObrysWymiar[6].Y) / skala);
            PolePowierzchni = (poleBiegu1 + poleDuszy + poleBiegu2) / 10000f;

            // obszary markera linii przekroju
            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].Reset();
            // Each region path is reset before it is refilled, so repeated draws do not pile up
            // figures. The three quads cover the first flight with its landing part, the strip
            // across the well, and the second flight.
            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].AddLines(new PointF[] { maxObrys[0], maxObrys[1], maxObrys[6], maxObrys[7] });
            Podglad.arrPaths_ObszarMarkeraLPrzekr[0].CloseFigure();
            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].Reset();
            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].AddLines(new PointF[] { maxObrys[1], maxObrys[2], maxObrys[5], maxObrys[6] });
            Podglad.arrPaths_ObszarMarkeraLPrzekr[1].CloseFigure();
            Podglad.arrPaths_ObszarMarkeraLPrzekr[2].Reset();
            Podglad.arrPaths_ObszarMarkeraLPrzekr[2].AddLines(new PointF[] { maxObrys[2], maxObrys[3], maxObrys[4], maxObrys[5] });
            Podglad.arrPaths_ObszarMarkeraLPrzekr[2].CloseFigure();

            // With a section line shown the construction is drawn through clip regions; otherwise
            // it is drawn once with solid lines.
            if (LiniePrzekroju.Pokaz)
            {
                RysujZLiniaPrzekroju_U(c, g, skala, szerObszaru, wysObszaru, maxObrys,
                    obrys, osiePoliczkow, konturPoliczkaZewn, konturPoliczkaWewn, osiePoreczy, konturPoreczyZewn, konturPoreczyWewn);
            }
            else
            {
                RysujRzut_U_ZeSpocznikiem_Konstrukcja(c, g, skala, DashStyle.Solid, obrys, osiePoliczkow, konturPoliczkaZewn, konturPoliczkaWewn, osiePoreczy, konturPoreczyZewn, konturPoreczyWewn);
            }

            // The label is drawn last, after the construction, whichever of the two paths above
            // was taken.
            if (Opis.Pokaz)
            {
                RysujOpisRzutu_U(c, g, skala, szerObszaru, bieg, spocznik, obrys, maxObrys);
            }
            return wymiary;
        }

        /// <summary>
        /// Places the two parallel section lines in one of three positions and builds clip regions
        /// in pixels plus matching model-unit paths. It then draws the construction on the lower
        /// side, and on the upper side either a dotted outline, a second full copy, or nothing,
        /// depending on Typ.
        /// </summary>
        private void RysujZLiniaPrzekroju_U(Rectangle c, Graphics g, float skala, int szerObszaru, int wysObszaru, PointF[] maxObrys,
            PointF[] obrys, PointF[] osiePoliczkow, PointF[] konturPoliczkaZewn, PointF[] konturPoliczkaWewn,
            PointF[] osiePoreczy, PointF[] konturPoreczyZewn, PointF[] konturPoreczyWewn)
        {
            // These two regions are in pixels and used only for clipping here. The gp* fields
            // further down are in model units with Y negated.
            GraphicsPath obszarPonizej = new GraphicsPath();
            GraphicsPath obszarPowyzej = new GraphicsPath();
            AktualizujLiniePrzekroju();

            // lp refers to the section line's own point array, so every write below changes the
            // stored points. AktualizujLiniePrzekroju runs before these writes.
            PointF[] lp = LiniePrzekroju.arrKeyPoints;
            // Half the line spacing is kept in model units. It is multiplied by the scale wherever
            // pixel coordinates are built and used directly in model-unit paths.
            float polowa = LiniePrzekroju.OdstepMiedzyLiniami / 2f;
            // These are the drawable area's width, height and half width, expressed both in model
            // units and in pixels.
            float szerModel = szerObszaru / skala;
            float wysModel = wysObszaru / skala;
            float polSzer = szerObszaru / 2f;
            float polSzerModel = szerObszaru / 2f / skala;
            float[] mx = new float[4];
            float[] my = new float[4];
            float odstepBazowy;
            float przyrost;

            switch (LiniePrzekroju.PolozenieWgBiegu)
            {
                case GarbeLor.enPolozenieLPrzekr.Srodkowe:
                    odstepBazowy = LiniePrzekroju.OdstepPktuBazowego * skala;
                    lp[0].X = maxObrys[1].X + odstepBazowy - polowa * skala;
                    lp[0].Y = maxObrys[1].Y;
                    // The lines lean by the strip height times the tangent of the angle, with
                    // degrees converted to radians. A 90 px strip at 10° shifts the far end by
                    // about 15.9 px.
                    przyrost = (maxObrys[6].Y - maxObrys[1].Y) * (float)System.Math.Tan(LiniePrzekroju.KatLiniiWrzucie * 3.1415927f / 180f);
                    lp[1].X = lp[0].X + przyrost;
                    lp[1].Y = maxObrys[6].Y;
                    lp[2].X = lp[0].X + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                    lp[2].Y = maxObrys[1].Y;
                    lp[3].X = lp[1].X + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                    lp[3].Y = maxObrys[6].Y;
                    // This converts the four line points back to model units; Y is negated when
                    // the paths are built.
                    PrzeliczNaModel_U(lp, skala, mx, my);

                    // This builds a closed band around both lines, padded by 5 model units at
                    // their ends and sides.
                    gpWewnatrzLP.Reset();
                    gpWewnatrzLP.AddLine(mx[0] - 5f, -my[0], mx[1] - 5f, -my[1]);
                    gpWewnatrzLP.AddLine(mx[1] - 5f, -my[1], mx[1] - 5f, -(my[1] - 5f));
                    gpWewnatrzLP.AddLine(mx[1] - 5f, -(my[1] + 5f), mx[3] + 5f, -(my[3] - 5f));
                    gpWewnatrzLP.AddLine(mx[3] + 5f, -(my[3] - 5f), mx[3] + 5f, -my[3]);
                    gpWewnatrzLP.AddLine(mx[3] + 5f, -my[3], mx[2] + 5f, -my[2]);
                    gpWewnatrzLP.AddLine(mx[2] + 5f, -my[2], mx[2] + 5f, -(my[2] + 5f));
                    gpWewnatrzLP.AddLine(mx[2] + 5f, -(my[2] + 5f), mx[0] - 5f, -(my[0] + 5f));
                    gpWewnatrzLP.CloseFigure();

                    // The lower region runs from the first line to the area's left, top and bottom
                    // edges. Below the well edge it is bounded by the vertical midline between the
                    // two lines.
                    obszarPonizej.AddLines(new PointF[] {
                        lp[0],
                        lp[1],
                        new PointF(lp[1].X, 0f),
                        new PointF(0f, 0f),
                        new PointF(0f, wysObszaru),
                        new PointF(lp[0].X + polowa * skala, wysObszaru),
                        new PointF(lp[0].X + polowa * skala, lp[0].Y) });
                    obszarPonizej.CloseFigure();

                    // This is the same lower region in model units, except that its boundary
                    // follows the first line shifted by half the spacing toward the second.
                    gpPonizejLP.Reset();
                    gpPonizejLP.AddLines(new PointF[] {
                        new PointF(mx[0] + polowa, -my[0]),
                        new PointF(mx[1] + polowa, -my[1]),
                        new PointF(mx[1] + polowa, 0f),
                        new PointF(0f, 0f),
                        new PointF(0f, -wysModel),
                        new PointF(mx[0] + polowa, -wysModel) });
                    gpPonizejLP.CloseFigure();

                    obszarPowyzej.AddLines(new PointF[] {
                        lp[3],
                        lp[2],
                        new PointF(lp[2].X - polowa * skala, lp[2].Y),
                        new PointF(lp[2].X - polowa * skala, wysObszaru),
                        new PointF(szerObszaru, wysObszaru),
                        new PointF(szerObszaru, 0f),
                        new PointF(lp[3].X, 0f) });
                    obszarPowyzej.CloseFigure();

                    gpPowyzejLP.Reset();
                    gpPowyzejLP.AddLines(new PointF[] {
                        new PointF(mx[3] - polowa, -my[3]),
                        new PointF(mx[2] - polowa, -my[2]),
                        new PointF(mx[2] - polowa, -wysModel),
                        new PointF(szerModel, -wysModel),
                        new PointF(szerModel, 0f),
                        new PointF(mx[3] - polowa, 0f) });
                    gpPowyzejLP.CloseFigure();

                    LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Srodkowe);
                    LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Srodkowe);
                    break;

                case GarbeLor.enPolozenieLPrzekr.Dolne:
                    odstepBazowy = LiniePrzekroju.OdstepPktuBazowego * skala;
                    // In the lower position the lines cross the first flight from its well-side
                    // edge at point 0 to its outer edge at point 7. They straddle a point that is
                    // the base offset short of the flight end.
                    lp[0].X = maxObrys[0].X;
                    lp[0].Y = maxObrys[0].Y - odstepBazowy + polowa * skala;
                    przyrost = (maxObrys[0].X - maxObrys[7].X) * (float)System.Math.Tan(LiniePrzekroju.KatLiniiWrzucie * 3.1415927f / 180f);
                    lp[1].X = maxObrys[7].X;
                    lp[1].Y = lp[0].Y + przyrost;
                    lp[2].X = lp[0].X;
                    lp[2].Y = lp[0].Y - LiniePrzekroju.OdstepMiedzyLiniami * skala;
                    lp[3].X = lp[1].X;
                    lp[3].Y = lp[1].Y - LiniePrzekroju.OdstepMiedzyLiniami * skala;
                    // If the tilted first line would run past the flight end, the angle is
                    // replaced by the one whose tangent makes it end exactly there. Nothing is
                    // built in that case, so the local clip regions stay empty for this call.
                    if (lp[1].Y > maxObrys[0].Y)
                    {
                        // For example, a gap of 40 px to the flight end over a width of 120 px
                        // gives a tangent of 0.333.
                        float tangensGraniczny = (maxObrys[7].Y - lp[0].Y) / (maxObrys[0].X - maxObrys[7].X);
                        LiniePrzekroju.KatLiniiWrzucie = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tangensGraniczny);
                    }
                    else
                    {
                        PrzeliczNaModel_U(lp, skala, mx, my);

                        // The band here is padded by 5 model units along Y and at the outer ends.
                        gpWewnatrzLP.Reset();
                        gpWewnatrzLP.AddLine(mx[0], -(my[0] + 5f), mx[1], -(my[1] + 5f));
                        gpWewnatrzLP.AddLine(mx[1], -(my[1] + 5f), mx[1] - 5f, -(my[1] + 5f));
                        gpWewnatrzLP.AddLine(mx[1] - 5f, -(my[1] + 5f), mx[3] - 5f, -(my[3] - 5f));
                        gpWewnatrzLP.AddLine(mx[3] - 5f, -(my[3] - 5f), mx[3], -(my[3] - 5f));
                        gpWewnatrzLP.AddLine(mx[3], -(my[3] - 5f), mx[2], -(my[2] - 5f));
                        gpWewnatrzLP.AddLine(mx[2], -(my[2] - 5f), mx[2] + 5f, -(my[2] - 5f));
                        gpWewnatrzLP.AddLine(mx[2] + 5f, -(my[2] - 5f), mx[0] + 5f, -(my[0] + 5f));
                        gpWewnatrzLP.CloseFigure();

                        // The lower region is the left half of the area, from the first line down
                        // to the bottom edge.
                        obszarPonizej.AddLines(new PointF[] {
                            lp[0],
                            lp[1],
                            new PointF(0f, lp[1].Y),
                            new PointF(0f, wysObszaru),
                            new PointF(polSzer, wysObszaru),
                            new PointF(polSzer, lp[0].Y) });
                        obszarPonizej.CloseFigure();

                        gpPonizejLP.Reset();
                        gpPonizejLP.AddLines(new PointF[] {
                            new PointF(mx[0], -(my[0] - polowa)),
                            new PointF(mx[1], -(my[1] - polowa)),
                            new PointF(0f, -(my[1] - polowa)),
                            new PointF(0f, -wysModel),
                            new PointF(polSzerModel, -wysModel),
                            new PointF(polSzerModel, -(my[0] - polowa)) });
                        gpPonizejLP.CloseFigure();

                        // The upper region is everything else: the whole right half, plus the left
                        // half beyond the second line up to the top edge.
                        obszarPowyzej.AddLines(new PointF[] {
                            lp[3],
                            lp[2],
                            new PointF(polSzer, lp[2].Y),
                            new PointF(polSzer, wysObszaru),
                            new PointF(szerObszaru, wysObszaru),
                            new PointF(szerObszaru, 0f),
                            new PointF(0f, 0f),
                            new PointF(0f, lp[3].Y) });
                        obszarPowyzej.CloseFigure();

                        // These are the model-unit versions of the upper region, with the boundary
                        // moved half the spacing outward from the second line.
                        gpPowyzejLP.Reset();
                        gpPowyzejLP.AddLines(new PointF[] {
                            new PointF(mx[3], -(my[3] + polowa)),
                            new PointF(mx[2], -(my[2] + polowa)),
                            new PointF(polSzerModel, -(my[2] + polowa)),
                            new PointF(polSzerModel, -wysModel),
                            new PointF(szerModel, -wysModel),
                            new PointF(szerModel, 0f),
                            new PointF(0f, 0f),
                            new PointF(0f, -(my[3] + polowa)) });
                        gpPowyzejLP.CloseFigure();
                    }
                    LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Dolne);
                    LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Dolne);
                    break;

                case GarbeLor.enPolozenieLPrzekr.Gorne:
                    odstepBazowy = LiniePrzekroju.OdstepPktuBazowego * skala;
                    // In the upper position the lines cross the second flight from point 3 to
                    // point 4. The base offset is measured from whichever of points 2 and 3 has
                    // the smaller Y.
                    lp[0].X = maxObrys[3].X;
                    if (maxObrys[2].Y < maxObrys[3].Y)
                    {
                        lp[0].Y = maxObrys[2].Y + odstepBazowy - polowa * skala;
                    }
                    else
                    {
                        lp[0].Y = maxObrys[3].Y + odstepBazowy - polowa * skala;
                    }
                    przyrost = (maxObrys[4].X - maxObrys[3].X) * (float)System.Math.Tan(LiniePrzekroju.KatLiniiWrzucie * 3.1415927f / 180f);
                    lp[1].X = maxObrys[4].X;
                    // The first line tilts the opposite way to the lower case (minus the
                    // increment), and the second line lies one spacing toward larger Y.
                    lp[1].Y = lp[0].Y - przyrost;
                    lp[2].X = lp[0].X;
                    lp[2].Y = lp[0].Y + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                    lp[3].X = lp[1].X;
                    lp[3].Y = lp[1].Y + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                    // If the second line would run past the flight end at point 4, the negated
                    // limiting angle is stored and no regions are built for this call.
                    if (lp[3].Y > maxObrys[4].Y)
                    {
                        float tangensGraniczny = (maxObrys[4].Y - lp[2].Y) / (maxObrys[4].X - maxObrys[3].X);
                        LiniePrzekroju.KatLiniiWrzucie = -GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tangensGraniczny);
                    }
                    else
                    {
                        PrzeliczNaModel_U(lp, skala, mx, my);

                        gpWewnatrzLP.Reset();
                        gpWewnatrzLP.AddLine(mx[0], -(my[0] - 5f), mx[1], -(my[1] - 5f));
                        gpWewnatrzLP.AddLine(mx[1], -(my[1] - 5f), mx[1] + 5f, -(my[1] - 5f));
                        gpWewnatrzLP.AddLine(mx[1] + 5f, -(my[1] - 5f), mx[3] + 5f, -(my[3] + 5f));
                        gpWewnatrzLP.AddLine(mx[3] + 5f, -(my[3] + 5f), mx[3], -(my[3] + 5f));
                        gpWewnatrzLP.AddLine(mx[3], -(my[3] + 5f), mx[2], -(my[2] + 5f));
                        gpWewnatrzLP.AddLine(mx[2], -(my[2] + 5f), mx[2] - 5f, -(my[2] + 5f));
                        gpWewnatrzLP.AddLine(mx[2] - 5f, -(my[2] + 5f), mx[0] - 5f, -(my[0] - 5f));
                        gpWewnatrzLP.CloseFigure();

                        // The lower region here is the whole left half, plus the right half on the
                        // landing side of the first line up to the top edge.
                        obszarPonizej.AddLines(new PointF[] {
                            lp[0],
                            lp[1],
                            new PointF(szerObszaru, lp[1].Y),
                            new PointF(szerObszaru, 0f),
                            new PointF(0f, 0f),
                            new PointF(0f, wysObszaru),
                            new PointF(polSzer, wysObszaru),
                            new PointF(polSzer, lp[0].Y) });
                        obszarPonizej.CloseFigure();

                        gpPonizejLP.Reset();
                        gpPonizejLP.AddLines(new PointF[] {
                            new PointF(mx[0], -(my[0] + polowa)),
                            new PointF(mx[1], -(my[1] + polowa)),
                            new PointF(szerModel, -(my[1] + polowa)),
                            new PointF(szerModel, 0f),
                            new PointF(0f, 0f),
                            new PointF(0f, -wysModel),
                            new PointF(polSzerModel, -wysModel),
                            new PointF(polSzerModel, -(my[0] + polowa)) });
                        gpPonizejLP.CloseFigure();

                        // The upper region is the right half from the second line to the bottom
                        // edge.
                        obszarPowyzej.AddLines(new PointF[] {
                            lp[3],
                            lp[2],
                            new PointF(polSzer, lp[2].Y),
                            new PointF(polSzer, wysObszaru),
                            new PointF(szerObszaru, wysObszaru),
                            new PointF(szerObszaru, lp[3].Y) });
                        obszarPowyzej.CloseFigure();

                        gpPowyzejLP.Reset();
                        gpPowyzejLP.AddLines(new PointF[] {
                            new PointF(mx[3], -(my[3] - polowa)),
                            new PointF(mx[2], -(my[2] - polowa)),
                            new PointF(polSzerModel, -(my[2] - polowa)),
                            new PointF(polSzerModel, -wysModel),
                            new PointF(szerModel, -wysModel),
                            new PointF(szerModel, -(my[3] - polowa)) });
                        gpPowyzejLP.CloseFigure();
                    }
                    LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Gorne);
                    LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Gorne);
                    break;
            }

            // The first line is always drawn, and the construction is then drawn only inside the
            // lower region.
            g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
            g.SetClip(obszarPonizej);
            RysujRzut_U_ZeSpocznikiem_Konstrukcja(c, g, skala, DashStyle.Solid, obrys, osiePoliczkow, konturPoliczkaZewn, konturPoliczkaWewn, osiePoreczy, konturPoreczyZewn, konturPoreczyWewn);
            g.ResetClip();

            // For TylkoPonizej the upper side shows maxObrysWymiar as a dotted open polyline, so
            // the edge from point 7 back to 0 is not drawn. Typ values other than the two listed
            // leave the upper side empty.
            switch (LiniePrzekroju.Typ)
            {
                case GarbeLor.enTypPrzekroju.TylkoPonizej:
                    g.SetClip(obszarPowyzej);
                    GraphicsPath obrysPowyzej = new GraphicsPath();
                    obrysPowyzej.AddLines(Podglad.arrKeyPoints_MaxObrysWymiar);
                    Pen pioro = new Pen(Podglad.KolorUzytk.Stopnie);
                    pioro.DashPattern = new float[] { 1f, 5f };
                    g.DrawPath(pioro, obrysPowyzej);
                    g.ResetClip();
                    break;
                case GarbeLor.enTypPrzekroju.PowyzejPonizejTakSamo:
                    // With PowyzejPonizejTakSamo the second line is drawn too, and the
                    // construction is drawn again clipped to the upper region.
                    g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[2], LiniePrzekroju.arrKeyPoints[3]);
                    g.SetClip(obszarPowyzej);
                    RysujRzut_U_ZeSpocznikiem_Konstrukcja(c, g, skala, DashStyle.Solid, obrys, osiePoliczkow, konturPoliczkaZewn, konturPoliczkaWewn, osiePoreczy, konturPoreczyZewn, konturPoreczyWewn);
                    g.ResetClip();
                    break;
            }
        }

        /// <summary>
        /// Builds the label "steps x height / width", either as one string or as two rows. It
        /// places it at an edge or along the walking line next to the first flight, the landing or
        /// the second flight, turning each placement by the rotation setting and the stair's
        /// handedness.
        /// </summary>
        private void RysujOpisRzutu_U(Rectangle c, Graphics g, float skala, int szerObszaru,
            GarbeLor.Bieg2D bieg, GarbeLor.Spocznik2D spocznik, PointF[] obrys, PointF[] maxObrys)
        {
            int liczbaStopni = bieg.LiczbaStopni;
            float wysStopnia = bieg.Stopien.Wysokosc;
            float szerStopnia = bieg.Stopien.Szerokosc;
            // This height combines the label's font height, the scale and SkalaOdniesienia × 0.1,
            // and it sets only the spacing between two label rows; the text itself is drawn with
            // the font's own size.
            float wysCzcionki = Opis.Etykieta.WysCzcionki * skala * (Podglad.SkalaOdniesienia * 0.1f);
            Font czcionka = Opis.Etykieta.Czcionka;
            Brush pedzel = new SolidBrush(Podglad.KolorUzytk.Opis);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            // The gap below the ascent is taken from measuring "123". For example, ascent 1600 of
            // line spacing 2000 gives 0.8, so a 20 px text height leaves 4 px, which the
            // placements below use to tune the offsets.
            SizeF rozmiarTekstu = g.MeasureString("123", czcionka);
            float udzialWydluzenia = czcionka.FontFamily.GetCellAscent(czcionka.Style) / (float)czcionka.FontFamily.GetLineSpacing(czcionka.Style);
            float odstepPodstawy = (1f - udzialWydluzenia) * rozmiarTekstu.Height;

            string formatWys;
            // A setting of 0 or 1 picks that many decimals, and any other value, including
            // negatives, falls back to two.
            if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 0)
            {
                formatWys = "{0:F0}";
            }
            else if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 1)
            {
                formatWys = "{0:F1}";
            }
            else
            {
                formatWys = "{0:F2}";
            }
            string formatSzer;
            if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 0)
            {
                formatSzer = "{0:F0}";
            }
            else if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 1)
            {
                formatSzer = "{0:F1}";
            }
            else
            {
                formatSzer = "{0:F2}";
            }

            // Numbers are formatted with the current culture. For example, 16 steps of 17.5 by 28
            // read "16x17,5/28" under a comma culture.
            string tekst = liczbaStopni + "x" + string.Format(formatWys, wysStopnia) + "/" + string.Format(formatSzer, szerStopnia);
            string wierszWys = liczbaStopni + "x" + string.Format(formatWys, wysStopnia);
            string wierszSzer = string.Format(formatSzer, szerStopnia);
            // Only the Kropka setting touches the text: it turns commas into dots, so "16x17,5/28"
            // becomes "16x17.5/28". Any other setting keeps the culture's output.
            if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
            {
                tekst = tekst.Replace(",", ".");
                wierszWys = wierszWys.Replace(",", ".");
                wierszSzer = wierszSzer.Replace(",", ".");
            }

            // The whole drawing is mirrored for left-turning stairs, so the label offsets compare
            // rotation with handedness to keep the second row on the intended side.
            bool lewy = KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne;
            bool obrotStandardowy = Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Normalnie;
            bool jedenWiersz = Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.JedenWiersz;
            bool dwaWiersze = Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.DwaWiersze;
            // The edge placements are chosen by the Dowolne position, and the walking-line
            // placements by WgLiniiBiegu.
            bool wgKrawedzi = Opis.Etykieta.PolozenieTekstu == GarbeLor.enPolozenieTekstu.Dowolne;
            bool wgLiniiBiegu = Opis.Etykieta.PolozenieTekstu == GarbeLor.enPolozenieTekstu.WgLiniiBiegu;
            float odstepWierszy = Opis.Etykieta.OdstepMiedzyWierszami * wysCzcionki;
            float odstepTekstu = Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala;
            // Both of these distances are converted to pixels here, and odstepWierszy above
            // already is; the remaining offsets are scaled at their point of use.
            float odstepLiniiBiegu = LiniaBiegu.OdstepOdKrawWewn * skala;
            // Each branch assigns kat before drawing. A branch whose layout is neither one row nor
            // two draws nothing.
            PointF punkt = new PointF(0f, 0f);
            float kat;

            switch (Opis.PolozenieWgBiegu)
            {
                case GarbeLor.enPolozenieOpisu.Dolne:
                    if (wgKrawedzi)
                    {
                        kat = obrotStandardowy ? -90f : 90f;
                        // At the bottom edge the text stands rotated ±90°, moved inward from point
                        // 0 by the edge offset and toward the landing by the base-point offset.
                        punkt.X = maxObrys[0].X - Opis.OdstepDoKrawWewn * skala;
                        punkt.Y = maxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                        if (jedenWiersz)
                        {
                            RysujTekstRzutu_U(c, g, szerObszaru, tekst, czcionka, pedzel, format, punkt, kat);
                        }
                        else if (dwaWiersze)
                        {
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszWys, czcionka, pedzel, format, punkt, kat);
                            // The second row steps sideways by one row spacing, and its direction
                            // flips with rotation and handedness.
                            if (obrotStandardowy == lewy)
                            {
                                punkt.X = punkt.X - odstepWierszy;
                            }
                            else
                            {
                                punkt.X = punkt.X + odstepWierszy;
                            }
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszSzer, czcionka, pedzel, format, punkt, kat);
                        }
                    }
                    else if (wgLiniiBiegu)
                    {
                        // When the text is upright, its centre is placed over the middle of the
                        // well.
                        float srodekDuszy = obrys[1].X + (obrys[2].X - obrys[1].X) / 2f;
                        if (jedenWiersz)
                        {
                            if (obrotStandardowy)
                            {
                                punkt.X = srodekDuszy;
                                // One upright row sits a quarter of the landing width from the
                                // well edge, toward the landing.
                                punkt.Y = obrys[1].Y - spocznik.Szerokosc / 4f * skala;
                                kat = 0f;
                            }
                            else
                            {
                                punkt.Y = maxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                                if (lewy)
                                {
                                    // A rotated row sits next to the walking line, which lies a
                                    // fixed distance in from point 0. It is moved by the text
                                    // offset, with 1.1 baseline gaps of correction.
                                    punkt.X = obrys[0].X - odstepLiniiBiegu - odstepTekstu + 1.1f * odstepPodstawy;
                                }
                                else
                                {
                                    punkt.X = obrys[0].X - odstepLiniiBiegu + odstepTekstu - 1.1f * odstepPodstawy;
                                }
                                kat = 90f;
                            }
                            RysujTekstRzutu_U(c, g, szerObszaru, tekst, czcionka, pedzel, format, punkt, kat);
                        }
                        else if (dwaWiersze)
                        {
                            // Two rows straddle the middle of the landing. The first is aligned
                            // Far so it ends at its point, and the second Near so it starts at its
                            // point; the corrections are 1.1 and 0.9 baseline gaps.
                            float srodekSpocznika = obrys[1].Y - (obrys[1].Y - obrys[6].Y) / 2f;
                            if (obrotStandardowy)
                            {
                                punkt.X = srodekDuszy;
                                punkt.Y = srodekSpocznika - odstepTekstu + 1.1f * odstepPodstawy;
                                kat = 0f;
                            }
                            else
                            {
                                punkt.Y = maxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                                if (lewy)
                                {
                                    punkt.X = obrys[0].X - odstepLiniiBiegu - odstepTekstu + 1.1f * odstepPodstawy;
                                }
                                else
                                {
                                    punkt.X = obrys[0].X - odstepLiniiBiegu + odstepTekstu - 1.1f * odstepPodstawy;
                                }
                                kat = 90f;
                            }
                            // The alignment is changed on the shared format, so each later draw
                            // must set it again before use.
                            format.LineAlignment = StringAlignment.Far;
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszWys, czcionka, pedzel, format, punkt, kat);

                            if (obrotStandardowy)
                            {
                                punkt.X = srodekDuszy;
                                punkt.Y = srodekSpocznika + odstepTekstu - 0.9f * odstepPodstawy;
                            }
                            else
                            {
                                punkt.Y = maxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
                                if (lewy)
                                {
                                    punkt.X = obrys[0].X - odstepLiniiBiegu + odstepTekstu - 0.9f * odstepPodstawy;
                                }
                                else
                                {
                                    punkt.X = obrys[0].X - odstepLiniiBiegu - odstepTekstu + 0.9f * odstepPodstawy;
                                }
                            }
                            format.LineAlignment = StringAlignment.Near;
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszSzer, czcionka, pedzel, format, punkt, kat);
                        }
                    }
                    break;

                case GarbeLor.enPolozenieOpisu.Srodkowe:
                    if (wgKrawedzi)
                    {
                        // Next to the landing the text stays horizontal, at 0° or 180°, starting
                        // from point 1 and offset along the well edge.
                        kat = obrotStandardowy ? 0f : 180f;
                        punkt.X = maxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                        punkt.Y = maxObrys[1].Y - Opis.OdstepDoKrawWewn * skala;
                        if (jedenWiersz)
                        {
                            RysujTekstRzutu_U(c, g, szerObszaru, tekst, czcionka, pedzel, format, punkt, kat);
                        }
                        else if (dwaWiersze)
                        {
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszWys, czcionka, pedzel, format, punkt, kat);
                            // The second row moves by one row spacing, downward when upright and
                            // upward when turned 180°.
                            if (obrotStandardowy)
                            {
                                punkt.Y = punkt.Y + odstepWierszy;
                            }
                            else
                            {
                                punkt.Y = punkt.Y - odstepWierszy;
                            }
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszSzer, czcionka, pedzel, format, punkt, kat);
                        }
                    }
                    else if (wgLiniiBiegu)
                    {
                        // Half the landing depth comes from points 1 and 5. Both rows are centred
                        // on that line, with corrections of 1.1 and 0.8 baseline gaps.
                        float polowaSpocznika = (obrys[1].Y - obrys[5].Y) / 2f;
                        // Leaving early skips drawing when the layout is neither one row nor two.
                        if (!jedenWiersz && !dwaWiersze)
                        {
                            break;
                        }
                        punkt.X = maxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                        if (obrotStandardowy)
                        {
                            punkt.Y = obrys[1].Y - polowaSpocznika - odstepTekstu + 1.1f * odstepPodstawy;
                            kat = 0f;
                        }
                        else
                        {
                            punkt.Y = obrys[1].Y - polowaSpocznika + odstepTekstu - 1.1f * odstepPodstawy;
                            kat = 180f;
                        }
                        format.LineAlignment = StringAlignment.Far;
                        if (jedenWiersz)
                        {
                            RysujTekstRzutu_U(c, g, szerObszaru, tekst, czcionka, pedzel, format, punkt, kat);
                        }
                        else
                        {
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszWys, czcionka, pedzel, format, punkt, kat);
                            if (obrotStandardowy)
                            {
                                punkt.Y = obrys[1].Y - polowaSpocznika + odstepTekstu - 0.8f * odstepPodstawy;
                            }
                            else
                            {
                                punkt.Y = obrys[1].Y - polowaSpocznika - odstepTekstu + 0.8f * odstepPodstawy;
                            }
                            format.LineAlignment = StringAlignment.Near;
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszSzer, czcionka, pedzel, format, punkt, kat);
                        }
                    }
                    break;

                case GarbeLor.enPolozenieOpisu.Gorne:
                    if (wgKrawedzi)
                    {
                        // At the second flight the text again stands at ±90°, placed from point 2
                        // and moved outward by the edge offset.
                        kat = obrotStandardowy ? -90f : 90f;
                        punkt.X = maxObrys[2].X + Opis.OdstepDoKrawWewn * skala;
                        punkt.Y = maxObrys[2].Y + Opis.OdstepDoPktuBazowego * skala;
                        if (jedenWiersz)
                        {
                            RysujTekstRzutu_U(c, g, szerObszaru, tekst, czcionka, pedzel, format, punkt, kat);
                        }
                        else if (dwaWiersze)
                        {
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszWys, czcionka, pedzel, format, punkt, kat);
                            if (obrotStandardowy == lewy)
                            {
                                punkt.X = punkt.X - odstepWierszy;
                            }
                            else
                            {
                                punkt.X = punkt.X + odstepWierszy;
                            }
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszSzer, czcionka, pedzel, format, punkt, kat);
                        }
                    }
                    else if (wgLiniiBiegu)
                    {
                        if (!jedenWiersz && !dwaWiersze)
                        {
                            break;
                        }
                        // Along the walking line the rows sit either side of a line a fixed
                        // distance out from point 2. The first is aligned Far and the second Near,
                        // so they stand back to back across that line.
                        kat = obrotStandardowy ? -90f : 90f;
                        punkt.Y = maxObrys[2].Y + Opis.OdstepDoPktuBazowego * skala;
                        if (obrotStandardowy == lewy)
                        {
                            punkt.X = obrys[2].X + odstepLiniiBiegu + odstepTekstu - 1.1f * odstepPodstawy;
                        }
                        else
                        {
                            punkt.X = obrys[2].X + odstepLiniiBiegu - odstepTekstu + 1.1f * odstepPodstawy;
                        }
                        format.LineAlignment = StringAlignment.Far;
                        if (jedenWiersz)
                        {
                            RysujTekstRzutu_U(c, g, szerObszaru, tekst, czcionka, pedzel, format, punkt, kat);
                        }
                        else
                        {
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszWys, czcionka, pedzel, format, punkt, kat);
                            if (obrotStandardowy == lewy)
                            {
                                punkt.X = obrys[2].X + odstepLiniiBiegu - odstepTekstu + 0.9f * odstepPodstawy;
                            }
                            else
                            {
                                punkt.X = obrys[2].X + odstepLiniiBiegu + odstepTekstu - 0.9f * odstepPodstawy;
                            }
                            format.LineAlignment = StringAlignment.Near;
                            RysujTekstRzutu_U(c, g, szerObszaru, wierszSzer, czcionka, pedzel, format, punkt, kat);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Ustawia układ współrzędnych rzutu, z odbiciem dla lewego kierunku biegu.
        /// </summary>
        private void UstawUkladRzutu_U(Rectangle c, Graphics g, int szerObszaru)
        {
            // For left-turning stairs, translating by the width and then scaling X by −1 maps x to
            // width − x. For example, x = 100 in an 800 px area lands at 700, so the mirrored plan
            // still fills the same area.
            UstawUkladWspolrz(c, g);
            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(szerObszaru, 0f);
                g.ScaleTransform(-1f, 1f);
            }
        }

        /// <summary>
        /// Rysuje tekst w danym punkcie i kącie, po czym przywraca układ rzutu.
        /// </summary>
        private void RysujTekstRzutu_U(Rectangle c, Graphics g, int szerObszaru, string tekst, Font czcionka, Brush pedzel, StringFormat format, PointF punkt, float kat)
        {
            // The origin moves to the label point, and the mirror is undone locally so the text
            // does not read backwards on left-turning stairs.
            g.TranslateTransform(punkt.X, punkt.Y);
            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                g.ScaleTransform(-1f, 1f);
            }
            // A zero angle skips the rotation call.
            if (kat != 0f)
            {
                g.RotateTransform(kat);
            }
            // The text is drawn at the local origin, so the format's alignment decides which side
            // of the point it extends to.
            g.DrawString(tekst, czcionka, pedzel, new PointF(0f, 0f), format);
            // The projection layout is rebuilt here, so the translation, mirror and rotation
            // applied above do not carry over into the next drawing call.
            UstawUkladRzutu_U(c, g, szerObszaru);
        }

        /// <summary>
        /// Większa z wartości widocznych elementów, nie mniejsza od zera.
        /// </summary>
        private static float WiekszyZWidocznych_U(bool pokazA, float a, bool pokazB, float b)
        {
            // Visibility comes first: a hidden value never takes part in the comparison.
            float wynik;
            if (pokazA && pokazB)
            {
                wynik = a > b ? a : b;
            }
            else if (pokazA)
            {
                wynik = a;
            }
            else if (pokazB)
            {
                wynik = b;
            }
            else
            {
                // With both elements hidden the result is zero.
                return 0f;
            }
            // Negative results become zero. For example, both shown with −2 and 1.5 gives 1.5, but
            // only −2 shown gives 0.
            return wynik > 0f ? wynik : 0f;
        }

        /// <summary>
        /// Osie elementu zewnętrznego (punkty 4..7) i wewnętrznego (punkty 0..3) wzdłuż obrysu.
        /// </summary>
        private static PointF[] OsieElementow_U(PointF[] obrys,
            float odstepZewn, float wystepDolnyZewn, float wystepGornyZewn,
            float odstepWewn, float wystepDolnyWewn, float wystepGornyWewn)
        {
            // Both axes follow the outline, offset inward by their own distance. With positive
            // sizes, their two open ends are extended away from the landing by the bottom and top
            // protrusions.
            PointF[] osie = new PointF[8];
            // The outer axis starts at the first flight's outer edge and moves toward the treads
            // by the offset.
            osie[7].X = obrys[7].X + odstepZewn;
            osie[7].Y = obrys[7].Y + wystepDolnyZewn;
            osie[6].X = osie[7].X;
            osie[6].Y = obrys[6].Y + odstepZewn;
            osie[5].X = obrys[5].X - odstepZewn;
            osie[5].Y = osie[6].Y;
            osie[4].X = osie[5].X;
            osie[4].Y = obrys[4].Y + wystepGornyZewn;
            // The inner axis starts at the first flight's well-side edge and moves the other way.
            // It runs along the well edge at point 1 and returns down the second flight.
            osie[0].X = obrys[0].X - odstepWewn;
            osie[0].Y = obrys[0].Y + wystepDolnyWewn;
            osie[1].X = osie[0].X;
            osie[1].Y = obrys[1].Y - odstepWewn;
            osie[2].X = obrys[2].X + odstepWewn;
            osie[2].Y = osie[1].Y;
            osie[3].X = osie[2].X;
            osie[3].Y = obrys[3].Y + wystepGornyWewn;
            return osie;
        }

        /// <summary>
        /// Kontur elementu o danej połowie grubości wokół osi poprowadzonej przez cztery punkty.
        /// </summary>
        private static PointF[] KonturElementu_U(PointF poczatek, PointF naroznik1, PointF naroznik2, PointF koniec, float polGrubosci)
        {
            // The contour is a closed ring of eight points, offset by half the thickness on each
            // side of the axis. Only the X of the start and second corner and the Y of the first
            // corner and end are read, so the axis must run in straight horizontal and vertical
            // legs.
            PointF[] kontur = new PointF[8];
            // Points 0..3 lie on the +X side of the first leg, the +Y side of the corner row and
            // the −X side of the second leg. Points 4..7 mirror them on the other side.
            kontur[0].X = poczatek.X + polGrubosci;
            kontur[0].Y = poczatek.Y;
            kontur[7].X = poczatek.X - polGrubosci;
            kontur[7].Y = poczatek.Y;
            kontur[1].X = kontur[0].X;
            kontur[1].Y = naroznik1.Y + polGrubosci;
            kontur[6].X = kontur[7].X;
            kontur[6].Y = naroznik1.Y - polGrubosci;
            // For a 10 px thickness, the inner leg is drawn 5 px either side of the second axis
            // leg.
            kontur[2].X = naroznik2.X - polGrubosci;
            kontur[2].Y = kontur[1].Y;
            kontur[5].X = naroznik2.X + polGrubosci;
            kontur[5].Y = kontur[6].Y;
            kontur[3].X = kontur[2].X;
            kontur[3].Y = koniec.Y;
            kontur[4].X = kontur[5].X;
            kontur[4].Y = kontur[3].Y;
            return kontur;
        }

        /// <summary>
        /// The inner side of the enlarged outline is pushed into the well by whichever element
        /// reaches farthest there: larger X at point 0, larger Y at point 1, smaller X at point 2.
        /// The end Y values stay from the outline.
        /// </summary>
        private static void UstawObrysMaksWewn_U(PointF[] cel, PointF[] obrys, PointF[] a, PointF[] b)
        {
            cel[0].X = a[0].X > b[0].X ? a[0].X : b[0].X;
            cel[0].Y = obrys[0].Y;
            cel[1].X = cel[0].X;
            cel[1].Y = a[1].Y > b[1].Y ? a[1].Y : b[1].Y;
            cel[2].X = a[2].X < b[2].X ? a[2].X : b[2].X;
            cel[2].Y = cel[1].Y;
            cel[3].X = cel[2].X;
            cel[3].Y = obrys[3].Y;
        }

        /// <summary>
        /// The outer side is pushed outward in the same way: larger X at point 4, smaller Y at
        /// point 5 and smaller X at point 6. Only the Y values at points 4 and 7 come from the
        /// outline.
        /// </summary>
        private static void UstawObrysMaksZewn_U(PointF[] cel, PointF[] obrys, PointF[] a, PointF[] b)
        {
            cel[4].X = a[4].X > b[4].X ? a[4].X : b[4].X;
            cel[4].Y = obrys[4].Y;
            cel[5].X = cel[4].X;
            cel[5].Y = a[5].Y < b[5].Y ? a[5].Y : b[5].Y;
            cel[6].X = a[6].X < b[6].X ? a[6].X : b[6].X;
            cel[6].Y = cel[5].Y;
            cel[7].X = cel[6].X;
            cel[7].Y = obrys[7].Y;
        }

        /// <summary>
        /// Only the first four points are converted, each divided by the scale; negating Y is left
        /// to the callers. The scale must be non-zero.
        /// </summary>
        private static void PrzeliczNaModel_U(PointF[] punkty, float skala, float[] x, float[] y)
        {
            for (int i = 0; i < 4; i++)
            {
                x[i] = punkty[i].X / skala;
                y[i] = punkty[i].Y / skala;
            }
        }
    }
}
