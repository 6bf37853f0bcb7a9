/*
 * Builds the unfolded inner view of a stringer band for three flights of steps joined by two
 * landings. It either draws that view with dimension lines, or stores one chosen piece of it in
 * the shared liPol* lists. First a fitted scale and a centred insertion corner are found. Nosing
 * points, tread rectangles and riser rectangles are then laid out from the bottom-right corner
 * toward smaller X and smaller Y. Step 1 of a loop offsets the nosing line into upper and lower
 * edge lines, closes each chain with box borders and keeps the sharp crossings as vertices. With a
 * fragment index that geometry is cut at the landing lines and normalized; with -1, step 8 draws
 * dimensions, the outline and dashed landing markers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using meldeFen;
using GarbeLor;
using RaldeRio;
using RaldeRio.Cad2d;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Returns the sizes from GetDrawingSize_RozwWewnPoliczka_SpoczSpocz; drawing does not
        /// change them. indexFragmPol selects the mode. -1 draws on g. 6 fills liPol* with the
        /// whole piece. 0, 1 and 2 fill them with, in X terms, the part at or beyond ptSpocz, the
        /// part between ptSpocz_2 and ptSpocz, and the part at or below ptSpocz_2. Every mode also
        /// writes Podglad.WspSkaliPodgladu and Podglad.ptBlockInsertionPoint, and every mode that
        /// passes the width check writes minPt and maxPt.
        /// </summary>
        protected SizeF[] RysujRozwWewnPoliczka_SpoczSpocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] Rozmiar = new SizeF[2];

            #region 'dane wstępne'
            int szTablicy = Biegi.Count;

            // A one-pixel border is kept on each side. In any mode other than Print, the preview
            // toolbar height is also taken from the usable height.
            float szer = (float)c.Width - 2, wys;
            if (TrybRysowania == enTrybRysowania.Print) wys = (float)c.Height - 2;
            else wys = (float)c.Height - PreviewFormToolbarHeight - 2;

            UstawUkladWspolrz(c, g);

            // Mirroring about x = szer flips every later X coordinate, so the counter-direction
            // stair reuses the same layout. Left and right in the comments below mean smaller and
            // larger X before this flip.
            if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(szer, 0);
                g.ScaleTransform(-1, 1);
            }

            #region dane swobodne
            // Spoczniki[0] supplies the first landing: the step counts before and after it and its
            // extra widths. Spoczniki[1] supplies the second landing: the count after it and its
            // widths. All band data come from Policzki index 1, and all step data from Biegi[0].
            int iIdxPolLewy = 1, iIdxPolPrawy = 0;
            int idx_SpoczLewy = 1, idx_SpoczPrawy = 0;
            int ls_lewy_przed = Spoczniki[iIdxPolPrawy].LiczbaStopniPrzed, ls_lewy_za = Spoczniki[iIdxPolPrawy].LiczbaStopniZa, ls_prawy_za = Spoczniki[iIdxPolLewy].LiczbaStopniZa;
            float ss_lewy_przed = Spoczniki[iIdxPolPrawy].SzerDodatkowaPrzed, ss_lewy_za = Spoczniki[iIdxPolPrawy].SzerDodatkowaZa
                  , ss_prawy_przed = Spoczniki[iIdxPolLewy].SzerDodatkowaPrzed, ss_prawy_za = Spoczniki[iIdxPolLewy].SzerDodatkowaZa;
            float ws = Biegi[0].Wysokosc, ws_kroku = Biegi[0].Stopien.Wysokosc, sz_kroku = Biegi[0].Stopien.Szerokosc, sz_kroku_plus = Biegi[0].Stopien.SzerokoscPlus
                , bs_w_dol = Policzki.PoliczkiCollection[iIdxPolLewy].WystepDolny, show_kat = Policzki.PoliczkiCollection[iIdxPolLewy].Info_Podstawa, osvp_kgp = Policzki.PoliczkiCollection[iIdxPolLewy].OdstepPionStopKrawGorna
                , wys_pion_pol = Policzki.PoliczkiCollection[iIdxPolLewy].WysokoscPion, wysp = Policzki.PoliczkiCollection[iIdxPolLewy].Wysokosc, msws = Policzki.PoliczkiCollection[iIdxPolLewy].MinWysStykuStropowego
                , gr_stopnicy = Biegi[0].Stopien.GruboscStopnicy, nosek = Biegi[0].Stopien.Nosek, szer_nosek = Biegi[0].Stopien.GruboscPodstopnicy
                , grsp = Policzki.PoliczkiCollection[iIdxPolLewy].Grubosc, outkdp = Policzki.PoliczkiCollection[iIdxPolLewy].Info_OdstUkosnyStopKrawDolna, bieg_sin = Policzki.PoliczkiCollection[iIdxPolLewy].Info_KatPoliczka;
            PointF[] _pts = new PointF[3];
            float szer_nosek_pion;
            #endregion

            #region 'Zmienne do zda rzenia zmniejszenia wartości zoom'
            float
                g1_A, g1_B, g2_A, g2_B,
                g1_ax, g1_ay, g1_bx, g1_by,
                g2_ax, g2_ay, g2_bx, g2_by,
                g1_l,     //długość w metrach
                g2_l;     //j.w.
            #endregion

            //c2Line
            c2dLine l_krg_tmp = new c2dLine();
            c2dLine l_krd_tmp = new c2dLine();

            #region utwórz potrzebne obiekty
            Pen pnStopn = new Pen(Podglad.KolorUzytk.Stopnie);

            //linia wymiarowa
            cLiniaWymiarowa clw;

            RectangleF BBox, recKroki = new RectangleF();

            // When set, every laid-out step also gets a riser rectangle in liSquares_Podstopnie.
            bool PlusPionStop = Biegi[0].Stopien.IsPodstopnica;

            // 90 - (90 - bieg_sin) reduces to bieg_sin, used as degrees. Moving a line sloped at
            // angle a perpendicularly by osvp_kgp·cos(a) raises it vertically by osvp_kgp, which
            // matches the plain vertical shift given to flat segments in step 1. Example: osvp_kgp
            // 5 at 60° gives 2.5.
            float os_pomw = osvp_kgp * (float)Math.Cos((90f - (90f - bieg_sin)) * (Math.PI / (double)180f));


            float outkdp_1 = outkdp;

            List<PointF> liPts_KrawDolna = new List<PointF>(), liPts_KrawGorna = new List<PointF>();
            List<RectangleF> liSquares_Stopnie = new List<RectangleF>(), liSquares_Podstopnie = new List<RectangleF>();
            #endregion
            #endregion

            #region zoom
            // Rozmiar[0] is the unscaled width and height of the view. Rozmiar[1] is a reserve
            // taken off the available area before fitting.
            Rozmiar = this.GetDrawingSize_RozwWewnPoliczka_SpoczSpocz(idx_SpoczPrawy, idx_SpoczLewy);
            float zm_scl;

            float zm_1 = Rozmiar[0].Width,
                  zm_2 = Rozmiar[0].Height;
            // The casts truncate the reserve to whole pixels.
            int odl_w = (int)Rozmiar[1].Width, odl_k = (int)Rozmiar[1].Height;

            // Horizontal and vertical fit factors. Example: szer 800, odl_w 100, zm_1 350 gives
            // 2.0; wys 500, odl_k 100, zm_2 250 gives 1.6.
            float zm_3 = (szer - odl_w) / zm_1;
            float zm_4 = (wys - odl_k) / zm_2;

            // The smaller factor wins, so the whole view fits both ways: 1.6 in the example above.
            // The user zoom is applied afterwards.
            zm_scl = zm_3 < zm_4 ? zm_3 : zm_4;

            zm_scl *= (float)ZoomFactor;

            // The clamp to MIN_S..MAX_S comes before the print override, so a fixed print scale
            // WspSkalowania is used as given, even outside that range.
            zm_scl = zm_scl < MIN_S ? MIN_S : zm_scl;
            zm_scl = zm_scl > MAX_S ? MAX_S : zm_scl;

            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala) zm_scl = WspSkalowania;

            // The preview scale is published before the fragment override below, so it keeps the
            // fitted value even when a fragment is computed at scale 1.
            Podglad.WspSkaliPodgladu = zm_scl;
            #endregion

            #region PUNKTY ZACZEPIENIA
            // oblicz pt zaczepienia
            if (indexFragmPol != -1) zm_scl = 1;

            // Centres the scaled view in the area, and is the top-left corner of everything that
            // follows. Example: szer 800, zm_1 350, scale 2 gives X = (800 - 700) / 2 = 50. With a
            // fragment index the scale is 1 here, so all later pixel offsets equal model units.
            PointF ptZaczepienia = new PointF((szer - (zm_1 * zm_scl)) / 2, (wys - (zm_2 * zm_scl)) / 2);
            Podglad.ptBlockInsertionPoint.X = ptZaczepienia.X;
            Podglad.ptBlockInsertionPoint.Y = ptZaczepienia.Y;
            #endregion

            #region rysowanie  
            // Stops before any clipping or geometry when the scaled width is no more than the
            // scaled band thickness plus 5. For a positive scale this means zm_1 <= grsp + 5; for
            // example zm_1 8 with grsp 4 returns at once.
            if (zm_1 * zm_scl <= grsp * zm_scl + 5 * zm_scl) return Rozmiar;

            #region  ustaw wyswietlanie TYLKO w kontrolce
            // Clipping to the view box, widened by one pixel each side, keeps strokes that run
            // past the box from spilling over the rest of the control.
            RectangleF rWgBBox = new RectangleF();

            rWgBBox.X = ptZaczepienia.X - 1;
            rWgBBox.Y = ptZaczepienia.Y - 1;
            rWgBBox.Width = zm_1 * zm_scl + 2;
            rWgBBox.Height = zm_2 * zm_scl + 2;
            g.SetClip(rWgBBox);
            #endregion

            #region punkt pomocniczy 1
            PointF ptMax_x_y = new PointF();

            List<PointF> _workPts = new List<PointF>();
            _workPts = new List<PointF>();
            // _workPts[0] is the bottom-right corner of the scaled box. All three flights are
            // measured leftward and upward from it.
            ptMax_x_y.X = ptZaczepienia.X + zm_1 * zm_scl;
            ptMax_x_y.Y = ptZaczepienia.Y + zm_2 * zm_scl;
            _workPts.Insert(0, ptMax_x_y);
            #endregion

            #region  punkty krawędzi górnej 

            // last_Y carries the height of the most recent nosing across all three loops. Each new
            // step is one scaled riser above it, and the extra landing points reuse it unchanged.
            float last_Y = _workPts[0].Y;
            // First flight. Example with corner (750, 450), scale 2, bs_w_dol 2, sz_kroku 25 and
            // ws_kroku 18: nosing 0 is at (746, 414) and nosing 1 at (696, 378). The loop does
            // nothing when the count is 0.
            for (int lsi = 0; lsi < ls_lewy_przed; lsi++)
            {
                _pts[0].X = _workPts[0].X - bs_w_dol * zm_scl - lsi * sz_kroku * zm_scl;
                _pts[0].Y = last_Y - ws_kroku * zm_scl;
                last_Y = _pts[0].Y;
                liPts_KrawGorna.Add(_pts[0]);

                //kolejny punkt dla krawędzi dolnej
                if (lsi != ls_lewy_przed - 1)   //ostatni stopień biegnący
                {
                    // The back-lower corner of the tread lies one step width plus SzerokoscPlus to
                    // the left and one tread thickness lower. With SzerokoscPlus 3 and thickness
                    // 4, nosing (746, 414) gives (690, 422) and a tread rectangle 56 by 8.
                    _pts[1].X = _pts[0].X - sz_kroku * zm_scl - sz_kroku_plus * zm_scl;
                    _pts[1].Y = _pts[0].Y + gr_stopnicy * zm_scl;
                    liPts_KrawDolna.Add(_pts[1]);

                    recKroki.X = _pts[1].X;
                    recKroki.Y = _pts[0].Y;
                    recKroki.Width = _pts[0].X - _pts[1].X;
                    recKroki.Height = _pts[1].Y - _pts[0].Y;
                    liSquares_Stopnie.Add(recKroki);
                }
                else if (lsi == ls_lewy_przed - 1) //ostatni stopień biegnący
                {
                    // The last step of the flight is the first landing's tread. Its depth is both
                    // of that landing's extra widths plus SzerokoscPlus, not the normal step
                    // width.
                    _pts[1].X = _pts[0].X - ss_lewy_przed * zm_scl - ss_lewy_za * zm_scl - sz_kroku_plus * zm_scl;
                    _pts[1].Y = _pts[0].Y + gr_stopnicy * zm_scl;
                    liPts_KrawDolna.Add(_pts[1]);

                    RectangleF rr = new RectangleF();
                    rr.X = _pts[1].X;
                    rr.Y = _pts[0].Y;
                    rr.Width = _pts[0].X - _pts[1].X;
                    rr.Height = _pts[1].Y - _pts[0].Y;
                    liSquares_Stopnie.Add(rr);
                }

                // The riser rectangle sits under the tread, set back nosek + GruboscPodstopnicy
                // from the nosing. It is GruboscPodstopnicy wide and fills the riser height minus
                // the tread thickness.
                if (PlusPionStop == true)
                {
                    szer_nosek_pion = nosek + szer_nosek;

                    RectangleF rrr = new RectangleF();
                    rrr.X = _pts[0].X - (szer_nosek_pion) * zm_scl;
                    rrr.Y = _pts[1].Y;
                    rrr.Width = szer_nosek * zm_scl;
                    rrr.Height = ws_kroku * zm_scl - gr_stopnicy * zm_scl;
                    liSquares_Podstopnie.Add(rrr);
                }
            }

            #region pt krawędź dolna
            PointF ptSpocz = new PointF();
            // The first landing line lies ss_lewy_przed to the left of the flight's last nosing,
            // at the bottom edge. When the flight has 0 steps, the (count - 1) term becomes -1 and
            // moves the line one step width to the right.
            ptSpocz.X = _workPts[0].X - bs_w_dol * zm_scl - (ls_lewy_przed - 1) * sz_kroku * zm_scl - ss_lewy_przed * zm_scl;
            ptSpocz.Y = _workPts[0].Y;

            // Compared in model units. When the landing's two extra widths together reach one step
            // width, an extra nosing is added at the same height as the last one. It sits one step
            // width right of where the next flight starts, so step 1 treats that pair as a flat
            // segment.
            if (ss_lewy_za + ss_lewy_przed >= sz_kroku)
            {
                _pts[0].X = ptSpocz.X - ss_lewy_za * zm_scl + sz_kroku * zm_scl;
                _pts[0].Y = last_Y;
                liPts_KrawGorna.Add(_pts[0]);

                _pts[1].X = _pts[0].X - sz_kroku * zm_scl - sz_kroku_plus * zm_scl;
                _pts[1].Y = _pts[0].Y + gr_stopnicy * zm_scl;
                liPts_KrawDolna.Add(_pts[1]);
            }
            #endregion

            // Second flight. It starts ss_lewy_za to the left of the first landing line, and its
            // last step becomes the second landing's tread, built from Spoczniki[1] widths.
            for (int rsi = 0; rsi < ls_lewy_za; rsi++)
            {
                _pts[0].X = ptSpocz.X - ss_lewy_za * zm_scl - rsi * sz_kroku * zm_scl;
                _pts[0].Y = last_Y - ws_kroku * zm_scl;
                last_Y = _pts[0].Y;
                liPts_KrawGorna.Add(_pts[0]);

                //kolejny punkt dla krawedzi dolnej
                if (rsi != ls_lewy_za - 1)   //ostatni stopień biegnący
                {
                    _pts[1].X = _pts[0].X - sz_kroku * zm_scl - sz_kroku_plus * zm_scl;
                    _pts[1].Y = _pts[0].Y + gr_stopnicy * zm_scl;
                    liPts_KrawDolna.Add(_pts[1]);

                    RectangleF rr = new RectangleF();
                    rr.X = _pts[1].X;
                    rr.Y = _pts[0].Y;
                    rr.Width = _pts[0].X - _pts[1].X;
                    rr.Height = _pts[1].Y - _pts[0].Y;
                    liSquares_Stopnie.Add(rr);
                }
                else if (rsi == ls_lewy_za - 1)   //ostatni stopień biegnący
                {
                    _pts[1].X = _pts[0].X - ss_prawy_przed * zm_scl - ss_prawy_za * zm_scl - sz_kroku_plus * zm_scl;
                    _pts[1].Y = _pts[0].Y + gr_stopnicy * zm_scl;
                    liPts_KrawDolna.Add(_pts[1]);

                    RectangleF rr = new RectangleF();
                    rr.X = _pts[1].X;
                    rr.Y = _pts[0].Y;
                    rr.Width = _pts[0].X - _pts[1].X;
                    rr.Height = _pts[1].Y - _pts[0].Y;
                    liSquares_Stopnie.Add(rr);
                }
                if (PlusPionStop == true)
                {
                    szer_nosek_pion = nosek + szer_nosek;
                    RectangleF rr = new RectangleF();
                    rr.X = _pts[0].X - (szer_nosek_pion) * zm_scl;
                    rr.Y = _pts[1].Y;
                    rr.Width = szer_nosek * zm_scl;
                    rr.Height = ws_kroku * zm_scl - gr_stopnicy * zm_scl;
                    liSquares_Podstopnie.Add(rr);
                }
            }

            #region pt krawędź dolna
            PointF ptSpocz_2 = new PointF();
            // The second landing line is found the same way as ptSpocz, this time from the second
            // flight's last nosing and ss_prawy_przed.
            ptSpocz_2.X = ptSpocz.X - ss_lewy_za * zm_scl - (ls_lewy_za - 1) * sz_kroku * zm_scl - ss_prawy_przed * zm_scl;
            ptSpocz_2.Y = _workPts[0].Y;
            // Same extra flat nosing as for the first landing, here using the second landing's
            // widths.
            if (ss_prawy_za + ss_prawy_przed >= sz_kroku)
            {
                _pts[0].X = ptSpocz_2.X - ss_prawy_za * zm_scl + sz_kroku * zm_scl;
                _pts[0].Y = last_Y;
                liPts_KrawGorna.Add(_pts[0]);

                _pts[1].X = _pts[0].X - sz_kroku * zm_scl - sz_kroku_plus * zm_scl;
                _pts[1].Y = _pts[0].Y + gr_stopnicy * zm_scl;
                liPts_KrawDolna.Add(_pts[1]);
            }
            #endregion

            // Third flight. Every step, the last one included, gets a normal tread, so its final
            // lower point can reach past the left border; that is corrected further down.
            for (int tsi = 0; tsi < ls_prawy_za; tsi++)
            {
                _pts[0].X = ptSpocz_2.X - ss_prawy_za * zm_scl - tsi * sz_kroku * zm_scl;
                _pts[0].Y = last_Y - ws_kroku * zm_scl;
                last_Y = _pts[0].Y;
                liPts_KrawGorna.Add(_pts[0]);

                //kolejny punkt dla krawedzi dolnej
                _pts[1].X = _pts[0].X - sz_kroku * zm_scl - sz_kroku_plus * zm_scl;
                _pts[1].Y = _pts[0].Y + gr_stopnicy * zm_scl;
                liPts_KrawDolna.Add(_pts[1]);

                RectangleF rr = new RectangleF();
                rr.X = _pts[1].X;
                rr.Y = _pts[0].Y;
                rr.Width = _pts[0].X - _pts[1].X;
                rr.Height = _pts[1].Y - _pts[0].Y;
                liSquares_Stopnie.Add(rr);

                if (PlusPionStop == true)
                {
                    szer_nosek_pion = nosek + szer_nosek;
                    RectangleF rrr = new RectangleF();
                    rrr.X = _pts[0].X - (szer_nosek_pion) * zm_scl;
                    rrr.Y = _pts[1].Y;
                    rrr.Width = szer_nosek * zm_scl;
                    rrr.Height = ws_kroku * zm_scl - gr_stopnicy * zm_scl;
                    liSquares_Podstopnie.Add(rrr);
                }
            }
            #endregion

            #region  punkty krawedzi spocznika dolnego
            // Copy of the nosing points with the top-left corner appended, so that the upper
            // dimension chain drawn in step 8 ends at the box corner.
            List<PointF> workPts_dolne1 = new List<PointF>();
            foreach (PointF pt in liPts_KrawGorna) workPts_dolne1.Add(pt);

            workPts_dolne1.Add(ptZaczepienia);
            #endregion

            #region   punkty krawedzi spocznika gornego
            // Copy of the tread back corners, used for the lower dimension chain in step 8.
            List<PointF> workPts_gorne2 = new List<PointF>();
            foreach (PointF pt in liPts_KrawDolna) workPts_gorne2.Add(pt);

            // Both X values are rounded to 0.1 so that float noise does not trigger the fix. A
            // last point that lies left of the border is replaced by one on the border, at the
            // height of the point before it. This needs at least two points.
            if (Math.Round(workPts_gorne2[workPts_gorne2.Count - 1].X, 1) < Math.Round(ptZaczepienia.X, 1))
            {
                PointF pt = new PointF();
                pt.X = ptZaczepienia.X;
                pt.Y = workPts_gorne2[workPts_gorne2.Count - 2].Y;
                workPts_gorne2.RemoveAt(workPts_gorne2.Count - 1);
                workPts_gorne2.Add(pt);
            }
            #endregion

            // minPt and maxPt receive the top-left and bottom-right corners of the scaled box.
            minPt = ptZaczepienia;
            maxPt = _workPts[0];

            List<PointF> workPts_1 = new List<PointF>(), workPts_2 = new List<PointF>();
            // Only steps 1 and 8 have branches, and step 8 returns, so the loop never runs past
            // it.
            for (int step = 1; step < 9; step++)
            {
                #region krok pierwszy
                //krok -> tworzenie rozwiniecia wewnetrznego wraz z korektami
                if (step == 1)
                {
                    #region  variable
                    float biandp_1 = os_pomw;
                    #endregion

                    #region linie krawędzi
                    List<c2dLine> lKrawGorna = new List<c2dLine>(), lKrawDolna = new List<c2dLine>();
                    c2dLine l_ParallelPlus_kgp = new c2dLine(), l_ParallelMinus_kgp = new c2dLine();               //do paraleli
                    // Horizontal helper line through the bottom-right corner. The two parallels of
                    // a sloped segment cross it at different X, and that difference picks the side
                    // to keep.
                    c2dLine TecznaLine = new c2dLine(_workPts[0], new PointF(_workPts[0].X + 10, _workPts[0].Y));  //tworzenie lini wyznaczającej krawędź tęczna
                    #endregion

                    #region krawedź dolna
                    // Upper edge lines are built from consecutive nosing pairs; the order runs
                    // from the bottom-right toward the top-left.
                    for (int bi = 1; bi < liPts_KrawGorna.Count; bi++)
                    {
                        // Equal heights mark a landing's flat pair. The segment is raised directly
                        // by osvp_kgp, since a horizontal line never crosses the helper line.
                        if (liPts_KrawGorna[bi].Y == liPts_KrawGorna[bi - 1].Y)   //jezeli dwa punkty khD znajduja sie na tej samej wysokosci
                        {
                            PointF ptTmpStartBieg = new PointF(liPts_KrawGorna[bi].X, liPts_KrawGorna[bi].Y - osvp_kgp * zm_scl);
                            PointF ptTmpEndBieg = new PointF(liPts_KrawGorna[bi - 1].X, liPts_KrawGorna[bi - 1].Y - osvp_kgp * zm_scl);

                            l_krg_tmp = new c2dLine(ptTmpStartBieg, ptTmpEndBieg);
                            lKrawGorna.Add(l_krg_tmp);
                        }
                        else
                        {
                            l_krg_tmp = new c2dLine(liPts_KrawGorna[bi], liPts_KrawGorna[bi - 1]);
                            // A sloped pair is offset perpendicularly by os_pomw, which gives the
                            // same vertical gap that flat pairs get.
                            l_krg_tmp.CreateParallelLines(biandp_1 * zm_scl, ref l_ParallelPlus_kgp, ref l_ParallelMinus_kgp);

                            // The ref arguments are swapped between the two calls. The plus
                            // parallel's result is compared with the minus parallel's, and the one
                            // whose X is larger or equal is kept.
                            l_ParallelPlus_kgp.IntersectInvinit(TecznaLine, ref _pts[1], ref _pts[0]);
                            l_ParallelMinus_kgp.IntersectInvinit(TecznaLine, ref _pts[0], ref _pts[1]); //zamien pts

                            if (_pts[1].X >= _pts[0].X) lKrawGorna.Add(l_ParallelPlus_kgp);
                            else lKrawGorna.Add(l_ParallelMinus_kgp);    //bo wektory krawedzi maj¹ inny enumerowania punktu p1 i p2
                        }
                    }

                    // Each upper edge line is offset by the band height wysp. The opposite
                    // comparison from the one above keeps the parallel on the other side, which
                    // forms the lower edge.
                    for (int bi = 0; bi < lKrawGorna.Count; bi++)
                    {
                        lKrawGorna[bi].CreateParallelLines(wysp * zm_scl, ref l_ParallelPlus_kgp, ref l_ParallelMinus_kgp);

                        l_ParallelPlus_kgp.IntersectInvinit(TecznaLine, ref _pts[1], ref _pts[0]);
                        l_ParallelMinus_kgp.IntersectInvinit(TecznaLine, ref _pts[0], ref _pts[1]);

                        if (_pts[1].X <= _pts[0].X)
                            lKrawDolna.Add(l_ParallelPlus_kgp);
                        else        //bo wektory krawedzi maj¹ inny enumerowania punktu p1 i p2                            
                        lKrawDolna.Add(l_ParallelMinus_kgp);
                    }
                    #endregion

                    #region skrawanie ostatniego biegu na okładziny
                    // When the flag is set, a slanted cut near the top-left corner joins the lower
                    // chain. It has slope 0.34. Example: wysp 20 at scale 2 runs from 26.4 below
                    // the corner to the point (40, 40) from it.
                    bool bWykonczStop = Biegi[0].OstStopienNaWysKond;
                    if (bWykonczStop)
                    {
                        PointF s_end_lkg, e_end_lkg;
                        s_end_lkg = new PointF(ptZaczepienia.X, ptZaczepienia.Y + 0.66f * wysp * zm_scl);    //punkt pion lewy tylnej strony stopnia
                        e_end_lkg = new PointF(ptZaczepienia.X + wysp * zm_scl, ptZaczepienia.Y + wysp * zm_scl);    //punkt pion prawy tylnej strony stopnia
                        l_krd_tmp = new c2dLine(s_end_lkg, e_end_lkg);                                              //prosta do parelel
                        lKrawDolna.Add(l_krd_tmp);
                    }

                    // A top border line closes the upper chain, and a left border line closes the
                    // lower chain. Their crossings put the chains' last vertices on the box.
                    l_krd_tmp = new c2dLine(ptZaczepienia, new PointF(ptZaczepienia.X + 10, ptZaczepienia.Y));
                    lKrawGorna.Add(l_krd_tmp);

                    l_krd_tmp = new c2dLine(ptZaczepienia, new PointF(ptZaczepienia.X, ptZaczepienia.Y + 10));
                    lKrawDolna.Add(l_krd_tmp);
                    #endregion

                    #region wywolanie przekazania zoom line
                    // A right border line opens the upper chain, and a bottom border line opens
                    // the lower chain. Their crossings put the first vertices on the box.
                    l_krg_tmp = new c2dLine(_workPts[0], new PointF(_workPts[0].X, _workPts[0].Y + 10));
                    lKrawGorna.Insert(0, l_krg_tmp);

                    l_krg_tmp = new c2dLine(_workPts[0], new PointF(_workPts[0].X + 10, _workPts[0].Y));
                    lKrawDolna.Insert(0, l_krg_tmp);
                    #endregion

                    // Threshold in degrees. Neighbouring lines closer in direction than this give
                    // no vertex, so nearly collinear segments merge.
                    float max_stop_kat_roz_tmp = 2, kat_1 = 0, kat_2 = 0, res_kat = 0;

                    #region korekta górna krawędzi rozwiniętej
                    for (int i = 1; i < lKrawGorna.Count; i++)
                    {
                        // Only lines that do cross are compared. The crossing left in _pts[0]
                        // becomes a vertex when the directions differ enough.
                        if (lKrawGorna[i].IntersectInvinit(lKrawGorna[i - 1], ref _pts[0], ref _pts[1]) != 0)
                        {
                            float radToAngle = 180 / (float)Math.PI;
                            // Atan folds each direction into -90..90 degrees. A vertical line
                            // yields plus or minus 90, because float division by zero gives
                            // infinity. A zero-length line yields NaN, which fails the threshold
                            // test, so it adds no vertex. Example: 30° against 0° gives 30, which
                            // is above 2, so a vertex is kept.
                            kat_1 = radToAngle * (float)Math.Atan((lKrawGorna[i].EndPt.Y - lKrawGorna[i].StartPt.Y) / (lKrawGorna[i].EndPt.X - lKrawGorna[i].StartPt.X));
                            kat_2 = radToAngle * (float)Math.Atan((lKrawGorna[i - 1].EndPt.Y - lKrawGorna[i - 1].StartPt.Y) / (lKrawGorna[i - 1].EndPt.X - lKrawGorna[i - 1].StartPt.X));
                            res_kat = kat_1 > kat_2 ? kat_1 - kat_2 : kat_2 - kat_1;

                            if (res_kat > max_stop_kat_roz_tmp) workPts_1.Add(_pts[0]);
                        }
                    }
                    #endregion

                    #region korekta dolna krawędzi rozwiniętej
                    for (int i = 1; i < lKrawDolna.Count; i++)
                    {
                        if (lKrawDolna[i].IntersectInvinit(lKrawDolna[i - 1], ref _pts[0], ref _pts[1]) != 0)
                        {
                            float radToAngle = 180 / (float)Math.PI;
                            kat_1 = radToAngle * (float)Math.Atan((lKrawDolna[i].EndPt.Y - lKrawDolna[i].StartPt.Y) / (lKrawDolna[i].EndPt.X - lKrawDolna[i].StartPt.X));
                            kat_2 = radToAngle * (float)Math.Atan((lKrawDolna[i - 1].EndPt.Y - lKrawDolna[i - 1].StartPt.Y) / (lKrawDolna[i - 1].EndPt.X - lKrawDolna[i - 1].StartPt.X));
                            res_kat = kat_1 > kat_2 ? kat_1 - kat_2 : kat_2 - kat_1;

                            if (res_kat > max_stop_kat_roz_tmp) workPts_2.Add(_pts[0]);
                        }
                    }
                    #endregion
                    #region korekta ostatniego punktu na wysokosci spocznika
                    // The last lower vertex must not rise above the top border; if it does, it is
                    // pulled down to the top border's height. Both this check and the next expect
                    // the chain to have at least one vertex.
                    if (workPts_2[workPts_2.Count - 1].Y < ptZaczepienia.Y)
                    {
                        PointF pt = new PointF();
                        pt.X = workPts_2[workPts_2.Count - 1].X;
                        pt.Y = ptZaczepienia.Y;
                        workPts_2[workPts_2.Count - 1] = pt;
                    }

                    // The first lower vertex must not lie right of the right border.
                    if (workPts_2[0].X > _workPts[0].X)
                    {
                        PointF pt = new PointF();
                        pt.X = _workPts[0].X;
                        pt.Y = workPts_2[0].Y;
                        workPts_2[0] = pt; //zastap starting point krawedzi dolnej wlasciwym punktem
                    }

                    // With a single step before the first landing, the bottom-right corner itself
                    // starts the lower chain.
                    if (ls_lewy_przed == 1) workPts_2.Insert(0, _workPts[0]);
                    #endregion

                    RepairPtsList(workPts_1);
                    RepairPtsList(workPts_2);

                    // Fragment extraction. The scale is 1 in this branch, so the model thickness
                    // grsp can be added directly to coordinates.
                    if (indexFragmPol != -1)
                    {
                        // For pieces 0 to 2, both chains first get vertices exactly on the two
                        // landing lines, so that the cuts below fall on real points.
                        if (indexFragmPol < 6)
                        {
                            #region punkty przeciecia z krawedziami spocznikow
                            // The chains run toward smaller X. The first vertex left of the
                            // landing line marks the segment that crosses it, and the crossing is
                            // inserted before that vertex. Example: vertices at X 300, 250 and 180
                            // with the line at 200 insert at index 2.
                            int idxWstaw = -1;
                            for (int i = 1; i < workPts_1.Count; i++)
                            {
                                if (workPts_1[i].X < ptSpocz.X)
                                {
                                    l_krg_tmp = new c2dLine(workPts_1[i], workPts_1[i - 1]);
                                    l_krd_tmp = new c2dLine(ptSpocz, new PointF(ptSpocz.X, ptSpocz.Y + 10));
                                    l_krg_tmp.IntersectInvinit(l_krd_tmp, ref _pts[0], ref _pts[1]);
                                    idxWstaw = i;
                                    break;
                                }
                            }
                            if (idxWstaw != -1) workPts_1.Insert(idxWstaw, _pts[0]);

                            idxWstaw = -1;
                            for (int i = 1; i < workPts_1.Count; i++)
                            {
                                if (workPts_1[i].X < ptSpocz_2.X)
                                {
                                    l_krg_tmp = new c2dLine(workPts_1[i], workPts_1[i - 1]);
                                    l_krd_tmp = new c2dLine(ptSpocz_2, new PointF(ptSpocz_2.X, ptSpocz_2.Y + 10));
                                    l_krg_tmp.IntersectInvinit(l_krd_tmp, ref _pts[0], ref _pts[1]);
                                    idxWstaw = i;
                                    break;
                                }
                            }
                            if (idxWstaw != -1) workPts_1.Insert(idxWstaw, _pts[0]);

                            idxWstaw = -1;
                            for (int i = 1; i < workPts_2.Count; i++)
                            {
                                if (workPts_2[i].X < ptSpocz.X)
                                {
                                    l_krg_tmp = new c2dLine(workPts_2[i], workPts_2[i - 1]);
                                    l_krd_tmp = new c2dLine(ptSpocz, new PointF(ptSpocz.X, ptSpocz.Y + 10));
                                    l_krg_tmp.IntersectInvinit(l_krd_tmp, ref _pts[0], ref _pts[1]);
                                    idxWstaw = i;
                                    break;
                                }
                            }
                            // A crossing on the lower edge is not allowed below the bottom border.
                            // The clamp runs on whatever _pts[0] holds, before the insertion
                            // check.
                            if (_pts[0].Y > _workPts[0].Y) _pts[0].Y = _workPts[0].Y;
                            if (idxWstaw != -1) workPts_2.Insert(idxWstaw, _pts[0]);

                            idxWstaw = -1;
                            for (int i = 1; i < workPts_2.Count; i++)
                            {
                                if (workPts_2[i].X < ptSpocz_2.X)
                                {
                                    l_krg_tmp = new c2dLine(workPts_2[i], workPts_2[i - 1]);
                                    l_krd_tmp = new c2dLine(ptSpocz_2, new PointF(ptSpocz_2.X, ptSpocz_2.Y + 10));
                                    l_krg_tmp.IntersectInvinit(l_krd_tmp, ref _pts[0], ref _pts[1]);
                                    idxWstaw = i;
                                    break;
                                }
                            }
                            if (_pts[0].Y > _workPts[0].Y) _pts[0].Y = _workPts[0].Y;
                            if (idxWstaw != -1) workPts_2.Insert(idxWstaw, _pts[0]);
                            #endregion
                        }

                        PointF ptTmp = new PointF();

                        // Each case refills the shared liPol* lists. Any index without a case
                        // leaves them as they were.
                        switch (indexFragmPol)
                        {
                            #region całość
                            // The whole piece, including the two landing points and both dimension
                            // chains, which are normalized only for this case.
                            case 6:
                                {
                                    liPolKrawGorna.Clear();
                                    foreach (PointF pt in workPts_1) liPolKrawGorna.Add(pt);

                                    liPolKrawDolna.Clear();
                                    foreach (PointF pt in workPts_2) liPolKrawDolna.Add(pt);

                                    liPolStopnie.Clear();
                                    foreach (RectangleF ri in liSquares_Stopnie) liPolStopnie.Add(ri);

                                    liPolPodstopnie.Clear();
                                    foreach (RectangleF rp in liSquares_Podstopnie) liPolPodstopnie.Add(rp);

                                    liPol_KrawPionowa.Clear();
                                    liPol_KrawPionowa.Add(ptSpocz);
                                    liPol_KrawPionowa.Add(ptSpocz_2);

                                    liPol_DimPtsGorne.Clear();
                                    foreach (PointF pt in workPts_dolne1) liPol_DimPtsGorne.Add(pt);

                                    liPol_DimPtsDolne.Clear();
                                    foreach (PointF pt in workPts_gorne2) liPol_DimPtsDolne.Add(pt);
                                }
                                break;
                            #endregion
                            #region część pierwsza
                            // Piece right of the first landing line. Points in the band (line,
                            // line + grsp] are dropped, and the final point, which is on the line,
                            // moves right by grsp. Example: line at 100, grsp 4: a point at 102 is
                            // dropped and the point at 100 becomes 104.
                            case 0:
                                {
                                    #region rozwiniecie
                                    liPolKrawGorna.Clear();
                                    foreach (PointF pt in workPts_1)
                                        if (pt.X > ptSpocz.X && pt.X <= ptSpocz.X + grsp) continue;
                                        else if (pt.X >= ptSpocz.X) liPolKrawGorna.Add(pt);

                                    DeleteEqualPts(liPolKrawGorna);
                                    ptTmp = liPolKrawGorna[liPolKrawGorna.Count - 1];
                                    ptTmp.X += grsp;
                                    liPolKrawGorna[liPolKrawGorna.Count - 1] = ptTmp;

                                    liPolKrawDolna.Clear();
                                    foreach (PointF pt in workPts_2)
                                        if (pt.X > ptSpocz.X && pt.X <= ptSpocz.X + grsp) continue;
                                        else if (pt.X >= ptSpocz.X) liPolKrawDolna.Add(pt);

                                    DeleteEqualPts(liPolKrawDolna);
                                    ptTmp = liPolKrawDolna[liPolKrawDolna.Count - 1];
                                    ptTmp.X += grsp;
                                    liPolKrawDolna[liPolKrawDolna.Count - 1] = ptTmp;
                                    #endregion

                                    #region stopnie
                                    liPolStopnie.Clear();
                                    // A tread that straddles the line is kept here and also in
                                    // piece 1, whose range test accepts its left end.
                                    foreach (RectangleF ri in liSquares_Stopnie)
                                        if (ri.X >= ptSpocz.X || ri.X + ri.Width > ptSpocz.X) liPolStopnie.Add(ri);

                                    liPolPodstopnie.Clear();
                                    foreach (RectangleF rp in liSquares_Podstopnie)
                                        if (rp.X >= ptSpocz.X || rp.X + rp.Width > ptSpocz.X) liPolPodstopnie.Add(rp);
                                    #endregion
                                }
                                break;
                            #endregion
                            #region część nr 2
                            // Middle piece between the two landing lines, cut and shifted at the
                            // second line the same way piece 0 is cut at the first.
                            case 1:
                                {
                                    #region  rozwiniecie
                                    liPolKrawGorna.Clear();
                                    foreach (PointF pt in workPts_1)
                                        if (pt.X > ptSpocz_2.X && pt.X <= ptSpocz_2.X + grsp) continue;
                                        else if (pt.X >= ptSpocz_2.X && pt.X <= ptSpocz.X) liPolKrawGorna.Add(pt);

                                    DeleteEqualPts(liPolKrawGorna);
                                    ptTmp = liPolKrawGorna[liPolKrawGorna.Count - 1];
                                    ptTmp.X += grsp;
                                    liPolKrawGorna[liPolKrawGorna.Count - 1] = ptTmp;

                                    liPolKrawDolna.Clear();
                                    foreach (PointF pt in workPts_2)
                                        if (pt.X > ptSpocz_2.X && pt.X <= ptSpocz_2.X + grsp) continue;
                                        else if (pt.X >= ptSpocz_2.X && pt.X <= ptSpocz.X) liPolKrawDolna.Add(pt);

                                    DeleteEqualPts(liPolKrawDolna);
                                    ptTmp = liPolKrawDolna[liPolKrawDolna.Count - 1];
                                    ptTmp.X += grsp;
                                    liPolKrawDolna[liPolKrawDolna.Count - 1] = ptTmp;

                                    // The lower edge gets a horizontal run of length grsp from its
                                    // first point. It goes after the first point when the first
                                    // two heights differ, or after the second point when they
                                    // share a height but lie closer than grsp. Both tests need at
                                    // least two points.
                                    if (liPolKrawDolna[1].Y != liPolKrawDolna[0].Y)
                                    {
                                        ptTmp = new PointF(liPolKrawDolna[0].X - grsp, liPolKrawDolna[0].Y);
                                        liPolKrawDolna.Insert(1, ptTmp);
                                    }
                                    else if (Math.Abs(liPolKrawDolna[0].X - liPolKrawDolna[1].X) < grsp)
                                    {
                                        ptTmp = new PointF(liPolKrawDolna[0].X - grsp, liPolKrawDolna[0].Y);
                                        liPolKrawDolna.Insert(2, ptTmp);
                                    }
                                    #endregion

                                    #region stopnie
                                    liPolStopnie.Clear();
                                    // Treads are kept if either end falls inside the range, so a
                                    // tread crossing either line appears in both neighbouring
                                    // pieces.
                                    foreach (RectangleF ri in liSquares_Stopnie)
                                        if ((ri.X >= ptSpocz_2.X && ri.X < ptSpocz.X) || (ri.X + ri.Width > ptSpocz_2.X && ri.X + ri.Width <= ptSpocz.X)) liPolStopnie.Add(ri);

                                    liPolPodstopnie.Clear();
                                    foreach (RectangleF rp in liSquares_Podstopnie)
                                        if ((rp.X >= ptSpocz_2.X && rp.X < ptSpocz.X) || (rp.X + rp.Width > ptSpocz_2.X && rp.X + rp.Width <= ptSpocz.X)) liPolPodstopnie.Add(rp);
                                    #endregion
                                }
                                break;
                            #endregion
                            #region część nr 3
                            // Piece left of the second landing line. There is no thickness shift
                            // at the cut; instead the lower edge gets a point grsp left of its
                            // first point at the same height.
                            case 2:
                                {
                                    #region rozwiniecie
                                    liPolKrawGorna.Clear();
                                    foreach (PointF pt in workPts_1)
                                        if (pt.X <= ptSpocz_2.X) liPolKrawGorna.Add(pt);

                                    liPolKrawDolna.Clear();
                                    foreach (PointF pt in workPts_2)
                                        if (pt.X <= ptSpocz_2.X) liPolKrawDolna.Add(pt);

                                    ptTmp = new PointF(liPolKrawDolna[0].X - grsp, liPolKrawDolna[0].Y);
                                    liPolKrawDolna.Insert(1, ptTmp);
                                    #endregion

                                    #region stopnie
                                    liPolStopnie.Clear();
                                    foreach (RectangleF ri in liSquares_Stopnie)
                                        if (ri.X < ptSpocz_2.X || ri.X + ri.Width <= ptSpocz_2.X) liPolStopnie.Add(ri);

                                    liPolPodstopnie.Clear();
                                    foreach (RectangleF rp in liSquares_Podstopnie)
                                        if (rp.X < ptSpocz_2.X || rp.X + rp.Width <= ptSpocz_2.X) liPolPodstopnie.Add(rp);
                                    #endregion
                                }
                                break;
                            default: break;
                            #endregion
                        }

                        #region naprawa pkt
                        // Consecutive duplicate points are removed. Indices are collected first
                        // and removed from the end, so earlier indices stay valid. Example:
                        // duplicates found at 2 and 5 remove 5 first, then 2.
                        List<int> lUsDbl = new List<int>();
                        for (int j = 1; j < liPolKrawGorna.Count; j++) if (liPolKrawGorna[j] == liPolKrawGorna[j - 1]) lUsDbl.Add(j);
                        for (int j = lUsDbl.Count - 1; j >= 0; j--) liPolKrawGorna.RemoveAt(lUsDbl[j]);

                        lUsDbl = new List<int>();
                        for (int j = 1; j < liPolKrawDolna.Count; j++) if (liPolKrawDolna[j] == liPolKrawDolna[j - 1]) lUsDbl.Add(j);
                        for (int j = lUsDbl.Count - 1; j >= 0; j--) liPolKrawDolna.RemoveAt(lUsDbl[j]);
                        #endregion

                        #region zoom punktow rozwiniecia
                        // Pieces 2 and 6 are made relative to the top-left corner; the others are
                        // made relative to the last upper point, which is their cut end. Dividing
                        // by the scale, which is 1 here, leaves model units. The last three loops
                        // run only for piece 6.
                        PointF cPtZoom = new PointF();
                        RectangleF cRectZoom = new RectangleF();

                        //1. ptZoom
                        if (indexFragmPol == 2 || indexFragmPol == 6) cPtZoom = new PointF(ptZaczepienia.X, ptZaczepienia.Y);
                        else cPtZoom = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                        //2. Wspolrzędne kraewdzi górnej
                        for (int a = 0; a < liPolKrawGorna.Count; a++)
                        {
                            ptTmp.X = liPolKrawGorna[a].X - cPtZoom.X; ptTmp.X /= zm_scl;
                            ptTmp.Y = liPolKrawGorna[a].Y - cPtZoom.Y; ptTmp.Y /= zm_scl;

                            liPolKrawGorna[a] = ptTmp;
                        }

                        //3. Wspolrzędne kraewdzi dolnej
                        for (int a = 0; a < liPolKrawDolna.Count; a++)
                        {
                            ptTmp.X = liPolKrawDolna[a].X - cPtZoom.X; ptTmp.X /= zm_scl;
                            ptTmp.Y = liPolKrawDolna[a].Y - cPtZoom.Y; ptTmp.Y /= zm_scl;

                            liPolKrawDolna[a] = ptTmp;
                        }

                        //4. Wspolrzedne kwadratow stopnie
                        for (int a = 0; a < liPolStopnie.Count; a++)
                        {
                            cRectZoom = new RectangleF();
                            cRectZoom.X = (float)liPolStopnie[a].X - cPtZoom.X; cRectZoom.X /= zm_scl;
                            cRectZoom.Y = (float)liPolStopnie[a].Y - cPtZoom.Y; cRectZoom.Y /= zm_scl;
                            cRectZoom.Width = (float)liPolStopnie[a].Width / zm_scl; cRectZoom.Height = (float)liPolStopnie[a].Height / zm_scl;
                            liPolStopnie[a] = cRectZoom;
                        }

                        //5. Wspolrzedne kwadratow podstopnie
                        for (int a = 0; a < liPolPodstopnie.Count; a++)
                        {
                            cRectZoom = new RectangleF();
                            cRectZoom.X = (float)liPolPodstopnie[a].X - cPtZoom.X; cRectZoom.X /= zm_scl;
                            cRectZoom.Y = (float)liPolPodstopnie[a].Y - cPtZoom.Y; cRectZoom.Y /= zm_scl;
                            cRectZoom.Width = (float)liPolPodstopnie[a].Width / zm_scl; cRectZoom.Height = (float)liPolPodstopnie[a].Height / zm_scl;
                            liPolPodstopnie[a] = cRectZoom;
                        }

                        //6. Wspolrzedne kraewdzi pionowej
                        for (int a = 0; indexFragmPol == 6 && a < liPol_KrawPionowa.Count; a++)
                        {
                            ptTmp.X = liPol_KrawPionowa[a].X - cPtZoom.X; ptTmp.X /= zm_scl;
                            ptTmp.Y = liPol_KrawPionowa[a].Y - cPtZoom.Y; ptTmp.Y /= zm_scl;

                            liPol_KrawPionowa[a] = ptTmp;
                        }

                        //7. Wspolrzedne punktow wymiarujących gorne
                        for (int a = 0; indexFragmPol == 6 && a < liPol_DimPtsGorne.Count; a++)
                        {
                            ptTmp.X = liPol_DimPtsGorne[a].X - cPtZoom.X; ptTmp.X /= zm_scl;
                            ptTmp.Y = liPol_DimPtsGorne[a].Y - cPtZoom.Y; ptTmp.Y /= zm_scl;

                            liPol_DimPtsGorne[a] = ptTmp;
                        }

                        //8. Wspolrzedne punktow wymiarujących dolne
                        for (int a = 0; indexFragmPol == 6 && a < liPol_DimPtsDolne.Count; a++)
                        {
                            ptTmp.X = liPol_DimPtsDolne[a].X - cPtZoom.X; ptTmp.X /= zm_scl;
                            ptTmp.Y = liPol_DimPtsDolne[a].Y - cPtZoom.Y; ptTmp.Y /= zm_scl;

                            liPol_DimPtsDolne[a] = ptTmp;
                        }

                        #endregion
                    }
                }
                #endregion

                #region krok ósmy
                //krok ósmy -> rysowanie rozwiniecia
                else if (step == 8)
                {
                    // Drawing happens only in full view. Any fragment index returns from this step
                    // without drawing, leaving its results in liPol*.
                    if (indexFragmPol == -1)
                    {
                        BBox = new RectangleF(ptZaczepienia.X, ptZaczepienia.Y, zm_1 * zm_scl, zm_2 * zm_scl);

                        // The same coordinate setup and mirroring used at the start are applied
                        // again before dimensions and outline are drawn.
                        UstawUkladWspolrz(c, g);

                        if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                        {
                            g.TranslateTransform(szer, 0);
                            g.ScaleTransform(-1, 1);
                        }

                        clw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                        {
                            // The first decimal setting is overwritten below: segment dimensions
                            // use 1 decimal place and the overall dimensions use 2.
                            clw.IloscMiejscPoPrzecinku = 2;
                            clw.s = zm_scl;
                            clw.PominPionowe = false;
                            clw.PominPoziome = false;
                            clw.IloscMiejscPoPrzecinku = 1;

                            // One dimension per segment of the nosing chain, ending at the
                            // top-left corner. Each bounding box spans the segment's X and Y
                            // extent.
                            for (int i = 1; i < workPts_dolne1.Count; i++)
                            {
                                BBox = new RectangleF(workPts_dolne1[i].X, workPts_dolne1[i].Y, Math.Abs(workPts_dolne1[i - 1].X - workPts_dolne1[i].X), Math.Abs(workPts_dolne1[i - 1].Y - workPts_dolne1[i].Y));
                                clw.RysujWgBBox2(workPts_dolne1[i], workPts_dolne1[i - 1], zm_scl, BBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                            }

                            // One dimension per segment of the tread back-corner chain, drawn on
                            // the lower side.
                            for (int i = 1; i < workPts_gorne2.Count; i++)
                            {
                                BBox = new RectangleF(workPts_gorne2[i].X, workPts_gorne2[i].Y, Math.Abs(workPts_gorne2[i - 1].X - workPts_gorne2[i].X), Math.Abs(workPts_gorne2[i - 1].Y - workPts_gorne2[i].Y));
                                clw.RysujWgBBox2(workPts_gorne2[i], workPts_gorne2[i - 1], zm_scl, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                            }

                            BBox = new RectangleF(ptZaczepienia.X, ptZaczepienia.Y, zm_1 * zm_scl, zm_2 * zm_scl);

                            clw.IloscMiejscPoPrzecinku = 2;
                            // The bottom run is split at the landing lines: from the lower chain's
                            // end to ptSpocz_2, then to ptSpocz, then to the bottom-right corner.
                            // The next call spans the whole run with the last argument set to 1.
                            clw.RysujWgBBox2(workPts_gorne2[workPts_gorne2.Count - 1], ptSpocz_2, zm_scl, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                            clw.RysujWgBBox2(ptSpocz_2, ptSpocz, zm_scl, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                            clw.RysujWgBBox2(ptSpocz, _workPts[0], zm_scl, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                            clw.RysujWgBBox2(workPts_gorne2[workPts_gorne2.Count - 1], _workPts[0], zm_scl, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                            clw.RysujWgBBox2(_workPts[0], new PointF(ptZaczepienia.X, ptZaczepienia.Y), zm_scl, BBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                        }

                        // In curve mode each chain is drawn as a cardinal spline with its own
                        // tension; otherwise it is drawn as straight segments. A chain needs at
                        // least two points to be drawn.
                        if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                        {
                            if (workPts_1.Count > 1) g.DrawCurve(pnStopn, workPts_1.ToArray(), CurveTension_KrawGornaPol);
                            if (workPts_2.Count > 1) g.DrawCurve(pnStopn, workPts_2.ToArray(), CurveTension_KrawDolnaPol);
                        }
                        else
                        {
                            for (int i = 0; i < workPts_1.Count - 1; i++) g.DrawLine(pnStopn, workPts_1[i], workPts_1[i + 1]);
                            for (int i = 0; i < workPts_2.Count - 1; i++) g.DrawLine(pnStopn, workPts_2[i], workPts_2[i + 1]);
                        }

                        // Joins both chains to the bottom-right and top-left corners, which closes
                        // the outline.
                        g.DrawLine(pnStopn, _workPts[0], workPts_2[0]);
                        g.DrawLine(pnStopn, _workPts[0], workPts_1[0]);
                        g.DrawLine(pnStopn, ptZaczepienia, workPts_1[workPts_1.Count - 1]);
                        g.DrawLine(pnStopn, ptZaczepienia, workPts_2[workPts_2.Count - 1]);
                        Pen pnn = new Pen(Podglad.KolorUzytk.Stopnie);
                        float[] pnn_dash = { 4.0F, 4.0F };
                        pnn.DashPattern = pnn_dash;
                        // Dashed vertical markers, with a 4-unit dash and a 4-unit gap, run at
                        // each landing line from the bottom edge to the top edge.
                        g.DrawLine(pnn, new PointF(ptSpocz.X, _workPts[0].Y), new PointF(ptSpocz.X, ptZaczepienia.Y));
                        g.DrawLine(pnn, new PointF(ptSpocz_2.X, _workPts[0].Y), new PointF(ptSpocz_2.X, ptZaczepienia.Y));
                    }
                    return Rozmiar;
                }
                #endregion
            }
            #endregion

            return Rozmiar;
        }

    }

}
