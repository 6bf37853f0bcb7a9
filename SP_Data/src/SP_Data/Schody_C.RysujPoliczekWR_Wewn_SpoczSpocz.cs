/*
 * Draws a scaled, centred view of a stair side panel for a two-landing layout into a rectangle,
 * with its dimension lines and, for fragment 6, handrail outlines and dashed guide lines. The
 * method first sets the base transform (mirrored for left-turning runs), then calls
 * RysujRozwWewnPoliczka_SpoczSpocz and GetDrawingSize_PoliczekWR. It then fits a scale, rewrites
 * the shared point and rectangle lists from model units to pixels in place, and draws dimensions
 * after re-applying the transform. The geometry is drawn inside a clip, while handrail lines are
 * drawn outside it after the clip is reset. The returned array is the one produced by
 * GetDrawingSize_PoliczekWR.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// indexFragmPol selects the variant: 6 draws upper and lower dimension chains plus the
        /// handrail and guide lines, 7 only changes the handrail allowance and the
        /// stringer-dimension condition, and any other value draws four-sided linear dimensions
        /// plus angle dimensions around the outline.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Wewn_SpoczSpocz(Rectangle c, Graphics g, int indexFragmPol) //ver 2.0
        {
            #region variables

            SizeF[] sz = new SizeF[2];

            int index_zab = 0;
            int index_sopo = 1;

            int ls_pr = ((Spocznik2D)Spoczniki[index_zab]).LiczbaStopniPrzed;
            int ls_za1 = ((Spocznik2D)Spoczniki[index_zab]).LiczbaStopniZa;
            int ls_za2 = ((Spocznik2D)Spoczniki[index_sopo]).LiczbaStopniZa;

            float szDodat_zab_pr = ((Spocznik2D)Spoczniki[index_zab]).SzerDodatkowaPrzed;
            float szDodat_zab_za = ((Spocznik2D)Spoczniki[index_zab]).SzerDodatkowaZa;
            float szDodat_spo_pr = ((Spocznik2D)Spoczniki[index_sopo]).SzerDodatkowaPrzed;
            float szDodat_spo_za = ((Spocznik2D)Spoczniki[index_sopo]).SzerDodatkowaZa;

            #endregion

            #region inicjalizacja ukladu wspolrzednych

            // Leaves a 2 px margin. In preview mode the toolbar height is also removed, so the
            // panel is fitted into the area below the toolbar.
            int Width = c.Width - 2;
            int Height;
            if (TrybRysowania == enTrybRysowania.Print) Height = c.Height - 2;
            else Height = c.Height - this.PreviewFormToolbarHeight - 2;

            // Mirroring after the base setup maps every x to Width - x, so left-turning runs are
            // drawn as the mirror image of right-turning ones with the same point data.
            UstawUkladWspolrz(c, g);
            // lustro na wejsciu dolnym
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(Width, 0);
                g.ScaleTransform(-1, 1);
            }
            Pen platherPen = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen balustradaPen = new Pen(Podglad.KolorUzytk.Porecze);
            Pen policzekPen = new Pen(Podglad.KolorUzytk.Policzki);


            // This call comes after the transform is set and before the size query and the
            // in-place list conversions below, which read the point lists as model coordinates.
            RysujRozwWewnPoliczka_SpoczSpocz(c, g, indexFragmPol);    //ver 2.0
            sz = this.GetDrawingSize_PoliczekWR();
            #endregion

            #region declare variables and work on points

            float scale;
            // sz[0] is the model extent in drawing units; sz[1] is a pixel allowance that is
            // subtracted from the available width and height before fitting, leaving room for the
            // dimension lines.
            float ww = sz[0].Width;
            float hh = sz[0].Height;
            int szRys = (int)sz[1].Width;
            int wysRys = (int)sz[1].Height;
            // Index 1 is read for both handrails here and for both stringers further down, so each
            // collection needs at least two entries.
            var wysPor = Porecze.PoreczeCollection[0].WysBalustrady;
            var wys_odstepPrzodKrOdg = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            var wysWystepDolny = Policzki.PoliczkiCollection[0].WystepDolny;
            var poreczeLeftPokaz = Porecze.PoreczeCollection[0].Pokaz;
            var poreczeRightPokaz = Porecze.PoreczeCollection[1].Pokaz;

            // uwzglednienie wysokosci poreczy dla krawedzi dolnej
            float heightPor = 0;

            // Fragment 6 reserves room above the panel when the right handrail is shown, and
            // fragment 7 when the left one is. Example: WysBalustrady 900 and
            // OdstepPionStopKrawGorna 50 give heightPor 850, which is added to the model height.
            if (indexFragmPol == 6)
            {
                if (poreczeRightPokaz)
                    heightPor = wysPor - wys_odstepPrzodKrOdg;
            }

            if (indexFragmPol == 7)
            {
                if (poreczeLeftPokaz)
                    heightPor = wysPor - wys_odstepPrzodKrOdg;
            }

            hh = hh + heightPor;
            // Fits the model into the free area on both axes and keeps the smaller factor.
            // Example: (800 - 100) / 3500 = 0.2 and (600 - 100) / 2000 = 0.25 give 0.2, which is
            // then multiplied by ZoomFactor and clamped to MIN_S..MAX_S. A zero extent gives an
            // infinite factor, which the clamp limits to MAX_S.
            float scaleX = (Width - szRys) / ww;
            float scaleY = (Height - wysRys) / hh;

            scale = (scaleX < scaleY) ? scaleX : scaleY;
            scale = scale * (float)ZoomFactor;
            scale = (scale < Schody2D.MIN_S) ? Schody2D.MIN_S : scale;
            scale = (scale > Schody2D.MAX_S) ? Schody2D.MAX_S : scale;
            // ustawienie skali rzeczywistej jeśli dla wydruku jest tryb realna skala (niezależny od wielkości strony)
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
            {
                scale = WspSkalowania;
            }
            // zapamietanie w Podgladzie wsp. skali
            Podglad.WspSkaliPodgladu = scale;

            // Centres the scaled model, including the handrail allowance, and then moves the
            // origin down by that allowance so the handrail band sits above the panel. Example:
            // Height 600, hh 2500 and scale 0.2 give Y = 50; with heightPor 500, Y becomes 150.
            PointF ptPocz = new PointF((Width - (ww * scale)) / 2, (Height - hh * scale) / 2);
            ptPocz.Y = ptPocz.Y + heightPor * scale;

            // The block insertion point is stored as the pixel origin of the panel, not of the
            // handrail band.
            Podglad.ptBlockInsertionPoint.X = ptPocz.X;
            Podglad.ptBlockInsertionPoint.Y = ptPocz.Y;
            g.ResetClip();

            //punkt przeciecia pionowej krawedzi lewej od strony spocznika i poziomej krawedzi wewn (czyli daszkowej)
            PointF pt_Kr_dasz_Sp = new PointF();
            List<PointF> liKrDasz_Sp = new List<PointF>();

            // Bottom-right corner of the panel itself: the allowance is removed again, so the Y
            // value is ptPocz.Y + (hh - heightPor) * scale. This single point closes the outline,
            // the stringer dimensions and the angle polygon.
            pt_Kr_dasz_Sp = new PointF(ptPocz.X + ww * scale, ptPocz.Y + hh * scale);
            pt_Kr_dasz_Sp.Y -= (heightPor * scale);
            liKrDasz_Sp.Insert(0, pt_Kr_dasz_Sp);

            //przesuniecie prostokata
            float newX = ptPocz.X;
            float newY = ptPocz.Y;

            RectangleF tempRect = new RectangleF();
            PointF tempPt = new PointF();
            #endregion

            #region rysowanie polygonow

            // Each loop below turns model values into pixels as value * scale + origin and writes
            // the result back into the shared list. The lists must therefore hold model
            // coordinates on entry; running the method again without refilling them would scale
            // them twice.
            for (int i = 0; i < liPolKrawGorna.Count; i++)
            {
                tempPt = new PointF();
                tempPt.X = liPolKrawGorna[i].X * scale;
                tempPt.X += newX;
                tempPt.Y = liPolKrawGorna[i].Y * scale;
                tempPt.Y += newY;

                liPolKrawGorna[i] = tempPt;
            }

            for (int i = 0; i < liPolKrawDolna.Count; i++)
            {
                tempPt = new PointF();
                tempPt.X = liPolKrawDolna[i].X * scale;
                tempPt.X += newX;
                tempPt.Y = liPolKrawDolna[i].Y * scale;
                tempPt.Y += newY;

                liPolKrawDolna[i] = tempPt;
            }

            // For rectangles, position is scaled and shifted, while width and height are only
            // scaled.
            for (int i = 0; i < liPolStopnie.Count; i++)
            {
                tempRect = new RectangleF();
                tempRect.X = liPolStopnie[i].X * scale;
                tempRect.X += newX;
                tempRect.Y = liPolStopnie[i].Y * scale;
                tempRect.Y += newY;
                tempRect.Width = liPolStopnie[i].Width * scale;
                tempRect.Height = liPolStopnie[i].Height * scale;

                liPolStopnie[i] = tempRect;
            }

            for (int i = 0; i < liPolPodstopnie.Count; i++)
            {
                tempRect = new RectangleF();
                tempRect.X = liPolPodstopnie[i].X * scale;
                tempRect.X += newX;
                tempRect.Y = liPolPodstopnie[i].Y * scale;
                tempRect.Y += newY;
                tempRect.Width = liPolPodstopnie[i].Width * scale;
                tempRect.Height = liPolPodstopnie[i].Height * scale;

                liPolPodstopnie[i] = tempRect;
            }

            for (int i = 0; i < liPol_KrawPionowa.Count; i++)
            {
                tempPt = new PointF();
                tempPt.X = liPol_KrawPionowa[i].X * scale;
                tempPt.X += newX;
                tempPt.Y = liPol_KrawPionowa[i].Y * scale;
                tempPt.Y += newY;

                liPol_KrawPionowa[i] = tempPt;
            }

            for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
            {
                tempPt = new PointF();
                tempPt.X = liPol_DimPtsGorne[i].X * scale;
                tempPt.X += newX;
                tempPt.Y = liPol_DimPtsGorne[i].Y * scale;
                tempPt.Y += newY;

                liPol_DimPtsGorne[i] = tempPt;
            }

            for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
            {
                tempPt = new PointF();
                tempPt.X = liPol_DimPtsDolne[i].X * scale;
                tempPt.X += newX;
                tempPt.Y = liPol_DimPtsDolne[i].Y * scale;
                tempPt.Y += newY;

                liPol_DimPtsDolne[i] = tempPt;
            }

            // When the first two lower-edge points lie on one horizontal line, the point with the
            // larger X is dropped, or index 1 on equal X. Only the leftmost of that pair is kept.
            if (liPolKrawDolna.Count > 1)
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                        liPolKrawDolna.RemoveAt(0);
                    else
                        liPolKrawDolna.RemoveAt(1);
            #endregion

            // Only rightPol is used for this fragment's stringer-dimension and outline decisions;
            // leftPol is used only in the stringer-dimension test for fragment 7.
            bool leftPol = Policzki.PoliczkiCollection[0].Pokaz;
            bool rightPol = Policzki.PoliczkiCollection[1].Pokaz;

            // punkt przecięcia krawedzi lewej gornej i poziomej spocznika
            PointF _pkt_till = new PointF(newX, newY + wys_odstepPrzodKrOdg * scale);
            // punkt przeciecia krawedzi prawej dolnej i poziomej spocznika
            PointF pkt_till_bot_spoczn = new PointF(liKrDasz_Sp[0].X - (wysWystepDolny * scale), liKrDasz_Sp[0].Y);

            float heightBaluatradaL = Porecze.PoreczeCollection[0].WysBalustrady;

            #region RYSOWANIE LINII WYMIAROWYCH    //ver 2.0
            // For fragment 6, the upper and lower dimension chains are drawn from the dedicated
            // dimension point lists rather than from the outline lists.
            if (indexFragmPol == 6)
            {
                List<PointF> ReverseListaPolKrawDolna = new List<PointF>();
                // lewa krawedz dolna
                foreach (PointF pt in this.liPol_DimPtsGorne) ReverseListaPolKrawDolna.Add(pt);
                List<PointF> orginalListaPolKrawDolna = new List<PointF>();
                // prawa krawedz dolna
                foreach (PointF pt in this.liPol_DimPtsDolne) orginalListaPolKrawDolna.Add(pt);

                RectangleF trBBox = new RectangleF(newX, newY, ww * scale, hh * scale);

                #region inicjalizacja ukladu wspolrzednych- ponownie
                // Re-applies the same base transform and mirror as at the start, so the dimension
                // lines use the same mapping as the converted points, whatever state the earlier
                // drawing calls left on g.
                UstawUkladWspolrz(c, g);
                // lustro na wejsciu dolnym
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(Width, 0);
                    g.ScaleTransform(-1, 1);
                }
                #endregion

                cLiniaWymiarowa lw = new cLiniaWymiarowa(g, this.KierunekBiegu, TypSchodow);
                lw.IloscMiejscPoPrzecinku = 2;
                lw.s = scale;

                #region LEWA KRAWEDZ GORNA
                lw.PominPionowe = false;
                lw.PominPoziome = false;
                lw.IloscMiejscPoPrzecinku = 1;
                // Each neighbouring pair of points gets one dimension, with a box spanning the
                // pair through absolute differences. With fewer than two points, nothing is drawn.
                for (int i = 1; i < ReverseListaPolKrawDolna.Count; i++)
                {
                    trBBox = new RectangleF(ReverseListaPolKrawDolna[i].X, ReverseListaPolKrawDolna[i].Y, Math.Abs(ReverseListaPolKrawDolna[i - 1].X - ReverseListaPolKrawDolna[i].X), Math.Abs(ReverseListaPolKrawDolna[i - 1].Y - ReverseListaPolKrawDolna[i].Y));
                    lw.RysujWgBBox2(ReverseListaPolKrawDolna[i], ReverseListaPolKrawDolna[i - 1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                #endregion

                #region PRAWA KRAWEDZ DOLNA
                for (int i = 1; i < orginalListaPolKrawDolna.Count; i++)
                {
                    trBBox = new RectangleF(orginalListaPolKrawDolna[i].X, orginalListaPolKrawDolna[i].Y, Math.Abs(orginalListaPolKrawDolna[i - 1].X - orginalListaPolKrawDolna[i].X), Math.Abs(orginalListaPolKrawDolna[i - 1].Y - orginalListaPolKrawDolna[i].Y));
                    lw.RysujWgBBox2(orginalListaPolKrawDolna[i], orginalListaPolKrawDolna[i - 1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                #endregion

                trBBox = new RectangleF(newX, newY, ww * scale, hh * scale);
                lw.IloscMiejscPoPrzecinku = 2;
                // punkt rysowania wymiarow podstopnicy
                trBBox = new RectangleF(newX, newY, ww * scale, (hh - heightPor) * scale);
                // Because && binds tighter than ||, and this block runs only for fragment 6, the
                // test reduces to rightPol. The calls inside need a non-empty lower dimension list
                // and at least two vertical-edge points.
                if (indexFragmPol == 6 && rightPol != false || indexFragmPol == 7 && leftPol != false)
                {
                    // Chain along the bottom from the last lower dimension point, through both
                    // vertical-edge points, to the corner. The final argument is 0 for single
                    // segments, while overall spans use 1.
                    lw.RysujWgBBox2(orginalListaPolKrawDolna[orginalListaPolKrawDolna.Count - 1], this.liPol_KrawPionowa[1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(this.liPol_KrawPionowa[1], this.liPol_KrawPionowa[0], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    // do last point
                    lw.RysujWgBBox2(this.liPol_KrawPionowa[0], liKrDasz_Sp[0], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                    lw.RysujWgBBox2(orginalListaPolKrawDolna[orginalListaPolKrawDolna.Count - 1], liKrDasz_Sp[0], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    lw.RysujWgBBox2(liKrDasz_Sp[0], new PointF(newX, newY), scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    lw.RysujWgBBox2(pkt_till_bot_spoczn, _pkt_till, scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    // uwzglednienie wysokosci poreczy dla krawedzi dolnej
                    if (heightPor != 0)
                        lw.RysujWgBBox2(_pkt_till, new PointF(_pkt_till.X, _pkt_till.Y - wysPor * scale), scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
                else
                {
                    // Without a shown stringer, the bottom chain runs between the two edge points
                    // on the landing instead of the dimension list and the corner.
                    lw.RysujWgBBox2(_pkt_till, this.liPol_KrawPionowa[1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(this.liPol_KrawPionowa[1], this.liPol_KrawPionowa[0], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(this.liPol_KrawPionowa[0], pkt_till_bot_spoczn, scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(_pkt_till, pkt_till_bot_spoczn, scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    lw.RysujWgBBox2(pkt_till_bot_spoczn, _pkt_till, scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    // uwzglednienie wysokosci poreczy dla krawedzi dolnej
                    if (heightPor != 0)
                        lw.RysujWgBBox2(_pkt_till, new PointF(_pkt_till.X, _pkt_till.Y - wysPor * scale), scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
            }
            else
            {
                //obl. wlasciwych wymiarow prostokata calego bieg
                RectangleF trBBox = new RectangleF(newX, newY, ww * scale, hh * scale);
                #region inicjalizacja ukladu wspolrzednych- ponownie
                UstawUkladWspolrz(c, g);
                // lustro na wejsciu dolnym
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(Width, 0);
                    g.ScaleTransform(-1, 1);
                }
                #endregion

                cLiniaWymiarowa lw = new cLiniaWymiarowa(g, this.KierunekBiegu, TypSchodow);
                lw.IloscMiejscPoPrzecinku = 2;
                lw.s = scale;

                // Outside fragments 6 and 7, every side gets the segment chain at level 0. It then
                // gets closing spans at level 1 and an overall span at level 2 that joins the
                // first and last points, or the origin or corner.
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                {
                    lw.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                lw.RysujWgBBox2(liPolKrawDolna[0], liKrDasz_Sp[0], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liKrDasz_Sp[0], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);

                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                {
                    //rysowanie krwawedzi górnej
                    lw.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                lw.RysujWgBBox2(new PointF(newX, newY), liPolKrawGorna[liPolKrawGorna.Count - 1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                lw.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                lw.RysujWgBBox2(new PointF(newX, newY), liPolKrawGorna[0], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);

                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                {
                    //rysowanie krwawedzi lewej

                    lw.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                }

                // The left-side spans reuse the lower-edge points, closed at the panel origin.
                lw.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], new PointF(newX, newY), scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                lw.RysujWgBBox2(liPolKrawDolna[0], new PointF(newX, newY), scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                {
                    lw.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                }

                // The right-side spans reuse the upper-edge points, closed at the bottom-right
                // corner.
                lw.RysujWgBBox2(liKrDasz_Sp[0], liPolKrawGorna[0], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                lw.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                lw.RysujWgBBox2(liKrDasz_Sp[0], liPolKrawGorna[liPolKrawGorna.Count - 1], scale, trBBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);


                #region rysowanie wymiarów kątowych
                // utworzenie listy kolejnych krawedzi odpowiednio wybranych
                List<PointF> krawedze = new List<PointF>();

                // The angle polygon runs from the corner, along the upper edge, to the origin
                // (only when it differs exactly from the last upper point), and then back along
                // the reversed lower edge.
                krawedze.Clear();
                // krawedz lewa
                krawedze.Add(liKrDasz_Sp[0]);

                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    krawedze.Add(liPolKrawGorna[i]);
                }

                if (!ptPocz.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                {
                    krawedze.Add(ptPocz);
                }

                // The shared list is reversed only for building the polygon and is restored after
                // the angle loop, because the outline drawing below depends on the original order.
                liPolKrawDolna.Reverse();
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    if (i == liPolKrawDolna.Count - 1)
                    {
                        // Comparing at 0.1 px keeps the last lower point out when it coincides
                        // with the starting corner, which would otherwise create a zero-length
                        // edge and a meaningless angle.
                        PointF tempPointStart = new PointF((float)Math.Round(liPolKrawDolna[i].X, 1), (float)Math.Round(liPolKrawDolna[i].Y, 1));
                        PointF tempPointEnd = new PointF((float)Math.Round(liKrDasz_Sp[0].X, 1), (float)Math.Round(liKrDasz_Sp[0].Y, 1));
                        if (!tempPointStart.Equals(tempPointEnd)) krawedze.Add(liPolKrawDolna[i]);
                    }
                    else krawedze.Add(liPolKrawDolna[i]);
                }

                // Horizontal and vertical edges are skipped here because the linear dimensions
                // above already cover them.
                lw.PominPionowe = true;
                lw.PominPoziome = true;

                for (int i = 0; i < krawedze.Count; i++)
                {
                    // The last edge wraps back to the first vertex, so the polygon is closed.
                    if (i == krawedze.Count - 1) lw.RysujDowolnie(krawedze[i], krawedze[0], scale, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    else lw.RysujDowolnie(krawedze[i], krawedze[i + 1], scale, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                }

                for (int i = 0; i < krawedze.Count; i++)
                {
                    // Each vertex is measured with its previous and next neighbours, using
                    // wrap-around at both ends. The polygon always has at least two vertices,
                    // because the corner and the upper-edge points are both added.
                    if (i == 0) lw.RysujMiareKata(krawedze[krawedze.Count - 1], krawedze[i], krawedze[i + 1], false);
                    else if (i == krawedze.Count - 1) lw.RysujMiareKata(krawedze[i - 1], krawedze[i], krawedze[0], false);
                    else lw.RysujMiareKata(krawedze[i - 1], krawedze[i], krawedze[i + 1], false);
                }

                #endregion rysowanie wymiarów kątowych

                liPolKrawDolna.Reverse();
            }

            #endregion


            #region koniec i zamknij wiec cliprender

            // The clip is one pixel larger on every side so outline strokes on the border are not
            // cut off. Intersecting it with the clip reset earlier limits the following drawing to
            // the panel area.
            RectangleF rect1 = new RectangleF();
            rect1.X = ptPocz.X - 1;
            rect1.Y = ptPocz.Y - 1;
            rect1.Width = ww * scale + 2;
            rect1.Height = hh * scale + 2;

            g.SetClip(rect1, System.Drawing.Drawing2D.CombineMode.Intersect);
            #endregion

            #region RYSOWANIE WIDOKU SCHODOW
            {
                // The stringer outline is drawn only when the right stringer is shown; the step
                // and riser rectangles below are always drawn.
                if (rightPol)
                {
                    for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    {
                        g.DrawLine(policzekPen, liPolKrawGorna[i], liPolKrawGorna[i + 1]);
                    }
                    for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    {
                        g.DrawLine(policzekPen, liPolKrawDolna[i], liPolKrawDolna[i + 1]);
                    }

                    // These lines connect the first points of both edges to the bottom-right
                    // corner, and the origin to the ends of both edges, closing the outline.
                    g.DrawLine(policzekPen, liKrDasz_Sp[0], liPolKrawDolna[0]);
                    g.DrawLine(policzekPen, liKrDasz_Sp[0], liPolKrawGorna[0]);

                    //punkt lewy w spocznikl, poreczy nie przecinaja spocznika
                    if (!ptPocz.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1])) g.DrawLine(policzekPen, ptPocz, liPolKrawGorna[liPolKrawGorna.Count - 1]);

                    g.DrawLine(policzekPen, ptPocz, liPolKrawDolna[liPolKrawDolna.Count - 1]);
                }

                foreach (RectangleF rect in liPolStopnie)
                    g.DrawRectangle(platherPen, rect.X, rect.Y, rect.Width, rect.Height);

                foreach (RectangleF rect in liPolPodstopnie)
                    g.DrawRectangle(platherPen, rect.X, rect.Y, rect.Width, rect.Height);
            }
            #endregion // RYS WIDOK SCHODOW



            #region RYS CALY WIDOK SCHODOW W CELU WYS LINII POMOCNICZYCH
            {
                // Dashed verticals at both vertical-edge points run from the bottom line to the
                // panel top, inside the clip.
                if (indexFragmPol == 6)
                {
                    #region nowe linie pomocnicze poprzeczne
                    {
                        //punkt przeciecia krawedzi przedniej  (gornej)  z LEWYM  podestem

                        Pen pen = new Pen(platherPen.Color);
                        float[] dashValues = { 4, 4 };
                        pen.DashPattern = dashValues;
                        g.DrawLine(pen,
                            liPol_KrawPionowa[0].X,
                            liKrDasz_Sp[0].Y,
                            liPol_KrawPionowa[0].X,
                            ptPocz.Y);
                        g.DrawLine(pen,
                            liPol_KrawPionowa[1].X,
                            liKrDasz_Sp[0].Y,
                            liPol_KrawPionowa[1].X,
                            ptPocz.Y);
                    }
                    #endregion
                }
                // The clip is removed so the handrail and guide lines above the panel, in the
                // reserved band, stay visible.
                g.ResetClip();

                if (indexFragmPol == 6)
                {
                    #region dodatkowe linie wymiarowe
                    {
                        // rysowanie linii wymiarowej od dolu biegu

                        float heightUch = (indexFragmPol == 6) ? Porecze.PoreczeCollection[0].Uchwyt.Grubosc : Porecze.PoreczeCollection[1].Uchwyt.Grubosc;
                        float wyPolDuHorOdKrOdgZPor = (indexFragmPol == 6) ? Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna : Policzki.PoliczkiCollection[1].OdstepPionStopKrawGorna;
                        float wystepPozaKrGorna = (indexFragmPol == 6) ? Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                        float wystStopienNaWklN = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;
                        // Length of the horizontal handrail extension: the nosing overhang plus
                        // the handrail projection beyond the upper edge, plus a full step width
                        // when OstStopienNaWysKond is set. Example: 30 + 300 + 280 = 610 units.
                        float temp_webPat2_p = wystStopienNaWklN + wystepPozaKrGorna;
                        temp_webPat2_p = ((Bieg2D)this.Biegi[0]).OstStopienNaWysKond ? temp_webPat2_p + ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc : temp_webPat2_p;
                        List<PointF> dimPTsLold = new List<PointF>();     //for lining
                        List<PointF> dimPtsAl = new List<PointF>();

                        // poglebienie sciany gornej
                        if (indexFragmPol == 6)
                        {
                            if (poreczeRightPokaz)
                            {
                                foreach (PointF pt in liPolKrawGorna)
                                    dimPTsLold.Add(new PointF(pt.X, pt.Y - (heightBaluatradaL * scale) + wyPolDuHorOdKrOdgZPor * scale));   //add differences of heighs

                                // Extends the handrail horizontally from the last raised point by
                                // the computed length, towards smaller X; the mirror applies on
                                // left-turning runs.
                                dimPTsLold.Add(new PointF(dimPTsLold[dimPTsLold.Count - 1].X - temp_webPat2_p * scale, dimPTsLold[dimPTsLold.Count - 1].Y));

                                // The second handrail line is computed at the grip thickness from
                                // the first, and the two end caps join the lines into a closed
                                // band.
                                dimPtsAl = GetPointsOfPararellLine(dimPTsLold, (heightUch * scale), -1);
                                for (int i = 0; i < dimPTsLold.Count - 1; i++)
                                {
                                    g.DrawLine(balustradaPen, dimPTsLold[i], dimPTsLold[i + 1]);
                                }
                                for (int i = 0; i < dimPtsAl.Count - 1; i++)
                                {
                                    g.DrawLine(balustradaPen, dimPtsAl[i], dimPtsAl[i + 1]);
                                }
                                g.DrawLine(balustradaPen, dimPTsLold[0], dimPtsAl[0]);
                                g.DrawLine(balustradaPen, dimPTsLold[dimPTsLold.Count - 1], dimPtsAl[dimPtsAl.Count - 1]);
                                g.DrawLine(balustradaPen, dimPTsLold[dimPTsLold.Count - 1], dimPTsLold[dimPTsLold.Count - 2]);
                                g.DrawLine(balustradaPen, dimPtsAl[dimPtsAl.Count - 1], dimPtsAl[dimPtsAl.Count - 2]);
                            }
                        }

                        // When the right handrail is hidden, the height is zeroed, so the guide
                        // lines stop at ptPocz.Y + offset * scale instead of reaching the
                        // handrail.
                        if (!poreczeRightPokaz)
                            heightBaluatradaL = 0;

                        Pen pen = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
                        float[] dashValues = { 4, 4 };
                        pen.DashPattern = dashValues;
                        // Dashed dimension-colour verticals at both edge points, drawn from the
                        // bottom line up to the handrail line. Example: (900 - 50) * 0.2 puts the
                        // top 170 px above ptPocz.Y.
                        g.DrawLine(pen,
                            liPol_KrawPionowa[0].X,
                            liKrDasz_Sp[0].Y,
                            liPol_KrawPionowa[0].X,
                            ptPocz.Y - (heightBaluatradaL - wys_odstepPrzodKrOdg) * scale);
                        g.DrawLine(pen,
                            liPol_KrawPionowa[1].X,
                            liKrDasz_Sp[0].Y,
                            liPol_KrawPionowa[1].X,
                            ptPocz.Y - (heightBaluatradaL - wys_odstepPrzodKrOdg) * scale);
                    }
                    #endregion
                }
                // All fragments return here with the size pair from GetDrawingSize_PoliczekWR,
                // unaffected by the scaling above.
                return sz;
            }
            #endregion // KONIEC WIDOK SCHODOW
        }
    }
}
