/*
 * Draws the unfolded outer stringer of a stair with a winder, or records its geometry when a
 * fragment is requested. It uses the first winder, flight and stringer entries, and fits the
 * drawing into the client rectangle. It lays out tread and riser rectangles for the straight steps
 * before the winder, the winder steps and the straight steps after it, then builds the stringer's
 * upper and lower edges from lines offset parallel to the tread corners. The run direction field
 * is swapped on entry and restored before each return, and g is mirrored for one direction. With
 * indexFragmPol equal to -1 it draws winder treads, edges, dimension chains and a dashed split
 * line; otherwise it forces scale 1, splits the geometry at the winder midpoint and fills the
 * liPol member lists. In every mode it writes the preview scale and insertion point into Podglad,
 * and unless it returns early it also sets minPt and maxPt.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using System.Windows.Forms;
using RaldeRio.Cad2d;
using GarbeLor;

#endregion

namespace SP_Data
{
    public partial class Schody_L : Schody2D, ISerializable
    {
        /// <summary>
        /// indexFragmPol picks the mode: -1 draws to g, 2 and 3 keep the part on one side of the
        /// split line, and 5 keeps everything. For any value other than -1 this method draws
        /// nothing, though the transform and clip on g are still set. The returned array is the one
        /// from GetDrawingSize_RozwZewnPoliczka_Zab.
        /// </summary>
        protected SizeF[] RysujRozwZewnPoliczka_Zab(Rectangle c, Graphics g,
                                                    int indexFragmPol)
        {
            var size = new SizeF[2];
            // Both usable extents keep a 2-pixel margin; on screen the preview toolbar height is
            // also taken off the height, while print mode uses the full height.
            var cw = c.Width - 2;
            var ch = TrybRysowania == enTrybRysowania.Print
                         ? c.Height - 2
                         : c.Height - PreviewFormToolbarHeight - 2;
            UstawUkladWspolrz(c, g);
            // kierunekBiegu keeps the caller's direction so it can be written back into
            // m_KierunekBiegu on both exit paths.
            var kierunekBiegu = KierunekBiegu;
            // The run direction is swapped for the whole method and put back from kierunekBiegu
            // before each return. Everything below that reads KierunekBiegu sees the
            // swapped value, including the mirror test and the dimension helper.
            m_KierunekBiegu =
                KierunekBiegu == enKierunekBiegu.Lewoskretne
                    ? enKierunekBiegu.Prawoskretne
                    : enKierunekBiegu.Lewoskretne;
            // Tested after the swap, so the mirror applies when the stored direction was
            // Prawoskretne. Translating by cw and then scaling X by -1 maps x to cw - x; with cw =
            // 800 a point at x = 100 lands at 700.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(cw, 0);
                g.ScaleTransform(-1, 1);
            }

            // Both indices stay 0, so only the first winder, the first stringer entry and Biegi[0]
            // feed the drawing.
            var indBiegu = 0;
            var indZab = 0;

            var liczbaStopniPrzed =
                Zabiegi[indZab].LiczbaStopniPrzed;
            var liczbaStopniZabiegowych =
                Zabiegi[indZab].LiczbaStopniZabiegowych;
            var liczbaStopniZa =
                Zabiegi[indZab].LiczbaStopniZa;
            var liczbaSpoczynkow =
                Biegi[0].Wysokosc;
            var wysStopnia =
                Biegi[0].Stopien.Wysokosc;
            var szerStopnia =
                Biegi[0].Stopien.Szerokosc;
            var szerPlustStopnia =
                Biegi[0].Stopien.SzerokoscPlus;
            var wystepDolny =
                Policzki.PoliczkiCollection[indBiegu].WystepDolny;
            var info_Podstawa =
                Policzki.PoliczkiCollection[indBiegu].Info_Podstawa;
            var odstepPionStopKrawGorna =
                Policzki.PoliczkiCollection[indBiegu].
                    OdstepPionStopKrawGorna;
            var wysokoscPion =
                Policzki.PoliczkiCollection[indBiegu].WysokoscPion;
            var wysPoliczka =
                Policzki.PoliczkiCollection[indBiegu].Wysokosc;
            var minWysStykuStropowego =
                Policzki.PoliczkiCollection[indBiegu].MinWysStykuStropowego;
            var gruboscStopnicy =
                Biegi[0].Stopien.GruboscStopnicy;
            var nosek =
                Biegi[0].Stopien.Nosek;
            var gruboscPodstopnicy =
                Biegi[0].Stopien.GruboscPodstopnicy;
            var grubPoliczka =
                Policzki.PoliczkiCollection[indBiegu].Grubosc;
            var info_OdstepUkosnyStopKrawDolna =
                Policzki.PoliczkiCollection[indBiegu].
                    Info_OdstUkosnyStopKrawDolna;
            var katNachylPoliczka =
                Policzki.PoliczkiCollection[indBiegu].Info_KatPoliczka;

            var odstepDolnegoKatOdDolnejStopniczki =
                wysPoliczka *
                Convert.ToSingle(Math.Sin((90 - katNachylPoliczka) *
                                          Math.PI / 180.0));

            var info_OdstepDoPktuZbZak =
                Zabiegi[indZab].InfoOdstepDoPunktuZbiegu;

            var szerokoscBiegu =
                Biegi[0].Szerokosc;

            var s1 = new c2dLine();
            var s2 = new c2dLine();
            var penStopnie =
                new Pen(Podglad.KolorUzytk.Stopnie);

            var prost = new RectangleF();

            cLiniaWymiarowa wymiarLiniami;

            RectangleF r1;
            RectangleF r2;

            r1 = new RectangleF();
            r2 = new RectangleF();

            var pisacPodstopnice =
                Biegi[0].Stopien.IsPodstopnica;
            float wspY_OstPrzedWysp = 0;

            // 90 - (90 - angle) reduces to the stringer angle, so deltaY is the vertical offset
            // times the cosine of that angle. That equals the perpendicular gap between two
            // parallel lines at that angle that lie that far apart vertically. Example: offset 30
            // at 40 degrees gives 30 * 0.766, about 23. It is scaled by s below and used to offset
            // the tread-corner lines into the upper edge.
            float deltaY = Convert.ToSingle(
                odstepPionStopKrawGorna *
                Math.Cos((90 - (90 - katNachylPoliczka)) * Math.PI / 180));

            var deltaYStopCalk = info_OdstepUkosnyStopKrawDolna;
            //--
            var listaPrzedWysp = new List<RectangleF>();
            var listaPodstopniczkiPrzedWysp = new List<RectangleF>();
            //--
            size = GetDrawingSize_RozwZewnPoliczka_Zab(indZab);
            float s;
            var width = size[0].Width; // Width
            var height = size[0].Height; // Height
            var pictWidth = (int)size[1].Width; // pict.Width;
            var pictHeight = (int)size[1].Height; // pict.Height;
            // Each axis gives the scale that fits the model into the space left after the pixel
            // extent, and the smaller one wins so that both fit. Example: cw 800, pixel width 100
            // and model width 3500 give 0.2; ch 600, pixel height 100 and model height 2000 give
            // 0.25. So s = 0.2, and a zoom of 1.5 makes it 0.3 before the MIN_S and MAX_S clamp.
            var sx1 = (cw - pictWidth) / width;
            var sy1 = (ch - pictHeight) / height;
            s = sx1 < sy1 ? sx1 : sy1;
            s *= (float)ZoomFactor;
            s = s < MIN_S ? MIN_S : s;
            s = s > MAX_S ? MAX_S : s;
            // When printing in the scale mode of the selected print settings, WspSkalowania
            // replaces the fitted, zoomed and clamped value outright, so it is not clamped.
            if (TrybRysowania == enTrybRysowania.Print
                && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali ==
                enTrybSkaliWydruku.Skala)
                s = WspSkalowania;

            // The preview scale is published before the fragment override, so Podglad keeps the
            // fitted scale even when this call then works at 1.0.
            Podglad.WspSkaliPodgladu = s;
            //for fragmentów rysunku wymuszamy s = 1.0f
            if (indexFragmPol != -1)
                s = 1.0f;

            // skoro zmienilo sie s, trzeba znowu wyliczyc ptBlockInsertionPoint
            var ptBlockInsertionPoint = new PointF((cw - width * s) / 2,
                                                      (ch - height * s) / 2);
            // Copied field by field into Podglad. With s = 0.2, a model of 3500 x 2000 and an 800
            // x 600 area, the block starts at (50, 100), which centres it.
            Podglad.ptBlockInsertionPoint.X = ptBlockInsertionPoint.X;
            Podglad.ptBlockInsertionPoint.Y = ptBlockInsertionPoint.Y;

            // Bails out when the model width is at most the stringer thickness plus 5 (with
            // positive s the s factors cancel), after restoring the direction. Nothing after this
            // runs, so the clip, minPt, maxPt and the liPol lists keep their previous state.
            if (width * s <= grubPoliczka * s + 5 * s)
            {
                m_KierunekBiegu = kierunekBiegu;
                return size;
            }
            //--

            var rect = new RectangleF();
            // The clip is the scaled block grown by one pixel on every side, so lines drawn along
            // the block edges stay inside it.
            rect.X = ptBlockInsertionPoint.X - 1;
            rect.Y = ptBlockInsertionPoint.Y - 1;
            rect.Width = width * s + 2;
            rect.Height = height * s + 2;
            g.SetClip(rect);

            var pt = new PointF();
            var ptPrzec = new PointF();
            var ptMax = new PointF();
            ptMax = new PointF(ptBlockInsertionPoint.X + width * s,
                               ptBlockInsertionPoint.Y + height * s);
            var legPts = new List<PointF>();
            // legPts[0] is the block corner diagonally opposite the insertion point. Every step
            // position is measured from it towards smaller X, and towards smaller Y by one scaled
            // rise per step.
            legPts.Insert(0, ptMax);

            var ptStopLeft = new PointF();
            var ptPodstopLeft = new PointF();

            var ptsStopienLewyTop = new List<PointF>();
            var ptsStopienLewyBottom = new List<PointF>();
            var ptsStopienPrawyTop = new List<PointF>();
            var ptsStopienPrawyBottom = new List<PointF>();

            // wspY_OstPrzedWysp carries the current tread height through all three step loops, so
            // each tread sits one scaled rise past the previous one whichever section it belongs
            // to.
            wspY_OstPrzedWysp = legPts[0].Y;
            //-- stopnie przed wyspoczynkiem
            for (int i = 0; i < liczbaStopniPrzed; i++)
            {
                // The tread's right end moves left by one going per index, after the bottom
                // overhang. Example: wystepDolny 50, szerStopnia 250 and s 0.2 give offsets of 10,
                // 60 and 110 pixels left of the corner for i = 0, 1 and 2. The Lewy and Prawy
                // lists receive the same points.
                ptStopLeft.X = legPts[0].X - wystepDolny * s -
                               i * szerStopnia * s;
                ptStopLeft.Y = wspY_OstPrzedWysp - wysStopnia*s;
                wspY_OstPrzedWysp = ptStopLeft.Y;
                ptsStopienLewyTop.Add(ptStopLeft);
                ptsStopienPrawyTop.Add(ptStopLeft);

                // The tread's left end lies one going plus szerPlustStopnia further left, so each
                // tread reaches szerPlustStopnia past the right end of the next one; the bottom
                // point sits one tread thickness lower.
                ptPodstopLeft.X = ptStopLeft.X - szerStopnia*s -
                                  szerPlustStopnia*s;
                ptPodstopLeft.Y = ptStopLeft.Y + gruboscStopnicy*s;
                ptsStopienLewyBottom.Add(ptPodstopLeft);
                ptsStopienPrawyBottom.Add(ptPodstopLeft);

                // r1 spans from the bottom-left X to the right end and is one tread thickness
                // tall. RectangleF is a struct, so the list stores a copy, and later changes to r1
                // do not alter entries already added.
                r1.X = ptPodstopLeft.X;
                r1.Y = ptStopLeft.Y;
                r1.Width = ptStopLeft.X - ptPodstopLeft.X;
                r1.Height = ptPodstopLeft.Y - ptStopLeft.Y;
                listaPrzedWysp.Add(r1);

                // Risers are collected only when the stair has them. Each sits under the tread,
                // set back from the tread's right end by the nosing plus its own thickness, and
                // spans the rise minus the tread thickness.
                if (pisacPodstopnice)
                {
                    r2.X = ptStopLeft.X - nosek*s - gruboscPodstopnicy*s;
                    r2.Y = ptPodstopLeft.Y;
                    r2.Width = gruboscPodstopnicy*s;
                    r2.Height = wysStopnia*s - gruboscStopnicy*s;
                    listaPodstopniczkiPrzedWysp.Add(r2);
                }
            }

            //--  punkty do wymiarowania
            var ptsDimGorne = new List<PointF>();
            var ptsDimDolne = new List<PointF>();
            //--
            var ptStopLewy = new PointF();
            // ptStopLewy marks where the winder begins: past the overhang, past every straight
            // step before it, and past info_OdstepDoPktuZbZak.
            ptStopLewy.X = legPts[0].X - wystepDolny*s -
                           liczbaStopniPrzed*szerStopnia*s -
                           info_OdstepDoPktuZbZak*s;
            ptStopLewy.Y = legPts[0].Y;
            //--
            var ptStopRight = new PointF();
            // The winder is unfolded over twice the run width, so ptStopRight lies 2 *
            // szerokoscBiegu * s further left. The split line used later sits at the midpoint,
            // ptStopLewy.X - szerokoscBiegu * s.
            ptStopRight.X = ptStopLewy.X - (2.0f*szerokoscBiegu)*s;
            ptStopRight.Y = legPts[0].Y;

            var ptMaxStop = new Punkt();

            // Winder step outlines are computed from the stored step info with a zero origin and
            // szerPlustStopnia; their model coordinates are turned into unfolded X positions
            // below.
            var listStopienInfoZewn =
                ((Zabieg2D)Zabiegi[indZab]).
                    ObliczWspStopniFull_ZabiegDolny(
                        ((Zabieg2D)Zabiegi[indZab]).StopnieZabInfo,
                        0, 0, szerPlustStopnia, TypSchodow);
            // Entries sharing a NumStopnia are handled once. numStopniaPop is compared only with
            // the previous entry, so only the first of each run of equal numbers is processed.
            int numStopniaPop = -1;
            int ilStop = -1;
            //--

            foreach (StopienInfo item in listStopienInfoZewn)
            {
                ilStop++;
                if (numStopniaPop != item.NumStopnia)
                {
                    item.ObliczDlugWciec_ZabiegDolny(0, 0);
                    // A four-point outline uses its fourth point and any other count uses the
                    // sixth; the chosen point fixes where the tread's right end goes on the
                    // unfolded line.
                    if (item.Wspolrzedne.Count == 4)
                        ptMaxStop = item.Wspolrzedne[3];
                    else
                        ptMaxStop = item.Wspolrzedne[5];

                    //wazna ifologia - rozna dla schodow lewych i prawych
                    ptStopLeft = new PointF();
                    // Unfolding rule: a point whose Y, rounded to one decimal, differs from the
                    // run width is placed its Y distance left of ptStopLewy. A point with Y equal
                    // to the run width is placed its X distance left of ptStopRight. Example: run
                    // width 900, point (300, 900) and s 0.2 land 60 pixels left of ptStopRight.
                    if (Math.Round(ptMaxStop.Y, 1) != szerokoscBiegu)
                        ptStopLeft.X = ptStopLewy.X - (float)ptMaxStop.Y*s;
                    else
                        ptStopLeft.X = ptStopRight.X -
                                       (float)ptMaxStop.X*s;

                    ptStopLeft.Y = wspY_OstPrzedWysp - wysStopnia*s;
                    wspY_OstPrzedWysp = ptStopLeft.Y;
                    // Six-point outlines carry a second length, which is added to the first so the
                    // tread rectangle covers both parts.
                    var dlWciecia = item.DlugWcieciaZewn;
                    dlWciecia = item.Wspolrzedne.Count == 6
                                    ? dlWciecia + item.DlugWcieciaZewn2
                                    : dlWciecia;

                    ptsStopienLewyTop.Add(ptStopLeft);
                    ptsStopienPrawyTop.Add(ptStopLeft);

                    // The winder tread rectangle extends left from its right end by the summed
                    // length and is one tread thickness tall.
                    r1.X = ptStopLeft.X - dlWciecia * s;
                    r1.Y = ptStopLeft.Y;
                    r1.Width = dlWciecia * s;
                    r1.Height = gruboscStopnicy * s;
                    // In full mode the winder treads are outlined on g at once; in fragment mode
                    // they are only collected.
                    if (indexFragmPol == -1)
                        g.DrawRectangle(penStopnie, r1.X, r1.Y, r1.Width, r1.Height);
                    listaPrzedWysp.Add(r1);

                    //-----
                    ptPodstopLeft = new PointF();
                    // The bottom-left corner of the winder tread joins both bottom lists, which
                    // later feed the lower dimension chain.
                    ptPodstopLeft.X = r1.X;
                    ptPodstopLeft.Y = r1.Y + gruboscStopnicy*s;
                    ptsStopienLewyBottom.Add(ptPodstopLeft);
                    ptsStopienPrawyBottom.Add(ptPodstopLeft);

                    // Searches the riser info for the first entry with the same step number. The
                    // inner breaks end the search at that entry whether or not a riser is added.
                    foreach (StopienInfo subitem in
                        ((Zabieg2D) Zabiegi[indZab]).
                                        PodstopnieInfo)
                    {
                        if (subitem.NumStopnia == item.NumStopnia)
                        {
                            var podstopien =
                                subitem.Wspolrzedne;

                            if (!pisacPodstopnice)
                                break;
                            // Points 2 and 3 of the riser outline give its two X limits after
                            // unfolding.
                            var presunZew = podstopien[2];
                            var presunWew = podstopien[3];

                            //wazna ifologia - rozna dla schodow lewych i prawych
                            var dlPlus = new PointF();
                            var dlPlus2 = new PointF();

                            // Only the first point decides which base and which coordinate are
                            // used, so both limits of a riser are unfolded by the same rule.
                            if (Math.Round(presunZew.Y, 1) != szerokoscBiegu)
                            {
                                dlPlus.X = ptStopLewy.X -
                                           (float)presunZew.Y*s;
                                dlPlus2.X = ptStopLewy.X -
                                            (float)presunWew.Y*s;
                            }
                            else
                            {
                                dlPlus.X = ptStopRight.X -
                                           (float)presunZew.X*s;
                                dlPlus2.X = ptStopRight.X -
                                            (float)presunWew.X*s;
                            }

                            r1.X = dlPlus.X;
                            // r1 still holds the tread here, so moving Y down one tread thickness
                            // places the riser directly below it. The width is the absolute gap
                            // between the two unfolded X values, and the rectangle starts at the
                            // first one.
                            r1.Y = r1.Y + gruboscStopnicy*s;
                            r1.Width =
                                (float)Math.Abs(dlPlus2.X - dlPlus.X);
                            r1.Height = wysStopnia*s - gruboscStopnicy*s;
                            listaPodstopniczkiPrzedWysp.Add(r1);
                            break;
                        }
                    }
                    numStopniaPop = item.NumStopnia;
                }
            }
            //-- /stopnie zabiegu

            //-- stopnie za wyspoczynkiem
            for (int i = 0; i < liczbaStopniZa; i++)
            {
                //-----
                ptStopLeft.X = ptStopRight.X - info_OdstepDoPktuZbZak*s -
                               i*szerStopnia*s;
                // Straight steps after the winder take their X from ptStopRight less
                // info_OdstepDoPktuZbZak, stepping left one going per index, while Y keeps
                // climbing from the last winder tread. The rest matches the loop for the steps
                // before the winder.
                ptStopLeft.Y = wspY_OstPrzedWysp - wysStopnia*s;
                wspY_OstPrzedWysp = ptStopLeft.Y;
                ptsStopienLewyTop.Add(ptStopLeft);
                ptsStopienPrawyTop.Add(ptStopLeft);

                ptPodstopLeft.X = ptStopLeft.X - szerStopnia*s -
                                  szerPlustStopnia*s;
                ptPodstopLeft.Y = ptStopLeft.Y + gruboscStopnicy*s;
                ptsStopienLewyBottom.Add(ptPodstopLeft);
                ptsStopienPrawyBottom.Add(ptPodstopLeft);

                r1.X = ptPodstopLeft.X;
                r1.Y = ptStopLeft.Y;
                r1.Width = ptStopLeft.X - ptPodstopLeft.X;
                r1.Height = ptPodstopLeft.Y - ptStopLeft.Y;
                listaPrzedWysp.Add(r1);

                if (pisacPodstopnice)
                {
                    r2.X = ptStopLeft.X - nosek*s - gruboscPodstopnicy*s;
                    r2.Y = ptPodstopLeft.Y;
                    r2.Width = gruboscPodstopnicy*s;
                    r2.Height = wysStopnia*s - gruboscStopnicy*s;
                    listaPodstopniczkiPrzedWysp.Add(r2);
                }
            }

            //--łącze
            foreach (PointF pt1 in ptsStopienPrawyTop)
                ptsDimGorne.Add(pt1);

            // The upper dimension chain runs through every tread's right end and finishes at the
            // insertion point.
            ptsDimGorne.Add(ptBlockInsertionPoint);

            //--
            foreach (PointF pt2 in ptsStopienPrawyBottom)
                ptsDimDolne.Add(pt2);

            // If the last bottom point lies left of the block edge (compared at one decimal), it
            // is replaced by a point on the block edge at the height of the previous bottom point.
            // The chain needs at least two points here.
            if (Math.Round(ptsDimDolne[ptsDimDolne.Count - 1].X, 1) < Math.Round(ptBlockInsertionPoint.X, 1))
            {
                ptMax = new PointF();
                ptMax.X = ptBlockInsertionPoint.X;
                ptMax.Y = ptsDimDolne[ptsDimDolne.Count - 2]
                    .Y;

                ptsDimDolne.RemoveAt(
                    ptsDimDolne.Count - 1);
                ptsDimDolne.Add(ptMax);
            }

            // The fields receive the two block corners.
            minPt = ptBlockInsertionPoint;
            maxPt = legPts[0];
            //--
            var Points1X = new List<PointF>();
            var Points1Y = new List<PointF>();

            var liNodes1X = new List<c2dLine>();
            var liNodes1Y = new List<c2dLine>();
            var liniaRown1 = new c2dLine();
            var liniaRown2 = new c2dLine();
            // liniaPozioma is a horizontal through the far corner; its 10-pixel length only sets
            // its direction for the intersection calls.
            var liniaPozioma = new c2dLine(legPts[0],
                                           new PointF(legPts[0].X + 10,
                                                      legPts[0].Y));
            // Upper edge: each segment between consecutive tread right ends is offset both ways by
            // deltaY*s. One of the two parallels is kept by comparing pt and ptPrzec after the two
            // intersection calls, which pass their output arguments in opposite order.
            for (int i = 1; i < ptsStopienLewyTop.Count; i++)
            {
                s1 = new c2dLine(ptsStopienLewyTop[i], ptsStopienLewyTop[i - 1]);
                s1.CreateParallelLines(deltaY*s, ref liniaRown1, ref liniaRown2);
                liniaRown1.IntersectInvinit(liniaPozioma, ref pt, ref ptPrzec);
                liniaRown2.IntersectInvinit(liniaPozioma, ref ptPrzec, ref pt);
                if (pt.X >= ptPrzec.X)
                    liNodes1X.Add(liniaRown1);
                else
                    liNodes1X.Add(liniaRown2);
            }
            // Lower edge: each kept upper line is offset again by the stringer height, and the
            // reversed comparison (<= instead of >=) chooses which parallel to keep.
            for (int i = 0; i < liNodes1X.Count; i++)
            {
                liNodes1X[i].CreateParallelLines(wysPoliczka*s, ref liniaRown1, ref liniaRown2);
                liniaRown1.IntersectInvinit(liniaPozioma, ref pt, ref ptPrzec);
                liniaRown2.IntersectInvinit(liniaPozioma, ref ptPrzec, ref pt);
                if (pt.X <= ptPrzec.X)
                    liNodes1Y.Add(liniaRown1);
                else
                    liNodes1Y.Add(liniaRown2);
            }

            bool rys_Podestowe_schody =
                ((Bieg2D)Biegi[0]).OstStopienNaWysKond;

            // When the last step reaches the landing height, an extra sloped line is added to the
            // lower edge near the insertion point. It starts 0.66 of the stringer height from the
            // top border and runs one stringer height across to a full stringer height from it.
            if (rys_Podestowe_schody)
            {
                var pt11 = new PointF(ptBlockInsertionPoint.X,
                                      ptBlockInsertionPoint.Y +
                                      0.66f*wysPoliczka*s);
                var pt12 = new PointF(ptBlockInsertionPoint.X +
                                      wysPoliczka*s,
                                      ptBlockInsertionPoint.Y +
                                      wysPoliczka*s);
                s1 = new c2dLine(pt11, pt12);
                liNodes1Y.Add(s1);
            }

            // Closing lines: the upper edge ends on the horizontal through the insertion point and
            // the lower edge on the vertical through it. At the start, the upper edge begins on
            // the vertical through the far corner and the lower edge on the horizontal through it.
            // This lets the vertex search put corner points on the block border.
            s1 = new c2dLine(ptBlockInsertionPoint,
                             new PointF(ptBlockInsertionPoint.X + 10,
                                        ptBlockInsertionPoint.Y));
            liNodes1X.Add(s1);
            s1 = new c2dLine(ptBlockInsertionPoint,
                             new PointF(ptBlockInsertionPoint.X,
                                        ptBlockInsertionPoint.Y + 10));
            liNodes1Y.Add(s1);

            var linia = new c2dLine(legPts[0],
                                    new PointF(legPts[0].X,
                                               legPts[0].Y + 10));
            liNodes1X.Insert(0, linia);

            linia = new c2dLine(legPts[0],
                                new PointF(legPts[0].X + 10, legPts[0].Y));
            liNodes1Y.Insert(0, linia);
            //--
            float vDeflectAngle = 2.0f;
            // Vertices come from intersecting each line with its predecessor. A vertex is kept
            // only when the two slopes differ by more than vDeflectAngle, 2 degrees, so nearly
            // parallel neighbours, whose intersection could lie far off, add no point. Example:
            // slopes of 30 and 31 degrees give no vertex, while 30 and 0 do.
            float vAngle1 = 0.0f;
            float vAngle2 = 0.0f;
            float vDeflectAngleAct = 0.0f;
            for (int i = 1; i < liNodes1X.Count; i++)
            {
                if (liNodes1X[i].IntersectInvinit(liNodes1X[i - 1], ref pt,
                                                  ref ptPrzec) != 0)
                {
                    // 57.295776 converts radians to degrees, and Atan of dy/dx gives an angle
                    // between -90 and 90. With floating-point coordinates a vertical line divides
                    // to infinity and Atan returns 90, while a zero-length line gives NaN, and
                    // every comparison with NaN fails.
                    vAngle1 = 57.295776f * (float)Math.Atan((liNodes1X[i].EndPt.Y - liNodes1X[i].StartPt.Y) / (liNodes1X[i].EndPt.X - liNodes1X[i].StartPt.X));
                    vAngle2 = 57.295776f * (float)Math.Atan((liNodes1X[i - 1].EndPt.Y - liNodes1X[i - 1].StartPt.Y) / (liNodes1X[i - 1].EndPt.X - liNodes1X[i - 1].StartPt.X));
                    vDeflectAngleAct = (vAngle1 > vAngle2)
                                           ? (vAngle1 - vAngle2)
                                           : (vAngle2 - vAngle1);
                    if (vDeflectAngleAct > vDeflectAngle)
                        Points1X.Add(pt);
                }
            }
            for (int i = 1; i < liNodes1Y.Count; i++)
            {
                if (liNodes1Y[i].IntersectInvinit(liNodes1Y[i - 1], ref pt,
                                                  ref ptPrzec) != 0)
                {
                    vAngle1 = 57.295776f * (float)Math.Atan((liNodes1Y[i].EndPt.Y - liNodes1Y[i].StartPt.Y) / (liNodes1Y[i].EndPt.X - liNodes1Y[i].StartPt.X));
                    vAngle2 = 57.295776f * (float)Math.Atan((liNodes1Y[i - 1].EndPt.Y - liNodes1Y[i - 1].StartPt.Y) / (liNodes1Y[i - 1].EndPt.X - liNodes1Y[i - 1].StartPt.X));
                    vDeflectAngleAct = (vAngle1 > vAngle2)
                                           ? (vAngle1 - vAngle2)
                                           : (vAngle2 - vAngle1);
                    if (vDeflectAngleAct > vDeflectAngle)
                        Points1Y.Add(pt);
                }
            }

            // The last lower vertex is moved onto the insertion point's Y if its Y is smaller, and
            // the first is moved back onto the far corner's X if it lies beyond it. Both steps
            // need Points1Y to be non-empty.
            if (Points1Y[Points1Y.Count - 1].Y < ptBlockInsertionPoint.Y)
            {
                ptMax = new PointF();
                ptMax.X = Points1Y[Points1Y.Count - 1].X;
                ptMax.Y = ptBlockInsertionPoint.Y;
                Points1Y[Points1Y.Count - 1] = ptMax;
            }

            if (Points1Y[0].X > legPts[0].X)
            {
                ptMax = new PointF();
                ptMax.X = legPts[0].X;
                ptMax.Y = Points1Y[0].Y;
                Points1Y[0] = ptMax;
            }

            RepairPtsList(Points1X);
            RepairPtsList(Points1Y);
            //--

            if (indexFragmPol != -1)
            {
                // ptZero is the split point at the midpoint of the unfolded winder, on the far
                // corner's Y. It is stored for fragment 5 and used to cut fragments 2 and 3.
                var ptZero = new PointF(
                    ptStopLewy.X - szerokoscBiegu*s,
                    legPts[0].Y);
                if (indexFragmPol < 4)
                {
                    // For indices below 4, each edge gets an extra vertex exactly on the split
                    // line. The first vertex left of ptZero is found, the segment from its
                    // predecessor is intersected with a vertical through ptZero, and the point is
                    // inserted before it, so both fragments share that vertex. If no vertex lies
                    // left of the split, nothing is inserted.
                    var index = -1;
                    for (int j = 1; j < Points1X.Count; j++)
                        if (Points1X[j].X < ptZero.X)
                        {
                            s1 = new c2dLine(Points1X[j], Points1X[j - 1]);
                            s2 = new c2dLine(ptZero,
                                             new PointF(ptZero.X,
                                                        ptZero.Y + 10));
                            s1.IntersectInvinit(s2, ref pt, ref ptPrzec);
                            index = j;
                            break;
                        }
                    if (index != -1)
                        Points1X.Insert(index, pt);

                    index = -1;
                    for (int j = 1; j < Points1Y.Count; j++)
                        if (Points1Y[j].X < ptZero.X)
                        {
                            s1 = new c2dLine(Points1Y[j], Points1Y[j - 1]);
                            s2 = new c2dLine(ptZero,
                                             new PointF(ptZero.X,
                                                        ptZero.Y + 10));
                            s1.IntersectInvinit(s2, ref pt, ref ptPrzec);
                            index = j;
                            break;
                        }

                    // The lower split point's Y is capped at the far corner's Y.
                    pt.Y = pt.Y > legPts[0].Y ? pt.Y = legPts[0].Y : pt.Y;
                    if (index != -1)
                        Points1Y.Insert(index, pt);
                }

                // Only 2, 3 and 5 refill the member lists; other indices leave them as they were.
                switch (indexFragmPol)
                {
                    // Fragment 5 keeps the whole stringer, including the split point and both
                    // dimension chains.
                    case 5:
                        liPolKrawGorna.Clear();
                        foreach (PointF ptf in Points1X)
                            liPolKrawGorna.Add(ptf);

                        liPolKrawDolna.Clear();
                        foreach (PointF ptf in Points1Y)
                            liPolKrawDolna.Add(ptf);

                        liPolStopnie.Clear();
                        foreach (var rectangle in listaPrzedWysp)
                            liPolStopnie.Add(rectangle);

                        liPolPodstopnie.Clear();
                        foreach (var rectangle in listaPodstopniczkiPrzedWysp)
                            liPolPodstopnie.Add(rectangle);

                        liPol_KrawPionowa.Clear();
                        liPol_KrawPionowa.Add(ptZero);

                        liPol_DimPtsGorne.Clear();
                        foreach (PointF pointF in ptsDimGorne)
                            liPol_DimPtsGorne.Add(pointF);

                        liPol_DimPtsDolne.Clear();
                        foreach (PointF pointF in ptsDimDolne)
                            liPol_DimPtsDolne.Add(pointF);

                        break;
                    // Fragment 2 keeps points on or right of the split, and any rectangle that
                    // starts there or reaches past it. The split and dimension lists are not reset
                    // in this case.
                    case 2:
                        liPolKrawGorna.Clear();
                        foreach (PointF ptf in Points1X)
                            if (ptf.X >= ptZero.X)
                                liPolKrawGorna.Add(ptf);

                        liPolKrawDolna.Clear();
                        foreach (PointF ptf in Points1Y)
                            if (ptf.X >= ptZero.X)
                                liPolKrawDolna.Add(ptf);

                        liPolStopnie.Clear();
                        foreach (RectangleF ptf in listaPrzedWysp)
                            if (ptf.X >= ptZero.X ||
                                ptf.X + ptf.Width > ptZero.X)
                                liPolStopnie.Add(ptf);

                        liPolPodstopnie.Clear();
                        foreach (RectangleF ptf in listaPodstopniczkiPrzedWysp)
                            if (ptf.X >= ptZero.X ||
                                ptf.X + ptf.Width > ptZero.X)
                                liPolPodstopnie.Add(ptf);

                        break;
                    // Fragment 3 keeps points on or left of the split; its rectangle test admits
                    // any rectangle that starts left of the split.
                    case 3:
                        liPolKrawGorna.Clear();
                        foreach (PointF ptf in Points1X)
                            if (ptf.X <= ptZero.X)
                                liPolKrawGorna.Add(ptf);

                        // A point grubPoliczka to the right of the first kept point is put in
                        // front of each edge. grubPoliczka is added without s, which fits here
                        // because s is 1.0 in fragment mode. This needs at least one kept point.
                        liPolKrawGorna.Insert(0,
                                              new PointF(
                                                    liPolKrawGorna[0].X +
                                                    grubPoliczka,
                                                    liPolKrawGorna[0].Y));

                        liPolKrawDolna.Clear();
                        foreach (PointF ptf in Points1Y)
                            if (ptf.X <= ptZero.X)
                                liPolKrawDolna.Add(ptf);
                        liPolKrawDolna.Insert(0,
                                              new PointF(
                                                    liPolKrawDolna[0].X +
                                                    grubPoliczka,
                                                    liPolKrawDolna[0].Y));

                        liPolStopnie.Clear();
                        foreach (RectangleF ptf in listaPrzedWysp)
                            if (ptf.X < ptZero.X ||
                                ptf.X + ptf.Width <= ptZero.X)
                                liPolStopnie.Add(ptf);

                        liPolPodstopnie.Clear();
                        foreach (RectangleF ptf in listaPodstopniczkiPrzedWysp)
                            if (ptf.X < ptZero.X ||
                                ptf.X + ptf.Width <= ptZero.X)
                                liPolPodstopnie.Add(ptf);

                        break;
                }
                var indList = new List<int>();

                // Usuwa wszystkie które się powtarzają.
                for (int j = 1; j < liPolKrawGorna.Count; j++)
                {
                    // Only neighbouring equal points are dropped, such as a split vertex that
                    // coincides with an existing one. Indices are removed from the end so the
                    // earlier ones stay valid. Example: A, A, B, B, B gives indices 1, 3 and 4 and
                    // leaves A, B.
                    if (liPolKrawGorna[j].Equals(liPolKrawGorna[j - 1]))
                        indList.Add(j);
                }
                for (int j = indList.Count - 1; j >= 0; j--)
                    liPolKrawGorna.RemoveAt(indList[j]);

                // Usuwa wszystkie które się powtarzają.
                indList = new List<int>();
                for (int j = 1; j < liPolKrawDolna.Count; j++)
                {
                    if (liPolKrawDolna[j].Equals(liPolKrawDolna[j - 1]))
                        indList.Add(j);
                }
                for (int j = indList.Count - 1; j >= 0; j--)
                    liPolKrawDolna.RemoveAt(indList[j]);

                //skala 1.0
                var fixPT = PointF.Empty;
                // fixPT is the origin for the stored fragment: the insertion point for fragments 3
                // and 5, otherwise the last upper-edge point.
                prost = RectangleF.Empty;

                if (indexFragmPol == 3 || indexFragmPol == 5)
                    fixPT = new PointF(ptBlockInsertionPoint.X,
                                       ptBlockInsertionPoint.Y);
                else
                    fixPT = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X,
                                       liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                // Every stored point and rectangle is made relative to fixPT and divided by s;
                // with s forced to 1.0 the division leaves values unchanged. The split and
                // dimension lists use the same origin.
                for (int j = 0; j < liPolKrawGorna.Count; j++)
                {
                    pt = new PointF();
                    pt.X = liPolKrawGorna[j].X - fixPT.X;
                    pt.X /= s;
                    pt.Y = liPolKrawGorna[j].Y - fixPT.Y;
                    pt.Y /= s;
                    liPolKrawGorna[j] = pt;
                }
                for (int j = 0; j < liPolKrawDolna.Count; j++)
                {
                    pt = new PointF();
                    pt.X = liPolKrawDolna[j].X - fixPT.X;
                    pt.X /= s;
                    pt.Y = liPolKrawDolna[j].Y - fixPT.Y;
                    pt.Y /= s;
                    liPolKrawDolna[j] = pt;
                }
                for (int j = 0; j < liPolStopnie.Count; j++)
                {
                    prost = new RectangleF();
                    prost.X = liPolStopnie[j].X - fixPT.X;
                    prost.X /= s;
                    prost.Y = liPolStopnie[j].Y - fixPT.Y;
                    prost.Y /= s;
                    prost.Width = liPolStopnie[j].Width/s;
                    prost.Height = liPolStopnie[j].Height/s;
                    liPolStopnie[j] = prost;
                }
                for (int j = 0; j < liPolPodstopnie.Count; j++)
                {
                    prost = new RectangleF();
                    prost.X = liPolPodstopnie[j].X - fixPT.X;
                    prost.X /= s;
                    prost.Y = liPolPodstopnie[j].Y - fixPT.Y;
                    prost.Y /= s;
                    prost.Width = liPolPodstopnie[j].Width/s;
                    prost.Height = liPolPodstopnie[j].Height/s;
                    liPolPodstopnie[j] = prost;
                }

                for (int j = 0; j < liPol_KrawPionowa.Count; j++)
                {
                    pt = new PointF();
                    pt.X = liPol_KrawPionowa[j].X - fixPT.X;
                    pt.X /= s;
                    pt.Y = liPol_KrawPionowa[j].Y - fixPT.Y;
                    pt.Y /= s;
                    liPol_KrawPionowa[j] = pt;
                }
                for (int j = 0; j < liPol_DimPtsGorne.Count; j++)
                {
                    pt = new PointF();
                    pt.X = liPol_DimPtsGorne[j].X - fixPT.X;
                    pt.X /= s;
                    pt.Y = liPol_DimPtsGorne[j].Y - fixPT.Y;
                    pt.Y /= s;
                    liPol_DimPtsGorne[j] = pt;
                }
                for (int j = 0; j < liPol_DimPtsDolne.Count; j++)
                {
                    pt = new PointF();
                    pt.X = liPol_DimPtsDolne[j].X - fixPT.X;
                    pt.X /= s;
                    pt.Y = liPol_DimPtsDolne[j].Y - fixPT.Y;
                    pt.Y /= s;
                    liPol_DimPtsDolne[j] = pt;
                }
            }
            //--
            //--Wymaiarowanie
            if (indexFragmPol == -1)
            {
                prost = new RectangleF(ptBlockInsertionPoint.X,
                                       ptBlockInsertionPoint.Y,
                                       width*s, height*s);
                // The coordinate setup and the mirror are applied again before dimensioning, using
                // the swapped direction still held in m_KierunekBiegu.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(cw, 0);
                    g.ScaleTransform(-1, 1);
                }

                // The dimension helper also receives the swapped direction. Its decimal count ends
                // at 1 for the per-step chains and is raised to 2 for the overall dimensions.
                wymiarLiniami = new cLiniaWymiarowa(g, KierunekBiegu,
                                                    TypSchodow);
                wymiarLiniami.IloscMiejscPoPrzecinku = 2;
                wymiarLiniami.s = s;
                wymiarLiniami.PominPionowe = false;
                wymiarLiniami.PominPoziome = false;
                wymiarLiniami.IloscMiejscPoPrzecinku = 1;

                // One dimension per pair of neighbouring upper points along the top edge; prost is
                // the bounding box of the pair.
                for (int i = 1; i < ptsDimGorne.Count; i++)
                {
                    prost = new RectangleF(ptsDimGorne[i].X,
                                           ptsDimGorne[i].Y,
                                           Math.Abs(
                                               ptsDimGorne[i - 1].X -
                                               ptsDimGorne[i].X),
                                           Math.Abs(
                                               ptsDimGorne[i - 1].Y -
                                               ptsDimGorne[i].Y));
                    wymiarLiniami.RysujWgBBox2(ptsDimGorne[i],
                                               ptsDimGorne[i - 1], s, prost,
                                               cLiniaWymiarowa.
                                                   enKrawedzRysunku.gorna, 0);
                }
                // The lower chain is dimensioned the same way along the bottom edge.
                for (int i = 1; i < ptsDimDolne.Count; i++)
                {
                    prost = new RectangleF(ptsDimDolne[i].X,
                                           ptsDimDolne[i].Y,
                                           Math.Abs(
                                               ptsDimDolne[i - 1].X -
                                               ptsDimDolne[i].X),
                                           Math.Abs(
                                               ptsDimDolne[i - 1].Y -
                                               ptsDimDolne[i].Y));
                    wymiarLiniami.RysujWgBBox2(ptsDimDolne[i],
                                               ptsDimDolne[i - 1], s, prost,
                                               cLiniaWymiarowa.
                                                   enKrawedzRysunku.dolna, 0);
                }
                // The overall dimensions share the whole block as their bounding box.
                prost = new RectangleF(ptBlockInsertionPoint.X,
                                       ptBlockInsertionPoint.Y,
                                       width*s, height*s);
                wymiarLiniami.IloscMiejscPoPrzecinku = 2;
                //od poławy dolnej do ptStopLewy
                wymiarLiniami.RysujWgBBox2(ptsDimDolne[ptsDimDolne.Count - 1],
                                           new PointF(
                                               ptStopLewy.X - szerokoscBiegu*s,
                                               ptStopLewy.Y),
                                           s, prost, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                //od punktu lewej początkowego do legPts[0]
                wymiarLiniami.RysujWgBBox2(
                    new PointF(ptStopLewy.X - szerokoscBiegu*s,
                               ptStopLewy.Y),
                    legPts[0], s, prost, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                //od poławy dolnej do legPts[0]
                wymiarLiniami.RysujWgBBox2(ptsDimDolne[ptsDimDolne.Count - 1],
                                           legPts[0], s, prost,
                                           cLiniaWymiarowa.enKrawedzRysunku.
                                               dolna, 1);
                //od legPts[0] do minPt
                wymiarLiniami.RysujWgBBox2(legPts[0],
                                           new PointF(ptBlockInsertionPoint.X,
                                                      ptBlockInsertionPoint.Y),
                                           s, prost, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // Edges are drawn either as cardinal splines through the vertices, using the
                // configured tensions, or as straight segments. DrawCurve needs at least two
                // points, hence the count checks.
                if (TrybRysKrawPoliczkow ==
                    enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (Points1X.Count > 1)
                        g.DrawCurve(penStopnie, Points1X.ToArray(), CurveTension_KrawGornaPol);
                    if (Points1Y.Count > 1)
                        g.DrawCurve(penStopnie, Points1Y.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                    for (int i = 0; i < Points1X.Count - 1; i++)
                        g.DrawLine(penStopnie, Points1X[i], Points1X[i + 1]);

                    for (int i = 0; i < Points1Y.Count - 1; i++)
                        g.DrawLine(penStopnie, Points1Y[i], Points1Y[i + 1]);
                }
                // Four lines join the edge ends to the block corners and close the outline; both
                // vertex lists must be non-empty here.
                g.DrawLine(penStopnie, legPts[0], Points1Y[0]);
                g.DrawLine(penStopnie, legPts[0], Points1X[0]);
                g.DrawLine(penStopnie, ptBlockInsertionPoint, Points1X[Points1X.Count - 1]);
                g.DrawLine(penStopnie, ptBlockInsertionPoint, Points1Y[Points1Y.Count - 1]);

                // A dashed line, 4 on and 4 off, marks the split at the winder midpoint from the
                // far corner's Y to the insertion point's Y.
                var pen2 = new Pen(Podglad.KolorUzytk.Stopnie);
                var dashValues = new[] { 4.0f, 4.0f };
                pen2.DashPattern = dashValues;

                g.DrawLine(pen2, new PointF(ptStopLewy.X  - szerokoscBiegu * s, legPts[0].Y), new PointF(ptStopLewy.X - szerokoscBiegu * s, ptBlockInsertionPoint.Y));
            }
            // Restores the caller's direction before the normal return.
            m_KierunekBiegu = kierunekBiegu;
            return size;
        }
    }
}
