/*
 * Builds the unfolded side view of one side board of the first flight running through the first
 * landing. It fits the drawing into the control rectangle, lays out the step nose points with
 * their tread and riser rectangles, and then offsets lines along those noses to get the board's
 * two edge polylines. With indexFragmPol -1 it draws those edges and the dimension lines on the
 * Graphics object. With 0 to 3 it draws nothing and instead stores the edges, rectangles and
 * dimension points in the instance's liPol lists, shifted so they are relative to the drawing's
 * start corner. For fragments 1 and 3 the run direction field is flipped while the method runs.
 */
using System;
using System.Collections.Generic;
using GarbeLor;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using RaldeRio.Cad2d;

namespace SP_Data
{
    public partial class Schody_I : Schody2D,ISerializable
    {
        #region Rysowanie Rozwinięcie - Spocznik
        /// <summary>
        /// Returns the two sizes from GetDrawingSize_RozwPoliczka_Spocz; the geometry work is a
        /// side effect. indexFragmPol -1 draws the full view at the fitted scale, while 0 to 3 work
        /// at scale 1 and fill the liPol lists. Fragments 0 and 2 read board entry 1; every other
        /// value, including -1, reads entry 0.
        /// </summary>
        protected SizeF[] RysujRozwPoliczka_Spocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] retVal = new SizeF[2];

            //oblicz współczynnik pomniejszenia schodów
            int wWys2dKontrWynik = c.Width - 2;
            // Usable drawing height. In print mode only one unit is taken off each side; otherwise
            // the preview toolbar height is taken off as well. For example, c.Height 602 with a
            // toolbar of 30 gives 570 on screen and 600 in print.
            int wWys3dKontrWynik;
            if (TrybRysowania == enTrybRysowania.Print)
            {
                wWys3dKontrWynik = c.Height - 2;
            }
            else
            {
                wWys3dKontrWynik = c.Height - PreviewFormToolbarHeight - 2;
            }
            //basic informations
            UstawUkladWspolrz(c, g);
            // Saved so the direction can be put back before returning, because everything below
            // reads KierunekBiegu after the possible flip.
            enKierunekBiegu kierunek_zachowany = KierunekBiegu;
            // jeżeli jest to rozwinięcie bocznego to zmień kierunek
            if (indexFragmPol == 1 || indexFragmPol == 3)
            {
                // For fragments 1 and 3 the run direction is flipped on the field itself, not on a
                // copy, so every later read of KierunekBiegu sees the flipped value. It is
                // restored before each return of the method.
                this.m_KierunekBiegu= KierunekBiegu == enKierunekBiegu.Prawoskretne ? enKierunekBiegu.Lewoskretne : enKierunekBiegu.Prawoskretne;
            }
            // jeżeli kierunek jest w lewo to odbicie lustrzane
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // Mirrors horizontally for left-turning runs. After translating by the usable
                // width and scaling X by -1, x maps to width minus x: with width 800, a point at x
                // 100 lands at 700. This lets the same right-to-left construction serve both
                // directions.
                g.TranslateTransform(wWys2dKontrWynik, 0);
                g.ScaleTransform(-1, 1);
            }

            // Board entry index. Fragments 0 and 2 pick entry 1; fragments 1 and 3, and also the
            // full view (-1), fall through to entry 0.
            int polNr;
            // ustaw numer policzka wewnętrznego lub zewnętrznego
            if (indexFragmPol == 0 || indexFragmPol == 2)
                polNr = 1;  // wewnętrzny
            else
                polNr = 0;  // zewnętrzny


            // Only the first landing and the first flight feed the geometry. Their counts of steps
            // before and after the landing drive the two step loops below.
            int spoczNr = 0;
            // dane spocznika
            int SprzedStopPocz = Spoczniki[spoczNr].LiczbaStopniPrzed;
            int SprzedStopKonc = Spoczniki[spoczNr].LiczbaStopniZa;
            float spoczSzerokosc = Spoczniki[spoczNr].Szerokosc;

            // dane biegów
            float Bieg_Wysokosc = Biegi[0].Wysokosc;
            // dane stopni
            float Stopien_Wysokosc = Biegi[0].Stopien.Wysokosc;
            float Stopien_Szerokosc = Biegi[0].Stopien.Szerokosc;
            float Stopien_SzerokoscW = Biegi[0].Stopien.SzerokoscPlus;
            // dane policzków
            float Policzek_WystepDolny = Policzki.PoliczkiCollection[polNr].WystepDolny;
            float Policzek_Info_Podstawa = Policzki.PoliczkiCollection[polNr].Info_Podstawa;
            float Policzek_PodstStopAPoliczka = Policzki.PoliczkiCollection[polNr].OdstepPionStopKrawGorna;
            float Policzek_WysokoscPion = Policzki.PoliczkiCollection[polNr].WysokoscPion;
            float Policzek_Wysokosc = Policzki.PoliczkiCollection[polNr].Wysokosc;
            float Policzek_gr_Styku = Policzki.PoliczkiCollection[polNr].MinWysStykuStropowego;
            float Policzek_Grubosc = Policzki.PoliczkiCollection[polNr].Grubosc;
            float Policzek_OdstUkosnyStopKrawDolna = Policzki.PoliczkiCollection[polNr].Info_OdstUkosnyStopKrawDolna;
            float KatPoliczka = Policzki.PoliczkiCollection[polNr].Info_KatPoliczka;
            
            // dane stopnicy
            float StopnicaGrubosc = Biegi[0].Stopien.GruboscStopnicy;
            float StopnicaNosek = Biegi[0].Stopien.Nosek;
            // dane podstopnicy
            float PodstopnicaGrubosc = Biegi[0].Stopien.GruboscPodstopnicy;

            // obliczenia
            float sinus = (float)Math.Sin((float)((90 - KatPoliczka) * 0.01745329519));

            // zmienne robocze
            PointF PtIntersect1 = new PointF();
            PointF PtIntersect2 = new PointF();
            RaldeRio.Cad2d.c2dLine L1 = new RaldeRio.Cad2d.c2dLine();
            RaldeRio.Cad2d.c2dLine L2 = new RaldeRio.Cad2d.c2dLine();

            // The stroke colour for both edges and for the closing lines comes from the user's
            // step colour setting.
            Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);
            RectangleF bbox;
            cLiniaWymiarowa liniaWymiarowa;

            RectangleF rectSpocznStopienMin;
            RectangleF rectSpocznStopienMax;
            rectSpocznStopienMin = new RectangleF();
            rectSpocznStopienMax = new RectangleF();
            // Riser rectangles are produced only when the step has a riser; otherwise the riser
            // list stays empty.
            bool podstopnica = Biegi[0].Stopien.IsPodstopnica;
            // pionowa krawędź pozioma
            float pionPoz_Y = 0f;

            RectangleF rectSpocznPodstopien = new RectangleF();
            // Perpendicular offset of the edge from a sloped line of step noses. 90 - (90 - K)
            // reduces to K, so this is the vertical gap times cos K, with the constant converting
            // degrees to radians. Example: a gap of 40 at 30 degrees gives 40 * 0.866 = 34.64,
            // which lies 40 units off a 30-degree line when measured vertically.
            float StepUpStart = Policzek_PodstStopAPoliczka * (float)Math.Cos((float)((90 - (90 - KatPoliczka)) * 0.0174532925f));
            float StepDwnStart = Policzek_OdstUkosnyStopKrawDolna;

            List<RectangleF> liRectSpocznStop = new List<RectangleF>(); ;
            List<RectangleF> liRectSpocznPodStop = new List<RectangleF>();
            // Index 0 holds the full drawing size in model units and is multiplied by the scale.
            // Index 1 is subtracted from the usable area before the ratio is taken. This replaces
            // the array allocated above.
            retVal = GetDrawingSize_RozwPoliczka_Spocz(spoczNr, polNr);
            // obliczenia
            float scale2;
            float wWyswKontr = retVal[0].Width;
            float wHyswKontr = retVal[0].Height;
            int maxwWyswKontr = (int)(retVal[1].Width);
            int maxwHyswKontr = (int)(retVal[1].Height);

            // The fit scale is the smaller of the two axis ratios. Example: usable 800 by 600,
            // retVal[0] 4000 by 2000 and retVal[1] 100 by 50 give (800-100)/4000 = 0.175 and
            // (600-50)/2000 = 0.275, so 0.175 is used before zoom and clamping.
            float ratioWid = (float)(wWys2dKontrWynik - maxwWyswKontr) / (float)(wWyswKontr);
            float ratioHeight = (float)(wWys3dKontrWynik - maxwHyswKontr) / (float)(wHyswKontr);

            scale2 = ratioWid < ratioHeight ? ratioWid : ratioHeight;


            scale2 *=
            (float)ZoomFactor;
            // The zoomed scale is clamped to the range MIN_S to MAX_S.
            scale2 = scale2 < MIN_S ? MIN_S : scale2;
            scale2 = scale2 > MAX_S ? MAX_S : scale2;
            // In print mode, when the selected printout uses a fixed scale, WspSkalowania replaces
            // the fitted value outright and skips both the zoom and the clamp.
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
            {
                scale2 = WspSkalowania;
            }
            // Stored before the fragment reset below, so the preview scale keeps the fitted or
            // print value even when fragments are computed at scale 1.
            Podglad.WspSkaliPodgladu = scale2;
            // jeżeli nie ma być powiększony na wycinek to skalę 1
            if (indexFragmPol != -1)
            {
                scale2 = 1;
            }
            // Centers the scaled drawing in the usable area. With the numbers above, X = (800 -
            // 700) / 2 = 50 and Y = (600 - 350) / 2 = 125. This start corner is the reference for
            // the edges, the dimension chains and the fragment coordinates.
            PointF startPt = new PointF((wWys2dKontrWynik - (wWyswKontr * scale2)) / 2, (wWys3dKontrWynik - (wHyswKontr * scale2)) / 2);
            Podglad.ptBlockInsertionPoint.X = startPt.X;
            Podglad.ptBlockInsertionPoint.Y = startPt.Y;
            // When the board is no wider than its thickness plus 5 units there is nothing useful
            // to draw, so the method restores the direction and returns early, before the clip.
            if (wWyswKontr * scale2 <= Policzek_Grubosc * scale2 + 5*scale2)
            {
                m_KierunekBiegu = kierunek_zachowany;
                return retVal;
            }
            RectangleF R = new RectangleF();
            // The clip is the drawing box grown by one unit on every side, so strokes lying
            // exactly on the border are not cut. It stays set on the Graphics object after the
            // method returns.
            R.X = startPt.X -1;
            R.Y = startPt.Y -1;
            R.Width = (wWyswKontr * scale2)+2;
            R.Height = (wHyswKontr * scale2)+2;
            g.SetClip(R);

            List<PointF> liMaxPts = new List<PointF>();
            PointF ptMax = new PointF();
            // Corner opposite startPt. Steps are laid out from here toward smaller X and smaller
            // Y, and liMaxPts[0] is read as this fixed far corner throughout.
            ptMax.X = startPt.X + (wWyswKontr * scale2);
            ptMax.Y = startPt.Y + (wHyswKontr * scale2);
            liMaxPts.Insert(0, ptMax);
            PointF pTmp;
            pTmp = new PointF();
            PointF pTmp2;
            pTmp2 = new PointF();

            // Nose points and the matching lower corner points. They drive both the edge
            // construction and the two dimension chains.
            List<PointF> liStopnie = new List<System.Drawing.PointF>();
            List<PointF> liPodstopnie = new List<System.Drawing.PointF>();
            // Running Y of the current nose. It starts on the far corner's edge and moves by one
            // step height per step in both loops; the extra landing point leaves it unchanged.
            pionPoz_Y = liMaxPts[0].Y;
            // rysowanie stopni ŚREDNICA
            for (int i = 0; i < SprzedStopPocz; i++)//#przed spocznikowa
            {
                pTmp = new PointF();
                // Nose of step i: moved from the far corner by the bottom overhang plus i tread
                // widths, one step height past the previous nose. Example at scale 1: overhang 20,
                // tread 250, height 180 and corner (900, 500) give (880, 320) for i 0 and (630,
                // 140) for i 1.
                pTmp.X = liMaxPts[0].X - (Policzek_WystepDolny * scale2) - (i * Stopien_Szerokosc * scale2);
                pTmp.Y = pionPoz_Y - (Stopien_Wysokosc * scale2);
                pionPoz_Y = pTmp.Y;
                liStopnie.Add(pTmp);
                // Each step before the last gets a tread rectangle one tread width plus
                // SzerokoscPlus wide, reaching from the nose toward smaller X, and one tread
                // thickness tall.
                if (i != SprzedStopPocz - 1)//#czyli pierwsza bedzie inna prawa strona
                {
                    pTmp2 = new PointF();
                    pTmp2.X = pTmp.X - (Stopien_Szerokosc * scale2) - (Stopien_SzerokoscW * scale2);
                    pTmp2.Y = (pTmp.Y + StopnicaGrubosc * scale2);
                    liPodstopnie.Add(pTmp2);

                    rectSpocznStopienMin = new RectangleF();
                    rectSpocznStopienMin.X = pTmp2.X;
                    rectSpocznStopienMin.Y = pTmp.Y;
                    rectSpocznStopienMin.Width = pTmp.X - pTmp2.X;
                    rectSpocznStopienMin.Height = pTmp2.Y - pTmp.Y;

                    liRectSpocznStop.Add(rectSpocznStopienMin);
                }
                else if (i == SprzedStopPocz - 1)
                {
                    // The last step before the landing is the landing tread itself, so its
                    // rectangle spans the landing width plus SzerokoscPlus instead of one tread
                    // width.
                    pTmp2 = new PointF();
                    pTmp2.X = pTmp.X - (spoczSzerokosc * scale2) - (Stopien_SzerokoscW * scale2);
                    pTmp2.Y = (pTmp.Y + StopnicaGrubosc * scale2);
                    liPodstopnie.Add(pTmp2);

                    rectSpocznStopienMax = new RectangleF();
                    rectSpocznStopienMax.X = pTmp2.X;
                    rectSpocznStopienMax.Y = pTmp.Y;
                    rectSpocznStopienMax.Width = pTmp.X - pTmp2.X;
                    rectSpocznStopienMax.Height = pTmp2.Y - pTmp.Y;
                    liRectSpocznStop.Add(rectSpocznStopienMax);
                }
                    // podstopnica

                if (podstopnica)
                {
                    rectSpocznPodstopien = new System.Drawing.RectangleF();
                    rectSpocznPodstopien.X = pTmp.X - (StopnicaNosek * scale2) - (PodstopnicaGrubosc * scale2);
                    rectSpocznPodstopien.Y = pTmp2.Y;
                    rectSpocznPodstopien.Width = (PodstopnicaGrubosc * scale2);
                    rectSpocznPodstopien.Height = (Stopien_Wysokosc * scale2) - (StopnicaGrubosc * scale2);
                    liRectSpocznPodStop.Add(rectSpocznPodstopien);
                }
            }

            // obrót
            PointF ptPoczBiegu = new PointF();
            // X of the last nose before the landing, on the far corner's Y. The landing and the
            // steps after it are measured back from here.
            ptPoczBiegu.X = liMaxPts[0].X - (Policzek_WystepDolny * scale2) - (SprzedStopPocz - 1) * Stopien_Szerokosc * scale2;
            ptPoczBiegu.Y = liMaxPts[0].Y;
            // A landing at least one tread wide adds a nose point at its far end, at the same
            // height. This gives two equal-Y points that the edge construction later treats as
            // level. Example: landing 900 and tread 250 put it 650 units before ptPoczBiegu. No
            // tread rectangle is made for this point.
            if (spoczSzerokosc >= Stopien_Szerokosc)
            {

                pTmp = new PointF();
                pTmp.X = ptPoczBiegu.X - (spoczSzerokosc * scale2) + (Stopien_Szerokosc * scale2);
                pTmp.Y = pionPoz_Y;
                liStopnie.Add(pTmp);

                pTmp2 = new PointF();
                pTmp2.X = pTmp.X - (Stopien_Szerokosc * scale2) - (Stopien_SzerokoscW * scale2);
                pTmp2.Y = (pTmp.Y + StopnicaGrubosc * scale2);
                liPodstopnie.Add(pTmp2);
            }
            // stopnie dolne spocznik
            for (int i = 0; i < SprzedStopKonc; i++)
            {
                pTmp = new PointF();
                // Steps after the landing start one landing width before ptPoczBiegu and advance
                // one step each. They get the same tread and riser rectangles as ordinary steps.
                pTmp.X = ptPoczBiegu.X - (spoczSzerokosc * scale2) - (i * Stopien_Szerokosc * scale2);
                pTmp.Y = pionPoz_Y - (Stopien_Wysokosc * scale2);
                pionPoz_Y = pTmp.Y;
                liStopnie.Add(pTmp);

                pTmp2 = new PointF();
                pTmp2.X = pTmp.X - (Stopien_Szerokosc * scale2) - (Stopien_SzerokoscW * scale2);
                pTmp2.Y = (pTmp.Y + StopnicaGrubosc * scale2);
                liPodstopnie.Add(pTmp2);
                // utwórz prostokąt stopnia
               
                rectSpocznStopienMin = new RectangleF();
                rectSpocznStopienMin.X = pTmp2.X;
                rectSpocznStopienMin.Y = pTmp.Y;
                rectSpocznStopienMin.Width = pTmp.X - pTmp2.X;
                rectSpocznStopienMin.Height = pTmp2.Y - pTmp.Y;
                liRectSpocznStop.Add(rectSpocznStopienMin);
                // podstopnica
                if (podstopnica)
                {
                    //prostokąt temp
                    var rectSpocznPodstopienTemp = new RectangleF();
                    // zarejestruj podstopnicę
                    rectSpocznPodstopienTemp.X = pTmp.X - (StopnicaNosek * scale2) - (PodstopnicaGrubosc * scale2);
                    rectSpocznPodstopienTemp.Y = pTmp2.Y;
                    rectSpocznPodstopienTemp.Width = (PodstopnicaGrubosc * scale2);
                    rectSpocznPodstopienTemp.Height = (Stopien_Wysokosc * scale2) - (StopnicaGrubosc * scale2);
                    liRectSpocznPodStop.Add(rectSpocznPodstopienTemp);
                }
            }



            // Upper dimension chain: every nose point in order, closed by startPt.
            List<PointF> tmpPts = new List<PointF>();
            // punkty górne podpisu liczby stopni
            foreach (PointF geLi in liStopnie)
            {
                tmpPts.Add(geLi);
            }
            tmpPts.Add(startPt);


            // punkty dolne podpisu liczby stopni
            List<PointF> tmpPts2 = new List<PointF>();
            foreach (PointF gePo in liPodstopnie)
            {
                tmpPts2.Add(gePo);
            }
            // If the last lower point ends left of startPt.X, it is replaced by a point on
            // startPt.X at the height of the point before it, so the chain stops at the box.
            // Rounding to one decimal keeps float noise from triggering this. The step needs at
            // least two lower points.
            if (Math.Round(tmpPts2[tmpPts2.Count - 1].X, 1) < Math.Round(startPt.X, 1))
            {
                pTmp = new PointF();
                pTmp.X = startPt.X;
                pTmp.Y = tmpPts2[tmpPts2.Count - 2].Y;
                tmpPts2.RemoveAt(tmpPts2.Count - 1);
                tmpPts2.Add(pTmp);
            }
            // rozpocznij rysowanie przedłużenia stopni
            minPt = startPt;
            maxPt = liMaxPts[0];

            // listy robocze punktów krawędzi górnej i dolnej policzka
            List<PointF> li1 = new List<PointF>();
            List<PointF> li2 = new List<PointF>();
            // This loop body runs once, with j equal to 1.
            for (int j = 1; j < 2; j++)
            {
                // prawe policzki
                if (j == 1)
                {
                    // deklaracje robocze
                    float Policzek_gr;
                    List<RaldeRio.Cad2d.c2dLine> paraPoliczkaDolna_r;
                    List<RaldeRio.Cad2d.c2dLine> paraPoliczkaGorna_r;
                    RaldeRio.Cad2d.c2dLine paraL1;
                    RaldeRio.Cad2d.c2dLine paraL2;
                    RaldeRio.Cad2d.c2dLine cLinia1;

                    c2dLine lineWallL;

                    // odcinek poziomy 10 jednostek w kierunku biegu jako linia odniesienia
                    Policzek_gr = StepUpStart;
                    paraPoliczkaDolna_r = new List<RaldeRio.Cad2d.c2dLine>();
                    paraPoliczkaGorna_r = new List<RaldeRio.Cad2d.c2dLine>();
                    
                    paraL1 = new RaldeRio.Cad2d.c2dLine();
                    paraL2 = new RaldeRio.Cad2d.c2dLine();
                    // Horizontal reference line through the far corner. Each pair of parallels is
                    // intersected with it, and the X values of the crossings decide which of the
                    // two offset lines is kept.
                    cLinia1 = new RaldeRio.Cad2d.c2dLine(new PointF(liMaxPts[0].X, liMaxPts[0].Y), new PointF(liMaxPts[0].X + 10, liMaxPts[0].Y));
                    // tworzenie krawędzi liniami równoległymi do krawędzi stopni

                    for (int i = 1; i < liStopnie.Count; i++)
                    {
                        // Consecutive noses with equal Y form the level landing segment, whose
                        // edge line is the segment moved by the full vertical gap with no cosine
                        // correction. Any other pair is a sloped run, offset perpendicularly by
                        // StepUpStart.
                        if (liStopnie[i].Y == liStopnie[i - 1].Y)
                        {
                            PointF p1 = new PointF(liStopnie[i].X, liStopnie[i].Y - Policzek_PodstStopAPoliczka * scale2);
                            PointF p2 = new PointF(liStopnie[i - 1].X, liStopnie[i - 1].Y - Policzek_PodstStopAPoliczka * scale2);
                            lineWallL = new RaldeRio.Cad2d.c2dLine(p1, p2);
                            paraPoliczkaDolna_r.Add(lineWallL);
                        }
                        else
                        {
                            lineWallL = new RaldeRio.Cad2d.c2dLine(liStopnie[i], liStopnie[i - 1]);
                            lineWallL.CreateParallelLines(Policzek_gr * scale2, ref paraL1, ref paraL2);
                            paraL1.IntersectInvinit(cLinia1, ref PtIntersect1, ref PtIntersect2);
                            // In the second call the ref arguments are passed in swapped order, so
                            // the two lines' crossings land in different variables. The parallel
                            // whose crossing has the larger X is kept.
                            paraL2.IntersectInvinit(cLinia1, ref PtIntersect2, ref PtIntersect1);
                            //sortuj wybrane krawędzie do rysunku
                            if (PtIntersect1.X >= PtIntersect2.X)
                                paraPoliczkaDolna_r.Add(paraL1);
                            else
                                paraPoliczkaDolna_r.Add(paraL2);
                        }
                    }
                    // dodaj wyznaczone krawędzie do zewnętrznej krawędzi policzka
                    for (int i = 0; i < paraPoliczkaDolna_r.Count; i++)
                    {
                        // Each line of the first list is offset again by the board height, and the
                        // parallel whose crossing has the smaller X is kept. This puts the second
                        // list one board height away, on the opposite side.
                        paraPoliczkaDolna_r[i].CreateParallelLines(Policzek_Wysokosc * scale2, ref paraL1, ref paraL2);
                        paraL1.IntersectInvinit(cLinia1, ref PtIntersect1, ref PtIntersect2);
                        paraL2.IntersectInvinit(cLinia1, ref PtIntersect2, ref PtIntersect1);
                        //sortuj wybrane krawędzie do rysunku
                        if (PtIntersect1.X <= PtIntersect2.X)
                            paraPoliczkaGorna_r.Add(paraL1);
                        else
                            paraPoliczkaGorna_r.Add(paraL2);

                    }

                    // ostatni stopień na wysokości kondygnacji
                    bool ostStopienNaWysKond = Biegi[0].OstStopienNaWysKond;
                    // When the last step sits at floor level, an extra slanted line is added to
                    // the second list near startPt. It runs from 0.66 of the board height to the
                    // full board height over a horizontal span of one board height, and its
                    // crossings with its neighbours add corners there.
                    if (ostStopienNaWysKond)
                    {
                        PointF pOst1 = new PointF(startPt.X, startPt.Y + 0.66f * Policzek_Wysokosc * scale2);
                        PointF pOst2 = new PointF(startPt.X + Policzek_Wysokosc * scale2, startPt.Y + Policzek_Wysokosc * scale2);
                        lineWallL = new RaldeRio.Cad2d.c2dLine(pOst1, pOst2);
                        paraPoliczkaGorna_r.Add(lineWallL);
                    }
                    // krawędzie obrysu zamykające
                    lineWallL = new RaldeRio.Cad2d.c2dLine(startPt, new PointF(startPt.X + 10, startPt.Y));
                    paraPoliczkaDolna_r.Add(lineWallL);
                    lineWallL = new RaldeRio.Cad2d.c2dLine(startPt, new PointF(startPt.X, startPt.Y + 10));
                    paraPoliczkaGorna_r.Add(lineWallL);
                    lineWallL = new RaldeRio.Cad2d.c2dLine(liMaxPts[0], new PointF(liMaxPts[0].X, liMaxPts[0].Y + 10));
                    paraPoliczkaDolna_r.Insert(0, lineWallL);
                    lineWallL = new RaldeRio.Cad2d.c2dLine(liMaxPts[0], new PointF(liMaxPts[0].X + 10, liMaxPts[0].Y));
                    paraPoliczkaGorna_r.Insert(0, lineWallL);

                    // punkty załamania krawędzi - tylko gdy kąt między odcinkami przekracza próg
                    float minKatZalamania = 2f;
                    float katBiezacy = 0f;
                    float katPoprzedni = 0f;
                    float roznicaKatow = 0f;
                    for (int i = 1; i < paraPoliczkaDolna_r.Count; i++)
                    {
                        // A zero result from IntersectInvinit skips the pair, so no corner is
                        // added for it.
                        if (paraPoliczkaDolna_r[i].IntersectInvinit(paraPoliczkaDolna_r[i - 1], ref PtIntersect1, ref PtIntersect2) != 0)
                        {
                            katBiezacy = 57.295776f * (float)Math.Atan((paraPoliczkaDolna_r[i].EndPt.Y - paraPoliczkaDolna_r[i].StartPt.Y) / (paraPoliczkaDolna_r[i].EndPt.X - paraPoliczkaDolna_r[i].StartPt.X));
                            katPoprzedni = 57.295776f * (float)Math.Atan((paraPoliczkaDolna_r[i - 1].EndPt.Y - paraPoliczkaDolna_r[i - 1].StartPt.Y) / (paraPoliczkaDolna_r[i - 1].EndPt.X - paraPoliczkaDolna_r[i - 1].StartPt.X));
                            roznicaKatow = katBiezacy > katPoprzedni ? katBiezacy - katPoprzedni : katPoprzedni - katBiezacy;
                            if (roznicaKatow > minKatZalamania)
                            {
                                li1.Add(PtIntersect1);
                            }
                        }
                    }
                    // The same corner rule applied to the second list fills li2.
                    for (int i = 1; i < paraPoliczkaGorna_r.Count; i++)
                    {
                        if (paraPoliczkaGorna_r[i].IntersectInvinit(paraPoliczkaGorna_r[i - 1], ref PtIntersect1, ref PtIntersect2) != 0)
                        {
                            katBiezacy = 57.295776f * (float)Math.Atan((paraPoliczkaGorna_r[i].EndPt.Y - paraPoliczkaGorna_r[i].StartPt.Y) / (paraPoliczkaGorna_r[i].EndPt.X - paraPoliczkaGorna_r[i].StartPt.X));
                            katPoprzedni = 57.295776f * (float)Math.Atan((paraPoliczkaGorna_r[i - 1].EndPt.Y - paraPoliczkaGorna_r[i - 1].StartPt.Y) / (paraPoliczkaGorna_r[i - 1].EndPt.X - paraPoliczkaGorna_r[i - 1].StartPt.X));
                            roznicaKatow = katBiezacy > katPoprzedni ? katBiezacy - katPoprzedni : katPoprzedni - katBiezacy;
                            if (roznicaKatow > minKatZalamania)
                            {
                                li2.Add(PtIntersect1);
                            }
                        }
                    }

                    // dopasuj skrajne punkty do obrysu
                    if (li2[li2.Count - 1].Y < startPt.Y)
                    {
                        pTmp = new PointF();
                        pTmp.X = li2[li2.Count - 1].X;
                        pTmp.Y = startPt.Y;
                        li2[li2.Count - 1] = pTmp;
                    }
                    if (li2[0].X > liMaxPts[0].X)
                    {
                        pTmp = new PointF();
                        pTmp.X = liMaxPts[0].X;
                        pTmp.Y = li2[0].Y;
                        li2[0] = pTmp;
                    }
                    // With only two corners, the far corner itself is put first so the edge starts
                    // at the box corner.
                    if (li2.Count == 2)
                    {
                        li2.Insert(0, liMaxPts[0]);
                    }
                    RepairPtsList(li1);
                    RepairPtsList(li2);

                    // Only the full view draws. Fragment calls skip this block and go to the
                    // storage branch below, with the edges computed at scale 1.
                    if (indexFragmPol == -1)
                    {
                        bbox = new RectangleF(startPt.X, startPt.Y, wWyswKontr * scale2, wHyswKontr * scale2);
                        //ustaw układ współrzędnych
                        UstawUkladWspolrz(c, g);

                        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                        {
                            g.TranslateTransform(wWys2dKontrWynik, 0);
                            g.ScaleTransform(-1, 1);
                        }
                        liniaWymiarowa = new cLiniaWymiarowa(g,
                            KierunekBiegu
                            , TypSchodow
                            );
                        liniaWymiarowa.IloscMiejscPoPrzecinku = 2;
                        liniaWymiarowa.s = scale2;
                        liniaWymiarowa.PominPionowe = false;
                        liniaWymiarowa.PominPoziome = false;
                        // linie górne wymiarowe poziome 
                        liniaWymiarowa.IloscMiejscPoPrzecinku = 1;
                        // Each pair of neighbouring points becomes one dimension on the top edge,
                        // boxed by the two points. The last pair ends at startPt.
                        for (int h = 1; h < tmpPts.Count; h++)
                        {
                            bbox = new RectangleF(tmpPts[h].X, tmpPts[h].Y, Math.Abs(tmpPts[h - 1].X - tmpPts[h].X), Math.Abs(tmpPts[h - 1].Y - tmpPts[h].Y));
                            liniaWymiarowa.RysujWgBBox2(tmpPts[h], tmpPts[h - 1], scale2, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                        }

                        // linie dolne wymiarowe poziome
                        for (int h = 1; h < tmpPts2.Count; h++)
                        {
                            bbox = new RectangleF(tmpPts2[h].X, tmpPts2[h].Y, Math.Abs(tmpPts2[h - 1].X - tmpPts2[h].X), Math.Abs(tmpPts2[h - 1].Y - tmpPts2[h].Y));
                            liniaWymiarowa.RysujWgBBox2(tmpPts2[h], tmpPts2[h - 1], scale2, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                        }
                        bbox = new RectangleF(startPt.X, startPt.Y, wWyswKontr * scale2, wHyswKontr * scale2);
                        liniaWymiarowa.IloscMiejscPoPrzecinku = 2;
                        // Overall dimensions, both measured against the whole drawing box: the
                        // bottom one runs from the last lower point to the far corner, and the
                        // left one from the far corner to startPt.
                        liniaWymiarowa.RysujWgBBox2(tmpPts2[tmpPts2.Count - 1], liMaxPts[0], scale2, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                        liniaWymiarowa.RysujWgBBox2(liMaxPts[0], new PointF(startPt.X, startPt.Y), scale2, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);


                        // rysowanie obiektow

                        if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                        {
                            
                            //rysuj górną
                            if (li1.Count > 1)
                            {
                                {
                                g.DrawCurve(pen, li1.ToArray(), CurveTension_KrawGornaPol);
                                
                                }
                            }
                            // rysuj dolną
                            if (li2.Count > 1)
                            {
                                g.DrawCurve(pen, li2.ToArray(), CurveTension_KrawDolnaPol);
                            }

                        }
                        else
                        {
                            // rysuj górną
                            for (int i = 0; i < li1.Count - 1; i++)
                            {
                                g.DrawLine(pen, li1[i], li1[i + 1]);
                            }
                            // rysuj dolną
                            for (int i = 0; i < li2.Count - 1; i++)
                            {
                                g.DrawLine(pen, li2[i], li2[i + 1]);
                            }

                        }
                        // Closing lines join both edges to the far corner and to startPt. They
                        // read the first and last entries, so li1 and li2 must not be empty here.
                        g.DrawLine(pen, liMaxPts[0], li2[0]);
                        g.DrawLine(pen, liMaxPts[0], li1[0]);
                        g.DrawLine(pen, startPt, li1[li1.Count - 1]);
                        g.DrawLine(pen, startPt, li2[li2.Count - 1]);
                    }
                }
            }

            // Fragment calls hand their geometry to the instance lists instead of drawing. Values
            // outside 0 to 3 skip the copy but still run the clean-up and the shift on whatever
            // those lists already hold.
            if (indexFragmPol != -1)
            {
                switch (indexFragmPol)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                        liPolKrawGorna.Clear();
                        foreach (PointF pt in li1)
                        {
                            liPolKrawGorna.Add(pt);
                        }
                        liPolKrawDolna.Clear();
                        foreach (PointF pt in li2)
                        {
                            liPolKrawDolna.Add(pt);
                        }
                        liPolStopnie.Clear();
                        foreach (RectangleF rect in liRectSpocznStop)
                        {
                            liPolStopnie.Add(rect);
                        }
                        liPolPodstopnie.Clear();
                        foreach (RectangleF rect in liRectSpocznPodStop)
                        {
                            liPolPodstopnie.Add(rect);
                        }
                        // liPol_KrawPionowa is cleared here and receives no points, so its shift
                        // loop below does nothing after this branch.
                        liPol_KrawPionowa.Clear();
                        liPol_DimPtsGorne.Clear();
                        foreach (PointF pt in tmpPts)
                        {
                            liPol_DimPtsGorne.Add(pt);
                        }
                        liPol_DimPtsDolne.Clear();
                        foreach (PointF pt in tmpPts2)
                        {
                            liPol_DimPtsDolne.Add(pt);
                        }
                        break;
                }

                // usuń powtórzone punkty krawędzi górnej policzka
                List<int> delIndexes = new List<int>();

                // Repeated neighbours are found first and then removed from the back, so earlier
                // indexes stay valid. Example: A, A, B, B, B marks 1, 3 and 4, removes them as 4,
                // 3, 1, and leaves A, B.
                for (int i = 1; i < liPolKrawGorna.Count; i++)
                {
                    if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
                    {
                        delIndexes.Add(i);
                    }
                }
                for (int i = delIndexes.Count - 1; i >= 0; i--)
                {
                    liPolKrawGorna.RemoveAt(delIndexes[i]);
                }
                // usuń powtórzone punkty krawędzi dolnej policzka
                delIndexes = new List<int>();

                // The same de-duplication applied to the lower edge list.
                for (int i = 1; i < liPolKrawDolna.Count; i++)
                {
                    if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                    {
                        delIndexes.Add(i);
                    }
                }
                for (int i = delIndexes.Count - 1; i >= 0; i--)
                {
                    liPolKrawDolna.RemoveAt(delIndexes[i]);
                }

                PointF pTmpl = PointF.Empty;
                RectangleF rTmp = RectangleF.Empty;

                // Each stored point and rectangle is moved so that startPt becomes the origin,
                // then divided by the scale, which is 1 on this path, giving model units. Example:
                // with startPt (50, 125), the point (80, 140) becomes (30, 15); rectangle sizes
                // are only divided.
                pTmpl = new PointF(startPt.X, startPt.Y);
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    pTmp = new PointF();
                    pTmp.X = (liPolKrawGorna[i].X - pTmpl.X);
                    pTmp.X /= scale2;
                    pTmp.Y = (liPolKrawGorna[i].Y - pTmpl.Y);
                    pTmp.Y /= scale2;
                    liPolKrawGorna[i] = pTmp;
                }
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    pTmp = new PointF();
                    pTmp.X = (liPolKrawDolna[i].X - pTmpl.X);
                    pTmp.X /= scale2;
                    pTmp.Y = (liPolKrawDolna[i].Y - pTmpl.Y);
                    pTmp.Y /= scale2;
                    liPolKrawDolna[i] = pTmp;
                }
                for (int i = 0; i < liPolStopnie.Count; i++)
                {
                    rTmp = new RectangleF();
                    rTmp.X = (liPolStopnie[i].X - pTmpl.X);
                    rTmp.X /= scale2;
                    rTmp.Y = (liPolStopnie[i].Y - pTmpl.Y);
                    rTmp.Y /= scale2;
                    rTmp.Width = (liPolStopnie[i].Width) / scale2;
                    rTmp.Height = (liPolStopnie[i].Height) / scale2;
                    liPolStopnie[i] = rTmp;
                }
                for (int i = 0; i < liPolPodstopnie.Count; i++)
                {
                    rTmp = new RectangleF();
                    rTmp.X = (liPolPodstopnie[i].X - pTmpl.X);
                    rTmp.X /= scale2;
                    rTmp.Y = (liPolPodstopnie[i].Y - pTmpl.Y);
                    rTmp.Y /= scale2;
                    rTmp.Width = (liPolPodstopnie[i].Width) / scale2;
                    rTmp.Height = (liPolPodstopnie[i].Height) / scale2;
                    liPolPodstopnie[i] = rTmp;
                }
                for (int i = 0; i < liPol_KrawPionowa.Count; i++)
                {
                    pTmp = new PointF();
                    pTmp.X = (liPol_KrawPionowa[i].X - pTmpl.X);
                    pTmp.X /= scale2;
                    pTmp.Y = (liPol_KrawPionowa[i].Y - pTmpl.Y);
                    pTmp.Y /= scale2;
                    liPol_KrawPionowa[i] = pTmp;

                }
                for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
                {
                    pTmp = new System.Drawing.PointF();
                    pTmp.X = (liPol_DimPtsGorne[i].X - pTmpl.X);
                    pTmp.X /= scale2;
                    pTmp.Y = (liPol_DimPtsGorne[i].Y - pTmpl.Y);
                    pTmp.Y /= scale2;
                    liPol_DimPtsGorne[i] = pTmp;
                }
                for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
                {
                    pTmp = new PointF();
                    pTmp.X = (liPol_DimPtsDolne[i].X - pTmpl.X);
                    pTmp.X /= scale2;
                    pTmp.Y = (liPol_DimPtsDolne[i].Y - pTmpl.Y);
                    pTmp.Y /= scale2;
                    liPol_DimPtsDolne[i] = pTmp;
                }
            }

            // Puts the direction back for the flipped fragments; for other values the field was
            // never changed.
            if (indexFragmPol == 1 || indexFragmPol == 3)
                m_KierunekBiegu = kierunek_zachowany;
            return retVal;
        }
        #endregion  //Rysowanie Rozwinięcie - Spocznik
    }
}
