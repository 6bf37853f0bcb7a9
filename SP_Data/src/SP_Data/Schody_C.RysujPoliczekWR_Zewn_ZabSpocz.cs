/*
 * Draws one fragment of the outer stringer, unrolled flat, for a stair with a winder and a
 * landing, selected by indexFragmPol (6 and 7 are treated specially), together with its dimension
 * lines, angle marks and, for fragment 7, the handrail. The method first fits the drawing size
 * reported by GetDrawingSize_PoliczekWR into the target rectangle to get a scale s. It then
 * rewrites the shared stringer point and rectangle lists in place from model units to device
 * coordinates. These lists are the top edge, bottom edge, treads, risers, vertical edges and
 * dimension points, and the method reads them after calling RysujRozwZewnPoliczka_ZabSpocz. The
 * flight direction field is inverted for the whole drawing and restored at the end. The Graphics
 * coordinate system is re-established around each drawing stage.
 */
using System;
using System.Collections.Generic; //List
using System.Linq; //First()
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using GarbeLor;
using meldeFen;
namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// Returns the two sizes from GetDrawingSize_PoliczekWR. Element 0 is the drawing's
        /// bounding box in model units and element 1 is the room reserved for dimension lines. The
        /// Graphics object is left with the coordinate system and mirroring that match the restored
        /// flight direction.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Zewn_ZabSpocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] size = new SizeF[2];
            int IloscStZP = ((Zabieg2D)Zabiegi[1]).LiczbaStopniPrzed;
            int IloscStZab = ((Zabieg2D)Zabiegi[1]).LiczbaStopniZabiegowych;
            int IloscStZa = ((Zabieg2D)Zabiegi[1]).LiczbaStopniZa;
            int IloscStZaSpoczWyjscia = ((Spocznik2D)Spoczniki[3]).LiczbaStopniZa;

            // Leaves a 2-pixel margin. In preview mode the toolbar height is also taken off the
            // usable height.
            int szerokosc = c.Width - 2;
            int wysokosc;

            if (TrybRysowania == enTrybRysowania.Print)
                wysokosc = c.Height - 2;
            else
                wysokosc = c.Height - PreviewFormToolbarHeight - 2;

            UstawUkladWspolrz(c, g);

            // Saves the real direction, because m_KierunekBiegu is inverted just below for the
            // whole drawing and put back before returning.
            enKierunekBiegu ResetFlipGorny = KierunekBiegu;

            this.m_KierunekBiegu =
                (KierunekBiegu != enKierunekBiegu.Lewoskretne) ?
                enKierunekBiegu.Lewoskretne : enKierunekBiegu.Prawoskretne;

            // After the inversion, a left-turning direction mirrors the drawing horizontally. It
            // translates by the width and scales X by -1, so x maps to szerokosc - x.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform((float)szerokosc, 0.0F);
                g.ScaleTransform(-1.0F, 1);
            }

            Pen penS = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen penP = new Pen(Podglad.KolorUzytk.Porecze);
            Pen penPo = new Pen(Podglad.KolorUzytk.Policzki);

            // Called before the lists below are read, because every one of them is then scaled and
            // shifted in place.
            RysujRozwZewnPoliczka_ZabSpocz(c, g, indexFragmPol);

            size = GetDrawingSize_PoliczekWR();
            RectangleF bbox;
            cLiniaWymiarowa lw;

            // Bounding box of the stringer in model units. The fit below turns it into pixels.
            float szerBBox = size[0].Width;
            float wysBBox = size[0].Height;

            int lWymSzer = (int)size[1].Width;
            int lWymWys = (int)size[1].Height;

            float wysBal = Porecze.PoreczeCollection[0].WysBalustrady;
            float odstPionStKrGorn = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float wystepDol = Policzki.PoliczkiCollection[0].WystepDolny;

            bool pokazPoreczTyl = Porecze.PoreczeCollection[0].Pokaz;
            bool pokazPoreczPrzod = Porecze.PoreczeCollection[1].Pokaz;


            // Extra headroom above the stringer for the handrail. It applies to fragment 6 only
            // when the front handrail is shown, and to fragment 7 only when the back handrail is
            // shown. Its value is the balustrade height minus the stringer's vertical top offset.
            // For example, wysBal 90 and odstPionStKrGorn 10 give 80. Otherwise it stays 0.
            float PrzesuniecieGoraWgZegara = 0f;
            if (indexFragmPol == 6)
            {
                if (pokazPoreczPrzod)
                    PrzesuniecieGoraWgZegara = wysBal - odstPionStKrGorn;
            }
            else if (indexFragmPol == 7)
            {
                if (pokazPoreczTyl)
                    PrzesuniecieGoraWgZegara = wysBal - odstPionStKrGorn;
            }

            // The fit and the centring below then leave room for the handrail above the stringer.
            wysBBox += PrzesuniecieGoraWgZegara;

            //wartosc minimalnego zoomu - poprawia rysowanie schodow gdy sa bardzo male
            float TempZoomX = ((float)szerokosc - (float)lWymSzer) / (float)szerBBox;
            // Each axis gets its own scale: the space left after the dimension room, divided by
            // the box size. For example, (800-100)/350 = 2.0 and (600-100)/500 = 1.0.
            float TempZoomY = ((float)wysokosc - (float)lWymWys) / (float)wysBBox;

            //wartosc zoomu podawana do funkcji rysujacej
            float s = TempZoomX < TempZoomY ? TempZoomX : TempZoomY;

            // The smaller of the two scales is used so the whole drawing fits (1.0 in the
            // example). It is then multiplied by the user zoom.
            s *= (float)ZoomFactor;

            // The zoomed scale is clamped to the range MIN_S..MAX_S.
            s = s < MIN_S ? MIN_S : s;
            s = s > MAX_S ? MAX_S : s;

            // In print mode with a fixed scale chosen, WspSkalowania replaces the fitted value.
            // Because this happens after the clamp, the fixed scale is not limited to
            // MIN_S..MAX_S.
            if (TrybRysowania == enTrybRysowania.Print)
                if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali
                    == enTrybSkaliWydruku.Skala)
                    s = WspSkalowania;

            // Publishes the scale and insertion point on Podglad for code that reads them after
            // this drawing.
            Podglad.WspSkaliPodgladu = s;

            //poczatek schodow na srodku poudniowej strony obszaru rysowania schodow
            PointF ptInsert = new PointF(((float)szerokosc - (float)szerBBox * s) / 2.0F,
                ((float)wysokosc - (float)wysBBox * s) / 2.0F);

            // The scaled box is centred first, then pushed down by the handrail headroom in
            // pixels. The railing drawn above it then still lands inside the area. For example,
            // width 800 with box 350 at s=1 gives X = 225.
            ptInsert.Y += PrzesuniecieGoraWgZegara * s;
            Podglad.ptBlockInsertionPoint.X = ptInsert.X;
            Podglad.ptBlockInsertionPoint.Y = ptInsert.Y;
            /////////////////////////////////////////////////////////////////////////////////////
            g.ResetClip();

            PointF kr;
            kr = new PointF();

            List<PointF> liPolKrawGorna_Copy = new List<PointF>();

            kr = new PointF();
            kr.X = ptInsert.X + szerBBox * s;
            kr.Y = ptInsert.Y + wysBBox * s;
            kr.Y -= PrzesuniecieGoraWgZegara * s; //dla spocznika
            // Bottom-right corner of the stringer box, with the handrail headroom taken back off.
            // Many of the dimension and outline lines below start or end at this point.
            liPolKrawGorna_Copy.Insert(0, kr);

            float PrzesuniecieX = ptInsert.X;
            float PrzesuniecieY = ptInsert.Y;

            RectangleF r;
            r = new RectangleF();

            // Maps each model point to device coordinates as x*s + ptInsert.X and y*s +
            // ptInsert.Y. For example, (100, 40) at s=2 with ptInsert (225, 50) becomes (425,
            // 130). The field lists are overwritten, so they hold pixel values from here on.
            for (int i = 0; i < liPolKrawGorna.Count; i++)
            {
                kr = new PointF();
                kr.X = (liPolKrawGorna[i].X) * s;
                kr.X += PrzesuniecieX;

                kr.Y = (liPolKrawGorna[i].Y) * s;
                kr.Y += PrzesuniecieY;

                liPolKrawGorna[i] = kr;
            }
            for (int i = 0; i < liPolKrawDolna.Count; i++)
            {
                kr = new PointF();
                kr.X = (liPolKrawDolna[i].X) * s;
                kr.X += PrzesuniecieX;

                kr.Y = (liPolKrawDolna[i].Y) * s;
                kr.Y += PrzesuniecieY;

                liPolKrawDolna[i] = kr;
            }

            // Treads are scaled the same way, with their width and height multiplied by s.
            for (int i = 0; i < liPolStopnie.Count; i++)
            {
                r = new RectangleF();
                r.X = liPolStopnie[i].X * s;
                r.X += PrzesuniecieX;

                r.Y = liPolStopnie[i].Y * s;
                r.Y += PrzesuniecieY;

                r.Width = liPolStopnie[i].Width * s;
                r.Height = liPolStopnie[i].Height * s;

                liPolStopnie[i] = r;
            }

            for (int i = 0; i < liPolPodstopnie.Count; i++)
            {
                r = new RectangleF();
                r.X = liPolPodstopnie[i].X * s;
                r.X += PrzesuniecieX;

                r.Y = liPolPodstopnie[i].Y * s;
                r.Y += PrzesuniecieY;

                r.Width = liPolPodstopnie[i].Width * s;
                r.Height = liPolPodstopnie[i].Height * s;

                liPolPodstopnie[i] = r;
            }

            // The vertical edge points must contain at least two entries. Indices 0 and 1 are used
            // for fragment 7 below.
            for (int i = 0; i < liPol_KrawPionowa.Count; i++)
            {
                kr = new PointF();
                kr.X = liPol_KrawPionowa[i].X * s;
                kr.X += PrzesuniecieX;

                kr.Y = liPol_KrawPionowa[i].Y * s;
                kr.Y += PrzesuniecieY;

                liPol_KrawPionowa[i] = kr;
            }

            for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
            {
                kr = new PointF();
                kr.X = liPol_DimPtsGorne[i].X * s;
                kr.X += PrzesuniecieX;

                kr.Y = liPol_DimPtsGorne[i].Y * s;
                kr.Y += PrzesuniecieY;

                liPol_DimPtsGorne[i] = kr;
            }
            // The dimension point lists feed the dimension chains in the fragment 7 branch.
            for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
            {
                kr = new PointF();
                kr.X = liPol_DimPtsDolne[i].X * s;
                kr.X += PrzesuniecieX;

                kr.Y = liPol_DimPtsDolne[i].Y * s;
                kr.Y += PrzesuniecieY;

                liPol_DimPtsDolne[i] = kr;
            }
            /////////////////////////////////////////////////////////////////////////////////////
            if (liPolKrawDolna.Count > 1)
            {
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                {
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                        liPolKrawDolna.RemoveAt(0);
                    else
                        liPolKrawDolna.RemoveAt(1);
                }
            }

            bool PokazPoliczkiTyl = Policzki.PoliczkiCollection[0].Pokaz;
            bool PokazPoliczkiPrzod = Policzki.PoliczkiCollection[1].Pokaz;
            // The left end of the balustrade dimensions, at the top-left of the box lowered by the
            // stringer's top offset. ptBalustrTemp is the bottom-right corner moved left by the
            // lower overhang.
            PointF ptBalustradaStart = new PointF(ptInsert.X, ptInsert.Y + odstPionStKrGorn * s);
            PointF ptBalustrTemp = new PointF(liPolKrawGorna_Copy[0].X - wystepDol * s, liPolKrawGorna_Copy[0].Y);
            // Fragment 7 draws dimension chains from the prepared dimension points plus the
            // vertical-edge dimensions. Every other fragment dimensions the stringer outline on
            // all four sides and marks its angles.
            if (indexFragmPol == 7)
            {
                // The dimension points are copied so the chains are drawn from a separate list
                // rather than from the field lists.
                List<PointF> liTempGorne = new List<PointF>();
                foreach (PointF pt in liPol_DimPtsGorne)
                    liTempGorne.Add(pt);

                List<PointF> liTempDolne = new List<PointF>();
                foreach (PointF pt in liPol_DimPtsDolne)
                    liTempDolne.Add(pt);

                bbox = new RectangleF(
                    ptInsert.X,
                    ptInsert.Y,
                    (float)szerBBox * s,
                    (float)wysBBox * s);

                // Rebuilds the coordinate system and the same mirroring, so the dimension lines
                // are placed in the same frame as the scaled points.
                UstawUkladWspolrz(c, g);

                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform((float)szerokosc, 0.0F);
                    g.ScaleTransform(-1.0F, 1);
                }
                lw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);

                ////////////////////
                lw.IloscMiejscPoPrzecinku = 2;
                // Decimal places are set to 1 for the chains. The value 2 set just before is
                // overwritten before any drawing.
                lw.s = s;
                lw.PominPionowe = false;
                lw.PominPoziome = false;
                lw.IloscMiejscPoPrzecinku = 1;

                // Each pair of neighbouring points gives one dimension. The box starts at the
                // later point and spans the absolute X and Y differences. With n points this draws
                // n-1 dimensions along the top, and the next loop does the same along the bottom.
                for (int i = 1; i < liTempGorne.Count; i++)
                {
                    bbox = new RectangleF(liTempGorne[i].X, liTempGorne[i].Y,
                        Math.Abs(liTempGorne[i - 1].X - liTempGorne[i].X),
                        Math.Abs(liTempGorne[i - 1].Y - liTempGorne[i].Y));
                    lw.RysujWgBBox2(liTempGorne[i], liTempGorne[i - 1],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                for (int i = 1; i < liTempDolne.Count; i++)
                {
                    bbox = new RectangleF(liTempDolne[i].X, liTempDolne[i].Y,
                        Math.Abs(liTempDolne[i - 1].X - liTempDolne[i].X),
                        Math.Abs(liTempDolne[i - 1].Y - liTempDolne[i].Y));
                    lw.RysujWgBBox2(liTempDolne[i], liTempDolne[i - 1],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                bbox = new RectangleF(
                    ptInsert.X,
                    ptInsert.Y,
                    (float)szerBBox * s,
                    (float)wysBBox * s);

                // Decimal places go back to 2 for the overall dimensions. Their box excludes the
                // handrail headroom so they align with the stringer itself.
                lw.IloscMiejscPoPrzecinku = 2;

                bbox = new RectangleF(
                    ptInsert.X,
                    ptInsert.Y,
                    (float)szerBBox * s,
                    ((float)wysBBox - (float)PrzesuniecieGoraWgZegara) * s);
                // Inside this branch the fragment is 7, so the back stringer's visibility decides
                // between the two sets of bottom and left dimensions.
                if ((PokazPoliczkiPrzod == true && indexFragmPol == 6) ||
                    (PokazPoliczkiTyl == true && indexFragmPol == 7))
                {
                    // Bottom row, level 0: last dimension point to vertical edge 1, then vertical
                    // edge 1 to vertical edge 0, then vertical edge 0 to the corner. The level 1
                    // dimension spans the whole run.
                    lw.RysujWgBBox2(liTempDolne[liTempDolne.Count - 1], liPol_KrawPionowa[1],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liPol_KrawPionowa[0], liPolKrawGorna_Copy[0],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liTempDolne[liTempDolne.Count - 1], liPolKrawGorna_Copy[0],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                    // Left side: the full height from the corner to the insertion point, then the
                    // balustrade dimension at the next level.
                    lw.RysujWgBBox2(liPolKrawGorna_Copy[0],
                        new PointF(ptInsert.X, ptInsert.Y),
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    lw.RysujWgBBox2(ptBalustrTemp, ptBalustradaStart,
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    // The balustrade height is dimensioned only when headroom was added, that is
                    // when the matching handrail is shown.
                    if (PrzesuniecieGoraWgZegara != 0)
                    {
                        lw.RysujWgBBox2(ptBalustradaStart,
                            new PointF(ptBalustradaStart.X, ptBalustradaStart.Y
                                - wysBal * s),
                            s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    }
                }
                else
                {
                    // With the stringer hidden, the bottom row is measured from the balustrade
                    // start to the overhang point instead of from the dimension points.
                    lw.RysujWgBBox2(ptBalustradaStart, liPol_KrawPionowa[1],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(liPol_KrawPionowa[0], ptBalustrTemp,
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    lw.RysujWgBBox2(ptBalustradaStart, ptBalustrTemp,
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                    lw.RysujWgBBox2(ptBalustrTemp, ptBalustradaStart,
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (PrzesuniecieGoraWgZegara != 0)
                    {
                        lw.RysujWgBBox2(ptBalustradaStart,
                            new PointF(ptBalustradaStart.X, ptBalustradaStart.Y
                                - wysBal * s),
                            s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    }
                }
            }
            else
            {
                // Dimensions for every other fragment use the full box, including any headroom,
                // and 2 decimal places.
                bbox = new RectangleF(
                    ptInsert.X,
                    ptInsert.Y,
                    (float)szerBBox * s,
                    (float)wysBBox * s);
                UstawUkladWspolrz(c, g);

                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform((float)szerokosc, 0.0F);
                    g.ScaleTransform(-1.0F, 1);
                }
                lw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                lw.IloscMiejscPoPrzecinku = 2;

                lw.s = s;

                // On each side, the segments between consecutive edge points go at level 0, the
                // end-to-end span at level 1, and the span to the box corner at level 2.
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    lw.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0],
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                lw.RysujWgBBox2(liPolKrawDolna[0], liPolKrawGorna_Copy[0],
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawGorna_Copy[0],
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);

                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    lw.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                lw.RysujWgBBox2(ptInsert, liPolKrawGorna[liPolKrawGorna.Count - 1],
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                lw.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0],
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                lw.RysujWgBBox2(ptInsert, liPolKrawGorna[0],
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);

                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    lw.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                lw.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1],
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], ptInsert,
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                lw.RysujWgBBox2(liPolKrawDolna[0], ptInsert,
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    lw.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1],
                        s, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                lw.RysujWgBBox2(liPolKrawGorna_Copy[0], liPolKrawGorna[0],
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                lw.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1],
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                lw.RysujWgBBox2(liPolKrawGorna_Copy[0], liPolKrawGorna[liPolKrawGorna.Count - 1],
                    s, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

                /////////////////////////////////////////////////////////////

                List<PointF> liTempKrawedziomPionowym = new List<PointF>();
                // Builds a closed outline polygon. It starts at the bottom-right corner, follows
                // the top edge, adds the insertion point unless the top edge already ends there,
                // then follows the bottom edge backwards.
                liTempKrawedziomPionowym.Clear();

                liTempKrawedziomPionowym.Add(liPolKrawGorna_Copy[0]);
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                    liTempKrawedziomPionowym.Add(liPolKrawGorna[i]);

                if (ptInsert.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]) == false)
                    liTempKrawedziomPionowym.Add(ptInsert);

                // Reverse mutates the shared list. It is reversed back after the angle marks so
                // the stringer drawing below sees the original order.
                liPolKrawDolna.Reverse();
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    // The last bottom point is dropped when it matches the starting corner to one
                    // decimal place, so the polygon does not get a zero-length closing edge.
                    if (i == liPolKrawDolna.Count - 1)
                    {
                        PointF ptTempDolnyLewy =
                            new PointF((float)Math.Round(liPolKrawDolna[i].X, 1),
                                (float)Math.Round(liPolKrawDolna[i].Y, 1));

                        PointF ptTempGornyPrawy =
                            new PointF((float)Math.Round(liPolKrawGorna_Copy[0].X, 1),
                                (float)Math.Round(liPolKrawGorna_Copy[0].Y, 1));

                        if (ptTempDolnyLewy.Equals(ptTempGornyPrawy) == false)
                            liTempKrawedziomPionowym.Add(liPolKrawDolna[i]);
                    }
                    else
                        liTempKrawedziomPionowym.Add(liPolKrawDolna[i]);
                }

                // Each polygon edge is dimensioned along its own direction, with the last one
                // closing back to the first point.
                lw.PominPionowe = true;
                lw.PominPoziome = true;
                for (int i = 0; i < liTempKrawedziomPionowym.Count; i++)
                    if (i == liTempKrawedziomPionowym.Count - 1)
                        lw.RysujDowolnie(liTempKrawedziomPionowym[i], liTempKrawedziomPionowym[0],
                            s, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    else
                        lw.RysujDowolnie(liTempKrawedziomPionowym[i], liTempKrawedziomPionowym[i + 1],
                            s, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);

                // An angle mark is drawn at every vertex from its two neighbours, wrapping at both
                // ends. Index 0 uses the last point and index 1.
                for (int i = 0; i < liTempKrawedziomPionowym.Count; i++)
                    if (i == 0)
                        lw.RysujMiareKata(liTempKrawedziomPionowym[liTempKrawedziomPionowym.Count - 1],
                            liTempKrawedziomPionowym[i], liTempKrawedziomPionowym[i + 1], false);
                    else if (i == liTempKrawedziomPionowym.Count - 1)
                        lw.RysujMiareKata(liTempKrawedziomPionowym[i - 1], liTempKrawedziomPionowym[i],
                            liTempKrawedziomPionowym[0], false);
                    else
                        lw.RysujMiareKata(liTempKrawedziomPionowym[i - 1], liTempKrawedziomPionowym[i],
                            liTempKrawedziomPionowym[i + 1], false);


                liPolKrawDolna.Reverse();
            }
            /////////////////////////////////////////////////////////////////////////////////////
            RectangleF clipRec;
            clipRec = new RectangleF();

            // Clipping is limited to the scaled box grown by 1 pixel on each side, so the outline
            // and steps cannot spill over the dimension area.
            clipRec.X = ptInsert.X - 1;
            clipRec.Y = ptInsert.Y - 1;

            clipRec.Width = (float)szerBBox * s + 2;
            clipRec.Height = (float)wysBBox * s + 2;


            g.SetClip(clipRec, System.Drawing.Drawing2D.CombineMode.Intersect);
            /////////////////////////////////////////////////////////////////////////////////////

            //Policzki
            if (PokazPoliczkiTyl)
            {
                // The stringer edges are drawn as cardinal curves with their own tensions in
                // curved mode. In the other mode they are straight polylines. A curve needs at
                // least two points.
                if (this.TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (liPolKrawGorna.Count > 1)
                        g.DrawCurve(penPo, liPolKrawGorna.ToArray(), this.CurveTension_KrawGornaPol);
                    if (liPolKrawDolna.Count > 1)
                        g.DrawCurve(penPo, liPolKrawDolna.ToArray(), this.CurveTension_KrawDolnaPol);
                }

                else
                {
                    for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                        g.DrawLine(penPo, liPolKrawGorna[i], liPolKrawGorna[i + 1]);
                    for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                        g.DrawLine(penPo, liPolKrawDolna[i], liPolKrawDolna[i + 1]);
                }

                // These lines close the outline: the right end to both edges, and the left end to
                // the bottom edge. The top edge is joined only when it does not already end at the
                // insertion point.
                g.DrawLine(penPo, liPolKrawGorna_Copy[0], liPolKrawDolna[0]);
                g.DrawLine(penPo, liPolKrawGorna_Copy[0], liPolKrawGorna[0]);
                if (ptInsert.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]) == false)
                    g.DrawLine(penPo, ptInsert, liPolKrawGorna[liPolKrawGorna.Count - 1]);
                g.DrawLine(penPo, ptInsert, liPolKrawDolna[liPolKrawDolna.Count - 1]);
            }

            //Stopnie
            foreach (RectangleF re in liPolStopnie)
                g.DrawRectangle(penS, re.X, re.Y, re.Width, re.Height);
            foreach (RectangleF re in liPolPodstopnie)
                g.DrawRectangle(penS, re.X, re.Y, re.Width, re.Height);

            // For fragment 7, dashed lines in the step colour mark the two vertical edges from the
            // bottom corner up to the insertion point.
            if (indexFragmPol == 7)
            {
                Pen penTestS = new Pen(Podglad.KolorUzytk.Stopnie);
                float[] dashValues = { 4, 4 };
                penTestS.DashPattern = dashValues;
                g.DrawLine(penTestS,
                    new PointF(liPol_KrawPionowa[0].X, liPolKrawGorna_Copy[0].Y),
                    new PointF(liPol_KrawPionowa[0].X, ptInsert.Y));
                g.DrawLine(penTestS,
                    new PointF(liPol_KrawPionowa[1].X, liPolKrawGorna_Copy[0].Y),
                    new PointF(liPol_KrawPionowa[1].X, ptInsert.Y));
            }

            /////////////////////////////////////////////////////////////////////////////////////
            g.ResetClip();
            // The handrail is drawn after the clip is reset, because it extends above the clipped
            // box.
            if (indexFragmPol == 7)
            {
                float poreczGrub = (float)Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                float wystepPolPion = (float)Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                float wystepPr = (float)Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                float stSzer = (float)((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;
                // The handrail's extra horizontal run is the tread width plus the rail overhang
                // beyond the top edge. A full tread width is added when the last step is at the
                // floor height.
                float temp = stSzer + wystepPr;
                temp =
                    ((Bieg2D)this.Biegi[0]).OstStopienNaWysKond ?
                    temp + ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc :
                    temp;

                if (pokazPoreczTyl)
                {
                    List<PointF> liTempKrGoPor = new List<PointF>();

                    liTempKrGoPor.Clear();
                    // The rail top follows the stringer top edge, raised by (wysBal -
                    // wystepPolPion)*s. For example, 90 and 5 at s=2 raise it by 170 pixels.
                    foreach (PointF pt in liPolKrawGorna)
                        liTempKrGoPor.Add(new PointF(pt.X,
                            pt.Y - wysBal * s + wystepPolPion * s));

                    // Adds a final point temp*s to the left of the last one, at the same height,
                    // for the horizontal rail end.
                    liTempKrGoPor.Add(new PointF(liTempKrGoPor[liTempKrGoPor.Count - 1].X -
                        temp * s, liTempKrGoPor[liTempKrGoPor.Count - 1].Y));

                    List<PointF> liTempKrDoPor = new List<PointF>();
                    liTempKrDoPor.Clear();
                    // The rail's lower edge is a parallel line offset by the rail thickness in
                    // pixels, toward side -1.
                    liTempKrDoPor = GetPointsOfPararellLine(liTempKrGoPor, poreczGrub * s, -1);

                    if (this.TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                    {
                        // In curved mode only the first Count-2 segments are curved. The last,
                        // horizontal segment is drawn separately below as a straight line.
                        if (liTempKrGoPor.Count > 1)
                            g.DrawCurve(penP, liTempKrGoPor.ToArray(), 0,
                                liTempKrGoPor.Count - 2, this.CurveTension_KrawGornaPol);
                        if (liTempKrDoPor.Count > 1)
                            g.DrawCurve(penP, liTempKrDoPor.ToArray(), 0,
                            liTempKrDoPor.Count - 2, this.CurveTension_KrawDolnaPol);
                    }
                    else
                    {
                        for (int i = 0; i < liTempKrGoPor.Count - 1; i++)
                            g.DrawLine(penP, liTempKrGoPor[i], liTempKrGoPor[i + 1]);
                        for (int i = 0; i < liTempKrDoPor.Count - 1; i++)
                            g.DrawLine(penP, liTempKrDoPor[i], liTempKrDoPor[i + 1]);
                    }

                    // The lines here close both rail ends and draw the straight last segment of
                    // both rail edges.
                    g.DrawLine(penP, liTempKrGoPor[0], liTempKrDoPor[0]);
                    g.DrawLine(penP, liTempKrGoPor[liTempKrGoPor.Count - 1],
                        liTempKrDoPor[liTempKrDoPor.Count - 1]);

                    g.DrawLine(penP, liTempKrGoPor[liTempKrGoPor.Count - 1],
                        liTempKrGoPor[liTempKrGoPor.Count - 2]);
                    g.DrawLine(penP, liTempKrDoPor[liTempKrDoPor.Count - 1],
                        liTempKrDoPor[liTempKrDoPor.Count - 2]);
                }

                // With the back handrail hidden, zero height makes the dashed lines below stop at
                // the stringer's top offset instead of at the rail top.
                if (!pokazPoreczTyl)
                    wysBal = 0;

                Pen penTestLW = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
                float[] dashValues = { 4, 4 };
                penTestLW.DashPattern = dashValues;

                // Dashed lines in the dimension colour extend the two vertical edges from the
                // bottom corner up to the rail height.
                g.DrawLine(penTestLW,
                    new PointF(liPol_KrawPionowa[0].X, liPolKrawGorna_Copy[0].Y),
                    new PointF(liPol_KrawPionowa[0].X, ptInsert.Y - (wysBal - odstPionStKrGorn) * s));
                g.DrawLine(penTestLW,
                    new PointF(liPol_KrawPionowa[1].X, liPolKrawGorna_Copy[0].Y),
                    new PointF(liPol_KrawPionowa[1].X, ptInsert.Y - (wysBal - odstPionStKrGorn) * s));
            }

            //Powrot do globalnej wartosci KierunekBiegu
            m_KierunekBiegu = ResetFlipGorny;
            // The real direction is restored first, then the coordinate system and mirroring are
            // rebuilt to match it, so the caller's later drawing is unaffected by the inversion.
            UstawUkladWspolrz(c, g);

            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform((float)szerokosc, 0.0F);
                g.ScaleTransform(-1.0F, 1);
            }

            return size;
        }
    }
}
