/*
 * Draws the scaled inner stringer view for a stair with a winder and a landing: the stringer
 * outline, treads, risers, dimension lines and, for fragment 6, a handrail.
 * RysujRozwWewnPoliczka_ZabSpocz fills the shared liPol* point lists in drawing units, and
 * GetDrawingSize_PoliczekWR gives the extent and margins. From these the method picks one scale
 * and a centred insertion point, then rewrites every list in place into pixel coordinates. The
 * converted lists feed the dimension lines drawn through cLiniaWymiarowa and the outline drawing.
 * The chosen scale and insertion point are also stored on Podglad for other code to read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// Returns the array from GetDrawingSize_PoliczekWR unchanged; the hidden balustrade height
        /// added below goes only into a local copy of the height. indexFragmPol 6 gets the special
        /// dimensioning and the handrail, any other value gets the ordinary outline dimensioning,
        /// and 7 only affects the hidden balustrade height.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Wewn_ZabSpocz(Rectangle r, Graphics g, int indexFragmPol)
        {
            SizeF[] siDrawSize = new SizeF[2];
            int iZab = 1;
            int iSp = 3;
            // Zabiegi must hold a Zabieg2D at index 1 and Spoczniki a Spocznik2D at index 3; a
            // shorter list or another type makes these reads throw.
            int LST_1A = ((Zabieg2D)Zabiegi[iZab]).LiczbaStopniPrzed;
            int LST_ZA = ((Zabieg2D)Zabiegi[iZab]).LiczbaStopniZabiegowych;
            int LST_ZB = ((Zabieg2D)Zabiegi[iZab]).LiczbaStopniZa;
            int LST_ZC = ((Spocznik2D)Spoczniki[iSp]).LiczbaStopniZa;
            float dPS_SzDod = ((Spocznik2D)Spoczniki[iSp]).SzerDodatkowaPrzed;
            float dSP_SzDod = ((Spocznik2D)Spoczniki[iSp]).SzerDodatkowaZa;
            // Keeps a 2 px margin; in preview mode the toolbar height is also taken from the
            // usable height.
            int iW = r.Width - 2;
            int iH;
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
                iH = r.Height - 2;
            else
                iH = r.Height - PreviewFormToolbarHeight - 2;
            UstawUkladWspolrz(r, g);
            // For left-turning stairs, x becomes iW - x, so everything drawn below is mirrored
            // while the list coordinates stay unmirrored.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(iW, 0);
                g.ScaleTransform(-1, 1);
            }
            Pen pStopnie = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen pPoreczeWR = new Pen(Podglad.KolorUzytk.Porecze);
            Pen pPoliczki = new Pen(Podglad.KolorUzytk.Policzki);
            // Must run before the conversion loops below, which treat the liPol* lists as
            // drawing-unit values and multiply them by the scale.
            RysujRozwWewnPoliczka_ZabSpocz(r, g, indexFragmPol);
            // Element 0 holds the drawing extent in drawing units (width, height); element 1 holds
            // pixel space reserved beside the drawing, taken from the usable area before fitting.
            siDrawSize = GetDrawingSize_PoliczekWR();
            RectangleF R = new RectangleF();
            cLiniaWymiarowa DIM;
            float skalaRys;
            float UkrytaBalustrada=0;
            float skalaZ1 = siDrawSize[0].Width;
            float skalaZ2 = siDrawSize[0].Height;
            int sxNast = (int)siDrawSize[1].Width;
            int syNast = (int)siDrawSize[1].Height;
            // Requires at least two entries in PoreczeCollection and in PoliczkiCollection;
            // handrail 0 and stringer 0 supply the heights and offsets used for every fragment.
            float wys_bal = Porecze.PoreczeCollection[0].WysBalustrady;
            float przes_pion = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float wystep_d = Policzki.PoliczkiCollection[0].WystepDolny;
            bool PorL = Porecze.PoreczeCollection[0].Pokaz;
            bool PorP = Porecze.PoreczeCollection[1].Pokaz;
            //wyznaczenie wys bal. nie uczestniczącej w bbox
          

            if (indexFragmPol == 6)//lewy
                if(PorP)
                    UkrytaBalustrada = wys_bal - przes_pion;
            if (indexFragmPol == 7)//prawy
                if(PorL)
                    UkrytaBalustrada = wys_bal - przes_pion;
            skalaZ2 += UkrytaBalustrada;
            

            // The smaller of the two fits wins so the whole extent fits both ways. With iW 800,
            // sxNast 100, skalaZ1 350 the horizontal fit is 2; with iH 600, syNast 50, skalaZ2 275
            // the vertical fit is also 2.
            float skala1 = (iW - sxNast) / skalaZ1;
            float skala2 = (iH - syNast) / skalaZ2;
            skalaRys = skala1 < skala2 ? skala1 : skala2;
            skalaRys *= (float)ZoomFactor;
            skalaRys = skalaRys < Schody2D.MIN_S ? Schody2D.MIN_S : skalaRys;
            skalaRys = skalaRys > Schody2D.MAX_S ? Schody2D.MAX_S : skalaRys;
            // In print mode with a fixed scale the set factor replaces the fitted one, and the
            // MIN_S/MAX_S limits above do not apply to it.
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                skalaRys = WspSkalowania;

            // The final scale and insertion point are published on Podglad, where other code can
            // read them.
            Podglad.WspSkaliPodgladu = skalaRys;
            // Centres the extent in the usable area. With iH 600, skalaZ2 275 and scale 2, Y is
            // (600 - 550) / 2 = 25; adding 85 * 2 for the hidden balustrade moves it to 195,
            // leaving that space above the drawing.
            PointF insertionPoint = new PointF((iW - skalaZ1 * skalaRys) / 2, (iH - skalaZ2 * skalaRys) / 2);
            insertionPoint.Y += UkrytaBalustrada * skalaRys;//domniemana balustrada


            Podglad.ptBlockInsertionPoint.X = insertionPoint.X;
            Podglad.ptBlockInsertionPoint.Y = insertionPoint.Y;
            g.ResetClip();
            PointF dol = new PointF();
            List<PointF> lSpoczNastEx = new List<PointF>();
            // The lower right corner of the stringer itself, without the reserved balustrade
            // space: with the numbers above, 195 + 550 - 170 = 575. It is kept as lSpoczNastEx[0]
            // and used as a corner by all later dimensioning and outline drawing.
            dol.X = insertionPoint.X + (skalaZ1 * skalaRys);
            dol.Y = insertionPoint.Y +  skalaZ2 * skalaRys;
            dol.Y -= UkrytaBalustrada * skalaRys;
            lSpoczNastEx.Insert(0, dol);
            float insert_x = insertionPoint.X;
            float insert_y = insertionPoint.Y;
            // Each list is overwritten in place with pixel = value * scale + insertion point. From
            // here on the shared lists hold pixel coordinates, not drawing units.
            for (int j = 0; j < liPolKrawGorna.Count; j++)
            {
                dol = new PointF();
                dol.X = liPolKrawGorna[j].X * skalaRys;
                dol.X += insert_x;
                dol.Y = liPolKrawGorna[j].Y * skalaRys;
                dol.Y += insert_y;
                liPolKrawGorna[j] = dol;
            }
            for (int j = 0; j < liPolKrawDolna.Count; j++)
            {
                dol = new PointF();
                dol.X = liPolKrawDolna[j].X * skalaRys;
                dol.X += insert_x;
                dol.Y = liPolKrawDolna[j].Y * skalaRys;
                dol.Y += insert_y;
                liPolKrawDolna[j] = dol;
            }
            for (int j = 0; j < liPolStopnie.Count; j++)
            {
                R = new RectangleF();
                R.X = liPolStopnie[j].X * skalaRys;
                R.X += insert_x;
                R.Y = liPolStopnie[j].Y * skalaRys;
                R.Y += insert_y;
                R.Width = liPolStopnie[j].Width * skalaRys;
                R.Height = liPolStopnie[j].Height * skalaRys;
                liPolStopnie[j] = R;
            }
            for (int j = 0; j < liPolPodstopnie.Count; j++)
            {
                R = new RectangleF();
                R.X = liPolPodstopnie[j].X * skalaRys;
                R.X += insert_x;
                R.Y = liPolPodstopnie[j].Y * skalaRys;
                R.Y += insert_y;
                R.Width = liPolPodstopnie[j].Width * skalaRys;
                R.Height = liPolPodstopnie[j].Height * skalaRys;
                liPolPodstopnie[j] = R;
            }
            for (int j = 0; j < liPol_KrawPionowa.Count; j++)
            {
                dol = new PointF();
                dol.X = liPol_KrawPionowa[j].X * skalaRys;
                dol.X += insert_x;
                dol.Y = liPol_KrawPionowa[j].Y * skalaRys;
                dol.Y += insert_y;
                liPol_KrawPionowa[j] = dol;
            }
            for (int j = 0; j < liPol_DimPtsGorne.Count; j++)
            {
                dol = new PointF();
                dol.X = liPol_DimPtsGorne[j].X * skalaRys;
                dol.X += insert_x;
                dol.Y = liPol_DimPtsGorne[j].Y * skalaRys;
                dol.Y += insert_y;
                liPol_DimPtsGorne[j] = dol;
            }
            for (int j = 0; j < liPol_DimPtsDolne.Count; j++)
            {
                dol = new PointF();
                dol.X = liPol_DimPtsDolne[j].X * skalaRys;
                dol.X += insert_x;
                dol.Y = liPol_DimPtsDolne[j].Y * skalaRys;
                dol.Y += insert_y;
                liPol_DimPtsDolne[j] = dol;
            }
            // If the bottom edge starts with a horizontal pair, only the point with the smaller X
            // is kept. For (300,500),(120,500) index 0 is removed, leaving (120,500) first.
            if (liPolKrawDolna.Count > 1)
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                {
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                        liPolKrawDolna.RemoveAt(0);
                    else
                        liPolKrawDolna.RemoveAt(1);
                }

            bool PoliczekL_R = Policzki.PoliczkiCollection[0].Pokaz;
            bool PoliczekP_R = Policzki.PoliczkiCollection[1].Pokaz;
            // The left point is the insertion point lowered by the vertical stringer offset; the
            // right point is the bottom corner moved left by the lower overhang. They bound the
            // side and bottom dimensions of fragment 6.
            PointF dol_pink_lewa = new PointF(insertionPoint.X,
                        insertionPoint.Y + przes_pion * skalaRys);
            PointF dol_pink_prawa = new PointF(lSpoczNastEx[0].X - wystep_d * skalaRys, lSpoczNastEx[0].Y);
            // Fragment 6 is dimensioned from the dedicated upper and lower dimension point lists
            // instead of from the outline edges.
            if (indexFragmPol == 6)//lewa buduj specjal
            {
                List<PointF> Geom_L = new List<PointF>();
                foreach (PointF c in liPol_DimPtsGorne)
                    Geom_L.Add(c);

                List<PointF> Geom_P = new List<PointF>();
                foreach (PointF c in liPol_DimPtsDolne)
                    Geom_P.Add(c);
                R = new RectangleF(insertionPoint.X, insertionPoint.Y,
                    skalaZ1 * skalaRys, skalaZ2 * skalaRys);
                UstawUkladWspolrz(r, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(iW, 0);
                    g.ScaleTransform(-1, 1);
                }

                // DIM draws through g, so its lines follow the same mirroring as the rest of the
                // drawing.
                DIM = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                DIM.IloscMiejscPoPrzecinku = 2;
                DIM.s = skalaRys;
                DIM.PominPionowe = false;
                DIM.PominPoziome = false;
                DIM.IloscMiejscPoPrzecinku = 1;
                // Each consecutive pair of upper points gets a dimension against the top edge, and
                // each pair of lower points one against the bottom edge. The reference box for
                // each is the rectangle spanned by that pair, drawn with one decimal place.
                for (int i = 1; i < Geom_L.Count; i++)
                    DIM.RysujWgBBox2(Geom_L[i], Geom_L[i - 1], skalaRys,
                        new RectangleF(Geom_L[i].X, Geom_L[i].Y,
                        Math.Abs(Geom_L[i - 1].X - Geom_L[i].X),
                        Math.Abs(Geom_L[i - 1].Y - Geom_L[i].Y)),
                        cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                for (int i = 1; i < Geom_P.Count; i++)
                    DIM.RysujWgBBox2(Geom_P[i], Geom_P[i - 1], skalaRys,
                        new RectangleF(Geom_P[i].X, Geom_P[i].Y,
                        Math.Abs(Geom_P[i - 1].X - Geom_P[i].X),
                        Math.Abs(Geom_P[i - 1].Y - Geom_P[i].Y)),
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                R = new RectangleF(insertionPoint.X, insertionPoint.Y,
                     skalaZ1 * skalaRys,  skalaZ2 * skalaRys);
                DIM.IloscMiejscPoPrzecinku = 2;
                // The overall dimensions use a box without the reserved balustrade height, so they
                // sit against the stringer's real bottom.
                R = new RectangleF(insertionPoint.X, insertionPoint.Y,
                    skalaZ1 * skalaRys, (skalaZ2 - UkrytaBalustrada) * skalaRys);
                //dolne linie wymiarowe
                if ((indexFragmPol == 6 && PoliczekP_R) || (indexFragmPol == 7 && PoliczekL_R))
                {
                    // The bottom chain runs from the last lower point through the two vertical
                    // edges to the corner at level 0. It is then spanned by one overall dimension
                    // at level 1.
                    DIM.RysujWgBBox2(Geom_P[Geom_P.Count - 1], liPol_KrawPionowa[1], skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    DIM.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    DIM.RysujWgBBox2(liPol_KrawPionowa[0], lSpoczNastEx[0], skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    //dodanie 1 punktu i scalenie linii wymiarowej
                    DIM.RysujWgBBox2(Geom_P[Geom_P.Count - 1], lSpoczNastEx[0], skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    //boczne linie wymiarowe
                    DIM.RysujWgBBox2(lSpoczNastEx[0], new PointF(insertionPoint.X, insertionPoint.Y), skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    DIM.RysujWgBBox2(dol_pink_prawa, dol_pink_lewa, skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    // When balustrade space was reserved, the balustrade height is measured upward
                    // from the left reference point.
                    if(UkrytaBalustrada!=0)
                        DIM.RysujWgBBox2(dol_pink_lewa, new PointF(dol_pink_lewa.X, dol_pink_lewa.Y - (wys_bal * skalaRys)), skalaRys, R,
                            cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
                else
                {
                    // Without that stringer shown, the bottom chain starts at the left reference
                    // point and ends at the overhang-reduced corner.
                    DIM.RysujWgBBox2(dol_pink_lewa, liPol_KrawPionowa[1], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    DIM.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    DIM.RysujWgBBox2(liPol_KrawPionowa[0], dol_pink_prawa, skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    //dodanie 1 punktu i scalenie linii wymiarowej
                    DIM.RysujWgBBox2(dol_pink_lewa, dol_pink_prawa, skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    //boczne linie wymiarowe
                    DIM.RysujWgBBox2(dol_pink_prawa, dol_pink_lewa, skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (UkrytaBalustrada != 0)
                       DIM.RysujWgBBox2(dol_pink_lewa, new PointF(dol_pink_lewa.X, dol_pink_lewa.Y - (wys_bal * skalaRys)), skalaRys, R,
                           cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }

            }
            else //buduj zwyklej
            {
                // Other fragments are dimensioned from the outline edges. On each side, the
                // individual segments use level 0, the spans built from them level 1, and the span
                // covering everything level 2.
                R = new RectangleF(insertionPoint.X, insertionPoint.Y,
                    skalaZ1 * skalaRys, skalaZ2 * skalaRys);
                UstawUkladWspolrz(r, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {

                    g.TranslateTransform(iW, 0);
                    g.ScaleTransform(-1, 1);
                }
                DIM = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                DIM.IloscMiejscPoPrzecinku = 2;
                DIM.s = skalaRys;
                // The bottom edge is dimensioned segment by segment, then first-to-last, then from
                // each end to the corner; the edge needs at least one point or the index Count - 1
                // throws.
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    DIM.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                //dodanie punktu
                DIM.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                DIM.RysujWgBBox2(liPolKrawDolna[0], lSpoczNastEx[0], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                DIM.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], lSpoczNastEx[0], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);


                // The top edge follows the same pattern, with the insertion point as the far
                // corner.
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    DIM.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                //dodanie punktu
                DIM.RysujWgBBox2(insertionPoint, liPolKrawGorna[liPolKrawGorna.Count - 1], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                DIM.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                DIM.RysujWgBBox2(insertionPoint, liPolKrawGorna[0], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);

                // The left side reuses the bottom edge points, and the right side below reuses the
                // top edge points, so their vertical extents get dimensioned too.
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    DIM.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                DIM.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                DIM.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], insertionPoint, skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                DIM.RysujWgBBox2(liPolKrawDolna[0], insertionPoint, skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);


                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    DIM.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], skalaRys, R,
                        cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                DIM.RysujWgBBox2(lSpoczNastEx[0], liPolKrawGorna[0], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                DIM.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                DIM.RysujWgBBox2(lSpoczNastEx[0], liPolKrawGorna[liPolKrawGorna.Count - 1], skalaRys, R,
                    cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

                // Builds the closed outline: corner, top edge in order, the insertion point, then
                // the bottom edge reversed. Points that would repeat a neighbour are left out.
                List<PointF> Wymiar = new List<PointF>();
                Wymiar.Clear();
                Wymiar.Add(lSpoczNastEx[0]);//d
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                    Wymiar.Add(liPolKrawGorna[i]);
                // Skipped when the top edge already ends at the insertion point, so no zero-length
                // edge appears.
                if (!insertionPoint.Equals(liPolKrawGorna[liPolKrawGorna.Count-1]))
                        Wymiar.Add(insertionPoint);
                liPolKrawDolna.Reverse();//c
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    // The last reversed bottom point is dropped when, rounded to 0.1 px, it equals
                    // the corner already at the start of the polygon.
                    if (i == liPolKrawDolna.Count - 1)//ostatni
                        if (new PointF((float)Math.Round(liPolKrawDolna[i].X, 1),
                            (float)Math.Round(liPolKrawDolna[i].Y, 1)) !=
                                new PointF((float)Math.Round(lSpoczNastEx[0].X, 1),
                                (float)Math.Round(lSpoczNastEx[0].Y, 1)))
                            Wymiar.Add(liPolKrawDolna[i]);
                        else
                            continue;
                    else
                        Wymiar.Add(liPolKrawDolna[i]);
                }
                // Both flags are set before the free-direction pass over the outline edges.
                DIM.PominPionowe = true;
                DIM.PominPoziome = true;
                // The last edge wraps from the final point back to the first, closing the polygon.
                for (int i = 0; i < Wymiar.Count; i++)
                    if (i == Wymiar.Count - 1)
                        DIM.RysujDowolnie(Wymiar[i], Wymiar[0], skalaRys, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    else
                        DIM.RysujDowolnie(Wymiar[i], Wymiar[i + 1], skalaRys, (float)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                // Each vertex angle uses its two neighbours with wrap-around. The polygon always
                // has the corner plus at least one top edge point, so i + 1 exists when i is 0.
                for (int i = 0; i < Wymiar.Count; i++)
                    if (i == 0)
                        DIM.RysujMiareKata(Wymiar[Wymiar.Count - 1], Wymiar[i], Wymiar[i + 1], false);
                    else if (i == Wymiar.Count - 1)//ostatni
                        DIM.RysujMiareKata(Wymiar[i - 1], Wymiar[i], Wymiar[0], false);
                    else
                        DIM.RysujMiareKata(Wymiar[i - 1], Wymiar[i], Wymiar[i + 1], false);

                // Restores the bottom edge order, which the outline drawing below relies on for
                // its end connections.
                liPolKrawDolna.Reverse();
            }

            /////////////////////buduj policzki, kontur poziomy-zaloz raster
            
            {
                //policzek
                RectangleF rc = new RectangleF();
                // The clip is the scaled extent grown by 1 px on each side. It is intersected with
                // the current clip, so stringer, tread and riser lines cannot spill past it.
                rc.X = insertionPoint.X - 1;
                rc.Y = insertionPoint.Y - 1;
                rc.Width = skalaZ1 * skalaRys + 2;
                rc.Height = skalaZ2 * skalaRys + 2;
                g.SetClip(rc, CombineMode.Intersect);

                {
                    // The stringer outline is drawn only when stringer 1 is shown, as curves or as
                    // straight segments depending on the edge mode.
                    if (PoliczekP_R)
                    {
                        if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                        {
                            if (liPolKrawGorna.Count > 1)
                                g.DrawCurve(pPoliczki, liPolKrawGorna.ToArray(), CurveTension_KrawGornaPol);
                            if (liPolKrawDolna.Count > 1)
                                g.DrawCurve(pPoliczki, liPolKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
                        }
                        else
                        {
                            for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                                g.DrawLine(pPoliczki, liPolKrawGorna[i], liPolKrawGorna[i + 1]);
                            for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                                g.DrawLine(pPoliczki, liPolKrawDolna[i], liPolKrawDolna[i + 1]);
                        }

                        // These close the outline: the corner joins both edges' first points, and
                        // the insertion point joins both edges' last points.
                        g.DrawLine(pPoliczki, lSpoczNastEx[0], liPolKrawDolna[0]);
                        g.DrawLine(pPoliczki, lSpoczNastEx[0], liPolKrawGorna[0]);
                        if (!insertionPoint.Equals(liPolKrawGorna[liPolKrawGorna.Count-1]))
                            g.DrawLine(pPoliczki, insertionPoint, liPolKrawGorna[liPolKrawGorna.Count - 1]);
                        g.DrawLine(pPoliczki, insertionPoint, liPolKrawDolna[liPolKrawDolna.Count - 1]);
                    }

                    //stopnie
                    foreach (RectangleF r2 in liPolStopnie)
                        g.DrawRectangle(pStopnie, r2.X, r2.Y, r2.Width, r2.Height);
                    //podstopnie
                    foreach (RectangleF r2 in liPolPodstopnie)
                        g.DrawRectangle(pStopnie, r2.X, r2.Y, r2.Width, r2.Height);

                    // Dashed lines mark the two vertical edges across the full stringer height.
                    if (indexFragmPol == 6)
                    {
                        Pen pSL = new Pen(Podglad.KolorUzytk.Stopnie);
                        float[] DashValues ={ 4, 4 };
                        pSL.DashPattern = DashValues;
                        g.DrawLine(pSL, new PointF(liPol_KrawPionowa[0].X, lSpoczNastEx[0].Y), new PointF(liPol_KrawPionowa[0].X, insertionPoint.Y));
                        g.DrawLine(pSL, new PointF(liPol_KrawPionowa[1].X, lSpoczNastEx[0].Y), new PointF(liPol_KrawPionowa[1].X, insertionPoint.Y));
                    }
                }
                // Clearing the clip lets the handrail and the taller dashed lines reach above the
                // stringer's top edge.
                g.ResetClip();
                if (indexFragmPol == 6)//lewa
                {
                    // The horizontal run past the last top point is the tread width plus the
                    // handrail overhang, plus one more tread width when OstStopienNaWysKond is
                    // set. For example, 28 + 10 = 38, or 63 with a 25 wide tread, which becomes
                    // 126 px at scale 2.
                    float profilPor = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                    float przesPionowaPoreczy = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                    float odlWlegporePod = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                    float szerSt = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                    float odlWlegpore = szerSt + odlWlegporePod;
                    odlWlegpore = ((Bieg2D)Biegi[0]).OstStopienNaWysKond ? odlWlegpore + ((Bieg2D)Biegi[0]).Stopien.Szerokosc : odlWlegpore;
                    if (PorP)
                    {
                        List<PointF> bp1, bp2;
                        List<PointF> pk = new List<PointF>();
                        // The handrail top follows the stringer's top edge, raised by the
                        // balustrade height less the vertical offset, and gains one extra point
                        // for the horizontal run.
                        foreach (PointF p in liPolKrawGorna)
                            pk.Add(new PointF(p.X, p.Y - wys_bal * skalaRys + przesPionowaPoreczy * skalaRys));
                        pk.Add(new PointF(pk[pk.Count - 1].X - odlWlegpore * skalaRys, pk[pk.Count - 1].Y));
                        // The second line of the handrail profile comes from
                        // GetPointsOfPararellLine, offset by the handrail thickness in pixels.
                        bp2 = new List<PointF>();
                        //proces tworzenia krawędzi dolnej
                        bp2 = GetPointsOfPararellLine(pk, profilPor * skalaRys, -1);
                        //rysowanie
                       
                            if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                            {
                                // The curves stop at point Count - 2, so the horizontal run is not
                                // bent into the curve; the straight lines drawn after this block
                                // add that last segment.
                                if (pk.Count > 1)
                                    g.DrawCurve(pPoreczeWR, pk.ToArray(), 0, pk.Count - 2, CurveTension_KrawGornaPol);
                                if (bp2.Count > 1)
                                    g.DrawCurve(pPoreczeWR, bp2.ToArray(), 0, bp2.Count - 2, CurveTension_KrawDolnaPol);
                            }
                            else
                            {
                                for (int i = 0; i < pk.Count - 1; i++)
                                    g.DrawLine(pPoreczeWR, pk[i], pk[i + 1]);
                                for (int i = 0; i < bp2.Count - 1; i++)
                                    g.DrawLine(pPoreczeWR, bp2[i], bp2[i + 1]);
                            }

                            // These cap both ends of the handrail by joining the top and offset
                            // lines.
                            g.DrawLine(pPoreczeWR, pk[0], bp2[0]);
                            g.DrawLine(pPoreczeWR, pk[pk.Count - 1], bp2[bp2.Count - 1]);
                            g.DrawLine(pPoreczeWR, pk[pk.Count - 1], pk[pk.Count - 2]);
                            g.DrawLine(pPoreczeWR, bp2[bp2.Count - 1], bp2[bp2.Count - 2]);
                        }

                    // With handrail 1 hidden, the dashed lines below end przes_pion below the
                    // insertion point instead of reaching the handrail height.
                    if (!PorP)
                        wys_bal = 0;
                    Pen pSL = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
                    float[] DashValues ={ 4, 4 };
                    pSL.DashPattern = DashValues;
                    // The lines rise to the insertion point less (wys_bal - przes_pion) * scale.
                    // With 90, 5 and scale 2 that is 170 px up, the same rise given to the
                    // handrail top line.
                    g.DrawLine(pSL, new PointF(liPol_KrawPionowa[0].X, lSpoczNastEx[0].Y), new PointF(liPol_KrawPionowa[0].X, insertionPoint.Y - 
                        ((wys_bal - przes_pion)*skalaRys)));
                    g.DrawLine(pSL, new PointF(liPol_KrawPionowa[1].X, lSpoczNastEx[0].Y), new PointF(liPol_KrawPionowa[1].X, insertionPoint.Y -
                        ((wys_bal-przes_pion) * skalaRys)));
                    }
                // The array returned is the one from GetDrawingSize_PoliczekWR; the hidden
                // balustrade height was added only to a local copy.
                return siDrawSize;
            }
        }
    }
}
