/*
 * Draws one step of a curved flight as a scaled, dimensioned plan that is centred in the panel and
 * mirrored for left-turning runs. It also returns a size pair for another drawing, built from the
 * first flight and one Policzki entry. RysujOstatniStopien gets the step outline from
 * GetDrawingBBox_OstatniStopien and fits it to the panel with one scale, which it stores in
 * Podglad.WspSkaliPodgladu. It then draws the dimension lines, the angle marks, two arcs and the
 * straight edges.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using GarbeLor;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace SP_Data
{
    public partial class Schody_O : GarbeLor.Schody2D, ISerializable
    {
        /// <summary>
        /// Returns the pair from GetDrawingBBox_OstatniStopien unchanged: element 0 is the
        /// outline's width and height, and element 1 is the room kept for dimension lines.
        /// </summary>
        protected override SizeF[] RysujOstatniStopien(Rectangle c, Graphics g, int index)
        {
            SizeF[] DrawingBBox = new SizeF[2];
            int panelWidth = c.Width - 2;
            int panelHeigth;
            if (TrybRysowania == enTrybRysowania.Print)
            {
                panelHeigth = c.Height - 2;
            }
            else
            {
                // Outside print mode, the preview toolbar height is taken from the usable height;
                // in both modes a 2-pixel margin is removed.
                panelHeigth = c.Height - PreviewFormToolbarHeight - 2;
            }

            UstawUkladWspolrz(c, g);
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // Together with the next line this maps x to panelWidth - x, so a left-turning
                // step is drawn as the mirror image of a right-turning one.
                g.TranslateTransform(panelWidth, 0);
                g.ScaleTransform(-1, 1);
            }
            float w1 = 0;
            float w2 = 0;
            // The indents count only for a shown entry and are otherwise zero. Entry 1 reduces the
            // inner radius and entry 0 enlarges the outer radius, here and in the arcs below.
            if (Policzki.PoliczkiCollection[1].Pokaz == true)
            {
                w1 = Policzki.PoliczkiCollection[1].WciecieNaStopnice;
            }
            if (Policzki.PoliczkiCollection[0].Pokaz == true)
            {
                w2 = Policzki.PoliczkiCollection[0].WciecieNaStopnice;
            }
            float s;
            StopienInfo stepInfo = null;
            // stepInfo is set only through this ref call, and the next line dereferences it.
            DrawingBBox = GetDrawingBBox_OstatniStopien(ref stepInfo, index);
            stepInfo.ObliczDlugBokow(KatStopnia, PromienWewn - w1, PromienZewn + w2);
            float width = DrawingBBox[0].Width;
            float height = DrawingBBox[0].Height;
            int dimensionLine1Height = (int)DrawingBBox[1].Width;
            int dimensionLine2Height = (int)DrawingBBox[1].Height;
            float s1 = (panelWidth - dimensionLine1Height) / width;
            float s2 = (panelHeigth - dimensionLine2Height) / height;
            // Taking the smaller ratio keeps the whole outline visible. For example, a 400x300
            // panel with 100 reserved each way and a 150x50 outline gives s1 = 2, s2 = 4, so s = 2
            // before zoom and clamping.
            s = s1 < s2 ? s1 : s2;
            s = s * (float)ZoomFactor;
            s = s < Schody2D.MIN_S ? Schody2D.MIN_S : s;
            s = s > Schody2D.MAX_S ? Schody2D.MAX_S : s;
            if (TrybRysowania == enTrybRysowania.Print)
            {
                // In print with a fixed scale, WspSkalowania replaces s, and the clamp above does
                // not apply to it.
                if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                {
                    s = WspSkalowania;
                }
            }

            Podglad.WspSkaliPodgladu = s;

            PointF[] p = new PointF[stepInfo.Wspolrzedne.Count];
            // This is the top-left corner that centres a box of width*s by height*s in the panel.
            PointF pointBBox = new PointF((panelWidth - width * s) / 2.0F, (panelHeigth - height * s) / 2.0F);
            for (int i = 0; i < stepInfo.Wspolrzedne.Count; i++)
            {
                // The coordinates are scaled in place, so stepInfo keeps the scaled values.
                stepInfo.Wspolrzedne[i].X *= s;
                stepInfo.Wspolrzedne[i].Y *= s;
            }

            for (int i = 0; i < stepInfo.Wspolrzedne.Count; i++)
            {
                p[i].X = (float)stepInfo.Wspolrzedne[i].X;
                p[i].Y = (float)stepInfo.Wspolrzedne[i].Y;
            }
            RectangleF bBox = GetBBox(p);

            // These offsets move the points' bounding box so that its top-left corner lands on
            // pointBBox. bBox is then recomputed so that the dimension placement uses the centred
            // box.
            float offsetX2 = pointBBox.X - bBox.X;
            float offsetY2 = pointBBox.Y - bBox.Y;
            for (int i = 0; i < stepInfo.Wspolrzedne.Count; i++)
            {
                p[i].X += offsetX2;
                p[i].Y += offsetY2;
            }
            bBox = GetBBox(p);

            UstawUkladWspolrz(c, g);
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(panelWidth, 0);
                g.ScaleTransform(-1, 1);
            }

            cLiniaWymiarowa lin = new cLiniaWymiarowa(g, base.KierunekBiegu, TypSchodow);
            lin.IloscMiejscPoPrzecinku = 2;
            lin.s = s;
            // The last argument is 1 only for the overall width and height dimensions and 0 for
            // the edge dimensions.
            lin.RysujWgBBox2(p[3], p[0], s, bBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            lin.RysujWgBBox2(p[0], p[1], s, bBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            lin.RysujWgBBox2(new PointF(bBox.Left, bBox.Bottom), new PointF(bBox.Right, bBox.Bottom), s, bBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

            lin.RysujWgBBox2(p[3], p[2], s, bBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
            lin.RysujWgBBox2(p[2], p[1], s, bBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);

            lin.RysujWgBBox2(p[3], p[2], s, bBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
            lin.RysujWgBBox2(p[0], p[1], s, bBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
            lin.RysujWgBBox2(p[1], p[2], s, bBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
            lin.RysujWgBBox2(new PointF(bBox.Right, bBox.Bottom), new PointF(bBox.Right, bBox.Top), s, bBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

            // The points are treated as a closed polygon, so the last edge runs back to p[0].
            for (int i = 0; i < p.GetLength(0); i++)
            {
                if (i == p.GetLength(0) - 1)
                {
                    lin.RysujDowolnie(p[i], p[0], s, -cLiniaWymiarowa.OdstepLiniiWym, true);
                }
                else
                {
                    lin.RysujDowolnie(p[i], p[i + 1], s, -cLiniaWymiarowa.OdstepLiniiWym, true);
                }
            }

            // Each vertex gets an angle mark from its two neighbours, with the same wrap-around at
            // both ends.
            for (int i = 0; i < p.GetLength(0); i++)
            {
                if (i == 0)
                {
                    lin.RysujMiareKata(p[p.GetLength(0) - 1], p[i], p[i + 1], false);
                }
                else if (i == p.GetLength(0) - 1)
                {
                    lin.RysujMiareKata(p[i - 1], p[i], p[0], false);
                }
                else
                {
                    lin.RysujMiareKata(p[i - 1], p[i], p[i + 1], false);
                }
            }

            Pen p1 = new Pen(Podglad.KolorUzytk.Stopnie);

            // With start angle 180 the arc begins at the left point of its square, (x, y + h/2),
            // which is p[0]. It has radius (PromienWewn - w1)*s and sweeps KatWewnStopnia degrees.
            g.DrawArc(p1, p[0].X, p[0].Y - (float)PromienWewn * s + (float)w1 * s, (float)2 * PromienWewn * s - (float)2 * w1 * s, (float)2 * PromienWewn * s - (float)2 * w1 * s, 180, stepInfo.KatWewnStopnia);

            g.DrawLine(p1, p[1], p[2]);

            // In the same way this arc begins at p[3], with radius (PromienZewn + w2)*s.
            g.DrawArc(p1, p[3].X, p[3].Y - (float)PromienZewn * s - (float)w2 * s, (float)2 * PromienZewn * s + (float)2 * w2 * s, 2 * PromienZewn * s + (float)2 * w2 * s, 180, stepInfo.KatZewnStopnia);
            g.DrawLine(p1, p[3], p[0]);

            Pen p2 = new Pen(p1.Brush);
            // The dash pattern is 4 units drawn and 4 units skipped. Edges p0-p1 and p2-p3 are
            // drawn dashed, while p1-p2 and p3-p0 are solid.
            float[] d3 = { 4.0F, 4.0F }; //creates a style of dotted line
            p2.DashPattern = d3;
            g.DrawLine(p2, p[0], p[1]);
            g.DrawLine(p2, p[2], p[3]);

            return DrawingBBox;
        }

        /// <summary>
        /// Returns the arc length at radius r as the width, stairWidth + stepUnderStairEdgeTop as
        /// the height, and a fixed room for dimension lines.
        /// </summary>
        protected SizeF[] GetDrawingSize_RozwPoliczka_BezSpocz(int indexPoliczka)
        {
            SizeF[] DrawingBBox = new SizeF[2];

            int noOfSteps = ((Bieg2D)Biegi[0]).LiczbaStopni;
            float stairWidth = ((Bieg2D)Biegi[0]).Wysokosc;
            float stepHeigth = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float stepWidth = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float stepWidthPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float farFromWall = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny;
            float setBackTreadFrontHeight = Policzki.PoliczkiCollection[indexPoliczka].Info_Podstawa;
            float stepUnderStairEdgeTop = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna;
            float stairBoardHeight = Policzki.PoliczkiCollection[indexPoliczka].Grubosc;
            float boardTreadLenght = ((Bieg2D)Biegi[0]).Szerokosc;
            float trimmerHeight = Policzki.PoliczkiCollection[indexPoliczka].Wysokosc;
            float treadThickness = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;

            // Index 1 takes the inner radius and any other index takes the outer one, matching w1
            // and w2 above.
            float r = indexPoliczka == 1 ? PromienWewn : PromienZewn;
            float KatStopnia = this.KatStopnia;
            float totalAngle1 = ((float)noOfSteps - (float)1) * KatStopnia;
            float KatSchodow = this.KatSchodow;
            float ad1 = farFromWall / r * 57.295776F;
            float ad2 = KatSchodow + ad1;
            float x_promien = r * ad2 * 0.017453292F; //przyblizona dlugosc luku
            float arc1 = x_promien;
            float dimLineMinHeight = (float)(stairWidth + stepUnderStairEdgeTop);
            // Both directions reserve 18 times baseDimLineOffset for dimension lines.
            int dimensionLine1Height = 18 * baseDimLineOffset;
            int dimensionLine2Height = 18 * baseDimLineOffset;

            DrawingBBox[0] = new SizeF(arc1, dimLineMinHeight);
            DrawingBBox[1] = new SizeF(dimensionLine1Height, dimensionLine2Height);

            return DrawingBBox;
        }
    }
}
