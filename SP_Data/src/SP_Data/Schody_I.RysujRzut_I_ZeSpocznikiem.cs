/*
 * Draws the plan view of one straight flight with a landing onto a GDI+ surface and publishes its
 * geometry into the shared Podglad state. It first sizes the footprint from the flight, landing
 * and tread widths, plus whatever the shown handrails, stringers, walk-line start point and step
 * numbering reach beyond the flight. It then picks one scale that fits both axes into the window
 * less a fixed dimension reserve. With that scale it builds eight-point outlines for the flight,
 * both stringers and both handrails, derives the overall extent and the floor area, and rebuilds
 * the section-line marker path. The construction is drawn by
 * RysujRzut_I_ZeSpocznikiem_Konstrukcja, either whole or clipped around a section line, and the
 * tread label follows under temporary translate/rotate transforms, each followed by a new
 * UstawUkladWspolrz call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Runtime.Serialization;
using meldeFen;
using GarbeLor;

namespace SP_Data
{
	public partial class Schody_I: Schody2D, ISerializable
	{
		/// <summary>
		/// Returns two sizes: [0] the footprint in model units and [1] the pixel reserve for
		/// dimensions. PoreczeCollection and PoliczkiCollection need at least two entries, with [0]
		/// used as the left side and [1] as the right. Biegi[0] must be a Bieg2D and Spoczniki[0] a
		/// Spocznik2D, or the casts throw. As side effects it writes Podglad.WspSkaliPodgladu, the
		/// Podglad key-point arrays and PolePowierzchni, and it may change
		/// LiniePrzekroju.KatLiniiWrzucie.
		/// </summary>
		public SizeF[] RysujRzut_I_ZeSpocznikiem(Rectangle c, System.Drawing.Graphics g)
		{
			SizeF[] wynWym = new SizeF[2];		// [0]: wymiary obrysu [mm]; [1]: wymiary wymiaru [px]

			int widOkna = c.Width - 2;		// [pikseli ekranu]
			int wysOkna = 0;				// [pikseli ekranu]
			// Print output fits into the full height less 2 px. The on-screen preview also
			// subtracts PreviewFormToolbarHeight, so it fits and centres into a shorter area.
			if ( TrybRysowania == GarbeLor.enTrybRysowania.Print )
			{
				wysOkna = c.Height - 2;
			}
			else
			{
				wysOkna = c.Height - PreviewFormToolbarHeight - 2;
			}

			// Called before any coordinate is used. After each rotated label further down, the
			// method calls it again rather than undoing its own TranslateTransform and
			// RotateTransform.
			UstawUkladWspolrz(c, g);

			// Oblicz całkowite wymiary schodów:
			float xTemp;

			// How far the left handrail reaches past the left edge of the flight: half the grip
			// thickness minus the distance of its axis from the edge. For example, grip 40 with
			// the axis 10 in gives 20 − 10 = 10 outside the edge, while an axis 30 in gives −10,
			// so the rail stays inside.
			float odstPoreczyOdKrawBiegu_Lewy = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
			// Same overhang for the left stringer, from its thickness and its axis distance from
			// the outer edge.
			float odstPoliczkaOdKrawBiegu_Lewy = Policzki.PoliczkiCollection[0].Grubosc / 2 - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
			// Right-side counterparts, taken from collection entries [1].
			float odstPoreczyOdKrawBiegu_Prawy = Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[1].OdstepOsiOdKrawLewej;
			float odstPoliczkaOdKrawBiegu_Prawy = Policzki.PoliczkiCollection[1].Grubosc / 2 - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawZewn;

			// Side margins added to the flight width. Each is the larger overhang of the shown
			// rail and stringer on that side, floored at 0, and it is 0 when neither is shown. The
			// four branches cover every combination of the two Pokaz flags.
			float odstBiegu_Lewy = 0;
			float odstBiegu_Prawy = 0;
			if ( Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz )
			{
				// Both shown, for example rail 10 and stringer −5, gives 10.
				odstBiegu_Lewy = odstPoreczyOdKrawBiegu_Lewy > odstPoliczkaOdKrawBiegu_Lewy ? odstPoreczyOdKrawBiegu_Lewy : odstPoliczkaOdKrawBiegu_Lewy;
				// A negative overhang means the part lies inside the flight and adds no margin.
				odstBiegu_Lewy = odstBiegu_Lewy > 0 ? odstBiegu_Lewy : 0;
			}
			else if ( Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz )
			{
				odstBiegu_Lewy = odstPoreczyOdKrawBiegu_Lewy;
				odstBiegu_Lewy = odstBiegu_Lewy > 0 ? odstBiegu_Lewy : 0;
			}
			else if ( !Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz )
			{
				odstBiegu_Lewy = odstPoliczkaOdKrawBiegu_Lewy;
				odstBiegu_Lewy = odstBiegu_Lewy > 0 ? odstBiegu_Lewy : 0;
			}
			else if ( !Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz )
			{
				odstBiegu_Lewy = 0;
			}

			// The right margin follows the same four cases using entries [1].
			if ( Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz )
			{
				odstBiegu_Prawy = odstPoreczyOdKrawBiegu_Prawy > odstPoliczkaOdKrawBiegu_Prawy ? odstPoreczyOdKrawBiegu_Prawy : odstPoliczkaOdKrawBiegu_Prawy;
				odstBiegu_Prawy = odstBiegu_Prawy > 0 ? odstBiegu_Prawy : 0;
			}
			else if ( Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz )
			{
				odstBiegu_Prawy = odstPoreczyOdKrawBiegu_Prawy;
				odstBiegu_Prawy = odstBiegu_Prawy > 0 ? odstBiegu_Prawy : 0;
			}
			else if ( !Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz )
			{
				odstBiegu_Prawy = odstPoliczkaOdKrawBiegu_Prawy;
				odstBiegu_Prawy = odstBiegu_Prawy > 0 ? odstBiegu_Prawy : 0;
			}
			else if ( !Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz )
			{
				odstBiegu_Prawy = 0;
			}

			// Szer.:
			float addSzerColl = 0;
			// Room needed below the flight's lower edge for the handrails: the larger
			// WystepPozaKrawDolna of the shown rails, floored at 0, and 0 with no rail shown.
			if ( Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz )
			{
				addSzerColl = Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna ? Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
				addSzerColl = addSzerColl > 0 ? addSzerColl : 0;
			}
			else if ( Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz )
			{
				addSzerColl = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
				addSzerColl = addSzerColl > 0 ? addSzerColl : 0;
			}
			else if ( !Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz )
			{
				addSzerColl = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
				addSzerColl = addSzerColl > 0 ? addSzerColl : 0;
			}
			else if ( !Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz )
			{
				addSzerColl = 0;
			}

			// Same lower allowance for the stringers, from WystepDolny.
			float addSzerPlatf = 0;
			if ( Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz )
			{
				addSzerPlatf = Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny ? Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
				addSzerPlatf = addSzerPlatf > 0 ? addSzerPlatf : 0;
			}
			else if ( Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz )
			{
				addSzerPlatf = Policzki.PoliczkiCollection[0].WystepDolny;
				addSzerPlatf = addSzerPlatf > 0 ? addSzerPlatf : 0;
			}
			else if ( !Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz )
			{
				addSzerPlatf = Policzki.PoliczkiCollection[1].WystepDolny;
				addSzerPlatf = addSzerPlatf > 0 ? addSzerPlatf : 0;
			}
			else if ( !Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz )
			{
				addSzerPlatf = 0;
			}

			// The lower allowance is the largest of the rail overhang, the stringer overhang and
			// the radius of the walk-line start point. For example, rails 30, stringers 0 and
			// radius 50 give 50.
			float addSzerSum = addSzerColl > addSzerPlatf ? addSzerColl : addSzerPlatf;
			float punktBazowy = LiniaBiegu.PunktZaczepienia.Promien;
			addSzerSum = addSzerSum > punktBazowy ? addSzerSum : punktBazowy;

			// Wys.:
			float addWysColl = 0;
			// Upper allowance for the handrails from WystepPozaKrawGorna, under the same four-case
			// rule.
			if ( Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz )
			{
				addWysColl = Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna ? Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
				addWysColl = addWysColl > 0 ? addWysColl : 0;
			}
			else if ( Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz )
			{
				addWysColl = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
				addWysColl = addWysColl > 0 ? addWysColl : 0;
			}
			else if ( !Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz )
			{
				addWysColl = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
				addWysColl = addWysColl > 0 ? addWysColl : 0;
			}
			else if ( !Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz )
			{
				addWysColl = 0;
			}

			// Upper allowance for the stringers from their WystepPozaKrawGorna.
			float addWysPlatf = 0;
			if ( Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz )
			{
				addWysPlatf = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna ? Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
				addWysPlatf = addWysPlatf > 0 ? addWysPlatf : 0;
			}
			else if ( Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz )
			{
				addWysPlatf = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
				addWysPlatf = addWysPlatf > 0 ? addWysPlatf : 0;
			}
			else if ( !Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz )
			{
				addWysPlatf = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
				addWysPlatf = addWysPlatf > 0 ? addWysPlatf : 0;
			}
			else if ( !Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz )
			{
				addWysPlatf = 0;
			}

			float addWysSum = addWysColl > addWysPlatf ? addWysColl : addWysPlatf;

			float addWys_Opis = 0;
			// When step numbering is shown, the upper allowance must also hold its gap from the
			// tread edge plus half its font height. For example, gap 20 and font 30 need 35, which
			// replaces a smaller overhang.
			if ( Opis.NumeracjaStopni.Pokaz )
			{
				addWys_Opis = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2;
			}
			addWysSum = addWysSum > addWys_Opis ? addWysSum : addWys_Opis;

			// Calkowite wymiary:
			xTemp = odstBiegu_Lewy + ((Bieg2D) Biegi[0]).Szerokosc + odstBiegu_Prawy;
			// wysCalk is the X extent: left margin + flight width + right margin. It is divided
			// into the window width by xScaleFactor below.
			float wysCalk = xTemp;

			// Number of tread widths along the length: LiczbaStopni − 1 when OstStopienNaWysKond
			// is set, otherwise LiczbaStopni − 2. For example, 15 steps give 14 or 13.
			int LiczbaStopniStartSpocz;
			if ( ((Bieg2D) Biegi[0]).OstStopienNaWysKond )
			{
				LiczbaStopniStartSpocz = LiczbaStopni - 1;
			}
			else
			{
				LiczbaStopniStartSpocz = LiczbaStopni - 2;
			}

			// SzerokoscPlus is added once to the summed tread widths, both here and again when
			// placing outline point 7, so the two stay equal.
			float roznicaSzer = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
			// Y extent: the lower and upper allowances, the landing width and the treads. For
			// example, 50 + 30 + 1000 + (14 × 250 + 20) = 4600.
			xTemp = addSzerSum + addWysSum + ((Spocznik2D) Spoczniki[0]).Szerokosc + (LiczbaStopniStartSpocz * ((Bieg2D) Biegi[0]).Stopien.Szerokosc + roznicaSzer );
			float dlugoscCalk = xTemp;

			// Both axes reserve 18 × baseDimLineOffset pixels for dimension lines. The reserve is
			// subtracted before fitting and is also returned in wynWym[1].
			int szerObrysuWymiar_px = 18*baseDimLineOffset;
			int wysObrysuWymiar_px = 18*baseDimLineOffset;

			// Pixels per model unit that fit each axis, and the smaller one wins so the whole
			// footprint fits. For example, a window of 800 × 600 with a reserve of 180 gives X =
			// 620 / 1200 ≈ 0.517 and Y = 420 / 4600 ≈ 0.091, so 0.091 is used. A zero extent with
			// a positive numerator yields float Infinity rather than an exception, and the minimum
			// then takes the other axis.
			float xScaleFactor = ((float)widOkna - (float)szerObrysuWymiar_px) / wysCalk;
			float yScaleFactor = ((float)wysOkna - (float)wysObrysuWymiar_px) / dlugoscCalk;
			float sktemp = (xScaleFactor < yScaleFactor ? xScaleFactor : yScaleFactor);

			// User zoom is applied after fitting, and the result is then clamped to the range
			// MIN_S to MAX_S.
			sktemp *= (float)ZoomFactor;
			sktemp = sktemp < MIN_S ? MIN_S : sktemp;
			sktemp = sktemp > MAX_S ? MAX_S : sktemp;
			// When printing in Skala mode, the selected print setting's WspSkalowania replaces the
			// fitted value, bypassing both zoom and clamp.
			if ( TrybRysowania == GarbeLor.enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala )
			{
				sktemp = WspSkalowania;
			}

			wynWym[0] = new SizeF(wysCalk, dlugoscCalk);			// wymiary obrysu
			wynWym[1] = new SizeF(szerObrysuWymiar_px ,wysObrysuWymiar_px);	// wymiary wymiaru

			// Stored in Podglad next to the key points written below, which are all in pixels at
			// this scale.
			Podglad.WspSkaliPodgladu = sktemp;

			// Oblicz wspolrzedne punktow kluczowych obrysu schodow:
			PointF[] ptObrysSchodow = new PointF[8];
			// Offset that centres the scaled footprint in the whole window. The dimension reserve
			// is not subtracted here, so it ends up split evenly on both sides. For example, (800
			// − 1200 × 0.091) / 2 ≈ 345 px. The same offset becomes the block insertion point.
			PointF scrOfs = new PointF((widOkna - wysCalk*sktemp)/2, (wysOkna - dlugoscCalk*sktemp)/2);
			Podglad.ptBlockInsertionPoint.X = scrOfs.X;
			Podglad.ptBlockInsertionPoint.Y = scrOfs.Y;
			// Flight outline, with Y growing downward: 6 is the upper-left corner, 7 the
			// lower-left, 0 the lower-right and 1 the upper-right. Point 6 is inset from the
			// footprint corner by the left margin and the upper allowance. The lower allowance
			// stays as free space below point 7.
			ptObrysSchodow[6].X = scrOfs.X + odstBiegu_Lewy*sktemp;
			ptObrysSchodow[6].Y = scrOfs.Y + addWysSum*sktemp;
			ptObrysSchodow[7].X = ptObrysSchodow[6].X;
			// Flight length in pixels: the landing plus the treads plus SzerokoscPlus, the same
			// terms as in dlugoscCalk.
			ptObrysSchodow[7].Y = ptObrysSchodow[6].Y + ((Spocznik2D) Spoczniki[0]).Szerokosc * sktemp + (LiczbaStopniStartSpocz * ((Bieg2D) Biegi[0]).Stopien.Szerokosc * sktemp + roznicaSzer*sktemp);
			ptObrysSchodow[0].X = ptObrysSchodow[7].X + ((Bieg2D) Biegi[0]).Szerokosc * sktemp;
			ptObrysSchodow[0].Y = ptObrysSchodow[7].Y;
			ptObrysSchodow[1].X = ptObrysSchodow[0].X;
			ptObrysSchodow[1].Y = ptObrysSchodow[6].Y;
			// Slots 2–5 are copies of point 1, so any polyline or polygon through all eight slots
			// reduces to the four-corner rectangle. Every eight-point array below is filled the
			// same way.
			for (int i=2; i<6; i++)
			{
				ptObrysSchodow[i].X = ptObrysSchodow[1].X;
				ptObrysSchodow[i].Y = ptObrysSchodow[1].Y;
			}
			for (int i=0; i<8; i++)
			{
				Podglad.arrKeyPoints[i].X = ptObrysSchodow[i].X;
				Podglad.arrKeyPoints[i].Y = ptObrysSchodow[i].Y;
			}

			// Obrys zewnętrznego policzka:
			PointF[] ptObrysZewnPoliczka_Lewego = new PointF[8];
			// This array holds the axis lines of both stringers. Points 7 and 6 are the left axis,
			// OdstepOsiOdKrawZewn in from the left edge. Points 0 and 1 are the right axis, entry
			// [1]'s OdstepOsiOdKrawWewn in from the right edge. Each axis runs from its stringer's
			// lower overhang below the flight to its upper overhang above it.
			ptObrysZewnPoliczka_Lewego[7].X = ptObrysSchodow[7].X + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * sktemp;
			ptObrysZewnPoliczka_Lewego[7].Y = ptObrysSchodow[7].Y + Policzki.PoliczkiCollection[0].WystepDolny * sktemp;
			ptObrysZewnPoliczka_Lewego[6].X = ptObrysZewnPoliczka_Lewego[7].X;
			ptObrysZewnPoliczka_Lewego[6].Y = ptObrysSchodow[6].Y - Policzki.PoliczkiCollection[0].WystepPozaKrawGorna * sktemp;
			ptObrysZewnPoliczka_Lewego[0].X = ptObrysSchodow[0].X - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * sktemp;
			ptObrysZewnPoliczka_Lewego[0].Y = ptObrysSchodow[0].Y + Policzki.PoliczkiCollection[1].WystepDolny * sktemp;
			ptObrysZewnPoliczka_Lewego[1].X = ptObrysZewnPoliczka_Lewego[0].X;
			ptObrysZewnPoliczka_Lewego[1].Y = ptObrysSchodow[1].Y - Policzki.PoliczkiCollection[1].WystepPozaKrawGorna * sktemp;
			for (int i=2; i<6; i++)
			{
				ptObrysZewnPoliczka_Lewego[i].X = ptObrysZewnPoliczka_Lewego[1].X;
				ptObrysZewnPoliczka_Lewego[i].Y = ptObrysZewnPoliczka_Lewego[1].Y;
			}


			// Obrys wewnętrznego (licząc od zewnątrz) policzka:
			PointF[] ptObrysWewnPoliczka_Lewego = new PointF[8];
			// Left stringer band: points 0 and 7 lie half the thickness either side of the left
			// axis, and points 1 and 6 do the same at the upper end. For example, thickness 50 at
			// scale 0.1 gives ±2.5 px.
			ptObrysWewnPoliczka_Lewego[0].X = ptObrysZewnPoliczka_Lewego[7].X + Policzki.PoliczkiCollection[0].Grubosc / 2 * sktemp;
			ptObrysWewnPoliczka_Lewego[0].Y = ptObrysZewnPoliczka_Lewego[7].Y;
			ptObrysWewnPoliczka_Lewego[7].X = ptObrysZewnPoliczka_Lewego[7].X - Policzki.PoliczkiCollection[0].Grubosc / 2 * sktemp;
			ptObrysWewnPoliczka_Lewego[7].Y = ptObrysZewnPoliczka_Lewego[7].Y;
			ptObrysWewnPoliczka_Lewego[1].X = ptObrysWewnPoliczka_Lewego[0].X;
			ptObrysWewnPoliczka_Lewego[1].Y = ptObrysZewnPoliczka_Lewego[6].Y;
			ptObrysWewnPoliczka_Lewego[6].X = ptObrysWewnPoliczka_Lewego[7].X;
			ptObrysWewnPoliczka_Lewego[6].Y = ptObrysZewnPoliczka_Lewego[6].Y;
			for (int i=2; i<6; i++)
			{
				ptObrysWewnPoliczka_Lewego[i].X = ptObrysWewnPoliczka_Lewego[1].X;
				ptObrysWewnPoliczka_Lewego[i].Y = ptObrysWewnPoliczka_Lewego[1].Y;
			}

			// The left band is stored as arrKeyPoints_PoliczekZewn, and the right band below as
			// arrKeyPoints_PoliczekWewn.
			for (int i=0; i<8; i++)
			{
				Podglad.arrKeyPoints_PoliczekZewn[i].X = ptObrysWewnPoliczka_Lewego[i].X;
				Podglad.arrKeyPoints_PoliczekZewn[i].Y = ptObrysWewnPoliczka_Lewego[i].Y;
			}


			// Prawy policzDEK:
			PointF[] ptObrysWewnPoliczka_Prawego = new PointF[8];
			// Right stringer band, built the same way around the right axis (points 0 and 1 of the
			// axis array) using entry [1]'s thickness.
			ptObrysWewnPoliczka_Prawego[0].X = ptObrysZewnPoliczka_Lewego[0].X + Policzki.PoliczkiCollection[1].Grubosc / 2 * sktemp;
			ptObrysWewnPoliczka_Prawego[0].Y = ptObrysZewnPoliczka_Lewego[0].Y;
			ptObrysWewnPoliczka_Prawego[7].X = ptObrysZewnPoliczka_Lewego[0].X - Policzki.PoliczkiCollection[1].Grubosc / 2 * sktemp;
			ptObrysWewnPoliczka_Prawego[7].Y = ptObrysZewnPoliczka_Lewego[0].Y;	// pkt. 7
			ptObrysWewnPoliczka_Prawego[1].X = ptObrysWewnPoliczka_Prawego[0].X;
			ptObrysWewnPoliczka_Prawego[1].Y = ptObrysZewnPoliczka_Lewego[1].Y;
			ptObrysWewnPoliczka_Prawego[6].X = ptObrysWewnPoliczka_Prawego[7].X;
			ptObrysWewnPoliczka_Prawego[6].Y = ptObrysZewnPoliczka_Lewego[1].Y;	// pkt. 6
			for (int i=2; i<6; i++)
			{
				ptObrysWewnPoliczka_Prawego[i].X = ptObrysWewnPoliczka_Prawego[1].X;
				ptObrysWewnPoliczka_Prawego[i].Y = ptObrysWewnPoliczka_Prawego[1].Y;
			}
			for (int i=0; i<8; i++)
			{
				Podglad.arrKeyPoints_PoliczekWewn[i].X = ptObrysWewnPoliczka_Prawego[i].X;
				Podglad.arrKeyPoints_PoliczekWewn[i].Y = ptObrysWewnPoliczka_Prawego[i].Y;
			}

			// Obrys zewnętrznej poręczy lewej:
			PointF[] ptObrysZewnPorecz_Lewej = new PointF[8];
			// Handrail axes, laid out like the stringer axes: the left one OdstepOsiOdKrawLewej in
			// from the left edge, the right one entry [1]'s OdstepOsiOdKrawPrawej in from the
			// right edge. Each is extended by that rail's lower and upper overhang.
			ptObrysZewnPorecz_Lewej[7].X = ptObrysSchodow[7].X + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * sktemp;
			ptObrysZewnPorecz_Lewej[7].Y = ptObrysSchodow[7].Y + Porecze.PoreczeCollection[0].WystepPozaKrawDolna * sktemp;
			ptObrysZewnPorecz_Lewej[6].X = ptObrysZewnPorecz_Lewej[7].X;
			ptObrysZewnPorecz_Lewej[6].Y = ptObrysSchodow[6].Y - Porecze.PoreczeCollection[0].WystepPozaKrawGorna*sktemp;
			ptObrysZewnPorecz_Lewej[0].X = ptObrysSchodow[0].X - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * sktemp;
			ptObrysZewnPorecz_Lewej[0].Y = ptObrysSchodow[0].Y + Porecze.PoreczeCollection[1].WystepPozaKrawDolna * sktemp;
			ptObrysZewnPorecz_Lewej[1].X = ptObrysZewnPorecz_Lewej[0].X;
			ptObrysZewnPorecz_Lewej[1].Y = ptObrysSchodow[1].Y - Porecze.PoreczeCollection[1].WystepPozaKrawGorna*sktemp;
			for (int i=2; i<6; i++)
			{
				ptObrysZewnPorecz_Lewej[i].X = ptObrysZewnPorecz_Lewej[1].X;
				ptObrysZewnPorecz_Lewej[i].Y = ptObrysZewnPorecz_Lewej[1].Y;
			}


			// Obrys wewnętrznej (licząc od zewnątrz) poręczy lewej:
			PointF[] ptObrysWewnPorecz_Lewej = new PointF[8];
			// Left handrail band, half the grip thickness either side of its axis, stored as
			// arrKeyPoints_PoreczZewn.
			ptObrysWewnPorecz_Lewej[0].X = ptObrysZewnPorecz_Lewej[7].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * sktemp;
			ptObrysWewnPorecz_Lewej[0].Y = ptObrysZewnPorecz_Lewej[7].Y;
			ptObrysWewnPorecz_Lewej[7].X = ptObrysZewnPorecz_Lewej[7].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * sktemp;
			ptObrysWewnPorecz_Lewej[7].Y = ptObrysZewnPorecz_Lewej[7].Y;	// pkt. 7
			ptObrysWewnPorecz_Lewej[1].X = ptObrysWewnPorecz_Lewej[0].X;
			ptObrysWewnPorecz_Lewej[1].Y = ptObrysZewnPorecz_Lewej[6].Y;
			ptObrysWewnPorecz_Lewej[6].X = ptObrysWewnPorecz_Lewej[7].X;
			ptObrysWewnPorecz_Lewej[6].Y = ptObrysZewnPorecz_Lewej[6].Y;	// pkt. 6
			for (int i=2; i<6; i++) 
			{
				ptObrysWewnPorecz_Lewej[i].X = ptObrysWewnPorecz_Lewej[1].X;
				ptObrysWewnPorecz_Lewej[i].Y = ptObrysWewnPorecz_Lewej[1].Y;
			}
			for (int i=0; i<8; i++)
			{
				Podglad.arrKeyPoints_PoreczZewn[i].X = ptObrysWewnPorecz_Lewej[i].X;
				Podglad.arrKeyPoints_PoreczZewn[i].Y = ptObrysWewnPorecz_Lewej[i].Y;
			}

			// Obrys zewnętrznej poręczy prawej:
			PointF[] ptObrysZewnPorecz_Prawej = new PointF[8];
			// Right handrail band around the right axis, stored as arrKeyPoints_PoreczWewn.
			ptObrysZewnPorecz_Prawej[0].X = ptObrysZewnPorecz_Lewej[0].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * sktemp;
			ptObrysZewnPorecz_Prawej[0].Y = ptObrysZewnPorecz_Lewej[0].Y;
			ptObrysZewnPorecz_Prawej[7].X = ptObrysZewnPorecz_Lewej[0].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * sktemp;
			ptObrysZewnPorecz_Prawej[7].Y = ptObrysZewnPorecz_Lewej[0].Y;	// pkt. 7
			ptObrysZewnPorecz_Prawej[1].X = ptObrysZewnPorecz_Prawej[0].X;
			ptObrysZewnPorecz_Prawej[1].Y = ptObrysZewnPorecz_Lewej[1].Y;
			ptObrysZewnPorecz_Prawej[6].X = ptObrysZewnPorecz_Prawej[7].X;
			ptObrysZewnPorecz_Prawej[6].Y = ptObrysZewnPorecz_Lewej[1].Y;	// pkt. 6
			for (int i=2; i<6; i++)
			{
				ptObrysZewnPorecz_Prawej[i].X = ptObrysZewnPorecz_Prawej[1].X;
				ptObrysZewnPorecz_Prawej[i].Y = ptObrysZewnPorecz_Prawej[1].Y;
			}
			for (int i=0; i<8; i++) 
			{
				Podglad.arrKeyPoints_PoreczWewn[i].X = ptObrysZewnPorecz_Prawej[i].X;
				Podglad.arrKeyPoints_PoreczWewn[i].Y = ptObrysZewnPorecz_Prawej[i].Y;
			}

			// PtObrysMax_Pion:
			if ( Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz )
			{
				// Overall extent, right side. With both right parts shown, X is the further right
				// of the two band edges (point 0 of each), without comparing against the flight
				// edge. With one part shown, X is that edge or the flight edge, whichever is
				// further right. With none shown, X is the flight edge. In every case Y keeps the
				// flight's corners.
				Podglad.arrKeyPoints_MaxObrys[0].X = ptObrysZewnPorecz_Prawej[0].X > ptObrysWewnPoliczka_Prawego[0].X ? ptObrysZewnPorecz_Prawej[0].X : ptObrysWewnPoliczka_Prawego[0].X;	// pkt. 0
				Podglad.arrKeyPoints_MaxObrys[0].Y = ptObrysSchodow[0].Y;
				Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;	// pkt. 1
				Podglad.arrKeyPoints_MaxObrys[1].Y = ptObrysSchodow[1].Y;					// pkt. 1
			}
			else if ( Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz )
			{
				Podglad.arrKeyPoints_MaxObrys[0].X = ptObrysZewnPorecz_Prawej[0].X > ptObrysSchodow[0].X ? ptObrysZewnPorecz_Prawej[0].X : ptObrysSchodow[0].X;	// pkt. 0
				Podglad.arrKeyPoints_MaxObrys[0].Y = ptObrysSchodow[0].Y;
				Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;	// pkt. 1
				Podglad.arrKeyPoints_MaxObrys[1].Y = ptObrysSchodow[1].Y;					// pkt. 1
			}
			else if ( !Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz )
			{
				Podglad.arrKeyPoints_MaxObrys[0].X = ptObrysWewnPoliczka_Prawego[0].X > ptObrysSchodow[0].X ? ptObrysWewnPoliczka_Prawego[0].X : ptObrysSchodow[0].X;	// pkt. 0
				Podglad.arrKeyPoints_MaxObrys[0].Y = ptObrysSchodow[0].Y;
				Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;	// pkt. 1
				Podglad.arrKeyPoints_MaxObrys[1].Y = ptObrysSchodow[1].Y;					// pkt. 1
			}
			else if ( !Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				// Neither right part shown: the flight corners themselves.
				Podglad.arrKeyPoints_MaxObrys[0].X = ptObrysSchodow[0].X;
				Podglad.arrKeyPoints_MaxObrys[0].Y = ptObrysSchodow[0].Y;
				Podglad.arrKeyPoints_MaxObrys[1].X = ptObrysSchodow[1].X;
				Podglad.arrKeyPoints_MaxObrys[1].Y = ptObrysSchodow[1].Y;
			}

			if ( Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz )
			{
				// The left side mirrors this with the smallest X among points 6 of the shown left
				// bands, which are their outer edges.
				Podglad.arrKeyPoints_MaxObrys[6].X = ptObrysWewnPorecz_Lewej[6].X < ptObrysWewnPoliczka_Lewego[6].X ? ptObrysWewnPorecz_Lewej[6].X : ptObrysWewnPoliczka_Lewego[6].X;		// pkt. 6
				Podglad.arrKeyPoints_MaxObrys[6].Y = ptObrysSchodow[6].Y;
				Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;		// pkt. 7
				Podglad.arrKeyPoints_MaxObrys[7].Y = ptObrysSchodow[7].Y;						// pkt. 7
			}
			else if ( Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz )
			{
				Podglad.arrKeyPoints_MaxObrys[6].X = ptObrysSchodow[6].X < ptObrysWewnPorecz_Lewej[6].X ? ptObrysSchodow[6].X : ptObrysWewnPorecz_Lewej[6].X;		// pkt. 6
				Podglad.arrKeyPoints_MaxObrys[6].Y = ptObrysSchodow[6].Y;
				Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;		// pkt. 7
				Podglad.arrKeyPoints_MaxObrys[7].Y = ptObrysSchodow[7].Y;						// pkt. 7
			}
			else if ( !Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz )
			{
				Podglad.arrKeyPoints_MaxObrys[6].X = ptObrysWewnPoliczka_Lewego[6].X < ptObrysSchodow[6].X ? ptObrysWewnPoliczka_Lewego[6].X : ptObrysSchodow[6].X;		// pkt. 6
				Podglad.arrKeyPoints_MaxObrys[6].Y = ptObrysSchodow[6].Y;
				Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;		// pkt. 7
				Podglad.arrKeyPoints_MaxObrys[7].Y = ptObrysSchodow[7].Y;						// pkt. 7
			}
			else if ( !Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{
				Podglad.arrKeyPoints_MaxObrys[6].X = ptObrysSchodow[6].X;
				Podglad.arrKeyPoints_MaxObrys[6].Y = ptObrysSchodow[6].Y;
				Podglad.arrKeyPoints_MaxObrys[7].X = ptObrysSchodow[7].X;
				Podglad.arrKeyPoints_MaxObrys[7].Y = ptObrysSchodow[7].Y;
			}

			for (int i=2; i<6; i++)
			{
				Podglad.arrKeyPoints_MaxObrys[i].X = Podglad.arrKeyPoints_MaxObrys[1].X;
				Podglad.arrKeyPoints_MaxObrys[i].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;		// pkt. 2-5
			}

			// The dimension extent starts as a copy of the marker extent and then gains the
			// vertical overhangs. The marker extent keeps the flight's Y.
			for (int i=0; i<8; i++)
			{
				Podglad.arrKeyPoints_MaxObrysWymiar[i].X = Podglad.arrKeyPoints_MaxObrys[i].X;
				Podglad.arrKeyPoints_MaxObrysWymiar[i].Y = Podglad.arrKeyPoints_MaxObrys[i].Y;
			}

			if ( Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz )
			{
				// Both shown: the lower Y is the lower of the two band ends and the upper Y the
				// higher, and neither may end up inside the flight. Negative overhangs therefore
				// leave the flight's own Y.
				Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = ptObrysZewnPorecz_Prawej[0].Y > ptObrysWewnPoliczka_Prawego[0].Y ? ptObrysZewnPorecz_Prawej[0].Y : ptObrysWewnPoliczka_Prawego[0].Y;		// pkt. 0
				Podglad.arrKeyPoints_MaxObrysWymiar[1].Y = ptObrysZewnPorecz_Prawej[1].Y < ptObrysWewnPoliczka_Prawego[1].Y ? ptObrysZewnPorecz_Prawej[1].Y : ptObrysWewnPoliczka_Prawego[1].Y;		// pkt. 1
				if ( Podglad.arrKeyPoints_MaxObrysWymiar[0].Y < ptObrysSchodow[0].Y )
				{
					Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = ptObrysSchodow[0].Y;		// pkt. 0
				}
				if ( Podglad.arrKeyPoints_MaxObrysWymiar[1].Y > ptObrysSchodow[1].Y )
				{
					Podglad.arrKeyPoints_MaxObrysWymiar[1].Y = ptObrysSchodow[1].Y;	// pkt. 1
				}
			}
			else if ( Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz )
			{
				// With one part shown, the same limits come from comparing it with the flight
				// corner directly. With nothing shown on a side, the copied flight Y stays.
				Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = ptObrysZewnPorecz_Prawej[0].Y > ptObrysSchodow[0].Y ? ptObrysZewnPorecz_Prawej[0].Y : ptObrysSchodow[0].Y;		// pkt. 0
				Podglad.arrKeyPoints_MaxObrysWymiar[1].Y = ptObrysZewnPorecz_Prawej[1].Y < ptObrysSchodow[1].Y ? ptObrysZewnPorecz_Prawej[1].Y : ptObrysSchodow[1].Y;		// pkt. 1
			}
			else if ( !Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz )
			{
				Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = ptObrysWewnPoliczka_Prawego[0].Y > ptObrysSchodow[0].Y ? ptObrysWewnPoliczka_Prawego[0].Y : ptObrysSchodow[0].Y;		// pkt. 0
				Podglad.arrKeyPoints_MaxObrysWymiar[1].Y = ptObrysWewnPoliczka_Prawego[1].Y < ptObrysSchodow[1].Y ? ptObrysWewnPoliczka_Prawego[1].Y : ptObrysSchodow[1].Y;		// pkt. 1
			}

			if ( Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz )
			{
				// Left side, same rules, using points 0 and 1 of the left bands. The flight's
				// right corners used in the one-part branches share Y with points 7 and 6.
				Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = ptObrysWewnPorecz_Lewej[0].Y > ptObrysWewnPoliczka_Lewego[0].Y ? ptObrysWewnPorecz_Lewej[0].Y : ptObrysWewnPoliczka_Lewego[0].Y;	// pkt. 7
				Podglad.arrKeyPoints_MaxObrysWymiar[6].Y = ptObrysWewnPorecz_Lewej[1].Y < ptObrysWewnPoliczka_Lewego[1].Y ? ptObrysWewnPorecz_Lewej[1].Y : ptObrysWewnPoliczka_Lewego[1].Y;	// pkt. 6
				if ( Podglad.arrKeyPoints_MaxObrysWymiar[7].Y < ptObrysSchodow[7].Y )
				{
					Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = ptObrysSchodow[7].Y;		// pkt. 7
				}
				if ( Podglad.arrKeyPoints_MaxObrysWymiar[6].Y > ptObrysSchodow[6].Y )
				{
					Podglad.arrKeyPoints_MaxObrysWymiar[6].Y = ptObrysSchodow[6].Y;		// pkt. 6
				}
			}
			else if ( Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz )
			{
				Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = ptObrysWewnPorecz_Lewej[0].Y > ptObrysSchodow[0].Y ? ptObrysWewnPorecz_Lewej[0].Y : ptObrysSchodow[0].Y;		// pkt. 7
				Podglad.arrKeyPoints_MaxObrysWymiar[6].Y = ptObrysWewnPorecz_Lewej[1].Y < ptObrysSchodow[1].Y ? ptObrysWewnPorecz_Lewej[1].Y : ptObrysSchodow[1].Y;		// pkt. 6
			}
			else if ( !Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz )
			{
				Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = ptObrysWewnPoliczka_Lewego[0].Y > ptObrysSchodow[0].Y ? ptObrysWewnPoliczka_Lewego[0].Y : ptObrysSchodow[0].Y;		// pkt. 7
				Podglad.arrKeyPoints_MaxObrysWymiar[6].Y = ptObrysWewnPoliczka_Lewego[1].Y < ptObrysSchodow[1].Y ? ptObrysWewnPoliczka_Lewego[1].Y : ptObrysSchodow[1].Y;		// pkt. 6
			}

			// Refresh slots 2–5, since point 1 may have moved above.
			for (int i=2; i<6; i++) 
			{
				Podglad.arrKeyPoints_MaxObrysWymiar[i].X = Podglad.arrKeyPoints_MaxObrysWymiar[1].X;
				Podglad.arrKeyPoints_MaxObrysWymiar[i].Y = Podglad.arrKeyPoints_MaxObrysWymiar[1].Y;	// pkt. 2-5
			}

			float calkowPole;
			// Floor area of the dimension extent, converted back from pixels by dividing each side
			// by the scale. For example, 110 px by 430 px at 0.1 gives 1100 × 4300 = 4,730,000,
			// stored as 473 after dividing by 10000.
			float minY = Podglad.arrKeyPoints_MaxObrysWymiar[1].Y < Podglad.arrKeyPoints_MaxObrysWymiar[6].Y ? Podglad.arrKeyPoints_MaxObrysWymiar[1].Y : Podglad.arrKeyPoints_MaxObrysWymiar[6].Y;
			float maxY = Podglad.arrKeyPoints_MaxObrysWymiar[0].Y > Podglad.arrKeyPoints_MaxObrysWymiar[7].Y ? Podglad.arrKeyPoints_MaxObrysWymiar[0].Y : Podglad.arrKeyPoints_MaxObrysWymiar[7].Y;
			calkowPole = ((Podglad.arrKeyPoints_MaxObrysWymiar[0].X - Podglad.arrKeyPoints_MaxObrysWymiar[7].X)/sktemp) * ((maxY - minY)/sktemp);
			PolePowierzchni = calkowPole / 10000;

			// The section-line marker region is the rectangle through extent points 0, 1, 6 and 7.
			// dodPath is the same object as arrPaths_ObszarMarkeraLPrzekr[0], so CloseFigure below
			// closes it. The other two marker paths are emptied on every call.
			GraphicsPath dodPath = Podglad.arrPaths_ObszarMarkeraLPrzekr[0];
			dodPath.Reset();
			dodPath.AddLines(new PointF[] {Podglad.arrKeyPoints_MaxObrys[0], Podglad.arrKeyPoints_MaxObrys[1], Podglad.arrKeyPoints_MaxObrys[6], Podglad.arrKeyPoints_MaxObrys[7]});
			Podglad.arrPaths_ObszarMarkeraLPrzekr[0].CloseFigure();
			Podglad.arrPaths_ObszarMarkeraLPrzekr[1].Reset();
			Podglad.arrPaths_ObszarMarkeraLPrzekr[2].Reset();

			float[] dashValues = new float[2];

			// Section view: the normal construction is drawn only below the section line. What
			// appears above it depends on LiniePrzekroju.Typ.
			if ( LiniePrzekroju.Pokaz )	// rysuj linię przekroju
			{
				// Screen-space clip regions: gp1 is the strip between the two section lines, gp2
				// everything below the lower line, and gp3 everything above the upper line.
				GraphicsPath gp1 = new GraphicsPath();
				GraphicsPath gp2 = new GraphicsPath();
				GraphicsPath gp3 = new GraphicsPath();

				float odstPktuBazowego;

				AktualizujLiniePrzekroju();

				enPolozenieLPrzekr polozenie = LiniePrzekroju.PolozenieWgBiegu;
				
				// Only the Dolne position computes key points and paths here. For any other value,
				// gp2 and gp3 stay empty when used as clip regions.
				switch ( polozenie )
				{
					case enPolozenieLPrzekr.Dolne:
						// Key point 0 sits on the right extent line, OdstepPktuBazowego above its
						// lower corner and pushed down by half the line gap, so the base point
						// lies midway between the two lines.
						odstPktuBazowego = LiniePrzekroju.OdstepPktuBazowego*sktemp;

						LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[0].X;
						LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[0].Y - odstPktuBazowego + LiniePrzekroju.OdstepMiedzyLiniami/2*sktemp;

						// Vertical drop across the extent width for the angle given in degrees.
						// For example, 110 px at 10° gives 110 × 0.176 ≈ 19.4 px, so the left end
						// lies 19.4 px lower.
						xTemp = (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X) * (float) Math.Tan(LiniePrzekroju.KatLiniiWrzucie*(float) Math.PI/180);

						LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[7].X;
						LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y + xTemp;

						// Points 2 and 3 form the parallel upper line, OdstepMiedzyLiniami higher.
						LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
						LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y - LiniePrzekroju.OdstepMiedzyLiniami*sktemp;

						LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
						LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y - LiniePrzekroju.OdstepMiedzyLiniami*sktemp;

						// If the lower line's left end falls below the extent's lower edge, or the
						// upper line's left end rises above its upper edge, the angle is replaced.
						// The new value comes from GarbeLor.Goodies for the tangent that reaches
						// that corner, negated in the upper case. These branches build no paths,
						// so this call clips to empty gp2 and gp3, and the stored angle is used
						// only the next time the points are computed.
						if ( LiniePrzekroju.arrKeyPoints[1].Y > Podglad.arrKeyPoints_MaxObrys[0].Y )
						{
							float tanus = (Podglad.arrKeyPoints_MaxObrys[7].Y - LiniePrzekroju.arrKeyPoints[0].Y) / (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X);
							float kat = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tanus);
							LiniePrzekroju.KatLiniiWrzucie = kat;
						}
						else if ( LiniePrzekroju.arrKeyPoints[3].Y < Podglad.arrKeyPoints_MaxObrys[1].Y )
						{
							float tanus = (LiniePrzekroju.arrKeyPoints[2].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) / (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X);
							float kat = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tanus);
							LiniePrzekroju.KatLiniiWrzucie = -kat;
						}
						else
						{
							// gp1 traces the strip between the two lines in screen pixels.
							gp1.Reset();
							gp1.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
							gp1.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
							gp1.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
							gp1.CloseFigure();

							// The same strip in scaled coordinates with Y negated, widened by 5
							// units below the lower line, above the upper line and past each end.
							gpWewnatrzLP.Reset();
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X/sktemp, -(LiniePrzekroju.arrKeyPoints[0].Y/sktemp + 5), LiniePrzekroju.arrKeyPoints[1].X/sktemp, -(LiniePrzekroju.arrKeyPoints[1].Y/sktemp + 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X/sktemp, -(LiniePrzekroju.arrKeyPoints[1].Y/sktemp + 5), LiniePrzekroju.arrKeyPoints[1].X/sktemp - 5, -(LiniePrzekroju.arrKeyPoints[1].Y/sktemp + 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X/sktemp - 5, -(LiniePrzekroju.arrKeyPoints[1].Y/sktemp + 5), LiniePrzekroju.arrKeyPoints[3].X/sktemp - 5, -(LiniePrzekroju.arrKeyPoints[3].Y/sktemp - 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X/sktemp - 5, -(LiniePrzekroju.arrKeyPoints[3].Y/sktemp - 5), LiniePrzekroju.arrKeyPoints[3].X/sktemp, -(LiniePrzekroju.arrKeyPoints[3].Y/sktemp - 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X/sktemp, -(LiniePrzekroju.arrKeyPoints[3].Y/sktemp - 5), LiniePrzekroju.arrKeyPoints[2].X/sktemp, -(LiniePrzekroju.arrKeyPoints[2].Y/sktemp - 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X/sktemp, -(LiniePrzekroju.arrKeyPoints[2].Y/sktemp - 5), LiniePrzekroju.arrKeyPoints[2].X/sktemp + 5, -(LiniePrzekroju.arrKeyPoints[2].Y/sktemp - 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X/sktemp + 5, -(LiniePrzekroju.arrKeyPoints[2].Y/sktemp - 5), LiniePrzekroju.arrKeyPoints[0].X/sktemp + 5, -(LiniePrzekroju.arrKeyPoints[0].Y/sktemp + 5));
							gpWewnatrzLP.CloseFigure();

							// gp2 runs along the lower line, out to the left window edge, down to
							// the window bottom, across, and back up the right edge. Clipping to
							// it keeps only what lies below the line.
							gp2.Reset();
							gp2.AddLines(new PointF[] {LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1], new PointF(0, LiniePrzekroju.arrKeyPoints[1].Y), new PointF(0, (float)wysOkna), new PointF((float)widOkna, (float)wysOkna), new PointF((float)widOkna, LiniePrzekroju.arrKeyPoints[0].Y)});
							gp2.CloseFigure();

							// Scaled, Y-negated counterpart of gp2, with its upper edge moved to
							// the midline between the lines. gpPowyzejLP meets it on that same
							// midline, while the screen clips gp2 and gp3 leave the strip between
							// the lines out.
							gpPonizejLP.Reset();
							gpPonizejLP.AddLines(new PointF[] {new PointF(LiniePrzekroju.arrKeyPoints[0].X/sktemp, -(LiniePrzekroju.arrKeyPoints[0].Y/sktemp - LiniePrzekroju.OdstepMiedzyLiniami/2)), 
								                  new PointF(LiniePrzekroju.arrKeyPoints[1].X/sktemp, -(LiniePrzekroju.arrKeyPoints[1].Y/sktemp - LiniePrzekroju.OdstepMiedzyLiniami/2)), 
												  new PointF(0, -(LiniePrzekroju.arrKeyPoints[1].Y/sktemp - LiniePrzekroju.OdstepMiedzyLiniami/2)), 
												  new PointF(0, -(float)wysOkna/sktemp), 
												  new PointF((float)widOkna/sktemp, -(float)wysOkna/sktemp), 
												  new PointF((float)widOkna/sktemp, -(LiniePrzekroju.arrKeyPoints[0].Y/sktemp - LiniePrzekroju.OdstepMiedzyLiniami/2))});
							gpPonizejLP.CloseFigure();

							// gp3 mirrors gp2 above the upper line, up to the top of the window.
							gp3.Reset();
							gp3.AddLines(new PointF[] {LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2], new PointF((float)widOkna, LiniePrzekroju.arrKeyPoints[2].Y), new PointF((float)widOkna, 0), new PointF(0, 0), new PointF(0, LiniePrzekroju.arrKeyPoints[3].Y)});
							gp3.CloseFigure();

							gpPowyzejLP.Reset();
							gpPowyzejLP.AddLines(new PointF[] {new PointF(LiniePrzekroju.arrKeyPoints[3].X/sktemp, -(LiniePrzekroju.arrKeyPoints[3].Y/sktemp + LiniePrzekroju.OdstepMiedzyLiniami/2)), 
								                  new PointF(LiniePrzekroju.arrKeyPoints[2].X/sktemp, -(LiniePrzekroju.arrKeyPoints[2].Y/sktemp + LiniePrzekroju.OdstepMiedzyLiniami/2)), 
												  new PointF((float)widOkna/sktemp, -(LiniePrzekroju.arrKeyPoints[2].Y/sktemp + LiniePrzekroju.OdstepMiedzyLiniami/2)), 
												  new PointF((float)widOkna/sktemp, 0), 
												  new PointF(0, 0), 
												  new PointF(0, -(LiniePrzekroju.arrKeyPoints[3].Y/sktemp + LiniePrzekroju.OdstepMiedzyLiniami/2))});
							gpPowyzejLP.CloseFigure();
						}
						LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);
						LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);
						break;
				}
				// The lower section line is always drawn. The upper one is drawn only for
				// PowyzejPonizejTakSamo.
				g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);

				// Construction limited to the part below the section line.
				g.SetClip(gp2);
				dashValues[0] = 10;
				dashValues[1] = 0;
				RysujRzut_I_ZeSpocznikiem_Konstrukcja(c, g, sktemp, DashStyle.Solid, ptObrysSchodow, ptObrysZewnPoliczka_Lewego, ptObrysWewnPoliczka_Lewego, ptObrysWewnPoliczka_Prawego, ptObrysZewnPorecz_Lewej, ptObrysWewnPorecz_Lewej, ptObrysZewnPorecz_Prawej);
				g.ResetClip();

				// Above the upper line, TylkoPonizej draws only the dashed dimension extent (1 on,
				// 5 off). PowyzejPonizejTakSamo repeats the full construction. Any other type
				// leaves that area blank.
				switch ( LiniePrzekroju.Typ )
				{
					case enTypPrzekroju.TylkoPonizej:
						g.SetClip(gp3);
						dashValues[0] = 1;
						dashValues[1] = 5;
						GraphicsPath dpath = new GraphicsPath();
						dpath.AddLines(Podglad.arrKeyPoints_MaxObrysWymiar);
						Pen dashedPen = new Pen(Podglad.KolorUzytk.Stopnie);
						dashedPen.DashPattern = dashValues;
						g.DrawPath(dashedPen, dpath);
						g.ResetClip();
						break;

					case enTypPrzekroju.PowyzejPonizejTakSamo:
						g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[2], LiniePrzekroju.arrKeyPoints[3]);
						g.SetClip(gp3);
						dashValues[0] = 10;
						dashValues[1] = 0;
						RysujRzut_I_ZeSpocznikiem_Konstrukcja(c, g, sktemp, DashStyle.Solid, ptObrysSchodow, ptObrysZewnPoliczka_Lewego, ptObrysWewnPoliczka_Lewego, ptObrysWewnPoliczka_Prawego, ptObrysZewnPorecz_Lewej, ptObrysWewnPorecz_Lewej, ptObrysZewnPorecz_Prawej);
						g.ResetClip();
						break;
				}
			}
			else // Schody normalne
			{
				// Without a section line, the construction is drawn once, unclipped.
				dashValues[0] = 10;
				dashValues[1] = 0;
				RysujRzut_I_ZeSpocznikiem_Konstrukcja(c, g, sktemp, DashStyle.Solid, ptObrysSchodow, ptObrysZewnPoliczka_Lewego, ptObrysWewnPoliczka_Lewego, ptObrysWewnPoliczka_Prawego, ptObrysZewnPorecz_Lewej, ptObrysWewnPorecz_Lewej, ptObrysZewnPorecz_Prawej);
			}

			// The tread label takes the first flight's own step count, step height and tread
			// width, not the class-level LiczbaStopni used for the length. An example is
			// 14x17,50/25,00 on one line, or split after the height onto two.
			if ( Opis.Pokaz )
			{
				// Pobierz wymagane wartości:
				int nStopni = ((Bieg2D) Biegi[0]).LiczbaStopni;
				float hStopnia = ((Bieg2D) Biegi[0]).Stopien.Wysokosc;
				float sStopnia = ((Bieg2D) Biegi[0]).Stopien.Szerokosc;

				// Tekst:
				Font fontOpisu;
				// fontSize = label font height × scale × SkalaOdniesienia × 0.1. For example, 30 ×
				// 0.1 × 10 × 0.1 = 3.
				float fontSize;

				// --------------------
				fontSize = Opis.Etykieta.WysCzcionki * sktemp * (Podglad.SkalaOdniesienia * .1f);
				// A slant other than 90 prefers italic, then regular, then bold. An upright
				// setting prefers regular, then bold, then italic.
				if ( Opis.Etykieta.KatKursywyCzcionki != 90 )
				{
					FontFamily fontFamily = new FontFamily(Podglad.CzcionkaOpisu);
					if ( fontFamily.IsStyleAvailable(FontStyle.Italic) )
					{
						fontOpisu = new Font(Podglad.CzcionkaOpisu, fontSize, FontStyle.Italic);
					}
					else if ( fontFamily.IsStyleAvailable(FontStyle.Regular) )
					{
						fontOpisu = new Font(Podglad.CzcionkaOpisu, fontSize, FontStyle.Regular);
					}
					else
					{
						fontOpisu = new Font(Podglad.CzcionkaOpisu, fontSize, FontStyle.Bold);
					}
				}
				else
				{
					FontFamily fontFamily = new FontFamily(Podglad.CzcionkaOpisu);
					if ( fontFamily.IsStyleAvailable(FontStyle.Regular) )
					{
						fontOpisu = new Font(Podglad.CzcionkaOpisu, fontSize, FontStyle.Regular);
					}
					else if ( fontFamily.IsStyleAvailable(FontStyle.Bold) )
					{
						fontOpisu = new Font(Podglad.CzcionkaOpisu, fontSize, FontStyle.Bold);
					}
					else
					{
						fontOpisu = new Font(Podglad.CzcionkaOpisu, fontSize, FontStyle.Italic);
					}
				}
				// Whatever style was picked above, the label is measured and drawn with
				// Opis.Etykieta.Czcionka. fontSize is still used below to space the two-line
				// layout.
				fontOpisu = Opis.Etykieta.Czcionka;
				// --------------------

				// Kolor opisu:
				Brush brushOpisu;
				brushOpisu = new SolidBrush(Podglad.KolorUzytk.Opis);

				// Generuj format tekstu:
				StringFormat tekstOpisSF = new StringFormat();
				// Centred both ways, so each string sits centred on its insertion point after
				// rotation.
				tekstOpisSF.Alignment = StringAlignment.Center;
				tekstOpisSF.LineAlignment = StringAlignment.Center;

				// Generuj treść tekstu i jego punkt wstawienia:
				string tekstOpis = "";
				PointF ptWstOpis = new PointF(0 ,0);
				SizeF cz_size = new SizeF(g.MeasureString("123", fontOpisu));
				// -------
				float cz_CellAscent = (float)fontOpisu.FontFamily.GetCellAscent(fontOpisu.Style);
				float cz_LineSpacing = (float)fontOpisu.FontFamily.GetLineSpacing(fontOpisu.Style);
				// Share of the measured line height that lies below the cell ascent. For example,
				// ascent 1800, line spacing 2400 and height 20 px give (1 − 0.75) × 20 = 5 px. It
				// nudges labels placed beside the walk line.
				float cz_DistFromTextBaseline = (1 - cz_CellAscent / cz_LineSpacing)*cz_size.Height;
				// -------
				string wierszGora = "";
				string wierszDol = "";
				string fmtWysStopnia = "";
				string fmtSzerStopnia = "";
				// Decimal places for the height: 0 and 1 map to F0 and F1, and any other value,
				// negatives included, maps to F2. The width below follows the same rule.
				if ( Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 0 )
				{
					fmtWysStopnia = "{0:F0}";
				}
				else if ( Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 1 )
				{
					fmtWysStopnia = "{0:F1}";
				}
				else
				{
					fmtWysStopnia = "{0:F2}";
				}
				if ( Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 0 )
				{
					fmtSzerStopnia = "{0:F0}";
				}
				else if ( Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 1 )
				{
					fmtSzerStopnia = "{0:F1}";
				}
				else
				{
					fmtSzerStopnia = "{0:F2}";
				}

				// Położenie opisu:
				enPolozenieOpisu polozenieOpisuWgBiegu = Opis.PolozenieWgBiegu;
				// Only the Dolne position draws a label. Other values draw none.
				switch ( polozenieOpisuWgBiegu )
				{
					case enPolozenieOpisu.Dolne:
						
						// [w poziomie, a nie wgłąb budynku]
						if ( Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne )
						{
							// Dowolne: the label hangs from a point OdstepDoKrawWewn left of the
							// extent's lower-right corner and OdstepDoPktuBazowego above it.
							if ( Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz )
							{
								// String.Format follows the current culture, so the decimal mark
								// may be a comma. With Kropka every comma is replaced, so
								// 14x17,50/25,00 becomes 14x17.50/25.00.
								tekstOpis = nStopni +
									"x" + String.Format(fmtWysStopnia, hStopnia) +
									"/" + String.Format(fmtSzerStopnia, sStopnia);
								if ( Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka )
								{
									tekstOpis = tekstOpis.Replace(",", ".");
								}

								ptWstOpis.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * sktemp;
								ptWstOpis.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * sktemp;
								// Translating before rotating turns the text about its insertion
								// point. Lewo rotates by −90 so the text reads bottom to top;
								// otherwise +90 reads top to bottom.
								g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y);
								if ( Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo )
								{
									g.RotateTransform(-90);
								}
								else
								{
									g.RotateTransform(90);
								}
								g.DrawString(tekstOpis, fontOpisu, brushOpisu, new PointF(0, 0), tekstOpisSF);
								UstawUkladWspolrz(c, g);
							}
							else if ( Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze )
							{
								// Two-line layout: count × height on the first line and the tread
								// width on the second.
								wierszGora = "" + nStopni + "x" + String.Format(fmtWysStopnia, hStopnia);
								if ( Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka )
								{
									wierszGora = wierszGora.Replace(",", ".");
								}
								wierszDol = String.Format(fmtSzerStopnia, sStopnia);
								if ( Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka )
								{
									wierszDol = wierszDol.Replace(",", ".");
								}

								ptWstOpis.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * sktemp;
								ptWstOpis.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * sktemp;
								if ( Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo )
								{
									g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y);
									g.RotateTransform(-90);
								}
								else
								{
									g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y);
									g.RotateTransform(90);
								}
								g.DrawString(wierszGora, fontOpisu, brushOpisu, new PointF(0, 0), tekstOpisSF);
								UstawUkladWspolrz(c, g);

								ptWstOpis.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * sktemp;
								ptWstOpis.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * sktemp;
								if ( Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo )
								{
									// The second line shifts by OdstepMiedzyWierszami × fontSize
									// along screen X. For −90 it moves to +X, because the rotated
									// text's downward direction points right; for +90 it moves to
									// −X, where that direction points left.
									ptWstOpis.X = ptWstOpis.X + Opis.Etykieta.OdstepMiedzyWierszami * fontSize;
									g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y);
									g.RotateTransform(-90);
								}
								else
								{
									ptWstOpis.X = ptWstOpis.X - Opis.Etykieta.OdstepMiedzyWierszami * fontSize;
									g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y);
									g.RotateTransform(90);
								}
								g.DrawString(wierszDol, fontOpisu, brushOpisu, new PointF(0, 0), tekstOpisSF);
								UstawUkladWspolrz(c, g);
							}
						}
						else if ( Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu )
						{
							// WgLiniiBiegu: the label runs beside the walk line, which sits
							// LiniaBiegu.OdstepOdKrawWewn in from the flight's right edge. It is
							// offset by OdstepTekstuOdLiniiBiegu and nudged by 1.1 × the depth
							// below the ascent computed above.
							if ( Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz )
							{
								tekstOpis = nStopni +
									"x" + String.Format(fmtWysStopnia, hStopnia) +
									"/" + String.Format(fmtSzerStopnia, sStopnia);
								if ( Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka )
								{
									tekstOpis = tekstOpis.Replace(",", ".");
								}

								ptWstOpis.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * sktemp;
								if ( Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo )
								{
									ptWstOpis.X = ptObrysSchodow[0].X - LiniaBiegu.OdstepOdKrawWewn*sktemp - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*sktemp + 1.1f*cz_DistFromTextBaseline;
									// For Lewo the label is centred vertically on the flight,
									// midway between points 0 and 6. The other rotation keeps the
									// Y set just above.
									ptWstOpis.Y = ptObrysSchodow[0].Y - (ptObrysSchodow[0].Y - ptObrysSchodow[6].Y)/2;
									g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y);
									g.RotateTransform(-90);
								}
								else
								{
									ptWstOpis.X = ptObrysSchodow[0].X - LiniaBiegu.OdstepOdKrawWewn*sktemp + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*sktemp - 1.1f*cz_DistFromTextBaseline;
									g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y);
									g.RotateTransform(90);
								}
								g.DrawString(tekstOpis, fontOpisu, brushOpisu, new PointF(0, 0), tekstOpisSF);
								UstawUkladWspolrz(c, g);
							}
							else if ( Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze )
							{
								wierszGora = "" + nStopni + "x" + String.Format(fmtWysStopnia, hStopnia);
								if ( Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka )
								{
									wierszGora = wierszGora.Replace(",", ".");
								}
								wierszDol = String.Format(fmtSzerStopnia, sStopnia);
								if ( Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka )
								{
									wierszDol = wierszDol.Replace(",", ".");
								}

								ptWstOpis.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * sktemp;
								if ( Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo )
								{
									ptWstOpis.X = ptObrysSchodow[0].X - LiniaBiegu.OdstepOdKrawWewn * sktemp - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*sktemp + 1.1f*cz_DistFromTextBaseline;
									ptWstOpis.Y = ptObrysSchodow[0].Y - (ptObrysSchodow[0].Y - ptObrysSchodow[6].Y)/2;
									g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y);
									g.RotateTransform(-90);
								}
								else
								{
									ptWstOpis.X = ptObrysSchodow[0].X - LiniaBiegu.OdstepOdKrawWewn * sktemp + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*sktemp - 1.1f*cz_DistFromTextBaseline;
									g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y);
									g.RotateTransform(90);
								}
								// Far line alignment puts the first line wholly on one side of its
								// point, and Near puts the second wholly on the other. Because the
								// two points lie on opposite sides of the walk line (signs
								// swapped, 1.1 versus 0.9 nudge), the two lines straddle it.
								tekstOpisSF.LineAlignment = StringAlignment.Far;
								g.DrawString(wierszGora, fontOpisu, brushOpisu, new PointF(0, 0), tekstOpisSF);
								UstawUkladWspolrz(c, g);

								ptWstOpis.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * sktemp;
								if ( Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo )
								{
									ptWstOpis.X = ptObrysSchodow[0].X - LiniaBiegu.OdstepOdKrawWewn * sktemp + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*sktemp - 0.9f*cz_DistFromTextBaseline;
									ptWstOpis.Y = ptObrysSchodow[0].Y - (ptObrysSchodow[0].Y - ptObrysSchodow[6].Y)/2;
									g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y );
									g.RotateTransform(-90);
								}
								else
								{
									ptWstOpis.X = ptObrysSchodow[0].X - LiniaBiegu.OdstepOdKrawWewn * sktemp - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*sktemp + 0.9f*cz_DistFromTextBaseline;
									g.TranslateTransform(ptWstOpis.X, ptWstOpis.Y);
									g.RotateTransform(90);
								}
								tekstOpisSF.LineAlignment = StringAlignment.Near;
								g.DrawString(wierszDol, fontOpisu, brushOpisu, new PointF(0, 0), tekstOpisSF);
								UstawUkladWspolrz(c, g);
							}
						}
						break;

				}
			}
			// The returned sizes were fixed before any drawing, so the label and section-line
			// branches do not change them.
			return wynWym;
		}
	}
}
