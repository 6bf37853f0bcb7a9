/*
 * Draws a flattened side view of a stair's outer stringer for a layout with two turning sections,
 * read from Zabiegi at indexes 2 and 3, with straight steps before, between and after them. When
 * indexFragmPol is not -1, it draws nothing and instead stores the geometry at scale 1 in the
 * class's liPol lists. The method first picks a scale from GetDrawingSize_RozwZewnPoliczka_ZabZab.
 * It then walks the steps from one corner toward smaller X and Y, building tread and riser
 * rectangles and two point lists used for dimensions. A corner search over those points gives the
 * stringer's top and bottom edge polylines. m_KierunekBiegu is flipped while the method runs and
 * restored on both return paths.
 */
using System;
using System.Collections.Generic;
using RaldeRio.Cad2d;
using System.Runtime.Serialization;
using System.Drawing;
using GarbeLor;

namespace SP_Data
{
	public partial class Schody_C : Schody2D, ISerializable
	{
		#region rozwinięcie zewnętrznego policzka dla zabiegu z zabiegiem  //RysujRozwZewnPoliczka_ZabZab_v1

		/// <summary>
		/// indexFragmPol -1 draws the stringer, its steps and its dimensions for preview or print.
		/// The values 3, 4, 5 and 7 select which part is copied into the liPol lists; 3, 4 and 5
		/// also split the edges at the vertical cut lines. The returned array is the one from
		/// GetDrawingSize_RozwZewnPoliczka_ZabZab, returned unchanged.
		/// </summary>
		protected SizeF[] RysujRozwZewnPoliczka_ZabZab_v1(Rectangle c, Graphics g, int indexFragmPol)
		{
			//sformowanie tablicy na wymiary fragmentu(0) i całego fragmentu z wymiarami(1)
			SizeF[] retVal = new SizeF[2];

			//zapamietanie rozmiarów
			int w_Width = c.Width - 2;
			// Print mode uses the full rectangle height. Preview also subtracts
			// PreviewFormToolbarHeight. Both width and height lose 2.
			int w_Height = 0;
			if (TrybRysowania == enTrybRysowania.Print)
				w_Height = c.Height - 2;
			else
				w_Height = c.Height - PreviewFormToolbarHeight - 2;

			//układ współrzędnych
			UstawUkladWspolrz(c, g);

			//odwrócenie kierunku na czas rysowania, jeśli na prawo to przerzucanie
			enKierunekBiegu tmpKier = KierunekBiegu;

			// The field is flipped for the whole drawing. Later code, including the
			// cLiniaWymiarowa constructor, reads this flipped value, and it must be restored
			// before every return.
			m_KierunekBiegu = (KierunekBiegu == enKierunekBiegu.Lewoskretne) ? enKierunekBiegu.Prawoskretne : enKierunekBiegu.Lewoskretne;
			if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				// Mirrors the drawing horizontally across the usable width: a point drawn at x
				// ends up at w_Width − x. With w_Width 500, x 100 lands at 400. This runs when the
				// flipped value is Lewoskretne, so when the caller's value was Prawoskretne.
				g.TranslateTransform((float)w_Width, 0);
				g.ScaleTransform(-1, 1);
			}

			//-------------------------
			//rysowanie poliku

			//przygotowanie zmiennych
			int iPlojPrzod = 0;
			// The section indexes are fixed. Index 0 of Biegi and Policzki supplies every step and
			// stringer size below, so all straight steps use the first flight's tread dimensions.
			int iPlojZab1 = 2;
			int iPlojZab2 = 3;

			int ileStopniPrzedpZab1 = ((Zabieg2D)Zabiegi[iPlojZab1]).LiczbaStopniPrzed;
			int ileStopniZab1 = ((Zabieg2D)Zabiegi[iPlojZab1]).LiczbaStopniZabiegowych;
			int ileStopniPrzedzpZab1notInZab1 = ((Zabieg2D)Zabiegi[iPlojZab1]).LiczbaStopniZa;

			// The second section's LiczbaStopniPrzed is never read. ileStopniPrzedpZab2 holds the
			// second section's winder count, and the straight steps between the sections come from
			// the first section's LiczbaStopniZa.
			int ileStopniPrzedpZab2 = ((Zabieg2D)Zabiegi[iPlojZab2]).LiczbaStopniZabiegowych;
			int ileStopniPrzedzpZab2notInZab2 = ((Zabieg2D)Zabiegi[iPlojZab2]).LiczbaStopniZa;

			//wielkości typowe
			float wysStopnia = ((Bieg2D)Biegi[iPlojPrzod]).Stopien.Wysokosc;
			float szerStopnia = ((Bieg2D)Biegi[iPlojPrzod]).Stopien.Szerokosc;
			float szerPlusStopnia = ((Bieg2D)Biegi[iPlojPrzod]).Stopien.SzerokoscPlus;

			float WystepDolny = Policzki.PoliczkiCollection[iPlojPrzod].WystepDolny;
			float OdstepPionStopKrawGorna = Policzki.PoliczkiCollection[iPlojPrzod].OdstepPionStopKrawGorna;
			float WysokoscPoliczka = Policzki.PoliczkiCollection[iPlojPrzod].Wysokosc;
			float Grubosc = ((Bieg2D)Biegi[iPlojPrzod]).Stopien.GruboscStopnicy;
			float nosek = ((Bieg2D)Biegi[iPlojPrzod]).Stopien.Nosek;
			float gruboscPodstopnicy = ((Bieg2D)Biegi[iPlojPrzod]).Stopien.GruboscPodstopnicy;
			float gruboscPoliczka = Policzki.PoliczkiCollection[iPlojPrzod].Grubosc;
			float odstUkosnyKrawStopniaDolnaDoPods = Policzki.PoliczkiCollection[iPlojPrzod].Info_OdstUkosnyStopKrawDolna;
			float Info_KatPoliczka = Policzki.PoliczkiCollection[iPlojPrzod].Info_KatPoliczka;

			//podnoszenie podstopnicy
			float PodnoszeniePodstopnicy = odstUkosnyKrawStopniaDolnaDoPods * (float)Math.Sin((90 - Info_KatPoliczka) * (Math.PI / 180));

			//wielkości typowe dla zabiegu1
			float infoOdstepDoPunktuZbieguZab1 = ((Zabieg2D)Zabiegi[iPlojZab1]).InfoOdstepDoPunktuZbiegu;

			//wielkości typowe dla zabiegu2
			float infoOdstepDoPunktuZbieguZab2 = ((Zabieg2D)Zabiegi[iPlojZab2]).InfoOdstepDoPunktuZbiegu;

			//pozostałe
			float odstepMiedzyZabTmp = ((Bieg2D)Biegi[iPlojPrzod]).Szerokosc;

			// ptPrzec1 and ptPrzec2 receive the results of every IntersectInvinit call and are
			// reused across blocks. A value can therefore carry over when a later search finds no
			// segment.
			PointF ptPrzec1 = new PointF(); //punkty przecięcia linii
			PointF ptPrzec2 = new PointF();
			RaldeRio.Cad2d.c2dLine linTmp = new RaldeRio.Cad2d.c2dLine();
			RaldeRio.Cad2d.c2dLine linTmp2 = new RaldeRio.Cad2d.c2dLine();
			Pen kolFrameZab = new Pen(Podglad.KolorUzytk.Stopnie);

			RectangleF sizeOfFull;
			cLiniaWymiarowa oLinWymiarowa;
			RectangleF rect;
			rect = new RectangleF();

			// When false, no riser rectangles are drawn or stored for any group of steps.
			bool isPodstopnica = ((Bieg2D)Biegi[iPlojPrzod]).Stopien.IsPodstopnica;
			float poziomStopnia = 0f;

			// These collect tread and riser rectangles in drawing coordinates. The fragment branch
			// filters and rescales them later.
			List<RectangleF> listStopnie = new List<RectangleF>();
			List<RectangleF> listPodstopnie = new List<RectangleF>();

			//rozmiar fragmentu
			retVal = GetDrawingSize_RozwZewnPoliczka_ZabZab(iPlojZab1, iPlojZab2);

			//wspolczynnik skalowania dopasowujacy do rectangla
			float scale;
			// retVal[0] is the stringer size in model units. retVal[1] holds the width and height
			// reserved for dimensions, which are subtracted before fitting.
			float tmpWidth = retVal[0].Width;
			float tmpHeigth = retVal[0].Height;
			int wymiaryOsi1 = (int)retVal[1].Width;
			int wymiaryOsi2 = (int)retVal[1].Height;

			// Fit-to-window: the smaller axis ratio wins. With w_Width 800, margin 100 and width
			// 3500, the X ratio is 0.2. With w_Height 600, margin 100 and height 2000, the Y ratio
			// is 0.25. The scale becomes 0.2.
			float rectFactorWidth = (w_Width - wymiaryOsi1) / tmpWidth;
			float rectFactorHeight = (w_Height - wymiaryOsi2) / tmpHeigth;
			scale = rectFactorWidth < rectFactorHeight ? rectFactorWidth : rectFactorHeight;
			// User zoom is applied first, then the result is clamped to MIN_S and MAX_S. When
			// printing with TrybSkali 0, the fixed WspSkalowania replaces it.
			scale *= (float)ZoomFactor;

			scale = scale < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : scale; //minimalny zoom
			scale = scale > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : scale; //maksymalny zoom

			//jesli wydruk a skala ustawiona to wtedy WspSkalowania to obowiązujaca skala
			if (TrybRysowania == enTrybRysowania.Print)
				if ((int)UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == 0) // skala
					scale = WspSkalowania;

			//przy okazji przypisanie współczynnika skalowania dla podgladu
			Podglad.WspSkaliPodgladu = scale;


			//jeśli wydruk fragmentu to jak dla 1
			if (indexFragmPol != -1)
				scale = 1;


			//punkt zerowy rysowania
			PointF startPt;
			// Centres the scaled stringer in the usable area. With the numbers above, X = (800 −
			// 3500·0.2)/2 = 50.
			startPt = new PointF((w_Width - (tmpWidth * scale)) / 2, (w_Height - (tmpHeigth * scale)) / 2);

			Podglad.ptBlockInsertionPoint.X = startPt.X;
			Podglad.ptBlockInsertionPoint.Y = startPt.Y;

			// Because scale is positive, this is tmpWidth ≤ gruboscPoliczka + 5. In that case the
			// method returns before clipping or drawing anything. The direction is restored, but
			// the transform stays applied and the liPol lists keep their previous contents.
			if (tmpWidth * scale <= gruboscPoliczka * scale + 5 * scale) //przypadek, gdy grubość schodów = 0
			{
				m_KierunekBiegu = tmpKier;
				return retVal;
			}

			//clip
			RectangleF clipRect;
			// The clip is one unit larger than the drawing on every side, so the outline strokes
			// on the border are not cut off.
			clipRect = new RectangleF();
			clipRect.X = startPt.X - 1;
			clipRect.Y = startPt.Y - 1;
			clipRect.Width = tmpWidth * scale + 2;
			clipRect.Height = tmpHeigth * scale + 2;

			g.SetClip(clipRect);

			//obiekt chwilowe
			PointF wsp;
			wsp = new PointF();

			//narożnik policzka
			List<PointF> listDim = new List<PointF>();

			//1pt
			wsp = new PointF();
			// The corner opposite startPt (startPt plus the scaled size). Steps are laid out from
			// here, and most later positions are measured from it.
			wsp.X = startPt.X + (tmpWidth * scale);
			wsp.Y = startPt.Y + (tmpHeigth * scale);
			listDim.Insert(0, wsp);

			//stopnie przed 1 zabiegiem - punkty dolne i położenia liczników
			List<PointF> lstDolnePrzed = new List<PointF>();
			List<PointF> lstPolozeniaLiczPrzedCurved = new List<PointF>();

			// The first level sits OdstepPionStopKrawGorna from the corner, and each step moves
			// one wysStopnia further. poziomStopnia carries across all four step groups, so the
			// heights continue without a gap.
			poziomStopnia = listDim[0].Y - (OdstepPionStopKrawGorna * scale);
			for (int i = 0; i < ileStopniPrzedpZab1; i++)
			{
				wsp = new PointF();
				// Step i sits i tread widths from the corner, after the WystepDolny offset. With
				// scale 1, WystepDolny 50 and szerStopnia 250, step 0 is at corner − 50 and step 1
				// at corner − 300.
				wsp.X = listDim[0].X - (WystepDolny * scale) - (i * szerStopnia * scale);
				wsp.Y = poziomStopnia - (wysStopnia * scale);
				poziomStopnia = wsp.Y;

				//licznik przed zabiegiem
				lstPolozeniaLiczPrzedCurved.Add(wsp);

				//stopnica
				rect.X = wsp.X - (szerStopnia * scale) - (szerPlusStopnia * scale);
				// The tread top lies OdstepPionStopKrawGorna below the counter point. Its width
				// adds SzerokoscPlus, which extends the tread away from the corner beyond the
				// counter position.
				rect.Y = wsp.Y + (OdstepPionStopKrawGorna * scale);
				rect.Width = (szerStopnia * scale) + (szerPlusStopnia * scale);
				rect.Height = (Grubosc * scale);

				if (indexFragmPol == -1)
					g.DrawRectangle(kolFrameZab, rect.X, rect.Y, rect.Width, rect.Height);

				listStopnie.Add(rect);

				//pt w liscie
				wsp = new PointF();
				wsp.X = rect.X;
				// The lower dimension point sits under the tread's far end, shifted by the tread
				// thickness plus PodnoszeniePodstopnicy. PodnoszeniePodstopnicy is the slanted
				// edge distance times sin(90° − Info_KatPoliczka); for example, 10 at 60° gives
				// 10·sin 30° = 5.
				wsp.Y = rect.Y + (Grubosc * scale) + (PodnoszeniePodstopnicy * scale);
				lstDolnePrzed.Add(wsp);

				//podstopnica
				if (isPodstopnica)
				{
					// The riser starts at the tread's corner-side end, moved back by nosek and by
					// its own thickness. It hangs below the tread, with height equal to the step
					// height minus the tread thickness.
					rect.X +=
						(szerStopnia * scale) + (szerPlusStopnia * scale) -
						(nosek * scale) - (gruboscPodstopnicy * scale);
					rect.Y += (Grubosc * scale);
					rect.Width = gruboscPodstopnicy * scale;
					rect.Height = (wysStopnia * scale) - (Grubosc * scale);

					if (indexFragmPol == -1)
						g.DrawRectangle(kolFrameZab, rect.X, rect.Y, rect.Width, rect.Height);

					listPodstopnie.Add(rect);
				}
			}

			//stopnie zabiegu 1
			List<PointF> lstDolneZab1 = new List<PointF>();
			List<PointF> lstPolozeniaLiczZab1 = new List<PointF>();

			PointF temp = new PointF();
			// temp is the reference for the first turning section: past the straight steps and
			// then InfoOdstepDoPunktuZbiegu further. tempLinia is two flight widths beyond temp
			// and serves as the second reference used for the winder outline.
			temp.X = listDim[0].X - (WystepDolny * scale) - (ileStopniPrzedpZab1 * szerStopnia * scale) - (infoOdstepDoPunktuZbieguZab1 * scale);
			temp.Y = listDim[0].Y;

			PointF tempLinia = new PointF();
			tempLinia.X = temp.X - ((2 * (odstepMiedzyZabTmp)) * scale);
			tempLinia.Y = listDim[0].Y;

			Punkt p1;
			p1 = new Punkt();
			float len = 0f;

			List<StopienInfo> listaInfoStopPrzedZabNoInZab;
			listaInfoStopPrzedZabNoInZab = new List<StopienInfo>();
			// The step outlines are computed with a zero origin. The list can hold several entries
			// with the same NumStopnia; the numStopniaPoprz check draws only the first of each
			// consecutive run.
			listaInfoStopPrzedZabNoInZab =
				((Zabieg2D)Zabiegi[iPlojZab1]).ObliczWspStopniFull_ZabiegDolny(((Zabieg2D)Zabiegi[iPlojZab1]).StopnieZabInfo, 0, 0, szerPlusStopnia, TypSchodow);

			int numStopniaPoprz = -1;

			foreach (StopienInfo stopDoRys in listaInfoStopPrzedZabNoInZab)
			{
				if (numStopniaPoprz != stopDoRys.NumStopnia)
				{
					// This fills DlugWcieciaZewn and DlugWcieciaZewn2, which are read below as the
					// tread length along the outer stringer.
					stopDoRys.ObliczDlugWciec_ZabiegDolny(0, 0);

					// The counter point is outline vertex 3 for a four-point outline and vertex 5
					// otherwise, which is the six-point case treated below as two-armed.
					if (stopDoRys.Wspolrzedne.Count == 4)
						p1 = stopDoRys.Wspolrzedne[3];
					else
						p1 = stopDoRys.Wspolrzedne[5];

					wsp = new PointF();

					// If the point's Y, rounded to 0.1, differs from the flight width, X is
					// measured from temp using that Y. If it equals the flight width, X is
					// measured from tempLinia using the point's own X.
					if (System.Math.Round(p1.Y, 1) != odstepMiedzyZabTmp)
						wsp.X = temp.X - (float)p1.Y * scale;
					else
						wsp.X = tempLinia.X - (float)p1.X * scale;

					wsp.Y = poziomStopnia - (wysStopnia * scale);
					poziomStopnia = wsp.Y;

					//szerokość
					len = stopDoRys.DlugWcieciaZewn;
					// A six-point outline spans two arms, so the second arm's length is added to
					// the tread width.
					if (stopDoRys.Wspolrzedne.Count == 6) //dwuramienne
						len += stopDoRys.DlugWcieciaZewn2;

					lstPolozeniaLiczZab1.Add(wsp);

					rect.X = wsp.X - (len * scale);
					rect.Y = wsp.Y + (OdstepPionStopKrawGorna * scale);
					rect.Width = len * scale;
					rect.Height = (Grubosc * scale);

					if (indexFragmPol == -1)
						g.DrawRectangle(kolFrameZab, rect.X, rect.Y, rect.Width, rect.Height);

					listStopnie.Add(rect);

					wsp = new PointF();
					wsp.X = rect.X;
					wsp.Y = rect.Y + (Grubosc * scale) + (PodnoszeniePodstopnicy * scale);
					lstDolneZab1.Add(wsp);

					//podstopnica
					foreach (GarbeLor.StopienInfo podstopien in ((Zabieg2D)Zabiegi[iPlojZab1]).PodstopnieInfo)
					{
						// Finds the riser with the same step number, uses its vertices 2 and 3,
						// and stops at the first match. With risers off, it leaves at the first
						// match without adding anything.
						if (podstopien.NumStopnia == stopDoRys.NumStopnia)
						{
							List<Punkt> pts = podstopien.Wspolrzedne;
							if (!isPodstopnica)
								break;

							Punkt pp1 = pts[2];
							Punkt pp2 = pts[3];
							PointF rpt1 = new PointF();
							PointF rpt2 = new PointF();

							// Uses the same rounding rule as the tread, tested on vertex 2, to
							// pick temp or tempLinia as the reference for both riser ends.
							if (System.Math.Round(pp1.Y, 1) != odstepMiedzyZabTmp)
							{
								rpt1.X = temp.X - (float)pp1.Y * scale;
								rpt2.X = temp.X - (float)pp2.Y * scale;
							}
							else
							{
								rpt1.X = tempLinia.X - (float)pp1.X * scale;
								rpt2.X = tempLinia.X - (float)pp2.X * scale;
							}

							rect.X = rpt1.X;
							// rect still holds the tread just drawn, so adding its thickness
							// places the riser directly beneath it. The width is the absolute
							// distance between the two mapped ends.
							rect.Y += Grubosc * scale;
							rect.Width = (float)(System.Math.Abs(rpt2.X - rpt1.X));
							rect.Height = (wysStopnia * scale) - (Grubosc * scale);

							if (indexFragmPol == -1)
								g.DrawRectangle(kolFrameZab, rect.X, rect.Y, rect.Width, rect.Height);

							listPodstopnie.Add(rect);

							break;
						}
					}

					numStopniaPoprz = stopDoRys.NumStopnia;
				}
			}

			//stopnie pomiędzy zabiegami
			List<PointF> lstDolneZaZab1 = new List<PointF>();
			List<PointF> lstPolozeniaLiczZaZab1 = new List<PointF>();

			// The straight steps between the sections start InfoOdstepDoPunktuZbieguZab1 past
			// tempLinia and use the same tread and riser layout as the first group.
			for (int i = 0; i < ileStopniPrzedzpZab1notInZab1; i++)
			{
				wsp = new PointF();
				wsp.X = tempLinia.X - (infoOdstepDoPunktuZbieguZab1 * scale) - (i * szerStopnia * scale);
				wsp.Y = poziomStopnia - (wysStopnia * scale);
				poziomStopnia = wsp.Y;

				lstPolozeniaLiczZaZab1.Add(wsp);

				rect.X = wsp.X - (szerStopnia * scale) - (szerPlusStopnia * scale);
				rect.Y = wsp.Y + (OdstepPionStopKrawGorna * scale);
				rect.Width = (szerStopnia * scale) + (szerPlusStopnia * scale);
				rect.Height = (Grubosc * scale);

				if (indexFragmPol == -1)
					g.DrawRectangle(kolFrameZab, rect.X, rect.Y, rect.Width, rect.Height);

				listStopnie.Add(rect);

				wsp = new PointF();
				wsp.X = rect.X;
				wsp.Y = rect.Y + (Grubosc * scale) + (PodnoszeniePodstopnicy * scale);
				lstDolneZaZab1.Add(wsp);

				//podstopnica
				if (isPodstopnica)
				{
					rect.X +=
						(szerStopnia * scale) + (szerPlusStopnia * scale) -
						(nosek * scale) - (gruboscPodstopnicy * scale);
					rect.Y += (Grubosc * scale);
					rect.Width = gruboscPodstopnicy * scale;
					rect.Height = (wysStopnia * scale) - (Grubosc * scale);

					if (indexFragmPol == -1)
						g.DrawRectangle(kolFrameZab, rect.X, rect.Y, rect.Width, rect.Height);

					listPodstopnie.Add(rect);
				}
			}

			//stopnie zabiegu 2
			List<PointF> lstDolneZab2 = new List<PointF>();
			List<PointF> lstPolozeniaLiczZab2 = new List<PointF>();

			PointF temp2 = new PointF();
			// temp2 chains on from the first section: past tempLinia, the first offset, the
			// straight steps and the second section's offset. tempLinia2 is again two flight
			// widths beyond.
			temp2.X = tempLinia.X - (infoOdstepDoPunktuZbieguZab1 * scale) - (ileStopniPrzedzpZab1notInZab1 * szerStopnia * scale) - (infoOdstepDoPunktuZbieguZab2 * scale);
			temp2.Y = listDim[0].Y;

			PointF tempLinia2 = new PointF();
			tempLinia2.X = temp2.X - ((2 * (odstepMiedzyZabTmp)) * scale);
			tempLinia2.Y = listDim[0].Y;

			p1 = new Punkt();
			len = 0f;

			List<StopienInfo> listaInfoStopZab2;
			listaInfoStopZab2 = new List<StopienInfo>();
			// The second section uses the upper-section variants of the outline and cut-length
			// calculations. Its point mapping is reversed compared with the first section.
			listaInfoStopZab2 =
				((Zabieg2D)Zabiegi[iPlojZab2]).ObliczWspStopniFull_ZabiegGorny(((Zabieg2D)Zabiegi[iPlojZab2]).StopnieZabInfo, 0, 0, szerPlusStopnia, TypSchodow);

			numStopniaPoprz = -1;

			foreach (StopienInfo stopDoRys in listaInfoStopZab2)
			{
				if (numStopniaPoprz != stopDoRys.NumStopnia)
				{
					stopDoRys.ObliczDlugWciec_ZabiegGorny(0, 0);

					if (stopDoRys.Wspolrzedne.Count == 4)
						p1 = stopDoRys.Wspolrzedne[3];
					else
						p1 = stopDoRys.Wspolrzedne[5];

					wsp = new PointF();

					// Here a point whose rounded Y differs from the flight width is measured
					// forward from tempLinia2 by Y. Otherwise it is measured back from temp2 by X.
					if (System.Math.Round(p1.Y, 1) != odstepMiedzyZabTmp)
						wsp.X = tempLinia2.X + (float)p1.Y * scale;
					else
						wsp.X = temp2.X - (float)p1.X * scale;

					wsp.Y = poziomStopnia - (wysStopnia * scale);
					poziomStopnia = wsp.Y;

					//szerokość
					len = stopDoRys.DlugWcieciaZewn;
					if (stopDoRys.Wspolrzedne.Count == 6) //dwuramienne
						len += stopDoRys.DlugWcieciaZewn2;

					lstPolozeniaLiczZab2.Add(wsp);

					rect.X = wsp.X - (len * scale);
					rect.Y = wsp.Y + (OdstepPionStopKrawGorna * scale);
					rect.Width = len * scale;
					rect.Height = (Grubosc * scale);

					if (indexFragmPol == -1)
						g.DrawRectangle(kolFrameZab, rect.X, rect.Y, rect.Width, rect.Height);

					listStopnie.Add(rect);

					wsp = new PointF();
					wsp.X = rect.X;
					wsp.Y = rect.Y + (Grubosc * scale) + (PodnoszeniePodstopnicy * scale);
					lstDolneZab2.Add(wsp);

					//podstopnica
					foreach (GarbeLor.StopienInfo podstopien in ((Zabieg2D)Zabiegi[iPlojZab2]).PodstopnieInfo)
					{
						if (podstopien.NumStopnia == stopDoRys.NumStopnia)
						{
							List<Punkt> pts = podstopien.Wspolrzedne;
							if (!isPodstopnica)
								break;

							Punkt pp1 = pts[2];
							Punkt pp2 = pts[3];
							PointF rpt1 = new PointF();
							PointF rpt2 = new PointF();

							// Riser ends follow the second section's reversed mapping, with
							// tempLinia2 and temp2 in the same roles as for the tread above.
							if (System.Math.Round(pp1.Y, 1) != odstepMiedzyZabTmp)
							{
								rpt1.X = tempLinia2.X + (float)pp1.Y * scale;
								rpt2.X = tempLinia2.X + (float)pp2.Y * scale;
							}
							else
							{
								rpt1.X = temp2.X - (float)pp1.X * scale;
								rpt2.X = temp2.X - (float)pp2.X * scale;
							}

							rect.X = rpt1.X;
							rect.Y += Grubosc * scale;
							rect.Width = (float)(System.Math.Abs(rpt2.X - rpt1.X));
							rect.Height = (wysStopnia * scale) - (Grubosc * scale);

							if (indexFragmPol == -1)
								g.DrawRectangle(kolFrameZab, rect.X, rect.Y, rect.Width, rect.Height);

							listPodstopnie.Add(rect);

							break;
						}
					}

					numStopniaPoprz = stopDoRys.NumStopnia;
				}
			}

			//stopnie za zabiegiem 2
			List<PointF> lstDolneZaZab2 = new List<PointF>();
			List<PointF> lstPolozeniaLiczZaZab2 = new List<PointF>();

			for (int i = 0; i < ileStopniPrzedzpZab2notInZab2; i++)
			{
				wsp = new PointF();
				// The steps after the second section start InfoOdstepDoPunktuZbieguZab2 past
				// tempLinia2.
				wsp.X = tempLinia2.X - (infoOdstepDoPunktuZbieguZab2 * scale) - (i * szerStopnia * scale);
				wsp.Y = poziomStopnia - (wysStopnia * scale);
				poziomStopnia = wsp.Y;

				lstPolozeniaLiczZaZab2.Add(wsp);

				rect.X = wsp.X - (szerStopnia * scale) - (szerPlusStopnia * scale);
				rect.Y = wsp.Y + (OdstepPionStopKrawGorna * scale);
				rect.Width = (szerStopnia * scale) + (szerPlusStopnia * scale);
				rect.Height = (Grubosc * scale);

				if (indexFragmPol == -1)
					g.DrawRectangle(kolFrameZab, rect.X, rect.Y, rect.Width, rect.Height);

				listStopnie.Add(rect);

				wsp = new PointF();
				wsp.X = rect.X;
				wsp.Y = rect.Y + (Grubosc * scale) + (PodnoszeniePodstopnicy * scale);
				lstDolneZaZab2.Add(wsp);

				//podstopnica
				if (isPodstopnica)
				{
					rect.X +=
						(szerStopnia * scale) + (szerPlusStopnia * scale) -
						(nosek * scale) - (gruboscPodstopnicy * scale);
					rect.Y += (Grubosc * scale);
					rect.Width = gruboscPodstopnicy * scale;
					rect.Height = (wysStopnia * scale) - (Grubosc * scale);

					if (indexFragmPol == -1)
						g.DrawRectangle(kolFrameZab, rect.X, rect.Y, rect.Width, rect.Height);

					listPodstopnie.Add(rect);
				}
			}

			//linia frontowa stopni
			if (indexFragmPol == -1)
				g.DrawLine(kolFrameZab, new PointF(startPt.X, startPt.Y + (OdstepPionStopKrawGorna * scale)), new PointF(startPt.X, startPt.Y + (OdstepPionStopKrawGorna * scale) + (Grubosc * scale)));

			//punkty wymiarowe górne
			List<PointF> listDimGorne = new List<PointF>();
			// The upper dimension chain includes a section's winder counters only when that
			// section has more than 2 winders, and it ends at startPt.
			foreach (PointF p in lstPolozeniaLiczPrzedCurved)
				listDimGorne.Add(p);
			if (ileStopniZab1 > 2)
			{
				foreach (PointF p in lstPolozeniaLiczZab1)
					listDimGorne.Add(p);
			}
			foreach (PointF p in lstPolozeniaLiczZaZab1)
				listDimGorne.Add(p);
			// ileStopniPrzedpZab2 is the second section's winder count, so this is the same
			// more-than-2 rule as for the first section.
			if (ileStopniPrzedpZab2 > 2)
			{
				foreach (PointF p in lstPolozeniaLiczZab2)
					listDimGorne.Add(p);
			}
			foreach (PointF p in lstPolozeniaLiczZaZab2)
				listDimGorne.Add(p);
			listDimGorne.Add(startPt);

			//punkty wymiarowe dolne
			List<PointF> listDimDolne = new List<PointF>();
			foreach (PointF p in lstDolnePrzed)
				listDimDolne.Add(p);
			if (ileStopniZab1 > 2)
			{
				foreach (PointF p in lstDolneZab1)
					listDimDolne.Add(p);
			}
			foreach (PointF p in lstDolneZaZab1)
				listDimDolne.Add(p);
			if (ileStopniPrzedpZab2 > 2)
			{
				foreach (PointF p in lstDolneZab2)
					listDimDolne.Add(p);
			}
			foreach (PointF p in lstDolneZaZab2)
				listDimDolne.Add(p);

			// If the last lower point lies beyond startPt after rounding to 0.1, it is replaced by
			// a point at startPt.X with the second-last point's Y. Reading that entry relies on at
			// least two lower points.
			if (System.Math.Round((double)listDimDolne[listDimDolne.Count - 1].X, 1) < System.Math.Round((double)startPt.X, 1))
			{
				wsp = new PointF();
				wsp.X = startPt.X;
				wsp.Y = listDimDolne[listDimDolne.Count - 2].Y;
				listDimDolne.RemoveAt(listDimDolne.Count - 1);
				listDimDolne.Add(wsp);
			}

			// minPt and maxPt record the drawing's extent in these coordinates.
			minPt = startPt;
			maxPt = listDim[0];

			List<PointF> ListaPktsZGornej = new List<PointF>();
			List<PointF> ListaPktsZDolnej = new List<PointF>();

			//Filtrowanie nieznaczących punktów i dodanie narożników
			List<PointF> li1Tmp = new List<PointF>();

			// li1Tmp is a reduced nosing line. It holds the first counter of each straight group,
			// every winder counter, and the last counter after the second section. Straight runs
			// are collinear, so their inner counters would add no corners.
			if (ileStopniPrzedpZab1 > 0)
				li1Tmp.Add(lstPolozeniaLiczPrzedCurved[0]);

			foreach (PointF p in lstPolozeniaLiczZab1)
			{
				li1Tmp.Add(p);
			}

			if (ileStopniPrzedzpZab1notInZab1 > 0)
				li1Tmp.Add(lstPolozeniaLiczZaZab1[0]);

			foreach (PointF p in lstPolozeniaLiczZab2)
			{
				li1Tmp.Add(p);
			}

			if (ileStopniPrzedzpZab2notInZab2 > 0)
				li1Tmp.Add(lstPolozeniaLiczZaZab2[0]);

			if (ileStopniPrzedzpZab2notInZab2 > 1)
				li1Tmp.Add(lstPolozeniaLiczZaZab2[lstPolozeniaLiczZaZab2.Count - 1]);

			List<c2dLine> lin1KrawZew = new List<c2dLine>();
			List<c2dLine> lin2KrawWew = new List<c2dLine>();
			c2dLine linGorna = new c2dLine();
			c2dLine linDolna = new c2dLine();
			// Despite its name, linPion runs horizontally from the corner. It is only a reference
			// for deciding which parallel offset lies on the inner side.
			c2dLine linPion = new c2dLine(new PointF(listDim[0].X, listDim[0].Y), new PointF(listDim[0].X + 10, listDim[0].Y));

			//szukanie załamań
			for (int i = 1; i < li1Tmp.Count; i++)
			{
				linTmp = new c2dLine(li1Tmp[i], li1Tmp[i - 1]); //z ograniczonej listy li1Tmp
				lin1KrawZew.Add(linTmp);
				// Offsets each nosing segment by the stringer height. The offset whose crossing
				// with the horizontal reference lies at the smaller or equal X becomes the
				// inner-edge line.
				linTmp.CreateParallelLines(WysokoscPoliczka * scale, ref linGorna, ref linDolna); //gora i dol - tylko dolna jest istotna
				linGorna.IntersectInvinit(linPion, ref ptPrzec1, ref ptPrzec2);
				linTmp.IntersectInvinit(linPion, ref ptPrzec2, ref ptPrzec1);
				if (ptPrzec1.X <= ptPrzec2.X)
					lin2KrawWew.Add(linGorna);
				else
					lin2KrawWew.Add(linDolna);
			}
			// Boundary lines close both chains. At startPt there is a horizontal line on the outer
			// chain and a vertical one on the inner chain. At the corner the vertical goes first
			// on the outer chain and the horizontal on the inner one. Intersecting them with the
			// neighbouring segments yields the end vertices.
			linTmp = new c2dLine(startPt, new PointF(startPt.X + 10, startPt.Y));
			lin1KrawZew.Add(linTmp);
			linTmp = new c2dLine(startPt, new PointF(startPt.X, startPt.Y + 10));
			lin2KrawWew.Add(linTmp);
			linTmp = new c2dLine(listDim[0], new PointF(listDim[0].X, listDim[0].Y + 10));
			lin1KrawZew.Insert(0, linTmp);
			linTmp = new c2dLine(listDim[0], new PointF(listDim[0].X + 10, listDim[0].Y));
			lin2KrawWew.Insert(0, linTmp);

			// A vertex is kept only where neighbouring lines differ in slope by more than 1°.
			// 57.295776 is 180/π, and a vertical line gives ±90° through atan of an infinite
			// slope. For example, slopes of 30° and 30.5° produce no vertex.
			float diffraAngle = 1.0f;
			float ang2zew = 0;
			float ang2wew = 0;
			float ang2residue = 0f;

			for (int i = 1; i < lin1KrawZew.Count; i++)
			{
				if (lin1KrawZew[i].IntersectInvinit(lin1KrawZew[i - 1], ref ptPrzec1, ref ptPrzec2) != 0) //byl jakis wierzcholek - wynik jest inny niz 0
				{
					ang2zew = 57.295776f *
						(float)Math.Atan((lin1KrawZew[i].EndPt.Y - lin1KrawZew[i].StartPt.Y) / (lin1KrawZew[i].EndPt.X - lin1KrawZew[i].StartPt.X));
					ang2wew = 57.295776f *
						(float)Math.Atan((lin1KrawZew[i - 1].EndPt.Y - lin1KrawZew[i - 1].StartPt.Y) / (lin1KrawZew[i - 1].EndPt.X - lin1KrawZew[i - 1].StartPt.X));

					ang2residue = ang2zew > ang2wew ? ang2zew - ang2wew : ang2wew - ang2zew;
					if (ang2residue > diffraAngle)
						ListaPktsZGornej.Add(ptPrzec1);
				}
			}
			for (int i = 1; i < lin2KrawWew.Count; i++)
			{
				if (lin2KrawWew[i].IntersectInvinit(lin2KrawWew[i - 1], ref ptPrzec1, ref ptPrzec2) != 0) //byl jakis wierzcholek - wynik jest inny niz 0
				{
					ang2zew = 57.295776f *
						(float)Math.Atan((lin2KrawWew[i].EndPt.Y - lin2KrawWew[i].StartPt.Y) / (lin2KrawWew[i].EndPt.X - lin2KrawWew[i].StartPt.X));
					ang2wew = 57.295776f *
						(float)Math.Atan((lin2KrawWew[i - 1].EndPt.Y - lin2KrawWew[i - 1].StartPt.Y) / (lin2KrawWew[i - 1].EndPt.X - lin2KrawWew[i - 1].StartPt.X));

					ang2residue = ang2zew > ang2wew ? ang2zew - ang2wew : ang2wew - ang2zew;
					if (ang2residue > diffraAngle)
						ListaPktsZDolnej.Add(ptPrzec1);
				}
			}
			// Clamps the bottom edge so its last point is not above startPt's Y and its first
			// point does not pass the corner's X.
			if (ListaPktsZDolnej[ListaPktsZDolnej.Count - 1].Y < startPt.Y)
			{
				wsp = new PointF(ListaPktsZDolnej[ListaPktsZDolnej.Count - 1].X, startPt.Y);
				ListaPktsZDolnej[ListaPktsZDolnej.Count - 1] = wsp;
			}
			if (ListaPktsZDolnej[0].X > listDim[0].X)
			{
				wsp = new PointF(listDim[0].X, ListaPktsZDolnej[0].Y);
				ListaPktsZDolnej[0] = wsp;
			}

			RepairPtsList(ListaPktsZGornej);
			RepairPtsList(ListaPktsZDolnej);

			//zapis fragmentu policzka
			if (indexFragmPol != -1)
			{
				//pionowe krawędzie podziału na fragmenty
				PointF ptPionZab1 = new PointF(temp.X - odstepMiedzyZabTmp * scale, listDim[0].Y);
				// The vertical cut lines lie one flight width before temp and before temp2, midway
				// between each section's two references. With scale 1, temp.X 2000 and width 900,
				// the first cut is at 1100.
				PointF ptPionZab2 = new PointF(temp2.X - odstepMiedzyZabTmp * scale, listDim[0].Y);

				// For fragments 3 to 5, each edge gets an extra vertex where it crosses each cut.
				// The search takes the first point that lies past the cut, intersects its segment
				// with a vertical through the cut, and inserts the crossing there. Bottom-edge
				// crossings are clamped to the corner's Y.
				if (indexFragmPol < 6)
				{
					int indeks = -1;
					for (int i = 1; i < ListaPktsZGornej.Count; i++)
					{
						if (ListaPktsZGornej[i].X < ptPionZab1.X)
						{
							linTmp = new c2dLine(ListaPktsZGornej[i], ListaPktsZGornej[i - 1]);
							linTmp2 = new c2dLine(ptPionZab1, new PointF(ptPionZab1.X, ptPionZab1.Y + 10));
							linTmp.IntersectInvinit(linTmp2, ref ptPrzec1, ref ptPrzec2);
							indeks = i;
							break;
						}
					}
					if (indeks != -1)
						ListaPktsZGornej.Insert(indeks, ptPrzec1);

					indeks = -1;
					for (int i = 1; i < ListaPktsZGornej.Count; i++)
					{
						if (ListaPktsZGornej[i].X < ptPionZab2.X)
						{
							linTmp = new c2dLine(ListaPktsZGornej[i], ListaPktsZGornej[i - 1]);
							linTmp2 = new c2dLine(ptPionZab2, new PointF(ptPionZab2.X, ptPionZab2.Y + 10));
							linTmp.IntersectInvinit(linTmp2, ref ptPrzec1, ref ptPrzec2);
							indeks = i;
							break;
						}
					}
					if (indeks != -1)
						ListaPktsZGornej.Insert(indeks, ptPrzec1);

					indeks = -1;
					for (int i = 1; i < ListaPktsZDolnej.Count; i++)
					{
						if (ListaPktsZDolnej[i].X < ptPionZab1.X)
						{
							linTmp = new c2dLine(ListaPktsZDolnej[i], ListaPktsZDolnej[i - 1]);
							linTmp2 = new c2dLine(ptPionZab1, new PointF(ptPionZab1.X, ptPionZab1.Y + 10));
							linTmp.IntersectInvinit(linTmp2, ref ptPrzec1, ref ptPrzec2);
							indeks = i;
							break;
						}
					}
					if (ptPrzec1.Y > listDim[0].Y)
						ptPrzec1.Y = listDim[0].Y;
					if (indeks != -1)
						ListaPktsZDolnej.Insert(indeks, ptPrzec1);

					indeks = -1;
					for (int i = 1; i < ListaPktsZDolnej.Count; i++)
					{
						if (ListaPktsZDolnej[i].X < ptPionZab2.X)
						{
							linTmp = new c2dLine(ListaPktsZDolnej[i], ListaPktsZDolnej[i - 1]);
							linTmp2 = new c2dLine(ptPionZab2, new PointF(ptPionZab2.X, ptPionZab2.Y + 10));
							linTmp.IntersectInvinit(linTmp2, ref ptPrzec1, ref ptPrzec2);
							indeks = i;
							break;
						}
					}
					if (ptPrzec1.Y > listDim[0].Y)
						ptPrzec1.Y = listDim[0].Y;
					if (indeks != -1)
						ListaPktsZDolnej.Insert(indeks, ptPrzec1);
				}

				// Case 7 copies everything. Case 3 keeps the part from the first cut to the
				// corner, case 4 the part between the cuts, and case 5 the part beyond the second
				// cut. Other values match no case.
				switch (indexFragmPol)
				{
					case 7: //caly fragment
						//Współrzędne wierzchołków policzkow do ListyPoliczkow
						liPolKrawGorna.Clear();
						foreach (PointF pt in ListaPktsZGornej)
						{
							liPolKrawGorna.Add(pt);
						}

						liPolKrawDolna.Clear();
						foreach (PointF pt in ListaPktsZDolnej)
						{
							liPolKrawDolna.Add(pt);
						}

						liPolStopnie.Clear();
						foreach (System.Drawing.RectangleF rect2 in listStopnie)
						{
							liPolStopnie.Add(rect2);
						}

						liPolPodstopnie.Clear();
						foreach (System.Drawing.RectangleF rect2 in listPodstopnie)
						{
							liPolPodstopnie.Add(rect2);
						}

						liPol_KrawPionowa.Clear();
						liPol_KrawPionowa.Add(ptPionZab1);
						liPol_KrawPionowa.Add(ptPionZab2);

						liPol_DimPtsGorne.Clear();
						foreach (PointF pt in listDimGorne)
							liPol_DimPtsGorne.Add(pt);

						liPol_DimPtsDolne.Clear();
						foreach (PointF pt in listDimDolne)
							liPol_DimPtsDolne.Add(pt);

						break;
					case 3:
						//fragment do pierwszej krawędzi pionowej
						liPolKrawGorna.Clear();
						foreach (PointF pt in ListaPktsZGornej)
						{
							if (pt.X >= ptPionZab1.X)
								liPolKrawGorna.Add(pt);
						}
						liPolKrawDolna.Clear();
						foreach (PointF pt in ListaPktsZDolnej)
						{
							if (pt.X >= ptPionZab1.X)
								liPolKrawDolna.Add(pt);
						}

						liPolStopnie.Clear();
						foreach (System.Drawing.RectangleF rect2 in listStopnie)
						{
							// A rectangle is kept if it starts on the kept side or its far end
							// crosses the cut. A tread that straddles the cut therefore appears in
							// both neighbouring fragments.
							if (rect2.X >= ptPionZab1.X || (rect2.X + rect2.Width) > ptPionZab1.X)
								liPolStopnie.Add(rect2);
						}

						liPolPodstopnie.Clear();
						foreach (System.Drawing.RectangleF rect2 in listPodstopnie)
						{
							if (rect2.X >= ptPionZab1.X || (rect2.X + rect2.Width) > ptPionZab1.X)
								liPolPodstopnie.Add(rect2);
						}

						break;
					case 4:
						//fragment pomiędzy krawędziami pionowymi
						liPolKrawGorna.Clear();

						foreach (PointF pt in ListaPktsZGornej)
						{
							if (pt.X >= ptPionZab2.X && pt.X <= ptPionZab1.X)
								liPolKrawGorna.Add(pt);
						}
						//dodajemy grubość policzka by było wszystko zamknięte
						wsp = new PointF(liPolKrawGorna[0].X + gruboscPoliczka, liPolKrawGorna[0].Y);
						liPolKrawGorna.Insert(0, wsp);

						liPolKrawDolna.Clear();
						foreach (PointF pt in ListaPktsZDolnej)
						{
							if (pt.X >= ptPionZab2.X && pt.X <= ptPionZab1.X)
								liPolKrawDolna.Add(pt);
						}
						//dodajemy grubość policzka by było wszystko zamknięte
						wsp = new PointF(liPolKrawDolna[0].X + gruboscPoliczka, liPolKrawDolna[0].Y);
						liPolKrawDolna.Insert(0, wsp);

						liPolStopnie.Clear();
						foreach (System.Drawing.RectangleF rect2 in listStopnie)
						{
							// Keeps rectangles that start inside the band between the cuts or end
							// inside it.
							if ((rect2.X >= ptPionZab2.X && rect2.X < ptPionZab1.X) || ((rect2.X + rect2.Width) > ptPionZab2.X && (rect2.X + rect2.Width) <= ptPionZab1.X))
								liPolStopnie.Add(rect2);
						}

						liPolPodstopnie.Clear();
						foreach (System.Drawing.RectangleF rect2 in listPodstopnie)
						{
							if ((rect2.X >= ptPionZab2.X && rect2.X < ptPionZab1.X) || ((rect2.X + rect2.Width) > ptPionZab2.X && (rect2.X + rect2.Width) <= ptPionZab1.X))
								liPolPodstopnie.Add(rect2);
						}

						break;
					case 5:
						//fragment od drugiej krawędzi pionowej
						liPolKrawGorna.Clear();
						foreach (PointF pt in ListaPktsZGornej)
						{
							if (pt.X <= ptPionZab2.X)
								liPolKrawGorna.Add(pt);
						}
						//dodajemy grubość policzka by było wszystko zamknięte
						wsp = new PointF(liPolKrawGorna[0].X + gruboscPoliczka, liPolKrawGorna[0].Y);
						liPolKrawGorna.Insert(0, wsp);

						liPolKrawDolna.Clear();
						foreach (PointF pt in ListaPktsZDolnej)
						{
							if (pt.X <= ptPionZab2.X)
								liPolKrawDolna.Add(pt);
						}
						//dodajemy grubość policzka by było wszystko zamknięte
						wsp = new PointF(liPolKrawDolna[0].X + gruboscPoliczka, liPolKrawDolna[0].Y);
						liPolKrawDolna.Insert(0, wsp);

						liPolStopnie.Clear();
						foreach (System.Drawing.RectangleF rect2 in listStopnie)
						{
							// Keeps rectangles that start beyond the second cut or end at or
							// before it.
							if (rect2.X < ptPionZab2.X || (rect2.X + rect2.Width) <= ptPionZab2.X)
								liPolStopnie.Add(rect2);
						}

						liPolPodstopnie.Clear();
						foreach (System.Drawing.RectangleF rect2 in listPodstopnie)
						{
							if (rect2.X < ptPionZab2.X || (rect2.X + rect2.Width) <= ptPionZab2.X)
								liPolPodstopnie.Add(rect2);
						}

						break;
				}

				//czyszczenie z powtórzeń (np. w przypadku podstopnicy dwuram z1 i z2)
				List<int> toDel;
				toDel = new List<int>();

				// Removes consecutive duplicate points. Indices are collected first and then
				// removed from the highest down, so earlier indices stay valid: [A,A,A,B] gives
				// indices [1,2] and ends as [A,B].
				for (int i = 1; i < liPolKrawGorna.Count; i++)
				{
					if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
					{
						toDel.Add(i);
					}
				}
				for (int i = toDel.Count - 1; i >= 0; i--)
				{
					liPolKrawGorna.RemoveAt(toDel[i]);
				}

				//czyszczenie z powtórzeń (np. w przypadku podstopnicy dwuram z1 i z2)
				toDel = new List<int>();

				for (int i = 1; i < liPolKrawDolna.Count; i++)
				{
					if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
					{
						toDel.Add(i);
					}
				}
				for (int i = toDel.Count - 1; i >= 0; i--)
				{
					liPolKrawDolna.RemoveAt(toDel[i]);
				}


				PointF origin = PointF.Empty;
				RectangleF rectTmp = RectangleF.Empty;
				// Fragments 5 and 7 are measured from startPt, and the others from the last
				// upper-edge point. scale is 1 in this branch, so the division below leaves values
				// unchanged and only the shift to the origin takes effect.
				if (indexFragmPol == 5 || indexFragmPol == 7)
					origin = new PointF(startPt.X, startPt.Y);
				else //w przypadku fragmentu wystarczy z górnej krawędzi
					origin = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

				//w 1:1 do liPolówek
				#region konwersja poliku
				for (int i = 0; i < liPolKrawGorna.Count; i++)
				{
					wsp = new PointF();
					wsp.X = liPolKrawGorna[i].X - origin.X;
					wsp.X /= scale;
					wsp.Y = liPolKrawGorna[i].Y - origin.Y;
					wsp.Y /= scale;
					liPolKrawGorna[i] = wsp;
				}
				for (int i = 0; i < liPolKrawDolna.Count; i++)
				{
					wsp = new PointF();
					wsp.X = liPolKrawDolna[i].X - origin.X;
					wsp.X /= scale;
					wsp.Y = liPolKrawDolna[i].Y - origin.Y;
					wsp.Y /= scale;
					liPolKrawDolna[i] = wsp;
				}

				for (int i = 0; i < liPolStopnie.Count; i++)
				{
					rectTmp = new RectangleF();
					rectTmp.X = liPolStopnie[i].X - origin.X;
					rectTmp.X /= scale;
					rectTmp.Y = liPolStopnie[i].Y - origin.Y;
					rectTmp.Y /= scale;
					rectTmp.Width = liPolStopnie[i].Width / scale;
					rectTmp.Height = liPolStopnie[i].Height / scale;
					liPolStopnie[i] = rectTmp;
				}

				for (int i = 0; i < liPolPodstopnie.Count; i++)
				{
					rectTmp = new RectangleF();
					rectTmp.X = liPolPodstopnie[i].X - origin.X;
					rectTmp.X /= scale;
					rectTmp.Y = liPolPodstopnie[i].Y - origin.Y;
					rectTmp.Y /= scale;
					rectTmp.Width = liPolPodstopnie[i].Width / scale;
					rectTmp.Height = liPolPodstopnie[i].Height / scale;
					liPolPodstopnie[i] = rectTmp;
				}

				// Only case 7 refilled the cut and dimension point lists, so only then are they
				// moved to the origin.
				if (indexFragmPol == 7)
				{
					for (int i = 0; i < liPol_KrawPionowa.Count; i++)
					{
						wsp = new PointF();
						wsp.X = liPol_KrawPionowa[i].X - origin.X;
						wsp.X /= scale;
						wsp.Y = liPol_KrawPionowa[i].Y - origin.Y;
						wsp.Y /= scale;
						liPol_KrawPionowa[i] = wsp;
					}

					for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
					{
						wsp = new PointF();
						wsp.X = liPol_DimPtsGorne[i].X - origin.X;
						wsp.X /= scale;
						wsp.Y = liPol_DimPtsGorne[i].Y - origin.Y;
						wsp.Y /= scale;
						liPol_DimPtsGorne[i] = wsp;
					}

					for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
					{
						wsp = new PointF();
						wsp.X = liPol_DimPtsDolne[i].X - origin.X;
						wsp.X /= scale;
						wsp.Y = liPol_DimPtsDolne[i].Y - origin.Y;
						wsp.Y /= scale;
						liPol_DimPtsDolne[i] = wsp;
					}
				}

				#endregion
			}

			//rysowanie poliku do celów wydruku, podglądu
			if (indexFragmPol == -1)
			{
				#region wymiarowanie
				sizeOfFull = new RectangleF(startPt.X, startPt.Y, tmpWidth * scale, tmpHeigth * scale);

				// Sets the coordinate system again and re-applies the mirror under the same test
				// as at the start, using the still-flipped KierunekBiegu, for the dimension lines.
				UstawUkladWspolrz(c, g);
				if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
				{
					g.TranslateTransform((float)w_Width, 0);
					g.ScaleTransform(-1, 1);
				}

				oLinWymiarowa = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);

				oLinWymiarowa.IloscMiejscPoPrzecinku = 2;

				oLinWymiarowa.s = scale;
				oLinWymiarowa.PominPionowe = false;
				oLinWymiarowa.PominPoziome = false;

				// Step dimensions are drawn with one decimal place. The overall dimensions below
				// switch back to two.
				oLinWymiarowa.IloscMiejscPoPrzecinku = 1;

				for (int i = 1; i < listDimGorne.Count; i++)
				{
					// Each consecutive pair gets a box anchored at the later point, with the
					// absolute differences as its size. Upper dimensions go on the top edge and
					// lower ones on the bottom edge.
					sizeOfFull = new RectangleF(listDimGorne[i].X, listDimGorne[i].Y, Math.Abs(listDimGorne[i - 1].X - listDimGorne[i].X), Math.Abs(listDimGorne[i - 1].Y - listDimGorne[i].Y));
					oLinWymiarowa.RysujWgBBox2(listDimGorne[i], listDimGorne[i - 1], scale, sizeOfFull, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
				}
				for (int i = 1; i < listDimDolne.Count; i++)
				{
					sizeOfFull = new RectangleF(listDimDolne[i].X, listDimDolne[i].Y, Math.Abs(listDimDolne[i - 1].X - listDimDolne[i].X), Math.Abs(listDimDolne[i - 1].Y - listDimDolne[i].Y));
					oLinWymiarowa.RysujWgBBox2(listDimDolne[i], listDimDolne[i - 1], scale, sizeOfFull, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
				}

				//bez ograniczenia -wielkość dla metablocka
				sizeOfFull = new RectangleF(startPt.X, startPt.Y, tmpWidth * scale, tmpHeigth * scale);

				oLinWymiarowa.IloscMiejscPoPrzecinku = 2;

				// Bottom chain of overall sizes: last lower point to the second cut, second cut to
				// the first, first cut to the corner. It is followed by the total length one level
				// further out and the height along the left edge.
				oLinWymiarowa.RysujWgBBox2(listDimDolne[listDimDolne.Count - 1], new PointF(temp2.X - odstepMiedzyZabTmp * scale, temp2.Y), scale, sizeOfFull, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
				oLinWymiarowa.RysujWgBBox2(new PointF(temp2.X - odstepMiedzyZabTmp * scale, temp2.Y), new PointF(temp.X - odstepMiedzyZabTmp * scale, temp.Y), scale, sizeOfFull, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
				oLinWymiarowa.RysujWgBBox2(new PointF(temp.X - odstepMiedzyZabTmp * scale, temp.Y), listDim[0], scale, sizeOfFull, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
				oLinWymiarowa.RysujWgBBox2(listDimDolne[listDimDolne.Count - 1], listDim[0], scale, sizeOfFull, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
				oLinWymiarowa.RysujWgBBox2(listDim[0], new PointF(startPt.X, startPt.Y), scale, sizeOfFull, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

				#endregion

				#region rysowanie poliku

				// Curved mode draws cardinal splines with the configured tensions, which need at
				// least two points. The other mode joins the vertices with straight segments.
				if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
				{
					//krawedz GórnaPoliczka
					if (ListaPktsZGornej.Count > 1)
						g.DrawCurve(kolFrameZab, ListaPktsZGornej.ToArray(), CurveTension_KrawGornaPol);

					//krawedz DolnaPoliczka
					if (ListaPktsZDolnej.Count > 1)
						g.DrawCurve(kolFrameZab, ListaPktsZDolnej.ToArray(), CurveTension_KrawDolnaPol);
				}
				else
				{
					//krawedz GórnaPoliczka
					for (int i = 0; i < ListaPktsZGornej.Count - 1; i++)
					{
						g.DrawLine(kolFrameZab, ListaPktsZGornej[i], ListaPktsZGornej[i + 1]);
					}

					//krawedz DolnaPoliczka
					for (int i = 0; i < ListaPktsZDolnej.Count - 1; i++)
					{
						g.DrawLine(kolFrameZab, ListaPktsZDolnej[i], ListaPktsZDolnej[i + 1]);
					}
				}

				// Closing lines from the corner and from startPt to the ends of both edges. These
				// read the first and last entries, so both edge lists must be non-empty.
				g.DrawLine(kolFrameZab, listDim[0], ListaPktsZDolnej[0]);
				g.DrawLine(kolFrameZab, listDim[0], ListaPktsZGornej[0]);

				g.DrawLine(kolFrameZab, startPt, ListaPktsZGornej[ListaPktsZGornej.Count - 1]);
				g.DrawLine(kolFrameZab, startPt, ListaPktsZDolnej[ListaPktsZDolnej.Count - 1]);

				// Dashed pen (4 on, 4 off) marks the two cut lines across the full drawing height.
				Pen linRys3 = new Pen(Podglad.KolorUzytk.Stopnie);
				float[] dashValues2 = { 4, 4 };
				linRys3.DashPattern = dashValues2;
				g.DrawLine(linRys3, new PointF(temp.X - odstepMiedzyZabTmp * scale, listDim[0].Y), new PointF(temp.X - odstepMiedzyZabTmp * scale, startPt.Y));
				g.DrawLine(linRys3, new PointF(temp2.X - odstepMiedzyZabTmp * scale, listDim[0].Y), new PointF(temp2.X - odstepMiedzyZabTmp * scale, startPt.Y));

				#endregion
			}

			//koniec rysowania
			m_KierunekBiegu = tmpKier;
			// The direction was restored on the line above, so the caller sees its own value. The
			// returned sizes are the ones computed before drawing.
			return retVal;
		}
		#endregion

	}
}
