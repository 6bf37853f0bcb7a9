/*
 * Draws the plan view of a stair with two winder turns onto a GDI+ Graphics, from key-point arrays
 * prepared by the caller and from the stair's own settings. The drawing runs in a fixed order:
 * coordinate setup and left-hand mirroring, dimension lines, the straight part before the first
 * turn, the first turn, the middle straight part, the second turn and the last straight part. Then
 * come the stringers, handrails, corner posts, the walking line with its section arrows, and the
 * OS outline. Later items cover earlier ones, partly by painting in the background colour, so this
 * order matters. Each label changes the Graphics transform and must undo it before the next item
 * is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Draws the plan view of a stair with two winder turns: dimensions, treads with riser
        /// edges, optional step numbers, stringers, handrails, corner posts, walking line, section
        /// arrows and the floor opening. Zabiegi[2] is the first turn and Zabiegi[3] the second.
        /// </summary>
        public void RysujRzut_ZabiegZabieg_Konstrukcja(Rectangle c, System.Drawing.Graphics g, float s, System.Drawing.Drawing2D.DashStyle WzorLinii, PointF[] arrKeyPoints, PointF[] arrKeyPoints_OsiePoliczkow, PointF[] arrKeyPoints_PoliczekZewn, PointF[] arrKeyPoints_PoliczekWewn, PointF[] arrKeyPoints_OsiePoreczy, PointF[] arrKeyPoints_PoreczZewn, PointF[] arrKeyPoints_PoreczWewn)
        {
            // Panel width less two, used as the mirror offset. Translating by it and then scaling
            // X by −1 maps x to WidthOfPanel − x. Example: a panel 402 wide gives 400, so a point
            // at x = 100 is drawn at x = 300. Every label loop below repeats the same translate
            // and scale after resetting the coordinate system, so all of them depend on this one
            // value.
            int WidthOfPanel = c.Width - 2;
            int Height_panelSmall;
            // In print mode the whole rectangle height is kept. On screen the toolbar height is
            // first truncated to an int and then subtracted. Example: a 600 high panel with a
            // toolbar height of 40.7 gives 560.
            if (TrybRysowania == enTrybRysowania.Print)
                Height_panelSmall = c.Height;
            else
                Height_panelSmall = c.Height - (int)PreviewFormToolbarHeight;

            // Bounding rectangle of Podglad.arrKeyPoints_MaxObrysWymiar. Every dimension call
            // receives it. Its Left, Right, Top and Bottom also supply the end points of the two
            // dimensions that span the full drawing width and height.
            RectangleF RectKeyPoints_MaxObrysWymiarBB = GetBBox(Podglad.arrKeyPoints_MaxObrysWymiar);

            System.Drawing.SolidBrush nbr;
            System.Drawing.Pen np;
            // One path object reused for the run outline and later for stringers and handrails.
            // Each use calls Reset or replaces the object, so no figure from one item is carried
            // into the next.
            GraphicsPath ngp = new GraphicsPath();

            // Sets the panel's base transform before anything is drawn. The label code calls it
            // again later to return to this state, so the left-hand mirror has to be applied again
            // after each of those calls.
            UstawUkladWspolrz(c, g);

            // For a left-hand stair the whole drawing is mirrored about the panel's vertical
            // centre, so the code below always draws a right-hand layout.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // Example: with WidthOfPanel = 400, a point at x = 50 ends up at x = 350, and a
                // point at x = 400 ends up at x = 0.
                g.TranslateTransform(WidthOfPanel, 0);
                g.ScaleTransform(-1, 1);
            }

            //*********************************
            //--------------------------------
            //********************************* 
            //Dim_kond(1)--------------------
            //********************************* 
            //--------------------------------
            //********************************* 
            //Y1---------,      ,--------Y4   *
            //         | |      | |           *
            //         | |      | |           *
            //         | |      | |           *
            //----------/      \----------   *
            //Y0      Y2        Y3      Y5   *
            //---------------------------------
            //*********************************
            //      X0   X1    X2    X3

            float BiegSzer_s = Biegi[0].Stopien.Szerokosc * s;
            float BiegSzer = Biegi[0].Szerokosc;

            // Tread depth times the number of steps before the first turn. Example: 3 steps at 25
            // units with s = 2 give 150 drawing units.
            float k0_Yplus = (Zabiegi[2].LiczbaStopniPrzed) * BiegSzer_s;
            // Depth taken by the straight steps after the first turn, in drawing units. Example: 2
            // steps at a depth of 25 with s = 2 give 100. It marks where the top dimension is
            // split.
            float kz_Yplus = (Zabiegi[2].LiczbaStopniZa) * BiegSzer_s;

            // Scaled extra tread depth, added once into kz_SzerPlus below. Example: an extra of 3
            // with s = 2 gives 6.
            float k0_SzerPlus = Biegi[0].Stopien.SzerokoscPlus * s;
            float kz_SzerPlus;
            // The extra depth past the second turn counts one step more when the last step sits at
            // floor height. Example: 4 steps after, depth 25, s = 1, extra 3 give 103 if it does,
            // 78 if not.
            if (Biegi[0].OstStopienNaWysKond == true)
                kz_SzerPlus = (Zabiegi[3].LiczbaStopniZa) * BiegSzer_s + k0_SzerPlus;
            else
                kz_SzerPlus = (Zabiegi[3].LiczbaStopniZa - 1) * BiegSzer_s + k0_SzerPlus;

            // An array variable holds a reference. arrFR_Keypoints is therefore the same array as
            // Podglad.arrKeyPoints_MaxObrysWymiar, the one the bounding rectangle was taken from,
            // and not a copy of it.
            PointF[] arrFR_Keypoints = Podglad.arrKeyPoints_MaxObrysWymiar; //wymiar rzeczywisty (real), wymiar do kreślenia

            //-------------------
            //Dim 0-1
            //-------------------
            cLiniaWymiarowa LW = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
            // One dimension helper serves every edge. On the bottom edge, three calls with last
            // argument 0 measure parts taken from arrKeyPoints. Three calls with 1 measure the
            // same parts of the outline array, and one call with 2 spans the whole bounding
            // rectangle. The last argument is what separates these groups on the same edge.
            LW.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[0], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);   //Szerokosc rzutu biegu

            //rzeczywsity wymiar: odcinek 0-1
            LW.RysujWgBBox2(arrKeyPoints[0], arrKeyPoints[2], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);   //Dlugosc osi rzutu biegu

            //wymiar do rysowania: odcinek 0-1
            LW.RysujWgBBox2(arrKeyPoints[3], arrKeyPoints[4], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);   //Dlugosc osi rzutu biegu

            //wymiar 0-1
            LW.RysujWgBBox2(arrFR_Keypoints[7], arrFR_Keypoints[0], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);   //Dlugosc osi rzutu biegu
            LW.RysujWgBBox2(arrFR_Keypoints[0], arrFR_Keypoints[2], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);   //Szerokosc rzutu biegu
            LW.RysujWgBBox2(arrFR_Keypoints[3], arrFR_Keypoints[4], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);   //Dlugosc osi rzutu biegu
            // Runs from the lower-left to the lower-right corner of the bounding rectangle, so it
            // always measures the full drawing width, whatever the key points are.
            LW.RysujWgBBox2(new PointF(RectKeyPoints_MaxObrysWymiarBB.Left, RectKeyPoints_MaxObrysWymiarBB.Bottom), new PointF(RectKeyPoints_MaxObrysWymiarBB.Right, RectKeyPoints_MaxObrysWymiarBB.Bottom), s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);   //wysokosc kondygnacji (skok)  

            //-------------------
            //Dim 1-2
            //-------------------
            float bweSk_R_s = arrKeyPoints[7].Y - arrKeyPoints[6].Y - k0_Yplus;

            //wymiar rzeczywisty: odcinek 1-2
            LW.RysujWgBBox2(arrKeyPoints[6], new PointF(arrKeyPoints[6].X + bweSk_R_s, arrKeyPoints[6].Y), s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);   //Dlugosc osi rzutu biegu

            //wymiar do rysowania (skrócony): odcinek 1-2
            LW.RysujWgBBox2(new PointF(arrKeyPoints[6].X + bweSk_R_s, arrKeyPoints[6].Y), new PointF(arrKeyPoints[6].X + bweSk_R_s + kz_Yplus, arrKeyPoints[6].Y), s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);   //Dlugosc osi rzutu biegu

            //wymiar do rysowania (skrócony): odcinek 1-2
            LW.RysujWgBBox2(new PointF(arrKeyPoints[6].X + bweSk_R_s + kz_Yplus, arrKeyPoints[6].Y), arrKeyPoints[5], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);   //Dlugosc osi rzutu biegu

            //Dim rzeczywisty
            LW.RysujWgBBox2(arrKeyPoints[6], arrKeyPoints[5], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);   //Dlugosc osi rzutu biegu
            // The three calls with 0 before this one split the top edge from arrKeyPoints[6] into
            // three pieces: bweSk_R_s, then kz_Yplus, then the rest up to arrKeyPoints[5]. A Y
            // distance is laid out along X because this edge runs across the drawing. Example:
            // arrKeyPoints[7].Y = 500, arrKeyPoints[6].Y = 300 and k0_Yplus = 150 give a first
            // piece of 50.
            LW.RysujWgBBox2(arrFR_Keypoints[6], arrFR_Keypoints[5], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);   //Dlugosc osi rzutu biegu

            //*********************************
            //--------------------------------
            //********************************* 
            //------------------Y1---------,  
            //                         | | 
            //                         | | 
            //                         | | 
            //---------------Y0      Y2/   * 
            //------------------------------ 

            //wymiar rzeczywisty: odcinek 1-5
            LW.RysujWgBBox2(arrKeyPoints[7], new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - k0_Yplus), s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);   //Dlugosc osi rzutu biegu
            // The left edge is split at arrKeyPoints[7].Y − k0_Yplus. The piece before covers the
            // straight steps below the first turn, and this piece covers the rest up to
            // arrKeyPoints[6]. Example: arrKeyPoints[7].Y = 500 and k0_Yplus = 150 put the split
            // at Y = 350.
            LW.RysujWgBBox2(new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - k0_Yplus), arrKeyPoints[6], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);   //Dlugosc osi rzutu biegu

            //Dim do rysowania             
            LW.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[6], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);   //Dlugosc osi rzutu biegu
            // The overall left dimension is drawn from both arrKeyPoints and the outline array,
            // each with its own last-argument value.
            LW.RysujWgBBox2(arrFR_Keypoints[7], arrFR_Keypoints[6], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);   //Dlugosc osi rzutu biegu
            // Spans the left side of the bounding rectangle from Bottom to Top, so it measures the
            // full drawing height.
            LW.RysujWgBBox2(new PointF(RectKeyPoints_MaxObrysWymiarBB.Left, RectKeyPoints_MaxObrysWymiarBB.Bottom), new PointF(RectKeyPoints_MaxObrysWymiarBB.Left, RectKeyPoints_MaxObrysWymiarBB.Top), s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.lewa, 3);   //wysokosc kondygnacji (skok)

            //*********************************
            //--------------------------------
            //********************************* 
            //-------------------,      ,----W1 
            //                  | |      | |  
            //                  | |      | |  
            //                  | |      | |  
            //-------------------/      \----S1
            //                  W0       S0  
            //********************************* 

            //wymiar rzeczywisty: odcinek 1-5 (szerokość zabiegu)
            LW.RysujWgBBox2(arrKeyPoints[4], new PointF(arrKeyPoints[4].X, arrKeyPoints[4].Y - kz_SzerPlus), s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);   //Dlugosc osi rzutu biegu
            // The right edge is split at arrKeyPoints[4].Y − kz_SzerPlus, which gives the steps
            // after the second turn, together with the extra depth, a piece of their own. Example:
            // arrKeyPoints[4].Y = 600 and kz_SzerPlus = 103 split the edge at Y = 497.
            LW.RysujWgBBox2(new PointF(arrKeyPoints[4].X, arrKeyPoints[4].Y - kz_SzerPlus), arrKeyPoints[5], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);   //Dlugosc osi rzutu biegu

            //wymiar do rysowania  : odcinek 1-5
            LW.RysujWgBBox2(arrKeyPoints[4], arrKeyPoints[5], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);   //Dlugosc osi rzutu biegu
            // The same right-edge span, measured on the outline array with the next last-argument
            // value.
            LW.RysujWgBBox2(arrFR_Keypoints[4], arrFR_Keypoints[5], s, RectKeyPoints_MaxObrysWymiarBB, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);   //Dlugosc osi rzutu biegu

            //-------------------
            //Biegi liniami ciągłymi
            //-------------------
            ngp.AddLines(arrKeyPoints);
            // CloseFigure joins the last key point back to arrKeyPoints[0]. The run outline is
            // therefore one closed polygon through every key point, in array order.
            ngp.CloseFigure();
            // p carries the chosen line pattern. It draws the run outline, the plain tread-edge
            // lines and the winder outlines. It keeps the stair colour until the walking-line pen
            // replaces it further down, so the corner posts, drawn before that point, still use
            // this colour.
            Pen p = new Pen(Podglad.KolorUzytk.Stopnie);
            p.DashStyle = WzorLinii;
            g.DrawPath(p, ngp);

            // np draws tread outlines and riser lines with a fixed dash of 10 on and 2 off. It is
            // replaced by a stringer pen when stringers are shown, so anything drawn with np after
            // that uses the stringer colour.
            np = new Pen(Podglad.KolorUzytk.Stopnie);
            float[] patternBiegi2 = new float[] { 10, 2 };
            np.DashPattern = patternBiegi2;

            //-----------------
            nbr = new System.Drawing.SolidBrush(Podglad.KolorUzytk.NumeracjaStopni);
            // Text height scaled from the description setting by s and by a tenth of the reference
            // scale. Example: a height of 2.5 with s = 1 and a reference scale of 100 gives 25.
            float nft_size = Opis.NumeracjaStopni.WysCzcionki * s * (Podglad.SkalaOdniesienia * (1 / 10f)); //10mm na skali 1:100  
            float nft_ratio = (Opis.NumeracjaStopni.SzerCzcionki / Opis.NumeracjaStopni.WysCzcionki);
            System.Drawing.Font nfont;
            //niepochylone nazwy tekstu
            if (Opis.NumeracjaStopni.KatKursywyCzcionki != 90)
            {
                //znajdz rodzinę czcionki
                FontFamily ff = new FontFamily(Podglad.CzcionkaOpisuNumStopni);
                //czy rodzina czcionki wspiera wybrany styl?
                if (ff.IsStyleAvailable(FontStyle.Italic) == true)
                {
                    // When the slant is not 90, the styles are tried in the order Italic, Regular,
                    // Bold, and the first one the family offers is taken.
                    nfont = new System.Drawing.Font(Podglad.CzcionkaOpisuNumStopni, nft_size, FontStyle.Italic);
                }
                else
                {
                    if (ff.IsStyleAvailable(FontStyle.Regular) == true)
                    {
                        nfont = new System.Drawing.Font(Podglad.CzcionkaOpisuNumStopni, nft_size, FontStyle.Regular);
                    }
                    else
                    {
                        nfont = new System.Drawing.Font(Podglad.CzcionkaOpisuNumStopni, nft_size, FontStyle.Bold);
                    }
                }
                // Whatever family and style was picked above is replaced here by the description's
                // own font, so the style fallback has no effect on the text drawn.
                nfont = Opis.NumeracjaStopni.Czcionka;
            }
            else //pochylone nazwy tekstu
            {
                //znajdz rodzinę czcionki
                FontFamily ff = new FontFamily(Podglad.CzcionkaOpisuNumStopni);
                //czy rodzina czcionki wspiera wybrany styl?
                if (ff.IsStyleAvailable(FontStyle.Regular) == true)
                {
                    // With a slant of exactly 90 the order is Regular, Bold, Italic instead. As in
                    // the other branch, the description's own font replaces the result right
                    // after.
                    nfont = new System.Drawing.Font(Podglad.CzcionkaOpisuNumStopni, nft_size, FontStyle.Regular);
                }
                else
                {
                    if (ff.IsStyleAvailable(FontStyle.Bold) == true)
                    {
                        nfont = new System.Drawing.Font(Podglad.CzcionkaOpisuNumStopni, nft_size, FontStyle.Bold);
                    }
                    else
                    {
                        nfont = new System.Drawing.Font(Podglad.CzcionkaOpisuNumStopni, nft_size, FontStyle.Italic);
                    }
                }
                nfont = Opis.NumeracjaStopni.Czcionka;
            }
            // One insertion point shared by every label loop. Each loop sets both coordinates
            // before drawing, so no value carries over from one label to the next.
            PointF nptR = new PointF(0, 0);
            // One StringFormat shared by all labels. Near with Far puts the left end and the
            // bottom of the text at the point, so a label sits up and to the right of its anchor.
            // The left-hand branches of the first two loops switch both alignments to Far, and
            // nothing in those loops sets them back.
            StringFormat nsfRgr_1M = new StringFormat();
            nsfRgr_1M.Alignment = StringAlignment.Near;
            nsfRgr_1M.LineAlignment = StringAlignment.Far;
            // Path reused for every tread outline. Reset at the start of each pass clears the
            // previous tread.
            GraphicsPath pth = new GraphicsPath();

            //===========================
            //Kroki="Licznik"
            //===========================
            float nZmnPoliczek0 = Policzki.PoliczkiCollection[0].WciecieNaStopnice;
            // Indent of stringer 0, applied on the side of arrKeyPoints[7], [6] and [4] in the
            // three straight parts. It is zero when that stringer is hidden, and the tread outline
            // then runs to the run edge.
            if (Policzki.PoliczkiCollection[0].Pokaz == false)
            {
                nZmnPoliczek0 = 0;
            }

            //===========================
            //Kroki="Prawy"
            //===========================
            float nZmnPoliczek1 = Policzki.PoliczkiCollection[1].WciecieNaStopnice;
            // Indent of stringer 1, applied on the side of arrKeyPoints[0], [1] and [2]. It is
            // zero when that stringer is hidden.
            if (Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                nZmnPoliczek1 = 0;
            }
            //===========================
            double nSzerBieg = Biegi[0].Stopien.SzerokoscPlus;

            // Scratch points reused by every outline and riser line. nptL1 and nptL2 walk along an
            // outline, one side at a time. nptL3 and nptL4 carry single riser lines.
            PointF nptL1 = new PointF();
            PointF nptL2 = new PointF();
            PointF nptL3 = new PointF();
            PointF nptL4 = new PointF();

            // Nosing, riser thickness, gross tread depth and extra depth. They are read once here
            // and used by every riser line and riser check below.
            float nNosStopn = Biegi[0].Stopien.Nosek;
            float nGrubPodstopn = Biegi[0].Stopien.GruboscPodstopnicy;
            float nStopSzerInNoseczBrut = Biegi[0].Stopien.Szerokosc;
            float nStopSzer = Biegi[0].Stopien.SzerokoscPlus;

            // Straight steps before the first turn, counted from the bottom. The front edge of
            // step i lies at arrKeyPoints[0].Y − i × depth × s, so the steps climb towards smaller
            // Y. Example: arrKeyPoints[0].Y = 500, depth 25, s = 2 and i = 2 give Y = 400.
            for (int i = 0; i < Zabiegi[2].LiczbaStopniPrzed; i++)
            {
                pth.Reset();

                // The outline runs as three sides of a rectangle: up the arrKeyPoints[0] side,
                // across, then back down the arrKeyPoints[7] side. CloseFigure adds the fourth
                // side. Its height is depth plus extra, so neighbouring outlines overlap. Example:
                // depth 25, extra 3 and s = 1 give 28-unit outlines whose edges are 25 apart.
                nptL1.X = arrKeyPoints[0].X + nZmnPoliczek1 * s;
                nptL1.Y = arrKeyPoints[0].Y - Biegi[0].Stopien.Szerokosc * s * i;
                nptL2.X = nptL1.X;
                nptL2.Y = nptL1.Y - Biegi[0].Stopien.Szerokosc * s - Biegi[0].Stopien.SzerokoscPlus * s;
                pth.AddLine(nptL1, nptL2);

                nptL1.X = nptL2.X;
                nptL1.Y = nptL2.Y;
                nptL2.X = arrKeyPoints[7].X - nZmnPoliczek0 * s;
                nptL2.Y = nptL1.Y;
                pth.AddLine(nptL1, nptL2);

                nptL1.X = nptL2.X;
                nptL1.Y = nptL2.Y;
                nptL2.X = nptL1.X;
                nptL2.Y = nptL1.Y + Biegi[0].Stopien.Szerokosc * s + Biegi[0].Stopien.SzerokoscPlus * s;
                pth.AddLine(nptL1, nptL2);

                // Closing the figure draws the bottom side, so each tread outline is a full
                // rectangle drawn in the dashed pen.
                pth.CloseFigure();
                g.DrawPath(np, pth);

                //-----------------------------------
                //podstopnica
                //-----------------------------------
                if (Biegi[0].Stopien.IsPodstopnica == true)
                {
                    // The front riser line sits one nosing beyond the step edge and spans the full
                    // run width, from arrKeyPoints[0].X to arrKeyPoints[7].X, without the stringer
                    // indents. Example: arrKeyPoints[0].Y = 500, i = 1, gross depth 25, nosing 4
                    // and s = 1 give Y = 471.
                    nptL3.X = arrKeyPoints[0].X;
                    nptL3.Y = arrKeyPoints[0].Y - nStopSzerInNoseczBrut * s * i - nNosStopn * s;
                    nptL4.X = arrKeyPoints[7].X;
                    nptL4.Y = nptL3.Y;
                    g.DrawLine(np, nptL3, nptL4);

                    // The second riser line is drawn on the first step, and on any step where
                    // nosing plus riser thickness differs from the full tread depth. Otherwise
                    // that line would coincide with the next tread's edge.
                    if ((i == 0) || (nNosStopn + nGrubPodstopn) != nStopSzer)
                    {
                        nptL3.X = arrKeyPoints[0].X;
                        // The back riser line lies one riser thickness beyond the front one.
                        // Example: with the numbers above and a thickness of 2, Y = 469.
                        nptL3.Y = arrKeyPoints[0].Y - nStopSzerInNoseczBrut * s * i - nNosStopn * s - nGrubPodstopn * s;
                        nptL4.X = arrKeyPoints[7].X;
                        nptL4.Y = nptL3.Y;
                        g.DrawLine(np, nptL3, nptL4);
                    }
                }

                //z opisem
                g.DrawLine(p, arrKeyPoints[0].X, arrKeyPoints[0].Y - Biegi[0].Stopien.Szerokosc * s * i, arrKeyPoints[7].X, arrKeyPoints[0].Y - Biegi[0].Stopien.Szerokosc * s * i);

                //wpisz zwykłe opisy stopni na biegu
                //tekst pochylony
                if (Opis.NumeracjaStopni.Pokaz == true)
                {
                    //wyznacz współrzedne wstawki tekstu
                    if (Opis.NumeracjaStopni.KtoraKrawedz == 1) //==Right
                    {
                        // With KtoraKrawedz equal to 1, the label starts at the arrKeyPoints[0]
                        // side, moved to lower X by OdstepOdKrawPrawej. Otherwise it starts at the
                        // arrKeyPoints[7] side, moved to higher X by OdstepOdKrawLewej. Both
                        // anchors move from the step edge towards smaller Y by
                        // OdstepOdKrawStopnia.
                        nptR.X = arrKeyPoints[0].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
                        nptR.Y = arrKeyPoints[0].Y - Biegi[0].Stopien.Szerokosc * s * i - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                    }
                    else
                    {
                        nptR.X = arrKeyPoints[7].X + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
                        nptR.Y = arrKeyPoints[7].Y - Biegi[0].Stopien.Szerokosc * s * i - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                    }

                    // After this translate the label is drawn at (0, 0). The rotation below
                    // therefore turns the text about its own anchor, not about the panel origin.
                    g.TranslateTransform(nptR.X, nptR.Y);

                    //ustaw obrót tekstu
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        // A second X flip cancels the panel mirror for the text alone, so the
                        // lettering is not reversed. Switching to Far alignment makes the text
                        // extend from the anchor towards the mirrored side, which matches the
                        // right-hand layout.
                        g.ScaleTransform(-1, 1);
                        nsfRgr_1M.Alignment = StringAlignment.Far;
                        nsfRgr_1M.LineAlignment = StringAlignment.Far;
                    }
                    // Angles are in degrees. Normalnie adds no turn in this part, because the
                    // tread edges here run across the drawing.
                    switch (Opis.NumeracjaStopni.ObrotTekstu)
                    {
                        case enObrotTekstuOpisu.Normalnie:
                            g.RotateTransform(0f);
                            break;
                        case enObrotTekstuOpisu.DoGoryNogami:
                            g.RotateTransform(180f);
                            break;
                        case enObrotTekstuOpisu.Lewo:
                            g.RotateTransform(-90f);
                            break;
                        case enObrotTekstuOpisu.Prawo:
                            g.RotateTransform(90f);
                            break;
                    }

                    // Cumulative height of step i + 1 with two decimals, written with the current
                    // culture's decimal separator. Example: i = 2 and a riser height of 17.5 give
                    // 52.50. The label reads 3 +52.50 when heights are shown, and 3 otherwise.
                    string ns1 = String.Format("{0:F2}", (i + 1) * Biegi[0].Stopien.Wysokosc);
                    string ns2 = String.Format("{0:F0}", (i + 1));
                    string ns3 = String.Format("{0:F0}", (i + 1)) + " +" + ns1 + "";

                    string nstbRES;
                    if (Opis.NumeracjaStopni.PokazKotyWys == true)
                        nstbRES = ns2 + " +" + ns1 + "";
                    else
                        nstbRES = ns2;

                    //Tekst pokazujący wysokość stopni
                    g.DrawString(nstbRES, nfont, nbr, new PointF(0, 0), nsfRgr_1M);

                    // Resets the coordinate system after the per-step translate and rotate, then
                    // mirrors again for left-hand stairs, so the next label starts from the same
                    // origin.
                    UstawUkladWspolrz(c, g);

                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(WidthOfPanel, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }
            }
            //*********************************
            //--------------------------------
            //********************************* 
            //                _______________ *
            //              //             //| 
            //             //      1      // | 
            //            //             //  | 
            //           //_______________//   
            //           YS0           YS1 *
            //---------------------------------
            PointF arrtmpPrzed_XY_S1_S2 = new PointF(arrKeyPoints[1].X + Zabiegi[2].InfoOdstepDoPunktuZbiegu * s, arrKeyPoints[1].Y);
            // Runs one step past the count, so the last pass draws only the closing tread edge
            // line and its label, and skips the tread outline and riser.
            for (int i = 0; i <= Zabiegi[2].LiczbaStopniZa; i++)
            {
                // On the extra pass, i equals LiczbaStopniZa. With no steps after the turn, the
                // loop still runs once and draws only the edge line at the start point and its
                // label.
                if (i != Zabiegi[2].LiczbaStopniZa)
                {
                    pth.Reset();

                    // The middle straight part runs along +X from arrKeyPoints[1], shifted by
                    // InfoOdstepDoPunktuZbiegu. Step i starts at that X plus i × depth × s.
                    // Example: arrKeyPoints[1].X = 200, offset 10, depth 25, s = 1 and i = 2 give
                    // X = 260.
                    nptL1.X = arrtmpPrzed_XY_S1_S2.X + Biegi[0].Stopien.Szerokosc * s * i;
                    nptL1.Y = arrtmpPrzed_XY_S1_S2.Y + nZmnPoliczek1 * s;
                    nptL2.X = nptL1.X + Biegi[0].Stopien.Szerokosc * s + Biegi[0].Stopien.SzerokoscPlus * s;
                    nptL2.Y = nptL1.Y;
                    pth.AddLine(nptL1, nptL2);

                    nptL1.X = nptL2.X;
                    nptL1.Y = nptL2.Y;
                    nptL2.X = nptL1.X;
                    // Here the stringer indents shift Y, not X, because this part runs across the
                    // drawing. Stringer 1 acts on the arrKeyPoints[1] side and stringer 0 on the
                    // arrKeyPoints[6] side.
                    nptL2.Y = arrKeyPoints[6].Y - nZmnPoliczek0 * s;
                    pth.AddLine(nptL1, nptL2);

                    nptL1.X = nptL2.X;
                    nptL1.Y = nptL2.Y;
                    nptL2.X = nptL1.X - Biegi[0].Stopien.Szerokosc * s - Biegi[0].Stopien.SzerokoscPlus * s;
                    nptL2.Y = nptL1.Y;
                    pth.AddLine(nptL1, nptL2);

                    // CloseFigure draws the fourth side, back along the start edge of the step.
                    pth.CloseFigure();
                    g.DrawPath(np, pth);

                    //-----------------------------------
                    //podstopnica
                    //-----------------------------------
                    if (Biegi[0].Stopien.IsPodstopnica == true)
                    {
                        // Riser lines here are vertical and span from arrKeyPoints[1].Y to
                        // arrKeyPoints[6].Y, without the indents. Example: start X 210, gross
                        // depth 25, i = 1, nosing 4 and s = 1 put the front line at X = 239.
                        nptL3.X = arrtmpPrzed_XY_S1_S2.X + nStopSzerInNoseczBrut * s * i + nNosStopn * s;
                        nptL3.Y = arrKeyPoints[1].Y;
                        nptL4.X = nptL3.X;
                        nptL4.Y = arrKeyPoints[6].Y;
                        g.DrawLine(np, nptL3, nptL4);

                        // Unlike the first straight part, this check has no first-step case, so
                        // the back riser line depends only on the nosing, thickness and depth
                        // sums.
                        if ((nNosStopn + nGrubPodstopn) != nStopSzer)
                        {
                            nptL3.X = arrtmpPrzed_XY_S1_S2.X + nStopSzerInNoseczBrut * s * i + nNosStopn * s + nGrubPodstopn * s; //grubosc podstopnicy
                            nptL3.Y = arrKeyPoints[1].Y;
                            nptL4.X = nptL3.X;
                            nptL4.Y = arrKeyPoints[6].Y;
                            g.DrawLine(np, nptL3, nptL4);
                        }
                    }
                }

                //z opisem
                g.DrawLine(p, arrKeyPoints[1].X + Zabiegi[2].InfoOdstepDoPunktuZbiegu * s + Biegi[0].Stopien.Szerokosc * s * i, arrKeyPoints[1].Y, arrKeyPoints[1].X + Zabiegi[2].InfoOdstepDoPunktuZbiegu * s + Biegi[0].Stopien.Szerokosc * s * i, arrKeyPoints[6].Y);

                //wpisz zwykłe opisy stopni na biegu
                //  tekst niepochylony
                if (Opis.NumeracjaStopni.Pokaz == true)
                {
                    // Both edge choices use the same X: the step edge plus OdstepOdKrawStopnia.
                    // Only Y differs. The right-edge label sits OdstepOdKrawPrawej off
                    // arrKeyPoints[1].Y. The other sits one run width Biegi[0].Szerokosc away,
                    // moved back by OdstepOdKrawLewej. Example: arrKeyPoints[1].Y = 400, width 90,
                    // offset 6 and s = 1 give 316.
                    if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    {
                        nptR.X =
                                  arrKeyPoints[1].X
                                + Zabiegi[2].InfoOdstepDoPunktuZbiegu * s
                                + Biegi[0].Stopien.Szerokosc * s * i
                                + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s; //odsuniacie na odcinku ok. 10mm (skala 1:100)
                        nptR.Y = arrKeyPoints[1].Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s; //odsuniacie rozm pion. słownika opisu ok. 6mm (skala 1:100)
                    }
                    else
                    {
                        nptR.X =
                                arrKeyPoints[1].X
                                + Zabiegi[2].InfoOdstepDoPunktuZbiegu * s
                                + Biegi[0].Stopien.Szerokosc * s * i
                                + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s; //odsuniacie na odcinku ok. 10mm (skala 1:100)
                        nptR.Y = arrKeyPoints[1].Y - Biegi[0].Szerokosc * s + Opis.NumeracjaStopni.OdstepOdKrawLewej * s; //odsuniacie rozm pion. słownika opisu ok. 6mm (skala 1:100)
                    }


                    // The translate puts the anchor at the local origin, so the rotation below
                    // turns the label about it.
                    g.TranslateTransform(nptR.X, nptR.Y);

                    //ustaw obrót tekstu
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.ScaleTransform(-1, 1);
                        nsfRgr_1M.Alignment = StringAlignment.Far;
                        nsfRgr_1M.LineAlignment = StringAlignment.Far;
                    }
                    switch (Opis.NumeracjaStopni.ObrotTekstu)
                    {
                        // Unlike in the straight parts, Normalnie turns the text a quarter turn
                        // here, in opposite directions for the two hands. The text then lines up
                        // with the treads, which are vertical lines in this part.
                        case enObrotTekstuOpisu.Normalnie:
                            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                                g.RotateTransform(-90);
                            else
                                g.RotateTransform(90);
                            break;
                        case enObrotTekstuOpisu.DoGoryNogami:
                            g.RotateTransform(180);
                            break;
                        case enObrotTekstuOpisu.Lewo:
                            g.RotateTransform(-90);
                            break;
                        case enObrotTekstuOpisu.Prawo:
                            g.RotateTransform(90);
                            break;
                    }

                    // Numbering continues after the straight steps and the winders of the first
                    // turn. Example: 3 steps before, 4 winders and i = 0 give step 8. Its height
                    // label is 8 × Wysokosc.
                    string ns1 = String.Format("{0:F2}", (Zabiegi[2].LiczbaStopniPrzed + Zabiegi[2].LiczbaStopniZabiegowych + i + 1) * Biegi[0].Stopien.Wysokosc);
                    string ns2 = String.Format("{0:F0}", (Zabiegi[2].LiczbaStopniPrzed + Zabiegi[2].LiczbaStopniZabiegowych + i + 1)); ;
                    string ns3 = String.Format("{0:F0}", (i + 1)) + " +" + ns1 + "";

                    string nstbRES;
                    if (Opis.NumeracjaStopni.PokazKotyWys == true)
                        nstbRES = ns2 + " +" + ns1 + "";
                    else
                        nstbRES = ns2;

                    //Tekst pokazujący wysokość stopni
                    g.DrawString(nstbRES, nfont, nbr, new PointF(0, 0), nsfRgr_1M);

                    // The reset returns to the base transform and the mirror is applied again, so
                    // the next pass starts from the same state as the first.
                    UstawUkladWspolrz(c, g);

                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(WidthOfPanel, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }
            }
            //------------------------------
            //rysuj początek osi ślimaka
            //------------------------------
            if ((Zabiegi[2].PokazSciezke == true) & (Zabiegi[2].OdstepOdWewnPoliczka > 0))
            {
                //linia  1
                System.Drawing.Pen npSciez;
                // Path marker of the first turn, drawn in red and only when it is enabled with a
                // positive offset. It consists of a line at X = arrKeyPoints[1].X − offset, a
                // quarter arc, and a line at Y = arrKeyPoints[1].Y − offset. Example: corner (200,
                // 400), offset 30 and s = 1 make the first line end at (170, 400).
                npSciez = new Pen(System.Drawing.Color.Red, (float)widthPenSciezka);
                // The arc's square has a side of twice the offset and is centred on
                // arrKeyPoints[1]. Starting at −180 and sweeping 90 degrees, the arc runs from
                // (1.X − offset, 1.Y) to (1.X, 1.Y − offset), which are the inner ends of the two
                // lines.
                g.DrawLine(npSciez,
                                       arrKeyPoints[1].X - Zabiegi[2].OdstepOdWewnPoliczka * s, //przesunięte pkt X
                                       arrKeyPoints[1].Y + Zabiegi[2].InfoOdstepDoPunktuZbiegu * s,
                                       arrKeyPoints[1].X - Zabiegi[2].OdstepOdWewnPoliczka * s, //przesunięte pkt X
                                       arrKeyPoints[1].Y);
                //łuk
                g.DrawArc(npSciez, arrKeyPoints[1].X - Zabiegi[2].OdstepOdWewnPoliczka * s, //przesuniety pkt X
                                   arrKeyPoints[1].Y - Zabiegi[2].OdstepOdWewnPoliczka * s,
                                       Zabiegi[2].OdstepOdWewnPoliczka * s * 2,
                                   Zabiegi[2].OdstepOdWewnPoliczka * s * 2,
                                   -180, 90);
                //linia  2
                g.DrawLine(npSciez,
                                       arrKeyPoints[1].X,
                                       arrKeyPoints[1].Y - Zabiegi[2].OdstepOdWewnPoliczka * s,
                                       arrKeyPoints[1].X + Zabiegi[2].InfoOdstepDoPunktuZbiegu * s, //przesunięte pkt X
                                       arrKeyPoints[1].Y - Zabiegi[2].OdstepOdWewnPoliczka * s);
            }
            //----------------
            //Analizuj geometrię zbiegu
            //Szuka wszystkich punktów zbiegu
            //----------------
            pth = new GraphicsPath();
            float nNewpt_X;
            float nNewpt_Y;
            // Origin of the first turn's winder data. Stored coordinates are offsets whose Y
            // points the other way, so after scaling X is added and Y is subtracted. Example: an
            // offset of (10, 20) with s = 2 from origin (200, 400) lands at (220, 360).
            nNewpt_X = arrKeyPoints[1].X;
            nNewpt_Y = arrKeyPoints[1].Y;

            // Step number of the last outline drawn. It starts at 0, so an entry numbered 0 gets
            // no outline, and an entry repeating the previous number is passed over.
            int num = 0;
            //szukaj stopni 
            StopienInfo nStopInfo = new StopienInfo(0, 0);
            List<Punkt> nptsArr;
            int nwsp_index = -1;
            // Number of straight steps before the first turn. Zero means the turn starts the
            // stair, and that changes the riser test below.
            int lKr = Zabiegi[2].LiczbaStopniPrzed;
            // Steps in StopnieFullInfo are listed point by point. A new outline is drawn only when
            // the step number changes, which skips repeated entries for the same step.
            foreach (StopienInfo s_ in Zabiegi[2].StopnieFullInfo)
            {
                // Counts every entry, repeats included, so it is 0 only on the very first entry of
                // StopnieFullInfo.
                nwsp_index++;
                if (num != s_.NumStopnia)
                {
                    pth.Reset();
                    nptsArr = s_.Wspolrzedne;
                    // The point pairs trace the listed points in order, then CloseFigure joins the
                    // last point back to the first.
                    for (int punkty = 0; punkty < (s_.Wspolrzedne.Count - 1); punkty++)
                    {
                        // Each pair of consecutive points becomes one edge. A list of n points
                        // gives n − 1 edges, and CloseFigure adds the last one.
                        pth.AddLine(nNewpt_X + (float)nptsArr[punkty].X * s,
                            nNewpt_Y - (float)nptsArr[punkty].Y * s,
                            nNewpt_X + (float)nptsArr[punkty + 1].X * s,
                            nNewpt_Y - (float)nptsArr[punkty + 1].Y * s
                        );
                    }
                    pth.CloseFigure();
                    g.DrawPath(np, pth);
                    num = s_.NumStopnia;

                    //-----------------------------------
                    //PODSTOPNICA
                    //-----------------------------------
                    if (Biegi[0].Stopien.IsPodstopnica == true)
                    {
                        //szukaj podstopnicy
                        foreach (StopienInfo podst in Zabiegi[2].PodstopnieInfo)
                        {
                            // Takes the first riser record with the same step number. If none
                            // matches, nptsArr still holds the tread's own points, and the riser
                            // lines below are then drawn between the tread's corners.
                            if (podst.NumStopnia == s_.NumStopnia)
                            {
                                nStopInfo = podst;
                                nptsArr = nStopInfo.Wspolrzedne;
                                break;
                            }
                        }
                        // The front riser line runs from point 0 to point 3 and the back one from
                        // point 1 to point 2. The record used must therefore hold at least four
                        // points.
                        nptL3.X = nNewpt_X + (float)nptsArr[0].X * s;
                        nptL3.Y = nNewpt_Y - (float)nptsArr[0].Y * s;
                        nptL4.X = nNewpt_X + (float)nptsArr[3].X * s;
                        nptL4.Y = nNewpt_Y - (float)nptsArr[3].Y * s;
                        g.DrawLine(np, nptL3, nptL4);

                        // The back riser line is also drawn for the very first winder when no
                        // straight steps come before it.
                        if ((nwsp_index == 0) & (lKr == 0) || (nNosStopn + nGrubPodstopn) != nStopSzer)
                        {
                            nptL3.X = nNewpt_X + (float)nptsArr[1].X * s;
                            nptL3.Y = nNewpt_Y - (float)nptsArr[1].Y * s;
                            nptL4.X = nNewpt_X + (float)nptsArr[2].X * s;
                            nptL4.Y = nNewpt_Y - (float)nptsArr[2].Y * s;
                            g.DrawLine(np, nptL3, nptL4);
                        }
                    }
                }
            }

            //Dlugosc zbiegu 2d
            int lszKr = Zabiegi[2].LiczbaStopniZabiegowych;
            // An odd number of winders is rounded up to the next even number. Example: 3 winders
            // give 4 outlines, since the middle step is split in two along the diagonal.
            int liter_stopn2 = lszKr % 2 == 0 ? lszKr : lszKr + 1; //[0 do liczba stopni w zabiegu]                                     
            // Each winder outline is drawn in pen p as the closed quadrilateral 0→1→2→3→0, taken
            // from its first four points relative to arrKeyPoints[1]. StopnieZabInfo must hold at
            // least the rounded-up number of entries.
            for (int stopnie = 0; stopnie < liter_stopn2; stopnie++) //[0 do liczba stopni w zabiegu]
            {
                for (int i = 0; i < 3; i++)
                {
                    g.DrawLine(p, arrKeyPoints[1].X + (float)Zabiegi[2].StopnieZabInfo[stopnie].Wspolrzedne[i].X * s,
                       arrKeyPoints[1].Y - (float)Zabiegi[2].StopnieZabInfo[stopnie].Wspolrzedne[i].Y * s,
                       arrKeyPoints[1].X + (float)Zabiegi[2].StopnieZabInfo[stopnie].Wspolrzedne[i + 1].X * s,
                       arrKeyPoints[1].Y - (float)Zabiegi[2].StopnieZabInfo[stopnie].Wspolrzedne[i + 1].Y * s);
                }
                g.DrawLine(p, arrKeyPoints[1].X + (float)Zabiegi[2].StopnieZabInfo[stopnie].Wspolrzedne[3].X * s,
                       arrKeyPoints[1].Y - (float)Zabiegi[2].StopnieZabInfo[stopnie].Wspolrzedne[3].Y * s,
                       arrKeyPoints[1].X + (float)Zabiegi[2].StopnieZabInfo[stopnie].Wspolrzedne[0].X * s,
                       arrKeyPoints[1].Y - (float)Zabiegi[2].StopnieZabInfo[stopnie].Wspolrzedne[0].Y * s);
            }

            // With an odd count, the diagonal through the split middle step is drawn over in the
            // background colour, so it reads as a single step.
            if (lszKr % 2 != 0)
            {
                // The diagonal runs from arrKeyPoints[1] to arrKeyPoints[6] and is drawn one unit
                // wide.
                g.DrawLine(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo, 1), arrKeyPoints[1].X, arrKeyPoints[1].Y, arrKeyPoints[6].X, arrKeyPoints[6].Y);
            }

            //wpisz zwykłe opisy stopni na zabiegu
            //tekst pochylony
            //czy jest opis stopni
            if (Opis.NumeracjaStopni.Pokaz == true)
            {
                // Scratch point holding the chosen corner of each winder in drawing coordinates.
                PointF arrtmpPrzed_XY_Stopien_0 = new PointF();
                //ustaw przypis numeracji stopni dla stopni przed zbiegiem
                int licznik_stopnie = Zabiegi[2].LiczbaStopniPrzed;

                //poprzednik DIV by 2
                int wsp_index_stopien_1 = lszKr % 2 == 0 ? lszKr / 2 : lszKr / 2 + 1;
                // First half of the winders, with the split middle step counted once. Example: 3
                // winders give 2 labels here, and 4 winders also give 2.
                for (int Wsp_index_stopien = 0; Wsp_index_stopien < wsp_index_stopien_1; Wsp_index_stopien++)
                {
                    // For KtoraKrawedz 1, the anchor is corner 0 moved to lower X by
                    // OdstepOdKrawPrawej. Otherwise it is corner 3 moved to higher X by
                    // OdstepOdKrawLewej. Both are then moved along Y by OdstepOdKrawStopnia and by
                    // the slope shift.
                    if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    {
                        // Shifts the label along the slanted edge by the offset times the edge's
                        // rise over run. A vertical edge, where the X difference is zero, makes
                        // this divide by zero.
                        float sum_calk = ((Opis.NumeracjaStopni.OdstepOdKrawPrawej) * s) * Math.Abs(((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].Y * s) - ((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].Y * s)) / Math.Abs(((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].X * s) - ((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].X * s)); //przeciwprostokatna trójkata prostokatnego

                        arrtmpPrzed_XY_Stopien_0.X = arrKeyPoints[1].X + (float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].X * s;
                        arrtmpPrzed_XY_Stopien_0.Y = arrKeyPoints[1].Y - (float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].Y * s;
                        // Example of the slope shift: offset 6, s = 1, a Y difference of 30 and an
                        // X difference of 90 give sum_calk = 2. The anchor Y then decreases by
                        // OdstepOdKrawStopnia plus 2.
                        nptR.X = arrtmpPrzed_XY_Stopien_0.X - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
                        nptR.Y = arrtmpPrzed_XY_Stopien_0.Y - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s - sum_calk;

                    }
                    else
                    {
                        float sum_calk = ((Opis.NumeracjaStopni.OdstepOdKrawLewej) * s) * Math.Abs(((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].Y * s) - ((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].Y * s)) / Math.Abs(((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].X * s) - ((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].X * s)); //przeciwprostokatna trójkata prostokatnego
                        arrtmpPrzed_XY_Stopien_0.X = arrKeyPoints[1].X + (float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].X * s;
                        arrtmpPrzed_XY_Stopien_0.Y = arrKeyPoints[1].Y - (float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].Y * s;
                        nptR.X = arrtmpPrzed_XY_Stopien_0.X + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
                        // On the other edge the slope shift is added to Y instead of subtracted.
                        nptR.Y = arrtmpPrzed_XY_Stopien_0.Y - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s + sum_calk;

                    }


                    // The label is again drawn at the local origin, so the rotation turns it about
                    // the anchor.
                    g.TranslateTransform(nptR.X, nptR.Y);

                    //ustaw obrót tekstu
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        // Cancels the panel mirror for the text only. Unlike in the straight
                        // parts, the alignment is left unchanged here.
                        g.ScaleTransform(-1, 1);
                    }

                    //kąt obracania tekstu
                    float prostopadla = (float)(Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].Y - Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].Y);
                    // Both sides of the ratio are unscaled, so the text angle does not depend on
                    // s.
                    float przyprostokatna = Biegi[0].Szerokosc;
                    // Text angle from the edge rise over the run width, in degrees. Example: a
                    // rise of 30 over a width of 90 gives about 18.4 degrees.
                    var rotat_angle = (Math.Atan(prostopadla / przyprostokatna) * (180 / Math.PI));
                    // The flipped local X axis reverses the sense of rotation, so a left-hand
                    // stair turns by the negative angle to match the mirrored edge.
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                        g.RotateTransform((float)-rotat_angle);
                    else
                        g.RotateTransform((float)rotat_angle);

                    // The counter is raised before formatting, so the first winder is numbered one
                    // past the straight steps. Example: 3 steps before give 4.
                    licznik_stopnie += 1;
                    string ns1 = String.Format("{0:F2}", (licznik_stopnie * Biegi[0].Stopien.Wysokosc));
                    string ns2 = String.Format("{0:F0}", (licznik_stopnie));
                    string ns3 = String.Format("{0:F0}", (licznik_stopnie)) + " +" + ns1 + "";

                    string nstbRES;
                    if (Opis.NumeracjaStopni.PokazKotyWys == true)
                        nstbRES = ns2 + " +" + ns1 + "";
                    else
                        nstbRES = ns2;

                    //Tekst pokazujący wysokość stopni
                    g.DrawString(nstbRES, nfont, nbr, new PointF(0, 0), nsfRgr_1M);

                    UstawUkladWspolrz(c, g);
                    // Restores the saved state and saves it again, so the label's rotation does
                    // not carry into the next step.
                    g.Restore(gsPanOrigin);
                    // Graphics.Restore also discards the state it returns to, so gsPanOrigin is
                    // saved again at once to be usable for the next label. gsPanOrigin is not a
                    // local, so this method shares that state with the rest of the class.
                    gsPanOrigin = g.Save();

                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(WidthOfPanel, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }

                // For an odd count, the index skips past the half of the split middle step that is
                // already labelled.
                int wsp_index_stopien_2l = lszKr % 2 == 0 ? wsp_index_stopien_1 : wsp_index_stopien_1 + 1;
                // Second half of the winders. For an odd count the start index skips one entry.
                // With 3 winders the first loop labels entries 0 and 1 and this loop labels only
                // entry 3. With 4 winders this loop labels entries 2 and 3.
                for (int Wsp_index_stopien = wsp_index_stopien_2l; Wsp_index_stopien < (lszKr % 2 == 0 ? lszKr : lszKr + 1); Wsp_index_stopien++)
                {
                    if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    {
                        // The shift ratio is inverted here, X difference over Y difference,
                        // because these edges lean towards the other leg of the turn. Example:
                        // offset 6, s = 1, an X difference of 30 and a Y difference of 90 give 2.
                        float sfor_katal = ((Opis.NumeracjaStopni.OdstepOdKrawPrawej) * s) * Math.Abs(((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].X * s) - ((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].X * s)) / Math.Abs(((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].Y * s) - ((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].Y * s));

                        arrtmpPrzed_XY_Stopien_0.X = arrKeyPoints[1].X + (float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].X * s;
                        arrtmpPrzed_XY_Stopien_0.Y = arrKeyPoints[1].Y - (float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].Y * s;
                        // The anchor moves along X by OdstepOdKrawStopnia less the shift, and
                        // along Y by the edge offset. The axes are swapped compared with the first
                        // half.
                        nptR.X = arrtmpPrzed_XY_Stopien_0.X + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s - sfor_katal; //odsuniacie na odcinku ok. 10mm w skali 1:100 
                        nptR.Y = arrtmpPrzed_XY_Stopien_0.Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s; //odsuniacie rozm pion. słownika opisu ok. 6mm w skali 1:100
                    }
                    else
                    {
                        float sfor_katal = ((Opis.NumeracjaStopni.OdstepOdKrawLewej) * s) * Math.Abs(((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].X * s) - ((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].X * s)) / Math.Abs(((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].Y * s) - ((float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].Y * s));
                        arrtmpPrzed_XY_Stopien_0.X = arrKeyPoints[1].X + (float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].X * s;
                        arrtmpPrzed_XY_Stopien_0.Y = arrKeyPoints[1].Y - (float)Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].Y * s;
                        nptR.X = arrtmpPrzed_XY_Stopien_0.X + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s + sfor_katal;
                        nptR.Y = arrtmpPrzed_XY_Stopien_0.Y + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
                    }


                    g.TranslateTransform(nptR.X, nptR.Y);

                    //ustaw obrót tekstu
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.ScaleTransform(-1, 1);
                    }


                    //kąt obracania tekstu
                    float prostopadla = (float)(Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[0].X - Zabiegi[2].StopnieZabInfo[Wsp_index_stopien].Wspolrzedne[3].X);
                    double przyprostokatna = Biegi[0].Szerokosc;
                    // The second half uses the width over the X difference, which turns the text
                    // with the second leg of the turn. A zero X difference makes the angle 90
                    // degrees.
                    var rotat_angle = Math.Atan(przyprostokatna / prostopadla) * (180 / Math.PI);

                    // Opposite signs for the two hands, for the same reason as in the first half.
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                        g.RotateTransform((float)-rotat_angle);
                    else
                        g.RotateTransform((float)rotat_angle);

                    // The counter carries on from the first half without a reset, so the numbers
                    // stay consecutive across the turn.
                    licznik_stopnie += 1;
                    string ns1 = String.Format("{0:F2}", (licznik_stopnie * Biegi[0].Stopien.Wysokosc));
                    string ns2 = String.Format("{0:F0}", (licznik_stopnie));
                    string ns3 = String.Format("{0:F0}", (licznik_stopnie)) + " +" + ns1 + "";

                    string nstbRES;
                    if (Opis.NumeracjaStopni.PokazKotyWys == true)
                        nstbRES = ns2 + " +" + ns1 + "";
                    else
                        nstbRES = ns2;

                    //Tekst pokazujący wysokość stopni
                    g.DrawString(nstbRES, nfont, nbr, new PointF(0, 0), nsfRgr_1M);

                    UstawUkladWspolrz(c, g);
                    g.Restore(gsPanOrigin);
                    gsPanOrigin = g.Save();
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(WidthOfPanel, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }
            }
            //*********************************
            //--------------------------------
            //********************************* 
            //                X0           X3 *
            //                _______________ *
            //              //             //
            //             //      2      //
            //            //             //
            //           //_______________//
            //YS1               
            //---------------------------------
            if (Zabiegi[3].PokazSciezke == true & Zabiegi[3].OdstepOdWewnPoliczka > 0)
            {
                //linia  1
                System.Drawing.Pen npSciez;
                // Path marker of the second turn, drawn on the same conditions as the first. It
                // starts with a line along Y = arrKeyPoints[2].Y − offset that ends at
                // arrKeyPoints[2].X. Next comes an arc from −90 sweeping 90 degrees, ending at
                // (2.X + offset, 2.Y). Last is a line along X = 2.X + offset, out to 2.Y +
                // InfoOdstepDoPunktuZbiegu.
                npSciez = new Pen(System.Drawing.Color.Red, (float)widthPenSciezka);
                g.DrawLine(npSciez,
                                        arrKeyPoints[2].X - Zabiegi[3].InfoOdstepDoPunktuZbiegu * s,
                                          arrKeyPoints[2].Y - Zabiegi[3].OdstepOdWewnPoliczka * s,

                                         arrKeyPoints[2].X,
                                        arrKeyPoints[2].Y - Zabiegi[3].OdstepOdWewnPoliczka * s
                                  );
                //łuk
                g.DrawArc(npSciez, arrKeyPoints[2].X - Zabiegi[3].OdstepOdWewnPoliczka * s,
                                   arrKeyPoints[2].Y - Zabiegi[3].OdstepOdWewnPoliczka * s,
                                       Zabiegi[3].OdstepOdWewnPoliczka * s * 2,
                                   Zabiegi[3].OdstepOdWewnPoliczka * s * 2,
                                   -90, 90);
                //linia  2
                g.DrawLine(npSciez,
                                        arrKeyPoints[2].X + (Zabiegi[3].OdstepOdWewnPoliczka) * s,
                                        arrKeyPoints[2].Y,
                                       arrKeyPoints[2].X + (Zabiegi[3].OdstepOdWewnPoliczka) * s,
                                         arrKeyPoints[2].Y + Zabiegi[3].InfoOdstepDoPunktuZbiegu * s

                                  );

            }

            // A fresh path for the second turn. Its winder offsets are measured from
            // arrKeyPoints[2], not from arrKeyPoints[1].
            pth = new GraphicsPath();

            //z koordynatami stopnia z = 1...
            //X(z) = X(z - 1) + X(z)
            //Y(z) = Y(z - 1) + Y(z)
            nNewpt_X = arrKeyPoints[2].X;
            nNewpt_Y = arrKeyPoints[2].Y;

            // Reset so the second turn's step numbers are compared from scratch. Its first entry
            // is drawn unless that entry is numbered 0.
            num = 0;
            foreach (StopienInfo s_ in Zabiegi[3].StopnieFullInfo)
            {

                if (num != s_.NumStopnia)
                {
                    pth.Reset();
                    // Same point-pair tracing as in the first turn, relative to the new origin.
                    nptsArr = s_.Wspolrzedne;
                    for (int punkty = 0; punkty < (s_.Wspolrzedne.Count - 1); punkty++)
                    {
                        pth.AddLine(
                                nNewpt_X + (float)nptsArr[punkty].X * s,
                            nNewpt_Y - (float)nptsArr[punkty].Y * s,
                            nNewpt_X + (float)nptsArr[punkty + 1].X * s,
                            nNewpt_Y - (float)nptsArr[punkty + 1].Y * s
                        );
                    }

                    pth.CloseFigure();
                    g.DrawPath(np, pth);
                    num = s_.NumStopnia;

                    //-----------------------------------
                    //PODSTOPNICA
                    //-----------------------------------
                    if (Biegi[0].Stopien.IsPodstopnica == true)
                    {
                        //szukaj podstopnicy
                        foreach (StopienInfo podst in Zabiegi[3].PodstopnieInfo)
                        {
                            // As in the first turn, if no riser record matches, the riser lines
                            // use the tread's own points.
                            if (podst.NumStopnia == s_.NumStopnia)
                            {
                                nStopInfo = podst;
                                nptsArr = nStopInfo.Wspolrzedne;
                                break;
                            }
                        }
                        nptL3.X = nNewpt_X + (float)nptsArr[0].X * s;
                        nptL3.Y = nNewpt_Y - (float)nptsArr[0].Y * s;
                        nptL4.X = nNewpt_X + (float)nptsArr[3].X * s;
                        nptL4.Y = nNewpt_Y - (float)nptsArr[3].Y * s;
                        g.DrawLine(np, nptL3, nptL4);

                        // The second turn has no first-winder exception. The back riser line
                        // depends only on nosing, thickness and depth.
                        if ((nNosStopn + nGrubPodstopn) != nStopSzer)
                        {
                            nptL3.X = nNewpt_X + (float)nptsArr[1].X * s;
                            nptL3.Y = nNewpt_Y - (float)nptsArr[1].Y * s;
                            nptL4.X = nNewpt_X + (float)nptsArr[2].X * s;
                            nptL4.Y = nNewpt_Y - (float)nptsArr[2].Y * s;
                            g.DrawLine(np, nptL3, nptL4);
                        }
                    }
                }
            }

            // lszKr now holds the second turn's winder count, and every later use of it refers to
            // Zabiegi[3].
            lszKr = Zabiegi[3].LiczbaStopniZabiegowych;
            // Rounded up to even, as for the first turn. Example: 5 winders give 6 outlines.
            int licznik_stopien_Slim = lszKr % 2 == 0 ? lszKr : lszKr + 1;
            for (int stopnie = 0; stopnie < licznik_stopien_Slim; stopnie++) //[0 do liczba stopni w zabiegu]
            {
                for (int i = 0; i < 3; i++)
                {
                    // Each winder of the second turn is outlined as the closed quadrilateral
                    // 0→1→2→3→0, relative to arrKeyPoints[2].
                    g.DrawLine(p, arrKeyPoints[2].X + (float)Zabiegi[3].StopnieZabInfo[stopnie].Wspolrzedne[i].X * s,
                       arrKeyPoints[2].Y - (float)Zabiegi[3].StopnieZabInfo[stopnie].Wspolrzedne[i].Y * s,
                       arrKeyPoints[2].X + (float)Zabiegi[3].StopnieZabInfo[stopnie].Wspolrzedne[i + 1].X * s,
                       arrKeyPoints[2].Y - (float)Zabiegi[3].StopnieZabInfo[stopnie].Wspolrzedne[i + 1].Y * s);
                }
                g.DrawLine(p, arrKeyPoints[2].X + (float)Zabiegi[3].StopnieZabInfo[stopnie].Wspolrzedne[3].X * s,
                   arrKeyPoints[2].Y - (float)Zabiegi[3].StopnieZabInfo[stopnie].Wspolrzedne[3].Y * s,
                   arrKeyPoints[2].X + (float)Zabiegi[3].StopnieZabInfo[stopnie].Wspolrzedne[0].X * s,
                   arrKeyPoints[2].Y - (float)Zabiegi[3].StopnieZabInfo[stopnie].Wspolrzedne[0].Y * s);

                // After the last winder, if the last step is not at floor height, the tread edge
                // and riser lines are drawn one extra depth below the top edge.
                if ((stopnie == licznik_stopien_Slim - 1) & (Biegi[0].OstStopienNaWysKond == false))
                {
                    // Drawn on the last pass only. It is one tread edge, SzerokoscPlus × s before
                    // arrKeyPoints[3].Y, spanning from arrKeyPoints[2].X less the stringer 1
                    // indent to arrKeyPoints[4].X plus the stringer 0 indent.
                    g.DrawLine(np, arrKeyPoints[2].X - nZmnPoliczek1 * s,
                      arrKeyPoints[3].Y - Biegi[0].Stopien.SzerokoscPlus * s,
                      arrKeyPoints[4].X + nZmnPoliczek0 * s,
                     arrKeyPoints[3].Y - Biegi[0].Stopien.SzerokoscPlus * s
                    );

                    //-----------------------------------
                    //podstopnica
                    //-----------------------------------
                    if (Biegi[0].Stopien.IsPodstopnica == true)
                    {
                        nptL3.X = arrKeyPoints[3].X;
                        // Front riser line at arrKeyPoints[3].Y, less the extra depth, plus the
                        // nosing. Example: arrKeyPoints[3].Y = 100, extra 3, nosing 4 and s = 1
                        // give Y = 101. The back line adds the thickness, so a thickness of 2
                        // gives 103.
                        nptL3.Y = arrKeyPoints[3].Y - nStopSzer * s + nNosStopn * s;
                        nptL4.X = arrKeyPoints[4].X;
                        nptL4.Y = nptL3.Y;
                        g.DrawLine(np, nptL3, nptL4);

                        if ((nNosStopn + nGrubPodstopn) != nStopSzer)
                        {
                            nptL3.X = arrKeyPoints[3].X;
                            nptL3.Y = arrKeyPoints[3].Y - nStopSzer * s + nNosStopn * s + nGrubPodstopn * s;
                            nptL4.X = arrKeyPoints[4].X;
                            nptL4.Y = nptL3.Y;
                            g.DrawLine(np, nptL3, nptL4);
                        }
                    }

                }
            }
            //pokaz srodek
            if (lszKr % 2 != 0)
            {
                // Diagonal of the second turn, from arrKeyPoints[2] to arrKeyPoints[5], drawn over
                // in the background colour for an odd count.
                g.DrawLine(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo, 1),
                    arrKeyPoints[2].X,
                    arrKeyPoints[2].Y,
                    arrKeyPoints[5].X,
                    arrKeyPoints[5].Y);
            }
            //wpisz zwykłe opisy stopni na biegu
            //tekst pochylony
            if (Opis.NumeracjaStopni.Pokaz == true)
            {
                // Far with Near puts the right end and the top of the text at the anchor, so these
                // labels hang below and to the left of it.
                nsfRgr_1M.Alignment = StringAlignment.Far;
                nsfRgr_1M.LineAlignment = StringAlignment.Near;
                PointF nptL = new PointF();
                // Example: 3 steps before, 4 winders and 2 steps after in the first turn give 9,
                // so the counter for this turn starts from there.
                int licznik = Zabiegi[2].LiczbaStopniPrzed + Zabiegi[2].LiczbaStopniZabiegowych + Zabiegi[2].LiczbaStopniZa;
                // Number of the last step before the second turn. Labels of that turn continue
                // from here.
                int a = lszKr % 2 == 0 ? lszKr / 2 : lszKr / 2 + 1;
                // First half of the second turn's winders. The pass for i = 0 still advances the
                // counter but draws no text, so that winder's number is not shown.
                for (int i = 0; i < a; i++)
                {
                    if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    {
                        float suma_calki = ((Opis.NumeracjaStopni.OdstepOdKrawPrawej) * s) * Math.Abs(((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].X * s) - ((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].X * s)) / Math.Abs(((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].Y * s) - ((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].Y * s));
                        nptL.X = arrKeyPoints[2].X + (float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].X * s;
                        nptL.Y = arrKeyPoints[2].Y - (float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].Y * s;
                        // The anchor moves along X by OdstepOdKrawStopnia plus the slope shift and
                        // along Y by the edge offset. Example: offset 6, s = 1, an X difference of
                        // 30 and a Y difference of 90 give a shift of 2.
                        nptR.X = nptL.X + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s + suma_calki; //odsuniacie na odcinku ok. 10mm w skali 1:100
                        nptR.Y = nptL.Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s; //odsuniacie rozm pion. słownika opisu ok. 6mm w skali 1:100
                    }
                    else
                    {
                        float suma_calki = ((Opis.NumeracjaStopni.OdstepOdKrawLewej) * s) * Math.Abs(((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].X * s) - ((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].X * s)) / Math.Abs(((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].Y * s) - ((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].Y * s));
                        nptL.X = arrKeyPoints[2].X + (float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].X * s;
                        nptL.Y = arrKeyPoints[2].Y - (float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].Y * s;
                        nptR.X = nptL.X + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s - suma_calki; // odsuniacie na odcinku ok. 10mm w skali 1:100 
                        nptR.Y = nptL.Y + Opis.NumeracjaStopni.OdstepOdKrawLewej * s; // odsuniacie rozm pion. słownika opisu ok. 6mm w skali 1:100 
                    }


                    // The label is drawn at the local origin after this translate.
                    g.TranslateTransform(nptR.X, nptR.Y);

                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        // Cancels the panel mirror for the text and switches to Near/Near, so the
                        // label extends towards the mirrored side.
                        g.ScaleTransform(-1, 1);
                        nsfRgr_1M.Alignment = StringAlignment.Near;
                        nsfRgr_1M.LineAlignment = StringAlignment.Near;
                    }

                    float prostopadla = (float)(Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].X - Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].X);
                    double przyprostokatna = Biegi[0].Szerokosc;
                    // Angle from the X difference over the run width. Example: 30 over 90 gives
                    // about 18.4 degrees, so a right-hand stair turns the text by −71.6 degrees
                    // and a left-hand one by +71.6.
                    var rotat_angle = Math.Atan(prostopadla / przyprostokatna) * (180 / Math.PI);
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                        g.RotateTransform((float)(90 - rotat_angle));
                    else
                        g.RotateTransform((float)(-(90 - rotat_angle)));

                    // Advanced on every pass, including the one whose text is not drawn.
                    licznik += 1;
                    string ns1 = String.Format("{0:F2}", (licznik * Biegi[0].Stopien.Wysokosc));
                    string ns2 = String.Format("{0:F0}", (licznik));
                    string ns3 = String.Format("{0:F0}", (licznik)) + " +" + ns1 + "";

                    string nstbRES;
                    if (Opis.NumeracjaStopni.PokazKotyWys == true)
                        nstbRES = ns2 + " +" + ns1 + "";
                    else
                        nstbRES = ns2;

                    //Tekst pokazujący wysokość stopni
                    if (i != 0) g.DrawString(nstbRES, nfont, nbr, new PointF(0, 0), nsfRgr_1M);

                    UstawUkladWspolrz(c, g);
                    g.Restore(gsPanOrigin);
                    gsPanOrigin = g.Save();
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(WidthOfPanel, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }
                // Set again here because the left-hand branch above changes the alignment on every
                // pass.
                nsfRgr_1M.Alignment = StringAlignment.Far;
                nsfRgr_1M.LineAlignment = StringAlignment.Near;
                // For an odd count one entry is skipped, as in the first turn. Example: 3 winders
                // give a = 2, so this loop starts at 3 and stops before 4.
                int a1 = lszKr % 2 != 0 ? a + 1 : a + 0;
                // Both branches give the same value, so the loop always ends at the rounded-up
                // winder count.
                int b1 = lszKr % 2 != 0 ? licznik_stopien_Slim : licznik_stopien_Slim;
                for (int i = a1; i < b1; i++)
                {

                    //strona prawa schodów
                    if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    {
                        // Here the shift uses the Y difference over the X difference again. The
                        // anchor moves along X by the edge offset and along Y by
                        // OdstepOdKrawStopnia, less the shift.
                        float suma_calki = ((Opis.NumeracjaStopni.OdstepOdKrawPrawej) * s) * Math.Abs(((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].Y * s) - ((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].Y * s)) / Math.Abs(((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].X * s) - ((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].X * s));
                        nptL.X = arrKeyPoints[2].X + (float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].X * s;
                        nptL.Y = arrKeyPoints[2].Y - (float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].Y * s;
                        nptR.X = nptL.X + Opis.NumeracjaStopni.OdstepOdKrawPrawej * s; //odsuniacie na odcinku ok. 10mm w skali 1:100 
                        nptR.Y = nptL.Y + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s - suma_calki; //odsuniacie rozm pion. słownika opisu ok. 6mm w skali 1:100
                    }
                    else
                    {
                        float suma_calki = ((Opis.NumeracjaStopni.OdstepOdKrawLewej) * s) * Math.Abs(((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].Y * s) - ((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].Y * s)) / Math.Abs(((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].X * s) - ((float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].X * s));
                        {
                            nptL.X = arrKeyPoints[2].X + (float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].X * s;
                            nptL.Y = arrKeyPoints[2].Y - (float)Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].Y * s;
                        }
                        nptR.X = nptL.X - Opis.NumeracjaStopni.OdstepOdKrawLewej * s; //odsuniacie na odcinku ok. 10mm w skali 1:100
                        nptR.Y = nptL.Y + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s + suma_calki; //odsuniacie rozm pion. słownika opisu ok. 6mm w skali 1:100
                    }

                    // The label is drawn at the local origin after this translate.
                    g.TranslateTransform(nptR.X, nptR.Y);

                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.ScaleTransform(-1, 1);
                        nsfRgr_1M.Alignment = StringAlignment.Near;
                        nsfRgr_1M.LineAlignment = StringAlignment.Near;
                    }


                    // Angle from the Y difference over the run width, applied with opposite signs
                    // for the two hands. Example: 30 over 90 gives about 18.4 degrees, turned by
                    // −18.4 on a right-hand stair.
                    float prostopadla = (float)(Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[3].Y - Zabiegi[3].StopnieZabInfo[i].Wspolrzedne[0].Y);
                    double przyprostokatna = Biegi[0].Szerokosc;
                    var rotat_angle = Math.Atan(prostopadla / przyprostokatna) * (180 / Math.PI);

                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                        g.RotateTransform((float)(rotat_angle));
                    else
                        g.RotateTransform((float)(-rotat_angle));


                    // Continues the same counter as the first half, so the numbers run on through
                    // the turn.
                    licznik += 1;
                    string ns1 = String.Format("{0:F2}", (licznik * Biegi[0].Stopien.Wysokosc));
                    string ns2 = String.Format("{0:F0}", (licznik));
                    string ns3 = String.Format("{0:F0}", (licznik)) + " +" + ns1 + "";

                    string nstbRES;
                    if (Opis.NumeracjaStopni.PokazKotyWys == true)
                        nstbRES = ns2 + " +" + ns1 + "";
                    else
                        nstbRES = ns2;

                    //Tekst pokazujący wysokość stopni
                    g.DrawString(nstbRES, nfont, nbr, new PointF(0, 0), nsfRgr_1M);

                    UstawUkladWspolrz(c, g);
                    g.Restore(gsPanOrigin);
                    gsPanOrigin = g.Save();
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(WidthOfPanel, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }
            }
            //*********************************
            //--------------------------------
            //********************************* 
            //                X0           X3 *
            //                _______________***********
            //   przed->    //             *//
            //             //      2      *// <-za
            //            //             *// 
            //           //_______________*//
            //YS1   YS2
            //---------------------------------

            PointF arrtemp2 = new PointF(arrKeyPoints[2].X, arrKeyPoints[2].Y + Zabiegi[3].InfoOdstepDoPunktuZbiegu * s);
            // Reset to Far/Near, because the second turn's left-hand branches leave Near/Near in
            // place.
            nsfRgr_1M.Alignment = StringAlignment.Far;
            nsfRgr_1M.LineAlignment = StringAlignment.Near;
            // Step count of the last straight part. When the last step is not at floor height, one
            // step fewer is drawn here and that step is drawn separately at the end of the loop.
            int nsasa = Biegi[0].OstStopienNaWysKond == true ? Zabiegi[3].LiczbaStopniZa : Zabiegi[3].LiczbaStopniZa - 1;
            // Same value as before. Every riser test in this part compares against it.
            nStopSzer = Biegi[0].Stopien.SzerokoscPlus;
            // The last straight part runs towards +Y from arrKeyPoints[2], shifted by
            // InfoOdstepDoPunktuZbiegu. Step i starts at that Y plus i × depth × s. Example:
            // arrKeyPoints[2].Y = 100, offset 10, depth 25, s = 1 and i = 3 give Y = 185.
            for (int i = 0; i < nsasa; i++)
            {

                pth.Reset();
                // The outline runs from arrKeyPoints[2].X less the stringer 1 indent to
                // arrKeyPoints[4].X plus the stringer 0 indent. It is depth plus extra long and is
                // closed by CloseFigure.
                nptL1.X = arrtemp2.X - nZmnPoliczek1 * s;
                nptL1.Y = arrtemp2.Y + Biegi[0].Stopien.Szerokosc * s * i;
                nptL2.X = nptL1.X;
                nptL2.Y = nptL1.Y + Biegi[0].Stopien.Szerokosc * s + Biegi[0].Stopien.SzerokoscPlus * s;
                pth.AddLine(nptL1, nptL2);

                nptL1.X = nptL2.X;
                nptL1.Y = nptL2.Y;
                nptL2.X = arrKeyPoints[4].X + nZmnPoliczek0 * s;
                nptL2.Y = nptL1.Y;
                pth.AddLine(nptL1, nptL2);

                nptL1.X = nptL2.X;
                nptL1.Y = nptL2.Y;
                nptL2.X = nptL1.X;
                nptL2.Y = nptL1.Y - Biegi[0].Stopien.Szerokosc * s - Biegi[0].Stopien.SzerokoscPlus * s;
                pth.AddLine(nptL1, nptL2);

                pth.CloseFigure();
                g.DrawPath(np, pth);

                //-----------------------------------
                //podstopnica
                //-----------------------------------
                if (Biegi[0].Stopien.IsPodstopnica == true)
                {
                    nptL3.X = arrKeyPoints[3].X;
                    // Riser lines span the full width, from arrKeyPoints[3].X to
                    // arrKeyPoints[4].X. Example: start Y 110, gross depth 25, i = 1, nosing 4 and
                    // s = 1 give Y = 139.
                    nptL3.Y = arrtemp2.Y + nStopSzerInNoseczBrut * s * i + nNosStopn * s;
                    nptL4.X = arrKeyPoints[4].X;
                    nptL4.Y = nptL3.Y;
                    g.DrawLine(np, nptL3, nptL4);

                    if ((nNosStopn + nGrubPodstopn) != nStopSzer)
                    {
                        nptL3.X = arrKeyPoints[3].X;
                        nptL3.Y = arrtemp2.Y + nStopSzerInNoseczBrut * s * i + nNosStopn * s + nGrubPodstopn * s;
                        nptL4.X = arrKeyPoints[4].X;
                        nptL4.Y = nptL3.Y;
                        g.DrawLine(np, nptL3, nptL4);
                    }
                }

                //z opisem
                g.DrawLine(p, arrKeyPoints[2].X, arrKeyPoints[2].Y + Zabiegi[3].InfoOdstepDoPunktuZbiegu * s + Biegi[0].Stopien.Szerokosc * s * i, arrKeyPoints[4].X, arrKeyPoints[2].Y + Zabiegi[3].InfoOdstepDoPunktuZbiegu * s + Biegi[0].Stopien.Szerokosc * s * i);

                // On the last pass, when the last step is not at floor height, the closing tread
                // edge is drawn at the extra depth before arrKeyPoints[3].Y. It is drawn twice,
                // once inside the stringer indents and once at full width, and its riser lines
                // follow.
                if ((i == nsasa - 1) & (Biegi[0].OstStopienNaWysKond == false))
                {
                    g.DrawLine(np, arrKeyPoints[3].X - nZmnPoliczek1 * s,
                        arrKeyPoints[3].Y - Biegi[0].Stopien.SzerokoscPlus * s,
                        arrKeyPoints[4].X + nZmnPoliczek0 * s,
                        arrKeyPoints[4].Y - Biegi[0].Stopien.SzerokoscPlus * s
                    );

                    g.DrawLine(np,
                      arrKeyPoints[3].X,
                      arrKeyPoints[3].Y - Biegi[0].Stopien.SzerokoscPlus * s,
                      arrKeyPoints[4].X,
                      arrKeyPoints[4].Y - Biegi[0].Stopien.SzerokoscPlus * s
                  );
                    //-----------------------------------
                    //podstopnica
                    //-----------------------------------
                    if (Biegi[0].Stopien.IsPodstopnica == true)
                    {
                        nptL3.X = arrKeyPoints[3].X;
                        nptL3.Y = arrKeyPoints[3].Y - nStopSzer * s + nNosStopn * s;
                        nptL4.X = arrKeyPoints[4].X;
                        nptL4.Y = nptL3.Y;
                        g.DrawLine(np, nptL3, nptL4);

                        if ((nNosStopn + nGrubPodstopn) != nStopSzer)
                        {
                            nptL3.X = arrKeyPoints[3].X;
                            nptL3.Y = arrKeyPoints[3].Y - nStopSzer * s + nNosStopn * s + nGrubPodstopn * s;
                            nptL4.X = arrKeyPoints[4].X;
                            nptL4.Y = nptL3.Y;
                            g.DrawLine(np, nptL3, nptL4);
                        }
                    }

                }
                //wpisz zwykłe opisy stopni na biegu
                //tekst pochylony
                if (Opis.NumeracjaStopni.Pokaz == true)
                {
                    //wyznacz współrzedne wstawki tekstu
                    if (Opis.NumeracjaStopni.KtoraKrawedz == 1) //==Right
                    {
                        // Right-edge labels start at arrKeyPoints[2].X moved by
                        // OdstepOdKrawPrawej. Others start at arrKeyPoints[4].X moved back by
                        // OdstepOdKrawLewej. Both sit OdstepOdKrawStopnia past the step's edge.
                        nptR.X = arrKeyPoints[2].X + Opis.NumeracjaStopni.OdstepOdKrawPrawej * s; //odsuniacie na odcinku ok. 10mm w skali 1:100 
                        nptR.Y = arrKeyPoints[2].Y + Zabiegi[3].InfoOdstepDoPunktuZbiegu * s + Biegi[0].Stopien.Szerokosc * s * i + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;

                    }
                    else
                    {
                        nptR.X = arrKeyPoints[4].X - Opis.NumeracjaStopni.OdstepOdKrawLewej * s; //odsuniacie na odcinku ok. 10mm w skali 1:100 
                        nptR.Y = arrKeyPoints[2].Y + Zabiegi[3].InfoOdstepDoPunktuZbiegu * s + Biegi[0].Stopien.Szerokosc * s * i + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                    }

                    g.TranslateTransform(nptR.X, nptR.Y);

                    //ustaw obrót tekstu
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.ScaleTransform(-1, 1);
                        // Left-hand labels switch to Near/Near under the local flip. Nothing
                        // inside this loop sets Far/Near back.
                        nsfRgr_1M.Alignment = StringAlignment.Near;
                        nsfRgr_1M.LineAlignment = StringAlignment.Near;
                    }
                    switch (Opis.NumeracjaStopni.ObrotTekstu)
                    {
                        case enObrotTekstuOpisu.Normalnie:
                            g.RotateTransform(0f);
                            break;
                        case enObrotTekstuOpisu.DoGoryNogami:
                            g.RotateTransform(180f);
                            break;
                        case enObrotTekstuOpisu.Lewo:
                            g.RotateTransform(-90f);
                            break;
                        case enObrotTekstuOpisu.Prawo:
                            g.RotateTransform(90f);
                            break;
                    }
                    // Steps before this part: the straight steps, the first turn's winders, the
                    // steps after it, and the second turn's winders.
                    int licznik = Zabiegi[2].LiczbaStopniPrzed + Zabiegi[2].LiczbaStopniZabiegowych + Zabiegi[2].LiczbaStopniZa + Zabiegi[3].LiczbaStopniZabiegowych;
                    // Example: 3 steps before, 4 winders and 2 steps after in the first turn, plus
                    // 4 winders in the second, give 13. The pass with i = 0 is then step 14, and
                    // its height label is 14 × Wysokosc.
                    string ns1 = String.Format("{0:F2}", (licznik + i + 1) * Biegi[0].Stopien.Wysokosc);
                    string ns2 = String.Format("{0:F0}", (licznik + i + 1)); ;
                    string ns3 = String.Format("{0:F0}", (i + 1)) + " +" + ns1 + "";

                    string nstbRES;
                    if (Opis.NumeracjaStopni.PokazKotyWys == true)
                        nstbRES = ns2 + " +" + ns1 + "";
                    else
                        nstbRES = ns2;

                    //Tekst pokazujący wysokość stopni
                    g.DrawString(nstbRES, nfont, nbr, new PointF(0, 0), nsfRgr_1M);

                    // Back to the base transform before the next step's label.
                    UstawUkladWspolrz(c, g);

                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(WidthOfPanel, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }
            }
            //-------------------
            //Poreczy w planie
            //-------------------

            //zewnętrzny biegi
            ngp = new GraphicsPath();
            ngp.AddLines(new PointF[]{    arrKeyPoints_OsiePoliczkow[7],
                                          arrKeyPoints_OsiePoliczkow[6],
                                          arrKeyPoints_OsiePoliczkow[5],
                                          arrKeyPoints_OsiePoliczkow[4]});

            //wewnętrzne biegi
            ngp.Reset();
            ngp.AddLines(new PointF[]{    arrKeyPoints_OsiePoliczkow[0],
                                          arrKeyPoints_OsiePoliczkow[1],
                                          arrKeyPoints_OsiePoliczkow[2],
                                          arrKeyPoints_OsiePoliczkow[3]});
            //----------------
            //policzki
            //----------------
            if (Policzki.PoliczkiCollection[0].Pokaz)
            {
                ngp.Reset();
                // Outer stringer outline, closed from the caller's points and shown only when
                // stringer 0 is enabled. np is replaced here, so from now on it carries the
                // stringer colour and the chosen pattern.
                ngp.AddLines(arrKeyPoints_PoliczekZewn);
                ngp.CloseFigure();

                np = new System.Drawing.Pen(Podglad.KolorUzytk.Policzki);
                np.DashStyle = WzorLinii;

                // Each outline is drawn first in the background colour, then in the stringer
                // colour, so the stringer shows even over tread lines drawn with a broken pattern.
                g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), ngp);
                g.DrawPath(np, ngp);
                float grubPoli_zew = Policzki.PoliczkiCollection[0].Grubosc;
                // Two short thickness marks: one from corner 1 towards lower X, one from corner 2
                // towards lower Y, each thickness × s long. Example: a thickness of 4 with s = 2
                // gives 8-unit marks.
                g.DrawLine(np, arrKeyPoints_PoliczekZewn[1], new PointF(arrKeyPoints_PoliczekZewn[1].X - grubPoli_zew * s, arrKeyPoints_PoliczekZewn[1].Y));
                g.DrawLine(np, arrKeyPoints_PoliczekZewn[2], new PointF(arrKeyPoints_PoliczekZewn[2].X, arrKeyPoints_PoliczekZewn[2].Y - grubPoli_zew * s));
            }

            if (Policzki.PoliczkiCollection[1].Pokaz)
            {
                ngp.Reset();
                // Inner stringer, drawn the same way from arrKeyPoints_PoliczekWewn, with stringer
                // 1's thickness for its marks.
                ngp.AddLines(arrKeyPoints_PoliczekWewn);
                ngp.CloseFigure();

                np = new System.Drawing.Pen(Podglad.KolorUzytk.Policzki);
                np.DashStyle = WzorLinii;

                g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), ngp);
                g.DrawPath(np, ngp);
                float grubPoli_wewn = Policzki.PoliczkiCollection[1].Grubosc;
                g.DrawLine(np, arrKeyPoints_PoliczekWewn[1], new PointF(arrKeyPoints_PoliczekWewn[1].X - grubPoli_wewn * s, arrKeyPoints_PoliczekWewn[1].Y));
                g.DrawLine(np, arrKeyPoints_PoliczekWewn[2], new PointF(arrKeyPoints_PoliczekWewn[2].X, arrKeyPoints_PoliczekWewn[2].Y - grubPoli_wewn * s));
            }
            //-----------------
            //poreczy
            //-----------------
            ngp = new GraphicsPath();
            ngp.AddLines(new PointF[]{    arrKeyPoints_OsiePoreczy[7],
                                          arrKeyPoints_OsiePoreczy[6],
                                          arrKeyPoints_OsiePoreczy[5],
                                          arrKeyPoints_OsiePoreczy[4]});

            //wewnętrzne biegi
            ngp.Reset();
            ngp.AddLines(new PointF[]{    arrKeyPoints_OsiePoreczy[0],
                                          arrKeyPoints_OsiePoreczy[1],
                                          arrKeyPoints_OsiePoreczy[2],
                                          arrKeyPoints_OsiePoreczy[3]});

            System.Drawing.Pen nppo;
            // Outer handrail from arrKeyPoints_PoreczZewn, closed and drawn in the handrail colour
            // with the chosen pattern. Both branches first draw the outline in the background
            // colour.
            if (Porecze.PoreczeCollection[0].Pokaz)
            {
                ngp.Reset();
                ngp.AddLines(arrKeyPoints_PoreczZewn);

                ngp.CloseFigure();

                nppo = new System.Drawing.Pen(Podglad.KolorUzytk.Porecze);
                nppo.DashStyle = WzorLinii;

                if (Porecze.UkryjLinie == true)
                {
                    // With hidden lines on, the handrail area is filled with the background
                    // colour, which covers the tread lines beneath it.
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), ngp);
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), ngp);
                    g.DrawPath(nppo, ngp);
                }
                else
                {
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), ngp);
                    // Without hidden lines only the outline is cleared and redrawn, so tread lines
                    // inside the handrail stay visible.
                    g.DrawPath(nppo, ngp);
                }
            }
            // Inner handrail, handled the same way from arrKeyPoints_PoreczWewn with its own pen.
            if (Porecze.PoreczeCollection[1].Pokaz)
            {
                ngp.Reset();
                ngp.AddLines(arrKeyPoints_PoreczWewn);
                ngp.CloseFigure();

                System.Drawing.Pen nppw;
                nppw = new System.Drawing.Pen(Podglad.KolorUzytk.Porecze);
                nppw.DashStyle = WzorLinii;

                if (Porecze.UkryjLinie == true)
                {
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), ngp);
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), ngp);
                    g.DrawPath(nppw, ngp);
                }
                else
                {
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), ngp);
                    g.DrawPath(nppw, ngp);
                }
            }

            //------------------
            //Główne policzki (podpory pochwytów)
            //------------------
            if (Policzki.PoliczkiCollection[1].Pokaz)
            {
                // The lower corner post is drawn only for 2 winders with no straight steps before
                // them.
                if ((Zabiegi[2].LiczbaStopniZabiegowych == 2 & Zabiegi[2].LiczbaStopniPrzed == 0))
                {
                    // Post size is tied to SG, the thickness of stringer 1, in unscaled units.
                    float SG = Policzki.PoliczkiCollection[1].Grubosc;
                    RectangleF RectF = new RectangleF();

                    // Limits the lower post side to between the stringer thickness and 2 more than
                    // it. Example: a thickness of 5 limits the side to 5 to 7. The limited value
                    // is written back to the post.
                    SlupekDolny.Bok = SlupekDolny.Bok < SG ? SG : SlupekDolny.Bok;
                    SlupekDolny.Bok = SlupekDolny.Bok > SG + 2 ? SG + 2 : SlupekDolny.Bok;

                    // The square is centred half a thickness past arrKeyPoints[1] on both axes.
                    // Example: SG 4, Bok 6 and s = 1 put its corner at arrKeyPoints[1] shifted by
                    // −1 on each axis, with a side of 6.
                    RectF.X = arrKeyPoints[1].X + (SG / 2 * s) - (SlupekDolny.Bok / 2 * s);
                    RectF.Y = arrKeyPoints[1].Y + (SG / 2 * s) - (SlupekDolny.Bok / 2 * s);
                    RectF.Width = SlupekDolny.Bok * s;
                    RectF.Height = SlupekDolny.Bok * s;
                    // Filled with the background first, so lines inside the post are hidden. It is
                    // then outlined with p, which still has the stair colour.
                    g.FillRectangle(new System.Drawing.SolidBrush(Podglad.KolorUzytk.Tlo), RectF);
                    g.DrawRectangle(p, RectF.X, RectF.Y, RectF.Width, RectF.Height);
                }
                // The upper corner post is drawn only for 2 winders followed by exactly one step.
                if (Zabiegi[3].LiczbaStopniZabiegowych == 2 & Zabiegi[3].LiczbaStopniZa == 1)
                {
                    float SG = Policzki.PoliczkiCollection[1].Grubosc;
                    RectangleF RectF = new RectangleF();
                    // The upper post side is limited to the same range as the lower one and
                    // written back to the post.
                    SlupekGorny.Bok = SlupekGorny.Bok < SG ? SG : SlupekGorny.Bok;
                    SlupekGorny.Bok = SlupekGorny.Bok > SG + 2 ? SG + 2 : SlupekGorny.Bok;

                    // The upper post is centred half a thickness towards lower X and higher Y from
                    // arrKeyPoints[2]. Example: SG 4, Bok 6 and s = 1 put its corner at (2.X − 5,
                    // 2.Y − 1).
                    RectF.X = arrKeyPoints[2].X - (SG / 2 * s) - (SlupekGorny.Bok / 2 * s);
                    RectF.Y = arrKeyPoints[2].Y + (SG / 2 * s) - (SlupekGorny.Bok / 2 * s);
                    RectF.Width = SlupekGorny.Bok * s;
                    RectF.Height = SlupekGorny.Bok * s;
                    g.FillRectangle(new System.Drawing.SolidBrush(Podglad.KolorUzytk.Tlo), RectF);
                    g.DrawRectangle(p, RectF.X, RectF.Y, RectF.Width, RectF.Height);
                }
            }

            //[linia biegu]
            if (LiniaBiegu.Pokaz == true)
            {
                //wspolrzedne linii biegu
                PointF[] nLBct = new PointF[4]; //czyste
                // Walking-line points, each OdstepOdKrawZewn × s in from the outer edge. The start
                // is level with arrKeyPoints[7], and the first bend is moved on both axes from
                // arrKeyPoints[6]. The second bend comes from arrKeyPoints[5] at the same Y, and
                // the end lies near arrKeyPoints[4]. Example: offset 20, s = 1 and arrKeyPoints[6]
                // = (100, 100) give a first bend at (120, 120).
                nLBct[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
                nLBct[0].Y = arrKeyPoints[7].Y;
                nLBct[1].X = arrKeyPoints[6].X + LiniaBiegu.OdstepOdKrawZewn * s;
                nLBct[1].Y = arrKeyPoints[6].Y + LiniaBiegu.OdstepOdKrawZewn * s;
                nLBct[2].X = arrKeyPoints[5].X - LiniaBiegu.OdstepOdKrawZewn * s;
                nLBct[2].Y = nLBct[1].Y;
                // For an arrow type other than DwieLinie or Trojkat, the end point keeps the
                // array's default of (0, 0) before the shift below.
                if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                {
                    nLBct[3].X = arrKeyPoints[4].X - LiniaBiegu.OdstepOdKrawZewn * s;
                    nLBct[3].Y = arrKeyPoints[4].Y;
                }
                else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                {
                    nLBct[3].X = arrKeyPoints[4].X - LiniaBiegu.OdstepOdKrawZewn * s;
                    // The triangle head also pulls the end back by the head height. Example:
                    // arrKeyPoints[4].Y = 600, height 15 and s = 1 give 585 before the tread
                    // shift.
                    nLBct[3].Y = arrKeyPoints[4].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                }

                //rzeczywisty rysunek
                if (Biegi[0].OstStopienNaWysKond == true)
                {
                    // The arrow end is pulled back by one tread depth. When the last step is at
                    // floor height, it is pulled back by one more tread depth as well.
                    nLBct[3].Y = nLBct[3].Y - Biegi[0].Stopien.Szerokosc * s - nStopSzer * s;
                }
                else
                {
                    // Example: an extra depth of 3 with s = 2 pulls the end back 6 more units.
                    nLBct[3].Y = nLBct[3].Y - nStopSzer * s;
                }
                // The walking-line points are stored in Podglad, and the line, arcs and section
                // arrows below are built from those stored points.
                for (int a = 0; a < 4; a++)
                {
                    // Copied into Podglad so that the geometry below reads these same four points.
                    // The Podglad array must hold at least four entries.
                    Podglad.arrKeyPoints_LiniaBiegu[a].X = nLBct[a].X;
                    Podglad.arrKeyPoints_LiniaBiegu[a].Y = nLBct[a].Y;
                }

                // From here on p carries the walking-line colour, and every c2d line below is
                // built with it.
                p = new Pen(Podglad.KolorUzytk.LiniaBiegu);

                // Attachment circle of radius PZ_r × s, centred on the walking line's start,
                // either filled or outlined depending on the Wypelnienie flag. Example: a radius
                // of 2 with s = 3 gives a circle 12 units across.
                float PZ_r = LiniaBiegu.PunktZaczepienia.Promien;
                PointF PZ_p = new Point(0, 0);
                PZ_p.X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
                PZ_p.Y = arrKeyPoints[7].Y;
                if (LiniaBiegu.PunktZaczepienia.Wypelnienie == true)
                {
                    g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), (PZ_p.X - PZ_r * s), (PZ_p.Y - PZ_r * s), (PZ_r * 2) * s, (PZ_r * 2) * s);
                }
                else
                {
                    g.DrawEllipse(p, (PZ_p.X - PZ_r * s), (PZ_p.Y - PZ_r * s), (PZ_r * 2) * s, (PZ_r * 2) * s);
                }

                // Placeholders, so the section-line code can refer to these segments. Each one is
                // replaced right below.
                c2dLine LIN_3to4 = new c2dLine(new PointF(0, 0), new PointF(0, 0));
                c2dLine LIN_1to2 = new c2dLine(new PointF(0, 0), new PointF(0, 0));
                c2dLine LIN_2to3 = new c2dLine(new PointF(0, 0), new PointF(0, 0));
                c2dLine LIN_4to5 = new c2dLine(new PointF(0, 0), new PointF(0, 0));
                c2dArc ARC_1to2 = new c2dArc(new PointF(0, 0), 0, 0, 0);
                c2dArc ARC_3to4 = new c2dArc(new PointF(0, 0), 0, 0, 0);

                // The shared geometry list is cleared here, then filled with the walking line and
                // arrows, and drawn all at once at the end.
                c2dGeometry.Clear();
                PointF ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[0].X, Podglad.arrKeyPoints_LiniaBiegu[0].Y);
                // The first segment ends level with Podglad.arrKeyPoints[1].Y, where the first arc
                // begins. These segments use Podglad's key points, not the arrKeyPoints parameter.
                PointF ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[1].X, Podglad.arrKeyPoints[1].Y);
                LIN_1to2 = new c2dLine(p, ptStart, ptEnd);
                c2dGeometry.Add(LIN_1to2);

                PointF ptCenter = new PointF(Podglad.arrKeyPoints[1].X, Podglad.arrKeyPoints[1].Y);
                // Example: a corner X of 300 and a walking-line X of 260 give a radius of 40.
                float radius = ptCenter.X - Podglad.arrKeyPoints_LiniaBiegu[1].X;
                // The first arc is centred on the first inner corner, with radius equal to its
                // distance from the walking line, and runs from 180 to 270.
                ARC_1to2 = new c2dArc(p, ptCenter, radius, 180, 270.0F);
                c2dGeometry.Add(ARC_1to2);

                ptStart = new PointF(Podglad.arrKeyPoints[1].X, Podglad.arrKeyPoints_LiniaBiegu[1].Y);
                ptEnd = new PointF(Podglad.arrKeyPoints[2].X, Podglad.arrKeyPoints_LiniaBiegu[2].Y);
                // Middle segment at the walking line's Y, from the first corner's X to the second
                // corner's X.
                LIN_2to3 = new c2dLine(p, ptStart, ptEnd);
                c2dGeometry.Add(LIN_2to3);

                ptCenter = new PointF(Podglad.arrKeyPoints[2].X, Podglad.arrKeyPoints[2].Y);
                // The second arc is centred on Podglad.arrKeyPoints[2] with a radius equal to its
                // X distance from the walking line, and gets the angle arguments 0 and −90.
                radius = Podglad.arrKeyPoints_LiniaBiegu[2].X - ptCenter.X;
                ARC_3to4 = new c2dArc(p, ptCenter, radius, 0F, -90.0F);
                c2dGeometry.Add(ARC_3to4);

                ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X, Podglad.arrKeyPoints[2].Y);
                ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X, Podglad.arrKeyPoints_LiniaBiegu[3].Y);
                // Last segment, from the walking line's X at the second corner to its end point.
                LIN_4to5 = new c2dLine(p, ptStart, ptEnd);
                c2dGeometry.Add(LIN_4to5);

                if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                {
                    // Two-line head: both arms start at the end point and go back by the head
                    // height, one half width to each side. Example: width 10, height 15, s = 1 and
                    // end (300, 585) give arms ending at (305, 570) and (295, 570).
                    ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X, Podglad.arrKeyPoints_LiniaBiegu[3].Y);
                    ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X + ((LiniaBiegu.GrotStrzalki.Szerokosc / 2) * s), Podglad.arrKeyPoints_LiniaBiegu[3].Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                    c2dLine LINAp = new c2dLine(p, ptEnd, ptStart);
                    c2dGeometry.Add(LINAp);

                    ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X - ((LiniaBiegu.GrotStrzalki.Szerokosc / 2) * s), Podglad.arrKeyPoints_LiniaBiegu[3].Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                    c2dLine LINAl = new c2dLine(p, ptEnd, ptStart);
                    c2dGeometry.Add(LINAl);
                }
                else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                {
                    PointF[] TrojLinPts = new PointF[3];
                    //a1
                    ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X, Podglad.arrKeyPoints_LiniaBiegu[3].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
                    // Triangle head: the tip lies one head height past the end point, the base
                    // corners sit at the end point ± half the width, and a third line joins the
                    // base corners. TrojLinPts keeps three corners for an optional fill.
                    ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X + ((LiniaBiegu.GrotStrzalki.Szerokosc / 2) * s), Podglad.arrKeyPoints_LiniaBiegu[3].Y);
                    c2dLine LINAp = new c2dLine(p, ptEnd, ptStart);
                    c2dGeometry.Add(LINAp);
                    TrojLinPts[0] = LINAp.StartPt;
                    TrojLinPts[1] = LINAp.EndPt;
                    //a2
                    ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X, Podglad.arrKeyPoints_LiniaBiegu[3].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
                    ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X - ((LiniaBiegu.GrotStrzalki.Szerokosc / 2) * s), Podglad.arrKeyPoints_LiniaBiegu[3].Y);
                    c2dLine LINAl = new c2dLine(p, ptEnd, ptStart);
                    c2dGeometry.Add(LINAl);
                    TrojLinPts[2] = LINAl.EndPt;
                    //a3
                    ptEnd = ptStart;
                    ptStart = new PointF(ptEnd.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptEnd.Y);
                    LINAl = new c2dLine(p, ptEnd, ptStart);
                    c2dGeometry.Add(LINAl);

                    if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                    {
                        // The filled triangle is left out when the typical section line is shown.
                        if (LiniePrzekroju.Pokaz == false || LiniePrzekroju.Typ != enTypPrzekroju.TylkoPonizej)
                        {
                            c2dSolid SolidTrojkat = new c2dSolid(TrojLinPts, Podglad.KolorUzytk.LiniaBiegu);
                            c2dGeometry.Add(SolidTrojkat);
                        }
                    }
                }

                //=====================================
                //Linia: przekroju
                //=====================================
                if (LiniePrzekroju.Pokaz == true)
                {
                    // Section line taken from LiniePrzekroju's own two key points. It is tested
                    // against the walking line but is not itself added to the geometry list.
                    ptStart = new PointF(LiniePrzekroju.arrKeyPoints[0].X, LiniePrzekroju.arrKeyPoints[0].Y);
                    ptEnd = new PointF(LiniePrzekroju.arrKeyPoints[1].X, LiniePrzekroju.arrKeyPoints[1].Y);
                    c2dLine LINPrzekr = new c2dLine(ptStart, ptEnd);
                    PointF PprzekrBieg = new PointF(0, 0);
                    PointF Proink = new PointF(0, 0);
                    c2dLine LINUdPrzekr = LINPrzekr;

                    //1st: przedzial intersect linie biegu
                    if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                    {
                        // PolozenieWgBiegu chooses the segment to test: Dolne the first straight,
                        // Srodkowe the middle one, Gorne the last one. Intersect fills PprzekrBieg
                        // and Proink by reference.
                        LINUdPrzekr.Intersect(LIN_1to2, ref PprzekrBieg, ref Proink);
                    }
                    else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
                    {
                        LINUdPrzekr.Intersect(LIN_2to3, ref PprzekrBieg, ref Proink);
                    }
                    else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
                    {
                        LINUdPrzekr.Intersect(LIN_4to5, ref PprzekrBieg, ref Proink);
                    }
                    // A direct hit on the chosen walking-line segment wins. Otherwise the second
                    // returned point is used, and if neither is set, the arcs are tried.
                    if (!(PprzekrBieg == PointF.Empty))
                    {
                        if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                        {
                            ptStart = new PointF(PprzekrBieg.X, PprzekrBieg.Y); //PUNKT CZOLOWY STRZALKI
                            // Example of the 180-degree turn: tip (100, 200), width 10, height 15
                            // and s = 1 give an arm end at (95, 185), which the turn about the tip
                            // moves to (105, 215).
                            ptEnd = new PointF(ptStart.X - ((LiniaBiegu.GrotStrzalki.Szerokosc / 2) * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                            c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej
                            // The arrowhead is built pointing one way, then turned 180 degrees
                            // about its tip.
                            LINAl.Rotate(180.0f, PprzekrBieg);
                            c2dGeometry.Add(LINAl);

                            // Fill corners: the tip, the first arm's end and the second arm's end.
                            PointF[] TrojPrzekrLP = new PointF[3];
                            TrojPrzekrLP[0] = LINAl.StartPt;
                            TrojPrzekrLP[1] = LINAl.EndPt;

                            ptEnd = new PointF(ptStart.X + ((LiniaBiegu.GrotStrzalki.Szerokosc / 2) * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                            LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej
                            LINAl.Rotate(180.0f, PprzekrBieg);
                            c2dGeometry.Add(LINAl);
                            TrojPrzekrLP[2] = LINAl.EndPt;

                            if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                            {
                                // The base line starts at the second arm's end and runs a full
                                // head width back. It is then turned the same way, so it closes
                                // the triangle.
                                ptStart = ptEnd;
                                ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptStart.Y);
                                LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju
                                LINAl.Rotate(180.0f, PprzekrBieg);
                                c2dGeometry.Add(LINAl);
                                if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                {
                                    c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                    c2dGeometry.Add(SolidTrojkat);
                                }
                            }
                        }
                        else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
                        {
                            // The middle segment runs along X, so this head needs no turn. Its
                            // arms go back along X by the head height, and a half width each way
                            // along Y.
                            ptStart = new PointF(PprzekrBieg.X, PprzekrBieg.Y); //PUNKT CZOLOWY STRZALKI
                            ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s));
                            c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej                            
                            c2dGeometry.Add(LINAl);
                            PointF[] TrojPrzekrLP = new PointF[3];
                            TrojPrzekrLP[0] = LINAl.StartPt;
                            TrojPrzekrLP[1] = LINAl.EndPt;

                            ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s));
                            LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej                            
                            c2dGeometry.Add(LINAl);
                            TrojPrzekrLP[2] = LINAl.EndPt;

                            if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                            {
                                ptStart = ptEnd;
                                ptEnd = new PointF(ptStart.X, ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
                                LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju                                
                                c2dGeometry.Add(LINAl);
                                if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                {
                                    c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                    c2dGeometry.Add(SolidTrojkat);
                                }
                            }
                        }
                        else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
                        {
                            // On the last segment the head is built pointing towards higher Y and
                            // then turned 180 degrees, so it ends up pointing the other way.
                            ptStart = new PointF(PprzekrBieg.X, PprzekrBieg.Y); //PUNKT CZOLOWY STRZALKI
                            ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
                            c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej
                            LINAl.Rotate(180.0f, PprzekrBieg);
                            c2dGeometry.Add(LINAl);

                            PointF[] TrojPrzekrLP = new PointF[3];
                            TrojPrzekrLP[0] = LINAl.StartPt;
                            TrojPrzekrLP[1] = LINAl.EndPt;

                            ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                            LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej
                            LINAl.Rotate(180.0f, PprzekrBieg);
                            c2dGeometry.Add(LINAl);
                            TrojPrzekrLP[2] = LINAl.EndPt;

                            if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                            {
                                ptStart = ptEnd;
                                ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptStart.Y);
                                LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju
                                LINAl.Rotate(180.0f, PprzekrBieg);
                                c2dGeometry.Add(LINAl);
                                if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                {
                                    c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                    c2dGeometry.Add(SolidTrojkat);
                                }
                            }
                        }
                    }
                    else if (Proink != PointF.Empty) //Linie pionowe ciagłe          
                    {
                        //1st rysuje strzałkę w punkcie Proink
                        PointF[] TrojPrzekrLP = new PointF[3];
                        // The same heads as above, built at Proink instead. On the Dolne side the
                        // first arm starts towards higher X.
                        if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                        {
                            ptStart = new PointF(Proink.X, Proink.Y); //PUNKT PIONOWY   
                            ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                            c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej
                            LINAl.Rotate(180.0f, Proink);
                            c2dGeometry.Add(LINAl);

                            TrojPrzekrLP[0] = LINAl.StartPt;
                            TrojPrzekrLP[1] = LINAl.EndPt;

                            ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                            LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej
                            LINAl.Rotate(180.0f, Proink);
                            c2dGeometry.Add(LINAl);
                            TrojPrzekrLP[2] = LINAl.EndPt;

                            if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                            {
                                ptStart = ptEnd;
                                ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptStart.Y);
                                LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju
                                LINAl.Rotate(180.0f, Proink);
                                c2dGeometry.Add(LINAl);
                                if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                {
                                    c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                    c2dGeometry.Add(SolidTrojkat);
                                }
                            }
                        }
                        else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
                        {
                            ptStart = new PointF(Proink.X, Proink.Y); //PUNKT PIONOWY
                            ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s));
                            c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej                            
                            c2dGeometry.Add(LINAl);

                            TrojPrzekrLP[0] = LINAl.StartPt;
                            TrojPrzekrLP[1] = LINAl.EndPt;

                            ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s));
                            LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej                            
                            c2dGeometry.Add(LINAl);
                            TrojPrzekrLP[2] = LINAl.EndPt;

                            if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                            {
                                ptStart = ptEnd;
                                ptEnd = new PointF(ptStart.X, ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
                                LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju                                
                                c2dGeometry.Add(LINAl);
                                if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                {
                                    c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                    c2dGeometry.Add(SolidTrojkat);
                                }
                            }
                        }
                        else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
                        {
                            ptStart = new PointF(Proink.X, Proink.Y); //PUNKT PIONOWY 
                            ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                            c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej
                            LINAl.Rotate(180.0f, Proink);
                            c2dGeometry.Add(LINAl);

                            TrojPrzekrLP[0] = LINAl.StartPt;
                            TrojPrzekrLP[1] = LINAl.EndPt;

                            ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                            LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej
                            LINAl.Rotate(180.0f, Proink);
                            c2dGeometry.Add(LINAl);
                            TrojPrzekrLP[2] = LINAl.EndPt;

                            if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                            {
                                ptStart = ptEnd;
                                ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptStart.Y);
                                LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju
                                LINAl.Rotate(180.0f, Proink);
                                c2dGeometry.Add(LINAl);
                                if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                {
                                    c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                    c2dGeometry.Add(SolidTrojkat);
                                }
                            }
                        }
                    }
                    else //Linie krzywoliniowe
                    {
                        // If the section line misses the straight segments, it is tested against
                        // the first arc, then the second. The arrow turns by the angle of the
                        // radius through the hit point.
                        float katalinii = 0;

                        //górna ARC_1to2
                        c2dArc ARC_;
                        // A copy of the first arc with angle arguments 180 and 270. It is tested
                        // against the section line before the second arc.
                        ARC_ = new c2dArc(ARC_1to2.CenterPt, ARC_1to2.Radius, 180, 270);
                        LINUdPrzekr.Intersect(ARC_, ref PprzekrBieg, ref Proink);
                        if (!(PprzekrBieg == PointF.Empty))
                        {
                            PointF[] TrojPrzekrLP = new PointF[3];
                            katalinii = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(ARC_.CenterPt, PprzekrBieg));

                            if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                            {
                                ptStart = new PointF(PprzekrBieg.X, PprzekrBieg.Y); //PUNKT CZOLOWY STRZALKI
                                ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                                c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej
                                LINAl.Rotate(katalinii, PprzekrBieg);
                                c2dGeometry.Add(LINAl);
                                TrojPrzekrLP[0] = LINAl.StartPt;
                                TrojPrzekrLP[1] = LINAl.EndPt;

                                ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                                LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej
                                LINAl.Rotate(katalinii, PprzekrBieg);
                                c2dGeometry.Add(LINAl);
                                TrojPrzekrLP[2] = LINAl.EndPt;

                                if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                                {
                                    ptStart = ptEnd;
                                    ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptStart.Y);
                                    LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju
                                    LINAl.Rotate(katalinii, PprzekrBieg);
                                    c2dGeometry.Add(LINAl);

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                    {
                                        c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                        c2dGeometry.Add(SolidTrojkat);
                                    }
                                }
                            }
                            else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
                            {
                                ptStart = new PointF(PprzekrBieg.X, PprzekrBieg.Y); //PUNKT CZOLOWY STRZALKI
                                ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s));
                                c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej                            
                                // On the middle segment the head is turned a quarter turn more
                                // than the radius angle.
                                LINAl.Rotate(90 + katalinii, PprzekrBieg);
                                c2dGeometry.Add(LINAl);

                                TrojPrzekrLP[0] = LINAl.StartPt;
                                TrojPrzekrLP[1] = LINAl.EndPt;

                                ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s));
                                LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej                            
                                LINAl.Rotate(90 + katalinii, PprzekrBieg);
                                c2dGeometry.Add(LINAl);
                                TrojPrzekrLP[2] = LINAl.EndPt;

                                if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                                {
                                    ptStart = ptEnd;
                                    ptEnd = new PointF(ptStart.X, ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
                                    LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju                                
                                    LINAl.Rotate(90 + katalinii, PprzekrBieg);
                                    c2dGeometry.Add(LINAl);
                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                    {
                                        c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                        c2dGeometry.Add(SolidTrojkat);
                                    }
                                }
                            }
                            else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
                            {

                            }
                        }
                        else if (Proink != PointF.Empty)
                        {
                            PointF[] TrojPrzekrLP = new PointF[3];
                            katalinii = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(ARC_.CenterPt, Proink));

                            if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                            {
                                ptStart = new PointF(Proink.X, Proink.Y); //PUNKT CZOLOWY STRZALKI
                                ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                                c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej
                                LINAl.Rotate(katalinii, Proink);
                                c2dGeometry.Add(LINAl);

                                TrojPrzekrLP[0] = LINAl.StartPt;
                                TrojPrzekrLP[1] = LINAl.EndPt;

                                ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                                LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej
                                LINAl.Rotate(katalinii, Proink);
                                c2dGeometry.Add(LINAl);
                                TrojPrzekrLP[2] = LINAl.EndPt;
                                if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                                {
                                    ptStart = ptEnd;
                                    ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptStart.Y);
                                    LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju
                                    LINAl.Rotate(katalinii, Proink);
                                    c2dGeometry.Add(LINAl);
                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                    {
                                        c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                        c2dGeometry.Add(SolidTrojkat);
                                    }
                                }
                            }
                            else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
                            {
                                ptStart = new PointF(Proink.X, Proink.Y); //PUNKT CZOLOWY STRZALKI
                                ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s));
                                c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej                            
                                LINAl.Rotate(90 + katalinii, Proink);
                                c2dGeometry.Add(LINAl);

                                TrojPrzekrLP[0] = LINAl.StartPt;
                                TrojPrzekrLP[1] = LINAl.EndPt;

                                ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s));
                                LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej                            
                                LINAl.Rotate(90 + katalinii, Proink);
                                c2dGeometry.Add(LINAl);
                                TrojPrzekrLP[2] = LINAl.EndPt;

                                if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                                {
                                    ptStart = ptEnd;
                                    ptEnd = new PointF(ptStart.X, ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
                                    LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju                                
                                    LINAl.Rotate(90 + katalinii, Proink);
                                    c2dGeometry.Add(LINAl);
                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                    {
                                        c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                        c2dGeometry.Add(SolidTrojkat);
                                    }
                                }
                            }
                            else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
                            {

                            }
                        }
                        else
                        {
                            //dolna ARC_3to4
                            ARC_ = new c2dArc(ARC_3to4.CenterPt, ARC_3to4.Radius, -90, 0);
                            // The second arc is copied with −90 and 0, and tested only when the
                            // first arc gave no point.
                            LINUdPrzekr.Intersect(ARC_, ref PprzekrBieg, ref Proink);

                            if (!(PprzekrBieg == PointF.Empty))
                            {
                                PointF[] TrojPrzekrLP = new PointF[3];
                                katalinii = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(ARC_.CenterPt, PprzekrBieg));

                                if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                                {
                                    //tylko dla arlekinowych
                                }
                                else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
                                {
                                    ptStart = new PointF(PprzekrBieg.X, PprzekrBieg.Y); //PUNKT CZOLOWY STRZALKI
                                    ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s));
                                    c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej                            
                                    // Example: a radius angle of 300 turns the head by 30 degrees.
                                    LINAl.Rotate(katalinii - 270, PprzekrBieg);
                                    c2dGeometry.Add(LINAl);

                                    TrojPrzekrLP[0] = LINAl.StartPt;
                                    TrojPrzekrLP[1] = LINAl.EndPt;

                                    ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s));
                                    LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej                            
                                    LINAl.Rotate(katalinii - 270, PprzekrBieg);
                                    c2dGeometry.Add(LINAl);
                                    TrojPrzekrLP[2] = LINAl.EndPt;

                                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                                    {
                                        ptStart = ptEnd;
                                        ptEnd = new PointF(ptStart.X, ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
                                        LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju                                
                                        LINAl.Rotate(katalinii - 270, PprzekrBieg);
                                        c2dGeometry.Add(LINAl);
                                        if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                        {
                                            c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                            c2dGeometry.Add(SolidTrojkat);
                                        }
                                    }
                                }
                                else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
                                {
                                    ptStart = new PointF(PprzekrBieg.X, PprzekrBieg.Y); //PUNKT CZOLOWY STRZALKI
                                    // Example: a radius angle of 300 turns this head by 120
                                    // degrees.
                                    ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej                            
                                    // 180 - (360 - a) equals a - 180, so the head is turned half a
                                    // turn back from the radius angle.
                                    LINAl.Rotate(180.0f - (360.0f - katalinii), PprzekrBieg);
                                    c2dGeometry.Add(LINAl);

                                    TrojPrzekrLP[0] = LINAl.StartPt;
                                    TrojPrzekrLP[1] = LINAl.EndPt;

                                    ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                                    LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej                            
                                    LINAl.Rotate(180.0f - (360.0f - katalinii), PprzekrBieg);
                                    c2dGeometry.Add(LINAl);
                                    TrojPrzekrLP[2] = LINAl.EndPt;

                                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                                    {
                                        ptStart = ptEnd;
                                        ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptStart.Y);
                                        LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju
                                        LINAl.Rotate(180f - (360f - katalinii), PprzekrBieg);
                                        c2dGeometry.Add(LINAl);
                                        if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                        {
                                            c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                            c2dGeometry.Add(SolidTrojkat);
                                        }
                                    }
                                }
                            }
                            else if (Proink != PointF.Empty)
                            {
                                PointF[] TrojPrzekrLP = new PointF[3];
                                katalinii = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(ARC_.CenterPt, Proink));

                                if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                                {
                                    //tylko dla arlekinowych
                                }
                                else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
                                {
                                    ptStart = new PointF(Proink.X, Proink.Y); //PUNKT CZOLOWY STRZALKI
                                    ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s));
                                    c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej                            
                                    // The same turn as for a direct hit, this time about Proink.
                                    LINAl.Rotate(katalinii - 270, Proink);
                                    c2dGeometry.Add(LINAl);

                                    TrojPrzekrLP[0] = LINAl.StartPt;
                                    TrojPrzekrLP[1] = LINAl.EndPt;

                                    ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s));
                                    LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej                            
                                    LINAl.Rotate(katalinii - 270, Proink);
                                    c2dGeometry.Add(LINAl);
                                    TrojPrzekrLP[2] = LINAl.EndPt;

                                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                                    {
                                        ptStart = ptEnd;
                                        ptEnd = new PointF(ptStart.X, ptStart.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
                                        LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju                                
                                        LINAl.Rotate(katalinii - 270, Proink);
                                        c2dGeometry.Add(LINAl);

                                        if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                        {
                                            c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                            c2dGeometry.Add(SolidTrojkat);
                                        }
                                    }
                                }
                                else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
                                {
                                    ptStart = new PointF(Proink.X, Proink.Y); //PUNKT CZOLOWY STRZALKI
                                    ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    c2dLine LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z lewej                            
                                    LINAl.Rotate(180.0f - (360.0f - katalinii), Proink);
                                    c2dGeometry.Add(LINAl);

                                    TrojPrzekrLP[0] = LINAl.StartPt;
                                    TrojPrzekrLP[1] = LINAl.EndPt;

                                    ptEnd = new PointF(ptStart.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0F * s), ptStart.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
                                    LINAl = new c2dLine(p, ptStart, ptEnd); //grot lini z prawej                            
                                    LINAl.Rotate(180.0f - (360.0f - katalinii), Proink);
                                    c2dGeometry.Add(LINAl);
                                    TrojPrzekrLP[2] = LINAl.EndPt;

                                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                                    {
                                        ptStart = ptEnd;
                                        ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptStart.Y);
                                        LINAl = new c2dLine(p, ptStart, ptEnd); //szerokosc strzałki linii przekroju

                                        LINAl.Rotate(180.0f - (360.0f - katalinii), Proink);
                                        c2dGeometry.Add(LINAl);
                                        if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                        {
                                            c2dSolid SolidTrojkat = new c2dSolid(TrojPrzekrLP, Podglad.KolorUzytk.LiniaBiegu);
                                            c2dGeometry.Add(SolidTrojkat);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //-------
                //rysowanie c2d
                //-------          
                foreach (c2dObject obj in c2dGeometry)
                {
                    // Everything added since Clear is drawn in the order it was added, on the
                    // Graphics as left by the last label reset.
                    obj.Draw(g);
                }
            }

            if (OS.Pokaz == true)
            {
                // The opening outline starts inset from corner 4 of the largest outline by the
                // middle and top sizes, scaled by s.
                PointF nPtBiegOS = new PointF(Podglad.arrKeyPoints_MaxObrys[4].X - OS.WymSrodk * s, Podglad.arrKeyPoints_MaxObrys[4].Y - OS.WymGorny * s); //Skala
                PointF arrtmpPrzed_linia_1 = new PointF();
                PointF arrtmpPrzed_linia_2 = new PointF();
                System.Drawing.Drawing2D.GraphicsPath ngpOS = new GraphicsPath();

                // Example with WymSrodk 40, WymDolny 30, WymGorny 10 and s = 1, taking corner 4 of
                // the largest outline as (X4, Y4). From (X4 − 40, Y4 − 10) the path goes to (X4 −
                // 40, Y4 + 20), then (X4 − 20, Y4 + 20), (X4 − 20, Y4), (X4, Y4) and (X4, Y4 −
                // 10), and then closes.
                arrtmpPrzed_linia_1 = nPtBiegOS;
                arrtmpPrzed_linia_2.X = nPtBiegOS.X;
                arrtmpPrzed_linia_2.Y = nPtBiegOS.Y + OS.WymDolny * s;
                ngpOS.AddLine(arrtmpPrzed_linia_1, arrtmpPrzed_linia_2);

                arrtmpPrzed_linia_1.X = arrtmpPrzed_linia_2.X;
                arrtmpPrzed_linia_1.Y = arrtmpPrzed_linia_2.Y;
                // Each horizontal step covers half of WymSrodk, so the two together bring the path
                // back to the corner's X.
                arrtmpPrzed_linia_2.X = arrtmpPrzed_linia_1.X + OS.WymSrodk / 2f * s;
                arrtmpPrzed_linia_2.Y = arrtmpPrzed_linia_1.Y;
                ngpOS.AddLine(arrtmpPrzed_linia_1, arrtmpPrzed_linia_2);

                arrtmpPrzed_linia_1.X = arrtmpPrzed_linia_2.X;
                arrtmpPrzed_linia_1.Y = arrtmpPrzed_linia_2.Y;
                arrtmpPrzed_linia_2.X = arrtmpPrzed_linia_1.X;
                // The middle step goes up by the bottom size minus the top size, and the last
                // segment up by the top size, so together they undo the first drop.
                arrtmpPrzed_linia_2.Y = arrtmpPrzed_linia_1.Y - (OS.WymDolny - OS.WymGorny) * s;
                ngpOS.AddLine(arrtmpPrzed_linia_1, arrtmpPrzed_linia_2);

                arrtmpPrzed_linia_1.X = arrtmpPrzed_linia_2.X;
                arrtmpPrzed_linia_1.Y = arrtmpPrzed_linia_2.Y;
                arrtmpPrzed_linia_2.X = arrtmpPrzed_linia_1.X + OS.WymSrodk / 2f * s;
                arrtmpPrzed_linia_2.Y = arrtmpPrzed_linia_1.Y;
                ngpOS.AddLine(arrtmpPrzed_linia_1, arrtmpPrzed_linia_2);

                arrtmpPrzed_linia_1.X = arrtmpPrzed_linia_2.X;
                arrtmpPrzed_linia_1.Y = arrtmpPrzed_linia_2.Y;
                arrtmpPrzed_linia_2.X = arrtmpPrzed_linia_1.X;
                arrtmpPrzed_linia_2.Y = arrtmpPrzed_linia_1.Y - OS.WymGorny * s;
                ngpOS.AddLine(arrtmpPrzed_linia_1, arrtmpPrzed_linia_2);
                ngpOS.CloseFigure();

                // Drawn with cOtworWstropie.penOtwor, a pen held by that type rather than one
                // built here.
                g.DrawPath(cOtworWstropie.penOtwor, ngpOS);
            }

        }

    }

}
