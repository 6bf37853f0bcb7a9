/*
 * Draws or stores a flattened side view of steps along three straight runs joined by two Zabieg2D
 * sections, scaled to fit c. One pass that shares offsetTop builds the steps right to left and
 * upward: run 1, the Zabiegi[2] section measured from zab_off, run 2, the Zabiegi[3] section
 * measured from zab_off2, then run 3. Tread and riser rectangles give upper and lower edge points,
 * and their centre line is offset to outline a piece HPoliczka high. With indexFragmPol -1 this is
 * drawn with dimensions; with 6, 0, 1 or 2 the whole piece, or one part split at zab_off and
 * zab_off2, goes to the liPol lists. The GetDrawingSize_RozwWewnPoliczka_ZabZab result is always
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    //KLASA GLOWNA SCHODOW
    public partial class Schody_C : Schody2D, ISerializable
    {
        //-------------------------------------------------------------------------------

        protected SizeF[] RysujRozwWewnPoliczka_ZabZab_v1(Rectangle c, Graphics g, int indexFragmPol)
        {
            // This array is replaced by the GetDrawingSize_RozwWewnPoliczka_ZabZab result before
            // it is used. Element 0 is the drawing extent dx, dy in model units, and element 1 is
            // the pixel allowance bbxd, bbyd taken off the area before scaling. Both return paths
            // hand back this array unchanged, including the early one taken when the piece is too
            // narrow to draw.
            SizeF[] returnArr = new SizeF[2];

            // The usable area is two pixels smaller than c each way, and outside print mode the
            // preview toolbar height is also taken off the height. Example: c of 802 by 602 with a
            // 30 pixel toolbar gives 800 by 570 in preview and 800 by 600 when printing.
            int drawAreaWidth = c.Width - 2;
            int drawAreaHeigth = 0;
            if (TrybRysowania == enTrybRysowania.Print)
                drawAreaHeigth = c.Height - 2;
            else
                drawAreaHeigth = c.Height - PreviewFormToolbarHeight - 2;

            // The coordinate setup is applied before any transform of this method. The same call
            // and the same mirroring are repeated before dimensioning near the end, so the two
            // places have to stay in step.
            UstawUkladWspolrz(c, g);

                //jesli lewy bieg - ustawienie trans. wsp.
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    // For Lewoskretne the X axis is mirrored across the area: translating by
                    // drawAreaWidth and then scaling X by -1 maps x to drawAreaWidth - x. The
                    // geometry below is therefore always computed one way and only flipped on
                    // output. Example: with a width of 800, x 100 is drawn at 700.
                    g.TranslateTransform(drawAreaWidth, 0);
                    g.ScaleTransform(-1, 1);
                }

                #region Variables

                // Index 1 of PoliczkiCollection supplies every dimension of the piece. Zabiegi[2]
                // and Zabiegi[3] supply the two sections, and Biegi[0] supplies the step sizes
                // used for all three straight runs.
                int indxBieg1 = 1;
                int indxBieg2 = 2;
                int indxBieg3 = 3;

                // Run 1 takes the steps before the Zabiegi[2] section, and run 2 takes the steps
                // after it. From Zabiegi[3] only its section count and the steps after it (run 3)
                // are read, so run 2 is counted once.
                int liczbataPiechodenia_biec1 = ((Zabieg2D)Zabiegi[indxBieg2]).LiczbaStopniPrzed;  //ilosc stopni biegu dolego
                int liczbataPiechodenia_zabieg1 = ((Zabieg2D)Zabiegi[indxBieg2]).LiczbaStopniZabiegowych;
                int liczbataPiechodenia_biec2 = ((Zabieg2D)Zabiegi[indxBieg2]).LiczbaStopniZa; //ilosc stopni biegu goronego


                int liczbataPiechodenia_zabieg2 = ((Zabieg2D)Zabiegi[indxBieg3]).LiczbaStopniZabiegowych;
                int liczbataPiechodenia_biec3 = ((Zabieg2D)Zabiegi[indxBieg3]).LiczbaStopniZa; //ilosc stopni biegu goronego

                float Hstopnia = ((Bieg2D)Biegi[0]).Wysokosc;
                // Every step climbs Hfaktstopnia and every straight step advances BStopnia.
                // BStopnia plus BNosekStopnia is the drawn length of a straight tread, and nosek
                // sets how far the riser sits in from the tread end.
                float Hfaktstopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
                float BStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
                float BNosekStopnia = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                // odstWpion is the horizontal distance from the right edge of the box to the first
                // step point of run 1. It is subtracted again when zab_off is placed, so both stay
                // consistent.
                float odstWpion = Policzki.PoliczkiCollection[indxBieg1].WystepDolny;
                float wBocznePion = Policzki.PoliczkiCollection[indxBieg1].Info_Podstawa;
                float odstWpionStopKrawGorna = Policzki.PoliczkiCollection[indxBieg1].OdstepPionStopKrawGorna;
                float D = Policzki.PoliczkiCollection[indxBieg1].WysokoscPion;
                float HPoliczka = Policzki.PoliczkiCollection[indxBieg1].Wysokosc;
                float MinWysStykuStropowego = Policzki.PoliczkiCollection[indxBieg1].MinWysStykuStropowego;
                float grubStopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
                float nosek = ((Bieg2D)Biegi[0]).Stopien.Nosek;
                float grubPodstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
                float grubPoliczka = Policzki.PoliczkiCollection[indxBieg1].Grubosc;
                float odstUkosnyStopKgPoliczek = Policzki.PoliczkiCollection[indxBieg1].Info_OdstUkosnyStopKrawDolna;
                float kat = Policzki.PoliczkiCollection[indxBieg1].Info_KatPoliczka;                
                // This projects the slanted distance: sin(90° - kat) equals cos(kat), with the
                // angle converted from degrees by 2π/360. Example: 30 with kat 30 gives 30 × 0.866
                // ≈ 25.98. The result is added below each tread to give the lower edge points, and
                // it is taken off again when the tread centre line is built.
                float odstUkosnyStopKgPoliczekRzut = odstUkosnyStopKgPoliczek * (float)Math.Sin((90 - kat) * (2 * Math.PI / 360));
                // This is the distance between the end of a straight run and the reference point
                // of a section. Each distance is used twice, once before and once after its
                // section, when zab_off, run 2, zab_off2 and run 3 are placed.
                float zabieg1_odstDoPktZbiegu = ((Zabieg2D)Zabiegi[indxBieg2]).InfoOdstepDoPunktuZbiegu;
                float zabieg2_odstDoPktZbiegu = ((Zabieg2D)Zabiegi[indxBieg3]).InfoOdstepDoPunktuZbiegu;

                PointF p = new PointF();
                PointF p1 = new PointF();
                c2dLine line1 = new c2dLine();
                c2dLine line2 = new c2dLine();
                // This one pen draws the treads, risers, outline and short left edge. A separate
                // dashed pen is made only for the two cut lines at the end.
                Pen PenStopnie = new Pen(Podglad.KolorUzytk.Stopnie);

                // When this is false, no riser rectangle is made anywhere, in the straight runs or
                // in the sections, so podstopnieList stays empty.
                bool isPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;

                // offsetTop is the Y of the last step point, carried through all five layout loops
                // in order. It starts odstWpionStopKrawGorna × scale above the bottom corner, and
                // each step subtracts Hfaktstopnia × ZoomScaling. Reordering the loops would
                // therefore change the height of every later step.
                float offsetTop = 0;
                
                // Both lists keep rectangles in drawing coordinates even when nothing is drawn.
                // The fragment cases filter them by X against zab_off and zab_off2.
                List<RectangleF> stopnieList = new List<RectangleF>();
                List<RectangleF> podstopnieList = new List<RectangleF>();
                
                #endregion

            //--------
                //punkty determinujace skale rysunku
                returnArr = GetDrawingSize_RozwWewnPoliczka_ZabZab(indxBieg2, indxBieg3);
                //skala
                float ZoomScaling;
                float dx = returnArr[0].Width;
                float dy = returnArr[0].Height;
                int bbxd = (int)returnArr[1].Width;
                int bbyd = (int)returnArr[1].Height;
                // The scale is the smaller of the width fit and the height fit after the allowance
                // is removed. Example: 800 wide with bbxd 100 and dx 3500 gives 0.2; 570 high with
                // bbyd 120 and dy 3000 gives 0.15. So 0.15 is kept and then multiplied by
                // ZoomFactor.
                float skalaX = (drawAreaWidth - bbxd) / dx;
                float skalaY = (drawAreaHeigth - bbyd) / dy;
                ZoomScaling = skalaX < skalaY ? skalaX : skalaY;
                ZoomScaling *= (float)ZoomFactor;
                // The zoomed scale is clamped to MIN_S..MAX_S. In print mode with TrybSkali Skala,
                // the whole result is replaced by WspSkalowania, which is not clamped.
                ZoomScaling = ZoomScaling < MIN_S ? MIN_S : ZoomScaling;
                ZoomScaling = ZoomScaling > MAX_S ? MAX_S : ZoomScaling;
                //wsp. dla ktorych nie wykonywano skalowania wg ustawien danego wydruku (utworzenie pliku pdf itp.)
                if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                    ZoomScaling = WspSkalowania;
                ////wsp. skalowania dla podgladu
                Podglad.WspSkaliPodgladu = ZoomScaling;
                //skalowanie wszystkich wymiarow (NIE rysunku) wg wspolczynnika skali rysunku
                if (indexFragmPol != -1)
                    ZoomScaling = 1;

                // Podglad.WspSkaliPodgladu has already received the real scale, but in fragment
                // mode ZoomScaling is now 1, so every coordinate below is in model units. plPoint
                // is the top-left corner of the dx by dy box, centred in the area. Example: width
                // 800, dx 3500 and scale 0.2 give X = (800 - 700) / 2 = 50.
                PointF plPoint = new PointF((drawAreaWidth - (dx * ZoomScaling)) / 2, (drawAreaHeigth - (dy * ZoomScaling)) / 2);
                // The centred corner is published to Podglad as the insertion point and later
                // becomes minPt. In fragment modes 2 and 6 it is also the local origin of the
                // stored lists.
                Podglad.ptBlockInsertionPoint.X = plPoint.X; Podglad.ptBlockInsertionPoint.Y = plPoint.Y;
                
                //drawing if wh > 0
                if ((float)(dx * ZoomScaling) <= (float)(grubPoliczka * ZoomScaling + 5 * ZoomScaling))
                    return returnArr;

                    #region Generate and drawc

                    // This point is reached only when dx exceeds grubPoliczka + 5, since for a
                    // positive scale both sides of the test share the factor. Otherwise the method
                    // has already returned the size pair with nothing drawn and no liPol list
                    // changed. The clip is the box grown by one pixel on each side.
                    RectangleF clipRect = new RectangleF();
                    clipRect.X = (float)plPoint.X - 1;
                    clipRect.Y = (float)plPoint.Y - 1;
                    clipRect.Width = ((float)(dx * ZoomScaling)) + 2;
                    clipRect.Height = ((float)(dy * ZoomScaling)) + 2;
                    g.SetClip(clipRect);

                    PointF ptBottom = new PointF();
                    List<PointF> lstPt_drawOrigins = new List<PointF>();
                    #region r1

                        #region c,ck

                    //punkty maksymalne i poczatkowe rysunku
                    ptBottom.X = (float)plPoint.X + ((float)(dx * ZoomScaling));
                    // ptBottom starts as the bottom-right corner of the box. That corner is kept
                    // as lstPt_drawOrigins[0], the fixed anchor for the right edge, the bottom
                    // reference line, the frame lines and the dimensions, while ptBottom itself is
                    // reused for each new point.
                    ptBottom.Y = (float)plPoint.Y + ((float)(dy * ZoomScaling));
                    lstPt_drawOrigins.Insert(0, ptBottom);

                    //punkty gorne i dolne                
                    List<PointF> PUpper_bieg1 = new List<PointF>();
                    // Upper points are the step points. Lower points are the left ends of the
                    // treads, pushed down by the tread thickness plus the projected distance. The
                    // upper and lower lists of each stage stay index-aligned, and the centre line
                    // construction relies on that.
                    List<PointF> PLower_bieg1 = new List<PointF>();
                    //biegi stale - rozw. od lewej
                        //bieg 1
                        offsetTop = ptBottom.Y - odstWpionStopKrawGorna * ZoomScaling;
                            // Straight run 1 works right to left: step i sits odstWpion + i ×
                            // BStopnia in from the right edge, one Hfaktstopnia above the previous
                            // step. Example at scale 1 with odstWpion 50, BStopnia 250 and
                            // Hfaktstopnia 180: step 0 is at X = right - 50 and step 2 at right -
                            // 550, each 180 higher than the one before.
                            for (int i = 0; i < liczbataPiechodenia_biec1; i++)
                            {
                                //punkt gorny
                                ptBottom = new PointF();
                                ptBottom.X = lstPt_drawOrigins[0].X - (odstWpion + i * BStopnia) * ZoomScaling;
                                ptBottom.Y = offsetTop - Hfaktstopnia * ZoomScaling;

                                offsetTop = ptBottom.Y;

                                PUpper_bieg1.Add(ptBottom);

                                //wymiary stopni prost.
                                RectangleF rect = new RectangleF();
                                //stopien
                                rect.X = ptBottom.X - BStopnia * ZoomScaling - BNosekStopnia * ZoomScaling;
                                    // The tread hangs odstWpionStopKrawGorna below its step point
                                    // and extends BStopnia + BNosekStopnia to the left. As a
                                    // result, consecutive treads overlap horizontally by
                                    // BNosekStopnia.
                                    rect.Y = ptBottom.Y + odstWpionStopKrawGorna * ZoomScaling;
                                    rect.Width = BStopnia * ZoomScaling + BNosekStopnia * ZoomScaling;
                                    rect.Height = grubStopnicy * ZoomScaling;
                                    if (indexFragmPol == -1)
                                        g.DrawRectangle(PenStopnie, rect.X, rect.Y, rect.Width, rect.Height);
                                    stopnieList.Add(rect);

                                //punkt dolny
                                ptBottom = new PointF();
                                ptBottom.X = rect.X;
                                // The lower point sits under the tread's left end, below its
                                // bottom face by odstUkosnyStopKgPoliczekRzut.
                                ptBottom.Y = rect.Y + grubStopnicy * ZoomScaling + odstUkosnyStopKgPoliczekRzut * ZoomScaling;

                                PLower_bieg1.Add(ptBottom);                            

                                //podstopnica
                                if (isPodstopnica)
                                {
                                    // The riser is moved under the right part of the tread, ending
                                    // nosek short of the tread's right end, and fills the rest of
                                    // one step height below the tread. Example at scale 1 with
                                    // BStopnia 250, BNosekStopnia 40, nosek 40 and grubPodstopnicy
                                    // 20: the tread spans -290..0 from the step point and the
                                    // riser spans -60..-40.
                                    rect.X += BStopnia * ZoomScaling + BNosekStopnia * ZoomScaling - nosek * ZoomScaling - grubPodstopnicy * ZoomScaling;
                                    rect.Y += grubStopnicy * ZoomScaling;
                                    rect.Width = grubPodstopnicy * ZoomScaling;
                                    rect.Height = Hfaktstopnia * ZoomScaling - grubStopnicy * ZoomScaling;                                    

                                    if (indexFragmPol == -1)
                                        g.DrawRectangle(PenStopnie, rect.X, rect.Y, rect.Width, rect.Height);
                                    podstopnieList.Add(rect);
                                }
                            }                            
                        //bieg zbiegowy 1   |
                        List<PointF> lstP, lstP2;
                        lstP = new List<PointF>();
                        lstP2 = new List<PointF>();
                        PointF zab_off = new PointF();
                        // zab_off lies past the end of run 1 by the section distance: right edge
                        // minus odstWpion, minus all run 1 steps, minus zabieg1_odstDoPktZbiegu,
                        // at the bottom Y. Example at scale 1: 50 + 3 × 250 + 120 puts it 920 left
                        // of the right edge. It is the origin of this section's coordinates and
                        // the right cut position for fragments.
                        zab_off.X = lstPt_drawOrigins[0].X - odstWpion * ZoomScaling - liczbataPiechodenia_biec1 * BStopnia * ZoomScaling - zabieg1_odstDoPktZbiegu * ZoomScaling;
                        zab_off.Y = lstPt_drawOrigins[0].Y;
                            float dl_wcSwZ1 = 0;
                            List<StopienInfo> lstStop_bieg = new List<StopienInfo>();
                            // Section coordinates are requested with a 0, 0 origin, so every Punkt
                            // read below is a distance from zab_off. The list may hold several
                            // entries for one step number.
                            lstStop_bieg = ((Zabieg2D)Zabiegi[indxBieg2]).ObliczWspStopniFull_ZabiegDolny(((Zabieg2D)Zabiegi[indxBieg2]).StopnieZabInfo, 0, 0, BNosekStopnia, TypSchodow);

                            // src_num skips an entry whose NumStopnia equals the one just handled.
                            // Only consecutive repeats are skipped, and the -1 start lets the
                            // first entry through.
                            int src_num = -1;                            
                            foreach (StopienInfo lstStp in lstStop_bieg)
                            {                                
                                if (src_num != lstStp.NumStopnia)
                                {
                                    // The inner cut lengths are computed on the entry here, before
                                    // DlugWcieciaWewn and DlugWcieciaWewn2 are read below.
                                    lstStp.ObliczDlugWciec_ZabiegDolny(0, 0);
                                    //punkt
                                    Punkt pp = lstStp.Wspolrzedne[0];
                                    ptBottom = new PointF();
                                    // The first coordinate is measured along Y when Y is not zero
                                    // to one decimal, and along X otherwise; in this section it is
                                    // always taken to the left of zab_off. Example: (0, 0.04)
                                    // rounds Y to 0, so X is used; (0, 310) gives zab_off.X - 310
                                    // × scale.
                                    if (Math.Round(pp.Y, 1) != 0)
                                        ptBottom.X = zab_off.X - (float)pp.Y * ZoomScaling;
                                    else
                                        ptBottom.X = zab_off.X - (float)pp.X * ZoomScaling;
                                    ptBottom.Y = offsetTop - Hfaktstopnia * ZoomScaling;
                                    offsetTop = ptBottom.Y;

                                    //dlug. wciecia
                                    dl_wcSwZ1 = lstStp.DlugWcieciaWewn;                                    
                                    // The tread length is the inner cut length, with the second
                                    // length added when the step has six coordinates. Example: 180
                                    // and 60 on a six-point step give 240; a four-point step gives
                                    // only 180.
                                    dl_wcSwZ1 = lstStp.Wspolrzedne.Count == 6 ? dl_wcSwZ1 + lstStp.DlugWcieciaWewn2 : dl_wcSwZ1;                                    

                                    //punkt rysowania
                                    lstP.Add(ptBottom);

                                    //stopien
                                    RectangleF rect = new RectangleF();
                                    // Unlike the straight treads, this one extends only the cut
                                    // length to the left of its step point, with no nose added.
                                    rect.X = ptBottom.X - dl_wcSwZ1 * ZoomScaling;
                                    rect.Y = ptBottom.Y + odstWpionStopKrawGorna * ZoomScaling;
                                    rect.Width = dl_wcSwZ1 * ZoomScaling;
                                    rect.Height = grubStopnicy * ZoomScaling;
                                    if (indexFragmPol == -1)
                                        g.DrawRectangle(PenStopnie, rect.X, rect.Y, rect.Width, rect.Height);
                                    
                                    stopnieList.Add(rect);

                                    //punkt dolny
                                    ptBottom = new PointF();
                                    ptBottom.X = rect.X;
                                    ptBottom.Y = rect.Y + grubStopnicy * ZoomScaling + odstUkosnyStopKgPoliczekRzut * ZoomScaling;

                                    lstP2.Add(ptBottom);

                                    //podstopnica
                                    foreach (StopienInfo stp in ((Zabieg2D)Zabiegi[indxBieg2]).PodstopnieInfo)
                                    {
                                        // Because of the break, only the first riser entry with
                                        // the same step number is used. With isPodstopnica false
                                        // the search stops at that first match without making a
                                        // riser, so none of this section's risers are drawn or
                                        // listed.
                                        if (stp.NumStopnia == lstStp.NumStopnia)
                                        {
                                            List<Punkt> _lp = stp.Wspolrzedne;
                                            if (!isPodstopnica)
                                                break;

                                            // Index 1 of the riser coordinates gives the
                                            // rectangle's X, and index 0 gives the other end. Both
                                            // ends use the same axis choice as the step point,
                                            // decided by index 1 alone.
                                            Punkt pointP = _lp[1];
                                            Punkt pointK = _lp[0];
                                            PointF ppo = new PointF();
                                            PointF ppk = new PointF();
                                            if (Math.Round(pointP.Y, 1) != 0)
                                            {
                                                ppo.X = zab_off.X - (float)pointP.Y * ZoomScaling;
                                                ppk.X = zab_off.X - (float)pointK.Y * ZoomScaling;
                                            }
                                            else
                                            {
                                                ppo.X = zab_off.X - (float)pointP.X * ZoomScaling;
                                                ppk.X = zab_off.X - (float)pointK.X * ZoomScaling;
                                            }

                                            rect.X = ppo.X;
                                            // rect still holds this step's tread rectangle, so the
                                            // riser starts directly under the tread.
                                            rect.Y += grubStopnicy * ZoomScaling;
                                            // The width is the absolute span between the two
                                            // projected ends, so it stays non-negative whichever
                                            // end lies further left. X stays at the index 1 end.
                                            rect.Width = (float)(Math.Abs(ppk.X - ppo.X));
                                            rect.Height = Hfaktstopnia * ZoomScaling - grubStopnicy * ZoomScaling;

                                            if (indexFragmPol == -1)
                                                g.DrawRectangle(PenStopnie, rect.X, rect.Y, rect.Width, rect.Height);
                                            podstopnieList.Add(rect);
                                            break;
                                        }
                                    }                                    
                                    src_num = lstStp.NumStopnia;
                                }
                            }

                            //bieg 2    -|
                            List<PointF> lstP_b2, lstP2_b2;
                                lstP_b2 = new List<PointF>();
                                lstP2_b2 = new List<PointF>();
                                for (int i = 0; i < liczbataPiechodenia_biec2; i++)
                                {
                                    //punkt gorny
                                    ptBottom = new PointF();
                                    // Run 2 starts one section distance to the left of zab_off and
                                    // otherwise repeats run 1: step i is at zab_off.X -
                                    // (zabieg1_odstDoPktZbiegu + i × BStopnia) × scale. Its
                                    // heights continue from the last section step.
                                    ptBottom.X = zab_off.X - zabieg1_odstDoPktZbiegu * ZoomScaling - i * BStopnia * ZoomScaling;
                                    ptBottom.Y = offsetTop - Hfaktstopnia * ZoomScaling;

                                    offsetTop = ptBottom.Y;                                

                                    lstP_b2.Add(ptBottom);

                                    //wymiary stopni prost.
                                    RectangleF rect = new RectangleF();
                                    //stopien
                                    rect.X = ptBottom.X - BStopnia * ZoomScaling - BNosekStopnia * ZoomScaling;
                                    rect.Y = ptBottom.Y + odstWpionStopKrawGorna * ZoomScaling;
                                    rect.Width = BStopnia * ZoomScaling + BNosekStopnia * ZoomScaling;
                                    rect.Height = grubStopnicy * ZoomScaling;
                                    if (indexFragmPol == -1)
                                        g.DrawRectangle(PenStopnie, rect.X, rect.Y, rect.Width, rect.Height);
                                    stopnieList.Add(rect);

                                    //punkt dolny
                                    ptBottom = new PointF();
                                    ptBottom.X = rect.X;
                                    ptBottom.Y = rect.Y + grubStopnicy * ZoomScaling + odstUkosnyStopKgPoliczekRzut * ZoomScaling;

                                    lstP2_b2.Add(ptBottom);

                                    //podstopnica
                                    if (isPodstopnica)
                                    {
                                        rect.X += BStopnia * ZoomScaling + BNosekStopnia * ZoomScaling - nosek * ZoomScaling - grubPodstopnicy * ZoomScaling;
                                        rect.Y += grubStopnicy * ZoomScaling;
                                        rect.Width = grubPodstopnicy * ZoomScaling;
                                        rect.Height = Hfaktstopnia * ZoomScaling - grubStopnicy * ZoomScaling;

                                        if (indexFragmPol == -1)
                                            g.DrawRectangle(PenStopnie, rect.X, rect.Y, rect.Width, rect.Height);
                                        podstopnieList.Add(rect);
                                    }
                                }

                            //bieg zbiegowy 2 "   

                        List<PointF> lstP_b3, lstP2_b3;
                            lstP_b3 = new List<PointF>();
                            lstP2_b3 = new List<PointF>();
                            PointF zab_off2 = new PointF();
                            // zab_off2 is reached from zab_off the same way: past the first
                            // section distance, all run 2 steps and the second section distance.
                            // Example at scale 1 with distances 120 and 100 and four run 2 steps
                            // of 250: 120 + 1000 + 100 = 1220 left of zab_off.
                            zab_off2.X = zab_off.X - zabieg1_odstDoPktZbiegu * ZoomScaling - liczbataPiechodenia_biec2 * BStopnia * ZoomScaling - zabieg2_odstDoPktZbiegu * ZoomScaling;
                            zab_off2.Y = lstPt_drawOrigins[0].Y;
                                dl_wcSwZ1 = 0;
                                lstStop_bieg = new List<StopienInfo>();
                                // The upper section uses ObliczWspStopniFull_ZabiegGorny and
                                // ObliczDlugWciec_ZabiegGorny. Otherwise the loop repeats the
                                // lower one step for step.
                                lstStop_bieg = ((Zabieg2D)Zabiegi[indxBieg3]).ObliczWspStopniFull_ZabiegGorny(((Zabieg2D)Zabiegi[indxBieg3]).StopnieZabInfo, 0, 0, BNosekStopnia, TypSchodow);

                                src_num = -1;                            
                                foreach (StopienInfo lstStp in lstStop_bieg)
                                {
                                    if (src_num != lstStp.NumStopnia)
                                    {
                                        lstStp.ObliczDlugWciec_ZabiegGorny(0, 0);
                                        //punkt
                                        Punkt pp = lstStp.Wspolrzedne[0];
                                        ptBottom = new PointF();
                                        // Here a nonzero Y coordinate is added, placing the point
                                        // to the right of zab_off2, while an X coordinate is still
                                        // subtracted. The lower section subtracts both.
                                        if (Math.Round(pp.Y, 1) != 0)
                                            ptBottom.X = zab_off2.X + (float)pp.Y * ZoomScaling;
                                        else
                                            ptBottom.X = zab_off2.X - (float)pp.X * ZoomScaling;
                                        ptBottom.Y = offsetTop - Hfaktstopnia * ZoomScaling;
                                        offsetTop = ptBottom.Y;

                                        //dlug. wciecia
                                        dl_wcSwZ1 = lstStp.DlugWcieciaWewn;
                                        dl_wcSwZ1 = lstStp.Wspolrzedne.Count == 6 ? dl_wcSwZ1 + lstStp.DlugWcieciaWewn2 : dl_wcSwZ1;

                                        lstP_b3.Add(ptBottom);

                                        //stopien
                                        RectangleF rect = new RectangleF();
                                        rect.X = ptBottom.X - dl_wcSwZ1 * ZoomScaling;
                                        rect.Y = ptBottom.Y + odstWpionStopKrawGorna * ZoomScaling;
                                        rect.Width = dl_wcSwZ1 * ZoomScaling;
                                        rect.Height = grubStopnicy * ZoomScaling;

                                        if (indexFragmPol == -1)
                                            g.DrawRectangle(PenStopnie, rect.X, rect.Y, rect.Width, rect.Height);
                                        stopnieList.Add(rect);

                                        //punkt dolny
                                        ptBottom = new PointF();
                                        ptBottom.X = rect.X;
                                        ptBottom.Y = rect.Y + grubStopnicy * ZoomScaling + odstUkosnyStopKgPoliczekRzut * ZoomScaling;

                                        lstP2_b3.Add(ptBottom);

                                        //podstopnica
                                        foreach (StopienInfo stp in ((Zabieg2D)Zabiegi[indxBieg3]).PodstopnieInfo)
                                        {
                                            if (stp.NumStopnia == lstStp.NumStopnia)
                                            {
                                                List<Punkt> _lp = stp.Wspolrzedne;
                                                if (!isPodstopnica)
                                                    break;

                                                Punkt pointP = _lp[1];
                                                Punkt pointK = _lp[0];
                                                PointF ppo = new PointF();
                                                PointF ppk = new PointF();
                                                // The riser ends follow the same axis rule and signs
                                                // as the step point: Y-based ends go to the right of
                                                // zab_off2 and X-based ends to the left.
                                                if (Math.Round(pointP.Y, 1) != 0)
                                                {
                                                    ppo.X = zab_off2.X + (float)pointP.Y * ZoomScaling;
                                                    ppk.X = zab_off2.X + (float)pointK.Y * ZoomScaling;
                                                }
                                                else
                                                {
                                                    ppo.X = zab_off2.X - (float)pointP.X * ZoomScaling;
                                                    ppk.X = zab_off2.X - (float)pointK.X * ZoomScaling;
                                                }

                                                rect.X = ppo.X;
                                                rect.Y += grubStopnicy * ZoomScaling;
                                                rect.Width = (float)(Math.Abs(ppk.X - ppo.X));
                                                rect.Height = Hfaktstopnia * ZoomScaling - grubStopnicy * ZoomScaling;

                                                if (indexFragmPol == -1)
                                                    g.DrawRectangle(PenStopnie, rect.X, rect.Y, rect.Width, rect.Height);
                                                podstopnieList.Add(rect);
                                                break;
                                            }
                                        }
                                        src_num = lstStp.NumStopnia;
                                    }
                                }
                            //bieg 3    /-
                            List<PointF> lstP_b4, lstP2_b4;
                                lstP_b4 = new List<PointF>();
                                lstP2_b4 = new List<PointF>();
                                for (int i = 0; i < liczbataPiechodenia_biec3; i++)
                                {
                                    //punkt gorny
                                    ptBottom = new PointF();
                                    // Run 3 starts one zabieg2_odstDoPktZbiegu left of zab_off2
                                    // and moves BStopnia further left per step, still climbing
                                    // from the last offsetTop.
                                    ptBottom.X = zab_off2.X - zabieg2_odstDoPktZbiegu * ZoomScaling - i * BStopnia * ZoomScaling;
                                    ptBottom.Y = offsetTop - Hfaktstopnia * ZoomScaling;

                                    offsetTop = ptBottom.Y;                                

                                    lstP_b4.Add(ptBottom);

                                    //wymiary stopni prost.
                                    RectangleF rect = new RectangleF();
                                    //stopien
                                    rect.X = ptBottom.X - BStopnia * ZoomScaling - BNosekStopnia * ZoomScaling;
                                    rect.Y = ptBottom.Y + odstWpionStopKrawGorna * ZoomScaling;
                                    rect.Width = BStopnia * ZoomScaling + BNosekStopnia * ZoomScaling;
                                    rect.Height = grubStopnicy * ZoomScaling;
                                    if (indexFragmPol == -1)
                                        g.DrawRectangle(PenStopnie, rect.X, rect.Y, rect.Width, rect.Height);
                                    stopnieList.Add(rect);

                                    //punkt dolny
                                    ptBottom = new PointF();
                                    ptBottom.X = rect.X;
                                    ptBottom.Y = rect.Y + grubStopnicy * ZoomScaling + odstUkosnyStopKgPoliczekRzut * ZoomScaling;

                                    lstP2_b4.Add(ptBottom);

                                    //podstopnica
                                    if (isPodstopnica)
                                    {
                                        rect.X += BStopnia * ZoomScaling + BNosekStopnia * ZoomScaling - nosek * ZoomScaling - grubPodstopnicy * ZoomScaling;
                                        rect.Y += grubStopnicy * ZoomScaling;
                                        rect.Width = grubPodstopnicy * ZoomScaling;
                                        rect.Height = Hfaktstopnia * ZoomScaling - grubStopnicy * ZoomScaling;

                                        if (indexFragmPol == -1)
                                            g.DrawRectangle(PenStopnie, rect.X, rect.Y, rect.Width, rect.Height);
                                        podstopnieList.Add(rect);
                                    }
                                }

                            //pionowa krawedz lewa
                            if (indexFragmPol == -1)
                                g.DrawLine(PenStopnie, new PointF(plPoint.X, plPoint.Y + odstWpionStopKrawGorna * ZoomScaling), new PointF(plPoint.X, plPoint.Y + odstWpionStopKrawGorna * ZoomScaling + grubStopnicy * ZoomScaling));
                    #endregion
                //rysowanie
                //declare poli points
                //kraw gorna
                List<PointF> _ptPolKrawGorna = new List<PointF>();                
                // The upper edge chains the step points in layout order. A section's points are
                // included only when it has more than two section steps, even though its treads
                // were still drawn and listed. plPoint, the top-left corner, closes the list, so
                // this list always has one more point than the lower edge.
                foreach (PointF po in PUpper_bieg1)
                    _ptPolKrawGorna.Add(po);
                if (liczbataPiechodenia_zabieg1 > 2)
                    foreach (PointF po in lstP)
                       _ptPolKrawGorna.Add(po);
                foreach (PointF po in lstP_b2)
                    _ptPolKrawGorna.Add(po);
                if (liczbataPiechodenia_zabieg2 > 2)
                    foreach (PointF po in lstP_b3)
                        _ptPolKrawGorna.Add(po);
                foreach (PointF po in lstP_b4)
                    _ptPolKrawGorna.Add(po);
                _ptPolKrawGorna.Add(plPoint);
                //kraw dolna
                List<PointF> _ptPolKrawDolna = new List<PointF>();
                // The lower edge follows the same inclusion rule without the corner, which keeps
                // index i of both lists on the same step.
                foreach (PointF po in PLower_bieg1)
                    _ptPolKrawDolna.Add(po);
                if (liczbataPiechodenia_zabieg1 > 2)
                    foreach (PointF po in lstP2)
                        _ptPolKrawDolna.Add(po);
                foreach (PointF po in lstP2_b2)
                    _ptPolKrawDolna.Add(po);
                if (liczbataPiechodenia_zabieg2 > 2)
                    foreach (PointF po in lstP2_b3)
                        _ptPolKrawDolna.Add(po);
                foreach (PointF po in lstP2_b4)
                    _ptPolKrawDolna.Add(po);

                // If the last lower point falls left of the box, compared at one decimal, it is
                // replaced by a point on the left edge at the height of the point before it, so at
                // least two lower points are needed. Example: last (45, 200) with plPoint.X 50 and
                // previous Y 230 becomes (50, 230).
                PointF zmiana = _ptPolKrawDolna[_ptPolKrawDolna.Count - 1];

                if (Math.Round(zmiana.X,1) < Math.Round(plPoint.X,1))
                {
                    p = new PointF();
                    p.X = plPoint.X;
                    p1 = _ptPolKrawDolna[_ptPolKrawDolna.Count - 2];
                    p.Y = p1.Y;
                    _ptPolKrawDolna.RemoveAt(_ptPolKrawDolna.Count - 1);
                    _ptPolKrawDolna.Add(p);                    
                }
                //debug
                int debugAdjustments = 1;
                // The extents are stored as minPt and maxPt, the top-left and bottom-right corners
                // of the box in drawing coordinates.
                minPt = plPoint;
                maxPt = lstPt_drawOrigins[0];
                //KradGorna
                #region Adjustment
                List<PointF> KradGorna = new List<PointF>();
                List<PointF> KradDolna = new List<PointF>();
                // debugAdjustments is set to 1 just above, so the outline block always runs.
                if (debugAdjustments == 1)
                {
                    List<PointF> KradSrodkowa = new List<PointF>();
                    // There is one centre point per lower point, because i stops before the upper
                    // list's extra corner.
                    for (int i = 0; i < _ptPolKrawGorna.Count - 1; i++)
                    {
                        p = new PointF();
                        // X is halfway between the step point and the lower point. Y is halfway
                        // between the tread top (step point plus odstWpionStopKrawGorna) and the
                        // tread bottom (lower point minus the projected distance), i.e.
                        // mid-thickness. Example at scale 1: top 100 and bottom 140 give Y 120.
                        p.X = _ptPolKrawDolna[i].X + ((_ptPolKrawGorna[i].X - _ptPolKrawDolna[i].X) / 2);
                        p.Y = _ptPolKrawGorna[i].Y + odstWpionStopKrawGorna * ZoomScaling + ((_ptPolKrawDolna[i].Y - odstUkosnyStopKgPoliczekRzut * ZoomScaling) - (_ptPolKrawGorna[i].Y + odstWpionStopKrawGorna * ZoomScaling)) / 2;
                        KradSrodkowa.Add(p);
                    }

                    // refPt is the middle of a straight tread in model units, with its step point
                    // at the origin: half the tread length across, and half the thickness plus
                    // odstWpionStopKrawGorna down. The line runs through (0, 0) and (-BStopnia,
                    // Hfaktstopnia), i.e. one straight step's run and rise.
                    PointF refPt = new PointF((BStopnia + BNosekStopnia) / 2, grubStopnicy / 2 + odstWpionStopKrawGorna);
                    c2dLine line = new c2dLine(new PointF(0, 0), new PointF(-BStopnia, Hfaktstopnia));
                    c2dLine pline = new c2dLine();
                    PointF p_intersection = new PointF();
                    line.CreatePerpendLine(refPt, ref pline, ref p_intersection);

                    // hderGlowy is the straight-line distance from refPt to the point
                    // CreatePerpendLine returns in p_intersection, and hderDolny is the rest of
                    // HPoliczka. Example: HPoliczka 300 with hderGlowy 117 leaves 183. Both are
                    // model lengths and are scaled when used as offsets.
                    float hderGlowy = (float)Math.Sqrt(Math.Pow(refPt.X - p_intersection.X, 2) + Math.Pow(refPt.Y - p_intersection.Y, 2));
                    float hderDolny = HPoliczka - hderGlowy;

                    List<c2dLine> LstTempLGlowa = new List<c2dLine>();
                    List<c2dLine> LstTempLDolna = new List<c2dLine>();
                    c2dLine lll1 = new c2dLine();
                    c2dLine lll2 = new c2dLine();
                    // Hline is a horizontal reference through the bottom-right corner, used only
                    // to tell the two parallels of each centre segment apart.
                    c2dLine Hline = new c2dLine(lstPt_drawOrigins[0], new PointF(lstPt_drawOrigins[0].X + 10, lstPt_drawOrigins[0].Y));
                    for (int i = 1; i < KradSrodkowa.Count; i++)
                    {
                        // Each centre segment gets parallels at hderGlowy and at hderDolny. The
                        // intersections of a parallel and of the segment with Hline are compared
                        // by X to pick a side. The test is >= for the head offset and <= for the
                        // lower one, so the two offsets are taken from opposite sides of the
                        // centre line.
                        line1 = new c2dLine(KradSrodkowa[i], KradSrodkowa[i - 1]);
                        line1.CreateParallelLines(hderGlowy * ZoomScaling, ref lll1, ref lll2);
                        lll1.IntersectInvinit(Hline, ref p, ref p1);
                        line1.IntersectInvinit(Hline, ref p1, ref p);
                        if (p.X >= p1.X)
                            LstTempLGlowa.Add(lll1);
                        else
                            LstTempLGlowa.Add(lll2);

                        line1 = new c2dLine(KradSrodkowa[i], KradSrodkowa[i - 1]);
                        line1.CreateParallelLines(hderDolny * ZoomScaling, ref lll1, ref lll2);
                        lll1.IntersectInvinit(Hline, ref p, ref p1);
                        line1.IntersectInvinit(Hline, ref p1, ref p);
                        if (p.X <= p1.X)
                            LstTempLDolna.Add(lll1);
                        else
                            LstTempLDolna.Add(lll2);
                    }
                    // Frame lines close both chains. The head chain starts with a vertical through
                    // the bottom-right corner and ends with a horizontal through plPoint. The
                    // lower chain starts with the bottom horizontal and ends with a vertical
                    // through plPoint. Their intersections with the first and last offsets become
                    // the outline's end points.
                    line1 = new c2dLine(plPoint, new PointF(plPoint.X + 10, plPoint.Y));
                    LstTempLGlowa.Add(line1);
                    line1 = new c2dLine(plPoint, new PointF(plPoint.X, plPoint.Y + 10));
                    LstTempLDolna.Add(line1);
                    line1 = new c2dLine(lstPt_drawOrigins[0], new PointF(lstPt_drawOrigins[0].X, lstPt_drawOrigins[0].Y + 10));
                    LstTempLGlowa.Insert(0, line1);
                    line1 = new c2dLine(lstPt_drawOrigins[0], new PointF(lstPt_drawOrigins[0].X + 10, lstPt_drawOrigins[0].Y));
                    LstTempLDolna.Insert(0, line1);

                    //calculate arr of break pts
                    //fill up - kradGorna
                    float brLimit = 5; float dStart, dEnd, dHat;
                    // A corner is kept where two neighbouring lines meet and their directions
                    // differ by more than brLimit degrees. Nearly parallel neighbours, such as
                    // successive segments of one straight run, add no point. Lines are compared
                    // only when IntersectInvinit returns nonzero.
                    for (int i = 1; i < LstTempLGlowa.Count; i++)
                    {
                        if (LstTempLGlowa[i].IntersectInvinit(LstTempLGlowa[i - 1], ref p, ref p1) != 0)
                        {
                            // 57.295776 is 180/π, turning atan of the slope into degrees within
                            // -90..90, so lines pointing opposite ways count as equal. A vertical
                            // line divides by a zero float, giving an infinite slope and ±90
                            // rather than an error. Example: 36° against 0° differs by 36, above
                            // the limit.
                            dStart = 57.295776f * (float)Math.Atan((LstTempLGlowa[i].EndPt.Y - LstTempLGlowa[i].StartPt.Y) / (LstTempLGlowa[i].EndPt.X - LstTempLGlowa[i].StartPt.X));
                            dEnd = 57.295776f * (float)Math.Atan((LstTempLGlowa[i - 1].EndPt.Y - LstTempLGlowa[i - 1].StartPt.Y) / (LstTempLGlowa[i - 1].EndPt.X - LstTempLGlowa[i - 1].StartPt.X));
                            dHat = dStart > dEnd ? dStart - dEnd : dEnd - dStart;
                            if (dHat > brLimit)
                                KradGorna.Add(p);
                        }
                    }
                    //fill up - kradDolna
                    brLimit = 5;
                    for (int i = 1; i < LstTempLDolna.Count; i++)
                    {
                        if (LstTempLDolna[i].IntersectInvinit(LstTempLDolna[i - 1], ref p, ref p1) != 0)
                        {
                            dStart = 57.295776f * (float)Math.Atan((LstTempLDolna[i].EndPt.Y - LstTempLDolna[i].StartPt.Y) / (LstTempLDolna[i].EndPt.X - LstTempLDolna[i].StartPt.X));
                            dEnd = 57.295776f * (float)Math.Atan((LstTempLDolna[i - 1].EndPt.Y - LstTempLDolna[i - 1].StartPt.Y) / (LstTempLDolna[i - 1].EndPt.X - LstTempLDolna[i - 1].StartPt.X));
                            dHat = dStart > dEnd ? dStart - dEnd : dEnd - dStart;
                            if (dHat > brLimit)
                                KradDolna.Add(p);
                        }
                    }

                    // The lower chain is clamped to the box: a last point with Y smaller than
                    // plPoint.Y gets plPoint.Y, and a first point right of the right edge is moved
                    // onto it. Both checks need KradDolna to be non-empty.
                    if (KradDolna[KradDolna.Count - 1].Y < plPoint.Y)
                    {
                        PointF swap = new PointF();
                        swap.X = KradDolna[KradDolna.Count - 1].X;
                        swap.Y = plPoint.Y;
                        KradDolna[KradDolna.Count - 1] = swap;
                    }
                    if (KradDolna[0].X > lstPt_drawOrigins[0].X)
                    {
                        PointF swap = new PointF();
                        swap.X = lstPt_drawOrigins[0].X;
                        swap.Y = KradDolna[0].Y;
                        KradDolna[0] = swap;
                    }                    

                    //RemoveDuplicates
                    RepairPtsList(KradGorna);
                    RepairPtsList(KradDolna);

                    //RECALCULATE FOR ONE FRAGM
                    if (indexFragmPol != -1)
                    {
                        //ALT
                        if (indexFragmPol < 6)
                        {
                            // For fragment values below 6, the outline gets points exactly at the
                            // cut X positions. The first segment whose end lies left of zab_off is
                            // intersected with a vertical at zab_off, and the point is inserted
                            // between its two ends; zab_off2 is handled the same way. No point is
                            // inserted when no point lies left of the cut.
                            int indxInsertTop = -1;
                            //kraw gorna
                            for (int i = 1; i < KradGorna.Count; i++)
                            {
                                if (KradGorna[i].X < zab_off.X)
                                {
                                    line1 = new c2dLine(KradGorna[i], KradGorna[i - 1]);
                                    line2 = new c2dLine(zab_off, new PointF(zab_off.X, zab_off.Y + 10));
                                    line1.IntersectInvinit(line2, ref p, ref p1);
                                    indxInsertTop = i;
                                    break;
                                }
                            }
                            if (indxInsertTop != -1)
                                KradGorna.Insert(indxInsertTop, p);
                            indxInsertTop = -1;
                            //kraw gorna - przecinanie linii
                            for (int i = 1; i < KradGorna.Count; i++)
                            {
                                if (KradGorna[i].X < zab_off2.X)
                                {
                                    line1 = new c2dLine(KradGorna[i], KradGorna[i - 1]);
                                    line2 = new c2dLine(zab_off2, new PointF(zab_off2.X, zab_off2.Y + 10));
                                    line1.IntersectInvinit(line2, ref p, ref p1);
                                    indxInsertTop = i;
                                    break;
                                }
                            }
                            if (indxInsertTop != -1)
                                KradGorna.Insert(indxInsertTop, p);

                            //kraw dolna - przecinanie linii
                            indxInsertTop = -1;
                            for (int i = 1; i < KradDolna.Count; i++)
                            {
                                if (KradDolna[i].X < zab_off.X)
                                {
                                    line1 = new c2dLine(KradDolna[i], KradDolna[i - 1]);
                                    line2 = new c2dLine(zab_off, new PointF(zab_off.X, zab_off.Y + 10));
                                    line1.IntersectInvinit(line2, ref p, ref p1);
                                    indxInsertTop = i;
                                    break;
                                }
                            }
                            // The point found for the lower chain is kept no lower than the bottom
                            // corner: a Y greater than lstPt_drawOrigins[0].Y is replaced by it.
                            p.Y = p.Y > lstPt_drawOrigins[0].Y ? p.Y = lstPt_drawOrigins[0].Y : p.Y;
                            if (indxInsertTop != -1)
                                KradDolna.Insert(indxInsertTop, p);

                            //kraw dolna - przecinanie linii
                            indxInsertTop = -1;
                            for (int i = 1; i < KradDolna.Count; i++)
                            {
                                if (KradDolna[i].X < zab_off2.X)
                                {
                                    line1 = new c2dLine(KradDolna[i], KradDolna[i - 1]);
                                    line2 = new c2dLine(zab_off2, new PointF(zab_off2.X, zab_off2.Y + 10));
                                    line1.IntersectInvinit(line2, ref p, ref p1);
                                    indxInsertTop = i;
                                    break;
                                }
                            }
                            p.Y = p.Y > lstPt_drawOrigins[0].Y ? p.Y = lstPt_drawOrigins[0].Y : p.Y;//jw
                            if (indxInsertTop != -1)
                                KradDolna.Insert(indxInsertTop, p);
                        }

                        //trimm for new frag
                        //ALT
                        switch (indexFragmPol)
                        {
                            //frag 1
                            case 6: //obcina prawa i lewa na 3
                                    // Fragment 6 copies into the shared liPol lists the whole
                                    // outline, all rectangles, both cut points, and the untrimmed
                                    // upper and lower edge points for dimensions. This replaces
                                    // whatever an earlier call left there.
                                    liPolKrawGorna.Clear();
                                    foreach (PointF ppp in KradGorna)
                                        liPolKrawGorna.Add(ppp);
                                    liPolKrawDolna.Clear();
                                    foreach (PointF ppp in KradDolna)
                                        liPolKrawDolna.Add(ppp);
                                    liPolStopnie.Clear();
                                    foreach (RectangleF ppp in stopnieList)
                                        liPolStopnie.Add(ppp);
                                    liPolPodstopnie.Clear();
                                    foreach (RectangleF ppp in podstopnieList)
                                        liPolPodstopnie.Add(ppp);
                                    liPol_KrawPionowa.Clear();
                                    liPol_KrawPionowa.Add(zab_off);
                                    liPol_KrawPionowa.Add(zab_off2);
                                    //wymiary lanych
                                    liPol_DimPtsGorne.Clear();
                                    foreach (PointF ppp in _ptPolKrawGorna)
                                        liPol_DimPtsGorne.Add(ppp);
                                    liPol_DimPtsDolne.Clear();
                                    foreach (PointF ppp in _ptPolKrawDolna)
                                        liPol_DimPtsDolne.Add(ppp);
                                break;
                            //frag 2
                            case 0: //przyciecie prawej
                                    // Fragment 0 keeps what lies at or right of zab_off: outline
                                    // points with X >= zab_off.X, and rectangles that start there
                                    // or reach past it. The last kept point of each chain is
                                    // pushed right by grubPoliczka in model units, so each chain
                                    // needs at least one point kept.
                                    liPolKrawGorna.Clear();
                                    foreach (PointF ppp in KradGorna)
                                        if (ppp.X >= zab_off.X)
                                            liPolKrawGorna.Add(ppp);
                                    p = liPolKrawGorna[liPolKrawGorna.Count - 1];
                                    p.X = p.X + grubPoliczka;
                                    liPolKrawGorna[liPolKrawGorna.Count - 1] = p;
                                    liPolKrawDolna.Clear();
                                    foreach (PointF ppp in KradDolna)
                                        if (ppp.X >= zab_off.X)
                                            liPolKrawDolna.Add(ppp);
                                    p = liPolKrawDolna[liPolKrawDolna.Count - 1];
                                    p.X = p.X + grubPoliczka;
                                    liPolKrawDolna[liPolKrawDolna.Count - 1] = p;

                                    liPolStopnie.Clear();
                                    foreach (RectangleF ppp in stopnieList)
                                        if (ppp.X >= zab_off.X || (ppp.X + ppp.Width > zab_off.X))
                                            liPolStopnie.Add(ppp);
                                    liPolPodstopnie.Clear();
                                    foreach (RectangleF ppp in podstopnieList)
                                        if (ppp.X >= zab_off.X || (ppp.X + ppp.Width > zab_off.X))
                                            liPolPodstopnie.Add(ppp);
                                break;
                            //frag 3
                            case 1: //przyc. lewa
                                    // Fragment 1 keeps points from zab_off2 to zab_off inclusive,
                                    // and rectangles that start in [zab_off2, zab_off) or end in
                                    // (zab_off2, zab_off]. Its last point is pushed right by
                                    // grubPoliczka, as in fragment 0.
                                    liPolKrawGorna.Clear();
                                    foreach (PointF ppp in KradGorna)
                                        if (ppp.X >= zab_off2.X && ppp.X <= zab_off.X)
                                            liPolKrawGorna.Add(ppp);
                                    p = liPolKrawGorna[liPolKrawGorna.Count - 1];
                                    p.X = p.X + grubPoliczka;
                                    liPolKrawGorna[liPolKrawGorna.Count - 1] = p;
                                    liPolKrawDolna.Clear();
                                    foreach (PointF ppp in KradDolna)
                                        if (ppp.X >= zab_off2.X && ppp.X <= zab_off.X)
                                            liPolKrawDolna.Add(ppp);
                                    p = liPolKrawDolna[liPolKrawDolna.Count - 1];
                                    p.X = p.X + grubPoliczka;
                                    liPolKrawDolna[liPolKrawDolna.Count - 1] = p;

                                    // The lower chain gets an extra point grubPoliczka left of its
                                    // first, right-hand point at the same Y, inserted at index 1.
                                    p = liPolKrawDolna[0];
                                    p1 = new PointF(p.X - grubPoliczka, p.Y);
                                    liPolKrawDolna.Insert(1, p1);

                                    liPolStopnie.Clear();
                                    foreach (RectangleF ppp in stopnieList)
                                        if ((ppp.X >= zab_off2.X && ppp.X < zab_off.X) || (ppp.X + ppp.Width > zab_off2.X && ppp.X + ppp.Width <= zab_off.X))
                                            liPolStopnie.Add(ppp);
                                    liPolPodstopnie.Clear();
                                    foreach (RectangleF ppp in podstopnieList)
                                        if ((ppp.X >= zab_off2.X && ppp.X < zab_off.X) || (ppp.X + ppp.Width > zab_off2.X && ppp.X + ppp.Width <= zab_off.X))
                                            liPolPodstopnie.Add(ppp);
                                break;
                            case 2: //przyciecie lewej krawedzi
                                    // Fragment 2 keeps everything at or left of zab_off2, with the
                                    // same extra lower point as fragment 1 but no end shift. For
                                    // rectangles, starting left of zab_off2 is enough.
                                    liPolKrawGorna.Clear();
                                    foreach (PointF ppp in KradGorna)
                                        if (ppp.X <= zab_off2.X)
                                            liPolKrawGorna.Add(ppp);
                                    liPolKrawDolna.Clear();
                                    foreach (PointF ppp in KradDolna)
                                        if (ppp.X <= zab_off2.X)
                                            liPolKrawDolna.Add(ppp);

                                    p = liPolKrawDolna[0];
                                    p1 = new PointF(p.X - grubPoliczka, p.Y);
                                    liPolKrawDolna.Insert(1, p1);

                                    liPolStopnie.Clear();
                                    foreach (RectangleF ppp in stopnieList)
                                        if (ppp.X < zab_off2.X || (ppp.X + ppp.Width <= zab_off2.X))
                                            liPolStopnie.Add(ppp);
                                    liPolPodstopnie.Clear();
                                    foreach (RectangleF ppp in podstopnieList)
                                        if ((ppp.X < zab_off2.X || (ppp.X + ppp.Width <= zab_off2.X)))
                                            liPolPodstopnie.Add(ppp);
                                break;
                        }
                        //remove duplicates
                        List<int> removeIndx = new List<int>();
                        // Consecutive equal points are removed. Indices are gathered first and
                        // then removed from the highest down, so the earlier indices stay valid.
                        // Example: A, A, B, B gives indices 1 and 3; removing 3 and then 1 leaves
                        // A, B.
                        for (int i = 1; i < liPolKrawGorna.Count; i++)
                        {
                            if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
                                removeIndx.Add(i);
                        }
                        for (int i = removeIndx.Count - 1; i >= 0; i--)
                            liPolKrawGorna.RemoveAt(removeIndx[i]);
                        removeIndx = new List<int>();
                        for (int i = 1; i < liPolKrawDolna.Count; i++)
                        {
                            if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                                removeIndx.Add(i);
                        }
                        for (int i = removeIndx.Count - 1; i >= 0; i--)
                            liPolKrawDolna.RemoveAt(removeIndx[i]);
                        

                        //ZERO coords for one frag
                        PointF zeroComponent = PointF.Empty; RectangleF zeroComponentRect = RectangleF.Empty;
                        // The stored lists are made relative to a local origin: plPoint for
                        // fragments 2 and 6, otherwise the last upper point, which for fragments 0
                        // and 1 is the shifted cut point.
                        if (indexFragmPol == 2 || indexFragmPol == 6) //wszystko
                            zeroComponent = new PointF(plPoint.X, plPoint.Y);
                        else    //dla 1 i 3
                            zeroComponent = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                        //kraw. gorna
                        for (int i = 0; i < liPolKrawGorna.Count; i++)
                        {
                            p = new PointF();
                            // Dividing by ZoomScaling, which is 1 in fragment mode, leaves model
                            // units unchanged. Example: point (1250, 940) with origin (50, 40)
                            // becomes (1200, 900).
                            p.X = liPolKrawGorna[i].X - zeroComponent.X; p.X /= ZoomScaling;
                            p.Y = liPolKrawGorna[i].Y - zeroComponent.Y; p.Y /= ZoomScaling;
                            liPolKrawGorna[i] = p;
                        }
                        //kraw. dolna
                        for (int i = 0; i < liPolKrawDolna.Count; i++)
                        {
                            p = new PointF();
                            p.X = liPolKrawDolna[i].X - zeroComponent.X; p.X /= ZoomScaling;
                            p.Y = liPolKrawDolna[i].Y - zeroComponent.Y; p.Y /= ZoomScaling;
                            liPolKrawDolna[i] = p;
                        }
                        //stopnie
                        for (int i = 0; i < liPolStopnie.Count; i++)
                        {
                            zeroComponentRect = new RectangleF();
                            // Rectangles move with their top-left corner; width and height are
                            // only divided by the scale.
                            zeroComponentRect.X = liPolStopnie[i].X - zeroComponent.X;  zeroComponentRect.X /= ZoomScaling;
                            zeroComponentRect.Y = liPolStopnie[i].Y - zeroComponent.Y;  zeroComponentRect.Y /= ZoomScaling;
                            zeroComponentRect.Width = liPolStopnie[i].Width / ZoomScaling;
                            zeroComponentRect.Height = liPolStopnie[i].Height / ZoomScaling;
                            liPolStopnie[i] = zeroComponentRect;
                        }
                        //podstopnie
                        for (int i = 0; i < liPolPodstopnie.Count; i++)
                        {
                            zeroComponentRect = new RectangleF();
                            zeroComponentRect.X = liPolPodstopnie[i].X - zeroComponent.X; zeroComponentRect.X /= ZoomScaling;
                            zeroComponentRect.Y = liPolPodstopnie[i].Y - zeroComponent.Y; zeroComponentRect.Y /= ZoomScaling;
                            zeroComponentRect.Width = liPolPodstopnie[i].Width / ZoomScaling;
                            zeroComponentRect.Height = liPolPodstopnie[i].Height / ZoomScaling;
                            liPolPodstopnie[i] = zeroComponentRect;
                        }
                        //krawedz pionowa
                        for (int i = 0; indexFragmPol == 6 && i < liPol_KrawPionowa.Count; i++)
                        {
                            // This loop and the two below test indexFragmPol == 6 in their
                            // condition, so the cut points and dimension points are moved only for
                            // fragment 6.
                            p = new PointF();
                            p.X = liPol_KrawPionowa[i].X - zeroComponent.X; p.X /= ZoomScaling;
                            p.Y = liPol_KrawPionowa[i].Y - zeroComponent.Y; p.Y /= ZoomScaling;
                            liPol_KrawPionowa[i] = p;
                        }
                        //kraw gorna dimension lane
                        for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsGorne.Count; i++)
                        {
                            p = new PointF();
                            p.X = liPol_DimPtsGorne[i].X - zeroComponent.X; p.X /= ZoomScaling;
                            p.Y = liPol_DimPtsGorne[i].Y - zeroComponent.Y; p.Y /= ZoomScaling;
                            liPol_DimPtsGorne[i] = p;
                        }
                        //kraw dolna dimension lane
                        for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsDolne.Count; i++)
                        {
                            p = new PointF();
                            p.X = liPol_DimPtsDolne[i].X - zeroComponent.X; p.X /= ZoomScaling;
                            p.Y = liPol_DimPtsDolne[i].Y - zeroComponent.Y; p.Y /= ZoomScaling;
                            liPol_DimPtsDolne[i] = p;
                        }                        
                    }
                    //draw polylines
                    if (indexFragmPol == -1)
                    {
                        // In full drawing only, the coordinate setup and left-hand mirroring are
                        // applied again before dimensioning, matching the start of the method.
                        RectangleF bBoxAll = new RectangleF(plPoint.X, plPoint.Y, dx * ZoomScaling, dy * ZoomScaling);
                        UstawUkladWspolrz(c, g);
                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne) //jesli lewy bieg - ustawienie trans. wsp.
                        {
                            g.TranslateTransform(drawAreaWidth, 0);
                            g.ScaleTransform(-1, 1);
                        }
                        //wymiarowanie
                        cLiniaWymiarowa dimLane = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                        // The second setting wins, so the per-segment dimensions below use one
                        // decimal place. It is set back to 2 before the overall dimensions.
                        dimLane.IloscMiejscPoPrzecinku = 2;
                        dimLane.s = ZoomScaling;
                        dimLane.PominPionowe = false;
                        dimLane.PominPoziome = false;
                        dimLane.IloscMiejscPoPrzecinku = 1;
                        // Each segment of the upper step-point chain gets a dimension, with a box
                        // spanning its two ends; the lower chain is handled the same way with the
                        // lower-side flag. These dimensions use the step-point chains, not the
                        // final outline corners.
                        for (int i = 1; i < _ptPolKrawGorna.Count; i++)
                        {
                            bBoxAll = new RectangleF(_ptPolKrawGorna[i].X, _ptPolKrawGorna[i].Y, Math.Abs(_ptPolKrawGorna[i - 1].X - _ptPolKrawGorna[i].X), Math.Abs(_ptPolKrawGorna[i - 1].Y - _ptPolKrawGorna[i].Y));
                            dimLane.RysujWgBBox2(_ptPolKrawGorna[i], _ptPolKrawGorna[i - 1], ZoomScaling, bBoxAll, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                        }
                        for (int i = 1; i < _ptPolKrawDolna.Count; i++)
                        {
                            bBoxAll = new RectangleF(_ptPolKrawDolna[i].X, _ptPolKrawDolna[i].Y, Math.Abs(_ptPolKrawDolna[i-1].X - _ptPolKrawDolna[i].X), Math.Abs(_ptPolKrawDolna[i-1].Y - _ptPolKrawDolna[i].Y));
                            dimLane.RysujWgBBox2(_ptPolKrawDolna[i], _ptPolKrawDolna[i - 1], ZoomScaling, bBoxAll, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                        }
                        bBoxAll = new RectangleF(plPoint.X, plPoint.Y, dx * ZoomScaling, dy * ZoomScaling);                        
                        dimLane.IloscMiejscPoPrzecinku = 2;
                        // Along the bottom are dimensioned the three parts split at zab_off2 and
                        // zab_off, then the full length from the last lower point to the right
                        // corner (last argument 1). Last comes the left-side dimension between the
                        // bottom-right corner and plPoint.
                        dimLane.RysujWgBBox2(_ptPolKrawDolna[_ptPolKrawDolna.Count - 1], zab_off2, ZoomScaling, bBoxAll, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                        dimLane.RysujWgBBox2(zab_off2, zab_off, ZoomScaling, bBoxAll, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                        dimLane.RysujWgBBox2(zab_off, lstPt_drawOrigins[0], ZoomScaling, bBoxAll, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                        dimLane.RysujWgBBox2(_ptPolKrawDolna[_ptPolKrawDolna.Count - 1], lstPt_drawOrigins[0], ZoomScaling, bBoxAll, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                        dimLane.RysujWgBBox2(lstPt_drawOrigins[0], new PointF(plPoint.X, plPoint.Y), ZoomScaling, bBoxAll, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                        //KRAWEDZIE POLILINII

                        //kr. gorna
                        if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                        {
                            // In curve mode each chain is drawn as a cardinal spline through its
                            // corners with its own tension, and only when it has at least two
                            // points. Otherwise straight segments join consecutive corners.
                            if (KradGorna.Count > 1)
                                g.DrawCurve(PenStopnie, KradGorna.ToArray(), CurveTension_KrawGornaPol);
                            if (KradDolna.Count > 1)
                                g.DrawCurve(PenStopnie, KradDolna.ToArray(), CurveTension_KrawDolnaPol);
                        }
                        else
                        {
                            for (int i = 0; i < KradGorna.Count - 1; i++)
                                g.DrawLine(PenStopnie, KradGorna[i], KradGorna[i + 1]);
                            for (int i = 0; i < KradDolna.Count - 1; i++)
                                g.DrawLine(PenStopnie, KradDolna[i], KradDolna[i + 1]);
                        }

                        // Four lines close the outline: from the bottom-right corner to the first
                        // point of each chain, and from plPoint to the last point of each. These
                        // lines index KradDolna and KradGorna unconditionally, so both must be
                        // non-empty.
                        g.DrawLine(PenStopnie, lstPt_drawOrigins[0], KradDolna[0]);
                        g.DrawLine(PenStopnie, lstPt_drawOrigins[0], KradGorna[0]);
                        g.DrawLine(PenStopnie, plPoint, KradGorna[KradGorna.Count - 1]);
                        g.DrawLine(PenStopnie, plPoint, KradDolna[KradDolna.Count - 1]);


                        // Dashed vertical lines, 4 on and 4 off in multiples of the pen width,
                        // mark the cut positions zab_off and zab_off2 over the full height.
                        Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);
                        float[] dashValues = { 4, 4 };
                        pen.DashPattern = dashValues;
                        g.DrawLine(pen, new PointF(zab_off.X, lstPt_drawOrigins[0].Y), new PointF(zab_off.X, plPoint.Y));
                        g.DrawLine(pen, new PointF(zab_off2.X, lstPt_drawOrigins[0].Y), new PointF(zab_off2.X, plPoint.Y));
                    }
                }
                    #endregion
                    #endregion
                    #endregion

            // The size pair is returned whatever indexFragmPol was. Fragment results are passed
            // back only through the liPol lists, minPt, maxPt and Podglad.
            return returnArr;
        }
    }
}
