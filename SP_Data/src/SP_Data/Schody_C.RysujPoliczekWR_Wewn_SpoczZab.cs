/*
 * Draws the unfolded inner stringer for the stair variant with a landing and a winder, scaled to
 * fit the given canvas. It calls RysujRozwWewnPoliczka_SpoczZab and GetDrawingSize_PoliczekWR,
 * then overwrites the shared geometry lists (liPolKrawGorna, liPolKrawDolna, liPolStopnie and the
 * rest) with canvas coordinates. Fragment 6 gets chained measurement dimensions, dashed alignment
 * lines and, if shown, a handrail outline. Any other fragment gets a dimensioned outline with
 * segment lengths and angles. The chosen scale and origin are written back to Podglad for later
 * use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {

        /// <summary>
        /// Returns the two sizes from GetDrawingSize_PoliczekWR unchanged. sz[0] is the drawing
        /// extent in model units and sz[1] the room reserved for dimension lines. indexFragmPol
        /// chooses the layout: 6 draws the measurement-field view, and every other value draws the
        /// dimensioned stringer outline. Only 7 is also tested, to pick which handrail adds height.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Wewn_SpoczZab(Rectangle c, Graphics g, int indexFragmPol)
        {
            // This array is replaced by the result of GetDrawingSize_PoliczekWR before it is read,
            // so its initial contents never reach the caller.
            SizeF[] sz = new SizeF[2];

            #region zmienne
            int iSpocznik = 2;
            int iZabieg = 0;

            // These casts need at least three entries in Spoczniki, of type Spocznik2D, and at
            // least one Zabieg2D in Zabiegi. Otherwise the reads throw before anything is drawn.
            int transitionSteps = ((Spocznik2D)Spoczniki[iSpocznik]).LiczbaStopniPrzed;
            int estrodaIlosc = ((Spocznik2D)Spoczniki[iSpocznik]).LiczbaStopniZa;
            int transitionStepsZab = ((Zabieg2D)Zabiegi[iZabieg]).LiczbaStopniZabiegowych;
            int transitionStepsZabZa = ((Zabieg2D)Zabiegi[iZabieg]).LiczbaStopniZa;
            double dblDodPrzed = ((Spocznik2D)Spoczniki[iSpocznik]).SzerDodatkowaPrzed;
            double dblDodZa = ((Spocznik2D)Spoczniki[iSpocznik]).SzerDodatkowaZa;
            #endregion
            #region stałe
            // Two pixels are taken off each dimension, which leaves a small margin so outlines at
            // the very edge are not cut off.
            int canvasWidth = c.Width - 2;

            int canvasHeight;
            #endregion

            // In preview the toolbar covers part of the control, so its height is subtracted. When
            // printing, the full page rectangle is available.
            if (TrybRysowania == enTrybRysowania.Print)
            { canvasHeight = c.Height - 2; }
            else { canvasHeight = c.Height - PreviewFormToolbarHeight - 2; }

            UstawUkladWspolrz(c, g);

            // Left-turning stairs are drawn as a mirror image: shift by the width, then flip X.
            // Every later drawing step relies on this being in place.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(canvasWidth, 0);
                g.ScaleTransform(-1, 1);
            }

            #region definicja piór
            Pen p = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen pPorecz = new Pen(Podglad.KolorUzytk.Porecze);
            Pen p0 = new Pen(Podglad.KolorUzytk.Policzki);
            #endregion
            #region Rysuj rozwinięcie wewnętrzne poręczy, policzka oraz pól pomiarowych

            // The drawing helper runs before the size query, and both run before the scaling loops
            // below. Those loops read the lists and sizes as model values.
            RysujRozwWewnPoliczka_SpoczZab(c, g, indexFragmPol);
            sz = GetDrawingSize_PoliczekWR();
            #endregion

            #region rysuj wykres KG i KD w ukladzie współrzednych

            RectangleF bb;
            cLiniaWymiarowa lw;
            #region obliczenie współczynnika skali
            float Sc;
            float wysCanvasRys = sz[0].Width;
            float wysRysunku = sz[0].Height;
            int dimLineOffset_X = (int)sz[1].Width;
            int dimLineOffset_Y = (int)sz[1].Height;

            float wysBlachyPor, wysponKrawGornejPol;
            // Both branches read the same values, so the fragment index does not affect these two
            // numbers.
            if (indexFragmPol == 6)
            {
                wysBlachyPor = Porecze.PoreczeCollection[0].WysBalustrady;
                wysponKrawGornejPol = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            }
            else
            {
                wysBlachyPor = Porecze.PoreczeCollection[0].WysBalustrady;
                wysponKrawGornejPol = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            }

            float wystDolnyPol = Policzki.PoliczkiCollection[0].WystepDolny;
            bool pokazPorClewa = Porecze.PoreczeCollection[0].Pokaz;
            bool pokazPorPrawa = Porecze.PoreczeCollection[1].Pokaz;

            // wysBlach is the extra height the handrail reaches above the stringer's top edge. It
            // stays 0 unless the fragment's handrail is shown: the right one (collection index 1)
            // for fragment 6, the left one (index 0) for fragment 7. Example: balustrade 900 and
            // top-edge offset 50 give 850.
            float wysBlach = 0;
            //sprawdź czy jest obecna jakaś poręcz, w zalezności od tego, uwzględnij wysokość balustrady poręczy w obliczeniach skali
            if (indexFragmPol == 6)
            {
                if (pokazPorPrawa) wysBlach = wysBlachyPor - wysponKrawGornejPol;
            }
            if (indexFragmPol == 7)
            {
                if (pokazPorClewa) wysBlach = wysBlachyPor - wysponKrawGornejPol;
            }

            // The handrail height is added to the fitted height so the scale leaves room for it
            // inside the canvas.
            wysRysunku += wysBlach;

            // Each axis gets its own fit factor after the dimension-line margin, and the smaller
            // one wins. Example: a 800 px wide canvas with a 100 px offset and a 3500 wide drawing
            // gives 0.2. A 600 px high canvas with a 100 px offset and a 2000 high drawing gives
            // 0.25. So Sc is 0.2 before zoom.
            float XScale = ((float)canvasWidth - (float)dimLineOffset_X) / wysCanvasRys;
            float YScale = ((float)canvasHeight - (float)dimLineOffset_Y) / wysRysunku;
            Sc = XScale < YScale ? XScale : YScale;
            Sc *= (float)ZoomFactor;

            // The zoomed scale is clamped to [MIN_S, MAX_S]. A print setting in fixed-scale mode
            // then overrides the fit entirely with WspSkalowania, and that value is not clamped.
            Sc = Sc < MIN_S ? MIN_S : Sc;
            Sc = Sc > MAX_S ? MAX_S : Sc;
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
            {
                Sc = this.WspSkalowania;
            }
            // Publishing the final scale lets the preview convert between pixels and model units
            // after drawing.
            Podglad.WspSkaliPodgladu = Sc;
            #endregion

            #region oblicz położenie początku ukladu wsp;
            // The origin A centres the scaled drawing on the canvas. It is then shifted by the
            // handrail height, so the stringer sits below the space reserved for the handrail.
            PointF A = new PointF();
            A.X = (canvasWidth - wysCanvasRys * Sc) / 2;
            A.Y = (canvasHeight - wysRysunku * Sc) / 2;
            A.Y += wysBlach * Sc;
            Podglad.ptBlockInsertionPoint.X = A.X;
            Podglad.ptBlockInsertionPoint.Y = A.Y;
            // Any clip left by the helper drawing above is dropped before the outline is
            // positioned.
            g.ResetClip();
            #endregion

            #region Rysuj obrys policzka i stopni w UW
            PointF pt;
            pt = new PointF();
            List<PointF> ptsKrawGorna = new List<PointF>();
            pt = new PointF();
            // ptsKrawGorna[0] is the corner diagonally opposite A of the stringer box, leaving out
            // the handrail height. Many dimension and outline calls below use it as the closing
            // corner.
            pt.X = A.X + wysCanvasRys * Sc;
            pt.Y = A.Y + wysRysunku * Sc;
            pt.Y -= wysBlach * Sc;
            ptsKrawGorna.Insert(0, pt);
            float Xk = A.X;
            float Yk = A.Y;
            RectangleF r = new RectangleF();
            // Each list is converted in place as model*Sc + origin. From here on the shared fields
            // hold canvas coordinates, so running these loops again over the same lists would
            // scale the values twice.
            for (int i = 0; i < liPolKrawGorna.Count; i++)
            {
                pt = new PointF();
                pt.X = liPolKrawGorna[i].X * Sc;
                pt.X += Xk;
                pt.Y = liPolKrawGorna[i].Y * Sc;
                pt.Y += Yk;
                liPolKrawGorna[i] = pt;
            }
            for (int i = 0; i < liPolKrawDolna.Count; i++)
            {
                pt = new PointF();
                pt.X = liPolKrawDolna[i].X * Sc;
                pt.X += Xk;

                pt.Y = liPolKrawDolna[i].Y * Sc;
                pt.Y += Yk;
                liPolKrawDolna[i] = pt;
            }
            // Rectangles are scaled in width and height as well as shifted, and so are the riser
            // rectangles in the next loop.
            for (int i = 0; i < liPolStopnie.Count; i++)
            {
                r = new RectangleF();
                r.X = liPolStopnie[i].X * Sc;
                r.X += Xk;

                r.Y = liPolStopnie[i].Y * Sc;
                r.Y += Yk;

                r.Width = liPolStopnie[i].Width * Sc;
                r.Height = liPolStopnie[i].Height * Sc;

                liPolStopnie[i] = r;
            }
            for (int i = 0; i < liPolPodstopnie.Count; i++)
            {
                r = new RectangleF();
                r.X = liPolPodstopnie[i].X * Sc;
                r.X += Xk;
                r.Y = liPolPodstopnie[i].Y * Sc;
                r.Y += Yk;
                r.Width = liPolPodstopnie[i].Width * Sc;
                r.Height = liPolPodstopnie[i].Height * Sc;
                liPolPodstopnie[i] = r;
            }
            for (int i = 0; i < liPol_KrawPionowa.Count; i++)
            {
                pt = new PointF();
                pt.X = liPol_KrawPionowa[i].X * Sc;
                pt.X += Xk;

                pt.Y = liPol_KrawPionowa[i].Y * Sc;
                pt.Y += Yk;
                liPol_KrawPionowa[i] = pt;
            }
            for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
            {
                pt = new PointF();
                pt.X = liPol_DimPtsGorne[i].X * Sc;
                pt.X += Xk;

                pt.Y = liPol_DimPtsGorne[i].Y * Sc;
                pt.Y += Yk;
                liPol_DimPtsGorne[i] = pt;
            }
            for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
            {
                pt = new PointF();
                pt.X = liPol_DimPtsDolne[i].X * Sc;
                pt.X += Xk;

                pt.Y = liPol_DimPtsDolne[i].Y * Sc;
                pt.Y += Yk;
                liPol_DimPtsDolne[i] = pt;
            }
            //uwaga; jesli krawędź dolna składa sie z dwóch pionowych prostych lini, pole pomiarowe rysuje
            //sie jedno nad drugim. usun drugą z tych lini. zaczyna to mieć znaczenie dopiero gdy
            //do utworzenia narysuj policzek wykorzystamy sciezki - wtedy nie da sie wyróżnić dwóch tych samych lini
            //jedna nachodzącą na drugą
            if (liPolKrawDolna.Count > 1)
            {
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                {
                    //jeśli pion to półka - usuń półkę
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

            // Collection index 0 feeds the P flag and index 1 the L flag. Only PokazPoliczekL
            // gates the outline drawn further down.
            bool PokazPoliczekP = Policzki.PoliczkiCollection[0].Pokaz;
            bool PokazPoliczekL = Policzki.PoliczkiCollection[1].Pokaz;

            // wystDolnyA is A moved by the top-edge offset. wystDolnyB is the far corner moved
            // back by the lower projection. They bound the dimensions drawn when the stringer
            // itself is hidden.
            PointF wystDolnyA = new PointF(A.X, A.Y + wysponKrawGornejPol * Sc);
            PointF wystDolnyB = new PointF(ptsKrawGorna[0].X - wystDolnyPol*Sc, ptsKrawGorna[0].Y);
            #region rysuj pola pomiarowe
            if (indexFragmPol == 6)
            {
                //narysuj wymiar 
                //zmienne potrzebne w konwersji
                List<PointF> ptsGorne = new List<PointF>();
                // The dimension points are copied into local lists, so the loops below iterate
                // over separate lists rather than the fields.
                foreach (PointF pt1 in liPol_DimPtsGorne) ptsGorne.Add((PointF)pt1);
                List<PointF> ptsDolne = new List<PointF>();
                foreach (PointF pt1 in liPol_DimPtsDolne) ptsDolne.Add((PointF)pt1);
                bb = new RectangleF(A.X, A.Y, wysCanvasRys * Sc, wysRysunku * Sc);

                // The coordinate system and the left-turn mirror are set up again, so the
                // dimension lines use the same frame as the outline whatever transform the earlier
                // helper left on g.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(canvasWidth, 0);
                    g.ScaleTransform(-1, 1);
                }
                lw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                lw.IloscMiejscPoPrzecinku = 2;
                lw.s = Sc;

                lw.PominPionowe = false;
                lw.PominPoziome = false;

                // The per-field dimensions are printed with one decimal. The overall edge
                // dimensions below switch back to two.
                lw.IloscMiejscPoPrzecinku = 1;
                // Each pair of consecutive points gets a dimension whose box spans just that pair.
                // Fewer than two points draws nothing.
                for (int j = 1; j < ptsGorne.Count; j++)
                {

                    float X = ptsGorne[j].X;
                    float Y = ptsGorne[j].Y;
                    float W = Math.Abs(ptsGorne[j - 1].X - ptsGorne[j].X);
                    float H = Math.Abs(ptsGorne[j - 1].Y - ptsGorne[j].Y);
                    bb = new RectangleF(X, Y, W, H);
                    lw.RysujWgBBox2(ptsGorne[j], ptsGorne[j - 1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                for (int j = 1; j < ptsDolne.Count; j++)
                {

                    float X = ptsDolne[j].X;
                    float Y = ptsDolne[j].Y;
                    float W = Math.Abs(ptsDolne[j - 1].X - ptsDolne[j].X);
                    float H = Math.Abs(ptsDolne[j - 1].Y - ptsDolne[j].Y);
                    bb = new RectangleF(X, Y, W, H);
                    lw.RysujWgBBox2(ptsDolne[j], ptsDolne[j - 1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                //krawedz lewa i prawa
                bb = new RectangleF(A.X, A.Y, wysCanvasRys * Sc, wysRysunku * Sc);

                lw.IloscMiejscPoPrzecinku = 2;
                // This box leaves out the handrail height, so edge dimensions hug the stringer
                // rather than the handrail.
                bb = new RectangleF(A.X, A.Y, wysCanvasRys * Sc, (wysRysunku - wysBlach) * Sc);
                // Inside this branch indexFragmPol is 6, so the choice depends only on
                // PokazPoliczekL. Both paths read liPol_KrawPionowa[0] and [1], so that list needs
                // two points.
                if (((indexFragmPol == 6) && PokazPoliczekL) || ((indexFragmPol == 7) && PokazPoliczekP))
                {
                    // The chain runs from the last bottom field point through both vertical-edge
                    // points to the far corner. The call passing 1 spans the whole chain.
                    lw.RysujWgBBox2(ptsDolne[ptsDolne.Count - 1], liPol_KrawPionowa[1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liPol_KrawPionowa[0], ptsKrawGorna[0], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(ptsDolne[ptsDolne.Count - 1], ptsKrawGorna[0], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    lw.RysujWgBBox2(ptsKrawGorna[0], new PointF(A.X, A.Y), Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    lw.RysujWgBBox2(wystDolnyB, wystDolnyA, Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    // When a handrail height is counted, an extra left-side dimension shows the
                    // full balustrade height measured from wystDolnyA.
                    if (wysBlach != 0) lw.RysujWgBBox2(wystDolnyA, new PointF(wystDolnyA.X, wystDolnyA.Y - wysBlachyPor * Sc), Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
                else
                {
                    // With the stringer hidden, the chain starts and ends at wystDolnyA and
                    // wystDolnyB instead of the field points and the corner.
                    lw.RysujWgBBox2(wystDolnyA, liPol_KrawPionowa[1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liPol_KrawPionowa[0], wystDolnyB, Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(wystDolnyA, wystDolnyB, Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    lw.RysujWgBBox2(wystDolnyB, wystDolnyA, Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (wysBlach != 0) lw.RysujWgBBox2(wystDolnyA, new PointF(wystDolnyA.X, wystDolnyA.Y - wysBlachyPor * Sc), Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
            }
            #endregion
            else
            {
                #region narysuj policzek
                // Outline dimensions use the box including the handrail height, unlike the
                // fragment 6 edge dimensions.
                bb = new RectangleF(A.X, A.Y, wysCanvasRys * Sc, wysRysunku * Sc);

                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(canvasWidth, 0);
                    g.ScaleTransform(-1, 1);
                }
                lw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                lw.IloscMiejscPoPrzecinku = 2;
                lw.s = Sc;
                // On each side, consecutive edge points get dimensions passed 0, the edge closure
                // gets 1, and the corner-to-corner span gets 2. This order repeats for the bottom,
                // top, left and right sides.
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                {
                    lw.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                lw.RysujWgBBox2(liPolKrawDolna[0], ptsKrawGorna[0], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], ptsKrawGorna[0], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);

                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                {
                    lw.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                lw.RysujWgBBox2(A, liPolKrawGorna[liPolKrawGorna.Count - 1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                lw.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                lw.RysujWgBBox2(A, liPolKrawGorna[0], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);

                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                {
                    lw.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                }
                lw.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], A, Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                lw.RysujWgBBox2(liPolKrawDolna[0], A, Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                {
                    lw.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                }
                lw.RysujWgBBox2(ptsKrawGorna[0], liPolKrawGorna[0], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                lw.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                lw.RysujWgBBox2(ptsKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], Sc, bb, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);
                #endregion

                #region Zwymiaruj policzek

                // The contour runs from the far corner along the top edge, then to A, then back
                // along the reversed bottom edge. That gives one closed polygon for the length and
                // angle annotations.
                List<PointF> kont = new List<PointF>();//kontur policzka
                kont.Clear();
                kont.Add(ptsKrawGorna[0]);

                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    kont.Add(liPolKrawGorna[i]);
                }
                // A is skipped when it coincides with the last top point, so no zero-length edge
                // or degenerate angle is produced.
                if (!A.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1])) kont.Add(A);
                // The bottom edge is reversed only while the contour is built, and restored after
                // the angles are drawn. The outline drawing below expects the original order.
                liPolKrawDolna.Reverse();
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    if (i == liPolKrawDolna.Count - 1)
                    {
                        // Both points are rounded to one decimal before comparing, so float noise
                        // does not add a near-duplicate closing vertex.
                        PointF dolnyOstatni = new PointF((float)Math.Round(liPolKrawDolna[i].X, 1), (float)Math.Round(liPolKrawDolna[i].Y, 1));
                        PointF gornyPierwszy = new PointF((float)Math.Round(ptsKrawGorna[0].X, 1), (float)Math.Round(ptsKrawGorna[0].Y, 1));
                        if (!(dolnyOstatni.Equals(gornyPierwszy)))
                        {
                            kont.Add(liPolKrawDolna[i]);
                        }
                    }
                    else
                    {
                        kont.Add(liPolKrawDolna[i]);
                    }

                }
                // Setting both skip flags on the dimension line object affects the calls that
                // follow. Edges along its axes are left to the dimensions already drawn above.
                lw.PominPionowe = true;
                lw.PominPoziome = true;
                bool osiowanieDolne, osiowanieGorne;
                osiowanieDolne = true;
                osiowanieGorne = true;
                for (int i = 0; i < kont.Count; i++)
                {

                    // The last vertex pairs with the first, so every edge of the closed contour
                    // gets a dimension.
                    if (i == kont.Count - 1) lw.RysujDowolnie(kont[i], kont[0], Sc, (float)cLiniaWymiarowa.OdstepLiniiWym, osiowanieDolne, osiowanieGorne);
                    else lw.RysujDowolnie(kont[i], kont[i + 1], Sc, (float)cLiniaWymiarowa.OdstepLiniiWym, osiowanieDolne, osiowanieGorne);

                }
                // Each vertex is measured against its two neighbours, wrapping around at both
                // ends. This needs at least two contour points.
                for (int i = 0; i < kont.Count; i++)
                {
                    if (i == 0) lw.RysujMiareKata(kont[kont.Count - 1], kont[i], kont[i + 1], false);
                    else if (i == kont.Count - 1) lw.RysujMiareKata(kont[i - 1], kont[i], kont[0], false);
                    else lw.RysujMiareKata(kont[i - 1], kont[i], kont[i + 1], false);
                }
                // This second reversal restores liPolKrawDolna to its original order for the
                // outline drawing.
                liPolKrawDolna.Reverse();
                #endregion
            }

            #region Rysuj obrysy policzków
                // Drawing is clipped to the scaled drawing box plus one pixel on each side,
                // intersected with any existing clip.
                RectangleF cpLim = new RectangleF();
                cpLim.X = A.X - 1;
                cpLim.Y = A.Y - 1;
                cpLim.Width = wysCanvasRys * Sc + 2;
                cpLim.Height = wysRysunku * Sc + 2;
                g.SetClip(cpLim, CombineMode.Intersect);
                #region rysuj obrys policzka

                // The stringer outline depends only on PokazPoliczekL. The steps and risers below
                // are drawn either way.
                if (PokazPoliczekL)
                {
                    if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                    {
                        // In curve mode each edge is a cardinal spline through its points with its
                        // own tension, and an edge with a single point is skipped. Otherwise the
                        // points are joined by straight lines.
                        if (liPolKrawGorna.Count > 1) g.DrawCurve(p0, liPolKrawGorna.ToArray(), CurveTension_KrawGornaPol);
                        if (liPolKrawDolna.Count > 1) g.DrawCurve(p0, liPolKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
                    }
                    else
                    {
                        for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                        {
                            g.DrawLine(p0, liPolKrawGorna[i], liPolKrawGorna[i + 1]);
                        }
                        for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                        {
                            g.DrawLine(p0, liPolKrawDolna[i], liPolKrawDolna[i + 1]);
                        }
                    }
                    // These four lines close the outline: the far corner meets the first point of
                    // each edge, and A meets the last. The A-to-top line is skipped when the two
                    // points are the same.
                    g.DrawLine(p0, ptsKrawGorna[0], liPolKrawDolna[0]);
                    g.DrawLine(p0, ptsKrawGorna[0], liPolKrawGorna[0]);
                    if (!A.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1])) g.DrawLine(p0, A, liPolKrawGorna[liPolKrawGorna.Count - 1]);
                    g.DrawLine(p0, A, liPolKrawDolna[liPolKrawDolna.Count - 1]);
                    
                }
                #endregion

                #region rysuj ewentualne stopnie i podnóżki zabiegowe
                foreach (RectangleF stopnie in liPolStopnie)
                {
                    g.DrawRectangle(p, stopnie.X, stopnie.Y, stopnie.Width, stopnie.Height);
                }
                foreach (RectangleF podstopnie in liPolPodstopnie)
                {
                    g.DrawRectangle(p, podstopnie.X, podstopnie.Y, podstopnie.Width, podstopnie.Height);
                }
                //linia osiowania
                if (indexFragmPol == 6)
                {
                    Pen osiowanie = new Pen(Podglad.KolorUzytk.Stopnie);
                    float[] dpat = { 4.0F, 4.0F };
                    osiowanie.DashPattern = dpat;
                    g.DrawLine(osiowanie, new PointF(liPol_KrawPionowa[0].X, ptsKrawGorna[0].Y), new PointF(liPol_KrawPionowa[0].X, A.Y));
                    g.DrawLine(osiowanie, new PointF(liPol_KrawPionowa[1].X, ptsKrawGorna[0].Y), new PointF(liPol_KrawPionowa[1].X, A.Y));
                }
                #endregion
                #endregion
                // The clip is released here so the handrail outline can extend beyond the stringer
                // box.
                g.ResetClip();
            #region rysuj obrys poręczy poprawiony
            if (indexFragmPol == 6)
            {
                // The handrail's closing run is the step width plus its overhang past the top
                // edge. A full step width is added when the last step sits at floor level.
                float grubBal = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                float odstepKrawGornej = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                float wystPozaKrawGorna = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                float stSzNoz = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                float szWystSum = stSzNoz + wystPozaKrawGorna;
                szWystSum = ((Bieg2D)Biegi[0]).OstStopienNaWysKond ? szWystSum + ((Bieg2D)Biegi[0]).Stopien.Szerokosc : szWystSum;
                if (pokazPorPrawa)
                {
                    List<PointF> ptsPorKrawGorna = new List<PointF>();
                    foreach (PointF p1 in liPolKrawGorna)
                    {
                        // The handrail's top line copies the stringer's top edge, offset by the
                        // balustrade height less the top-edge offset. Its end is then extended
                        // straight by the closing run.
                        ptsPorKrawGorna.Add(new PointF(p1.X, p1.Y - wysBlachyPor * Sc + odstepKrawGornej * Sc));
                    }
                    ptsPorKrawGorna.Add(new PointF(ptsPorKrawGorna[ptsPorKrawGorna.Count - 1].X - szWystSum * Sc, ptsPorKrawGorna[ptsPorKrawGorna.Count - 1].Y));

                    List<PointF> ptsPorKrawDolna = new List<PointF>();

                    // The lower handrail line is built as a parallel to the top line, one handrail
                    // thickness away on the side selected by -1.
                    ptsPorKrawDolna = GetPointsOfPararellLine(ptsPorKrawGorna, grubBal * Sc, -1);
                    if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                    {
                        // Only Count-2 segments are curved, so the final straight extension is
                        // left out of the spline and drawn as a line below.
                        if (ptsPorKrawGorna.Count > 1) g.DrawCurve(pPorecz, ptsPorKrawGorna.ToArray(), 0, ptsPorKrawGorna.Count - 2, CurveTension_KrawGornaPol);
                        if (ptsPorKrawDolna.Count > 1) g.DrawCurve(pPorecz, ptsPorKrawDolna.ToArray(), 0, ptsPorKrawDolna.Count - 2, CurveTension_KrawDolnaPol);
                    }
                    else
                    {
                        for (int j = 0; j < ptsPorKrawGorna.Count - 1; j++)
                        {
                            g.DrawLine(pPorecz, ptsPorKrawGorna[j], ptsPorKrawGorna[j + 1]);
                        }
                        for (int j = 0; j < ptsPorKrawDolna.Count - 1; j++)
                        {
                            g.DrawLine(pPorecz, ptsPorKrawDolna[j], ptsPorKrawDolna[j + 1]);
                        }
                    }
                    // The end caps join the two lines. The last two lines draw the straight
                    // extension on both the top and lower handrail lines.
                    g.DrawLine(pPorecz, ptsPorKrawGorna[0], ptsPorKrawDolna[0]);
                    g.DrawLine(pPorecz, ptsPorKrawGorna[ptsPorKrawGorna.Count - 1], ptsPorKrawDolna[ptsPorKrawDolna.Count - 1]);
                    g.DrawLine(pPorecz, ptsPorKrawGorna[ptsPorKrawGorna.Count - 1], ptsPorKrawGorna[ptsPorKrawGorna.Count - 2]);
                    g.DrawLine(pPorecz, ptsPorKrawDolna[ptsPorKrawDolna.Count - 1], ptsPorKrawDolna[ptsPorKrawDolna.Count - 2]);
                }
                // With no handrail shown, the balustrade height is treated as 0. The alignment
                // lines then stop at A.Y plus the top-edge offset instead of reaching the
                // handrail.
                if (!pokazPorPrawa) { wysBlachyPor = 0; }
                #region narysuj linie osiowania z poręczy
                {
                    Pen osiowanie = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
                    float[] dpat = { 4.0F, 4.0F };
                    osiowanie.DashPattern = dpat;
                    g.DrawLine(osiowanie, new PointF(liPol_KrawPionowa[0].X, ptsKrawGorna[0].Y), new PointF(liPol_KrawPionowa[0].X, A.Y - (wysBlachyPor - wysponKrawGornejPol) * Sc));
                    g.DrawLine(osiowanie, new PointF(liPol_KrawPionowa[1].X, ptsKrawGorna[0].Y), new PointF(liPol_KrawPionowa[1].X, A.Y - (wysBlachyPor - wysponKrawGornejPol) * Sc));
                }
                #endregion
            }
            #endregion
            #endregion
            // The sizes are returned as GetDrawingSize_PoliczekWR gave them, without scale or
            // handrail height, so callers get model dimensions.
            return sz;
            }
    }
}
