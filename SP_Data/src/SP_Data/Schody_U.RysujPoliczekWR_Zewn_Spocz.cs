/*
 * Draws the unfolded outer stringer of a U-shaped stair with a landing, with its steps, risers and
 * dimension lines, and for fragment 7 also its handrail. It also picks the plan-size routine by
 * stair type. The drawing method first calls RysujRozwZewnPoliczka_Spocz and
 * GetDrawingSize_PoliczekWR. It then works on the shared liPol lists, which hold model units at
 * that point. It fits the figure into the target rectangle with one scale factor and rewrites
 * those lists in place as drawing coordinates, then dimensions and draws them. The run direction
 * is swapped while drawing and restored, with the coordinate system reset, before returning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GarbeLor;
using meldeFen;

namespace SP_Data
{
    public partial class Schody_U
    {

        /// <summary>
        /// Returns the two sizes from GetDrawingSize_PoliczekWR: index 0 is the figure's own extent
        /// in model units, index 1 is extra room subtracted from the screen before fitting.
        /// indexFragmPol chooses the fragment; 6 and 7 change the balustrade band, and 7 selects
        /// the handrail and the lighter dimensioning.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Zewn_Spocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            SizeF[] result = new SizeF[2];
            // Leaves a one-unit margin on each side of the target rectangle.
            int senderWidth = c.Width - 2;
            int senderHeight;
            // Print output uses the full height; preview also gives up the toolbar height, so the
            // figure is not hidden under it.
            if (this.TrybRysowania == enTrybRysowania.Print)
                senderHeight = c.Height - 2;
            else
                senderHeight = c.Height - this.PreviewFormToolbarHeight - 2;
            UstawUkladWspolrz(c, g);
            enKierunekBiegu kierunek = this.KierunekBiegu;
            // Swaps the direction between the values 0 and 1 (0 becomes 1, any other value becomes
            // 0). The original is held in kierunek and written back just before the method
            // returns.
            m_KierunekBiegu = (enKierunekBiegu)((int)this.KierunekBiegu == 0 ? 1 : 0);
            if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // Mirrors horizontally about the drawing width: with this translate and scale, x
                // is drawn at senderWidth - x.
                g.TranslateTransform(senderWidth, 0);
                g.ScaleTransform(-1, 1);
            }
            Pen pen_Stopien;
            Pen pen_Porecz;
            Pen pen_Policzek;
            pen_Stopien = new Pen(this.Podglad.KolorUzytk.Stopnie);            
            pen_Porecz = new Pen(this.Podglad.KolorUzytk.Porecze);
            pen_Policzek = new Pen(this.Podglad.KolorUzytk.Policzki);
            //Rozwiniecia
            RysujRozwZewnPoliczka_Spocz(c, g,indexFragmPol);
            // Taken after the unfolding call above, so the sizes describe the geometry now in the
            // liPol lists.
            result = GetDrawingSize_PoliczekWR();

            //skalowanie
            Single s;
            float scrWidth, scrHeight;
            float modWidth, modHeight;
            float szer_CalkowitaRzutu, wys_CalkowitaRzutu;
            // Truncated to whole units; this extra room is taken off the screen size before the
            // scale is computed.
            int pow_PionCalkowitaWidth = (int)result[1].Width;
            int pow_PionCalkowitaHeight = (int)result[1].Height;

            float wysBalustrady = this.Porecze.PoreczeCollection[0].WysBalustrady;
            float odstepPionStopKrawGorna = this.Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float wystepDolnyPol = this.Policzki.PoliczkiCollection[0].WystepDolny;
            bool porecz0_pokaz = this.Porecze.PoreczeCollection[0].Pokaz;
            bool porecz1_pokaz = this.Porecze.PoreczeCollection[1].Pokaz;
            float wys_BezPowalony = 0f;
            // Only fragments 6 and 7 reserve a band above the stringer for the balustrade, and
            // only when the handrail for that fragment is shown (handrail 1 for fragment 6,
            // handrail 0 for fragment 7). The band is the balustrade height minus the vertical gap
            // from step to top edge.
            if (indexFragmPol == 6)
            {
                if (porecz1_pokaz)
                    wys_BezPowalony = wysBalustrady - odstepPionStopKrawGorna;
            }
            if (indexFragmPol == 7)
            {
                if (porecz0_pokaz)
                    wys_BezPowalony = wysBalustrady - odstepPionStopKrawGorna;
            }
            szer_CalkowitaRzutu = result[0].Width;
            wys_CalkowitaRzutu = result[0].Height + wys_BezPowalony;
            
            scrWidth = senderWidth; 
            scrHeight = senderHeight; 
            modWidth = pow_PionCalkowitaWidth; 
            modHeight = pow_PionCalkowitaHeight;
            
            // Pixels per model unit along each axis after removing the extra room. Example: screen
            // 800 by 600, extra room 100 by 100, figure 1400 by 1000 gives 700/1400 = 0.5 and
            // 500/1000 = 0.5.
            float szerWidth = (scrWidth - modWidth) / szer_CalkowitaRzutu;
            float szerHeight = (scrHeight - modHeight) / wys_CalkowitaRzutu;
            // The smaller ratio is used so the whole figure fits both ways. The zoom factor then
            // multiplies it.
            s = (szerWidth < szerHeight) ? szerWidth : szerHeight;
            s *= (Single)this.ZoomFactor;

            // Clamps the scale into the range MIN_S to MAX_S after zoom, so extreme zoom or a tiny
            // window cannot give an unusable scale.
            s = s < Schody2D.MIN_S ? Schody2D.MIN_S : s;
            s = s > Schody2D.MAX_S ? Schody2D.MAX_S : s;                       

            // A print set to a fixed scale ignores the fitted value and uses WspSkalowania
            // instead.
            if (TrybRysowania == enTrybRysowania.Print)
                if ((int)this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali == (int)enTrybSkaliWydruku.Skala)
                    s = WspSkalowania;

            // Published on the preview object so other code can read the scale used for this
            // drawing.
            Podglad.WspSkaliPodgladu = s;
            // Centers the figure, including the balustrade band, in the available area. The Y
            // shift then pushes the stringer below the band, so the band lies between Startpoint's
            // original Y and the stringer.
            PointF Startpoint = new PointF((scrWidth - szer_CalkowitaRzutu * s) / 2, (scrHeight - wys_CalkowitaRzutu * s) / 2);
            Startpoint.Y += wys_BezPowalony * s;
            this.Podglad.ptBlockInsertionPoint.X = Startpoint.X;
            this.Podglad.ptBlockInsertionPoint.Y = Startpoint.Y;
            g.ResetClip();

            PointF prawGorny;
            prawGorny = new PointF();
            List<PointF> KrawGornaZObrysem = new List<PointF>();
            prawGorny = new PointF();
            // Corner opposite Startpoint in the stringer's box; the band height is taken back out
            // so the corner lies on the stringer and not on the band.
            prawGorny.X = Startpoint.X + szer_CalkowitaRzutu * s;
            prawGorny.Y = Startpoint.Y + wys_CalkowitaRzutu * s;
            prawGorny.Y -= wys_BezPowalony * s;
            KrawGornaZObrysem.Insert(0, prawGorny);

            // Every model point below becomes p * s + Startpoint. The lists are overwritten in
            // place, so from here on they hold drawing coordinates and not model units.
            Single deltaX = Startpoint.X;
            Single deltaY = Startpoint.Y;
            RectangleF rectF;
            rectF = new RectangleF();
            for (int i = 0; i < liPolKrawGorna.Count; i++)
            {
                PointF temp = new PointF();
                temp.X = liPolKrawGorna[i].X * s;
                temp.X += deltaX;
                temp.Y = liPolKrawGorna[i].Y * s;
                temp.Y += deltaY;
                liPolKrawGorna[i] = temp;
            }
            for (int i = 0; i < liPolKrawDolna.Count; i++)
            {
                PointF temp = new PointF();
                temp.X = liPolKrawDolna[i].X * s;
                temp.X += deltaX;
                temp.Y = liPolKrawDolna[i].Y * s;
                temp.Y += deltaY;
                liPolKrawDolna[i] = temp;
            }
            for (int i = 0; i < liPolStopnie.Count; i++)
            {
                rectF = new RectangleF();
                rectF.X = liPolStopnie[i].X * s;
                rectF.X += deltaX;
                rectF.Y = liPolStopnie[i].Y * s;
                rectF.Y += deltaY;
                rectF.Width = liPolStopnie[i].Width * s;
                rectF.Height = liPolStopnie[i].Height * s;
                liPolStopnie[i] = rectF;
            }
            for (int i = 0; i < liPolPodstopnie.Count; i++)
            {
                rectF = new RectangleF();
                rectF.X = liPolPodstopnie[i].X * s;
                rectF.X += deltaX;
                rectF.Y = liPolPodstopnie[i].Y * s;
                rectF.Y += deltaY;
                rectF.Width = liPolPodstopnie[i].Width * s;
                rectF.Height = liPolPodstopnie[i].Height * s;
                liPolPodstopnie[i] = rectF;
            }
            for (int i = 0; i < liPol_KrawPionowa.Count; i++)
            {
                PointF temp = new PointF();
                temp.X = liPol_KrawPionowa[i].X * s;
                temp.X += deltaX;
                temp.Y = liPol_KrawPionowa[i].Y * s;
                temp.Y += deltaY;
                liPol_KrawPionowa[i] = temp;
            }
            for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
            {
                PointF temp = new PointF();
                temp.X = liPol_DimPtsGorne[i].X * s;
                temp.X += deltaX;
                temp.Y = liPol_DimPtsGorne[i].Y * s;
                temp.Y += deltaY;
                liPol_DimPtsGorne[i] = temp;
            }
            for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
            {
                PointF temp = new PointF();
                temp.X = liPol_DimPtsDolne[i].X * s;
                temp.X += deltaX;
                temp.Y = liPol_DimPtsDolne[i].Y * s;
                temp.Y += deltaY;
                liPol_DimPtsDolne[i] = temp;
            }
            //usunac drugi z dwoch punktow (pkt polowy stopnia)
            if (liPolKrawDolna.Count > 1)
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                {
                    // When the first two bottom-edge points share a Y, the one with the larger X
                    // is dropped. Example: (120,300) then (80,300) removes index 0 and leaves
                    // (80,300) first.
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                        liPolKrawDolna.RemoveAt(0);
                    else
                        liPolKrawDolna.RemoveAt(1);
                }

            // Visibility flags for the two stringers. polRysuj decides whether the outline is
            // drawn; both take part in choosing the dimension layout.
            bool polRysuj = this.Policzki.PoliczkiCollection[0].Pokaz;
            bool polPowRysuj = this.Policzki.PoliczkiCollection[1].Pokaz;
            // gornaLinia sits below Startpoint by the step-to-top-edge gap. dolnaLinia sits left
            // of the far corner by the stringer's bottom overhang. These two points bound the
            // height and length dimensions.
            PointF gornaLinia = new PointF(Startpoint.X, Startpoint.Y + odstepPionStopKrawGorna * s);
            PointF dolnaLinia = new PointF(KrawGornaZObrysem[0].X - wystepDolnyPol * s, KrawGornaZObrysem[0].Y);
            
            if (indexFragmPol == 7)
            {
                List<PointF> liPol_DimPtsGorne_siplOriginal = new List<PointF>();
                foreach (var item in liPol_DimPtsGorne)
                {
                    liPol_DimPtsGorne_siplOriginal.Add(item);
                }
                List<PointF> liPol_DimPtsDolne_siplOriginal = new List<PointF>();
                foreach (var item in liPol_DimPtsDolne)
                {
                    liPol_DimPtsDolne_siplOriginal.Add(item);
                }
                //wymiarowanie Policzek
                rectF = new RectangleF(Startpoint.X, Startpoint.Y, szer_CalkowitaRzutu * s, wys_CalkowitaRzutu * s);
                // The coordinate system is reset and mirrored again with the current direction
                // before any dimension is drawn, so dimension text follows the same transform as
                // the figure.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(senderWidth, 0);
                    g.ScaleTransform(-1, 1);
                }
                // One dimension-line helper is used for all lines of this fragment. Segment
                // dimensions use one decimal place, and the later overall dimensions switch it
                // back to two.
                cLiniaWymiarowa wym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                wym.IloscMiejscPoPrzecinku = 2;
                wym.s = s;
                wym.PominPionowe = false;
                wym.PominPoziome = false;
                wym.IloscMiejscPoPrzecinku = 1;

                //gorna
                for (int i = 1; i < liPol_DimPtsGorne.Count; i++)
                {
                    // Each pair of neighbouring top dimension points gets one dimension. The box
                    // starts at the later point and spans the absolute X and Y differences to the
                    // earlier one.
                    float x = liPol_DimPtsGorne[i].X;
                    float y = liPol_DimPtsGorne[i].Y;
                    rectF = new RectangleF(x, y, Math.Abs(liPol_DimPtsGorne[i - 1].X - liPol_DimPtsGorne[i].X), Math.Abs(liPol_DimPtsGorne[i - 1].Y - liPol_DimPtsGorne[i].Y));
                    wym.RysujWgBBox2(liPol_DimPtsGorne[i], liPol_DimPtsGorne[i - 1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                //dolna
                for (int i = 1; i < liPol_DimPtsDolne.Count; i++)
                {
                    float x = liPol_DimPtsDolne[i].X;
                    float y = liPol_DimPtsDolne[i].Y;
                    rectF = new RectangleF(x, y, Math.Abs(liPol_DimPtsDolne[i - 1].X - liPol_DimPtsDolne[i].X), Math.Abs(liPol_DimPtsDolne[i - 1].Y - liPol_DimPtsDolne[i].Y));
                    wym.RysujWgBBox2(liPol_DimPtsDolne[i], liPol_DimPtsDolne[i - 1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                //wym. calkowite wymiary
                rectF = new RectangleF(Startpoint.X, Startpoint.Y, szer_CalkowitaRzutu * s, wys_CalkowitaRzutu * s);
                wym.IloscMiejscPoPrzecinku = 2;
                // This box omits the balustrade band, so overall dimensions measure only the
                // stringer.
                rectF = new RectangleF(Startpoint.X, Startpoint.Y, szer_CalkowitaRzutu * s, (wys_CalkowitaRzutu - wys_BezPowalony) * s);
                // Inside this fragment-7 branch the first alternative cannot hold, so the choice
                // depends only on whether stringer 0 is shown.
                if ((indexFragmPol == 6 && polPowRysuj != false) || (indexFragmPol == 7 && polRysuj != false))
                {
                    // Chain along the bottom: last bottom dimension point, the two vertical-edge
                    // points, the far corner, then their total at the next level (last argument
                    // 1). The last argument is 0 for single segments and higher for spans that
                    // enclose them.
                    wym.RysujWgBBox2(liPol_DimPtsDolne[liPol_DimPtsDolne.Count - 1], liPol_KrawPionowa[1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wym.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wym.RysujWgBBox2(liPol_KrawPionowa[0], KrawGornaZObrysem[0], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wym.RysujWgBBox2(liPol_DimPtsDolne[liPol_DimPtsDolne.Count - 1], KrawGornaZObrysem[0], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    wym.RysujWgBBox2(KrawGornaZObrysem[0], new PointF(Startpoint.X, Startpoint.Y), s, rectF, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    // Height from the bottom overhang point up to the top-edge level, plus the
                    // balustrade height when a band was reserved.
                    wym.RysujWgBBox2(dolnaLinia, gornaLinia, s, rectF, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (wys_BezPowalony != 0)
                        wym.RysujWgBBox2(gornaLinia, new PointF(gornaLinia.X, gornaLinia.Y - wysBalustrady * s), s, rectF, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
                else
                {
                    // With the stringer hidden, the chain runs from gornaLinia through the two
                    // vertical-edge points to dolnaLinia instead of following the outline.
                    wym.RysujWgBBox2(gornaLinia, liPol_KrawPionowa[1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wym.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wym.RysujWgBBox2(liPol_KrawPionowa[0], dolnaLinia, s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    wym.RysujWgBBox2(gornaLinia, dolnaLinia, s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    wym.RysujWgBBox2(dolnaLinia, gornaLinia, s, rectF, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (wys_BezPowalony != 0)
                        wym.RysujWgBBox2(gornaLinia, new PointF(gornaLinia.X, gornaLinia.Y - wysBalustrady * s), s, rectF, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
            }
            else
            {
                //skoncz rysowanie wymiarow
                rectF = new RectangleF(Startpoint.X, Startpoint.Y, szer_CalkowitaRzutu * s, wys_CalkowitaRzutu * s);
                // Every fragment other than 7 gets full dimensioning on all four sides plus
                // free-angled edge lengths and corner angles.
                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(senderWidth, 0);
                    g.ScaleTransform(-1, 1);
                }
                cLiniaWymiarowa wym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                wym.IloscMiejscPoPrzecinku = 2;
                wym.s = s;
                //dolna
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    wym.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                // Closing and overall bottom spans: first to last bottom point, first bottom point
                // to the far corner, then last bottom point to the corner at level 2.
                wym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                wym.RysujWgBBox2(liPolKrawDolna[0], KrawGornaZObrysem[0], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                wym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], KrawGornaZObrysem[0], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);
                //gorna
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    wym.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                // Top spans are measured against Startpoint, which closes the outline on the side
                // opposite the far corner.
                wym.RysujWgBBox2(Startpoint, liPolKrawGorna[liPolKrawGorna.Count - 1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                wym.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                wym.RysujWgBBox2(Startpoint, liPolKrawGorna[0], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);
                //lewa
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    wym.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                // The left and right sides reuse the bottom and top points, closed by Startpoint
                // and the far corner respectively.
                wym.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                wym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], Startpoint, s, rectF, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                wym.RysujWgBBox2(liPolKrawDolna[0], Startpoint, s, rectF, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);
                //prawa
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    wym.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                wym.RysujWgBBox2(KrawGornaZObrysem[0], liPolKrawGorna[0], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                wym.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                wym.RysujWgBBox2(KrawGornaZObrysem[0], liPolKrawGorna[liPolKrawGorna.Count - 1], s, rectF, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

                //doda wymiary wzgledem punktu (startpoint)
                List<PointF> tmp = new List<PointF>();
                // tmp is built as one closed polygon in drawing order: far corner, top edge
                // points, Startpoint, then the bottom edge walked backwards.
                tmp.Clear();
                tmp.Add(KrawGornaZObrysem[0]);
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                    tmp.Add(liPolKrawGorna[i]);
                // Startpoint is added only when it differs from the last top point, so the polygon
                // has no zero-length edge there.
                if (!Startpoint.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                    tmp.Add(Startpoint);
                // Reversed so the bottom edge continues the polygon from the Startpoint end back
                // toward the far corner. It is reversed again after the angles, because later
                // drawing relies on the original order.
                liPolKrawDolna.Reverse();
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    // The last reversed point is the original first bottom point. It is dropped
                    // when, rounded to 0.1, it coincides with the far corner already at tmp[0].
                    if (i == liPolKrawDolna.Count - 1)
                    {
                        PointF pt1 = new PointF((Single)Math.Round(liPolKrawDolna[i].X, 1), (Single)Math.Round(liPolKrawDolna[i].Y, 1));
                        PointF pt2 = new PointF((Single)Math.Round(KrawGornaZObrysem[0].X, 1), (Single)Math.Round(KrawGornaZObrysem[0].Y, 1));
                        if (!pt1.Equals(pt2))
                            tmp.Add(liPolKrawDolna[i]);
                        continue;
                    }
                    tmp.Add(liPolKrawDolna[i]);
                }



                // Turns off separate horizontal and vertical components, so each edge below gets
                // one dimension along its own direction.
                wym.PominPionowe = true;
                wym.PominPoziome = true;
                for (int i = 0; i < tmp.Count; i++)
                {
                    // The final edge wraps from the last polygon point back to tmp[0], closing the
                    // outline.
                    if (i == tmp.Count - 1)
                        wym.RysujDowolnie(tmp[i], tmp[0], s, (Single)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    else
                        wym.RysujDowolnie(tmp[i], tmp[i + 1], s, (Single)cLiniaWymiarowa.OdstepLiniiWym, true, true);
                }
                // An angle is marked at every vertex using its two neighbours, wrapping around at
                // both ends. With fewer than two points the index i + 1 would run past the list.
                for (int i = 0; i<tmp.Count; i++)
                {
                    if (i == 0)
                        wym.RysujMiareKata(tmp[tmp.Count - 1], tmp[i], tmp[i + 1], false);
                    else if (i == tmp.Count - 1)
                        wym.RysujMiareKata(tmp[i - 1], tmp[i], tmp[0], false);
                    else
                        wym.RysujMiareKata(tmp[i - 1], tmp[i], tmp[i + 1], false);
                }
                // Restores the original bottom-edge order, which the outline drawing below depends
                // on.
                liPolKrawDolna.Reverse();
            }


            RectangleF setclip;
            setclip = new RectangleF();
            // The clip is the figure's full box, band included, grown by one unit on each side so
            // edge strokes are not cut.
            setclip.X = Startpoint.X - 1;
            setclip.Y = Startpoint.Y - 1;
            setclip.Width = szer_CalkowitaRzutu * s + 2;
            setclip.Height = wys_CalkowitaRzutu * s + 2;

            
            // Intersect keeps any clip already on the Graphics, so drawing stays inside both that
            // clip and this box.
            g.SetClip(setclip, System.Drawing.Drawing2D.CombineMode.Intersect);
            //Rysunek - punkty
            #region rysowanie
            if (polRysuj)
            {
                // Top and bottom edges are drawn as polylines, then closed with four lines: far
                // corner to the start of each edge, and Startpoint to the end of each.
                for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
                    g.DrawLine(pen_Policzek, liPolKrawGorna[i], liPolKrawGorna[i + 1]);
                for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
                    g.DrawLine(pen_Policzek, liPolKrawDolna[i], liPolKrawDolna[i + 1]);
                g.DrawLine(pen_Policzek, KrawGornaZObrysem[0], liPolKrawDolna[0]);
                g.DrawLine(pen_Policzek, KrawGornaZObrysem[0], liPolKrawGorna[0]);
                // The same check as for the dimension polygon, so no zero-length line is drawn
                // when Startpoint is the last top point.
                if (!Startpoint.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                    g.DrawLine(pen_Policzek, Startpoint, liPolKrawGorna[liPolKrawGorna.Count - 1]);
                g.DrawLine(pen_Policzek, Startpoint, liPolKrawDolna[liPolKrawDolna.Count - 1]);
            }
            // Steps and risers are drawn whether or not the stringer outline is shown.
            for (int i = 0; i < liPolStopnie.Count; i++)
                g.DrawRectangle(pen_Stopien, liPolStopnie[i].X, liPolStopnie[i].Y, liPolStopnie[i].Width, liPolStopnie[i].Height);
            for (int i = 0; i < liPolPodstopnie.Count; i++)
                g.DrawRectangle(pen_Stopien, liPolPodstopnie[i].X, liPolPodstopnie[i].Y, liPolPodstopnie[i].Width, liPolPodstopnie[i].Height);

            // For fragment 7, dashed lines mark the two vertical-edge X positions, from the far
            // corner's Y to Startpoint's Y.
            if (indexFragmPol == 7)
            {
                Pen penAsterisk = new Pen(this.Podglad.KolorUzytk.Stopnie);
                penAsterisk.DashPattern = new Single[] { 4, 4 };
                g.DrawLine(penAsterisk, new PointF(liPol_KrawPionowa[0].X, KrawGornaZObrysem[0].Y), new PointF(liPol_KrawPionowa[0].X,Startpoint.Y));
                g.DrawLine(penAsterisk, new PointF(liPol_KrawPionowa[1].X, KrawGornaZObrysem[0].Y), new PointF(liPol_KrawPionowa[1].X,Startpoint.Y));
            }
            // The clip is removed before the handrail, which rises into the band above the clipped
            // box.
            g.ResetClip();
            if (indexFragmPol == 7)
            {
                Single szer_Porecz = this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                Single odstepPionStopKrawGorna0 = this.Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                Single wystepPozaKrawGornaPor0 = this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                Single stopien_SzerPlus = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;
                // How far the handrail runs past the last top point: the step's extra width plus
                // the handrail overhang beyond the top edge, plus one full step width when the
                // last step is at landing height.
                float dX = stopien_SzerPlus + wystepPozaKrawGornaPor0;
                dX = ((Bieg2D)this.Biegi[0]).OstStopienNaWysKond ? dX + ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc : dX;
                //gorna krawedz poreczy
                if (porecz0_pokaz)
                {
                    // The handrail's lower line follows the top edge, raised by the balustrade
                    // height less the step-to-top-edge gap. A final horizontal point extends it dX
                    // model units to the left.
                    List<PointF> point3 = new List<PointF>();
                    foreach (var pt in liPolKrawGorna)
                        point3.Add(new PointF(pt.X, pt.Y - wysBalustrady * s + odstepPionStopKrawGorna0 * s));
                    point3.Add(new PointF(point3[point3.Count - 1].X - dX * s, point3[point3.Count - 1].Y));
                    List<PointF> point4 = new List<PointF>();
                    // The upper line is a parallel copy offset by the handrail thickness. Both
                    // ends are then closed with short lines.
                    point4 = GetPointsOfPararellLine(point3, szer_Porecz * s, -1);
                    for (int i = 0; i < point3.Count - 1; i++)
                        g.DrawLine(pen_Porecz, point3[i], point3[i + 1]);
                    for (int i = 0; i < point4.Count - 1; i++)
                        g.DrawLine(pen_Porecz, point4[i], point4[i + 1]);
                    g.DrawLine(pen_Porecz, point3[0], point4[0]);
                    g.DrawLine(pen_Porecz, point3[point3.Count - 1], point4[point4.Count - 1]);
                    g.DrawLine(pen_Porecz, point3[point3.Count - 1], point3[point3.Count - 2]);
                    g.DrawLine(pen_Porecz, point4[point4.Count - 1], point4[point4.Count - 2]);
                }
                // With handrail 0 hidden, a zero balustrade height ends the dashed lines below at
                // gornaLinia's level instead of the handrail's.
                if (!porecz0_pokaz)
                    wysBalustrady = 0;

                Pen pen_Asterisk = new Pen(this.Podglad.KolorUzytk.LinieWymiarowe);
                pen_Asterisk.DashPattern = new Single[] { 4, 4 };
                // Dashed lines in the dimension-line colour extend the vertical-edge marks from
                // the far corner up to the handrail's lower line, outside the clip.
                g.DrawLine(pen_Asterisk, new PointF(liPol_KrawPionowa[0].X, KrawGornaZObrysem[0].Y), new PointF(liPol_KrawPionowa[0].X, Startpoint.Y - (wysBalustrady - odstepPionStopKrawGorna) * s));
                g.DrawLine(pen_Asterisk, new PointF(liPol_KrawPionowa[1].X, KrawGornaZObrysem[0].Y), new PointF(liPol_KrawPionowa[1].X, Startpoint.Y - (wysBalustrady - odstepPionStopKrawGorna) * s));

            }


            #endregion
            //zabepieczenie - przywrocenie poczatkowej wartosci
            m_KierunekBiegu = kierunek;
            // Restores the saved direction, then resets and re-mirrors the coordinate system. The
            // Graphics is left in the caller's orientation and not in the swapped one.
            UstawUkladWspolrz(c, g);
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(senderWidth, 0);
                g.ScaleTransform(-1, 1);
            }
            // Returns the sizes from GetDrawingSize_PoliczekWR; the computed scale is exposed only
            // through Podglad.
            return result;
        }
        /// <summary>
        /// Plan-view size is picked by stair type. Each branch returns its own array.
        /// </summary>
        public override SizeF[] GetDrawingSize_Rzut()
        {
            SizeF[] result = new SizeF[2];
            if (this.TypSchodow == enTypSchodow.U_ZeSpocznikiem)
                return GetDrawingSize_Rzut_U_ZeSpocznikiem();
            if (this.TypSchodow == enTypSchodow.U_Zabiegowe)
                return GetDrawingSize_Rzut_U_Zabiegowe();
            // Any other stair type gets two default SizeF values, both width 0 and height 0.
            return result;
        }
    }
}
