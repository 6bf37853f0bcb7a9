/*
 * Draws the outer side of the stair stringer laid flat, for a run made of the flight, the turn in
 * Zabiegi[1] and the landing in Spoczniki[3], or extracts one section of it. The scale comes from
 * the sizes returned by GetDrawingSize_RozwZewnPoliczka_ZabSpocz, and the drawing is centred in
 * the client rectangle. Step and riser rectangles are built leftwards from the bottom-right
 * corner, each step one rise higher, first for the straight steps, then the turn steps, then the
 * steps after the turn, then the steps after the landing. The step nosing points are offset into
 * the upper and lower edge polylines. With indexFragmPol == -1 everything is drawn on g with
 * dimension lines; any other value copies the selected section into the shared liPol* lists, moved
 * to a local origin. m_KierunekBiegu is inverted for the whole call and restored before each
 * return.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using GarbeLor;
using RaldeRio.Cad2d;

namespace SP_Data
{
    #region Schody_C

    public partial class Schody_C : GarbeLor.Schody2D, System.Runtime.Serialization.ISerializable
    {

        //ROZWIŃIĘCIE WSZYSTKICH POLICZKÓW
        protected SizeF[] RysujRozwZewnPoliczka_ZabSpocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            // r gets its real value from GetDrawingSize_RozwZewnPoliczka_ZabSpocz further down and
            // is returned unchanged. r[0] is the drawing extent in model units and r[1] is a
            // margin in pixels that is subtracted from the space available.
            SizeF[] r = new SizeF[2];

            // A 2-pixel margin is taken off both the usable width and the usable height.
            int wofset_X = 2;
            int wofset_Y = 2;

            int width = c.Width - wofset_X;
            int height;
            // In print mode no toolbar strip is reserved. The preview subtracts
            // PreviewFormToolbarHeight so the drawing is not hidden under the toolbar.
            if (this.TrybRysowania == enTrybRysowania.Print)
                height = c.Height - wofset_Y;
            else
                height = c.Height - PreviewFormToolbarHeight - wofset_Y;

            // The coordinate system of g is set up first. The mirroring below and every coordinate
            // computed later depend on this setup.
            UstawUkladWspolrz(c, g);

            {
                // keb holds the real direction while m_KierunekBiegu is temporarily inverted. Both
                // return paths (the early exit and the end of the block) write keb back, so any
                // new return added in this block must restore it too.
                enKierunekBiegu keb = this.KierunekBiegu;
                this.m_KierunekBiegu = (this.KierunekBiegu == enKierunekBiegu.Lewoskretne) ? enKierunekBiegu.Prawoskretne : enKierunekBiegu.Lewoskretne;

                // The test reads the already inverted direction. For Lewoskretne the page is
                // mirrored horizontally: it is shifted by width and X is scaled by -1, so a point
                // drawn at x appears at width - x.
                if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(width, 0);
                    g.ScaleTransform(-1, 1);
                }

                // The indices are fixed: flight 0, turn 1 in Zabiegi and landing 3 in Spoczniki.
                // The casts below assume those collections hold entries of the right type at these
                // positions.
                int n_bieg_index = 0;
                int n_zab1_index = 1;
                int n_zab2_index = 3;

                //LICZBA STOPNI
                int n_zab_stopnie_przed = ((Zabieg2D)this.Zabiegi[n_zab1_index]).LiczbaStopniPrzed;
                // The counts of steps before and after the turn, together with the count after the
                // landing, decide how many times each of the three straight-step loops below runs.
                int n_zab_stopnie_zabieg = ((Zabieg2D)this.Zabiegi[n_zab1_index]).LiczbaStopniZabiegowych;
                int n_zab_stopnie_za = ((Zabieg2D)this.Zabiegi[n_zab1_index]).LiczbaStopniZa;

                // This count sets the number of steps drawn after the landing. A value of exactly
                // 1 also adds pt_insert to the upper edge further down.
                int n_spoczn_stopnie_za = ((Spocznik2D)this.Spoczniki[n_zab2_index]).LiczbaStopniZa;

                //DANE
                float w = ((Bieg2D)this.Biegi[0]).Wysokosc;

                // h is the rise added to each step's Y, b is the run between successive straight
                // steps, and biri is added to each straight step's depth.
                float h = ((Bieg2D)this.Biegi[n_bieg_index]).Stopien.Wysokosc;
                float b = ((Bieg2D)this.Biegi[n_bieg_index]).Stopien.Szerokosc;
                float biri = ((Bieg2D)this.Biegi[n_bieg_index]).Stopien.SzerokoscPlus;

                // All stringer parameters are read from the first entry of PoliczkiCollection.
                // prl_lewp shifts the first step away from the right corner, prl_whg offsets level
                // segments upwards, and prl_wys is the distance between the upper and lower edges.
                float prl_lewp = this.Policzki.PoliczkiCollection[n_bieg_index].WystepDolny;
                float prl_podst = this.Policzki.PoliczkiCollection[n_bieg_index].Info_Podstawa;
                float prl_whg = this.Policzki.PoliczkiCollection[n_bieg_index].OdstepPionStopKrawGorna;
                float prl_pionw = this.Policzki.PoliczkiCollection[n_bieg_index].WysokoscPion;
                float prl_wys = this.Policzki.PoliczkiCollection[n_bieg_index].Wysokosc;
                float spm_styk = this.Policzki.PoliczkiCollection[n_bieg_index].MinWysStykuStropowego;

                // The tread thickness sets the height of each step rectangle and how far each
                // inner point sits below its outer point. The nosing and riser thickness are used
                // only for the riser rectangles.
                float bieg_g_stopn = ((Bieg2D)this.Biegi[n_bieg_index]).Stopien.GruboscStopnicy;
                float bieg_nos = ((Bieg2D)this.Biegi[n_bieg_index]).Stopien.Nosek;
                float bieg_g_podsttopn = ((Bieg2D)this.Biegi[n_bieg_index]).Stopien.GruboscPodstopnicy;

                float prl_grubosc = this.Policzki.PoliczkiCollection[n_bieg_index].Grubosc;
                // The extra widths before and after the landing lengthen the last step that lies
                // over the landing, and they also push the post-landing steps further left.
                float spocz_szer_dod_przed = ((Spocznik2D)this.Spoczniki[n_zab2_index]).SzerDodatkowaPrzed;
                float spocz_szer_dod_za = ((Spocznik2D)this.Spoczniki[n_zab2_index]).SzerDodatkowaZa;
                float prl_hdn = this.Policzki.PoliczkiCollection[n_bieg_index].Info_OdstUkosnyStopKrawDolna;
                float prl_kat = this.Policzki.PoliczkiCollection[n_bieg_index].Info_KatPoliczka;

                double sinus = Math.Sin((90 - prl_kat) * Math.PI / 180);

                // odlegl_od_przej places the turn's reference point left of the last straight
                // step. biega_s is the flight width, and twice that width separates the outer and
                // inner reference points of the turn.
                float odlegl_od_przej = ((Zabieg2D)this.Zabiegi[n_zab1_index]).InfoOdstepDoPunktuZbiegu;
                float biega_s = ((Bieg2D)this.Biegi[n_bieg_index]).Szerokosc;

                //DO LINII WYM
                PointF int_pt = new PointF();
                PointF int_pt2 = new PointF();
                c2dLine tmp_ln = new c2dLine();
                c2dLine tmp_ln2 = new c2dLine();

                //PENS
                Pen pn_dash_blue = new Pen(Podglad.KolorUzytk.Stopnie);

                RectangleF r3;
                cLiniaWymiarowa lw;

                RectangleF rf = new RectangleF();
                RectangleF rful_st = new RectangleF();

                bool bIsPodstopnica = ((Bieg2D)this.Biegi[n_bieg_index]).Stopien.IsPodstopnica;

                RectangleF r_spocz = new RectangleF();

                // The angle expression simplifies to prl_kat, so offs_podst = prl_whg *
                // cos(prl_kat°). For example, prl_whg 50 and prl_kat 60 give 25. This value is the
                // perpendicular offset used for sloped edge segments.
                float offs_podst = prl_whg * (float)Math.Cos((90 - (90 - prl_kat)) * Math.PI / 180);
                float offs_podst_h = prl_hdn;


                // Step and riser rectangles collect here in screen coordinates. They are drawn
                // nowhere in this method and are used only when a section is copied into
                // liPolStopnie and liPolPodstopnie.
                List<RectangleF> liRectPolStopnie = new List<RectangleF>();
                List<RectangleF> liRectPolPodstopnie = new List<RectangleF>();

                // r is overwritten here, so the array allocated above is discarded.
                r = GetDrawingSize_RozwZewnPoliczka_ZabSpocz(n_zab1_index, n_zab2_index);

                float s;

                float scx = r[0].Width;
                float scy = r[0].Height;
                //sprawdzanie jakiej skali użyc aby narysowac każdy (zewnętrzny z osobna) policzek
                int viewmoveX = (int)r[1].Width;
                int viewmoveY = (int)r[1].Height;
                // The scale fits the extent into the space left after the r[1] margin, keeping the
                // smaller ratio. Example: width 800, margin 100 and scx 3500 give 0.2; height 600,
                // margin 100 and scy 2000 give 0.25; s becomes 0.2.
                float s1 = (width - viewmoveX) / scx;
                float s2 = (height - viewmoveY) / scy;
                
                s = (s1 < s2) ? s1 : s2;

                // The zoom factor is applied and the result is clamped to [MIN_S, MAX_S].
                s *= (float)this.ZoomFactor;
                s = (s < Schody2D.MIN_S) ? Schody2D.MIN_S : s;
                s = (s > Schody2D.MAX_S) ? Schody2D.MAX_S : s;

                // A printout set to a fixed scale replaces the fitted scale and bypasses both the
                // zoom and the clamping.
                if (this.TrybRysowania == enTrybRysowania.Print && this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                    s = this.WspSkalowania;

                // Podglad receives the fitted scale before the section override below. The preview
                // therefore keeps the real scale even when the section geometry is then built with
                // s = 1, so those coordinates stay in model units.
                Podglad.WspSkaliPodgladu = s;

                //gdy pokazywany jest zawsze jeden rozwiniety policzek do s przypisz jeden
                if (indexFragmPol != -1)
                    s = 1;

                //punkt odniesienia
                PointF pt_insert = new PointF((width - (float)scx * s) / 2, (height - (float)scy * s) / 2);

                // pt_insert centres the scaled extent in the available area and is its top-left
                // corner. Podglad.ptBlockInsertionPoint receives the same point.
                Podglad.ptBlockInsertionPoint.X = pt_insert.X;
                Podglad.ptBlockInsertionPoint.Y = pt_insert.Y;

                // For a positive s this compares scx with prl_grubosc + 5 in model units. A
                // drawing no wider than that is skipped, and the direction is restored before
                // returning.
                if (scx * s <= prl_grubosc * s + 5 * s)
                {
                    this.m_KierunekBiegu = keb;
                    return r;
                }


                // The clip rectangle is one pixel larger on each side than the scaled extent, so
                // lines drawn on its border are not cut away.
                RectangleF rclip = new RectangleF(pt_insert.X - 1, pt_insert.Y - 1, scx * s + 2, scy * s + 2);
                g.SetClip(rclip);


                PointF ptOut_Preview2 = new PointF();
                List<PointF> liPtMinMaxPrac = new List<PointF>();
                // The bottom-right corner of the extent is the origin for all step construction. X
                // moves left from it, and Y drops by h*s per step through ys_b.
                ptOut_Preview2 = new PointF(pt_insert.X + scx * s, pt_insert.Y + scy * s);
                liPtMinMaxPrac.Insert(0, ptOut_Preview2);

                //DO RYSOWANIA
                PointF ptolb = new PointF();
                PointF ptolbInner = new PointF();
                // Each step adds one outer point to LuPoly and one inner point to LdPoly, and
                // duplicates them into RwUp and RwDw. The Lu points build the stringer edges; the
                // Rw copies feed the dimension lines.
                List<PointF> liPts_AllStopnie_LuPoly = new List<PointF>(); //PUNKTY RYSOWANE NA KRAWĘDZI
                List<PointF> liPts_AllStopnie_LdPoly = new List<PointF>();

                List<PointF> liPtsAllPodstopnieRwUp = new List<PointF>();
                List<PointF> liPtsAllPodstopnieRwDw = new List<PointF>();

                int j; PointF pt; float pt_x; PointF pt2; PointF l_pt;

                //RYSOWANIE STOPNI W BIEGU

                float ys_b = liPtMinMaxPrac[0].Y;
                // Straight steps before the turn. Step j's outer point lies prl_lewp + j*b left of
                // the corner. Example: s 0.2, prl_lewp 100, b 250 and j 1 give corner - 70.
                for (j = 0; j < n_zab_stopnie_przed; j++)
                {

                    l_pt = liPtMinMaxPrac[0];

                    ptolb.X = l_pt.X - prl_lewp * s - j * b * s;
                    ptolb.Y = ys_b - h * s;
                    ys_b = ptolb.Y;

                    liPts_AllStopnie_LuPoly.Add(ptolb);
                    liPtsAllPodstopnieRwUp.Add(ptolb);

                    // The inner point lies one run plus biri further left and one tread thickness
                    // lower. With b 250, biri 30 and s 0.2 this is 56 px left of the outer point.
                    ptolbInner.X = ptolb.X - (b * s + biri * s);
                    ptolbInner.Y = ptolb.Y + bieg_g_stopn * s;

                    liPts_AllStopnie_LdPoly.Add(ptolbInner);
                    liPtsAllPodstopnieRwDw.Add(ptolbInner);


                    // The step rectangle spans from the inner X to the outer X, with the tread
                    // thickness as its height.
                    rf.X = ptolbInner.X;
                    rf.Y = ptolb.Y;
                    rf.Width = ptolb.X - ptolbInner.X;
                    rf.Height = ptolbInner.Y - ptolb.Y;

                    liRectPolStopnie.Add(rf);

                    // The riser rectangle sits left of the outer point by the nosing plus the
                    // riser thickness. It starts at the underside of the tread and fills the rest
                    // of the rise.
                    if (bIsPodstopnica == true)
                    {
                        r_spocz.X = ptolb.X - bieg_nos * s - bieg_g_podsttopn * s;
                        r_spocz.Y = ptolbInner.Y;
                        r_spocz.Width = bieg_g_podsttopn * s;
                        r_spocz.Height = h * s - bieg_g_stopn * s;

                        liRectPolPodstopnie.Add(r_spocz);
                    }

                }

                //PUNKT PRZEJ#CIA
                PointF ptRload_zbieg = new PointF();
                // The turn's outer reference point lies past the last straight step by
                // odlegl_od_przej. The inner reference lies 2*biega_s further left, and turn
                // coordinates are measured from one of the two.
                ptRload_zbieg.X = liPtMinMaxPrac[0].X - prl_lewp * s - n_zab_stopnie_przed * b * s - odlegl_od_przej * s;
                ptRload_zbieg.Y = liPtMinMaxPrac[0].Y;

                PointF ptRload_zbieg_inner = new PointF();
                ptRload_zbieg_inner.X = ptRload_zbieg.X - 2 * biega_s * s;
                ptRload_zbieg_inner.Y = liPtMinMaxPrac[0].Y;

                PointF pt_zab = new PointF();
                Punkt outPt = new Punkt();
                float dl_wc_out = 0;

                List<StopienInfo> liStopienInf = new List<StopienInfo>();

                // Turn step outlines are computed with origin (0, 0), so their coordinates are
                // model distances measured from the reference points above.
                liStopienInf = ((Zabieg2D)this.Zabiegi[n_zab1_index]).ObliczWspStopniFull_ZabiegDolny(((Zabieg2D)this.Zabiegi[n_zab1_index]).StopnieZabInfo, 0, 0, biri, this.TypSchodow);

                // nr_do remembers the last NumStopnia handled, so consecutive entries with the
                // same step number are processed only once.
                int nr_do = -1;
                int nr = -1;

                foreach (StopienInfo stF in liStopienInf)
                {

                    nr++;

                    if (nr_do != stF.NumStopnia)
                    {

                        // This call must run before DlugWcieciaZewn and DlugWcieciaZewn2 are read
                        // below.
                        stF.ObliczDlugWciec_ZabiegDolny(0, 0);

                        // The outer corner is vertex 3 of a four-point outline or vertex 5 of a
                        // six-point outline.
                        if (stF.Wspolrzedne.Count == 4)
                            outPt = stF.Wspolrzedne[3];
                        else
                            outPt = stF.Wspolrzedne[5];

                        PointF ptOut_Preview = new PointF();
                        // A point whose Y rounds to biega_s is measured by its X from the inner
                        // reference; any other point by its Y from the outer reference. Example:
                        // biega_s 900, s 0.2 and point (300, 900) give inner.X - 60; point (900,
                        // 400) gives outer.X - 80.
                        if (Math.Round(outPt.Y, 1) != biega_s)
                            ptOut_Preview.X = ptRload_zbieg.X - (float)outPt.Y * s;
                        else
                            ptOut_Preview.X = ptRload_zbieg_inner.X - (float)outPt.X * s;

                        // Turn steps continue the same rise of h*s per step as the straight steps.
                        ptOut_Preview.Y = ys_b - h * s;
                        ys_b = ptOut_Preview.Y;

                        // A six-point outline adds its second length, so the rectangle covers both
                        // parts of the cut.
                        dl_wc_out = stF.DlugWcieciaZewn;
                        dl_wc_out = (stF.Wspolrzedne.Count == 6) ? dl_wc_out + stF.DlugWcieciaZewn2 : dl_wc_out;

                        liPts_AllStopnie_LuPoly.Add(ptOut_Preview);
                        liPtsAllPodstopnieRwUp.Add(ptOut_Preview);

                        // The step rectangle extends left from the outer point by the combined
                        // length.
                        rf.X = ptOut_Preview.X - dl_wc_out * s;
                        rf.Y = ptOut_Preview.Y;
                        rf.Width = dl_wc_out * s;
                        rf.Height = bieg_g_stopn * s;
                        
                        liRectPolStopnie.Add(rf);


                        PointF p1;
                        p1 = new PointF();

                        p1.X = rf.X;
                        // The inner point is the lower-left corner of that rectangle, one tread
                        // thickness under its top.
                        p1.Y = rf.Y + bieg_g_stopn * s;
                        liPts_AllStopnie_LdPoly.Add(p1);
                        liPtsAllPodstopnieRwDw.Add(p1);


                        // The matching riser entry is found by step number. When risers are off,
                        // the loop breaks without adding anything; otherwise vertices 2 and 3 give
                        // the riser's two ends.
                        foreach (StopienInfo cvFPdst in ((Zabieg2D)this.Zabiegi[n_zab1_index]).PodstopnieInfo)
                        {
                            if (cvFPdst.NumStopnia == stF.NumStopnia)
                            {

                                List<Punkt> lip = cvFPdst.Wspolrzedne;
                                if (bIsPodstopnica == false) break;

                                Punkt p = lip[2];
                                Punkt p2 = lip[3];

                                pt_zab = new PointF();
                                PointF ptOut_Preview3 = new PointF();

                                // Only p decides which reference applies, and the same choice is
                                // used for p2, so both ends are measured from the same point.
                                if (Math.Round(p.Y, 1) != biega_s)
                                {
                                    pt_zab.X = ptRload_zbieg.X - (float)p.Y * s;
                                    ptOut_Preview3.X = ptRload_zbieg.X - (float)p2.Y * s;
                                }
                                else
                                {
                                    pt_zab.X = ptRload_zbieg_inner.X - (float)p.X * s;
                                    ptOut_Preview3.X = ptRload_zbieg_inner.X - (float)p2.X * s;
                                }

                                
                                rf.X = pt_zab.X;
                                // rf still holds this step's rectangle, so moving it down by the
                                // tread thickness puts the riser top at the tread underside.
                                rf.Y += bieg_g_stopn * s;
                                // Abs keeps the width positive whichever of the two vertices lies
                                // further left.
                                rf.Width = (float)Math.Abs(ptOut_Preview3.X - pt_zab.X);
                                rf.Height = h * s - bieg_g_stopn * s;

                                liRectPolPodstopnie.Add(rf);

                     
                                // Only the first entry with a matching number is used.
                                break;
                            }
                        }

                        // This update stops later entries for the same step from being handled
                        // again.
                        nr_do = stF.NumStopnia;
                    }

                }

                //STOPNIE MIĘDZYBIEGU
                for (int j23 = 0; j23 < n_zab_stopnie_za; j23++)
                {
                    // Steps after the turn start odlegl_od_przej left of the inner reference,
                    // mirroring the gap left before the outer reference.
                    ptolb.X = ptRload_zbieg_inner.X - odlegl_od_przej * s - j23 * b * s;
                    ptolb.Y = ys_b - h * s;
                    ys_b = ptolb.Y;

                    liPts_AllStopnie_LuPoly.Add(ptolb);
                    liPtsAllPodstopnieRwUp.Add(ptolb);

                    // Every step except the last has the normal depth. The last one spans the
                    // landing: extra-before + 2*biega_s + extra-after + biri. Example: 100, 900,
                    // 50, 30 at s 0.2 gives 396 px.
                    if (j23 != n_zab_stopnie_za - 1)
                    {
                        ptolbInner.X = ptolb.X - b * s - biri * s;
                        ptolbInner.Y = ptolb.Y + bieg_g_stopn * s;

                        liPts_AllStopnie_LdPoly.Add(ptolbInner);
                        liPtsAllPodstopnieRwDw.Add(ptolbInner);


                        rf.X = ptolbInner.X;
                        rf.Y = ptolb.Y;
                        rf.Width = ptolb.X - ptolbInner.X;
                        rf.Height = ptolbInner.Y - ptolb.Y;

                        liRectPolStopnie.Add(rf);
                    }
                    else if (j23 == n_zab_stopnie_za - 1)
                    {
                        ptolbInner.X = ptolb.X - spocz_szer_dod_przed * s - 2 * biega_s * s
                            - spocz_szer_dod_za * s
                            - biri * s;

                        ptolbInner.Y = ptolb.Y + bieg_g_stopn * s;

                        liPts_AllStopnie_LdPoly.Add(ptolbInner);
                        liPtsAllPodstopnieRwDw.Add(ptolbInner);


                        rful_st.X = ptolbInner.X;
                        rful_st.Y = ptolb.Y;
                        rful_st.Width = ptolb.X - ptolbInner.X;
                        rful_st.Height = ptolbInner.Y - ptolb.Y;

                        liRectPolStopnie.Add(rful_st);
                    }

                    // A riser is added for every step including the landing step. Its Y comes from
                    // whichever branch set ptolbInner.
                    if (bIsPodstopnica == true)
                    {
                        r_spocz.X = ptolb.X - bieg_nos * s - bieg_g_podsttopn * s;
                        r_spocz.Y = ptolbInner.Y;
                        r_spocz.Width = bieg_g_podsttopn * s;
                        r_spocz.Height = h * s - bieg_g_stopn * s;
                        liRectPolPodstopnie.Add(r_spocz);
                    }

                }

                // ptInnerSZD marks where the landing begins: the last post-turn step minus
                // extra-before. fpt lies another 2*biega_s left.
                PointF ptInnerSZD = new PointF(
                ptRload_zbieg_inner.X - odlegl_od_przej * s - (n_zab_stopnie_za - 1) * b * s - spocz_szer_dod_przed * s,
                ptRload_zbieg.Y);

                PointF fpt = new PointF(ptInnerSZD.X - 2 * biega_s * s,
                ptRload_zbieg.Y);


                for (int jgs = 0; jgs < n_spoczn_stopnie_za; jgs++)
                {
                    // Steps after the landing begin at fpt minus the extra-after width and then
                    // advance by b.
                    ptolb.X = fpt.X - spocz_szer_dod_za * s - jgs * b * s;
                    ptolb.Y = ys_b - h * s;
                    ys_b = ptolb.Y;

                    liPts_AllStopnie_LuPoly.Add(ptolb);
                    liPtsAllPodstopnieRwUp.Add(ptolb);

                    ptolbInner.X = ptolb.X - b * s - biri * s;
                    ptolbInner.Y = ptolb.Y + bieg_g_stopn * s;

                    liPts_AllStopnie_LdPoly.Add(ptolbInner);
                    liPtsAllPodstopnieRwDw.Add(ptolbInner);


                    rf.X = ptolbInner.X;
                    rf.Y = ptolb.Y;
                    rf.Width = ptolb.X - ptolbInner.X;
                    rf.Height = ptolbInner.Y - ptolb.Y;

                    liRectPolStopnie.Add(rf);

                    if (bIsPodstopnica == true)
                    {
                        r_spocz.X = ptolb.X - bieg_nos * s - bieg_g_podsttopn * s;
                        r_spocz.Y = ptolbInner.Y;
                        r_spocz.Width = bieg_g_podsttopn * s;
                        r_spocz.Height = h * s - bieg_g_stopn * s;
                        liRectPolPodstopnie.Add(r_spocz);
                    }
                }

                //punkty tworzące wymiary bbox
                List<PointF> liDimPtsGorne = new List<PointF>();
                // The upper dimension chain is every outer step point followed by pt_insert, so
                // the last span runs to the top-left corner.
                foreach (PointF pn_outer in liPtsAllPodstopnieRwUp)
                    liDimPtsGorne.Add(pn_outer);

                liDimPtsGorne.Add(pt_insert);

                //tworzenie listy punktów wymiarujących bbox
                List<PointF> liDimPtsDolne = new List<PointF>();
                foreach (PointF pn_inner in liPtsAllPodstopnieRwDw)
                    liDimPtsDolne.Add(pn_inner);


                // If the last inner point falls left of pt_insert (compared after rounding to
                // 0.1), it is replaced by a point at pt_insert.X that takes the Y of the point
                // before it. This keeps the lower chain inside the extent.
                pt_x = liDimPtsDolne[liDimPtsDolne.Count - 1].X;
                if (Math.Round((double)pt_x, 1) < Math.Round((double)pt_insert.X, 1))
                {
                    ptOut_Preview2 = new PointF();
                    ptOut_Preview2.X = pt_insert.X;
                    ptOut_Preview2.Y = liDimPtsDolne[liDimPtsDolne.Count - 2].Y;

                    liDimPtsDolne.RemoveAt(liDimPtsDolne.Count - 1);
                    liDimPtsDolne.Add(ptOut_Preview2);
                }


                // minPt and maxPt store the top-left and bottom-right corners of the drawn extent
                // for code outside this method.
                minPt = pt_insert;
                maxPt = liPtMinMaxPrac[0];


                //POLICZEK
                List<PointF> li_Pol_Uppder = new List<PointF>();
                List<PointF> li_Pol_Lower = new List<PointF>();

                int i;
                int ip = 1;

                {
                    //POLICZKI
                    if (ip == 1) //LEWY
                    {

                        // Level pairs of points use a vertical shift of prl_whg. Sloped pairs use
                        // the perpendicular equivalent computed above.
                        float prl_OffsetOut = offs_podst; //wyliczenie o ile należy przesunąc policzek zewnątzr biegu
                        List<c2dLine> liL0l = new List<c2dLine>();
                        List<c2dLine> liL2l = new List<c2dLine>();
                        c2dLine l0l = new c2dLine();
                        c2dLine l0l2 = new c2dLine();

                        // l3l is a horizontal reference through the bottom-right corner. Crossing
                        // each candidate offset line with it shows which of the two parallels lies
                        // on the required side.
                        c2dLine l3l = new c2dLine(liPtMinMaxPrac[0], new PointF(liPtMinMaxPrac[0].X + 10, liPtMinMaxPrac[0].Y));
                        for (i = 1; i < liPts_AllStopnie_LuPoly.Count; i++)
                        {

                            // Two outer points at the same Y form a level segment, which is
                            // shifted straight up by prl_whg*s instead of being offset along its
                            // normal.
                            if (liPts_AllStopnie_LuPoly[i].Y == liPts_AllStopnie_LuPoly[i - 1].Y)
                            {
                                c2dLine l = new c2dLine(
                                    new PointF(liPts_AllStopnie_LuPoly[i].X, liPts_AllStopnie_LuPoly[i].Y - prl_whg * s),
                                    new PointF(liPts_AllStopnie_LuPoly[i - 1].X, liPts_AllStopnie_LuPoly[i - 1].Y - prl_whg * s));

                                liL0l.Add(l);
                            }
                            else
                            {
                                // CreateParallelLines yields one parallel on each side. int_pt is
                                // compared as l0l's crossing with l3l and int_pt2 as l0l2's
                                // crossing.
                                c2dLine l0 = new c2dLine(liPts_AllStopnie_LuPoly[i], liPts_AllStopnie_LuPoly[i - 1]);
                                l0.CreateParallelLines(prl_OffsetOut * s, ref l0l, ref l0l2);
                                l0l.IntersectInvinit(l3l, ref int_pt, ref int_pt2);
                                l0l2.IntersectInvinit(l3l, ref int_pt2, ref int_pt);

                                // The parallel that meets l3l further right is kept as the upper
                                // edge line of this segment.
                                if (int_pt.X >= int_pt2.X)
                                    liL0l.Add(l0l);
                                else
                                    liL0l.Add(l0l2);
                            }

                        }

                        // Each upper line is offset again by the edge distance prl_wys*s. Here the
                        // parallel meeting l3l further left is kept, giving the lower edge lines.
                        for (i = 0; i < liL0l.Count; i++)
                        {
                            liL0l[i].CreateParallelLines(prl_wys * s, ref l0l, ref l0l2);
                            l0l.IntersectInvinit(l3l, ref int_pt, ref int_pt2);
                            l0l2.IntersectInvinit(l3l, ref int_pt2, ref int_pt);

                            if (int_pt.X <= int_pt2.X)
                                liL2l.Add(l0l);
                            else
                                liL2l.Add(l0l2);
                        }

                        //PZ
                        bool bp_ost_st_na_wys_kond = ((Bieg2D)this.Biegi[0]).OstStopienNaWysKond;
                        // When OstStopienNaWysKond is set, an extra sloped line near pt_insert is
                        // added to the lower lines. It runs from 0.66*prl_wys below pt_insert to a
                        // point prl_wys right of and below it.
                        if (bp_ost_st_na_wys_kond)
                        {
                            //DODAĆ NOWY KWADRAT POD DODTATKOWĄ OBSŁUGĘ OSTATNiEGO STOPNIA NA WYSOKOŚCI KONDYGNACJI
                            PointF pr1 = new PointF(pt_insert.X, pt_insert.Y + (float)0.66 * prl_wys * s);
                            PointF pr2 = new PointF(pt_insert.X + prl_wys * s, pt_insert.Y + prl_wys * s);

                            l0l = new c2dLine(pr1, pr2);
                            liL2l.Add(l0l);
                        }

                        // Closing lines through pt_insert are appended, horizontal for the upper
                        // edge and vertical for the lower. Lines through the corner are inserted
                        // at the front, vertical for the upper edge and horizontal for the lower.
                        // Both chains therefore start and end on the extent.
                        l0l = new c2dLine(pt_insert, new PointF(pt_insert.X + 10, pt_insert.Y));
                        liL0l.Add(l0l);

                        l0l = new c2dLine(pt_insert, new PointF(pt_insert.X, pt_insert.Y + 10));
                        liL2l.Add(l0l);

                        l0l = new c2dLine(liPtMinMaxPrac[0],
                            new PointF(liPtMinMaxPrac[0].X,
                            liPtMinMaxPrac[0].Y + 10));


                        // Front insertion makes the corner line the first line intersected, so
                        // each edge polyline starts at the right side.
                        liL0l.Insert(0, l0l);

                        l0l = new c2dLine(liPtMinMaxPrac[0],
                            new PointF(liPtMinMaxPrac[0].X + 10,
                            liPtMinMaxPrac[0].Y));

                        liL2l.Insert(0, l0l);


                        //wyznaczenie miejsc przeciecia przedłuzonych krawędzi policzka
                        float angle_1 = 2.0f;
                        float angle = 0;
                        float angle_p = 0;
                        float angle_off = 0;

                        for (i = 1; i < liL0l.Count; i++)
                        {
                            if (liL0l[i].IntersectInvinit(liL0l[i - 1], ref int_pt, ref int_pt2) != 0) //krawedz goza
                            {
                                // Both angles come from Atan of the slope, so a direction and its
                                // reverse give the same angle.
                                angle = 57.295776f * (float)Math.Atan((liL0l[i].EndPt.Y - liL0l[i].StartPt.Y) / (liL0l[i].EndPt.X - liL0l[i].StartPt.X));
                                angle_p = 57.295776f * (float)Math.Atan((liL0l[i - 1].EndPt.Y - liL0l[i - 1].StartPt.Y) / (liL0l[i - 1].EndPt.X - liL0l[i - 1].StartPt.X));

                                angle_off = (angle > angle_p) ? angle - angle_p : angle_p - angle;

                                if (angle_off > angle_1)
                                    li_Pol_Uppder.Add(int_pt);
                            }
                        }

                        for (i = 1; i < liL2l.Count; i++)
                        {
                            // The lower edge is built the same way from the lower lines.
                            if (liL2l[i].IntersectInvinit(liL2l[i - 1], ref int_pt, ref int_pt2) != 0) //krawedz dolna
                            {
                                angle = 57.295776f * (float)Math.Atan((liL2l[i].EndPt.Y - liL2l[i].StartPt.Y) / (liL2l[i].EndPt.X - liL2l[i].StartPt.X));
                                angle_p = 57.295776f * (float)Math.Atan((liL2l[i - 1].EndPt.Y - liL2l[i - 1].StartPt.Y) / (liL2l[i - 1].EndPt.X - liL2l[i - 1].StartPt.X));

                                angle_off = (angle > angle_p) ? angle - angle_p : angle_p - angle;
                                if (angle_off > angle_1)
                                    li_Pol_Lower.Add(int_pt);

                            }
                        }

                        // The intersections can land outside the extent. The last lower point is
                        // pulled down to pt_insert.Y, and the first is pulled left to the corner's
                        // X.
                        if (li_Pol_Lower[li_Pol_Lower.Count - 1].Y < pt_insert.Y)
                        {
                            ptOut_Preview2 = new PointF(
                                li_Pol_Lower[li_Pol_Lower.Count - 1].X,
                                pt_insert.Y);

                            li_Pol_Lower[li_Pol_Lower.Count - 1] = ptOut_Preview2;
                        }

                        if (li_Pol_Lower[0].X > liPtMinMaxPrac[0].X)
                        {
                            ptOut_Preview2 = new PointF(
                                liPtMinMaxPrac[0].X,
                                li_Pol_Lower[0].Y);

                            li_Pol_Lower[0] = ptOut_Preview2;
                        }

                        // With exactly one step after the landing, the upper edge is closed at
                        // pt_insert.
                        if (n_spoczn_stopnie_za == 1)//ostatni spocznik
                            li_Pol_Uppder.Add(pt_insert);

                        // Both polylines pass through RepairPtsList before they are used for
                        // drawing or for sections.
                        RepairPtsList(li_Pol_Uppder);
                        RepairPtsList(li_Pol_Lower);
                    }


                    //wydzielenie fragmentu policzka
                    if (indexFragmPol != -1)
                    {
                        // The two vertical cut lines lie biega_s left of the outer turn reference
                        // and of the landing start. They split the outline into the sections
                        // selected by indexFragmPol, and the same X positions are drawn dashed in
                        // full mode.
                        PointF ptKrawPion1 = new PointF(ptRload_zbieg.X - biega_s * s, liPtMinMaxPrac[0].Y);
                        PointF ptKrawPion2 = new PointF(ptInnerSZD.X - biega_s * s, liPtMinMaxPrac[0].Y);

                        // For values below 6, the crossings with both cut lines are inserted into
                        // both edges. The code takes the first point left of a cut, intersects its
                        // segment with a vertical at the cut, and inserts the result there, so X
                        // keeps descending along the list.
                        if (indexFragmPol < 6)
                        {
                            int idx = -1;
                            // Example: upper X values 500, 400, 300 with a cut at 350 stop at i =
                            // 2, and the crossing is inserted between 400 and 300.
                            for (i = 1; i < li_Pol_Uppder.Count; i++)
                            {
                                if (li_Pol_Uppder[i].X < ptKrawPion1.X)
                                {
                                    tmp_ln = new c2dLine(li_Pol_Uppder[i], li_Pol_Uppder[i - 1]);
                                    tmp_ln2 = new c2dLine(ptKrawPion1, new PointF(ptKrawPion1.X, ptKrawPion1.Y + 10));
                                    tmp_ln.IntersectInvinit(tmp_ln2, ref int_pt, ref int_pt2);
                                    idx = i;
                                    break;
                                }
                            }
                            // If no point lies left of the cut, idx stays -1 and nothing is
                            // inserted.
                            if (idx != -1)
                                li_Pol_Uppder.Insert(idx, int_pt);

                            idx = -1;
                            for (i = 1; i < li_Pol_Uppder.Count; i++)
                            {
                                if (li_Pol_Uppder[i].X < ptKrawPion2.X)
                                {
                                    tmp_ln = new c2dLine(li_Pol_Uppder[i], li_Pol_Uppder[i - 1]);
                                    tmp_ln2 = new c2dLine(ptKrawPion2, new PointF(ptKrawPion2.X, ptKrawPion2.Y + 10));
                                    tmp_ln.IntersectInvinit(tmp_ln2, ref int_pt, ref int_pt2);
                                    idx = i;
                                    break;
                                }
                            }
                            if (idx != -1)
                                li_Pol_Uppder.Insert(idx, int_pt);

                            idx = -1;
                            for (i = 1; i < li_Pol_Lower.Count; i++)
                            {
                                if (li_Pol_Lower[i].X < ptKrawPion1.X)
                                {
                                    tmp_ln = new c2dLine(li_Pol_Lower[i], li_Pol_Lower[i - 1]);
                                    tmp_ln2 = new c2dLine(ptKrawPion1, new PointF(ptKrawPion1.X, ptKrawPion1.Y + 10));
                                    tmp_ln.IntersectInvinit(tmp_ln2, ref int_pt, ref int_pt2);
                                    idx = i;
                                    break;
                                }
                            }
                            // A lower-edge crossing is not allowed below the bottom line of the
                            // extent.
                            if (int_pt.Y > liPtMinMaxPrac[0].Y)
                                int_pt.Y = liPtMinMaxPrac[0].Y;
                            if (idx != -1)
                                li_Pol_Lower.Insert(idx, int_pt);

                            idx = -1;
                            for (i = 1; i < li_Pol_Lower.Count; i++)
                            {
                                if (li_Pol_Lower[i].X < ptKrawPion2.X)
                                {
                                    tmp_ln = new c2dLine(li_Pol_Lower[i], li_Pol_Lower[i - 1]);
                                    tmp_ln2 = new c2dLine(ptKrawPion2, new PointF(ptKrawPion2.X, ptKrawPion2.Y + 10));
                                    tmp_ln.IntersectInvinit(tmp_ln2, ref int_pt, ref int_pt2);
                                    idx = i;
                                    break;
                                }
                            }
                            if (int_pt.Y > liPtMinMaxPrac[0].Y)
                                int_pt.Y = liPtMinMaxPrac[0].Y;
                            if (idx != -1)
                                li_Pol_Lower.Insert(idx, int_pt);
                        }

                        // Only values 3, 4, 5 and 7 have a case. Any other value leaves the liPol*
                        // lists as they were before the shared post-processing below runs.
                        switch (indexFragmPol)
                        {
                            // Case 7 copies the whole outline, all rectangles, both cut points and
                            // both dimension chains. It is the only case that refills the cut and
                            // dimension lists.
                            case 7:
                                liPolKrawGorna.Clear();
                                foreach (PointF pk in li_Pol_Uppder)
                                    liPolKrawGorna.Add(pk);

                                liPolKrawDolna.Clear();
                                foreach (PointF pk in li_Pol_Lower)
                                    liPolKrawDolna.Add(pk);

                                liPolStopnie.Clear();
                                foreach (RectangleF rk in liRectPolStopnie)
                                    liPolStopnie.Add(rk);

                                liPolPodstopnie.Clear();
                                foreach (RectangleF rk in liRectPolPodstopnie)
                                    liPolPodstopnie.Add(rk);

                                liPol_KrawPionowa.Clear();
                                liPol_KrawPionowa.Add(ptKrawPion1);
                                liPol_KrawPionowa.Add(ptKrawPion2);

                                liPol_DimPtsGorne.Clear();
                                foreach (PointF pk in liDimPtsGorne)
                                    liPol_DimPtsGorne.Add(pk);

                                liPol_DimPtsDolne.Clear();
                                foreach (PointF pk in liDimPtsDolne)
                                    liPol_DimPtsDolne.Add(pk);
                                break;

                            // Case 3 keeps the part right of the first cut, which covers the
                            // straight steps before the turn.
                            case 3:
                                liPolKrawGorna.Clear();
                                foreach (PointF pk in li_Pol_Uppder)
                                {
                                    if (pk.X >= ptKrawPion1.X)
                                        liPolKrawGorna.Add(pk);
                                }

                                liPolKrawDolna.Clear();
                                foreach (PointF pk in li_Pol_Lower)
                                {
                                    if (pk.X >= ptKrawPion1.X)
                                        liPolKrawDolna.Add(pk);
                                }

                                liPolStopnie.Clear();
                                foreach (RectangleF rk in liRectPolStopnie)
                                {
                                    // A rectangle is kept if it starts at or right of the cut or
                                    // if its right end reaches past it, so a rectangle that
                                    // straddles the cut stays in the section.
                                    if (rk.X >= ptKrawPion1.X || rk.X + rk.Width > ptKrawPion1.X)
                                        liPolStopnie.Add(rk);
                                }

                                liPolPodstopnie.Clear();
                                foreach (RectangleF rk in liRectPolPodstopnie)
                                {
                                    if (rk.X >= ptKrawPion1.X || rk.X + rk.Width > ptKrawPion1.X)
                                        liPolPodstopnie.Add(rk);
                                }
                                break;

                            // Case 4 keeps the part between the two cuts, which covers the turn
                            // and the steps after it.
                            case 4:
                                liPolKrawGorna.Clear();
                                foreach (PointF pk in li_Pol_Uppder)
                                {
                                    if (pk.X >= ptKrawPion2.X && pk.X <= ptKrawPion1.X)
                                        liPolKrawGorna.Add(pk);
                                }
                                // A point prl_grubosc right of the first kept point is placed at
                                // the front. Since s is 1 in this mode, the unscaled thickness
                                // matches the coordinates.
                                liPolKrawGorna.Insert(0, new PointF(liPolKrawGorna[0].X + prl_grubosc, liPolKrawGorna[0].Y));

                                liPolKrawDolna.Clear();
                                foreach (PointF pk in li_Pol_Lower)
                                {
                                    if (pk.X >= ptKrawPion2.X && pk.X <= ptKrawPion1.X)
                                        liPolKrawDolna.Add(pk);
                                }
                                liPolKrawDolna.Insert(0, new PointF(liPolKrawDolna[0].X + prl_grubosc, liPolKrawDolna[0].Y));

                                liPolStopnie.Clear();
                                foreach (RectangleF rk in liRectPolStopnie)
                                {
                                    // A rectangle is kept when its left edge lies within [cut2,
                                    // cut1) or its right edge within (cut2, cut1].
                                    if ((rk.X >= ptKrawPion2.X && rk.X < ptKrawPion1.X) || (rk.X + rk.Width > ptKrawPion2.X && rk.X + rk.Width <= ptKrawPion1.X))
                                        liPolStopnie.Add(rk);
                                }

                                liPolPodstopnie.Clear();
                                foreach (RectangleF rk in liRectPolPodstopnie)
                                {
                                    if ((rk.X >= ptKrawPion2.X && rk.X < ptKrawPion1.X) || (rk.X + rk.Width > ptKrawPion2.X && rk.X + rk.Width <= ptKrawPion1.X))
                                        liPolPodstopnie.Add(rk);
                                }
                                break;

                            // Case 5 keeps the part left of the second cut, which covers the
                            // landing and what follows it. It gets the same thickness point at the
                            // front as case 4.
                            case 5:
                                liPolKrawGorna.Clear();
                                foreach (PointF pk in li_Pol_Uppder)
                                {
                                    if (pk.X <= ptKrawPion2.X)
                                        liPolKrawGorna.Add(pk);
                                }
                                liPolKrawGorna.Insert(0, new PointF(liPolKrawGorna[0].X + prl_grubosc, liPolKrawGorna[0].Y));

                                liPolKrawDolna.Clear();
                                foreach (PointF pk in li_Pol_Lower)
                                {
                                    if (pk.X <= ptKrawPion2.X)
                                        liPolKrawDolna.Add(pk);
                                }
                                liPolKrawDolna.Insert(0, new PointF(liPolKrawDolna[0].X + prl_grubosc, liPolKrawDolna[0].Y));

                                liPolStopnie.Clear();
                                foreach (RectangleF rk in liRectPolStopnie)
                                {
                                    // The second test implies the first whenever the width is
                                    // positive, so the left edge decides which rectangles are
                                    // kept.
                                    if (rk.X < ptKrawPion2.X || rk.X + rk.Width <= ptKrawPion2.X)
                                        liPolStopnie.Add(rk);
                                }

                                liPolPodstopnie.Clear();
                                foreach (RectangleF rk in liRectPolPodstopnie)
                                {
                                    if (rk.X < ptKrawPion2.X || rk.X + rk.Width <= ptKrawPion2.X)
                                        liPolPodstopnie.Add(rk);
                                }
                                break;
                        }

                        //usunięcie kolejnych punktów które znaleźly się w 1 miejscu
                        List<int> ld1 = new List<int>();

                        // Consecutive identical points, such as a crossing inserted on top of an
                        // existing vertex, are collected first and then removed from the highest
                        // index down, so the stored indices stay valid. Example: [A, A, B, B]
                        // gives indices 1 and 3, and the result is [A, B].
                        for (i = 1; i < liPolKrawGorna.Count; i++)
                        {

                            if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
                                ld1.Add(i);
                        }

                        for (i = ld1.Count - 1; i >= 0; i--)
                        {
                            liPolKrawGorna.RemoveAt(ld1[i]);
                        }


                        //usunięcie kolejnych punktów które znaleźly się w 1 miejscu
                        ld1 = new List<int>();

                        for (i = 1; i < liPolKrawDolna.Count; i++)
                        {

                            if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                                ld1.Add(i);
                        }

                        for (i = ld1.Count - 1; i >= 0; i--)
                        {
                            liPolKrawDolna.RemoveAt(ld1[i]);
                        }



                        //TIP wyznaczenie punktu odniesienia dla przesuniecia elementów
                        PointF pxpytranslate1 = new PointF();
                        RectangleF rctTranslate = new RectangleF();

                        // Sections 5 and 7 contain the left end, so they are measured from
                        // pt_insert. The others are measured from their last upper-edge point.
                        if (indexFragmPol == 5 || indexFragmPol == 7)
                            pxpytranslate1 = new PointF(pt_insert.X, pt_insert.Y);
                        else
                            pxpytranslate1 = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X,
                                liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                        // Every stored coordinate becomes relative to the reference and is divided
                        // by s. With s fixed at 1 in this mode, only the translation changes the
                        // values.
                        for (i = 0; i < liPolKrawGorna.Count; i++)
                        {
                            ptOut_Preview2 = new PointF();
                            ptOut_Preview2.X = liPolKrawGorna[i].X - pxpytranslate1.X;
                            ptOut_Preview2.X /= s;
                            ptOut_Preview2.Y = liPolKrawGorna[i].Y - pxpytranslate1.Y;
                            ptOut_Preview2.Y /= s;
                            liPolKrawGorna[i] = ptOut_Preview2;
                        }

                        for (i = 0; i < liPolKrawDolna.Count; i++)
                        {
                            ptOut_Preview2 = new PointF();
                            ptOut_Preview2.X = liPolKrawDolna[i].X - pxpytranslate1.X;
                            ptOut_Preview2.X /= s;
                            ptOut_Preview2.Y = liPolKrawDolna[i].Y - pxpytranslate1.Y;
                            ptOut_Preview2.Y /= s;
                            liPolKrawDolna[i] = ptOut_Preview2;
                        }

                        for (i = 0; i < liPolStopnie.Count; i++)
                        {
                            rctTranslate = new RectangleF();
                            rctTranslate.X = liPolStopnie[i].X - pxpytranslate1.X;
                            rctTranslate.X /= s;
                            rctTranslate.Y = liPolStopnie[i].Y - pxpytranslate1.Y;
                            rctTranslate.Y /= s;
                            // Widths and heights are only divided by s, because a translation does
                            // not change a size.
                            rctTranslate.Width = liPolStopnie[i].Width / s;
                            rctTranslate.Height = liPolStopnie[i].Height / s;

                            liPolStopnie[i] = rctTranslate;
                        }

                        for (i = 0; i < liPolPodstopnie.Count; i++)
                        {
                            rctTranslate = new RectangleF();
                            rctTranslate.X = liPolPodstopnie[i].X - pxpytranslate1.X;
                            rctTranslate.X /= s;
                            rctTranslate.Y = liPolPodstopnie[i].Y - pxpytranslate1.Y;
                            rctTranslate.Y /= s;
                            rctTranslate.Width = liPolPodstopnie[i].Width / s;
                            rctTranslate.Height = liPolPodstopnie[i].Height / s;

                            liPolPodstopnie[i] = rctTranslate;
                        }

                        // The cut points and dimension chains are moved only for section 7, the
                        // only case that refilled them during this call.
                        for (i = 0; indexFragmPol == 7 && i < liPol_KrawPionowa.Count; i++)
                        {
                            ptOut_Preview2 = new PointF();
                            ptOut_Preview2.X = liPol_KrawPionowa[i].X - pxpytranslate1.X;
                            ptOut_Preview2.X /= s;
                            ptOut_Preview2.Y = liPol_KrawPionowa[i].Y - pxpytranslate1.Y;
                            ptOut_Preview2.Y /= s;
                            liPol_KrawPionowa[i] = ptOut_Preview2;
                        }

                        for (i = 0; indexFragmPol == 7 && i < liPol_DimPtsGorne.Count; i++)
                        {
                            ptOut_Preview2 = new PointF();
                            ptOut_Preview2.X = liPol_DimPtsGorne[i].X - pxpytranslate1.X;
                            ptOut_Preview2.X /= s;
                            ptOut_Preview2.Y = liPol_DimPtsGorne[i].Y - pxpytranslate1.Y;
                            ptOut_Preview2.Y /= s;
                            liPol_DimPtsGorne[i] = ptOut_Preview2;
                        }

                        for (i = 0; indexFragmPol == 7 && i < liPol_DimPtsDolne.Count; i++)
                        {
                            ptOut_Preview2 = new PointF();
                            ptOut_Preview2.X = liPol_DimPtsDolne[i].X - pxpytranslate1.X;
                            ptOut_Preview2.X /= s;
                            ptOut_Preview2.Y = liPol_DimPtsDolne[i].Y - pxpytranslate1.Y;
                            ptOut_Preview2.Y /= s;
                            liPol_DimPtsDolne[i] = ptOut_Preview2;
                        }
                    }
                }


                //RYSOWANIE LINI WYMIAROWYCH
                if (indexFragmPol == -1)
                {
                    // In full mode the extent rectangle is the default box for dimension lines. It
                    // is replaced with a per-segment box inside the loops.
                    r3 = new RectangleF(pt_insert.X, pt_insert.Y,
                        scx * s, scy * s);

                    // The coordinate setup and mirroring from the start of the method are applied
                    // to g again before any dimensions or edges are drawn.
                    this.UstawUkladWspolrz(c, g);

                    if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(width, 0);
                        g.ScaleTransform(-1, 1);
                    }

                    // Step dimensions are printed with one decimal place; the overall dimensions
                    // below switch back to two.
                    lw = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
                    lw.IloscMiejscPoPrzecinku = 2;
                    lw.s = s;
                    lw.PominPionowe = false;
                    lw.PominPoziome = false;
                    {


                        lw.IloscMiejscPoPrzecinku = 1;

                        // One dimension is drawn per consecutive pair of upper points. Its box
                        // starts at the later point and takes absolute differences, so the order
                        // of each pair does not matter.
                        for (int j2 = 1; j2 < liDimPtsGorne.Count; j2++)
                        {
                            pt = liDimPtsGorne[j2];
                            pt2 = liDimPtsGorne[j2 - 1];
                            r3 = new RectangleF(pt.X, pt.Y, Math.Abs(pt2.X - pt.X), Math.Abs(pt2.Y - pt.Y));

                            // The chain runs along the upper edge, from the corner through each
                            // step to pt_insert.
                            lw.RysujWgBBox2(liDimPtsGorne[j2], liDimPtsGorne[j2 - 1], s, r3, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                        }

                        for (int j3 = 1; j3 < liDimPtsDolne.Count; j3++)
                        {
                            pt = liDimPtsDolne[j3];
                            pt2 = liDimPtsDolne[j3 - 1];
                            r3 = new RectangleF(pt.X, pt.Y, Math.Abs(pt2.X - pt.X), Math.Abs(pt2.Y - pt.Y));

                            lw.RysujWgBBox2(liDimPtsDolne[j3], liDimPtsDolne[j3 - 1], s, r3, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                        }


                        // Three overall dimensions run along the bottom: from the left end to the
                        // second cut, between the two cuts, and from the first cut to the corner.
                        // Together they match the three sections used in section mode.
                        r3 = new RectangleF(pt_insert.X, pt_insert.Y, scx * s, scy * s);
                        lw.IloscMiejscPoPrzecinku = 2;
                        lw.RysujWgBBox2(liDimPtsDolne[liDimPtsDolne.Count - 1],
                            new PointF(ptInnerSZD.X - biega_s * s, ptInnerSZD.Y),
                            s, r3, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);


                        lw.RysujWgBBox2(new PointF(ptInnerSZD.X - biega_s * s, ptInnerSZD.Y),
                            new PointF(ptRload_zbieg.X - biega_s * s, ptRload_zbieg.Y),
                            s, r3, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                        lw.RysujWgBBox2(new PointF(ptRload_zbieg.X - biega_s * s, ptRload_zbieg.Y),
                            (PointF)liPtMinMaxPrac[0],
                            s, r3, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                        //pionowa linia wymiarowa z prawej
                        lw.RysujWgBBox2(liDimPtsDolne[liDimPtsDolne.Count - 1],
                            (PointF)liPtMinMaxPrac[0],
                            s, r3, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);


                        // The dimension on the left edge runs from the corner to pt_insert.
                        lw.RysujWgBBox2((PointF)liPtMinMaxPrac[0],
                            new PointF(pt_insert.X, pt_insert.Y),
                            s, r3, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                    }

                    // POLICZKI
                    if (this.TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                    {
                        // Curve mode needs at least two points and uses a separate tension for
                        // each edge. Otherwise each edge is drawn as straight segments between
                        // consecutive points.
                        if (li_Pol_Uppder.Count > 1)
                            g.DrawCurve(pn_dash_blue, li_Pol_Uppder.ToArray(), this.CurveTension_KrawGornaPol);

                        if (li_Pol_Lower.Count > 1)
                            g.DrawCurve(pn_dash_blue, li_Pol_Lower.ToArray(), this.CurveTension_KrawDolnaPol);
                    }
                    else
                    {
                        for (i = 0; i < li_Pol_Uppder.Count - 1; i++)
                        {
                            g.DrawLine(pn_dash_blue, li_Pol_Uppder[i], li_Pol_Uppder[i + 1]);
                        }
                        for (i = 0; i < li_Pol_Lower.Count - 1; i++)
                        {
                            g.DrawLine(pn_dash_blue, li_Pol_Lower[i], li_Pol_Lower[i + 1]);
                        }
                    }

                    // These four lines close the outline by joining both ends of each edge to the
                    // corner and to pt_insert. Both edge lists are indexed here without a count
                    // check.
                    g.DrawLine(pn_dash_blue, liPtMinMaxPrac[0], li_Pol_Lower[0]);
                    g.DrawLine(pn_dash_blue, liPtMinMaxPrac[0], li_Pol_Uppder[0]);
                    g.DrawLine(pn_dash_blue, pt_insert, li_Pol_Uppder[li_Pol_Uppder.Count - 1]);
                    g.DrawLine(pn_dash_blue, pt_insert, li_Pol_Lower[li_Pol_Lower.Count - 1]);


                    //LINIE RYSOWANE DLA PODPOWIEDZI
                    Pen pn_dash_blue_sec = new Pen(Podglad.KolorUzytk.Stopnie);
                    // The helper lines use a dash pattern of 4 on and 4 off, in pen-width units.
                    float[] fdash = { 4, 4 };
                    pn_dash_blue_sec.DashPattern = fdash;

                    // The dashed verticals mark the two cut positions and run from the bottom line
                    // up to pt_insert's height.
                    g.DrawLine(pn_dash_blue_sec, new PointF(ptRload_zbieg.X - biega_s * s, liPtMinMaxPrac[0].Y), new PointF(ptRload_zbieg.X - biega_s * s, pt_insert.Y));
                    g.DrawLine(pn_dash_blue_sec, new PointF(ptInnerSZD.X - biega_s * s, liPtMinMaxPrac[0].Y), new PointF(ptInnerSZD.X - biega_s * s, pt_insert.Y));

                }

                // The real direction is restored before the method returns.
                this.m_KierunekBiegu = keb;
            }
            // r is returned on every path, so callers receive the drawing size even when nothing
            // was drawn.
            return r;
        }

    }

    #endregion
}
