/*
 * Draws, on a GDI+ Graphics surface, an unfolded side view of a two-flight stair with one landing:
 * tread and riser rectangles, the upper and lower edges of the first Policzki board, dimension
 * lines and a dashed split line. When called with a fragment index it draws nothing and instead
 * stores that geometry in the class's liPol lists. Dimensions come from the first flight, the
 * first landing and the first board entry. The size from GetDrawingSize_RozwZewnPoliczka_Spocz is
 * fitted into the canvas, and steps are laid out from the bottom-right corner leftward and upward.
 * Edge corners come from intersecting neighbouring lines, and a vertical split one flight width
 * past the landing start divides the view. m_KierunekBiegu is inverted during the call and
 * restored before both returns, and minPt, maxPt and Podglad.WspSkaliPodgladu are updated along
 * the way.
 */
namespace SP_Data
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.Serialization;
    using RaldeRio.Cad2d;
    using GarbeLor;

    public partial class Schody_L : Schody2D, ISerializable
    {
        /// <summary>
        /// Returns the array from GetDrawingSize_RozwZewnPoliczka_Spocz unchanged. indexFragmPol of
        /// -1 draws to g. Any other value forces scale 1 and skips all drawing. Values 2, 3 and 5
        /// refill the liPol lists with the right part, the left part or the whole outline.
        /// </summary>
        protected SizeF[] RysujRozwZewnPoliczka_Spocz_v1(System.Drawing.Rectangle c, System.Drawing.Graphics g, int indexFragmPol)
        {
            SizeF[] sizeFs = new SizeF[2];
            // The usable area leaves a 2-pixel border, and outside print mode the toolbar height
            // is also taken off. For example, a 600-pixel control with a 30-pixel toolbar gives a
            // height of 568.
            int width = c.Width - 2;
            int height = (this.TrybRysowania == enTrybRysowania.Print) ? (c.Height - 2) : ((c.Height - base.PreviewFormToolbarHeight) - 2);
            base.UstawUkladWspolrz(c, g);
            // The incoming direction is saved here and written back to m_KierunekBiegu at both
            // returns, so the inversion on the next line lasts only for this call.
            enKierunekBiegu kierunekBiegu = base.KierunekBiegu;
            this.m_KierunekBiegu = (base.KierunekBiegu == enKierunekBiegu.Lewoskretne) ? enKierunekBiegu.Prawoskretne : enKierunekBiegu.Lewoskretne;
            if (base.KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // For a right-turning stair (swapped to Lewoskretne) the canvas is mirrored around the drawing width, so the
                // outer stringer is drawn as seen from the other side.
                g.TranslateTransform((float)width, 0f);
                g.ScaleTransform(-1f, 1f);
            }
            // Only index 0 is used, so every dimension below comes from the first landing and the
            // first board entry, plus the first flight's step.
            int indexPoliczka = 0;
            int indexSpocznika = 0;
            int liczbaStopniPrzed = ((Spocznik2D)base.Spoczniki[indexSpocznika]).LiczbaStopniPrzed;
            int liczbaStopniZa = ((Spocznik2D)base.Spoczniki[indexSpocznika]).LiczbaStopniZa;
            float szerDodatkowaPrzed = ((Spocznik2D)base.Spoczniki[indexSpocznika]).SzerDodatkowaPrzed;
            float szerDodatkowaZa = ((Spocznik2D)base.Spoczniki[indexSpocznika]).SzerDodatkowaZa;
            float wysokoscStopnia = ((Bieg2D)base.Biegi[0]).Stopien.Wysokosc;
            float szerokosc = ((Bieg2D)base.Biegi[0]).Stopien.Szerokosc;
            float szerokoscPlus = ((Bieg2D)base.Biegi[0]).Stopien.SzerokoscPlus;
            float wystepDolny = base.Policzki.PoliczkiCollection[indexPoliczka].WystepDolny;
            float odstepPionStopKrawGorna = base.Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna;
            float wysokoscPoliczka = base.Policzki.PoliczkiCollection[indexPoliczka].Wysokosc;
            float gruboscStopnicy = ((Bieg2D)base.Biegi[0]).Stopien.GruboscStopnicy;
            float nosek = ((Bieg2D)base.Biegi[0]).Stopien.Nosek;
            float gruboscPodstopnicy = ((Bieg2D)base.Biegi[0]).Stopien.GruboscPodstopnicy;
            float grubosc = base.Policzki.PoliczkiCollection[indexPoliczka].Grubosc;
            float info_OdstUkosnyStopKrawDolna = base.Policzki.PoliczkiCollection[indexPoliczka].Info_OdstUkosnyStopKrawDolna;
            float info_KatPoliczka = base.Policzki.PoliczkiCollection[indexPoliczka].Info_KatPoliczka;
            // The stored distance is measured along the slope, and multiplying by sin(90° −
            // angle), which is cos(angle), gives its vertical part. For example, 50 at 30° gives
            // 50 × 0.866 ≈ 43.3.
            float odstPionStopKrawDolna = info_OdstUkosnyStopKrawDolna * ((float)Math.Sin(((90.0 - info_KatPoliczka) * Math.PI) / 180.0));
            float szerokoscBiegu = ((Bieg2D)base.Biegi[0]).Szerokosc;
            PointF pt1 = new PointF();
            PointF pt2 = new PointF();
            c2dLine line = new c2dLine();
            c2dLine line2 = new c2dLine();
            Pen pen = new Pen(this.Podglad.KolorUzytk.Stopnie);
            RectangleF rectStopien = new RectangleF();
            RectangleF rectSpocznik = new RectangleF();
            bool isPodstopnica = ((Bieg2D)base.Biegi[0]).Stopien.IsPodstopnica;
            // Tread and riser rectangles are collected in screen coordinates in both modes; they
            // are painted only when indexFragmPol is -1.
            List<RectangleF> liStopnie = new List<RectangleF>();
            List<RectangleF> liPodstopnie = new List<RectangleF>();
            // Element 0 is the unscaled size of the whole view, and element 1 holds the margins,
            // which are truncated to int just below.
            sizeFs = this.GetDrawingSize_RozwZewnPoliczka_Spocz(indexSpocznika);
            float rysWidth = sizeFs[0].Width;
            float rysHeight = sizeFs[0].Height;
            int marginesX = (int)sizeFs[1].Width;
            int marginesY = (int)sizeFs[1].Height;
            // The smaller of the two ratios keeps the whole drawing visible. Example: width 800,
            // margin 100 and rysWidth 3500 give 0.2, while height 600, margin 100 and rysHeight
            // 2000 give 0.25. 0.2 is chosen, then multiplied by the zoom and clamped to
            // MIN_S..MAX_S.
            float skalaX = (width - marginesX) / rysWidth;
            float skalaY = (height - marginesY) / rysHeight;
            float skala = (skalaX < skalaY) ? skalaX : skalaY;
            skala *= (float)this.ZoomFactor;
            skala = (skala < Schody2D.MIN_S) ? Schody2D.MIN_S : skala;
            skala = (skala > Schody2D.MAX_S) ? Schody2D.MAX_S : skala;
            // When printing at a fixed scale, WspSkalowania replaces the fitted, zoomed and
            // clamped value entirely.
            if ((this.TrybRysowania == enTrybRysowania.Print) && (this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala))
            {
                skala = this.WspSkalowania;
            }
            // The preview scale is published before the fragment override, so calls that only
            // collect geometry still report the scale that drawing would use.
            this.Podglad.WspSkaliPodgladu = skala;
            if (indexFragmPol != -1)
            {
                // Fragment mode works at scale 1, so the stored coordinates are in drawing units
                // and the later divisions by skala leave them unchanged.
                skala = 1f;
            }
            // ptMin is the top-left corner of the drawing centred in the area. With width 800 and
            // a scaled drawing width of 700, its X is 50.
            PointF ptMin = new PointF((width - (rysWidth * skala)) / 2f, (height - (rysHeight * skala)) / 2f);
            this.Podglad.ptBlockInsertionPoint.X = ptMin.X;
            this.Podglad.ptBlockInsertionPoint.Y = ptMin.Y;
            // Drawings no wider than the board thickness plus 5 units are not laid out. The
            // direction is restored and nothing is drawn or stored; no clip has been set at this
            // point.
            if ((rysWidth * skala) <= ((grubosc * skala) + (5f * skala)))
            {
                this.m_KierunekBiegu = kierunekBiegu;
                return sizeFs;
            }
            RectangleF rect = new RectangleF();
            rect.X = ptMin.X - 1f;
            rect.Y = ptMin.Y - 1f;
            rect.Width = (rysWidth * skala) + 2f;
            rect.Height = (rysHeight * skala) + 2f;
            // The clip is the drawing box widened by one pixel on each side, so anything laid out
            // beyond it is cut off.
            g.SetClip(rect);
            PointF pt = new PointF();
            List<PointF> liPtMax = new List<PointF>();
            // liPtMax[0] is the bottom-right corner; all layout starts there and proceeds leftward
            // and upward.
            liPtMax.Insert(0, new PointF(ptMin.X + (rysWidth * skala), ptMin.Y + (rysHeight * skala)));
            List<PointF> liDolnePrzed = new List<PointF>();
            List<PointF> liGornePrzed = new List<PointF>();
            // poziomY tracks the current height and rises by one step height per step. Because it
            // starts the gap odstepPionStopKrawGorna above the bottom, each tread top ends up one
            // step above the previous one. Example with bottom 500, gap 10 and step 36: the first
            // top point is at Y 454 and its tread top at 464.
            float poziomY = liPtMax[0].Y - (odstepPionStopKrawGorna * skala);
            for (int i = 0; i < liczbaStopniPrzed; i++)
            {
                // Each step's top point lies wystepDolny in from the right edge, plus i tread
                // depths further left. The tread rectangle extends leftward from that point by the
                // depth plus szerokoscPlus.
                pt.X = liPtMax[0].X - (wystepDolny * skala) - ((i * szerokosc) * skala);
                pt.Y = poziomY - (wysokoscStopnia * skala);
                poziomY = pt.Y;
                liGornePrzed.Add(pt);
                rectStopien.X = (pt.X - (szerokosc * skala)) - (szerokoscPlus * skala);
                rectStopien.Y = pt.Y + (odstepPionStopKrawGorna * skala);
                rectStopien.Width = (szerokosc * skala) + (szerokoscPlus * skala);
                rectStopien.Height = gruboscStopnicy * skala;
                // Every step before the landing except the last becomes a tread; the last is
                // replaced by the landing block. With liczbaStopniPrzed of 1, this flight draws no
                // ordinary tread.
                if (i != (liczbaStopniPrzed - 1))
                {
                    if (indexFragmPol == -1)
                    {
                        g.DrawRectangle(pen, rectStopien.X, rectStopien.Y, rectStopien.Width, rectStopien.Height);
                    }
                    liStopnie.Add(rectStopien);
                    pt.X = rectStopien.X;
                    // The lower-edge point is the tread's left end, placed odstPionStopKrawDolna
                    // below the tread's underside.
                    pt.Y = (rectStopien.Y + (gruboscStopnicy * skala)) + (odstPionStopKrawDolna * skala);
                    liDolnePrzed.Add(pt);
                }
                if (i == (liczbaStopniPrzed - 1))
                {
                    // The landing block starts at the last step's top point and reaches left
                    // across szerDodatkowaPrzed, two flight widths, szerDodatkowaZa and
                    // szerokoscPlus, and its width is the sum of those terms. Example at scale 0.2
                    // with 100, 900, 50 and 30: 0.2 × (100 + 1800 + 50 + 30) = 396 pixels.
                    rectSpocznik.X = ((((pt.X - (szerDodatkowaPrzed * skala)) - ((2f * szerokoscBiegu) * skala)) - (szerDodatkowaZa * skala)) - (szerokoscPlus * skala));
                    rectSpocznik.Y = pt.Y + (odstepPionStopKrawGorna * skala);
                    rectSpocznik.Width = (((szerokoscPlus * skala) + (szerDodatkowaPrzed * skala)) + (szerDodatkowaZa * skala)) + ((2f * szerokoscBiegu) * skala);
                    rectSpocznik.Height = gruboscStopnicy * skala;
                    if (indexFragmPol == -1)
                    {
                        g.DrawRectangle(pen, rectSpocznik.X, rectSpocznik.Y, rectSpocznik.Width, rectSpocznik.Height);
                    }
                    liStopnie.Add(rectSpocznik);
                    pt.X = rectSpocznik.X;
                    pt.Y = (rectSpocznik.Y + (gruboscStopnicy * skala)) + (odstPionStopKrawDolna * skala);
                    liDolnePrzed.Add(pt);
                }
                // The riser uses the rectangle computed at the top of the loop, which is also set
                // for the landing step, so the landing gets a riser too. Its X is the rectangle's
                // right end pulled back by the nose and the riser thickness. Its height is the
                // step height less the tread thickness.
                if (isPodstopnica)
                {
                    rectStopien.X += (((szerokosc * skala) + (szerokoscPlus * skala)) - (nosek * skala)) - (gruboscPodstopnicy * skala);
                    rectStopien.Y += gruboscStopnicy * skala;
                    rectStopien.Width = gruboscPodstopnicy * skala;
                    rectStopien.Height = (wysokoscStopnia * skala) - (gruboscStopnicy * skala);
                    if (indexFragmPol == -1)
                    {
                        g.DrawRectangle(pen, rectStopien.X, rectStopien.Y, rectStopien.Width, rectStopien.Height);
                    }
                    liPodstopnie.Add(rectStopien);
                }
            }
            List<PointF> liDolneZa = new List<PointF>();
            List<PointF> liGorneZa = new List<PointF>();
            PointF ptKoniecPrzed = new PointF();
            // ptKoniecPrzed lies on the bottom line at the last before-landing top point's X,
            // moved left by szerDodatkowaPrzed. ptPoczatekZa is two flight widths further left.
            ptKoniecPrzed.X = ((liPtMax[0].X - (wystepDolny * skala)) - (((liczbaStopniPrzed - 1) * szerokosc) * skala)) - (szerDodatkowaPrzed * skala);
            ptKoniecPrzed.Y = liPtMax[0].Y;
            PointF ptPoczatekZa = new PointF();
            ptPoczatekZa.X = ptKoniecPrzed.X - ((2f * szerokoscBiegu) * skala);
            ptPoczatekZa.Y = liPtMax[0].Y;
            // The second flight keeps climbing from the height reached in the first, because
            // poziomY is not reset. Its first top point lies szerDodatkowaZa left of ptPoczatekZa,
            // which is exactly szerokoscPlus right of the landing block's left end. All of its
            // steps are ordinary treads.
            for (int j = 0; j < liczbaStopniZa; j++)
            {
                pt.X = (ptPoczatekZa.X - (szerDodatkowaZa * skala)) - ((j * szerokosc) * skala);
                pt.Y = poziomY - (wysokoscStopnia * skala);
                poziomY = pt.Y;
                liGorneZa.Add(pt);
                rectStopien.X = (pt.X - (szerokosc * skala)) - (szerokoscPlus * skala);
                rectStopien.Y = pt.Y + (odstepPionStopKrawGorna * skala);
                rectStopien.Width = (szerokosc * skala) + (szerokoscPlus * skala);
                rectStopien.Height = gruboscStopnicy * skala;
                if (indexFragmPol == -1)
                {
                    g.DrawRectangle(pen, rectStopien.X, rectStopien.Y, rectStopien.Width, rectStopien.Height);
                }
                liStopnie.Add(rectStopien);
                pt.X = rectStopien.X;
                pt.Y = (rectStopien.Y + (gruboscStopnicy * skala)) + (odstPionStopKrawDolna * skala);
                liDolneZa.Add(pt);
                if (isPodstopnica)
                {
                    rectStopien.X += (((szerokosc * skala) + (szerokoscPlus * skala)) - (nosek * skala)) - (gruboscPodstopnicy * skala);
                    rectStopien.Y += gruboscStopnicy * skala;
                    rectStopien.Width = gruboscPodstopnicy * skala;
                    rectStopien.Height = (wysokoscStopnia * skala) - (gruboscStopnicy * skala);
                    if (indexFragmPol == -1)
                    {
                        g.DrawRectangle(pen, rectStopien.X, rectStopien.Y, rectStopien.Width, rectStopien.Height);
                    }
                    liPodstopnie.Add(rectStopien);
                }
            }
            // The top dimension points are every step's top point, ordered right to left, closed
            // by the top-left corner ptMin.
            List<PointF> liDimGorne = new List<PointF>();
            foreach (PointF ptGornyPrzed in liGornePrzed)
            {
                liDimGorne.Add(ptGornyPrzed);
            }
            foreach (PointF ptGornyZa in liGorneZa)
            {
                liDimGorne.Add(ptGornyZa);
            }
            liDimGorne.Add(ptMin);
            // The lower dimension points follow the same right-to-left order.
            List<PointF> liDimDolne = new List<PointF>();
            foreach (PointF ptDolnyPrzed in liDolnePrzed)
            {
                liDimDolne.Add(ptDolnyPrzed);
            }
            foreach (PointF ptDolnyZa in liDolneZa)
            {
                liDimDolne.Add(ptDolnyZa);
            }
            // If the last lower point falls left of the drawing, compared at 0.1-pixel precision,
            // it is replaced by a point on the left border at the height of the point before it.
            if (Math.Round((double)liDimDolne[liDimDolne.Count - 1].X, 1) < Math.Round((double)ptMin.X, 1))
            {
                PointF ptDim = new PointF();
                ptDim.X = ptMin.X;
                ptDim.Y = liDimDolne[liDimDolne.Count - 2].Y;
                liDimDolne.RemoveAt(liDimDolne.Count - 1);
                liDimDolne.Add(ptDim);
            }
            // The corners of the drawing box are kept in fields after each layout that gets past
            // the size check.
            this.minPt = ptMin;
            this.maxPt = liPtMax[0];
            List<PointF> liKrawGorna = new List<PointF>();
            List<PointF> liKrawDolna = new List<PointF>();
            List<PointF> liPtsKraw = new List<PointF>();
            // The upper edge is approximated by straight runs through the first and last top point
            // of each flight, so there are at most four points. A flight with one step contributes
            // one point; a flight with two or more contributes two.
            if (liczbaStopniPrzed > 0)
            {
                liPtsKraw.Add(liGornePrzed[0]);
            }
            if (liczbaStopniPrzed > 1)
            {
                liPtsKraw.Add(liGornePrzed[liGornePrzed.Count - 1]);
            }
            if (liczbaStopniZa > 0)
            {
                liPtsKraw.Add(liGorneZa[0]);
            }
            if (liczbaStopniZa > 1)
            {
                liPtsKraw.Add(liGorneZa[liGorneZa.Count - 1]);
            }
            List<c2dLine> liLinieGorne = new List<c2dLine>();
            List<c2dLine> liLinieDolne = new List<c2dLine>();
            c2dLine lineRown1 = new c2dLine();
            c2dLine lineRown2 = new c2dLine();
            // lineBazowa is the horizontal through the bottom-right corner, and it is used only to
            // tell the two parallels apart.
            c2dLine lineBazowa = new c2dLine(liPtMax[0], new PointF(liPtMax[0].X + 10f, liPtMax[0].Y));
            for (int k = 1; k < liPtsKraw.Count; k++)
            {
                line = new c2dLine(liPtsKraw[k], liPtsKraw[k - 1]);
                liLinieGorne.Add(line);
                // Each run gets a parallel at the board height on either side. The run's own
                // crossing with the baseline lands in pt2, because the arguments are swapped, and
                // the first parallel's crossing lands in pt1. For a run rising to the left, the
                // lower parallel crosses further left, so pt1.X <= pt2.X picks lineRown1 as the
                // lower edge; otherwise lineRown2 is used.
                line.CreateParallelLines(wysokoscPoliczka * skala, ref lineRown1, ref lineRown2);
                lineRown1.IntersectInvinit(lineBazowa, ref pt1, ref pt2);
                line.IntersectInvinit(lineBazowa, ref pt2, ref pt1);
                if (pt1.X <= pt2.X)
                {
                    liLinieDolne.Add(lineRown1);
                }
                else
                {
                    liLinieDolne.Add(lineRown2);
                }
            }
            // Border lines frame both chains. The upper chain runs from the right border, inserted
            // first, through the runs to the top border. The lower chain runs from the bottom
            // border to the left border.
            line = new c2dLine(ptMin, new PointF(ptMin.X + 10f, ptMin.Y));
            liLinieGorne.Add(line);
            line = new c2dLine(ptMin, new PointF(ptMin.X, ptMin.Y + 10f));
            liLinieDolne.Add(line);
            line = new c2dLine(liPtMax[0], new PointF(liPtMax[0].X, liPtMax[0].Y + 10f));
            liLinieGorne.Insert(0, line);
            line = new c2dLine(liPtMax[0], new PointF(liPtMax[0].X + 10f, liPtMax[0].Y));
            liLinieDolne.Insert(0, line);
            float tolKata = 1f;
            float katA = 0f;
            float katB = 0f;
            float roznicaKata = 0f;
            // Corners are the intersections of neighbouring lines, kept only when their directions
            // differ by more than tolKata degrees. Slopes are converted to degrees with atan and
            // 180/π; a vertical border gives an infinite slope, which atan turns into ±90°.
            // Example: a 90° border against a 35° run differs by 55° and yields a corner, while
            // runs at 33.2° and 33.8° are merged.
            for (int m = 1; m < liLinieGorne.Count; m++)
            {
                // When IntersectInvinit returns zero, the pair is skipped and no corner is added
                // for it.
                if (liLinieGorne[m].IntersectInvinit(liLinieGorne[m - 1], ref pt1, ref pt2) != 0)
                {
                    katA = (float)(57.29577951308232 * Math.Atan((double)((liLinieGorne[m].EndPt.Y - liLinieGorne[m].StartPt.Y) / (liLinieGorne[m].EndPt.X - liLinieGorne[m].StartPt.X))));
                    katB = (float)(57.29577951308232 * Math.Atan((double)((liLinieGorne[m - 1].EndPt.Y - liLinieGorne[m - 1].StartPt.Y) / (liLinieGorne[m - 1].EndPt.X - liLinieGorne[m - 1].StartPt.X))));
                    roznicaKata = (katA > katB) ? (katA - katB) : (katB - katA);
                    if (roznicaKata > tolKata)
                    {
                        liKrawGorna.Add(pt1);
                    }
                }
            }
            // The lower chain is reduced to corners in the same way, with the same one-degree
            // tolerance.
            for (int n = 1; n < liLinieDolne.Count; n++)
            {
                if (liLinieDolne[n].IntersectInvinit(liLinieDolne[n - 1], ref pt1, ref pt2) != 0)
                {
                    katA = (float)(57.29577951308232 * Math.Atan((double)((liLinieDolne[n].EndPt.Y - liLinieDolne[n].StartPt.Y) / (liLinieDolne[n].EndPt.X - liLinieDolne[n].StartPt.X))));
                    katB = (float)(57.29577951308232 * Math.Atan((double)((liLinieDolne[n - 1].EndPt.Y - liLinieDolne[n - 1].StartPt.Y) / (liLinieDolne[n - 1].EndPt.X - liLinieDolne[n - 1].StartPt.X))));
                    roznicaKata = (katA > katB) ? (katA - katB) : (katB - katA);
                    if (roznicaKata > tolKata)
                    {
                        liKrawDolna.Add(pt1);
                    }
                }
            }
            // A last lower corner above the top border is moved down onto that border, keeping its
            // X.
            if (liKrawDolna[liKrawDolna.Count - 1].Y < ptMin.Y)
            {
                PointF ptOstatni = new PointF();
                ptOstatni.X = liKrawDolna[liKrawDolna.Count - 1].X;
                ptOstatni.Y = ptMin.Y;
                liKrawDolna[liKrawDolna.Count - 1] = ptOstatni;
            }
            // Likewise, a first lower corner lying right of the right border is moved onto that
            // border, keeping its Y.
            if (liKrawDolna[0].X > liPtMax[0].X)
            {
                PointF ptPierwszy = new PointF();
                ptPierwszy.X = liPtMax[0].X;
                ptPierwszy.Y = liKrawDolna[0].Y;
                liKrawDolna[0] = ptPierwszy;
            }
            this.RepairPtsList(liKrawGorna);
            this.RepairPtsList(liKrawDolna);
            // In fragment mode nothing more is drawn; the edges are cut at a vertical line and
            // copied into the liPol fields.
            if (indexFragmPol != -1)
            {
                // The split line stands one flight width left of ptKoniecPrzed. Drawing mode uses
                // the same X for the dashed line and for the split dimension.
                PointF ptKrawPionowa = new PointF(ptKoniecPrzed.X - (szerokoscBiegu * skala), liPtMax[0].Y);
                // For indexes below 4, each edge gets an extra point where it crosses the split.
                // The point is found on the first segment whose far end lies left of the split and
                // is inserted between that segment's ends, so both parts end exactly on the split.
                if (indexFragmPol < 4)
                {
                    int index = -1;
                    for (int p = 1; p < liKrawGorna.Count; p++)
                    {
                        if (liKrawGorna[p].X < ptKrawPionowa.X)
                        {
                            line = new c2dLine(liKrawGorna[p], liKrawGorna[p - 1]);
                            line2 = new c2dLine(ptKrawPionowa, new PointF(ptKrawPionowa.X, ptKrawPionowa.Y + 10f));
                            line.IntersectInvinit(line2, ref pt1, ref pt2);
                            index = p;
                            break;
                        }
                    }
                    if (index != -1)
                    {
                        liKrawGorna.Insert(index, pt1);
                    }
                    index = -1;
                    for (int q = 1; q < liKrawDolna.Count; q++)
                    {
                        if (liKrawDolna[q].X < ptKrawPionowa.X)
                        {
                            line = new c2dLine(liKrawDolna[q], liKrawDolna[q - 1]);
                            line2 = new c2dLine(ptKrawPionowa, new PointF(ptKrawPionowa.X, ptKrawPionowa.Y + 10f));
                            line.IntersectInvinit(line2, ref pt1, ref pt2);
                            index = q;
                            break;
                        }
                    }
                    // The lower crossing is limited to the bottom border, so the inserted point
                    // never lies below the drawing.
                    pt1.Y = (pt1.Y > liPtMax[0].Y) ? liPtMax[0].Y : pt1.Y;
                    if (index != -1)
                    {
                        liKrawDolna.Insert(index, pt1);
                    }
                }
                // Case 5 copies everything, including the split point and both dimension lists.
                // Case 2 keeps points and rectangles on or right of the split, and case 3 keeps
                // those on or left of it.
                switch (indexFragmPol)
                {
                    case 5:
                        {
                            this.liPolKrawGorna.Clear();
                            foreach (PointF ptGorny in liKrawGorna)
                            {
                                this.liPolKrawGorna.Add(ptGorny);
                            }
                            this.liPolKrawDolna.Clear();
                            foreach (PointF ptDolny in liKrawDolna)
                            {
                                this.liPolKrawDolna.Add(ptDolny);
                            }
                            this.liPolStopnie.Clear();
                            foreach (RectangleF rectSt in liStopnie)
                            {
                                this.liPolStopnie.Add(rectSt);
                            }
                            this.liPolPodstopnie.Clear();
                            foreach (RectangleF rectPodst in liPodstopnie)
                            {
                                this.liPolPodstopnie.Add(rectPodst);
                            }
                            this.liPol_KrawPionowa.Clear();
                            this.liPol_KrawPionowa.Add(ptKrawPionowa);
                            this.liPol_DimPtsGorne.Clear();
                            foreach (PointF ptDimGorny in liDimGorne)
                            {
                                this.liPol_DimPtsGorne.Add(ptDimGorny);
                            }
                            this.liPol_DimPtsDolne.Clear();
                            foreach (PointF ptDimDolny in liDimDolne)
                            {
                                this.liPol_DimPtsDolne.Add(ptDimDolny);
                            }
                            break;
                        }
                    case 2:
                        {
                            this.liPolKrawGorna.Clear();
                            foreach (PointF ptGorny in liKrawGorna)
                            {
                                if (ptGorny.X >= ptKrawPionowa.X)
                                {
                                    this.liPolKrawGorna.Add(ptGorny);
                                }
                            }
                            this.liPolKrawDolna.Clear();
                            foreach (PointF ptDolny in liKrawDolna)
                            {
                                if (ptDolny.X >= ptKrawPionowa.X)
                                {
                                    this.liPolKrawDolna.Add(ptDolny);
                                }
                            }
                            this.liPolStopnie.Clear();
                            foreach (RectangleF rectSt in liStopnie)
                            {
                                // A rectangle straddling the split passes both this test and the
                                // test in case 3, so it appears in both parts.
                                if ((rectSt.X >= ptKrawPionowa.X) || ((rectSt.X + rectSt.Width) > ptKrawPionowa.X))
                                {
                                    this.liPolStopnie.Add(rectSt);
                                }
                            }
                            this.liPolPodstopnie.Clear();
                            foreach (RectangleF rectPodst in liPodstopnie)
                            {
                                if ((rectPodst.X >= ptKrawPionowa.X) || ((rectPodst.X + rectPodst.Width) > ptKrawPionowa.X))
                                {
                                    this.liPolPodstopnie.Add(rectPodst);
                                }
                            }
                            break;
                        }
                    case 3:
                        {
                            this.liPolKrawGorna.Clear();
                            foreach (PointF ptGorny in liKrawGorna)
                            {
                                if (ptGorny.X <= ptKrawPionowa.X)
                                {
                                    this.liPolKrawGorna.Add(ptGorny);
                                }
                            }
                            // The left part gets an extra point placed grubosc to the right of its
                            // first point on each edge. grubosc is not multiplied by skala, which
                            // is 1 in this mode.
                            PointF ptGrubosc = new PointF(this.liPolKrawGorna[0].X + grubosc, this.liPolKrawGorna[0].Y);
                            this.liPolKrawGorna.Insert(0, ptGrubosc);
                            this.liPolKrawDolna.Clear();
                            foreach (PointF ptDolny in liKrawDolna)
                            {
                                if (ptDolny.X <= ptKrawPionowa.X)
                                {
                                    this.liPolKrawDolna.Add(ptDolny);
                                }
                            }
                            ptGrubosc = new PointF(this.liPolKrawDolna[0].X + grubosc, this.liPolKrawDolna[0].Y);
                            this.liPolKrawDolna.Insert(0, ptGrubosc);
                            this.liPolStopnie.Clear();
                            foreach (RectangleF rectSt in liStopnie)
                            {
                                if ((rectSt.X < ptKrawPionowa.X) || ((rectSt.X + rectSt.Width) <= ptKrawPionowa.X))
                                {
                                    this.liPolStopnie.Add(rectSt);
                                }
                            }
                            this.liPolPodstopnie.Clear();
                            foreach (RectangleF rectPodst in liPodstopnie)
                            {
                                if ((rectPodst.X < ptKrawPionowa.X) || ((rectPodst.X + rectPodst.Width) <= ptKrawPionowa.X))
                                {
                                    this.liPolPodstopnie.Add(rectPodst);
                                }
                            }
                            break;
                        }
                }
                // Consecutive equal points are removed. Indexes are collected first and removed
                // from the highest down so the earlier ones stay valid. Example: A, A, B, B gives
                // indexes 1 and 3 and leaves A, B; a run A, A, A collapses to A.
                List<int> duplikaty = new List<int>();
                for (int u = 1; u < this.liPolKrawGorna.Count; u++)
                {
                    if (this.liPolKrawGorna[u].Equals(this.liPolKrawGorna[u - 1]))
                    {
                        duplikaty.Add(u);
                    }
                }
                for (int v = duplikaty.Count - 1; v >= 0; v--)
                {
                    this.liPolKrawGorna.RemoveAt(duplikaty[v]);
                }
                duplikaty = new List<int>();
                for (int w = 1; w < this.liPolKrawDolna.Count; w++)
                {
                    if (this.liPolKrawDolna[w].Equals(this.liPolKrawDolna[w - 1]))
                    {
                        duplikaty.Add(w);
                    }
                }
                for (int x = duplikaty.Count - 1; x >= 0; x--)
                {
                    this.liPolKrawDolna.RemoveAt(duplikaty[x]);
                }
                PointF ptPrzesuniecie = PointF.Empty;
                RectangleF rectTmp = RectangleF.Empty;
                // The stored geometry is moved so that a reference point becomes the origin. For
                // cases 3 and 5 that point is the drawing's top-left corner; otherwise it is the
                // last top-edge point.
                if ((indexFragmPol == 3) || (indexFragmPol == 5))
                {
                    ptPrzesuniecie = new PointF(ptMin.X, ptMin.Y);
                }
                else
                {
                    ptPrzesuniecie = new PointF(this.liPolKrawGorna[this.liPolKrawGorna.Count - 1].X, this.liPolKrawGorna[this.liPolKrawGorna.Count - 1].Y);
                }
                int idx = 0;
                while (idx < this.liPolKrawGorna.Count)
                {
                    // Each value becomes (coordinate − reference) / skala. The object initializer
                    // overwrites the constructor arguments with exactly these values.
                    this.liPolKrawGorna[idx] = new PointF(this.liPolKrawGorna[idx].X - ptPrzesuniecie.X, this.liPolKrawGorna[idx].Y - ptPrzesuniecie.Y) { X = ((this.liPolKrawGorna[idx].X - ptPrzesuniecie.X) / skala), Y = ((this.liPolKrawGorna[idx].Y - ptPrzesuniecie.Y) / skala) };
                    idx++;
                }
                idx = 0;
                while (idx < this.liPolKrawDolna.Count)
                {
                    this.liPolKrawDolna[idx] = new PointF(this.liPolKrawDolna[idx].X - ptPrzesuniecie.X, this.liPolKrawDolna[idx].Y - ptPrzesuniecie.Y) { X = ((this.liPolKrawDolna[idx].X - ptPrzesuniecie.X) / skala), Y = ((this.liPolKrawDolna[idx].Y - ptPrzesuniecie.Y) / skala) };
                    idx++;
                }
                idx = 0;
                while (idx < this.liPolStopnie.Count)
                {
                    // Rectangles have their corner moved the same way, while their width and
                    // height are only divided by skala.
                    rectTmp = new RectangleF(this.liPolStopnie[idx].X - ptPrzesuniecie.X, this.liPolStopnie[idx].Y - ptPrzesuniecie.Y, this.liPolStopnie[idx].Width / skala, this.liPolStopnie[idx].Height / skala) { X = ((this.liPolStopnie[idx].X - ptPrzesuniecie.X) / skala), Y = ((this.liPolStopnie[idx].Y - ptPrzesuniecie.Y) / skala), Width = (this.liPolStopnie[idx].Width / skala), Height = (this.liPolStopnie[idx].Height / skala) };
                    this.liPolStopnie[idx] = rectTmp;
                    idx++;
                }
                idx = 0;
                while (idx < this.liPolPodstopnie.Count)
                {
                    rectTmp = new RectangleF(this.liPolPodstopnie[idx].X - ptPrzesuniecie.X, this.liPolPodstopnie[idx].Y - ptPrzesuniecie.Y, this.liPolPodstopnie[idx].Width / skala, this.liPolPodstopnie[idx].Height / skala) { X = ((this.liPolPodstopnie[idx].X - ptPrzesuniecie.X) / skala), Y = ((this.liPolPodstopnie[idx].Y - ptPrzesuniecie.Y) / skala), Width = (this.liPolPodstopnie[idx].Width / skala), Height = (this.liPolPodstopnie[idx].Height / skala) };
                    this.liPolPodstopnie[idx] = rectTmp;
                    idx++;
                }
                // The split point and both dimension lists get the same shift, so all stored
                // coordinates share one frame.
                idx = 0;
                while (idx < this.liPol_KrawPionowa.Count)
                {
                    this.liPol_KrawPionowa[idx] = new PointF(this.liPol_KrawPionowa[idx].X - ptPrzesuniecie.X, this.liPol_KrawPionowa[idx].Y - ptPrzesuniecie.Y) { X = ((this.liPol_KrawPionowa[idx].X - ptPrzesuniecie.X) / skala), Y = ((this.liPol_KrawPionowa[idx].Y - ptPrzesuniecie.Y) / skala) };
                    idx++;
                }
                idx = 0;
                while (idx < this.liPol_DimPtsGorne.Count)
                {
                    this.liPol_DimPtsGorne[idx] = new PointF(this.liPol_DimPtsGorne[idx].X - ptPrzesuniecie.X, this.liPol_DimPtsGorne[idx].Y - ptPrzesuniecie.Y) { X = ((this.liPol_DimPtsGorne[idx].X - ptPrzesuniecie.X) / skala), Y = ((this.liPol_DimPtsGorne[idx].Y - ptPrzesuniecie.Y) / skala) };
                    idx++;
                }
                idx = 0;
                while (idx < this.liPol_DimPtsDolne.Count)
                {
                    this.liPol_DimPtsDolne[idx] = new PointF(this.liPol_DimPtsDolne[idx].X - ptPrzesuniecie.X, this.liPol_DimPtsDolne[idx].Y - ptPrzesuniecie.Y) { X = ((this.liPol_DimPtsDolne[idx].X - ptPrzesuniecie.X) / skala), Y = ((this.liPol_DimPtsDolne[idx].Y - ptPrzesuniecie.Y) / skala) };
                    idx++;
                }
            }
            // Drawing mode repeats the coordinate setup and mirroring from the start of the method
            // before drawing dimensions and the outline.
            if (indexFragmPol == -1)
            {
                RectangleF bounds = new RectangleF(ptMin.X, ptMin.Y, rysWidth * skala, rysHeight * skala);
                base.UstawUkladWspolrz(c, g);
                if (base.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform((float)width, 0f);
                    g.ScaleTransform(-1f, 1f);
                }
                cLiniaWymiarowa wymiarowa = new cLiniaWymiarowa(g, base.KierunekBiegu, base.TypSchodow);
                wymiarowa.IloscMiejscPoPrzecinku = 2;
                wymiarowa.s = skala;
                wymiarowa.PominPionowe = false;
                wymiarowa.PominPoziome = false;
                // Step-by-step dimensions are labelled with one decimal place; the overall
                // dimensions further down switch back to two.
                wymiarowa.IloscMiejscPoPrzecinku = 1;
                // Each neighbouring pair of top points gets a dimension on the upper side. The box
                // spans the pair, so for two step points its width and height are the tread depth
                // and the step height.
                for (int y = 1; y < liDimGorne.Count; y++)
                {
                    bounds = new RectangleF(liDimGorne[y].X, liDimGorne[y].Y, Math.Abs((float)(liDimGorne[y - 1].X - liDimGorne[y].X)), Math.Abs((float)(liDimGorne[y - 1].Y - liDimGorne[y].Y)));
                    wymiarowa.RysujWgBBox2(liDimGorne[y], liDimGorne[y - 1], skala, bounds, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                // Pairs of lower-edge points are dimensioned the same way along the bottom.
                for (int z = 1; z < liDimDolne.Count; z++)
                {
                    bounds = new RectangleF(liDimDolne[z].X, liDimDolne[z].Y, Math.Abs((float)(liDimDolne[z - 1].X - liDimDolne[z].X)), Math.Abs((float)(liDimDolne[z - 1].Y - liDimDolne[z].Y)));
                    wymiarowa.RysujWgBBox2(liDimDolne[z], liDimDolne[z - 1], skala, bounds, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                bounds = new RectangleF(ptMin.X, ptMin.Y, rysWidth * skala, rysHeight * skala);
                wymiarowa.IloscMiejscPoPrzecinku = 2;
                // Along the bottom, the first dimension runs from the last lower point to the
                // split X and the second from the split to the bottom-right corner. The third
                // spans the same total and passes 1 where the others pass 0. The fourth measures
                // between the bottom-right corner and ptMin on the left side.
                wymiarowa.RysujWgBBox2(liDimDolne[liDimDolne.Count - 1], new PointF(ptKoniecPrzed.X - (szerokoscBiegu * skala), ptKoniecPrzed.Y), skala, bounds, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                wymiarowa.RysujWgBBox2(new PointF(ptKoniecPrzed.X - (szerokoscBiegu * skala), ptKoniecPrzed.Y), liPtMax[0], skala, bounds, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                wymiarowa.RysujWgBBox2(liDimDolne[liDimDolne.Count - 1], liPtMax[0], skala, bounds, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                wymiarowa.RysujWgBBox2(liPtMax[0], new PointF(ptMin.X, ptMin.Y), skala, bounds, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                // In curve mode the corner lists are drawn as GDI+ cardinal splines with the
                // configured tensions, and a list with a single point is skipped. Otherwise the
                // corners are joined by straight segments.
                if (this.TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (liKrawGorna.Count > 1)
                    {
                        g.DrawCurve(pen, liKrawGorna.ToArray(), this.CurveTension_KrawGornaPol);
                    }
                    if (liKrawDolna.Count > 1)
                    {
                        g.DrawCurve(pen, liKrawDolna.ToArray(), this.CurveTension_KrawDolnaPol);
                    }
                }
                else
                {
                    for (int a1 = 0; a1 < (liKrawGorna.Count - 1); a1++)
                    {
                        g.DrawLine(pen, liKrawGorna[a1], liKrawGorna[a1 + 1]);
                    }
                    for (int a2 = 0; a2 < (liKrawDolna.Count - 1); a2++)
                    {
                        g.DrawLine(pen, liKrawDolna[a2], liKrawDolna[a2 + 1]);
                    }
                }
                // These lines close the outline: the bottom-right corner joins the first corner of
                // each edge, and ptMin joins the last corner of each.
                g.DrawLine(pen, liPtMax[0], liKrawDolna[0]);
                g.DrawLine(pen, liPtMax[0], liKrawGorna[0]);
                g.DrawLine(pen, ptMin, liKrawGorna[liKrawGorna.Count - 1]);
                g.DrawLine(pen, ptMin, liKrawDolna[liKrawDolna.Count - 1]);
                // The split is drawn as a dashed line, 4 on and 4 off, running from the bottom
                // line to the top at the same X as the split dimension.
                Pen pen2 = new Pen(this.Podglad.KolorUzytk.Stopnie);
                float[] dashPattern = new float[2];
                dashPattern[0] = 4f;
                dashPattern[1] = 4f;
                pen2.DashPattern = dashPattern;
                g.DrawLine(pen2, new PointF(ptKoniecPrzed.X - (szerokoscBiegu * skala), liPtMax[0].Y), new PointF(ptKoniecPrzed.X - (szerokoscBiegu * skala), ptMin.Y));
            }
            // The caller's direction is restored before the normal return, matching the early
            // return above.
            this.m_KierunekBiegu = kierunekBiegu;
            return sizeFs;
        }
    }
}
