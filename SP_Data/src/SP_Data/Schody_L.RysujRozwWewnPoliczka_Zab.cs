/*
 * Lays out the unfolded inner stringer of the lower winder section of an L-shaped stair. With
 * indexFragmPol = -1 it draws that stringer on the Graphics surface; with 0, 1 or 4 it fills the
 * class-level liPol* lists with outline geometry for part of it, without drawing. The method fits
 * a scale to the control, then walks from the bottom-right corner of the drawing box up and to the
 * left: the steps before the winders, the winder steps, then the steps after them. Along the way
 * it collects nosing points, tread rectangles and riser rectangles. From offset lines through the
 * nosings it builds the stringer's upper and lower edge polylines. It then either cuts those at
 * the vertical through the convergence point and shifts them to a local origin, or draws dimension
 * lines, edges and a dashed convergence line. As side effects it writes Podglad.WspSkaliPodgladu,
 * Podglad.ptBlockInsertionPoint, minPt and maxPt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarbeLor;
using RaldeRio.Cad2d;
using System.Drawing;
using System.Runtime.Serialization;

namespace SP_Data
{
    public partial class Schody_L : Schody2D, ISerializable
    {
        /// <summary>
        /// c is the target control rectangle. indexFragmPol selects the output: -1 draws the whole
        /// stringer. 0 keeps the part from the convergence vertical to the bottom-right corner, 1
        /// keeps the part from that vertical to the top-left corner, and 4 copies everything; none
        /// of these three draws. The returned array comes from GetDrawingSize_RozwWewnPoliczka_Zab.
        /// size[0] is the drawing extent in model units and size[1] is the margin subtracted from
        /// the control size before fitting.
        /// </summary>
        protected SizeF[] RysujRozwWewnPoliczka_Zab(Rectangle c, Graphics g, int indexFragmPol)
        {
            var size = new SizeF[2];

            // Leaves a one-pixel border on each side of the usable width.
            int w_ = c.Width - 2;
            int h_;
            // The on-screen preview reserves a toolbar strip, so its height is reduced by
            // PreviewFormToolbarHeight; printing uses the full height.
            if (TrybRysowania == enTrybRysowania.Print)
            {
                h_ = c.Height - 2;
            }
            else
            {
                h_ = c.Height - PreviewFormToolbarHeight - 2;
            }
            UstawUkladWspolrz(c, g);
            // For a left-turning flight the axes are mirrored about the vertical centre of the
            // drawing width. All point arithmetic below still assumes the right-turning layout.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(w_, 0);      //przenosze uklad (punkt 0,0) o szerokosc rysunku
                g.ScaleTransform(-1, 1);            //i odbijam go w poziomie.
            }

            // Data is read from fixed indices: stringer 1, winder 0 and flight 0. Only the first
            // winder and first flight feed this drawing.
            int indexBiegu = 1;
            int indexZabieg = 0;

            // Step counts before, within and after the winder set how many times each of the three
            // step loops below runs.
            int ilStopniPrzed = ((Zabieg2D)Zabiegi[indexZabieg]).LiczbaStopniPrzed;
            int ilStopniZab = ((Zabieg2D)Zabiegi[indexZabieg]).LiczbaStopniZabiegowych;
            int ilStopniZa = ((Zabieg2D)Zabiegi[indexZabieg]).LiczbaStopniZa;
            float wysBiegu = ((Bieg2D)Biegi[0]).Wysokosc;
            float stopWys = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float stopSzer = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float stopSzerPl = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float polWystep = Policzki.PoliczkiCollection[indexBiegu].WystepDolny;
            float polPodst = Policzki.PoliczkiCollection[indexBiegu].Info_Podstawa;
            float polDlPion = Policzki.PoliczkiCollection[indexBiegu].OdstepPionStopKrawGorna;
            float pionPol = Policzki.PoliczkiCollection[indexBiegu].WysokoscPion;
            float polWys = Policzki.PoliczkiCollection[indexBiegu].Wysokosc;
            float polOdstStykaStropu = Policzki.PoliczkiCollection[indexBiegu].MinWysStykuStropowego;

            float gruboscStopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float nosekStopnia = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float gruboscPodstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            float gruboscPoliczka = Policzki.PoliczkiCollection[indexBiegu].Grubosc;
            float polDlUkosnyOdstStop = Policzki.PoliczkiCollection[indexBiegu].Info_OdstUkosnyStopKrawDolna;
            float kat = Policzki.PoliczkiCollection[indexBiegu].Info_KatPoliczka;
            var bok = Math.Sin((90 - kat) * (Math.PI / 180));

            float odstepDoPunktuZbiegu = ((Zabieg2D)Zabiegi[indexZabieg]).InfoOdstepDoPunktuZbiegu;

            var ptX = new PointF();
            var ptY = new PointF();

            var l2d = new c2dLine();
            var l2d_Y = new c2dLine();

            var p = new Pen(Podglad.KolorUzytk.Stopnie);
            RectangleF bbox;
            cLiniaWymiarowa liWym;

            var usefullBox = new RectangleF();    //prostokat stopnicy

            bool isPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
            var yyy1_Kraw = 0f;

            // Converts the vertical gap between nosing and upper stringer edge into a
            // perpendicular offset. Parallel lines inclined at kat degrees with vertical
            // separation v are v·cos(kat) apart, and the inner expression reduces to kat.
            // 0.017453292 is π/180. Example: polDlPion = 50 and kat = 40° give about 38.3.
            var dl_ = polDlPion * (float)Math.Cos((90 - (90 - kat)) * 0.017453292f);
            float dlPion = polDlUkosnyOdstStop;
            var ptStopPrzod = new PointF();
            var ptStopTyl = new PointF();

            // The four raw lists collect, in order of climbing: the front nosings that define the
            // real stringer edge, back tread corners, all front nosings, and back tread corners
            // used for the lower dimension chain.
            var rawPts_DggKrawFaktycznyPol = new List<PointF>();
            var rawPts_DggKrawWewPol = new List<PointF>();
            var rawPts_DggWewPol = new List<PointF>();
            var rawPts_DggWewFaktycznyPol = new List<PointF>();

            // Tread and riser rectangles in drawing coordinates. They are later filtered and
            // copied into liPolStopnie and liPolPodstopnie.
            var liRectRectZabWew = new List<RectangleF>();
            var liRectRectPodstZabWew = new List<RectangleF>();

            //-Zabieg dolny-
            size = GetDrawingSize_RozwWewnPoliczka_Zab(indexZabieg);
            float s;
            // Fits the drawing to the control by the tighter of the two axis ratios. Example: w_ =
            // 800, h_ = 600, size[1] = (40, 40) and size[0] = (4000, 3000) give sa = 0.19 and sb ≈
            // 0.187, so s ≈ 0.187 before zoom and clamping.
            var sa = (w_ - (int)size[1].Width) / size[0].Width;
            var sb = (h_ - (int)size[1].Height) / size[0].Height;
            s = sa < sb ? sa : sb;     //wspolczynnik skali - dopasowanie rysunku do rozmiaru kontrolki
            s *= (float)ZoomFactor;
            s = s < Schody2D.MIN_S ? Schody2D.MIN_S : s;
            s = s > Schody2D.MAX_S ? Schody2D.MAX_S : s;
            // In print mode with a fixed-scale setting, the stored scale replaces the fitted one,
            // including the MIN_S/MAX_S clamp just applied.
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
            {
                s = WspSkalowania;
            }
            // The preview's scale is published before the fragment override, so it always reflects
            // the fitted or print scale.
            Podglad.WspSkaliPodgladu = s;
            if (indexFragmPol != -1)
            {
                // Fragment output is built at s = 1, so all geometry stays in model units. That is
                // why gruboscPoliczka can be mixed unscaled with point coordinates in the fragment
                // branches below.
                s = 1f;     //na fragmencie rozwiniecia nie skaluj
            }

            // Top-left corner of the centred drawing box. With the example above, ((800 − 746.7) /
            // 2, (600 − 560) / 2) ≈ (26.7, 20).
            var pt = new PointF((w_ - size[0].Width * s) / 2, (h_ - size[0].Height * s) / 2);
            Podglad.ptBlockInsertionPoint.X = pt.X;
            Podglad.ptBlockInsertionPoint.Y = pt.Y;

            // Both sides carry s, so for positive s this compares the raw width with stringer
            // thickness + 5. A drawing that small returns before any list or drawing is touched.
            if ((size[0].Width * s) <= (gruboscPoliczka * s + 5 * s))  //rysunek zbyt maly dla tej kontrolki - nie rysuj
            {
                return size;
            }

            // Clips drawing to the scaled box grown by one pixel on every side.
            var clip = new RectangleF(pt.X - 1, pt.Y - 1, size[0].Width * s + 2, size[0].Height * s + 2);
            g.SetClip(clip);

            var liPtNaroznik = new List<PointF>();
            // Bottom-right corner of the drawing box, where the stair starts. Each step moves left
            // along X and to smaller Y from here.
            liPtNaroznik.Insert(0, new PointF(pt.X + size[0].Width * s, pt.Y + size[0].Height * s));

            // yyy1_Kraw tracks the Y of the current tread. It drops by one rise per step across
            // all three step loops, so their order matters.
            yyy1_Kraw = liPtNaroznik[0].Y;

            #region Stopnie pierwsze faktyczne (zabieg dolny) - if (ilStopniPrzed > 0)

            // Steps before the winders: the front nosing moves one tread width left per step,
            // starting after the stringer's bottom projection.
            for (var num = 0; num < ilStopniPrzed; num++)
            {
                ptStopPrzod.X = liPtNaroznik[0].X - polWystep * s - num * stopSzer * s;
                ptStopPrzod.Y = yyy1_Kraw - stopWys * s;
                yyy1_Kraw = ptStopPrzod.Y;

                rawPts_DggKrawFaktycznyPol.Add(ptStopPrzod);
                rawPts_DggWewPol.Add(ptStopPrzod);
                // The back corner lies a full tread plus its extra depth behind the nosing and one
                // tread thickness lower. Example: stopSzer = 250, stopSzerPl = 30 and s = 0.2 put
                // it 56 px left of the front point.
                ptStopTyl.X = ptStopPrzod.X - stopSzer * s - stopSzerPl * s;
                ptStopTyl.Y = ptStopPrzod.Y + gruboscStopnicy * s;
                rawPts_DggKrawWewPol.Add(ptStopTyl);
                rawPts_DggWewFaktycznyPol.Add(ptStopTyl);
                // The tread rectangle spans from back corner to nosing horizontally and covers one
                // tread thickness vertically.
                usefullBox.X = ptStopTyl.X;
                usefullBox.Y = ptStopPrzod.Y;
                usefullBox.Width = ptStopPrzod.X - ptStopTyl.X;
                usefullBox.Height = ptStopTyl.Y - ptStopPrzod.Y;
                liRectRectZabWew.Add(usefullBox);

                if (isPodstopnica)  //jesli mamy podstopnice
                {
                    var podst = new RectangleF();
                    // The riser sits behind the nosing overhang and hangs from the tread's
                    // underside down to the next tread.
                    podst.X = ptStopPrzod.X - nosekStopnia * s - gruboscPodstopnicy * s;
                    podst.Y = ptStopTyl.Y;
                    podst.Width = gruboscPodstopnicy * s;
                    podst.Height = stopWys * s - gruboscStopnicy * s;
                    liRectRectPodstZabWew.Add(podst);
                }
            }

            #endregion

            var kpPrzedpolSchoda = new PointF();
            // Convergence point of the winders on the bottom edge: the bottom projection, the
            // straight steps before, and odstepDoPunktuZbiegu left of the corner. The steps after
            // the winders start the same distance further left.
            kpPrzedpolSchoda.X = liPtNaroznik[0].X - polWystep * s - ilStopniPrzed * stopSzer * s - odstepDoPunktuZbiegu * s;
            kpPrzedpolSchoda.Y = liPtNaroznik[0].Y;

            #region Stopnie zabiegowe (zabieg dolny)

            Punkt punktStopnia;
            var dlugWciecia = 0f;
            // Winder entries can repeat the same NumStopnia. Only the first entry for each step
            // number is drawn, through the poprzNumStopnia check.
            List<StopienInfo> stopnieZab = ((Zabieg2D)Zabiegi[indexZabieg]).ObliczWspStopniFull_ZabiegDolny(((Zabieg2D)Zabiegi[indexZabieg]).StopnieZabInfo, 0f, 0f, stopSzerPl, TypSchodow);
            var poprzNumStopnia = -1;
            var indexStopZab = -1;
            foreach (StopienInfo stopInfo in stopnieZab)
            {
                // indexStopZab counts every entry, skipped repeats included. The checks against 0,
                // 1 and Count − 1 therefore refer to list positions, not step numbers.
                indexStopZab++;
                if (poprzNumStopnia != stopInfo.NumStopnia)
                {
                    stopInfo.ObliczDlugWciec_ZabiegDolny(0f, 0f);
                    punktStopnia = stopInfo.Wspolrzedne[0];
                    var ptStop = new PointF();
                    // The first coordinate is measured leftward from the convergence point. Its Y
                    // is used when it rounds to non-zero at one decimal, otherwise its X.
                    if (Math.Round(punktStopnia.Y, 1) != 0)
                    {
                        ptStop.X = kpPrzedpolSchoda.X - (float)punktStopnia.Y * s;
                    }
                    else
                    {
                        ptStop.X = kpPrzedpolSchoda.X - (float)punktStopnia.X * s;
                    }
                    ptStop.Y = yyy1_Kraw - stopWys * s;
                    yyy1_Kraw = ptStop.Y;
                    dlugWciecia = stopInfo.DlugWcieciaWewn;
                    // Entries with six coordinates have a second inner cut, so both lengths add to
                    // the tread width on this stringer.
                    dlugWciecia = stopInfo.Wspolrzedne.Count == 6 ? dlugWciecia + stopInfo.DlugWcieciaWewn2 : dlugWciecia;
                    rawPts_DggWewPol.Add(ptStop);
                    if (indexStopZab == 0)
                    {
                        // Without straight steps before, the first winder's nosing starts the real
                        // edge. Otherwise a point is inserted halfway between the previous nosing
                        // and this one in X, half a rise below this tread.
                        if (ilStopniPrzed == 0)
                        {
                            rawPts_DggKrawFaktycznyPol.Add(ptStop);
                        }
                        else
                        {
                            var wsp = 0.5f;
                            var ptPosredni = new PointF();
                            ptPosredni.X = wsp * (rawPts_DggKrawFaktycznyPol[rawPts_DggKrawFaktycznyPol.Count - 1].X - ptStop.X) + ptStop.X;
                            ptPosredni.Y = ptStop.Y + wsp * stopWys * s;
                            rawPts_DggKrawFaktycznyPol.Add(ptPosredni);
                        }
                    }
                    // The tread rectangle extends leftward from the nosing by the cut length and
                    // is one tread thickness high.
                    usefullBox.X = ptStop.X - dlugWciecia * s;
                    usefullBox.Y = ptStop.Y;
                    usefullBox.Width = dlugWciecia * s;
                    usefullBox.Height = gruboscStopnicy * s;
                    liRectRectZabWew.Add(usefullBox);

                    ptStop = new PointF();
                    ptStop.X = usefullBox.X;
                    ptStop.Y = usefullBox.Y + gruboscStopnicy * s;
                    rawPts_DggWewFaktycznyPol.Add(ptStop);
                    // The second list entry seeds the back-corner list only when no straight steps
                    // came before the winders.
                    if (indexStopZab == 1 && ilStopniPrzed == 0)
                    {
                        rawPts_DggKrawWewPol.Add(ptStop);
                    }
                    // After the last list entry, an end point half a tread further left and half a
                    // rise toward smaller Y closes the back-corner chain.
                    if (indexStopZab == stopnieZab.Count - 1)
                    {
                        var ptKoniec = new PointF();
                        ptKoniec.X = ptStop.X - stopSzer / 2 * s;
                        ptKoniec.Y = ptStop.Y - stopWys / 2 * s;
                        rawPts_DggKrawWewPol.Add(ptKoniec);
                    }

                    // Finds the first riser record with the same step number. Without risers the
                    // loop exits at once and nothing is added.
                    foreach (StopienInfo podstInfo in ((Zabieg2D)Zabiegi[indexZabieg]).PodstopnieInfo)
                    {
                        if (podstInfo.NumStopnia == stopInfo.NumStopnia)
                        {
                            var wspPodst = podstInfo.Wspolrzedne;
                            if (!isPodstopnica)
                            {
                                break;
                            }
                            var pkt1 = wspPodst[1];
                            var pkt0 = wspPodst[0];
                            var ptA = new PointF();
                            var ptB = new PointF();
                            // Same X-or-Y choice as for treads. The riser spans horizontally
                            // between its two coordinates, and the order does not matter because
                            // of Math.Abs.
                            if (Math.Round(pkt1.Y, 1) != 0)
                            {
                                ptA.X = kpPrzedpolSchoda.X - (float)pkt1.Y * s;
                                ptB.X = kpPrzedpolSchoda.X - (float)pkt0.Y * s;
                            }
                            else
                            {
                                ptA.X = kpPrzedpolSchoda.X - (float)pkt1.X * s;
                                ptB.X = kpPrzedpolSchoda.X - (float)pkt0.X * s;
                            }
                            usefullBox.X = ptA.X;
                            // usefullBox still holds this tread's rectangle, so moving it one
                            // tread thickness puts the riser under the tread. Its height fills the
                            // rest of the rise.
                            usefullBox.Y += gruboscStopnicy * s;
                            usefullBox.Width = Math.Abs(ptB.X - ptA.X);
                            usefullBox.Height = stopWys * s - gruboscStopnicy * s;
                            liRectRectPodstZabWew.Add(usefullBox);
                            break;
                        }
                    }
                    poprzNumStopnia = stopInfo.NumStopnia;
                }
            }

            #endregion

            #region Stopnie drugie faktyczne (zabieg dolny) - if (ilStopniZa > 0)

            // Steps after the winders mirror the first loop but start odstepDoPunktuZbiegu left of
            // the convergence point.
            for (var indexStop = 0; indexStop < ilStopniZa; indexStop++)
            {
                ptStopPrzod.X = kpPrzedpolSchoda.X - odstepDoPunktuZbiegu * s - indexStop * stopSzer * s;
                ptStopPrzod.Y = yyy1_Kraw - stopWys * s;
                yyy1_Kraw = ptStopPrzod.Y;

                rawPts_DggKrawFaktycznyPol.Add(ptStopPrzod);
                rawPts_DggWewPol.Add(ptStopPrzod);
                ptStopTyl.X = ptStopPrzod.X - stopSzer * s - stopSzerPl * s;
                ptStopTyl.Y = ptStopPrzod.Y + gruboscStopnicy * s;
                rawPts_DggKrawWewPol.Add(ptStopTyl);
                rawPts_DggWewFaktycznyPol.Add(ptStopTyl);
                usefullBox.X = ptStopTyl.X;
                usefullBox.Y = ptStopPrzod.Y;
                usefullBox.Width = ptStopPrzod.X - ptStopTyl.X;
                usefullBox.Height = ptStopTyl.Y - ptStopPrzod.Y;
                liRectRectZabWew.Add(usefullBox);

                if (isPodstopnica)  //jesli mamy podstopnice
                {
                    var podst = new RectangleF();
                    podst.X = ptStopPrzod.X - nosekStopnia * s - gruboscPodstopnicy * s;
                    podst.Y = ptStopTyl.Y;
                    podst.Width = gruboscPodstopnicy * s;
                    podst.Height = stopWys * s - gruboscStopnicy * s;
                    liRectRectPodstZabWew.Add(podst);
                }
            }

            #endregion

            #region Punkty wymiarowe

            // Upper dimension chain: every nosing in climbing order, ending at the box's top-left
            // corner.
            var rawPts_DggKrawGorna = new List<PointF>();
            foreach (var punkt in rawPts_DggWewPol)
            {
                rawPts_DggKrawGorna.Add(punkt);
            }
            rawPts_DggKrawGorna.Add(pt);

            var rawPts_DggWewFaktycznyZab = new List<PointF>();
            foreach (var punkt in rawPts_DggWewFaktycznyPol)
            {
                rawPts_DggWewFaktycznyZab.Add(punkt);
            }

            // If the last back corner lies left of the box edge (compared at one decimal), it is
            // replaced by a point on the edge at the height of the previous corner. This needs at
            // least two back corners.
            if (Math.Round(rawPts_DggWewFaktycznyZab[rawPts_DggWewFaktycznyZab.Count - 1].X, 1)
                   < Math.Round(pt.X, 1))
            {
                var mirrorPt = new PointF();
                mirrorPt.X = pt.X;
                mirrorPt.Y = rawPts_DggWewFaktycznyZab[rawPts_DggWewFaktycznyZab.Count - 2].Y;
                rawPts_DggWewFaktycznyZab.RemoveAt(rawPts_DggWewFaktycznyZab.Count - 1);
                rawPts_DggWewFaktycznyZab.Add(mirrorPt);
            }

            // Publishes the drawing box corners to class fields.
            minPt = pt;
            maxPt = liPtNaroznik[0];

            #endregion

            #region Znajdowanie punktów łamanej linii krawędzi policzka

            var rawPoints_DggKrawGorna = new List<PointF>();
            var rawPoints_DggKrawDolna = new List<PointF>();

            // The upper edge runs parallel to the line through the nosings, offset perpendicularly
            // by dl_.
            float odstKrawGornej = dl_;
            var linie = new List<c2dLine>();  //proste krawedzi gornej policzka
            var linie2 = new List<c2dLine>();  //proste krawedzi dolnej policzka

            var l2d0 = new c2dLine();
            var l2d0B = new c2dLine();

            // Horizontal reference through the bottom-right corner. It is used only to tell the
            // two candidate parallels apart.
            var l2dPoziom = new c2dLine(liPtNaroznik[0], new PointF(liPtNaroznik[0].X + 10, liPtNaroznik[0].Y));

            // One line per pair of adjacent real nosings. The edge rises to the left, so the
            // parallel crossing the reference further right lies on the smaller-Y side of the
            // nosings. The second IntersectInvinit swaps its ref arguments, so ptX holds l2d0's
            // crossing and ptY holds l2d0B's.
            for (var i0 = 1; i0 < rawPts_DggKrawFaktycznyPol.Count; i0++)
            {
                l2d = new c2dLine(rawPts_DggKrawFaktycznyPol[i0], rawPts_DggKrawFaktycznyPol[i0 - 1]);
                l2d.CreateParallelLines(odstKrawGornej * s, ref l2d0, ref l2d0B);
                l2d0.IntersectInvinit(l2dPoziom, ref ptX, ref ptY);
                l2d0B.IntersectInvinit(l2dPoziom, ref ptY, ref ptX);
                if (ptX.X >= ptY.X)
                {
                    linie.Add(l2d0);
                }
                else
                {
                    linie.Add(l2d0B);
                }
            }

            // The lower edge is the upper edge shifted by the stringer height. Keeping the
            // parallel with the smaller crossing X puts it on the opposite side.
            for (var i0 = 0; i0 < linie.Count; i0++)
            {
                linie[i0].CreateParallelLines(polWys * s, ref l2d0, ref l2d0B);
                l2d0.IntersectInvinit(l2dPoziom, ref ptX, ref ptY);
                l2d0B.IntersectInvinit(l2dPoziom, ref ptY, ref ptX);
                if (ptX.X <= ptY.X)
                {
                    linie2.Add(l2d0);
                }
                else
                {
                    linie2.Add(l2d0B);
                }
            }

            bool ostStopienNaWysKond = ((Bieg2D)Biegi[0]).OstStopienNaWysKond;
            // When the last step is at landing height, an extra lower-edge line runs from
            // 0.66·height below pt to the point one height right of and below pt.
            if (ostStopienNaWysKond)
            {
                var ptKond1 = new PointF(pt.X, pt.Y + 0.66f * polWys * s);
                var ptKond2 = new PointF(pt.X + polWys * s, pt.Y + polWys * s);
                l2d = new c2dLine(ptKond1, ptKond2);
                linie2.Add(l2d);
            }

            // Boundary lines close both edges on the box: the upper edge starts on the vertical
            // through the corner and ends on the horizontal through pt. The lower edge starts on
            // the horizontal through the corner and ends on the vertical through pt.
            l2d = new c2dLine(pt, new PointF(pt.X + 10, pt.Y));
            linie.Add(l2d);
            l2d = new c2dLine(pt, new PointF(pt.X, pt.Y + 10));
            linie2.Add(l2d);
            l2d = new c2dLine(liPtNaroznik[0], new PointF(liPtNaroznik[0].X, liPtNaroznik[0].Y + 10));
            linie.Insert(0, l2d);
            l2d = new c2dLine(liPtNaroznik[0], new PointF(liPtNaroznik[0].X + 10, liPtNaroznik[0].Y));
            linie2.Insert(0, l2d);

            float podst0 = 2; //minimalna roznica katow [st.] by punkt zostal uznany za naroznik
            const float rad2deg0 = 57.295776f;

            for (var i0 = 1; i0 < linie.Count; i0++)
            {
                if (linie[i0].IntersectInvinit(linie[i0 - 1], ref ptX, ref ptY) != 0)
                {
                    float g3 = rad2deg0 * (float)Math.Atan((linie[i0].EndPt.Y - linie[i0].StartPt.Y) / (linie[i0].EndPt.X - linie[i0].StartPt.X));
                    float g2 = rad2deg0 * (float)Math.Atan((linie[i0 - 1].EndPt.Y - linie[i0 - 1].StartPt.Y) / (linie[i0 - 1].EndPt.X - linie[i0 - 1].StartPt.X));
                    float g1 = (g3 > g2) ? g3 - g2 : g2 - g3;
                    if (g1 > podst0) rawPoints_DggKrawGorna.Add(ptX);
                }
            }

            for (var i0 = 1; i0 < linie2.Count; i0++)
            {
                if (linie2[i0].IntersectInvinit(linie2[i0 - 1], ref ptX, ref ptY) != 0)
                {
                    float g3 = rad2deg0 * (float)Math.Atan((linie2[i0].EndPt.Y - linie2[i0].StartPt.Y) / (linie2[i0].EndPt.X - linie2[i0].StartPt.X));
                    float g2 = rad2deg0 * (float)Math.Atan((linie2[i0 - 1].EndPt.Y - linie2[i0 - 1].StartPt.Y) / (linie2[i0 - 1].EndPt.X - linie2[i0 - 1].StartPt.X));
                    float g1 = (g3 > g2) ? g3 - g2 : g2 - g3;
                    if (g1 > podst0) rawPoints_DggKrawDolna.Add(ptX);
                }
            }

            // The lower edge must stay inside the box: its last point may not pass pt's Y, and its
            // first may not pass the corner's X. Both need a non-empty list.
            var uselessPoint0_ = rawPoints_DggKrawDolna[rawPoints_DggKrawDolna.Count - 1];
            if (uselessPoint0_.Y < pt.Y)
            {
                var mirrorPt0 = new PointF(rawPoints_DggKrawDolna[rawPoints_DggKrawDolna.Count - 1].X, pt.Y);
                rawPoints_DggKrawDolna[rawPoints_DggKrawDolna.Count - 1] = mirrorPt0;
            }
            var uselessPoint0 = rawPoints_DggKrawDolna[0];
            if (uselessPoint0.X > liPtNaroznik[0].X)
            {
                var mirrorPt0 = new PointF(liPtNaroznik[0].X, rawPoints_DggKrawDolna[0].Y);
                rawPoints_DggKrawDolna[0] = mirrorPt0;
            }

            RepairPtsList(rawPoints_DggKrawGorna);
            RepairPtsList(rawPoints_DggKrawDolna);

            #endregion

            var ptk = new PointF();

            if (indexFragmPol != -1)
            {
                #region Punkt przeciecia krawedzi z linia pionowa w punkcie zbiegu
                // For fragments 0 and 1, each edge gets a vertex where it crosses the vertical
                // through the convergence point. The vertex is inserted before the first point
                // left of that vertical, so the later X filters keep it on both sides.
                if (indexFragmPol < 4)
                {
                    var indexWstaw = -1;
                    for (var i = 1; i < rawPoints_DggKrawGorna.Count; i++)
                    {
                        if (rawPoints_DggKrawGorna[i].X < kpPrzedpolSchoda.X)
                        {
                            l2d = new c2dLine(rawPoints_DggKrawGorna[i], rawPoints_DggKrawGorna[i - 1]);
                            l2d_Y = new c2dLine(kpPrzedpolSchoda, new PointF(kpPrzedpolSchoda.X, kpPrzedpolSchoda.Y + 10));
                            l2d.IntersectInvinit(l2d_Y, ref ptX, ref ptY);
                            indexWstaw = i;
                            break;
                        }
                    }
                    if (indexWstaw != -1)
                    {
                        rawPoints_DggKrawGorna.Insert(indexWstaw, ptX);
                    }

                    indexWstaw = -1;
                    for (var i = 1; i < rawPoints_DggKrawDolna.Count; i++)
                    {
                        if (rawPoints_DggKrawDolna[i].X < kpPrzedpolSchoda.X)
                        {
                            l2d = new c2dLine(rawPoints_DggKrawDolna[i], rawPoints_DggKrawDolna[i - 1]);
                            l2d_Y = new c2dLine(kpPrzedpolSchoda, new PointF(kpPrzedpolSchoda.X, kpPrzedpolSchoda.Y + 10));
                            l2d.IntersectInvinit(l2d_Y, ref ptX, ref ptY);
                            indexWstaw = i;
                            break;
                        }
                    }
                    // The lower-edge crossing is pulled up to the bottom of the box if it falls
                    // below it.
                    if (ptX.Y > liPtNaroznik[0].Y)
                    {
                        ptX.Y = liPtNaroznik[0].Y;
                    }
                    if (indexWstaw != -1)
                    {
                        rawPoints_DggKrawDolna.Insert(indexWstaw, ptX);
                    }
                }
                #endregion

                // Values other than 0, 1 and 4 fall through the switch. The liPol lists then keep
                // their previous content before the deduplication and shift below.
                switch (indexFragmPol)
                {
                    // Whole stringer: all edges, treads, risers, dimension points and the
                    // convergence point are copied unfiltered.
                    case 4:
                        #region Cale rozwiniecie
                        liPolKrawGorna.Clear();
                        foreach (var punkt in rawPoints_DggKrawGorna)
                        {
                            liPolKrawGorna.Add(punkt);
                        }
                        liPolKrawDolna.Clear();
                        foreach (var punkt in rawPoints_DggKrawDolna)
                        {
                            liPolKrawDolna.Add(punkt);
                        }
                        liPolStopnie.Clear();
                        foreach (var punkt in liRectRectZabWew)
                        {
                            liPolStopnie.Add(punkt);
                        }
                        liPolPodstopnie.Clear();
                        foreach (var punkt in liRectRectPodstZabWew)
                        {
                            liPolPodstopnie.Add(punkt);
                        }
                        liPol_KrawPionowa.Clear();
                        liPol_KrawPionowa.Add(kpPrzedpolSchoda);
                        liPol_DimPtsGorne.Clear();
                        foreach (var punkt in rawPts_DggKrawGorna)
                        {
                            liPol_DimPtsGorne.Add(punkt);
                        }
                        liPol_DimPtsDolne.Clear();
                        foreach (var punkt in rawPts_DggWewFaktycznyZab)
                        {
                            liPol_DimPtsDolne.Add(punkt);
                        }
                        #endregion
                        break;
                    // Keeps the part from the convergence vertical to the corner, X ≥
                    // kpPrzedpolSchoda.X. The edge end on the vertical is then pushed one stringer
                    // thickness to the right.
                    case 0:
                        #region Lewa polowa

                        #region Odsianie punktów krawędzi górnej
                        liPolKrawGorna.Clear();
                        foreach (var punkt in rawPoints_DggKrawGorna)
                        {
                            if (punkt.X >= kpPrzedpolSchoda.X)
                            {
                                liPolKrawGorna.Add(punkt);
                            }
                        }

                        // Points lying between the end X and end X + thickness are moved onto the
                        // vertical at end X + thickness, along the line to their predecessor.
                        // Example: end at 100 and thickness 40 move a point at 120 to X = 140.
                        // This keeps the polyline from folding back after the end point is
                        // shifted.
                        for (var i = 0; i < liPolKrawGorna.Count; i++)
                        {
                            var ptTmp = liPolKrawGorna[i];
                            if ((ptTmp.X > liPolKrawGorna[liPolKrawGorna.Count - 1].X) && (ptTmp.X < (liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPoliczka)))
                            {
                                if (i > 0)
                                {
                                    var punktWyliczony = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPoliczka, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                                    var kierunek = new PointF(punktWyliczony.X, punktWyliczony.Y + 10);
                                    l2d = new c2dLine(punktWyliczony, kierunek);
                                    var wyliczonyKierunek = new PointF(ptTmp.X, ptTmp.Y);
                                    l2d_Y = new c2dLine(wyliczonyKierunek, new PointF(liPolKrawGorna[i - 1].X, liPolKrawGorna[i - 1].Y));

                                    l2d.IntersectInvinit(l2d_Y, ref ptX, ref ptY);

                                    liPolKrawGorna[i] = ptX;
                                }
                            }
                        }

                        // The shift to X + thickness happens after the adjustment loop, which
                        // reads the unshifted end X.
                        var wystepGory = liPolKrawGorna[liPolKrawGorna.Count - 1];
                        wystepGory.X += gruboscPoliczka;
                        liPolKrawGorna[liPolKrawGorna.Count - 1] = wystepGory;

                        #endregion

                        #region Odsianie punktów krawędzi dolnej
                        liPolKrawDolna.Clear();
                        foreach (var punkt in rawPoints_DggKrawDolna)
                        {
                            if (punkt.X >= kpPrzedpolSchoda.X)
                            {
                                liPolKrawDolna.Add(punkt);
                            }
                        }

                        for (var i = 0; i < liPolKrawDolna.Count; i++)
                        {
                            var ptTmp = liPolKrawDolna[i];
                            if ((ptTmp.X > liPolKrawDolna[liPolKrawDolna.Count - 1].X) && (ptTmp.X < (liPolKrawDolna[liPolKrawDolna.Count - 1].X + gruboscPoliczka)))
                            {
                                if (i > 0)
                                {
                                    var punktWyliczony = new PointF(liPolKrawDolna[liPolKrawDolna.Count - 1].X + gruboscPoliczka, liPolKrawDolna[liPolKrawDolna.Count - 1].Y);
                                    var kierunek = new PointF(punktWyliczony.X, punktWyliczony.Y + 10);
                                    l2d = new c2dLine(punktWyliczony, kierunek);
                                    var wyliczonyKierunek = new PointF(ptTmp.X, ptTmp.Y);
                                    l2d_Y = new c2dLine(wyliczonyKierunek, new PointF(liPolKrawDolna[i - 1].X, liPolKrawDolna[i - 1].Y));

                                    l2d.IntersectInvinit(l2d_Y, ref ptX, ref ptY);

                                    liPolKrawDolna[i] = ptX;
                                }
                            }
                        }

                        wystepGory = liPolKrawDolna[liPolKrawDolna.Count - 1];
                        wystepGory.X += gruboscPoliczka;
                        liPolKrawDolna[liPolKrawDolna.Count - 1] = wystepGory;

                        #endregion

                        #region Odsianie stopni i podstopnic

                        // A tread or riser is kept if it starts at or right of the vertical, or
                        // extends past it. A rectangle straddling the vertical appears in both
                        // halves.
                        liPolStopnie.Clear();
                        foreach (var punkt in liRectRectZabWew)
                        {
                            if (punkt.X >= kpPrzedpolSchoda.X ||
                                (punkt.X + punkt.Width > kpPrzedpolSchoda.X))
                            {
                                liPolStopnie.Add(punkt);
                            }
                        }

                        liPolPodstopnie.Clear();
                        foreach (var punkt in liRectRectPodstZabWew)
                        {
                            if (punkt.X >= kpPrzedpolSchoda.X ||
                                (punkt.X + punkt.Width > kpPrzedpolSchoda.X))
                            {
                                liPolPodstopnie.Add(punkt);
                            }
                        }

                        #endregion
                        #endregion
                        break;
                    // Keeps the part from the top-left corner to the convergence vertical, X ≤
                    // kpPrzedpolSchoda.X.
                    case 1:
                        #region Prawa polowa

                        #region Odsianie punktów krawędzi górnej
                        liPolKrawGorna.Clear();
                        foreach (var punkt in rawPoints_DggKrawGorna)
                        {
                            if (punkt.X <= kpPrzedpolSchoda.X)
                                liPolKrawGorna.Add(punkt);
                        }
                        #endregion

                        #region Odsianie punktów krawędzi dolnej
                        liPolKrawDolna.Clear();
                        foreach (var punkt in rawPoints_DggKrawDolna)
                        {
                            if (punkt.X <= kpPrzedpolSchoda.X)
                                liPolKrawDolna.Add(punkt);
                        }

                        #region poprawka liPolKrawDolna[0]
                        // Needs at least two lower-edge points. If the first two differ in height,
                        // a point one thickness left of the first is inserted after it. If they
                        // are level but closer than a thickness, that point goes after the second.
                        if (liPolKrawDolna[1].Y != liPolKrawDolna[0].Y)
                        {
                            var pkty = new PointF(liPolKrawDolna[0].X - gruboscPoliczka, liPolKrawDolna[0].Y);
                            liPolKrawDolna.Insert(1, pkty);
                        }
                        else
                        {
                            if (Math.Abs(liPolKrawDolna[0].X - liPolKrawDolna[1].X) < gruboscPoliczka)
                            {
                                var pkty = new PointF(liPolKrawDolna[0].X - gruboscPoliczka, liPolKrawDolna[0].Y);
                                liPolKrawDolna.Insert(2, pkty);
                            }
                        }
                        #endregion

                        #endregion

                        #region Odsianie stopni i podstopnic

                        // Treads and risers starting left of the vertical are kept.
                        liPolStopnie.Clear();
                        foreach (var punkt in liRectRectZabWew)
                        {
                            if (punkt.X < kpPrzedpolSchoda.X || (punkt.X + punkt.Width <= kpPrzedpolSchoda.X))
                            {
                                liPolStopnie.Add(punkt);
                            }
                        }

                        liPolPodstopnie.Clear();
                        foreach (var punkt in liRectRectPodstZabWew)
                        {
                            if (punkt.X < kpPrzedpolSchoda.X || (punkt.X + punkt.Width <= kpPrzedpolSchoda.X))
                            {
                                liPolPodstopnie.Add(punkt);
                            }
                        }

                        #endregion
                        #endregion
                        break;
                }

                #region Usuwanie powtarzających się punktów

                // Only consecutive duplicates are removed. Their indices are collected first and
                // removed from the back, so earlier indices stay valid.
                var diffrent = new List<int>();
                for (var i = 1; i < liPolKrawGorna.Count; i++)
                {
                    if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
                    {
                        diffrent.Add(i);
                    }
                }
                for (var i = diffrent.Count - 1; i >= 0; i--)
                {
                    liPolKrawGorna.RemoveAt(diffrent[i]);
                }

                diffrent = new List<int>();
                for (var i = 1; i < liPolKrawDolna.Count; i++)
                {
                    if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                    {
                        diffrent.Add(i);
                    }
                }
                for (var i = diffrent.Count - 1; i >= 0; i--)
                {
                    liPolKrawDolna.RemoveAt(diffrent[i]);
                }

                #endregion

                #region Ustawianie punktów w układ współrzędnych (x,y) = (0,0)
                // Origin for the local coordinates: the box's top-left corner for fragments 1 and
                // 4, and the shifted end of the upper edge for fragment 0.
                var ptStart = PointF.Empty;
                var rctStart = RectangleF.Empty;
                if (indexFragmPol == 1 || indexFragmPol == 4)
                {
                    ptStart = new PointF(pt.X, pt.Y);
                }
                else
                {
                    ptStart = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                }

                // Every list is shifted to the origin and divided by s. Since s is 1 here, only
                // the shift changes the values.
                for (var i = 0; i < liPolKrawGorna.Count; i++)
                {
                    ptk = new PointF();
                    ptk.X = liPolKrawGorna[i].X - ptStart.X;
                    ptk.X /= s;
                    ptk.Y = liPolKrawGorna[i].Y - ptStart.Y;
                    ptk.Y /= s;
                    liPolKrawGorna[i] = ptk;
                }

                for (var i = 0; i < liPolKrawDolna.Count; i++)
                {
                    ptk = new PointF();
                    ptk.X = liPolKrawDolna[i].X - ptStart.X;
                    ptk.X /= s;
                    ptk.Y = liPolKrawDolna[i].Y - ptStart.Y;
                    ptk.Y /= s;
                    liPolKrawDolna[i] = ptk;
                }

                for (var i = 0; i < liPolStopnie.Count; i++)
                {
                    rctStart = new RectangleF();
                    rctStart.X = liPolStopnie[i].X - ptStart.X;
                    rctStart.X /= s;
                    rctStart.Y = liPolStopnie[i].Y - ptStart.Y;
                    rctStart.Y /= s;
                    rctStart.Width = liPolStopnie[i].Width / s;
                    rctStart.Height = liPolStopnie[i].Height / s;
                    liPolStopnie[i] = rctStart;
                }

                for (var i = 0; i < liPolPodstopnie.Count; i++)
                {
                    rctStart = new RectangleF();
                    rctStart.X = liPolPodstopnie[i].X - ptStart.X;
                    rctStart.X /= s;
                    rctStart.Y = liPolPodstopnie[i].Y - ptStart.Y;
                    rctStart.Y /= s;
                    rctStart.Width = liPolPodstopnie[i].Width / s;
                    rctStart.Height = liPolPodstopnie[i].Height / s;
                    liPolPodstopnie[i] = rctStart;
                }

                for (var i = 0; i < liPol_KrawPionowa.Count; i++)
                {
                    ptk = new PointF();
                    ptk.X = liPol_KrawPionowa[i].X - ptStart.X;
                    ptk.X /= s;
                    ptk.Y = liPol_KrawPionowa[i].Y - ptStart.Y;
                    ptk.Y /= s;
                    liPol_KrawPionowa[i] = ptk;
                }

                for (var i = 0; i < liPol_DimPtsGorne.Count; i++)
                {
                    ptk = new PointF();
                    ptk.X = liPol_DimPtsGorne[i].X - ptStart.X;
                    ptk.X /= s;
                    ptk.Y = liPol_DimPtsGorne[i].Y - ptStart.Y;
                    ptk.Y /= s;
                    liPol_DimPtsGorne[i] = ptk;
                }

                for (var i = 0; i < liPol_DimPtsDolne.Count; i++)
                {
                    ptk = new PointF();
                    ptk.X = liPol_DimPtsDolne[i].X - ptStart.X;
                    ptk.X /= s;
                    ptk.Y = liPol_DimPtsDolne[i].Y - ptStart.Y;
                    ptk.Y /= s;
                    liPol_DimPtsDolne[i] = ptk;
                }
                #endregion
            }
            else
            {
                // Full drawing: bbox starts as the whole drawing box and is replaced per segment
                // for the chained dimensions.
                bbox = new RectangleF(pt.X, pt.Y, size[0].Width * s, size[0].Height * s);

                UstawUkladWspolrz(c, g);

                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(w_, 0);      //przenosze uklad (punkt 0,0) o szerokosc rysunku
                    g.ScaleTransform(-1, 1);            //i odbijam go w poziomie.
                }

                // The dimension helper takes the current Graphics, so it follows the coordinate
                // setup applied on the line above.
                liWym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                liWym.IloscMiejscPoPrzecinku = 2;
                liWym.s = s;
                liWym.PominPionowe = false;
                liWym.PominPoziome = false;
                liWym.IloscMiejscPoPrzecinku = 1;

                // One upper dimension per pair of adjacent nosing points, including the final
                // segment to pt. Each uses the bounding box of its two points.
                for (var i = 1; i < rawPts_DggKrawGorna.Count; i++)
                {
                    bbox = new RectangleF(rawPts_DggKrawGorna[i].X, rawPts_DggKrawGorna[i].Y, System.Math.Abs(rawPts_DggKrawGorna[i - 1].X - rawPts_DggKrawGorna[i].X), System.Math.Abs(rawPts_DggKrawGorna[i - 1].Y - rawPts_DggKrawGorna[i].Y));
                    liWym.RysujWgBBox2(rawPts_DggKrawGorna[i], rawPts_DggKrawGorna[i - 1], s, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                // Lower chained dimensions run along the back tread corners.
                for (var i = 1; i < rawPts_DggWewFaktycznyZab.Count; i++)
                {
                    bbox = new RectangleF(rawPts_DggWewFaktycznyZab[i].X, rawPts_DggWewFaktycznyZab[i].Y, System.Math.Abs(rawPts_DggWewFaktycznyZab[i - 1].X - rawPts_DggWewFaktycznyZab[i].X), System.Math.Abs(rawPts_DggWewFaktycznyZab[i - 1].Y - rawPts_DggWewFaktycznyZab[i].Y));
                    liWym.RysujWgBBox2(rawPts_DggWewFaktycznyZab[i], rawPts_DggWewFaktycznyZab[i - 1], s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                // Overall dimensions measure against the whole drawing box. They give the spans
                // from the last back corner to the convergence point, from the convergence point
                // to the corner, and from the last back corner to the corner. The last of these
                // passes 1 instead of 0 as the final argument. The vertical total on the left runs
                // from the corner to pt.
                bbox = new RectangleF(pt.X, pt.Y, size[0].Width * s, size[0].Height * s);  //reset bbox'a dla wymiarow calkowitych

                liWym.IloscMiejscPoPrzecinku = 2;
                liWym.RysujWgBBox2(rawPts_DggWewFaktycznyZab[rawPts_DggWewFaktycznyZab.Count - 1], kpPrzedpolSchoda, s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                liWym.RysujWgBBox2(kpPrzedpolSchoda, liPtNaroznik[0], s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                liWym.RysujWgBBox2(rawPts_DggWewFaktycznyZab[rawPts_DggWewFaktycznyZab.Count - 1], liPtNaroznik[0], s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                liWym.RysujWgBBox2(liPtNaroznik[0], new PointF(pt.X, pt.Y), s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // In curved mode each edge is drawn as a cardinal spline through its vertices when
                // it has at least two. Otherwise the vertices are joined by straight segments.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (rawPoints_DggKrawGorna.Count > 1)
                    {
                        g.DrawCurve(p, rawPoints_DggKrawGorna.ToArray(), CurveTension_KrawGornaPol);
                    }
                    if (rawPoints_DggKrawDolna.Count > 1)
                    {
                        g.DrawCurve(p, rawPoints_DggKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
                    }
                }
                else
                {
                    for (var i = 0; i < rawPoints_DggKrawGorna.Count - 1; i++)
                    {
                        g.DrawLine(p, rawPoints_DggKrawGorna[i], rawPoints_DggKrawGorna[i + 1]);
                    }

                    for (var i = 0; i < rawPoints_DggKrawDolna.Count - 1; i++)
                    {
                        g.DrawLine(p, rawPoints_DggKrawDolna[i], rawPoints_DggKrawDolna[i + 1]);
                    }
                }

                // Closing segments join both edges to the bottom-right corner and to pt. They
                // index the first and last vertex, so both edge lists must be non-empty.
                g.DrawLine(p, liPtNaroznik[0], rawPoints_DggKrawDolna[0]);
                g.DrawLine(p, liPtNaroznik[0], rawPoints_DggKrawGorna[0]);
                g.DrawLine(p, pt, rawPoints_DggKrawGorna[rawPoints_DggKrawGorna.Count - 1]);
                g.DrawLine(p, pt, rawPoints_DggKrawDolna[rawPoints_DggKrawDolna.Count - 1]);
                var p2 = new Pen(Podglad.KolorUzytk.Stopnie);
                // The convergence vertical is dashed in 4-unit dashes and gaps across the full box
                // height.
                var dash = new[] { 4.0f, 4.0f };
                p2.DashPattern = dash;
                g.DrawLine(p2, new PointF(kpPrzedpolSchoda.X, liPtNaroznik[0].Y), new PointF(kpPrzedpolSchoda.X, pt.Y)); //pionowa linia w punkcie zbiegu
            }

            // Returns the size pair in every non-early path. The fragment paths report their
            // results only through the liPol lists.
            return size;
        }
    }
}
