/*
 * Sizes and draws the plan of the landing of a U-shaped stair with a landing, and sizes or
 * dispatches the drawing of its stringer pieces. Each GetDrawingSize_* method returns two sizes:
 * element 0 is the model size of the piece, and element 1 is a fixed margin kept for dimension
 * lines. RysujSpocznik fits the landing's model size into the target rectangle to get a scale
 * factor, then builds an eight-point outline. It puts dimension chains, per-edge measures and
 * angle measures on that outline and strokes it. ObliczWspSpocznika builds the same eight points
 * at scale 1, and GetDrawingSize_PoliczekPrint sizes the stringer pieces for printing.
 */
using System;
using GarbeLor;
using meldeFen;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace SP_Data
{
	public partial class Schody_U
	{
		//---------------------------------------------

		protected override SizeF[] GetDrawingSize_Spocznik(int indexSpocz)
		{
			// The model width is two flight widths plus the well (Dusza) plus twice the outer
			// stringer recess. The model height is the landing width plus the outer recess, plus
			// the largest of three values: the extra depth before, the extra depth after plus the
			// step extra width, and the inner recess. RysujSpocznik divides the available area by
			// this size to get its scale.
			SizeF[] rc = new SizeF[2];

			float g = Biegi[0].Szerokosc,
				bs = Biegi[0].Stopien.Szerokosc,
				bsp = Biegi[0].Stopien.SzerokoscPlus;

			float ss = Spoczniki[indexSpocz].Szerokosc,
				ssp = Spoczniki[indexSpocz].SzerDodatkowaPrzed,
				ssz = Spoczniki[indexSpocz].SzerDodatkowaZa;

			float dusz_u = Dusza;

			// A stringer that is not shown (Pokaz false) adds no recess, so its term drops out of
			// every sum below.
			float wc1
				= Policzki.PoliczkiCollection[1].Pokaz ?
				  Policzki.PoliczkiCollection[1].WciecieNaStopnice :
				  0;

			float wc0
				= Policzki.PoliczkiCollection[0].Pokaz ?
				  Policzki.PoliczkiCollection[0].WciecieNaStopnice :
				  0;

			float sx = 2 * g + dusz_u + 2 * wc0,
				  sy = Math.Max(ssp, ssz + bsp);

			// Worked example: ssp = 100, ssz = 50, bsp = 30 and wc1 = 20 give max(100, 80) = 100,
			// then max(100, 20) = 100. With ss = 1000 and wc0 = 10, sy = 1110.
			sy = Math.Max(sy, wc1);
			sy = ss + sy + wc0;

			// This margin is subtracted from the target width and height before the scale is
			// chosen, so the dimension lines fit around the scaled outline.
			int dimW = 18 * baseDimLineOffset,
				dimH = 18 * baseDimLineOffset;

			rc[0] = new SizeF(sx, sy);
			rc[1] = new SizeF(dimW, dimH);

			return rc;
		}
		//-------------------------------------------------

		protected override SizeF[] RysujSpocznik(Rectangle c, Graphics g, int indexSpocz)
		{
			SizeF[] rc = new SizeF[2];
			// Two units are taken off each side of the rectangle. Outside Print mode the height
			// also loses the preview toolbar height.
			int w = c.Width - 2,
				h;

			if (TrybRysowania == enTrybRysowania.Print)
			{
				h = c.Height - 2;
			}
			else
			{
				h = c.Height - PreviewFormToolbarHeight - 2;
			}

			UstawUkladWspolrz(c, g);

			// For a left-turning stair the x axis is mirrored about the usable width, so one
			// right-turning layout serves both directions.
			if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform(w, 0);
				g.ScaleTransform(-1, 1);
			}

			float g_u = Biegi[0].Szerokosc,
				bs = Biegi[0].Stopien.Szerokosc,
				bsp = Biegi[0].Stopien.SzerokoscPlus;

			float ss = Spoczniki[indexSpocz].Szerokosc,
				ssp = Spoczniki[indexSpocz].SzerDodatkowaPrzed,
				ssz = Spoczniki[indexSpocz].SzerDodatkowaZa;

			float dusz_u = Dusza;

			float wc1
				= Policzki.PoliczkiCollection[1].Pokaz ?
				  Policzki.PoliczkiCollection[1].WciecieNaStopnice :
				  0;

			float wc0
				= Policzki.PoliczkiCollection[0].Pokaz ?
				  Policzki.PoliczkiCollection[0].WciecieNaStopnice :
				  0;

			// The scale comes from the same sizes that callers use to size the page, so the
			// outline fills the area it was given.
			rc = GetDrawingSize_Spocznik(indexSpocz);

			float s; //współczynnik skalowania

			float sx = rc[0].Width,
				  sy = rc[0].Height;

			int mw = (int)rc[1].Width,
				mh = (int)rc[1].Height;

			// obliczenie zakresu miar wokół rysunku

			float s_w = (w - mw) / sx,
				s_h = (h - mh) / sy;

			// The smaller of the two ratios wins, so the drawing fits both ways. Example: w = 800,
			// mw = 180, sx = 2200 give 620 / 2200 ≈ 0.28; h = 600, mh = 180, sy = 1000 give 0.42;
			// s is therefore ≈ 0.28 before zoom.
			s = s_w < s_h ? s_w : s_h;

			s = s * ZoomFactor;

			// The zoomed scale is clamped to the range [MIN_S, MAX_S].
			s = s < MIN_S ? MIN_S : s;
			s = s > MAX_S ? MAX_S : s;

			// obliczenie współczynnika skali(s)
			if (TrybRysowania == enTrybRysowania.Print)
			{
				// When the selected print setup asks for a fixed scale, WspSkalowania replaces the
				// fitted, zoomed and clamped value entirely. It is not clamped.
				if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali
				    == enTrybSkaliWydruku.Skala)
				{
					s = WspSkalowania;
				}
			}

			// The final scale and the insertion point below are stored on Podglad for other code
			// to read.
			Podglad.WspSkaliPodgladu = s;

			// -0- obliczenie wspolrz widowka
			PointF[] pts = new PointF[8];

			// The start point centres the scaled model in the usable area: half of the leftover
			// width and height goes on each side.
			PointF ptStart = new PointF(
				((w - (sx * s)) / 2),
				((h - (sy * s)) / 2));

			Podglad.ptBlockInsertionPoint.X = ptStart.X;
			Podglad.ptBlockInsertionPoint.Y = ptStart.Y;

			// Vertex 6 is the start corner. The path goes 6→7 down one side, 0→1→2→3 around the
			// well, 4 across, and 5 back level with 6. With all recesses and extra depths at 0,
			// the outline is a plain sx by ss rectangle.
			pts[6].X = ptStart.X;
			pts[6].Y = ptStart.Y;

			pts[7].X = pts[6].X;
			pts[7].Y = pts[6].Y + (ss * s) + (wc0 * s) + (ssp * s);

			// The x steps from 7 to 4 add up to 2·g_u + dusz_u + 2·wc0, which equals sx. The
			// outline therefore spans exactly the width that was sized.
			pts[0].X = pts[7].X + (g_u * s) + (wc1 * s) + (wc0 * s);
			pts[0].Y = pts[7].Y;

			pts[1].X = pts[0].X;
			pts[1].Y = pts[0].Y - (ssp * s) + (wc1 * s);

			// The inner recess is taken off both sides of the well opening, so the notch is
			// narrower than Dusza by 2·wc1.
			pts[2].X = pts[1].X + (dusz_u * s) - (2 * wc1 * s);
			pts[2].Y = pts[1].Y;

			pts[3].X = pts[2].X;
			pts[3].Y = pts[2].Y + (ssz * s) + (bsp * s) - (wc1 * s);

			pts[4].X = pts[3].X + (wc1 * s) + (g_u * s) + (wc0 * s);
			pts[4].Y = pts[3].Y;

			pts[5].X = pts[4].X;
			pts[5].Y = pts[6].Y;

			// The bounding box of the eight vertices anchors every dimension line drawn below to a
			// side of the drawing.
			RectangleF rcBBox = GetBBox(pts);

			// The coordinate system and the mirroring are set up again before dimensioning.
			// c.Width - 2 equals w here.
			UstawUkladWspolrz(c, g);

			if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform(c.Width - 2, 0);
				g.ScaleTransform(-1, 1);
			}

			cLiniaWymiarowa dim = new cLiniaWymiarowa(g, KierunekBiegu, this.TypSchodow);

			dim.IloscMiejscPoPrzecinku = 2;
			dim.s = s;

			// Three level-0 segments along the bottom edge: outer flight, well, other flight. The
			// level-1 call below adds the overall bottom width of the box under them.
			dim.RysujWgBBox2(pts[7], pts[0], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			dim.RysujWgBBox2(pts[0], pts[3], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			dim.RysujWgBBox2(pts[3], pts[4], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

			dim.RysujWgBBox2(new PointF(rcBBox.Left, rcBBox.Bottom),
			                 new PointF(rcBBox.Right, rcBBox.Bottom),
			                 s, rcBBox,
			                 cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

			dim.RysujWgBBox2(pts[6], pts[5], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);

			// The two left-side chain segments are ordered by their y values. Vertex 1 can lie
			// either side of vertex 7, depending on ssp and wc1.
			if (pts[7].Y > pts[1].Y)
			{
				dim.RysujWgBBox2(pts[7], pts[1], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
				dim.RysujWgBBox2(pts[1], pts[6], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
			}
			else
			{
				dim.RysujWgBBox2(pts[1], pts[7], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
				dim.RysujWgBBox2(pts[7], pts[6], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
			}

			// The level-1 span from vertex 3 to vertex 7 is drawn only when vertex 3 lies beyond
			// vertex 7 in y.
			if (pts[3].Y > pts[7].Y)
			{
				dim.RysujWgBBox2(pts[3], pts[7], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
			}

			dim.RysujWgBBox2(pts[7], pts[6], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

			// dolny prawy wycinek
			if (pts[0].Y > pts[3].Y)
			{
				dim.RysujWgBBox2(pts[0], pts[3], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			}

			// górny prawy wycinek
			if (pts[3].Y > pts[2].Y)
			{
				dim.RysujWgBBox2(pts[3], pts[2], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
				dim.RysujWgBBox2(pts[2], pts[5], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			}
			else
			{
				dim.RysujWgBBox2(pts[2], pts[3], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
				dim.RysujWgBBox2(pts[3], pts[5], s, rcBBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			}

			dim.RysujWgBBox2(new PointF(rcBBox.Right, rcBBox.Bottom),
			                 new PointF(rcBBox.Right, rcBBox.Top),
			                 s, rcBBox,
			                 cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

			// With horizontal and vertical edges skipped, this loop labels only the slanted edges,
			// including the closing edge from 7 back to 0. The flag is cleared afterwards so later
			// calls are not affected.
			dim.PominPionowePoziome = true;

			for (int i = 0; i < pts.GetLength(0); i++)
			{
				if (i == pts.GetLength(0) - 1)
				{
					dim.RysujDowolnie(pts[i], pts[0], s,
					                  -cLiniaWymiarowa.OdstepLiniiWym, true);
				}
				else
				{
					dim.RysujDowolnie(pts[i], pts[i + 1], s,
					                  -cLiniaWymiarowa.OdstepLiniiWym, true);
				}
			}

			dim.PominPionowePoziome = false;

			// Angle measures are drawn at every vertex. Neighbours wrap around, so vertex 0 uses 7
			// and 1, and vertex 7 uses 6 and 0. Only vertices 1 and 2, the well corners, pass
			// true.
			for (int i = 0; i < pts.GetLength(0); i++)
			{
				if (i == 0)
				{
					dim.RysujMiareKata(pts[pts.GetLength(0) - 1],
					                   pts[i], pts[i + 1], false);
				}
				else if (i == pts.GetLength(0) - 1)
				{
					dim.RysujMiareKata(pts[i - 1], pts[i], pts[0], false);
				}
				else if (i == 1 || i == 2)
				{
					dim.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], true);
				}
				else
				{
					dim.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], false);
				}
			}

			// AddLines joins the points in array order 0..7, and CloseFigure adds the edge from 7
			// back to 0.
			GraphicsPath path = new GraphicsPath();

			path.AddLines(pts);
			path.CloseFigure();

			Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);

			g.DrawPath(pen, path);

			return rc;
		}
		//------------------------------------------

		public override List<PointF> ObliczWspSpocznika(Rectangle c, Graphics g, int indexSpocz)
		{
			// Computes the same eight vertices as RysujSpocznik, in the same order, but at scale
			// 1. They are centred in the usable area using the model size, with no dimension
			// margin. The transforms applied to g do not change the returned values.
			List<PointF> ccWsp = new List<PointF>();

			int w = c.Width - 2,
				h;

			if (TrybRysowania == enTrybRysowania.Print)
			{
				h = c.Height - 2;
			}
			else
			{
				h = c.Height - PreviewFormToolbarHeight - 2;
			}

			UstawUkladWspolrz(c, g);

			if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform(w, 0);
				g.ScaleTransform(-1, 1);
			}

			float g_u = Biegi[0].Szerokosc,
				bs = Biegi[0].Stopien.Szerokosc,
				bsp = Biegi[0].Stopien.SzerokoscPlus;

			float ss = Spoczniki[indexSpocz].Szerokosc,
				ssp = Spoczniki[indexSpocz].SzerDodatkowaPrzed,
				ssz = Spoczniki[indexSpocz].SzerDodatkowaZa;

			float dusz_u = Dusza;

			float wc1
				= Policzki.PoliczkiCollection[1].Pokaz ?
				  Policzki.PoliczkiCollection[1].WciecieNaStopnice :
				  0;

			float wc0
				= Policzki.PoliczkiCollection[0].Pokaz ?
				  Policzki.PoliczkiCollection[0].WciecieNaStopnice :
				  0;

			float s; //współczynnik skalowania

			SizeF[] rc = GetDrawingSize_Spocznik(indexSpocz);

			float sx = rc[0].Width,
				  sy = rc[0].Height;

			int mw = (int)rc[1].Width,
				mh = (int)rc[1].Height;

			// obliczenie współczynnika skali(s)

			s = 1; // ustawienie współczynnika

			PointF[] pts = new PointF[8];

			PointF ptStart = new PointF(((w - (sx * s)) / 2),
			                            ((h - (sy * s)) / 2));

			pts[6].X = ptStart.X;
			pts[6].Y = ptStart.Y;

			pts[7].X = pts[6].X;
			pts[7].Y = pts[6].Y + (ss * s) + (wc0 * s) + (ssp * s);

			pts[0].X = pts[7].X + (g_u * s) + (wc1 * s) + (wc0 * s);
			pts[0].Y = pts[7].Y;

			pts[1].X = pts[0].X;
			pts[1].Y = pts[0].Y - (ssp * s) + (wc1 * s);

			pts[2].X = pts[1].X + (dusz_u * s) - (2 * wc1 * s);
			pts[2].Y = pts[1].Y;

			pts[3].X = pts[2].X;
			pts[3].Y = pts[2].Y + (ssz * s) + (bsp * s) - (wc1 * s);

			pts[4].X = pts[3].X + (wc1 * s) + (g_u * s) + (wc0 * s);
			pts[4].Y = pts[3].Y;

			pts[5].X = pts[4].X;
			pts[5].Y = pts[6].Y;

			// The graphics transform is reset before returning, so g leaves here with an identity
			// transform.
			g.ResetTransform();

			ccWsp.Clear();

			foreach (PointF pt in pts)
			{
				ccWsp.Add(pt);
			}

			return ccWsp;
		}
		//------------------------------------------

		protected SizeF[] GetDrawingSize_Policzek_WewnDolny_Spocz()
		{
			// Lower part of the inner stringer (collection index 1). It always reads landing 0,
			// whatever indexSpocz other methods use.
			SizeF[] rc = new SizeF[2];

			int indexPoliczka = 1;
			// One step fewer than the steps before the landing is counted in width. The height
			// below adds the one back, so it spans every step.
			int liczbaStopniPrzed = Spoczniki[0].LiczbaStopniPrzed - 1;

			float wBiegu = Biegi[0].Wysokosc,
				hStopnia = Biegi[0].Stopien.Wysokosc,
				gopStopnia = Biegi[0].Stopien.Szerokosc,
				gozStopnia = Biegi[0].Stopien.SzerokoscPlus;

			float wystepDolny = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny,
				wysDryszta = Policzki.PoliczkiCollection[indexPoliczka].Info_Podstawa,
				spocPrzed = Spoczniki[0].SzerDodatkowaPrzed,
				spocZa = Spoczniki[0].SzerDodatkowaZa,
				odstKrawNaw = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna,
				gr = Policzki.PoliczkiCollection[indexPoliczka].Grubosc;

			// Example: LiczbaStopniPrzed = 8, going 250, rise 180, WystepDolny 50, extra before
			// 100, thickness 40, OdstepPionStopKrawGorna 30 give width 7·250 + 50 + 100 − 40 =
			// 1860 and height 8·180 + 30 = 1470.
			float rcW = (liczbaStopniPrzed * gopStopnia) +
			            wystepDolny + spocPrzed - gr,
			      rcH = ((liczbaStopniPrzed + 1) * hStopnia) + odstKrawNaw;

			int dimW = 18 * baseDimLineOffset,
				dimH = 18 * baseDimLineOffset;

			rc[0] = new SizeF(rcW, rcH);
			rc[1] = new SizeF(dimW, dimH);

			return rc;
		}
		//--------------------------------------------

		protected SizeF[] GetDrawingSize_Policzek_WewnSrodkowy()
		{
			// Middle part of the inner stringer, across the well: its width is the well minus the
			// stringer thickness.
			SizeF[] rc = new SizeF[2];

			int indexPoliczka = 1;
			int liczbaStopniPrzed = 0; // bez znaczenia

			float wBiegu = Biegi[0].Wysokosc,
				hStopnia = Biegi[0].Stopien.Wysokosc,
				gopStopnia = Biegi[0].Stopien.Szerokosc,
				gozStopnia = Biegi[0].Stopien.SzerokoscPlus;

			float wystepDolny = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny,
				wysDryszta = Policzki.PoliczkiCollection[indexPoliczka].Info_Podstawa,
				spocPrzed = Spoczniki[0].SzerDodatkowaPrzed,
				spocZa = Spoczniki[0].SzerDodatkowaZa,
				odstKrawNaw = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna,
				gr = Policzki.PoliczkiCollection[indexPoliczka].Grubosc,
				wys = Policzki.PoliczkiCollection[indexPoliczka].Wysokosc,
				grStopnicy = Biegi[0].Stopien.GruboscStopnicy,
				szerDolnego = Biegi[0].Szerokosc;

			float dusz_u = Dusza;

			// The height loses the rise the stair slope covers over the extra depth after the
			// landing, rise/going · spocZa. Example: 180 + 30 − (180/250)·100 = 138.
			float rcW = dusz_u - gr,
				  rcH = hStopnia + odstKrawNaw - (hStopnia / gopStopnia) * spocZa;

			// The value never drops below OdstepPionStopKrawGorna. A NaN from a zero going fails
			// the comparison and also lands on that floor.
			rcH = rcH > odstKrawNaw ? rcH : odstKrawNaw;
			// The stringer height replaces the floor term. Continuing the example with Wysokosc
			// 300: 300 − 30 + 138 = 408.
			rcH = wys - odstKrawNaw + rcH;

			int dimW = 18 * baseDimLineOffset,
				dimH = 18 * baseDimLineOffset;

			rc[0] = new SizeF(rcW, rcH);
			rc[1] = new SizeF(dimW, dimH);

			return rc;
		}
		//--------------------------------------------

		protected SizeF[] GetDrawingSize_Policzek_WewnGorny_Spocz()
		{
			// Upper part of the inner stringer, after the landing.
			SizeF[] rc = new SizeF[2];

			int indexPoliczka = 1;
			int liczbaStopniZa = Spoczniki[0].LiczbaStopniZa;

			float wBiegu = Biegi[0].Wysokosc,
				hStopnia = Biegi[0].Stopien.Wysokosc,
				gopStopnia = Biegi[0].Stopien.Szerokosc,
				gozStopnia = Biegi[0].Stopien.SzerokoscPlus;

			float wystepDolny = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny,
				wysDryszta = Policzki.PoliczkiCollection[indexPoliczka].Info_Podstawa,
				spocPrzed = Spoczniki[0].SzerDodatkowaPrzed,
				spocZa = Spoczniki[0].SzerDodatkowaZa,
				odstKrawNaw = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna,
				gr = Policzki.PoliczkiCollection[indexPoliczka].Grubosc,
				wys = Policzki.PoliczkiCollection[indexPoliczka].Wysokosc,
				grStopnicy = Biegi[0].Stopien.GruboscStopnicy;

			// Example: 7 steps after, rise 180, height 300, OdstepPionStopKrawGorna 30 give 7·180
			// + 270 = 1530.
			float rcW = 0,
				  rcH = liczbaStopniZa * hStopnia + (wys - odstKrawNaw);

			// When the last step is not at floor level, one going fewer is counted. Example: 6·250
			// + 30 + 100 = 1630, or 1880 when the flag is set.
			if (!Biegi[0].OstStopienNaWysKond)
			{
				rcW = ((liczbaStopniZa - 1) * gopStopnia) + gozStopnia + spocZa;
			}
			else
			{
				rcW = (liczbaStopniZa * gopStopnia) + gozStopnia + spocZa;
			}

			int dimW = 18 * baseDimLineOffset,
				dimH = 18 * baseDimLineOffset;

			rc[0] = new SizeF(rcW, rcH);
			rc[1] = new SizeF(dimW, dimH);

			return rc;
		}
		//--------------------------------------------

		protected SizeF[] GetDrawingSize_Policzek_ZewnDolny_Spocz()
		{
			// Lower part of the outer stringer (index 0). It is sized like the inner one, except
			// the flight width is added and no thickness is subtracted.
			SizeF[] rc = new SizeF[2];

			int indexPoliczka = 0;
			int liczbaStopniPrzed = Spoczniki[0].LiczbaStopniPrzed - 1;

			float wBiegu = Biegi[0].Wysokosc,
				hStopnia = Biegi[0].Stopien.Wysokosc,
				gopStopnia = Biegi[0].Stopien.Szerokosc,
				gozStopnia = Biegi[0].Stopien.SzerokoscPlus;

			float wystepDolny = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny,
				wysDryszta = Policzki.PoliczkiCollection[indexPoliczka].Info_Podstawa,
				spocPrzed = Spoczniki[0].SzerDodatkowaPrzed,
				spocZa = Spoczniki[0].SzerDodatkowaZa,
				odstKrawNaw = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna,
				szerDolnego = Biegi[0].Szerokosc;

			float rcW = (liczbaStopniPrzed * gopStopnia) +
			            wystepDolny + spocPrzed + szerDolnego,
			      rcH = ((liczbaStopniPrzed + 1) * hStopnia) + odstKrawNaw;

			int dimW = 18 * baseDimLineOffset,
				dimH = 18 * baseDimLineOffset;

			rc[0] = new SizeF(rcW, rcH);
			rc[1] = new SizeF(dimW, dimH);

			return rc;
		}
		//--------------------------------------------

		protected SizeF[] GetDrawingSize_Policzek_ZewnSrodkowy()
		{
			// Middle part of the outer stringer: it wraps both flights and the well, plus one
			// stringer thickness, and is as tall as the stringer.
			SizeF[] rc = new SizeF[2];

			int indexPoliczka = 0;
			int liczbaStopniZa = Spoczniki[0].LiczbaStopniZa; // bez znaczenia

			float wBiegu = Biegi[0].Wysokosc,
				hStopnia = Biegi[0].Stopien.Wysokosc,
				gopStopnia = Biegi[0].Stopien.Szerokosc,
				gozStopnia = Biegi[0].Stopien.SzerokoscPlus;

			float wystepDolny = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny,
				wysDryszta = Policzki.PoliczkiCollection[indexPoliczka].Info_Podstawa,
				spocPrzed = Spoczniki[0].SzerDodatkowaPrzed,
				spocZa = Spoczniki[0].SzerDodatkowaZa,
				odstKrawNaw = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna,
				gr = Policzki.PoliczkiCollection[indexPoliczka].Grubosc,
				wys = Policzki.PoliczkiCollection[indexPoliczka].Wysokosc,
				grStopnicy = Biegi[0].Stopien.GruboscStopnicy,
				szerDolnego = Biegi[0].Szerokosc;

			float dusz_u = Dusza;

			float rcW = (2 * szerDolnego) + dusz_u + gr,
				  rcH = wys;

			int dimW = 18 * baseDimLineOffset,
				dimH = 18 * baseDimLineOffset;

			rc[0] = new SizeF(rcW, rcH);
			rc[1] = new SizeF(dimW, dimH);

			return rc;
		}
		//--------------------------------------------

		protected SizeF[] GetDrawingSize_Policzek_ZewnGorny_Spocz()
		{
			// Upper part of the outer stringer: the inner upper formula plus the flight width and
			// one thickness.
			SizeF[] rc = new SizeF[2];

			int indexPoliczka = 0;
			int liczbaStopniZa = Spoczniki[0].LiczbaStopniZa;

			float wBiegu = Biegi[0].Wysokosc,
				hStopnia = Biegi[0].Stopien.Wysokosc,
				gopStopnia = Biegi[0].Stopien.Szerokosc,
				gozStopnia = Biegi[0].Stopien.SzerokoscPlus;

			float wystepDolny = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny,
				wysDryszta = Policzki.PoliczkiCollection[indexPoliczka].Info_Podstawa,
				spocPrzed = Spoczniki[0].SzerDodatkowaPrzed,
				spocZa = Spoczniki[0].SzerDodatkowaZa,
				odstKrawNaw = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna,
				gr = Policzki.PoliczkiCollection[indexPoliczka].Grubosc,
				wys = Policzki.PoliczkiCollection[indexPoliczka].Wysokosc,
				grStopnicy = Biegi[0].Stopien.GruboscStopnicy,
				szerDolnego = Biegi[0].Szerokosc;

			float rcW = 0,
				  rcH = liczbaStopniZa * hStopnia + (wys - odstKrawNaw);

			if (!Biegi[0].OstStopienNaWysKond)
			{
				rcW = ((liczbaStopniZa - 1) * gopStopnia) + gozStopnia + spocZa + szerDolnego + gr;
			}
			else
			{
				rcW = (liczbaStopniZa * gopStopnia) + gozStopnia + spocZa + szerDolnego + gr;
			}

			int dimW = 18 * baseDimLineOffset,
				dimH = 18 * baseDimLineOffset;

			rc[0] = new SizeF(rcW, rcH);
			rc[1] = new SizeF(dimW, dimH);

			return rc;
		}
		//--------------------------------------------

		protected virtual SizeF[] RysujPoliczek(Rectangle c, Graphics g, int indexFragmPoliczka)
		{
			SizeF[] rcW = new SizeF[2];

			// Only the U-with-landing type is handled. Any other type gets an array of two zero
			// sizes.
			if (TypSchodow == enTypSchodow.U_ZeSpocznikiem)
			{
				if (PoliczekAdvView)
				{
					// In the advanced view, indices 0 to 5 are drawn through the
					// minimal-bounding-box routine. Nothing from it is returned, so the result is
					// the zero-size array.
					if (indexFragmPoliczka < 6)
					{
						RysujPoliczekWgMinBBox(c, g, indexFragmPoliczka, true);
					}
				}
				else
				{
					// Indices 0, 1, 2 and 6 go to the inner-stringer drawing, and 3, 4, 5 and 7 to
					// the outer one. Any other index falls through to zero sizes.
					if (indexFragmPoliczka == 0)
					{
						return RysujPoliczekWR_Wewn_Spocz(c, g, indexFragmPoliczka);
					}
					else if (indexFragmPoliczka == 1)
					{
						return RysujPoliczekWR_Wewn_Spocz(c, g, indexFragmPoliczka);
					}
					else if (indexFragmPoliczka == 2)
					{
						return RysujPoliczekWR_Wewn_Spocz(c, g, indexFragmPoliczka);
					}
					else if (indexFragmPoliczka == 3)
					{
						return RysujPoliczekWR_Zewn_Spocz(c, g, indexFragmPoliczka);
					}
					else if (indexFragmPoliczka == 4)
					{
						return RysujPoliczekWR_Zewn_Spocz(c, g, indexFragmPoliczka);
					}
					else if (indexFragmPoliczka == 5)
					{
						return RysujPoliczekWR_Zewn_Spocz(c, g, indexFragmPoliczka);
					}
					else if (indexFragmPoliczka == 6)
					{
						return RysujPoliczekWR_Wewn_Spocz(c, g, indexFragmPoliczka);
					}
					else if (indexFragmPoliczka == 7)
					{
						return RysujPoliczekWR_Zewn_Spocz(c, g, indexFragmPoliczka);
					}
				}
			}

			return rcW;
		}
		//--------------------------------------------

		public override SizeF[] GetDrawingSize_PoliczekPrint(Rectangle c, Graphics g, int indexFragmPoliczka)
		{
			SizeF[] rc = new SizeF[2];

			// Outside Print mode this returns zero sizes without drawing anything.
			if (TrybRysowania != enTrybRysowania.Print) return rc;

			int idx = indexFragmPoliczka;

			if (PoliczekAdvView)
			{
				rc = GetDrawingSize_PoliczekOpt(c, g, indexFragmPoliczka);
			}
			else
			{
				if (TypSchodow == enTypSchodow.U_ZeSpocznikiem)
				{
					// The split matches RysujPoliczek: 0, 1, 2 and 6 are inner, and 3, 4, 5 and 7
					// are outer.
					if (
					    (idx == 0) ||
					    (idx == 1) ||
					    (idx == 2) ||
					    (idx == 6)
					)
					{
						RysujRozwWewnPoliczka_Spocz(c, g, indexFragmPoliczka);
					}
					else if (
					    (idx == 3) ||
					    (idx == 4) ||
					    (idx == 5) ||
					    (idx == 7)
					)
					{
						RysujRozwZewnPoliczka_Spocz(c, g, indexFragmPoliczka);
					}

					// The size is measured from the edge lists after the drawing call. For an
					// index outside both sets, no drawing runs first and the lists are measured as
					// they stand.
					rc = GetDrawingSize_PoliczekWR();
				}
			}

			return rc;
		}
		//--------------------------------------------

		protected SizeF[] GetDrawingSize_PoliczekWR()
		{
			SizeF[] rc = new SizeF[2];
			float w, h;

			// The width runs from the first upper-edge point to the last lower-edge point. The
			// height runs from the first lower-edge point to the last upper-edge point. An empty
			// list makes Count − 1 equal −1, which is not a valid index.
			w = (liPolKrawGorna[0].X -
			     liPolKrawDolna[liPolKrawDolna.Count - 1].X);

			h = (liPolKrawDolna[0].Y -
			     liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

			int dimW, dimH;

			// This piece keeps a wider dimension margin, 22 offsets instead of 18.
			dimW = 22 * baseDimLineOffset;
			dimH = 22 * baseDimLineOffset;

			rc[0] = new SizeF(w, h);
			rc[1] = new SizeF(dimW, dimH);

			return rc;
		}
		//--------------------------------------------

		protected SizeF[] GetDrawingSize_RozwWewnPoliczka_Spocz(int indexSpoczDolny)
		{
			// Full inner stringer unrolled flat: the width adds the run before the landing, the
			// well and the run after. The height is the flight height plus
			// OdstepPionStopKrawGorna.
			SizeF[] rc = new SizeF[2];

			int indexPoliczka = 1,
				liczbaStopniPrzed = Spoczniki[indexSpoczDolny].LiczbaStopniPrzed,
				liczbaStopniZa = Spoczniki[indexSpoczDolny].LiczbaStopniZa;

			float spocPrzed = Spoczniki[indexSpoczDolny].SzerDodatkowaPrzed,
				  spocZa = Spoczniki[indexSpoczDolny].SzerDodatkowaZa,
				  // ---------- wysokości
				  wBiegu = Biegi[0].Wysokosc,
				  hStopnia = Biegi[0].Stopien.Wysokosc,
				  // ---------- szerokości
				  gopStopnia = Biegi[0].Stopien.Szerokosc,
				  gozStopnia = Biegi[0].Stopien.SzerokoscPlus,
				  wystepDolny = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny,
				  wystepDolnyZa,
				  wysDryszta = Policzki.PoliczkiCollection[indexPoliczka].Info_Podstawa,
				  odstKrawNaw = Policzki.PoliczkiCollection[indexPoliczka].OdstepPionStopKrawGorna,
				  gr = Policzki.PoliczkiCollection[indexPoliczka].Grubosc,
				  szerDolnego = Biegi[0].Szerokosc,
				  wys = Policzki.PoliczkiCollection[indexPoliczka].Wysokosc,
				  grStopnicy = Biegi[0].Stopien.GruboscStopnicy;

			float dusz_u = Dusza,
				  spocSzer = Spoczniki[indexSpoczDolny].Szerokosc;

			float rcW1 = (liczbaStopniPrzed - 1) * gopStopnia + spocPrzed + wystepDolny,
				  rcW2 = dusz_u,
				  rcW3 = (liczbaStopniZa - 1) * gopStopnia + gozStopnia + spocZa;

			// When the last step is at floor level, the run after the landing gains one more
			// going, as in the upper-part sizing.
			if (Biegi[0].OstStopienNaWysKond)
			{
				rcW3 += gopStopnia;
			}

			// Example: 8 steps before, 7 after, going 250, extra before 100, WystepDolny 50, well
			// 200, extra width 30, extra after 100 give 1900 + 200 + 1630 = 3730.
			float rcW = rcW1 + rcW2 + rcW3,
			      rcH = wBiegu + odstKrawNaw;

			int dimW = 18 * baseDimLineOffset,
				dimH = 18 * baseDimLineOffset;

			rc[0] = new SizeF(rcW, rcH);
			rc[1] = new SizeF(dimW, dimH);

			return rc;
		}
		//--------------------------------------------
	}
}
