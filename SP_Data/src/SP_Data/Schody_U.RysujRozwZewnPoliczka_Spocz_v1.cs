/*
 * Draws an unrolled side view of one stair stringer for a stair with one landing between two runs
 * of steps. When indexFragmPol is not -1 it draws nothing and instead stores a cut, origin-shifted
 * copy of the same geometry in the instance's liPol* lists. The method fits the drawing to the
 * target rectangle with a scale factor and lays out tread and riser rectangles step by step. It
 * then builds the stringer's upper and lower edges from the corners of chained lines and passes
 * both through RepairPtsList. In full mode it adds dimension lines, the edge outlines and two
 * dashed landing markers. The direction field is flipped for the call and restored on both return
 * paths, and the size pair from GetDrawingSize_RozwZewnPoliczka_Spocz is returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_U
    {
        //policzone
        //record ==1 
        //podesty ==3
        protected SizeF[] RysujRozwZewnPoliczka_Spocz_v1(Rectangle c, Graphics g, int indexFragmPol)
        {
            // Only a placeholder: it is replaced by the size pair from
            // GetDrawingSize_RozwZewnPoliczka_Spocz before any use.
            SizeF[] rVal = new SizeF[2];

            // h and bh are the usable height and width, each with a 2-pixel border removed; on
            // screen the preview toolbar height is also taken off h, in print mode it is not.
            int h;
            int bh = c.Width - 2;
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
                h = c.Height - 2;
            else
                h = c.Height - this.PreviewFormToolbarHeight - 2;

            // Sets up g's coordinate mapping for rectangle c; the same call is repeated before
            // dimensioning so both drawing passes share one mapping.
            UstawUkladWspolrz(c, g);

            // Saved so the direction can be put back on both exits, the early return and the end
            // of the method.
            GarbeLor.enKierunekBiegu kierBieg = KierunekBiegu;

            // Inverts the direction for this drawing: any value other than Lewoskretne becomes
            // Lewoskretne, and Lewoskretne becomes Prawoskretne. Everything read during the call
            // sees the inverted value, including the check just below and cLiniaWymiarowa.
            this.m_KierunekBiegu = (KierunekBiegu != GarbeLor.enKierunekBiegu.Lewoskretne ? GarbeLor.enKierunekBiegu.Lewoskretne : GarbeLor.enKierunekBiegu.Prawoskretne);

            // Horizontal mirror across the usable width, x maps to bh - x, so the layout below,
            // which always steps towards smaller X, appears reversed. It applies exactly when the
            // original direction was not Lewoskretne.
            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform((float)(bh), 0);
                g.ScaleTransform(-1f, 1f);
            }

            // Only the first stringer and the first landing are read. Every step, on both sides of
            // the landing, takes its sizes from the first flight Biegi[0].
            int indexPol = 0;
            int indexSpocz = 0;

            // The two step counts drive the two layout loops. The landing tread is emitted on the
            // last pass of the first loop, so it appears only when iloscStopPrzed is at least 1.
            int iloscStopPrzed = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocz]).LiczbaStopniPrzed;
            int iloscStopZa = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocz]).LiczbaStopniZa;

            // Extra widths on the near and far side of the landing; both lengthen the landing
            // tread and move the second run further towards smaller X.
            float farba_offs_prz = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocz]).SzerDodatkowaPrzed;
            float farba_offs_za = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocz]).SzerDodatkowaZa;

            float szerodst_spoczniki = Dusza;
            float szer_spocz = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocz]).Szerokosc;
            float wysBiegu = ((GarbeLor.Bieg2D)Biegi[0]).Wysokosc;
            float wysStopnia = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float szerStopnia = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float szerStopniaPlus = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            float wystep_dol = Policzki.PoliczkiCollection[indexPol].WystepDolny;
            float inf_ = Policzki.PoliczkiCollection[indexPol].Info_Podstawa;
            float krawStopPion = Policzki.PoliczkiCollection[indexPol].OdstepPionStopKrawGorna;
            float wysPion = Policzki.PoliczkiCollection[indexPol].WysokoscPion;
            float wysPoliczka = Policzki.PoliczkiCollection[indexPol].Wysokosc;
            float minKrzyz = Policzki.PoliczkiCollection[indexPol].MinWysStykuStropowego;
            float gruboscStopnicy = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float nosek = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Nosek;
            float gruboscPodstopnicy = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            float gruboscPoliczka = Policzki.PoliczkiCollection[indexPol].Grubosc;
            float krawStopUkosna = Policzki.PoliczkiCollection[indexPol].Info_OdstUkosnyStopKrawDolna;
            // krawStopUkosnaH, computed next, turns the slanted gap into a vertical one: sin(90 -
            // angle) equals cos(angle), so a gap of 20 at 30 degrees gives 20 * 0.866 = 17.32.
            float katUkosu = Policzki.PoliczkiCollection[indexPol].Info_KatPoliczka;
            //wys pionowa
            float krawStopUkosnaH = krawStopUkosna * (float)System.Math.Sin((90 - katUkosu) * (System.Math.PI / 180));

            // Flight width: it enters the landing tread length twice, and it places the two
            // vertical cuts at ptSpocz0 and ptSpocz2 minus this width.
            float szerMarsz = ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc;

            PointF ptOut = new PointF();
            PointF ptOut2 = new PointF();

            c2dLine lineDerivative1 = new c2dLine();
            c2dLine lineDerivative2 = new c2dLine();

            // One pen for all solid outlines: treads, risers, landing tread and stringer edges.
            Pen penStopnie = new Pen(Podglad.KolorUzytk.Stopnie);

            RectangleF rec = new RectangleF();
            RectangleF recSpocz = new RectangleF();
            cLiniaWymiarowa lineWym;
            RectangleF clip;

            bool isPodstopnica = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.IsPodstopnica;

            // Tread and riser rectangles in drawing coordinates, collected in both modes; fragment
            // mode later copies a subset of them and shifts it.
            List<RectangleF> liStepsRectList = new List<RectangleF>();
            List<RectangleF> liSubStepsRectList = new List<RectangleF>();

            // From its use below, rVal[0] is the drawing size in model units and rVal[1] the space
            // that must stay free in the target; the free space is truncated to whole pixels.
            rVal = GetDrawingSize_RozwZewnPoliczka_Spocz(indexSpocz);

            float szer_dyspozycyjna;
            float wys_dyspozycyjna;
            float szer_faktsysowana;
            float wys_faktycznie;

            float sx;

            szer_faktsysowana = rVal[0].Width;
            wys_faktycznie = rVal[0].Height;

            szer_dyspozycyjna = (Int32)(rVal[1].Width);
            wys_dyspozycyjna = (Int32)(rVal[1].Height);

            // Fit scale per axis is the free pixels divided by the model size. Example: bh = 800,
            // reserved width 100, model width 3500 gives 0.2; h = 600, reserved 100, model height
            // 2000 gives 0.25. The smaller value, 0.2, is kept so the whole drawing fits.
            float s_szerokosci = (bh - szer_dyspozycyjna) / szer_faktsysowana;
            float s_wysokosci = (h - wys_dyspozycyjna) / wys_faktycznie;

            sx = s_szerokosci < s_wysokosci ? s_szerokosci : s_wysokosci;

            // User zoom is applied after fitting, and the result is clamped to the range
            // Schody2D.MIN_S to Schody2D.MAX_S.
            sx *= (float)ZoomFactor;
            sx = sx < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : sx;
            sx = sx > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : sx;

            // Printing with a fixed scale ignores fitting, zoom and the clamp, and uses
            // WspSkalowania directly.
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
                sx = WspSkalowania;

            // The preview scale is published before fragment mode resets sx, so the preview keeps
            // the fitted value.
            Podglad.WspSkaliPodgladu = sx;

            // Fragment mode works unscaled: with sx = 1 every coordinate below is in model units
            // plus the centring offset.
            if (indexFragmPol != -1)
                sx = 1;

            // Centres the scaled drawing in the usable area. With the numbers above, X = (800 -
            // 3500 * 0.2) / 2 = 50.
            PointF minPt = new PointF((bh - szer_faktsysowana * sx) / 2f, (h - wys_faktycznie * sx) / 2f);

            // The same corner is exposed as the block insertion point of the preview.
            Podglad.ptBlockInsertionPoint.X = minPt.X;
            Podglad.ptBlockInsertionPoint.Y = minPt.Y;

            // For positive sx this reads width <= stringer thickness + 5 in model units. Such a
            // drawing is abandoned: the direction is restored, and nothing is clipped, drawn or
            // stored.
            if (szer_faktsysowana * sx <= gruboscPoliczka * sx + 5f * sx)
            {
                this.m_KierunekBiegu = kierBieg;
                return rVal;
            }

            //przycinacz
            clip = new RectangleF(minPt.X - 1, minPt.Y - 1, szer_faktsysowana * sx + 2, wys_faktycznie * sx + 2);
            // The clip is the scaled drawing box grown by one pixel on every side, so outlines
            // lying on the box border are not cut off.
            g.SetClip(clip);

            PointF maxPt = new PointF();

            List<PointF> liVirtPts = new List<PointF>();

            maxPt = new PointF();
            // maxPt is the box corner opposite minPt. The first run starts here, and the layout
            // moves towards smaller X and smaller Y.
            maxPt.X = minPt.X + szer_faktsysowana * sx;
            maxPt.Y = minPt.Y + wys_faktycznie * sx;
            // liVirtPts holds only this corner; liVirtPts[0] is the reference corner for the edge
            // lines, the clamping, the cuts and the closing outlines.
            liVirtPts.Insert(0, maxPt);

            // liBodyPoints1 gets the front corner point of each step in the first run.
            // liBodyPoints0 gets the matching point past the tread's underside, which feeds the
            // lower dimension chain.
            List<PointF> liBodyPoints0 = new List<PointF>();
            List<PointF> liBodyPoints1 = new List<PointF>();

            PointF ptStart;

            ptStart = liVirtPts[0];
            PointF pt1;
            // yCords is the current step height. It starts krawStopPion*sx from the corner's Y and
            // moves by wysStopnia*sx per step in both loops, so the second run continues from the
            // height the first one reached.
            float yCords = ptStart.Y - krawStopPion * sx;


            //T4
            for (int ipw = 0; ipw < iloscStopPrzed; ipw++)
            {
                pt1 = new PointF();

                // Example with ptStart.X = 750, wystep_dol = 30, szerStopnia = 250, sx = 0.2: step
                // 0 sits at 750 - 6 = 744, step 1 at 694, and each further step 50 pixels lower in
                // X.
                pt1.X = ptStart.X - wystep_dol * sx - ipw * szerStopnia * sx;
                pt1.Y = yCords - wysStopnia * sx;

                yCords = pt1.Y;

                liBodyPoints1.Add(pt1);

                // Tread rectangle: its X + Width equals pt1.X, and it spans a full step width plus
                // szerStopniaPlus towards smaller X. It lies krawStopPion*sx from the step point
                // in Y and is one tread thickness high.
                rec = new RectangleF(
                                        pt1.X - szerStopnia * sx - szerStopniaPlus * sx,
                                        pt1.Y + krawStopPion * sx,
                                        szerStopnia * sx + szerStopniaPlus * sx,
                                        gruboscStopnicy * sx
                                        );

                // Every tread except the last one before the landing is drawn as a normal
                // rectangle; the last one is replaced by the long landing tread below.
                if (ipw != iloscStopPrzed - 1)
                {
                    if (indexFragmPol == -1)
                        g.DrawRectangle(penStopnie, rec.X, rec.Y, rec.Width, rec.Height);

                    liStepsRectList.Add(rec);

                    pt1 = new PointF();

                    // Lower chain point at the tread's low-X edge, one tread thickness plus the
                    // vertical slanted gap past the tread's top face.
                    pt1.X = rec.X;
                    pt1.Y = rec.Y + gruboscStopnicy * sx + krawStopUkosnaH * sx;
                    liBodyPoints0.Add(pt1);
                }

                if (ipw == iloscStopPrzed - 1)
                {
                    // The landing tread ends at the same X as a normal tread, since all terms
                    // cancel and X + Width equals pt1.X. It spans both extra widths, two landing
                    // widths, two flight widths, Dusza and szerStopniaPlus.
                    recSpocz.X =
                        pt1.X
                        - farba_offs_prz * sx
                        - 2 * szer_spocz * sx
                        - szerodst_spoczniki * sx
                        - 2 * szerMarsz * sx
                        - farba_offs_za * sx
                        - szerStopniaPlus * sx;

                    recSpocz.Y = pt1.Y + krawStopPion * sx;
                    recSpocz.Width = szerStopniaPlus * sx
                        + farba_offs_prz * sx
                        + farba_offs_za * sx
                        + 2 * szerMarsz * sx
                        + 2 * szer_spocz * sx
                        + szerodst_spoczniki * sx;
                    recSpocz.Height = gruboscStopnicy * sx;

                    if (indexFragmPol == -1)
                        g.DrawRectangle(penStopnie, recSpocz.X, recSpocz.Y, recSpocz.Width, recSpocz.Height);

                    liStepsRectList.Add(recSpocz);

                    // The lower chain point for the landing sits at the low-X end of the landing
                    // tread.
                    pt1 = new PointF();

                    pt1.X = recSpocz.X;
                    pt1.Y = recSpocz.Y + gruboscStopnicy * sx + krawStopUkosnaH * sx;
                    liBodyPoints0.Add(pt1);
                }

                //to jest trudne
                if (isPodstopnica)
                {
                    // Riser rectangle: its far face lies nosek + riser thickness in from the
                    // tread's pt1.X end, and it fills the height between treads, wysStopnia minus
                    // tread thickness. It is also built for the last pre-landing step, from that
                    // step's undrawn tread rectangle.
                    rec.X += szerStopnia * sx + szerStopniaPlus * sx - nosek * sx - gruboscPodstopnicy * sx;
                    rec.Y += gruboscStopnicy * sx;
                    rec.Width = gruboscPodstopnicy * sx;
                    rec.Height = wysStopnia * sx - gruboscStopnicy * sx;

                    if (indexFragmPol == -1)
                        g.DrawRectangle(penStopnie, rec.X, rec.Y, rec.Width, rec.Height);

                    liSubStepsRectList.Add(rec);
                }
            }
            //koniec T4

            //T5
            List<PointF> liBodyPoints0_i2 = new List<PointF>();
            // These two lists are the second run's counterparts of liBodyPoints1 and
            // liBodyPoints0.
            List<PointF> liBodyPoints1_i2 = new List<PointF>();

            PointF ptSpocz0 = new PointF();
            // ptSpocz0 is the last pre-landing step point moved by the near extra width. ptSpocz1,
            // ptSpocz2 and ptSpocz3 then step towards smaller X by landing plus flight width, by
            // Dusza, and by flight plus landing width. All four share the corner's Y.
            ptSpocz0.X = ptStart.X - wystep_dol * sx - (iloscStopPrzed - 1) * szerStopnia * sx - farba_offs_prz * sx;
            ptSpocz0.Y = liVirtPts[0].Y;

            PointF ptSpocz1 = new PointF();
            ptSpocz1.X = ptSpocz0.X - szer_spocz * sx - szerMarsz * sx;
            ptSpocz1.Y = liVirtPts[0].Y;

            PointF ptSpocz2 = new PointF();
            ptSpocz2.X = ptSpocz1.X - szerodst_spoczniki * sx;
            ptSpocz2.Y = liVirtPts[0].Y;

            PointF ptSpocz3 = new PointF();
            ptSpocz3.X = ptSpocz2.X - szerMarsz * sx - szer_spocz * sx;
            ptSpocz3.Y = liVirtPts[0].Y;

            for (int ipz = 0; ipz < iloscStopZa; ipz++)
            {
                pt1 = new PointF();

                // The second run starts at ptSpocz3 moved by the far extra width, which puts its
                // first step point szerStopniaPlus*sx past the landing tread's low-X edge. Y
                // continues from yCords, so the landing counts as one rise.
                pt1.X = ptSpocz3.X - farba_offs_za * sx - ipz * szerStopnia * sx;
                pt1.Y = yCords - wysStopnia * sx;

                yCords = pt1.Y;
                liBodyPoints1_i2.Add(pt1);

                rec = new RectangleF(
                                        pt1.X - szerStopnia * sx - szerStopniaPlus * sx,
                                        pt1.Y + krawStopPion * sx,
                                        szerStopnia * sx + szerStopniaPlus * sx,
                                        gruboscStopnicy * sx
                                        );

                // Unlike the first loop, every tread here is drawn as a normal rectangle; there is
                // no special case for the last one.
                if (indexFragmPol == -1)
                    g.DrawRectangle(penStopnie, rec.X, rec.Y, rec.Width, rec.Height);

                liStepsRectList.Add(rec);
                pt1 = new PointF();

                pt1.X = rec.X;
                pt1.Y = rec.Y + gruboscStopnicy * sx + krawStopUkosnaH * sx;
                liBodyPoints0_i2.Add(pt1);

                if (isPodstopnica)
                {
                    rec.X += szerStopnia * sx + szerStopniaPlus * sx - nosek * sx - gruboscPodstopnicy * sx;
                    rec.Y += gruboscStopnicy * sx;
                    rec.Width = gruboscPodstopnicy * sx;
                    rec.Height = wysStopnia * sx - gruboscStopnicy * sx;

                    if (indexFragmPol == -1)
                        g.DrawRectangle(penStopnie, rec.X, rec.Y, rec.Width, rec.Height);

                    liSubStepsRectList.Add(rec);
                }
            }
            //koniec T5

            //praca z danymi
            List<PointF> liBodyPoints = new List<PointF>();
            // liBodyPoints holds all step points of both runs in layout order, closed by minPt. It
            // drives the upper dimension chain and the stored dimension data of fragment 7.
            foreach (PointF item in liBodyPoints1)
                liBodyPoints.Add(item);
            foreach (PointF item in liBodyPoints1_i2)
                liBodyPoints.Add(item);

            liBodyPoints.Add(minPt);

            List<PointF> liDerivativePts = new List<PointF>();

            foreach (PointF item in liBodyPoints0)
                liDerivativePts.Add(item);

            foreach (PointF item in liBodyPoints0_i2)
                liDerivativePts.Add(item);

            // If the last lower point falls past minPt in X (compared to one decimal), it is
            // replaced by a point at minPt.X with the Y of the point before it. Example: last X
            // 48.3 with minPt.X 50 becomes (50, previous Y). The list needs at least two points.
            if (Math.Round(liDerivativePts[liDerivativePts.Count - 1].X, 1) < Math.Round(minPt.X, 1))
            {
                pt1 = new PointF();
                pt1.X = minPt.X;
                pt1.Y = liDerivativePts[liDerivativePts.Count - 2].Y;

                liDerivativePts.RemoveAt(liDerivativePts.Count - 1);
                liDerivativePts.Add(pt1);
            }

            // hh selects the edge-construction variant; 3 selects the landing-based branch further
            // down.
            int hh = 3;

            // Both corners are stored on the instance for use by other members.
            this.minPt = minPt;
            this.maxPt = liVirtPts[0];

            // Corner points of the upper and lower stringer edges. They are filled by the branch
            // that runs, then clamped and passed to RepairPtsList.
            List<PointF> liPreRepairedPointsTop = new List<PointF>();
            List<PointF> liPreRepairedPointsBot = new List<PointF>();

            if (hh == 1)
            {
                List<PointF> liSourcePtsLw = new List<PointF>();

                // Each source point is a tread centre: X lies halfway between the tread's low-X
                // edge and the step point, and Y halfway between the tread's top face and its
                // underside.
                for (int lpt = 0; lpt < liBodyPoints.Count - 1; lpt++)
                {
                    pt1 = new PointF();
                    pt1.X = liDerivativePts[lpt].X + (liBodyPoints[lpt].X - liDerivativePts[lpt].X) / 2;
                    pt1.Y = liBodyPoints[lpt].Y + krawStopPion * sx + (liDerivativePts[lpt].Y - krawStopUkosnaH * sx - (liBodyPoints[lpt].Y + krawStopPion * sx)) / 2;

                    liSourcePtsLw.Add(pt1);
                }

                // hv1 is a tread centre in local unscaled units, and derivativeLine follows one
                // step's slope through the origin. Their distance, measured to the point ipt from
                // CreatePerpendLine, sets the first offset; the second offset takes the rest of
                // wysPoliczka.
                PointF hv1 = new PointF((szerStopnia + szerStopniaPlus) / 2, gruboscStopnicy / 2 + krawStopPion);

                c2dLine derivativeLine = new c2dLine(new PointF(0, 0), new PointF(-szerStopnia, wysStopnia));

                c2dLine derivativePoRotLine = new c2dLine();
                PointF ipt = new PointF();
                derivativeLine.CreatePerpendLine(hv1, ref derivativePoRotLine, ref ipt);

                float distancePrepDerivative1 = (float)(Math.Sqrt(Math.Pow(hv1.X - ipt.X, 2) + Math.Pow(hv1.Y - ipt.Y, 2)));

                float distancePrepDerivative2 = wysPoliczka - distancePrepDerivative1;

                List<c2dLine> linListDerivative1 = new List<c2dLine>();
                List<c2dLine> linListDerivative2 = new List<c2dLine>();

                c2dLine lineParallel1 = new c2dLine();
                c2dLine lineParallel2 = new c2dLine();

                c2dLine line3;

                line3 = new c2dLine(liVirtPts[0], new PointF(liVirtPts[0].X + 10, liVirtPts[0].Y));

                for (int ilp = 1; ilp < liSourcePtsLw.Count; ilp++)
                {
                    // Each pair of neighbouring tread centres gives a line offset to both sides.
                    // Where the candidates cross the horizontal through maxPt decides which of the
                    // two is kept in each list.
                    lineDerivative1 = new c2dLine(liSourcePtsLw[ilp], liSourcePtsLw[ilp - 1]);

                    lineDerivative1.CreateParallelLines(distancePrepDerivative1 * sx, ref lineParallel1, ref lineParallel2);

                    lineParallel1.IntersectInvinit(line3, ref ptOut, ref ptOut2);
                    lineDerivative1.IntersectInvinit(line3, ref ptOut2, ref ptOut);
                    if (ptOut.X >= ptOut2.X)
                        linListDerivative1.Add(lineParallel1);
                    else
                        linListDerivative1.Add(lineParallel2);

                    lineDerivative1 = new c2dLine(liSourcePtsLw[ilp], liSourcePtsLw[ilp - 1]);

                    lineDerivative1.CreateParallelLines(distancePrepDerivative2 * sx, ref lineParallel1, ref lineParallel2);

                    lineParallel1.IntersectInvinit(line3, ref ptOut, ref ptOut2);
                    lineDerivative1.IntersectInvinit(line3, ref ptOut2, ref ptOut);
                    if (ptOut.X <= ptOut2.X)
                        linListDerivative2.Add(lineParallel1);
                    else
                        linListDerivative2.Add(lineParallel2);
                }

                // Both chains are closed with axis lines through minPt and maxPt, so their end
                // corners land on the drawing box.
                line3 = new c2dLine(minPt, new PointF(minPt.X + 10, minPt.Y));//X axe

                linListDerivative1.Add(line3);

                line3 = new c2dLine(minPt, new PointF(minPt.X, minPt.Y + 10));//Y axe

                linListDerivative2.Add(line3);

                line3 = new c2dLine(liVirtPts[0], new PointF(liVirtPts[0].X, liVirtPts[0].Y + 10));//Y axe
                linListDerivative1.Insert(0, line3);

                line3 = new c2dLine(liVirtPts[0], new PointF(liVirtPts[0].X + 10, liVirtPts[0].Y));//X axe
                linListDerivative2.Insert(0, line3);

                float deviation = 1;

                float alfaDeg_L1 = 0;
                float alfaDeg_L2 = 0;

                float alfaDegError = 0;

                // Neighbouring lines are intersected. A corner is kept only when IntersectInvinit
                // reports a crossing and the two slopes differ by more than deviation degrees.
                for (int iLines = 1; iLines < linListDerivative1.Count; iLines++)
                    if (linListDerivative1[iLines].IntersectInvinit(linListDerivative1[iLines - 1], ref ptOut, ref ptOut2) != 0)
                    {
                        alfaDeg_L1 = 180 / (float)Math.PI * (float)Math.Atan(
                                                                                (linListDerivative1[iLines].EndPt.Y - linListDerivative1[iLines].StartPt.Y) /
                                                                                (linListDerivative1[iLines].EndPt.X - linListDerivative1[iLines].StartPt.X));

                        alfaDeg_L2 = 180 / (float)Math.PI * (float)Math.Atan(
                                                                                (linListDerivative1[iLines - 1].EndPt.Y - linListDerivative1[iLines - 1].StartPt.Y) /
                                                                                (linListDerivative1[iLines - 1].EndPt.X - linListDerivative1[iLines - 1].StartPt.X));

                        alfaDegError = alfaDeg_L1 > alfaDeg_L2 ? alfaDeg_L1 - alfaDeg_L2 : alfaDeg_L2 - alfaDeg_L1;

                        if (alfaDegError > deviation)
                            liPreRepairedPointsTop.Add(ptOut);
                    }

                for (int iLines = 1; iLines < linListDerivative2.Count; iLines++)
                    if (linListDerivative2[iLines].IntersectInvinit(linListDerivative2[iLines - 1], ref ptOut, ref ptOut2) != 0)
                    {
                        alfaDeg_L1 = 180 / (float)Math.PI * (float)Math.Atan(
                                                                                (linListDerivative2[iLines].EndPt.Y - linListDerivative2[iLines].StartPt.Y) /
                                                                                (linListDerivative2[iLines].EndPt.X - linListDerivative2[iLines].StartPt.X));

                        alfaDeg_L2 = 180 / (float)Math.PI * (float)Math.Atan(
                                                                                (linListDerivative2[iLines - 1].EndPt.Y - linListDerivative2[iLines - 1].StartPt.Y) /
                                                                                (linListDerivative2[iLines - 1].EndPt.X - linListDerivative2[iLines - 1].StartPt.X));

                        alfaDegError = alfaDeg_L1 > alfaDeg_L2 ? alfaDeg_L1 - alfaDeg_L2 : alfaDeg_L2 - alfaDeg_L1;

                        if (alfaDegError > deviation)
                            liPreRepairedPointsBot.Add(ptOut);
                    }
            }//if (hh == 1)

            if (hh == 3) //podesty
            {
                // Only the first and last step point of each run are used, so each run becomes one
                // straight line and the landing adds one more. A run with a single step adds only
                // one point.
                List<PointF> liSplinePoints = new List<PointF>();

                if (iloscStopPrzed > 0)
                    liSplinePoints.Add(liBodyPoints1[0]);

                if (iloscStopPrzed > 1)
                    liSplinePoints.Add(liBodyPoints1[liBodyPoints1.Count - 1]);

                if (iloscStopZa > 0)
                    liSplinePoints.Add(liBodyPoints1_i2[0]);

                if (iloscStopZa > 1)
                    liSplinePoints.Add(liBodyPoints1_i2[liBodyPoints1_i2.Count - 1]);

                List<PointF> liBodyPoints2 = new List<PointF>();
                List<c2dLine> liLine2 = new List<c2dLine>();
                List<c2dLine> liLineOfsAx = new List<c2dLine>();

                c2dLine line2 = new c2dLine();

                // Horizontal through the maxPt corner, the reference for choosing which side the
                // offset lies on.
                c2dLine line3 = new c2dLine(liVirtPts[0], new PointF(liVirtPts[0].X + 10, liVirtPts[0].Y));//X axe

                for (int i1 = 1; i1 < liSplinePoints.Count; i1++)
                {
                    // line2 joins neighbouring spline points, and liLine2 becomes the upper edge
                    // chain. Offsetting line2 by the stringer height wysPoliczka*sx gives the
                    // lower edge. Of the two parallels from CreateParallelLines, the one picked by
                    // comparing crossings with line3 is kept.
                    line2 = new c2dLine(liSplinePoints[i1], liSplinePoints[i1 - 1]);

                    liLine2.Add(line2);

                    line2.CreateParallelLines(wysPoliczka * sx, ref lineDerivative1, ref lineDerivative2);
                    lineDerivative1.IntersectInvinit(line3, ref ptOut, ref ptOut2);
                    line2.IntersectInvinit(line3, ref ptOut2, ref ptOut);
                    if (ptOut.X <= ptOut2.X)
                        liLineOfsAx.Add(lineDerivative1);
                    else
                        liLineOfsAx.Add(lineDerivative2);
                }

                // Closing lines: the upper chain starts with a vertical through maxPt and ends
                // with a horizontal through minPt. The lower chain starts with a horizontal
                // through maxPt and ends with a vertical through minPt, so each end corner lies on
                // the box.
                line3 = new c2dLine(minPt, new PointF(minPt.X + 10, minPt.Y));//X axe
                liLine2.Add(line3);

                line3 = new c2dLine(minPt, new PointF(minPt.X, minPt.Y + 10));//Y axe
                liLineOfsAx.Add(line3);

                line3 = new c2dLine(liVirtPts[0], new PointF(liVirtPts[0].X, liVirtPts[0].Y + 10));//Y axe
                liLine2.Insert(0, line3);
                line3 = new c2dLine(liVirtPts[0], new PointF(liVirtPts[0].X + 10, liVirtPts[0].Y));//X axe
                liLineOfsAx.Insert(0, line3);

                // Smallest angle, in degrees, between neighbouring lines for their crossing to
                // count as a corner.
                float deviation = 1;

                float alfaDeg_L1 = 0;
                float alfaDeg_L2 = 0;

                float alfaDegError = 0;

                for (int iLines = 1; iLines < liLine2.Count; iLines++)
                    if (liLine2[iLines].IntersectInvinit(liLine2[iLines - 1], ref ptOut, ref ptOut2) != 0)
                    {
                        alfaDeg_L1 = 180 / (float)Math.PI * (float)Math.Atan(
                                                                                (liLine2[iLines].EndPt.Y - liLine2[iLines].StartPt.Y) /
                                                                                (liLine2[iLines].EndPt.X - liLine2[iLines].StartPt.X));

                        alfaDeg_L2 = 180 / (float)Math.PI * (float)Math.Atan(
                                                                                (liLine2[iLines - 1].EndPt.Y - liLine2[iLines - 1].StartPt.Y) /
                                                                                (liLine2[iLines - 1].EndPt.X - liLine2[iLines - 1].StartPt.X));

                        alfaDegError = alfaDeg_L1 > alfaDeg_L2 ? alfaDeg_L1 - alfaDeg_L2 : alfaDeg_L2 - alfaDeg_L1;

                        if (alfaDegError > deviation)
                            liPreRepairedPointsTop.Add(ptOut);
                    }

                // The same corner search on the offset chain gives the lower edge.
                for (int iLines = 1; iLines < liLineOfsAx.Count; iLines++)
                    if (liLineOfsAx[iLines].IntersectInvinit(liLineOfsAx[iLines - 1], ref ptOut, ref ptOut2) != 0)
                    {
                        alfaDeg_L1 = 180 / (float)Math.PI * (float)Math.Atan(
                                                                                (liLineOfsAx[iLines].EndPt.Y - liLineOfsAx[iLines].StartPt.Y) /
                                                                                (liLineOfsAx[iLines].EndPt.X - liLineOfsAx[iLines].StartPt.X));

                        alfaDeg_L2 = 180 / (float)Math.PI * (float)Math.Atan(
                                                                                (liLineOfsAx[iLines - 1].EndPt.Y - liLineOfsAx[iLines - 1].StartPt.Y) /
                                                                                (liLineOfsAx[iLines - 1].EndPt.X - liLineOfsAx[iLines - 1].StartPt.X));

                        alfaDegError = alfaDeg_L1 > alfaDeg_L2 ? alfaDeg_L1 - alfaDeg_L2 : alfaDeg_L2 - alfaDeg_L1;

                        if (alfaDegError > deviation)
                            liPreRepairedPointsBot.Add(ptOut);
                    }
            }

            // If the lower edge's last corner has a smaller Y than minPt, it is moved onto minPt's
            // Y and keeps its X. This and the next check assume the lower chain produced at least
            // one corner.
            if (liPreRepairedPointsBot[liPreRepairedPointsBot.Count - 1].Y < minPt.Y)
            {
                pt1 = new PointF();
                pt1.X = liPreRepairedPointsBot[liPreRepairedPointsBot.Count - 1].X;
                pt1.Y = minPt.Y;
                liPreRepairedPointsBot[liPreRepairedPointsBot.Count - 1] = pt1;
            }

            // A first lower corner beyond maxPt.X is pulled back to maxPt.X and keeps its Y.
            if (liPreRepairedPointsBot[0].X > liVirtPts[0].X)
            {
                pt1 = new PointF();
                pt1.X = liVirtPts[0].X;
                pt1.Y = liPreRepairedPointsBot[0].Y;
                liPreRepairedPointsBot[0] = pt1;
            }

            // Both edges go through RepairPtsList after clamping; the fragment code and the
            // drawing code below read the lists afterwards.
            RepairPtsList(liPreRepairedPointsTop);
            RepairPtsList(liPreRepairedPointsBot);

            if (indexFragmPol != -1)
            {
                // The two vertical cuts: axLeft is ptSpocz0 minus a flight width and axRight is
                // ptSpocz2 minus a flight width. They lie landing width + flight width + Dusza
                // apart (scaled) and split the stringer into the parts before, across and after
                // the landing.
                float axLeft = ptSpocz0.X - szerMarsz * sx;
                float axRight = ptSpocz2.X - szerMarsz * sx;

                PointF ptL = new PointF(axLeft, liVirtPts[0].Y);
                PointF ptR = new PointF(axRight, liVirtPts[0].Y);

                // For fragment values below 6 (7 is excluded either way), each edge gets one extra
                // point on each cut. The first segment that passes the cut towards smaller X is
                // intersected with a vertical through the cut, and the crossing is inserted
                // between that segment's ends, so the filters below can end each piece on the cut.
                if (indexFragmPol < 6 && indexFragmPol != 7)
                {
                    int indexToNormShL = -1;
                    for (int f1 = 1; f1 < liPreRepairedPointsTop.Count; f1++)
                        if (liPreRepairedPointsTop[f1].X < ptL.X)
                        {
                            lineDerivative1 = new c2dLine(liPreRepairedPointsTop[f1], liPreRepairedPointsTop[f1 - 1]);
                            lineDerivative2 = new c2dLine(ptL, new PointF(ptL.X, ptL.Y + 10));

                            lineDerivative1.IntersectInvinit(lineDerivative2, ref ptOut, ref ptOut2);

                            indexToNormShL = f1;
                            break;
                        }

                    if (indexToNormShL != -1)
                        liPreRepairedPointsTop.Insert(indexToNormShL, ptOut);

                    indexToNormShL = -1;
                    for (int f1 = 1; f1 < liPreRepairedPointsTop.Count; f1++)
                        if (liPreRepairedPointsTop[f1].X < ptR.X)
                        {
                            lineDerivative1 = new c2dLine(liPreRepairedPointsTop[f1], liPreRepairedPointsTop[f1 - 1]);
                            lineDerivative2 = new c2dLine(ptR, new PointF(ptR.X, ptR.Y + 10));

                            lineDerivative1.IntersectInvinit(lineDerivative2, ref ptOut, ref ptOut2);

                            indexToNormShL = f1;
                            break;
                        }

                    if (indexToNormShL != -1)
                        liPreRepairedPointsTop.Insert(indexToNormShL, ptOut);

                    /////////////////////
                    indexToNormShL = -1;
                    for (int f1 = 1; f1 < liPreRepairedPointsBot.Count; f1++)
                        if (liPreRepairedPointsBot[f1].X < ptL.X)
                        {
                            lineDerivative1 = new c2dLine(liPreRepairedPointsBot[f1], liPreRepairedPointsBot[f1 - 1]);
                            lineDerivative2 = new c2dLine(ptL, new PointF(ptL.X, ptL.Y + 10));

                            lineDerivative1.IntersectInvinit(lineDerivative2, ref ptOut, ref ptOut2);

                            indexToNormShL = f1;
                            break;
                        }

                    // The Y of a lower-edge cut point is capped at maxPt's Y; the point is
                    // inserted only if a crossing segment was found.
                    ptOut.Y = ptOut.Y > liVirtPts[0].Y ? liVirtPts[0].Y : ptOut.Y;

                    if (indexToNormShL != -1)
                        liPreRepairedPointsBot.Insert(indexToNormShL, ptOut);

                    /////////////////
                    indexToNormShL = -1;
                    for (int f1 = 1; f1 < liPreRepairedPointsBot.Count; f1++)
                        if (liPreRepairedPointsBot[f1].X < ptR.X)
                        {
                            lineDerivative1 = new c2dLine(liPreRepairedPointsBot[f1], liPreRepairedPointsBot[f1 - 1]);
                            lineDerivative2 = new c2dLine(ptR, new PointF(ptR.X, ptR.Y + 10));

                            lineDerivative1.IntersectInvinit(lineDerivative2, ref ptOut, ref ptOut2);

                            indexToNormShL = f1;
                            break;
                        }

                    ptOut.Y = ptOut.Y > liVirtPts[0].Y ? liVirtPts[0].Y : ptOut.Y;

                    if (indexToNormShL != -1)
                        liPreRepairedPointsBot.Insert(indexToNormShL, ptOut);
                }

                // Fragment selector: 7 copies the whole geometry, cut points and dimension chains
                // included. 3 keeps what lies at X >= ptL.X (first run), 4 the band between the
                // cuts (landing), and 5 what lies at X <= ptR.X (second run).
                switch (indexFragmPol)
                {
                    case 7:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF item in liPreRepairedPointsTop)
                                liPolKrawGorna.Add(item);

                            liPolKrawDolna.Clear();
                            foreach (PointF item in liPreRepairedPointsBot)
                                liPolKrawDolna.Add(item);

                            liPolStopnie.Clear();
                            foreach (RectangleF item in liStepsRectList)
                                liPolStopnie.Add(item);

                            liPolPodstopnie.Clear();
                            foreach (RectangleF item in liSubStepsRectList)
                                liPolPodstopnie.Add(item);

                            liPol_KrawPionowa.Clear();
                            liPol_KrawPionowa.Add(ptL);
                            liPol_KrawPionowa.Add(ptR);

                            liPol_DimPtsGorne.Clear();
                            foreach (PointF item in liBodyPoints)
                                liPol_DimPtsGorne.Add(item);

                            liPol_DimPtsDolne.Clear();
                            foreach (PointF item in liDerivativePts)
                                liPol_DimPtsDolne.Add(item);
                        }
                        break;
                    case 3:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF item in liPreRepairedPointsTop)
                                if (item.X >= ptL.X)
                                    liPolKrawGorna.Add(item);

                            liPolKrawDolna.Clear();
                            foreach (PointF item in liPreRepairedPointsBot)
                                if (item.X >= ptL.X)
                                    liPolKrawDolna.Add(item);

                            liPolStopnie.Clear();
                            // A tread is kept when any part reaches past the cut: X + Width
                            // greater than ptL.X is enough.
                            foreach (RectangleF item in liStepsRectList)
                                if (item.X >= ptL.X || item.X + item.Width > ptL.X)
                                    liPolStopnie.Add(item);

                            liPolPodstopnie.Clear();
                            foreach (RectangleF item in liSubStepsRectList)
                                if (item.X >= ptL.X || item.X + item.Width > ptL.X)
                                    liPolPodstopnie.Add(item);
                        }
                        break;

                    case 4:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF item in liPreRepairedPointsTop)
                                if (item.X >= ptR.X && item.X <= ptL.X)
                                    liPolKrawGorna.Add(item);

                            //pkt do lewej krawedzi podestu
                            ptStart = liPolKrawGorna[0];

                            // An extra point, one stringer thickness further in +X at the same Y,
                            // goes in front of each edge piece; sx is 1 here, so the thickness is
                            // in matching units. The piece needs at least one point in the band,
                            // since element 0 is read.
                            pt1 = new PointF(ptStart.X + gruboscPoliczka, ptStart.Y);

                            liPolKrawGorna.Insert(0, pt1);

                            liPolKrawDolna.Clear();
                            foreach (PointF item in liPreRepairedPointsBot)
                                if (item.X >= ptR.X && item.X <= ptL.X)
                                    liPolKrawDolna.Add(item);

                            //pkt do lewej krawedzi podestu
                            ptStart = liPolKrawDolna[0];

                            pt1 = new PointF(ptStart.X + gruboscPoliczka, ptStart.Y);

                            liPolKrawDolna.Insert(0, pt1);

                            liPolStopnie.Clear();
                            // A rectangle is kept when its low-X edge or its high-X edge falls
                            // inside the band.
                            foreach (RectangleF item in liStepsRectList)
                                if ((item.X >= ptR.X && item.X < ptL.X) || (item.X + item.Width > ptR.X && item.X + item.Width <= ptL.X))
                                    liPolStopnie.Add(item);

                            liPolPodstopnie.Clear();
                            foreach (RectangleF item in liSubStepsRectList)
                                if ((item.X >= ptR.X && item.X < ptL.X) || (item.X + item.Width > ptR.X && item.X + item.Width <= ptL.X))
                                    liPolPodstopnie.Add(item);
                        }
                        break;

                    case 5:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF item in liPreRepairedPointsTop)
                                if (item.X <= ptR.X)
                                    liPolKrawGorna.Add(item);

                            // As in fragment 4, a point one stringer thickness further in +X is
                            // put in front of each edge piece of the second run.
                            ptStart = liPolKrawGorna[0]; //pkt do lewej krawedzi podestu

                            pt1 = new PointF(ptStart.X + gruboscPoliczka, ptStart.Y);

                            liPolKrawGorna.Insert(0, pt1);

                            liPolKrawDolna.Clear();
                            foreach (PointF item in liPreRepairedPointsBot)
                                if (item.X <= ptR.X)
                                    liPolKrawDolna.Add(item);

                            ptStart = liPolKrawDolna[0]; //pkt do lewej krawedzi podestu

                            pt1 = new PointF(ptStart.X + gruboscPoliczka, ptStart.Y);

                            liPolKrawDolna.Insert(0, pt1);

                            liPolStopnie.Clear();
                            // A rectangle is kept when its low-X edge lies before the right cut.
                            foreach (RectangleF item in liStepsRectList)
                                if (item.X < ptR.X || item.X + item.Width <= ptR.X)
                                    liPolStopnie.Add(item);

                            liPolPodstopnie.Clear();
                            foreach (RectangleF item in liSubStepsRectList)
                                if (item.X < ptR.X || item.X + item.Width <= ptR.X)
                                    liPolPodstopnie.Add(item);
                        }
                        break;

                    default:
                        break;
                }

                // Removes consecutive equal points, which the cut insertion and the prepended
                // points can create. Indices are removed from the end so earlier ones stay valid:
                // [A, A, B, B, B] marks 1, 3 and 4 and leaves [A, B].
                List<int> liDuplicatedItem = new List<int>();
                for (int f1 = 1; f1 < liPolKrawGorna.Count; f1++)
                    if (liPolKrawGorna[f1].Equals(liPolKrawGorna[f1 - 1]))
                        liDuplicatedItem.Add(f1);

                for (int index = liDuplicatedItem.Count - 1; index >= 0; index--)
                    liPolKrawGorna.RemoveAt(liDuplicatedItem[index]);

                liDuplicatedItem = new List<int>();
                for (int f1 = 1; f1 < liPolKrawDolna.Count; f1++)
                    if (liPolKrawDolna[f1].Equals(liPolKrawDolna[f1 - 1]))
                        liDuplicatedItem.Add(f1);

                for (int index = liDuplicatedItem.Count - 1; index >= 0; index--)
                    liPolKrawDolna.RemoveAt(liDuplicatedItem[index]);

                PointF ptItemToOfs = PointF.Empty;
                RectangleF recItemToOfs = RectangleF.Empty;

                // Origin for the stored geometry: minPt for fragments 5 and 7, otherwise the last
                // upper-edge point of the piece.
                if (indexFragmPol == 5 || indexFragmPol == 7)
                    ptItemToOfs = new PointF(minPt.X, minPt.Y);
                else
                    ptItemToOfs = new PointF(
                                                                        liPolKrawGorna[liPolKrawGorna.Count - 1].X,
                                                                        liPolKrawGorna[liPolKrawGorna.Count - 1].Y
                                                                        );

                // Every stored list is shifted to that origin and divided by sx; sx is 1 in
                // fragment mode, so only the shift changes values, leaving model units relative to
                // the piece.
                for (int i1 = 0; i1 < liPolKrawGorna.Count; i1++)
                {
                    pt1 = new PointF();
                    pt1.X = liPolKrawGorna[i1].X - ptItemToOfs.X;
                    pt1.X /= sx;
                    pt1.Y = liPolKrawGorna[i1].Y - ptItemToOfs.Y;
                    pt1.Y /= sx;
                    liPolKrawGorna[i1] = pt1;
                }

                for (int i1 = 0; i1 < liPolKrawDolna.Count; i1++)
                {
                    pt1 = new PointF();
                    pt1.X = liPolKrawDolna[i1].X - ptItemToOfs.X;
                    pt1.X /= sx;
                    pt1.Y = liPolKrawDolna[i1].Y - ptItemToOfs.Y;
                    pt1.Y /= sx;
                    liPolKrawDolna[i1] = pt1;
                }

                for (int i1 = 0; i1 < liPolStopnie.Count; i1++)
                {
                    recItemToOfs = new RectangleF();
                    recItemToOfs.X = liPolStopnie[i1].X - ptItemToOfs.X;
                    recItemToOfs.X /= sx;
                    recItemToOfs.Y = liPolStopnie[i1].Y - ptItemToOfs.Y;
                    recItemToOfs.Y /= sx;
                    recItemToOfs.Width = liPolStopnie[i1].Width / sx;
                    recItemToOfs.Height = liPolStopnie[i1].Height / sx;
                    liPolStopnie[i1] = recItemToOfs;
                }

                for (int i1 = 0; i1 < liPolPodstopnie.Count; i1++)
                {
                    recItemToOfs = new RectangleF();
                    recItemToOfs.X = liPolPodstopnie[i1].X - ptItemToOfs.X;
                    recItemToOfs.X /= sx;
                    recItemToOfs.Y = liPolPodstopnie[i1].Y - ptItemToOfs.Y;
                    recItemToOfs.Y /= sx;
                    recItemToOfs.Width = liPolPodstopnie[i1].Width / sx;
                    recItemToOfs.Height = liPolPodstopnie[i1].Height / sx;
                    liPolPodstopnie[i1] = recItemToOfs;
                }

                for (int i1 = 0; i1 < liPol_KrawPionowa.Count; i1++)
                {
                    pt1 = new PointF();
                    pt1.X = liPol_KrawPionowa[i1].X - ptItemToOfs.X;
                    pt1.X /= sx;
                    pt1.Y = liPol_KrawPionowa[i1].Y - ptItemToOfs.Y;
                    pt1.Y /= sx;
                    liPol_KrawPionowa[i1] = pt1;
                }

                for (int i1 = 0; i1 < liPol_DimPtsGorne.Count; i1++)
                {
                    pt1 = new PointF();
                    pt1.X = liPol_DimPtsGorne[i1].X - ptItemToOfs.X;
                    pt1.X /= sx;
                    pt1.Y = liPol_DimPtsGorne[i1].Y - ptItemToOfs.Y;
                    pt1.Y /= sx;
                    liPol_DimPtsGorne[i1] = pt1;
                }

                for (int i1 = 0; i1 < liPol_DimPtsDolne.Count; i1++)
                {
                    pt1 = new PointF();
                    pt1.X = liPol_DimPtsDolne[i1].X - ptItemToOfs.X;
                    pt1.X /= sx;
                    pt1.Y = liPol_DimPtsDolne[i1].Y - ptItemToOfs.Y;
                    pt1.Y /= sx;
                    liPol_DimPtsDolne[i1] = pt1;
                }
            }

            // Full mode only: dimensions, edge outlines and landing markers are drawn onto g.
            if (indexFragmPol == -1)
            {
                //daj skalowanie
                rec = new RectangleF(
                                        minPt.X,
                                        minPt.Y,
                                        szer_faktsysowana * sx,
                                        wys_faktycznie * sx
                                        );
                ////////////////////////
                //prostokat ramki
                UstawUkladWspolrz(c, g);
                // The transform is rebuilt exactly as at the start, mirror included, before the
                // dimensions and outlines are drawn.
                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform((float)(bh), 0);
                    g.ScaleTransform(-1f, 1f);
                }

                // Dimension helper bound to g and to the inverted direction; its scale is sx, so
                // the labels show model lengths.
                lineWym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                lineWym.IloscMiejscPoPrzecinku = 2;
                lineWym.s = sx;
                lineWym.PominPionowe = false;
                lineWym.PominPoziome = false;

                // Per-step dimensions use one decimal, which overrides the value set just above.
                lineWym.IloscMiejscPoPrzecinku = 1;

                // One dimension per segment of the upper step chain, placed from the segment's
                // bounding box on the upper drawing edge.
                for (int i1 = 1; i1 < liBodyPoints.Count; i1++)
                {
                    rec = new RectangleF(
                            liBodyPoints[i1].X,
                            liBodyPoints[i1].Y,
                            Math.Abs(liBodyPoints[i1 - 1].X - liBodyPoints[i1].X),
                            Math.Abs(liBodyPoints[i1 - 1].Y - liBodyPoints[i1].Y)
                        );

                    lineWym.RysujWgBBox2(liBodyPoints[i1], liBodyPoints[i1 - 1], sx, rec,
                        cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                // The same for the lower chain, placed on the lower drawing edge.
                for (int i1 = 1; i1 < liDerivativePts.Count; i1++)
                {
                    rec = new RectangleF(
                            liDerivativePts[i1].X,
                            liDerivativePts[i1].Y,
                            Math.Abs(liDerivativePts[i1 - 1].X - liDerivativePts[i1].X),
                            Math.Abs(liDerivativePts[i1 - 1].Y - liDerivativePts[i1].Y)
                        );

                    lineWym.RysujWgBBox2(liDerivativePts[i1], liDerivativePts[i1 - 1], sx, rec,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                rec = new RectangleF(
                                        minPt.X,
                                        minPt.Y,
                                        szer_faktsysowana * sx,
                                        wys_faktycznie * sx
                                        );

                // Overall dimensions use two decimals.
                lineWym.IloscMiejscPoPrzecinku = 2;

                // Three dimensions along the lower edge: from the last lower point to the right
                // cut, across the landing between the cuts, and from the left cut to the maxPt
                // corner.
                lineWym.RysujWgBBox2(liDerivativePts[liDerivativePts.Count - 1],
                                            new PointF(ptSpocz2.X - szerMarsz * sx, ptSpocz2.Y),
                                            sx, rec, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                lineWym.RysujWgBBox2(new PointF(ptSpocz2.X - szerMarsz * sx, ptSpocz2.Y),
                                            new PointF(ptSpocz0.X - szerMarsz * sx, ptSpocz0.Y),
                                            sx, rec, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                lineWym.RysujWgBBox2(new PointF(ptSpocz0.X - szerMarsz * sx, ptSpocz0.Y),
                                            liVirtPts[0],
                                            sx, rec, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                // The full length, from the last lower point to maxPt, passes 1 as the last
                // argument where the three partial dimensions pass 0; the height from maxPt to
                // minPt goes on the left edge.
                lineWym.RysujWgBBox2(liDerivativePts[liDerivativePts.Count - 1],
                                            liVirtPts[0],
                                            sx, rec, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                lineWym.RysujWgBBox2(liVirtPts[0],
                                            minPt,
                                            sx, rec, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                /////////////////////////

                if (TrybRysKrawPoliczkow == GarbeLor.enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    // In curved mode each edge is drawn as a cardinal spline through its corners
                    // with its own tension; a spline needs at least two points.
                    if (liPreRepairedPointsTop.Count > 1)
                        g.DrawCurve(penStopnie, liPreRepairedPointsTop.ToArray(), CurveTension_KrawGornaPol);

                    if (liPreRepairedPointsBot.Count > 1)
                        g.DrawCurve(penStopnie, liPreRepairedPointsBot.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                    // Otherwise the corners are joined by straight segments.
                    for (int i1 = 0; i1 < liPreRepairedPointsTop.Count - 1; i1++)
                        g.DrawLine(penStopnie, liPreRepairedPointsTop[i1], liPreRepairedPointsTop[i1 + 1]);

                    for (int i2 = 0; i2 < liPreRepairedPointsBot.Count - 1; i2++)
                        g.DrawLine(penStopnie, liPreRepairedPointsBot[i2], liPreRepairedPointsBot[i2 + 1]);
                }

                // Closing sides: both edges are joined to the maxPt corner at their first point
                // and to minPt at their last point.
                g.DrawLine(penStopnie, liVirtPts[0], liPreRepairedPointsBot[0]);
                g.DrawLine(penStopnie, liVirtPts[0], liPreRepairedPointsTop[0]);

                g.DrawLine(penStopnie, minPt, liPreRepairedPointsTop[liPreRepairedPointsTop.Count - 1]);
                g.DrawLine(penStopnie, minPt, liPreRepairedPointsBot[liPreRepairedPointsBot.Count - 1]);

                //podesty
                Pen mPen = new Pen(Podglad.KolorUzytk.Stopnie);
                // Dash and gap of 4 pen widths each, for the landing markers.
                mPen.DashPattern = new float[] { 4, 4 };

                // Dashed verticals at the two cut positions, spanning from maxPt's Y to minPt's Y.
                g.DrawLine(mPen, new PointF(ptSpocz0.X - szerMarsz * sx, liVirtPts[0].Y), new PointF(ptSpocz0.X - szerMarsz * sx, minPt.Y));

                g.DrawLine(mPen, new PointF(ptSpocz2.X - szerMarsz * sx, liVirtPts[0].Y), new PointF(ptSpocz2.X - szerMarsz * sx, minPt.Y));
            }

            // Restores the direction saved at the start; rVal goes back to the caller as received
            // from GetDrawingSize_RozwZewnPoliczka_Spocz.
            this.m_KierunekBiegu = kierBieg;

            return rVal;
        }
    }
}
