/*
 * Draws the construction plan of an L-shaped stair with one landing onto a GDI+ Graphics surface,
 * as one part of the Schody_L class. The single method first rebuilds the dimension tools,
 * switches to the drawing coordinate system and, for left-turning stairs, mirrors it. It then
 * draws up to four rows of dimension chains on each box edge, the outline, the first-flight treads
 * ending in a corner tread, the second-flight treads, stringers, handrails, the walking line with
 * its heads and section marks, and finally the floor opening. Key point arrays arrive in drawing
 * units, while sizes read from Biegi[0], Spoczniki[0], Policzki and Porecze are model units
 * multiplied by s at each use. Each step label rebuilds the transform through UstawUkladWspolrz
 * and the mirror pair, and the walking line corners are written back into
 * Podglad.arrKeyPoints_LiniaBiegu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace SP_Data
{
    public partial class Schody_L : GarbeLor.Schody2D, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Draws the plan of an L-shaped staircase with one landing, built from structural parts.
        /// Points are expected in drawing units, already scaled by s. arrKeyPoints must hold at
        /// least 8 outline points. arrKeyPoints_OsiePoliczkow and arrKeyPoints_OsiePoreczy need at
        /// least 8 points each, and the stringer and handrail outlines need at least 2. Index 7 is
        /// the start corner of the first flight, 6 the outer corner, 5 the top end, 0 and 1 the
        /// inner side of the first flight and 2 the inner end of the second flight.
        /// </summary>
        public void RysujRzut_L_ZeSpocznikiem_Konstrukcja(Rectangle c, Graphics g, float s, System.Drawing.Drawing2D.DashStyle WzorLinii, PointF[] arrKeyPoints, PointF[] arrKeyPoints_OsiePoliczkow, PointF[] arrKeyPoints_PoliczekZewn, PointF[] arrKeyPoints_PoliczekWewn, PointF[] arrKeyPoints_OsiePoreczy, PointF[] arrKeyPoints_PoreczZewn, PointF[] arrKeyPoints_PoreczWewn)
        {
            //		********************************************************************
            //		Rysuje rzut schodów wykonanych z elementów konstrukcyjnych.
            //		********************************************************************
            //		Parametry:
            //			c:		obszar rysowania
            //			s:              skala rysunku
            //			g:	        obszar dzialania dla operacji graficznych
            //                      arrKeyPoints: tablica punktów charakterystycznych
            //                      WzorLinii: wybrany wzór linii rysowania dla tej warstwy
            //		********************************************************************
            int sz = c.Width - 2;

            //********************************************************************
            //	Ustawienie parametrów dla obiektu LiniaWymiarowa
            //********************************************************************

            if (this.Podglad.PokazLinieWymiar == true)
            {
                // The dimension tools are rebuilt from the current user colours and font on every
                // draw, so changes show immediately.
                this.Podglad.LiniaWym.PedzelTlaTekstuWym = new SolidBrush(this.Podglad.KolorUzytk.Tlo);
                // Dimension text and dimension lines take the same user colour, so the arrows,
                // lines and figures of every chain below match. The text background brush set just
                // above uses the drawing background colour instead.
                this.Podglad.LiniaWym.Pedzel = new SolidBrush(this.Podglad.KolorUzytk.LinieWymiarowe);
                this.Podglad.LiniaWym.Pioro = new Pen(this.Podglad.KolorUzytk.LinieWymiarowe);
                // The FontFamily is built from the configured name only to test which styles it
                // offers. The Font itself is then created from the same name and height. A name
                // that is not an installed family makes this constructor throw before any style
                // test runs.
                FontFamily TestFamily = new FontFamily(this.Podglad.CzcionkaWymiar);

                // Falls back to the first available style: Regular, then Bold, then Italic. This
                // is needed because new Font throws when the family lacks the requested style.
                if (TestFamily.IsStyleAvailable(FontStyle.Regular))
                {
                    // Regular is the first choice. WysCzcionkiWymiar is passed as the em size in
                    // the Font constructor's default unit, which is the point.
                    this.Podglad.LiniaWym.Czcionka = new Font(
                        this.Podglad.CzcionkaWymiar,
                        this.Podglad.WysCzcionkiWymiar,
                        FontStyle.Regular);
                }
                else
                {
                    // Bold is tried only when the family has no Regular face, for example a family
                    // installed in a bold weight only.
                    if (TestFamily.IsStyleAvailable(FontStyle.Bold))
                    {
                        // Same name and height as the Regular case; only the style differs, so
                        // dimension text keeps its size whichever face is found.
                        this.Podglad.LiniaWym.Czcionka = new Font(
                            this.Podglad.CzcionkaWymiar,
                            this.Podglad.WysCzcionkiWymiar,
                            FontStyle.Bold);
                    }
                    else
                    {
                        // Italic is the last fallback and is not tested first. A family offering
                        // none of the three styles therefore makes this constructor throw.
                        this.Podglad.LiniaWym.Czcionka = new Font(
                            this.Podglad.CzcionkaWymiar,
                            this.Podglad.WysCzcionkiWymiar,
                            FontStyle.Italic);
                    }
                }
            }

            //********************************************************************
            //	Wyszukanie ramki ograniczającej
            //********************************************************************
            RectangleF BBox = this.GetBBox(this.Podglad.arrKeyPoints_MaxObrysWymiar);

            //	Przestawienie układu wspólrzednych rysowania z lewego dolnego na lewy górny
            this.UstawUkladWspolrz(c, g);

            // A left-turning stair is drawn as its right-turning mirror image: shift by the usable
            // width, then flip X. Everything below is computed in right-turn coordinates, and every
            // later reset of the transform must repeat this pair.
            if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // sz is the drawing width minus two, so after the flip a point at X maps to sz -
                // X. Example: c.Width 600 gives sz 598, and a point at X 100 is drawn at 498.
                g.TranslateTransform(sz, 0);
                // Negating X mirrors everything drawn later, text included. This is why each step
                // label below applies its own ScaleTransform(-1, 1) at its anchor point, so the
                // flipped text reads normally again.
                g.ScaleTransform(-1, 1);
            }

            // Scaled sizes used only to split the dimension chains. Example: tread width 25, s =
            // 2, five steps before the landing gives Szer = 50 and bPlusOdW = (5 - 1) * 50 = 200.
            float Szer = ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s;
            // LiczbaStopniPrzed is reduced by one to match the first-flight loop below, whose last
            // index draws the corner tread on the landing instead of an ordinary tread. Only the
            // ordinary treads are spanned by this length.
            float bPlusOdW = (((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed - 1) * Szer;
            // Dw is the scaled SzerokoscPlus, the extra overlap that each tread outline adds
            // beyond its own width. Here it is only used for the top dimension split.
            float Dw = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s;
            float bPlusDoW;

            // When the last step sits at floor level it counts as a full tread after the landing.
            // Otherwise one tread fewer is counted and only the extra width Dw is added.
            if (((Bieg2D)this.Biegi[0]).OstStopienNaWysKond == true)
            {
                // Example: three steps after the landing, Szer 50, Dw 10 gives 3 * 50 + 10 = 160
                // here, or 2 * 50 + 10 = 110 in the other branch.
                bPlusDoW = ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa * Szer + Dw;
            }
            else
            {
                // Example with the last step below floor level: LiczbaStopniZa 1, Szer 50, Dw 10
                // gives 0 * 50 + 10 = 10, so only the overlap is split off.
                bPlusDoW = (((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa - 1) * Szer + Dw;
            }

            //********************************************************************
            //  Rysowanie linii wymiarowych
            //********************************************************************
            cLiniaWymiarowa LW = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
            // This is the same wider outline the bounding box was computed from. Its extreme
            // points therefore lie on the BBox edges unless extras stick out further, which the
            // row 3 tests below check.
            PointF[] arrKeyPoints_WBBox = this.Podglad.arrKeyPoints_MaxObrysWymiar;

            // The last argument is the row offset from the edge. Row 0 holds step splits, row 1
            // the stair body, row 2 the outline including extras, and row 3 the overall bounding
            // box.
            LW.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[0], s, BBox, 
                            cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            // The bottom edge of the step outline is split at point 0: from 7 to 0 is the first
            // flight width, and from 0 to 2 is the rest of the bottom edge up to the end of the
            // second flight.
            LW.RysujWgBBox2(arrKeyPoints[0], arrKeyPoints[2], s, BBox, 
                            cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

            // Row 1 repeats the same two segments, measured on the wider outline instead of the
            // step outline.
            LW.RysujWgBBox2(arrKeyPoints_WBBox[7], arrKeyPoints_WBBox[0], s, BBox, 
                            cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
            // Second half of the row 1 split, from 0 to 2 on the wider outline, so rows 0 and 1
            // line up at the same break point.
            LW.RysujWgBBox2(arrKeyPoints_WBBox[0], arrKeyPoints_WBBox[2], s, BBox, 
                            cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

            // Row 2 spans the whole bottom of the wider outline in one dimension, from point 7 to
            // point 2.
            LW.RysujWgBBox2(arrKeyPoints_WBBox[7], arrKeyPoints_WBBox[2], s, BBox, 
                            cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);

            // The overall box dimension is added only when the outline ends differ from the box
            // edges by more than 0.1. This avoids drawing a duplicate of row 2.
            if (Math.Abs(arrKeyPoints_WBBox[7].X - BBox.Left) > 0.1 || Math.Abs(arrKeyPoints_WBBox[2].X - BBox.Right) > 0.1)
            {
                // Both ends use BBox.Bottom, so this dimension is horizontal and spans the full
                // box width. Example: the outline starts at X 10 inside a box starting at 0, which
                // differs by 10 and adds this row.
                LW.RysujWgBBox2(new PointF(BBox.Left, BBox.Bottom), new PointF(BBox.Right, BBox.Bottom),
                                s, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 3);
            }


            // The top chain is split at the point bPlusDoW back from corner 5, which separates the
            // steps after the landing from the corner part.
            LW.RysujWgBBox2(arrKeyPoints[6], new PointF(arrKeyPoints[5].X - bPlusDoW, arrKeyPoints[5].Y), s,
                            BBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
            // The second part runs from the split point to corner 5 and measures exactly bPlusDoW.
            // Example: bPlusDoW 160 gives a 160-unit dimension ending at 5, and the first part
            // covers the rest back to 6.
            LW.RysujWgBBox2(new PointF(arrKeyPoints[5].X - bPlusDoW, arrKeyPoints[5].Y), arrKeyPoints[5], s,
                            BBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
            // Row 1 dimensions the whole top edge of the step outline, from 6 to 5, without any
            // split.
            LW.RysujWgBBox2(arrKeyPoints[6], arrKeyPoints[5], s,
                BBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
            // Row 2 repeats the top span on the wider outline. The top edge gets no row 3; the
            // overall box dimensions are only added on the bottom and left edges.
            LW.RysujWgBBox2(arrKeyPoints_WBBox[6], arrKeyPoints_WBBox[5], s, BBox, 
                            cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);


            // The left chain is split bPlusOdW up from the start, which covers the steps before
            // the landing.
            LW.RysujWgBBox2(arrKeyPoints[7], new PointF(
                arrKeyPoints[7].X, arrKeyPoints[7].Y - bPlusOdW), s, BBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
            // The split point uses the same subtraction along Y as the first-flight treads, so it
            // falls on the edge of the last ordinary tread. The second part runs from there to
            // outer corner 6.
            LW.RysujWgBBox2(new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - bPlusOdW), arrKeyPoints[6],
                                          s, BBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

            // Row 1 covers the whole left edge of the step outline, from start corner 7 to outer
            // corner 6.
            LW.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[6], s, BBox,
                            cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
            // Row 2 repeats the left span on the wider outline, whose ends are also the ones
            // tested for row 3 below.
            LW.RysujWgBBox2(arrKeyPoints_WBBox[7], arrKeyPoints_WBBox[6], s, BBox,
                            cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);


            // Same rule on the left edge: add an overall row only if the outline does not already
            // reach the box top and bottom.
            if (Math.Abs(arrKeyPoints_WBBox[7].Y - BBox.Bottom) > 0.1 || Math.Abs(arrKeyPoints_WBBox[6].Y - BBox.Top) > 0.1)
            {
                // This overall dimension runs along the left edge of the box from its bottom to
                // its top, so it is vertical even when the outline ends are offset.
                LW.RysujWgBBox2(new PointF(BBox.Left, BBox.Bottom), new PointF(BBox.Left, BBox.Top), 
                                s, BBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 3);
            }


            // The right chain is split around the landing. From 0 to 1 is the inner side of the
            // first flight, and from 2 to 5 is the end of the second flight. The gap between
            // points 1 and 2 gets no dimension on rows 0 and 1.
            LW.RysujWgBBox2(arrKeyPoints[0], arrKeyPoints[1], s, BBox,
                            cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
            LW.RysujWgBBox2(arrKeyPoints[2], arrKeyPoints[5], s, BBox,
                            cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);

            // Row 1 repeats the inner-side span of the first flight on the wider outline.
            LW.RysujWgBBox2(arrKeyPoints_WBBox[0], arrKeyPoints_WBBox[1], s, BBox, 
                            cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
            // Row 1 repeats the end span of the second flight on the wider outline.
            LW.RysujWgBBox2(arrKeyPoints_WBBox[2], arrKeyPoints_WBBox[5], s, BBox, 
                            cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

            // Row 2 spans the whole right side of the wider outline, from point 0 to point 5, in
            // one dimension.
            LW.RysujWgBBox2(arrKeyPoints_WBBox[0], arrKeyPoints_WBBox[5], s, BBox, 
                            cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

            //********************************************************************
            //  Rysowanie obrysu
            //********************************************************************

            GraphicsPath GPath1 = new GraphicsPath();

            // AddLines joins every key point in array order, so the outline shape depends entirely
            // on the point order supplied by the caller. CloseFigure then adds the segment from
            // the last point back to the first.
            GPath1.AddLines(arrKeyPoints);
            GPath1.CloseFigure();

            // PenCPath1 is also used later for the solid step edges and the extra edge lines.
            // Outline and step edges therefore share the tread colour and the layer's dash style.
            Pen PenCPath1 = new Pen(Podglad.KolorUzytk.Stopnie);
            PenCPath1.DashStyle = WzorLinii;

            // The outline is drawn before the treads, so later tread, stringer and handrail passes
            // paint over it where they cross.
            g.DrawPath(PenCPath1, GPath1);

            //********************************************************************
            //  Rysowanie stopni
            //********************************************************************
            Pen PenStopnie = new Pen(Podglad.KolorUzytk.Stopnie);

            // DashPattern values are multiples of the pen width: with width one, 10 units drawn
            // and 2 units blank. Setting DashPattern switches the pen to a custom dash style, so
            // PenStopnie does not follow WzorLinii.
            float[] DashValues = { 10, 2 };
            PenStopnie.DashPattern = DashValues;
            System.Drawing.Brush BrushNStopni;
            // Step numbers use their own user colour. The font comes from the description
            // settings, not from the dimension font set above.
            BrushNStopni = new SolidBrush(this.Podglad.KolorUzytk.NumeracjaStopni);
            Font FontNStopni = this.Opis.NumeracjaStopni.Czcionka;
            PointF PunktPodpisStopnia = new PointF(0, 0);
            // The format starts as Near with Far line alignment, so the anchor point is the left
            // end of the text's bottom line in the label's own rotated frame.
            StringFormat FormatWypisania = new StringFormat();
            FormatWypisania.Alignment = StringAlignment.Near;
            FormatWypisania.LineAlignment = StringAlignment.Far;
            // One path is reused for every tread. Each use starts with Reset, so figures from
            // earlier treads are not drawn again.
            GraphicsPath GPathDokola = new System.Drawing.Drawing2D.GraphicsPath();

            // The tread outline is pulled in from each side by the stringer notch. A hidden
            // stringer contributes no inset.
            float WciecieNaStopnicePoliczek1 = Policzki.PoliczkiCollection[0].WciecieNaStopnice;

            if (Policzki.PoliczkiCollection[0].Pokaz == false)
            {
                WciecieNaStopnicePoliczek1 = 0;
            }

            // Collection index 1 is the stringer applied at the inner side: its notch moves the
            // tread outline away from points 0, 1 and 2. Index 0 is applied at the outer side,
            // near points 7 and 6.
            float WciecieNaStopnicePoliczek2 = Policzki.PoliczkiCollection[1].WciecieNaStopnice;

            if (Policzki.PoliczkiCollection[1].Pokaz == false)
            {
                WciecieNaStopnicePoliczek2 = 0;
            }

            // Dwys is SzerokoscPlus unscaled. Multiplied by s, it places the risers of the corner
            // tread and of the last tread before point 2.
            float Dwys = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;
            PointF PktPoczOdcinka = new PointF();
            PointF PktKoncaOdcinka = new PointF();
            PointF PktPoczOsi = new PointF();
            PointF PktKoncaOsi = new PointF();
            // Nosek and GruboscPodstop are the nosing and riser thickness in model units. The
            // riser lines below are offset from each step edge by these amounts.
            float Nosek = ((Bieg2D)this.Biegi[0]).Stopien.Nosek;
            float GruboscPodstop = ((Bieg2D)this.Biegi[0]).Stopien.GruboscPodstopnicy;
            // Szer and Dw are reassigned here to unscaled model values, so from now on every use
            // multiplies by s. Example: tread 25 at s = 2 was 50 above and is 25 from here.
            Szer = ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc;
            Dw = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

            // Runs over the steps of the first flight. The last index does not draw an ordinary
            // tread: it draws the corner tread that wraps onto the landing.
            for (int s1 = 0; s1 <= (((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed - 1); s1++)
            {
                // Every index except the last draws an ordinary tread rectangle here. The last
                // index skips this block and takes the corner branch below. With LiczbaStopniPrzed
                // 1 the loop runs once and draws only the corner tread.
                if (s1 != ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed - 1)
                {
                    GPathDokola.Reset();
                    // The rectangle starts at inner point 0, moved by the inner stringer notch
                    // along X and by one tread width per step along Y. Example: tread 25, s 2, s1
                    // = 3 gives Y = Y0 - 150.
                    PktPoczOdcinka.X = arrKeyPoints[0].X + WciecieNaStopnicePoliczek2 * s;
                    PktPoczOdcinka.Y = arrKeyPoints[0].Y - ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s * s1;
                    PktKoncaOdcinka.X = PktPoczOdcinka.X;
                    // Each tread outline spans its own width plus the extra overlap SzerokoscPlus,
                    // so neighbouring outlines overlap.
                    PktKoncaOdcinka.Y = PktPoczOdcinka.Y - ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s - ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s;
                    // First side: along the inner edge, covering the tread width plus the overlap.
                    GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);
                    PktPoczOdcinka.X = PktKoncaOdcinka.X;
                    PktPoczOdcinka.Y = PktKoncaOdcinka.Y;
                    // Second side: across the flight toward outer point 7, stopping short by the
                    // outer stringer notch.
                    PktKoncaOdcinka.X = arrKeyPoints[7].X - WciecieNaStopnicePoliczek1 * s;
                    PktKoncaOdcinka.Y = PktPoczOdcinka.Y;
                    GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);
                    PktPoczOdcinka.X = PktKoncaOdcinka.X;
                    PktPoczOdcinka.Y = PktKoncaOdcinka.Y;
                    PktKoncaOdcinka.X = PktPoczOdcinka.X;
                    // Third side: back along Y by the same length. The closing segment added by
                    // CloseFigure is therefore the step edge at the starting Y.
                    PktKoncaOdcinka.Y = PktPoczOdcinka.Y + ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s + ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s;
                    GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);
                    GPathDokola.CloseFigure();
                    // Drawn with the dashed PenStopnie, so the overlapping parts of neighbouring
                    // tread outlines stay readable.
                    g.DrawPath(PenStopnie, GPathDokola);

                    //	Wewnatrz stopnia
                    if (((Bieg2D)this.Biegi[0]).Stopien.IsPodstopnica == true)
                    {
                        // The first riser line sits Nosek behind the step edge and spans the full
                        // flight from point 0 to point 7, ignoring the stringer notches.
                        PktPoczOsi.X = arrKeyPoints[0].X;
                        PktPoczOsi.Y = arrKeyPoints[0].Y - Szer * s * s1 - Nosek * s;
                        PktKoncaOsi.X = arrKeyPoints[7].X;
                        PktKoncaOsi.Y = PktPoczOsi.Y;
                        // This line marks the front face of the riser.
                        g.DrawLine(PenStopnie, PktPoczOsi, PktKoncaOsi);

                        // The second riser face is drawn only on the first step, or when nosing
                        // plus riser thickness differs from Dw. Otherwise it would coincide with
                        // the next tread edge. Example: nosing 3 + riser 2 = Dw 5 skips it.
                        if (s1 == 0 || Nosek + GruboscPodstop != Dw)
                        {
                            PktPoczOsi.X = arrKeyPoints[0].X;
                            // The second line adds the riser thickness and marks the back face.
                            // Example: step edge at Y 400, nosing 3, riser 2, s 2 gives lines at
                            // 394 and 390.
                            PktPoczOsi.Y = arrKeyPoints[0].Y - Szer * s * s1 - Nosek * s - GruboscPodstop * s;
                            PktKoncaOsi.X = arrKeyPoints[7].X;
                            PktKoncaOsi.Y = PktPoczOsi.Y;
                            g.DrawLine(PenStopnie, PktPoczOsi, PktKoncaOsi);
                        }
                    }
                    //	************
                }

                // Corner tread: its outline turns from the inner side of the first flight along
                // the landing to the outer corner 6.
                if (s1 == ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed - 1)
                {
                    // PktPocz copies inner point 1, the corner where the inner side of the first
                    // flight meets the landing. All corner tread points are measured from it.
                    PointF PktPocz = new PointF(arrKeyPoints[1].X, arrKeyPoints[1].Y);

                    GPathDokola.Reset();
                    PktPoczOdcinka.X = PktPocz.X + WciecieNaStopnicePoliczek2 * s;
                    // The corner outline starts SzerDodatkowaPrzed along Y past point 1, at the
                    // inner notch, and first runs back to the notch line near point 1.
                    PktPoczOdcinka.Y = PktPocz.Y + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed * s;
                    PktKoncaOdcinka.X = PktPoczOdcinka.X;
                    PktKoncaOdcinka.Y = PktPocz.Y + WciecieNaStopnicePoliczek2 * s;
                    GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);
                    PktPoczOdcinka.X = PktKoncaOdcinka.X;
                    PktPoczOdcinka.Y = PktKoncaOdcinka.Y;
                    // Along X, the corner tread reaches SzerDodatkowaZa plus the overlap past
                    // point 1. That is the start of the second flight's first tread (PktPoczZa)
                    // plus Dw, so the two outlines overlap like ordinary treads.
                    PktKoncaOdcinka.X = PktPocz.X + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa * s + ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s;
                    PktKoncaOdcinka.Y = PktPoczOdcinka.Y;
                    GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);

                    //	Szczegolny przypadek: jest tylko jeden stopien na spoczniku
                    if (((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa == 1)
                    {
                        // With a single step after the landing, this dashed edge lies one overlap
                        // back from the corner tread end, at X1 + SzerDodatkowaZa. It runs between
                        // the inner notch line and the outer notch near corner 6.
                        g.DrawLine(PenStopnie,
                            PktKoncaOdcinka.X - ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s,
                            PktKoncaOdcinka.Y,
                            PktKoncaOdcinka.X - ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s,
                            arrKeyPoints[6].Y - WciecieNaStopnicePoliczek1 * s);

                        //	Wewnatrz stopnia
                        if (((Bieg2D)this.Biegi[0]).Stopien.IsPodstopnica)
                        {
                            // The risers for this case are lines of constant X, because the second
                            // flight runs along X. Dwys * s equals the overlap just added, so it
                            // cancels back to the step edge, and Nosek is then added.
                            PktPoczOsi.X = PktKoncaOdcinka.X - Dwys * s + Nosek * s;
                            PktPoczOsi.Y = arrKeyPoints[1].Y;
                            PktKoncaOsi.X = PktPoczOsi.X;
                            PktKoncaOsi.Y = arrKeyPoints[6].Y;
                            g.DrawLine(PenStopnie, PktPoczOsi, PktKoncaOsi);

                            // s1 here is always the last index of the first flight, so s1 == 0
                            // holds only when LiczbaStopniPrzed is 1.
                            if (s1 == 0 || Nosek + GruboscPodstop != Dw)
                            {
                                // Back face of that riser, one riser thickness further along X
                                // than the front face.
                                PktPoczOsi.X = PktKoncaOdcinka.X - Dwys * s + Nosek * s + GruboscPodstop * s;
                                PktPoczOsi.Y = arrKeyPoints[1].Y;
                                PktKoncaOsi.X = PktPoczOsi.X;
                                PktKoncaOsi.Y = arrKeyPoints[6].Y;
                                g.DrawLine(PenStopnie, PktPoczOsi, PktKoncaOsi);
                            }
                        }
                        //	*********

                        g.DrawLine(PenCPath1,
                            PktKoncaOdcinka.X - ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s,
                            arrKeyPoints[1].Y,
                            PktKoncaOdcinka.X - ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s,
                            arrKeyPoints[6].Y);
                    }
                    //	*********

                    PktPoczOdcinka.X = PktKoncaOdcinka.X;
                    // The outline continues from the far X end of the corner tread along Y toward
                    // the outer side, stopping at the outer stringer notch.
                    PktPoczOdcinka.Y = PktKoncaOdcinka.Y;
                    PktKoncaOdcinka.X = PktPoczOdcinka.X;
                    PktKoncaOdcinka.Y = arrKeyPoints[6].Y - WciecieNaStopnicePoliczek1 * s;
                    GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);
                    PktPoczOdcinka.X = PktKoncaOdcinka.X;
                    PktPoczOdcinka.Y = PktKoncaOdcinka.Y;
                    // Then back along X to the outer side near corner 6, minus the outer notch.
                    PktKoncaOdcinka.X = arrKeyPoints[6].X - WciecieNaStopnicePoliczek1 * s;
                    PktKoncaOdcinka.Y = PktPoczOdcinka.Y;
                    GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);
                    PktPoczOdcinka.X = PktKoncaOdcinka.X;
                    PktPoczOdcinka.Y = PktKoncaOdcinka.Y;
                    PktKoncaOdcinka.X = PktPoczOdcinka.X;
                    // Finally back along Y to the starting Y. CloseFigure then joins this to the
                    // first point, closing a six-corner outline around the landing.
                    PktKoncaOdcinka.Y = PktPocz.Y + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed * s;
                    GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);

                    GPathDokola.CloseFigure();

                    // Dashed like the ordinary treads, so the corner tread reads as one more step.
                    g.DrawPath(PenStopnie, GPathDokola);

                    //	Wewnatrz stopnia
                    if (((Bieg2D)this.Biegi[0]).Stopien.IsPodstopnica == true)
                    {
                        PktPoczOsi.X = arrKeyPoints[1].X;
                        // For the corner tread, the riser lines run along X at the landing start,
                        // Nosek back from the Y where the outline began, from inner point 1 to
                        // outer point 7.
                        PktPoczOsi.Y = PktPocz.Y + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed * s - Nosek * s;
                        PktKoncaOsi.X = arrKeyPoints[7].X;
                        PktKoncaOsi.Y = PktPoczOsi.Y;
                        // This line marks the front face of the riser in front of the corner
                        // tread.
                        g.DrawLine(PenStopnie, PktPoczOsi, PktKoncaOsi);

                        if (s1 == 0 || Nosek + GruboscPodstop != Dw)
                        {
                            PktPoczOsi.X = arrKeyPoints[1].X;
                            // Back face, one riser thickness further, drawn on the same condition
                            // as for ordinary treads.
                            PktPoczOsi.Y = PktPocz.Y + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed * s - Nosek * s - GruboscPodstop * s;
                            PktKoncaOsi.X = arrKeyPoints[7].X;
                            PktKoncaOsi.Y = PktPoczOsi.Y;
                            g.DrawLine(PenStopnie, PktPoczOsi, PktKoncaOsi);
                        }
                    }
                    //	************
                }
                // The solid step edge is drawn in the outline pen, over the dashed tread outline.
                g.DrawLine(PenCPath1,
                        arrKeyPoints[0].X,
                        arrKeyPoints[0].Y - ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s * s1,
                        arrKeyPoints[7].X,
                        arrKeyPoints[0].Y - ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s * s1);

                //********************************************************************
                //  Rysowanie numeracji stopni
                //********************************************************************

                if (this.Opis.NumeracjaStopni.Pokaz == true)
                {
                    // KtoraKrawedz 1 anchors numbers at the inner edge (point 0). Any other value
                    // anchors them at the outer edge (point 7).
                    if (this.Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    { // wyliczenie wsp osi X stopnia, od którego bedzie numeracja geometrii
                        // Inner-edge anchor: moved back by OdstepOdKrawPrawej along X and by
                        // OdstepOdKrawStopnia from this step's edge along Y, both scaled by s.
                        PunktPodpisStopnia.X = arrKeyPoints[0].X - this.Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
                        // The step edge Y is recomputed here the same way as for the solid edge
                        // above, so each label follows its own step.
                        PunktPodpisStopnia.Y = arrKeyPoints[0].Y - ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s * s1 - this.Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                    }
                    else
                    {
                        // Outer-edge anchor: moved in from point 7 by OdstepOdKrawLewej. The Y
                        // offset is the same as for the inner edge.
                        PunktPodpisStopnia.X = arrKeyPoints[7].X + this.Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
                        PunktPodpisStopnia.Y = arrKeyPoints[7].Y - ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s * s1 - this.Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                    }
                    // Wypisanie numeracji
                    g.TranslateTransform(PunktPodpisStopnia.X, PunktPodpisStopnia.Y);
                    // Under the mirrored transform the text is flipped back so it reads normally.
                    // Far alignment keeps it on the same side of the anchor as in the right-turn
                    // case. Once set, this alignment stays for all later labels.
                    if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.ScaleTransform(-1, 1);
                        FormatWypisania.Alignment = StringAlignment.Far;
                        FormatWypisania.LineAlignment = StringAlignment.Far;
                    }
                    // RotateTransform is applied in the frame already moved to the anchor, so the
                    // text turns about its anchor point. Normalnie rotates by zero, and a value
                    // not listed adds no rotation.
                    switch (this.Opis.NumeracjaStopni.ObrotTekstu)
                    {
                        case (enObrotTekstuOpisu.Normalnie):
                            g.RotateTransform(0);
                            break;
                        case (enObrotTekstuOpisu.DoGoryNogami):
                            // Upside-down text keeps the anchor but turns the text half a turn
                            // around it.
                            g.RotateTransform(180);
                            break;
                        case (enObrotTekstuOpisu.Lewo):
                            // Left and right turn the text a quarter turn in opposite directions
                            // about the anchor.
                            g.RotateTransform(-90);
                            break;
                        case (enObrotTekstuOpisu.Prawo):
                            g.RotateTransform(90);
                            break;
                    }

                    // The height label is the step count times the riser height, with two
                    // decimals. Example: third step, riser 17.5 gives "3 +52.50".
                    string MinipodpisStopnia2 = String.Format("{0:F2}", ((s1 + 1) * ((Bieg2D)this.Biegi[0]).Stopien.Wysokosc));
                    // MinipodpisStopnia3 is the bare, one-based step number, so the first tread is
                    // labelled 1.
                    string MinipodpisStopnia3 = String.Format("{0:F0}", s1 + 1);
                    string MiniPodpisStopnia = String.Format("{0:F0}", s1 + 1) + " +" + MinipodpisStopnia2 + "";

                    // PokazKotyWys chooses between number with height and number alone. Example:
                    // s1 = 0 and riser 17.5 gives "1 +17.50" or just "1".
                    if (this.Opis.NumeracjaStopni.PokazKotyWys == true)
                    {
                        MiniPodpisStopnia = MinipodpisStopnia3 + " +" + MinipodpisStopnia2 + "";
                    }
                    else
                    {
                        MiniPodpisStopnia = MinipodpisStopnia3;
                    }

                    // The label is drawn at the origin of the local frame, which is now the
                    // anchor, using the alignment held in FormatWypisania.
                    g.DrawString(MiniPodpisStopnia, FontNStopni, BrushNStopni, new PointF(0, 0), FormatWypisania);

                    // Translate and rotate accumulate, so the base coordinate system and the
                    // mirror are rebuilt after each label. Without this the next label would be
                    // offset.
                    this.UstawUkladWspolrz(c, g);

                    // After UstawUkladWspolrz the mirror must be applied again, exactly as at the
                    // start, or the next tread label would land on the unmirrored side.
                    if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(sz, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }
                //********************************************************************
            }

            // The steps after the landing start past the landing's extra width, measured from
            // inner point 1 along X.
            PointF PktPoczZa = new PointF(arrKeyPoints[1].X + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa * s, arrKeyPoints[1].Y);
            
            // The count of tread rectangles for the second flight follows the same floor-level
            // rule as bPlusDoW above.
            int LiczbaStopniZa;

            // Example: three steps after the landing gives 3 rectangles here when the last step is
            // at floor level, or 2 otherwise. In the second case the missing step is drawn only as
            // an edge line inside the loop.
            if (((Bieg2D)this.Biegi[0]).OstStopienNaWysKond == true)
            {
                LiczbaStopniZa = ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa;
            }
            else
            {
                LiczbaStopniZa = ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa - 1;
            }
            // Zero or negative counts draw no steps here.
            for (int ss = 0; ss < LiczbaStopniZa; ss++)
            {
                GPathDokola.Reset();
                // Each tread starts ss tread widths along X from PktPoczZa, and its Y starts at
                // the inner notch line. Example: tread 25, s 2, ss 2 gives X = PktPoczZa.X + 100.
                PktPoczOdcinka.X = PktPoczZa.X + ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s * ss;
                PktPoczOdcinka.Y = PktPoczZa.Y + WciecieNaStopnicePoliczek2 * s;
                // First side: along X, covering the width plus the overlap, like the first flight
                // turned by a quarter.
                PktKoncaOdcinka.X = PktPoczOdcinka.X + ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s + ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s;
                PktKoncaOdcinka.Y = PktPoczOdcinka.Y;
                GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);
                PktPoczOdcinka.X = PktKoncaOdcinka.X;
                PktPoczOdcinka.Y = PktKoncaOdcinka.Y;
                PktKoncaOdcinka.X = PktPoczOdcinka.X;
                // Second side: across the flight to the outer notch line, at corner 6's Y minus
                // the outer notch.
                PktKoncaOdcinka.Y = arrKeyPoints[6].Y - WciecieNaStopnicePoliczek1 * s;
                GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);
                PktPoczOdcinka.X = PktKoncaOdcinka.X;
                PktPoczOdcinka.Y = PktKoncaOdcinka.Y;
                // Third side: back along X by the same length. CloseFigure draws the step edge at
                // the starting X.
                PktKoncaOdcinka.X = PktPoczOdcinka.X - ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s - ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s;
                PktKoncaOdcinka.Y = PktPoczOdcinka.Y;
                GPathDokola.AddLine(PktPoczOdcinka, PktKoncaOdcinka);
                GPathDokola.CloseFigure();
                // Dashed with PenStopnie, like the first-flight treads.
                g.DrawPath(PenStopnie, GPathDokola);

                //	Wewnatrz stopnia
                if (((Bieg2D)this.Biegi[0]).Stopien.IsPodstopnica)
                {
                    // These risers are lines of constant X, offset by Nosek from the tread start
                    // and running from PktPoczZa.Y to corner 6's Y.
                    PktPoczOsi.X = PktPoczZa.X + Szer * s * ss + Nosek * s;
                    PktPoczOsi.Y = PktPoczZa.Y;
                    PktKoncaOsi.X = PktPoczOsi.X;
                    PktKoncaOsi.Y = arrKeyPoints[6].Y;
                    g.DrawLine(PenStopnie, PktPoczOsi, PktKoncaOsi);

                    // Same riser rule as in the first flight, but without the first-step
                    // exception.
                    if (Nosek + GruboscPodstop != Dw)
                    {
                        // Back face, one riser thickness further along X.
                        PktPoczOsi.X = PktPoczZa.X + Szer * s * ss + Nosek * s + GruboscPodstop * s;
                        PktPoczOsi.Y = PktPoczZa.Y;
                        PktKoncaOsi.X = PktPoczOsi.X;
                        PktKoncaOsi.Y = arrKeyPoints[6].Y;
                        g.DrawLine(PenStopnie, PktPoczOsi, PktKoncaOsi);
                    }
                }
                //	************

                g.DrawLine(PenCPath1,
                        arrKeyPoints[1].X + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa * s + ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s * ss,
                        arrKeyPoints[1].Y,
                        arrKeyPoints[1].X + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa * s + ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s * ss,
                        arrKeyPoints[6].Y);

                //	Jesli to ostatni stopien i nie ma go na wysokosci kondygnacji
                if (ss == LiczbaStopniZa - 1 && ((Bieg2D)this.Biegi[0]).OstStopienNaWysKond == false)
                {
                    // For the last step below floor level, an extra dashed edge is drawn one
                    // overlap before point 2, between the inner and outer notch lines.
                    g.DrawLine(PenStopnie,
                        arrKeyPoints[2].X - ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s,
                        arrKeyPoints[2].Y + WciecieNaStopnicePoliczek2 * s,
                        arrKeyPoints[2].X - ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s,
                        arrKeyPoints[6].Y - WciecieNaStopnicePoliczek1 * s);

                    //	Wewnatrz stopnia
                    if (((Bieg2D)this.Biegi[0]).Stopien.IsPodstopnica)
                    {
                        // Its risers are offset from X2 - Dwys*s by Nosek, so they keep the
                        // spacing used for every other tread in this flight.
                        PktPoczOsi.X = arrKeyPoints[2].X - Dwys * s + Nosek * s;
                        PktPoczOsi.Y = arrKeyPoints[2].Y;
                        PktKoncaOsi.X = PktPoczOsi.X;
                        PktKoncaOsi.Y = arrKeyPoints[6].Y;
                        g.DrawLine(PenStopnie, PktPoczOsi, PktKoncaOsi);

                        if (Nosek + GruboscPodstop != Dw)
                        {
                            // Back face of that last riser, drawn only when it would not coincide
                            // with the edge, as for the other treads.
                            PktPoczOsi.X = arrKeyPoints[2].X - Dwys * s + Nosek * s + GruboscPodstop * s;
                            PktPoczOsi.Y = arrKeyPoints[2].Y;
                            PktKoncaOsi.X = PktPoczOsi.X;
                            PktKoncaOsi.Y = arrKeyPoints[6].Y;
                            g.DrawLine(PenStopnie, PktPoczOsi, PktKoncaOsi);
                        }
                    }
                    //	***********

                    g.DrawLine(PenCPath1,
                        arrKeyPoints[2].X - ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s,
                        arrKeyPoints[2].Y,
                        arrKeyPoints[2].X - ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus * s,
                        arrKeyPoints[6].Y);
                }
                //	*********************************

                //********************************************************************
                //  Rysowanie numeracji stopni
                //********************************************************************

                if (this.Opis.NumeracjaStopni.Pokaz == true)
                {
                    if (this.Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    { // wyliczenie wsp Y stopnia, od którego bedzie numeracja geometrii
                        // Inner-edge anchor for the second flight: X advances per step from the
                        // tread start by OdstepOdKrawStopnia, and Y sits OdstepOdKrawPrawej off
                        // point 1.
                        PunktPodpisStopnia.X = arrKeyPoints[1].X + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa * s + ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s * ss + this.Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                        PunktPodpisStopnia.Y = arrKeyPoints[1].Y - this.Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
                    }
                    else
                    {
                        PunktPodpisStopnia.X = arrKeyPoints[1].X + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa * s + ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s * ss + this.Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                        // Outer-edge anchor: Y goes back from point 1 by the flight width
                        // Szerokosc of Biegi[0], then forward by OdstepOdKrawLewej.
                        PunktPodpisStopnia.Y = arrKeyPoints[1].Y - ((Bieg2D)this.Biegi[0]).Szerokosc * s + this.Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
                    }
                    // Wypisanie numeracji
                    g.TranslateTransform(PunktPodpisStopnia.X, PunktPodpisStopnia.Y);
                    if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.ScaleTransform(-1, 1);
                    }
                    switch (this.Opis.NumeracjaStopni.ObrotTekstu)
                    {
                        // Steps of the second flight run along X, so "normal" text is turned by 90
                        // degrees, with the sign depending on the mirror.
                        case (enObrotTekstuOpisu.Normalnie):
                            if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                            {
                                g.RotateTransform(-90);

                            }
                            else
                            {
                                g.RotateTransform(90);

                            }

                            break;
                        case (enObrotTekstuOpisu.DoGoryNogami):
                            // Upside-down, left and right turns are the same as in the first
                            // flight and do not depend on the mirror.
                            g.RotateTransform(180);
                            break;
                        case (enObrotTekstuOpisu.Lewo):
                            g.RotateTransform(-90);
                            break;
                        case (enObrotTekstuOpisu.Prawo):
                            g.RotateTransform(90);
                            break;
                    }

                    // Numbering and heights continue from the first flight. Example: five steps
                    // before the landing and ss = 0 gives number 6 and height 6 * riser.
                    string MinipodpisStopnia2 = String.Format("{0:F2}", (((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed + ss + 1) * ((Bieg2D)this.Biegi[0]).Stopien.Wysokosc);
                    string MinipodpisStopnia3 = String.Format("{0:F0}", ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed + ss + 1);
                    string MiniPodpisStopnia = String.Format("{0:F0}", ss + 1) + " +" + MinipodpisStopnia2 + "";

                    // Same choice as in the first flight. Example: LiczbaStopniPrzed 5, ss 1 and
                    // riser 17.5 give "7 +122.50" with heights shown, or "7" without.
                    if (this.Opis.NumeracjaStopni.PokazKotyWys == true)
                    {
                        MiniPodpisStopnia = MinipodpisStopnia3 + " +" + MinipodpisStopnia2 + "";
                    }
                    else
                    {
                        MiniPodpisStopnia = MinipodpisStopnia3;
                    }

                    // Drawn at the rotated local origin, and the transform is rebuilt right after,
                    // as for the first flight.
                    g.DrawString(MiniPodpisStopnia, FontNStopni, BrushNStopni, new PointF(0, 0), FormatWypisania);

                    this.UstawUkladWspolrz(c, g);

                    if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(sz, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }
                //********************************************************************
            }

            //********************************************************************
            //  Rysowanie policzków
            //********************************************************************
            GraphicsPath GPath1Koszyk = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.PointF[] arrKeyPoints_OsiePoliczkow_1p2 = new PointF[3];
            arrKeyPoints_OsiePoliczkow_1p2[0] = arrKeyPoints_OsiePoliczkow[7];
            arrKeyPoints_OsiePoliczkow_1p2[1] = arrKeyPoints_OsiePoliczkow[6];
            arrKeyPoints_OsiePoliczkow_1p2[2] = arrKeyPoints_OsiePoliczkow[5];
            GPath1Koszyk.AddLines(arrKeyPoints_OsiePoliczkow_1p2);


            GPath1Koszyk.Reset();
            System.Drawing.PointF[] arrKeyPoints_OsiePoliczkow_2p2 = new PointF[3];
            arrKeyPoints_OsiePoliczkow_2p2[0] = arrKeyPoints_OsiePoliczkow[0];
            arrKeyPoints_OsiePoliczkow_2p2[1] = arrKeyPoints_OsiePoliczkow[1];
            arrKeyPoints_OsiePoliczkow_2p2[2] = arrKeyPoints_OsiePoliczkow[2];
            GPath1Koszyk.AddLines(arrKeyPoints_OsiePoliczkow_2p2);


            // Stringer index 0 is drawn from the outer stringer outline. The cap line below reads
            // its point 1, so the array needs at least two points.
            if (Policzki.PoliczkiCollection[0].Pokaz == true)
            {
                GPath1Koszyk.Reset();
                // The outline is closed from its last point back to its first, as for the stair
                // outline.
                GPath1Koszyk.AddLines(arrKeyPoints_PoliczekZewn);
                GPath1Koszyk.CloseFigure();
                Pen PenPoliczki = new Pen(Podglad.KolorUzytk.Policzki);
                // Stringers follow the layer's dash style in their own user colour.
                PenPoliczki.DashStyle = WzorLinii;
                // A background-coloured pass is drawn first so the stringer reads over the treads.
                // It does not hide the interior, because the path is not filled.
                g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPath1Koszyk);
                // The coloured pass comes second. With a dashed style, the gaps between dashes
                // show the background pass underneath instead of the tread lines.
                g.DrawPath(PenPoliczki, GPath1Koszyk);
                // Grubosc is the stringer thickness in model units, scaled by s for the cap line.
                float GruboscPoliczkaNaStop = Policzki.PoliczkiCollection[0].Grubosc;
                // Short cap line across the stringer thickness at its second point.
                g.DrawLine(PenPoliczki,
                        arrKeyPoints_PoliczekZewn[1],
                        new PointF(arrKeyPoints_PoliczekZewn[1].X - GruboscPoliczkaNaStop * s,
                        arrKeyPoints_PoliczekZewn[1].Y));
            }

            // Stringer index 1 is drawn from the inner outline, in the same order: background
            // pass, coloured pass, then the cap.
            if (Policzki.PoliczkiCollection[1].Pokaz == true)
            {
                GPath1Koszyk.Reset();
                GPath1Koszyk.AddLines(arrKeyPoints_PoliczekWewn);
                GPath1Koszyk.CloseFigure();
                Pen PenPoliczki = new Pen(Podglad.KolorUzytk.Policzki);
                PenPoliczki.DashStyle = WzorLinii;
                g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPath1Koszyk);
                g.DrawPath(PenPoliczki, GPath1Koszyk);
                float GruboscPoliczkaNaStop = Policzki.PoliczkiCollection[1].Grubosc;
                // The cap runs from point 1 toward smaller X by the thickness. Under the mirrored
                // transform this means the same side in right-turn coordinates.
                g.DrawLine(PenPoliczki,
                        arrKeyPoints_PoliczekWewn[1],
                        new PointF(arrKeyPoints_PoliczekWewn[1].X - GruboscPoliczkaNaStop * s,
                                    arrKeyPoints_PoliczekWewn[1].Y));
            }


            //********************************************************************
            //  Rysowanie porcczy, o ile istnieją. Co do zasady nie ma sensu kombinować z dwoma
            //  porecza- jeden. Ale mozna narysowac.
            //********************************************************************
            GraphicsPath GPath1Porecze = new System.Drawing.Drawing2D.GraphicsPath();
            var arrKeyPoints_OsiePoreczy_1p2 = new PointF[3];
            arrKeyPoints_OsiePoreczy_1p2[0] = arrKeyPoints_OsiePoreczy[7];
            arrKeyPoints_OsiePoreczy_1p2[1] = arrKeyPoints_OsiePoreczy[6];
            arrKeyPoints_OsiePoreczy_1p2[2] = arrKeyPoints_OsiePoreczy[5];
            GPath1Porecze.AddLines(arrKeyPoints_OsiePoreczy_1p2);


            GPath1Porecze.Reset();
            var arrKeyPoints_OsiePoreczy_2p2 = new PointF[3];
            arrKeyPoints_OsiePoreczy_2p2[0] = arrKeyPoints_OsiePoreczy[0];
            arrKeyPoints_OsiePoreczy_2p2[1] = arrKeyPoints_OsiePoreczy[1];
            arrKeyPoints_OsiePoreczy_2p2[2] = arrKeyPoints_OsiePoreczy[2];
            GPath1Porecze.AddLines(arrKeyPoints_OsiePoreczy_2p2);


            // Handrail index 0 is drawn from the outer handrail outline, closed like the
            // stringers, in the handrail colour and the layer's dash style.
            if (Porecze.PoreczeCollection[0].Pokaz == true)
            {
                GPath1Porecze.Reset();
                GPath1Porecze.AddLines(arrKeyPoints_PoreczZewn);
                GPath1Porecze.CloseFigure();
                Pen PenPorecze = new Pen(Podglad.KolorUzytk.Porecze);
                PenPorecze.DashStyle = WzorLinii;

                // UkryjLinie fills the handrail with the background colour, which hides the tread
                // lines beneath it. Otherwise only the outline is drawn over them.
                if (Porecze.UkryjLinie == true)
                { 
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPath1Porecze);
                    // After the fill comes the background outline and then the coloured outline.
                    // This is the same two-pass order as for the stringers, with the fill added
                    // first.
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPath1Porecze);
                    g.DrawPath(PenPorecze, GPath1Porecze);
                }
                else
                {
                    // Without UkryjLinie only the two outline passes are drawn, so tread lines
                    // inside the rail stay visible.
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPath1Porecze);
                    g.DrawPath(PenPorecze, GPath1Porecze);
                }
            }

            // Handrail index 1 uses the inner outline. A single UkryjLinie flag governs both
            // rails.
            if (Porecze.PoreczeCollection[1].Pokaz == true)
            {
                GPath1Porecze.Reset();
                GPath1Porecze.AddLines(arrKeyPoints_PoreczWewn);
                GPath1Porecze.CloseFigure();
                Pen PenPorecze = new Pen(Podglad.KolorUzytk.Porecze);
                PenPorecze.DashStyle = WzorLinii;

                // Same choice between filling and outlining as for the outer rail.
                if (Porecze.UkryjLinie == true)
                {
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPath1Porecze);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPath1Porecze);
                    g.DrawPath(PenPorecze, GPath1Porecze);
                }
                else{
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPath1Porecze);
                    g.DrawPath(PenPorecze, GPath1Porecze);
                }
            }

            //********************************************************************
            //  Rysowanie linii biegu
            //********************************************************************
            if (LiniaBiegu.Pokaz == true)
            {
                // KeyPointsLB holds the walking line corners: 0 the start, 1 the turn, 2 the end,
                // and 3 a copy of 2.
                PointF[] KeyPointsLB = new PointF[4];

                // The walking line starts on the first edge, OdstepOdKrawZewn in from the outer
                // side, and turns at the same offset from outer corner 6.
                KeyPointsLB[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
                // The start lies on the first step edge, at point 7's Y.
                KeyPointsLB[0].Y = arrKeyPoints[7].Y;
                // The turn point is offset by OdstepOdKrawZewn on both axes from corner 6, so it
                // keeps the same distance from both outer edges. Example: offset 30 and s 2 move
                // it 60 along X and 60 along Y.
                KeyPointsLB[1].X = arrKeyPoints[6].X + LiniaBiegu.OdstepOdKrawZewn * s;
                KeyPointsLB[1].Y = arrKeyPoints[6].Y + LiniaBiegu.OdstepOdKrawZewn * s;

                // With DwieLinie the end starts at point 2's X. An open head needs no extra room,
                // since its tip is the end of the line.
                if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                {
                    KeyPointsLB[2].X = arrKeyPoints[2].X;
                    // The second leg stays at the turn point's Y, so it runs straight along X.
                    KeyPointsLB[2].Y = KeyPointsLB[1].Y;
                }
                else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                {
                    // A closed head needs room for its height, so the line stops that much short
                    // of point 2.
                    KeyPointsLB[2].X = arrKeyPoints[2].X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                    KeyPointsLB[2].Y = KeyPointsLB[1].Y;
                }

                // Pulls the end back past the extra overlap, and also past one tread when the last
                // step is at floor level.
                if (((Bieg2D)this.Biegi[0]).OstStopienNaWysKond == true)
                {
                    // Example: point 2 at X 800, tread 25, Dw 5, s 2. With the last step at floor
                    // level the end is 800 - 50 - 10 = 740, otherwise 790.
                    KeyPointsLB[2].X = KeyPointsLB[2].X - ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc * s - Dw * s;
                }
                else
                {
                    KeyPointsLB[2].X = KeyPointsLB[2].X - Dw * s;
                }

                // Points 2 and 3 coincide, so the four-point array keeps the layout that the other
                // code reads.
                KeyPointsLB[3].X = KeyPointsLB[2].X;
                KeyPointsLB[3].Y = KeyPointsLB[2].Y;

                // Copies the points into Podglad.arrKeyPoints_LiniaBiegu, where other code reads
                // them.
                for (int i = 0; i < 4; i++)
                {
                    //	Przepisanie wspólrzednych
                    this.Podglad.arrKeyPoints_LiniaBiegu[i].X = KeyPointsLB[i].X;
                    // Exactly four corners are written, so the shared array must have at least
                    // four entries.
                    this.Podglad.arrKeyPoints_LiniaBiegu[i].Y = KeyPointsLB[i].Y;
                }

                // PrzezCalaDlugosc draws one continuous line through the turn, while
                // UwzgledniajSpoczniki below splits it at the landing. Any other value stores the
                // points but draws no walking line.
                if (LiniaBiegu.SposobRysowania == enTypLBiegu.PrzezCalaDlugosc)
                {
                    // GPgrot collects the end arrowhead, and GPkrzyz collects the marks where the
                    // section line crosses the walking line.
                    GraphicsPath GPgrot = new System.Drawing.Drawing2D.GraphicsPath();
                    GraphicsPath GPkrzyz = new System.Drawing.Drawing2D.GraphicsPath();

                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        PointF GMtego = new PointF(0, 0);
                        PointF DMtego = new PointF(0, 0);
                        // The open head's two strokes go back from the tip by Wysokosc along X and
                        // spread Szerokosc/2 each way along Y. Example: height 10, width 8, s 2
                        // gives strokes ending 20 back and 8 to each side.
                        GMtego.X = KeyPointsLB[2].X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        GMtego.Y = KeyPointsLB[2].Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        DMtego.X = GMtego.X;
                        DMtego.Y = KeyPointsLB[2].Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        // Both strokes start at the tip, so the head forms a V there.
                        GPgrot.AddLine(KeyPointsLB[2], GMtego);
                        GPgrot.AddLine(KeyPointsLB[2], DMtego);
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        PointF DoKM1 = new PointF(0, 0);
                        PointF DoKM2 = new PointF(0, 0);
                        PointF DoKM3 = new PointF(0, 0);
                        // The triangle's base sits at the line end and its apex lies Wysokosc
                        // further along X. This is why point 2 was pulled back by that height
                        // above: the apex then reaches the original end.
                        DoKM1.X = KeyPointsLB[2].X;
                        DoKM1.Y = KeyPointsLB[2].Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        DoKM2.X = DoKM1.X;
                        DoKM2.Y = KeyPointsLB[2].Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        DoKM3.X = KeyPointsLB[2].X + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        DoKM3.Y = KeyPointsLB[2].Y;
                        PointF[] TrojkatKat = new PointF[3];
                        TrojkatKat[0] = DoKM1;
                        TrojkatKat[1] = DoKM2;
                        TrojkatKat[2] = DoKM3;
                        GPgrot.AddLines(TrojkatKat);
                        GPgrot.CloseFigure();


                        // An unfilled head is filled with the background colour so the line below
                        // it is hidden.
                        if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                        {
                            // A filled head takes the walking line colour.
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), GPgrot);
                        }
                        else
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPgrot);
                        }
                    }

                    GraphicsPath GPLiniaBiegu = new System.Drawing.Drawing2D.GraphicsPath();
                    // All four points go into one polyline. The repeated last point adds a
                    // zero-length segment.
                    GPLiniaBiegu.AddLines(KeyPointsLB);

                    Pen PenLB = new Pen(this.Podglad.KolorUzytk.LiniaBiegu);
                    PenLB.DashStyle = WzorLinii;
                    g.DrawPath(PenLB, GPLiniaBiegu);
                    // The head outline is drawn first in the background colour and then in the
                    // walking line pen, as for the stringers.
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPgrot);
                    g.DrawPath(PenLB, GPgrot);

                    //	Dodanie punktu zaczepienia lub kolka
                    float Promien = LiniaBiegu.PunktZaczepienia.Promien;
                    // The Point is converted implicitly to PointF before the real coordinates are
                    // set.
                    PointF PktKozystania = new Point(0, 0);
                    // The start circle is centred on the walking line's first point,
                    // OdstepOdKrawZewn from point 7 along X on the flight's starting edge.
                    PktKozystania.X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
                    PktKozystania.Y = arrKeyPoints[7].Y;

                    if (LiniaBiegu.PunktZaczepienia.Wypelnienie == true)
                    {
                        // The ellipse is given by its bounding box: corner one radius back on both
                        // axes, size two radii. Example: radius 3 and s 2 give a 12 by 12 box
                        // centred on the point.
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                                        PktKozystania.X - Promien * s, PktKozystania.Y - Promien * s, Promien * 2 * s, Promien * 2 * s);
                    }
                    else
                    {
                        // An unfilled start mark is drawn with the walking line pen, so it follows
                        // the layer's dash style.
                        g.DrawEllipse(PenLB,
                            PktKozystania.X - Promien * s, PktKozystania.Y - Promien * s, Promien * 2 * s, Promien * 2 * s);
                    }
                    //	***************

                    //	Grot strzalki rysowany wewnatrz biegu
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // Section marks are added only when a section line is shown.
                        // PolozenieWgBiegu selects which part of the walking line it crosses.
                        if (LiniePrzekroju.Pokaz == true)
                        {
                            PointF PktZacliniiB = new PointF(0, 0);
                            PointF Pkt1 = new PointF(0, 0);
                            PointF Pkt2 = new PointF(0, 0);
                            float DlugoscOdkladanaZEkstremum = 0;
                            switch (LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    // The section line is drawn at an angle. The head is shifted
                                    // along it by the distance from the walking line to the
                                    // extreme outline times tan(angle). Example: distance 40 at 45
                                    // degrees gives 40.
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  Podglad.arrKeyPoints_MaxObrys[0].X -
                                                                  arrKeyPoints[0].X) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie * Math.PI / 180));
                                    // In the lower position the mark sits on the first leg, at
                                    // KeyPointsLB[0].X, shifted along Y from the section line's
                                    // first point.
                                    PktZacliniiB.X = KeyPointsLB[0].X;
                                    PktZacliniiB.Y = LiniePrzekroju.arrKeyPoints[0].Y + DlugoscOdkladanaZEkstremum;
                                    // The open mark's strokes go from the crossing point Wysokosc
                                    // further along Y and spread Szerokosc/2 sideways along X.
                                    Pkt1.X = PktZacliniiB.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    Pkt1.Y = PktZacliniiB.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    Pkt2.X = PktZacliniiB.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    Pkt2.Y = Pkt1.Y;
                                    GPkrzyz.AddLine(PktZacliniiB, Pkt1);
                                    GPkrzyz.AddLine(PktZacliniiB, Pkt2);
                                    break;
                                case enPolozenieLPrzekr.Srodkowe:
                                    // The middle position measures along Y, from point 1 of the
                                    // step outline to point 1 of the extreme outline, and shifts
                                    // the mark along X instead.
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  Podglad.arrKeyPoints_MaxObrys[1].Y -
                                                                  arrKeyPoints[1].Y) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie * Math.PI / 180));
                                    // The mark lies on the second leg, at the turn point's Y.
                                    PktZacliniiB.Y = KeyPointsLB[1].Y;
                                    PktZacliniiB.X = LiniePrzekroju.arrKeyPoints[0].X - DlugoscOdkladanaZEkstremum;
                                    // The strokes go back by Wysokosc along X and spread along Y,
                                    // the same shape as the open end head.
                                    Pkt1.X = PktZacliniiB.X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    Pkt1.Y = PktZacliniiB.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    Pkt2.X = Pkt1.X;
                                    Pkt2.Y = PktZacliniiB.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    GPkrzyz.AddLine(PktZacliniiB, Pkt1);
                                    GPkrzyz.AddLine(PktZacliniiB, Pkt2);
                                    break;
                                case enPolozenieLPrzekr.Gorne:
                                    // The upper position measures along X, between point 3 of the
                                    // step outline and point 3 of the extreme outline.
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  arrKeyPoints[3].X -
                                                                  Podglad.arrKeyPoints_MaxObrys[3].X) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie * Math.PI / 180));
                                    // The mark is placed at KeyPointsLB[3].X, the walking line
                                    // end, shifted along Y from the section line's first point.
                                    PktZacliniiB.X = KeyPointsLB[3].X;
                                    PktZacliniiB.Y = LiniePrzekroju.arrKeyPoints[0].Y - DlugoscOdkladanaZEkstremum;
                                    // Here the strokes point toward smaller Y, the opposite way to
                                    // the lower position.
                                    Pkt1.X = PktZacliniiB.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    Pkt1.Y = PktZacliniiB.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    Pkt2.X = PktZacliniiB.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    Pkt2.Y = Pkt1.Y;
                                    GPkrzyz.AddLine(PktZacliniiB, Pkt1);
                                    GPkrzyz.AddLine(PktZacliniiB, Pkt2);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        if (LiniePrzekroju.Pokaz == true)
                        {
                            PointF TraktujJakoPkt = new PointF(0, 0);
                            PointF DoKM1 = new PointF(0, 0);
                            PointF DoKM2 = new PointF(0, 0);
                            float DlugoscOdkladanaZEkstremum = 0;
                            switch (LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  Podglad.arrKeyPoints_MaxObrys[0].X -
                                                                  arrKeyPoints[0].X) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie * Math.PI / 180));
                                    // The closed mark uses the same anchor as the open one. Its
                                    // triangle has the crossing point as apex and its base
                                    // Wysokosc away.
                                    TraktujJakoPkt.X = KeyPointsLB[0].X;
                                    TraktujJakoPkt.Y = LiniePrzekroju.arrKeyPoints[0].Y + DlugoscOdkladanaZEkstremum;
                                    DoKM1.X = TraktujJakoPkt.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    DoKM1.Y = TraktujJakoPkt.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    DoKM2.X = TraktujJakoPkt.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    DoKM2.Y = DoKM1.Y;
                                    PointF[] TrojkatKlin = new PointF[3];
                                    TrojkatKlin[0] = DoKM1;
                                    TrojkatKlin[1] = DoKM2;
                                    TrojkatKlin[2] = TraktujJakoPkt;
                                    GPkrzyz.AddLines(TrojkatKlin);
                                    GPkrzyz.CloseFigure();

                                    // The fill comes first; the outline is drawn after the switch,
                                    // so it stays visible over the fill.
                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), GPkrzyz);
                                    }
                                    else
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPkrzyz);
                                    }

                                    break;
                                case enPolozenieLPrzekr.Srodkowe:
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  Podglad.arrKeyPoints_MaxObrys[1].Y -
                                                                  arrKeyPoints[1].Y) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie*Math.PI/180));
                                    // Middle position: the apex sits at the crossing on the second
                                    // leg, with the base Wysokosc back along X.
                                    TraktujJakoPkt.Y = KeyPointsLB[1].Y;
                                    TraktujJakoPkt.X = LiniePrzekroju.arrKeyPoints[0].X - DlugoscOdkladanaZEkstremum;
                                    DoKM1.X = TraktujJakoPkt.X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    DoKM1.Y = TraktujJakoPkt.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    DoKM2.X = DoKM1.X;
                                    DoKM2.Y = TraktujJakoPkt.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    PointF[] TrojkatKlin2 = new PointF[3];
                                    TrojkatKlin2[0] = DoKM1;
                                    TrojkatKlin2[1] = DoKM2;
                                    TrojkatKlin2[2] = TraktujJakoPkt;
                                    GPkrzyz.AddLines(TrojkatKlin2);
                                    GPkrzyz.CloseFigure();

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), GPkrzyz);
                                    }
                                    else
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPkrzyz);
                                    }
                                    break;
                                case enPolozenieLPrzekr.Gorne:
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  arrKeyPoints[3].X -
                                                                  Podglad.arrKeyPoints_MaxObrys[3].X) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie*Math.PI/180));
                                    // Upper position: the apex sits at the crossing near the
                                    // walking line end, with the base toward smaller Y.
                                    TraktujJakoPkt.X = KeyPointsLB[3].X;
                                    TraktujJakoPkt.Y = LiniePrzekroju.arrKeyPoints[0].Y - DlugoscOdkladanaZEkstremum;
                                    DoKM1.X = TraktujJakoPkt.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    DoKM1.Y = TraktujJakoPkt.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    DoKM2.X = TraktujJakoPkt.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    DoKM2.Y = DoKM1.Y;
                                    PointF[] TrojkatKlin3 = new PointF[3];
                                    TrojkatKlin3[0] = DoKM1;
                                    TrojkatKlin3[1] = DoKM2;
                                    TrojkatKlin3[2] = TraktujJakoPkt;
                                    GPkrzyz.AddLines(TrojkatKlin3);
                                    GPkrzyz.CloseFigure();

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), GPkrzyz);
                                    }
                                    else
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPkrzyz);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // The section mark heads are outlined after filling, with a background pass
                    // first, the same as the main head.
                    if (LiniePrzekroju.Pokaz == true)
                    {
                        // GPkrzyz holds only figures added by the switch. When no case matched,
                        // the path is empty and these calls draw nothing.
                        g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPkrzyz);
                        g.DrawPath(PenLB, GPkrzyz);
                    }
                }
                else if (LiniaBiegu.SposobRysowania == enTypLBiegu.UwzgledniajSpoczniki)
                {
                    // Here the walking line is drawn as two separate legs, one per flight, each
                    // with its own start circle and arrowhead, and it breaks at the landing.
                    PointF[] KeyPointsLB2 = new PointF[6];
                    // KeyPointsLB2 uses 0 and 1 for the first leg and 2 and 3 for the second.
                    // Points 4 and 5 copy point 3.
                    GraphicsPath GPgrot = new System.Drawing.Drawing2D.GraphicsPath();
                    KeyPointsLB2[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
                    KeyPointsLB2[0].Y = arrKeyPoints[7].Y;
                    // The first leg keeps the start X and runs straight along Y.
                    KeyPointsLB2[1].X = KeyPointsLB2[0].X;

                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // The first leg ends past the landing extra and the remaining flight
                        // width, and a closed head adds its height so the tip ends at the same
                        // place.
                        KeyPointsLB2[1].Y = KeyPointsLB[1].Y + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed * s +
                                            (((Bieg2D)this.Biegi[0]).Szerokosc * s - LiniaBiegu.OdstepOdKrawZewn * s);
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        // Example: turn Y 100, SzerDodatkowaPrzed 20, flight width 100, offset 30,
                        // head 10, s 1 gives 100 + 20 + 70 + 10 = 200. An open head ends at 190.
                        KeyPointsLB2[1].Y = KeyPointsLB[1].Y + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed * s +
                                        (((Bieg2D)this.Biegi[0]).Szerokosc * s - LiniaBiegu.OdstepOdKrawZewn * s) +
                                        LiniaBiegu.GrotStrzalki.Wysokosc * s;
                    }

                    // The second leg starts past the landing extra along X, mirroring the first
                    // leg's end.
                    KeyPointsLB2[2].X = KeyPointsLB[1].X + ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa * s +
                                     (((Bieg2D)this.Biegi[0]).Szerokosc * s - LiniaBiegu.OdstepOdKrawZewn * s);
                    // Example: turn X 60, SzerDodatkowaZa 20, flight width 100, offset 30, s 1
                    // gives a second-leg start at X 60 + 20 + 70 = 150, on the turn point's Y.
                    KeyPointsLB2[2].Y = KeyPointsLB[1].Y;

                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // The second leg ends at point 2's X, without the per-tread pull-back used
                        // for the continuous line.
                        KeyPointsLB2[3].X = arrKeyPoints[2].X;
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        // A closed head stops the line Wysokosc short, so the triangle's apex
                        // reaches point 2.
                        KeyPointsLB2[3].X = arrKeyPoints[2].X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                    }

                    KeyPointsLB2[3].Y = KeyPointsLB[1].Y;
                    KeyPointsLB2[4].X = KeyPointsLB2[3].X;
                    KeyPointsLB2[4].Y = KeyPointsLB2[3].Y;
                    KeyPointsLB2[5].X = KeyPointsLB2[3].X;
                    // Points 4 and 5 repeat point 3 and are not drawn here.
                    KeyPointsLB2[5].Y = KeyPointsLB2[3].Y;


                    PointF GMtego = new PointF(0, 0);
                    PointF DMtego = new PointF(0, 0);
                    PointF PczTegoPktAlbKrawedz = new PointF(0, 0);

                    // The first leg runs toward smaller Y, so the open strokes reach back by
                    // adding Wysokosc.
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        GMtego.X = KeyPointsLB2[1].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        GMtego.Y = KeyPointsLB2[1].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        DMtego.X = KeyPointsLB2[1].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        DMtego.Y = GMtego.Y;
                        GPgrot.AddLine(KeyPointsLB2[1], GMtego);
                        GPgrot.AddLine(KeyPointsLB2[1], DMtego);
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        // The triangle's base sits on the line end, and its apex lies Wysokosc
                        // beyond it, toward smaller Y.
                        GMtego.X = KeyPointsLB2[1].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        GMtego.Y = KeyPointsLB2[1].Y;
                        DMtego.X = KeyPointsLB2[1].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        DMtego.Y = GMtego.Y;
                        PczTegoPktAlbKrawedz.X = KeyPointsLB2[1].X;
                        PczTegoPktAlbKrawedz.Y = KeyPointsLB2[1].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        PointF[] TrojkatKat = new PointF[3];
                        TrojkatKat[0] = GMtego;
                        TrojkatKat[1] = DMtego;
                        TrojkatKat[2] = PczTegoPktAlbKrawedz;
                        GPgrot.AddLines(TrojkatKat);
                        GPgrot.CloseFigure();


                        if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), GPgrot);
                        }
                        else
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPgrot);
                        }
                    }

                    // At this point only the first leg goes into the path, so its head and start
                    // circle are drawn before the paths are cleared for the second leg.
                    GraphicsPath GPLiniaBiegu = new System.Drawing.Drawing2D.GraphicsPath();
                    GPLiniaBiegu.AddLine(KeyPointsLB2[0], KeyPointsLB2[1]);

                    Pen PenLB = new Pen(this.Podglad.KolorUzytk.LiniaBiegu);
                    PenLB.DashStyle = WzorLinii;
                    g.DrawPath(PenLB, GPLiniaBiegu);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPgrot);
                    g.DrawPath(PenLB, GPgrot);

                    //	Dodanie punktu zaczepienia lub kolka
                    float Promien = LiniaBiegu.PunktZaczepienia.Promien;
                    PointF PktKozystania = new Point(0, 0);
                    // The first leg's circle sits on its start point.
                    PktKozystania = KeyPointsLB2[0];

                    if (LiniaBiegu.PunktZaczepienia.Wypelnienie == true)
                    {
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                                    PktKozystania.X - Promien * s, PktKozystania.Y - Promien * s, Promien * 2 * s, Promien * 2 * s);
                    }
                    else
                    {
                        g.DrawEllipse(PenLB,
                            PktKozystania.X - Promien * s, PktKozystania.Y - Promien * s, Promien * 2 * s, Promien * 2 * s);
                    }
                    //	***************
                    GPLiniaBiegu.Reset();
                    // The paths are reused for the second leg, so they are cleared before new
                    // figures are added.
                    GPgrot.Reset();

                    // The second leg's head uses the same shapes as the end head of the continuous
                    // line, anchored at point 3.
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        GMtego.X = KeyPointsLB2[3].X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        GMtego.Y = KeyPointsLB2[3].Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        DMtego.X = GMtego.X;
                        DMtego.Y = KeyPointsLB2[3].Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        GPgrot.AddLine(KeyPointsLB2[3], GMtego);
                        GPgrot.AddLine(KeyPointsLB2[3], DMtego);
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        GMtego.X = KeyPointsLB2[3].X;
                        GMtego.Y = KeyPointsLB2[3].Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        DMtego.X = GMtego.X;
                        DMtego.Y = KeyPointsLB2[3].Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        PczTegoPktAlbKrawedz.X = KeyPointsLB2[3].X + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        PczTegoPktAlbKrawedz.Y = KeyPointsLB2[3].Y;
                        PointF[] TrojkatKat = new PointF[3];
                        TrojkatKat[0] = GMtego;
                        TrojkatKat[1] = DMtego;
                        TrojkatKat[2] = PczTegoPktAlbKrawedz;
                        GPgrot.AddLines(TrojkatKat);
                        GPgrot.CloseFigure();


                        // Fill for the second-leg triangle, drawn before the leg itself.
                        if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), GPgrot);
                        }
                        else
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPgrot);
                        }
                    }

                    // The second leg is drawn from point 2 to point 3 after its head was filled.
                    GPLiniaBiegu.AddLine(KeyPointsLB2[2], KeyPointsLB2[3]);

                    // A fresh pen with the same colour and dash style as the first leg.
                    PenLB = new Pen(this.Podglad.KolorUzytk.LiniaBiegu);
                    PenLB.DashStyle = WzorLinii;
                    g.DrawPath(PenLB, GPLiniaBiegu);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPgrot);
                    g.DrawPath(PenLB, GPgrot);

                    // A second start circle marks where the second leg begins, past the landing.
                    PktKozystania = KeyPointsLB2[2];

                    if (LiniaBiegu.PunktZaczepienia.Wypelnienie == true)
                    {
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                                    PktKozystania.X - Promien * s, PktKozystania.Y - Promien * s, Promien * 2 * s, Promien * 2 * s);
                    }
                    else
                    {
                        g.DrawEllipse(PenLB,
                            PktKozystania.X - Promien * s, PktKozystania.Y - Promien * s, Promien * 2 * s, Promien * 2 * s);
                    }

                    // Both paths are cleared again, and GPLiniaBiegu is then reused to collect the
                    // section marks.
                    GPLiniaBiegu.Reset();
                    GPgrot.Reset();

                    //	Grot strzalki rysowany wewnatrz biegu
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        if (LiniePrzekroju.Pokaz == true)
                        {
                            PointF PktZacliniiB = new PointF(0, 0);
                            PointF Pkt1 = new PointF(0, 0);
                            PointF Pkt2 = new PointF(0, 0);
                            float DlugoscOdkladanaZEkstremum = 0;
                            switch (LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  Podglad.arrKeyPoints_MaxObrys[0].X -
                                                                  arrKeyPoints[0].X) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie * Math.PI / 180));
                                    // The section mark positions repeat those of the continuous
                                    // line and read KeyPointsLB, the single-line corners computed
                                    // above, not the split ones.
                                    PktZacliniiB.X = KeyPointsLB[0].X;
                                    PktZacliniiB.Y = LiniePrzekroju.arrKeyPoints[0].Y + DlugoscOdkladanaZEkstremum;
                                    Pkt1.X = PktZacliniiB.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    Pkt1.Y = PktZacliniiB.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    Pkt2.X = PktZacliniiB.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    Pkt2.Y = Pkt1.Y;
                                    GPLiniaBiegu.AddLine(PktZacliniiB, Pkt1);
                                    GPLiniaBiegu.AddLine(PktZacliniiB, Pkt2);
                                    break;
                                case enPolozenieLPrzekr.Srodkowe:
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  Podglad.arrKeyPoints_MaxObrys[1].Y -
                                                                  arrKeyPoints[1].Y) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie * Math.PI / 180));
                                    PktZacliniiB.Y = KeyPointsLB[1].Y;
                                    PktZacliniiB.X = LiniePrzekroju.arrKeyPoints[0].X - DlugoscOdkladanaZEkstremum;
                                    Pkt1.X = PktZacliniiB.X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    Pkt1.Y = PktZacliniiB.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    Pkt2.X = Pkt1.X;
                                    Pkt2.Y = PktZacliniiB.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    GPLiniaBiegu.AddLine(PktZacliniiB, Pkt1);
                                    GPLiniaBiegu.AddLine(PktZacliniiB, Pkt2);
                                    break;
                                case enPolozenieLPrzekr.Gorne:
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  arrKeyPoints[3].X -
                                                                  Podglad.arrKeyPoints_MaxObrys[3].X) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie * Math.PI / 180));
                                    PktZacliniiB.X = KeyPointsLB[3].X;
                                    PktZacliniiB.Y = LiniePrzekroju.arrKeyPoints[0].Y - DlugoscOdkladanaZEkstremum;
                                    Pkt1.X = PktZacliniiB.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    Pkt1.Y = PktZacliniiB.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    Pkt2.X = PktZacliniiB.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    Pkt2.Y = Pkt1.Y;
                                    GPLiniaBiegu.AddLine(PktZacliniiB, Pkt1);
                                    GPLiniaBiegu.AddLine(PktZacliniiB, Pkt2);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        // Closed section marks are filled here and outlined in the block after the
                        // switch.
                        if (LiniePrzekroju.Pokaz == true)
                        {
                            PointF TraktujJakoPkt = new PointF(0, 0);
                            PointF DoKM1 = new PointF(0, 0);
                            PointF DoKM2 = new PointF(0, 0);
                            float DlugoscOdkladanaZEkstremum = 0;
                            switch (LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  Podglad.arrKeyPoints_MaxObrys[0].X -
                                                                  arrKeyPoints[0].X) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie * Math.PI / 180));
                                    TraktujJakoPkt.X = KeyPointsLB[0].X;
                                    TraktujJakoPkt.Y = LiniePrzekroju.arrKeyPoints[0].Y + DlugoscOdkladanaZEkstremum;
                                    DoKM1.X = TraktujJakoPkt.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    DoKM1.Y = TraktujJakoPkt.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    DoKM2.X = TraktujJakoPkt.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    DoKM2.Y = DoKM1.Y;
                                    PointF[] TrojkatKlin = new PointF[3];
                                    TrojkatKlin[0] = DoKM1;
                                    TrojkatKlin[1] = DoKM2;
                                    TrojkatKlin[2] = TraktujJakoPkt;
                                    GPLiniaBiegu.AddLines(TrojkatKlin);
                                    GPLiniaBiegu.CloseFigure();

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), GPLiniaBiegu);
                                    }
                                    else
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPLiniaBiegu);
                                    }

                                    break;
                                case enPolozenieLPrzekr.Srodkowe:
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  Podglad.arrKeyPoints_MaxObrys[1].Y -
                                                                  arrKeyPoints[1].Y) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie * Math.PI / 180));
                                    TraktujJakoPkt.Y = KeyPointsLB[1].Y;
                                    TraktujJakoPkt.X = LiniePrzekroju.arrKeyPoints[0].X - DlugoscOdkladanaZEkstremum;
                                    DoKM1.X = TraktujJakoPkt.X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    DoKM1.Y = TraktujJakoPkt.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    DoKM2.X = DoKM1.X;
                                    DoKM2.Y = TraktujJakoPkt.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    PointF[] TrojkatKlin2 = new PointF[3];
                                    TrojkatKlin2[0] = DoKM1;
                                    TrojkatKlin2[1] = DoKM2;
                                    TrojkatKlin2[2] = TraktujJakoPkt;
                                    GPLiniaBiegu.AddLines(TrojkatKlin2);
                                    GPLiniaBiegu.CloseFigure();

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), GPLiniaBiegu);
                                    }
                                    else
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPLiniaBiegu);
                                    }
                                    break;
                                case enPolozenieLPrzekr.Gorne:
                                    DlugoscOdkladanaZEkstremum = (LiniaBiegu.OdstepOdKrawWewn * s +
                                                                  arrKeyPoints[3].X -
                                                                  Podglad.arrKeyPoints_MaxObrys[3].X) *
                                                                 (float)(Math.Tan(LiniePrzekroju.KatLiniiWrzucie * Math.PI / 180));
                                    TraktujJakoPkt.X = KeyPointsLB[3].X;
                                    TraktujJakoPkt.Y = LiniePrzekroju.arrKeyPoints[0].Y - DlugoscOdkladanaZEkstremum;
                                    DoKM1.X = TraktujJakoPkt.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    DoKM1.Y = TraktujJakoPkt.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    DoKM2.X = TraktujJakoPkt.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    DoKM2.Y = DoKM1.Y;
                                    PointF[] TrojkatKlin3 = new PointF[3];
                                    TrojkatKlin3[0] = DoKM1;
                                    TrojkatKlin3[1] = DoKM2;
                                    TrojkatKlin3[2] = TraktujJakoPkt;
                                    GPLiniaBiegu.AddLines(TrojkatKlin3);
                                    GPLiniaBiegu.CloseFigure();

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), GPLiniaBiegu);
                                    }
                                    else
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), GPLiniaBiegu);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // The collected marks are outlined, background pass first. An empty path draws
                    // nothing.
                    if (LiniePrzekroju.Pokaz == true)
                    {
                        g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), GPLiniaBiegu);
                        g.DrawPath(PenLB, GPLiniaBiegu);
                    }
                }
            }

            //*************************************************************************
            //  Rysowanie otworu w stropie 
            //*************************************************************************

            if (OS.Pokaz == true)
            {
                // Prost is built in drawing units, from point 5 of the wider outline rather than
                // the step outline.
                RectangleF Prost = new RectangleF();
                // The floor opening is anchored at outline point 5. It extends WymSrodk to the
                // left and WymDolny downward, both scaled.
                Prost.X = Podglad.arrKeyPoints_MaxObrys[5].X - OS.WymSrodk * s;
                // Example: WymSrodk 120, WymDolny 80, s 2 give a 240 by 160 rectangle whose right
                // edge is at point 5's X and whose top edge is at point 5's Y.
                Prost.Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
                Prost.Width = OS.WymSrodk * s;
                Prost.Height = OS.WymDolny * s;
                // The pen comes from cOtworWstropie.penOtwor rather than from the user colours
                // used everywhere else in this method.
                g.DrawRectangle(cOtworWstropie.penOtwor, Prost.X, Prost.Y, Prost.Width, Prost.Height);
            }

        }
    }
}
