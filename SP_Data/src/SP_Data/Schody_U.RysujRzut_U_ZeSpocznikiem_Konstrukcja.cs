/*
 * Draws the structural plan view of a U-shaped stair with a landing onto a GDI+ surface. First
 * come dimension lines placed around a bounding box, then the stair outline. Next come dashed
 * tread rectangles, optional riser lines and step numbers, first for the steps before the landing
 * and then for those after it. The stringers, handrails, walking line with its arrowheads and
 * section-line markers, and the stairwell opening follow. All geometry comes from the passed
 * key-point arrays and from shared members of the partial class: Podglad, Biegi[0], Spoczniki[0],
 * Policzki, Porecze, LiniaBiegu, LiniePrzekroju, OS and Opis. Every temporary translate or rotate
 * done for a text label is undone by calling UstawUkladWspolrz again and, for left-turning stairs,
 * reapplying the X mirror, so later drawing keeps the same base transform.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_U
    {
        #region RzutKonstrukcja

        /// <summary>
        /// Model sizes are multiplied by s to get drawing units, while the key-point arrays already
        /// hold drawing coordinates. arrKeyPoints is read at indices 0 to 7, and the stringer and
        /// handrail arrays at least at 0 to 2. Biegi[0] must be a Bieg2D and Spoczniki[0] a
        /// Spocznik2D, otherwise the casts throw. Policzki and Porecze need two entries each.
        /// WzorLinii is applied to the outline, stringer, handrail and walking-line pens but not to
        /// the tread lines.
        /// </summary>
        public void RysujRzut_U_ZeSpocznikiem_Konstrukcja(Rectangle c, Graphics g, float s,
            System.Drawing.Drawing2D.DashStyle WzorLinii,
            PointF[] arrKeyPoints,
            PointF[] arrKeyPoints_OsiePoliczkow,
            PointF[] arrKeyPoints_PoliczekZewn,
            PointF[] arrKeyPoints_PoliczekWewn,
            PointF[] arrKeyPoints_OsiePoreczy,
            PointF[] arrKeyPoints_PoreczZewn,
            PointF[] arrKeyPoints_PoreczWewn)
        {
            // Pivot for mirroring left-turning stairs. With the default prepend order, the
            // translate and then scale calls map a point x to mOffsetX - x before the base
            // transform. For example, with c.Width 800 the offset is 798, so x 100 is drawn at
            // 698.
            int mOffsetX = c.Width - 2;

            if (TrybRysowania == enTrybRysowania.Print)
            {
                int mOffsetY = c.Height;
            }
            else
            {
                int mOffsetY = c.Height - PreviewFormToolbarHeight;
            }

            // Sets up the base coordinate system that all later drawing assumes. The same call,
            // followed by the mirror block, is repeated after each rotated step label to undo that
            // label's translate and rotate.
            UstawUkladWspolrz(c, g);

            // Left-turning stairs reuse the right-turning geometry by flipping the X axis about
            // mOffsetX, so the key points themselves never change between the two directions.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(mOffsetX, 0);
                g.ScaleTransform(-1, 1);
            }

            // Dimension colours come from the user palette. The font tries Regular, then Bold,
            // then Italic, taking the first style the family reports as available, because the
            // GDI+ Font constructor throws an ArgumentException for a style the family does not
            // support.
            if (Podglad.PokazLinieWymiar)
            {

                Podglad.LiniaWym.PedzelTlaTekstuWym = new SolidBrush(Podglad.KolorUzytk.Tlo);
                Podglad.LiniaWym.Pedzel = new SolidBrush(Podglad.KolorUzytk.LinieWymiarowe);
                Podglad.LiniaWym.Pioro = new Pen(Podglad.KolorUzytk.LinieWymiarowe);

                FontFamily fontFamily = new FontFamily(Podglad.CzcionkaWymiar);
                if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                {
                    Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Regular);
                }
                else if (fontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Bold);
                }
                else
                {
                    Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Italic);
                }

            }

            // Bounding box of the outermost outline including dimension points. It is passed to
            // every RysujWgBBox2 call so that each dimension line can be placed relative to the
            // chosen drawing edge.
            RectangleF bBoxWym = this.GetBBox(Podglad.arrKeyPoints_MaxObrysWymiar);

            // Same base transform and left-turn mirroring as at the start of the method, applied
            // again before the dimension lines and the rest of the plan are drawn.
            UstawUkladWspolrz(c, g);

            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(mOffsetX, 0);
                g.ScaleTransform(-1, 1);
            }

            // szer_stopnia is already scaled here and is used only for dl_przed and dl_za. It is
            // later reassigned to the unscaled tread width, and from then on each use multiplies
            // by s itself.
            float szer_stopnia = (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s;
            float szer_biegu = (float)((Bieg2D)Biegi[0]).Szerokosc;
            float dod_szer_przed = (float)((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed;
            float dod_szer_za = (float)((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa;
            // One step before the landing is left out of the run length, so dl_przed covers only
            // the full treads. For example, with 5 steps before the landing and a scaled tread of
            // 28, dl_przed is 4 * 28 = 112.
            int lstop_przed = (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1);
            float dl_przed = lstop_przed * szer_stopnia;
            float szer_plus = (float)((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
            // When the last step sits at floor level (OstStopienNaWysKond), every step after the
            // landing counts; otherwise one fewer. dl_za adds the scaled SzerokoscPlus. For
            // example, with 6 steps after the landing, a tread of 28 and a plus of 3: true gives 6
            // * 28 + 3 = 171, and false gives 5 * 28 + 3 = 143.
            int lstop_za;
            if (((Bieg2D)Biegi[0]).OstStopienNaWysKond == true)
            {
                lstop_za = ((Spocznik2D)Spoczniki[0]).LiczbaStopniZa;
            }
            else
            {
                lstop_za = (((Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 1);
            }
            float dl_za = lstop_za * szer_stopnia + szer_plus;

            // Outer outline points indexed like arrKeyPoints, so arrKoty[i] is the outline
            // counterpart of arrKeyPoints[i] in the paired dimension rows.
            PointF[] arrKoty = Podglad.arrKeyPoints_MaxObrysWymiar;

            // One dimension helper serves every edge. Its calls are grouped by the last argument:
            // 0 for stair key-point segments, 1 for the matching arrKoty segments, and 2 and 3 for
            // overall extents.
            cLiniaWymiarowa koty1 = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);

            // Bottom edge, segments 7 to 0, 0 to 2 and 3 to 4. The span from 2 to 3 gets no
            // dimension of its own; it is covered only by the overall bounding-box width.
            koty1.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[0], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            koty1.RysujWgBBox2(arrKeyPoints[0], arrKeyPoints[2], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            koty1.RysujWgBBox2(arrKeyPoints[3], arrKeyPoints[4], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

            koty1.RysujWgBBox2(arrKoty[7], arrKoty[0], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
            koty1.RysujWgBBox2(arrKoty[0], arrKoty[2], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
            koty1.RysujWgBBox2(arrKoty[3], arrKoty[4], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

            // Overall width of the bounding box along its bottom edge, drawn as the third row on
            // that side.
            koty1.RysujWgBBox2(new PointF(bBoxWym.Left, bBoxWym.Bottom), new PointF(bBoxWym.Right, bBoxWym.Bottom), s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);

            // Top edge has only the segment from 6 to 5, for the stair and for the outline.
            koty1.RysujWgBBox2(arrKeyPoints[6], arrKeyPoints[5], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
            koty1.RysujWgBBox2(arrKoty[6], arrKoty[5], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);

            // Left edge is split at dl_przed, measured from point 7 toward smaller Y. The first
            // piece covers the full treads before the landing and the second runs from there to
            // point 6. The next call then gives the total from 7 to 6.
            koty1.RysujWgBBox2(arrKeyPoints[7], new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - dl_przed), s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
            koty1.RysujWgBBox2(new PointF(arrKeyPoints[7].X, (float)(arrKeyPoints[7].Y - dl_przed)), arrKeyPoints[6], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
            koty1.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[6], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

            koty1.RysujWgBBox2(arrKoty[7], arrKoty[6], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

            // The bounding-box height row is drawn only when the outline's left side differs from
            // the box's bottom or top by more than 0.1. Otherwise it would repeat the outline row
            // just drawn.
            if (Math.Abs(arrKoty[7].Y - bBoxWym.Bottom) > 0.1 || Math.Abs(arrKoty[6].Y - bBoxWym.Top) > 0.1)
                koty1.RysujWgBBox2(new PointF(bBoxWym.Left, bBoxWym.Bottom), new PointF(bBoxWym.Left, bBoxWym.Top), s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.lewa, 3);

            // Right edge mirrors the left one: split at dl_za from point 4, then the total from 4
            // to 5, then the outline from arrKoty 4 to 5.
            koty1.RysujWgBBox2(arrKeyPoints[4], new PointF(arrKeyPoints[4].X, (float)(arrKeyPoints[4].Y - dl_za)), s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
            koty1.RysujWgBBox2(new PointF(arrKeyPoints[4].X, (float)(arrKeyPoints[4].Y - dl_za)), arrKeyPoints[5], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
            koty1.RysujWgBBox2(arrKeyPoints[4], arrKeyPoints[5], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

            koty1.RysujWgBBox2(arrKoty[4], arrKoty[5], s, bBoxWym, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

            //Kontur schodow:
            GraphicsPath kontur = new GraphicsPath();

            // Closed polygon through every key point in array order. CloseFigure adds the segment
            // from the last point back to point 0.
            kontur.AddLines(arrKeyPoints);
            kontur.CloseFigure();

            Pen pioroKontur = new Pen(Podglad.KolorUzytk.Stopnie);
            pioroKontur.DashStyle = WzorLinii;

            g.DrawPath(pioroKontur, kontur);

            //Linie stopni:
            Pen linia = new Pen(Podglad.KolorUzytk.Stopnie);
            // Dash and gap lengths in a Pen.DashPattern are multiples of the pen width, so with
            // the default width of 1 these are 10 units of line and 2 of gap. This pen draws all
            // tread rectangles and riser lines.
            float[] pattern = new float[2];
            pattern[0] = 10;	//Kreska
            pattern[1] = 2;		//Przerwa
            linia.DashPattern = pattern;

            //Numeracja stopni:
            Brush pedzelNumStopni = new SolidBrush(Podglad.KolorUzytk.NumeracjaStopni);
            float szer_wys_cz = (float)Opis.NumeracjaStopni.SzerCzcionki / (float)Opis.NumeracjaStopni.WysCzcionki;
            float cz_podg_wys_cz = Opis.NumeracjaStopni.WysCzcionki * s * (Podglad.SkalaOdniesienia * 0.1f);

            if (Opis.NumeracjaStopni.KatKursywyCzcionki != 90)
            {
                FontFamily fontFamily = new FontFamily(Podglad.CzcionkaOpisuNumStopni);
                //Italic
                if (fontFamily.IsStyleAvailable(FontStyle.Italic))
                {
                    new Font(Podglad.CzcionkaOpisuNumStopni, cz_podg_wys_cz, FontStyle.Italic);
                }
                else if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                {
                    new Font(Podglad.CzcionkaOpisuNumStopni, cz_podg_wys_cz, FontStyle.Regular);
                }
                else
                {
                    new Font(Podglad.CzcionkaOpisuNumStopni, cz_podg_wys_cz, FontStyle.Bold);
                }
            }
            else
            {
                FontFamily fontFamily = new FontFamily(Podglad.CzcionkaOpisuNumStopni);
                if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                {
                    new Font(Podglad.CzcionkaOpisuNumStopni, cz_podg_wys_cz, FontStyle.Regular);
                }
                else if (fontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    new Font(Podglad.CzcionkaOpisuNumStopni, cz_podg_wys_cz, FontStyle.Bold);
                }
                else
                {
                    new Font(Podglad.CzcionkaOpisuNumStopni, cz_podg_wys_cz, FontStyle.Italic);
                }
            }

            // Step numbers are drawn with the font stored on Opis.NumeracjaStopni.
            Font czcionkaNumStopni = Opis.NumeracjaStopni.Czcionka;

            PointF punktrzad = new PointF(0f, 0f);
            StringFormat formatTekstu = new StringFormat();

            // Near horizontally and Far vertically anchor each label at its start and at the
            // bottom of its line box relative to the label origin. Both values are changed for
            // mirrored stairs and again for the second flight, and they are never reset inside the
            // loops.
            formatTekstu.Alignment = StringAlignment.Near;
            formatTekstu.LineAlignment = StringAlignment.Far;

            // Single path reused for each step's dashed outline; Reset clears it before each new
            // figure.
            GraphicsPath pathPodsWierszy = new GraphicsPath();

            // Stringer indents pull the dashed tread outlines in from the stair edges. A hidden
            // stringer contributes no indent. Stringer 0 sets the indent next to point 7 and point
            // 4, and stringer 1 the indent next to point 0 and the well side.
            float odstep_prawy = Policzki.PoliczkiCollection[0].WciecieNaStopnice;

            if (Policzki.PoliczkiCollection[0].Pokaz == false)
                odstep_prawy = 0;

            float odstep_lewy = Policzki.PoliczkiCollection[1].WciecieNaStopnice;

            if (Policzki.PoliczkiCollection[1].Pokaz == false)
                odstep_lewy = 0;

            // Unscaled SzerokoscPlus. It is compared with nosing plus riser thickness to decide
            // whether a second riser line would land on an edge that is already drawn.
            float podstopn2 = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            //Linie podstopnic:
            PointF pp1 = new PointF();
            PointF pp2 = new PointF();
            PointF pp3 = new PointF();
            PointF pp4 = new PointF();
            // Nosing, riser thickness and tread width are kept unscaled from here on, and each
            // drawing expression multiplies them by s.
            float wys_noska = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float wys_podstopnicy = (float)((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            szer_stopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;

            // One pass per step before the landing. Every step except the last gets a dashed tread
            // rectangle, and the last one draws the landing outline instead. With
            // LiczbaStopniPrzed at 0 the loop body never runs.
            for (int nr_wiersza = 0; nr_wiersza < ((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed; nr_wiersza++)
            {
                // Rectangle from the step front across to the next front plus the extra
                // SzerokoscPlus overlap. For example, with point 0 at Y 500, a scaled tread of 28,
                // a plus of 3 and nr_wiersza 2, the front is at 444 and the far edge at 444 - 28 -
                // 3 = 413.
                if (nr_wiersza != (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1))
                {
                    pathPodsWierszy.Reset();

                    pp1.X = arrKeyPoints[0].X + odstep_lewy * s;
                    pp1.Y = arrKeyPoints[0].Y - (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * nr_wiersza;

                    pp2.X = pp1.X;
                    pp2.Y = pp1.Y - (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;

                    pathPodsWierszy.AddLine(pp1, pp2);

                    pp1.X = pp2.X;
                    pp1.Y = pp2.Y;
                    // Across to the point 7 side, inset by that side's stringer indent.
                    pp2.X = arrKeyPoints[7].X - odstep_prawy * s;
                    pp2.Y = pp1.Y;

                    pathPodsWierszy.AddLine(pp1, pp2);

                    pp1.X = pp2.X;
                    pp1.Y = pp2.Y;
                    pp2.X = pp1.X;
                    pp2.Y = pp1.Y + (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s + ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;

                    pathPodsWierszy.AddLine(pp1, pp2);
                    // The figure ends at the front Y on the point 7 side, so closing it draws the
                    // fourth side along the step front.
                    pathPodsWierszy.CloseFigure();

                    g.DrawPath(linia, pathPodsWierszy);

                    // First riser line lies one nosing in from the front. The second, a riser
                    // thickness further on, is skipped when it would coincide with the previous
                    // rectangle's far edge. For example, with tread 28, plus 3, nosing 1 and
                    // thickness 2, step 1 has its front at 472 and the line falls at 469, which
                    // equals 500 - 28 - 3. The check uses exact float equality.
                    if (((Bieg2D)Biegi[0]).Stopien.IsPodstopnica == true)
                    {
                        pp3.X = arrKeyPoints[0].X;
                        pp3.Y = arrKeyPoints[0].Y - szer_stopnia * s * nr_wiersza - wys_noska * s;
                        pp4.X = arrKeyPoints[7].X;
                        pp4.Y = pp3.Y;
                        g.DrawLine(linia, pp3, pp4);
                        if (nr_wiersza == 0 || (wys_noska + wys_podstopnicy) != podstopn2)
                        {
                            pp3.X = arrKeyPoints[0].X;
                            pp3.Y = arrKeyPoints[0].Y - szer_stopnia * s * nr_wiersza - wys_noska * s - wys_podstopnicy * s;
                            pp4.X = arrKeyPoints[7].X;
                            pp4.Y = pp3.Y;
                            g.DrawLine(linia, pp3, pp4);
                        }
                    }
                }
                //Dodatkowa szerokosc na nastepnym stopniu z prawej strony:
                if (nr_wiersza == ((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1)
                {
                    PointF start_dsp = new PointF(arrKeyPoints[1].X, arrKeyPoints[1].Y);
                    pathPodsWierszy.Reset();

                    pp1.X = start_dsp.X + odstep_lewy * s;
                    pp1.Y = start_dsp.Y + (float)((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed * s;

                    pp2.X = pp1.X;
                    pp2.Y = start_dsp.Y + odstep_lewy * s;

                    pathPodsWierszy.AddLine(pp1, pp2);

                    pp1.X = pp2.X;
                    pp1.Y = pp2.Y;
                    // Crosses the well width Dusza, reduced by the indent on both sides.
                    pp2.X = pp1.X + Dusza * s - 2f * odstep_lewy * s;
                    pp2.Y = pp1.Y;

                    pathPodsWierszy.AddLine(pp1, pp2);

                    pp1.X = pp2.X;
                    pp1.Y = pp2.Y;
                    pp2.X = pp1.X;
                    // Runs to the second flight's first front, past the extra width after the
                    // landing and the SzerokoscPlus overlap.
                    pp2.Y = pp1.Y - odstep_lewy * s + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa * s + ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;

                    pathPodsWierszy.AddLine(pp1, pp2);

                    // With exactly one step after the landing, the main loop after the landing
                    // does not run for that flight when the last step is not at floor level. Its
                    // front is therefore drawn here, as a dashed line reaching past point 4 by the
                    // indent and a solid outline line.
                    if (((Spocznik2D)Spoczniki[0]).LiczbaStopniZa == 1)
                    {
                        g.DrawLine(linia, pp1.X, pp2.Y - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s,
                            arrKeyPoints[4].X + odstep_prawy * s, pp2.Y - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s);

                        g.DrawLine(pioroKontur, pp1.X + odstep_lewy * s, pp2.Y - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s,
                            arrKeyPoints[4].X, pp2.Y - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s);
                    }

                    pp1.X = pp2.X;
                    pp1.Y = pp2.Y;
                    // The remaining segments trace the far side of the landing, inset by the
                    // stringer indent, back to point 6. CloseFigure then returns to the starting
                    // point.
                    pp2.X = arrKeyPoints[4].X + odstep_prawy * s;
                    pp2.Y = pp1.Y;

                    pathPodsWierszy.AddLine(pp1, pp2);

                    pp1.X = pp2.X;
                    pp1.Y = pp2.Y;
                    pp2.X = pp1.X;
                    pp2.Y = arrKeyPoints[5].Y - odstep_prawy * s;

                    pathPodsWierszy.AddLine(pp1, pp2);

                    pp1.X = pp2.X;
                    pp1.Y = pp2.Y;
                    pp2.X = arrKeyPoints[6].X - odstep_prawy * s;
                    pp2.Y = pp1.Y;

                    pathPodsWierszy.AddLine(pp1, pp2);

                    pp1.X = pp2.X;
                    pp1.Y = pp2.Y;
                    pp2.X = pp1.X; ;
                    pp2.Y = pp1.Y + odstep_prawy * s + ((Spocznik2D)Spoczniki[0]).Szerokosc * s + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed * s;

                    pathPodsWierszy.AddLine(pp1, pp2);
                    pathPodsWierszy.CloseFigure();

                    g.DrawPath(linia, pathPodsWierszy);

                    // Riser lines for the last step before the landing, using the same rule and
                    // the same float comparison as for the other steps.
                    if (((Bieg2D)Biegi[0]).Stopien.IsPodstopnica == true)
                    {
                        pp3.X = arrKeyPoints[0].X;
                        pp3.Y = arrKeyPoints[0].Y - szer_stopnia * s * nr_wiersza - wys_noska * s;
                        pp4.X = arrKeyPoints[7].X;
                        pp4.Y = pp3.Y;
                        g.DrawLine(linia, pp3, pp4);
                        if (nr_wiersza == 0 || (wys_noska + wys_podstopnicy) != podstopn2)
                        {
                            pp3.X = arrKeyPoints[0].X;
                            pp3.Y = arrKeyPoints[0].Y - (float)szer_stopnia * s * nr_wiersza - wys_noska * s - wys_podstopnicy * s;
                            pp4.X = arrKeyPoints[7].X;
                            pp4.Y = pp3.Y;
                            g.DrawLine(linia, pp3, pp4);
                        }
                    }
                }

                // Solid front edge of every step before the landing, including the last one, drawn
                // with the outline pen across the full width from point 0 to point 7.
                g.DrawLine(pioroKontur,
                          arrKeyPoints[0].X,
                          arrKeyPoints[0].Y - (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * nr_wiersza,
                          arrKeyPoints[7].X,
                          arrKeyPoints[0].Y - (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * nr_wiersza);

                //Numeracja stopni:
                if (Opis.NumeracjaStopni.Pokaz)
                {
                    // KtoraKrawedz 1 places the number on the point 0 side using
                    // OdstepOdKrawPrawej; any other value places it on the point 7 side using
                    // OdstepOdKrawLewej. The Y offset from the step front uses the opposite sign
                    // to the step spacing.
                    if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    {
                        punktrzad.X = arrKeyPoints[0].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
                        punktrzad.Y = arrKeyPoints[0].Y - (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * nr_wiersza - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                    }
                    else
                    {
                        punktrzad.X = arrKeyPoints[7].X + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
                        punktrzad.Y = arrKeyPoints[7].Y - (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * nr_wiersza - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                    }
                    // Moving the origin to the label position makes the following rotation turn
                    // the text about that point.
                    g.TranslateTransform(punktrzad.X, punktrzad.Y);

                    // Flips X back inside the mirrored system so the digits read normally, and
                    // right-aligns the text so it extends toward the same side of the anchor as in
                    // the unmirrored drawing.
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.ScaleTransform(-1, 1);
                        formatTekstu.Alignment = StringAlignment.Far;
                        formatTekstu.LineAlignment = StringAlignment.Far;
                    }

                    // Rotation is applied after the origin move, so the text turns about its
                    // anchor. An enum value not listed here leaves the text unrotated.
                    switch (Opis.NumeracjaStopni.ObrotTekstu)
                    {
                        case enObrotTekstuOpisu.Normalnie:
                            g.RotateTransform(0);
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

                    //Rysowanie tekstu:
                    string txt_wys_fin = String.Format("{0:F2}", (nr_wiersza + 1) * (float)((Bieg2D)Biegi[0]).Stopien.Wysokosc);
                    // Label is the step number, optionally followed by its height, which is the
                    // number times the riser height. For example, nr_wiersza 2 and Wysokosc 17.5
                    // give "3 +52.50", or just "3" when PokazKotyWys is off. The F2 format uses
                    // the current culture's decimal separator.
                    string txt_fin = String.Format("{0:F0}", (nr_wiersza + 1));
                    string txt_wys = txt_fin + " +" + txt_wys_fin + "";
                    if (Opis.NumeracjaStopni.PokazKotyWys == true)
                    {
                        txt_wys = txt_fin + " +" + txt_wys_fin + "";
                    }
                    else
                    {
                        txt_wys = txt_fin;
                    }
                    g.DrawString(txt_wys, czcionkaNumStopni, pedzelNumStopni, new PointF(0, 0), formatTekstu);

                    //Przywrocenie stanu sprzed tranformacji:
                    UstawUkladWspolrz(c, g);

                    // Reapplies the mirror after the label's transforms are undone, matching the
                    // setup at the start of the method.
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(mOffsetX, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }

            }

            //Wiersz dorysowac dodatkowo dla pierwszego stopnia na spoczniku " za"
            PointF start_dodszerza = new PointF(arrKeyPoints[2].X, arrKeyPoints[2].Y + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa * s);

            // start_dodszerza is the second flight's first front: point 2 shifted by
            // SzerDodatkowaZa toward larger Y. Second-flight labels use the reversed alignment,
            // Far horizontally and Near vertically.
            formatTekstu.Alignment = StringAlignment.Far;
            formatTekstu.LineAlignment = StringAlignment.Near;
            // Recomputed with the same rule used for dl_za, so the loop count after the landing
            // matches the right-edge dimension.
            if (((Bieg2D)Biegi[0]).OstStopienNaWysKond == true)
            {
                lstop_za = ((Spocznik2D)Spoczniki[0]).LiczbaStopniZa;
            }
            else
            {
                lstop_za = (((Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 1);
            }

            //Linie podstopnic:
            pp1 = new PointF();
            pp2 = new PointF();
            pp3 = new PointF();
            pp4 = new PointF();
            // Unscaled again for the second flight. The step fronts here advance toward larger Y,
            // the opposite of the first flight.
            float podstopn1 = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            wys_noska = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            wys_podstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            szer_stopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            szer_plus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            // With no counted steps after the landing, only the riser lines next to points 3 and 4
            // are drawn, placed one SzerokoscPlus back from point 3 and offset by the nosing and,
            // if needed, the riser thickness.
            if (lstop_za == 0 && ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica == true)
            {
                pp3.X = arrKeyPoints[3].X;
                pp3.Y = arrKeyPoints[3].Y - podstopn1 * s + wys_noska * s;
                pp4.X = arrKeyPoints[4].X;
                pp4.Y = pp3.Y;
                g.DrawLine(linia, pp3, pp4);
                if ((wys_noska + wys_podstopnicy) != podstopn1)
                {
                    pp3.X = arrKeyPoints[3].X;
                    pp3.Y = arrKeyPoints[3].Y - podstopn1 * s + wys_noska * s + wys_podstopnicy * s;
                    pp4.X = arrKeyPoints[4].X;
                    pp4.Y = pp3.Y;
                    g.DrawLine(linia, pp3, pp4);
                }
            }

            // One pass per counted step after the landing, nr_wiersza from 0 to lstop_za - 1.
            for (int nr_wiersza = 0; nr_wiersza < lstop_za; nr_wiersza++)
            {
                pathPodsWierszy.Reset();

                // The second flight is laid out with its inside edge toward smaller X from point
                // 2, so the indent is subtracted here instead of added.
                pp1.X = start_dodszerza.X - odstep_lewy * s;
                pp1.Y = start_dodszerza.Y + (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * nr_wiersza;

                pp2.X = pp1.X;
                pp2.Y = pp1.Y + (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s + ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;

                pathPodsWierszy.AddLine(pp1, pp2);

                pp1.X = pp2.X;
                pp1.Y = pp2.Y;
                pp2.X = arrKeyPoints[4].X + odstep_prawy * s;
                pp2.Y = pp1.Y;

                pathPodsWierszy.AddLine(pp1, pp2);

                pp1.X = pp2.X;
                pp1.Y = pp2.Y;
                pp2.X = pp1.X;
                pp2.Y = pp1.Y - (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;

                pathPodsWierszy.AddLine(pp1, pp2);
                pathPodsWierszy.CloseFigure();

                g.DrawPath(linia, pathPodsWierszy);

                // Riser lines run from point 3 to point 4, offset from each front by the nosing
                // and the thickness. The second line is again dropped when nosing plus thickness
                // equals SzerokoscPlus.
                if (((Bieg2D)Biegi[0]).Stopien.IsPodstopnica == true)
                {
                    pp3.X = arrKeyPoints[3].X;
                    pp3.Y = start_dodszerza.Y + szer_stopnia * s * nr_wiersza + wys_noska * s;
                    pp4.X = arrKeyPoints[4].X;
                    pp4.Y = pp3.Y;
                    g.DrawLine(linia, pp3, pp4);

                    if ((wys_noska + wys_podstopnicy) != podstopn1)
                    {
                        pp3.X = arrKeyPoints[3].X;
                        pp3.Y = start_dodszerza.Y + szer_stopnia * s * nr_wiersza + wys_noska * s + wys_podstopnicy * s;
                        pp4.X = arrKeyPoints[4].X;
                        pp4.Y = pp3.Y;
                        g.DrawLine(linia, pp3, pp4);
                    }
                }

                // Solid front edge of each second-flight step, running from point 2's X to point
                // 4's X.
                g.DrawLine(pioroKontur,
                          arrKeyPoints[2].X,
                          arrKeyPoints[2].Y + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa * s + (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * nr_wiersza,
                          arrKeyPoints[4].X,
                          arrKeyPoints[2].Y + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa * s + (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * nr_wiersza);

                // When the last step is not at floor level it is left out of lstop_za, so on the
                // final pass its front is drawn one SzerokoscPlus back from points 3 and 4. The
                // first line reaches past both ends by the stringer indents, the second spans
                // exactly from point 3 to point 4, and riser lines follow if enabled.
                if ((nr_wiersza == (lstop_za - 1)) && ((Bieg2D)Biegi[0]).OstStopienNaWysKond == false)
                {
                    g.DrawLine(linia, arrKeyPoints[3].X - odstep_lewy * s, arrKeyPoints[3].Y - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s,
                        arrKeyPoints[4].X + odstep_prawy * s, arrKeyPoints[4].Y - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s);
                    g.DrawLine(linia, arrKeyPoints[3].X, arrKeyPoints[3].Y - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s,
                        arrKeyPoints[4].X, arrKeyPoints[4].Y - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s);

                    if (((Bieg2D)Biegi[0]).Stopien.IsPodstopnica == true)
                    {
                        pp3.X = arrKeyPoints[3].X;
                        pp3.Y = arrKeyPoints[3].Y - szer_plus * s + wys_noska * s;
                        pp4.X = arrKeyPoints[4].X;
                        pp4.Y = pp3.Y;
                        g.DrawLine(linia, pp3, pp4);
                        if ((wys_noska + wys_podstopnicy) != szer_plus)
                        {
                            pp3.X = arrKeyPoints[3].X;
                            pp3.Y = arrKeyPoints[3].Y - szer_plus * s + wys_noska * s + wys_podstopnicy * s;
                            pp4.X = arrKeyPoints[4].X;
                            pp4.Y = pp3.Y;
                            g.DrawLine(linia, pp3, pp4);
                        }
                    }
                }

                if (Opis.NumeracjaStopni.Pokaz)
                {
                    // Label anchors mirror the first flight: KtoraKrawedz 1 uses point 2's X plus
                    // OdstepOdKrawPrawej, and any other value uses point 4's X minus
                    // OdstepOdKrawLewej.
                    if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    {
                        punktrzad.X = arrKeyPoints[2].X + Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
                        punktrzad.Y = arrKeyPoints[2].Y + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa * s + (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * nr_wiersza + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                    }
                    else
                    {
                        punktrzad.X = arrKeyPoints[4].X - Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
                        punktrzad.Y = arrKeyPoints[2].Y + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa * s + (float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * nr_wiersza + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
                    }
                    g.TranslateTransform(punktrzad.X, punktrzad.Y);

                    //Lewe ukl. wsp.
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        // In the mirrored case the alignment goes back to Near and Near, the
                        // counterpart of the first flight's switch to Far.
                        g.ScaleTransform(-1, 1);
                        formatTekstu.Alignment = StringAlignment.Near;
                        formatTekstu.LineAlignment = StringAlignment.Near;
                    }

                    switch (Opis.NumeracjaStopni.ObrotTekstu)
                    {
                        //Normalnie
                        case enObrotTekstuOpisu.Normalnie:
                            g.RotateTransform(0);
                            break;
                        //DoGoryNogami
                        case enObrotTekstuOpisu.DoGoryNogami:
                            g.RotateTransform(180);
                            break;
                        //Lewo		
                        case enObrotTekstuOpisu.Lewo:
                            g.RotateTransform(-90);
                            break;
                        //Prawo
                        case enObrotTekstuOpisu.Prawo:
                            g.RotateTransform(90);
                            break;
                    }

                    // Numbering continues from the first flight. For example, with 5 steps before
                    // the landing, nr_wiersza 0 and Wysokosc 17.5, the label is "6 +105.00", or
                    // "6" when PokazKotyWys is off.
                    string txt_wys_fin = String.Format("{0:F2}", (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed + nr_wiersza + 1) * ((Bieg2D)Biegi[0]).Stopien.Wysokosc);
                    string txt_fin = String.Format("{0:F0}", (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed + nr_wiersza + 1));
                    string txt_wys = String.Format("{0:F0}", (nr_wiersza + 1)) + " +" + txt_wys_fin + "";
                    if (Opis.NumeracjaStopni.PokazKotyWys == true)
                    {
                        txt_wys = txt_fin + " +" + txt_wys_fin + "";
                    }
                    else
                    {
                        txt_wys = txt_fin;
                    }

                    g.DrawString(txt_wys, czcionkaNumStopni, pedzelNumStopni, new PointF(0, 0), formatTekstu);

                    //Przywrocenie stanu sprzed transformacji:
                    UstawUkladWspolrz(c, g);

                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        g.TranslateTransform(mOffsetX, 0);
                        g.ScaleTransform(-1, 1);
                    }
                }
            }

            //Rysowanie linii osi policzkow:
            GraphicsPath sciezkaOsiPoliczkow = new GraphicsPath();
            sciezkaOsiPoliczkow.AddLines(new PointF[4] {arrKeyPoints_OsiePoliczkow[7],
					                                      arrKeyPoints_OsiePoliczkow[6],
					                                      arrKeyPoints_OsiePoliczkow[5],
					                                      arrKeyPoints_OsiePoliczkow[4]});

            sciezkaOsiPoliczkow.Reset();
            sciezkaOsiPoliczkow.AddLines(new PointF[4] {arrKeyPoints_OsiePoliczkow[0],
					                                      arrKeyPoints_OsiePoliczkow[1],
					                                      arrKeyPoints_OsiePoliczkow[2],
					                                      arrKeyPoints_OsiePoliczkow[3]});


            //Rysowanie policzkow:
            if (Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Stringer 0 outline. The path is stroked first with a solid background-coloured
                // pen so any tread lines under a dashed WzorLinii stroke are covered and the dash
                // gaps show background.
                sciezkaOsiPoliczkow.Reset();
                sciezkaOsiPoliczkow.AddLines(arrKeyPoints_PoliczekZewn);
                sciezkaOsiPoliczkow.CloseFigure();

                Pen PiorkoPoliczka = new Pen(Podglad.KolorUzytk.Policzki);
                PiorkoPoliczka.DashStyle = WzorLinii;

                g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaOsiPoliczkow);
                g.DrawPath(PiorkoPoliczka, sciezkaOsiPoliczkow);

                //Zaznaczenie grubosci policzka:
                float gruboscPoliczkaPodstawa = Policzki.PoliczkiCollection[0].Grubosc;
                // Thickness ticks: one from point 1 toward smaller X and one from point 2 toward
                // smaller Y, each Grubosc * s long. For example, Grubosc 4 at s 2 gives ticks 8
                // units long.
                g.DrawLine(PiorkoPoliczka, arrKeyPoints_PoliczekZewn[1], new PointF(arrKeyPoints_PoliczekZewn[1].X - gruboscPoliczkaPodstawa * s, arrKeyPoints_PoliczekZewn[1].Y));
                g.DrawLine(PiorkoPoliczka, arrKeyPoints_PoliczekZewn[2], new PointF(arrKeyPoints_PoliczekZewn[2].X, arrKeyPoints_PoliczekZewn[2].Y - gruboscPoliczkaPodstawa * s));
            }

            //Rysowanie policzka lewego:
            if (Policzki.PoliczkiCollection[1].Pokaz)
            {
                // Stringer 1 uses the same background-then-colour stroking and the same thickness
                // ticks, built from arrKeyPoints_PoliczekWewn.
                sciezkaOsiPoliczkow.Reset();
                sciezkaOsiPoliczkow.AddLines(arrKeyPoints_PoliczekWewn);
                sciezkaOsiPoliczkow.CloseFigure();

                Pen PiorkoPoliczka = new Pen(Podglad.KolorUzytk.Policzki);
                PiorkoPoliczka.DashStyle = WzorLinii;

                g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaOsiPoliczkow);
                g.DrawPath(PiorkoPoliczka, sciezkaOsiPoliczkow);

                //Zaznaczenie grubosci policzka:
                float gruboscPoliczkaPodstawa = Policzki.PoliczkiCollection[1].Grubosc;
                g.DrawLine(PiorkoPoliczka, arrKeyPoints_PoliczekWewn[1], new PointF(arrKeyPoints_PoliczekWewn[1].X - gruboscPoliczkaPodstawa * s, arrKeyPoints_PoliczekWewn[1].Y));
                g.DrawLine(PiorkoPoliczka, arrKeyPoints_PoliczekWewn[2], new PointF(arrKeyPoints_PoliczekWewn[2].X, arrKeyPoints_PoliczekWewn[2].Y - gruboscPoliczkaPodstawa * s));
            }

            //Rysowanie linii osi porecza:
            GraphicsPath sciezkaOsiPorecza = new GraphicsPath();
            sciezkaOsiPorecza.AddLines(new PointF[4] {arrKeyPoints_OsiePoreczy[7],
					                                     arrKeyPoints_OsiePoreczy[6],
					                                     arrKeyPoints_OsiePoreczy[5],
					                                     arrKeyPoints_OsiePoreczy[4]});

            sciezkaOsiPorecza.Reset();
            sciezkaOsiPorecza.AddLines(new PointF[4] {arrKeyPoints_OsiePoreczy[0],
					                                     arrKeyPoints_OsiePoreczy[1],
					                                     arrKeyPoints_OsiePoreczy[2],
					                                     arrKeyPoints_OsiePoreczy[3]});

            //rysowanie porecza lewego (wg biegu):
            if (Porecze.PoreczeCollection[0].Pokaz)
            {
                // Handrail 0 outline. With UkryjLinie the inside is first filled with the
                // background colour, which erases any stringer or tread lines that fall within the
                // handrail before it is stroked.
                sciezkaOsiPorecza.Reset();
                sciezkaOsiPorecza.AddLines(arrKeyPoints_PoreczZewn);
                sciezkaOsiPorecza.CloseFigure();

                Pen PiorkoPorecza = new Pen(Podglad.KolorUzytk.Porecze);
                PiorkoPorecza.DashStyle = WzorLinii;

                if (Porecze.UkryjLinie)
                {	//usuniecie linii w obrebie inn poreczy i policzkow:
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sciezkaOsiPorecza);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaOsiPorecza);
                    g.DrawPath(PiorkoPorecza, sciezkaOsiPorecza);
                }
                else
                {
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaOsiPorecza);
                    g.DrawPath(PiorkoPorecza, sciezkaOsiPorecza);
                }
            }

            //rysowanie porecza prawego (wg biegu):
            if (Porecze.PoreczeCollection[1].Pokaz)
            {
                // Handrail 1 follows the same steps using arrKeyPoints_PoreczWewn.
                sciezkaOsiPorecza.Reset();
                sciezkaOsiPorecza.AddLines(arrKeyPoints_PoreczWewn);
                sciezkaOsiPorecza.CloseFigure();

                Pen PiorkoPorecza = new Pen(Podglad.KolorUzytk.Porecze);
                PiorkoPorecza.DashStyle = WzorLinii;

                if (Porecze.UkryjLinie)
                {	//usuniecie linii w obrebie inn poreczy i policzkow:
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sciezkaOsiPorecza);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaOsiPorecza);
                    g.DrawPath(PiorkoPorecza, sciezkaOsiPorecza);
                }
                else
                {
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaOsiPorecza);
                    g.DrawPath(PiorkoPorecza, sciezkaOsiPorecza);
                }
            }

            //Linia biegu:
            if (LiniaBiegu.Pokaz)
            {
                // Four walking-line points: the start on the point 7 side, a turn at half the
                // landing width past point 6, a turn above point 5, and the end beside point 4.
                // The X values are inset by OdstepOdKrawZewn. For a triangular head the end is
                // pulled back by the arrow height so that the triangle's tip, not its base,
                // reaches the end position.
                PointF[] pktyLiniiBiegu = new PointF[4];

                pktyLiniiBiegu[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
                pktyLiniiBiegu[0].Y = arrKeyPoints[7].Y;
                pktyLiniiBiegu[1].X = arrKeyPoints[6].X + LiniaBiegu.OdstepOdKrawZewn * s;
                pktyLiniiBiegu[1].Y = arrKeyPoints[6].Y + ((Spocznik2D)Spoczniki[0]).Szerokosc / 2 * s;
                pktyLiniiBiegu[2].X = arrKeyPoints[5].X - LiniaBiegu.OdstepOdKrawZewn * s;
                pktyLiniiBiegu[2].Y = pktyLiniiBiegu[1].Y;
                if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                {
                    pktyLiniiBiegu[3].X = arrKeyPoints[4].X - LiniaBiegu.OdstepOdKrawZewn * s;
                    pktyLiniiBiegu[3].Y = arrKeyPoints[4].Y;
                }
                else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                {
                    pktyLiniiBiegu[3].X = arrKeyPoints[4].X - LiniaBiegu.OdstepOdKrawZewn * s;
                    pktyLiniiBiegu[3].Y = arrKeyPoints[4].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                }
                // End point pulled back by one SzerokoscPlus, plus one full tread when the last
                // step is at floor level, so the line stops on the last tread and not at the floor
                // edge.
                if (((Bieg2D)Biegi[0]).OstStopienNaWysKond)
                    pktyLiniiBiegu[3].Y -= ((float)((Bieg2D)Biegi[0]).Stopien.Szerokosc * s) + (szer_plus * s);
                else
                    pktyLiniiBiegu[3].Y -= szer_plus * s;

                // Stores the walking-line points in shared Podglad state. It is written whenever
                // the line is shown, whichever drawing mode follows.
                for (int i = 0; i < 4; i++)
                {
                    Podglad.arrKeyPoints_LiniaBiegu[i].X = pktyLiniiBiegu[i].X;
                    Podglad.arrKeyPoints_LiniaBiegu[i].Y = pktyLiniiBiegu[i].Y;
                }

                // PrzezCalaDlugosc draws one continuous line through all four points, with an
                // anchor circle at its start and an arrowhead at its end.
                if (LiniaBiegu.SposobRysowania == enTypLBiegu.PrzezCalaDlugosc)
                {
                    GraphicsPath sLiniaBieguStrzalka = new GraphicsPath();
                    GraphicsPath sLiniaBieguStrzalka2 = new GraphicsPath();

                    // Two-line head: barbs run from the tip back by the arrow height and sideways
                    // by half the arrow width. For example, with width 10, height 15, s 1 and the
                    // tip at (300,100), the barbs end at (295,85) and (305,85).
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        PointF pktStrzPL = new PointF(0f, 0f);
                        PointF pktStrzPP = new PointF(0f, 0f);

                        pktStrzPL.X = pktyLiniiBiegu[3].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPL.Y = pktyLiniiBiegu[3].Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s);
                        pktStrzPP.X = pktyLiniiBiegu[3].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPP.Y = pktStrzPL.Y;

                        sLiniaBieguStrzalka.AddLine(pktyLiniiBiegu[3], pktStrzPL);
                        sLiniaBieguStrzalka.AddLine(pktyLiniiBiegu[3], pktStrzPP);
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        // Triangle head: the base lies at the pulled-back end point and the apex
                        // one arrow height toward larger Y. It is filled with the line colour when
                        // Wypelnienie is set, or with the background otherwise.
                        PointF pktStrzPL = new PointF(0f, 0f);
                        PointF pktStrzPP = new PointF(0f, 0f);
                        PointF pktStrzS = new PointF(0f, 0f);

                        pktStrzPL.X = pktyLiniiBiegu[3].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPL.Y = pktyLiniiBiegu[3].Y;
                        pktStrzPP.X = pktyLiniiBiegu[3].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPP.Y = pktStrzPL.Y;
                        pktStrzS.X = pktyLiniiBiegu[3].X;
                        pktStrzS.Y = pktyLiniiBiegu[3].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        sLiniaBieguStrzalka.AddLines(new PointF[3] { pktStrzPL, pktStrzPP, pktStrzS });
                        sLiniaBieguStrzalka.CloseFigure();

                        if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), sLiniaBieguStrzalka);
                        }
                        else
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka);
                        }

                    }

                    GraphicsPath sLiniaBiegu = new GraphicsPath();
                    sLiniaBiegu.AddLines(pktyLiniiBiegu);

                    Pen PiorLiniiBiegu = new Pen(Podglad.KolorUzytk.LiniaBiegu);
                    PiorLiniiBiegu.DashStyle = WzorLinii;

                    // The arrow path is stroked with background first and then with the line pen,
                    // the same covering used for the stringers, so a dashed WzorLinii stays
                    // readable over the tread lines.
                    g.DrawPath(PiorLiniiBiegu, sLiniaBiegu);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka);
                    g.DrawPath(PiorLiniiBiegu, sLiniaBieguStrzalka);

                    // Anchor circle centred on the walking line's start, with radius Promien * s.
                    // For example, radius 3 at s 2 gives a 12 by 12 bounding square starting 6
                    // units left of and above the centre.
                    float promien = LiniaBiegu.PunktZaczepienia.Promien;
                    PointF pktZaczep = (PointF)new Point(0, 0);
                    pktZaczep.X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
                    pktZaczep.Y = arrKeyPoints[7].Y;

                    if (LiniaBiegu.PunktZaczepienia.Wypelnienie)
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), (pktZaczep.X - promien * s), (pktZaczep.Y - promien * s), promien * 2 * s, promien * 2 * s);
                    else
                        g.DrawEllipse(PiorLiniiBiegu, (pktZaczep.X - promien * s), (pktZaczep.Y - promien * s), promien * 2 * s, promien * 2 * s);

                    // Section-line markers sit on the walking line where it meets the section
                    // line. incrementy is the distance from the stair outline to the walking line
                    // times the tangent of KatLiniiWrzucie, converted from degrees to radians. For
                    // example, a distance of 20 at 45 degrees gives an offset of 20 along the
                    // section line.
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        if (LiniePrzekroju.Pokaz)
                        {
                            PointF pktStrzPL = new PointF();
                            PointF pktStrzPP = new PointF();
                            PointF pktStrzS = new PointF();

                            float incrementy = 0f;
                            switch (LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    // Dolne places the marker on the first flight at the walking
                                    // line's start X. The distance adds OdstepOdKrawWewn to the
                                    // gap between the outline and point 0.
                                    incrementy = (LiniaBiegu.OdstepOdKrawWewn * s + (Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X)) * (float)Math.Tan((double)(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180));
                                    pktStrzS.X = pktyLiniiBiegu[0].X;
                                    pktStrzS.Y = LiniePrzekroju.arrKeyPoints[0].Y + incrementy;
                                    pktStrzPL.X = pktStrzS.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktStrzPL.Y = pktStrzS.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    pktStrzPP.X = pktStrzS.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktStrzPP.Y = pktStrzPL.Y;
                                    sLiniaBieguStrzalka2.AddLine(pktStrzS, pktStrzPL);
                                    sLiniaBieguStrzalka2.AddLine(pktStrzS, pktStrzPP);
                                    break;

                                case enPolozenieLPrzekr.Srodkowe:
                                    // Srodkowe places the marker on the landing at the walking
                                    // line's middle Y. The offset is taken along X from the
                                    // section line's first point, and the barbs point back toward
                                    // smaller X.
                                    incrementy = (((Spocznik2D)Spoczniki[0]).Szerokosc / 2 * s + (Podglad.arrKeyPoints_MaxObrys[1].Y - arrKeyPoints[1].Y)) * (float)Math.Tan((double)(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180));
                                    pktStrzS.Y = pktyLiniiBiegu[1].Y;
                                    pktStrzS.X = LiniePrzekroju.arrKeyPoints[0].X - incrementy;
                                    pktStrzPL.X = pktStrzS.X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    pktStrzPL.Y = pktStrzS.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktStrzPP.X = pktStrzPL.X;
                                    pktStrzPP.Y = pktStrzS.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    sLiniaBieguStrzalka2.AddLine(pktStrzS, pktStrzPL);
                                    sLiniaBieguStrzalka2.AddLine(pktStrzS, pktStrzPP);
                                    break;

                                case enPolozenieLPrzekr.Gorne:
                                    // Gorne places the marker on the second flight at the walking
                                    // line's end X. The distance uses the gap between point 3 and
                                    // the outline, and the offset is subtracted from the section
                                    // line's first Y.
                                    incrementy = (LiniaBiegu.OdstepOdKrawWewn * s + (arrKeyPoints[3].X - Podglad.arrKeyPoints_MaxObrys[3].X)) * (float)Math.Tan((double)(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180));
                                    pktStrzS.X = pktyLiniiBiegu[3].X;
                                    pktStrzS.Y = LiniePrzekroju.arrKeyPoints[0].Y - incrementy;
                                    pktStrzPL.X = pktStrzS.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktStrzPL.Y = pktStrzS.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    pktStrzPP.X = pktStrzS.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktStrzPP.Y = pktStrzPL.Y;
                                    sLiniaBieguStrzalka2.AddLine(pktStrzS, pktStrzPL);
                                    sLiniaBieguStrzalka2.AddLine(pktStrzS, pktStrzPP);
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        if (LiniePrzekroju.Pokaz)
                        {
                            PointF pktStrzPL = new PointF(0f, 0f);
                            PointF pktStrzPP = new PointF(0f, 0f);
                            PointF pktStrzS = new PointF(0f, 0f);

                            float incrementy = 0f;
                            switch (LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    // Triangle markers use the same positions as the two-line
                                    // ones. They are closed and filled with the line colour or the
                                    // background according to Wypelnienie.
                                    incrementy = (LiniaBiegu.OdstepOdKrawWewn * s + (Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X)) * (float)Math.Tan((double)(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180));
                                    pktStrzS.X = pktyLiniiBiegu[0].X;
                                    pktStrzS.Y = LiniePrzekroju.arrKeyPoints[0].Y + incrementy;
                                    pktStrzPL.X = pktStrzS.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktStrzPL.Y = pktStrzS.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    pktStrzPP.X = pktStrzS.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktStrzPP.Y = pktStrzPL.Y;
                                    sLiniaBieguStrzalka2.AddLines(new PointF[3] { pktStrzPL, pktStrzPP, pktStrzS });
                                    sLiniaBieguStrzalka2.CloseFigure();

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), sLiniaBieguStrzalka2);
                                    else
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka2);
                                    break;

                                case enPolozenieLPrzekr.Srodkowe:
                                    incrementy = (((Spocznik2D)Spoczniki[0]).Szerokosc / 2 * s + (Podglad.arrKeyPoints_MaxObrys[1].Y - arrKeyPoints[1].Y)) * (float)Math.Tan((double)(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180));
                                    pktStrzS.Y = pktyLiniiBiegu[1].Y;
                                    pktStrzS.X = LiniePrzekroju.arrKeyPoints[0].X - incrementy;
                                    pktStrzPL.X = pktStrzS.X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    pktStrzPL.Y = pktStrzS.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktStrzPP.X = pktStrzPL.X;
                                    pktStrzPP.Y = pktStrzS.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    sLiniaBieguStrzalka2.AddLines(new PointF[3] { pktStrzPL, pktStrzPP, pktStrzS });
                                    sLiniaBieguStrzalka2.CloseFigure();

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), sLiniaBieguStrzalka2);
                                    else
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka2);
                                    break;

                                case enPolozenieLPrzekr.Gorne:
                                    incrementy = (LiniaBiegu.OdstepOdKrawWewn * s + (arrKeyPoints[3].X - Podglad.arrKeyPoints_MaxObrys[3].X)) * (float)Math.Tan((double)(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180));
                                    pktStrzS.X = pktyLiniiBiegu[3].X;
                                    pktStrzS.Y = LiniePrzekroju.arrKeyPoints[0].Y - incrementy;
                                    pktStrzPL.X = pktStrzS.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktStrzPL.Y = pktStrzS.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    pktStrzPP.X = pktStrzS.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktStrzPP.Y = pktStrzPL.Y;
                                    sLiniaBieguStrzalka2.AddLines(new PointF[3] { pktStrzPL, pktStrzPP, pktStrzS });
                                    sLiniaBieguStrzalka2.CloseFigure();

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), sLiniaBieguStrzalka2);
                                    else
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka2);

                                    break;

                                default:
                                    break;
                            }

                        }
                    }

                    //RYSOWANIE LINII PRZEKROJU:
                    if (LiniePrzekroju.Pokaz)
                    {
                        // The markers collected in the second arrow path are stroked with
                        // background and then with the line pen, and only when section lines are
                        // shown.
                        g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka2);
                        g.DrawPath(PiorLiniiBiegu, sLiniaBieguStrzalka2);
                    }

                }
                else if (LiniaBiegu.SposobRysowania == enTypLBiegu.UwzgledniajSpoczniki)
                {
                    // Index 0 is the start of the first leg and 1 its end near the landing.
                    // Indices 4 and 5 are the start and end of the second leg. Index 2 is never
                    // set, so it stays at (0,0), and no anchor circle is drawn from it.
                    PointF[] pktyLiniiBieguWSpocznikach = new PointF[6];
                    GraphicsPath sLiniaBieguStrzalka = new GraphicsPath();

                    // First segment runs from the start on the point 7 side straight along the
                    // first flight into the landing. Its end lies half the landing width plus
                    // SzerDodatkowaPrzed past the first turning point, plus the arrow height for a
                    // triangular head.
                    pktyLiniiBieguWSpocznikach[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
                    pktyLiniiBieguWSpocznikach[0].Y = arrKeyPoints[7].Y;
                    pktyLiniiBieguWSpocznikach[1].X = pktyLiniiBieguWSpocznikach[0].X;
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        pktyLiniiBieguWSpocznikach[1].Y = pktyLiniiBiegu[1].Y + (((Spocznik2D)Spoczniki[0]).Szerokosc / 2 * s) + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed * s;
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        pktyLiniiBieguWSpocznikach[1].Y = pktyLiniiBiegu[1].Y + (((Spocznik2D)Spoczniki[0]).Szerokosc / 2 * s) + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed * s + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                    }

                    // Second segment starts on the landing above the second flight, half the
                    // landing width plus SzerDodatkowaZa past the third turning point. It ends at
                    // point 3's Y, pulled back by the arrow height for a triangular head.
                    pktyLiniiBieguWSpocznikach[4].X = pktyLiniiBiegu[2].X;
                    pktyLiniiBieguWSpocznikach[4].Y = pktyLiniiBiegu[2].Y + (((Spocznik2D)Spoczniki[0]).Szerokosc / 2 * s) + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa * s;
                    pktyLiniiBieguWSpocznikach[5].X = pktyLiniiBiegu[2].X;
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        pktyLiniiBieguWSpocznikach[5].Y = arrKeyPoints[3].Y;
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        pktyLiniiBieguWSpocznikach[5].Y = arrKeyPoints[3].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                    }

                    GraphicsPath sLiniaBieguStrzalka2 = new GraphicsPath();

                    PointF pktStrzPL = new PointF(0f, 0f);
                    PointF pktStrzPP = new PointF(0f, 0f);
                    PointF pktStrzS = new PointF(0f, 0f);
                    // First segment's head at its end, with barbs toward larger Y; a triangle has
                    // its apex one arrow height toward smaller Y.
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        pktStrzPL.X = pktyLiniiBieguWSpocznikach[1].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPL.Y = pktyLiniiBieguWSpocznikach[1].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        pktStrzPP.X = pktyLiniiBieguWSpocznikach[1].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPP.Y = pktStrzPL.Y;
                        sLiniaBieguStrzalka2.AddLine(pktyLiniiBieguWSpocznikach[1], pktStrzPL);
                        sLiniaBieguStrzalka2.AddLine(pktyLiniiBieguWSpocznikach[1], pktStrzPP);
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        pktStrzPL.X = pktyLiniiBieguWSpocznikach[1].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPL.Y = pktyLiniiBieguWSpocznikach[1].Y;
                        pktStrzPP.X = pktyLiniiBieguWSpocznikach[1].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPP.Y = pktStrzPL.Y;
                        pktStrzS.X = pktyLiniiBieguWSpocznikach[1].X;
                        pktStrzS.Y = pktyLiniiBieguWSpocznikach[1].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        sLiniaBieguStrzalka2.AddLines(new PointF[3] { pktStrzPL, pktStrzPP, pktStrzS });
                        sLiniaBieguStrzalka2.CloseFigure();
                        if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), sLiniaBieguStrzalka2);
                        else
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka2);
                    }

                    GraphicsPath sLiniaBTemp = new GraphicsPath();
                    sLiniaBTemp.AddLine(pktyLiniiBieguWSpocznikach[0], pktyLiniiBieguWSpocznikach[1]);

                    Pen PiorLiniiBiegu = new Pen(Podglad.KolorUzytk.LiniaBiegu);
                    PiorLiniiBiegu.DashStyle = WzorLinii;

                    g.DrawPath(PiorLiniiBiegu, sLiniaBTemp);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka2);
                    g.DrawPath(PiorLiniiBiegu, sLiniaBieguStrzalka2);

                    // Anchor circle at the start of the first segment, sized and filled as in the
                    // continuous mode.
                    float promien = LiniaBiegu.PunktZaczepienia.Promien;
                    PointF pktZaczep = (PointF)new Point(0, 0);
                    pktZaczep = pktyLiniiBieguWSpocznikach[0];

                    if (LiniaBiegu.PunktZaczepienia.Wypelnienie)
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), (pktZaczep.X - promien * s), (pktZaczep.Y - promien * s), promien * 2 * s, promien * 2 * s);
                    else
                        g.DrawEllipse(PiorLiniiBiegu, (pktZaczep.X - promien * s), (pktZaczep.Y - promien * s), promien * 2 * s, promien * 2 * s);

                    sLiniaBTemp.Reset();
                    sLiniaBieguStrzalka2.Reset();

                    pktZaczep = pktyLiniiBieguWSpocznikach[0];

                    if (LiniaBiegu.PunktZaczepienia.Wypelnienie)
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), (pktZaczep.X - promien * s), (pktZaczep.Y - promien * s), promien * 2 * s, promien * 2 * s);
                    else
                        g.DrawEllipse(PiorLiniiBiegu, (pktZaczep.X - promien * s), (pktZaczep.Y - promien * s), promien * 2 * s, promien * 2 * s);

                    sLiniaBTemp.Reset();
                    sLiniaBieguStrzalka2.Reset();

                    // Second segment's head points the opposite way: barbs go toward smaller Y and
                    // a triangle's apex goes toward larger Y, matching the reversed direction of
                    // the second flight.
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        pktStrzPL.X = pktyLiniiBieguWSpocznikach[5].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPL.Y = pktyLiniiBieguWSpocznikach[5].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        pktStrzPP.X = pktyLiniiBieguWSpocznikach[5].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPP.Y = pktStrzPL.Y;
                        sLiniaBieguStrzalka2.AddLine(pktyLiniiBieguWSpocznikach[5], pktStrzPL);
                        sLiniaBieguStrzalka2.AddLine(pktyLiniiBieguWSpocznikach[5], pktStrzPP);
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        pktStrzPL.X = pktyLiniiBieguWSpocznikach[5].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPL.Y = pktyLiniiBieguWSpocznikach[5].Y;
                        pktStrzPP.X = pktyLiniiBieguWSpocznikach[5].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                        pktStrzPP.Y = pktStrzPL.Y;
                        pktStrzS.X = pktyLiniiBieguWSpocznikach[5].X;
                        pktStrzS.Y = pktyLiniiBieguWSpocznikach[5].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                        sLiniaBieguStrzalka2.AddLines(new PointF[3] { pktStrzPL, pktStrzPP, pktStrzS });
                        sLiniaBieguStrzalka2.CloseFigure();
                        if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), sLiniaBieguStrzalka2);
                        else
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka2);
                    }

                    sLiniaBTemp.AddLine(pktyLiniiBieguWSpocznikach[4], pktyLiniiBieguWSpocznikach[5]);

                    PiorLiniiBiegu = new Pen(Podglad.KolorUzytk.LiniaBiegu);
                    PiorLiniiBiegu.DashStyle = WzorLinii;

                    g.DrawPath(PiorLiniiBiegu, sLiniaBTemp);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka2);
                    g.DrawPath(PiorLiniiBiegu, sLiniaBieguStrzalka2);

                    // Each segment gets its own anchor circle, so the second flight's start on the
                    // landing is marked as well.
                    pktZaczep = pktyLiniiBieguWSpocznikach[4];

                    if (LiniaBiegu.PunktZaczepienia.Wypelnienie)
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), (pktZaczep.X - promien * s), (pktZaczep.Y - promien * s), promien * 2 * s, promien * 2 * s);
                    else
                        g.DrawEllipse(PiorLiniiBiegu, (pktZaczep.X - promien * s), (pktZaczep.Y - promien * s), promien * 2 * s, promien * 2 * s);

                    sLiniaBTemp.Reset();
                    sLiniaBieguStrzalka2.Reset();

                    //RYSOWANIE LINII PRZEKROJU:

                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // In this mode only Dolne and Gorne section positions produce a marker. A
                        // Srodkowe setting falls through to the default branch and adds nothing to
                        // the path.
                        if (LiniePrzekroju.Pokaz)
                        {
                            PointF pktPrzekrL = new PointF(0f, 0f);
                            PointF pktPrzekrP = new PointF(0f, 0f);
                            PointF pktPrzekrS = new PointF(0f, 0f);

                            float incrementy = 0f;
                            switch (LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    incrementy = (LiniaBiegu.OdstepOdKrawWewn * s + (Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X)) * (float)Math.Tan((double)(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180));
                                    pktPrzekrS.X = pktyLiniiBiegu[0].X;
                                    pktPrzekrS.Y = LiniePrzekroju.arrKeyPoints[0].Y + incrementy;
                                    pktPrzekrL.X = pktPrzekrS.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktPrzekrL.Y = pktPrzekrS.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    pktPrzekrP.X = pktPrzekrS.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktPrzekrP.Y = pktPrzekrL.Y;
                                    sLiniaBieguStrzalka.AddLine(pktPrzekrS, pktPrzekrL);
                                    sLiniaBieguStrzalka.AddLine(pktPrzekrS, pktPrzekrP);
                                    break;

                                case enPolozenieLPrzekr.Gorne:
                                    incrementy = (LiniaBiegu.OdstepOdKrawWewn * s + (arrKeyPoints[3].X - Podglad.arrKeyPoints_MaxObrys[3].X)) * (float)Math.Tan((double)(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180));
                                    pktPrzekrS.X = pktyLiniiBiegu[3].X;
                                    pktPrzekrS.Y = LiniePrzekroju.arrKeyPoints[0].Y - incrementy;
                                    pktPrzekrL.X = pktPrzekrS.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktPrzekrL.Y = pktPrzekrS.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    pktPrzekrP.X = pktPrzekrS.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktPrzekrP.Y = pktPrzekrL.Y;
                                    sLiniaBieguStrzalka.AddLine(pktPrzekrS, pktPrzekrL);
                                    sLiniaBieguStrzalka.AddLine(pktPrzekrS, pktPrzekrP);
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        if (LiniePrzekroju.Pokaz)
                        {
                            PointF pktPrzekrL = new PointF(0f, 0f);
                            PointF pktPrzekrP = new PointF(0f, 0f);
                            PointF pktPrzekrS = new PointF(0f, 0f);

                            float incrementy = 0f;
                            switch (LiniePrzekroju.PolozenieWgBiegu)
                            {
                                case enPolozenieLPrzekr.Dolne:
                                    incrementy = (LiniaBiegu.OdstepOdKrawWewn * s + (Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X)) * (float)Math.Tan((double)(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180));
                                    pktPrzekrS.X = pktyLiniiBiegu[0].X;
                                    pktPrzekrS.Y = LiniePrzekroju.arrKeyPoints[0].Y + incrementy;
                                    pktPrzekrL.X = pktPrzekrS.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktPrzekrL.Y = pktPrzekrS.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    pktPrzekrP.X = pktPrzekrS.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktPrzekrP.Y = pktPrzekrL.Y;
                                    sLiniaBieguStrzalka.AddLines(new PointF[3] { pktPrzekrL, pktPrzekrP, pktPrzekrS });
                                    sLiniaBieguStrzalka.CloseFigure();

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), sLiniaBieguStrzalka);
                                    else
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka);
                                    break;

                                case enPolozenieLPrzekr.Gorne:
                                    incrementy = (LiniaBiegu.OdstepOdKrawWewn * s + (arrKeyPoints[3].X - Podglad.arrKeyPoints_MaxObrys[3].X)) * (float)Math.Tan((double)(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180));
                                    pktPrzekrS.X = pktyLiniiBiegu[3].X;
                                    pktPrzekrS.Y = LiniePrzekroju.arrKeyPoints[0].Y - incrementy;
                                    pktPrzekrL.X = pktPrzekrS.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktPrzekrL.Y = pktPrzekrS.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
                                    pktPrzekrP.X = pktPrzekrS.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
                                    pktPrzekrP.Y = pktPrzekrL.Y;
                                    sLiniaBieguStrzalka.AddLines(new PointF[3] { pktPrzekrL, pktPrzekrP, pktPrzekrS });
                                    sLiniaBieguStrzalka.CloseFigure();

                                    if (LiniaBiegu.GrotStrzalki.Wypelnienie == true)
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), sLiniaBieguStrzalka);
                                    else
                                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka);
                                    break;

                                default:
                                    break;
                            }
                        }
                    }

                    // Markers are stroked with background first and then with the line pen, as in
                    // the continuous mode.
                    if (LiniePrzekroju.Pokaz)
                    {
                        g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sLiniaBieguStrzalka);
                        g.DrawPath(PiorLiniiBiegu, sLiniaBieguStrzalka);
                    }

                }
            }

            //Rysowanie otworu w klatce schodowej:
            if (OS.Pokaz)
            {
                // Stairwell opening, measured from outline point 4. Tracing with WymSrodk 100,
                // WymGorny 40, WymDolny 150, s 1 and the corner at (500,300): (400,260),
                // (400,410), (450,410), (450,300), (500,300), (500,260), then closed back to the
                // start. The result is a stepped outline, not a rectangle.
                PointF OS_pkt1 = new PointF(Podglad.arrKeyPoints_MaxObrys[4].X - OS.WymSrodk * s,
                                                     Podglad.arrKeyPoints_MaxObrys[4].Y - OS.WymGorny * s);
                PointF OS_pkt1_temp = new PointF();
                PointF OS_pk2_temp = new PointF();

                GraphicsPath sciezkaOtworuKlatki = new GraphicsPath();

                OS_pkt1_temp = OS_pkt1;

                OS_pk2_temp.X = OS_pkt1.X;
                OS_pk2_temp.Y = OS_pkt1.Y + OS.WymDolny * s;
                sciezkaOtworuKlatki.AddLine(OS_pkt1_temp, OS_pk2_temp);

                OS_pkt1_temp.X = OS_pk2_temp.X;
                OS_pkt1_temp.Y = OS_pk2_temp.Y;
                OS_pk2_temp.X = OS_pkt1_temp.X + OS.WymSrodk / 2 * s;
                OS_pk2_temp.Y = OS_pkt1_temp.Y;
                sciezkaOtworuKlatki.AddLine(OS_pkt1_temp, OS_pk2_temp);

                OS_pkt1_temp.X = OS_pk2_temp.X;
                OS_pkt1_temp.Y = OS_pk2_temp.Y;
                OS_pk2_temp.X = OS_pkt1_temp.X;
                OS_pk2_temp.Y = OS_pkt1_temp.Y - (OS.WymDolny - OS.WymGorny) * s;
                sciezkaOtworuKlatki.AddLine(OS_pkt1_temp, OS_pk2_temp);

                OS_pkt1_temp.X = OS_pk2_temp.X;
                OS_pkt1_temp.Y = OS_pk2_temp.Y;
                OS_pk2_temp.X = OS_pkt1_temp.X + OS.WymSrodk / 2 * s;
                OS_pk2_temp.Y = OS_pkt1_temp.Y;
                sciezkaOtworuKlatki.AddLine(OS_pkt1_temp, OS_pk2_temp);

                OS_pkt1_temp.X = OS_pk2_temp.X;
                OS_pkt1_temp.Y = OS_pk2_temp.Y;
                OS_pk2_temp.X = OS_pkt1_temp.X;
                OS_pk2_temp.Y = OS_pkt1_temp.Y - OS.WymGorny * s;
                sciezkaOtworuKlatki.AddLine(OS_pkt1_temp, OS_pk2_temp);

                sciezkaOtworuKlatki.CloseFigure();

                // The opening uses the pen shared through cOtworWstropie.penOtwor, not WzorLinii
                // or a user colour from Podglad.
                g.DrawPath(cOtworWstropie.penOtwor, sciezkaOtworuKlatki);

            }
        }



        #endregion

    }
}
