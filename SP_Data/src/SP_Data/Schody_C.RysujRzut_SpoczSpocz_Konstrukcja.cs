/*
 * Renders the plan of a U-shaped staircase onto a GDI+ surface in a fixed order, because later
 * layers paint over earlier ones: dimension lines, the outline, treads, risers and step numbers of
 * the three flights, then stringers, handrails, the walking line with its section marker, and the
 * ceiling opening. All geometry comes from the caller's point arrays and from the model's
 * Biegi[0], Spoczniki[0] and Spoczniki[1]. The Graphics transform is shared state: every
 * step-number label moves it temporarily and then rebuilds it with UstawUkladWspolrz, plus the
 * mirror when needed, and all later drawing depends on that reset. The computed walking-line
 * points are also written back into Podglad.
 */
namespace SP_Data
{
    using GarbeLor;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.Serialization;
    using System.Windows.Forms;

    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// Draws the plan of a staircase with two intermediate landings. It uses the point sets
        /// passed in by the caller: the outline, the stringer axes and outlines, and the handrail
        /// axes and outlines. Every length taken from the model is multiplied by s to get drawing
        /// units. For a right-hand run the whole picture is mirrored about the control width, and
        /// each text label is mirrored back so it stays readable.
        /// </summary>
        public void RysujRzut_SpoczSpocz_Konstrukcja(Rectangle c, System.Drawing.Graphics g, float s,
            DashStyle WzorLinii, PointF[] arrKeyPoints, PointF[] arrKeyPoints_OsiePoliczkow,
            PointF[] arrKeyPoints_PoliczekZewn, PointF[] arrKeyPoints_PoliczekWewn,
            PointF[] arrKeyPoints_OsiePoreczy, PointF[] arrKeyPoints_PoreczZewn,
            PointF[] arrKeyPoints_PoreczWewn)
        {
            // This is the usable drawing width, one pixel in from each side. The right-hand mirror
            // and the right-edge dimension line both use it as their reference.
            int index = c.Width - 2;
            int height;
            // In preview the toolbar takes up part of the control, so the bottom dimension lines
            // are raised by its height. When printing, the full height is used.
            if (this.TrybRysowania == enTrybRysowania.Print)
            {
                height = c.Height - 2;
            }
            else
            {
                height = (c.Height - PreviewFormToolbarHeight) - 2;
            }
            // This is assigned here only when dimension lines are shown. It is assigned again
            // before the RysujWgBBox2 calls, so that code does not depend on this branch having
            // run.
            System.Drawing.PointF[] arrKeyPoints_MaxObrysWymiar;
            System.Drawing.PointF starting;
            System.Drawing.PointF ending;
            // These dimension lines are drawn before UstawUkladWspolrz sets the coordinate system.
            // They therefore sit at fixed offsets from the control edges and are not mirrored.
            if (Podglad.PokazLinieWymiar)
            {
                // The brush, pen and font are rebuilt from the current user colours and font
                // settings on every call, so a change made between repaints shows on the next
                // draw.
                Podglad.LiniaWym.PedzelTlaTekstuWym = new SolidBrush(Podglad.KolorUzytk.Tlo);
                Podglad.LiniaWym.Pedzel = new SolidBrush(Podglad.KolorUzytk.LinieWymiarowe);
                Podglad.LiniaWym.Pioro = new System.Drawing.Pen(Podglad.KolorUzytk.LinieWymiarowe);
                // Constructing a FontFamily from a name that is not installed throws
                // ArgumentException, so CzcionkaWymiar must name a family that is available.
                System.Drawing.FontFamily family = new System.Drawing.FontFamily(Podglad.CzcionkaWymiar);
                // The font is built with the first style the family supports, so a family with no
                // regular face still produces a font. The order tried is regular, then bold, then
                // italic.
                if (family.IsStyleAvailable(FontStyle.Regular))
                {
                    Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Regular);
                }
                else if (family.IsStyleAvailable(FontStyle.Bold))
                {
                    Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Bold);
                }
                else
                {
                    Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Italic);
                }

                // The same two points are reused for all six lines, and each line sets both ends
                // before Rysuj is called. Every call also passes KierunekBiegu to Rysuj.
                starting = new System.Drawing.PointF(0f, 0f);
                ending = new System.Drawing.PointF(0f, 0f);
                arrKeyPoints_MaxObrysWymiar = Podglad.arrKeyPoints_MaxObrysWymiar;
                // Top line: the full width of the max outline, from corner 6 to corner 5, placed
                // OdstepOdKrawKonrolki below the top of the control.
                starting.X = Podglad.arrKeyPoints_MaxObrys[6].X;
                starting.Y = Podglad.LiniaWym.OdstepOdKrawKonrolki;
                ending.X = Podglad.arrKeyPoints_MaxObrys[5].X;
                ending.Y = starting.Y;
                Podglad.LiniaWym.Rysuj(c, g, s, starting, ending, this.KierunekBiegu);
                // Bottom chain of three spans at one y: corner 7 to 0 (the first flight), 0 to 3
                // (the gap between the outer flights) and 3 to 4 (the third flight). The spans
                // share their end points, so they join without gaps.
                starting.X = Podglad.arrKeyPoints_MaxObrys[7].X;
                starting.Y = height - Podglad.LiniaWym.OdstepOdKrawKonrolki;
                ending.X = Podglad.arrKeyPoints_MaxObrys[0].X;
                ending.Y = starting.Y;
                Podglad.LiniaWym.Rysuj(c, g, s, starting, ending, this.KierunekBiegu);
                starting.X = Podglad.arrKeyPoints_MaxObrys[0].X;
                starting.Y = height - Podglad.LiniaWym.OdstepOdKrawKonrolki;
                ending.X = Podglad.arrKeyPoints_MaxObrys[3].X;
                ending.Y = starting.Y;
                Podglad.LiniaWym.Rysuj(c, g, s, starting, ending, this.KierunekBiegu);
                starting.X = Podglad.arrKeyPoints_MaxObrys[3].X;
                starting.Y = height - Podglad.LiniaWym.OdstepOdKrawKonrolki;
                ending.X = Podglad.arrKeyPoints_MaxObrys[4].X;
                ending.Y = starting.Y;
                Podglad.LiniaWym.Rysuj(c, g, s, starting, ending, this.KierunekBiegu);
                // Left line: the vertical span of the dimension outline from corner 7 to corner 6,
                // placed OdstepOdKrawKonrolki in from the left edge of the control.
                starting.X = Podglad.LiniaWym.OdstepOdKrawKonrolki;
                starting.Y = arrKeyPoints_MaxObrysWymiar[7].Y;
                ending.X = starting.X;
                ending.Y = arrKeyPoints_MaxObrysWymiar[6].Y;
                Podglad.LiniaWym.Rysuj(c, g, s, starting, ending, this.KierunekBiegu);
                // Right line: from corner 4 to corner 5, placed from index rather than c.Width so
                // that it sits inside the same one-pixel margin as the mirror.
                starting.X = index - Podglad.LiniaWym.OdstepOdKrawKonrolki;
                starting.Y = arrKeyPoints_MaxObrysWymiar[4].Y;
                ending.X = starting.X;
                ending.Y = arrKeyPoints_MaxObrysWymiar[5].Y;
                Podglad.LiniaWym.Rysuj(c, g, s, starting, ending, this.KierunekBiegu);
            }
            // The bounding box is taken from the dimension outline before any transform is
            // applied. Every RysujWgBBox2 call below places its line relative to this box.
            RectangleF ef = GetBBox(Podglad.arrKeyPoints_MaxObrysWymiar);
            // The coordinate system has to be set before the mirror is applied. Applying the
            // mirror first would let UstawUkladWspolrz overwrite it.
            this.UstawUkladWspolrz(c, g);
            // For a right-hand run the x axis is flipped around the usable width: x becomes index
            // - x. Example: with index 500, a point at x = 120 is drawn at 380.
            if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform((float)index, 0f);
                g.ScaleTransform(-1f, 1f);
            }
            // num7 and num8 are the tread width and the flight width in drawing units. num10 and
            // num11 are the extra width after the first landing and before the second landing,
            // also scaled.
            float num7 = ((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s;
            float num8 = ((Bieg2D) this.Biegi[0]).Szerokosc * s;
            float num10 = ((Spocznik2D) this.Spoczniki[0]).SzerDodatkowaZa * s;
            float num11 = ((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaPrzed * s;
            // The last step before the first landing is drawn as part of that landing, so only
            // LiczbaStopniPrzed - 1 full treads get a dimension. Example: 5 steps of width 25 at s
            // = 2 give 4 * 50 = 200.
            float num13 = (((Spocznik2D) this.Spoczniki[0]).LiczbaStopniPrzed - 1) * num7;
            // These are the second-flight treads along the top edge, again one fewer than the step
            // count because the last step belongs to the second landing. Example: 6 steps with a
            // scaled tread of 50 give 250.
            float num14 = (((Spocznik2D) this.Spoczniki[0]).LiczbaStopniZa - 1) * num7;
            // num15 is used only in num below, where it adds one SzerokoscPlus allowance to the
            // length of the third flight.
            float num15 = ((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s;
            // When the last step sits at floor level it is counted as a full tread. Otherwise one
            // step fewer is drawn in the third flight. The same rule is applied again before the
            // third-flight loop.
            int iLiczbaStopni_2 = (((Bieg2D) this.Biegi[0]).OstStopienNaWysKond) 
                ? ((Spocznik2D) this.Spoczniki[1]).LiczbaStopniZa 
                : (((Spocznik2D) this.Spoczniki[1]).LiczbaStopniZa - 1);
            // This is the length of the third flight along the right edge: the counted treads plus
            // one extra tread allowance (SzerokoscPlus). Example: 3 treads of 50 plus 10 gives
            // 160.
            float num = (iLiczbaStopni_2 * num7) + num15;
            // Read again because the earlier assignment happens only inside the dimension-line
            // branch.
            arrKeyPoints_MaxObrysWymiar = Podglad.arrKeyPoints_MaxObrysWymiar;
            // The last argument of each RysujWgBBox2 call is the row of the dimension line counted
            // outward from the drawing. Row 0 holds segment dimensions, higher rows hold the run
            // totals and the overall size.
            cLiniaWymiarowa awd = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
            // Bottom edge, row 0: the three spans of the stair outline itself. This is the same
            // split as the fixed lines drawn earlier, but measured on arrKeyPoints.
            awd.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[0], s, ef,
                cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            awd.RysujWgBBox2(arrKeyPoints[0], arrKeyPoints[2], s, ef,
                cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            awd.RysujWgBBox2(arrKeyPoints[3], arrKeyPoints[4], s, ef,
                cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            // Row 1 repeats the three bottom spans, measured on the dimension outline points
            // instead of the stair outline.
            awd.RysujWgBBox2(arrKeyPoints_MaxObrysWymiar[7], arrKeyPoints_MaxObrysWymiar[0],
                s, ef, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
            awd.RysujWgBBox2(arrKeyPoints_MaxObrysWymiar[0], arrKeyPoints_MaxObrysWymiar[2],
                s, ef, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
            awd.RysujWgBBox2(arrKeyPoints_MaxObrysWymiar[3], arrKeyPoints_MaxObrysWymiar[4],
                s, ef, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
            // Row 2 is the overall width, taken from the bounding-box corners, so it spans
            // everything in the dimension outline.
            awd.RysujWgBBox2(new System.Drawing.PointF(ef.Left, ef.Bottom),
                new System.Drawing.PointF(ef.Right, ef.Bottom), s, ef,
                cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);
            // The top edge is split into three parts: the first-flight width plus the first
            // landing's extra width, the second-flight treads, and the second landing's extra
            // width plus the flight width.
            awd.RysujWgBBox2(arrKeyPoints[6], new System.Drawing.PointF(arrKeyPoints[6].X + num8 + num10, arrKeyPoints[5].Y),
                s, ef, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
            // Middle part: it starts where the first part ends and adds num14, the dimensioned
            // second-flight treads. Example: with corner 6 at x = 100, num8 100, num10 20 and
            // num14 250, the span runs from 220 to 470.
            awd.RysujWgBBox2(new System.Drawing.PointF(arrKeyPoints[6].X + num8 + num10, arrKeyPoints[5].Y),
                new System.Drawing.PointF(arrKeyPoints[6].X + num8 + num10 + num14, arrKeyPoints[5].Y), s, ef,
                cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
            // Last part: measured back from corner 5 by num8 + num11, so its right end always
            // lands on the outline corner.
            awd.RysujWgBBox2(new System.Drawing.PointF(arrKeyPoints[5].X - (num8 + num11),
                arrKeyPoints[5].Y), arrKeyPoints[5], s, ef,
                cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
            // Row 1 spans the whole top edge of the stair outline. Row 2 spans the top edge of the
            // dimension outline.
            awd.RysujWgBBox2(arrKeyPoints[6], arrKeyPoints[5], s, ef,
                cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
            awd.RysujWgBBox2(arrKeyPoints_MaxObrysWymiar[6], arrKeyPoints_MaxObrysWymiar[5],
                s, ef, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);
            // Left edge, row 0: the first-flight treads, num13 up from corner 7, followed by the
            // rest up to corner 6, which is the first landing.
            awd.RysujWgBBox2(arrKeyPoints[7], new System.Drawing.PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - num13),
                s, ef, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
            awd.RysujWgBBox2(new System.Drawing.PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - num13),
                arrKeyPoints[6], s, ef, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
            // Rows 1 to 3 give the outline height, the dimension-outline height and the
            // bounding-box height. The left edge is the only edge that has a row 3.
            awd.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[6], s, ef,
                cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
            awd.RysujWgBBox2(arrKeyPoints_MaxObrysWymiar[7], arrKeyPoints_MaxObrysWymiar[6],
                s, ef, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);
            awd.RysujWgBBox2(new System.Drawing.PointF(ef.Left, ef.Bottom),
                new System.Drawing.PointF(ef.Left, ef.Top), s, ef,
                cLiniaWymiarowa.enKrawedzRysunku.lewa, 3);
            // Right edge, row 0: the third flight, measured up from corner 4 by num, followed by
            // the rest up to corner 5, which belongs to the second landing.
            awd.RysujWgBBox2(arrKeyPoints[4], new System.Drawing.PointF(arrKeyPoints[4].X, arrKeyPoints[4].Y - num),
                s, ef, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
            awd.RysujWgBBox2(new System.Drawing.PointF(arrKeyPoints[4].X, arrKeyPoints[4].Y - num),
                arrKeyPoints[5], s, ef, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
            awd.RysujWgBBox2(arrKeyPoints[4], arrKeyPoints[5], s, ef,
                cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
            awd.RysujWgBBox2(arrKeyPoints_MaxObrysWymiar[4], arrKeyPoints_MaxObrysWymiar[5],
                s, ef, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);
            // The outline pen uses the line pattern chosen by the caller. The treads use a fixed
            // 10-on, 2-off dash so they can be told apart from the outline.
            GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // The stair outline is one closed polygon through all eight key points in index order.
            gp.AddLines(arrKeyPoints);
            gp.CloseFigure();
            // me draws the outline and the solid step edges. penLoc draws the tread outlines, the
            // risers and the extra edge lines with the fixed dash.
            System.Drawing.Pen me = new System.Drawing.Pen(Podglad.KolorUzytk.Stopnie);
            me.DashStyle = WzorLinii;
            g.DrawPath(me, gp);
            System.Drawing.Pen penLoc = new System.Drawing.Pen(Podglad.KolorUzytk.Stopnie);
            // The dash pattern is given in multiples of the pen width, so these lengths scale with
            // the pen.
            float[] floatArray = new float[] { 10f, 2f };
            float[] floatArray2 = floatArray;
            penLoc.DashPattern = floatArray2;
            // Step numbers use their own colour and the font set for numbering.
            SolidBrush st = new SolidBrush(Podglad.KolorUzytk.NumeracjaStopni);
            Font font = this.Opis.NumeracjaStopni.Czcionka;
            font = this.Opis.NumeracjaStopni.Czcionka;
            System.Drawing.PointF translacja = new System.Drawing.PointF(0f, 0f);
            // Near horizontally and Far vertically put a label's bottom-left corner at its anchor.
            // Unmirrored first-flight numbers therefore sit above and to the right of the
            // translated origin.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Far;
            // One path object serves every tread and landing step. Each use starts with Reset, so
            // earlier figures are not drawn again.
            GraphicsPath gp_stop = new System.Drawing.Drawing2D.GraphicsPath();
            // A stringer's tread recess only affects the geometry while that stringer is shown.
            // When it is hidden the recess is treated as zero, so the treads reach the outline.
            float num16 = this.Policzki.PoliczkiCollection[0].WciecieNaStopnice;
            if (!this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                num16 = 0f;
            }
            // Collection index 0's recess is applied at the outer edge (corners 4 to 7) and index
            // 1's recess at the inner edge (corners 0 to 3), in all three flights.
            float num17 = this.Policzki.PoliczkiCollection[1].WciecieNaStopnice;
            if (!this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                num17 = 0f;
            }
            // ptLeftDown and ptRightUp walk around each tread outline, each segment starting where
            // the previous one ended. ptLofL and ptLofR are the two ends of a riser line.
            System.Drawing.PointF ptLeftDown = default(System.Drawing.PointF);
            System.Drawing.PointF ptRightUp = default(System.Drawing.PointF);
            System.Drawing.PointF ptLofL = default(System.Drawing.PointF);
            System.Drawing.PointF ptLofR = default(System.Drawing.PointF);
            // These three are unscaled model values and are multiplied by s where they are used.
            // num19 and num21 are also used in the exact equality test for the riser's back face.
            float num19 = ((Bieg2D) this.Biegi[0]).Stopien.GruboscPodstopnicy;
            float num20 = ((Bieg2D) this.Biegi[0]).Stopien.Szerokosc;
            float num21 = ((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus;
            // First flight: every step except the last is drawn as a tread rectangle. The last
            // step is replaced by the L-shaped outline of the first landing.
            for (int i = 0; i <= (((Spocznik2D) this.Spoczniki[0]).LiczbaStopniPrzed - 1); i++)
            {
                string str8;
                string str3;
                // When LiczbaStopniPrzed is 0 the loop does not run at all. When it is 1, the loop
                // runs once and draws only the landing step.
                if (i != (((Spocznik2D) this.Spoczniki[0]).LiczbaStopniPrzed - 1))
                {
                    // Trace for i = 2 with tread 25, SzerokoscPlus 3, s 2 and corner 0 at y = 600:
                    // the tread runs from y = 500 up to 500 - 50 - 6 = 444, across the full width
                    // plus both recesses.
                    gp_stop.Reset();
                    ptLeftDown.X = arrKeyPoints[0].X + (num17 * s);
                    // Treads are stacked upward: each one is one tread width higher than the last,
                    // because screen y decreases upward. Each tread rectangle also covers the
                    // SzerokoscPlus overlap onto the next step.
                    ptLeftDown.Y = arrKeyPoints[0].Y - ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * i);
                    ptRightUp.X = ptLeftDown.X;
                    ptRightUp.Y = (ptLeftDown.Y - (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s))
                                 - (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s);
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = arrKeyPoints[7].X - (num16 * s);
                    ptRightUp.Y = ptLeftDown.Y;
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = ptLeftDown.X;
                    ptRightUp.Y = (ptLeftDown.Y + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s))
                                 + (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s);
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    gp_stop.CloseFigure();
                    g.DrawPath(penLoc, gp_stop);
                    // The riser is drawn as two lines, its front face and its back face. When
                    // Nosek plus the riser thickness equals SzerokoscPlus, the back face falls on
                    // the next tread edge. It is then skipped, except on the first step, where no
                    // tread edge lies below it.
                    if (((Bieg2D) this.Biegi[0]).Stopien.IsPodstopnica)
                    {
                        // The front riser line lies Nosek in front of the step edge. It spans only
                        // the outline width, without the recesses.
                        ptLofL.X = arrKeyPoints[0].X;
                        ptLofL.Y = (arrKeyPoints[0].Y - (num20 * s * i))
                                   - (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s);
                        ptLofR.X = arrKeyPoints[7].X;
                        ptLofR.Y = ptLofL.Y;
                        g.DrawLine(penLoc, ptLofL, ptLofR);
                        if ((i == 0) || ((((Bieg2D) this.Biegi[0]).Stopien.Nosek + num19)
                                         != num21)) {
                            ptLofL.X = arrKeyPoints[0].X;
                            ptLofL.Y = ((arrKeyPoints[0].Y - (num20 * s * i))
                                        - (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s))
                                       - (num19 * s);
                            ptLofR.X = arrKeyPoints[7].X;
                            ptLofR.Y = ptLofL.Y;
                            g.DrawLine(penLoc, ptLofL, ptLofR);
                        }
                    }
                }
                // The last step before the landing is drawn as a five-sided outline. It covers the
                // landing's extra width before and after, plus the overlap allowance.
                if (i == (((Spocznik2D) this.Spoczniki[0]).LiczbaStopniPrzed - 1))
                {
                    // Trace with s 1, corner 1 at (200, 300), corner 6 at (100, 200),
                    // SzerDodatkowaPrzed 20, SzerDodatkowaZa 30, SzerokoscPlus 3 and both recesses
                    // 2: (202, 320), up to (202, 302), right to (233, 302), up to (233, 198), left
                    // to (98, 198), down to (98, 320), then closed.
                    System.Drawing.PointF pWierzchProstSpoczPrzed = new System.Drawing.PointF(
                        arrKeyPoints[1].X, arrKeyPoints[1].Y);
                    gp_stop.Reset();
                    ptLeftDown.X = pWierzchProstSpoczPrzed.X + (num17 * s);
                    ptLeftDown.Y = pWierzchProstSpoczPrzed.Y + (((Spocznik2D) this.Spoczniki[0]).SzerDodatkowaPrzed * s);
                    ptRightUp.X = ptLeftDown.X;
                    ptRightUp.Y = pWierzchProstSpoczPrzed.Y + (num17 * s);
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = (pWierzchProstSpoczPrzed.X
                                   + (((Spocznik2D) this.Spoczniki[0]).SzerDodatkowaZa * s))
                                  + (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s);
                    ptRightUp.Y = ptLeftDown.Y;
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = ptLeftDown.X;
                    ptRightUp.Y = arrKeyPoints[6].Y - (num16 * s);
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = arrKeyPoints[6].X - (num16 * s);
                    ptRightUp.Y = ptLeftDown.Y;
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = ptLeftDown.X;
                    ptRightUp.Y = pWierzchProstSpoczPrzed.Y + (((Spocznik2D) this.Spoczniki[0]).SzerDodatkowaPrzed * s);
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    gp_stop.CloseFigure();
                    g.DrawPath(penLoc, gp_stop);
                    // The landing step's riser uses the same formulas as an ordinary step, with i
                    // equal to the last index, so it lies one tread width above the previous
                    // riser.
                    if (((Bieg2D) this.Biegi[0]).Stopien.IsPodstopnica)
                    {
                        ptLofL.X = arrKeyPoints[0].X;
                        ptLofL.Y = (arrKeyPoints[0].Y - (num20 * s * i))
                                   - (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s);
                        ptLofR.X = arrKeyPoints[7].X;
                        ptLofR.Y = ptLofL.Y;
                        g.DrawLine(penLoc, ptLofL, ptLofR);
                        if ((i == 0) || ((((Bieg2D) this.Biegi[0]).Stopien.Nosek + num19)
                                         != num21)) {
                            ptLofL.X = arrKeyPoints[0].X;
                            ptLofL.Y = ((arrKeyPoints[0].Y - (num20 * s * i))
                                        - (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s))
                                       - (num19 * s);
                            ptLofR.X = arrKeyPoints[7].X;
                            ptLofR.Y = ptLofL.Y;
                            g.DrawLine(penLoc, ptLofL, ptLofR);
                        }
                    }
                }
                // The solid step edge is drawn for every step, including the landing step, even
                // when numbering is off.
                g.DrawLine(me, arrKeyPoints[0].X, arrKeyPoints[0].Y - ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * i), arrKeyPoints[7].X, arrKeyPoints[0].Y - ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * i));
                if (!this.Opis.NumeracjaStopni.Pokaz)
                {
                    continue;
                }
                // KtoraKrawedz 1 places the number next to the edge at arrKeyPoints[0]; any other
                // value places it next to the edge at arrKeyPoints[7]. Each uses its own edge
                // offset.
                if (this.Opis.NumeracjaStopni.KtoraKrawedz == 1)
                {
                    // Example with s 1, corner 0 at (300, 600), tread 25, OdstepOdKrawPrawej 10,
                    // OdstepOdKrawStopnia 4 and i = 2: the label origin is (290, 546). Both
                    // offsets point from the chosen edge into the flight.
                    translacja.X = arrKeyPoints[0].X - (this.Opis.NumeracjaStopni.OdstepOdKrawPrawej * s);
                    translacja.Y = (arrKeyPoints[0].Y - ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * i))
                                   - (this.Opis.NumeracjaStopni.OdstepOdKrawStopnia * s);
                }
                else
                {
                    translacja.X = arrKeyPoints[7].X + (this.Opis.NumeracjaStopni.OdstepOdKrawLewej * s);
                    translacja.Y = (arrKeyPoints[7].Y - ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * i))
                                   - (this.Opis.NumeracjaStopni.OdstepOdKrawStopnia * s);
                }
                // The translation comes first, so the mirror and rotation that follow pivot on the
                // label origin, not on the drawing origin.
                g.TranslateTransform(translacja.X, translacja.Y);
                // Under the right-hand mirror the text is flipped back so it reads correctly. The
                // alignment is flipped as well, so the label stays on the same side of the anchor
                // point. The format object is shared and keeps this alignment after the loop.
                if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.ScaleTransform(-1f, 1f);
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Far;
                }
                // Enum values not listed here leave the text unrotated. The rotation by 0 for
                // Normalnie has the same effect.
                switch (this.Opis.NumeracjaStopni.ObrotTekstu)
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
                // The label height is the step number times the riser height, written with two
                // decimals. Example: step 3 with a riser of 17.5 gives "3 +52.50".
                string format1 = string.Format("{0:F2}", (i + 1) * ((Bieg2D) this.Biegi[0]).Stopien.Wysokosc);
                // F0 on an integer prints it with no decimals. The height uses F2 through
                // string.Format, which follows the current culture, so the decimal separator can
                // be a comma.
                str8 = string.Format("{0:F0}", i + 1);
                // This value is always replaced by the if/else below. The displayed number is the
                // step number within the whole staircase.
                str3 = string.Format("{0:F0}", i + 1) + " +" + format1
                       + "";
                // With PokazKotyWys off, only the step number is shown, without the height.
                if (this.Opis.NumeracjaStopni.PokazKotyWys)
                {
                    str3 = str8 + " +" + format1
                           + "";
                }
                else
                {
                    str3 = str8;
                }

                // The text is drawn at (0, 0) because the transform has already moved the origin
                // to the anchor.
                g.DrawString(str3, font, st, new System.Drawing.PointF(0f, 0f), format);
                // The transform is reset after each label so the translate and rotate above do not
                // build up. For a right-hand run the mirror is then applied again.
                this.UstawUkladWspolrz(c, g);
                // Without the mirror, the reset alone restores the state that the next step
                // expects.
                if (this.KierunekBiegu != enKierunekBiegu.Lewoskretne)
                {
                    continue;
                }
                // These two calls must match the mirror applied before the loop. Otherwise the
                // steps after the first label would be drawn unmirrored.
                g.TranslateTransform((float)index, 0f);
                g.ScaleTransform(-1f, 1f);
            }
            // The treads of the second flight start after the first landing's extra width at the
            // back, measured from corner 1, and run along +x.
            System.Drawing.PointF addStopPrzed = new System.Drawing.PointF(arrKeyPoints[1].X
                                                                            + (((Spocznik2D)
                                                                                    this.Spoczniki[
                                                                                        0])
                                                                                .SzerDodatkowaZa
                                                                               * s),
                arrKeyPoints[1].Y);
            // The second flight runs horizontally, so x and y swap roles compared with the first
            // flight. Its last step becomes the outline of the second landing.
            for (int i = 0; i < ((Spocznik2D) this.Spoczniki[0]).LiczbaStopniZa; i++)
            {
                string str5;
                // As in the first flight, every step except the last gets a tread. When
                // LiczbaStopniZa is 0, the loop is skipped entirely.
                if (i != (((Spocznik2D) this.Spoczniki[0]).LiczbaStopniZa - 1))
                {
                    // Trace for i = 1 with addStopPrzed.X 230, tread 25, SzerokoscPlus 3 and s 1:
                    // the tread spans x from 255 to 283, from the inner edge plus its recess up to
                    // the outer edge minus its recess.
                    gp_stop.Reset();
                    ptLeftDown.X = addStopPrzed.X
                                   + ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * i);
                    ptLeftDown.Y = addStopPrzed.Y + (num17 * s);
                    ptRightUp.X = (ptLeftDown.X
                                   + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s))
                                  + (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s);
                    ptRightUp.Y = ptLeftDown.Y;
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = ptLeftDown.X;
                    ptRightUp.Y = arrKeyPoints[6].Y - (num16 * s);
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = (ptLeftDown.X
                                   - (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s))
                                  - (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s);
                    ptRightUp.Y = ptLeftDown.Y;
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    gp_stop.CloseFigure();
                    g.DrawPath(penLoc, gp_stop);
                    // In this flight the risers are vertical lines Nosek past the step edge,
                    // running from corner 1's y to corner 6's y.
                    if (((Bieg2D) this.Biegi[0]).Stopien.IsPodstopnica)
                    {
                        ptLofL.X = (addStopPrzed.X + ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc
                                                       * s) * i))
                                   + (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s);
                        ptLofL.Y = addStopPrzed.Y;
                        ptLofR.X = ptLofL.X;
                        ptLofR.Y = arrKeyPoints[6].Y;
                        g.DrawLine(penLoc, ptLofL, ptLofR);
                        // Here the back face is skipped whenever Nosek + GruboscPodstopnicy equals
                        // SzerokoscPlus, with no exception for the first step of the flight.
                        if (((Bieg2D) this.Biegi[0]).Stopien.Nosek
                            + ((Bieg2D) this.Biegi[0]).Stopien.GruboscPodstopnicy
                            != ((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus)
                        {
                            ptLofL.X = (addStopPrzed.X + ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc
                                                           * s) * i))
                                       + (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s)
                                       + (((Bieg2D) this.Biegi[0]).Stopien.GruboscPodstopnicy
                                          * s);
                            ptLofL.Y = addStopPrzed.Y;
                            ptLofR.X = ptLofL.X;
                            ptLofR.Y = arrKeyPoints[6].Y;
                            g.DrawLine(penLoc, ptLofL, ptLofR);
                        }
                    }
                }
                // Trace with s 1, corner 2 at (500, 300), corner 4 at x = 600, corner 5 at y =
                // 200, SzerDodatkowaPrzed 20, SzerDodatkowaZa 30, SzerokoscPlus 3 and recesses 2:
                // (480, 302), right to (498, 302), down to (498, 333), right to (602, 333), up to
                // (602, 198), left to (480, 198), then closed.
                if (i == (((Spocznik2D) this.Spoczniki[0]).LiczbaStopniZa - 1))
                {
                    System.Drawing.PointF multiObrotPPZ = new System.Drawing.PointF(arrKeyPoints[2].X, arrKeyPoints[2].Y);
                    gp_stop.Reset();
                    ptLeftDown.X = multiObrotPPZ.X - (((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaPrzed * s);
                    ptLeftDown.Y = multiObrotPPZ.Y + (num17 * s);
                    ptRightUp.X = multiObrotPPZ.X - (num17 * s);
                    ptRightUp.Y = ptLeftDown.Y;
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = ptLeftDown.X;
                    ptRightUp.Y = (multiObrotPPZ.Y + (((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaZa * s))
                                  + (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s);
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    // When the third flight has only one step, its front edge is drawn here, as
                    // part of the landing step, because the third-flight loop draws nothing in
                    // that case.
                    if (((Spocznik2D) this.Spoczniki[1]).LiczbaStopniZa == 1)
                    {
                        // Both lines lie at y2 + SzerDodatkowaZa * s, the first edge of the third
                        // flight. The dashed line spans the recesses as well; the solid line runs
                        // only from corner 2's x to corner 4's x.
                        g.DrawLine(penLoc, ptLeftDown.X, ptRightUp.Y - (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s), arrKeyPoints[4].X + (num16 * s), ptRightUp.Y - (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s));
                        g.DrawLine(me, ptLeftDown.X + (num17 * s), ptRightUp.Y - (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s), arrKeyPoints[4].X, ptRightUp.Y - (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s));
                    }
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = arrKeyPoints[4].X + (num16 * s);
                    ptRightUp.Y = ptLeftDown.Y;
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = ptLeftDown.X;
                    ptRightUp.Y = arrKeyPoints[5].Y - (num16 * s);
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    ptLeftDown.X = ptRightUp.X;
                    ptLeftDown.Y = ptRightUp.Y;
                    ptRightUp.X = multiObrotPPZ.X - (((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaPrzed * s);
                    ptRightUp.Y = ptLeftDown.Y;
                    gp_stop.AddLine(ptLeftDown, ptRightUp);
                    gp_stop.CloseFigure();
                    g.DrawPath(penLoc, gp_stop);
                    // The landing step's risers are measured from the start of the landing,
                    // SzerDodatkowaPrzed before corner 2, plus Nosek.
                    if (((Bieg2D) this.Biegi[0]).Stopien.IsPodstopnica)
                    {
                        ptLofL.X = (multiObrotPPZ.X - (((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaPrzed
                                                       * s))
                                   + (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s);
                        ptLofL.Y = multiObrotPPZ.Y;
                        ptLofR.X = ptLofL.X;
                        ptLofR.Y = arrKeyPoints[6].Y;
                        g.DrawLine(penLoc, ptLofL, ptLofR);
                        if (((Bieg2D) this.Biegi[0]).Stopien.Nosek
                            + ((Bieg2D) this.Biegi[0]).Stopien.GruboscPodstopnicy
                            != ((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus)
                        {
                            ptLofL.X = (
                                (multiObrotPPZ.X
                                 - (((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaPrzed * s))
                                + (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s))
                                       + (((Bieg2D) this.Biegi[0]).Stopien.GruboscPodstopnicy
                                          * s);
                            ptLofL.Y = multiObrotPPZ.Y;
                            ptLofR.X = ptLofL.X;
                            ptLofR.Y = arrKeyPoints[6].Y;
                            g.DrawLine(penLoc, ptLofL, ptLofR);
                        }
                    }
                }
                // Solid step edge at x = corner 1 + SzerDodatkowaZa * s + tread * s * i. It spans
                // the full flight width, from corner 1's y to corner 6's y.
                g.DrawLine(me, (arrKeyPoints[1].X + (((Spocznik2D) this.Spoczniki[0]).SzerDodatkowaZa
                                                     * s))
                            + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * i, arrKeyPoints[
                            1]
                           .Y, (arrKeyPoints[1].X + (((Spocznik2D)
                                   this.Spoczniki[0]).SzerDodatkowaZa
                                                     * s))
                               + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * i, arrKeyPoints[
                           6]
                       .Y);
                if (!this.Opis.NumeracjaStopni.Pokaz)
                {
                    continue;
                }
                // Both branches place the label OdstepOdKrawStopnia past the step edge along x.
                // They differ in y: OdstepOdKrawPrawej inside the edge at corner 1's y, or
                // OdstepOdKrawLewej inside the opposite edge, found as corner 1's y minus the
                // flight width.
                if (this.Opis.NumeracjaStopni.KtoraKrawedz == 1)
                {
                    translacja.X = ((arrKeyPoints[1].X + (((Spocznik2D) this.Spoczniki[0]).SzerDodatkowaZa
                                                          * s))
                                    + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * i)
                                   + (this.Opis.NumeracjaStopni.OdstepOdKrawStopnia * s);
                    translacja.Y = arrKeyPoints[1].Y
                                   - (this.Opis.NumeracjaStopni.OdstepOdKrawPrawej * s);
                }
                else
                {
                    translacja.X = ((arrKeyPoints[1].X + (((Spocznik2D) this.Spoczniki[0]).SzerDodatkowaZa
                                                          * s))
                                    + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * i)
                                   + (this.Opis.NumeracjaStopni.OdstepOdKrawStopnia * s);
                    translacja.Y = (arrKeyPoints[1].Y - (((Bieg2D) this.Biegi[0]).Szerokosc
                                                         * s))
                                   + (this.Opis.NumeracjaStopni.OdstepOdKrawLewej * s);
                }
                // The alignment is not set in this loop, so these labels use whatever the first
                // loop left in format: Near/Far, or Far/Far once a mirrored first-flight label has
                // been drawn.
                g.TranslateTransform(translacja.X, translacja.Y);
                if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.ScaleTransform(-1f, 1f);
                }
                // Apart from Normalnie, the rotations here match the first flight and do not
                // depend on the mirror.
                switch (this.Opis.NumeracjaStopni.ObrotTekstu)
                {
                    // In the second flight the "normal" text turns 90 degrees to follow the run
                    // direction. It turns the other way under the mirror so it still reads left to
                    // right.
                    case enObrotTekstuOpisu.Normalnie:
                        if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                        {
                            g.RotateTransform(-90f);
                        }
                        else
                        {
                            g.RotateTransform(90f);
                        }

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
                // The step numbers carry on from the first flight. Example: with 6 steps before
                // the landing, the first step here is step 7.
                string format10 = string.Format("{0:F2}", (((((Spocznik2D) this.Spoczniki[0]).
                                                             LiczbaStopniPrzed + i) + 1) * ((
                                                           Bieg2D) this.Biegi[0]).Stopien
                                                         .Wysokosc));
                // str5 is the step number across the whole staircase, continuing on from the first
                // flight.
                str5 = string.Format("{0:F0}", (((Spocznik2D) this.Spoczniki[0]).LiczbaStopniPrzed
                                                 + i) + 1);
                // This value is always replaced by the if/else below.
                string s11 = string.Format("{0:F0}", i + 1) + " +" + format10
                             + "";
                if (this.Opis.NumeracjaStopni.PokazKotyWys)
                {
                    s11 = str5 + " +" + format10
                          + "";
                }
                else
                {
                    s11 = str5;
                }

                // The label is drawn at the origin, and the transform is then rebuilt exactly as
                // in the first flight.
                g.DrawString(s11, font, st, new System.Drawing.PointF(0f, 0f), format);
                this.UstawUkladWspolrz(c, g);
                if (this.KierunekBiegu != enKierunekBiegu.Lewoskretne)
                {
                    continue;
                }
                g.TranslateTransform((float)index, 0f);
                g.ScaleTransform(-1f, 1f);
            }
            // The third flight starts below the second landing's extra width, measured from corner
            // 2, and its treads run down the screen along +y.
            System.Drawing.PointF multiObrotPPZ2 = new System.Drawing.PointF(arrKeyPoints[2].X, arrKeyPoints[2].Y
                                                                      + (((Spocznik2D)
                                                                              this.Spoczniki[1])
                                                                          .SzerDodatkowaZa
                                                                         * s));
            // The third-flight labels hang below and to the left of their anchor, so the shared
            // format is set again here.
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Near;
            if (((Bieg2D) this.Biegi[0]).OstStopienNaWysKond)
            {
                iLiczbaStopni_2 = ((Spocznik2D) this.Spoczniki[1]).LiczbaStopniZa;
            }
            else
            {
                iLiczbaStopni_2 = ((Spocznik2D) this.Spoczniki[1]).LiczbaStopniZa - 1;
            }

            // This holds the unscaled SzerokoscPlus again for the arrival-edge riser formulas
            // below.
            num21 = ((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus;
            // When the third flight draws no treads, the riser at the arrival edge still has to be
            // drawn. This block draws it on its own.
            if ((iLiczbaStopni_2 == 0) && ((Bieg2D) this.Biegi[0]).Stopien.IsPodstopnica)
            {
                // The arrival riser sits SzerokoscPlus before corner 3, then Nosek back toward the
                // flight. Example with s 1, corner 3 at y = 700, SzerokoscPlus 3 and Nosek 2: y =
                // 699, with the back face at 699 plus GruboscPodstopnicy.
                ptLofL.X = arrKeyPoints[3].X;
                ptLofL.Y = (arrKeyPoints[3].Y - (num21 * s))
                           + (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s);
                ptLofR.X = arrKeyPoints[4].X;
                ptLofR.Y = ptLofL.Y;
                g.DrawLine(penLoc, ptLofL, ptLofR);
                if (((Bieg2D) this.Biegi[0]).Stopien.Nosek
                    + ((Bieg2D) this.Biegi[0]).Stopien.GruboscPodstopnicy
                    != ((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus)
                {
                    ptLofL.X = arrKeyPoints[3].X;
                    ptLofL.Y = ((arrKeyPoints[3].Y - (num21 * s))
                                + (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s))
                               + (((Bieg2D) this.Biegi[0]).Stopien.GruboscPodstopnicy
                                  * s);
                    ptLofR.X = arrKeyPoints[4].X;
                    ptLofR.Y = ptLofL.Y;
                    g.DrawLine(penLoc, ptLofL, ptLofR);
                }
            }

            // Trace for j = 1 with multiObrotPPZ2 at y = 330, tread 25, SzerokoscPlus 3 and s 1:
            // the tread spans y from 355 to 383, from corner 2's x less the inner recess to corner
            // 4's x plus the outer recess.
            for (int j = 0; j < iLiczbaStopni_2; j++)
            {
                gp_stop.Reset();
                ptLeftDown.X = multiObrotPPZ2.X - (num17 * s);
                ptLeftDown.Y = multiObrotPPZ2.Y
                               + ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * j);
                ptRightUp.X = ptLeftDown.X;
                ptRightUp.Y = (ptLeftDown.Y + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s))
                              + (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s);
                gp_stop.AddLine(ptLeftDown, ptRightUp);
                ptLeftDown.X = ptRightUp.X;
                ptLeftDown.Y = ptRightUp.Y;
                ptRightUp.X = arrKeyPoints[4].X + (num16 * s);
                ptRightUp.Y = ptLeftDown.Y;
                gp_stop.AddLine(ptLeftDown, ptRightUp);
                ptLeftDown.X = ptRightUp.X;
                ptLeftDown.Y = ptRightUp.Y;
                ptRightUp.X = ptLeftDown.X;
                ptRightUp.Y = (ptLeftDown.Y - (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s))
                              - (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s);
                gp_stop.AddLine(ptLeftDown, ptRightUp);
                gp_stop.CloseFigure();
                g.DrawPath(penLoc, gp_stop);
                // Risers here are horizontal, from corner 3's x to corner 4's x, Nosek below each
                // step edge. The back face follows the same rule as in the second flight, with no
                // first-step exception.
                if (((Bieg2D) this.Biegi[0]).Stopien.IsPodstopnica)
                {
                    ptLofL.X = arrKeyPoints[3].X;
                    ptLofL.Y = (multiObrotPPZ2.Y + ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc
                                                     * s) * j))
                               + (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s);
                    ptLofR.X = arrKeyPoints[4].X;
                    ptLofR.Y = ptLofL.Y;
                    g.DrawLine(penLoc, ptLofL, ptLofR);
                    if (((Bieg2D) this.Biegi[0]).Stopien.Nosek
                        + ((Bieg2D) this.Biegi[0]).Stopien.GruboscPodstopnicy
                        != ((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus)
                    {
                        ptLofL.X = arrKeyPoints[3].X;
                        ptLofL.Y = ((multiObrotPPZ2.Y + ((((Bieg2D) this.Biegi[0
                                     ]).Stopien.Szerokosc
                                                         * s) * j))
                                    + (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s))
                                   + (((Bieg2D) this.Biegi[0]).Stopien.GruboscPodstopnicy
                                      * s);
                        ptLofR.X = arrKeyPoints[4].X;
                        ptLofR.Y = ptLofL.Y;
                        g.DrawLine(penLoc, ptLofL, ptLofR);
                    }
                }

                // The solid step edge starts at corner 2's x, not at the edge of the tread
                // extended by the recess.
                g.DrawLine(me, arrKeyPoints[2].X,
                    (arrKeyPoints[2].Y + (((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaZa * s))
                    + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * j, arrKeyPoints[4].X,
                    (arrKeyPoints[2].Y + (((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaZa * s))
                    + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * j);
                // On the last drawn tread, when the last step is not at floor level, the arrival
                // edge is drawn offset by one overlap allowance, together with its riser.
                if ((j == (iLiczbaStopni_2 - 1))
                    && !((Bieg2D) this.Biegi[0]).OstStopienNaWysKond)
                {
                    // Two dashed lines at the same y: the first is extended by both recesses, the
                    // second spans only from corner 3 to corner 4.
                    g.DrawLine(penLoc, arrKeyPoints[3].X - (num17 * s), arrKeyPoints[3].Y
                                                                        - (((Bieg2D) this.
                                                                                Biegi[0])
                                                                           .Stopien
                                                                           .
                                                                           SzerokoscPlus * s),
                        arrKeyPoints[4].X + (num16 * s), arrKeyPoints[4].Y - (((Bieg2D) this
                                    .Biegi[0]).Stopien.SzerokoscPlus * s));
                    g.DrawLine(penLoc, arrKeyPoints[3].X, arrKeyPoints[3].Y - (((Bieg2D) this
                                   .Biegi[0]).Stopien.SzerokoscPlus * s), arrKeyPoints[4].X,
                        arrKeyPoints[4].Y - (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus * s));
                    // This riser uses the same formula as the stand-alone arrival riser above,
                    // which runs only when this loop draws no treads.
                    if (((Bieg2D) this.Biegi[0]).Stopien.IsPodstopnica)
                    {
                        ptLofL.X = arrKeyPoints[3].X;
                        ptLofL.Y = (arrKeyPoints[3].Y - (num21 * s))
                                   + (((Bieg2D) this.Biegi[0]).Stopien.Nosek * s);
                        ptLofR.X = arrKeyPoints[4].X;
                        ptLofR.Y = ptLofL.Y;
                        g.DrawLine(penLoc, ptLofL, ptLofR);
                        if (((Bieg2D) this.Biegi[0]).Stopien.Nosek
                            + ((Bieg2D) this.Biegi[0]).Stopien.GruboscPodstopnicy
                            != ((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus)
                        {
                            ptLofL.X = arrKeyPoints[3].X;
                            ptLofL.Y = ((arrKeyPoints[3].Y - (
                                           (((Bieg2D) this.Biegi[0]).Stopien.SzerokoscPlus
                                            * s)) + (((Bieg2D) this.Biegi[0]).Stopien.
                                           Nosek * s))
                                       + (((Bieg2D) this.Biegi[0]).Stopien
                                           .GruboscPodstopnicy * s));
                            ptLofR.X = arrKeyPoints[4].X;
                            ptLofR.Y = ptLofL.Y;
                            g.DrawLine(penLoc, ptLofL, ptLofR);
                        }
                    }
                }

                if (this.Opis.NumeracjaStopni.Pokaz)
                {
                    // Label anchor: OdstepOdKrawPrawej to the right of corner 2's x, or
                    // OdstepOdKrawLewej to the left of corner 4's x, and OdstepOdKrawStopnia past
                    // the step edge in y.
                    if (this.Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    {
                        translacja.X = (arrKeyPoints[2].X
                                        + (this.Opis.NumeracjaStopni.OdstepOdKrawPrawej * s));
                        translacja.Y = ((arrKeyPoints[2].Y + (((Spocznik2D) this.Spoczniki[1           ]).SzerDodatkowaZa * s))
                                        + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * j)
                                       + (this.Opis.NumeracjaStopni.OdstepOdKrawStopnia * s);
                    }
                    else
                    {
                        translacja.X = (arrKeyPoints[4].X
                                        - (this.Opis.NumeracjaStopni.OdstepOdKrawLewej * s));
                        translacja.Y = ((arrKeyPoints[2].Y + (((Spocznik2D) this.Spoczniki[1           ]).SzerDodatkowaZa * s))
                                        + (((Bieg2D) this.Biegi[0]).Stopien.Szerokosc * s) * j)
                                       + (this.Opis.NumeracjaStopni.OdstepOdKrawStopnia * s);
                    }

                    g.TranslateTransform(translacja.X, translacja.Y);
                    // Under the mirror the alignment becomes Near/Near and stays that way for the
                    // remaining third-flight labels. This flips the label back onto the same side
                    // of its anchor.
                    if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.ScaleTransform(-1f, 1f);
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Near;
                    }

                    switch (this.Opis.NumeracjaStopni.ObrotTekstu)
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

                    // The numbering goes on after both earlier flights: the landing's steps before
                    // and after it, plus j + 1.
                    string format17 = string.Format("{0:F2}", ((((((Spocznik2D) this.Spoczniki[0
                        ]).LiczbaStopniPrzed + ((Spocznik2D) this.Spoczniki[0]).LiczbaStopniZa)
                                                                  + (j + 1))
                                                                 * ((Bieg2D) this.Biegi[0]).Stopien
                                                                 .Wysokosc)));
                    // Example: 6 steps before the first landing and 5 after it make the third
                    // flight's first label number 12, with a height of 12 times Wysokosc.
                    string str17 = string.Format("{0:F0}", (((Spocznik2D) this.Spoczniki[0]).LiczbaStopniPrzed
                                                            + ((Spocznik2D) this.Spoczniki[0]).LiczbaStopniZa) + j + 1);
                    // This value is always replaced by the if/else below.
                    string s17 = string.Format("{0:F0}", j + 1) + " +" + format17
                                 + "";
                    if (this.Opis.NumeracjaStopni.PokazKotyWys)
                    {
                        s17 = str17 + " +" + format17
                              + "";
                    }
                    else
                    {
                        s17 = str17;
                    }

                    g.DrawString(s17, font, st, new System.Drawing.PointF(0f, 0f), format);
                    this.UstawUkladWspolrz(c, g);
                    if (this.KierunekBiegu != enKierunekBiegu.Lewoskretne)
                    {
                        continue;
                    }
                    g.TranslateTransform((float)index, 0f);
                    g.ScaleTransform(-1f, 1f);
                }
            }

            // The stringer axis paths are built and then reset straight away. Only the outlines
            // below are drawn.
            GraphicsPath gp_Monom = new System.Drawing.Drawing2D.GraphicsPath();
            gp_Monom.AddLines(new System.Drawing.PointF[]
            {
                arrKeyPoints_OsiePoliczkow[7],
                arrKeyPoints_OsiePoliczkow[6],
                arrKeyPoints_OsiePoliczkow[5],
                arrKeyPoints_OsiePoliczkow[4]
            });
            gp_Monom.Reset();
            gp_Monom.AddLines(new System.Drawing.PointF[]
            {
                arrKeyPoints_OsiePoliczkow[0],
                arrKeyPoints_OsiePoliczkow[1],
                arrKeyPoints_OsiePoliczkow[2],
                arrKeyPoints_OsiePoliczkow[3]
            });
            // The outer stringer, collection index 0, is drawn from arrKeyPoints_PoliczekZewn as
            // one closed polygon in the caller's line pattern.
            if (this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                gp_Monom.Reset();
                gp_Monom.AddLines(arrKeyPoints_PoliczekZewn);
                gp_Monom.CloseFigure();
                System.Drawing.Pen pointPoliczek = new System.Drawing.Pen(Podglad.KolorUzytk.Policzki);
                pointPoliczek.DashStyle = WzorLinii;
                // A background-colour pass is drawn under the stringer outline so that tread lines
                // under it do not show through a dashed pattern.
                g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), gp_Monom);
                g.DrawPath(pointPoliczek, gp_Monom);
                // The tick length is the thickness in drawing units. Example: Grubosc 5 at s 2
                // gives ticks 10 long, one from corner 1 toward smaller x and one from corner 2
                // toward smaller y.
                float num23 = this.Policzki.PoliczkiCollection[0].Grubosc;
                // These two short ticks at outline corners 1 and 2 show the stringer thickness at
                // the landing corners.
                g.DrawLine(pointPoliczek, arrKeyPoints_PoliczekZewn[1],
                    new System.Drawing.PointF(arrKeyPoints_PoliczekZewn[1].X - (num23 * s),
                        arrKeyPoints_PoliczekZewn[1].Y));
                g.DrawLine(pointPoliczek, arrKeyPoints_PoliczekZewn[2],
                    new System.Drawing.PointF(arrKeyPoints_PoliczekZewn[2].X,
                        arrKeyPoints_PoliczekZewn[2].Y - (num23 * s)));
            }

            // The inner stringer repeats the same steps with index 1 and
            // arrKeyPoints_PoliczekWewn, including ticks at its own corners 1 and 2.
            if (this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                gp_Monom.Reset();
                gp_Monom.AddLines(arrKeyPoints_PoliczekWewn);
                gp_Monom.CloseFigure();
                System.Drawing.Pen pointPoliczek2 = new System.Drawing.Pen(Podglad.KolorUzytk.Policzki);
                pointPoliczek2.DashStyle = WzorLinii;
                g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), gp_Monom);
                g.DrawPath(pointPoliczek2, gp_Monom);
                float num24 = this.Policzki.PoliczkiCollection[1].Grubosc;
                g.DrawLine(pointPoliczek2, arrKeyPoints_PoliczekWewn[1],
                    new System.Drawing.PointF(arrKeyPoints_PoliczekWewn[1].X - (num24 * s),
                        arrKeyPoints_PoliczekWewn[1].Y));
                g.DrawLine(pointPoliczek2, arrKeyPoints_PoliczekWewn[2],
                    new System.Drawing.PointF(arrKeyPoints_PoliczekWewn[2].X,
                        arrKeyPoints_PoliczekWewn[2].Y - (num24 * s)));
            }

            // As with the stringer axes, the handrail axis paths are built and then reset before
            // use, so only the handrail outlines appear.
            GraphicsPath gp_Porecz = new System.Drawing.Drawing2D.GraphicsPath();
            gp_Porecz.AddLines(new System.Drawing.PointF[]
            {
                arrKeyPoints_OsiePoreczy[7],
                arrKeyPoints_OsiePoreczy[6],
                arrKeyPoints_OsiePoreczy[5],
                arrKeyPoints_OsiePoreczy[4]
            });
            gp_Porecz.Reset();
            gp_Porecz.AddLines(new System.Drawing.PointF[]
            {
                arrKeyPoints_OsiePoreczy[0],
                arrKeyPoints_OsiePoreczy[1],
                arrKeyPoints_OsiePoreczy[2],
                arrKeyPoints_OsiePoreczy[3]
            });
            // Index 0 uses arrKeyPoints_PoreczZewn and index 1 uses arrKeyPoints_PoreczWewn. Both
            // draw a background-colour pass before the coloured outline, as the stringers do.
            if (this.Porecze.PoreczeCollection[0].Pokaz)
            {
                gp_Porecz.Reset();
                gp_Porecz.AddLines(arrKeyPoints_PoreczZewn);
                gp_Porecz.CloseFigure();
                System.Drawing.Pen pointPorecz = new System.Drawing.Pen(Podglad.KolorUzytk.Porecze);
                pointPorecz.DashStyle = WzorLinii;
                // With UkryjLinie on, the handrail is filled with the background colour, which
                // covers the treads drawn beneath it. Handrails are drawn after the treads for
                // this reason.
                if (this.Porecze.UkryjLinie)
                {
                    // The order is fill, then background pen, then coloured outline, so the dashed
                    // outline shows against a solid background-coloured band.
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gp_Porecz);
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), gp_Porecz);
                    g.DrawPath(pointPorecz, gp_Porecz);
                }
                else
                {
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), gp_Porecz);
                    g.DrawPath(pointPorecz, gp_Porecz);
                }
            }

            if (this.Porecze.PoreczeCollection[1].Pokaz)
            {
                gp_Porecz.Reset();
                gp_Porecz.AddLines(arrKeyPoints_PoreczWewn);
                gp_Porecz.CloseFigure();
                System.Drawing.Pen pointPorecz2 = new System.Drawing.Pen(Podglad.KolorUzytk.Porecze);
                pointPorecz2.DashStyle = WzorLinii;
                if (this.Porecze.UkryjLinie)
                {
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gp_Porecz);
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), gp_Porecz);
                    g.DrawPath(pointPorecz2, gp_Porecz);
                }
                else
                {
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), gp_Porecz);
                    g.DrawPath(pointPorecz2, gp_Porecz);
                }
            }

            // The walking line runs parallel to the outer edge at OdstepOdKrawZewn. Its four
            // points are the start, the two landing corners and the arrival end.
            if (this.LiniaBiegu.Pokaz)
            {
                System.Drawing.PointF[] arrLBiegu = new System.Drawing.PointF[4];
                // Point 0 is the start at corner 7, moved inward along x by the edge offset.
                arrLBiegu[0].X = arrKeyPoints[7].X + (this.LiniaBiegu.OdstepOdKrawZewn * s);
                arrLBiegu[0].Y = arrKeyPoints[7].Y;
                // Point 1 is corner 6 moved inward on both axes. Point 2 is corner 5 moved inward
                // along x, with the same y as point 1, so the middle stretch runs parallel to the
                // top edge.
                arrLBiegu[1].X = arrKeyPoints[6].X + (this.LiniaBiegu.OdstepOdKrawZewn * s);
                arrLBiegu[1].Y = arrKeyPoints[6].Y + (this.LiniaBiegu.OdstepOdKrawZewn * s);
                arrLBiegu[2].X = arrKeyPoints[5].X - (this.LiniaBiegu.OdstepOdKrawZewn * s);
                arrLBiegu[2].Y = arrLBiegu[1].Y;
                // For a triangle arrowhead the line stops one arrowhead height short, so the
                // triangle's tip lands where the line would otherwise end.
                if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                {
                    // A two-line arrowhead ends the line at corner 4's y, and its barbs are drawn
                    // back from that tip.
                    arrLBiegu[3].X = arrKeyPoints[4].X - (this.LiniaBiegu.OdstepOdKrawZewn * s);
                    arrLBiegu[3].Y = arrKeyPoints[4].Y;
                }
                else if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                {
                    arrLBiegu[3].X = arrKeyPoints[4].X - (this.LiniaBiegu.OdstepOdKrawZewn * s);
                    arrLBiegu[3].Y = arrKeyPoints[4].Y - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                }

                // The end of the line is pulled back by the overlap allowance. When the last step
                // is at floor level it is pulled back by a further full tread.
                if (((Bieg2D) this.Biegi[0]).OstStopienNaWysKond)
                {
                    // Example with tread 25, SzerokoscPlus 3 and s 2: the end moves up by 56 when
                    // the last step is at floor level, and by 6 otherwise.
                    arrLBiegu[3].Y = (arrLBiegu[3].Y - ((((Bieg2D) this.Biegi[0]).Stopien.Szerokosc
                                                         * s) + (num21 * s)));
                }
                else
                {
                    arrLBiegu[3].Y = arrLBiegu[3].Y - (num21 * s);
                }
                // The computed walking-line points are stored in Podglad so other code can use
                // them. This is done before the drawing mode is chosen.
                for (int i = 0; i < 4; i++)
                {
                    Podglad.arrKeyPoints_LiniaBiegu[i].X = arrLBiegu[i].X;
                    Podglad.arrKeyPoints_LiniaBiegu[i].Y = arrLBiegu[i].Y;
                }

                // UwzgledniajPodest draws a single line through both landings.
                // UwzgledniajSpoczniki draws three separate segments, one for each flight, each
                // with its own start circle and arrowhead.
                if (this.LiniaBiegu.SposobRysowania == GarbeLor.enTypLBiegu.PrzezCalaDlugosc)
                {
                    // gp_strzalk holds the arrowhead and gp_okregu the section marker. Both stay
                    // empty when the arrowhead type is neither DwieLinie nor Trojkat.
                    GraphicsPath gp_strzalk = new System.Drawing.Drawing2D.GraphicsPath();
                    GraphicsPath gp_okregu = new System.Drawing.Drawing2D.GraphicsPath();
                    // The barbs run from the tip back up the line. Example: Szerokosc 10, Wysokosc
                    // 15 and s 2 put them 10 to each side of the tip and 30 above it.
                    if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        System.Drawing.PointF punktA = new System.Drawing.PointF(0f, 0f);
                        System.Drawing.PointF punktB = new System.Drawing.PointF(0f, 0f);
                        punktA.X = arrLBiegu[3].X - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        punktA.Y = arrLBiegu[3].Y
                                   - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                        punktB.X = arrLBiegu[3].X + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        punktB.Y = punktA.Y;
                        gp_strzalk.AddLine(arrLBiegu[3], punktA);
                        gp_strzalk.AddLine(arrLBiegu[3], punktB);
                    }
                    else if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        System.Drawing.PointF punktA2 = new System.Drawing.PointF(0f, 0f);
                        System.Drawing.PointF punktB2 = new System.Drawing.PointF(0f, 0f);
                        System.Drawing.PointF punktC = new System.Drawing.PointF(0f, 0f);
                        punktA2.X = arrLBiegu[3].X - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        punktA2.Y = arrLBiegu[3].Y;
                        punktB2.X = arrLBiegu[3].X + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        punktB2.Y = punktA2.Y;
                        punktC.X = arrLBiegu[3].X;
                        punktC.Y = arrLBiegu[3].Y + (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                        gp_strzalk.AddLines(new System.Drawing.PointF[]
                        {
                            punktA2,
                            punktB2,
                            punktC
                        });
                        gp_strzalk.CloseFigure();
                        // An unfilled triangle is filled with the background colour, so lines
                        // under it are hidden while only its outline shows.
                        if (this.LiniaBiegu.GrotStrzalki.Wypelnienie)
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), gp_strzalk);
                        }
                        else
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gp_strzalk);
                        }
                    }

                    // The four points form an open polyline. No CloseFigure is called, so the end
                    // is not joined back to the start.
                    GraphicsPath gp_Linia = new System.Drawing.Drawing2D.GraphicsPath();
                    gp_Linia.AddLines(arrLBiegu);
                    System.Drawing.Pen penLiniaBieg = new System.Drawing.Pen(Podglad.KolorUzytk.LiniaBiegu);
                    penLiniaBieg.DashStyle = WzorLinii;
                    // The line is drawn first, then a background pass and the outline of the
                    // arrowhead, so the arrowhead's edge is drawn cleanly over the line.
                    g.DrawPath(penLiniaBieg, gp_Linia);
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), gp_strzalk);
                    g.DrawPath(penLiniaBieg, gp_strzalk);
                    // Despite the name, this is used as a radius: the circle is 2 * Promien * s
                    // across. Example: Promien 3 at s = 2 gives a circle 12 across.
                    float pzSrednica = this.LiniaBiegu.PunktZaczepienia.Promien;
                    System.Drawing.PointF pzSrodek = new System.Drawing.Point(0, 0);
                    // The circle is centred on the line's start point, the same place as
                    // arrLBiegu[0].
                    pzSrodek.X = arrKeyPoints[7].X + (this.LiniaBiegu.OdstepOdKrawZewn * s);
                    pzSrodek.Y = arrKeyPoints[7].Y;
                    // Wypelnienie chooses between a solid disc in the walking-line colour and an
                    // outline drawn with the dashed walking-line pen.
                    if (this.LiniaBiegu.PunktZaczepienia.Wypelnienie)
                    {
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), pzSrodek.X - (pzSrednica * s),
                            pzSrodek.Y - (pzSrednica * s), (pzSrednica * 2f) * s,
                            (pzSrednica * 2f) * s);
                    }
                    else
                    {
                        g.DrawEllipse(penLiniaBieg, pzSrodek.X - (pzSrednica * s),
                            pzSrodek.Y - (pzSrednica * s), (pzSrednica * 2f) * s,
                            (pzSrednica * 2f) * s);
                    }

                    // The section marker takes the shape of the walking-line arrowhead: two barbs
                    // for DwieLinie, a triangle for Trojkat. For any other type, nothing is added.
                    if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        if (this.LiniePrzekroju.Pokaz)
                        {
                            System.Drawing.PointF obrotPPZ = new System.Drawing.PointF(0f, 0f);
                            System.Drawing.PointF punktA3 = new System.Drawing.PointF(0f, 0f);
                            System.Drawing.PointF punktB3 = new System.Drawing.PointF(0f, 0f);
                            float lSkos = 0f;
                            // PolozenieWgBiegu picks the flight that the section crosses. Each
                            // case starts from LiniePrzekroju.arrKeyPoints[0] and shifts it by
                            // lSkos along that flight.
                            switch (this.LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    // The section marker is moved along the walking line by the
                                    // distance times the tangent of the section angle. The
                                    // distance is the inner-edge offset plus the gap to the max
                                    // outline. Example: a distance of 40 at 45 degrees gives an
                                    // offset of 40.
                                    lSkos = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                             + (Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X))
                                            * (float)Math.Tan((double)
                                                ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f)
                                                 / 180f));
                                    // The marker sits on the walking line's x and points up the
                                    // first flight, with its barbs Wysokosc * s below the tip. An
                                    // angle of 0 gives lSkos 0, which leaves the tip at the
                                    // section point's y.
                                    obrotPPZ.X = arrLBiegu[0].X;
                                    obrotPPZ.Y = this.LiniePrzekroju.arrKeyPoints[0].Y + lSkos;
                                    punktA3.X = obrotPPZ.X
                                                + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktA3.Y = obrotPPZ.Y
                                                + (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktB3.X = obrotPPZ.X
                                                - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB3.Y = punktA3.Y;
                                    gp_okregu.AddLine(obrotPPZ, punktA3);
                                    gp_okregu.AddLine(obrotPPZ, punktB3);
                                    break;

                                // The middle section crosses the second flight, which runs
                                // horizontally. Its marker therefore points along x, and the width
                                // and height of the arrowhead swap axes.
                                case enPolozenieLPrzekr.Srodkowe:
                                    // For the middle section the distance is measured along y: the
                                    // gap between max-outline corner 1 and stair corner 1, plus
                                    // the inner-edge offset.
                                    lSkos = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                             + (Podglad.arrKeyPoints_MaxObrys[1].Y - arrKeyPoints[1].Y))
                                            * (float)Math.Tan((double)
                                                ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f)
                                                 / 180f));
                                    obrotPPZ.Y = arrLBiegu[1].Y;
                                    // Here lSkos is subtracted along x and the barbs lie Wysokosc
                                    // * s toward smaller x, so the marker points along +x.
                                    obrotPPZ.X = this.LiniePrzekroju.arrKeyPoints[0].X - lSkos;
                                    punktA3.X = obrotPPZ.X
                                                - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktA3.Y = obrotPPZ.Y
                                                + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB3.X = punktA3.X;
                                    punktB3.Y = obrotPPZ.Y
                                                - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    gp_okregu.AddLine(obrotPPZ, punktA3);
                                    gp_okregu.AddLine(obrotPPZ, punktB3);
                                    break;

                                case enPolozenieLPrzekr.Gorne:
                                    // For the upper section the subtraction is reversed compared
                                    // with Dolne: stair corner 3's x minus max-outline corner 3's
                                    // x.
                                    lSkos = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                             + (arrKeyPoints[3].X - Podglad.arrKeyPoints_MaxObrys[3].X))
                                            * (float)Math.Tan((double)
                                                ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f)
                                                 / 180f));
                                    // The marker is placed on the third-flight stretch of the
                                    // walking line, lSkos before the section point, with its barbs
                                    // above the tip so it points down the flight.
                                    obrotPPZ.X = arrLBiegu[3].X;
                                    obrotPPZ.Y = this.LiniePrzekroju.arrKeyPoints[0].Y - lSkos;
                                    punktA3.X = obrotPPZ.X
                                                + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktA3.Y = obrotPPZ.Y
                                                - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktB3.X = obrotPPZ.X
                                                - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB3.Y = punktA3.Y;
                                    gp_okregu.AddLine(obrotPPZ, punktA3);
                                    gp_okregu.AddLine(obrotPPZ, punktB3);
                                    break;
                            }
                        }
                    }
                    else if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        if (this.LiniePrzekroju.Pokaz)
                        {
                            System.Drawing.PointF obrotPPZ = new System.Drawing.PointF(0f, 0f);
                            System.Drawing.PointF punktA = new System.Drawing.PointF(0f, 0f);
                            System.Drawing.PointF punktB = new System.Drawing.PointF(0f, 0f);
                            float lSkos2 = 0f;
                            switch (this.LiniePrzekroju.PolozenieWgBiegu)
                            {
                                // The triangle cases use the same placement as the two-line cases.
                                // The apex is the section point itself, and the base lies Wysokosc
                                // * s away from it.
                                case enPolozenieLPrzekr.Dolne:
                                    lSkos2 = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                              + (Podglad.arrKeyPoints_MaxObrys[0].X
                                                 - arrKeyPoints[0].X))
                                             * (float)Math.Tan((double)
                                                 ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f)
                                                  / 180f));
                                    obrotPPZ.X = arrLBiegu[0].X;
                                    obrotPPZ.Y = this.LiniePrzekroju.arrKeyPoints[0].Y + lSkos2;
                                    punktA.X = obrotPPZ.X
                                               + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktA.Y = obrotPPZ.Y
                                               + (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktB.X = obrotPPZ.X
                                               - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB.Y = punktA.Y;
                                    gp_okregu.AddLines(new System.Drawing.PointF[]
                                    {
                                        punktA,
                                        punktB,
                                        obrotPPZ
                                    });
                                    gp_okregu.CloseFigure();
                                    // Only one fill is made: when Wypelnienie is set, the break
                                    // skips the background fill.
                                    if (this.LiniaBiegu.GrotStrzalki.Wypelnienie)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                                            gp_okregu);
                                        break;
                                    }
                                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gp_okregu);
                                    break;

                                case enPolozenieLPrzekr.Srodkowe:
                                    lSkos2 = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                              + (Podglad.arrKeyPoints_MaxObrys[1].Y
                                                 - arrKeyPoints[1].Y))
                                             * (float)Math.Tan((double)
                                                 ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f)
                                                  / 180f));
                                    obrotPPZ.Y = arrLBiegu[1].Y;
                                    obrotPPZ.X = this.LiniePrzekroju.arrKeyPoints[0].X - lSkos2;
                                    punktA.X = obrotPPZ.X
                                               - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktA.Y = obrotPPZ.Y
                                               + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB.X = punktA.X;
                                    punktB.Y = obrotPPZ.Y
                                               - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    gp_okregu.AddLines(new System.Drawing.PointF[]
                                    {
                                        punktA,
                                        punktB,
                                        obrotPPZ
                                    });
                                    gp_okregu.CloseFigure();
                                    if (this.LiniaBiegu.GrotStrzalki.Wypelnienie)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                                            gp_okregu);
                                        break;
                                    }
                                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gp_okregu);
                                    break;

                                case enPolozenieLPrzekr.Gorne:
                                    lSkos2 = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                              + (arrKeyPoints[3].X - Podglad.arrKeyPoints_MaxObrys[3]
                                                 .X))
                                             * (float)Math.Tan((double)
                                                 ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f)
                                                  / 180f));
                                    obrotPPZ.X = arrLBiegu[3].X;
                                    obrotPPZ.Y = this.LiniePrzekroju.arrKeyPoints[0].Y - lSkos2;
                                    punktA.X = obrotPPZ.X
                                               - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktA.Y = obrotPPZ.Y
                                               - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktB.X = obrotPPZ.X
                                               + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB.Y = punktA.Y;
                                    gp_okregu.AddLines(new System.Drawing.PointF[]
                                    {
                                        punktA,
                                        punktB,
                                        obrotPPZ
                                    });
                                    gp_okregu.CloseFigure();
                                    if (this.LiniaBiegu.GrotStrzalki.Wypelnienie)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                                            gp_okregu);
                                        break;
                                    }
                                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gp_okregu);
                                    break;
                            }
                        }
                    }

                    // The section marker is drawn last, with a background pass first, so it stays
                    // visible over the walking line.
                    if (this.LiniePrzekroju.Pokaz)
                    {
                        g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), gp_okregu);
                        g.DrawPath(penLiniaBieg, gp_okregu);
                    }
                }
                else if (this.LiniaBiegu.SposobRysowania == enTypLBiegu.UwzgledniajSpoczniki)
                {
                    // Six points make three separate segments, one per flight: 0 to 1, 2 to 3 and
                    // 4 to 5.
                    System.Drawing.PointF[] arrLBiegu2 = new System.Drawing.PointF[6];
                    GraphicsPath gp_Linia = new System.Drawing.Drawing2D.GraphicsPath();
                    arrLBiegu2[0].X = arrKeyPoints[7].X + (this.LiniaBiegu.OdstepOdKrawZewn * s);
                    arrLBiegu2[0].Y = arrKeyPoints[7].Y;
                    arrLBiegu2[1].X = arrLBiegu2[0].X;
                    // Example with s 1, corner 6 at y = 100, flight width 100, SzerDodatkowaPrzed
                    // 20 and edge offset 30: arrLBiegu[1].Y is 130, so the first segment ends at
                    // 130 + 20 + 70 = 220. That is corner 6's y plus the flight width and the
                    // extra width; the offset cancels out.
                    if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // The first segment ends at the first landing, past its extra width and
                        // the flight width less the edge offset. A triangle arrowhead moves the
                        // end back by its height so the tip meets that point.
                        arrLBiegu2[1].Y = arrLBiegu[1].Y
                                          + (((Spocznik2D) this.Spoczniki[0]).SzerDodatkowaPrzed * s)
                                          + ((((Bieg2D) this.Biegi[0]).Szerokosc * s)
                                             - (this.LiniaBiegu.OdstepOdKrawZewn * s));
                    }
                    else if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        arrLBiegu2[1].Y = (((arrLBiegu[1].Y
                                             + (((Spocznik2D) this.Spoczniki[0]).SzerDodatkowaPrzed
                                                * s))
                                            + ((((Bieg2D) this.Biegi[0]).Szerokosc * s)
                                               - (this.LiniaBiegu.OdstepOdKrawZewn * s)))
                                           + (this.LiniaBiegu.GrotStrzalki.Wysokosc * s));
                    }

                    // The second segment starts after the first landing, and its end moves back
                    // before the second landing. A triangle arrowhead again shortens it by its
                    // height.
                    arrLBiegu2[2].X = (arrLBiegu[1].X
                                       + (((Spocznik2D) this.Spoczniki[0]).SzerDodatkowaZa * s))
                                      + ((((Bieg2D) this.Biegi[0]).Szerokosc * s)
                                         - (this.LiniaBiegu.OdstepOdKrawZewn * s));
                    // The offset cancels here too: the start x is corner 6's x plus the flight
                    // width plus SzerDodatkowaZa, all scaled.
                    arrLBiegu2[2].Y = arrLBiegu[1].Y;
                    if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // The end x works out as corner 5's x minus the flight width and minus the
                        // second landing's SzerDodatkowaPrzed. Example with s 1: corner 5 at x =
                        // 600, width 100 and extra 20 give 480.
                        arrLBiegu2[3].X = arrLBiegu[2].X
                                          - (((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaPrzed * s)
                                          - ((((Bieg2D) this.Biegi[0]).Szerokosc * s)
                                             - (this.LiniaBiegu.OdstepOdKrawZewn * s));
                    }
                    else if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        arrLBiegu2[3].X = (((arrLBiegu[2].X
                                             - (((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaPrzed
                                                * s))
                                            - ((((Bieg2D) this.Biegi[0]).Szerokosc * s)
                                               - (this.LiniaBiegu.OdstepOdKrawZewn * s)))
                                           - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s));
                    }

                    // Segment 2 keeps the y of arrLBiegu[1]. Segment 3 keeps the x of
                    // arrLBiegu[2], which is the outer edge at corner 5 moved inward.
                    arrLBiegu2[3].Y = arrLBiegu[1].Y;
                    arrLBiegu2[4].X = arrLBiegu[2].X;
                    // The third segment starts after the second landing's extra width and ends at
                    // the arrival edge at corner 3.
                    arrLBiegu2[4].Y = arrLBiegu[2].Y
                                      + (((Spocznik2D) this.Spoczniki[1]).SzerDodatkowaZa * s)
                                      + ((((Bieg2D) this.Biegi[0]).Szerokosc * s)
                                         - (this.LiniaBiegu.OdstepOdKrawZewn * s));
                    // The third segment ends at corner 3's y, with no SzerokoscPlus pull-back,
                    // unlike the single-line mode.
                    arrLBiegu2[5].X = arrLBiegu[2].X;
                    if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        arrLBiegu2[5].Y = arrKeyPoints[3].Y;
                    }
                    else if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        arrLBiegu2[5].Y = arrKeyPoints[3].Y - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                    }

                    // Each segment's arrowhead is built in its own direction: up for the first
                    // flight, +x for the second, down (+y) for the third.
                    GraphicsPath grotStrz = new System.Drawing.Drawing2D.GraphicsPath();
                    System.Drawing.PointF lewy = new System.Drawing.PointF(0f, 0f);
                    System.Drawing.PointF prawy = new System.Drawing.PointF(0f, 0f);
                    System.Drawing.PointF szczyt = new System.Drawing.PointF(0f, 0f);
                    if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // The first segment's barbs lie Wysokosc * s below the tip at
                        // arrLBiegu2[1], so the arrow points up.
                        lewy.X = arrLBiegu2[1].X
                                 - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        lewy.Y = arrLBiegu2[1].Y
                                 + (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                        prawy.X = arrLBiegu2[1].X
                                  + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        prawy.Y = lewy.Y;
                        grotStrz.AddLine(arrLBiegu2[1], lewy);
                        grotStrz.AddLine(arrLBiegu2[1], prawy);
                    }
                    else if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        // The triangle's apex is Wysokosc * s above the segment end. That end was
                        // moved back by the same amount, so the apex lands on the untrimmed end.
                        lewy.X = arrLBiegu2[1].X
                                 - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        lewy.Y = arrLBiegu2[1].Y;
                        prawy.X = arrLBiegu2[1].X
                                  + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        prawy.Y = lewy.Y;
                        szczyt.X = arrLBiegu2[1].X;
                        szczyt.Y = arrLBiegu2[1].Y - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                        grotStrz.AddLines(new System.Drawing.PointF[]
                        {
                            lewy,
                            prawy,
                            szczyt
                        });
                        grotStrz.CloseFigure();
                        if (this.LiniaBiegu.GrotStrzalki.Wypelnienie)
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), grotStrz);
                        }
                        else
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), grotStrz);
                        }
                    }

                    // Each segment is drawn like the single line: the path first, then a
                    // background pass and outline of its arrowhead, then its start circle.
                    GraphicsPath gp_Odcinek = new System.Drawing.Drawing2D.GraphicsPath();
                    gp_Odcinek.AddLine(arrLBiegu2[0], arrLBiegu2[1]);
                    System.Drawing.Pen penLiniaBieg2 = new System.Drawing.Pen(Podglad.KolorUzytk.LiniaBiegu);
                    penLiniaBieg2.DashStyle = WzorLinii;
                    g.DrawPath(penLiniaBieg2, gp_Odcinek);
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), grotStrz);
                    g.DrawPath(penLiniaBieg2, grotStrz);
                    float pzSrednica2 = this.LiniaBiegu.PunktZaczepienia.Promien;
                    System.Drawing.PointF pzSrodek2 = new System.Drawing.Point(0, 0);
                    pzSrodek2 = arrLBiegu2[0];
                    if (this.LiniaBiegu.PunktZaczepienia.Wypelnienie)
                    {
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                            pzSrodek2.X - (pzSrednica2 * s), pzSrodek2.Y - (pzSrednica2 * s),
                            (pzSrednica2 * 2f) * s, (pzSrednica2 * 2f) * s);
                    }
                    else
                    {
                        g.DrawEllipse(penLiniaBieg2, pzSrodek2.X - (pzSrednica2 * s),
                            pzSrodek2.Y - (pzSrednica2 * s), (pzSrednica2 * 2f) * s,
                            (pzSrednica2 * 2f) * s);
                    }

                    // The same path objects are reset and reused for the next segment. A fresh pen
                    // is made because the earlier one stays referenced.
                    gp_Odcinek.Reset();
                    grotStrz.Reset();
                    if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // The second segment's arrowhead points along +x: the barbs lie Wysokosc *
                        // s toward smaller x, and the triangle's apex is Wysokosc * s beyond the
                        // end.
                        lewy.X = arrLBiegu2[3].X
                                 - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                        lewy.Y = arrLBiegu2[3].Y
                                 - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        prawy.X = lewy.X;
                        prawy.Y = arrLBiegu2[3].Y
                                  + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        grotStrz.AddLine(arrLBiegu2[3], lewy);
                        grotStrz.AddLine(arrLBiegu2[3], prawy);
                    }
                    else if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        lewy.X = arrLBiegu2[3].X;
                        lewy.Y = arrLBiegu2[3].Y
                                 - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        prawy.X = lewy.X;
                        prawy.Y = arrLBiegu2[3].Y
                                  + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        szczyt.X = arrLBiegu2[3].X + (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                        szczyt.Y = arrLBiegu2[3].Y;
                        grotStrz.AddLines(new System.Drawing.PointF[]
                        {
                            lewy,
                            prawy,
                            szczyt
                        });
                        grotStrz.CloseFigure();
                        if (this.LiniaBiegu.GrotStrzalki.Wypelnienie)
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), grotStrz);
                        }
                        else
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), grotStrz);
                        }
                    }

                    gp_Odcinek.AddLine(arrLBiegu2[2], arrLBiegu2[3]);
                    penLiniaBieg2 = new System.Drawing.Pen(Podglad.KolorUzytk.LiniaBiegu);
                    penLiniaBieg2.DashStyle = WzorLinii;
                    g.DrawPath(penLiniaBieg2, gp_Odcinek);
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), grotStrz);
                    g.DrawPath(penLiniaBieg2, grotStrz);
                    // This segment's circle sits at its start, arrLBiegu2[2], just after the first
                    // landing.
                    pzSrodek2 = arrLBiegu2[2];
                    if (this.LiniaBiegu.PunktZaczepienia.Wypelnienie)
                    {
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                            pzSrodek2.X - (pzSrednica2 * s), pzSrodek2.Y - (pzSrednica2 * s),
                            (pzSrednica2 * 2f) * s, (pzSrednica2 * 2f) * s);
                    }
                    else
                    {
                        g.DrawEllipse(penLiniaBieg2, pzSrodek2.X - (pzSrednica2 * s),
                            pzSrodek2.Y - (pzSrednica2 * s), (pzSrednica2 * 2f) * s,
                            (pzSrednica2 * 2f) * s);
                    }

                    gp_Odcinek.Reset();
                    grotStrz.Reset();
                    if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // The third segment's arrowhead points down (+y): the barbs are above the
                        // tip, and the triangle's apex is below it.
                        lewy.X = arrLBiegu2[5].X
                                 + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        lewy.Y = arrLBiegu2[5].Y
                                 - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                        prawy.X = arrLBiegu2[5].X
                                  - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        prawy.Y = lewy.Y;
                        grotStrz.AddLine(arrLBiegu2[5], lewy);
                        grotStrz.AddLine(arrLBiegu2[5], prawy);
                    }
                    else if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        lewy.X = arrLBiegu2[5].X
                                 + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        lewy.Y = arrLBiegu2[5].Y;
                        prawy.X = arrLBiegu2[5].X
                                  - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                        prawy.Y = lewy.Y;
                        szczyt.X = arrLBiegu2[5].X;
                        szczyt.Y = arrLBiegu2[5].Y + (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                        grotStrz.AddLines(new System.Drawing.PointF[]
                        {
                            lewy,
                            prawy,
                            szczyt
                        });
                        grotStrz.CloseFigure();
                        if (this.LiniaBiegu.GrotStrzalki.Wypelnienie)
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), grotStrz);
                        }
                        else
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), grotStrz);
                        }
                    }

                    gp_Odcinek.AddLine(arrLBiegu2[4], arrLBiegu2[5]);
                    penLiniaBieg2 = new System.Drawing.Pen(Podglad.KolorUzytk.LiniaBiegu);
                    penLiniaBieg2.DashStyle = WzorLinii;
                    g.DrawPath(penLiniaBieg2, gp_Odcinek);
                    g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), grotStrz);
                    g.DrawPath(penLiniaBieg2, grotStrz);
                    // The last circle marks the start of the third segment, just after the second
                    // landing.
                    pzSrodek2 = arrLBiegu2[4];
                    if (this.LiniaBiegu.PunktZaczepienia.Wypelnienie)
                    {
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                            pzSrodek2.X - (pzSrednica2 * s), pzSrodek2.Y - (pzSrednica2 * s),
                            (pzSrednica2 * 2f) * s, (pzSrednica2 * 2f) * s);
                    }
                    else
                    {
                        g.DrawEllipse(penLiniaBieg2, pzSrodek2.X - (pzSrednica2 * s),
                            pzSrodek2.Y - (pzSrednica2 * s), (pzSrednica2 * 2f) * s,
                            (pzSrednica2 * 2f) * s);
                    }

                    // Both paths are left empty after the third segment and are not drawn again.
                    gp_Odcinek.Reset();
                    grotStrz.Reset();
                    // In this mode the section marker is added to gp_Linia, which is otherwise
                    // unused after its creation.
                    if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        if (this.LiniePrzekroju.Pokaz)
                        {
                            System.Drawing.PointF obrotPPZ2 = new System.Drawing.PointF(0f, 0f);
                            System.Drawing.PointF punktA5 = new System.Drawing.PointF(0f, 0f);
                            System.Drawing.PointF punktB5 = new System.Drawing.PointF(0f, 0f);
                            float lSkos3 = 0f;
                            // The marker geometry in each case matches the single-line mode
                            // exactly. Only the path it is added to is different.
                            switch (this.LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    lSkos3 = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                              + (Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X))
                                             * (float)Math.Tan((double)
                                                 ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f) / 180f));
                                    obrotPPZ2.X = arrLBiegu[0].X;
                                    obrotPPZ2.Y = this.LiniePrzekroju.arrKeyPoints[0].Y + lSkos3;
                                    punktA5.X = obrotPPZ2.X
                                                + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktA5.Y = obrotPPZ2.Y
                                                + (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktB5.X = obrotPPZ2.X
                                                - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB5.Y = punktA5.Y;
                                    gp_Linia.AddLine(obrotPPZ2, punktA5);
                                    gp_Linia.AddLine(obrotPPZ2, punktB5);
                                    break;

                                case enPolozenieLPrzekr.Srodkowe:
                                    lSkos3 = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                              + (Podglad.arrKeyPoints_MaxObrys[1].Y - arrKeyPoints[1].Y))
                                             * (float)Math.Tan((double)
                                                 ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f) / 180f));
                                    obrotPPZ2.Y = arrLBiegu[1].Y;
                                    obrotPPZ2.X = this.LiniePrzekroju.arrKeyPoints[0].X - lSkos3;
                                    punktA5.X = obrotPPZ2.X
                                                - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktA5.Y = obrotPPZ2.Y
                                                + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB5.X = punktA5.X;
                                    punktB5.Y = obrotPPZ2.Y
                                                - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    gp_Linia.AddLine(obrotPPZ2, punktA5);
                                    gp_Linia.AddLine(obrotPPZ2, punktB5);
                                    break;

                                case enPolozenieLPrzekr.Gorne:
                                    lSkos3 = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                              + (arrKeyPoints[3].X - Podglad.arrKeyPoints_MaxObrys[3].X))
                                             * (float)Math.Tan((double)
                                                 ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f) / 180f));
                                    obrotPPZ2.X = arrLBiegu[3].X;
                                    obrotPPZ2.Y = this.LiniePrzekroju.arrKeyPoints[0].Y - lSkos3;
                                    punktA5.X = obrotPPZ2.X
                                                + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktA5.Y = obrotPPZ2.Y
                                                - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktB5.X = obrotPPZ2.X
                                                - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB5.Y = punktA5.Y;
                                    gp_Linia.AddLine(obrotPPZ2, punktA5);
                                    gp_Linia.AddLine(obrotPPZ2, punktB5);
                                    break;
                            }
                        }
                    }
                    else if (this.LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        if (this.LiniePrzekroju.Pokaz)
                        {
                            System.Drawing.PointF obrotPPZ3 = new System.Drawing.PointF(0f, 0f);
                            System.Drawing.PointF punktA2 = new System.Drawing.PointF(0f, 0f);
                            System.Drawing.PointF punktB2 = new System.Drawing.PointF(0f, 0f);
                            float lSkos4 = 0f;
                            switch (this.LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    lSkos4 = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                              + (Podglad.arrKeyPoints_MaxObrys[0].X
                                                 - arrKeyPoints[0].X))
                                             * (float)Math.Tan((double)
                                                 ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f)
                                                  / 180f));
                                    obrotPPZ3.X = arrLBiegu[0].X;
                                    obrotPPZ3.Y = this.LiniePrzekroju.arrKeyPoints[0].Y + lSkos4;
                                    punktA2.X = obrotPPZ3.X
                                                + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktA2.Y = obrotPPZ3.Y
                                                + (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktB2.X = obrotPPZ3.X
                                                - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB2.Y = punktA2.Y;
                                    gp_Linia.AddLines(new System.Drawing.PointF[]
                                    {
                                        punktA2,
                                        punktB2,
                                        obrotPPZ3
                                    });
                                    gp_Linia.CloseFigure();
                                    if (this.LiniaBiegu.GrotStrzalki.Wypelnienie)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                                            gp_Linia);
                                        break;
                                    }
                                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gp_Linia);
                                    break;

                                case enPolozenieLPrzekr.Srodkowe:
                                    lSkos4 = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                              + (Podglad.arrKeyPoints_MaxObrys[1].Y
                                                 - arrKeyPoints[1].Y))
                                             * (float)Math.Tan((double)
                                                 ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f)
                                                  / 180f));
                                    obrotPPZ3.Y = arrLBiegu[1].Y;
                                    obrotPPZ3.X = this.LiniePrzekroju.arrKeyPoints[0].X - lSkos4;
                                    punktA2.X = obrotPPZ3.X
                                                - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktA2.Y = obrotPPZ3.Y
                                                + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB2.X = punktA2.X;
                                    punktB2.Y = obrotPPZ3.Y
                                                - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    gp_Linia.AddLines(new System.Drawing.PointF[]
                                    {
                                        punktA2,
                                        punktB2,
                                        obrotPPZ3
                                    });
                                    gp_Linia.CloseFigure();
                                    if (this.LiniaBiegu.GrotStrzalki.Wypelnienie)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                                            gp_Linia);
                                        break;
                                    }
                                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gp_Linia);
                                    break;

                                case enPolozenieLPrzekr.Gorne:
                                    lSkos4 = ((this.LiniaBiegu.OdstepOdKrawWewn * s)
                                              + (arrKeyPoints[3].X - Podglad.arrKeyPoints_MaxObrys[3]
                                                 .X))
                                             * (float)Math.Tan((double)
                                                 ((this.LiniePrzekroju.KatLiniiWrzucie * 3.1415927f)
                                                  / 180f));
                                    obrotPPZ3.X = arrLBiegu[3].X;
                                    obrotPPZ3.Y = this.LiniePrzekroju.arrKeyPoints[0].Y - lSkos4;
                                    punktA2.X = obrotPPZ3.X
                                                - (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktA2.Y = obrotPPZ3.Y
                                                - (this.LiniaBiegu.GrotStrzalki.Wysokosc * s);
                                    punktB2.X = obrotPPZ3.X
                                                + (this.LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
                                    punktB2.Y = punktA2.Y;
                                    gp_Linia.AddLines(new System.Drawing.PointF[]
                                    {
                                        punktA2,
                                        punktB2,
                                        obrotPPZ3
                                    });
                                    gp_Linia.CloseFigure();
                                    if (this.LiniaBiegu.GrotStrzalki.Wypelnienie)
                                    {
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
                                            gp_Linia);
                                        break;
                                    }
                                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gp_Linia);
                                    break;
                            }
                        }
                    }

                    // Here gp_Linia holds only the marker, so this draws the marker with a
                    // background pass first and then with penLiniaBieg2, the pen made for the
                    // third segment.
                    if (this.LiniePrzekroju.Pokaz)
                    {
                        g.DrawPath(new System.Drawing.Pen(Podglad.KolorUzytk.Tlo), gp_Linia);
                        g.DrawPath(penLiniaBieg2, gp_Linia);
                    }
                }
            }

            if (this.OS.Pokaz)
            {
                // The ceiling opening is anchored at corner 4 of the max outline, moved back by
                // WymSrodk and WymGorny. It is drawn as a stepped outline of two half-widths,
                // WymSrodk / 2 each.
                System.Drawing.PointF pOtwor = new System.Drawing.PointF(
                    Podglad.arrKeyPoints_MaxObrys[4].X - (this.OS.WymSrodk * s),
                    Podglad.arrKeyPoints_MaxObrys[4].Y - (this.OS.WymGorny * s));
                System.Drawing.PointF ptOtwA = default(System.Drawing.PointF);
                System.Drawing.PointF ptOtwB = default(System.Drawing.PointF);
                // Trace with s 1, max-outline corner 4 at (1000, 800), WymSrodk 200, WymGorny 100
                // and WymDolny 300: start at (800, 700), down to (800, 1000), right to (900,
                // 1000), up to (900, 800), right to (1000, 800), up to (1000, 700). CloseFigure
                // then draws the top edge back to (800, 700).
                GraphicsPath gp_Otwor = new System.Drawing.Drawing2D.GraphicsPath();
                ptOtwA = pOtwor;
                ptOtwB.X = pOtwor.X;
                ptOtwB.Y = pOtwor.Y + (this.OS.WymDolny * s);
                gp_Otwor.AddLine(ptOtwA, ptOtwB);
                ptOtwA.X = ptOtwB.X;
                ptOtwA.Y = ptOtwB.Y;
                ptOtwB.X = ptOtwA.X + (this.OS.WymSrodk / 2f * s);
                ptOtwB.Y = ptOtwA.Y;
                gp_Otwor.AddLine(ptOtwA, ptOtwB);
                ptOtwA.X = ptOtwB.X;
                ptOtwA.Y = ptOtwB.Y;
                ptOtwB.X = ptOtwA.X;
                // The middle step changes the depth from WymDolny to WymGorny. Example: with
                // WymDolny 300 and WymGorny 100 at s = 1, it rises by 200.
                ptOtwB.Y = ptOtwA.Y - ((this.OS.WymDolny - this.OS.WymGorny) * s);
                gp_Otwor.AddLine(ptOtwA, ptOtwB);
                ptOtwA.X = ptOtwB.X;
                ptOtwA.Y = ptOtwB.Y;
                ptOtwB.X = ptOtwA.X + (this.OS.WymSrodk / 2f * s);
                ptOtwB.Y = ptOtwA.Y;
                gp_Otwor.AddLine(ptOtwA, ptOtwB);
                ptOtwA.X = ptOtwB.X;
                ptOtwA.Y = ptOtwB.Y;
                ptOtwB.X = ptOtwA.X;
                ptOtwB.Y = ptOtwA.Y - (this.OS.WymGorny * s);
                gp_Otwor.AddLine(ptOtwA, ptOtwB);
                gp_Otwor.CloseFigure();
                // The opening's pen comes from cOtworWstropie, not from the Podglad user colours
                // used everywhere else in this drawing.
                g.DrawPath(cOtworWstropie.penOtwor, gp_Otwor);
            }
        }
    }
}
