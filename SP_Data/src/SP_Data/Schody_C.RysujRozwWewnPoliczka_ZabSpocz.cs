/*
 * Builds a flattened side profile of the staircase from step heights and widths, using the fixed
 * entries Biegi[0], Zabiegi[1], Spoczniki[3] and Policzki.PoliczkiCollection[1], and either draws
 * it on g or stores parts of it in class lists. It fits the size from
 * GetDrawingSize_RozwWewnPoliczka_ZabSpocz into the target rectangle. It then walks four groups of
 * steps (steps before the winder, winder steps, steps after the winder, steps after the landing),
 * with one running Y value shared across all groups, collecting step points and tread and riser
 * rectangles. Next it offsets the step outline into top and bottom edge lines and intersects
 * neighbouring lines to get the two edge polylines. With indexFragmPol equal to -1 it draws edges,
 * dimensions and dashed split lines; otherwise it fills liPolKrawGorna, liPolKrawDolna,
 * liPolStopnie, liPolPodstopnie and related lists, with coordinates relative to a chosen zero
 * point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Permissions;
using System.Runtime.Serialization;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// Returns the array from GetDrawingSize_RozwWewnPoliczka_ZabSpocz unchanged on every path,
        /// so callers get element 0 as the drawing size and element 1 as the cell size.
        /// indexFragmPol -1 means draw on g; 6 stores the whole profile; 0, 1 and 2 store one part,
        /// split at the vertical lines through cp and cpSpocz.
        /// </summary>
        protected SizeF[] RysujRozwWewnPoliczka_ZabSpocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            #region Zmiene lokalne

            //obliczany rozmiar i skala
            SizeF[] DrawingSizeWH = new SizeF[2];        
            //szerokosc i wysokosc obszaru w ktrej rysowany jest rysunek
            int cw = c.Width - 2;
            // The height is reduced by PreviewFormToolbarHeight only outside print mode, so the
            // same rectangle gives more room when printing; the 2-pixel margin applies in both
            // modes.
            int ch = 0;
            if (TrybRysowania == enTrybRysowania.Print)
                ch = c.Height - 2;
            else
                ch = c.Height - PreviewFormToolbarHeight - 2;
            
            //stopnie dla CDP biegu dolnego
            int indBiegDolny = 0;

            //zabieg pocztkowy/dolny
            int indZabPocz = 1;

            //przyjmujemy za pocztek ukadu wsp. (0, 0) lewy dolny punkt (x, y) z przestrzeni rysowania na ekranie
            UstawUkladWspolrz(c, g);

            // The mirror is added to the transform already set up. Because GDI+ prepends by
            // default, a point x becomes cw - x, e.g. cw = 800 maps x = 100 to 700, so all X
            // arithmetic below can be written for one direction only.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                //obracamy ukad wsp. o 180 stopni
                g.TranslateTransform(cw, 0f);
                //skalujemy ukad wsp. o wspolczynniki -1, 1
                g.ScaleTransform(-1f, 1f);
            }

            //do rozwijania biegu
            //wymaganych wspolznych
            int IndPoliczekIn = 1;
            // These indices are fixed, so Policzki.PoliczkiCollection needs an entry at 1, Zabiegi
            // at 1 and Spoczniki at 3; otherwise the lookups below throw before anything is drawn.
            int indZabIn = 1;
            int indSpocznIn = 3;
            // The three counts drive the loops that build the profile: steps before the winder,
            // steps after the winder (the last of these is widened to reach across the landing),
            // and steps after the landing.
            int LiczbaStopniDolny = Zabiegi[indZabIn].LiczbaStopniPrzed;
            int LiczbaStopniSpDolny = Zabiegi[indZabIn].LiczbaStopniZa;
            int LiczbaStopniSpocznik = Spoczniki[indSpocznIn].LiczbaStopniZa;
            //szerokosci 
            float szSpocznika = Spoczniki[indSpocznIn].SzerDodatkowaPrzed;
            // szSpocznika and szSpocznikaZa are added together to make the last step before the
            // landing wider, and szSpocznika alone also places cpSpocz.
            float szSpocznikaZa = Spoczniki[indSpocznIn].SzerDodatkowaZa;
            //wysokoci
            float hStopniaBiegu = Biegi[indBiegDolny].Stopien.Wysokosc;
            //szerokoci stopni (mocne uproszczenie rozwinicia policzka)
            float szStopniaBiegu = Biegi[indBiegDolny].Stopien.Szerokosc;
            float szStopniaPluzBiegu = Biegi[indBiegDolny].Stopien.SzerokoscPlus;
            //danie rysowanego policzka
            float wystep = Policzki.PoliczkiCollection[IndPoliczekIn].WystepDolny;
            // podstawKond is only used through odstepProstopadly, the distance by which the step
            // outline is offset to give the top edge.
            float podstawKond = Policzki.PoliczkiCollection[IndPoliczekIn].OdstepPionStopKrawGorna;
            float wysokoscPolLoc = Policzki.PoliczkiCollection[IndPoliczekIn].Wysokosc;
            float szStopnia = Biegi[indBiegDolny].Stopien.GruboscStopnicy;
            float nosek = Biegi[indBiegDolny].Stopien.Nosek;
            float gr = Biegi[indBiegDolny].Stopien.GruboscPodstopnicy;
            float gruboscPolLoc = Policzki.PoliczkiCollection[IndPoliczekIn].Grubosc;
            float katPolLoc = Policzki.PoliczkiCollection[IndPoliczekIn].Info_KatPoliczka;
            // pXBiegDolny1 shifts cp to the left of the last step before the winder, and shifts
            // the first step after the winder left of cp by the same amount.
            float pXBiegDolny1 = Zabiegi[indZabIn].InfoOdstepDoPunktuZbiegu;
            PointF p1, p2;
            p1 = new PointF();
            p2 = new PointF();
            c2dLine l = new c2dLine(), l1 = new c2dLine();
            Pen penStr = new Pen(Podglad.KolorUzytk.Stopnie);
            RectangleF r;
            cLiniaWymiarowa liniaWymiarowa;
            RectangleF red;
            RectangleF reds;
            red = new RectangleF();
            reds = new RectangleF();

            // When isPodstopnica is false, no riser rectangles are collected, so rectangleDolSt
            // stays empty.
            bool isPodstopnica = Biegi[indBiegDolny].Stopien.IsPodstopnica;

            RectangleF redd = new RectangleF();
            // The angle expression reduces to katPolLoc, so this is podstawKond times the cosine
            // of katPolLoc in degrees; for katPolLoc = 60 and podstawKond = 30 it gives 15.
            float odstepProstopadly = podstawKond * (float)System.Math.Cos((double)((90f - (90f - katPolLoc)) * (float)(System.Math.PI / 180.0)));
            // linGrSt gets a single point for the whole winder and feeds the edge offsetting.
            // linGrSt1 gets every step point and feeds the dimension points, so the edges stay
            // smooth while the dimensions still show each winder step.
            List<PointF> linGrSt = new List<PointF>();
            List<PointF> linGrSt1 = new List<PointF>();
            List<PointF> linDolSt = new List<PointF>();
            List<PointF> linDolSt1 = new List<PointF>();
            // rectangleGrSt holds tread rectangles and rectangleDolSt riser rectangles, both in
            // scaled screen coordinates until the fragment code divides them back by s.
            List<RectangleF> rectangleGrSt = new List<RectangleF>();
            List<RectangleF> rectangleDolSt = new List<RectangleF>();

            //policz  rozmiary rzutu aksonometry oraz wsp. skalowania ZoomFactor = 1.0f
            //w celu dopasowania do przestrzeni rysowania
            DrawingSizeWH = GetDrawingSize_RozwWewnPoliczka_ZabSpocz(indZabPocz, indSpocznIn);

            // DrawingW and DrawingH are in unscaled units; everything placed on screen below
            // multiplies by s.
            float DrawingW = DrawingSizeWH[0].Width;
            float DrawingH = DrawingSizeWH[0].Height;
            //
            int CellW = (int)DrawingSizeWH[1].Width;
            int CellH = (int)DrawingSizeWH[1].Height;

            // The fitted scale is the smaller of the two axis ratios after reserving the cell
            // size, e.g. cw = 800, CellW = 40, DrawingW = 380 gives s1 = 2, and ch = 600, CellH =
            // 50, DrawingH = 110 gives s2 = 5, so s = 2.
            float s1 = ((float)cw - CellW) / DrawingW;
            float s2 = ((float)ch - CellH) / DrawingH;
            float s = (s1 < s2) ? s1 : s2;

            // Zoom is applied before clamping, so MIN_S and MAX_S bound the zoomed scale and not
            // only the fitted one.
            s *= (float)ZoomFactor;
            s = ((s < MIN_S) ? MIN_S : ((s > MAX_S) ? MAX_S : s));

            // In print mode with a fixed scale, WspSkalowania replaces the fitted, zoomed and
            // clamped value outright, so it is not limited by MIN_S and MAX_S.
            if (TrybRysowania == enTrybRysowania.Print &&
                UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
            {
                s = WspSkalowania;
            }

            //zapamietywanie wspolczynnika skali dla danego rysunku podgladu
            Podglad.WspSkaliPodgladu = s;

            // Podglad.WspSkaliPodgladu has already stored the screen scale, so forcing s to 1 here
            // affects only the geometry. In fragment mode all coordinates come out in the same
            // units as the step dimensions, and the later division by s changes nothing.
            if (indexFragmPol != -1)
            {
                s = 1.0f;
            }

            //nowy pocztek ukadu wsp r zeskalowania do rozmiaru
            PointF ptX1Y1New = new PointF((cw - DrawingW * s) / 2, (ch - DrawingH * s) / 2);
            //wspolrzedne pkt pocztkowego rysunku
            Podglad.ptBlockInsertionPoint.X = ptX1Y1New.X;
            // ptX1Y1New centres the scaled drawing in the area. With the numbers above it is ((800
            // - 380*2)/2, (600 - 110*2)/2) = (20, 190), and it is used as the profile origin and
            // as minPt.
            Podglad.ptBlockInsertionPoint.Y = ptX1Y1New.Y;

            // Since s is positive, this returns when DrawingW is at most gruboscPolLoc + 5. The
            // return happens after the insertion point is set but before the clip and any list or
            // field is changed, e.g. gruboscPolLoc = 40 with DrawingW = 44.
            if (DrawingW * s <= (float)gruboscPolLoc * s + 5f * s)
                return DrawingSizeWH;

            // The clip rectangle is the scaled drawing plus one pixel on every side, so lines
            // lying exactly on the border stay visible.
            RectangleF rDrawingArea = new RectangleF();
            rDrawingArea.X = ptX1Y1New.X - 1;
            rDrawingArea.Y = ptX1Y1New.Y - 1;
            rDrawingArea.Width = DrawingW * s + 2;
            rDrawingArea.Height = DrawingH * s + 2;
            g.SetClip(rDrawingArea);

            // ptMax is the corner of the scaled drawing opposite ptX1Y1New; the profile starts
            // there and works towards ptX1Y1New.
            PointF ptMax = new PointF();
            ptMax.X = ptX1Y1New.X + DrawingW * s;
            ptMax.Y = ptX1Y1New.Y + DrawingH * s;
            List<PointF> GRList_Prawa = new List<PointF>();
            // GRList_Prawa only ever holds ptMax, so every GRList_Prawa[0] below is that corner.
            GRList_Prawa.Insert(0, ptMax);

            #endregion

            // ytmp carries across all four step loops, so each step is exactly one riser height
            // (hStopniaBiegu*s) further in -Y than the previous step, whichever group it belongs
            // to.
            float ytmp = GRList_Prawa[0].Y;

            // Each step before the winder is placed at a fixed X pitch of szStopniaBiegu*s,
            // starting wystep*s in from ptMax.X, e.g. ptMax.X = 780, wystep = 10, szStopniaBiegu =
            // 25, s = 2 gives 760, 710, 660.
            for (int i = 0; i < LiczbaStopniDolny; i++)
            {
                //pocztki i koce odcinkw liniowych opisujce kolejny i - ty stopie
                p1.X = GRList_Prawa[0].X - wystep * s - i * szStopniaBiegu * s;
                // With ptMax.Y = 410, hStopniaBiegu = 18 and s = 2, the first step lands at Y 374
                // and the next at 338.
                p1.Y = ytmp - hStopniaBiegu * s;
                ytmp = p1.Y;

                
                //dodajemy punkt do listy
                linGrSt.Add(p1);
                linGrSt1.Add(p1);

                // p2 is the opposite tread corner: one step width plus SzerokoscPlus further left
                // and one tread thickness back towards +Y, so p1 and p2 span the tread rectangle
                // built next.
                p2.X = p1.X - szStopniaBiegu * s - szStopniaPluzBiegu * s;
                p2.Y = p1.Y + szStopnia * s;
                linDolSt.Add(p2);
                linDolSt1.Add(p2);

                red.X = p2.X;
                red.Y = p1.Y;
                red.Width = p1.X - p2.X;
                red.Height = p2.Y - p1.Y;
                //Dodajemy prostoktny odpowiadajcy projekcji poziomej i - tego stopnia
                rectangleGrSt.Add(red);

                // The riser sits directly under the tread (at p2.Y), offset left of p1 by nosek
                // plus its own thickness, and fills the rest of the riser height, e.g.
                // hStopniaBiegu = 18, szStopnia = 4, s = 2 gives height 28.
                if (isPodstopnica)
                {
                    reds.X = p1.X - nosek * s - gr * s;
                    reds.Y = p2.Y;
                    reds.Width = gr * s;
                    reds.Height = hStopniaBiegu * s - szStopnia * s;
                    rectangleDolSt.Add(reds);
                }
            }

            // cp is the vertical split line after the steps before the winder: the last step
            // position minus pXBiegDolny1*s. With the numbers above and three steps, pXBiegDolny1
            // = 5 gives 780 - 20 - 150 - 10 = 600. Only its X is used for positioning; its Y is
            // ptMax.Y.
            PointF cp = new PointF();
            cp.X = GRList_Prawa[0].X - wystep * s - LiczbaStopniDolny * szStopniaBiegu * s - pXBiegDolny1 * s;
            cp.Y = GRList_Prawa[0].Y;

            float dl = 0;
            List<StopienInfo> StopnieBiegu = new List<StopienInfo>();
            // The winder coordinates are computed with zero offsets, so they are relative to cp
            // and are subtracted from cp.X below.
            StopnieBiegu = Zabiegi[indZabIn].ObliczWspStopniFull_ZabiegDolny(Zabiegi[indZabIn].StopnieZabInfo, 0f, 0f, szStopniaPluzBiegu, TypSchodow);
            Punkt selP = new Punkt();
            int prevStopien = -1, i1 = -1;

            // StopnieBiegu can hold several entries with the same NumStopnia; only the first entry
            // of each run of equal numbers is processed, because prevStopien is updated only
            // inside the branch.
            foreach (StopienInfo item in StopnieBiegu)
            {
                // i1 counts every entry, including skipped ones, so the i1 == 0, i1 == 1 and
                // last-index tests below refer to positions in StopnieBiegu and not to distinct
                // steps.
                ++i1;//numer otrzymanego stopnia
                if (prevStopien != item.NumStopnia)
                {
                    // ObliczDlugWciec_ZabiegDolny is called before DlugWcieciaWewn and
                    // DlugWcieciaWewn2 are read a few lines below.
                    item.ObliczDlugWciec_ZabiegDolny(0, 0);
                    selP = item.Wspolrzedne[0];
                    //pocztki i koce odcinkw liniowych opisujce kolejny i - ty stopie
                    p1.X = (System.Math.Round(selP.Y, 1) != 0.0) ? (cp.X - (float)selP.Y * s) : (cp.X - (float)selP.X * s);
                    p1.Y = ytmp - hStopniaBiegu * s;
                    ytmp = p1.Y;
                    dl = item.DlugWcieciaWewn;
                    // Entries with exactly six coordinates add the second length DlugWcieciaWewn2
                    // to the tread length.
                    dl = (item.Wspolrzedne.Count == 6) ? dl + item.DlugWcieciaWewn2 : dl;

                    //dodajemy punkt do listy
                    if (i1 == 0)
                    {
                        // The winder adds just one point to linGrSt. With no preceding steps it is
                        // p1 itself; otherwise it is the midpoint in X between the last step point
                        // and p1, raised half a riser back towards +Y. For example, a last X of
                        // 600 and p1.X of 560 give X 580.
                        if (LiczbaStopniDolny == 0) linGrSt.Add(p1);
                        else
                        {
                            float a = 1f;
                            a = 0.5f;
                            PointF intersectPt = new PointF();
                            intersectPt.X = a * (linGrSt[linGrSt.Count - 1].X - p1.X) + p1.X;
                            intersectPt.Y = p1.Y + a * hStopniaBiegu * s;
                            linGrSt.Add(intersectPt);
                        }
                    }
                    linGrSt1.Add(p1);
                    // Winder tread rectangles extend left from p1.X by the computed length dl*s,
                    // unlike the fixed-width treads of the straight steps.
                    red.X = p1.X - dl * s;
                    red.Y = p1.Y;
                    red.Width = dl * s;
                    red.Height = szStopnia * s;
                    // Only winder treads and risers are drawn directly inside the loops, and only
                    // in drawing mode; the other rectangles are only collected.
                    if (indexFragmPol == -1)
                        g.DrawRectangle(penStr, red.X, red.Y, red.Width, red.Height);
                    //dodajemy prostoktny odpowiadajcy projekcji poziomej i - tego stopnia
                    rectangleGrSt.Add(red);

                    p2.X = red.X;
                    p2.Y = red.Y + szStopnia * s;
                    linDolSt1.Add(p2);
                    // For a winder with no preceding steps, the bottom corner of the second entry
                    // is also added to linDolSt.
                    if (i1 == 1 && LiczbaStopniDolny == 0)
                    {
                        linDolSt.Add(p2);
                    }
                    // This test is true only when the last entry of StopnieBiegu starts a new step
                    // number, because the whole block is skipped for repeated numbers.
                    if (i1 == StopnieBiegu.Count - 1)
                    {
                        //pocztki i koce odcinkw liniowych opisujce punkt pocztkowy                        
                        PointF pStart = new PointF(p2.X - szStopniaBiegu / 2 * s, p2.Y - hStopniaBiegu / 2 * s);
                        linDolSt.Add(pStart);
                    }
                    // At most one matching PodstopnieInfo entry is used per step, because both
                    // paths end with break.
                    foreach (var podstopien in Zabiegi[indZabIn].PodstopnieInfo)
                    {
                        if (podstopien.NumStopnia == item.NumStopnia)
                        {
                            List<Punkt> linGrSt_Temp = podstopien.Wspolrzedne;

                            // Without risers, the loop is left at the first match, so no riser
                            // rectangle is added for this step.
                            if (!isPodstopnica) break;

                            Punkt podstopien1 = linGrSt_Temp[1];
                            Punkt podstopien2 = linGrSt_Temp[0];
                            //dodajemy prostoktny odpowiadajcy projekcji poziomej i - tego stopnia                        
                            PointF PodstopnienP1 = new PointF(), PodstopnienP2 = new PointF();
                            // Both X values choose Y or X using the rounded Y of podstopien1, so
                            // the pair always uses the same axis.
                            PodstopnienP1.X = (System.Math.Round(podstopien1.Y, 1) != 0.0) ? (cp.X - (float)podstopien1.Y * s) : (cp.X - (float)podstopien1.X * s);
                            PodstopnienP2.X = (System.Math.Round(podstopien1.Y, 1) != 0.0) ? (cp.X - (float)podstopien2.Y * s) : (cp.X - (float)podstopien2.X * s);
                            red.X = PodstopnienP1.X;
                            // red still holds this step's tread rectangle, so moving it by one
                            // tread thickness puts the riser directly under the tread. Abs keeps
                            // the width positive whichever riser point is further left.
                            red.Y += szStopnia * s;
                            red.Width = (float)System.Math.Abs(PodstopnienP2.X - PodstopnienP1.X);
                            red.Height = hStopniaBiegu * s - szStopnia * s;
                            if (indexFragmPol == -1)
                                g.DrawRectangle(penStr, red.X, red.Y, red.Width, red.Height);
                            rectangleDolSt.Add(red);

                            break;
                        }
                    }

                    // Updating prevStopien only here is what skips the remaining entries with the
                    // same step number.
                    prevStopien = item.NumStopnia;
                }
            }

            // Steps after the winder start pXBiegDolny1*s left of cp and use the same fixed pitch
            // as the steps before the winder.
            for (int i = 0; i < LiczbaStopniSpDolny; i++)
            {
                //pocztki i koce odcinkw liniowych opisujce kolejny i - ty stopie
                p1.X = cp.X - pXBiegDolny1 * s - i * szStopniaBiegu * s;
                p1.Y = ytmp - hStopniaBiegu * s;
                ytmp = p1.Y;

                //dodajemy punkt do listy
                linGrSt.Add(p1);
                linGrSt1.Add(p1);

                // Every step but the last gets a normal tread; the last one is widened across the
                // landing instead.
                if (i != LiczbaStopniSpDolny - 1)
                {
                    p2.X = p1.X - szStopniaBiegu * s - szStopniaPluzBiegu * s;
                    p2.Y = p1.Y + szStopnia * s;
                    linDolSt.Add(p2);
                    linDolSt1.Add(p2);
                    red.X = p2.X;
                    red.Y = p1.Y;
                    red.Width = p1.X - p2.X;
                    red.Height = p2.Y - p1.Y;
                    //Dodajemy prostoktny odpowiadajcy projekcji poziomej i - tego stopnia
                    rectangleGrSt.Add(red);
                }
                else if (i == LiczbaStopniSpDolny - 1)
                {
                    // The last tread spans szSpocznika plus szSpocznikaZa plus SzerokoscPlus, e.g.
                    // 90 + 30 + 3 at s = 2 gives 246 pixels.
                    p2.X = p1.X - szSpocznika * s - szSpocznikaZa * s - szStopniaPluzBiegu * s;
                    p2.Y = p1.Y + szStopnia * s;
                    linDolSt.Add(p2);
                    linDolSt1.Add(p2);
                    redd.X = p2.X;
                    redd.Y = p1.Y;
                    redd.Width = p1.X - p2.X;
                    redd.Height = p2.Y - p1.Y;
                    //Dodajemy prostoktny odpowiadajcy projekcji poziomej i - tego stopnia
                    rectangleGrSt.Add(redd);
                }
                if (isPodstopnica)
                {
                    reds.X = p1.X - nosek * s - gr * s;
                    reds.Y = p2.Y;
                    reds.Width = gr * s;
                    reds.Height = hStopniaBiegu * s - szStopnia * s;
                    rectangleDolSt.Add(reds);
                }
            }

            PointF cpSpocz = new PointF();
            // cpSpocz is the second vertical split line, szSpocznika*s left of the last step after
            // the winder. Continuing the example with two such steps: 600 - 10 - 50 - 180 = 360.
            cpSpocz.X = cp.X - pXBiegDolny1 * s - (LiczbaStopniSpDolny - 1) * szStopniaBiegu * s - szSpocznika * s;
            cpSpocz.Y = GRList_Prawa[0].Y;

            // Steps after the landing start szSpocznikaZa*s left of cpSpocz, so the landing tread
            // ends up shared between the two groups of steps.
            for (int i = 0; i < LiczbaStopniSpocznik; i++)
            {
                //pocztki i koce odcinkw liniowych opisujce kolejny i - ty stopie
                p1.X = cpSpocz.X - szSpocznikaZa * s - i * szStopniaBiegu * s;
                p1.Y = ytmp - hStopniaBiegu * s;
                ytmp = p1.Y;

                //dodajemy punkt do listy
                linGrSt.Add(p1);
                linGrSt1.Add(p1);
                p2.X = p1.X - szStopniaBiegu * s - szStopniaPluzBiegu * s;
                p2.Y = p1.Y + szStopnia * s;
                linDolSt.Add(p2);
                linDolSt1.Add(p2);

                red.X = p2.X;
                red.Y = p1.Y;
                red.Width = p1.X - p2.X;
                red.Height = p2.Y - p1.Y;
                //Dodajemy prostoktny odpowiadajcy projekcji poziomej i - tego stopnia
                rectangleGrSt.Add(red);

                if (isPodstopnica)
                {
                    reds.X = p1.X - nosek * s - gr * s;
                    reds.Y = p2.Y;
                    reds.Width = gr * s;
                    reds.Height = hStopniaBiegu * s - szStopnia * s;
                    rectangleDolSt.Add(reds);
                }
            }

            //liniowy plan policzka - od punktu minXY (pocztek planu) do grnego stopnia
            /////////-------------------------------------------------------------------------
            List<PointF> polSt = new List<PointF>();
            //dodaje do listy pocztka koordynatu (0, 0)
            foreach (PointF pSchodoweprevStopien in linGrSt1)
            {
                polSt.Add(pSchodoweprevStopien);
            }
            // Adding ptX1Y1New closes the top dimension chain at the drawing origin.
            polSt.Add(ptX1Y1New);

            //plan policzka prawy - od punktu minXY do prawego grnego stopnia
            /////////-------------------------------------------------------------------------
            List<PointF> polStPrawa = new List<PointF>();
            //dodaje do listy pocztka koordynatu (0, 0)
            foreach (PointF pSchodoweGPrawe in linDolSt1)
            {
                polStPrawa.Add(pSchodoweGPrawe);
            }

            // If the last bottom corner lies left of the origin (compared at one decimal), it is
            // replaced by a point at the origin X that takes the Y of the previous corner, so the
            // bottom dimensions do not run past the drawing. This needs at least two points in the
            // list.
            if ((float)System.Math.Round(polStPrawa[polStPrawa.Count - 1].X, 1) < (float)System.Math.Round(ptX1Y1New.X, 1))
            {
                p2.X = ptX1Y1New.X;
                p2.Y = polStPrawa[polStPrawa.Count - 2].Y;
                polStPrawa.RemoveAt(polStPrawa.Count - 1);
                polStPrawa.Add(p2);
            }
            // minPt and maxPt are class fields, so other members can see the bounds of this
            // drawing after the call.
            minPt = ptX1Y1New;
            maxPt = GRList_Prawa[0];

            //----------------------------------------------------------------------
            //wyznaczanie krawdzi grnej policzka, tzn - nastpuje wyznaczenie odcinykw ksigarskich rwnolegych
            //i odstpnych od linii planu o szer. policzka oraz wyznaczenie punktw przecicia kolejnych prostych
            List<PointF> liSPs = new List<PointF>();
            // liSPs collects the top edge corners and liDPs the bottom edge corners, both ordered
            // from the ptMax end towards minPt.
            List<PointF> liDPs = new List<PointF>();

            //przy obliczeniu i rysowaniu poziomych wymiarw
            int selIndPolK = 1;

            if (selIndPolK == 1)
            {
                //-----------------------------------------------------------
                //----------------- policz krawdzie policzka-----------------

                float sz = odstepProstopadly;// distnace between prallel linear plan policzk
                // lGrSt holds one offset line per linGrSt segment for the top edge, and lDolSt the
                // matching line further out by the edge height for the bottom edge.
                List<c2dLine> lGrSt = new List<c2dLine>();
                List<c2dLine> lDolSt = new List<c2dLine>();

                c2dLine l_G = new c2dLine(), l_G1 = new c2dLine();
                c2dLine l_D = new c2dLine(), l_D1 = new c2dLine();

                //m. in. z po policz poziomy plan krawedzi policzka
                for (int i = 1; i < linGrSt.Count; i++)
                {
                    // The segment runs from the later point back to the earlier one, and is offset
                    // on both sides by the scaled odstepProstopadly.
                    l = new c2dLine(linGrSt[i], linGrSt[i - 1]);
                    l.CreateParallelLines(sz * s, ref l_G, ref l_D);
                    l_G.IntersectInvinit(new c2dLine(GRList_Prawa[0], new PointF(GRList_Prawa[0].X + 10, GRList_Prawa[0].Y)), ref p1, ref p2);
                    l_D.IntersectInvinit(new c2dLine(GRList_Prawa[0], new PointF(GRList_Prawa[0].X + 10, GRList_Prawa[0].Y)), ref p2, ref p1);
                    // Each parallel is intersected with the horizontal through ptMax. Because the
                    // ref arguments are swapped on the second call, p1 holds the first result for
                    // l_G and p2 the first result for l_D. The parallel whose result has the
                    // larger or equal X is kept, so every segment is offset to the same side.
                    if (p1.X >= p2.X)
                        lGrSt.Add(l_G);
                    else
                        lGrSt.Add(l_D);
                }

                for (int i = 0; i < lGrSt.Count; i++)
                {
                    // The bottom edge is the kept top line moved by the full wysokoscPolLoc*s, and
                    // here the parallel with the smaller X is kept, so it lies on the opposite
                    // side of the top line from the step outline.
                    lGrSt[i].CreateParallelLines(wysokoscPolLoc * s, ref l_G1, ref l_D1);
                    l_G1.IntersectInvinit(new c2dLine(GRList_Prawa[0], new PointF(GRList_Prawa[0].X + 10, GRList_Prawa[0].Y)), ref p1, ref p2);
                    l_D1.IntersectInvinit(new c2dLine(GRList_Prawa[0], new PointF(GRList_Prawa[0].X + 10, GRList_Prawa[0].Y)), ref p2, ref p1);
                    //dopasowanie dolnej i grnej krzywej do siebie
                    if (p1.X <= p2.X)
                        lDolSt.Add(l_G1);
                    else
                        lDolSt.Add(l_D1);
                }

                // With OstStopienNaWysKond set, an extra line is added before the closing line. It
                // runs from wysokoscPolLoc*s times 0.66 above minPt, rising by 0.34 of that height
                // over a run of the full height, e.g. height 100 goes from (x, y+66) to (x+100,
                // y+100).
                if (Biegi[0].OstStopienNaWysKond)
                    lDolSt.Add(new c2dLine(new PointF(minPt.X, minPt.Y + 0.66f * wysokoscPolLoc * s), new PointF(minPt.X + wysokoscPolLoc * s, minPt.Y + wysokoscPolLoc * s)));

                // The closing lines through minPt are horizontal for the top edge and vertical for
                // the bottom edge. The opening lines through ptMax, inserted at index 0 next, are
                // the other way round, so each edge polyline starts and ends on the drawing frame.
                lGrSt.Add(new c2dLine(minPt, new PointF(minPt.X + 10, minPt.Y)));
                lDolSt.Add(new c2dLine(minPt, new PointF(minPt.X, minPt.Y + 10)));                

                lGrSt.Insert(0, new c2dLine(GRList_Prawa[0], new PointF(GRList_Prawa[0].X, GRList_Prawa[0].Y + 10)));
                lDolSt.Insert(0, new c2dLine(GRList_Prawa[0], new PointF(GRList_Prawa[0].X + 10, GRList_Prawa[0].Y)));

                ///find points of icrossing
                float thalsh = 2;
                // thalsh is an angle limit in degrees: neighbouring lines closer in direction than
                // 2 degrees give no corner, which keeps near-parallel offsets from adding spurious
                // points.
                float ang1 = 0, ang2 = 0, dif = 0, dif1 = 0;

                // Only consecutive lines are intersected, and a corner is kept only when
                // IntersectInvinit returns nonzero and the angle test passes.
                for (int i = 1; i < lGrSt.Count; i++)
                {
                    if (lGrSt[i].IntersectInvinit(lGrSt[i - 1], ref p1, ref p2) != 0)
                    {
                        // The angles come from atan of the slope, so they lie in -90..90 degrees.
                        // A vertical line divides by zero in float, giving infinity and therefore
                        // 90, so a vertical line next to a horizontal one differs by 90 and is
                        // kept.
                        ang1 = (180 / (float)System.Math.PI) * (float)System.Math.Atan((lGrSt[i].EndPt.Y - lGrSt[i].StartPt.Y) / (lGrSt[i].EndPt.X - lGrSt[i].StartPt.X));
                        ang2 = (180 / (float)System.Math.PI) * (float)System.Math.Atan((lGrSt[i - 1].EndPt.Y - lGrSt[i - 1].StartPt.Y) / (lGrSt[i - 1].EndPt.X - lGrSt[i - 1].StartPt.X));
                        dif = (ang1 > ang2) ? ang1 - ang2 : ang2 - ang1;
                        if (dif > thalsh)
                            liSPs.Add(p1);
                    }
                }
                // The bottom edge uses the same corner rule as the top edge, with its own
                // difference variable.
                for (int i = 1; i < lDolSt.Count; i++)
                {
                    if (lDolSt[i].IntersectInvinit(lDolSt[i - 1], ref p1, ref p2) != 0)
                    {
                        ang1 = (180 / (float)System.Math.PI) * (float)System.Math.Atan((lDolSt[i].EndPt.Y - lDolSt[i].StartPt.Y) / (lDolSt[i].EndPt.X - lDolSt[i].StartPt.X));
                        ang2 = (180 / (float)System.Math.PI) * (float)System.Math.Atan((lDolSt[i - 1].EndPt.Y - lDolSt[i - 1].StartPt.Y) / (lDolSt[i - 1].EndPt.X - lDolSt[i - 1].StartPt.X));
                        dif1 = (ang1 > ang2) ? ang1 - ang2 : ang2 - ang1;
                        if (dif1 > thalsh)
                            liDPs.Add(p1);
                    }
                }

                //dodajemy ostatni wierszyk wierszyk w przypadku, gdy kat = 90stopni
                if (liDPs[liDPs.Count - 1].Y < minPt.Y)
                {
                    // If the last bottom corner ends beyond minPt in -Y, only its Y is pulled back
                    // to minPt.Y, so the edge ends on the origin line; liDPs must not be empty
                    // here or indexing throws.
                    p2 = new PointF();
                    p2.X = liDPs[liDPs.Count - 1].X;
                    p2.Y = minPt.Y;
                    liDPs[liDPs.Count - 1] = p2;
                }
                //---------------------------------------------------
                
                //dopasowujemy pocztkowy punkt biegu dolnego policzka 
                //do deklarowanej granicy przedpoczecia wyznaczonej przez p0 linDolSt.
                //Jeli nie zastosujemy tej procedury to p0 bdzie poza przedpoczeciem.   
                /////
                if (liDPs[0].X > GRList_Prawa[0].X)
                {
                    // If the first bottom corner lies past ptMax in +X, its X is pulled back to
                    // ptMax.X so the edge starts inside the drawing frame.
                    p2 = new PointF();
                    p2.X = GRList_Prawa[0].X;
                    p2.Y = liDPs[0].Y;
                    liDPs[0] = p2;
                }

                //policzek schodowy przy podeccie dolnym, szer >= CDP schodowy
                if (LiczbaStopniSpocznik == 1) 
                    liSPs.Add(minPt);
                //
                RepairPtsList(liSPs);
                // Both lists go through RepairPtsList after these clamps, and after minPt has been
                // appended to liSPs when LiczbaStopniSpocznik is exactly 1.
                RepairPtsList(liDPs);
                
                // Everything in this branch runs with s equal to 1 and only fills class lists;
                // nothing is drawn on g.
                if (indexFragmPol != -1)
                {
                    // For fragments 0 to 5, a point is inserted into each edge where it crosses
                    // the vertical lines through cp and cpSpocz, so that splitting by X below cuts
                    // each edge exactly on those lines.
                    if (indexFragmPol < 6)
                    {
                        // The search finds the first corner left of the split line, intersects the
                        // segment ending there with the vertical line, and inserts the result
                        // before that corner.
                        int indReplPt_Liv1 = -1;
                        for (int i = 1; i < liSPs.Count; i++)
                        {
                            // This relies on the corners being ordered from larger to smaller X;
                            // the first corner left of cp closes the segment that crosses cp.
                            if (liSPs[i].X < cp.X)
                            {
                                l = new c2dLine(liSPs[i], liSPs[i - 1]);
                                l1 = new c2dLine(cp, new PointF(cp.X, cp.Y + 10));
                                l.IntersectInvinit(l1, ref p1, ref p2);
                                indReplPt_Liv1 = i;
                                break;
                            }
                        }
                        // The reset after the if always runs; when no corner lies left of the
                        // line, nothing is inserted and p1 keeps its earlier value unused.
                        if (indReplPt_Liv1 != -1) liSPs.Insert(indReplPt_Liv1, p1); indReplPt_Liv1 = -1;

                        for (int i = 1; i < liSPs.Count; i++)
                        {
                            // The same insertion is repeated for cpSpocz on the already updated
                            // top list, so the index found accounts for the point added at cp.
                            if (liSPs[i].X < cpSpocz.X)
                            {
                                l = new c2dLine(liSPs[i], liSPs[i - 1]);
                                l1 = new c2dLine(cpSpocz, new PointF(cpSpocz.X, cpSpocz.Y + 10));
                                l.IntersectInvinit(l1, ref p1, ref p2);
                                indReplPt_Liv1 = i;
                                break;
                            }
                        }

                        if (indReplPt_Liv1 != -1) liSPs.Insert(indReplPt_Liv1, p1);
                        indReplPt_Liv1 = -1;
                        for (int i = 1; i < liDPs.Count; i++)
                        {
                            // The bottom edge gets the same two insertions; after each
                            // intersection, p1.Y is capped at ptMax.Y so the inserted point does
                            // not fall outside the frame on the +Y side.
                            if (liDPs[i].X < cp.X)
                            {
                                l = new c2dLine(liDPs[i], liDPs[i - 1]);
                                l1 = new c2dLine(cp, new PointF(cp.X, cp.Y + 10));
                                l.IntersectInvinit(l1, ref p1, ref p2);
                                indReplPt_Liv1 = i;
                                break;
                            }
                        }
                        //walidacja do rozwijania fragmentu lewego                
                        p1.Y = (p1.Y > GRList_Prawa[0].Y) ? p1.Y = GRList_Prawa[0].Y : p1.Y;

                        // The cap above leaves p1.Y unchanged when it is already at most ptMax.Y,
                        // e.g. 420 against 410 becomes 410.
                        if (indReplPt_Liv1 != -1) liDPs.Insert(indReplPt_Liv1, p1);
                        indReplPt_Liv1 = -1;
                        for (int i = 1; i < liDPs.Count; i++)
                        {
                            if (liDPs[i].X < cpSpocz.X)
                            {
                                l = new c2dLine(liDPs[i], liDPs[i - 1]);
                                l1 = new c2dLine(cpSpocz, new PointF(cpSpocz.X, cpSpocz.Y + 10));
                                l.IntersectInvinit(l1, ref p1, ref p2);
                                indReplPt_Liv1 = i;
                                break;
                            }
                        }
                        //walidacja do rozwijania fragmentu lewego   
                        p1.Y = (p1.Y > GRList_Prawa[0].Y) ? p1.Y = GRList_Prawa[0].Y : p1.Y;

                        if (indReplPt_Liv1 != -1) liDPs.Insert(indReplPt_Liv1, p1);
                    }

                    // Each case replaces the class lists with the part that belongs to the
                    // fragment; cases 0 and 1 then adjust the points near the end of the part so
                    // that room is left for gruboscPolLoc.
                    switch (indexFragmPol)
                    {
                        // Fragment 6 copies everything unfiltered and also stores both split
                        // points and both dimension chains, which are the only lists that are
                        // later translated for this fragment alone.
                        case 6:
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in liSPs)
                            {
                                liPolKrawGorna.Add(pt);
                            }

                            liPolKrawDolna.Clear();
                            foreach (PointF pt in liDPs)
                            {
                                liPolKrawDolna.Add(pt);
                            }

                            liPolStopnie.Clear();
                            foreach (RectangleF rt in rectangleGrSt)
                            {
                                liPolStopnie.Add(rt);
                            }

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rt in rectangleDolSt)
                            {
                                liPolPodstopnie.Add(rt);
                            }

                            liPol_KrawPionowa.Clear();
                            liPol_KrawPionowa.Add(cp);
                            liPol_KrawPionowa.Add(cpSpocz);

                            liPol_DimPtsGorne.Clear();
                            foreach (PointF pt in polSt)
                            {
                                liPol_DimPtsGorne.Add(pt);
                            }

                            liPol_DimPtsDolne.Clear();
                            foreach (PointF pt in polStPrawa)
                            {
                                liPol_DimPtsDolne.Add(pt);
                            }
                            break;
                        // Fragment 0 keeps the part from cp to ptMax, selected by X at or beyond
                        // cp.X.
                        case 0:
                            
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in liSPs)
                            {
                                if (pt.X >= cp.X) liPolKrawGorna.Add(pt);
                            }
                            // Points between the last point's X and that X plus gruboscPolLoc are
                            // moved onto that boundary: the first point by setting X directly, any
                            // other by intersecting its incoming segment with the vertical
                            // boundary line.
                            for (int i = 0; i < liPolKrawGorna.Count; i++)
                            {
                                // For example, with the last X at 100 and gruboscPolLoc 40, a
                                // point at X 120 is moved to 140, and a point at 150 is left as it
                                // is.
                                if (liPolKrawGorna[i].X > liPolKrawGorna[liPolKrawGorna.Count - 1].X &&
                                    liPolKrawGorna[i].X < liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPolLoc)
                                {
                                    if (i == 0)
                                    {
                                        PointF ptI = liPolKrawGorna[i];
                                        ptI.X = liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPolLoc;
                                        liPolKrawGorna[i] = ptI;
                                    }
                                    else
                                    {
                                        p1 = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPolLoc,
                                                        liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                                        p2 = new PointF(p1.X, p1.Y + 10);
                                        l = new c2dLine(p1, p2);
                                        p1 = new PointF(liPolKrawGorna[i].X, liPolKrawGorna[i].Y);
                                        p2 = new PointF(liPolKrawGorna[i - 1].X, liPolKrawGorna[i - 1].Y);
                                        l1 = new c2dLine(p1, p2);
                                        l.IntersectInvinit(l1, ref p2, ref p1);
                                        liPolKrawGorna[i] = p2;
                                    }
                                }
                            }

                            //end point of poly
                            p1 = liPolKrawGorna[liPolKrawGorna.Count - 1];
                            // The end point is then moved the same gruboscPolLoc in +X, so it
                            // lands on the boundary too (100 becomes 140 in the example).
                            p1.X += gruboscPolLoc;
                            liPolKrawGorna[liPolKrawGorna.Count - 1] = p1;

                            //lista punktw dolnej krawdzi przedzepoczecia                  
                            liPolKrawDolna.Clear();
                            // The bottom edge of fragment 0 is treated exactly like its top edge.
                            foreach (PointF pt in liDPs)
                            {
                                if (pt.X >= cp.X) liPolKrawDolna.Add(pt);
                            }
                            for (int i = 0; i < liPolKrawDolna.Count; i++)
                            {
                                if (liPolKrawDolna[i].X > liPolKrawDolna[liPolKrawDolna.Count - 1].X &&
                                    liPolKrawDolna[i].X < liPolKrawDolna[liPolKrawDolna.Count - 1].X + gruboscPolLoc)
                                {
                                    if (i == 0)
                                    {
                                        PointF ptI = liPolKrawDolna[i];
                                        ptI.X = liPolKrawDolna[liPolKrawDolna.Count - 1].X + gruboscPolLoc;
                                        liPolKrawDolna[i] = ptI;
                                    }
                                    else
                                    {
                                        p1 = new PointF(liPolKrawDolna[liPolKrawDolna.Count - 1].X + gruboscPolLoc,
                                                        liPolKrawDolna[liPolKrawDolna.Count - 1].Y);
                                        p2 = new PointF(p1.X, p1.Y + 10);
                                        l = new c2dLine(p1, p2);
                                        p1 = new PointF(liPolKrawDolna[i].X, liPolKrawDolna[i].Y);
                                        p2 = new PointF(liPolKrawDolna[i - 1].X, liPolKrawDolna[i - 1].Y);
                                        l1 = new c2dLine(p1, p2);
                                        l.IntersectInvinit(l1, ref p2, ref p1);
                                        liPolKrawDolna[i] = p2;
                                    }
                                }
                            }

                            //end point of poly
                            p1 = liPolKrawDolna[liPolKrawDolna.Count - 1];
                            p1.X += gruboscPolLoc;
                            liPolKrawDolna[liPolKrawDolna.Count - 1] = p1;
                                                      
                            // stopnie biegu dolnego oraz CDP dolnego
                            //--------------------------------------
                            liPolStopnie.Clear();
                            // A rectangle belongs to fragment 0 if it starts at or right of cp.X
                            // or if its right edge passes cp.X, so a tread that straddles cp is
                            // kept.
                            foreach (RectangleF rt in rectangleGrSt)
                            {
                                if (rt.X >= cp.X || rt.X + rt.Width > cp.X)
                                    liPolStopnie.Add(rt);
                            }

                            //CDP schodowy
                            liPolPodstopnie.Clear();
                            foreach (RectangleF rt in rectangleDolSt)
                            {   
                                if (rt.X >= cp.X || rt.X + rt.Width > cp.X)
                                    liPolPodstopnie.Add(rt);
                            }
                            //--------------------------------------
                            break;
                        // Fragment 1 keeps corners with X between cpSpocz.X and cp.X inclusive,
                        // which includes the points inserted exactly on both split lines.
                        case 1:
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in liSPs)
                            {
                                if (pt.X >= cpSpocz.X && pt.X <= cp.X) liPolKrawGorna.Add(pt);
                            }
                            // Same boundary adjustment as in fragment 0, measured from the last
                            // point of this part.
                            for (int i = 0; i < liPolKrawGorna.Count; i++)
                            {
                                if (liPolKrawGorna[i].X > liPolKrawGorna[liPolKrawGorna.Count - 1].X &&
                                    liPolKrawGorna[i].X < liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPolLoc)
                                {
                                    if (i == 0)
                                    {
                                        PointF ptI = liPolKrawGorna[i];
                                        ptI.X = liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPolLoc;
                                        liPolKrawGorna[i] = ptI;
                                    }
                                    else
                                    {
                                        p1 = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPolLoc,
                                                        liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                                        p2 = new PointF(p1.X, p1.Y + 10);
                                        l = new c2dLine(p1, p2);
                                        p1 = new PointF(liPolKrawGorna[i].X, liPolKrawGorna[i].Y);
                                        p2 = new PointF(liPolKrawGorna[i - 1].X, liPolKrawGorna[i - 1].Y);
                                        l1 = new c2dLine(p1, p2);
                                        l.IntersectInvinit(l1, ref p2, ref p1);
                                        liPolKrawGorna[i] = p2;
                                    }
                                }
                            }

                            //end point of poly
                            p1 = liPolKrawGorna[liPolKrawGorna.Count - 1];
                            p1.X += gruboscPolLoc;
                            liPolKrawGorna[liPolKrawGorna.Count - 1] = p1;

                            liPolKrawDolna.Clear();
                            foreach (PointF pt in liDPs)
                            {
                                if (pt.X >= cpSpocz.X && pt.X <= cp.X) liPolKrawDolna.Add(pt);
                            }
                            for (int i = 0; i < liPolKrawDolna.Count; i++)
                            {
                                if (liPolKrawDolna[i].X > liPolKrawDolna[liPolKrawDolna.Count - 1].X &&
                                    liPolKrawDolna[i].X < liPolKrawDolna[liPolKrawDolna.Count - 1].X + gruboscPolLoc)
                                {
                                    if (i == 0)
                                    {
                                        PointF ptI = liPolKrawDolna[i];
                                        ptI.X = liPolKrawDolna[liPolKrawDolna.Count - 1].X + gruboscPolLoc;
                                        liPolKrawDolna[i] = ptI;
                                    }
                                    else
                                    {
                                        p1 = new PointF(liPolKrawDolna[liPolKrawDolna.Count - 1].X + gruboscPolLoc,
                                                        liPolKrawDolna[liPolKrawDolna.Count - 1].Y);
                                        p2 = new PointF(p1.X, p1.Y + 10);
                                        l = new c2dLine(p1, p2);
                                        p1 = new PointF(liPolKrawDolna[i].X, liPolKrawDolna[i].Y);
                                        p2 = new PointF(liPolKrawDolna[i - 1].X, liPolKrawDolna[i - 1].Y);
                                        l1 = new c2dLine(p1, p2);
                                        l.IntersectInvinit(l1, ref p2, ref p1);
                                        liPolKrawDolna[i] = p2;
                                    }
                                }
                            }

                            //back to start line
                            p1 = liPolKrawDolna[liPolKrawDolna.Count - 1];
                            p1.X += gruboscPolLoc;
                            liPolKrawDolna[liPolKrawDolna.Count - 1] = p1;

                            //add pt on start line 
                            p1 = liPolKrawDolna[1];
                            // An extra corner is added gruboscPolLoc left of the first bottom
                            // point: at index 1 when the first two points differ in Y, or at index
                            // 2 when they share Y but are closer than gruboscPolLoc in X. This
                            // needs at least two points.
                            if (p1.Y != liPolKrawDolna[0].Y)
                            {
                                p1 = new PointF(liPolKrawDolna[0].X - gruboscPolLoc, liPolKrawDolna[0].Y);
                                liPolKrawDolna.Insert(1, p1);
                            }
                            else
                            {
                                if (System.Math.Abs((liPolKrawDolna[0].X - liPolKrawDolna[1].X)) < gruboscPolLoc)
                                {
                                    p1 = new PointF(liPolKrawDolna[0].X - gruboscPolLoc, liPolKrawDolna[0].Y);
                                    liPolKrawDolna.Insert(2, p1);
                                }
                            }
                            
                            // stopnie biegu dolnego oraz CDP dolnego
                            //--------------------------------------
                            liPolStopnie.Clear();
                            foreach (RectangleF rt in rectangleGrSt)
                            {
                                // A rectangle belongs to fragment 1 if its left edge lies in
                                // [cpSpocz.X, cp.X) or its right edge lies in (cpSpocz.X, cp.X].
                                if ((rt.X >= cpSpocz.X && rt.X < cp.X) || (rt.X + rt.Width > cpSpocz.X && rt.X + rt.Width <= cp.X))
                                    liPolStopnie.Add(rt);
                            }

                            //CDP schodowy
                            liPolPodstopnie.Clear();
                            foreach (RectangleF rt in rectangleDolSt)
                            {
                                if ((rt.X >= cpSpocz.X && rt.X < cp.X) || (rt.X + rt.Width > cpSpocz.X && rt.X + rt.Width <= cp.X))
                                    liPolPodstopnie.Add(rt);
                            }
                            //--------------------------------------
                            break;
                        // Fragment 2 keeps corners at or left of cpSpocz.X and gets no end
                        // adjustment.
                        case 2:
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in liSPs)
                            {
                                if (pt.X <= cpSpocz.X) liPolKrawGorna.Add(pt);
                            }

                            liPolKrawDolna.Clear();
                            foreach (PointF pt in liDPs)
                            {
                                if (pt.X <= cpSpocz.X) liPolKrawDolna.Add(pt);
                            }

                            // Fragment 2 only gets one extra bottom corner, gruboscPolLoc left of
                            // its first point, at index 1; the bottom list must not be empty here.
                            p1 = new PointF(liPolKrawDolna[0].X - gruboscPolLoc, liPolKrawDolna[0].Y);
                            liPolKrawDolna.Insert(1, p1);
                            
                            // stopnie biegu dolnego oraz CDP dolnego
                            //--------------------------------------
                            liPolStopnie.Clear();
                            foreach (RectangleF rt in rectangleGrSt)
                            {
                                // A rectangle belongs to fragment 2 if its left edge is left of
                                // cpSpocz.X or its right edge is at or before it.
                                if ((rt.X < cpSpocz.X || rt.X + rt.Width <= cpSpocz.X))
                                    liPolStopnie.Add(rt);
                            }

                            //CDP schodowy
                            liPolPodstopnie.Clear();
                            foreach (RectangleF rt in rectangleDolSt)
                            {
                                if ((rt.X < cpSpocz.X || rt.X + rt.Width <= cpSpocz.X))
                                    liPolPodstopnie.Add(rt);
                            }
                            //--------------------------------------
                            break;
                        default: break;
                    }

                    // Exact duplicates of the preceding point are removed; indices are gathered in
                    // ascending order and removed in reverse, so earlier removals do not shift
                    // later indices, e.g. [A, A, B, B] gives indices 1 and 3 and ends as [A, B].
                    List<int> indexesForRemove = new List<int>();

                    //find coordinates for deleting of repeated points
                    for (int i = 1; i < liPolKrawGorna.Count; i++)
                    {
                        if (liPolKrawGorna[i].Equals(liPolKrawGorna[i-1]))
                        {
                            indexesForRemove.Add(i);
                        }                        
                    }
                    //delete repeated points
                    for (int i = indexesForRemove.Count - 1; i >= 0; i--)
                    {
                        // Removing from the highest index down keeps every stored index valid.
                        liPolKrawGorna.RemoveAt(indexesForRemove[i]);
                    }

                    //find coordinates for deleting of repeated points
                    indexesForRemove = new List<int>();
                    for (int i = 1; i < liPolKrawDolna.Count; i++)
                    {
                        if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                        {
                            indexesForRemove.Add(i);
                        }
                    }
                    //delete repeated points
                    for (int i = indexesForRemove.Count - 1; i >= 0; i--)
                    {
                        liPolKrawDolna.RemoveAt(indexesForRemove[i]);
                    }

                    // Fragments 2 and 6 are made relative to the drawing origin, and the others to
                    // the last top edge point, which needs liPolKrawGorna to be non-empty.
                    PointF pZero = PointF.Empty;
                    RectangleF rZero = RectangleF.Empty;
                    if (indexFragmPol == 2 ||
                        indexFragmPol == 6)
                    {
                        pZero = new PointF(ptX1Y1New.X, ptX1Y1New.Y);
                    }
                    else
                    {
                        pZero = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                    }

                    //krawedzie policzka
                    for (int i = 0; i < liPolKrawGorna.Count; i++)
                    {
                        // Each stored point becomes (point - pZero) / s, so the lists hold offsets
                        // from pZero in step units.
                        p1 = new PointF();
                        p1.X = liPolKrawGorna[i].X - pZero.X;
                        p1.X /= s;
                        p1.Y = liPolKrawGorna[i].Y - pZero.Y;
                        p1.Y /= s;
                        liPolKrawGorna[i] = p1;
                    }
                    for (int i = 0; i < liPolKrawDolna.Count; i++)
                    {
                        p1 = new PointF();
                        p1.X = liPolKrawDolna[i].X - pZero.X;
                        p1.X /= s;
                        p1.Y = liPolKrawDolna[i].Y - pZero.Y;
                        p1.Y /= s;
                        liPolKrawDolna[i] = p1;
                    }

                    //i stopnie schodowe
                    for (int i = 0; i < liPolStopnie.Count; i++)
                    {
                        // Rectangles are moved by pZero and divided by s in the same way as the
                        // points, so the stored steps line up with the stored edges.
                        r = new RectangleF();
                        r.X = liPolStopnie[i].X - pZero.X;
                        r.X /= s;
                        r.Y = liPolStopnie[i].Y - pZero.Y;
                        r.Y /= s;
                        r.Width = liPolStopnie[i].Width / s;
                        r.Height = liPolStopnie[i].Height / s;
                        liPolStopnie[i] = r;
                    }

                    //i podstopnie CDP dolnego
                    for (int i = 0; i < liPolPodstopnie.Count; i++)
                    {
                        r = new RectangleF();
                        r.X = liPolPodstopnie[i].X - pZero.X;
                        r.X /= s;
                        r.Y = liPolPodstopnie[i].Y - pZero.Y;
                        r.Y /= s;
                        r.Width = liPolPodstopnie[i].Width / s;
                        r.Height = liPolPodstopnie[i].Height / s;
                        liPolPodstopnie[i] = r;
                    }

                    //i linia pionowej krawedzi konstrukcyjnej
                    for (int i = 0; indexFragmPol == 6 && i < liPol_KrawPionowa.Count; i++)
                    {
                        // Only fragment 6 filled the split-point and dimension lists in this call,
                        // so only then are they translated.
                        p1 = new PointF();
                        p1.X = liPol_KrawPionowa[i].X - pZero.X;
                        p1.X /= s;
                        p1.Y = liPol_KrawPionowa[i].Y - pZero.Y;
                        p1.Y /= s;
                        liPol_KrawPionowa[i] = p1;
                    }

                    //i punkty dla wymiarw schodowch
                    for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsGorne.Count; i++)
                    {
                        p1 = new PointF();
                        p1.X = liPol_DimPtsGorne[i].X - pZero.X;
                        p1.X /= s;
                        p1.Y = liPol_DimPtsGorne[i].Y - pZero.Y;
                        p1.Y /= s;
                        liPol_DimPtsGorne[i] = p1;
                    }

                    //i punkty dla wymiarw schodowch stronie CDP dolnego (pocztkowego)
                    for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsDolne.Count; i++)
                    {
                        p1 = new PointF();
                        p1.X = liPol_DimPtsDolne[i].X - pZero.X;
                        p1.X /= s;
                        p1.Y = liPol_DimPtsDolne[i].Y - pZero.Y;
                        p1.Y /= s;
                        liPol_DimPtsDolne[i] = p1;
                    }
                }

                // Drawing mode uses the scaled geometry and draws it on g inside the clip set
                // earlier.
                if (indexFragmPol == -1)
                {
                    r = new RectangleF(ptX1Y1New.X, ptX1Y1New.Y, DrawingW * s, DrawingH * s);

                    //ustawienie ukadu wsp.
                    UstawUkladWspolrz(c, g);

                    // The coordinate setup and the mirror are applied again exactly as at the top
                    // of the method, so the dimensions and edges follow the same left or right
                    // layout as the winder rectangles drawn earlier.
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        //obracamy ukad wsp. o 180 stopni
                        g.TranslateTransform(cw, 0f);
                        //skalujemy ukad wsp. o wspolczynniki -1, 1
                        g.ScaleTransform(-1f, 1f);
                    }

                    //wymiarowanie szczegolowe
                    liniaWymiarowa = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
                    // The step-by-step dimensions below are drawn with 1 decimal place; the value
                    // is set to 2 again before the overall dimensions.
                    liniaWymiarowa.IloscMiejscPoPrzecinku = 2;
                    liniaWymiarowa.s = s;
                    liniaWymiarowa.PominPionowe = false;
                    liniaWymiarowa.PominPoziome = false;
                    liniaWymiarowa.IloscMiejscPoPrzecinku = 1;

                    //krawedz gorna liniowego planu policzka schodowego
                    for (int i = 1; i < polSt.Count; i++)
                    {
                        // Each top dimension spans one segment of polSt, with the bounding box of
                        // the two points passed as r.
                        r = new RectangleF(polSt[i].X, polSt[i].Y, (float)Math.Abs(polSt[i - 1].X - polSt[i].X), (float)Math.Abs(polSt[i - 1].Y - polSt[i].Y));
                        liniaWymiarowa.RysujWgBBox2(polSt[i], polSt[i - 1], s, r, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                    }

                    //krawedz dolna policzka    
                    for (int i = 1; i < polStPrawa.Count; i++)
                    {
                        // Each bottom dimension spans one segment of polStPrawa and is placed on
                        // the bottom side.
                        r = new RectangleF(polStPrawa[i].X, polStPrawa[i].Y, (float)Math.Abs(polStPrawa[i - 1].X - polStPrawa[i].X), (float)Math.Abs(polStPrawa[i - 1].Y - polStPrawa[i].Y));
                        liniaWymiarowa.RysujWgBBox2(polStPrawa[i], polStPrawa[i - 1], s, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    }

                    //-------- Wspolny LiniaWymiarowa----------
                    r = new RectangleF(ptX1Y1New.X, ptX1Y1New.Y, DrawingW * s, DrawingH * s);
                    //biegunowa
                    liniaWymiarowa.IloscMiejscPoPrzecinku = 2;
                    // The overall bottom chain splits the width at cpSpocz and cp: from the last
                    // bottom corner to cpSpocz, then to cp, then to ptMax.
                    liniaWymiarowa.RysujWgBBox2(polStPrawa[polStPrawa.Count - 1], cpSpocz, s, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liniaWymiarowa.RysujWgBBox2(cpSpocz, cp, s, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liniaWymiarowa.RysujWgBBox2(cp, GRList_Prawa[0], s, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    //wysokosc schodow
                    liniaWymiarowa.RysujWgBBox2(polStPrawa[polStPrawa.Count - 1], GRList_Prawa[0], s, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    // The final 1 in the previous call and the lewa side here give the overall
                    // span and the vertical span from ptMax to the origin.
                    liniaWymiarowa.RysujWgBBox2(GRList_Prawa[0], new PointF(ptX1Y1New.X, ptX1Y1New.Y), s, r, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);                

                    // In curved mode both edges are drawn as cardinal splines with their own
                    // tension values; a spline needs at least two points, hence the count checks.
                    if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                    {
                        if (liSPs.Count > 1)
                        {
                            g.DrawCurve(penStr, liSPs.ToArray(), CurveTension_KrawGornaPol);
                        }
                        if (liDPs.Count > 1)
                        {
                            g.DrawCurve(penStr, liDPs.ToArray(), CurveTension_KrawDolnaPol);
                        }
                    }
                    else
                    {
                        // In straight mode the corners are joined in order by plain line segments.
                        for (int i = 0; i < liSPs.Count - 1; i++)
                            g.DrawLine(penStr, liSPs[i], liSPs[i + 1]);

                        for (int i = 0; i < liDPs.Count - 1; i++)
                            g.DrawLine(penStr, liDPs[i], liDPs[i + 1]);
                    }
                                        
                    // These lines close the outline: ptMax to the first corner of each edge, and
                    // the origin to the last corner of each edge.
                    g.DrawLine(penStr, GRList_Prawa[0], liDPs[0]);                    // 1.Plan policzka
                    g.DrawLine(penStr, GRList_Prawa[0], liSPs[0]);                    // 2.Plan policzka
                    
                    g.DrawLine(penStr, new PointF(ptX1Y1New.X, ptX1Y1New.Y), liSPs[liSPs.Count-1]);        // 3.Plan policzka
                    g.DrawLine(penStr, new PointF(ptX1Y1New.X, ptX1Y1New.Y), liDPs[liDPs.Count-1]);        // 4.Plan policzka                    

                    // A new pen with a 4-on, 4-off dash, measured in pen widths, is used only for
                    // the two split lines.
                    penStr = new Pen(Podglad.KolorUzytk.Stopnie);
                    float[] dash = {4, 4};
                    penStr.DashPattern = dash;

                    // The dashed verticals at cp.X and cpSpocz.X run across the full drawing
                    // height, from ptMax.Y to the origin Y, marking where fragments 0, 1 and 2 are
                    // cut.
                    g.DrawLine(penStr, new PointF(cp.X, GRList_Prawa[0].Y), new PointF(cp.X, ptX1Y1New.Y));            // 3.Plan policzka
                    g.DrawLine(penStr, new PointF(cpSpocz.X, GRList_Prawa[0].Y), new PointF(cpSpocz.X, ptX1Y1New.Y));            // 3.Plan policzka
                }                    
            }
            // The size array comes back as it was received, in unscaled units; the scale used is
            // available in Podglad.WspSkaliPodgladu.
            return DrawingSizeWH;
        }
    }
}
