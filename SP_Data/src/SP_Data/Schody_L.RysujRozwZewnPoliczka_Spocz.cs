/*
 * Computes the unfolded outline of the outer stringer of an L-shaped stair with a landing. It
 * either draws that outline with dimension lines on a Graphics surface or, when a fragment index
 * is given, stores its pieces in member lists in model units. The method reads its sizes from the
 * first landing, the first flight and the first stringer entry, and fits the drawing into the
 * client rectangle with a clamped scale. It then walks step by step from the box's far corner to
 * place tread noses, tread and riser rectangles and the back corners of the treads. The nose
 * points are offset into top-edge lines, those lines are offset again into bottom-edge lines at
 * the stringer height, and neighbouring lines are intersected into the corner points of both
 * edges. The run direction field is flipped for the whole call and is restored on both return
 * paths.
 */
using System;
using System.Collections.Generic;
using GarbeLor;
using System.Drawing;
using System.Runtime.Serialization;
using RaldeRio.Cad2d;

namespace SP_Data {
    public partial class Schody_L : Schody2D, ISerializable {

        /// <summary>
        /// Returns the two sizes from GetDrawingSize_RozwZewnPoliczka_Spocz: ret[0] is the drawing
        /// extent in model units and ret[1] a pixel amount kept free beside it. An indexFragmPol of
        /// -1 means draw on screen or paper. The values 5, 2 and 3 make the switch fill the liPol*
        /// lists with the whole outline, the part right of the split line, or the part left of it;
        /// the switch changes no list for any other value.
        /// </summary>
        protected SizeF[] RysujRozwZewnPoliczka_Spocz(Rectangle c, Graphics g, int indexFragmPol) {
            SizeF[] ret = new SizeF[2];
            // Two pixels are kept off each dimension. On screen the preview toolbar height is also
            // taken from the usable height; print output does not subtract it.
            int w = c.Width - 2;
            int h;
            if (TrybRysowania == enTrybRysowania.Print) {
                h = c.Height - 2;
            } else {
                h = c.Height - PreviewFormToolbarHeight - 2;
            }

            UstawUkladWspolrz(c, g);
            enKierunekBiegu _kb = KierunekBiegu;
            // The run direction is flipped for the time of this call and restored just before the
            // final return, so the outer stringer is built mirrored. The early return after the
            // size check restores m_KierunekBiegu as well.
            m_KierunekBiegu = _kb == enKierunekBiegu.Lewoskretne ? enKierunekBiegu.Prawoskretne : enKierunekBiegu.Lewoskretne;

            // The mirror is chosen from KierunekBiegu after the flip. The X axis is mirrored about
            // the usable width, so a point at x is drawn at w - x: with w = 800, a point at 50
            // lands at 750.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne) {
                g.TranslateTransform(w, 0);
                g.ScaleTransform(-1, 1);
            }

            //Pobierz dane określające wymiary pierwszego spocznika, przypisz je do pól wykonania metody (dlaczego tylko z 1. spocznika? Ponieważ w przypadku istnienia 3 spoczników, kolejne nie będą operować na wartościach innych, jak pierwszy spocznik)
            int iSrPocz = 0;
            int iIloscStopSpoczPrzBieg = ((Spocznik2D)Spoczniki[iSrPocz]).LiczbaStopniPrzed;
            int iIloscStopSpoczZaBieg = ((Spocznik2D)Spoczniki[iSrPocz]).LiczbaStopniZa;
            float DodSzerSpoczPrzBiegiem = ((Spocznik2D)Spoczniki[iSrPocz]).SzerDodatkowaPrzed;
            float DodSzerSpoczZaBiegiem = ((Spocznik2D)Spoczniki[iSrPocz]).SzerDodatkowaZa;
            float WysFloor = ((Bieg2D)Biegi[0]).Wysokosc;

            float StopWys = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;

            float StopZajKratownicy = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float StropWystep = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            float WystepDolny = Policzki.PoliczkiCollection[0].WystepDolny;
            float WystepGorny = Policzki.PoliczkiCollection[0].Info_Podstawa;
            float OdstepNosekGrankic = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float WysPion = Policzki.PoliczkiCollection[0].WysokoscPion;
            float WysOgolna = Policzki.PoliczkiCollection[0].Wysokosc;
            float PoliczekStropowyMinWys = Policzki.PoliczkiCollection[0].MinWysStykuStropowego;

            float StopienWgruboscStopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;    //grubosc stopnia
            float NosekStopnia = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float StopienWgruboscPodstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;

            float P_Szerokosc = Policzki.PoliczkiCollection[0].Grubosc;
            float P_OdstepStopKrawDolna = Policzki.PoliczkiCollection[0].Info_OdstUkosnyStopKrawDolna;
            float P_Kat = Policzki.PoliczkiCollection[0].Info_KatPoliczka;
            double Sin = Math.Sin((90 - P_Kat) * 0.017453292519943295);

            float BiegSzer = ((Bieg2D)Biegi[0]).Szerokosc;
            PointF ptBieg = new PointF();
            PointF ptBiegDrugi = new PointF();
            PointF ptBiegPrzOs = new PointF();
            c2dLine KrawTemp = new c2dLine();
            c2dLine KrawTempPrzOs = new c2dLine();
            Pen PenStopnie = new Pen(Podglad.KolorUzytk.Stopnie);

            RectangleF StopienRect;
            cLiniaWymiarowa LiniaWymiarowa;

            RectangleF r = new RectangleF();
            RectangleF rPodstopnica = new RectangleF();
            bool IsPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
            RectangleF pRect;

            // Turns the vertical gap between a nose and the top edge into the perpendicular gap
            // between two parallel sloped lines. The angle term reduces to P_Kat degrees, so a gap
            // of 50 on a 60° stringer gives 50 × cos 60° = 25. The unconverted gap is still used
            // on the level landing segment, where the vertical and perpendicular gaps are the
            // same.
            float TempOdstepNosekGrankic = OdstepNosekGrankic * (float)Math.Cos((90 - (90 - P_Kat)) * 0.017453292f);
            float TempP_OdstepStopKrawDolna = P_OdstepStopKrawDolna;

            // Tread and riser rectangles in the current scale, in walking order; they are only
            // copied out in fragment mode and are not drawn here.
            List<RectangleF> lixsStopnie = new List<RectangleF>();
            List<RectangleF> lixsPodstopnice = new List<RectangleF>();

            ret = GetDrawingSize_RozwZewnPoliczka_Spocz(iSrPocz);
            float WspSkal;
            float drawingSizeWidth = ret[0].Width;
            float drawingSizeHeigth = ret[0].Height;
            int sizeWidth = (int)ret[1].Width;
            int sizeHeigth = (int)ret[1].Height;
            // Each axis divides the pixels left after the reserved margin by the model extent, and
            // the smaller ratio wins so the whole drawing fits. With w = 800, margin 100 and width
            // 3500 the ratio is 0.2; with h = 600, margin 100 and height 2000 it is 0.25; so the
            // scale is 0.2 before zoom and clamping.
            float wspWidth = (w - sizeWidth) / drawingSizeWidth;
            float wspHeigth = (h - sizeHeigth) / drawingSizeHeigth;
            WspSkal = wspWidth < wspHeigth ? wspWidth : wspHeigth;
            WspSkal *= (float)ZoomFactor;
            // Zoom is applied first and the result is then held within MIN_S..MAX_S, so zooming
            // cannot push the scale outside that range.
            WspSkal = WspSkal < MIN_S ? MIN_S : WspSkal;
            WspSkal = WspSkal > MAX_S ? MAX_S : WspSkal;
            // When printing with the fixed-scale setting, the stored WspSkalowania replaces the
            // fitted value and skips the clamping.
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala) {
                WspSkal = WspSkalowania;
            }
            // The preview receives the fitted scale before fragment mode overrides it with 1 on
            // the next line.
            Podglad.WspSkaliPodgladu = WspSkal;
            if (indexFragmPol != -1) { WspSkal = 1f; } //podczas drukowania bez skalowania wymiary mają mieć określone wymiary

            // Centres the scaled drawing in the usable area: with w = 800 and a scaled width of
            // 700, the box starts 50 pixels in. The same offset becomes the preview block
            // insertion point.
            PointF bbOffsetLeftBottom = new PointF((w - drawingSizeWidth * WspSkal) / 2, (h - drawingSizeHeigth * WspSkal) / 2);
            Podglad.ptBlockInsertionPoint.X = bbOffsetLeftBottom.X;
            Podglad.ptBlockInsertionPoint.Y = bbOffsetLeftBottom.Y;

            // Both sides carry WspSkal, so for a positive scale this compares the model width with
            // the stringer thickness plus 5. A drawing not wider than that is not drawn, and only
            // the run direction is restored.
            if (drawingSizeWidth * WspSkal <= P_Szerokosc * WspSkal + 5 * WspSkal) {
                m_KierunekBiegu = _kb;
                return ret;
            }

            // Clips all later drawing to the drawing box grown by one pixel on each side.
            RectangleF rClip = new RectangleF();
            rClip.X = bbOffsetLeftBottom.X - 1;
            rClip.Y = bbOffsetLeftBottom.Y - 1;
            rClip.Width = drawingSizeWidth * WspSkal + 2;
            rClip.Height = drawingSizeHeigth * WspSkal + 2;
            g.SetClip(rClip);


            PointF li0 = new PointF();
            List<PointF> listPtsGorMaxTemp = new List<PointF>();

            li0 = new PointF();
            // li0 is the box corner opposite bbOffsetLeftBottom. The steps are walked from it
            // towards smaller X and smaller Y, and listPtsGorMaxTemp[0] keeps it as the reference
            // point for everything below.
            li0.X = bbOffsetLeftBottom.X + drawingSizeWidth * WspSkal;
            li0.Y = bbOffsetLeftBottom.Y + drawingSizeHeigth * WspSkal;
            listPtsGorMaxTemp.Insert(0, li0);

            PointF liGorna = new PointF();
            PointF liDolna = new PointF();
            List<PointF> listPtsGorna = new List<PointF>();
            List<PointF> listPtsDolna = new List<PointF>();

            int i; int ie2;

            // lastY carries the nose height from step to step and across the landing, so each nose
            // sits one rise (StopWys) beyond the previous one.
            float lastY = li0.Y;

            // Flight before the landing: nose i lies WystepDolny plus i goings from the corner.
            // With corner X 1000, WystepDolny 30, going 250 and scale 1, the noses are at X 970,
            // 720 and so on. With corner Y 500 and rise 180, their Y values are 320, 140 and so
            // on. If LiczbaStopniPrzed is 0, the loop adds nothing.
            for (i = 0; i < iIloscStopSpoczPrzBieg; i++) {
                ptBiegPrzOs.X = listPtsGorMaxTemp[0].X - WystepDolny * WspSkal - i * StopZajKratownicy * WspSkal;
                ptBiegPrzOs.Y = lastY - StopWys * WspSkal;
                lastY = ptBiegPrzOs.Y;
                listPtsGorna.Add(ptBiegPrzOs);

                // An ordinary tread reaches one going plus SzerokoscPlus back from its nose and is
                // one tread thickness deep. liDolna is its back corner on the underside and also
                // becomes a point of the bottom dimension chain.
                if (i != iIloscStopSpoczPrzBieg - 1) {
                    liDolna.X = ptBiegPrzOs.X - StopZajKratownicy * WspSkal - StropWystep * WspSkal;
                    liDolna.Y = ptBiegPrzOs.Y + StopienWgruboscStopnicy * WspSkal;
                    listPtsDolna.Add(liDolna);

                    StopienRect = new RectangleF();
                    StopienRect.X = liDolna.X;
                    StopienRect.Y = ptBiegPrzOs.Y;
                    StopienRect.Width = ptBiegPrzOs.X - liDolna.X;
                    StopienRect.Height = liDolna.Y - ptBiegPrzOs.Y;

                    lixsStopnie.Add(StopienRect);
                } else if (i == iIloscStopSpoczPrzBieg - 1) // będzie w ostatnim
                  {
                    // The last tread before the turn is the landing board. It spans both extra
                    // landing widths, twice the flight width and SzerokoscPlus, so its rectangle
                    // covers the whole landing.
                    liDolna.X = ptBiegPrzOs.X - DodSzerSpoczPrzBiegiem * WspSkal - 2 * BiegSzer * WspSkal - DodSzerSpoczZaBiegiem * WspSkal - StropWystep * WspSkal;
                    liDolna.Y = ptBiegPrzOs.Y + StopienWgruboscStopnicy * WspSkal;
                    listPtsDolna.Add(liDolna);

                    rPodstopnica = new RectangleF();
                    rPodstopnica.X = liDolna.X;
                    rPodstopnica.Y = ptBiegPrzOs.Y;
                    rPodstopnica.Width = ptBiegPrzOs.X - liDolna.X;
                    rPodstopnica.Height = liDolna.Y - ptBiegPrzOs.Y;

                    lixsStopnie.Add(rPodstopnica);
                }

                // A riser sits behind the nose overhang (Nosek) and is one riser thickness wide.
                // It runs from the underside of its tread for one rise minus one tread thickness,
                // so it ends exactly at the top face of the tread one step back.
                if (IsPodstopnica) {
                    pRect = new RectangleF();
                    pRect.X = ptBiegPrzOs.X - NosekStopnia * WspSkal - StopienWgruboscPodstopnicy * WspSkal;
                    pRect.Y = liDolna.Y;
                    pRect.Width = StopienWgruboscPodstopnicy * WspSkal;
                    pRect.Height = StopWys * WspSkal - StopienWgruboscStopnicy * WspSkal;
                    lixsPodstopnice.Add(pRect);
                }
            }

            PointF ptBiegPoSt, li2;
            ptBiegPoSt = new PointF();
            // ptBiegPoSt marks, at the corner's Y, where the landing width begins: the last nose
            // before the landing minus DodSzerSpoczPrzBiegiem.
            ptBiegPoSt.X = listPtsGorMaxTemp[0].X - WystepDolny * WspSkal - (iIloscStopSpoczPrzBieg - 1) * StopZajKratownicy * WspSkal - DodSzerSpoczPrzBiegiem * WspSkal;
            ptBiegPoSt.Y = listPtsGorMaxTemp[0].Y;

            li2 = new PointF();
            // li2 lies two flight widths further on, at the far side of the landing. The split
            // line used later lies halfway between, one flight width from ptBiegPoSt.
            li2.X = ptBiegPoSt.X - 2 * BiegSzer * WspSkal;
            li2.Y = listPtsGorMaxTemp[0].Y;

            // Adds a nose at the landing level, at the same Y as the last nose, so the top chain
            // gets one level segment. The top-edge builder below recognises that segment by its
            // equal Y values.
            ptBiegPrzOs.X = li2.X - DodSzerSpoczZaBiegiem * WspSkal + StopZajKratownicy * WspSkal;
            ptBiegPrzOs.Y = lastY;
            listPtsGorna.Add(ptBiegPrzOs);

            liDolna.X = ptBiegPrzOs.X - StopZajKratownicy * WspSkal - StropWystep * WspSkal;
            liDolna.Y = ptBiegPrzOs.Y + StopienWgruboscStopnicy * WspSkal;
            listPtsDolna.Add(liDolna);

            // Flight after the landing. Its first nose lies DodSzerSpoczZaBiegiem past li2, one
            // going beyond the landing nose; the rise continues from lastY, and treads and risers
            // are built as in the first flight.
            for (i = 0; i < iIloscStopSpoczZaBieg; i++) {
                ptBiegPrzOs.X = li2.X - DodSzerSpoczZaBiegiem * WspSkal - i * StopZajKratownicy * WspSkal;
                ptBiegPrzOs.Y = lastY - StopWys * WspSkal;
                listPtsGorna.Add(ptBiegPrzOs);
                lastY = ptBiegPrzOs.Y;

                liDolna.X = ptBiegPrzOs.X - StopZajKratownicy * WspSkal - StropWystep * WspSkal;
                liDolna.Y = ptBiegPrzOs.Y + StopienWgruboscStopnicy * WspSkal;
                listPtsDolna.Add(liDolna);

                StopienRect = new RectangleF();
                StopienRect.X = liDolna.X;
                StopienRect.Y = ptBiegPrzOs.Y;
                StopienRect.Width = ptBiegPrzOs.X - liDolna.X;
                StopienRect.Height = liDolna.Y - ptBiegPrzOs.Y;

                lixsStopnie.Add(StopienRect);

                if (IsPodstopnica) {
                    pRect = new RectangleF();
                    pRect.X = ptBiegPrzOs.X - NosekStopnia * WspSkal - StopienWgruboscPodstopnicy * WspSkal;
                    pRect.Y = liDolna.Y;
                    pRect.Width = StopienWgruboscPodstopnicy * WspSkal;
                    pRect.Height = StopWys * WspSkal - StopienWgruboscStopnicy * WspSkal;
                    lixsPodstopnice.Add(pRect);
                }

            }

            // Dimension chain for the top edge: every nose in walking order, closed by the box
            // origin.
            List<PointF> lsPolKrawGorEnds = new List<PointF>();
            foreach (PointF p in listPtsGorna) {
                lsPolKrawGorEnds.Add(p);
            }
            lsPolKrawGorEnds.Add(bbOffsetLeftBottom);

            List<PointF> lsPolKrawDolEnds = new List<PointF>();
            foreach (PointF p in listPtsDolna) {
                lsPolKrawDolEnds.Add(p);
            }

            // If the last bottom corner lies beyond the box origin in X (compared after rounding
            // to one decimal), it is replaced by a point on the box's X at the Y of the corner
            // before it. This keeps the bottom dimensions on the box edge and needs at least two
            // entries in the list.
            if (Math.Round((double)lsPolKrawDolEnds[lsPolKrawDolEnds.Count - 1].X, 1) < Math.Round((double)bbOffsetLeftBottom.X, 1)) {
                li0 = new PointF();
                li0.X = bbOffsetLeftBottom.X;
                li0.Y = lsPolKrawDolEnds[lsPolKrawDolEnds.Count - 2].Y;
                lsPolKrawDolEnds.RemoveAt(lsPolKrawDolEnds.Count - 1);
                lsPolKrawDolEnds.Add(li0);
            }

            // minPt and maxPt receive the two box corners in the current scale.
            minPt = bbOffsetLeftBottom;
            maxPt = listPtsGorMaxTemp[0];

            List<PointF> listPtsKrawGorna = new List<PointF>();
            List<PointF> listPtsKrawDolna = new List<PointF>();

            float OdstepKrawGornej = TempOdstepNosekGrankic;
            List<c2dLine> lisKrzywaGorna = new List<c2dLine>();
            List<c2dLine> lisKrzywaDolna = new List<c2dLine>();
            c2dLine crLeftTemp = new c2dLine();
            c2dLine crRightTemp = new c2dLine();
            // crPoziom is a horizontal reference line through the corner; each pair of candidate
            // parallels is told apart by where its lines cross it.
            c2dLine crPoziom = new c2dLine(listPtsGorMaxTemp[0], new PointF(listPtsGorMaxTemp[0].X + 10f, listPtsGorMaxTemp[0].Y));

            for (i = 1; i < listPtsGorna.Count; i++) {
                // Level segment (the landing): the top edge is the nose line moved by the
                // unconverted OdstepNosekGrankic towards smaller Y.
                if (listPtsGorna[i].Y == listPtsGorna[i - 1].Y) {
                    PointF ptKrawStart = new PointF(listPtsGorna[i].X, listPtsGorna[i].Y - OdstepNosekGrankic * WspSkal);
                    PointF ptKrawEnd = new PointF(listPtsGorna[i - 1].X, listPtsGorna[i - 1].Y - OdstepNosekGrankic * WspSkal);
                    KrawTemp = new c2dLine(ptKrawStart, ptKrawEnd);
                    lisKrzywaGorna.Add(KrawTemp);
                } else {
                    KrawTemp = new c2dLine(listPtsGorna[i], listPtsGorna[i - 1]);
                    // Sloped segment: the nose line is offset both ways by the cos-corrected gap,
                    // and the candidate that crosses crPoziom further right is kept. For noses
                    // climbing towards smaller X and smaller Y, as built above, that is the
                    // parallel on the smaller-Y side, the same side as in the level case.
                    KrawTemp.CreateParallelLines(OdstepKrawGornej * WspSkal, ref crLeftTemp, ref crRightTemp);
                    crLeftTemp.IntersectInvinit(crPoziom, ref ptBieg, ref ptBiegDrugi);
                    crRightTemp.IntersectInvinit(crPoziom, ref ptBiegDrugi, ref ptBieg);
                    if (ptBieg.X >= ptBiegDrugi.X) {
                        lisKrzywaGorna.Add(crLeftTemp);
                    } else {
                        lisKrzywaGorna.Add(crRightTemp);
                    }
                }
            }

            // Bottom-edge lines: each top-edge line is moved by the full stringer height
            // WysOgolna. This time the candidate crossing crPoziom further left is kept, which is
            // the side towards the treads.
            for (i = 0; i < lisKrzywaGorna.Count; i++) {
                lisKrzywaGorna[i].CreateParallelLines(WysOgolna * WspSkal, ref crLeftTemp, ref crRightTemp);
                crLeftTemp.IntersectInvinit(crPoziom, ref ptBieg, ref ptBiegDrugi);
                crRightTemp.IntersectInvinit(crPoziom, ref ptBiegDrugi, ref ptBieg);
                if (ptBieg.X <= ptBiegDrugi.X) {
                    lisKrzywaDolna.Add(crLeftTemp);
                } else {
                    lisKrzywaDolna.Add(crRightTemp);
                }
            }

            // When OstStopienNaWysKond is set, an extra sloped line ends the bottom edge near the
            // box origin. It runs from 0.66 × WysOgolna to 1 × WysOgolna in Y over WysOgolna in X;
            // with WysOgolna 300 it goes from (x, y + 198) to (x + 300, y + 300).
            if (((Bieg2D)Biegi[0]).OstStopienNaWysKond) {
                PointF ptKondStart = new PointF(bbOffsetLeftBottom.X, bbOffsetLeftBottom.Y + 0.66f * WysOgolna * WspSkal);
                PointF ptKondEnd = new PointF(bbOffsetLeftBottom.X + WysOgolna * WspSkal, bbOffsetLeftBottom.Y + WysOgolna * WspSkal);
                KrawTemp = new c2dLine(ptKondStart, ptKondEnd);
                lisKrzywaDolna.Add(KrawTemp);
            }

            // Boundary lines: a horizontal and a vertical line through the box origin end the top
            // and bottom lists. A vertical and a horizontal line through the corner start them, so
            // intersecting neighbours yields edge end points on the box sides.
            KrawTemp = new c2dLine(bbOffsetLeftBottom, new PointF(bbOffsetLeftBottom.X + 10f, bbOffsetLeftBottom.Y));
            lisKrzywaGorna.Add(KrawTemp);
            KrawTemp = new c2dLine(bbOffsetLeftBottom, new PointF(bbOffsetLeftBottom.X, bbOffsetLeftBottom.Y + 10f));
            lisKrzywaDolna.Add(KrawTemp);

            KrawTemp = new c2dLine(listPtsGorMaxTemp[0], new PointF(listPtsGorMaxTemp[0].X, listPtsGorMaxTemp[0].Y + 10f));
            lisKrzywaGorna.Insert(0, KrawTemp);

            KrawTemp = new c2dLine(listPtsGorMaxTemp[0], new PointF(listPtsGorMaxTemp[0].X + 10f, listPtsGorMaxTemp[0].Y));
            lisKrzywaDolna.Insert(0, KrawTemp);

            // Turns the lines into corner points by intersecting each neighbouring pair. A point
            // is kept only if the two slopes, converted to degrees with atan (57.295776 ≈ 180/π),
            // differ by more than MinAngle. A vertical boundary line divides by zero in float,
            // giving infinity and so 90°. For example, slope 180/250 gives about 35.8° against a
            // level landing line at 0°, so that crossing is kept.
            float MinAngle = 2;
            float KrawGornAngle = 0;
            float KrawDolnAngle = 0;
            float DiffCurve = 0;
            for (i = 1; i < lisKrzywaGorna.Count; i++) {
                if (lisKrzywaGorna[i].IntersectInvinit(lisKrzywaGorna[i - 1], ref ptBieg, ref ptBiegDrugi) != 0) {
                    KrawGornAngle = 57.295776f * (float)Math.Atan((lisKrzywaGorna[i].EndPt.Y - lisKrzywaGorna[i].StartPt.Y) / (lisKrzywaGorna[i].EndPt.X - lisKrzywaGorna[i].StartPt.X));
                    KrawDolnAngle = 57.295776f * (float)Math.Atan((lisKrzywaGorna[i - 1].EndPt.Y - lisKrzywaGorna[i - 1].StartPt.Y) / (lisKrzywaGorna[i - 1].EndPt.X - lisKrzywaGorna[i - 1].StartPt.X));
                    DiffCurve = KrawGornAngle > KrawDolnAngle ? KrawGornAngle - KrawDolnAngle : KrawDolnAngle - KrawGornAngle;
                    if (DiffCurve > MinAngle) {
                        listPtsKrawGorna.Add(ptBieg);
                    }
                }
            }

            // The same corner search for the bottom-edge lines.
            for (i = 1; i < lisKrzywaDolna.Count; i++) {
                if (lisKrzywaDolna[i].IntersectInvinit(lisKrzywaDolna[i - 1], ref ptBieg, ref ptBiegDrugi) != 0) {
                    KrawGornAngle = 57.295776f * (float)Math.Atan((lisKrzywaDolna[i].EndPt.Y - lisKrzywaDolna[i].StartPt.Y) / (lisKrzywaDolna[i].EndPt.X - lisKrzywaDolna[i].StartPt.X));
                    KrawDolnAngle = 57.295776f * (float)Math.Atan((lisKrzywaDolna[i - 1].EndPt.Y - lisKrzywaDolna[i - 1].StartPt.Y) / (lisKrzywaDolna[i - 1].EndPt.X - lisKrzywaDolna[i - 1].StartPt.X));


                    DiffCurve = KrawGornAngle > KrawDolnAngle ? KrawGornAngle - KrawDolnAngle : KrawDolnAngle - KrawGornAngle;
                    if (DiffCurve > MinAngle) {
                        listPtsKrawDolna.Add(ptBieg);
                    }
                }
            }

            // Keeps the bottom edge inside the box: its last point may not have a smaller Y than
            // the box origin, and its first point may not lie beyond the corner in X.
            if (listPtsKrawDolna[listPtsKrawDolna.Count - 1].Y < bbOffsetLeftBottom.Y) {
                li0 = new PointF();
                li0.X = listPtsKrawDolna[listPtsKrawDolna.Count - 1].X;
                li0.Y = bbOffsetLeftBottom.Y;
                listPtsKrawDolna[listPtsKrawDolna.Count - 1] = li0;
            }
            if (listPtsKrawDolna[0].X > listPtsGorMaxTemp[0].X) {
                li0 = new PointF();
                li0.X = listPtsGorMaxTemp[0].X;
                li0.Y = listPtsKrawDolna[0].Y;
                listPtsKrawDolna[0] = li0;
            }

            // When only two bottom corners were found, the corner itself is put in front, so the
            // bottom edge starts there.
            if (listPtsKrawDolna.Count == 2) {
                listPtsKrawDolna.Insert(0, listPtsGorMaxTemp[0]);
            }

            RepairPtsList(listPtsKrawGorna);
            RepairPtsList(listPtsKrawDolna);

            if (indexFragmPol != -1) {
                // Fragment mode, where WspSkal is 1 and all values are in model units. ptKrawPion
                // lies on the split line, one flight width from ptBiegPoSt, in the middle of the
                // landing span.
                PointF ptKrawPion = new PointF(ptBiegPoSt.X - BiegSzer * WspSkal, listPtsGorMaxTemp[0].Y);
                int ins;
                // Only indices below 4 insert the split point; index 5 keeps the edges whole. In
                // each edge, the first point with X smaller than the split is found, and the
                // segment ending there is intersected with a vertical line through the split. The
                // crossing is inserted at that index, so the edge gets a vertex exactly on the
                // split line.
                if (indexFragmPol < 4) {
                    ins = -1;
                    for (i = 1; i < listPtsKrawGorna.Count; i++) {
                        if (listPtsKrawGorna[i].X < ptKrawPion.X) {
                            KrawTemp = new c2dLine(listPtsKrawGorna[i], listPtsKrawGorna[i - 1]);
                            KrawTempPrzOs = new c2dLine(ptKrawPion, new PointF(ptKrawPion.X, ptKrawPion.Y + 10));
                            KrawTemp.IntersectInvinit(KrawTempPrzOs, ref ptBieg, ref ptBiegDrugi);
                            ins = i;
                            break;
                        }
                    }
                    if (ins != -1) {
                        listPtsKrawGorna.Insert(ins, ptBieg);
                    }

                    ins = -1;
                    for (i = 1; i < listPtsKrawDolna.Count; i++) {
                        if (listPtsKrawDolna[i].X < ptKrawPion.X) {
                            KrawTemp = new c2dLine(listPtsKrawDolna[i], listPtsKrawDolna[i - 1]);
                            KrawTempPrzOs = new c2dLine(ptKrawPion, new PointF(ptKrawPion.X, ptKrawPion.Y + 10));
                            KrawTemp.IntersectInvinit(KrawTempPrzOs, ref ptBieg, ref ptBiegDrugi);
                            ins = i;
                            break;
                        }
                    }
                    // The bottom crossing may not go beyond the corner's Y; a larger value is cut
                    // back to it.
                    ptBieg.Y = ptBieg.Y > listPtsGorMaxTemp[0].Y ? ptBieg.Y = listPtsGorMaxTemp[0].Y : ptBieg.Y;
                    if (ins != -1) {
                        listPtsKrawDolna.Insert(ins, ptBieg);
                    }
                }

                // Copies the fragment into the member lists. Case 5 takes every point and
                // rectangle, and it is the only case that refills the split point and the
                // dimension chains.
                switch (indexFragmPol) {
                    case 5: //lewy
                        liPolKrawGorna.Clear();
                        foreach (PointF p in listPtsKrawGorna) {
                            liPolKrawGorna.Add(p);
                        }

                        liPolKrawDolna.Clear();
                        foreach (PointF p in listPtsKrawDolna) {
                            liPolKrawDolna.Add(p);
                        }

                        liPolStopnie.Clear();
                        foreach (RectangleF p in lixsStopnie) {
                            liPolStopnie.Add(p);
                        }

                        liPolPodstopnie.Clear();
                        foreach (RectangleF p in lixsPodstopnice) {
                            liPolPodstopnie.Add(p);
                        }

                        liPol_KrawPionowa.Clear();
                        liPol_KrawPionowa.Add(ptKrawPion);

                        liPol_DimPtsGorne.Clear();
                        foreach (PointF p in lsPolKrawGorEnds) {
                            liPol_DimPtsGorne.Add(p);
                        }

                        liPol_DimPtsDolne.Clear();
                        foreach (PointF p in lsPolKrawDolEnds) {
                            liPol_DimPtsDolne.Add(p);
                        }

                        break;
                    // Case 2 keeps points on or right of the split. A rectangle is kept if it
                    // starts there or reaches past the split, so pieces crossing the split also
                    // appear in this fragment.
                    case 2: //prawy
                        liPolKrawGorna.Clear();
                        foreach (PointF p in listPtsKrawGorna) {
                            if (p.X >= ptKrawPion.X)
                                liPolKrawGorna.Add(p);
                        }

                        liPolKrawDolna.Clear();
                        foreach (PointF p in listPtsKrawDolna) {
                            if (p.X >= ptKrawPion.X)
                                liPolKrawDolna.Add(p);
                        }

                        liPolStopnie.Clear();
                        foreach (RectangleF p in lixsStopnie) {
                            if (p.X >= ptKrawPion.X || (p.X + p.Width) > ptKrawPion.X)
                                liPolStopnie.Add(p);
                        }

                        liPolPodstopnie.Clear();
                        foreach (RectangleF p in lixsPodstopnice) {
                            if (p.X >= ptKrawPion.X || (p.X + p.Width) > ptKrawPion.X)
                                liPolPodstopnie.Add(p);
                        }

                        break;
                    // Case 3 keeps points on or left of the split, plus rectangles that start left
                    // of it. A point P_Szerokosc to the right of the first kept point, at the same
                    // Y, is put in front of each edge, so each edge needs at least one kept point.
                    case 3: //srodkowy
                        liPolKrawGorna.Clear();
                        foreach (PointF p in listPtsKrawGorna) {
                            if (p.X <= ptKrawPion.X)
                                liPolKrawGorna.Add(p);
                        }

                        liGorna = new PointF((float)liPolKrawGorna[0].X + (float)P_Szerokosc, (float)liPolKrawGorna[0].Y);
                        liPolKrawGorna.Insert(0, liGorna);

                        liPolKrawDolna.Clear();
                        foreach (PointF p in listPtsKrawDolna) {
                            if (p.X <= ptKrawPion.X)
                                liPolKrawDolna.Add(p);
                        }

                        liDolna = new PointF((float)liPolKrawDolna[0].X + (float)P_Szerokosc, (float)liPolKrawDolna[0].Y);
                        liPolKrawDolna.Insert(0, liDolna);

                        liPolStopnie.Clear();
                        foreach (RectangleF p in lixsStopnie) {
                            if (p.X < ptKrawPion.X || (p.X + p.Width) <= ptKrawPion.X)
                                liPolStopnie.Add(p);
                        }

                        liPolPodstopnie.Clear();
                        foreach (RectangleF p in lixsPodstopnice) {
                            if (p.X < ptKrawPion.X || (p.X + p.Width) <= ptKrawPion.X)
                                liPolPodstopnie.Add(p);
                        }

                        break;
                }

                //zwolnij punkty nakładające się na siebie
                List<int> sil;
                // Consecutive equal points are collected by index and then removed from the back,
                // so earlier indices stay valid. For example, [A, A, B, B] gives indices 1 and 3;
                // removing 3 and then 1 leaves [A, B].
                sil = new List<int>();
                for (i = 1; i < liPolKrawGorna.Count; i++) {
                    if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1])) {
                        sil.Add(i);
                    }
                }
                for (ie2 = sil.Count - 1; ie2 >= 0; ie2--) {
                    liPolKrawGorna.RemoveAt((int)sil[ie2]);
                }

                sil = new List<int>();
                for (i = 1; i < liPolKrawDolna.Count; i++) {
                    if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1])) {
                        sil.Add(i);
                    }
                }
                for (ie2 = sil.Count - 1; ie2 >= 0; ie2--) {
                    liPolKrawDolna.RemoveAt((int)sil[ie2]);
                }

                // Origin of the fragment: the box origin for cases 3 and 5, otherwise the last
                // point of the filtered top edge.
                PointF lt = PointF.Empty;
                RectangleF ltr = RectangleF.Empty;
                if (indexFragmPol == 3 || indexFragmPol == 5) {
                    lt = new PointF(bbOffsetLeftBottom.X, bbOffsetLeftBottom.Y);
                } else {
                    lt = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                }

                //ustaw wszystko w ukladzie (0,0)
                for (i = 0; i < liPolKrawGorna.Count; i++) {
                    // Each point is shifted by the origin and divided by WspSkal, which is 1 here:
                    // (350, 220) with origin (50, 40) becomes (300, 180). Rectangles move the same
                    // way and keep their size.
                    liPolKrawGorna[i] = new PointF((liPolKrawGorna[i].X - lt.X) / WspSkal, (liPolKrawGorna[i].Y - lt.Y) / WspSkal);
                }
                for (i = 0; i < liPolKrawDolna.Count; i++) {
                    liPolKrawDolna[i] = new PointF((liPolKrawDolna[i].X - lt.X) / WspSkal, (liPolKrawDolna[i].Y - lt.Y) / WspSkal);
                }

                for (i = 0; i < liPolStopnie.Count; i++) {
                    ltr = new RectangleF((liPolStopnie[i].X - lt.X) / WspSkal, (liPolStopnie[i].Y - lt.Y) / WspSkal, liPolStopnie[i].Width / WspSkal, liPolStopnie[i].Height / WspSkal);
                    liPolStopnie[i] = ltr;
                }
                for (i = 0; i < liPolPodstopnie.Count; i++) {
                    ltr = new RectangleF((liPolPodstopnie[i].X - lt.X) / WspSkal, (liPolPodstopnie[i].Y - lt.Y) / WspSkal, liPolPodstopnie[i].Width / WspSkal, liPolPodstopnie[i].Height / WspSkal);
                    liPolPodstopnie[i] = ltr;
                }

                for (i = 0; i < liPol_KrawPionowa.Count; i++) {
                    liPol_KrawPionowa[i] = new PointF((liPol_KrawPionowa[i].X - lt.X) / WspSkal, (liPol_KrawPionowa[i].Y - lt.Y) / WspSkal);
                }

                for (i = 0; i < liPol_DimPtsGorne.Count; i++) {
                    liPol_DimPtsGorne[i] = new PointF((liPol_DimPtsGorne[i].X - lt.X) / WspSkal, (liPol_DimPtsGorne[i].Y - lt.Y) / WspSkal);
                }

                for (i = 0; i < liPol_DimPtsDolne.Count; i++) {
                    liPol_DimPtsDolne[i] = new PointF((liPol_DimPtsDolne[i].X - lt.X) / WspSkal, (liPol_DimPtsDolne[i].Y - lt.Y) / WspSkal);
                }
            }

            if (indexFragmPol == -1) {
                r = new RectangleF(bbOffsetLeftBottom.X, bbOffsetLeftBottom.Y, drawingSizeWidth * WspSkal, drawingSizeHeigth * WspSkal);

                // For drawing, the coordinate setup is repeated, and the mirror is applied again
                // under the same direction test as at the start.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne) {
                    g.TranslateTransform(w, 0);
                    g.ScaleTransform(-1, 1);
                }

                // Both vertical and horizontal dimensions are enabled. The decimal places end up
                // at one for the per-step dimensions drawn next.
                LiniaWymiarowa = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                LiniaWymiarowa.IloscMiejscPoPrzecinku = 2;
                LiniaWymiarowa.s = WspSkal;
                LiniaWymiarowa.PominPionowe = false;
                LiniaWymiarowa.PominPoziome = false;
                LiniaWymiarowa.IloscMiejscPoPrzecinku = 1;

                // Draws one dimension for each neighbouring pair in the top and bottom chains,
                // each given the bounding rectangle of its pair, so every step gets its own
                // measure.
                for (i = 1; i < lsPolKrawGorEnds.Count; i++) {
                    r = new RectangleF(lsPolKrawGorEnds[i].X, lsPolKrawGorEnds[i].Y, Math.Abs(lsPolKrawGorEnds[i - 1].X - lsPolKrawGorEnds[i].X), Math.Abs(lsPolKrawGorEnds[i - 1].Y - lsPolKrawGorEnds[i].Y));
                    LiniaWymiarowa.RysujWgBBox2(lsPolKrawGorEnds[i], lsPolKrawGorEnds[i - 1], WspSkal, r, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                for (i = 1; i < lsPolKrawDolEnds.Count; i++) {
                    r = new RectangleF(lsPolKrawDolEnds[i].X, lsPolKrawDolEnds[i].Y, Math.Abs(lsPolKrawDolEnds[i - 1].X - lsPolKrawDolEnds[i].X), Math.Abs(lsPolKrawDolEnds[i - 1].Y - lsPolKrawDolEnds[i].Y));
                    LiniaWymiarowa.RysujWgBBox2(lsPolKrawDolEnds[i], lsPolKrawDolEnds[i - 1], WspSkal, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                r = new RectangleF(bbOffsetLeftBottom.X, bbOffsetLeftBottom.Y, drawingSizeWidth * WspSkal, drawingSizeHeigth * WspSkal);

                LiniaWymiarowa.IloscMiejscPoPrzecinku = 2;
                // Overall dimensions with two decimals along the bottom: from the end of the
                // bottom chain to the split X, from the split to the corner, and the full length
                // with the last argument 1 instead of 0. The last one runs from the corner to the
                // box origin along the left edge.
                LiniaWymiarowa.RysujWgBBox2(lsPolKrawDolEnds[lsPolKrawDolEnds.Count - 1], new PointF(ptBiegPoSt.X - BiegSzer * WspSkal, ptBiegPoSt.Y), WspSkal, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                LiniaWymiarowa.RysujWgBBox2(new PointF(ptBiegPoSt.X - BiegSzer * WspSkal, ptBiegPoSt.Y), listPtsGorMaxTemp[0], WspSkal, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                LiniaWymiarowa.RysujWgBBox2(lsPolKrawDolEnds[lsPolKrawDolEnds.Count - 1], listPtsGorMaxTemp[0], WspSkal, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                LiniaWymiarowa.RysujWgBBox2(listPtsGorMaxTemp[0], new PointF(bbOffsetLeftBottom.X, bbOffsetLeftBottom.Y), WspSkal, r, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // The edges are drawn either as a spline through the corner points with the
                // configured tensions or as straight segments. DrawCurve is only called with at
                // least two points.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo) {
                    if (listPtsKrawGorna.Count > 1) {
                        g.DrawCurve(PenStopnie, listPtsKrawGorna.ToArray(), CurveTension_KrawGornaPol);
                    }

                    if (listPtsKrawDolna.Count > 1) {
                        g.DrawCurve(PenStopnie, listPtsKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
                    }
                } else {
                    for (int ik = 0; ik < listPtsKrawGorna.Count - 1; ik++) {
                        g.DrawLine(PenStopnie, listPtsKrawGorna[ik], listPtsKrawGorna[ik + 1]);
                    }

                    for (int ik = 0; ik < listPtsKrawDolna.Count - 1; ik++) {
                        g.DrawLine(PenStopnie, listPtsKrawDolna[ik], listPtsKrawDolna[ik + 1]);
                    }
                }

                // Closes the outline: both edges are joined to the corner at one end and to the
                // box origin at the other.
                g.DrawLine(PenStopnie, listPtsGorMaxTemp[0], listPtsKrawDolna[0]);
                g.DrawLine(PenStopnie, listPtsGorMaxTemp[0], listPtsKrawGorna[0]);

                g.DrawLine(PenStopnie, bbOffsetLeftBottom, listPtsKrawGorna[listPtsKrawGorna.Count - 1]);
                g.DrawLine(PenStopnie, bbOffsetLeftBottom, listPtsKrawDolna[listPtsKrawDolna.Count - 1]);

                // A dashed pen (4 on, 4 off) marks the split line across the full box height.
                Pen SpecPen = new Pen(Podglad.KolorUzytk.Stopnie);
                float[] pattern = new float[2];
                pattern[0] = 4.0F;
                pattern[1] = 4.0F;
                float[] floatArray = pattern;
                SpecPen.DashPattern = floatArray;

                g.DrawLine(SpecPen, new PointF(ptBiegPoSt.X - BiegSzer * WspSkal, listPtsGorMaxTemp[0].Y), new PointF(ptBiegPoSt.X - BiegSzer * WspSkal, bbOffsetLeftBottom.Y));
            }


            // Restores the run direction that was flipped at the start.
            m_KierunekBiegu = _kb;
            return ret;
        }
    }
}
