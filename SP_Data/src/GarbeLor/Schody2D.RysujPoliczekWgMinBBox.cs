/*
 * Draws one fragment, picked by index, of an outline built from an upper and a lower edge
 * polyline. The fragment is turned to the angle whose axis-aligned bounding box has the least
 * area, then scaled to fit the target rectangle. RysujPoliczekWgMinBBox tries the direction of
 * every segment between two outline points, keeps the smallest box, and moves the outline and the
 * rectangle paths by the same rotation, scale and offset. With rysuj false it returns the unscaled
 * box size without drawing. GetBBox and GetBBox2 give min/max boxes, and UtworzXdatazDanymiObiektu
 * packs a Hashtable into parallel code and value arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;

namespace GarbeLor
{
    public abstract partial class Schody2D : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Returns the minimum box size: unscaled when rysuj is false, and after zoom (w * ws by h
        /// * ws) when it draws. Indices above ListaPoliczkow_Disp.Count - 3 return an empty size
        /// before g or any field is touched, so with 6 entries only indices up to 3 are drawn. Side
        /// results are written to liPolKrawAll, liPola and Podglad.WspSkaliPodgladu.
        /// </summary>
        public SizeF RysujPoliczekWgMinBBox(Rectangle c, Graphics g, int indexFragmPol, bool rysuj)
        {
            // uwaga: w przypadku podgladu w wydyrku || indexFragmPol > liPoliczkow.Count-3 nie istnieje
            if (indexFragmPol > ListaPoliczkow_Disp.Count - 3) return new SizeF(0, 0);

            #region Policz j.w. dla drugiej strony podestu
            /*	Zasada dzialania:
             * 1. Informacje zwrotna ta metoda:	 	W S	wielkosc skali, wymiary bazowe biegu 
             * 2. Wyrysowuje policzek
             */
            int clientRectWidth = c.Width - 2;
            // In print only a 2-unit border is removed; on screen the preview toolbar height is
            // also taken off the height used for fitting.
            int clientRectHeight;
            if (TrybRysowania == enTrybRysowania.Print)
            {
                clientRectHeight = c.Height - 2;
            }
            else
            {
                clientRectHeight = c.Height - PreviewFormToolbarHeight - 2;
            }

            UstawUkladWspolrz(c, g);

            // jesli bieg w lewo to odbij calosc ukladu wspol osią y
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // With GDI+ prepend order a point is negated first and then shifted, so x ends at
                // clientRectWidth - x and the mirrored figure stays in the same area.
                g.TranslateTransform(clientRectWidth, 0);
                g.ScaleTransform(-1, 1);
            }

            #endregion


            // pioro do rysowania obrysow schodow, poprowadzone tutaj bo wykorzystywane jeszcze w petli wyrownywania
            Pen penKrawStop = new Pen(Podglad.KolorUzytk.Stopnie);

            // Called ahead of every read of liPolKrawGorna, liPolKrawDolna, liPolStopnie and
            // liPolPodstopnie below.
            ObliczPunktyKrawElem(c, g, indexFragmPol);
            RectangleF rect;

            cLiniaWymiarowa lw;

            GraphicsPath gpLewa;

            var liPolKrawGornaTmp = liPolKrawGorna;
            var liPolKrawDolnaTmp = liPolKrawDolna;
            var liPolPodstStop_GorVis = new List<GraphicsPath>();

            // Each rectangle becomes a closed path starting at its top-left corner, running down,
            // across the bottom and up, with CloseFigure adding the top edge; a path, unlike a
            // RectangleF, can be rotated by a Matrix later.
            foreach (RectangleF rectKrawStop in liPolStopnie)
            {
                gpLewa = new GraphicsPath();
                gpLewa.AddLine(new PointF(rectKrawStop.Left, rectKrawStop.Top), new PointF(rectKrawStop.Left, rectKrawStop.Bottom));
                gpLewa.AddLine(new PointF(rectKrawStop.Left, rectKrawStop.Bottom), new PointF(rectKrawStop.Right, rectKrawStop.Bottom));
                gpLewa.AddLine(new PointF(rectKrawStop.Right, rectKrawStop.Bottom), new PointF(rectKrawStop.Right, rectKrawStop.Top));
                gpLewa.CloseFigure();
                liPolPodstStop_GorVis.Add(gpLewa);
            }

            // to samo dla podstopni
            var liPolPodstopienieTmp = new List<GraphicsPath>();

            // Same construction for liPolPodstopnie; both lists later get the outline's rotation,
            // scale and offset so they stay in register with it.
            foreach (RectangleF rectPodstStop in liPolPodstopnie)
            {
                gpLewa = new GraphicsPath();
                gpLewa.AddLine(new PointF(rectPodstStop.Left, rectPodstStop.Top), new PointF(rectPodstStop.Left, rectPodstStop.Bottom));
                gpLewa.AddLine(new PointF(rectPodstStop.Left, rectPodstStop.Bottom), new PointF(rectPodstStop.Right, rectPodstStop.Bottom));
                gpLewa.AddLine(new PointF(rectPodstStop.Right, rectPodstStop.Bottom), new PointF(rectPodstStop.Right, rectPodstStop.Top));
                gpLewa.CloseFigure();
                liPolPodstopienieTmp.Add(gpLewa);
            }


            #region (policzek) znajdz rotację (rot) dla najmniejszego boundingbox'a + wylicz WS

            //  wyrownaj punkty poczatkowe obu krawedzi
            liPolKrawGornaTmp.Insert(0, new PointF(liPolKrawGornaTmp[0].X, liPolKrawDolnaTmp[0].Y));
            // This and the insert above join the two edges: the new first point takes the upper
            // edge's first X and the lower edge's first Y, and the new last point takes the lower
            // edge's last X and the upper edge's last Y. An upper edge starting at (10, 5) with a
            // lower edge starting at (0, 50) gives (10, 50).
            liPolKrawGornaTmp.Add(new PointF(liPolKrawDolnaTmp[liPolKrawDolnaTmp.Count - 1].X, liPolKrawGornaTmp[liPolKrawGornaTmp.Count - 1].Y));

            // usun powtarzajace sie punkty dla krawedzi gornej
            List<int> indexy;
            indexy = new List<int>();

            // Indices equal to their predecessor are collected, then removed from the highest down
            // so each RemoveAt leaves the stored indices valid; a run of three equal points keeps
            // one copy, and index 0 is never removed.
            for (int i = 1; i < liPolKrawGornaTmp.Count; i++)
            {
                if (liPolKrawGornaTmp[i].Equals(liPolKrawGornaTmp[i - 1]))
                {
                    indexy.Add(i);
                }
            }
            for (int i = indexy.Count - 1; i >= 0; i--)
            {
                liPolKrawGornaTmp.RemoveAt(indexy[i]);
            }

            // Last upper-edge index; in the combined outline, indices 0 to this value are the
            // upper edge and the lower edge starts right after, which is how the curve drawing
            // splits the outline.
            var iLastIndexInTmpArray = liPolKrawGornaTmp.Count - 1;


            // usun powtarzajace sie punkty dla krawedzi dolnej
            indexy = new List<int>();
            for (int i = 1; i < liPolKrawDolnaTmp.Count; i++)
            {
                if (liPolKrawDolnaTmp[i].Equals(liPolKrawDolnaTmp[i - 1]))
                {
                    indexy.Add(i);
                }
            }
            for (int i = indexy.Count - 1; i >= 0; i--)
            {
                liPolKrawDolnaTmp.RemoveAt(indexy[i]);
            }

            // dodaj obie listy punktow krawdzi schodow do 1
            List<PointF> liHelp = new List<PointF>();
            List<PointF> liPolK = new List<PointF>();
            foreach (PointF pt in liPolKrawGornaTmp)
            {
                liPolK.Add(pt);
            }
            // Reversing the lower edge makes liPolK one loop: along the upper edge, then back
            // along the lower edge toward the start.
            liPolKrawDolnaTmp.Reverse();
            foreach (PointF pt in liPolKrawDolnaTmp)
            {
                liPolK.Add(pt);
            }
            
            liPolKrawAll.Clear();
            foreach (PointF pt in liPolK)
            {
                liPolKrawAll.Add(pt);
            }

            GraphicsPath gPath = new GraphicsPath();
            Matrix myMatrix = new Matrix();
            float kat = 0, katAct = 0, katMin = 0, pole = 0, poleMin = 0;


            // liPola gets one text entry per tested angle, "angle = area" with two decimals.
            liPola.Clear();
            PointF ptAct = new PointF();
            PointF ptNext = new PointF();
            // Every pair i < j gives a candidate direction, so n points yield n(n-1)/2 candidates,
            // each rotating and measuring all n points. The box area depends only on the angle;
            // the pivot ptAct just shifts the result.
            for (int i = 0; i < liPolK.Count - 1; i++)
            {
                ptAct = liPolK[i];
                for (int j = i + 1; j < liPolK.Count; j++)
                {
                    ptNext = liPolK[j];
                    // Slope angle in degrees. A vertical segment divides to ±Infinity and Atan
                    // gives ±90; only two equal points give 0/0 = NaN, which is skipped. The -90
                    // to 90 range suffices because opposite directions give the same box.
                    katAct = (float)(Math.Atan((ptNext.Y - ptAct.Y) / (ptNext.X - ptAct.X))) * 57.295776f; // to kat(180/Pi)
                    if (!float.IsNaN(katAct))
                    {


                        liHelp.Clear();
                        foreach (PointF pt in liPolK)
                        {
                            liHelp.Add(pt);
                        }

                        // Refilled from the unrotated outline each time, so every candidate starts
                        // from the original points.
                        gPath.Reset();
                        gPath.AddLines(liHelp.ToArray());

                        // Rotating by the negative slope angle lays the tested segment horizontal,
                        // making it one side of the candidate box.
                        kat = -katAct;
                        myMatrix = new Matrix();
                        myMatrix.RotateAt(kat, ptAct);
                        gPath.Transform(myMatrix);
                        liHelp.Clear();
                        foreach (PointF pt in gPath.PathPoints)
                        {
                            liHelp.Add(pt);
                        }
                        rect = GetBBox2(liHelp);
                        pole = rect.Width * rect.Height;
                        // The first tested candidate seeds the minimum with its area and the
                        // angle just tested.
                        if (liPola.Count == 0)
                        {
                            poleMin = pole;
                            katMin = -katAct;
                        }
                        // A strictly smaller area is needed to replace the minimum, so among equal
                        // areas the first angle found is kept.
                        if (pole < poleMin)
                        {
                            poleMin = pole;
                            katMin = -katAct;
                        }

                        // Added after the comparisons, so an empty liPola above marks the first
                        // candidate.
                        liPola.Add(katAct.ToString() + " = " + string.Format("{0:F2}", pole));
                    }
                }
            }



            // liHelp still holds the last candidate's rotated points, and its first point becomes
            // the pivot; the pivot only moves the box, which the later offset removes. If no pair
            // of distinct points was tested, liHelp is empty and this index throws.
            PointF pWspY = new PointF(liHelp[0].X, liHelp[0].Y);	// pt wzgledem ktorego nastapi rotacja
            // katMin is already negated, so this lays the winning segment horizontal.
            kat = katMin;										// kat informuje o obroceniu wspolrzednych o KAT

            myMatrix = new Matrix();
            myMatrix.RotateAt(kat, pWspY);

            liHelp.Clear();

            foreach (PointF pt in liPolK)
            {
                liHelp.Add(pt);
            }

            gPath.Reset();
            gPath.AddLines(liHelp.ToArray());
            gPath.Transform(myMatrix);

            liHelp.Clear();

            foreach (PointF pt in gPath.PathPoints)
            {
                liHelp.Add(pt);
            }

            // oblicz bbox zwrocony dla obrybowania
            rect = GetBBox2(liHelp);
            pole = rect.Width * rect.Height;

            foreach (GraphicsPath gpath in liPolPodstStop_GorVis)
            {
                gpath.Transform(myMatrix);
            }

            foreach (GraphicsPath gpath in liPolPodstopienieTmp)
            {
                gpath.Transform(myMatrix);
            }

            float w = 0, h = 0;
            float wsTemp;
            float ws, ws2;
            int ofset, ofset2;								// ofset do wymiarowania
            PointF pImgStart;	// punkt start wymiarowania biegow

            List<PointF> liPtH2;

            w = rect.Width; h = rect.Height;
            // Room reserved for dimension lines, removed from width and height before fitting.
            ofset = 16 * baseDimLineOffset;				// na wymiary!
            ofset2 = 16 * baseDimLineOffset;			// na wymiary!

            // Without drawing, clip and transform are reset and the rotated box size is returned
            // in the outline's own units, with no zoom applied.
            if (!rysuj)
            {
                g.ResetClip();
                g.ResetTransform();
                return new SizeF(rect.Width, rect.Height);
            }

            #region Wirtualny Zoom

            // wspolczynnik skalowania (wirtualny zoom)
            wsTemp = (clientRectWidth - ofset) / w;
            ws2 = (clientRectHeight - ofset2) / h;
            // The smaller ratio makes the box fit both ways. With 800 by 600 available, 160
            // reserved and a 320 by 400 box, width gives 2.0 and height 1.1, so ws = 1.1 before
            // ZoomFactor and the MIN_S to MAX_S clamp.
            ws = wsTemp < ws2 ? wsTemp : ws2;
            ws *= ZoomFactor;
            ws = ws < MIN_S ? MIN_S : ws;
            ws = ws > MAX_S ? MAX_S : ws;

            // A fixed print scale replaces the fitted one after the clamp, so MIN_S and MAX_S do
            // not limit it.
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                ws = WspSkalowania;

            Podglad.WspSkaliPodgladu = ws;

            // punkt poczatkowy od ktorego wstawiany jest obraz policzka
            // po przeliczeniu skali
            pImgStart = new PointF((clientRectWidth - w * ws) / 2, (clientRectHeight - h * ws) / 2);
            #endregion Wirtualny Zoom

            // przemnozenie razy skala points wszystkich wspolrzednych uzytych wyzej
            // i przesuniecie ich o pImgStart

            g.ResetClip();

            #region skalowanie - normalizacja punktow

            PointF ptH;
            ptH = new PointF();
            ptH.X = pImgStart.X + w * ws;
            ptH.Y = pImgStart.Y + h * ws;
            liPtH2 = new List<PointF>();
            liPtH2.Insert(0, ptH);

            float offsetX, offsetY;

            // These offsets map the rotated box's top-left corner onto pImgStart: x becomes
            // pImgStart.X + (x - rect.X) * ws. pImgStart centres the box, so an 800 width with a
            // 352 scaled box starts at 224.
            offsetX = pImgStart.X - rect.X * ws;
            offsetY = pImgStart.Y - rect.Y * ws;

            // liHelp is scaled in place and then holds the final outline coordinates used for
            // gPath.
            for (int i = 0; i < liHelp.Count; i++)
            {
                ptH = new PointF();

                ptH.X = liHelp[i].X * ws;
                ptH.X += offsetX;
                ptH.Y = liHelp[i].Y * ws;
                ptH.Y += offsetY;

                liHelp[i] = ptH;
            }

            List<GraphicsPath> liPol = new List<GraphicsPath>();
            List<PointF> liPt2;
            liPt2 = new List<PointF>();

            // Each rectangle path is rebuilt from scaled copies of its points as consecutive lines
            // plus CloseFigure, and the new list replaces the old one.
            for (int i = 0; i < liPolPodstStop_GorVis.Count; i++)
            {
                GraphicsPath gp = liPolPodstStop_GorVis[i];
                liPt2.Clear();
                for (int j = 0; j < gp.PathPoints.GetLength(0); j++)
                {
                    ptH = new PointF();
                    ptH.X = gp.PathPoints[j].X * ws;
                    ptH.X += offsetX;
                    ptH.Y = gp.PathPoints[j].Y * ws;
                    ptH.Y += offsetY;
                    liPt2.Add(ptH);
                }

                liPol.Add(new GraphicsPath());

                for (int j = 0; j < liPt2.Count - 1; j++)
                {
                    liPol[liPol.Count - 1].AddLine(liPt2[j], liPt2[j + 1]);
                }
                liPol[liPol.Count - 1].CloseFigure();
            }
            liPolPodstStop_GorVis.Clear();
            liPolPodstStop_GorVis = liPol;


            List<GraphicsPath> liPol2 = new List<GraphicsPath>();
            List<PointF> liPt3;
            liPt3 = new List<PointF>();

            for (int i = 0; i < liPolPodstopienieTmp.Count; i++)
            {
                GraphicsPath gp = liPolPodstopienieTmp[i];
                liPt3.Clear();
                for (int j = 0; j < gp.PathPoints.GetLength(0); j++)
                {
                    ptH = new PointF();
                    ptH.X = gp.PathPoints[j].X * ws;
                    ptH.X += offsetX;
                    ptH.Y = gp.PathPoints[j].Y * ws;
                    ptH.Y += offsetY;
                    liPt3.Add(ptH);
                }

                liPol2.Add(new GraphicsPath());

                for (int j = 0; j < liPt3.Count - 1; j++)
                {
                    liPol2[liPol2.Count - 1].AddLine(liPt3[j], liPt3[j + 1]);
                }
                liPol2[liPol2.Count - 1].CloseFigure();
            }
            liPolPodstopienieTmp.Clear();
            liPolPodstopienieTmp = liPol2;
            #endregion skalowanie - normalizacja punktow

            // gdyby wzial pod uwage zoom to wykonuj poniżej
            rect = new RectangleF(pImgStart.X, pImgStart.Y, w * ws, h * ws);

            #endregion

            #region  normalizacja dla WYMIAROWANIA

            // wyzeruj bbox'a policzka - ta procedura byla konieczna do pobrania
            // wymiarow obiektu - object bounding box
            UstawUkladWspolrz(c, g);
            // jesli bieg w lewo to odbij calosc ukladu wspol osią y
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(clientRectWidth, 0);
                g.ScaleTransform(-1, 1);
            }
            // Dimension lines go along the bottom and left of the scaled box with two decimals and
            // scale ws, before the fragment mirror below, so they are not flipped by it.
            lw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);  // wymiarowanie

            lw.IloscMiejscPoPrzecinku = 2;
            lw.s = ws;
            lw.PominPionowe = false; lw.PominPoziome = false;
            lw.RysujWgBBox2(new PointF(rect.Left, rect.Bottom), new PointF(rect.Right, rect.Bottom), ws, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            lw.RysujWgBBox2(new PointF(rect.Left, rect.Bottom), new PointF(rect.Left, rect.Top), ws, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);


            // Indices above (Count - 2) / 2 - 1 are mirrored again; with 6 entries the limit is 1,
            // so 2 and 3 flip. On a left-turning run this cancels the first mirror, since x maps
            // to W - (W - x) = x.
            if (indexFragmPol > (ListaPoliczkow_Disp.Count - 2) / 2 - 1)
            {
                g.TranslateTransform(clientRectWidth, 0);
                g.ScaleTransform(-1, 1);
            }
            #endregion rysuj schodki wymiarowanie
            #region Linia przerywana bbox'a

            rect = new RectangleF(pImgStart.X, pImgStart.Y, w * ws, h * ws);

            // Same colour as the outline pen, drawn with 12 on and 4 off, in pen widths.
            Pen p = new Pen(penKrawStop.Color);
            p.DashPattern = new float[] { 12, 4 };
            g.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height);
            // The outline's extreme points lie on the box edges, so the one-unit margin keeps
            // strokes along those edges from being cut in half.
            g.SetClip(new RectangleF(rect.X - 1, rect.Y - 1, rect.Width + 2, rect.Height + 2), CombineMode.Intersect);


            #endregion

            #region Rysowanie Obrysu Policzka
            // The drawing branches index gPath.PathPoints by liPolK positions, with
            // iLastIndexInTmpArray as the last upper-edge point.
            gPath.Reset();
            gPath.AddLines(liHelp.ToArray());
            gPath.CloseFigure();

            int offset = 0;
            // listaPrawych holds the first index of each half; liLP2 and liLP3 hold the following
            // ones. With 8 entries these are {0, 3}, {1, 4} and {2, 5}; with 6, {0, 2} and liLP3
            // {1, 3}. A -1 left in place matches no fragment.
            int[] listaPrawych = { -1, -1 };
            int[] liLP2 = { -1, -1 };
            int[] liLP3 = { -1, -1 };
            listaPrawych[0] = 0;
            listaPrawych[1] = (ListaPoliczkow_Disp.Count - 2) / 2;
            if (ListaPoliczkow_Disp.Count == 6)
            {
                liLP3[0] = 1; liLP3[1] = (ListaPoliczkow_Disp.Count - 2) / 2 + 1;
            }

            if (ListaPoliczkow_Disp.Count == 8)
            {
                liLP2[0] = 1; liLP2[1] = (ListaPoliczkow_Disp.Count - 2) / 2 + 1;
                liLP3[0] = 2; liLP3[1] = (ListaPoliczkow_Disp.Count - 2) / 2 + 2;
            }

            // if schody wielobiegowe & krzywoliniowy tryb rys. krawedzit to rysuj krzywe stopnie
            if (TypSchodow == enTypSchodow.L_Zabiegowe || TypSchodow == enTypSchodow.C_SpocznikZabieg || TypSchodow == enTypSchodow.C_ZabiegSpocznik || TypSchodow == enTypSchodow.C_ZabiegZabieg)
            {
                // Curves are drawn only for these TypSchodow values in Krzywoliniowo mode; every
                // other case strokes the closed path with straight segments.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (indexFragmPol == listaPrawych[0] || indexFragmPol == listaPrawych[1])
                    {
                        // skrajnie lewy & prawy prosto
                        if (TypSchodow == enTypSchodow.I_BezSpocznika || TypSchodow == enTypSchodow.O_BezSpocznika)
                        {
                            g.DrawPath(penKrawStop, gPath);
                        }
                        else if (TypSchodow == enTypSchodow.I_ZeSpocznikiem)
                        {
                            offset = 1;
                            if (iLastIndexInTmpArray - offset > 2)
                            {
                                g.DrawCurve(penKrawStop, gPath.PathPoints, offset, iLastIndexInTmpArray - 1 - offset, CurveTension_KrawGornaPol);
                            }
                            else
                            {
                                g.DrawLine(penKrawStop, gPath.PathPoints[offset], gPath.PathPoints[iLastIndexInTmpArray - 1]);
                            }

                            offset = iLastIndexInTmpArray + 1;
                            if (gPath.PathPoints.GetLength(0) - 1 - offset > 1)
                            {
                                g.DrawCurve(penKrawStop, gPath.PathPoints, offset, gPath.PathPoints.GetLength(0) - 1 - offset, CurveTension_KrawDolnaPol);
                            }
                            else
                            {
                                g.DrawLine(penKrawStop, gPath.PathPoints[offset], gPath.PathPoints[gPath.PathPoints.GetLength(0) - 1]);
                            }
                            g.DrawLine(penKrawStop, gPath.PathPoints[0], gPath.PathPoints[1]);
                            g.DrawLine(penKrawStop, gPath.PathPoints[0], gPath.PathPoints[gPath.PathPoints.GetLength(0) - 1]);

                            g.DrawLine(penKrawStop, gPath.PathPoints[iLastIndexInTmpArray], gPath.PathPoints[iLastIndexInTmpArray - 1]);
                            g.DrawLine(penKrawStop, gPath.PathPoints[iLastIndexInTmpArray], gPath.PathPoints[iLastIndexInTmpArray + 1]);
                        }
                        else
                        {
                            // The upper edge from point 1 to iLastIndexInTmpArray and the lower
                            // edge from the next point to the last are cardinal splines with
                            // separate tensions, needing at least two segments or falling back to
                            // a line. The short sides stay straight.
                            offset = 1;
                            if (iLastIndexInTmpArray - offset > 1)
                            {
                                g.DrawCurve(penKrawStop, gPath.PathPoints, offset, iLastIndexInTmpArray - offset, CurveTension_KrawGornaPol);
                            }
                            else
                            {
                                g.DrawLine(penKrawStop, gPath.PathPoints[offset], gPath.PathPoints[iLastIndexInTmpArray]);
                            }

                            offset = iLastIndexInTmpArray + 1;
                            if (gPath.PathPoints.GetLength(0) - 1 - offset > 1)
                            {
                                g.DrawCurve(penKrawStop, gPath.PathPoints, offset, gPath.PathPoints.GetLength(0) - 1 - offset, CurveTension_KrawDolnaPol);
                            }
                            else
                            {
                                g.DrawLine(penKrawStop, gPath.PathPoints[offset], gPath.PathPoints[gPath.PathPoints.GetLength(0) - 1]);
                            }
                            g.DrawLine(penKrawStop, gPath.PathPoints[0], gPath.PathPoints[1]);
                            g.DrawLine(penKrawStop, gPath.PathPoints[0], gPath.PathPoints[gPath.PathPoints.GetLength(0) - 1]);

                            g.DrawLine(penKrawStop, gPath.PathPoints[iLastIndexInTmpArray], gPath.PathPoints[iLastIndexInTmpArray + 1]);

                        }
                    }
                    else if (indexFragmPol == liLP2[0] || indexFragmPol == liLP2[1])
                    {
                        // As at the ends, but the lower spline and closing line stop at the
                        // second-to-last point, leaving the last outline point out of the drawn
                        // loop.
                        offset = 1;
                        if (iLastIndexInTmpArray - offset > 1)
                        {
                            g.DrawCurve(penKrawStop, gPath.PathPoints, offset, iLastIndexInTmpArray - offset, CurveTension_KrawGornaPol);
                        }
                        else
                        {
                            g.DrawLine(penKrawStop, gPath.PathPoints[offset], gPath.PathPoints[iLastIndexInTmpArray]);
                        }

                        offset = iLastIndexInTmpArray + 1;
                        if (gPath.PathPoints.GetLength(0) - 2 - offset > 1)
                        {
                            g.DrawCurve(penKrawStop, gPath.PathPoints, offset, gPath.PathPoints.GetLength(0) - 2 - offset, CurveTension_KrawDolnaPol);
                        }
                        else
                        {
                            g.DrawLine(penKrawStop, gPath.PathPoints[offset], gPath.PathPoints[gPath.PathPoints.GetLength(0) - 2]);
                        }
                        g.DrawLine(penKrawStop, gPath.PathPoints[0], gPath.PathPoints[1]);
                        g.DrawLine(penKrawStop, gPath.PathPoints[0], gPath.PathPoints[gPath.PathPoints.GetLength(0) - 2]);

                        g.DrawLine(penKrawStop, gPath.PathPoints[iLastIndexInTmpArray], gPath.PathPoints[iLastIndexInTmpArray + 1]);
                    }
                    else if (indexFragmPol == liLP3[0] || indexFragmPol == liLP3[1])
                    {
                        // The upper spline ends at iLastIndexInTmpArray - 1 and its final segment
                        // is drawn straight; the lower edge again stops at the second-to-last
                        // point.
                        offset = 1;
                        if (iLastIndexInTmpArray - offset > 2)
                        {
                            g.DrawCurve(penKrawStop, gPath.PathPoints, offset, iLastIndexInTmpArray - 1 - offset, CurveTension_KrawGornaPol);
                        }
                        else
                        {
                            g.DrawLine(penKrawStop, gPath.PathPoints[offset], gPath.PathPoints[iLastIndexInTmpArray - 1]);
                        }

                        offset = iLastIndexInTmpArray + 1;
                        if (gPath.PathPoints.GetLength(0) - 1 - offset > 1)
                        {
                            g.DrawCurve(penKrawStop, gPath.PathPoints, offset, gPath.PathPoints.GetLength(0) - 2 - offset, CurveTension_KrawDolnaPol);
                        }
                        else
                        {
                            g.DrawLine(penKrawStop, gPath.PathPoints[offset], gPath.PathPoints[gPath.PathPoints.GetLength(0) - 2]);
                        }
                        g.DrawLine(penKrawStop, gPath.PathPoints[0], gPath.PathPoints[1]);
                        g.DrawLine(penKrawStop, gPath.PathPoints[0], gPath.PathPoints[gPath.PathPoints.GetLength(0) - 2]);

                        g.DrawLine(penKrawStop, gPath.PathPoints[iLastIndexInTmpArray], gPath.PathPoints[iLastIndexInTmpArray - 1]);
                        g.DrawLine(penKrawStop, gPath.PathPoints[iLastIndexInTmpArray], gPath.PathPoints[iLastIndexInTmpArray + 1]);
                    }
                    else
                    {
                        g.DrawPath(penKrawStop, gPath);
                    }
                }
                else
                {
                    g.DrawPath(penKrawStop, gPath);		// normalne rysowanie obrysu policzka
                }
            }
            // jednobiegowe
            else
            {
                g.DrawPath(penKrawStop, gPath);		// normalne rysowanie obrysu policzka
            }

            #endregion Rysowanie Obrysu Policzka

            // Treads and risers are clipped to the outline so that only the parts inside the
            // stringer are shown.
            // Replace: the outline lies inside the frame clip, and libgdiplus empties a mirrored Intersect
            g.SetClip(gPath, CombineMode.Replace);

            #region krawedzie stopnia

            foreach (GraphicsPath gpath in liPolPodstStop_GorVis)
            {
                g.DrawPath(penKrawStop, gpath);
            }

            foreach (GraphicsPath gpath in liPolPodstopienieTmp)
            {
                g.DrawPath(penKrawStop, gpath);
            }

            #endregion korawedzie stopnia

            // Only the clip is cleared; the transform is left as it is apart from the mirror
            // undone below.
            g.ResetClip();

            // Undoes the fragment mirror applied before the frame, leaving g transformed as it was
            // for the dimension lines.
            if (indexFragmPol > (ListaPoliczkow_Disp.Count - 2) / 2 - 1)
            {
                g.TranslateTransform(clientRectWidth, 0);
                g.ScaleTransform(-1, 1);
            }

            return new SizeF(rect.Width, rect.Height);
        }


        /// <summary>
        /// Points exactly at (0, 0) are skipped, but the bounds are seeded from element 0 before
        /// that filter, so an origin in the first slot still counts. An empty array throws at
        /// element 0.
        /// </summary>
        protected virtual RectangleF GetBBox(PointF[] arrPoints)
        {
            /*
			 Algorytm ten sprawdza minimum i maximum z punktow w 2 tablicach:
			arrPoints[liczba].X i arrPoints[liczba].Y
			aby wyliczyc bbox
			 */
            float maxY = (float)arrPoints[0].Y;
            float minY = (float)arrPoints[0].Y;
            float minX = (float)arrPoints[0].X;
            float maxX = (float)arrPoints[0].X;

            foreach (PointF pt in arrPoints)
            {
                // linie wyrownania zawierają czasami 0,0 - pomijane
                if (pt.Y != 0 || pt.X != 0)
                {
                    maxY = (maxY > pt.Y) ? maxY : pt.Y;
                    minY = (minY < pt.Y) ? minY : pt.Y;
                    minX = (minX < pt.X) ? minX : pt.X;
                    maxX = (maxX > pt.X) ? maxX : pt.X;
                }
            }

            // prostokat opisujacy bbox
            return new RectangleF(minX, minY, Math.Abs(maxX - minX), Math.Abs(maxY - minY));
        }


        /// <summary>
        /// Plain min/max over every point, seeded by the first; Math.Abs keeps width and height
        /// non-negative. An empty list throws, and the angle search calls this once per candidate.
        /// </summary>
        protected virtual RectangleF GetBBox2(List<PointF> liPoints)
        {
            float maxY, minY, minX, maxX;

            maxY = liPoints[0].Y;
            minY = liPoints[0].Y;
            minX = liPoints[0].X;
            maxX = liPoints[0].X;

            foreach (PointF pt in liPoints)
            {

                maxY = (maxY > pt.Y) ? maxY : pt.Y;
                minY = (minY < pt.Y) ? minY : pt.Y;
                minX = (minX < pt.X) ? minX : pt.X;
                maxX = (maxX > pt.X) ? maxX : pt.X;
            }

            // prostokat opisujacy bbox
            return new RectangleF(minX, minY, Math.Abs(maxX - minX), Math.Abs(maxY - minY));
        }

        #region Metody operacji na XData obiektu

        /// <summary>
        /// Slot 0 gets code 1001 and the application name; each entry then takes two slots, its key
        /// as a string under 1000 and its value under a code chosen by type. Arrays need at least 1
        /// + 2 × entries slots, so two entries use 0 to 4, in Hashtable enumeration order rather
        /// than insertion order.
        /// </summary>
        protected void UtworzXdatazDanymiObiektu(string NazwaAplikacji,
             Hashtable htDaneObiektu, ref int[] XdataTypes, ref object[] XdataValues)
        {
            // nazwaTypu and wartoscFloat only supply the string and Single types for the checks
            // below.
            string nazwaTypu = "";
            Single wartoscFloat = 0;
            // rekord 1 zawsze nazwa aplikacji
            XdataTypes[0] = 1001;
            XdataValues[0] = NazwaAplikacji;
            // wyzerowanie liczników listy
            int licznik = 1;
            // odczytanie tablicy z parametrami
            foreach (System.Collections.DictionaryEntry de in htDaneObiektu)
            {
                XdataTypes[licznik] = 1000;
                XdataValues[licznik] = System.Convert.ToString(de.Key);
                // Only an exact Single matches, and it is stored widened to double.
                if (de.Value.GetType().Equals(wartoscFloat.GetType()))
                {
                    XdataTypes[licznik + 1] = 1040;	// liczba rzeczywista
                    XdataValues[licznik + 1] = System.Convert.ToDouble(de.Value);
                }
                else if (de.Value.GetType().Equals(nazwaTypu.GetType()))
                {
                    XdataTypes[licznik + 1] = 1000;	// string
                    XdataValues[licznik + 1] = System.Convert.ToString(de.Value);
                }
                else
                {
                    // Every other type lands here: Convert.ToInt32 rounds a double and throws for
                    // values it cannot convert or that overflow Int32. A null value has already
                    // thrown at GetType.
                    XdataTypes[licznik + 1] = 1071;	// integer
                    XdataValues[licznik + 1] = System.Convert.ToInt32(de.Value);
                }
                licznik += 2;
            }
        }

        #endregion
    }

}
