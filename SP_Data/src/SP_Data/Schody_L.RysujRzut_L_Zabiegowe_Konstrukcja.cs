/*
 * Draws the plan view of an L-shaped stair with winder steps: the dimension lines, the outline,
 * the straight treads of both legs with optional riser lines, the winder treads, the step numbers
 * with height marks, the stringers, the handrails, the walking line with its arrowhead and its
 * meeting with a section line, and a floor-opening rectangle. All geometry comes from key-point
 * arrays scaled by s, and from Biegi[0], Zabiegi[0] and shared Podglad settings. Each label is
 * placed by translating and rotating the Graphics transform and then resetting it through
 * UstawUkladWspolrz, so the mirror for the Lewoskretne direction has to be re-applied after every
 * reset. The walking-line stage clears the shared c2dGeometry list, fills it and draws it. The
 * method also writes Podglad.arrKeyPoints_LiniaBiegu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data;

public partial class Schody_L : Schody2D, ISerializable
{
	/// <summary>
	/// Parameters: c is the drawing area and s the scale from model units to drawing units.
	/// WzorLinii is the dash style for solid outlines. arrKeyPoints needs at least eight points;
	/// its indices are used by role throughout: 0 and 7 bound the start edge, 1 is the inner corner
	/// around which the winders are laid out, 2 is the end of the second leg, and 5 and 6 lie on
	/// the outer top edge. The remaining arrays are the outlines of the stringers and handrails and
	/// of their axes.
	/// </summary>
	public void RysujRzut_L_Zabiegowe_Konstrukcja(Rectangle c, Graphics g, float s, DashStyle WzorLinii, PointF[] arrKeyPoints, PointF[] arrKeyPoints_OsiePoliczkow, PointF[] arrKeyPoints_PoliczekZewn, PointF[] arrKeyPoints_PoliczekWewn, PointF[] arrKeyPoints_OsiePoreczy, PointF[] arrKeyPoints_PoreczZewn, PointF[] arrKeyPoints_PoreczWewn)
	{
		// With the mirror applied below, a point at x is drawn at szerokoscObszaru - x. Example:
		// c.Width 602 gives 600, so x = 100 lands at 500.
		int szerokoscObszaru = c.Width - 2;   //2 jest potrzebny zeby wyliczyc punkt polozony naprzeciw okienka jak schody sa "Lustrzane"
		if (TrybRysowania != enTrybRysowania.Print)
		{
			_ = PreviewFormToolbarHeight;
		}
		// Dimension-line pens, brushes and font are refreshed only when dimensions are shown. The
		// font tries Regular, then Bold, then Italic, because the Font constructor throws
		// ArgumentException when the family does not offer the requested style.
		if (Podglad.PokazLinieWymiar)
		{
			Podglad.LiniaWym.PedzelTlaTekstuWym = new SolidBrush(Podglad.KolorUzytk.Tlo);
			Podglad.LiniaWym.Pedzel = new SolidBrush(Podglad.KolorUzytk.LinieWymiarowe);
			Podglad.LiniaWym.Pioro = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
			FontFamily rodzinaCzcionki = new FontFamily(Podglad.CzcionkaWymiar);
			if (rodzinaCzcionki.IsStyleAvailable(FontStyle.Regular))
			{
				Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Regular);
			}
			else if (rodzinaCzcionki.IsStyleAvailable(FontStyle.Bold))
			{
				Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Bold);
			}
			else
			{
				Podglad.LiniaWym.Czcionka = new Font(Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Italic);
			}
		}
		// BBox is the extent of the outline that includes the dimensions. RysujWgBBox2 uses it to
		// push each dimension line outside the drawing on the chosen edge.
		RectangleF BBox = GetBBox(Podglad.arrKeyPoints_MaxObrysWymiar);
		// Sets the base transform for c. It must run before any drawing and before the mirror is
		// applied.
		UstawUkladWspolrz(c, g);
		// For a left-turning stair the whole drawing is mirrored horizontally: shift by the area width, then
		// scale X by -1. Every later UstawUkladWspolrz call resets this, so the same two
		// transforms are re-applied right after each reset.
		if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
		{
			g.TranslateTransform(szerokoscObszaru, 0f);
			g.ScaleTransform(-1f, 1f);
		}

		// Scaled tread depth, and the length of the first leg taken by its straight steps.
		// Example: Szerokosc 25, s 2 gives 50; LiczbaStopniPrzed 3 gives dlugoscPrzed 150.
		float szerStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s;
		float dlugoscPrzed = ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed * szerStopnia;
		float szerPlusSkal = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;

		// When the last step is not at floor level (OstStopienNaWysKond false), one step of the
		// second leg is left out of the regular count and drawn separately at arrKeyPoints[2]
		// minus SzerokoscPlus.
		int liczbaStopniZa;
		if (!((Bieg2D)Biegi[0]).OstStopienNaWysKond)
		{
			liczbaStopniZa = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa - 1;
		}
		else
		{
			liczbaStopniZa = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa;
		}
		// Length of the second leg taken by its straight steps, plus the extra tread overhang.
		// Example: LiczbaStopniZa 4 with OstStopienNaWysKond false gives 3 steps; 3 * 50 +
		// SzerokoscPlus 3 * s 2 gives 156.
		float dlugoscZa = liczbaStopniZa * szerStopnia + szerPlusSkal;

		// The last argument of RysujWgBBox2 is a row index. On each edge, row 0 holds the split
		// chain, row 1 the stair outline span, row 2 the span of the dimension outline, and row 3
		// the full BBox span.
		cLiniaWymiarowa cLiniaWymiarowa = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
		PointF[] arrKeyPointsWymiar = Podglad.arrKeyPoints_MaxObrysWymiar;
		// Bottom edge, row 0: the stair outline split at arrKeyPoints[0] into the segments [7]–[0]
		// and [0]–[2].
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[0], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPoints[0], arrKeyPoints[2], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPointsWymiar[7], arrKeyPointsWymiar[0], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPointsWymiar[0], arrKeyPointsWymiar[2], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPointsWymiar[7], arrKeyPointsWymiar[2], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);
		// Row 3 is drawn only when the dimension outline does not already reach both sides of
		// BBox; otherwise it would repeat row 2.
		if (arrKeyPointsWymiar[7].X != BBox.Left || arrKeyPointsWymiar[2].X != BBox.Right)
		{
			cLiniaWymiarowa.RysujWgBBox2(new PointF(BBox.Left, BBox.Bottom), new PointF(BBox.Right, BBox.Bottom), s, BBox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 3);
		}

		// Top edge, row 0: [6]–[5] is split at dlugoscZa short of [5], so the part covered by the
		// straight steps of the second leg gets its own dimension.
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPoints[6], new PointF(arrKeyPoints[5].X - dlugoscZa, arrKeyPoints[5].Y), s, BBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
		cLiniaWymiarowa.RysujWgBBox2(new PointF(arrKeyPoints[5].X - dlugoscZa, arrKeyPoints[5].Y), arrKeyPoints[5], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPoints[6], arrKeyPoints[5], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPointsWymiar[6], arrKeyPointsWymiar[5], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);
		// Left edge: [7]–[6] is split at dlugoscPrzed from [7], with Y decreasing towards [6], so
		// the straight run of the first leg is dimensioned separately.
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPoints[7], new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - dlugoscPrzed), s, BBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
		cLiniaWymiarowa.RysujWgBBox2(new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - dlugoscPrzed), arrKeyPoints[6], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[6], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPointsWymiar[7], arrKeyPointsWymiar[6], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);
		if (arrKeyPointsWymiar[7].Y != BBox.Bottom || arrKeyPointsWymiar[6].Y != BBox.Top)
		{
			cLiniaWymiarowa.RysujWgBBox2(new PointF(BBox.Left, BBox.Bottom), new PointF(BBox.Left, BBox.Top), s, BBox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 3);
		}

		// Right edge: only [0]–[1] and [4]–[5] are dimensioned in row 0, and the same pair on the
		// dimension outline in row 1. Row 2 spans [0]–[5] of the dimension outline.
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPoints[0], arrKeyPoints[1], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPoints[4], arrKeyPoints[5], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPointsWymiar[0], arrKeyPointsWymiar[1], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPointsWymiar[4], arrKeyPointsWymiar[5], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
		cLiniaWymiarowa.RysujWgBBox2(arrKeyPointsWymiar[0], arrKeyPointsWymiar[5], s, BBox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);
		// Closed outline through every key point in array order, drawn with the caller's dash
		// style.
		GraphicsPath graphicsPath = new GraphicsPath();
		graphicsPath.AddLines(arrKeyPoints);
		graphicsPath.CloseFigure();
		Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);
		pen.DashStyle = WzorLinii;
		// penKreskowane draws the tread outlines and riser lines: 10 units on and 2 off, in
		// multiples of the pen width.
		Pen penKreskowane = new Pen(Podglad.KolorUzytk.Stopnie);
		float[] dashPattern = new float[2] { 10f, 2f };
		penKreskowane.DashPattern = dashPattern;
		g.DrawPath(pen, graphicsPath);

		//------------------------numeracja stopni------------
		SolidBrush solidBrush = new SolidBrush(Podglad.KolorUzytk.NumeracjaStopni);

		// Label height scaled by both s and SkalaOdniesienia. Example: WysCzcionki 3, s 2,
		// SkalaOdniesienia 50 gives 3 * 2 * 5 = 30.
		float wysCzcionkiNum = Opis.NumeracjaStopni.WysCzcionki * s * (Podglad.SkalaOdniesienia * 0.1f);

		// The style preference depends on the slant angle: any angle other than 90 tries Italic,
		// then Regular, then Bold; 90 tries Regular, then Bold, then Italic.
		if (Opis.NumeracjaStopni.KatKursywyCzcionki != 90f)
		{
			FontFamily rodzinaCzcionkiNum = new FontFamily(Podglad.CzcionkaOpisuNumStopni);

			if (rodzinaCzcionkiNum.IsStyleAvailable(FontStyle.Italic))
			{
				_ = new Font(Podglad.CzcionkaOpisuNumStopni, wysCzcionkiNum, FontStyle.Italic);
			}
			else if (rodzinaCzcionkiNum.IsStyleAvailable(FontStyle.Regular))
			{
				_ = new Font(Podglad.CzcionkaOpisuNumStopni, wysCzcionkiNum, FontStyle.Regular);
			}
			else
			{
				_ = new Font(Podglad.CzcionkaOpisuNumStopni, wysCzcionkiNum, FontStyle.Bold);
			}
		}
		else
		{
			FontFamily rodzinaCzcionkiNum = new FontFamily(Podglad.CzcionkaOpisuNumStopni);
			if (rodzinaCzcionkiNum.IsStyleAvailable(FontStyle.Regular))
			{
				_ = new Font(Podglad.CzcionkaOpisuNumStopni, wysCzcionkiNum, FontStyle.Regular);
			}
			else if (rodzinaCzcionkiNum.IsStyleAvailable(FontStyle.Bold))
			{
				_ = new Font(Podglad.CzcionkaOpisuNumStopni, wysCzcionkiNum, FontStyle.Bold);
			}
			else
			{
				_ = new Font(Podglad.CzcionkaOpisuNumStopni, wysCzcionkiNum, FontStyle.Italic);
			}
		}

		// Every step label below is drawn with this font.
		Font czcionka = Opis.NumeracjaStopni.Czcionka;

		PointF pktOpisu = new PointF(0f, 0f);
		// Near/Far anchors the bottom-left of the text at the label origin. The mirrored branches
		// later switch Alignment to Far, and that change stays on this object for the rest of the
		// call.
		StringFormat stringFormat = new StringFormat();
		stringFormat.Alignment = StringAlignment.Near;
		stringFormat.LineAlignment = StringAlignment.Far;

		GraphicsPath sciezkaStopnia = new GraphicsPath();

		// The stringer indent shortens a tread only when that stringer is shown. Entry 0 is
		// applied at the [7]/[6] side and entry 1 at the [0]/[1]/[2] side.
		float wciecieNaStopnice = Policzki.PoliczkiCollection[0].WciecieNaStopnice;
		if (!Policzki.PoliczkiCollection[0].Pokaz)
		{
			wciecieNaStopnice = 0f;
		}

		float wciecieNaStopniceWewn = Policzki.PoliczkiCollection[1].WciecieNaStopnice;
		if (!Policzki.PoliczkiCollection[1].Pokaz)
		{
			wciecieNaStopniceWewn = 0f;
		}

		// pktA and pktB act as a moving cursor while each tread outline is built; pktPodstA and
		// pktPodstB hold the ends of riser lines.
		PointF pktA = default;
		PointF pktB = default;
		PointF pktPodstA = default;
		PointF pktPodstB = default;
		// Unscaled copies of the step and winder sizes; each is multiplied by s where it is used.
		float nosek = ((Bieg2D)Biegi[0]).Stopien.Nosek;
		float gruboscPodstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
		float szerokosc = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
		float szerokoscPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
		int liczbaStopniPrzed = ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed;

		// Straight steps of the first leg. Step i starts Szerokosc * s * i from arrKeyPoints[0].Y.
		// Its dashed tread outline has three sides, Szerokosc + SzerokoscPlus deep, and
		// CloseFigure adds the fourth. Example: [0].Y 500, Szerokosc 25, SzerokoscPlus 5, s 1, i
		// 1: the outline runs from Y 475 to Y 445.
		for (int i = 0; i < ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed; i++)
		{
			// The path object is shared by every step, so it is emptied first; otherwise each
			// DrawPath would redraw all the earlier steps.
			sciezkaStopnia.Reset();
			// The [0] end is moved by the inner indent and the [7] end by the outer indent, so the
			// tread outline stops short of each shown stringer.
			pktA.X = arrKeyPoints[0].X + wciecieNaStopniceWewn * s;
			pktA.Y = arrKeyPoints[0].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * i;
			pktB.X = pktA.X;
			pktB.Y = pktA.Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
			sciezkaStopnia.AddLine(pktA, pktB);
			pktA.X = pktB.X;
			pktA.Y = pktB.Y;
			pktB.X = arrKeyPoints[7].X - wciecieNaStopnice * s;
			pktB.Y = pktA.Y;
			sciezkaStopnia.AddLine(pktA, pktB);
			pktA.X = pktB.X;
			pktA.Y = pktB.Y;
			pktB.X = pktA.X;
			pktB.Y = pktA.Y + ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s + ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
			sciezkaStopnia.AddLine(pktA, pktB);
			sciezkaStopnia.CloseFigure();
			g.DrawPath(penKreskowane, sciezkaStopnia);
			// Riser lines lie at Nosek, and Nosek + GruboscPodstopnicy, past the step front. The
			// second is skipped when that sum equals SzerokoscPlus, because it then falls on the
			// back edge of the previous tread outline. Example: Szerokosc 25, Nosek 3, Grubosc 2,
			// Plus 5, Y0 500, i 2: the line would be at 445, where step 1's outline ends. Step 0
			// has no previous outline, so it always gets the line.
			if (((Bieg2D)Biegi[0]).Stopien.IsPodstopnica)
			{
				pktPodstA.X = arrKeyPoints[0].X;
				pktPodstA.Y = arrKeyPoints[0].Y - szerokosc * s * i - nosek * s;
				pktPodstB.X = arrKeyPoints[7].X;
				pktPodstB.Y = pktPodstA.Y;
				g.DrawLine(penKreskowane, pktPodstA, pktPodstB);
				if (i == 0 || nosek + gruboscPodstopnicy != szerokoscPlus)
				{
					pktPodstA.X = arrKeyPoints[0].X;
					pktPodstA.Y = arrKeyPoints[0].Y - szerokosc * s * i - nosek * s - gruboscPodstopnicy * s;
					pktPodstB.X = arrKeyPoints[7].X;
					pktPodstB.Y = pktPodstA.Y;
					g.DrawLine(penKreskowane, pktPodstA, pktPodstB);
				}
			}

			// Solid front edge of step i, across the full width from [0] to [7] and ignoring the
			// indents.
			g.DrawLine(pen, arrKeyPoints[0].X, arrKeyPoints[0].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * i, arrKeyPoints[7].X, arrKeyPoints[0].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * i);
			// KtoraKrawedz 1 puts the label near the [0] side, inset by OdstepOdKrawPrawej; any
			// other value puts it near the [7] side, inset by OdstepOdKrawLewej. Both sit
			// OdstepOdKrawStopnia beyond the step front.
			if (Opis.NumeracjaStopni.Pokaz)
			{
				if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
				{
					pktOpisu.X = arrKeyPoints[0].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
					pktOpisu.Y = arrKeyPoints[0].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * i - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
				}
				else
				{
					pktOpisu.X = arrKeyPoints[7].X + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
					pktOpisu.Y = arrKeyPoints[7].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * i - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
				}

				// The label is drawn at the origin after translating to pktOpisu. In the mirrored
				// case a second X flip cancels the global one, so the text reads forwards, and Far
				// alignment makes it end at the anchor instead of starting there.
				g.TranslateTransform(pktOpisu.X, pktOpisu.Y);
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.ScaleTransform(-1f, 1f);
					stringFormat.Alignment = StringAlignment.Far;
					stringFormat.LineAlignment = StringAlignment.Far;
				}
				switch (Opis.NumeracjaStopni.ObrotTekstu)
				{
					case enObrotTekstuOpisu.Normalnie:
						g.RotateTransform(0f);
						break;
					case enObrotTekstuOpisu.DoGoryNogami:
						g.RotateTransform(180f);
						break;
					case enObrotTekstuOpisu.Lewo:
						g.RotateTransform(-90f);
						break;
					case enObrotTekstuOpisu.Prawo:
						g.RotateTransform(90f);
						break;
				}
				// Height mark of the top of step i: (i + 1) * Wysokosc with two decimals, using
				// the current culture's separator. Example: i 2, Wysokosc 17.5 gives "52.50".
				// checked turns an int overflow into an exception instead of a wrapped number.
				string kotaWys = $"{checked(i + 1) * ((Bieg2D)Biegi[0]).Stopien.Wysokosc:F2}";
				string numer = $"{checked(i + 1):F0}";
				string opis = $"{checked(i + 1):F0}" + " +" + kotaWys + "";
				// The label is either the step number alone or "number +height", for example "3
				// +52.50".
				opis = ((!Opis.NumeracjaStopni.PokazKotyWys) ? numer : (numer + " +" + kotaWys + ""));
				g.DrawString(opis, czcionka, solidBrush, new PointF(0f, 0f), stringFormat);
				// Resets the translation and rotation added for this label, then re-applies the
				// mirror. Without the reset, the next label would be placed relative to this one.
				UstawUkladWspolrz(c, g);
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.TranslateTransform(szerokoscObszaru, 0f);
					g.ScaleTransform(-1f, 1f);
				}
			}
		}

		// The second leg's straight steps start InfoOdstepDoPunktuZbiegu * s past the inner corner
		// [1] and advance in +X by one scaled tread depth per step.
		PointF pktZbiegu = new PointF(arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu * s, arrKeyPoints[1].Y);
		// The same count rule as liczbaStopniZa above: one step fewer when the last step is not at
		// floor level.
		int liczbaStopniZaBiegu;
		if (!((Bieg2D)Biegi[0]).OstStopienNaWysKond)
		{
			liczbaStopniZaBiegu = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa - 1;
		}
		else
		{
			liczbaStopniZaBiegu = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa;
		}
		// Step j's dashed outline runs from the inner side ([1].Y plus the inner indent) along X
		// by Szerokosc + SzerokoscPlus, then across to [6].Y minus the outer indent, then back.
		for (int j = 0; j < liczbaStopniZaBiegu; j++)
		{
			sciezkaStopnia.Reset();
			pktA.X = pktZbiegu.X + ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j;
			pktA.Y = pktZbiegu.Y + wciecieNaStopniceWewn * s;
			pktB.X = pktA.X + ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s + ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
			pktB.Y = pktA.Y;
			sciezkaStopnia.AddLine(pktA, pktB);
			pktA.X = pktB.X;
			pktA.Y = pktB.Y;
			pktB.X = pktA.X;
			pktB.Y = arrKeyPoints[6].Y - wciecieNaStopnice * s;
			sciezkaStopnia.AddLine(pktA, pktB);
			pktA.X = pktB.X;
			pktA.Y = pktB.Y;
			pktB.X = pktA.X - ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
			pktB.Y = pktA.Y;
			sciezkaStopnia.AddLine(pktA, pktB);
			sciezkaStopnia.CloseFigure();
			g.DrawPath(penKreskowane, sciezkaStopnia);
			// Riser lines in the second leg are vertical, at Nosek and Nosek + GruboscPodstopnicy
			// past the step front. Here the second line is drawn only when that sum differs from
			// SzerokoscPlus, for every j.
			if (((Bieg2D)Biegi[0]).Stopien.IsPodstopnica)
			{
				pktPodstA.X = pktZbiegu.X + szerokosc * s * j + nosek * s;
				pktPodstA.Y = arrKeyPoints[1].Y;
				pktPodstB.X = pktPodstA.X;
				pktPodstB.Y = arrKeyPoints[6].Y;
				g.DrawLine(penKreskowane, pktPodstA, pktPodstB);
				if (nosek + gruboscPodstopnicy != szerokoscPlus)
				{
					pktPodstA.X = pktZbiegu.X + szerokosc * s * j + nosek * s + gruboscPodstopnicy * s;
					pktPodstA.Y = arrKeyPoints[1].Y;
					pktPodstB.X = pktPodstA.X;
					pktPodstB.Y = arrKeyPoints[6].Y;
					g.DrawLine(penKreskowane, pktPodstA, pktPodstB);
				}
			}
			// Solid front edge of step j, spanning from [1].Y to [6].Y.
			g.DrawLine(pen, arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu * s + ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j, arrKeyPoints[1].Y, arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu * s + ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j, arrKeyPoints[6].Y);
			// On the last pass, when the last step is not at floor level, the step left out of the
			// count is drawn at [2].X - SzerokoscPlus * s: its dashed edge, its riser lines and
			// its solid front edge.
			if (j == liczbaStopniZaBiegu - 1 && !((Bieg2D)Biegi[0]).OstStopienNaWysKond)
			{
				g.DrawLine(penKreskowane, arrKeyPoints[2].X - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s, arrKeyPoints[2].Y + wciecieNaStopniceWewn * s, arrKeyPoints[2].X - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s, arrKeyPoints[6].Y - wciecieNaStopnice * s);
				if (((Bieg2D)Biegi[0]).Stopien.IsPodstopnica)
				{
					pktPodstA.X = arrKeyPoints[2].X - szerokoscPlus * s + nosek * s;
					pktPodstA.Y = arrKeyPoints[1].Y;
					pktPodstB.X = pktPodstA.X;
					pktPodstB.Y = arrKeyPoints[6].Y;
					g.DrawLine(penKreskowane, pktPodstA, pktPodstB);
					if (nosek + gruboscPodstopnicy != szerokoscPlus)
					{
						pktPodstA.X = arrKeyPoints[2].X - szerokoscPlus * s + nosek * s + gruboscPodstopnicy * s;
						pktPodstA.Y = arrKeyPoints[1].Y;
						pktPodstB.X = pktPodstA.X;
						pktPodstB.Y = arrKeyPoints[6].Y;
						g.DrawLine(penKreskowane, pktPodstA, pktPodstB);
					}
				}
				g.DrawLine(pen, arrKeyPoints[2].X - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s, arrKeyPoints[2].Y, arrKeyPoints[2].X - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s, arrKeyPoints[6].Y);
			}
			// Labels sit OdstepOdKrawStopnia past the step front. For KtoraKrawedz 1 they are
			// OdstepOdKrawPrawej from the [1] side. Otherwise they are placed a full flight width
			// (Biegi[0].Szerokosc) from [1].Y, moved back by OdstepOdKrawLewej.
			if (Opis.NumeracjaStopni.Pokaz)
			{
				if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
				{
					pktOpisu.X = arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu * s + ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					pktOpisu.Y = arrKeyPoints[1].Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
				}
				else
				{
					pktOpisu.X = arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu * s + ((Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					pktOpisu.Y = arrKeyPoints[1].Y - ((Bieg2D)Biegi[0]).Szerokosc * s + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
				}

				g.TranslateTransform(pktOpisu.X, pktOpisu.Y);
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.ScaleTransform(-1f, 1f);
					stringFormat.Alignment = StringAlignment.Far;
					stringFormat.LineAlignment = StringAlignment.Far;
				}
				// In this leg Normalnie means a quarter turn, so the text runs along the leg. The
				// sign flips in the mirrored case because the local X axis is already negated.
				switch (Opis.NumeracjaStopni.ObrotTekstu)
				{
					case enObrotTekstuOpisu.Normalnie:
						if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
						{
							g.RotateTransform(-90f);
						}
						else
						{
							g.RotateTransform(90f);
						}
						break;
					case enObrotTekstuOpisu.DoGoryNogami:
						g.RotateTransform(180f);
						break;
					case enObrotTekstuOpisu.Lewo:
						g.RotateTransform(-90f);
						break;
					case enObrotTekstuOpisu.Prawo:
						g.RotateTransform(90f);
						break;
				}

				// Numbering continues after the first leg and the winders. Example: 3 steps
				// before, 4 winders, j 0 gives step 8 at a height of 8 * Wysokosc.
				string kotaWys = $"{(((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed + ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych + j + 1) * ((Bieg2D)Biegi[0]).Stopien.Wysokosc:F2}";
				string numer = $"{((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed + ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych + j + 1:F0}";
				string opis = $"{j + 1:F0}" + " +" + kotaWys + "";
				opis = ((!Opis.NumeracjaStopni.PokazKotyWys) ? numer : (numer + " +" + kotaWys + ""));
				g.DrawString(opis, czcionka, solidBrush, new PointF(0f, 0f), stringFormat);
				UstawUkladWspolrz(c, g);
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.TranslateTransform(szerokoscObszaru, 0f);
					g.ScaleTransform(-1f, 1f);
				}
			}
		}

		// The path line is drawn only for a positive OdstepOdWewnPoliczka, with radius r =
		// OdstepOdWewnPoliczka * s and leg length d = InfoOdstepDoPunktuZbiegu * s. It is a line
		// of length d ending at ([1].X - r, [1].Y), a quarter arc around [1] (GDI+ start -180,
		// sweep 90) to ([1].X, [1].Y - r), and a line of length d onward in +X, forming one
		// continuous red polyline.
		if (((Zabieg2D)Zabiegi[0]).PokazSciezke)
		{
			Pen penSciezki = new Pen(Color.Red, (float)widthPenSciezka);
			if (((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka > 0f)
			{
				g.DrawLine(penSciezki, arrKeyPoints[1].X - ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka * s, arrKeyPoints[1].Y + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu * s, arrKeyPoints[1].X - ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka * s, arrKeyPoints[1].Y);
				g.DrawArc(penSciezki, arrKeyPoints[1].X - ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka * s, arrKeyPoints[1].Y - ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka * s, ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka * s * 2f, ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka * s * 2f, -180f, 90f);
				g.DrawLine(penSciezki, arrKeyPoints[1].X, arrKeyPoints[1].Y - ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka * s, arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu * s, arrKeyPoints[1].Y - ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka * s);
			}
		}

		// Winder tread outlines come from StopnieFullInfo as coordinates relative to [1], with
		// model Y pointing opposite to drawing Y, which is why Y is subtracted. Only the first of
		// consecutive entries sharing a NumStopnia is drawn. Because ostatniNumStopnia starts at
		// 0, a leading entry numbered 0 is skipped too.
		sciezkaStopnia = new GraphicsPath();
		float x = arrKeyPoints[1].X;
		float y = arrKeyPoints[1].Y;
		int ostatniNumStopnia = 0;
		StopienInfo stopienInfo = new StopienInfo(0, 0);
		// indeksStopnia counts every entry, skipped ones included, so the first entry is index 0.
		int indeksStopnia = -1;
		foreach (StopienInfo stopnieFullInfo in ((Zabieg2D)Zabiegi[0]).StopnieFullInfo)
		{
			indeksStopnia++;
			if (ostatniNumStopnia == stopnieFullInfo.NumStopnia)
			{
				continue;
			}

			sciezkaStopnia.Reset();
			List<Punkt> wspolrzedne = stopnieFullInfo.Wspolrzedne;
			// Connects consecutive points, and CloseFigure joins the last point to the first. A
			// list with fewer than two points adds no lines.
			for (int k = 0; k < checked(stopnieFullInfo.Wspolrzedne.Count - 1); k++)
			{
				sciezkaStopnia.AddLine(x + (float)wspolrzedne[k].X * s, y - (float)wspolrzedne[k].Y * s, x + (float)wspolrzedne[k + 1].X * s, y - (float)wspolrzedne[k + 1].Y * s);
			}
			sciezkaStopnia.CloseFigure();
			g.DrawPath(penKreskowane, sciezkaStopnia);
			ostatniNumStopnia = stopnieFullInfo.NumStopnia;
			if (!((Bieg2D)Biegi[0]).Stopien.IsPodstopnica)
			{
				continue;
			}

			// Looks for the riser entry with the same NumStopnia. If none matches, wspolrzedne
			// still holds the tread's own points, and the riser lines below are taken from those.
			// At least four points are needed either way.
			foreach (StopienInfo podstopnieInfo in ((Zabieg2D)Zabiegi[0]).PodstopnieInfo)
			{
				if (podstopnieInfo.NumStopnia != stopnieFullInfo.NumStopnia)
				{
					continue;
				}

				stopienInfo = podstopnieInfo;
				wspolrzedne = stopienInfo.Wspolrzedne;
				break;
			}
			// Riser lines run from point 0 to point 3 and from point 1 to point 2. The second is
			// skipped under the same SzerokoscPlus rule as the straight steps, except for the very
			// first winder when no straight steps come before it.
			pktPodstA.X = x + (float)wspolrzedne[0].X * s;
			pktPodstA.Y = y - (float)wspolrzedne[0].Y * s;
			pktPodstB.X = x + (float)wspolrzedne[3].X * s;
			pktPodstB.Y = y - (float)wspolrzedne[3].Y * s;
			g.DrawLine(penKreskowane, pktPodstA, pktPodstB);
			if ((indeksStopnia == 0 && liczbaStopniPrzed == 0) || nosek + gruboscPodstopnicy != szerokoscPlus)
			{
				pktPodstA.X = x + (float)wspolrzedne[1].X * s;
				pktPodstA.Y = y - (float)wspolrzedne[1].Y * s;
				pktPodstB.X = x + (float)wspolrzedne[2].X * s;
				pktPodstB.Y = y - (float)wspolrzedne[2].Y * s;
				g.DrawLine(penKreskowane, pktPodstA, pktPodstB);
			}
		}

		// An odd winder count is rounded up to an even number of StopnieZabInfo entries, for
		// example 5 to 6, so StopnieZabInfo needs at least that many entries. Each entry is drawn
		// as the solid quadrilateral 0-1-2-3-0.
		int liczbaZabiegowych = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych;
		int liczbaZabiegowychParzysta = (liczbaZabiegowych % 2 == 0) ? liczbaZabiegowych : liczbaZabiegowych + 1;
		for (int l = 0; l < liczbaZabiegowychParzysta; l = checked(l + 1))
		{
			for (int m = 0; m < 3; m = checked(m + 1))
			{
				g.DrawLine(pen, arrKeyPoints[1].X + (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[l].Wspolrzedne[m].X * s, arrKeyPoints[1].Y - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[l].Wspolrzedne[m].Y * s, arrKeyPoints[1].X + (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[l].Wspolrzedne[checked(m + 1)].X * s, arrKeyPoints[1].Y - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[l].Wspolrzedne[checked(m + 1)].Y * s);
			}
			g.DrawLine(pen, arrKeyPoints[1].X + (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[l].Wspolrzedne[3].X * s, arrKeyPoints[1].Y - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[l].Wspolrzedne[3].Y * s, arrKeyPoints[1].X + (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[l].Wspolrzedne[0].X * s, arrKeyPoints[1].Y - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[l].Wspolrzedne[0].Y * s);
		}

		if (!((Bieg2D)Biegi[0]).OstStopienNaWysKond)
		{
			g.DrawLine(penKreskowane, arrKeyPoints[2].X - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s, arrKeyPoints[2].Y + wciecieNaStopniceWewn * s, arrKeyPoints[2].X - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s, arrKeyPoints[6].Y - wciecieNaStopnice * s);
			if (((Bieg2D)Biegi[0]).Stopien.IsPodstopnica)
			{
				pktPodstA.X = arrKeyPoints[2].X - szerokoscPlus * s + nosek * s;
				pktPodstA.Y = arrKeyPoints[1].Y;
				pktPodstB.X = pktPodstA.X;
				pktPodstB.Y = arrKeyPoints[6].Y;
				g.DrawLine(penKreskowane, pktPodstA, pktPodstB);
				if (nosek + gruboscPodstopnicy != szerokoscPlus)
				{
					pktPodstA.X = arrKeyPoints[2].X - szerokoscPlus * s + nosek * s + gruboscPodstopnicy * s;
					pktPodstA.Y = arrKeyPoints[1].Y;
					pktPodstB.X = pktPodstA.X;
					pktPodstB.Y = arrKeyPoints[6].Y;
					g.DrawLine(penKreskowane, pktPodstA, pktPodstB);
				}
			}
			g.DrawLine(pen, arrKeyPoints[2].X - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s, arrKeyPoints[2].Y, arrKeyPoints[2].X - ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s, arrKeyPoints[6].Y);
		}

		// With an odd count, the [1]–[6] diagonal is painted over in the background colour, hiding
		// that line where the paired entries meet.
		if (checked(liczbaZabiegowych % 2) != 0)
		{
			g.DrawLine(new Pen(Podglad.KolorUzytk.Tlo, 1f), arrKeyPoints[1].X, arrKeyPoints[1].Y, arrKeyPoints[6].X, arrKeyPoints[6].Y);
		}

		// Winder labels come in two halves. The first covers entries 0 to ceil(n/2) - 1. The
		// second starts after them, skipping one entry when n is odd. Example: n 5 gives entries
		// 0–2, then 4–5, five labels in all with entry 3 skipped; n 4 gives 0–1, then 2–3.
		if (Opis.NumeracjaStopni.Pokaz)
		{
			PointF punkt = default;
			int numerStopnia = ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed;
			int polowaZabiegowych;
			if (checked(liczbaZabiegowych % 2) == 0)
			{
				polowaZabiegowych = liczbaZabiegowych / 2;
			}
			else
			{
				polowaZabiegowych = liczbaZabiegowych / 2 + 1;
			}
			for (int n = 0; n < polowaZabiegowych; n = checked(n + 1))
			{
				float przesuniecie;
				if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
				{
					// The label is moved OdstepOdKrawPrawej along X from the slanted front edge
					// (point 0 to point 3). przesuniecie adds the matching rise, offset * |dy| /
					// |dx|, so the label keeps its distance from that edge. Example: offset 10, dy
					// 20, dx 80 gives a rise of 2.5.
					przesuniecie = Opis.NumeracjaStopni.OdstepOdKrawPrawej * s * Math.Abs((float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[3].Y * s - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[0].Y * s) / Math.Abs((float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[3].X * s - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[0].X * s);
					punkt.X = arrKeyPoints[1].X + (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[0].X * s;
					punkt.Y = arrKeyPoints[1].Y - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[0].Y * s;
					pktOpisu.X = punkt.X - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
					pktOpisu.Y = punkt.Y - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s - przesuniecie;
				}
				else
				{
					przesuniecie = Opis.NumeracjaStopni.OdstepOdKrawLewej * s * Math.Abs((float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[3].Y * s - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[0].Y * s) / Math.Abs((float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[3].X * s - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[0].X * s);
					punkt.X = arrKeyPoints[1].X + (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[3].X * s;
					punkt.Y = arrKeyPoints[1].Y - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[3].Y * s;
					pktOpisu.X = punkt.X + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
					pktOpisu.Y = punkt.Y - Opis.NumeracjaStopni.OdstepOdKrawStopnia * s + przesuniecie;
				}

				g.TranslateTransform(pktOpisu.X, pktOpisu.Y);
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.ScaleTransform(-1f, 1f);
				}
				// The text is turned to follow the front edge: atan(dy / flight width), converted
				// from radians to degrees by 180/π. Both values are unscaled, so s drops out.
				// Example: dy 40, width 80 gives about 26.57°. The angle is negated in the
				// mirrored case.
				float roznicaY = (float)(((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[3].Y - ((Zabieg2D)Zabiegi[0]).StopnieZabInfo[n].Wspolrzedne[0].Y);
				float szerBiegu = ((Bieg2D)Biegi[0]).Szerokosc;
				float katObrotu = (float)(Math.Atan(roznicaY / szerBiegu) * 57.29577951308232);
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.RotateTransform(0f - katObrotu);
				}
				else
				{
					g.RotateTransform(katObrotu);
				}
				numerStopnia = checked(numerStopnia + 1);
				string kotaWys = $"{(float)numerStopnia * ((Bieg2D)Biegi[0]).Stopien.Wysokosc:F2}";
				string numer = $"{numerStopnia:F0}";
				string opis = $"{numerStopnia:F0}" + " +" + kotaWys + "";
				opis = ((!Opis.NumeracjaStopni.PokazKotyWys) ? numer : (numer + " +" + kotaWys + ""));
				g.DrawString(opis, czcionka, solidBrush, new PointF(0f, 0f), stringFormat);
				// GDI+ removes a saved state once it is restored, so Save is called again to keep
				// a usable state in gsPanOrigin for the next label.
				UstawUkladWspolrz(c, g);
				g.Restore(gsPanOrigin);
				gsPanOrigin = g.Save();
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.TranslateTransform(szerokoscObszaru, 0f);
					g.ScaleTransform(-1f, 1f);
				}
			}

			// An odd count skips the entry just after the first half; as the even entry count is
			// the end bound, this gives exactly n labels.
			int startDrugiejPolowy = ((checked(liczbaZabiegowych % 2) == 0) ? polowaZabiegowych : (polowaZabiegowych + 1));
			int koniecDrugiejPolowy = liczbaZabiegowychParzysta;
			for (int nr = startDrugiejPolowy; nr < koniecDrugiejPolowy; nr = checked(nr + 1))
			{
				if (Opis.NumeracjaStopni.KtoraKrawedz == 1)
				{
					// The second half's front edges lie closer to the other axis, so the ratio is
					// inverted (|dx| / |dy|) and the correction shifts the label along X instead
					// of Y.
					float przesuniecie = Opis.NumeracjaStopni.OdstepOdKrawPrawej * s * Math.Abs((float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[3].X * s - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[0].X * s) / Math.Abs((float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[3].Y * s - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[0].Y * s);
					punkt.X = arrKeyPoints[1].X + (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[0].X * s;
					punkt.Y = arrKeyPoints[1].Y - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[0].Y * s;
					pktOpisu.X = punkt.X + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s - przesuniecie;
					pktOpisu.Y = punkt.Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
				}
				else
				{
					float przesuniecie = Opis.NumeracjaStopni.OdstepOdKrawLewej * s * Math.Abs((float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[3].X * s - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[0].X * s) / Math.Abs((float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[3].Y * s - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[0].Y * s);
					punkt.X = arrKeyPoints[1].X + (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[3].X * s;
					punkt.Y = arrKeyPoints[1].Y - (float)((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[3].Y * s;
					pktOpisu.X = punkt.X + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s + przesuniecie;
					pktOpisu.Y = punkt.Y + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
				}

				g.TranslateTransform(pktOpisu.X, pktOpisu.Y);
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.ScaleTransform(-1f, 1f);
				}
				float roznicaX = (float)(((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[0].X - ((Zabieg2D)Zabiegi[0]).StopnieZabInfo[nr].Wspolrzedne[3].X);
				float szerBiegu = ((Bieg2D)Biegi[0]).Szerokosc;
				// atan(flight width / (x0 - x3)) turns the text to follow this half's edges.
				// Example: width 80, x difference 40 gives about 63.43°.
				float katObrotu = (float)(Math.Atan(szerBiegu / roznicaX) * 57.29577951308232);
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.RotateTransform(0f - katObrotu);
				}
				else
				{
					g.RotateTransform(katObrotu);
				}
				numerStopnia = checked(numerStopnia + 1);
				string kotaWys = $"{(float)numerStopnia * ((Bieg2D)Biegi[0]).Stopien.Wysokosc:F2}";
				string numer = $"{numerStopnia:F0}";
				string opis = $"{numerStopnia:F0}" + " +" + kotaWys + "";
				opis = ((!Opis.NumeracjaStopni.PokazKotyWys) ? numer : (numer + " +" + kotaWys + ""));
				g.DrawString(opis, czcionka, solidBrush, new PointF(0f, 0f), stringFormat);
				UstawUkladWspolrz(c, g);
				g.Restore(gsPanOrigin);
				gsPanOrigin = g.Save();
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.TranslateTransform(szerokoscObszaru, 0f);
					g.ScaleTransform(-1f, 1f);
				}
			}
		}

		//*Porecze ORAZ POLICZKI
		GraphicsPath sciezkaElementu = new GraphicsPath();

		sciezkaElementu.AddLines(new PointF[4] { arrKeyPoints_OsiePoliczkow[7], arrKeyPoints_OsiePoliczkow[6], arrKeyPoints_OsiePoliczkow[5], arrKeyPoints_OsiePoliczkow[4] });
		sciezkaElementu.Reset();
		sciezkaElementu.AddLines(new PointF[4] { arrKeyPoints_OsiePoliczkow[0], arrKeyPoints_OsiePoliczkow[1], arrKeyPoints_OsiePoliczkow[2], arrKeyPoints_OsiePoliczkow[3] });
		// Each stringer is traced first with a background pen and then with the dashed pen, so the
		// gaps of the dash pattern show the background, not lines drawn earlier. The extra segment
		// goes from outline point 1 towards -X by the stringer thickness Grubosc * s.
		if (Policzki.PoliczkiCollection[0].Pokaz)
		{
			sciezkaElementu.Reset();
			sciezkaElementu.AddLines(arrKeyPoints_PoliczekZewn);
			sciezkaElementu.CloseFigure();
			Pen penPoliczka = new Pen(Podglad.KolorUzytk.Policzki);
			penPoliczka.DashStyle = WzorLinii;
			g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaElementu);
			g.DrawPath(penPoliczka, sciezkaElementu);
			float grubosc = Policzki.PoliczkiCollection[0].Grubosc;
			g.DrawLine(penPoliczka, arrKeyPoints_PoliczekZewn[1], new PointF(arrKeyPoints_PoliczekZewn[1].X - grubosc * s, arrKeyPoints_PoliczekZewn[1].Y));
		}
		if (Policzki.PoliczkiCollection[1].Pokaz)
		{
			sciezkaElementu.Reset();
			sciezkaElementu.AddLines(arrKeyPoints_PoliczekWewn);
			sciezkaElementu.CloseFigure();
			Pen penPoliczka = new Pen(Podglad.KolorUzytk.Policzki);
			penPoliczka.DashStyle = WzorLinii;
			g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaElementu);
			g.DrawPath(penPoliczka, sciezkaElementu);
			float grubosc = Policzki.PoliczkiCollection[1].Grubosc;
			g.DrawLine(penPoliczka, arrKeyPoints_PoliczekWewn[1], new PointF(arrKeyPoints_PoliczekWewn[1].X - grubosc * s, arrKeyPoints_PoliczekWewn[1].Y));
		}
		sciezkaElementu.Reset();
		sciezkaElementu.AddLines(new PointF[4] { arrKeyPoints_OsiePoreczy[7], arrKeyPoints_OsiePoreczy[6], arrKeyPoints_OsiePoreczy[5], arrKeyPoints_OsiePoreczy[4] });
		sciezkaElementu.Reset();
		sciezkaElementu.AddLines(new PointF[4] { arrKeyPoints_OsiePoreczy[0], arrKeyPoints_OsiePoreczy[1], arrKeyPoints_OsiePoreczy[2], arrKeyPoints_OsiePoreczy[3] });
		// With UkryjLinie, the handrail outline is filled with the background colour first, so
		// tread and riser lines under it vanish; otherwise only the outline is traced, as for the
		// stringers.
		if (Porecze.PoreczeCollection[0].Pokaz)
		{
			sciezkaElementu.Reset();
			sciezkaElementu.AddLines(arrKeyPoints_PoreczZewn);
			sciezkaElementu.CloseFigure();
			Pen penPoreczy = new Pen(Podglad.KolorUzytk.Porecze);
			penPoreczy.DashStyle = WzorLinii;
			if (Porecze.UkryjLinie)
			{
				g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sciezkaElementu);
				g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaElementu);
				g.DrawPath(penPoreczy, sciezkaElementu);
			}
			else
			{
				g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaElementu);
				g.DrawPath(penPoreczy, sciezkaElementu);
			}
		}
		if (Porecze.PoreczeCollection[1].Pokaz)
		{
			sciezkaElementu.Reset();
			sciezkaElementu.AddLines(arrKeyPoints_PoreczWewn);
			sciezkaElementu.CloseFigure();
			Pen penPoreczy = new Pen(Podglad.KolorUzytk.Porecze);
			penPoreczy.DashStyle = WzorLinii;
			if (Porecze.UkryjLinie)
			{
				g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), sciezkaElementu);
				g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaElementu);
				g.DrawPath(penPoreczy, sciezkaElementu);
			}
			else
			{
				g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), sciezkaElementu);
				g.DrawPath(penPoreczy, sciezkaElementu);
			}
		}
		//*LINIA BIEGU

		if (LiniaBiegu.Pokaz)
		{
			// Walking-line points: [0] is [7] moved by OdstepOdKrawZewn in X. [1] is [6] moved by
			// it in X and Y. [2] is at the height of [1], at [2].X, less the arrow height for a
			// Trojkat head, and then pulled back by SzerokoscPlus, or by a whole tread plus
			// SzerokoscPlus when the last step is at floor level. [3] repeats [2].
			PointF[] ptsLiniaBiegu = new PointF[4];
			ptsLiniaBiegu[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
			ptsLiniaBiegu[0].Y = arrKeyPoints[7].Y;
			ptsLiniaBiegu[1].X = arrKeyPoints[6].X + LiniaBiegu.OdstepOdKrawZewn * s;
			ptsLiniaBiegu[1].Y = arrKeyPoints[6].Y + LiniaBiegu.OdstepOdKrawZewn * s;
			if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
			{
				ptsLiniaBiegu[2].X = arrKeyPoints[2].X;
				ptsLiniaBiegu[2].Y = ptsLiniaBiegu[1].Y;
			}
			else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
			{
				ptsLiniaBiegu[2].X = arrKeyPoints[2].X - LiniaBiegu.GrotStrzalki.Wysokosc * s;
				ptsLiniaBiegu[2].Y = ptsLiniaBiegu[1].Y;
			}
			if (((Bieg2D)Biegi[0]).OstStopienNaWysKond)
			{
				ptsLiniaBiegu[2].X = ptsLiniaBiegu[2].X - (((Bieg2D)Biegi[0]).Stopien.Szerokosc * s + szerokoscPlus * s);
			}
			else
			{
				ptsLiniaBiegu[2].X -= szerokoscPlus * s;
			}
			ptsLiniaBiegu[3].X = ptsLiniaBiegu[2].X;
			ptsLiniaBiegu[3].Y = ptsLiniaBiegu[2].Y;
			// The points are stored in Podglad so the geometry below, and other code reading
			// Podglad, uses this call's values. The target array needs at least four entries.
			for (int idx = 0; idx < 4; idx = checked(idx + 1))
			{
				Podglad.arrKeyPoints_LiniaBiegu[idx].X = ptsLiniaBiegu[idx].X;
				Podglad.arrKeyPoints_LiniaBiegu[idx].Y = ptsLiniaBiegu[idx].Y;
			}
			Pen p = new Pen(Podglad.KolorUzytk.LiniaBiegu);
			// The start marker is a circle of radius Promien * s centred on walking-line point 0,
			// filled or outlined according to Wypelnienie.
			float promien = LiniaBiegu.PunktZaczepienia.Promien;
			PointF pktZaczepienia = new Point(0, 0);
			pktZaczepienia.X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
			pktZaczepienia.Y = arrKeyPoints[7].Y;
			if (LiniaBiegu.PunktZaczepienia.Wypelnienie)
			{
				g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), pktZaczepienia.X - promien * s, pktZaczepienia.Y - promien * s, promien * 2f * s, promien * 2f * s);
			}
			else
			{
				g.DrawEllipse(p, pktZaczepienia.X - promien * s, pktZaczepienia.Y - promien * s, promien * 2f * s, promien * 2f * s);
			}

			c2dLine liniaDolna = new c2dLine(new PointF(0f, 0f), new PointF(0f, 0f));
			c2dLine liniaSrodkowa = new c2dLine(new PointF(0f, 0f), new PointF(0f, 0f));
			c2dLine liniaGorna = new c2dLine(new PointF(0f, 0f), new PointF(0f, 0f));
			c2dArc lukBiegu = new c2dArc(new PointF(0f, 0f), 0f, 0f, 0f);
			c2dArc lukPomocniczy = new c2dArc(new PointF(0f, 0f), 0f, 0f, 0f);
			// The shared list is cleared so that only the objects built in this call are drawn at
			// the end.
			c2dGeometry.Clear();
			PointF ptPocz = new PointF(Podglad.arrKeyPoints_LiniaBiegu[0].X, Podglad.arrKeyPoints_LiniaBiegu[0].Y);
			// The end Y is taken from Podglad.arrKeyPoints[1], not from the arrKeyPoints
			// parameter, and the arc centre below comes from the same Podglad array.
			PointF ptKon = new PointF(Podglad.arrKeyPoints_LiniaBiegu[1].X, Podglad.arrKeyPoints[1].Y);
			c2dLine = new c2dLine(p, ptPocz, ptKon);
			c2dGeometry.Add(c2dLine);
			liniaDolna = c2dLine;
			PointF srodekLuku = new PointF(Podglad.arrKeyPoints[1].X, Podglad.arrKeyPoints[1].Y);
			// The radius is the X distance from the arc centre to walking-line point 1. The arc
			// gets the angles 180 and 270, and the next line starts where its other end lies, at
			// the height of point 1.
			float promienLuku = srodekLuku.X - Podglad.arrKeyPoints_LiniaBiegu[1].X;
			lukBiegu = new c2dArc(p, srodekLuku, promienLuku, 180f, 270f);
			c2dGeometry.Add(lukBiegu);
			ptPocz = new PointF(Podglad.arrKeyPoints[1].X, Podglad.arrKeyPoints_LiniaBiegu[1].Y);
			ptKon = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X, Podglad.arrKeyPoints_LiniaBiegu[2].Y);
			c2dLine = new c2dLine(p, ptPocz, ptKon);
			c2dGeometry.Add(c2dLine);
			liniaSrodkowa = c2dLine;
			// DwieLinie head: two lines back from the tip at point 2. Example: Wysokosc 10,
			// Szerokosc 6, s 1, tip (300,100) gives ends at (290,97) and (290,103).
			if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie)
			{
				ptPocz = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X, Podglad.arrKeyPoints_LiniaBiegu[2].Y);
				ptKon = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X - LiniaBiegu.GrotStrzalki.Wysokosc * s, Podglad.arrKeyPoints_LiniaBiegu[2].Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
				c2dLine = new c2dLine(p, ptPocz, ptKon);
				c2dGeometry.Add(c2dLine);
				ptPocz = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X, Podglad.arrKeyPoints_LiniaBiegu[2].Y);
				ptKon = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X - LiniaBiegu.GrotStrzalki.Wysokosc * s, Podglad.arrKeyPoints_LiniaBiegu[2].Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
				c2dLine = new c2dLine(p, ptPocz, ptKon);
				c2dGeometry.Add(c2dLine);
			}
			else if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
			{
				PointF[] ptsGrot = new PointF[3];
				ptPocz = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X + LiniaBiegu.GrotStrzalki.Wysokosc * s, Podglad.arrKeyPoints_LiniaBiegu[2].Y);
				ptKon = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X, Podglad.arrKeyPoints_LiniaBiegu[2].Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
				c2dLine = new c2dLine(p, ptPocz, ptKon);
				c2dGeometry.Add(c2dLine);
				ptsGrot[0] = c2dLine.StartPt;
				ptsGrot[1] = c2dLine.EndPt;

				ptPocz = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X + LiniaBiegu.GrotStrzalki.Wysokosc * s, Podglad.arrKeyPoints_LiniaBiegu[2].Y);
				ptKon = new PointF(Podglad.arrKeyPoints_LiniaBiegu[2].X, Podglad.arrKeyPoints_LiniaBiegu[2].Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
				c2dLine = new c2dLine(p, ptPocz, ptKon);
				c2dGeometry.Add(c2dLine);
				ptsGrot[2] = c2dLine.EndPt;

				ptPocz = ptKon;
				ptKon = new PointF(ptPocz.X, ptPocz.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s);
				c2dLine = new c2dLine(p, ptPocz, ptKon);
				c2dGeometry.Add(c2dLine);
				if (LiniaBiegu.GrotStrzalki.Wypelnienie && (!LiniePrzekroju.Pokaz || LiniePrzekroju.Typ != 0))
				{
					c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
					c2dGeometry.Add(c2dSolid);
				}
			}
			// The section line is intersected with the straight part of the walking line chosen by
			// PolozenieWgBiegu. A result equal to PointF.Empty, that is (0,0), is read as no hit,
			// so a crossing exactly at the origin counts as none.
			if (LiniePrzekroju.Pokaz)
			{
				PointF ptStart = new PointF(LiniePrzekroju.arrKeyPoints[0].X, LiniePrzekroju.arrKeyPoints[0].Y);
				PointF ptEnd = new PointF(LiniePrzekroju.arrKeyPoints[1].X, LiniePrzekroju.arrKeyPoints[1].Y);
				c2dLine = new c2dLine(ptStart, ptEnd);
				c2dLine liniaPrzekroju = c2dLine;
				PointF ptIsection = new PointF(0f, 0f);
				PointF ptIsection2 = new PointF(0f, 0f);
				if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
				{
					liniaPrzekroju.Intersect(liniaDolna, ref ptIsection, ref ptIsection2);
				}
				else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
				{
					liniaPrzekroju.Intersect(liniaSrodkowa, ref ptIsection, ref ptIsection2);
				}
				else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
				{
					liniaPrzekroju.Intersect(liniaGorna, ref ptIsection, ref ptIsection2);
				}

				// Arrows at the crossing are built around ptIsection. For Dolne and Gorne they are
				// rotated 180° about it, so the head points the other way; Srodkowe keeps the
				// unrotated head along X. The Trojkat base line and the fill follow the same rules
				// as the walking-line head.
				if (ptIsection != PointF.Empty)
				{
					PointF[] ptsGrot = new PointF[3];
					if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
					{
						ptStart = ptIsection;
						ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dLine.Rotate(180f, ptIsection);
						c2dGeometry.Add(c2dLine);
						ptsGrot[0] = c2dLine.StartPt;
						ptsGrot[1] = c2dLine.EndPt;
						ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dLine.Rotate(180f, ptIsection);
						c2dGeometry.Add(c2dLine);
						ptsGrot[2] = c2dLine.EndPt;
						if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
						{
							ptStart = ptEnd;
							ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(180f, ptIsection);
							c2dGeometry.Add(c2dLine);
							if (LiniaBiegu.GrotStrzalki.Wypelnienie)
							{
								c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
								c2dGeometry.Add(c2dSolid);
							}
						}
					}
					else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
					{
						ptStart = ptIsection;
						ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dGeometry.Add(c2dLine);
						ptsGrot[0] = c2dLine.StartPt;
						ptsGrot[1] = c2dLine.EndPt;
						ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dGeometry.Add(c2dLine);
						ptsGrot[2] = c2dLine.EndPt;
						if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
						{
							ptStart = ptEnd;
							ptEnd = new PointF(ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dGeometry.Add(c2dLine);
							if (LiniaBiegu.GrotStrzalki.Wypelnienie)
							{
								c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
								c2dGeometry.Add(c2dSolid);
							}
						}
					}
					else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
					{
						ptStart = ptIsection;
						ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dLine.Rotate(180f, ptIsection);
						c2dGeometry.Add(c2dLine);
						ptsGrot[0] = c2dLine.StartPt;
						ptsGrot[1] = c2dLine.EndPt;
						ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dLine.Rotate(180f, ptIsection);
						c2dGeometry.Add(c2dLine);
						ptsGrot[2] = c2dLine.EndPt;
						if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
						{
							ptStart = ptEnd;
							ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(180f, ptIsection);
							c2dGeometry.Add(c2dLine);
							if (LiniaBiegu.GrotStrzalki.Wypelnienie)
							{
								c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
								c2dGeometry.Add(c2dSolid);
							}
						}
					}
				}
				else if (ptIsection2 != PointF.Empty)
				{
					PointF[] ptsGrot = new PointF[3];
					if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
					{
						ptStart = ptIsection2;
						ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dLine.Rotate(180f, ptIsection2);
						c2dGeometry.Add(c2dLine);
						ptsGrot[0] = c2dLine.StartPt;
						ptsGrot[1] = c2dLine.EndPt;
						ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dLine.Rotate(180f, ptIsection2);
						c2dGeometry.Add(c2dLine);
						ptsGrot[2] = c2dLine.EndPt;
						if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
						{
							ptStart = ptEnd;
							ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(180f, ptIsection2);
							c2dGeometry.Add(c2dLine);
							if (LiniaBiegu.GrotStrzalki.Wypelnienie)
							{
								c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
								c2dGeometry.Add(c2dSolid);
							}
						}
					}
					else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
					{
						ptStart = ptIsection2;
						ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dGeometry.Add(c2dLine);
						ptsGrot[0] = c2dLine.StartPt;
						ptsGrot[1] = c2dLine.EndPt;
						ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dGeometry.Add(c2dLine);
						ptsGrot[2] = c2dLine.EndPt;
						if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
						{
							ptStart = ptEnd;
							ptEnd = new PointF(ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dGeometry.Add(c2dLine);
							if (LiniaBiegu.GrotStrzalki.Wypelnienie)
							{
								c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
								c2dGeometry.Add(c2dSolid);
							}
						}
					}
					else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
					{
						ptStart = ptIsection2;
						ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dLine.Rotate(180f, ptIsection2);
						c2dGeometry.Add(c2dLine);
						ptsGrot[0] = c2dLine.StartPt;
						ptsGrot[1] = c2dLine.EndPt;
						ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
						c2dLine = new c2dLine(p, ptStart, ptEnd);
						c2dLine.Rotate(180f, ptIsection2);
						c2dGeometry.Add(c2dLine);
						ptsGrot[2] = c2dLine.EndPt;
						if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
						{
							ptStart = ptEnd;
							ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(180f, ptIsection2);
							c2dGeometry.Add(c2dLine);
							if (LiniaBiegu.GrotStrzalki.Wypelnienie)
							{
								c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
								c2dGeometry.Add(c2dSolid);
							}
						}
					}
				}
				else
				{
					float katLinii = 0f;
					c2dArc lukPierwszy = new c2dArc(lukBiegu.CenterPt, lukBiegu.Radius, 180f, 270f);
					liniaPrzekroju.Intersect(lukPierwszy, ref ptIsection, ref ptIsection2);
					if (ptIsection != PointF.Empty)
					{
						PointF[] ptsGrot = new PointF[3];
						katLinii = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(lukPierwszy.CenterPt, ptIsection));
						if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
						{
							ptStart = ptIsection;
							ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(katLinii, ptIsection);
							c2dGeometry.Add(c2dLine);
							ptsGrot[0] = c2dLine.StartPt;
							ptsGrot[1] = c2dLine.EndPt;
							ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(katLinii, ptIsection);
							c2dGeometry.Add(c2dLine);
							ptsGrot[2] = c2dLine.EndPt;
							if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
							{
								ptStart = ptEnd;
								ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(katLinii, ptIsection);
								c2dGeometry.Add(c2dLine);
								if (LiniaBiegu.GrotStrzalki.Wypelnienie)
								{
									c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
									c2dGeometry.Add(c2dSolid);
								}
							}
						}
						else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
						{
							ptStart = ptIsection;
							ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(90f + katLinii, ptIsection);
							c2dGeometry.Add(c2dLine);
							ptsGrot[0] = c2dLine.StartPt;
							ptsGrot[1] = c2dLine.EndPt;
							ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(90f + katLinii, ptIsection);
							c2dGeometry.Add(c2dLine);
							ptsGrot[2] = c2dLine.EndPt;
							if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
							{
								ptStart = ptEnd;
								ptEnd = new PointF(ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(90f + katLinii, ptIsection);
								c2dGeometry.Add(c2dLine);
								if (LiniaBiegu.GrotStrzalki.Wypelnienie)
								{
									c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
									c2dGeometry.Add(c2dSolid);
								}
							}
						}
					}
					else if (ptIsection2 != PointF.Empty)
					{
						PointF[] ptsGrot = new PointF[3];
						katLinii = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(lukPierwszy.CenterPt, ptIsection2));
						if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
						{
							ptStart = ptIsection2;
							ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(katLinii, ptIsection2);
							c2dGeometry.Add(c2dLine);
							ptsGrot[0] = c2dLine.StartPt;
							ptsGrot[1] = c2dLine.EndPt;
							ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(katLinii, ptIsection2);
							c2dGeometry.Add(c2dLine);
							ptsGrot[2] = c2dLine.EndPt;
							if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
							{
								ptStart = ptEnd;
								ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(katLinii, ptIsection2);
								c2dGeometry.Add(c2dLine);
								if (LiniaBiegu.GrotStrzalki.Wypelnienie)
								{
									c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
									c2dGeometry.Add(c2dSolid);
								}
							}
						}
						else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
						{
							ptStart = ptIsection2;
							ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(90f + katLinii, ptIsection2);
							c2dGeometry.Add(c2dLine);
							ptsGrot[0] = c2dLine.StartPt;
							ptsGrot[1] = c2dLine.EndPt;
							ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
							c2dLine = new c2dLine(p, ptStart, ptEnd);
							c2dLine.Rotate(90f + katLinii, ptIsection2);
							c2dGeometry.Add(c2dLine);
							ptsGrot[2] = c2dLine.EndPt;
							if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
							{
								ptStart = ptEnd;
								ptEnd = new PointF(ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(90f + katLinii, ptIsection2);
								c2dGeometry.Add(c2dLine);
								if (LiniaBiegu.GrotStrzalki.Wypelnienie)
								{
									c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
									c2dGeometry.Add(c2dSolid);
								}
							}
						}
					}
					else
					{
						c2dArc lukDrugi = new c2dArc(lukPomocniczy.CenterPt, lukPomocniczy.Radius, 270f, 360f);
						liniaPrzekroju.Intersect(lukDrugi, ref ptIsection, ref ptIsection2);
						if (ptIsection != PointF.Empty)
						{
							PointF[] ptsGrot = new PointF[3];
							katLinii = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(lukDrugi.CenterPt, ptIsection));
							if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
							{
								ptStart = ptIsection;
								ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(katLinii - 270f, ptIsection);
								c2dGeometry.Add(c2dLine);
								ptsGrot[0] = c2dLine.StartPt;
								ptsGrot[1] = c2dLine.EndPt;
								ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(katLinii - 270f, ptIsection);
								c2dGeometry.Add(c2dLine);
								ptsGrot[2] = c2dLine.EndPt;
								if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
								{
									ptStart = ptEnd;
									ptEnd = new PointF(ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s);
									c2dLine = new c2dLine(p, ptStart, ptEnd);
									c2dLine.Rotate(katLinii - 270f, ptIsection);
									c2dGeometry.Add(c2dLine);
									if (LiniaBiegu.GrotStrzalki.Wypelnienie)
									{
										c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
										c2dGeometry.Add(c2dSolid);
									}
								}
							}
							else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
							{
								ptStart = ptIsection;
								ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(180f - (360f - katLinii), ptIsection);
								c2dGeometry.Add(c2dLine);
								ptsGrot[0] = c2dLine.StartPt;
								ptsGrot[1] = c2dLine.EndPt;
								ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(180f - (360f - katLinii), ptIsection);
								c2dGeometry.Add(c2dLine);
								ptsGrot[2] = c2dLine.EndPt;
								if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
								{
									ptStart = ptEnd;
									ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y);
									c2dLine = new c2dLine(p, ptStart, ptEnd);
									c2dLine.Rotate(180f - (360f - katLinii), ptIsection);
									c2dGeometry.Add(c2dLine);
									if (LiniaBiegu.GrotStrzalki.Wypelnienie)
									{
										c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
										c2dGeometry.Add(c2dSolid);
									}
								}
							}
						}
						else if (ptIsection2 != PointF.Empty)
						{
							PointF[] ptsGrot = new PointF[3];
							katLinii = c2dGoodies.GetAngle_LineToXaxis(new c2dLine(lukDrugi.CenterPt, ptIsection2));
							if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe)
							{
								ptStart = ptIsection2;
								ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(katLinii - 270f, ptIsection2);
								c2dGeometry.Add(c2dLine);
								ptsGrot[0] = c2dLine.StartPt;
								ptsGrot[1] = c2dLine.EndPt;
								ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(katLinii - 270f, ptIsection2);
								c2dGeometry.Add(c2dLine);
								ptsGrot[2] = c2dLine.EndPt;
								if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
								{
									ptStart = ptEnd;
									ptEnd = new PointF(ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s);
									c2dLine = new c2dLine(p, ptStart, ptEnd);
									c2dLine.Rotate(katLinii - 270f, ptIsection2);
									c2dGeometry.Add(c2dLine);
									if (LiniaBiegu.GrotStrzalki.Wypelnienie)
									{
										c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
										c2dGeometry.Add(c2dSolid);
									}
								}
							}
							else if (LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne)
							{
								ptStart = ptIsection2;
								ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(180f - (360f - katLinii), ptIsection2);
								c2dGeometry.Add(c2dLine);
								ptsGrot[0] = c2dLine.StartPt;
								ptsGrot[1] = c2dLine.EndPt;
								ptEnd = new PointF(ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2f * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s);
								c2dLine = new c2dLine(p, ptStart, ptEnd);
								c2dLine.Rotate(180f - (360f - katLinii), ptIsection2);
								c2dGeometry.Add(c2dLine);
								ptsGrot[2] = c2dLine.EndPt;
								if (LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat)
								{
									ptStart = ptEnd;
									ptEnd = new PointF(ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y);
									c2dLine = new c2dLine(p, ptStart, ptEnd);
									c2dLine.Rotate(180f - (360f - katLinii), ptIsection2);
									c2dGeometry.Add(c2dLine);
									if (LiniaBiegu.GrotStrzalki.Wypelnienie)
									{
										c2dSolid = new c2dSolid(ptsGrot, Podglad.KolorUzytk.LiniaBiegu);
										c2dGeometry.Add(c2dSolid);
									}
								}
							}
						}
					}
				}
			}
			// Draws every collected line, arc and solid in the order added, so filled heads cover
			// the lines added before them.
			foreach (c2dObject obiekt in c2dGeometry)
			{
				obiekt.Draw(g);
			}
		}
		// Opening rectangle: its top-right corner is at arrKeyPoints_MaxObrys[5]; it extends
		// WymSrodk * s in -X and WymDolny * s in +Y. Example: corner (400,50), WymSrodk 100,
		// WymDolny 60, s 1 gives x 300, y 50, 100 by 60.
		if (OS.Pokaz)
		{
			RectangleF rectangleF = default;
			rectangleF.X = Podglad.arrKeyPoints_MaxObrys[5].X - OS.WymSrodk * s;
			rectangleF.Y = Podglad.arrKeyPoints_MaxObrys[5].Y;
			rectangleF.Width = OS.WymSrodk * s;
			rectangleF.Height = OS.WymDolny * s;
			g.DrawRectangle(cOtworWstropie.penOtwor, rectangleF.X, rectangleF.Y, rectangleF.Width, rectangleF.Height);
		}
	}
}
