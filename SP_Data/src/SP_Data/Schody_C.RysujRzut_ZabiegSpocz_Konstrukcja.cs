using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, System.Runtime.Serialization.ISerializable //dziedziczenie
    {
        /// <summary>
        /// Indices 0 to 7 are read from arrKeyPoints, arrKeyPoints_OsiePoliczkow and
        /// arrKeyPoints_OsiePoreczy, so each needs at least eight points; the side arrays need
        /// index 2. WzorLinii becomes the dash style of the outline, PoliczkiCollection and
        /// PoreczeCollection pens, and c supplies the size used for edge offsets and the mirror.
        /// </summary>
        public void RysujRzut_ZabiegSpocz_Konstrukcja(Rectangle c, Graphics g, float s, DashStyle WzorLinii, PointF[] arrKeyPoints, PointF[] arrKeyPoints_OsiePoliczkow, PointF[] arrKeyPoints_PoliczekZewn, PointF[] arrKeyPoints_PoliczekWewn, PointF[] arrKeyPoints_OsiePoreczy, PointF[] arrKeyPoints_PoreczZewn, PointF[] arrKeyPoints_PoreczWewn)
        {
            // The drawable size is taken 2 units inside c, and outside Print mode the toolbar
            // height is taken off too. Example: c of 800×600 with PreviewFormToolbarHeight 30
            // gives width 798, and height 568 in preview or 598 in print.
            int width = c.Width - 2;
            int height;
            if (this.TrybRysowania == enTrybRysowania.Print)
            {
                height = c.Height - 2;
            }
            else
            {
                height = c.Height - this.PreviewFormToolbarHeight - 2;
            }


            #region //----------Ustawienie LiniiWymiarowej dla Policzków
            // These lines are drawn before UstawUkladWspolrz and the mirror are applied, so they
            // use whatever transform g has on entry. Their offsets are measured from the control
            // edges: OdstepOdKrawKonrolki from the top and left, and height or width minus it from
            // the bottom and right.
            if (Podglad.PokazLinieWymiar)
            {
				// New brush, pen and font objects are assigned to the shared Podglad.LiniaWym on
				// every call, so its colours follow the current KolorUzytk settings.
				Podglad.LiniaWym.PedzelTlaTekstuWym = new SolidBrush(Podglad.KolorUzytk.Tlo);
				Podglad.LiniaWym.Pedzel = new SolidBrush(Podglad.KolorUzytk.LinieWymiarowe);
				Podglad.LiniaWym.Pioro = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
				FontFamily family = new FontFamily(Podglad.CzcionkaWymiar);


				// Font style is chosen by fallback: Regular if the family offers it, else Bold if
				// offered, else Italic with no further check.
				if (family.IsStyleAvailable(FontStyle.Regular))
				{
					Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Regular);
				}
				else
					if (family.IsStyleAvailable(FontStyle.Bold))
				{
					Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Bold);
				}
				else
				{
					Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Italic);
				}

				// ptStart and ptEnd are reused for each line; only X changes between segments on
				// one edge, and Y stays fixed at the edge offset.
				PointF ptStart = new PointF(0.0f, 0.0f);
				PointF ptEnd = new PointF(0.0f, 0.0f);
				//--- szerokość schodów
				ptStart.X = Podglad.arrKeyPoints_MaxObrys[6].X;
				ptStart.Y = Podglad.LiniaWym.OdstepOdKrawKonrolki;
				ptEnd.X = Podglad.arrKeyPoints_MaxObrys[5].X;
				ptEnd.Y = ptStart.Y;
				// The top line spans MaxObrys X from index 6 to 5, and the bottom row is a chain
				// 7→0, 0→3, 3→4 at the same Y.
				Podglad.LiniaWym.Rysuj(c, g, s, ptStart, ptEnd, this.KierunekBiegu);

				ptStart.X = Podglad.arrKeyPoints_MaxObrys[7].X;
				ptStart.Y = height - Podglad.LiniaWym.OdstepOdKrawKonrolki;
				ptEnd.X = Podglad.arrKeyPoints_MaxObrys[0].X;
				ptEnd.Y = ptStart.Y;
				Podglad.LiniaWym.Rysuj(c, g, s, ptStart, ptEnd, this.KierunekBiegu);

				ptStart.X = Podglad.arrKeyPoints_MaxObrys[0].X;
				ptStart.Y = height - Podglad.LiniaWym.OdstepOdKrawKonrolki;
				ptEnd.X = Podglad.arrKeyPoints_MaxObrys[3].X;
				ptEnd.Y = ptStart.Y;
				Podglad.LiniaWym.Rysuj(c, g, s, ptStart, ptEnd, this.KierunekBiegu);

				ptStart.X = Podglad.arrKeyPoints_MaxObrys[3].X;
				ptStart.Y = height - Podglad.LiniaWym.OdstepOdKrawKonrolki;
				ptEnd.X = Podglad.arrKeyPoints_MaxObrys[4].X;
				ptEnd.Y = ptStart.Y;
				Podglad.LiniaWym.Rysuj(c, g, s, ptStart, ptEnd, this.KierunekBiegu);


				//--- długość schodów
				ptStart.X = Podglad.LiniaWym.OdstepOdKrawKonrolki;
				// The vertical lines take X from the control edge and Y from
				// arrKeyPoints_MaxObrysWymiar: the left one from index 7 to 6 and the right one
				// from 4 to 5.
				ptStart.Y = Podglad.arrKeyPoints_MaxObrysWymiar[7].Y;
				ptEnd.X = ptStart.X;
				ptEnd.Y = Podglad.arrKeyPoints_MaxObrysWymiar[6].Y;
				Podglad.LiniaWym.Rysuj(c, g, s, ptStart, ptEnd, this.KierunekBiegu);

				ptStart.X = width - Podglad.LiniaWym.OdstepOdKrawKonrolki;
				ptStart.Y = Podglad.arrKeyPoints_MaxObrysWymiar[4].Y;
				ptEnd.X = ptStart.X;
				ptEnd.Y = Podglad.arrKeyPoints_MaxObrysWymiar[5].Y;
				Podglad.LiniaWym.Rysuj(c, g, s, ptStart, ptEnd, this.KierunekBiegu);
			}
            #endregion

            #region //-----Obliczenie parametrów rysowania
            //-------Określ ramkę skrajną wokół wymiarów (Podglad.arrKeyPoints_MaxObrysWymiar)
            RectangleF rect = this.GetBBox(Podglad.arrKeyPoints_MaxObrysWymiar);//ok

            //--- ustawienie układu wspł (0,0 do dolu), 
            //---- i zastosuj wyznaczone przesunięcie i obrót 
            this.UstawUkladWspolrz(c,g);

			//--- jesli bieg w lewo to dokonaj lustra
			if(this.KierunekBiegu==enKierunekBiegu.Lewoskretne)
			{
				// Together the two calls map x to width − x, so a point at x = 100 with width 798
				// lands at 698. Every later reset of the transform repeats this same pair.
				g.TranslateTransform(width, 0.0f);
				g.ScaleTransform(-1.0f, 1.0f);
			}
            #endregion

            //---- Wymiarowanie poziome (biegi, podesty i kopertaze)
            #region //---- Wymiarowanie Poziome
            //--- Schody

			//--- zastapiono wymaiar od punktów ograniczających schody wymaiarami od ograniczeń wszystkich elementow schodów i co za tym idzie, ograniczeń całej koperty
			//--- wymaiar dolny pionowy - biegi - zewnętrzna krawędź - bez stopnia napierającego
			float fStopien = Biegi[0].Stopien.Szerokosc * s;
			// All of these values are already multiplied by s. fStopien keeps this scaled value
			// only until the step section reassigns it to the unscaled Szerokosc, after which each
			// use multiplies by s again.
			float fBieg = Biegi[0].Szerokosc * s;
			// This scaled SzerDodatkowaPrzed is added to fBieg as a fixed gap when the top chain
			// is split.
			float fOdstepNaInformacje = Spoczniki[3].SzerDodatkowaPrzed * s;
			// This is the span of the Zabiegi[1] group along the left edge. Example: 5 steps,
			// Szerokosc 25, s 2 gives 250, which splits the left vertical chain.
			float fSzerZPrzed = Zabiegi[1].LiczbaStopniPrzed * fStopien;
			// This counts one fewer than Spoczniki[3].LiczbaStopniPrzed, because the last of those
			// steps is drawn as a wider polygon later. Example: 3 steps of 50 scaled gives 100; a
			// count of 0 would give a negative span.
			float fSzerZPo = (Spoczniki[3].LiczbaStopniPrzed-1) * fStopien;

            // SzerokoscPlus is the overlap added to each step outline, and here it starts the
            // upper span.
            float fSzerBPrzed = Biegi[0].Stopien.SzerokoscPlus * s;
			int nLiczbaStopniBPo;
			// The same rule is recomputed before the upper steps are drawn. If OstStopienNaWysKond
			// is set, every LiczbaStopniZa step is counted; otherwise the last one is left out.
			if (Biegi[0].OstStopienNaWysKond) 
				nLiczbaStopniBPo = Spoczniki[3].LiczbaStopniZa;
			else
				nLiczbaStopniBPo =	Spoczniki[3].LiczbaStopniZa - 1;

			// Example: LiczbaStopniZa 4 with the flag off gives 3 steps. With scaled width 50 and
			// SzerokoscPlus 3 at s 2, this is 3·50 + 6 = 156, the lower part of the right vertical
			// chain.
			float fSzerBPo = nLiczbaStopniBPo * fStopien + fSzerBPrzed;

			// This is an array reference, so it reads the same points as
			// Podglad.arrKeyPoints_MaxObrysWymiar.
			PointF[] ar_BoundingBox_Punkty = Podglad.arrKeyPoints_MaxObrysWymiar;//wystarczy ale z obrysem zewnetrznym (ObrysZ)

			// The trailing integer passed to RysujWgBBox2 grows from 0 to 3 on each edge, moving
			// from the key-point splits, to the span between outline corners, to the bounding-box
			// span.
			cLiniaWymiarowa LiniaWym = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);

			// In the bottom row, segments 7→0, 0→2 and 3→4 are dimensioned; the stretch from point
			// 2 to point 3 gets no dimension in this row.
			LiniaWym.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LiniaWym.RysujWgBBox2(arrKeyPoints[0], arrKeyPoints[2], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LiniaWym.RysujWgBBox2(arrKeyPoints[3], arrKeyPoints[4], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

			// These are the same index pairs taken from the bounding-box points, one row further
			// out.
			LiniaWym.RysujWgBBox2(ar_BoundingBox_Punkty[7], ar_BoundingBox_Punkty[0], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
			LiniaWym.RysujWgBBox2(ar_BoundingBox_Punkty[0], ar_BoundingBox_Punkty[2], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
			LiniaWym.RysujWgBBox2(ar_BoundingBox_Punkty[3], ar_BoundingBox_Punkty[4], s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

			// The whole width of rect forms the outermost bottom dimension.
			LiniaWym.RysujWgBBox2(new PointF(rect.Left, rect.Bottom), new PointF(rect.Right, rect.Bottom), s, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);

			//--- wymiar gorny poziomy - kopraty
			LiniaWym.RysujWgBBox2(arrKeyPoints[6], new PointF(arrKeyPoints[5].X - fSzerZPo - fBieg - fOdstepNaInformacje, arrKeyPoints[5].Y), s, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
			// The top chain from point 6 to point 5 is split at two X positions measured back from
			// point 5. Example: X5 = 600, fSzerZPo = 100, fBieg = 180, fOdstepNaInformacje = 20
			// gives splits at 300 and 400, so the segments are 6→300, 300→400 and 400→600.
			LiniaWym.RysujWgBBox2(new PointF(arrKeyPoints[5].X - fSzerZPo - fBieg - fOdstepNaInformacje, arrKeyPoints[5].Y), new PointF(arrKeyPoints[5].X - fBieg - fOdstepNaInformacje, arrKeyPoints[5].Y), s, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);//fSzerZPo
			LiniaWym.RysujWgBBox2(new PointF(arrKeyPoints[5].X - fBieg - fOdstepNaInformacje, arrKeyPoints[5].Y), arrKeyPoints[5], s, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);

			// The next two rows give the full 6→5 span, first on the outline points and then on
			// the bounding-box points.
			LiniaWym.RysujWgBBox2(arrKeyPoints[6], arrKeyPoints[5], s, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);

			LiniaWym.RysujWgBBox2(ar_BoundingBox_Punkty[6], ar_BoundingBox_Punkty[5], s, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);

			//--- wymiar lewy pionowy - kopraty
			LiniaWym.RysujWgBBox2(arrKeyPoints[7], new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - fSzerZPrzed), s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);//fSzerZPrzed
			// The left chain is split at fSzerZPrzed above point 7; the rest up to point 6 is one
			// segment.
			LiniaWym.RysujWgBBox2(new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - fSzerZPrzed), arrKeyPoints[6], s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);//fBieg

			// The full 7→6 span follows, then the bounding-box points, then the whole height of
			// rect in row 3.
			LiniaWym.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[6], s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

			LiniaWym.RysujWgBBox2(ar_BoundingBox_Punkty[7], ar_BoundingBox_Punkty[6], s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);//Na szerokość schodów do liniI WYM ŚREDNIEJ
			LiniaWym.RysujWgBBox2(new PointF(rect.Left, rect.Bottom), new PointF(rect.Left, rect.Top), s, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 3);//BBox


			//--- wymiar prawy pionowy - kopraty
			LiniaWym.RysujWgBBox2(arrKeyPoints[4], new PointF(arrKeyPoints[4].X, arrKeyPoints[4].Y - fSzerBPo), s, rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);//fSzerBPo
			// The right chain is split at fSzerBPo from point 4, with the remainder up to point 5.
			LiniaWym.RysujWgBBox2(new PointF(arrKeyPoints[4].X, arrKeyPoints[4].Y - fSzerBPo), arrKeyPoints[5], s, rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);//fBieg

			// The full 4→5 span follows, then the bounding-box version.
			LiniaWym.RysujWgBBox2(arrKeyPoints[4], arrKeyPoints[5], s, rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

			LiniaWym.RysujWgBBox2(ar_BoundingBox_Punkty[4], ar_BoundingBox_Punkty[5], s, rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);//Na szerokość schodów do liniI WYM ŚREDNIEJ

            #endregion

            #region //-------Wymiarowanie OBRYSU zewn. schodów (konstrukcja)
            // The outline is the arrKeyPoints polygon closed back to its first point, drawn with
            // penWiet. The same pen later draws each solid step front edge.
            GraphicsPath obrysSchody = new GraphicsPath();
			obrysSchody.AddLines(arrKeyPoints);
			obrysSchody.CloseFigure();
			Pen penWiet = new Pen(Podglad.KolorUzytk.Stopnie);
			penWiet.DashStyle = WzorLinii;//Dash;
			g.DrawPath(penWiet, obrysSchody);
            #endregion

            #region //-------Stopnie

            #region //-------2.Wyróżnienie Stopni : czerwonymi zarysami stopni w rzucie z góry oraz numery stopni
            // penWiul, with dashes of 10 and gaps of 2 in the Stopnie colour, draws every step
            // outline and every IsPodstopnica line below.
            Pen penWiul = new Pen(Podglad.KolorUzytk.Stopnie);
			float[] dashPattern1 = new float[2] {10, 2};
			penWiul.DashPattern = dashPattern1; // need 2 or more numbers
			SolidBrush brushT = new SolidBrush(Podglad.KolorUzytk.NumeracjaStopni);
			Font stopniCzcionka = Opis.NumeracjaStopni.Czcionka;
			PointF stopniePozycjaO = new PointF(0.0f, 0.0f);
			// Left-hand label branches overwrite these alignments and nothing in this method
			// restores them, so later labels keep the changed values.
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;
			sf.LineAlignment = StringAlignment.Far;
			// One path is reused for every step outline, with Reset before each; it is replaced by
			// a fresh path before the Zabiegi[1] polygons.
			GraphicsPath PkPath = new GraphicsPath();//potrzebne do policzkow i na stopnie

			// Each inset is zeroed when its PoliczkiCollection entry is hidden. Index 0 moves
			// outlines in from the point 7, 6, 5 and 4 side; index 1 moves them in from the point
			// 0 and 2 side.
			float WciecieNaStopnicePoliK1 = this.Policzki.PoliczkiCollection[0].WciecieNaStopnice;
			if (this.Policzki.PoliczkiCollection[0].Pokaz == false)
				WciecieNaStopnicePoliK1 = 0.0f;
			float WciecieNaStopnicePoliK2 =  this.Policzki.PoliczkiCollection[1].WciecieNaStopnice;;
			if (this.Policzki.PoliczkiCollection[1].Pokaz == false)
				WciecieNaStopnicePoliK2 = 0.0f;

			// This value is unscaled, and it is compared below with the unscaled Nosek plus
			// GruboscPodstopnicy.
			float fSzerokoscPlus_Stopnia = Biegi[0].Stopien.SzerokoscPlus;


			//--- dla stopniq MIarowe
			PointF np1 = new PointF(), np2 = new PointF(),np3 = new PointF(),np4 = new PointF();
			string sLiOb, sLiOb2, sLiOb3;

			// These unscaled sizes place the IsPodstopnica lines: one at Nosek behind a step's
			// front edge, and a second at Nosek + GruboscPodstopnicy.
			float Stopien_Nosek_Prawdziwy = Biegi[0].Stopien.Nosek;
			float Stopien_Podstopnica_Prawdziwa = Biegi[0].Stopien.GruboscPodstopnicy;
			//--- rys stopnie przecią
			fStopien = Biegi[0].Stopien.Szerokosc;
			fSzerokoscPlus_Stopnia = Biegi[0].Stopien.SzerokoscPlus;
			// Steps are stacked along −Y from point 0, one Szerokosc apart; a count of 0 draws
			// nothing.
			for (int i = 0; i < Zabiegi[1].LiczbaStopniPrzed; i++)
			{
				PkPath.Reset();
				// Each outline is three sides plus CloseFigure: up from point 0's X + inset,
				// across to point 7's X − inset, and back down. Because the height is Szerokosc +
				// SzerokoscPlus, neighbouring outlines overlap by SzerokoscPlus. Example:
				// Szerokosc 25, Plus 3, s 2, i = 2 gives a bottom at Y0 − 100 and a top at Y0 −
				// 156.
				np1.X = arrKeyPoints[0].X + WciecieNaStopnicePoliK2 * s;
				np1.Y = arrKeyPoints[0].Y - (Biegi[0].Stopien.Szerokosc * s) * i;
				np2.X = np1.X; 
				np2.Y = np1.Y - Biegi[0].Stopien.Szerokosc * s - Biegi[0].Stopien.SzerokoscPlus * s;
				PkPath.AddLine(np1, np2); //wsp.x lewo od schodów
				np1.X = np2.X;
				np1.Y = np2.Y;
				np2.X = arrKeyPoints[7].X - WciecieNaStopnicePoliK1 * s;
				np2.Y = np1.Y;
				PkPath.AddLine(np1, np2);
				np1.X = np2.X;
				np1.Y = np2.Y;
				np2.X = np1.X;
				np2.Y = np1.Y + Biegi[0].Stopien.Szerokosc * s + Biegi[0].Stopien.SzerokoscPlus * s;
				PkPath.AddLine(np1, np2);
				PkPath.CloseFigure();
				g.DrawPath(penWiul, PkPath);
				// The first line always marks Nosek behind the front edge. The second, at Nosek +
				// GruboscPodstopnicy, is skipped for i > 0 when that sum equals SzerokoscPlus. In
				// that case it would fall at Y0 − Szerokosc·s·i − SzerokoscPlus·s, which is
				// exactly the top edge of step i − 1's outline, already drawn.
				if (Biegi[0].Stopien.IsPodstopnica)
				{
					np3.X = arrKeyPoints[0].X;
					np3.Y = arrKeyPoints[0].Y - fStopien * s * i - Stopien_Nosek_Prawdziwy * s;
					np4.X = arrKeyPoints[7].X;
					np4.Y = np3.Y;
					g.DrawLine(penWiul, np3, np4); //katem zaczyna sie podstopnica
					if (i == 0 || Stopien_Nosek_Prawdziwy + Stopien_Podstopnica_Prawdziwa != fSzerokoscPlus_Stopnia)
					{
						np3.X = arrKeyPoints[0].X;
						np3.Y = arrKeyPoints[0].Y - fStopien * s * i - Stopien_Nosek_Prawdziwy * s - Stopien_Podstopnica_Prawdziwa * s;
						np4.X = arrKeyPoints[7].X;
						np4.Y = np3.Y;
						g.DrawLine(penWiul, np3, np4); //ale jesli trzeba, uzupelnia jedna krawędź
					}
				}

				// The solid front edge of step i runs the full width between the X of points 0 and
				// 7, with no inset.
				g.DrawLine(penWiet, arrKeyPoints[0].X, arrKeyPoints[0].Y - Biegi[0].Stopien.Szerokosc * s * i, arrKeyPoints[7].X, arrKeyPoints[0].Y - Biegi[0].Stopien.Szerokosc * s * i);

				// KtoraKrawedz 1 anchors the label near point 0's side, offset by
				// OdstepOdKrawPrawej; any other value anchors it near point 7's side, offset by
				// OdstepOdKrawLewej. Both place it OdstepOdKrawStopnia above the front edge.
				if (Opis.NumeracjaStopni.Pokaz)
				{
					if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
					{
						stopniePozycjaO.X = arrKeyPoints[0].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
						stopniePozycjaO.Y = arrKeyPoints[0].Y - Biegi[0].Stopien.Szerokosc * s * i - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}
					else
					{
						stopniePozycjaO.X = arrKeyPoints[7].X + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
						stopniePozycjaO.Y = arrKeyPoints[7].Y - Biegi[0].Stopien.Szerokosc * s * i - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}

					// Moving the origin to the label point makes the rotation below turn around
					// that point, and the text is then drawn at (0,0).
					g.TranslateTransform(stopniePozycjaO.X, stopniePozycjaO.Y);

					// Under the mirror, this extra −1 scale flips the text back so it reads
					// normally, and Far alignment keeps it on the same side of the anchor.
					if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.ScaleTransform(-1.0f, 1.0f);
						sf.Alignment = StringAlignment.Far;
						sf.LineAlignment = StringAlignment.Far;
					}
					// ObrotTekstu maps to 0, 180, −90 or 90 degrees about the label point.
					switch (Opis.NumeracjaStopni.ObrotTekstu)
					{
						case	(enObrotTekstuOpisu.Normalnie):
							g.RotateTransform(0);
							break;
						case	(enObrotTekstuOpisu.DoGoryNogami):
							g.RotateTransform(180);
							break;
						case	(enObrotTekstuOpisu.Lewo):
							g.RotateTransform(-90);
							break;
						case	(enObrotTekstuOpisu.Prawo):
							g.RotateTransform(90);
							break;
					}
					// The label is the step number, followed by " +" and the cumulative height in
					// two decimals when PokazKotyWys is set. Example: i = 2 with Wysokosc 17.5
					// gives "3 +52.50", or just "3".
					sLiOb = string.Format("{0:F2}", ((i+1)*Biegi[0].Stopien.Wysokosc));
					sLiOb2 = string.Format("{0:F0}", (i+1));
					sLiOb3 = string.Format("{0:F0}", (i + 1)) + " +" + sLiOb + "";

					if (Opis.NumeracjaStopni.PokazKotyWys)
					{
						sLiOb3 = sLiOb2 + " +" + sLiOb + "";

					}
					else
					{
						sLiOb3 = sLiOb2;
					}

					g.DrawString(sLiOb3, stopniCzcionka, brushT, new PointF(0.0f, 0.0f), sf);

					//--- ustawienie układu wspł (0,0 do dolu), 
					//---- i zastosuj wyznaczone przesunięcie i obrót 
					this.UstawUkladWspolrz(c,g);

					//--- jesli bieg w lewo to dokonaj lustra
					if(this.KierunekBiegu==enKierunekBiegu.Lewoskretne)
					{
						// Calling UstawUkladWspolrz just above rebuilt the base transform and
						// dropped the label's translate, scale and rotate. The mirror has to be
						// reapplied as well, or later steps would be drawn unmirrored.
						g.TranslateTransform(width, 0.0f);
						g.ScaleTransform(-1.0f, 1.0f);
					}
				}
			}

			//--- zab. przed: stopnie zabiegowe
			PointF refZab = new PointF(arrKeyPoints[1].X + Zabiegi[1].InfoOdstepDoPunktuZbiegu * s, arrKeyPoints[1].Y);
			// refZab starts InfoOdstepDoPunktuZbiegu beyond point 1 in X. These steps advance
			// along +X; the last one of the count is drawn as a larger polygon anchored at point 2
			// instead.
			for (int i = 0; i < Spoczniki[3].LiczbaStopniPrzed; i++)//stopnie firanki
			{
				// Each of these steps spans Y from point 1's Y + inset to point 6's Y − inset, and
				// X from its start to one Szerokosc + SzerokoscPlus further on.
				if (i != Spoczniki[3].LiczbaStopniPrzed - 1) 
				{
					//--- bioąca wymiarowana firanka
					PkPath.Reset();
					np1.X = refZab.X + Biegi[0].Stopien.Szerokosc * s * i;
					np1.Y = refZab.Y + WciecieNaStopnicePoliK2 * s;
					np2.X = np1.X + Biegi[0].Stopien.Szerokosc * s + Biegi[0].Stopien.SzerokoscPlus * s;
					np2.Y = np1.Y;
					PkPath.AddLine(np1, np2); //wsp.x do przodu od schodów
					np1.X = np2.X;
					np1.Y = np2.Y;
					np2.X = np1.X;
					np2.Y = arrKeyPoints[6].Y - WciecieNaStopnicePoliK1 * s; //to jest na gorze, stad plus
					PkPath.AddLine(np1, np2);  //poz
					np1.X = np2.X;
					np1.Y = np2.Y;
					np2.X = np1.X - Biegi[0].Stopien.Szerokosc * s - Biegi[0].Stopien.SzerokoscPlus * s;
					np2.Y = np1.Y;
					PkPath.AddLine(np1, np2);//pion
					PkPath.CloseFigure();
					g.DrawPath(penWiul, PkPath);
					// Here the second IsPodstopnica line depends only on Nosek +
					// GruboscPodstopnicy differing from SzerokoscPlus; the first-step exception
					// used in the lower group does not apply.
					if (Biegi[0].Stopien.IsPodstopnica)
					{
						np3.X = refZab.X + fStopien * s * i + Stopien_Nosek_Prawdziwy * s;
						np3.Y = arrKeyPoints[1].Y;
						np4.X = np3.X;
						np4.Y = arrKeyPoints[6].Y;
						g.DrawLine(penWiul, np3, np4);
						if (Stopien_Nosek_Prawdziwy + Stopien_Podstopnica_Prawdziwa != fSzerokoscPlus_Stopnia)
						{
							np3.X = refZab.X + fStopien * s * i + Stopien_Nosek_Prawdziwy * s + Stopien_Podstopnica_Prawdziwa * s;
							np3.Y = arrKeyPoints[1].Y;
							np4.X = np3.X;
							np4.Y = arrKeyPoints[6].Y;
							g.DrawLine(penWiul, np3, np4);
						}
					}
				}
				// This polygon runs from SzerDodatkowaPrzed before point 2, through point 2's X
				// (less the index 1 inset), up to SzerDodatkowaZa + SzerokoscPlus beyond point 2's
				// Y, across to point 4's X, up to point 5's Y, and back. refZab now holds point 2
				// until it is reassigned for the upper steps.
				if (i == Spoczniki[3].LiczbaStopniPrzed - 1)   
				{
					//--- stopnie spocz firanki
					refZab = new PointF(arrKeyPoints[2].X, arrKeyPoints[2].Y);
					PkPath.Reset();
					np1.X = refZab.X - Spoczniki[3].SzerDodatkowaPrzed * s;
					np1.Y = refZab.Y + WciecieNaStopnicePoliK2 * s;
					np2.X = refZab.X - WciecieNaStopnicePoliK2 * s;
					np2.Y = np1.Y;
					PkPath.AddLine(np1, np2);
					np1.X = np2.X;
					np1.Y = np2.Y;
					np2.X = np1.X;
					np2.Y = refZab.Y + Spoczniki[3].SzerDodatkowaZa * s + Biegi[0].Stopien.SzerokoscPlus * s;
					PkPath.AddLine(np1, np2);
					//--- stopnie dodatkowe firanki, krawedź od strony ściany
					if (Spoczniki[3].LiczbaStopniZa == 1) 
					{
						g.DrawLine(penWiul, np1.X, np2.Y-Biegi[0].Stopien.SzerokoscPlus*s, arrKeyPoints[4].X+WciecieNaStopnicePoliK1*s, np2.Y-Biegi[0].Stopien.SzerokoscPlus*s);
						g.DrawLine(penWiet, np1.X + WciecieNaStopnicePoliK2 * s, np2.Y - Biegi[0].Stopien.SzerokoscPlus * s, arrKeyPoints[4].X, np2.Y - Biegi[0].Stopien.SzerokoscPlus * s);
					}
					np1.X = np2.X;
					np1.Y = np2.Y;
					np2.X = arrKeyPoints[4].X + WciecieNaStopnicePoliK1 * s;
					np2.Y = np1.Y;
					PkPath.AddLine(np1, np2);
					np1.X = np2.X;
					np1.Y = np2.Y;
					np2.X = np1.X;
					np2.Y = arrKeyPoints[5].Y - WciecieNaStopnicePoliK1 * s;
					PkPath.AddLine(np1, np2);
					np1.X = np2.X;
					np1.Y = np2.Y;
					np2.X = refZab.X - Spoczniki[3].SzerDodatkowaPrzed * s;
					np2.Y = np1.Y;
					PkPath.AddLine(np1, np2);
					PkPath.CloseFigure();
					g.DrawPath(penWiul, PkPath);
					// The IsPodstopnica lines for this polygon are measured from its start at
					// point 2's X − SzerDodatkowaPrzed, and span the Y of point 2 to point 6.
					if (Biegi[0].Stopien.IsPodstopnica)
					{
						np3.X = refZab.X - Spoczniki[3].SzerDodatkowaPrzed * s + Stopien_Nosek_Prawdziwy * s;
						np3.Y = refZab.Y;
						np4.X = np3.X;
						np4.Y = arrKeyPoints[6].Y;
						g.DrawLine(penWiul, np3, np4);
						if (Stopien_Nosek_Prawdziwy + Stopien_Podstopnica_Prawdziwa != fSzerokoscPlus_Stopnia)
						{
							np3.X = refZab.X - Spoczniki[3].SzerDodatkowaPrzed * s + Stopien_Nosek_Prawdziwy * s + Stopien_Podstopnica_Prawdziwa * s;
							np3.Y = refZab.Y;
							np4.X = np3.X;
							np4.Y = arrKeyPoints[6].Y;
							g.DrawLine(penWiul, np3, np4);
						}
					}
				}
				// A solid front edge is drawn for every iteration, the last included, at the same
				// X step as the dashed outlines, from point 1's Y to point 6's Y.
				g.DrawLine(penWiet, arrKeyPoints[1].X + Zabiegi[1].InfoOdstepDoPunktuZbiegu * s + Biegi[0].Stopien.Szerokosc * s * i, arrKeyPoints[1].Y, arrKeyPoints[1].X + Zabiegi[1].InfoOdstepDoPunktuZbiegu * s + Biegi[0].Stopien.Szerokosc * s * i, arrKeyPoints[6].Y);

				// Numbering continues after the earlier groups. Example: LiczbaStopniPrzed 5 and
				// LiczbaStopniZabiegowych 4 make the first label here 10.
				if (Opis.NumeracjaStopni.Pokaz)
				{
					if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
					{
						stopniePozycjaO.X = arrKeyPoints[1].X + Zabiegi[1].InfoOdstepDoPunktuZbiegu * s + Biegi[0].Stopien.Szerokosc * s * i + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
						stopniePozycjaO.Y = arrKeyPoints[1].Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
					}
					else
					{
						stopniePozycjaO.X = arrKeyPoints[1].X + Zabiegi[1].InfoOdstepDoPunktuZbiegu * s + Biegi[0].Stopien.Szerokosc * s * i + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
						stopniePozycjaO.Y = arrKeyPoints[1].Y - Biegi[0].Szerokosc * s + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
					}

					g.TranslateTransform(stopniePozycjaO.X, stopniePozycjaO.Y);

					if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.ScaleTransform(-1.0f, 1.0f);
						sf.Alignment = StringAlignment.Far;
						sf.LineAlignment = StringAlignment.Far;
					}
					// For Normalnie, the text is turned 90 degrees (−90 when mirrored) because
					// these steps run along X rather than Y.
					switch (Opis.NumeracjaStopni.ObrotTekstu)
					{
						case	(enObrotTekstuOpisu.Normalnie):
							if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					            g.RotateTransform(-90);
                            else
					            g.RotateTransform(90);
							break;
						case	(enObrotTekstuOpisu.DoGoryNogami):
							g.RotateTransform(180);
							break;
						case	(enObrotTekstuOpisu.Lewo):
							g.RotateTransform(-90);
							break;
						case	(enObrotTekstuOpisu.Prawo):
							g.RotateTransform(90);
							break;
					}
					sLiOb = string.Format("{0:F2}", ((Zabiegi[1].LiczbaStopniPrzed + Zabiegi[1].LiczbaStopniZabiegowych + i + 1) * Biegi[0].Stopien.Wysokosc));
					sLiOb2 = string.Format("{0:F0}", (Zabiegi[1].LiczbaStopniPrzed + Zabiegi[1].LiczbaStopniZabiegowych + i + 1));
					sLiOb3 = string.Format("{0:F0}", (i + 1) )+ " +" + sLiOb + "";
					if (Opis.NumeracjaStopni.PokazKotyWys)
					{
						sLiOb3 = sLiOb2 + " +" + sLiOb + "";

					}
					else
					{
						sLiOb3 = sLiOb2;
					}

					g.DrawString(sLiOb3, stopniCzcionka, brushT, new PointF(0.0f, 0.0f), sf);

					//--- ustawienie układu wspł (0,0 do dolu), 
					//---- i zastosuj wyznaczone przesunięcie i obrót 
					this.UstawUkladWspolrz(c,g);

					//--- jesli bieg w lewo to dokonaj lustra
					if(this.KierunekBiegu==enKierunekBiegu.Lewoskretne)
					{
						g.TranslateTransform(width, 0.0f);
						g.ScaleTransform(-1.0f, 1.0f);
					}
				}
			}

			//--- ================================== zabieg: ramka sciezki i łuk
			if ((Zabiegi[1].PokazSciezke == true) && (Zabiegi[1].OdstepOdWewnPoliczka > 0.0f))
			{//okrag z lewej strony stopni zbiegowych
				// The frame is a vertical line at point 1's X − OdstepOdWewnPoliczka, a quarter
				// arc and a horizontal line at point 1's Y − OdstepOdWewnPoliczka. The arc's box
				// is centred on point 1 with radius r = OdstepOdWewnPoliczka·s; starting at −180
				// and sweeping +90 clockwise, it runs from (X1 − r, Y1) to (X1, Y1 − r), joining
				// the two lines.
				Pen penWit = new Pen(Color.Red, (float)this.widthPenSciezka);
				g.DrawLine(penWit, arrKeyPoints[1].X - Zabiegi[1].OdstepOdWewnPoliczka * s, arrKeyPoints[1].Y + Zabiegi[1].InfoOdstepDoPunktuZbiegu * s, arrKeyPoints[1].X - Zabiegi[1].OdstepOdWewnPoliczka * s, arrKeyPoints[1].Y);
				g.DrawArc(penWit, arrKeyPoints[1].X - Zabiegi[1].OdstepOdWewnPoliczka * s, arrKeyPoints[1].Y - Zabiegi[1].OdstepOdWewnPoliczka * s, Zabiegi[1].OdstepOdWewnPoliczka * s * 2.0f, Zabiegi[1].OdstepOdWewnPoliczka * s * 2.0f, -180.0f, 90.0f);
				g.DrawLine(penWit, arrKeyPoints[1].X, arrKeyPoints[1].Y - Zabiegi[1].OdstepOdWewnPoliczka * s, arrKeyPoints[1].X + Zabiegi[1].InfoOdstepDoPunktuZbiegu * s, arrKeyPoints[1].Y - Zabiegi[1].OdstepOdWewnPoliczka * s);
			}

			//--- wymiarowanie stopni firanki ==================================


			PkPath = new GraphicsPath();
			// The coordinates in StopnieFullInfo are model units relative to point 1. X is added
			// and Y subtracted, each scaled by s.
			float RzutX = arrKeyPoints[1].X;
			float RzutY = arrKeyPoints[1].Y;
			// LicznikPrzejsc holds the last NumStopnia drawn, so consecutive entries with the same
			// NumStopnia draw one outline. Because it starts at 0, a leading entry numbered 0 is
			// not drawn.
			int LicznikPrzejsc = 0;
			StopienInfo actSta = new StopienInfo(0, 0);

			// i2 counts the entries visited. The second IsPodstopnica line is forced only for the
			// very first entry, and only when the Zabiegi[1].LiczbaStopniPrzed group is empty,
			// matching the first-step rule of the lower group.
			int i2 = -1, iPodstopnice = Zabiegi[1].LiczbaStopniPrzed;
			//==Stopnie Firanki
			foreach (StopienInfo sta in Zabiegi[1].StopnieFullInfo)
			{
				i2++;
				if (LicznikPrzejsc != sta.NumStopnia)
				{
					PkPath.Reset();
					List<Punkt> gp = sta.Wspolrzedne;
					// Consecutive points are joined and the figure is closed, so an entry with N
					// points gives an N-sided outline.
					for (int i = 0; (i < sta.Wspolrzedne.Count - 1); i++)
					{
						PkPath.AddLine(RzutX + (float)gp[i].X * s, RzutY - (float)gp[i].Y * s, RzutX + (float)gp[i + 1].X * s, RzutY - (float)gp[i + 1].Y * s);
					}
					PkPath.CloseFigure();
					g.DrawPath(penWiul, PkPath);
					LicznikPrzejsc = sta.NumStopnia;

					if (Biegi[0].Stopien.IsPodstopnica)
					{
						// The first PodstopnieInfo entry with a matching NumStopnia supplies the
						// line points. If none matches, gp keeps the step's own outline points,
						// which then need at least four entries.
						foreach (StopienInfo pak in Zabiegi[1].PodstopnieInfo)
						{
							if (pak.NumStopnia == sta.NumStopnia)
							{
								actSta = pak; //tu ma już poziom podstopnia
								gp = actSta.Wspolrzedne;
								break;
							}
						}
						// Points 0–3 give the first line and points 1–2 give the conditional
						// second one.
						np3.X = RzutX + (float)gp[0].X * s;
						np3.Y = RzutY - (float)gp[0].Y * s;
						np4.X = RzutX + (float)gp[3].X * s;
						np4.Y = RzutY - (float)gp[3].Y * s;
						g.DrawLine(penWiul, np3, np4); //katem zaczyna sie podstopnica
						if ((i2 == 0 && iPodstopnice == 0) || Stopien_Nosek_Prawdziwy + Stopien_Podstopnica_Prawdziwa != fSzerokoscPlus_Stopnia)
						{
							np3.X = RzutX + (float)gp[1].X * s;
							np3.Y = RzutY - (float)gp[1].Y * s;
							np4.X = RzutX + (float)gp[2].X * s;
							np4.Y = RzutY - (float)gp[2].Y * s;
							g.DrawLine(penWiul, np3, np4); //ale jesli trzeba, uzupelnia druga krawędź
						}
					}
				}
			}

			//==Stopnie Zabiegowe
			int i3 = Zabiegi[1].LiczbaStopniZabiegowych;

			// An odd count is rounded up to the next even number of StopnieZabInfo entries.
			// Example: i3 = 3 draws entries 0–3, and each is a closed four-point shape in the
			// solid penWiet.
			for (int i = 0; (i < ((i3 % 2 == 0) ? (i3) : (i3 + 1))); i++)
			{
				g.DrawLine(penWiet, arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].X * s, arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].Y * s, arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[1].X * s, arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[1].Y * s);
				g.DrawLine(penWiet, arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[1].X * s, arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[1].Y * s, arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[2].X * s, arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[2].Y * s);
				g.DrawLine(penWiet, arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[2].X * s, arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[2].Y * s, arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].X * s, arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].Y * s);
				g.DrawLine(penWiet, arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].X * s, arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].Y * s, arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].X * s, arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].Y * s);
			}



			// With an odd count, the line from point 1 to point 6 is drawn over in the background
			// colour Tlo at width 1.
			if (i3 % 2 != 0)
			{
				g.DrawLine(new Pen(Podglad.KolorUzytk.Tlo, 1), arrKeyPoints[1].X, arrKeyPoints[1].Y, arrKeyPoints[6].X, arrKeyPoints[6].Y);
			}

			if (Opis.NumeracjaStopni.Pokaz)
			{
				PointF RzutStopnia = new PointF();

				int StopniePrzed = Zabiegi[1].LiczbaStopniPrzed;//nie dodaję dlatego że w przodzie okienka w poniższym warunku już jest iLStpZab

				// Labels come in two loops. The first covers indices 0 to ceil(i3/2) − 1; the
				// second runs from there (plus one when i3 is odd) up to the rounded-up count.
				// Example: i3 = 5 labels indices 0, 1, 2 then 4, 5, skipping 3; i3 = 4 labels 0, 1
				// then 2, 3.
				int przejscia = (i3 % 2 == 0) ? ((i3 / 2)) : ((i3 / 2) + 1);
				for (int i = 0; i < przejscia; i++)
				{
					if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
					{
						// The offset is scaled by |dy/dx| of edge 0→3, so s cancels in the ratio.
						// Example: OdstepOdKrawPrawej·s = 10 and a slope of 0.5 shift the label 5
						// further in Y.
						float ZmianaL = Opis.NumeracjaStopni.OdstepOdKrawPrawej * s * (float)Math.Abs((Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].Y * s - Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].Y * s) / (Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].X * s - Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].X * s));
						RzutStopnia.X = arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].X * s;
						RzutStopnia.Y = arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].Y * s;
						stopniePozycjaO.X = RzutStopnia.X - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
						stopniePozycjaO.Y = RzutStopnia.Y - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s - ZmianaL;
					}
					else
					{
						float ZmianaL = Opis.NumeracjaStopni.OdstepOdKrawLewej * s * (float)Math.Abs((Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].Y * s - Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].Y * s) / (Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].X * s - Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].X * s));
						RzutStopnia.X = arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].X * s;
						RzutStopnia.Y = arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].Y * s;
						stopniePozycjaO.X = RzutStopnia.X + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
						stopniePozycjaO.Y = RzutStopnia.Y - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s + ZmianaL;
					}

					g.TranslateTransform(stopniePozycjaO.X, stopniePozycjaO.Y);
					if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.ScaleTransform(-1.0f, 1.0f);
					}

					// The label is tilted by atan(dy / Szerokosc) of Biegi[0], converted from
					// radians to degrees for RotateTransform. Example: dy 30 and Szerokosc 90 give
					// about 18.43°, negated under the mirror.
					float ddd = (float)(Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].Y - Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].Y);
					float sss = Biegi[0].Szerokosc;
					float WAna = (float)(Math.Atan(ddd / sss) * 57.29577951308232);
					if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.RotateTransform(-WAna);
					}
					else
					{
						g.RotateTransform(WAna);
					}
					// The counter is incremented before formatting, so the first label here is
					// LiczbaStopniPrzed + 1 and the numbers run on across both loops.
					StopniePrzed++;
					sLiOb = string.Format("{0:F2}", (StopniePrzed * Biegi[0].Stopien.Wysokosc));
					sLiOb2 = string.Format("{0:F0}", (StopniePrzed));
					sLiOb3 = string.Format("{0:F0}", (StopniePrzed)) + " +" + sLiOb + "";
					
					if (Opis.NumeracjaStopni.PokazKotyWys)
					{
						sLiOb3 = sLiOb2 + " +" + sLiOb + "";

					}
					else
					{
						sLiOb3 = sLiOb2;
					}

					g.DrawString(sLiOb3, stopniCzcionka, brushT, new PointF(0.0f, 0.0f), sf);

					//--- ustawienie układu wspł (0,0 do dolu), 
					//---- i zastosuj wyznaczone przesunięcie i obrót 
					this.UstawUkladWspolrz(c,g);
					// Besides rebuilding the base transform, this reset restores g to gsPanOrigin,
					// the state held outside this method, and saves a new state into it so the
					// next iteration restores to the same point. The mirror is then reapplied.
					g.Restore(gsPanOrigin);
					gsPanOrigin = g.Save();

					//--- jesli bieg w lewo to dokonaj lustra
					if(this.KierunekBiegu==enKierunekBiegu.Lewoskretne)
					{
						g.TranslateTransform(width, 0.0f);
						g.ScaleTransform(-1.0f, 1.0f);
					}
				}

				// These two bounds give the second loop's range, as in the example above.
				int poczatek2 = (i3 % 2 == 0) ? (przejscia) : (przejscia + 1);
				int przejscia2a = (i3 % 2 == 0) ? (i3) : (i3 + 1);

				for (int i = poczatek2; i < przejscia2a; i++)
				{
					if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
					{
						// For these entries the ratio is inverted to |dx/dy| and the offset moves
						// the label in X, because edge 0→3 here runs closer to vertical.
						float ZmianaL = Opis.NumeracjaStopni.OdstepOdKrawPrawej * s * (float)Math.Abs((Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].X * s - Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].X * s) / (Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].Y * s - Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].Y * s));
						RzutStopnia.X = arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].X * s;
						RzutStopnia.Y = arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].Y * s;
						stopniePozycjaO.X = RzutStopnia.X + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s - ZmianaL;
						stopniePozycjaO.Y = RzutStopnia.Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
					}
					else
					{
						float ZmianaL = Opis.NumeracjaStopni.OdstepOdKrawLewej * s * (float)Math.Abs((Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].X * s - Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].X * s) / (Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].Y * s - Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].Y * s));
						RzutStopnia.X = arrKeyPoints[1].X + (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].X * s;
						RzutStopnia.Y = arrKeyPoints[1].Y - (float)Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].Y * s;
						stopniePozycjaO.X = RzutStopnia.X + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s + ZmianaL;
						stopniePozycjaO.Y = RzutStopnia.Y + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
					}

					g.TranslateTransform(stopniePozycjaO.X, stopniePozycjaO.Y);
					if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.ScaleTransform(-1.0f, 1.0f);
					}

					// In this loop the angle is atan(Szerokosc / ddd), where ddd is the X
					// difference from point 0 to point 3 of the entry.
					float ddd = (float)(Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[0].X - Zabiegi[1].StopnieZabInfo[i].Wspolrzedne[3].X);
					float sss = Biegi[0].Szerokosc;
					float WAna = (float)(Math.Atan(sss / ddd) * 57.29577951308232);
					if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.RotateTransform(-WAna);
					}
					else
					{
						g.RotateTransform(WAna);
					}
					StopniePrzed++;
					sLiOb = string.Format("{0:F2}", (StopniePrzed * Biegi[0].Stopien.Wysokosc));
					sLiOb2 = string.Format("{0:F0}", (StopniePrzed));
					sLiOb3 = string.Format("{0:F0}", (StopniePrzed)) + " +" + sLiOb + "";
					if (Opis.NumeracjaStopni.PokazKotyWys)
					{
						sLiOb3 = sLiOb2 + " +" + sLiOb + "";

					}
					else
					{
						sLiOb3 = sLiOb2;
					}

					g.DrawString(sLiOb3, stopniCzcionka, brushT, new PointF(0.0f, 0.0f), sf);

					//--- ustawienie układu wspł (0,0 do dolu), 
					//---- i zastosuj wyznaczone przesunięcie i obrót 
					this.UstawUkladWspolrz(c,g);//zawsze
					g.Restore(gsPanOrigin);
					gsPanOrigin = g.Save();

					if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.TranslateTransform(width, 0.0f);
						g.ScaleTransform(-1.0f, 1.0f);
					}
				}
			}

			//--- spocznik za ============================

			refZab = new PointF(arrKeyPoints[2].X, arrKeyPoints[2].Y + Spoczniki[3].SzerDodatkowaZa * s);
			// The upper steps start SzerDodatkowaZa beyond point 2 and stack along +Y, with labels
			// aligned far and near.
			sf.Alignment = StringAlignment.Far;
			sf.LineAlignment = StringAlignment.Near;

            // This uses the same rule and inputs as the earlier count, so the value is unchanged.
            if (Biegi[0].OstStopienNaWysKond)
				nLiczbaStopniBPo = Spoczniki[3].LiczbaStopniZa;
			else
				nLiczbaStopniBPo = Spoczniki[3].LiczbaStopniZa-1;

			fSzerokoscPlus_Stopnia = Biegi[0].Stopien.SzerokoscPlus;
            // With no upper steps, only the IsPodstopnica lines are drawn, just below point 3's Y
            // − SzerokoscPlus.
            if (nLiczbaStopniBPo == 0 &&  Biegi[0].Stopien.IsPodstopnica)
			{
				np3.X = arrKeyPoints[3].X;
				np3.Y = arrKeyPoints[3].Y - fSzerokoscPlus_Stopnia * s + Stopien_Nosek_Prawdziwy * s;
				np4.X = arrKeyPoints[4].X;
				np4.Y = np3.Y;
				g.DrawLine(penWiul, np3, np4); //katem zaczyna sie podstopnica
				if (Stopien_Nosek_Prawdziwy + Stopien_Podstopnica_Prawdziwa != fSzerokoscPlus_Stopnia)
				{
					np3.X = arrKeyPoints[3].X;
					np3.Y = arrKeyPoints[3].Y - fSzerokoscPlus_Stopnia * s + Stopien_Nosek_Prawdziwy * s + Stopien_Podstopnica_Prawdziwa * s;
					np4.X = arrKeyPoints[4].X;
					np4.Y = np3.Y;
					g.DrawLine(penWiul, np3, np4); //ale jesli trzeba, uzupelnia druga krawędź
				}
			}
			// Each outline spans X from point 2's X − the index 1 inset to point 4's X + the index
			// 0 inset, and Y from refZab.Y + i·Szerokosc for Szerokosc + SzerokoscPlus.
			for (int i = 0; i < nLiczbaStopniBPo; i++)
			{
				PkPath.Reset();
				np1.X = refZab.X - WciecieNaStopnicePoliK2 * s;
				np1.Y = refZab.Y + (Biegi[0].Stopien.Szerokosc * s) * i;
				np2.X = np1.X;
				np2.Y = np1.Y + Biegi[0].Stopien.Szerokosc * s + Biegi[0].Stopien.SzerokoscPlus * s;
				PkPath.AddLine(np1, np2); //wsp.x za prawo od schodów
				np1.X = np2.X;
				np1.Y = np2.Y;
				np2.X = arrKeyPoints[4].X + WciecieNaStopnicePoliK1 * s;
				np2.Y = np1.Y;
				PkPath.AddLine(np1, np2); //poz
				np1.X = np2.X;
				np1.Y = np2.Y;
				np2.X = np1.X;
				np2.Y = np1.Y - Biegi[0].Stopien.Szerokosc * s - Biegi[0].Stopien.SzerokoscPlus * s;
				PkPath.AddLine(np1, np2);
				PkPath.CloseFigure();
				g.DrawPath(penWiul, PkPath);
				if (Biegi[0].Stopien.IsPodstopnica)
				{
					np3.X = arrKeyPoints[3].X;
					np3.Y = refZab.Y + fStopien * s * i + Stopien_Nosek_Prawdziwy * s;
					np4.X = arrKeyPoints[4].X;
					np4.Y = np3.Y;
					g.DrawLine(penWiul, np3, np4); //katem zaczyna sie podstopnica
					if (Stopien_Nosek_Prawdziwy + Stopien_Podstopnica_Prawdziwa != fSzerokoscPlus_Stopnia)
					{
						np3.X = arrKeyPoints[3].X;
						np3.Y = refZab.Y + fStopien * s * i + Stopien_Nosek_Prawdziwy * s + Stopien_Podstopnica_Prawdziwa * s;
						np4.X = arrKeyPoints[4].X;
						np4.Y = np3.Y;
						g.DrawLine(penWiul, np3, np4); //ale jesli trzeba, uzupelnia druga krawędź
					}
				}

				// The solid front edge runs from point 2's X to point 4's X, with no inset.
				g.DrawLine(penWiet, arrKeyPoints[2].X, arrKeyPoints[2].Y + Spoczniki[3].SzerDodatkowaZa * s + Biegi[0].Stopien.Szerokosc * s * i, arrKeyPoints[4].X, arrKeyPoints[2].Y + Spoczniki[3].SzerDodatkowaZa * s + Biegi[0].Stopien.Szerokosc * s * i);			
				
				// When OstStopienNaWysKond is off, the last step also gets a dashed and a solid
				// line at point 3's and point 4's Y − SzerokoscPlus, plus IsPodstopnica lines
				// measured from there.
				if (i == nLiczbaStopniBPo-1)
				{//ostatni

					if (Biegi[0].OstStopienNaWysKond==false)
					{//wyznaczenie górnej krawęsi dla ostatniego stopnia w bieguo
						g.DrawLine(penWiul, arrKeyPoints[3].X - WciecieNaStopnicePoliK2 * s, arrKeyPoints[3].Y - Biegi[0].Stopien.SzerokoscPlus * s, arrKeyPoints[4].X + WciecieNaStopnicePoliK1 * s, arrKeyPoints[4].Y - Biegi[0].Stopien.SzerokoscPlus * s);
						g.DrawLine(penWiul, arrKeyPoints[3].X, arrKeyPoints[3].Y - Biegi[0].Stopien.SzerokoscPlus * s, arrKeyPoints[4].X,  arrKeyPoints[4].Y - Biegi[0].Stopien.SzerokoscPlus * s);
						
						if (Biegi[0].Stopien.IsPodstopnica)
						{
							np3.X = arrKeyPoints[3].X;
							np3.Y = arrKeyPoints[3].Y - fSzerokoscPlus_Stopnia * s + Stopien_Nosek_Prawdziwy * s;
							np4.X = arrKeyPoints[4].X;
							np4.Y = np3.Y;
							g.DrawLine(penWiul, np3, np4); //krawędź naperszacym się stopniem
							if (Stopien_Nosek_Prawdziwy + Stopien_Podstopnica_Prawdziwa != fSzerokoscPlus_Stopnia)
							{
								np3.X = arrKeyPoints[3].X;
								np3.Y = arrKeyPoints[3].Y - fSzerokoscPlus_Stopnia * s + Stopien_Nosek_Prawdziwy * s + Stopien_Podstopnica_Prawdziwa * s;
								np4.X = arrKeyPoints[4].X;
								np4.Y = np3.Y;
								g.DrawLine(penWiul, np3, np4); //krawędź naperszacym się stopniem
							}
						}
					}
				}

				// Numbering continues after all three earlier groups. Example: 5 + 4 + 3 gives a
				// first label of 13 here. Left-hand labels switch to near and near alignment.
				if(Opis.NumeracjaStopni.Pokaz)
				{
					if(Opis.NumeracjaStopni.KtoraKrawedz==1)
					{
						stopniePozycjaO.X=refZab.X+Opis.NumeracjaStopni.OdstepOdKrawPrawej*s;
						stopniePozycjaO.Y=arrKeyPoints[2].Y + Spoczniki[3].SzerDodatkowaZa * s + (Biegi[0].Stopien.Szerokosc * s) * i+Opis.NumeracjaStopni.OdstepOdKrawStopnia*s;
					} else
					{
						stopniePozycjaO.X=arrKeyPoints[4].X-Opis.NumeracjaStopni.OdstepOdKrawLewej*s;
						stopniePozycjaO.Y=arrKeyPoints[2].Y + Spoczniki[3].SzerDodatkowaZa * s + (Biegi[0].Stopien.Szerokosc * s) * i+Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}
					g.TranslateTransform(stopniePozycjaO.X, stopniePozycjaO.Y);
					if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.ScaleTransform(-1.0f, 1.0f);
						sf.Alignment = StringAlignment.Near;
						sf.LineAlignment = StringAlignment.Near;
					}
					switch ( Opis.NumeracjaStopni.ObrotTekstu)
					{
						case	(enObrotTekstuOpisu.Normalnie):
							g.RotateTransform(0);
							break;
						case	(enObrotTekstuOpisu.DoGoryNogami):
							g.RotateTransform(180);
							break;
						case	(enObrotTekstuOpisu.Lewo):
							g.RotateTransform(-90);
							break;
						case	(enObrotTekstuOpisu.Prawo):
							g.RotateTransform(90);
							break;
					}

					sLiOb = string.Format("{0:F2}", ((Zabiegi[1].LiczbaStopniPrzed + Zabiegi[1].LiczbaStopniZabiegowych + Spoczniki[3].LiczbaStopniPrzed + i + 1) * Biegi[0].Stopien.Wysokosc));
					sLiOb2 = string.Format("{0:F0}", (Zabiegi[1].LiczbaStopniPrzed + Zabiegi[1].LiczbaStopniZabiegowych + Spoczniki[3].LiczbaStopniPrzed + i + 1));
					sLiOb3 = string.Format("{0:F0}", (i + 1)) + " +" + sLiOb + "";
					if (Opis.NumeracjaStopni.PokazKotyWys)
					{
						sLiOb3 = sLiOb2 + " +" + sLiOb + "";

					}
					else
					{
						sLiOb3 = sLiOb2;
					}
					g.DrawString(sLiOb3, stopniCzcionka, brushT, new PointF(0.0f, 0.0f), sf);

					//--- ustawienie układu wspł (0,0 do dolu), 
					//---- i zastosuj wyznaczone przesunięcie i obrót 
					this.UstawUkladWspolrz(c,g);

					//--- jesli bieg w lewo to dokonaj lustra
					if(this.KierunekBiegu==enKierunekBiegu.Lewoskretne)
					{
						g.TranslateTransform(width, 0.0f);
						g.ScaleTransform(-1.0f, 1.0f);
					}
				}
			}
            #endregion

            #region //-------3.Skrajne zaznaczenie obrysu schodów w rzucie - schody wolnostojące
			GraphicsPath PkurtePathS = new GraphicsPath();
			PkurtePathS.AddLines(new PointF[] { arrKeyPoints_OsiePoliczkow[7],arrKeyPoints_OsiePoliczkow[6],arrKeyPoints_OsiePoliczkow[5],arrKeyPoints_OsiePoliczkow[4]});//wsp.x pioziontalna krawedz lewego policzka centralnego
			PkurtePathS.Reset();
			PkurtePathS.AddLines(new PointF[] { arrKeyPoints_OsiePoliczkow[0],arrKeyPoints_OsiePoliczkow[1],arrKeyPoints_OsiePoliczkow[2],arrKeyPoints_OsiePoliczkow[3]});//wsp.x pionowa krawedz lewego policzka centralnego

			// Each visible entry is stroked twice: first in the background colour, then in the
			// dashed Policzki colour. Two extra segments of length Grubosc·s then leave point 1 in
			// −X and point 2 in −Y.
			if	(this.Policzki.PoliczkiCollection[0].Pokaz == true)
			{
				PkurtePathS.Reset();

				PkurtePathS.AddLines(arrKeyPoints_PoliczekZewn);//wsp.x
				PkurtePathS.CloseFigure();
				Pen penWic = new Pen(Podglad.KolorUzytk.Policzki);
				penWic.DashStyle = WzorLinii;//Dash;
				g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), PkurtePathS);
				g.DrawPath(penWic, PkurtePathS);

				float dodatkowaOdl = this.Policzki.PoliczkiCollection[0].Grubosc;
				g.DrawLine(penWic, arrKeyPoints_PoliczekZewn[1], new PointF(arrKeyPoints_PoliczekZewn[1].X - dodatkowaOdl * s, arrKeyPoints_PoliczekZewn[1].Y));
				g.DrawLine(penWic, arrKeyPoints_PoliczekZewn[2], new PointF(arrKeyPoints_PoliczekZewn[2].X, arrKeyPoints_PoliczekZewn[2].Y - dodatkowaOdl * s));
			}

			if	(this.Policzki.PoliczkiCollection[1].Pokaz == true)
			{
				PkurtePathS.Reset();
				PkurtePathS.AddLines(arrKeyPoints_PoliczekWewn); //wsp.x
				PkurtePathS.CloseFigure();
				Pen penWicp = new Pen(Podglad.KolorUzytk.Policzki);
				penWicp.DashStyle = WzorLinii;//Dash;//Dot;
				g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), PkurtePathS);
				g.DrawPath(penWicp, PkurtePathS);//policzek wewnętrzny

				float dodatkowaOdl = this.Policzki.PoliczkiCollection[1].Grubosc;
				g.DrawLine(penWicp, arrKeyPoints_PoliczekWewn[1], new PointF(arrKeyPoints_PoliczekWewn[1].X - dodatkowaOdl * s, arrKeyPoints_PoliczekWewn[1].Y));
				g.DrawLine(penWicp, arrKeyPoints_PoliczekWewn[2], new PointF(arrKeyPoints_PoliczekWewn[2].X, arrKeyPoints_PoliczekWewn[2].Y - dodatkowaOdl * s));
			}

			GraphicsPath PkurtePath = new GraphicsPath();
			PkurtePath.AddLines(new PointF[] { arrKeyPoints_OsiePoreczy[7], arrKeyPoints_OsiePoreczy[6], arrKeyPoints_OsiePoreczy[5], arrKeyPoints_OsiePoreczy[4] });//wsp.x pionowa krawedz lewej poreczy centralnej
			PkurtePath.Reset();
			PkurtePath.AddLines(new PointF[] { arrKeyPoints_OsiePoreczy[0], arrKeyPoints_OsiePoreczy[1], arrKeyPoints_OsiePoreczy[2], arrKeyPoints_OsiePoreczy[3] });//wsp.x poziomana krawedz lewej poreczy centralnej

            // With UkryjLinie set, the outline is first filled with the background colour, which
            // covers lines drawn earlier inside it, before being stroked.
            if (this.Porecze.PoreczeCollection[0].Pokaz == true)
            {
                PkurtePath.Reset();
                PkurtePath.AddLines(arrKeyPoints_PoreczZewn);//wsp.x

                PkurtePath.CloseFigure();
                Pen penWio = new Pen(Podglad.KolorUzytk.Porecze);
                penWio.DashStyle = WzorLinii;//Dash;//enDashStyle.Dash;
                if (Porecze.UkryjLinie)
                {
                    g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), PkurtePath);
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), PkurtePath);
                    g.DrawPath(penWio, PkurtePath);
                }
                else
                {
                    g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), PkurtePath);
                    g.DrawPath(penWio, PkurtePath);//porecz zewnętrzna
                }
            }

            {
                // The second PoreczeCollection entry is drawn by the same rule from
                // arrKeyPoints_PoreczWewn.
                if (Porecze.PoreczeCollection[1].Pokaz == true)
                {
                    PkurtePath.Reset();
                    PkurtePath.AddLines(arrKeyPoints_PoreczWewn); //wsp.x

                    PkurtePath.CloseFigure();
                    Pen penWip = new Pen(Podglad.KolorUzytk.Porecze);
                    penWip.DashStyle = WzorLinii;//Dash;//Dot;
                    if (Porecze.UkryjLinie)
                    {
                        g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), PkurtePath);
                        g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), PkurtePath);
                        g.DrawPath(penWip, PkurtePath);
                    }
                    else
                    {
                        g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), PkurtePath);
                        g.DrawPath(penWip, PkurtePath);
                    }
                }
            } 
            #endregion
            #endregion
            #region //................obszar rysowania obiektów Cad2D: (linia biegu+linia przekroju+os schodow)
            //---- Cad2D
            if (LiniaBiegu.Pokaz)
			{
				//--- line biegu

				int j;
				// The LiniaBiegu line is inset from the outline by OdstepOdKrawZewn·s. It starts
				// at point 7's Y, turns at corners near points 6 and 5, and ends near point 4.
				PointF[] ptLineBieg = new PointF[4];
				ptLineBieg[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
				ptLineBieg[0].Y = arrKeyPoints[7].Y;
				ptLineBieg[1].X = arrKeyPoints[6].X + LiniaBiegu.OdstepOdKrawZewn * s;
				ptLineBieg[1].Y = arrKeyPoints[6].Y + LiniaBiegu.OdstepOdKrawZewn * s;
				ptLineBieg[2].X = arrKeyPoints[5].X - LiniaBiegu.OdstepOdKrawZewn * s;
				ptLineBieg[2].Y = ptLineBieg[1].Y;
				// A Trojkat arrowhead pulls the end back by its Wysokosc·s so the arrowhead fits;
				// DwieLinie keeps point 4's Y.
				if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
				{
					ptLineBieg[3].X = arrKeyPoints[4].X - LiniaBiegu.OdstepOdKrawZewn * s;
					ptLineBieg[3].Y = arrKeyPoints[4].Y;
				}
				else
					if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
				{
					ptLineBieg[3].X = arrKeyPoints[4].X - LiniaBiegu.OdstepOdKrawZewn * s;
					ptLineBieg[3].Y = arrKeyPoints[4].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
				}

				// The end is pulled back further by SzerokoscPlus·s, and by one more scaled
				// Szerokosc when OstStopienNaWysKond is set. Example: Y 400, Szerokosc 25, Plus 3,
				// s 2 gives 394, or 344 with the flag.
				if (Biegi[0].OstStopienNaWysKond)
				{
					ptLineBieg[3].Y = ptLineBieg[3].Y - Biegi[0].Stopien.Szerokosc * s - fSzerokoscPlus_Stopnia * s;
				}
				else
				{
					ptLineBieg[3].Y = ptLineBieg[3].Y - fSzerokoscPlus_Stopnia * s;
				}
				// The points are stored in Podglad.arrKeyPoints_LiniaBiegu, and the geometry below
				// reads them back from there.
				for (j = 0; j < 4; j++)
				{
					Podglad.arrKeyPoints_LiniaBiegu[j].X = ptLineBieg[j].X;
					Podglad.arrKeyPoints_LiniaBiegu[j].Y = ptLineBieg[j].Y;
				}

				Pen penLB = new Pen(Podglad.KolorUzytk.LiniaBiegu);
				// The start marker is a circle of radius Promien·s on the line's first point,
				// filled or outlined according to Wypelnienie.
				float PromPresj = LiniaBiegu.PunktZaczepienia.Promien;
				//--- kolo pocz.

				PointF PtSr = new PointF(0, 0);
				PtSr.X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
				PtSr.Y = arrKeyPoints[7].Y;
				//--- linia

				if (LiniaBiegu.PunktZaczepienia.Wypelnienie)
				{
					g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), PtSr.X - PromPresj * s, PtSr.Y - PromPresj * s, PromPresj * 2.0f * s, PromPresj * 2.0f * s);
				}
				else
				{
					g.DrawEllipse(penLB, PtSr.X - PromPresj * s, PtSr.Y - PromPresj * s, PromPresj * 2.0f * s, PromPresj * 2.0f * s);
				}
				c2dLine	tmpLine = new c2dLine(new PointF(0, 0), new PointF(0, 0));

				c2dLine first = new c2dLine(new PointF(0, 0), new PointF(0, 0));
				c2dLine second = new c2dLine(new PointF(0, 0), new PointF(0, 0));
				c2dLine third = new c2dLine(new PointF(0, 0), new PointF(0, 0));
				c2dArc firstArc = new c2dArc(new PointF(0, 0), 0, 0, 0);
				c2dArc secondArc = new c2dArc(new PointF(0, 0), 0, 0, 0);
				// c2dGeometry is emptied, then collects every line, arc and solid below. All of
				// them are drawn together at the end.
				c2dGeometry.Clear();

				PointF ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[0].X, Podglad.arrKeyPoints_LiniaBiegu[0].Y);
				// The first segment ends at Podglad.arrKeyPoints[1].Y, not at the line's corner Y,
				// so the arc that follows joins it.
				PointF ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[1].X, Podglad.arrKeyPoints[1].Y);
				tmpLine = new c2dLine(penLB, ptStart, ptEnd);
				c2dGeometry.Add(tmpLine);
				first = tmpLine;


				// The arc is centred on Podglad.arrKeyPoints[1] and spans 180 to 270. Its radius
				// is the X gap to the line's corner: X 300 and 260 give 40.
				PtSr = new PointF(Podglad.arrKeyPoints[1].X, Podglad.arrKeyPoints[1].Y);
				float radius = PtSr.X - Podglad.arrKeyPoints_LiniaBiegu[1].X;
				firstArc = new c2dArc(penLB, PtSr, radius, 180, 270);
				c2dGeometry.Add(firstArc);


				// The second and third segments are kept in second and third so they can be tested
				// against LiniePrzekroju below.
				ptStart = new PointF(Podglad.arrKeyPoints[1].X, Podglad.arrKeyPoints_LiniaBiegu[1].Y);
				ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X, Podglad.arrKeyPoints_LiniaBiegu[2].Y);
				tmpLine = new c2dLine(penLB, ptStart, ptEnd);
				c2dGeometry.Add(tmpLine);
				second = tmpLine;
				ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X, Podglad.arrKeyPoints_LiniaBiegu[2].Y);
				ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X, Podglad.arrKeyPoints_LiniaBiegu[3].Y);
				tmpLine = new c2dLine(penLB, ptStart, ptEnd);
				c2dGeometry.Add(tmpLine);
				third = tmpLine;

				// Two strokes leave the end point at ± half Szerokosc in X and −Wysokosc in Y.
				if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
				{
					ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X, Podglad.arrKeyPoints_LiniaBiegu[3].Y);
					ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), Podglad.arrKeyPoints_LiniaBiegu[3].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s);
					tmpLine = new c2dLine(penLB, ptStart, ptEnd);
					c2dGeometry.Add(tmpLine);

					ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X, Podglad.arrKeyPoints_LiniaBiegu[3].Y);
					ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s, Podglad.arrKeyPoints_LiniaBiegu[3].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s);
					tmpLine = new c2dLine(penLB, ptStart, ptEnd);
					c2dGeometry.Add(tmpLine);
				}
				else
					if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
				{
					// cc collects the apex and two base corners. A base stroke of the full
					// Szerokosc joins the corners, and the fill is added only when Wypelnienie is
					// set and LiniePrzekroju is not shown as TylkoPonizej.
					PointF[] cc = new PointF[3];
					//trojkat
					ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X, Podglad.arrKeyPoints_LiniaBiegu[3].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
					ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s, Podglad.arrKeyPoints_LiniaBiegu[3].Y);
					tmpLine = new c2dLine(penLB, ptStart, ptEnd);
					c2dGeometry.Add(tmpLine);
					cc[0] = tmpLine.StartPt;
					cc[1] = tmpLine.EndPt;

					ptStart = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X, Podglad.arrKeyPoints_LiniaBiegu[3].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
					ptEnd = new PointF(Podglad.arrKeyPoints_LiniaBiegu[3].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s, Podglad.arrKeyPoints_LiniaBiegu[3].Y);
					tmpLine = new c2dLine(penLB, ptStart, ptEnd);
					c2dGeometry.Add(tmpLine);
					cc[2] = tmpLine.EndPt;

					//kreska
					ptStart = ptEnd;
					ptEnd = new PointF(ptStart.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptStart.Y);
					tmpLine = new c2dLine(penLB, ptStart, ptEnd);
					c2dGeometry.Add(tmpLine);

					if (LiniaBiegu.GrotStrzalki.Wypelnienie)
					{
						if (!(LiniePrzekroju.Pokaz && LiniePrzekroju.Typ == enTypPrzekroju.TylkoPonizej))
						{
							c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
							c2dGeometry.Add(trojkat);
						}
					}
				}


				//----- rys. linii przekroju
				if (LiniePrzekroju.Pokaz)
				{
					// PolozenieWgBiegu selects which segment the section line is tested against:
					// Dolne uses first, Srodkowe second, Gorne third. A result equal to
					// PointF.Empty, (0,0), is read as no intersection.
					PointF ptS = new PointF(LiniePrzekroju.arrKeyPoints[0].X, LiniePrzekroju.arrKeyPoints[0].Y);
					PointF ptE = new PointF(LiniePrzekroju.arrKeyPoints[1].X, LiniePrzekroju.arrKeyPoints[1].Y);
					tmpLine = new c2dLine(ptS, ptE);
					c2dLine LP = tmpLine;
					PointF ptPrzecia1 = new PointF(0, 0);
					PointF ptPrzecia2 = new PointF(0, 0);

					c2dLine tmpLP = LP;


					if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
					{
						tmpLP.Intersect(first, ref ptPrzecia1, ref ptPrzecia2);
					}
					else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
					{
						tmpLP.Intersect(second, ref ptPrzecia1, ref ptPrzecia2);
					}
					else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
					{
						tmpLP.Intersect(third, ref ptPrzecia1, ref ptPrzecia2);
					}

					//--- jew występuje przecinanie
					if (ptPrzecia1 != PointF.Empty)
					{
						// At the crossing, Dolne and Gorne arrows are built and then turned 180
						// degrees about the crossing point. Srodkowe arrows are built along X with
						// no rotation. A Trojkat type adds a base stroke, plus the cc fill when
						// Wypelnienie is set.
						PointF[] cc = new PointF[3];
						if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
						{
							ptS = ptPrzecia1;
							ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));

							tmpLine = new c2dLine(penLB, ptS, ptE);
							tmpLine.Rotate(180, ptPrzecia1);
							c2dGeometry.Add(tmpLine);
							cc[0] = tmpLine.StartPt;
							cc[1] = tmpLine.EndPt;

							ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));

							tmpLine = new c2dLine(penLB, ptS, ptE);
							tmpLine.Rotate(180, ptPrzecia1);
							c2dGeometry.Add(tmpLine);
							cc[2] = tmpLine.EndPt;
							if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
							{
								ptS = ptE;
								ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptS.Y);
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(180, ptPrzecia1);
								c2dGeometry.Add(tmpLine);
								if (LiniaBiegu.GrotStrzalki.Wypelnienie)
								{
									c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
									c2dGeometry.Add(trojkat);
								}
							}
						}
						else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
						{
							ptS = ptPrzecia1;
							ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
							tmpLine = new c2dLine(penLB, ptS, ptE);
							c2dGeometry.Add(tmpLine);
							cc[0] = tmpLine.StartPt;
							cc[1] = tmpLine.EndPt;
							ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
							tmpLine = new c2dLine(penLB, ptS, ptE);
							c2dGeometry.Add(tmpLine);
							cc[2] = tmpLine.EndPt;

							if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
							{
								ptS = ptE;
								ptE = new PointF(ptS.X, ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
								tmpLine = new c2dLine(penLB, ptS, ptE);
								c2dGeometry.Add(tmpLine);
								if (LiniaBiegu.GrotStrzalki.Wypelnienie)
								{
									c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
									c2dGeometry.Add(trojkat);
								}
							}
						}
						else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
						{
							ptS = ptPrzecia1;
							ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
							tmpLine = new c2dLine(penLB, ptS, ptE);
							tmpLine.Rotate(180, ptPrzecia1);
							c2dGeometry.Add(tmpLine);
							cc[0] = tmpLine.StartPt;
							cc[1] = tmpLine.EndPt;

							ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
							tmpLine = new c2dLine(penLB, ptS, ptE);
							tmpLine.Rotate(180, ptPrzecia1);
							c2dGeometry.Add(tmpLine);
							cc[2] = tmpLine.EndPt;

							if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
							{
								ptS = ptE;
								ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptS.Y);
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(180, ptPrzecia1);
								c2dGeometry.Add(tmpLine);
								if (LiniaBiegu.GrotStrzalki.Wypelnienie)
								{
									c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
									c2dGeometry.Add(trojkat);
								}
							}
						}
					}
					//---- przypadek dwustopniowy
					else if (ptPrzecia2 != PointF.Empty)
					{
						// When only the second intersection is set, the same three cases are built
						// around it, with the two Dolne strokes in swapped order.
						PointF[] cc = new PointF[3];
						if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
						{
							ptS = ptPrzecia2;
							ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));

							tmpLine = new c2dLine(penLB, ptS, ptE);
							tmpLine.Rotate(180, ptPrzecia2);
							c2dGeometry.Add(tmpLine);
							cc[0] = tmpLine.StartPt;
							cc[1] = tmpLine.EndPt;

							ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
							tmpLine = new c2dLine(penLB, ptS, ptE);
							tmpLine.Rotate(180, ptPrzecia2);
							c2dGeometry.Add(tmpLine);
							cc[2] = tmpLine.EndPt;

							if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
							{
								ptS = ptE;
								ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptS.Y);
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(180, ptPrzecia2);
								c2dGeometry.Add(tmpLine);
								if (LiniaBiegu.GrotStrzalki.Wypelnienie)
								{
									c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
									c2dGeometry.Add(trojkat);
								}
							}

						}
						else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
						{
							ptS = ptPrzecia2;
							ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
							tmpLine = new c2dLine(penLB, ptS, ptE);
							c2dGeometry.Add(tmpLine);
							cc[0] = tmpLine.StartPt;
							cc[1] = tmpLine.EndPt;
							ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
							tmpLine = new c2dLine(penLB, ptS, ptE);
							c2dGeometry.Add(tmpLine);
							cc[2] = tmpLine.EndPt;

							if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
							{
								ptS = ptE;
								ptE = new PointF(ptS.X, ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
								tmpLine = new c2dLine(penLB, ptS, ptE);
								c2dGeometry.Add(tmpLine);
								if (LiniaBiegu.GrotStrzalki.Wypelnienie)
								{
									c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
									c2dGeometry.Add(trojkat);
								}
							}
						}
						else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
						{
							ptS = ptPrzecia2;
							ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
							tmpLine = new c2dLine(penLB, ptS, ptE);
							tmpLine.Rotate(180, ptPrzecia2);
							c2dGeometry.Add(tmpLine);
							cc[0] = tmpLine.StartPt;
							cc[1] = tmpLine.EndPt;

							ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
							tmpLine = new c2dLine(penLB, ptS, ptE);
							tmpLine.Rotate(180, ptPrzecia2);
							c2dGeometry.Add(tmpLine);
							cc[2] = tmpLine.EndPt;

							if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
							{
								ptS = ptE;
								ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptS.Y);
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(180, ptPrzecia2);
								c2dGeometry.Add(tmpLine);
								if (LiniaBiegu.GrotStrzalki.Wypelnienie)
								{
									c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
									c2dGeometry.Add(trojkat);
								}
							}
						}
					}
					//---- linia przekroju przecina łuki linii biegu
					else
					{
						// If neither straight segment is crossed, the section line is tested
						// against a copy of the first arc. wsp, the angle of the radius to the
						// crossing, turns the arrow: by wsp for Dolne and by 90 + wsp for
						// Srodkowe. Gorne draws nothing on this arc.
						float wsp;

						PointF[] cc = new PointF[3];
						//wyznaczanie wsp dla nachylonych linii przekroju
						c2dArc firstArcCopy = new c2dArc(firstArc.CenterPt, firstArc.Radius, 180, 270);
						tmpLP.Intersect(firstArcCopy, ref ptPrzecia1, ref ptPrzecia2);

						if (ptPrzecia1 != PointF.Empty)
						{
							wsp = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(firstArcCopy.CenterPt, ptPrzecia1));
							if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
							{
								ptS = ptPrzecia1;
								ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(wsp, ptPrzecia1);
								c2dGeometry.Add(tmpLine);
								cc[0] = tmpLine.StartPt;
								cc[1] = tmpLine.EndPt;

								ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(wsp, ptPrzecia1);
								c2dGeometry.Add(tmpLine);
								cc[2] = tmpLine.EndPt;

								if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
								{
									ptS = ptE;
									ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptS.Y);
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(wsp, ptPrzecia1);
									c2dGeometry.Add(tmpLine);
									if (LiniaBiegu.GrotStrzalki.Wypelnienie)
									{
										c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
										c2dGeometry.Add(trojkat);
									}
								}
							}
							else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
							{
								ptS = ptPrzecia1;
								ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(90 + wsp, ptPrzecia1);
								c2dGeometry.Add(tmpLine);
								cc[0] = tmpLine.StartPt;
								cc[1] = tmpLine.EndPt;

								ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(90 + wsp, ptPrzecia1);
								c2dGeometry.Add(tmpLine);
								cc[2] = tmpLine.EndPt;

								if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
								{
									ptS = ptE;
									ptE = new PointF(ptS.X, ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(90 + wsp, ptPrzecia1);
									c2dGeometry.Add(tmpLine);
									if (LiniaBiegu.GrotStrzalki.Wypelnienie)
									{
										c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
										c2dGeometry.Add(trojkat);
									}
								}
							}
							else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
							{

							}
						}
						else if (ptPrzecia2 != PointF.Empty)
						{
							cc = new PointF[3];
							wsp = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(firstArcCopy.CenterPt, ptPrzecia2));
							if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
							{
								ptS = ptPrzecia2;
								ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(wsp, ptPrzecia2);
								c2dGeometry.Add(tmpLine);
								cc[0] = tmpLine.StartPt;
								cc[1] = tmpLine.EndPt;

								ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Wysokosc * s));
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(wsp, ptPrzecia2);
								c2dGeometry.Add(tmpLine);
								cc[2] = tmpLine.EndPt;


								if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
								{
									ptS = ptE;
									ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptS.Y);
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(wsp, ptPrzecia2);
									c2dGeometry.Add(tmpLine);
									if (LiniaBiegu.GrotStrzalki.Wypelnienie)
									{
										c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
										c2dGeometry.Add(trojkat);
									}
								}
							}
							else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe) {
								ptS = ptPrzecia2;
								ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(90 + wsp, ptPrzecia2);
								c2dGeometry.Add(tmpLine);
								cc[0] = tmpLine.StartPt;
								cc[1] = tmpLine.EndPt;

								ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
								tmpLine = new c2dLine(penLB, ptS, ptE);
								tmpLine.Rotate(90 + wsp, ptPrzecia2);
								c2dGeometry.Add(tmpLine);
								cc[2] = tmpLine.EndPt;

								if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
								{
									ptS = ptE;
									ptE = new PointF(ptS.X, ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(90 + wsp, ptPrzecia2);
									c2dGeometry.Add(tmpLine);
									if (LiniaBiegu.GrotStrzalki.Wypelnienie)
									{
										c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
										c2dGeometry.Add(trojkat);
									}
								}
							}
							else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne) {

							}
						}
						else
						{
							// This falls back to a 270–360 copy of secondArc. Dolne draws nothing;
							// Srodkowe rotates by wsp − 270, and Gorne by 180 − (360 − wsp), which
							// is wsp − 180. Example: wsp 300 gives 30 and 120.
							cc = new PointF[3];
							//wyznaczanie wsp dla nachylonych linii przekroju
							c2dArc secondArcCopy = new c2dArc(secondArc.CenterPt, secondArc.Radius, 270, 360);
							tmpLP.Intersect(secondArcCopy, ref ptPrzecia1, ref ptPrzecia2);

							if (ptPrzecia1 != PointF.Empty) {
								wsp = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(secondArcCopy.CenterPt, ptPrzecia1));
								if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
								{
								}
								else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
								{
									ptS = ptPrzecia1;
									ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(wsp - 270, ptPrzecia1);
									c2dGeometry.Add(tmpLine);
									cc[0] = tmpLine.StartPt;
									cc[1] = tmpLine.EndPt;

									ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(wsp - 270, ptPrzecia1);
									c2dGeometry.Add(tmpLine);
									cc[2] = tmpLine.EndPt;

									if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat) {
										ptS = ptE;
										ptE = new PointF(ptS.X, ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
										tmpLine = new c2dLine(penLB, ptS, ptE);
										tmpLine.Rotate(wsp - 270, ptPrzecia1);
										c2dGeometry.Add(tmpLine);
										if (LiniaBiegu.GrotStrzalki.Wypelnienie) {
											c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
											c2dGeometry.Add(trojkat);
										}
									}
								}
								else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne) {
									ptS = ptPrzecia1;
									ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(180 - (360 - wsp), ptPrzecia1);
									c2dGeometry.Add(tmpLine);
									cc[0] = tmpLine.StartPt;
									cc[1] = tmpLine.EndPt;

									ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(180 - (360 - wsp), ptPrzecia1);
									c2dGeometry.Add(tmpLine);
									cc[2] = tmpLine.EndPt;

									if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
									{
										ptS = ptE;
										ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptS.Y);
										tmpLine = new c2dLine(penLB, ptS, ptE);
										tmpLine.Rotate(180 - (360 - wsp), ptPrzecia1);
										c2dGeometry.Add(tmpLine);
										if (LiniaBiegu.GrotStrzalki.Wypelnienie)
										{
											c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
											c2dGeometry.Add(trojkat);
										}
									}
								}
							}
							else if (ptPrzecia2 != PointF.Empty)
							{
								wsp = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(secondArcCopy.CenterPt, ptPrzecia2));
								if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
								{

								}
								else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
								{
									ptS = ptPrzecia2;
									ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(wsp - 270, ptPrzecia2);
									c2dGeometry.Add(tmpLine);
									cc[0] = tmpLine.StartPt;
									cc[1] = tmpLine.EndPt;

									ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Wysokosc * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s));
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(wsp - 270, ptPrzecia2);
									c2dGeometry.Add(tmpLine);
									cc[2] = tmpLine.EndPt;

									if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
									{
										ptS = ptE;
										ptE = new PointF(ptS.X, ptS.Y - (LiniaBiegu.GrotStrzalki.Szerokosc * s));
										tmpLine = new c2dLine(penLB, ptS, ptE);
										tmpLine.Rotate(wsp - 270, ptPrzecia2);
										c2dGeometry.Add(tmpLine);
										if (LiniaBiegu.GrotStrzalki.Wypelnienie)
										{
											c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
											c2dGeometry.Add(trojkat);
										}
									}
								}
								else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
								{
									ptS = ptPrzecia2;
									ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(180 - (360 - wsp), ptPrzecia2);
									c2dGeometry.Add(tmpLine);
									cc[0] = tmpLine.StartPt;
									cc[1] = tmpLine.EndPt;

									ptE = new PointF(ptS.X - (LiniaBiegu.GrotStrzalki.Szerokosc / 2.0f * s), ptS.Y + (LiniaBiegu.GrotStrzalki.Wysokosc * s));
									tmpLine = new c2dLine(penLB, ptS, ptE);
									tmpLine.Rotate(180 - (360 - wsp), ptPrzecia2);
									c2dGeometry.Add(tmpLine);
									cc[2] = tmpLine.EndPt;

									if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat){
										ptS = ptE;
										ptE = new PointF(ptS.X + (LiniaBiegu.GrotStrzalki.Szerokosc * s), ptS.Y);
										tmpLine = new c2dLine(penLB, ptS, ptE);
										tmpLine.Rotate(180 - (360 - wsp), ptPrzecia2);
										c2dGeometry.Add(tmpLine);
										if (LiniaBiegu.GrotStrzalki.Wypelnienie)
										{
											c2dSolid trojkat = new c2dSolid(cc, Podglad.KolorUzytk.LiniaBiegu);
											c2dGeometry.Add(trojkat);
										}
									}
								}
							}
						}
					}
				}
				// Objects are drawn in the order they were added. Each must be a c2dObject, or the
				// cast throws InvalidCastException.
				foreach (object obj in c2dGeometry)
				{
					((c2dObject)obj).Draw(g);
				}
			}
			#endregion


			//--- wymiarkowanie otworu w kondygracji
			if(OS.Pokaz)
			{
				// The path starts WymSrodk left of and WymGorny above MaxObrys[4]. It goes down
				// WymDolny, right by half WymSrodk, up by WymDolny − WymGorny, right by another
				// half, up WymGorny, and closes. Example: corner (500,100), WymSrodk 100, WymGorny
				// 20, WymDolny 60, s 1 gives (400,80), (400,140), (450,140), (450,100), (500,100),
				// (500,80).
				PointF PtOtw=new PointF(Podglad.arrKeyPoints_MaxObrys[4].X-OS.WymSrodk*s, Podglad.arrKeyPoints_MaxObrys[4].Y-OS.WymGorny*s);
				PointF ps=new PointF(), pe=new PointF();//podgl
				GraphicsPath MpathO=new GraphicsPath();
				ps=PtOtw;
				pe.X=PtOtw.X;
				pe.Y=PtOtw.Y+OS.WymDolny*s;
				MpathO.AddLine(ps, pe);
				ps.X=pe.X;
				ps.Y=pe.Y;
				pe.X=ps.X+OS.WymSrodk/2.0f*s;
				pe.Y=ps.Y;
				MpathO.AddLine(ps, pe);
				ps.X=pe.X;
				ps.Y=pe.Y;
				pe.X=ps.X;
				pe.Y=ps.Y-(OS.WymDolny-OS.WymGorny)*s;
				MpathO.AddLine(ps, pe);
				ps.X=pe.X;
				ps.Y=pe.Y;
				pe.X=ps.X+OS.WymSrodk/2.0f*s;
				pe.Y=ps.Y;
				MpathO.AddLine(ps, pe);
				ps.X=pe.X;
				ps.Y=pe.Y;
				pe.X=ps.X;
				pe.Y=ps.Y-OS.WymGorny*s;
				MpathO.AddLine(ps, pe);
				MpathO.CloseFigure();
				g.DrawPath(GarbeLor.cOtworWstropie.penOtwor,  MpathO);
			}
		}
    }
}
