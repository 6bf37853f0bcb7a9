/*
 * Builds a flat, to-scale profile of a stair side board that climbs the steps before a landing,
 * spans the landing gap, then climbs the steps after it. The method fits a scale to the target
 * rectangle and walks the steps right to left, collecting nose points plus tread and riser
 * rectangles. It offsets the nosing lines to get the board's upper edge, and offsets that edge
 * again to get the lower edge. With index -1 it draws both edges with dimension lines. With 0, 1,
 * 2 or 6 it copies the whole profile, or one cut of it, into the shared liPol* lists in unscaled
 * units relative to a reference corner. Either way it writes Podglad.WspSkaliPodgladu, sets minPt
 * and maxPt, and returns the size pair from GetDrawingSize_RozwWewnPoliczka_Spocz.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using RaldeRio;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_U
    {
        /// <summary>
        /// indexFragmPol -1 means draw on g; 6 means copy the whole profile into the liPol* lists;
        /// 0, 1 and 2 copy a right, middle or left cut of it. The returned array is never changed
        /// here, so callers get the same size pair whichever mode runs.
        /// </summary>
        protected SizeF[] RysujRozwWewnPoliczka_Spocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            var ret = new SizeF[2];

            // Two pixels are kept free in both directions; in preview mode the toolbar height is
            // also subtracted, so the fitted drawing only uses the area left below it.
            int i_c_Width = c.Width - 2;
            int i_c_Height;
            if (TrybRysowania == enTrybRysowania.Print)
            {
                i_c_Height = c.Height - 2;
            }
            else
            {
                i_c_Height = c.Height - PreviewFormToolbarHeight - 2;
            }

            // For left-turning stairs the X axis is mirrored around the usable width, so
            // every X computed below grows leftward on screen for that direction.
            UstawUkladWspolrz(c, g);
            // The flip is applied before anything is drawn, so every X computed below is in
            // unflipped units and the same code serves both turning directions.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)			//dla schodów biegnących w kierunku "w prawo - w górę" odwraca układ współ.
            {
                g.TranslateTransform(i_c_Width, 0);
                g.ScaleTransform(-1, 1);
            }

            #region ZmienneIObiekty

            int indexPoliczkaProstego = 1;
            int indexSpocznika = 0;

            // All landing figures come from the first landing only: step counts on each side and
            // the extra widths added before and after the gap.
            int LiczbaStopniPrzed_Spocz = ((Spocznik2D)Spoczniki[indexSpocznika]).LiczbaStopniPrzed;	//pobranie i.o. spocznika
            int LiczbaStopniZa_Spocz = ((Spocznik2D)Spoczniki[indexSpocznika]).LiczbaStopniZa;		//pobranie i.o. spocznika
            float SzerDodatkowaPrzed_Spocz = ((Spocznik2D)Spoczniki[indexSpocznika]).SzerDodatkowaPrzed;	//pobranie i.o. spocznika
            float SzerDodatkowaZa_Spocz = ((Spocznik2D)Spoczniki[indexSpocznika]).SzerDodatkowaZa;		//pobranie i.o. spocznika
            // Dusza is used as the horizontal width of the gap between the two landing boundary
            // lines (pSpoczPrzed and pSpoczZa below).
            float OdlDoPodstop_Spocz = Dusza;
            float Str_Spocz = ((Spocznik2D)Spoczniki[indexSpocznika]).Szerokosc;				//pobranie i.o. spocznika

            // Step rise, run, nose and board thicknesses all come from the first flight, so steps
            // after the landing are drawn with the same sizes as those before it.
            float Bs_Spocz = ((Bieg2D)Biegi[0]).Wysokosc;		//stopnie na spocznikach takie same jak na biegach
            float Hs_Spocz = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;		//stopnie na spocznikach takie same jak na biegach

            float Ss = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float SzerPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            // All board parameters are read from the stringer at index 1 of PoliczkiCollection; an
            // index out of range there throws before anything is drawn.
            float ops = Policzki.PoliczkiCollection[indexPoliczkaProstego].WystepDolny;	//krawędź dolna poliaczka danego stopnia względem stopnia (o tą wartość).
            float A = Policzki.PoliczkiCollection[indexPoliczkaProstego].Info_Podstawa;
            float opgstk = Policzki.PoliczkiCollection[indexPoliczkaProstego].OdstepPionStopKrawGorna;
            float Hpion = Policzki.PoliczkiCollection[indexPoliczkaProstego].WysokoscPion;
            float Hspocz = Policzki.PoliczkiCollection[indexPoliczkaProstego].Wysokosc;
            float hstyk = Policzki.PoliczkiCollection[indexPoliczkaProstego].MinWysStykuStropowego;

            float d = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float n = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float e = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;

            float gpol = Policzki.PoliczkiCollection[indexPoliczkaProstego].Grubosc;
            float ozzs = Policzki.PoliczkiCollection[indexPoliczkaProstego].Info_OdstUkosnyStopKrawDolna;
            float alfa = Policzki.PoliczkiCollection[indexPoliczkaProstego].Info_KatPoliczka;
            float sal = (float)Math.Sin((90 - alfa) * Math.PI / 180);

            PointF p1 = new PointF();
            PointF p2 = new PointF();

            c2dLine l1 = new c2dLine();
            c2dLine l2 = new c2dLine();

            Pen pOlowek = new Pen(Podglad.KolorUzytk.Stopnie);
            RectangleF rc;
            cLiniaWymiarowa ob;

            RectangleF r = new RectangleF();
            RectangleF r1 = new RectangleF();
            r.X = 0f;r.Y = 0f;r.Width = 0f;r.Height = 0;
            r1.X = 0f;r1.Y = 0f;r1.Width = 0f;r1.Height = 0f;

            bool IsPodstopnice = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
            float yPom = 0;
            RectangleF rPom = new RectangleF();
            rPom.X = 0f;rPom.Y = 0f;rPom.Width = 0f;rPom.Height = 0f;
            // The cosine argument reduces to alfa, so ogx = opgstk·cos(alfa) turns the vertical
            // gap above the noses into a perpendicular offset for a sloped line; for example
            // opgstk 50 and alfa 36° give about 40.5.
            float ogx = opgstk * (float)Math.Cos((90.0f - (90 - alfa)) * 0.017453292f);

            float oz = ozzs;

            PointF gorPol = new PointF();
            PointF dolPol = new PointF();

            List<PointF> lP_Gdec = new List<PointF>();
            List<PointF> lP_Ddec = new List<PointF>();
            List<RectangleF> lR_STOPNIEdec = new List<RectangleF>();
            List<RectangleF> lR_PODSTOPNIEdec = new List<RectangleF>();
            #endregion

            #region Ustalenie skali rysowania poliaczka
            // ret[0] is the drawing size in model units and ret[1] the extra room, in pixels, that
            // must stay free around it.
            ret = GetDrawingSize_RozwWewnPoliczka_Spocz(indexSpocznika);
            float LOC_s = 0;
            float draw_Width = ret[0].Width;
            float draw_Height = ret[0].Height;
            int req_Width = (int)ret[1].Width;
            int req_Height = (int)ret[1].Height;
            // The scale is the smaller of the two fits. For example, usable 800×600, reserve
            // 100×100 and drawing 3500×1400 give sx = 700/3500 = 0.2 and sy = 500/1400 ≈ 0.357, so
            // LOC_s = 0.2 before zoom.
            float LOC_sx = (i_c_Width - req_Width) / draw_Width;
            float LOC_sy = (i_c_Height - req_Height) / draw_Height;
            LOC_s = (LOC_sx < LOC_sy) ? LOC_sx : LOC_sy;
            LOC_s *= (float)ZoomFactor;
            // Zoom is applied before the clamp, so the final scale always lies within MIN_S..MAX_S
            // unless the print override below replaces it.
            LOC_s = (LOC_s < MIN_S) ? MIN_S : LOC_s;
            LOC_s = (LOC_s > MAX_S) ? MAX_S : LOC_s;
            // In print mode with a fixed-scale setting, WspSkalowania replaces the fitted and
            // clamped value outright.
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali ==
                enTrybSkaliWydruku.Skala)
            {
                LOC_s = WspSkalowania;
            }
            // The preview scale is published before fragment mode forces 1, so it always reflects
            // the on-screen or print scale.
            Podglad.WspSkaliPodgladu = LOC_s;

            // Fragment output is built at scale 1, so every point and rectangle handed to the
            // liPol* lists is in model units.
            if (indexFragmPol != -1)
            {
                LOC_s = 1f;
            }

            // pt_org is the top-left corner of the centred drawing. With the numbers above (scale
            // 0.2), the drawing is 700×280 px, so pt_org = ((800−700)/2, (600−280)/2) = (50, 160).
            PointF pt_org = new PointF((i_c_Width - draw_Width * LOC_s) / 2, (i_c_Height - draw_Height * LOC_s) / 2);
            #endregion

            // When the drawing is no wider than the board thickness plus 5 units, nothing is
            // clipped, built or drawn, and the size pair is returned as is.
            if (draw_Width * LOC_s <= gpol * LOC_s + 5f * LOC_s)
            {
                return ret;
            }

            #region Gorny i dolny krawężnik poliaczka
            RectangleF slp = new RectangleF();
            // The clip is one pixel larger than the drawing on each side, so lines lying exactly
            // on the border are not cut off.
            slp.X = pt_org.X - 1; slp.Y = pt_org.Y - 1; slp.Width = draw_Width * LOC_s + 2f; slp.Height = draw_Height * LOC_s + 2f;
            g.SetClip(slp);

            PointF x = new PointF();
            List<PointF> l = new List<PointF>();

            x = new PointF();
            // l[0] is the bottom-right corner of the drawing, and every step point below is
            // measured leftward and upward from it.
            x.X = pt_org.X + draw_Width * LOC_s;
            x.Y = pt_org.Y + draw_Height * LOC_s;
            l.Insert(0, x);

            int i;
            PointF pSpoczPrzed;
            PointF pSpoczZa;
            PointF pp;

            float ozx_Pom;
            List<c2dLine> cl1;
            List<c2dLine> cl2;
            c2dLine twrz;
            c2dLine cln;
            c2dLine twrz1;
            int i0;
            PointF p10;
            PointF p11;
            int i1;
            bool Osp;
            PointF p_Pom_Min;
            PointF p_Pom_Max;
            float azw;
            float azw1;
            float azkd;
            float azddn;
            int idxWst;
            int ii0;
            PointF pminmax1;
            int ii1;
            int ii2;
            int ii3;
            int ii4;
            int ii5;
            PointF px_Pom;
            RectangleF rp_Pom;
            int ii6, ii7, ii8, ii9;
            float[] lpom = new float[2];
            float[] dsh;

            #region Punkty polilinii górnego i dolnego konturu poliaczka i stopnice oraz podstopnice z kontrolnymi punktami
            // Walks the steps before the landing from right to left. Each nose is one run further
            // left and one rise higher, since Y decreases upward. With ops 30, Ss 250, Hs 180,
            // scale 1 and l[0] = (1000, 500), the noses are (970, 320), (720, 140), and so on.
            yPom = l[0].Y;
            for (i = 0; i < LiczbaStopniPrzed_Spocz; i++)
            {
                gorPol.X = l[0].X - ops * LOC_s - i * Ss * LOC_s;
                gorPol.Y = yPom - Hs_Spocz * LOC_s;
                yPom = gorPol.Y;

                lP_Gdec.Add(gorPol);

                // An ordinary tread runs from the nose leftward over one run plus SzerPlus, and
                // its rectangle is d thick below the nose line.
                if (i != LiczbaStopniPrzed_Spocz - 1)
                {
                    dolPol.X = gorPol.X - Ss * LOC_s - SzerPlus * LOC_s;
                    dolPol.Y = gorPol.Y + d * LOC_s;
                    lP_Ddec.Add(dolPol);

                    r.X = dolPol.X;
                    r.Y = gorPol.Y;
                    r.Width = gorPol.X - dolPol.X;
                    r.Height = dolPol.Y - gorPol.Y;
                    lR_STOPNIEdec.Add(r);
                }
                else if (i == LiczbaStopniPrzed_Spocz - 1)
                {
                    // The last tread before the landing is stretched across the whole landing: the
                    // extra width before, the gap, the extra width after, plus SzerPlus. It is
                    // stored through r1, so it does not share the buffer r used by the ordinary
                    // treads.
                    dolPol.X = gorPol.X - SzerDodatkowaPrzed_Spocz * LOC_s - OdlDoPodstop_Spocz * LOC_s - SzerDodatkowaZa_Spocz * LOC_s - SzerPlus * LOC_s;
                    dolPol.Y = gorPol.Y + d * LOC_s;
                    lP_Ddec.Add(dolPol);

                    r1.X = dolPol.X;
                    r1.Y = gorPol.Y;
                    r1.Width = gorPol.X - dolPol.X;
                    r1.Height = dolPol.Y - gorPol.Y;
                    lR_STOPNIEdec.Add(r1);
                }

                if (IsPodstopnice)
                {
                    // A riser rectangle sits n + e left of the nose, is e wide, and hangs from the
                    // underside of the tread down the rest of the rise (Hs − d).
                    rPom.X = gorPol.X - n * LOC_s - e * LOC_s;
                    rPom.Y = dolPol.Y;
                    rPom.Width = e * LOC_s;
                    rPom.Height = Hs_Spocz * LOC_s - d * LOC_s;
                    lR_PODSTOPNIEdec.Add(rPom);
                }
            }

            pSpoczPrzed = new PointF();
            // pSpoczPrzed is the right boundary of the landing gap, on the bottom line. It lies
            // one SzerDodatkowaPrzed left of the last nose before the landing; pSpoczZa lies a
            // further Dusza to the left.
            pSpoczPrzed.X = l[0].X - ops * LOC_s - (LiczbaStopniPrzed_Spocz - 1) * Ss * LOC_s - SzerDodatkowaPrzed_Spocz * LOC_s;
            pSpoczPrzed.Y = l[0].Y;
            pSpoczZa = new PointF();
            pSpoczZa.X = pSpoczPrzed.X - OdlDoPodstop_Spocz * LOC_s;
            pSpoczZa.Y = l[0].Y;

            // When the landing span is at least one run wide, an extra nose is added at the same
            // height as the last one. This adds a level segment to the nosing line over the
            // landing. No tread rectangle is recorded for it.
            if ((SzerDodatkowaZa_Spocz + OdlDoPodstop_Spocz + SzerDodatkowaPrzed_Spocz) >= Ss)
            {
                gorPol.X = pSpoczZa.X - SzerDodatkowaZa_Spocz * LOC_s + Ss * LOC_s;
                gorPol.Y = yPom;

                lP_Gdec.Add(gorPol);

                dolPol.X = gorPol.X - Ss * LOC_s - SzerPlus * LOC_s;
                dolPol.Y = gorPol.Y + d * LOC_s;

                lP_Ddec.Add(dolPol);
            }
            // The steps after the landing start one SzerDodatkowaZa left of the gap and keep
            // climbing from the last height reached (yPom).
            for (i = 0; i < LiczbaStopniZa_Spocz; i++)
            {
                gorPol.X = pSpoczZa.X - SzerDodatkowaZa_Spocz * LOC_s - i * Ss * LOC_s;
                gorPol.Y = yPom - Hs_Spocz * LOC_s;
                yPom = gorPol.Y;

                lP_Gdec.Add(gorPol);

                dolPol.X = gorPol.X - Ss * LOC_s - SzerPlus * LOC_s;
                dolPol.Y = gorPol.Y + d * LOC_s;
                lP_Ddec.Add(dolPol);

                r.X = dolPol.X;
                r.Y = gorPol.Y;
                r.Width = gorPol.X - dolPol.X;
                r.Height = dolPol.Y - gorPol.Y;
                lR_STOPNIEdec.Add(r);

                if (IsPodstopnice)
                {
                    rPom.X = gorPol.X - n * LOC_s - e * LOC_s;
                    rPom.Y = dolPol.Y;
                    rPom.Width = e * LOC_s;
                    rPom.Height = Hs_Spocz * LOC_s - d * LOC_s;
                    lR_PODSTOPNIEdec.Add(rPom);
                }
            }
            #endregion

            #region Krawędzie poliaczków
            // lc1 holds the nose points plus the top-left corner; it later feeds the upper
            // dimension chain and, for index 6, the shared upper dimension points.
            List<PointF> lc1 = new List<PointF>();
            foreach (PointF p0 in lP_Gdec)
            {
                lc1.Add(p0);
            }
            lc1.Add(pt_org);

            List<PointF> lc2 = new List<PointF>();
            foreach (PointF p0 in lP_Ddec)
            {
                lc2.Add(p0);
            }

            // If the last lower point falls left of the drawing's left edge (compared at 0.1
            // precision), it is replaced by a point on that edge at the height of the point before
            // it. This needs at least two lower points.
            pp = lc2[lc2.Count - 1];
            if (Math.Round(pp.X, 1) < Math.Round(pt_org.X, 1))					//czy ostatnia krawędź dolna nie wychodzi poza obszar
            {
                x = new PointF();
                x.X = pt_org.X;
                pp = lc2[lc2.Count - 2];
                x.Y = pp.Y;
                lc2.RemoveAt(lc2.Count - 1);
                lc2.Add(x);
            }

            // These fields receive the drawing's top-left and bottom-right corners in current
            // drawing coordinates.
            minPt = pt_org;
            maxPt = l[0];

            List<PointF> lPoly = new List<PointF>();
            List<PointF> lPol1 = new List<PointF>();

            int fragm = 1;

            if (fragm == 1)
            {
                ozx_Pom = ogx;
                cl1 = new List<c2dLine>();
                cl2 = new List<c2dLine>();
                twrz = new c2dLine();
                twrz1 = new c2dLine();
                // cln is a short horizontal reference line on the bottom edge. Intersecting each
                // candidate parallel with it shows which side of the nosing line that parallel
                // lies on.
                cln = new c2dLine(l[0], new PointF(l[0].X + 10, l[0].Y));	//pozioma krótka linia wychodząca z krawędzi robocza; potrzebna do obliczenia współrzędnych przecięcia się przesuniętej poziomo krawedzi poliaczka

                for (i0 = 1; i0 < lP_Gdec.Count; i0++)
                {
                    pp = lP_Gdec[i0];
                    // A level nosing segment (equal Y) is moved straight up by the vertical gap
                    // opgstk, since a perpendicular offset equals the vertical one there.
                    if (pp.Y == lP_Gdec[i0 - 1].Y)
                    {
                        p10 = new PointF(lP_Gdec[i0].X, lP_Gdec[i0].Y - opgstk * LOC_s);
                        p11 = new PointF(lP_Gdec[i0 - 1].X, lP_Gdec[i0 - 1].Y - opgstk * LOC_s);
                        l1 = new c2dLine(p10, p11);

                        cl1.Add(l1);
                    }
                    else
                    {
                        // A sloped nosing segment gets both parallels at distance ogx. The ref
                        // order is swapped in the second intersection, so p1 holds twrz's baseline
                        // crossing and p2 holds twrz1's.
                        l1 = new c2dLine(lP_Gdec[i0], lP_Gdec[i0 - 1]);
                        l1.CreateParallelLines(ozx_Pom * LOC_s, ref twrz, ref twrz1);
                        twrz.IntersectInvinit(cln, ref p1, ref p2);
                        twrz1.IntersectInvinit(cln, ref p2, ref p1);

                        // The parallel whose baseline crossing lies further right is kept. For a
                        // line rising leftward, that is the one above the noses, so the upper edge
                        // runs above the steps.
                        if (p1.X >= p2.X)
                        {
                            cl1.Add(twrz);
                        }
                        else
                        {
                            cl1.Add(twrz1);
                        }
                    }
                }

                // The lower edge is each upper-edge line moved by the board height Hspocz. Here
                // the parallel crossing the baseline further left, the one below, is kept.
                for (i1 = 0; i1 < cl1.Count; i1++)
                {
                    cl1[i1].CreateParallelLines(Hspocz * LOC_s, ref twrz, ref twrz1);
                    twrz.IntersectInvinit(cln, ref p1, ref p2);
                    twrz1.IntersectInvinit(cln, ref p2, ref p1);
                    if (p1.X <= p2.X)
                    {
                        cl2.Add(twrz);
                    }
                    else
                    {
                        cl2.Add(twrz1);
                    }
                }

                // With this flight flag set, an extra slanted line cuts the top-left corner of the
                // lower edge. It runs from 0.66·Hspocz below pt_org down to a point Hspocz to the
                // right and Hspocz below.
                Osp = ((Bieg2D)Biegi[0]).OstStopienNaWysKond;
                if (Osp)
                {
                    p_Pom_Min = new PointF(pt_org.X, pt_org.Y + 0.66f * Hspocz * LOC_s);
                    p_Pom_Max = new PointF(pt_org.X + Hspocz * LOC_s, pt_org.Y + Hspocz * LOC_s);
                    l1 = new c2dLine(p_Pom_Min, p_Pom_Max);
                    cl2.Add(l1);
                }

                // The top edge of the drawing closes the upper chain and the left edge closes the
                // lower chain. Their crossings with the neighbouring lines become the end points
                // of each polyline.
                l1 = new c2dLine(pt_org, new PointF(pt_org.X + 10f, pt_org.Y));
                cl1.Add(l1);
                l1 = new c2dLine(pt_org, new PointF(pt_org.X, pt_org.Y + 10));
                cl2.Add(l1);

                // The right edge starts the upper chain and the bottom edge starts the lower
                // chain, so each polyline begins at the drawing's right or bottom border.
                l1 = new c2dLine(l[0], new PointF(l[0].X, l[0].Y + 10));
                cl1.Insert(0, l1);
                l1 = new c2dLine(l[0], new PointF(l[0].X + 10, l[0].Y));
                cl2.Insert(0, l1);

                // A corner is kept only where neighbouring lines differ by more than 2 degrees;
                // nearly collinear neighbours would add redundant points.
                azw = 2.0f;
                azkd = 0;
                azw1 = 0;
                azddn = 0;
                for (i1 = 1; i1 < cl1.Count; i1++)
                {
                    if (cl1[i1].IntersectInvinit(cl1[i1 - 1], ref p1, ref p2) != 0)
                    {
                        // The angle is atan(dy/dx) in degrees. For a vertical border line, dx is 0
                        // and the float division gives infinity, which atan maps to ±90°.
                        azkd = 57.295776f * (float)Math.Atan((cl1[i1].EndPt.Y - cl1[i1].StartPt.Y) / (cl1[i1].EndPt.X - cl1[i1].StartPt.X));
                        azw1 = 57.295776f * (float)Math.Atan((cl1[i1 - 1].EndPt.Y - cl1[i1 - 1].StartPt.Y) / (cl1[i1 - 1].EndPt.X - cl1[i1 - 1].StartPt.X));
                        azddn = (azkd > azw1) ? azkd - azw1 : azw1 - azkd;
                        if (azddn > azw)
                        {
                            lPoly.Add(p1);
                        }
                    }
                }
                // The same corner extraction runs over the lower chain. The code then assumes at
                // least one corner was found, since lPol1[0] and its last item are read unguarded.
                for (i = 1; i < cl2.Count; i++)
                {
                    if (cl2[i].IntersectInvinit(cl2[i - 1], ref p1, ref p2) != 0)
                    {
                        azkd = 57.295776f * (float)Math.Atan((cl2[i].EndPt.Y - cl2[i].StartPt.Y) / (cl2[i].EndPt.X - cl2[i].StartPt.X));
                        azw1 = 57.295776f * (float)Math.Atan((cl2[i - 1].EndPt.Y - cl2[i - 1].StartPt.Y) / (cl2[i - 1].EndPt.X - cl2[i - 1].StartPt.X));
                        azddn = (azkd > azw1) ? azkd - azw1 : azw1 - azkd;
                        if (azddn > azw)
                        {
                            lPol1.Add(p1);
                        }
                    }
                }
            }

            // A final lower point lying above the top edge is pulled down onto it, and a first
            // point lying right of the right edge is pulled back onto it.
            if (lPol1[lPol1.Count - 1].Y < pt_org.Y)
            {
                x = new PointF();
                x.X = lPol1[lPol1.Count - 1].X;
                x.Y = pt_org.Y;
                lPol1[lPol1.Count - 1] = x;
            }
            if (lPol1[0].X > l[0].X)
            {
                x = new PointF();
                x.X = l[0].X;
                x.Y = lPol1[0].Y;
                lPol1[0] = x;
            }
            // With only two corners, the bottom-right corner is put in front so the lower polyline
            // still starts at the drawing's corner.
            if (lPol1.Count == 2)
            {
                lPol1.Insert(0, l[0]);
            }
            #region Usuwanie nadmiarowych punktów na poliliniach krawędzi dolnych i górnych

            // Both edge polylines go through RepairPtsList before any splitting or drawing uses
            // them.
            RepairPtsList(lPoly);
            RepairPtsList(lPol1);

            #endregion
            #endregion

            #region Podział na lewy i prawy fragment kreski Co-Cn i Cn-Co
            // Fragment mode only builds data in the shared lists; nothing is drawn for these
            // indexes.
            if (indexFragmPol != -1)
            {
                if (indexFragmPol < 6)
                {
                    // For each edge and each landing boundary, the first segment crossing to the
                    // left of that boundary is cut by a vertical line through it. The crossing
                    // point is inserted there so the cuts below have an exact end point at the
                    // boundary.
                    idxWst = -1;
                    for (ii6 = 1; ii6 < lPoly.Count; ii6++)
                    {
                        if (lPoly[ii6].X < pSpoczPrzed.X)
                        {
                            l1 = new c2dLine(lPoly[ii6], lPoly[ii6 - 1]);
                            l2 = new c2dLine(pSpoczPrzed, new PointF(pSpoczPrzed.X, pSpoczPrzed.Y + 10f));
                            l1.IntersectInvinit(l2, ref p1, ref p2);
                            idxWst = ii6;
                            break;
                        }
                    }
                    if (idxWst != -1)
                    {
                        lPoly.Insert(idxWst, p1);
                    }

                    idxWst = -1;
                    for (ii7 = 1; ii7 < lPoly.Count; ii7++)
                    {
                        if (lPoly[ii7].X < pSpoczZa.X)
                        {
                            l1 = new c2dLine(lPoly[ii7], lPoly[ii7 - 1]);
                            l2 = new c2dLine(pSpoczZa, new PointF(pSpoczZa.X, pSpoczZa.Y + 10f));
                            l1.IntersectInvinit(l2, ref p1, ref p2);
                            idxWst = ii7;
                            break;
                        }
                    }
                    if (idxWst != -1)
                    {
                        lPoly.Insert(idxWst, p1);
                    }

                    // On the lower edge, a crossing found below the bottom border is raised to the
                    // bottom line before insertion, so the cut point never leaves the drawing.
                    idxWst = -1;
                    for (ii8 = 1; ii8 < lPol1.Count; ii8++)
                    {
                        if (lPol1[ii8].X < pSpoczPrzed.X)
                        {
                            l1 = new c2dLine(lPol1[ii8], lPol1[ii8 - 1]);
                            l2 = new c2dLine(pSpoczPrzed, new PointF(pSpoczPrzed.X, pSpoczPrzed.Y + 10f));
                            l1.IntersectInvinit(l2, ref p1, ref p2);
                            idxWst = ii8;
                            break;
                        }
                    }
                    if (p1.Y > l[0].Y)
                    {
                        p1.Y = l[0].Y;
                    }
                    if (idxWst != -1)
                    {
                        lPol1.Insert(idxWst, p1);
                    }

                    idxWst = -1;
                    for (ii9 = 1; ii9 < lPol1.Count; ii9++)
                    {
                        if (lPol1[ii9].X < pSpoczZa.X)
                        {
                            l1 = new c2dLine(lPol1[ii9], lPol1[ii9 - 1]);
                            l2 = new c2dLine(pSpoczZa, new PointF(pSpoczZa.X, pSpoczZa.Y + 10f));
                            l1.IntersectInvinit(l2, ref p1, ref p2);
                            idxWst = ii9;
                            break;
                        }
                    }
                    if (p1.Y > l[0].Y)
                    {
                        p1.Y = l[0].Y;
                    }
                    if (idxWst != -1)
                    {
                        lPol1.Insert(idxWst, p1);
                    }
                }

                switch (indexFragmPol)
                {
                    #region Case indexFragmPoliaczka = 6 (rysowanie kontrolne)
                    // Index 6 copies the full edges, tread and riser rectangles, both landing
                    // boundary points and both dimension point chains, without any cutting.
                    case 6:
                        liPolKrawGorna.Clear();
                        foreach (PointF pp0 in lPoly)
                        {
                            liPolKrawGorna.Add(pp0);
                        }

                        liPolKrawDolna.Clear();
                        foreach (PointF pp0 in lPol1)
                        {
                            liPolKrawDolna.Add(pp0);
                        }

                        liPolStopnie.Clear();
                        foreach (RectangleF rp0 in lR_STOPNIEdec)
                        {
                            liPolStopnie.Add(rp0);
                        }

                        liPolPodstopnie.Clear();
                        foreach (RectangleF rp0 in lR_PODSTOPNIEdec)
                        {
                            liPolPodstopnie.Add(rp0);
                        }

                        liPol_KrawPionowa.Clear();
                        liPol_KrawPionowa.Add(pSpoczPrzed);
                        liPol_KrawPionowa.Add(pSpoczZa);

                        liPol_DimPtsGorne.Clear();
                        foreach (PointF pp0 in lc1)
                        {
                            liPol_DimPtsGorne.Add(pp0);
                        }

                        liPol_DimPtsDolne.Clear();
                        foreach (PointF pp0 in lc2)
                        {
                            liPol_DimPtsDolne.Add(pp0);
                        }

                        break;
                    #endregion

                    #region indexFragmPoliaczka = 0(prawy fragment poliaczka)
                    // Index 0 keeps the part right of the landing's right boundary (pSpoczPrzed).
                    // Points lying in the thickness-wide strip just right of that boundary are
                    // dropped.
                    case 0:
                        liPolKrawGorna.Clear();
                        foreach (PointF pp0 in lPoly)
                        {
                            if (pp0.X >= pSpoczPrzed.X)
                            {
                                if (!(pp0.X > pSpoczPrzed.X && pp0.X <= pSpoczPrzed.X + gpol))
                                {
                                    liPolKrawGorna.Add(pp0);
                                }
                            }
                        }

                        DeleteEqualPts(liPolKrawGorna);

                        // The last kept point, the one at the boundary, is moved right by the
                        // board thickness. The cut edge then ends at the strip's right side. This
                        // needs at least one kept point.
                        pp = liPolKrawGorna[liPolKrawGorna.Count - 1];
                        pp.X += gpol;
                        liPolKrawGorna[liPolKrawGorna.Count - 1] = pp;

                        liPolKrawDolna.Clear();
                        foreach (PointF pp0 in lPol1)
                        {
                            if (!(pp0.X > pSpoczPrzed.X && pp0.X <= pSpoczPrzed.X + gpol))
                            {
                                if (pp0.X >= pSpoczPrzed.X)
                                {
                                    liPolKrawDolna.Add(pp0);
                                }
                            }
                        }

                        DeleteEqualPts(liPolKrawDolna);

                        pp = liPolKrawDolna[liPolKrawDolna.Count - 1];
                        pp.X += gpol;
                        liPolKrawDolna[liPolKrawDolna.Count - 1] = pp;

                        // A tread or riser is kept if it starts at or right of the boundary, or if
                        // its right side reaches past it, so pieces straddling the cut stay in.
                        liPolStopnie.Clear();
                        foreach (RectangleF rp0 in lR_STOPNIEdec)
                        {
                            if ((rp0.X >= pSpoczPrzed.X || rp0.X + rp0.Width > pSpoczPrzed.X))
                            {
                                liPolStopnie.Add(rp0);
                            }
                        }

                        liPolPodstopnie.Clear();
                        foreach (RectangleF rp0 in lR_PODSTOPNIEdec)
                        {
                            if (rp0.X >= pSpoczPrzed.X || (rp0.X + rp0.Width > pSpoczPrzed.X))
                            {
                                liPolPodstopnie.Add(rp0);
                            }
                        }

                        break;
                    #endregion

                    #region Case indexFragmPoliaczka = 1 (lewy fragment poliaczka)
                    // Index 1 keeps the middle part, between the two landing boundaries. Points in
                    // the thickness-wide strip right of the left boundary (pSpoczZa) are dropped,
                    // and the last point is moved right by the thickness as in case 0.
                    case 1:
                        liPolKrawGorna.Clear();
                        foreach (PointF pp0 in lPoly)
                        {
                            if (!(pp0.X > pSpoczZa.X && pp0.X <= pSpoczZa.X + gpol))
                            {
                                if (pp0.X >= pSpoczZa.X && pp0.X <= pSpoczPrzed.X)
                                {
                                    liPolKrawGorna.Add(pp0);
                                }
                            }
                        }

                        DeleteEqualPts(liPolKrawGorna);

                        pp = liPolKrawGorna[liPolKrawGorna.Count - 1];

                        pp.X += gpol;
                        liPolKrawGorna[liPolKrawGorna.Count - 1] = pp;

                        liPolKrawDolna.Clear();
                        foreach (PointF pp0 in lPol1)
                        {
                            if (!(pp0.X > pSpoczZa.X && pp0.X <= pSpoczZa.X + gpol))
                            {
                                if (pp0.X >= pSpoczZa.X && pp0.X <= pSpoczPrzed.X)
                                {
                                    liPolKrawDolna.Add(pp0);
                                }
                            }
                        }

                        DeleteEqualPts(liPolKrawDolna);

                        pp = liPolKrawDolna[liPolKrawDolna.Count - 1];

                        pp.X += gpol;
                        liPolKrawDolna[liPolKrawDolna.Count - 1] = pp;

                        // If the first two lower points are at different heights, a point one
                        // thickness left of the first, at its height, is inserted second. If they
                        // share a height but are less than a thickness apart, that point is
                        // inserted third. Either way at least two lower points are needed.
                        if (liPolKrawDolna[1].Y != liPolKrawDolna[0].Y)
                        {
                            x = new PointF(liPolKrawDolna[0].X - gpol, liPolKrawDolna[0].Y);
                            liPolKrawDolna.Insert(1, x);
                        }
                        else
                        {
                            if (Math.Abs(liPolKrawDolna[0].X - liPolKrawDolna[1].X) < gpol)
                            {
                                x = new PointF(liPolKrawDolna[0].X - gpol, liPolKrawDolna[0].Y);
                                liPolKrawDolna.Insert(2, x);
                            }
                        }

                        liPolStopnie.Clear();
                        foreach (RectangleF rp0 in lR_STOPNIEdec)
                        {
                            // Here a rectangle is kept when its left side lies in the middle span,
                            // or its right side falls inside it.
                            if ((rp0.X >= pSpoczZa.X && rp0.X < pSpoczPrzed.X) || (rp0.X + rp0.Width > pSpoczZa.X && rp0.X + rp0.Width <= pSpoczPrzed.X))
                            {
                                liPolStopnie.Add(rp0);

                            }
                        }

                        liPolPodstopnie.Clear();
                        foreach (RectangleF rp0 in lR_PODSTOPNIEdec)
                        {
                            if ((rp0.X >= pSpoczZa.X && rp0.X < pSpoczPrzed.X) || (rp0.X + rp0.Width > pSpoczZa.X && rp0.X + rp0.Width <= pSpoczPrzed.X))
                            {
                                liPolPodstopnie.Add(rp0);
                            }
                        }

                        break;
                    #endregion

                    #region Case indexFragmPoliaczka = 2 (koncówki poliaczków))
                    // Index 2 keeps the left end, everything at or left of the landing's left
                    // boundary, with no strip removed.
                    case 2:
                        liPolKrawGorna.Clear();
                        foreach (PointF pp0 in lPoly)
                        {
                            if (pp0.X <= pSpoczZa.X)
                            {
                                liPolKrawGorna.Add(pp0);
                            }
                        }

                        liPolKrawDolna.Clear();
                        foreach (PointF pp0 in lPol1)
                        {
                            if (pp0.X <= pSpoczZa.X)
                            {
                                liPolKrawDolna.Add(pp0);
                            }
                        }

                        // A point one thickness left of the first lower point, at the same height,
                        // is always inserted second; this needs at least one lower point.
                        x = new PointF(liPolKrawDolna[0].X - gpol, liPolKrawDolna[0].Y);
                        liPolKrawDolna.Insert(1, x);

                        liPolStopnie.Clear();
                        foreach (RectangleF rp0 in lR_STOPNIEdec)
                        {
                            if (rp0.X < pSpoczZa.X || (rp0.X + rp0.Width <= pSpoczZa.X))
                            {
                                liPolStopnie.Add(rp0);
                            }
                        }

                        liPolPodstopnie.Clear();
                        foreach (RectangleF rp0 in lR_PODSTOPNIEdec)
                        {
                            if (rp0.X < pSpoczZa.X || (rp0.X + rp0.Width <= pSpoczZa.X))
                            {
                                liPolPodstopnie.Add(rp0);
                            }
                        }

                        break;
                    #endregion
                }

                #region Usuniecie nadmiarowych punktow
                // Indexes of points equal to their predecessor are collected first. Removing them
                // from the highest down keeps the earlier indexes valid; for example [A, A, B, B]
                // yields 1 and 3, and removing 3 then 1 leaves [A, B].
                List<int> lnum = new List<int>();

                for (ii0 = 1; ii0 < liPolKrawGorna.Count; ii0++)
                {
                    pp = liPolKrawGorna[ii0];
                    if (pp.Equals(liPolKrawGorna[ii0 - 1]))
                    {
                        lnum.Add(ii0);
                    }
                }
                for (ii1 = lnum.Count - 1; ii1 >= 0; ii1--)
                {
                    liPolKrawGorna.RemoveAt(lnum[ii1]);
                }

                lnum = new List<int>();
                for (ii0 = 1; ii0 < liPolKrawDolna.Count; ii0++)
                {
                    pp = liPolKrawDolna[ii0];
                    if (pp.Equals(liPolKrawDolna[ii0 - 1]))
                    {
                        lnum.Add(ii0);
                    }
                }
                for (ii1 = lnum.Count - 1; ii1 >= 0; ii1--)
                {
                    liPolKrawDolna.RemoveAt(lnum[ii1]);
                }

                // After dropping consecutive duplicates, both shared edges go through
                // RepairPtsList as the full edges did earlier.
                RepairPtsList(liPolKrawGorna);
                RepairPtsList(liPolKrawDolna);

                #endregion

                // The origin for the output is the drawing's top-left corner for index 2 and 6.
                // For index 0 and 1, it is the last point of the cut upper edge.
                pminmax1 = PointF.Empty;
                rp_Pom = RectangleF.Empty;
                if (indexFragmPol == 2 || indexFragmPol == 6)
                {
                    pminmax1 = new PointF(pt_org.X, pt_org.Y);
                }
                else
                {
                    pp = liPolKrawGorna[liPolKrawGorna.Count - 1];
                    pminmax1 = new PointF(pp.X, pp.Y);
                }

                // Each point is made relative to that origin and divided by the scale, which is 1
                // here. For example, (700, 300) with origin (650, 120) becomes (50, 180).
                for (ii2 = 0; ii2 < liPolKrawGorna.Count; ii2++)
                {
                    px_Pom = new PointF();
                    px_Pom.X = liPolKrawGorna[ii2].X - pminmax1.X;
                    px_Pom.X /= LOC_s;
                    px_Pom.Y = liPolKrawGorna[ii2].Y - pminmax1.Y;
                    px_Pom.Y /= LOC_s;

                    liPolKrawGorna[ii2] = px_Pom;
                }
                for (ii3 = 0; ii3 < liPolKrawDolna.Count; ii3++)
                {
                    px_Pom = new PointF();
                    px_Pom.X = liPolKrawDolna[ii3].X - pminmax1.X;
                    px_Pom.X /= LOC_s;
                    px_Pom.Y = liPolKrawDolna[ii3].Y - pminmax1.Y;
                    px_Pom.Y /= LOC_s;

                    liPolKrawDolna[ii3] = px_Pom;
                }
                for (ii4 = 0; ii4 < liPolStopnie.Count; ii4++)
                {
                    rp_Pom = new RectangleF();
                    rp_Pom.X = liPolStopnie[ii4].X - pminmax1.X;
                    rp_Pom.X /= LOC_s;
                    rp_Pom.Y = liPolStopnie[ii4].Y - pminmax1.Y;
                    rp_Pom.Y /= LOC_s;
                    rp_Pom.Width = liPolStopnie[ii4].Width / LOC_s;
                    rp_Pom.Height = liPolStopnie[ii4].Height / LOC_s;

                    liPolStopnie[ii4] = rp_Pom;
                }

                for (ii5 = 0; ii5 < liPolPodstopnie.Count; ii5++)
                {
                    rp_Pom = new RectangleF();
                    rp_Pom.X = liPolPodstopnie[ii5].X - pminmax1.X;
                    rp_Pom.X /= LOC_s;
                    rp_Pom.Y = liPolPodstopnie[ii5].Y - pminmax1.Y;
                    rp_Pom.Y /= LOC_s;
                    rp_Pom.Width = liPolPodstopnie[ii5].Width / LOC_s;
                    rp_Pom.Height = liPolPodstopnie[ii5].Height / LOC_s;

                    liPolPodstopnie[ii5] = rp_Pom;
                }

                // The landing boundary points and both dimension chains are only filled for index
                // 6, and the loop conditions keep them untouched for the other indexes.
                for (i0 = 0; indexFragmPol == 6 && i0 < liPol_KrawPionowa.Count; i0++)
                {
                    px_Pom = new PointF();
                    px_Pom.X = liPol_KrawPionowa[i0].X - pminmax1.X;
                    px_Pom.X /= LOC_s;
                    px_Pom.Y = liPol_KrawPionowa[i0].Y - pminmax1.Y;
                    px_Pom.Y /= LOC_s;

                    liPol_KrawPionowa[i0] = px_Pom;
                }

                for (i0 = 0; indexFragmPol == 6 && i0 < liPol_DimPtsGorne.Count; i0++)
                {
                    px_Pom = new PointF();
                    px_Pom.X = liPol_DimPtsGorne[i0].X - pminmax1.X;
                    px_Pom.X /= LOC_s;
                    px_Pom.Y = liPol_DimPtsGorne[i0].Y - pminmax1.Y;
                    px_Pom.Y /= LOC_s;

                    liPol_DimPtsGorne[i0] = px_Pom;
                }

                for (i0 = 0; indexFragmPol == 6 && i0 < liPol_DimPtsDolne.Count; i0++)
                {
                    px_Pom = new PointF();
                    px_Pom.X = liPol_DimPtsDolne[i0].X - pminmax1.X;
                    px_Pom.X /= LOC_s;
                    px_Pom.Y = liPol_DimPtsDolne[i0].Y - pminmax1.Y;
                    px_Pom.Y /= LOC_s;

                    liPol_DimPtsDolne[i0] = px_Pom;
                }
            }
            #endregion
            #endregion

            #region Rysowanie poliaczka
            // In drawing mode, rc first covers the whole scaled drawing. It is then reused as a
            // per-segment box for each dimension.
            if (indexFragmPol == -1)
            {
                rc = new RectangleF(pt_org.X, pt_org.Y, draw_Width * LOC_s, draw_Height * LOC_s);

                // The coordinate set-up and left-turn mirror are applied again, the same way as at
                // the start, before dimensions and edges are drawn.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)			//dla schodów biegnących w kierunku "w prawo - w górę" odwraca układ współ.
                {
                    g.TranslateTransform(i_c_Width, 0);
                    g.ScaleTransform(-1, 1);
                }

                // The decimal setting is overwritten before use. The per-step chains print one
                // decimal place, and the overall dimensions set further down print two.
                ob = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                ob.IloscMiejscPoPrzecinku = 2;
                ob.s = LOC_s;
                ob.PominPionowe = false;
                ob.PominPoziome = false;
                ob.IloscMiejscPoPrzecinku = 1;
                // Each pair of neighbouring nose points gets its own dimension on the upper side,
                // using the box between the two points.
                for (i0 = 1; i0 < lc1.Count; i0++)
                {
                    rc = new RectangleF(lc1[i0].X, lc1[i0].Y, Math.Abs(lc1[i0 - 1].X - lc1[i0].X), Math.Abs(lc1[i0 - 1].Y - lc1[i0].Y));
                    ob.RysujWgBBox2(lc1[i0], lc1[i0 - 1], LOC_s, rc, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                // Each pair of neighbouring lower points gets its own dimension on the lower side.
                for (i0 = 1; i0 < lc2.Count; i0++)
                {
                    rc = new RectangleF(lc2[i0].X, lc2[i0].Y, Math.Abs(lc2[i0 - 1].X - lc2[i0].X), Math.Abs(lc2[i0 - 1].Y - lc2[i0].Y));
                    ob.RysujWgBBox2(lc2[i0], lc2[i0 - 1], LOC_s, rc, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                rc = new RectangleF(pt_org.X, pt_org.Y, draw_Width * LOC_s, draw_Height * LOC_s);

                ob.IloscMiejscPoPrzecinku = 2;
                // Three bottom dimensions split the width: left end to the gap, the gap itself
                // (pSpoczPrzed to pSpoczZa), and the gap to the right corner.
                ob.RysujWgBBox2(lc2[lc2.Count - 1], pSpoczZa, LOC_s, rc, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                ob.RysujWgBBox2(pSpoczZa, pSpoczPrzed, LOC_s, rc, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                ob.RysujWgBBox2(pSpoczPrzed, l[0], LOC_s, rc, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                // The last argument 1 selects the slanted dimension, from the last lower point to
                // the bottom-right corner. The next call adds the full height on the left side,
                // from the bottom-right corner to pt_org.
                ob.RysujWgBBox2(lc2[lc2.Count - 1], l[0], LOC_s, rc, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);	//wymiarowanie ukośne
                ob.RysujWgBBox2(l[0], new PointF(pt_org.X, pt_org.Y), LOC_s, rc, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // In curved mode, the edges are drawn as cardinal splines with their configured
                // tensions, and only when they hold more than one point. Otherwise they are drawn
                // as straight segments between consecutive points.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (lPoly.Count > 1)
                    {
                        g.DrawCurve(pOlowek, lPoly.ToArray(), CurveTension_KrawGornaPol);
                    }
                    if (lPol1.Count > 1)
                    {
                        g.DrawCurve(pOlowek, lPol1.ToArray(), CurveTension_KrawDolnaPol);
                    }
                }
                else
                {
                    for (i0 = 0; i0 < lPoly.Count - 1; i0++)
                    {
                        g.DrawLine(pOlowek, lPoly[i0], lPoly[i0 + 1]);
                    }
                    for (i0 = 0; i0 < lPol1.Count - 1; i0++)
                    {
                        g.DrawLine(pOlowek, lPol1[i0], lPol1[i0 + 1]);
                    }
                }

                // Both edges are joined to the bottom-right corner at their start and to the
                // top-left corner at their end, which closes the board outline.
                g.DrawLine(pOlowek, l[0], lPol1[0]);
                g.DrawLine(pOlowek, l[0], lPoly[0]);

                g.DrawLine(pOlowek, pt_org, lPoly[lPoly.Count - 1]);
                g.DrawLine(pOlowek, pt_org, lPol1[lPol1.Count - 1]);

                // The landing boundaries are drawn as dashed vertical lines, 4 on and 4 off,
                // spanning the full drawing height at pSpoczPrzed and pSpoczZa.
                Pen vLPen = new Pen(Podglad.KolorUzytk.Stopnie);
                lpom[0] = 4;
                lpom[1] = 4;
                dsh = lpom;
                vLPen.DashPattern = dsh;
                g.DrawLine(vLPen, new PointF(pSpoczPrzed.X, l[0].Y), new PointF(pSpoczPrzed.X, pt_org.Y));
                g.DrawLine(vLPen, new PointF(pSpoczZa.X, l[0].Y), new PointF(pSpoczZa.X, pt_org.Y));
            }
            // The size pair is returned in every mode, whether the method drew or only filled the
            // shared lists.
            return ret;
            #endregion
        }
    }
}
