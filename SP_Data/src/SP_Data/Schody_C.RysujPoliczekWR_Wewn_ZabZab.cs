/*
 * Draws one fragment of a stair profile onto a Graphics, scaled to fit the canvas (or at a fixed
 * print scale) and centred, and returns the sizes from GetDrawingSize_PoliczekWR. The steps run in
 * a fixed order: RysujRozwWewnPoliczka_ZabZab is called, the scale and insertion point are
 * computed and stored on Podglad, then the member lists liPolKrawGorna, liPolKrawDolna,
 * liPolStopnie, liPolPodstopnie, liPol_KrawPionowa, liPol_DimPtsGorne and liPol_DimPtsDolne are
 * converted in place to canvas coordinates. Dimension lines are drawn next, unclipped, with one
 * layout for fragment 6 and another for every other fragment. The outline and step rectangles are
 * then drawn clipped to the block, and fragment 6 also gets dashed verticals and a rail band. A
 * left-turning flight mirrors everything horizontally across the canvas width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;


namespace SP_Data
{
	public partial class Schody_C :GarbeLor.Schody2D, ISerializable
	{
		#region ProtectedProceduresRegion

		/// <summary>
		/// Returns the array from GetDrawingSize_PoliczekWR unchanged. Index 0 is the block size,
		/// which is divided into canvas pixels, and index 1 the margin, which is subtracted from
		/// the pixel size. The rail allowance added below changes only the local wysBloku, so it is
		/// not in the result. indexFragmPol picks the layout: 6 gets the dimension-point chains,
		/// dashed verticals and rail, and any other value gets dimensions taken from the outline.
		/// </summary>
		protected SizeF[] RysujPoliczekWR_Wewn_ZabZab(Rectangle rCanvas, Graphics g, int indexFragmPol )
		{
			SizeF[] sizeOfDrawing = new SizeF[2];

			#region Deklaracje zmiennych

			int iLiczbaStPrzed, iLiczbaStZab, iLiczbaStZa, iLiczbaStZabSpec, iLiczbaStZaSpec;

			iLiczbaStPrzed = ((GarbeLor.Zabieg2D) this.Zabiegi[2]).LiczbaStopniPrzed;
			iLiczbaStZab = ((GarbeLor.Zabieg2D) this.Zabiegi[2]).LiczbaStopniZabiegowych;
			iLiczbaStZa = ((GarbeLor.Zabieg2D) this.Zabiegi[2]).LiczbaStopniZa;
			iLiczbaStZabSpec = ((GarbeLor.Zabieg2D) this.Zabiegi[3]).LiczbaStopniZabiegowych;
			iLiczbaStZaSpec = ((GarbeLor.Zabieg2D) this.Zabiegi[3]).LiczbaStopniZa;

			#endregion

			// Usable width and height in pixels, keeping 2 pixels clear. In preview mode the
			// toolbar height is also taken off the height; in print mode it is not.
			int d1 = rCanvas.Width - 2;
			int d2 = TrybRysowania == GarbeLor.enTrybRysowania.Print ? rCanvas.Height - 2 : rCanvas.Height - this.PreviewFormToolbarHeight - 2;

			#region USTAWIANIE POCZĄTKU UKŁADU WSPÓŁRZĘDNYCH

			// A left-turning flight is mirrored: translating by d1 and scaling X by -1 maps x to
			// d1 - x, so x = 100 on an 800-wide area lands at 700. The same pair of calls is
			// repeated before each dimension block, so those are drawn in the same frame as the
			// geometry.
			this.UstawUkladWspolrz(rCanvas, g);
			//przy przejściu na drugi bieg zmieniamy kierunek rysowania
			if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float) d1, 0);
				g.ScaleTransform(-1, 1);
			}

			#endregion

			#region Ustawienie pen'ów

			// Steps use the Stopnie colour, the rail band the Porecze colour and the outline the
			// Policzki colour.
			Pen penStopien = new Pen(this.Podglad.KolorUzytk.Stopnie);
			Pen penPoreczIGornyPoliczek = new Pen(this.Podglad.KolorUzytk.Porecze);
			Pen penDolnyPoliczek = new Pen(this.Podglad.KolorUzytk.Policzki);


			#endregion

			// Runs before any point list is read. The loops below treat the member lists as
			// block-unit coordinates relative to the block's top-left corner.
			RysujRozwWewnPoliczka_ZabZab(rCanvas, g, indexFragmPol);

			PointF pbr = new PointF(0, 0);
			List<PointF> liPtPosGorBr = new List<PointF>();


			#region PRZYGOTOWANIE DANYCH PRZED RYSOWANIEM

			float wspSkaliPodgladu;

			sizeOfDrawing = this.GetDrawingSize_PoliczekWR();

			float szerBloku = sizeOfDrawing[0].Width;
			float wysBloku = sizeOfDrawing[0].Height;
			int szerMarginesu = (int)sizeOfDrawing[1].Width;
			int wysMarginesu = (int)sizeOfDrawing[1].Height;

			float wysBalustrSpoczniki = this.Porecze.PoreczeCollection[0].WysBalustrady;
			float odstepPionStopKrawGornaPoliczka = this.Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
			float wystepDolnyPoliczka = this.Policzki.PoliczkiCollection[0].WystepDolny;
			bool pokazPoreczBiegu = this.Porecze.PoreczeCollection[0].Pokaz;
			bool pokazPoreczSpocznikow = this.Porecze.PoreczeCollection[1].Pokaz;

			// Extra height reserved above the block: rail height minus the vertical gap between
			// step and upper edge, e.g. 900 - 50 = 850. Fragment 6 reserves it when collection
			// entry 1 is shown, and fragment 7 when entry 0 is shown. Both use the height from
			// entry 0, and any other fragment gets 0.
			float dodWysBalustrady = 0;
			if (indexFragmPol == 6 && pokazPoreczSpocznikow == true)
			{
				dodWysBalustrady = wysBalustrSpoczniki - odstepPionStopKrawGornaPoliczka;
			}
			if (indexFragmPol == 7 && pokazPoreczBiegu == true)
			{
				dodWysBalustrady = wysBalustrSpoczniki - odstepPionStopKrawGornaPoliczka;
			}
			wysBloku += dodWysBalustrady;

			#region Ustawienie wspolczynnika skalowania dla PODGLĄDU

			// Fit scale is the smaller of the two axis ratios, e.g. width (800 - 100) / 3500 = 0.2
			// and height (600 - 100) / 1000 = 0.5 give 0.2, which ZoomFactor then multiplies.
			float wspSkaliX = (d1 - szerMarginesu) / szerBloku;
			float wspSkaliY = (d2 - wysMarginesu) / wysBloku;
			wspSkaliPodgladu = wspSkaliX < wspSkaliY ? wspSkaliX : wspSkaliY;
			wspSkaliPodgladu *= (float)ZoomFactor;
			// The MIN_S..MAX_S clamp applies only to this fitted value; the fixed print scale
			// chosen next bypasses it.
			wspSkaliPodgladu = wspSkaliPodgladu < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : wspSkaliPodgladu;
			wspSkaliPodgladu = wspSkaliPodgladu > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : wspSkaliPodgladu;

			// In print mode, when the selected print setting uses fixed-scale mode, WspSkalowania
			// replaces the fitted value.
			if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print && this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
			{
				wspSkaliPodgladu = this.WspSkalowania;
			}

			this.Podglad.WspSkaliPodgladu = wspSkaliPodgladu;

			#endregion

			#region Ustawienie miejsca rysowania bryły

			//punkt wstawienia bloku - wyśrodkowany
			//Przechowanie punktu wstawienia bloku w obiekcie
			
			pbr = new PointF((d1 - szerBloku * wspSkaliPodgladu) / 2, (d2 - wysBloku * wspSkaliPodgladu) / 2);
			// Centring uses the height including the rail allowance, then moves the block down by
			// that allowance so the space sits above the profile. With d2 = 600, wysBloku = 1000 +
			// 850 and scale 0.2: Y = (600 - 370) / 2 = 115, plus 170 gives 285.
			pbr.Y += dodWysBalustrady * wspSkaliPodgladu;

			// These are the pbr and wspSkaliPodgladu used for every conversion below.
			this.Podglad.ptBlockInsertionPoint.X = pbr.X;
			this.Podglad.ptBlockInsertionPoint.Y = pbr.Y;

			// Clears any clip before the dimension lines, which are drawn outside the block.
			g.ResetClip();

			// Bottom-right corner of the block without the rail allowance (285 + 370 - 170 = 485
			// in the example). liPtPosGorBr[0] is this corner for the rest of the method.
			PointF pPrawyDolny = new PointF(pbr.X + szerBloku * wspSkaliPodgladu, pbr.Y + wysBloku * wspSkaliPodgladu);
			pPrawyDolny.Y -= dodWysBalustrady * wspSkaliPodgladu;
			liPtPosGorBr.Insert(0, pPrawyDolny);
						
			#endregion

			#endregion

			

			#region KOREKCJA WSPOLRZEDNYCH PUNKTOW

			#region KorekcjaWspKrawGorny

			// Each point becomes p * scale + pbr, e.g. (1000, 200) at scale 0.2 with pbr (50, 285)
			// becomes (250, 325). The lists are overwritten in place, so after this method they
			// hold canvas coordinates, and running these loops again on the same contents would
			// scale them twice.
			for (int i = 0; i < liPolKrawGorna.Count; i++)
			{
				PointF pKor = new PointF(0, 0);

				pKor.X = liPolKrawGorna[i].X * wspSkaliPodgladu + pbr.X;
				pKor.Y = liPolKrawGorna[i].Y * wspSkaliPodgladu + pbr.Y;

				liPolKrawGorna[i] = pKor;
			}

			#endregion

			#region KorekcjaWspKrawDolny

			for (int i = 0; i < liPolKrawDolna.Count; i++)
			{
				PointF pKor = new PointF(0, 0);
				pKor.X = liPolKrawDolna[i].X * wspSkaliPodgladu + pbr.X;
				pKor.Y = liPolKrawDolna[i].Y * wspSkaliPodgladu + pbr.Y;
				liPolKrawDolna[i] = pKor;
			}

			#endregion

			#region KorekcjaWspStopniePolozone

			// Rectangles are moved like points at their top-left corner, and their width and
			// height are multiplied by the scale.
			for (int i = 0; i < liPolStopnie.Count; i++)
			{
				RectangleF rKor = new RectangleF();
				rKor.X = liPolStopnie[i].X * wspSkaliPodgladu + pbr.X;
				rKor.Y = liPolStopnie[i].Y * wspSkaliPodgladu + pbr.Y;
				rKor.Width = liPolStopnie[i].Width * wspSkaliPodgladu;
				rKor.Height = liPolStopnie[i].Height * wspSkaliPodgladu;
				liPolStopnie[i] = rKor;
			}

			#endregion

			#region KorekcjaWspPodstopnie

			for (int i = 0; i < liPolPodstopnie.Count; i++)
			{
				RectangleF rKor = new RectangleF();

				rKor.X = liPolPodstopnie[i].X * wspSkaliPodgladu + pbr.X;
				rKor.Y = liPolPodstopnie[i].Y * wspSkaliPodgladu + pbr.Y;
				rKor.Width = liPolPodstopnie[i].Width * wspSkaliPodgladu;
				rKor.Height = liPolPodstopnie[i].Height * wspSkaliPodgladu;

				liPolPodstopnie[i] = rKor;
			}

			#endregion

			#region KorekcjaWspKrawPionowa

			for (int i = 0; i < liPol_KrawPionowa.Count; i++)
			{
				PointF pKor = new PointF(0, 0);
				pKor.X = liPol_KrawPionowa[i].X * wspSkaliPodgladu + pbr.X;
				pKor.Y = liPol_KrawPionowa[i].Y * wspSkaliPodgladu + pbr.Y;
				liPol_KrawPionowa[i] = pKor;
			}

			#endregion

			#region KorekcjaWspDimPtsGorne

			for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
			{
				PointF pKor = new PointF(0, 0);
				pKor.X = liPol_DimPtsGorne[i].X * wspSkaliPodgladu + pbr.X;
				pKor.Y = liPol_DimPtsGorne[i].Y * wspSkaliPodgladu + pbr.Y;
				liPol_DimPtsGorne[i] = pKor;
			}

			#endregion

			#region KorekcjaWspDimPtsDolne

			for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
			{
				PointF pKor = new PointF(0, 0);
				pKor.X = liPol_DimPtsDolne[i].X * wspSkaliPodgladu + pbr.X;
				pKor.Y = liPol_DimPtsDolne[i].Y * wspSkaliPodgladu + pbr.Y;
				liPol_DimPtsDolne[i] = pKor;
			}			

			#endregion

			// When the first two lower-edge points have exactly the same Y, the one with the
			// larger X is removed, or the second one on a tie: (300, 90), (120, 90) leaves (120,
			// 90). Only the first pair is checked, and only after the conversion to canvas
			// coordinates.
			if (liPolKrawDolna.Count > 1)
			{
				if ((float)liPolKrawDolna[0].Y == (float)liPolKrawDolna[1].Y)
				{
					if ((float)liPolKrawDolna[0].X > (float)liPolKrawDolna[1].X)
					{
						liPolKrawDolna.RemoveAt(0);
					}
					else
					{
						liPolKrawDolna.RemoveAt(1);
					}
				}
			}
			#endregion			

			// Entry 1 decides whether the outline is drawn at all and which dimension layout
			// fragment 6 uses. Entry 0 decides the layout for fragment 7.
			bool pokazDolnyPoliczek = Policzki.PoliczkiCollection[0].Pokaz;
			bool pokazDolnyPoliczek_Spoczniki = Policzki.PoliczkiCollection[1].Pokaz;

			// p4_BAZ is the top-left corner moved down by the step-to-edge gap, and p1_BAZ is the
			// bottom-right corner moved left by WystepDolny, both scaled. They bound the overall
			// left and bottom dimensions.
			PointF p4_BAZ = new PointF(pbr.X, pbr.Y + odstepPionStopKrawGornaPoliczka * wspSkaliPodgladu);
			PointF p1_BAZ = new PointF(liPtPosGorBr[0].X - wystepDolnyPoliczka * wspSkaliPodgladu, liPtPosGorBr[0].Y);

			#region RYSOWANIE GABARYTU

			if (indexFragmPol == 6)
			{
				#region PUNKTY DO RYSOWANIA WYMIAROWANIA GÓRNEGO

				// Local copies of the converted dimension points. A list with fewer than two
				// points draws no chain.
				List<PointF> liPtsGorne = new List<PointF>();
				foreach (PointF p in liPol_DimPtsGorne)
				{
					liPtsGorne.Add(p);
				}

				#endregion

				#region PUNKTY DO RYSOWANIA WYMIAROWANIA DOLNEGO

				List<PointF> liPtsDolne = new List<PointF>();
				foreach (PointF p in liPol_DimPtsDolne)
				{
					liPtsDolne.Add(p);
				}

				#endregion

				RectangleF rBBox = new RectangleF(pbr.X, pbr.Y, szerBloku * wspSkaliPodgladu, wysBloku * wspSkaliPodgladu);

				#region USTAWIENIE UKLADU WSPOLRZ

				// Sets up the frame again, with the same mirror, before the dimension object is
				// built on g.
				this.UstawUkladWspolrz(rCanvas, g);
				//przy przejściu na drugi bieg zmieniamy kierunek rysowania
				if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
				{
					g.TranslateTransform((float)d1, 0);
					g.ScaleTransform(-1, 1);
				}

				#endregion


				#region RYSOWANIE WYMIARÓW



				GarbeLor.cLiniaWymiarowa liniaWym = new GarbeLor.cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
					
				// The later value 1 is the one in effect for the upper and lower chains; 2 is set
				// again before the overall dimensions.
				liniaWym.IloscMiejscPoPrzecinku = 2;// wyswietlanie dwóch miejsc po przecinku
				liniaWym.s = wspSkaliPodgladu;
				liniaWym.PominPionowe = false;
				liniaWym.PominPoziome = false;
				liniaWym.IloscMiejscPoPrzecinku = 1;

				#region GÓNREŃ

				if (liPtsGorne.Count > 1)
				{
					for (int i = 1; i < liPtsGorne.Count; i++)
					{
						// Each segment's box is anchored at its later point and sized by the
						// absolute X and Y differences. For example, previous (150, 100) and
						// current (250, 100) give a box at (250, 100) of size 100 x 0.
						rBBox = new RectangleF(   liPtsGorne[i].X, 
												liPtsGorne[i].Y, 
												Math.Abs( liPtsGorne[i - 1].X - liPtsGorne[i].X ), 
												Math.Abs( liPtsGorne[i - 1].Y - liPtsGorne[i].Y) );

						liniaWym.RysujWgBBox2(liPtsGorne[i], liPtsGorne[i-1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
					}
				}
				#endregion

				#region DOLEŃ

				if (liPtsDolne.Count > 1)
				{
					for (int i = 1; i < liPtsDolne.Count; i++)
					{
						rBBox = new RectangleF(   liPtsDolne[i].X, 
												liPtsDolne[i].Y, 
												Math.Abs( liPtsDolne[i - 1].X - liPtsDolne[i].X ), 
												Math.Abs( liPtsDolne[i - 1].Y - liPtsDolne[i].Y) );

						liniaWym.RysujWgBBox2(liPtsDolne[i], liPtsDolne[i-1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
					}
				}
				#endregion

				#region Wyświetlanie wymiaru całkowitej szerokości

				rBBox = new RectangleF(pbr.X, pbr.Y, szerBloku * wspSkaliPodgladu, wysBloku * wspSkaliPodgladu);
				
				liniaWym.IloscMiejscPoPrzecinku = 2;// wyswietlanie dwóch miejsc po przecinku
				
				#region Ustawienie bboxa dla wymiarowania schodów

				// The box for the overall dimensions leaves out the rail allowance, so they are
				// placed against the profile itself.
				rBBox = new RectangleF(pbr.X, pbr.Y, szerBloku * wspSkaliPodgladu, (wysBloku - dodWysBalustrady) * wspSkaliPodgladu);

				#endregion

				// In this branch indexFragmPol is 6, so pokazDolnyPoliczek_Spoczniki decides. When
				// set, the bottom chain runs from the last lower dimension point through both
				// vertical-edge points to the bottom-right corner, and the left side also spans
				// the full block height. Otherwise the chain and spans use p4_BAZ and p1_BAZ. The
				// trailing argument is 0 for chain segments and 1 for overall spans.
				if ( (indexFragmPol == 6 && pokazDolnyPoliczek_Spoczniki == true) || (indexFragmPol == 7 && pokazDolnyPoliczek == true) )
				{
					// Needs at least one lower dimension point and two vertical-edge points.
					liniaWym.RysujWgBBox2(liPtsDolne[liPtsDolne.Count - 1], liPol_KrawPionowa[1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
					liniaWym.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
					liniaWym.RysujWgBBox2(liPol_KrawPionowa[0], liPtPosGorBr[0], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
					liniaWym.RysujWgBBox2(liPtsDolne[liPtsDolne.Count - 1], liPtPosGorBr[0], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
					liniaWym.RysujWgBBox2(liPtPosGorBr[0], new PointF(pbr.X, pbr.Y), wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
					liniaWym.RysujWgBBox2(p1_BAZ, p4_BAZ, wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

					// With a rail allowance, one more left dimension runs from p4_BAZ up by the
					// full rail height.
					if (dodWysBalustrady != 0)
					{
						liniaWym.RysujWgBBox2(p4_BAZ, new PointF(p4_BAZ.X, p4_BAZ.Y -
							wysBalustrSpoczniki * wspSkaliPodgladu), wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
					}
				}
				else
				{
					liniaWym.RysujWgBBox2(p4_BAZ, liPol_KrawPionowa[1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
					liniaWym.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
					liniaWym.RysujWgBBox2(liPol_KrawPionowa[0], p1_BAZ, wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
					liniaWym.RysujWgBBox2(p4_BAZ, p1_BAZ, wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
					liniaWym.RysujWgBBox2(p1_BAZ, p4_BAZ, wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

					if (dodWysBalustrady != 0)
					{
						liniaWym.RysujWgBBox2(p4_BAZ, new PointF(p4_BAZ.X, p4_BAZ.Y -
							wysBalustrSpoczniki * wspSkaliPodgladu), wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
					}

				}

				#endregion

				
				#endregion
			}
			else
			{
				#region Ustawienie BBoxa
				// Fragments other than 6 take every dimension from the outline itself. They use
				// the full box including any rail allowance, which fragment 7 can have.
				RectangleF rBBox = new RectangleF(pbr.X, pbr.Y, szerBloku * wspSkaliPodgladu, wysBloku * wspSkaliPodgladu);

				#endregion

				#region USTAWIENIE UKLADU WSPOLRZ

				this.UstawUkladWspolrz(rCanvas, g);
				//przy przejściu na drugi bieg zmieniamy kierunek rysowania
				if (KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
				{
					g.TranslateTransform((float)d1, 0);
					g.ScaleTransform(-1, 1);
				}

				#endregion
				
				#region RYSOWANIE WYMIARÓW

				GarbeLor.cLiniaWymiarowa liniaWym = new GarbeLor.cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);

				#region Ustawienie domyślnych parametrów rysowania

				liniaWym.IloscMiejscPoPrzecinku = 2;// wyswietlanie dwóch miejsc po przecinku
				liniaWym.s = wspSkaliPodgladu;

				#endregion

				// Each side gets a chain over consecutive edge points with trailing argument 0,
				// then overall spans with 1 and 2 against the corners pbr and liPtPosGorBr[0].
				// Both edge lists are indexed at Count - 1, so neither may be empty here.
				for (int ct = 0; ct < liPolKrawDolna.Count-1; ct++)
					liniaWym.RysujWgBBox2(liPolKrawDolna[ct], liPolKrawDolna[ct + 1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

				liniaWym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count-1], liPolKrawDolna[0], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
				liniaWym.RysujWgBBox2(liPolKrawDolna[0], liPtPosGorBr[0], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
				liniaWym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count-1], liPtPosGorBr[0], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);
				
				#region Rysowanie wymiarów po prawej stronie

				for (int ct = 0; ct < liPolKrawGorna.Count - 1; ct++)
					liniaWym.RysujWgBBox2(liPolKrawGorna[ct], liPolKrawGorna[ct + 1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);

				liniaWym.RysujWgBBox2(pbr, liPolKrawGorna[liPolKrawGorna.Count-1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
				liniaWym.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
				liniaWym.RysujWgBBox2(pbr, liPolKrawGorna[0], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);

				#endregion

				#region Rysowanie wymiarów lewa strona
				for (int ct = 0; ct < liPolKrawDolna.Count - 1; ct++)
					liniaWym.RysujWgBBox2(liPolKrawDolna[ct], liPolKrawDolna[ct + 1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

				liniaWym.RysujWgBBox2(liPolKrawDolna[0],liPolKrawDolna[liPolKrawDolna.Count-1] , wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
				liniaWym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count-1], pbr, wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
				liniaWym.RysujWgBBox2(liPolKrawDolna[0], pbr, wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

				#endregion

				#region Rysowanie wymiarów prawa strona

				for (int ct = 0; ct < liPolKrawGorna.Count -1; ct++)
					liniaWym.RysujWgBBox2(liPolKrawGorna[ct], liPolKrawGorna[ct + 1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);

				liniaWym.RysujWgBBox2(liPtPosGorBr[0], liPolKrawGorna[0], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
				liniaWym.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
				liniaWym.RysujWgBBox2(liPtPosGorBr[0], liPolKrawGorna[liPolKrawGorna.Count-1], wspSkaliPodgladu, rBBox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

				#endregion

				#region Sortowanie punktów aby otrzymać poligon, przez który mogę przeprowadzić linie wymiarowe

				// Builds a closed polygon around the outline: the bottom-right corner, the upper
				// edge in order, pbr unless it equals the last upper point, then the lower edge
				// reversed. The reversed list's last point, the original first lower point, is
				// left out when it matches the corner after rounding both to one decimal, since
				// the polygon closes back to that corner. For example, (484.96, 485.02) and
				// (485.0, 485.0) both round to (485.0, 485.0).
				List<PointF> liTempPts = new List<PointF>();

				liTempPts.Clear();
								
				liTempPts.Add(liPtPosGorBr[0]);

				for (int ct = 0; ct < liPolKrawGorna.Count; ct++)
					liTempPts.Add(liPolKrawGorna[ct]);
				if (!pbr.Equals(liPolKrawGorna[liPolKrawGorna.Count-1]))
					liTempPts.Add(pbr);

				liPolKrawDolna.Reverse();
				for (int ct = 0; ct < liPolKrawDolna.Count; ct++)
				{
					if (ct == (liPolKrawDolna.Count-1))
					{
						PointF pKrawDol_tst = new PointF((float)Math.Round(liPolKrawDolna[ct].X, 1), (float)Math.Round(liPolKrawDolna[ct].Y, 1));
						PointF pPrawyDolny_tst = new PointF((float)Math.Round(liPtPosGorBr[0].X, 1), (float)Math.Round(liPtPosGorBr[0].Y, 1));
						if (!pKrawDol_tst.Equals(pPrawyDolny_tst))
							liTempPts.Add(liPolKrawDolna[ct]);
					}
					else
					{
						liTempPts.Add(liPolKrawDolna[ct]);
					}
				}

				#endregion

				// Both skip flags are set only after the axis-aligned dimensions above, so they
				// are in effect only for the calls that follow.
				liniaWym.PominPionowe = true;
				liniaWym.PominPoziome = true;

				#region In-Place-Rysowanie linii

				// One free-direction dimension per polygon side; the last index pairs with index 0
				// to close the polygon.
				for (int ct = 0; ct < liTempPts.Count; ct++)
				{
					if (ct == (liTempPts.Count - 1))
					{
						liniaWym.RysujDowolnie(liTempPts[ct], liTempPts[0], (float)wspSkaliPodgladu, (float)GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true, true);
					}
					else
					{
						liniaWym.RysujDowolnie(liTempPts[ct], liTempPts[ct + 1], (float)wspSkaliPodgladu, (float)GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true, true);
					}
				}

				#endregion

				#region In-Place-Rysowanie miar kątów

				// An angle mark at every vertex from its previous and next neighbours, wrapping at
				// both ends. With two points, index 0 uses point 1 on both sides.
				for (int ct = 0; ct < liTempPts.Count; ct++)
				{
					if (ct == 0)
					{
						liniaWym.RysujMiareKata(liTempPts[liTempPts.Count-1], liTempPts[ct], liTempPts[ct + 1], false);
					}
					else if (ct == (liTempPts.Count - 1))
					{
						liniaWym.RysujMiareKata(liTempPts[ct - 1], liTempPts[ct], liTempPts[0], false);
					}
					else
					{
						liniaWym.RysujMiareKata(liTempPts[ct - 1], liTempPts[ct], liTempPts[ct + 1], false);
					}
				}

				#endregion

				// Restores the original order, which the outline drawing below relies on when it
				// joins the bottom-right corner to liPolKrawDolna[0].
				liPolKrawDolna.Reverse();

				#endregion
			}

			#endregion

			#region OBCIĘCIE NARYSOWANYCH ELEMENTÓW ZE WZGLĘDU NA WYMIAROWANIE

			// Clips to the block plus 1 pixel on each side, including the rail allowance. The
			// dimensions were drawn before this, so they are not cut, and the rail band drawn
			// after ResetClip is not clipped either.
			RectangleF rClip = new RectangleF();
			rClip.X = pbr.X - 1;
			rClip.Y = pbr.Y - 1;
			rClip.Width = szerBloku * wspSkaliPodgladu + 2;
			rClip.Height = wysBloku * wspSkaliPodgladu + 2;
			g.SetClip(rClip, CombineMode.Intersect);

			#endregion

			#region RYSOWANIE PRZEKROJU GABARYTU	
			
			#region RYSOWANIE POLICZKA DOLNEGO

			// Drawing the outline depends only on entry 1, for every fragment. In curve mode an
			// edge needs two points for DrawCurve; in line mode a single point draws nothing.
			if (pokazDolnyPoliczek_Spoczniki == true)
			{
				if (this.TrybRysKrawPoliczkow == GarbeLor.enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
				{
					if (liPolKrawGorna.Count > 1)
					{
						g.DrawCurve(penDolnyPoliczek, liPolKrawGorna.ToArray(), CurveTension_KrawGornaPol);
					}
					if (liPolKrawDolna.Count > 1)
					{
						g.DrawCurve(penDolnyPoliczek, liPolKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
					}
				}
				else
				{
					for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
					{
						g.DrawLine(penDolnyPoliczek, liPolKrawGorna[i], liPolKrawGorna[i + 1]);
					}
					for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
					{
						g.DrawLine(penDolnyPoliczek, liPolKrawDolna[i], liPolKrawDolna[i + 1]);
					}
				}

				// Closes the outline. The bottom-right corner joins the first point of each edge,
				// and pbr joins the last point of each, skipping the upper join when pbr is that
				// point.
				g.DrawLine(penDolnyPoliczek, liPtPosGorBr[0], liPolKrawDolna[0]);
				g.DrawLine(penDolnyPoliczek, liPtPosGorBr[0], liPolKrawGorna[0]);

				if (!pbr.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
					g.DrawLine(penDolnyPoliczek, pbr, liPolKrawGorna[liPolKrawGorna.Count - 1]);
				g.DrawLine(penDolnyPoliczek, pbr, liPolKrawDolna[liPolKrawDolna.Count - 1]);
			}


			#endregion

			#region RYSOWANIE STOPNI

			// Rectangles from both lists share the step pen and stay inside the clip.
			foreach (RectangleF r in liPolStopnie)
				g.DrawRectangle(penStopien, r.X, r.Y, r.Width, r.Height);

			foreach (RectangleF r in liPolPodstopnie)
				g.DrawRectangle(penStopien, r.X, r.Y, r.Width, r.Height );

			#endregion			
			
				#region RYSOWANIE KRAWEDZI PIONOWEJ
				
				// Dashed 4-on-4 lines at the X of the two vertical-edge points, from the block
				// bottom up to its top.
				if (indexFragmPol == 6)
				{
					Pen penKrawPionowa = new Pen(Podglad.KolorUzytk.Stopnie);
					float[] patt = {4f,4f};
					penKrawPionowa.DashPattern = patt;
					g.DrawLine(penKrawPionowa, new PointF(liPol_KrawPionowa[0].X, liPtPosGorBr[0].Y), new PointF(liPol_KrawPionowa[0].X, pbr.Y));
					g.DrawLine(penKrawPionowa, new PointF(liPol_KrawPionowa[1].X, liPtPosGorBr[0].Y), new PointF(liPol_KrawPionowa[1].X, pbr.Y));
				}



				#endregion

			#region USUNIĘCIE OBCIĘCIA
			g.ResetClip();
			#endregion

			#region RYSOWANIE UCHWYTU

			if (indexFragmPol == 6)
			{
				#region Deklaracja zmiennych

				float grubUchwytu, odstepPionGorStopKraw, wystepPozaKrawGorna, wsp_szer_plus, wsp_szer_plus_plus;

				#endregion

				#region Dostepy zmiennych

				grubUchwytu = this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
				odstepPionGorStopKraw = this.Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
				wystepPozaKrawGorna = this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
				wsp_szer_plus = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;
				// Horizontal reach of the rail past the last upper point: SzerokoscPlus plus
				// WystepPozaKrawGorna, plus the step width when OstStopienNaWysKond is set. For
				// example, 30 + 50 + 280 = 360, which is 72 pixels at scale 0.2.
				wsp_szer_plus_plus = wsp_szer_plus + wystepPozaKrawGorna;

				wsp_szer_plus_plus = ((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond == true ? wsp_szer_plus_plus + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc : wsp_szer_plus_plus;

				#endregion

				#region RYSOWANIE GORNEGO PORECZA

				// Uses the entry 1 flag, but the grip, height and reach values from entry 0.
				if (pokazPoreczSpocznikow == true)
				{
					#region Przepisanie punktow
					List<PointF> liPointsGorny = new List<PointF>();
					foreach (PointF p in liPolKrawGorna)
					{
						// Each upper-edge point is raised by (rail height - step gap) * scale,
						// e.g. (900 - 50) * 0.2 = 170 pixels, so the band follows the upper edge
						// at rail height.
						liPointsGorny.Add(new PointF(p.X, p.Y - wysBalustrSpoczniki * wspSkaliPodgladu + odstepPionGorStopKraw * wspSkaliPodgladu));
					}

					//dodanie punktu końcowego poręczy
					liPointsGorny.Add(new PointF(liPointsGorny[liPointsGorny.Count - 1].X - wsp_szer_plus_plus * wspSkaliPodgladu, liPointsGorny[liPointsGorny.Count - 1].Y));
					#endregion

					List<PointF> li_lewy = new List<PointF>();

					// Second side of the band: a polyline parallel to liPointsGorny at grip
					// thickness, on side -1.
					li_lewy = GetPointsOfPararellLine(liPointsGorny, grubUchwytu * wspSkaliPodgladu, -1);

					#region RYSOWANIE OBU BOKOW PORECZA

					if (this.TrybRysKrawPoliczkow == GarbeLor.enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
					{
						if (liPointsGorny.Count > 1)
						{
							// In curve mode only the segments up to Count - 2 are curved, leaving
							// out the straight end extension. The lines drawn below add that last
							// segment for both sides.
							g.DrawCurve(penPoreczIGornyPoliczek, liPointsGorny.ToArray(), 0, liPointsGorny.Count - 2, CurveTension_KrawGornaPol);
						}
						if (li_lewy.Count > 1)
						{
							g.DrawCurve(penPoreczIGornyPoliczek, li_lewy.ToArray(), 0, li_lewy.Count - 2, CurveTension_KrawDolnaPol);
						}
					}
					else
					{
						for (int i = 0; i < liPointsGorny.Count - 1; i++)
						{
							g.DrawLine(penPoreczIGornyPoliczek, liPointsGorny[i], liPointsGorny[i + 1]);
						}
						for (int i = 0; i < li_lewy.Count - 1; i++)
						{
							g.DrawLine(penPoreczIGornyPoliczek, li_lewy[i], li_lewy[i + 1]);
						}
					}

					// Caps the band by joining the two sides at their first and their last points.
					g.DrawLine(penPoreczIGornyPoliczek, liPointsGorny[0], li_lewy[0]);
					g.DrawLine(penPoreczIGornyPoliczek, liPointsGorny[liPointsGorny.Count - 1], li_lewy[li_lewy.Count-1]);

					g.DrawLine(penPoreczIGornyPoliczek, liPointsGorny[liPointsGorny.Count - 1], liPointsGorny[liPointsGorny.Count - 2]);
					g.DrawLine(penPoreczIGornyPoliczek, li_lewy[li_lewy.Count - 1], li_lewy[li_lewy.Count - 2]);

					#endregion
				}
				#endregion

				if (pokazPoreczSpocznikow == false)
				{
					//jeżeli nie ma poręczy spoczników - ustawiamy odległość linii wymiarowej na zero
					wysBalustrSpoczniki = 0;
				}
				
				#region RYSOWANIE WYMIARU TOTALNEGO	
				// Dashed lines at the two vertical-edge X positions, from the block bottom up to
				// pbr.Y - (rail height - gap) * scale. With no landing rail the height is 0, so
				// they stop below the top at pbr.Y + gap * scale, e.g. 285 + 10 = 295.
				Pen penWym = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
				float[] patt1 = { 4f, 4f };
				penWym.DashPattern = patt1;
				g.DrawLine(penWym, new PointF(liPol_KrawPionowa[0].X, liPtPosGorBr[0].Y), new PointF(liPol_KrawPionowa[0].X, pbr.Y - (wysBalustrSpoczniki - odstepPionStopKrawGornaPoliczka) * wspSkaliPodgladu));
				g.DrawLine(penWym, new PointF(liPol_KrawPionowa[1].X, liPtPosGorBr[0].Y), new PointF(liPol_KrawPionowa[1].X, pbr.Y - (wysBalustrSpoczniki - odstepPionStopKrawGornaPoliczka) * wspSkaliPodgladu));
				#endregion
			}
			#endregion

			#endregion

			return sizeOfDrawing;
		}

		#endregion
	}
}
