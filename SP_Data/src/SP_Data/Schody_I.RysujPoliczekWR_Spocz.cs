/*
 * Draws a scaled, dimensioned 2D view of one fragment chosen by indexFragmPol.
 * RysujPoliczekWR_Spocz first calls RysujRozwPoliczka_Spocz to fill the shared point and rectangle
 * lists in model units. It then fits their extent from GetDrawingSize_PoliczekWR into the target
 * rectangle and rewrites every list in place in device coordinates. Finally it draws dimension
 * lines, outline edges and step rectangles, plus a rail shape for fragments 2 and 3. For fragments
 * 1 and 3 it temporarily flips m_KierunekBiegu and restores it at the end; the scaled coordinates
 * stay in the lists after it returns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_I : Schody2D, ISerializable
    {
        /// <summary>
        /// The two checks are independent, so for a TypSchodow value that is neither I_BezSpocznika
        /// nor I_ZeSpocznikiem nothing is computed or drawn.
        /// </summary>
        protected override void ObliczPunktyKrawElem(Rectangle c, Graphics g, Int32 indexFragmPol)
        {
            if (TypSchodow == enTypSchodow.I_BezSpocznika) RysujRozwPoliczka_BezSpocz(c, g, indexFragmPol);
            if (TypSchodow == enTypSchodow.I_ZeSpocznikiem) RysujRozwPoliczka_Spocz(c, g, indexFragmPol);
        }

        /// <summary>
        /// Returns the unscaled extent in [0] and a fixed margin in [1]. The margin is 22 *
        /// baseDimLineOffset in both directions, so an offset of 10 reserves 220 units of width and
        /// height for dimension lines.
        /// </summary>
        protected SizeF[] GetDrawingSize_PoliczekWR()
        {
            SizeF[] size = new SizeF[2];
            float spw, sph;
            int drw, drh;

            // Width runs from the last lower-edge point to the first upper-edge point, and height
            // from the last upper-edge point down to the first lower-edge point. Both lists must
            // be non-empty, otherwise the indexing throws ArgumentOutOfRangeException.
            spw = liPolKrawGorna[0].X - liPolKrawDolna[liPolKrawDolna.Count - 1].X;
            sph = liPolKrawDolna[0].Y - liPolKrawGorna[liPolKrawGorna.Count - 1].Y;

            drw = 22 * baseDimLineOffset;
            drh = 22 * baseDimLineOffset;

            size[0] = new SizeF(spw, sph);
            size[1] = new SizeF(drw, drh);

            return size;
        }

        /// <summary>
        /// The returned array comes straight from GetDrawingSize_PoliczekWR. It is unscaled, and
        /// its height does not include the extra room sdh that is added to the local copy sph
        /// below.
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Spocz(Rectangle c, Graphics g, Int32 indexFragmPol)
        {
            SizeF[] size = new SizeF[2];
            // Two pixels are kept free on each axis; in preview mode the toolbar height is also
            // taken off the usable height.
            Int32 w = c.Width - 2;
            Int32 h;
            if (TrybRysowania == enTrybRysowania.Print) h = c.Height - 2;
            else h = c.Height - PreviewFormToolbarHeight - 2;
            UstawUkladWspolrz(c, g);

            // The original direction is saved here because fragments 1 and 3 flip the backing
            // field; it is written back near the end of the method.
            enKierunekBiegu _KierunekBiegu = KierunekBiegu;
            if (indexFragmPol == 1 || indexFragmPol == 3) m_KierunekBiegu = KierunekBiegu == enKierunekBiegu.Prawoskretne ? enKierunekBiegu.Lewoskretne : enKierunekBiegu.Prawoskretne;
            // A left-turning direction (after any flip above) is drawn by mirroring the whole
            // Graphics horizontally about the usable width w.
            if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(w, 0);
                g.ScaleTransform(-1, 1);
            }

            #region --- deklaracje ---
            Pen pStopnie = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen pPorecze = new Pen(Podglad.KolorUzytk.Porecze);
            Pen pPoliczki = new Pen(Podglad.KolorUzytk.Policzki);
            #endregion

            #region --- wyliczenia i przeliczenia ---
            // Fills liPolKrawGorna, liPolKrawDolna, liPolStopnie, liPolPodstopnie,
            // liPol_KrawPionowa and the two dimension point lists in model units; all later steps
            // rely on this call coming first.
            RysujRozwPoliczka_Spocz(c, g, indexFragmPol);

            size = GetDrawingSize_PoliczekWR();

            #region --- skalowanie ---
            float spw = size[0].Width;
            float sph = size[0].Height;

            Int32 drw = (int)size[1].Width;
            Int32 drh = (int)size[1].Height;

            #region --- jeżeli występują poręcze - aby je umieścić w edytorze poniżej stopnicy
            float phb = Porecze.PoreczeCollection[0].WysBalustrady;                 // rys. sch_wym_5
            float od = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;      // rys. sch_wym_6
            float wdp = Policzki.PoliczkiCollection[0].WystepDolny;
            Boolean pGorna = Porecze.PoreczeCollection[0].Pokaz, pDolna = Porecze.PoreczeCollection[1].Pokaz;
            // sdh is extra vertical room for the rail, used only when that fragment's rail is
            // shown: fragment 2 checks the second rail entry and fragment 3 the first. For
            // example, phb = 900 and od = 50 give sdh = 850, which is added to sph for fitting.
            float sdh = 0;
            if (indexFragmPol == 2) if (pDolna) sdh = phb - od;
            if (indexFragmPol == 3) if (pGorna) sdh = phb - od;
            sph += sdh;
            #endregion

            // The scale is the smaller of the two fit ratios after the margin is removed. For
            // example, w = 800, drw = 220, spw = 2900 gives 0.2, and h = 600, drh = 220, sph =
            // 3800 gives 0.1, so s = 0.1 before zoom. Zoom is then applied and the result is
            // clamped to MIN_S..MAX_S.
            float ws1 = (w - drw) / spw;
            float ws2 = (h - drh) / sph;
            float s = ws1 < ws2 ? ws1 : ws2;
            s *= (float)ZoomFactor;
            s = s < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : s;
            s = s > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : s;
            // When printing with the Skala scale mode, the fixed WspSkalowania replaces the fitted
            // scale, and the MIN_S/MAX_S clamp no longer applies to it.
            if (TrybRysowania == enTrybRysowania.Print)
                if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
                {
                    s = WspSkalowania;
                }
            Podglad.WspSkaliPodgladu = s;
            #endregion

            // p is the top-left corner that centres the scaled box, including sdh, in the usable
            // area. It is then pushed down by sdh * s, so the extra room sits above the drawing.
            PointF p = new PointF((w - spw * s) / 2, (h - sph * s) / 2);
            p.Y += sdh * s;
            Podglad.ptBlockInsertionPoint.X = p.X;
            Podglad.ptBlockInsertionPoint.Y = p.Y;

            g.ResetClip();

            #region --- ustalenie punktów ---
            // liP[0] is the bottom-right corner of the box without the extra room: p plus (spw *
            // s, (sph - sdh) * s).
            PointF pd = new PointF();
            List<PointF> liP = new List<PointF>();
            pd = new PointF();
            pd.X = p.X + spw * s;
            pd.Y = p.Y + sph * s;
            pd.Y -= sdh * s;
            liP.Insert(0, pd);

            float px = p.X;
            float py = p.Y;

            // Every list is converted in place as model value * s + p. Any later reader of these
            // lists therefore gets device coordinates, not model units.
            for (Int32 i = 0; i < liPolKrawGorna.Count; i++)
            {
                pd = new PointF();
                pd.X = liPolKrawGorna[i].X * s; pd.X += px;
                pd.Y = liPolKrawGorna[i].Y * s; pd.Y += py;
                liPolKrawGorna[i] = pd;
            }
            for (Int32 i = 0; i < liPolKrawDolna.Count; i++)
            {
                pd = new PointF();
                pd.X = liPolKrawDolna[i].X * s; pd.X += px;
                pd.Y = liPolKrawDolna[i].Y * s; pd.Y += py;
                liPolKrawDolna[i] = pd;
            }
            RectangleF rs = new RectangleF();
            for (Int32 i = 0; i < liPolStopnie.Count; i++)
            {
                rs = new RectangleF();
                rs.X = liPolStopnie[i].X * s; rs.X += px;
                rs.Y = liPolStopnie[i].Y * s; rs.Y += py;
                rs.Width = liPolStopnie[i].Width * s;
                rs.Height = liPolStopnie[i].Height * s;
                liPolStopnie[i] = rs;
            }
            for (Int32 i = 0; i < liPolPodstopnie.Count; i++)
            {
                rs = new RectangleF();
                rs.X = liPolPodstopnie[i].X * s; rs.X += px;
                rs.Y = liPolPodstopnie[i].Y * s; rs.Y += py;
                rs.Width = liPolPodstopnie[i].Width * s;
                rs.Height = liPolPodstopnie[i].Height * s;
                liPolPodstopnie[i] = rs;
            }
            for (Int32 i = 0; i < liPol_KrawPionowa.Count; i++)
            {
                pd = new PointF();
                pd.X = liPol_KrawPionowa[i].X * s; pd.X += px;
                pd.Y = liPol_KrawPionowa[i].Y * s; pd.Y += py;
                liPol_KrawPionowa[i] = pd;
            }
            for (Int32 i = 0; i < liPol_DimPtsGorne.Count; i++)
            {
                pd = new PointF();
                pd.X = liPol_DimPtsGorne[i].X * s; pd.X += px;
                pd.Y = liPol_DimPtsGorne[i].Y * s; pd.Y += py;
                liPol_DimPtsGorne[i] = pd;
            }
            for (Int32 i = 0; i < liPol_DimPtsDolne.Count; i++)
            {
                pd = new PointF();
                pd.X = liPol_DimPtsDolne[i].X * s; pd.X += px;
                pd.Y = liPol_DimPtsDolne[i].Y * s; pd.Y += py;
                liPol_DimPtsDolne[i] = pd;
            }
            // When the first two lower-edge points share exactly the same Y, the one with the
            // larger X is removed and the leftmost is kept. If [0].X > [1].X, index 0 goes;
            // otherwise index 1 goes.
            if (liPolKrawDolna.Count > 1)
            {
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                {
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                        liPolKrawDolna.RemoveAt(0);
                    else liPolKrawDolna.RemoveAt(1);
                }
            }
            // peG and peD come from the first and second stringer entries. They decide whether the
            // outline is drawn and which extra overall dimensions are added.
            Boolean peG = Policzki.PoliczkiCollection[0].Pokaz, peD = Policzki.PoliczkiCollection[1].Pokaz;
            // psG lies od below the top-left corner, and psD lies wdp left of the bottom-right
            // corner liP[0]. Both are in device units.
            PointF psG = new PointF(p.X, p.Y + od * s);
            PointF psD = new PointF(liP[0].X - wdp * s, liP[0].Y);

            List<PointF> lpg;
            List<PointF> lpd;
            // Fragments 2 and 3 get dimension chains along the precomputed dimension points. The
            // coordinate setup and mirroring are reapplied before the dimension-line helper is
            // created on g.
            if (indexFragmPol == 2 || indexFragmPol == 3)
            {
                lpg = new List<PointF>();
                foreach (PointF p2 in liPol_DimPtsGorne) lpg.Add(p2);
                lpd = new List<PointF>();
                foreach (PointF p2 in liPol_DimPtsDolne) lpd.Add(p2);
                RectangleF barg = new RectangleF(p.X, p.Y, spw * s, sph * s);
                UstawUkladWspolrz(c, g);
                if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(w, 0);
                    g.ScaleTransform(-1, 1);
                }
                cLiniaWymiarowa l = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                l.IloscMiejscPoPrzecinku = 2;
                l.s = s;
                l.PominPionowe = false;
                l.PominPoziome = false;
                // This second assignment overrides the 2 set just above, so the chains below are
                // labelled with one decimal place.
                l.IloscMiejscPoPrzecinku = 1;
                for (Int32 i = 1; i < lpg.Count; i++)
                {
                    // Each chain segment gets a box whose corner is the later point and whose size
                    // is the absolute X and Y distance to the previous point. The loops start at
                    // 1, so lists with fewer than two points draw nothing.
                    rs = new RectangleF(lpg[i].X, lpg[i].Y, Math.Abs(lpg[i - 1].X - lpg[i].X), Math.Abs(lpg[i - 1].Y - lpg[i].Y));
                    l.RysujWgBBox2(lpg[i], lpg[i - 1], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                for (int i = 1; i < lpd.Count; i++)
                {
                    rs = new RectangleF(lpd[i].X, lpd[i].Y, Math.Abs(lpd[i - 1].X - lpd[i].X), Math.Abs(lpd[i - 1].Y - lpd[i].Y));
                    l.RysujWgBBox2(lpd[i], lpd[i - 1], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                rs = new RectangleF(p.X, p.Y, spw * s, sph * s);
                l.IloscMiejscPoPrzecinku = 2;
                // The reference box leaves out sdh * s, so dimensions line up with the element
                // itself rather than with the room reserved for the rail.
                rs = new RectangleF(p.X, p.Y, spw * s, (sph - sdh) * s);
                // When the stringer for this fragment is shown, two level-1 overall dimensions are
                // added as well. This branch reads lpd[lpd.Count - 1], so it needs at least one
                // lower dimension point.
                if ((indexFragmPol == 2 && peD != false) || (indexFragmPol == 3 && peG != false))
                {
                    l.RysujWgBBox2(psG, psD, s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    l.RysujWgBBox2(psD, psG, s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    // A nonzero sdh means rail room was reserved, so a vertical dimension of
                    // height phb is drawn upward from psG.
                    if (sdh != 0)
                        l.RysujWgBBox2(psG, new PointF(psG.X, psG.Y - phb * s), s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                    l.RysujWgBBox2(lpd[lpd.Count - 1], liP[0], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                    l.RysujWgBBox2(liP[0], new PointF(p.X, p.Y), s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }
                else
                {
                    l.RysujWgBBox2(psG, psD, s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    l.RysujWgBBox2(psD, psG, s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    if (sdh != 0)
                        l.RysujWgBBox2(psG, new PointF(psG.X, psG.Y - phb * s), s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                }
            }
            else
            {
                // Other fragments dimension every edge segment on all four sides. The last
                // argument steps 0, 1, 2 from single segments to spans between end points to the
                // full extent against the box corners p and liP[0].
                rs = new RectangleF(p.X, p.Y, spw * s, sph * s);
                UstawUkladWspolrz(c, g);
                if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(w, 0);
                    g.ScaleTransform(-1, 1);
                }
                cLiniaWymiarowa lw = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                lw.IloscMiejscPoPrzecinku = 2;
                lw.s = s;
                for (Int32 i = 0; i < liPolKrawDolna.Count - 1; i++)
                    lw.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                lw.RysujWgBBox2(liPolKrawDolna[0], liP[0], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liP[0], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);

                for (Int32 i = 0; i < liPolKrawGorna.Count - 1; i++)
                    lw.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                lw.RysujWgBBox2(p, liPolKrawGorna[liPolKrawGorna.Count - 1], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                lw.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                lw.RysujWgBBox2(p, liPolKrawGorna[0], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);

                for (Int32 i = 0; i < liPolKrawDolna.Count - 1; i++)
                    lw.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                lw.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], p, s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                lw.RysujWgBBox2(liPolKrawDolna[0], p, s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

                for (Int32 i = 0; i < liPolKrawGorna.Count - 1; i++)
                    lw.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                lw.RysujWgBBox2(liP[0], liPolKrawGorna[0], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                lw.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                lw.RysujWgBBox2(liP[0], liPolKrawGorna[liPolKrawGorna.Count - 1], s, rs, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

                // Builds one closed polygon in drawing order: the corner liP[0], the upper edge, p
                // (unless it equals the last upper point), then the lower edge reversed.
                List<PointF> liPd = new List<PointF>();
                liPd.Clear();
                liPd.Add(liP[0]);
                for (Int32 i = 0; i < liPolKrawGorna.Count; i++)
                    liPd.Add(liPolKrawGorna[i]);
                if (!p.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1])) liPd.Add(p);

                liPolKrawDolna.Reverse();
                for (Int32 i = 0; i < liPolKrawDolna.Count; i++)
                {
                    // The last reversed lower point is skipped if, rounded to one decimal, it
                    // equals liP[0]; this avoids a zero-length closing edge.
                    if (i == liPolKrawDolna.Count - 1)
                    {
                        PointF LastPointDol = new PointF((float)Math.Round(liPolKrawDolna[i].X, 1), (float)Math.Round(liPolKrawDolna[i].Y, 1));
                        PointF FirstPointGora = new PointF((float)Math.Round(liP[0].X, 1), (float)Math.Round(liP[0].Y, 1));
                        if (!LastPointDol.Equals(FirstPointGora))
                            liPd.Add(liPolKrawDolna[i]);
                    }
                    else liPd.Add(liPolKrawDolna[i]);
                }
                // Aligned dimensions are drawn along every polygon edge, including the one that
                // closes back to liPd[0]. This happens after horizontal and vertical ones are
                // switched off, since those were drawn above.
                lw.PominPionowe = true; lw.PominPoziome = true;
                for (Int32 i = 0; i < liPd.Count; i++)
                {
                    if (i == liPd.Count - 1)
                        lw.RysujDowolnie(liPd[i], liPd[0], s, GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    else lw.RysujDowolnie(liPd[i], liPd[i + 1], s, GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true, true);
                }
                // An angle is marked at each vertex from its two neighbours, with index
                // wrap-around at both ends.
                for (Int32 i = 0; i < liPd.Count; i++)
                {
                    if (i == 0)
                        lw.RysujMiareKata(liPd[liPd.Count - 1], liPd[i], liPd[i + 1], false);
                    else if (i == liPd.Count - 1)
                        lw.RysujMiareKata(liPd[i - 1], liPd[i], liPd[0], false);
                    else
                        lw.RysujMiareKata(liPd[i - 1], liPd[i], liPd[i + 1], false);
                }
                // The second reversal returns liPolKrawDolna to its original order, which the
                // outline drawing below depends on.
                liPolKrawDolna.Reverse();
            }
            #endregion
            #region --- rysowanie ---
            // The clip is the scaled box, including sdh, widened by one pixel on each side and
            // intersected with any existing clip.
            g.SetClip(new RectangleF(p.X - 1, p.Y - 1, (spw * s) + 2, (sph * s) + 2), System.Drawing.Drawing2D.CombineMode.Intersect);
            
            // Fragment 2 shows the outline based on the second stringer entry; all other fragments
            // use the first.
            if (indexFragmPol == 2 ? peD : peG)
            {
                for (Int32 i = 0; i < liPolKrawGorna.Count - 1; i++)
                    g.DrawLine(pPoliczki, liPolKrawGorna[i], liPolKrawGorna[i + 1]);

                for (Int32 i = 0; i < liPolKrawDolna.Count - 1; i++)
                    g.DrawLine(pPoliczki, liPolKrawDolna[i], liPolKrawDolna[i + 1]);

                g.DrawLine(pPoliczki, liP[0], liPolKrawDolna[0]);
                g.DrawLine(pPoliczki, liP[0], liPolKrawGorna[0]);
                // The segment from p to the last upper point is skipped when they coincide,
                // matching the polygon built for the dimensions.
                if (!p.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1])) g.DrawLine(pPoliczki, p, liPolKrawGorna[liPolKrawGorna.Count - 1]);
                g.DrawLine(pPoliczki, p, liPolKrawDolna[liPolKrawDolna.Count - 1]);
            }

            // Step rectangles are drawn whether or not the outline is shown; the clip still limits
            // them to the box.
            foreach (RectangleF r in liPolStopnie) g.DrawRectangle(pStopnie, r.X, r.Y, r.Width, r.Height);
            foreach (RectangleF r in liPolPodstopnie) g.DrawRectangle(pStopnie, r.X, r.Y, r.Width, r.Height);

            // The clip is cleared before the rail so that it may extend outside the box.
            g.ResetClip();
            #endregion

            #region +++ rysowania poręczy +++
            if (indexFragmPol == 2 || indexFragmPol == 3)
            {
                float phu = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                float ods = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                float wp = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                float sp = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                // The rail runs past the last upper point by szz = SzerokoscPlus +
                // WystepPozaKrawGorna, plus Szerokosc when OstStopienNaWysKond is set. For
                // example, 30 + 200 = 230, or 480 with a width of 250.
                float szz = sp + wp;
                szz = ((Bieg2D)Biegi[0]).OstStopienNaWysKond ? szz + ((Bieg2D)Biegi[0]).Stopien.Szerokosc : szz;

                Boolean pok = indexFragmPol == 2 ? pDolna : pGorna;
                if (pok)
                {
                    List<PointF> p_pg2 = new List<PointF>();
                    // The rail line copies the upper edge shifted up by (phb - ods) * s and ends
                    // with a horizontal segment extended left by szz * s. GetPointsOfPararellLine
                    // then offsets this line by the grip thickness phu * s on side -1.
                    foreach (PointF p2 in liPolKrawGorna) p_pg2.Add(new PointF(p2.X, p2.Y - phb * s + ods * s));
                    p_pg2.Add(new PointF(p_pg2[p_pg2.Count - 1].X - szz * s, p_pg2[p_pg2.Count - 1].Y));

                    List<PointF> p_pg3 = new List<PointF>();
                    p_pg3 = GetPointsOfPararellLine(p_pg2, phu * s, -1);
                    for (Int32 i = 0; i < p_pg2.Count - 1; i++) g.DrawLine(pPorecze, p_pg2[i], p_pg2[i + 1]);
                    for (Int32 i = 0; i < p_pg3.Count - 1; i++) g.DrawLine(pPorecze, p_pg3[i], p_pg3[i + 1]);
                    // Both ends are closed by joining matching points of the two lines.
                    g.DrawLine(pPorecze, p_pg2[0], p_pg3[0]); 
                    g.DrawLine(pPorecze, p_pg2[p_pg2.Count - 1], p_pg3[p_pg3.Count - 1]);
                    g.DrawLine(pPorecze, p_pg2[p_pg2.Count - 1], p_pg2[p_pg2.Count-2]);
                    g.DrawLine(pPorecze, p_pg3[p_pg3.Count - 1], p_pg3[p_pg3.Count - 2]);
                }
            }
            #endregion

            // Fragments 1 and 3 restore the saved direction and rebuild the coordinate setup, so g
            // is left mirrored according to the original direction.
            if (indexFragmPol == 1 || indexFragmPol == 3)
            {
                m_KierunekBiegu = _KierunekBiegu;
                UstawUkladWspolrz(c, g);
                if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(w, 0);
                    g.ScaleTransform(-1, 1);
                }
            }
            #endregion
            // The caller receives the unscaled extent and the margin, not the scale itself; the
            // scale is stored in Podglad.WspSkaliPodgladu.
            return size;
        }

    }

}
