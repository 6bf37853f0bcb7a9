/*
 * Fits a drawing whose unscaled extent comes from GetDrawingSize_RozwWewnPoliczka_SpoczZab onto
 * the canvas. It then lays out four sections of rectangles as one chain: the Spoczniki[2] section,
 * the section after it, the Zabiegi[0] section and the section after that. The chain moves left by
 * the section widths and lowers Y by stopwys for every rectangle. From the corners of those
 * rectangles it builds two polylines out of intersections of offset lines. With indexFragmPol at
 * -1 it draws the rectangles, polylines, dimension lines and dashed section boundaries on g; any
 * other value draws nothing, forces the scale to 1 and writes the chosen section's points and
 * rectangles into the liPol fields, shifted to a local origin. Podglad.WspSkaliPodgladu and
 * Podglad.ptBlockInsertionPoint are set on every call, minPt and maxPt only past the early size
 * check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using GarbeLor;
using RaldeRio.Cad2d;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        //LINIE STRATEGII
        #region RysujRozwWewnPoliczka_SpoczZab_v1

        protected SizeF[] RysujRozwWewnPoliczka_SpoczZab_v1(Rectangle c, Graphics g, int indexFragmPol)
        {
            //reset siezy obrysu elew
            SizeF[] sizes = new SizeF[2];

            // W and H are the usable canvas size less a 2-pixel margin; in preview mode H also
            // loses PreviewFormToolbarHeight, so the scale fit below leaves that height out.
            int W = c.Width - 2;
            int H = 0;

            if (TrybRysowania == enTrybRysowania.Print)
                H = c.Height - 2;
            else
                H = c.Height - PreviewFormToolbarHeight - 2;


            // With KierunekBiegu equal to 0 the drawing is mirrored left to right: translating by
            // W and scaling X by -1 maps an X of x to W - x, so every later coordinate is computed
            // for one direction only.
            UstawUkladWspolrz(c, g);
            if ((int)KierunekBiegu == 0)
            {
                g.TranslateTransform(W, 0);
                g.ScaleTransform(-1, 1);
            }

            // The data is always read from fixed slots: Policzki.PoliczkiCollection[1],
            // Spoczniki[2], Zabiegi[0] and Biegi[0], so those collections must hold entries at
            // these indexes.
            int indexpol = 1;
            int indexspocz = 2;
            int indexzab = 0;

            // The counts set how many rectangles each section gets: LiczbaStopniPrzed for the
            // first, LiczbaStopniZa of Spoczniki[2] for the second and LiczbaStopniZa of
            // Zabiegi[0] for the fourth; the third is driven by the Zabiegi[0] coordinate list,
            // and zabliczstopni only decides whether its corners join the polyline lists.
            int przedliczstopni = ((Spocznik2D)(this.Spoczniki[indexspocz])).LiczbaStopniPrzed;
            int prostliczstopni = ((Spocznik2D)(this.Spoczniki[indexspocz])).LiczbaStopniZa;
            int zabliczstopni = ((Zabieg2D)(this.Zabiegi[indexzab])).LiczbaStopniZabiegowych;
            int zawevolwentliczstopni = ((Zabieg2D)(this.Zabiegi[indexzab])).LiczbaStopniZa;

            // szerprzed and szerza widen the last rectangle of the first section; both also move
            // where the second section begins, szerprzed through prostPt0 and szerza as the gap
            // after it.
            float szerprzed = ((Spocznik2D)(this.Spoczniki[indexspocz])).SzerDodatkowaPrzed;
            float szerza = ((Spocznik2D)(this.Spoczniki[indexspocz])).SzerDodatkowaZa;
            // zabdopunktuzbiegu is used twice: once as the gap between the end of the second
            // section and zabPt0, and again as the gap between zabPt0 and the first rectangle of
            // the fourth section.
            float zabdopunktuzbiegu = ((Zabieg2D)(this.Zabiegi[indexzab])).InfoOdstepDoPunktuZbiegu;

            float wysbiegu = ((Bieg2D)(this.Biegi[0])).Wysokosc;
            float stopwys = ((Bieg2D)(this.Biegi[0])).Stopien.Wysokosc;
            float stopszer = ((Bieg2D)(this.Biegi[0])).Stopien.Szerokosc;
            float stopszersciana_plu = ((Bieg2D)(this.Biegi[0])).Stopien.SzerokoscPlus;

            // polwystepdolny sets the first corner in from the right edge, polodstgorna separates
            // each rectangle's top from its corner, and polwyskoso feeds the offset of the second
            // polyline.
            float polwystepdolny = this.Policzki.PoliczkiCollection[indexpol].WystepDolny;
            float polwystepgorny = this.Policzki.PoliczkiCollection[indexpol].Info_Podstawa;
            float polodstgorna = this.Policzki.PoliczkiCollection[indexpol].OdstepPionStopKrawGorna;
            float polwyspion = this.Policzki.PoliczkiCollection[indexpol].WysokoscPion;
            float polwyskoso = this.Policzki.PoliczkiCollection[indexpol].Wysokosc;
            float polminwysstykstrop = this.Policzki.PoliczkiCollection[indexpol].MinWysStykuStropowego;

            // stopnosek and stopgrubpodstopn place the thin rectangles added while isPodstopnica
            // is set; polgrub appears in the early size check and in the fragment end adjustments.
            float stopgrub = ((Bieg2D)(this.Biegi[0])).Stopien.GruboscStopnicy;
            float stopnosek = ((Bieg2D)(this.Biegi[0])).Stopien.Nosek;
            float stopgrubpodstopn = ((Bieg2D)(this.Biegi[0])).Stopien.GruboscPodstopnicy;
            float polgrub = this.Policzki.PoliczkiCollection[indexpol].Grubosc;
            float polkrawpoch = this.Policzki.PoliczkiCollection[indexpol].Info_OdstUkosnyStopKrawDolna;
            float polkatpol = this.Policzki.PoliczkiCollection[indexpol].Info_KatPoliczka;

            // polodstgorna_x is polkrawpoch times sin(90° - polkatpol), which equals the cosine of
            // polkatpol in degrees; with polkrawpoch 20 and polkatpol 60 it is 20 * 0.5 = 10. It
            // is the extra distance from each rectangle's bottom to its lower corner point.
            float polodstgorna_x = polkrawpoch * (float)Math.Sin((90 - polkatpol) * Math.PI / 180);


            // pt, pt1 and pt2 are reused scratch points; pt1 and pt2 also receive results from the
            // ref-based intersection calls, so between uses they hold whatever the last call left.
            PointF pt = new PointF();
            PointF pt1 = new PointF();
            PointF pt2 = new PointF();
            c2dLine crosshair1 = new c2dLine();
            c2dLine crosshair2 = new c2dLine();

            // myPenKond draws every solid rectangle and line in the full pass, in the colour
            // Podglad.KolorUzytk.Stopnie.
            Pen myPenKond = new Pen(Podglad.KolorUzytk.Stopnie);

            RectangleF rect1;
            cLiniaWymiarowa liniaWym;
            RectangleF _bBox = new RectangleF();

            // bboxes collects every main rectangle in build order and bboxesPodst every thin
            // rectangle built while isPodstopnica is set; the fragment pass copies filtered
            // subsets of both into the liPol fields.
            bool isPodstopnica = ((Bieg2D)(this.Biegi[0])).Stopien.IsPodstopnica;
            List<RectangleF> bboxes = new List<RectangleF>();
            List<RectangleF> bboxesPodst = new List<RectangleF>();

            // sizes[0] holds the unscaled extent (zer wide, wer high) and sizes[1] an amount in
            // pixels that is subtracted from W and H before fitting.
            sizes = this.GetDrawingSize_RozwWewnPoliczka_SpoczZab(indexspocz, indexzab);
            float scale;

            float zer = sizes[0].Width;
            float wer = sizes[0].Height;

            int maxWCanvass = (int)sizes[1].Width;
            int maxHCanvass = (int)sizes[1].Height;

            // The smaller of the two axis ratios wins so the whole extent fits: with W 800,
            // maxWCanvass 100 and zer 3500, sW is 0.2; with H 600, maxHCanvass 100 and wer 2000,
            // sH is 0.25; scale is 0.2 before zoom and clamping.
            float sW = ((float)W - maxWCanvass) / zer;
            float sH = ((float)H - maxHCanvass) / wer;

            scale = sW < sH ? sW : sH;

            // ZoomFactor is applied before the clamp to MIN_S and MAX_S, so zooming cannot leave
            // that range; a print whose selected setup has TrybSkali 0 then replaces the result
            // with WspSkalowania, which is not clamped.
            scale *= (float)ZoomFactor;
            scale = scale < Schody2D.MIN_S ? Schody2D.MIN_S : scale;
            scale = scale > Schody2D.MAX_S ? Schody2D.MAX_S : scale;
            if ((TrybRysowania == enTrybRysowania.Print) && ((int)UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == 0))
            {
                scale = WspSkalowania;
            }

            // The preview receives the fitted scale even in a fragment pass, because the override
            // to 1 comes after this assignment.
            Podglad.WspSkaliPodgladu = scale;

            //for single entity clipping scale is always 1.0
            if (indexFragmPol != -1)
            {
                // With scale 1, fragment coordinates stay in drawing units, which is why the
                // fragment cases can add polgrub to points without scaling it.
                scale = 1;
            }

            // insertPt0 centres the scaled extent on the canvas; with the numbers above it is
            // ((800 - 700) / 2, (600 - 400) / 2) = (50, 100). It is the extent's minimum corner,
            // the end point of both polylines, and the local origin for fragments 2 and 6.
            PointF insertPt0 = new PointF((W - zer * scale) / 2, (H - wer * scale) / 2);

            
            Podglad.ptBlockInsertionPoint.X = insertPt0.X;
            Podglad.ptBlockInsertionPoint.Y = insertPt0.Y;

            //skipping polyline drawing
            if (zer * scale <= polgrub * scale + 5 * scale)
            {
                // For a positive scale the test reduces to zer <= polgrub + 5; such a call returns
                // before clipping or drawing, leaving minPt, maxPt and the liPol fields as they
                // were.
                return sizes;
            }

            RectangleF clipRect = new RectangleF();
            // The clip region is the scaled extent grown by one pixel on every side, so lines
            // lying on the border stay visible; it is not reset, so it remains set on g after the
            // method returns.
            clipRect.X = insertPt0.X - 1;
            clipRect.Y = insertPt0.Y - 1;

            clipRect.Width = zer * scale + 2;
            clipRect.Height = wer * scale + 2;

            g.SetClip(clipRect);            

            PointF ptTopRightCorner = new PointF();
            List<PointF> drawCoords = new List<PointF>();


            // ptTopRightCorner is the corner opposite insertPt0, at the largest X and Y of the
            // extent; drawCoords[0] holds it and every section position is measured from it.
            ptTopRightCorner = new PointF(insertPt0.X + zer * scale, insertPt0.Y + wer * scale);
            drawCoords.Insert(0, ptTopRightCorner);

            // top pol
            List<PointF> stpDimsCornersTop = new List<PointF>();
            // bottom pol
            List<PointF> stpDimsCornersBottom = new List<PointF>();


            // przedspoczynek - gora ( od dolu do gory )
            // przedspoczynek - dol ( od dolu do gory)
            
       
            float ynext;

            // ynext is the running Y of the corner chain shared by all four sections, so they form
            // one unbroken sequence; it starts polodstgorna * scale short of drawCoords[0].Y, and
            // each rectangle lowers it by stopwys * scale.
            ynext = drawCoords[0].Y - polodstgorna * scale;

            //przedspoczynek prawy - gora
            for (int i = 0; i < przedliczstopni; i++)
            {
                PointF stp = new PointF();

                // Corner i lies polwystepdolny in from the right edge and i widths further left;
                // with the right edge at 750, polwystepdolny 50 and stopszer 250 at scale 0.2, the
                // corners fall at X 740, 690 and 640.
                stp.X = drawCoords[0].X - polwystepdolny * scale - i * stopszer * scale;
                stp.Y = ynext - stopwys * scale;
                ynext = stp.Y;

                stpDimsCornersTop.Add(stp);

                //bounding box stopnia
                RectangleF bbox = new RectangleF();
                // Every rectangle lies to the left of its corner: its right edge is stp.X, it is
                // stopszer + stopszersciana_plu wide and stopgrub high, and its top Y is stp.Y
                // plus polodstgorna * scale.
                bbox.X = stp.X - stopszer * scale - stopszersciana_plu * scale;
                bbox.Y = stp.Y + polodstgorna * scale;
                bbox.Width = stopszer * scale + stopszersciana_plu * scale;
                bbox.Height = stopgrub * scale;

                //if drawing single entity, skip unnecessary lines
                if (i != przedliczstopni - 1)
                {
                    if (indexFragmPol == -1)
                        g.DrawRectangle(myPenKond, bbox.X, bbox.Y, bbox.Width, bbox.Height);
                    
                    // Rectangles are collected whether or not they are drawn, because the fragment
                    // pass filters them later.
                    bboxes.Add(bbox);

                    pt = new PointF();
                    pt.X = bbox.X;
                    // The lower corner sits under the rectangle's left edge, polodstgorna_x past
                    // its bottom; it pairs by index with the corner stp, and Faza 1 relies on each
                    // pair coming from the same rectangle.
                    pt.Y = bbox.Y + stopgrub * scale + polodstgorna_x * scale;
                    stpDimsCornersBottom.Add(pt);
                }

                if (i == przedliczstopni - 1)
                {
                    // The last rectangle of this section spans szerprzed + szerza +
                    // stopszersciana_plu instead of one stopszer and keeps its right edge at
                    // stp.X, so its left edge lies szerza + stopszersciana_plu left of prostPt0.
                    _bBox.X = stp.X - szerprzed * scale - szerza * scale - stopszersciana_plu * scale;
                    _bBox.Y = stp.Y + polodstgorna * scale;
                    _bBox.Width = stopszersciana_plu * scale + szerprzed * scale + szerza * scale;
                    _bBox.Height = stopgrub * scale;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(myPenKond, _bBox.X, _bBox.Y, _bBox.Width, _bBox.Height);

                    bboxes.Add(_bBox);

                    pt = new PointF();
                    pt.X = _bBox.X;
                    pt.Y = _bBox.Y + stopgrub * scale + polodstgorna_x * scale;
                    stpDimsCornersBottom.Add(pt);
                }

                if (isPodstopnica)
                {
                    // The thin rectangle is derived from bbox rather than _bBox, even on the last
                    // iteration; its right edge is stopnosek left of stp.X, it sits just under the
                    // main rectangle, and it fills the remaining stopwys - stopgrub height.
                    bbox.X += stopszer * scale + stopszersciana_plu * scale - stopnosek * scale - stopgrubpodstopn * scale;
                    bbox.Y += stopgrub * scale;
                    bbox.Width = stopgrubpodstopn * scale;
                    bbox.Height = stopwys * scale - stopgrub * scale;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(myPenKond, bbox.X, bbox.Y, bbox.Width, bbox.Height);
                    bboxesPodst.Add(bbox);
                }
            }


            List<PointF> stpDimsCornersBottomProst = new List<PointF>();
            List<PointF> stpDimsCornersTopProst = new List<PointF>();


            // prosty - gora
            // prosty - dol

            PointF prostPt0 = new PointF();

            // prostPt0 is the boundary between the first and second sections, szerprzed left of
            // the first section's last corner; with the numbers above and szerprzed 500 it is 640
            // - 100 = 540. Its Y is drawCoords[0].Y, the edge of the extent.
            prostPt0.X = drawCoords[0].X - polwystepdolny * scale - (przedliczstopni - 1) * stopszer * scale - szerprzed * scale;
            prostPt0.Y = drawCoords[0].Y;

            for (int i = 0; i < prostliczstopni; i++)
            {
                PointF stp = new PointF();

                // Second-section corners start szerza left of prostPt0 and continue the ynext
                // chain, so the first of them is one stopwys lower than the last corner of the
                // first section.
                stp.X = prostPt0.X - szerza * scale - i * stopszer * scale;
                stp.Y = ynext - stopwys * scale;
                ynext = stp.Y;

                stpDimsCornersTopProst.Add(stp);

                //bounding box stopnia
                RectangleF bbox = new RectangleF();
                bbox.X = stp.X - stopszer * scale - stopszersciana_plu * scale;
                bbox.Y = stp.Y + polodstgorna * scale;
                bbox.Width = stopszer * scale + stopszersciana_plu * scale;
                bbox.Height = stopgrub * scale;
                if (indexFragmPol == -1)
                    g.DrawRectangle(myPenKond, bbox.X, bbox.Y, bbox.Width, bbox.Height);

                bboxes.Add(bbox);

                pt = new PointF();
                pt.X = bbox.X;
                pt.Y = bbox.Y + stopgrub * scale + polodstgorna_x * scale;
                stpDimsCornersBottomProst.Add(pt);

                if (isPodstopnica)
                {
                    bbox.X += stopszer * scale + stopszersciana_plu * scale - stopnosek * scale - stopgrubpodstopn * scale;
                    bbox.Y += stopgrub * scale;
                    bbox.Width = stopgrubpodstopn * scale;
                    bbox.Height = stopwys * scale - stopgrub * scale;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(myPenKond, bbox.X, bbox.Y, bbox.Width, bbox.Height);
                    bboxesPodst.Add(bbox);
                }
            }


            // zabieg - gora
            // zabieg - dol

            List<PointF> stpDimsCornersBottomZab = new List<PointF>();
            List<PointF> stpDimsCornersTopZab = new List<PointF>();

            PointF zabPt0 = new PointF();
            // zabPt0 is the boundary before the third section: past szerza, past all
            // prostliczstopni widths of the second section, then zabdopunktuzbiegu further left.
            zabPt0.X = prostPt0.X - szerza * scale - prostliczstopni * stopszer * scale - zabdopunktuzbiegu * scale;
            zabPt0.Y = drawCoords[0].Y;

            List<StopienInfo> StopnieZab;
            Punkt zabpt = new Punkt();
            float dlugwciecia = 0;
            StopnieZab = new List<StopienInfo>();
            // Third-section positions come from coordinates that Zabiegi[0] computes from its
            // StopnieZabInfo, not from a fixed width; they are mapped onto the canvas relative to
            // zabPt0 below.
            StopnieZab = ((Zabieg2D)(this.Zabiegi[indexzab])).ObliczWspStopniFull_ZabiegGorny(((Zabieg2D)(this.Zabiegi[indexzab])).StopnieZabInfo, 0, 0, stopszersciana_plu, this.TypSchodow);


            // Consecutive entries in StopnieZab can share a NumStopnia; only the first entry of
            // each such run becomes a rectangle. lastststopindex starts at -1, so the first entry
            // always counts.
            int lastststopindex = -1;
            foreach (StopienInfo zaball in StopnieZab)
            {
                if (lastststopindex != zaball.NumStopnia)
                {
                    // ObliczDlugWciec_ZabiegGorny runs before DlugWcieciaWewn and DlugWcieciaWewn2
                    // are read below.
                    zaball.ObliczDlugWciec_ZabiegGorny(0, 0);

                    zabpt = zaball.Wspolrzedne[0];
                    pt = new PointF();

                    // The first coordinate is mapped by one of two rules: when its Y, rounded to
                    // one decimal, is not zero, Y is laid out to the right of zabPt0; otherwise X
                    // is laid out to the left. At scale 0.2, (120, 0) lands at zabPt0.X - 24 and
                    // (0, 35) at zabPt0.X + 7.
                    if (Math.Round(zabpt.Y, 1) != 0)
                    {
                        pt.X = zabPt0.X + (float)zabpt.Y * (float)scale;
                    }
                    else
                    {
                        pt.X = zabPt0.X - (float)zabpt.X * (float)scale;
                    }
                    pt.Y = ynext - stopwys * scale;
                    ynext = pt.Y;

                    dlugwciecia = zaball.DlugWcieciaWewn;
                    // An entry with exactly six coordinates also gets DlugWcieciaWewn2 added, so
                    // its rectangle spans both lengths.
                    dlugwciecia = zaball.Wspolrzedne.Count == 6 ? dlugwciecia + zaball.DlugWcieciaWewn2 : dlugwciecia;
                    stpDimsCornersTopZab.Add(pt);
                    //bounding box stopnia
                    RectangleF bbox = new RectangleF();
                    // As in the other sections, the rectangle's right edge is the corner pt, so
                    // dlugwciecia alone sets its width.
                    bbox.X = pt.X - dlugwciecia * scale;
                    bbox.Y = pt.Y + polodstgorna * scale;
                    bbox.Width = dlugwciecia * scale;
                    bbox.Height = stopgrub * scale;
                    
                    if (indexFragmPol == -1)
                        g.DrawRectangle(myPenKond, bbox.X, bbox.Y, bbox.Width, bbox.Height);
                    bboxes.Add(bbox);


                    pt = new PointF();
                    pt.X = bbox.X;
                    pt.Y = bbox.Y + stopgrub * scale + polodstgorna_x * scale;
                    stpDimsCornersBottomZab.Add(pt);



                    //rysowanie


                    foreach (StopienInfo podst in ((Zabieg2D)(this.Zabiegi[indexzab])).PodstopnieInfo)
                    {
                        // Only the first PodstopnieInfo entry with the same NumStopnia is used;
                        // when isPodstopnica is false the search stops there and adds nothing.
                        if (podst.NumStopnia == zaball.NumStopnia)
                        {
                            List<Punkt> listaPt;
                            listaPt = podst.Wspolrzedne;
                            if (!isPodstopnica)
                                break;
                            Punkt zabrpodpt = listaPt[1];
                            Punkt zablpodpt = listaPt[0];
                            PointF zabrpodpt0 = new PointF();
                            PointF zablpodpt0 = new PointF();
                            // Both ends of the thin rectangle are mapped by the rule chosen from
                            // listaPt[1], so they use the same axis; the rectangle starts at the
                            // mapped listaPt[1], and its width is the absolute distance to the
                            // mapped listaPt[0].
                            if (Math.Round(zabrpodpt.Y, 1) != 0)
                            {
                                zabrpodpt0.X = zabPt0.X + (float)zabrpodpt.Y * (float)scale;
                                zablpodpt0.X = zabPt0.X + (float)zablpodpt.Y * (float)scale;
                            }
                            else
                            {
                                zabrpodpt0.X = zabPt0.X - (float)zabrpodpt.X * (float)scale;
                                zablpodpt0.X = zabPt0.X - (float)zablpodpt.X * (float)scale;
                            }

                            bbox.X = zabrpodpt0.X;
                            // bbox still holds the main rectangle here, so adding stopgrub places
                            // the thin rectangle directly under it, as in the other sections.
                            bbox.Y += stopgrub * scale;
                            bbox.Width = (float)Math.Abs(zablpodpt0.X - zabrpodpt0.X);
                            bbox.Height = stopwys * scale - stopgrub * scale;


                            if (indexFragmPol == -1)
                                g.DrawRectangle(myPenKond, bbox.X, bbox.Y, bbox.Width, bbox.Height);
                            bboxesPodst.Add(bbox);
                            break;
                        }
                    }




                    lastststopindex = zaball.NumStopnia;

                }
            }

            List<PointF> stpDimsCornersBottomZa = new List<PointF>();

            List<PointF> stpDimsCornersTopZa = new List<PointF>();


            // za zabiegiem - gora
            // za zabiegiem - dol
            for (int i = 0; i < zawevolwentliczstopni; i++)
            {
                PointF stp = new PointF();

                // The fourth section starts zabdopunktuzbiegu left of zabPt0, then steps by
                // stopszer and continues the ynext chain from where the third section left it.
                stp.X = zabPt0.X - zabdopunktuzbiegu * scale - i * stopszer * scale;
                stp.Y = ynext - stopwys * scale;
                ynext = stp.Y;

                stpDimsCornersTopZa.Add(stp);

                //bounding box stopnia
                RectangleF bbox = new RectangleF();
                bbox.X = stp.X - stopszer * scale - stopszersciana_plu * scale;
                bbox.Y = stp.Y + polodstgorna * scale;
                bbox.Width = stopszer * scale + stopszersciana_plu * scale;
                bbox.Height = stopgrub * scale;
                if (indexFragmPol == -1)
                    g.DrawRectangle(myPenKond, bbox.X, bbox.Y, bbox.Width, bbox.Height);

                bboxes.Add(bbox);


                pt = new PointF();
                pt.X = bbox.X;
                pt.Y = bbox.Y + stopgrub * scale + polodstgorna_x * scale;
                stpDimsCornersBottomZa.Add(pt);

                

                if (isPodstopnica)
                {
                    bbox.X += stopszer * scale + stopszersciana_plu * scale - stopnosek * scale - stopgrubpodstopn * scale;
                    bbox.Y += stopgrub * scale;
                    bbox.Width = stopgrubpodstopn * scale;
                    bbox.Height = stopwys * scale - stopgrub * scale;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(myPenKond, bbox.X, bbox.Y, bbox.Width, bbox.Height);
                    bboxesPodst.Add(bbox);
                }
            }

            // rysowanie zamykajacej krawedzi pionowej

            if (indexFragmPol == -1)
                g.DrawLine(myPenKond, new PointF(insertPt0.X, insertPt0.Y + polodstgorna * scale), new PointF(insertPt0.X, insertPt0.Y + polodstgorna * scale + stopgrub * scale));

                
            // made polyline based on stopnie          

            #region linie koperty polylinia
            //dodanie punktow koperty polylinii w kolejnosci do rysowania

            //temporary list for 1st polyline phase
            List<PointF> liTMP1GornaKraw = new List<PointF>();

            //polyline vertices at top
            foreach (PointF pp in stpDimsCornersTop)
            {
                liTMP1GornaKraw.Add(pp);
            }

            foreach (PointF pp in stpDimsCornersTopProst)
            {
                liTMP1GornaKraw.Add(pp);
            }

            // Third-section corners join the polyline lists only when zabliczstopni is above 2;
            // their rectangles are drawn and stored either way, so in that case bboxes and the
            // corner lists no longer match one to one.
            if (zabliczstopni > 2)
            { 
                foreach (PointF pp in stpDimsCornersTopZab)
                {
                    liTMP1GornaKraw.Add(pp);
                }
            }
            foreach (PointF pp in stpDimsCornersTopZa)
            {
                liTMP1GornaKraw.Add(pp);
            }

            //adding insertion point at the end - close the polyline
            liTMP1GornaKraw.Add(insertPt0);


            // The lower list gets no closing point, so it is one entry shorter than
            // liTMP1GornaKraw; the midpoint loop in Faza 1 pairs the two lists by index and relies
            // on this.
            List<PointF> liTMP1DolnaKraw = new List<PointF>();

            //dodawanie verticesow do polyline'a od spodu
            foreach (PointF pp in stpDimsCornersBottom)
            {
                liTMP1DolnaKraw.Add(pp);
            }

            foreach (PointF pp in stpDimsCornersBottomProst)
            {
                liTMP1DolnaKraw.Add(pp);
            }

            if (zabliczstopni > 2)
            {
                foreach (PointF pp in stpDimsCornersBottomZab)
                {
                    liTMP1DolnaKraw.Add(pp);
                }
            }

            foreach (PointF pp in stpDimsCornersBottomZa)
            {
                liTMP1DolnaKraw.Add(pp);
            }

            // When the last lower corner lies left of insertPt0 (compared at one decimal), it is
            // replaced by a point at insertPt0.X that takes the Y of the corner before it, keeping
            // the lower list inside the extent.
            PointF maxobszpunkt = liTMP1DolnaKraw[liTMP1DolnaKraw.Count - 1];

            if (Math.Round(maxobszpunkt.X, 1) < Math.Round(insertPt0.X, 1))
            {
                PointF ptpp = new PointF();
                ptpp.X = insertPt0.X;
                maxobszpunkt = liTMP1DolnaKraw[liTMP1DolnaKraw.Count - 2];
                ptpp.Y = maxobszpunkt.Y;

                liTMP1DolnaKraw.RemoveAt(liTMP1DolnaKraw.Count - 1);
                liTMP1DolnaKraw.Add(ptpp);
            }

            #endregion

            // minPt and maxPt receive the two opposite corners of the scaled extent in canvas
            // coordinates.
            minPt = insertPt0;
            maxPt = drawCoords[0];
            List<PointF> polyLineUpperPts = new List<PointF>();
            List<PointF> polyLineLowerPts = new List<PointF>();


            //getting polylines
            #region Faza 1

            List<PointF> Twymiarujgóra = new List<PointF>();

            // Each entry is the centre of the rectangle whose corners share index i: X halfway
            // between its left and right edges, Y halfway between its top (corner Y plus
            // polodstgorna) and its bottom (lower corner Y minus polodstgorna_x). The last entry
            // uses the substitute corner when one was made above.
            for (int i = 0; i < liTMP1GornaKraw.Count - 1; i++)
            {
                pt = new PointF();

                pt.X = liTMP1DolnaKraw[i].X + (liTMP1GornaKraw[i].X - liTMP1DolnaKraw[i].X) / 2;
                pt.Y = liTMP1GornaKraw[i].Y + polodstgorna * scale + (liTMP1DolnaKraw[i].Y - polodstgorna_x * scale - (liTMP1GornaKraw[i].Y + polodstgorna * scale)) / 2;
                Twymiarujgóra.Add(pt);
            }


            // oscyl is the centre of an ordinary rectangle in unscaled units, measured from its
            // corner: half of stopszer + stopszersciana_plu across and polodstgorna + stopgrub / 2
            // along Y.
            PointF oscyl = new PointF((stopszer + stopszersciana_plu) / 2, stopgrub / 2 + polodstgorna);


            // cr1 passes through the origin with the run and rise of one rectangle, stopszer and
            // stopwys, which is the slope of the corner chain; odl is the distance from oscyl to
            // the point i2 that CreatePerpendLine returns.
            c2dLine cr1 = new c2dLine(new PointF(0, 0), new PointF(-stopszer, stopwys));
            c2dLine cr2 = new c2dLine();
            PointF i2 = new PointF();

            cr1.CreatePerpendLine(oscyl, ref cr2, ref i2);

            float odl = (float)Math.Sqrt(Math.Pow(oscyl.X - i2.X, 2) + Math.Pow(oscyl.Y - i2.Y, 2));

            // przesun is what remains of polwyskoso after odl; with polwyskoso 300 and odl 114 the
            // second set of lines is offset 186 units, times scale, from the centre line.
            float przesun = polwyskoso - odl;

            List<c2dLine> liLiniiWymgornaWolna = new List<c2dLine>();
            List<c2dLine> liLiniiWymgornaPrzesunieta = new List<c2dLine>();

            c2dLine linia1 = new c2dLine();
            c2dLine linia2 = new c2dLine();

            // liniapromienia is a horizontal reference line through drawCoords[0]; each parallel
            // and its centre line are intersected with it, and the X values of the results decide
            // which of the two parallels is kept.
            c2dLine liniapromienia = new c2dLine(drawCoords[0], new PointF(drawCoords[0].X + 10, drawCoords[0].Y));

            // For each pair of neighbouring centres, one parallel at odl goes to the first list
            // and one at przesun to the second, so each list holds one line per centre segment;
            // the przesun list uses the reverse comparison, <= instead of >=.
            for (int i = 1; i < Twymiarujgóra.Count; i++)
            {
                linia1 = new c2dLine(Twymiarujgóra[i], Twymiarujgóra[i - 1]);
                linia1.CreateParallelLines(odl * scale, ref crosshair1, ref crosshair2);


                crosshair1.IntersectInvinit(liniapromienia, ref pt1, ref pt2);
                linia1.IntersectInvinit(liniapromienia, ref pt2, ref pt1);

                if (pt1.X >= pt2.X)
                {
                    liLiniiWymgornaWolna.Add(crosshair1);
                }
                else
                {
                    liLiniiWymgornaWolna.Add(crosshair2);
                }

                linia1 = new c2dLine(Twymiarujgóra[i], Twymiarujgóra[i - 1]);
                linia1.CreateParallelLines(przesun * scale, ref crosshair1, ref crosshair2);


                crosshair1.IntersectInvinit(liniapromienia, ref pt1, ref pt2);
                linia1.IntersectInvinit(liniapromienia, ref pt2, ref pt1);

                if (pt1.X <= pt2.X)
                {
                    liLiniiWymgornaPrzesunieta.Add(crosshair1);
                }
                else
                {
                    liLiniiWymgornaPrzesunieta.Add(crosshair2);
                }
            }

            // Boundary lines close both lists. The odl list starts with a vertical through
            // drawCoords[0] and ends with a horizontal through insertPt0; the przesun list starts
            // with a horizontal through drawCoords[0] and ends with a vertical through insertPt0.
            // Their intersections with the first and last parallels give each polyline's end
            // vertices.
            linia1 = new c2dLine(insertPt0, new PointF(insertPt0.X + 10, insertPt0.Y));
            liLiniiWymgornaWolna.Add(linia1);

            linia1 = new c2dLine(insertPt0, new PointF(insertPt0.X, insertPt0.Y + 10));
            liLiniiWymgornaPrzesunieta.Add(linia1);

            linia1 = new c2dLine(drawCoords[0], new PointF(drawCoords[0].X, drawCoords[0].Y + 10));
            liLiniiWymgornaWolna.Insert(0, linia1);

            linia1 = new c2dLine(drawCoords[0], new PointF(drawCoords[0].X + 10, drawCoords[0].Y));
            liLiniiWymgornaPrzesunieta.Insert(0, linia1);


            // katMin is a threshold in degrees: neighbouring lines whose directions differ by 5
            // degrees or less add no vertex, so nearly collinear segments merge into one.
            float katMin = 5;
            float kat1 = 0;
            float kat2 = 0;
            float wczas = 0;

            // A vertex is added only when the intersection call returns non-zero. Angles are the
            // atan of rise over run times 57.2957795 (180 / pi); a vertical line divides by a
            // float zero, which gives infinity and an angle of 90, so against a 35-degree line the
            // difference is 55 and the vertex is kept.
            for (int i = 1; i < liLiniiWymgornaWolna.Count; i++)
            {
                if ((liLiniiWymgornaWolna[i].IntersectInvinit(liLiniiWymgornaWolna[i - 1], ref pt1, ref pt2)) != 0)
                {
                    kat1 = 57.2957795f * (float)Math.Atan((liLiniiWymgornaWolna[i].EndPt.Y - liLiniiWymgornaWolna[i].StartPt.Y) / (liLiniiWymgornaWolna[i].EndPt.X - liLiniiWymgornaWolna[i].StartPt.X));
                    kat2 = 57.2957795f * (float)Math.Atan((liLiniiWymgornaWolna[i - 1].EndPt.Y - liLiniiWymgornaWolna[i - 1].StartPt.Y) / (liLiniiWymgornaWolna[i - 1].EndPt.X - liLiniiWymgornaWolna[i - 1].StartPt.X));
                    wczas = kat1 > kat2 ? kat1 - kat2 : kat2 - kat1;

                    if (wczas > katMin)
                    {
                        polyLineUpperPts.Add(pt1);
                    }
                }
            }

            // The przesun list is reduced the same way into polyLineLowerPts.
            for (int i = 1; i < liLiniiWymgornaPrzesunieta.Count; i++)
            {
                if ((liLiniiWymgornaPrzesunieta[i].IntersectInvinit(liLiniiWymgornaPrzesunieta[i - 1], ref pt1, ref pt2)) != 0)
                {
                    kat1 = 57.2957795f * (float)Math.Atan((liLiniiWymgornaPrzesunieta[i].EndPt.Y - liLiniiWymgornaPrzesunieta[i].StartPt.Y) / (liLiniiWymgornaPrzesunieta[i].EndPt.X - liLiniiWymgornaPrzesunieta[i].StartPt.X));
                    kat2 = 57.2957795f * (float)Math.Atan((liLiniiWymgornaPrzesunieta[i - 1].EndPt.Y - liLiniiWymgornaPrzesunieta[i - 1].StartPt.Y) / (liLiniiWymgornaPrzesunieta[i - 1].EndPt.X - liLiniiWymgornaPrzesunieta[i - 1].StartPt.X));
                    wczas = kat1 > kat2 ? kat1 - kat2 : kat2 - kat1;

                    if (wczas > katMin)
                    {
                        polyLineLowerPts.Add(pt1);
                    }
                }
            }

            #endregion


            // The lower ends are kept inside the extent: a last vertex with Y below insertPt0.Y is
            // raised to it, and a first vertex right of drawCoords[0] is pulled back to
            // drawCoords[0].X at its own Y.
            maxobszpunkt = polyLineLowerPts[polyLineLowerPts.Count - 1];

            if (maxobszpunkt.Y < insertPt0.Y)
            {
                maxobszpunkt.Y = insertPt0.Y;

                polyLineLowerPts[polyLineLowerPts.Count - 1] = maxobszpunkt;
            }


            maxobszpunkt = polyLineLowerPts[0];

            if (maxobszpunkt.X > drawCoords[0].X)
            {
                pt = new PointF();
                pt.X = drawCoords[0].X;
                pt.Y = polyLineLowerPts[0].Y;
                polyLineLowerPts[0] = pt;
            }


            RepairPtsList(polyLineUpperPts);
            RepairPtsList(polyLineLowerPts);

            if (indexFragmPol != -1)
            {
                //podzial polilinii na granicach fragmentow
                if (indexFragmPol < 6)
                {
                    // For fragments 0 to 5, each polyline gets an extra vertex exactly on each
                    // section boundary, so the X filtering below cuts it there. The vertices run
                    // from the drawCoords[0] end to the insertPt0 end, so the first vertex left of
                    // a boundary marks the crossing segment, and the new point goes in just before
                    // that vertex.
                    int indexwst = -1;
                    for (int i = 1; i < polyLineUpperPts.Count; i++)
                    {
                        if (polyLineUpperPts[i].X < prostPt0.X)
                        {
                            linia1 = new c2dLine(polyLineUpperPts[i], polyLineUpperPts[i - 1]);
                            linia2 = new c2dLine(prostPt0, new PointF(prostPt0.X, prostPt0.Y + 10));
                            linia1.IntersectInvinit(linia2, ref pt1, ref pt2);
                            indexwst = i;
                            break;
                        }
                    }
                    if (indexwst != -1)
                        polyLineUpperPts.Insert(indexwst, pt1);

                    indexwst = -1;
                    // This search runs after the first insertion, so it scans a list that already
                    // holds the point placed on prostPt0.X.
                    for (int i = 1; i < polyLineUpperPts.Count; i++)
                    {
                        if (polyLineUpperPts[i].X < zabPt0.X)
                        {
                            linia1 = new c2dLine(polyLineUpperPts[i], polyLineUpperPts[i - 1]);
                            linia2 = new c2dLine(zabPt0, new PointF(zabPt0.X, zabPt0.Y + 10));
                            linia1.IntersectInvinit(linia2, ref pt1, ref pt2);
                            indexwst = i;
                            break;
                        }
                    }
                    if (indexwst != -1)
                        polyLineUpperPts.Insert(indexwst, pt1);

                    indexwst = -1;
                    for (int i = 1; i < polyLineLowerPts.Count; i++)
                    {
                        if (polyLineLowerPts[i].X < prostPt0.X)
                        {
                            linia1 = new c2dLine(polyLineLowerPts[i], polyLineLowerPts[i - 1]);
                            linia2 = new c2dLine(prostPt0, new PointF(prostPt0.X, prostPt0.Y + 10));
                            linia1.IntersectInvinit(linia2, ref pt1, ref pt2);
                            indexwst = i;
                            break;
                        }
                    }
                    // Split points on the lower polyline are capped at drawCoords[0].Y; the cap is
                    // applied to pt1 before the index check, but the point is inserted only when a
                    // crossing segment was found.
                    if (pt1.Y > drawCoords[0].Y)
                        pt1.Y = drawCoords[0].Y;
                    if (indexwst != -1)
                        polyLineLowerPts.Insert(indexwst, pt1);

                    indexwst = -1;
                    for (int i = 1; i < polyLineLowerPts.Count; i++)
                    {
                        if (polyLineLowerPts[i].X < zabPt0.X)
                        {
                            linia1 = new c2dLine(polyLineLowerPts[i], polyLineLowerPts[i - 1]);
                            linia2 = new c2dLine(zabPt0, new PointF(zabPt0.X, zabPt0.Y + 10));
                            linia1.IntersectInvinit(linia2, ref pt1, ref pt2);
                            indexwst = i;
                            break;
                        }
                    }
                    if (pt1.Y > drawCoords[0].Y)
                        pt1.Y = drawCoords[0].Y;
                    if (indexwst != -1)
                        polyLineLowerPts.Insert(indexwst, pt1);
                }

                // wybor punktow wg numeru fragmentu
                switch (indexFragmPol)
                {
                    //wszystkie
                    case 6:
                        // Fragment 6 copies both complete polylines, both rectangle lists, the
                        // boundary points prostPt0 and zabPt0, and the unmerged corner lists; it
                        // is the only case that refills liPol_KrawPionowa and the two liPol_DimPts
                        // lists.
                        liPolKrawGorna.Clear();
                        foreach (PointF pp in polyLineUpperPts)
                        {
                            this.liPolKrawGorna.Add(pp);
                        }

                        this.liPolKrawDolna.Clear();
                        foreach (PointF pp in polyLineLowerPts)
                        {
                            this.liPolKrawDolna.Add(pp);
                        }

                        this.liPolStopnie.Clear();
                        foreach (RectangleF ft in bboxes)
                        {
                            this.liPolStopnie.Add(ft);
                        }

                        this.liPolPodstopnie.Clear();
                        foreach (RectangleF ft in bboxesPodst)
                        {
                            this.liPolPodstopnie.Add(ft);
                        }

                        this.liPol_KrawPionowa.Clear();
                        liPol_KrawPionowa.Add(prostPt0);
                        liPol_KrawPionowa.Add(zabPt0);

                        this.liPol_DimPtsGorne.Clear();
                        foreach (PointF pp in liTMP1GornaKraw)
                        {
                            this.liPol_DimPtsGorne.Add(pp);
                        }

                        this.liPol_DimPtsDolne.Clear();
                        foreach (PointF pp in liTMP1DolnaKraw)
                        {
                            this.liPol_DimPtsDolne.Add(pp);
                        }

                        break;
                    case 0:

                        // Fragment 0 keeps the part at or right of prostPt0, including the split
                        // point placed on it; its last upper and lower points are then moved
                        // polgrub to the right.
                        liPolKrawGorna.Clear();
                        foreach (PointF pp in polyLineUpperPts)
                        {
                            if (pp.X >= prostPt0.X)
                                this.liPolKrawGorna.Add(pp);
                        }
                        pt = liPolKrawGorna[liPolKrawGorna.Count - 1];

                        pt.X += polgrub;
                        liPolKrawGorna[liPolKrawGorna.Count - 1] = pt; 

                        liPolKrawDolna.Clear();
                        foreach (PointF pp in polyLineLowerPts)
                        {
                            if (pp.X >= prostPt0.X)
                                this.liPolKrawDolna.Add(pp);
                        }

                        pt = liPolKrawDolna[liPolKrawDolna.Count - 1];
                        pt.X += polgrub;                        
                        liPolKrawDolna[liPolKrawDolna.Count - 1] = pt; 



                        liPolStopnie.Clear();
                        foreach (RectangleF ft in bboxes)
                        {
                            // A rectangle belongs to fragment 0 when it starts at or right of
                            // prostPt0 or reaches past it. A rectangle that crosses the boundary,
                            // such as the widened last rectangle of the first section, can also
                            // pass the fragment 1 test and then appears in both.
                            if (ft.X >= prostPt0.X || ft.X + ft.Width > prostPt0.X)
                                this.liPolStopnie.Add(ft);
                        }

                        this.liPolPodstopnie.Clear();
                        foreach (RectangleF ft in bboxesPodst)
                        {
                            if (ft.X >= prostPt0.X || ft.X + ft.Width > prostPt0.X)
                                this.liPolPodstopnie.Add(ft);
                        }
                        break;

                    case 1:
                        // Fragment 1 keeps points from zabPt0 to prostPt0 inclusive, and like
                        // fragment 0 moves its last upper and lower points polgrub to the right.
                        liPolKrawGorna.Clear();
                        foreach (PointF pp in polyLineUpperPts)
                        {
                            if (pp.X >= zabPt0.X && pp.X <= prostPt0.X)
                                this.liPolKrawGorna.Add(pp);
                        }

                        pt = liPolKrawGorna[liPolKrawGorna.Count - 1];
                        pt.X += polgrub;
                        liPolKrawGorna[liPolKrawGorna.Count - 1] = pt;


                        liPolKrawDolna.Clear();
                        foreach (PointF pp in polyLineLowerPts)
                        {
                            if (pp.X >= zabPt0.X && pp.X <= prostPt0.X)
                                this.liPolKrawDolna.Add(pp);
                        }
                        pt = liPolKrawDolna[liPolKrawDolna.Count - 1];
                        pt.X += polgrub;
                        liPolKrawDolna[liPolKrawDolna.Count - 1] = pt;

                        //zmiana punktu poczatku polilinii by uzyskac pet przeciecia z dolnym koncem polilini
                        pt1 = liPolKrawDolna[0];

                        // The new point copies the first lower point moved polgrub to the left and
                        // goes in second, so the lower list begins with a step of length polgrub
                        // at a constant Y.
                        pt2 = new PointF(pt1.X - polgrub, pt1.Y);
                        liPolKrawDolna.Insert(1, pt2);

                        liPolStopnie.Clear();
                        foreach (RectangleF ft in bboxes)
                        {
                            // Fragment 1 takes a rectangle whose left edge lies in [zabPt0.X,
                            // prostPt0.X) or whose right edge lies in (zabPt0.X, prostPt0.X].
                            if ((ft.X >= zabPt0.X && ft.X < prostPt0.X) || (ft.X + ft.Width > zabPt0.X && ft.X + ft.Width <= prostPt0.X))
                                this.liPolStopnie.Add(ft);
                        }

                        this.liPolPodstopnie.Clear();
                        foreach (RectangleF ft in bboxesPodst)
                        {
                            if ((ft.X >= zabPt0.X && ft.X < prostPt0.X) || (ft.X + ft.Width > zabPt0.X && ft.X + ft.Width <= prostPt0.X))
                                this.liPolPodstopnie.Add(ft);
                        }
                        break;

                    case 2:
                        // Fragment 2 keeps points at or left of zabPt0 and, unlike 0 and 1, leaves
                        // its last points in place; its lower list gets the same polgrub step at
                        // the start.
                        liPolKrawGorna.Clear();
                        foreach (PointF pp in polyLineUpperPts)
                        {
                            if (pp.X <= zabPt0.X)
                                this.liPolKrawGorna.Add(pp);
                        }

                        liPolKrawDolna.Clear();
                        foreach (PointF pp in polyLineLowerPts)
                        {
                            if (pp.X <= zabPt0.X)
                                this.liPolKrawDolna.Add(pp);
                        }

                        //zmiana punktu poczatku polilinii by uzyskac pet przeciecia z dolnym koncem polilini
                        pt1 = liPolKrawDolna[0];

                        pt2 = new PointF(pt1.X - polgrub, pt1.Y);
                        liPolKrawDolna.Insert(1, pt2);

                        liPolStopnie.Clear();
                        foreach (RectangleF ft in bboxes)
                        {
                            // A rectangle joins fragment 2 when it starts left of zabPt0 or ends
                            // at or before it.
                            if ((ft.X < zabPt0.X || ft.X + ft.Width <= zabPt0.X))
                                this.liPolStopnie.Add(ft);
                        }

                        this.liPolPodstopnie.Clear();
                        foreach (RectangleF ft in bboxesPodst)
                        {

                            if ((ft.X < zabPt0.X || ft.X + ft.Width <= zabPt0.X))
                                this.liPolPodstopnie.Add(ft);
                        }
                        break;

                }

                // Any value other than -1, 0, 1, 2 and 6 matches no case, so the liPol lists keep
                // what an earlier call left and still go through the steps below. Consecutive
                // identical points are then removed: indexes are collected in rising order and
                // deleted from the highest down, so each deletion leaves the remaining indexes
                // valid; [A, A, A, B] yields indexes 1 and 2 and becomes [A, B].
                List<int> itemstodel = new List<int>();

                for (int i = 1; i < liPolKrawGorna.Count; i++)
                {
                    if (liPolKrawGorna[i] == liPolKrawGorna[i - 1])
                    {
                        itemstodel.Add(i);
                    }
                }

                for (int i = itemstodel.Count - 1; i >= 0; i--)
                {
                    this.liPolKrawGorna.RemoveAt(itemstodel[i]);
                }

                itemstodel = new List<int>();

                for (int i = 1; i < liPolKrawDolna.Count; i++)
                {
                    if (liPolKrawDolna[i] == liPolKrawDolna[i - 1])
                    {
                        itemstodel.Add(i);
                    }
                }

                for (int i = itemstodel.Count - 1; i >= 0; i--)
                {
                    this.liPolKrawDolna.RemoveAt(itemstodel[i]);
                }


                //convert into DWG-likecoordinates system

                PointF ori = new PointF();
                RectangleF recto = new RectangleF();

                // Fragments 2 and 6 take insertPt0 as origin; 0 and 1 take the last upper point.
                // All stored data is shifted to this origin and divided by scale, which is 1 in a
                // fragment pass. The split and dimension lists are refilled only by 6, so only 6
                // shifts them.
                if ((indexFragmPol == 2) || (indexFragmPol == 6))
                {
                    ori = new PointF(insertPt0.X, insertPt0.Y);
                }
                else
                {
                    ori = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                }




                // ori is read before this shift, so for fragments 0 and 1 the last upper point
                // itself becomes (0, 0).
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPolKrawGorna[i].X - ori.X;
                    pt.X = pt.X / (float)scale;
                    pt.Y = liPolKrawGorna[i].Y - ori.Y;
                    pt.Y = pt.Y / (float)scale;
                    liPolKrawGorna[i] = pt;
                }


                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPolKrawDolna[i].X - ori.X;
                    pt.X = pt.X / (float)scale;
                    pt.Y = liPolKrawDolna[i].Y - ori.Y;
                    pt.Y = pt.Y / (float)scale;
                    liPolKrawDolna[i] = pt;
                }


                // Only a rectangle's position depends on ori; its width and height go through the
                // scale division alone.
                for (int i = 0; i < this.liPolStopnie.Count; i++)
                {
                    recto = new RectangleF();
                    recto.X = liPolStopnie[i].X - ori.X;
                    recto.X = recto.X / (float)scale;
                    recto.Y = liPolStopnie[i].Y - ori.Y;
                    recto.Y = recto.Y / (float)scale;
                    recto.Width = liPolStopnie[i].Width / (float)scale;
                    recto.Height = liPolStopnie[i].Height / (float)scale;
                    liPolStopnie[i] = recto;
                }

                for (int i = 0; i < this.liPolPodstopnie.Count; i++)
                {
                    recto = new RectangleF();
                    recto.X = liPolPodstopnie[i].X - ori.X;
                    recto.X = recto.X / (float)scale;
                    recto.Y = liPolPodstopnie[i].Y - ori.Y;
                    recto.Y = recto.Y / (float)scale;
                    recto.Width = liPolPodstopnie[i].Width / (float)scale;
                    recto.Height = liPolPodstopnie[i].Height / (float)scale;
                    liPolPodstopnie[i] = recto;
                }

                for (int i = 0; indexFragmPol == 6 && i < this.liPol_KrawPionowa.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_KrawPionowa[i].X - ori.X;
                    pt.X = pt.X / (float)scale;
                    pt.Y = liPol_KrawPionowa[i].Y - ori.Y;
                    pt.Y = pt.Y / (float)scale;
                    liPol_KrawPionowa[i] = pt;
                }

                for (int i = 0; indexFragmPol == 6 && i < this.liPol_DimPtsGorne.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_DimPtsGorne[i].X - ori.X;
                    pt.X = pt.X / (float)scale;
                    pt.Y = liPol_DimPtsGorne[i].Y - ori.Y;
                    pt.Y = pt.Y / (float)scale;
                    liPol_DimPtsGorne[i] = pt;
                }

                for (int i = 0; indexFragmPol == 6 && i < this.liPol_DimPtsDolne.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_DimPtsDolne[i].X - ori.X;
                    pt.X = pt.X / (float)scale;
                    pt.Y = liPol_DimPtsDolne[i].Y - ori.Y;
                    pt.Y = pt.Y / (float)scale;
                    liPol_DimPtsDolne[i] = pt;
                }
            }

            //drawing in final phase
            #region Faza 4


            if (indexFragmPol == -1)
            {


                rect1 = new RectangleF(insertPt0.X, insertPt0.Y, zer * scale, wer * scale);

                // The coordinate setup and the mirroring are applied again with the same calls as
                // at the start, before g is handed to cLiniaWymiarowa.
                UstawUkladWspolrz(c, g);
                if ((int)KierunekBiegu == 0)
                {
                    g.TranslateTransform(W, 0);
                    g.ScaleTransform(-1, 1);
                }

                // liniaWym gets the scale both through its s field and in every RysujWgBBox2 call;
                // IloscMiejscPoPrzecinku is 1 for the per-corner dimensions and is set to 2 before
                // the overall ones.
                liniaWym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                liniaWym.IloscMiejscPoPrzecinku = 2;
                liniaWym.s = (float)scale;
                liniaWym.PominPionowe = false;
                liniaWym.PominPoziome = false;

                liniaWym.IloscMiejscPoPrzecinku = 1;

                //draw upper dims
                for (int i = 1; i < liTMP1GornaKraw.Count; i++)
                {
                    // Each dimension spans two neighbouring corners; rect1 is anchored at the
                    // later corner and sized by the absolute differences, which covers both
                    // corners when the later one has the smaller X and Y, as in the regular
                    // sections where X and Y fall by stopszer and stopwys per corner.
                    rect1 = new RectangleF(liTMP1GornaKraw[i].X, liTMP1GornaKraw[i].Y, Math.Abs(liTMP1GornaKraw[i - 1].X - liTMP1GornaKraw[i].X), Math.Abs(liTMP1GornaKraw[i - 1].Y - liTMP1GornaKraw[i].Y));
                    liniaWym.RysujWgBBox2(liTMP1GornaKraw[i], liTMP1GornaKraw[i - 1], scale, rect1, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                //lower dims    
                for (int i = 1; i < liTMP1DolnaKraw.Count; i++)
                {
                    // Lower corners are dimensioned the same way against the dolna edge.
                    rect1 = new RectangleF(liTMP1DolnaKraw[i].X, liTMP1DolnaKraw[i].Y, Math.Abs(liTMP1DolnaKraw[i - 1].X - liTMP1DolnaKraw[i].X), Math.Abs(liTMP1DolnaKraw[i - 1].Y - liTMP1DolnaKraw[i].Y));

                    liniaWym.RysujWgBBox2(liTMP1DolnaKraw[i], liTMP1DolnaKraw[i - 1], scale, rect1, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
             

                rect1 = new RectangleF(insertPt0.X, insertPt0.Y, zer * scale, wer * scale);
                liniaWym.IloscMiejscPoPrzecinku = 2;
                // The overall dimensions along the dolna edge run from the last lower corner to
                // zabPt0, from zabPt0 to prostPt0, from prostPt0 to drawCoords[0], and across the
                // whole span from the last lower corner to drawCoords[0] with a last argument of 1
                // instead of 0; the full height from drawCoords[0] to insertPt0 goes on the lewa
                // edge.
                liniaWym.RysujWgBBox2(liTMP1DolnaKraw[liTMP1DolnaKraw.Count - 1], zabPt0, scale, rect1, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                liniaWym.RysujWgBBox2(zabPt0, prostPt0, scale, rect1, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                liniaWym.RysujWgBBox2(prostPt0, drawCoords[0], scale, rect1, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                liniaWym.RysujWgBBox2(liTMP1DolnaKraw[liTMP1DolnaKraw.Count - 1], drawCoords[0], scale, rect1, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                liniaWym.RysujWgBBox2(drawCoords[0], new PointF(insertPt0.X, insertPt0.Y), scale, rect1, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);



                // In Krzywoliniowo mode each polyline is drawn as a cardinal spline through its
                // vertices with its own tension, and only when it has at least two points;
                // otherwise consecutive vertices are joined by straight segments, which draws
                // nothing for a list with fewer than two points.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (polyLineUpperPts.Count > 1)
                        g.DrawCurve(myPenKond, polyLineUpperPts.ToArray(), CurveTension_KrawGornaPol);
                    if (polyLineLowerPts.Count > 1)
                        g.DrawCurve(myPenKond, polyLineLowerPts.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                    for (int i = 0; i < polyLineUpperPts.Count - 1; i++)
                    {
                        g.DrawLine(myPenKond, polyLineUpperPts[i], polyLineUpperPts[i + 1]);
                    }

                    for (int i = 0; i < polyLineLowerPts.Count - 1; i++)
                    {
                        g.DrawLine(myPenKond, polyLineLowerPts[i], polyLineLowerPts[i + 1]);
                    }
                }

                //zamykanie polilinii
                g.DrawLine(myPenKond, drawCoords[0], polyLineLowerPts[0]);
                // With the line above, these join the first vertex of each polyline to
                // drawCoords[0], and the next two join the last vertices to insertPt0, closing the
                // outline of the band between the polylines.
                g.DrawLine(myPenKond, drawCoords[0], polyLineUpperPts[0]);

                //zamykanie polilinii
                g.DrawLine(myPenKond, insertPt0, polyLineUpperPts[polyLineUpperPts.Count - 1]);
                g.DrawLine(myPenKond, insertPt0, polyLineLowerPts[polyLineLowerPts.Count - 1]);

                // pengr has the same colour with a 4-on, 4-off dash pattern, in multiples of the
                // pen width, and marks the section boundaries at prostPt0.X and zabPt0.X across
                // the full height of the extent.
                Pen pengr = new Pen(Podglad.KolorUzytk.Stopnie);

                float[] dashValues = { 4, 4 };
                pengr.DashPattern = dashValues;

                g.DrawLine(pengr,
                           new PointF(prostPt0.X, drawCoords[0].Y),
                           new PointF(prostPt0.X, insertPt0.Y));
                g.DrawLine(pengr,
                           new PointF(zabPt0.X, drawCoords[0].Y),
                           new PointF(zabPt0.X, insertPt0.Y));


            }
            #endregion


            // The sizes array from GetDrawingSize_RozwWewnPoliczka_SpoczZab is returned whether
            // the call drew, filled the liPol fields, or ended at the early size check.
            return sizes;
        }
        #endregion
    }
}
