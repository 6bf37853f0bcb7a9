/*
 * Draws a flattened elevation of a stair stringer that runs past two winder sections, or, for a
 * fragment index, stores that stringer's outline and step rectangles in member lists instead of
 * drawing. A scale is fitted from GetDrawingSize_RozwWewnPoliczka_ZabZab and the block is centred.
 * Step points are laid out from the block's bottom-right corner leftwards and upwards through five
 * runs in order: straight steps, first winder, straight steps, second winder, straight steps. The
 * running height oldY and the shared point lists carry over from one run to the next. Lines offset
 * from those points give the stringer's upper and lower edges, which are drawn with dimension
 * chains or cut, shifted and unscaled into the liPol* lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using RaldeRio.Cad2d;
using GarbeLor;
namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// With indexFragmPol equal to -1 the stringer, its winder treads and risers, its
        /// dimensions and the dashed winder boundaries are drawn on g. With any other value nothing
        /// beyond the first winder's rectangles is skipped from drawing, and the geometry goes into
        /// the liPol* fields: 6 copies the whole stringer, while 0, 1 and 2 keep the part right of
        /// the first boundary, between the boundaries, and left of the second boundary. Every path
        /// returns e, the sizes from GetDrawingSize_RozwWewnPoliczka_ZabZab.
        /// </summary>
        protected SizeF[] RysujRozwWewnPoliczka_ZabZab_v2(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] e = new SizeF[2];
            int w;
            int h;
            // A 2-pixel margin is kept on each axis. Outside print mode the preview toolbar height
            // also comes off the usable height, so the block is fitted below the toolbar.
            w = c.Width - 2;
            if (TrybRysowania==enTrybRysowania.Print) h = c.Height - 2;
            else h = c.Height - PreviewFormToolbarHeight - 2;

            // The mirroring below maps x to w - x, so a point computed at x = 10 shows at w - 10.
            // All later geometry is computed as for a right-turning stair, and the flip only
            // changes how it appears.
            UstawUkladWspolrz(c, g);
            //jeśli kierunek do lewej to prerysuj
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(w, 0);
                g.ScaleTransform(-1, 1);
            }

            //Policzek1
            int indexPol = 1;

            //Stopnie
            int indexZab1 = 2;
            // Zabiegi[2] and Zabiegi[3] are the two winders. The first gives the straight steps
            // before it, its winder steps and the straight steps after it. The second gives its
            // winder steps and the straight steps after it. Its "before" count is not read,
            // because the straight steps after the first winder already form the run between the
            // two.
            int num1 = (Zabiegi[indexZab1] as Zabieg2D).LiczbaStopniPrzed;
            int numZab1 = (Zabiegi[indexZab1] as Zabieg2D).LiczbaStopniZabiegowych;
            int numZa1 = (Zabiegi[indexZab1] as Zabieg2D).LiczbaStopniZa;

            int indexZab2 = 3;
            int numZab2 = (Zabiegi[indexZab2] as Zabieg2D).LiczbaStopniZabiegowych;
            int numZa2 = (Zabiegi[indexZab2] as Zabieg2D).LiczbaStopniZa;

            //stopnie
            float hStopnia = (Biegi[0] as Bieg2D).Stopien.Wysokosc;
            float szerStopnia = (Biegi[0] as Bieg2D).Stopien.Szerokosc;
            float szplusStopnia = (Biegi[0] as Bieg2D).Stopien.SzerokoscPlus;
            
            // Stringer parameters are taken from PoliczkiCollection[1]. WystepDolny shifts the
            // first straight step left of the block's right edge. Wysokosc is used as the edge
            // offset when there are no straight steps between the winders.
            float przedluzPol = Policzki.PoliczkiCollection[indexPol].WystepDolny;
            float odstPStopn = Policzki.PoliczkiCollection[indexPol].OdstepPionStopKrawGorna;
            float hPol = Policzki.PoliczkiCollection[indexPol].Wysokosc;

            float gStopnicy = (Biegi[0] as Bieg2D).Stopien.GruboscStopnicy;
            float nosek = (Biegi[0] as Bieg2D).Stopien.Nosek;
            float gPodstopnicy = (Biegi[0] as Bieg2D).Stopien.GruboscPodstopnicy;
            float gruboscPol = Policzki.PoliczkiCollection[indexPol].Grubosc;
            // This is the offset of the lower stringer edge from the lower step corners. It is
            // only used when straight steps lie between the two winders.
            float odstPol = Policzki.PoliczkiCollection[indexPol].Info_OdstUkosnyStopKrawDolna;//odstep policzka od wierzcholka stopni
            float katPol = Policzki.PoliczkiCollection[indexPol].Info_KatPoliczka;

            // These are distances measured on the straight axis. They set where each winder run
            // starts, and so where the two vertical boundaries odStopOdKrPol and odStopOdKrPol2
            // fall.
            float odstKrewGorPolDoZabiegu1 = (Zabiegi[indexZab1] as Zabieg2D).InfoOdstepDoPunktuZbiegu;
            float odstKrewGorPolDoZabiegu2 = (Zabiegi[indexZab2] as Zabieg2D).InfoOdstepDoPunktuZbiegu;

            PointF pt1 = new PointF();
            PointF pt2 = new PointF();

            c2dLine krawPol = new c2dLine();
            c2dLine krawPol2 = new c2dLine();         

            // A single pen in the user's step colour is used for treads, risers and both stringer
            // edges.
            Pen p = new Pen(Podglad.KolorUzytk.Stopnie);
            RectangleF bBoxPolelOpt;
            cLiniaWymiarowa opt;

            //zmienne uzywane w rysowaniu stopni
            RectangleF stopien_Bbox = new RectangleF();
            // When this flag is false no riser rectangles are built in any run. In the winder runs
            // the riser lookup breaks out on the first matching entry.
            bool podstopnica = (Biegi[0] as Bieg2D).Stopien.IsPodstopnica;
            float lgtStopIzb = 0;
            RectangleF podstpBbox = new RectangleF();

            // The angle expression reduces to katPol degrees, and 0.0174532925 is π/180, so the
            // result is odstPStopn·cos(katPol). For example, 50 at 40° gives about 38.3. This
            // offset is used for the upper stringer edge.
            float odstPionOdKrPol = odstPStopn * (float)Math.Cos((90 - (90 - katPol)) * 0.0174532925);

            float odCrPolOdKraw = odstPol;
            PointF odStopOdKrPol = new PointF();
            PointF odStopOdKrPol2 = new PointF();
            // The Dol lists receive one point per step and later feed the dimension chains. The
            // Gor lists receive only the vertices the stringer edges are offset from. In the
            // winders that can be a midpoint or a skipped point, which smooths the edge where the
            // step pitch changes. List 1 holds tread nose points and list 2 holds points under the
            // back of the tread.
            List<PointF> PtsKrGorZab1 = new List<PointF>();
            List<PointF> PtsKrDolZab1 = new List<PointF>();
            List<PointF> PtsKrGorZab2 = new List<PointF>();
            List<PointF> PtsKrDolZab2 = new List<PointF>();
            List<RectangleF> lstKrStopnZab = new List<RectangleF>();
            List<RectangleF> lstKrPodStopnZab = new List<RectangleF>();

            PointF tempPt_Zab1;

            //*************************
            //oblicz skalowanie
            e = GetDrawingSize_RozwWewnPoliczka_ZabZab(indexZab1,indexZab2);
            float cf;
            {
                
                //Policzek1
                float lgtTotal = e[0].Width;
                float hTotal = e[0].Height;

                int wdth = (int)e[1].Width;
                int hght = (int)e[1].Height;

                // Scale is fitted per axis and the smaller wins, so the whole block fits. Example:
                // w = 800, wdth = 100, lgtTotal = 3500 gives 0.2. h = 600, hght = 100, hTotal =
                // 2800 gives about 0.179. So cf ≈ 0.179 before zoom and clamping.
                float cfW = (w - wdth) / lgtTotal;
                float cfH = (h - hght) / hTotal;
                cf = cfW < cfH ? cfW : cfH;
                cf *= (float)ZoomFactor;
                // After zoom, the scale is held between MIN_S and MAX_S. A very large zoom or a
                // tiny window therefore cannot produce an extreme or negative factor.
                cf = cf < MIN_S ? MIN_S : cf;
                cf = cf > MAX_S ? MAX_S : cf;
                // In print mode, when the selected print setup uses a fixed scale, the fitted
                // value is discarded and WspSkalowania is used unchanged, even if the block then
                // overflows the page.
                if (TrybRysowania == enTrybRysowania.Print)
                {
                    if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                        cf = WspSkalowania;
                }
            }

            
            
            // The preview scale is published before a fragment request replaces cf with 1. The
            // preview keeps the fitted scale, while fragment geometry is computed in model units,
            // so later divisions by cf leave it unchanged.
            Podglad.WspSkaliPodgladu = cf;
            if (indexFragmPol != -1) cf = 1;
            
            // The top-left corner that centres the scaled block. With w = 800, a width of 3500 and
            // cf = 0.2, X = (800 - 700) / 2 = 50. The same point is stored in Podglad as the block
            // insertion point.
            PointF posBlockInsert = new PointF((w - e[0].Width * cf) / 2, (h - e[0].Height * cf) / 2);
            Podglad.ptBlockInsertionPoint.X = posBlockInsert.X;
            Podglad.ptBlockInsertionPoint.Y = posBlockInsert.Y;
            
            // Since both sides scale by cf, this compares the model width with the stringer
            // thickness plus 5. A stair that narrow returns the sizes without clipping or drawing
            // anything.
            if (e[0].Width * cf <= (gruboscPol * cf + (5 * cf)))
            {
                return e;
            }
            // The clip is the block's scaled rectangle grown by one pixel on each side, so strokes
            // on the border are not cut off.
            RectangleF clipRect = new RectangleF(posBlockInsert.X - 1, posBlockInsert.Y - 1, (e[0].Width * cf)+2, (e[0].Height * cf)+2);
            g.SetClip(clipRect);
            PointF ptDrawStart = new PointF();

            List<PointF> PtsListLeft = new List<PointF>();            
            ptDrawStart = new PointF();
            // The run starts at the block's bottom-right corner. Screen Y grows downward, so each
            // step up subtracts the rise from Y, and each step further along subtracts from X.
            ptDrawStart.X = posBlockInsert.X+  (e[0].Width * cf); 
            ptDrawStart.Y = posBlockInsert.Y + (e[0].Height * cf);
            
            
            PtsListLeft.Insert(0, ptDrawStart);

            //**********REGIONS CALC ****************                     
            tempPt_Zab1 = PtsListLeft[0];
            // oldY is the height of the last placed step nose. Every run below continues from it,
            // so the five runs must be processed in this order.
            float oldY = tempPt_Zab1.Y;

            // First straight run. Noses move left by one tread depth per step and up by one rise.
            // Example with start X = 750, przedluzPol = 100, szerStopnia = 250 and cf = 0.2: step
            // 0 is at 730 and step 1 is at 680.
            for (int i = 0; i < num1; i++)
            {
                tempPt_Zab1 = PtsListLeft[0];
                pt1.X = tempPt_Zab1.X - przedluzPol * cf - i * szerStopnia * cf;
                pt1.Y = oldY - hStopnia * cf;
                oldY = pt1.Y;
                PtsKrGorZab1.Add(pt1);
                PtsKrDolZab1.Add(pt1);

                // pt2 is the far end of the tread, one tread depth plus the extra depth to the
                // left. It sits one tread thickness below the nose, at the tread's underside.
                pt2.X = pt1.X - szerStopnia * cf - szplusStopnia * cf;
                pt2.Y = pt1.Y + gStopnicy * cf;

                PtsKrGorZab2.Add(pt2);
                PtsKrDolZab2.Add(pt2);

                // RectangleF is a value type, so Add stores a copy. Reusing stopien_Bbox for the
                // next step does not change rectangles already in the list.
                stopien_Bbox.X = pt2.X;
                stopien_Bbox.Y = pt1.Y;
                stopien_Bbox.Width = (float)(pt1.X - pt2.X);
                stopien_Bbox.Height = pt2.Y - pt1.Y;
                lstKrStopnZab.Add(stopien_Bbox);


                if (podstopnica)
                {
                    // The riser sits left of the nose by the nosing plus its own thickness. It
                    // hangs from the tread underside down the rest of the rise, which is the rise
                    // minus the tread thickness.
                    podstpBbox.X = pt1.X - nosek*cf - gPodstopnicy*cf;
                    podstpBbox.Y= pt2.Y;
                    podstpBbox.Width = gPodstopnicy*cf;
                    podstpBbox.Height = hStopnia*cf - gStopnicy*cf;
                    lstKrPodStopnZab.Add(podstpBbox);
                }
            }

            //ZABIEG Start
            odStopOdKrPol.X = tempPt_Zab1.X - przedluzPol * cf - num1 * szerStopnia * cf - odstKrewGorPolDoZabiegu1 * cf;
            odStopOdKrPol.Y = tempPt_Zab1.Y;
            lgtStopIzb = 0;
            List<StopienInfo> lstStopZab1 = new List<StopienInfo>();
            // The winder step coordinates come in local units with origin 0,0 and are mapped along
            // the boundary below. The list can hold several entries for one step number.
            lstStopZab1 = (Zabiegi[2] as Zabieg2D).ObliczWspStopniFull_ZabiegDolny((Zabiegi[2] as Zabieg2D).StopnieZabInfo, 0, 0, (float)szplusStopnia, TypSchodow);

            Punkt infoSt=new Punkt();
            int oldInfoSt = -1;

            for (int i = 0; i < lstStopZab1.Count; i++)
            {
                StopienInfo stInfo = lstStopZab1[i];
                {
                    // Consecutive entries with the same step number are skipped, so each winder
                    // step gets exactly one rise and one tread.
                    if (stInfo.NumStopnia == oldInfoSt)
                        continue;
                    stInfo.ObliczDlugWciec_ZabiegDolny(0, 0);
                    infoSt = stInfo.Wspolrzedne[0];
                    pt1 = new PointF();
                    // When a step's first coordinate has a nonzero Y (rounded to 0.1) that Y is
                    // used as the distance left of the boundary, otherwise its X is used. Both
                    // winder runs use this rule, and the riser lookup uses it too.
                    if (Math.Round(infoSt.Y, 1) != 0)
                        pt1.X = (float)(odStopOdKrPol.X - infoSt.Y * cf);
                    else
                        pt1.X = (float)(odStopOdKrPol.X - infoSt.X * cf);

                    pt1.Y = oldY - hStopnia * cf;
                    oldY = pt1.Y;
                    // The tread length along the stringer is the inner cut length, with the second
                    // cut length added for steps whose outline has six corners.
                    lgtStopIzb = stInfo.DlugWcieciaWewn;
                    if (stInfo.Wspolrzedne.Count == 6)
                        lgtStopIzb += stInfo.DlugWcieciaWewn2;
                    PtsKrDolZab1.Add(pt1);
                    // On the first winder step the upper edge vertex depends on what came before.
                    // With no straight steps it is the nose itself. Otherwise it is a point
                    // halfway between the previous upper vertex and this nose, half a rise lower.
                    // Example: previous X 680 and nose X 600 give X 640. This rounds the corner
                    // where the pitch changes.
                    if (i == 0)
                    {
                        if (num1 == 0)
                        {
                            PtsKrGorZab1.Add(pt1);
                        }
                        else
                        {
                            float prop = 0.5f;
                            pt2 = new PointF();
                            pt2.X = prop * (float)(PtsKrGorZab1[PtsKrGorZab1.Count - 1].X - pt1.X) + pt1.X;
                            pt2.Y = pt1.Y + prop * hStopnia * cf;
                            PtsKrGorZab1.Add(pt2);
                        }
                    }
                    // With no straight steps between the winders, only one winder adds the
                    // junction vertex: this one when it has more winder steps, and the second
                    // winder when that one has more. With equal counts neither adds it.
                    if (i == lstStopZab1.Count - 1 && numZa1 == 0 && numZab1 > numZab2)
                    {
                        PtsKrGorZab1.Add(pt1);
                    }
                    stopien_Bbox.X = pt1.X - lgtStopIzb * cf;
                    stopien_Bbox.Y = pt1.Y;
                    stopien_Bbox.Width = (float)(lgtStopIzb * cf);
                    stopien_Bbox.Height = (float)(gStopnicy * cf);
                    // Only the first winder's treads and risers are drawn here. The treads and
                    // risers of the other runs are only collected in the lists.
                    if (indexFragmPol == -1)
                        g.DrawRectangle(p, stopien_Bbox.X, stopien_Bbox.Y, stopien_Bbox.Width, stopien_Bbox.Height);
                    lstKrStopnZab.Add(stopien_Bbox);
                    pt1 = new PointF();
                    // pt1 is reused as the lower-left corner of the tread just built. That point
                    // goes to the lower dimension list.
                    pt1.X = stopien_Bbox.X;
                    pt1.Y = stopien_Bbox.Y + gStopnicy * cf;
                    PtsKrDolZab2.Add(pt1);
                    // With no straight steps before the first winder, the second winder step's
                    // corner starts the list the lower edge is offset from.
                    if (i == 1 && num1 == 0)
                    {
                        PtsKrGorZab2.Add(pt1);
                    }
                    // When straight steps follow, the last winder step adds a point half a tread
                    // left and half a rise up. This blends the lower edge into the straight run.
                    if (i == lstStopZab1.Count - 1 && numZa1 != 0)
                    {
                        pt2 = new PointF();
                        pt2.X = pt1.X - (szerStopnia / 2) * cf;
                        pt2.Y = pt1.Y - (hStopnia / 2) * cf;
                        PtsKrGorZab2.Add(pt2);
                    }
                    // The riser for a winder step is found by step number. Only the first match is
                    // used, and with risers off the loop ends at that first match without adding
                    // anything.
                    foreach (StopienInfo info in (Zabiegi[2] as Zabieg2D).PodstopnieInfo)
                    {
                        if (info.NumStopnia == stInfo.NumStopnia)
                        {
                            List<Punkt> lstP = info.Wspolrzedne;
                            if (!podstopnica)
                                break;
                            Punkt p1 = lstP[1];
                            Punkt p2 = lstP[0];
                            PointF pp1 = new PointF();
                            PointF pp2 = new PointF();

                            if (Math.Round(p1.Y, 1) != 0)
                            {
                                pp1.X = (float)(odStopOdKrPol.X - p1.Y * cf);
                                pp2.X = (float)(odStopOdKrPol.X - p2.Y * cf);
                            }
                            else
                            {
                                pp1.X = (float)(odStopOdKrPol.X - p1.X * cf);
                                pp2.X = (float)(odStopOdKrPol.X - p2.X * cf);
                            }
                            stopien_Bbox.X = pp1.X;
                            // The riser rectangle starts under the tread just added. Its width is
                            // the distance between the two mapped coordinates, taken as an
                            // absolute value so their order does not matter.
                            stopien_Bbox.Y = stopien_Bbox.Y + gStopnicy * cf;
                            stopien_Bbox.Width = (float)Math.Abs((pp2.X - pp1.X));
                            stopien_Bbox.Height = hStopnia * cf - gStopnicy * cf;

                            if (indexFragmPol == -1)
                                g.DrawRectangle(p, stopien_Bbox.X, stopien_Bbox.Y, stopien_Bbox.Width, stopien_Bbox.Height);
                            lstKrPodStopnZab.Add(stopien_Bbox);
                            break;
                        }

                    }
                    // This records the step number so the next duplicate entry is skipped.
                    oldInfoSt = stInfo.NumStopnia;
                }
            }
            //ZABIEG END
            for (int i = 0; i < numZa1; i++)
            {
                // The middle straight run starts one approach distance left of the first boundary.
                // Its rises continue from oldY, and it has the same tread, riser and list handling
                // as the first run.
                pt1.X = odStopOdKrPol.X - odstKrewGorPolDoZabiegu1 * cf - i * szerStopnia * cf;
                pt1.Y = oldY - hStopnia * cf;
                oldY = pt1.Y;
                PtsKrGorZab1.Add(pt1);
                PtsKrDolZab1.Add(pt1);

                pt2.X = pt1.X - szerStopnia * cf - szplusStopnia * cf;
                pt2.Y = pt1.Y + gStopnicy * cf;

                PtsKrGorZab2.Add(pt2);
                PtsKrDolZab2.Add(pt2);

                stopien_Bbox.X = pt2.X;
                stopien_Bbox.Y = pt1.Y;
                stopien_Bbox.Width = (float)(pt1.X - pt2.X);
                stopien_Bbox.Height = pt2.Y - pt1.Y;
                lstKrStopnZab.Add(stopien_Bbox);


                if (podstopnica)
                {
                    podstpBbox.X = pt1.X - nosek * cf - gPodstopnicy * cf;
                    podstpBbox.Y = pt2.Y;
                    podstpBbox.Width = gPodstopnicy * cf;
                    podstpBbox.Height = hStopnia * cf - gStopnicy * cf;
                    lstKrPodStopnZab.Add(podstpBbox);
                }
            }
            {
                //ZABIEG Start
                odStopOdKrPol2 = new PointF();
                // The second boundary is left of the first by the first winder's distance, the
                // middle treads and the distance to the second winder. Example: first boundary
                // 600, distances 40 and 30 and two 250 treads at cf = 0.2 give 600 - 8 - 100 - 6 =
                // 486.
                odStopOdKrPol2.X = odStopOdKrPol.X - odstKrewGorPolDoZabiegu1 * cf - numZa1 * szerStopnia * cf - odstKrewGorPolDoZabiegu2 * cf;
                odStopOdKrPol2.Y = PtsListLeft[0].Y;
                infoSt = new Punkt();
                lgtStopIzb = 0;

                {
                    // The second winder is computed with the upper-winder routine. Its nonzero Y
                    // coordinates are added to the boundary X rather than subtracted, which is the
                    // opposite of the first winder.
                    List<StopienInfo> lstStopZab3 = (Zabiegi[3] as Zabieg2D).ObliczWspStopniFull_ZabiegGorny((Zabiegi[3] as Zabieg2D).StopnieZabInfo, 0, 0, (float)szplusStopnia, TypSchodow);
                    oldInfoSt = -1;
                    for (int i = 0; i < lstStopZab3.Count; i++)
                    {
                        StopienInfo stInfo = lstStopZab3[i];
                        {
                            if (stInfo.NumStopnia == oldInfoSt)
                                continue;
                            stInfo.ObliczDlugWciec_ZabiegGorny(0, 0);

                            infoSt = stInfo.Wspolrzedne[0];
                            if (Math.Round(infoSt.Y, 1) != 0)
                                pt1.X = (float)(odStopOdKrPol2.X + infoSt.Y * cf);
                            else
                                pt1.X = (float)(odStopOdKrPol2.X - infoSt.X * cf);
                            pt1.Y = oldY - hStopnia * cf;
                            oldY = pt1.Y;
                            lgtStopIzb = stInfo.DlugWcieciaWewn;
                            if (stInfo.Wspolrzedne.Count == 6)
                                lgtStopIzb += stInfo.DlugWcieciaWewn2;
                            PtsKrDolZab1.Add(pt1);
                            if (i == 0)
                            {
                                // The upper edge junction for the second winder follows the same
                                // rules as the first. With no middle steps, the vertex is added
                                // only when this winder has more winder steps. With middle steps,
                                // the half-rise midpoint is added.
                                if (numZa1 == 0)
                                {
                                    if (numZab2 > numZab1)
                                        PtsKrGorZab1.Add(pt1);

                                }
                                else
                                {
                                    float prop = 0.5f;
                                    pt2 = new PointF();
                                    pt2.X = prop * (float)(PtsKrGorZab1[PtsKrGorZab1.Count - 1].X - pt1.X) + pt1.X;
                                    pt2.Y = pt1.Y + prop * hStopnia * cf;
                                    PtsKrGorZab1.Add(pt2);
                                }
                            }

                            stopien_Bbox.X = pt1.X - lgtStopIzb * cf;
                            stopien_Bbox.Y = pt1.Y;
                            stopien_Bbox.Width = (float)(lgtStopIzb * cf);
                            stopien_Bbox.Height = (float)(gStopnicy * cf);
                            lstKrStopnZab.Add(stopien_Bbox);

                            pt1 = new PointF();
                            pt1.X = stopien_Bbox.X;
                            pt1.Y = stopien_Bbox.Y + gStopnicy * cf;
                            PtsKrDolZab2.Add(pt1);
                            // The last step of the second winder always adds the half-tread,
                            // half-rise blending point for the lower edge. The final straight
                            // steps add more points after it.
                            if (i == lstStopZab3.Count - 1)
                            {
                                pt2 = new PointF();
                                pt2.X = pt1.X - (szerStopnia / 2) * cf;
                                pt2.Y = pt1.Y - (hStopnia / 2) * cf;
                                PtsKrGorZab2.Add(pt2);
                            }
                            foreach (StopienInfo info in (Zabiegi[3] as Zabieg2D).PodstopnieInfo)
                            {
                                if (info.NumStopnia == stInfo.NumStopnia)
                                {
                                    List<Punkt> lstP = info.Wspolrzedne;
                                    if (!podstopnica)
                                        break;
                                    Punkt p1 = lstP[1];
                                    Punkt p2 = lstP[0];
                                    PointF pp1 = new PointF();
                                    PointF pp2 = new PointF();
                                    if (Math.Round(p1.Y, 1) != 0)
                                    {
                                        pp1.X = (float)(odStopOdKrPol2.X + p1.Y * cf);
                                        pp2.X = (float)(odStopOdKrPol2.X + p2.Y * cf);
                                    }
                                    else
                                    {
                                        pp1.X = (float)(odStopOdKrPol2.X - p1.X * cf);
                                        pp2.X = (float)(odStopOdKrPol2.X - p2.X * cf);
                                    }
                                    stopien_Bbox.X = pp1.X;
                                    stopien_Bbox.Y = stopien_Bbox.Y + gStopnicy * cf;
                                    stopien_Bbox.Width = (float)Math.Abs((pp2.X - pp1.X));
                                    stopien_Bbox.Height = hStopnia * cf - gStopnicy * cf;

                                    lstKrPodStopnZab.Add(stopien_Bbox);
                                    break;
                                }

                            }
                            oldInfoSt = stInfo.NumStopnia;
                        }
                    }

                    //ZABIEG END

                    for (int i = 0; i < numZa2; i++)
                    {
                        // The last straight run starts one approach distance left of the second
                        // boundary. It is the same per-step logic as the other straight runs.
                        pt1.X = odStopOdKrPol2.X - odstKrewGorPolDoZabiegu2 * cf - i * szerStopnia * cf;
                        pt1.Y = oldY - hStopnia * cf;
                        oldY = pt1.Y;
                        PtsKrGorZab1.Add(pt1);
                        PtsKrDolZab1.Add(pt1);

                        pt2.X = pt1.X - szerStopnia * cf - szplusStopnia * cf;
                        pt2.Y = pt1.Y + gStopnicy * cf;

                        PtsKrGorZab2.Add(pt2);
                        PtsKrDolZab2.Add(pt2);

                        stopien_Bbox.X = pt2.X;
                        stopien_Bbox.Y = pt1.Y;
                        stopien_Bbox.Width = (float)(pt1.X - pt2.X);
                        stopien_Bbox.Height = pt2.Y - pt1.Y;
                        lstKrStopnZab.Add(stopien_Bbox);


                        if (podstopnica)
                        {
                            podstpBbox.X = pt1.X - nosek * cf - gPodstopnicy * cf;
                            podstpBbox.Y = pt2.Y;
                            podstpBbox.Width = gPodstopnicy * cf;
                            podstpBbox.Height = hStopnia * cf - gStopnicy * cf;
                            lstKrPodStopnZab.Add(podstpBbox);
                        }
                    }
                    // This drops the most recent lower-edge vertex: the last straight tread's end,
                    // or, with no final straight steps, the blending point just added. The lower
                    // edge then ends on the block's left edge instead.
                    PtsKrGorZab2.RemoveAt(PtsKrGorZab2.Count - 1);//usuwa ostatni
                }
            }
            //****
            List<PointF> ptsOpt = new List<PointF>();
            // The upper dimension chain is every step nose followed by the block's top-left
            // corner, which closes the chain at the far end.
            foreach (PointF pt in PtsKrDolZab1)
            {
                ptsOpt.Add(pt);
            }
            ptsOpt.Add(posBlockInsert);

            List<PointF> ptsOpt2 = new List<PointF>();
            foreach (PointF pt in PtsKrDolZab2)
            {
                ptsOpt2.Add(pt);
            }
            tempPt_Zab1 = ptsOpt2[ptsOpt2.Count - 1];
            // If the last tread corner lies left of the block's left edge (compared at 0.1
            // precision), it is replaced by a point on that edge at the height of the point before
            // it. The lower dimension chain then stays inside the block.
            if (Math.Round(tempPt_Zab1.X, 1) < Math.Round(posBlockInsert.X, 1))//nie dotyka poczatku ukladu wsp
            {
                pt1 = new PointF();
                pt1.X = posBlockInsert.X;
                tempPt_Zab1 = ptsOpt2[ptsOpt2.Count - 2];
                pt1.Y = tempPt_Zab1.Y;
                ptsOpt2.RemoveAt(ptsOpt2.Count - 1);
                ptsOpt2.Add(pt1);
            }
            // minPt and maxPt are set to the block's top-left and bottom-right corners in screen
            // coordinates.
            minPt = posBlockInsert;
            maxPt = PtsListLeft[0];
            
            List<PointF> PtsKrGorPol = new List<PointF>();
            List<PointF> PtsKrDolPol = new List<PointF>();

            int indexZab = 1;
            
            {
                {
                    {
                        if (indexZab == 1)
                        {
                            //Offset krawędzi gornej oraz dolnej poliiczka przy rysowaniu stopni
                            float odstKrewGorPol = odstPionOdKrPol;

                            float odstKrewDolPol = odCrPolOdKraw;
                            c2dLine c2d_1;
                            c2dLine c2d_2;
                            c2dLine c2d_3;
                            c2dLine c2d_0;
                            c2dLine c2d_Temp;
                            {
                                //Krawedz gorna poliiczka
                                List<c2dLine> gorPolSideList = new List<c2dLine>();
                                List<c2dLine> dolPolSideList = new List<c2dLine>();
                                c2dLine c2dTemp1 = new c2dLine();
                                c2dLine c2dTemp2 = new c2dLine();
                                // This is a horizontal reference line through the bottom-right
                                // corner. Each offset candidate is tested against it to decide
                                // which of the two parallels lies on the wanted side.
                                c2d_3 = new c2dLine(PtsListLeft[0], new PointF(PtsListLeft[0].X + 10, PtsListLeft[0].Y));

                                for (int i = 1; i < PtsKrGorZab1.Count; i++)
                                {
                                    c2d_Temp = new c2dLine(PtsKrGorZab1[i], PtsKrGorZab1[i - 1]);

                                    // Each upper-edge segment gets two parallels at the scaled
                                    // edge offset. The comparison of pt1 and pt2 after the two
                                    // crossings keeps the parallel on the right-hand side, pt1.X
                                    // >= pt2.X.
                                    c2d_Temp.CreateParallelLines(odstKrewGorPol * cf, ref c2dTemp1, ref c2dTemp2);
                                    c2dTemp1.IntersectInvinit(c2d_3, ref pt1, ref pt2);
                                    c2dTemp2.IntersectInvinit(c2d_3, ref pt2, ref pt1);
                                    if (pt1.X >= pt2.X)
                                        gorPolSideList.Add(c2dTemp1);
                                    else
                                        gorPolSideList.Add(c2dTemp2);
                                }

                                //poprawka na drugi zabieg
                                if (numZa1 == 0)
                                {
                                    for (int i = 0; i < gorPolSideList.Count; i++)
                                    {
                                        gorPolSideList[i].CreateParallelLines(hPol * cf, ref c2dTemp1, ref c2dTemp2);
                                        c2dTemp1.IntersectInvinit(c2d_3, ref pt1, ref pt2);
                                        c2dTemp2.IntersectInvinit(c2d_3, ref pt2, ref pt1);
                                        if (pt1.X <= pt2.X)
                                            dolPolSideList.Add(c2dTemp1);
                                        else
                                            dolPolSideList.Add(c2dTemp2);
                                    }
                                }
                                else
                                {
                                    for (int i = 1; i < PtsKrGorZab2.Count; i++)
                                    {
                                        c2d_Temp = new c2dLine(PtsKrGorZab2[i], PtsKrGorZab2[i - 1]);
                                        c2d_Temp.CreateParallelLines(odstKrewDolPol * cf, ref c2dTemp1, ref c2dTemp2);
                                        c2dTemp1.IntersectInvinit(c2d_3, ref pt1, ref pt2);
                                        c2dTemp2.IntersectInvinit(c2d_3, ref pt2, ref pt1);
                                        if (pt1.X <= pt2.X)
                                            dolPolSideList.Add(c2dTemp1);
                                        else
                                            dolPolSideList.Add(c2dTemp2);
                                    }
                                }
                                //Reszta krawedzi
                                c2d_1 = new c2dLine(posBlockInsert, new PointF(posBlockInsert.X + 10, posBlockInsert.Y));
                                gorPolSideList.Add(c2d_1);
                                c2d_2 = new c2dLine(posBlockInsert, new PointF(posBlockInsert.X, posBlockInsert.Y + 10));
                                dolPolSideList.Add(c2d_2);

                                c2d_0 = new c2dLine(PtsListLeft[0], new PointF(PtsListLeft[0].X, PtsListLeft[0].Y + 10));
                                gorPolSideList.Insert(0, c2d_0);

                                // With no straight steps before a three-step first winder, the
                                // lower edge starts from a point half a tread left of the
                                // bottom-right corner, heading to the first lower vertex.
                                if (num1 == 0 && numZab1 == 3)//odcinek w polowie dachu pochylonego
                                {
                                    c2d_0 = new c2dLine(new PointF(ptDrawStart.X - szerStopnia / 2 * cf, ptDrawStart.Y), PtsKrGorZab2[0]);
                                    dolPolSideList.Insert(0, c2d_0);
                                }

                                // The block's bottom edge becomes the first line of the lower
                                // edge, ahead of any line inserted above.
                                c2d_0 = new c2dLine(ptDrawStart, new PointF(ptDrawStart.X + 10, ptDrawStart.Y));
                                dolPolSideList.Insert(0, c2d_0);
                                // Corners are kept only where adjacent lines differ by more than 2
                                // degrees. Example: lines at 30° and 31° are treated as one
                                // straight run, which avoids far-off or unstable crossings of
                                // nearly parallel lines.
                                float degOld = 2;
                                float deg1 = 0;
                                float deg2 = 0;
                                float degDif = 0;

                                for (int i = 1; i < gorPolSideList.Count; i++)
                                {
                                    if (gorPolSideList[i].IntersectInvinit(gorPolSideList[i - 1], ref pt1, ref pt2) != 0)
                                    {

                                        // Angles come from atan of the slope, so they lie in
                                        // -90..90. For a vertical line the float division gives
                                        // infinity and atan gives ±90. A zero-length line gives
                                        // NaN, and its comparison is false, so no corner is kept.
                                        deg1 = (float)(180 / Math.PI) * (float)Math.Atan((gorPolSideList[i].EndPt.Y - gorPolSideList[i].StartPt.Y) / (gorPolSideList[i].EndPt.X - gorPolSideList[i].StartPt.X));
                                        deg2 = (float)(180 / Math.PI) * (float)Math.Atan((gorPolSideList[i - 1].EndPt.Y - gorPolSideList[i - 1].StartPt.Y) / (gorPolSideList[i - 1].EndPt.X - gorPolSideList[i - 1].StartPt.X));
                                        degDif = deg1 > deg2 ? deg1 - deg2 : deg2 - deg1;

                                        if (degDif > degOld)
                                            PtsKrGorPol.Add(pt1);
                                    }
                                }

                                for (int i = 1; i < dolPolSideList.Count; i++)
                                {
                                    if (dolPolSideList[i].IntersectInvinit(dolPolSideList[i - 1], ref pt1, ref pt2) != 0)
                                    {
                                        deg1 = (float)(180 / Math.PI) * (float)Math.Atan((dolPolSideList[i].EndPt.Y - dolPolSideList[i].StartPt.Y) / (dolPolSideList[i].EndPt.X - dolPolSideList[i].StartPt.X));
                                        deg2 = (float)(180 / Math.PI) * (float)Math.Atan((dolPolSideList[i - 1].EndPt.Y - dolPolSideList[i - 1].StartPt.Y) / (dolPolSideList[i - 1].EndPt.X - dolPolSideList[i - 1].StartPt.X));
                                        degDif = deg1 > deg2 ? deg1 - deg2 : deg2 - deg1;

                                        if (degDif > degOld)
                                            PtsKrDolPol.Add(pt1);
                                    }
                                }
                            }

                            // If the last lower corner lands above the block top it is pulled down
                            // onto the top edge. If the first lies right of the block it is pulled
                            // back onto the right edge.
                            if (PtsKrDolPol[PtsKrDolPol.Count - 1].Y < posBlockInsert.Y)
                            {
                                pt1 = new PointF();
                                pt1.X = PtsKrDolPol[PtsKrDolPol.Count - 1].X;
                                pt1.Y = posBlockInsert.Y;
                                PtsKrDolPol[PtsKrDolPol.Count - 1] = pt1;
                            }
                            if (PtsKrDolPol[0].X > ptDrawStart.X)
                            {
                                pt1 = new PointF();
                                pt1.X = ptDrawStart.X;
                                pt1.Y = PtsKrDolPol[0].Y;
                                PtsKrDolPol[0] = pt1;
                            }
                        }
                        // Both edge lists go through RepairPtsList before they are cut, stored or
                        // drawn.
                        RepairPtsList(PtsKrGorPol);
                        RepairPtsList(PtsKrDolPol);

                        if (indexFragmPol != -1)
                        {
                            //przycinanie
                            if (indexFragmPol < 6)
                            {
                                int index;
                                index = -1;
                                // Points run right to left, so the first point left of the
                                // boundary ends the segment that crosses it. The crossing with a
                                // vertical through the boundary is inserted before that point.
                                for (int i = 1; i < PtsKrGorPol.Count; i++)
                                {
                                    pt2 = PtsKrGorPol[i];
                                    if (pt2.X < odStopOdKrPol.X)
                                    {
                                        krawPol = new c2dLine(PtsKrGorPol[i], PtsKrGorPol[i - 1]);
                                        krawPol2 = new c2dLine(odStopOdKrPol, new PointF(odStopOdKrPol.X, odStopOdKrPol.Y + 10));
                                        krawPol.IntersectInvinit(krawPol2, ref pt1, ref pt2);
                                        index = i;
                                        break;
                                    }
                                }
                                if (index != -1)
                                    PtsKrGorPol.Insert(index, pt1);


                                index = -1;
                                for (int i = 1; i < PtsKrGorPol.Count; i++)
                                {
                                    pt2 = PtsKrGorPol[i];
                                    if (pt2.X < odStopOdKrPol2.X)
                                    {
                                        krawPol = new c2dLine(PtsKrGorPol[i], PtsKrGorPol[i - 1]);
                                        krawPol2 = new c2dLine(odStopOdKrPol2, new PointF(odStopOdKrPol2.X, odStopOdKrPol2.Y + 10));
                                        krawPol.IntersectInvinit(krawPol2, ref pt1, ref pt2);
                                        index = i;
                                        break;
                                    }
                                }
                                if (index != -1)
                                    PtsKrGorPol.Insert(index, pt1);


                                index = -1;
                                for (int i = 1; i < PtsKrDolPol.Count; i++)
                                {
                                    pt2 = PtsKrDolPol[i];
                                    if (pt2.X < odStopOdKrPol.X)
                                    {
                                        krawPol = new c2dLine(PtsKrDolPol[i], PtsKrDolPol[i - 1]);
                                        krawPol2 = new c2dLine(odStopOdKrPol, new PointF(odStopOdKrPol.X, odStopOdKrPol.Y + 10));
                                        krawPol.IntersectInvinit(krawPol2, ref pt1, ref pt2);
                                        index = i;
                                        break;
                                    }
                                }

                                // Crossings on the lower edge are capped at the block's bottom.
                                // This Y adjustment is computed even when no crossing was found,
                                // but the point is only inserted when one was found.
                                pt2 = new PointF();
                                pt2.Y = pt1.Y;
                                if (pt1.Y > ptDrawStart.Y)
                                    pt2.Y = ptDrawStart.Y;
                                else
                                    pt2.Y = pt1.Y;

                                pt1.Y = pt2.Y;

                                if (index != -1)
                                    PtsKrDolPol.Insert(index, pt1);

                                index = -1;
                                for (int i = 1; i < PtsKrDolPol.Count; i++)
                                {
                                    pt2 = PtsKrDolPol[i];
                                    if (pt2.X < odStopOdKrPol2.X)
                                    {
                                        krawPol = new c2dLine(PtsKrDolPol[i], PtsKrDolPol[i - 1]);
                                        krawPol2 = new c2dLine(odStopOdKrPol2, new PointF(odStopOdKrPol2.X, odStopOdKrPol2.Y + 10));
                                        krawPol.IntersectInvinit(krawPol2, ref pt1, ref pt2);
                                        index = i;
                                        break;
                                    }
                                }

                                pt2 = new PointF();
                                pt2.Y = pt1.Y;
                                if (pt1.Y > ptDrawStart.Y)
                                    pt2.Y = ptDrawStart.Y;
                                else
                                    pt2.Y = pt1.Y;

                                pt1.Y = pt2.Y;

                                if (index != -1)
                                    PtsKrDolPol.Insert(index, pt1);
                            }

                            switch (indexFragmPol)
                            {
                                // Fragment 6 takes the whole stringer, plus both boundary points
                                // and both dimension chains, which are only converted for this
                                // fragment further down.
                                case 6:
                                    {
                                        liPolKrawGorna.Clear();
                                        foreach (PointF pt in PtsKrGorPol)
                                            liPolKrawGorna.Add(pt);
                                        liPolKrawDolna.Clear();
                                        foreach (PointF pt in PtsKrDolPol)
                                            liPolKrawDolna.Add(pt);
                                        liPolStopnie.Clear();
                                        foreach (RectangleF rect in lstKrStopnZab)
                                            liPolStopnie.Add(rect);
                                        liPolPodstopnie.Clear();
                                        foreach (RectangleF rect in lstKrPodStopnZab)
                                            liPolPodstopnie.Add(rect);
                                        liPol_KrawPionowa.Clear();
                                        liPol_KrawPionowa.Add(odStopOdKrPol);
                                        liPol_KrawPionowa.Add(odStopOdKrPol2);
                                        liPol_DimPtsGorne.Clear();
                                        foreach (PointF pt in ptsOpt)
                                            liPol_DimPtsGorne.Add(pt);
                                        liPol_DimPtsDolne.Clear();
                                        foreach (PointF pt in ptsOpt2)
                                            liPol_DimPtsDolne.Add(pt);
                                        break;
                                    }
                                // Fragment 0 keeps what lies at or right of the first boundary. cf
                                // is 1 here, so gruboscPol is added in the same units as the
                                // coordinates.
                                case 0: //wiatrownica krotka
                                    {
                                        liPolKrawGorna.Clear();
                                        //usun punkty zewnetrzne
                                        for (int i = 0; i < PtsKrGorPol.Count; i++)
                                        {
                                            if (PtsKrGorPol[i].X >= odStopOdKrPol.X)
                                                liPolKrawGorna.Add(PtsKrGorPol[i]);
                                        }
                                        // Upper points within one stringer thickness right of the
                                        // last point are moved onto the vertical at last X +
                                        // thickness. The first point only gets its X moved, and
                                        // the others take the crossing of their incoming segment
                                        // with that vertical.
                                        for (int i = 0; i < liPolKrawGorna.Count; i++)
                                        {
                                            if (liPolKrawGorna[i].X > liPolKrawGorna[liPolKrawGorna.Count - 1].X)
                                            {
                                                if (liPolKrawGorna[i].X < liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPol)
                                                {
                                                    if (i == 0)
                                                    {
                                                        pt1 = liPolKrawGorna[i];
                                                        pt1.X = liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPol;                                                        
                                                        liPolKrawGorna[i] = pt1;
                                                    }
                                                    else
                                                    {
                                                        pt1 = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPol, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                                                        pt2 = new PointF(pt1.X, pt1.Y + 10);

                                                        krawPol = new c2dLine(pt1, pt2);
                                                        pt1 = new PointF(liPolKrawGorna[i].X, liPolKrawGorna[i].Y);
                                                        pt2 = new PointF(liPolKrawGorna[i - 1].X, liPolKrawGorna[i - 1].Y);
                                                        krawPol2 = new c2dLine(pt1, pt2);
                                                        krawPol.IntersectInvinit(krawPol2, ref pt1, ref pt2);

                                                        int index = i;
                                                        liPolKrawGorna[index] = pt1;
                                                    }
                                                }
                                            }
                                        }
                                        // The last point of each edge is pushed right by the
                                        // thickness, so both edges end on the same vertical.
                                        pt1 = liPolKrawGorna[liPolKrawGorna.Count - 1];
                                        pt1.X = pt1.X + gruboscPol;
                                        liPolKrawGorna[liPolKrawGorna.Count - 1] = pt1;

                                        liPolKrawDolna.Clear();
                                        //usun punkty zewnetrzne
                                        for (int i = 0; i < PtsKrDolPol.Count; i++)
                                        {
                                            if (PtsKrDolPol[i].X >= odStopOdKrPol.X)
                                                liPolKrawDolna.Add(PtsKrDolPol[i]);
                                        }
                                        pt1 = liPolKrawDolna[liPolKrawDolna.Count - 1];
                                        pt1.X = pt1.X + gruboscPol;
                                        liPolKrawDolna[liPolKrawDolna.Count - 1] = pt1;
                                        

                                        liPolStopnie.Clear();
                                        foreach (RectangleF rect in lstKrStopnZab)
                                        {
                                          
                                            // Any tread or riser that reaches right of the
                                            // boundary is kept, including one that straddles it.
                                            if ((rect.X >= odStopOdKrPol.X) || ((rect.X + rect.Width) > (odStopOdKrPol.X)))
                                            {
                                                liPolStopnie.Add(rect);
                                            }

                                        }
                                        liPolPodstopnie.Clear();
                                        foreach (RectangleF rect in lstKrPodStopnZab)
                                        {
                                            if ((rect.X >= odStopOdKrPol.X) || ((rect.X + rect.Width) > (odStopOdKrPol.X)))
                                            {
                                                liPolPodstopnie.Add(rect);
                                            }

                                        }
                                        break;
                                    }
                                // Fragment 1 keeps what lies between the boundaries, inclusive at
                                // both, with the same thickness adjustment starting from the
                                // second point.
                                case 1: //wiatrownica
                                    {
                                        liPolKrawGorna.Clear();
                                        //usun punkty zewnetrzne
                                        for (int i = 0; i < PtsKrGorPol.Count; i++)
                                        {
                                            if (PtsKrGorPol[i].X >= odStopOdKrPol2.X && PtsKrGorPol[i].X <= odStopOdKrPol.X)
                                                liPolKrawGorna.Add(PtsKrGorPol[i]);
                                        }
                                        for (int i = 1; i < liPolKrawGorna.Count; i++)
                                        {
                                            pt1 = liPolKrawGorna[i];
                                            if (pt1.X > liPolKrawGorna[liPolKrawGorna.Count - 1].X)
                                            {
                                                if (pt1.X < liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPol)
                                                {
                                                    pt1 = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X + gruboscPol, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                                                    pt2 = new PointF(pt1.X, pt1.Y + 10);

                                                    krawPol = new c2dLine(pt1, pt2);
                                                    pt1 = new PointF(liPolKrawGorna[i].X, liPolKrawGorna[i].Y);
                                                    pt2 = new PointF(liPolKrawGorna[i - 1].X, liPolKrawGorna[i - 1].Y);
                                                    krawPol2 = new c2dLine(pt1, pt2);
                                                    krawPol.IntersectInvinit(krawPol2, ref pt1, ref pt2);

                                                    int index = i;
                                                    liPolKrawGorna[index] = pt1;
                                                }
                                            }
                                        }
                                        pt1 = liPolKrawGorna[liPolKrawGorna.Count - 1];
                                        pt1.X = pt1.X + gruboscPol;
                                        liPolKrawGorna[liPolKrawGorna.Count - 1] = pt1;

                                        liPolKrawDolna.Clear();
                                        //usun punkty zewnetrzne
                                        for (int i = 0; i < PtsKrDolPol.Count; i++)
                                        {
                                            if (PtsKrDolPol[i].X >= odStopOdKrPol2.X && PtsKrDolPol[i].X <= odStopOdKrPol.X)
                                                liPolKrawDolna.Add(PtsKrDolPol[i]);
                                        }
                                        pt1 = liPolKrawDolna[liPolKrawDolna.Count - 1];
                                        pt1.X = pt1.X + gruboscPol;
                                        liPolKrawDolna[liPolKrawDolna.Count - 1] = pt1;

                                        // A point one thickness left of the lower edge's first
                                        // point is inserted as its second vertex.
                                        pt1 = new PointF(liPolKrawDolna[0].X - gruboscPol, liPolKrawDolna[0].Y);
                                        liPolKrawDolna.Insert(1, pt1);

                                        liPolStopnie.Clear();
                                        foreach (RectangleF rect in lstKrStopnZab)
                                        {

                                            // Kept are rectangles that start inside the range, or
                                            // that end inside it and not past the first boundary.
                                            if (((rect.X >= odStopOdKrPol2.X) && rect.X < (odStopOdKrPol.X)) || (((rect.X + rect.Width) > (odStopOdKrPol2.X)) && ((rect.X + rect.Width) <= (odStopOdKrPol.X))))
                                            {
                                                liPolStopnie.Add(rect);
                                            }

                                        }
                                        liPolPodstopnie.Clear();
                                        foreach (RectangleF rect in lstKrPodStopnZab)
                                        {
                                            if (((rect.X >= odStopOdKrPol2.X) && rect.X < (odStopOdKrPol.X)) || (((rect.X + rect.Width) > (odStopOdKrPol2.X)) && ((rect.X + rect.Width) <= (odStopOdKrPol.X))))
                                            {
                                                liPolPodstopnie.Add(rect);
                                            }

                                        }
                                        break;
                                    }
                                // Fragment 2 keeps what lies at or left of the second boundary,
                                // with no thickness adjustment of the upper edge.
                                case 2: //wiatrownica dolna
                                    {
                                        liPolKrawGorna.Clear();
                                        //usun punkty zewnetrzne
                                        for (int i = 0; i < PtsKrGorPol.Count; i++)
                                        {
                                            if (PtsKrGorPol[i].X <= odStopOdKrPol2.X)
                                                liPolKrawGorna.Add(PtsKrGorPol[i]);
                                        }
                                        liPolKrawDolna.Clear();
                                        //usun punkty zewnetrzne
                                        for (int i = 0; i < PtsKrDolPol.Count; i++)
                                        {
                                            if (PtsKrDolPol[i].X <= odStopOdKrPol2.X)
                                                liPolKrawDolna.Add(PtsKrDolPol[i]);
                                        }

                                        pt1 = new PointF(liPolKrawDolna[0].X - gruboscPol, liPolKrawDolna[0].Y);
                                        liPolKrawDolna.Insert(1, pt1);

                                        liPolStopnie.Clear();
                                        foreach (RectangleF rect in lstKrStopnZab)
                                        {

                                            // For rectangles of positive width the second test
                                            // implies the first, so this keeps any rectangle
                                            // starting left of the boundary.
                                            if (((rect.X < odStopOdKrPol2.X)) || ((rect.X + rect.Width) <= (odStopOdKrPol2.X)))
                                            {
                                                liPolStopnie.Add(rect);
                                            }
                                            
                                        }
                                        liPolPodstopnie.Clear();
                                        foreach (RectangleF rect in lstKrPodStopnZab)
                                        {
                                            if (((rect.X < odStopOdKrPol2.X)) || ((rect.X + rect.Width) <= (odStopOdKrPol2.X)))
                                            {
                                                liPolPodstopnie.Add(rect);
                                            }
                                        }
                                        break;
                                    }
                            }



                            //usun dublujace sie pkt
                            List<int> lstIndex = new List<int>();
                            for (int i = 1; i < liPolKrawGorna.Count; i++)
                            {
                                if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
                                    lstIndex.Add(i);
                            }
                            for (int i = lstIndex.Count - 1; i >= 0; i--)
                            {
                                liPolKrawGorna.RemoveAt(lstIndex[i]);
                            }
                            lstIndex = new List<int>();
                            for (int i = 1; i < liPolKrawDolna.Count; i++)
                            {
                                if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                                    lstIndex.Add(i);
                            }           
                            for (int i = lstIndex.Count - 1; i >= 0; i--)
                            {
                                liPolKrawDolna.RemoveAt(lstIndex[i]);
                            }
                            //punkt bazowy
                            PointF ptShift;

                            // The base point is the block's top-left corner for fragments 2 and 6,
                            // otherwise the last upper-edge point. All stored geometry is moved so
                            // that point becomes the origin.
                            if(indexFragmPol==2||indexFragmPol==6)
                                ptShift=new PointF(posBlockInsert.X,posBlockInsert.Y);
                            else
                                ptShift = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                            RectangleF rectTemp_All = RectangleF.Empty;
                            // This subtracts the base point and divides by cf, which is 1 in
                            // fragment mode, so the result is in model units relative to the base
                            // point.
                            for (int i = 0; i < liPolKrawGorna.Count; i++)
                            {
                                pt1 = new PointF();
                                pt1.X = liPolKrawGorna[i].X - ptShift.X;
                                pt1.X /= cf;
                                pt1.Y = liPolKrawGorna[i].Y - ptShift.Y;
                                pt1.Y /= cf;
                                liPolKrawGorna[i] = pt1;
                            }
                            for (int i = 0; i < liPolKrawDolna.Count; i++)
                            {
                                pt1 = new PointF();
                                pt1.X = liPolKrawDolna[i].X - ptShift.X;
                                pt1.X /= cf;
                                pt1.Y = liPolKrawDolna[i].Y - ptShift.Y;
                                pt1.Y /= cf;
                                liPolKrawDolna[i] = pt1;
                            }

                            for (int i = 0; i < liPolStopnie.Count; i++)
                            {
                                rectTemp_All = new RectangleF();
                                rectTemp_All.X = liPolStopnie[i].X - ptShift.X;
                                rectTemp_All.X /= cf;
                                rectTemp_All.Y = liPolStopnie[i].Y - ptShift.Y;
                                rectTemp_All.Y /= cf;
                                rectTemp_All.Width = liPolStopnie[i].Width / cf;
                                rectTemp_All.Height = liPolStopnie[i].Height / cf;
                                liPolStopnie[i] = rectTemp_All;
                            }
                            for (int i = 0; i < liPolPodstopnie.Count; i++)
                            {
                                rectTemp_All = new RectangleF();
                                rectTemp_All.X = liPolPodstopnie[i].X - ptShift.X;
                                rectTemp_All.X /= cf;
                                rectTemp_All.Y = liPolPodstopnie[i].Y - ptShift.Y;
                                rectTemp_All.Y /= cf;
                                rectTemp_All.Width = liPolPodstopnie[i].Width / cf;
                                rectTemp_All.Height = liPolPodstopnie[i].Height / cf;
                                liPolPodstopnie[i] = rectTemp_All;
                            }


                            // The boundary points and dimension chains are only filled for
                            // fragment 6, so only then are they converted. The loop condition
                            // stops at once for other fragments.
                            for (int i = 0; indexFragmPol == 6 && i < liPol_KrawPionowa.Count; i++)
                            {
                                pt1 = new PointF();
                                pt1.X = liPol_KrawPionowa[i].X - ptShift.X;
                                pt1.X /= cf;
                                pt1.Y = liPol_KrawPionowa[i].Y - ptShift.Y;
                                pt1.Y /= cf;
                                liPol_KrawPionowa[i] = pt1;
                            }
                            for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsGorne.Count; i++)
                            {
                                pt1 = new PointF();
                                pt1.X = liPol_DimPtsGorne[i].X - ptShift.X;
                                pt1.X /= cf;
                                pt1.Y = liPol_DimPtsGorne[i].Y - ptShift.Y;
                                pt1.Y /= cf;
                                liPol_DimPtsGorne[i] = pt1;
                            }
                            for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsDolne.Count; i++)
                            {
                                pt1 = new PointF();
                                pt1.X = liPol_DimPtsDolne[i].X - ptShift.X;
                                pt1.X /= cf;
                                pt1.Y = liPol_DimPtsDolne[i].Y - ptShift.Y;
                                pt1.Y /= cf;
                                liPol_DimPtsDolne[i] = pt1;
                            }
                        }
                       
                        if (indexFragmPol == -1)
                        {
                            //Policzek1
                            // ***************** WYMIAROWANIE **********************

                            bBoxPolelOpt = new RectangleF(posBlockInsert.X,posBlockInsert.Y,(e[0].Width * cf),e[0].Height*cf);

                            // The coordinate setup and mirroring are applied again before
                            // dimensioning, in the same order as at the start.
                            UstawUkladWspolrz(c, g);
                            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                            {
                                g.TranslateTransform(w, 0);
                                g.ScaleTransform(-1, 1);
                            }
                            opt = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                            // The later assignment wins: the per-step dimensions are labelled with
                            // one decimal place, and the overall dimensions further down with two.
                            opt.IloscMiejscPoPrzecinku = 2;
                            opt.s = cf;
                            opt.PominPionowe = false;
                            opt.PominPoziome = false;
                            opt.IloscMiejscPoPrzecinku=1;
                            //górny
                            for (int i = 1; i < ptsOpt.Count; i++)
                            {
                                bBoxPolelOpt = new RectangleF(ptsOpt[i].X, ptsOpt[i].Y, Math.Abs(ptsOpt[i-1].X-ptsOpt[i].X), Math.Abs(ptsOpt[i-1].Y-ptsOpt[i].Y));
                                opt.RysujWgBBox2(ptsOpt[i], ptsOpt[i - 1], cf, bBoxPolelOpt, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                            }
                            //dolny
                            for (int i = 1; i < ptsOpt2.Count; i++)
                            {
                                // The lower chain dimensions each pair of tread corners on the
                                // bottom side.
                                bBoxPolelOpt = new RectangleF(ptsOpt2[i].X, ptsOpt2[i].Y, Math.Abs(ptsOpt2[i-1].X-ptsOpt2[i].X), Math.Abs(ptsOpt2[i-1].Y-ptsOpt2[i].Y));
                                opt.RysujWgBBox2(ptsOpt2[i], ptsOpt2[i - 1], cf, bBoxPolelOpt, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                            }

                            bBoxPolelOpt = new RectangleF(posBlockInsert.X, posBlockInsert.Y, e[0].Width * cf, e[0].Height*cf);
                            opt.IloscMiejscPoPrzecinku = 2;
                            // The overall dimensions follow. Along the bottom they run from the
                            // chain end to the second boundary, between the boundaries, and from
                            // the first boundary to the right corner. One overall length uses last
                            // argument 1 instead of 0. The height goes on the left side.
                            opt.RysujWgBBox2(ptsOpt2[ptsOpt2.Count - 1], odStopOdKrPol2, cf, bBoxPolelOpt, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                            opt.RysujWgBBox2(odStopOdKrPol2, odStopOdKrPol, cf, bBoxPolelOpt, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                            opt.RysujWgBBox2(odStopOdKrPol, PtsListLeft[0], cf, bBoxPolelOpt, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                            opt.RysujWgBBox2(ptsOpt2[ptsOpt2.Count - 1], PtsListLeft[0], cf, bBoxPolelOpt, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                            opt.RysujWgBBox2(PtsListLeft[0], new PointF(posBlockInsert.X, posBlockInsert.Y), cf, bBoxPolelOpt, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                              // In curved mode each edge with at least two points is drawn as a
                              // cardinal spline with its own tension. Otherwise it is drawn as a
                              // polyline.
                              if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                            {
                                if (PtsKrGorPol.Count > 1)
                                    g.DrawCurve(p, PtsKrGorPol.ToArray(), CurveTension_KrawGornaPol);
                                if (PtsKrDolPol.Count > 1)
                                    g.DrawCurve(p, PtsKrDolPol.ToArray(), CurveTension_KrawDolnaPol);
                            }
                            else
                              {

                                //**** PUNKT CIĘCIA
                              for (int i = 0; i < PtsKrGorPol.Count - 1; i++)
                              {
                                  g.DrawLine(p, PtsKrGorPol[i], PtsKrGorPol[i + 1]);
                              }
                              for (int i = 0; i < PtsKrDolPol.Count - 1; i++)
                              {
                                  g.DrawLine(p, PtsKrDolPol[i], PtsKrDolPol[i + 1]);
                              }
                             
                              }
                            // These close the outline: the bottom-right corner joins the first
                            // point of both edges, and the top-left corner joins the last point of
                            // both.
                            g.DrawLine(p, PtsListLeft[0], PtsKrDolPol[0]);
                            g.DrawLine(p, PtsListLeft[0], PtsKrGorPol[0]);
                            g.DrawLine(p, posBlockInsert, PtsKrGorPol[PtsKrGorPol.Count - 1]);
                            g.DrawLine(p, posBlockInsert, PtsKrDolPol[PtsKrDolPol.Count - 1]);
                            Pen p2 = new Pen(Podglad.KolorUzytk.Stopnie);
                            // The dash pattern is 4 units on and 4 units off, scaled by the pen
                            // width.
                            float[] da = new float[2];
                            da[0] = 4;
                            da[1] = 4;
                            p2.DashPattern = da;

                            //krawędżie pionowe - zabiegi
                            g.DrawLine(p2, new PointF(odStopOdKrPol.X, PtsListLeft[0].Y), new PointF(odStopOdKrPol.X, posBlockInsert.Y));
                            g.DrawLine(p2, new PointF(odStopOdKrPol2.X, PtsListLeft[0].Y), new PointF(odStopOdKrPol2.X, posBlockInsert.Y));
                        }
                        // The sizes are returned whether the stringer was drawn or stored.
                        return e;
                    }
                }
            }
        }
    }
}
