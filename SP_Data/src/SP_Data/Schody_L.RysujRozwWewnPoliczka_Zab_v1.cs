/*
 * Draws the unfolded view of the inner stringer of an L-shaped winder stair. When a panel index is
 * given, it instead only computes that panel's outline. The method scales the sheet to the target
 * rectangle, then walks the steps from the corner ptP5 towards the insertion point: straight steps
 * before the winder, then winder steps taken from the winder's step data, then straight steps
 * after it. Along the way it records tread and riser rectangles and edge points. From the tread
 * centres it offsets lines to the stringer's top and bottom edges and intersects consecutive
 * offsets to get the two edge polylines. It then either draws everything with dimensions or stores
 * panel-relative copies in the class's liPol* lists. The running step level f31 is shared by the
 * three step loops, so they must run in this order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Drawing;
using GarbeLor;
using RaldeRio.Cad2d;

namespace SP_Data
{
    public partial class Schody_L : Schody2D, ISerializable
    {

        #region Rysowanie

        /// <summary>
        /// Zwraca rozpiętość strony roboczej dla Zab.I - Rozwinięty widok wewnętrznego policzka, prawego lub lewego
        /// </summary>
        /// <param name="indexFragmPol">Opcjonalny indeks panelu (w przypadku gdy rysujemy policzek monolityczny)
        /// 0 - środkowy (dla schodów z Policz3 = T)
        /// 1 - lewy (dla schodów z Policz3 = T)
        /// 2 - górny (dla schodów z Policz3 = T)
        /// 3 - prawy (dla schodów z Policz3 = T)
        /// 4 - monolityczny (cały dla schodów z Policz3 = N)</param>
        protected SizeF[] RysujRozwWewnPoliczka_Zab_v1(Rectangle c, Graphics g, int indexFragmPol)
        {

            SizeF[] v = new SizeF[2];
            // Usable width is the rectangle width minus 2, a one-pixel margin on each side.
            int nWidth = c.Width - 2;
            int nH;


            // On screen the preview toolbar height is also taken off; a print uses the full height
            // minus the same 2-pixel margin.
            if (TrybRysowania == enTrybRysowania.Print)
                nH = c.Height - 2;
            else
                nH = c.Height - PreviewFormToolbarHeight - 2;
            UstawUkladWspolrz(c, g);
            // For left-turning flights the sheet is mirrored horizontally about the usable width,
            // so every coordinate below is computed as for the opposite hand and flipped by the
            // transform.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(nWidth, 0);
                g.ScaleTransform(-1, 1);
            }

            // Stringer parameters are read from entry 1 of Policzki.PoliczkiCollection and the
            // winder layout from Zabiegi[0]; neither index varies in this method.
            int indexStopnPros = 1;


            int indexZabGora = 0;

            // st_przed and st_za set the iteration counts of the straight-step loops before and
            // after the winder; st_zab only decides whether winder points join the outlines.
            int st_przed = ((Zabieg2D)Zabiegi[indexZabGora]).LiczbaStopniPrzed;
            int st_zab = ((Zabieg2D)Zabiegi[indexZabGora]).LiczbaStopniZabiegowych;
            int st_za = ((Zabieg2D)Zabiegi[indexZabGora]).LiczbaStopniZa;

            float h_stopnia = ((Bieg2D)Biegi[0]).Wysokosc;
            float h_stopnia_raw = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float g_stopnicy = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float p_stopnicy = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float min_nakladka = Policzki.PoliczkiCollection[indexStopnPros].WystepDolny;
            float h_plyty_stropowej = Policzki.PoliczkiCollection[indexStopnPros].Info_Podstawa;
            float w1_policzka = Policzki.PoliczkiCollection[indexStopnPros].OdstepPionStopKrawGorna;
            float h1_policzka = Policzki.PoliczkiCollection[indexStopnPros].WysokoscPion;
            float h_policzka = Policzki.PoliczkiCollection[indexStopnPros].Wysokosc;
            float min_h_styku = Policzki.PoliczkiCollection[indexStopnPros].MinWysStykuStropowego;

            float g_stopnia = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float b_nosa = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float g_podstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            float g_policzka = Policzki.PoliczkiCollection[indexStopnPros].Grubosc;

            float po1 = Policzki.PoliczkiCollection[indexStopnPros].Info_OdstUkosnyStopKrawDolna;
            float kat_pol = Policzki.PoliczkiCollection[indexStopnPros].Info_KatPoliczka;
            // po2 projects the slanted gap po1 through the stringer angle: po1·sin(90°−kat_pol),
            // which equals po1·cos(kat_pol); for po1 = 10 and kat_pol = 60 it gives 5.
            float po2 = po1 * (float)Math.Sin((90 - kat_pol) * (Math.PI / 180));

            // wartZbieg is applied twice, once when placing ptZab and once more before the first
            // step after the winder.
            float wartZbieg = ((Zabieg2D)Zabiegi[indexZabGora]).InfoOdstepDoPunktuZbiegu;

            PointF PtSearch = new PointF();
            PointF PtPointrpS2 = new PointF();
            PointF ptInside = new PointF();

            c2dLine sl1_1 = new c2dLine();
            c2dLine lt_slegm1 = new c2dLine();

            Pen p = new Pen(Podglad.KolorUzytk.Stopnie);
            RectangleF r1;
            cLiniaWymiarowa ln;
            RectangleF rPod = new RectangleF();

            // When false, no riser rectangles are built in any of the three step loops, so
            // liPodstopnie stays empty.
            bool IsPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
            float f31 = 0;
            List<RectangleF> liStopnie = new List<RectangleF>();
            List<RectangleF> liPodstopnie = new List<RectangleF>();

            // v[0] is the sheet extent in model units; v[1] holds pixel amounts subtracted from
            // the usable width and height before scaling. v is also what the method returns on
            // every path.
            v = GetDrawingSize_RozwWewnPoliczka_Zab(indexZabGora);
            float scrSize;
            float v1 = v[0].Width;
            float v2 = v[0].Height;
            int mst1 = (int)v[1].Width;
            int mst2 = (int)v[1].Height;

            // Scale is the smaller of the two fits. For example, nWidth 800, mst1 40, v1 3800
            // gives (800−40)/3800 = 0.2; nH 600, mst2 40, v2 2800 gives 560/2800 = 0.2; the
            // minimum 0.2 is used.
            float s1 = (float)(nWidth - mst1) / v1;
            float s2 = (float)(nH - mst2) / v2;
            scrSize = s1 < s2 ? s1 : s2;

            scrSize *= (float)ZoomFactor;


            // The zoomed scale is clamped to MIN_S..MAX_S, but a print in fixed-scale mode then
            // replaces it with WspSkalowania regardless of the clamp.
            scrSize = scrSize < MIN_S ? MIN_S : scrSize;
            scrSize = scrSize > MAX_S ? MAX_S : scrSize;
            if ((TrybRysowania == enTrybRysowania.Print) && (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala))
                scrSize = WspSkalowania;

            // The preview receives the display scale before the panel override below, so a panel
            // computation does not change the scale reported to Podglad.
            Podglad.WspSkaliPodgladu = scrSize;
            //jezeli rysujemy odrebne panele (np. params.rozwPolZab = true)
            //ignorujemy skalę rysowania- do obliczenia parametrów stosujemy zawsze współczynnik skali = 1
            if (indexFragmPol != -1) scrSize = 1;

            // Centres the scaled sheet in the usable area: with the numbers above, X = (800 −
            // 3800·0.2)/2 = 20 and Y = (600 − 2800·0.2)/2 = 20.
            PointF ptInsert = new PointF((nWidth - v1 * scrSize) / 2, (nH - v2 * scrSize) / 2);

            Podglad.ptBlockInsertionPoint.X = ptInsert.X;
            Podglad.ptBlockInsertionPoint.Y = ptInsert.Y;



            // Both sides carry scrSize, so with a positive scale this returns when v1 ≤ g_policzka
            // + 5 model units, before clipping, drawing or touching the liPol* lists.
            if ((v1 * scrSize) <= (g_policzka * scrSize + 5 * scrSize)) return v;//za mały rysunek policzka

            RectangleF rectClip = new RectangleF();
            // The clip is one pixel larger than the scaled sheet on every side, so strokes lying
            // exactly on the sheet border are kept.
            rectClip.X = ptInsert.X - 1;
            rectClip.Y = ptInsert.Y - 1;
            rectClip.Width = (v1 * scrSize) + 2;
            rectClip.Height = (v2 * scrSize) + 2;
            g.SetClip(rectClip);//ustaw scisanie rysunku do obszaru rowzijania policzka



            PointF ptP5 = new PointF();
            List<PointF> liPtP5 = new List<PointF>();
            // ptP5 is the sheet corner opposite ptInsert, with the larger X and Y; the step walk
            // starts from it and moves towards ptInsert.
            ptP5.X = ptInsert.X + v1 * scrSize;
            ptP5.Y = ptInsert.Y + v2 * scrSize;
            liPtP5.Insert(0, ptP5);

            List<PointF> liPtStopGorny = new List<PointF>();
            List<PointF> liPtPodRetorS = new List<PointF>();

            int i2;
            // f31 starts w1_policzka short of P5.Y and each step in all three loops takes one
            // riser height h_stopnia_raw·scrSize off it, so the nth step's point lies at P5.Y −
            // w1·s − n·h·s.
            f31 = liPtP5[0].Y - w1_policzka * scrSize;



            // stopnie o 90 st

            for (i2 = 0; i2 < st_przed; i2++)
            {

                ptInside = new PointF();

                // Straight steps are one going apart, starting min_nakladka in from P5. With scale
                // 0.2, P5.X 780, min_nakladka 50 and g_stopnicy 250, step i2 = 1 gets X = 780 − 10
                // − 50 = 720.
                ptInside.X = liPtP5[0].X - min_nakladka * scrSize - i2 * g_stopnicy * scrSize;
                ptInside.Y = f31 - h_stopnia_raw * scrSize;
                f31 = ptInside.Y;
                // These step corner points later form the upper outline polyline used for
                // dimensions and for locating tread centres.
                liPtPodRetorS.Add(ptInside);
                // The tread rectangle ends at the corner point and extends left by the going plus
                // p_stopnicy; adding w1_policzka back puts its top at the step level without the
                // stringer offset.
                rPod.X = ptInside.X - g_stopnicy * scrSize - p_stopnicy * scrSize;
                rPod.Y = ptInside.Y + w1_policzka * scrSize;
                rPod.Width = g_stopnicy * scrSize + p_stopnicy * scrSize;
                rPod.Height = g_stopnia * scrSize;
                // Rectangles are drawn only in full-drawing mode, but are collected in every mode
                // so panel exports can filter them.
                if (indexFragmPol == -1)
                    g.DrawRectangle(p, rPod.X, rPod.Y, rPod.Width, rPod.Height);
                liStopnie.Add(rPod);


                //loogiczny punkt górnej krawędzi stopnia
                ptInside = new PointF();
                ptInside.X = rPod.X;
                // The lower-edge reference point is the tread's left end, one tread thickness plus
                // po2 below its top.
                ptInside.Y = rPod.Y + g_stopnia * scrSize + po2 * scrSize;
                liPtStopGorny.Add(ptInside);

                if (IsPodstopnica)
                {
                    // The riser sits below the tread with its right side b_nosa inside the tread's
                    // right end; its height is riser height minus tread thickness.
                    rPod.X += g_stopnicy * scrSize + p_stopnicy * scrSize - b_nosa * scrSize - g_podstopnicy * scrSize;
                    rPod.Y += g_stopnia * scrSize;
                    rPod.Width = g_podstopnicy * scrSize;
                    rPod.Height = h_stopnia_raw * scrSize - g_stopnia * scrSize;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(p, rPod.X, rPod.Y, rPod.Width, rPod.Height);

                    liPodstopnie.Add(rPod);
                }
            }

            List<PointF> liPtStopGorny2 = new List<PointF>();
            List<PointF> liPtPodRetorZ = new List<PointF>();

            //stopnie zabiegowe
            PointF ptZab;
            float DlugWciecWew = 0f;
            List<StopienInfo> StopniInfo = new List<StopienInfo>();


            ptZab = new PointF();

            // ptZab is the reference for winder measurements: min_nakladka, all st_przed goings
            // and wartZbieg left of P5, at P5's Y. It is also the split line between panels 0 and
            // 1 and the dashed line drawn at the end.
            ptZab.X = liPtP5[0].X - min_nakladka * scrSize - st_przed * g_stopnicy * scrSize - wartZbieg * scrSize;
            ptZab.Y = liPtP5[0].Y;
            Punkt pt = new Punkt();

            // The winder's step data is expanded into per-step vertex lists with zero offsets; one
            // step can yield several consecutive entries.
            StopniInfo = (((Zabieg2D)Zabiegi[indexZabGora]).ObliczWspStopniFull_ZabiegDolny(((Zabieg2D)Zabiegi[indexZabGora]).StopnieZabInfo, 0, 0, p_stopnicy, TypSchodow));
            int LastNum = -1;
            foreach (StopienInfo si in StopniInfo)
            {
                // Only the first entry of each run with equal NumStopnia is used; entries of one
                // step must be adjacent, or that step would be laid out again.
                if (LastNum != si.NumStopnia)
                {
                    si.ObliczDlugWciec_ZabiegDolny(0, 0);
                    pt = si.Wspolrzedne[0];


                    ptInside = new PointF();
                    // Winder vertices are measured back from ptZab: the first vertex's Y is the
                    // distance when it rounds to a non-zero value at one decimal, otherwise its X
                    // is used (Y = 0.04 rounds to 0.0, so X wins).
                    if (Math.Round(pt.Y, 1) != 0)
                        ptInside.X = ptZab.X - ((float)pt.Y) * scrSize;
                    else
                        ptInside.X = ptZab.X - ((float)pt.X) * scrSize;
                    ptInside.Y = f31 - h_stopnia_raw * scrSize;
                    f31 = ptInside.Y;
                    DlugWciecWew = si.DlugWcieciaWewn;
                    // For winder steps with six vertices, the second inner cut length is added to
                    // the first to give the tread length along the stringer.
                    DlugWciecWew = si.Wspolrzedne.Count == 6 ? DlugWciecWew + si.DlugWcieciaWewn2 : DlugWciecWew;
                    liPtPodRetorZ.Add(ptInside);
                    // The winder tread rectangle runs left from the step point by the inner cut
                    // length, at the same level rule as straight treads.
                    rPod.X = ptInside.X - DlugWciecWew * scrSize;
                    rPod.Y = ptInside.Y + w1_policzka * scrSize;
                    rPod.Width = DlugWciecWew * scrSize;
                    rPod.Height = g_stopnia * scrSize;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(p, rPod.X, rPod.Y, rPod.Width, rPod.Height);
                    liStopnie.Add(rPod);
                    //loogiczny punkt górnej krawędzi stopnia
                    ptInside = new PointF();
                    ptInside.X = rPod.X;
                    ptInside.Y = rPod.Y + g_stopnia * scrSize + po2 * scrSize;
                    liPtStopGorny2.Add(ptInside);

                    //podstopnica stopnia zabiegowego

                    foreach (StopienInfo sip in ((Zabieg2D)Zabiegi[indexZabGora]).PodstopnieInfo)
                    {
                        // The matching riser is the first PodstopnieInfo entry with the same step
                        // number; vertex 1 gives its start and vertex 0 its end, using the same
                        // Y-or-X choice, decided by the start vertex for both.
                        if (sip.NumStopnia == si.NumStopnia)
                        {
                            List<Punkt> li_pktp = sip.Wspolrzedne;
                            if (!IsPodstopnica) break;
                            Punkt pkts = li_pktp[1];
                            Punkt pkte = li_pktp[0];

                            PointF ptS = new PointF();
                            PointF ptE = new PointF();

                            if (Math.Round(pkts.Y, 1) != 0)
                            {
                                ptS.X = ptZab.X - ((float)pkts.Y) * scrSize;
                                ptE.X = ptZab.X - ((float)pkte.Y) * scrSize;
                            }
                            else
                            {
                                ptS.X = ptZab.X - ((float)pkts.X) * scrSize;
                                ptE.X = ptZab.X - ((float)pkte.X) * scrSize;
                            }
                            rPod.X = ptS.X;
                            // rPod still holds this step's tread, so adding the tread thickness
                            // places the riser directly below it; the width is the absolute span,
                            // so vertex order does not matter.
                            rPod.Y += g_stopnia * scrSize;
                            rPod.Width = (float)(Math.Abs(ptE.X - ptS.X));
                            rPod.Height = h_stopnia_raw * scrSize - g_stopnia * scrSize;
                            if (indexFragmPol == -1)
                                g.DrawRectangle(p, rPod.X, rPod.Y, rPod.Width, rPod.Height);
                            liPodstopnie.Add(rPod);
                            break;
                        }
                    }
                    LastNum = si.NumStopnia;
                }
            }


            //stopnie prawej końcówki
            List<PointF> liPtStopGorny3 = new List<PointF>();
            List<PointF> liPtPodRetorD = new List<PointF>();

            for (int i3 = 0; i3 < st_za; i3++)
            {

                ptInside = new PointF();

                // Steps after the winder start another wartZbieg left of ptZab and are spaced by
                // one going each, like the first group.
                ptInside.X = ptZab.X - wartZbieg * scrSize - i3 * g_stopnicy * scrSize;
                ptInside.Y = f31 - h_stopnia_raw * scrSize;
                f31 = ptInside.Y;

                liPtPodRetorD.Add(ptInside);
                rPod.X = ptInside.X - g_stopnicy * scrSize - p_stopnicy * scrSize;
                rPod.Y = ptInside.Y + w1_policzka * scrSize;
                rPod.Width = g_stopnicy * scrSize + p_stopnicy * scrSize;
                rPod.Height = g_stopnia * scrSize;
                if (indexFragmPol == -1)
                    g.DrawRectangle(p, rPod.X, rPod.Y, rPod.Width, rPod.Height);
                liStopnie.Add(rPod);

                //loogiczny punkt górnej krawędzi stopnia
                ptInside = new PointF();
                ptInside.X = rPod.X;
                ptInside.Y = rPod.Y + g_stopnia * scrSize + po2 * scrSize;
                liPtStopGorny3.Add(ptInside);
                if (IsPodstopnica)
                {
                    rPod.X += g_stopnicy * scrSize + p_stopnicy * scrSize - b_nosa * scrSize - g_podstopnicy * scrSize;
                    rPod.Y += g_stopnia * scrSize;
                    rPod.Width = g_podstopnicy * scrSize;
                    rPod.Height = h_stopnia_raw * scrSize - g_stopnia * scrSize;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(p, rPod.X, rPod.Y, rPod.Width, rPod.Height);
                    liPodstopnie.Add(rPod);
                }
            }
            // Marks the tread thickness at the sheet's left border, starting w1_policzka from
            // ptInsert.
            if (indexFragmPol == -1)
                g.DrawLine(p, new PointF(ptInsert.X, ptInsert.Y + w1_policzka * scrSize), new PointF(ptInsert.X, ptInsert.Y + w1_policzka * scrSize + g_stopnia * scrSize));

            //przygotowanie punktów do modelu 2d polilinia obrysu policzka
            List<PointF> liPtPolilinie = new List<PointF>();
            // The upper outline is the step points of the three groups in walking order, closed
            // with ptInsert; winder points join only when st_zab > 2.
            foreach (PointF pt1 in liPtPodRetorS)
                liPtPolilinie.Add(pt1);
            if (st_zab > 2)
                foreach (PointF pt2 in liPtPodRetorZ)
                    liPtPolilinie.Add(pt2);
            foreach (PointF pt3 in liPtPodRetorD)
                liPtPolilinie.Add(pt3);

            liPtPolilinie.Add(ptInsert);

            // dolna krawędź policzka
            List<PointF> liPtPolilinieDoln = new List<PointF>();
            // The lower outline uses the same groups under the same condition, so index i in both
            // lists refers to the same step, except for the trailing ptInsert of the upper one.
            foreach (PointF pt1 in liPtStopGorny)
                liPtPolilinieDoln.Add(pt1);
            if (st_zab > 2)
                foreach (PointF pt2 in liPtStopGorny2)
                    liPtPolilinieDoln.Add(pt2);
            foreach (PointF pt3 in liPtStopGorny3)
                liPtPolilinieDoln.Add(pt3);

            PointF PT2E = liPtPolilinieDoln[liPtPolilinieDoln.Count - 1];
            // If the last lower point lies left of the sheet (comparing X rounded to 0.1), it is
            // replaced by a point on the left border at the previous point's level; at least two
            // points are needed here.
            if (Math.Round(PT2E.X, 1) < Math.Round(ptInsert.X, 1))
            {
                ptInside = new PointF();
                ptInside.X = ptInsert.X;
                ptInside.Y = liPtPolilinieDoln[liPtPolilinieDoln.Count - 2].Y;
                liPtPolilinieDoln.RemoveAt(liPtPolilinieDoln.Count - 1);
                liPtPolilinieDoln.Add(ptInside);

            }

            //wyszukaj wszystkie punkty powyzej krawedzi stopni i krawedzi policzka

            minPt = ptInsert;
            // minPt and maxPt record the sheet's two corners.
            maxPt = liPtP5[0];

            List<PointF> liPt_Itersect_krawGorna = new List<PointF>();
            List<PointF> liPt_Itersect_krawDolna = new List<PointF>();

            //przygotuj punkty krawędzi górnej i dolnej policzka
            List<PointF> liPtsX = new List<PointF>();

            // Each tread's centre: X halfway between step point and tread left end, Y halfway
            // between tread top (upper Y + w1) and tread bottom (lower Y − po2), e.g. top 500 and
            // bottom 508 give 504; ptInsert has no partner, hence Count − 1.
            for (int i = 0; i < liPtPolilinie.Count - 1; i++)
            {
                ptInside = new PointF();
                ptInside.X = liPtPolilinieDoln[i].X + ((liPtPolilinie[i].X - liPtPolilinieDoln[i].X) / 2);
                ptInside.Y = liPtPolilinie[i].Y + (w1_policzka * scrSize) + (((liPtPolilinieDoln[i].Y - (po2 * scrSize)) - (liPtPolilinie[i].Y + (w1_policzka * scrSize))) / 2);
                liPtsX.Add(ptInside);
            }

            // le is the perpendicular distance, in model units, from a straight tread's centre to
            // the line through (0,0) and (−g_stopnicy, h_stopnia_raw), the slope joining
            // successive step corners; le2 is the remaining stringer height h_policzka − le on the
            // other side.
            PointF PtCentX1 = new PointF((g_stopnicy + p_stopnicy) / 2, g_stopnia / 2 + w1_policzka);
            c2dLine linX1 = new c2dLine(new PointF(0, 0), new PointF(-g_stopnicy, h_stopnia_raw));
            c2dLine linX2 = new c2dLine();
            PointF ptPerpend = new PointF();
            linX1.CreatePerpendLine(PtCentX1, ref linX2, ref ptPerpend);
            float le = (float)(Math.Sqrt(Math.Pow((PtCentX1.X - ptPerpend.X), 2) + Math.Pow((PtCentX1.Y - ptPerpend.Y), 2)));
            float le2 = h_policzka - le;
            List<c2dLine> liLin_l1 = new List<c2dLine>();
            List<c2dLine> liLin_l2 = new List<c2dLine>();
            lt_slegm1 = new c2dLine();
            c2dLine lt_slegm2 = new c2dLine();

            // A horizontal through P5 used only as a reference when picking which of two parallel
            // offsets to keep.
            c2dLine lt_X = new c2dLine(liPtP5[0], new PointF(liPtP5[0].X + 10, liPtP5[0].Y));


            // Each segment between consecutive tread centres is offset by le·scrSize and by
            // le2·scrSize. From each pair of parallels one is kept by comparing X of the points
            // IntersectInvinit returns for offset and centre-line against lt_X; liLin_l2 uses the
            // reverse test of liLin_l1.
            for (int iX = 1; iX < liPtsX.Count; iX++)
            {
                sl1_1 = new c2dLine(liPtsX[iX], liPtsX[iX - 1]);
                sl1_1.CreateParallelLines(le * scrSize, ref lt_slegm1, ref lt_slegm2);
                lt_slegm1.IntersectInvinit(lt_X, ref PtSearch, ref PtPointrpS2);
                sl1_1.IntersectInvinit(lt_X, ref PtPointrpS2, ref PtSearch);
                if (PtSearch.X >= PtPointrpS2.X)
                    liLin_l1.Add(lt_slegm1);
                else
                    liLin_l1.Add(lt_slegm2);

                sl1_1 = new c2dLine(liPtsX[iX], liPtsX[iX - 1]);
                sl1_1.CreateParallelLines(le2 * scrSize, ref lt_slegm1, ref lt_slegm2);
                lt_slegm1.IntersectInvinit(lt_X, ref PtSearch, ref PtPointrpS2);
                sl1_1.IntersectInvinit(lt_X, ref PtPointrpS2, ref PtSearch);
                if (PtSearch.X <= PtPointrpS2.X)
                    liLin_l2.Add(lt_slegm1);
                else
                    liLin_l2.Add(lt_slegm2);
            }
            // Border lines close both lists: l1 runs from a vertical through P5 to a horizontal
            // through ptInsert, l2 from a horizontal through P5 to a vertical through ptInsert, so
            // the end vertices fall on the sheet borders.
            lt_slegm1 = new c2dLine(ptInsert, new PointF(ptInsert.X + 10, ptInsert.Y));
            liLin_l1.Add(lt_slegm1);
            lt_slegm1 = new c2dLine(ptInsert, new PointF(ptInsert.X, ptInsert.Y + 10));
            liLin_l2.Add(lt_slegm1);

            lt_X = new c2dLine(liPtP5[0], new PointF(liPtP5[0].X, liPtP5[0].Y + 10));
            liLin_l1.Insert(0, lt_X);
            lt_X = new c2dLine(liPtP5[0], new PointF(liPtP5[0].X + 10, liPtP5[0].Y));
            liLin_l2.Insert(0, lt_X);
            float ff = 5;
            float a2 = 0;
            float a3 = 0;
            float a4 = 0;

            // A vertex is kept where a line meets its predecessor, only if IntersectInvinit
            // returns non-zero and the slope angles differ by more than ff = 5°; 30° against 33°
            // differs by 3° and adds no vertex. A vertical line has dx = 0, an infinite ratio, and
            // atan gives 90°.
            for (int iX = 1; iX < liLin_l1.Count; iX++)
            {
                if (liLin_l1[iX].IntersectInvinit(liLin_l1[iX - 1], ref PtSearch, ref PtPointrpS2) != 0)
                {
                    a2 = (float)(180 / Math.PI) * (float)Math.Atan((liLin_l1[iX].EndPt.Y - liLin_l1[iX].StartPt.Y) / (liLin_l1[iX].EndPt.X - liLin_l1[iX].StartPt.X));
                    a3 = (float)(180 / Math.PI) * (float)Math.Atan((liLin_l1[iX - 1].EndPt.Y - liLin_l1[iX - 1].StartPt.Y) / (liLin_l1[iX - 1].EndPt.X - liLin_l1[iX - 1].StartPt.X));
                    a4 = a2 > a3 ? a2 - a3 : a3 - a2;
                    if (a4 > ff)
                        liPt_Itersect_krawGorna.Add(PtSearch);
                }

            }


            for (int iX = 1; iX < liLin_l2.Count; iX++)
            {
                if (liLin_l2[iX].IntersectInvinit(liLin_l2[iX - 1], ref PtSearch, ref PtPointrpS2) != 0)
                {
                    a2 = (float)(180 / Math.PI) * (float)Math.Atan((liLin_l2[iX].EndPt.Y - liLin_l2[iX].StartPt.Y) / (liLin_l2[iX].EndPt.X - liLin_l2[iX].StartPt.X));
                    a3 = (float)(180 / Math.PI) * (float)Math.Atan((liLin_l2[iX - 1].EndPt.Y - liLin_l2[iX - 1].StartPt.Y) / (liLin_l2[iX - 1].EndPt.X - liLin_l2[iX - 1].StartPt.X));
                    a4 = a2 > a3 ? a2 - a3 : a3 - a2;
                    if (a4 > ff)
                        liPt_Itersect_krawDolna.Add(PtSearch);
                }

            }

            // The lower edge's last vertex is pulled down to no less than ptInsert.Y, and its
            // first vertex is pulled back to no more than P5.X, keeping both ends inside the
            // sheet.
            if (liPt_Itersect_krawDolna[liPt_Itersect_krawDolna.Count - 1].Y < ptInsert.Y)
            {
                ptInside = new PointF();
                ptInside.X = liPt_Itersect_krawDolna[liPt_Itersect_krawDolna.Count - 1].X;
                ptInside.Y = ptInsert.Y;
                liPt_Itersect_krawDolna[liPt_Itersect_krawDolna.Count - 1] = ptInside;
            }
            if (liPt_Itersect_krawDolna[0].X > liPtP5[0].X)
            {
                ptInside = new PointF();
                ptInside.X = liPtP5[0].X;
                ptInside.Y = liPt_Itersect_krawDolna[0].Y;
                liPt_Itersect_krawDolna[0] = ptInside;
            }

            RepairPtsList(liPt_Itersect_krawGorna);
            RepairPtsList(liPt_Itersect_krawDolna);


            if (indexFragmPol != -1)
            {
                // For panels 0–3 each edge is cut at the vertical through ptZab. The first vertex
                // left of ptZab and its predecessor are intersected with that vertical, and the
                // point is inserted between them so both panels share it.
                if (indexFragmPol < 4)
                {
                    int i55 = -1;
                    for (int i = 1; i < liPt_Itersect_krawGorna.Count; i++)
                    {
                        if (liPt_Itersect_krawGorna[i].X < ptZab.X)
                        {
                            lt_slegm1 = new c2dLine(liPt_Itersect_krawGorna[i], liPt_Itersect_krawGorna[i - 1]);
                            c2dLine lt_slegm3 = new c2dLine(ptZab, new PointF(ptZab.X, ptZab.Y + 10));
                            lt_slegm1.IntersectInvinit(lt_slegm3, ref PtSearch, ref PtPointrpS2);
                            i55 = i;
                            break;
                        }
                    }
                    if (i55 != -1)
                        liPt_Itersect_krawGorna.Insert(i55, PtSearch);


                    i55 = -1;
                    for (int i = 1; i < liPt_Itersect_krawDolna.Count; i++)
                    {

                        if (liPt_Itersect_krawDolna[i].X < ptZab.X)
                        {
                            lt_slegm1 = new c2dLine(liPt_Itersect_krawDolna[i], liPt_Itersect_krawDolna[i - 1]);
                            c2dLine lt_slegm3 = new c2dLine(ptZab, new PointF(ptZab.X, ptZab.Y + 10));
                            lt_slegm1.IntersectInvinit(lt_slegm3, ref PtSearch, ref PtPointrpS2);
                            i55 = i;
                            break;

                        }

                    }

                    // The lower cut point is capped at P5's Y so it cannot fall outside the sheet.
                    PtSearch.Y = PtSearch.Y > liPtP5[0].Y ? liPtP5[0].Y : PtSearch.Y;

                    if (i55 != -1)
                        liPt_Itersect_krawDolna.Insert(i55, PtSearch);

                }
                switch (indexFragmPol)
                {
                    // Panel 4 is the whole stringer: edges, treads, risers, the ptZab split point
                    // and both outline polylines are copied unfiltered.
                    case 4:
                        liPolKrawGorna.Clear();
                        foreach (PointF pt1 in liPt_Itersect_krawGorna)
                            liPolKrawGorna.Add(pt1);
                        liPolKrawDolna.Clear();
                        foreach (PointF pt2 in liPt_Itersect_krawDolna)
                            liPolKrawDolna.Add(pt2);

                        liPolStopnie.Clear();
                        foreach (RectangleF rt1 in liStopnie)
                            liPolStopnie.Add(rt1);
                        liPolPodstopnie.Clear();
                        foreach (RectangleF rt2 in liPodstopnie)
                            liPolPodstopnie.Add(rt2);
                        liPol_KrawPionowa.Clear();
                        liPol_KrawPionowa.Add(ptZab);

                        liPol_DimPtsGorne.Clear();
                        foreach (PointF rt1 in liPtPolilinie)
                            liPol_DimPtsGorne.Add(rt1);
                        liPol_DimPtsDolne.Clear();
                        foreach (PointF rt2 in liPtPolilinieDoln)
                            liPol_DimPtsDolne.Add(rt2);

                        break;


                    // Panel 0 keeps the vertices on P5's side of ptZab; the cut point qualifies
                    // through >=. Its last vertex is moved g_policzka right, in the same units
                    // because scrSize is 1 here.
                    case 0:

                        liPolKrawGorna.Clear();
                        foreach (PointF pt2 in liPt_Itersect_krawGorna)
                        {
                            if (pt2.X >= ptZab.X) liPolKrawGorna.Add(pt2);
                        }
                        ptInside = liPolKrawGorna[liPolKrawGorna.Count - 1];
                        ptInside.X += (g_policzka);
                        liPolKrawGorna[liPolKrawGorna.Count - 1] = ptInside;


                        liPolKrawDolna.Clear();
                        foreach (PointF pt3 in liPt_Itersect_krawDolna)
                        {
                            if (pt3.X >= ptZab.X) liPolKrawDolna.Add(pt3);
                        }
                        ptInside = liPolKrawDolna[liPolKrawDolna.Count - 1];
                        ptInside.X += (g_policzka);
                        liPolKrawDolna[liPolKrawDolna.Count - 1] = ptInside;


                        liPolStopnie.Clear();
                        foreach (RectangleF rt1 in liStopnie)
                        {
                            // A tread belongs to panel 0 if any part reaches past ptZab. With X
                            // 100, width 60 and ptZab.X 130, 160 > 130 includes it; 100 < 130 also
                            // places it in panel 1, so straddling treads appear in both.
                            if ((rt1.X >= ptZab.X) || (rt1.X + rt1.Width > ptZab.X)) liPolStopnie.Add(rt1);
                        }


                        liPolPodstopnie.Clear();
                        foreach (RectangleF rt2 in liPodstopnie)
                        {
                            if ((rt2.X >= ptZab.X) || (rt2.X + rt2.Width > ptZab.X)) liPolPodstopnie.Add(rt2);
                        }
                        break;

                    // Panel 1 keeps vertices on ptInsert's side of ptZab, including the shared cut
                    // point through <=.
                    case 1:
                        liPolKrawGorna.Clear();
                        foreach (PointF pt2 in liPt_Itersect_krawGorna)
                        {
                            if (pt2.X <= ptZab.X) liPolKrawGorna.Add(pt2);
                        }

                        liPolKrawDolna.Clear();
                        foreach (PointF pt3 in liPt_Itersect_krawDolna)
                        {
                            if (pt3.X <= ptZab.X) liPolKrawDolna.Add(pt3);
                        }

                        // A copy of the first lower vertex moved g_policzka left is inserted as
                        // the second vertex; the list must hold at least one point here.
                        ptInside = liPolKrawDolna[0];
                        ptInside.X = ptInside.X - g_policzka;
                        ptInside.Y = liPolKrawDolna[0].Y;
                        liPolKrawDolna.Insert(1, ptInside);


                        liPolStopnie.Clear();
                        foreach (RectangleF rt1 in liStopnie)
                        {
                            if ((rt1.X < ptZab.X) || (rt1.X + rt1.Width <= ptZab.X)) liPolStopnie.Add(rt1);
                        }

                        liPolPodstopnie.Clear();
                        foreach (RectangleF rt2 in liPodstopnie)
                        {
                            if ((rt2.X < ptZab.X) || (rt2.X + rt2.Width <= ptZab.X)) liPolPodstopnie.Add(rt2);
                        }

                        break;
                }



                // Exact consecutive duplicates, such as a cut point equal to an existing vertex,
                // are removed. Indexes are collected first and removed from the back so earlier
                // indexes stay valid.
                List<int> lii = new List<int>();
                for (int i = 1; i < liPolKrawGorna.Count; i++)
                {
                    if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
                        lii.Add(i);
                }
                for (int i = lii.Count - 1; i >= 0; i--)
                    liPolKrawGorna.RemoveAt(lii[i]);


                lii = new List<int>();
                for (int i = 1; i < liPolKrawDolna.Count; i++)
                {
                    if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                        lii.Add(i);
                }
                for (int i = lii.Count - 1; i >= 0; i--)
                    liPolKrawDolna.RemoveAt(lii[i]);

                PointF ptI = PointF.Empty;
                RectangleF rti = RectangleF.Empty;

                // Panel coordinates are made relative to ptInsert for panels 1 and 4. Otherwise
                // they are relative to the last upper-edge vertex, which for panel 0 is the vertex
                // shifted by g_policzka.
                if ((indexFragmPol == 1) || (indexFragmPol == 4))
                    ptI = new PointF(ptInsert.X, ptInsert.Y);
                else
                    ptI = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                // Every stored point and rectangle is translated to ptI and divided by scrSize,
                // which this path set to 1, so the lists hold model units relative to ptI.
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    ptInside = new PointF();

                    ptInside.X = liPolKrawGorna[i].X - ptI.X;
                    ptInside.X /= scrSize;
                    ptInside.Y = liPolKrawGorna[i].Y - ptI.Y;
                    ptInside.Y /= scrSize;
                    liPolKrawGorna[i] = ptInside;
                }

                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    ptInside = new PointF();

                    ptInside.X = liPolKrawDolna[i].X - ptI.X;
                    ptInside.X /= scrSize;
                    ptInside.Y = liPolKrawDolna[i].Y - ptI.Y;
                    ptInside.Y /= scrSize;
                    liPolKrawDolna[i] = ptInside;
                }

                for (int i = 0; i < liPolStopnie.Count; i++)
                {
                    rti = new RectangleF();
                    rti.X = liPolStopnie[i].X - ptI.X;
                    rti.X /= scrSize;
                    rti.Y = liPolStopnie[i].Y - ptI.Y;
                    rti.Y /= scrSize;
                    rti.Width = liPolStopnie[i].Width / scrSize;
                    rti.Height = liPolStopnie[i].Height / scrSize;
                    liPolStopnie[i] = rti;
                }
                for (int i = 0; i < liPolPodstopnie.Count; i++)
                {
                    rti = new RectangleF();
                    rti.X = liPolPodstopnie[i].X - ptI.X;
                    rti.X /= scrSize;
                    rti.Y = liPolPodstopnie[i].Y - ptI.Y;
                    rti.Y /= scrSize;
                    rti.Width = liPolPodstopnie[i].Width / scrSize;
                    rti.Height = liPolPodstopnie[i].Height / scrSize;
                    liPolPodstopnie[i] = rti;
                }

                for (int i = 0; i < liPol_KrawPionowa.Count; i++)
                {
                    ptInside = new PointF();

                    ptInside.X = liPol_KrawPionowa[i].X - ptI.X;
                    ptInside.X /= scrSize;
                    ptInside.Y = liPol_KrawPionowa[i].Y - ptI.Y;
                    ptInside.Y /= scrSize;
                    liPol_KrawPionowa[i] = ptInside;
                }
                for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
                {
                    ptInside = new PointF();

                    ptInside.X = liPol_DimPtsGorne[i].X - ptI.X;
                    ptInside.X /= scrSize;
                    ptInside.Y = liPol_DimPtsGorne[i].Y - ptI.Y;
                    ptInside.Y /= scrSize;
                    liPol_DimPtsGorne[i] = ptInside;
                }
                for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
                {
                    ptInside = new PointF();

                    ptInside.X = liPol_DimPtsDolne[i].X - ptI.X;
                    ptInside.X /= scrSize;
                    ptInside.Y = liPol_DimPtsDolne[i].Y - ptI.Y;
                    ptInside.Y /= scrSize;
                    liPol_DimPtsDolne[i] = ptInside;
                }

            }//if (indexFragmPol != -1)
            // Full drawing only: the coordinate system is set up again and the same mirror
            // reapplied before the dimension lines are drawn.
            if (indexFragmPol == -1)
            {
                r1 = new RectangleF(ptInsert.X, ptInsert.Y, v1 * scrSize, v2 * scrSize);
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(nWidth, 0);
                    g.ScaleTransform(-1, 1);
                }

                // The precision is set to 2 and then to 1: per-segment dimensions use one decimal
                // place, and the overall ones below switch back to two.
                ln = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                ln.IloscMiejscPoPrzecinku = 2;
                ln.s = scrSize;
                ln.PominPionowe = false;
                ln.PominPoziome = false;

                ln.IloscMiejscPoPrzecinku = 1;

                // Each upper-outline segment is dimensioned on the upper edge, passing the
                // segment's bounding box built from the absolute X and Y differences.
                for (int i = 1; i < liPtPolilinie.Count; i++)
                {
                    float abs1 = Math.Abs(liPtPolilinie[i - 1].X - liPtPolilinie[i].X);
                    float abs2 = Math.Abs(liPtPolilinie[i - 1].Y - liPtPolilinie[i].Y);
                    r1 = new RectangleF(liPtPolilinie[i].X, liPtPolilinie[i].Y, abs1, abs2);
                    ln.RysujWgBBox2(liPtPolilinie[i], liPtPolilinie[i - 1], scrSize, r1, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }


                // Lower-outline segments are dimensioned the same way on the lower edge.
                for (int i = 1; i < liPtPolilinieDoln.Count; i++)
                {
                    float abs1 = Math.Abs(liPtPolilinieDoln[i - 1].X - liPtPolilinieDoln[i].X);
                    float abs2 = Math.Abs(liPtPolilinieDoln[i - 1].Y - liPtPolilinieDoln[i].Y);
                    r1 = new RectangleF(liPtPolilinieDoln[i].X, liPtPolilinieDoln[i].Y, abs1, abs2);
                    ln.RysujWgBBox2(liPtPolilinieDoln[i], liPtPolilinieDoln[i - 1], scrSize, r1, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }


                r1 = new RectangleF(ptInsert.X, ptInsert.Y, v1 * scrSize, v2 * scrSize);
                ln.IloscMiejscPoPrzecinku = 2;
                // Overall dimensions on the whole sheet box: lower end to ptZab, ptZab to P5, and
                // the full length; then a dimension on the left edge between P5 and ptInsert.
                ln.RysujWgBBox2(liPtPolilinieDoln[liPtPolilinieDoln.Count - 1], ptZab, scrSize, r1, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                ln.RysujWgBBox2(ptZab, liPtP5[0], scrSize, r1, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                ln.RysujWgBBox2(liPtPolilinieDoln[liPtPolilinieDoln.Count - 1], liPtP5[0], scrSize, r1, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                ln.RysujWgBBox2(liPtP5[0], new PointF(ptInsert.X, ptInsert.Y), scrSize, r1, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // In curved mode the edges are drawn as cardinal splines through the vertices with
                // the configured tensions, and only when an edge has more than one point;
                // otherwise consecutive vertices are joined with straight lines.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (liPt_Itersect_krawGorna.Count > 1) g.DrawCurve(p, liPt_Itersect_krawGorna.ToArray(), CurveTension_KrawGornaPol);
                    if (liPt_Itersect_krawDolna.Count > 1) g.DrawCurve(p, liPt_Itersect_krawDolna.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                    for (int i = 0; i < liPt_Itersect_krawGorna.Count - 1; i++)
                        g.DrawLine(p, liPt_Itersect_krawGorna[i], liPt_Itersect_krawGorna[i + 1]);
                    for (int i = 0; i < liPt_Itersect_krawDolna.Count - 1; i++)
                        g.DrawLine(p, liPt_Itersect_krawDolna[i], liPt_Itersect_krawDolna[i + 1]);
                }



                // Closes the outline by joining both sheet corners to the end vertices of the
                // upper and lower edges.
                g.DrawLine(p, liPtP5[0], liPt_Itersect_krawDolna[0]);
                g.DrawLine(p, liPtP5[0], liPt_Itersect_krawGorna[0]);
                g.DrawLine(p, ptInsert, liPt_Itersect_krawGorna[liPt_Itersect_krawGorna.Count - 1]);
                g.DrawLine(p, ptInsert, liPt_Itersect_krawDolna[liPt_Itersect_krawDolna.Count - 1]);

                Pen pc = new Pen(Podglad.KolorUzytk.Stopnie);
                // A dashed vertical at ptZab across the full sheet height, 4 units on and 4 off,
                // marks the split between panels 0 and 1.
                float[] f1 = { 4, 4 };
                pc.DashPattern = f1;
                g.DrawLine(pc, new PointF(ptZab.X, liPtP5[0].Y), new PointF(ptZab.X, ptInsert.Y));

            }//if (indexFragmPol == -1)

            // The sizes from GetDrawingSize_RozwWewnPoliczka_Zab are returned unchanged, whether
            // the method drew or only computed panel data.
            return v;
        }

        #endregion

    }
}
