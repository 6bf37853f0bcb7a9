/*
 * Draws, or for a piece index only collects, the unfolded outline of a stringer for a stair with a
 * landing: the step rectangles before and after the landing, the top and bottom edge polylines,
 * and the dimension lines. The method fits the drawing into the target rectangle with a scale
 * factor and mirrors the view for the Lewoskretne direction. It then walks the steps from the
 * bottom-right corner leftwards and upwards, collecting points for both edges. Edge corners come
 * from intersecting consecutive lines and keeping only real bends. With indexFragmPol of -1
 * everything is drawn on g; with 0 to 3 nothing is drawn, and the geometry is stored in the shared
 * liPol lists at scale 1, relative to the drawing origin. For pieces 1 and 3 the field
 * m_KierunekBiegu is swapped for the call and restored on both return paths.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_I : Schody2D, ISerializable
    {
        /**********************************************/
        protected SizeF[] RysujRozwPoliczka_Spocz_v1(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] retSize = new SizeF[2];
            // Usable width and height are the control size less 2. Outside print mode the preview
            // toolbar height is also subtracted, so the scale fit below uses only the remaining
            // height.
            int w = c.Width - 2;
            int h;
            if (TrybRysowania == enTrybRysowania.Print)
                h = c.Height - 2;
            else
                h = c.Height - PreviewFormToolbarHeight - 2;
            // Coordinate setup on g comes first, so the mirror transform below is applied on top
            // of it.
            UstawUkladWspolrz(c, g);
            // The current direction is saved so both return paths can put m_KierunekBiegu back;
            // pieces 1 and 3 are computed with the opposite direction.
            enKierunekBiegu oldKierunekBiegu = KierunekBiegu;
            if (indexFragmPol == 1 || indexFragmPol == 3)
                m_KierunekBiegu = oldKierunekBiegu == enKierunekBiegu.Lewoskretne ? enKierunekBiegu.Prawoskretne : enKierunekBiegu.Lewoskretne;
            // The mirror follows the possibly swapped direction, so pieces 1 and 3 are mirrored
            // the opposite way to pieces 0 and 2.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // Translating by w and then scaling X by -1 maps x to w - x, so a point at x = 10
                // in an 800-wide area lands at 790.
                g.TranslateTransform(w, 0);
                g.ScaleTransform(-1, 1);
            }
            int idxPoliczkaP;
            // Pieces 0 and 2 take their stringer parameters from stringer 1 (right), and every
            // other value takes them from stringer 0 (left), as the sibling drawings do.
            if (indexFragmPol == 0 || indexFragmPol == 2)
                idxPoliczkaP = 1;
            else
                idxPoliczkaP = 0;

            // Only landing 0 is read; its step counts before and after it, and its width, drive
            // the two step loops below.
            int idxOstSpocz = 0;                                                    //Index wskazujący ostatni spocznik (0)
            int LiczStPrzed = ((Spocznik2D)Spoczniki[idxOstSpocz]).LiczbaStopniPrzed;
            int LiczStZa = ((Spocznik2D)Spoczniki[idxOstSpocz]).LiczbaStopniZa;
            float w_SpLewy = ((Spocznik2D)Spoczniki[idxOstSpocz]).Szerokosc;

            float h_Stopnia = ((Bieg2D)Biegi[0]).Wysokosc;
            float h_St_defin = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float w_St_defin = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float swp_St_defin = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float h_Zatopienia = Policzki.PoliczkiCollection[idxPoliczkaP].WystepDolny; //Zatopienia stopni

            float h_Podstawy = Policzki.PoliczkiCollection[idxPoliczkaP].Info_Podstawa;

            float h_Gornej_St = Policzki.PoliczkiCollection[idxPoliczkaP].OdstepPionStopKrawGorna;  //Wys na ktorej sa stopnie
            float h_przed_dokl = Policzki.PoliczkiCollection[idxPoliczkaP].WysokoscPion;
            float h_policzka = Policzki.PoliczkiCollection[idxPoliczkaP].Wysokosc;
            float h_gora_rampy = Policzki.PoliczkiCollection[idxPoliczkaP].MinWysStykuStropowego;
            float g_Stopnia = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float og_St_defin = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float gGrubStpNieStopnica_defin = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            float g_Policzka = Policzki.PoliczkiCollection[idxPoliczkaP].Grubosc;
            float y = Policzki.PoliczkiCollection[idxPoliczkaP].Info_OdstUkosnyStopKrawDolna;   //"wystepienie" policzka, linia ukosna.
            float fi = Policzki.PoliczkiCollection[idxPoliczkaP].Info_KatPoliczka;
            // Vertical drop of the bottom edge under each step: y * sin(90 - fi) equals y *
            // cos(fi), so with y = 30 and fi = 60 it is 15.
            float UkosStopDolne = (float)(y * Math.Sin((90 - fi) * Math.PI / 180));

            PointF pt = new PointF();
            PointF pt2 = new PointF();
            c2dLine PerpenLine = new RaldeRio.Cad2d.c2dLine();
            c2dLine l1;
            int scount;
            Pen Pero_stopnia = new Pen(Podglad.KolorUzytk.Stopnie);
            float lenX, lenY;
            RectangleF rect;
            cLiniaWymiarowa wym;
            RectangleF krectSt = new RectangleF();       //Stopien
            RectangleF krectStp = new RectangleF();

            bool IsPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
            float bottomY = 0f;


            // liStRect and liPnRect keep the step rectangles and the second rectangles under them
            // for piece output. liLewaKrawDolna holds only the bottom-right corner, which anchors
            // every position below.
            List<RectangleF> liStRect = new List<RectangleF>();
            List<RectangleF> liPnRect = new List<RectangleF>();
            List<PointF> liLewaKrawDolna = new List<PointF>();

            // Element 0 is the drawing size at scale 1; element 1 is a width and height subtracted
            // from the usable area before fitting. The same array is returned on both exits.
            retSize = GetDrawingSize_RozwPoliczka_Spocz(idxOstSpocz, idxPoliczkaP);
            float s, w0 = retSize[0].Width, h0 = retSize[0].Height;
            int dlugZlozonaOrynSpoczX = (int)retSize[1].Width;                          //Zlozona na spoczniku    
            int dlugZlozonaOrynSpoczY = (int)retSize[1].Height;

            // The smaller of the width and height ratios wins, then zoom is applied and the value
            // is clamped to MIN_S..MAX_S. Example: w = 800, element-1 width 40 and w0 = 1900 give
            // 0.4; h = 600, element-1 height 50 and h0 = 1100 give 0.5; s = 0.4 before zoom.
            float s1x = (w - dlugZlozonaOrynSpoczX) / w0;
            float s1y = (h - dlugZlozonaOrynSpoczY) / h0;
            if (s1x < s1y) s = s1x; else s = s1y;
            s = s * (float)ZoomFactor;
            s = (s < MIN_S) ? MIN_S : s;
            s = (s > MAX_S) ? MAX_S : s;
            // In print mode with a fixed scale, the fitted and zoomed value is replaced by the
            // shared print factor.
            if (TrybRysowania == enTrybRysowania.Print)
                if (UstawieniaWydruku.Wydruki[(int)UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                    s = WspSkalowania;

            // The preview scale is published before s is forced to 1 for pieces, so the shared
            // value still holds the fitted scale.
            Podglad.WspSkaliPodgladu = s;
            // Pieces are computed at scale 1, so their stored coordinates end up in drawing units.
            if (indexFragmPol != -1) s = 1;
            // The origin centres the scaled drawing: with w = 800 and w0 * s = 760 the left edge
            // is at 20. It is also the top-left corner of the outline and the point that piece
            // coordinates are made relative to.
            PointF punkt = new PointF((w - w0 * s) / 2, (h - h0 * s) / 2);
            Podglad.ptBlockInsertionPoint.X = punkt.X;
            Podglad.ptBlockInsertionPoint.Y = punkt.Y;
            // The drawing is too narrow to hold even the stringer thickness plus 5 units, so
            // nothing is drawn. This exit restores the run direction first.
            if (w0 * s <= g_Policzka * s + 5 * s)
            {
                // Restored before leaving, so a swap made for pieces 1 and 3 does not persist.
                m_KierunekBiegu = oldKierunekBiegu;
                return retSize;       //Exit
            }

            RectangleF rectangle = new RectangleF();
            rectangle.X = punkt.X - 1;
            rectangle.Y = punkt.Y - 1;
            rectangle.Width = w0 * s + 2;
            rectangle.Height = h0 * s + 2;
            // The clip is the scaled drawing grown by one unit on each side, so nothing beyond the
            // outline area is painted on g.
            g.SetClip(rectangle);
            PointF pmax = new PointF();

            // pmax is the bottom-right corner. Y grows downward, so the steps are built from here
            // towards smaller X and smaller Y.
            pmax = new PointF(punkt.X + w0 * s, punkt.Y + h0 * s);

            liLewaKrawDolna.Insert(0, pmax);
            List<PointF> lipLewaKrawDolna = new System.Collections.Generic.List<PointF>();
            List<PointF> lipLewaKrawGorna = new System.Collections.Generic.List<PointF>();
            // bottomY starts h_Gornej_St above the corner, and each step moves it up by
            // h_St_defin. The loop after the landing continues from the value this loop leaves.
            bottomY = liLewaKrawDolna[0].Y - h_Gornej_St * s;
            for (scount = 0; scount < LiczStPrzed; scount++)
            {
                //Lewa krawedz gorna
                pt = new PointF();
                // Top point of step scount is shifted left by h_Zatopienia once and by one
                // w_St_defin per step. With s = 1, h_Zatopienia = 20 and w_St_defin = 250, steps
                // 0, 1 and 2 sit at pmax.X - 20, - 270 and - 520.
                pt.X = liLewaKrawDolna[0].X - h_Zatopienia * s - scount * w_St_defin * s;
                pt.Y = bottomY - h_St_defin * s;
                bottomY = pt.Y;
                lipLewaKrawGorna.Add(pt);
                //Stopnie
                krectSt.X = pt.X - w_St_defin * s - swp_St_defin * s;
                krectSt.Y = pt.Y + h_Gornej_St * s;
                krectSt.Width = w_St_defin * s + swp_St_defin * s;
                krectSt.Height = g_Stopnia * s;
                // Every step except the last one before the landing is kept as a normal step. Its
                // bottom edge point is the rectangle's left end, dropped UkosStopDolne below its
                // underside.
                if (scount != LiczStPrzed - 1)
                {
                    if (indexFragmPol == -1)
                        g.DrawRectangle(Pero_stopnia, krectSt.X, krectSt.Y, krectSt.Width, krectSt.Height);

                    // Rectangles are recorded even when they are not drawn, so piece mode can
                    // store them.
                    liStRect.Add(krectSt);
                    pt = new PointF();
                    pt.X = krectSt.X;
                    pt.Y = krectSt.Y + g_Stopnia * s + UkosStopDolne * s;
                    lipLewaKrawDolna.Add(pt);
                }
                // The last step before the landing becomes one rectangle w_SpLewy + swp_St_defin
                // wide. pt is still the top point here because the branch above was skipped. With
                // LiczStPrzed = 1 this is the only rectangle of the first loop.
                if (scount == LiczStPrzed - 1)
                {
                    krectStp.X = pt.X - w_SpLewy * s - swp_St_defin * s;
                    krectStp.Y = pt.Y + h_Gornej_St * s;
                    krectStp.Width = swp_St_defin * s + w_SpLewy * s;
                    krectStp.Height = g_Stopnia * s;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(Pero_stopnia, krectStp.X, krectStp.Y, krectStp.Width, krectStp.Height);

                    liStRect.Add(krectStp);
                    pt = new PointF();
                    pt.X = krectStp.X;
                    pt.Y = krectStp.Y + g_Stopnia * s + UkosStopDolne * s;
                    lipLewaKrawDolna.Add(pt);
                }

                // The second rectangle exists only when IsPodstopnica is set. It is
                // gGrubStpNieStopnica_defin wide, sits at the step's right end less og_St_defin
                // and its own width, and fills h_St_defin - g_Stopnia below the step. For the last
                // step before the landing it is placed from the normal step rectangle, not the
                // landing one.
                if (IsPodstopnica)
                {
                    krectSt.X = krectSt.X + w_St_defin * s + swp_St_defin * s - og_St_defin * s - gGrubStpNieStopnica_defin * s;
                    krectSt.Y = krectSt.Y + g_Stopnia * s;
                    krectSt.Width = gGrubStpNieStopnica_defin * s;
                    krectSt.Height = (h_St_defin - g_Stopnia) * s;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(Pero_stopnia, krectSt.X, krectSt.Y, krectSt.Width, krectSt.Height);

                    liPnRect.Add(krectSt);
                }
            }

            //Prawa (gorna) czesc schodów
            //Pierwsza stopnica przed spoczynkiem
            List<PointF> lipPrawaKrawDolna = new System.Collections.Generic.List<PointF>();
            List<PointF> lipPrawaKrawGorna = new System.Collections.Generic.List<PointF>();
            PointF pPrawySpocz = new PointF();
            pPrawySpocz = liLewaKrawDolna[0];
            // The second loop starts from the X of the last top point before the landing, so its
            // first step is w_SpLewy further left, past the landing width.
            PointF ptPrawySpocz = new PointF(pPrawySpocz.X - h_Zatopienia * s - (LiczStPrzed - 1) * w_St_defin * s, pPrawySpocz.Y);
            // Steps after the landing repeat the same pattern with no replacement rectangle; each
            // is w_St_defin further left and h_St_defin higher than the one before.
            for (scount = 0; scount < LiczStZa; scount++)
            {
                pt = new PointF();
                pt.X = ptPrawySpocz.X - w_SpLewy * s - scount * w_St_defin * s;
                pt.Y = bottomY - h_St_defin * s;
                bottomY = pt.Y;
                lipPrawaKrawGorna.Add(pt);
                krectSt.X = pt.X - w_St_defin * s - swp_St_defin * s;
                krectSt.Y = pt.Y + h_Gornej_St * s;
                krectSt.Width = w_St_defin * s + swp_St_defin * s;
                krectSt.Height = g_Stopnia * s;
                if (indexFragmPol == -1)
                    g.DrawRectangle(Pero_stopnia, krectSt.X, krectSt.Y, krectSt.Width, krectSt.Height);

                liStRect.Add(krectSt);

                pt = new PointF();
                pt.X = krectSt.X;
                pt.Y = krectSt.Y + g_Stopnia * s + UkosStopDolne * s;
                lipPrawaKrawDolna.Add(pt);
                if (IsPodstopnica)
                {
                    krectSt.X = krectSt.X + w_St_defin * s + swp_St_defin * s - og_St_defin * s - gGrubStpNieStopnica_defin * s;
                    krectSt.Y = krectSt.Y + g_Stopnia * s;
                    krectSt.Width = gGrubStpNieStopnica_defin * s;
                    krectSt.Height = (h_St_defin - g_Stopnia) * s;
                    if (indexFragmPol == -1)
                        g.DrawRectangle(Pero_stopnia, krectSt.X, krectSt.Y, krectSt.Width, krectSt.Height);

                    liPnRect.Add(krectSt);
                }
            }

            // Top dimension points run right to left: steps before the landing, steps after it,
            // then punkt as the top-left end.
            List<PointF> liKrawGorna = new System.Collections.Generic.List<PointF>();
            foreach (var pui in lipLewaKrawGorna)
                liKrawGorna.Add(pui);
            foreach (var pui in lipPrawaKrawGorna)
                liKrawGorna.Add(pui);
            liKrawGorna.Add(punkt);

            List<PointF> liKrawDolna1 = new System.Collections.Generic.List<PointF>();
            foreach (var pui in lipLewaKrawDolna)
                liKrawDolna1.Add(pui);
            foreach (var pui in lipPrawaKrawDolna)
                liKrawDolna1.Add(pui);
            // If the last bottom point lies left of the outline's left edge (compared at one
            // decimal), it is replaced by a point on that edge at the height of the point before
            // it. This needs at least two bottom points.
            if (System.Math.Round(liKrawDolna1[liKrawDolna1.Count - 1].X, 1) < System.Math.Round(punkt.X, 1))    //Pozbadz sie ostatniego punktu na glownych schodach
            {
                PointF ptad = new PointF(punkt.X, liKrawDolna1[liKrawDolna1.Count - 2].Y);     //Ostatni uskok
                liKrawDolna1.RemoveAt(liKrawDolna1.Count - 1);
                liKrawDolna1.Add(ptad);
            }
            //Oblicz polozenie wymiarow------------------------------------------
            int styfi = 3;  //tryb wyznaczania polozenia wymiarow
            // minPt and maxPt are members set here to the top-left and bottom-right corners of the
            // scaled outline; maxPt is used again by the overall dimensions.
            minPt = punkt;
            maxPt = liLewaKrawDolna[0];

            // These lists receive the corner points of the top and bottom outline edges computed
            // next.
            List<PointF> posModLiKrawGorna = new List<PointF>();        //Wynik przeksztalcanej linni krawdziowej
            List<PointF> posModLiKrawDolna = new List<PointF>();
            //poszukiwanie przeciec
            if (styfi == 1)
            {
                List<PointF> lipWzgledGornej = new List<PointF>();            //Dla wyznaczenia wymiarowania

                for (int i = 0; i < liKrawGorna.Count - 1; i++)
                {
                    pt.X = (liKrawDolna1[i].X + (liKrawGorna[i].X - liKrawDolna1[i].X) / 2);
                    pt.Y = (liKrawGorna[i].Y + h_Gornej_St * s) + ((liKrawDolna1[i].Y - UkosStopDolne * s) - (liKrawGorna[i].Y + h_Gornej_St * s)) / 2;
                    lipWzgledGornej.Add(pt);
                }
                PointF pt_sr = new PointF((w_St_defin + swp_St_defin) / 2, g_Stopnia / 2 + h_Gornej_St);
                c2dLine DoGornej = new c2dLine(new PointF(0, 0), new PointF(-w_St_defin, h_St_defin));
                c2dLine Dolna = new c2dLine();
                PointF pt2_D = new PointF();

                DoGornej.CreatePerpendLine(pt_sr, ref Dolna, ref pt2_D);

                float dcalk_p = (float)Math.Sqrt(Math.Pow((pt_sr.X - pt2_D.X), 2) + Math.Pow((pt_sr.Y - pt2_D.Y), 2));
                float h_rurylo_przetnie_do_gory = h_policzka - dcalk_p;

                List<c2dLine> gr_pozytywna = new List<c2dLine>();
                List<c2dLine> gr_negatywna = new List<c2dLine>();

                c2dLine no_l = new c2dLine();
                c2dLine no_p = new c2dLine();
                PointF start = new PointF(liLewaKrawDolna[0].X, liLewaKrawDolna[0].Y);
                PointF end = new PointF(liLewaKrawDolna[0].X + 10, liLewaKrawDolna[0].Y);
                c2dLine LiniaPoziomaRys = new c2dLine(start, end);

                for (int i = 1; i < lipWzgledGornej.Count; i++)
                {
                    l1 = new c2dLine(lipWzgledGornej[i], lipWzgledGornej[i - 1]);
                    l1.CreateParallelLines(dcalk_p * s, ref no_l, ref no_p);
                    no_l.IntersectInvinit(LiniaPoziomaRys, ref pt, ref pt2);   //Punkt na lewej poziomej
                    l1.IntersectInvinit(LiniaPoziomaRys, ref pt2, ref pt);     //Punkt na prawej poziomej
                    if (pt.X >= pt2.X) gr_pozytywna.Add(no_l); else gr_pozytywna.Add(no_p);

                    l1 = new c2dLine(lipWzgledGornej[i], lipWzgledGornej[i - 1]);
                    l1.CreateParallelLines(h_rurylo_przetnie_do_gory * s, ref no_l, ref no_p);
                    no_l.IntersectInvinit(LiniaPoziomaRys, ref pt, ref pt2);   //Punkt na lewej poziomej
                    l1.IntersectInvinit(LiniaPoziomaRys, ref pt2, ref pt);     //Punkt na prawej poziomej
                    if (pt.X <= pt2.X) gr_negatywna.Add(no_l); else gr_negatywna.Add(no_p);
                }

                l1 = new c2dLine(punkt, new PointF(punkt.X + 10, punkt.Y));
                gr_pozytywna.Add(l1);
                l1 = new c2dLine(punkt, new PointF(punkt.X, punkt.Y + 10));
                gr_negatywna.Add(l1);


                start = new PointF(liLewaKrawDolna[0].X, liLewaKrawDolna[0].Y);
                end = new PointF(liLewaKrawDolna[0].X, liLewaKrawDolna[0].Y + 10);
                l1 = new c2dLine(start, end);
                gr_pozytywna.Insert(0, l1);

                start = new PointF(liLewaKrawDolna[0].X, liLewaKrawDolna[0].Y);
                end = new PointF(liLewaKrawDolna[0].X + 10, liLewaKrawDolna[0].Y);
                l1 = new c2dLine(start, end);
                gr_negatywna.Insert(0, l1);

                float maxRoznicaKatowMin = 5, katNachyl1 = 0, katNachyl2 = 0, roznicaKatow = 0;
                for (int i = 1; i < gr_pozytywna.Count; i++)
                {
                    if (gr_pozytywna[i].IntersectInvinit(gr_pozytywna[i - 1], ref pt, ref pt2) != 0)
                    {
                        katNachyl1 = (float)(180 / Math.PI) * (float)Math.Atan((gr_pozytywna[i].EndPt.Y - gr_pozytywna[i].StartPt.Y) / (gr_pozytywna[i].EndPt.X - gr_pozytywna[i].StartPt.X));
                        katNachyl2 = (float)(180 / Math.PI) * (float)Math.Atan((gr_pozytywna[i - 1].EndPt.Y - gr_pozytywna[i - 1].StartPt.Y) / (gr_pozytywna[i - 1].EndPt.X - gr_pozytywna[i - 1].StartPt.X));
                        roznicaKatow = (katNachyl1 > katNachyl2) ? katNachyl1 - katNachyl2 : katNachyl2 - katNachyl1;
                        if (roznicaKatow > maxRoznicaKatowMin)
                            posModLiKrawGorna.Add(pt);
                    }
                }

                for (int i = 1; i < gr_negatywna.Count; i++)
                {
                    if (gr_negatywna[i].IntersectInvinit(gr_negatywna[i - 1], ref pt, ref pt2) != 0)
                    {
                        katNachyl1 = (float)(180 / Math.PI) * (float)Math.Atan((gr_negatywna[i].EndPt.Y - gr_negatywna[i].StartPt.Y) / (gr_negatywna[i].EndPt.X - gr_negatywna[i].StartPt.X));
                        katNachyl2 = (float)(180 / Math.PI) * (float)Math.Atan((gr_negatywna[i - 1].EndPt.Y - gr_negatywna[i - 1].StartPt.Y) / (gr_negatywna[i - 1].EndPt.X - gr_negatywna[i - 1].StartPt.X));
                        roznicaKatow = (katNachyl1 > katNachyl2) ? katNachyl1 - katNachyl2 : katNachyl2 - katNachyl1;
                        if (roznicaKatow > maxRoznicaKatowMin)
                            posModLiKrawDolna.Add(pt);
                    }
                }
            }
            //Oblicz polozenie wymiarow - koniec-----------------------------------------------------
            if (styfi == 3)
            {
                // Base points are the first and last top points of each flight, up to four, so the
                // top edge becomes at most three straight lines whatever the step count. A flight
                // with one step adds only its first point.
                List<PointF> liPunktyWynikowe = new List<PointF>();
                if (LiczStPrzed > 0) liPunktyWynikowe.Add(lipLewaKrawGorna[0]);
                if (LiczStPrzed > 1) liPunktyWynikowe.Add(lipLewaKrawGorna[lipLewaKrawGorna.Count - 1]);
                if (LiczStZa > 0) liPunktyWynikowe.Add(lipPrawaKrawGorna[0]);
                if (LiczStZa > 1) liPunktyWynikowe.Add(lipPrawaKrawGorna[lipPrawaKrawGorna.Count - 1]);

                List<PointF> posRetOutPts = new List<PointF>();
                List<c2dLine> gr_pozytywna = new List<c2dLine>();
                List<c2dLine> gr_negatywna = new List<c2dLine>();

                c2dLine no_l = new c2dLine();
                c2dLine no_p = new c2dLine();
                PointF start = new PointF(liLewaKrawDolna[0].X, liLewaKrawDolna[0].Y);
                PointF end = new PointF(liLewaKrawDolna[0].X + 10, liLewaKrawDolna[0].Y);
                // A horizontal line through the bottom-right corner, used only as a reference to
                // tell the two parallels apart.
                c2dLine LiniaPoziomaRys = new c2dLine(start, end);
                for (int i = 1; i < liPunktyWynikowe.Count; i++)
                {
                    // Each base line goes into the top-edge list as it is, and a line parallel to
                    // it at h_policzka goes into the bottom-edge list. CreateParallelLines yields
                    // no_l and no_p; comparing where no_l and the base line cross the reference
                    // horizontal picks one of them.
                    l1 = new c2dLine(liPunktyWynikowe[i], liPunktyWynikowe[i - 1]);
                    gr_pozytywna.Add(l1);
                    l1.CreateParallelLines(h_policzka * s, ref no_l, ref no_p);
                    no_l.IntersectInvinit(LiniaPoziomaRys, ref pt, ref pt2);   //Punkt na lewej poziomej
                    l1.IntersectInvinit(LiniaPoziomaRys, ref pt2, ref pt);     //Punkt na prawej poziomej
                    if (pt.X <= pt2.X) gr_negatywna.Add(no_l); else gr_negatywna.Add(no_p);
                }
                // Outline borders close the ends of each list. The top edge meets the horizontal
                // through punkt at its end and the vertical through pmax at its start; the bottom
                // edge meets the vertical through punkt at its end and the horizontal through pmax
                // at its start.
                l1 = new c2dLine(punkt, new PointF(punkt.X + 10, punkt.Y));
                gr_pozytywna.Add(l1);
                l1 = new c2dLine(punkt, new PointF(punkt.X, punkt.Y + 10));
                gr_negatywna.Add(l1);


                start = new PointF(liLewaKrawDolna[0].X, liLewaKrawDolna[0].Y);
                end = new PointF(liLewaKrawDolna[0].X, liLewaKrawDolna[0].Y + 10);
                l1 = new c2dLine(start, end);
                gr_pozytywna.Insert(0, l1);

                start = new PointF(liLewaKrawDolna[0].X, liLewaKrawDolna[0].Y);
                end = new PointF(liLewaKrawDolna[0].X + 10, liLewaKrawDolna[0].Y);
                l1 = new c2dLine(start, end);
                gr_negatywna.Insert(0, l1);

                // Consecutive lines are intersected, and a crossing is kept only when their slopes
                // differ by more than 1 degree, which drops joints between nearly collinear lines.
                // Slopes use atan(dy / dx) in float, so a vertical border gives an infinite ratio
                // and 90 degrees. Example: 30 against 31.5 degrees is kept; 30 against 30.5 is
                // not.
                float maxRoznicaKatowMin = 1, katNachyl1 = 0, katNachyl2 = 0, roznicaKatow = 0;
                for (int i = 1; i < gr_pozytywna.Count; i++)
                {
                    // A zero result from IntersectInvinit skips the pair, so that pair adds no
                    // corner.
                    if (gr_pozytywna[i].IntersectInvinit(gr_pozytywna[i - 1], ref pt, ref pt2) != 0)
                    {
                        katNachyl1 = (float)(180 / Math.PI) * (float)Math.Atan((gr_pozytywna[i].EndPt.Y - gr_pozytywna[i].StartPt.Y) / (gr_pozytywna[i].EndPt.X - gr_pozytywna[i].StartPt.X));
                        katNachyl2 = (float)(180 / Math.PI) * (float)Math.Atan((gr_pozytywna[i - 1].EndPt.Y - gr_pozytywna[i - 1].StartPt.Y) / (gr_pozytywna[i - 1].EndPt.X - gr_pozytywna[i - 1].StartPt.X));
                        roznicaKatow = (katNachyl1 > katNachyl2) ? katNachyl1 - katNachyl2 : katNachyl2 - katNachyl1;
                        if (roznicaKatow > maxRoznicaKatowMin)
                            posModLiKrawGorna.Add(pt);
                    }
                }

                for (int i = 1; i < gr_negatywna.Count; i++)
                {
                    if (gr_negatywna[i].IntersectInvinit(gr_negatywna[i - 1], ref pt, ref pt2) != 0)
                    {
                        katNachyl1 = (float)(180 / Math.PI) * (float)Math.Atan((gr_negatywna[i].EndPt.Y - gr_negatywna[i].StartPt.Y) / (gr_negatywna[i].EndPt.X - gr_negatywna[i].StartPt.X));
                        katNachyl2 = (float)(180 / Math.PI) * (float)Math.Atan((gr_negatywna[i - 1].EndPt.Y - gr_negatywna[i - 1].StartPt.Y) / (gr_negatywna[i - 1].EndPt.X - gr_negatywna[i - 1].StartPt.X));
                        roznicaKatow = (katNachyl1 > katNachyl2) ? katNachyl1 - katNachyl2 : katNachyl2 - katNachyl1;
                        if (roznicaKatow > maxRoznicaKatowMin)
                            posModLiKrawDolna.Add(pt);
                    }
                }
            }
            // The last bottom corner may not rise above the outline top (smaller Y), so it is
            // pulled down to minPt.Y with its X kept. This clamp and the next index the list
            // directly, so at least one bottom corner is required.
            if (posModLiKrawDolna[posModLiKrawDolna.Count - 1].Y < minPt.Y)
            {
                pt = new PointF();
                pt.X = posModLiKrawDolna[posModLiKrawDolna.Count - 1].X;
                pt.Y = minPt.Y;
                posModLiKrawDolna[posModLiKrawDolna.Count - 1] = pt;
            }

            // The first bottom corner may not lie right of the bottom-right corner, so its X is
            // pulled back to pmax.X with its Y kept.
            if (posModLiKrawDolna[0].X > liLewaKrawDolna[0].X)
            {
                pt = new PointF();
                pt.X = liLewaKrawDolna[0].X;
                pt.Y = posModLiKrawDolna[0].Y;
                posModLiKrawDolna[0] = pt;
            }

            // Both corner lists pass through RepairPtsList before they are stored or drawn.
            RepairPtsList(posModLiKrawGorna);
            RepairPtsList(posModLiKrawDolna);


            // In piece mode the results go into the shared liPol lists and nothing is drawn. Only
            // indexes 0 to 3 refill the lists; for any other value except -1, the cleanup and
            // conversion below still run on whatever the lists held before.
            if (indexFragmPol != -1)
            {
                switch (indexFragmPol)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                        {
                            liPolKrawGorna.Clear();
                            foreach (System.Drawing.PointF pui in posModLiKrawGorna)
                                liPolKrawGorna.Add(pui);
                            liPolKrawDolna.Clear();
                            foreach (System.Drawing.PointF pui in posModLiKrawDolna)
                                liPolKrawDolna.Add(pui);
                            liPolStopnie.Clear();
                            foreach (System.Drawing.RectangleF ri in liStRect)
                                liPolStopnie.Add(ri);
                            liPolPodstopnie.Clear();
                            foreach (System.Drawing.RectangleF ri in liPnRect)
                                liPolPodstopnie.Add(ri);
                            // liPol_KrawPionowa is cleared and not refilled here, so it stays
                            // empty for pieces.
                            liPol_KrawPionowa.Clear();

                            liPol_DimPtsGorne.Clear();
                            foreach (System.Drawing.PointF pui in liKrawGorna)
                                liPol_DimPtsGorne.Add(pui);
                            liPol_DimPtsDolne.Clear();
                            foreach (System.Drawing.PointF pui in liKrawDolna1)
                                liPol_DimPtsDolne.Add(pui);
                        }
                        break;
                }

                // Adjacent equal points are removed. Indexes are gathered first and removed from
                // the back so earlier indexes stay valid. A point equal to one that is not its
                // neighbour stays.
                List<int> liDoUsuniecia = new List<int>();

                for (int i = 1; i < this.liPolKrawGorna.Count; i++)
                {
                    if (this.liPolKrawGorna[i].Equals(this.liPolKrawGorna[i - 1]))
                        liDoUsuniecia.Add(i);
                }
                for (int i = liDoUsuniecia.Count - 1; i >= 0; i--)
                    this.liPolKrawGorna.RemoveAt(liDoUsuniecia[i]);

                liDoUsuniecia = new List<int>();
                for (int i = 1; i < this.liPolKrawDolna.Count; i++)
                {
                    if (this.liPolKrawDolna[i].Equals(this.liPolKrawDolna[i - 1]))
                        liDoUsuniecia.Add(i);
                }
                for (int i = liDoUsuniecia.Count - 1; i >= 0; i--)
                    this.liPolKrawDolna.RemoveAt(liDoUsuniecia[i]);

                PointF ptnull = PointF.Empty;
                RectangleF rectnull = RectangleF.Empty;
                // All stored geometry is made relative to punkt and divided by s, which is 1 in
                // this mode. Example: punkt (20, 45) and a point (520, 300) become (500, 255).
                ptnull = new PointF(punkt.X, punkt.Y);

                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPolKrawGorna[i].X - ptnull.X;
                    pt.X = pt.X / s;
                    pt.Y = liPolKrawGorna[i].Y - ptnull.Y;
                    pt.Y = pt.Y / s;
                    liPolKrawGorna[i] = pt;
                }
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPolKrawDolna[i].X - ptnull.X;
                    pt.X = pt.X / s;
                    pt.Y = liPolKrawDolna[i].Y - ptnull.Y;
                    pt.Y = pt.Y / s;
                    liPolKrawDolna[i] = pt;
                }

                // Rectangles move their corner the same way and also divide their width and height
                // by s.
                for (int i = 0; i < liPolStopnie.Count; i++)
                {
                    rectnull = new RectangleF();
                    rectnull.X = liPolStopnie[i].X - ptnull.X;
                    rectnull.X = rectnull.X / s;
                    rectnull.Y = liPolStopnie[i].Y - ptnull.Y;
                    rectnull.Y = rectnull.Y / s;
                    rectnull.Width = liPolStopnie[i].Width / s;
                    rectnull.Height = liPolStopnie[i].Height / s;
                    liPolStopnie[i] = rectnull;
                }
                for (int i = 0; i < liPolPodstopnie.Count; i++)
                {
                    rectnull = new RectangleF();
                    rectnull.X = liPolPodstopnie[i].X - ptnull.X;
                    rectnull.X = rectnull.X / s;
                    rectnull.Y = liPolPodstopnie[i].Y - ptnull.Y;
                    rectnull.Y = rectnull.Y / s;
                    rectnull.Width = liPolPodstopnie[i].Width / s;
                    rectnull.Height = liPolPodstopnie[i].Height / s;
                    liPolPodstopnie[i] = rectnull;
                }
                for (int i = 0; i < liPol_KrawPionowa.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_KrawPionowa[i].X - ptnull.X;
                    pt.X = pt.X / s;
                    pt.Y = liPol_KrawPionowa[i].Y - ptnull.Y;
                    pt.Y = pt.Y / s;
                    liPol_KrawPionowa[i] = pt;
                }

                for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_DimPtsGorne[i].X - ptnull.X;
                    pt.X = pt.X / s;
                    pt.Y = liPol_DimPtsGorne[i].Y - ptnull.Y;
                    pt.Y = pt.Y / s;
                    liPol_DimPtsGorne[i] = pt;
                }
                for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_DimPtsDolne[i].X - ptnull.X;
                    pt.X = pt.X / s;
                    pt.Y = liPol_DimPtsDolne[i].Y - ptnull.Y;
                    pt.Y = pt.Y / s;
                    liPol_DimPtsDolne[i] = pt;
                }
            }

            // In drawing mode the dimensions and the outline are painted on g; the step rectangles
            // were already drawn inside the loops.
            if (indexFragmPol == -1)
            {
                rect = new RectangleF(punkt.X, punkt.Y, w0 * s, h0 * s);

                // The coordinate setup and mirror are applied again before the dimensions,
                // following the same direction as the steps.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(w, 0);
                    g.ScaleTransform(-1, 1);
                }
                // One dimension object serves every dimension line. It is built with the current
                // direction and type, and is given the scale s.
                wym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                wym.IloscMiejscPoPrzecinku = 2;
                wym.s = s;
                wym.PominPionowe = false;
                wym.PominPoziome = false;

                wym.IloscMiejscPoPrzecinku = 1;
                // One dimension per segment of the top point list, with one decimal place. rect is
                // the segment's bounding box anchored at its later point.
                for (int i = 1; i < liKrawGorna.Count; i++)
                {
                    lenX = Math.Abs(liKrawGorna[i - 1].X - liKrawGorna[i].X);
                    lenY = Math.Abs(liKrawGorna[i - 1].Y - liKrawGorna[i].Y);
                    rect = new RectangleF(liKrawGorna[i].X, liKrawGorna[i].Y, lenX, lenY);
                    wym.RysujWgBBox2(liKrawGorna[i], liKrawGorna[i - 1], s, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                // The bottom point list gets the same per-segment dimensions along the lower side.
                for (int i = 1; i < liKrawDolna1.Count; i++)
                {
                    lenX = Math.Abs(liKrawDolna1[i - 1].X - liKrawDolna1[i].X);
                    lenY = Math.Abs(liKrawDolna1[i - 1].Y - liKrawDolna1[i].Y);
                    rect = new RectangleF(liKrawDolna1[i].X, liKrawDolna1[i].Y, lenX, lenY);
                    wym.RysujWgBBox2(liKrawDolna1[i], liKrawDolna1[i - 1], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                rect = new RectangleF(punkt.X, punkt.Y, w0 * s, h0 * s);
                wym.IloscMiejscPoPrzecinku = 2;

                // Overall dimensions use two decimals: the bottom span runs from the last bottom
                // point to maxPt, and the side runs from maxPt up to punkt.
                wym.RysujWgBBox2(liKrawDolna1[liKrawDolna1.Count - 1], maxPt, s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                wym.RysujWgBBox2(maxPt, new PointF(punkt.X, punkt.Y), s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                // In Krzywoliniowo mode each edge is a smooth curve through its corners with its
                // own tension, drawn only with at least two points. Otherwise straight segments
                // join consecutive corners.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (posModLiKrawGorna.Count > 1)
                        g.DrawCurve(Pero_stopnia, posModLiKrawGorna.ToArray(), CurveTension_KrawGornaPol);
                    if (posModLiKrawDolna.Count > 1)
                        g.DrawCurve(Pero_stopnia, posModLiKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                    for (int i = 0; i < posModLiKrawGorna.Count - 1; i++)
                        g.DrawLine(Pero_stopnia, posModLiKrawGorna[i], posModLiKrawGorna[i + 1]);
                    for (int i = 0; i < posModLiKrawDolna.Count - 1; i++)
                        g.DrawLine(Pero_stopnia, posModLiKrawDolna[i], posModLiKrawDolna[i + 1]);
                }

                // Four closing lines join pmax and punkt to the first and last corners of each
                // edge. They index both lists directly, so each list needs at least one point.
                g.DrawLine(Pero_stopnia, liLewaKrawDolna[0], posModLiKrawDolna[0]);
                g.DrawLine(Pero_stopnia, liLewaKrawDolna[0], posModLiKrawGorna[0]);
                g.DrawLine(Pero_stopnia, punkt, posModLiKrawGorna[posModLiKrawGorna.Count - 1]);
                g.DrawLine(Pero_stopnia, punkt, posModLiKrawDolna[posModLiKrawDolna.Count - 1]);
            }   //if (indexFragmPol == -1)

            // The direction swapped for pieces 1 and 3 is put back so it does not carry into later
            // calls.
            if (indexFragmPol == 1 || indexFragmPol == 3)
                m_KierunekBiegu = oldKierunekBiegu;
            // The returned sizes are the unscaled ones from GetDrawingSize_RozwPoliczka_Spocz, not
            // the drawn size.
            return retSize;                    //normalne wyjscie
        }
    }
}
