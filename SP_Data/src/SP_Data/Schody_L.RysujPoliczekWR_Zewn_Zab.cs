/*
 * Draws the scaled, unrolled view of the outer stringer of a corner-tread L staircase for one
 * stringer fragment, with its dimension lines, angle marks, step rectangles and, for fragment 5,
 * the left handrail. The turn direction is inverted while drawing and restored at the end, and the
 * view is mirrored horizontally when that inverted direction is left-turning.
 * RysujRozwZewnPoliczka_Zab is called first, and the liPol* point and rectangle lists are then
 * converted in place from model units to screen coordinates. A scale is fitted to the drawing
 * area, and everything else is placed around a centred base point. GetDrawingSize_Rzut picks the
 * top-view size routine that matches the stair type.
 */
namespace SP_Data
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using GarbeLor;
    /// <summary>
    /// Stairs containing L schematic ith landing or corner treads
    /// </summary>
    public partial class Schody_L : Schody2D, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Draw outer stringer for cornerTreads type of stairs
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Zewn_Zab(
            Rectangle c,
            Graphics g,
            int indexFragmPol
        )
        {
            SizeF[] v_size = new SizeF[2];
            int biegN = 0,
                stpBef,
                stpInZab,
                stpAft;
            // Saved so the turn direction can be put back after it is inverted below.
            enKierunekBiegu _enKierunekBiegu = KierunekBiegu;
            stpBef = ((Zabieg2D)Zabiegi[biegN]).LiczbaStopniPrzed;
            stpInZab = ((Zabieg2D)Zabiegi[biegN]).LiczbaStopniZabiegowych;
            stpAft = ((Zabieg2D)Zabiegi[biegN]).LiczbaStopniZa;
            // Usable drawing area in pixels, with a 2 px margin. In preview mode the preview
            // toolbar's height is also taken off the vertical space.
            int _rozmiarX0 = c.Width - 2;
            int _rozmiarY0;
            if (TrybRysowania == enTrybRysowania.Print)
                _rozmiarY0 = c.Height - 2;
            else
                _rozmiarY0 = c.Height - this.PreviewFormToolbarHeight - 2;
            UstawUkladWspolrz(c, g);

            // Inverts the turn direction for the rest of this method. Every later mirroring test
            // and the dimension-line helper see the inverted value until it is restored at the
            // end.
            m_KierunekBiegu =
                KierunekBiegu != enKierunekBiegu.Lewoskretne
                 ? enKierunekBiegu.Lewoskretne
                    : enKierunekBiegu.Prawoskretne;

            // Horizontal mirror: shift by the area width, then flip X, so a left-turning drawing
            // uses the same point data as a right-turning one.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(_rozmiarX0, 0);
                g.ScaleTransform(-1, 1);
            }
            Pen penolPol = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen penolPor = new Pen(Podglad.KolorUzytk.Porecze);
            Pen penolPol_li = new Pen(Podglad.KolorUzytk.Policzki);
            // Called after the direction flip and the transform setup, and before the liPol* lists
            // are read and scaled below.
            RysujRozwZewnPoliczka_Zab(
                 c,
                 g,
                 indexFragmPol
            );
            // Element 0 holds the drawing extent in model units (spacja by h). Element 1 holds the
            // pixel margin reserved around it. The returned array is passed back to the caller
            // unchanged, because h is a local copy.
            v_size = GetDrawingSize_PoliczekWR();
            float spacja = v_size[0].Width;
            float h = v_size[0].Height;
            int POL_Width = (int)v_size[1].Width;
            int POL_Height = (int)v_size[1].Height;
            float WysBal = Porecze.PoreczeCollection[0].WysBalustrady;
            float OdstepPionowy = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float WystepDolny = Policzki.PoliczkiCollection[0].WystepDolny;
            bool balLeft = Porecze.PoreczeCollection[0].Pokaz;
            bool balRight = Porecze.PoreczeCollection[1].Pokaz;
            float WspolZmnienszenia = 0;
            // Fragment 4 with the right balustrade shown, or fragment 5 with the left one shown,
            // reserves extra height above the stringer for the railing. It equals the balustrade
            // height less the vertical gap between step and top edge. For example, 900 − 50 = 850
            // units.
            if (indexFragmPol == 4 && balRight)
                WspolZmnienszenia = (WysBal - OdstepPionowy);
            if (indexFragmPol == 5 && balLeft)
                WspolZmnienszenia = (WysBal - OdstepPionowy);
            h += WspolZmnienszenia;
            // Skala
            float zoomInner = ((_rozmiarX0 - POL_Width) / spacja);
            // Pixels per model unit that would fit the extent into the free width and into the
            // free height, after the pixel margins are taken off.
            float zoomImgHeight = ((_rozmiarY0 - POL_Height) / h);
            float s;
            // The smaller factor wins, so both directions fit. For example, an 800×600 area with
            // 100 px margins and an extent of 3500×2800 gives 0.2 and 500/2800 ≈ 0.179, so s ≈
            // 0.179. The user zoom is then applied and the result clamped to MIN_S..MAX_S.
            s = zoomInner < zoomImgHeight ? zoomInner : zoomImgHeight;
            s *= (float)this.ZoomFactor;
            if (s < MIN_S)
                s = MIN_S;
            if (s > MAX_S)
                s = MAX_S;
            // When printing in fixed-scale mode, the configured print scale replaces the fitted
            // one, including any clamping.
            if (TrybRysowania == enTrybRysowania.Print)
                if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                    s = WspSkalowania;
            Podglad.WspSkaliPodgladu = s;
            // Centres the scaled extent in the area. With the numbers above, X = (800 −
            // 3500·0.179)/2 ≈ 87.5 and Y = (600 − 2800·0.179)/2 ≈ 50.
            PointF basePoint = new PointF((_rozmiarX0 - (spacja * s)) / 2, (_rozmiarY0 - (h * s)) / 2);
            // Moves the stringer down by the scaled railing allowance, which leaves that band free
            // above it for the handrail.
            basePoint.Y += WspolZmnienszenia * s;
            Podglad.ptBlockInsertionPoint.X = basePoint.X;
            Podglad.ptBlockInsertionPoint.Y = basePoint.Y;
            g.ResetClip();
            #region Skalowanie wawymiarow w celu narysowania schodow w prawid³owej skali

            PointF v_Point;
            List<PointF> v_timePoints = new List<PointF>();
            v_Point = new PointF();
            // Opposite corner of the stringer's own box: the base point plus the scaled extent,
            // without the railing band. It is stored as v_timePoints[0] and used as the far corner
            // in all later geometry.
            v_Point.X = basePoint.X + (spacja * s);
            v_Point.Y = basePoint.Y + (h * s);
            v_Point.Y -= WspolZmnienszenia * s;
            v_timePoints.Insert(0, v_Point);
            float l_Zrow_DeltaX = basePoint.X;
            float l_Zrow_DeltaY = basePoint.Y;
            RectangleF rachl;
            // Every list below is overwritten in place with point·s + basePoint. The fields
            // therefore hold screen coordinates once this method returns.
            for (int i_zrow = 0; i_zrow < liPolKrawGorna.Count; i_zrow++)
            {
                v_Point = new PointF();
                v_Point.X = liPolKrawGorna[i_zrow].X * s;
                v_Point.X += l_Zrow_DeltaX;
                v_Point.Y = liPolKrawGorna[i_zrow].Y * s;
                v_Point.Y += l_Zrow_DeltaY;
                liPolKrawGorna[i_zrow] = v_Point;
            }
            for (int i_zrow = 0; i_zrow < liPolKrawDolna.Count; i_zrow++)
            {
                v_Point = new PointF();
                v_Point.X = liPolKrawDolna[i_zrow].X * s;
                v_Point.X += l_Zrow_DeltaX;
                v_Point.Y = liPolKrawDolna[i_zrow].Y * s;
                v_Point.Y += l_Zrow_DeltaY;
                liPolKrawDolna[i_zrow] = v_Point;
            }
            for (int i_zrow = 0; i_zrow < liPolStopnie.Count; i_zrow++)
            {

                rachl = new RectangleF();
                rachl.X = liPolStopnie[i_zrow].X * s;
                rachl.X += l_Zrow_DeltaX;
                rachl.Y = liPolStopnie[i_zrow].Y * s;
                rachl.Y += l_Zrow_DeltaY;
                rachl.Width = liPolStopnie[i_zrow].Width * s;
                rachl.Height = liPolStopnie[i_zrow].Height * s;
                liPolStopnie[i_zrow] = rachl;
            }

            for (int i_zrow = 0; i_zrow < liPolPodstopnie.Count; i_zrow++)
            {
                rachl = new RectangleF();
                rachl.X = liPolPodstopnie[i_zrow].X * s;
                rachl.X += l_Zrow_DeltaX;

                rachl.Y = liPolPodstopnie[i_zrow].Y * s;
                rachl.Y += l_Zrow_DeltaY;

                rachl.Width = liPolPodstopnie[i_zrow].Width * s;
                rachl.Height = liPolPodstopnie[i_zrow].Height * s;
                liPolPodstopnie[i_zrow] = rachl;
            }
            for (int i_zrow = 0; i_zrow < liPol_KrawPionowa.Count; i_zrow++)
            {
                v_Point = new PointF();
                v_Point.X = liPol_KrawPionowa[i_zrow].X * s;
                v_Point.X += l_Zrow_DeltaX;
                v_Point.Y = liPol_KrawPionowa[i_zrow].Y * s;
                v_Point.Y += l_Zrow_DeltaY;
                liPol_KrawPionowa[i_zrow] = v_Point;
            }
            for (int i_zrow = 0; i_zrow < liPol_DimPtsGorne.Count; i_zrow++)
            {
                v_Point = new PointF();
                v_Point.X = liPol_DimPtsGorne[i_zrow].X * s;
                v_Point.X += l_Zrow_DeltaX;
                v_Point.Y = liPol_DimPtsGorne[i_zrow].Y * s;
                v_Point.Y += l_Zrow_DeltaY;
                liPol_DimPtsGorne[i_zrow] = v_Point;
            }
            for (int i_zrow = 0; i_zrow < liPol_DimPtsDolne.Count; i_zrow++)
            {
                v_Point = new PointF();
                v_Point.X = liPol_DimPtsDolne[i_zrow].X * s;
                v_Point.X += l_Zrow_DeltaX;
                v_Point.Y = liPol_DimPtsDolne[i_zrow].Y * s;
                v_Point.Y += l_Zrow_DeltaY;
                liPol_DimPtsDolne[i_zrow] = v_Point;
            }
            // When the first two lower-edge points share a Y value, the one with the larger X is
            // dropped and only the left end of that flat run is kept. This runs on screen
            // coordinates, before any mirroring the transform applies.
            if (liPolKrawDolna.Count > 1)
            {
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                {
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                    {
                        liPolKrawDolna.RemoveAt(0);
                    }
                    else
                    {
                        liPolKrawDolna.RemoveAt(1);
                    }
                }
            }
            #endregion
            bool polLeft = Policzki.PoliczkiCollection[0].Pokaz;
            bool polRight = Policzki.PoliczkiCollection[1].Pokaz;

            // Base point moved by the scaled vertical step-to-top-edge gap. It serves as one end
            // of the stringer-height dimension.
            PointF vPolDolnyPkt = new PointF(basePoint.X, basePoint.Y + OdstepPionowy * s);

            // Far corner moved back in X by the scaled bottom overhang.
            PointF vPolGornyPkt = new PointF(v_timePoints[0].X - WystepDolny * s, v_timePoints[0].Y);

            // wymiary dla korpusu policzka zewnetrznego
            if (indexFragmPol == 5)
            {
                // Fragment 5 dimensions are drawn from copies of the upper and lower dimension
                // point lists. Only segment-wise dimensions come from them, plus the overall
                // figures built below.
                List<PointF> lisTimedimPoints_gorna = new List<PointF>();
                foreach (PointF pointF in liPol_DimPtsGorne)
                {
                    lisTimedimPoints_gorna.Add(pointF);
                }

                List<PointF> lisTimedimPoints_dolna = new List<PointF>();
                foreach (PointF pointF in liPol_DimPtsDolne)
                {
                    lisTimedimPoints_dolna.Add(pointF);
                }
                RectangleF v_BBoxKonturu = new RectangleF(basePoint.X, basePoint.Y, spacja * s, h * s);
                // Sets up the coordinate system and the mirror again, in the same way as before
                // the point data was built, before the dimension lines are drawn.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(_rozmiarX0, 0);
                    g.ScaleTransform(-1, 1);
                }
                // The later decimal-place setting of 1 applies to the segment dimensions. It is
                // switched to 2 again for the overall dimensions further down.
                cLiniaWymiarowa lw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                lw.IloscMiejscPoPrzecinku = 2;
                lw.s = s;
                lw.PominPionowe = false;
                lw.PominPoziome = false;
                lw.IloscMiejscPoPrzecinku = 1;
                // One top-edge dimension per consecutive pair of points. The box starts at the
                // later point and spans the absolute X and Y distance to the earlier one. Lists
                // with fewer than two points draw nothing here.
                for (int i_zrow = 1; i_zrow < lisTimedimPoints_gorna.Count; i_zrow++)
                {
                    v_BBoxKonturu = new RectangleF(lisTimedimPoints_gorna[i_zrow].X, lisTimedimPoints_gorna[i_zrow].Y,
                        Math.Abs(lisTimedimPoints_gorna[i_zrow - 1].X - lisTimedimPoints_gorna[i_zrow].X),
                        Math.Abs(lisTimedimPoints_gorna[i_zrow - 1].Y - lisTimedimPoints_gorna[i_zrow].Y));
                    lw.RysujWgBBox2(lisTimedimPoints_gorna[i_zrow], lisTimedimPoints_gorna[i_zrow - 1], s, v_BBoxKonturu,
                        cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                for (int i_zrow = 1; i_zrow < lisTimedimPoints_dolna.Count; i_zrow++)
                {
                    v_BBoxKonturu = new RectangleF(lisTimedimPoints_dolna[i_zrow].X, lisTimedimPoints_dolna[i_zrow].Y,
                        Math.Abs(lisTimedimPoints_dolna[i_zrow - 1].X - lisTimedimPoints_dolna[i_zrow].X),
                        Math.Abs(lisTimedimPoints_dolna[i_zrow - 1].Y - lisTimedimPoints_dolna[i_zrow].Y));
                    lw.RysujWgBBox2(lisTimedimPoints_dolna[i_zrow], lisTimedimPoints_dolna[i_zrow - 1], s, v_BBoxKonturu,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                v_BBoxKonturu = new RectangleF(basePoint.X, basePoint.Y, spacja * s, h * s);
                lw.IloscMiejscPoPrzecinku = 2;
                // The box for the overall dimensions covers the stringer only and leaves out the
                // railing band.
                v_BBoxKonturu = new RectangleF(basePoint.X, basePoint.Y, spacja * s, (h - WspolZmnienszenia) * s);
                // Here indexFragmPol is 5, so this reduces to whether the left stringer is shown.
                // Both branches read liPol_KrawPionowa[0], and the first also reads the last lower
                // dimension point, so these lists must not be empty.
                if ((indexFragmPol == 4 && polRight != false) || (indexFragmPol == 5 && polLeft != false))
                {
                    // Bottom chain: last lower dimension point to the vertical edge, and vertical
                    // edge to the far corner, both in row 0. Row 1 holds their total. The left
                    // side holds the full box height and the stringer height between the two
                    // shifted points.
                    lw.RysujWgBBox2(lisTimedimPoints_dolna[lisTimedimPoints_dolna.Count - 1], liPol_KrawPionowa[0],
                        s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liPol_KrawPionowa[0], v_timePoints[0], s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(lisTimedimPoints_dolna[lisTimedimPoints_dolna.Count - 1], v_timePoints[0], s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    lw.RysujWgBBox2(v_timePoints[0], new PointF(basePoint.X, basePoint.Y), s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    lw.RysujWgBBox2(vPolGornyPkt, vPolDolnyPkt, s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    // With a railing band, an extra left-side dimension shows the balustrade
                    // height measured from the lower height point, offset by −WysBal·s in Y.
                    if (WspolZmnienszenia != 0)
                    {
                        lw.RysujWgBBox2(vPolDolnyPkt, new PointF(vPolDolnyPkt.X, vPolDolnyPkt.Y - WysBal * s),
                            s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    }
                }
                else
                {
                    // Without a shown stringer, the bottom chain runs from the lower height point
                    // through the vertical edge to the upper height point, with the total in row
                    // 1.
                    lw.RysujWgBBox2(vPolDolnyPkt, liPol_KrawPionowa[0], s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liPol_KrawPionowa[0], vPolGornyPkt, s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(vPolDolnyPkt, vPolGornyPkt, s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    lw.RysujWgBBox2(vPolGornyPkt, vPolDolnyPkt, s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (WspolZmnienszenia != 0)
                    {
                        lw.RysujWgBBox2(vPolDolnyPkt, new PointF(vPolDolnyPkt.X, vPolDolnyPkt.Y - WysBal * s),
                            s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    }
                }
            }
            else
            {
                // All other fragments are dimensioned from the lower and upper edge polylines on
                // all four sides. The code indexes Count − 1 of both lists, so each must hold at
                // least one point.
                RectangleF v_BBoxKonturu = new RectangleF(basePoint.X, basePoint.Y, spacja * s, h * s);
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(_rozmiarX0, 0);
                    g.ScaleTransform(-1, 1);
                }
                cLiniaWymiarowa lw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                lw.IloscMiejscPoPrzecinku = 2;
                lw.s = s;
                #region Rysowanie linii wymiarowych

                // On each side, individual segments go in row 0, the span between the polyline's
                // end points in row 1, and the span to the box corner (far corner or base point)
                // in row 2.
                for (int i_zrow = 0; i_zrow < liPolKrawDolna.Count - 1; i_zrow++)
                {
                    lw.RysujWgBBox2(liPolKrawDolna[i_zrow], liPolKrawDolna[i_zrow + 1], s,
                        v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1],
                    liPolKrawDolna[0], s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                lw.RysujWgBBox2(liPolKrawDolna[0], v_timePoints[0],
                    s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1],
                    v_timePoints[0], s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);

                // The top side pairs the upper polyline with the base point.
                for (int i_zrow = 0; i_zrow < liPolKrawGorna.Count - 1; i_zrow++)
                {
                    lw.RysujWgBBox2(liPolKrawGorna[i_zrow],
                        liPolKrawGorna[i_zrow + 1], s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                lw.RysujWgBBox2(basePoint, liPolKrawGorna[liPolKrawGorna.Count - 1],
                    s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                lw.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1],
                    liPolKrawGorna[0], s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                lw.RysujWgBBox2(basePoint, liPolKrawGorna[0],
                    s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);

                // The left side repeats the lower polyline's segments, measured along the left
                // edge of the box.
                for (int i_zrow = 0; i_zrow < liPolKrawDolna.Count - 1; i_zrow++)
                {
                    lw.RysujWgBBox2(liPolKrawDolna[i_zrow],
                        liPolKrawDolna[i_zrow + 1], s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                }
                lw.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1],
                    s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1],
                    basePoint, s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                lw.RysujWgBBox2(liPolKrawDolna[0], basePoint,
                    s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

                // The right side uses the upper polyline and the far corner.
                for (int i_zrow = 0; i_zrow < liPolKrawGorna.Count - 1; i_zrow++)
                {
                    lw.RysujWgBBox2(liPolKrawGorna[i_zrow],
                        liPolKrawGorna[i_zrow + 1], s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                }
                lw.RysujWgBBox2(v_timePoints[0], liPolKrawGorna[0],
                    s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                lw.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1],
                    s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                lw.RysujWgBBox2(v_timePoints[0], liPolKrawGorna[liPolKrawGorna.Count - 1],
                    s, v_BBoxKonturu, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);
                #endregion
                #region Do ³amanej lewej i dolnej
                // Builds one closed outline for free-direction dimensions and angles: far corner,
                // the upper edge in order, the base point, then the lower edge in reverse.
                List<PointF> lisPointyDolne = new List<PointF>();
                lisPointyDolne.Clear();
                lisPointyDolne.Add(v_timePoints[0]);
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    lisPointyDolne.Add(liPolKrawGorna[i]);
                }
                // The base point is added only when it is not already the upper edge's last point.
                // A duplicate vertex would give a zero-length side and an undefined angle.
                if (!basePoint.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                {
                    lisPointyDolne.Add(basePoint);
                }

                // Reversed so the outline runs back toward the far corner. It is reversed again
                // after use, so the field keeps its original order.
                liPolKrawDolna.Reverse();
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    // The final lower point, originally the first, is skipped when it matches the
                    // far corner after rounding both to 0.1 px. The outline then has no repeated
                    // closing vertex.
                    if (i == liPolKrawDolna.Count - 1)
                    {
                        PointF pm1 = new PointF((float)Math.Round(liPolKrawDolna[i].X, 1), (float)Math.Round(liPolKrawDolna[i].Y, 1));
                        PointF pm2 = new PointF((float)Math.Round(v_timePoints[0].X, 1), (float)Math.Round(v_timePoints[0].Y, 1));
                        if (!pm1.Equals(pm2))
                        {
                            lisPointyDolne.Add(liPolKrawDolna[i]);
                        }
                    }
                    else
                    {
                        lisPointyDolne.Add(liPolKrawDolna[i]);
                    }
                }
                #endregion
                // Both flags are set before the free-direction dimensions on the outline.
                lw.PominPionowe = true;
                lw.PominPoziome = true;
                #region wymiary poziome
                // One dimension per side of the closed outline. The last vertex pairs with the
                // first to close it.
                for (int i = 0; i < lisPointyDolne.Count; i++)
                {
                    if (i == lisPointyDolne.Count - 1)
                        lw.RysujDowolnie(lisPointyDolne[i], lisPointyDolne[0], s, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    else
                        lw.RysujDowolnie(lisPointyDolne[i], lisPointyDolne[i + 1], s, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                }
                #endregion
                // An angle mark at every vertex, taken between its previous and next neighbours
                // with wrap-around. This needs at least two vertices, which the far corner plus a
                // non-empty upper edge provide.
                for (int i = 0; i < lisPointyDolne.Count; i++)
                {
                    if (i == 0)
                        lw.RysujMiareKata(lisPointyDolne[lisPointyDolne.Count - 1], lisPointyDolne[i], lisPointyDolne[i + 1], false);
                    else if (i == lisPointyDolne.Count - 1)
                        lw.RysujMiareKata(lisPointyDolne[i - 1], lisPointyDolne[i], lisPointyDolne[0], false);
                    else
                        lw.RysujMiareKata(lisPointyDolne[i - 1], lisPointyDolne[i], lisPointyDolne[i + 1], false);
                }
                liPolKrawDolna.Reverse();
            }

            // Clip to the full box, railing band included, plus 1 px on every side. Intersecting
            // keeps any clip already on the Graphics.
            RectangleF rect0 = new RectangleF();
            rect0.X = basePoint.X - 1;
            rect0.Y = basePoint.Y - 1;
            rect0.Width = spacja * s + 2;
            rect0.Height = h * s + 2;
            g.SetClip(rect0, CombineMode.Intersect);

            #region rysowanie krawêdzi i stopni

            // Draw edges
            if (polLeft)
            {

                // Curved mode draws each edge as a cardinal spline with its own tension. Straight
                // mode joins consecutive points. The Count > 1 guards cover the two-point minimum
                // that DrawCurve needs.
                if (this.TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (liPolKrawGorna.Count > 1)
                        g.DrawCurve(penolPol_li, liPolKrawGorna.ToArray(), CurveTension_KrawGornaPol);
                    if (liPolKrawDolna.Count > 1)
                        g.DrawCurve(penolPol_li, liPolKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                    for (int i_zrow = 0; i_zrow < liPolKrawGorna.Count - 1; i_zrow++)
                    {
                        g.DrawLine(penolPol_li, liPolKrawGorna[i_zrow], liPolKrawGorna[i_zrow + 1]);
                    }
                    for (int i_zrow = 0; i_zrow < liPolKrawDolna.Count - 1; i_zrow++)
                    {
                        g.DrawLine(penolPol_li, liPolKrawDolna[i_zrow], liPolKrawDolna[i_zrow + 1]);
                    }
                }
                // Closes the outline: the far corner joins the start of both edges, and the base
                // point joins their ends. The top closing line is left out when the base point
                // already is the upper edge's end point.
                g.DrawLine(penolPol_li, v_timePoints[0], liPolKrawDolna[0]);
                g.DrawLine(penolPol_li, v_timePoints[0], liPolKrawGorna[0]);
                if (!basePoint.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                {
                    g.DrawLine(penolPol_li, basePoint, liPolKrawGorna[liPolKrawGorna.Count - 1]);
                }
                g.DrawLine(penolPol_li, basePoint, liPolKrawDolna[liPolKrawDolna.Count - 1]);
            }
            // Draw steps polygons
            foreach (RectangleF rect1 in liPolStopnie)
            {
                // Tread and riser rectangles are drawn whether or not the stringer is shown.
                g.DrawRectangle(
                    penolPol,
                    rect1.X,
                    rect1.Y,
                    rect1.Width,
                    rect1.Height
                );
            }

            foreach (RectangleF rect2 in liPolPodstopnie)
            {
                g.DrawRectangle(
                    penolPol,
                    rect2.X,
                    rect2.Y,
                    rect2.Width,
                    rect2.Height
                );
            }

            // Fragment 5 gets a dashed 4-on/4-off line at the vertical edge's X, spanning from the
            // far corner's Y to the base point's Y.
            if (indexFragmPol == 5)
            {
                Pen pisak1 = new Pen(Podglad.KolorUzytk.Stopnie);
                float[] wzor1 = { 4, 4 };
                pisak1.DashPattern = wzor1;
                g.DrawLine(
                        pisak1,
                        new PointF(liPol_KrawPionowa[0].X, v_timePoints[0].Y),
                        new PointF(liPol_KrawPionowa[0].X, basePoint.Y)
                );
            }
            // Clipping is lifted before the handrail, which lies in the railing band and may reach
            // past the clip box.
            g.ResetClip();
            #endregion
            #region Rysowanie poreczy i uchwytu

            if (indexFragmPol == 5)
            {

                // Length of the horizontal run added at the end of the handrail: the tread's extra
                // width plus the overhang past the top edge, plus one full tread width when the
                // last step sits at storey height.
                float GruboscUchwytu = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                float gruboscKorpusuPoreczySchodow = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                float WystPozaKrawGorna = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                float SzerokosciPHB = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                float WystDetalZejsc = SzerokosciPHB + WystPozaKrawGorna;
                WystDetalZejsc = ((Bieg2D)Biegi[0]).OstStopienNaWysKond
                    ? (WystDetalZejsc + ((Bieg2D)Biegi[0]).Stopien.Szerokosc)
                    : WystDetalZejsc;
                if (balLeft)
                {
                    List<PointF> lisUchwyty_KrawGorna = new List<PointF>();
                    foreach (PointF pointF in liPolKrawGorna)
                    {
                        // Upper handrail outline: the upper stringer edge moved by −(WysBal −
                        // gap)·s in Y. For example, (900 − 50)·0.2 = 170 px.
                        lisUchwyty_KrawGorna.Add(new PointF(pointF.X, pointF.Y - (WysBal * s) + (gruboscKorpusuPoreczySchodow * s)));
                    }
                    // The extra end point lies at the same height, WystDetalZejsc·s further toward
                    // smaller X.
                    lisUchwyty_KrawGorna.Add(new PointF(lisUchwyty_KrawGorna[lisUchwyty_KrawGorna.Count - 1].X - (WystDetalZejsc * s),
                        lisUchwyty_KrawGorna[lisUchwyty_KrawGorna.Count - 1].Y));

                    List<PointF> lisUchwyty_KrawDolna = new List<PointF>();
                    // The second outline comes from GetPointsOfPararellLine, given the upper
                    // outline, the scaled handrail thickness and −1.
                    lisUchwyty_KrawDolna = GetPointsOfPararellLine(lisUchwyty_KrawGorna, GruboscUchwytu * s, -1);

                    // In curved mode only Count − 2 segments are splined, which leaves out the
                    // final horizontal run. Lines further down draw that run straight.
                    if (this.TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                    {
                        if (lisUchwyty_KrawGorna.Count > 1)
                            g.DrawCurve(penolPor, lisUchwyty_KrawGorna.ToArray(), 0, lisUchwyty_KrawGorna.Count - 2, CurveTension_KrawGornaPol);
                        if (lisUchwyty_KrawDolna.Count > 1)
                            g.DrawCurve(penolPor, lisUchwyty_KrawDolna.ToArray(), 0, lisUchwyty_KrawDolna.Count - 2, CurveTension_KrawDolnaPol);
                    }
                    else
                    {
                        for (int i_zrow = 0; i_zrow < lisUchwyty_KrawGorna.Count - 1; i_zrow++)
                        {
                            g.DrawLine(penolPor, lisUchwyty_KrawGorna[i_zrow], lisUchwyty_KrawGorna[i_zrow + 1]);
                        }

                        for (int i_zrow = 0; i_zrow < lisUchwyty_KrawDolna.Count - 1; i_zrow++)
                        {
                            g.DrawLine(penolPor, lisUchwyty_KrawDolna[i_zrow], lisUchwyty_KrawDolna[i_zrow + 1]);
                        }
                    }
                    // End caps join the first and the last points of the two handrail outlines.
                    g.DrawLine(penolPor, lisUchwyty_KrawGorna[0], lisUchwyty_KrawDolna[0]);
                    g.DrawLine(penolPor, lisUchwyty_KrawGorna[lisUchwyty_KrawGorna.Count - 1],
                        lisUchwyty_KrawDolna[lisUchwyty_KrawDolna.Count - 1]);

                    // Straight final run of each outline, between the added end point and the
                    // previous point.
                    g.DrawLine(penolPor, lisUchwyty_KrawGorna[lisUchwyty_KrawGorna.Count - 1],
                        lisUchwyty_KrawGorna[lisUchwyty_KrawGorna.Count - 2]);
                    g.DrawLine(penolPor, lisUchwyty_KrawDolna[lisUchwyty_KrawDolna.Count - 1],
                        lisUchwyty_KrawDolna[lisUchwyty_KrawDolna.Count - 2]);
                }

                // Without a left balustrade, the dashed line below stops at the base point moved
                // by +OdstepPionowy·s in Y, instead of at the handrail level.
                if (!balLeft)
                    WysBal = 0;

                Pen pisak2 = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
                float[] wzor2 = { 4, 4 };
                pisak2.DashPattern = wzor2;
                // Dashed line at the vertical edge from the far corner's Y to the level used for
                // the handrail. Its colour is the dimension-line colour.
                g.DrawLine(
                    pisak2,
                        new PointF(liPol_KrawPionowa[0].X, v_timePoints[0].Y),
                        new PointF(liPol_KrawPionowa[0].X, basePoint.Y - ((WysBal - OdstepPionowy) * s))
                );
            }
            #endregion

            // Restore current parameters
            m_KierunekBiegu = _enKierunekBiegu;
            // After the direction is restored, the caller's coordinate system and mirror are
            // rebuilt from the original direction.
            UstawUkladWspolrz(c, g);
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(_rozmiarX0, 0);
                g.ScaleTransform(-1, 1);
            }
            // The sizes come straight from GetDrawingSize_PoliczekWR. The railing allowance added
            // to h is not part of them.
            return v_size;
        }

        /// <summary>
        /// Return drawing size of top view for L stairs. Width in X and height in Y
        /// </summary>
        public override SizeF[] GetDrawingSize_Rzut()
        {
            // Returned as is for stair types other than the two L variants: two zero sizes.
            SizeF[] size_Rzut = new SizeF[2];
            if (TypSchodow == enTypSchodow.L_ZeSpocznikiem)
            {
                return GetDrawingSize_Rzut_L_ZeSpocznikiem();
            }
            if (TypSchodow == enTypSchodow.L_Zabiegowe)
            {
                return GetDrawingSize_Rzut_L_Zabiegowe();
            }
            return size_Rzut;
        }

    }
}
