/*
 * Draws or measures one unfolded stringer outline in a Graphics context for the Schody_I partial
 * class. The caller picks either a full scaled preview with treads, risers, dimension lines and
 * outline, or one of four fragments whose geometry is only stored. The method fits the drawing
 * into the target rectangle and mirrors it for Lewoskretne. It then places one upper and one lower
 * point per step and reduces the edges to corner vertices with the c2dLine offset and intersection
 * helpers. Fragments 1 and 3 flip m_KierunekBiegu for the duration of the call, and every return
 * path restores it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_I : Schody2D, System.Runtime.Serialization.ISerializable
    {
        #region RysujRozwPoliczka_BezSpocz

        /// <summary>
        /// indexFragmPol -1 draws the whole preview, including dimension lines. Values 0 to 3 draw
        /// no tread, riser, outline or dimension and instead fill the liPol* lists in block-local
        /// coordinates at scale 1. Clipping is set in every case that passes the width check. The
        /// returned array is the one from GetDrawingSize_RozwPoliczka_BezSpocz, so callers get the
        /// model size even when the method leaves early.
        /// </summary>
        protected SizeF[] RysujRozwPoliczka_BezSpocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] rectSizes = new SizeF[2];
            // A 2-pixel margin comes off each available dimension. Outside print mode the toolbar
            // height is also taken from the height, so the preview is not drawn under it.
            int wMax = c.Width - 2, hMax;
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
                hMax = c.Height - 2;
            else
                hMax = c.Height - PreviewFormToolbarHeight - 2; //pomniejsamy o wysokość paska

            // The coordinate system is set up first, so the mirror transform below composes on top
            // of it.
            UstawUkladWspolrz(c, g);

            // Fragments 1 and 3 are drawn with the opposite direction. The original value is kept
            // here so it can be put back on both the early return and the normal return.
            enKierunekBiegu kB_Orginal = KierunekBiegu;
            if ((indexFragmPol == 1)
                ||
                (indexFragmPol == 3))
            {
                if (kB_Orginal != enKierunekBiegu.Lewoskretne)
                    m_KierunekBiegu = (enKierunekBiegu.Lewoskretne);
                else
                    m_KierunekBiegu = (enKierunekBiegu.Prawoskretne);
            }

            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // Translating by wMax and then scaling X by -1 maps x to wMax - x, mirroring the
                // drawing inside the available width. For example, with wMax 798 a point at x 100
                // lands at 698.
                g.TranslateTransform(wMax, 0);
                g.ScaleTransform(-1, 1);
            }

            //rysowanie podglądu rozwinięcia policzka

            int indexPoliczka = 0;
            // Fragments 0 and 2 read stringer 1; fragments 1 and 3 and the full preview (-1) read
            // stringer 0.
            if ((indexFragmPol == 0)
                ||
                (indexFragmPol == 2))
                indexPoliczka = 1;
            else
                indexPoliczka = 0;

            // Every step value comes from the first element of Biegi, cast to Bieg2D, so all steps
            // in the loop below share one height and one width.
            int liczbaStopni = ((Bieg2D)Biegi[0]).LiczbaStopni;
            float wysStopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float szerStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float szerStopniaPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            float poliWystepDolny = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny;
            float poliOdstepPionowy = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna;
            float poliWysokosc = Policzki.PoliczkiCollection[indexPoliczka].Wysokosc;
            float stopienGruboscStopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float stopienNosek = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float stopienGruboscPodstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            float poliGrubosc = Policzki.PoliczkiCollection[indexPoliczka].Grubosc;
            float poliOdstUkosnyStopKraw = Policzki.PoliczkiCollection[indexPoliczka].Info_OdstUkosnyStopKrawDolna;
            float poliKatPoliczka = Policzki.PoliczkiCollection[indexPoliczka].Info_KatPoliczka;

            // sin(90° - angle) equals cos(angle), so ktx is the horizontal share of the slanted
            // distance. For example, a distance of 40 at a 30° angle gives about 40 × 0.866 =
            // 34.64.
            float ktx = poliOdstUkosnyStopKraw * (float)Math.Sin((90f - poliKatPoliczka) * (Math.PI / 180)); //składowa x kąta
            PointF pPrzecW_Schodow = new PointF();
            PointF pPrzecW_Schodow_2 = new PointF();

            c2dLine line = new c2dLine();
            Pen p = new Pen(Podglad.KolorUzytk.Stopnie);

            RectangleF recStopnia = new RectangleF();
            cLiniaWymiarowa wym;
            RectangleF recPol;

            // When this is false, no riser rectangles are created, and recPodstopnie stays empty.
            bool isPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;

            //listy przechowujące prostokąty stopnic i podstopnic
            List<RectangleF> recStopnie = new List<RectangleF>();
            List<RectangleF> recPodstopnie = new List<RectangleF>();

            // Element 0 is the size that gets scaled. Element 1 is truncated to int and subtracted
            // from the available pixels before the scale is computed.
            rectSizes = GetDrawingSize_RozwPoliczka_BezSpocz(indexPoliczka);
            float s = 0, wTotal = rectSizes[0].Width, hTotal = rectSizes[0].Height;
            int wPol = (int)rectSizes[1].Width, hPol = (int)rectSizes[1].Height;
            // The smaller of the two ratios keeps the whole block inside both limits. For example,
            // 800 px wide with 100 reserved and wTotal 3500 gives sx 0.2; 600 high with 50
            // reserved and hTotal 1100 gives sy 0.5; so s becomes 0.2 before zoom and clamping.
            float sx = ((float)(wMax - wPol) / wTotal), sy = ((float)(hMax - hPol) / hTotal);
            s = (sx < sy) ? sx : sy;
            s *= (float)ZoomFactor;
            // After the zoom factor is applied, s is clamped between MIN_S and MAX_S in that
            // order, so MAX_S wins if the two bounds ever cross.
            s = (s < MIN_S) ? MIN_S : s;
            s = (s > MAX_S) ? MAX_S : s;

            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
            {
                // In print mode with the scale-based print setting, the fitted value is replaced
                // by WspSkalowania, and the MIN_S/MAX_S clamps no longer apply.
                if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                    s = WspSkalowania;
            }

            // The preview scale is published before the fragment override below. For fragments the
            // stored value therefore still reflects the fitted scale, not 1.
            Podglad.WspSkaliPodgladu = s;

            //Jeżeli rysują się pojedyncze fragmenty policzków to skala jest s=1
            if (indexFragmPol != -1)
                s = 1;

            //punkt zaczepienia bloku podglądu
            PointF ptBlockInsertionPnt = new PointF((wMax - wTotal * s) / 2, (hMax - hTotal * s) / 2);

            Podglad.ptBlockInsertionPoint.X = ptBlockInsertionPnt.X;
            Podglad.ptBlockInsertionPoint.Y = ptBlockInsertionPnt.Y;

            // If the scaled width is no more than the board thickness plus 5 units, the method
            // restores the flight direction and returns before clipping, drawing or storing anything.
            if ((wTotal * s) <= (poliGrubosc * s) + 5 * s)
            {
                // With a positive s the test reduces to wTotal <= poliGrubosc + 5. For example,
                // wTotal 30 with a thickness of 25 returns here, while 31 continues.
                m_KierunekBiegu = kB_Orginal;
                return rectSizes;
            }

            // The clip rectangle is the block grown by 1 pixel on every side, so strokes lying
            // exactly on the block edges are not cut off.
            RectangleF recClip;
            recClip = new RectangleF();
            recClip.X = ptBlockInsertionPnt.X - 1;
            recClip.Y = ptBlockInsertionPnt.Y - 1;
            recClip.Width = wTotal * s + 2;
            recClip.Height = hTotal * s + 2;
            g.SetClip(recClip);

            //punkt zaczepienia 
            PointF pt;
            pt = new PointF();

            //punkt prawy dolny bloku podglądu
            List<PointF> listaPtPrawyDolny = new List<PointF>();
            pt = new PointF();
            // This is the bottom-right corner of the block, and every edge is built from it. It
            // sits at index 0 of listaPtPrawyDolny.
            pt.X = ptBlockInsertionPnt.X + wTotal * s;
            pt.Y = ptBlockInsertionPnt.Y + hTotal * s;
            listaPtPrawyDolny.Insert(0, pt);

            //lista punktów dla górnej i dolnej krawędzi policzka
            List<PointF> ptsPrawaKrawPol = new List<PointF>();
            List<PointF> ptsLewaKrawPol = new List<PointF>();

            #region obliczanie punktów dla krawędzi dolnej i górnej

            // The running Y starts at the block bottom minus the vertical stringer gap, and each
            // step lifts it by one scaled step height.
            float wystep = listaPtPrawyDolny[0].Y - poliOdstepPionowy * s;
            for (int i = 0; i < liczbaStopni; i++)
            {
                pt = new PointF();
                // X uses i, so the first point sits at the right edge minus the bottom overhang,
                // while Y has already moved up one step. For example, with the corner at (750,
                // 600), s 0.2, overhang 100, gap 50, height 180 and width 250: step 0 is (730,
                // 554) and step 1 is (680, 518).
                pt.X = (listaPtPrawyDolny[0].X - poliWystepDolny * s - i * szerStopnia * s);
                pt.Y = wystep - wysStopnia * s;
                wystep = pt.Y;

                ptsPrawaKrawPol.Add(pt);
                //prostokąty stopnic na policzku
                recStopnia.X = pt.X - szerStopnia * s - szerStopniaPlus * s;
                recStopnia.Y = pt.Y + poliOdstepPionowy * s;
                recStopnia.Width = szerStopnia * s + szerStopniaPlus * s;
                recStopnia.Height = stopienGruboscStopnicy * s;
                if (indexFragmPol == -1)
                    g.DrawRectangle(p, recStopnia.X, recStopnia.Y, recStopnia.Width, recStopnia.Height);

                // RectangleF is a value type, so the list keeps a copy, and reusing recStopnia for
                // the riser below does not change the stored tread.
                recStopnie.Add(recStopnia); //dodanie współrzędnych prostokąta stopnia
                //punkt dolny pod stopnicą

                pt = new PointF();
                // The lower edge point lies below the tread's left end by the tread thickness plus
                // the scaled ktx.
                pt.X = recStopnia.X;
                pt.Y = recStopnia.Y + stopienGruboscStopnicy * s +
                      ktx * s;
                ptsLewaKrawPol.Add(pt);

                if (isPodstopnica)
                {
                    // The riser starts at the tread's right end, set back by the nosing and its
                    // own thickness. It fills the height between the tread's underside and the
                    // next step: height minus tread thickness.
                    recStopnia.X = recStopnia.X + szerStopnia * s + szerStopniaPlus * s - stopienNosek * s -
                                            stopienGruboscPodstopnicy * s;
                    recStopnia.Y = recStopnia.Y + stopienGruboscStopnicy * s;
                    recStopnia.Width = stopienGruboscPodstopnicy * s;
                    recStopnia.Height = wysStopnia * s - stopienGruboscStopnicy * s;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(p, recStopnia.X, recStopnia.Y, recStopnia.Width,
                                        recStopnia.Height);
                    recPodstopnie.Add(recStopnia); //dodanie współrzędnych prostokąta podstopnicy
                }
            }
            #endregion

            //tworzenie nowej listy punktów, krawędzie pionowe
            List<PointF> liPtsPionLewa1 = new List<PointF>();
            // The upper list gains the block's top-left corner at the end, so its last segment
            // runs from the last step point to that corner.
            foreach (PointF pt2 in ptsPrawaKrawPol)
                liPtsPionLewa1.Add(pt2);
            liPtsPionLewa1.Add(ptBlockInsertionPnt);

            List<PointF> liPtsPionLewa2 = new List<PointF>();
            foreach (PointF pt3 in ptsLewaKrawPol)
                liPtsPionLewa2.Add(pt3);
            // If the last lower point, rounded to one decimal, falls left of the block, it is
            // replaced by a point on the block's left edge at the previous point's Y. This keeps
            // the lower chain inside the block.
            pt = liPtsPionLewa2[liPtsPionLewa2.Count - 1];
            if (Math.Round(pt.X, 1) < Math.Round(ptBlockInsertionPnt.X, 1))
            {
                pt = new PointF();
                pt.X = ptBlockInsertionPnt.X;
                pt.Y = liPtsPionLewa2[liPtsPionLewa2.Count - 2].Y;
                liPtsPionLewa2.RemoveAt(liPtsPionLewa2.Count - 1);
                liPtsPionLewa2.Add(pt);
            }

            // The value 3 selects the branch that builds the edges from the first and last upper
            // step points.
            int trybWierzcholkow = 3;

            // minPt and maxPt receive the block's top-left and bottom-right corners in drawing
            // coordinates.
            minPt = ptBlockInsertionPnt;
            maxPt = listaPtPrawyDolny[0];
            List<PointF> wierzcholkiKrawGornej = new List<PointF>();
            List<PointF> wierzcholkiKrawDolnej = new List<PointF>();

            #region wierzchołki krawedzi
            //wyliczanie wierzchołków krawędzi górnej i dolnej
            switch (trybWierzcholkow)
            {
                case 1:
                    {
                        List<PointF> dimPtsDolna = new List<PointF>();
                        //dimPts - punkty pomiarowe dla krawędzi pionowych policzka
                        for (int i = 0; i < liPtsPionLewa1.Count - 1; i++)
                        {
                            pt = new PointF();
                            pt.X = liPtsPionLewa2[i].X +
                                    (liPtsPionLewa1[i].X - liPtsPionLewa2[i].X) / 2;
                            pt.Y = (liPtsPionLewa1[i].Y + poliOdstepPionowy * s) + ((liPtsPionLewa2[i].Y - ktx * s) - (liPtsPionLewa1[i].Y + poliOdstepPionowy * s)) / 2;
                            dimPtsDolna.Add(pt);
                        }

                        PointF pPomiarowy = new PointF((szerStopnia + szerStopniaPlus) / 2, stopienGruboscStopnicy / 2 + poliOdstepPionowy);
                        c2dLine l1 = new c2dLine(new PointF(), new PointF(-szerStopnia, wysStopnia));

                        //wysokość pionowa do punktów pomiarowych
                        line = new c2dLine();
                        PointF pp = new PointF();
                        l1.CreatePerpendLine(pPomiarowy, ref line, ref pp);
                        float distAnalog = (float)Math.Sqrt(Math.Pow(pPomiarowy.X - pp.X, 2) + Math.Pow(pPomiarowy.Y - pp.Y, 2));
                        float distPion = poliWysokosc - distAnalog;

                        List<c2dLine> verLinesGorna = new List<c2dLine>();
                        List<c2dLine> verLinesDolna = new List<c2dLine>();
                        c2dLine lineGorna1 = new c2dLine();
                        c2dLine lineGorna2 = new c2dLine();
                        c2dLine l2 = new c2dLine(listaPtPrawyDolny[0], new PointF(listaPtPrawyDolny[0].X + 10, listaPtPrawyDolny[0].Y));

                        for (int i = 1; i < dimPtsDolna.Count; i++)
                        {
                            line = new c2dLine(dimPtsDolna[i], dimPtsDolna[i - 1]);
                            line.CreateParallelLines(distAnalog * s, ref lineGorna1, ref lineGorna2);
                            lineGorna1.IntersectInvinit(l2, ref pPrzecW_Schodow, ref pPrzecW_Schodow_2);

                            line.IntersectInvinit(l2, ref pPrzecW_Schodow_2, ref pPrzecW_Schodow);
                            if (pPrzecW_Schodow.X >= pPrzecW_Schodow_2.X)
                                verLinesGorna.Add(lineGorna1);
                            else
                                verLinesGorna.Add(lineGorna2);

                            line = new c2dLine(dimPtsDolna[i], dimPtsDolna[i - 1]);
                            line.CreateParallelLines(distPion * s, ref lineGorna1, ref lineGorna2);
                            lineGorna1.IntersectInvinit(l2, ref pPrzecW_Schodow, ref pPrzecW_Schodow_2);

                            line.IntersectInvinit(l2, ref pPrzecW_Schodow_2, ref pPrzecW_Schodow);
                            if (pPrzecW_Schodow.X <= pPrzecW_Schodow_2.X)
                                verLinesDolna.Add(lineGorna1);
                            else
                                verLinesDolna.Add(lineGorna2);
                        }

                        line = new c2dLine(ptBlockInsertionPnt, new PointF(ptBlockInsertionPnt.X + 10, ptBlockInsertionPnt.Y));
                        verLinesGorna.Add(line);
                        line = new c2dLine(ptBlockInsertionPnt, new PointF(ptBlockInsertionPnt.X, ptBlockInsertionPnt.Y + 10));
                        verLinesDolna.Add(line);

                        line = new c2dLine(listaPtPrawyDolny[0], new PointF(listaPtPrawyDolny[0].X, listaPtPrawyDolny[0].Y + 10));
                        verLinesGorna.Insert(0, line);
                        line = new c2dLine(listaPtPrawyDolny[0], new PointF(listaPtPrawyDolny[0].X + 10, listaPtPrawyDolny[0].Y));
                        verLinesDolna.Insert(0, line);

                        //wyliczanie wiercholkow krawędzi górnej
                        float maxDelta = 5;
                        float kat1 = 0, kat2 = 0, deltaKat = 0;
                        for (int i = 1; i < verLinesGorna.Count; i++)
                        {
                            if (verLinesGorna[i].IntersectInvinit(verLinesGorna[i - 1], ref pPrzecW_Schodow, ref pPrzecW_Schodow_2) != 0)
                            {
                                kat1 = 180 / (float)Math.PI * (float)Math.Atan(
                                    (verLinesGorna[i].EndPt.Y -
                                     verLinesGorna[i].StartPt.Y)
                                    / (verLinesGorna[i].EndPt.X -
                                        verLinesGorna[i].StartPt.X));

                                kat2 = 180 / (float)Math.PI * (float)Math.Atan(
                                    (verLinesGorna[i - 1].EndPt.Y - verLinesGorna[i - 1].StartPt.Y) /
                                      (verLinesGorna[i - 1].EndPt.X - verLinesGorna[i - 1].StartPt.X));

                                deltaKat = (kat1 > kat2) ? kat1 - kat2 : kat2 - kat1;

                                if (deltaKat > maxDelta)
                                    wierzcholkiKrawGornej.Add(pPrzecW_Schodow);
                            }
                        }
                        //wyliczanie wiercholkow krawędzi dolnej
                        for (int i = 1; i < verLinesDolna.Count; i++)
                        {
                            if (verLinesDolna[i].IntersectInvinit(verLinesDolna[i - 1], ref pPrzecW_Schodow, ref pPrzecW_Schodow_2) != 0)
                            {
                                kat1 = 180 / (float)Math.PI * (float)Math.Atan(
                                    (verLinesDolna[i].EndPt.Y -
                                     verLinesDolna[i].StartPt.Y)
                                    / (verLinesDolna[i].EndPt.X -
                                        verLinesDolna[i].StartPt.X));

                                kat2 = 180 / (float)Math.PI * (float)Math.Atan(
                                           (verLinesDolna[i - 1].EndPt.Y -
                                            verLinesDolna[i - 1].StartPt.Y)
                                           / (verLinesDolna[i - 1].EndPt.X -
                                               verLinesDolna[i - 1].StartPt.X));

                                deltaKat = (kat1 > kat2) ? kat1 - kat2 : kat2 - kat1;

                                if (deltaKat > maxDelta)
                                    wierzcholkiKrawDolnej.Add(pPrzecW_Schodow);
                            }
                        }
                    }
                    break;

                case 3:
                    {
                        // Only the first and last step points are used, so a single straight line
                        // stands for the whole upper slope. With one step no slope line is built,
                        // and the edges come from the boundary lines alone.
                        List<PointF> wierzPionyGorna = new List<PointF>();
                        if (liczbaStopni > 0)
                            wierzPionyGorna.Add(ptsPrawaKrawPol[0]);
                        if (liczbaStopni > 1)
                            wierzPionyGorna.Add(ptsPrawaKrawPol[ptsPrawaKrawPol.Count - 1]);

                        List<c2dLine> verLinesGorna = new List<c2dLine>();
                        List<c2dLine> verLinesDolna = new List<c2dLine>();
                        c2dLine lineGorna1 = new c2dLine();
                        c2dLine lineGorna2 = new c2dLine();
                        c2dLine l2 = new c2dLine(listaPtPrawyDolny[0], new PointF(listaPtPrawyDolny[0].X + 10, listaPtPrawyDolny[0].Y));
                        for (int i = 1; i < wierzPionyGorna.Count; i++)
                        {
                            // The line runs from the last step point to the first. Its two
                            // parallels at the stringer height are tested against the horizontal
                            // through the bottom-right corner. Whichever parallel's first returned
                            // intersection lies at or left of the slope's own is kept as the lower
                            // slope.
                            line = new c2dLine(wierzPionyGorna[i], wierzPionyGorna[i - 1]);
                            verLinesGorna.Add(line);
                            line.CreateParallelLines(poliWysokosc * s, ref lineGorna1, ref lineGorna2);
                            lineGorna1.IntersectInvinit(l2, ref pPrzecW_Schodow, ref pPrzecW_Schodow_2);

                            line.IntersectInvinit(l2, ref pPrzecW_Schodow_2, ref pPrzecW_Schodow);
                            if (pPrzecW_Schodow.X <= pPrzecW_Schodow_2.X)
                                verLinesDolna.Add(lineGorna1);
                            else
                                verLinesDolna.Add(lineGorna2);
                        }
                        // Boundary lines close both chains. The upper chain becomes right
                        // vertical, slope, top horizontal; the lower chain becomes bottom
                        // horizontal, offset slope, left vertical. Each chain's order is what
                        // makes consecutive intersections its corners.
                        line = new c2dLine(ptBlockInsertionPnt, new PointF(ptBlockInsertionPnt.X + 10, ptBlockInsertionPnt.Y));
                        verLinesGorna.Add(line);
                        line = new c2dLine(ptBlockInsertionPnt, new PointF(ptBlockInsertionPnt.X, ptBlockInsertionPnt.Y + 10));
                        verLinesDolna.Add(line);

                        line = new c2dLine(listaPtPrawyDolny[0], new PointF(listaPtPrawyDolny[0].X, listaPtPrawyDolny[0].Y + 10));
                        verLinesGorna.Insert(0, line);
                        line = new c2dLine(listaPtPrawyDolny[0], new PointF(listaPtPrawyDolny[0].X + 10, listaPtPrawyDolny[0].Y));
                        verLinesDolna.Insert(0, line);

                        // A corner is kept only when neighbouring lines differ by more than 1
                        // degree, so nearly collinear pieces do not add a vertex.
                        float maxDelta = 1;
                        float kat1 = 0, kat2 = 0, deltaKat = 0;
                        for (int i = 1; i < verLinesGorna.Count; i++)
                        {
                            if (verLinesGorna[i].IntersectInvinit(verLinesGorna[i - 1], ref pPrzecW_Schodow, ref pPrzecW_Schodow_2) != 0)
                            {
                                // For a vertical line dx is 0, and float division gives +Infinity
                                // for the +10 Y offset, so Atan yields 90 degrees instead of
                                // throwing. Atan also folds opposite directions together, so
                                // angles are compared modulo 180.
                                kat1 = 180 / (float)Math.PI * (float)Math.Atan(
                                    (verLinesGorna[i].EndPt.Y -
                                     verLinesGorna[i].StartPt.Y)
                                    / (verLinesGorna[i].EndPt.X -
                                        verLinesGorna[i].StartPt.X));
                                kat2 = 180 / (float)Math.PI * (float)Math.Atan(
                                        (verLinesGorna[i - 1].EndPt.Y -
                                            verLinesGorna[i - 1].StartPt.Y)
                                        / (verLinesGorna[i - 1].EndPt.X -
                                            verLinesGorna[i - 1].StartPt.X));
                                deltaKat = (kat1 > kat2) ? kat1 - kat2 : kat2 - kat1;

                                if (deltaKat > maxDelta)
                                    wierzcholkiKrawGornej.Add(pPrzecW_Schodow);
                            }
                        }

                        // The lower chain is handled the same way. Each corner is the first point
                        // IntersectInvinit returns for two neighbouring lines when that call
                        // returns nonzero.
                        for (int i = 1; i < verLinesDolna.Count; i++)
                        {
                            if (verLinesDolna[i].IntersectInvinit(verLinesDolna[i - 1], ref pPrzecW_Schodow, ref pPrzecW_Schodow_2) != 0)
                            {
                                kat1 = 180 / (float)Math.PI * (float)Math.Atan(
                                    (verLinesDolna[i].EndPt.Y -
                                     verLinesDolna[i].StartPt.Y)
                                    / (verLinesDolna[i].EndPt.X -
                                        verLinesDolna[i].StartPt.X));
                                kat2 = 180 / (float)Math.PI * (float)Math.Atan(
                                        (verLinesDolna[i - 1].EndPt.Y -
                                            verLinesDolna[i - 1].StartPt.Y)
                                        / (verLinesDolna[i - 1].EndPt.X -
                                            verLinesDolna[i - 1].StartPt.X));

                                deltaKat = (kat1 > kat2) ? kat1 - kat2 : kat2 - kat1;

                                if (deltaKat > maxDelta)
                                    wierzcholkiKrawDolnej.Add(pPrzecW_Schodow);
                            }
                        }
                    }
                    break;
            }
            #endregion

            // If the last lower corner lies above the block's top edge (smaller Y), its Y is
            // clamped to that edge and its X is kept.
            if (wierzcholkiKrawDolnej[wierzcholkiKrawDolnej.Count - 1].Y < ptBlockInsertionPnt.Y)
            {
                pt = new PointF();
                pt.X = wierzcholkiKrawDolnej[wierzcholkiKrawDolnej.Count - 1].X;
                pt.Y = ptBlockInsertionPnt.Y;
                wierzcholkiKrawDolnej[wierzcholkiKrawDolnej.Count - 1] = pt;
            }
            // Likewise, a first lower corner right of the block's right edge is pulled back to
            // that edge's X at its own Y.
            float minPr = wierzcholkiKrawDolnej[0].X;
            if (minPr > listaPtPrawyDolny[0].X)
            {
                pt = new PointF();
                pt.X = listaPtPrawyDolny[0].X;
                pt.Y = wierzcholkiKrawDolnej[0].Y;
                wierzcholkiKrawDolnej[0] = pt;
            }

            #region usunięcie niepotrzebnych wierzchołków
            //usunięcie niepotrzebnych wierzchołków
            RepairPtsList(wierzcholkiKrawGornej);
            // Both vertex lists are passed to RepairPtsList before they are stored or drawn.
            RepairPtsList(wierzcholkiKrawDolnej);
            #endregion

            //zapisanie punktów do list policzka
            if (indexFragmPol != -1)
            {
                switch (indexFragmPol)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                        // Each stored list is cleared and then refilled, so a repeated call for
                        // another fragment replaces the previous geometry instead of appending to
                        // it.
                        liPolKrawGorna.Clear(); foreach (PointF pt4 in wierzcholkiKrawGornej) liPolKrawGorna.Add(pt4);
                        liPolKrawDolna.Clear(); foreach (PointF pt5 in wierzcholkiKrawDolnej) liPolKrawDolna.Add(pt5);
                        liPolStopnie.Clear(); foreach (RectangleF r1 in recStopnie) liPolStopnie.Add(r1);
                        liPolPodstopnie.Clear(); foreach (RectangleF r2 in recPodstopnie) liPolPodstopnie.Add(r2);
                        liPol_KrawPionowa.Clear();
                        liPol_DimPtsGorne.Clear(); foreach (PointF pt1 in liPtsPionLewa1) liPol_DimPtsGorne.Add(pt1);
                        liPol_DimPtsDolne.Clear(); foreach (PointF pt2 in liPtsPionLewa2) liPol_DimPtsDolne.Add(pt2);
                        break;
                }

                //usunięcie duplikujących się punktów
                List<int> liRows = new List<int>();
                // Indexes of points equal to their predecessor are collected first and then
                // removed from the highest index down, so earlier indexes stay valid. For example,
                // [A, A, B, B] yields indexes 1 and 3 and ends as [A, B]. Equals compares the
                // floats exactly.
                for (int i = 1; i < liPolKrawGorna.Count; i++)
                {
                    if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
                        liRows.Add(i);
                }
                for (int i = liRows.Count - 1; i >= 0; i--)
                    liPolKrawGorna.RemoveAt(liRows[i]);

                liRows = new List<int>();
                for (int i = 1; i < liPolKrawDolna.Count; i++)
                {
                    if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                        liRows.Add(i);
                }
                for (int i = liRows.Count - 1; i >= 0; i--)
                    liPolKrawDolna.RemoveAt(liRows[i]);

                //ZMIANA NA WSPÓŁRZĘDNE POLICZKA
                PointF pStart = new PointF();
                RectangleF recPodstStopnia = new RectangleF();

                // Stored geometry is moved so the block's top-left becomes the origin and then
                // divided by s. s is 1 on this path, so only the translation changes the values.
                // For example, (150, 80) with the corner at (50, 50) becomes (100, 30).
                pStart = new PointF(ptBlockInsertionPnt.X, ptBlockInsertionPnt.Y);

                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPolKrawGorna[i].X - pStart.X;
                    pt.X /= s;
                    pt.Y = liPolKrawGorna[i].Y - pStart.Y;
                    pt.Y /= s;
                    liPolKrawGorna[i] = pt;
                }

                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPolKrawDolna[i].X - pStart.X;
                    pt.X /= s;
                    pt.Y = liPolKrawDolna[i].Y - pStart.Y;
                    pt.Y /= s;
                    liPolKrawDolna[i] = pt;
                }

                // Rectangles get the same shift on X and Y. Width and height are only divided by
                // s.
                for (int i = 0; i < liPolStopnie.Count; i++)
                {
                    recPodstStopnia = new RectangleF();
                    recPodstStopnia.X = liPolStopnie[i].X - pStart.X;
                    recPodstStopnia.X /= s;
                    recPodstStopnia.Y = liPolStopnie[i].Y - pStart.Y;
                    recPodstStopnia.Y /= s;
                    recPodstStopnia.Width = liPolStopnie[i].Width / s;
                    recPodstStopnia.Height = liPolStopnie[i].Height / s;
                    liPolStopnie[i] = recPodstStopnia;
                }

                for (int i = 0; i < liPolPodstopnie.Count; i++)
                {
                    recPodstStopnia = new RectangleF();
                    recPodstStopnia.X = liPolPodstopnie[i].X - pStart.X;
                    recPodstStopnia.X /= s;
                    recPodstStopnia.Y = liPolPodstopnie[i].Y - pStart.Y;
                    recPodstStopnia.Y /= s;
                    recPodstStopnia.Width = liPolPodstopnie[i].Width / s;
                    recPodstStopnia.Height = liPolPodstopnie[i].Height / s;
                    liPolPodstopnie[i] = recPodstStopnia;
                }

                for (int i = 0; i < liPol_KrawPionowa.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_KrawPionowa[i].X - pStart.X;
                    pt.X /= s;
                    pt.Y = liPol_KrawPionowa[i].Y - pStart.Y;
                    pt.Y /= s;
                    liPol_KrawPionowa[i] = pt;
                }

                for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_DimPtsGorne[i].X - pStart.X;
                    pt.X /= s;
                    pt.Y = liPol_DimPtsGorne[i].Y - pStart.Y;
                    pt.Y /= s;
                    liPol_DimPtsGorne[i] = pt;
                }

                for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_DimPtsDolne[i].X - pStart.X;
                    pt.X /= s;
                    pt.Y = liPol_DimPtsDolne[i].Y - pStart.Y;
                    pt.Y /= s;
                    liPol_DimPtsDolne[i] = pt;
                }
            }

            //linie pomiarowe
            if (indexFragmPol == -1)
            {
                recPol = new RectangleF(ptBlockInsertionPnt.X, ptBlockInsertionPnt.Y, wTotal * s,
                    hTotal * s);
                // UstawUkladWspolrz is called again and the same mirror is re-applied just before
                // cLiniaWymiarowa is created, so the dimension lines share the outline's
                // transform.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(wMax, 0);
                    g.ScaleTransform(-1, 1);
                }
                wym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);

                wym.IloscMiejscPoPrzecinku = 2;
                wym.s = s;

                wym.PominPionowe = false;
                wym.PominPoziome = false;

                // Per-segment dimensions use one decimal place. The two overall dimensions below
                // switch back to two.
                wym.IloscMiejscPoPrzecinku = 1;
                for (int i = 1; i < liPtsPionLewa1.Count; i++)
                {
                    // Each segment between neighbouring upper points is dimensioned with its
                    // axis-aligned bounding box, anchored at the later point, along the top edge.
                    // The lower points below use the bottom edge.
                    recPol = new RectangleF(liPtsPionLewa1[i].X, liPtsPionLewa1[i].Y,
                        Math.Abs(liPtsPionLewa1[i - 1].X - liPtsPionLewa1[i].X),
                        Math.Abs(liPtsPionLewa1[i - 1].Y - liPtsPionLewa1[i].Y));
                    wym.RysujWgBBox2(liPtsPionLewa1[i], liPtsPionLewa1[i - 1], s, recPol,
                        cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                for (int i = 1; i < liPtsPionLewa2.Count; i++)
                {
                    recPol = new RectangleF(liPtsPionLewa2[i].X, liPtsPionLewa2[i].Y,
                        Math.Abs(liPtsPionLewa2[i - 1].X - liPtsPionLewa2[i].X),
                        Math.Abs(liPtsPionLewa2[i - 1].Y - liPtsPionLewa2[i].Y));
                    wym.RysujWgBBox2(liPtsPionLewa2[i], liPtsPionLewa2[i - 1], s, recPol,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                recPol = new RectangleF(ptBlockInsertionPnt.X, ptBlockInsertionPnt.Y, wTotal * s,
                                             hTotal * s);
                wym.IloscMiejscPoPrzecinku = 2;
                // The overall dimensions run from the last lower point to the bottom-right corner
                // along the bottom edge, and from that corner to the block's top-left along the
                // left edge. Both use the full block rectangle.
                wym.RysujWgBBox2(liPtsPionLewa2[liPtsPionLewa2.Count - 1], listaPtPrawyDolny[0], s, recPol,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                wym.RysujWgBBox2(listaPtPrawyDolny[0], new PointF(ptBlockInsertionPnt.X, ptBlockInsertionPnt.Y), s, recPol,
                   cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                #region Rysowanie

                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    #region Rysowanie krzywoliniowo

                    //rysowanie krawędzi policzka krzywymi
                    if (wierzcholkiKrawGornej.Count > 1)
                        g.DrawCurve(p, wierzcholkiKrawGornej.ToArray(), CurveTension_KrawGornaPol);
                    // DrawCurve is only given lists with at least two points. The tension values
                    // come from CurveTension_KrawGornaPol and CurveTension_KrawDolnaPol.
                    if (wierzcholkiKrawDolnej.Count > 1)
                        g.DrawCurve(p, wierzcholkiKrawDolnej.ToArray(), CurveTension_KrawDolnaPol);
                    #endregion
                }
                else
                {
                    #region Rysowanie stopniowo
                    for (int i = 0; i < wierzcholkiKrawGornej.Count - 1; i++)
                        g.DrawLine(p, wierzcholkiKrawGornej[i], wierzcholkiKrawGornej[i + 1]);
                    for (int i = 0; i < wierzcholkiKrawDolnej.Count - 1; i++)
                        g.DrawLine(p, wierzcholkiKrawDolnej[i], wierzcholkiKrawDolnej[i + 1]);

                    #endregion
                }

                // The bottom-right corner and the block's top-left corner are joined to the ends
                // of both edge chains, which closes the outline whichever edge style was used.
                g.DrawLine(p, listaPtPrawyDolny[0], wierzcholkiKrawDolnej[0]);
                g.DrawLine(p, listaPtPrawyDolny[0], wierzcholkiKrawGornej[0]);

                g.DrawLine(p, ptBlockInsertionPnt, wierzcholkiKrawGornej[wierzcholkiKrawGornej.Count - 1]);
                g.DrawLine(p, ptBlockInsertionPnt, wierzcholkiKrawDolnej[wierzcholkiKrawDolnej.Count - 1]);

                #endregion
            }

            //mamy rysowane rozwinięcie jednego z policzków, przywracamy kierunek biegu
            if ((indexFragmPol == 1)
                ||
                (indexFragmPol == 3))
            {
                // The direction flipped for fragments 1 and 3 at the start is put back before
                // returning. Fragments 0 and 2 and the full preview never changed it.
                m_KierunekBiegu = kB_Orginal;
            }

            return rectSizes;
        }

        #endregion
    }
}
