/*
 * Draws and measures a straight staircase with or without a landing, on a Graphics surface, and
 * keeps its run, tread and step-list data in step with the drawing. RysujPodglad2D picks a drawing
 * routine from the preview type, or from the selected print settings when printing. Each drawing
 * routine gets model extents and dimension-line margins from a GetDrawingSize_* method and turns
 * them into one scale factor S, which is stored in Podglad. DopasujDoOtworuWstropie writes new
 * run, tread and landing widths into Biegi[0] and Spoczniki[0]. AktualizujListeStopni rebuilds the
 * step lists only when its validity flag and the drawing mode allow, then refreshes the riser list
 * and sets the flags.
 */
using System;
using RaldeRio.Cad2d;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using System.Security.Permissions;

namespace SP_Data
{
    public partial class Schody_I : GarbeLor.Schody2D, ISerializable
    {
        /// <summary>
        /// Draws the outline of stringer index 0 as a closed seven-point polygon, scaled to fit the
        /// window. It then draws the treads, the risers when enabled, the edge and angle
        /// dimensions, and returns the array from GetDrawingSize_Policzek rather than any scaled
        /// size. Points 6 (Start.Y + S2*S) and 3 (Start.Y) are opposite corners of the extents box.
        /// Points 5, 4 and 1 come from intersecting edges of that box with the nosing line and with
        /// a line parallel to it.
        /// </summary>
        protected SizeF[] RysujPoliczek_Lewy(Rectangle c, Graphics g)
        {
            SizeF[] DrawingSize = new SizeF[2];
            // Both sizes are reduced by 2 pixels. In preview the toolbar height is also removed,
            // so the fitted drawing does not extend under it.
            int WinGraph_Width = (int)(c.Width) - 2;
            int WinGraph_Height;
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
                WinGraph_Height = (int)(c.Height) - 2;
            else
                WinGraph_Height = (int)(c.Height) - PreviewFormToolbarHeight - 2;

            // The coordinate setup comes first and the mirror is applied on top of it. The
            // translate-then-scale pair maps x to WinGraph_Width - x, so a left-turning run is
            // drawn mirrored, e.g. x = 10 in a 500-pixel area lands at 490.
            UstawUkladWspolrz(c, g);
            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform((float)WinGraph_Width, 0.0F);
                g.ScaleTransform(-1.0F, 1.0F);
            }

            int PocIndex = 0;
            int N_max;
            // N_max is the number of full treads drawn by the loop below. When the last step is
            // not at floor height it is one less, e.g. 12 steps give 11, and that last tread is
            // drawn on its own afterwards.
            if (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond == true)
                N_max = LiczbaStopni - 0;
            else
                N_max = LiczbaStopni - 1;
            float Bieg_LiczWysStopni = ((GarbeLor.Bieg2D)Biegi[0]).Wysokosc;
            float WysStopnia = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float SzerStopnia = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float SzerStopPlusWystep = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            float PoliczekLewy_WystepDolny = Policzki.PoliczkiCollection[PocIndex].WystepDolny;
            float PoliczekLewy_WystepGorny = Policzki.PoliczkiCollection[PocIndex].Info_Podstawa;
            float PoliczekLewy_OdstepPionStopKrawG = Policzki.PoliczkiCollection[PocIndex].OdstepPionStopKrawGorna;
            float WysPlion = Policzki.PoliczkiCollection[PocIndex].WysokoscPion;
            float PoliczekLewy_WysWidthdPlion = Policzki.PoliczkiCollection[PocIndex].Wysokosc;
            float PoliczekLewy_MinWysStykuStropowego = Policzki.PoliczkiCollection[PocIndex].MinWysStykuStropowego;
            float Stopien_GruboscStopnicy = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float Stopien_Nosek = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Nosek;
            float Stopien_GruboscPodstopnicy = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;

            PointF pLD_I_1 = new PointF();
            PointF pLD_I_2 = new PointF();
            RaldeRio.Cad2d.c2dLine Line1 = new RaldeRio.Cad2d.c2dLine();
            RaldeRio.Cad2d.c2dLine Line2 = new RaldeRio.Cad2d.c2dLine();

            // Element 0 holds the model width and height in model units, element 1 the pixel room
            // to reserve for dimension lines.
            DrawingSize = GetDrawingSize_Policzek(PocIndex);
            float S;
            float S1 = DrawingSize[0].Width;
            float S2 = DrawingSize[0].Height;
            int DrawingSize_DimLineSpaceWidth = (int)DrawingSize[1].Width;
            int DrawingSize_DimLineSpaceHeight = (int)DrawingSize[1].Height;
            // The smaller of the two ratios is used, so the whole model fits both ways. Example:
            // window 800x600, margin 180x180, model 4000x3000 gives S_1 = 620/4000 = 0.155 and S_2
            // = 420/3000 = 0.14, so S = 0.14.
            float S_1 = ((float)WinGraph_Width - (float)DrawingSize_DimLineSpaceWidth) / S1;
            float S_2 = ((float)WinGraph_Height - (float)DrawingSize_DimLineSpaceHeight) / S2;
            if (S_1 < S_2)
                S = S_1;
            else
                S = S_2;

            // skalowanie rysunku do wspolczynnika z okna dialogowego
            S = S * (float)ZoomFactor;

            // The zoomed scale is clamped to [MIN_S, MAX_S]. A fixed print scale assigned just
            // below replaces S after this clamp, so it is not limited by these bounds.
            S = S < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : S;
            S = S > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : S;
            // skalowanie, wydruki, tryb rysowania skala narzucona
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
                if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
                    S = WspSkalowania;
            // The final scale is published to Podglad, so other code can read the scale used for
            // this view.
            Podglad.WspSkaliPodgladu = S;

            PointF[] PointsList_LD = new PointF[7];
            // Start centres the scaled model in the window. With the numbers above, X = (800 -
            // 4000*0.14)/2 = 120.
            PointF Start = new PointF(((float)WinGraph_Width - S1 * S) / 2, ((float)WinGraph_Height - S2 * S) / 2);
            Podglad.ptBlockInsertionPoint.X = Start.X;
            Podglad.ptBlockInsertionPoint.Y = Start.Y;

            //// 7 Wyz Wyst
            PointsList_LD[3].X = Start.X + S1 * S;
            // Point 3 is the top-right corner of the extents box.
            PointsList_LD[3].Y = Start.Y;

            //// 1 - od dolu strony przeciwleglej do wystepu
            PointsList_LD[6].X = Start.X;
            // Point 6 is the bottom-left corner, the origin for all later offsets.
            PointsList_LD[6].Y = Start.Y + S2 * S;

            //// 2 - bierzemy podstawe - podtencizuje do rysunku z punktu 1
            PointsList_LD[0].X = PointsList_LD[6].X + PoliczekLewy_WystepGorny * S;
            // Point 0 sits on the bottom edge, Info_Podstawa model units right of point 6.
            PointsList_LD[0].Y = PointsList_LD[6].Y;

            //// 5 - wysokosc w wyspowym dolnym rogu przecinam z linia stopni
            Line1 = new RaldeRio.Cad2d.c2dLine(PointsList_LD[6], new PointF(PointsList_LD[6].X, PointsList_LD[6].Y - 10));
            // Line2 is the nosing line. Its two points are one tread width and one riser height
            // apart, so its slope is WysStopnia/SzerStopnia. It starts WystepDolny right of point
            // 6 and one riser plus the vertical clearance above it. Line1 is the vertical through
            // point 6, and the 10-pixel second point only gives it a direction.
            Line2 = new RaldeRio.Cad2d.c2dLine(new PointF(PointsList_LD[6].X + PoliczekLewy_WystepDolny * S, PointsList_LD[6].Y - WysStopnia * S - PoliczekLewy_OdstepPionStopKrawG * S), new PointF(PointsList_LD[6].X + PoliczekLewy_WystepDolny * S + SzerStopnia * S, PointsList_LD[6].Y - 2 * WysStopnia * S - PoliczekLewy_OdstepPionStopKrawG * S));

            // The intersection comes back in pLD_I_1. Only that point is used in this method.
            Line1.IntersectInvinit(Line2, ref pLD_I_1, ref pLD_I_2);

            // Point 5 is where the nosing line meets the left edge.
            PointsList_LD[5].X = pLD_I_1.X;
            PointsList_LD[5].Y = pLD_I_1.Y;

            //// 4 - przeciecie linii od pGUG pionowej w dol z druga ewentualnie pozioma w dol linia stopni
            Line1 = new RaldeRio.Cad2d.c2dLine(PointsList_LD[3], new PointF(PointsList_LD[3].X, PointsList_LD[3].Y + 10));
            // The vertical through point 3 is intersected with the nosing line first.
            Line1.IntersectInvinit(Line2, ref pLD_I_1, ref pLD_I_2);

            // A Y smaller than point 3's means the nosing line meets the right edge above the top
            // of the box. In that case point 4 is taken from the horizontal through point 3
            // instead, so it lies on the top edge.
            if (pLD_I_1.Y < PointsList_LD[3].Y)  // czy przecinamy
            {
                Line1 = new RaldeRio.Cad2d.c2dLine(PointsList_LD[3], new PointF(PointsList_LD[3].X + 10, PointsList_LD[3].Y));
                Line1.IntersectInvinit(Line2, ref pLD_I_1, ref pLD_I_2);
                PointsList_LD[4].X = pLD_I_1.X;
                PointsList_LD[4].Y = pLD_I_1.Y;
            }
            else
            {
                // Otherwise point 4 lies on the right edge, below point 3.
                PointsList_LD[4].X = pLD_I_1.X;
                PointsList_LD[4].Y = pLD_I_1.Y;
            }

            //// 3 - przeciecie z linia pionowa, liczymy poczatek wycinka z GUG + wysokosc w pionie
            Line1 = new RaldeRio.Cad2d.c2dLine(PointsList_LD[3], new PointF(PointsList_LD[3].X, PointsList_LD[3].Y + 10));
            // Line2 now runs from point 0 towards a point WysPlion*S below point 4, forming the
            // lower cut edge. Its meeting with the right edge gives point 1.
            Line2 = new RaldeRio.Cad2d.c2dLine(PointsList_LD[0], new PointF(PointsList_LD[4].X, PointsList_LD[4].Y + WysPlion * S));

            Line1.IntersectInvinit(Line2, ref pLD_I_1, ref pLD_I_2);

            PointsList_LD[1].X = pLD_I_1.X;
            PointsList_LD[1].Y = pLD_I_1.Y;

            //// ewentualna minimalna odleglosc stopki od odcietego narozu 
            if (((PointsList_LD[1].Y - PointsList_LD[4].Y) < (PoliczekLewy_MinWysStykuStropowego) * S))  //mniejsza - patrymy czy nie mamy przyciecia poziomego
            {
                PointsList_LD[2].X = PointsList_LD[3].X;
                PointsList_LD[2].Y = PointsList_LD[3].Y + PoliczekLewy_MinWysStykuStropowego * S;

                Line1 = new RaldeRio.Cad2d.c2dLine(PointsList_LD[2], new PointF(PointsList_LD[2].X + 10, PointsList_LD[2].Y));
                Line1.IntersectInvinit(Line2, ref pLD_I_1, ref pLD_I_2);

                PointsList_LD[1].X = pLD_I_1.X;
                PointsList_LD[1].Y = pLD_I_1.Y;
            }
            else
            {
                // In this case point 2 equals point 1, so the polygon keeps seven entries with one
                // zero-length edge. The angle-dimension loop below allows for that.
                PointsList_LD[2].X = PointsList_LD[1].X;  // zla zmiana - podwojna linia poziomasta
                PointsList_LD[2].Y = PointsList_LD[1].Y;
            }


            /////////// kontur ///////
            GraphicsPath Konstr = new GraphicsPath();

            // Points are joined in index order 0 to 6. CloseFigure adds the edge from 6 back to 0.
            Konstr.AddLines(PointsList_LD);
            Konstr.CloseFigure();
            Pen Pzolty = new Pen(Podglad.KolorUzytk.Stopnie);
            g.DrawPath(Pzolty, Konstr);

            /// **** stopnie
            RectangleF stopien = new RectangleF();
            // Each tread rectangle starts WystepDolny plus i tread widths right of point 6, with
            // its top i+1 risers above the bottom edge. It is one tread plus SzerokoscPlus wide.
            // Example: S = 0.14, WystepDolny 100, i = 0 gives X = point 6 X + 14.
            for (int i = 0; i < N_max; i++)
            {
                stopien.X = PointsList_LD[6].X + i * SzerStopnia * S + PoliczekLewy_WystepDolny * S;
                stopien.Y = PointsList_LD[6].Y - (i + 1) * WysStopnia * S;
                stopien.Width = SzerStopnia * S + SzerStopPlusWystep * S;
                stopien.Height = Stopien_GruboscStopnicy * S;
                g.DrawRectangle(Pzolty, stopien.X, stopien.Y, stopien.Width, stopien.Height);
            }

            // opatrzenie ostatniego schodka
            if (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond == false)
            {
                // This reuses the X left by the last loop pass and moves it one tread further. The
                // width is only SzerokoscPlus, and the top is N_max + 1 risers above the bottom.
                stopien.X = stopien.X + SzerStopnia * S;
                stopien.Y = PointsList_LD[6].Y - (N_max + 1) * WysStopnia * S;
                stopien.Width = SzerStopPlusWystep * S;
                stopien.Height = Stopien_GruboscStopnicy * S;
                g.DrawRectangle(Pzolty, stopien.X, stopien.Y, stopien.Width, stopien.Height);
            }

            // stopki
            if (((GarbeLor.Bieg2D)Biegi[0]).Stopien.IsPodstopnica == true)
            {
                for (int i = 0; i < N_max; i++)
                {
                    // Each riser is offset by the nosing from its tread's front and starts just
                    // under the tread board. Its height is a riser height minus the tread
                    // thickness, so it fills the gap down to the next tread.
                    stopien.X = PointsList_LD[6].X + i * SzerStopnia * S + Stopien_Nosek * S + PoliczekLewy_WystepDolny * S;
                    stopien.Y = PointsList_LD[6].Y - (i + 1) * WysStopnia * S + Stopien_GruboscStopnicy * S;
                    stopien.Width = Stopien_GruboscPodstopnicy * S;
                    stopien.Height = (WysStopnia * S) - Stopien_GruboscStopnicy * S;
                    g.DrawRectangle(Pzolty, stopien.X, stopien.Y, stopien.Width, stopien.Height);
                }
            }

            // opatrzenie ostatniego schodka
            if (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond == false &&
                ((GarbeLor.Bieg2D)Biegi[0]).Stopien.IsPodstopnica == true)
            {
                // This uses the X of the last riser drawn, and is drawn only when risers are
                // shown.
                stopien.X = stopien.X + SzerStopnia * S;
                // The Y matches the separately drawn last tread at N_max + 1 risers, moved down by
                // the tread thickness.
                stopien.Y = PointsList_LD[6].Y - (N_max + 1) * WysStopnia * S + Stopien_GruboscStopnicy * S;
                stopien.Width = Stopien_GruboscPodstopnicy * S;
                stopien.Height = (WysStopnia * S) - Stopien_GruboscStopnicy * S;
                g.DrawRectangle(Pzolty, stopien.X, stopien.Y, stopien.Width, stopien.Height);
            }

            // wymiarujemy juz
            RectangleF BBox = GetBBox(PointsList_LD);
            // The same coordinate setup and mirror are applied again before dimensioning, so
            // dimensions use the same mapping as the outline.
            UstawUkladWspolrz(c, g);
            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform((float)WinGraph_Width, 0.0F);
                g.ScaleTransform(-1.0F, 1.0F);
            }
            GarbeLor.cLiniaWymiarowa LW = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
            // Dimension values are shown with two decimal places.
            LW.IloscMiejscPoPrzecinku = 2;

            LW.s = S;
            // On each edge the calls with 0 as the last argument dimension single segments, and
            // the call with 1 dimensions their overall span. Bottom: 6-0, 0-1, 1-2 and overall
            // 6-2.
            LW.RysujWgBBox(PointsList_LD[6], PointsList_LD[0], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            LW.RysujWgBBox(PointsList_LD[0], PointsList_LD[1], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            LW.RysujWgBBox(PointsList_LD[1], PointsList_LD[2], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
            LW.RysujWgBBox(PointsList_LD[6], PointsList_LD[2], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

            // Top edge: 5-4, 4-3 and overall 5-3.
            LW.RysujWgBBox(PointsList_LD[5], PointsList_LD[4], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
            LW.RysujWgBBox(PointsList_LD[4], PointsList_LD[3], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
            LW.RysujWgBBox(PointsList_LD[5], PointsList_LD[3], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);

            // Left edge: 6-5, 5-4 and overall 6-4.
            LW.RysujWgBBox(PointsList_LD[6], PointsList_LD[5], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
            LW.RysujWgBBox(PointsList_LD[5], PointsList_LD[4], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
            LW.RysujWgBBox(PointsList_LD[6], PointsList_LD[4], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

            // Right edge: 0-1, 2-3 and overall 0-3.
            LW.RysujWgBBox(PointsList_LD[0], PointsList_LD[1], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
            LW.RysujWgBBox(PointsList_LD[2], PointsList_LD[3], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
            LW.RysujWgBBox(PointsList_LD[0], PointsList_LD[3], S, BBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

            // Each polygon edge gets an aligned dimension, offset by the negative standard
            // spacing. The last index wraps around to point 0.
            for (int i = 0; i < PointsList_LD.GetLength(0); i++)
                if (i == PointsList_LD.GetLength(0) - 1)
                    LW.RysujDowolnie(PointsList_LD[i], PointsList_LD[0], S, -GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true);
                else
                    LW.RysujDowolnie(PointsList_LD[i], PointsList_LD[i + 1], S, -GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true);

            // An angle mark is drawn at every vertex, from its previous and next neighbours, with
            // 0 and 6 wrapping around. A vertex equal to the one before it is skipped. A vertex
            // equal to the one after it uses the point two ahead, or point 0, as its far arm.
            // Example: when point 2 equals point 1, vertex 1 is measured with 0 and 3, and vertex
            // 2 is skipped.
            for (int i = 0; i < PointsList_LD.GetLength(0); i++)
            {
                if (i == 0)
                    LW.RysujMiareKata(PointsList_LD[PointsList_LD.GetLength(0) - 1], PointsList_LD[i], PointsList_LD[(i + 1)], false);
                else
                    if (i == (PointsList_LD.GetLength(0) - 1))
                        LW.RysujMiareKata(PointsList_LD[i - 1], PointsList_LD[i], PointsList_LD[0], false);
                    else
                        if (PointsList_LD[i - 1].Equals(PointsList_LD[i]) == false)
                            if (PointsList_LD[i].Equals(PointsList_LD[(i + 1)]) == true)
                                if ((i + 2) <= (PointsList_LD.GetLength(0) - 1))
                                    LW.RysujMiareKata(PointsList_LD[i - 1], PointsList_LD[i], PointsList_LD[(i + 2)], false);
                                else
                                    LW.RysujMiareKata(PointsList_LD[i - 1], PointsList_LD[i], PointsList_LD[0], false);
                            else
                                LW.RysujMiareKata(PointsList_LD[i - 1], PointsList_LD[i], PointsList_LD[(i + 1)], false);
            }
            return DrawingSize;
        }

        /// <summary>
        /// Returns the size array of the routine it delegates to. In preview the choice follows
        /// TypPodgladu, and in print it follows TypWydruku of the selected print entry. Stringers
        /// use SelIndexPoliczka in preview and SelIndexFragmPoliczka_Print in print. Summaries,
        /// unknown types and plan views of other staircase types fall through to a two-element
        /// array of default sizes.
        /// </summary>
        public override SizeF[] RysujPodglad2D(Rectangle c, Graphics g)
        {
            SizeF[] DrawingSize = new SizeF[2];

            if (TrybRysowania == GarbeLor.enTrybRysowania.Preview)
                switch (TypPodgladu)
                {
                    case GarbeLor.enTypPodgladu.Rzut:
                        switch (TypSchodow)
                        {
                            case GarbeLor.enTypSchodow.I_BezSpocznika:
                                return RysujRzut_I_BezSpocznika(c, g);
                            case GarbeLor.enTypSchodow.I_ZeSpocznikiem:
                                return RysujRzut_I_ZeSpocznikiem(c, g);
                        }
                        break;
                    case GarbeLor.enTypPodgladu.Stopnie:
                        return RysujStopien(c, g);
                    case GarbeLor.enTypPodgladu.Podstopnie:
                        return RysujPodstopien(c, g);
                    case GarbeLor.enTypPodgladu.Policzki:
                        return RysujPoliczek(c, g, SelIndexPoliczka);
                }

            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
                switch (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TypWydruku)
                {
                    case GarbeLor.enTypWydruku.Zestawienia:
                        break;
                    case GarbeLor.enTypWydruku.Rzut:
                        switch (TypSchodow)
                        {
                            case GarbeLor.enTypSchodow.I_BezSpocznika:
                                return RysujRzut_I_BezSpocznika(c, g);
                            case GarbeLor.enTypSchodow.I_ZeSpocznikiem:
                                return RysujRzut_I_ZeSpocznikiem(c, g);
                        }
                        break;
                    case GarbeLor.enTypWydruku.Stopnie:
                        return RysujStopien(c, g);
                    case GarbeLor.enTypWydruku.Podstopnie:
                        return RysujPodstopien(c, g);
                    case GarbeLor.enTypWydruku.Policzki:
                        return RysujPoliczek(c, g, SelIndexFragmPoliczka_Print);
                }
            return DrawingSize;
        }

        /// <summary>
        /// Staircase types other than the two straight ones are reported as not fitted.
        /// </summary>
        public override bool DopasujDoOtworuWstropie()
        {
            if (TypSchodow == GarbeLor.enTypSchodow.I_BezSpocznika)
                return DopasujDoOtworuWstropie_BezSpocz();
            if (TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
                return DopasujDoOtworuWstropie_Spocz();
            return false;
        }
        /// <summary>
        /// Searches run widths from OS.MaxSzerBiegu down to OS.MinSzerBiegu in 0.5 steps. It takes
        /// the first width that, together with the shown stringers' thicknesses, fits into
        /// OS.WymSrodk and gives a tread width of at least OS.MinSzerStopnia. On success it writes
        /// the tread width, capped at OS.MaxSzerStopnia, and the run width into Biegi[0]. If the
        /// min bound is above the max bound, the loop never runs and false is returned.
        /// </summary>
        public bool DopasujDoOtworuWstropie_BezSpocz()
        {
            // zwraca false, jesli parametry schodow nie mieszcza sie
            // zakresie szerokosci od OS.MinSzerBiegu do OS.MaxSzerBiegu

            float OtwWym_Dolne = OS.WymDolny;
            float OtwWym_Srodkowe = OS.WymSrodk;

            //// Szerokosc poliezkow
            float GruboscPoliczkaLewego = (Policzki.PoliczkiCollection[0].Pokaz == true) ?
                                            Policzki.PoliczkiCollection[0].Grubosc : 0.0F;
            float GruboscPoliczkaPrawego = (Policzki.PoliczkiCollection[1].Pokaz == true) ?
                                            Policzki.PoliczkiCollection[1].Grubosc : 0.0F;

            float StpSzerPlY = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float StpSzerW = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float StpWys = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float BgSzer = ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc;
            bool BgOstStStrProst = ((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond;
            int BgLiczStop = ((GarbeLor.Bieg2D)Biegi[0]).LiczbaStopni;
            // This local hides the class member of the same name inside this method. It counts
            // steps one less when the last step is not at floor height.
            int LiczbaStopni;
            if (BgOstStStrProst)
                LiczbaStopni = BgLiczStop;
            else
                LiczbaStopni = BgLiczStop - 1;


            // wystepy eel
            float PoliczkiEel_WystDolny_PrawyPlus = (Policzki.PoliczkiCollection[1].Pokaz == true) ?
                                                     Policzki.PoliczkiCollection[1].WystepDolny : 0.0F;
            float PoliczkiEel_WystDolny_LewyPlus = (Policzki.PoliczkiCollection[0].Pokaz == true) ?
                                                    Policzki.PoliczkiCollection[0].WystepDolny : 0.0F;

            // Only the larger of the two lower overhangs is taken off the available length.
            float PoliczkiEel_WystDolny_MaksPlus = ((PoliczkiEel_WystDolny_LewyPlus > PoliczkiEel_WystDolny_PrawyPlus) ?
                                                      (PoliczkiEel_WystDolny_LewyPlus) : (PoliczkiEel_WystDolny_PrawyPlus));

            float L1;
            float L2 = StpSzerW;
            float BgSzerW = BgSzer;
            GarbeLor.Bieg2D Bieg = (GarbeLor.Bieg2D)Biegi[0];

            for (float BgSzerN = OS.MaxSzerBiegu; BgSzerN >= OS.MinSzerBiegu; BgSzerN -= 0.5f)
            {
                BgSzerW = BgSzerN;
                if (OtwWym_Srodkowe < GruboscPoliczkaLewego + GruboscPoliczkaPrawego + BgSzerW)
                    continue;

                //// Obliczenia Geom Dla Stopnia Prostego - Naliczanie width
                L1 = OtwWym_Dolne - (PoliczkiEel_WystDolny_MaksPlus + StpSzerPlY);

                // Uwzgl. Podestopnic Trzeba Podzielic Przez Liczbe Stopni, a nie LiczbaStopni-1
                L2 = L1 / LiczbaStopni;
                if (!(L2 < OS.MinSzerStopnia))
                {
                    L2 = (L2 > OS.MaxSzerStopnia) ? OS.MaxSzerStopnia : L2;
                    Bieg.Stopien.Szerokosc = L2;
                    Bieg.Szerokosc = BgSzerW;
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Works like the version without a landing, with an inner search over landing widths. For
        /// each accepted run width, landing widths go from the current landing width down to the
        /// smaller of run width and current landing width, in 0.5 steps. The landing width is taken
        /// off the available length. On success the landing, tread and run widths are all written.
        /// </summary>
        public bool DopasujDoOtworuWstropie_Spocz()
        {
            // zwraca false, jesli parametry schodow nie mieszcza sie
            // zakresie szerokosci od OS.MinSzerBiegu do OS.MaxSzerBiegu
            // w tym przypadku szerokosci stopnia ulegaja zmianie

            float OtwWym_Dolne = OS.WymDolny;
            float OtwWym_Srodkowe = OS.WymSrodk;

            //// Szerokosc poliezkow
            float GruboscPoliczkaLewego = (Policzki.PoliczkiCollection[0].Pokaz == true) ?
                                            Policzki.PoliczkiCollection[0].Grubosc : 0.0F;
            float GruboscPoliczkaPrawego = (Policzki.PoliczkiCollection[1].Pokaz == true) ?
                                            Policzki.PoliczkiCollection[1].Grubosc : 0.0F;

            float SpmSzer = ((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc;

            float StpSzerPlY = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float StpSzerW = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float StpWys = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float BgSzer = ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc;
            bool BgOstStStrProst = ((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond;
            int BgLiczStop = ((GarbeLor.Bieg2D)Biegi[0]).LiczbaStopni;
            int LiczbaStopni;
            // The landing takes the place of one step, so the divisor is one less than in the
            // version without a landing.
            if (BgOstStStrProst)
                LiczbaStopni = BgLiczStop - 1;
            else
                LiczbaStopni = BgLiczStop - 2;

            // wystepy eel
            float PoliczkiEel_WystDolny_PrawyPlus = (Policzki.PoliczkiCollection[1].Pokaz == true) ?
                                                     Policzki.PoliczkiCollection[1].WystepDolny : 0.0F;
            float PoliczkiEel_WystDolny_LewyPlus = (Policzki.PoliczkiCollection[0].Pokaz == true) ?
                                                    Policzki.PoliczkiCollection[0].WystepDolny : 0.0F;

            float PoliczkiEel_WystDolny_MaksPlus = ((PoliczkiEel_WystDolny_LewyPlus > PoliczkiEel_WystDolny_PrawyPlus) ?
                                                      (PoliczkiEel_WystDolny_LewyPlus) : (PoliczkiEel_WystDolny_PrawyPlus));

            float L1;
            float L2 = StpSzerW;
            float BgSzerW = BgSzer;
            float SpmSzerW = SpmSzer;
            GarbeLor.Spocznik2D Spocznik = (GarbeLor.Spocznik2D)Spoczniki[0];
            GarbeLor.Bieg2D Bieg = (GarbeLor.Bieg2D)Biegi[0];

            for (float BgSzerN = OS.MaxSzerBiegu; BgSzerN >= OS.MinSzerBiegu; BgSzerN -= 0.5f)
            {
                BgSzerW = BgSzerN;
                if (OtwWym_Srodkowe < GruboscPoliczkaLewego + GruboscPoliczkaPrawego + BgSzerW)
                    continue;

                // The inner loop runs at least once, starting with the current landing width.
                // Example: landing 1000 and run 900 try 1000, 999.5 and so on down to 900. Each
                // shorter landing leaves more length for treads, so the first hit is the widest
                // landing that reaches the minimum tread width.
                for (float SpmSzerMin = (BgSzerW < SpmSzer) ? BgSzerW : SpmSzer, SpmSzerN = SpmSzer; SpmSzerN >= SpmSzerMin; SpmSzerN -= 0.5f)
                {
                    SpmSzerW = SpmSzerN;

                    //// Obliczenia Geom Dla Stopnia Prostego - Naliczanie width
                    L1 = OtwWym_Dolne - (PoliczkiEel_WystDolny_MaksPlus + SpmSzerW + StpSzerPlY);

                    // Uwzgl. Podestopnic Trzeba Podzielic Przez Liczbe Stopni-1, a nie LiczbaStopni-2
                    L2 = L1 / LiczbaStopni;
                    if (!(L2 < OS.MinSzerStopnia))
                    {
                        L2 = (L2 > OS.MaxSzerStopnia) ? OS.MaxSzerStopnia : L2;
                        Spocznik.Szerokosc = SpmSzerW;
                        Bieg.Stopien.Szerokosc = L2;
                        Bieg.Szerokosc = BgSzerW;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Only forwards to the base calculation. AktualizujListeStopni relies on it running before
        /// the lists are rebuilt.
        /// </summary>
        public override void ObliczStopnie()
        {
            base.ObliczStopnie();
        }

        /// <summary>
        /// Rebuilds the display list and the '#'-separated extended list of step groups. Extended
        /// entries read first step # range # type # flag, with types STD, OST and SPO; only SPO
        /// carries flag 0. In print mode the lists are always rebuilt. In preview they are rebuilt
        /// only for the tread or riser views, and only when not already valid.
        /// </summary>
        public override void AktualizujListeStopni()
        {
            if (TrybRysowania == GarbeLor.enTrybRysowania.Preview &&
                (TypPodgladu != GarbeLor.enTypPodgladu.Stopnie &&
                TypPodgladu != GarbeLor.enTypPodgladu.Podstopnie))
                return;

            if (TrybRysowania == GarbeLor.enTrybRysowania.Preview &&
                ( IsListaStopni_Ext_Valid == true))
                return;

            ObliczStopnie();

            // Both lists are rebuilt from scratch, and the selection goes back to the first entry,
            // so an old index cannot point past the new lists.
            ListaStopni_Disp.Clear();
            ListaStopni_Ext.Clear();
            SelIndexStopnia = 0;

            string opis = null;
            string opis_ext = null;
            int i = 1;
            int j = 1;
            int k = 1;

            int liczba_stopni = 0;
            bool ost_stop_na_wys_kond = ((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond;

            string opis_1 = string.Empty;

            #region ... stopnie dla schodow prostych
            if (this != null)
            {
                if (TypSchodow == GarbeLor.enTypSchodow.I_BezSpocznika)
                {
                    // Example: 12 steps with the last not at floor height give 11. That yields
                    // display "1 - 11" and extended "1#1-11#STD#1", followed by "12#12-12#OST#1"
                    // and display "12".
                    if (ost_stop_na_wys_kond == true)
                        liczba_stopni = ((GarbeLor.Bieg2D)Biegi[0]).LiczbaStopni;
                    else
                        liczba_stopni = ((GarbeLor.Bieg2D)Biegi[0]).LiczbaStopni - 1;

                    i = 1;
                    j = liczba_stopni;
                    if (i == j)
                        opis = i.ToString();
                    else
                        opis = i.ToString() + " - " + j.ToString();
                    ListaStopni_Disp.Add(opis);
                    opis_ext = i.ToString() + '#' + i.ToString() + '-' + j.ToString() + '#' + "STD" + '#' + "1";
                    ListaStopni_Ext.Add(opis_ext);

                    if (ost_stop_na_wys_kond == false)
                    {
                        opis_ext = (j + 1).ToString() + '#' + (j + 1).ToString() + '-' + (j + 1).ToString() + '#' + "OST" + '#' + "1";
                        ListaStopni_Ext.Add(opis_ext);
                        ListaStopni_Disp.Add((j + 1).ToString());
                    }
                }

                if (TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
                {
                    // Steps before the landing form one STD group 1..LiczbaStopniPrzed-1. The
                    // group is written only when there is at least one such step. opis_1 remembers
                    // its text so the group after the landing can be merged into it.
                    if (((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed > 1)
                    {
                        i = 1;
                        j = ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1;
                        opis = i.ToString();
                        if (i != j)
                            opis = opis + " - " + j.ToString();
                        opis_1 = opis;

                        ListaStopni_Disp.Add(opis);
                        opis_ext = i.ToString() + '#' + i.ToString() + '-' + j.ToString() + '#' + "STD" + '#' + "1";
                        ListaStopni_Ext.Add(opis_ext);
                    }

                    // The landing itself is listed as step number LiczbaStopniPrzed, of type SPO
                    // with flag 0.
                    k = ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed;
                    opis = k.ToString() + " (spocznik)";

                    ListaStopni_Disp.Add(opis);
                    opis_ext = k.ToString() + '#' + k.ToString() + '-' + k.ToString() + '#' + "SPO" + '#' + "0";
                    ListaStopni_Ext.Add(opis_ext);

                    if (((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa > 0)
                    {
                        // Number of extra steps after the first one past the landing. The group
                        // then runs from k+1 to k+1+liczba_stopni.
                        if (ost_stop_na_wys_kond == true)
                            liczba_stopni = ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 1;
                        else
                            liczba_stopni = ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 2;

                        if (liczba_stopni >= 0)
                        {
                            i = k + 1;
                            j = i + liczba_stopni;
                            opis = i.ToString();
                            if (i != j)
                                opis = opis + " - " + j.ToString();

                            // If a group before the landing exists, the group after it is merged
                            // into entry 0 instead of being added. Example: Przed 5, Za 6, last
                            // step at floor height gives "1 - 4, 6 - 11". That text also replaces
                            // the range field of the extended entry, giving "1#1 - 4, 6 -
                            // 11#STD#1".
                            if (opis_1 != "")
                            {
                                opis_1 = opis_1 + ", " + opis;
                                ListaStopni_Disp[0] = opis_1;

                                string[] opis_ext_items = ListaStopni_Ext[0].Split('#');
                                opis_ext_items[1] = opis_1;
                                ListaStopni_Ext[0] = "";
                                // The split fields are joined back with '#' between them and none
                                // after the last one.
                                for (int i1 = 0; i1 < opis_ext_items.GetLength(0); i1++)
                                {
                                    ListaStopni_Ext[0] = ListaStopni_Ext[0] + opis_ext_items[i1];
                                    if (i1 != opis_ext_items.GetLength(0) - 1)
                                        ListaStopni_Ext[0] = ListaStopni_Ext[0] + '#';
                                }
                            }
                            else
                            {
                                opis_1 = opis;
                                ListaStopni_Disp.Add(opis);
                                opis_ext = i.ToString() + '#' + i.ToString() + '-' + j.ToString() + '#' + "STD" + '#' + "1";
                                ListaStopni_Ext.Add(opis_ext);
                            }

                            if (ost_stop_na_wys_kond == false)
                            {
                                opis_ext = (j + 1).ToString() + '#' + (j + 1).ToString() + '-' + (j + 1).ToString() + '#' + "OST" + '#' + "1";
                                ListaStopni_Ext.Add(opis_ext);
                                ListaStopni_Disp.Add((j + 1).ToString());
                            }
                        }
                        else // gdy tylko spoczniki, bez podestopnic
                            if (ost_stop_na_wys_kond == false)
                            {
                                // When no full group follows the landing, only the separate last
                                // step k+1 is listed, and only if it is not at floor height.
                                opis_ext = (k + 1).ToString() + '#' + (k + 1).ToString() + '-' + (k + 1).ToString() + '#' + "OST" + '#' + "1";
                                ListaStopni_Ext.Add(opis_ext);
                                ListaStopni_Disp.Add((k + 1).ToString());
                            }
                    }
                }
            }
            #endregion

            // The riser list is refreshed after the step list. Setting the valid flag makes later
            // preview calls skip the rebuild until something clears it.
            AktualizujListePodstopni();

            IsListaStopni_Ext_Valid = true;
            IsListaStopni_Ext_Changed = true;
        }

        public override void AktualizujListePodstopni()
        {
            base.AktualizujListePodstopni();
        }

        /// <summary>
        /// The landing view's model width is the run width plus each shown stringer's tread recess.
        /// Its height is the landing width plus SzerokoscPlus. Both dimension margins are 18 times
        /// baseDimLineOffset pixels.
        /// </summary>
        protected override SizeF[] GetDrawingSize_Spocznik(int indexSpocz)
        {
            SizeF[] DrawingSize = new SizeF[2];

            float Bieg_Szer = ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc;
            float Stopien_Szer = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float Stopien_SzerokoscZPlus = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float PoliczekLewy_Wciecie = Policzki.PoliczkiCollection[1].Pokaz ?
                                   Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0.0f;
            float PoliczekPrawy_Wciecie = Policzki.PoliczkiCollection[0].Pokaz ?
                                   Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0.0f;

            float Spocznik_Szer = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocz]).Szerokosc;

            float width = Bieg_Szer + PoliczekLewy_Wciecie + PoliczekPrawy_Wciecie;
            float height = Spocznik_Szer + Stopien_SzerokoscZPlus;

            int DimLineSpaceWidth = 18 * baseDimLineOffset;
            int DimLineSpaceHeight = 18 * baseDimLineOffset;

            DrawingSize[0] = new SizeF(width, height);
            DrawingSize[1] = new SizeF((float)DimLineSpaceWidth, (float)DimLineSpaceHeight);

            return DrawingSize;
        }
        /// <summary>
        /// Extents of the unrolled stringer around the landing, in model units. Width is the steps
        /// before the landing plus the lower overhang, the landing length, and the steps after it
        /// plus SzerokoscPlus. One more tread is added when the last step is at floor height.
        /// Example: Przed 5, Za 6, tread 250, overhang 100, landing 1000, plus 30 gives 1100 + 1000
        /// + 1530 = 3630. Height is the run height plus the vertical clearance above the nosings.
        /// </summary>
        protected SizeF[] GetDrawingSize_RozwPoliczka_Spocz(int indexSpoczDolny, int indexPoliczka)
        {
            SizeF[] DrawingSize = new SizeF[2];

            int IlPrPrze = ((GarbeLor.Spocznik2D)Spoczniki[indexSpoczDolny]).LiczbaStopniPrzed;
            int IlPrZa = ((GarbeLor.Spocznik2D)Spoczniki[indexSpoczDolny]).LiczbaStopniZa;

            float Bieg_LiczWysStopni = ((GarbeLor.Bieg2D)Biegi[0]).Wysokosc;

            float Spocznik_Dlug = ((GarbeLor.Spocznik2D)Spoczniki[indexSpoczDolny]).Szerokosc;
            float Stopien_Wys = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float Stopien_Szer = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float Stopien_SzerokoscZPlus = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            float Policzek_WystDolny = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny;
            float Policzek_WystGorny = Policzki.PoliczkiCollection[indexPoliczka].Info_Podstawa;
            float Policzek_OdstepPionStopKrawGorna = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna;
            float Policzek_GruboscPoliczka = Policzki.PoliczkiCollection[indexPoliczka].Grubosc;
            float Policzek_GruboscBiegu = ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc;
            float Policzek_WysPlion = Policzki.PoliczkiCollection[indexPoliczka].Wysokosc;
            float Schody_Wciecie = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            
            float widthSpocznik = (IlPrPrze - 1) * Stopien_Szer + Policzek_WystDolny;
            float widthBiegAndPodstop = (IlPrZa - 1) * Stopien_Szer + Stopien_SzerokoscZPlus;
            widthBiegAndPodstop = (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond == true) ?
                                    widthBiegAndPodstop + Stopien_Szer : widthBiegAndPodstop;
            
            float width = widthSpocznik + Spocznik_Dlug + widthBiegAndPodstop;
            float height = Bieg_LiczWysStopni + Policzek_OdstepPionStopKrawGorna;

            int DimLineSpaceWidth = 18 * baseDimLineOffset;
            int DimLineSpaceHeight = 18 * baseDimLineOffset;

            DrawingSize[0] = new SizeF(width, height);
            DrawingSize[1] = new SizeF((float)DimLineSpaceWidth, (float)DimLineSpaceHeight);

            return DrawingSize;
        }

        /// <summary>
        /// Extents of the unrolled stringer without a landing: lower overhang plus (steps - 1)
        /// treads plus SzerokoscPlus, with one more tread when the last step is at floor height.
        /// Example: 12 steps, tread 250, overhang 100, plus 30, last not at floor height gives 100
        /// + 2750 + 30 = 2880. Height is the run height plus the vertical clearance.
        /// </summary>
        protected SizeF[] GetDrawingSize_RozwPoliczka_BezSpocz(int indexPoliczka)
        {
            SizeF[] DrawingSize = new SizeF[2];

            int LiczbaStop = ((GarbeLor.Bieg2D)Biegi[0]).LiczbaStopni;

            float Bieg_LiczWysStopni = ((GarbeLor.Bieg2D)Biegi[0]).Wysokosc;
            float Stopien_Wys = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float Stopien_Szer = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float Stopien_SzerokoscZPlus = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            float Policzek_WystDolny = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny;
            float Policzek_WystGorny = Policzki.PoliczkiCollection[indexPoliczka].Info_Podstawa;
            float Policzek_OdstepPionStopKrawGorna = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna;
            float Policzek_GruboscPoliczka = Policzki.PoliczkiCollection[indexPoliczka].Grubosc;
            float Policzek_GruboscBiegu = ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc;
            float Policzek_WysPlion = Policzki.PoliczkiCollection[indexPoliczka].Wysokosc;
            float Schody_Wciecie = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;

            float widthSpocznik = 0.0f;
            float widthBiegAndPodstop = Policzek_WystDolny + (LiczbaStop - 1) * Stopien_Szer + Stopien_SzerokoscZPlus;
            widthBiegAndPodstop = (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond == true) ?
                                    widthBiegAndPodstop + Stopien_Szer : widthBiegAndPodstop;

            float width = widthSpocznik + widthBiegAndPodstop;
            float height = Bieg_LiczWysStopni + Policzek_OdstepPionStopKrawGorna;

            int DimLineSpaceWidth = 18 * baseDimLineOffset;
            int DimLineSpaceHeight = 18 * baseDimLineOffset;

            DrawingSize[0] = new SizeF(width, height);
            DrawingSize[1] = new SizeF((float)DimLineSpaceWidth, (float)DimLineSpaceHeight);

            return DrawingSize;
        }

    }
}
