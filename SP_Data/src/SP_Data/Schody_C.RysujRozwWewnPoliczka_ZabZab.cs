/*
 * Lays out the unfolded side panel given by PoliczkiCollection[1] for a flight that passes two
 * Zabieg2D sections, Zabiegi[2] and Zabiegi[3]. It then either draws the panel with dimensions
 * (indexFragmPol -1) or stores one piece of it in the liPol* lists. Step points march from the box
 * corner LipointGorna[0] toward pt_ins in five runs (before, lower section, between, upper
 * section, after) that share the running posY. The step path main_list is offset twice to get the
 * top and bottom edge polylines. Fragment modes cut these at ptZabDolny and ptZabGorny and move
 * them to a local origin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C
    {
        /// <summary>
        /// Pojedynczy
        /// </summary>
        /// <param name="c"></param>
        /// <param name="g"></param>
        /// <param name="indexFragmPol"></param>
        /// <returns>Rozmiar rysunku</returns>
        protected SizeF[] RysujRozwWewnPoliczka_ZabZab(Rectangle c, Graphics g, int indexFragmPol)
        {
            /* indexFragmPol
             * -1 - cały widok
             *  0 - dolny dolny
             *  1 - dolny górny
             *  2 - górny
             *  3 - górny górny
             *  4 - górny dolny
             *  5 - dolny
             *  6 - podgląd pojedynczego rozw wewn policzka zab-zab
             */
            int szer_rys = (int)(c.Width - 2);
            // Usable drawing height. szer_rys and wys_rys both leave a 2-unit margin of the target
            // rectangle.
            int wys_rys;
            // Print output gets the whole rectangle height. Preview also gives up
            // PreviewFormToolbarHeight, so the fitted scale below is smaller on screen than in
            // print for the same rectangle.
            if (TrybRysowania == enTrybRysowania.Print)
            { 
                wys_rys = (int)(c.Height - 2);
            }
            else
            {
                wys_rys = (int)(c.Height - PreviewFormToolbarHeight - 2);
            }

            // Coordinate setup has to come before the mirror below, because the mirror is combined
            // with whatever transform is current on g.
            UstawUkladWspolrz(c, g);

            // For Lewoskretne the whole drawing is mirrored instead of computing separate
            // geometry. Translating by szer_rys and scaling X by -1 maps x to szer_rys - x, so
            // with szer_rys 500 a point computed at x 10 lands at 490.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(szer_rys, 0);
                g.ScaleTransform(-1, 1);
            }

            // Every panel dimension read below comes from PoliczkiCollection[1]; no other entry of
            // the collection is consulted.
            int indexPolZewn = 1;
            
            // Zabiegi[2] is used as the lower section and Zabiegi[3] as the upper one. The X
            // positions of both sections and the fragment cut lines derive from them.
            int indexZabDolIndex = 2;
            int ind_zabGorny = 3;
            // Step counts that drive the loops. ile_stop_przed steps come before the lower
            // section, ile_stop_za steps lie between the sections, and ile_stop_zaGorny steps
            // follow the upper section.
            int ile_stop_przed = ((Zabieg2D)Zabiegi[indexZabDolIndex]).LiczbaStopniPrzed;
            int ile_stop_zabieg = ((Zabieg2D)Zabiegi[indexZabDolIndex]).LiczbaStopniZabiegowych;
            int ile_stop_za = ((Zabieg2D)Zabiegi[indexZabDolIndex]).LiczbaStopniZa;
            // ile_stop_zabiegGorny is compared with ile_stop_zabieg later to decide which
            // section's end point joins main_list when no steps lie between the sections.
            int ile_stop_zabiegGorny = ((Zabieg2D)Zabiegi[ind_zabGorny]).LiczbaStopniZabiegowych;
            int ile_stop_zaGorny = ((Zabieg2D)Zabiegi[ind_zabGorny]).LiczbaStopniZa;

            float ch_biegu = (float)((Bieg2D)Biegi[0]).Wysokosc;
            // stop_wys is the vertical rise applied once per step in every run. len_tread is the
            // horizontal advance per straight step, and pp_szer is added to that advance when the
            // step rectangle is sized.
            float stop_wys = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float len_tread = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float pp_szer = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                            
            // pol_wystep_dol shifts the first straight step away from the corner. pol_odstep feeds
            // the first edge offset and pol_wys the second.
            float pol_wystep_dol = Policzki.PoliczkiCollection[indexPolZewn].WystepDolny;
            float pol_podstawa = Policzki.PoliczkiCollection[indexPolZewn].Info_Podstawa;
            float pol_odstep = Policzki.PoliczkiCollection[indexPolZewn].OdstepPionStopKrawGorna;
            float pol_wys_pion = Policzki.PoliczkiCollection[indexPolZewn].WysokoscPion;
            float pol_wys = Policzki.PoliczkiCollection[indexPolZewn].Wysokosc;
            float pol_min_wys_stykustrop = Policzki.PoliczkiCollection[indexPolZewn].MinWysStykuStropowego;

            float stop_szer = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float nosek_st = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float podstopnica_szer = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;

            // pol_gr is used unscaled in the fragment cases. That is consistent only because
            // fragment modes force spaceSModel to 1.
            float pol_gr = Policzki.PoliczkiCollection[indexPolZewn].Grubosc;
            float pol_odstUkosnyStopKrawDolna = Policzki.PoliczkiCollection[indexPolZewn].Info_OdstUkosnyStopKrawDolna;
            float pol_katPoliczka = Policzki.PoliczkiCollection[indexPolZewn].Info_KatPoliczka;
            float rate = 1f / (float)Math.Sin((90 - pol_katPoliczka) * (Math.PI / 180));
            // Distances from each section's reference point to its first or last step. The lower
            // value is used on both sides of the lower section when ptZabDolny and ptZabGorny are
            // placed.
            float zab_danelDlSchodyGL = ((Zabieg2D)Zabiegi[indexZabDolIndex]).InfoOdstepDoPunktuZbiegu;
            float zab_danelDlSchodyDL = ((Zabieg2D)Zabiegi[ind_zabGorny]).InfoOdstepDoPunktuZbiegu;

            // pktP and pktK receive intersection results from IntersectInvinit and are reused by
            // many later calculations. Only the value written by the latest call is meaningful.
            PointF pktP = new PointF();
            PointF pktK = new PointF();

            c2dLine ln = new c2dLine();
            c2dLine ln2 = new c2dLine();
            // Pen used for step rectangles, edges and outline lines.
            Pen drawPen = new Pen(Podglad.KolorUzytk.Stopnie);
            RectangleF bounds;
            RectangleF rect = new RectangleF();
            
            // When IsPodstopnica is false, no entries are added to podstopnicaList, either for
            // straight steps or for section steps.
            bool istreadboard = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;

            // posY carries the Y of the most recent step across all five runs, so each new step is
            // exactly one scaled stop_wys closer to pt_ins.Y than the one before, whatever run it
            // belongs to.
            float posY = 0;
            RectangleF bounds2 = new RectangleF();
            // The cosine argument reduces to pol_katPoliczka, so topSide = pol_odstep *
            // cos(angle). With pol_odstep 50 and an angle of 60 degrees it is 25; this is the
            // distance of the first edge offset from the step path.
            float topSide = pol_odstep * (float)Math.Cos((90 - (90 - pol_katPoliczka)) * (float)(Math.PI / 180));
            float botSide = pol_odstUkosnyStopKrawDolna;

            // main_list is the step path whose offsets become the panel edges. main_list4 gets one
            // point per processed step for the dimension chain along one edge. stopnieList gets
            // the opposite corner of each step for the chain along the other edge.
            List<PointF> main_list = new List<PointF>();
            List<PointF> main_list2 = new List<PointF>();
            List<PointF> main_list4 = new List<PointF>();
            List<PointF> stopnieList = new List<PointF>();

            // Step rectangles and podstopnica rectangles in drawing units. In fragment modes they
            // are later filtered and moved to the local origin.
            List<RectangleF> main_rect_list = new List<RectangleF>();
            List<RectangleF> podstopnicaList = new List<RectangleF>();

            // The returned array is also this method's return value on every path. Element 0 gives
            // the model width and height; element 1 gives pixel amounts kept free before scaling.
            SizeF[] schodyRedSCal = GetDrawingSize_RozwWewnPoliczka_ZabZab(indexZabDolIndex, ind_zabGorny);

            // ustalenie max rozmiaru pojedynczego kondygnacji po przeskalowaniu/ przeliczeniu
            float widthSCal = schodyRedSCal[0].Width;
            // The model size is later multiplied by spaceSModel to size the box. The element-1
            // values are subtracted from the available pixels before fitting.
            float heightSCal = schodyRedSCal[0].Height;
            // width
            int w_Max = (int)schodyRedSCal[1].Width; ;

            // height
            int h_Max = (int)schodyRedSCal[1].Height;

            // Scale per axis is the free pixels divided by the model size. For example,
            // (800-100)/3500 = 0.2 across and (600-100)/2800 ≈ 0.1786 down; the smaller value,
            // 0.1786, is chosen so the model fits both ways.
            float spaceSModelX = (szer_rys - w_Max) / widthSCal;
            float spaceSModelY = (wys_rys - h_Max) / heightSCal;
            float spaceSModel;

            if (spaceSModelX < spaceSModelY)
            { spaceSModel = spaceSModelX; }
            else { spaceSModel = spaceSModelY; }
            // The zoom is applied before clamping, so zooming can never push the scale outside
            // MIN_S..MAX_S.
            spaceSModel *= (float)ZoomFactor;
            spaceSModel = spaceSModel < MIN_S ? MIN_S : spaceSModel;
            spaceSModel = spaceSModel > MAX_S ? MAX_S : spaceSModel;
            // A fixed print scale replaces the fitted value after the clamp, so WspSkalowania is
            // used even if it lies outside MIN_S..MAX_S.
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
            {
                spaceSModel = WspSkalowania;
            }
            // The preview learns the fitted scale before fragment modes override it with 1.
            Podglad.WspSkaliPodgladu = spaceSModel;

            // Fragment extraction works in model units. With a scale of 1, every later division by
            // spaceSModel leaves the values unchanged.
            if (indexFragmPol != -1)
            {
                spaceSModel = 1;
            }
            
            // Centres the scaled box in the drawing area. With the numbers above, X = (800 -
            // 3500*0.1786)/2 = 87.5 and Y = (600 - 2800*0.1786)/2 = 50.
            PointF pt_ins = new System.Drawing.PointF((szer_rys - (widthSCal * spaceSModel)) / 2, (wys_rys - (heightSCal * spaceSModel)) / 2);
            Podglad.ptBlockInsertionPoint.X = pt_ins.X;
            Podglad.ptBlockInsertionPoint.Y = pt_ins.Y;
            // For a positive scale this reduces to widthSCal <= pol_gr + 5; for example, a width
            // of 45 with pol_gr 40 returns here. That exit happens before clipping, drawing,
            // minPt/maxPt or any liPol* list is touched.
            if (widthSCal * spaceSModel <= (pol_gr * spaceSModel + 5 * spaceSModel))
                return schodyRedSCal;

            // Clip to the scaled box grown by one unit on each side, so lines lying exactly on the
            // box edge stay visible.
            RectangleF clipRect = new System.Drawing.RectangleF();
            clipRect.X = pt_ins.X - 1; clipRect.Y = pt_ins.Y - 1;
            clipRect.Width = widthSCal * spaceSModel + 2;
            clipRect.Height = heightSCal * spaceSModel + 2;
            g.SetClip(clipRect);

            PointF ptPom = new System.Drawing.PointF();
            List<PointF> LipointGorna = new List<PointF>();
            
            ptPom = new System.Drawing.PointF();
            // LipointGorna[0] is the box corner opposite pt_ins. Every step X is measured from it
            // toward smaller X, and every step Y moves from its Y toward pt_ins.Y.
            ptPom.X = pt_ins.X + widthSCal * spaceSModel; ptPom.Y = pt_ins.Y + heightSCal * spaceSModel;
            LipointGorna.Insert(0, ptPom);

            float posYconst;

            posY = LipointGorna[0].Y;
            // Straight steps before the lower section, spaced one len_tread apart. With corner X
            // 1000, pol_wystep_dol 30, len_tread 250 and scale 0.2: i=0 gives X 994, and i=1 gives
            // 944.
            for (int i = 0; i < ile_stop_przed; i++)
            {
                PointF pos = new System.Drawing.PointF();
                pos.X = LipointGorna[0].X - pol_wystep_dol * spaceSModel - i * len_tread * spaceSModel;
                pos.Y = posY - stop_wys * spaceSModel;
                posY = pos.Y;
                main_list.Add(pos);
                main_list4.Add(pos);

                PointF pos2 = new System.Drawing.PointF();
                // pos2 is the far corner of the step: one tread plus pp_szer back from pos and
                // stop_szer down. rect spans pos2..pos in X and pos..pos2 in Y.
                pos2.X = pos.X - len_tread * spaceSModel - pp_szer * spaceSModel;
                pos2.Y = pos.Y + stop_szer * spaceSModel;
                main_list2.Add(pos2);
                stopnieList.Add(pos2);

                // rect and bounds2 are structs, so each Add stores a copy. Reusing the same
                // variable on the next step does not alter stored entries.
                rect.X = pos2.X; rect.Y = pos.Y;
                rect.Width = pos.X - pos2.X; rect.Height = pos2.Y - pos.Y;
                main_rect_list.Add(rect);

                if (istreadboard)
                {
                    // The podstopnica rectangle sits nosek_st plus its own width behind pos. It
                    // starts at the bottom of the step rectangle and is stop_wys - stop_szer tall,
                    // filling the rest of one rise.
                    bounds2.X = pos.X - nosek_st * spaceSModel - podstopnica_szer * spaceSModel;
                    bounds2.Y = pos2.Y;
                    bounds2.Width = podstopnica_szer * spaceSModel;
                    bounds2.Height = stop_wys * spaceSModel - stop_szer * spaceSModel;
                    podstopnicaList.Add(bounds2);
                }
            }

            PointF ptZabDolny = new System.Drawing.PointF();
            // Reference point of the lower section. It lies after all steps before it, plus the
            // section's InfoOdstepDoPunktuZbiegu, at the corner's Y. Its X is also the cut line
            // between fragments 0 and 1.
            ptZabDolny.X = LipointGorna[0].X - pol_wystep_dol * spaceSModel - ile_stop_przed * len_tread * spaceSModel - zab_danelDlSchodyGL * spaceSModel;
            ptZabDolny.Y = LipointGorna[0].Y;

            float restWcieciaS = 0;
            Punkt ptTempS = new Punkt();
            List<StopienInfo> stopListinfo = new List<StopienInfo>();
            // The list can hold consecutive entries with the same NumStopnia; only the first of
            // each such run is processed. stopReLicz still counts every entry, so the tests on 0,
            // 1 and Count - 1 refer to list positions, not to processed steps.
            stopListinfo = ((Zabieg2D)Zabiegi[indexZabDolIndex]).ObliczWspStopniFull_ZabiegDolny(((Zabieg2D)Zabiegi[indexZabDolIndex]).StopnieZabInfo, 0, 0,
                    pp_szer, TypSchodow);
            int stop_LicznikOld = -1;
            int stopReLicz = -1;
            
            foreach (StopienInfo stopInf in stopListinfo)
            {
                stopReLicz++;
                if (stop_LicznikOld != stopInf.NumStopnia)
                {
                    // ObliczDlugWciec_ZabiegDolny is called before DlugWcieciaWewn and
                    // DlugWcieciaWewn2 are read below.
                    stopInf.ObliczDlugWciec_ZabiegDolny(0, 0);
                    ptTempS = stopInf.Wspolrzedne[0];
                    // The step offset along the section is taken from whichever axis of the first
                    // point is non-zero. If Y rounds to 0.0 at one decimal, X is used: (120, 0.04)
                    // gives 120, while (0, 85) gives 85.
                    posYconst = (float)(Math.Round(ptTempS.Y, 1) == 0 ? ptTempS.X : ptTempS.Y);

                    PointF pos = new System.Drawing.PointF();
                    // Lower section steps are placed toward smaller X from ptZabDolny by that
                    // offset. They still advance posY by one rise each.
                    pos.X = ptZabDolny.X - posYconst * spaceSModel;
                    pos.Y = posY - stop_wys * spaceSModel;
                    posY = pos.Y;

                    // Width of this step's rectangle. When Wspolrzedne has 6 points the second
                    // length is added, so 180 and 40 give 220.
                    restWcieciaS = stopInf.DlugWcieciaWewn;
                    restWcieciaS = stopInf.Wspolrzedne.Count == 6 ? (restWcieciaS + stopInf.DlugWcieciaWewn2) : restWcieciaS;
                    main_list4.Add(pos);
                    // The first section step either starts main_list, when no steps come before
                    // it, or adds a joining point. With a last X of 944 and pos.X of 880, the
                    // joining point is at X 912, half a rise back toward the previous step's Y.
                    if (stopReLicz == 0)
                    {
                        if (ile_stop_przed == 0)
                        {
                            main_list.Add(pos);
                        }
                        else
                        {
                            float half = 0.5f;
                            PointF pos4 = new System.Drawing.PointF();
                            pos4.X = half * (main_list[main_list.Count - 1].X - pos.X) + pos.X;
                            pos4.Y = pos.Y + half * stop_wys * spaceSModel;
                            main_list.Add(pos4);
                        }
                    }
                    // When no steps lie between the sections, the lower section's end point enters
                    // main_list only if the lower section has more section steps than the upper.
                    // Otherwise the upper section's first point may be added at the upper-section
                    // start check; with equal counts neither point is added.
                    if (stopReLicz == stopListinfo.Count - 1 && ile_stop_za == 0 && ile_stop_zabieg > ile_stop_zabiegGorny)
                    {
                        main_list.Add(pos);
                    }

                    // The section step rectangle extends toward smaller X from pos by the width
                    // computed above. It is drawn immediately only in the full view.
                    rect.X = pos.X - restWcieciaS * spaceSModel;
                    rect.Y = pos.Y;
                    rect.Width = restWcieciaS * spaceSModel;
                    rect.Height = stop_szer * spaceSModel;
                    if (indexFragmPol == -1)
                    {
                        g.DrawRectangle(drawPen, rect.X, rect.Y, rect.Width, rect.Height);
                    }

                    main_rect_list.Add(rect);
                    // pos2 is the rectangle's corner on the stop_szer side. It continues the
                    // stopnieList chain used for the second dimension row.
                    PointF pos2 = new System.Drawing.PointF();
                    pos2.X = rect.X;
                    pos2.Y = rect.Y + stop_szer * spaceSModel;
                    stopnieList.Add(pos2);

                    if (stopReLicz == 1 && ile_stop_przed == 0)
                    {
                        main_list2.Add(pos2);
                    }
                    if (stopReLicz == stopListinfo.Count - 1 && ile_stop_za != 0)
                    {
                        PointF tempPt2 = new System.Drawing.PointF();
                        tempPt2.X = pos2.X - len_tread / 2 * spaceSModel; tempPt2.Y = pos2.Y - stop_wys / 2 * spaceSModel;
                        main_list2.Add(tempPt2);
                    }

                    // Looks for the PodstopnieInfo entry with the same step number and handles at
                    // most one match. When IsPodstopnica is false, the match is left without
                    // adding a rectangle.
                    foreach (StopienInfo stopInf2 in ((Zabieg2D)Zabiegi[indexZabDolIndex]).PodstopnieInfo)
                    {
                        if (stopInf2.NumStopnia == stopInf.NumStopnia)
                        {
                            List<Punkt> ptList = stopInf2.Wspolrzedne;
                            if (!istreadboard)
                            {
                                break;
                            }

                            // Wspolrzedne[1] and [0] give the two ends. The axis is chosen by the
                            // same rounding test as for steps, this time on ptPocz.Y.
                            Punkt ptPocz = ptList[1];
                            Punkt ptKonc = ptList[0];
                            PointF posP = new System.Drawing.PointF();
                            PointF posK = new System.Drawing.PointF();
                            if (Math.Round(ptPocz.Y, 1) != 0)
                            {
                                posP.X = ptZabDolny.X - (float)ptPocz.Y * spaceSModel;
                                posK.X = ptZabDolny.X - (float)ptKonc.Y * spaceSModel;
                            }
                            else
                            {
                                posP.X = ptZabDolny.X - (float)ptPocz.X * spaceSModel;
                                posK.X = ptZabDolny.X - (float)ptKonc.X * spaceSModel;
                            }

                            // The reused rect still holds this step's rectangle, so adding
                            // stop_szer to Y places the new rectangle just below it. Width is the
                            // absolute distance between the ends, measured from posP.
                            rect.X = posP.X;
                            rect.Y += stop_szer * spaceSModel;
                            rect.Width = Math.Abs(posK.X - posP.X);
                            rect.Height = stop_wys * spaceSModel - stop_szer * spaceSModel;
                            if (indexFragmPol == -1)
                            {
                                g.DrawRectangle(drawPen, rect.X, rect.Y, rect.Width, rect.Height);
                            }

                            podstopnicaList.Add(rect);
                            break;
                        }
                    }
                    // Remember the number so further entries with the same NumStopnia are skipped.
                    stop_LicznikOld = stopInf.NumStopnia;
                }
            }

            // Straight steps between the sections start InfoOdstepDoPunktuZbiegu of the lower
            // section beyond ptZabDolny. They then repeat the straight-step layout used before the
            // lower section.
            for (int i = 0; i < ile_stop_za; i++)
            {
                PointF pos = new System.Drawing.PointF();
                pos.X = ptZabDolny.X - zab_danelDlSchodyGL * spaceSModel - i * len_tread * spaceSModel;
                pos.Y = posY - stop_wys * spaceSModel;
                posY = pos.Y;
                main_list.Add(pos);
                main_list4.Add(pos);

                PointF pos2 = new System.Drawing.PointF();
                pos2.X = pos.X - len_tread * spaceSModel - pp_szer * spaceSModel;
                pos2.Y = pos.Y + stop_szer * spaceSModel;
                main_list2.Add(pos2);
                stopnieList.Add(pos2);

                rect.X = pos2.X; rect.Y = pos.Y;
                rect.Width = pos.X - pos2.X; rect.Height = pos2.Y - pos.Y;
                main_rect_list.Add(rect);

                if (istreadboard)
                {
                    bounds2.X = pos.X - nosek_st * spaceSModel - podstopnica_szer * spaceSModel;
                    bounds2.Y = pos2.Y;
                    bounds2.Width = podstopnica_szer * spaceSModel;
                    bounds2.Height = stop_wys * spaceSModel - stop_szer * spaceSModel;
                    podstopnicaList.Add(bounds2);
                }
            }

            PointF ptZabGorny = new System.Drawing.PointF();
            // Reference point of the upper section. For example, ptZabDolny.X 900, a lower
            // distance scaled to 12, two between-steps of 250 at scale 0.2 (100) and an upper
            // distance scaled to 10 give 900-12-100-10 = 778.
            ptZabGorny.X = ptZabDolny.X - zab_danelDlSchodyGL * spaceSModel - ile_stop_za * len_tread * spaceSModel - zab_danelDlSchodyDL * spaceSModel;
            ptZabGorny.Y = LipointGorna[0].Y;

            float restWcieciaG = 0;
            Punkt ptTempG = new Punkt();
            List<StopienInfo> stopListinfoG = new List<StopienInfo>();
            // Same pairing as for the lower section. stopReLicz2 counts every entry, and
            // stop_LicznikOldG skips repeats of a step number.
            stopListinfoG = ((Zabieg2D)Zabiegi[ind_zabGorny]).ObliczWspStopniFull_ZabiegGorny(((Zabieg2D)Zabiegi[ind_zabGorny]).StopnieZabInfo, 0, 0,
                    pp_szer, TypSchodow);
            int stop_LicznikOldG = -1;
            int stopReLicz2 = -1;
           
            foreach (StopienInfo stopInf in stopListinfoG)
            {
                stopReLicz2++;
                if (stop_LicznikOldG != stopInf.NumStopnia)
                {
                    stopInf.ObliczDlugWciec_ZabiegGorny(0, 0);
                    ptTempG = stopInf.Wspolrzedne[0];
                    PointF pos3 = new System.Drawing.PointF();
                    // Unlike the lower section, a non-zero Y is added to ptZabGorny.X (toward
                    // larger X). An X-only coordinate is still subtracted.
                    if (Math.Round(ptTempG.Y, 1) != 0)
                    {
                        pos3.X = ptZabGorny.X + (float)ptTempG.Y * spaceSModel;
                    }
                    else
                    {
                        pos3.X = ptZabGorny.X - (float)ptTempG.X * spaceSModel;
                    }
                    pos3.Y = posY - stop_wys * spaceSModel;
                    posY = pos3.Y;

                    restWcieciaG = stopInf.DlugWcieciaWewn;
                    restWcieciaG = stopInf.Wspolrzedne.Count == 6 ? (restWcieciaG + stopInf.DlugWcieciaWewn2) : restWcieciaG;
                    main_list4.Add(pos3);
                    // At the start of the upper section: with no steps between, its point joins
                    // main_list only when the upper section has more section steps. Otherwise a
                    // joining point halfway in X to the last main_list point is added, half a rise
                    // back.
                    if (stopReLicz2 == 0)
                    {
                        if (ile_stop_za == 0)
                        {
                            if (ile_stop_zabiegGorny > ile_stop_zabieg)
                            {
                                main_list.Add(pos3);
                            }
                        }
                        else
                        {
                            float half = 0.5f;
                            PointF pos4 = new System.Drawing.PointF();
                            pos4.X = half * (main_list[main_list.Count - 1].X - pos3.X) + pos3.X;
                            pos4.Y = pos3.Y + half * stop_wys * spaceSModel;
                            main_list.Add(pos4);
                        }
                    }
                    // Upper section rectangles are built like the lower ones but only collected.
                    // Neither these nor the matching podstopnica rectangles are drawn in the full
                    // view.
                    rect.X = pos3.X - restWcieciaG * spaceSModel;
                    rect.Y = pos3.Y;
                    rect.Width = restWcieciaG * spaceSModel;
                    rect.Height = stop_szer * spaceSModel;
                     
                    main_rect_list.Add(rect);
                    PointF pos2 = new System.Drawing.PointF();
                    pos2.X = rect.X;
                    pos2.Y = rect.Y + stop_szer * spaceSModel;
                    stopnieList.Add(pos2);
                    if (stopReLicz2 == stopListinfoG.Count - 1)
                    {
                        PointF tempPt2 = new System.Drawing.PointF();
                        tempPt2.X = pos2.X - len_tread / 2 * spaceSModel; tempPt2.Y = pos2.Y - stop_wys / 2 * spaceSModel;
                        main_list2.Add(tempPt2);
                    }
                    foreach (StopienInfo stopInf2 in ((Zabieg2D)Zabiegi[ind_zabGorny]).PodstopnieInfo)
                    {
                        if (stopInf2.NumStopnia == stopInf.NumStopnia)
                        {
                            List<Punkt> ptList = stopInf2.Wspolrzedne;
                            if (!istreadboard)
                            {
                                break;
                            }

                            Punkt ptPocz = ptList[1];
                            Punkt ptKonc = ptList[0];
                            PointF posP = new System.Drawing.PointF();
                            PointF posK = new System.Drawing.PointF();
                            // Same axis rule as for the upper section steps: a non-zero Y is added
                            // to ptZabGorny.X, and an X is subtracted.
                            if (Math.Round(ptPocz.Y, 1) != 0)
                            {
                                posP.X = ptZabGorny.X + (float)ptPocz.Y * spaceSModel;
                                posK.X = ptZabGorny.X + (float)ptKonc.Y * spaceSModel;
                            }
                            else
                            {
                                posP.X = ptZabGorny.X - (float)ptPocz.X * spaceSModel;
                                posK.X = ptZabGorny.X - (float)ptKonc.X * spaceSModel;
                            }

                            rect.X = posP.X;
                            rect.Y += stop_szer * spaceSModel;
                            rect.Width = (float)Math.Abs(posK.X - posP.X);
                            rect.Height = stop_wys * spaceSModel - stop_szer * spaceSModel;

                            podstopnicaList.Add(rect);
                            break;
                        }
                    }
                    stop_LicznikOldG = stopInf.NumStopnia;
                }
            }

            // Straight steps after the upper section start the upper InfoOdstepDoPunktuZbiegu
            // beyond ptZabGorny.
            for (int i = 0; i < ile_stop_zaGorny; i++)
            {
                PointF pos = new System.Drawing.PointF();
                pos.X = ptZabGorny.X - zab_danelDlSchodyDL * spaceSModel - i * len_tread * spaceSModel;
                pos.Y = posY - stop_wys * spaceSModel;
                posY = pos.Y;
                main_list.Add(pos);
                main_list4.Add(pos);

                PointF pos2 = new System.Drawing.PointF();
                pos2.X = pos.X - len_tread * spaceSModel - pp_szer * spaceSModel;
                pos2.Y = pos.Y + stop_szer * spaceSModel;
                main_list2.Add(pos2);
                stopnieList.Add(pos2);

                rect.X = pos2.X; rect.Y = pos.Y;
                rect.Width = pos.X - pos2.X; rect.Height = pos2.Y - pos.Y;
                main_rect_list.Add(rect);

                if (istreadboard)
                {
                    bounds2.X = pos.X - nosek_st * spaceSModel - podstopnica_szer * spaceSModel;
                    bounds2.Y = pos2.Y;
                    bounds2.Width = podstopnica_szer * spaceSModel;
                    bounds2.Height = stop_wys * spaceSModel - stop_szer * spaceSModel;
                    podstopnicaList.Add(bounds2);
                }
            }
            
            // The first dimension chain is the processed step points followed by pt_ins, so its
            // last segment reaches the box corner.
            List<PointF> all_main_list4 = new List<PointF>();   foreach (PointF pt in main_list4) { all_main_list4.Add(pt); }
            all_main_list4.Add(pt_ins);
            // The second dimension chain is built from stopnieList. When its last point lies left
            // of pt_ins (rounded to one decimal), that point is replaced by one at pt_ins.X with
            // the previous point's Y. For example, X 80.3 against 87.5 becomes (87.5, previous Y).
            // At least two points are needed here.
            List<PointF> sort_main_list4 = new List<PointF>(); foreach (PointF pt in stopnieList) { sort_main_list4.Add(pt); }
            if (Math.Round(sort_main_list4[sort_main_list4.Count - 1].X, 1) < Math.Round(pt_ins.X, 1))
            {
                PointF ptIns = new System.Drawing.PointF(); ptIns.X = pt_ins.X; ptIns.Y = sort_main_list4[sort_main_list4.Count - 2].Y;
                sort_main_list4.RemoveAt(sort_main_list4.Count - 1);
                sort_main_list4.Add(ptIns);
            }

            // minPt and maxPt receive the two box corners.
            minPt = pt_ins;
            maxPt = LipointGorna[0];
            List<PointF> tmpBrokenLinePts = new List<PointF>();
            List<PointF> tmpBrokenLinePts1 = new List<PointF>();

            // The condition always holds, so the edge construction below runs in every mode.
            float flo = 1;
            if (flo == 1)
            {
                float sinAlfaR = topSide;
                List<RaldeRio.Cad2d.c2dLine> liPocz = new List<RaldeRio.Cad2d.c2dLine>();
                List<RaldeRio.Cad2d.c2dLine> liKon = new List<RaldeRio.Cad2d.c2dLine>();
                c2dLine tmpPocz = new RaldeRio.Cad2d.c2dLine();
                c2dLine tmpKon = new RaldeRio.Cad2d.c2dLine();
                // Reference line through the corner, parallel to X. It is used only to decide
                // which of two parallel offsets to keep.
                c2dLine pionProsta = new c2dLine(LipointGorna[0], new System.Drawing.PointF(LipointGorna[0].X + 10, LipointGorna[0].Y));
                // Each main_list segment is offset by topSide on both sides. Both offsets are
                // intersected with the reference line, and comparing the X values written into
                // pktP and pktK picks the one that goes into liPocz. liPocz becomes the top edge.
                for (int i = 1; i < main_list.Count; i++)
                {
                    ln = new RaldeRio.Cad2d.c2dLine(main_list[i], main_list[i - 1]);
                    ln.CreateParallelLines(sinAlfaR * spaceSModel, ref tmpPocz, ref tmpKon);
                    tmpPocz.IntersectInvinit(pionProsta, ref pktP, ref pktK);
                    tmpKon.IntersectInvinit(pionProsta, ref pktK, ref pktP);

                    if (pktP.X >= pktK.X)
                        liPocz.Add(tmpPocz);
                    else
                        liPocz.Add(tmpKon);
                }
                // Each liPocz line is offset again by pol_wys and kept with the opposite
                // comparison. liKon therefore holds the bottom edge, one panel height further
                // away.
                for (int i = 0; i < liPocz.Count; i++)
                {
                    liPocz[i].CreateParallelLines(pol_wys * spaceSModel, ref tmpPocz, ref tmpKon);
                    tmpPocz.IntersectInvinit(pionProsta, ref pktP, ref pktK);
                    tmpKon.IntersectInvinit(pionProsta, ref pktK, ref pktP);

                    if (pktP.X <= pktK.X)
                        liKon.Add(tmpPocz);
                    else
                        liKon.Add(tmpKon);
                }

                // When OstStopienNaWysKond is set, one extra fixed bottom-edge line is appended
                // near pt_ins.
                if (((Bieg2D)Biegi[0]).OstStopienNaWysKond)
                {
                    PointF start_0 = new System.Drawing.PointF(pt_ins.X, pt_ins.Y + (float)0.66 * pol_wys * spaceSModel);
                    PointF end_0 = new System.Drawing.PointF(pt_ins.X + pol_wys * spaceSModel, pt_ins.Y + pol_wys * spaceSModel);
                    tmpKon = new RaldeRio.Cad2d.c2dLine(start_0, end_0);
                    liKon.Add(tmpKon);
                }
                // Closing lines at pt_ins go on the end of both chains: parallel to X for the top
                // edge and parallel to Y for the bottom edge. The last intersection of each chain
                // then lands on the box edge.
                tmpPocz = new RaldeRio.Cad2d.c2dLine(pt_ins, new System.Drawing.PointF(pt_ins.X + 10, pt_ins.Y));
                liPocz.Add(tmpPocz);
                tmpKon = new RaldeRio.Cad2d.c2dLine(pt_ins, new System.Drawing.PointF(pt_ins.X, pt_ins.Y + 10));

                liKon.Add(tmpKon);

                // Matching closing lines through the corner go at the start: parallel to Y for the
                // top edge and parallel to X for the bottom edge. The first intersection of each
                // chain is then on the box edge.
                tmpPocz = new RaldeRio.Cad2d.c2dLine(LipointGorna[0], new System.Drawing.PointF(LipointGorna[0].X, LipointGorna[0].Y + 10));
                liPocz.Insert(0, tmpPocz);
                tmpKon = new RaldeRio.Cad2d.c2dLine(LipointGorna[0], new System.Drawing.PointF(LipointGorna[0].X + 10, LipointGorna[0].Y));
                liKon.Insert(0, tmpKon);

                // Neighbouring lines are intersected only when they differ in direction by more
                // than 2 degrees. Slopes 0.5 and 0.52 (26.57 and 27.47 degrees) differ by 0.9, so
                // no point is added and the two lines merge into one run.
                float tresholdAngle = 2f;
                float angle1 = 0, angle2 = 0, waga = 0;
                for (int i = 1; i < liPocz.Count; i++)
                {
                    if (liPocz[i].IntersectInvinit(liPocz[i - 1], ref pktP, ref pktK) != 0)
                    {
                        // A line with no X extent gives a float division by zero, which yields
                        // infinity. Atan then returns 90 degrees, so a vertical closing line
                        // against a horizontal one differs by 90 and always produces a point.
                        angle1 = (float)(180 / Math.PI) * (float)Math.Atan((liPocz[i].EndPt.Y - liPocz[i].StartPt.Y) / (liPocz[i].EndPt.X - liPocz[i].StartPt.X));
                        angle2 = (float)(180 / Math.PI) * (float)Math.Atan((liPocz[i - 1].EndPt.Y - liPocz[i - 1].StartPt.Y) / (liPocz[i - 1].EndPt.X - liPocz[i - 1].StartPt.X));
                        waga = angle1 > angle2 ? angle1 - angle2 : angle2 - angle1;

                        if (waga > tresholdAngle)
                            tmpBrokenLinePts.Add(pktP);
                    }
                }
                // The same breakpoint extraction is applied to the bottom edge. A point is
                // recorded only when IntersectInvinit returns non-zero.
                for (int i = 1; i < liKon.Count; i++)
                {
                    if (liKon[i].IntersectInvinit(liKon[i - 1], ref pktP, ref pktK) != 0)
                    {
                        angle1 = (float)(180 / Math.PI) * (float)Math.Atan((liKon[i].EndPt.Y - liKon[i].StartPt.Y) / (liKon[i].EndPt.X - liKon[i].StartPt.X));
                        angle2 = (float)(180 / Math.PI) * (float)Math.Atan((liKon[i - 1].EndPt.Y - liKon[i - 1].StartPt.Y) / (liKon[i - 1].EndPt.X - liKon[i - 1].StartPt.X));
                        waga = angle1 > angle2 ? angle1 - angle2 : angle2 - angle1;

                        if (waga > tresholdAngle)
                            tmpBrokenLinePts1.Add(pktP);
                    }
                }
            }
            // Keeps the bottom edge from ending beyond pt_ins.Y and from starting beyond the
            // corner X. Both checks index the list directly, so the list must not be empty.
            if (tmpBrokenLinePts1[tmpBrokenLinePts1.Count - 1].Y < pt_ins.Y)
            {
                ptPom = new System.Drawing.PointF();
                ptPom.X = tmpBrokenLinePts1[tmpBrokenLinePts1.Count - 1].X;
                ptPom.Y = pt_ins.Y;
                tmpBrokenLinePts1[tmpBrokenLinePts1.Count - 1] = ptPom;
            }
            if (tmpBrokenLinePts1[0].X > LipointGorna[0].X)
            {
                ptPom = new System.Drawing.PointF();
                ptPom.X = LipointGorna[0].X;
                ptPom.Y = tmpBrokenLinePts1[0].Y;
                tmpBrokenLinePts1[0] = ptPom;
            }
            // Both edge polylines pass through RepairPtsList before they are cut or drawn.
            RepairPtsList(tmpBrokenLinePts);
            RepairPtsList(tmpBrokenLinePts1);
            
            if (indexFragmPol != -1)
            {
                // For fragments 0 to 5, each edge gets extra points where it crosses the cut lines
                // at ptZabDolny.X and ptZabGorny.X. The edges run toward smaller X, so the first
                // point with smaller X marks the crossing segment, and the intersection is
                // inserted there.
                if (indexFragmPol < 6)
                {
                    int locOfRetOnDlk_Left = -1;
                    for (int i = 1; i < tmpBrokenLinePts.Count; i++)
                    {
                        if (tmpBrokenLinePts[i].X < ptZabDolny.X)
                        {
                            ln = new c2dLine(tmpBrokenLinePts[i], tmpBrokenLinePts[i - 1]);
                            ln2 = new c2dLine(ptZabDolny, new System.Drawing.PointF(ptZabDolny.X, ptZabDolny.Y + 10));
                            ln.IntersectInvinit(ln2, ref pktP, ref pktK);
                            locOfRetOnDlk_Left = i;
                            break;
                        }
                    }
                    // An intersection is inserted only if a crossing segment was found.
                    if (locOfRetOnDlk_Left != -1)
                        tmpBrokenLinePts.Insert(locOfRetOnDlk_Left, pktP);

                    // The ptZabGorny search restarts from the beginning. The point just inserted
                    // at ptZabDolny.X has a larger X, so it does not stop this search.
                    locOfRetOnDlk_Left = -1;
                    for (int i = 1; i < tmpBrokenLinePts.Count; i++)
                    {
                        if (tmpBrokenLinePts[i].X < ptZabGorny.X)
                        {
                            ln = new c2dLine(tmpBrokenLinePts[i], tmpBrokenLinePts[i - 1]);
                            ln2 = new c2dLine(ptZabGorny, new System.Drawing.PointF(ptZabGorny.X, ptZabGorny.Y + 10));
                            ln.IntersectInvinit(ln2, ref pktP, ref pktK);
                            locOfRetOnDlk_Left = i;
                            break;
                        }
                    }
                    if (locOfRetOnDlk_Left != -1)
                        tmpBrokenLinePts.Insert(locOfRetOnDlk_Left, pktP);

                    // Bottom edge cut points are capped so their Y does not exceed the corner Y.
                    locOfRetOnDlk_Left = -1;
                    for (int i = 1; i < tmpBrokenLinePts1.Count; i++)
                    {
                        if (tmpBrokenLinePts1[i].X < ptZabDolny.X)
                        {
                            ln = new c2dLine(tmpBrokenLinePts1[i], tmpBrokenLinePts1[i - 1]);
                            ln2 = new c2dLine(ptZabDolny, new System.Drawing.PointF(ptZabDolny.X, ptZabDolny.Y + 10));
                            ln.IntersectInvinit(ln2, ref pktP, ref pktK);
                            locOfRetOnDlk_Left = i;
                            break;
                        }
                    }
                    pktP.Y = (pktP.Y > LipointGorna[0].Y) ? (pktP.Y = LipointGorna[0].Y) : pktP.Y;
                    if (locOfRetOnDlk_Left != -1)
                        tmpBrokenLinePts1.Insert(locOfRetOnDlk_Left, pktP);

                    locOfRetOnDlk_Left = -1;
                    for (int i = 1; i < tmpBrokenLinePts1.Count; i++)
                    {
                        if (tmpBrokenLinePts1[i].X < ptZabGorny.X)
                        {
                            ln = new c2dLine(tmpBrokenLinePts1[i], tmpBrokenLinePts1[i - 1]);
                            ln2 = new c2dLine(ptZabGorny, new System.Drawing.PointF(ptZabGorny.X, ptZabGorny.Y + 10));
                            ln.IntersectInvinit(ln2, ref pktP, ref pktK);
                            locOfRetOnDlk_Left = i;
                            break;
                        }
                    }
                    pktP.Y = (pktP.Y > LipointGorna[0].Y) ? (pktP.Y = LipointGorna[0].Y) : pktP.Y;
                    if (locOfRetOnDlk_Left != -1)
                        tmpBrokenLinePts1.Insert(locOfRetOnDlk_Left, pktP);
                }

                // The lists are filled only for 0, 1, 2 and 6. Case 6 copies the whole panel along
                // with the cut points and both dimension chains.
                switch (indexFragmPol)
                {
                    case 6:
                        liPolKrawGorna.Clear();
                        foreach (System.Drawing.PointF pt in tmpBrokenLinePts)
                            liPolKrawGorna.Add(pt);
                        liPolKrawDolna.Clear();
                        foreach (System.Drawing.PointF pt in tmpBrokenLinePts1)
                            liPolKrawDolna.Add(pt);

                        liPolStopnie.Clear();
                        foreach (RectangleF r in main_rect_list)
                            liPolStopnie.Add(r);
                        liPolPodstopnie.Clear();
                        foreach (RectangleF r in podstopnicaList)
                            liPolPodstopnie.Add(r);
                        liPol_KrawPionowa.Clear();
                        liPol_KrawPionowa.Add(ptZabDolny);
                        liPol_KrawPionowa.Add(ptZabGorny);
                        liPol_DimPtsGorne.Clear();
                        foreach (PointF pt in all_main_list4)
                            liPol_DimPtsGorne.Add(pt);
                        liPol_DimPtsDolne.Clear();
                        foreach (PointF pt in sort_main_list4)
                            liPol_DimPtsDolne.Add(pt);

                        break;

                    // Fragment 0 keeps the part from the corner to ptZabDolny (X >= cut).
                    case 0:
                        liPolKrawGorna.Clear();
                        foreach (System.Drawing.PointF pt in tmpBrokenLinePts)
                            if (pt.X >= ptZabDolny.X)
                                liPolKrawGorna.Add(pt);

                        // Widens the cut end by pol_gr. Any later point lying within pol_gr to the
                        // right of the cut point is slid along its segment to X = cut + pol_gr,
                        // and then the cut point itself moves right by pol_gr. With the cut at 500
                        // and pol_gr 40, a point at 520 moves to X 540.
                        for (int i = 0; i < liPolKrawGorna.Count; i++)
                        {
                            PointF holdPt = liPolKrawGorna[i];
                            if (holdPt.X > liPolKrawGorna[liPolKrawGorna.Count - 1].X)
                            {
                                if (holdPt.X < liPolKrawGorna[liPolKrawGorna.Count - 1].X + pol_gr)
                                {
                                    if (i != 0)
                                    {
                                        PointF ptCount = new System.Drawing.PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X +
                                            pol_gr, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                                        PointF ptCountMoveUp = new System.Drawing.PointF(ptCount.X, ptCount.Y + 10);
                                        ln = new c2dLine(ptCount, ptCountMoveUp);
                                        ptCount = new System.Drawing.PointF(holdPt.X, holdPt.Y);
                                        ptCountMoveUp = new System.Drawing.PointF(liPolKrawGorna[i - 1].X, liPolKrawGorna[i - 1].Y);
                                        ln2 = new c2dLine(ptCount, ptCountMoveUp);
                                        ln.IntersectInvinit(ln2, ref pktP, ref pktK);
                                        liPolKrawGorna[i] = pktP;
                                    }
                                }
                            }
                        }
                        PointF sweepPt = liPolKrawGorna[liPolKrawGorna.Count - 1];
                        sweepPt.X += pol_gr;
                        liPolKrawGorna[liPolKrawGorna.Count - 1] = sweepPt;
                        // DOL
                        liPolKrawDolna.Clear();
                        // The same pol_gr widening is applied to the bottom edge of fragment 0.
                        foreach (System.Drawing.PointF pt in tmpBrokenLinePts1)
                            if (pt.X >= ptZabDolny.X)
                                liPolKrawDolna.Add(pt);

                        for (int i = 0; i < liPolKrawDolna.Count; i++)
                        {
                            PointF holdPt = liPolKrawDolna[i];
                            if (holdPt.X > liPolKrawDolna[liPolKrawDolna.Count - 1].X)
                            {
                                if (holdPt.X < liPolKrawDolna[liPolKrawDolna.Count - 1].X + pol_gr)
                                {
                                    if (i != 0)
                                    {
                                        PointF ptCount = new System.Drawing.PointF(liPolKrawDolna[liPolKrawDolna.Count - 1].X +
                                            pol_gr, liPolKrawDolna[liPolKrawDolna.Count - 1].Y);
                                        PointF ptCountMoveUp = new System.Drawing.PointF(ptCount.X, ptCount.Y + 10);
                                        ln = new c2dLine(ptCount, ptCountMoveUp);
                                        ptCount = new System.Drawing.PointF(holdPt.X, holdPt.Y);
                                        ptCountMoveUp = new System.Drawing.PointF(liPolKrawDolna[i - 1].X, liPolKrawDolna[i - 1].Y);
                                        ln2 = new c2dLine(ptCount, ptCountMoveUp);
                                        ln.IntersectInvinit(ln2, ref pktP, ref pktK);
                                        liPolKrawDolna[i] = pktP;
                                    }
                                }
                            }
                        }
                        sweepPt = liPolKrawDolna[liPolKrawDolna.Count - 1];
                        sweepPt.X += pol_gr;
                        liPolKrawDolna[liPolKrawDolna.Count - 1] = sweepPt;

                        // Rectangles are kept if they start at or after the cut or reach past it,
                        // so steps straddling the cut belong to fragment 0.
                        liPolStopnie.Clear();
                        foreach (RectangleF r in main_rect_list)
                            if (r.X >= ptZabDolny.X || r.X + r.Width > ptZabDolny.X)
                                liPolStopnie.Add(r);
                        liPolPodstopnie.Clear();
                        foreach (RectangleF r in podstopnicaList)
                            if (r.X >= ptZabDolny.X || r.X + r.Width > ptZabDolny.X)
                                liPolPodstopnie.Add(r);

                        break;
                    // Fragment 1 keeps the part between the two cut lines, both inclusive, and
                    // widens its ptZabDolny end like fragment 0.
                    case 1:
                        liPolKrawGorna.Clear();
                        foreach (System.Drawing.PointF pt in tmpBrokenLinePts)
                            if (pt.X >= ptZabGorny.X && pt.X <= ptZabDolny.X)
                                liPolKrawGorna.Add(pt);
                        for (int i = 0; i < liPolKrawGorna.Count; i++)
                        {
                            PointF holdPt = liPolKrawGorna[i];
                            if (holdPt.X > liPolKrawGorna[liPolKrawGorna.Count - 1].X)
                            {
                                if (holdPt.X < liPolKrawGorna[liPolKrawGorna.Count - 1].X + pol_gr)
                                {
                                    if (i != 0)
                                    {
                                        PointF ptCount = new System.Drawing.PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X +
                                            pol_gr, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                                        PointF ptCountMoveUp = new System.Drawing.PointF(ptCount.X, ptCount.Y + 10);
                                        ln = new c2dLine(ptCount, ptCountMoveUp);
                                        ptCount = new System.Drawing.PointF(holdPt.X, holdPt.Y);
                                        ptCountMoveUp = new System.Drawing.PointF(liPolKrawGorna[i - 1].X, liPolKrawGorna[i - 1].Y);
                                        ln2 = new c2dLine(ptCount, ptCountMoveUp);
                                        ln.IntersectInvinit(ln2, ref pktP, ref pktK);
                                        liPolKrawGorna[i] = pktP;
                                    }
                                }
                            }
                        }
                        sweepPt = liPolKrawGorna[liPolKrawGorna.Count - 1];
                        sweepPt.X += pol_gr;
                        liPolKrawGorna[liPolKrawGorna.Count - 1] = sweepPt;

                        liPolKrawDolna.Clear();
                        foreach (System.Drawing.PointF pt in tmpBrokenLinePts1)
                            if (pt.X >= ptZabGorny.X && pt.X <= ptZabDolny.X)
                                liPolKrawDolna.Add(pt);

                        for (int i = 0; i < liPolKrawDolna.Count; i++)
                        {
                            PointF holdPt = liPolKrawDolna[i];
                            if (holdPt.X > liPolKrawDolna[liPolKrawDolna.Count - 1].X)
                            {
                                if (holdPt.X < liPolKrawDolna[liPolKrawDolna.Count - 1].X + pol_gr)
                                {
                                    if (i != 0)
                                    {
                                        PointF ptCount = new System.Drawing.PointF(liPolKrawDolna[liPolKrawDolna.Count - 1].X +
                                            pol_gr, liPolKrawDolna[liPolKrawDolna.Count - 1].Y);
                                        PointF ptCountMoveUp = new System.Drawing.PointF(ptCount.X, ptCount.Y + 10);
                                        ln = new c2dLine(ptCount, ptCountMoveUp);
                                        ptCount = new System.Drawing.PointF(holdPt.X, holdPt.Y);
                                        ptCountMoveUp = new System.Drawing.PointF(liPolKrawDolna[i - 1].X, liPolKrawDolna[i - 1].Y);
                                        ln2 = new c2dLine(ptCount, ptCountMoveUp);
                                        ln.IntersectInvinit(ln2, ref pktP, ref pktK);
                                        liPolKrawDolna[i] = pktP;
                                    }
                                }
                            }
                        }
                        sweepPt = liPolKrawDolna[liPolKrawDolna.Count - 1];
                        sweepPt.X += pol_gr;
                        liPolKrawDolna[liPolKrawDolna.Count - 1] = sweepPt;
                        // The first point of the bottom edge gets a partner pol_gr toward smaller
                        // X. It is inserted after the first point when the first two points differ
                        // in Y. It goes after the second point when they share Y but lie closer
                        // than pol_gr in X. Both tests need at least two points.
                        if (liPolKrawDolna[1].Y != liPolKrawDolna[0].Y)
                        {
                            PointF tempPt = new System.Drawing.PointF();
                            tempPt.X = liPolKrawDolna[0].X - pol_gr; tempPt.Y = liPolKrawDolna[0].Y;
                            liPolKrawDolna.Insert(1, tempPt);
                        }
                        else
                        {
                            if (Math.Abs(liPolKrawDolna[0].X - liPolKrawDolna[1].X) < pol_gr)
                            {
                                PointF tempPt = new System.Drawing.PointF();
                                tempPt.X = liPolKrawDolna[0].X - pol_gr; tempPt.Y = liPolKrawDolna[0].Y;
                                liPolKrawDolna.Insert(2, tempPt);
                            }
                        }

                        // Rectangles are kept if they start inside the span or end inside it.
                        liPolStopnie.Clear();
                        foreach (RectangleF r in main_rect_list)
                            if ((r.X >= ptZabGorny.X && r.X < ptZabDolny.X) || (r.X + r.Width > ptZabGorny.X && (r.X + r.Width <= ptZabDolny.X)))
                                liPolStopnie.Add(r);
                        liPolPodstopnie.Clear();
                        foreach (RectangleF r in podstopnicaList)
                            if ((r.X >= ptZabGorny.X && r.X < ptZabDolny.X) || (r.X + r.Width > ptZabGorny.X && (r.X + r.Width <= ptZabDolny.X)))
                                liPolPodstopnie.Add(r);
                        break;
                    // Fragment 2 keeps everything at or beyond ptZabGorny toward pt_ins. Its
                    // bottom edge gets a point pol_gr toward smaller X of its first point, at
                    // index 1.
                    case 2:
                        liPolKrawGorna.Clear();
                        foreach (System.Drawing.PointF pt in tmpBrokenLinePts)
                            if (pt.X <= ptZabGorny.X)
                                liPolKrawGorna.Add(pt);
                        liPolKrawDolna.Clear();
                        foreach (System.Drawing.PointF pt in tmpBrokenLinePts1)
                            if (pt.X <= ptZabGorny.X)
                                liPolKrawDolna.Add(pt);

                        PointF tempPoint = new System.Drawing.PointF(liPolKrawDolna[0].X - pol_gr, liPolKrawDolna[0].Y);
                        liPolKrawDolna.Insert(1, tempPoint);

                        liPolStopnie.Clear();
                        foreach (RectangleF r in main_rect_list)
                            if (r.X < ptZabGorny.X || r.X + r.Width <= ptZabGorny.X)
                                liPolStopnie.Add(r);
                        liPolPodstopnie.Clear();
                        foreach (RectangleF r in podstopnicaList)
                            if (r.X < ptZabGorny.X || r.X + r.Width <= ptZabGorny.X)
                                liPolPodstopnie.Add(r);
                        break;
                }

                #region 15.02.22
                // Removes consecutive exact duplicates, such as points produced twice by the
                // widening. Indices are removed from the highest down so earlier ones stay valid:
                // [A, A, A, B] gives indices 1 and 2, and [A, B] remains.
                List<int> indexForRemoveList = new List<int>();
                for (int i = 1; i < liPolKrawGorna.Count; i++)
                {
                    if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
                    {
                        indexForRemoveList.Add(i);
                    }
                }
                for (int i = indexForRemoveList.Count - 1; i >= 0; i--)
                {
                    liPolKrawGorna.RemoveAt(indexForRemoveList[i]);
                }

                indexForRemoveList = new List<int>();
                for (int i = 1; i < liPolKrawDolna.Count; i++)
                {
                    if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                    {
                        indexForRemoveList.Add(i);
                    }
                }
                for (int i = indexForRemoveList.Count - 1; i >= 0; i--)
                {
                    liPolKrawDolna.RemoveAt(indexForRemoveList[i]);
                }
                #endregion

                // ŚCIĄGNĘCIE DO 0,0
                PointF move2zeroPt = PointF.Empty;
                RectangleF move2zeroRect = RectangleF.Empty;
                // Fragments 2 and 6 use pt_ins as origin. Fragments 0 and 1 use the last top-edge
                // point, which for them is the widened cut point. The division by spaceSModel is
                // by 1 here.
                if (indexFragmPol == 2 || indexFragmPol == 6)
                {
                    move2zeroPt = new System.Drawing.PointF(pt_ins.X, pt_ins.Y);
                }
                else
                {
                    move2zeroPt = new System.Drawing.PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X,
                        liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                }

                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    pktP = new System.Drawing.PointF();
                    pktP.X = (float)(liPolKrawGorna[i].X - move2zeroPt.X);
                    pktP.X /= spaceSModel;
                    pktP.Y = (float)(liPolKrawGorna[i].Y - move2zeroPt.Y);
                    pktP.Y /= spaceSModel;
                    liPolKrawGorna[i] = pktP;
                }
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    pktP = new System.Drawing.PointF();
                    pktP.X = (float)(liPolKrawDolna[i].X - move2zeroPt.X);
                    pktP.X /= spaceSModel;
                    pktP.Y = (float)(liPolKrawDolna[i].Y - move2zeroPt.Y);
                    pktP.Y /= spaceSModel;
                    liPolKrawDolna[i] = pktP;
                }
                for (int i = 0; i < liPolStopnie.Count; i++)
                {
                    move2zeroRect = new RectangleF();
                    move2zeroRect.X = (float)(liPolStopnie[i].X - move2zeroPt.X);
                    move2zeroRect.X /= spaceSModel;
                    move2zeroRect.Y = (float)(liPolStopnie[i].Y - move2zeroPt.Y);
                    move2zeroRect.Y /= spaceSModel;
                    move2zeroRect.Width = liPolStopnie[i].Width / spaceSModel;
                    move2zeroRect.Height = liPolStopnie[i].Height / spaceSModel;
                    liPolStopnie[i] = move2zeroRect;
                }
                for (int i = 0; i < liPolPodstopnie.Count; i++)
                {
                    move2zeroRect = new RectangleF();
                    move2zeroRect.X = (float)(liPolPodstopnie[i].X - move2zeroPt.X);
                    move2zeroRect.X /= spaceSModel;
                    move2zeroRect.Y = (float)(liPolPodstopnie[i].Y - move2zeroPt.Y);
                    move2zeroRect.Y /= spaceSModel;
                    move2zeroRect.Width = liPolPodstopnie[i].Width / spaceSModel;
                    move2zeroRect.Height = liPolPodstopnie[i].Height / spaceSModel;
                    liPolPodstopnie[i] = move2zeroRect;
                }

                // Cut points and dimension chains are only moved for fragment 6, the only case
                // that fills them.
                for (int i = 0; indexFragmPol == 6 && i < liPol_KrawPionowa.Count; i++)
                {
                    pktP = new System.Drawing.PointF();
                    pktP.X = (float)(liPol_KrawPionowa[i].X - move2zeroPt.X);
                    pktP.X /= spaceSModel;
                    pktP.Y = (float)(liPol_KrawPionowa[i].Y - move2zeroPt.Y);
                    pktP.Y /= spaceSModel;
                    liPol_KrawPionowa[i] = pktP;
                }
                for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsGorne.Count; i++)
                {
                    pktP = new System.Drawing.PointF();
                    pktP.X = (float)(liPol_DimPtsGorne[i].X - move2zeroPt.X);
                    pktP.X /= spaceSModel;
                    pktP.Y = (float)(liPol_DimPtsGorne[i].Y - move2zeroPt.Y);
                    pktP.Y /= spaceSModel;
                    liPol_DimPtsGorne[i] = pktP;
                }
                for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsDolne.Count; i++)
                {
                    pktP = new System.Drawing.PointF();
                    pktP.X = (float)(liPol_DimPtsDolne[i].X - move2zeroPt.X);
                    pktP.X /= spaceSModel;
                    pktP.Y = (float)(liPol_DimPtsDolne[i].Y - move2zeroPt.Y);
                    pktP.Y /= spaceSModel;
                    liPol_DimPtsDolne[i] = pktP;
                }
            }

            // Full view only: dimensions, edges and outline are drawn.
            if (indexFragmPol == -1)
            {
                bounds = new RectangleF(pt_ins.X, pt_ins.Y, widthSCal * spaceSModel, heightSCal * spaceSModel);
                // Coordinate setup and mirroring are applied again, in the same order as at the
                // start, before cLiniaWymiarowa draws.
                UstawUkladWspolrz(c, g);
                if ((int)KierunekBiegu == (int)enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(szer_rys, 0);
                    g.ScaleTransform(-1, 1);
                }
                cLiniaWymiarowa dm2 = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                dm2.IloscMiejscPoPrzecinku = 2;
                dm2.s = spaceSModel;
                dm2.PominPionowe = false; dm2.PominPoziome = false;
                // The one-decimal setting is the one in force for both step chains. Two decimals
                // are restored before the overall dimensions.
                dm2.IloscMiejscPoPrzecinku = 1;
                // One dimension per segment of the step-point chain, ending at pt_ins, placed on
                // the gorna side. bounds is the segment's own box with absolute sizes.
                for (int i = 1; i < all_main_list4.Count; i++)
                {
                    bounds = new RectangleF(all_main_list4[i].X, all_main_list4[i].Y, Math.Abs(all_main_list4[i - 1].X - all_main_list4[i].X), Math.Abs(all_main_list4[i - 1].Y - all_main_list4[i].Y));
                    dm2.RysujWgBBox2(all_main_list4[i], all_main_list4[i - 1], spaceSModel, bounds, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                // One dimension per segment of the opposite-corner chain, placed on the dolna
                // side.
                for (int i = 1; i < sort_main_list4.Count; i++)
                {
                    bounds = new RectangleF(sort_main_list4[i].X, sort_main_list4[i].Y, Math.Abs(sort_main_list4[i-1].X - sort_main_list4[i].X), Math.Abs(sort_main_list4[i-1].Y- sort_main_list4[i].Y));
                    dm2.RysujWgBBox2(sort_main_list4[i], sort_main_list4[i - 1], spaceSModel, bounds, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                bounds = new RectangleF(pt_ins.X, pt_ins.Y, widthSCal * spaceSModel, heightSCal * spaceSModel);
                dm2.IloscMiejscPoPrzecinku = 2;
                // Three partial lengths, end of chain to ptZabGorny, ptZabGorny to ptZabDolny and
                // ptZabDolny to the corner, plus one overall length passed with 1 instead of 0 as
                // the last argument.
                dm2.RysujWgBBox2(sort_main_list4[sort_main_list4.Count - 1], ptZabGorny, spaceSModel, bounds, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                dm2.RysujWgBBox2(ptZabGorny, ptZabDolny, spaceSModel, bounds, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                dm2.RysujWgBBox2(ptZabDolny, LipointGorna[0], spaceSModel, bounds, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                dm2.RysujWgBBox2(sort_main_list4[sort_main_list4.Count - 1], LipointGorna[0], spaceSModel, bounds, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                // The remaining dimension spans from the corner to pt_ins on the lewa side.
                dm2.RysujWgBBox2(LipointGorna[0], new System.Drawing.PointF(pt_ins.X, pt_ins.Y), spaceSModel, bounds, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                // In curve mode an edge needs at least two points for DrawCurve, so shorter lists
                // are skipped. In line mode a list with fewer than two points simply draws
                // nothing.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (tmpBrokenLinePts.Count > 1) g.DrawCurve(drawPen, tmpBrokenLinePts.ToArray(), CurveTension_KrawGornaPol);
                    if (tmpBrokenLinePts1.Count > 1) g.DrawCurve(drawPen, tmpBrokenLinePts1.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                    for (int i = 0; i < tmpBrokenLinePts.Count - 1; i++)
                    {
                        g.DrawLine(drawPen, tmpBrokenLinePts[i], tmpBrokenLinePts[i + 1]);
                    }
                    for (int i = 0; i < tmpBrokenLinePts1.Count - 1; i++)
                    {
                        g.DrawLine(drawPen, tmpBrokenLinePts1[i], tmpBrokenLinePts1[i + 1]);
                    }
                }

                // Closes the outline: both edges are joined to the corner at their first points
                // and to pt_ins at their last points.
                g.DrawLine(drawPen, LipointGorna[0], tmpBrokenLinePts1[0]);
                g.DrawLine(drawPen, LipointGorna[0], tmpBrokenLinePts[0]);
                g.DrawLine(drawPen, pt_ins, tmpBrokenLinePts[tmpBrokenLinePts.Count - 1]);
                g.DrawLine(drawPen, pt_ins, tmpBrokenLinePts1[tmpBrokenLinePts1.Count - 1]);
                // Dashed pen with 4-unit dashes and gaps. The two cut lines are drawn across the
                // full box height at ptZabDolny.X and ptZabGorny.X.
                Pen pp = new Pen(Podglad.KolorUzytk.Stopnie);
                float[] ch_bieg = new float[2];
                ch_bieg[0] = 4; ch_bieg[1] = 4;
                pp.DashPattern = ch_bieg;
                g.DrawLine(pp, new PointF(ptZabDolny.X, LipointGorna[0].Y), new PointF(ptZabDolny.X, pt_ins.Y));
                g.DrawLine(pp, new PointF(ptZabGorny.X, LipointGorna[0].Y), new PointF(ptZabGorny.X, pt_ins.Y));
            }

            // Returns the same size array as the early exit, independent of the mode or fragment.
            return schodyRedSCal;
        }
    }
}
