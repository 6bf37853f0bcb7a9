/*
 * Lays out and draws the plan of a stair with a landing and winders onto g, then optionally a
 * section line and a label with the step count and step sizes. The stair is first measured in
 * model units, then scaled to fit rectangle c minus room for dimension lines. Eight key points and
 * the stringer and handrail bands are then built in screen units. These points, the outlines,
 * hit-test paths and the scale are written into Podglad and LiniePrzekroju and passed to
 * RysujRzut_SpoczZabieg_Konstrukcja. After each rotated label the base frame from
 * UstawUkladWspolrz, plus the mirror for Lewoskretne stairs, is rebuilt.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Forms;
using System.Media;
namespace SP_Data
{
	#region KLASA Schody_C
	public partial class Schody_C : GarbeLor.Schody2D, ISerializable
	{
		//Metoda rysuje na Graphics g rzut i przekrój schodów
		public SizeF[] RysujRzut_SpoczZabieg(Rectangle c, Graphics g)
		{
			// Returned to the caller: index 0 gets the stair's overall width and height in model
			// units, before any scaling; index 1 gets the horizontal and vertical room reserved
			// for dimension lines. Neither value depends on the zoom or on the final scale chosen
			// below.
			SizeF[] rozmiarRzutuIWymiarow = new SizeF[2];
			// The usable width leaves one pixel free on each side of the rectangle, e.g. an
			// 800-pixel wide c gives 798 for layout.
			int finalSzerA = c.Width - 2;
			// In print mode the whole rectangle height is usable; in the preview the toolbar
			// height is taken off as well, so the stair is not laid out under the toolbar.
			int finalWysB;
			if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
				finalWysB = c.Height - 2;
			else
				finalWysB = c.Height - PreviewFormToolbarHeight - 2;

			// Sets g's base coordinate frame for c; later calls to UstawUkladWspolrz return to
			// this same frame after a label has been translated, mirrored or rotated.
			UstawUkladWspolrz(c, g);
            //Odbijam schody w poziomie jeśli kierunek biegu schodów to w prawo
            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
            {
                // For Lewoskretne stairs the whole plan is mirrored: shift right by the usable
                // width, then flip X, so world X 0 lands at finalSzerA. All geometry below is then
                // computed the same way for both directions, and only text needs to undo the flip.
                g.TranslateTransform(finalSzerA, 0);
                g.ScaleTransform(-1, +1);
            }
            float skala;
			float finAllW, finAllH;
			// Room kept free for dimension lines, a fixed multiple of baseDimLineOffset per axis;
			// it is taken off the drawing area before the scale is chosen and is returned
			// unchanged in the second SizeF.
			int dimLineOffsHor = 26 * baseDimLineOffset;
			int dimLineOffsVert = 22 * baseDimLineOffset;
            #region OBLICZANIE SIĘ PRZESTRZENI DLA RYSOWANIA
            #region OBLICZANIE ODSTĘPÓW POCZĄTKÓW BIEGU Z POCZĄTKAMI PORĘCZY
				//... pozioma...
                float lDPorecz, lDPoliczek, lD_Porecz_Policzek_MAX;
                // How far handrail 0 reaches past the run's outer edge: half its grip thickness
                // minus the distance of its axis from that edge. E.g. grip 6 with the axis 5 from
                // the edge gives -2, meaning it lies inside the edge.
                lDPorecz = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
                // The same overhang for stringer 0, from its thickness and the distance of its
                // axis from the outer edge.
                lDPoliczek = Policzki.PoliczkiCollection[0].Grubosc / 2 - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;

                // Only visible elements count: with both shown the larger overhang is kept, with
                // one shown only its own value, and with none the margin is 0. Negative overhangs
                // clamp to 0, so an element lying inside the edge never shrinks the layout.
                if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
                {
                    lD_Porecz_Policzek_MAX = (lDPorecz > lDPoliczek) ? lDPorecz : lDPoliczek;
                    lD_Porecz_Policzek_MAX = (lD_Porecz_Policzek_MAX > 0) ? lD_Porecz_Policzek_MAX : 0;
                }
                else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
                {
                    lD_Porecz_Policzek_MAX = lDPorecz;
                    lD_Porecz_Policzek_MAX = (lD_Porecz_Policzek_MAX > 0) ? lD_Porecz_Policzek_MAX : 0;
                }
                else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
                {
                    lD_Porecz_Policzek_MAX = lDPoliczek;
                    lD_Porecz_Policzek_MAX = (lD_Porecz_Policzek_MAX > 0) ? lD_Porecz_Policzek_MAX : 0;
                }
                else
                    lD_Porecz_Policzek_MAX = 0;
                
                // Total width in model units: the overhang on both sides, two run widths, and the
                // span between the runs made of the landing's extra width, the steps after the
                // landing and the winder distance to the convergence point. It equals the X
                // distance from key point 6 to key point 4 plus twice the overhang.
                finAllW = 2 * lD_Porecz_Policzek_MAX
                    + Biegi[0].Szerokosc + Spoczniki[2].SzerDodatkowaZa + Spoczniki[2].LiczbaStopniZa * Biegi[0].Stopien.Szerokosc
				    + Zabiegi[0].InfoOdstepDoPunktuZbiegu + Biegi[0].Szerokosc;

				//... i pionowa...
                float WystP_Odp, WystP_Odl;
                // Largest bottom overhang of the visible handrails, clamped at 0, with the same
                // four-way split by visibility as the width margin above.
                if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
				{
                    WystP_Odp = (Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna)
                        ? Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                    WystP_Odp = (WystP_Odp > 0) ? WystP_Odp : 0;
                }
                else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
                {
                    WystP_Odp = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                    WystP_Odp = (WystP_Odp > 0) ? WystP_Odp : 0;
                }
                else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
                {
                    WystP_Odp = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                    WystP_Odp = (WystP_Odp > 0) ? WystP_Odp : 0;
                }
                else
                    WystP_Odp = 0;

                // The same for the stringers, using their WystepDolny overhang instead.
                if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
                {
                    WystP_Odl = (Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny)
                        ? Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
                    WystP_Odl = (WystP_Odl > 0) ? WystP_Odl : 0;
                }
                else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
                {
                    WystP_Odl = Policzki.PoliczkiCollection[0].WystepDolny;
                    WystP_Odl = (WystP_Odl > 0) ? WystP_Odl : 0;
                }
                else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
                {
                    WystP_Odl = Policzki.PoliczkiCollection[1].WystepDolny;
                    WystP_Odl = (WystP_Odl > 0) ? WystP_Odl : 0;
                }
                else
                    WystP_Odl = 0;

				//ustalam liczbę większą, bierzącą za odległość krawędzi spocznika od punktu zaczepienia linii biegu
				float wystP_Max = (WystP_Odp>WystP_Odl)?WystP_Odp:WystP_Odl;
		        // The walk line's anchor radius also bounds this margin from below, so the bottom
		        // margin is never smaller than that radius even when no handrail or stringer
		        // overhangs.
		        float R_Punktu_Zblizen = LiniaBiegu.PunktZaczepienia.Promien;
		        float wystP_Max_Porec_Policzki = (wystP_Max>R_Punktu_Zblizen)?wystP_Max:R_Punktu_Zblizen;
                //Wyznaczam najdalszy wystający punkt poręczy (ewentualnie policzków)...
                float WystD_Odp = 0, WystD_Odl = 0;
                // Top overhangs are found the same way, from WystepPozaKrawGorna of the visible
                // handrails and then of the visible stringers, each clamped at 0.
                if (Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
                {
                    WystD_Odp = (Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna) ?
                        Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                    WystD_Odp = (WystD_Odp > 0) ? WystD_Odp : 0;
                }
                else if (Porecze.PoreczeCollection[0].Pokaz && !Porecze.PoreczeCollection[1].Pokaz)
                {
                    WystD_Odp = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                    WystD_Odp = (WystD_Odp > 0) ? WystD_Odp : 0;
                }
                else if (!Porecze.PoreczeCollection[0].Pokaz && Porecze.PoreczeCollection[1].Pokaz)
                {
                    WystD_Odp = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                    WystD_Odp = (WystD_Odp > 0) ? WystD_Odp : 0;
                }
                else
                    WystD_Odp = 0;

                if (Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
                {
                    WystD_Odl = (Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna) ?
                        Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                    WystD_Odl = (WystD_Odl > 0) ? WystD_Odl : 0;
                }
                else if (Policzki.PoliczkiCollection[0].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
                {
                    WystD_Odl = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                    WystD_Odl = (WystD_Odl > 0) ? WystD_Odl : 0;
                }
                else if (!Policzki.PoliczkiCollection[0].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
                {
                    WystD_Odl = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                    WystD_Odl = (WystD_Odl > 0) ? WystD_Odl : 0;
                }
                else
                    WystD_Odl = 0;

                float wystD_Max = (WystD_Odp > WystD_Odl) ? WystD_Odp : WystD_Odl;
				// When step numbers are shown, the top margin must also hold their text: the
				// offset from the step edge plus half the font height, e.g. 3 + 4/2 = 5. The
				// larger of this and the top overhang is used.
				float OdstGornyTekst = 0;
				if(Opis.NumeracjaStopni.Pokaz)
					OdstGornyTekst=Opis.NumeracjaStopni.OdstepOdKrawStopnia+Opis.NumeracjaStopni.WysCzcionki/2;
				float wystD_Max_Porec_Policzki_Opis=(wystD_Max>OdstGornyTekst)?wystD_Max:OdstGornyTekst;

			// Height needed on the side of the first run: overhang, all but one of its steps
			// (LiczbaStopniPrzed - 1), the landing's extra width, one run width for the landing
			// band and the bottom margin. It matches the Y distance from key point 6 to key point
			// 7 plus both margins.
			float wysPrzed = lD_Porecz_Policzek_MAX + (Spoczniki[2].LiczbaStopniPrzed - 1) * Biegi[0].Stopien.Szerokosc + Spoczniki[2].SzerDodatkowaPrzed
				+ Biegi[0].Szerokosc + wystP_Max_Porec_Policzki;

            // Number of full step widths on the winder side: LiczbaStopniZa, less one unless
            // OstStopienNaWysKond is set. E.g. 5 gives 4 when the flag is off and 5 when it is on.
            int IloscSz = (Biegi[0].OstStopienNaWysKond) ? Zabiegi[0].LiczbaStopniZa : Zabiegi[0].LiczbaStopniZa - 1;
            // SzerokoscPlus is added once on top of those full steps, both in this height and in
            // key point 3 below.
            float stopSzPlus = Biegi[0].Stopien.SzerokoscPlus;

			// Height needed on the other side: overhang, the step widths plus SzerokoscPlus, the
			// winder distance, a run width and the top margin that includes step-number text. The
			// taller of the two sides becomes finAllH, e.g. 320 against 290 gives 320.
			float wysZa = lD_Porecz_Policzek_MAX + (IloscSz * Biegi[0].Stopien.Szerokosc + stopSzPlus)
				+ Zabiegi[0].InfoOdstepDoPunktuZbiegu + Biegi[0].Szerokosc + wystD_Max_Porec_Policzki_Opis;
			finAllH = (wysPrzed > wysZa) ? wysPrzed : wysZa;

            #endregion

			// Scale candidates in pixels per model unit for each axis, after the dimension room is
			// taken off; the smaller wins so the stair fits both ways. E.g. (798 - 52) / 373 = 2.0
			// and (600 - 44) / 320 ≈ 1.74 gives 1.74.
			float finalSkalaW = (finalSzerA - dimLineOffsHor) / finAllW;
			float finalSkalaH = (finalWysB - dimLineOffsVert) / finAllH;
            float skalaJakaBy = (finalSkalaW < finalSkalaH) ? finalSkalaW : finalSkalaH;
            // The zoom multiplies the fitted scale, then the result is clamped to MIN_S..MAX_S
            // from the base class, so a large zoom or a tiny window cannot push the scale outside
            // that range.
            skala = skalaJakaBy * (float)ZoomFactor;
            skala = (skala < GarbeLor.Schody2D.MIN_S) ? GarbeLor.Schody2D.MIN_S : skala;
            skala = (skala > GarbeLor.Schody2D.MAX_S) ? GarbeLor.Schody2D.MAX_S : skala;
            // For printing with TrybSkali 0 in the selected print setup, the fitted and zoomed
            // value is discarded and the fixed WspSkalowania is used instead, with no clamping.
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print && (int)UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == 0)
                skala = WspSkalowania;
			#endregion

            rozmiarRzutuIWymiarow[0] = new SizeF(finAllW, finAllH);
            rozmiarRzutuIWymiarow[1] = new SizeF(dimLineOffsHor, dimLineOffsVert);

			Podglad.WspSkaliPodgladu = skala;   //tutaj aktualizuje wsp skali

			//Poniżej umieszczam kluczowe piunkty w liście tak, aby nie trzeba było za każdym razem wyliczać współrzędnych pktów, gdy chcemy odsunąć obrazek
			//i wpisuję kolekcję z wyliczonymi współrzędnymi, czyli odpowiednikiem pktów w schodach liniowych

			PointF[] arrTmpKeyPts = new PointF[8]; //tymczasowa tablica punktów

            // Top-left corner that centres the scaled stair in the usable area: e.g. (798 - 373 ×
            // 1.74) / 2 ≈ 74.5 pixels of spare space on each side in X.
            PointF finPointAll = new PointF((finalSzerA - finAllW * skala) / 2, (finalWysB - finAllH * skala) / 2);

			// Key point 6 sits one overhang in from that corner on both axes; the other seven are
			// chained from it by model lengths times skala, walking 6→7→0→1→2→3→4→5 with
			// alternating X and Y steps. The result is a U-shaped footprint: two runs joined by
			// the landing band.
			arrTmpKeyPts [6].X = finPointAll.X + lD_Porecz_Policzek_MAX * skala;
			arrTmpKeyPts [6].Y = finPointAll.Y + lD_Porecz_Policzek_MAX * skala;

            // Key point 7 keeps X and moves along Y by the first run's length (LiczbaStopniPrzed -
            // 1 steps plus the landing's extra width) and one run width.
            arrTmpKeyPts[7].X = arrTmpKeyPts[6].X;
            arrTmpKeyPts[7].Y = arrTmpKeyPts[6].Y
                + (Spoczniki[2].LiczbaStopniPrzed - 1) * (Biegi[0].Stopien.Szerokosc * skala)
                + Spoczniki[2].SzerDodatkowaPrzed * skala + Biegi[0].Szerokosc * skala;

            // Key points 0 and 1 form the inner corner of the first run: one run width across from
            // 7, then back along Y to one run width from key point 6.
            arrTmpKeyPts[0].X = arrTmpKeyPts[7].X + Biegi[0].Szerokosc * skala;
			arrTmpKeyPts[0].Y = arrTmpKeyPts[7].Y;

			arrTmpKeyPts [1].X = arrTmpKeyPts[0].X;
			arrTmpKeyPts [1].Y = arrTmpKeyPts[6].Y + Biegi[0].Szerokosc * skala;

			// Key point 2 crosses the landing band by its extra width, the steps after the landing
			// and the winder distance, the same span counted between the two runs in finAllW.
			arrTmpKeyPts[2].X = arrTmpKeyPts[1].X
                + Spoczniki[2].SzerDodatkowaZa * skala + Spoczniki[2].LiczbaStopniZa * Biegi[0].Stopien.Szerokosc * skala
				+ Zabiegi[0].InfoOdstepDoPunktuZbiegu * skala;
            arrTmpKeyPts[2].Y = arrTmpKeyPts[1].Y;

            arrTmpKeyPts[3].X = arrTmpKeyPts[2].X;
            // Key point 3 runs along the second run by IloscSz steps, SzerokoscPlus and the winder
            // distance; 4 adds one run width and 5 returns to key point 6's Y, closing the
            // outline.
            arrTmpKeyPts[3].Y = arrTmpKeyPts[2].Y + (IloscSz * (Biegi[0].Stopien.Szerokosc * skala) + stopSzPlus * skala)
				 + Zabiegi[0].InfoOdstepDoPunktuZbiegu * skala;

            arrTmpKeyPts[4].X = arrTmpKeyPts[3].X + Biegi[0].Szerokosc * skala;
            arrTmpKeyPts[4].Y = arrTmpKeyPts[3].Y;

            arrTmpKeyPts[5].X = arrTmpKeyPts[4].X;
            arrTmpKeyPts[5].Y = arrTmpKeyPts[6].Y;

			// The key points are copied value by value into Podglad.arrKeyPoints, which must
			// already hold eight entries; the local array stays in use for the bands, the outlines
			// and label placement below.
			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints[i].X = arrTmpKeyPts[i].X;
				Podglad.arrKeyPoints[i].Y = arrTmpKeyPts[i].Y;
			}

			// Axis polyline for both stringers: indices 7 to 4 follow the outer side of the
			// outline for stringer 0, moved into the stair by its axis distance from the outer
			// edge and past the ends by its bottom and top overhangs.
			PointF[] arrPKP_PoleczekZewn = new PointF[8];
			arrPKP_PoleczekZewn [7].X = arrTmpKeyPts[7].X + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * skala;
			arrPKP_PoleczekZewn [7].Y = arrTmpKeyPts[7].Y + Policzki.PoliczkiCollection[0].WystepDolny * skala;

			arrPKP_PoleczekZewn [6].X = arrPKP_PoleczekZewn [7].X;
			arrPKP_PoleczekZewn [6].Y = arrTmpKeyPts[6].Y + Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * skala;

			arrPKP_PoleczekZewn [5].X = arrTmpKeyPts[5].X - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn * skala;
			arrPKP_PoleczekZewn [5].Y = arrPKP_PoleczekZewn [6].Y;

			arrPKP_PoleczekZewn [4].X = arrPKP_PoleczekZewn [5].X;
			arrPKP_PoleczekZewn [4].Y = arrTmpKeyPts[4].Y + Policzki.PoliczkiCollection[0].WystepPozaKrawGorna * skala;

			// Indices 0 to 3 follow the inner side for stringer 1, moved into the stair by its
			// axis distance from the inner edge, with its bottom and top overhangs extending the
			// ends at points 0 and 3.
			arrPKP_PoleczekZewn [0].X = arrTmpKeyPts[0].X - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * skala;
			arrPKP_PoleczekZewn [0].Y = arrTmpKeyPts[0].Y + Policzki.PoliczkiCollection[1].WystepDolny * skala;

			arrPKP_PoleczekZewn [1].X = arrPKP_PoleczekZewn [0].X;
			arrPKP_PoleczekZewn [1].Y = arrTmpKeyPts[1].Y - Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * skala;

			arrPKP_PoleczekZewn [2].X = arrTmpKeyPts[2].X + Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn * skala;
			arrPKP_PoleczekZewn [2].Y = arrPKP_PoleczekZewn [1].Y;

			arrPKP_PoleczekZewn [3].X = arrPKP_PoleczekZewn [2].X;
			arrPKP_PoleczekZewn [3].Y = arrTmpKeyPts[3].Y + Policzki.PoliczkiCollection[1].WystepPozaKrawGorna * skala;

			//Tworzę punkty dla poliliniina środkowa policzka zewnętrznego
			PointF[] arrPKP_CzyliPunktySrodk_PoliczkaZ = new PointF[8];

			// Turns stringer 0's axis into a closed band of its thickness: each axis point splits
			// into two points half a thickness either side, 0 to 3 on one side and 7 to 4 on the
			// other, so the eight points in order trace its outline. E.g. axis X 100, thickness 4,
			// skala 2 gives 104 and 96.
			arrPKP_CzyliPunktySrodk_PoliczkaZ [0].X = arrPKP_PoleczekZewn [7].X + Policzki.PoliczkiCollection[0].Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoliczkaZ [0].Y = arrPKP_PoleczekZewn [7].Y;
            arrPKP_CzyliPunktySrodk_PoliczkaZ[7].X = arrPKP_PoleczekZewn[7].X - Policzki.PoliczkiCollection[0].Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoliczkaZ [7].Y = arrPKP_PoleczekZewn [7].Y;

			arrPKP_CzyliPunktySrodk_PoliczkaZ [1].X = arrPKP_CzyliPunktySrodk_PoliczkaZ [0].X;
			// Corner points shift by half the thickness in the coordinate across each leg, so both
			// sides of the band stay parallel to the axis.
			arrPKP_CzyliPunktySrodk_PoliczkaZ [1].Y = arrPKP_PoleczekZewn [6].Y + Policzki.PoliczkiCollection[0].Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoliczkaZ [6].X = arrPKP_CzyliPunktySrodk_PoliczkaZ [7].X;
            arrPKP_CzyliPunktySrodk_PoliczkaZ[6].Y = arrPKP_PoleczekZewn[6].Y - Policzki.PoliczkiCollection[0].Grubosc / 2 * skala;

			arrPKP_CzyliPunktySrodk_PoliczkaZ [2].X = arrPKP_PoleczekZewn [5].X - Policzki.PoliczkiCollection[0].Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoliczkaZ [2].Y = arrPKP_CzyliPunktySrodk_PoliczkaZ [1].Y;
			arrPKP_CzyliPunktySrodk_PoliczkaZ [5].X = arrPKP_PoleczekZewn [5].X + Policzki.PoliczkiCollection[0].Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoliczkaZ [5].Y = arrPKP_CzyliPunktySrodk_PoliczkaZ [6].Y;

			arrPKP_CzyliPunktySrodk_PoliczkaZ [3].X = arrPKP_CzyliPunktySrodk_PoliczkaZ [2].X;
			arrPKP_CzyliPunktySrodk_PoliczkaZ [3].Y = arrPKP_PoleczekZewn [4].Y;
			arrPKP_CzyliPunktySrodk_PoliczkaZ [4].X = arrPKP_CzyliPunktySrodk_PoliczkaZ [5].X;
			arrPKP_CzyliPunktySrodk_PoliczkaZ [4].Y = arrPKP_CzyliPunktySrodk_PoliczkaZ [3].Y;

			// The band outline is copied into Podglad.arrKeyPoints_PoliczekZewn; the local array
			// also feeds the maximum outline and the construction drawing.
			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints_PoliczekZewn[i].X = arrPKP_CzyliPunktySrodk_PoliczkaZ[i].X;
				Podglad.arrKeyPoints_PoliczekZewn[i].Y = arrPKP_CzyliPunktySrodk_PoliczkaZ[i].Y;
			}


			//tworze punkty dla poliliniina środkowa policzka wewnętrznego
			PointF[] arrPKP_CzyliPunktySrodk_PoliczkaW = new PointF[8];

			// The same band construction for stringer 1, built around axis points 0 to 3 with
			// stringer 1's thickness.
			arrPKP_CzyliPunktySrodk_PoliczkaW [0].X = arrPKP_PoleczekZewn [0].X + Policzki.PoliczkiCollection[1].Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoliczkaW [0].Y = arrPKP_PoleczekZewn [0].Y;
			arrPKP_CzyliPunktySrodk_PoliczkaW [7].X = arrPKP_PoleczekZewn [0].X - Policzki.PoliczkiCollection[1].Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoliczkaW [7].Y = arrPKP_PoleczekZewn [0].Y;

			arrPKP_CzyliPunktySrodk_PoliczkaW [1].X = arrPKP_CzyliPunktySrodk_PoliczkaW [0].X;
			arrPKP_CzyliPunktySrodk_PoliczkaW [1].Y = arrPKP_PoleczekZewn [1].Y + Policzki.PoliczkiCollection[1].Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoliczkaW [6].X = arrPKP_CzyliPunktySrodk_PoliczkaW [7].X;
			arrPKP_CzyliPunktySrodk_PoliczkaW [6].Y = arrPKP_PoleczekZewn [1].Y - Policzki.PoliczkiCollection[1].Grubosc / 2 * skala;

			arrPKP_CzyliPunktySrodk_PoliczkaW [2].X = arrPKP_PoleczekZewn [2].X - Policzki.PoliczkiCollection[1].Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoliczkaW [2].Y = arrPKP_CzyliPunktySrodk_PoliczkaW [1].Y;
			arrPKP_CzyliPunktySrodk_PoliczkaW [5].X = arrPKP_PoleczekZewn [2].X + Policzki.PoliczkiCollection[1].Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoliczkaW [5].Y = arrPKP_CzyliPunktySrodk_PoliczkaW [6].Y;

			arrPKP_CzyliPunktySrodk_PoliczkaW [3].X = arrPKP_CzyliPunktySrodk_PoliczkaW [2].X;
			arrPKP_CzyliPunktySrodk_PoliczkaW [3].Y = arrPKP_PoleczekZewn [3].Y;
			arrPKP_CzyliPunktySrodk_PoliczkaW [4].X = arrPKP_CzyliPunktySrodk_PoliczkaW [5].X;
			arrPKP_CzyliPunktySrodk_PoliczkaW [4].Y = arrPKP_CzyliPunktySrodk_PoliczkaW [3].Y;

			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints_PoliczekWewn[i].X = arrPKP_CzyliPunktySrodk_PoliczkaW[i].X;
				Podglad.arrKeyPoints_PoliczekWewn[i].Y = arrPKP_CzyliPunktySrodk_PoliczkaW[i].Y;
			}


			// Axis polyline for the handrails, built like the stringer one: handrail 0 on points 7
			// to 4 using its distance from the left edge, handrail 1 on points 0 to 3 using its
			// distance from the right edge, both extended by their bottom and top overhangs.
			PointF[] arrPKP_PorecZewn = new PointF[8];
			arrPKP_PorecZewn [7].X = arrTmpKeyPts[7].X + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * skala;
			arrPKP_PorecZewn [7].Y = arrTmpKeyPts[7].Y + Porecze.PoreczeCollection[0].WystepPozaKrawDolna * skala;

			arrPKP_PorecZewn [6].X = arrPKP_PorecZewn [7].X;
			arrPKP_PorecZewn [6].Y = arrTmpKeyPts[6].Y + Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * skala;

			arrPKP_PorecZewn [5].X = arrTmpKeyPts[5].X - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej * skala;
			arrPKP_PorecZewn [5].Y = arrPKP_PorecZewn [6].Y;

			arrPKP_PorecZewn [4].X = arrPKP_PorecZewn [5].X;
			arrPKP_PorecZewn [4].Y = arrTmpKeyPts[4].Y + Porecze.PoreczeCollection[0].WystepPozaKrawGorna * skala;

			arrPKP_PorecZewn [0].X = arrTmpKeyPts[0].X - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * skala;
			arrPKP_PorecZewn [0].Y = arrTmpKeyPts[0].Y + Porecze.PoreczeCollection[1].WystepPozaKrawDolna * skala;

			arrPKP_PorecZewn [1].X = arrPKP_PorecZewn [0].X;
			arrPKP_PorecZewn [1].Y = arrTmpKeyPts[1].Y - Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * skala;

			arrPKP_PorecZewn [2].X = arrTmpKeyPts[2].X + Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej * skala;
			arrPKP_PorecZewn [2].Y = arrPKP_PorecZewn [1].Y;

			arrPKP_PorecZewn [3].X = arrPKP_PorecZewn [2].X;
			arrPKP_PorecZewn [3].Y = arrTmpKeyPts[3].Y + Porecze.PoreczeCollection[1].WystepPozaKrawGorna * skala;

			//Tworzę punkty dla polilinii środkowej poręczy zewnętrznej
			PointF[] arrPKP_CzyliPunktySrodk_PoreczyZ = new PointF[8];

			// Band of handrail 0's grip thickness around its axis, split into two sides exactly as
			// the stringer bands are.
			arrPKP_CzyliPunktySrodk_PoreczyZ [0].X = arrPKP_PorecZewn [7].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoreczyZ [0].Y = arrPKP_PorecZewn [7].Y;
			arrPKP_CzyliPunktySrodk_PoreczyZ [7].X = arrPKP_PorecZewn [7].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoreczyZ [7].Y = arrPKP_PorecZewn [7].Y;

			arrPKP_CzyliPunktySrodk_PoreczyZ [1].X = arrPKP_CzyliPunktySrodk_PoreczyZ [0].X;
			arrPKP_CzyliPunktySrodk_PoreczyZ [1].Y = arrPKP_PorecZewn [6].Y + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoreczyZ [6].X = arrPKP_CzyliPunktySrodk_PoreczyZ [7].X;
			arrPKP_CzyliPunktySrodk_PoreczyZ [6].Y = arrPKP_PorecZewn [6].Y - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * skala;

			arrPKP_CzyliPunktySrodk_PoreczyZ [2].X = arrPKP_PorecZewn [5].X - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoreczyZ [2].Y = arrPKP_CzyliPunktySrodk_PoreczyZ [1].Y;
			arrPKP_CzyliPunktySrodk_PoreczyZ [5].X = arrPKP_PorecZewn [5].X + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoreczyZ [5].Y = arrPKP_CzyliPunktySrodk_PoreczyZ [6].Y;

			arrPKP_CzyliPunktySrodk_PoreczyZ [3].X = arrPKP_CzyliPunktySrodk_PoreczyZ [2].X;
			arrPKP_CzyliPunktySrodk_PoreczyZ [3].Y = arrPKP_PorecZewn [4].Y;
			arrPKP_CzyliPunktySrodk_PoreczyZ [4].X = arrPKP_CzyliPunktySrodk_PoreczyZ [5].X;
			arrPKP_CzyliPunktySrodk_PoreczyZ [4].Y = arrPKP_CzyliPunktySrodk_PoreczyZ [3].Y;

			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints_PoreczZewn[i].X = arrPKP_CzyliPunktySrodk_PoreczyZ[i].X;
				Podglad.arrKeyPoints_PoreczZewn[i].Y = arrPKP_CzyliPunktySrodk_PoreczyZ[i].Y;
			}


			//tworze punkty dla polilinii środkowej poręczy wewnętrznej
			PointF[] arrPKP_CzyliPunktySrodk_PoreczyW = new PointF[8];

			// Band of handrail 1's grip thickness around handrail axis points 0 to 3.
			arrPKP_CzyliPunktySrodk_PoreczyW [0].X = arrPKP_PorecZewn [0].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoreczyW [0].Y = arrPKP_PorecZewn [0].Y;
			arrPKP_CzyliPunktySrodk_PoreczyW [7].X = arrPKP_PorecZewn [0].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoreczyW [7].Y = arrPKP_PorecZewn [0].Y;

			arrPKP_CzyliPunktySrodk_PoreczyW [1].X = arrPKP_CzyliPunktySrodk_PoreczyW [0].X;
			arrPKP_CzyliPunktySrodk_PoreczyW [1].Y = arrPKP_PorecZewn [1].Y + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoreczyW [6].X = arrPKP_CzyliPunktySrodk_PoreczyW [7].X;
			arrPKP_CzyliPunktySrodk_PoreczyW [6].Y = arrPKP_PorecZewn [1].Y - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * skala;

			arrPKP_CzyliPunktySrodk_PoreczyW [2].X = arrPKP_PorecZewn [2].X - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoreczyW [2].Y = arrPKP_CzyliPunktySrodk_PoreczyW [1].Y;
			arrPKP_CzyliPunktySrodk_PoreczyW [5].X = arrPKP_PorecZewn [2].X + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 * skala;
			arrPKP_CzyliPunktySrodk_PoreczyW [5].Y = arrPKP_CzyliPunktySrodk_PoreczyW [6].Y;

			arrPKP_CzyliPunktySrodk_PoreczyW [3].X = arrPKP_CzyliPunktySrodk_PoreczyW [2].X;
			arrPKP_CzyliPunktySrodk_PoreczyW [3].Y = arrPKP_PorecZewn [3].Y;
			arrPKP_CzyliPunktySrodk_PoreczyW [4].X = arrPKP_CzyliPunktySrodk_PoreczyW [5].X;
			arrPKP_CzyliPunktySrodk_PoreczyW [4].Y = arrPKP_CzyliPunktySrodk_PoreczyW [3].Y;

			for (int i = 0; i < 8; i++)
			{
				Podglad.arrKeyPoints_PoreczWewn[i].X = arrPKP_CzyliPunktySrodk_PoreczyW[i].X;
				Podglad.arrKeyPoints_PoreczWewn[i].Y = arrPKP_CzyliPunktySrodk_PoreczyW[i].Y;
			}

			#region //obliczanie 4 wspolrzednych maksymalnego obrysu schodow dla przekroju
            //PODGLĄD
            if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // Inner half of the maximum outline (points 0 to 3) from the inner stringer and
                // handrail bands: X of point 0 and Y of point 1 take the larger value, X of point
                // 2 the smaller, and Y of points 0 and 3 stay on key points 0 and 3.
                Podglad.arrKeyPoints_MaxObrys[0].X = (arrPKP_CzyliPunktySrodk_PoliczkaW[0].X > arrPKP_CzyliPunktySrodk_PoreczyW[0].X)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaW[0].X : arrPKP_CzyliPunktySrodk_PoreczyW[0].X;
                Podglad.arrKeyPoints_MaxObrys[0].Y = arrTmpKeyPts[0].Y; //górny y = yKŚ

                Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X; //górny prawy x = xKP poręczy/policzka p.
                Podglad.arrKeyPoints_MaxObrys[1].Y = (arrPKP_CzyliPunktySrodk_PoliczkaW[1].Y > arrPKP_CzyliPunktySrodk_PoreczyW[1].Y)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaW[1].Y : arrPKP_CzyliPunktySrodk_PoreczyW[1].Y;

                Podglad.arrKeyPoints_MaxObrys[2].X = (arrPKP_CzyliPunktySrodk_PoliczkaW[2].X < arrPKP_CzyliPunktySrodk_PoreczyW[2].X)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaW[2].X : arrPKP_CzyliPunktySrodk_PoreczyW[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y; //dolny lewy y = yKP p/p

                Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X; //dolny lewy x = xKP p/p
                Podglad.arrKeyPoints_MaxObrys[3].Y = arrTmpKeyPts[3].Y; //dolny y = yKB
            }
            else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                // With only the handrail shown, the bare key point takes the stringer's place in
                // each comparison, so the outline never lies inside the stair itself.
                Podglad.arrKeyPoints_MaxObrys[0].X = (arrPKP_CzyliPunktySrodk_PoreczyW[0].X > arrTmpKeyPts[0].X)
                    ? arrPKP_CzyliPunktySrodk_PoreczyW[0].X : arrTmpKeyPts[0].X;
                Podglad.arrKeyPoints_MaxObrys[0].Y = arrTmpKeyPts[0].Y; //górny y = yKŚ

                Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X; //górny prawy x = xKP poręczy/policzka p.
                Podglad.arrKeyPoints_MaxObrys[1].Y = (arrPKP_CzyliPunktySrodk_PoreczyW[1].Y > arrTmpKeyPts[1].Y)
                    ? arrPKP_CzyliPunktySrodk_PoreczyW[1].Y : arrTmpKeyPts[1].Y;

                Podglad.arrKeyPoints_MaxObrys[2].X = (arrPKP_CzyliPunktySrodk_PoreczyW[2].X < arrTmpKeyPts[2].X)
                    ? arrPKP_CzyliPunktySrodk_PoreczyW[2].X : arrTmpKeyPts[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y; //dolny lewy y = yKP p/p

                Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X; //dolny lewy x = xKP p/p
                Podglad.arrKeyPoints_MaxObrys[3].Y = arrTmpKeyPts[3].Y; //dolny y = yKB
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrys[0].X = (arrPKP_CzyliPunktySrodk_PoliczkaW[0].X > arrTmpKeyPts[0].X)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaW[0].X : arrTmpKeyPts[0].X;
                Podglad.arrKeyPoints_MaxObrys[0].Y = arrTmpKeyPts[0].Y; //górny y = yKŚ

                Podglad.arrKeyPoints_MaxObrys[1].X = Podglad.arrKeyPoints_MaxObrys[0].X; //górny prawy x = xKP poręczy/policzka p.
                Podglad.arrKeyPoints_MaxObrys[1].Y = (arrPKP_CzyliPunktySrodk_PoliczkaW[1].Y > arrTmpKeyPts[1].Y)
                       ? arrPKP_CzyliPunktySrodk_PoliczkaW[1].Y : arrTmpKeyPts[1].Y;

                Podglad.arrKeyPoints_MaxObrys[2].X = (arrPKP_CzyliPunktySrodk_PoliczkaW[2].X < arrTmpKeyPts[2].X)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaW[2].X : arrTmpKeyPts[2].X;
                Podglad.arrKeyPoints_MaxObrys[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y; //dolny lewy y = yKP p/p

                Podglad.arrKeyPoints_MaxObrys[3].X = Podglad.arrKeyPoints_MaxObrys[2].X; //dolny lewy x = xKP p/p
                Podglad.arrKeyPoints_MaxObrys[3].Y = arrTmpKeyPts[3].Y; //dolny y = yKB
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                // With neither inner element shown, points 0 to 3 of the outline are simply the
                // stair's key points 0 to 3.
                Podglad.arrKeyPoints_MaxObrys[0] = arrTmpKeyPts[0];
                Podglad.arrKeyPoints_MaxObrys[1] = arrTmpKeyPts[1];
                Podglad.arrKeyPoints_MaxObrys[2] = arrTmpKeyPts[2];
                Podglad.arrKeyPoints_MaxObrys[3] = arrTmpKeyPts[3];
            }

            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Outer half (points 4 to 7) from the stringer 0 and handrail 0 bands: X of point
                // 4 takes the larger value, Y of point 5 and X of point 6 the smaller, and Y of
                // points 4 and 7 stay on key points 4 and 7.
                Podglad.arrKeyPoints_MaxObrys[4].X = (arrPKP_CzyliPunktySrodk_PoliczkaZ[4].X > arrPKP_CzyliPunktySrodk_PoreczyZ[4].X)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaZ[4].X : arrPKP_CzyliPunktySrodk_PoreczyZ[4].X;
                Podglad.arrKeyPoints_MaxObrys[4].Y = arrTmpKeyPts[4].Y;

                Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
                Podglad.arrKeyPoints_MaxObrys[5].Y = (arrPKP_CzyliPunktySrodk_PoliczkaZ[5].Y < arrPKP_CzyliPunktySrodk_PoreczyZ[5].Y)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaZ[5].Y : arrPKP_CzyliPunktySrodk_PoreczyZ[5].Y;

                Podglad.arrKeyPoints_MaxObrys[6].X = (arrPKP_CzyliPunktySrodk_PoliczkaZ[6].X < arrPKP_CzyliPunktySrodk_PoreczyZ[6].X)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaZ[6].X : arrPKP_CzyliPunktySrodk_PoreczyZ[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;

                Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
                Podglad.arrKeyPoints_MaxObrys[7].Y = arrTmpKeyPts[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // A hidden stringer is replaced by the key point itself in each comparison, in the
                // same way as for the inner half.
                Podglad.arrKeyPoints_MaxObrys[4].X = (arrTmpKeyPts[4].X > arrPKP_CzyliPunktySrodk_PoreczyZ[4].X)
                    ? arrTmpKeyPts[4].X : arrPKP_CzyliPunktySrodk_PoreczyZ[4].X;
                Podglad.arrKeyPoints_MaxObrys[4].Y = arrTmpKeyPts[4].Y;

                Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
                Podglad.arrKeyPoints_MaxObrys[5].Y = (arrTmpKeyPts[5].Y < arrPKP_CzyliPunktySrodk_PoreczyZ[5].Y)
                    ? arrTmpKeyPts[5].Y : arrPKP_CzyliPunktySrodk_PoreczyZ[5].Y;

                Podglad.arrKeyPoints_MaxObrys[6].X = (arrTmpKeyPts[6].X < arrPKP_CzyliPunktySrodk_PoreczyZ[6].X)
                    ? arrTmpKeyPts[6].X : arrPKP_CzyliPunktySrodk_PoreczyZ[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;

                Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
                Podglad.arrKeyPoints_MaxObrys[7].Y = arrTmpKeyPts[7].Y;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrys[4].X = (arrPKP_CzyliPunktySrodk_PoliczkaZ[4].X > arrTmpKeyPts[4].X)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaZ[4].X : arrTmpKeyPts[4].X;
                Podglad.arrKeyPoints_MaxObrys[4].Y = arrTmpKeyPts[4].Y;

                Podglad.arrKeyPoints_MaxObrys[5].X = Podglad.arrKeyPoints_MaxObrys[4].X;
                Podglad.arrKeyPoints_MaxObrys[5].Y = (arrPKP_CzyliPunktySrodk_PoliczkaZ[5].Y < arrTmpKeyPts[5].Y)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaZ[5].Y : arrTmpKeyPts[5].Y;

                Podglad.arrKeyPoints_MaxObrys[6].X = (arrPKP_CzyliPunktySrodk_PoliczkaZ[6].X < arrTmpKeyPts[6].X)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaZ[6].X : arrTmpKeyPts[6].X;
                Podglad.arrKeyPoints_MaxObrys[6].Y = Podglad.arrKeyPoints_MaxObrys[5].Y;

                Podglad.arrKeyPoints_MaxObrys[7].X = Podglad.arrKeyPoints_MaxObrys[6].X;
                Podglad.arrKeyPoints_MaxObrys[7].Y = arrTmpKeyPts[7].Y;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                // With neither outer element shown, points 4 to 7 are copied straight from the key
                // points.
                Podglad.arrKeyPoints_MaxObrys[4] = arrTmpKeyPts[4];
                Podglad.arrKeyPoints_MaxObrys[5] = arrTmpKeyPts[5];
                Podglad.arrKeyPoints_MaxObrys[6] = arrTmpKeyPts[6];
                Podglad.arrKeyPoints_MaxObrys[7] = arrTmpKeyPts[7];
            }

			#region Atualizowanie punktow obrysu maks gdzie ...WYMIARU...

			// The dimension outline starts as a copy of the maximum outline; only the end Y values
			// at points 0, 3, 4 and 7 then move out to the ends of the visible bands, so
			// dimensions include overhangs past the stair's ends.
			for (int i = 0; i < 8; i++)
			{//Przypisuję dane do punktów maksymalnego obrysu dla wymiarów
                Podglad.arrKeyPoints_MaxObrysWymiar[i].X = Podglad.arrKeyPoints_MaxObrys[i].X;
                Podglad.arrKeyPoints_MaxObrysWymiar[i].Y = Podglad.arrKeyPoints_MaxObrys[i].Y;
            }

            //Modyfikuję współrzędne y dla wymiarów (tylko y, bo dla x zostają wartości z obrysu maks.)
            if (Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                // Both inner elements shown: the larger end Y of the two bands wins. With one
                // shown its own value is used, and with none the copied Y stays.
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = (arrPKP_CzyliPunktySrodk_PoliczkaW[0].Y > arrPKP_CzyliPunktySrodk_PoreczyW[0].Y)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaW[0].Y : arrPKP_CzyliPunktySrodk_PoreczyW[0].Y;

                Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = (arrPKP_CzyliPunktySrodk_PoliczkaW[3].Y > arrPKP_CzyliPunktySrodk_PoreczyW[3].Y)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaW[3].Y : arrPKP_CzyliPunktySrodk_PoreczyW[3].Y;
            }
            else if (Porecze.PoreczeCollection[1].Pokaz && !Policzki.PoliczkiCollection[1].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = arrPKP_CzyliPunktySrodk_PoreczyW[0].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = arrPKP_CzyliPunktySrodk_PoreczyW[3].Y;
            }
            else if (!Porecze.PoreczeCollection[1].Pokaz && Policzki.PoliczkiCollection[1].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = arrPKP_CzyliPunktySrodk_PoliczkaW[0].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = arrPKP_CzyliPunktySrodk_PoliczkaW[3].Y;
            }

            if (Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                // The same for the outer ends at points 4 and 7, from stringer 0 and handrail 0.
                Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = (arrPKP_CzyliPunktySrodk_PoliczkaZ[4].Y > arrPKP_CzyliPunktySrodk_PoreczyZ[4].Y)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaZ[4].Y : arrPKP_CzyliPunktySrodk_PoreczyZ[4].Y;

                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = (arrPKP_CzyliPunktySrodk_PoliczkaZ[7].Y > arrPKP_CzyliPunktySrodk_PoreczyZ[7].Y)
                    ? arrPKP_CzyliPunktySrodk_PoliczkaZ[7].Y : arrPKP_CzyliPunktySrodk_PoreczyZ[7].Y;
            }
            else if (Porecze.PoreczeCollection[0].Pokaz && !Policzki.PoliczkiCollection[0].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = arrPKP_CzyliPunktySrodk_PoreczyZ[4].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = arrPKP_CzyliPunktySrodk_PoreczyZ[7].Y;
            }
            else if (!Porecze.PoreczeCollection[0].Pokaz && Policzki.PoliczkiCollection[0].Pokaz)
            {
                Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = arrPKP_CzyliPunktySrodk_PoliczkaZ[4].Y;
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = arrPKP_CzyliPunktySrodk_PoliczkaZ[7].Y;
            }

            //Dodatkowa korekta dla wszystkich wymiarów, bo nie może być wymiarów większych od obrysu maks. a zdarza się czasem, że tak jest
            if (Podglad.arrKeyPoints_MaxObrysWymiar[0].Y > Podglad.arrKeyPoints_MaxObrysWymiar[7].Y)
                Podglad.arrKeyPoints_MaxObrysWymiar[7].Y = Podglad.arrKeyPoints_MaxObrysWymiar[0].Y;
            else
                Podglad.arrKeyPoints_MaxObrysWymiar[0].Y = Podglad.arrKeyPoints_MaxObrysWymiar[7].Y;

            // Points 0 and 7 just above, and points 3 and 4 here, are made to share the larger of
            // their two Y values, so each run's dimensions end on one line. E.g. Y values 412 and
            // 405 both become 412, and on a tie the else branch copies the same value.
            if (Podglad.arrKeyPoints_MaxObrysWymiar[3].Y > Podglad.arrKeyPoints_MaxObrysWymiar[4].Y)
                Podglad.arrKeyPoints_MaxObrysWymiar[4].Y = Podglad.arrKeyPoints_MaxObrysWymiar[3].Y;
            else
                Podglad.arrKeyPoints_MaxObrysWymiar[3].Y = Podglad.arrKeyPoints_MaxObrysWymiar[4].Y;

			#endregion
			#endregion

			//wyliczenie pola powierzchni schodów:
            float Pole1, Pole2, Pole3; //pole pierwsze, drugie i trzecie, Pole1-pow.spoczników, Pole2-pow.presch., Pole3-pow.odsch.
            // Area from three side-by-side rectangles of the dimension outline, each side divided
            // by skala to get model units again: the first run from X 7 to 0 over Y 6 to 7, the
            // landing band from X 1 to 2 over Y 6 to 1, and the second run from X 3 to 4 over Y 6
            // to 3.
            Pole1 = ((Podglad.arrKeyPoints_MaxObrysWymiar[0].X - Podglad.arrKeyPoints_MaxObrysWymiar[7].X) / skala) * ((Podglad.arrKeyPoints_MaxObrysWymiar[7].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / skala); //dolny
            Pole2 = ((Podglad.arrKeyPoints_MaxObrysWymiar[2].X - Podglad.arrKeyPoints_MaxObrysWymiar[1].X) / skala) * ((Podglad.arrKeyPoints_MaxObrysWymiar[1].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / skala); //srodkowy
            Pole3 = ((Podglad.arrKeyPoints_MaxObrysWymiar[4].X - Podglad.arrKeyPoints_MaxObrysWymiar[3].X) / skala) * ((Podglad.arrKeyPoints_MaxObrysWymiar[3].Y - Podglad.arrKeyPoints_MaxObrysWymiar[6].Y) / skala); //gorny

			// E.g. 30000 + 20000 + 24000 = 74000 square model units gives 7.4 after the division
			// by 10000.
			float pf = (Pole1 + Pole2 + Pole3);
			PolePowierzchni = pf / 10000f; //w m2

            #region Obszary najechania dla markera w przekroju

			// Three hover regions for the section-line marker, one quadrilateral per part of the
			// maximum outline: first run (0, 1, 6, 7), landing band (1, 2, 5, 6) and second run
			// (2, 3, 4, 5). The paths belong to Podglad and are reset and refilled, so they must
			// exist before this call.
			Podglad.arrPaths_ObszarMarkeraLPrzekr[0].Reset();
			GraphicsPath obszarMarkera0 = Podglad.arrPaths_ObszarMarkeraLPrzekr[0];
            obszarMarkera0.AddLines(new PointF[4] { 
                Podglad.arrKeyPoints_MaxObrys[0], Podglad.arrKeyPoints_MaxObrys[1],
                Podglad.arrKeyPoints_MaxObrys[6], Podglad.arrKeyPoints_MaxObrys[7] });
			Podglad.arrPaths_ObszarMarkeraLPrzekr[0].CloseFigure();

			Podglad.arrPaths_ObszarMarkeraLPrzekr[1].Reset();
			GraphicsPath obszarMarkera1 = Podglad.arrPaths_ObszarMarkeraLPrzekr[1];
            obszarMarkera1.AddLines(new PointF[4] { 
                Podglad.arrKeyPoints_MaxObrys[1], Podglad.arrKeyPoints_MaxObrys[2],
                Podglad.arrKeyPoints_MaxObrys[5], Podglad.arrKeyPoints_MaxObrys[6] });
			Podglad.arrPaths_ObszarMarkeraLPrzekr[1].CloseFigure();

			Podglad.arrPaths_ObszarMarkeraLPrzekr[2].Reset();
			GraphicsPath obszarMarkera2 = Podglad.arrPaths_ObszarMarkeraLPrzekr[2];
            obszarMarkera2.AddLines(new PointF[4] { 
                Podglad.arrKeyPoints_MaxObrys[2], Podglad.arrKeyPoints_MaxObrys[3],
                Podglad.arrKeyPoints_MaxObrys[4], Podglad.arrKeyPoints_MaxObrys[5] });
            Podglad.arrPaths_ObszarMarkeraLPrzekr[2].CloseFigure();
            #endregion

			// Dash pattern for the dotted outline drawn beyond the section line; the pair 10 on, 0
			// off draws a solid line.
			float[] arrIloscPu = new float[2];

			#region UŁOŻENIE LINII PRZEKROJU
            //obliczanie położenia linii przekroju
			if (LiniePrzekroju.Pokaz)
			{
				GraphicsPath linPrzWewn = new GraphicsPath(); //ścieżka wewnętrza linii przekroju (czerwone przerywane)
				GraphicsPath linPrzPonizej = new GraphicsPath(); //ścieżka poniżej linii przekroju (pogrubione pionowe kreski)
				GraphicsPath linPrzPowyzej = new GraphicsPath(); //ścieżka powyżej linii przekroju (pogrubione pionowe kreski)
				// x1w is the sideways run of the slanted section line across the outline, from the
				// tangent of KatLiniiWrzucie; przes is the line's distance from its base point,
				// already in pixels.
				float x1w=0, przes=0;

				AktualizujLiniePrzekroju();	//uzupełnienie tablicy PointF[] arrKeyPoints_LP, współrzędnymi punktów lin. przekroju
				// Each placement fills LiniePrzekroju.arrKeyPoints with two parallel lines, 0 to 1
				// and 2 to 3, OdstepMiedzyLiniami apart, then builds screen paths for the band
				// between them and the region on each side. The gp...LP paths, declared outside
				// this method, get the same shapes in model units with Y negated.
				switch (LiniePrzekroju.PolozenieWgBiegu)
				{
				case (GarbeLor.enPolozenieLPrzekr.Srodkowe):
                // Middle placement: the line crosses the landing band from MaxObrys[1].Y to
                // MaxObrys[6].Y, its start X shifted by przes less half the line gap. E.g. a
                // 200-pixel band at 10 degrees gives x1w = 200 × tan 10° ≈ 35.
                przes = LiniePrzekroju.OdstepPktuBazowego * skala;
                LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[1].X + przes - LiniePrzekroju.OdstepMiedzyLiniami/2*skala;
                LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
                x1w = (Podglad.arrKeyPoints_MaxObrys[6].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180f);
                LiniePrzekroju.arrKeyPoints[1].X = LiniePrzekroju.arrKeyPoints[0].X + x1w;
                LiniePrzekroju.arrKeyPoints[1].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;
                // The second line is the first moved by the full gap in X, so the two lines stay
                // parallel whatever the angle.
                LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                LiniePrzekroju.arrKeyPoints[2].Y = Podglad.arrKeyPoints_MaxObrys[1].Y;
                LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X + LiniePrzekroju.OdstepMiedzyLiniami * skala;
                LiniePrzekroju.arrKeyPoints[3].Y = Podglad.arrKeyPoints_MaxObrys[6].Y;
                linPrzWewn.Reset();
                linPrzWewn.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
                linPrzWewn.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
                linPrzWewn.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
                linPrzWewn.CloseFigure();
                gpWewnatrzLP.Reset();
                // The model-unit band is widened by 5 units at its corners on each side, giving a
                // slightly larger shape than the screen band between the lines.
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X/skala-5, -(LiniePrzekroju.arrKeyPoints[0].Y/skala), LiniePrzekroju.arrKeyPoints[1].X/skala-5, -(LiniePrzekroju.arrKeyPoints[1].Y/skala));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X/skala-5, -(LiniePrzekroju.arrKeyPoints[1].Y/skala), LiniePrzekroju.arrKeyPoints[1].X/skala-5, -(LiniePrzekroju.arrKeyPoints[1].Y/skala-5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X/skala-5, -(LiniePrzekroju.arrKeyPoints[1].Y/skala+5), LiniePrzekroju.arrKeyPoints[3].X/skala+5, -(LiniePrzekroju.arrKeyPoints[3].Y/skala-5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X/skala+5, -(LiniePrzekroju.arrKeyPoints[3].Y/skala-5), LiniePrzekroju.arrKeyPoints[3].X/skala+5, -(LiniePrzekroju.arrKeyPoints[3].Y/skala));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X/skala+5, -(LiniePrzekroju.arrKeyPoints[3].Y/skala), LiniePrzekroju.arrKeyPoints[2].X/skala+5, -(LiniePrzekroju.arrKeyPoints[2].Y/skala));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X/skala+5, -(LiniePrzekroju.arrKeyPoints[2].Y/skala), LiniePrzekroju.arrKeyPoints[2].X/skala+5, -(LiniePrzekroju.arrKeyPoints[2].Y/skala+5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X/skala+5, -(LiniePrzekroju.arrKeyPoints[2].Y/skala+5), LiniePrzekroju.arrKeyPoints[0].X/skala-5, -(LiniePrzekroju.arrKeyPoints[0].Y/skala+5));
                gpWewnatrzLP.CloseFigure();
                // Region on the side of the first line: bounded by the line, then out to X 0 and
                // to the full height finalWysB, so clipping to it shows everything on that side of
                // the area.
                linPrzPonizej.Reset();
                linPrzPonizej.AddLines(new PointF[7] {
                    LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1],
                    new PointF(LiniePrzekroju.arrKeyPoints[1].X,0),
                    new PointF(0,0),
                    new PointF(0,finalWysB),
                    new PointF(LiniePrzekroju.arrKeyPoints[0].X+LiniePrzekroju.OdstepMiedzyLiniami/2*skala,finalWysB),
                    new PointF(LiniePrzekroju.arrKeyPoints[0].X+LiniePrzekroju.OdstepMiedzyLiniami/2*skala,LiniePrzekroju.arrKeyPoints[0].Y)});
                linPrzPonizej.CloseFigure();
                gpPonizejLP.Reset();
                gpPonizejLP.AddLines(new PointF[6] {
                    new PointF(LiniePrzekroju.arrKeyPoints[0].X/skala+LiniePrzekroju.OdstepMiedzyLiniami/2, -LiniePrzekroju.arrKeyPoints[0].Y/skala),
                    new PointF(LiniePrzekroju.arrKeyPoints[1].X/skala+LiniePrzekroju.OdstepMiedzyLiniami/2, -LiniePrzekroju.arrKeyPoints[1].Y/skala),
                    new PointF(LiniePrzekroju.arrKeyPoints[1].X/skala+LiniePrzekroju.OdstepMiedzyLiniami/2, 0),
                    new PointF(0,0),
                    new PointF(0, -finalWysB/skala),
                    new PointF(LiniePrzekroju.arrKeyPoints[0].X/skala+LiniePrzekroju.OdstepMiedzyLiniami/2, -finalWysB/skala)});
                gpPonizejLP.CloseFigure();
                // Region on the other side, from the second line out to the right edge finalSzerA
                // and the full height.
                linPrzPowyzej.Reset();
                linPrzPowyzej.AddLines(new PointF[7] {
                    LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2],
                    new PointF(LiniePrzekroju.arrKeyPoints[2].X-LiniePrzekroju.OdstepMiedzyLiniami/2*skala,LiniePrzekroju.arrKeyPoints[2].Y),
                    new PointF(LiniePrzekroju.arrKeyPoints[2].X-LiniePrzekroju.OdstepMiedzyLiniami/2*skala,finalWysB),
                    new PointF(finalSzerA,finalWysB),
                    new PointF(finalSzerA,0),
                    new PointF(LiniePrzekroju.arrKeyPoints[3].X,0)});
                linPrzPowyzej.CloseFigure();
                gpPowyzejLP.Reset();
                gpPowyzejLP.AddLines(new PointF[6] {
                    new PointF(LiniePrzekroju.arrKeyPoints[3].X/skala-LiniePrzekroju.OdstepMiedzyLiniami/2, -LiniePrzekroju.arrKeyPoints[3].Y/skala),
                    new PointF(LiniePrzekroju.arrKeyPoints[2].X/skala-LiniePrzekroju.OdstepMiedzyLiniami/2, -LiniePrzekroju.arrKeyPoints[2].Y/skala),
                    new PointF(LiniePrzekroju.arrKeyPoints[2].X/skala-LiniePrzekroju.OdstepMiedzyLiniami/2, -finalWysB/skala),
                    new PointF(finalSzerA/skala, -finalWysB/skala),
                    new PointF(finalSzerA/skala, 0),
                    new PointF(LiniePrzekroju.arrKeyPoints[3].X/skala-LiniePrzekroju.OdstepMiedzyLiniami/2,0)});
                gpPowyzejLP.CloseFigure();
                LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Srodkowe);
				LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Srodkowe);
                break;
                //---------------------------------------
				case (GarbeLor.enPolozenieLPrzekr.Dolne):
                // Lower placement: the line crosses the first run in X from MaxObrys[0] to
                // MaxObrys[7], set przes back from the outline's end plus half the gap, and rises
                // by x1w over the run's width.
                przes = LiniePrzekroju.OdstepPktuBazowego * skala;
                LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[0].X;
				LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[0].Y - przes + LiniePrzekroju.OdstepMiedzyLiniami/2 * skala;
                x1w = (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180f);
                LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[7].X;
                LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y + x1w;
                LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
                LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y - LiniePrzekroju.OdstepMiedzyLiniami * skala;
                LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
                LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y - LiniePrzekroju.OdstepMiedzyLiniami * skala;
				// If the slanted end passes the outline's end Y, nothing is built; the tangent
				// from the line's start to point 7's Y over the run width becomes a new angle via
				// ZnajdzKatTangensa_Do45, stored in KatLiniiWrzucie. The local clip paths stay
				// empty this call, and the gp fields keep their old shapes.
				if(LiniePrzekroju.arrKeyPoints[1].Y>Podglad.arrKeyPoints_MaxObrys[0].Y)
				{
		            float tangens = (Podglad.arrKeyPoints_MaxObrys[7].Y - LiniePrzekroju.arrKeyPoints[0].Y) / (Podglad.arrKeyPoints_MaxObrys[0].X - Podglad.arrKeyPoints_MaxObrys[7].X);
				    float katTmp = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tangens); //lustro.. ale dla dolnej skrajnej! TAKI WYJĄTEK (dlatego X=Y)
					LiniePrzekroju.KatLiniiWrzucie = katTmp;
				}
				else
				{
                // Otherwise the band and side regions are built; here the side regions split the
                // area at half the drawing width, finalSzerA / 2, instead of at the line's far
                // ends.
                linPrzWewn.Reset();
                linPrzWewn.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
                linPrzWewn.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
                linPrzWewn.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
                linPrzWewn.CloseFigure();
                gpWewnatrzLP.Reset();
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X/skala, -(LiniePrzekroju.arrKeyPoints[0].Y/skala+5), LiniePrzekroju.arrKeyPoints[1].X/skala, -(LiniePrzekroju.arrKeyPoints[1].Y/skala+5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X/skala, -(LiniePrzekroju.arrKeyPoints[1].Y/skala+5), LiniePrzekroju.arrKeyPoints[1].X/skala-5, -(LiniePrzekroju.arrKeyPoints[1].Y/skala+5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X/skala-5, -(LiniePrzekroju.arrKeyPoints[1].Y/skala+5), LiniePrzekroju.arrKeyPoints[3].X/skala-5, -(LiniePrzekroju.arrKeyPoints[3].Y/skala-5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X/skala-5, -(LiniePrzekroju.arrKeyPoints[3].Y/skala-5), LiniePrzekroju.arrKeyPoints[3].X/skala, -(LiniePrzekroju.arrKeyPoints[3].Y/skala-5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X/skala, -(LiniePrzekroju.arrKeyPoints[3].Y/skala-5), LiniePrzekroju.arrKeyPoints[2].X/skala, -(LiniePrzekroju.arrKeyPoints[2].Y/skala-5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X/skala, -(LiniePrzekroju.arrKeyPoints[2].Y/skala-5), LiniePrzekroju.arrKeyPoints[2].X/skala+5, -(LiniePrzekroju.arrKeyPoints[2].Y/skala-5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X/skala+5, -(LiniePrzekroju.arrKeyPoints[2].Y/skala-5), LiniePrzekroju.arrKeyPoints[0].X/skala+5, -(LiniePrzekroju.arrKeyPoints[0].Y/skala+5));
                gpWewnatrzLP.CloseFigure();
                linPrzPonizej.Reset();
                linPrzPonizej.AddLines(new PointF[6] {
                    LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1],
                    new PointF(0,LiniePrzekroju.arrKeyPoints[1].Y),
                    new PointF(0,finalWysB),
                    new PointF(finalSzerA/2f,finalWysB),
                    new PointF(finalSzerA/2f,LiniePrzekroju.arrKeyPoints[0].Y)});
                linPrzPonizej.CloseFigure();
                gpPonizejLP.Reset();
                gpPonizejLP.AddLines(new PointF[6] {
                    new PointF(LiniePrzekroju.arrKeyPoints[0].X/skala, -(LiniePrzekroju.arrKeyPoints[0].Y/skala-LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(LiniePrzekroju.arrKeyPoints[1].X/skala,-(LiniePrzekroju.arrKeyPoints[1].Y/skala-LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(0,-(LiniePrzekroju.arrKeyPoints[1].Y/skala-LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(0,-finalWysB/skala),
                    new PointF(finalSzerA/2f/skala,-finalWysB/skala),
                    new PointF(finalSzerA/2f/skala,-(LiniePrzekroju.arrKeyPoints[0].Y/skala-LiniePrzekroju.OdstepMiedzyLiniami/2))});
                gpPonizejLP.CloseFigure();
                linPrzPowyzej.Reset();
                linPrzPowyzej.AddLines(new PointF[8] {
                    LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2],
                    new PointF(finalSzerA/2f,LiniePrzekroju.arrKeyPoints[2].Y),
                    new PointF(finalSzerA/2f,finalWysB),
                    new PointF(finalSzerA,finalWysB),
                    new PointF(finalSzerA,0),
                    new PointF(0,0),
                    new PointF(0,LiniePrzekroju.arrKeyPoints[3].Y)});
                linPrzPowyzej.CloseFigure();
                gpPowyzejLP.Reset();
                gpPowyzejLP.AddLines(new PointF[8] {
                    new PointF(LiniePrzekroju.arrKeyPoints[3].X/skala, -(LiniePrzekroju.arrKeyPoints[3].Y/skala+LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(LiniePrzekroju.arrKeyPoints[2].X/skala,-(LiniePrzekroju.arrKeyPoints[2].Y/skala+LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(finalSzerA/2f/skala,-(LiniePrzekroju.arrKeyPoints[2].Y/skala+LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(finalSzerA/2f/skala,-finalWysB/skala),
                    new PointF(finalSzerA/skala,-finalWysB/skala),
                    new PointF(finalSzerA/skala,0),
                    new PointF(0,0),
                    new PointF(0,-(LiniePrzekroju.arrKeyPoints[3].Y/skala+LiniePrzekroju.OdstepMiedzyLiniami/2))});
                gpPowyzejLP.CloseFigure();
				}
				LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Dolne);
				LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Dolne);
                break;
                //---------------------------------------
				case (GarbeLor.enPolozenieLPrzekr.Gorne):
                przes = LiniePrzekroju.OdstepPktuBazowego * skala;
				// Upper placement: across the second run from MaxObrys[3].X to MaxObrys[4].X,
				// starting from the smaller Y of outline points 2 and 3 plus przes less half the
				// gap; the line moves by -x1w, and the second line is the full gap further along
				// Y.
				LiniePrzekroju.arrKeyPoints[0].X = Podglad.arrKeyPoints_MaxObrys[3].X;
				if (Podglad.arrKeyPoints_MaxObrys[2].Y < Podglad.arrKeyPoints_MaxObrys[3].Y)
					LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[2].Y + przes - LiniePrzekroju.OdstepMiedzyLiniami / 2 * skala;
				else
					LiniePrzekroju.arrKeyPoints[0].Y = Podglad.arrKeyPoints_MaxObrys[3].Y + przes - LiniePrzekroju.OdstepMiedzyLiniami / 2 * skala;
		        x1w = (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X) * (float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180f);
                LiniePrzekroju.arrKeyPoints[1].X = Podglad.arrKeyPoints_MaxObrys[4].X;
                LiniePrzekroju.arrKeyPoints[1].Y = LiniePrzekroju.arrKeyPoints[0].Y - x1w;
                LiniePrzekroju.arrKeyPoints[2].X = LiniePrzekroju.arrKeyPoints[0].X;
                LiniePrzekroju.arrKeyPoints[2].Y = LiniePrzekroju.arrKeyPoints[0].Y + LiniePrzekroju.OdstepMiedzyLiniami*skala;
                LiniePrzekroju.arrKeyPoints[3].X = LiniePrzekroju.arrKeyPoints[1].X;
                LiniePrzekroju.arrKeyPoints[3].Y = LiniePrzekroju.arrKeyPoints[1].Y + LiniePrzekroju.OdstepMiedzyLiniami*skala;
				// The same correction as in the lower case, when the second line's far end passes
				// MaxObrys[4].Y; for this placement the new angle is stored negated.
				if(LiniePrzekroju.arrKeyPoints[3].Y>Podglad.arrKeyPoints_MaxObrys[4].Y)
				{
		            float tangens = (Podglad.arrKeyPoints_MaxObrys[4].Y - LiniePrzekroju.arrKeyPoints[2].Y) / (Podglad.arrKeyPoints_MaxObrys[4].X - Podglad.arrKeyPoints_MaxObrys[3].X);
				    float katTmp = GarbeLor.Goodies.ZnajdzKatTangensa_Do45(tangens);
					LiniePrzekroju.KatLiniiWrzucie = -(katTmp); //ujemne, bo górna poz. linii przekroju - normalnie byłoby bez minusa, ale tu jest odwrotność
				}
				else
				{
				linPrzWewn.Reset();
                linPrzWewn.AddLine(LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]);
                linPrzWewn.AddLine(LiniePrzekroju.arrKeyPoints[1], LiniePrzekroju.arrKeyPoints[3]);
                linPrzWewn.AddLine(LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2]);
                linPrzWewn.CloseFigure();
                gpWewnatrzLP.Reset();
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[0].X/skala, -(LiniePrzekroju.arrKeyPoints[0].Y/skala-5), LiniePrzekroju.arrKeyPoints[1].X/skala, -(LiniePrzekroju.arrKeyPoints[1].Y/skala-5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X/skala, -(LiniePrzekroju.arrKeyPoints[1].Y/skala-5), LiniePrzekroju.arrKeyPoints[1].X/skala+5, -(LiniePrzekroju.arrKeyPoints[1].Y/skala-5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[1].X/skala+5, -(LiniePrzekroju.arrKeyPoints[1].Y/skala-5), LiniePrzekroju.arrKeyPoints[3].X/skala+5, -(LiniePrzekroju.arrKeyPoints[3].Y/skala+5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X/skala+5, -(LiniePrzekroju.arrKeyPoints[3].Y/skala+5), LiniePrzekroju.arrKeyPoints[3].X/skala, -(LiniePrzekroju.arrKeyPoints[3].Y/skala+5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[3].X/skala, -(LiniePrzekroju.arrKeyPoints[3].Y/skala+5), LiniePrzekroju.arrKeyPoints[2].X/skala, -(LiniePrzekroju.arrKeyPoints[2].Y/skala+5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X/skala, -(LiniePrzekroju.arrKeyPoints[2].Y/skala+5), LiniePrzekroju.arrKeyPoints[2].X/skala-5, -(LiniePrzekroju.arrKeyPoints[2].Y/skala+5));
                gpWewnatrzLP.AddLine(LiniePrzekroju.arrKeyPoints[2].X/skala-5, -(LiniePrzekroju.arrKeyPoints[2].Y/skala+5), LiniePrzekroju.arrKeyPoints[0].X/skala-5, -(LiniePrzekroju.arrKeyPoints[0].Y/skala-5));
                gpWewnatrzLP.CloseFigure();
                linPrzPonizej.Reset();
                linPrzPonizej.AddLines(new PointF[8] {
                    LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1],
                    new PointF(finalSzerA,LiniePrzekroju.arrKeyPoints[1].Y),
                    new PointF(finalSzerA,0),
                    new PointF(0,0),
                    new PointF(0,finalWysB),
                    new PointF(finalSzerA/2f,finalWysB),
                    new PointF(finalSzerA/2f,LiniePrzekroju.arrKeyPoints[0].Y)});
                linPrzPonizej.CloseFigure();
                gpPonizejLP.Reset();
                gpPonizejLP.AddLines(new PointF[8] {
                    new PointF(LiniePrzekroju.arrKeyPoints[0].X/skala, -(LiniePrzekroju.arrKeyPoints[0].Y/skala+LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(LiniePrzekroju.arrKeyPoints[1].X/skala,-(LiniePrzekroju.arrKeyPoints[1].Y/skala+LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(finalSzerA/skala,-(LiniePrzekroju.arrKeyPoints[1].Y/skala+LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(finalSzerA/skala,0),
                    new PointF(0,0),
                    new PointF(0,-finalWysB/skala),
                    new PointF(finalSzerA/2f/skala,-finalWysB/skala),
                    new PointF(finalSzerA/2f/skala,-(LiniePrzekroju.arrKeyPoints[0].Y/skala+LiniePrzekroju.OdstepMiedzyLiniami/2))});
                gpPonizejLP.CloseFigure();
                linPrzPowyzej.Reset();
                linPrzPowyzej.AddLines(new PointF[6] {
                    LiniePrzekroju.arrKeyPoints[3], LiniePrzekroju.arrKeyPoints[2],
                    new PointF(finalSzerA/2f,LiniePrzekroju.arrKeyPoints[2].Y),
                    new PointF(finalSzerA/2f,finalWysB),
                    new PointF(finalSzerA,finalWysB),
                    new PointF(finalSzerA,LiniePrzekroju.arrKeyPoints[3].Y)});
                linPrzPowyzej.CloseFigure();
                gpPowyzejLP.Reset();
                gpPowyzejLP.AddLines(new PointF[6] {
                    new PointF(LiniePrzekroju.arrKeyPoints[3].X/skala, -(LiniePrzekroju.arrKeyPoints[3].Y/skala-LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(LiniePrzekroju.arrKeyPoints[2].X/skala,-(LiniePrzekroju.arrKeyPoints[2].Y/skala-LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(finalSzerA/2f/skala,-(LiniePrzekroju.arrKeyPoints[2].Y/skala-LiniePrzekroju.OdstepMiedzyLiniami/2)),
                    new PointF(finalSzerA/2f/skala,-finalWysB/skala),
                    new PointF(finalSzerA/skala,-finalWysB/skala),
                    new PointF(finalSzerA/skala,-(LiniePrzekroju.arrKeyPoints[3].Y/skala-LiniePrzekroju.OdstepMiedzyLiniami/2))});
                gpPowyzejLP.CloseFigure();
				}
				LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Gorne);
				LiniePrzekroju.AktualizujInvalidRect(GarbeLor.enPolozenieLPrzekr.Gorne);
                break;
				}

                #region Rysuję linię przekroju w poszczególnych miejscach

                //RYSOWANIE NA PODSTAWIE GRAPHICSPATH PONIŻEJ:
                g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[0], LiniePrzekroju.arrKeyPoints[1]); //linia przekroju czerwona ciągła
                //wycinam obszar PONIŻEJ LINII PRZEKROJU i na nim rysuję taki schód jak w widoku z góry
                //uwaga: to odwrócone, o co chodzi - bo rysuję na odwróconym układzie, dlatego ścieżki tworzę odwrotne (powyżej tam gdzie ponizej, i odwrotnie)
                g.SetClip(linPrzPonizej);
                // The full construction is drawn only inside linPrzPonizej; the clip is reset
                // right after, so the labels drawn later are not cut off.
                arrIloscPu[0] = 10; arrIloscPu[1] = 0;
                RysujRzut_SpoczZabieg_Konstrukcja(c, g, skala, DashStyle.Solid,
                    arrTmpKeyPts, arrPKP_PoleczekZewn, arrPKP_CzyliPunktySrodk_PoliczkaZ,
                    arrPKP_CzyliPunktySrodk_PoliczkaW, arrPKP_PorecZewn, arrPKP_CzyliPunktySrodk_PoreczyZ, arrPKP_CzyliPunktySrodk_PoreczyW);
                g.ResetClip();
                // TylkoPonizej: beyond the line only the dimension outline is traced, clipped to
                // the other side and dotted 1 on, 5 off, in multiples of the pen width. With a Typ
                // that matches neither branch, nothing is drawn beyond the line.
                if (LiniePrzekroju.Typ == GarbeLor.enTypPrzekroju.TylkoPonizej)
                {//powyżej linii przekroju tylko przerywany obrys
                    g.SetClip(linPrzPowyzej);
                    arrIloscPu[0] = 1; arrIloscPu[1] = 5;
                    GraphicsPath gpVertPktKluez = new GraphicsPath();
                    gpVertPktKluez.AddLines(Podglad.arrKeyPoints_MaxObrysWymiar);
                    Pen pVertPktKluez = new Pen(Podglad.KolorUzytk.Stopnie);
                    pVertPktKluez.DashPattern = arrIloscPu;
                    g.DrawPath(pVertPktKluez, gpVertPktKluez);
                    g.ResetClip();
                }
				else if(LiniePrzekroju.Typ == GarbeLor.enTypPrzekroju.PowyzejPonizejTakSamo)
				{
					// PowyzejPonizejTakSamo draws the second line as well and repeats the full
					// construction clipped to the other side, so both sides show the same drawing.
					g.DrawLine(new Pen(Podglad.KolorUzytk.LiniaPrzekroju), LiniePrzekroju.arrKeyPoints[2], LiniePrzekroju.arrKeyPoints[3]); //jw. w przypadku rysowania w góre
					g.SetClip(linPrzPowyzej);
					arrIloscPu[0] = 10; arrIloscPu[1] = 0;
					RysujRzut_SpoczZabieg_Konstrukcja(c, g, skala, DashStyle.Solid,
						arrTmpKeyPts, arrPKP_PoleczekZewn, arrPKP_CzyliPunktySrodk_PoliczkaZ,
						arrPKP_CzyliPunktySrodk_PoliczkaW, arrPKP_PorecZewn, arrPKP_CzyliPunktySrodk_PoreczyZ, arrPKP_CzyliPunktySrodk_PoreczyW);
					g.ResetClip();
				}
                #endregion
			}
			else
			{	
				//bez przycinania, aby całość się wyświetliła
				arrIloscPu[0] = 10; arrIloscPu[1] = 0;
				// Without a section line the construction is drawn once over the whole area, with
				// no clip set.
				RysujRzut_SpoczZabieg_Konstrukcja(c, g, skala, DashStyle.Solid,
					arrTmpKeyPts, arrPKP_PoleczekZewn, arrPKP_CzyliPunktySrodk_PoliczkaZ,
					arrPKP_CzyliPunktySrodk_PoliczkaW, arrPKP_PorecZewn, arrPKP_CzyliPunktySrodk_PoreczyZ, arrPKP_CzyliPunktySrodk_PoreczyW);	
			}
			#endregion





			//------------------------
			//RYSOWANIE TEKSTU OPISU (WBIEG GDY TAM POKAZ)
			if(Opis.Pokaz)
			{
                // Label values: the first run's number of steps, its step height and its step
                // width, all in model units.
                int scMlt = Biegi[0].LiczbaStopni;

                float korWS = Biegi[0].Stopien.Wysokosc; //wys stopnia, bo ona wstępuje
                float korWEW = Biegi[0].Stopien.Szerokosc; //szer stopnia, bo ona występuje
                // Font size follows the drawing scale and the preview's reference scale, e.g. 10 ×
                // 1.74 × (10 × 0.1) = 17.4; the same size also spaces the second line of two-line
                // labels.
                float rozmCzcionki = Opis.Etykieta.WysCzcionki * skala *(Podglad.SkalaOdniesienia*0.1f);
                FontFamily nowaRzucicCzcionke = new FontFamily(Podglad.CzcionkaOpisu);
				Font fontDoRysowania;

                if (Opis.Etykieta.KatKursywyCzcionki != 90)
                {
                    //ustawiam czcionkę kursywą systemowa lub jak nie ma kursywy, to zwykłą lub jak zwykłej nie ma - pogrubioną
                    if (nowaRzucicCzcionke.IsStyleAvailable(FontStyle.Italic))
                        fontDoRysowania = new Font(Podglad.CzcionkaOpisu, rozmCzcionki, FontStyle.Italic);
                    else if (nowaRzucicCzcionke.IsStyleAvailable(FontStyle.Regular))
                        fontDoRysowania = new Font(Podglad.CzcionkaOpisu, rozmCzcionki, FontStyle.Regular);
                    else
                        fontDoRysowania = new Font(Podglad.CzcionkaOpisu, rozmCzcionki, FontStyle.Bold);
                }
                else
                {//ustawiam czcionkę bez kursywy, bo spowoduje pogrubienie przy ustawieniu 90 stopni rotacji! (ramki przerywane tego nie potrzebują!)
                    FontFamily nowaRzucicCzcionke2 = new FontFamily(Podglad.CzcionkaOpisu);
                    if (nowaRzucicCzcionke2.IsStyleAvailable(FontStyle.Regular))
                        fontDoRysowania = new Font(Podglad.CzcionkaOpisu, rozmCzcionki, FontStyle.Regular);
                    else if (nowaRzucicCzcionke2.IsStyleAvailable(FontStyle.Bold))
                        fontDoRysowania = new Font(Podglad.CzcionkaOpisu, rozmCzcionki, FontStyle.Bold);
                    else
                        fontDoRysowania = new Font(Podglad.CzcionkaOpisu, rozmCzcionki, FontStyle.Italic);
                }

                //czcionka ustawiona przez użytkownika
                fontDoRysowania = Opis.Etykieta.Czcionka;
                Brush brushDoRysowania = new SolidBrush(Podglad.KolorUzytk.Opis);

                // Centred both ways, so each DrawString at (0, 0) centres the text on the
                // translated origin; some branches switch LineAlignment to Far or Near so that a
                // line sits on one side of that point.
                StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.LineAlignment = StringAlignment.Center;
				string doWyswietlenia = "";

				PointF OrgPoint = new PointF(0,0);
                // The part of a text line below the cell ascent: e.g. ascent over line spacing of
                // 0.8 with a measured height of 20 gives 4. Factors of 0.8, 0.9 or 1.1 of this
                // value adjust label positions next to the walk line.
                SizeF r1 = new SizeF(g.MeasureString("123", fontDoRysowania));
                float FontAscent_ = (float)fontDoRysowania.FontFamily.GetCellAscent(fontDoRysowania.Style) / (float)fontDoRysowania.FontFamily.GetLineSpacing(fontDoRysowania.Style);
                float roznicaPrzerwaCzcToPelnaSzer = (1 - FontAscent_) * r1.Height;

                string napis = "", napis1 = "", poczStrg_Wys_Stopnia = "", poczStrg_Szer_Stopnia = "";
               // Decimal places for the step height: 0 gives F0, 1 gives F1, any other value F2.
               // E.g. 17.5 with F1 gives 17.5 or 17,5 depending on the current culture.
               if(Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 0) 
                    poczStrg_Wys_Stopnia="{0:F0}";
                else if(Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 1) 
                    poczStrg_Wys_Stopnia="{0:F1}";
                else
                    poczStrg_Wys_Stopnia="{0:F2}";
                // The same choice for the step width.
                if(Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 0) 
                    poczStrg_Szer_Stopnia="{0:F0}";
                else if(Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 1) 
                    poczStrg_Szer_Stopnia="{0:F1}";
                else
                    poczStrg_Szer_Stopnia="{0:F2}";
              

                // Dolne anchors labels at MaxObrys[0], Srodkowe at MaxObrys[1] and Gorne at
                // MaxObrys[2]; within each, Dowolne uses the user offsets OdstepDoKrawWewn and
                // OdstepDoPktuBazowego, while WgLiniiBiegu places text relative to the walk line.
                switch (Opis.PolozenieWgBiegu)
				{
				case (GarbeLor.enPolozenieOpisu.Dolne):
                    if (Opis.Etykieta.PolozenieTekstu == GarbeLor.enPolozenieTekstu.Dowolne)
                    {
                        if(Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.JedenWiersz)
                        {
                            // One-line label count x height/width: e.g. 16, 17.5 and 28 with F1
                            // and F0 give 16x17,5/28 in a comma culture, which becomes 16x17.5/28
                            // when the separator is Kropka.
                            doWyswietlenia = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS) + "/" + string.Format(poczStrg_Szer_Stopnia, korWEW);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    doWyswietlenia=doWyswietlenia.Replace(",",".");
						    // The origin moves from outline point 0 by the two user distances
						    // times skala, one along X and one along Y.
						    OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn * skala;
						    OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
						    // Transforms stack in order: translate to the origin, undo the plan's
						    // mirror for Lewoskretne stairs so the text is not flipped, then turn
						    // a quarter either way by ObrotTekstu.
						    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(-90);
							    }
							    else
								    g.RotateTransform(-90);
						    }
						    else //Góra
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else
								    g.RotateTransform(90);
						    }
						    g.DrawString(doWyswietlenia, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							// The base frame and the mirror are rebuilt here, so the next drawing
							// uses plan coordinates again rather than the rotated label frame.
							UstawUkladWspolrz(c, g);
                            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                            {
							    g.TranslateTransform(finalSzerA, 0);
							    g.ScaleTransform(-1, +1);
						    }
                        }
                        else if(Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.DwaWiersze)
                        {
                            // Two-line label: the first line holds the step count and height, the
                            // second only the width, each with the same decimal handling.
                            napis1 = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    napis1=napis1.Replace(",",".");
                            napis = string.Format(poczStrg_Szer_Stopnia, korWEW);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    napis=napis.Replace(",",".");
						    OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn*skala;
						    OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(-90);
							    }
							    else
							    {
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(-90);
							    }
						    }
						    else //Góra
						    {
							    if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
							    {
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else
							    {
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(90);
							    }
						    }
						    g.DrawString(napis1, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
							if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							{
								g.TranslateTransform(finalSzerA, 0);
								g.ScaleTransform(-1, +1);
							}

							// The second line starts from the same origin shifted by
							// OdstepMiedzyWierszami font sizes across the text direction, e.g. 1.2
							// × 17.4 ≈ 20.9; the sign of the shift depends on mirroring and on the
							// rotation.
							OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[0].X - Opis.OdstepDoKrawWewn*skala;
							OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
							        OrgPoint.X = OrgPoint.X - Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(-90);
							    }
							    else //lewo
							    {
							        OrgPoint.X = OrgPoint.X + Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(-90);
							    }
						    }
						    else //Góra
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
							        OrgPoint.X = OrgPoint.X + Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else//lewo
							    {
							        OrgPoint.X = OrgPoint.X - Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(90);
							    }
						    }
						    g.DrawString(napis, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
							if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							{
								g.TranslateTransform(finalSzerA, 0);
								g.ScaleTransform(-1, +1);
							}
                        }
                    }
                    else if (Opis.Etykieta.PolozenieTekstu == GarbeLor.enPolozenieTekstu.WgLiniiBiegu)
                    {
                        // Walk-line placement, one line: with Lewo the text stays unrotated,
                        // centred in X between key points 1 and 2 and half of OdstepOdKrawWewn in
                        // from key point 1; with Góra it is turned a quarter beside key point 0.
                        if(Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.JedenWiersz)
                        {
                            doWyswietlenia = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS) + "/" + string.Format(poczStrg_Szer_Stopnia, korWEW);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    doWyswietlenia=doWyswietlenia.Replace(",",".");
						    OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
						            OrgPoint.X = arrTmpKeyPts[1].X+(arrTmpKeyPts[2].X-arrTmpKeyPts[1].X)/2;
							        OrgPoint.Y = arrTmpKeyPts[1].Y-(LiniaBiegu.OdstepOdKrawWewn*skala)/2;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
							    }
							    else
							    {
						            OrgPoint.X = arrTmpKeyPts[1].X+(arrTmpKeyPts[2].X-arrTmpKeyPts[1].X)/2;
							        OrgPoint.Y = arrTmpKeyPts[1].Y-(LiniaBiegu.OdstepOdKrawWewn*skala)/2;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
							    }
						    }
						    else //Góra
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    // The X is the walk line's distance in from key point 0, then
								    // the text offset and 1.1 lower gaps; the mirrored branch
								    // applies both with opposite signs.
								    OrgPoint.X = arrTmpKeyPts[0].X-LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 1.1f*roznicaPrzerwaCzcToPelnaSzer; //wewn.prawa krawędź biegu (wskazuje na linię biegu)
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else
							    {
								    OrgPoint.X = arrTmpKeyPts[0].X-LiniaBiegu.OdstepOdKrawWewn*skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 1.1f*roznicaPrzerwaCzcToPelnaSzer; //wewn.prawa krawędź biegu (wskazuje na linię biegu)
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(90);
							    }
						    }
						    g.DrawString(doWyswietlenia, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
                            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                            {
							    g.TranslateTransform(finalSzerA, 0);
							    g.ScaleTransform(-1, +1);
						    }
                        }
                        else if (Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.DwaWiersze)
                        {
                            // Two-line walk-line label: both lines share one walk-line position
                            // and are pushed to opposite sides of it by the text offset.
                            napis1 = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    napis1=napis1.Replace(",",".");
                            napis = string.Format(poczStrg_Szer_Stopnia, korWEW);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    napis=napis.Replace(",",".");
						    OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego * skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
						            OrgPoint.X = arrTmpKeyPts[1].X+(arrTmpKeyPts[2].X-arrTmpKeyPts[1].X)/2;
							        OrgPoint.Y = arrTmpKeyPts[1].Y-LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 1.1f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
							    }
							    else
							    {
						            OrgPoint.X = arrTmpKeyPts[1].X+(arrTmpKeyPts[2].X-arrTmpKeyPts[1].X)/2;
							        OrgPoint.Y = arrTmpKeyPts[1].Y-LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 1.1f*roznicaPrzerwaCzcToPelnaSzer;
                                    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
							    }
						    }
						    else //Góra
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    OrgPoint.X = arrTmpKeyPts[0].X-LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 1.1f*roznicaPrzerwaCzcToPelnaSzer; //wewn.prawa krawędź biegu (wskazuje na linię biegu)
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else
							    {
								    OrgPoint.X = arrTmpKeyPts[0].X-LiniaBiegu.OdstepOdKrawWewn*skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 1.1f*roznicaPrzerwaCzcToPelnaSzer; //wewn.prawa krawędź biegu (wskazuje na linię biegu)
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(90);
							    }
						    }
						    // The first line is aligned Far and the second, further down, Near, so
						    // the two lines grow away from each other on either side of the
						    // walk-line position.
						    stringFormat.LineAlignment = StringAlignment.Far;
						    g.DrawString(napis1, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
						    UstawUkladWspolrz(c, g);
						    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
						    {
							    g.TranslateTransform(finalSzerA, 0);
							    g.ScaleTransform(-1, +1);
						    }

                            // The second line uses the same walk-line position with the text
                            // offset reversed and a 0.9 factor on the lower gap instead of 1.1.
                            OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[0].Y - Opis.OdstepDoPktuBazowego*skala;

						    if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo) 
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
						            OrgPoint.X = arrTmpKeyPts[1].X + (arrTmpKeyPts[2].X - arrTmpKeyPts[1].X) / 2;
							        OrgPoint.Y = arrTmpKeyPts[1].Y-LiniaBiegu.OdstepOdKrawWewn*skala +Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 0.9f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
							    }
							    else 
							    {
						            OrgPoint.X = arrTmpKeyPts[1].X + (arrTmpKeyPts[2].X - arrTmpKeyPts[1].X) / 2;
							        OrgPoint.Y = arrTmpKeyPts[1].Y-LiniaBiegu.OdstepOdKrawWewn*skala +Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 0.9f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
							    }
						    } 
						    else //Góra
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    OrgPoint.X = arrTmpKeyPts[0].X-LiniaBiegu.OdstepOdKrawWewn*skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 0.9f*roznicaPrzerwaCzcToPelnaSzer;//wewn.prawa krawędź biegu (wskazuje na linię biegu)
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else
							    {
								    OrgPoint.X = arrTmpKeyPts[0].X-LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 0.9f*roznicaPrzerwaCzcToPelnaSzer;//wewn.prawa krawędź biegu (wskazuje na linię biegu)
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(90);
							    }
						    }
						    stringFormat.LineAlignment = StringAlignment.Near;
						    g.DrawString(napis, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
            					UstawUkladWspolrz(c, g);
						    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
						    {
							    g.TranslateTransform(finalSzerA, 0);
							    g.ScaleTransform(-1, +1);
						    }
                        }
                    }
                    break;
				case (GarbeLor.enPolozenieOpisu.Srodkowe): 
                    if (Opis.Etykieta.PolozenieTekstu == GarbeLor.enPolozenieTekstu.Dowolne)
                    {
                        if (Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.JedenWiersz)
                        {
                            doWyswietlenia = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS) + "/" + string.Format(poczStrg_Szer_Stopnia, korWEW);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    doWyswietlenia=doWyswietlenia.Replace(",",".");
						    // Middle anchor: the origin moves from outline point 1 along X by
						    // OdstepDoPktuBazowego and back along Y by OdstepDoKrawWewn; with Lewo
						    // the text is unrotated, otherwise turned 180 degrees.
						    OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[1].X+Opis.OdstepDoPktuBazowego*skala;
						    OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[1].Y-Opis.OdstepDoKrawWewn*skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
								    g.ScaleTransform(-1, +1);
						    }
						    else
						    {
							    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(180);
							    }
							    else
								    g.RotateTransform(180);
						    }
						    g.DrawString(doWyswietlenia, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
                            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                            {
							    g.TranslateTransform(finalSzerA, 0);
							    g.ScaleTransform(-1, +1);
						    }
                        }
                        else if (Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.DwaWiersze)
                        {
                            napis1 = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    napis1=napis1.Replace(",",".");
                            napis = string.Format(poczStrg_Szer_Stopnia, korWEW);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    napis=napis.Replace(",",".");
						    OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
						    OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn * skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
								    g.ScaleTransform(-1, +1);
						    }
						    else
						    {
							    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(180);
							    }
							    else
								    g.RotateTransform(180);
						    }
						    g.DrawString(napis1, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
							if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							{
								g.TranslateTransform(finalSzerA, 0);
								g.ScaleTransform(-1, +1);
							}

							// The second line of the middle anchor is shifted along Y by the line
							// spacing instead of along X, since the text here runs along X.
							OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[1].X+Opis.OdstepDoPktuBazowego*skala;
							OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[1].Y-Opis.OdstepDoKrawWewn*skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
							        OrgPoint.Y = OrgPoint.Y + Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
							    }
							    else//lewo
							    {
							        OrgPoint.Y = OrgPoint.Y+Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
							    }
						    }
						    else //Góra
						    {
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
							        OrgPoint.Y = OrgPoint.Y - Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(180);
							    }
							    else//lewo
							    {
							        // Written out from point 1 again, which gives the same value
							        // as subtracting the spacing from the origin set above.
							        OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[1].Y - Opis.OdstepDoKrawWewn*skala - Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(180);
							    }
						    }
						    g.DrawString(napis, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
							if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							{
								g.TranslateTransform(finalSzerA, 0);
								g.ScaleTransform(-1, +1);
							}
                        }
                    }
                    else if (Opis.Etykieta.PolozenieTekstu == GarbeLor.enPolozenieTekstu.WgLiniiBiegu)
                    {
                        // Half the Y distance from key point 5 to key point 1, so key point 1's Y
                        // minus this is the middle of the landing band's width.
                        float tmppoz = ((arrTmpKeyPts[1].Y - arrTmpKeyPts[5].Y) / 2);
                        if (Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.JedenWiersz)
                        {
                            doWyswietlenia = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS) + "/" + string.Format(poczStrg_Szer_Stopnia, korWEW);
                            if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
                                doWyswietlenia = doWyswietlenia.Replace(",", ".");
                            OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                            if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
                            {
                                // Lewo places the text on one side of that middle line, moved by
                                // the text offset and 1.1 lower gaps; the other rotation uses
                                // opposite signs.
                                OrgPoint.Y = arrTmpKeyPts[1].Y - tmppoz - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * roznicaPrzerwaCzcToPelnaSzer;
                                g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
                                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                                    g.ScaleTransform(-1, +1);
                            }
                            else
                            {
                                OrgPoint.Y = arrTmpKeyPts[1].Y - tmppoz + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * roznicaPrzerwaCzcToPelnaSzer;
                                g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
                                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                                {
                                    g.ScaleTransform(-1, +1);
                                    g.RotateTransform(180);
                                }
                                else
                                    g.RotateTransform(180);
                            }
                            // Far alignment keeps the single line wholly on one side of its origin
                            // rather than centred on it.
                            stringFormat.LineAlignment = StringAlignment.Far;
                            g.DrawString(doWyswietlenia, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);

                            UstawUkladWspolrz(c, g);
                            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                            {
                                g.TranslateTransform(finalSzerA, 0);
                                g.ScaleTransform(-1, +1);
                            }
                        }
                        else if (Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.DwaWiersze)
                        {
                            napis1 = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS);
                            if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
                                napis1 = napis1.Replace(",", ".");
                            napis = string.Format(poczStrg_Szer_Stopnia, korWEW);
                            if (Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
                                napis = napis.Replace(",", ".");
                            OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                            if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
                            {
                                OrgPoint.Y = arrTmpKeyPts[1].Y - tmppoz - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 1.1f * roznicaPrzerwaCzcToPelnaSzer;
                                g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
                                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                                    g.ScaleTransform(-1, +1);
                            }
                            else
                            {
                                OrgPoint.Y = arrTmpKeyPts[1].Y - tmppoz + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 1.1f * roznicaPrzerwaCzcToPelnaSzer;
                                g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
                                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                                {
                                    g.ScaleTransform(-1, +1);
                                    g.RotateTransform(180);
                                }
                                else
                                    g.RotateTransform(180);
                            }
                            // The first of two lines is aligned Far and the second Near, each with
                            // its own offset from the band's middle line.
                            stringFormat.LineAlignment = StringAlignment.Far;
                            g.DrawString(napis1, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);

                            UstawUkladWspolrz(c, g);
                            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                            {
                                g.TranslateTransform(finalSzerA, 0);
                                g.ScaleTransform(-1, +1);
                            }

                            OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[1].X + Opis.OdstepDoPktuBazowego * skala;
                            if (Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
                            {
                                // The second line reverses the text offset and uses 0.8 lower gaps
                                // instead of 1.1.
                                OrgPoint.Y = arrTmpKeyPts[1].Y - tmppoz + Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala - 0.8f * roznicaPrzerwaCzcToPelnaSzer;
                                g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
                                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                                    g.ScaleTransform(-1, +1);
                            }
                            else
                            {
                                OrgPoint.Y = arrTmpKeyPts[1].Y - tmppoz - Opis.Etykieta.OdstepTekstuOdLiniiBiegu * skala + 0.8f * roznicaPrzerwaCzcToPelnaSzer;
                                g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
                                if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                                {
                                    g.ScaleTransform(-1, +1);
                                    g.RotateTransform(180);
                                }
                                else
                                    g.RotateTransform(180);
                            }
                            stringFormat.LineAlignment = StringAlignment.Near;
                            g.DrawString(napis, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);

                            UstawUkladWspolrz(c, g);
                            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                            {
                                g.TranslateTransform(finalSzerA, 0);
                                g.ScaleTransform(-1, +1);
                            }
                        }
                    }
                    break;
				case (GarbeLor.enPolozenieOpisu.Gorne): 
                    if (Opis.Etykieta.PolozenieTekstu == GarbeLor.enPolozenieTekstu.Dowolne)
                    {
                        if (Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.JedenWiersz)
                        {
                            doWyswietlenia = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS) + "/" + string.Format(poczStrg_Szer_Stopnia, korWEW);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    doWyswietlenia=doWyswietlenia.Replace(",",".");
						    // Upper anchor at outline point 2, moved by OdstepDoKrawWewn in X and
						    // OdstepDoPktuBazowego in Y; the quarter turn follows ObrotTekstu as
						    // in the lower anchor.
						    OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[2].X+Opis.OdstepDoKrawWewn*skala;
						    OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[2].Y+Opis.OdstepDoPktuBazowego*skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(-90);
							    }
							    else
								    g.RotateTransform(-90);
						    }
						    else //Góra
						    {
							    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else
								    g.RotateTransform(90);
						    }
						    g.DrawString(doWyswietlenia, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
                            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                            {
							    g.TranslateTransform(finalSzerA, 0);
							    g.ScaleTransform(-1, +1);
						    }
                        }
                        else if (Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.DwaWiersze)
                        {
                            napis1 = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    napis1=napis1.Replace(",",".");
                            napis = string.Format(poczStrg_Szer_Stopnia, korWEW);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    napis=napis.Replace(",",".");
						    OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[2].X+Opis.OdstepDoKrawWewn*skala;
						    OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[2].Y+Opis.OdstepDoPktuBazowego*skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(-90);
							    }
							    else
								    g.RotateTransform(-90);
						    }
						    else //Góra
						    {
							    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else
								    g.RotateTransform(90);
						    }
						    g.DrawString(napis1, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
							if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							{
								g.TranslateTransform(finalSzerA, 0);
								g.ScaleTransform(-1, +1);
							}

							OrgPoint.X = Podglad.arrKeyPoints_MaxObrys[2].X+Opis.OdstepDoKrawWewn*skala;
							OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[2].Y+Opis.OdstepDoPktuBazowego*skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
							        // The second line moves in X by the line spacing, with a sign
							        // that depends on mirroring and on the rotation direction.
							        OrgPoint.X = OrgPoint.X-Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(-90);
							    }
							    else //lewo
							    {
							        OrgPoint.X = OrgPoint.X+Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(-90);
							    }
						    }
						    else //Góra
						    {
							    if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
							        OrgPoint.X = OrgPoint.X+Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else //lewo
							    {
							        OrgPoint.X = OrgPoint.X-Opis.Etykieta.OdstepMiedzyWierszami*rozmCzcionki;
								    g.TranslateTransform(	OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(90);
							    }
						    }
						    g.DrawString(napis, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
							if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							{
								g.TranslateTransform(finalSzerA, 0);
								g.ScaleTransform(-1, +1);
							}
                        }
                    }
                    else if (Opis.Etykieta.PolozenieTekstu == GarbeLor.enPolozenieTekstu.WgLiniiBiegu)
                    {
                        if (Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.JedenWiersz)
                        {
                            doWyswietlenia = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS) + "/" + string.Format(poczStrg_Szer_Stopnia, korWEW);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    doWyswietlenia=doWyswietlenia.Replace(",",".");
						    // Walk-line placement beside the second run: X starts at key point 2
						    // plus the walk line's distance from the inner edge, then the text
						    // offset and 1.1 lower gaps, with signs set per mirroring and
						    // rotation.
						    OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[2].Y+Opis.OdstepDoPktuBazowego*skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 1.1f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(-90);
							    }
							    else
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 1.1f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(-90);
							    }
						    } 
						    else //Góra
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 1.1f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 1.1f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(90);
							    }
						    }
						    stringFormat.LineAlignment = StringAlignment.Far;
						    g.DrawString(doWyswietlenia, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
                            if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                            {
							    g.TranslateTransform(finalSzerA, 0);
							    g.ScaleTransform(-1, +1);
						    }
                        }
                        else if (Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.DwaWiersze)
                        {
                            napis1 = scMlt + "x" + string.Format(poczStrg_Wys_Stopnia, korWS);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    napis1=napis1.Replace(",",".");
                            napis = string.Format(poczStrg_Szer_Stopnia, korWEW);
						    if(Opis.Etykieta.SeparatorMiejscDzies==GarbeLor.enSeparatorMiejscDzies.Kropka)
							    napis=napis.Replace(",",".");
						    OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[2].Y+Opis.OdstepDoPktuBazowego*skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 1.1f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(-90);
							    }
							    else
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 1.1f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(-90);
							    }
						    } 
						    else //Góra
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 1.1f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 1.1f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(90);
							    }
						    }
						    stringFormat.LineAlignment = StringAlignment.Far;
						    g.DrawString(napis1, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
							if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							{
								g.TranslateTransform(finalSzerA, 0);
								g.ScaleTransform(-1, +1);
							}

                            // The second line keeps the same walk-line X base with the offset and
                            // a 0.9 lower-gap correction on the other side, aligned Near.
                            OrgPoint.Y = Podglad.arrKeyPoints_MaxObrys[2].Y + Opis.OdstepDoPktuBazowego * skala;
						    if(Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 0.9f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(-90);
							    }
							    else
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 0.9f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(-90);
							    }
						    } 
						    else //Góra
						    {
							    if (KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala + Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala - 0.9f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.ScaleTransform(-1, +1);
								    g.RotateTransform(90);
							    }
							    else
							    {
								    OrgPoint.X = arrTmpKeyPts[2].X + LiniaBiegu.OdstepOdKrawWewn*skala - Opis.Etykieta.OdstepTekstuOdLiniiBiegu*skala + 0.9f*roznicaPrzerwaCzcToPelnaSzer;
								    g.TranslateTransform(OrgPoint.X, OrgPoint.Y);
								    g.RotateTransform(90);
							    }
						    }
						    stringFormat.LineAlignment = StringAlignment.Near;
						    g.DrawString(napis, fontDoRysowania, brushDoRysowania, new PointF(0.0f, 0.0f), stringFormat);
						    
							UstawUkladWspolrz(c, g);
							if(KierunekBiegu==GarbeLor.enKierunekBiegu.Lewoskretne) 
							{
								g.TranslateTransform(finalSzerA, 0);
								g.ScaleTransform(-1, +1);
							}
                        }
				    }
                    break;
				}//end switch
			}//endif
			// The caller gets the unscaled size and the dimension room; the screen-space results
			// of this call stay in Podglad and LiniePrzekroju.
			return rozmiarRzutuIWymiarow;
		}//koniec metody
	}
	#endregion
}
