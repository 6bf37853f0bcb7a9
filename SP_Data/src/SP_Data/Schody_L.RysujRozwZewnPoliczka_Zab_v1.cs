/*
 * Draws a flattened side view of one stair board for an L-shaped stair with a winder section,
 * fitted and centred inside a target rectangle. The method first works out a scale factor from the
 * size returned by GetDrawingSize_RozwZewnPoliczka_Zab, then lays out tread and riser rectangles
 * in three groups: steps before the winder, winder steps taken from Zabiegi[0], and steps after
 * it. From these points it builds two edge polylines, ptsInts1 and ptsInts2. When indexFragmPol is
 * -1 everything is drawn with dimension chains; for fragment indexes the geometry is instead cut
 * at one vertical line, shifted to a local origin and stored in the liPol* lists. The
 * run-direction field m_KierunekBiegu stays flipped for the whole call and is restored before each
 * return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using RaldeRio.Cad2d;


namespace SP_Data
{
    public partial class Schody_L : GarbeLor.Schody2D, System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Returns the size array from GetDrawingSize_RozwZewnPoliczka_Zab whatever path is taken.
        /// With indexFragmPol == -1 it draws on g. With 2, 3 or 5 it fills the liPol* lists in
        /// unscaled coordinates and draws nothing but the clip. Values below 4 also get a cut
        /// vertex inserted into both edge polylines.
        /// </summary>
        protected SizeF[] RysujRozwZewnPoliczka_Zab_v1(Rectangle c, Graphics g, int indexFragmPol)        // schody w układzie L
        {
            SizeF[] liSizePol = new SizeF[2];
            int szerokosc = c.Width - 2;
            // When not printing, the preview toolbar height is taken off the usable height, so the
            // fit and the centring below only use the area under the toolbar.
            int wysokosc = (this.TrybRysowania == GarbeLor.enTrybRysowania.Print) ? c.Height - 2 : c.Height - PreviewFormToolbarHeight - 2;

            // The horizontal mirror below is applied on top of whatever UstawUkladWspolrz sets up.
            // The same pair of calls is repeated before the dimensions are drawn, so that both
            // passes work in the same mirrored space.
            UstawUkladWspolrz(c, g);

            GarbeLor.enKierunekBiegu tmpKierunekBiegu = this.KierunekBiegu;
            // The run direction is flipped for the duration of this method because the outer face
            // is seen from the opposite side. It is restored before each return.
            this.m_KierunekBiegu = (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Prawoskretne) ? GarbeLor.enKierunekBiegu.Lewoskretne : GarbeLor.enKierunekBiegu.Prawoskretne;

            // Tested after the flip, so the mirror applies when the stored direction was
            // Prawoskretne. Translating by szerokosc and then scaling X by -1 maps x to szerokosc
            // - x; with szerokosc = 500, a point drawn at x = 10 lands at 490.
            if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(szerokosc, 0);
                g.ScaleTransform(-1, 1);
            }

            // Both indexes stay at 0, so only the first board in PoliczkiCollection and the first
            // entry of Zabiegi are ever read here.
            int index_policzka = 0;             // indeks punktu na górnej krawędzi policzka licząc od lewej; jednocześnie numer policzka schodów o wspólnych policzkach
            int index_zabieg = 0;

            int liczba_stopni_przed = ((GarbeLor.Zabieg2D)this.Zabiegi[index_zabieg]).LiczbaStopniPrzed;
            int liczba_stopni_zab = ((GarbeLor.Zabieg2D)this.Zabiegi[index_zabieg]).LiczbaStopniZabiegowych;
            int liczba_stopni_za = ((GarbeLor.Zabieg2D)this.Zabiegi[index_zabieg]).LiczbaStopniZa;

            // All step sizes (height, width, extra width, tread and riser thickness, nosing) come
            // from the first run, Biegi[0], and are used unchanged for the steps before, within
            // and after the winder.
            float wysInPlanie = ((GarbeLor.Bieg2D)this.Biegi[0]).Wysokosc;
            float wysStopnia = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Wysokosc;
            float szerStopnia = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc;
            float szerStopniaPlus = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;
            float wystep_dolny = this.Policzki.PoliczkiCollection[index_policzka].WystepDolny;
            float info_podstawa = this.Policzki.PoliczkiCollection[index_policzka].Info_Podstawa;
            float odstp_pion_krawg = this.Policzki.PoliczkiCollection[index_policzka].OdstepPionStopKrawGorna;
            float wys_pion = this.Policzki.PoliczkiCollection[index_policzka].WysokoscPion;
            float wys_policzka = this.Policzki.PoliczkiCollection[index_policzka].Wysokosc;
            float wys_stykustropowego = this.Policzki.PoliczkiCollection[index_policzka].MinWysStykuStropowego;

            float gr_stopnicy = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.GruboscStopnicy;
            float nosek = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Nosek;
            float gr_podstopnicy = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.GruboscPodstopnicy;
            float gr_pol = this.Policzki.PoliczkiCollection[index_policzka].Grubosc;

            float wys_krawS = this.Policzki.PoliczkiCollection[index_policzka].Info_OdstUkosnyStopKrawDolna;       // jednocześnie odsunięcie ukosnej stopnia od krawędzi dolnej policzka
            float kat = this.Policzki.PoliczkiCollection[index_policzka].Info_KatPoliczka;
            // z equals wys_krawS times sin(90 - kat) taken in degrees. For example, wys_krawS = 20
            // and kat = 60 give 20 * sin(30°) = 10. z is later added, scaled by s, below every
            // tread rectangle to place the lower edge points.
            float z = wys_krawS * (float)(Math.Sin((90 - kat) * (Math.PI / 180)));

            float odstepDoZab = ((GarbeLor.Zabieg2D)this.Zabiegi[index_zabieg]).InfoOdstepDoPunktuZbiegu;
            float szer_licSteg = ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
            PointF ptStart = new PointF();
            PointF ptTemp1 = new PointF();
            c2dLine tempLine1 = new c2dLine();
            c2dLine tempLine2 = new c2dLine();
            Pen p = new Pen(this.Podglad.KolorUzytk.Stopnie);

            RectangleF r1 = new RectangleF();
            GarbeLor.cLiniaWymiarowa liniaWymiarowa = null;

            RectangleF bboxZewn = new RectangleF();

            // One flag governs riser rectangles for all three step groups; when it is false
            // liDimPodstopnie stays empty.
            bool pokazPody = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.IsPodstopnica;

            float prevY = 0;
            // Both lists collect rectangles in drawing order, right to left. For fragments they
            // are copied into liPolStopnie and liPolPodstopnie, then shifted and divided by s.
            List<RectangleF> liDimStopnie = new List<RectangleF>();
            List<RectangleF> liDimPodstopnie = new List<RectangleF>();

            // Element [0] carries the model size of the drawing (Width used as scaleOut, Height as
            // scaleIn). Element [1] carries pixel margins, which are subtracted from the available
            // area before fitting. The same array is the method's return value.
            liSizePol = GetDrawingSize_RozwZewnPoliczka_Zab(index_zabieg);          // wymiary wg. polecenia 'Schody._Rys....' w okienku wydruków i w edytorze schodów

            float s;

            float scaleOut = liSizePol[0].Width;
            float scaleIn = liSizePol[0].Height;
            int widthOffset = (int)liSizePol[1].Width;
            int heightOffset = (int)liSizePol[1].Height;
            // The smaller of the two ratios wins so the whole drawing fits. Example: szerokosc
            // 800, widthOffset 100, scaleOut 3500 give 0.2; wysokosc 600, heightOffset 100,
            // scaleIn 2000 give 0.25; s becomes 0.2 before zoom.
            float ratioX = (szerokosc - widthOffset) / scaleOut;
            float ratioY = (wysokosc - heightOffset) / scaleIn;

            s = (ratioX < ratioY) ? ratioX : ratioY;        // zastepczy parametr ZoomFactor liczony dla obszaru widocznego w panelu podglądu

            // Zoom multiplies the fitted factor, and the result is clamped to the range MIN_S to
            // MAX_S, so extreme zoom cannot push s outside that range.
            s *=  (float)this.ZoomFactor;
            s = (s < GarbeLor.Schody2D.MIN_S) ? GarbeLor.Schody2D.MIN_S : s;
            s = (s > GarbeLor.Schody2D.MAX_S) ? GarbeLor.Schody2D.MAX_S : s;

            // When printing in the fixed-scale mode, s is replaced outright by WspSkalowania,
            // bypassing both the fit and the clamp above.
            if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print && (int)this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali == (int)GarbeLor.enTrybSkaliWydruku.Skala)    // dla drukownika dodatkowo należy sprawdzić, czy skalowanie jest wg współczynnika skali
                s = this.WspSkalowania;

            // The preview scale is stored before the fragment override below, so it keeps the
            // screen value even when the geometry is built at scale 1.
            this.Podglad.WspSkaliPodgladu = s;

            // Fragments are built at s = 1, which makes all coordinates model units. The later
            // divisions by s then leave the values as they are.
            if (indexFragmPol != -1)
                s = 1;

            /// ----------------------------------------------------------------------------------------------
            /// --------------- Właściwe rysowanie ---------------------------------------------------------
            /// ----------------------------------------------------------------------------------------------        

            PointF pt_pocz = new PointF((szerokosc - scaleOut * s) / 2, (wysokosc - scaleIn * s) / 2);
            // pt_pocz is the top-left corner of the scaled drawing, centred in the usable area; it
            // is also published as the block insertion point.
            this.Podglad.ptBlockInsertionPoint.X = pt_pocz.X;
            this.Podglad.ptBlockInsertionPoint.Y = pt_pocz.Y;

            // dodatkowe wartunki - jeśli krawędź poziomna policzka jest krótsza od grubości policzka - narysuje tylko półkę wg obliczeń 
            if (scaleOut * s <= gr_pol * s + 5 * s)
            {
                // Early exit when the scaled width is at most (gr_pol + 5) * s, which for positive
                // s means scaleOut <= gr_pol + 5. Nothing is drawn and no liPol* list is touched.
                // The direction is restored first because this path skips the restore at the end.
                this.m_KierunekBiegu = tmpKierunekBiegu;
                return liSizePol;
            }

            // The clip is the drawing box grown by one pixel on every side, so strokes on the box
            // border are not cut off.
            RectangleF rectClip = new RectangleF();
            rectClip.X = pt_pocz.X - 1;
            rectClip.Y = pt_pocz.Y - 1;
            rectClip.Width = scaleOut * s + 2;
            rectClip.Height = scaleIn * s + 2;
            g.SetClip(rectClip);

            PointF pt_koniec = new PointF();
            List<PointF> ptsKoniec = new List<PointF>();            // lista punktów końcowych

            pt_koniec = new PointF();
            // pt_koniec is the bottom-right corner of the box. Stored as ptsKoniec[0], it is the
            // reference from which every step position and the right-hand edge lines are measured.
            pt_koniec.X = pt_pocz.X + scaleOut * s;
            pt_koniec.Y = pt_pocz.Y + scaleIn * s;
            ptsKoniec.Insert(0, pt_koniec);

            List<PointF> ptsStopnieDoZabiegu_Gora = new List<PointF>();
            List<PointF> ptsStopnieDoZabiegu_Dol = new List<PointF>();
            PointF pt_temp;

            // prevY is shared by all three step loops, so each new step starts one step height
            // above the previous one whatever group it belongs to. Example: bottom y 500,
            // odstp_pion_krawg 10, wysStopnia 180, s 0.2 give prevY 498, then step points at 462,
            // 426, and so on.
            prevY = ptsKoniec[0].Y - (odstp_pion_krawg * s);
            for (int i = 0; i < liczba_stopni_przed; i++)
            {
                pt_temp = new PointF();
                // Steps before the winder advance leftwards from the right edge: first by
                // wystep_dolny, then one szerStopnia per step.
                pt_temp.X = ptsKoniec[0].X - (wystep_dolny * s) - ((float)i * szerStopnia * s);
                pt_temp.Y = prevY - (wysStopnia * s);
                prevY = pt_temp.Y;
                ptsStopnieDoZabiegu_Dol.Add(pt_temp);

                //  wymiary "do rozwinięcia" ---------------   

                r1.X = pt_temp.X - (szerStopnia * s) - (szerStopniaPlus * s);
                // RectangleF is a struct, so each Add stores a copy. Reusing r1 for the riser, or
                // for the next step, does not alter entries already in the list.
                r1.Y = pt_temp.Y + (odstp_pion_krawg * s);
                r1.Width = (szerStopnia * s) + (szerStopniaPlus * s);
                r1.Height = (gr_stopnicy * s);
                // The rectangle is recorded whether or not it is drawn, so the fragment path gets
                // the same geometry as the drawn view.
                if (indexFragmPol == -1)
                    g.DrawRectangle(p, r1.X, r1.Y, r1.Width, r1.Height);
                liDimStopnie.Add(r1);

                // pomiary "obrysowe" -----------------

                pt_temp = new PointF();
                // The lower edge point sits at the left end of the tread rectangle, below it by
                // the tread thickness plus z.
                pt_temp.X = r1.X;
                pt_temp.Y = r1.Y + (gr_stopnicy * s) + (z * s);
                ptsStopnieDoZabiegu_Gora.Add(pt_temp);

                if (pokazPody)
                {
                    // The riser is placed under the right end of the tread, set back by nosek and
                    // by its own thickness. Its height is wysStopnia - gr_stopnicy, so tread plus
                    // riser fill exactly one step height.
                    r1.X = r1.X + (szerStopnia * s) + (szerStopniaPlus * s) - (nosek * s) - (gr_podstopnicy * s);
                    r1.Y = r1.Y + (gr_stopnicy * s);
                    r1.Width = (gr_podstopnicy * s);
                    r1.Height = (wysStopnia * s) - (gr_stopnicy * s);
                    if (indexFragmPol == -1)
                        g.DrawRectangle(p, r1.X, r1.Y, r1.Width, r1.Height);
                    liDimPodstopnie.Add(r1);
                }
            }


            // ptsKoniec_2 takes the upper points of the winder steps and ptsPocz_2 the matching
            // lower points; these are the winder counterparts of the two lists filled above.
            List<PointF> ptsKoniec_2 = new List<PointF>();
            List<PointF> ptsPocz_2 = new List<PointF>();
            PointF p1 = new PointF();
            // p1 lies left of the last step before the winder by odstepDoZab, and p2 lies a
            // further 2 * szer_licSteg to the left. Winder points are measured leftwards from one
            // of these two bases.
            p1.X = ptsKoniec[0].X - wystep_dolny * s - liczba_stopni_przed * szerStopnia * s - odstepDoZab * s;
            p1.Y = ptsKoniec[0].Y;

            PointF p2 = new PointF();
            p2.X = p1.X - 2 * szer_licSteg * s;
            p2.Y = ptsKoniec[0].Y;


            // rysowanie stopni WYCIĘTYCH - lewa półka
            GarbeLor.Punkt ptTempWcieciaBelki = new GarbeLor.Punkt();
            float dlWcieciaZewn = 0;
            List<GarbeLor.StopienInfo> liStopnieInfo = new List<GarbeLor.StopienInfo>();
            // The winder step outlines are computed from StopnieZabInfo with zero offsets and the
            // extra tread width. Each resulting entry carries its step number and corner
            // coordinates.
            liStopnieInfo = ((GarbeLor.Zabieg2D)this.Zabiegi[index_zabieg]).ObliczWspStopniFull_ZabiegDolny(((GarbeLor.Zabieg2D)this.Zabiegi[index_zabieg]).StopnieZabInfo, 0, 0, szerStopniaPlus, this.TypSchodow);     // co jeśli krawędzie ukosne stopni nie przylegają do policzków
            int index_stopnia = -1;
            foreach (GarbeLor.StopienInfo o_stop in liStopnieInfo)
            {              
                // Only the first entry of each run of equal NumStopnia values is processed.
                // index_stopnia holds just the last number handled, so a step number that
                // reappears after a different one is processed again.
                if (index_stopnia != o_stop.NumStopnia)
                {
                    o_stop.ObliczDlugWciec_ZabiegDolny(0, 0);
                    // A four-point outline uses corner 3 as the reference point; any other count
                    // uses corner 5.
                    if (o_stop.Wspolrzedne.Count == 4)
                        ptTempWcieciaBelki = o_stop.Wspolrzedne[3];                   
                    else
                        ptTempWcieciaBelki = o_stop.Wspolrzedne[5];                    

                    pt_temp = new PointF();

                    // The reference point's Y, rounded to one decimal, is compared exactly with
                    // szer_licSteg. If they differ, its Y becomes a leftward distance from p1; if
                    // they match, its X becomes a leftward distance from p2. Example: Y = 400,
                    // szer_licSteg = 900, s = 0.2 give pt_temp.X = p1.X - 80.
                    if (Math.Round(ptTempWcieciaBelki.Y, 1) != szer_licSteg)
                        pt_temp.X = p1.X - ((float)ptTempWcieciaBelki.Y) * s;
                    else
                        pt_temp.X = p2.X - ((float)ptTempWcieciaBelki.X) * s;

                    pt_temp.Y = prevY - (wysStopnia * s);
                    prevY = pt_temp.Y;
                    // For six-point outlines the second length is added. Example: 300 + 150 = 450,
                    // so the tread rectangle is 90 pixels wide at s = 0.2.
                    dlWcieciaZewn = o_stop.DlugWcieciaZewn;
                    dlWcieciaZewn = (o_stop.Wspolrzedne.Count == 6) ? dlWcieciaZewn + o_stop.DlugWcieciaZewn2 : dlWcieciaZewn;

                    // The upper point is recorded before r1 is rebuilt, because r1's left edge is
                    // measured back from it by the computed length.
                    ptsKoniec_2.Add(pt_temp);
                    
                    //  wymiary "do rozwinięcia" ---------------  

                    r1.X = pt_temp.X - (float)(dlWcieciaZewn) * s;
                    // The winder tread rectangle follows the same vertical rule as straight
                    // treads, with its width set by the computed length rather than the step
                    // width.
                    r1.Y = pt_temp.Y + (odstp_pion_krawg * s);
                    r1.Width = dlWcieciaZewn * s; 
                    r1.Height = gr_stopnicy * s;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(p, r1.X, r1.Y, r1.Width, r1.Height);
                    liDimStopnie.Add(r1);

                    // pomiary "obrysowe" -----------------

                    pt_temp = new PointF();
                    pt_temp.X = r1.X;
                    pt_temp.Y = r1.Y + (gr_stopnicy * s) + (z * s);
                    ptsPocz_2.Add(pt_temp);

                    GarbeLor.StopienInfo tempPodstopnieInfo = null;
                    // Linear search over PodstopnieInfo for the first riser with the same step
                    // number. When there is none, no riser rectangle is added for this step.
                    foreach (GarbeLor.StopienInfo podInfo in ((GarbeLor.Zabieg2D)this.Zabiegi[index_zabieg]).PodstopnieInfo)
                    {
                        if (podInfo.NumStopnia == o_stop.NumStopnia)
                        {
                            tempPodstopnieInfo = podInfo;
                            break;
                        }
                    }

                    if (pokazPody && tempPodstopnieInfo != null)
                    {
                        List<GarbeLor.Punkt> liPtsPodstopnie = tempPodstopnieInfo.Wspolrzedne;
                        // Corners 2 and 3 of the riser outline give its horizontal extent. The p1
                        // or p2 basis is chosen from the first corner alone and then applied to
                        // both corners.
                        GarbeLor.Punkt ptTemp1p = liPtsPodstopnie[2];
                        GarbeLor.Punkt ptTemp2p = liPtsPodstopnie[3];

                        PointF ptTemp1p_ = new PointF();
                        PointF ptTemp2p_ = new PointF();
                        if (Math.Round(ptTemp1p.Y, 1) != szer_licSteg)
                        {
                            ptTemp1p_.X = p1.X - (float)(ptTemp1p.Y) * s;
                            ptTemp2p_.X = p1.X - (float)(ptTemp2p.Y) * s;
                        }
                        else
                        {
                            ptTemp1p_.X = p2.X - (float)(ptTemp1p.X) * s;
                            ptTemp2p_.X = p2.X - (float)(ptTemp2p.X) * s;
                        }
                        r1.X = ptTemp1p_.X;
                        // r1.Y still holds the tread's top here, so adding the tread thickness
                        // places the riser directly under it.
                        r1.Y = r1.Y + (gr_stopnicy * s);
                        r1.Width = (float)Math.Abs(ptTemp2p_.X - ptTemp1p_.X);
                        r1.Height = (wysStopnia * s) - (gr_stopnicy * s);
                        if (indexFragmPol == -1)
                            g.DrawRectangle(p, r1.X, r1.Y, r1.Width, r1.Height);
                        liDimPodstopnie.Add(r1);
                    }
                    index_stopnia = o_stop.NumStopnia;

                }
            }

            List<PointF> ptsKoniec_3 = new List<PointF>();
            List<PointF> ptsPocz_3 = new List<PointF>();

            PointF pt_temp3;
            for (int i = 0; i < liczba_stopni_za; i++)
            {
                pt_temp3 = new PointF();
                // Steps after the winder start odstepDoZab left of p2 and advance one step width
                // per step; prevY carries on from the last winder step.
                pt_temp3.X = p2.X - (float)odstepDoZab * s - (float)i * szerStopnia * s;
                pt_temp3.Y = prevY - (wysStopnia * s);
                prevY = pt_temp3.Y;
                ptsKoniec_3.Add(pt_temp3);

                //  wymiary "do rozwinięcia" --------------   

                r1.X = pt_temp3.X - (szerStopnia * s) - (szerStopniaPlus * s);
                r1.Y = pt_temp3.Y + (odstp_pion_krawg * s);
                r1.Width = (szerStopnia * s) + (szerStopniaPlus * s);
                r1.Height = (gr_stopnicy * s);
                if (indexFragmPol == -1)
                    g.DrawRectangle(p, r1.X, r1.Y, r1.Width, r1.Height);
                liDimStopnie.Add(r1);

                // pomiary "obrysowe" -----------------              

                pt_temp3 = new PointF();
                pt_temp3.X = r1.X;
                pt_temp3.Y = r1.Y + (gr_stopnicy * s) + (z * s);
                ptsPocz_3.Add(pt_temp3);

                if (pokazPody)
                {
                    r1.X = r1.X + (szerStopnia * s) + (szerStopniaPlus * s) - (nosek * s) - (gr_podstopnicy * s);
                    r1.Y = r1.Y + (gr_stopnicy * s);
                    r1.Width = (gr_podstopnicy * s);
                    r1.Height = (wysStopnia * s) - (gr_stopnicy * s);
                    if (indexFragmPol == -1)
                        g.DrawRectangle(p, r1.X, r1.Y, r1.Width, r1.Height);
                    liDimPodstopnie.Add(r1);
                }
            }

            // The upper dimension chain is ordered right to left: steps before, winder points,
            // steps after, then pt_pocz as the final anchor.
            List<PointF> ptsDimGorne = new List<PointF>();
            foreach (PointF ppltemp75 in ptsStopnieDoZabiegu_Dol)
                ptsDimGorne.Add(ppltemp75);

            // Winder points join both chains only when there are more than two winder steps; with
            // two or fewer they are still drawn but not dimensioned.
            if (liczba_stopni_zab > 2)
                foreach (PointF ppltemp76 in ptsKoniec_2)
                    ptsDimGorne.Add(ppltemp76);

            foreach (PointF ppltemp77 in ptsKoniec_3)
                ptsDimGorne.Add(ppltemp77);

            ptsDimGorne.Add(pt_pocz);

            // The lower chain mirrors the upper one from the lower edge points, without a pt_pocz
            // anchor.
            List<PointF> ptsDimDolne = new List<PointF>();
            foreach (PointF ppltemp78 in ptsStopnieDoZabiegu_Gora)
                ptsDimDolne.Add(ppltemp78);

            if (liczba_stopni_zab > 2)
                foreach (PointF ppltemp79 in ptsPocz_2)
                    ptsDimDolne.Add(ppltemp79);

            foreach (PointF ppltemp80 in ptsPocz_3)
                ptsDimDolne.Add(ppltemp80);

            // If the last lower point falls left of pt_pocz (both rounded to 0.1), it is replaced
            // by a point at pt_pocz.X with the Y of the point before it. This keeps the chain
            // inside the box but needs at least two entries.
            if (Math.Round(ptsDimDolne[ptsDimDolne.Count - 1].X, 1) < Math.Round(pt_pocz.X, 1))            // zabieg z 'przesądzeniem krawędzi pionowej policzka wzgl. podstawy
            {
                PointF pp0 = new PointF();
                pp0.X = pt_pocz.X;
                pp0.Y = ptsDimDolne[ptsDimDolne.Count - 2].Y;
                ptsDimDolne.RemoveAt(ptsDimDolne.Count - 1);
                ptsDimDolne.Add(pp0);
            }


            // teraz punkty przecięcia -------------------------------

            int temp = 3;

            // minPt and maxPt are set to the box corners for use outside this method.
            minPt = pt_pocz;
            maxPt = ptsKoniec[0];

            List<PointF> ptsInts1 = new List<PointF>();
            List<PointF> ptsInts2 = new List<PointF>();
            c2dLine tmpLine1 = new c2dLine();

            if (temp == 1)
            {
                List<PointF> liDimPoints = new List<PointF>();
                for (int i = 0; i < ptsDimGorne.Count - 1; i++)
                {
                    pt_temp = new PointF();
                    pt_temp.X = ptsDimDolne[i].X + (ptsDimGorne[i].X - ptsDimDolne[i].X) / 2;
                    pt_temp.Y = ptsDimGorne[i].Y + (odstp_pion_krawg * s) + (ptsDimDolne[i].Y - z * s - (ptsDimGorne[i].Y + (odstp_pion_krawg * s))) / 2;
                    liDimPoints.Add(pt_temp);
                }

                PointF BBoxSize = new PointF((szerStopnia + szerStopniaPlus) / 2, gr_stopnicy / 2 + odstp_pion_krawg);
                c2dLine stepLine = new c2dLine(new PointF(0, 0), new PointF(-szerStopnia, wysStopnia));
                c2dLine templ = new c2dLine();
                PointF tempPointF = new PointF();
                stepLine.CreatePerpendLine(BBoxSize, ref templ, ref tempPointF);
                float dwpk = (float)Math.Sqrt(Math.Pow(BBoxSize.X - tempPointF.X, 2) + Math.Pow(BBoxSize.Y - tempPointF.Y, 2));

                float r3 = wys_policzka - dwpk;

                List<c2dLine> liOdsuniecia1 = new List<c2dLine>();
                List<c2dLine> liOdsuniecia2 = new List<c2dLine>();

                c2dLine prurOdsuwPrawo = new c2dLine();
                c2dLine prurOdsuwLewo = new c2dLine();

                c2dLine testLodstep = new c2dLine(ptsKoniec[0], new PointF(ptsKoniec[0].X + 10, ptsKoniec[0].Y));

                for (int i = 1; i < liDimPoints.Count; i++)
                {
                    tmpLine1 = new c2dLine(liDimPoints[i], liDimPoints[i - 1]);
                    tmpLine1.CreateParallelLines(((float)dwpk) * s, ref prurOdsuwPrawo, ref prurOdsuwLewo);

                    prurOdsuwPrawo.IntersectInvinit(testLodstep, ref ptStart, ref ptTemp1);
                    tmpLine1.IntersectInvinit(testLodstep, ref ptTemp1, ref ptStart);

                    if (ptStart.X >= ptTemp1.X)
                        liOdsuniecia1.Add(prurOdsuwPrawo);
                    else
                        liOdsuniecia1.Add(prurOdsuwLewo);
                }


                for (int i = 1; i < liDimPoints.Count; i++)        // odsunięcia liniii szybkiego wymiarowania krawędzi 
                {
                    tmpLine1 = new c2dLine(liDimPoints[i], liDimPoints[i - 1]);
                    tmpLine1.CreateParallelLines((float)r3 * s, ref prurOdsuwPrawo, ref prurOdsuwLewo);

                    prurOdsuwPrawo.IntersectInvinit(testLodstep, ref ptStart, ref ptTemp1);
                    tmpLine1.IntersectInvinit(testLodstep, ref ptTemp1, ref ptStart);

                    if (ptStart.X <= ptTemp1.X)
                        liOdsuniecia2.Add(prurOdsuwPrawo);
                    else
                        liOdsuniecia2.Add(prurOdsuwLewo);
                }

                tmpLine1 = new c2dLine(pt_pocz, new PointF(pt_pocz.X + 10, pt_pocz.Y));
                liOdsuniecia1.Add(tmpLine1);
                tmpLine1 = new c2dLine(pt_pocz, new PointF(pt_pocz.X, pt_pocz.Y + 10));
                liOdsuniecia2.Add(tmpLine1);

                tmpLine1 = new c2dLine(ptsKoniec[0], new PointF(ptsKoniec[0].X, ptsKoniec[0].Y + 10));
                liOdsuniecia1.Insert(0, tmpLine1);
                tmpLine1 = new c2dLine(ptsKoniec[0], new PointF(ptsKoniec[0].X + 10, ptsKoniec[0].Y));
                liOdsuniecia2.Insert(0, tmpLine1);

                float kat1 = 0, kat1_n = 0, kat2 = 0, deltaKat = 1;
                for (int i = 1; i < liOdsuniecia1.Count; i++)       // tworzenie wymiarów szybko-sąsiadujących z sobą zachowujących 'bliski' kąt krawędzi
                {
                    if (liOdsuniecia1[i].IntersectInvinit(liOdsuniecia1[i - 1], ref ptStart, ref ptTemp1) != 0)
                    {
                        kat1 = (57.2957763671875f * ((float)Math.Atan((double)((float)(liOdsuniecia1[i].EndPt.Y - liOdsuniecia1[i].StartPt.Y) / (float)(liOdsuniecia1[i].EndPt.X - liOdsuniecia1[i].StartPt.X)))));
                        kat1_n = (57.2957763671875f * ((float)Math.Atan((double)((float)(liOdsuniecia1[i - 1].EndPt.Y - liOdsuniecia1[i - 1].StartPt.Y) / (float)(liOdsuniecia1[i - 1].EndPt.X - liOdsuniecia1[i - 1].StartPt.X)))));
                        kat2 = (kat1 > kat1_n) ? kat1 - kat1_n : kat1_n - kat1;
                        if (kat2 > deltaKat)
                            ptsInts1.Add(ptStart);
                    }
                }

                for (int i = 1; i < liOdsuniecia2.Count; i++)
                {
                    if (liOdsuniecia2[i].IntersectInvinit(liOdsuniecia2[i - 1], ref ptStart, ref ptTemp1) != 0)
                    {
                        kat1 = (57.2957763671875f * ((float)Math.Atan((double)((float)(liOdsuniecia2[i].EndPt.Y - liOdsuniecia2[i].StartPt.Y) / (float)(liOdsuniecia2[i].EndPt.X - liOdsuniecia2[i].StartPt.X)))));
                        kat1_n = (57.2957763671875f * ((float)Math.Atan((double)((float)(liOdsuniecia2[i - 1].EndPt.Y - liOdsuniecia2[i - 1].StartPt.Y) / (float)(liOdsuniecia2[i - 1].EndPt.X - liOdsuniecia2[i - 1].StartPt.X)))));
                        kat2 = (kat1 > kat1_n) ? kat1 - kat1_n : kat1_n - kat1;
                        if (kat2 > deltaKat)
                            ptsInts2.Add(ptStart);
                    }
                }

            }

            if (temp == 2)
            {
                ptsInts1.Clear();
                ptsInts2.Clear();

                if (ptsStopnieDoZabiegu_Dol.Count > 0)
                {
                    AddPtToList(ptsStopnieDoZabiegu_Dol[0], ptsInts1);
                    AddPtToList(ptsStopnieDoZabiegu_Dol[ptsStopnieDoZabiegu_Dol.Count - 1], ptsInts1);
                }
                else if (ptsKoniec_3.Count > 0)
                {
                    AddPtToList(ptsKoniec_3[0], ptsInts1);
                    AddPtToList(ptsKoniec_3[ptsKoniec_3.Count - 1], ptsInts1);
                }

                if (ptsKoniec_3.Count > 0)
                {
                    AddPtToList(ptsKoniec_3[0], ptsInts1);
                    AddPtToList(ptsKoniec_3[ptsKoniec_3.Count - 1], ptsInts1);
                }
                else
                    AddPtToList(pt_pocz, ptsInts1);

                if (ptsStopnieDoZabiegu_Gora.Count > 0)
                {
                    AddPtToList(ptsStopnieDoZabiegu_Gora[0], ptsInts2);
                    AddPtToList(ptsStopnieDoZabiegu_Gora[ptsStopnieDoZabiegu_Gora.Count - 1], ptsInts2);
                }
                else if (ptsPocz_3.Count > 0)
                {
                    AddPtToList(ptsPocz_3[0], ptsInts2);
                    AddPtToList(ptsPocz_3[ptsPocz_3.Count - 1], ptsInts2);
                }

                if (ptsPocz_3.Count > 0)
                {
                    AddPtToList(ptsPocz_3[0], ptsInts2);
                    AddPtToList(ptsPocz_3[ptsPocz_3.Count - 1], ptsInts2);
                }

                tempLine1 = new c2dLine(pt_pocz, new PointF(pt_pocz.X, pt_pocz.Y + 10));
                tempLine2 = new c2dLine(ptsInts2[ptsInts2.Count - 1], ptsInts2[ptsInts2.Count - 2]);
                tempLine1.IntersectInvinit(tempLine2, ref ptStart, ref ptTemp1);
                AddPtToList(ptStart, ptsInts2);

                tempLine1 = new c2dLine(ptsKoniec[0], new PointF(ptsKoniec[0].X, ptsKoniec[0].Y + 10));
                tempLine2 = new c2dLine(ptsInts1[1], ptsInts1[0]);
                tempLine1.IntersectInvinit(tempLine2, ref ptStart, ref ptTemp1);
                ptsInts1.Insert(0, ptStart);

                tempLine1 = new c2dLine(ptsKoniec[0], new PointF(ptsKoniec[0].X + 10, ptsKoniec[0].Y));
                tempLine2 = new c2dLine(ptsInts2[1], ptsInts2[0]);
                tempLine1.IntersectInvinit(tempLine2, ref ptStart, ref ptTemp1);
                ptsInts2.Insert(0, ptStart);
            }


            // The lower-edge vertices come from neighbouring points of each step group: the first
            // step before the winder, every winder point, and the first and last steps after it.
            // These points are paired into segments, and each segment is offset by the board
            // height wys_policzka * s. Intersecting neighbouring segments gives ptsInts1, and
            // intersecting neighbouring offsets gives ptsInts2.
            if (temp == 3)
            {
                List<PointF> ptsDimPoints = new List<PointF>();
                // Each group adds a point only when it is non-empty. With no steps before and none
                // after, the polyline consists of the winder points alone.
                if (liczba_stopni_przed > 0)
                    ptsDimPoints.Add(ptsStopnieDoZabiegu_Dol[0]);
                foreach (PointF ppltemp in ptsKoniec_2)
                {
                    ptsDimPoints.Add(ppltemp);
                }
                if (liczba_stopni_za > 0)
                    ptsDimPoints.Add(ptsKoniec_3[0]);
                if (liczba_stopni_za > 1)
                    ptsDimPoints.Add(ptsKoniec_3[ptsKoniec_3.Count - 1]);

                List<c2dLine> liOdcinki = new List<c2dLine>();
                List<c2dLine> liOdsuniecia1 = new List<c2dLine>();
                c2dLine prurOdsuwPrawo = new c2dLine();
                c2dLine prurOdsuwLewo = new c2dLine();

                c2dLine tempLnija = new c2dLine(ptsKoniec[0], new PointF(ptsKoniec[0].X + 10, ptsKoniec[0].Y));
                // Segment i joins point i to point i-1, so every segment runs from left to
                // right-hand neighbour.
                for (int i = 1; i < ptsDimPoints.Count; i++)
                {
                    tmpLine1 = new c2dLine(ptsDimPoints[i], ptsDimPoints[i - 1]);
                    liOdcinki.Add(tmpLine1);

                    tmpLine1.CreateParallelLines(((float)wys_policzka) * s, ref prurOdsuwPrawo, ref prurOdsuwLewo);
                    // The two intersection calls pass ptStart and ptTemp1 in swapped order against
                    // the horizontal line through the bottom-right corner. Comparing their X
                    // values decides whether the right or the left offset of this segment is kept.
                    prurOdsuwPrawo.IntersectInvinit(tempLnija, ref ptStart, ref ptTemp1);
                    tmpLine1.IntersectInvinit(tempLnija, ref ptTemp1, ref ptStart);

                    if (ptStart.X <= ptTemp1.X)
                        liOdsuniecia1.Add(prurOdsuwPrawo);
                    else
                        liOdsuniecia1.Add(prurOdsuwLewo);
                }

                // Boundary lines close the chains: the base chain gets a horizontal line through
                // pt_pocz at its end and a vertical line through the bottom-right corner at its
                // start. The offset chain gets the opposite pair, so its ends meet the box's left
                // and bottom sides.
                tmpLine1 = new c2dLine(pt_pocz, new PointF(pt_pocz.X + 10, pt_pocz.Y));
                liOdcinki.Add(tmpLine1);
                tmpLine1 = new c2dLine(pt_pocz, new PointF(pt_pocz.X, pt_pocz.Y + 10));
                liOdsuniecia1.Add(tmpLine1);

                tmpLine1 = new c2dLine(ptsKoniec[0], new PointF(ptsKoniec[0].X, ptsKoniec[0].Y + 10));
                liOdcinki.Insert(0, tmpLine1);
                tmpLine1 = new c2dLine(ptsKoniec[0], new PointF(ptsKoniec[0].X + 10, ptsKoniec[0].Y));
                liOdsuniecia1.Insert(0, tmpLine1);

                float kat1 = 0, kat1_n = 0, kat2 = 0, deltaKat = 1;
                // Only neighbouring line pairs for which IntersectInvinit returns non-zero yield a
                // candidate vertex.
                for (int i = 1; i < liOdcinki.Count; i++)
                {
                    if (liOdcinki[i].IntersectInvinit(liOdcinki[i - 1], ref ptStart, ref ptTemp1) != 0)
                    {
                        // Angles come from atan of each line's slope. For the added vertical
                        // lines, dx is zero, and float division gives infinity rather than an
                        // exception, so atan returns a finite value. A vertex is kept only when
                        // the two angles differ by more than deltaKat, which merges nearly
                        // collinear neighbours.
                        kat1 = (57.2957763671875f * ((float)Math.Atan((double)((float)(liOdcinki[i].EndPt.Y - liOdcinki[i].StartPt.Y) / (float)(liOdcinki[i].EndPt.X - liOdcinki[i].StartPt.X)))));
                        kat1_n = (57.2957763671875f * ((float)Math.Atan((double)((float)(liOdcinki[i - 1].EndPt.Y - liOdcinki[i - 1].StartPt.Y) / (float)(liOdcinki[i - 1].EndPt.X - liOdcinki[i - 1].StartPt.X)))));
                        kat2 = (kat1 > kat1_n) ? kat1 - kat1_n : kat1_n - kat1;
                        if (kat2 > deltaKat)
                            ptsInts1.Add(ptStart);
                    }
                }

                // ---------------------  druga krawedź --------------------------------------------------------------
                for (int i = 1; i < liOdsuniecia1.Count; i++)
                {
                    // The same angle filter applied to the offset chain yields ptsInts2, the
                    // second edge.
                    if (liOdsuniecia1[i].IntersectInvinit(liOdsuniecia1[i - 1], ref ptStart, ref ptTemp1) != 0)
                    {
                        kat1 = (57.2957763671875f * ((float)Math.Atan((double)((float)(liOdsuniecia1[i].EndPt.Y - liOdsuniecia1[i].StartPt.Y) / (float)(liOdsuniecia1[i].EndPt.X - liOdsuniecia1[i].StartPt.X)))));
                        kat1_n = (57.2957763671875f * ((float)Math.Atan((double)((float)(liOdsuniecia1[i - 1].EndPt.Y - liOdsuniecia1[i - 1].StartPt.Y) / (float)(liOdsuniecia1[i - 1].EndPt.X - liOdsuniecia1[i - 1].StartPt.X)))));
                        kat2 = (kat1 > kat1_n) ? kat1 - kat1_n : kat1_n - kat1;
                        if (kat2 > deltaKat)
                            ptsInts2.Add(ptStart);
                    }
                }
            }

            // -------------------- dodatkowe poprawki krawędzi -------------
            if (ptsInts2[ptsInts2.Count - 1].Y < pt_pocz.Y)
            {
                // The last vertex of the second edge is pulled down to the top of the box if it
                // lies above it; PointF is a struct, so the corrected copy is written back.
                PointF tmppt = new PointF();
                tmppt.X = ptsInts2[ptsInts2.Count - 1].X;
                tmppt.Y = pt_pocz.Y;
                ptsInts2[ptsInts2.Count - 1] = tmppt;
            }

            // The first vertex of the second edge is pulled left onto the box's right side if it
            // lies beyond it.
            if (ptsInts2[0].X > ptsKoniec[0].X)
            {
                PointF tmppt = new PointF();
                tmppt.X = ptsKoniec[0].X;
                tmppt.Y = ptsInts2[0].Y;
                ptsInts2[0] = tmppt;
            }

            // Both edge lists are passed on after the clamping, so the cutting and drawing below
            // see the corrected vertices.
            RepairPtsList(ptsInts1);
            RepairPtsList(ptsInts2);

            if (indexFragmPol != -1)
            {
                // The cut line lies at p1.X - szer_licSteg * s on the bottom line. The same x is
                // used by the split dimensions and by the dashed vertical line drawn in the full
                // view.
                PointF ptPrawy_oryg = new PointF(p1.X - ((float)szer_licSteg) * s, ptsKoniec[0].Y);       // punkt na odsunieciu krawedzi pionowej policzka wzgledem poczatka schodow - biore poczatek wyniesiony o szerokosc stopnia
                // For fragment indexes below 4, a vertex is inserted where each edge crosses the
                // cut line, in front of the first vertex lying left of it. The crossing is taken
                // from the segment joining that vertex to the previous one.
                if (indexFragmPol < 4)
                {
                    int indexWstaw = -1;
                    for (int i = 1; i < ptsInts1.Count; i++)
                    {
                        if (ptsInts1[i].X < ptPrawy_oryg.X)
                        {
                            tempLine1 = new c2dLine(ptsInts1[i], ptsInts1[i - 1]);
                            tempLine2 = new c2dLine(ptPrawy_oryg, new PointF(ptPrawy_oryg.X, ptPrawy_oryg.Y + 10));
                            tempLine1.IntersectInvinit(tempLine2, ref ptStart, ref ptTemp1);
                            indexWstaw = i;
                            break;
                        }
                    }
                    if (indexWstaw != -1)
                        ptsInts1.Insert(indexWstaw, ptStart);

                    indexWstaw = -1;
                    for (int i = 1; i < ptsInts2.Count; i++)
                    {
                        if (ptsInts2[i].X < ptPrawy_oryg.X)
                        {
                            tempLine1 = new c2dLine(ptsInts2[i], ptsInts2[i - 1]);
                            tempLine2 = new c2dLine(ptPrawy_oryg, new PointF(ptPrawy_oryg.X, ptPrawy_oryg.Y + 10));
                            tempLine1.IntersectInvinit(tempLine2, ref ptStart, ref ptTemp1);
                            indexWstaw = i;
                            break;
                        }
                    }
                    // The crossing on the second edge is clamped so it never falls below the
                    // bottom of the box.
                    if (ptStart.Y > ptsKoniec[0].Y)
                        ptStart.Y = ptsKoniec[0].Y;
                    if (indexWstaw != -1)
                        ptsInts2.Insert(indexWstaw, ptStart);
                }

                // Case 5 copies the whole geometry, including the cut point and both dimension
                // chains. Case 2 keeps what lies right of the cut and case 3 what lies left of it.
                // Cases 2 and 3 only rewrite the edge and rectangle lists.
                switch (indexFragmPol)
                {
                    case 5:
                        liPolKrawGorna.Clear();
                        foreach (PointF pt in ptsInts1) liPolKrawGorna.Add(pt);
                        liPolKrawDolna.Clear();
                        foreach (PointF pt in ptsInts2) liPolKrawDolna.Add(pt);
                        liPolStopnie.Clear();
                        foreach (RectangleF rect in liDimStopnie) liPolStopnie.Add(rect);
                        liPolPodstopnie.Clear();
                        foreach (RectangleF rect in liDimPodstopnie) liPolPodstopnie.Add(rect);
                        liPol_KrawPionowa.Clear();
                        liPol_KrawPionowa.Add(ptPrawy_oryg);
                        liPol_DimPtsGorne.Clear();
                        foreach (PointF pt in ptsDimGorne) liPol_DimPtsGorne.Add(pt);
                        liPol_DimPtsDolne.Clear();
                        foreach (PointF pt in ptsDimDolne) liPol_DimPtsDolne.Add(pt);
                        break;

                    // Points at or right of the cut are kept; a rectangle is kept when its right
                    // edge passes the cut, so a tread straddling the cut stays in this part.
                    case 2:         // odciecie linia od strony pierwszej
                        liPolKrawGorna.Clear();
                        foreach (PointF pt in ptsInts1) 
                            if (pt.X >= ptPrawy_oryg.X) liPolKrawGorna.Add(pt);
                        liPolKrawDolna.Clear();
                        foreach (PointF pt in ptsInts2) 
                            if (pt.X >= ptPrawy_oryg.X) liPolKrawDolna.Add(pt);
                        liPolStopnie.Clear();
                        foreach (RectangleF rect in liDimStopnie) 
                            if (rect.X >= ptPrawy_oryg.X || rect.X + rect.Width > ptPrawy_oryg.X) 
                                liPolStopnie.Add(rect);
                        liPolPodstopnie.Clear();
                        foreach (RectangleF rect in liDimPodstopnie) 
                            if (rect.X >= ptPrawy_oryg.X || rect.X + rect.Width > ptPrawy_oryg.X) 
                                liPolPodstopnie.Add(rect);
                        break;

                    // Points at or left of the cut are kept; a rectangle is kept when its left
                    // edge lies left of the cut, so a straddling tread appears in this part as
                    // well.
                    case 3:
                        liPolKrawGorna.Clear();
                        foreach (PointF pt in ptsInts1) if (pt.X <= ptPrawy_oryg.X) liPolKrawGorna.Add(pt);
                        PointF pt1 = liPolKrawGorna[0];         // dodanie punktu dolnego odcięcia linii
                        // gr_pol is added unscaled, which matches the geometry only because s is 1
                        // on this path. The new point is inserted at the front, so each edge
                        // starts gr_pol right of its first kept point.
                        pt1 = new PointF(pt1.X + ((float)gr_pol), pt1.Y);
                        liPolKrawGorna.Insert(0, pt1);
                        liPolKrawDolna.Clear();
                        foreach (PointF pt in ptsInts2) if (pt.X <= ptPrawy_oryg.X) liPolKrawDolna.Add(pt);
                        pt1 = liPolKrawDolna[0];         // dodanie punktu dolnego odcięcia linii
                        pt1 = new PointF(pt1.X + ((float)gr_pol), pt1.Y);
                        liPolKrawDolna.Insert(0, pt1);
                        liPolStopnie.Clear();
                        foreach (RectangleF rect in liDimStopnie)
                            if (rect.X < ptPrawy_oryg.X || rect.X + rect.Width <= ptPrawy_oryg.X) 
                                liPolStopnie.Add(rect);
                        liPolPodstopnie.Clear();
                        foreach (RectangleF rect in liDimPodstopnie)
                            if (rect.X < ptPrawy_oryg.X || rect.X + rect.Width <= ptPrawy_oryg.X)
                                liPolPodstopnie.Add(rect);
                        break;
                }

                // --------------
                // ewentualne usunięcie zdublowanych wierzchołków

                List<int> liTempIndex = new List<int>();
                // Consecutive equal vertices (exact PointF equality) are marked and then removed
                // from the highest index down, so earlier indexes stay valid. Example: [A, A, B,
                // B] marks 1 and 3; removing 3 and then 1 leaves [A, B].
                for (int i = 1; i < liPolKrawGorna.Count; i++)
                {
                    pt_temp = liPolKrawGorna[i];
                    if (pt_temp.Equals(liPolKrawGorna[i - 1]))
                        liTempIndex.Add(i);
                }

                for (int i = liTempIndex.Count - 1; i >= 0; i--)
                    liPolKrawGorna.RemoveAt(liTempIndex[i]);


                liTempIndex.Clear();
                for (int i = 1; i < liPolKrawDolna.Count; i++)
                {
                    pt_temp = liPolKrawDolna[i];
                    if (pt_temp.Equals(liPolKrawDolna[i - 1]))
                        liTempIndex.Add(i);
                }
                for (int i = liTempIndex.Count - 1; i >= 0; i--)
                    liPolKrawDolna.RemoveAt(liTempIndex[i]);

                // ---------------------

                PointF orgPt = PointF.Empty;
                RectangleF r_temp = RectangleF.Empty;
                // Cases 3 and 5 are placed relative to pt_pocz, and the other case relative to the
                // last upper-edge vertex. Every stored point and rectangle is then shifted by this
                // origin and divided by s.
                if (indexFragmPol == 3 || indexFragmPol == 5)       // pt. zaczepienia
                    orgPt = new PointF(pt_pocz.X, pt_pocz.Y);
                else
                    orgPt = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                // "odnoszenie" wszystkich wierzcholkow do zera ukladu wspolrzednych
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    pt_temp = new PointF();
                    pt_temp.X = liPolKrawGorna[i].X - orgPt.X;
                    pt_temp.X /= s;
                    pt_temp.Y = liPolKrawGorna[i].Y - orgPt.Y;
                    pt_temp.Y /= s;
                    liPolKrawGorna[i] = pt_temp;
                }
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    pt_temp = new PointF();
                    pt_temp.X = liPolKrawDolna[i].X - orgPt.X;
                    pt_temp.X /= s;
                    pt_temp.Y = liPolKrawDolna[i].Y - orgPt.Y;
                    pt_temp.Y /= s;
                    liPolKrawDolna[i] = pt_temp;
                }

                for (int i = 0; i < liPolStopnie.Count; i++)
                {
                    r_temp = new RectangleF();
                    r_temp.X = liPolStopnie[i].X - orgPt.X;
                    r_temp.X /= s;
                    r_temp.Y = liPolStopnie[i].Y - orgPt.Y;
                    r_temp.Y /= s;
                    r_temp.Width = liPolStopnie[i].Width / s;
                    r_temp.Height = liPolStopnie[i].Height / s;
                    liPolStopnie[i] = r_temp;
                }
                for (int i = 0; i < liPolPodstopnie.Count; i++)
                {
                    r_temp = new RectangleF();
                    r_temp.X = liPolPodstopnie[i].X - orgPt.X;
                    r_temp.X /= s;
                    r_temp.Y = liPolPodstopnie[i].Y - orgPt.Y;
                    r_temp.Y /= s;
                    r_temp.Width = liPolPodstopnie[i].Width / s;
                    r_temp.Height = liPolPodstopnie[i].Height / s;
                    liPolPodstopnie[i] = r_temp;
                }

                for (int i = 0; i < liPol_KrawPionowa.Count; i++)
                {
                    pt_temp = new PointF();
                    pt_temp.X = liPol_KrawPionowa[i].X - orgPt.X;
                    pt_temp.X /= s;
                    pt_temp.Y = liPol_KrawPionowa[i].Y - orgPt.Y;
                    pt_temp.Y /= s;
                    liPol_KrawPionowa[i] = pt_temp;
                }
                for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
                {
                    pt_temp = new PointF();
                    pt_temp.X = liPol_DimPtsGorne[i].X - orgPt.X;
                    pt_temp.X /= s;
                    pt_temp.Y = liPol_DimPtsGorne[i].Y - orgPt.Y;
                    pt_temp.Y /= s;
                    liPol_DimPtsGorne[i] = pt_temp;
                }
                for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
                {
                    pt_temp = new PointF();
                    pt_temp.X = liPol_DimPtsDolne[i].X - orgPt.X;
                    pt_temp.X /= s;
                    pt_temp.Y = liPol_DimPtsDolne[i].Y - orgPt.Y;
                    pt_temp.Y /= s;
                    liPol_DimPtsDolne[i] = pt_temp;
                }
            }

            // -------------------------------------------------------

            if (indexFragmPol == -1)
            {
                // Full view: the box rectangle is set here and rebuilt again before the overall
                // dimensions, since the chain loops below overwrite bboxZewn.
                bboxZewn = new RectangleF(pt_pocz.X, pt_pocz.Y, scaleOut * s, scaleIn * s);

                UstawUkladWspolrz(c, g);
                if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(szerokosc, 0);
                    g.ScaleTransform(-1, 1);
                }

                // One dimension-line object serves every chain and the overall dimensions, with s
                // passed in so labels can relate to model sizes.
                liniaWymiarowa = new GarbeLor.cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
                liniaWymiarowa.IloscMiejscPoPrzecinku = 2;
                liniaWymiarowa.s = s;
                liniaWymiarowa.PominPionowe = false;
                liniaWymiarowa.PominPoziome = false;

                liniaWymiarowa.IloscMiejscPoPrzecinku = 1;

                float newXt, newYt;
                // Each pair of neighbouring points gets a bounding box anchored at the later, more
                // leftward point, with the absolute differences as its size. The pair is
                // dimensioned against the upper edge of the drawing.
                for (int i = 1; i < ptsDimGorne.Count; i++)
                {
                    // creat BBox for each dim chain
                    newXt = ptsDimGorne[i].X;
                    newYt = ptsDimGorne[i].Y;
                    bboxZewn = new RectangleF(newXt, newYt, Math.Abs(ptsDimGorne[i - 1].X - ptsDimGorne[i].X), Math.Abs(ptsDimGorne[i - 1].Y - ptsDimGorne[i].Y));
                    liniaWymiarowa.RysujWgBBox2(ptsDimGorne[i], ptsDimGorne[i - 1], s, bboxZewn, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                // The lower chain uses the same per-pair boxes but is dimensioned against the
                // lower edge.
                for (int i = 1; i < ptsDimDolne.Count; i++)
                {
                    // creat BBox for each dim chain
                    newXt = ptsDimDolne[i].X;
                    newYt = ptsDimDolne[i].Y;
                    bboxZewn = new RectangleF(newXt, newYt, Math.Abs(ptsDimDolne[i - 1].X - ptsDimDolne[i].X), Math.Abs(ptsDimDolne[i - 1].Y - ptsDimDolne[i].Y));
                    liniaWymiarowa.RysujWgBBox2(ptsDimDolne[i], ptsDimDolne[i - 1], s, bboxZewn, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                // wymiary polaczone z odsunieciami policzka -------------------------
                bboxZewn = new RectangleF(pt_pocz.X, pt_pocz.Y, scaleOut * s, scaleIn * s);
                liniaWymiarowa.IloscMiejscPoPrzecinku = 2;
                // The bottom length is split at the cut line: from the last lower point to the
                // cut, and from the cut to the bottom-right corner.
                liniaWymiarowa.RysujWgBBox2(ptsDimDolne[ptsDimDolne.Count - 1], new PointF(p1.X - szer_licSteg * s, p1.Y), s, bboxZewn, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                liniaWymiarowa.RysujWgBBox2(new PointF(p1.X - szer_licSteg * s, p1.Y), ptsKoniec[0], s, bboxZewn, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                // The overall bottom span passes 1 as the last argument, unlike the split parts,
                // and the height is dimensioned on the left edge from the bottom-right corner to
                // pt_pocz.
                liniaWymiarowa.RysujWgBBox2(ptsDimDolne[ptsDimDolne.Count - 1], ptsKoniec[0], s, bboxZewn, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                liniaWymiarowa.RysujWgBBox2(ptsKoniec[0],  new PointF(pt_pocz.X, pt_pocz.Y), s, bboxZewn, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // --------------------------------------------------------------------------
                // ptsInts - linie ukosne policzkow
 
                if (this.TrybRysKrawPoliczkow == GarbeLor.enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    // In curve mode each edge is drawn as a cardinal curve with its own tension,
                    // only when it has at least two points; otherwise the edges are drawn as
                    // straight segments.
                    if (ptsInts1.Count > 1)
                        g.DrawCurve(p, ptsInts1.ToArray(), CurveTension_KrawGornaPol);
                    if (ptsInts2.Count > 1)
                        g.DrawCurve(p, ptsInts2.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                    for (int i = 0; i < ptsInts1.Count - 1; i++)
                        g.DrawLine(p, ptsInts1[i], ptsInts1[i + 1]);
                    for (int i = 0; i < ptsInts2.Count - 1; i++)
                        g.DrawLine(p, ptsInts2[i], ptsInts2[i + 1]);
                }

                // Closing lines join both edges to the bottom-right corner and to pt_pocz, which
                // completes the board outline.
                g.DrawLine(p, ptsKoniec[0], ptsInts2[0]);
                g.DrawLine(p, ptsKoniec[0], ptsInts1[0]);
                g.DrawLine(p, pt_pocz, ptsInts1[ptsInts1.Count - 1]);
                g.DrawLine(p, pt_pocz, ptsInts2[ptsInts2.Count - 1]);

                // The cut line is drawn dashed (4 on, 4 off) across the full box height at the
                // same x used for the split dimensions and the fragment cut.
                Pen myCustomDashPen = new Pen(this.Podglad.KolorUzytk.Stopnie);
                float[] mydashpattern = { 4f, 4f };
                myCustomDashPen.DashPattern = mydashpattern;
                g.DrawLine(myCustomDashPen, new PointF(p1.X - szer_licSteg * s, ptsKoniec[0].Y), new PointF(p1.X - szer_licSteg * s, pt_pocz.Y));
            }


            // Restores the direction flipped at the start; the early return does the same.
            this.m_KierunekBiegu = tmpKierunekBiegu;
            return liSizePol;
        }             // schody typu L

        /// <summary>
        /// Dopisuje punkt do listy, jeśli jeszcze go w niej nie ma (pierwszy i ostatni punkt
        /// odcinka złożonego z jednego stopnia to ten sam punkt).
        /// </summary>
        private void AddPtToList(PointF pt, List<PointF> liPts)
        {
            // Contains compares PointF values exactly, so points that differ only by float
            // rounding are both added.
            if (!liPts.Contains(pt))
                liPts.Add(pt);
        }

    }
}
