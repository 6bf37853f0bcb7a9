/*
 * Builds the unrolled stringer for a stair made of straight steps, a lower winder (Zabiegi[2]),
 * more straight steps, an upper winder (Zabiegi[3]) and a last straight flight. It places every
 * tread and riser as a rectangle, working from the bottom-right corner leftward while a shared
 * vertical cursor py climbs one riser per step. The five step loops must run in this order,
 * because each one continues from the py and X positions left by the one before. From the chain of
 * tread corners it offsets lines to get the stringer's two edge polylines, and closes them against
 * the drawing frame. With indexFragmPol == -1 it draws the edges, dimension lines and two dashed
 * split lines at the fitted scale; otherwise it works at scale 1 and stores one fragment, relative
 * to a start point, in the liPol lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GarbeLor;
using RaldeRio.Cad2d;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// The return value is always the wym array from GetDrawingSize_RozwZewnPoliczka_ZabZab.
        /// indexFragmPol picks the mode: -1 draws into g; 3, 4 and 5 store one fragment cut at the
        /// split lines; 7 stores the whole outline plus the split and dimension points. The mirror
        /// transform and the clip are applied to g in both modes.
        /// </summary>
        protected SizeF[] RysujRozwZewnPoliczka_ZabZab(Rectangle c, Graphics g, int indexFragmPol)
        {
            // metoda służąca rysowaniu rozwinięcia zewnętrznego schodów proste-zabieg-zabieg-proste

            SizeF[] wym = new SizeF[2];

            // The usable canvas is the rectangle less 2 px; outside print mode the height also
            // loses the toolbar height, so the fit below never reaches under the toolbar.
            int kw = c.Width - 2;
            int kh = c.Height - 2;
            if (TrybRysowania == enTrybRysowania.Print)
            {
                kh = c.Height - 2;
            }
            else
            {
                kh = c.Height - PreviewFormToolbarHeight - 2;   //ukształtowanie nowej "kanwy" - bez górnych fragmentów WYTYCZNE i STANDARD
            }

            UstawUkladWspolrz(c, g);
            enKierunekBiegu kb = KierunekBiegu;
            // The run direction is inverted for the rest of this method, so the code below sees
            // the opposite of the user's setting. The saved value kb is written back before each
            // return.
            m_KierunekBiegu = (KierunekBiegu == enKierunekBiegu.Lewoskretne ? enKierunekBiegu.Prawoskretne : enKierunekBiegu.Lewoskretne);
            // The test reads the already inverted direction. Translating by kw and then scaling X
            // by -1 maps x to kw - x, so with kw = 800 a point drawn at x = 100 appears at 700.
            // Every coordinate below is computed unmirrored.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)                  //odwzorowanie lustrzane
            {
                g.TranslateTransform(kw, 0);
                g.ScaleTransform(-1, 1);
            }

            int iND = 0, iND1 = 2, iND2 = 3, INST = 0;
            // Only three counts drive the straight loops: INST steps before the lower winder, LSZ1
            // steps between the winders (taken from the lower winder's steps-after count) and LSZ3
            // steps after the upper winder.
            INST = ((Zabieg2D)Zabiegi[iND1]).LiczbaStopniPrzed;     // biegnąc od dołu
            int LSZ = ((Zabieg2D)Zabiegi[iND1]).LiczbaStopniZabiegowych;
            int LSZ1 = ((Zabieg2D)Zabiegi[iND1]).LiczbaStopniZa;      // bieg wyjściowy dla zabiegu dolnego
            int LSZ2 = ((Zabieg2D)Zabiegi[iND2]).LiczbaStopniZabiegowych;
            int LSZ3 = ((Zabieg2D)Zabiegi[iND2]).LiczbaStopniZa;      // bieg wyjściowy dla zabiegu górnego

            // Every flight uses the step sizes of Biegi[0] and the first stringer (iND = 0). All
            // these values are in model units and are multiplied by xRealFactor wherever a point
            // is placed.
            double BH = ((Bieg2D)Biegi[0]).Wysokosc;                //wysokość biegu
            float s_CalcTread = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;     //wyliczona wysokość stopnia
            float n_CalcTread = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;     //wyliczona szerokość stopinia
            float n_CalcTreadPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;    //szerokość + odsadzka
            float SSN = Policzki.PoliczkiCollection[iND].WystepDolny;
            double SSNP = Policzki.PoliczkiCollection[iND].Info_Podstawa;
            float delta_y = Policzki.PoliczkiCollection[iND].OdstepPionStopKrawGorna;
            float hp = Policzki.PoliczkiCollection[iND].WysokoscPion;
            float hp1 = Policzki.PoliczkiCollection[iND].Wysokosc;
            float hp2 = Policzki.PoliczkiCollection[iND].MinWysStykuStropowego;
            float hp3 = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float BFSN = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float BFGP = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            float SSJ = Policzki.PoliczkiCollection[iND].Grubosc;
            float delta_x = Policzki.PoliczkiCollection[iND].Info_OdstUkosnyStopKrawDolna;
            float a_angle = (float)Policzki.PoliczkiCollection[iND].Info_KatPoliczka;
            double d_angle = Math.Sin((90 - a_angle) / 180 * Math.PI);
            float wc = ((Zabieg2D)Zabiegi[iND1]).InfoOdstepDoPunktuZbiegu; //odległość środka zabiegu od punktu oparcia
            float wc1 = ((Zabieg2D)Zabiegi[iND2]).InfoOdstepDoPunktuZbiegu; //odległość środka zabiegu od punktu oparcia
            float BB = ((Bieg2D)Biegi[0]).Szerokosc;                //szerokość biegu
            PointF FP = new PointF(), FP1 = new PointF();
            c2dLine L_ = new c2dLine(), L_1 = new c2dLine(), L_2 = new c2dLine();
            Pen p = new Pen(Podglad.KolorUzytk.Stopnie);            //ustalenie pióra
            RectangleF rPod = new RectangleF();
            cLiniaWymiarowa lWym;
            RectangleF r = new RectangleF();
            r = RectangleF.Empty;
            bool IsPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
            float py = 0F;
            RectangleF r1 = new RectangleF();

            // This is delta_y * cos(a_angle) with the angle in degrees, and it is used as the
            // offset of the upper edge from the nosing line. For example, delta_y = 30 and a_angle
            // = 35 give about 30 * 0.819 = 24.6 model units.
            float dx = (float)(delta_y * Math.Cos((90 - (90 - a_angle)) / 180 * Math.PI));  //korekta x dla policzka
            float dy = (float)(delta_x);

            List<RectangleF> liFullStopnie = new List<RectangleF>();
            List<RectangleF> liFullPodstopnie = new List<RectangleF>();

            // wym[0] is the drawing's size at scale 1 and wym[1] is a pixel margin taken off the
            // canvas before fitting. The array is returned unchanged.
            wym = GetDrawingSize_RozwZewnPoliczka_ZabZab(iND1, iND2);

            // ustalenie RealFactor
            float xRealFactor;
            float widthScaled = wym[0].Width;
            float heightScaled = wym[0].Height;                //wymiary całego rysunku schodów (dla skali=1)
            int swidth = (int)wym[1].Width;
            int sheight = (int)wym[1].Height;
            // Each axis gets its own fit factor and the smaller one wins, so the whole drawing
            // fits. For example, kw = 800, swidth = 100, widthScaled = 3500 give 0.2, and kh =
            // 400, sheight = 50, heightScaled = 2000 give 0.175, so 0.175 is taken before the zoom
            // is applied.
            float sFactorX = (kw - swidth) / widthScaled;
            float sFactorY = (kh - sheight) / heightScaled;
            xRealFactor = (sFactorX < sFactorY ? sFactorX : sFactorY);
            xRealFactor = (float)(xRealFactor * ZoomFactor);
            // After zooming, the factor is clamped into MIN_S..MAX_S. A print using a fixed scale
            // mode then ignores both the fit and the clamp and takes WspSkalowania as it is.
            if (xRealFactor < GarbeLor.Schody2D.MIN_S) xRealFactor = MIN_S;
            if (xRealFactor > GarbeLor.Schody2D.MAX_S) xRealFactor = MAX_S;
            if ((TrybRysowania == enTrybRysowania.Print) && (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala))
                xRealFactor = WspSkalowania;

            // zmienna przechowująca współczynnik skali podglądu
            Podglad.WspSkaliPodgladu = xRealFactor;
            // The preview scale is stored before this line, so Podglad.WspSkaliPodgladu keeps the
            // fitted value. Fragment modes then compute every coordinate at factor 1, which keeps
            // the liPol results in model units.
            if (indexFragmPol != -1) xRealFactor = 1;

            // PC is the top-left corner of the drawing, centred in the canvas. With the numbers
            // above, (800 - 3500 * 0.175) / 2 = 93.75 and (400 - 2000 * 0.175) / 2 = 25.
            PointF PC = new PointF((kw - (widthScaled * xRealFactor)) / 2, (kh - (heightScaled * xRealFactor)) / 2);
            Podglad.ptBlockInsertionPoint.X = PC.X; Podglad.ptBlockInsertionPoint.Y = PC.Y;

            // With a positive factor the test reduces to widthScaled <= SSJ + 5, a drawing no
            // wider than the stringer thickness plus 5 units. This early exit has to restore the
            // direction itself.
            if (widthScaled * xRealFactor <= SSJ * xRealFactor + 5 * xRealFactor) { m_KierunekBiegu = kb; return wym; }

            // The clip is the drawing box widened by 1 px on each side, so lines lying exactly on
            // the frame are not cut off.
            r1 = new RectangleF(PC.X - 1, PC.Y - 1, widthScaled * xRealFactor + 2, heightScaled * xRealFactor + 2);
            g.SetClip(r1);


            PointF FPX = new PointF();
            List<PointF> li_FPX = new List<PointF>();
            // FPX is the bottom-right corner of the drawing and the start of the whole step chain.
            // py is the running Y cursor: each step below subtracts one riser height s_CalcTread *
            // xRealFactor from it.
            FPX = new PointF(PC.X + widthScaled * xRealFactor, PC.Y + heightScaled * xRealFactor);
            li_FPX.Insert(0, FPX);
            py = FPX.Y;
            PointF P_13 = new PointF(), P_14 = new PointF();
            List<PointF> li_P_13 = new List<PointF>();
            List<PointF> li_P_14 = new List<PointF>();
            List<PointF> li_P_15 = new List<PointF>();
            List<PointF> li_P_16 = new List<PointF>();
            // First straight flight. li_P_13 and li_P_15 collect the same corner point of every
            // tread, and li_P_14 and li_P_16 collect the opposite corner. The 13/14 lists feed the
            // edge geometry and the 15/16 lists feed the dimension chains.
            for (int i = 0; i < INST; i++)                   //rysowanie stopni i stopnic
            {
                // The tread corner sits SSN from the right frame and moves one going n_CalcTread
                // left per step. For example, FPX.X = 706.25, SSN = 50, n = 250 and f = 0.2 give
                // 696.25 for i = 0 and 646.25 for i = 1.
                P_13.X = FPX.X - SSN * xRealFactor - (i * n_CalcTread * xRealFactor);
                P_13.Y = py - s_CalcTread * xRealFactor;
                py = P_13.Y;
                li_P_13.Add(P_13);
                li_P_15.Add(P_13);

                // The far corner is n_CalcTread + n_CalcTreadPlus to the left and hp3 lower. With
                // n = 250 and nPlus = 30 at f = 0.2 each tread is 56 px wide, so neighbouring
                // treads overlap by nPlus * f = 6 px.
                P_14.X = P_13.X - n_CalcTread * xRealFactor - n_CalcTreadPlus * xRealFactor;
                P_14.Y = P_13.Y + hp3 * xRealFactor;
                li_P_14.Add(P_14);
                li_P_16.Add(P_14);

                r.X = P_14.X;
                r.Y = P_13.Y;
                r.Width = P_13.X - P_14.X;
                r.Height = P_14.Y - P_13.Y;
                liFullStopnie.Add(r);

                if (IsPodstopnica)
                {
                    // The riser rectangle sits BFSN + BFGP left of the tread corner, is BFGP wide,
                    // and fills the riser height less the tread's hp3. For example, s = 180 and
                    // hp3 = 40 at f = 0.2 give a riser 28 px high under an 8 px tread.
                    rPod.X = P_13.X - BFSN * xRealFactor - BFGP * xRealFactor;
                    rPod.Y = P_14.Y;
                    rPod.Width = BFGP * xRealFactor;
                    rPod.Height = s_CalcTread * xRealFactor - hp3 * xRealFactor;
                    liFullPodstopnie.Add(rPod);
                }

            }


            List<PointF> liSC1 = new List<PointF>();            // stopnie skrętne środkowe
            List<PointF> liSC2 = new List<PointF>();            // stopnie skrętne środkowe
            PointF PST = new PointF();                          // dolny
            // PST is where the lower winder begins: past the SSN offset, INST goings and wc. PST1
            // lies two run widths (2 * BB) further left and is the second reference for winder
            // points that lie on the far wall.
            PST.X = FPX.X - SSN * xRealFactor - INST * n_CalcTread * xRealFactor - wc * xRealFactor;
            PST.Y = FPX.Y;
            PointF PST1 = new PointF();
            PST1.X = PST.X - 2 * BB * xRealFactor;
            PST1.Y = FPX.Y;

            GarbeLor.Punkt PS = new GarbeLor.Punkt();
            float left_y = 0F;
            List<StopienInfo> li = new List<StopienInfo>();
            // The coordinates come from the lower winder's StopnieZabInfo, with the winder origin
            // at 0,0. The list can hold more than one entry per step number.
            li = ((Zabieg2D)Zabiegi[iND1]).ObliczWspStopniFull_ZabiegDolny(((Zabieg2D)Zabiegi[iND1]).StopnieZabInfo, 0, 0, n_CalcTreadPlus, TypSchodow);

            int iTemp = -1;
            int iCount = -1;

            foreach (StopienInfo s1 in li)
            {
                iCount++;
                // Only a change of NumStopnia starts a new step, so repeated entries for the same
                // step are skipped. The check compares only against the previous entry, so a step
                // number that comes back later in the list would be drawn again.
                if (iTemp != s1.NumStopnia)
                {
                    s1.ObliczDlugWciec_ZabiegDolny(0, 0);
                    // The outline of a winder step has either 4 or 6 points. The point used as the
                    // step's reference corner is index 3 for 4 points and index 5 for 6 points.
                    if (s1.Wspolrzedne.Count == 4)
                    {
                        PS = s1.Wspolrzedne[3];
                    }
                    else
                    {
                        PS = s1.Wspolrzedne[5];
                    }

                    PointF P1 = new PointF();       // górny
                    // A point whose Y, rounded to one decimal, equals BB lies on the line Y = BB
                    // and is measured by its X from PST1. Any other point is measured by its Y
                    // from PST. For example, with BB = 900, PS.Y = 899.96 rounds to 900.0 and
                    // takes the PST1 branch.
                    if (Math.Round(PS.Y, 1) != BB)
                        P1.X = PST.X - (float)PS.Y * xRealFactor;
                    else
                        P1.X = PST1.X - (float)PS.X * xRealFactor;
                    // Each winder step still rises exactly one s_CalcTread, so the winder
                    // continues the same py staircase as the straight flights.
                    P1.Y = py - s_CalcTread * xRealFactor;
                    py = P1.Y;
                    // The drawn tread length is the step's DlugWcieciaZewn. A 6-point step adds
                    // DlugWcieciaZewn2 for its second segment.
                    left_y = s1.DlugWcieciaZewn;
                    left_y = (s1.Wspolrzedne.Count == 6 ? left_y + s1.DlugWcieciaZewn2 : left_y);

                    li_P_13.Add(P1);
                    li_P_15.Add(P1);
                    // Winder treads extend leftward from the reference point by their length and
                    // are hp3 high, matching the straight treads.
                    r.X = P1.X - (left_y * xRealFactor);
                    r.Y = P1.Y;
                    r.Width = left_y * xRealFactor;
                    r.Height = hp3 * xRealFactor;
                    liFullStopnie.Add(r);

                    // The lower-left tread corner becomes the bottom dimension point for this
                    // step, just as P_14 does in the straight loops.
                    P1 = new PointF();          //dolny - do stopni współbieżnych
                    P1.X = r.X;
                    P1.Y = r.Y + hp3 * xRealFactor;
                    li_P_16.Add(P1);
                    li_P_14.Add(P1);
                    // Only the first riser with the same step number is used, and it is skipped
                    // when risers are off. Its points 2 and 3 are projected with the same BB rule
                    // as the tread.
                    foreach (StopienInfo s2 in ((Zabieg2D)Zabiegi[iND1]).PodstopnieInfo)
                        if (s2.NumStopnia == s1.NumStopnia)
                        {
                            List<GarbeLor.Punkt> liP = s2.Wspolrzedne;
                            if (!IsPodstopnica) break;
                            GarbeLor.Punkt p2 = liP[2];
                            GarbeLor.Punkt p3 = liP[3];
                            PointF P2 = new PointF();
                            PointF P3 = new PointF();
                            if (Math.Round(p2.Y, 1) != BB)
                            {
                                P2.X = PST.X - (float)p2.Y * xRealFactor;
                                P3.X = PST.X - (float)p3.Y * xRealFactor;
                            }
                            else
                            {
                                P2.X = PST1.X - (float)p2.X * xRealFactor;
                                P3.X = PST1.X - (float)p3.X * xRealFactor;
                            }

                            r.X = P2.X;
                            // r.Y still holds the tread top P1.Y, so adding hp3 puts the riser
                            // directly under the tread. The width is the absolute distance between
                            // the two projected riser points.
                            r.Y += hp3 * xRealFactor;
                            r.Width = (float)(Math.Abs(P3.X - P2.X));
                            r.Height = s_CalcTread * xRealFactor - hp3 * xRealFactor;
                            liFullPodstopnie.Add(r);

                            break;
                        }

                    iTemp = s1.NumStopnia;
                }
            }


            // Middle straight flight. It starts wc to the left of PST1, mirroring the wc gap the
            // lower winder left at its start, and continues the same py.
            for (int i = 0; i < LSZ1; i++)                   //rysowanie stopni i stopnic
            {
                P_13.X = PST1.X - wc * xRealFactor - i * n_CalcTread * xRealFactor;
                P_13.Y = py - s_CalcTread * xRealFactor;
                py = P_13.Y;
                li_P_13.Add(P_13);
                li_P_15.Add(P_13);

                P_14.X = P_13.X - n_CalcTread * xRealFactor - n_CalcTreadPlus * xRealFactor;
                P_14.Y = P_13.Y + hp3 * xRealFactor;
                li_P_14.Add(P_14);
                li_P_16.Add(P_14);

                r.X = P_14.X;
                r.Y = P_13.Y;
                r.Width = P_13.X - P_14.X;
                r.Height = P_14.Y - P_13.Y;
                liFullStopnie.Add(r);

                if (IsPodstopnica)
                {
                    rPod.X = P_13.X - BFSN * xRealFactor - BFGP * xRealFactor;
                    rPod.Y = P_14.Y;
                    rPod.Width = BFGP * xRealFactor;
                    rPod.Height = s_CalcTread * xRealFactor - hp3 * xRealFactor;
                    liFullPodstopnie.Add(rPod);
                }
            }


            List<PointF> liSC3 = new List<PointF>();            // stopnie skrętne środkowe
            List<PointF> liSC4 = new List<PointF>();            // stopnie skrętne środkowe

            PointF PST2 = new PointF();                          // górny
            // The upper winder begins after the middle flight's LSZ1 goings and the two winder
            // gaps wc and wc1. PST3 again lies 2 * BB further left.
            PST2.X = PST1.X - wc * xRealFactor - LSZ1 * n_CalcTread * xRealFactor - wc1 * xRealFactor;
            PST2.Y = FPX.Y;
            PointF PST3 = new PointF();                          // dolny
            PST3.X = PST2.X - 2 * BB * xRealFactor;
            PST3.Y = FPX.Y;

            PS = new GarbeLor.Punkt();
            left_y = 0F;
            li = new List<StopienInfo>();
            // The upper winder uses its own coordinate routine and length calculation,
            // ObliczWspStopniFull_ZabiegGorny and ObliczDlugWciec_ZabiegGorny, with the same
            // duplicate-step filter.
            li = ((Zabieg2D)Zabiegi[iND2]).ObliczWspStopniFull_ZabiegGorny(((Zabieg2D)Zabiegi[iND2]).StopnieZabInfo, 0, 0, n_CalcTreadPlus, TypSchodow);

            iTemp = -1;
            iCount = -1;
            foreach (StopienInfo s1 in li)
            {
                iCount++;
                if (iTemp != s1.NumStopnia)
                {
                    s1.ObliczDlugWciec_ZabiegGorny(0, 0);
                    if (s1.Wspolrzedne.Count == 4)
                    {
                        PS = s1.Wspolrzedne[3];
                    }
                    else
                    {
                        PS = s1.Wspolrzedne[5];
                    }

                    PointF P1 = new PointF();       // górny
                    // Here the projection is mirrored relative to the lower winder: a point off
                    // the Y = BB line is placed PS.Y to the right of PST3, and a point on it is
                    // placed PS.X to the left of PST2.
                    if (Math.Round(PS.Y, 1) != BB)
                        P1.X = PST3.X + (float)PS.Y * xRealFactor;
                    else
                        P1.X = PST2.X - (float)PS.X * xRealFactor;
                    P1.Y = py - s_CalcTread * xRealFactor;
                    py = P1.Y;
                    left_y = s1.DlugWcieciaZewn;
                    left_y = (s1.Wspolrzedne.Count == 6 ? left_y + s1.DlugWcieciaZewn2 : left_y);
                    li_P_15.Add(P1);
                    li_P_13.Add(P1);
                    r.X = P1.X - (left_y * xRealFactor);
                    r.Y = P1.Y;
                    r.Width = left_y * xRealFactor;
                    r.Height = hp3 * xRealFactor;
                    liFullStopnie.Add(r);


                    P1 = new PointF();          //dolny - do stopni współbieżnych
                    P1.X = r.X;
                    P1.Y = r.Y + hp3 * xRealFactor;
                    li_P_16.Add(P1);
                    li_P_14.Add(P1);
                    foreach (StopienInfo s2 in ((Zabieg2D)Zabiegi[iND2]).PodstopnieInfo)
                        if (s2.NumStopnia == s1.NumStopnia)
                        {
                            List<GarbeLor.Punkt> liP = s2.Wspolrzedne;
                            if (!IsPodstopnica) break;
                            GarbeLor.Punkt p2 = liP[2];
                            GarbeLor.Punkt p3 = liP[3];
                            PointF P2 = new PointF();
                            PointF P3 = new PointF();
                            if (Math.Round(p2.Y, 1) != BB)
                            {
                                // Risers follow the same mirrored projection as the upper winder's
                                // treads, so a tread and its riser line up.
                                P2.X = PST3.X + (float)p2.Y * xRealFactor;
                                P3.X = PST3.X + (float)p3.Y * xRealFactor;
                            }
                            else
                            {
                                P2.X = PST2.X - (float)p2.X * xRealFactor;
                                P3.X = PST2.X - (float)p3.X * xRealFactor;
                            }

                            r.X = P2.X;
                            r.Y += hp3 * xRealFactor;
                            r.Width = (float)(Math.Abs(P3.X - P2.X));
                            r.Height = s_CalcTread * xRealFactor - hp3 * xRealFactor;
                            liFullPodstopnie.Add(r);

                            break;
                        }

                    iTemp = s1.NumStopnia;
                }
            }


            // Top straight flight. It starts wc1 left of PST3 and runs LSZ3 steps, ending the py
            // staircase.
            for (int i = 0; i < LSZ3; i++)                   //rysowanie stopni i stopnic
            {
                P_13.X = PST3.X - wc1 * xRealFactor - i * n_CalcTread * xRealFactor;
                P_13.Y = py - s_CalcTread * xRealFactor;
                py = P_13.Y;
                li_P_13.Add(P_13);
                li_P_15.Add(P_13);

                P_14.X = P_13.X - n_CalcTread * xRealFactor - n_CalcTreadPlus * xRealFactor;
                P_14.Y = P_13.Y + hp3 * xRealFactor;
                li_P_14.Add(P_14);
                li_P_16.Add(P_14);

                r.X = P_14.X;
                r.Y = P_13.Y;
                r.Width = P_13.X - P_14.X;
                r.Height = P_14.Y - P_13.Y;
                liFullStopnie.Add(r);

                if (IsPodstopnica)
                {
                    rPod.X = P_13.X - BFSN * xRealFactor - BFGP * xRealFactor;
                    rPod.Y = P_14.Y;
                    rPod.Width = BFGP * xRealFactor;
                    rPod.Height = s_CalcTread * xRealFactor - hp3 * xRealFactor;
                    liFullPodstopnie.Add(rPod);
                }
            }


            // The top dimension chain is every tread corner from bottom to top, closed by PC, the
            // top-left frame corner.
            List<PointF> li_Pt1 = new List<PointF>();

            foreach (PointF pt in li_P_15)
                li_Pt1.Add(pt);

            li_Pt1.Add(PC);

            List<PointF> li_Pt2 = new List<PointF>();

            foreach (PointF pt in li_P_16)
                li_Pt2.Add(pt);

            PointF P111 = new PointF();
            // If the last bottom point lies left of the frame, it is replaced by a point on the
            // frame's left side at the previous point's height. Rounding to one decimal keeps
            // float noise from triggering this.
            if (Math.Round(li_Pt2[li_Pt2.Count - 1].X, 1) < Math.Round(PC.X, 1))
            {
                P111 = new PointF(PC.X, li_Pt2[li_Pt2.Count - 2].Y);
                li_Pt2.RemoveAt(li_Pt2.Count - 1);
                li_Pt2.Add(P111);
            }

            // The frame's corners are kept in minPt and maxPt for use outside this method.
            minPt = PC;
            maxPt = li_FPX[0];

            List<PointF> li_Pt3 = new List<PointF>();
            List<PointF> li_Pt4 = new List<PointF>();

            int i1 = 1;
            // A joint between two consecutive edge lines becomes a polyline vertex only when their
            // directions differ by more than 2 degrees. This drops near-collinear corners.
            const float factorPos = 2F;
            float rad_a = 0F, rad_r = 0F;
            float factorAngle = 0F;

            if (i1 == 1)
            {
                float f_a = dx;
                List<c2dLine> li_L1 = new List<c2dLine>();          //wszystkie odcinki uzyskane z przesunięcia
                List<c2dLine> li_L2 = new List<c2dLine>();
                L_1 = new c2dLine();
                L_2 = new c2dLine();

                // L_5 is a horizontal reference line through the bottom-right corner. Crossing
                // each candidate parallel with it decides which side of the nosing line the
                // parallel lies on.
                c2dLine L_5 = new c2dLine(li_FPX[0], new PointF(li_FPX[0].X + 10, li_FPX[0].Y));
                // Each segment between consecutive tread corners gets two parallels at distance
                // f_a. The one kept is L_1 or L_2, chosen by comparing the X of the points that
                // the two IntersectInvinit calls return against L_5. This gives one segment of the
                // upper edge per step pair.
                for (int i = 1; i < li_P_13.Count; i++)
                {
                    L_ = new c2dLine(li_P_13[i], li_P_13[i - 1]);
                    L_.CreateParallelLines(f_a * xRealFactor, ref L_1, ref L_2);
                    L_1.IntersectInvinit(L_5, ref FP, ref FP1);
                    L_2.IntersectInvinit(L_5, ref FP1, ref FP);
                    if (FP.X >= FP1.X)
                        li_L1.Add(L_1);
                    else
                        li_L1.Add(L_2);
                }



                // Each upper-edge segment is offset again by the stringer height hp1. This time
                // the parallel with the smaller crossing X is kept, so the lower edge lies on the
                // opposite side, hp1 away.
                for (int i = 0; i < li_L1.Count; i++)
                {
                    li_L1[i].CreateParallelLines(hp1 * xRealFactor, ref L_1, ref L_2);
                    L_1.IntersectInvinit(L_5, ref FP, ref FP1);
                    L_2.IntersectInvinit(L_5, ref FP1, ref FP);
                    if (FP.X <= FP1.X)
                        li_L2.Add(L_1);
                    else
                        li_L2.Add(L_2);
                }

                // When OstStopienNaWysKond is set, the lower edge gets one more segment near the
                // top-left corner. With hp1 = 300 and f = 0.2 it runs from 39.6 px to 60 px below
                // PC while moving 60 px right.
                bool OwK = ((Bieg2D)Biegi[0]).OstStopienNaWysKond;
                if (OwK)
                {
                    PointF pp1 = new PointF(PC.X, PC.Y + (0.66f * hp1 * xRealFactor));
                    PointF pp2 = new PointF(PC.X + (hp1 * xRealFactor), PC.Y + hp1 * xRealFactor);
                    L_ = new c2dLine(pp1, pp2);
                    li_L2.Add(L_);
                }
                // Frame lines close the chains: the upper edge begins on the right vertical and
                // ends on the top horizontal, and the lower edge begins on the bottom horizontal
                // and ends on the left vertical. This puts their end vertices on the frame.
                L_ = new c2dLine(PC, new PointF(PC.X + 10, PC.Y));
                li_L1.Add(L_);
                L_ = new c2dLine(PC, new PointF(PC.X, PC.Y + 10));
                li_L2.Add(L_);
                L_ = new c2dLine(new PointF(li_FPX[0].X, li_FPX[0].Y), new PointF(li_FPX[0].X, li_FPX[0].Y + 10));
                li_L1.Insert(0, L_);
                L_ = new c2dLine(new PointF(li_FPX[0].X, li_FPX[0].Y), new PointF(li_FPX[0].X + 10, li_FPX[0].Y));
                li_L2.Insert(0, L_);

                // Consecutive upper-edge lines are intersected and their directions compared in
                // degrees through atan(dy/dx). A vertical frame line has dx = 0, which in float
                // gives Infinity and an angle of 90. A joint is kept only when IntersectInvinit
                // returns non-zero and the angle gap exceeds factorPos.
                for (int i = 1; i < li_L1.Count; i++)
                {
                    int iRet = li_L1[i].IntersectInvinit(li_L1[i - 1], ref FP, ref FP1);
                    if (iRet != 0)
                    {
                        rad_a = (float)(180 / Math.PI) * (float)(Math.Atan(((float)li_L1[i].EndPt.Y - (float)li_L1[i].StartPt.Y) / ((float)li_L1[i].EndPt.X - (float)li_L1[i].StartPt.X)));
                        rad_r = (float)(180 / Math.PI) * (float)(Math.Atan(((float)li_L1[i - 1].EndPt.Y - (float)li_L1[i - 1].StartPt.Y) / ((float)li_L1[i - 1].EndPt.X - (float)li_L1[i - 1].StartPt.X)));
                        factorAngle = (rad_a > rad_r ? rad_a - rad_r : rad_r - rad_a);
                        if (factorAngle > factorPos)
                            li_Pt3.Add(FP);
                    }
                }
                for (int i = 1; i < li_L2.Count; i++)
                {
                    int iRet = li_L2[i].IntersectInvinit(li_L2[i - 1], ref FP, ref FP1);
                    if (iRet != 0)
                    {
                        rad_a = (float)(180 / Math.PI) * (float)(Math.Atan(((float)li_L2[i].EndPt.Y - (float)li_L2[i].StartPt.Y) / ((float)li_L2[i].EndPt.X - (float)li_L2[i].StartPt.X)));
                        rad_r = (float)(180 / Math.PI) * (float)(Math.Atan(((float)li_L2[i - 1].EndPt.Y - (float)li_L2[i - 1].StartPt.Y) / ((float)li_L2[i - 1].EndPt.X - (float)li_L2[i - 1].StartPt.X)));
                        factorAngle = (rad_a > rad_r ? rad_a - rad_r : rad_r - rad_a);
                        if (factorAngle > factorPos)
                            li_Pt4.Add(FP);
                    }
                }


                // The last lower-edge vertex is pulled down to the top frame line if it lies above
                // it. The first vertex is pulled in to the right frame if it lies beyond it.
                if (li_Pt4[li_Pt4.Count - 1].Y < PC.Y)
                {
                    PointF P_ = new PointF(li_Pt4[li_Pt4.Count - 1].X, PC.Y);
                    li_Pt4[li_Pt4.Count - 1] = P_;

                }
                if (li_Pt4[0].X > li_FPX[0].X)
                {
                    PointF P_ = new PointF(li_FPX[0].X, li_Pt4[0].Y);
                    li_Pt4[0] = P_;
                }


                RepairPtsList(li_Pt3);
                RepairPtsList(li_Pt4);

                if (indexFragmPol != -1)
                {
                    //wstawienie punktów podziału rozwinięcia na fragmenty
                    PointF FP4 = new PointF(PST.X - BB * xRealFactor, li_FPX[0].Y);
                    // The split lines are vertical at BB to the left of each winder's start, FP4
                    // for the lower winder and FP5 for the upper one. Here xRealFactor is 1, so
                    // they are in model units.
                    PointF FP5 = new PointF(PST2.X - BB * xRealFactor, li_FPX[0].Y);
                    // For fragments 3 to 5 each edge gets an exact vertex where it crosses FP4 and
                    // FP5. Each vertex is inserted before the first point left of the split, so
                    // the edge order from right to left is kept.
                    if (indexFragmPol < 6)
                    {
                        int ipl = -1;
                        for (int i = 1; i < li_Pt3.Count; i++)
                        {
                            if (li_Pt3[i].X < FP4.X)
                            {
                                L_ = new c2dLine(li_Pt3[i], li_Pt3[i - 1]);
                                L_2 = new c2dLine(FP4, new PointF(FP4.X, FP4.Y + 10));
                                L_.IntersectInvinit(L_2, ref FP, ref FP1);
                                ipl = i;
                                break;
                            }
                        }
                        if (ipl != -1)
                            li_Pt3.Insert(ipl, FP);

                        ipl = -1;
                        for (int i = 1; i < li_Pt3.Count; i++)
                        {
                            if (li_Pt3[i].X < FP5.X)
                            {
                                L_ = new c2dLine(li_Pt3[i], li_Pt3[i - 1]);
                                L_2 = new c2dLine(FP5, new PointF(FP5.X, FP5.Y + 10));
                                L_.IntersectInvinit(L_2, ref FP, ref FP1);
                                ipl = i;
                                break;
                            }
                        }
                        if (ipl != -1)
                            li_Pt3.Insert(ipl, FP);

                        ipl = -1;
                        for (int i = 1; i < li_Pt4.Count; i++)
                        {
                            if (li_Pt4[i].X < FP4.X)
                            {
                                L_ = new c2dLine(li_Pt4[i], li_Pt4[i - 1]);
                                L_2 = new c2dLine(FP4, new PointF(FP4.X, FP4.Y + 10));
                                L_.IntersectInvinit(L_2, ref FP, ref FP1);
                                ipl = i;
                                break;
                            }
                        }

                        // The crossing on the lower edge is not allowed below the bottom frame
                        // line. Points with a larger Y are set to FPX's Y.
                        FP.Y = (FP.Y > li_FPX[0].Y ? li_FPX[0].Y : FP.Y);
                        if (ipl != -1)
                            li_Pt4.Insert(ipl, FP);
                        ipl = -1;
                        for (int i = 1; i < li_Pt4.Count; i++)
                        {
                            if (li_Pt4[i].X < FP5.X)
                            {
                                L_ = new c2dLine(li_Pt4[i], li_Pt4[i - 1]);
                                L_2 = new c2dLine(FP5, new PointF(FP5.X, FP5.Y + 10));
                                L_.IntersectInvinit(L_2, ref FP, ref FP1);
                                ipl = i;
                                break;
                            }
                        }

                        FP.Y = (FP.Y > li_FPX[0].Y ? li_FPX[0].Y : FP.Y);
                        if (ipl != -1)
                            li_Pt4.Insert(ipl, FP);
                    }

                    // Cases 3, 4 and 5 keep the part right of FP4, the part between FP5 and FP4,
                    // and the part left of FP5. Case 7 keeps everything. Any other value leaves
                    // the lists' earlier contents, which are still deduplicated and rebased below.
                    switch (indexFragmPol)
                    {
                        case 7:
                            //algorytm wyliczeniowy polietrów - wersja 1
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in li_Pt3)
                                liPolKrawGorna.Add(pt);

                            liPolKrawDolna.Clear();
                            foreach (PointF pt in li_Pt4)
                                liPolKrawDolna.Add(pt);

                            liPolStopnie.Clear();
                            foreach (RectangleF rr in liFullStopnie)
                                liPolStopnie.Add(rr);

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rr in liFullPodstopnie)
                                liPolPodstopnie.Add(rr);

                            liPol_KrawPionowa.Clear();
                            liPol_KrawPionowa.Add(FP4);
                            liPol_KrawPionowa.Add(FP5);

                            liPol_DimPtsGorne.Clear();
                            foreach (PointF pt in li_Pt1)
                                liPol_DimPtsGorne.Add(pt);

                            liPol_DimPtsDolne.Clear();
                            foreach (PointF pt in li_Pt2)
                                liPol_DimPtsDolne.Add(pt);
                            break;

                        case 3:
                            //algorytm wyliczeniowy polietrów - wersja 2
                            //3-polietro 2-skrajne prawe; 1 - kawałki środkowe; 2 - fragment skrajny
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in li_Pt3)
                            {
                                if (pt.X >= FP4.X) liPolKrawGorna.Add(pt);
                            }

                            liPolKrawDolna.Clear();
                            foreach (PointF pt in li_Pt4)
                            {
                                if (pt.X >= FP4.X) liPolKrawDolna.Add(pt);
                            }

                            liPolStopnie.Clear();
                            foreach (RectangleF rr in liFullStopnie)
                            {
                                // A rectangle belongs to the right fragment if it starts at or
                                // right of FP4 or if its right edge passes FP4. A tread straddling
                                // the split therefore lands in this fragment as well.
                                if (rr.X >= FP4.X || rr.X + rr.Width > FP4.X) liPolStopnie.Add(rr);
                            }
                            liPolPodstopnie.Clear();
                            foreach (RectangleF rr in liFullPodstopnie)
                            {
                                if (rr.X >= FP4.X || rr.X + rr.Width > FP4.X) liPolPodstopnie.Add(rr);
                            }
                            break;

                        case 4:
                            //algorytm wyliczeniowy polietrów - wersja 3
                            //4-polietro 2-skrajne prawe; 1 - kawałki środkowe; 2 - fragment środkowy
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in li_Pt3)
                            {
                                if (pt.X >= FP5.X && pt.X <= FP4.X) liPolKrawGorna.Add(pt);
                            }
                            // A point SSJ to the right of the first kept point is prepended. SSJ
                            // is not scaled, which matches only because the factor is 1 in
                            // fragment modes.
                            FPX = new PointF(liPolKrawGorna[0].X + SSJ, liPolKrawGorna[0].Y);
                            liPolKrawGorna.Insert(0, FPX);

                            liPolKrawDolna.Clear();
                            foreach (PointF pt in li_Pt4)
                            {
                                if (pt.X >= FP5.X && pt.X <= FP4.X) liPolKrawDolna.Add(pt);
                            }
                            FPX = new PointF(liPolKrawDolna[0].X + SSJ, liPolKrawDolna[0].Y);
                            liPolKrawDolna.Insert(0, FPX);

                            liPolStopnie.Clear();
                            foreach (RectangleF rr in liFullStopnie)
                            {
                                // A rectangle goes into the middle fragment if its left edge lies
                                // in [FP5, FP4) or its right edge lies in (FP5, FP4]. A rectangle
                                // straddling a split can therefore also appear in the neighbouring
                                // fragment.
                                if (rr.X >= FP5.X && rr.X < FP4.X || rr.X + rr.Width > FP5.X && rr.X + rr.Width <= FP4.X)
                                    liPolStopnie.Add(rr);
                            }
                            liPolPodstopnie.Clear();
                            foreach (RectangleF rr in liFullPodstopnie)
                            {
                                if (rr.X >= FP5.X && rr.X < FP4.X || rr.X + rr.Width > FP5.X && rr.X + rr.Width <= FP4.X)
                                    liPolPodstopnie.Add(rr);
                            }
                            break;

                        case 5:
                            //algorytm wyliczeniowy polietrów - wersja 4
                            //5-polietro 2-skrajne lewe; 1 - kawałki środkowe; 2 - fragment skrajny
                            liPolKrawGorna.Clear();
                            foreach (PointF pt in li_Pt3)
                            {
                                if (pt.X <= FP5.X) liPolKrawGorna.Add(pt);
                            }
                            FPX = new PointF(liPolKrawGorna[0].X + SSJ, liPolKrawGorna[0].Y);
                            liPolKrawGorna.Insert(0, FPX);

                            liPolKrawDolna.Clear();
                            foreach (PointF pt in li_Pt4)
                            {
                                if (pt.X <= FP5.X) liPolKrawDolna.Add(pt);
                            }
                            FPX = new PointF(liPolKrawDolna[0].X + SSJ, liPolKrawDolna[0].Y);
                            liPolKrawDolna.Insert(0, FPX);

                            liPolStopnie.Clear();
                            foreach (RectangleF rr in liFullStopnie)
                            {
                                // The left fragment keeps rectangles that start left of FP5, and
                                // gets the same SSJ lead-in point as case 4.
                                if (rr.X < FP5.X || rr.X + rr.Width <= FP5.X) liPolStopnie.Add(rr);
                            }

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rr in liFullPodstopnie)
                            {
                                if (rr.X < FP5.X || rr.X + rr.Width <= FP5.X) liPolPodstopnie.Add(rr);
                            }
                            break;
                    }

                    // Consecutive exactly equal points are found first and then removed from the
                    // highest index down, so earlier indexes stay valid. For example, A, A, B, B
                    // gives indexes 1 and 3, and removing 3 and then 1 leaves A, B.
                    List<int> li_RedundantPts5 = new List<int>();
                    for (i1 = 1; i1 < liPolKrawGorna.Count; i1++)
                    {
                        if (liPolKrawGorna[i1].Equals(liPolKrawGorna[i1 - 1]))
                            li_RedundantPts5.Add(i1);
                    }
                    for (i1 = li_RedundantPts5.Count - 1; i1 >= 0; i1--)
                        liPolKrawGorna.RemoveAt(li_RedundantPts5[i1]);


                    List<int> li_RedundantPts6 = new List<int>();
                    for (i1 = 1; i1 < liPolKrawDolna.Count; i1++)
                    {
                        if (liPolKrawDolna[i1].Equals(liPolKrawDolna[i1 - 1]))
                            li_RedundantPts6.Add(i1);
                    }
                    for (i1 = li_RedundantPts6.Count - 1; i1 >= 0; i1--)
                        liPolKrawDolna.RemoveAt(li_RedundantPts6[i1]);


                    PointF PStart = new PointF();
                    RectangleF rReMap = new RectangleF();
                    // Cases 5 and 7 are measured from the top-left frame corner PC. Cases 3 and 4
                    // are measured from the last point of their upper edge.
                    if (indexFragmPol == 5 || indexFragmPol == 7)
                        PStart = new PointF(PC.X, PC.Y);
                    else
                        PStart = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                    // Rebasing subtracts PStart and divides by xRealFactor, which is 1 here. For
                    // example, a point (350, 120) with PStart (100, 20) becomes (250, 100).
                    for (i1 = 0; i1 < liPolKrawGorna.Count; i1++)
                    {
                        FPX = new PointF();
                        FPX.X = liPolKrawGorna[i1].X - PStart.X;
                        FPX.X /= xRealFactor;
                        FPX.Y = liPolKrawGorna[i1].Y - PStart.Y;
                        FPX.Y /= xRealFactor;
                        liPolKrawGorna[i1] = FPX;
                    }

                    for (i1 = 0; i1 < liPolKrawDolna.Count; i1++)
                    {
                        FPX = new PointF();
                        FPX.X = liPolKrawDolna[i1].X - PStart.X;
                        FPX.X /= xRealFactor;
                        FPX.Y = liPolKrawDolna[i1].Y - PStart.Y;
                        FPX.Y /= xRealFactor;
                        liPolKrawDolna[i1] = FPX;
                    }

                    for (i1 = 0; i1 < liPolStopnie.Count; i1++)
                    {
                        rReMap = new RectangleF();
                        rReMap.X = liPolStopnie[i1].X - PStart.X;
                        rReMap.X /= xRealFactor;
                        rReMap.Y = liPolStopnie[i1].Y - PStart.Y;
                        rReMap.Y /= xRealFactor;
                        rReMap.Width = liPolStopnie[i1].Width / xRealFactor;
                        rReMap.Height = liPolStopnie[i1].Height / xRealFactor;
                        liPolStopnie[i1] = rReMap;
                    }

                    for (i1 = 0; i1 < liPolPodstopnie.Count; i1++)
                    {
                        rReMap = new RectangleF();
                        rReMap.X = liPolPodstopnie[i1].X - PStart.X;
                        rReMap.X /= xRealFactor;
                        rReMap.Y = liPolPodstopnie[i1].Y - PStart.Y;
                        rReMap.Y /= xRealFactor;
                        rReMap.Width = liPolPodstopnie[i1].Width / xRealFactor;
                        rReMap.Height = liPolPodstopnie[i1].Height / xRealFactor;
                        liPolPodstopnie[i1] = rReMap;
                    }


                    // The split points and the dimension chains are filled only in case 7, so only
                    // case 7 rebases them. The mode check sits in the loop condition.
                    for (i1 = 0; indexFragmPol == 7 && i1 < liPol_KrawPionowa.Count; i1++)
                    {
                        FPX = new PointF();
                        FPX.X = liPol_KrawPionowa[i1].X - PStart.X;
                        FPX.X /= xRealFactor;
                        FPX.Y = liPol_KrawPionowa[i1].Y - PStart.Y;
                        FPX.Y /= xRealFactor;
                        liPol_KrawPionowa[i1] = FPX;
                    }

                    for (i1 = 0; indexFragmPol == 7 && i1 < liPol_DimPtsGorne.Count; i1++)
                    {
                        FPX = new PointF();
                        FPX.X = liPol_DimPtsGorne[i1].X - PStart.X;
                        FPX.X /= xRealFactor;
                        FPX.Y = liPol_DimPtsGorne[i1].Y - PStart.Y;
                        FPX.Y /= xRealFactor;
                        liPol_DimPtsGorne[i1] = FPX;
                    }

                    for (i1 = 0; indexFragmPol == 7 && i1 < liPol_DimPtsDolne.Count; i1++)
                    {
                        FPX = new PointF();
                        FPX.X = liPol_DimPtsDolne[i1].X - PStart.X;
                        FPX.X /= xRealFactor;
                        FPX.Y = liPol_DimPtsDolne[i1].Y - PStart.Y;
                        FPX.Y /= xRealFactor;
                        liPol_DimPtsDolne[i1] = FPX;
                    }
                }
            }

            // Drawing mode. The coordinate setup and the mirror are applied again in the same way
            // as at the start, with the direction still inverted, before the dimension lines are
            // created.
            if (indexFragmPol == -1)
            {
                r1 = new RectangleF(PC.X, PC.Y, widthScaled * xRealFactor, heightScaled * xRealFactor);

                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)                  //odwzorowanie lustrzane
                {
                    g.TranslateTransform(kw, 0);
                    g.ScaleTransform(-1, 1);
                }

                // The dimension object gets the fitted factor as s, so it can convert pixel
                // distances back to model lengths for its labels.
                lWym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                lWym.IloscMiejscPoPrzecinku = 2;
                lWym.s = xRealFactor; lWym.PominPionowe = false; lWym.PominPoziome = false;
                lWym.IloscMiejscPoPrzecinku = 1;

                // One dimension per consecutive pair of top chain points is drawn along the upper
                // edge of the drawing, followed by the same for the bottom chain along the lower
                // edge.
                for (int i = 1; i < li_Pt1.Count; i++)
                {
                    r = new RectangleF(li_Pt1[i].X, li_Pt1[i].Y, Math.Abs(li_Pt1[i - 1].X - li_Pt1[i].X), Math.Abs(li_Pt1[i - 1].Y - li_Pt1[i].Y));
                    lWym.RysujWgBBox2(li_Pt1[i], li_Pt1[i - 1], xRealFactor, r, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                for (int i = 1; i < li_Pt2.Count; i++)
                {
                    r = new RectangleF(li_Pt2[i].X, li_Pt2[i].Y, Math.Abs(li_Pt2[i - 1].X - li_Pt2[i].X), Math.Abs(li_Pt2[i - 1].Y - li_Pt2[i].Y));
                    lWym.RysujWgBBox2(li_Pt2[i], li_Pt2[i - 1], xRealFactor, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                r = new RectangleF(PC.X, PC.Y, widthScaled * xRealFactor, heightScaled * xRealFactor);
                lWym.IloscMiejscPoPrzecinku = 2;
                // The overall bottom length is drawn in three parts split at FP5 and FP4, and then
                // once whole, passing 1 instead of 0 as the last argument. A last dimension from
                // the bottom-right corner to PC is drawn on the left side.
                lWym.RysujWgBBox2(li_Pt2[li_Pt2.Count - 1], new PointF(PST2.X - BB * xRealFactor, PST2.Y), xRealFactor, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                lWym.RysujWgBBox2(new PointF(PST2.X - BB * xRealFactor, PST2.Y), new PointF(PST.X - BB * xRealFactor, PST.Y), xRealFactor, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                lWym.RysujWgBBox2(new PointF(PST.X - BB * xRealFactor, PST.Y), li_FPX[0], xRealFactor, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                lWym.RysujWgBBox2(li_Pt2[li_Pt2.Count - 1], li_FPX[0], xRealFactor, r, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                lWym.RysujWgBBox2(li_FPX[0], new PointF(PC.X, PC.Y), xRealFactor, r, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // Tryb rysowania krawędzi policzka: Liniowo, Krzywoliniowo
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    // DrawCurve uses the cardinal-spline tensions from the settings and needs at
                    // least two points, so an edge with fewer points is skipped.
                    if (li_Pt3.Count > 1)
                        g.DrawCurve(p, li_Pt3.ToArray(), CurveTension_KrawGornaPol);
                    if (li_Pt4.Count > 1)
                        g.DrawCurve(p, li_Pt4.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                    for (int kk = 0; kk < li_Pt3.Count - 1; kk++)
                        g.DrawLine(p, li_Pt3[kk], li_Pt3[kk + 1]);
                    for (int kk = 0; kk < li_Pt4.Count - 1; kk++)
                        g.DrawLine(p, li_Pt4[kk], li_Pt4[kk + 1]);
                }

                // These four lines close the outline, joining each frame corner, FPX and PC, to
                // the two edge ends that lie next to it.
                g.DrawLine(p, li_FPX[0], li_Pt4[0]);
                g.DrawLine(p, li_FPX[0], li_Pt3[0]);

                g.DrawLine(p, PC, li_Pt3[li_Pt3.Count - 1]);
                g.DrawLine(p, PC, li_Pt4[li_Pt4.Count - 1]);

                // DashPattern lengths are multiples of the pen width, so { 4, 4 } draws 4-width
                // dashes with equal gaps. The dashed lines mark the FP4 and FP5 split positions
                // over the full drawing height.
                Pen p1 = new Pen(Podglad.KolorUzytk.Stopnie);
                float[] dashValues = { 4, 4 };
                p1.DashPattern = dashValues;

                g.DrawLine(p1, new PointF(PST.X - BB * xRealFactor, li_FPX[0].Y), new PointF(PST.X - BB * xRealFactor, PC.Y));
                g.DrawLine(p1, new PointF(PST2.X - BB * xRealFactor, li_FPX[0].Y), new PointF(PST2.X - BB * xRealFactor, PC.Y));
            }

            // The user's run direction, saved in kb at the start, is put back before returning.
            m_KierunekBiegu = kb;
            return wym;
        }
    }
}
