/*
 * Draws a step-by-step side profile of a stair stringer, or computes its outline for one fragment,
 * from data in Biegi[0], Zabiegi[1] and Spoczniki[3]. Four passes in a fixed order place tread and
 * riser rectangles: the straight steps, the winder steps from the winder data, the steps after the
 * winder ending in a wide landing, and the steps after the landing. All four passes share one
 * running height, so each step sits one step height above the previous one. The top corners of the
 * steps become base lines, which are offset by the stringer height, intersected and filtered to
 * give the upper and lower edge polylines. With indexFragmPol equal to -1 the method draws
 * everything with dimension lines; otherwise it draws nothing and copies the edges and rectangles
 * into member lists, shifted to a reference point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// Returns the size pair from GetDrawingSize_RozwZewnPoliczka_ZabSpocz: index 0 is the
        /// total model size and index 1 is the cell size. While it runs it temporarily flips the
        /// direction field, and both exit paths restore it. indexFragmPol -1 means normal drawing;
        /// 3, 4, 5 and 7 pick which part of the outline goes into the liPol* member lists.
        /// </summary>
        protected System.Drawing.SizeF[] RysujRozwZewnPoliczka_ZabSpocz_v1(System.Drawing.Rectangle c, System.Drawing.Graphics g,int indexFragmPol)
        {
            System.Drawing.SizeF[] ret = new System.Drawing.SizeF[2];
            // w and h are the usable drawing area, 2 pixels smaller than the bounds. The h set
            // here is replaced on the next lines in every case.
            int w = c.Width - 2;
            int h = c.Height - 2;
            // Outside print mode the preview toolbar height is also subtracted, so the drawing
            // fits below the toolbar.
            if (this.TrybRysowania == enTrybRysowania.Print) h = c.Height - 2;
            else h = c.Height - this.PreviewFormToolbarHeight - 2;
            UstawUkladWspolrz(c, g);
            // The original direction is saved because the next line overwrites the backing field
            // directly. It is written back before the early return and at the end, so any new exit
            // path must restore it as well.
            enKierunekBiegu kierunek_bkp = this.KierunekBiegu;
            // The direction is inverted for the whole run. The dimension-line object created later
            // therefore also receives the inverted value.
            this.m_KierunekBiegu = (this.KierunekBiegu == enKierunekBiegu.Lewoskretne ? enKierunekBiegu.Prawoskretne : enKierunekBiegu.Lewoskretne);
            // This mirrors horizontally when the inverted direction is Lewoskretne, that is, when
            // the caller's direction was Prawoskretne. With w = 800 the transform maps x to 800 -
            // x.
            if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(w, 0);
                g.ScaleTransform(-1, 1);
            }

            //ustalenie indeksow biegow i podestow
            int indexBieg = 0;
            // The indices are fixed. Biegi and Policzki need an entry at 0, Zabiegi at 1 and
            // Spoczniki at 3, or the casts and indexers below fail.
            int indexZab = 1;
            int indexSpocz = 3;
            // Step counts for the four passes: before the winder, inside the winder, after the
            // winder up to the landing, and after the landing.
            int iLiczbaStopPrzedZab = ((Zabieg2D)this.Zabiegi[indexZab]).LiczbaStopniPrzed;
            int iLiczbaStopienZabZab = ((Zabieg2D)this.Zabiegi[indexZab]).LiczbaStopniZabiegowych;
            int iLiczbaStopienZabZa = ((Zabieg2D)this.Zabiegi[indexZab]).LiczbaStopniZa;
            int iLiczbaStopnPoSpocz = ((Spocznik2D)this.Spoczniki[indexSpocz]).LiczbaStopniZa;

            float Wys_Bieg1 = ((Bieg2D)this.Biegi[indexBieg]).Wysokosc;
            float H_Stopni_Bieg1 = ((Bieg2D)this.Biegi[indexBieg]).Stopien.Wysokosc;
            float b_Stopni_Bieg1 = ((Bieg2D)this.Biegi[indexBieg]).Stopien.Szerokosc;
            float p_Stopni_Bieg1 = ((Bieg2D)this.Biegi[indexBieg]).Stopien.SzerokoscPlus;

            float d_Krawedzi_od_PKG_Bieg1 = this.Policzki.PoliczkiCollection[indexBieg].WystepDolny;
            float firstTread_isBlock_Bieg1 = this.Policzki.PoliczkiCollection[indexBieg].Info_Podstawa;
            float delOdstepUkGorny_Bieg1 = this.Policzki.PoliczkiCollection[indexBieg].OdstepPionStopKrawGorna;
            float Wys_PionowyKat_Policz_Bieg1 = this.Policzki.PoliczkiCollection[indexBieg].WysokoscPion;
            float Wys_Bieg1_Policz_Bieg1 = this.Policzki.PoliczkiCollection[indexBieg].Wysokosc;
            float MinSt_Bieg1_Policz_Bieg1 = this.Policzki.PoliczkiCollection[indexBieg].MinWysStykuStropowego;

            float H_Stopnica_Bieg1 = ((Bieg2D)this.Biegi[indexBieg]).Stopien.GruboscStopnicy;
            float NosekStop_Bieg1 = ((Bieg2D)this.Biegi[indexBieg]).Stopien.Nosek;
            float H_Podstopnica_Bieg1 = ((Bieg2D)this.Biegi[indexBieg]).Stopien.GruboscPodstopnicy;
            float grub_Policz_Bieg1 = this.Policzki.PoliczkiCollection[indexBieg].Grubosc;

            float SzerPodest_Prze = ((Spocznik2D)this.Spoczniki[indexSpocz]).SzerDodatkowaPrzed;
            float SzerPodest_Za = ((Spocznik2D)this.Spoczniki[indexSpocz]).SzerDodatkowaZa;
            float delUk_od_PKD_Bieg1 = this.Policzki.PoliczkiCollection[indexBieg].Info_OdstUkosnyStopKrawDolna;
            float kat_policzka = this.Policzki.PoliczkiCollection[indexBieg].Info_KatPoliczka;
            // sin(90° - angle) equals cos(angle), so this is the vertical part of the slanted
            // offset. For example, an offset of 10 at a 60° angle gives 10 * 0.5 = 5. It lowers
            // every lower-edge point below its tread.
            float delUk_do_NieosiObrotu = (delUk_od_PKD_Bieg1) * (float)Math.Sin((90f - kat_policzka) * (Math.PI / 180));
            float OdstepOdPunktuZbiegu_Zab_Zab = ((Zabieg2D)this.Zabiegi[indexZab]).InfoOdstepDoPunktuZbiegu;

            float szerBiegu = ((Bieg2D)this.Biegi[indexBieg]).Szerokosc;

            System.Drawing.PointF prev = new System.Drawing.PointF();
            System.Drawing.PointF cross = new System.Drawing.PointF();
            c2dLine line1 = new RaldeRio.Cad2d.c2dLine();
            c2dLine lineKawedzi = new RaldeRio.Cad2d.c2dLine();
            System.Drawing.Pen penRys = new System.Drawing.Pen(this.Podglad.KolorUzytk.Stopnie);
            System.Drawing.RectangleF bIBBDimLines;
            cLiniaWymiarowa liniaWym;
            System.Drawing.RectangleF bIB = new RectangleF();

            bool c_podstopnica = ((Bieg2D)this.Biegi[indexBieg]).Stopien.IsPodstopnica;
            // d_MaxPG is the running Y of the current step's top corner. Each of the four step
            // loops moves it up by one step height, so their order is what builds the continuous
            // profile.
            float d_MaxPG = 0; //mozliwa dustancja miedzy PG biegu Pierwszego a MaxPG policzka
                               //lista prostokatow podstopnic
            List<System.Drawing.RectangleF> liPodstop = new List<System.Drawing.RectangleF>();
            List<System.Drawing.RectangleF> liStopien = new List<System.Drawing.RectangleF>();

            // The array allocated at the start is replaced here. This is the value returned on
            // both exit paths.
            ret = this.GetDrawingSize_RozwZewnPoliczka_ZabSpocz(indexZab, indexSpocz);
            float scaleX, scaleY; float wTotal_resel = ret[0].Width; float hTotal_resel = ret[0].Height;
            int wCell = (int)ret[1].Width; int hCell = (int)ret[1].Height;
            // The scale fits the model size into the area left after removing the cell size, on
            // each axis separately.
            float scaleX_2 = (float)(w - wCell) / wTotal_resel;
            float scaleY_2 = (float)(h - hCell) / hTotal_resel;
            // The smaller axis scale is used so the whole drawing fits. For example, w = 800,
            // wCell = 100, width 1400 gives 0.5, and h = 600, hCell = 100, height 2000 gives 0.25,
            // so both become 0.25.
            if (scaleX_2 < scaleY_2) scaleY = scaleX = scaleX_2;
            else scaleY = scaleX = scaleY_2;

            // Zoom is applied first and then both scales are clamped to Schody2D.MIN_S..MAX_S.
            scaleX *= (float)ZoomFactor;
            scaleY *= (float)ZoomFactor;
            scaleX = (scaleX < Schody2D.MIN_S ? Schody2D.MIN_S : (scaleX > Schody2D.MAX_S ? Schody2D.MAX_S : scaleX));
            scaleY = (scaleY < Schody2D.MIN_S ? Schody2D.MIN_S : (scaleY > Schody2D.MAX_S ? Schody2D.MAX_S : scaleY));
            // When printing with a fixed scale, WspSkalowania replaces the fitted scale after the
            // clamp, so it is not limited to MIN_S..MAX_S.
            if (this.TrybRysowania == enTrybRysowania.Print)
            {
                if (this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                {
                    scaleY = scaleX = this.WspSkalowania;
                }
            }
            // This keeps the two axes equal. Everything below scales Y offsets with scaleX as
            // well.
            scaleY = scaleX = (scaleX > scaleY ? scaleY : scaleX);
            // The preview scale is stored before fragment mode can force a scale of 1.
            this.Podglad.WspSkaliPodgladu = scaleX;
            // In fragment mode, coordinates stay in model units. This is why the later division by
            // scaleX leaves the values unchanged.
            if (indexFragmPol != -1) scaleY = scaleX = 1.0f;


            // The top-left corner centers the scaled drawing in the area. For example, w = 800,
            // width 1400 at scale 0.25 gives X = (800 - 350) / 2 = 225.
            System.Drawing.PointF pt_Start_rys = new System.Drawing.PointF((w - wTotal_resel * scaleX) / 2f, (h - hTotal_resel * scaleY) / 2f);//punkt P2R - 1
            this.Podglad.ptBlockInsertionPoint.X = pt_Start_rys.X;
            this.Podglad.ptBlockInsertionPoint.Y = pt_Start_rys.Y;

            // Nothing is drawn or stored when the total width is no more than the stringer
            // thickness plus 5 model units. The direction is restored and the size pair is still
            // returned. The clip is not set yet on this path.
            if (wTotal_resel * scaleX <= (float)(grub_Policz_Bieg1 * scaleX + 5 * scaleX))
            {
                this.m_KierunekBiegu = kierunek_bkp;
                return ret;
            }

            //ustawienie regionu
            RectangleF regClip = new RectangleF();
            // The clip is the drawing rectangle grown by 1 pixel on every side, so outline strokes
            // on the border are not cut off.
            regClip.X = pt_Start_rys.X - 1;
            regClip.Y = pt_Start_rys.Y - 1;
            regClip.Width = wTotal_resel * scaleX + 2;
            regClip.Height = hTotal_resel * scaleY + 2;
            g.SetClip(regClip);

            System.Drawing.PointF ptP1 = new PointF();//ptP1 - 2
            List<System.Drawing.PointF> liPt_Rys1 = new List<System.Drawing.PointF>();
            ptP1 = new System.Drawing.PointF();
            // liPt_Rys1[0] is the bottom-right corner of the drawing. It anchors all step X
            // positions, the base of d_MaxPG and the closing lines.
            ptP1.X = pt_Start_rys.X + wTotal_resel * scaleX;
            ptP1.Y = pt_Start_rys.Y + hTotal_resel * scaleY;
            liPt_Rys1.Insert(0, ptP1);

            List<System.Drawing.PointF> liDolnaKrawFug = new List<System.Drawing.PointF>();
            List<System.Drawing.PointF> liGornaKrawBieg = new List<System.Drawing.PointF>();

            int i;

            ////Rysuj stopnie i krawedzie biegu dolnego
            d_MaxPG = liPt_Rys1[0].Y - delOdstepUkGorny_Bieg1 * scaleX;
            // Steps before the winder run right to left. Each one is one tread width further left
            // and one step height higher than the one before.
            for (i = 0; i < iLiczbaStopPrzedZab; i++)
            {
                //rysuj krawedz - wyznacz punkty lewy dolny i prawy gorny
                ptP1 = new System.Drawing.PointF();//P7
                // The first step is set back from the right edge by the lower overhang. Step i is
                // then a further i tread widths to the left.
                ptP1.X = liPt_Rys1[0].X - d_Krawedzi_od_PKG_Bieg1 * scaleX - i * b_Stopni_Bieg1 * scaleX;
                ptP1.Y = d_MaxPG - H_Stopni_Bieg1 * scaleX;

                // The running height is updated before the rectangle is built, so later passes
                // continue from this step.
                d_MaxPG = ptP1.Y;
                liGornaKrawBieg.Add(ptP1);

                // The tread rectangle extends left of the top corner by the tread width plus the
                // extra width. It is lowered by the upper offset and is as tall as the tread
                // thickness.
                bIB.X = ptP1.X - (float)(b_Stopni_Bieg1) * scaleX - p_Stopni_Bieg1 * scaleX;
                bIB.Y = ptP1.Y + delOdstepUkGorny_Bieg1 * scaleX;
                bIB.Width = (float)(b_Stopni_Bieg1) * scaleX + p_Stopni_Bieg1 * scaleX;
                bIB.Height = H_Stopnica_Bieg1 * scaleX;
                // Rectangles are collected in all modes. Only the drawing call depends on
                // indexFragmPol, so the fragment lists contain the same geometry that would be
                // drawn.
                if (indexFragmPol == -1) g.DrawRectangle(penRys, bIB.X, bIB.Y, bIB.Width, bIB.Height);
                liStopien.Add(bIB);

                ptP1 = new System.Drawing.PointF();
                ptP1.X = bIB.X;
                // The lower-edge point is under the tread's left end, one tread thickness plus the
                // slanted offset below the tread top.
                ptP1.Y = bIB.Y + H_Stopnica_Bieg1 * scaleX + delUk_do_NieosiObrotu * scaleX;
                liDolnaKrawFug.Add(ptP1);

                ////rysuj podstopnice
                if (c_podstopnica)//jesli stopnie sa podstopnicami to rysuj podstopnice o szerokosc Szer Biegu
                {
                    // The tread rectangle is reused as the riser. It moves right by the tread span
                    // minus the nose and riser thickness. For example, 250 + 30 - 30 - 20 puts it
                    // 230 units from the tread's left end, below the tread, with a height of one
                    // step minus the tread thickness.
                    bIB.X += (float)(b_Stopni_Bieg1) * scaleX + p_Stopni_Bieg1 * scaleX - NosekStop_Bieg1 * scaleX - H_Podstopnica_Bieg1 * scaleX;
                    bIB.Y += H_Stopnica_Bieg1 * scaleX;
                    bIB.Width = H_Podstopnica_Bieg1 * scaleX;
                    bIB.Height = H_Stopni_Bieg1 * scaleX - H_Stopnica_Bieg1 * scaleX;

                    if (indexFragmPol == -1) g.DrawRectangle(penRys, bIB.X, bIB.Y, bIB.Width, bIB.Height);
                    liPodstop.Add(bIB);
                }

            }

            //linie zbiegajace
            List<System.Drawing.PointF> liLe = new List<System.Drawing.PointF>();
            List<System.Drawing.PointF> liPr = new List<System.Drawing.PointF>();
            System.Drawing.PointF ptZabPocz = new PointF();//P1
            // Winder reference point: the right edge minus the overhang, all straight treads and
            // the winder offset, at bottom level.
            ptZabPocz.X = liPt_Rys1[0].X - d_Krawedzi_od_PKG_Bieg1 * scaleX - (float)(iLiczbaStopPrzedZab) * b_Stopni_Bieg1 * scaleX - (float)(OdstepOdPunktuZbiegu_Zab_Zab) * scaleX;
            ptZabPocz.Y = liPt_Rys1[0].Y;
            System.Drawing.PointF ptP1R = new PointF();//P1R 
            // A second reference point two run widths further left. Winder coordinates that lie on
            // the far side are measured from here.
            ptP1R.X = ptZabPocz.X - 2 * szerBiegu * scaleX;
            ptP1R.Y = liPt_Rys1[0].Y;

            Punkt ppPt = new Punkt();
            float wciecie = 0;
            List<StopienInfo> InfoStopni = new List<StopienInfo>();
            // The winder data are recomputed into a list of step shapes, with zero offsets and the
            // tread extra width.
            InfoStopni = ((Zabieg2D)this.Zabiegi[indexZab]).ObliczWspStopniFull_ZabiegDolny(((Zabieg2D)this.Zabiegi[indexZab]).StopnieZabInfo,
                                                                                          0f, 0f,
                                                                                          p_Stopni_Bieg1,
                                                                                          this.TypSchodow);

            // Consecutive entries with the same NumStopnia are treated as one step. Only the first
            // entry of each run is used. Non-adjacent repeats would each be used.
            int numStopnia = -1;
            foreach (StopienInfo info in InfoStopni)
            {
                if (numStopnia != info.NumStopnia)
                {
                    info.ObliczDlugWciec_ZabiegDolny(0f, 0f);
                    // For 4-point shapes, point 3 is used. For any other shape point 5 is used, so
                    // the list needs at least 6 points.
                    ppPt = (info.Wspolrzedne.Count == 4 ? info.Wspolrzedne[3] : info.Wspolrzedne[5]);
                    ptP1 = new System.Drawing.PointF();
                    // If the point's Y, rounded to 0.1, is not the run width, the point lies along
                    // the first side and its Y gives the distance left of ptZabPocz. Otherwise its
                    // X is measured from ptP1R. For example, with a width of 90, Y = 89.96 rounds
                    // to 90.0 and takes the second branch.
                    if (Math.Round(ppPt.Y, 1) != szerBiegu)
                    {
                        ptP1.X = ptZabPocz.X - (float)(ppPt.Y) * scaleX;
                    }
                    else
                    {
                        ptP1.X = ptP1R.X - (float)(ppPt.X) * scaleX;
                    }
                    ptP1.Y = d_MaxPG - H_Stopni_Bieg1 * scaleX;
                    d_MaxPG = ptP1.Y;

                    // For 6-point shapes the tread length is the sum of both indent lengths. For
                    // 4-point shapes it is the first indent length alone.
                    wciecie = info.DlugWcieciaZewn;
                    wciecie = (info.Wspolrzedne.Count == 6 ? wciecie + info.DlugWcieciaZewn2 : wciecie);

                    liLe.Add(ptP1);
                    bIB.X = ptP1.X - (float)(wciecie) * scaleX;
                    bIB.Y = ptP1.Y + delOdstepUkGorny_Bieg1 * scaleX;
                    bIB.Width = (float)(wciecie) * scaleX;
                    bIB.Height = H_Stopnica_Bieg1 * scaleX;
                    if (indexFragmPol == -1) g.DrawRectangle(penRys, bIB.X, bIB.Y, bIB.Width, bIB.Height);
                    liStopien.Add(bIB);

                    ptP1 = new System.Drawing.PointF();//P9
                    ptP1.X = bIB.X;
                    ptP1.Y = bIB.Y + H_Stopnica_Bieg1 * scaleX + delUk_do_NieosiObrotu * scaleX;
                    liPr.Add(ptP1);

                    //rysuj podstopnice
                    foreach (StopienInfo ppInfo in ((Zabieg2D)this.Zabiegi[indexZab]).PodstopnieInfo)
                    {
                        // Only the first riser entry with the matching step number is used.
                        // Without risers the inner break stops the search before anything is
                        // built.
                        if (ppInfo.NumStopnia == info.NumStopnia)
                        {
                            List<Punkt> lipt = ppInfo.Wspolrzedne;

                            if (!c_podstopnica) break;

                            // Points 2 and 3 of the riser shape give its horizontal extent. They
                            // are mapped with the same two-branch rule as the tread point.
                            Punkt pp1 = lipt[2];
                            Punkt pp2 = lipt[3];
                            System.Drawing.PointF pt1 = new System.Drawing.PointF();
                            System.Drawing.PointF pt2 = new System.Drawing.PointF();
                            if (Math.Round(pp1.Y, 1) != szerBiegu)
                            {
                                pt1.X = ptZabPocz.X - (float)(pp1.Y) * scaleX;
                                pt2.X = ptZabPocz.X - (float)(pp2.Y) * scaleX;
                            }
                            else
                            {
                                pt1.X = ptP1R.X - (float)(pp1.X) * scaleX;
                                pt2.X = ptP1R.X - (float)(pp2.X) * scaleX;
                            }
                            bIB.X = pt1.X;
                            // bIB still holds this step's tread, so the riser starts directly
                            // below the tread thickness.
                            bIB.Y += H_Stopnica_Bieg1 * scaleX;
                            bIB.Width = (float)(System.Math.Abs(pt2.X - pt1.X));
                            bIB.Height = H_Stopni_Bieg1 * scaleX - H_Stopnica_Bieg1 * scaleX;
                            if (indexFragmPol == -1) g.DrawRectangle(penRys, bIB.X, bIB.Y, bIB.Width, bIB.Height);
                            liPodstop.Add(bIB);
                            break;
                        }
                    }
                    // The step number is recorded after processing, so further entries for this
                    // step are skipped.
                    numStopnia = info.NumStopnia;
                }

            }

            //Rysowanie stopni zabiegu
            List<System.Drawing.PointF> liDol_zab = new List<System.Drawing.PointF>();
            List<System.Drawing.PointF> liPr_zab = new List<System.Drawing.PointF>();
            System.Drawing.RectangleF rectPodest = new RectangleF();

            // Steps after the winder start one winder offset left of ptP1R. They continue the
            // running height, and the last of them becomes the landing.
            for (i = 0; i < iLiczbaStopienZabZa; i++)
            {
                ptP1 = new System.Drawing.PointF();//punkt P7
                ptP1.X = ptP1R.X - OdstepOdPunktuZbiegu_Zab_Zab * scaleX - i * b_Stopni_Bieg1 * scaleX;
                ptP1.Y = d_MaxPG - H_Stopni_Bieg1 * scaleX;
                d_MaxPG = ptP1.Y;
                liPr_zab.Add(ptP1);
                bIB.X = ptP1.X - (float)(b_Stopni_Bieg1) * scaleX - p_Stopni_Bieg1 * scaleX;
                bIB.Y = ptP1.Y + delOdstepUkGorny_Bieg1 * scaleX;
                bIB.Width = (float)(b_Stopni_Bieg1) * scaleX + p_Stopni_Bieg1 * scaleX;
                bIB.Height = H_Stopnica_Bieg1 * scaleX;
                // Every step except the last gets a normal tread and a lower-edge point.
                if (i != iLiczbaStopienZabZa - 1)//nie rysuj krawedzi dla ostatniego ruchu
                {
                    if (indexFragmPol == -1) g.DrawRectangle(penRys, bIB.X, bIB.Y, bIB.Width, bIB.Height);
                    liStopien.Add(bIB);

                    ptP1 = new System.Drawing.PointF();//p8
                    ptP1.X = bIB.X;
                    ptP1.Y = bIB.Y + H_Stopnica_Bieg1 * scaleX + delUk_do_NieosiObrotu * scaleX;
                    liDol_zab.Add(ptP1);
                }
                // On the last step ptP1 is still the top corner, because the block above was
                // skipped. The landing ends at that corner and extends left by the extra width,
                // both extra landing widths and two run widths.
                if (i == iLiczbaStopienZabZa - 1)//ostatni stopien przechodzi w spocznik
                {
                    rectPodest.X = ptP1.X - SzerPodest_Prze * scaleX - 2 * szerBiegu * scaleX - SzerPodest_Za * scaleX - p_Stopni_Bieg1 * scaleX;
                    rectPodest.Y = ptP1.Y + delOdstepUkGorny_Bieg1 * scaleX;
                    rectPodest.Width = p_Stopni_Bieg1 * scaleX + SzerPodest_Prze * scaleX + SzerPodest_Za * scaleX + 2 * szerBiegu * scaleX;
                    rectPodest.Height = H_Stopnica_Bieg1 * scaleX;
                    if (indexFragmPol == -1) g.DrawRectangle(penRys, rectPodest.X, rectPodest.Y, rectPodest.Width, rectPodest.Height);
                    liStopien.Add(rectPodest);

                    ptP1 = new System.Drawing.PointF();
                    ptP1.X = rectPodest.X;
                    ptP1.Y = rectPodest.Y + H_Stopnica_Bieg1 * scaleX + delUk_do_NieosiObrotu * scaleX;
                    liDol_zab.Add(ptP1);
                }
                // The riser uses bIB, which always holds a normal tread even on the landing step.
                // So the last riser is placed as for a regular tread.
                if (c_podstopnica)//jesli stopnie sa podstopnicami to rysuj podstopnice o szerokosc Szer Biegu
                {
                    bIB.X += (float)(b_Stopni_Bieg1) * scaleX + p_Stopni_Bieg1 * scaleX - NosekStop_Bieg1 * scaleX - H_Podstopnica_Bieg1 * scaleX;
                    bIB.Y += H_Stopnica_Bieg1 * scaleX;
                    bIB.Width = H_Podstopnica_Bieg1 * scaleX;
                    bIB.Height = H_Stopni_Bieg1 * scaleX - H_Stopnica_Bieg1 * scaleX;

                    if (indexFragmPol == -1) g.DrawRectangle(penRys, bIB.X, bIB.Y, bIB.Width, bIB.Height);
                    liPodstop.Add(bIB);
                }
            }

            //Rysowanie stopni za spocznikiem
            List<System.Drawing.PointF> liDolnaKraw_Spocz = new List<System.Drawing.PointF>();
            List<System.Drawing.PointF> liGornaKraw_Spocz = new List<System.Drawing.PointF>();
            System.Drawing.PointF ptPodest = new PointF();//ptP1 - 6
            // The landing reference X uses one tread fewer than the post-winder count, because the
            // last step is the landing. The extra width before the landing is also subtracted.
            ptPodest.X = ptP1R.X - OdstepOdPunktuZbiegu_Zab_Zab * scaleX - ((float)(iLiczbaStopienZabZa - 1) * b_Stopni_Bieg1 * scaleX) - SzerPodest_Prze * scaleX;
            ptPodest.Y = liPt_Rys1[0].Y;

            System.Drawing.PointF ptPol1 = new PointF();//ptPol1 - 6
            // Steps after the landing start two run widths further left, across the landing, less
            // the extra width after it.
            ptPol1.X = ptPodest.X - 2 * szerBiegu * scaleX;
            ptPol1.Y = liPt_Rys1[0].Y;

            // Same tread and riser layout as the first pass, continuing from the height reached on
            // the landing.
            for (int j = 0; j < iLiczbaStopnPoSpocz; j++)
            {
                ptP1 = new System.Drawing.PointF();
                ptP1.X = ptPol1.X - SzerPodest_Za * scaleX - j * b_Stopni_Bieg1 * scaleX;
                ptP1.Y = d_MaxPG - H_Stopni_Bieg1 * scaleX;
                d_MaxPG = ptP1.Y;
                liGornaKraw_Spocz.Add(ptP1);
                bIB.X = ptP1.X - (float)(b_Stopni_Bieg1) * scaleX - p_Stopni_Bieg1 * scaleX;
                bIB.Y = ptP1.Y + delOdstepUkGorny_Bieg1 * scaleX;
                bIB.Width = (float)(b_Stopni_Bieg1) * scaleX + p_Stopni_Bieg1 * scaleX;
                bIB.Height = H_Stopnica_Bieg1 * scaleX;
                if (indexFragmPol == -1) g.DrawRectangle(penRys, bIB.X, bIB.Y, bIB.Width, bIB.Height);
                liStopien.Add(bIB);

                ptP1 = new System.Drawing.PointF();
                ptP1.X = bIB.X;
                ptP1.Y = bIB.Y + H_Stopnica_Bieg1 * scaleX + delUk_do_NieosiObrotu * scaleX;
                liDolnaKraw_Spocz.Add(ptP1);

                if (c_podstopnica)//jesli stopnie sa podstopnicami to rysuj podstopnice o szerokosc Szer Biegu
                {
                    bIB.X += (float)(b_Stopni_Bieg1) * scaleX + p_Stopni_Bieg1 * scaleX - NosekStop_Bieg1 * scaleX - H_Podstopnica_Bieg1 * scaleX;
                    bIB.Y += H_Stopnica_Bieg1 * scaleX;
                    bIB.Width = H_Podstopnica_Bieg1 * scaleX;
                    bIB.Height = H_Stopni_Bieg1 * scaleX - H_Stopnica_Bieg1 * scaleX;

                    if (indexFragmPol == -1) g.DrawRectangle(penRys, bIB.X, bIB.Y, bIB.Width, bIB.Height);
                    liPodstop.Add(bIB);
                }
            }
            // A short vertical line closes the top tread on the drawing's left edge. Its height is
            // the tread thickness.
            if (indexFragmPol == -1) g.DrawLine(penRys, new PointF(pt_Start_rys.X, pt_Start_rys.Y + delOdstepUkGorny_Bieg1 * scaleX), new PointF(pt_Start_rys.X, pt_Start_rys.Y + delOdstepUkGorny_Bieg1 * scaleX + H_Stopnica_Bieg1 * scaleX));

            //punkty krawedzi gornej do wymiarowania
            List<System.Drawing.PointF> liDimGorne = new List<System.Drawing.PointF>();
            // The upper dimension points follow the steps right to left. Winder corners are
            // included only when the winder has more than 2 steps. The list ends with the
            // drawing's top-left corner.
            foreach (System.Drawing.PointF item in liGornaKrawBieg) liDimGorne.Add(item);
            if (iLiczbaStopienZabZab > 2)
            {
                foreach (System.Drawing.PointF item in liLe) liDimGorne.Add(item);
            }
            foreach (System.Drawing.PointF item in liPr_zab) liDimGorne.Add(item);
            foreach (System.Drawing.PointF item in liGornaKraw_Spocz) liDimGorne.Add(item);
            liDimGorne.Add(pt_Start_rys);

            //punkty krawedzi dolnej do wymiarowania
            List<System.Drawing.PointF> liDimDolne = new List<System.Drawing.PointF>();
            // The lower dimension points are gathered in the same order, under the same rule for
            // more than 2 winder steps.
            foreach (System.Drawing.PointF item in liDolnaKrawFug) liDimDolne.Add(item);
            if (iLiczbaStopienZabZab > 2)
            {
                foreach (System.Drawing.PointF item in liPr) liDimDolne.Add(item);
            }
            foreach (System.Drawing.PointF item in liDol_zab) liDimDolne.Add(item);
            foreach (System.Drawing.PointF item in liDolnaKraw_Spocz) liDimDolne.Add(item);
            // If the last lower point falls left of the drawing edge, rounded to 0.1, it is
            // replaced by a point on the edge at the previous point's height. This needs at least
            // two points.
            if (Math.Round(liDimDolne[liDimDolne.Count - 1].X, 1) < Math.Round(pt_Start_rys.X, 1))
            {
                ptP1 = new System.Drawing.PointF();
                ptP1.X = pt_Start_rys.X;
                ptP1.Y = liDimDolne[liDimDolne.Count - 2].Y;
                liDimDolne.RemoveAt(liDimDolne.Count - 1);
                liDimDolne.Add(ptP1);
            }

            // The drawing's top-left and bottom-right corners are stored in minPt and maxPt.
            minPt = pt_Start_rys;
            maxPt = liPt_Rys1[0];

            List<System.Drawing.PointF> liPubKrawTemp = new List<System.Drawing.PointF>();
            List<System.Drawing.PointF> liPucKrawTemp = new List<System.Drawing.PointF>();

            //punkty bazowe krawedzi gornej
            List<System.Drawing.PointF> liPtBaza = new List<System.Drawing.PointF>();
            // Base points for the edge lines: the first and last corner of each straight group,
            // and every winder corner. The count checks stop a single corner from being added
            // twice.
            if (iLiczbaStopPrzedZab > 0) liPtBaza.Add(liGornaKrawBieg[0]);
            if (iLiczbaStopPrzedZab > 1) liPtBaza.Add(liGornaKrawBieg[liGornaKrawBieg.Count - 1]);
            foreach (System.Drawing.PointF item in liLe) liPtBaza.Add(item);
            if (iLiczbaStopienZabZa > 0) liPtBaza.Add(liPr_zab[0]);
            if (iLiczbaStopienZabZa > 1) liPtBaza.Add(liPr_zab[liPr_zab.Count - 1]);
            if (iLiczbaStopnPoSpocz > 0) liPtBaza.Add(liGornaKraw_Spocz[0]);
            if (iLiczbaStopnPoSpocz > 1) liPtBaza.Add(liGornaKraw_Spocz[liGornaKraw_Spocz.Count - 1]);

            List<c2dLine> LineCollGora = new List<c2dLine>();
            List<c2dLine> LineCollDol = new List<c2dLine>();
            c2dLine lGora = new c2dLine();
            c2dLine lDol = new c2dLine();
            // A horizontal line through the bottom-right corner, used only to compare the offset
            // lines.
            c2dLine kawGora = new c2dLine(liPt_Rys1[0], new PointF() { X = liPt_Rys1[0].X + 10, Y = liPt_Rys1[0].Y });
            // Each base segment joins a corner to the previous one, so the upper lines run right
            // to left in step order.
            for (i = 1; i < liPtBaza.Count; i++)
            {
                lineKawedzi = new c2dLine(liPtBaza[i], liPtBaza[i - 1]);
                LineCollGora.Add(lineKawedzi);
                // Two lines are built parallel to the base segment, at the stringer height. One of
                // them is chosen for the lower edge.
                lineKawedzi.CreateParallelLines(Wys_Bieg1_Policz_Bieg1 * scaleX, ref lGora, ref lDol);

                //ustal czy linia jest nad czy pod ;
                lGora.IntersectInvinit(kawGora, ref cross, ref prev);
                lineKawedzi.IntersectInvinit(kawGora, ref prev, ref cross);
                if (cross.X <= prev.X) LineCollDol.Add(lGora);
                else LineCollDol.Add(lDol);
            }

            // Closing lines: the upper edge ends on a horizontal through the top-left corner, and
            // the lower edge ends on a vertical through it.
            lineKawedzi = new c2dLine(pt_Start_rys, new PointF() { X = pt_Start_rys.X + 10, Y = pt_Start_rys.Y });
            LineCollGora.Add(lineKawedzi);
            lineKawedzi = new c2dLine(pt_Start_rys, new PointF() { X = pt_Start_rys.X, Y = pt_Start_rys.Y + 10 });
            LineCollDol.Add(lineKawedzi);
            // Inserted at the front, the upper edge starts on the right vertical and the lower
            // edge starts on the bottom horizontal. This way both chains are bounded by the
            // drawing frame.
            lineKawedzi = new c2dLine(liPt_Rys1[0], new PointF() { X = liPt_Rys1[0].X, Y = liPt_Rys1[0].Y + 10 });
            LineCollGora.Insert(0, lineKawedzi);
            lineKawedzi = new c2dLine(liPt_Rys1[0], new PointF() { X = liPt_Rys1[0].X + 10, Y = liPt_Rys1[0].Y });
            LineCollDol.Insert(0, lineKawedzi);

            // Neighbouring lines are intersected. A corner is kept only where the direction
            // changes by more than minAngle degrees, so nearly collinear segments join without
            // extra points.
            float minAngle = 1.0f;
            float angleUp = 0, angleDown = 0, fMaxtan = 0;
            for (i = 1; i < LineCollGora.Count; i++)
            {
                if (LineCollGora[i].IntersectInvinit(LineCollGora[i - 1], ref cross, ref prev) != 0)
                {
                    // 57.295776 is 180/π, so the slope angle is in degrees. Vertical closing lines
                    // give an infinite slope and so 90°. Horizontal against vertical differs by
                    // 90° and is kept; slopes 0.5 and 0.505 (26.57° against 26.79°) differ by
                    // 0.22° and are dropped.
                    angleUp = 57.295776F * (float)Math.Atan((LineCollGora[i].EndPt.Y - LineCollGora[i].StartPt.Y) / (LineCollGora[i].EndPt.X - LineCollGora[i].StartPt.X));
                    angleDown = 57.295776F * (float)Math.Atan((LineCollGora[i - 1].EndPt.Y - LineCollGora[i - 1].StartPt.Y) / (LineCollGora[i - 1].EndPt.X - LineCollGora[i - 1].StartPt.X));
                    fMaxtan = (angleUp > angleDown ? angleUp - angleDown : angleDown - angleUp);
                    if (fMaxtan > minAngle)
                    {
                        liPubKrawTemp.Add(cross);
                    }
                }
            }
            // Same corner filter for the lower edge lines.
            for (i = 1; i < LineCollDol.Count; i++)
            {
                if (LineCollDol[i].IntersectInvinit(LineCollDol[i - 1], ref cross, ref prev) != 0)
                {
                    angleUp = 57.295776F * (float)Math.Atan((LineCollDol[i].EndPt.Y - LineCollDol[i].StartPt.Y) / (LineCollDol[i].EndPt.X - LineCollDol[i].StartPt.X));
                    angleDown = 57.295776F * (float)Math.Atan((LineCollDol[i - 1].EndPt.Y - LineCollDol[i - 1].StartPt.Y) / (LineCollDol[i - 1].EndPt.X - LineCollDol[i - 1].StartPt.X));
                    fMaxtan = (angleUp > angleDown ? angleUp - angleDown : angleDown - angleUp);
                    if (fMaxtan > minAngle)
                    {
                        liPucKrawTemp.Add(cross);
                    }
                }
            }

            //punkt poczatkowy zmien i koncowy zmien minY
            System.Drawing.PointF ptPom = new PointF();
            // This needs at least one lower corner. A last corner above the top edge is moved down
            // onto the top edge.
            if (liPucKrawTemp[liPucKrawTemp.Count - 1].Y < pt_Start_rys.Y)
            {
                ptPom = new PointF() { X = liPucKrawTemp[liPucKrawTemp.Count - 1].X, Y = pt_Start_rys.Y };
                liPucKrawTemp[liPucKrawTemp.Count - 1] = ptPom;
            }

            // A first lower corner right of the right edge is pulled back onto it.
            ptPom = liPucKrawTemp[0];
            if (ptPom.X > liPt_Rys1[0].X)
            {
                ptPom = new PointF() { X = liPt_Rys1[0].X, Y = liPucKrawTemp[0].Y };
                liPucKrawTemp[0] = ptPom;
            }

            RepairPtsList(liPubKrawTemp);
            RepairPtsList(liPucKrawTemp);

            // Fragment mode: pkt1 and pkt2 are the bottom points of the verticals one run width
            // left of the winder and landing reference points. They are the cut positions between
            // fragments.
            if (indexFragmPol != -1)
            {
                PointF pkt1 = new PointF(ptZabPocz.X - szerBiegu * scaleX, liPt_Rys1[0].Y);//P5
                PointF pkt2 = new PointF(ptPodest.X - szerBiegu * scaleX, liPt_Rys1[0].Y);

                // Only values below 6 insert extra corners where the edges cross the two
                // verticals, so the cuts fall on exact points.
                if (indexFragmPol < 6)
                {
                    int ix = -1;

                    // The edges run right to left, so the first point left of the vertical is
                    // found. Inserting the crossing at that index puts it between that point and
                    // the previous one.
                    for (int k = 1; k < liPubKrawTemp.Count; k++)
                    {
                        if (liPubKrawTemp[k].X < pkt1.X)
                        {
                            line1 = new RaldeRio.Cad2d.c2dLine(liPubKrawTemp[k], liPubKrawTemp[k - 1]);
                            lineKawedzi = new RaldeRio.Cad2d.c2dLine(pkt1, new PointF(pkt1.X, pkt1.Y + 10));
                            line1.IntersectInvinit(lineKawedzi, ref cross, ref prev);
                            ix = k;
                            break;
                        }
                    }
                    // If no point lies left of the vertical, ix stays -1 and nothing is inserted.
                    if (ix != -1) liPubKrawTemp.Insert(ix, cross);

                    ix = -1;
                    for (int k = 1; k < liPubKrawTemp.Count; k++)
                    {
                        if (liPubKrawTemp[k].X < pkt2.X)
                        {
                            line1 = new RaldeRio.Cad2d.c2dLine(liPubKrawTemp[k], liPubKrawTemp[k - 1]);
                            lineKawedzi = new RaldeRio.Cad2d.c2dLine(pkt2, new PointF(pkt2.X, pkt2.Y + 10));
                            line1.IntersectInvinit(lineKawedzi, ref cross, ref prev);
                            ix = k;
                            break;
                        }
                    }
                    if (ix != -1) liPubKrawTemp.Insert(ix, cross);

                    ix = -1;
                    for (int k = 1; k < liPucKrawTemp.Count; k++)
                    {
                        if (liPucKrawTemp[k].X < pkt1.X)
                        {
                            line1 = new RaldeRio.Cad2d.c2dLine(liPucKrawTemp[k], liPucKrawTemp[k - 1]);
                            lineKawedzi = new RaldeRio.Cad2d.c2dLine(pkt1, new PointF(pkt1.X, pkt1.Y + 10));
                            line1.IntersectInvinit(lineKawedzi, ref cross, ref prev);
                            ix = k;
                            break;
                        }
                    }
                    // A lower-edge crossing below the bottom edge is lifted to it before
                    // insertion.
                    cross.Y = (cross.Y > liPt_Rys1[0].Y ? cross.Y = liPt_Rys1[0].Y : cross.Y);
                    if (ix != -1) liPucKrawTemp.Insert(ix, cross);

                    ix = -1;
                    for (int k = 1; k < liPucKrawTemp.Count; k++)
                    {
                        if (liPucKrawTemp[k].X < pkt2.X)
                        {
                            line1 = new RaldeRio.Cad2d.c2dLine(liPucKrawTemp[k], liPucKrawTemp[k - 1]);
                            lineKawedzi = new RaldeRio.Cad2d.c2dLine(pkt2, new PointF(pkt2.X, pkt2.Y + 10));
                            line1.IntersectInvinit(lineKawedzi, ref cross, ref prev);
                            ix = k;
                            break;
                        }
                    }
                    cross.Y = (cross.Y > liPt_Rys1[0].Y ? cross.Y = liPt_Rys1[0].Y : cross.Y);
                    if (ix != -1) liPucKrawTemp.Insert(ix, cross);
                }//koniec i < 6

                // Only values 3, 4, 5 and 7 refill the member lists. Each case clears a list
                // before filling it.
                switch (indexFragmPol)
                {
                    // 7 keeps the whole outline. It also stores the cut verticals and the
                    // dimension points, which the other cases leave as they are.
                    case 7:
                        this.liPolKrawGorna.Clear();
                        foreach (System.Drawing.PointF item in liPubKrawTemp) this.liPolKrawGorna.Add(item);
                        this.liPolKrawDolna.Clear();
                        foreach (System.Drawing.PointF item in liPucKrawTemp) this.liPolKrawDolna.Add(item);
                        this.liPolStopnie.Clear();
                        foreach (System.Drawing.RectangleF item in liStopien) this.liPolStopnie.Add(item);
                        this.liPolPodstopnie.Clear();
                        foreach (System.Drawing.RectangleF item in liPodstop) this.liPolPodstopnie.Add(item);

                        this.liPol_KrawPionowa.Clear();
                        this.liPol_KrawPionowa.Add(pkt1);
                        this.liPol_KrawPionowa.Add(pkt2);

                        this.liPol_DimPtsGorne.Clear();
                        foreach (PointF item in liDimGorne) this.liPol_DimPtsGorne.Add(item);

                        this.liPol_DimPtsDolne.Clear();
                        foreach (PointF item in liDimDolne) this.liPol_DimPtsDolne.Add(item);
                        break;
                    // 3 keeps the part right of pkt1. A rectangle is kept if it starts at or after
                    // pkt1 or reaches past it.
                    case 3:
                        this.liPolKrawGorna.Clear();
                        foreach (System.Drawing.PointF item in liPubKrawTemp) if (item.X >= pkt1.X) this.liPolKrawGorna.Add(item);
                        this.liPolKrawDolna.Clear();
                        foreach (System.Drawing.PointF item in liPucKrawTemp) if (item.X >= pkt1.X) this.liPolKrawDolna.Add(item);
                        this.liPolStopnie.Clear();
                        foreach (System.Drawing.RectangleF item in liStopien)
                            if (item.X >= pkt1.X || item.X + item.Width > pkt1.X) this.liPolStopnie.Add(item);
                        this.liPolPodstopnie.Clear();
                        foreach (System.Drawing.RectangleF item in liPodstop)
                            if (item.X >= pkt1.X || item.X + item.Width > pkt1.X) this.liPolPodstopnie.Add(item);
                        break;
                    // 4 keeps the part between pkt2 and pkt1. Index 0 is read after filtering, so
                    // the filtered edges must not be empty.
                    case 4:
                        //krawedz gorna - odejmuj wszystko co po lewej od pkt2 i po prawej od pkt1
                        this.liPolKrawGorna.Clear();
                        foreach (System.Drawing.PointF item in liPubKrawTemp)
                            if (item.X >= pkt2.X && item.X <= pkt1.X) this.liPolKrawGorna.Add(item);

                        // A point one stringer thickness to the right of the first kept point is
                        // put in front. Scale is 1 here, so model units match.
                        System.Drawing.PointF item_ = new PointF(this.liPolKrawGorna[0].X + grub_Policz_Bieg1, this.liPolKrawGorna[0].Y);
                        this.liPolKrawGorna.Insert(0, item_);

                        this.liPolKrawDolna.Clear();
                        foreach (System.Drawing.PointF item in liPucKrawTemp)
                            if (item.X >= pkt2.X && item.X <= pkt1.X) this.liPolKrawDolna.Add(item);
                        item_ = new PointF(this.liPolKrawDolna[0].X + grub_Policz_Bieg1, this.liPolKrawDolna[0].Y);
                        this.liPolKrawDolna.Insert(0, item_);

                        this.liPolStopnie.Clear();
                        foreach (System.Drawing.RectangleF item in liStopien)
                            if ((item.X >= pkt2.X && item.X < pkt1.X) || (item.X + item.Width > pkt2.X && item.X + item.Width <= pkt1.X))
                                this.liPolStopnie.Add(item);

                        this.liPolPodstopnie.Clear();
                        foreach (System.Drawing.RectangleF item in liPodstop)
                            if ((item.X >= pkt2.X && item.X < pkt1.X) || (item.X + item.Width > pkt2.X && item.X + item.Width <= pkt1.X))
                                this.liPolPodstopnie.Add(item);
                        break;
                    // 5 keeps the part at or left of pkt2, with the same leading thickness point
                    // as case 4.
                    case 5:
                        this.liPolKrawGorna.Clear();
                        foreach (System.Drawing.PointF item in liPubKrawTemp)
                            if (item.X <= pkt2.X) this.liPolKrawGorna.Add(item);
                        item_ = new PointF(this.liPolKrawGorna[0].X + grub_Policz_Bieg1, this.liPolKrawGorna[0].Y);
                        this.liPolKrawGorna.Insert(0, item_);

                        this.liPolKrawDolna.Clear();
                        foreach (System.Drawing.PointF item in liPucKrawTemp)
                            if (item.X <= pkt2.X) this.liPolKrawDolna.Add(item);
                        item_ = new PointF(this.liPolKrawDolna[0].X + grub_Policz_Bieg1, this.liPolKrawDolna[0].Y);
                        this.liPolKrawDolna.Insert(0, item_);

                        this.liPolStopnie.Clear();
                        foreach (System.Drawing.RectangleF item in liStopien)
                            if (item.X < pkt2.X || item.X + item.Width <= pkt2.X) this.liPolStopnie.Add(item);

                        this.liPolPodstopnie.Clear();
                        foreach (System.Drawing.RectangleF item in liPodstop)
                            if (item.X < pkt2.X || item.X + item.Width <= pkt2.X) this.liPolPodstopnie.Add(item);
                        break;
                }

                // Consecutive equal points, which the inserted crossings can create, are removed.
                // For example, [A, A, B, B] marks indexes 1 and 3.
                List<int> liIgnore = new List<int>();
                for (i = 1; i < liPolKrawGorna.Count; i++)//GORNA KRAWEDZ POLICZKA
                {
                    if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1])) liIgnore.Add(i);
                }
                // Indexes are removed from last to first so earlier removals do not shift later
                // ones. [A, A, B, B] becomes [A, B].
                for (i = liIgnore.Count - 1; i >= 0; i--) liPolKrawGorna.RemoveAt(liIgnore[i]);


                liIgnore = new List<int>();
                for (i = 1; i < liPolKrawDolna.Count; i++)//DOLNA KRAWEDZ POLICZKA
                {
                    if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1])) liIgnore.Add(i);
                }
                for (i = liIgnore.Count - 1; i >= 0; i--) liPolKrawDolna.RemoveAt(liIgnore[i]);
                System.Drawing.PointF refPt = new System.Drawing.PointF();
                System.Drawing.RectangleF refRect = new RectangleF();
                // Cases 5 and 7 use the drawing's top-left corner as the reference. The others use
                // the last upper-edge point, which needs a non-empty upper edge.
                if (indexFragmPol == 5 || indexFragmPol == 7) refPt = new System.Drawing.PointF(pt_Start_rys.X, pt_Start_rys.Y);
                else refPt = new System.Drawing.PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                //korektuj punktu

                for (i = 0; i < liPolKrawGorna.Count; i++)
                {
                    // Each point is moved relative to the reference. The division by scaleX keeps
                    // model units, since the scale is 1 in this mode.
                    ptPom = new PointF();
                    ptPom.X = liPolKrawGorna[i].X - refPt.X;
                    ptPom.X /= scaleX;
                    ptPom.Y = liPolKrawGorna[i].Y - refPt.Y;
                    ptPom.Y /= scaleX;
                    liPolKrawGorna[i] = ptPom;
                }

                for (i = 0; i < liPolKrawDolna.Count; i++)
                {
                    ptPom = new PointF();
                    ptPom.X = liPolKrawDolna[i].X - refPt.X;
                    ptPom.X /= scaleX;
                    ptPom.Y = liPolKrawDolna[i].Y - refPt.Y;
                    ptPom.Y /= scaleX;
                    liPolKrawDolna[i] = ptPom;
                }

                // Rectangles are shifted the same way. Width and height are only divided by the
                // scale.
                for (i = 0; i < liPolStopnie.Count; i++)
                {
                    refRect = new RectangleF();
                    refRect.X = liPolStopnie[i].X - refPt.X;
                    refRect.X /= scaleX;
                    refRect.Y = liPolStopnie[i].Y - refPt.Y;
                    refRect.Y /= scaleX;
                    refRect.Width = liPolStopnie[i].Width / scaleX;
                    refRect.Height = liPolStopnie[i].Height / scaleX;
                    liPolStopnie[i] = refRect;
                }

                for (i = 0; i < liPolPodstopnie.Count; i++)
                {
                    refRect = new RectangleF();
                    refRect.X = liPolPodstopnie[i].X - refPt.X;
                    refRect.X /= scaleX;
                    refRect.Y = liPolPodstopnie[i].Y - refPt.Y;
                    refRect.Y /= scaleX;
                    refRect.Width = liPolPodstopnie[i].Width / scaleX;
                    refRect.Height = liPolPodstopnie[i].Height / scaleX;
                    liPolPodstopnie[i] = refRect;
                }

                // The cut verticals and dimension points are shifted only for 7, the only case
                // that refilled them.
                for (i = 0; indexFragmPol == 7 && i < liPol_KrawPionowa.Count; i++)
                {
                    ptPom = new PointF();
                    ptPom.X = liPol_KrawPionowa[i].X - refPt.X;
                    ptPom.X /= scaleX;
                    ptPom.Y = liPol_KrawPionowa[i].Y - refPt.Y;
                    ptPom.Y /= scaleX;
                    liPol_KrawPionowa[i] = ptPom;
                }

                for (i = 0; indexFragmPol == 7 && i < liPol_DimPtsGorne.Count; i++)
                {
                    ptPom = new PointF();
                    ptPom.X = liPol_DimPtsGorne[i].X - refPt.X;
                    ptPom.X /= scaleX;
                    ptPom.Y = liPol_DimPtsGorne[i].Y - refPt.Y;
                    ptPom.Y /= scaleX;
                    liPol_DimPtsGorne[i] = ptPom;
                }

                for (i = 0; indexFragmPol == 7 && i < liPol_DimPtsDolne.Count; i++)
                {
                    ptPom = new PointF();
                    ptPom.X = liPol_DimPtsDolne[i].X - refPt.X;
                    ptPom.X /= scaleX;
                    ptPom.Y = liPol_DimPtsDolne[i].Y - refPt.Y;
                    ptPom.Y /= scaleX;
                    liPol_DimPtsDolne[i] = ptPom;
                }
            }

            //Wymiarowanie

            if (indexFragmPol == -1)
            {
                // Normal drawing: the dimension frame is the whole scaled drawing rectangle.
                bIBBDimLines = new RectangleF(pt_Start_rys.X, pt_Start_rys.Y, wTotal_resel * scaleX, hTotal_resel * scaleY);
                // The coordinate set-up and the mirror used for the profile are repeated, so the
                // dimensions are drawn with the same orientation.
                UstawUkladWspolrz(c, g);
                if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(w, 0);
                    g.ScaleTransform(-1, 1);
                }
                // The dimension-line object gets the inverted direction. It uses 1 decimal place
                // for step dimensions and 2 for the overall dimensions.
                liniaWym = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
                liniaWym.IloscMiejscPoPrzecinku = 2;
                liniaWym.s = scaleX;
                liniaWym.PominPionowe = false;
                liniaWym.PominPoziome = false;

                //rysuj krawedz gorna
                liniaWym.IloscMiejscPoPrzecinku = 1;
                // Each pair of neighbouring upper points gets a dimension. Its box spans both
                // points, measured from the later, left-hand point.
                for (int j = 1; j < liDimGorne.Count; j++)
                {
                    bIBBDimLines = new RectangleF(liDimGorne[j].X, liDimGorne[j].Y, Math.Abs(liDimGorne[j - 1].X - liDimGorne[j].X), Math.Abs(liDimGorne[j - 1].Y - liDimGorne[j].Y));
                    liniaWym.RysujWgBBox2(liDimGorne[j], liDimGorne[j - 1], scaleX, bIBBDimLines, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                // The lower points are dimensioned the same way, along the bottom edge.
                for (int j = 1; j < liDimDolne.Count; j++)
                {
                    bIBBDimLines = new RectangleF(liDimDolne[j].X, liDimDolne[j].Y, Math.Abs(liDimDolne[j - 1].X - liDimDolne[j].X), Math.Abs(liDimDolne[j - 1].Y - liDimDolne[j].Y));
                    liniaWym.RysujWgBBox2(liDimDolne[j], liDimDolne[j - 1], scaleX, bIBBDimLines, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                bIBBDimLines = new RectangleF(pt_Start_rys.X, pt_Start_rys.Y, wTotal_resel * scaleX, hTotal_resel * scaleY);
                //rysuj krawedz dolna
                liniaWym.IloscMiejscPoPrzecinku = 2;
                // The bottom length is split into three spans: from the last lower point to the
                // landing cut, from there to the winder cut, and from there to the bottom-right
                // corner.
                liniaWym.RysujWgBBox2(liDimDolne[liDimDolne.Count - 1], new PointF(ptPodest.X - szerBiegu * scaleX, ptPodest.Y), scaleX, bIBBDimLines, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                liniaWym.RysujWgBBox2(new PointF(ptPodest.X - szerBiegu * scaleX, ptPodest.Y), new PointF(ptZabPocz.X - szerBiegu * scaleX, ptZabPocz.Y), scaleX, bIBBDimLines, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                liniaWym.RysujWgBBox2(new PointF(ptZabPocz.X - szerBiegu * scaleX, ptZabPocz.Y), liPt_Rys1[0], scaleX, bIBBDimLines, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                // The overall bottom length is passed with 1 as the last argument instead of 0.
                liniaWym.RysujWgBBox2(liDimDolne[liDimDolne.Count - 1], liPt_Rys1[0], scaleX, bIBBDimLines, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                // The height is dimensioned on the left edge, between the bottom-right and
                // top-left corners.
                liniaWym.RysujWgBBox2(liPt_Rys1[0], new PointF(pt_Start_rys.X, pt_Start_rys.Y), scaleX, bIBBDimLines, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // The edges are drawn as smooth curves through the corners with their own
                // tensions, or as straight segments. A curve needs at least two points.
                if (this.TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (liPubKrawTemp.Count > 1) g.DrawCurve(penRys, liPubKrawTemp.ToArray(), this.CurveTension_KrawGornaPol);
                    if (liPucKrawTemp.Count > 1) g.DrawCurve(penRys, liPucKrawTemp.ToArray(), this.CurveTension_KrawDolnaPol);
                }
                else
                {
                    for (i = 0; i < liPubKrawTemp.Count - 1; i++) g.DrawLine(penRys, liPubKrawTemp[i], liPubKrawTemp[i + 1]);
                    for (i = 0; i < liPucKrawTemp.Count - 1; i++) g.DrawLine(penRys, liPucKrawTemp[i], liPucKrawTemp[i + 1]);
                }
                // Both edge chains are joined to the bottom-right and top-left corners to close
                // the stringer outline.
                g.DrawLine(penRys, liPt_Rys1[0], liPucKrawTemp[0]);
                g.DrawLine(penRys, liPt_Rys1[0], liPubKrawTemp[0]);
                g.DrawLine(penRys, pt_Start_rys, liPubKrawTemp[liPubKrawTemp.Count - 1]);
                g.DrawLine(penRys, pt_Start_rys, liPucKrawTemp[liPucKrawTemp.Count - 1]);

                //dodatkowe linie lub punkty dla specjalnych wykrojow

                System.Drawing.Pen penLinieDodat = new System.Drawing.Pen(this.Podglad.KolorUzytk.Stopnie);
                // The pattern is 4 units on and 4 off, used for the two cut verticals.
                float[] dashPatern = { 4f, 4f };
                penLinieDodat.DashPattern = dashPatern;
                // Dashed verticals mark the winder and landing cut positions over the full drawing
                // height. They match pkt1 and pkt2 in fragment mode.
                g.DrawLine(penLinieDodat, new PointF(ptZabPocz.X - szerBiegu * scaleX, liPt_Rys1[0].Y), new PointF(ptZabPocz.X - szerBiegu * scaleX, pt_Start_rys.Y));
                g.DrawLine(penLinieDodat, new PointF(ptPodest.X - szerBiegu * scaleX, liPt_Rys1[0].Y), new PointF(ptPodest.X - szerBiegu * scaleX, pt_Start_rys.Y));
            }
            // The caller's direction is restored before returning.
            this.m_KierunekBiegu = kierunek_bkp;

            return ret;
        }
    }
}
