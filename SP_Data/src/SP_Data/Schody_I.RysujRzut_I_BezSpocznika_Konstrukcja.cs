/*
 * Draws the plan view of a single straight flight without a landing onto a GDI+ Graphics. It
 * draws, in order, the dimension lines, the outline, the treads with their risers and step
 * numbers, the stringers, the handrails, the walking line with its arrowheads and start circles,
 * and an optional ceiling-opening rectangle. Geometry comes from key-point arrays that are already
 * in drawing coordinates. Model lengths such as tread depth, insets and offsets are multiplied by
 * the scale s before being added to those coordinates. The method reads and writes shared preview
 * state in Podglad, and it calls UstawUkladWspolrz first and again after each rotated step label,
 * so later drawing starts from the base transform.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using meldeFen;
using GarbeLor;


namespace SP_Data
{
    public partial class Schody_I : Schody2D, ISerializable
    {
        /// <summary>
        /// Every array is indexed up to 7, so each needs at least eight points. Step i lies at
        /// arrKeyPoints[0].Y minus i tread depths. Each tread runs across from arrKeyPoints[0].X to
        /// arrKeyPoints[7].X, and arrKeyPoints[6].Y marks the far end of the flight. WzorLinii sets
        /// the dash style for the solid-geometry pens, and s converts model lengths into drawing
        /// units.
        /// </summary>
        public void RysujRzut_I_BezSpocznika_Konstrukcja(
            Rectangle c,
            Graphics g,
            float s,
            DashStyle WzorLinii,
            PointF[] arrKeyPoints,
            PointF[] arrKeyPoints_OsiePoliczkow,
            PointF[] arrKeyPoints_PoliczekZewn,
            PointF[] arrKeyPoints_PoliczekWewn,
            PointF[] arrKeyPoints_OsiePoreczy,
            PointF[] arrKeyPoints_PoreczZewn,
            PointF[] arrKeyPoints_PoreczWewn)
        {
            //Rysunki

            //1. Linie wymiarowe - ustaw styl GDI+
            if (Podglad.PokazLinieWymiar)
            {
                // New brushes and a pen are built from the current user colours on every call, so
                // colour changes show up on the next redraw.
                Podglad.LiniaWym.PedzelTlaTekstuWym = new SolidBrush(Podglad.KolorUzytk.Tlo);
                Podglad.LiniaWym.Pedzel = new SolidBrush(Podglad.KolorUzytk.LinieWymiarowe);
                Podglad.LiniaWym.Pioro = new Pen(Podglad.KolorUzytk.LinieWymiarowe);

                // Families do not all offer every style, so the dimension font falls back from
                // Regular to Bold to Italic, using the first style the family reports as
                // available.
                FontFamily fam = new FontFamily(Podglad.CzcionkaWymiar); //test na dostępność czcionki
                if ((fam.IsStyleAvailable(FontStyle.Regular)))
                {
                    Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar,
                        FontStyle.Regular);
                }
                else if ((fam.IsStyleAvailable(FontStyle.Bold)))
                {
                    Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Bold);
                }
                else
                {
                    Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar,
                        FontStyle.Italic);
                }
            } //if(Podglad.PokazLinieWymiar

            // This bounding box of the maximal dimensioned outline is the reference that every
            // RysujWgBBox2 call uses to place its line along a drawing edge.
            RectangleF bbWym = GetBBox(Podglad.arrKeyPoints_MaxObrysWymiar);

            // Sets the base coordinate system before anything is drawn. The step-number loop later
            // calls it again to undo its translate and rotate.
            UstawUkladWspolrz(c, g);
            PointF[] arrKP = Podglad.arrKeyPoints_MaxObrysWymiar;

            // One dimension-line object is reused for every edge. The direction is fixed to
            // Prawoskretne here whatever the actual stair.
            cLiniaWymiarowa HorzLine = new cLiniaWymiarowa(g, enKierunekBiegu.Prawoskretne, TypSchodow);

            // Each edge gets two rows: the last argument is 0 for the stair outline (arrKeyPoints)
            // and 1 for the maximal outline (arrKP), so both spans appear side by side.
            HorzLine.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[0], s, bbWym, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            HorzLine.RysujWgBBox2(arrKP[7], arrKP[0], s, bbWym, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

            // The same two-row pattern is applied along the edge passed as lewa, measuring from
            // point 7 to point 6.
            HorzLine.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[6], s, bbWym, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
            HorzLine.RysujWgBBox2(arrKP[7], arrKP[6], s, bbWym, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

            // This tests whether both ends of the maximal outline are level, meaning points 7 and
            // 0 share a Y and points 6 and 1 share a Y, each within 0.1. If so, one right-edge
            // dimension is enough.
            if ((Math.Abs(arrKP[7].Y - arrKP[0].Y) < 0.1 && Math.Abs(arrKP[6].Y - arrKP[1].Y) < 0.1))
            {
                //tnie się
                if (!(Math.Abs(arrKP[7].Y - bbWym.Bottom) < 0.1) || !(Math.Abs(arrKP[6].Y - bbWym.Top) < 0.1))
                {
                    // Draws the full bounding-box height, but only when the 7→6 span does not
                    // already reach from the bottom to the top of the box. For example, if
                    // arrKP[7].Y equals bbWym.Bottom and arrKP[6].Y equals bbWym.Top, the row-1
                    // line drawn above already shows this length, so it is skipped.
                    HorzLine.RysujWgBBox2(new PointF(bbWym.Left, bbWym.Bottom), new PointF(bbWym.Left, bbWym.Top), s, bbWym,
                        cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                }
            } //if(chyba sie tnie)
            else //nie tnie sie
            {
                // The ends are not level, so the right edge gets its own 0→1 span in row 0.
                HorzLine.RysujWgBBox2(arrKP[0], arrKP[1], s, bbWym, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                if (!(Math.Abs(arrKP[7].Y - bbWym.Bottom) < 0.1) || !(Math.Abs(arrKP[6].Y - bbWym.Top) < 0.1))
                {
                    // The overall box height is added in row 1 only when neither the 7→6 pair nor
                    // the 0→1 pair already spans the box from bottom to top.
                    if (!(Math.Abs(arrKP[0].Y - bbWym.Bottom) < 0.1) || !(Math.Abs(arrKP[1].Y - bbWym.Top) < 0.1))
                    {
                        HorzLine.RysujWgBBox2(new PointF(bbWym.Left, bbWym.Bottom), new PointF(bbWym.Left, bbWym.Top), s,
                            bbWym, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                    }
                } //if(dwie linie
            } //else(linia 1)

            //2. stopnie
            //- obrys rzutu schodów
            GraphicsPath gp = new GraphicsPath();
            // The outline is one closed polygon through all key points in array order, so the
            // point order must trace the perimeter.
            gp.AddLines(arrKeyPoints);
            gp.CloseFigure();
            Pen penStopnie = new Pen(Podglad.KolorUzytk.Stopnie);
            penStopnie.DashStyle = WzorLinii;
            g.DrawPath(penStopnie, gp);

            //- stopnie i podstopnice
            float[] dashValues = { 10, 2 };
            // DashPattern {10, 2} gives dashes 10 pen widths long with 2-width gaps. This pen
            // draws tread outlines and riser lines, as distinct from the solid step edges.
            Pen penDZaleWyp = new Pen(Podglad.KolorUzytk.Stopnie);
            penDZaleWyp.DashPattern = dashValues;
            Brush brNum = new SolidBrush(Podglad.KolorUzytk.NumeracjaStopni);
            // The label height scales with both s and a tenth of SkalaOdniesienia. For example,
            // WysCzcionki 2.5 with s 4 and SkalaOdniesienia 10 gives 2.5 × 4 × 1 = 10.
            float wysCzc = Opis.NumeracjaStopni.WysCzcionki * s*(Podglad.SkalaOdniesienia*0.1f);

            try
            {
                // When the skew angle is not 90 the Italic style is tried first; at 90 Regular is
                // tried first. The empty catch below means a failure here never stops the drawing.
                if (Opis.NumeracjaStopni.KatKursywyCzcionki != 90) //standardowa czcionka
                {
                    FontFamily fam = new FontFamily(Podglad.CzcionkaOpisuNumStopni);
                    if ((fam.IsStyleAvailable(FontStyle.Italic)))
                    {
                        new Font(Podglad.CzcionkaOpisuNumStopni, wysCzc, FontStyle.Italic);
                    }
                    else if ((fam.IsStyleAvailable(FontStyle.Regular)))
                    {
                        new Font(Podglad.CzcionkaOpisuNumStopni, wysCzc, FontStyle.Regular);
                    }
                    else
                    {
                        new Font(Podglad.CzcionkaOpisuNumStopni, wysCzc, FontStyle.Bold);
                    }
                }
                else //czcionka pionowa
                {
                    FontFamily fam = new FontFamily(Podglad.CzcionkaOpisuNumStopni);
                    if ((fam.IsStyleAvailable(FontStyle.Regular)))
                    {
                        new Font(Podglad.CzcionkaOpisuNumStopni, wysCzc, FontStyle.Regular);
                    }
                    else if ((fam.IsStyleAvailable(FontStyle.Bold)))
                    {
                        new Font(Podglad.CzcionkaOpisuNumStopni, wysCzc, FontStyle.Bold);
                    }
                    else
                    {
                        new Font(Podglad.CzcionkaOpisuNumStopni, wysCzc, FontStyle.Italic);
                    }
                }
            }
            catch
            {}


            // Step numbers are drawn with the font stored in Opis.NumeracjaStopni.Czcionka.
            Font drawFont = Opis.NumeracjaStopni.Czcionka;
            PointF drawPoint = new PointF(0f, 0f);

            // With Near/Far alignment the anchor point is the start and bottom of the text line.
            // After rotation this keeps each label on one side of its step edge.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Far;


            GraphicsPath gpStopien = new GraphicsPath();
            // Stringer 0's inset trims the tread on the arrKeyPoints[7] side and stringer 1's on
            // the arrKeyPoints[0] side. A hidden stringer contributes no inset, so the tread
            // reaches the outline.
            float WciecieLuz = Policzki.PoliczkiCollection[0].WciecieNaStopnice;
            if (!Policzki.PoliczkiCollection[0].Pokaz)
            {
                WciecieLuz = 0;
            }
            float WciecieWyk = Policzki.PoliczkiCollection[1].WciecieNaStopnice;
            if (!Policzki.PoliczkiCollection[1].Pokaz)
            {
                WciecieWyk = 0;
            }
            float Wyst = ((Bieg2D) Biegi[0]).Stopien.SzerokoscPlus;


            PointF ptStart = new PointF();
            PointF ptKoniec = new PointF();
            int max;
            // When the last step sits at floor level every step gets a loop pass; otherwise the
            // loop stops one short and the branch at its final pass draws the last tread
            // separately. For example, LiczbaStopni 12 gives 12 or 11 passes.
            if (((Bieg2D) Biegi[0]).OstStopienNaWysKond)
            {
                max = LiczbaStopni;
            }
            else
            {
                max = LiczbaStopni - 1;
            }
            float Szer = ((Bieg2D) Biegi[0]).Stopien.Szerokosc;
            float SzerP = ((Bieg2D) Biegi[0]).Stopien.SzerokoscPlus;
            PointF ptStart1 = new PointF();
            PointF ptKoniec1 = new PointF();
            float Nosek = ((Bieg2D) Biegi[0]).Stopien.Nosek;
            float GrPodst = ((Bieg2D) Biegi[0]).Stopien.GruboscPodstopnicy;

            // One pass per step draws the tread outline, optional riser lines, the solid step edge
            // and, if enabled, the number label.
            for (int i = 0; i < max; i++)
            {
                // The path is reused across passes, so it must be cleared or it would redraw every
                // earlier tread.
                gpStopien.Reset();
                // The tread rectangle starts at step line i and extends Szerokosc + SzerokoscPlus
                // forward, so it overlaps the next step by the nosing extra. For example, with
                // Szerokosc 25, SzerokoscPlus 3, s 2 and i = 1, the outline runs from Y0 − 50 to
                // Y0 − 106.
                ptStart.X = arrKeyPoints[0].X + WciecieWyk*s;
                ptStart.Y = arrKeyPoints[0].Y - ((Bieg2D) Biegi[0]).Stopien.Szerokosc*s*i;
                ptKoniec.X = ptStart.X;
                ptKoniec.Y = ptStart.Y - ((Bieg2D) Biegi[0]).Stopien.Szerokosc*s - ((Bieg2D) Biegi[0]).Stopien.SzerokoscPlus*s;
                gpStopien.AddLine(ptStart, ptKoniec);
                ptStart.X = ptKoniec.X;
                ptStart.Y = ptKoniec.Y;
                ptKoniec.X = arrKeyPoints[7].X - WciecieLuz*s;
                ptKoniec.Y = ptStart.Y;
                gpStopien.AddLine(ptStart, ptKoniec);
                ptStart.X = ptKoniec.X;
                ptStart.Y = ptKoniec.Y;
                ptKoniec.X = ptStart.X;
                ptKoniec.Y = ptStart.Y + ((Bieg2D) Biegi[0]).Stopien.Szerokosc*s + ((Bieg2D) Biegi[0]).Stopien.SzerokoscPlus*s;
                gpStopien.AddLine(ptStart, ptKoniec);
                // CloseFigure adds the segment back to the start, giving a closed rectangle rather
                // than three sides.
                gpStopien.CloseFigure();
                g.DrawPath(penDZaleWyp, gpStopien);

                // The riser front face is drawn Nosek behind the step line, and its back face lies
                // a further GruboscPodstopnicy behind that.
                if (((Bieg2D) Biegi[0]).Stopien.IsPodstopnica)
                {
                    ptStart1.X = arrKeyPoints[0].X;
                    ptStart1.Y = arrKeyPoints[0].Y - Szer*s*i - Nosek*s;
                    ptKoniec1.X = arrKeyPoints[7].X;
                    ptKoniec1.Y = ptStart1.Y;
                    g.DrawLine(penDZaleWyp, ptStart1, ptKoniec1);
                    // When Nosek + GrPodst equals SzerP, the back face falls at Y0 − Szer·i −
                    // SzerP, which is exactly the top of the previous tread's rectangle, so it is
                    // skipped. Step 0 has no previous tread, so it always draws the line.
                    if (i == 0 || Nosek + GrPodst != SzerP)
                    {
                        ptStart1.X = arrKeyPoints[0].X;
                        ptStart1.Y = arrKeyPoints[0].Y - Szer*s*i - Nosek*s - GrPodst*s;
                        ptKoniec1.X = arrKeyPoints[7].X;
                        ptKoniec1.Y = ptStart1.Y;
                        g.DrawLine(penDZaleWyp, ptStart1, ptKoniec1);
                    }
                } //if(Stopien.IsPodstopnica)

                // This solid full-width line is the visible front edge of step i, drawn without
                // stringer insets.
                g.DrawLine(penStopnie,
                    arrKeyPoints[0].X, arrKeyPoints[0].Y - ((Bieg2D) Biegi[0]).Stopien.Szerokosc*s*i,
                    arrKeyPoints[7].X, arrKeyPoints[0].Y - ((Bieg2D) Biegi[0]).Stopien.Szerokosc*s*i);
                // On the final pass of a flight whose last step is not at floor level, the extra
                // tread edge sits SzerokoscPlus past arrKeyPoints[6].Y. It gets a dashed inset
                // line, a solid full line and, if risers are on, riser lines at step i + 1.
                if (i == (max - 1) && !((Bieg2D)Biegi[0]).OstStopienNaWysKond) //last stair before landing
                {
                    g.DrawLine(penDZaleWyp,
                        arrKeyPoints[0].X + WciecieWyk*s, arrKeyPoints[6].Y + ((Bieg2D) Biegi[0]).Stopien.SzerokoscPlus*s,
                        arrKeyPoints[6].X - WciecieLuz*s, arrKeyPoints[6].Y + ((Bieg2D) Biegi[0]).Stopien.SzerokoscPlus*s);

                    g.DrawLine(penStopnie,
                        arrKeyPoints[0].X, arrKeyPoints[6].Y + ((Bieg2D) Biegi[0]).Stopien.SzerokoscPlus*s,
                        arrKeyPoints[6].X, arrKeyPoints[6].Y + ((Bieg2D) Biegi[0]).Stopien.SzerokoscPlus*s);
                    if (((Bieg2D) Biegi[0]).Stopien.IsPodstopnica)
                    {
                        ptStart1.X = arrKeyPoints[0].X;
                        ptStart1.Y = arrKeyPoints[0].Y - Szer*s*(i + 1) - Nosek*s;
                        ptKoniec1.X = arrKeyPoints[7].X;
                        ptKoniec1.Y = ptStart1.Y;
                        g.DrawLine(penDZaleWyp, ptStart1, ptKoniec1);
                        if (i == 0 || Nosek + GrPodst != SzerP)
                        {
                            ptStart1.X = arrKeyPoints[0].X;
                            ptStart1.Y = arrKeyPoints[0].Y - Szer*s*(i + 1) - Nosek*s - GrPodst*s;
                            ptKoniec1.X = arrKeyPoints[7].X;
                            ptKoniec1.Y = ptStart1.Y;
                            g.DrawLine(penDZaleWyp, ptStart1, ptKoniec1);
                        }
                    } //if(Stopien.IsPodstopnica)
                } //Schody 1 biegowe bez spoczników opuszczające wspornikowy ostatni stopień

                //numeracja stopni
                if (Opis.NumeracjaStopni.Pokaz)
                {
                    // KtoraKrawedz 1 anchors the label outside the arrKeyPoints[0] side by
                    // OdstepOdKrawPrawej; any other value uses the arrKeyPoints[7] side with
                    // OdstepOdKrawLewej. Both anchors are moved OdstepOdKrawStopnia away from the
                    // step line.
                    if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
                    {
                        drawPoint.X = arrKeyPoints[0].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej*s;
                        drawPoint.Y = arrKeyPoints[0].Y - ((Bieg2D) Biegi[0]).Stopien.Szerokosc*s*i -
                                      Opis.NumeracjaStopni.OdstepOdKrawStopnia*s;
                    }
                    else //[1]
                    {
                        drawPoint.X = arrKeyPoints[7].X + Opis.NumeracjaStopni.OdstepOdKrawLewej*s;
                        drawPoint.Y = arrKeyPoints[7].Y - ((Bieg2D) Biegi[0]).Stopien.Szerokosc*s*i -
                                      Opis.NumeracjaStopni.OdstepOdKrawStopnia*s;
                    }

                    // Moving the origin to the anchor makes the rotation below turn the text about
                    // the anchor, and lets the text itself be drawn at (0, 0).
                    g.TranslateTransform(drawPoint.X, drawPoint.Y);

                    // Enum values not listed here leave the text unrotated.
                    switch (Opis.NumeracjaStopni.ObrotTekstu)
                    {
                        case enObrotTekstuOpisu.Normalnie: //w górę
                            g.RotateTransform(0.0f);
                            break;
                        case enObrotTekstuOpisu.DoGoryNogami: //w dół
                            g.RotateTransform(180.0f);
                            break;
                        case enObrotTekstuOpisu.Lewo: //od prawej krawędzi tekst moze być obrócony w lewo, od lewej tekst moze być obrócony w prawo
                            g.RotateTransform(-90.0f);
                            break;
                        case enObrotTekstuOpisu.Prawo:
                            g.RotateTransform(90.0f);
                            break;
                    }

                    // The cumulative height is the step count times the riser height, with two
                    // decimals formatted in the current culture. For example, Wysokosc 17.5 at i =
                    // 2 gives 52.50.
                    string value = String.Format("{0:F2}", (i + 1)*((Bieg2D) Biegi[0]).Stopien.Wysokosc);
                    string value1 = String.Format("{0:F0}", (i + 1));
                    string all = String.Format("{0:F0}", (i + 1)) + " +" + value + "";

                    // With PokazKotyWys the label reads, for example, 3 +52.50; otherwise it is
                    // just 3.
                    if (Opis.NumeracjaStopni.PokazKotyWys)
                    {
                        all = value1 + " +" + value + "";
                    }
                    else
                    {
                        all = value1;
                    }

                    g.DrawString(all, drawFont, brNum, new PointF(0.0f, 0.0f), drawFormat);
                    // Translate and rotate accumulate on g, so the base system is restored here.
                    // Without this, each following label would be offset by all earlier ones.
                    UstawUkladWspolrz(c, g);
                } //if(Opis.NumeracjaStopni.Pokaz)
            } //for - wszystkie stopnie, każdy oddzielnie

            //3. policzki schodów
            GraphicsPath gpPoliczki = new GraphicsPath();
            gpPoliczki.AddLines(new PointF[] {arrKeyPoints_OsiePoliczkow[7], arrKeyPoints_OsiePoliczkow[6]});
            gpPoliczki.Reset();
            gpPoliczki.AddLines(new PointF[] {arrKeyPoints_OsiePoliczkow[0], arrKeyPoints_OsiePoliczkow[1]});

            // Stringer 0 uses the outer outline. A background-coloured pass is stroked first, so
            // where WzorLinii leaves gaps the background shows instead of the tread lines beneath.
            if (Policzki.PoliczkiCollection[0].Pokaz)
            {
                gpPoliczki.Reset();
                gpPoliczki.AddLines(arrKeyPoints_PoliczekZewn);
                gpPoliczki.CloseFigure();
                Pen penPoliczki = new Pen(Podglad.KolorUzytk.Policzki);
                penPoliczki.DashStyle = WzorLinii;
                g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpPoliczki);
                g.DrawPath(penPoliczki, gpPoliczki);
            } //if(Policzki.PoliczkiCollection[0].Pokaz)

            // Stringer 1 is drawn the same way from the inner outline.
            if (Policzki.PoliczkiCollection[1].Pokaz)
            {
                gpPoliczki.Reset();
                gpPoliczki.AddLines(arrKeyPoints_PoliczekWewn);
                gpPoliczki.CloseFigure();
                Pen penPoliczki = new Pen(Podglad.KolorUzytk.Policzki);
                penPoliczki.DashStyle = WzorLinii;
                g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpPoliczki);
                g.DrawPath(penPoliczki, gpPoliczki);
            } //if(Policzki.PoliczkiCollection[1].Pokaz)

            //4. poreczne schodów
            GraphicsPath gpPorecze = new GraphicsPath();
            gpPorecze.AddLines(new PointF[] {arrKeyPoints_OsiePoreczy[7], arrKeyPoints_OsiePoreczy[6]});
            gpPorecze.Reset();
            gpPorecze.AddLines(new PointF[] {arrKeyPoints_OsiePoreczy[0], arrKeyPoints_OsiePoreczy[1]});

            // Handrails come after treads and stringers so they lie on top. With UkryjLinie the
            // interior is also filled with the background, hiding every earlier line inside the
            // rail.
            if (Porecze.PoreczeCollection[0].Pokaz)
            {
                gpPorecze.Reset();
                gpPorecze.AddLines(arrKeyPoints_PoreczZewn);
                gpPorecze.CloseFigure();
                Pen penPorecze = new Pen(Podglad.KolorUzytk.Porecze);
                penPorecze.DashStyle = WzorLinii;
                if (Porecze.UkryjLinie)
                {
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gpPorecze);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpPorecze);
                    g.DrawPath(penPorecze, gpPorecze);
                } //if(Porecze.UkryjLinie
                else
                {
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpPorecze);
                    g.DrawPath(penPorecze, gpPorecze);
                } //else(Porecze.UkryjLinie)
            } //if(Porecze.PoreczeCollection[0].Pokaz)

            if (Porecze.PoreczeCollection[1].Pokaz)
            {
                gpPorecze.Reset();
                gpPorecze.AddLines(arrKeyPoints_PoreczWewn);
                gpPorecze.CloseFigure();
                Pen penPorecze = new Pen(Podglad.KolorUzytk.Porecze);
                penPorecze.DashStyle = WzorLinii;
                if (Porecze.UkryjLinie)
                {
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gpPorecze);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpPorecze);
                    g.DrawPath(penPorecze, gpPorecze);
                } //if(Porecze.UkryjLinie
                else
                {
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpPorecze);
                    g.DrawPath(penPorecze, gpPorecze);
                } //else(Porecze.UkryjLinie)
            } //if(Porecze.PoreczeCollection[1].Pokaz)

            //5. linia biegu
            if (LiniaBiegu.Pokaz)
            {
                PointF[] arrKeyPointsLB = new PointF[2];
                // The walking line starts on the arrKeyPoints[7] edge, moved OdstepOdKrawZewn in
                // X.
                arrKeyPointsLB[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn*s;
                arrKeyPointsLB[0].Y = arrKeyPoints[7].Y;
                // With a two-line head the end sits at arrKeyPoints[6].Y. With a triangle it is
                // moved back by the head height, because the triangle's tip is drawn that height
                // beyond the end point.
                if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                {
                    arrKeyPointsLB[1].X = arrKeyPointsLB[0].X;
                    arrKeyPointsLB[1].Y = arrKeyPoints[6].Y;
                }
                else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                {
                    arrKeyPointsLB[1].X = arrKeyPointsLB[0].X;
                    arrKeyPointsLB[1].Y = arrKeyPoints[6].Y + LiniaBiegu.GrotStrzalki.Wysokosc*s;
                }


                // The end is then moved back by SzerP, plus one full tread when the last step is
                // at floor level. For example, for a triangle with 6.Y = 100, head height 5, SzerP
                // 3 and s 2, the end is 100 + 10 + 6 = 116 and the tip lies at 106.
                if (((Bieg2D) Biegi[0]).OstStopienNaWysKond)
                {
                    arrKeyPointsLB[1].Y += ((Bieg2D) Biegi[0]).Stopien.Szerokosc*s + SzerP*s;
                }
                else
                {
                    arrKeyPointsLB[1].Y += SzerP*s;
                }


                for (int i = 0; i < 2; i++)
                {
                    // The computed endpoints are copied into Podglad.arrKeyPoints_LiniaBiegu,
                    // which must hold at least two points.
                    Podglad.arrKeyPoints_LiniaBiegu[i].X = arrKeyPointsLB[i].X;
                    Podglad.arrKeyPoints_LiniaBiegu[i].Y = arrKeyPointsLB[i].Y;
                }

                // && binds tighter than ||, so this means PrzezCalaDlugosc, or
                // UwzgledniajSpoczniki on a stair of type I_BezSpocznika. The stair-with-landing
                // case is handled in the else-if below.
                if (LiniaBiegu.SposobRysowania == enTypLBiegu.PrzezCalaDlugosc
                    ||
                    LiniaBiegu.SposobRysowania == enTypLBiegu.UwzgledniajSpoczniki &&
                    TypSchodow == enTypSchodow.I_BezSpocznika)
                {
                    GraphicsPath gpLB = new GraphicsPath();
                    GraphicsPath gpLB1 = new GraphicsPath();

                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        PointF ptGrot1 = new PointF(0f, 0f);
                        PointF ptGrot2 = new PointF(0f, 0f);

                        // The two-line head runs from the end point back by Wysokosc and out by
                        // half of Szerokosc on each side.
                        ptGrot1.X = arrKeyPointsLB[1].X - LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot1.Y = arrKeyPointsLB[1].Y + LiniaBiegu.GrotStrzalki.Wysokosc*s;
                        ptGrot2.X = arrKeyPointsLB[1].X + LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot2.Y = ptGrot1.Y;
                        gpLB.AddLine(arrKeyPointsLB[1], ptGrot1);
                        gpLB.AddLine(arrKeyPointsLB[1], ptGrot2);
                    } //if(LiniaBiegu.GrotStrzalki.Typ == meldeFen.enGrotStrzalki.DwieLinie)
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        PointF ptGrot1 = new PointF(0f, 0f);
                        PointF ptGrot2 = new PointF(0f, 0f);
                        PointF ptGrot3 = new PointF(0f, 0f);

                        // The triangle's base is centred on the end point, and its apex lies
                        // Wysokosc further along the flight.
                        ptGrot1.X = arrKeyPointsLB[1].X - LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot1.Y = arrKeyPointsLB[1].Y;
                        ptGrot2.X = arrKeyPointsLB[1].X + LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot2.Y = ptGrot1.Y;
                        ptGrot3.X = arrKeyPointsLB[1].X;
                        ptGrot3.Y = arrKeyPointsLB[1].Y - LiniaBiegu.GrotStrzalki.Wysokosc*s;
                        gpLB.AddLines(new PointF[] {ptGrot1, ptGrot2, ptGrot3});
                        gpLB.CloseFigure();

                        if (LiniaBiegu.GrotStrzalki.Wypelnienie) g.FillPath(
                            new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), gpLB);
                    } //else if(LiniaBiegu.GrotStrzalki.Typ == meldeFen.enGrotStrzalki.Normalny)

                    GraphicsPath gpLB2 = new GraphicsPath();
                    Pen penLB = new Pen(Podglad.KolorUzytk.LiniaBiegu);
                    penLB.DashStyle = WzorLinii;

                    // When a section line is shown, a second head marks where it crosses the
                    // walking line. It is computed only for the Dolne position; otherwise gpLB1
                    // stays empty and draws nothing.
                    if (LiniePrzekroju.Pokaz)
                    {
                        if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                        {
                            PointF ptGrot1 = new PointF(0f, 0f);
                            PointF ptGrot2 = new PointF(0f, 0f);
                            PointF ptGrot3 = new PointF(0f, 0f);
                            float dh = 0;
                            if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                            {
                                // The crossing offset is the horizontal distance from the section
                                // line's reference times the tangent of its angle, with degrees
                                // converted to radians. For example, a distance of 20 at 45° gives
                                // dh = 20.
                                dh = (LiniaBiegu.OdstepOdKrawWewn*s + (Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X))*
                                     ((float) Math.Tan(LiniePrzekroju.KatLiniiWrzucie*(float) Math.PI/180));
                                ptGrot1.X = arrKeyPointsLB[0].X;
                                ptGrot1.Y = LiniePrzekroju.arrKeyPoints[0].Y + dh;
                                ptGrot2.X = ptGrot1.X + LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                                ptGrot2.Y = ptGrot1.Y + LiniaBiegu.GrotStrzalki.Wysokosc*s;
                                ptGrot3.X = ptGrot1.X - LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                                ptGrot3.Y = ptGrot2.Y;
                                gpLB1.AddLine(ptGrot1, ptGrot2);
                                gpLB1.AddLine(ptGrot1, ptGrot3);
                            }
                            // A background stroke comes first, so the head stands clear of tread
                            // lines under it.
                            g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpLB1);
                            g.DrawPath(penLB, gpLB1);
                            gpLB2.AddLines(arrKeyPointsLB);
                            g.DrawPath(penLB, gpLB2);
                        } //if(LiniaBiegu.GrotStrzalki.Typ == meldeFen.enGrotStrzalki.DwieLinie)
                        else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                        {
                            PointF ptGrot1 = new PointF(0f, 0f);
                            PointF ptGrot2 = new PointF(0f, 0f);
                            PointF ptGrot3 = new PointF(0f, 0f);
                            float dh = 0;
                            if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                            {
                                dh = (LiniaBiegu.OdstepOdKrawWewn*s + (Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X))*
                                     ((float) Math.Tan(LiniePrzekroju.KatLiniiWrzucie*(float) Math.PI/180));
                                ptGrot1.X = arrKeyPointsLB[0].X;
                                ptGrot1.Y = LiniePrzekroju.arrKeyPoints[0].Y + dh;
                                ptGrot2.X = ptGrot1.X + LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                                ptGrot2.Y = ptGrot1.Y + LiniaBiegu.GrotStrzalki.Wysokosc*s;
                                ptGrot3.X = ptGrot1.X - LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                                ptGrot3.Y = ptGrot2.Y;
                                gpLB1.AddLines(new PointF[] {ptGrot2, ptGrot3, ptGrot1});
                                gpLB1.CloseFigure();
                                if (LiniaBiegu.GrotStrzalki.Wypelnienie) g.FillPath(
                                    new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), gpLB1);
                            } //if(LiniePrzekroju.PolozenieWgBiegu == meldeFen.enPolozenieLPrzekr.Dolne)
                            // The triangle variant is stroked the same way, whether or not it was
                            // filled.
                            g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpLB1);
                            g.DrawPath(penLB, gpLB1);
                            if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                            {
                                // For Dolne the walking line is split into two pieces: one from
                                // the start up to the triangle base (ptGrot2.Y), and one from the
                                // apex (ptGrot1.Y) to the end. This keeps the line out of the
                                // triangle.
                                gpLB2.AddLine(arrKeyPointsLB[0].X, arrKeyPointsLB[0].Y, arrKeyPointsLB[0].X, ptGrot2.Y);
                                g.DrawPath(penLB, gpLB2);
                                gpLB2.Reset();
                                gpLB2.AddLine(arrKeyPointsLB[0].X, ptGrot1.Y, arrKeyPointsLB[1].X, arrKeyPointsLB[1].Y);
                                g.DrawPath(penLB, gpLB2);
                            }
                            else
                            {
                                gpLB2.AddLines(arrKeyPointsLB);
                                g.DrawPath(penLB, gpLB2);
                            }
                        } //else if(LiniaBiegu.GrotStrzalki.Typ == meldeFen.enGrotStrzalki.Normalny)
                    } //if(LiniePrzekroju.Pokaz)
                    else
                    {
                        // Without a section line the walking line is one straight segment.
                        gpLB2.AddLines(arrKeyPointsLB);
                        g.DrawPath(penLB, gpLB2);
                    } //else
                    // The main arrowhead is stroked last, so it lies over the line.
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpLB);
                    g.DrawPath(penLB, gpLB);

                    //punkt zaczepienia
                    float r2 = LiniaBiegu.PunktZaczepienia.Promien;
                    PointF p2 = new Point(0, 0);
                    p2.X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn*s;
                    p2.Y = arrKeyPoints[7].Y;
                    if (LiniaBiegu.PunktZaczepienia.Wypelnienie)
                    {
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), p2.X - r2*s, p2.Y - r2*s, r2*2*s, r2*2*s);
                    }
                    else
                    {
                        g.DrawEllipse(penLB, p2.X - r2*s, p2.Y - r2*s, r2*2*s, r2*2*s);
                    }
                } //if(LiniaBiegu.SposobRysowania == CatyBiegJakBezSpoczn || LiniaBiegu.SposobRysowania == UwzgledniajSpoczniki && TypSchodow == I_BezSpocznika)
                else if (LiniaBiegu.SposobRysowania == enTypLBiegu.UwzgledniajSpoczniki &&
                         TypSchodow == enTypSchodow.I_ZeSpocznikiem)
                {
                    PointF[] arrKeyPointsLB1 = new PointF[4];
                    GraphicsPath gpLB = new GraphicsPath();
                    arrKeyPointsLB1[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn*s;
                    arrKeyPointsLB1[0].Y = arrKeyPoints[7].Y;
                    arrKeyPointsLB1[1].X = arrKeyPointsLB1[0].X;
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // The first piece ends LiczbaStopniPrzed − 1 treads from the start, moved
                        // by the head height for a triangle. For example, with 6 steps, a tread of
                        // 25 and s = 2, that is 5 × 50 = 250 from the start.
                        arrKeyPointsLB1[1].Y = arrKeyPointsLB[0].Y -
                                               (((Spocznik2D) Spoczniki[0]).LiczbaStopniPrzed - 1)*((Bieg2D) Biegi[0]).Stopien.Szerokosc*s;
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        arrKeyPointsLB1[1].Y = arrKeyPointsLB[0].Y -
                                               (((Spocznik2D) Spoczniki[0]).LiczbaStopniPrzed - 1)*((Bieg2D) Biegi[0]).Stopien.Szerokosc*s +
                                               LiniaBiegu.GrotStrzalki.Wysokosc*s;
                    }

                    arrKeyPointsLB1[2].X = arrKeyPointsLB1[0].X;
                    // The second piece begins after that point plus the landing's Szerokosc·s.
                    arrKeyPointsLB1[2].Y = arrKeyPointsLB[0].Y -
                                           (((Spocznik2D) Spoczniki[0]).LiczbaStopniPrzed - 1)*((Bieg2D) Biegi[0]).Stopien.Szerokosc*s -
                                           ((Spocznik2D) Spoczniki[0]).Szerokosc*s;
                    arrKeyPointsLB1[3].X = arrKeyPointsLB1[0].X;
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // Both head types end the second piece at the same point as the
                        // single-line case.
                        arrKeyPointsLB1[3].Y = arrKeyPointsLB[1].Y;
                    }
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        arrKeyPointsLB1[3].Y = arrKeyPointsLB[1].Y;
                    }

                    GraphicsPath gpLB1 = new GraphicsPath();
                    PointF ptGrot1 = new PointF(0f, 0f);
                    PointF ptGrot2 = new PointF(0f, 0f);
                    PointF ptGrot3 = new PointF(0f, 0f);

                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        ptGrot1.X = arrKeyPointsLB[1].X - LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot1.Y = arrKeyPointsLB1[1].Y + LiniaBiegu.GrotStrzalki.Wysokosc*s;
                        ptGrot2.X = arrKeyPointsLB[1].X + LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot2.Y = ptGrot1.Y;
                        gpLB1.AddLine(arrKeyPointsLB1[1], ptGrot1);
                        gpLB1.AddLine(arrKeyPointsLB1[1], ptGrot2);
                    } //if(LiniaBiegu.GrotStrzalki.Typ == meldeFen.enGrotStrzalki.DwieLinie)
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        ptGrot1.X = arrKeyPointsLB[1].X - LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot1.Y = arrKeyPointsLB1[1].Y;
                        ptGrot2.X = arrKeyPointsLB[1].X + LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot2.Y = ptGrot1.Y;
                        ptGrot3.X = arrKeyPointsLB[1].X;
                        ptGrot3.Y = arrKeyPointsLB1[1].Y - LiniaBiegu.GrotStrzalki.Wysokosc*s;
                        gpLB1.AddLines(new PointF[] {ptGrot1, ptGrot2, ptGrot3});
                        gpLB1.CloseFigure();

                        // An unfilled triangle is still filled with background, so the line under
                        // it is hidden.
                        if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), gpLB1);
                        }
                        else
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gpLB1);
                        }
                    } //else if(LiniaBiegu.GrotStrzalki.Typ == meldeFen.enGrotStrzalki.Normalny)

                    gpLB.AddLine(arrKeyPointsLB1[0], arrKeyPointsLB1[1]);
                    Pen penLB = new Pen(Podglad.KolorUzytk.LiniaBiegu);
                    penLB.DashStyle = WzorLinii;
                    // The first piece runs from LB1[0] to LB1[1] and is followed by its head,
                    // drawn over a background stroke.
                    g.DrawPath(penLB, gpLB); //linia na spoczniku
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpLB1);
                    g.DrawPath(penLB, gpLB1);

                    //punkt zaczepienia
                    float r2 = LiniaBiegu.PunktZaczepienia.Promien;
                    PointF p2 = new Point(0, 0);
                    // The first start circle sits at the start of the first piece.
                    p2 = arrKeyPointsLB1[0];
                    if (LiniaBiegu.PunktZaczepienia.Wypelnienie)
                    {
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), p2.X - r2*s, p2.Y - r2*s, r2*2*s, r2*2*s);
                    }
                    else
                    {
                        g.DrawEllipse(penLB, p2.X - r2*s, p2.Y - r2*s, r2*2*s, r2*2*s);
                    }
                    gpLB.Reset();

                    //linia na pierwszym stopniu
                    gpLB1.Reset();
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        // The second head uses LB1[3].Y, which equals arrKeyPointsLB[1].Y, so it
                        // is placed like the single-line head.
                        ptGrot1.X = arrKeyPointsLB[1].X - LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot1.Y = arrKeyPointsLB1[3].Y + LiniaBiegu.GrotStrzalki.Wysokosc*s;
                        ptGrot2.X = arrKeyPointsLB[1].X + LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot2.Y = ptGrot1.Y;
                        gpLB1.AddLine(arrKeyPointsLB[1], ptGrot1);
                        gpLB1.AddLine(arrKeyPointsLB[1], ptGrot2);
                    } //if(LiniaBiegu.GrotStrzalki.Typ == meldeFen.enGrotStrzalki.DwieLinie)
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        ptGrot1.X = arrKeyPointsLB[1].X - LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot1.Y = arrKeyPointsLB1[3].Y;
                        ptGrot2.X = arrKeyPointsLB[1].X + LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                        ptGrot2.Y = ptGrot1.Y;
                        ptGrot3.X = arrKeyPointsLB[1].X;
                        ptGrot3.Y = arrKeyPointsLB[1].Y - LiniaBiegu.GrotStrzalki.Wysokosc*s;
                        gpLB1.AddLines(new PointF[] {ptGrot1, ptGrot2, ptGrot3});
                        gpLB1.CloseFigure();
                        if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), gpLB1);
                        }
                        else
                        {
                            g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gpLB1);
                        }
                    } //else if(LiniaBiegu.GrotStrzalki.Typ == meldeFen.enGrotStrzalki.Normalny)

                    // The second piece runs from just past the landing to the end. A fresh pen is
                    // created with the same colour and dash style.
                    gpLB.AddLine(arrKeyPointsLB1[2], arrKeyPointsLB1[3]);
                    penLB = new Pen(Podglad.KolorUzytk.LiniaBiegu);
                    penLB.DashStyle = WzorLinii;
                    g.DrawPath(penLB, gpLB);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpLB1);
                    g.DrawPath(penLB, gpLB1);
                    // The second start circle marks where the line resumes after the landing.
                    p2 = arrKeyPointsLB1[2];
                    if (LiniaBiegu.PunktZaczepienia.Wypelnienie)
                    {
                        g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), p2.X - r2*s, p2.Y - r2*s, r2*2*s, r2*2*s);
                    }
                    else
                    {
                        g.DrawEllipse(penLB, p2.X - r2*s, p2.Y - r2*s, r2*2*s, r2*2*s);
                    }
                    // Both paths are cleared, so only the section-line head built below is stroked
                    // at the end.
                    gpLB.Reset();
                    gpLB1.Reset();

                    //strzałka - linia przerywana do góry na schodach
                    if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
                    {
                        if (LiniePrzekroju.Pokaz)
                        {
                            PointF ptStart2 = new PointF(0f, 0f);
                            PointF ptKoniec2 = new PointF(0f, 0f);
                            PointF ptKoniec21 = new PointF(0f, 0f);
                            float dh = 0;
                            // The section-line crossing head is built only for the Dolne position,
                            // using the same tangent offset as the single-piece branch.
                            if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                            {
                                dh = (LiniaBiegu.OdstepOdKrawWewn*s + (Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X))*
                                     ((float) Math.Tan(LiniePrzekroju.KatLiniiWrzucie*(float) Math.PI/180));
                                ptStart2.X = arrKeyPointsLB[0].X;
                                ptStart2.Y = LiniePrzekroju.arrKeyPoints[0].Y + dh;
                                ptKoniec2.X = ptStart2.X + LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                                ptKoniec2.Y = ptStart2.Y + LiniaBiegu.GrotStrzalki.Wysokosc*s;
                                ptKoniec21.X = ptStart2.X - LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                                ptKoniec21.Y = ptKoniec2.Y;
                                gpLB.AddLine(ptStart2, ptKoniec2);
                                gpLB.AddLine(ptStart2, ptKoniec21);
                            }
                        }
                    } //if(LiniaBiegu.GrotStrzalki.Typ == meldeFen.enGrotStrzalki.DwieLinie)
                    else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
                    {
                        if (LiniePrzekroju.Pokaz)
                        {
                            PointF ptStart2 = new PointF(0f, 0f);
                            PointF ptKoniec2 = new PointF(0f, 0f);
                            PointF ptKoniec21 = new PointF(0f, 0f);
                            float dh = 0;
                            if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
                            {
                                dh = (LiniaBiegu.OdstepOdKrawWewn*s + (Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X))*
                                     ((float) Math.Tan(LiniePrzekroju.KatLiniiWrzucie*(float) Math.PI/180));
                                ptStart2.X = arrKeyPointsLB[0].X;
                                ptStart2.Y = LiniePrzekroju.arrKeyPoints[0].Y + dh;
                                ptKoniec2.X = ptStart2.X + LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                                ptKoniec2.Y = ptStart2.Y + LiniaBiegu.GrotStrzalki.Wysokosc*s;
                                ptKoniec21.X = ptStart2.X - LiniaBiegu.GrotStrzalki.Szerokosc/2f*s;
                                ptKoniec21.Y = ptKoniec2.Y;
                                gpLB.AddLines(new PointF[] {ptKoniec2, ptKoniec21, ptStart2});
                                gpLB.CloseFigure();

                                // An unfilled triangle is filled with background, so underlying
                                // lines stay hidden.
                                if (LiniaBiegu.GrotStrzalki.Wypelnienie)
                                {
                                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), gpLB);
                                }
                                else
                                {
                                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), gpLB);
                                }
                            } //if(LiniePrzekroju.PolozenieWgBiegu == meldeFen.enPolozenieLPrzekr.Dolne)
                        }
                    } //else if(LiniaBiegu.GrotStrzalki.Typ == meldeFen.enGrotStrzalki.Normalny)

                    // gpLB is empty unless a head was built above, so this stroke draws nothing in
                    // the other cases.
                    if (LiniePrzekroju.Pokaz)
                    {
                        g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), gpLB);
                        g.DrawPath(penLB, gpLB);
                    }
                } //else if(..)
            } //if(LiniaBiegu.Pokaz)

            // The ceiling opening is drawn as a rectangle anchored at point 6 of the maximal
            // outline. Its width is WymSrodk·s and its height WymDolny·s, and it uses the shared
            // pen cOtworWstropie.penOtwor.
            if (OS.Pokaz)
            {
                RectangleF r2 = new RectangleF();
                r2.X = Podglad.arrKeyPoints_MaxObrys[6].X;
                r2.Y = Podglad.arrKeyPoints_MaxObrys[6].Y;
                r2.Width = OS.WymSrodk*s;
                r2.Height = OS.WymDolny*s;
                g.DrawRectangle(cOtworWstropie.penOtwor, r2.X, r2.Y, r2.Width, r2.Height);
            } //if(OS.Pokaz)
        }
    }
}
