/*
 * Draws a scaled view of a stringer section into a control rectangle, then returns the model and
 * margin sizes it used. RysujPoliczekWR_Zewn_Spocz first reads the field lists liPol* and converts
 * them in place from model units to screen points. It fits a scale to the available area, draws
 * dimension lines, and then draws the outline, the step rectangles and, for fragment 5, a handrail
 * band. The method temporarily swaps m_KierunekBiegu and applies a horizontal mirror for the
 * Lewoskretne direction, and it restores both at the end. GetDrawingSize_RozwZewnPoliczka_Zab
 * computes the model length and height of the winder variant from the flight and winder data, plus
 * a fixed pixel margin for its dimension lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace SP_Data
{
    public partial class Schody_L : GarbeLor.Schody2D, ISerializable
    {
        /// <summary>
        /// Returns rv as produced by GetDrawingSize_PoliczekWR: rv[0] is the model size (length,
        /// height) and rv[1] is the unscaled pixel margin kept for dimension lines. indexFragmPol
        /// selects the case: 4 and 5 reserve height for a handrail, and 5 also switches to the
        /// dimension-point layout, the dashed vertical line and the handrail drawing.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Zewn_Spocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] rv = new SizeF[2];
            // Both sizes are reduced by 2 px for the border. Outside print mode the preview
            // toolbar height is also taken off the height.
            int w = c.Width - 2;
            int h;
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print) h = c.Height - 2; else h = c.Height - PreviewFormToolbarHeight - 2;

            UstawUkladWspolrz(c, g);

            // The current direction is saved in krBiegu and m_KierunekBiegu is flipped to the
            // opposite value until the end of the method. Every KierunekBiegu check and each
            // cLiniaWymiarowa constructed below therefore sees the value as it stands after this
            // swap.
            GarbeLor.enKierunekBiegu krBiegu = KierunekBiegu;
            m_KierunekBiegu = KierunekBiegu == GarbeLor.enKierunekBiegu.Prawoskretne ? GarbeLor.enKierunekBiegu.Lewoskretne : GarbeLor.enKierunekBiegu.Prawoskretne;
            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                // Mirrors horizontally across the drawable width, so x maps to w - x. For example,
                // with w = 500 a point at x = 100 is drawn at 400.
                g.TranslateTransform(w, 0);
                g.ScaleTransform(-1f, 1f);
            }

            Pen penStopien = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen penNoski = new Pen(Podglad.KolorUzytk.Porecze);
            Pen penPolePoliczka = new Pen(Podglad.KolorUzytk.Policzki);

            // The liPol* lists are scaled below only after this call and
            // GetDrawingSize_PoliczekWR, so these two calls must stay ahead of the conversion
            // loops.
            RysujRozwZewnPoliczka_Spocz(c, g, indexFragmPol);
            rv = GetDrawingSize_PoliczekWR();

            RectangleF rGab;
            GarbeLor.cLiniaWymiarowa liniaW;

            float wym_RzBud_Dl_Brutto = rv[0].Width;
            float wym_RzBud_Wys_Brutto = rv[0].Height;
            // Margins come from rv[1] in pixels, and skala is not applied to them. Only rv[0] is
            // in model units.
            int wym_RzWyk_Dl = (int)rv[1].Width; //nie skalowany (tzn. wymiar w pikselach)
            int wym_RzWyk_Wys = (int)rv[1].Height; //nie skalowany (tzn. wymiar w pikselach)

            // Only the first handrail and the first stringer supply these values. Later lines also
            // index entry 1 of both collections, so each collection needs at least two entries.
            float wysBalustrady = Porecze.PoreczeCollection[0].WysBalustrady;
            float wyokoscPoliczKrawGorna = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float policzW_wystepDolny = Policzki.PoliczkiCollection[0].WystepDolny;

            bool pokszPorecz0 = Porecze.PoreczeCollection[0].Pokaz;
            bool pokszPorecz1 = Porecze.PoreczeCollection[1].Pokaz;
            // deltaH is the part of the handrail that rises above the stringer's top edge. With a
            // handrail height of 90 and a gap of 5, deltaH = 85 is added to the model height, but
            // only when the handrail that belongs to this fragment is shown (handrail 1 for
            // fragment 4, handrail 0 for fragment 5).
            float deltaH = 0;
            if (indexFragmPol == 4)
            {
                if (pokszPorecz1) deltaH = wysBalustrady - wyokoscPoliczKrawGorna;
            }
            if (indexFragmPol == 5)
            {
                if (pokszPorecz0) deltaH = wysBalustrady - wyokoscPoliczKrawGorna;
            }
            wym_RzBud_Wys_Brutto += deltaH;

            // Each axis scale is the free pixels after the margin divided by the model size, and
            // the smaller one wins so the whole drawing fits. Example: w = 800, margin 180, length
            // 3100 gives 0.2; h = 600, margin 180, height 385 gives about 1.09; skala = 0.2.
            float skala1 = (w - wym_RzWyk_Dl) / wym_RzBud_Dl_Brutto;
            float skala2 = (h - wym_RzWyk_Wys) / wym_RzBud_Wys_Brutto;
            float skala = (skala1 < skala2) ? skala1 : skala2;
            // The zoom is applied first and then clamped to MIN_S..MAX_S, so zooming cannot push
            // the scale outside these limits.
            skala = skala * (float)ZoomFactor;
            skala = (skala < GarbeLor.Schody2D.MIN_S) ? GarbeLor.Schody2D.MIN_S : skala;
            skala = (skala > GarbeLor.Schody2D.MAX_S) ? GarbeLor.Schody2D.MAX_S : skala;
            // In print mode with the fixed-scale option, WspSkalowania replaces the fitted, zoomed
            // and clamped value entirely.
            if ((TrybRysowania == GarbeLor.enTrybRysowania.Print) && (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala))
                skala = WspSkalowania;
            Podglad.WspSkaliPodgladu = skala;

            // Centres the scaled box, which includes deltaH, in the drawable area and then moves
            // it down by deltaH. Example: h = 600 and a scaled height of 77 give (600 - 77) / 2 =
            // 261.5, plus 85 * 0.2 = 17, so Y = 278.5. The top of the box is the stringer's top,
            // and the handrail band lies above it.
            PointF topLeftCornerOfDrawing = new PointF((w - wym_RzBud_Dl_Brutto * skala) / 2, (h - wym_RzBud_Wys_Brutto * skala) / 2);
            topLeftCornerOfDrawing.Y += deltaH * skala;
            Podglad.ptBlockInsertionPoint.X = topLeftCornerOfDrawing.X;
            Podglad.ptBlockInsertionPoint.Y = topLeftCornerOfDrawing.Y;

            // Dimension lines are drawn with no clip; the clip to the drawing box is applied only
            // afterwards.
            g.ResetClip();

            PointF pt = new PointF();

            //wspolrz poczatku ukladu odniesienia dla linii wymiarowej
            List<PointF> liWspolrzStart = new List<PointF>();
            // Bottom-right corner of the stringer itself. Subtracting deltaH undoes the extra
            // height, giving top + height * skala. This single point is the reference corner for
            // the dimension lines and the outline.
            pt = new PointF();
            pt.X = topLeftCornerOfDrawing.X + (wym_RzBud_Dl_Brutto * skala);
            pt.Y = topLeftCornerOfDrawing.Y + (wym_RzBud_Wys_Brutto * skala);
            pt.Y -= deltaH * skala;
            liWspolrzStart.Insert(0, pt);

            float graph_X = topLeftCornerOfDrawing.X;
            float graph_Y = topLeftCornerOfDrawing.Y;

            //Przeliczenie wspolrzednych polygonu konstukcji oraz punktu poczatku linii wymiarowej wzgledem poczatku ukladu odniesienia
            RectangleF rc = new RectangleF();
            // Every entry is replaced by model * skala + corner offset. The lists are fields and
            // are overwritten here, so from this point they hold screen coordinates instead of
            // model units.
            for (int i = 0; i < liPolKrawGorna.Count; i++)
            {
                pt = new PointF();
                pt.X = liPolKrawGorna[i].X * skala;
                pt.X += graph_X;
                pt.Y = liPolKrawGorna[i].Y * skala;
                pt.Y += graph_Y;
                liPolKrawGorna[i] = pt;
            }
            for (int i = 0; i < liPolKrawDolna.Count; i++)
            {
                pt = new PointF();
                pt.X = liPolKrawDolna[i].X * skala;
                pt.X += graph_X;
                pt.Y = liPolKrawDolna[i].Y * skala;
                pt.Y += graph_Y;
                liPolKrawDolna[i] = pt;
            }
            // Rectangles have their positions scaled and shifted, but their width and height are
            // only scaled, because sizes do not move with the origin.
            for (int i = 0; i < liPolStopnie.Count; i++)
            {
                rc = new RectangleF();
                rc.X = liPolStopnie[i].X * skala;
                rc.X += graph_X;
                rc.Y = liPolStopnie[i].Y * skala;
                rc.Y += graph_Y;
                rc.Width = liPolStopnie[i].Width * skala;
                rc.Height = liPolStopnie[i].Height * skala;
                liPolStopnie[i] = rc;
            }
            for (int i = 0; i < liPolPodstopnie.Count; i++)
            {
                rc = new RectangleF();
                rc.X = liPolPodstopnie[i].X * skala;
                rc.X += graph_X;
                rc.Y = liPolPodstopnie[i].Y * skala;
                rc.Y += graph_Y;
                rc.Width = liPolPodstopnie[i].Width * skala;
                rc.Height = liPolPodstopnie[i].Height * skala;
                liPolPodstopnie[i] = rc;
            }
            for (int i = 0; i < liPol_KrawPionowa.Count; i++)
            {
                pt = new PointF();
                pt.X = liPol_KrawPionowa[i].X * skala;
                pt.X += graph_X;
                pt.Y = liPol_KrawPionowa[i].Y * skala;
                pt.Y += graph_Y;
                liPol_KrawPionowa[i] = pt;
            }
            for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
            {
                pt = new PointF();
                pt.X = liPol_DimPtsGorne[i].X * skala;
                pt.X += graph_X;
                pt.Y = liPol_DimPtsGorne[i].Y * skala;
                pt.Y += graph_Y;
                liPol_DimPtsGorne[i] = pt;
            }
            for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
            {
                pt = new PointF();
                pt.X = liPol_DimPtsDolne[i].X * skala;
                pt.X += graph_X;
                pt.Y = liPol_DimPtsDolne[i].Y * skala;
                pt.Y += graph_Y;
                liPol_DimPtsDolne[i] = pt;
            }

            // When the first two lower-edge points have exactly the same Y, only the one with the
            // smaller X is kept, at index 0. Example: (120, 300) and (80, 300) leave (80, 300).
            // Ties in X drop the second point.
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

            // Stringer 0 controls whether the outline is drawn. Stringer 1 is used only for the
            // fragment-4 test inside the fragment-5 branch.
            bool pokazPolLewy = Policzki.PoliczkiCollection[0].Pokaz;
            bool pokazPolPrawy = Policzki.PoliczkiCollection[1].Pokaz;

            // pStartPolRury is the left edge lowered by the vertical gap below the top.
            // pEndPolRury is the reference corner moved left by the bottom overhang (WystepDolny).
            PointF pStartPolRury = new PointF(topLeftCornerOfDrawing.X, topLeftCornerOfDrawing.Y + wyokoscPoliczKrawGorna * skala);
            PointF pEndPolRury = new PointF(liWspolrzStart[0].X - policzW_wystepDolny * skala, liWspolrzStart[0].Y);

            // Fragment 5 dimensions its dedicated dimension-point lists. Every other fragment
            // chains dimensions along the edges and then adds aligned lengths and vertex angles.
            if (indexFragmPol == 5)
            {
                // These are new lists holding copies of the points, since PointF is a struct. The
                // dimension calls below work on the copies, not the field lists.
                List<PointF> pktsGorne = new List<PointF>();
                foreach (PointF cPoints in liPol_DimPtsGorne)
                {
                    pktsGorne.Add(cPoints);
                }
                List<PointF> pktsDolne = new List<PointF>();
                foreach (PointF cPoints in liPol_DimPtsDolne)
                {
                    pktsDolne.Add(cPoints);
                }

                rGab = new RectangleF(topLeftCornerOfDrawing.X, topLeftCornerOfDrawing.Y, wym_RzBud_Dl_Brutto * skala, wym_RzBud_Wys_Brutto * skala);
                // The coordinate setup and the mirror are applied again, in the same way as at the
                // start, before the dimension-line helper is created with the graphics object.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(w, 0);
                    g.ScaleTransform(-1f, 1f);
                }

                liniaW = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                liniaW.IloscMiejscPoPrzecinku = 2;
                liniaW.s = skala;
                liniaW.PominPionowe = false;
                liniaW.PominPoziome = false;
                liniaW.IloscMiejscPoPrzecinku = 1;

                // Each pair of neighbouring upper points gets one dimension on the top side. The
                // box starts at the later point and spans the absolute differences. Example: (100,
                // 50) then (140, 30) gives X = 140, Y = 30, width 40, height 20.
                for (int i = 1; i < pktsGorne.Count; i++)
                {
                    rGab = new RectangleF(pktsGorne[i].X, pktsGorne[i].Y, Math.Abs(pktsGorne[i - 1].X - pktsGorne[i].X), Math.Abs(pktsGorne[i - 1].Y - pktsGorne[i].Y));
                    liniaW.RysujWgBBox2(pktsGorne[i], pktsGorne[i - 1], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                for (int i = 1; i < pktsDolne.Count; i++)
                {
                    rGab = new RectangleF(pktsDolne[i].X, pktsDolne[i].Y, Math.Abs(pktsDolne[i - 1].X - pktsDolne[i].X), Math.Abs(pktsDolne[i - 1].Y - pktsDolne[i].Y));
                    liniaW.RysujWgBBox2(pktsDolne[i], pktsDolne[i - 1], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                rGab = new RectangleF(topLeftCornerOfDrawing.X, topLeftCornerOfDrawing.Y, wym_RzBud_Dl_Brutto * skala, wym_RzBud_Wys_Brutto * skala);
                liniaW.IloscMiejscPoPrzecinku = 2;
                // The overall box leaves out the deltaH band, so the overall dimensions are placed
                // against the stringer outline and not against the handrail band.
                rGab = new RectangleF(topLeftCornerOfDrawing.X, topLeftCornerOfDrawing.Y, wym_RzBud_Dl_Brutto * skala, (wym_RzBud_Wys_Brutto - deltaH) * skala);
                // When the relevant stringer is shown, the overall dimensions run from the last
                // lower dimension point through the first vertical-edge point to the reference
                // corner, with their total at 1. Otherwise they are measured from pStartPolRury to
                // pEndPolRury.
                if ((indexFragmPol == 4 && pokazPolPrawy) || (indexFragmPol == 5 && pokazPolLewy))
                {
                    liniaW.RysujWgBBox2(pktsDolne[pktsDolne.Count - 1], liPol_KrawPionowa[0], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liniaW.RysujWgBBox2(liPol_KrawPionowa[0], liWspolrzStart[0], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liniaW.RysujWgBBox2(pktsDolne[pktsDolne.Count - 1], liWspolrzStart[0], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    liniaW.RysujWgBBox2(liWspolrzStart[0], new PointF(topLeftCornerOfDrawing.X, topLeftCornerOfDrawing.Y), skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    liniaW.RysujWgBBox2(pEndPolRury, pStartPolRury, skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    // deltaH is non-zero only when the matching handrail is shown and its height
                    // differs from the gap. In that case the full handrail height is also
                    // dimensioned upward from pStartPolRury.
                    if (deltaH != 0)
                    {
                        liniaW.RysujWgBBox2(pStartPolRury, new PointF(pStartPolRury.X, pStartPolRury.Y - wysBalustrady * skala), skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    }
                }
                else
                {
                    liniaW.RysujWgBBox2(pStartPolRury, liPol_KrawPionowa[0], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liniaW.RysujWgBBox2(liPol_KrawPionowa[0], pEndPolRury, skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liniaW.RysujWgBBox2(pStartPolRury, pEndPolRury, skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    liniaW.RysujWgBBox2(pEndPolRury, pStartPolRury, skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (deltaH != 0)
                    {
                        liniaW.RysujWgBBox2(pStartPolRury, new PointF(pStartPolRury.X, pStartPolRury.Y - wysBalustrady * skala), skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    }
                }
            }
            else
            {
                // For fragments other than 5, the box used for dimension placement includes the
                // deltaH band.
                rGab = new RectangleF(topLeftCornerOfDrawing.X, topLeftCornerOfDrawing.Y, wym_RzBud_Dl_Brutto * skala, wym_RzBud_Wys_Brutto * skala);
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(w, 0);
                    g.ScaleTransform(-1f, 1f);
                }

                liniaW = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                liniaW.IloscMiejscPoPrzecinku = 2;
                liniaW.s = skala;
                // Bottom side: each lower-edge segment at 0, the span from last to first point at
                // 1, then the spans from the first and last points to the reference corner at 1
                // and 2. An empty lower or upper list makes the Count - 1 index throw.
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                {
                    liniaW.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                liniaW.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                liniaW.RysujWgBBox2(liPolKrawDolna[0], liWspolrzStart[0], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                liniaW.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liWspolrzStart[0], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);

                // Top side: the upper-edge segments, then the spans involving the top-left corner
                // and the first and last upper points, in the same 0/1/2 arrangement as the
                // bottom.
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                {
                    liniaW.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                liniaW.RysujWgBBox2(topLeftCornerOfDrawing, liPolKrawGorna[liPolKrawGorna.Count - 1], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                liniaW.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                liniaW.RysujWgBBox2(topLeftCornerOfDrawing, liPolKrawGorna[0], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);

                //lewy
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                {
                    liniaW.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                }
                liniaW.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                liniaW.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], topLeftCornerOfDrawing, skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                liniaW.RysujWgBBox2(liPolKrawDolna[0], topLeftCornerOfDrawing, skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

                // Right side: the upper edge and its spans to the reference corner, with the prawa
                // placement.
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                {
                    liniaW.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                }
                liniaW.RysujWgBBox2(liWspolrzStart[0], liPolKrawGorna[0], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                liniaW.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                liniaW.RysujWgBBox2(liWspolrzStart[0], liPolKrawGorna[liPolKrawGorna.Count - 1], skala, rGab, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

                // Builds a closed polygon: the reference corner, the upper edge in order, the
                // top-left corner if it differs from the last upper point, then the lower edge in
                // reverse.
                List<PointF> liMeasureCoords = new List<PointF>();
                liMeasureCoords.Clear();
                liMeasureCoords.Add(liWspolrzStart[0]);
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    liMeasureCoords.Add(liPolKrawGorna[i]);
                }
                if (!topLeftCornerOfDrawing.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                {
                    liMeasureCoords.Add(topLeftCornerOfDrawing);
                }
                liPolKrawDolna.Reverse();
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    if (i == liPolKrawDolna.Count - 1)
                    {
                        // The last reversed lower point is skipped when it matches the reference
                        // corner after rounding to 0.1 px, which avoids a zero-length closing
                        // side. Example: (250.04, 400.0) and (250.0, 400.0) both round to (250.0,
                        // 400.0), so the point is left out.
                        PointF p1 = new PointF((float)Math.Round(liPolKrawDolna[i].X, 1), (float)Math.Round(liPolKrawDolna[i].Y, 1));
                        PointF p2 = new PointF((float)Math.Round(liWspolrzStart[0].X, 1), (float)Math.Round(liWspolrzStart[0].Y, 1));
                        if (!p1.Equals(p2))
                        {
                            liMeasureCoords.Add(liPolKrawDolna[i]);
                        }
                    }
                    else
                    {
                        liMeasureCoords.Add(liPolKrawDolna[i]);
                    }
                }

                // Both flags are set to true for this free-direction pass, while the fragment-5
                // branch sets them to false. The axis-aligned chains above have already been
                // drawn.
                liniaW.PominPionowe = true;
                liniaW.PominPoziome = true;
                // Dimensions every side of the polygon, including the closing side from the last
                // vertex back to the first.
                for (int i = 0; i < liMeasureCoords.Count; i++)
                {
                    if (i == liMeasureCoords.Count - 1)
                    {
                        liniaW.RysujDowolnie(liMeasureCoords[i], liMeasureCoords[0], skala, GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    }
                    else
                    {
                        liniaW.RysujDowolnie(liMeasureCoords[i], liMeasureCoords[i + 1], skala, GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    }
                }
                // Measures the angle at each vertex between its previous and next neighbour,
                // wrapping at both ends. At least two vertices are needed for index i + 1 to exist
                // when i is 0.
                for (int i = 0; i < liMeasureCoords.Count; i++)
                {
                    if (i == 0)
                    {
                        liniaW.RysujMiareKata(liMeasureCoords[liMeasureCoords.Count - 1], liMeasureCoords[i], liMeasureCoords[i + 1], false);
                    }
                    else if (i == liMeasureCoords.Count - 1)
                    {
                        liniaW.RysujMiareKata(liMeasureCoords[i - 1], liMeasureCoords[i], liMeasureCoords[0], false);
                    }
                    else
                    {
                        liniaW.RysujMiareKata(liMeasureCoords[i - 1], liMeasureCoords[i], liMeasureCoords[i + 1], false);
                    }
                }

                liPolKrawDolna.Reverse();
            }

            RectangleF rect = new RectangleF();
            rect.X = topLeftCornerOfDrawing.X - 1;
            rect.Y = topLeftCornerOfDrawing.Y - 1;
            rect.Width = wym_RzBud_Dl_Brutto * skala + 2;
            rect.Height = wym_RzBud_Wys_Brutto * skala + 2;
            g.SetClip(rect, CombineMode.Intersect);

            #region Rysunek Stopni i Poreczy

            // Rysunek Policzka
            if (pokazPolLewy)
            {
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                {
                    g.DrawLine(penPolePoliczka, liPolKrawGorna[i], liPolKrawGorna[i + 1]);
                }
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                {
                    g.DrawLine(penPolePoliczka, liPolKrawDolna[i], liPolKrawDolna[i + 1]);
                }
                g.DrawLine(penPolePoliczka, liWspolrzStart[0], liPolKrawDolna[0]);
                g.DrawLine(penPolePoliczka, liWspolrzStart[0], liPolKrawGorna[0]);
                if (!topLeftCornerOfDrawing.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                {
                    g.DrawLine(penPolePoliczka, topLeftCornerOfDrawing, liPolKrawGorna[liPolKrawGorna.Count - 1]);
                }
                g.DrawLine(penPolePoliczka, topLeftCornerOfDrawing, liPolKrawDolna[liPolKrawDolna.Count - 1]);
            }

            // Step and riser rectangles are drawn whether or not the stringer outline is shown.
            foreach (RectangleF rc1 in liPolStopnie)
            {
                g.DrawRectangle(penStopien, rc1.X, rc1.Y, rc1.Width, rc1.Height);
            }
            foreach (RectangleF rc1 in liPolPodstopnie)
            {
                g.DrawRectangle(penStopien, rc1.X, rc1.Y, rc1.Width, rc1.Height);
            }

            // Rysunek poreczy poczatkowych i koncowych
            float[] pattern;
            // A dashed line (4 px on, 4 px off) is drawn at the X of the first vertical-edge
            // point, from the reference corner's Y up to the top of the box, and it stays inside
            // the clip.
            if (indexFragmPol == 5)
            {
                Pen penKresPoreczesp = new Pen(Podglad.KolorUzytk.Stopnie);
                pattern = new float[2];
                pattern[0] = 4f; pattern[1] = 4f;
                float[] patrt = pattern;
                penKresPoreczesp.DashPattern = patrt;
                g.DrawLine(penKresPoreczesp, new PointF(liPol_KrawPionowa[0].X, liWspolrzStart[0].Y), new PointF(liPol_KrawPionowa[0].X, topLeftCornerOfDrawing.Y));
            }
            // The handrail for fragment 5 sits up to deltaH * skala above the box top, outside the
            // clip set above, so the clip is removed before it is drawn.
            g.ResetClip();

            if (indexFragmPol == 5)
            {
                float wgt = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                float dis = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                float wop = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                float sWG = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                // cWT is how far the handrail runs past the last upper point: SzerokoscPlus plus
                // the overhang, plus one more step depth when the last step is at landing height.
                // Example: 30 + 10 = 40, then + 28 = 68, which is 13.6 px at skala 0.2.
                float cWT = sWG + wop;
                cWT = ((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond ? (cWT + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc) : cWT;

                if (pokszPorecz0)
                {
                    List<PointF> pktsG = new List<PointF>();

                    foreach (PointF p in liPolKrawGorna)
                    {
                        // Each upper-edge point is lifted by (handrail height - gap) * skala,
                        // which equals deltaH * skala for fragment 5 when this handrail is shown.
                        // Example: 85 * 0.2 = 17 px.
                        pktsG.Add(new PointF(p.X, p.Y - (wysBalustrady * skala) + (dis * skala)));
                    }

                    // One extra point continues the handrail horizontally from its last point by
                    // cWT * skala, at the same Y.
                    pktsG.Add(new PointF(pktsG[pktsG.Count - 1].X - (cWT * skala), pktsG[pktsG.Count - 1].Y));
                    for (int i = 0; i < pktsG.Count - 1; i++)
                    {
                        g.DrawLine(penNoski, pktsG[i], pktsG[i + 1]);
                    }

                    List<PointF> pktsD = new List<PointF>();
                    // The second line runs parallel to the first, offset by the grip thickness.
                    // The two end segments then close the band into an outline.
                    pktsD = GetPointsOfPararellLine(pktsG, wgt * skala, -1);

                    for (int i = 0; i < pktsD.Count - 1; i++)
                    {
                        g.DrawLine(penNoski, pktsD[i], pktsD[i + 1]);
                    }
                    g.DrawLine(penNoski, pktsG[0], pktsD[0]);
                    g.DrawLine(penNoski, pktsG[pktsG.Count - 1], pktsD[pktsD.Count - 1]);
                }
                // When handrail 0 is hidden, the local height is set to zero, so the dashed line
                // ends at the top plus the gap (the stringer level) instead of at the handrail.
                // When shown, it rises (height - gap) * skala above the top.
                if (!pokszPorecz0) wysBalustrady = 0;
                Pen penKreskowanie = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
                pattern = new float[2];
                pattern[0] = 4f; pattern[1] = 4f;
                float[] pat = pattern;
                penKreskowanie.DashPattern = pat;
                g.DrawLine(penKreskowanie, new PointF(liPol_KrawPionowa[0].X, liWspolrzStart[0].Y), new PointF(liPol_KrawPionowa[0].X, topLeftCornerOfDrawing.Y - ((wysBalustrady - wyokoscPoliczKrawGorna) * skala)));
            }
            #endregion

            // Restores the saved direction and reapplies the coordinate setup and mirror, so the
            // graphics object leaves in the state the restored direction calls for.
            m_KierunekBiegu = krBiegu;
            UstawUkladWspolrz(c, g);

            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(w, 0);
                g.ScaleTransform(-1f, 1f);
            }

            return rv;
        }

        /// <summary>
        /// Model size of the winder stringer development: the length is the run before the winder
        /// plus the run after it, and the height is the flight height plus the vertical gap.
        /// Example: overhang 5, 4 steps of 28, offset 10, width 90 gives L1 = 217. With 3 later
        /// steps, L2 = 90 + 10 + 2 * 28 + 30 = 186.
        /// </summary>
        protected SizeF[] GetDrawingSize_RozwZewnPoliczka_Zab(int indexZabDolny)
        {
            SizeF[] rv = new SizeF[2];
            // Only the first stringer's overhang and gap are used.
            int indPol = 0;

            int st_licz1 = ((GarbeLor.Zabieg2D)Zabiegi[indexZabDolny]).LiczbaStopniPrzed;
            int st_daleszych = ((GarbeLor.Zabieg2D)Zabiegi[indexZabDolny]).LiczbaStopniZa;

            float wysBiegu = ((GarbeLor.Bieg2D)Biegi[0]).Wysokosc;

            float glStop = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float glStopWWIDT = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            float poliW_wd = Policzki.PoliczkiCollection[indPol].WystepDolny;
            float poliW_vd = Policzki.PoliczkiCollection[indPol].OdstepPionStopKrawGorna;

            float szer_bieg = ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc;

            float infoOdsDoZb = ((GarbeLor.Zabieg2D)Zabiegi[indexZabDolny]).InfoOdstepDoPunktuZbiegu;

            float L1 = poliW_wd + st_licz1 * glStop + infoOdsDoZb + szer_bieg;
            float L2 = szer_bieg + infoOdsDoZb + (st_daleszych - 1) * glStop + glStopWWIDT;
            // When the last step sits at landing height, L2 grows by one step depth, so 186
            // becomes 214 and L = 217 + 214 = 431.
            L2 = ((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond ? L2 + glStop : L2;
            float L = L1 + L2;
            float H = wysBiegu + poliW_vd;

            // The dimension margins are in unscaled pixels and equal in both directions. With
            // baseDimLineOffset = 10, each is 180.
            int wym_RzWyk_Dl = 18 * baseDimLineOffset;
            int wym_RzWyk_Wys = 18 * baseDimLineOffset;

            rv[0] = new SizeF(L, H);
            rv[1] = new SizeF(wym_RzWyk_Dl, wym_RzWyk_Wys);
            return rv;
        }
    }
}
