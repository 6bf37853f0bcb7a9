/*
 * Draws the plan view of a single straight flight with one landing, in drawing units equal to
 * model dimensions times the scale s. It first styles and draws the dimension rows against the
 * bounding box of Podglad.arrKeyPoints_MaxObrysWymiar. It then draws the outline, the treads
 * before the landing, the treads after it, the stringers and handrails, the walking line with
 * arrowheads and section marker, and the floor-opening rectangle, each layer painted over the
 * earlier ones. Every tread position is measured upward (decreasing Y) from arrKeyPoints[0]/[7],
 * using the first flight's step sizes and the first landing's counts and width. UstawUkladWspolrz
 * fixes the coordinate system before any drawing and is called again after each step label. The
 * walking-line end points are also stored in Podglad.arrKeyPoints_LiniaBiegu.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Runtime.Serialization;

namespace SP_Data
{
	public partial class Schody_I : GarbeLor.Schody2D, ISerializable
	{
		#region Rzutowanie
		#region Rysowanie Konstrukcji
		#region Rys - Schody I - Spocz
		/// <summary>
		/// Expects Biegi[0] to be a Bieg2D and Spoczniki[0] a Spocznik2D, two entries in both the
		/// stringer and the handrail collections, and key-point arrays with indices 0, 1, 6 and 7.
		/// Points 7 and 0 mark the start edge of the flight and point 6 the far edge. WzorLinii
		/// sets the dash style of the outline, the stringers, the handrails and the walking line.
		/// </summary>
		public void RysujRzut_I_ZeSpocznikiem_Konstrukcja(Rectangle c, Graphics g, float s, DashStyle WzorLinii,
			PointF[] arrKeyPoints, PointF[] arrKeyPoints_OsiePoliczkow, PointF[] arrKeyPoints_PoliczekZewn, PointF[] arrKeyPoints_PoliczekWewn,
			PointF[] arrKeyPoints_OsiePoreczy, PointF[] arrKeyPoints_PoreczZewn, PointF[] arrKeyPoints_PoreczWewn)
		{
			#region Ustawienia Linii Wymiarowej
			// Dimension-line brushes, pen and font are rebuilt from the user colours only while
			// dimensions are shown; otherwise the values already stored in Podglad.LiniaWym are
			// left unchanged.
			if(Podglad.PokazLinieWymiar)
			{
				Podglad.LiniaWym.PedzelTlaTekstuWym = 
					new SolidBrush(Podglad.KolorUzytk.Tlo);

				Podglad.LiniaWym.Pedzel =
					new SolidBrush(Podglad.KolorUzytk.LinieWymiarowe);

				Podglad.LiniaWym.Pioro =
					new Pen(Podglad.KolorUzytk.LinieWymiarowe);

				FontFamily ff = new FontFamily(Podglad.CzcionkaWymiar);

				// GDI+ rejects a Font whose style the family does not support, so the code tries
				// Regular, then Bold, and uses Italic only as the last fallback without checking
				// it.
				if(ff.IsStyleAvailable(FontStyle.Regular))
				{
					Podglad.LiniaWym.Czcionka = new Font(
						Podglad.CzcionkaWymiar,
						Podglad.WysCzcionkiWymiar, FontStyle.Regular);
				}
				else if(ff.IsStyleAvailable(FontStyle.Bold))
				{
					Podglad.LiniaWym.Czcionka = new Font(
						Podglad.CzcionkaWymiar,
						Podglad.WysCzcionkiWymiar, FontStyle.Bold);
				}
				else
				{
					Podglad.LiniaWym.Czcionka = new Font(
						Podglad.CzcionkaWymiar,
						Podglad.WysCzcionkiWymiar, FontStyle.Italic);
				}				
			}			
			#endregion Ustawienia Linii Wymiarowej			
			#region Wymiarowanie
			// The bounding box is taken from the maximal outline, so every dimension row is placed
			// outside the whole drawing rather than outside the flight alone.
			RectangleF rBBox = GetBBox(Podglad.arrKeyPoints_MaxObrysWymiar);

			UstawUkladWspolrz(c, g);
			PointF[] mn = Podglad.arrKeyPoints_MaxObrysWymiar;

			// Scaled sizes used by the left-edge dimensions. Example: tread 25, s = 2,
			// LiczbaStopniPrzed = 5, landing 100 gives szStopPrzed 50, gruboscSpocz 4 × 50 = 200,
			// szStopSpocz 200 and hwyjsciaZeSp 400 above point 7.
			float szStopPrzed = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s;
			float szStopSpocz = ((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc * s;
			// Only LiczbaStopniPrzed − 1 treads count here, because the last tread before the
			// landing is taken up by the landing depth.
			float gruboscSpocz = (((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * szStopPrzed;
			float hwyjsciaZeSp = gruboscSpocz + szStopSpocz;

			// The final argument of each RysujWgBBox2 call tells apart rows on the same edge. On
			// the left edge, 0 is used for the three segments, 1 for their total and 2 for the
			// maximal outline.
			GarbeLor.cLiniaWymiarowa LiniaWym = 
				new GarbeLor.cLiniaWymiarowa(g, GarbeLor.enKierunekBiegu.Prawoskretne, TypSchodow);
			// Szerokosc Calkowita
			LiniaWym.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[0], s, rBBox,
				GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			// Overall width of the maximal outline goes on the second bottom row, under the width
			// of the flight itself.
			LiniaWym.RysujWgBBox2(mn[7], mn[0], s, rBBox,
				GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

			// Wymiary wzgledem lewej krawedzi obrysu
			#region Lewa Krawedz Wymiar
			LiniaWym.RysujWgBBox2(arrKeyPoints[7],
				new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - gruboscSpocz), s, rBBox,
				GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

			// Middle left segment: the landing, from the top of the steps before it to where the
			// steps after it begin.
			LiniaWym.RysujWgBBox2(new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - gruboscSpocz),
				new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - hwyjsciaZeSp), s, rBBox,
				GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

			// Last left segment: from the first tread after the landing up to the far edge at
			// point 6.
			LiniaWym.RysujWgBBox2(new PointF(arrKeyPoints[7].X, arrKeyPoints[7].Y - hwyjsciaZeSp),
				arrKeyPoints[6],
				s, rBBox,
				GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

			// Total length of the flight from point 7 to point 6, one row further out than its
			// three parts.
			LiniaWym.RysujWgBBox2(arrKeyPoints[7], arrKeyPoints[6],
				s, rBBox,
				GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
			#endregion Lewa Krawedz Wymiar
			// Outermost left row: the full height of the maximal outline.
			LiniaWym.RysujWgBBox2(mn[7], mn[6], s, rBBox,
				GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);
						
			// Wymiary wzgledem prawej krawedzi obrysu
			#region Prawa Krawedz Wymiary
			if(Math.Abs(mn[7].Y - mn[0].Y) < 0.1 &&
				Math.Abs(mn[6].Y - mn[1].Y) < 0.1)
			{
				// The bounding-box height is skipped when the left side of the outline already
				// spans the whole box, because the outermost left row would show the same value.
				if(!(Math.Abs(mn[7].Y - rBBox.Bottom) < 0.1 &&
					Math.Abs(mn[6].Y - rBBox.Top) < 0.1))
				{
					LiniaWym.RysujWgBBox2(new PointF(rBBox.Left, rBBox.Bottom),
						new PointF(rBBox.Left, rBBox.Top), s, rBBox,
						GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
				}
			}
			else
			{
				// Sides of unequal length: the right side of the outline is dimensioned on row 0,
				// and the box height goes on row 1 unless either side already spans the full box.
				LiniaWym.RysujWgBBox2(mn[0], mn[1], s, rBBox,
					GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);

				if(!(Math.Abs(mn[7].Y - rBBox.Bottom) < 0.1 &&
					Math.Abs(mn[6].Y - rBBox.Top) < 0.1))
				{
					if(!(Math.Abs(mn[0].Y - rBBox.Bottom) < 0.1 &&
						Math.Abs(mn[1].Y - rBBox.Top) < 0.1))
					{
						LiniaWym.RysujWgBBox2(new PointF(rBBox.Left, rBBox.Bottom),
							new PointF(rBBox.Left, rBBox.Top), s, rBBox,
							GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
					}
				}
			}			
			#endregion Prawa Krawedz Wymiary

			#endregion Wymiarowanie			
			#region Obrys
			// Closed polygon through every key point, the visible outline of the flight. penLinia
			// is kept and reused for every solid tread edge drawn below.
			GraphicsPath GP = new GraphicsPath();

			GP.AddLines(arrKeyPoints);
			GP.CloseFigure();

			Pen penLinia = new Pen(Podglad.KolorUzytk.Stopnie);
			penLinia.DashStyle = WzorLinii;
			g.DrawPath(penLinia, GP);
			#endregion Obrys
			#region Rys - Schody I - Spocz - Stopnie przed spoczniekm
			// Dash pattern 10 on, 2 off, measured in pen widths. This pen marks hidden edges:
			// tread parts under the stringers and the riser lines.
			Pen pRys = new Pen(Podglad.KolorUzytk.Stopnie);
			float [] pattern = {10, 2};
			pRys.DashPattern = pattern;

			SolidBrush b = new SolidBrush(Podglad.KolorUzytk.NumeracjaStopni);
			float stosunekElips = Opis.NumeracjaStopni.SzerCzcionki / Opis.NumeracjaStopni.WysCzcionki;			
			Font f = Opis.NumeracjaStopni.Czcionka;
			PointF p = new PointF(0, 0);
			// Near/Far alignment puts the bottom-left of each label at the origin. After the
			// translation below, that corner lands on the computed anchor, and any rotation turns
			// the label about it.
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;
			sf.LineAlignment = StringAlignment.Far;
			GraphicsPath r = new GraphicsPath();

			// The inset of each stringer is used only when that stringer is shown; a hidden
			// stringer gives 0, so the dashed tread shapes reach the outline. The value from index
			// 1 moves point 0's X by +, and the value from index 0 moves point 7's X by −.
			float gruboscLewejPoliczka = Policzki.PoliczkiCollection[0].WciecieNaStopnice;
			if(!Policzki.PoliczkiCollection[0].Pokaz)
				gruboscLewejPoliczka = 0;
			float gruboscPrawegPoliczka = Policzki.PoliczkiCollection[1].WciecieNaStopnice;
			if(!Policzki.PoliczkiCollection[1].Pokaz)
				gruboscPrawegPoliczka = 0;
			// Kept unscaled and multiplied by s at each use, like the step sizes read just below.
			float szerWyst = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

			PointF punkt1 = new PointF();
			PointF punkt2 = new PointF();
			PointF punkt3 = new PointF();
			PointF punkt4 = new PointF();
			float nosek = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Nosek;
			float gruboscPodstopnicy = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
			float szerStopPrzed = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
			float odstIgrubStopnia = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

			// One pass per tread before the landing; j = 0 is the tread at the start edge. With
			// LiczbaStopniPrzed = 0 nothing in this section is drawn.
			for(int j = 0; j < ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed; j++)
			{ 
				#region Rysowanie zakrytych czesci policzkow
				// Jezeli przed ostatnim stopniem
				if(j != ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1)
				{
					// Three-sided dashed shape between the stringer insets, starting at tread j's
					// front edge and rising by tread width plus SzerokoscPlus. CloseFigure
					// supplies the fourth side along the front edge. Example: width 25, plus 3, s
					// = 2 gives a height of 56.
					r.Reset();
					// Lewy policzek
					punkt1.X = arrKeyPoints[0].X + gruboscPrawegPoliczka * s;
					punkt1.Y = arrKeyPoints[0].Y - ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j;
					punkt2.X = punkt1.X;
					punkt2.Y = punkt1.Y - ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s -
						((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
					r.AddLine(punkt1, punkt2);
					
					punkt1.X = punkt2.X;
					punkt1.Y = punkt2.Y;
					punkt2.X = arrKeyPoints[7].X - gruboscLewejPoliczka * s;
					punkt2.Y = punkt1.Y;
					r.AddLine(punkt1, punkt2);

					punkt1.X = punkt2.X;
					punkt1.Y = punkt2.Y;
					punkt2.X = punkt1.X;
					punkt2.Y = punkt1.Y + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s +
						((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
					r.AddLine(punkt1, punkt2);
					r.CloseFigure();
					g.DrawPath(pRys, r);

					// Podstopnica
					if(((GarbeLor.Bieg2D)Biegi[0]).Stopien.IsPodstopnica)
					{
						// Riser lines run across the full width. The first sits nosek above the
						// tread edge and the second a further GruboscPodstopnicy above that.
						punkt3.X = arrKeyPoints[0].X;
						punkt3.Y = arrKeyPoints[0].Y - szerStopPrzed * s * j - nosek * s;
						punkt4.X = arrKeyPoints[7].X;
						punkt4.Y = punkt3.Y;
						g.DrawLine(pRys, punkt3, punkt4);
						// When nosek + GruboscPodstopnicy equals SzerokoscPlus exactly, the second
						// riser line falls on the top of the previous tread's dashed shape, so it
						// is drawn only for j = 0, where no previous tread exists.
						if(j == 0 || nosek + gruboscPodstopnicy !=
							odstIgrubStopnia)
						{
							punkt3.X = arrKeyPoints[0].X;
							punkt3.Y = arrKeyPoints[0].Y - szerStopPrzed * s * j
								- nosek * s - gruboscPodstopnicy * s;
							punkt4.X = arrKeyPoints[7].X;
							punkt4.Y = punkt3.Y;
							g.DrawLine(pRys, punkt3, punkt4);
						}						
					}
				}
				// Jezeli ostatni stopien
				if(j == ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1)
				{
					// The last tread before the landing uses the landing width instead of the
					// tread width, so its dashed shape covers the whole landing depth.
					r.Reset();
					// Lewy policzek
					punkt1.X = arrKeyPoints[0].X + gruboscPrawegPoliczka * s;
					punkt1.Y = arrKeyPoints[0].Y - ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j;
					punkt2.X = punkt1.X;
					punkt2.Y = punkt1.Y - ((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc * s -
						((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
					r.AddLine(punkt1, punkt2);
					
					punkt1.X = punkt2.X;
					punkt1.Y = punkt2.Y;
					punkt2.X = arrKeyPoints[7].X - gruboscLewejPoliczka * s;
					punkt2.Y = punkt1.Y;
					r.AddLine(punkt1, punkt2);

					punkt1.X = punkt2.X;
					punkt1.Y = punkt2.Y;
					punkt2.X = punkt1.X;
					punkt2.Y = punkt1.Y + ((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc * s +
						((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
					r.AddLine(punkt1, punkt2);
					r.CloseFigure();
					g.DrawPath(pRys, r);

					// Podstopnica
					if(((GarbeLor.Bieg2D)Biegi[0]).Stopien.IsPodstopnica)
					{
						punkt3.X = arrKeyPoints[0].X;
						punkt3.Y = arrKeyPoints[0].Y - szerStopPrzed * s * j - nosek * s;
						punkt4.X = arrKeyPoints[7].X;
						punkt4.Y = punkt3.Y;
						g.DrawLine(pRys, punkt3, punkt4);
						if(j == 0 || nosek + gruboscPodstopnicy !=
							odstIgrubStopnia)
						{
							punkt3.X = arrKeyPoints[0].X;
							punkt3.Y = arrKeyPoints[0].Y - szerStopPrzed * s * j
								- nosek * s - gruboscPodstopnicy * s;
							punkt4.X = arrKeyPoints[7].X;
							punkt4.Y = punkt3.Y;
							g.DrawLine(pRys, punkt3, punkt4);
						}						
					}

					// I ostatni spocznik
					if(((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa == 1)
					{
						#region Obrys spodnji spocznika
						// Linie wystajace
						if(!((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond)
						{
							// Dashed hidden edge between the stringer insets, SzerokoscPlus below
							// point 6.
							g.DrawLine(pRys, arrKeyPoints[0].X +
								gruboscPrawegPoliczka * s, arrKeyPoints[6].Y +
								((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s,
								arrKeyPoints[6].X - gruboscLewejPoliczka * s,
								arrKeyPoints[6].Y + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s);
							// Podstopnica
							if(((GarbeLor.Bieg2D)Biegi[0]).Stopien.IsPodstopnica)
							{
								punkt3.X = arrKeyPoints[0].X;
								punkt3.Y = arrKeyPoints[6].Y + odstIgrubStopnia * s - nosek * s;
								punkt4.X = arrKeyPoints[7].X;
								punkt4.Y = punkt3.Y;
								g.DrawLine(pRys, punkt3, punkt4);
								// Here j is still the outer index, LiczbaStopniPrzed − 1, so the j
								// = 0 case applies only when a single step precedes the landing.
								if(j == 0 || nosek + gruboscPodstopnicy !=
									odstIgrubStopnia)
								{
									punkt3.X = arrKeyPoints[0].X;
									punkt3.Y = arrKeyPoints[6].Y + odstIgrubStopnia * s - nosek * s
										- gruboscPodstopnicy * s;
									punkt4.X = arrKeyPoints[7].X;
									punkt4.Y = punkt3.Y;
									g.DrawLine(pRys, punkt3, punkt4);
								}						
							}
						}
						// Linie widoczne na biegu
						// Jezeli ostatni stopien nie na wysokosci spocznika
						if(!((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond)
						{
							// Solid visible edge across the full width at the same height as the
							// dashed line above.
							g.DrawLine(penLinia, arrKeyPoints[0].X, 
								arrKeyPoints[6].Y + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s,
								arrKeyPoints[6].X,
								arrKeyPoints[6].Y + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s);
						}
						#endregion Obrys spodnji spocznika
					}
				}
				#endregion Rysowanie zakrytych czesci policzkow				
				// Rysowanie dolnej linii policzka siegajacej policzkow
				// Linie poziome na obrysie
				g.DrawLine(penLinia, arrKeyPoints[0].X,
					arrKeyPoints[0].Y - ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j,
					arrKeyPoints[7].X,
					arrKeyPoints[0].Y - ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j);

				#region Numeracja
				if(Opis.NumeracjaStopni.Pokaz)
				{
					// KtoraKrawedz 1 anchors the label OdstepOdKrawPrawej outside point 0's X. Any
					// other value anchors it OdstepOdKrawLewej beyond point 7's X. Either way it
					// sits OdstepOdKrawStopnia above the tread edge.
					if(Opis.NumeracjaStopni.KtoraKrawedz == 1)
					{
						p.X = arrKeyPoints[0].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
						p.Y = arrKeyPoints[0].Y -
							((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j - 
							Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}
					else					
					{
						p.X = arrKeyPoints[7].X + 
							Opis.NumeracjaStopni.OdstepOdKrawLewej * s;

						p.Y = arrKeyPoints[7].Y -
							((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j -
							Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}

					// Translating first makes the following rotation turn the label about its
					// anchor rather than about the drawing origin.
					g.TranslateTransform(p.X, p.Y);										

					switch (Opis.NumeracjaStopni.ObrotTekstu)
					{
						case GarbeLor.enObrotTekstuOpisu.Normalnie:
							g.RotateTransform(0.0F);
							break;

						case GarbeLor.enObrotTekstuOpisu.DoGoryNogami:
							g.RotateTransform(180.0F);
							break;

						case GarbeLor.enObrotTekstuOpisu.Lewo:
							g.RotateTransform(-90.0F);
							break;

						case GarbeLor.enObrotTekstuOpisu.Prawo:
							g.RotateTransform(90.0F);
							break;
					}

					// Height label is the step number times the riser height, with two decimals.
					// Example: j = 2, height 17.5 gives "3 +52.50" when PokazKotyWys is set,
					// otherwise just "3".
					string stringKWys = string.Format("{0:F2}", (j + 1) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc);
					string stringNrStopnia = string.Format("{0:F0}", j + 1);
					string stringDoWys = string.Format("{0:F0}", j + 1) + " +" + stringKWys + "";
					if(Opis.NumeracjaStopni.PokazKotyWys)
						stringDoWys = stringNrStopnia + " +" + stringKWys + "";
					else
						stringDoWys = stringNrStopnia;

					g.DrawString(stringDoWys, f, b, new PointF(0, 0), sf);
					
					// Restores the coordinate system set at the start of the method, so the next
					// label is placed from the base system and not from this label's translated
					// and rotated one.
					UstawUkladWspolrz(c, g);
				}
				#endregion Numeracja
			}						
			#endregion	Rys - Schody I - Spocz - Stopnie przed spoczniekm
			#region Rys - Schody I - spocz - Sopnie za spoczniekm
			// Same distance as hwyjsciaZeSp: LiczbaStopniPrzed − 1 treads plus the landing. It
			// moves the start point up to the front edge of the first tread after the landing.
			float gruboscSpocznim = ((((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed -1) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s +
				((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc * s);
			PointF pPocz = new PointF(arrKeyPoints[0].X, arrKeyPoints[0].Y);

			pPocz.Y -= gruboscSpocznim;

			// When the last step lies at floor level, every step after the landing is drawn in the
			// loop. Otherwise the loop stops one short and the closing edge near point 6 is drawn
			// separately. Example: LiczbaStopniZa 4 gives 4 or 3 passes.
			int maxLiczbaStop;
			if(((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond)
				maxLiczbaStop = ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa;
			else
				maxLiczbaStop = ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 1;
			
			odstIgrubStopnia = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
			for(int j = 0; j < maxLiczbaStop; j++)
			{
				// Same dashed tread shape as before the landing, measured from pPocz instead of
				// point 0.
				r.Reset();
				// Lewy policzek
				punkt1.X = arrKeyPoints[0].X + gruboscPrawegPoliczka * s;
				punkt1.Y = pPocz.Y - ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j;
				punkt2.X = punkt1.X;
				punkt2.Y = punkt1.Y - ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s -
					((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
				r.AddLine(punkt1, punkt2);
				
				punkt1.X = punkt2.X;
				punkt1.Y = punkt2.Y;
				punkt2.X = arrKeyPoints[7].X - gruboscLewejPoliczka * s;
				punkt2.Y = punkt1.Y;
				r.AddLine(punkt1, punkt2);

				punkt1.X = punkt2.X;
				punkt1.Y = punkt2.Y;
				punkt2.X = punkt1.X;
				punkt2.Y = punkt1.Y + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s +
					((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s;
				r.AddLine(punkt1, punkt2);
				r.CloseFigure();
				g.DrawPath(pRys, r);

				// Podstopnica
				if(((GarbeLor.Bieg2D)Biegi[0]).Stopien.IsPodstopnica)
				{
					punkt3.X = arrKeyPoints[0].X;
					punkt3.Y = pPocz.Y - szerStopPrzed * s * j - nosek * s;
					punkt4.X = arrKeyPoints[7].X;
					punkt4.Y = punkt3.Y;
					g.DrawLine(pRys, punkt3, punkt4);
					// No j = 0 exception here: the landing's dashed shape ends SzerokoscPlus above
					// pPocz, so the coincidence rule holds for the first step after the landing as
					// well.
					if(nosek + gruboscPodstopnicy !=
						odstIgrubStopnia)
					{
						punkt3.X = arrKeyPoints[0].X;
						punkt3.Y = pPocz.Y - szerStopPrzed * s * j
							- nosek * s - gruboscPodstopnicy * s;
						punkt4.X = arrKeyPoints[7].X;
						punkt4.Y = punkt3.Y;
						g.DrawLine(pRys, punkt3, punkt4);
					}						
				}
                
				// Linie poziome na obrysie
				g.DrawLine(penLinia, arrKeyPoints[0].X,
					arrKeyPoints[0].Y - gruboscSpocznim - ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j,
					arrKeyPoints[7].X,
					arrKeyPoints[0].Y - gruboscSpocznim - ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j);

				// Jezeli ostatni stopien biegu i nie ma stopnia lezacego w wysokosci spoczniki
				if(j == maxLiczbaStop - 1 && !((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond)
				{
					g.DrawLine(pRys, arrKeyPoints[0].X +
						gruboscPrawegPoliczka * s, arrKeyPoints[6].Y +
						((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s,
						arrKeyPoints[6].X - gruboscLewejPoliczka * s,
						arrKeyPoints[6].Y + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s);
					// Linie poziome na obrysie
					g.DrawLine(penLinia, arrKeyPoints[0].X,
						arrKeyPoints[6].Y + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s,
						arrKeyPoints[6].X,
						arrKeyPoints[6].Y + ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus * s);

					// Podstopnica
					if(((GarbeLor.Bieg2D)Biegi[0]).Stopien.IsPodstopnica)
					{
						punkt3.X = arrKeyPoints[0].X;
						punkt3.Y = pPocz.Y - szerStopPrzed * s * (j + 1) - nosek * s;
						punkt4.X = arrKeyPoints[7].X;
						punkt4.Y = punkt3.Y;
						g.DrawLine(pRys, punkt3, punkt4);
						if(j == 0 || nosek + gruboscPodstopnicy !=
							odstIgrubStopnia)
						{
							punkt3.X = arrKeyPoints[0].X;
							punkt3.Y = pPocz.Y - szerStopPrzed * s * (j + 1)
								- nosek * s - gruboscPodstopnicy * s;
							punkt4.X = arrKeyPoints[7].X;
							punkt4.Y = punkt3.Y;
							g.DrawLine(pRys, punkt3, punkt4);
						}						
					}
				}

				#region Numeracja
				if(Opis.NumeracjaStopni.Pokaz)
				{
					// Label anchors mirror those before the landing, shifted up by
					// gruboscSpocznim.
					if(Opis.NumeracjaStopni.KtoraKrawedz == 1)
					{
						p.X = arrKeyPoints[0].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
						p.Y = arrKeyPoints[0].Y -
							gruboscSpocznim -
							((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j -
							Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}
					else					
					{
						p.X = arrKeyPoints[7].X + 
							Opis.NumeracjaStopni.OdstepOdKrawLewej * s;

						p.Y = arrKeyPoints[7].Y -
							gruboscSpocznim -
							((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s * j -
							Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}

					g.TranslateTransform(p.X, p.Y);										

					switch (Opis.NumeracjaStopni.ObrotTekstu)
					{
						case GarbeLor.enObrotTekstuOpisu.Normalnie:
							g.RotateTransform(0.0F);
							break;

						case GarbeLor.enObrotTekstuOpisu.DoGoryNogami:
							g.RotateTransform(180.0F);
							break;

						case GarbeLor.enObrotTekstuOpisu.Lewo:
							g.RotateTransform(-90.0F);
							break;

						case GarbeLor.enObrotTekstuOpisu.Prawo:
							g.RotateTransform(90.0F);
							break;
					}

					// Numbering continues after the steps before the landing. Example:
					// LiczbaStopniPrzed 5, j = 0 gives step 6 with height 6 × riser height.
					string stringKWys = string.Format("{0:F2}",
						(((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed + j + 1) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc);
					string stringNrStopnia = string.Format("{0:F0}",
						((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed + j + 1);
					string stringDoWys = string.Format("{0:F0}", j + 1) + " +" + stringKWys + "";
					if(Opis.NumeracjaStopni.PokazKotyWys)
						stringDoWys = stringNrStopnia + " +" + stringKWys + "";
					else
						stringDoWys = stringNrStopnia;

					g.DrawString(stringDoWys, f, b, new PointF(0, 0), sf);
					
					UstawUkladWspolrz(c, g);
				}
				#endregion Numeracja
			}						
			#endregion Rys - Schody I - spocz - Sopnie za spoczniekm
			#region Rys - Schody I - spocz - Policzki
			#region Rysowanie osi policzkow schodow
			// oPol ends up as a reusable path that is cleared and refilled for each visible
			// stringer outline below.
			GraphicsPath oPol = new GraphicsPath();

			oPol.AddLines(new PointF[]{arrKeyPoints_OsiePoliczkow[7], arrKeyPoints_OsiePoliczkow[6]});

			oPol.Reset();
			oPol.AddLines(new PointF[]{arrKeyPoints_OsiePoliczkow[0], arrKeyPoints_OsiePoliczkow[1]});

			#endregion Rysowanie osi policzkow schodow
			#region Rysowanie obrysow schodow
			if(Policzki.PoliczkiCollection[0].Pokaz)
			{
				oPol.Reset();
				oPol.AddLines(arrKeyPoints_PoliczekZewn);
				oPol.CloseFigure();
				Pen penPoliczek = new Pen(Podglad.KolorUzytk.Policzki);
				penPoliczek.DashStyle = WzorLinii;
				// Tracing the path first in the background colour blanks the earlier tread lines
				// along it, so the gaps of a dashed WzorLinii show background and not lines
				// underneath.
				g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), oPol);
				g.DrawPath(penPoliczek, oPol);
			}
			if(Policzki.PoliczkiCollection[1].Pokaz)
			{
				oPol.Reset();
				oPol.AddLines(arrKeyPoints_PoliczekWewn);
				oPol.CloseFigure();
				Pen penPoliczek = new Pen(Podglad.KolorUzytk.Policzki);
				penPoliczek.DashStyle = WzorLinii;
				g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), oPol);
				g.DrawPath(penPoliczek, oPol);
			}
			#endregion Rysowanie obrysow schodow
			#endregion Rys - Schody I - spocz - Policzki
			#region Rys - Schody I - spocz - Porecze
			#region Rysowanie osi porecza schodow
			// oPor is likewise reset and refilled for each visible handrail outline.
			GraphicsPath oPor = new GraphicsPath();

			oPor.AddLines(new PointF[]{arrKeyPoints_OsiePoreczy[7], arrKeyPoints_OsiePoreczy[6]});

			oPor.Reset();
			oPor.AddLines(new PointF[]{arrKeyPoints_OsiePoreczy[0], arrKeyPoints_OsiePoreczy[1]});

			#endregion Rysowanie osi porecza schodow
			#region Rysowanie obrysow schodow
			// Lewe porecze
			if(Porecze.PoreczeCollection[0].Pokaz)
			{
				oPor.Reset();
				oPor.AddLines(arrKeyPoints_PoreczZewn);
				oPor.CloseFigure();
				Pen penPor = new Pen(Podglad.KolorUzytk.Porecze);
				penPor.DashStyle = WzorLinii;
				// With UkryjLinie set, the handrail interior is filled with the background colour,
				// hiding the tread lines beneath it before the outline is drawn.
				if(Porecze.UkryjLinie)
				{
					g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), oPor);
					g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), oPor);
					g.DrawPath(penPor, oPor);
				}
				else
				{
					g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), oPor);
					g.DrawPath(penPor, oPor);
				}
			}
			// Prawe porecze
			if(Porecze.PoreczeCollection[1].Pokaz)
			{
				oPor.Reset();
				oPor.AddLines(arrKeyPoints_PoreczWewn);
				oPor.CloseFigure();
				Pen penPor = new Pen(Podglad.KolorUzytk.Porecze);
				penPor.DashStyle = WzorLinii;
				if(Porecze.UkryjLinie)
				{
					g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), oPor);
					g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), oPor);
					g.DrawPath(penPor, oPor);
				}
				else
				{
					g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), oPor);
					g.DrawPath(penPor, oPor);
				}
			}
			#endregion Rysowanie obrysow porecza schodow
			#endregion Rys - Schody I - spocz - Porecze
			#region Rys - Schody - I - spocz - Linia Biegu i Przekroju	
			// Walking line starts on point 7's edge, moved sideways by OdstepOdKrawZewn. Its end
			// is placed from point 6, and for a triangle head it is pulled back by the head height
			// so the apex reaches point 6.
			if(LiniaBiegu.Pokaz)
			{
				PointF[] kPunkt;
				kPunkt = new PointF[2];
				// Punkt poczatkowy
				kPunkt[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
				kPunkt[0].Y = arrKeyPoints[7].Y;
				// Punkt koncowy			
				if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.DwieLinie)
				{
					kPunkt[1].X = kPunkt[0].X;
					kPunkt[1].Y = arrKeyPoints[6].Y;
				}
				else if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.Trojkat)
				{
					kPunkt[1].X = kPunkt[0].X;
					kPunkt[1].Y = arrKeyPoints[6].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
				}

				// End pulled back by SzerokoscPlus, plus one tread when the last step is at floor
				// level. Example: point 6 Y 100, s = 1, plus 3, tread 25, triangle height 10 gives
				// an end at 113, or 138 with the floor-level step.
				if(((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond)
					kPunkt[1].Y += ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s + szerWyst * s;
				else
					kPunkt[1].Y += szerWyst * s;
				
				// Zapamietanie punktow linii
				for(int k = 0; k < 2; k++)
				{
					// Stored end points are shared through Podglad for use outside this method.
					// The array must hold at least two points.
					Podglad.arrKeyPoints_LiniaBiegu[k].X = kPunkt[k].X;
					Podglad.arrKeyPoints_LiniaBiegu[k].Y = kPunkt[k].Y;
				}

				// Typ linii biegu - typ klasyczny
				if(LiniaBiegu.SposobRysowania == GarbeLor.enTypLBiegu.PrzezCalaDlugosc ||
					(LiniaBiegu.SposobRysowania == 
						GarbeLor.enTypLBiegu.UwzgledniajSpoczniki &&
						TypSchodow == GarbeLor.enTypSchodow.I_BezSpocznika))
				{
					GraphicsPath grot = new GraphicsPath();
					GraphicsPath liniaPomocnicza = new GraphicsPath();

					// Rysowanie grotu strzalki
					if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.DwieLinie)
					{
						// Open head: two legs from the tip at kPunkt[1] to points one head height
						// further down (greater Y) and half the head width to each side.
						PointF p1 = new PointF(0, 0);
						PointF p2 = new PointF(0, 0);

						p1.X = kPunkt[1].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p1.Y = kPunkt[1].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
						p2.X = kPunkt[1].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p2.Y = p1.Y;
						grot.AddLine(kPunkt[1], p1);
						grot.AddLine(kPunkt[1], p2);
					}
					else if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.Trojkat)
					{
						// Triangle head: the base runs through kPunkt[1] and the apex is one head
						// height above it (smaller Y).
						PointF p1 = new PointF(0, 0);
						PointF p2 = new PointF(0, 0);
						PointF p3 = new PointF(0, 0);

						p1.X = kPunkt[1].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p1.Y = kPunkt[1].Y;
						p2.X = kPunkt[1].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p2.Y = p1.Y;
						
						p3.X = kPunkt[1].X;
						p3.Y = kPunkt[1].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
						grot.AddLines(new PointF[] {p1, p2, p3});
						grot.CloseFigure();

						if(LiniaBiegu.GrotStrzalki.Wypelnienie)
							g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), grot);
					}

					// Linia biegu
					GraphicsPath linia = new GraphicsPath();
					Pen penLBiegu = new Pen(Podglad.KolorUzytk.LiniaBiegu);
					penLBiegu.DashStyle = WzorLinii;

					// Rysowanie linii przerywanej(przekroju)
					if(LiniePrzekroju.Pokaz)
					{
						// Rysowanie grotu strzalki
						if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.DwieLinie)
						{
							PointF p1 = new PointF(0, 0);
							PointF p2 = new PointF(0, 0);
							PointF p3 = new PointF(0, 0);
							float odstWrzuc = 0;

							// Only the lower section-line position gets a marker. Its Y is the
							// section line's first point moved along the section angle by the
							// horizontal distance to the walking line, with degrees converted to
							// radians. Example: 20 + 10 at 45° gives 30.
							if(LiniePrzekroju.PolozenieWgBiegu == 
								GarbeLor.enPolozenieLPrzekr.Dolne)
							{
								odstWrzuc = (LiniaBiegu.OdstepOdKrawWewn * s + 
									(Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X)) *
									(float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180);

								p1.X = kPunkt[0].X;
								p1.Y = LiniePrzekroju.arrKeyPoints[0].Y + odstWrzuc;
								p2.X = p1.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
								p2.Y = p1.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
								p3.X = p1.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
								p3.Y = p2.Y;
								liniaPomocnicza.AddLine(p1, p2);
								liniaPomocnicza.AddLine(p1, p3);
							}

							// In any other position the helper path stays empty, and drawing it
							// has no effect.
							g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), liniaPomocnicza);
							g.DrawPath(penLBiegu, liniaPomocnicza);

							linia.AddLines(kPunkt);
							g.DrawPath(penLBiegu, linia);
						}
						else if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.Trojkat)
						{
							PointF p1 = new PointF(0, 0);
							PointF p2 = new PointF(0, 0);
							PointF p3 = new PointF(0, 0);
							float odstWrzuc = 0;

							if(LiniePrzekroju.PolozenieWgBiegu == 
								GarbeLor.enPolozenieLPrzekr.Dolne)
							{
								odstWrzuc = (LiniaBiegu.OdstepOdKrawWewn * s + 
									(Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X)) *
									(float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180);

								p1.X = kPunkt[0].X;
								p1.Y = LiniePrzekroju.arrKeyPoints[0].Y + odstWrzuc;
								p2.X = p1.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
								p2.Y = p1.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
								p3.X = p1.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
								p3.Y = p2.Y;
								liniaPomocnicza.AddLines(new PointF[] {p2, p3, p1});
								liniaPomocnicza.CloseFigure();

								if(LiniaBiegu.GrotStrzalki.Wypelnienie)
									g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
										liniaPomocnicza);
							}

							g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), liniaPomocnicza);
							g.DrawPath(penLBiegu, liniaPomocnicza);

							if(LiniePrzekroju.PolozenieWgBiegu == 
								GarbeLor.enPolozenieLPrzekr.Dolne)
							{
								// The line is split around the section triangle: from the start up
								// to the triangle's base (p2.Y), then from its tip (p1.Y) to the
								// end. The line therefore never crosses the marker.
								linia.AddLine(kPunkt[0].X, kPunkt[0].Y, kPunkt[0].X, p2.Y);
								g.DrawPath(penLBiegu, linia);

								linia.Reset();
								linia.AddLine(kPunkt[0].X, p1.Y, kPunkt[1].X, kPunkt[1].Y);
								g.DrawPath(penLBiegu, linia);
							}
							else
							{
								linia.AddLines(kPunkt);
								g.DrawPath(penLBiegu, linia);
							}
						}
					}
					else
					{
						linia.AddLines(kPunkt);
						g.DrawPath(penLBiegu, linia);
					}

					// Malowanie grotu strzalki
					g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), grot);
					g.DrawPath(penLBiegu, grot);

					// Rysowanie punktu zaczepienia linii
					float promien = LiniaBiegu.PunktZaczepienia.Promien;					
					// Anchor circle of radius promien × s centred on the start of the line, filled
					// or outlined as configured.
					PointF pZaczep = new Point(0, 0);

					pZaczep.X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
					pZaczep.Y = arrKeyPoints[7].Y;
					if(LiniaBiegu.PunktZaczepienia.Wypelnienie)
						g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
							pZaczep.X - promien * s, pZaczep.Y - promien * s, promien * 2 * s,
							promien * 2 * s);
					else
						g.DrawEllipse(penLBiegu,
							pZaczep.X - promien * s, pZaczep.Y - promien * s, promien * 2 * s,
							promien * 2 * s);
				}
				// Typ linii uwzgledniajacy spoczniki
				else if(LiniaBiegu.SposobRysowania == 
					GarbeLor.enTypLBiegu.UwzgledniajSpoczniki &&
					TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
				{
					// Segmented line: a first segment over the steps before the landing and a
					// second from the landing's far side to the usual end, with no line across the
					// landing itself.
					PointF[] kPunkt2;
					kPunkt2 = new PointF[4];
					GraphicsPath linia2 = new GraphicsPath();
					// Punkt pierwszy-pocz
					kPunkt2[0].X = arrKeyPoints[7].X + LiniaBiegu.OdstepOdKrawZewn * s;
					kPunkt2[0].Y = arrKeyPoints[7].Y;
					// Punkt drugi-na wysokosci początku stopni przed spocznikiem
					kPunkt2[1].X = kPunkt2[0].X;
					if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.DwieLinie)
					{
						// End of the first segment sits LiczbaStopniPrzed − 1 treads above the
						// start, moved down by the head height for a triangle. Example: start Y
						// 500, 5 steps, tread 25, s = 1 gives 400 for the open head.
						kPunkt2[1].Y = kPunkt[0].Y - 
							(((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s;
					}
					else if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.Trojkat)
					{
						kPunkt2[1].Y = kPunkt[0].Y - 
							(((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s +
							LiniaBiegu.GrotStrzalki.Wysokosc * s;
					}
					// Punkt trzeci-koniec spocznika
					kPunkt2[2].X = kPunkt2[0].X;
					// Start of the second segment also adds the landing width. With the numbers
					// above and landing 100, it sits at 300.
					kPunkt2[2].Y = kPunkt[0].Y - 
						(((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc * s -
						((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc * s;
					// Punkt czwarty
					kPunkt2[3].X = kPunkt2[0].X;
					if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.DwieLinie)
					{
						kPunkt2[3].Y = kPunkt[1].Y;
					}
					else if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.Trojkat)
					{
						kPunkt2[3].Y = kPunkt[1].Y;
					}

					// Rysowanie grotu strzalki
					GraphicsPath grot = new GraphicsPath();
					GraphicsPath liniaPomocnicza = new GraphicsPath();
					// Heads are built at the segment end. X comes from kPunkt[1], which has the
					// same X as every kPunkt2 point.
					if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.DwieLinie)
					{
						PointF p1 = new PointF(0, 0);
						PointF p2 = new PointF(0, 0);

						p1.X = kPunkt[1].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p1.Y = kPunkt2[1].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
						p2.X = kPunkt[1].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p2.Y = p1.Y;
						grot.AddLine(kPunkt2[1], p1);
						grot.AddLine(kPunkt2[1], p2);
					}
					else if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.Trojkat)
					{
						PointF p1 = new PointF(0, 0);
						PointF p2 = new PointF(0, 0);
						PointF p3 = new PointF(0, 0);

						p1.X = kPunkt[1].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p1.Y = kPunkt2[1].Y;
						p2.X = kPunkt[1].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p2.Y = p1.Y;
						
						p3.X = kPunkt[1].X;
						p3.Y = kPunkt2[1].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
						grot.AddLines(new PointF[] {p1, p2, p3});
						grot.CloseFigure();

						// Here an unfilled triangle is painted in the background colour, so lines
						// beneath do not show through its interior.
						if(LiniaBiegu.GrotStrzalki.Wypelnienie)
							g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), grot);
						else
							g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), grot);
					}

					// Linia biegu
					linia2.AddLine(kPunkt2[0], kPunkt2[1]);
					Pen penLBiegu = new Pen(Podglad.KolorUzytk.LiniaBiegu);
					penLBiegu.DashStyle = WzorLinii;

					g.DrawPath(penLBiegu, linia2);
					g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), grot);
					g.DrawPath(penLBiegu, grot);

					// Rysowanie punktu zaczepienia linii
					float promien = LiniaBiegu.PunktZaczepienia.Promien;					
					PointF pZaczep = new Point(0, 0);
					pZaczep = kPunkt2[0];
					if(LiniaBiegu.PunktZaczepienia.Wypelnienie)
						g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
							pZaczep.X - promien * s, pZaczep.Y - promien * s, promien * 2 * s,
							promien * 2 * s);
					else
						g.DrawEllipse(penLBiegu,
							pZaczep.X - promien * s, pZaczep.Y - promien * s, promien * 2 * s,
							promien * 2 * s);

					// Paths are cleared so the second segment and its head start from empty
					// geometry.
					linia2.Reset();
					grot.Reset();

					// Drugi grot strzalki
					if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.DwieLinie)
					{
						PointF p1 = new PointF(0, 0);
						PointF p2 = new PointF(0, 0);

						p1.X = kPunkt[1].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p1.Y = kPunkt2[3].Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
						p2.X = kPunkt[1].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p2.Y = p1.Y;
						grot.AddLine(kPunkt[1], p1);
						grot.AddLine(kPunkt[1], p2);
					}
					else if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.Trojkat)
					{
						PointF p1 = new PointF(0, 0);
						PointF p2 = new PointF(0, 0);
						PointF p3 = new PointF(0, 0);

						p1.X = kPunkt[1].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p1.Y = kPunkt2[3].Y;
						p2.X = kPunkt[1].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
						p2.Y = p1.Y;
						
						p3.X = kPunkt[1].X;
						p3.Y = kPunkt[1].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
						grot.AddLines(new PointF[] {p1, p2, p3});
						grot.CloseFigure();

						if(LiniaBiegu.GrotStrzalki.Wypelnienie)
							g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu), grot);
						else
							g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo), grot);
					}

					// Linia biegu
					linia2.AddLine(kPunkt2[2], kPunkt2[3]);
					penLBiegu = new Pen(Podglad.KolorUzytk.LiniaBiegu);
					penLBiegu.DashStyle = WzorLinii;

					g.DrawPath(penLBiegu, linia2);
					g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), grot);
					g.DrawPath(penLBiegu, grot);

					pZaczep = kPunkt2[2];
					if(LiniaBiegu.PunktZaczepienia.Wypelnienie)
						g.FillEllipse(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
							pZaczep.X - promien * s, pZaczep.Y - promien * s, promien * 2 * s,
							promien * 2 * s);
					else
						g.DrawEllipse(penLBiegu,
							pZaczep.X - promien * s, pZaczep.Y - promien * s, promien * 2 * s,
							promien * 2 * s);

					linia2.Reset();
					grot.Reset();

					// Linia przekroju
					if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.DwieLinie)
					{
						if(LiniePrzekroju.Pokaz)
						{
							PointF p1 = new PointF(0, 0);
							PointF p2 = new PointF(0, 0);
							PointF p3 = new PointF(0, 0);
							float odstWrzuc = 0;

							if(LiniePrzekroju.PolozenieWgBiegu == 
								GarbeLor.enPolozenieLPrzekr.Dolne)
							{
								odstWrzuc = (LiniaBiegu.OdstepOdKrawWewn * s + 
									(Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X)) *
									(float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180);

								p1.X = kPunkt[0].X;
								p1.Y = LiniePrzekroju.arrKeyPoints[0].Y + odstWrzuc;
								p2.X = p1.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
								p2.Y = p1.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
								p3.X = p1.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
								p3.Y = p2.Y;
								liniaPomocnicza.AddLine(p1, p2);
								liniaPomocnicza.AddLine(p1, p3);
							}
						}
					}
					else if(LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.Trojkat)
					{
						if(LiniePrzekroju.Pokaz)
						{
							PointF p1 = new PointF(0, 0);
							PointF p2 = new PointF(0, 0);
							PointF p3 = new PointF(0, 0);
							float odstWrzuc = 0;

							if(LiniePrzekroju.PolozenieWgBiegu == 
								GarbeLor.enPolozenieLPrzekr.Dolne)
							{
								odstWrzuc = (LiniaBiegu.OdstepOdKrawWewn * s + 
									(Podglad.arrKeyPoints_MaxObrys[0].X - arrKeyPoints[0].X)) *
									(float)Math.Tan(LiniePrzekroju.KatLiniiWrzucie * (float)Math.PI / 180);

								p1.X = kPunkt[0].X;
								p1.Y = LiniePrzekroju.arrKeyPoints[0].Y + odstWrzuc;
								p2.X = p1.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
								p2.Y = p1.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s;
								p3.X = p1.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s;
								p3.Y = p2.Y;
								liniaPomocnicza.AddLines(new PointF[] {p2, p3, p1});
								liniaPomocnicza.CloseFigure();
																
								if(LiniaBiegu.GrotStrzalki.Wypelnienie)
									g.FillPath(new SolidBrush(Podglad.KolorUzytk.LiniaBiegu),
										liniaPomocnicza);
								else
									g.FillPath(new SolidBrush(Podglad.KolorUzytk.Tlo),
										liniaPomocnicza);
							}
						}
					}
					if(LiniePrzekroju.Pokaz)
					{
						g.DrawPath(new Pen(Podglad.KolorUzytk.Tlo), liniaPomocnicza);
						g.DrawPath(penLBiegu, liniaPomocnicza);
					}
				}
			}
			#endregion Rys - Schody - I - spocz - Linia Biegu i Przekroju
			#region Rysowanie Otworu Na Kondygnacji
			// Floor opening drawn as a rectangle whose top-left corner is point 6 of the maximal
			// outline. Width is WymSrodk × s and height WymDolny × s, growing toward larger Y,
			// with the shared penOtwor pen.
			if(OS.Pokaz)
			{
				RectangleF r2 = new RectangleF();
				r2.X = Podglad.arrKeyPoints_MaxObrys[6].X;
				r2.Y = Podglad.arrKeyPoints_MaxObrys[6].Y;
				r2.Width = OS.WymSrodk * s;
				r2.Height = OS.WymDolny * s;
				g.DrawRectangle(GarbeLor.cOtworWstropie.penOtwor, r2.X, r2.Y, r2.Width, r2.Height);
			}
			#endregion Rysowanie Otworu Na Kondygnacji
		}
		#endregion Rys - Schody I - Spocz
		#endregion Rysowanie Konstrukcji
		#endregion Rzutowanie
	}
}
