/*
 * Lays out and draws the plan view of a single straight flight with no landing, and returns the
 * unscaled drawing size together with the margins. It first works out how far visible handrails,
 * stringers, step-number labels and the anchor point reach past the flight, and uses those
 * allowances to choose a zoom that fits the plot area. The zoom is scaled by ZoomFactor and
 * clamped to MIN_S..MAX_S, or replaced by WspSkalowania when printing at a fixed scale, and the
 * block is then centred. Next it builds 8-slot outlines for the flight, the stringers, the
 * handrails and two enclosing outlines, copies each one into the Podglad key-point arrays, and
 * stores the footprint area in PolePowierzchni. When section lines are shown, the construction is
 * drawn through clip regions on either side of them; otherwise it is drawn once. Last, it writes
 * the step count/height/width label.
 */
namespace SP_Data
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Runtime.Serialization;
	using GarbeLor;

	public partial class Schody_I : Schody2D, ISerializable
	{

		/// <summary>
		/// Result [0] is the width and length of the drawing in model units, including the outer
		/// allowances; [1] is the horizontal and vertical margin in plot units. As side effects the
		/// method sets Podglad.WspSkaliPodgladu, the insertion point, the key-point arrays,
		/// PolePowierzchni and, in some cases, LiniePrzekroju.KatLiniiWrzucie.
		/// </summary>
		public SizeF[] RysujRzut_I_BezSpocznika(Rectangle plotRect, Graphics g)
		{
			// Both slots are filled before any drawing starts, so the array is complete on every
			// path that returns.
			SizeF[] outputDimsArr = new SizeF[2];

			// Two units come off each plot dimension. In preview mode the toolbar height is also
			// subtracted from the height.
			int w = plotRect.Width - 2;
			int h;
			if (TrybRysowania == enTrybRysowania.Print)
			{
				h = plotRect.Height - 2;
			}
			else
			{
				h = plotRect.Height - PreviewFormToolbarHeight - 2;	// podgląd
			}

			// Sets the coordinate system on g. The label code further down calls this again after
			// each Translate/Rotate so the next item starts from the same base state.
			UstawUkladWspolrz(plotRect, g);

			float zoom, l, xBezOpisow;
			float odstepZewn, odstep1PrawaPorecz, odstepPoliczki;
			float odstepWewn, odstep2PrawaPorecz, odstepPoliczki2;
			float maksWystepDolnyKraw, maksWystepGornyKraw;
			float maxWystDolKrawPoreczy, maxWystDolKrawPoliczkow, maxWystGorKrawPoreczy, maxWystGorKrawPoliczkow;
			float odstepOdKrawiedzi;

			// How far the outer handrail (index 0) reaches past the flight's left edge: half its
			// grip thickness minus the offset of its axis from that edge. For example, a grip of 4
			// with the axis 1 in gives 2 - 1 = 1 beyond the edge. With the axis 3 in, the result
			// is -1, which the branches below raise to 0. The next three lines do the same for the
			// outer stringer and for the inner handrail and stringer (index 1).
			odstep1PrawaPorecz =
				Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
			odstepPoliczki =
				Policzki.PoliczkiCollection[0].Grubosc / 2.0f - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
			odstep2PrawaPorecz =
				Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej;
			odstepPoliczki2 =
				Policzki.PoliczkiCollection[1].Grubosc / 2.0f - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn;

			odstepZewn = 0.0f;
			odstepWewn = 0.0f;

			// Only visible items count. If both are shown the larger overhang wins; a negative
			// result becomes 0; if neither is shown the allowance is 0. Example: handrail 1 and
			// stringer 2.5 give odstepZewn = 2.5.
			if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				odstepZewn = odstep1PrawaPorecz > odstepPoliczki ? odstep1PrawaPorecz : odstepPoliczki;
				odstepZewn = odstepZewn > 0.0f ? odstepZewn : 0.0f;
			}
			else
				if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{
				odstepZewn = odstep1PrawaPorecz;
				odstepZewn = odstepZewn > 0.0f ? odstepZewn : 0.0f;
			}
			else
					if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				odstepZewn = odstepPoliczki;
				odstepZewn = odstepZewn > 0.0f ? odstepZewn : 0.0f;
			}
			else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{
				odstepZewn = 0.0f;
			}

			// Same choice for the inner side, using index 1 of both collections. The result
			// becomes the right-hand allowance in xBezOpisow.
			if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				odstepWewn = odstep2PrawaPorecz > odstepPoliczki2 ? odstep2PrawaPorecz : odstepPoliczki2;
				odstepWewn = odstepWewn > 0.0f ? odstepWewn : 0.0f;
			}
			else
				if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				odstepWewn = odstep2PrawaPorecz;
				odstepWewn = odstepWewn > 0.0f ? odstepWewn : 0.0f;
			}
			else
					if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				odstepWewn = odstepPoliczki2;
				odstepWewn = odstepWewn > 0.0f ? odstepWewn : 0.0f;
			}
			else if (!Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				odstepWewn = 0.0f;
			}

			//////////////////////////
			maxWystDolKrawPoreczy = 0.0f;
			// Largest bottom overhang among the visible handrails, never below 0. With a single
			// visible handrail its own value is used.
			if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
			{
				maxWystDolKrawPoreczy = Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna ? Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
				maxWystDolKrawPoreczy = maxWystDolKrawPoreczy > 0.0f ? maxWystDolKrawPoreczy : 0.0f;
			}
			else
				if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
			{
				maxWystDolKrawPoreczy = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
				maxWystDolKrawPoreczy = maxWystDolKrawPoreczy > 0.0f ? maxWystDolKrawPoreczy : 0.0f;
			}
			else
					if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
			{
				maxWystDolKrawPoreczy = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
				maxWystDolKrawPoreczy = maxWystDolKrawPoreczy > 0.0f ? maxWystDolKrawPoreczy : 0.0f;
			}
			else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
			{
				maxWystDolKrawPoreczy = 0.0f;
			}

			maxWystDolKrawPoliczkow = 0.0f;
			// Same rule for the stringers, using WystepDolny as their bottom overhang.
			if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				maxWystDolKrawPoliczkow = Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny ? Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
				maxWystDolKrawPoliczkow = maxWystDolKrawPoliczkow > 0.0f ? maxWystDolKrawPoliczkow : 0.0f;
			}
			else
				if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				maxWystDolKrawPoliczkow = Policzki.PoliczkiCollection[0].WystepDolny;
				maxWystDolKrawPoliczkow = maxWystDolKrawPoliczkow > 0.0f ? maxWystDolKrawPoliczkow : 0.0f;
			}
			else
					if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				maxWystDolKrawPoliczkow = Policzki.PoliczkiCollection[1].WystepDolny;
				maxWystDolKrawPoliczkow = maxWystDolKrawPoliczkow > 0.0f ? maxWystDolKrawPoliczkow : 0.0f;
			}
			else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				maxWystDolKrawPoliczkow = 0.0f;
			}

			// The bottom allowance is the larger of the handrail and stringer overhangs, and never
			// less than the radius of the walking-line anchor point, so that the circle fits
			// inside the block. Example: overhangs 3 and 5 with a radius of 8 give 8.
			maksWystepDolnyKraw = maxWystDolKrawPoreczy > maxWystDolKrawPoliczkow ? maxWystDolKrawPoreczy : maxWystDolKrawPoliczkow;
			maksWystepDolnyKraw = maksWystepDolnyKraw > LiniaBiegu.PunktZaczepienia.Promien ?
				maksWystepDolnyKraw : LiniaBiegu.PunktZaczepienia.Promien;
			/////////////////////////
			maxWystGorKrawPoreczy = 0.0f;
			// Largest top overhang among the visible handrails, never below 0.
			if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
			{
				maxWystGorKrawPoreczy = Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna ? Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
				maxWystGorKrawPoreczy = maxWystGorKrawPoreczy > 0.0f ? maxWystGorKrawPoreczy : 0.0f;
			}
			else
				if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
			{
				maxWystGorKrawPoreczy = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
				maxWystGorKrawPoreczy = maxWystGorKrawPoreczy > 0.0f ? maxWystGorKrawPoreczy : 0.0f;
			}
			else
					if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
			{
				maxWystGorKrawPoreczy = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
				maxWystGorKrawPoreczy = maxWystGorKrawPoreczy > 0.0f ? maxWystGorKrawPoreczy : 0.0f;
			}
			else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
			{
				maxWystGorKrawPoreczy = 0.0f;
			}

			maxWystGorKrawPoliczkow = 0.0f;
			// Same rule for the stringers' top overhang.
			if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				maxWystGorKrawPoliczkow = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna ? Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
				maxWystGorKrawPoliczkow = maxWystGorKrawPoliczkow > 0.0f ? maxWystGorKrawPoliczkow : 0.0f;
			}
			else
				if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				maxWystGorKrawPoliczkow = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
				maxWystGorKrawPoliczkow = maxWystGorKrawPoliczkow > 0.0f ? maxWystGorKrawPoliczkow : 0.0f;
			}
			else
					if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				maxWystGorKrawPoliczkow = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
				maxWystGorKrawPoliczkow = maxWystGorKrawPoliczkow > 0.0f ? maxWystGorKrawPoliczkow : 0.0f;
			}
			else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				maxWystGorKrawPoliczkow = 0.0f;
			}

			// Unlike the bottom allowance, the top one has no anchor-radius term.
			maksWystepGornyKraw = maxWystGorKrawPoreczy > maxWystGorKrawPoliczkow ? maxWystGorKrawPoreczy : maxWystGorKrawPoliczkow;

			float odstepOdKrawiedziStopnia;
			// Visible step numbers need their gap from the tread edge plus half the font height.
			// Hidden numbering needs nothing.
			if (Opis.NumeracjaStopni.Pokaz)
				odstepOdKrawiedziStopnia = Opis.NumeracjaStopni.OdstepOdKrawStopnia +
					Opis.NumeracjaStopni.WysCzcionki / 2.0f;
			else
				odstepOdKrawiedziStopnia = 0.0f;

			// The top allowance is whichever is larger, the component overhang or the step-number
			// space.
			odstepOdKrawiedzi = maksWystepGornyKraw > odstepOdKrawiedziStopnia ? maksWystepGornyKraw : odstepOdKrawiedziStopnia;
			//////////////////////////
			// zoom jest stosunkiem rozmiarów Plot/(scheme+margines) -  to jest przycięte do 18* baseDimLineOffset w każdą stronę
			// więc rzeczywisty rozmiar rysunku jest na pewno nie większy niż jest dostępne miejsce

			xBezOpisow = odstepZewn + ((Bieg2D)Biegi[0]).Szerokosc + odstepWewn;

			// If the last step sits at floor level (OstStopienNaWysKond), every step appears as a
			// tread in plan; otherwise one fewer does. With LiczbaStopni = 15 that gives 15 or 14
			// treads.
			int liczbaStopniowWszystkie;
			if (((Bieg2D)Biegi[0]).OstStopienNaWysKond)
				liczbaStopniowWszystkie = LiczbaStopni;
			else
				liczbaStopniowWszystkie = LiczbaStopni - 1;

			// SzerokoscPlus is added once to the total run, on top of the tread depths.
			float setback = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
			// Total drawing length in model units: bottom allowance + top allowance + treads ×
			// tread depth + setback. Example: 14 treads of 28, setback 3, allowances 8 and 2 give
			// 8 + 2 + 392 + 3 = 405.
			l = maksWystepDolnyKraw + odstepOdKrawiedzi + (liczbaStopniowWszystkie * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + setback);

			// margines
			int marginesW = 18 * baseDimLineOffset;	// poziomy
			// The same margin, 18 × baseDimLineOffset plot units, is reserved horizontally and
			// vertically before the zoom is computed.
			int marginesH = 18 * baseDimLineOffset;	// pionowy

			// Plot units per model unit that fit across and along the drawing after the margins.
			// Example: w = 800, margin 180 and width 120 give 620 / 120 ≈ 5.17; h = 600 and l =
			// 405 give 420 / 405 ≈ 1.04.
			float zoom1 = (w - marginesW) / xBezOpisow; // margines lewy i prawy
			float zoom2 = (h - marginesH) / l; // margines górny i dolny
			
			// The smaller factor is taken so both dimensions fit. In the example, zoom = 1.04.
			if (zoom1 < zoom2) 
				zoom = zoom1; 
			else 
				zoom = zoom2;

			// The user zoom factor is applied after the fit, and the clamp to MIN_S..MAX_S comes
			// after that. A clamped value can make the drawing larger or smaller than the
			// available area.
			zoom *= (float)ZoomFactor;
			zoom = zoom < MIN_S ? MIN_S : zoom;
			zoom = zoom > MAX_S ? MAX_S : zoom;

			// When printing with the selected print setting in fixed-scale mode, WspSkalowania
			// replaces the fitted and clamped zoom entirely.
			if ((TrybRysowania == enTrybRysowania.Print) &&
				(UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala))
			{
				zoom = WspSkalowania;
			}

			// Reported in model units, not scaled by zoom.
			outputDimsArr[0] = new SizeF(xBezOpisow, l);
			outputDimsArr[1] = new SizeF(marginesW, marginesH);

			// Every point computed below is already multiplied by this zoom. The marker paths and
			// the area divide by it to get back to model units.
			Podglad.WspSkaliPodgladu = zoom;
			float originX, originY;
			// Each outline has 8 slots. The flight has only four corners here, so slots 2–5 are
			// filled with copies of point 1, and a polyline through all 8 points still traces the
			// quadrilateral.
			PointF[] obrys = new PointF[8];
			PointF[] policzekZewn = new PointF[8];
			PointF[] policzekWewn = new PointF[8];
			PointF[] poreczZewn = new PointF[8];
			PointF[] poreczWewn = new PointF[8];
			PointF[] obrysMax = new PointF[8];
			PointF[] obrysMaxWymiar = new PointF[8];

			// ta linia ustawia ułożenie rysunku na środku obszaru papieru------------------------------
			PointF ptBlockInsertionPoint = new PointF((w - xBezOpisow*zoom)/2.0f,
				(h - l*zoom)/2.0f);

			// Centres the scaled block in the usable area: (w - width × zoom) / 2. Example: (800 -
			// 120 × 1.04) / 2 = 337.6.
			Podglad.ptBlockInsertionPoint.X = ptBlockInsertionPoint.X;
			Podglad.ptBlockInsertionPoint.Y = ptBlockInsertionPoint.Y;

			// The flight corner is shifted inside the block by the outer allowance in X and by the
			// top allowance in Y, leaving room for the overhanging parts.
			originX = ptBlockInsertionPoint.X + odstepZewn * zoom;
			originY = ptBlockInsertionPoint.Y + odstepOdKrawiedzi * zoom;

			obrys[6].X = originX;	// dół lewa
			obrys[6].Y = originY;
			obrys[7].X = obrys[6].X;
			// Point 7 lies the full scaled run length (treads plus setback) further along Y than
			// point 6.
			obrys[7].Y = obrys[6].Y + (liczbaStopniowWszystkie * ((Bieg2D)Biegi[0]).Stopien.Szerokosc) * zoom + setback * zoom;	//powyżej lewej

			// Points 0 and 1 are offset from 7 and 6 by the scaled flight width, so 0 shares Y
			// with 7 and 1 shares Y with 6.
			obrys[0].X = obrys[7].X + ((Bieg2D)Biegi[0]).Szerokosc * zoom;
			obrys[0].Y = obrys[7].Y;	//powyżej prawej
			obrys[1].X = obrys[0].X;
			obrys[1].Y = obrys[6].Y;	// dół prawa
			for (int i = 2; i <= 5; i++)
			{
				obrys[i].X = obrys[1].X;
				obrys[i].Y = obrys[1].Y;
			}

			// Publishes the flight outline in plot coordinates.
			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints[i].X = obrys[i].X;
				Podglad.arrKeyPoints[i].Y = obrys[i].Y;
			}

			// -------------------------------
			// policzek zewnętrzny 
			// zapisujemy wszystkie punkty wierzchołkowe figury
			// dół lewa
			policzekZewn[7].X = obrys[7].X + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * zoom;
			// Centreline of the outer stringer: its axis offset inward from the left edge,
			// extended by WystepDolny past the point-7 end and by the top overhang before the
			// point-6 end.
			policzekZewn[7].Y = obrys[7].Y + Policzki.PoliczkiCollection[0].WystepDolny * zoom;
			// góra lewa
			policzekZewn[6].X = policzekZewn[7].X;
			policzekZewn[6].Y = obrys[6].Y - Policzki.PoliczkiCollection[0].WystepPozaKrawGorna * zoom;

			// góra prawa
			policzekZewn[0].X = obrys[0].X - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * zoom;
			// Slots 0 and 1 of this array hold the inner stringer's centreline, taken from index 1
			// and measured inward from the right edge. The array therefore carries both stringer
			// axes.
			policzekZewn[0].Y = obrys[0].Y + Policzki.PoliczkiCollection[1].WystepDolny * zoom;

			// dół prawa
			policzekZewn[1].X = policzekZewn[0].X;
			policzekZewn[1].Y = obrys[1].Y - Policzki.PoliczkiCollection[1].WystepPozaKrawGorna * zoom;

			// przerysowuje dolny i górny punkt
			for (int i = 2; i <= 5; i++)
			{
				policzekZewn[i].X = policzekZewn[1].X;
				policzekZewn[i].Y = policzekZewn[1].Y;
			}

			// policzek zewnętrzny - prostokąt
			// faktycznie podane wyżej punkty to środki boków policzka
			// aby uzyskać czworokąt trzeba uwzględnić szerokość policzka: Grubosc
			// jeśli jest równa 0 to punkty pozostają na miejscu bez zmian
			PointF[] prostZewn = new PointF[8];
			// dół lewa - trzeba przesunąć o 1/2 szerokości policzka
			prostZewn[0].X = policzekZewn[7].X + (Policzki.PoliczkiCollection[0].Grubosc / 2.0f) * zoom;
			prostZewn[0].Y = policzekZewn[7].Y;
			// dół prawa
			prostZewn[7].X = policzekZewn[7].X - (Policzki.PoliczkiCollection[0].Grubosc / 2.0f) * zoom;
			prostZewn[7].Y = policzekZewn[7].Y;

			// góra lewa
			prostZewn[1].X = prostZewn[0].X;
			prostZewn[1].Y = policzekZewn[6].Y;
			// góra prawa
			prostZewn[6].X = prostZewn[7].X;
			prostZewn[6].Y = policzekZewn[6].Y;

			// przerysowuje 2 punkty
			for (int i = 2; i <= 5; i++)
			{
				prostZewn[i].X = prostZewn[1].X;
				prostZewn[i].Y = prostZewn[1].Y;
			}

			for (int i = 0; i < 8; i++)
			{
				// Publishes the outer stringer rectangle.
				Podglad.arrKeyPoints_PoliczekZewn[i].X = prostZewn[i].X;
				Podglad.arrKeyPoints_PoliczekZewn[i].Y = prostZewn[i].Y;
			}

			// -------------------------------
			// policzek wewnętrzny 
			// zapisujemy wszystkie punkty wierzchołkowe figury
			// prawy dół
			policzekWewn[0].X = policzekZewn[0].X + Policzki.PoliczkiCollection[1].Grubosc / 2.0f * zoom;
			// The inner stringer rectangle is built around the inner centreline stored in
			// policzekZewn[0]/[1], widened by half of index 1's thickness.
			policzekWewn[0].Y = policzekZewn[0].Y;
			// lewy dół
			policzekWewn[7].X = policzekZewn[0].X - Policzki.PoliczkiCollection[1].Grubosc / 2.0f * zoom;
			policzekWewn[7].Y = policzekZewn[0].Y;

			// prawa góra
			policzekWewn[1].X = policzekWewn[0].X;
			policzekWewn[1].Y = policzekZewn[1].Y;
			// lewa góra
			policzekWewn[6].X = policzekWewn[7].X;
			policzekWewn[6].Y = policzekZewn[1].Y;

			// przerysowuje 2 punkty
			for (int i = 2; i <= 5; i++)
			{
				policzekWewn[i].X = policzekWewn[1].X;
				policzekWewn[i].Y = policzekWewn[1].Y;
			}
			for (int i = 0; i < 8; i++)
			{
				// Publishes the inner stringer rectangle.
				Podglad.arrKeyPoints_PoliczekWewn[i].X = policzekWewn[i].X;
				Podglad.arrKeyPoints_PoliczekWewn[i].Y = policzekWewn[i].Y;
			}

			// -------------------------------
			// poręcz zewnętrzna 
			// zapisujemy wszystkie punkty wierzchołkowe figury
			// dół lewa
			poreczZewn[7].X = obrys[7].X +
				Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * zoom;
			// Centreline of the outer handrail: its axis offset from the left edge, extended by
			// its bottom and top overhangs along Y.
			poreczZewn[7].Y = obrys[7].Y + Porecze.PoreczeCollection[0].WystepPozaKrawDolna * zoom;
			// góra lewa
			poreczZewn[6].X = poreczZewn[7].X;
			poreczZewn[6].Y = obrys[6].Y - Porecze.PoreczeCollection[0].WystepPozaKrawGorna * zoom;

			// góra prawa
			poreczZewn[0].X = obrys[0].X -
				Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * zoom;
			// As with the stringers, slots 0 and 1 carry the inner handrail's axis, measured
			// inward from the right edge using index 1.
			poreczZewn[0].Y = obrys[0].Y + Porecze.PoreczeCollection[1].WystepPozaKrawDolna * zoom;
			// dół prawa
			poreczZewn[1].X = poreczZewn[0].X;
			poreczZewn[1].Y = obrys[1].Y - Porecze.PoreczeCollection[1].WystepPozaKrawGorna * zoom;

			// przerysowuje dolny i górny punkt
			for (int i = 2; i <= 5; i++)
			{
				poreczZewn[i].X = poreczZewn[1].X;
				poreczZewn[i].Y = poreczZewn[1].Y;
			}

			// poręcz zewnętrzna - czworokąt
			// faktycznie podane wyżej punkty to środki boków poręczy
			// aby uzyskać czworokąt trzeba uwzględnić grubość uchwytu poręczy
			// jeśli jest równa 0 to punkty pozostają na miejscu bez zmian
			PointF[] ptPoreczZewn = new PointF[8];
			// dół lewa
			ptPoreczZewn[0].X = poreczZewn[7].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * zoom;
			// Widens the outer handrail axis by half its grip thickness on each side. A zero
			// thickness leaves a zero-width shape.
			ptPoreczZewn[0].Y = poreczZewn[7].Y;
			// dół prawa
			ptPoreczZewn[7].X = poreczZewn[7].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * zoom;
			ptPoreczZewn[7].Y = poreczZewn[7].Y;

			// góra lewa
			ptPoreczZewn[1].X = ptPoreczZewn[0].X;
			ptPoreczZewn[1].Y = poreczZewn[6].Y;
			// góra prawa
			ptPoreczZewn[6].X = ptPoreczZewn[7].X;
			ptPoreczZewn[6].Y = poreczZewn[6].Y;

			// przerysowuje 2 punkty
			for (int i = 2; i <= 5; i++)
			{
				ptPoreczZewn[i].X = ptPoreczZewn[1].X;
				ptPoreczZewn[i].Y = ptPoreczZewn[1].Y;
			}
			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints_PoreczZewn[i].X = ptPoreczZewn[i].X;
				Podglad.arrKeyPoints_PoreczZewn[i].Y = ptPoreczZewn[i].Y;
			}

			// -------------------------------
			// poręcz wewnętrzna 
			// zapisujemy wszystkie punkty wierzchołkowe figury
			// prawy dół
			poreczWewn[0].X = poreczZewn[0].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * zoom;
			// Inner handrail rectangle around the inner axis in poreczZewn[0]/[1], using half of
			// index 1's grip thickness.
			poreczWewn[0].Y = poreczZewn[0].Y;
			// lewy dół
			poreczWewn[7].X = poreczZewn[0].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * zoom;
			poreczWewn[7].Y = poreczZewn[0].Y;

			// prawa góra
			poreczWewn[1].X = poreczWewn[0].X;
			poreczWewn[1].Y = poreczZewn[1].Y;
			// lewa góra
			poreczWewn[6].X = poreczWewn[7].X;
			poreczWewn[6].Y = poreczZewn[1].Y;

			// przerysowuje 2 punkty
			for (int i = 2; i <= 5; i++)
			{
				poreczWewn[i].X = poreczWewn[1].X;
				poreczWewn[i].Y = poreczWewn[1].Y;
			}

			for (int i = 0; i < 8; i++)
			{
				// Publishes the inner handrail rectangle.
				Podglad.arrKeyPoints_PoreczWewn[i].X = poreczWewn[i].X;
				Podglad.arrKeyPoints_PoreczWewn[i].Y = poreczWewn[i].Y;
			}

			// ------ maksymalny obrys  --------
			// wyniki: 
			// --> w tablicy arrKeyPoints_MaxObrys
			// --> jako punkty światowe

			// do wymiarowania szukam maksymalnych wartości dla poręczy i policzków - gdy są
			// górny, lewy brzeg

			if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				// The right edge of the enclosing outline is the largest X among the visible inner
				// parts (compared with the flight edge when only one of them is shown). Y stays at
				// the flight ends.
				obrysMax[0].X = policzekWewn[0].X > poreczWewn[0].X ? policzekWewn[0].X : poreczWewn[0].X;
				obrysMax[0].Y = obrys[0].Y;
				obrysMax[1].X = obrysMax[0].X;
				obrysMax[1].Y = obrys[1].Y;
			}
			else
				if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				obrysMax[0].X = poreczWewn[0].X > obrys[0].X ? poreczWewn[0].X : obrys[0].X;
				obrysMax[0].Y = obrys[0].Y;
				obrysMax[1].X = obrysMax[0].X;
				obrysMax[1].Y = obrys[1].Y;
			}
			else
					if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				obrysMax[0].X = policzekWewn[0].X > obrys[0].X ? policzekWewn[0].X : obrys[0].X;
				obrysMax[0].Y = obrys[0].Y;
				obrysMax[1].X = obrysMax[0].X;
				obrysMax[1].Y = obrys[1].Y;
			}
			else if (!Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				obrysMax[0].X = obrys[0].X;
				obrysMax[0].Y = obrys[0].Y;
				obrysMax[1].X = obrys[1].X;
				obrysMax[1].Y = obrys[1].Y;
			}



			// dolny, prawy brzeg

			if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				// The left edge is the smallest X among the visible outer parts. Slot 6 of each
				// rectangle is its minus-X side, so this picks the outermost edge.
				obrysMax[6].X = prostZewn[6].X < ptPoreczZewn[6].X ? prostZewn[6].X : ptPoreczZewn[6].X;
				obrysMax[6].Y = obrys[6].Y;
				obrysMax[7].X = obrysMax[6].X;
				obrysMax[7].Y = obrys[7].Y;
			}
			else
				if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{
				obrysMax[6].X = obrys[6].X < ptPoreczZewn[6].X ? obrys[6].X : ptPoreczZewn[6].X;
				obrysMax[6].Y = obrys[6].Y;
				obrysMax[7].X = obrysMax[6].X;
				obrysMax[7].Y = obrys[7].Y;
			}
			else
					if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				obrysMax[6].X = prostZewn[6].X < obrys[6].X ? prostZewn[6].X : obrys[6].X;
				obrysMax[6].Y = obrys[6].Y;
				obrysMax[7].X = obrysMax[6].X;
				obrysMax[7].Y = obrys[7].Y;
			}
			else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{
				obrysMax[6].X = obrys[6].X;
				obrysMax[6].Y = obrys[6].Y;
				obrysMax[7].X = obrys[7].X;
				obrysMax[7].Y = obrys[7].Y;
			}

			// przerysowuje to samo co wyżej
			for (int i = 2; i <= 5; i++)
			{
				// Slots 2–5 collapse onto point 1, as with the other outlines.
				obrysMax[i].X = obrysMax[1].X;
				obrysMax[i].Y = obrysMax[1].Y;
			}

			for (int i = 0; i < 8; i++)
			{
				// Publishes the enclosing outline used for the section-line geometry and the path
				// 0 marker region.
				Podglad.arrKeyPoints_MaxObrys[i].X = obrysMax[i].X;
				Podglad.arrKeyPoints_MaxObrys[i].Y = obrysMax[i].Y;
			}

			// ------ maksymalny obrys 2 - do wymiarowania  --------
			// wyniki: 
			// --> w tablicy arrKeyPoints_MaxObrysWymiar
			// --> jako punkty światowe

			// do wymiarowania szukam maksymalnych wartości dla poręczy i policzków - gdy są
			// górny, lewy brzeg

			for (int i = 0; i < 8; i++)
			{
				// Starts as a copy of obrysMax. The branches below then stretch its Y ends to
				// cover the visible components' overhangs. When neither inner part is shown, the
				// right-side Y values stay at the flight ends.
				obrysMaxWymiar[i].X = obrysMax[i].X;
				obrysMaxWymiar[i].Y = obrysMax[i].Y;
			}
			
			if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				// Takes the farther-out end of each visible inner part. The checks below stop
				// either end from falling inside the flight.
				obrysMaxWymiar[0].Y = policzekWewn[0].Y > poreczWewn[0].Y ? policzekWewn[0].Y : poreczWewn[0].Y;
				obrysMaxWymiar[1].Y = policzekWewn[1].Y < poreczWewn[1].Y ? policzekWewn[1].Y : poreczWewn[1].Y;
				if (obrysMaxWymiar[0].Y < obrys[0].Y)
					obrysMaxWymiar[0].Y = obrys[0].Y;
				if (obrysMaxWymiar[1].Y > obrys[1].Y)
					obrysMaxWymiar[1].Y = obrys[1].Y;
			}
			else
				if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				// obrys[0] and obrys[1] share their Y with the flight ends, so only overhangs
				// beyond them move the outline.
				obrysMaxWymiar[0].Y = poreczWewn[0].Y > obrys[0].Y ? poreczWewn[0].Y : obrys[0].Y;
				obrysMaxWymiar[1].Y = poreczWewn[1].Y < obrys[1].Y ? poreczWewn[1].Y : obrys[1].Y;
			}
			else
					if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				obrysMaxWymiar[0].Y = policzekWewn[0].Y > obrys[0].Y ? policzekWewn[0].Y : obrys[0].Y;
				obrysMaxWymiar[1].Y = policzekWewn[1].Y < obrys[1].Y ? policzekWewn[1].Y : obrys[1].Y;
			}



			// dolny, prawy brzeg

			if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				// Same stretching on the left side, from the outer stringer and handrail
				// rectangles.
				obrysMaxWymiar[7].Y = prostZewn[0].Y > ptPoreczZewn[0].Y ? prostZewn[0].Y : ptPoreczZewn[0].Y;
				obrysMaxWymiar[6].Y = prostZewn[1].Y < ptPoreczZewn[1].Y ? prostZewn[1].Y : ptPoreczZewn[1].Y;
				if (obrysMaxWymiar[7].Y < obrys[7].Y)
					obrysMaxWymiar[7].Y = obrys[7].Y;
				if (obrysMaxWymiar[6].Y > obrys[6].Y)
					obrysMaxWymiar[6].Y = obrys[6].Y;
			}
			else
				if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{
				// obrys[0].Y equals obrys[7].Y and obrys[1].Y equals obrys[6].Y, so these compare
				// against the same flight ends as the left corners.
				obrysMaxWymiar[7].Y = ptPoreczZewn[0].Y > obrys[0].Y ? ptPoreczZewn[0].Y : obrys[0].Y;
				obrysMaxWymiar[6].Y = ptPoreczZewn[1].Y < obrys[1].Y ? ptPoreczZewn[1].Y : obrys[1].Y;
			}
			else
					if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				obrysMaxWymiar[7].Y = prostZewn[0].Y > obrys[0].Y ? prostZewn[0].Y : obrys[0].Y;
				obrysMaxWymiar[6].Y = prostZewn[1].Y < obrys[1].Y ? prostZewn[1].Y : obrys[1].Y;
			}

			// przerysowuje to samo co wyżej
			for (int i = 2; i <= 5; i++)
			{
				// Slots 2–5 copy point 1, which keeps its left-side X from obrysMax.
				obrysMaxWymiar[i].X = obrysMaxWymiar[1].X;
				obrysMaxWymiar[i].Y = obrysMaxWymiar[1].Y;
			}

			for (int i = 0; i < 8; i++)
			{
				// Publishes the dimensioning outline; the dotted contour in the TylkoPonizej case
				// is drawn from it.
				Podglad.arrKeyPoints_MaxObrysWymiar[i].X = obrysMaxWymiar[i].X;
				Podglad.arrKeyPoints_MaxObrysWymiar[i].Y = obrysMaxWymiar[i].Y;
			}
		
			// obliczam w m2, a więc wymiary podaję w metrach
			// zoom jest w cm, a więc 100 * 100= 10000
			float minY = obrysMaxWymiar[1].Y < obrysMaxWymiar[6].Y ? obrysMaxWymiar[1].Y : obrysMaxWymiar[6].Y;
			float maxY = obrysMaxWymiar[0].Y > obrysMaxWymiar[7].Y ? obrysMaxWymiar[0].Y : obrysMaxWymiar[7].Y;
			// Width × length of the dimensioning outline, divided by zoom to return to model
			// units. The length spans the extreme Y of both sides.
			float pole = ((obrysMaxWymiar[0].X - obrysMaxWymiar[7].X)/zoom)*((maxY - minY)/zoom);

			// Example: 120 × 405 = 48600 gives 4.86.
			PolePowierzchni = pole/10000.0f;

			//----------------------------- LINIE PRZEKROJU ---------------------------
			// czyszczę;
			Podglad.arrPaths_ObszarMarkeraLPrzekr[0].Reset();

			// Path 0 is the enclosing outline closed through points 0, 1, 6 and 7. Resetting it
			// first stops figures piling up across repeated calls.
			GraphicsPath gpPionowyAuto = Podglad.arrPaths_ObszarMarkeraLPrzekr[0];

			PointF[] ptPionowyAuto = new PointF[4];
			ptPionowyAuto[0] = Podglad.arrKeyPoints_MaxObrys[0];
			ptPionowyAuto[1] = Podglad.arrKeyPoints_MaxObrys[1];
			ptPionowyAuto[2] = Podglad.arrKeyPoints_MaxObrys[6];
			ptPionowyAuto[3] = Podglad.arrKeyPoints_MaxObrys[7];

			gpPionowyAuto.AddLines(ptPionowyAuto);
			Podglad.arrPaths_ObszarMarkeraLPrzekr[0].CloseFigure();

			// Paths 1 and 2 are cleared on every call, whether or not section lines are shown.
			Podglad.arrPaths_ObszarMarkeraLPrzekr[1].Reset();	// lewa
			Podglad.arrPaths_ObszarMarkeraLPrzekr[2].Reset();	// prawa

			float[] dashValues = new float[2];

			if(LiniePrzekroju.Pokaz == true)
			{
				
				// Clip regions in plot coordinates. The construction is drawn inside gpPonizej,
				// and in some modes inside gpPowyzej; the band between the two lines belongs to
				// neither.
				GraphicsPath gpWewnatrz = new GraphicsPath();	// dla linii sztywnej widocznej
				GraphicsPath gpPonizej = new GraphicsPath();	// dla linii przerywanej
				GraphicsPath gpPowyzej = new GraphicsPath();	// dla linii przerywanej
				
				float deltaXp = 0.0f;
				float deltaYp = 0.0f;

				AktualizujLiniePrzekroju();

				// Key points and paths are computed only for the lower position. For any other
				// position the local paths stay empty and LiniePrzekroju.arrKeyPoints keep their
				// earlier values.
				if(LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne)
				{
					// Distance of the base point from the outline's point-0 end, in plot units.
					deltaYp = LiniePrzekroju.OdstepPktuBazowego * zoom;

					LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[0].X;
					// Point 0 sits on the right edge. The first line is placed half the line
					// spacing past the base point, so the pair straddles it.
					LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[0].Y - deltaYp + 
						LiniePrzekroju.OdstepMiedzyLiniami/2.0f * zoom;

					// Rise of the line across the outline width: width × tan(angle). Example:
					// width 130 at 10° gives 130 × 0.176 ≈ 22.9.
					deltaXp = (Podglad.arrKeyPoints_MaxObrys[0].X - 
						Podglad.arrKeyPoints_MaxObrys[7].X) * 
						(float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180.0f);

					LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[7].X;
					// Point 1 is the left end of the first line, raised by that rise.
					LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y + deltaXp;

					// prawa linia
					LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
					// The second line (points 2 and 3) is parallel to the first, one full scaled
					// spacing lower in Y.
					LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y -
						LiniePrzekroju.OdstepMiedzyLiniami * zoom;

					LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
					LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y -
						LiniePrzekroju.OdstepMiedzyLiniami * zoom;



					// If the first line's left end would pass the outline's far end, the angle is
					// reset to the slope that reaches obrysMax[7].Y across the width. This pass
					// builds no paths; the new angle is used the next time the method runs.
					if (LiniePrzekroju.arrKeyPoints[1].Y > Podglad.arrKeyPoints_MaxObrys[0].Y)
					{
						// jest za progiem, więc trzeba cofnąć się do obrysu
						float val0 =
							(Podglad.arrKeyPoints_MaxObrys[7].Y - LiniePrzekroju.arrKeyPoints[0].Y) /
							(Podglad.arrKeyPoints_MaxObrys[0].X -
							Podglad.arrKeyPoints_MaxObrys[7].X);

						// Turns the slope ratio into the angle that the tangent formula at the
						// start of this branch expects, in degrees.
						float katTangensa = Goodies.ZnajdzKatTangensa_Do45(val0);

						LiniePrzekroju.KatLiniiWrzucie = katTangensa;
					}
					else if (LiniePrzekroju.arrKeyPoints[3].Y < Podglad.arrKeyPoints_MaxObrys[1].Y)
					{
						// jest za progiem, więc trzeba cofnąć się do obrysu
						float val0 = (LiniePrzekroju.arrKeyPoints[2].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) /
							(Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X);

						float katTangensa = Goodies.ZnajdzKatTangensa_Do45(val0);

						LiniePrzekroju.KatLiniiWrzucie = -katTangensa;
					}
					else
					{
						// The band between the two lines is closed through points 0, 1, 3 and 2.
						gpWewnatrz.Reset();
						gpWewnatrz.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
						gpWewnatrz.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
						gpWewnatrz.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
						gpWewnatrz.CloseFigure();

						// Marker region in model units: each point is divided by zoom, Y is
						// negated, and the band is padded by 5 units. Example: a point at Y 200
						// with zoom 2 gives -(100 + 5) = -105.
						gpWewnatrzLP.Reset();	// dla lini sztywnej

						// obszary dla markerów
						gpWewnatrzLP.AddLine( 
							LiniePrzekroju.arrKeyPoints[0].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[0].Y / zoom + 5),
							LiniePrzekroju.arrKeyPoints[1].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[1].Y / zoom + 5));

						gpWewnatrzLP.AddLine( 
							LiniePrzekroju.arrKeyPoints[1].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[1].Y / zoom + 5),
							LiniePrzekroju.arrKeyPoints[1].X / zoom - 5,
							-(LiniePrzekroju.arrKeyPoints[1].Y / zoom + 5));

						gpWewnatrzLP.AddLine( 
							LiniePrzekroju.arrKeyPoints[1].X / zoom - 5,
							-(LiniePrzekroju.arrKeyPoints[1].Y / zoom + 5),
							LiniePrzekroju.arrKeyPoints[3].X / zoom - 5,
							-(LiniePrzekroju.arrKeyPoints[3].Y / zoom - 5));

						gpWewnatrzLP.AddLine( 
							LiniePrzekroju.arrKeyPoints[3].X / zoom - 5,
							-(LiniePrzekroju.arrKeyPoints[3].Y / zoom - 5),
							LiniePrzekroju.arrKeyPoints[3].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[3].Y / zoom - 5));

						gpWewnatrzLP.AddLine( 
							LiniePrzekroju.arrKeyPoints[3].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[3].Y / zoom - 5),
							LiniePrzekroju.arrKeyPoints[2].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[2].Y / zoom - 5));

						gpWewnatrzLP.AddLine( 
							LiniePrzekroju.arrKeyPoints[2].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[2].Y / zoom - 5),
							LiniePrzekroju.arrKeyPoints[2].X / zoom + 5,
							-(LiniePrzekroju.arrKeyPoints[2].Y / zoom - 5));

						gpWewnatrzLP.AddLine( 
							LiniePrzekroju.arrKeyPoints[2].X / zoom + 5,
							-(LiniePrzekroju.arrKeyPoints[2].Y / zoom - 5),
							LiniePrzekroju.arrKeyPoints[0].X / zoom + 5,
							-(LiniePrzekroju.arrKeyPoints[0].Y / zoom + 5));

						gpWewnatrzLP.CloseFigure();




						// tworzone są obiekty ścieżki GDI - będą one potrzebene przy rysowaniu
						// linii przerywanej i parzystości rysowanych elementów
						gpPonizej.Reset();
						// Region below the first line: from the line out to Y = h, across the full
						// width 0..w.
						PointF[] ptPoza1LP = new PointF[6];
						ptPoza1LP[0] = LiniePrzekroju.arrKeyPoints[0];
						ptPoza1LP[1] = LiniePrzekroju.arrKeyPoints[1];
						ptPoza1LP[2] = new PointF(0.0f, LiniePrzekroju.arrKeyPoints[1].Y);
						ptPoza1LP[3] = new PointF(0.0f, h);
						ptPoza1LP[4] = new PointF(w, h);
						ptPoza1LP[5] = new PointF(w, LiniePrzekroju.arrKeyPoints[0].Y);
						gpPonizej.AddLines(ptPoza1LP);
						gpPonizej.CloseFigure();

						// tworzone są obiekty ścieżki GDI - będą one potrzebene przy rysowaniu
						// linii przerywanej i parzystości rysowanych elementów
						gpPonizejLP.Reset();
						// The same region in model units, but its boundary is moved half a spacing
						// toward the second line, so it ends midway between the two lines.
						PointF[] ptPoza1LP2 = new PointF[6];
						ptPoza1LP2[0] = new PointF(
							LiniePrzekroju.arrKeyPoints[0].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[0].Y / zoom - LiniePrzekroju.OdstepMiedzyLiniami/2.0f));

						ptPoza1LP2[1] = new PointF(
							LiniePrzekroju.arrKeyPoints[1].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[1].Y / zoom - LiniePrzekroju.OdstepMiedzyLiniami/2.0f));

						ptPoza1LP2[2] = new PointF(0.0f, -(LiniePrzekroju.arrKeyPoints[1].Y / zoom - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f));
						ptPoza1LP2[3] = new PointF(0.0f, -(float)h / zoom );
						ptPoza1LP2[4] = new PointF(w / zoom, -(float)h / zoom);
						ptPoza1LP2[5] = new PointF(w / zoom, -(LiniePrzekroju.arrKeyPoints[0].Y/ zoom - LiniePrzekroju.OdstepMiedzyLiniami / 2.0f));
						gpPonizejLP.AddLines(ptPoza1LP2);
						gpPonizejLP.CloseFigure();


						// Region above the second line: from the line to Y = 0, across the full
						// width.
						gpPowyzej.Reset();
						PointF[] ptPoza2LP = new PointF[6];
						ptPoza2LP[0] =	LiniePrzekroju.arrKeyPoints[3];
						ptPoza2LP[1] =	LiniePrzekroju.arrKeyPoints[2];
						ptPoza2LP[2] =	new PointF(w, LiniePrzekroju.arrKeyPoints[2].Y);
						ptPoza2LP[3] =	new PointF(w, 0.0f);
						ptPoza2LP[4] =	new PointF(0.0f,0.0f);
						ptPoza2LP[5] =	new PointF(0.0f, LiniePrzekroju.arrKeyPoints[3].Y);
						gpPowyzej.AddLines(ptPoza2LP);
						gpPowyzej.CloseFigure();

						// tworzone są obiekty ścieżki GDI - będą one potrzebene przy rysowaniu
						// linii przerywanej i parzystości rysowanych elementów
						gpPowyzejLP.Reset();
						// Model-unit version whose boundary also lies midway between the lines, so
						// the two LP regions meet at one shared edge.
						PointF[] ptPoza2LP2 = new PointF[6];
						ptPoza2LP2[0] = new PointF(
							LiniePrzekroju.arrKeyPoints[3].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[3].Y / zoom + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f));

						ptPoza2LP2[1] = new PointF(
							LiniePrzekroju.arrKeyPoints[2].X / zoom,
							-(LiniePrzekroju.arrKeyPoints[2].Y / zoom + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f));
						ptPoza2LP2[2] =	new PointF(w / zoom, -(LiniePrzekroju.arrKeyPoints[2].Y / zoom + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f));
						ptPoza2LP2[3] =	new PointF(w / zoom, 0.0f);
						ptPoza2LP2[4] =	new PointF(0.0f, 0.0f);
						ptPoza2LP2[5] =	new PointF(0.0f, -(LiniePrzekroju.arrKeyPoints[3].Y / zoom + LiniePrzekroju.OdstepMiedzyLiniami / 2.0f));

						gpPowyzejLP.AddLines(ptPoza2LP2);
						gpPowyzejLP.CloseFigure();
					}
	
					// Called after the lower-position key points are updated.
					LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);

					LiniePrzekroju.AktualizujInvalidRect(enPolozenieLPrzekr.Dolne);
				}
		
				// narysowanie dolnej lini
				g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju),
					LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);

				// The construction is drawn solid, clipped to the region below the first line. The
				// clip is reset before the next region is set.
				g.SetClip(gpPonizej);
				dashValues[0] = 10;
				dashValues[1] = 0;
				RysujRzut_I_BezSpocznika_Konstrukcja(plotRect, g, zoom, DashStyle.Solid,
					obrys, policzekZewn, prostZewn, policzekWewn,
					poreczZewn, ptPoreczZewn, poreczWewn);
				g.ResetClip();

				// TylkoPonizej shows only a dotted contour of the dimensioning outline above the
				// lines. PowyzejPonizejTakSamo draws the second line and repeats the solid
				// construction above. Any other type draws nothing above the lines.
				switch (LiniePrzekroju.Typ)
				{
					case enTypPrzekroju.TylkoPonizej:
						g.SetClip(gpPowyzej);
						dashValues[0] = 1;
						dashValues[1] = 5;
						GraphicsPath gpKontur = new GraphicsPath();
						gpKontur.AddLines(Podglad.arrKeyPoints_MaxObrysWymiar);
						Pen penKontur = new Pen(Podglad.KolorUzytk.Stopnie);
						// Dash pattern of 1 on and 5 off, in multiples of the pen width.
						penKontur.DashPattern = dashValues;
						g.DrawPath(penKontur, gpKontur);
						g.ResetClip();
						break;
					case enTypPrzekroju.PowyzejPonizejTakSamo:
						// narysowanie górnej linii
						g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju),
							LiniePrzekroju.arrKeyPoints[2], LiniePrzekroju.arrKeyPoints[3]);
						g.SetClip(gpPowyzej);
						dashValues[0] = 10;
						dashValues[1] = 0;
						RysujRzut_I_BezSpocznika_Konstrukcja(plotRect, g, zoom, DashStyle.Solid,
							obrys, policzekZewn, prostZewn, policzekWewn,
							poreczZewn, ptPoreczZewn, poreczWewn);
						g.ResetClip();
						break;
				}
			}
			else
			{
				// bez linii przekroju
				dashValues[0] = 10;
				dashValues[1] = 0;
				// Without section lines the construction is drawn once, without a clip.
				RysujRzut_I_BezSpocznika_Konstrukcja(plotRect, g, zoom, DashStyle.Solid,
					obrys, policzekZewn, prostZewn, policzekWewn,
					poreczZewn, ptPoreczZewn, poreczWewn);
			}

			// a teraz wstawimy opis

			if (Opis.Pokaz)
			{
				int liczbaStopni;
				float wysStopnia;
				float szerStopnia;

				// The label values come from the first flight: step count, step height and tread
				// depth.
				liczbaStopni = ((Bieg2D)Biegi[0]).LiczbaStopni;
				wysStopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
				szerStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;

				// Text height scales with zoom and with SkalaOdniesienia × 0.1. The same value
				// sets the gap between the two rows of a two-row label.
				float czcWysPlot = Opis.Etykieta.WysCzcionki * zoom * (Podglad.SkalaOdniesienia*0.1f);
				//w przyblizeniu wysokosc tekstu na papierze - mnożenie razy skalę odniesienia w [mm]
				// dalej w przyblizeniu ustalam wysokosc tekstu na rysunku

				Font font;
				if (Opis.Etykieta.KatKursywyCzcionki != 90.0f)
				{
					// wiele główek dostatęcznie pochyla czcionkę
					FontFamily fontFam = new FontFamily(Podglad.CzcionkaOpisu);
					if (fontFam.IsStyleAvailable(FontStyle.Italic))
					{
						font = new Font(Podglad.CzcionkaOpisu, czcWysPlot, FontStyle.Italic);
					}
					else
						if (fontFam.IsStyleAvailable(FontStyle.Regular))
					{
						font = new Font(Podglad.CzcionkaOpisu, czcWysPlot, FontStyle.Regular);
					}
					else
					{
						font = new Font(Podglad.CzcionkaOpisu, czcWysPlot, FontStyle.Bold);
					}
				}
				else
				{
					// pionowa czcionka
					{
						FontFamily fontFam = new FontFamily(Podglad.CzcionkaOpisu);
						if (fontFam.IsStyleAvailable(FontStyle.Regular))
						{
							font = new Font(Podglad.CzcionkaOpisu, czcWysPlot, FontStyle.Regular);
						}
						else
							if (fontFam.IsStyleAvailable(FontStyle.Bold))
						{
							font = new Font(Podglad.CzcionkaOpisu, czcWysPlot, FontStyle.Bold);
						}
						else
						{
							font = new Font(Podglad.CzcionkaOpisu, czcWysPlot, FontStyle.Italic);
						}
					}
				}

				// The measurements and DrawString calls below use this font.
				font = Opis.Etykieta.Czcionka;
				Brush brush = new SolidBrush(Podglad.KolorUzytk.Opis);
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;


				string tekstOpisu;
				PointF ptTranslate;		// punkt początku układu współrz. do rotacji

				tekstOpisu = string.Empty;
				ptTranslate = new PointF(0, 0);

				// obliczam wartośc dodatnią przesunięcia w dół układu wsp do wypozycjonowania dolnego tekstu
				// przy pionowych wierszach
				SizeF fontSize = new SizeF(g.MeasureString("123", font));	//szerokość całego tekstu
				// Fraction of the line height taken by the ascent. The remainder becomes a shift
				// used to place text beside the walking line. Example: a ratio of 0.8 with a
				// measured height of 20 gives (1 - 0.8) × 20 = 4.
				float yOverHeight = (Single)font.FontFamily.GetCellAscent(font.Style)/(Single)font.FontFamily.GetLineSpacing(font.Style);

				// jeżeli yOverHeight == 1 to nie ma marginesu w dół, a dla yOverHeight == 0 margines jest duży (całkowicie niskie wielkie literki)
				float yOffset_4LowerText = (1.0f - yOverHeight)*fontSize.Height;

				string lowerText = "";
				string upperText = "";
				string dzie00 = "";
				string dzies01 = "";

				// A setting of 0 or 1 gives F0 or F1; any other value gives two decimals.
				// Formatting follows the current culture, so a comma can appear as the separator.
				if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 0)
					dzie00 = "{0:F0}";
				else
					if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 1)
						dzie00 = "{0:F1}";
					else
						dzie00 = "{0:F2}";

				if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 0)
					dzies01 = "{0:F0}";
				else
					if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 1)
						dzies01 = "{0:F1}";
					else
						dzies01 = "{0:F2}";

				enPolozenieOpisu polozenieWgBiegu = Opis.PolozenieWgBiegu;

				// Only the lower label position draws text; other positions leave the label out.
				if (polozenieWgBiegu == enPolozenieOpisu.Dolne)
				{
					if(Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.Dowolne)
					{
						if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
						{
							// Produces text such as "16x17.5/28". When the dot separator is
							// chosen, commas are replaced; otherwise the culture's separator is
							// kept.
							tekstOpisu = String.Concat(liczbaStopni, "x", String.Format(dzie00, wysStopnia), "/", String.Format(dzies01, szerStopnia));
							if(Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
							{
								tekstOpisu = tekstOpisu.Replace(",", ".");
							}

							//------ ustalam wstaw tekstu
							ptTranslate.X = obrysMax[0].X - Opis.OdstepDoKrawWewn * zoom;
							ptTranslate.Y = obrysMax[0].Y - Opis.OdstepDoPktuBazowego * zoom;

							// Moves the origin to the anchor and turns it ±90° so the text runs
							// along the flight. Drawing at (0, 0) with centred alignment centres
							// the text on the anchor.
							g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
							if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
								g.RotateTransform(-90.0f);
							else
								g.RotateTransform(90.0f);

							g.DrawString(tekstOpisu, font, brush, new PointF(0.0f, 0.0f), format);

							// Restores the base transform so later drawing is not rotated.
							UstawUkladWspolrz(plotRect, g);
						}
						else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
						{
							// Two-row layout: the count and step height go on one row and the
							// tread depth on the other.
							lowerText = String.Concat(liczbaStopni, "x", String.Format(dzie00, wysStopnia));
							if(Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
							{
								lowerText = lowerText.Replace(",", ".");
							}

							upperText = String.Concat(String.Format(dzies01, szerStopnia));
							if(Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
							{
								upperText = upperText.Replace(",", ".");
							}

							ptTranslate.X = obrysMax[0].X - Opis.OdstepDoKrawWewn * zoom;
							ptTranslate.Y = obrysMax[0].Y - Opis.OdstepDoPktuBazowego * zoom;

							//------ ustalam wstaw tekstu
							if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
							{
								g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
								g.RotateTransform(-90.0f);
							}
							else
							{
								g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
								g.RotateTransform(90.0f);
							}

							g.DrawString(lowerText, font, brush, new PointF(0.0f, 0.0f), format);
							UstawUkladWspolrz(plotRect, g);

							ptTranslate.X = obrysMax[0].X - Opis.OdstepDoKrawWewn * zoom;
							ptTranslate.Y = obrysMax[0].Y - Opis.OdstepDoPktuBazowego * zoom;

							if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
							{
								// The second row is shifted in X by the row gap × text height. The
								// direction of the shift flips with the rotation, so the row lands
								// on the same side of the first one after turning.
								ptTranslate.X += Opis.Etykieta.OdstepMiedzyWierszami * czcWysPlot;
								g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
								g.RotateTransform(-90.0f);
							}
							else
							{
								ptTranslate.X -= Opis.Etykieta.OdstepMiedzyWierszami * czcWysPlot;
								g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
								g.RotateTransform(90.0f);
							}

							// Draws the second row, after which the base transform is restored.
							g.DrawString(upperText, font, brush, new PointF(0.0f, 0.0f), format);
							UstawUkladWspolrz(plotRect, g);
						}
					}
					else if (Opis.Etykieta.PolozenieTekstu == enPolozenieTekstu.WgLiniiBiegu)
					{
						if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.JedenWiersz)
						{
							tekstOpisu = String.Concat(liczbaStopni, "x", String.Format(dzie00, wysStopnia), "/", String.Format(dzies01, szerStopnia));
							if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
							{
								tekstOpisu = tekstOpisu.Replace(",", ".");
							}

							//----- pozycja tekstu  ---
							ptTranslate.Y = obrysMax[0].Y - Opis.OdstepDoPktuBazowego * zoom;

							if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
							{
								// The label is placed beside the walking line: inner edge minus
								// the line's offset, then minus the text gap, plus 1.1 × the
								// descent shift. For left rotation Y is centred on the flight: 500
								// - (500 - 100) / 2 = 300.
								ptTranslate.X = obrys[0].X - LiniaBiegu.OdstepOdKrawWewn * zoom - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * zoom + (1.1f * yOffset_4LowerText);
								ptTranslate.Y = obrys[0].Y - (obrys[0].Y - obrys[6].Y) / 2.0f;
								
								g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
								g.RotateTransform(-90.0f);
							}
							else
							{
								// Right rotation puts the text on the other side of the walking
								// line with the signs reversed, and keeps the Y taken from
								// obrysMax.
								ptTranslate.X = obrys[0].X - LiniaBiegu.OdstepOdKrawWewn * zoom + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * zoom - (1.1f * yOffset_4LowerText);
								g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
								g.RotateTransform(90.0f);
							}

							g.DrawString(tekstOpisu, font, brush, new PointF(0.0f, 0.0f), format);

							UstawUkladWspolrz(plotRect, g);
						}
						else if (Opis.Etykieta.UkladTekstu == enUkladTekstuEtykiety.DwaWiersze)
						{
							lowerText = String.Concat(liczbaStopni, "x", String.Format(dzie00, wysStopnia));
							if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
							{
								lowerText = lowerText.Replace(",", ".");
							}
							upperText = String.Concat(String.Format(dzies01, szerStopnia));
							if (Opis.Etykieta.SeparatorMiejscDzies == enSeparatorMiejscDzies.Kropka)
							{
								upperText = upperText.Replace(",", ".");
							}

							ptTranslate.Y = obrysMax[0].Y - Opis.OdstepDoPktuBazowego * zoom;

							if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
							{
								ptTranslate.X = obrys[0].X - LiniaBiegu.OdstepOdKrawWewn * zoom - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * zoom + (1.1f * yOffset_4LowerText);
								ptTranslate.Y = obrys[0].Y - (obrys[0].Y - obrys[6].Y) / 2.0f;
								g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
								g.RotateTransform(-90.0f);
							}
							else
							{
								ptTranslate.X = obrys[0].X - LiniaBiegu.OdstepOdKrawWewn * zoom + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * zoom - (1.1f * yOffset_4LowerText);
								g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
								g.RotateTransform(90.0f);
							}

							// Far alignment sets the lower row on one side of the anchor; Near,
							// set for the upper row further down, puts that row on the other side.
							format.LineAlignment = StringAlignment.Far;
							g.DrawString(lowerText, font, brush, new PointF(0.0f, 0.0f), format);

							UstawUkladWspolrz(plotRect, g);

							ptTranslate.Y = obrysMax[0].Y - Opis.OdstepDoPktuBazowego * zoom;	// drugi wiersz

							if (Opis.Etykieta.ObrotTekstu == enObrotTekstuOpisu.Lewo)
							{
								// The upper row uses the opposite offset signs and a 0.9 factor,
								// so the two rows sit on opposite sides of the walking line.
								ptTranslate.X = obrys[0].X - LiniaBiegu.OdstepOdKrawWewn * zoom + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * zoom - (0.9f * yOffset_4LowerText);
								ptTranslate.Y = obrys[0].Y - (obrys[0].Y - obrys[6].Y) / 2.0f;
								g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
								g.RotateTransform(-90.0f);
							}
							else
							{
								ptTranslate.X = obrys[0].X - LiniaBiegu.OdstepOdKrawWewn * zoom - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * zoom + (0.9f * yOffset_4LowerText);
								g.TranslateTransform(ptTranslate.X, ptTranslate.Y);
								g.RotateTransform(90.0f);
							}

							format.LineAlignment = StringAlignment.Near;
							g.DrawString(upperText, font, brush, new PointF(0.0f, 0.0f), format);

							UstawUkladWspolrz(plotRect, g);
						}
					}
				}
			}
			// The coordinate system has been restored after each rotated text. The returned sizes
			// are the ones computed before drawing.
			return outputDimsArr;
		}
	}
}
