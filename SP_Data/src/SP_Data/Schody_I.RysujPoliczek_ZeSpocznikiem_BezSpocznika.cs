using System.Drawing;
using System.Drawing.Drawing2D;

namespace SP_Data
{
	public partial class Schody_I : GarbeLor.Schody2D, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Draws the side-beam profile of a stair with one landing: an 11-point outline, the treads
		/// before, on and after the landing, optional risers, then dimension lines and angle
		/// measures. indexFragmPoliczka 1 draws the second beam mirrored. Returns the size pair
		/// from GetDrawingSize_Policzek unchanged.
		/// </summary>
		protected SizeF[] RysujPoliczek_ZeSpocznikiem(Rectangle c, Graphics g, int indexFragmPoliczka)
		{
			SizeF[] velkostVykresuPoliciok = new SizeF[2];

			// Two pixels are taken off each side so the outline stays inside the cell. In preview
			// mode the toolbar height is also taken off the height.
			int sirka = c.Width - 2, vyska;

			if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print)
				vyska = c.Height - 2;
			else
				vyska = c.Height - this.PreviewFormToolbarHeight - 2;

			this.UstawUkladWspolrz(c, g);

			// This overwrites KierunekBiegu on the object itself. The method sets it back
			// to the value it had on entry at the end.
			GarbeLor.enKierunekBiegu poprzedniKierunek = this.KierunekBiegu;
			if (indexFragmPoliczka == 1)//to znaczy że policzek jest ten drugi
				this.KierunekBiegu = GarbeLor.enKierunekBiegu.Lewoskretne;
			//jeżeli bieg biegnie w lewo, to przerzucamy ukł. współrz.
			if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
			{
				// Mirror about the vertical centre: translate by the width, then scale x by -1.
				// Everything drawn after this comes out flipped left to right.
				g.TranslateTransform((float)sirka, 0.0f);
				g.ScaleTransform(-1.0f, 1.0f);
			}

			// Beam index 0 reads the settings of beam 1 and beam index 1 reads beam 0. Only these
			// two values are handled.
			int indexBiegu = indexFragmPoliczka == 0 ? 1 : 0; //!!!!!!!!!! indexBiegu Wstępnie ustawiony! 
			// When the last step does not sit at floor height, one step fewer is counted here;
			// that step is drawn separately further down.
			int LiczbaStopni = this.Biegi[0].OstStopienNaWysKond == true ? this.LiczbaStopni : this.LiczbaStopni - 1;

			float wysBiegu = this.Biegi[0].Wysokosc;
			float wysStopni = this.Biegi[0].Stopien.Wysokosc;
			float szerStopni = this.Biegi[0].Stopien.Szerokosc;
			float szerWystep = this.Biegi[0].Stopien.SzerokoscPlus;
			float wystepDolny = this.Policzki.PoliczkiCollection[indexBiegu].WystepDolny;
			float szerPodstawy = this.Policzki.PoliczkiCollection[indexBiegu].Info_Podstawa;
			float odstepPionStopKrawGorna = this.Policzki.PoliczkiCollection[indexBiegu].OdstepPionStopKrawGorna;
			float H = this.Policzki.PoliczkiCollection[indexBiegu].WysokoscPion;
			float HwMaxDlaWspolrzEI = this.Policzki.PoliczkiCollection[indexBiegu].Wysokosc;
			float MinWysStykuStropowego = this.Policzki.PoliczkiCollection[indexBiegu].MinWysStykuStropowego;

			float gruboscStopnia = this.Biegi[0].Stopien.GruboscStopnicy;
			float nosekStopnia = this.Biegi[0].Stopien.Nosek;
			float gruboscPodstopnicy = this.Biegi[0].Stopien.GruboscPodstopnicy;

			float szerSpocznika = this.Spoczniki[0].Szerokosc;
			int liczbaStopniPrzedSpocznikiem = this.Spoczniki[0].LiczbaStopniPrzed;
			// The +1 counts the landing level as the first step after it. For example, 12 steps
			// with 5 before the landing gives 12 - 5 + 1 = 8.
			int liczbaStopniZaSpocznikiem = LiczbaStopni - liczbaStopniPrzedSpocznikiem + 1;


			PointF CrossPoint = new PointF();
			PointF CrossPoint2 = new PointF();
			RaldeRio.Cad2d.c2dLine a = new RaldeRio.Cad2d.c2dLine();
			RaldeRio.Cad2d.c2dLine b = new RaldeRio.Cad2d.c2dLine();
			velkostVykresuPoliciok = this.GetDrawingSize_Policzek(indexBiegu);//pobieram wymiary polic. (bez jego mocowań z tyłu i z przodu)
			float k;
			float wym_schodow_X = velkostVykresuPoliciok[0].Width;
			float wym_schodow_Y = velkostVykresuPoliciok[0].Height;
			//obliczam margines w pionie i poziomie, jaki powstanie gdy rysunek przeskaluje na 'extend'
			int dlow = (int)(velkostVykresuPoliciok[1].Width);
			int dgor = (int)(velkostVykresuPoliciok[1].Height);
			//obl. skale margines = (dost.obsz.kratki - el) / el;el to rozm. elementu
			float dskal = (sirka - dlow) / (float)wym_schodow_X;
			float hskal = (vyska - dgor) / (float)wym_schodow_Y;
			k = dskal < hskal ? dskal : hskal;
			k *= (float)ZoomFactor;//mnoże przez parametr skali powiększenia (def. 1)
			// The scale is clamped to MIN_S..MAX_S after zooming. A large zoom cannot go past
			// MAX_S.
			k = k < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : k;
			k = k > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : k;

			// When printing with a fixed scale, the fitted scale is replaced by WspSkalowania.
			// Centering below then uses this scale, so the drawing may not fit the area.
			if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print//sprw. czy nie jest aktywny tryb skali wydruku - RYSOWANIE NA CZĘŚĆ PAPIERU
				 && this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali != GarbeLor.enTrybSkaliWydruku.DopasujDoStrony)
				k = this.WspSkalowania;

			// The preview stores the scale actually used so other code can map between the screen
			// and the drawing.
			this.Podglad.WspSkaliPodgladu = k;

			//Tworzę tablicę punktów profilu pln.spocznika
			PointF[] profilSpoczProj = new PointF[11];//profil odnosi się do włąsności profilu bocznego schodów
			//punkt wstawienia (przy raldeRio) bloku 'policzek' zawsze jest w 'world coordinate (0,0)
			PointF miejscePunktówWstawienia = new PointF(((sirka - (wym_schodow_X * k)) / 2), ((vyska - (wym_schodow_Y * k)) / 2));
			/*KOORDYNUJĘ PUNKT WSTAWIENIA PIONOWEGO WIDOKU SPOCZNIKA I PRZESUWAM GO DO LEWEGO DOLNEGO
			* ROGU WYŚWIETLANEGO RYSUNKU !!!*/
			this.Podglad.ptBlockInsertionPoint.X = miejscePunktówWstawienia.X;
			// The insertion point is the top-left of the centred drawing, i.e. half of the free
			// space on each axis.
			this.Podglad.ptBlockInsertionPoint.Y = miejscePunktówWstawienia.Y;

			//-tworzenie tablicy punktów dla poligonu - belki policzka-
			profilSpoczProj[5].X = miejscePunktówWstawienia.X;//ustawienie 6 elementu tablicy
			profilSpoczProj[5].Y = miejscePunktówWstawienia.Y;

			// Point 0 is the corner opposite point 5, the full scaled drawing size away from it.
			// Point 10 sits the base width to its left.
			profilSpoczProj[0].X = profilSpoczProj[5].X + (wym_schodow_X * k);//prawy dolny róg belki 		   
			profilSpoczProj[0].Y = profilSpoczProj[5].Y + (wym_schodow_Y * k);

			profilSpoczProj[10].X = profilSpoczProj[0].X - (szerPodstawy * k);//lewy górny róg belki
			profilSpoczProj[10].Y = profilSpoczProj[0].Y;

			// The intersection helper takes two points per line, so the 10 px offset only gives a
			// direction for an infinite line. Its length does not matter.
			a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[0],
					 new PointF(profilSpoczProj[0].X, profilSpoczProj[0].Y - 10f));
			// Line b is the pitch line: it is parallel to the tread nosings, offset by the bottom
			// overhang and the vertical gap to the top edge. Point 1 is where it crosses the
			// vertical through point 0.
			b = new RaldeRio.Cad2d.c2dLine(new PointF(profilSpoczProj[0].X - (wystepDolny * k),
				 profilSpoczProj[0].Y - wysStopni * k - odstepPionStopKrawGorna * k),
				 new PointF(profilSpoczProj[0].X - (wystepDolny * k) - (szerStopni * k),
				 profilSpoczProj[0].Y - 2 * wysStopni * k - odstepPionStopKrawGorna * k));
			a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
			profilSpoczProj[1].X = CrossPoint.X;
			profilSpoczProj[1].Y = CrossPoint.Y;


			// A horizontal line at the landing height, plus the top-edge gap, crossed with the
			// pitch line gives point 2, where the top edge turns flat under the landing.
			PointF Pt1 = new PointF(0, profilSpoczProj[0].Y - (liczbaStopniPrzedSpocznikiem * wysStopni * k + odstepPionStopKrawGorna * k)); ;
			a = new RaldeRio.Cad2d.c2dLine(Pt1, new PointF(Pt1.X + 10f, Pt1.Y));
			a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
			profilSpoczProj[2].X = CrossPoint.X;
			profilSpoczProj[2].Y = CrossPoint.Y;


			// The pitch line after the landing starts the landing width to the left and one step
			// higher than point 2.
			Pt1 = new PointF(profilSpoczProj[2].X - (szerSpocznika * k), profilSpoczProj[2].Y - (wysStopni * k));
			b = new RaldeRio.Cad2d.c2dLine(Pt1, new PointF(Pt1.X - (szerStopni * k), Pt1.Y - (wysStopni * k)));
			a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[2], new PointF(profilSpoczProj[2].X + 10f, profilSpoczProj[2].Y));
			a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
			profilSpoczProj[3].X = CrossPoint.X;
			profilSpoczProj[3].Y = CrossPoint.Y;

			//w przypadku gdy nie należy rysować spocznika w spocz. jest 5 punktów
			a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[5], new PointF(profilSpoczProj[5].X, profilSpoczProj[5].Y + 10f));
			a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);

			// If the upper pitch line meets the left vertical above the drawing top, point 4 is
			// moved onto the top edge instead, so the outline stays inside the box.
			if (CrossPoint.Y < profilSpoczProj[5].Y)//sprawdzam czy przsuwa punkt 4'go na 5
			{
				a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[5], new PointF(profilSpoczProj[5].X + 10f, profilSpoczProj[5].Y));
				a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
				profilSpoczProj[4].X = CrossPoint.X;
				profilSpoczProj[4].Y = CrossPoint.Y;
			}
			else
			{
				profilSpoczProj[4].X = CrossPoint.X;
				profilSpoczProj[4].Y = CrossPoint.Y;
			}
			//dodatkowo wewnątrz sprawdzam czy wart. H do wsp. 'E' i 'I' nie jest większa niż max odległośc 
			Pt1 = new PointF(profilSpoczProj[2].X, profilSpoczProj[2].Y + HwMaxDlaWspolrzEI * k);
			// The depth of points 9 and 8 is capped at the full run height below the top, so the
			// lower edge cannot go past the drawing.
			Pt1.Y = Pt1.Y > (profilSpoczProj[5].Y + wysBiegu * k) ? (profilSpoczProj[5].Y + wysBiegu * k) : Pt1.Y;//tu rys. linia jest ostatnią (w pionie) liniia,jaka jest rysowana
			a = new RaldeRio.Cad2d.c2dLine(Pt1, new PointF(Pt1.X + 10f, Pt1.Y));
			// The lower edge runs parallel to the pitch from point 10, the left end of the base.
			b = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[10], new PointF(profilSpoczProj[10].X - (szerStopni * k), profilSpoczProj[10].Y - (wysStopni * k)));
			a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
			profilSpoczProj[9].X = CrossPoint.X;
			profilSpoczProj[9].Y = CrossPoint.Y;


			// Point 8 is shifted left from point 9 by the same flat length as the landing segment
			// 2..3, so the lower edge follows the landing.
			profilSpoczProj[8].X = profilSpoczProj[9].X - (profilSpoczProj[2].X - profilSpoczProj[3].X);
			profilSpoczProj[8].Y = profilSpoczProj[9].Y;

			b = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[8], new PointF(profilSpoczProj[8].X - (szerStopni * k), profilSpoczProj[8].Y - (wysStopni * k)));
			a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[5], new PointF(profilSpoczProj[5].X, profilSpoczProj[5].Y + 10f));
			a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
			profilSpoczProj[7].X = CrossPoint.X;
			profilSpoczProj[7].Y = CrossPoint.Y;




			// If the end at the left is shorter than the minimum ceiling joint height, point 6 is
			// forced to that height and point 7 is moved onto it. Otherwise 6 and 7 are the same
			// point, and the angle loop below skips the duplicate.
			if ((profilSpoczProj[7].Y - profilSpoczProj[5].Y) < MinWysStykuStropowego * k)//punkt pomoc. kosz.=6'ty
			{
				profilSpoczProj[6].X = profilSpoczProj[5].X;
				profilSpoczProj[6].Y = profilSpoczProj[5].Y + (MinWysStykuStropowego * k);
				a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[6], new PointF(profilSpoczProj[6].X + 10f, profilSpoczProj[6].Y));
				a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
				profilSpoczProj[7].X = CrossPoint.X;
				profilSpoczProj[7].Y = CrossPoint.Y;
			}
			else
			{
				profilSpoczProj[6].X = profilSpoczProj[7].X;
				profilSpoczProj[6].Y = profilSpoczProj[7].Y;
			}



			// The eleven points are joined in array order and the figure is closed back to point
			// 0, so the order of the indices defines the outline.
			GraphicsPath polyline = new GraphicsPath();//ścieżką opisuje figurę,której rysunek zostanie wykonany
			polyline.AddLines(profilSpoczProj);
			polyline.CloseFigure();

			// This pen is also used for all tread and riser rectangles below.
			Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);
			g.DrawPath(pen, polyline);

			//tworze prostokąt opisujący stopień spocznika (rysuję od prawej do lewej)
			RectangleF stopienSpoczniaka = new RectangleF();

			//miejsce wstaw. pierwszego stopnia przed spocznikiem - podstawa + wystep
			for (int i = 0; i < (liczbaStopniPrzedSpocznikiem - 1); i++)//stopnie przed spocznikiem
			{
				// Each tread is one step to the left and one step up from the last. Its width
				// includes the extra width SzerokoscPlus, and it starts the bottom overhang in
				// from point 0.
				stopienSpoczniaka.X = profilSpoczProj[0].X
					 - ((i + 1) * szerStopni * k)
					 - (szerWystep * k)
					 - (wystepDolny * k);
				stopienSpoczniaka.Y = profilSpoczProj[0].Y - ((i + 1) * wysStopni * k);
				stopienSpoczniaka.Width = (szerStopni * k) + (szerWystep * k);
				stopienSpoczniaka.Height = gruboscStopnia * k;
				g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);
			}

			//stopień spocz właściwy
			stopienSpoczniaka.X = profilSpoczProj[0].X
				 - ((liczbaStopniPrzedSpocznikiem - 1) * szerStopni * k) - (szerWystep * k) - (wystepDolny * k) - (szerSpocznika * k);
			stopienSpoczniaka.Y = profilSpoczProj[0].Y - (liczbaStopniPrzedSpocznikiem * wysStopni * k);
			stopienSpoczniaka.Width = (szerSpocznika * k) + (szerWystep * k);
			stopienSpoczniaka.Height = gruboscStopnia * k;
			g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);

			//stopnie za spocznikiem
			for (int i = 0; i < (liczbaStopniZaSpocznikiem - 1); i++)//opuszczam i'ty w'ze za spocznikie,gdy włączony jest 'Ost. stp. nie na wys.kond.'
			{
				// Treads after the landing continue from the landing rectangle, so this loop
				// relies on its X and Y having been set just before.
				stopienSpoczniaka.X -= szerStopni * k;
				stopienSpoczniaka.Y -= wysStopni * k;
				stopienSpoczniaka.Width = (szerStopni * k) + (szerWystep * k);
				stopienSpoczniaka.Height = gruboscStopnia * k;
				g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);
			}

			//wysuwam w przypad.gdy właczony jest 'Ost. stp. nie na wys.kond.'
			if (!this.Biegi[0].OstStopienNaWysKond)
			{
				stopienSpoczniaka.Y -= wysStopni * k;
				stopienSpoczniaka.Width = szerWystep * k;
				stopienSpoczniaka.Height = gruboscStopnia * k;
				g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);
			}

			//stopnie - podstopnice
			if (this.Biegi[0].Stopien.IsPodstopnica)
			{
				//przed spocznikiem
				for (int i = 0; i < liczbaStopniPrzedSpocznikiem; i++)
				{
					// Risers sit behind each nosing: nosing plus riser thickness in from the tread
					// edge, starting under the tread thickness. Their height is the step height
					// minus the tread thickness.
					stopienSpoczniaka.X = profilSpoczProj[0].X
						 - (i * szerStopni * k) - (nosekStopnia * k) - (gruboscPodstopnicy * k) - (wystepDolny * k);
					stopienSpoczniaka.Y = profilSpoczProj[0].Y
						 - ((i + 1) * wysStopni * k)
						 + (gruboscStopnia * k);
					stopienSpoczniaka.Width = gruboscPodstopnicy * k;
					stopienSpoczniaka.Height = wysStopni * k - gruboscStopnia * k;
					g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);
				}

				//za spocznikiem
				stopienSpoczniaka.X -= (szerSpocznika * k - szerStopni * k);
				for (int i = 0; i < (liczbaStopniZaSpocznikiem - 1); i++)//opuszczam i'ty w'ze za spocznikie,gdy włączony jest 'Ost. stp. nie na wys.kond.'
				{
					stopienSpoczniaka.X -= szerStopni * k;
					stopienSpoczniaka.Y -= wysStopni * k;
					stopienSpoczniaka.Width = gruboscPodstopnicy * k;
					stopienSpoczniaka.Height = wysStopni * k - gruboscStopnia * k;
					g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);
				}

				//wysuwam w przypad.gdy właczony jest 'Ost. stp. nie na wys.kond.'
				if (!this.Biegi[0].OstStopienNaWysKond)
				{
					stopienSpoczniaka.X -= szerStopni * k;
					stopienSpoczniaka.Y -= wysStopni * k;
					stopienSpoczniaka.Width = gruboscPodstopnicy * k;
					stopienSpoczniaka.Height = wysStopni * k - gruboscStopnia * k;
					g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);
				}
			}

			//pobieram wym. rys. w uniwersalny prostokąt na mocy którego wyznaczę 'bboxMAIN'
			RectangleF bboxMAIN = this.GetBBox(profilSpoczProj);

			//ponownie przywracam ust.współrzednych wywołujac metode 'UstawUkladWspolrz'
			this.UstawUkladWspolrz(c, g);

			//jeżeli bieg biegnie w lewo, to z powrotem przerzucamy ukł. współrz.
			if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)sirka, 0.0f);
				g.ScaleTransform(-1.0f, 1.0f);
			}

			//rysowanie wymiarowania
			GarbeLor.cLiniaWymiarowa LW = new GarbeLor.cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
			LW.IloscMiejscPoPrzecinku = 2;//format wymiarów - 2 miejsca po przecinku
			LW.s = k;//skala


			#region rysowanie wymiarowania
			// rysowanie wymiarowania rys. dodatkowych wymiarow 
			LW.RysujWgBBox(profilSpoczProj[6], profilSpoczProj[7], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LW.RysujWgBBox(profilSpoczProj[7], profilSpoczProj[8], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LW.RysujWgBBox(profilSpoczProj[8], profilSpoczProj[9], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LW.RysujWgBBox(profilSpoczProj[9], profilSpoczProj[10], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LW.RysujWgBBox(profilSpoczProj[10], profilSpoczProj[0], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LW.RysujWgBBox(profilSpoczProj[6], profilSpoczProj[0], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

			LW.RysujWgBBox(profilSpoczProj[5], profilSpoczProj[4], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
			LW.RysujWgBBox(profilSpoczProj[4], profilSpoczProj[3], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
			LW.RysujWgBBox(profilSpoczProj[3], profilSpoczProj[2], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
			LW.RysujWgBBox(profilSpoczProj[2], profilSpoczProj[1], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
			LW.RysujWgBBox(profilSpoczProj[5], profilSpoczProj[1], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);

			LW.RysujWgBBox(profilSpoczProj[10], profilSpoczProj[9], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
			LW.RysujWgBBox(profilSpoczProj[8], profilSpoczProj[7], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
			LW.RysujWgBBox(profilSpoczProj[6], profilSpoczProj[5], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
			LW.RysujWgBBox(profilSpoczProj[10], profilSpoczProj[5], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

			LW.RysujWgBBox(profilSpoczProj[0], profilSpoczProj[1], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			LW.RysujWgBBox(profilSpoczProj[1], profilSpoczProj[2], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			LW.RysujWgBBox(profilSpoczProj[3], profilSpoczProj[4], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			LW.RysujWgBBox(profilSpoczProj[0], profilSpoczProj[5], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

			//rysowanie wymiarowania krawedzi policzka
			for (int i = 0; i < profilSpoczProj.GetLength(0); ++i)
			{
				if (i == profilSpoczProj.GetLength(0) - 1)
				{
					LW.RysujDowolnie(profilSpoczProj[i], profilSpoczProj[0], k, (float)(-GarbeLor.cLiniaWymiarowa.OdstepLiniiWym), true);
				}
				else
				{
					LW.RysujDowolnie(profilSpoczProj[i], profilSpoczProj[i + 1], k, (float)(-GarbeLor.cLiniaWymiarowa.OdstepLiniiWym), true);
				}
			}

			//rysowanie wymiar. kątów policzka
			for (int i = 0; i < profilSpoczProj.GetLength(0); ++i)
			{
				if (i == 0)
				{
					LW.RysujMiareKata(profilSpoczProj[profilSpoczProj.GetLength(0) - 1],
										 profilSpoczProj[i], profilSpoczProj[i + 1], false);
				}
				else if (i == profilSpoczProj.GetLength(0) - 1)
				{
					LW.RysujMiareKata(profilSpoczProj[i - 1], profilSpoczProj[i], profilSpoczProj[0], false);
				}
				else
				{
					if (profilSpoczProj[i - 1] != profilSpoczProj[i])
					{
						if (profilSpoczProj[i] == profilSpoczProj[i + 1])
						{
							if (i + 2 <= profilSpoczProj.GetLength(0) - 1)
							{
								LW.RysujMiareKata(profilSpoczProj[i - 1], profilSpoczProj[i],
									 profilSpoczProj[i + 2], false);
							}
							else
							{
								LW.RysujMiareKata(profilSpoczProj[i - 1], profilSpoczProj[i],
									 profilSpoczProj[0], false);
							}
						}
						else
						{
							LW.RysujMiareKata(profilSpoczProj[i - 1], profilSpoczProj[i],
								 profilSpoczProj[i + 1], false);
						}
					}
				}
			}
			#endregion

			//przywracam poprzedni stan 
			this.KierunekBiegu = poprzedniKierunek;

			return velkostVykresuPoliciok;
		}

		/// <summary>
		/// Same as the landing version, but with a 7-point outline and one straight flight of
		/// treads. Index 1 also mirrors the drawing and changes KierunekBiegu while it draws.
		/// </summary>
		protected SizeF[] RysujPoliczek_BezSpocznika(Rectangle c, Graphics g, int indexFragmPoliczka)
		{
			SizeF[] velkostVykresuPoliciok = new SizeF[2];

			int sirka = c.Width - 2, vyska;

			if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print)
				vyska = c.Height - 2;
			else
				vyska = c.Height - this.PreviewFormToolbarHeight - 2;

			this.UstawUkladWspolrz(c, g);

			GarbeLor.enKierunekBiegu poprzedniKierunek = this.KierunekBiegu;
			if (indexFragmPoliczka == 1)//to znaczy że policzek jest ten drugi
				this.KierunekBiegu = GarbeLor.enKierunekBiegu.Lewoskretne;
			//jeżeli bieg biegnie w lewo, to przerzucamy ukł. współrz.
			if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)sirka, 0.0f);
				g.ScaleTransform(-1.0f, 1.0f);
			}

			// The beam index is swapped in the same way as in the landing version.
			int indexBiegu = indexFragmPoliczka == 0 ? 1 : 0; //! indexBiegu Wstępnie ustawiony! 
			int LiczbaStopni = this.Biegi[0].OstStopienNaWysKond == true ? this.LiczbaStopni : this.LiczbaStopni - 1;

			float wysBiegu = this.Biegi[0].Wysokosc;
			float wysStopni = this.Biegi[0].Stopien.Wysokosc;
			float szerStopni = this.Biegi[0].Stopien.Szerokosc;
			float szerWystep = this.Biegi[0].Stopien.SzerokoscPlus;
			float wystepDolny
				 = this.Policzki.PoliczkiCollection[indexBiegu].WystepDolny;
			float szerPodstawy
				 = this.Policzki.PoliczkiCollection[indexBiegu].Info_Podstawa;
			float odstepPionStopKrawGorna
				 = this.Policzki.PoliczkiCollection[indexBiegu].OdstepPionStopKrawGorna;
			float H = this.Policzki.PoliczkiCollection[indexBiegu].WysokoscPion;
			float HwMaxDlaWspolrzEI
				 = this.Policzki.PoliczkiCollection[indexBiegu].Wysokosc;
			float MinWysStykuStropowego
				 = this.Policzki.PoliczkiCollection[indexBiegu].MinWysStykuStropowego;

			float gruboscStopnia = this.Biegi[0].Stopien.GruboscStopnicy;
			float nosekStopnia = this.Biegi[0].Stopien.Nosek;
			float gruboscPodstopnicy = this.Biegi[0].Stopien.GruboscPodstopnicy;


			PointF CrossPoint = new PointF();
			PointF CrossPoint2 = new PointF();
			RaldeRio.Cad2d.c2dLine a = new RaldeRio.Cad2d.c2dLine();
			RaldeRio.Cad2d.c2dLine b = new RaldeRio.Cad2d.c2dLine();
			velkostVykresuPoliciok = this.GetDrawingSize_Policzek(indexBiegu);//pobieram wymiary polic. (bez jego mocowań z tyłu i z przodu)
			float k;
			float wym_schodow_X = velkostVykresuPoliciok[0].Width;
			float wym_schodow_Y = velkostVykresuPoliciok[0].Height;
			//obliczam margines w pionie i poziomie, jaki powstanie gdy rysunek przeskaluje na 'extend'
			int dlow = (int)(velkostVykresuPoliciok[1].Width);
			int dgor = (int)(velkostVykresuPoliciok[1].Height);
			//obl. skale margines = (dost.obsz.kratki - el) / el;el to rozm. elementu
			float dskal = (sirka - dlow) / (float)wym_schodow_X;
			float hskal = (vyska - dgor) / (float)wym_schodow_Y;
			k = dskal < hskal ? dskal : hskal;
			k *= (float)ZoomFactor;//mnoże przez parametr skali powiększenia (def. 1)
			k = k < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : k;
			k = k > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : k;

			if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print//sprw. czy nie jest aktywny tryb skali wydruku - RYSOWANIE NA CZĘŚĆ PAPIERU
				 && this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali != GarbeLor.enTrybSkaliWydruku.DopasujDoStrony)
				k = this.WspSkalowania;

			this.Podglad.WspSkaliPodgladu = k;

			//Tworzę tablicę punktów profilu pln.spocznika
			PointF[] profilSpoczProj = new PointF[7];//profil odnosi się do włąsności profilu bocznego schodów
			//punkt wstawienia (przy raldeRio) bloku 'policzek' zawsze jest w 'world coordinate (0,0)
			PointF miejscePunktówWstawienia = new PointF(((sirka - (wym_schodow_X * k)) / 2), ((vyska - (wym_schodow_Y * k)) / 2));
			/*KOORDYNUJĘ PUNKT WSTAWIENIA PIONOWEGO WIDOKU SPOCZNIKA I PRZESUWAM GO DO LEWEGO DOLNEGO
			* ROGU WYŚWIETLANEGO RYSUNKU !!!*/
			this.Podglad.ptBlockInsertionPoint.X = miejscePunktówWstawienia.X;
			this.Podglad.ptBlockInsertionPoint.Y = miejscePunktówWstawienia.Y;

			//-tworzenie tablicy punktów dla poligonu - belki policzka-
			profilSpoczProj[3].X = miejscePunktówWstawienia.X;//ustawienie 4 elementu tablicy
			profilSpoczProj[3].Y = miejscePunktówWstawienia.Y;

			profilSpoczProj[0].X = profilSpoczProj[3].X + (wym_schodow_X * k);//prawy dolny róg belki 		   
			profilSpoczProj[0].Y = profilSpoczProj[3].Y + (wym_schodow_Y * k);

			profilSpoczProj[6].X = profilSpoczProj[0].X - (szerPodstawy * k);//lewy górny róg belki
			profilSpoczProj[6].Y = profilSpoczProj[0].Y;

			a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[0],
					 new PointF(profilSpoczProj[0].X, profilSpoczProj[0].Y - 10f));
			b = new RaldeRio.Cad2d.c2dLine(new PointF(profilSpoczProj[0].X - (wystepDolny * k),
				 profilSpoczProj[0].Y - wysStopni * k - odstepPionStopKrawGorna * k),
				 new PointF(profilSpoczProj[0].X - (wystepDolny * k) - (szerStopni * k),
				 profilSpoczProj[0].Y - 2 * wysStopni * k - odstepPionStopKrawGorna * k));
			a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
			profilSpoczProj[1].X = CrossPoint.X;
			profilSpoczProj[1].Y = CrossPoint.Y;

			//w przypadku gdy nie należy rysować spocznika w spocz. jest 5 punktów
			a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[3], new PointF(profilSpoczProj[3].X, profilSpoczProj[3].Y + 10f));
			a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);

			// If the pitch line meets the left vertical above the top, point 2 is placed on the
			// top edge instead.
			if (CrossPoint.Y < profilSpoczProj[3].Y)//sprawdzam czy przsuwa punkt 4'go na 5
			{
				a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[3], new PointF(profilSpoczProj[3].X + 10f, profilSpoczProj[3].Y));
				a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
				profilSpoczProj[2].X = CrossPoint.X;
				profilSpoczProj[2].Y = CrossPoint.Y;
			}
			else
			{
				profilSpoczProj[2].X = CrossPoint.X;
				profilSpoczProj[2].Y = CrossPoint.Y;
			}

			a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[3], new PointF(profilSpoczProj[3].X, profilSpoczProj[3].Y + 10f));
			// The lower edge here runs from point 6 toward a point H below point 2, not parallel
			// to the pitch line. Point 5 is where it meets the left vertical.
			b = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[6], new PointF(profilSpoczProj[2].X, profilSpoczProj[2].Y + H * k));
			a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
			profilSpoczProj[5].X = CrossPoint.X;
			profilSpoczProj[5].Y = CrossPoint.Y;

			// Here the ceiling joint height is measured from point 2 to point 5. If it is too
			// short, point 4 is forced to the minimum and point 5 is moved onto the lower edge.
			// Otherwise 4 and 5 are the same point.
			if ((profilSpoczProj[5].Y - profilSpoczProj[2].Y) < MinWysStykuStropowego * k)//punkt pomoc. kosz.=6'ty
			{
				profilSpoczProj[4].X = profilSpoczProj[3].X;
				profilSpoczProj[4].Y = profilSpoczProj[3].Y + (MinWysStykuStropowego * k);
				a = new RaldeRio.Cad2d.c2dLine(profilSpoczProj[4], new PointF(profilSpoczProj[4].X + 10f, profilSpoczProj[4].Y));
				a.IntersectInvinit(b, ref CrossPoint, ref CrossPoint2);
				profilSpoczProj[5].X = CrossPoint.X;
				profilSpoczProj[5].Y = CrossPoint.Y;
			}
			else
			{
				profilSpoczProj[4].X = profilSpoczProj[5].X;
				profilSpoczProj[4].Y = profilSpoczProj[5].Y;
			}



			GraphicsPath polyline = new GraphicsPath();//ścieżką opisuje figurę,której rysunek zostanie wykonany
			polyline.AddLines(profilSpoczProj);
			polyline.CloseFigure();

			Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);
			g.DrawPath(pen, polyline);

			RectangleF stopienSpoczniaka = new RectangleF();
			// All LiczbaStopni treads are drawn from point 0, one step up and to the left each
			// time.
			for (int i = 0; i < LiczbaStopni; i++)
			{
				stopienSpoczniaka.X = profilSpoczProj[0].X
					 - ((i + 1) * szerStopni * k)
					 - (szerWystep * k)
					 - (wystepDolny * k);
				stopienSpoczniaka.Y = profilSpoczProj[0].Y - ((i + 1) * wysStopni * k);
				stopienSpoczniaka.Width = (szerStopni * k) + (szerWystep * k);
				stopienSpoczniaka.Height = gruboscStopnia * k;
				g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);
			}

			//wysuwam w przypad.gdy właczony jest 'Ost. stp. nie na wys.kond.'
			if (!this.Biegi[0].OstStopienNaWysKond)
			{
				// This reuses X from the last loop pass, so the short extra tread sits above the
				// last full tread.
				stopienSpoczniaka.Y = profilSpoczProj[0].Y - ((LiczbaStopni + 1) * wysStopni * k);
				stopienSpoczniaka.Width = szerWystep * k;
				stopienSpoczniaka.Height = gruboscStopnia * k;
				g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);
			}

			//rysowanie podstopnic
			if (this.Biegi[0].Stopien.IsPodstopnica)
			{
				for (int i = 0; i < LiczbaStopni; i++)
				{
					stopienSpoczniaka.X = profilSpoczProj[0].X
						 - (i * szerStopni * k) - (nosekStopnia * k) - (gruboscPodstopnicy * k) - (wystepDolny * k);
					stopienSpoczniaka.Y = profilSpoczProj[0].Y
						 - ((i + 1) * wysStopni * k)
						 + (gruboscStopnia * k);
					stopienSpoczniaka.Width = gruboscPodstopnicy * k;
					stopienSpoczniaka.Height = wysStopni * k - gruboscStopnia * k;
					g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);
				}
				//wysuwam w przypad.gdy właczony jest 'Ost. stp. nie na wys.kond.'
				if (!this.Biegi[0].OstStopienNaWysKond)
				{
					stopienSpoczniaka.X = profilSpoczProj[0].X
						 - (LiczbaStopni * szerStopni * k) - (nosekStopnia * k) - (gruboscPodstopnicy * k) - (wystepDolny * k);
					stopienSpoczniaka.Y = profilSpoczProj[0].Y
						 - ((LiczbaStopni + 1) * wysStopni * k)
						 + (gruboscStopnia * k);
					stopienSpoczniaka.Width = gruboscPodstopnicy * k;
					stopienSpoczniaka.Height = wysStopni * k - gruboscStopnia * k;
					g.DrawRectangle(pen, stopienSpoczniaka.X, stopienSpoczniaka.Y, stopienSpoczniaka.Width, stopienSpoczniaka.Height);
				}
			}

			//pobieram wym. rys. w uniwersalny prostokąt na mocy którego wyznaczę 'bboxMAIN'
			RectangleF bboxMAIN = this.GetBBox(profilSpoczProj);

			//ponownie przywracam ust.współrzednych wywołujac metode 'UstawUkladWspolrz'
			this.UstawUkladWspolrz(c, g);

			//jeżeli bieg biegnie w lewo, to z powrotem przerzucamy ukł. współrz.
			if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)sirka, 0.0f);
				g.ScaleTransform(-1.0f, 1.0f);
			}

			//rysowanie wymiarowania
			GarbeLor.cLiniaWymiarowa LW = new GarbeLor.cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);
			LW.IloscMiejscPoPrzecinku = 2;//format wymiarów - 2 miejsca po przecinku
			LW.s = k;//skala

			#region rysowanie wymiarowania
			// rysowanie wymiarowania rys. dodatkowych wymiarow 
			LW.RysujWgBBox(profilSpoczProj[3], profilSpoczProj[5], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LW.RysujWgBBox(profilSpoczProj[5], profilSpoczProj[6], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LW.RysujWgBBox(profilSpoczProj[6], profilSpoczProj[0], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LW.RysujWgBBox(profilSpoczProj[3], profilSpoczProj[0], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

			LW.RysujWgBBox(profilSpoczProj[3], profilSpoczProj[2], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
			LW.RysujWgBBox(profilSpoczProj[2], profilSpoczProj[1], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
			LW.RysujWgBBox(profilSpoczProj[3], profilSpoczProj[1], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);

			LW.RysujWgBBox(profilSpoczProj[6], profilSpoczProj[5], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
			LW.RysujWgBBox(profilSpoczProj[5], profilSpoczProj[3], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
			LW.RysujWgBBox(profilSpoczProj[6], profilSpoczProj[3], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

			LW.RysujWgBBox(profilSpoczProj[0], profilSpoczProj[1], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			LW.RysujWgBBox(profilSpoczProj[1], profilSpoczProj[2], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			LW.RysujWgBBox(profilSpoczProj[0], profilSpoczProj[2], k, bboxMAIN,
				 GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

			//rysowanie wymiarowania krawedzi policzka
			for (int i = 0; i < profilSpoczProj.GetLength(0); ++i)
			{
				if (i == profilSpoczProj.GetLength(0) - 1)
				{
					LW.RysujDowolnie(profilSpoczProj[i], profilSpoczProj[0], k, (float)(-GarbeLor.cLiniaWymiarowa.OdstepLiniiWym), true);
				}
				else
				{
					LW.RysujDowolnie(profilSpoczProj[i], profilSpoczProj[i + 1], k, (float)(-GarbeLor.cLiniaWymiarowa.OdstepLiniiWym), true);
				}
			}

			//rysowanie wymiar. kątów policzka
			for (int i = 0; i < profilSpoczProj.GetLength(0); ++i)
			{
				if (i == 0)
				{
					LW.RysujMiareKata(profilSpoczProj[profilSpoczProj.GetLength(0) - 1],
										 profilSpoczProj[i], profilSpoczProj[i + 1], false);
				}
				else if (i == profilSpoczProj.GetLength(0) - 1)
				{
					LW.RysujMiareKata(profilSpoczProj[i - 1], profilSpoczProj[i], profilSpoczProj[0], false);
				}
				else
				{
					if (profilSpoczProj[i - 1] != profilSpoczProj[i])
					{
						if (profilSpoczProj[i] == profilSpoczProj[i + 1])
						{
							if (i + 2 <= profilSpoczProj.GetLength(0) - 1)
							{
								LW.RysujMiareKata(profilSpoczProj[i - 1], profilSpoczProj[i],
									 profilSpoczProj[i + 2], false);
							}
							else
							{
								LW.RysujMiareKata(profilSpoczProj[i - 1], profilSpoczProj[i],
									 profilSpoczProj[0], false);
							}
						}
						else
						{
							LW.RysujMiareKata(profilSpoczProj[i - 1], profilSpoczProj[i],
								 profilSpoczProj[i + 1], false);
						}
					}
				}
			}
			#endregion

			//przywracam poprzedni stan 
			this.KierunekBiegu = poprzedniKierunek;

			return velkostVykresuPoliciok;
		}
	}
}
