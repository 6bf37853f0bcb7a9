using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace SP_Data
{
	public partial class Schody_C: GarbeLor.Schody2D, ISerializable
	{
		#region Opis Metody
		//OPIS METODY*************************************************************************
		// Rysuje rzut schodów spoczników, wylicza wymiary zewn. 
		// i powie. zajetą przez schody we wspólrz. logicznych, 
		// rozmieszcza punkty kluczowe
		// zwraca tablice 2-elementowa: 
		// arr[0] = wymiary schodów wraz z obrzezem (spocz-w-spocz)
		// arr[1] = max. wymiary sekcji opisu 
		//*************************************************
		#endregion //Opis Metody //------------------------------------------
		public SizeF[] RysujRzut_SpoczSpocz(Rectangle rcClient, Graphics grfx)
		{
			
			// Two-slot result filled in the scaling step: slot 0 gets the unscaled width and
			// height of the whole outline, slot 1 the two pixel margins reserved around it. The
			// caller receives this array at the end of the method.
			SizeF[] wymiarySchodow = new SizeF[2];
			// Usable drawing width is the client width less 2 pixels; every later centring, clip
			// path and mirror uses rectX and rectY rather than rcClient directly.
			int rectX = rcClient.Width - 2;
			int rectY = 0;

			// Printing uses the full client height, while the preview also subtracts
			// PreviewFormToolbarHeight. Example: Height 600 with a 40-pixel toolbar gives rectY =
			// 600 - 40 - 2 = 558 in preview and 598 when printing.
			if (TrybRysowania ==GarbeLor.enTrybRysowania.Print)
				rectY = rcClient.Height - 2;
			else
				rectY = rcClient.Height - PreviewFormToolbarHeight - 2;

			// The base coordinate system has to be set on grfx before any mirror is stacked on it.
			// The label code below calls UstawUkladWspolrz again after each string to return to
			// this same state.
			UstawUkladWspolrz(rcClient, grfx);

			#region Odbicia
			//odbicia jezeli schody sa lewobiezne
			if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
			{
				// For Lewoskretne the whole drawing is mirrored: the translate by rectX followed
				// by an X scale of -1 maps a logical x to rectX - x. Example: with rectX 798, a
				// point at x = 100 lands at 698. Every point computed below is in the unmirrored
				// frame, and the label code re-applies this pair after resetting the transform.
				grfx.TranslateTransform((float)rectX, 0f);
				grfx.ScaleTransform(-1f, 1f);
			}
			#endregion //Odbicia
			#region Odległości
			//*********************************
			//dane

			//poręcze i policzki
			
			//odległość od linii schodów
			float szerszaPorecz = 0; 
			// Overhang of the first Porecze entry past the outline edge: half the Uchwyt thickness
			// minus the distance of its axis from the edge. Example: Grubosc 6 and
			// OdstepOsiOdKrawLewej 5 give 3 - 5 = -2, which means it stays inside the edge.
			float odlEnglish1 = Porecze.PoreczeCollection[0].Uchwyt.Grubosc/2.0f; 
			odlEnglish1 -= Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej; 
			// The same overhang for the first Policzki entry, using its own Grubosc and its
			// OdstepOsiOdKrawZewn.
			float odlEnglish2 = Policzki.PoliczkiCollection[0].Grubosc / 2.0f;
			odlEnglish2 -= Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;

			// szerszaPorecz keeps the larger overhang of whichever of the two entries are shown,
			// clamped at zero, and is 0 when neither is shown. Example: overhangs -2 and 1.5 with
			// both shown give 1.5; with only the first shown it would be -2, clamped to 0. This
			// value pads the outline on every outer side.
			if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				szerszaPorecz = odlEnglish1 > odlEnglish2 ? odlEnglish1 : odlEnglish2;
				szerszaPorecz = szerszaPorecz > 0 ? szerszaPorecz : 0.0f;
			}
			else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{
				szerszaPorecz = odlEnglish1;
				szerszaPorecz = szerszaPorecz > 0 ? szerszaPorecz : 0.0f;
			}
			else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				szerszaPorecz =  odlEnglish2;
				szerszaPorecz = szerszaPorecz > 0 ? szerszaPorecz : 0.0f;
			}
			else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{ szerszaPorecz = 0.0f; }

			
	
			//wymiary schodów wraz z obrzezem (spocz-w-spocz)
			float wym_schXmin = 2 * szerszaPorecz 
								+ ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc 
								+ ((GarbeLor.Spocznik2D)Spoczniki[0]).SzerDodatkowaZa 
								+ (((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 1) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc 
								+ ((GarbeLor.Spocznik2D)Spoczniki[1]).SzerDodatkowaPrzed 
								+ ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc;
			
			// The width just computed adds szerszaPorecz on both sides, two leg widths, and the
			// gap between the legs: SzerDodatkowaZa of the first Spoczniki entry, LiczbaStopniZa -
			// 1 step widths, and SzerDodatkowaPrzed of the second. The same terms place
			// pkt_schodow[2] below. odl1 then collects how far the shown Porecze reach past the
			// lower leg ends.
			float odl1 = 0;
			// When both Porecze entries are shown the larger WystepPozaKrawDolna wins; with one
			// shown its own value is used; with none shown odl1 stays 0.
			if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
				odl1 = Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna ? Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
			else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
				odl1 = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
			else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
				odl1 = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
			else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
				odl1 = 0.0f;

			// A negative overhang counts as zero, so the extent never becomes smaller than the
			// polygon itself.
			odl1 = odl1 > 0 ? odl1 : 0.0f;

			// odl2 is the Policzki counterpart, using WystepDolny. It is not clamped here, but it
			// only feeds the maximum with odl1, which is already at least 0.
			float odl2 = 0;
			if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
				odl2 = Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny ? Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
			else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
				odl2 = Policzki.PoliczkiCollection[0].WystepDolny;
			else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
				odl2 = Policzki.PoliczkiCollection[1].WystepDolny;
			else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
				odl2 = 0.0f;

			// The bottom margin maksOdl1 is the largest of the Porecze overhang, the Policzki
			// overhang and the radius of LiniaBiegu.PunktZaczepienia. This keeps whichever of them
			// reaches furthest inside the extent.
			float odl3 = odl1 > odl2 ? odl1 : odl2;
			float odl4 = LiniaBiegu.PunktZaczepienia.Promien;


			// Example: odl3 = 4 and a Promien of 6 give maksOdl1 = 6. The value is added to the
			// left leg height in wym_schYgora.
			float maksOdl1 = odl3 > odl4 ? odl3 : odl4;

			

			// odl5 and odl6 mirror odl1 and odl2 for the opposite leg end, using the
			// WystepPozaKrawGorna values of Porecze and Policzki. Each is clamped at zero.
			float odl5 = 0;
			if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
				odl5 = Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna ? Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
			else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
				odl5 = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
			else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
				odl5 = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
			else if (!Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
				odl5 = 0.0f;

			// Clamped like odl1, so a negative overhang adds nothing.
			odl5 = odl5 > 0 ? odl5 : 0.0f;

			// Policzki counterpart of odl5; the same four-way choice picks the larger shown value,
			// or 0 when neither is shown.
			float odl6 = 0;
			if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
				odl6 = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna ? Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
			else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
				odl6 = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
			else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
				odl6 = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
			else if (!Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
				odl6 = 0.0f;

			odl6 = odl6 > 0 ? odl6 : 0.0f;

			// maksOdl2 is the larger of the two WystepPozaKrawGorna overhangs.
			float maksOdl2 = odl5 > odl6 ? odl5 : odl6;


			// When step numbering is shown it needs its gap from the step edge plus half its font
			// height. Example: OdstepOdKrawStopnia 3 and WysCzcionki 4 give 3 + 2 = 5.
			float odl7 = 0;
			if (Opis.NumeracjaStopni.Pokaz)
			  odl7 = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2.0f;

			// The right leg's end margin is whichever is larger: the overhangs or the numbering
			// space.
			float maksOdl3 = maksOdl2 > odl7 ? maksOdl2 : odl7;

			// Height of the left leg side: padding, LiczbaStopniPrzed - 1 step widths,
			// SzerDodatkowaPrzed, the band width, and the bottom margin. Example: padding 2, 4
			// steps of 25, SzerDodatkowaPrzed 10, Szerokosc 100 and maksOdl1 6 give 2 + 75 + 10 +
			// 100 + 6 = 193. The same terms, without the margin, set pkt_schodow[7].
			float wym_schYgora = szerszaPorecz 
								+ (((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc 
								+ ((GarbeLor.Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed 
								+ ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc + maksOdl1;
			
			// The right leg height, wym_schYdolu, is built from the second Spoczniki entry and may
			// differ from the left leg.
			float wym_schYdolu;
			int ostStopienDodatkowy;
			
			// With OstStopienNaWysKond set, all LiczbaStopniZa steps of the second Spoczniki entry
			// count; otherwise one step fewer. Example: LiczbaStopniZa 5 gives 5 or 4 steps.
			if (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond)
				ostStopienDodatkowy = ((GarbeLor.Spocznik2D)Spoczniki[1]).LiczbaStopniZa;
			else
				ostStopienDodatkowy = ((GarbeLor.Spocznik2D)Spoczniki[1]).LiczbaStopniZa - 1;

			// Stopien.SzerokoscPlus is added once, on top of the whole steps, to the right leg
			// length. It is used both here and for pkt_schodow[3].
			float padMiedziOstStStpPlus = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

			// Right leg side height: padding, ostStopienDodatkowy step widths plus SzerokoscPlus,
			// SzerDodatkowaZa of the second Spoczniki entry, the band width, and the right-end
			// margin maksOdl3.
			wym_schYdolu = szerszaPorecz 
								+ (ostStopienDodatkowy * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc + padMiedziOstStStpPlus)
								+ ((GarbeLor.Spocznik2D)Spoczniki[1]).SzerDodatkowaZa 
								+ ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc + maksOdl3;

			// The vertical extent is the taller of the two leg sides, so the scale below fits the
			// longer leg.
			float wym_schY = wym_schYgora > wym_schYdolu ? wym_schYgora : wym_schYdolu;
			
			#endregion //Odległości
			#region Skalowanie
			//*******************
			//współcz. skalowania
			float wsp_Skalowania;
			// Pixel margins kept free around the outline: 26 and 22 multiples of
			// baseDimLineOffset, the first subtracted from the width and the second from the
			// height. They are returned in slot 1.
			int minMarginTekstu = 26 * baseDimLineOffset;
			int minMarginMarkeraLnPrzekr = 22 * baseDimLineOffset;
			// One scale per axis: free pixels divided by the model extent. The smaller one wins so
			// both directions fit. Example: rectX 798 and a margin of 78 over a width of 360 give
			// 2.0; (558 - 66) / 193 gives about 2.55; the result is 2.0.
			float wsp_skalZagonu = (rectX - minMarginTekstu) / wym_schXmin;
			float wsp_skalBiegu = (rectY - minMarginMarkeraLnPrzekr) / wym_schY;
			wsp_Skalowania = wsp_skalZagonu < wsp_skalBiegu ? wsp_skalZagonu : wsp_skalBiegu;
			// The user zoom multiplies the fitted scale, and the result is then clamped to the
			// MIN_S..MAX_S range of GarbeLor.Schody2D.
			wsp_Skalowania *= (float)ZoomFactor;
			wsp_Skalowania = wsp_Skalowania < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : wsp_Skalowania;
			wsp_Skalowania = wsp_Skalowania > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : wsp_Skalowania;
			// In print mode with TrybSkali Skala for the selected Wydruki entry, the stored
			// WspSkalowania replaces the fitted, zoomed and clamped value entirely. The print
			// scale is therefore not limited by MIN_S or MAX_S.
			if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
			{
				if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
					wsp_Skalowania = WspSkalowania;
			}
			//wyniki zwracame w tablicy [0]
			wymiarySchodow[0] = new SizeF(wym_schXmin, wym_schY);
			// Slot 1 holds the two margins themselves, not the scaled outline.
			wymiarySchodow[1] = new SizeF(minMarginTekstu, minMarginMarkeraLnPrzekr);
			#endregion
			#region Skalowanie - punkty schodow 
			//****************************************
			//skalowanie wymiarów schodów
			Podglad.WspSkaliPodgladu = wsp_Skalowania;
			
			// Polygon vertices in screen units, traced 6, 7, 0, 1, 2, 3, 4, 5: 6 and 5 are the
			// outer corners of the band, 7 and 0 close the left leg, 1 and 2 are the inner corners
			// where the legs meet the band, and 3 and 4 close the right leg. wspOffSet centres the
			// scaled extent in rectX by rectY.
			PointF[] pkt_schodow = new PointF[8]; //tabl. sklad. sie z 8 pkt - co oznacza 8 wierzch. wielokata 

			//gora
			PointF wspOffSet = new PointF(((rectX - wym_schXmin * wsp_Skalowania) / 2), ((rectY - wym_schY * wsp_Skalowania) / 2));
			
			// The outer band corner is inset from the centred origin by the scaled padding, so
			// overhangs stay inside the computed extent.
			pkt_schodow[6].X = wspOffSet.X + szerszaPorecz * wsp_Skalowania;
			pkt_schodow[6].Y = wspOffSet.Y + szerszaPorecz * wsp_Skalowania;

			
			// The left leg runs from pkt6 along Y by the same length used in wym_schYgora, without
			// padding and margin.
			pkt_schodow[7].X = pkt_schodow[6].X;
			pkt_schodow[7].Y = pkt_schodow[6].Y + (((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * (((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * wsp_Skalowania) 
							   + ((GarbeLor.Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed * wsp_Skalowania 
							   + ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc * wsp_Skalowania;

			
			// The left leg's inner corner at its end is one leg width across in X.
			pkt_schodow[0].X = pkt_schodow[7].X + ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc * wsp_Skalowania;
			pkt_schodow[0].Y = pkt_schodow[7].Y;
			
			// The inner corner where the left leg meets the band is one band width from pkt6 in Y.
			pkt_schodow[1].X = pkt_schodow[0].X;
			pkt_schodow[1].Y = pkt_schodow[6].Y + ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc * wsp_Skalowania;
			
			// Crossing the gap between the legs uses the same three terms as the middle of
			// wym_schXmin, so the polygon and the measured width agree.
			pkt_schodow[2].X = pkt_schodow[1].X + ((GarbeLor.Spocznik2D)Spoczniki[0]).SzerDodatkowaZa * wsp_Skalowania
							   + (((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 1) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * wsp_Skalowania 
							   + ((GarbeLor.Spocznik2D)Spoczniki[1]).SzerDodatkowaPrzed * wsp_Skalowania;
			pkt_schodow[2].Y = pkt_schodow[1].Y;
			
			// The right leg runs along Y from the band's inner edge by ostStopienDodatkowy steps,
			// SzerokoscPlus and SzerDodatkowaZa, matching wym_schYdolu without padding, band and
			// margin.
			pkt_schodow[3].X = pkt_schodow[2].X;
			pkt_schodow[3].Y = pkt_schodow[2].Y + (ostStopienDodatkowy * (((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * wsp_Skalowania) + padMiedziOstStStpPlus * wsp_Skalowania)
							   + ((GarbeLor.Spocznik2D)Spoczniki[1]).SzerDodatkowaZa * wsp_Skalowania;

			// The right leg's outer corner at its end is one leg width across from pkt3.
			pkt_schodow[4].X = pkt_schodow[3].X + ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc * wsp_Skalowania;
			pkt_schodow[4].Y = pkt_schodow[3].Y;
			
			// The outer top corner of the right leg shares pkt6's Y, which closes the band edge
			// back to pkt6.
			pkt_schodow[5].X = pkt_schodow[4].X;
			pkt_schodow[5].Y = pkt_schodow[6].Y;

			// The eight screen vertices are published in Podglad.arrKeyPoints, so this array must
			// already have at least eight elements.
			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints[i].X = pkt_schodow[i].X;
				Podglad.arrKeyPoints[i].Y = pkt_schodow[i].Y;
			}

			#endregion
			#region Skalowanie - punkty policzków 
			//****************************************
			//skalowanie punktów policzka
			
			//2 pkt przesuniecia prostokata na zewne. 
			PointF[] pkt_policzka = new PointF[8];
			// Centre lines of the Policzki: corners 7, 6, 5 and 4 use the first entry and sit
			// OdstepOsiOdKrawZewn inside the outer edges. The leg ends extend by WystepDolny on
			// the left leg and WystepPozaKrawGorna on the right.
			pkt_policzka[7].X = pkt_schodow[7].X + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * wsp_Skalowania;
			pkt_policzka[7].Y = pkt_schodow[7].Y + Policzki.PoliczkiCollection[0].WystepDolny * wsp_Skalowania;

			// pkt_policzka[6] keeps the same X as [7] and moves inside the band's outer edge by
			// the same offset, giving the corner of an inset outline.
			pkt_policzka[6].X = pkt_policzka[7].X;
			pkt_policzka[6].Y = pkt_schodow[6].Y + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * wsp_Skalowania;
			
			// At the right leg the inset goes the other way in X, since that outer edge is on the
			// larger-X side.
			pkt_policzka[5].X = pkt_schodow[5].X - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * wsp_Skalowania;
			pkt_policzka[5].Y = pkt_policzka[6].Y;
			
			pkt_policzka[4].X = pkt_policzka[5].X;
			pkt_policzka[4].Y = pkt_schodow[4].Y + Policzki.PoliczkiCollection[0].WystepPozaKrawGorna * wsp_Skalowania;


			//2 pkt przesuniecia prostokata na wewn. 
			pkt_policzka[0].X = pkt_schodow[0].X - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * wsp_Skalowania;
			// Corners 0 to 3 follow the inner edges with the second Policzki entry and its
			// OdstepOsiOdKrawWewn. Each offset moves into the outline's material: minus X at the
			// left leg, minus Y at the band, plus X at the right leg.
			pkt_policzka[0].Y = pkt_schodow[0].Y + Policzki.PoliczkiCollection[1].WystepDolny * wsp_Skalowania;

			pkt_policzka[1].X = pkt_policzka[0].X;
			pkt_policzka[1].Y = pkt_schodow[1].Y - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * wsp_Skalowania;
			
			pkt_policzka[2].X = pkt_schodow[2].X + Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * wsp_Skalowania;
			pkt_policzka[2].Y = pkt_policzka[1].Y;
			
			pkt_policzka[3].X = pkt_policzka[2].X;
			pkt_policzka[3].Y = pkt_schodow[3].Y + Policzki.PoliczkiCollection[1].WystepPozaKrawGorna * wsp_Skalowania;



			//2 linie poboczne
			PointF[] pkt_policzkaZew_PrzedmZew = new PointF[8];
			
			// Each centre line becomes a closed strip by offsetting half of Grubosc to each side.
			// Points 0 to 3 lie on one side and 7 to 4 on the other, so 0..7 traces the strip
			// outline. Example: Grubosc 4 at scale 2 gives ±4 pixels.
			pkt_policzkaZew_PrzedmZew[0].X = pkt_policzka[7].X + Policzki.PoliczkiCollection[0].Grubosc / 2.0f * wsp_Skalowania;
			pkt_policzkaZew_PrzedmZew[0].Y = pkt_policzka[7].Y;

			pkt_policzkaZew_PrzedmZew[7].X = pkt_policzka[7].X - Policzki.PoliczkiCollection[0].Grubosc / 2.0f * wsp_Skalowania;
			pkt_policzkaZew_PrzedmZew[7].Y = pkt_policzka[7].Y;

			pkt_policzkaZew_PrzedmZew[1].X = pkt_policzkaZew_PrzedmZew[0].X;
			pkt_policzkaZew_PrzedmZew[1].Y = pkt_policzka[6].Y + Policzki.PoliczkiCollection[0].Grubosc / 2.0f * wsp_Skalowania;

			pkt_policzkaZew_PrzedmZew[6].X = pkt_policzkaZew_PrzedmZew[7].X;
			pkt_policzkaZew_PrzedmZew[6].Y = pkt_policzka[6].Y - Policzki.PoliczkiCollection[0].Grubosc / 2.0f * wsp_Skalowania;

			pkt_policzkaZew_PrzedmZew[2].X = pkt_policzka[5].X - Policzki.PoliczkiCollection[0].Grubosc / 2.0f * wsp_Skalowania;
			pkt_policzkaZew_PrzedmZew[2].Y = pkt_policzkaZew_PrzedmZew[1].Y;

			pkt_policzkaZew_PrzedmZew[5].X = pkt_policzka[5].X + Policzki.PoliczkiCollection[0].Grubosc / 2.0f * wsp_Skalowania;
			pkt_policzkaZew_PrzedmZew[5].Y = pkt_policzkaZew_PrzedmZew[6].Y;

			pkt_policzkaZew_PrzedmZew[3].X = pkt_policzkaZew_PrzedmZew[2].X;
			pkt_policzkaZew_PrzedmZew[3].Y = pkt_policzka[4].Y;

			pkt_policzkaZew_PrzedmZew[4].X = pkt_policzkaZew_PrzedmZew[5].X;
			pkt_policzkaZew_PrzedmZew[4].Y = pkt_policzkaZew_PrzedmZew[3].Y;
	

			// The outer Policzki strip goes to Podglad.arrKeyPoints_PoliczekZewn, which also needs
			// at least eight elements.
			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints_PoliczekZewn[i].X = pkt_policzkaZew_PrzedmZew[i].X;
				Podglad.arrKeyPoints_PoliczekZewn[i].Y = pkt_policzkaZew_PrzedmZew[i].Y;
			}

			//wewnętrznej
			PointF[] pkt_policzkaWewn_PrzedmWewn = new PointF[8];

			// Inner strip built the same way around pkt_policzka 0..3 with the second entry's
			// Grubosc.
			pkt_policzkaWewn_PrzedmWewn[0].X = pkt_policzka[0].X + Policzki.PoliczkiCollection[1].Grubosc / 2.0f * wsp_Skalowania;
			pkt_policzkaWewn_PrzedmWewn[0].Y = pkt_policzka[0].Y;

			pkt_policzkaWewn_PrzedmWewn[7].X = pkt_policzka[0].X - Policzki.PoliczkiCollection[1].Grubosc / 2.0f * wsp_Skalowania;
			pkt_policzkaWewn_PrzedmWewn[7].Y = pkt_policzka[0].Y;

			pkt_policzkaWewn_PrzedmWewn[1].X = pkt_policzkaWewn_PrzedmWewn[0].X;
			pkt_policzkaWewn_PrzedmWewn[1].Y = pkt_policzka[1].Y + Policzki.PoliczkiCollection[1].Grubosc / 2.0f * wsp_Skalowania;

			pkt_policzkaWewn_PrzedmWewn[6].X = pkt_policzkaWewn_PrzedmWewn[7].X;
			pkt_policzkaWewn_PrzedmWewn[6].Y = pkt_policzka[1].Y - Policzki.PoliczkiCollection[1].Grubosc / 2.0f * wsp_Skalowania;

			pkt_policzkaWewn_PrzedmWewn[2].X = pkt_policzka[2].X - Policzki.PoliczkiCollection[1].Grubosc / 2.0f * wsp_Skalowania;
			pkt_policzkaWewn_PrzedmWewn[2].Y = pkt_policzkaWewn_PrzedmWewn[1].Y;

			pkt_policzkaWewn_PrzedmWewn[5].X = pkt_policzka[2].X + Policzki.PoliczkiCollection[1].Grubosc / 2.0f * wsp_Skalowania;
			pkt_policzkaWewn_PrzedmWewn[5].Y = pkt_policzkaWewn_PrzedmWewn[6].Y;

			pkt_policzkaWewn_PrzedmWewn[3].X = pkt_policzkaWewn_PrzedmWewn[2].X;
			pkt_policzkaWewn_PrzedmWewn[3].Y = pkt_policzka[3].Y;

			pkt_policzkaWewn_PrzedmWewn[4].X = pkt_policzkaWewn_PrzedmWewn[5].X;
			pkt_policzkaWewn_PrzedmWewn[4].Y = pkt_policzkaWewn_PrzedmWewn[3].Y;

			// Published as Podglad.arrKeyPoints_PoliczekWewn.
			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints_PoliczekWewn[i].X = pkt_policzkaWewn_PrzedmWewn[i].X;
				Podglad.arrKeyPoints_PoliczekWewn[i].Y = pkt_policzkaWewn_PrzedmWewn[i].Y;
			}

			#endregion
			#region Skalowanie - punkty poreczy 
			//****************************************
			//skalowanie punktów poreczy
			
			//2 pkt przesuniecia prostokata na zewne. 
			PointF[] pkt_poreczy = new PointF[8];
			// Porecze centre lines follow the same pattern as the Policzki ones. The first entry
			// uses OdstepOsiOdKrawLewej with WystepPozaKrawDolna and WystepPozaKrawGorna at the
			// leg ends.
			pkt_poreczy[7].X = pkt_schodow[7].X + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * wsp_Skalowania;
			pkt_poreczy[7].Y = pkt_schodow[7].Y + Porecze.PoreczeCollection[0].WystepPozaKrawDolna * wsp_Skalowania;

			pkt_poreczy[6].X = pkt_poreczy[7].X;
			pkt_poreczy[6].Y = pkt_schodow[6].Y + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * wsp_Skalowania;

			pkt_poreczy[5].X = pkt_schodow[5].X - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * wsp_Skalowania;
			pkt_poreczy[5].Y = pkt_poreczy[6].Y;
			
			pkt_poreczy[4].X = pkt_poreczy[5].X;
			pkt_poreczy[4].Y = pkt_schodow[4].Y + Porecze.PoreczeCollection[0].WystepPozaKrawGorna * wsp_Skalowania;
			
			
			//2 pkt przesuniecia prostokata na wewn. 

			pkt_poreczy[0].X = pkt_schodow[0].X - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * wsp_Skalowania;
			// The second Porecze entry is offset by OdstepOsiOdKrawPrawej, with the same signs as
			// the inner Policzki points.
			pkt_poreczy[0].Y = pkt_schodow[0].Y + Porecze.PoreczeCollection[1].WystepPozaKrawDolna * wsp_Skalowania;

			pkt_poreczy[1].X = pkt_poreczy[0].X;
			pkt_poreczy[1].Y = pkt_schodow[1].Y - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * wsp_Skalowania;

			pkt_poreczy[2].X = pkt_schodow[2].X + Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * wsp_Skalowania;
			pkt_poreczy[2].Y = pkt_poreczy[1].Y;

			pkt_poreczy[3].X = pkt_poreczy[2].X;
			pkt_poreczy[3].Y = pkt_schodow[3].Y + Porecze.PoreczeCollection[1].WystepPozaKrawGorna * wsp_Skalowania;

			//2 linie poboczne
			PointF[] pkt_poreczyZew_PrzedmZew = new PointF[8];
			// The Porecze strips are half of Uchwyt.Grubosc wide on each side of the centre line;
			// the point order matches the Policzki strips so the outline code can compare them
			// index by index.
			pkt_poreczyZew_PrzedmZew[0].X = pkt_poreczy[7].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;
			pkt_poreczyZew_PrzedmZew[0].Y = pkt_poreczy[7].Y;

			pkt_poreczyZew_PrzedmZew[7].X = pkt_poreczy[7].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;
			pkt_poreczyZew_PrzedmZew[7].Y = pkt_poreczy[7].Y;

			pkt_poreczyZew_PrzedmZew[1].X = pkt_poreczyZew_PrzedmZew[0].X;
			pkt_poreczyZew_PrzedmZew[1].Y = pkt_poreczy[6].Y + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;

			pkt_poreczyZew_PrzedmZew[6].X = pkt_poreczyZew_PrzedmZew[7].X;
			pkt_poreczyZew_PrzedmZew[6].Y = pkt_poreczy[6].Y - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;

			pkt_poreczyZew_PrzedmZew[2].X = pkt_poreczy[5].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;
			pkt_poreczyZew_PrzedmZew[2].Y = pkt_poreczyZew_PrzedmZew[1].Y;

			pkt_poreczyZew_PrzedmZew[5].X = pkt_poreczy[5].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;
			pkt_poreczyZew_PrzedmZew[5].Y = pkt_poreczyZew_PrzedmZew[6].Y;

			pkt_poreczyZew_PrzedmZew[3].X = pkt_poreczyZew_PrzedmZew[2].X;
			pkt_poreczyZew_PrzedmZew[3].Y = pkt_poreczy[4].Y;

			pkt_poreczyZew_PrzedmZew[4].X = pkt_poreczyZew_PrzedmZew[5].X;
			pkt_poreczyZew_PrzedmZew[4].Y = pkt_poreczyZew_PrzedmZew[3].Y;


			// Published as Podglad.arrKeyPoints_PoreczZewn.
			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints_PoreczZewn[i].X = pkt_poreczyZew_PrzedmZew[i].X;
				Podglad.arrKeyPoints_PoreczZewn[i].Y = pkt_poreczyZew_PrzedmZew[i].Y;
			}

			//wewnętrznej
			PointF[] pkt_poreczyWewn_PrzedmWewn = new PointF[8];

			// Inner Porecze strip around pkt_poreczy 0..3, using the second entry's
			// Uchwyt.Grubosc.
			pkt_poreczyWewn_PrzedmWewn[0].X = pkt_poreczy[0].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;
			pkt_poreczyWewn_PrzedmWewn[0].Y = pkt_poreczy[0].Y;

			pkt_poreczyWewn_PrzedmWewn[7].X = pkt_poreczy[0].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;
			pkt_poreczyWewn_PrzedmWewn[7].Y = pkt_poreczy[0].Y;

			pkt_poreczyWewn_PrzedmWewn[1].X = pkt_poreczyWewn_PrzedmWewn[0].X;
			pkt_poreczyWewn_PrzedmWewn[1].Y = pkt_poreczy[1].Y + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;

			pkt_poreczyWewn_PrzedmWewn[6].X = pkt_poreczyWewn_PrzedmWewn[7].X;
			pkt_poreczyWewn_PrzedmWewn[6].Y = pkt_poreczy[1].Y - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;

			pkt_poreczyWewn_PrzedmWewn[2].X = pkt_poreczy[2].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;
			pkt_poreczyWewn_PrzedmWewn[2].Y = pkt_poreczyWewn_PrzedmWewn[1].Y;

			pkt_poreczyWewn_PrzedmWewn[5].X = pkt_poreczy[2].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f * wsp_Skalowania;
			pkt_poreczyWewn_PrzedmWewn[5].Y = pkt_poreczyWewn_PrzedmWewn[6].Y;

			pkt_poreczyWewn_PrzedmWewn[3].X = pkt_poreczyWewn_PrzedmWewn[2].X;
			pkt_poreczyWewn_PrzedmWewn[3].Y = pkt_poreczy[3].Y;

			pkt_poreczyWewn_PrzedmWewn[4].X = pkt_poreczyWewn_PrzedmWewn[5].X;
			pkt_poreczyWewn_PrzedmWewn[4].Y = pkt_poreczyWewn_PrzedmWewn[3].Y;

			// Published as Podglad.arrKeyPoints_PoreczWewn.
			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints_PoreczWewn[i].X = pkt_poreczyWewn_PrzedmWewn[i].X;
				Podglad.arrKeyPoints_PoreczWewn[i].Y = pkt_poreczyWewn_PrzedmWewn[i].Y;
			}	
			#endregion
			#region Obrys ostateczny

			//obrys ostateczny
			if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				// Inner-side outline corners 0 to 3 with both second entries shown. The strip edge
				// furthest into the gap between the legs is kept: larger X at the left leg, larger
				// Y at the band, smaller X at the right leg. Points 0 and 3 keep the polygon's
				// leg-end Y.
				Podglad.arrKeyPoints_MaxObrys[0].X = pkt_policzkaWewn_PrzedmWewn[0].X > pkt_poreczyWewn_PrzedmWewn[0].X ? pkt_policzkaWewn_PrzedmWewn[0].X : pkt_poreczyWewn_PrzedmWewn[0].X;
				Podglad.arrKeyPoints_MaxObrys[0].Y = pkt_schodow[0].Y;

				Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
				Podglad.arrKeyPoints_MaxObrys[1].Y = pkt_policzkaWewn_PrzedmWewn[1].Y > pkt_poreczyWewn_PrzedmWewn[1].Y ? pkt_policzkaWewn_PrzedmWewn[1].Y : pkt_poreczyWewn_PrzedmWewn[1].Y;

				Podglad.arrKeyPoints_MaxObrys[2].X = pkt_policzkaWewn_PrzedmWewn[2].X < pkt_poreczyWewn_PrzedmWewn[2].X ? pkt_policzkaWewn_PrzedmWewn[2].X : pkt_poreczyWewn_PrzedmWewn[2].X;
				Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;

				Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X;
				Podglad.arrKeyPoints_MaxObrys[3].Y = pkt_schodow[3].Y;
			}
			else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				// Only the second Porecze shown: the comparison is with the polygon's own corner,
				// so the outline edge is never taken from inside the polygon edge.
				Podglad.arrKeyPoints_MaxObrys[0].X = pkt_poreczyWewn_PrzedmWewn[0].X > pkt_schodow[0].X ? pkt_poreczyWewn_PrzedmWewn[0].X : pkt_schodow[0].X;
				Podglad.arrKeyPoints_MaxObrys[0].Y = pkt_schodow[0].Y;

				Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
				Podglad.arrKeyPoints_MaxObrys[1].Y = pkt_poreczyWewn_PrzedmWewn[1].Y > pkt_schodow[1].Y ? pkt_poreczyWewn_PrzedmWewn[1].Y : pkt_schodow[1].Y;

				Podglad.arrKeyPoints_MaxObrys[2].X = pkt_poreczyWewn_PrzedmWewn[2].X < pkt_schodow[2].X ? pkt_poreczyWewn_PrzedmWewn[2].X : pkt_schodow[2].X;
				Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;

				Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X;
				Podglad.arrKeyPoints_MaxObrys[3].Y = pkt_schodow[3].Y;
			}
			else if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				// Only the second Policzki shown: the same rule using the Policzki strip.
				Podglad.arrKeyPoints_MaxObrys[0].X = pkt_policzkaWewn_PrzedmWewn[0].X > pkt_schodow[0].X ? pkt_policzkaWewn_PrzedmWewn[0].X : pkt_schodow[0].X;
				Podglad.arrKeyPoints_MaxObrys[0].Y = pkt_schodow[0].Y;

				Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X;
				Podglad.arrKeyPoints_MaxObrys[1].Y = pkt_policzkaWewn_PrzedmWewn[1].Y > pkt_schodow[1].Y ? pkt_policzkaWewn_PrzedmWewn[1].Y : pkt_schodow[1].Y;

				Podglad.arrKeyPoints_MaxObrys[2].X = pkt_policzkaWewn_PrzedmWewn[2].X < pkt_schodow[2].X ? pkt_policzkaWewn_PrzedmWewn[2].X : pkt_schodow[2].X;
				Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;

				Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X;
				Podglad.arrKeyPoints_MaxObrys[3].Y = pkt_schodow[3].Y;
			}
			else if (!Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				// Nothing shown on the inner side: the outline corners are the polygon corners.
				Podglad.arrKeyPoints_MaxObrys[0].X = pkt_schodow[0].X;
				Podglad.arrKeyPoints_MaxObrys[0].Y = pkt_schodow[0].Y;

				Podglad.arrKeyPoints_MaxObrys[1].X = pkt_schodow[1].X;
				Podglad.arrKeyPoints_MaxObrys[1].Y = pkt_schodow[1].Y;

				Podglad.arrKeyPoints_MaxObrys[2].X = pkt_schodow[2].X;
				Podglad.arrKeyPoints_MaxObrys[2].Y = pkt_schodow[2].Y;

				Podglad.arrKeyPoints_MaxObrys[3].X = pkt_schodow[3].X;
				Podglad.arrKeyPoints_MaxObrys[3].Y = pkt_schodow[3].Y;
			}

			// Outer-side corners 4 to 7 keep the outermost strip edge: larger X at the right leg,
			// smaller Y at the band, smaller X at the left leg. Points 4 and 7 keep the polygon's
			// leg-end Y.
			if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				Podglad.arrKeyPoints_MaxObrys[4].X = pkt_policzkaZew_PrzedmZew[4].X > pkt_poreczyZew_PrzedmZew[4].X ? pkt_policzkaZew_PrzedmZew[4].X : pkt_poreczyZew_PrzedmZew[4].X;
				Podglad.arrKeyPoints_MaxObrys[4].Y = pkt_schodow[4].Y;

				Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
				Podglad.arrKeyPoints_MaxObrys[5].Y = pkt_policzkaZew_PrzedmZew[5].Y < pkt_poreczyZew_PrzedmZew[5].Y ? pkt_policzkaZew_PrzedmZew[5].Y : pkt_poreczyZew_PrzedmZew[5].Y;

				Podglad.arrKeyPoints_MaxObrys[6].X = pkt_policzkaZew_PrzedmZew[6].X < pkt_poreczyZew_PrzedmZew[6].X ? pkt_policzkaZew_PrzedmZew[6].X : pkt_poreczyZew_PrzedmZew[6].X;
				Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;

				Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
				Podglad.arrKeyPoints_MaxObrys[7].Y = pkt_schodow[7].Y;
			}
			else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{
				// Only the first Porecze shown: its strip is compared with the polygon corner, in
				// the same directions.
				Podglad.arrKeyPoints_MaxObrys[4].X = pkt_schodow[4].X > pkt_poreczyZew_PrzedmZew[4].X ? pkt_schodow[4].X : pkt_poreczyZew_PrzedmZew[4].X;
				Podglad.arrKeyPoints_MaxObrys[4].Y = pkt_schodow[4].Y;

				Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
				Podglad.arrKeyPoints_MaxObrys[5].Y = pkt_schodow[5].Y < pkt_poreczyZew_PrzedmZew[5].Y ? pkt_schodow[5].Y : pkt_poreczyZew_PrzedmZew[5].Y;

				Podglad.arrKeyPoints_MaxObrys[6].X = pkt_schodow[6].X < pkt_poreczyZew_PrzedmZew[6].X ? pkt_schodow[6].X : pkt_poreczyZew_PrzedmZew[6].X;
				Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;

				Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
				Podglad.arrKeyPoints_MaxObrys[7].Y = pkt_schodow[7].Y;
			}
			else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				Podglad.arrKeyPoints_MaxObrys[4].X = pkt_policzkaZew_PrzedmZew[4].X > pkt_schodow[4].X ? pkt_policzkaZew_PrzedmZew[4].X : pkt_schodow[4].X;
				Podglad.arrKeyPoints_MaxObrys[4].Y = pkt_schodow[4].Y;

				Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
				Podglad.arrKeyPoints_MaxObrys[5].Y = pkt_policzkaZew_PrzedmZew[5].Y < pkt_schodow[5].Y ? pkt_policzkaZew_PrzedmZew[5].Y : pkt_schodow[5].Y;

				Podglad.arrKeyPoints_MaxObrys[6].X = pkt_policzkaZew_PrzedmZew[6].X < pkt_schodow[6].X ? pkt_policzkaZew_PrzedmZew[6].X : pkt_schodow[6].X;
				Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;

				Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
				Podglad.arrKeyPoints_MaxObrys[7].Y = pkt_schodow[7].Y;
			}
			else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{
				// Nothing shown on the outer side: the polygon corners are used as they are.
				Podglad.arrKeyPoints_MaxObrys[4].X = pkt_schodow[4].X;
				Podglad.arrKeyPoints_MaxObrys[4].Y = pkt_schodow[4].Y;

				Podglad.arrKeyPoints_MaxObrys[5].X = pkt_schodow[5].X;
				Podglad.arrKeyPoints_MaxObrys[5].Y = pkt_schodow[5].Y;

				Podglad.arrKeyPoints_MaxObrys[6].X = pkt_schodow[6].X;
				Podglad.arrKeyPoints_MaxObrys[6].Y = pkt_schodow[6].Y;

				Podglad.arrKeyPoints_MaxObrys[7].X = pkt_schodow[7].X;
				Podglad.arrKeyPoints_MaxObrys[7].Y = pkt_schodow[7].Y;
			}
			
			// MaxObrysWymiar starts as a copy of MaxObrys. Only the leg-end Y values of points 0,
			// 3, 4 and 7 are changed below, so the two outlines share all X values.
			for(int a = 0; a < 8; a++)
			{
				Podglad.arrKeyPoints_MaxObrysWymiar[a].X = Podglad.arrKeyPoints_MaxObrys[a].X;
				Podglad.arrKeyPoints_MaxObrysWymiar[a].Y = Podglad.arrKeyPoints_MaxObrys[a].Y;
			}

			// The leg ends take the strip ends, which already include the Wystep overhangs,
			// choosing the larger Y when both second entries are shown.
			if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
			{
				Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = pkt_policzkaWewn_PrzedmWewn[0].Y > pkt_poreczyWewn_PrzedmWewn[0].Y ? pkt_policzkaWewn_PrzedmWewn[0].Y : pkt_poreczyWewn_PrzedmWewn[0].Y;
				Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = pkt_policzkaWewn_PrzedmWewn[3].Y > pkt_poreczyWewn_PrzedmWewn[3].Y ? pkt_policzkaWewn_PrzedmWewn[3].Y : pkt_poreczyWewn_PrzedmWewn[3].Y;
			}
			else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
			{
				Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = pkt_poreczyWewn_PrzedmWewn[0].Y;
				Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = pkt_poreczyWewn_PrzedmWewn[3].Y;
			}
			else if (!Porecze.PoreczeCollection[1].Pokaz)
			{
				// With neither second entry shown, points 0 and 3 keep the copied polygon leg-end
				// Y.
				if (Policzki.PoliczkiCollection[1].Pokaz)
				{
					Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = pkt_policzkaWewn_PrzedmWewn[0].Y;
					Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = pkt_policzkaWewn_PrzedmWewn[3].Y;
				}
			}
			
			// The same leg-end choice for the outer points 4 and 7 from the first entries.
			if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
			{
				Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = pkt_policzkaZew_PrzedmZew[4].Y > pkt_poreczyZew_PrzedmZew[4].Y ? pkt_policzkaZew_PrzedmZew[4].Y : pkt_poreczyZew_PrzedmZew[4].Y;
				Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = pkt_policzkaZew_PrzedmZew[7].Y > pkt_poreczyZew_PrzedmZew[7].Y ? pkt_policzkaZew_PrzedmZew[7].Y : pkt_poreczyZew_PrzedmZew[7].Y;
			}
			else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
			{
				Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = pkt_poreczyZew_PrzedmZew[4].Y;
				Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = pkt_poreczyZew_PrzedmZew[7].Y;
			}
			else if (!Porecze.PoreczeCollection[0].Pokaz)
			{
				if (Policzki.PoliczkiCollection[0].Pokaz)
				{
					Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = pkt_policzkaZew_PrzedmZew[4].Y;
					Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = pkt_policzkaZew_PrzedmZew[7].Y;
				}
			}

			// Each leg end becomes one straight edge: the two Y values of the left leg (0 and 7)
			// both take the larger one. Example: 410 and 405 both become 410.
			if (Podglad.arrKeyPoints_MaxObrysWymiar[0].Y > Podglad.arrKeyPoints_MaxObrysWymiar[7].Y)
				Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = Podglad.arrKeyPoints_MaxObrysWymiar[0].Y;
			else
				Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = Podglad.arrKeyPoints_MaxObrysWymiar[7].Y;

			// The right leg's ends, points 3 and 4, are levelled the same way to the larger Y.
			if (Podglad.arrKeyPoints_MaxObrysWymiar[3].Y > Podglad.arrKeyPoints_MaxObrysWymiar[4].Y)
				Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = Podglad.arrKeyPoints_MaxObrysWymiar[3].Y;
			else
				Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = Podglad.arrKeyPoints_MaxObrysWymiar[4].Y;
			#endregion
			#region Pole schodow rzut z gory

			//wyznacza obszar schodów w rzutach z góry
			//dodawnie pol (nazwy: dol, prosta, gora)
			float pole1 = (Podglad.arrKeyPoints_MaxObrysWymiar[0].X - Podglad.arrKeyPoints_MaxObrysWymiar[7].X) / wsp_Skalowania * ((Podglad.arrKeyPoints_MaxObrysWymiar[7].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / wsp_Skalowania);
			// The area is three rectangles from the dimension outline, converted back to model
			// units by dividing by the scale: the whole left leg (7 to 0 by 6 to 7), the band
			// between the legs (1 to 2 by 6 to 1) and the whole right leg (3 to 4 by 6 to 3). They
			// do not overlap. Example at scale 2: 200 by 400 pixels give 100 × 200 = 20000.
			float pole2 = (Podglad.arrKeyPoints_MaxObrysWymiar[2].X - Podglad.arrKeyPoints_MaxObrysWymiar[1].X) / wsp_Skalowania * ((Podglad.arrKeyPoints_MaxObrysWymiar[1].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / wsp_Skalowania);
			float pole3 = (Podglad.arrKeyPoints_MaxObrysWymiar[4].X - Podglad.arrKeyPoints_MaxObrysWymiar[3].X) / wsp_Skalowania * ((Podglad.arrKeyPoints_MaxObrysWymiar[3].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / wsp_Skalowania);
			
			// The summed area is divided by 10000 before it is stored in PolePowierzchni. Example:
			// 50000 gives 5.
			float pole = pole1 + pole2 + pole3;

			//metry
			PolePowierzchni = pole / 10000;
			#endregion
			#region GraphicsPath ObszarMarkeraLPrzekr

			//obszary wykrywania markera
			//dolne
			Podglad.arrPaths_ObszarMarkeraLPrzekr[0].Reset();
			// Three closed quadrilaterals over the outer outline: left leg (0, 1, 6, 7), band (1,
			// 2, 5, 6) and right leg (2, 3, 4, 5). Each is Reset first, so repeated redraws
			// replace the figure instead of adding one more.
			Podglad.arrPaths_ObszarMarkeraLPrzekr[0].AddLines(new PointF[] { Podglad.arrKeyPoints_MaxObrys[0], Podglad.arrKeyPoints_MaxObrys[1], Podglad.arrKeyPoints_MaxObrys[6], Podglad.arrKeyPoints_MaxObrys[7] });
			Podglad.arrPaths_ObszarMarkeraLPrzekr[0].CloseFigure();
			//prawe
			Podglad.arrPaths_ObszarMarkeraLPrzekr[1].Reset();
			// The band region shares edge 1–6 with the left leg region and edge 2–5 with the right
			// leg region.
			Podglad.arrPaths_ObszarMarkeraLPrzekr[1].AddLines(new PointF[] { Podglad.arrKeyPoints_MaxObrys[1], Podglad.arrKeyPoints_MaxObrys[2], Podglad.arrKeyPoints_MaxObrys[5], Podglad.arrKeyPoints_MaxObrys[6] });
			Podglad.arrPaths_ObszarMarkeraLPrzekr[1].CloseFigure();
			//gorne
			Podglad.arrPaths_ObszarMarkeraLPrzekr[2].Reset();
			// The right leg region is the one used by the Gorne section line.
			Podglad.arrPaths_ObszarMarkeraLPrzekr[2].AddLines(new PointF[] { Podglad.arrKeyPoints_MaxObrys[2], Podglad.arrKeyPoints_MaxObrys[3], Podglad.arrKeyPoints_MaxObrys[4], Podglad.arrKeyPoints_MaxObrys[5] });
			Podglad.arrPaths_ObszarMarkeraLPrzekr[2].CloseFigure();
			#endregion
			#region Linie Przekroju

			//Zmienne toPointPrzekr - koncowy punkt linii prpowadzacej przekroj
			float[] szer_pktPrzerywany = new float[2];
			// Dash pattern buffer. The TylkoPonizej case below sets it to {1, 5} and gives it to
			// the pen for the dotted outline.
			szer_pktPrzerywany[0] = 10;
			szer_pktPrzerywany[1] = 0;

			if (LiniePrzekroju.Pokaz)
			{
				// Screen-space regions built for this call: borderLeftUpper is the strip between
				// the two section lines, borderLeft the side drawn first, and borderLeftLower the
				// other side. A branch that does not rebuild them leaves them empty.
				GraphicsPath borderLeftUpper = new GraphicsPath();
				GraphicsPath borderLeft = new GraphicsPath();
				GraphicsPath borderLeftLower = new GraphicsPath();

				#region Zmienne lokalne 

				float toPointPrzekr1 = 0;
				float odlPktuBazowego_int = 0;

				#endregion //Zmienne lokalne 

				// AktualizujLiniePrzekroju runs before the positions are read, so the placement
				// and angle used below are its current values.
				AktualizujLiniePrzekroju();
				#region Wy. wsp. dlugosci przerywanej linii przekroju
				// PolozenieWgBiegu picks the part the section crosses: Srodkowe the band, Dolne
				// the left leg, Gorne the right leg. Each case computes the four points of two
				// parallel lines, the clip regions, and logical-unit copies.
				switch(LiniePrzekroju.PolozenieWgBiegu)
				{
					#region Srodkowe
					// The base offset is scaled into pixels once here and reused for the first
					// point.
					case GarbeLor.enPolozenieLPrzekr.Srodkowe:
						odlPktuBazowego_int = LiniePrzekroju.OdstepPktuBazowego * wsp_Skalowania;
						//1 punkt
						LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[1].X + odlPktuBazowego_int - LiniePrzekroju.OdstepMiedzyLiniami / 2 * wsp_Skalowania;
						// Point 0 sits on the band's inner edge, OdstepPktuBazowego from outline
						// corner 1 along X, moved back by half the line spacing so the pair is
						// centred on that offset.
						LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;

						//2 punkt
						toPointPrzekr1 = (Podglad.arrKeyPoints_MaxObrys[6].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180.0f);
						// The far point is tilted by the band depth times tan(KatLiniiWrzucie).
						// Example: a depth of 100 pixels at 10° gives about 17.6 pixels of shift
						// in X, ending on the band's outer edge.
						LiniePrzekroju.arrKeyPoints[1].X = LiniePrzekroju.arrKeyPoints[0].X + toPointPrzekr1;
						LiniePrzekroju.arrKeyPoints[1].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;

						//3 pnkt - wielokat
						LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami * wsp_Skalowania;
						// Points 2 and 3 form the second line, parallel to the first and one
						// scaled OdstepMiedzyLiniami further along X.
						LiniePrzekroju.arrKeyPoints[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
						LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X + LiniePrzekroju.OdstepMiedzyLiniami * wsp_Skalowania;
						LiniePrzekroju.arrKeyPoints[3].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;

						// borderLeftUpper encloses the strip between the two lines: 0 to 1, across
						// to 3, back to 2.
						borderLeftUpper.Reset();
						borderLeftUpper.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
						borderLeftUpper.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
						borderLeftUpper.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
						borderLeftUpper.CloseFigure();

						#region gpWewnatrzLP

						// gpWewnatrzLP is the same strip in logical units: X divided by the scale,
						// Y divided and negated, and widened by 5 on the outer sides. It is kept
						// in a field, unlike the local border paths.
						gpWewnatrzLP.Reset();
						gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / wsp_Skalowania - 5, -LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania, LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania - 5, -LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania);
						gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania - 5, -LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania, LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania - 5));
						gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania + 5), LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania - 5));
						gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania - 5), LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania + 5, -LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania);
						gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania + 5, -LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania, LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania + 5, -LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania);
						gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania + 5, -LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania, LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania + 5));
						gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania + 5), LiniePrzekroju.arrKeyPoints[0].X / wsp_Skalowania - 5, -(LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania + 5));
						gpWewnatrzLP.CloseFigure();

						#endregion

						// borderLeft covers everything from the first line toward x = 0 across the
						// full height, reaching to the middle of the line pair. The construction
						// drawn solid first is limited to this area.
						borderLeft.Reset();
						borderLeft.AddLines(new PointF[] { LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1], new PointF(LiniePrzekroju.arrKeyPoints[1].X, 0), new PointF(0, 0), new PointF(0, rectY), new PointF(LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami / 2 * wsp_Skalowania, rectY), new PointF(LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami / 2 * wsp_Skalowania, LiniePrzekroju.arrKeyPoints[0].Y) });
						borderLeft.CloseFigure();
						
						#region GpPonizejLInii

						// gpPonizejLP is the logical-unit counterpart of borderLeft, with the same
						// negated Y and the half-spacing shift applied in model units.
						gpPonizejLP.Reset();
						gpPonizejLP.AddLines(new PointF[] { new PointF(LiniePrzekroju.arrKeyPoints[0].X / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami/2, -(LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania)), new PointF(LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania)), new PointF(LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2, 0), new PointF(0, 0), new PointF(0, -rectY / wsp_Skalowania), new PointF(LiniePrzekroju.arrKeyPoints[0].X / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2, -rectY / wsp_Skalowania) });
						gpPonizejLP.CloseFigure();

						#endregion

						// borderLeftLower covers the other side, from the middle of the pair out
						// to rectX. It is the clip for the second drawing pass below.
						borderLeftLower.Reset();
						borderLeftLower.AddLines(new PointF[] { LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2], new PointF(LiniePrzekroju.arrKeyPoints[2].X - LiniePrzekroju.OdstepMiedzyLiniami / 2 * wsp_Skalowania, LiniePrzekroju.arrKeyPoints[2].Y), new PointF(LiniePrzekroju.arrKeyPoints[2].X - LiniePrzekroju.OdstepMiedzyLiniami / 2 * wsp_Skalowania, rectY), new PointF(rectX, rectY), new PointF(rectX, 0), new PointF(LiniePrzekroju.arrKeyPoints[3].X, 0) });
						borderLeftLower.CloseFigure();

						#region GpPowyejLInii

						// gpPowyzejLP is the logical-unit counterpart of borderLeftLower.
						gpPowyzejLP.Reset();
						gpPowyzejLP.AddLines(new PointF[] { new PointF(LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania)), new PointF(LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania)), new PointF(LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2, -rectY / wsp_Skalowania), new PointF(rectX / wsp_Skalowania, -rectY / wsp_Skalowania), new PointF(rectX / wsp_Skalowania, 0), new PointF(LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2, 0) });
						gpPowyzejLP.CloseFigure();

						#endregion

						// AktualizujInvalidRect receives the current placement so it can update
						// its area for that case.
						LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Srodkowe);
						LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Srodkowe);

						break;
						#endregion //Srodkowe
					#region Dolne
					// Dolne places the lines across the left leg, starting from outline corner 0
					// on the inner side.
					case GarbeLor.enPolozenieLPrzekr.Dolne:
						odlPktuBazowego_int = LiniePrzekroju.OdstepPktuBazowego * wsp_Skalowania;
						//1 punkt
						LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[0].X;
						// The first point's Y is the leg end moved back by OdstepPktuBazowego,
						// then forward by half the spacing so the pair is centred on that offset.
						LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[0].Y - odlPktuBazowego_int + LiniePrzekroju.OdstepMiedzyLiniami / 2 * wsp_Skalowania;

						//2 punkt
						toPointPrzekr1 = (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180.0f);
						// The far point is on the leg's outer side at corner 7, shifted in Y by
						// the leg width times the tangent of the angle.
						LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[7].X;
						LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y + toPointPrzekr1;

						//3 pnkt - wielokat
						LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
						// The second line lies one scaled spacing toward smaller Y.
						LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y - LiniePrzekroju.OdstepMiedzyLiniami * wsp_Skalowania;
						
						LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
						LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y - LiniePrzekroju.OdstepMiedzyLiniami * wsp_Skalowania;

						// When the tilted first line would end past the leg-end Y, the angle is
						// recomputed from the slope between point 0 and corner 7's Y across the
						// leg width, converted by ZnajdzKatTangensa_Do45, and stored in
						// KatLiniiWrzucie. No border or logical paths are rebuilt in that branch.
						if (LiniePrzekroju.arrKeyPoints[1].Y > Podglad.arrKeyPoints_MaxObrys[0].Y)
						{
							float tempTan1 = ((Podglad.arrKeyPoints_MaxObrys[7].Y - LiniePrzekroju.arrKeyPoints[0].Y) / (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X));

							float tempAlfa1 = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tempTan1);

							LiniePrzekroju.KatLiniiWrzucie = tempAlfa1;
						}
						else
						{
							// Otherwise the strip, clip regions and logical paths are built as in
							// Srodkowe, with the pair now running across X.
							borderLeftUpper.Reset();
							borderLeftUpper.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
							borderLeftUpper.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
							borderLeftUpper.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
							borderLeftUpper.CloseFigure();

							#region gpWewnatrzLP

							gpWewnatrzLP.Reset();
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania + 5), LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania + 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania + 5), LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania + 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania - 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania + 5), LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania - 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania - 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania - 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania - 5), LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania - 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania - 5), LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania - 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania - 5), LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania - 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania - 5), LiniePrzekroju.arrKeyPoints[0].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania + 5));
							gpWewnatrzLP.CloseFigure();
							#endregion

							borderLeft.Reset();
							// In this case borderLeft runs from the line to x = 0, down to rectY,
							// and back along rectX / 2.
							borderLeft.AddLines(new PointF[] { LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1], new PointF(0, LiniePrzekroju.arrKeyPoints[1].Y), new PointF(0, rectY), new PointF(rectX / 2f, rectY), new PointF(rectX / 2f, LiniePrzekroju.arrKeyPoints[0].Y) });
							borderLeft.CloseFigure();
							
							#region GpPonizejLInii

							gpPonizejLP.Reset();
							// gpPonizejLP uses the same outline in logical units, shifted by half
							// the spacing so the region meets the middle of the pair.
							gpPonizejLP.AddLines(new PointF[] { new PointF(LiniePrzekroju.arrKeyPoints[0].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(0, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(0, -rectY / wsp_Skalowania), new PointF(rectX / 2f / wsp_Skalowania, -rectY / wsp_Skalowania), new PointF(rectX / 2f / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2)) });
							gpPonizejLP.CloseFigure();
							#endregion

							borderLeftLower.Reset();
							// borderLeftLower takes the rest: the right half below the second line
							// plus the whole strip from y = 0 to the second line across the full
							// width.
							borderLeftLower.AddLines(new PointF[] { LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2], new PointF(rectX / 2f, LiniePrzekroju.arrKeyPoints[2].Y), new PointF(rectX / 2f, rectY), new PointF(rectX, rectY), new PointF(rectX, 0), new PointF(0, 0), new PointF(0, LiniePrzekroju.arrKeyPoints[3].Y) });
							borderLeftLower.CloseFigure();

							#region GpPowyejLInii

							gpPowyzejLP.Reset();
							gpPowyzejLP.AddLines(new PointF[] { new PointF(LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(rectX / 2f / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(rectX / 2f / wsp_Skalowania, -rectY / wsp_Skalowania), new PointF(rectX / wsp_Skalowania, -rectY / wsp_Skalowania), new PointF(rectX / wsp_Skalowania, 0), new PointF(0, 0), new PointF(0, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2)) });
							gpPowyzejLP.CloseFigure();
						}
						#endregion

						LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Dolne);
						LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Dolne);

						break;
					#endregion //Dolne
					#region Gorne
					// Gorne places the lines across the right leg, starting at outline corner 3.
					case GarbeLor.enPolozenieLPrzekr.Gorne:
						odlPktuBazowego_int = LiniePrzekroju.OdstepPktuBazowego * wsp_Skalowania;
						//1 punkt
						LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[3].X;
						// The base Y is taken from whichever of corners 2 and 3 has the smaller Y,
						// then moved by the base offset and back by half the spacing.
						if (Podglad.arrKeyPoints_MaxObrys[2].Y < Podglad.arrKeyPoints_MaxObrys[3].Y)
						{
							LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[2].Y + odlPktuBazowego_int - LiniePrzekroju.OdstepMiedzyLiniami / 2 * wsp_Skalowania;
						}
						else
						{
							LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[3].Y + odlPktuBazowego_int - LiniePrzekroju.OdstepMiedzyLiniami / 2 * wsp_Skalowania;
						}

						//2 punkt
						toPointPrzekr1 = (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180.0f);
						// The far point lies on the right leg's outer side at corner 4. The
						// tangent shift is subtracted, the opposite sign to Dolne.
						LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[4].X;
						LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y - toPointPrzekr1;

						//3 pnkt - wielokat
						LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
						// The second line lies one scaled spacing toward larger Y, again the
						// opposite of Dolne.
						LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y + LiniePrzekroju.OdstepMiedzyLiniami * wsp_Skalowania;

						LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
						LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y + LiniePrzekroju.OdstepMiedzyLiniami * wsp_Skalowania;

						// When the second line's far end passes corner 4's Y, the angle is
						// recomputed from the slope between point 2 and that Y and stored negated,
						// matching the subtracted tilt above. No paths are rebuilt in that branch.
						if (LiniePrzekroju.arrKeyPoints[3].Y > Podglad.arrKeyPoints_MaxObrys[4].Y)
						{
							float tempTan1 = ((Podglad.arrKeyPoints_MaxObrys[4].Y - LiniePrzekroju.arrKeyPoints[2].Y) / (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X));

							float tempAlfa1 = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tempTan1);

							LiniePrzekroju.KatLiniiWrzucie = -tempAlfa1;
						}
						else
						{
							borderLeftUpper.Reset();
							borderLeftUpper.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
							borderLeftUpper.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
							borderLeftUpper.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
							borderLeftUpper.CloseFigure();

							#region gpWewnatrzLP

							gpWewnatrzLP.Reset();
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania - 5), LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania - 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania - 5), LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania - 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania - 5), LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania + 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania + 5, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania + 5), LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania + 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania + 5), LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania + 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania + 5), LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania - 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania + 5));
							gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania - 5, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania + 5), LiniePrzekroju.arrKeyPoints[0].X / wsp_Skalowania - 5, -(LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania - 5));
							gpWewnatrzLP.CloseFigure();
							#endregion

							borderLeft.Reset();
							// borderLeft here runs from the line to rectX, round the top edge to x
							// = 0, down to rectY, and back along rectX / 2.
							borderLeft.AddLines(new PointF[] { LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1], new PointF(rectX, LiniePrzekroju.arrKeyPoints[1].Y), new PointF(rectX, 0), new PointF(0, 0), new PointF(0, rectY), new PointF(rectX / 2f, rectY), new PointF(rectX / 2f, LiniePrzekroju.arrKeyPoints[0].Y) });
							borderLeft.CloseFigure();
							
							#region GpPonizejLInii

							gpPonizejLP.Reset();
							gpPonizejLP.AddLines(new PointF[] { new PointF(LiniePrzekroju.arrKeyPoints[0].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(LiniePrzekroju.arrKeyPoints[1].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(rectX / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[1].Y / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(rectX / wsp_Skalowania, 0), new PointF(0, 0), new PointF(0, -rectY / wsp_Skalowania), new PointF(rectX / 2f / wsp_Skalowania, -rectY / wsp_Skalowania), new PointF(rectX / 2f / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[0].Y / wsp_Skalowania + LiniePrzekroju.OdstepMiedzyLiniami / 2)) });
							gpPonizejLP.CloseFigure();
							#endregion

							borderLeftLower.Reset();
							// borderLeftLower is the right half of the area beyond the second
							// line, bounded by rectX / 2 and rectX.
							borderLeftLower.AddLines(new PointF[] { LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2], new PointF(rectX / 2f, LiniePrzekroju.arrKeyPoints[2].Y), new PointF(rectX / 2f, rectY), new PointF(rectX, rectY), new PointF(rectX, LiniePrzekroju.arrKeyPoints[3].Y) });
							borderLeftLower.CloseFigure();

							#region GpPowyejLInii

							gpPowyzejLP.Reset();
							gpPowyzejLP.AddLines(new PointF[] { new PointF(LiniePrzekroju.arrKeyPoints[3].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(LiniePrzekroju.arrKeyPoints[2].X / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(rectX / 2f / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[2].Y / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2)), new PointF(rectX / 2f / wsp_Skalowania, -rectY / wsp_Skalowania), new PointF(rectX / wsp_Skalowania, -rectY / wsp_Skalowania), new PointF(rectX / wsp_Skalowania, -(LiniePrzekroju.arrKeyPoints[3].Y / wsp_Skalowania - LiniePrzekroju.OdstepMiedzyLiniami / 2)) });
							gpPowyzejLP.CloseFigure();
						}
						#endregion

						LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Gorne);
						LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Gorne);

						break;
					#endregion //Gorne
				}
				#endregion //Wy. wsp. dlugosci przerywanej linii przekroju
				// The first section line is drawn unclipped in the user's LiniaPrzekroju colour.
				grfx.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);

				//dorys konstrukcji na miejscu linii przekroju
				grfx.SetClip(borderLeft);
	
					// With the clip set to borderLeft, the full construction is drawn solid only
					// on that side of the section. ResetClip afterwards returns to unclipped
					// drawing for the later passes.
					szer_pktPrzerywany[0] = 10;
					szer_pktPrzerywany[1] = 0;

					RysujRzut_SpoczSpocz_Konstrukcja(rcClient, grfx, wsp_Skalowania, DashStyle.Solid, pkt_schodow, pkt_policzka, pkt_policzkaZew_PrzedmZew, pkt_policzkaWewn_PrzedmWewn, pkt_poreczy, pkt_poreczyZew_PrzedmZew, pkt_poreczyWewn_PrzedmWewn);

					
					
				// The clip has to be cleared before the Typ switch, which sets its own clip.
				grfx.ResetClip();
				
				// Typ decides what appears beyond the section: TylkoPonizej draws only the dotted
				// outline there, PowyzejPonizejTakSamo draws the second line and the full
				// construction again. Any other Typ draws nothing on that side.
				switch (LiniePrzekroju.Typ)
				{
					// TylkoPonizej shows the far side only as a dotted trace of the dimension
					// outline, clipped to borderLeftLower.
					case GarbeLor.enTypPrzekroju.TylkoPonizej:

						grfx.SetClip(borderLeftLower);

						szer_pktPrzerywany[0] = 1;
						szer_pktPrzerywany[1] = 5;
						// AddLines without CloseFigure leaves this path open, so the segment from
						// point 7 back to point 0 is not drawn.
						GraphicsPath pathMaxObrysWymiar = new GraphicsPath();
						pathMaxObrysWymiar.AddLines(Podglad.arrKeyPoints_MaxObrysWymiar);

						// The dotted pen uses the Stopnie colour with the {1, 5} dash pattern set
						// just above.
						Pen pen4 = new Pen(Podglad.KolorUzytk.Stopnie);
						pen4.DashPattern = szer_pktPrzerywany;
						grfx.DrawPath(pen4, pathMaxObrysWymiar);

						grfx.ResetClip();
						break;
					// PowyzejPonizejTakSamo draws the second section line, then repeats the solid
					// construction clipped to borderLeftLower.
					case GarbeLor.enTypPrzekroju.PowyzejPonizejTakSamo:

						grfx.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[2], LiniePrzekroju.arrKeyPoints[3]);

														//dorys konstrukcji na miejscu linii przekroju
						grfx.SetClip(borderLeftLower);

						szer_pktPrzerywany[0] = 10;
						szer_pktPrzerywany[1] = 0;

						RysujRzut_SpoczSpocz_Konstrukcja(rcClient, grfx, wsp_Skalowania, DashStyle.Solid, pkt_schodow, pkt_policzka, pkt_policzkaZew_PrzedmZew, pkt_policzkaWewn_PrzedmWewn, pkt_poreczy, pkt_poreczyZew_PrzedmZew, pkt_poreczyWewn_PrzedmWewn);

						grfx.ResetClip();
						break;
				}
			}
			else
			{

					// Without a section line the construction is drawn once over the whole area,
					// with no clip.
					szer_pktPrzerywany[0] = 10;
					szer_pktPrzerywany[1] = 0;

					RysujRzut_SpoczSpocz_Konstrukcja(rcClient, grfx, wsp_Skalowania, DashStyle.Solid, pkt_schodow, pkt_policzka, pkt_policzkaZew_PrzedmZew, pkt_policzkaWewn_PrzedmWewn, pkt_poreczy, pkt_poreczyZew_PrzedmZew, pkt_poreczyWewn_PrzedmWewn);
			}
			#endregion
			#region Opis - w spoczniku na dole
			//zablokowanie obszaru schodow
			if (Opis.Pokaz)
			{
				#region Zmienne lokalne

				//zmienne wymiarowe czytelnosci
				int ilorT = ((GarbeLor.Bieg2D)Biegi[0]).LiczbaStopni;
				// The label text is built from these three values as count x height / width.
				// Example: 12 steps, height 17.5 and width 28 with one and zero decimals give
				// 12x17.5/28.
				float wysT = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc;
				float szerT = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;

				//bieżące wymiary przekroju
				float findDV = Opis.Etykieta.WysCzcionki * wsp_Skalowania * (Podglad.SkalaOdniesienia * 0.1f);

				//font
				Font findFntSmallC;
				// findDV, computed above as WysCzcionki × scale × SkalaOdniesienia × 0.1, is the
				// unit for row spacing in the two-row layouts. Example: 3 × 2 × (10 × 0.1) = 6
				// pixels.
				if (Opis.Etykieta.KatKursywyCzcionki != 90)
				{
					FontFamily fntFamTestStyleItalic = new FontFamily(Podglad.CzcionkaOpisu);
					if (fntFamTestStyleItalic.IsStyleAvailable(FontStyle.Italic))
					{
						findFntSmallC = new Font(Podglad.CzcionkaOpisu, findDV, FontStyle.Italic);
					}
					else if (fntFamTestStyleItalic.IsStyleAvailable(FontStyle.Regular))
					{
						findFntSmallC = new Font(Podglad.CzcionkaOpisu, findDV, FontStyle.Regular);
					}
					else
					{
						findFntSmallC = new Font(Podglad.CzcionkaOpisu, findDV, FontStyle.Bold);
					}
				}
				else
				{
					FontFamily fntFamTestStyleRegular = new FontFamily(Podglad.CzcionkaOpisu);
					if (fntFamTestStyleRegular.IsStyleAvailable(FontStyle.Regular))
					{
						findFntSmallC = new Font(Podglad.CzcionkaOpisu, findDV, FontStyle.Regular);
					}
					else if (fntFamTestStyleRegular.IsStyleAvailable(FontStyle.Bold))
					{
						findFntSmallC = new Font(Podglad.CzcionkaOpisu, findDV, FontStyle.Bold);
					}
					else
					{
						findFntSmallC = new Font(Podglad.CzcionkaOpisu, findDV, FontStyle.Italic);
					}
				}

				// Opis.Etykieta.Czcionka is the font passed to MeasureString and to every
				// DrawString below.
				findFntSmallC = Opis.Etykieta.Czcionka;

				//pędzel
				SolidBrush fndDescription = new SolidBrush(Podglad.KolorUzytk.Opis);

				//format
				StringFormat OpisStringFormat = new StringFormat();
				// Centring on both axes puts each string's centre on the translated origin. Some
				// two-row branches switch LineAlignment to Far and Near so the rows sit on either
				// side of that origin, and the value then stays set for the rest of the call.
				OpisStringFormat.Alignment = StringAlignment.Center;
				OpisStringFormat.LineAlignment = StringAlignment.Center;

				//string
				string cntShortSttrD = "";

				//punkt rysowania
				PointF dpntLeftBtmC = new PointF(0, 0);

				//miary czytelnosci
				SizeF SizeZoomSquareC = new SizeF(grfx.MeasureString("123", findFntSmallC));
				// z is the font's ascent as a share of its line spacing. secGrnDwnZoomC is the
				// part of the measured height below that ascent, and it is used as a small offset
				// from the LiniaBiegu. Example: ascent 800 and line spacing 1000 give z = 0.8; a
				// height of 20 gives 4.
				float z = (float)findFntSmallC.FontFamily.GetCellAscent(findFntSmallC.Style) / (float)findFntSmallC.FontFamily.GetLineSpacing(findFntSmallC.Style);
				// The 1.1, 0.9 and 0.8 multiples of this value in the label branches shift rows by
				// slightly different amounts on each side of the line.
				float secGrnDwnZoomC = (1 - z) * SizeZoomSquareC.Height;


				string strWrite1 = "";
				string strWrite2 = "";
				string convForm1 = "";
				string convForm2 = "";

				// Decimal counts 0 and 1 select F0 and F1; any other value, including negative
				// ones, selects F2.
				if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 0)
				{
					convForm1 = "{0:F0}";
				}
				else if (Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 1)
				{
					convForm1 = "{0:F1}";
				}
				else
				{
					convForm1 = "{0:F2}";
				}

				// The same choice, made separately for the width value.
				if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 0)
				{
					convForm2 = "{0:F0}";
				}
				else if (Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 1)
				{
					convForm2 = "{0:F1}";
				}
				else
				{
					convForm2 = "{0:F2}";
				}
				#endregion

				// PolozenieWgBiegu selects the anchor corner: Dolne uses outline corner 0 on the
				// left leg, Srodkowe corner 1 on the band, Gorne corner 2 on the right leg. Each
				// case then branches on PolozenieTekstu (Dowolne offsets from the corner,
				// WgLiniiBiegu offsets from the LiniaBiegu) and on one or two rows.
				switch (Opis.PolozenieWgBiegu)
				{
					#region Na dole
					case GarbeLor.enPolozenieOpisu.Dolne:
						//OPIS----------------------------------------------------------------------------------
						//3 przyp.: dow. na dole, w km. dolnym, w km. dolnym centralny
						//rysowanie tekstu
						cntShortSttrD = "";

						// Only Dowolne and WgLiniiBiegu draw anything; any other PolozenieTekstu
						// leaves the label out.
						switch (Opis.Etykieta.PolozenieTekstu)
						{
							#region W km. dolnym
							case GarbeLor.enPolozenieTekstu.Dowolne:
								//wyr. do kierunku dolnego boku strony
								switch (Opis.Etykieta.UkladTekstu)
								{

									case GarbeLor.enUkladTekstuEtykiety.JedenWiersz:

										//tworzenie stringa do wypisania
										cntShortSttrD = ilorT + "x" + String.Format(convForm1, wysT) + "/" + String.Format(convForm2, szerT);
										// String.Format uses the current culture, which may write
										// a comma as the decimal separator. Kropka replaces every
										// comma with a dot, so 12x17,5/28 becomes 12x17.5/28.
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											cntShortSttrD = cntShortSttrD.Replace(",", ".");

										// The anchor is corner 0 moved by the scaled
										// OdstepDoKrawWewn in X and the scaled
										// OdstepDoPktuBazowego in Y, both subtracted.
										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * wsp_Skalowania;
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										//transormacja ukladu wspolrzednych
										grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);

										// Lewo rotates the text by -90 and the other setting by
										// +90, so it runs along the leg. For Lewoskretne an extra
										// X scale of -1 cancels the global mirror, so the glyphs
										// are not reversed while their position still follows the
										// mirrored outline.
										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(-90);
											}
											else
											{
												grfx.RotateTransform(-90);
											}
										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												grfx.RotateTransform(90);
											}
										}

										// Drawing at (0, 0) puts the text centre on the translated
										// anchor.
										grfx.DrawString(cntShortSttrD, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										// Resetting to the base system and re-applying the
										// Lewoskretne mirror undoes the label's translate, flip
										// and rotate. Without this the next label's transforms
										// would add to these. Every DrawString in this section is
										// followed by the same pair.
										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}

										break;
									// Two rows: the count and height go first at the anchor, then
									// the width is drawn shifted sideways by OdstepMiedzyWierszami
									// × findDV.
									case GarbeLor.enUkladTekstuEtykiety.DwaWiersze:

										//tworzenie stringa do wypisania
										strWrite2 = ilorT + "x" + String.Format(convForm1, wysT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite2 = strWrite2.Replace(",", ".");

										strWrite1 = String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite1 = strWrite1.Replace(",", ".");

										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * wsp_Skalowania;
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(-90);
											}
											else
											{
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(-90);
											}
										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(90);
											}
										}

										// The first row is drawn at the unshifted anchor, then the
										// transform is reset before the second row is placed.
										grfx.DrawString(strWrite2, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}



										// The anchor is recomputed from corner 0 because
										// dpntLeftBtmC is shifted in place below.
										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * wsp_Skalowania;
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// The shift sign flips between mirrored and
												// unmirrored drawing, so after the global mirror the
												// second row lands on the same screen side for both
												// directions. Example: spacing 1.2 × findDV 6 moves
												// it 7.2 pixels.
												dpntLeftBtmC.X -= Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(-90);
											}
											else
											{
												dpntLeftBtmC.X += Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(-90);
											}
										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.X += Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												dpntLeftBtmC.X -= Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(90);
											}
										}

										grfx.DrawString(strWrite1, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}

										break;
								}
								break;
							#endregion
							#region W km. dolnym centralny
							// WgLiniiBiegu positions the label from the polygon and
							// LiniaBiegu.OdstepOdKrawWewn instead of from the outline corner.
							case GarbeLor.enPolozenieTekstu.WgLiniiBiegu:
								//wyr. do kierunku dolnego boku strony

								switch (Opis.Etykieta.UkladTekstu)
								{
									case GarbeLor.enUkladTekstuEtykiety.JedenWiersz:

										//tworzenie stringa do wypisania
										cntShortSttrD = ilorT + "x" + String.Format(convForm1, wysT) + "/" + String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											cntShortSttrD = cntShortSttrD.Replace(",", ".");


										// This Y is what the rotated branch uses; the Lewo branch
										// replaces it.
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wsp_Skalowania;


										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// Lewo places unrotated text midway between inner
												// corners 1 and 2 along X, at half of
												// OdstepOdKrawWewn from the band's inner edge.
												dpntLeftBtmC.X = pkt_schodow[1].X + (pkt_schodow[2].X - pkt_schodow[1].X) / 2;
												dpntLeftBtmC.Y = pkt_schodow[1].Y - LiniaBiegu.OdstepOdKrawWewn / 2 * wsp_Skalowania;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
											}
											else
											{
												dpntLeftBtmC.X = pkt_schodow[1].X + (pkt_schodow[2].X - pkt_schodow[1].X) / 2;
												dpntLeftBtmC.Y = pkt_schodow[1].Y - LiniaBiegu.OdstepOdKrawWewn / 2 * wsp_Skalowania;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											}

										}
										else
										{

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// The rotated variant starts from corner 0, goes
												// OdstepOdKrawWewn into the leg, then
												// OdstepTekstuOdLiniiBiegu and 1.1 × secGrnDwnZoomC
												// to one side. Both terms flip sign between mirrored
												// and unmirrored so the text stays on the same
												// screen side.
												dpntLeftBtmC.X = pkt_schodow[0].X - LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												// The unmirrored counterpart: the same terms with
												// the opposite signs.
												dpntLeftBtmC.X = pkt_schodow[0].X - LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(90);
											}

										}

										grfx.DrawString(cntShortSttrD, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);


										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}

										break;
									case GarbeLor.enUkladTekstuEtykiety.DwaWiersze:

										//tworzenie stringa do wypisania
										strWrite2 = ilorT + "x" + String.Format(convForm1, wysT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite2 = strWrite2.Replace(",", ".");

										strWrite1 = String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite1 = strWrite1.Replace(",", ".");

										// Two rows along LiniaBiegu: the first row is pushed to
										// one side of the line and aligned Far, the second to the
										// other side and aligned Near, so the rows straddle the
										// line.
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// The first row's Y is pulled by
												// OdstepTekstuOdLiniiBiegu and pushed back by 1.1 ×
												// secGrnDwnZoomC.
												dpntLeftBtmC.X = pkt_schodow[1].X + (pkt_schodow[2].X - pkt_schodow[1].X) / 2;
												dpntLeftBtmC.Y = pkt_schodow[1].Y - LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
											}
											else
											{
												dpntLeftBtmC.X = pkt_schodow[1].X + (pkt_schodow[2].X - pkt_schodow[1].X) / 2;
												dpntLeftBtmC.Y = pkt_schodow[1].Y - LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											}
										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.X = pkt_schodow[0].X - LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												dpntLeftBtmC.X = pkt_schodow[0].X - LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(90);
											}
										}

										// Far aligns the row's far edge to the origin, so the
										// count row ends at the line instead of being centred on
										// it.
										OpisStringFormat.LineAlignment = StringAlignment.Far;
										grfx.DrawString(strWrite2, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);



										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}


										// The second row starts again from the anchor Y; the Lewo
										// branch replaces it.
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.X = pkt_schodow[1].X + (pkt_schodow[2].X - pkt_schodow[1].X) / 2;
												// The second row goes to the opposite side with the
												// smaller 0.9 × secGrnDwnZoomC correction.
												dpntLeftBtmC.Y = pkt_schodow[1].Y - LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 0.9f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
											}
											else
											{
												dpntLeftBtmC.X = pkt_schodow[1].X + (pkt_schodow[2].X - pkt_schodow[1].X) / 2;
												dpntLeftBtmC.Y = pkt_schodow[1].Y - LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 0.9f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											}
										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.X = pkt_schodow[0].X - LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 0.9f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												dpntLeftBtmC.X = pkt_schodow[0].X - LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 0.9f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(90);
											}
										}

										// Near starts the width row at the origin, on the other
										// side of the line from the first row.
										OpisStringFormat.LineAlignment = StringAlignment.Near;
										grfx.DrawString(strWrite1, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);


										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}
										break;
								}



								break;
							#endregion
						}
						break;
					#endregion
					#region Centralne
					// Srodkowe anchors at corner 1, where the left leg meets the band.
					case GarbeLor.enPolozenieOpisu.Srodkowe:
						//OPIS 2----------------------------------------------------------------------------------
						//3 przyp.: dow. na dole, w km. dolnym, w km. dolnym centralny
						//rysowanie tekstu
						cntShortSttrD = "";

						switch (Opis.Etykieta.PolozenieTekstu)
						{
							#region W km. dolnym
							case GarbeLor.enPolozenieTekstu.Dowolne:
								//wyr. do kierunku dolnego boku strony
								switch (Opis.Etykieta.UkladTekstu)
								{
									case GarbeLor.enUkladTekstuEtykiety.JedenWiersz:
										//tworzenie stringa do wypisania
										cntShortSttrD = ilorT + "x" + String.Format(convForm1, wysT) + "/" + String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											cntShortSttrD = cntShortSttrD.Replace(",", ".");

										// The anchor moves along X by OdstepDoPktuBazowego and
										// along Y by -OdstepDoKrawWewn, the reverse of how the
										// Dolne case uses the two offsets.
										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wsp_Skalowania;
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * wsp_Skalowania;

										//transormacja ukladu wspolrzednych
										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											// In the band the text stays horizontal: Lewo applies
											// no rotation and the other setting turns it 180°. The
											// X scale of -1 again cancels the mirror for
											// Lewoskretne.
											grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.ScaleTransform(-1, 1);
											}
										}
										else
										{
											grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(180);
											}
											else
											{
												grfx.RotateTransform(180);
											}
										}

										grfx.DrawString(cntShortSttrD, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}
										break;
									case GarbeLor.enUkladTekstuEtykiety.DwaWiersze:

										//tworzenie stringa do wypisania
										strWrite2 = ilorT + "x" + String.Format(convForm1, wysT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite2 = strWrite2.Replace(",", ".");

										strWrite1 = String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite1 = strWrite1.Replace(",", ".");

										// Two rows: the width row is shifted along Y by the row
										// spacing, with the sign following the rotation so it
										// falls on the same side after the turn.
										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wsp_Skalowania;
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.ScaleTransform(-1, 1);
											}
										}
										else
										{
											grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(180);
											}
											else
											{
												grfx.RotateTransform(180);
											}
										}

										grfx.DrawString(strWrite2, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}

										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wsp_Skalowania;
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// With no rotation the second row moves toward
												// larger Y whether mirrored or not, since the mirror
												// affects only X.
												dpntLeftBtmC.Y += Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
											}
											else
											{
												dpntLeftBtmC.Y += Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											}
										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// When the text is turned 180°, the shift goes
												// toward smaller Y so the second row still follows
												// the first.
												dpntLeftBtmC.Y -= Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(180);
											}
											else
											{
												dpntLeftBtmC.Y -= Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(180);
											}
										}

										grfx.DrawString(strWrite1, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}
										break;
								}
								break;
							#endregion
							#region W km. dolnym centralny
							// Along LiniaBiegu in the band the label straddles the band's midline.
							case GarbeLor.enPolozenieTekstu.WgLiniiBiegu:
								//wyr. do kierunku dolnego boku strony
								float srdAll = ((pkt_schodow[1].Y - pkt_schodow[5].Y) / 2);

								// srdAll is half the band depth, so pkt_schodow[1].Y - srdAll is
								// the middle of the band. Example: Y values 300 and 200 give 50
								// and a midline at 250.
								switch (Opis.Etykieta.UkladTekstu)
								{
									case GarbeLor.enUkladTekstuEtykiety.JedenWiersz:
										//tworzenie stringa do wypisania
										cntShortSttrD = ilorT + "x" + String.Format(convForm1, wysT) + "/" + String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											cntShortSttrD = cntShortSttrD.Replace(",", ".");


										// X comes from corner 1 moved by OdstepDoPktuBazowego;
										// each branch below sets only Y.
										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// Y is the midline moved by OdstepTekstuOdLiniiBiegu
												// and corrected by 1.1 × secGrnDwnZoomC. The sign is
												// reversed for the 180° turn so the text stays on
												// the same screen side.
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
											}
											else
											{
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											}

										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// The 180° variant uses the opposite signs.
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 1.1f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(180);
											}
											else
											{
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 1.1f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(180);
											}
										}

										// Even the single row is aligned Far here, so it ends at
										// the offset point beside the midline.
										OpisStringFormat.LineAlignment = StringAlignment.Far;
										grfx.DrawString(cntShortSttrD, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}

										break;
									case GarbeLor.enUkladTekstuEtykiety.DwaWiersze:

										//tworzenie stringa do wypisania
										strWrite2 = ilorT + "x" + String.Format(convForm1, wysT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite2 = strWrite2.Replace(",", ".");

										strWrite1 = String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite1 = strWrite1.Replace(",", ".");

										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
											}
											else
											{
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											}
										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(180);
											}
											else
											{
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 1.1f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(180);
											}
										}

										OpisStringFormat.LineAlignment = StringAlignment.Far;

										grfx.DrawString(strWrite2, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}


										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// The second row goes to the other side of the
												// midline with a 0.8 × secGrnDwnZoomC correction.
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 0.8f * secGrnDwnZoomC;

												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
											}
											else
											{
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 0.8f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											}
										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 0.8f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(180);
											}
											else
											{
												dpntLeftBtmC.Y = pkt_schodow[1].Y - srdAll - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 0.8f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(180);
											}

										}

										// Near starts the second row at its origin, opposite the
										// Far-aligned first row.
										OpisStringFormat.LineAlignment = StringAlignment.Near;
										grfx.DrawString(strWrite1, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}
										break;
								}



								break;
							#endregion
						}
						break;
					#endregion
					#region Na gorze
					// Gorne anchors at corner 2, the inner corner of the right leg.
					case GarbeLor.enPolozenieOpisu.Gorne:
						//OPIS 3----------------------------------------------------------------------------------
						//3 przyp.: dow. na dole, w km. dolnym, w km. dolnym centralny
						//rysowanie tekstu
						cntShortSttrD = "";

						switch (Opis.Etykieta.PolozenieTekstu)
						{
							#region W km. dolnym
							case GarbeLor.enPolozenieTekstu.Dowolne:
								//wyr. do kierunku dolnego boku strony
								switch (Opis.Etykieta.UkladTekstu)
								{
									case GarbeLor.enUkladTekstuEtykiety.JedenWiersz:
										//tworzenie stringa do wypisania
										cntShortSttrD = ilorT + "x" + String.Format(convForm1, wysT) + "/" + String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											cntShortSttrD = cntShortSttrD.Replace(",", ".");



										// The offsets are added, not subtracted, in both X and Y,
										// mirroring the Dolne anchor.
										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[2].X + Opis.OdstepDoKrawWewn * wsp_Skalowania;
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										//transormacja ukladu wspolrzednych

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{

											// The rotation and the Lewoskretne counter-flip follow
											// the same rules as the Dolne case.
											grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(-90);
											}
											else
											{
												grfx.RotateTransform(-90);
											}
										}
										else
										{
											grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												grfx.RotateTransform(90);
											}
										}

										grfx.DrawString(cntShortSttrD, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}
										break;
									case GarbeLor.enUkladTekstuEtykiety.DwaWiersze:

										//tworzenie stringa do wypisania
										strWrite2 = ilorT + "x" + String.Format(convForm1, wysT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite2 = strWrite2.Replace(",", ".");

										strWrite1 = String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite1 = strWrite1.Replace(",", ".");

										// The same anchor is used for the first row before the
										// second row shifts it.
										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[2].X + Opis.OdstepDoKrawWewn * wsp_Skalowania;
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{

											grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(-90);
											}
											else
											{
												grfx.RotateTransform(-90);
											}
										}
										else
										{
											grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												grfx.RotateTransform(90);
											}
										}

										grfx.DrawString(strWrite2, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}

										dpntLeftBtmC.X = Podglad.arrKeyPoints_MaxObrys[2].X + Opis.OdstepDoKrawWewn * wsp_Skalowania;
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// The second row shift depends on rotation and
												// mirroring exactly as in the Dolne case.
												dpntLeftBtmC.X -= Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(-90);
											}
											else
											{
												dpntLeftBtmC.X += Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(-90);
											}
										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.X += Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												dpntLeftBtmC.X -= Opis.Etykieta.OdstepMiedzyWierszami * findDV;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(90);
											}
										}
										grfx.DrawString(strWrite1, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}
										break;
								}
								break;
							#endregion
							#region W km. dolnym centralny
							// Along LiniaBiegu on the right leg the position starts from inner
							// corner 2 plus OdstepOdKrawWewn into the leg.
							case GarbeLor.enPolozenieTekstu.WgLiniiBiegu:
								//wyr. do kierunku dolnego boku strony

								switch (Opis.Etykieta.UkladTekstu)
								{
									case GarbeLor.enUkladTekstuEtykiety.JedenWiersz:
										//tworzenie stringa do wypisania
										cntShortSttrD = ilorT + "x" + String.Format(convForm1, wysT) + "/" + String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											cntShortSttrD = cntShortSttrD.Replace(",", ".");



										// Y comes from corner 2 moved by OdstepDoPktuBazowego; the
										// branches below set only X.
										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wsp_Skalowania;



										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// Mirrored Lewo adds OdstepTekstuOdLiniiBiegu and
												// subtracts 1.1 × secGrnDwnZoomC; the unmirrored
												// branch uses the opposite signs so the text sits on
												// the same screen side.
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 1.1f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(-90);
											}
											else
											{
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(-90);
											}

										}
										else
										{

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												// With +90 rotation and no mirror the signs match
												// the mirrored Lewo case, because a reversed turn
												// direction and a reversed X axis each flip the
												// side.
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 1.1f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(90);
											}
										}

										OpisStringFormat.LineAlignment = StringAlignment.Far;
										grfx.DrawString(cntShortSttrD, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}
										break;
									case GarbeLor.enUkladTekstuEtykiety.DwaWiersze:

										//tworzenie stringa do wypisania
										strWrite2 = ilorT + "x" + String.Format(convForm1, wysT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite2 = strWrite2.Replace(",", ".");

										strWrite1 = String.Format(convForm2, szerT);
										if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
											strWrite1 = strWrite1.Replace(",", ".");

										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 1.1f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(-90);
											}
											else
											{
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(-90);
											}

										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 1.1f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 1.1f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(90);
											}
										}

										// First row aligned Far, second row below aligned Near, so
										// the two rows straddle the line.
										OpisStringFormat.LineAlignment = StringAlignment.Far;
										grfx.DrawString(strWrite2, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}


										dpntLeftBtmC.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * wsp_Skalowania;

										if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
										{

											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												// The second row uses the 0.9 × secGrnDwnZoomC
												// correction, with signs opposite to the first row
												// in each branch.
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 0.9f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(-90);
											}
											else
											{
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 0.9f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(-90);
											}

										}
										else
										{
											if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
											{
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania - 0.9f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.ScaleTransform(-1, 1);
												grfx.RotateTransform(90);
											}
											else
											{
												dpntLeftBtmC.X = pkt_schodow[2].X + LiniaBiegu.OdstepOdKrawWewn * wsp_Skalowania - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * wsp_Skalowania + 0.9f * secGrnDwnZoomC;
												grfx.TranslateTransform(dpntLeftBtmC.X, dpntLeftBtmC.Y);
												grfx.RotateTransform(90);
											}
										}

										OpisStringFormat.LineAlignment = StringAlignment.Near;
										grfx.DrawString(strWrite1, findFntSmallC, fndDescription, new PointF(0, 0), OpisStringFormat);

										UstawUkladWspolrz(rcClient, grfx);
										if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
										{
											grfx.TranslateTransform((float)rectX, 0f);
											grfx.ScaleTransform(-1f, 1f);
										}
										break;
								}



								break;
							#endregion
						}
						break;
					#endregion
				}
			}
			#endregion

			// The result carries only the unscaled extent and the margins; all the scaled geometry
			// stays in Podglad and LiniePrzekroju.
			return wymiarySchodow;
		}
	}
}
