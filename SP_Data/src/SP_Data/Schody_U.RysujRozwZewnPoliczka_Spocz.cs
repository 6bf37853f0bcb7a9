/*
 * Draws the development of the outer stringer of a U-shaped stair with one landing. When a
 * fragment index is given, it instead computes one piece of that outline into member lists without
 * drawing. It reads step, flight, landing and stringer sizes from the first flight, landing and
 * stringer, and fits the figure into the target rectangle with a clamped scale. It then builds
 * chains of tread corners and tread ends, offsets them into lines for the stringer's upper and
 * lower edges, and intersects neighbouring lines to get the edge vertices. In drawing mode these
 * become dimension lines, two edges and two dashed cut lines; in fragment mode they are filtered,
 * shifted to a base point and stored. The run direction in m_KierunekBiegu is swapped for the
 * whole call and restored before each return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    /// <summary>
    ///     Класс описывает лестницы U образной формы
    /// </summary>
    public partial class Schody_U
    {
        #region METODY

        /// <summary>
        /// c is the target rectangle in pixels and g the surface to draw on. indexFragmPol is -1
        /// for a full drawing, or a fragment index, of which 3, 4, 5 and 7 have their own handling
        /// below. Returns the pair from GetDrawingSize_RozwZewnPoliczka_Spocz unchanged, in both
        /// modes and on the early return.
        /// </summary>
        protected SizeF[] RysujRozwZewnPoliczka_Spocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            // определим размер области рисования
            var size = new SizeF[2];
            // One pixel is kept free on each side, so the usable width is the rectangle width
            // minus 2.
            var w = c.Width - 2;
            // On screen the preview toolbar height is also taken off; in print mode the full
            // height minus the same 2-pixel margin is used.
            var h = TrybRysowania == enTrybRysowania.Print ? c.Height - 2 : c.Height - PreviewFormToolbarHeight - 2;

            // ustawimy układ współrzędnych jako lewostronny
            UstawUkladWspolrz(c, g);
            // The current direction is saved here and written back at both returns, because the
            // next line overwrites the field for the rest of the call.
            var _kierunekBiegu = KierunekBiegu;
            // Swaps the direction: any value other than Lewoskretne becomes Lewoskretne, and
            // Lewoskretne becomes Prawoskretne.
            m_KierunekBiegu = KierunekBiegu != enKierunekBiegu.Lewoskretne ? enKierunekBiegu.Lewoskretne : enKierunekBiegu.Prawoskretne;
            // This check reads KierunekBiegu after the swap. When it gives Lewoskretne, the
            // surface is mirrored: shifting by w and scaling X by -1 maps x to w - x.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(w, 0);
                g.ScaleTransform(-1, 1);
            }

            // Only the first stringer and the first landing are used, and all flight values below
            // come from flight 0.
            var indexBiegu = 0;
            var indexSpocz = 0;

            // Step counts before and after the landing, plus the extra widths on each side of it,
            // all from that one landing.
            var LiczbaStopniPrzed = ((Spocznik2D)Spoczniki[indexSpocz]).LiczbaStopniPrzed;
            var LiczbaStopniZa = ((Spocznik2D)Spoczniki[indexSpocz]).LiczbaStopniZa;
            float SzerDodatkowaPrzed = ((Spocznik2D)Spoczniki[indexSpocz]).SzerDodatkowaPrzed;
            float SzerDodatkowaZa = ((Spocznik2D)Spoczniki[indexSpocz]).SzerDodatkowaZa;
            var dusza = Dusza;
            var spocznikSzer = ((Spocznik2D)Spoczniki[indexSpocz]).Szerokosc;
            // Flight height and step sizes. Each tread end is placed stopienSzer + stopienSzerPlus
            // from its corner.
            var werBiegu = ((Bieg2D)Biegi[0]).Wysokosc;
            var stopienWys = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            var stopienSzer = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            var stopienSzerPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            // Stringer sizes. WystepDolny is the X offset of the first tread corner from P000,
            // odstepPionStopKrawGorna is the vertical gap from the corners to the upper edge, and
            // wysPoliczka is the offset from the upper edge to the lower one.
            var WystepDolny = Policzki.PoliczkiCollection[indexBiegu].WystepDolny;
            var OpisPodstawa = Policzki.PoliczkiCollection[indexBiegu].Info_Podstawa;
            var odstepPionStopKrawGorna = Policzki.PoliczkiCollection[indexBiegu].OdstepPionStopKrawGorna;
            var Wys_Pion = Policzki.PoliczkiCollection[indexBiegu].WysokoscPion;
            var wysPoliczka = Policzki.PoliczkiCollection[indexBiegu].Wysokosc;
            var MinWysStykuStropowego = Policzki.PoliczkiCollection[indexBiegu].MinWysStykuStropowego;
            var stopGruboscStopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            var stopNosek = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            var stopGruboscPodstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            var gruboscPol = Policzki.PoliczkiCollection[indexBiegu].Grubosc;
            var odstUkosnyStopKrawDolna = Policzki.PoliczkiCollection[indexBiegu].Info_OdstUkosnyStopKrawDolna;
            var katPolKatem = Policzki.PoliczkiCollection[indexBiegu].Info_KatPoliczka;
            // Holds sin(90° − katPolKatem), which equals cos(katPolKatem).
            var tgAlfa = Math.Sin((90.0F - katPolKatem) * (Math.PI / 180.0));
            var SzerBiegu = ((Bieg2D)Biegi[0]).Szerokosc;

            var ptZnaleziony = new PointF();
            var ptDrugiZnaleziony = new PointF();

            var krawGornaSeg = new c2dLine();
            var krawDolnaSeg = new c2dLine();
            // The edges and their closing lines are drawn with this pen in the user's step colour.
            var pioroDymBiega = new Pen(Podglad.KolorUzytk.Stopnie);

            cLiniaWymiarowa dymBiegaPoliczek;
            var pSTOPIEN_Z = new RectangleF();
            var pSTOPIEN_P = new RectangleF();

            // When risers are on, each step adds a riser rectangle to liPod next to its tread
            // rectangle in liPion.
            bool isPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
            RectangleF pPODSTOPIEN;
            // Turns the vertical gap above the tread corners into a perpendicular offset for a
            // line sloped at katPolKatem; the cosine argument simplifies to katPolKatem. For a
            // 50-unit gap at 40° the offset is 50 × cos 40° ≈ 38.3. The value is unscaled and is
            // multiplied by S where it is used.
            var tgPoliczkaPlusOdstep = odstepPionStopKrawGorna * (float)Math.Cos((90.0F - (90.0F - katPolKatem)) * (float)Math.PI / 180);
            var H = odstUkosnyStopKrawDolna;
            // liPion collects the tread rectangles and liPod the riser rectangles, both in scaled
            // coordinates.
            var liPion = new List<RectangleF>();
            var liPod = new List<RectangleF>();

            // obliczamy wielkość boundary shape
            size = GetDrawingSize_RozwZewnPoliczka_Spocz(indexSpocz);
            var szerRys = size[0].Width;
            var wysRys = size[0].Height;
            var szerRysMinDymencjoami = (int)size[1].Width;
            var wysRysMinDymencjami = (int)size[1].Height;

            // Each ratio divides the pixels left after the dimension room by the figure extent,
            // and the smaller ratio makes the figure fit both ways. Example: w = 800,
            // size[1].Width = 100 and szerRys = 3500 give np = 0.2; h = 600, size[1].Height = 100
            // and wysRys = 4000 give mp = 0.125. So S = 0.125 before the zoom factor is applied.
            var np = (w - szerRysMinDymencjoami) / szerRys;
            var mp = (h - wysRysMinDymencjami) / wysRys;
            var S = np < mp ? np : mp;
            S *= (float)ZoomFactor;

            // The zoomed scale is clamped to the range MIN_S to MAX_S.
            if (S < MIN_S)
            {
                S = MIN_S;
            }

            if (S > MAX_S)
            {
                S = MAX_S;
            }

            // In print mode with a fixed-scale setting, the selected print job's scale replaces
            // the fitted one, and this happens after the clamp.
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
            {
                S = WspSkalowania;
            }

            //przypisujemy wielkość skalii, globalna zmienna
            // handover value of scale to globala variable
            Podglad.WspSkaliPodgladu = S;

            // Fragment geometry is built at scale 1, so stored coordinates stay in drawing units,
            // while the preview scale published above keeps the fitted value.
            if (indexFragmPol != -1)
            {
                S = 1.0F;
            }

            //ptBlockInsertionPoint jest generowana w middle of wyliczona figura
            // ptBlockInsertionPoint is generatrd to middle of existing figura
            var ptBlockInsertionPoint = new PointF((w - szerRys * S) / 2.0F, (h - wysRys * S) / 2.0F);
            // The centred corner is also written into Podglad's insertion point, field by field.
            Podglad.ptBlockInsertionPoint.X = ptBlockInsertionPoint.X;
            Podglad.ptBlockInsertionPoint.Y = ptBlockInsertionPoint.Y;
            // If the drawing is no wider than the stringer thickness plus 5 units, there is
            // nothing to draw. The method then restores the run direction and returns before
            // clipping.
            if (szerRys * S <= gruboscPol * S + 5.0F * S)
            {
                m_KierunekBiegu = _kierunekBiegu;
                return size;
            }

            // pptListBoundRectOuter gets the tread corners, one per step plus one at the far end
            // of the landing. liPol_Pts_punktyKrawDzielPol gets the matching tread ends, each
            // moved by the tread thickness along Y.
            var pptListBoundRectOuter = new List<PointF>();
            var ppt1 = new PointF();
            // to create points list for drawing shapes
            var liPol_Pts_punktyKrawDzielPol = new List<PointF>();

            // define boundary of area for rysowania
            var bBound = new RectangleF();
            // The clip is the scaled figure plus one pixel on each side, so later drawing stays
            // within that box.
            bBound.X = ptBlockInsertionPoint.X - 1;
            bBound.Y = ptBlockInsertionPoint.Y - 1;
            bBound.Width = szerRys * S + 2;
            bBound.Height = wysRys * S + 2;
            g.SetClip(bBound);

            var P000 = new PointF();
            // ptls является списком точек
            var ptls = new List<PointF>();

            // P000 is the figure corner opposite ptBlockInsertionPoint. The step chain starts from
            // it, and the edge lists are anchored to it.
            P000 = new PointF();
            P000.X = ptBlockInsertionPoint.X + szerRys * S;
            P000.Y = ptBlockInsertionPoint.Y + wysRys * S;
            ptls.Insert(0, P000);

            var ptV1 = new PointF();
            var ptV2 = new PointF();

            float lastPlaceY;

            // create of array of propoer points coordinates
            lastPlaceY = P000.Y;

            // Each pass climbs one step. X moves away from P000 by one tread width per step,
            // starting WystepDolny in, and Y changes by one step height. lastPlaceY carries that
            // height so the second flight continues from the landing level.
            for (var i = 0; i < LiczbaStopniPrzed; i++)
            {
                ptV1.X = P000.X - WystepDolny * S - i * stopienSzer * S;
                ptV1.Y = lastPlaceY - stopienWys * S;
                lastPlaceY = ptV1.Y;

                pptListBoundRectOuter.Add(ptV1);
                // Ordinary treads end stopienSzer + stopienSzerPlus from their corner. The last
                // tread before the landing instead spans the whole landing development: both extra
                // widths, two landing widths, the well, two flight widths and the overhang.
                // Example at S = 1 with zero extra widths, spocznikSzer 1000, dusza 100, SzerBiegu
                // 900 and stopienSzerPlus 30: the end lies 2000 + 100 + 1800 + 30 = 3930 units
                // from the corner.
                if (i != LiczbaStopniPrzed - 1)
                {
                    ptV2.X = ptV1.X - stopienSzer * S - stopienSzerPlus * S;
                    ptV2.Y = ptV1.Y + stopGruboscStopnicy * S;
                    liPol_Pts_punktyKrawDzielPol.Add(ptV2);
                    // The tread rectangle runs from tread end to corner and is one tread thickness
                    // tall.
                    pSTOPIEN_Z.X = ptV2.X;
                    pSTOPIEN_Z.Y = ptV1.Y;
                    pSTOPIEN_Z.Width = ptV1.X - ptV2.X;
                    pSTOPIEN_Z.Height = ptV2.Y - ptV1.Y;
                    liPion.Add(pSTOPIEN_Z);
                }
                else if (i == LiczbaStopniPrzed - 1)
                {
                    // prawa strona stopnia w przypadku spocznika, jest usunięta o jeszcze dodatnkową szerokość stopnia i spocznika
                    ptV2.X = ptV1.X - SzerDodatkowaPrzed * S - 2 * spocznikSzer * S - dusza * S - 2 * SzerBiegu * S - SzerDodatkowaZa * S - stopienSzerPlus * S;
                    ptV2.Y = ptV1.Y + stopGruboscStopnicy * S;
                    liPol_Pts_punktyKrawDzielPol.Add(ptV2);
                    pSTOPIEN_P.X = ptV2.X;
                    pSTOPIEN_P.Y = ptV1.Y;
                    pSTOPIEN_P.Width = ptV1.X - ptV2.X;
                    pSTOPIEN_P.Height = ptV2.Y - ptV1.Y;
                    liPion.Add(pSTOPIEN_P);
                }

                if (isPodstopnica)
                {
                    // The riser is offset from the corner by stopNosek plus its own thickness,
                    // starts at the tread's underside and fills the rest of the step height.
                    pPODSTOPIEN = new RectangleF(ptV1.X - stopNosek * S - stopGruboscPodstopnicy * S, ptV2.Y, stopGruboscPodstopnicy * S,
                        stopienWys * S - stopGruboscStopnicy * S);
                    liPod.Add(pPODSTOPIEN);
                }
            }

            var ptSpoczPrzed = new PointF();
            // Baseline X where the landing begins: the last corner before the landing, less the
            // extra width before it.
            ptSpoczPrzed.X = P000.X - WystepDolny * S - (LiczbaStopniPrzed - 1) * stopienSzer * S - SzerDodatkowaPrzed * S;
            ptSpoczPrzed.Y = P000.Y;

            var ptDuszaPrzed = new PointF();
            // Along the baseline, one landing width and one flight width lead to ptDuszaPrzed, the
            // well width to ptV3, then one flight width and one landing width to ptV4. These marks
            // place the second flight and the two cut lines.
            ptDuszaPrzed.X = ptSpoczPrzed.X - spocznikSzer * S - SzerBiegu * S;
            ptDuszaPrzed.Y = P000.Y;

            var ptV3 = new PointF();
            ptV3.X = ptDuszaPrzed.X - dusza * S;
            ptV3.Y = P000.Y;

            var ptV4 = new PointF();
            ptV4.X = ptV3.X - SzerBiegu * S - spocznikSzer * S;
            ptV4.Y = P000.Y;
            // The landing's far corner lies one tread width nearer P000 than the second flight's
            // first corner. It keeps the landing height, so it shares Y with the previous corner.
            // That makes the segment between them horizontal, which the edge construction handles
            // separately.
            ptV1.X = ptV4.X - SzerDodatkowaZa * S + stopienSzer * S;
            ptV1.Y = lastPlaceY;

            pptListBoundRectOuter.Add(ptV1);
            ptV2.X = ptV1.X - stopienSzer * S - stopienSzerPlus * S;
            ptV2.Y = ptV1.Y + stopGruboscStopnicy * S;
            liPol_Pts_punktyKrawDzielPol.Add(ptV2);

            // The second flight repeats the step pattern from the landing height, counted from
            // ptV4 less the extra width after the landing. Every tread here gets the ordinary
            // length.
            for (var i = 0; i < LiczbaStopniZa; i++)
            {
                ptV1.X = ptV4.X - SzerDodatkowaZa * S - i * stopienSzer * S;
                ptV1.Y = lastPlaceY - stopienWys * S;
                lastPlaceY = ptV1.Y;

                pptListBoundRectOuter.Add(ptV1);
                ptV2.X = ptV1.X - stopienSzer * S - stopienSzerPlus * S;
                ptV2.Y = ptV1.Y + stopGruboscStopnicy * S;
                liPol_Pts_punktyKrawDzielPol.Add(ptV2);
                pSTOPIEN_Z.X = ptV2.X;
                pSTOPIEN_Z.Y = ptV1.Y;
                pSTOPIEN_Z.Width = ptV1.X - ptV2.X;
                pSTOPIEN_Z.Height = ptV2.Y - ptV1.Y;
                liPion.Add(pSTOPIEN_Z);

                if (isPodstopnica)
                {
                    pPODSTOPIEN = new RectangleF(ptV1.X - stopNosek * S - stopGruboscPodstopnicy * S, ptV2.Y, stopGruboscPodstopnicy * S,
                        stopienWys * S - stopGruboscStopnicy * S);
                    liPod.Add(pPODSTOPIEN);
                }
            }

            // The corner chain plus the insertion point becomes the upper dimension chain. It is a
            // copy, so the corner list stays as it was for the edge construction.
            var krawedzPionowaStopnia = new List<PointF>();
            foreach (PointF pt in pptListBoundRectOuter)
            {
                krawedzPionowaStopnia.Add(pt);
            }

            krawedzPionowaStopnia.Add(ptBlockInsertionPoint);

            // The tread ends become the lower dimension chain of LiczbaStopniPrzed +
            // LiczbaStopniZa + 1 points.
            var listaPtKrawGornaDol = new List<PointF>();
            foreach (PointF pt in liPol_Pts_punktyKrawDzielPol)
            {
                listaPtKrawGornaDol.Add(pt);
            }

            ptV1 = listaPtKrawGornaDol[listaPtKrawGornaDol.Count - 1];
            // If the last tread end lies beyond the insertion point in X (compared to one decimal
            // place), it is replaced by a point at the insertion X with the previous tread end's
            // Y. This branch reads the second-last point, so it needs at least two points.
            if (Math.Round(ptV1.X, 1) < Math.Round(ptBlockInsertionPoint.X, 1))
            {
                ptV2 = new PointF();
                ptV2.X = ptBlockInsertionPoint.X;
                ptV1 = listaPtKrawGornaDol[listaPtKrawGornaDol.Count - 2];
                ptV2.Y = ptV1.Y;
                listaPtKrawGornaDol.RemoveAt(listaPtKrawGornaDol.Count - 1);
                listaPtKrawGornaDol.Add(ptV2);
            }

            // minPt and maxPt receive the two opposite corners of the scaled figure.
            minPt = ptBlockInsertionPoint;
            maxPt = ptls[0];

            var punktyKrawPionPol = new List<PointF>();
            var punktyKrawPionPolDown = new List<PointF>();

            var stepUkosnegoPrzeciecia = 1;

            if (stepUkosnegoPrzeciecia == 1)
            {
                // Builds the upper and lower edges as lists of lines. Neighbouring lines are then
                // intersected to get the vertices.
                var odstOdKrawStopPrzekladna = tgPoliczkaPlusOdstep;

                // список секторов, относяшихся к верхней и нижней грани
                var listaUkosow_KrawGorna = new List<c2dLine>();
                var listaUkosow_KrawDolna = new List<c2dLine>();
                var k1 = new c2dLine();
                var k2 = new c2dLine();
                // Reference line along X through P000, used to pick between two parallel offset
                // lines.
                var ukosny_krawPion = new c2dLine(P000, new PointF(P000.X + 10.0F, P000.Y));

                for (var i = 1; i < pptListBoundRectOuter.Count; i++)
                {
                    // Equal Y marks the horizontal landing segment. Its upper-edge line is the
                    // same segment moved by odstepPionStopKrawGorna * S along Y, with no slope
                    // correction.
                    if (pptListBoundRectOuter[i].Y == pptListBoundRectOuter[i - 1].Y)
                    {
                        var ptpodsstawowe = new PointF(pptListBoundRectOuter[i].X, pptListBoundRectOuter[i].Y - odstepPionStopKrawGorna * S);
                        var ptpodsstawowe1 = new PointF(pptListBoundRectOuter[i - 1].X, pptListBoundRectOuter[i - 1].Y - odstepPionStopKrawGorna * S);
                        krawGornaSeg = new c2dLine(ptpodsstawowe, ptpodsstawowe1);
                        listaUkosow_KrawGorna.Add(krawGornaSeg);
                    }
                    else
                    {
                        // A flight segment joins two step corners, so it follows the pitch. Both
                        // parallels at the perpendicular offset are built. One is kept by
                        // comparing the X values left in ptZnaleziony and ptDrugiZnaleziony after
                        // both are crossed with the reference line.
                        krawGornaSeg = new c2dLine(pptListBoundRectOuter[i], pptListBoundRectOuter[i - 1]);
                        krawGornaSeg.CreateParallelLines(odstOdKrawStopPrzekladna * S, ref k1, ref k2);
                        k1.IntersectInvinit(ukosny_krawPion, ref ptZnaleziony, ref ptDrugiZnaleziony);
                        k2.IntersectInvinit(ukosny_krawPion, ref ptDrugiZnaleziony, ref ptZnaleziony);
                        if (ptZnaleziony.X >= ptDrugiZnaleziony.X)
                        {
                            listaUkosow_KrawGorna.Add(k1);
                        }
                        else
                        {
                            listaUkosow_KrawGorna.Add(k2);
                        }
                    }
                }

                // Each upper-edge line is offset by the stringer depth to give its lower-edge
                // line, with the pick comparison reversed (<= instead of >=). The offset is
                // perpendicular, so the depth is measured square to each line, not along Y.
                for (var i = 0; i < listaUkosow_KrawGorna.Count; i++)
                {
                    listaUkosow_KrawGorna[i].CreateParallelLines(wysPoliczka * S, ref k1, ref k2);
                    k1.IntersectInvinit(ukosny_krawPion, ref ptZnaleziony, ref ptDrugiZnaleziony);
                    k2.IntersectInvinit(ukosny_krawPion, ref ptDrugiZnaleziony, ref ptZnaleziony);
                    if (ptZnaleziony.X <= ptDrugiZnaleziony.X)
                    {
                        listaUkosow_KrawDolna.Add(k1);
                    }
                    else
                    {
                        listaUkosow_KrawDolna.Add(k2);
                    }
                }

                // When the last step is at floor height, an extra lower-edge line is added near
                // the insertion point. It runs from 0.66 × wysPoliczka × S along Y from that point
                // to the point offset by wysPoliczka × S in both X and Y.
                if (((Bieg2D)Biegi[0]).OstStopienNaWysKond)
                {
                    var ptOstStopien1 = new PointF(ptBlockInsertionPoint.X, ptBlockInsertionPoint.Y + 0.66F * wysPoliczka * S);
                    var ptOstStopien2 = new PointF(ptBlockInsertionPoint.X + wysPoliczka * S, ptBlockInsertionPoint.Y + wysPoliczka * S);
                    krawGornaSeg = new c2dLine(ptOstStopien1, ptOstStopien2);
                    listaUkosow_KrawDolna.Add(krawGornaSeg);
                }

                // Boundary lines close both lists. The upper list ends with a line along X through
                // the insertion point and starts with a line along Y through P000. The lower list
                // ends with a line along Y through the insertion point and starts with a line
                // along X through P000.
                krawGornaSeg = new c2dLine(ptBlockInsertionPoint, new PointF(ptBlockInsertionPoint.X + 10.0F, ptBlockInsertionPoint.Y));
                listaUkosow_KrawGorna.Add(krawGornaSeg);
                krawGornaSeg = new c2dLine(ptBlockInsertionPoint, new PointF(ptBlockInsertionPoint.X, ptBlockInsertionPoint.Y + 10.0F));
                listaUkosow_KrawDolna.Add(krawGornaSeg);
                krawGornaSeg = new c2dLine(P000, new PointF(P000.X, P000.Y + 10.0F));
                listaUkosow_KrawGorna.Insert(0, krawGornaSeg);
                krawGornaSeg = new c2dLine(P000, new PointF(P000.X + 10.0F, P000.Y));
                listaUkosow_KrawDolna.Insert(0, krawGornaSeg);

                // Neighbouring lines whose angles differ by no more than this many degrees give no
                // vertex.
                var kryterium = 2.0F;

                int si;
                // Each pair of neighbouring upper-edge lines that intersect gives a vertex only
                // when their angles differ by more than kryterium. Example: two pitch lines of one
                // flight, both at 33.7°, differ by 0° and add nothing. A pitch line at 33.7° next
                // to the landing line at 0° adds their crossing.
                for (si = 1; si < listaUkosow_KrawGorna.Count; si++)
                {
                    if (listaUkosow_KrawGorna[si].IntersectInvinit(listaUkosow_KrawGorna[si - 1], ref ptZnaleziony, ref ptDrugiZnaleziony) != 0)
                    {
                        float angle1, angle2, angle3;
                        // 57.295776 is 180/π, so these are line angles in degrees. Atan of the
                        // slope stays between −90° and 90°. A line with equal X at both ends gives
                        // an infinite float slope, which yields ±90°.
                        angle1 = 57.295776F * (float)Math.Atan((listaUkosow_KrawGorna[si].EndPt.Y - listaUkosow_KrawGorna[si].StartPt.Y) 
                                                              / (listaUkosow_KrawGorna[si].EndPt.X - listaUkosow_KrawGorna[si].StartPt.X));
                        angle2 = 57.295776F * (float)Math.Atan((listaUkosow_KrawGorna[si - 1].EndPt.Y - listaUkosow_KrawGorna[si - 1].StartPt.Y)
                                                              / (listaUkosow_KrawGorna[si - 1].EndPt.X - listaUkosow_KrawGorna[si - 1].StartPt.X));
                        angle3 = angle1 > angle2 ? angle1 - angle2 : angle2 - angle1;
                        if (angle3 > kryterium)
                        {
                            punktyKrawPionPol.Add(ptZnaleziony);
                        }
                    }
                }

                // The lower edge gets its vertices the same way, into punktyKrawPionPolDown.
                for (var i = 1; i < listaUkosow_KrawDolna.Count; i++)
                {
                    if (listaUkosow_KrawDolna[i].IntersectInvinit(listaUkosow_KrawDolna[i - 1], ref ptZnaleziony, ref ptDrugiZnaleziony) != 0)
                    {
                        float angle1, angle2, angle3;
                        angle1 = 57.295776F * (float)Math.Atan((listaUkosow_KrawDolna[i].EndPt.Y - listaUkosow_KrawDolna[i].StartPt.Y) 
                                                              / (listaUkosow_KrawDolna[i].EndPt.X - listaUkosow_KrawDolna[i].StartPt.X));
                        angle2 = 57.295776F * (float)Math.Atan((listaUkosow_KrawDolna[i - 1].EndPt.Y - listaUkosow_KrawDolna[i - 1].StartPt.Y)
                                                              / (listaUkosow_KrawDolna[i - 1].EndPt.X - listaUkosow_KrawDolna[i - 1].StartPt.X));
                        angle3 = angle1 > angle2 ? angle1 - angle2 : angle2 - angle1;
                        if (angle3 > kryterium)
                        {
                            punktyKrawPionPolDown.Add(ptZnaleziony);
                        }
                    }
                }
            }

            // If the last lower vertex has a smaller Y than the insertion point, it is moved onto
            // that Y and keeps its X. This and the next fix assume at least one lower vertex was
            // found.
            if (punktyKrawPionPolDown[punktyKrawPionPolDown.Count - 1].Y < ptBlockInsertionPoint.Y)
            {
                ptV1 = punktyKrawPionPolDown[punktyKrawPionPolDown.Count - 1];
                ptV2 = new PointF();
                ptV2.X = ptV1.X;
                ptV2.Y = ptBlockInsertionPoint.Y;
                punktyKrawPionPolDown[punktyKrawPionPolDown.Count - 1] = ptV2;
            }

            // If the first lower vertex lies past P000 in X, it is moved to X = P000.X and keeps
            // its Y.
            if (punktyKrawPionPolDown[0].X > P000.X)
            {
                ptV1 = P000;
                ptV2 = new PointF();
                ptV2.X = ptV1.X;
                ptV1 = punktyKrawPionPolDown[0];
                ptV2.Y = ptV1.Y;
                punktyKrawPionPolDown[0] = ptV2;
            }

            // With only two vertices, the lower edge gets P000 as its first point.
            if (punktyKrawPionPolDown.Count == 2)
            {
                punktyKrawPionPolDown.Insert(0, P000);
            }

            // Both vertex lists pass through RepairPtsList before they are stored or drawn.
            RepairPtsList(punktyKrawPionPol);
            RepairPtsList(punktyKrawPionPolDown);

            // Fragment mode splits the outline at two cut X positions and stores the chosen part
            // in member lists without drawing.
            if (indexFragmPol != -1)
            {
                var ptVLinNoWriteDyn = new PointF();
                var ptVLinNoWriteDynDown = new PointF();

                // The cuts lie one flight width past ptSpoczPrzed and one past ptV3, away from
                // P000. Drawing mode shows the same two positions as dashed lines.
                ptVLinNoWriteDyn.X = ptSpoczPrzed.X - SzerBiegu * S;
                ptVLinNoWriteDyn.Y = P000.Y;
                ptVLinNoWriteDynDown.X = ptV3.X - SzerBiegu * S;
                ptVLinNoWriteDynDown.Y = P000.Y;

                // For fragments below 6, each edge gets an exact vertex at each cut, so a piece
                // ends on the cut line. Vertices run with falling X, so the first index whose X is
                // below the cut marks the crossing segment. Its crossing with a line along Y at
                // the cut is inserted at that index.
                if (indexFragmPol < 6 && indexFragmPol != 7)
                {
                    var indexPtlsBreak = -1;
                    for (var i = 1; i < punktyKrawPionPol.Count; i++)
                    {
                        if (punktyKrawPionPol[i].X < ptVLinNoWriteDyn.X)
                        {
                            krawGornaSeg = new c2dLine(punktyKrawPionPol[i], punktyKrawPionPol[i - 1]);
                            krawDolnaSeg = new c2dLine(ptVLinNoWriteDyn, new PointF(ptVLinNoWriteDyn.X, ptVLinNoWriteDyn.Y + 10.0F));
                            krawGornaSeg.IntersectInvinit(krawDolnaSeg, ref ptZnaleziony, ref ptDrugiZnaleziony);
                            indexPtlsBreak = i;
                            break;
                        }
                    }

                    if (indexPtlsBreak != -1)
                    {
                        punktyKrawPionPol.Insert(indexPtlsBreak, ptZnaleziony);
                    }

                    indexPtlsBreak = -1;
                    for (var i = 1; i < punktyKrawPionPol.Count; i++)
                    {
                        if (punktyKrawPionPol[i].X < ptVLinNoWriteDynDown.X)
                        {
                            krawGornaSeg = new c2dLine(punktyKrawPionPol[i], punktyKrawPionPol[i - 1]);
                            krawDolnaSeg = new c2dLine(ptVLinNoWriteDynDown, new PointF(ptVLinNoWriteDynDown.X, ptVLinNoWriteDynDown.Y + 10.0F));
                            krawGornaSeg.IntersectInvinit(krawDolnaSeg, ref ptZnaleziony, ref ptDrugiZnaleziony);
                            indexPtlsBreak = i;
                            break;
                        }
                    }

                    if (indexPtlsBreak != -1)
                    {
                        punktyKrawPionPol.Insert(indexPtlsBreak, ptZnaleziony);
                    }

                    indexPtlsBreak = -1;
                    for (var i = 1; i < punktyKrawPionPolDown.Count; i++)
                    {
                        if (punktyKrawPionPolDown[i].X < ptVLinNoWriteDyn.X)
                        {
                            krawGornaSeg = new c2dLine(punktyKrawPionPolDown[i], punktyKrawPionPolDown[i - 1]);
                            krawDolnaSeg = new c2dLine(ptVLinNoWriteDyn, new PointF(ptVLinNoWriteDyn.X, ptVLinNoWriteDyn.Y + 10.0F));
                            krawGornaSeg.IntersectInvinit(krawDolnaSeg, ref ptZnaleziony, ref ptDrugiZnaleziony);
                            indexPtlsBreak = i;
                            break;
                        }
                    }

                    // A lower-edge crossing may not go past P000's Y; its Y is capped at P000.Y.
                    if (ptZnaleziony.Y > P000.Y)
                    {
                        ptZnaleziony.Y = P000.Y;
                    }

                    if (indexPtlsBreak != -1)
                    {
                        punktyKrawPionPolDown.Insert(indexPtlsBreak, ptZnaleziony);
                    }

                    indexPtlsBreak = -1;
                    for (var i = 1; i < punktyKrawPionPolDown.Count; i++)
                    {
                        if (punktyKrawPionPolDown[i].X < ptVLinNoWriteDynDown.X)
                        {
                            krawGornaSeg = new c2dLine(punktyKrawPionPolDown[i], punktyKrawPionPolDown[i - 1]);
                            krawDolnaSeg = new c2dLine(ptVLinNoWriteDynDown, new PointF(ptVLinNoWriteDynDown.X, ptVLinNoWriteDynDown.Y + 10.0F));
                            krawGornaSeg.IntersectInvinit(krawDolnaSeg, ref ptZnaleziony, ref ptDrugiZnaleziony);
                            indexPtlsBreak = i;
                            break;
                        }
                    }

                    if (ptZnaleziony.Y > P000.Y)
                    {
                        ptZnaleziony.Y = P000.Y;
                    }

                    if (indexPtlsBreak != -1)
                    {
                        punktyKrawPionPolDown.Insert(indexPtlsBreak, ptZnaleziony);
                    }
                }

                PointF TopLimiter;
                // Cases 7, 3, 4 and 5 refill the member lists. Any other index leaves their
                // earlier contents in place.
                switch (indexFragmPol)
                {
                    // Case 7 keeps the whole outline, plus the cut positions and both dimension
                    // chains.
                    case 7:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in punktyKrawPionPol)
                            {
                                liPolKrawGorna.Add(pt);
                            }

                            liPolKrawDolna.Clear();
                            foreach (PointF pt in punktyKrawPionPolDown)
                            {
                                liPolKrawDolna.Add(pt);
                            }

                            liPolStopnie.Clear();
                            foreach (RectangleF rect in liPion)
                            {
                                liPolStopnie.Add(rect);
                            }

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rect in liPod)
                            {
                                liPolPodstopnie.Add(rect);
                            }

                            liPol_KrawPionowa.Clear();
                            liPol_KrawPionowa.Add(ptVLinNoWriteDyn);
                            liPol_KrawPionowa.Add(ptVLinNoWriteDynDown);
                            liPol_DimPtsGorne.Clear();
                            foreach (PointF pt in krawedzPionowaStopnia)
                            {
                                liPol_DimPtsGorne.Add(pt);
                            }

                            liPol_DimPtsDolne.Clear();
                            foreach (PointF pt in listaPtKrawGornaDol)
                            {
                                liPol_DimPtsDolne.Add(pt);
                            }

                            break;
                        }

                    // Case 3 keeps the part from the first cut toward P000. A rectangle is kept
                    // when it starts at or past the cut or reaches past it, so a tread crossing
                    // the cut belongs to this piece.
                    case 3:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in punktyKrawPionPol)
                            {
                                if (pt.X >= ptVLinNoWriteDyn.X)
                                {
                                    liPolKrawGorna.Add(pt);
                                }
                            }

                            liPolKrawDolna.Clear();
                            foreach (PointF pt in punktyKrawPionPolDown)
                            {
                                if (pt.X >= ptVLinNoWriteDyn.X)
                                {
                                    liPolKrawDolna.Add(pt);
                                }
                            }

                            liPolStopnie.Clear();
                            foreach (RectangleF rect in liPion)
                            {
                                if (rect.X >= ptVLinNoWriteDyn.X || rect.X + rect.Width > ptVLinNoWriteDyn.X)
                                {
                                    liPolStopnie.Add(rect);
                                }
                            }

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rect in liPod)
                            {
                                if (rect.X >= ptVLinNoWriteDyn.X || rect.X + rect.Width > ptVLinNoWriteDyn.X)
                                {
                                    liPolPodstopnie.Add(rect);
                                }
                            }
                        }

                        break;
                    // Case 4 keeps the part between the two cuts, with the cut vertices included.
                    case 4:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in punktyKrawPionPol)
                            {
                                if (pt.X >= ptVLinNoWriteDynDown.X && pt.X <= ptVLinNoWriteDyn.X)
                                {
                                    liPolKrawGorna.Add(pt);
                                }
                            }

                            // Adds a leading point gruboscPol along X from the piece's first
                            // point, at the same Y. This needs the filtered list to be non-empty.
                            // S is 1 here, so the unscaled thickness matches the coordinates.
                            TopLimiter = liPolKrawGorna[0];
                            TopLimiter = new PointF(TopLimiter.X + gruboscPol, liPolKrawGorna[0].Y);
                            liPolKrawGorna.Insert(0, TopLimiter);
                            liPolKrawDolna.Clear();
                            foreach (PointF pt in punktyKrawPionPolDown)
                            {
                                if (pt.X >= ptVLinNoWriteDynDown.X && pt.X <= ptVLinNoWriteDyn.X)
                                {
                                    liPolKrawDolna.Add(pt);
                                }
                            }

                            TopLimiter = liPolKrawDolna[0];
                            TopLimiter = new PointF(TopLimiter.X + gruboscPol, liPolKrawDolna[0].Y);
                            liPolKrawDolna.Insert(0, TopLimiter);
                            liPolStopnie.Clear();
                            foreach (RectangleF rect in liPion)
                            {
                                if (rect.X >= ptVLinNoWriteDynDown.X && rect.X < ptVLinNoWriteDyn.X || rect.X + rect.Width > ptVLinNoWriteDynDown.X 
                                                                                                     && rect.X + rect.Width <= ptVLinNoWriteDyn.X)
                                {
                                    liPolStopnie.Add(rect);
                                }
                            }

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rect in liPod)
                            {
                                if (rect.X >= ptVLinNoWriteDynDown.X && rect.X < ptVLinNoWriteDyn.X 
                                                                     || rect.X + rect.Width > ptVLinNoWriteDynDown.X && rect.X + rect.Width <= ptVLinNoWriteDyn.X)
                                {
                                    liPolPodstopnie.Add(rect);
                                }
                            }
                        }

                        break;
                    // Case 5 keeps the part from the second cut away from P000 and adds the same
                    // leading point as case 4.
                    case 5:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in punktyKrawPionPol)
                            {
                                if (pt.X <= ptVLinNoWriteDynDown.X)
                                {
                                    liPolKrawGorna.Add(pt);
                                }
                            }

                            TopLimiter = liPolKrawGorna[0];
                            TopLimiter = new PointF(TopLimiter.X + gruboscPol, liPolKrawGorna[0].Y);
                            liPolKrawGorna.Insert(0, TopLimiter);
                            liPolKrawDolna.Clear();
                            foreach (PointF pt in punktyKrawPionPolDown)
                            {
                                if (pt.X <= ptVLinNoWriteDynDown.X)
                                {
                                    liPolKrawDolna.Add(pt);
                                }
                            }

                            TopLimiter = liPolKrawDolna[0];
                            TopLimiter = new PointF(TopLimiter.X + gruboscPol, liPolKrawDolna[0].Y);
                            liPolKrawDolna.Insert(0, TopLimiter);
                            liPolStopnie.Clear();
                            foreach (RectangleF rect in liPion)
                            {
                                if (rect.X < ptVLinNoWriteDynDown.X || rect.X + rect.Width <= ptVLinNoWriteDynDown.X)
                                {
                                    liPolStopnie.Add(rect);
                                }
                            }

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rect in liPod)
                            {
                                if (rect.X < ptVLinNoWriteDynDown.X || rect.X + rect.Width <= ptVLinNoWriteDynDown.X)
                                {
                                    liPolPodstopnie.Add(rect);
                                }
                            }
                        }

                        break;
                }

                // Consecutive duplicate points are removed. Indices are collected first and
                // removed from the back, so earlier indices stay valid: [A, A, B, B, B] gives
                // indices 1, 3, 4 and ends as [A, B].
                var znalName = new List<int>();
                for (var i = 1; i < liPolKrawGorna.Count; i++)
                {
                    if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
                    {
                        znalName.Add(i);
                    }
                }

                for (var i = znalName.Count - 1; i >= 0; i--)
                {
                    liPolKrawGorna.RemoveAt(znalName[i]);
                }

                znalName = new List<int>();
                for (var i = 1; i < liPolKrawDolna.Count; i++)
                {
                    if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                    {
                        znalName.Add(i);
                    }
                }

                for (var i = znalName.Count - 1; i >= 0; i--)
                {
                    liPolKrawDolna.RemoveAt(znalName[i]);
                }

                PointF ptToBlock;
                ptToBlock = new PointF();
                RectangleF rectToBlock;
                rectToBlock = new RectangleF();

                // Stored coordinates are made relative to a base point: the insertion point for
                // cases 5 and 7, otherwise the piece's last upper-edge point.
                if (indexFragmPol == 5 || indexFragmPol == 7)
                {
                    ptToBlock = new PointF(ptBlockInsertionPoint.X, ptBlockInsertionPoint.Y);
                }
                else
                {
                    ptToBlock = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                }

                // Every stored point and rectangle is shifted by the base point and divided by S.
                // Since S is 1 in fragment mode, only the shift changes the values.
                for (var i = 0; i < liPolKrawGorna.Count; i++)
                {
                    ppt1 = new PointF();
                    ppt1.X = liPolKrawGorna[i].X - ptToBlock.X;
                    ppt1.X /= S;
                    ppt1.Y = liPolKrawGorna[i].Y - ptToBlock.Y;
                    ppt1.Y /= S;
                    liPolKrawGorna[i] = ppt1;
                }

                for (var i = 0; i < liPolKrawDolna.Count; i++)
                {
                    ppt1 = new PointF();
                    ppt1.X = liPolKrawDolna[i].X - ptToBlock.X;
                    ppt1.X /= S;
                    ppt1.Y = liPolKrawDolna[i].Y - ptToBlock.Y;
                    ppt1.Y /= S;
                    liPolKrawDolna[i] = ppt1;
                }

                for (var i = 0; i < liPolStopnie.Count; i++)
                {
                    rectToBlock = new RectangleF();
                    rectToBlock.X = liPolStopnie[i].X - ptToBlock.X;
                    rectToBlock.X /= S;
                    rectToBlock.Y = liPolStopnie[i].Y - ptToBlock.Y;
                    rectToBlock.Y /= S;
                    rectToBlock.Width = liPolStopnie[i].Width / S;
                    rectToBlock.Height = liPolStopnie[i].Height / S;
                    liPolStopnie[i] = rectToBlock;
                }

                for (var i = 0; i < liPolPodstopnie.Count; i++)
                {
                    rectToBlock = new RectangleF();
                    rectToBlock.X = liPolPodstopnie[i].X - ptToBlock.X;
                    rectToBlock.X /= S;
                    rectToBlock.Y = liPolPodstopnie[i].Y - ptToBlock.Y;
                    rectToBlock.Y /= S;
                    rectToBlock.Width = liPolPodstopnie[i].Width / S;
                    rectToBlock.Height = liPolPodstopnie[i].Height / S;
                    liPolPodstopnie[i] = rectToBlock;
                }

                // Cut positions and dimension points are shifted only for case 7, the one case
                // that filled them; for other indices the loop condition ends the loop at once.
                for (var i = 0; indexFragmPol == 7 && i < liPol_KrawPionowa.Count; i++)
                {
                    ppt1 = new PointF();
                    ppt1.X = liPol_KrawPionowa[i].X - ptToBlock.X;
                    ppt1.X /= S;
                    ppt1.Y = liPol_KrawPionowa[i].Y - ptToBlock.Y;
                    ppt1.Y /= S;
                    liPol_KrawPionowa[i] = ppt1;
                }

                for (var i = 0; indexFragmPol == 7 && i < liPol_DimPtsGorne.Count; i++)
                {
                    ppt1 = new PointF();
                    ppt1.X = liPol_DimPtsGorne[i].X - ptToBlock.X;
                    ppt1.X /= S;
                    ppt1.Y = liPol_DimPtsGorne[i].Y - ptToBlock.Y;
                    ppt1.Y /= S;
                    liPol_DimPtsGorne[i] = ppt1;
                }

                for (var i = 0; indexFragmPol == 7 && i < liPol_DimPtsDolne.Count; i++)
                {
                    ppt1 = new PointF();
                    ppt1.X = liPol_DimPtsDolne[i].X - ptToBlock.X;
                    ppt1.X /= S;
                    ppt1.Y = liPol_DimPtsDolne[i].Y - ptToBlock.Y;
                    ppt1.Y /= S;
                    liPol_DimPtsDolne[i] = ppt1;
                }
            }

            // Drawing mode draws dimensions, both edges and the cut lines on g.
            if (indexFragmPol == -1)
            {
                var rect = new RectangleF(ptBlockInsertionPoint.X, ptBlockInsertionPoint.Y, szerRys * S, wysRys * S);
                // The coordinate setup and the mirroring from the start of the method are applied
                // again, with the same test on KierunekBiegu.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(w, 0);
                    g.ScaleTransform(-1, 1);
                }

                dymBiegaPoliczek = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                dymBiegaPoliczek.IloscMiejscPoPrzecinku = 2;
                dymBiegaPoliczek.s = S;
                dymBiegaPoliczek.PominPionowe = false;
                dymBiegaPoliczek.PominPoziome = false;
                // Chain dimensions use one decimal place; the setting goes back to 2 before the
                // overall dimensions.
                dymBiegaPoliczek.IloscMiejscPoPrzecinku = 1;

                // Upper chain: one dimension for each pair of neighbouring corners, ending at the
                // insertion point, each with a box spanning the pair.
                for (var i = 1; i < krawedzPionowaStopnia.Count; i++)
                {
                    rect = new RectangleF(krawedzPionowaStopnia[i].X, krawedzPionowaStopnia[i].Y, Math.Abs(krawedzPionowaStopnia[i - 1].X - krawedzPionowaStopnia[i].X),
                        Math.Abs(krawedzPionowaStopnia[i - 1].Y - krawedzPionowaStopnia[i].Y));
                    dymBiegaPoliczek.RysujWgBBox2(krawedzPionowaStopnia[i], krawedzPionowaStopnia[i - 1], S, rect,
                        cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                // Lower chain: one dimension between each pair of neighbouring tread ends.
                for (var i = 1; i < listaPtKrawGornaDol.Count; i++)
                {
                    rect = new RectangleF(listaPtKrawGornaDol[i].X, listaPtKrawGornaDol[i].Y,
                        Math.Abs(listaPtKrawGornaDol[i - 1].X - listaPtKrawGornaDol[i].X),
                        Math.Abs(listaPtKrawGornaDol[i - 1].Y - listaPtKrawGornaDol[i].Y));
                    dymBiegaPoliczek.RysujWgBBox2(listaPtKrawGornaDol[i], listaPtKrawGornaDol[i - 1], S, rect,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                rect = new RectangleF(ptBlockInsertionPoint.X, ptBlockInsertionPoint.Y, szerRys * S, wysRys * S);
                dymBiegaPoliczek.IloscMiejscPoPrzecinku = 2;
                // Overall lower dimensions run from the last tread end to the second cut, between
                // the two cuts, and from the first cut to P000. A full-length one from the last
                // tread end to P000 follows, passed with 1 instead of 0 as its last argument.
                dymBiegaPoliczek.RysujWgBBox2(listaPtKrawGornaDol[listaPtKrawGornaDol.Count - 1], new PointF(ptV3.X - SzerBiegu * S, ptV3.Y), S, rect,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                dymBiegaPoliczek.RysujWgBBox2(new PointF(ptV3.X - SzerBiegu * S, ptV3.Y), new PointF(ptSpoczPrzed.X - SzerBiegu * S, ptSpoczPrzed.Y), S, rect,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                dymBiegaPoliczek.RysujWgBBox2(new PointF(ptSpoczPrzed.X - SzerBiegu * S, ptSpoczPrzed.Y), P000, S, rect,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                dymBiegaPoliczek.RysujWgBBox2(listaPtKrawGornaDol[listaPtKrawGornaDol.Count - 1], P000, S, rect,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                // The figure's height is dimensioned on the lewa edge, from P000 to the insertion
                // point.
                dymBiegaPoliczek.RysujWgBBox2(P000, new PointF(ptBlockInsertionPoint.X, ptBlockInsertionPoint.Y), S, rect,
                    cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // In curve mode each edge is drawn as a curve with its own tension, only when it
                // has at least two points. Otherwise each edge is drawn as straight segments
                // between neighbouring vertices.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (punktyKrawPionPol.Count > 1)
                    {
                        g.DrawCurve(pioroDymBiega, punktyKrawPionPol.ToArray(), CurveTension_KrawGornaPol);
                    }

                    if (punktyKrawPionPolDown.Count > 1)
                    {
                        g.DrawCurve(pioroDymBiega, punktyKrawPionPolDown.ToArray(), CurveTension_KrawDolnaPol);
                    }
                }
                else
                {
                    for (var i = 0; i < punktyKrawPionPol.Count - 1; i++)
                    {
                        g.DrawLine(pioroDymBiega, punktyKrawPionPol[i], punktyKrawPionPol[i + 1]);
                    }

                    for (var i = 0; i < punktyKrawPionPolDown.Count - 1; i++)
                    {
                        g.DrawLine(pioroDymBiega, punktyKrawPionPolDown[i], punktyKrawPionPolDown[i + 1]);
                    }
                }

                // Each edge is joined to P000 at its first vertex and to the insertion point at
                // its last, closing the outline.
                g.DrawLine(pioroDymBiega, P000, punktyKrawPionPolDown[0]);
                g.DrawLine(pioroDymBiega, P000, punktyKrawPionPol[0]);
                g.DrawLine(pioroDymBiega, ptBlockInsertionPoint, punktyKrawPionPol[punktyKrawPionPol.Count - 1]);
                g.DrawLine(pioroDymBiega, ptBlockInsertionPoint, punktyKrawPionPolDown[punktyKrawPionPolDown.Count - 1]);

                // The two cut positions are drawn as dashed lines (4 on, 4 off) from P000's Y to
                // the insertion point's Y.
                var pioroDymEnterWeymiar = new Pen(Podglad.KolorUzytk.Stopnie);
                var dashValues = new[] { 4.0F, 4.0F };
                pioroDymEnterWeymiar.DashPattern = dashValues;
                g.DrawLine(pioroDymEnterWeymiar, new PointF(ptSpoczPrzed.X - SzerBiegu * S, P000.Y), new PointF(ptSpoczPrzed.X - SzerBiegu * S, ptBlockInsertionPoint.Y));
                g.DrawLine(pioroDymEnterWeymiar, new PointF(ptV3.X - SzerBiegu * S, P000.Y), new PointF(ptV3.X - SzerBiegu * S, ptBlockInsertionPoint.Y));
            }

            // Restores the direction saved at the start.
            m_KierunekBiegu = _kierunekBiegu;
            return size;
        }
        #endregion
    }
}
