/*
 * Draws the inner stringer of a winder run as a scaled development view on a Graphics surface, and
 * computes the size of a landing stringer's development. The drawing method calls
 * RysujRozwWewnPoliczka_Zab and then reads the stringer's edge, tread, riser and dimension-point
 * list fields in model units. It picks one scale that fits them, plus the margin from
 * GetDrawingSize_PoliczekWR, into the client or print area, and converts every list in place to
 * page coordinates. It then draws dimensions, the stringer outline, treads and risers, and, for
 * fragment 4, the lower handrail. The sizing method works only from run, tread, landing and
 * stringer settings and returns a two-entry size pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;

using GarbeLor;


namespace SP_Data
{   
    public partial class Schody_L : Schody2D, ISerializable
    {

        /// <summary>
        /// indexFragmPol selects the variant: 4 and 5 may reserve room for a handrail, 4 gets a
        /// compact dimension set plus the handrail, and any other value gets full edge,
        /// free-direction and angle dimensioning. Only the first winder and the first run are read.
        /// The size pair from GetDrawingSize_PoliczekWR is returned unchanged, because the handrail
        /// allowance is added only to a local copy of the height.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Wewn_Zab(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] ar_Sizes = new SizeF[2];

            int
                indexZabieg = 0,
                LiczbaStopniPrzed = ((Zabieg2D)Zabiegi[indexZabieg]).LiczbaStopniPrzed,
                LiczbaStopniZabiegowych = ((Zabieg2D)Zabiegi[indexZabieg]).LiczbaStopniZabiegowych,
                LiczbaStopniZa = ((Zabieg2D)Zabiegi[indexZabieg]).LiczbaStopniZa;
            // The usable area is two pixels smaller than the rectangle. In preview mode the
            // toolbar height is also taken off, so the drawing is centred in the part that remains
            // visible.
            int
                dW = c.Width - 2,
                dH;
            if (TrybRysowania == enTrybRysowania.Print)
            {
                dH = c.Height - 2;
            }
            else
            {
                dH = c.Height - PreviewFormToolbarHeight - 2;
            }

            // The coordinate set-up comes first, so the left-hand mirror below is composed onto
            // the transform it leaves.
            UstawUkladWspolrz(c, g);

            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // For left-hand runs the drawing is mirrored around the vertical axis, so one
                // layout serves both directions.
                g.TranslateTransform(dW, 0);
                g.ScaleTransform(-1, 1);
            }



            Pen
                pnStopnie = new Pen(Podglad.KolorUzytk.Stopnie),
                pnPorecze = new Pen(Podglad.KolorUzytk.Porecze),
                pnPolicz = new Pen(Podglad.KolorUzytk.Policzki);

            // The list fields are read only after this call, and from here on the code treats
            // their entries as model units to be multiplied by the scale.
            RysujRozwWewnPoliczka_Zab(c, g, indexFragmPol);

            // Element 0 holds the development's length and height in model units. Element 1 is a
            // pixel margin that is subtracted from the area before fitting and is never scaled.
            ar_Sizes = GetDrawingSize_PoliczekWR();

            float
                dobPolWR = ar_Sizes[0].Width,
                dobPol = ar_Sizes[0].Height;
            int
                maxX_liPolKrawGorna = (int)ar_Sizes[1].Width,
                maxY_liPolKrawGorna = (int)ar_Sizes[1].Height;
            float
                wysNad = Porecze.PoreczeCollection[0].WysBalustrady,
                OdstepPionStopKrawGorna = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna,
                WystepDolny = Policzki.PoliczkiCollection[0].WystepDolny;
            bool
                pokazGorna = Porecze.PoreczeCollection[0].Pokaz,
                pokazDolna = Porecze.PoreczeCollection[1].Pokaz;


            // dod is extra height reserved above the stringer for a handrail. It applies to
            // fragment 4 with the lower handrail shown, or fragment 5 with the upper one shown,
            // and equals the handrail height minus the vertical gap between tread and top edge.
            // For example, wysNad 90 and gap 5 give dod 85, so the fitted height grows by 85
            // units.
            float dod = 0;

            if (indexFragmPol == 4)
            {
                if (pokazDolna == true)
                {
                    dod = wysNad - OdstepPionStopKrawGorna;
                }
            }

            if (indexFragmPol == 5)
            {
                if (pokazGorna == true)
                {
                    dod = wysNad - OdstepPionStopKrawGorna;
                }
            }

            dobPol += dod;

            // The smaller of the two ratios keeps the whole drawing inside the area. For example,
            // dW 800, margin 100 and length 350 give skx 2; dH 600, margin 100 and height 400 give
            // sky 1.25. So s is 1.25, and a zoom of 1.2 makes it 1.5 before it is clamped to
            // MIN_S..MAX_S.
            float
                skx = (dW - maxX_liPolKrawGorna) / dobPolWR,
                sky = (dH - maxY_liPolKrawGorna) / dobPol,
                s;
            s = (skx < sky) ? skx : sky;
            s *= ZoomFactor;
            s = (s < MIN_S) ? MIN_S : s;
            s = (s > MAX_S) ? MAX_S : s;

            // When printing with a fixed-scale setting, the fitted, zoomed and clamped value is
            // replaced by the stored factor, so the drawing may not fit the area.
            if ((TrybRysowania == enTrybRysowania.Print) &&
                (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala))
            {
                s = WspSkalowania;
            }

            // The scale in use is stored on Podglad, so it is still available after this call.
            Podglad.WspSkaliPodgladu = s;

            //wspóżędne lewego dolnego rogu schodów
            PointF
                lewyDolnyRog = new PointF((dW - dobPolWR * s) / 2, (dH - dobPol * s) / 2);

            // Centring uses the full height including dod, and the corner is then moved by dod*s.
            // This leaves the allowance band on the smaller-Y side. For example, dH 600, height
            // 400 with dod 85 and s 1 give a centred Y of 100, so the corner ends at 185 and the
            // band 100..185 stays free for the handrail.
            lewyDolnyRog.Y += dod * s;

            // The block insertion point is the same corner that every list below is offset by.
            Podglad.ptBlockInsertionPoint.X = lewyDolnyRog.X;
            Podglad.ptBlockInsertionPoint.Y = lewyDolnyRog.Y;


            // The clip is cleared here. The stringer box clip is set later, just before the
            // outline is drawn.
            g.ResetClip();

            PointF pkt;
            pkt = new PointF();
            //punkt na początek krawędzi pionowej poręczy
            List<PointF> liPkt_KrawPionowa = new List<PointF>();
            // This is the corner diagonally opposite lewyDolnyRog, bounding the stringer itself:
            // the full scaled length in X and the height without the handrail allowance in Y. In
            // the example above its Y is 185 + 315 = 500.
            pkt = new PointF();
            pkt.X = lewyDolnyRog.X + dobPolWR * s;
            pkt.Y = lewyDolnyRog.Y + dobPol * s;
            pkt.Y -= dod * s;
            liPkt_KrawPionowa.Insert(0, pkt);


            // maxX and maxY hold the scaled drawing's corner and act as the offset added after
            // scaling in every conversion loop below.
            float
                maxX = lewyDolnyRog.X,
                maxY = lewyDolnyRog.Y;
            RectangleF rect = new RectangleF();

            //przesuń punkty poliline krawędzi górnej policzka wg pkt. wstawienia włamu
            for (int i = 0; i < liPolKrawGorna.Count; i++)
            {
                // Each point becomes model * s + corner; for example, (40, 12) with s 2 and corner
                // (100, 185) becomes (180, 209). The field is overwritten in place, so after this
                // method it holds page coordinates.
                pkt = new PointF();
                pkt.X = liPolKrawGorna[i].X * s;
                pkt.X += maxX;

                pkt.Y = liPolKrawGorna[i].Y * s;
                pkt.Y += maxY;

                liPolKrawGorna[i] = pkt;
            }
            //przesuń punkty poliline krawędzi dolnej policzka wg pkt. wstawienia włamu
            for (int i = 0; i < liPolKrawDolna.Count; i++)
            {
                // The lower edge gets the same conversion, so both edges share one frame when the
                // outline is closed later.
                pkt = new PointF();
                pkt.X = liPolKrawDolna[i].X * s;
                pkt.X += maxX;

                pkt.Y = liPolKrawDolna[i].Y * s;
                pkt.Y += maxY;

                liPolKrawDolna[i] = pkt;
            }



            //przesuń stopnie wg pkt. wstawienia włamu
            for (int i = 0; i < liPolStopnie.Count; i++)
            {
                // X and Y are scaled and offset, while Width and Height are only scaled, so each
                // tread rectangle keeps its proportions.
                rect = new RectangleF();
                rect.X = liPolStopnie[i].X * s;
                rect.X += maxX;

                rect.Y = liPolStopnie[i].Y * s;
                rect.Y += maxY;

                rect.Width = liPolStopnie[i].Width * s;
                rect.Height = liPolStopnie[i].Height * s;

                liPolStopnie[i] = rect;

            }
            //przesuń podstopnie wg pkt. wstawienia włamu
            for (int i = 0; i < liPolPodstopnie.Count; i++)
            {
                // Riser rectangles use the same rule as the treads.
                rect = new RectangleF();
                rect.X = liPolPodstopnie[i].X * s;
                rect.X += maxX;

                rect.Y = liPolPodstopnie[i].Y * s;
                rect.Y += maxY;

                rect.Width = liPolPodstopnie[i].Width * s;
                rect.Height = liPolPodstopnie[i].Height * s;

                liPolPodstopnie[i] = rect;

            }

            // The vertical-edge points and both dimension-point lists are converted as well, so
            // all geometry is in page coordinates before any dimension is drawn.
            for (int i = 0; i < liPol_KrawPionowa.Count; i++)
            {
                pkt = new PointF();
                pkt.X = liPol_KrawPionowa[i].X * s;
                pkt.X += maxX;

                pkt.Y = liPol_KrawPionowa[i].Y * s;
                pkt.Y += maxY;

                liPol_KrawPionowa[i] = pkt;
            }

            for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
            {
                pkt = new PointF();
                pkt.X = liPol_DimPtsGorne[i].X * s;
                pkt.X += maxX;

                pkt.Y = liPol_DimPtsGorne[i].Y * s;
                pkt.Y += maxY;

                liPol_DimPtsGorne[i] = pkt;
            }

            for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
            {
                pkt = new PointF();
                pkt.X = liPol_DimPtsDolne[i].X * s;
                pkt.X += maxX;

                pkt.Y = liPol_DimPtsDolne[i].Y * s;
                pkt.Y += maxY;

                liPol_DimPtsDolne[i] = pkt;
            }


            #region usun 1 pkt z liPolKrawDolna jezeli ma do niego kilk. pkt na tej samej wys.


            // When the first two lower points lie at exactly the same Y, the one with the larger X
            // is dropped. For example, (120, 50) and (80, 50) leave (80, 50). The comparison is
            // exact float equality, so points that differ by rounding are both kept.
            if (liPolKrawDolna.Count > 1)
            {
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                {
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                    {
                        liPolKrawDolna.RemoveAt(0);
                    }
                    else
                    {
                        liPolKrawDolna.RemoveAt(1);
                    }
                }
            }



            #endregion

            #region RysujWymiary_Wewn_Policz

            bool
                pokPolLewy = Policzki.PoliczkiCollection[0].Pokaz,
                pokPolPrawy = Policzki.PoliczkiCollection[1].Pokaz;
            // p1 lies the tread-to-top-edge gap away from the corner in Y. p2 lies WystepDolny to
            // the left of the opposite corner. Both branches use them for the overall length and
            // height dimensions.
            PointF
                p1 = new PointF(lewyDolnyRog.X, lewyDolnyRog.Y + ((float)OdstepPionStopKrawGorna * s)),
                p2 = new PointF(liPkt_KrawPionowa[0].X - ((float)WystepDolny * s), liPkt_KrawPionowa[0].Y);


            if (indexFragmPol == 4)
            {


                // The loops below read these copies of the dimension-point lists. PointF is a
                // value type, so the copies hold their own values.
                List<PointF> liPol_DimPtsGorne1 = new List<PointF>();

                foreach (PointF item in this.liPol_DimPtsGorne)
                {
                    liPol_DimPtsGorne1.Add(item);
                }

                List<PointF> liPol_DimPtsDolne1 = new List<PointF>();

                foreach (PointF item in this.liPol_DimPtsDolne)
                {
                    liPol_DimPtsDolne1.Add(item);
                }

                rect = new RectangleF(lewyDolnyRog.X, lewyDolnyRog.Y, dobPolWR * s, dobPol * s);

                // The coordinate system is set again before dimensioning, in case it was changed
                // after the first set-up. This also repeats the mirror used for left-hand runs.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(dW, 0);
                    g.ScaleTransform(-1, 1);
                }




                cLiniaWymiarowa
                    wymGorne = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);

                wymGorne.IloscMiejscPoPrzecinku = 2;

                wymGorne.s = s;

                wymGorne.PominPionowe = false;
                wymGorne.PominPoziome = false;
                // Of the two assignments, the value in effect for the chained dimensions below is
                // 1 decimal place. It is set back to 2 before the overall dimensions.
                wymGorne.IloscMiejscPoPrzecinku = 1;

                // Chained dimensions join consecutive top points as pairs (i, i-1). The box is
                // anchored at point i with the absolute differences as its size. For example,
                // (100, 50) then (160, 80) give a 60 by 30 box at (160, 80).
                for (int i = 1; i < liPol_DimPtsGorne1.Count; i++)
                {
                    RectangleF boundingBox = new RectangleF(liPol_DimPtsGorne1[i].X, liPol_DimPtsGorne1[i].Y, Math.Abs(liPol_DimPtsGorne1[i - 1].X - liPol_DimPtsGorne1[i].X), Math.Abs(liPol_DimPtsGorne1[i - 1].Y - liPol_DimPtsGorne1[i].Y));

                    wymGorne.RysujWgBBox2(liPol_DimPtsGorne1[i], liPol_DimPtsGorne1[i - 1], s, boundingBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }



                // The lower dimension points get the same chained treatment but are placed on the
                // lower side of the drawing.
                for (int i = 1; i < liPol_DimPtsDolne1.Count; i++)
                {
                    RectangleF boundingBox = new RectangleF(liPol_DimPtsDolne1[i].X, liPol_DimPtsDolne1[i].Y, Math.Abs(liPol_DimPtsDolne1[i - 1].X - liPol_DimPtsDolne1[i].X), Math.Abs(liPol_DimPtsDolne1[i - 1].Y - liPol_DimPtsDolne1[i].Y));

                    wymGorne.RysujWgBBox2(liPol_DimPtsDolne1[i], liPol_DimPtsDolne1[i - 1], s, boundingBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }


                rect = new RectangleF(lewyDolnyRog.X, lewyDolnyRog.Y, dobPolWR * s, dobPol * s);

                wymGorne.IloscMiejscPoPrzecinku = 2;

                // The reference box for the overall dimensions leaves out the handrail allowance,
                // so these dimensions sit against the stringer itself.
                rect = new RectangleF(lewyDolnyRog.X, lewyDolnyRog.Y, dobPolWR * s, (dobPol - dod) * s);

                // Inside this branch indexFragmPol is 4, so the test comes down to whether the
                // right stringer is shown.
                if (((indexFragmPol == 4) && (pokPolPrawy == true)) || ((indexFragmPol == 5) && (pokPolLewy == true)))
                {
                    // Dimensions run from the last lower point to the vertical edge and on to the
                    // opposite corner, then one overall dimension spans both. After that come the
                    // height from the corner to lewyDolnyRog and the p2-to-p1 span on the left
                    // side.
                    wymGorne.RysujWgBBox2(liPol_DimPtsDolne1[liPol_DimPtsDolne1.Count - 1], liPol_KrawPionowa[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wymGorne.RysujWgBBox2(liPol_KrawPionowa[0], liPkt_KrawPionowa[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wymGorne.RysujWgBBox2(liPol_DimPtsDolne1[liPol_DimPtsDolne1.Count - 1], liPkt_KrawPionowa[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    wymGorne.RysujWgBBox2(liPkt_KrawPionowa[0], new PointF(lewyDolnyRog.X, lewyDolnyRog.Y), s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    wymGorne.RysujWgBBox2(p2, p1, s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

                    // When an allowance was reserved, one more left-side dimension spans wysNad
                    // from p1 towards smaller Y, giving the handrail height.
                    if (dod != 0)
                    {
                        wymGorne.RysujWgBBox2(p1, new PointF(p1.X, p1.Y - wysNad * s), s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    }
                }
                else
                {
                    // With the right stringer hidden, the lower dimensions start at p1 instead of
                    // the last lower dimension point.
                    wymGorne.RysujWgBBox2(p1, liPol_KrawPionowa[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                    wymGorne.RysujWgBBox2(liPol_KrawPionowa[0], p2, s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                    wymGorne.RysujWgBBox2(p1, p2, s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                    wymGorne.RysujWgBBox2(p2, p1, s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (dod != 0)
                    {
                        wymGorne.RysujWgBBox2(p1, new PointF(p1.X, p1.Y - wysNad * s), s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    }
                }


            }
            else
            {
                // Every other fragment dimensions both edge polylines on all four sides.
                // Consecutive segments use last argument 0; spans between an edge's end points and
                // spans to the corners use 1 and 2.
                rect = new RectangleF(lewyDolnyRog.X, lewyDolnyRog.Y, dobPolWR * s, dobPol * s);

                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(dW, 0);
                    g.ScaleTransform(-1, 1);
                }

                cLiniaWymiarowa
                    wymGorne = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);

                wymGorne.IloscMiejscPoPrzecinku = 2;

                wymGorne.s = s;

                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                {
                    wymGorne.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                // This spans the whole lower edge from its last point back to its first.
                wymGorne.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                wymGorne.RysujWgBBox2(liPolKrawDolna[0], liPkt_KrawPionowa[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                wymGorne.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPkt_KrawPionowa[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                {
                    wymGorne.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], s, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                wymGorne.RysujWgBBox2(lewyDolnyRog, liPolKrawGorna[liPolKrawGorna.Count - 1], s, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                wymGorne.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                wymGorne.RysujWgBBox2(lewyDolnyRog, liPolKrawGorna[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                {
                    wymGorne.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                }
                wymGorne.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                wymGorne.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], lewyDolnyRog, s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                wymGorne.RysujWgBBox2(liPolKrawDolna[0], lewyDolnyRog, s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                {
                    wymGorne.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], s, rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                }
                wymGorne.RysujWgBBox2(liPkt_KrawPionowa[0], liPolKrawGorna[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                wymGorne.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], s, rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                wymGorne.RysujWgBBox2(liPkt_KrawPionowa[0], liPolKrawGorna[liPolKrawGorna.Count - 1], s, rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

                #region krawędzie ukośne

                // LisPkt is the closed outline in drawing order: the opposite corner, the top
                // edge, lewyDolnyRog (skipped when it equals the last top point), then the lower
                // edge reversed.
                List<PointF> LisPkt = new List<PointF>();

                LisPkt.Clear();

                LisPkt.Add(liPkt_KrawPionowa[0]);

                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    LisPkt.Add(liPolKrawGorna[i]);

                }

                if (!lewyDolnyRog.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                {
                    LisPkt.Add(lewyDolnyRog);
                }

                // Reversing makes the lower edge run back towards the opposite corner. It is
                // reversed again after the angles, because the closing lines drawn later rely on
                // liPolKrawDolna[0] being the point at the opposite corner.
                liPolKrawDolna.Reverse();

                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    // The last reversed lower point is left out when it matches the opposite
                    // corner after rounding both to one decimal, which avoids a zero-length side.
                    // For example, (412.04, 500.01) and (412.0, 500.0) both round to (412.0,
                    // 500.0).
                    if (i == liPolKrawDolna.Count - 1)
                    {
                        PointF
                            p5 = new PointF((float)Math.Round(liPolKrawDolna[i].X, 1), (float)Math.Round(liPolKrawDolna[i].Y, 1)),
                            p6 = new PointF((float)Math.Round(liPkt_KrawPionowa[0].X, 1), (float)Math.Round(liPkt_KrawPionowa[0].Y, 1));

                        if (!p5.Equals(p6))
                        {
                            LisPkt.Add(liPolKrawDolna[i]);
                        }
                    }
                    else
                    {
                        LisPkt.Add(liPolKrawDolna[i]);
                    }



                }

                // Both Pomin flags are set first. Each outline side, including the closing one
                // from the last point back to the first, is then passed to RysujDowolnie.
                wymGorne.PominPionowe = true;
                wymGorne.PominPoziome = true;

                for (int i = 0; i < LisPkt.Count; i++)
                {
                    if (i == LisPkt.Count - 1)
                    {
                        wymGorne.RysujDowolnie(LisPkt[i], LisPkt[0], s, cLiniaWymiarowa.OdstepLiniiWym, true, true);

                    }
                    else
                    {
                        wymGorne.RysujDowolnie(LisPkt[i], LisPkt[i + 1], s, cLiniaWymiarowa.OdstepLiniiWym, true, true);

                    }
                }


                // An angle is marked at every vertex using its two neighbours, wrapping at both
                // ends: with n points, vertex 0 uses n-1 and 1, and vertex n-1 uses n-2 and 0.
                // This needs at least two points, which the corner plus the non-empty top edge
                // provide.
                for (int i = 0; i < LisPkt.Count; i++)
                {
                    if (i == 0)
                    {
                        wymGorne.RysujMiareKata(LisPkt[LisPkt.Count - 1], LisPkt[i], LisPkt[i + 1], false);
                    }
                    else if (i == LisPkt.Count - 1)
                    {
                        wymGorne.RysujMiareKata(LisPkt[i - 1], LisPkt[i], LisPkt[0], false);
                    }
                    else
                    {
                        wymGorne.RysujMiareKata(LisPkt[i - 1], LisPkt[i], LisPkt[i + 1], false);
                    }
                }

                liPolKrawDolna.Reverse();

                #endregion





            }
            #endregion


            #region Rysowanie ciągów polilinii
            
            // The clip box covers the whole drawing, allowance included, and is widened by one
            // pixel on each side so strokes lying on its border are not cut.
            RectangleF
                bBoxPole = new RectangleF();
            bBoxPole.X = lewyDolnyRog.X - 1;
            bBoxPole.Y = lewyDolnyRog.Y - 1;
            bBoxPole.Width = dobPolWR * s + 2;
            bBoxPole.Height = dobPol * s + 2;

            g.SetClip(bBoxPole, CombineMode.Intersect);

            #region RysujKrawedzPoliczka
            // The outline is drawn only when stringer entry 1 is shown; treads and risers below
            // are drawn in either case.
            if (pokPolPrawy == true)
            {
                // Curved mode passes each edge to DrawCurve with its own tension and needs at
                // least two points. Straight mode joins consecutive points.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (liPolKrawGorna.Count > 1)
                    {
                        g.DrawCurve(pnPolicz, liPolKrawGorna.ToArray(), CurveTension_KrawGornaPol);
                    }
                    if (liPolKrawDolna.Count > 1)
                    {
                        g.DrawCurve(pnPolicz, liPolKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
                    }
                }
                else
                {
                    for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    {
                        g.DrawLine(pnPolicz, liPolKrawGorna[i], liPolKrawGorna[i + 1]);
                    }
                    for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    {
                        g.DrawLine(pnPolicz, liPolKrawDolna[i], liPolKrawDolna[i + 1]);
                    }
                }




                // Closing lines join the two edges at both ends: the opposite corner to the first
                // point of each edge, and lewyDolnyRog to the last point of each. The top one is
                // skipped when lewyDolnyRog already is that point.
                g.DrawLine(pnPolicz, liPkt_KrawPionowa[0], liPolKrawDolna[0]);
                g.DrawLine(pnPolicz, liPkt_KrawPionowa[0], liPolKrawGorna[0]);

                if (!lewyDolnyRog.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                {
                    g.DrawLine(pnPolicz, lewyDolnyRog, liPolKrawGorna[liPolKrawGorna.Count - 1]);
                }

                g.DrawLine(pnPolicz, lewyDolnyRog, liPolKrawDolna[liPolKrawDolna.Count - 1]);
            }


            #endregion

            #region RysujStopnie
            //wszystkie
            foreach (RectangleF rectangle in liPolStopnie)
            {
                g.DrawRectangle(pnStopnie, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            }

            #endregion
            #region RysujPodstopnie

            foreach (RectangleF rectangle in liPolPodstopnie)
            {
                g.DrawRectangle(pnStopnie, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            }
            #endregion
            #region RysujPoreczePoliline

            // Fragment 4 marks the vertical edge's X with a dashed 4-on, 4-off line running from
            // the opposite corner's Y to lewyDolnyRog's Y, still inside the clip.
            if (indexFragmPol == 4)
            {
                Pen pn1 = new Pen(Podglad.KolorUzytk.Stopnie);

                float[] drarDashPattern1 = { 4.0F, 4F };
                pn1.DashPattern = drarDashPattern1;

                g.DrawLine(pn1, new PointF(liPol_KrawPionowa[0].X, liPkt_KrawPionowa[0].Y), new PointF(liPol_KrawPionowa[0].X, lewyDolnyRog.Y));



            }
            // The clip is cleared so the handrail and its guide line are not limited to the
            // stringer box.
            g.ResetClip();


            if (indexFragmPol == 4)
            {

                // The horizontal run-out past the last top point is the last tread's extra width
                // plus the handrail overhang, with one full tread width added when
                // OstStopienNaWysKond is set. For example, 5 + 10 gives 15, or 40 with a 25 tread.
                float grubPorDolna = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                float odstStOrazPore = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                float odstPoziePore = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                float ostStWysWlamu = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                float dodSzerosc = ostStWysWlamu + odstPoziePore;
                dodSzerosc = (((Bieg2D)Biegi[0]).OstStopienNaWysKond) ? dodSzerosc + ((Bieg2D)Biegi[0]).Stopien.Szerokosc : dodSzerosc;

                if (pokazDolna == true)
                {
                    #region Poręcz - krok I

                    List<PointF> LisDolPor = new List<PointF>();

                    // The handrail's lower line follows the top edge, shifted in Y by
                    // (odstStOrazPore - wysNad) * s. With wysNad 90, gap 5 and s 2, each point
                    // moves by -170.
                    foreach (PointF item in liPolKrawGorna)
                    {
                        LisDolPor.Add(new PointF(item.X, item.Y - (wysNad * s) + (odstStOrazPore * s)));
                    }


                    // One point is appended dodSzerosc*s to the left of the last point at the same
                    // Y, forming a straight end piece.
                    LisDolPor.Add(new PointF(LisDolPor[LisDolPor.Count - 1].X - dodSzerosc * s, LisDolPor[LisDolPor.Count - 1].Y));

                    List<PointF> LisGorPor = new List<PointF>();

                    // The upper line is a parallel to the lower one at the grip thickness in
                    // pixels.
                    LisGorPor = GetPointsOfPararellLine(LisDolPor, (grubPorDolna) * s, -1);

                    if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                    {

                        if (LisDolPor.Count > 1)
                        {
                            // A segment count of Count-2 stops the curve at the second-to-last
                            // point, so the straight end piece is not bent into it. That piece is
                            // drawn by the two lines after the end caps.
                            g.DrawCurve(pnPorecze, LisDolPor.ToArray(), 0, LisDolPor.Count - 2, (float)CurveTension_KrawGornaPol);
                        }
                        if (LisGorPor.Count > 1)
                        {
                            g.DrawCurve(pnPorecze, LisGorPor.ToArray(), 0, LisGorPor.Count - 2, (float)CurveTension_KrawDolnaPol);
                        }



                    }
                    else
                    {

                        for (int i = 0; i < LisDolPor.Count - 1; i++)
                        {
                            g.DrawLine(pnPorecze, LisDolPor[i], LisDolPor[i + 1]);
                        }
                        for (int i = 0; i < LisGorPor.Count - 1; i++)
                        {
                            g.DrawLine(pnPorecze, LisGorPor[i], LisGorPor[i + 1]);
                        }


                    }




                    // End caps join the two lines at both ends, and then the end pieces are drawn.
                    // LisDolPor has at least two points here because one was appended.
                    g.DrawLine(pnPorecze, LisDolPor[0], LisGorPor[0]);
                    g.DrawLine(pnPorecze, LisDolPor[LisDolPor.Count - 1], LisGorPor[LisGorPor.Count - 1]);
                    g.DrawLine(pnPorecze, LisDolPor[LisDolPor.Count - 1], LisDolPor[LisDolPor.Count - 2]);
                    g.DrawLine(pnPorecze, LisGorPor[LisGorPor.Count - 1], LisGorPor[LisGorPor.Count - 2]);

                    #endregion
                }
                // With the lower handrail hidden, the guide line ends level with p1. Wih s 2 and
                // gap 5 it ends at lewyDolnyRog.Y + 10, whereas with wysNad 90 it would end at
                // lewyDolnyRog.Y - 170, the handrail level.
                if (pokazDolna == false)
                {
                    wysNad = 0;
                }

                Pen pn = new Pen(Podglad.KolorUzytk.LinieWymiarowe);

                float[] drarDashPattern = { 4.0F, 4F };
                pn.DashPattern = drarDashPattern;


                g.DrawLine(pn, new PointF(liPol_KrawPionowa[0].X, liPkt_KrawPionowa[0].Y), new PointF(liPol_KrawPionowa[0].X, lewyDolnyRog.Y - (wysNad - OdstepPionStopKrawGorna) * s));

            }




            #endregion

            #endregion

            // The returned array is the one from GetDrawingSize_PoliczekWR, with no handrail
            // allowance added.
            return ar_Sizes;
        }

        /// <summary>
        /// Computes a landing stringer's development size in the same pair layout the drawing
        /// method reads: element 0 is length and height in model units, and element 1 is an
        /// unscaled margin. indexSpoczDolny selects the landing in Spoczniki, and that entry must
        /// be a Spocznik2D.
        /// </summary>
        protected SizeF[] GetDrawingSize_RozwWewnPoliczka_Spocz(int indexSpoczDolny)
        {

            // Fixed at 1, so stringer settings come from entry 1 of the stringer collection, while
            // tread and run settings come from the first run.
            const int indexFragmPol = 1;

            SizeF[] ar_Sizes = new SizeF[2];

            int
                        indexSpocz = indexSpoczDolny,
                        LiczbaStopniPrzed = ((Spocznik2D)Spoczniki[indexSpocz]).LiczbaStopniPrzed,
                        LiczbaStopniZa = ((Spocznik2D)Spoczniki[indexSpocz]).LiczbaStopniZa;
            float
                        SzerDodPrzed = ((Spocznik2D)Spoczniki[indexSpocz]).SzerDodatkowaPrzed,
                        SzerDodZa = ((Spocznik2D)Spoczniki[indexSpocz]).SzerDodatkowaZa;
            float
                        WysBiegu = ((Bieg2D)Biegi[0]).Wysokosc,
                        WysStopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc,
                        SzerStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc,
                        OstSzerStWlam = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            float
                        WystepDolny = Policzki.PoliczkiCollection[indexFragmPol].WystepDolny,
                        InfoPodst = Policzki.PoliczkiCollection[indexFragmPol].Info_Podstawa,
                        OdstepPionStopKrawGorna = Policzki.PoliczkiCollection[indexFragmPol].OdstepPionStopKrawGorna,
                        GruboscPolicz = Policzki.PoliczkiCollection[indexFragmPol].Grubosc,
                        PoliczekSzer = ((Bieg2D)Biegi[0]).Szerokosc,
                        PoliczekWysok = Policzki.PoliczkiCollection[indexFragmPol].Wysokosc,
                        GruboscStopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;

            float
                a = 0,
                b = 0,
                wys = 0,
                x = 0,
                y = 0;


            // a is the length before the landing and b the length after it. For example,
            // WystepDolny 10, 5 steps before, tread 25 and extra 30 give a = 10 + 100 + 30 = 140.
            // Then 4 steps after, extra width 5 and extra 20 give b = 75 + 5 + 20 = 100, or 125
            // when OstStopienNaWysKond is set.
            a = WystepDolny + (LiczbaStopniPrzed - 1) * SzerStopnia + SzerDodPrzed;
            b = (LiczbaStopniZa - 1) * SzerStopnia + OstSzerStWlam + SzerDodZa;
            b = (((Bieg2D)Biegi[0]).OstStopienNaWysKond) ? b + SzerStopnia : b;
            wys = a + b;
            // The height is the run height plus the tread-to-top-edge gap; for example, 280 + 5 =
            // 285.
            x = WysBiegu + OdstepPionStopKrawGorna;




            // The margin is a fixed 18 times baseDimLineOffset in both directions, independent of
            // the geometry; for example, an offset of 10 gives 180.
            int
                OdstepPionStopKrawGornaPor = 18;


            int
                dobPoreczy = OdstepPionStopKrawGornaPor * baseDimLineOffset,
                wysPoreczy = OdstepPionStopKrawGornaPor * baseDimLineOffset;


            y = dobPoreczy;


            // Although named wys, the first value is the horizontal length and x is the height,
            // matching the width-then-height order of SizeF.
            ar_Sizes[0] = new SizeF(wys, x);
            ar_Sizes[1] = new SizeF(y, wysPoreczy);

            return ar_Sizes;

        }

    }

}
