/*
 * Draws, on a WinForms Graphics surface, the unrolled side-board view of a straight stair run and
 * the plan of a landing, each with dimension and angle lines, and also computes the landing
 * corners without drawing. Each drawing method sizes its area from the target rectangle and fits
 * the model extent from a GetDrawingSize_ helper into it with one scale factor. That factor is
 * clamped to MIN_S..MAX_S or replaced by the fixed print scale, then published on Podglad with the
 * centred insertion point. RysujPoliczekWR_BezSpocz needs RysujRozwPoliczka_BezSpocz to fill the
 * liPol* member lists first, then rewrites those lists in place into screen coordinates.
 * Left-turning runs are mirrored by a translate plus ScaleTransform(-1, 1) pair, and fragments 1
 * and 3 temporarily swap the run direction field to get the opposite mirroring.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_I : GarbeLor.Schody2D, ISerializable
    {
        #region METODY RYSOWANIA POLICZKA I SPOCZNIKA
        /// <summary>
        /// Draws the stringer fragment selected by indexFragmPol and returns the two sizes from
        /// GetDrawingSize_PoliczekWR untouched. Fragments 2 and 3 get dimensions along their own
        /// point chains, reserved headroom and an optional handrail; every other index gets the
        /// full outline with per-edge, overall and angle dimensions. Side effects: the liPol* lists
        /// end up in screen coordinates, Podglad receives the scale and insertion point, and
        /// m_KierunekBiegu is flipped for fragments 1 and 3 and restored at the end.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_BezSpocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            #region INIT
            SizeF[] size = new SizeF[2];
            // Two pixels are kept off each axis; in preview mode the toolbar height also comes off
            // the height, so the fit uses only the visible area.
            int szerRys = c.Width - 2;
            int wysRys;
            if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print)
                wysRys = c.Height - 2;
            else
                wysRys = c.Height - this.PreviewFormToolbarHeight - 2;
            // Sets the base frame on g; the mirror below is layered on top of it, which is why the
            // same call-then-mirror pair is repeated wherever the frame is rebuilt.
            this.UstawUkladWspolrz(c, g);


            // The stored direction is kept so it can be written back at the end; fragments 1 and 3
            // swap Lewoskretne and Prawoskretne so they come out mirrored opposite to the other
            // fragments. Only the backing field changes, and the restore at the end covers exactly
            // the same two indices.
            GarbeLor.enKierunekBiegu kierBieguSurowy = this.KierunekBiegu;
            if (indexFragmPol == 1 || indexFragmPol == 3)
                this.m_KierunekBiegu = (kierBieguSurowy == GarbeLor.enKierunekBiegu.Lewoskretne) ? (GarbeLor.enKierunekBiegu.Prawoskretne) : (GarbeLor.enKierunekBiegu.Lewoskretne);

            // Mirror about the vertical axis: translating by the width and scaling X by -1 maps x
            // to szerRys - x, so the drawing stays inside the area.
            if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(szerRys, 0);
                g.ScaleTransform(-1, 1);
            }

            // Pens come from the preview's user colours: one for steps and risers, one for the top
            // railing, one for the stringer.
            Pen penStopnie = new Pen(this.Podglad.KolorUzytk.Stopnie);
            Pen penPoreczeGorn = new Pen(this.Podglad.KolorUzytk.Porecze);
            Pen penPoliczki = new Pen(this.Podglad.KolorUzytk.Policzki);

            RectangleF bBoxPols = new RectangleF();

            #endregion


            #region === DZIELENIE NA FRAGM. I LICZENIE WSP. ===


            // Must run first: it fills liPolKrawGorna, liPolKrawDolna, liPolStopnie,
            // liPolPodstopnie, liPol_KrawPionowa and both dimension point lists, which are all
            // read in model units below.
            this.RysujRozwPoliczka_BezSpocz(c, g, indexFragmPol);
            // size[0] is the model extent of the stringer and size[1] a margin in pixels that is
            // subtracted from the area before fitting.
            size = this.GetDrawingSize_PoliczekWR();

            float wysStSpocz, szerStSpocz;
            szerStSpocz = size[0].Width;
            wysStSpocz = size[0].Height;

            int szerRysEfekt, wysRysEfekt;
            szerRysEfekt = (int)size[1].Width;
            wysRysEfekt = (int)size[1].Height;


            // Only the first railing and first stringer entries supply these measures; the second
            // entries are read only for their Pokaz flags.
            float wysPoreczaBal = this.Porecze.PoreczeCollection[0].WysBalustrady;
            float odstGornej = this.Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float wystDolLewego = this.Policzki.PoliczkiCollection[0].WystepDolny;

            bool pokGoraPoreczaPion = this.Porecze.PoreczeCollection[0].Pokaz;
            bool pokDolPoreczaPion = this.Porecze.PoreczeCollection[1].Pokaz;
            
            // Headroom for the handrail: fragment 2 reserves it when the second railing is shown
            // and fragment 3 when the first is, equal to railing height minus the top offset.
            // Example: WysBalustrady 90 and OdstepPionStopKrawGorna 5 add 85 units above the
            // stringer.
            float dozysokReal = 0f;
            if (indexFragmPol == 2)
                if (pokDolPoreczaPion)
                    dozysokReal = wysPoreczaBal - odstGornej;
            if (indexFragmPol == 3)
                if (pokGoraPoreczaPion)
                    dozysokReal = wysPoreczaBal - odstGornej;

            // Only the local height grows; size[0] is a struct copy in the array and is returned
            // unchanged.
            wysStSpocz += dozysokReal;


            float skalaX, skalaY;
            // Per-axis fit with the smaller factor winning, so the whole extent fits. Example:
            // area 798 x 558, margins 100 x 100, extent 349 x 229 give skalaX 2.0 and skalaY 2.0;
            // with ZoomFactor 1.5, s becomes 3.0 before clamping.
            skalaX = (szerRys - szerRysEfekt) / szerStSpocz;
            skalaY = (wysRys - wysRysEfekt) / wysStSpocz;

            float s;

            s = (skalaX < skalaY) ? skalaX : skalaY;
            s *= (float)this.ZoomFactor;
            // Clamping comes after zoom so zooming cannot push past MIN_S or MAX_S; the print
            // override below bypasses the clamp.
            s = (s < GarbeLor.Schody2D.MIN_S) ? GarbeLor.Schody2D.MIN_S : s;
            s = (s > GarbeLor.Schody2D.MAX_S) ? GarbeLor.Schody2D.MAX_S : s;

            // wspSkalowania OBOWIAZUJACA KIEDY W USTAWIENIACH DRUKU PARAM SKALA JEST USTAWIONA (WtW lub ReFit)
            if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print &&
                this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
                s = this.WspSkalowania;

            // Stored on Podglad together with the insertion point below; the two describe the
            // mapping applied to the model lists.
            this.Podglad.WspSkaliPodgladu = s;


            PointF insPoint = new PointF();
            // Centres the enlarged extent; adding the headroom back to Y moves the stringer's own
            // origin down, so the reserved strip lies above it.
            insPoint.X = (szerRys - szerStSpocz * s) / 2;
            insPoint.Y = (wysRys - wysStSpocz * s) / 2;
            insPoint.Y += dozysokReal * s;

            this.Podglad.ptBlockInsertionPoint.X = insPoint.X;
            this.Podglad.ptBlockInsertionPoint.Y = insPoint.Y;

            g.ResetClip();


            PointF pTemp;
            List<PointF> pOpis = new List<PointF>();
            // pOpis[0] is the bottom-right corner of the stringer itself, without headroom: x =
            // insPoint.X + width*s, y = insPoint.Y + (height - headroom)*s. It closes the outline
            // and anchors several overall dimensions.
            pTemp = new PointF(); pTemp.X = insPoint.X + (szerStSpocz * s); pTemp.Y = insPoint.Y + (wysStSpocz * s); pTemp.Y -= dozysokReal * s; pOpis.Insert(0, pTemp);


            float xOffset = insPoint.X;
            float yOffset = insPoint.Y;
            RectangleF bBoxElem = new RectangleF();

            #endregion



            #region === TRANSFORMACJA DO SKALI ===

            #region KONTUR
            // Each point becomes model*s plus the insertion offset, overwriting the member lists;
            // every later read in this method uses these screen values.
            for (int i = 0; i < this.liPolKrawGorna.Count; i++)
            {
                pTemp = new PointF();
                pTemp.X = this.liPolKrawGorna[i].X * s;
                pTemp.X += xOffset;
                pTemp.Y = this.liPolKrawGorna[i].Y * s;
                pTemp.Y += yOffset;
                this.liPolKrawGorna[i] = pTemp;
            }
            for (int i = 0; i < this.liPolKrawDolna.Count; i++)
            {
                pTemp = new PointF();
                pTemp.X = this.liPolKrawDolna[i].X * s;
                pTemp.X += xOffset;
                pTemp.Y = this.liPolKrawDolna[i].Y * s;
                pTemp.Y += yOffset;
                this.liPolKrawDolna[i] = pTemp;
            }
            #endregion

            #region STOPNIE
            // Step and riser rectangles are scaled the same way, with position and size both
            // multiplied by s.
            for (int i = 0; i < this.liPolStopnie.Count; i++)
            {
                bBoxElem = new RectangleF();
                bBoxElem.X = this.liPolStopnie[i].X * s;
                bBoxElem.X += xOffset;
                bBoxElem.Y = (this.liPolStopnie[i].Y) * s;
                bBoxElem.Y += yOffset;
                bBoxElem.Width = this.liPolStopnie[i].Width * s;
                bBoxElem.Height = this.liPolStopnie[i].Height * s;
                this.liPolStopnie[i] = bBoxElem;
            }
            #endregion

            #region PODSTOPNIE
            for (int i = 0; i < this.liPolPodstopnie.Count; i++)
            {
                bBoxElem = new RectangleF();
                bBoxElem.X = this.liPolPodstopnie[i].X * s;
                bBoxElem.X += xOffset;
                bBoxElem.Y = this.liPolPodstopnie[i].Y * s;
                bBoxElem.Y += yOffset;
                bBoxElem.Width = this.liPolPodstopnie[i].Width * s;
                bBoxElem.Height = this.liPolPodstopnie[i].Height * s;
                this.liPolPodstopnie[i] = bBoxElem;
            }
            #endregion

            #region KRAW PION

            // elementy beda wymiarowane
                for (int i = 0; i < this.liPol_KrawPionowa.Count; i++)
                {
                    // The vertical edge and both dimension point lists get the same scale and
                    // offset, so the dimensions line up with the drawn edges.
                    pTemp = new PointF();
                    pTemp.X = this.liPol_KrawPionowa[i].X * s;
                    pTemp.X += xOffset;
                    pTemp.Y = this.liPol_KrawPionowa[i].Y * s;
                    pTemp.Y += yOffset;
                    this.liPol_KrawPionowa[i] = pTemp;
                }
                for (int i = 0; i < this.liPol_DimPtsGorne.Count; i++)
                {
                    pTemp = new PointF();
                    pTemp.X = this.liPol_DimPtsGorne[i].X * s;
                    pTemp.X += xOffset;
                    pTemp.Y = this.liPol_DimPtsGorne[i].Y * s;
                    pTemp.Y += yOffset;
                    this.liPol_DimPtsGorne[i] = pTemp;
                }
                for (int i = 0; i < this.liPol_DimPtsDolne.Count; i++)
                {
                    pTemp = new PointF();
                    pTemp.X = this.liPol_DimPtsDolne[i].X * s;
                    pTemp.X += xOffset;
                    pTemp.Y = this.liPol_DimPtsDolne[i].Y * s;
                    pTemp.Y += yOffset;
                    this.liPol_DimPtsDolne[i] = pTemp;
                }
              
            #endregion

            #region KORYGUJ PARAM LISTY <=2
            // When the first two bottom points lie on the same horizontal line, the one with the
            // larger X is dropped and the smaller kept. Exact float equality is used, so points
            // that differ only by rounding both stay.
            if (this.liPolKrawDolna.Count > 1)
            {
                if (this.liPolKrawDolna[0].Y == this.liPolKrawDolna[1].Y)
                {
                    if (this.liPolKrawDolna[0].X > this.liPolKrawDolna[1].X)
                        this.liPolKrawDolna.RemoveAt(0);
                    else
                        this.liPolKrawDolna.RemoveAt(1);
                }
            }
            #endregion

            #endregion

            #region CHWYTAK 2 DLA PODPIĘCIA POLCA

            bool pokPolewWR_1 = this.Policzki.PoliczkiCollection[0].Pokaz;
            bool pokPolewWR_2 = this.Policzki.PoliczkiCollection[1].Pokaz;
            // Left_Bot_Ext sits at the left edge, the top offset below insPoint; Left_Bot sits on
            // the bottom line, WystepDolny left of pOpis[0]. Example: insPoint (50, 40), offset 5
            // and s 2 give Left_Bot_Ext (50, 50). Both feed the paired bottom and left dimensions
            // in both fragment branches.
            PointF Left_Bot_Ext = new PointF(insPoint.X, insPoint.Y + (this.Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna * s));
            PointF Left_Bot = new PointF(pOpis[0].X - wystDolLewego * s, pOpis[0].Y);
            #endregion



            #region === RYSOWANIE WYMIAROWANIE ===

            cLiniaWymiarowa geomDim;
            #region POLICZEK


            // Fragments 2 and 3 dimension their own precomputed point chains; any other index
            // falls to the full-outline branch.
            if (indexFragmPol == 2 || indexFragmPol == 3)
            {
                // These local copies shadow the member lists of the same names; the loops below
                // read only the copies.
                List<PointF> liPol_DimPtsGorne = new List<PointF>();
                foreach (PointF pts in this.liPol_DimPtsGorne)
                    liPol_DimPtsGorne.Add(pts);

                List<PointF> liPol_DimPtsDolne = new List<PointF>();
                foreach (PointF pts in this.liPol_DimPtsDolne)
                    liPol_DimPtsDolne.Add(pts);

                bBoxPols = new RectangleF(insPoint.X, insPoint.Y, szerStSpocz * s, wysStSpocz * s);

                // Rebuilds the base frame and the mirror, so the dimension lines are drawn in the
                // same frame as set up in INIT.
                this.UstawUkladWspolrz(c, g);
                if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(szerRys, 0);
                    g.ScaleTransform(-1, 1);
                }
                geomDim = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
                geomDim.IloscMiejscPoPrzecinku = 2;
                geomDim.s = s;
                geomDim.PominPionowe = false; geomDim.PominPoziome = false;


                // Precision 1 applies to the segment dimensions of both chains; it is set back to
                // 2 before the overall dimensions.
                geomDim.IloscMiejscPoPrzecinku = 1;
                //gorna

                #region LOOP przod gora 2
                for (int i = 1; i < liPol_DimPtsGorne.Count; i++)
                {
                    // Segment i-1..i gets a box anchored at point i, sized by the absolute
                    // coordinate differences. Example: (120, 80) after (100, 60) gives a box at
                    // (120, 80) sized 20 x 20. The loops start at 1, so a chain with fewer than
                    // two points draws nothing.
                    bBoxElem = new RectangleF(liPol_DimPtsGorne[i].X, liPol_DimPtsGorne[i].Y, Math.Abs(liPol_DimPtsGorne[i - 1].X - liPol_DimPtsGorne[i].X), Math.Abs(liPol_DimPtsGorne[i - 1].Y - liPol_DimPtsGorne[i].Y));
                    geomDim.RysujWgBBox2(liPol_DimPtsGorne[i], liPol_DimPtsGorne[i - 1], s, bBoxElem, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                #endregion

                //dolna
                #region LOOP przod dol 2
                for (int i = 1; i < liPol_DimPtsDolne.Count; i++)
                {
                    bBoxElem = new RectangleF(liPol_DimPtsDolne[i].X, liPol_DimPtsDolne[i].Y, Math.Abs(liPol_DimPtsDolne[i - 1].X - liPol_DimPtsDolne[i].X), Math.Abs(liPol_DimPtsDolne[i - 1].Y - liPol_DimPtsDolne[i].Y));
                    geomDim.RysujWgBBox2(liPol_DimPtsDolne[i], liPol_DimPtsDolne[i - 1], s, bBoxElem, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                #endregion

                #region WYMIAROWANIE POLCA WR

                bBoxElem = new RectangleF(insPoint.X, insPoint.Y, szerStSpocz * s, wysStSpocz * s);
                geomDim.IloscMiejscPoPrzecinku = 2;
                // This box spans the stringer without the headroom strip and is the one passed to
                // every overall dimension below.
                bBoxElem = new RectangleF(insPoint.X, insPoint.Y, szerStSpocz * s, (wysStSpocz - dozysokReal) * s);

                // DOSTOSOWANE DO TYPU SCHODÓW I LINII WYM DLA FRAGM = 2 || FRAGM = 3
                if (indexFragmPol == 2 && pokPolewWR_2 == true || indexFragmPol == 3 && pokPolewWR_1 == true)
                {
                    geomDim.RysujWgBBox2(Left_Bot_Ext, Left_Bot, s, bBoxElem, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    geomDim.RysujWgBBox2(Left_Bot, Left_Bot_Ext, s, bBoxElem, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    if (dozysokReal != 0)
                    {
                        // Vertical dimension of the full railing height, measured up from
                        // Left_Bot_Ext; it is present only when headroom was reserved.
                        geomDim.RysujWgBBox2(Left_Bot_Ext, new PointF(Left_Bot_Ext.X, Left_Bot_Ext.Y - (wysPoreczaBal * s)), s, bBoxElem, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    }
                    // Last bottom dimension point to the corner, then corner to insPoint, both
                    // passed with trailing argument 1 rather than the 0 used for the segment
                    // dimensions.
                    geomDim.RysujWgBBox2(liPol_DimPtsDolne[liPol_DimPtsDolne.Count - 1], pOpis[0], s, bBoxElem, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    geomDim.RysujWgBBox2(pOpis[0], new PointF(insPoint.X, insPoint.Y), s, bBoxElem, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
                else
                {
                    geomDim.RysujWgBBox2(Left_Bot_Ext, Left_Bot, s, bBoxElem, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    geomDim.RysujWgBBox2(Left_Bot, Left_Bot_Ext, s, bBoxElem, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    if (dozysokReal != 0)
                    {
                        geomDim.RysujWgBBox2(Left_Bot_Ext, new PointF(Left_Bot_Ext.X, Left_Bot_Ext.Y - (wysPoreczaBal * s)), s, bBoxElem, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    }
                }
                #endregion
            }
            #endregion

            #region CALY
            else // rysowanie dla calosci bez wp.Pietro i wp.Podest
            {
                // Full-outline branch: the box covers the whole fitted extent. Each side is
                // dimensioned by consecutive edge segments with trailing argument 0, followed by
                // overall spans with 1 and 2.
                bBoxPols = new RectangleF(insPoint.X, insPoint.Y, szerStSpocz * s, wysStSpocz * s);
                this.UstawUkladWspolrz(c, g);
                if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(szerRys, 0);
                    g.ScaleTransform(-1, 1);
                }
                geomDim = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
                geomDim.IloscMiejscPoPrzecinku = 2;
                geomDim.s = s;

                #region LOOP przod dol
                // Needs at least one bottom point; with exactly one, the loop is skipped and only
                // the overall spans are drawn.
                for (int i = 0; i < this.liPolKrawDolna.Count - 1; i++)
                {
                    geomDim.RysujWgBBox2(this.liPolKrawDolna[i], this.liPolKrawDolna[i + 1], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                // Overall bottom spans: the whole bottom chain end to start, its first point to
                // pOpis[0], and its last point to pOpis[0].
                geomDim.RysujWgBBox2(this.liPolKrawDolna[this.liPolKrawDolna.Count - 1], this.liPolKrawDolna[0], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                geomDim.RysujWgBBox2(this.liPolKrawDolna[0], pOpis[0], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                geomDim.RysujWgBBox2(this.liPolKrawDolna[this.liPolKrawDolna.Count - 1], pOpis[0], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);
                #endregion

                #region LOOP przod gora
                for (int i = 0; i < this.liPolKrawGorna.Count - 1; i++)
                {
                    geomDim.RysujWgBBox2(this.liPolKrawGorna[i], this.liPolKrawGorna[i + 1], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                // Top spans use insPoint as the top-left corner, with the same 1 and 2 arguments
                // as the bottom side.
                geomDim.RysujWgBBox2(insPoint, this.liPolKrawGorna[this.liPolKrawGorna.Count - 1], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                geomDim.RysujWgBBox2(this.liPolKrawGorna[this.liPolKrawGorna.Count - 1], this.liPolKrawGorna[0], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                geomDim.RysujWgBBox2(insPoint, this.liPolKrawGorna[0], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);
                #endregion

                #region LOOP boki lewy 1 percpektywa
                // The left and right sides reuse the bottom and top chains with the lewa and prawa
                // edge selectors, closing each side through insPoint or pOpis[0].
                for (int i = 0; i < this.liPolKrawDolna.Count - 1; i++)
                {
                    geomDim.RysujWgBBox2(this.liPolKrawDolna[i], this.liPolKrawDolna[i + 1], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                }

                geomDim.RysujWgBBox2(this.liPolKrawDolna[0], this.liPolKrawDolna[this.liPolKrawDolna.Count - 1], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                geomDim.RysujWgBBox2(this.liPolKrawDolna[this.liPolKrawDolna.Count - 1], insPoint, s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                geomDim.RysujWgBBox2(this.liPolKrawDolna[0], insPoint, s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);
                #endregion

                #region LOOP boki prawy 1 percpektywa
                for (int i = 0; i < this.liPolKrawGorna.Count - 1; i++)
                {
                    geomDim.RysujWgBBox2(this.liPolKrawGorna[i], this.liPolKrawGorna[i + 1], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                }

                geomDim.RysujWgBBox2(pOpis[0], this.liPolKrawGorna[0], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                geomDim.RysujWgBBox2(this.liPolKrawGorna[0], this.liPolKrawGorna[this.liPolKrawGorna.Count - 1], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                geomDim.RysujWgBBox2(pOpis[0], this.liPolKrawGorna[this.liPolKrawGorna.Count - 1], s, bBoxPols, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);
                #endregion


                #region LOOP boki PERCEPKTYWA GORA (1 wersja z wymiar punktow)

                // LiPat collects the closed outline in drawing order: pOpis[0], the top chain as
                // stored, insPoint unless it equals the last top point exactly, then the bottom
                // chain reversed.
                List<PointF> LiPat = new List<PointF>();
                LiPat.Clear();
                LiPat.Add(pOpis[0]);
                for (int i = 0; i < this.liPolKrawGorna.Count; i++)
                {
                    LiPat.Add(this.liPolKrawGorna[i]);
                }
                if (!insPoint.Equals(this.liPolKrawGorna[this.liPolKrawGorna.Count - 1]))
                {
                    LiPat.Add(insPoint);
                }

                // The reversal is temporary so the bottom chain runs back toward pOpis[0]; it is
                // undone after the angle loop because the outline drawing relies on the original
                // order.
                this.liPolKrawDolna.Reverse();

                for (int i = 0; i < this.liPolKrawDolna.Count; i++)
                {
                    if (i == this.liPolKrawDolna.Count - 1)
                    {
                        // The reversed chain's final point is left out if it equals pOpis[0] after
                        // rounding to 0.1, so float noise from scaling does not create a
                        // zero-length closing edge. Example: 412.04 and 411.96 both round to
                        // 412.0.
                        PointF temp1 = new PointF((float)Math.Round(this.liPolKrawDolna[i].X, 1), (float)Math.Round(this.liPolKrawDolna[i].Y, 1));
                        PointF temp2 = new PointF((float)Math.Round(pOpis[0].X, 1), (float)Math.Round(pOpis[0].Y, 1));
                        if (!temp1.Equals(temp2))
                        {
                            LiPat.Add(this.liPolKrawDolna[i]);
                        }
                    }
                    else
                        LiPat.Add(this.liPolKrawDolna[i]);
                }

                geomDim.PominPionowe = true;
                geomDim.PominPoziome = true;
                // Each LiPat edge gets a free dimension at OdstepLiniiWym, including the closing
                // edge from the last vertex back to LiPat[0].
                for (int i = 0; i < LiPat.Count; i++)
                {
                    if (i == LiPat.Count - 1)
                    {
                        geomDim.RysujDowolnie(LiPat[i], LiPat[0], s, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    }
                    else
                        geomDim.RysujDowolnie(LiPat[i], LiPat[i + 1], s, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                }

                // An angle is marked at every vertex from its two neighbours, wrapping at both
                // ends; index 0 reads LiPat[1], which exists because LiPat holds pOpis[0] plus a
                // non-empty top chain.
                for (int i = 0; i < LiPat.Count; i++)
                {
                    if (i == 0)
                        geomDim.RysujMiareKata(LiPat[LiPat.Count - 1], LiPat[i], LiPat[i + 1], false);
                    else if (i == LiPat.Count - 1)
                        geomDim.RysujMiareKata(LiPat[i - 1], LiPat[i], LiPat[0], false);
                    else
                        geomDim.RysujMiareKata(LiPat[i - 1], LiPat[i], LiPat[i + 1], false);

                }
                // Restores the bottom chain's original order for the outline drawing.
                this.liPolKrawDolna.Reverse();

                #endregion

            }
            #endregion
            #endregion

            #region === OBCINANIE STREFY WYMIAROWANIA ===

            // Clips to the fitted extent plus one pixel on each side, intersected with the current
            // clip, so stringer lines and steps stay inside it. The clip is reset before the
            // handrail, which lies above the top edge.
            RectangleF rectClip = new RectangleF();
            rectClip.X = insPoint.X - 1;
            rectClip.Y = insPoint.Y - 1;
            rectClip.Width = szerStSpocz * s + 2;
            rectClip.Height = wysStSpocz * s + 2;
            g.SetClip(rectClip, CombineMode.Intersect);

            #endregion

            #region === RYSOWANIE POLCZEK === 
            // Fragment 2 follows the second stringer's flag; every other index follows the first.
            bool pokaz = (indexFragmPol == 2) ? pokPolewWR_2 : pokPolewWR_1;

            #region RYSUJ POLCZEK


            if (pokaz == true)
            {
                for (int i = 0; i < this.liPolKrawGorna.Count - 1; i++)
                {
                    g.DrawLine(penPoliczki, this.liPolKrawGorna[i], this.liPolKrawGorna[i + 1]);
                }

                for (int i = 0; i < this.liPolKrawDolna.Count - 1; i++)
                {
                    g.DrawLine(penPoliczki, this.liPolKrawDolna[i], this.liPolKrawDolna[i + 1]);
                }

                for (int i = 0; i < this.liPolKrawGorna.Count - 1; i++)
                {
                    g.DrawLine(penPoliczki, this.liPolKrawGorna[i], this.liPolKrawGorna[i + 1]);
                }

                for (int i = 0; i < this.liPolKrawDolna.Count - 1; i++)
                {
                    g.DrawLine(penPoliczki, this.liPolKrawDolna[i], this.liPolKrawDolna[i + 1]);
                }

                // Closing edges: pOpis[0] joins the first point of each chain, and insPoint joins
                // the last point of each, skipping the top one when it is the same point as
                // insPoint.
                g.DrawLine(penPoliczki, pOpis[0], this.liPolKrawDolna[0]);
                g.DrawLine(penPoliczki, pOpis[0], this.liPolKrawGorna[0]);
                if (!insPoint.Equals(this.liPolKrawGorna[this.liPolKrawGorna.Count - 1]))
                {
                    g.DrawLine(penPoliczki, insPoint, this.liPolKrawGorna[this.liPolKrawGorna.Count - 1]);
                }
                g.DrawLine(penPoliczki, insPoint, this.liPolKrawDolna[this.liPolKrawDolna.Count - 1]);

            }
            #endregion

            #region RYSUJ PODSTOPNIE I PODPODSTOPNIE
            // Steps and risers are drawn whether or not the stringer is shown, using the step pen
            // for both.
            foreach (RectangleF rect in this.liPolStopnie)
                g.DrawRectangle(penStopnie, rect.X, rect.Y, rect.Width, rect.Height);
            foreach (RectangleF rect in this.liPolPodstopnie)
                g.DrawRectangle(penStopnie, rect.X, rect.Y, rect.Width, rect.Height);
            #endregion

            #region RYSUJ PORECZ
            g.ResetClip();

            // poreczW ROZWINIĘTYM
            if (indexFragmPol == 2 || indexFragmPol == 3)
            {
                // The handrail is drawn only in the fragment views; it follows the top edge lifted
                // by railing height minus the top offset.
                float uchwytGrubosc = this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc;

                float offsetPorPiono = this.Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                float offsetBieguGoraPion = this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                float szerKrawStopnia = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

                //liczy szer ost stopnia jezeli wystaje on na poziomie kond gornego
                float szerKrawStopniaPION;
                // Horizontal run of the handrail end past the last top point: SzerokoscPlus plus
                // WystepPozaKrawGorna, plus one more Szerokosc when OstStopienNaWysKond is set.
                // Example: 30 + 5 + 25 = 60 units, which is 120 px at s 2.
                szerKrawStopniaPION = szerKrawStopnia + offsetBieguGoraPion;
                szerKrawStopniaPION = (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond == true) ? szerKrawStopniaPION + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc : szerKrawStopniaPION;

                // Same railing selection as for the headroom: fragment 2 reads the second railing,
                // fragment 3 the first.
                pokGoraPoreczaPion = (indexFragmPol == 2) ? this.Porecze.PoreczeCollection[1].Pokaz : this.Porecze.PoreczeCollection[0].Pokaz;

                if (pokGoraPoreczaPion == true)
                {
                    List<PointF> poDimOdPorecz = new List<PointF>();
                    foreach (PointF poDim in this.liPolKrawGorna)
                        poDimOdPorecz.Add(new PointF(poDim.X, poDim.Y - (wysPoreczaBal * s) + (offsetPorPiono * s)));

                    // Extends the rail horizontally left from its last point by the computed run,
                    // which also ensures at least two points for the indexing below when the top
                    // chain is non-empty.
                    poDimOdPorecz.Add(new PointF(poDimOdPorecz[poDimOdPorecz.Count - 1].X - (szerKrawStopniaPION * s), poDimOdPorecz[poDimOdPorecz.Count - 1].Y));

                    List<PointF> listofPoints = new List<PointF>();
                    // Second polyline offset by handrail thickness times s on side -1; the two
                    // polylines and the end lines drawn after them form the rail outline.
                    listofPoints = this.GetPointsOfPararellLine(poDimOdPorecz, uchwytGrubosc * s, -1);

                    for (int i = 0; i < poDimOdPorecz.Count - 1; i++)
                        g.DrawLine(penPoreczeGorn, poDimOdPorecz[i], poDimOdPorecz[i + 1]);

                    for (int i = 0; i < listofPoints.Count - 1; i++)
                        g.DrawLine(penPoreczeGorn, listofPoints[i], listofPoints[i + 1]);

                    // End caps join the first points and the last points of the two polylines.
                    g.DrawLine(penPoreczeGorn, poDimOdPorecz[0], listofPoints[0]);
                    g.DrawLine(penPoreczeGorn, poDimOdPorecz[poDimOdPorecz.Count - 1], listofPoints[listofPoints.Count - 1]);

                    g.DrawLine(penPoreczeGorn, poDimOdPorecz[poDimOdPorecz.Count - 1], poDimOdPorecz[poDimOdPorecz.Count - 2]);
                    g.DrawLine(penPoreczeGorn, listofPoints[listofPoints.Count - 1], listofPoints[listofPoints.Count - 2]);
                }
            }

            #endregion


            if (indexFragmPol == 1 || indexFragmPol == 3)
            {
                // Writes back the stored direction and rebuilds the frame with the matching
                // mirror, so g is left in the unswapped frame after this call.
                this.m_KierunekBiegu = kierBieguSurowy;
                this.UstawUkladWspolrz(c, g);
                if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(szerRys, 0);
                    g.ScaleTransform(-1, 1);
                }
            }
            #endregion

            #region

            return size;

            #endregion

        }

        /// <summary>
        /// Draws the plan of landing indexSpocz as a rectangle with two bounding-box dimensions, a
        /// free dimension on each side and an angle mark at each corner, and returns the sizes from
        /// GetDrawingSize_Spocznik. Fitting, zoom, clamping and the print-scale override follow the
        /// same rules as the stringer view.
        /// </summary>
        protected override SizeF[] RysujSpocznik(Rectangle c, Graphics g, int indexSpocz)
        {
            SizeF[] size = new SizeF[2];

            int szerRys = c.Width - 2;
            int wysRys;
            if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print)
                wysRys = c.Height - 2;
            else
                wysRys = c.Height - this.PreviewFormToolbarHeight - 2;



            #region INIT
            this.UstawUkladWspolrz(c, g);
            if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(szerRys, 0);
                g.ScaleTransform(-1, 1);
            }


            float szerBiegu = ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
            float szerKrawStopnia = (float)((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;
            float szerSpocznika = ((GarbeLor.Spocznik2D)this.Spoczniki[indexSpocz]).Szerokosc;
            // An indent counts only when its stringer is shown: the second stringer supplies the
            // left indent and the first the right one.
            float wciecieLewy = (this.Policzki.PoliczkiCollection[1].Pokaz) ? this.Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0;
            float wciecieProwy = (this.Policzki.PoliczkiCollection[0].Pokaz) ? this.Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0;


            size = GetDrawingSize_Spocznik(indexSpocz);
            float skala;
            float spWys, spSzer;
            spWys = size[0].Height;
            spSzer = size[0].Width;
            int ptSzerEfekt;
            int ptWysEfekt;
            ptSzerEfekt = (int)(size[1].Width);
            ptWysEfekt = (int)(size[1].Height);
            float skalaX, skalaY;
            skalaX = (szerRys - ptSzerEfekt) / spSzer;
            skalaY = (wysRys - ptWysEfekt) / spWys;

            skala = (skalaX < skalaY) ? skalaX : skalaY;
            skala *= (float)this.ZoomFactor;
            skala = (skala < GarbeLor.Schody2D.MIN_S) ? GarbeLor.Schody2D.MIN_S : skala;
            skala = (skala > GarbeLor.Schody2D.MAX_S) ? GarbeLor.Schody2D.MAX_S : skala;


            // wspSkalowania OBOWIAZUJACA KIEDY W USTAWIENIACH DRUKU PARAM SKALA JEST USTAWIONA (WtW lub ReFit)
            if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print &&
                this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
                skala = this.WspSkalowania;


            this.Podglad.WspSkaliPodgladu = (float)skala;
            PointF[] points = new PointF[4];
            // Centred without any headroom; the same point is published on Podglad as in the
            // stringer view.
            PointF insPoint = new PointF((szerRys - spSzer * skala) / 2, (wysRys - spWys * skala) / 2);

            this.Podglad.ptBlockInsertionPoint.X = insPoint.X;
            this.Podglad.ptBlockInsertionPoint.Y = insPoint.Y;

            #endregion

            #region Tworzenie Kluczowych Pkt
            // Corners: [0] bottom-right, [1] top-right, [2] top-left at insPoint, [3] bottom-left.
            // Height is landing width plus step edge width; width is run width plus both indents.
            // Example at skala 2: 100 + 30 gives 260 px, and 90 + 2 + 2 gives 188 px.
            points[2].X = insPoint.X;
            points[2].Y = insPoint.Y;

            points[3].X = points[2].X;
            points[3].Y = points[2].Y + szerSpocznika * skala + szerKrawStopnia * skala;

            points[0].X = points[3].X + szerBiegu * skala + wciecieLewy * skala + wciecieProwy * skala;
            points[0].Y = points[3].Y;

            points[1].X = points[0].X;
            points[1].Y = points[2].Y;

            for (int i = 0; i < 4; i++)
            {
                // Copied into Podglad.arrKeyPoints, whose first four entries must exist; GetBBox
                // derives the dimension box from them.
                this.Podglad.arrKeyPoints[i].X = points[i].X;
                this.Podglad.arrKeyPoints[i].Y = points[i].Y;
            }
            RectangleF bBox = GetBBox(this.Podglad.arrKeyPoints);
            #endregion

            #region LINIE WYMIAROW

            // Rebuilds the base frame without re-applying the left-turn mirror; the dimensions and
            // the outline below are all drawn after this call.
            this.UstawUkladWspolrz(c, g);
            cLiniaWymiarowa geomDim = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
            geomDim.IloscMiejscPoPrzecinku = 2;
            geomDim.s = skala;
            // Bottom width [3]->[0] and left height [3]->[2], both measured against the corners'
            // bounding box.
            geomDim.RysujWgBBox2(points[3], points[0], skala, bBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            geomDim.RysujWgBBox2(points[3], points[2], skala, bBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

            // Free dimensions on all four sides, with the last one closing [3]->[0], at the
            // negative offset; the flag is set only for this loop.
            geomDim.PominPionowePoziome = true;
            for (int i = 0; i < points.GetLength(0); i++)
            {
                if (i == points.GetLength(0) - 1)
                {
                    geomDim.RysujDowolnie(points[i], points[0], skala, (float)(-cLiniaWymiarowa.OdstepLiniiWym), true);
                    continue;
                }
                geomDim.RysujDowolnie(points[i], points[i + 1], skala, (float)(-cLiniaWymiarowa.OdstepLiniiWym), true);
            }
            geomDim.PominPionowePoziome = false;

            // Angle mark at each corner from its two neighbours, wrapping at both ends.
            for (int i = 0; i < points.GetLength(0); i++)
            {
                if (i == 0)
                    geomDim.RysujMiareKata(points[points.GetLength(0) - 1], points[i], points[i + 1], false);
                else if (i == points.GetLength(0) - 1)
                    geomDim.RysujMiareKata(points[i - 1], points[i], points[0], false);
                else
                    geomDim.RysujMiareKata(points[i - 1], points[i], points[i + 1], false);

            }
            #endregion

            // The outline is a closed path through the four corners in array order, drawn with the
            // step pen.
            GraphicsPath pathPOL = new GraphicsPath();
            pathPOL.AddLines(points);
            pathPOL.CloseFigure();
            Pen penStopnie = new Pen(this.Podglad.KolorUzytk.Stopnie);
            g.DrawPath(penStopnie, pathPOL);

            return size;
        }
        #endregion

        /// <summary>
        /// Computes the same four landing corners at scale 1 without drawing and returns them in
        /// order [0]..[3]. The offset is still the centring in the pixel area, applied to the
        /// unscaled extent. Example: area width 798 and extent 300 give X 249.
        /// </summary>
        public override List<PointF> ObliczWspSpocznika(Rectangle c, Graphics g, int indexSpocz)
        {
            List<PointF> Punkty = new List<PointF>();
            int szerRys = c.Width - 2;
            int wysRys;
            if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print)
                wysRys = c.Height - 2;
            else
                wysRys = c.Height - this.PreviewFormToolbarHeight - 2;


            #region INIT
            this.UstawUkladWspolrz(c, g);
            if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(szerRys, 0);
                g.ScaleTransform(-1, 1);
            }


            float szerBiegu = ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
            float szerKrawStopnia = (float)((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;
            float szerSpocznika = ((GarbeLor.Spocznik2D)this.Spoczniki[indexSpocz]).Szerokosc;
            float wciecieLewy = (this.Policzki.PoliczkiCollection[1].Pokaz) ? this.Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0;
            float wciecieProwy = (this.Policzki.PoliczkiCollection[0].Pokaz) ? this.Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0;

            float skala;
            SizeF[] size = GetDrawingSize_Spocznik(indexSpocz);
            float spWys, spSzer;
            spWys = size[0].Height;
            spSzer = size[0].Width;


            skala = 1;
            PointF[] points = new PointF[4];
            PointF insPoint = new PointF((szerRys - spSzer * skala) / 2, (wysRys - spWys * skala) / 2);

            #endregion

            #region Tworzenie Kluczowych Pkt
            points[2].X = insPoint.X;
            points[2].Y = insPoint.Y;

            points[3].X = points[2].X;
            points[3].Y = points[2].Y + szerSpocznika * skala + szerKrawStopnia * skala;

            points[0].X = points[3].X + szerBiegu * skala + wciecieLewy * skala + wciecieProwy * skala;
            points[0].Y = points[3].Y;

            points[1].X = points[0].X;
            points[1].Y = points[2].Y;

            // Discards the transform set in INIT, leaving g with an identity transform on return;
            // nothing is drawn with that transform.
            g.ResetTransform();

            Punkty.Clear();
            foreach (PointF pt in points)
            {
                Punkty.Add(pt);
            }
            return Punkty;
            #endregion
        }
    }
}
