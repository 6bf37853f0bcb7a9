/*
 * Produces 2D drawings of a curved stair: an unrolled side-panel view for fragments 0 to 3, a plan
 * view, and the size calculations used to fit both into a drawing rectangle. RysujPodglad2D picks
 * a drawing from the preview or print settings. For the panel it goes through RysujPoliczek to
 * RysujPoliczekWR_BezSpocz, which has RysujRozwPoliczka_BezSpocz rebuild the shared liPol* lists
 * in panel units. GetDrawingSize_PoliczekWR then measures those lists, and they are scaled in
 * place to device coordinates before the outline, dimensions, treads and rail are drawn. Because
 * the lists are instance state overwritten by scaling, the unroll has to run again before every
 * measurement or draw. For fragments 1 and 3, m_KierunekBiegu is flipped while drawing and
 * restored at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace SP_Data
{
    public partial class Schody_O : GarbeLor.Schody2D, ISerializable
    {
        /// <summary>
        /// Draws one panel fragment, fitted and centred in c. It returns
        /// GetDrawingSize_PoliczekWR's pair: [0] is the panel extent in panel units and [1] is the
        /// margin reserved for dimension lines. It leaves the liPol* lists in scaled device
        /// coordinates.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_BezSpocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] wymRozw = new SizeF[2];

            // Leaves a 1 px border on each side; the height below does the same and, outside print
            // mode, also gives up the preview toolbar height.
            int Wdrw = (c.Width - 2);
            int Hdrw;

            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
                Hdrw = (c.Height - 2);
            else
                Hdrw = (c.Height - PreviewFormToolbarHeight - 2);

            // The coordinate setup has to come before the mirror below, because TranslateTransform
            // and ScaleTransform are composed onto whatever transform it leaves on g.
            UstawUkladWspolrz(c, g);

            // Saved so that the swap for fragments 1 and 3 can be undone at the end; without that,
            // every later drawing that reads KierunekBiegu would see the flipped direction.
            GarbeLor.enKierunekBiegu _kierunekBiegu = KierunekBiegu;

            //odwrócenie strony dla dostawnego odpoczynku
            if (indexFragmPol == 1 || indexFragmPol == 3)
            {
                m_KierunekBiegu = (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne ? GarbeLor.enKierunekBiegu.Prawoskretne : GarbeLor.enKierunekBiegu.Lewoskretne);
            }

            // A left-turning flight is drawn mirrored: shift by the drawing width, then flip X, so
            // every later coordinate is written as if the flight were right-turning.
            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                // The transforms are prepended, so a point is first negated in X and then shifted.
                // For example, with Wdrw = 500, x = 10 maps to 490 and x = 0 maps to the right
                // border.
                g.TranslateTransform(Wdrw, 0);
                g.ScaleTransform(-1, 1);
            }

            Pen penStopien = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen penPorecz = new Pen(Podglad.KolorUzytk.Porecze);
            Pen penPoliczek = new Pen(Podglad.KolorUzytk.Policzki);

            // Must run before GetDrawingSize_PoliczekWR, which reads the liPol* lists this call
            // clears and refills in unscaled panel units.
            RysujRozwPoliczka_BezSpocz(c, g, indexFragmPol);
            wymRozw = GetDrawingSize_PoliczekWR();

            #region S K A L A

            RectangleF bBoxRys;
            GarbeLor.cLiniaWymiarowa wym;

            float s;
            float Wpol = wymRozw[0].Width;
            float Hpol = wymRozw[0].Height;
            int W_DimLines = (int)wymRozw[1].Width;
            int H_DimLines = (int)wymRozw[1].Height;
            // This variable holds rail 0's WysBalustrady and the next one holds panel 0's
            // OdstepPionStopKrawGorna; the math below relies on those values, not on the variable
            // names.
            float odstPionStopPrzKrawGorna = Porecze.PoreczeCollection[0].WysBalustrady;
            float odstPionBalustPrzKrawGorna = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float WystepDolny = Policzki.PoliczkiCollection[0].WystepDolny;
            bool p0Pokaz = Porecze.PoreczeCollection[0].Pokaz;
            bool p1Pokaz = Porecze.PoreczeCollection[1].Pokaz;

            // H is the extra height a shown rail needs above the panel. It is non-zero only for
            // fragment 2 with rail 1 shown, or fragment 3 with rail 0 shown. For example,
            // WysBalustrady 90 and OdstepPionStopKrawGorna 5 give H = 85.
            float H = 0;

            //uwzględnienie wystającej górnej balustrady na górze
            if (indexFragmPol == 2)           //górny biegu
            {
                if (p1Pokaz)
                    H = odstPionStopPrzKrawGorna - odstPionBalustPrzKrawGorna;
            }
            if (indexFragmPol == 3)
            {
                if (p0Pokaz)
                    H = odstPionStopPrzKrawGorna - odstPionBalustPrzKrawGorna;
            }

            // Folding H into the height makes the fit below leave room for the rail, so it is not
            // pushed off the top.
            Hpol += H;

            // The space left after the dimension margins is divided by the extent, and the smaller
            // ratio keeps the aspect. For example, (800 - 200) / 300 = 2 and (600 - 200) / 400 =
            // 1, so s = 1.
            float sX = (Wdrw - W_DimLines) / Wpol;
            float sY = (Hdrw - H_DimLines) / Hpol;

            s = (sX < sY ? sX : sY);
            // Zoom is applied before clamping, so a large ZoomFactor still cannot push s beyond
            // MIN_S..MAX_S.
            s = s * (float)ZoomFactor;
            s = (s < MIN_S ? MIN_S : s);
            s = (s > MAX_S ? MAX_S : s);
            
            // A fixed print scale replaces both the fitted value and the clamp.
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
                s = WspSkalowania;

            Podglad.WspSkaliPodgladu = s;
            // ptStart is the top-left of the centred extent. For example, Wdrw 800 with Wpol*s =
            // 300 gives X = 250.
            PointF ptStart = new PointF((Wdrw - Wpol * s) / 2, (Hdrw - Hpol * s) / 2);

            // The panel top moves down by the rail allowance, so the rail fits inside the centred
            // box above it.
            ptStart.Y += H * s;

            Podglad.ptBlockInsertionPoint.X = ptStart.X;
            Podglad.ptBlockInsertionPoint.Y = ptStart.Y;

            g.ResetClip();

            #region Punkt polozenia

            PointF ptPc;
            ptPc = new PointF();

            // inpt[0] is the bottom-right corner of the panel. Since ptStart.Y already includes
            // H*s and Hpol also includes H, subtracting H*s lands it on the bottom of the centred
            // box.
            List<PointF> inpt = new List<PointF>();
            ptPc = new PointF();
            ptPc.X = ptStart.X + Wpol * s;
            ptPc.Y = ptStart.Y + Hpol * s;
            ptPc.Y -= (H * s); //odsuniecie od spodu

            inpt.Insert(0, ptPc);

            #endregion

            float stX = ptStart.X;
            float stY = ptStart.Y;

            RectangleF b;
            b = new RectangleF();

            //dane
            for (int i = 0; i < liPolKrawGorna.Count; i++)  //kraw gorna
            {
                ptPc = new PointF();
                ptPc.X = liPolKrawGorna[i].X * s;
                ptPc.X += stX;
                ptPc.Y = liPolKrawGorna[i].Y * s;
                ptPc.Y += stY;
                liPolKrawGorna[i] = ptPc;
            }
            for (int i = 0; i < liPolKrawDolna.Count; i++)  //kraw dolna
            {
                ptPc = new PointF();
                ptPc.X = liPolKrawDolna[i].X * s;
                ptPc.X += stX;
                ptPc.Y = liPolKrawDolna[i].Y * s;
                ptPc.Y += stY;
                liPolKrawDolna[i] = ptPc;
            }

            // Rectangles get their position offset and their size only scaled.
            for (int i = 0; i < liPolStopnie.Count; i++)  //stopnie
            {
                b = new RectangleF();
                b.X = liPolStopnie[i].X * s;
                b.X += stX;
                b.Y = liPolStopnie[i].Y * s;
                b.Y += stY;
                b.Width = liPolStopnie[i].Width * s;
                b.Height = liPolStopnie[i].Height * s;
                liPolStopnie[i] = b;
            }

            for (int i = 0; i < liPolPodstopnie.Count; i++)  //podstopnie
            {
                b = new RectangleF();
                b.X = liPolPodstopnie[i].X * s;
                b.X += stX;
                b.Y = liPolPodstopnie[i].Y * s;
                b.Y += stY;
                b.Width = liPolPodstopnie[i].Width * s;
                b.Height = liPolPodstopnie[i].Height * s;
                liPolPodstopnie[i] = b;
            }

            for (int i = 0; i < liPol_KrawPionowa.Count; i++)
            {
                ptPc = new PointF();
                ptPc.X = liPol_KrawPionowa[i].X * s;
                ptPc.X += stX;
                ptPc.Y = liPol_KrawPionowa[i].Y * s;
                ptPc.Y += stY;
                liPol_KrawPionowa[i] = ptPc;
            }

            for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
            {
                ptPc = new PointF();
                ptPc.X = liPol_DimPtsGorne[i].X * s;
                ptPc.X += stX;
                ptPc.Y = liPol_DimPtsGorne[i].Y * s;
                ptPc.Y += stY;
                liPol_DimPtsGorne[i] = ptPc;
            }

            for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
            {
                ptPc = new PointF();
                ptPc.X = liPol_DimPtsDolne[i].X * s;
                ptPc.X += stX;
                ptPc.Y = liPol_DimPtsDolne[i].Y * s;
                ptPc.Y += stY;
                liPol_DimPtsDolne[i] = ptPc;
            }

            // When the first two bottom-edge points share a Y, only the one with the smaller X is
            // kept. For example, (300, 400) and (120, 400) leave (120, 400).
            if (liPolKrawDolna.Count > 1)
            {
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                {
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                        liPolKrawDolna.RemoveAt(0);
                    else
                        liPolKrawDolna.RemoveAt(1);
                }
            }

            // isBalLeft comes from panel 0's Pokaz and isBalRight from panel 1's; they decide
            // which fragments get the full outline and dimensions.
            bool isBalLeft = Policzki.PoliczkiCollection[0].Pokaz;
            bool isBalRight = Policzki.PoliczkiCollection[1].Pokaz;

            // pdol sits on the left side at the panel's vertical offset below the top. l sits
            // WystepDolny left of the bottom-right corner.
            PointF pdol = new PointF(ptStart.X, ptStart.Y + odstPionBalustPrzKrawGorna * s);  // xDown, y
            PointF l = new PointF(inpt[0].X - WystepDolny * s, inpt[0].Y);

            //odwrócenie dla drugiego biegu
            if (indexFragmPol == 2 || indexFragmPol == 3)
            {
                // zaznaczenie obrysu w sekwencji góra-lewo-dół-prawo - de fakto z pominięciem wkrawędzi pionowych i połączeniem podłogi z podstopniem
                List<PointF> LiPoints1 = new List<PointF>();
                // The dimension points are copied into new lists, which are then dimensioned pair
                // by pair along the top and bottom edges.
                foreach (PointF upt in liPol_DimPtsGorne)
                {
                    LiPoints1.Add(upt);
                }
                List<PointF> LiPoints2 = new List<PointF>();
                foreach (PointF bpt in liPol_DimPtsDolne)
                {
                    LiPoints2.Add(bpt);
                }
                bBoxRys = new RectangleF(ptStart.X, ptStart.Y, Wpol * s, Hpol * s);

                // Repeats the coordinate setup and mirror from the start of the method before the
                // dimension object is created on g.
                UstawUkladWspolrz(c, g);

                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(Wdrw, 0);
                    g.ScaleTransform(-1, 1);
                }

                wym = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                wym.IloscMiejscPoPrzecinku = 2;
                wym.s = s;
                wym.PominPionowe = false;
                wym.PominPoziome = false;
                wym.IloscMiejscPoPrzecinku = 1;

                // Each consecutive pair is dimensioned within a box placed at point i and sized by
                // the absolute X and Y differences. For example, (300, 50) and (270, 70) give a
                // box at (270, 70) that is 30 wide and 20 high.
                for (int i = 1; i < LiPoints1.Count; i++)
                {
                    bBoxRys = new RectangleF(LiPoints1[i].X, LiPoints1[i].Y, System.Math.Abs(LiPoints1[i - 1].X - LiPoints1[i].X), System.Math.Abs(LiPoints1[i - 1].Y - LiPoints1[i].Y));
                    wym.RysujWgBBox2(LiPoints1[i], LiPoints1[i - 1], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                for (int i = 1; i < LiPoints2.Count; i++)
                {
                    bBoxRys = new RectangleF(LiPoints2[i].X, LiPoints2[i].Y, System.Math.Abs(LiPoints2[i - 1].X - LiPoints2[i].X), System.Math.Abs(LiPoints2[i - 1].Y - LiPoints2[i].Y));
                    wym.RysujWgBBox2(LiPoints2[i], LiPoints2[i - 1], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                wym.IloscMiejscPoPrzecinku = 2;
                // This box leaves out the rail allowance H, so the overall dimensions measure the
                // panel only.
                bBoxRys = new RectangleF(ptStart.X, ptStart.Y, Wpol * s, (Hpol - H) * s);

                // When the panel for this fragment is shown, the floor run, the left height and
                // the offset are dimensioned from the outline corner inpt[0]. Otherwise only the
                // run from l and the offset are dimensioned.
                if ((indexFragmPol == 2 && isBalRight) || (indexFragmPol == 3 && isBalLeft))
                {
                    wym.RysujWgBBox2(LiPoints2[LiPoints2.Count - 1], inpt[0], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);  // podłoga (dół) - punkt zagięcia obrysu
                    wym.RysujWgBBox2(inpt[0], new PointF(ptStart.X, ptStart.Y), s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);  // inpkt-punkt zaginania obryso/podstopień

                    wym.RysujWgBBox2(l, pdol, s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

                    // The rail projection above the panel is dimensioned only when there is an
                    // allowance for it.
                    if (H != 0)
                        wym.RysujWgBBox2(pdol, new PointF(pdol.X, pdol.Y - odstPionStopPrzKrawGorna * s), s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1); // lewa wysuniecie balustrady
                }
                else
                {

                    wym.RysujWgBBox2(pdol, l, s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wym.RysujWgBBox2(l, pdol, s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (H != 0)
                        wym.RysujWgBBox2(pdol, new PointF(pdol.X, pdol.Y - odstPionStopPrzKrawGorna * s), s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1); // lewa wysuniecie balustrady
                }

            }
            else
            {
                //+++++++++++++++++++++++  w y m i a r o w a n i e   L I N I I   W Y M I E N  N A  Z E W N 
                bBoxRys = new RectangleF(ptStart.X, ptStart.Y, Wpol * s, Hpol * s);

                // Same coordinate setup and mirror as the other branch, for fragments 0 and 1.
                UstawUkladWspolrz(c, g);

                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(Wdrw, 0);
                    g.ScaleTransform(-1, 1);
                }
                wym = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                wym.IloscMiejscPoPrzecinku = 2;
                wym.s = s;

                // In this branch each side is dimensioned three ways: by segment, with the last
                // argument 0; by span, with 1; and from the corner, with 2.
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    wym.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                wym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                wym.RysujWgBBox2(liPolKrawDolna[0], inpt[0], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                wym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], inpt[0], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);

                // Top side: edge segments first, then spans from ptStart and between the edge's
                // end points.
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    wym.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);

                wym.RysujWgBBox2(ptStart, liPolKrawGorna[liPolKrawGorna.Count - 1], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                wym.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                wym.RysujWgBBox2(ptStart, liPolKrawGorna[0], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);

                // Left side uses the bottom-edge points and ptStart.
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    wym.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                wym.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                wym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], ptStart, s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                wym.RysujWgBBox2(liPolKrawDolna[0], ptStart, s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

                // Right side uses the top-edge points and the corner inpt[0].
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    wym.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);

                wym.RysujWgBBox2(inpt[0], liPolKrawGorna[0], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                wym.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                wym.RysujWgBBox2(inpt[0], liPolKrawGorna[liPolKrawGorna.Count - 1], s, bBoxRys, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

                // Builds a closed outline: the bottom-right corner, the top edge, ptStart unless
                // it repeats the last top point, then the bottom edge in reverse. The reversed
                // bottom edge's last point is dropped if it matches the corner to 0.1, so no edge
                // has zero length.
                List<PointF> liPtsTemp = new List<PointF>();
                liPtsTemp.Clear();

                liPtsTemp.Add(inpt[0]);
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                    liPtsTemp.Add(liPolKrawGorna[i]);

                if (ptStart != liPolKrawGorna[liPolKrawGorna.Count - 1])
                    liPtsTemp.Add(ptStart);

                liPolKrawDolna.Reverse();

                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    if (i == liPolKrawDolna.Count - 1)
                    {
                        if (!new PointF((float)Math.Round(liPolKrawDolna[i].X, 1), (float)System.Math.Round(liPolKrawDolna[i].Y, 1)).Equals(new PointF((float)System.Math.Round(inpt[0].X, 1), (float)System.Math.Round(inpt[0].Y, 1))))
                            liPtsTemp.Add(liPolKrawDolna[i]);
                    }
                    else
                        liPtsTemp.Add(liPolKrawDolna[i]);
                }

                wym.PominPionowe = true;
                wym.PominPoziome = true;

                // Dimensions every edge of the closed outline, with the last point wrapping to the
                // first.
                for (int i = 0; i < liPtsTemp.Count; i++)
                {
                    if (i == liPtsTemp.Count - 1)
                        wym.RysujDowolnie(liPtsTemp[i], liPtsTemp[0], s, GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    else
                        wym.RysujDowolnie(liPtsTemp[i], liPtsTemp[i + 1], s, GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true, true);
                }

                // Draws the angle at each vertex between its previous and next neighbours,
                // wrapping at both ends.
                for (int i = 0; i < liPtsTemp.Count; i++)
                {
                    if (i == 0)
                        wym.RysujMiareKata(liPtsTemp[liPtsTemp.Count - 1], liPtsTemp[i], liPtsTemp[i + 1], false);
                    else if (i == liPtsTemp.Count - 1)
                        wym.RysujMiareKata(liPtsTemp[i - 1], liPtsTemp[i], liPtsTemp[0], false);
                    else
                        wym.RysujMiareKata(liPtsTemp[i - 1], liPtsTemp[i], liPtsTemp[i + 1], false);
                }

                liPolKrawDolna.Reverse();

            }

            /////OBRYS/////                

            RectangleF rec;
            rec = new RectangleF();
            rec.X = ptStart.X - 1;
            rec.Y = ptStart.Y - 1;
            rec.Width = Wpol * s + 2;
            rec.Height = Hpol * s + 2;

            g.SetClip(rec, CombineMode.Intersect);

            #region O B R Y S   O D W R O C O N Y

            // Fragment 2 follows panel 1's flag; every other fragment follows panel 0's.
            bool isBal = (indexFragmPol == 2 ? isBalRight : isBalLeft);

            if (isBal == true)
            {
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    g.DrawLine(penPoliczek, liPolKrawGorna[i].X, liPolKrawGorna[i].Y, liPolKrawGorna[i + 1].X, liPolKrawGorna[i + 1].Y);
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    g.DrawLine(penPoliczek, liPolKrawDolna[i].X, liPolKrawDolna[i].Y, liPolKrawDolna[i + 1].X, liPolKrawDolna[i + 1].Y);
                // Closes the outline at the right by joining the corner inpt[0] to the first point
                // of each edge.
                g.DrawLine(penPoliczek, inpt[0].X, inpt[0].Y, liPolKrawDolna[0].X, liPolKrawDolna[0].Y);
                g.DrawLine(penPoliczek, inpt[0].X, inpt[0].Y, liPolKrawGorna[0].X, liPolKrawGorna[0].Y);

                // The left top segment is skipped when ptStart already is the top edge's last
                // point, so no zero-length line is drawn.
                if (!ptStart.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                    g.DrawLine(penPoliczek, ptStart.X, ptStart.Y, liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                g.DrawLine(penPoliczek, ptStart.X, ptStart.Y, liPolKrawDolna[liPolKrawDolna.Count - 1].X, liPolKrawDolna[liPolKrawDolna.Count - 1].Y);
            }

            // Treads and risers are drawn whether or not the outline is shown.
            foreach (RectangleF o in liPolStopnie)
            {
                g.DrawRectangle(penStopien, o.X, o.Y, o.Width, o.Height);
            }
            foreach (RectangleF o in liPolPodstopnie)
            {
                g.DrawRectangle(penStopien, o.X, o.Y, o.Width, o.Height);
            }

            #endregion

            /////OBRYS/////

            g.ResetClip();

            #region P O R E C Z E

            // A rail is drawn only on fragments 2 and 3.
            if (indexFragmPol == 2 || indexFragmPol == 3)
            {
                float grubUchw = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                float odstPionStopKrawGornaPor = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                float wysBalustradyPrzKrawGorna = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                float szerOszalSzczyt = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                // The rail top's length is SzerokoscPlus plus WystepPozaKrawGorna, plus a full
                // Szerokosc when OstStopienNaWysKond is set. For example, 30 + 5 = 35, or 60 with
                // Szerokosc 25.
                float szerOszSzczytWys = szerOszalSzczyt + wysBalustradyPrzKrawGorna;

                if (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond == true)
                    szerOszSzczytWys += ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;

                // Fragment 2 follows rail 1's flag and fragment 3 follows rail 0's, matching how H
                // was chosen.
                bool isRalust = (indexFragmPol == 2 ? p1Pokaz : p0Pokaz);

                if (isRalust == true)
                {
                    List<PointF> kGora = new List<PointF>();

                    foreach (PointF p in liPolKrawGorna)
                    {
                        // Each top-edge point moves by -(WysBalustrady - OdstepPionStopKrawGorna)
                        // * s in Y, which uses the same H*s allowance reserved above the panel.
                        kGora.Add(new PointF(p.X, p.Y - odstPionStopPrzKrawGorna * s + odstPionStopKrawGornaPor * s));   // wysunięcie poręczy wstawione biegiem do góry
                    }
                    // Adds a horizontal run from the last rail point, shorter in X by
                    // szerOszSzczytWys * s.
                    kGora.Add(new PointF(kGora[kGora.Count - 1].X - szerOszSzczytWys * s, kGora[kGora.Count - 1].Y));     // szczyt pochwytu

                    List<PointF> kDol = new List<PointF>();
                    // The lower rail line is a parallel copy at the grip thickness; the -1 picks
                    // the side.
                    kDol = GetPointsOfPararellLine(kGora, grubUchw * s, -1);                                                // dół pochwytu

                    for (int i = 0; i < kGora.Count - 1; i++)
                        g.DrawLine(penPorecz, kGora[i], kGora[i + 1]);
                    for (int i = 0; i < kDol.Count - 1; i++)
                        g.DrawLine(penPorecz, kDol[i], kDol[i + 1]);

                    // Joins the upper and lower lines at both ends, so the rail is drawn as a
                    // closed band.
                    g.DrawLine(penPorecz, kGora[0], kDol[0]);
                    g.DrawLine(penPorecz, kGora[kGora.Count - 1], kDol[kDol.Count - 1]);
                    g.DrawLine(penPorecz, kGora[kGora.Count - 1], kGora[kGora.Count - 2]);
                    g.DrawLine(penPorecz, kDol[kDol.Count - 1], kDol[kDol.Count - 2]);
                }
            }

            #endregion

            #endregion

            // Fragments 1 and 3 restore the saved direction and rebuild the transform, so later
            // drawing on g sees the unswapped setup. Fragments 0 and 2 keep the mirror for a
            // left-turning flight.
            if (indexFragmPol == 1 || indexFragmPol == 3)
            {
                m_KierunekBiegu = _kierunekBiegu;

                UstawUkladWspolrz(c, g);

                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(Wdrw, 0);
                    g.ScaleTransform(-1, 1);
                }
            }

            return wymRozw;
        }

        /// <summary>
        /// Rozwinięcie policzka: zapisuje w listach liPol* (w jednostkach policzka, od lewego górnego
        /// rogu) krawędzie, stopnice, podstopnice i punkty wymiarowe, tak jak dla schodów prostych;
        /// szerokość stopnia i występ liczone są po łuku na promieniu policzka.
        /// Fragmenty 0 i 2 - policzek wewnętrzny (1), pozostałe - zewnętrzny (0).
        /// </summary>
        protected SizeF[] RysujRozwPoliczka_BezSpocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            int indexPoliczka = (indexFragmPol == 0 || indexFragmPol == 2) ? 1 : 0;
            GarbeLor.Policzek2D pol = Policzki.PoliczkiCollection[indexPoliczka];
            GarbeLor.Bieg2D bieg = Biegi[0];

            // rectSizes[0] is the panel rectangle in panel units. Every list point is placed
            // relative to its top-left, using wTotal and hTotal.
            SizeF[] rectSizes = GetDrawingSize_RozwPoliczka_BezSpocz(indexPoliczka);
            float wTotal = rectSizes[0].Width, hTotal = rectSizes[0].Height;

            int liczbaStopni = bieg.LiczbaStopni;
            // Panel index 1 runs on the inner radius and index 0 on the outer one, so the same
            // step angle gives a different unrolled width.
            float r = indexPoliczka == 1 ? PromienWewn : PromienZewn;
            // Arc length is the angle in radians times r. For example, 22.5° at r = 100 gives
            // 39.27.
            float szerStopnia = KatStopnia * (float)Math.PI / 180f * r;
            // reszta kąta schodów ponad pełne stopnie to występ stopnia (SzerokoscPlus)
            float katPlus = KatSchodow - (bieg.OstStopienNaWysKond ? liczbaStopni : liczbaStopni - 1) * KatStopnia;
            // For example, KatSchodow 270 with 12 steps at 22° and OstStopienNaWysKond false gives
            // 270 - 11 * 22 = 28°, which is unrolled the same way.
            float szerStopniaPlus = katPlus * (float)Math.PI / 180f * r;
            // The slanted offset is projected with sin(90° - angle), which is cos(angle). For
            // example, 10 at 30° gives 8.66.
            float ktx = pol.Info_OdstUkosnyStopKrawDolna * (float)Math.Sin((90f - pol.Info_KatPoliczka) * (Math.PI / 180));

            // Clearing first keeps repeated calls from piling up points, and it discards the
            // scaled values the drawing method left behind.
            liPolKrawGorna.Clear(); liPolKrawDolna.Clear(); liPolStopnie.Clear(); liPolPodstopnie.Clear();
            liPol_KrawPionowa.Clear(); liPol_DimPtsGorne.Clear(); liPol_DimPtsDolne.Clear();

            // od prawego dolnego rogu: stopień w lewo o szerokość, w górę o wysokość
            for (int i = 0; i < liczbaStopni; i++)
            {
                // Nosing i is found by walking from the bottom-right. For example, wTotal 400,
                // WystepDolny 20, step width 40 and i = 2 give X = 300; hTotal 300, offset 5 and
                // Wysokosc 18 give Y = 300 - 5 - 54 = 241.
                PointF pt = new PointF(wTotal - pol.WystepDolny - i * szerStopnia, hTotal - pol.OdstepPionStopKrawGorna - (i + 1) * bieg.Stopien.Wysokosc);
                liPol_DimPtsGorne.Add(pt);
                // The tread ends at the nosing X, reaches left by the step width plus the extra
                // width, and starts the panel offset below the nosing, with the tread's thickness.
                RectangleF st = new RectangleF(pt.X - szerStopnia - szerStopniaPlus, pt.Y + pol.OdstepPionStopKrawGorna, szerStopnia + szerStopniaPlus, bieg.Stopien.GruboscStopnicy);
                liPolStopnie.Add(st);
                // Each lower dimension point sits under the tread's left end, ktx below its
                // underside.
                liPol_DimPtsDolne.Add(new PointF(st.X, st.Bottom + ktx));
                // Risers are added only when IsPodstopnica is set. Each is set back from the
                // tread's right end by Nosek plus its own thickness and fills the rise below the
                // tread.
                if (bieg.Stopien.IsPodstopnica)
                    liPolPodstopnie.Add(new RectangleF(st.Right - bieg.Stopien.Nosek - bieg.Stopien.GruboscPodstopnicy, st.Bottom,
                        bieg.Stopien.GruboscPodstopnicy, bieg.Stopien.Wysokosc - bieg.Stopien.GruboscStopnicy));
            }
            // The panel origin closes the top dimension chain.
            liPol_DimPtsGorne.Add(new PointF(0, 0));
            int ost = liPol_DimPtsDolne.Count - 1;
            // A last lower point that falls left of the panel after rounding is moved to X = 0 at
            // the previous point's Y. This needs at least two points.
            if (ost > 0 && Math.Round(liPol_DimPtsDolne[ost].X, 1) < 0)
                liPol_DimPtsDolne[ost] = new PointF(0, liPol_DimPtsDolne[ost - 1].Y);

            // krawędź górna - prosta przez pierwszy i ostatni nosek, dolna - równoległa w odległości
            // wysokości policzka; obie docięte do prostokąta policzka
            if (liczbaStopni > 1)
            {
                // The top edge is the line through the first and last nosings, with slope m. The
                // bottom edge's vertical offset dy keeps a perpendicular distance of Wysokosc. For
                // example, m = 0.5 and Wysokosc 30 give dy = 33.54.
                PointF p0 = liPol_DimPtsGorne[0], p1 = liPol_DimPtsGorne[liczbaStopni - 1];
                float m = (p1.Y - p0.Y) / (p1.X - p0.X);
                float dy = pol.Wysokosc * (float)Math.Sqrt(1 + m * m);
                // The top edge is cut at the right side (x = wTotal) and at the top (y = 0). The
                // bottom edge is cut at the bottom, with X capped at wTotal, and at the left, with
                // Y floored at 0.
                liPolKrawGorna.Add(new PointF(wTotal, p0.Y + m * (wTotal - p0.X)));
                liPolKrawGorna.Add(new PointF(p0.X - p0.Y / m, 0));
                liPolKrawDolna.Add(new PointF(Math.Min(p0.X + (hTotal - p0.Y - dy) / m, wTotal), hTotal));
                liPolKrawDolna.Add(new PointF(0, Math.Max(p0.Y + dy - m * p0.X, 0)));
            }
            else
            {
                // With one step there is no slope, so the edges are reduced to the opposite
                // corners.
                liPolKrawGorna.Add(new PointF(wTotal, 0));
                liPolKrawDolna.Add(new PointF(0, hTotal));
            }
            RepairPtsList(liPolKrawGorna);
            RepairPtsList(liPolKrawDolna);

            return rectSizes;
        }

        //------------------------------------------------------------- POCZ
        public override SizeF[] GetDrawingSize_PoliczekPrint(Rectangle c, Graphics g, int indexFragmPoliczka)
        {
            // Anything outside print mode, and any unhandled layout, gets a zero-filled pair.
            SizeF[] sizes = new SizeF[2];

            if (TrybRysowania != GarbeLor.enTrybRysowania.Print) return sizes;

            if (PoliczekAdvView)
            {
                sizes = GetDrawingSize_PoliczekOpt(c, g, indexFragmPoliczka);
            }
            else if (TypSchodow == GarbeLor.enTypSchodow.O_BezSpocznika)
            {
                // The unroll is run first because GetDrawingSize_PoliczekWR measures whatever the
                // liPol* lists hold at the time.
                RysujRozwPoliczka_BezSpocz(c, g, indexFragmPoliczka);
                sizes = GetDrawingSize_PoliczekWR();
            }

            return sizes;
        }

        /// <summary>
        /// Width is the first top point's X minus the last bottom point's X, and height is the
        /// first bottom point's Y minus the last top point's Y. Both are valid only while the lists
        /// are still in panel units, that is, after the unroll and before the in-place scaling.
        /// </summary>
        protected SizeF[] GetDrawingSize_PoliczekWR()
        {
            SizeF[] sizes = new SizeF[2];

            float x, y;

            x = liPolKrawGorna[0].X - liPolKrawDolna[liPolKrawDolna.Count - 1].X;
            y = liPolKrawDolna[0].Y - liPolKrawGorna[liPolKrawGorna.Count - 1].Y;

            // The dimension margin is 22 * baseDimLineOffset in both directions, the same as for
            // the plan.
            int w_DimLine = 22 * baseDimLineOffset;
            int h_DimLine = 22 * baseDimLineOffset;

            sizes[0] = new SizeF(x, y);
            sizes[1] = new SizeF(w_DimLine, h_DimLine);

            return sizes;
        }

        /// <summary>
        /// In the advanced view only fragments 0 and 1 are drawn, through RysujPoliczekWgMinBBox,
        /// and the returned sizes stay zero. Otherwise fragments 0 to 3 are handed over. Any other
        /// index or layout returns zeros without drawing.
        /// </summary>
        protected virtual SizeF[] RysujPoliczek(Rectangle c, Graphics g, int indexFragmPoliczka)
        {
            SizeF[] sizes = new SizeF[2];

            if (TypSchodow == GarbeLor.enTypSchodow.O_BezSpocznika)
            {
                if (PoliczekAdvView == true)
                {
                    if (indexFragmPoliczka < 2)             //Tylko pierwsze 0 (lewy) i 1 (prawy)
                        RysujPoliczekWgMinBBox(c, g, indexFragmPoliczka, true);
                }
                else if (indexFragmPoliczka == 0)
                    return RysujPoliczekWR_BezSpocz(c, g, indexFragmPoliczka);
                else if (indexFragmPoliczka == 1)
                    return RysujPoliczekWR_BezSpocz(c, g, indexFragmPoliczka);
                else if (indexFragmPoliczka == 2)
                    return RysujPoliczekWR_BezSpocz(c, g, indexFragmPoliczka);
                else if (indexFragmPoliczka == 3)
                    return RysujPoliczekWR_BezSpocz(c, g, indexFragmPoliczka);
            }
            else if (TypSchodow == GarbeLor.enTypSchodow.O_ZeSpocznikiem)
            {
            }

            return sizes;
        }

        /// <summary>
        /// Unknown layouts get a zero-filled pair.
        /// </summary>
        public override SizeF[] GetDrawingSize_Rzut()
        {
            SizeF[] sizes = new SizeF[2];

            if (TypSchodow == GarbeLor.enTypSchodow.O_BezSpocznika)
                return GetDrawingSize_Rzut_O_BezSpocznika();
            else if (TypSchodow == GarbeLor.enTypSchodow.O_ZeSpocznikiem)
                return GetDrawingSize_Rzut_O_ZeSpocznikiem();

            return sizes;
        }

        /// <summary>
        /// The plan extent is the BBox size, with the same 22 * baseDimLineOffset margin as the
        /// panel.
        /// </summary>
        public SizeF[] GetDrawingSize_Rzut_O_BezSpocznika()
        {
            SizeF[] sizes = new SizeF[2];
            int dimW = 22 * baseDimLineOffset;
            int dimH = 22 * baseDimLineOffset;

            sizes[0] = new SizeF(BBox.Width, BBox.Height);
            sizes[1] = new SizeF(dimW, dimH);

            return sizes;
        }

        /// <summary>
        /// Returns two empty sizes.
        /// </summary>
        public SizeF[] GetDrawingSize_Rzut_O_ZeSpocznikiem()
        {
            SizeF[] sizes = new SizeF[2];

            return sizes;
        }

        /// <summary>
        /// Rzut schodów kręconych: stopnie, policzki, poręcze, linia i ścieżki biegu, numeracja.
        /// Współrzędne z ObliczStopnie (kąt 0 na -Y, rośnie ku -X) rysowane są w układzie
        /// UstawUkladWspolrz z osią Y do góry, odbitym dla schodów lewoskrętnych; środek BBox
        /// trafia w środek okna przez PanOffest_Y.
        /// </summary>
        public SizeF[] RysujRzut_O_BezSpocznika(Rectangle c, Graphics g)
        {
            // The returned sizes are those of GetDrawingSize_Rzut_O_BezSpocznika, not the scaled
            // ones.
            SizeF[] sizes = GetDrawingSize_Rzut_O_BezSpocznika();
            int w = c.Width - 2;
            int h = (TrybRysowania == GarbeLor.enTrybRysowania.Print) ? c.Height - 2 : c.Height - PreviewFormToolbarHeight - 2;

            // Same fit, zoom, clamp and fixed print scale as the panel view.
            float sX = (w - sizes[1].Width) / sizes[0].Width;
            float sY = (h - sizes[1].Height) / sizes[0].Height;
            float s = (sX < sY ? sX : sY) * ZoomFactor;
            s = (s < MIN_S ? MIN_S : s);
            s = (s > MAX_S ? MAX_S : s);
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
                s = WspSkalowania;
            Podglad.WspSkaliPodgladu = s;

            // The second term is half the toolbar height in preview and zero in print, because h
            // only drops PreviewFormToolbarHeight outside print. For example, a 30 px toolbar adds
            // 15.
            PanOffest_Y = (BBox.Y + BBox.Height / 2) * s + (c.Height - 2 - h) / 2f;
            UstawUkladWspolrz(c, g);
            UstawUkladWspolrz(c, g, KierunekBiegu);

            Pen penStopien = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen penSciezka = new Pen(Podglad.KolorUzytk.LiniaBiegu);
            // The path pen alternates 10 units drawn with 2 left blank, measured in pen widths.
            penSciezka.DashPattern = new float[] { 10, 2 };
            // Centres the stair's sweep on 180°. For example, KatSchodow 270 gives a start of 45
            // and an end of 315.
            float katStart = (360 - KatSchodow) / 2;

            // stopnie: krawędzie promieniowe i łuki biegu
            foreach (GarbeLor.StopienInfo st in FullStopnieInfo)
                g.DrawLine(penStopien, (float)st.Wspolrzedne[0].X * s, (float)st.Wspolrzedne[0].Y * s, (float)st.Wspolrzedne[3].X * s, (float)st.Wspolrzedne[3].Y * s);
            // The radial lines above join corners 0 and 3 of each step; these two arcs close the
            // inner and outer sides over the full sweep.
            RysujLuk(g, penStopien, PromienWewn * s, katStart, katStart + KatSchodow);
            RysujLuk(g, penStopien, PromienZewn * s, katStart, katStart + KatSchodow);

            // Each band is drawn only when its Pokaz flag is set. Index 0 uses the outer arrays
            // and angles, and index 1 the inner ones.
            if (Policzki.PoliczkiCollection[0].Pokaz)
                RysujPasLuku(g, new Pen(Podglad.KolorUzytk.Policzki), arrWspPoliczekZewn, polZewn_katStart, polZewn_katEnd, s);
            if (Policzki.PoliczkiCollection[1].Pokaz)
                RysujPasLuku(g, new Pen(Podglad.KolorUzytk.Policzki), arrWspPoliczekWewn, polWewn_katStart, polWewn_katEnd, s);
            if (Porecze.PoreczeCollection[0].Pokaz)
                RysujPasLuku(g, new Pen(Podglad.KolorUzytk.Porecze), arrWspPoreczZewn, porZewn_katStart, porZewn_katEnd, s);
            if (Porecze.PoreczeCollection[1].Pokaz)
                RysujPasLuku(g, new Pen(Podglad.KolorUzytk.Porecze), arrWspPoreczWewn, porWewn_katStart, porWewn_katEnd, s);

            // ścieżki biegu: na najwęższym stopniu i na stopniu "Info"
            if (PokazSciezkeBiegu)
                RysujLuk(g, penSciezka, (PromienWewn + OdstepOdWewnPoliczka) * s, katStart, katStart + KatSchodow);
            // The second path sits at InfoOdlegloscOdWewnPoliczka from the inner radius and shares
            // the same dashed pen and sweep.
            if (PokazSciezkeBiegu_Info)
                RysujLuk(g, penSciezka, (PromienWewn + InfoOdlegloscOdWewnPoliczka) * s, katStart, katStart + KatSchodow);

            // linia biegu z punktem zaczepienia i grotem na końcu
            if (LiniaBiegu.Pokaz)
            {
                Pen penLB = new Pen(Podglad.KolorUzytk.LiniaBiegu);
                float rLB = (PromienWewn + LiniaBiegu.OdstepOdKrawWewn) * s;
                float katEnd = katStart + KatSchodow;
                RysujLuk(g, penLB, rLB, katStart, katEnd);
                float rP = LiniaBiegu.PunktZaczepienia.Promien * s;
                // The anchor circle sits at the sweep's start, filled first when Wypelnienie is
                // set and always outlined.
                PointF p0 = PunktNaLuku(rLB, katStart);
                if (LiniaBiegu.PunktZaczepienia.Wypelnienie)
                    g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), p0.X - rP, p0.Y - rP, 2 * rP, 2 * rP);
                g.DrawEllipse(penLB, p0.X - rP, p0.Y - rP, 2 * rP, 2 * rP);

                // The arrow length is turned into an angle on the line's radius (arc / r in
                // radians, then degrees). For example, Wysokosc 10, s 1 and rLB 100 give 5.73°.
                float katGrotu = LiniaBiegu.GrotStrzalki.Wysokosc * s / rLB * 180f / (float)Math.PI;
                PointF pK = PunktNaLuku(rLB, katEnd);
                // The arrow tip sits at the sweep's end. Its base corners lie half the arrow width
                // inside and outside the line, katGrotu back along it.
                PointF pL = PunktNaLuku(rLB - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, katEnd - katGrotu);
                PointF pP = PunktNaLuku(rLB + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, katEnd - katGrotu);
                // DwieLinie draws only the two sides; any other type draws a triangle, filled or
                // outlined depending on Wypelnienie.
                if (LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.DwieLinie)
                {
                    g.DrawLine(penLB, pK, pL);
                    g.DrawLine(penLB, pK, pP);
                }
                else if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                    g.FillPolygon(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), new PointF[] { pK, pL, pP });
                else
                    g.DrawPolygon(penLB, new PointF[] { pK, pL, pP });
            }

            // otwór w stropie - okrąg o średnicy Srednica w osi schodów
            if (OS.Pokaz)
                g.DrawEllipse(GarbeLor.cOtworWstropie.penOtwor, -OS.Srednica / 2 * s, -OS.Srednica / 2 * s, OS.Srednica * s, OS.Srednica * s);

            // wymiary (łuk schodów, promienie) i numeracja stopni - w układzie bez odwrócenia osi Y,
            // tekst odbijany z powrotem dla schodów lewoskrętnych
            UstawUkladWspolrzDlaLiniiWym(c, g, KierunekBiegu);
            GarbeLor.cLiniaWymiarowa wym = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
            // Square boxes that bound the outer and inner circles, used to place the arc and
            // radius dimensions.
            RectangleF boxZewn = new RectangleF(-PromienZewn * s, -PromienZewn * s, 2 * PromienZewn * s, 2 * PromienZewn * s);
            wym.RysujLuk(KatSchodow, KatSchodow, s, boxZewn, 0);
            wym.RysujPromien(KatSchodow, 0, PromienZewn, s, boxZewn);
            wym.RysujPromien(KatSchodow, KatSchodow, PromienWewn, s, new RectangleF(-PromienWewn * s, -PromienWewn * s, 2 * PromienWewn * s, 2 * PromienWewn * s));
            if (Opis.NumeracjaStopni.Pokaz)
            {
                Brush brNum = new SolidBrush(Podglad.KolorUzytk.NumeracjaStopni);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // Numbers one fewer step than StopnieInfo holds, and one fewer again when the last
                // step's number is switched off. For example, 13 entries give 12 numbers, or 11. A
                // count below one draws nothing.
                int liczbaNumerow = StopnieInfo.Count - 1;
                if (WylaczNumerOstatniegoStopnia)
                    liczbaNumerow--;
                for (int i = 0; i < liczbaNumerow; i++)
                {
                    // Each number sits mid-step at katStart + (i + 0.5) * KatStopnia. For example,
                    // 45 + 0.5 * 20 = 55° for the first step.
                    PointF pt = PunktNaLuku((PromienWewn + Opis.NumeracjaStopni.OdstepOdKrawLewej) * s, katStart + (i + 0.5f) * KatStopnia);
                    // Save and Restore keep each number's translate and flip from piling up on g.
                    GraphicsState gs = g.Save();
                    // Y is negated because this coordinate setup does not flip Y, while
                    // PunktNaLuku returns points for the Y-up plan.
                    g.TranslateTransform(pt.X, -pt.Y);
                    if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                        g.ScaleTransform(-1, 1);
                    g.DrawString((i + 1).ToString(), Opis.NumeracjaStopni.Czcionka, brNum, 0, 0, sf);
                    g.Restore(gs);
                }
            }

            return sizes;
        }

        /// <summary>Punkt rzutu na promieniu r pod kątem kat (0 na -Y, rośnie ku -X).</summary>
        private static PointF PunktNaLuku(float r, float kat)
        {
            // Angle 0 gives (0, -r) and 90° gives (-r, 0). For example, r = 10 at 90° gives (-10,
            // about 0).
            return new PointF(-r * (float)Math.Sin(kat * Math.PI / 180), -r * (float)Math.Cos(kat * Math.PI / 180));
        }

        /// <summary>Łuk o środku w osi schodów między kątami rzutu katStart i katEnd.</summary>
        private static void RysujLuk(Graphics g, Pen pen, float r, float katStart, float katEnd)
        {
            // Radii of zero or less are skipped. Plan angles are converted to DrawArc's start of
            // 270 - katEnd with a sweep of katEnd - katStart. For example, 45..315 gives a start
            // of -45 and a sweep of 270.
            if (r > 0)
                g.DrawArc(pen, -r, -r, 2 * r, 2 * r, 270 - katEnd, katEnd - katStart);
        }

        /// <summary>
        /// Poręcz lub policzek: dwa łuki przez punkty 0 i 1 (początek) oraz 2 i 3 (koniec)
        /// z ObliczWspPoreczy / ObliczWspPoliczkow i zamknięcia końców.
        /// </summary>
        private static void RysujPasLuku(Graphics g, Pen pen, PointF[] pts, float katStart, float katEnd, float s)
        {
            RysujLuk(g, pen, (float)Math.Sqrt(pts[0].X * pts[0].X + pts[0].Y * pts[0].Y) * s, katStart, katEnd);
            RysujLuk(g, pen, (float)Math.Sqrt(pts[1].X * pts[1].X + pts[1].Y * pts[1].Y) * s, katStart, katEnd);
            g.DrawLine(pen, pts[0].X * s, pts[0].Y * s, pts[1].X * s, pts[1].Y * s);
            g.DrawLine(pen, pts[2].X * s, pts[2].Y * s, pts[3].X * s, pts[3].Y * s);
        }

        /// <summary>
        /// For this layout, only the unroll runs to fill the liPol* point lists; nothing is drawn.
        /// </summary>
        protected override void ObliczPunktyKrawElem(Rectangle c, Graphics g, int indexFragmPol)
        {
            if (TypSchodow == GarbeLor.enTypSchodow.O_BezSpocznika)
                RysujRozwPoliczka_BezSpocz(c, g, indexFragmPol);
        }

        //------------------------------------------------------------- KON

        public override SizeF[] RysujPodglad2D(Rectangle c, Graphics g)
        {
            // Preview chooses by TypPodgladu and print by the selected print's TypWydruku. The
            // panel index is SelIndexPoliczka in preview and SelIndexFragmPoliczka_Print in print.
            // Unhandled cases return a zero-filled pair.
            SizeF[] sizes = new SizeF[2];

            if (TrybRysowania == GarbeLor.enTrybRysowania.Preview)
            {
                switch (TypPodgladu)
                {
                    case GarbeLor.enTypPodgladu.Rzut:
                        switch (TypSchodow)
                        {
                            case GarbeLor.enTypSchodow.O_ZeSpocznikiem:
                                break;
                            case GarbeLor.enTypSchodow.O_BezSpocznika:
                                return RysujRzut_O_BezSpocznika(c, g);
                        }
                        break;
                    case GarbeLor.enTypPodgladu.Stopnie:
                        return RysujStopien(c, g);
                    case GarbeLor.enTypPodgladu.Podstopnie:
                        return RysujPodstopien(c, g);
                    case GarbeLor.enTypPodgladu.Policzki:
                        return RysujPoliczek(c, g, SelIndexPoliczka);
                }
            }
            else if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
            {
                switch (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TypWydruku)
                {
                    case GarbeLor.enTypWydruku.Zestawienia:
                        break;
                    case GarbeLor.enTypWydruku.Rzut:
                        switch (TypSchodow)
                        {
                            case GarbeLor.enTypSchodow.O_ZeSpocznikiem:
                                break;
                            case GarbeLor.enTypSchodow.O_BezSpocznika:
                                return RysujRzut_O_BezSpocznika(c, g);
                        }
                        break;
                    case GarbeLor.enTypWydruku.Stopnie:
                        return RysujStopien(c, g);
                    case GarbeLor.enTypWydruku.Podstopnie:
                        return RysujPodstopien(c, g);
                    case GarbeLor.enTypWydruku.Policzki:
                        return RysujPoliczek(c, g, SelIndexFragmPoliczka_Print);
                }
            }
            return sizes;
        }

        /// <summary>
        /// Only this layout delegates to DopasujDoOtworuWstropie_BezSpocz; every other layout
        /// returns false.
        /// </summary>
        public override bool DopasujDoOtworuWstropie()
        {
            if (TypSchodow == GarbeLor.enTypSchodow.O_BezSpocznika)
                return DopasujDoOtworuWstropie_BezSpocz();
            else if (TypSchodow == GarbeLor.enTypSchodow.O_ZeSpocznikiem)
                return false;

            return false;
        }
    }

}
