/*
 * Draws, or collects as point lists, an unfolded side piece that runs along the steps before and
 * after a landing. First it fits a scale to the target rectangle and steps nosing points back from
 * the bottom-right corner, one rise and one going at a time. Offset lines through those points
 * become the upper and lower edges, and the edge points are the intersections of consecutive
 * offset lines. With indexFragmPol == -1 the piece is drawn with its dimensions and a dashed split
 * line. Any other value forces the scale to 1 and fills the liPol* lists with a whole piece (4),
 * the part right of the split line (0) or the part left of it (1), each shifted to its own origin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using RaldeRio.Cad2d;

namespace SP_Data
{
    public partial class Schody_L : GarbeLor.Schody2D, System.Runtime.Serialization.ISerializable
    {
        protected SizeF[] RysujRozwWewnPoliczka_Spocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            var e = new SizeF[2];
            // The usable width and height are two pixels smaller than the target rectangle.
            var wymw = c.Width - 2;
            int wymh;
            // Only print mode uses the full height; the preview also gives up
            // PreviewFormToolbarHeight to its toolbar.
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
                wymh = c.Height - 2;
            else
                wymh = c.Height - PreviewFormToolbarHeight - 2;

            UstawUkladWspolrz(c, g);

            // Mirrors the drawing horizontally so that left-turning flights are drawn
            // from the same geometry.
            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                // Translating by wymw and then scaling X by -1 maps x to wymw - x, so the mirrored
                // image stays within the same width.
                g.TranslateTransform(wymw, 0);
                g.ScaleTransform(-1, 1);
            }

            #region definicje
            // Every dimension comes from the first landing (nrSpocz = 0), the first flight in
            // Biegi and stringer entry 1 (stref_u) of Policzki.PoliczkiCollection.
            int stref_u = 1, nrSpocz = 0, i;
            int stopni_w_uPrzed = ((GarbeLor.Spocznik2D)Spoczniki[nrSpocz]).LiczbaStopniPrzed;
            int stopni_w_uZa = ((GarbeLor.Spocznik2D)Spoczniki[nrSpocz]).LiczbaStopniZa;
            float dodSzerPrzed = ((GarbeLor.Spocznik2D)Spoczniki[nrSpocz]).SzerDodatkowaPrzed;
            float dodSzerZa = ((GarbeLor.Spocznik2D)Spoczniki[nrSpocz]).SzerDodatkowaZa;
            float wys_stopn = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float szer_stopn = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float szer_l_plus = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float popod_pion = Policzki.PoliczkiCollection[stref_u].WystepDolny;
            float odst_pion_gorny = Policzki.PoliczkiCollection[stref_u].OdstepPionStopKrawGorna;
            float wys_s_k = Policzki.PoliczkiCollection[stref_u].Wysokosc;
            float grubosc_stopnia = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float nos = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Nosek;
            float grubosc_podstopn = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            float grubosc_policzka = Policzki.PoliczkiCollection[stref_u].Grubosc;

            float kat_policzka = Policzki.PoliczkiCollection[stref_u].Info_KatPoliczka;

            PointF pt_stop_yGorne = new PointF();
            PointF pt_przec1 = new PointF(), pt_przec2 = new PointF();
            c2dLine s_pion = new c2dLine(),
                s_pomoc = new c2dLine();

            Pen pioro_pion = new Pen(Podglad.KolorUzytk.Stopnie);

            RectangleF r, r_u = new RectangleF();
            GarbeLor.cLiniaWymiarowa wymiar;
            bool maPodstopnice = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
            float punktPodstopnica;
            RectangleF r_podstopnica = new RectangleF();
            float pr_1;
            float punktGorny_y = 0;
            PointF punktGora = new PointF(), pt_owPomoc = new PointF();

            #region parametry dodatkowe
            // (90 - (90 - kat_policzka)) reduces to kat_policzka, so pr_1 is the vertical gap
            // times the cosine of that angle. It is the perpendicular distance used to offset a
            // sloped nosing line. For a gap of 50 at 40° this gives about 38.3.
            pr_1 = odst_pion_gorny * (float)Math.Cos((90 - (90 - kat_policzka)) * (float)(Math.PI / 180));
            #endregion

            // liKrawedzStopni holds the nosing corner of each step. liKrawedzStopni_Do holds the
            // far underside corner of each tread. The two rectangle lists hold the treads and the
            // risers.
            List<PointF> liKrawedzStopni = new List<PointF>();
            List<PointF> liKrawedzStopni_Do = new List<PointF>();
            List<RectangleF> lstRectFStopn = new List<RectangleF>();
            List<RectangleF> lstRectFPodstopn = new List<RectangleF>();
            #endregion

            #region Rysowanie stopnic
            #region przygotowanie danych wspolnych do wszystkich fragmentow
            // e[0] is the size of the piece in model units and e[1] is the extra room it needs
            // around it. The same array is the return value on every path.
            e = GetDrawingSize_RozwWewnPoliczka_Spocz(nrSpocz);

            float s, w1, w2;
            var sizex = e[0].Width;
            var sizey = e[0].Height;
            var us = e[1];
            var wx = (int)us.Width;
            var wy = (int)us.Height;
            // The scale is the smaller of the two fit ratios. For example, wymw 800, wx 100 and
            // sizex 3500 give 0.2, while wymh 600, wy 100 and sizey 2000 give 0.25, so s becomes
            // 0.2.
            var s1 = (wymw - wx) / sizex;
            var s2 = (wymh - wy) / sizey;

            s = (s1 < s2) ? s1 : s2;
            s *= (float)ZoomFactor;
            // ZoomFactor is applied before the clamp to MIN_S..MAX_S, so zooming never pushes the
            // scale outside those limits.
            s = s < MIN_S ? MIN_S : s;
            s = s > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : s;
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
            {
                // When the selected print setup uses a fixed scale mode, WspSkalowania replaces
                // the fitted and clamped value.
                if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
                    s = WspSkalowania;
            }
            // The preview scale is stored before the fragment override below, so it always
            // reflects the on-screen fit.
            Podglad.WspSkaliPodgladu = s;

            // A fragment request works in unscaled model units, so every later "* s" and "/ s"
            // leaves the values unchanged.
            if (indexFragmPol != -1)
                s = 1;

            // w1 and w2 centre the scaled piece in the usable area, and ptSpocz becomes its
            // top-left corner.
            w1 = (wymw - sizex * s) / 2;
            w2 = (wymh - sizey * s) / 2;
            var ptSpocz = new PointF(w1, w2);

            Podglad.ptBlockInsertionPoint.X = ptSpocz.X;
            Podglad.ptBlockInsertionPoint.Y = ptSpocz.Y;
            #endregion

            // Dividing both sides by s, this returns early when the piece is no wider than the
            // stringer thickness plus 5. For example, with a thickness of 40, a width of 45 draws
            // nothing. The return comes before SetClip and before any of the liPol* lists are
            // touched.
            if (sizex * s <= grubosc_policzka * s + (5 * s))   // zabezpieczenie przed rysowaniem spocznikow o szer. rownej 0
                return e;

            r = new System.Drawing.RectangleF();
            r.X = ptSpocz.X - 1;
            r.Y = ptSpocz.Y - 1;
            r.Width = sizex * s + 2;
            r.Height = sizey * s + 2;
            // The clip is one pixel larger than the piece on each side, so lines drawn exactly on
            // its border are not cut off.
            g.SetClip(r);

            ////////////// przygotowanie tablicy punktow krawedzi lewej
            List<PointF> kr_l = new List<PointF>();
            // kr_l[0] is the bottom-right corner. Both the nosing walk and the lower edge start
            // from it.
            PointF __pt = new PointF(ptSpocz.X + (sizex * s), ptSpocz.Y + (sizey * s));
            kr_l.Insert(0, __pt);

            //rozpoczecie rysowania rozwiniecia polczka

            punktGorny_y = kr_l[0].Y;
            // Each step before the landing is one going further left (after the popod_pion offset)
            // and one rise higher, because each pass subtracts wys_stopn * s from the Y of the
            // previous step.
            for (i = 0; i < stopni_w_uPrzed; i++)
            {
                punktGora.X = kr_l[0].X - popod_pion * s - (i * szer_stopn) * s;
                punktGora.Y = punktGorny_y - wys_stopn * s;
                punktGorny_y = punktGora.Y;
                pt_stop_yGorne = punktGora;

                liKrawedzStopni.Add(punktGora);

                // Ordinary treads reach back one going plus SzerokoscPlus and are one tread
                // thickness deep.
                if (i != stopni_w_uPrzed - 1)
                {
                    pt_owPomoc.X = pt_stop_yGorne.X - szer_stopn * s - szer_l_plus * s;
                    pt_owPomoc.Y = pt_stop_yGorne.Y + (grubosc_stopnia * s);
                    liKrawedzStopni_Do.Add(pt_owPomoc);

                    r_u.X = pt_owPomoc.X;
                    r_u.Y = pt_stop_yGorne.Y;
                    r_u.Width = pt_stop_yGorne.X - pt_owPomoc.X;
                    r_u.Height = pt_owPomoc.Y - pt_stop_yGorne.Y;
                    lstRectFStopn.Add(r_u);
                }
                else if (i == stopni_w_uPrzed - 1)
                {
                    // The last tread before the landing spans both extra landing widths plus
                    // SzerokoscPlus, instead of one going. This branch stores its rectangle
                    // through r.
                    pt_owPomoc.X = pt_stop_yGorne.X - dodSzerPrzed * s - dodSzerZa * s - szer_l_plus * s;
                    pt_owPomoc.Y = pt_stop_yGorne.Y + (grubosc_stopnia * s);
                    liKrawedzStopni_Do.Add(pt_owPomoc);

                    r.X = pt_owPomoc.X;
                    r.Y = pt_stop_yGorne.Y;
                    r.Width = pt_stop_yGorne.X - pt_owPomoc.X;
                    r.Height = pt_owPomoc.Y - pt_stop_yGorne.Y;
                    lstRectFStopn.Add(r);
                }
                // A riser sits behind the nosing, offset by the nosing overhang plus its own
                // thickness. It starts at the tread underside and fills the rest of the rise below
                // it.
                if (maPodstopnice)
                {
                    punktPodstopnica = pt_stop_yGorne.X - nos * s - grubosc_podstopn * s;
                    r_podstopnica.X = punktPodstopnica;
                    r_podstopnica.Y = pt_owPomoc.Y;
                    r_podstopnica.Width = grubosc_podstopn * s;
                    r_podstopnica.Height = (wys_stopn * s) - (grubosc_stopnia * s);
                    lstRectFPodstopn.Add(r_podstopnica);
                }
            }

            PointF pt_pom = new PointF();
            pt_pom = kr_l[0];
            // pt_pom lies on the bottom edge, at the X where the part before the landing ends
            // (after dodSzerPrzed). It is the split line between fragments 0 and 1 and the place
            // where the dashed line is drawn.
            pt_pom.X = pt_pom.X - popod_pion * s - (stopni_w_uPrzed - 1) * szer_stopn * s - dodSzerPrzed * s;
            pt_pom.Y = pt_pom.Y;

            // When the two extra widths together are at least one going, an extra nosing point is
            // added at the same height as the last one. This creates a flat segment, which the
            // offset-line loop below treats separately.
            if (dodSzerPrzed + dodSzerZa >= szer_stopn)
            {
                punktGora.X = pt_pom.X - dodSzerZa * s + szer_stopn * s;
                punktGora.Y = punktGorny_y;

                liKrawedzStopni.Add(punktGora);
                pt_owPomoc.X = punktGora.X - szer_stopn * s - szer_l_plus * s;
                pt_owPomoc.Y = punktGora.Y + (grubosc_stopnia * s);
                liKrawedzStopni_Do.Add(pt_owPomoc);
            }

            // The steps after the landing start dodSzerZa left of the split line and keep climbing
            // from the last height reached.
            for (i = 0; i < stopni_w_uZa; i++)
            {
                punktGora.X = pt_pom.X - dodSzerZa * s - (i * szer_stopn) * s;
                punktGora.Y = punktGorny_y - wys_stopn * s;

                punktGorny_y = punktGora.Y;
                pt_stop_yGorne = punktGora;
                liKrawedzStopni.Add(punktGora);
                pt_owPomoc.X = pt_stop_yGorne.X - szer_stopn * s - szer_l_plus * s;
                pt_owPomoc.Y = pt_stop_yGorne.Y + (grubosc_stopnia * s);
                liKrawedzStopni_Do.Add(pt_owPomoc);

                r.X = pt_owPomoc.X;
                r.Y = pt_stop_yGorne.Y;
                r.Width = pt_stop_yGorne.X - pt_owPomoc.X;
                r.Height = pt_owPomoc.Y - pt_stop_yGorne.Y;
                lstRectFStopn.Add(r);

                if (maPodstopnice)
                {
                    punktPodstopnica = pt_stop_yGorne.X - nos * s - grubosc_podstopn * s;
                    r_podstopnica.X = punktPodstopnica;
                    r_podstopnica.Y = pt_owPomoc.Y;
                    r_podstopnica.Width = grubosc_podstopn * s;
                    r_podstopnica.Height = (wys_stopn * s) - (grubosc_stopnia * s);
                    lstRectFPodstopn.Add(r_podstopnica);
                }

            }

            // These copies, closed with ptSpocz, feed only the dimensions and the DimPts lists.
            // The drawn edges come from the offset-line intersections instead.
            List<PointF> kr_stopni_gorne = new List<PointF>();
            foreach (var p in liKrawedzStopni)
                kr_stopni_gorne.Add(p);
            kr_stopni_gorne.Add(ptSpocz);

            List<PointF> kr_stopni_dolne = new List<PointF>();
            foreach (var p in liKrawedzStopni_Do)
                kr_stopni_dolne.Add(p);
            // When the last tread underside point lies left of the drawing edge (compared to one
            // decimal), it is replaced by a point on that edge. The new point takes the Y of the
            // previous entry, so this step reads at least two entries.
            if (Math.Round(kr_stopni_dolne[kr_stopni_dolne.Count - 1].X, 1) < Math.Round(ptSpocz.X, 1))
            {
                PointF ostatni = new PointF(ptSpocz.X, kr_stopni_dolne[kr_stopni_dolne.Count - 2].Y);
                kr_stopni_dolne.RemoveAt(kr_stopni_dolne.Count - 1);
                kr_stopni_dolne.Add(ostatni);
            }

            // minPt and maxPt receive the top-left and bottom-right corners of the scaled piece.
            minPt = ptSpocz;
            maxPt = kr_l[0];
            List<PointF> __kr_stopni_gorne = new List<PointF>();
            List<PointF> __kr_stopni_dolne = new List<PointF>();

            //  Tworzenie kolekcji z linii pomocniczych krawedzi gornej i dolnej policzka

            List<c2dLine> liLinieRownlNaZewn = new List<c2dLine>();
            List<c2dLine> liLinieRownlWewn = new List<c2dLine>();
            c2dLine pr__lin1 = new c2dLine();
            c2dLine pr__lin2 = new c2dLine();
            c2dLine s_poziom = new c2dLine(kr_l[0], new PointF(kr_l[0].X + 10, kr_l[0].Y));

            // Two nosings at equal Y (the flat landing segment) are joined by a line shifted
            // straight up by the full vertical gap. Any other pair gets a perpendicular offset of
            // pr_1 * s.
            for (i = 1; i < liKrawedzStopni.Count; i++)
            {
                if (liKrawedzStopni[i].Y == liKrawedzStopni[i - 1].Y)
                {
                    s_pomoc = new c2dLine(new PointF(liKrawedzStopni[i].X, liKrawedzStopni[i].Y - odst_pion_gorny * s),
                                          new PointF(liKrawedzStopni[i - 1].X, liKrawedzStopni[i - 1].Y - odst_pion_gorny * s));
                    liLinieRownlNaZewn.Add(s_pomoc);
                }
                else
                {
                    s_pomoc = new c2dLine(liKrawedzStopni[i], liKrawedzStopni[i - 1]);
                    // CreateParallelLines yields one candidate on each side. The ref arguments are
                    // swapped in the second call so that pt_przec1 belongs to pr__lin1 and
                    // pt_przec2 to pr__lin2. The candidate that meets the bottom horizontal
                    // further right is kept as the outer line.
                    s_pomoc.CreateParallelLines(pr_1 * s, ref pr__lin1, ref pr__lin2);
                    pr__lin1.IntersectInvinit(s_poziom, ref pt_przec1, ref pt_przec2);
                    pr__lin2.IntersectInvinit(s_poziom, ref pt_przec2, ref pt_przec1);
                    if (pt_przec1.X >= pt_przec2.X)
                        liLinieRownlNaZewn.Add(pr__lin1);
                    else
                        liLinieRownlNaZewn.Add(pr__lin2);
                }
            }

            // linie krawedzi dolnej przesuniete o wysokosc policzka
            for (i = 0; i < liLinieRownlNaZewn.Count; i++)
            {
                // Each outer line is offset by the stringer height, and the candidate meeting the
                // bottom horizontal further left is kept. This gives the lower edge one stringer
                // height away.
                liLinieRownlNaZewn[i].CreateParallelLines(wys_s_k * s, ref pr__lin1, ref pr__lin2);
                pr__lin1.IntersectInvinit(s_poziom, ref pt_przec1, ref pt_przec2);
                pr__lin2.IntersectInvinit(s_poziom, ref pt_przec2, ref pt_przec1);
                if (pt_przec1.X <= pt_przec2.X)
                    liLinieRownlWewn.Add(pr__lin1);
                else
                    liLinieRownlWewn.Add(pr__lin2);
            }

            // This adds one more lower-edge line that starts on the left edge at 0.66 of the
            // stringer height below ptSpocz. It runs one stringer height to the right while
            // dropping to the full stringer height.
            if (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond)
            {
                s_pomoc = new c2dLine(new PointF(ptSpocz.X, ptSpocz.Y + 0.66f * wys_s_k * s),
                                      new PointF(ptSpocz.X + wys_s_k * s, ptSpocz.Y + wys_s_k * s));
                liLinieRownlWewn.Add(s_pomoc);
            }

            // The edges are closed by the sides of the piece. The upper edge runs from the right
            // vertical side to the top horizontal, and the lower edge runs from the bottom
            // horizontal to the left vertical side.
            s_pomoc = new c2dLine(ptSpocz, new PointF(ptSpocz.X + 10, ptSpocz.Y));
            liLinieRownlNaZewn.Add(s_pomoc);
            s_pomoc = new c2dLine(ptSpocz, new PointF(ptSpocz.X, ptSpocz.Y + 10));
            liLinieRownlWewn.Add(s_pomoc);
            s_pomoc = new c2dLine(kr_l[0], new PointF(kr_l[0].X, kr_l[0].Y + 10));
            liLinieRownlNaZewn.Insert(0, s_pomoc);
            s_pomoc = new c2dLine(kr_l[0], new PointF(kr_l[0].X + 10, kr_l[0].Y));
            liLinieRownlWewn.Insert(0, s_pomoc);

            // punkty krawedzi policzka z przeciec kolejnych linii pomocniczych
            float tolerancjaKata = 2, kat1 = 0, kat2 = 0, roznicaKatow = 0;
            // 57.295776 is 180 / π, so each Atan result becomes degrees.
            const float radNaStopnie = 57.295776F;

            // A corner is kept only where consecutive lines both intersect and differ in direction
            // by more than 2°. Consecutive steps of one flight give parallel offset lines and add
            // no corner.
            for (i = 1; i < liLinieRownlNaZewn.Count; i++)
            {
                if (liLinieRownlNaZewn[i].IntersectInvinit(liLinieRownlNaZewn[i - 1], ref pt_przec1, ref pt_przec2) != 0)
                {
                    // For a vertical line dx is zero, and the float division gives ±Infinity, so
                    // Atan returns ±90° instead of throwing.
                    kat1 = radNaStopnie * (float)Math.Atan((liLinieRownlNaZewn[i].EndPt.Y - liLinieRownlNaZewn[i].StartPt.Y) /
                        (liLinieRownlNaZewn[i].EndPt.X - liLinieRownlNaZewn[i].StartPt.X));
                    kat2 = radNaStopnie * (float)Math.Atan((liLinieRownlNaZewn[i - 1].EndPt.Y - liLinieRownlNaZewn[i - 1].StartPt.Y) /
                        (liLinieRownlNaZewn[i - 1].EndPt.X - liLinieRownlNaZewn[i - 1].StartPt.X));
                    roznicaKatow = kat1 > kat2 ? kat1 - kat2 : kat2 - kat1;
                    if (roznicaKatow > tolerancjaKata)
                        __kr_stopni_gorne.Add(pt_przec1);
                }
            }

            for (i = 1; i < liLinieRownlWewn.Count; i++)
            {
                if (liLinieRownlWewn[i].IntersectInvinit(liLinieRownlWewn[i - 1], ref pt_przec1, ref pt_przec2) != 0)
                {
                    kat1 = radNaStopnie * (float)Math.Atan((liLinieRownlWewn[i].EndPt.Y - liLinieRownlWewn[i].StartPt.Y) /
                        (liLinieRownlWewn[i].EndPt.X - liLinieRownlWewn[i].StartPt.X));
                    kat2 = radNaStopnie * (float)Math.Atan((liLinieRownlWewn[i - 1].EndPt.Y - liLinieRownlWewn[i - 1].StartPt.Y) /
                        (liLinieRownlWewn[i - 1].EndPt.X - liLinieRownlWewn[i - 1].StartPt.X));
                    roznicaKatow = kat1 > kat2 ? kat1 - kat2 : kat2 - kat1;
                    if (roznicaKatow > tolerancjaKata)
                        __kr_stopni_dolne.Add(pt_przec1);
                }
            }

            // The lower edge may not end beyond the top of the piece, and it may not start right
            // of the bottom-right corner.
            if (__kr_stopni_dolne[__kr_stopni_dolne.Count - 1].Y < ptSpocz.Y)
                __kr_stopni_dolne[__kr_stopni_dolne.Count - 1] = new PointF(__kr_stopni_dolne[__kr_stopni_dolne.Count - 1].X, ptSpocz.Y);

            if (__kr_stopni_dolne[0].X > kr_l[0].X)
                __kr_stopni_dolne[0] = new PointF(kr_l[0].X, __kr_stopni_dolne[0].Y);

            // With only two lower corners, the bottom-right corner is prepended so the lower edge
            // still starts at kr_l[0].
            if (__kr_stopni_dolne.Count == 2)
                __kr_stopni_dolne.Insert(0, kr_l[0]);

            RepairPtsList(__kr_stopni_gorne);
            RepairPtsList(__kr_stopni_dolne);

            PointF newPt;
            int indexPodzialu;

            // Values 0 to 3 first insert the points where both edges cross the vertical split line
            // through pt_pom. Value 4 keeps the edges unsplit.
            if (indexFragmPol != -1)
            {
                if (indexFragmPol < 4)
                {
                    // punkt podzialu krawedzi gornej na osi pionowej
                    indexPodzialu = -1;
                    // The edges run right to left, so the first point left of pt_pom marks the
                    // segment that crosses the split line. The crossing is inserted just before
                    // that point. If the upper edge never crosses, a point on the top side at the
                    // split X is appended instead.
                    for (i = 1; i < __kr_stopni_gorne.Count; i++)
                    {
                        if (__kr_stopni_gorne[i].X < pt_pom.X)
                        {
                            s_pomoc = new c2dLine(__kr_stopni_gorne[i], __kr_stopni_gorne[i - 1]);
                            s_pion = new c2dLine(pt_pom, new PointF(pt_pom.X, pt_pom.Y + 10));
                            s_pomoc.IntersectInvinit(s_pion, ref pt_przec1, ref pt_przec2);
                            indexPodzialu = i;
                            break;
                        }
                    }
                    if (indexPodzialu != -1)
                        __kr_stopni_gorne.Insert(indexPodzialu, pt_przec1);
                    else
                        __kr_stopni_gorne.Add(new PointF(pt_pom.X, ptSpocz.Y));

                    // punkt podzialu krawedzi dolnej na osi pionowej
                    indexPodzialu = -1;
                    for (i = 1; i < __kr_stopni_dolne.Count; i++)
                    {
                        if (__kr_stopni_dolne[i].X < pt_pom.X)
                        {
                            s_pomoc = new c2dLine(__kr_stopni_dolne[i], __kr_stopni_dolne[i - 1]);
                            s_pion = new c2dLine(pt_pom, new PointF(pt_pom.X, pt_pom.Y + 10));
                            s_pomoc.IntersectInvinit(s_pion, ref pt_przec1, ref pt_przec2);
                            indexPodzialu = i;
                            break;
                        }
                    }
                    // The lower crossing is clamped so it never lies below the bottom edge. The
                    // point is inserted only when a crossing segment was found.
                    if (pt_przec1.Y > kr_l[0].Y)
                        pt_przec1.Y = kr_l[0].Y;
                    if (indexPodzialu != -1)
                        __kr_stopni_dolne.Insert(indexPodzialu, pt_przec1);
                }

                // Only 4, 0 and 1 refill the liPol* lists. Any other value leaves them as they
                // were before the shifts below.
                switch (indexFragmPol)
                {
                    // The whole piece is copied, including the split point as liPol_KrawPionowa
                    // and the unclipped dimension points. Only this case refills those last three
                    // lists.
                    case 4:
                        liPolKrawGorna.Clear();
                        foreach (var p in __kr_stopni_gorne)
                            liPolKrawGorna.Add(p);
                        liPolKrawDolna.Clear();
                        foreach (var p in __kr_stopni_dolne)
                            liPolKrawDolna.Add(p);
                        liPolStopnie.Clear();
                        foreach (var rf in lstRectFStopn)
                            liPolStopnie.Add(rf);
                        liPolPodstopnie.Clear();
                        foreach (var rf in lstRectFPodstopn)
                            liPolPodstopnie.Add(rf);
                        liPol_KrawPionowa.Clear();
                        liPol_KrawPionowa.Add(pt_pom);
                        liPol_DimPtsGorne.Clear();
                        foreach (var p in kr_stopni_gorne)
                            liPol_DimPtsGorne.Add(p);
                        liPol_DimPtsDolne.Clear();
                        foreach (var p in kr_stopni_dolne)
                            liPol_DimPtsDolne.Add(p);
                        break;
                    case 0:
                        liPolKrawGorna.Clear();
                        foreach (var p in __kr_stopni_gorne)
                        {
                            // The condition keeps points lying exactly on the split line or more
                            // than one stringer thickness right of it. Points in between are
                            // dropped.
                            if ((p.X <= pt_pom.X || p.X > pt_pom.X + grubosc_policzka) && p.X >= pt_pom.X)
                                liPolKrawGorna.Add(p);
                        }
                        DeleteEqualPts(liPolKrawGorna);
                        // The last kept point is the end at the split line, and it is moved right
                        // by the stringer thickness. This step, and the same one for the lower
                        // edge, reads the last element, so each edge needs at least one kept
                        // point.
                        newPt = liPolKrawGorna[liPolKrawGorna.Count - 1];
                        newPt.X += grubosc_policzka;
                        liPolKrawGorna[liPolKrawGorna.Count - 1] = newPt;

                        liPolKrawDolna.Clear();
                        foreach (var p in __kr_stopni_dolne)
                        {
                            if ((p.X <= pt_pom.X || p.X > pt_pom.X + grubosc_policzka) && p.X >= pt_pom.X)
                                liPolKrawDolna.Add(p);
                        }
                        DeleteEqualPts(liPolKrawDolna);
                        newPt = liPolKrawDolna[liPolKrawDolna.Count - 1];
                        newPt.X += grubosc_policzka;
                        liPolKrawDolna[liPolKrawDolna.Count - 1] = newPt;

                        liPolStopnie.Clear();
                        foreach (var rf in lstRectFStopn)
                        {
                            // A tread or riser is kept when its right end passes the split line.
                            // Pieces that straddle the line therefore appear in both fragments 0
                            // and 1.
                            if (rf.X >= pt_pom.X || rf.X + rf.Width > pt_pom.X)
                                liPolStopnie.Add(rf);
                        }
                        liPolPodstopnie.Clear();
                        foreach (var rf in lstRectFPodstopn)
                        {
                            if (rf.X >= pt_pom.X || rf.X + rf.Width > pt_pom.X)
                                liPolPodstopnie.Add(rf);
                        }
                        break;
                    case 1:
                        liPolKrawGorna.Clear();
                        foreach (var p in __kr_stopni_gorne)
                        {
                            // The left fragment keeps every point on or left of the split line,
                            // including the inserted crossing.
                            if (p.X <= pt_pom.X)
                                liPolKrawGorna.Add(p);
                        }
                        liPolKrawDolna.Clear();
                        foreach (var p in __kr_stopni_dolne)
                        {
                            if (p.X <= pt_pom.X)
                                liPolKrawDolna.Add(p);
                        }

                        // If the lower edge leaves the split point at a slant, a point one
                        // stringer thickness to the left is inserted at the same Y. If it leaves
                        // flat but shorter than that thickness, the point is inserted after the
                        // flat run. Both paths read the first two lower points.
                        if (liPolKrawDolna[1].Y != liPolKrawDolna[0].Y)
                        {
                            liPolKrawDolna.Insert(1, new PointF(liPolKrawDolna[0].X - grubosc_policzka, liPolKrawDolna[0].Y));
                        }
                        else //// przedluzenie policzka na zewnatrz
                        {
                            if (Math.Abs(liPolKrawDolna[0].X - liPolKrawDolna[1].X) < grubosc_policzka)
                                liPolKrawDolna.Insert(2, new PointF(liPolKrawDolna[0].X - grubosc_policzka, liPolKrawDolna[0].Y));
                        }

                        liPolStopnie.Clear();
                        foreach (var rf in lstRectFStopn)
                        {
                            // Because widths are positive, the second test is implied by the
                            // first. A rectangle belongs here whenever its left end lies left of
                            // the split line.
                            if (rf.X < pt_pom.X || rf.X + rf.Width <= pt_pom.X)
                                liPolStopnie.Add(rf);
                        }
                        liPolPodstopnie.Clear();
                        foreach (var rf in lstRectFPodstopn)
                        {
                            if (rf.X < pt_pom.X || rf.X + rf.Width <= pt_pom.X)
                                liPolPodstopnie.Add(rf);
                        }
                        break;
                }

                // Repeated consecutive points are collected first and then removed from the
                // highest index down, so earlier removals do not shift the indices still waiting.
                List<int> aToDel = new List<int>();
                for (i = 1; i < liPolKrawGorna.Count; i++)
                    if ((liPolKrawGorna[i]).Equals(liPolKrawGorna[i - 1]))
                        aToDel.Add(i);
                for (i = aToDel.Count - 1; i >= 0; i--)
                    liPolKrawGorna.RemoveAt(aToDel[i]);

                aToDel = new List<int>();
                for (i = 1; i < liPolKrawDolna.Count; i++)
                    if ((liPolKrawDolna[i]).Equals(liPolKrawDolna[i - 1]))
                        aToDel.Add(i);
                for (i = aToDel.Count - 1; i >= 0; i--)
                    liPolKrawDolna.RemoveAt(aToDel[i]);
                //////////////////////////////////////////////////////////////////////////////////////////////
                // korekta punktow policzka o wartosc bezwzgleedn lewej polowy

                var bezwzgledPt = PointF.Empty;
                RectangleF pt_stopni = RectangleF.Empty;
                // Fragments 1 and 4 are measured from the top-left corner. Fragment 0 is measured
                // from the last upper-edge point, which is the shifted end at the split line.
                if (indexFragmPol == 1 || indexFragmPol == 4)
                    bezwzgledPt = new PointF(ptSpocz.X, ptSpocz.Y);
                else
                    bezwzgledPt = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                for (i = 0; i < liPolKrawGorna.Count; i++)
                {
                    newPt = new PointF();
                    newPt.X = liPolKrawGorna[i].X - bezwzgledPt.X;        //krawedz gorna policzka
                    // s is 1 in this branch, so dividing changes nothing; only the subtraction
                    // moves the values to the fragment's own origin.
                    newPt.X = newPt.X / s;
                    newPt.Y = liPolKrawGorna[i].Y - bezwzgledPt.Y;
                    newPt.Y = newPt.Y / s;
                    liPolKrawGorna[i] = newPt;
                }

                for (i = 0; i < liPolKrawDolna.Count; i++)
                {
                    newPt = new PointF();
                    newPt.X = liPolKrawDolna[i].X - bezwzgledPt.X;         //krawedz dolna policzka
                    newPt.X = newPt.X / s;
                    newPt.Y = liPolKrawDolna[i].Y - bezwzgledPt.Y;
                    newPt.Y = newPt.Y / s;
                    liPolKrawDolna[i] = newPt;
                }
                for (i = 0; i < liPolStopnie.Count; i++)
                {
                    pt_stopni = new RectangleF();
                    pt_stopni.X = liPolStopnie[i].X - bezwzgledPt.X;
                    pt_stopni.X = pt_stopni.X / s;

                    pt_stopni.Y = liPolStopnie[i].Y - bezwzgledPt.Y;
                    pt_stopni.Y = pt_stopni.Y / s;

                    pt_stopni.Width = liPolStopnie[i].Width / s;
                    pt_stopni.Height = liPolStopnie[i].Height / s;
                    liPolStopnie[i] = pt_stopni;
                }

                for (i = 0; i < liPolPodstopnie.Count; i++)
                {
                    pt_stopni = new RectangleF();
                    pt_stopni.X = liPolPodstopnie[i].X - bezwzgledPt.X;
                    pt_stopni.X = pt_stopni.X / s;

                    pt_stopni.Y = liPolPodstopnie[i].Y - bezwzgledPt.Y;
                    pt_stopni.Y = pt_stopni.Y / s;

                    pt_stopni.Width = liPolPodstopnie[i].Width / s;
                    pt_stopni.Height = liPolPodstopnie[i].Height / s;
                    liPolPodstopnie[i] = pt_stopni;
                }

                for (i = 0; i < liPol_KrawPionowa.Count; i++)
                {
                    newPt = new PointF();
                    newPt.X = liPol_KrawPionowa[i].X - bezwzgledPt.X;
                    newPt.X = newPt.X / s;
                    newPt.Y = liPol_KrawPionowa[i].Y - bezwzgledPt.Y;
                    newPt.Y = newPt.Y / s;
                    liPol_KrawPionowa[i] = newPt;
                }
                for (i = 0; i < liPol_DimPtsGorne.Count; i++)
                {
                    newPt = new PointF();
                    newPt.X = liPol_DimPtsGorne[i].X - bezwzgledPt.X;
                    newPt.X = newPt.X / s;
                    newPt.Y = liPol_DimPtsGorne[i].Y - bezwzgledPt.Y;
                    newPt.Y = newPt.Y / s;
                    liPol_DimPtsGorne[i] = newPt;
                }
                for (i = 0; i < liPol_DimPtsDolne.Count; i++)
                {
                    newPt = new PointF();
                    newPt.X = liPol_DimPtsDolne[i].X - bezwzgledPt.X;
                    newPt.X = newPt.X / s;
                    newPt.Y = liPol_DimPtsDolne[i].Y - bezwzgledPt.Y;
                    newPt.Y = newPt.Y / s;
                    liPol_DimPtsDolne[i] = newPt;
                }
            }
            #endregion

            // Only the full view draws. The fragment path ends here with its results left in the
            // liPol* lists.
            if (indexFragmPol == -1)
            {
                r = new RectangleF(ptSpocz.X, ptSpocz.Y, sizex * s, sizey * s);
                {
                    #region Do wymiarowania jest to rzeczywisty rozmiar (nie po przeskalowaniu)
                    // The coordinate setup and mirroring are applied again, exactly as at the
                    // start, before the dimension lines are created on g.
                    UstawUkladWspolrz(c, g);
                    if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(wymw, 0);
                        g.ScaleTransform(-1, 1);
                    }

                    wymiar = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);

                    // The precision is set to 2 and then immediately to 1, so the per-step
                    // dimensions show one decimal. It goes back to 2 for the overall dimensions.
                    wymiar.IloscMiejscPoPrzecinku = 2;
                    wymiar.s = s;
                    wymiar.PominPionowe = false;
                    wymiar.PominPoziome = false;
                    wymiar.IloscMiejscPoPrzecinku = 1;
                    // Each nosing-to-nosing segment on the top and each underside segment on the
                    // bottom gets its own dimension. The bounding box of the two points tells
                    // RysujWgBBox2 where to place it.
                    for (i = 1; i < kr_stopni_gorne.Count; i++)
                    {
                        r_u = new RectangleF(kr_stopni_gorne[i].X, kr_stopni_gorne[i].Y,
                               Math.Abs(kr_stopni_gorne[i - 1].X - kr_stopni_gorne[i].X),
                               Math.Abs(kr_stopni_gorne[i - 1].Y - kr_stopni_gorne[i].Y));
                        wymiar.RysujWgBBox2(kr_stopni_gorne[i], kr_stopni_gorne[i - 1], s, r_u,
                            GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                    }
                    for (i = 1; i < kr_stopni_dolne.Count; i++)
                    {
                        r_u = new RectangleF(kr_stopni_dolne[i].X, kr_stopni_dolne[i].Y,
                            Math.Abs(kr_stopni_dolne[i - 1].X - kr_stopni_dolne[i].X),
                            Math.Abs(kr_stopni_dolne[i - 1].Y - kr_stopni_dolne[i].Y));
                        wymiar.RysujWgBBox2(kr_stopni_dolne[i], kr_stopni_dolne[i - 1], s, r_u,
                            GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    }
                    r = new RectangleF(ptSpocz.X, ptSpocz.Y, sizex * s, sizey * s);
                    wymiar.IloscMiejscPoPrzecinku = 2;
                    // The overall dimensions run along the bottom: the end to the split, the split
                    // to the bottom-right corner, and the full length with the final argument 1
                    // instead of 0. The last one marks the height along the left side.
                    wymiar.RysujWgBBox2(kr_stopni_dolne[kr_stopni_dolne.Count - 1],
                                         pt_pom, s, r,
                                         GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wymiar.RysujWgBBox2(pt_pom, kr_l[0], s, r,
                                         GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wymiar.RysujWgBBox2(kr_stopni_dolne[kr_stopni_dolne.Count - 1], kr_l[0], s, r,
                                         GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    wymiar.RysujWgBBox2(kr_l[0], new PointF(ptSpocz.X, ptSpocz.Y), s, r,
                                         GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    #endregion

                    // In curved mode each edge is drawn as a cardinal spline through its corner
                    // points with its own tension, provided it has at least two points. Otherwise
                    // it is drawn as straight segments.
                    if (TrybRysKrawPoliczkow == GarbeLor.enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                    {
                        if (__kr_stopni_gorne.Count > 1)
                            g.DrawCurve(pioro_pion, __kr_stopni_gorne.ToArray(), CurveTension_KrawGornaPol);
                        if (__kr_stopni_dolne.Count > 1)
                            g.DrawCurve(pioro_pion, __kr_stopni_dolne.ToArray(), CurveTension_KrawDolnaPol);
                    }
                    else
                    {
                        for (i = 0; i < __kr_stopni_gorne.Count - 1; i++)
                            g.DrawLine(pioro_pion, __kr_stopni_gorne[i], __kr_stopni_gorne[i + 1]);
                        for (i = 0; i < __kr_stopni_dolne.Count - 1; i++)
                            g.DrawLine(pioro_pion, __kr_stopni_dolne[i], __kr_stopni_dolne[i + 1]);
                    }
                    // The bottom-right corner is joined to the start of both edges and the
                    // top-left corner to the end of both, which closes the outline.
                    g.DrawLine(pioro_pion, kr_l[0], __kr_stopni_dolne[0]);
                    g.DrawLine(pioro_pion, kr_l[0], __kr_stopni_gorne[0]);
                    g.DrawLine(pioro_pion, ptSpocz, __kr_stopni_gorne[__kr_stopni_gorne.Count - 1]);
                    g.DrawLine(pioro_pion, ptSpocz, __kr_stopni_dolne[__kr_stopni_dolne.Count - 1]);

                    var pioro = new Pen(Podglad.KolorUzytk.Stopnie);
                    pioro.DashPattern = new float[] { 4, 4 };
                    // The dashed vertical line at pt_pom.X shows where fragments 0 and 1 divide
                    // the piece.
                    g.DrawLine(pioro, new PointF(pt_pom.X, kr_l[0].Y), new PointF(pt_pom.X, ptSpocz.Y));
                }
            }
            // Callers receive the size pair from GetDrawingSize_RozwWewnPoliczka_Spocz whether the
            // piece was drawn, split or skipped.
            return e;
        }
    }
}
