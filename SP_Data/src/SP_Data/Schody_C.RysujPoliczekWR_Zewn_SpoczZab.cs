/*
 * Draws a scaled side view of an outer part selected by indexFragmPol into g, fitted to the
 * preview or print area, with dimension lines and, for fragment 7, a double rail line above it.
 * The direction in m_KierunekBiegu is swapped first and restored at the end, so one drawing
 * routine serves both directions through a horizontal mirror. Geometry comes from
 * RysujRozwZewnPoliczka_SpoczZab and GetDrawingSize_PoliczekWR in model units. The shared instance
 * point and rectangle lists are then converted in place to device coordinates before any drawing.
 * The chosen scale and the origin are published on Podglad for other code to use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;

using GarbeLor;
namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        #region procedury
        /// <summary>
        /// Returns the extents from GetDrawingSize_PoliczekWR, not the size actually drawn. As side
        /// effects it rewrites the instance lists liPolKrawGorna, liPolKrawDolna, liPolStopnie,
        /// liPolPodstopnie, liPol_KrawPionowa and both dimension point lists in device coordinates.
        /// It also changes the transform of g.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Zewn_SpoczZab(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] wym = new SizeF[2];
            int nspSrZaStop = ((Spocznik2D)Spoczniki[2]).LiczbaStopniPrzed;
            int nspSrZaPoSt = ((Spocznik2D)Spoczniki[2]).LiczbaStopniZa;
            int nzabieg     = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych;
            int nzabiegPoSt = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa;

            int width,height;
            // One pixel is kept free on each side. In preview mode the toolbar height is also
            // taken off the usable height.
            width = c.Width - 2;
            if ( TrybRysowania == enTrybRysowania.Print )
                height = c.Height - 2;
            else
                height = c.Height - PreviewFormToolbarHeight - 2;

            // Sets up the coordinate system before the mirror below is composed onto it. The same
            // call and mirror are repeated before each dimension pass and again at the end.
            UstawUkladWspolrz(c, g);


            #region REDUKCJA / ROZSZERZENIE
            // redukcja (lustrzane odbicie) / rozszerzenie układu współrzędnych: 
            // w celu wykorzystania identycznej procedury dla 
            // a) rysowania schodów o kierunku biegu lewym oraz prawym
            // b) rysowania wydruków (protokołów) o orientacji lewej / prawej
            enKierunekBiegu kierVal = KierunekBiegu;
            // The direction is inverted, and the original is kept in kierVal for restoring at the
            // end. For example, an original Prawoskretne becomes Lewoskretne here, so the mirror
            // below is applied. An original Lewoskretne becomes Prawoskretne, and the drawing is
            // left unmirrored.
            m_KierunekBiegu = (kierVal != enKierunekBiegu.Lewoskretne) ?  // redukcja kierunku biegu
                enKierunekBiegu.Lewoskretne :
                enKierunekBiegu.Prawoskretne;

            // Mirrors about the vertical centre of the usable width: x' = width - x. Drawing code
            // written for one direction therefore lands correctly for the other.
            if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
            {                                               // rozszerzenie układu współrz.
                g.TranslateTransform(width, 0);             //
                g.ScaleTransform(-1, 1);                    //
            }
            #endregion

            Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen penPoreczeImpos = new Pen(Podglad.KolorUzytk.Porecze);
            Pen penPoliczki = new Pen(Podglad.KolorUzytk.Policzki);

            // Runs before the scaling loops below, which read the lists in model units and convert
            // them.
            RysujRozwZewnPoliczka_SpoczZab(c, g, indexFragmPol);

            // wym[0] is the extent of the part itself. wym[1] is an extra margin in pixels that
            // the fit calculation subtracts from the available area.
            wym = GetDrawingSize_PoliczekWR();
            /////// calculate zoom /////////
            // calculate image/path's size
            float wym1X = wym[0].Width;    // wymiar x: szer schodów
            float wym1Y = wym[0].Height;   // wymiar y: wyso schodów
            // The margin is truncated to int, so fractional parts of wym[1] are dropped.
            int wym2X = (int)wym[1].Width;    // wymiar x: szer schodów // spocz
            int wym2Y = (int)wym[1].Height;   // wymiar y: wyso schodów // spocz

            float wysBalustrady = Porecze.PoreczeCollection[0].WysBalustrady;
            float odstepPionStopKrawGorna = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float wystepDolny = Policzki.PoliczkiCollection[0].WystepDolny;
            bool bPorecze_LewaIstnieje = Porecze.PoreczeCollection[0].Pokaz;
            bool bPorecze_PrawaIstnieje = Porecze.PoreczeCollection[1].Pokaz;

            // Extra headroom is reserved above the part only when the matching rail is shown:
            // fragment 6 with the right rail, or fragment 7 with the left rail. For example,
            // wysBalustrady 90 and odstepPionStopKrawGorna 5 give 85 model units of extra height.
            float wysPoreczyNadPol = 0;
            if (indexFragmPol == 6 && bPorecze_PrawaIstnieje)
                wysPoreczyNadPol = wysBalustrady - odstepPionStopKrawGorna;
            if (indexFragmPol == 7 && bPorecze_LewaIstnieje)
                wysPoreczyNadPol = wysBalustrady - odstepPionStopKrawGorna;

            float wymX = wym1X;
            // Only the height grows by the headroom; the width stays at wym[0].Width.
            float wymY = wym1Y + wysPoreczyNadPol;

            // calculating zoom
            float szer = width;		// szerokosc dlugopisu
            float wys = height;		// wysokosc dlugopisu
            // The scale in each axis is the available pixels minus the margin, divided by the
            // model extent. For example, (800 - 100) / 350 = 2.0 and (600 - 50) / 500 = 1.1, so s
            // = 1.1 fits both directions.
            float zoomX = ((float)(szer - wym2X) / (float)wymX);    // podzialka
            float zoomY = ((float)(wys - wym2Y) / (float)wymY);     // podzialka
            float s =
                (zoomX < zoomY) ? zoomX : zoomY;                // suwak (wybór mniejszej skali)
            // The user zoom is applied after the fit, and the result is then clamped to
            // MIN_S..MAX_S.
            s *= (float)ZoomFactor;     // Ctrl + mouse wheel
            s = (s < MIN_S) ? MIN_S : s;					// ogranicznenie min skali
            s = (s > MAX_S) ? MAX_S : s;					// ogranicznenie max skali
            // A print set to a fixed scale replaces s with WspSkalowania outright. That bypasses
            // the fit, the zoom and the clamp.
            if (TrybRysowania == enTrybRysowania.Print
                && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                s = WspSkalowania;
            // Publishes the final scale so other code can convert between model and screen units.
            Podglad.WspSkaliPodgladu = s;

            PointF p1;
            // Centres the whole extent, including the rail headroom, in the usable area. For
            // example, (800 - 350 * 1.1) / 2 = 207.5 px from the left.
            PointF pts = new PointF((szer - wymX * s) / 2, (wys - wymY * s) / 2);

            // Moves the origin down past the headroom, so pts is the top-left of the part itself.
            // The rail then has room above it.
            pts.Y += (wysPoreczyNadPol) * s;
            // The insertion point handed to Podglad is the device position of the model origin.
            Podglad.ptBlockInsertionPoint.X = pts.X;
            Podglad.ptBlockInsertionPoint.Y = pts.Y;

            g.ResetClip();

            // liMapaSchodow[0] is the bottom-right corner of the part, excluding the headroom.
            // Most dimension chains and closing lines below start or end there.
            List<PointF> liMapaSchodow = new List<PointF>();
            p1 = new PointF();
            p1.X = pts.X + wymX * s;
            p1.Y = pts.Y + wymY * s;
            p1.Y -= wysPoreczyNadPol * s;
            liMapaSchodow.Insert(0, p1);

            RectangleF rctPStop;
            RectangleF rctPPodStop;

            // Each list is converted in place with device = model * s + pts. After these loops,
            // every list holds pixels rather than model units.
            for (int i = 0; i < liPolKrawGorna.Count; i++)
            {
                p1 = new PointF();
                p1.X = liPolKrawGorna[i].X;
                p1.X *= s;
                p1.X += pts.X;
                p1.Y = liPolKrawGorna[i].Y;
                p1.Y *= s;
                p1.Y += pts.Y;
                liPolKrawGorna[i] = p1;
            }
            for (int i = 0; i < liPolKrawDolna.Count; i++)
            {
                p1 = new PointF();
                p1.X = liPolKrawDolna[i].X;
                p1.X *= s;
                p1.X += pts.X;
                p1.Y = liPolKrawDolna[i].Y;
                p1.Y *= s;
                p1.Y += pts.Y;
                liPolKrawDolna[i] = p1;
            }
            
            // For rectangles only the corner gets the pts offset; width and height are just
            // multiplied by s.
            for (int i = 0; i < liPolStopnie.Count; i++)
            {
                rctPStop = new RectangleF();
                rctPStop.X = liPolStopnie[i].X;
                rctPStop.X *= s;
                rctPStop.X += pts.X;
                rctPStop.Y = liPolStopnie[i].Y;
                rctPStop.Y *= s;
                rctPStop.Y += pts.Y;
                rctPStop.Width = liPolStopnie[i].Width;
                rctPStop.Width *= s;
                rctPStop.Height = liPolStopnie[i].Height;
                rctPStop.Height *= s;
                liPolStopnie[i] = rctPStop;
            }
            for (int i = 0; i < liPolPodstopnie.Count; i++)
            {
                rctPPodStop = new RectangleF();
                rctPPodStop.X = liPolPodstopnie[i].X;
                rctPPodStop.X *= s;
                rctPPodStop.X += pts.X;
                rctPPodStop.Y = liPolPodstopnie[i].Y;
                rctPPodStop.Y *= s;
                rctPPodStop.Y += pts.Y;
                rctPPodStop.Width = liPolPodstopnie[i].Width;
                rctPPodStop.Width *= s;
                rctPPodStop.Height = liPolPodstopnie[i].Height;
                rctPPodStop.Height *= s;
                liPolPodstopnie[i] = rctPPodStop;
            }

            for (int i = 0; i < liPol_KrawPionowa.Count; i++)
            {
                p1 = new PointF();
                p1.X = liPol_KrawPionowa[i].X;
                p1.X *= s;
                p1.X += pts.X;
                p1.Y = liPol_KrawPionowa[i].Y;
                p1.Y *= s;
                p1.Y += pts.Y;
                liPol_KrawPionowa[i] = p1;
            }

            // The dimension anchor points get the same transform, so they line up with the
            // outline.
            for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
            {
                p1 = new PointF();
                p1.X = liPol_DimPtsGorne[i].X;
                p1.X *= s;
                p1.X += pts.X;
                p1.Y = liPol_DimPtsGorne[i].Y;
                p1.Y *= s;
                p1.Y += pts.Y;
                liPol_DimPtsGorne[i] = p1;
            }
            for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
            {
                p1 = new PointF();
                p1.X = liPol_DimPtsDolne[i].X;
                p1.X *= s;
                p1.X += pts.X;
                p1.Y = liPol_DimPtsDolne[i].Y;
                p1.Y *= s;
                p1.Y += pts.Y;
                liPol_DimPtsDolne[i] = p1;
            }

            // When the first two lower-edge points share a Y, the one with the larger X is
            // dropped, and on equal X index 1 goes. For example, (300,200),(250,200) leaves
            // (250,200) first. This keeps a horizontal duplicate start out of the outline and
            // dimensions.
            if (liPolKrawDolna.Count > 1)
            {
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                {
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                        liPolKrawDolna.RemoveAt(0);
                    else
                        liPolKrawDolna.RemoveAt(1);
                }
            }

            // Index 0 is left and index 1 is right, per the comment. Only the left flag controls
            // whether the outline below is drawn.
            bool bPoliczki_LewyIstnieje = this.Policzki.PoliczkiCollection[0].Pokaz;   // SPDDataCollections::KIERUNEK_LEWY == 0  , SPDDataCollections::KIERUNEK_PRAWY == 1
            bool bPoliczki_PrawyIstnieje = this.Policzki.PoliczkiCollection[1].Pokaz;   // SPDDataCollections::KIERUNEK_LEWY == 0  , SPDDataCollections::KIERUNEK_PRAWY == 1

            // Left-edge point lowered from pts by the vertical offset of the upper edge.
            PointF p1PorAwLg = new PointF(pts.X, (pts.Y + odstepPionStopKrawGorna * s));
            // Bottom-edge point set back from the right corner by wystepDolny.
            PointF p2PorAwDol = new PointF(liMapaSchodow[0].X - wystepDolny * s, liMapaSchodow[0].Y);

            // Fragment 7 gets chained dimensions from the precomputed anchor lists. Every other
            // fragment gets dimensions derived from the edge polylines.
            if (indexFragmPol == 7)
            {
                // Working copies of the anchor lists for this dimension pass.
                List<PointF> li_DimPtsGorne_LiniaWymiar = new List<PointF>();
                foreach (PointF pt in liPol_DimPtsGorne)
                    li_DimPtsGorne_LiniaWymiar.Add(pt);
                List<PointF> li_DimPtsDolne_LiniaWymiar = new List<PointF>();
                foreach (PointF pt in liPol_DimPtsDolne)
                    li_DimPtsDolne_LiniaWymiar.Add(pt);

                RectangleF bBox = new RectangleF(pts.X, pts.Y, wymX * s, wymY * s);
                // Re-creates the start-of-method transform (coordinate system plus mirror if
                // needed) before cLiniaWymiarowa draws with g.
                UstawUkladWspolrz(c, g);

                #region REDUKCJA / ROZSZERZENIE
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {                                               // rozszerzenie układu współrz.
                    g.TranslateTransform(width, 0);             //
                    g.ScaleTransform(-1, 1);                    //
                }
                #endregion

                cLiniaWymiarowa liwym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                liwym.IloscMiejscPoPrzecinku = 2;
                liwym.s = s;
                liwym.PominPionowe = false;
                liwym.PominPoziome = false;
                // Overrides the 2 set above, so the consecutive-segment chains below use one
                // decimal place.
                liwym.IloscMiejscPoPrzecinku = 1;
                // Each consecutive anchor pair is dimensioned on the top side. bBox spans just
                // that pair: its corner is the later point and its size is the absolute
                // difference.
                for (int i = 1; i < li_DimPtsGorne_LiniaWymiar.Count; i++)
                {
                    bBox = new RectangleF(
                        li_DimPtsGorne_LiniaWymiar[i].X,
                        li_DimPtsGorne_LiniaWymiar[i].Y,
                        Math.Abs(li_DimPtsGorne_LiniaWymiar[i - 1].X - li_DimPtsGorne_LiniaWymiar[i].X),
                        Math.Abs(li_DimPtsGorne_LiniaWymiar[i - 1].Y - li_DimPtsGorne_LiniaWymiar[i].Y));

                    liwym.RysujWgBBox2(li_DimPtsGorne_LiniaWymiar[i], li_DimPtsGorne_LiniaWymiar[i - 1], s, bBox,
                        cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                // Same chain for the lower anchors, placed on the bottom side.
                for (int i = 1; i < li_DimPtsDolne_LiniaWymiar.Count; i++)
                {
                    bBox = new RectangleF(
                        li_DimPtsDolne_LiniaWymiar[i].X,
                        li_DimPtsDolne_LiniaWymiar[i].Y,
                        Math.Abs(li_DimPtsDolne_LiniaWymiar[i - 1].X - li_DimPtsDolne_LiniaWymiar[i].X),
                        Math.Abs(li_DimPtsDolne_LiniaWymiar[i - 1].Y - li_DimPtsDolne_LiniaWymiar[i].Y));
                    liwym.RysujWgBBox2(li_DimPtsDolne_LiniaWymiar[i], li_DimPtsDolne_LiniaWymiar[i - 1], s, bBox,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }


                bBox = new RectangleF(pts.X, pts.Y, wymX * s, wymY * s);
                // The overall dimensions that follow use two decimal places.
                liwym.IloscMiejscPoPrzecinku = 2;

                // This box leaves out the rail headroom, so it covers only the part's own height.
                bBox = new RectangleF(pts.X, pts.Y, wymX * s, (wymY - wysPoreczyNadPol) * s);
                // Inside this branch indexFragmPol is 7, so this path is taken exactly when the
                // left part is shown.
                if ((indexFragmPol == 6 && bPoliczki_PrawyIstnieje)	// rak prawy
                    ||																  // lub
                    (indexFragmPol == 7 && bPoliczki_LewyIstnieje)  // rak lewy
                )
                {
                    // prawy lub lewy rak
                    liwym.RysujWgBBox2(li_DimPtsDolne_LiniaWymiar[li_DimPtsDolne_LiniaWymiar.Count - 1], liPol_KrawPionowa[1], s, bBox,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    // The bottom chain runs through both liPol_KrawPionowa points to the corner at
                    // level 0. The next call spans from the last anchor to the corner at level 1.
                    liwym.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liwym.RysujWgBBox2(liPol_KrawPionowa[0], liMapaSchodow[0], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liwym.RysujWgBBox2(li_DimPtsDolne_LiniaWymiar[li_DimPtsDolne_LiniaWymiar.Count - 1], liMapaSchodow[0], s, bBox,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    // The full left-side height is at level 0. The inner height between the offset
                    // points is at level 1.
                    liwym.RysujWgBBox2(liMapaSchodow[0], new PointF(pts.X, pts.Y), s, bBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    liwym.RysujWgBBox2(p2PorAwDol, p1PorAwLg, s, bBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    // The rail height is dimensioned only when headroom was reserved, measuring
                    // wysBalustrady upward from p1PorAwLg.
                    if (wysPoreczyNadPol != 0)
                        liwym.RysujWgBBox2(
                            p1PorAwLg,
                            new PointF(p1PorAwLg.X, p1PorAwLg.Y - wysBalustrady * s),
                            s, bBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
                else
                {
                    // Without the left part, the bottom chain starts at p1PorAwLg instead of the
                    // last lower anchor and ends at p2PorAwDol.
                    liwym.RysujWgBBox2(p1PorAwLg, liPol_KrawPionowa[1], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liwym.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liwym.RysujWgBBox2(liPol_KrawPionowa[0], p2PorAwDol, s, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liwym.RysujWgBBox2(p1PorAwLg, p2PorAwDol, s, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    liwym.RysujWgBBox2(p2PorAwDol, p1PorAwLg, s, bBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (wysPoreczyNadPol != 0)
                        liwym.RysujWgBBox2(
                            p1PorAwLg,
                            new PointF(p1PorAwLg.X, p1PorAwLg.Y - wysBalustrady * s),
                            s, bBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
            }
            else
            {
                RectangleF bBox = new RectangleF(pts.X, pts.Y, wymX * s, wymY * s);
                // Same re-creation of the transform as in the fragment 7 branch.
                UstawUkladWspolrz(c, g);

                #region REDUKCJA / ROZSZERZENIE
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {                                               // rozszerzenie układu współrz.
                    g.TranslateTransform(width, 0);             //
                    g.ScaleTransform(-1, 1);                    //
                }
                #endregion

                cLiniaWymiarowa liwym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                liwym.IloscMiejscPoPrzecinku = 2;
                liwym.s = s;

                // Each lower-edge segment is dimensioned on the bottom side at level 0. The
                // overall spans follow at levels 1 and 2, up to the corner.
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    liwym.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                liwym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                liwym.RysujWgBBox2(liPolKrawDolna[0], liMapaSchodow[0], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                liwym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liMapaSchodow[0], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);


                // Top side: the segments of the upper edge, then spans from pts across the whole
                // edge.
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    liwym.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                liwym.RysujWgBBox2(pts, liPolKrawGorna[liPolKrawGorna.Count - 1], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                liwym.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                liwym.RysujWgBBox2(pts, liPolKrawGorna[0], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);


                // Left side: lower-edge segments again, with spans ending at pts.
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    liwym.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                liwym.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                liwym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], pts, s, bBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                liwym.RysujWgBBox2(liPolKrawDolna[0], pts, s, bBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);


                // Right side: upper-edge segments, with spans from the bottom-right corner.
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    liwym.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);

                liwym.RysujWgBBox2(liMapaSchodow[0], liPolKrawGorna[0], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                liwym.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                liwym.RysujWgBBox2(liMapaSchodow[0], liPolKrawGorna[liPolKrawGorna.Count - 1], s, bBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

                // Builds the closed outline from the corner through the upper edge, then pts, then
                // the lower edge in reverse. Each edge gets an aligned dimension and each vertex
                // an angle.
                List<PointF> li_wymiarowanyObrys = new List<PointF>();
                li_wymiarowanyObrys.Clear();
                li_wymiarowanyObrys.Add(liMapaSchodow[0]);
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                    li_wymiarowanyObrys.Add(liPolKrawGorna[i]);
                // pts is skipped when it is the last upper-edge point, so no zero-length edge
                // appears.
                if (!pts.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                    li_wymiarowanyObrys.Add(pts);

                // Reversed temporarily so the outline runs in one direction around the part. It is
                // reversed back after the angles.
                liPolKrawDolna.Reverse();
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    // The last lower point is compared with the corner after rounding to 0.1 px
                    // and dropped if they coincide. This stops float noise from making a
                    // degenerate closing edge.
                    if (i == liPolKrawDolna.Count - 1)
                    {
                        // tylko raz
                        PointF p_Ost = new PointF(
                            (float)Math.Round(liPolKrawDolna[i].X, 1),
                            (float)Math.Round(liPolKrawDolna[i].Y, 1));
                        PointF p_Ost_Inv = new PointF(
                            (float)Math.Round(liMapaSchodow[0].X, 1),
                            (float)Math.Round(liMapaSchodow[0].Y, 1));
                        if (!p_Ost.Equals(p_Ost_Inv))
                            li_wymiarowanyObrys.Add(liPolKrawDolna[i]);
                    }
                    else
                        li_wymiarowanyObrys.Add(liPolKrawDolna[i]);
                }

                // Both skip flags are turned on for the outline pass that follows the axis-side
                // dimensions above.
                liwym.PominPionowe = true;
                liwym.PominPoziome = true;


                // The last edge wraps back to the first vertex, so the outline is closed.
                for (int i = 0; i < li_wymiarowanyObrys.Count; i++)
                {
                    if (i == li_wymiarowanyObrys.Count - 1)
                        liwym.RysujDowolnie(li_wymiarowanyObrys[i], li_wymiarowanyObrys[0],
                            s, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    else
                        liwym.RysujDowolnie(li_wymiarowanyObrys[i], li_wymiarowanyObrys[i + 1],
                            s, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                }
                // Each vertex gets an angle mark from its previous and next neighbours, wrapping
                // around at both ends.
                for (int i = 0; i < li_wymiarowanyObrys.Count; i++)
                {
                    if (i == 0)
                        liwym.RysujMiareKata(li_wymiarowanyObrys[li_wymiarowanyObrys.Count - 1],
                            li_wymiarowanyObrys[i], li_wymiarowanyObrys[i + 1], false);
                    else if (i == li_wymiarowanyObrys.Count - 1)
                        liwym.RysujMiareKata(li_wymiarowanyObrys[i - 1],
                            li_wymiarowanyObrys[i], li_wymiarowanyObrys[0], false);
                    else
                        liwym.RysujMiareKata(li_wymiarowanyObrys[i - 1],
                            li_wymiarowanyObrys[i], li_wymiarowanyObrys[i + 1], false);

                }
                // Restores the lower edge order, which the drawing below and its closing lines
                // depend on.
                liPolKrawDolna.Reverse();
            }

            {
                RectangleF regionRect = new RectangleF();
                // The clip is the part box plus one pixel on each side, intersected with the
                // current clip. Lines and curves cannot spill outside it.
                regionRect.X = pts.X - 1;
                regionRect.Y = pts.Y - 1;
                regionRect.Width = wymX * s + 2;
                regionRect.Height = wymY * s + 2;
                g.SetClip(regionRect, System.Drawing.Drawing2D.CombineMode.Intersect);

                if (bPoliczki_LewyIstnieje)
                {
                    // rysowanie zewnętrznej linii - od spocznika srodkow. za 
                    if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                    {
                        if (liPolKrawGorna.Count > 1)
                            g.DrawCurve(penPoliczki, liPolKrawGorna.ToArray(), CurveTension_KrawGornaPol);
                        if (liPolKrawDolna.Count > 1)
                            g.DrawCurve(penPoliczki, liPolKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
                    }
                    else
                    {
                        for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                            g.DrawLine(penPoliczki, liPolKrawGorna[i], liPolKrawGorna[i + 1]);
                        for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                            g.DrawLine(penPoliczki, liPolKrawDolna[i], liPolKrawDolna[i + 1]);
                    }
                    // Closing lines join the corner to the first point of each edge, and pts to
                    // their last points. These close the outline into a shape.
                    g.DrawLine(penPoliczki, liMapaSchodow[0], liPolKrawDolna[0]);
                    g.DrawLine(penPoliczki, liMapaSchodow[0], liPolKrawGorna[0]);
                    if (!pts.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                        g.DrawLine(penPoliczki, pts, liPolKrawGorna[liPolKrawGorna.Count - 1]);
                    g.DrawLine(penPoliczki, pts, liPolKrawDolna[liPolKrawDolna.Count - 1]);
                }

                // Every rectangle from both lists is drawn with the pen pen, independently of the
                // part flags.
                foreach (RectangleF rct in liPolStopnie)
                    g.DrawRectangle(pen, rct.X, rct.Y, rct.Width, rct.Height);
                foreach (RectangleF rct in liPolPodstopnie)
                    g.DrawRectangle(pen, rct.X, rct.Y, rct.Width, rct.Height);

                #region tu narysuj włazy tam gdzie trzeba
                // Dashed verticals at both liPol_KrawPionowa X positions span from the bottom
                // corner up to pts.Y.
                if (indexFragmPol == 7)
                {
                    Pen penTmp = new Pen(Podglad.KolorUzytk.Stopnie);
                    penTmp.DashPattern = new float[] { 4, 4 };
                    g.DrawLine(penTmp, new PointF(liPol_KrawPionowa[0].X, liMapaSchodow[0].Y), new PointF(liPol_KrawPionowa[0].X, pts.Y));
                    g.DrawLine(penTmp, new PointF(liPol_KrawPionowa[1].X, liMapaSchodow[0].Y), new PointF(liPol_KrawPionowa[1].X, pts.Y));
                }
                #endregion

                // The clip is removed because the rail lies above pts.Y, outside the clip box.
                g.ResetClip();

                #region rysowanie poręczy
                if (indexFragmPol == 7)
                {
                    float grubUchwytu = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                    float odstepPionKrawGornaPor = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                    float wystepPozaKrawGorna = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                    float szerokoscPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                    // The final horizontal rail run is SzerokoscPlus plus WystepPozaKrawGorna,
                    // with one Szerokosc added when OstStopienNaWysKond is set. For example, 3 +
                    // 30 + 28 = 61 model units.
                    float dlugOstOdcinka = szerokoscPlus + wystepPozaKrawGorna;
                    dlugOstOdcinka = ((Bieg2D)Biegi[0]).OstStopienNaWysKond
                        ? dlugOstOdcinka + ((Bieg2D)Biegi[0]).Stopien.Szerokosc
                        : dlugOstOdcinka;

                    if (bPorecze_LewaIstnieje)
                    {
                        // The upper rail line follows the upper edge, raised by (wysBalustrady -
                        // offset) * s. One more point is then added dlugOstOdcinka * s to the left
                        // of its end.
                        List<PointF> liPoreczGorna = new List<PointF>();
                        foreach (PointF pt in liPolKrawGorna)
                            liPoreczGorna.Add(new PointF(pt.X, pt.Y - wysBalustrady * s + odstepPionKrawGornaPor * s));
                        liPoreczGorna.Add(new PointF(
                            liPoreczGorna[liPoreczGorna.Count - 1].X - dlugOstOdcinka * s,
                            liPoreczGorna[liPoreczGorna.Count - 1].Y));

                        // The second rail line is a parallel of the first at the grip thickness,
                        // on the side chosen by -1. The two are joined at both ends.
                        List<PointF> liPoreczDolna = GetPointsOfPararellLine(liPoreczGorna, grubUchwytu * s, -1);

                        for (int i = 0; i < liPoreczGorna.Count - 1; i++)
                            g.DrawLine(penPoreczeImpos, liPoreczGorna[i], liPoreczGorna[i + 1]);
                        for (int i = 0; i < liPoreczDolna.Count - 1; i++)
                            g.DrawLine(penPoreczeImpos, liPoreczDolna[i], liPoreczDolna[i + 1]);
                        g.DrawLine(penPoreczeImpos, liPoreczGorna[0], liPoreczDolna[0]);
                        g.DrawLine(penPoreczeImpos, liPoreczGorna[liPoreczGorna.Count - 1], liPoreczDolna[liPoreczDolna.Count - 1]);
                        g.DrawLine(penPoreczeImpos, liPoreczGorna[liPoreczGorna.Count - 1], liPoreczGorna[liPoreczGorna.Count - 2]);
                        g.DrawLine(penPoreczeImpos, liPoreczDolna[liPoreczDolna.Count - 1], liPoreczDolna[liPoreczDolna.Count - 2]);
                    }
                    // With no left rail, wysBalustrady becomes 0. The dashed lines below then end
                    // at pts.Y + offset * s instead of at the rail top.
                    if (!bPorecze_LewaIstnieje)
                        wysBalustrady = 0;

                    Pen penWym = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
                    penWym.DashPattern = new float[] { 4, 4 };
                    // These dashed lines reach from the bottom corner up to the rail's upper line,
                    // drawn in the dimension-line colour.
                    g.DrawLine(penWym,
                        new PointF(liPol_KrawPionowa[0].X, liMapaSchodow[0].Y),
                        new PointF(liPol_KrawPionowa[0].X, pts.Y - (wysBalustrady - odstepPionStopKrawGorna) * s));
                    g.DrawLine(penWym,
                        new PointF(liPol_KrawPionowa[1].X, liMapaSchodow[0].Y),
                        new PointF(liPol_KrawPionowa[1].X, pts.Y - (wysBalustrady - odstepPionStopKrawGorna) * s));
                }
                #endregion

                #region BEZPIECZNE MIEJSCE DO UWIDOCZNIENIA PRZYWRÓCENIA PIERWOTNEJ WARTOŚCI WŁAŚCIWOŚCI CLASS KierunekBiegu
                // Puts back the caller's direction. The transform is rebuilt for it, so g leaves
                // in the state the original direction needs: mirrored when kierVal was
                // Lewoskretne.
                m_KierunekBiegu = (enKierunekBiegu)kierVal;
                UstawUkladWspolrz(c, g);

                #region REDUKCJA / ROZSZERZENIE
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {                                               // rozszerzenie układu współrz.
                    g.TranslateTransform(width, 0);             //
                    g.ScaleTransform(-1, 1);                    //
                }
                #endregion
                #endregion
            }

            // The extents returned are those read at the start, unchanged by the scaling.
            return wym;
        }
        #endregion
    }
}
