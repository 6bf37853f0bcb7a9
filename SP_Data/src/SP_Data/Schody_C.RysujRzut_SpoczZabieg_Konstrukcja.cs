/*
 * Draws a complete plan view of a stair with a straight run, a landing-shaped block, a set of
 * winder steps and a final run onto a GDI+ Graphics. The shapes drawn are dimension lines, the
 * outline, dashed step outlines with riser lines, step numbers with cumulative heights, the winder
 * path, stringers, handrails, the walking line with its arrowheads and section-line markers, and
 * an axis symbol. Inputs are key-point arrays already in drawing units; model lengths are
 * multiplied by s wherever they are added to them. The method reads shared objects (Biegi[0],
 * Spoczniki[2], Zabiegi[0], Podglad, Opis) and rewrites the shared c2dGeometry list,
 * Podglad.arrKeyPoints_LiniaBiegu and gsPanOrigin. Each text label temporarily changes the
 * transform and must rebuild the base transform and mirror afterwards, so later drawing keeps the
 * same coordinates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using GarbeLor;
using meldeFen;
using RaldeRio.Cad2d;

namespace SP_Data
{
	public partial class Schody_C :  Schody2D, ISerializable
	{
		#region Rysowanie Rzutu Schodów z Płaszczyną Rzutu na Spoczynku - wersja ze wszystkimi zabiegami 
		public void RysujRzut_SpoczZabieg_Konstrukcja(Rectangle c, Graphics g, float s, System.Drawing.Drawing2D.DashStyle WzorLinii,
			PointF[] arrKeyPoints, PointF[] arrKeyPoints_OsiePoliczkow, PointF[] arrKeyPoints_PoliczekZewn, PointF[] arrKeyPoints_PoliczekWewn, 
			PointF[] arrKeyPoints_OsiePoreczy, PointF[] arrKeyPoints_PoreczZewn, PointF[] arrKeyPoints_PoreczWewn )
		{
			#region Wstępne deklaracje

			// Usable width with a 2-pixel margin. It is also the mirror offset for left-turning
			// stairs and the x of the right dimension line.
			int w = c.Width - 2;
			int h;
			// In preview mode the toolbar height is removed, so bottom dimension lines sit above
			// it. For example, c.Height 600 with a toolbar of 30 gives h = 568, while printing
			// gives 598.
			if ( TrybRysowania == enTrybRysowania.Print )
			{
				h = c.Height - 2;
			}
			else
			{
				h = c.Height - PreviewFormToolbarHeight - 2;
			}
			#endregion

			#region Wymiary całkowite - na podstawie extents punktów wyposażenia schodów
			// Dimension lines are drawn before UstawUkladWspolrz and before the mirror transform
			// below, so this method's left-hand flip does not apply to them and their text is
			// never mirrored.
			if ( Podglad.PokazLinieWymiar )
			{
				// Inicjalizacja właściwości Linii Wymiarowej
				Podglad.LiniaWym.PedzelTlaTekstuWym = new SolidBrush( Podglad.KolorUzytk.Tlo );
				// A new brush, pen and font are assigned to the shared dimension-line object on
				// every call, so it always uses the current user colours and font settings.
				Podglad.LiniaWym.Pedzel = new SolidBrush( Podglad.KolorUzytk.LinieWymiarowe );
				Podglad.LiniaWym.Pioro = new Pen( Podglad.KolorUzytk.LinieWymiarowe );
				FontFamily fontFamily = new FontFamily( Podglad.CzcionkaWymiar );
				// The GDI+ Font constructor throws when a family lacks the requested style, so the
				// styles are probed in order: Regular, then Bold, with Italic as the last resort.
				if ( fontFamily.IsStyleAvailable( FontStyle.Regular ) )
				{ Podglad.LiniaWym.Czcionka = new Font( Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Regular ); }
				else if ( fontFamily.IsStyleAvailable( FontStyle.Bold ) )
				{ Podglad.LiniaWym.Czcionka = new Font( Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Bold ); }
				else
				{ Podglad.LiniaWym.Czcionka = new Font( Podglad.CzcionkaWymiar, Podglad.WysCzcionkiWymiar, FontStyle.Italic ); }

				// ptStart and ptEnd are reused for every dimension. One coordinate comes from the
				// outline key points and the other is a fixed distance from the control edge.
				PointF ptStart = new PointF( 0, 0 );
				PointF ptEnd = new PointF( 0, 0 );
				//Uwaga ptStart i ptEnd to 2 punkty tworzące linię wymiarową, wyznaczone przez 
				// 2 punkty graniczne o skrajnych współrzędnych

				///////////// Wymiar górny
				ptStart.X = Podglad.arrKeyPoints_MaxObrys[ 6 ].X;
				// Top row: a horizontal dimension OdstepOdKrawKonrolki below the top edge,
				// spanning the x of outline point 6 to outline point 5.
				ptStart.Y = Podglad.LiniaWym.OdstepOdKrawKonrolki;
				ptEnd.X = Podglad.arrKeyPoints_MaxObrys[ 5 ].X;
				ptEnd.Y = ptStart.Y;
				Podglad.LiniaWym.Rysuj( c, g, s, ptStart, ptEnd, KierunekBiegu );

				// This line and the next two share y = h − offset. Together they split the bottom
				// row into three consecutive pieces: outline points 7→0, 0→3 and 3→4.
				ptStart.X = Podglad.arrKeyPoints_MaxObrys[ 7 ].X;
				ptStart.Y = h - Podglad.LiniaWym.OdstepOdKrawKonrolki;
				ptEnd.X = Podglad.arrKeyPoints_MaxObrys[ 0 ].X;
				ptEnd.Y = ptStart.Y;
				Podglad.LiniaWym.Rysuj( c, g, s, ptStart, ptEnd, KierunekBiegu );

				///////////// Wymiar dolny
				ptStart.X = Podglad.arrKeyPoints_MaxObrys[ 0 ].X;
				ptStart.Y = h - Podglad.LiniaWym.OdstepOdKrawKonrolki;
				ptEnd.X = Podglad.arrKeyPoints_MaxObrys[ 3 ].X;
				ptEnd.Y = ptStart.Y;
				Podglad.LiniaWym.Rysuj( c, g, s, ptStart, ptEnd, KierunekBiegu );

				ptStart.X = Podglad.arrKeyPoints_MaxObrys[ 3 ].X;
				ptStart.Y = h - Podglad.LiniaWym.OdstepOdKrawKonrolki;
				ptEnd.X = Podglad.arrKeyPoints_MaxObrys[ 4 ].X;
				ptEnd.Y = ptStart.Y;
				Podglad.LiniaWym.Rysuj( c, g, s, ptStart, ptEnd, KierunekBiegu );

				///////////// Wymiar lewy
				ptStart.X = Podglad.LiniaWym.OdstepOdKrawKonrolki;
				// Vertical dimensions use y from arrKeyPoints_MaxObrysWymiar, while the horizontal
				// ones above use x from arrKeyPoints_MaxObrys. The left one runs at x = offset
				// from point 7 to point 6.
				ptStart.Y = Podglad.arrKeyPoints_MaxObrysWymiar[ 7 ].Y;
				ptEnd.X = ptStart.X;
				ptEnd.Y = Podglad.arrKeyPoints_MaxObrysWymiar[ 6 ].Y;
				Podglad.LiniaWym.Rysuj( c, g, s, ptStart, ptEnd, KierunekBiegu );

				///////////// Wymiar prawy
				ptStart.X = w - Podglad.LiniaWym.OdstepOdKrawKonrolki;
				// Right vertical dimension at w − offset, spanning MaxObrysWymiar points 4 to 5.
				ptStart.Y = Podglad.arrKeyPoints_MaxObrysWymiar[ 4 ].Y;
				ptEnd.X = ptStart.X;
				ptEnd.Y = Podglad.arrKeyPoints_MaxObrysWymiar[ 5 ].Y;
				Podglad.LiniaWym.Rysuj( c, g, s, ptStart, ptEnd, KierunekBiegu );
			}
			#endregion

			// Bounding box of the dimension outline. Every RysujWgBBox2 call below receives it as
			// the frame that its points are fitted into.
			RectangleF szrRectWsp = GetBBox( Podglad.arrKeyPoints_MaxObrysWymiar );
			// Sets up the base coordinate system. It must come before the mirror, because the
			// mirror is composed on top of it and later resets rebuild the same pair in the same
			// order.
			UstawUkladWspolrz( c, g );

			#region Lustrzane Odbicie jeżeli Bieg lewy

			// Translate-then-scale maps each x to w − x. For example, with w = 500 a point at x =
			// 100 lands at 400. Every text label below undoes this locally so the digits do not
			// read backwards.
			if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
			{
				g.TranslateTransform( w, 0 );
				g.ScaleTransform( -1, 1 );
			}

			#endregion

			#region Deklaracje Istotnych Zmiennych

			// These lengths are multiplied by s, so they are in drawing units like the key points
			// they are added to.
			float szerStopnia = ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s;
			float szerSpocz = ( ( Bieg2D ) Biegi[ 0 ] ).Szerokosc * s;
			float szerPrzed = ( ( Spocznik2D ) Spoczniki[ 2 ] ).SzerDodatkowaPrzed;
			float szerDodZa = ( ( Spocznik2D ) Spoczniki[ 2 ] ).SzerDodatkowaZa * s;
			// dlGl1 counts the steps before the landing minus one. dlGorna1 is that run's length
			// on screen. For example, 5 steps of width 25 at s = 2 give 4·50 = 200.
			float dlGl1 = ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniPrzed - 1;
			float dlGorna1 = dlGl1 * szerStopnia;
			float dlGl2 = ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniZa;
			float dlGorna2 = dlGl2 * szerStopnia;
			float szerDodStpPlus = ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s;
			int dlGol; 
			// The number of straight steps after the winder depends on OstStopienNaWysKond: the
			// full LiczbaStopniZa when it is set, one fewer otherwise. For example, LiczbaStopniZa
			// 4 not set → 3 steps; with width 25, SzerokoscPlus 5 and s = 2, dlGorna3 = 3·50 + 10
			// = 160.
			if ( ( ( Bieg2D ) Biegi[ 0 ] ).OstStopienNaWysKond )
			{ dlGol = ( ( Zabieg2D ) Zabiegi[ 0 ] ).LiczbaStopniZa; }
			else
			{ dlGol = ( ( Zabieg2D ) Zabiegi[ 0 ] ).LiczbaStopniZa - 1; }
			float dlGorna3 = dlGol * szerStopnia + szerDodStpPlus;

			// Arrays are reference types, so this names the same array held by Podglad, not a
			// copy.
			PointF[] szrKeyPointsWymiar = Podglad.arrKeyPoints_MaxObrysWymiar;

			#endregion

			// The helper is built on g after the mirror was applied, so all of its dimensions
			// follow the left/right flip.
			cLiniaWymiarowa c1 = new cLiniaWymiarowa( g, KierunekBiegu, TypSchodow );
			//Właściwość RysujWgBBox2 działa w następujący sposób: KeyPoints nie muszą mieścić się
			//w BBox, właściwość ta poprostu je znormalizuje do proporcji BBox
			//Główny Gąbaryt schodów
			//szerstpplus -wystaje ponad dolną krawędź
			//J. Lewa odcinek dolny
			c1.RysujWgBBox2( arrKeyPoints[ 7 ], arrKeyPoints[ 0 ], s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0 );
			// Calls on one edge pass an increasing last argument. On the bottom edge, 0 is used
			// for pieces taken from arrKeyPoints, 1 for pieces from the dimension outline, and 2
			// for the full box width. Every call here passes the bottom edge, including those for
			// the upper outline pieces.
			c1.RysujWgBBox2( arrKeyPoints[ 0 ], arrKeyPoints[ 2 ], s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0 );

			//szerstplus - wystaje ponad dolną krawędź
			//J. Prawa odcinek dolny
			c1.RysujWgBBox2( arrKeyPoints[ 3 ], arrKeyPoints[ 4 ], s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0 );

			//szerstpplus -wystaje ponad g krawędź
			//J. Lewa odcinek górny
			c1.RysujWgBBox2( szrKeyPointsWymiar[ 7 ], szrKeyPointsWymiar[ 0 ], s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1 );
			// Dimension-outline pieces 7→0→2 on the bottom edge, row 1, mirroring the arrKeyPoints
			// pieces of row 0.
			c1.RysujWgBBox2( szrKeyPointsWymiar[ 0 ], szrKeyPointsWymiar[ 2 ], s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1 );

			//szerstpplus - wystaje ponad g krawędź
			//J. Prawa odcinek górny
			c1.RysujWgBBox2( szrKeyPointsWymiar[ 3 ], szrKeyPointsWymiar[ 4 ], s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1 );
			// Overall width of the bounding box, from Left to Right at its Bottom, on row 2.
			c1.RysujWgBBox2( new PointF( szrRectWsp.Left, szrRectWsp.Bottom ),
				new PointF( szrRectWsp.Right, szrRectWsp.Bottom ), s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2 );

			//Odcinki poziome
			//Szerokość biegu ze Spocznikiem [2] Dodatkowa szer Za
			c1.RysujWgBBox2( new PointF( arrKeyPoints[ 6 ].X, arrKeyPoints[ 6 ].Y ),
				new PointF( arrKeyPoints[ 6 ].X + szerSpocz + szerDodZa, arrKeyPoints[ 5 ].Y ), s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0 );

			//Stopnie za Spocznikiem
			c1.RysujWgBBox2( new PointF( arrKeyPoints[ 6 ].X + szerSpocz + szerDodZa, arrKeyPoints[ 5 ].Y ),
				new PointF( arrKeyPoints[ 6 ].X + szerSpocz + szerDodZa + dlGorna2, arrKeyPoints[ 5 ].Y ), s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0 );

			// The top row 0 is split into three pieces: landing width plus SzerDodatkowaZa, then
			// the run of dlGorna2 steps, then whatever remains up to key point 5. Their sum equals
			// the span from point 6 to point 5, which the next call dimensions in one piece on row
			// 1.
			c1.RysujWgBBox2( new PointF( arrKeyPoints[ 6 ].X + szerSpocz + szerDodZa + dlGorna2, arrKeyPoints[ 5 ].Y ),
				arrKeyPoints[ 5 ], s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0 );

			// Whole span from key point 6 to key point 5 on the top edge, row 1.
			c1.RysujWgBBox2( new PointF( arrKeyPoints[ 6 ].X, arrKeyPoints[ 6 ].Y ),
				new PointF( arrKeyPoints[ 5 ].X, arrKeyPoints[ 5 ].Y ), s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1 );

			// Top edge, row 2: the span between dimension-outline points 6 and 5.
			c1.RysujWgBBox2( szrKeyPointsWymiar[ 6 ],
				szrKeyPointsWymiar[ 5 ], s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2 );

			//Odcinki Pionowe
			//Stopnie 
			c1.RysujWgBBox2( new PointF( arrKeyPoints[ 7 ].X, arrKeyPoints[ 7 ].Y ),
				new PointF( arrKeyPoints[ 7 ].X, arrKeyPoints[ 7 ].Y - dlGorna1 ),
				s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0 );
			//Spoczniki [2]Dodatkowa szer Za
			c1.RysujWgBBox2( new PointF( arrKeyPoints[ 7 ].X, arrKeyPoints[ 7 ].Y - dlGorna1 ),
					arrKeyPoints[ 6 ],
					s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0 );

			// Left edge: row 0 was split into the run of dlGorna1 steps and the rest up to key
			// point 6. Row 1 is the whole 7→6 span, row 2 the outline span, and row 3 the box
			// height.
			c1.RysujWgBBox2( new PointF( arrKeyPoints[ 7 ].X, arrKeyPoints[ 7 ].Y ),
				arrKeyPoints[ 6 ],
					s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1 );

			c1.RysujWgBBox2( szrKeyPointsWymiar[ 7 ],
				szrKeyPointsWymiar[ 6 ],
				s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2 );

			// Full box height from Bottom to Top on the left edge, row 3.
			c1.RysujWgBBox2( new PointF( szrRectWsp.Left, szrRectWsp.Bottom ),
				new PointF( szrRectWsp.Left, szrRectWsp.Top ), s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.lewa, 3 );

			//szerstpplus -wystaje ponad g krawędź
			//J. Prawa odcinek górny
			//Stopnie
			c1.RysujWgBBox2( new PointF( arrKeyPoints[ 4 ].X, arrKeyPoints[ 4 ].Y ),
				new PointF( arrKeyPoints[ 4 ].X, arrKeyPoints[ 4 ].Y - dlGorna3 ),
				s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0 );
			//Spoczniki [2]Dodatkowa szer Za
			c1.RysujWgBBox2( new PointF( arrKeyPoints[ 4 ].X, arrKeyPoints[ 4 ].Y - dlGorna3 ),
					arrKeyPoints[ 5 ],
					s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0 );

			// Right edge follows the same pattern as the left: row 0 split at dlGorna3 (straight
			// steps after the winder plus SzerokoscPlus), row 1 the whole 4→5 span, and row 2 the
			// outline span.
			c1.RysujWgBBox2( new PointF( arrKeyPoints[ 4 ].X, arrKeyPoints[ 4 ].Y ),
				arrKeyPoints[ 5 ],
					s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1 );

			// Right edge, row 2: the span between dimension-outline points 4 and 5.
			c1.RysujWgBBox2( szrKeyPointsWymiar[ 4 ],
				szrKeyPointsWymiar[ 5 ],
				s, szrRectWsp, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2 );


			//Wyjście
			///
			///Obrys Bez Linii wymiarowej
			///

			GraphicsPath szrGraphPath = new GraphicsPath();
			// Closed outline through every key point in array order, drawn with the caller's dash
			// style WzorLinii.
			szrGraphPath.AddLines( arrKeyPoints );
			szrGraphPath.CloseFigure();
			Pen p_stopnie = new Pen( Podglad.KolorUzytk.Stopnie );
			p_stopnie.DashStyle = WzorLinii;
			g.DrawPath( p_stopnie, szrGraphPath );

			///
			/// Stopnie isolinie
			/// 

			Pen p_stopien = new Pen( Podglad.KolorUzytk.Stopnie );
			//Przerywany wzór
			float[] wzor = new float[ 2 ];
			// GDI+ dash lengths are multiples of the pen width, so with a 1-unit pen each step
			// line is 10 on, 2 off.
			wzor[ 0 ] = 10;
			wzor[ 1 ] = 2;
			p_stopien.DashPattern = wzor;

			//Wygląd Numeracji Stopni
			Brush b_numstopni = new SolidBrush( Podglad.KolorUzytk.NumeracjaStopni );
			// Font height for step numbers scales with s and with a tenth of SkalaOdniesienia. For
			// example, WysCzcionki 3, s = 2 and SkalaOdniesienia 10 give 3·2·1 = 6.
			float _wyCzn = Opis.NumeracjaStopni.WysCzcionki * s * ( Podglad.SkalaOdniesienia * 0.1f );
			float proporcjaCzcionki = Opis.NumeracjaStopni.SzerCzcionki / Opis.NumeracjaStopni.WysCzcionki;
			if ( Opis.NumeracjaStopni.KatKursywyCzcionki != 90f )
			{
				FontFamily ff = new FontFamily( Podglad.CzcionkaOpisuNumStopni );
				if ( ff.IsStyleAvailable( FontStyle.Italic ) )
				{ new Font( Podglad.CzcionkaOpisuNumStopni, _wyCzn, FontStyle.Italic ); }
				else if ( ff.IsStyleAvailable( FontStyle.Regular ) )
				{ new Font( Podglad.CzcionkaOpisuNumStopni, _wyCzn, FontStyle.Regular ); }
				else
				{ new Font( Podglad.CzcionkaOpisuNumStopni, _wyCzn, FontStyle.Bold ); }
			}
			else
			{
				FontFamily ff = new FontFamily( Podglad.CzcionkaOpisuNumStopni );
				if ( ff.IsStyleAvailable( FontStyle.Regular ) )
				{ new Font( Podglad.CzcionkaOpisuNumStopni, _wyCzn, FontStyle.Regular ); }
				else if ( ff.IsStyleAvailable( FontStyle.Bold ) )
				{ new Font( Podglad.CzcionkaOpisuNumStopni, _wyCzn, FontStyle.Bold ); }
				else
				{ new Font( Podglad.CzcionkaOpisuNumStopni, _wyCzn, FontStyle.Italic ); }
			}

			// Step numbers are always drawn with the font stored in Opis.NumeracjaStopni.Czcionka.
			Font opsSTFont = Opis.NumeracjaStopni.Czcionka;

			PointF ptOpsNumSchOffset = new PointF( 0, 0 );
			// Near horizontally and Far vertically place the text's bottom-left corner on the
			// translated origin. This object is shared by all labels, so alignment changes made
			// later carry over to every following label.
			StringFormat opsFormat = new StringFormat();
			opsFormat.Alignment = StringAlignment.Near;
			opsFormat.LineAlignment = StringAlignment.Far;
			//Stopnie od dołu do biegu numeruje jako te które należą do Spocznik Przed ...więc Przed i lewa,
			//Natomiast jeżeli obrócimy schody , ...no to właśnie wtedy jest zupełnie na odwrót

			GraphicsPath gpStopien = new GraphicsPath();

			//Identyfikatory izolinii
			float odstep_odSC1_od_ZB = Policzki.PoliczkiCollection[ 0 ].WciecieNaStopnice;
			// The inset of each stringer applies only when that stringer is shown. Otherwise the
			// step outlines reach the key-point edges. Stringer 0's inset is applied on the key
			// point 7 side, stringer 1's on the key point 0 side.
			if ( !Policzki.PoliczkiCollection[ 0 ].Pokaz ) odstep_odSC1_od_ZB = 0;

			float odstep_odSC2_od_ZB = Policzki.PoliczkiCollection[ 1 ].WciecieNaStopnice;
			if ( !Policzki.PoliczkiCollection[ 1 ].Pokaz ) odstep_odSC2_od_ZB = 0;

			// These three values stay in model units. They are only compared with each other to
			// decide whether a second riser line is drawn.
			float szerStopniaPlus = ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus;

			PointF _pt0 = new PointF();
			PointF _pt1 = new PointF();
			PointF _pt2 = new PointF();
			PointF _pt3 = new PointF();
			float szerStopniaNosek = ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Nosek;
			float szerStopniaPlodstopnica = ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.GruboscPodstopnicy;

			//Stopnie przed Zabiegami 
			szerStopnia = ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc;
			float szerStpPlus = ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus;
			// Walks the steps before the landing upward (−y) from key point 0. Every index except
			// the last draws an ordinary step; the last index draws the landing-shaped block
			// instead. With LiczbaStopniPrzed 0 the loop does not run.
			for ( int i = 0; i <= ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniPrzed - 1; ++i )
			{
				if ( i != ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniPrzed - 1 )
				{
					// Three sides of a step rectangle. Its depth is Szerokosc + SzerokoscPlus, so
					// it overlaps the next step by SzerokoscPlus. CloseFigure adds the fourth
					// side. For example, width 25, plus 3 and s = 2 give a 56-unit outline on a
					// 50-unit pitch.
					gpStopien.Reset();
					//Rysujemy polyline	
					_pt0.X = arrKeyPoints[ 0 ].X + odstep_odSC2_od_ZB * s;
					_pt0.Y = arrKeyPoints[ 0 ].Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * ( i );
					_pt1.X = _pt0.X;
					_pt1.Y = _pt0.Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s;
					gpStopien.AddLine( _pt0, _pt1 );
					_pt0.X = _pt1.X;
					_pt0.Y = _pt1.Y;
					_pt1.X = arrKeyPoints[ 7 ].X - odstep_odSC1_od_ZB * s;
					_pt1.Y = _pt0.Y;
					gpStopien.AddLine( _pt0, _pt1 );
					_pt0.X = _pt1.X;
					_pt0.Y = _pt1.Y;
					_pt1.X = _pt0.X;
					_pt1.Y = _pt0.Y + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s;
					gpStopien.AddLine( _pt0, _pt1 );
					gpStopien.CloseFigure();
					g.DrawPath( p_stopien, gpStopien );

					// Riser lines sit Nosek, and Nosek + GruboscPodstopnicy, behind the step
					// front. When Nosek + GruboscPodstopnicy equals SzerokoscPlus, the second line
					// lands exactly on the previous step outline's far edge (y0 − w·i −
					// SzerokoscPlus), so it is skipped. Step 0 has no previous outline, so it
					// always gets both lines. Example: Nosek 2, thickness 1, plus 3 → skipped.
					if ( ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.IsPodstopnica )
					{
						_pt2.X = arrKeyPoints[ 0 ].X;
						_pt2.Y = arrKeyPoints[ 0 ].Y - szerStopnia * s * i - szerStopniaNosek * s;
						_pt3.X = arrKeyPoints[ 7 ].X;
						_pt3.Y = _pt2.Y;
						g.DrawLine( p_stopien, _pt2, _pt3 );
						//Jeżeli podstopnica na 0 to pomijaj 2-gi odcinek aby nie nachodził na pierwszy
						if ( i == 0 || szerStopniaNosek + szerStopniaPlodstopnica != szerStopniaPlus )
						{
							_pt2.X = arrKeyPoints[ 0 ].X;
							_pt2.Y = arrKeyPoints[ 0 ].Y - szerStopnia * s * i - szerStopniaNosek * s - szerStopniaPlodstopnica * s;
							_pt3.X = arrKeyPoints[ 7 ].X;
							_pt3.Y = _pt2.Y;
							g.DrawLine( p_stopien, _pt2, _pt3 );
						}
					}
				}
				// The last index draws a four-sided block based on key point 1. It runs from the
				// SzerDodatkowaPrzed offset to the inset line, right by SzerDodatkowaZa +
				// SzerokoscPlus, up to the key point 6 level, left to key point 6's x, and back
				// down. CloseFigure then joins the ends.
				if ( i == ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniPrzed - 1 )
				{
					//Wyodrębnienie ostatniego stopnia Spocznika przed
					PointF pt_DolnaKrawStopnia = new PointF( arrKeyPoints[ 1 ].X, arrKeyPoints[ 1 ].Y );
					gpStopien.Reset();
					//Rysujemy po Polylinii Oczywiście niedomkniętej
					// [1] G prawa
					_pt0.X = pt_DolnaKrawStopnia.X + odstep_odSC2_od_ZB * s;
					_pt0.Y = pt_DolnaKrawStopnia.Y + ( ( Spocznik2D ) Spoczniki[ 2 ] ).SzerDodatkowaPrzed * s;
					_pt1.X = _pt0.X;
					_pt1.Y = pt_DolnaKrawStopnia.Y + odstep_odSC2_od_ZB * s;
					gpStopien.AddLine( _pt0, _pt1 );
					// Nosek 
					_pt0.X = _pt1.X;
					_pt0.Y = _pt1.Y;
					_pt1.X = pt_DolnaKrawStopnia.X + ( ( Spocznik2D ) Spoczniki[ 2 ] ).SzerDodatkowaZa * s + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s;
					_pt1.Y = _pt0.Y;
					gpStopien.AddLine( _pt0, _pt1 );
					// [2] J Prawa góra
					_pt0.X = _pt1.X;
					_pt0.Y = _pt1.Y;
					_pt1.X = _pt0.X;
					_pt1.Y = arrKeyPoints[ 6 ].Y - odstep_odSC1_od_ZB * s;
					gpStopien.AddLine( _pt0, _pt1 );
					// [3] J Lewa góra 
					_pt0.X = _pt1.X;
					_pt0.Y = _pt1.Y;
					_pt1.X = arrKeyPoints[ 6 ].X - odstep_odSC1_od_ZB * s;
					_pt1.Y = _pt0.Y;
					gpStopien.AddLine( _pt0, _pt1 );
					// [4] J Lewa dolna
					_pt0.X = _pt1.X;
					_pt0.Y = _pt1.Y;
					_pt1.X = _pt0.X;
					_pt1.Y = pt_DolnaKrawStopnia.Y + ( ( Spocznik2D ) Spoczniki[ 2 ] ).SzerDodatkowaPrzed * s;
					gpStopien.AddLine( _pt0, _pt1 );
					gpStopien.CloseFigure();
					g.DrawPath( p_stopien, gpStopien );
					// The same two riser lines as for ordinary steps, placed at this step's front.
					if ( ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.IsPodstopnica )
					{
						_pt2.X = arrKeyPoints[ 0 ].X;
						_pt2.Y = arrKeyPoints[ 0 ].Y - szerStopnia * s * i - szerStopniaNosek * s;
						_pt3.X = arrKeyPoints[ 7 ].X;
						_pt3.Y = _pt2.Y;
						g.DrawLine( p_stopien, _pt2, _pt3 );
						//Jeżeli podstopnica na 0 to pomijaj 2-gi odcinek aby nie nachodził na pierwszy
						if ( i == 0 || szerStopniaNosek + szerStopniaPlodstopnica != szerStopniaPlus )
						{
							_pt2.X = arrKeyPoints[ 0 ].X;
							_pt2.Y = arrKeyPoints[ 0 ].Y - szerStopnia * s * i - szerStopniaNosek * s - szerStopniaPlodstopnica * s;
							_pt3.X = arrKeyPoints[ 7 ].X;
							_pt3.Y = _pt2.Y;
							g.DrawLine( p_stopien, _pt2, _pt3 );
						}
					}
				}
				// Solid tread line at each step front, across the full width between key points 0
				// and 7. It is drawn for every index, including the landing block.
				g.DrawLine( p_stopnie,
					arrKeyPoints[ 0 ].X,
					arrKeyPoints[ 0 ].Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i,
					arrKeyPoints[ 7 ].X,
					arrKeyPoints[ 0 ].Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i );
				// Label anchor: with KtoraKrawedz 1 it sits near the key point 0 side, shifted by
				// OdstepOdKrawPrawej; otherwise near key point 7, shifted by OdstepOdKrawLewej. In
				// both cases it is OdstepOdKrawStopnia beyond the step front.
				if ( Opis.NumeracjaStopni.Pokaz )
				{
					if ( Opis.NumeracjaStopni.KtoraKrawedz == 1 )
					{
						ptOpsNumSchOffset.X = arrKeyPoints[ 0 ].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
						ptOpsNumSchOffset.Y = arrKeyPoints[ 0 ].Y -
							( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i -
							Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}
					else
					{
						ptOpsNumSchOffset.X = arrKeyPoints[ 7 ].X + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
						ptOpsNumSchOffset.Y = arrKeyPoints[ 7 ].Y -
							( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i -
							Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}
					// After moving the origin to the anchor, a left-turning stair flips x once
					// more so the text reads normally. The alignment switches to Far so the text
					// still extends the same way on screen. This alignment stays set for later
					// labels.
					g.TranslateTransform( ptOpsNumSchOffset.X, ptOpsNumSchOffset.Y );
					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
					{
						g.ScaleTransform( -1, 1 );
						opsFormat.Alignment = StringAlignment.Far;
						opsFormat.LineAlignment = StringAlignment.Far;
					}
					// Only the four listed rotations are applied. Any other value leaves the text
					// unrotated.
					switch ( Opis.NumeracjaStopni.ObrotTekstu )
					{
						case enObrotTekstuOpisu.Normalnie: g.RotateTransform( 0f ); break;
						case enObrotTekstuOpisu.DoGoryNogami: g.RotateTransform( 180f ); break;
						case enObrotTekstuOpisu.Lewo: g.RotateTransform( -90f ); break;
						case enObrotTekstuOpisu.Prawo: g.RotateTransform( 90f ); break;
					}
					// The label is the step number plus the cumulative height, with two decimals
					// in the current culture's number format. For example, i = 2 with Wysokosc
					// 17.5 gives "3 +52.50", or just "3" when PokazKotyWys is off.
					string w1 = String.Format( "{0:F2}", ( ( i + 1 ) * ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Wysokosc ) );
					string w2 = String.Format( "{0:F0}", ( i + 1 ) );
					string text = w2 + " +" + w1 + "";
					if ( Opis.NumeracjaStopni.PokazKotyWys )
					{ text = w2 + " +" + w1 + ""; }
					else
					{ text = w2; }
					g.DrawString( text, opsSTFont, b_numstopni, new PointF( 0, 0 ), opsFormat );
					// Rebuilds the base transform and the mirror. Without this, each label's
					// translate and rotate would accumulate into the next label and into all later
					// drawing.
					UstawUkladWspolrz( c, g );
					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
					{
						g.TranslateTransform( w, 0 );
						g.ScaleTransform( -1, 1 );
					}
				}
			}

			//Stopnie za Zabiegiem		
			PointF pt_DolnaKrawStopnia2 = new PointF( arrKeyPoints[ 1 ].X + ( ( Spocznik2D ) Spoczniki[ 2 ] ).SzerDodatkowaZa * s, arrKeyPoints[ 1 ].Y );
			// Steps after the landing run along +x, starting SzerDodatkowaZa past key point 1. The
			// loop runs LiczbaStopniZa + 1 times, and only the last pass is label-only. For
			// example, with 3 steps, indices 0–2 draw outlines and numbers, and index 3 draws just
			// a number.
			for ( int i = 0; i <= ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniZa; ++i )
			{
				if ( i != ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniZa )
				{
					// The horizontal counterpart of the ordinary step: three sides of Szerokosc +
					// SzerokoscPlus along x, spanning from the inset bottom line to the inset key
					// point 6 level, closed by CloseFigure.
					gpStopien.Reset();
					//Rysujemy polyline	
					_pt0.X = pt_DolnaKrawStopnia2.X + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i;
					_pt0.Y = pt_DolnaKrawStopnia2.Y + odstep_odSC2_od_ZB * s;
					_pt1.X = _pt0.X + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s;
					_pt1.Y = _pt0.Y;
					gpStopien.AddLine( _pt0, _pt1 );
					_pt0.X = _pt1.X;
					_pt0.Y = _pt1.Y;
					_pt1.X = _pt0.X;
					_pt1.Y = arrKeyPoints[ 6 ].Y - odstep_odSC1_od_ZB * s;
					gpStopien.AddLine( _pt0, _pt1 );
					_pt0.X = _pt1.X;
					_pt0.Y = _pt1.Y;
					_pt1.X = _pt0.X - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s;
					_pt1.Y = _pt0.Y;
					gpStopien.AddLine( _pt0, _pt1 );
					gpStopien.CloseFigure();
					g.DrawPath( p_stopien, gpStopien );

					// Riser lines are vertical here. The second one is skipped whenever Nosek +
					// GruboscPodstopnicy equals SzerokoscPlus, with no exception for the first
					// step of this run.
					if ( ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.IsPodstopnica )
					{
						_pt2.X = pt_DolnaKrawStopnia2.X + szerStopnia * s * i + szerStopniaNosek * s;
						_pt2.Y = pt_DolnaKrawStopnia2.Y;
						_pt3.X = _pt2.X;
						_pt3.Y = arrKeyPoints[ 6 ].Y;
						g.DrawLine( p_stopien, _pt2, _pt3 );

						if ( szerStopniaNosek + szerStopniaPlodstopnica != szerStopniaPlus )
						{
							_pt2.X = pt_DolnaKrawStopnia2.X + szerStopnia * s * i + szerStopniaNosek * s + szerStopniaPlodstopnica * s;
							_pt2.Y = pt_DolnaKrawStopnia2.Y;
							_pt3.X = _pt2.X;
							_pt3.Y = arrKeyPoints[ 6 ].Y;
							g.DrawLine( p_stopien, _pt2, _pt3 );
						}
					}

					// Solid tread line at each step front, spanning from key point 1's y to key
					// point 6's y.
					g.DrawLine( p_stopnie,
					pt_DolnaKrawStopnia2.X + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i,
					arrKeyPoints[ 1 ].Y,
					pt_DolnaKrawStopnia2.X + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i,
					arrKeyPoints[ 6 ].Y );
				}
				//Opisy
				if ( Opis.NumeracjaStopni.Pokaz )
				{
					// Anchors sit OdstepOdKrawStopnia past the step front along x. The other edge
					// is reached by subtracting the full run width Biegi[0].Szerokosc.
					if ( Opis.NumeracjaStopni.KtoraKrawedz == 1 )
					{
						ptOpsNumSchOffset.X = pt_DolnaKrawStopnia2.X + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i +
							Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
						ptOpsNumSchOffset.Y = arrKeyPoints[ 1 ].Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
					}
					else
					{
						ptOpsNumSchOffset.X = pt_DolnaKrawStopnia2.X +
							( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
						ptOpsNumSchOffset.Y = arrKeyPoints[ 1 ].Y - ( ( Bieg2D ) Biegi[ 0 ] ).Szerokosc * s + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
					}
					g.TranslateTransform( ptOpsNumSchOffset.X, ptOpsNumSchOffset.Y );
					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
					{
						g.ScaleTransform( -1, 1 );
					}
					// In the default orientation the text is turned ±90° so the numbers follow
					// this horizontal run. The sign flips for left-turning stairs, because the
					// local flip above reverses the rotation sense.
					switch ( Opis.NumeracjaStopni.ObrotTekstu )
					{
						case enObrotTekstuOpisu.Normalnie:
							if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
							{ g.RotateTransform( -90f ); }
							else
							{ g.RotateTransform( 90f ); }
							break;
						case enObrotTekstuOpisu.DoGoryNogami: g.RotateTransform( 180f ); break;
						case enObrotTekstuOpisu.Lewo: g.RotateTransform( -90f ); break;
						case enObrotTekstuOpisu.Prawo: g.RotateTransform( 90f ); break;
					}
					// Numbering continues after the run before the landing. For example,
					// LiczbaStopniPrzed 5 and i = 0 give step 6 at height 6·Wysokosc.
					string w1 = String.Format( "{0:F2}", ( ( ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniPrzed + i + 1 ) *
						( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Wysokosc ) );
					string w2 = String.Format( "{0:F0}", ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniPrzed + i + 1 );
					// This first text value is always replaced by one of the two branches below.
					string text = String.Format( "{0:F0}", i + 1 ) + " +" + w1 + "";
					if ( Opis.NumeracjaStopni.PokazKotyWys )
					{ text = w2 + " +" + w1 + ""; }
					else
					{ text = w2; }

					g.DrawString( text, opsSTFont, b_numstopni, new PointF( 0, 0 ), opsFormat );
					UstawUkladWspolrz( c, g );
					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
					{
						g.TranslateTransform( w, 0 );
						g.ScaleTransform( -1, 1 );
					}
				}
			}


			//Ścieżka Obudowy Zabiegów
			if ( ( ( Zabieg2D ) Zabiegi[ 0 ] ).PokazSciezke )
			{
				// The winder path is drawn only for a positive distance d = OdstepOdWewnPoliczka.
				// It is a horizontal line ending d above key point 2, a quarter arc of radius d
				// around key point 2 from the top (−90°) sweeping 90° to the right side, and a
				// vertical line going down from x + d. For example, d 10 at s = 2 gives a 40×40
				// arc rectangle.
				Pen p_sciezka = new Pen( Color.Red, ( float ) widthPenSciezka );
				if ( ( ( Zabieg2D ) Zabiegi[ 0 ] ).OdstepOdWewnPoliczka > 0f )
				{
					g.DrawLine( p_sciezka, arrKeyPoints[ 2 ].X - ( ( Zabieg2D ) Zabiegi[ 0 ] ).InfoOdstepDoPunktuZbiegu * s,
						arrKeyPoints[ 2 ].Y - ( ( Zabieg2D ) Zabiegi[ 0 ] ).OdstepOdWewnPoliczka * s,
						arrKeyPoints[ 2 ].X, arrKeyPoints[ 2 ].Y - ( ( Zabieg2D ) Zabiegi[ 0 ] ).OdstepOdWewnPoliczka * s );
					g.DrawArc( p_sciezka, arrKeyPoints[ 2 ].X - ( ( Zabieg2D ) Zabiegi[ 0 ] ).OdstepOdWewnPoliczka * s,
						arrKeyPoints[ 2 ].Y - ( ( Zabieg2D ) Zabiegi[ 0 ] ).OdstepOdWewnPoliczka * s,
						( ( Zabieg2D ) Zabiegi[ 0 ] ).OdstepOdWewnPoliczka * s * 2,
						( ( Zabieg2D ) Zabiegi[ 0 ] ).OdstepOdWewnPoliczka * s * 2, -90, 90 );
					g.DrawLine( p_sciezka, arrKeyPoints[ 2 ].X + ( ( Zabieg2D ) Zabiegi[ 0 ] ).OdstepOdWewnPoliczka * s,
						arrKeyPoints[ 2 ].Y, arrKeyPoints[ 2 ].X + ( ( Zabieg2D ) Zabiegi[ 0 ] ).OdstepOdWewnPoliczka * s,
						arrKeyPoints[ 2 ].Y + ( ( Zabieg2D ) Zabiegi[ 0 ] ).InfoOdstepDoPunktuZbiegu * s );
				}
			}

			///
			/// Isolinie
			/// 
			gpStopien = new GraphicsPath();
			// Winder polygon coordinates are relative to key point 2 with y pointing up. Hence x
			// is added and y subtracted after scaling.
			float stp_x0 = arrKeyPoints[ 2 ].X;
			float stp_y0 = arrKeyPoints[ 2 ].Y;
			int curStop = 0;
			StopienInfo stI = new StopienInfo( 0, 0 );
			foreach ( StopienInfo stI2 in
				( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieFullInfo )
			{
				// Consecutive entries with the same NumStopnia are drawn once, using the first
				// entry. Because curStop starts at 0, a leading entry numbered 0 is not drawn.
				if ( curStop != stI2.NumStopnia )
				{
					gpStopien.Reset();
					List<Punkt> _wspNowLista = stI2.Wspolrzedne;
					// Connects each point to the next; CloseFigure then joins the last point back
					// to the first.
					for ( int i = 0; i < stI2.Wspolrzedne.Count - 1; ++i )
					{
						gpStopien.AddLine( stp_x0 + ( float ) _wspNowLista[ i ].X * s,
						stp_y0 - ( float ) _wspNowLista[ i ].Y * s,
						stp_x0 + ( float ) _wspNowLista[ i + 1 ].X * s,
						stp_y0 - ( float ) _wspNowLista[ i + 1 ].Y * s );
					}
					gpStopien.CloseFigure();
					g.DrawPath( p_stopien, gpStopien );
					curStop = stI2.NumStopnia;

					//Podstopnie
					if ( ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.IsPodstopnica )
					{
						//znajdż odpowiedni stopień
						foreach ( StopienInfo _stp in ( ( Zabieg2D ) Zabiegi[ 0 ] ).PodstopnieInfo )
						{
							if ( stI2.NumStopnia == _stp.NumStopnia )
							{
								stI = _stp;
								_wspNowLista = stI.Wspolrzedne;
								break;
							}
						}
						_pt2.X = stp_x0 + ( float ) _wspNowLista[ 0 ].X * s;
						_pt2.Y = stp_y0 - ( float ) _wspNowLista[ 0 ].Y * s;
						_pt3.X = stp_x0 + ( float ) _wspNowLista[ 3 ].X * s;
						_pt3.Y = stp_y0 - ( float ) _wspNowLista[ 3 ].Y * s;
						g.DrawLine( p_stopien, _pt2, _pt3 );
						//Jeżeli podstopnica na 0 to pomijaj 2-gi odcinek aby nie nachodził na pierwszy
						if ( szerStopniaNosek + szerStopniaPlodstopnica != szerStopniaPlus )
						{
							_pt2.X = stp_x0 + ( float ) _wspNowLista[ 1 ].X * s;
							_pt2.Y = stp_y0 - ( float ) _wspNowLista[ 1 ].Y * s;
							_pt3.X = stp_x0 + ( float ) _wspNowLista[ 2 ].X * s;
							_pt3.Y = stp_y0 - ( float ) _wspNowLista[ 2 ].Y * s;
							g.DrawLine( p_stopien, _pt2, _pt3 );
						}
					}
				}
			}
			//Stopnie Promieniste
			int lszZabSt = ( ( Zabieg2D ) Zabiegi[ 0 ] ).LiczbaStopniZabiegowych;
			int lZabSt = ( lszZabSt % 2 == 0 ) ? lszZabSt : lszZabSt + 1;

			for ( int j = 0; j < lZabSt; ++j )
			{
				// Draws the quadrilateral edges 0→1, 1→2 and 2→3; the closing edge 3→0 follows the
				// loop.
				for ( int i = 0; i < 3; ++i )
				{
					g.DrawLine( p_stopnie,
					arrKeyPoints[ 2 ].X + ( float ) ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ j ].Wspolrzedne[ i ].X * s,
					arrKeyPoints[ 2 ].Y - ( float ) ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ j ].Wspolrzedne[ i ].Y * s,
					arrKeyPoints[ 2 ].X + ( float ) ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ j ].Wspolrzedne[ i + 1 ].X * s,
					arrKeyPoints[ 2 ].Y - ( float ) ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ j ].Wspolrzedne[ i + 1 ].Y * s );
				}
				g.DrawLine( p_stopnie,
				arrKeyPoints[ 2 ].X + ( float ) ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ j ].Wspolrzedne[ 3 ].X * s,
				arrKeyPoints[ 2 ].Y - ( float ) ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ j ].Wspolrzedne[ 3 ].Y * s,
				arrKeyPoints[ 2 ].X + ( float ) ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ j ].Wspolrzedne[ 0 ].X * s,
				arrKeyPoints[ 2 ].Y - ( float ) ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ j ].Wspolrzedne[ 0 ].Y * s );

				// After the last winder, when the final step is not at landing height, an extra
				// step line is drawn SzerokoscPlus above key point 3 between the insets. The
				// matching riser lines use the same skip rule as above.
				if ( j == lZabSt - 1 && !( ( Bieg2D ) Biegi[ 0 ] ).OstStopienNaWysKond )
				{
					g.DrawLine( p_stopien,
					arrKeyPoints[ 2 ].X - odstep_odSC2_od_ZB * s,
					arrKeyPoints[ 3 ].Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s,
					arrKeyPoints[ 4 ].X + odstep_odSC1_od_ZB * s,
					arrKeyPoints[ 3 ].Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s );

					if ( ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.IsPodstopnica )
					{
						_pt2.X = arrKeyPoints[ 3 ].X;
						_pt2.Y = arrKeyPoints[ 3 ].Y - szerStopniaPlus * s + szerStopniaNosek * s;
						_pt3.X = arrKeyPoints[ 4 ].X;
						_pt3.Y = _pt2.Y;
						g.DrawLine( p_stopien, _pt2, _pt3 );
						//Jeżeli podstopnica na 0 to pomijaj 2-gi odcinek aby nie nachodził na pierwszy
						if ( szerStopniaNosek + szerStopniaPlodstopnica != szerStopniaPlus )
						{
							_pt2.X = arrKeyPoints[ 3 ].X;
							_pt2.Y = arrKeyPoints[ 3 ].Y - szerStopniaPlus * s + szerStopniaNosek * s + szerStopniaPlodstopnica * s;
							_pt3.X = arrKeyPoints[ 4 ].X;
							_pt3.Y = _pt2.Y;
							g.DrawLine( p_stopien, _pt2, _pt3 );
						}
					}
				}
			}
			// For an odd winder count, a 1-pixel line in the background colour is drawn from key
			// point 2 to key point 5, painting over whatever lies along that diagonal.
			if ( lszZabSt % 2 != 0 )
			{ g.DrawLine( new Pen( Podglad.KolorUzytk.Tlo, 1 ), arrKeyPoints[ 2 ].X, arrKeyPoints[ 2 ].Y, arrKeyPoints[ 5 ].X, arrKeyPoints[ 5 ].Y ); }

			// Winder numbers start after the steps before the landing and before the winder.
			// nrStopnia is incremented before each label is built.
			if ( Opis.NumeracjaStopni.Pokaz )
			{
				opsFormat.Alignment = StringAlignment.Far;
				opsFormat.LineAlignment = StringAlignment.Near;
				PointF ptOST1 = new PointF();
				int nrStopnia = ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniPrzed + ( ( Zabieg2D ) Zabiegi[ 0 ] ).LiczbaStopniPrzed;

				//Pierwszy Stopień Wyznaczony przez Spocznik przed i Zabieg Przed
				int j_lewa = ( lszZabSt % 2 == 0 ) ? lszZabSt / 2 : lszZabSt / 2 + 1;
				//Lewa Strona
				for ( int i = 0; i < j_lewa; ++i )
				{
					List<Punkt> wspZab = ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ i ].Wspolrzedne;
					if ( Opis.NumeracjaStopni.KtoraKrawedz == 1 )
					{
						// The gap from the edge is scaled by |dx/dy| of edge 0→3, so the anchor
						// slides along the slanted step edge. For example, offset 4, dx 10 and dy
						// 20 add 2 to x.
						float korektaX = Opis.NumeracjaStopni.OdstepOdKrawPrawej * s *
							Math.Abs( ( float ) wspZab[ 3 ].X * s - ( float ) wspZab[ 0 ].X * s ) /
							Math.Abs( ( float ) wspZab[ 3 ].Y * s - ( float ) wspZab[ 0 ].Y * s );
						ptOST1.X = arrKeyPoints[ 2 ].X + ( float ) wspZab[ 0 ].X * s;
						ptOST1.Y = arrKeyPoints[ 2 ].Y - ( float ) wspZab[ 0 ].Y * s;

						ptOpsNumSchOffset.X = ptOST1.X + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s + korektaX;
						ptOpsNumSchOffset.Y = ptOST1.Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
					}
					else
					{
						float korektaX = Opis.NumeracjaStopni.OdstepOdKrawLewej * s *
							Math.Abs( ( float ) wspZab[ 3 ].X * s - ( float ) wspZab[ 0 ].X * s ) /
							Math.Abs( ( float ) wspZab[ 3 ].Y * s - ( float ) wspZab[ 0 ].Y * s );
						ptOST1.X = arrKeyPoints[ 2 ].X + ( float ) wspZab[ 3 ].X * s;
						ptOST1.Y = arrKeyPoints[ 2 ].Y - ( float ) wspZab[ 3 ].Y * s;

						ptOpsNumSchOffset.X = ptOST1.X + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s - korektaX;
						ptOpsNumSchOffset.Y = ptOST1.Y + Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
					}

					g.TranslateTransform( ptOpsNumSchOffset.X, ptOpsNumSchOffset.Y );

					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
					{
						g.ScaleTransform( -1, 1 );
						opsFormat.Alignment = StringAlignment.Near;
						opsFormat.LineAlignment = StringAlignment.Near;
					}

					// Poprawka Kąta na Pochylony stempel
					float _arctan = ( float ) ( ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ i ].Wspolrzedne[ 3 ].X -
						( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ i ].Wspolrzedne[ 0 ].X );
					float _widthBiegu = ( ( Bieg2D ) Biegi[ 0 ] ).Szerokosc;
					float kat = ( float ) ( Math.Atan( _arctan / _widthBiegu ) * ( 180 / Math.PI ) );
					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
						g.RotateTransform( 90 - kat );
					else
						g.RotateTransform( -90 + kat );

					nrStopnia += 1;

					string w1 = String.Format( "{0:F2}", ( nrStopnia * ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Wysokosc ) );
					string w2 = String.Format( "{0:F0}", nrStopnia );
					string text = String.Format( "{0:F0}", nrStopnia ) + " +" + w1 + "";
					if ( Opis.NumeracjaStopni.PokazKotyWys )
					{ text = w2 + " +" + w1 + ""; }
					else
					{ text = w2; }
					// The first left winder still advances nrStopnia but gets no label.
					if ( i != 0 )
					{ g.DrawString( text, opsSTFont, b_numstopni, new PointF( 0, 0 ), opsFormat ); }
					UstawUkladWspolrz( c, g );
					// Restoring gsPanOrigin overrides the transform UstawUkladWspolrz just set.
					// Saving again gives the shared field a fresh state to return to on the next
					// Restore. The mirror is then re-applied on top of the restored state.
					g.Restore( gsPanOrigin );
					gsPanOrigin = g.Save();

					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
					{
						g.TranslateTransform( w, 0 );
						g.ScaleTransform( -1, 1 );
					}
				} //for i

				opsFormat.Alignment = StringAlignment.Far;
				opsFormat.LineAlignment = StringAlignment.Near;

				//Druga strona
				int _if = ( lszZabSt % 2 == 0 ) ? j_lewa : j_lewa + 1;
				int _fr = ( lszZabSt % 2 == 0 ) ? lszZabSt : lszZabSt + 1;

				//Prawa Strona
				for ( int i = _if; i < _fr; ++i )
				{
					List<Punkt> wspZab = ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ i ].Wspolrzedne;
					if ( Opis.NumeracjaStopni.KtoraKrawedz == 1 )
					{
						// Same slide as on the left side, but along y, using |dy/dx| of edge 0→3.
						float korektaY = Opis.NumeracjaStopni.OdstepOdKrawPrawej * s *
							Math.Abs( ( float ) wspZab[ 3 ].Y * s - ( float ) wspZab[ 0 ].Y * s ) /
							Math.Abs( ( float ) wspZab[ 3 ].X * s - ( float ) wspZab[ 0 ].X * s );
						ptOST1.X = arrKeyPoints[ 2 ].X + ( float ) wspZab[ 0 ].X * s;
						ptOST1.Y = arrKeyPoints[ 2 ].Y - ( float ) wspZab[ 0 ].Y * s;
						ptOpsNumSchOffset.X = ptOST1.X + Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
						ptOpsNumSchOffset.Y = ptOST1.Y + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s - korektaY;
					}
					else
					{
						float korektaY = Opis.NumeracjaStopni.OdstepOdKrawLewej * s *
							Math.Abs( ( float ) wspZab[ 3 ].Y * s - ( float ) wspZab[ 0 ].Y * s ) /
							Math.Abs( ( float ) wspZab[ 3 ].X * s - ( float ) wspZab[ 0 ].X * s );
						ptOST1.X = arrKeyPoints[ 2 ].X + ( float ) wspZab[ 3 ].X * s;
						ptOST1.Y = arrKeyPoints[ 2 ].Y - ( float ) wspZab[ 3 ].Y * s;
						ptOpsNumSchOffset.X = ptOST1.X - Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
						ptOpsNumSchOffset.Y = ptOST1.Y + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s + korektaY;
					}

					g.TranslateTransform( ptOpsNumSchOffset.X, ptOpsNumSchOffset.Y );
					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
					{
						g.ScaleTransform( -1, 1 );
						opsFormat.Alignment = StringAlignment.Near;
						opsFormat.LineAlignment = StringAlignment.Near;
					}
					// The tilt here uses the y difference of edge 0→3 over the run width. The sign
					// is reversed between left-turning and right-turning stairs.
					float _arctan, _widthBiegu, kat;
					_arctan = ( float ) ( ( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ i ].Wspolrzedne[ 3 ].Y -
						( ( Zabieg2D ) Zabiegi[ 0 ] ).StopnieZabInfo[ i ].Wspolrzedne[ 0 ].Y );
					_widthBiegu = ( ( Bieg2D ) Biegi[ 0 ] ).Szerokosc;
					kat = ( float ) ( Math.Atan( _arctan / _widthBiegu ) * ( 180 / Math.PI ) );
					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
						g.RotateTransform( kat );
					else
						g.RotateTransform( -kat );

					//Nie ma Spocznika za więc: Stopnie przed=Zab+SpPrzed
					nrStopnia += 1;
					string w1 = String.Format( "{0:F2}", ( nrStopnia * ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Wysokosc ) );
					string w2 = String.Format( "{0:F0}", nrStopnia );
					string text = String.Format( "{0:F0}", nrStopnia ) + " +" + w1 + "";
					if ( Opis.NumeracjaStopni.PokazKotyWys )
					{ text = w2 + " +" + w1 + ""; }
					else
					{ text = w2; }
					g.DrawString( text, opsSTFont, b_numstopni, new PointF( 0, 0 ), opsFormat );
					UstawUkladWspolrz( c, g );
					g.Restore( gsPanOrigin );
					gsPanOrigin = g.Save();
					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
					{
						g.TranslateTransform( w, 0 );
						g.ScaleTransform( -1, 1 );
					}
				}
			}
			#region Numeracja Stopni od Znaku Zabiegu

			//Tym razem od Znaku Zabiegu.... Początek Ostatniego Stopnia N: LScS +LzS +1
			PointF ptOST = new PointF( arrKeyPoints[ 2 ].X, arrKeyPoints[ 2 ].Y + ( ( Zabieg2D ) Zabiegi[ 0 ] ).InfoOdstepDoPunktuZbiegu * s );
			opsFormat.Alignment = StringAlignment.Far;
			opsFormat.LineAlignment = StringAlignment.Near;

			//Wszystkie stopnie Za znakiem zabiegu
			if ( ( ( Bieg2D ) Biegi[ 0 ] ).OstStopienNaWysKond )
			{ dlGol = ( ( Zabieg2D ) Zabiegi[ 0 ] ).LiczbaStopniZa; }
			else
			{ dlGol = ( ( Zabieg2D ) Zabiegi[ 0 ] ).LiczbaStopniZa - 1; }

			szerStpPlus = ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus;
			// Each step is three sides of Szerokosc + SzerokoscPlus along +y, spanning from the
			// inset line near key point 2 to the inset key point 4 line. Riser lines follow the
			// same skip rule. For example, with dlGol 0 the loop does not run and nothing is drawn
			// here.
			for ( int i = 0; i < dlGol; ++i )
			{
				gpStopien.Reset();
				//Rysujemy polyline	
				_pt0.X = ptOST.X - odstep_odSC2_od_ZB * s;
				_pt0.Y = ptOST.Y + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i;
				_pt1.X = _pt0.X;
				_pt1.Y = _pt0.Y + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s;
				gpStopien.AddLine( _pt0, _pt1 );
				_pt0.X = _pt1.X;
				_pt0.Y = _pt1.Y;
				_pt1.X = arrKeyPoints[ 4 ].X + odstep_odSC1_od_ZB * s;
				_pt1.Y = _pt0.Y;
				gpStopien.AddLine( _pt0, _pt1 );
				_pt0.X = _pt1.X;
				_pt0.Y = _pt1.Y;
				_pt1.X = _pt0.X;
				_pt1.Y = _pt0.Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s;
				gpStopien.AddLine( _pt0, _pt1 );
				gpStopien.CloseFigure();
				g.DrawPath( p_stopien, gpStopien );

				if ( ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.IsPodstopnica )
				{
					_pt2.X = arrKeyPoints[ 3 ].X;
					_pt2.Y = ptOST.Y + szerStopnia * s * i + szerStopniaNosek * s;
					_pt3.X = arrKeyPoints[ 4 ].X;
					_pt3.Y = _pt2.Y;
					g.DrawLine( p_stopien, _pt2, _pt3 );

					//Jeżeli podstopnica na 0 to pomijaj 2-gi odcinek aby nie nachodził na pierwszy
					if ( szerStopniaNosek + szerStopniaPlodstopnica != szerStopniaPlus )
					{
						_pt2.X = arrKeyPoints[ 3 ].X;
						_pt2.Y = ptOST.Y + szerStopnia * s * i + szerStopniaNosek * s + szerStopniaPlodstopnica * s;
						_pt3.X = arrKeyPoints[ 4 ].X;
						_pt3.Y = _pt2.Y;
						g.DrawLine( p_stopien, _pt2, _pt3 );
					}
				}


				//Isoliny
				g.DrawLine( p_stopnie,
					arrKeyPoints[ 2 ].X,
					arrKeyPoints[ 2 ].Y + ( ( Zabieg2D ) Zabiegi[ 0 ] ).InfoOdstepDoPunktuZbiegu * s + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i,
					arrKeyPoints[ 4 ].X,
					arrKeyPoints[ 2 ].Y + ( ( Zabieg2D ) Zabiegi[ 0 ] ).InfoOdstepDoPunktuZbiegu * s + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i );
				// On the last step, when the final step is not at landing height, an extra step
				// line and a full-width line are drawn SzerokoscPlus above key points 3 and 4,
				// together with riser lines.
				if ( i == dlGol - 1 && !( ( Bieg2D ) Biegi[ 0 ] ).OstStopienNaWysKond )
				{
					g.DrawLine( p_stopien,
					arrKeyPoints[ 3 ].X - odstep_odSC2_od_ZB * s,
					arrKeyPoints[ 3 ].Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s,
					arrKeyPoints[ 4 ].X + odstep_odSC1_od_ZB * s,
					arrKeyPoints[ 4 ].Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s );
					g.DrawLine( p_stopien,
					arrKeyPoints[ 3 ].X,
					arrKeyPoints[ 3 ].Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s,
					arrKeyPoints[ 4 ].X,
					arrKeyPoints[ 4 ].Y - ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.SzerokoscPlus * s );
					if ( ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.IsPodstopnica )
					{
						_pt2.X = arrKeyPoints[ 3 ].X;
						_pt2.Y = arrKeyPoints[ 3 ].Y - szerStopniaPlus * s + szerStopniaNosek * s;
						_pt3.X = arrKeyPoints[ 4 ].X;
						_pt3.Y = _pt2.Y;
						g.DrawLine( p_stopien, _pt2, _pt3 );
						//Jeżeli podstopnica na 0 to pomijaj 2-gi odcinek aby nie nachodził na pierwszy
						if ( szerStopniaNosek + szerStopniaPlodstopnica != szerStopniaPlus )
						{
							_pt2.X = arrKeyPoints[ 3 ].X;
							_pt2.Y = arrKeyPoints[ 3 ].Y - szerStopniaPlus * s + szerStopniaNosek * s + szerStopniaPlodstopnica * s;
							_pt3.X = arrKeyPoints[ 4 ].X;
							_pt3.Y = _pt2.Y;
							g.DrawLine( p_stopien, _pt2, _pt3 );
						}
					}
				}
				//Numeracja stopni
				if ( Opis.NumeracjaStopni.Pokaz )
				{
					// Labels sit past the step front by OdstepOdKrawStopnia, near either the key
					// point 2 side or the key point 4 side, depending on KtoraKrawedz.
					if ( Opis.NumeracjaStopni.KtoraKrawedz == 1 )
					{
						ptOpsNumSchOffset.X = ptOST.X + Opis.NumeracjaStopni.OdstepOdKrawPrawej * s;
						ptOpsNumSchOffset.Y = arrKeyPoints[ 2 ].Y + ( ( Zabieg2D ) Zabiegi[ 0 ] ).InfoOdstepDoPunktuZbiegu * s +
							( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}
					else
					{
						ptOpsNumSchOffset.X = arrKeyPoints[ 4 ].X - Opis.NumeracjaStopni.OdstepOdKrawLewej * s;
						ptOpsNumSchOffset.Y = arrKeyPoints[ 2 ].Y + ( ( Zabieg2D ) Zabiegi[ 0 ] ).InfoOdstepDoPunktuZbiegu *
							s + ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s * i + Opis.NumeracjaStopni.OdstepOdKrawStopnia * s;
					}
					g.TranslateTransform( ptOpsNumSchOffset.X, ptOpsNumSchOffset.Y );
					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
					{
						g.ScaleTransform( -1, 1 );
						opsFormat.Alignment = StringAlignment.Near;
						opsFormat.LineAlignment = StringAlignment.Near;
					}
					switch ( Opis.NumeracjaStopni.ObrotTekstu )
					{
						case enObrotTekstuOpisu.Normalnie: g.RotateTransform( 0f ); break;
						case enObrotTekstuOpisu.DoGoryNogami: g.RotateTransform( 180f ); break;
						case enObrotTekstuOpisu.Lewo: g.RotateTransform( -90f ); break;
						case enObrotTekstuOpisu.Prawo: g.RotateTransform( 90f ); break;
					}
					// The number counts all earlier steps: LiczbaStopniPrzed + LiczbaStopniZa +
					// winders + i + 1 (the +1 and −1 cancel). For example, 5, 3 and 4 winders with
					// i = 0 give step 13.
					int nrStopnia = ( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniPrzed +
						( ( Spocznik2D ) Spoczniki[ 2 ] ).LiczbaStopniZa + 1 +
						( ( Zabieg2D ) Zabiegi[ 0 ] ).LiczbaStopniZabiegowych - 1
						+ i + 1;

					string w1 = String.Format( "{0:F2}", ( nrStopnia * ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Wysokosc ) );
					string w2 = String.Format( "{0:F0}", nrStopnia );
					// Both branches below replace this text, so the number shown is nrStopnia, not
					// i + 1.
					string text = String.Format( "{0:F0}", i + 1 ) + " +" + w1 + "";
					if ( Opis.NumeracjaStopni.PokazKotyWys )
					{ text = w2 + " +" + w1 + ""; }
					else
					{ text = w2; }

					g.DrawString( text, opsSTFont, b_numstopni, new PointF( 0, 0 ), opsFormat );
					UstawUkladWspolrz( c, g );
					if ( KierunekBiegu == enKierunekBiegu.Lewoskretne )
					{
						g.TranslateTransform( w, 0 );
						g.ScaleTransform( -1, 1 );
					}
				}

			}
			#endregion

			#region Rysowanie Polisonu Biegu			
			// gPolGeom refers to the same path object as gPolBiegu, not a copy. Whatever is added
			// to either one is cleared by the Reset in the stringer blocks before anything is
			// drawn.
			GraphicsPath gPolBiegu = new GraphicsPath();

			//Podłoga Biegu Górna krawędź [1] 
			gPolBiegu.AddLines( new PointF[]{arrKeyPoints_OsiePoliczkow[ 7 ], arrKeyPoints_OsiePoliczkow[ 6 ],
											 arrKeyPoints_OsiePoliczkow[ 5 ],arrKeyPoints_OsiePoliczkow[ 4 ]} );

			gPolBiegu.Reset();
			GraphicsPath gPolGeom = gPolBiegu;
			//To Samo Tylko Dolna Krawędź [2]
			gPolGeom.AddLines( new PointF[]{arrKeyPoints_OsiePoliczkow[ 0 ], arrKeyPoints_OsiePoliczkow[ 1 ],
											arrKeyPoints_OsiePoliczkow[ 2 ],arrKeyPoints_OsiePoliczkow[ 3 ]} );

			//Policzek po prawej
			if ( Policzki.PoliczkiCollection[ 0 ].Pokaz )
			{
				// The stringer outline is traced first with a background-colour pen, then with the
				// dashed stringer pen. The dash gaps therefore show background instead of lines
				// beneath. Two short ticks of length Grubosc follow: left from point 1 and up from
				// point 2.
				gPolBiegu.Reset();
				gPolBiegu.AddLines( arrKeyPoints_PoliczekZewn );
				gPolBiegu.CloseFigure();
				Pen polP_zew = new Pen( Podglad.KolorUzytk.Policzki );
				polP_zew.DashStyle = WzorLinii;
				g.DrawPath( new Pen( Podglad.KolorUzytk.Tlo ), gPolBiegu );
				g.DrawPath( polP_zew, gPolBiegu );

				float grub = Policzki.PoliczkiCollection[ 0 ].Grubosc;
				//Podkreślanie grubosci do podłogi
				g.DrawLine( polP_zew, arrKeyPoints_PoliczekZewn[ 1 ], new PointF( arrKeyPoints_PoliczekZewn[ 1 ].X - grub * s, arrKeyPoints_PoliczekZewn[ 1 ].Y ) );
				//Podkreślanie grubosci do gory
				g.DrawLine( polP_zew, arrKeyPoints_PoliczekZewn[ 2 ], new PointF( arrKeyPoints_PoliczekZewn[ 2 ].X, arrKeyPoints_PoliczekZewn[ 2 ].Y - grub * s ) );
			}
			//Policzek po lewej
			if ( Policzki.PoliczkiCollection[ 1 ].Pokaz )
			{
				// The second stringer uses the same drawing sequence with its own outline and
				// thickness.
				gPolBiegu.Reset();
				gPolBiegu.AddLines( arrKeyPoints_PoliczekWewn );
				gPolBiegu.CloseFigure();
				Pen pol_wew_lewy = new Pen( Podglad.KolorUzytk.Policzki );
				pol_wew_lewy.DashStyle = WzorLinii;
				g.DrawPath( new Pen( Podglad.KolorUzytk.Tlo ), gPolBiegu );
				g.DrawPath( pol_wew_lewy, gPolBiegu );

				float grub = Policzki.PoliczkiCollection[ 1 ].Grubosc;
				//Podkreślanie grubosci do podłogi
				g.DrawLine( pol_wew_lewy, arrKeyPoints_PoliczekWewn[ 1 ], new PointF( arrKeyPoints_PoliczekWewn[ 1 ].X - grub * s, arrKeyPoints_PoliczekWewn[ 1 ].Y ) );
				//Podkreślanie grubosci do gory
				g.DrawLine( pol_wew_lewy, arrKeyPoints_PoliczekWewn[ 2 ], new PointF( arrKeyPoints_PoliczekWewn[ 2 ].X, arrKeyPoints_PoliczekWewn[ 2 ].Y - grub * s ) );
			}
			#endregion

			#region Poręcze Geometria
			//
			///Obrys poręczy
			///

			//Osie jak wyżej 
			GraphicsPath gPolPor = new GraphicsPath();
			// These axis points go into gPolPor and are cleared by Reset before each handrail
			// outline is added, so only the handrail outlines are drawn.
			gPolPor.AddLines( new PointF[]{arrKeyPoints_OsiePoreczy[ 7 ], arrKeyPoints_OsiePoreczy[ 6 ],
											 arrKeyPoints_OsiePoreczy[ 5 ],arrKeyPoints_OsiePoreczy[ 4 ]} );

			gPolPor.Reset();
			//To Samo Tylko Dolna Krawędź
			gPolPor.AddLines( new PointF[]{arrKeyPoints_OsiePoreczy[ 0 ], arrKeyPoints_OsiePoreczy[ 1 ],
											arrKeyPoints_OsiePoreczy[ 2 ],arrKeyPoints_OsiePoreczy[ 3 ]} );


			//Poręcz Prawa 
			if ( Porecze.PoreczeCollection[ 0 ].Pokaz )
			{
				gPolPor.Reset();
				gPolPor.AddLines( arrKeyPoints_PoreczZewn );
				gPolPor.CloseFigure();
				Pen pen_je = new Pen( Podglad.KolorUzytk.Porecze );
				pen_je.DashStyle = WzorLinii;
				// With UkryjLinie set, the handrail is first filled with the background colour,
				// hiding the steps and stringers drawn beneath it. Otherwise only the outline is
				// drawn over them.
				if ( Porecze.UkryjLinie )
				{
					g.FillPath( new SolidBrush( Podglad.KolorUzytk.Tlo ), gPolPor );
					g.DrawPath( new Pen( Podglad.KolorUzytk.Tlo ), gPolPor );
					g.DrawPath( pen_je, gPolPor );
				}
				else
				{
					g.DrawPath( new Pen( Podglad.KolorUzytk.Tlo ), gPolPor );
					g.DrawPath( pen_je, gPolPor );
				}
			}
			//Poręcz Lewa
			if ( Porecze.PoreczeCollection[ 1 ].Pokaz )
			{
				// The second handrail repeats the same fill-or-outline sequence with its own
				// outline points.
				gPolPor.Reset();
				gPolPor.AddLines( arrKeyPoints_PoreczWewn );
				gPolPor.CloseFigure();
				Pen pen_je = new Pen( Podglad.KolorUzytk.Porecze );
				pen_je.DashStyle = WzorLinii;
				if ( Porecze.UkryjLinie )
				{
					g.FillPath( new SolidBrush( Podglad.KolorUzytk.Tlo ), gPolPor );
					g.DrawPath( new Pen( Podglad.KolorUzytk.Tlo ), gPolPor );
					g.DrawPath( pen_je, gPolPor );
				}
				else
				{
					g.DrawPath( new Pen( Podglad.KolorUzytk.Tlo ), gPolPor );
					g.DrawPath( pen_je, gPolPor );
				}
			}

			#endregion


			#region Linia Biegu
			//
			///
			///Linia Biegu
			///
			//Linia Biegu występuje we wszystkich schodach

			if ( LiniaBiegu.Pokaz )
			{
				// The walking line uses four corners: key point 7 shifted in by OdstepOdKrawZewn,
				// the inset corners at key points 6 and 5, and an end near key point 4. With a
				// triangle arrowhead the end is raised by its height. For any other type than the
				// two handled, point 3 keeps its default (0,0) before the adjustment below.
				PointF[] ptgPL1 = new PointF[ 4 ];

				ptgPL1[ 0 ].X = arrKeyPoints[ 7 ].X + LiniaBiegu.OdstepOdKrawZewn * s;
				ptgPL1[ 0 ].Y = arrKeyPoints[ 7 ].Y;
				ptgPL1[ 1 ].X = arrKeyPoints[ 6 ].X + LiniaBiegu.OdstepOdKrawZewn * s;
				ptgPL1[ 1 ].Y = arrKeyPoints[ 6 ].Y + LiniaBiegu.OdstepOdKrawZewn * s;
				ptgPL1[ 2 ].X = arrKeyPoints[ 5 ].X - LiniaBiegu.OdstepOdKrawZewn * s;
				ptgPL1[ 2 ].Y = ptgPL1[ 1 ].Y;
				if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie )//2 Linie
				{ ptgPL1[ 3 ].X = arrKeyPoints[ 4 ].X - LiniaBiegu.OdstepOdKrawZewn * s; ptgPL1[ 3 ].Y = arrKeyPoints[ 4 ].Y; }
				else if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )//Trójkąt
				{
					ptgPL1[ 3 ].X = arrKeyPoints[ 4 ].X - LiniaBiegu.OdstepOdKrawZewn * s;
					ptgPL1[ 3 ].Y = arrKeyPoints[ 4 ].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s;
				}

				// The end is raised by a full step plus SzerokoscPlus when the last step is at
				// landing height, otherwise by SzerokoscPlus only. For example, width 25, plus 3
				// and s = 2 give 56 versus 6.
				if ( ( Biegi[ 0 ] as Bieg2D ).OstStopienNaWysKond )
				{ ptgPL1[ 3 ].Y -= ( ( Bieg2D ) Biegi[ 0 ] ).Stopien.Szerokosc * s + szerStpPlus * s; }
				else
				{ ptgPL1[ 3 ].Y -= szerStpPlus * s; }

				//Uaktualnij wartości
				for ( int i = 0; i < 4; ++i )
				{
					// The corners are stored in Podglad.arrKeyPoints_LiniaBiegu. The CAD segments
					// below read them from there, not from ptgPL1.
					Podglad.arrKeyPoints_LiniaBiegu[ i ].X = ptgPL1[ i ].X;
					Podglad.arrKeyPoints_LiniaBiegu[ i ].Y = ptgPL1[ i ].Y;
				}

				Pen penLB = new Pen( Podglad.KolorUzytk.LiniaBiegu );

				//Okrąg
				float promien = LiniaBiegu.PunktZaczepienia.Promien;
				// Marks the start of the walking line with a circle of radius promien·s, either
				// filled or outlined. Assigning a Point to a PointF uses the implicit conversion.
				PointF PunktStart = new Point();
				//uaktualnij wartość
				PunktStart.X = arrKeyPoints[ 7 ].X + LiniaBiegu.OdstepOdKrawZewn * s;
				PunktStart.Y = arrKeyPoints[ 7 ].Y;
				if ( LiniaBiegu.PunktZaczepienia.Wypelnienie )
				{ g.FillEllipse( new SolidBrush( Podglad.KolorUzytk.LiniaBiegu ), PunktStart.X - promien * s, PunktStart.Y - promien * s, promien * 2 * s, promien * 2 * s ); }
				else
				{ g.DrawEllipse( penLB, PunktStart.X - promien * s, PunktStart.Y - promien * s, promien * 2 * s, promien * 2 * s ); }


				//CAD GEOMETRY
				c2dLine eAP2_proste = new c2dLine( new PointF( 0f, 0f ), new PointF( 0f, 0f ) );
				c2dLine eAP_pedistal = new c2dLine( new PointF( 0f, 0f ), new PointF( 0f, 0f ) );
				c2dLine eAP2_to_AT = new c2dLine( new PointF( 0f, 0f ), new PointF( 0f, 0f ) );
				c2dLine eAT_to_AN = new c2dLine( new PointF( 0f, 0f ), new PointF( 0f, 0f ) );
				c2dArc eAP2_arc = new c2dArc( new PointF( 0f, 0f ), 0f, 0f, 0f );
				c2dArc eAP2_arc2 = new c2dArc( new PointF( 0f, 0f ), 0f, 0f, 0f );

				//Rysujemy wszystkie kształty 2d jakie sa

				c2dGeometry.Clear();
				//AP_pedistal
				PointF ptStart = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 0 ].X, Podglad.arrKeyPoints_LiniaBiegu[ 0 ].Y );
				PointF ptEnd = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 1 ].X, Podglad.arrKeyPoints_LiniaBiegu[ 1 ].Y );
				// c2dGeometry was cleared above, so it holds only this call's shapes. They are
				// drawn together at the end of the block in the order added.
				eAP_pedistal = new c2dLine( penLB, ptStart, ptEnd );
				c2dGeometry.Add( eAP_pedistal );
				//AP2_to_AT
				ptStart = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 1 ].X, Podglad.arrKeyPoints_LiniaBiegu[ 1 ].Y );
				// This segment ends at the x of Podglad.arrKeyPoints[2], the array stored on
				// Podglad, not the arrKeyPoints parameter.
				ptEnd = new PointF( Podglad.arrKeyPoints[ 2 ].X, Podglad.arrKeyPoints_LiniaBiegu[ 2 ].Y );
				eAP2_to_AT = new c2dLine( penLB, ptStart, ptEnd );
				c2dGeometry.Add( eAP2_to_AT );
				//AP2_proste
				PointF arcStart = new PointF( Podglad.arrKeyPoints[ 2 ].X, Podglad.arrKeyPoints[ 2 ].Y );
				// The arc radius is the horizontal distance from Podglad.arrKeyPoints[2] to
				// walking-line point 2.
				float arcRad = Podglad.arrKeyPoints_LiniaBiegu[ 2 ].X - arcStart.X;
				eAP2_arc2 = new c2dArc( penLB, arcStart, arcRad, 0, -90 );
				c2dGeometry.Add( eAP2_arc2 );
				//AT_to_AN
				ptStart = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 2 ].X, Podglad.arrKeyPoints[ 2 ].Y );
				// The last segment starts at walking-line point 2's x and key point 2's y, and
				// ends at walking-line point 3.
				ptEnd = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 3 ].X, Podglad.arrKeyPoints_LiniaBiegu[ 3 ].Y );
				eAT_to_AN = new c2dLine( penLB, ptStart, ptEnd );
				// For DwieLinie, two lines leave point 3 at ±half the arrowhead width and Wysokosc
				// toward −y. For Trojkat, the apex is Wysokosc past point 3 and the base corners
				// are at point 3's level. A base line joins them, and ptgPolTrojka collects apex,
				// right and left corners for an optional fill.
				c2dGeometry.Add( eAT_to_AN ); if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.DwieLinie )
				{
					//2 krechy
					ptStart = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 3 ].X, Podglad.arrKeyPoints_LiniaBiegu[ 3 ].Y );
					ptEnd = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 3 ].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s,
						Podglad.arrKeyPoints_LiniaBiegu[ 3 ].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s );
					c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
					c2dGeometry.Add( zaJedna );

					ptStart = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 3 ].X, Podglad.arrKeyPoints_LiniaBiegu[ 3 ].Y );
					ptEnd = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 3 ].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s,
						Podglad.arrKeyPoints_LiniaBiegu[ 3 ].Y - LiniaBiegu.GrotStrzalki.Wysokosc * s );
					c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
					c2dGeometry.Add( zaDwa );
				}
				else if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
				{
					PointF[] ptgPolTrojka = new PointF[ 3 ];
					//Punkty Trójkąta
					ptStart = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 3 ].X, Podglad.arrKeyPoints_LiniaBiegu[ 3 ].Y
						+ LiniaBiegu.GrotStrzalki.Wysokosc * s );
					ptEnd = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 3 ].X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s,
						Podglad.arrKeyPoints_LiniaBiegu[ 3 ].Y );
					c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
					c2dGeometry.Add( zaJedna );
					ptgPolTrojka[ 0 ] = zaJedna.StartPt;
					ptgPolTrojka[ 1 ] = zaJedna.EndPt;

					ptStart = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 3 ].X, Podglad.arrKeyPoints_LiniaBiegu[ 3 ].Y +
						LiniaBiegu.GrotStrzalki.Wysokosc * s );
					ptEnd = new PointF( Podglad.arrKeyPoints_LiniaBiegu[ 3 ].X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s,
						Podglad.arrKeyPoints_LiniaBiegu[ 3 ].Y );
					c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
					c2dGeometry.Add( zaDwa );
					ptgPolTrojka[ 2 ] = zaDwa.EndPt;

					ptStart = ptEnd;
					ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y );
					c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
					c2dGeometry.Add( zaTrzy );
					if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
					{
						//Solid wypełnienie strzałki biegu
						if ( !LiniePrzekroju.Pokaz || LiniePrzekroju.Typ != enTypPrzekroju.TylkoPonizej )
						{
							// The filled arrowhead is left out when section lines are shown with
							// type TylkoPonizej.
							c2dSolid c2Solid = new c2dSolid( ptgPolTrojka, Podglad.KolorUzytk.LiniaBiegu );
							c2dGeometry.Add( c2Solid );
						}
					}
				}

				///////////////////////////////////////////////////////////////////////
				//Przeniesienie Linii Przekoju na pierwszy kierunek biegu			
				//////////////////////////////////////////////////////////////////////
				if ( LiniePrzekroju.Pokaz )
				{
					// The section line is intersected with one walking-line segment chosen by
					// PolozenieWgBiegu. A result equal to PointF.Empty, which is (0,0), means no
					// hit, so a true intersection at the origin is treated as a miss. INTR1 is
					// tried first, then INTR2.
					PointF ptStart2 = new PointF( LiniePrzekroju.arrKeyPoints[ 0 ].X, LiniePrzekroju.arrKeyPoints[ 0 ].Y );
					PointF ptEnd2 = new PointF( LiniePrzekroju.arrKeyPoints[ 1 ].X, LiniePrzekroju.arrKeyPoints[ 1 ].Y );
					c2dLine cZakres = new c2dLine( ptStart2, ptEnd2 );
					//skąd zaczyna się znajdowac cZakres ( od_ddo )
					PointF INTR1 = new PointF( 0f, 0f ), INTR2 = new PointF( 0f, 0f );
					c2dLine cLinia = cZakres;
					if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne )
					{ cLinia.Intersect( eAP_pedistal, ref INTR1, ref INTR2 ); }
					else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe )
					{ cLinia.Intersect( eAP2_to_AT, ref INTR1, ref INTR2 ); }
					else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne )
					{ cLinia.Intersect( eAT_to_AN, ref INTR1, ref INTR2 ); }

					//uchwyt oś x line
					if ( INTR1 != PointF.Empty )
					{
						// Dolne and Gorne build the two arrow lines pointing along ∓y and rotate
						// them 180° about the hit point. Srodkowe builds them pointing along −x
						// without rotation. The triangle type adds a base line and an optional
						// solid fill from the collected corners.
						PointF[] ptgP2_Trojkat = new PointF[ 3 ];
						if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne )
						{
							ptStart = INTR1;
							ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s );
							c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
							zaJedna.Rotate( 180, INTR1 );
							c2dGeometry.Add( zaJedna );
							ptgP2_Trojkat[ 0 ] = zaJedna.StartPt;
							ptgP2_Trojkat[ 1 ] = zaJedna.EndPt;

							ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s );
							c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
							zaDwa.Rotate( 180, INTR1 );
							c2dGeometry.Add( zaDwa );
							ptgP2_Trojkat[ 2 ] = zaDwa.EndPt;
							//strzalka
							if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
							{
								ptStart = ptEnd;
								ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y );
								c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
								zaTrzy.Rotate( 180, INTR1 );
								c2dGeometry.Add( zaTrzy );

								if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
								{
									//Solid wypełnienie strzałki biegu
									c2dSolid c2Solid = new c2dSolid( ptgP2_Trojkat, Podglad.KolorUzytk.LiniaBiegu );
									c2dGeometry.Add( c2Solid );
								}
							}
						}
						else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe )
						{
							ptStart = INTR1;
							ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
							c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
							c2dGeometry.Add( zaJedna );
							ptgP2_Trojkat[ 0 ] = zaJedna.StartPt;
							ptgP2_Trojkat[ 1 ] = zaJedna.EndPt;
							ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
							c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
							c2dGeometry.Add( zaDwa );
							ptgP2_Trojkat[ 2 ] = zaDwa.EndPt;
							//strzalka
							if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
							{
								ptStart = ptEnd;
								ptEnd = new PointF( ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s );
								c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
								c2dGeometry.Add( zaTrzy );

								if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
								{
									//Solid wypełnienie strzałki biegu
									c2dSolid c2Solid = new c2dSolid( ptgP2_Trojkat, Podglad.KolorUzytk.LiniaBiegu );
									c2dGeometry.Add( c2Solid );
								}
							}
						}
						else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne )
						{
							ptStart = INTR1;
							ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s );
							c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
							zaJedna.Rotate( 180, INTR1 );
							c2dGeometry.Add( zaJedna );
							ptgP2_Trojkat[ 0 ] = zaJedna.StartPt;
							ptgP2_Trojkat[ 1 ] = zaJedna.EndPt;

							ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s );
							c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
							zaDwa.Rotate( 180, INTR1 );
							c2dGeometry.Add( zaDwa );
							ptgP2_Trojkat[ 2 ] = zaDwa.EndPt;
							//strzalka
							if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
							{
								ptStart = ptEnd;
								ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y );
								c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
								zaTrzy.Rotate( 180, INTR1 );
								c2dGeometry.Add( zaTrzy );

								if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
								{
									//Solid wypełnienie strzałki biegu
									c2dSolid c2Solid = new c2dSolid( ptgP2_Trojkat, Podglad.KolorUzytk.LiniaBiegu );
									c2dGeometry.Add( c2Solid );
								}
							}
						}
					} //na pierwszym biegu coś jest
					else
					{
						if ( INTR2 != PointF.Empty )
						{
							// Same arrow construction at INTR2, with the left and right
							// half-widths swapped for Dolne.
							PointF[] ptgP3_Trojkat = new PointF[ 3 ];
							if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne )
							{
								ptStart = INTR2;
								ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s );
								c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
								zaJedna.Rotate( 180, INTR2 );
								c2dGeometry.Add( zaJedna );
								ptgP3_Trojkat[ 0 ] = zaJedna.StartPt;
								ptgP3_Trojkat[ 1 ] = zaJedna.EndPt;

								ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s );
								c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
								zaDwa.Rotate( 180, INTR2 );
								c2dGeometry.Add( zaDwa );
								ptgP3_Trojkat[ 2 ] = zaDwa.EndPt;

								//strzalka	
								if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
								{
									ptStart = ptEnd;
									ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y );
									c2dLine cDolna3 = new c2dLine( penLB, ptStart, ptEnd );
									cDolna3.Rotate( 180, INTR2 );
									c2dGeometry.Add( cDolna3 );

									if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
									{
										//Solid wypełnienie strzałki biegu
										c2dSolid c2Solid = new c2dSolid( ptgP3_Trojkat, Podglad.KolorUzytk.LiniaBiegu );
										c2dGeometry.Add( c2Solid );
									}
								}
							}
							else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe )
							{
								ptStart = INTR2;
								ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
								c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
								c2dGeometry.Add( zaJedna );
								ptgP3_Trojkat[ 0 ] = zaJedna.StartPt;
								ptgP3_Trojkat[ 1 ] = zaJedna.EndPt;

								ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
								c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
								c2dGeometry.Add( zaDwa );
								ptgP3_Trojkat[ 2 ] = zaDwa.EndPt;

								//strzalka	
								if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
								{
									ptStart = ptEnd;
									ptEnd = new PointF( ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s );
									c2dLine cDolna3 = new c2dLine( penLB, ptStart, ptEnd );
									c2dGeometry.Add( cDolna3 );

									if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
									{
										//Solid wypełnienie strzałki biegu
										c2dSolid c2Solid = new c2dSolid( ptgP3_Trojkat, Podglad.KolorUzytk.LiniaBiegu );
										c2dGeometry.Add( c2Solid );
									}
								}
							}
							else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne )
							{
								ptStart = INTR2;
								ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s );
								c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
								zaJedna.Rotate( 180, INTR2 );
								c2dGeometry.Add( zaJedna );
								ptgP3_Trojkat[ 0 ] = zaJedna.StartPt;
								ptgP3_Trojkat[ 1 ] = zaJedna.EndPt;

								ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s );
								c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
								zaDwa.Rotate( 180, INTR2 );
								c2dGeometry.Add( zaDwa );
								ptgP3_Trojkat[ 2 ] = zaDwa.EndPt;

								//strzalka	
								if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
								{
									ptStart = ptEnd;
									ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y );
									c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
									zaTrzy.Rotate( 180, INTR2 );
									c2dGeometry.Add( zaTrzy );

									if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
									{
										//Solid wypełnienie strzałki biegu
										c2dSolid c2Solid = new c2dSolid( ptgP3_Trojkat, Podglad.KolorUzytk.LiniaBiegu );
										c2dGeometry.Add( c2Solid );
									}
								}
							}
						}
						else
						{
							//liczy się tylko linia prostopadła do linii biegu
							float kP = 0f;			//k-kąt do żądanej osi
							// When neither hit exists, the section line is tested against an arc.
							// kP, the angle of the line from the arc centre to the hit, rotates
							// the arrow: by kP for Dolne and 90° + kP for Srodkowe.
							c2dArc eAR0_prosta = new c2dArc( eAP2_arc.CenterPt, eAP2_arc.Radius, 180f, 270f );
							cZakres.Intersect( eAR0_prosta, ref INTR1, ref INTR2 );
							if ( INTR1 != PointF.Empty )
							{
								PointF[] trojkat = new PointF[ 3 ];
								//angle x
								kP = c2dGoodies.GetAngle_LineToXaxis( new c2dLine( eAR0_prosta.CenterPt, INTR1 ) );
								if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne )
								{
									ptStart = INTR1;
									ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s );
									c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
									zaJedna.Rotate( kP, INTR1 );
									c2dGeometry.Add( zaJedna );
									trojkat[ 0 ] = zaJedna.StartPt;
									trojkat[ 1 ] = zaJedna.EndPt;

									ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s );
									c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
									zaDwa.Rotate( kP, INTR1 );
									c2dGeometry.Add( zaDwa );
									trojkat[ 2 ] = zaDwa.EndPt;
									//strzalka
									if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
									{
										ptStart = ptEnd;
										ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y );
										c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
										zaTrzy.Rotate( kP, INTR1 );
										c2dGeometry.Add( zaTrzy );

										if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
										{
											//Solid wypełnienie strzałki biegu
											c2dSolid c2Solid = new c2dSolid( trojkat, Podglad.KolorUzytk.LiniaBiegu );
											c2dGeometry.Add( c2Solid );
										}
									}
								}
								else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe )
								{
									ptStart = INTR1;
									ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
									c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
									zaJedna.Rotate( 90f + kP, INTR1 );
									c2dGeometry.Add( zaJedna );
									trojkat[ 0 ] = zaJedna.StartPt;
									trojkat[ 1 ] = zaJedna.EndPt;

									ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
									c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
									zaDwa.Rotate( 90f + kP, INTR1 );
									c2dGeometry.Add( zaDwa );
									trojkat[ 2 ] = zaDwa.EndPt;
									//strzalka
									if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
									{
										ptStart = ptEnd;
										ptEnd = new PointF( ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s );
										c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
										zaTrzy.Rotate( 90f + kP, INTR1 );
										c2dGeometry.Add( zaTrzy );

										if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
										{
											//Solid wypełnienie strzałki biegu
											c2dSolid c2Solid = new c2dSolid( trojkat, Podglad.KolorUzytk.LiniaBiegu );
											c2dGeometry.Add( c2Solid );
										}
									}
								}
								else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne )
								{
								}
							} //na1 krzywiznie ( od prawej ) cośtam jest
							else
							{
								if ( INTR2 != PointF.Empty )
								{
									PointF[] trojkat = new PointF[ 3 ];
									// Same arc-based construction at the second intersection
									// point, with the half-width signs swapped for Dolne.
									kP = c2dGoodies.GetAngle_LineToXaxis( new c2dLine( eAR0_prosta.CenterPt, INTR2 ) );
									if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne )
									{
										ptStart = INTR2;
										ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s );
										c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
										zaJedna.Rotate( kP, INTR2 );
										c2dGeometry.Add( zaJedna );
										trojkat[ 0 ] = zaJedna.StartPt;
										trojkat[ 1 ] = zaJedna.EndPt;

										ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Wysokosc * s );
										c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
										zaDwa.Rotate( kP, INTR2 );
										c2dGeometry.Add( zaDwa );
										trojkat[ 2 ] = zaDwa.EndPt;
										//strzalka
										if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
										{
											ptStart = ptEnd;
											ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y );
											c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
											zaTrzy.Rotate( kP, INTR2 );
											c2dGeometry.Add( zaTrzy );

											if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
											{
												//Solid wypełnienie strzałki biegu
												c2dSolid c2Solid = new c2dSolid( trojkat, Podglad.KolorUzytk.LiniaBiegu );
												c2dGeometry.Add( c2Solid );
											}
										}
									}
									else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe )
									{
										ptStart = INTR2;
										ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
										c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
										zaJedna.Rotate( 90f + kP, INTR2 );
										c2dGeometry.Add( zaJedna );
										trojkat[ 0 ] = zaJedna.StartPt;
										trojkat[ 1 ] = zaJedna.EndPt;

										ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
										c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
										zaDwa.Rotate( 90f + kP, INTR2 );
										c2dGeometry.Add( zaDwa );
										trojkat[ 2 ] = zaDwa.EndPt;
										//strzalka
										if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
										{
											ptStart = ptEnd;
											ptEnd = new PointF( ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s );
											c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
											zaTrzy.Rotate( 90f + kP, INTR2 );
											c2dGeometry.Add( zaTrzy );

											if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
											{
												//Solid wypełnienie strzałki biegu
												c2dSolid c2Solid = new c2dSolid( trojkat, Podglad.KolorUzytk.LiniaBiegu );
												c2dGeometry.Add( c2Solid );
											}
										}
									}
									else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne )
									{
									}
								} //na2 krzywiznie COŚ między końcami krzywizny znajduje się
								else
								{
									// The last fallback tests a second arc around eAP2_arc2's
									// centre and radius. Rotations are kP − 270° for Srodkowe and
									// 180 − (360 − kP), that is kP − 180°, for Gorne. For example,
									// kP 300 gives 30° and 120°.
									c2dArc eAR2_prosta = new c2dArc( eAP2_arc2.CenterPt, eAP2_arc2.Radius, -90, 0 );
									cZakres.Intersect( eAR2_prosta, ref INTR1, ref INTR2 );
									if ( INTR1 != PointF.Empty )
									{
										PointF[] trojkat = new PointF[ 3 ];
										kP = c2dGoodies.GetAngle_LineToXaxis( new c2dLine( eAR2_prosta.CenterPt, INTR1 ) );
										if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne )
										{
										}
										else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe )
										{
											ptStart = INTR1;
											ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
											c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
											zaJedna.Rotate( kP - 270f, INTR1 );
											c2dGeometry.Add( zaJedna );
											trojkat[ 0 ] = zaJedna.StartPt;
											trojkat[ 1 ] = zaJedna.EndPt;

											ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
											c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
											zaDwa.Rotate( kP - 270f, INTR1 );
											c2dGeometry.Add( zaDwa );
											trojkat[ 2 ] = zaDwa.EndPt;
											//strzalka
											if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
											{
												ptStart = ptEnd;
												ptEnd = new PointF( ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s );
												c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
												zaTrzy.Rotate( kP - 270f, INTR1 );
												c2dGeometry.Add( zaTrzy );

												if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
												{
													//Solid wypełnienie strzałki biegu
													c2dSolid c2Solid = new c2dSolid( trojkat, Podglad.KolorUzytk.LiniaBiegu );
													c2dGeometry.Add( c2Solid );
												}
											}
										}
										else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne )
										{
											ptStart = INTR1;
											ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s );
											c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
											zaJedna.Rotate( 180 - ( 360 - kP ), INTR1 );
											c2dGeometry.Add( zaJedna );
											trojkat[ 0 ] = zaJedna.StartPt;
											trojkat[ 1 ] = zaJedna.EndPt;

											ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s );
											c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
											zaDwa.Rotate( 180 - ( 360 - kP ), INTR1 );
											c2dGeometry.Add( zaDwa );
											trojkat[ 2 ] = zaDwa.EndPt;
											//strzalka	
											if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
											{
												ptStart = ptEnd;
												ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y );
												c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
												zaTrzy.Rotate( 180 - ( 360 - kP ), INTR1 );
												c2dGeometry.Add( zaTrzy );

												if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
												{
													//Solid wypełnienie strzałki biegu
													c2dSolid c2Solid = new c2dSolid( trojkat, Podglad.KolorUzytk.LiniaBiegu );
													c2dGeometry.Add( c2Solid );
												}
											}
										}
									} //na3 krzywiznie ( od prawej ) 
									else
									{
										if ( INTR2 != PointF.Empty )
										{
											PointF[] trojkat = new PointF[ 3 ];
											kP = c2dGoodies.GetAngle_LineToXaxis( new c2dLine( eAR2_prosta.CenterPt, INTR2 ) );
											if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Dolne )
											{
											}
											else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Srodkowe )
											{
												ptStart = INTR2;
												ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
												c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
												zaJedna.Rotate( kP - 270f, INTR2 );
												c2dGeometry.Add( zaJedna );
												trojkat[ 0 ] = zaJedna.StartPt;
												trojkat[ 1 ] = zaJedna.EndPt;

												ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Wysokosc * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s );
												c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
												zaDwa.Rotate( kP - 270f, INTR2 );
												c2dGeometry.Add( zaDwa );
												trojkat[ 2 ] = zaDwa.EndPt;
												//strzalka
												if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
												{
													ptStart = ptEnd;
													ptEnd = new PointF( ptStart.X, ptStart.Y - LiniaBiegu.GrotStrzalki.Szerokosc * s );
													c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
													zaTrzy.Rotate( kP - 270f, INTR2 );
													c2dGeometry.Add( zaTrzy );

													if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
													{
														//Solid wypełnienie strzałki biegu
														c2dSolid c2Solid = new c2dSolid( trojkat, Podglad.KolorUzytk.LiniaBiegu );
														c2dGeometry.Add( c2Solid );
													}
												}
											}
											else if ( LiniePrzekroju.PolozenieWgBiegu == enPolozenieLPrzekr.Gorne )
											{
												ptStart = INTR2;
												ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s );
												c2dLine zaJedna = new c2dLine( penLB, ptStart, ptEnd );
												zaJedna.Rotate( 180 - ( 360 - kP ), INTR2 );
												c2dGeometry.Add( zaJedna );
												trojkat[ 0 ] = zaJedna.StartPt;
												trojkat[ 1 ] = zaJedna.EndPt;

												ptEnd = new PointF( ptStart.X - LiniaBiegu.GrotStrzalki.Szerokosc / 2 * s, ptStart.Y + LiniaBiegu.GrotStrzalki.Wysokosc * s );
												c2dLine zaDwa = new c2dLine( penLB, ptStart, ptEnd );
												zaDwa.Rotate( 180 - ( 360 - kP ), INTR2 );
												c2dGeometry.Add( zaDwa );
												trojkat[ 2 ] = zaDwa.EndPt;
												//strzalka	
												if ( LiniaBiegu.GrotStrzalki.Typ == enGrotStrzalki.Trojkat )
												{
													ptStart = ptEnd;
													ptEnd = new PointF( ptStart.X + LiniaBiegu.GrotStrzalki.Szerokosc * s, ptStart.Y );
													c2dLine zaTrzy = new c2dLine( penLB, ptStart, ptEnd );
													zaTrzy.Rotate( 180 - ( 360 - kP ), INTR2 );
													c2dGeometry.Add( zaTrzy );

													if ( LiniaBiegu.GrotStrzalki.Wypelnienie )
													{
														//Solid wypełnienie strzałki biegu
														c2dSolid c2Solid = new c2dSolid( trojkat, Podglad.KolorUzytk.LiniaBiegu );
														c2dGeometry.Add( c2Solid );
													}
												}
											}
										}
									} //na 4 krzywiznie ( od prawej )
								} //na2 krzywiznie nie istnieje
							} //na_1 krzywiznie ( od prawej ) nie istnieje
						} //na pierwszym biegu nie ma
					}
				}

				// Draws every collected shape in insertion order, so each arrow fill is painted
				// after, and over, its own lines.
				foreach ( c2dObject obj in c2dGeometry )
				{ obj.Draw( g ); }
			}
			#endregion

			#region Linia Osiowa
			//
			///
			///Linia Osiowa Schodów
			///

			if ( OS.Pokaz )
			{
				// Axis symbol anchored WymSrodk left of and WymGorny above outline point 4. For
				// example, with WymSrodk 20, WymGorny 10, WymDolny 30 and s = 1, the path runs
				// (x−20, y−10) → (x−20, y+20) → (x−10, y+20) → (x−10, y) → (x, y) → (x, y−10),
				// then closes.
				PointF ptgTop = new PointF( Podglad.arrKeyPoints_MaxObrys[ 4 ].X - OS.WymSrodk * s, Podglad.arrKeyPoints_MaxObrys[ 4 ].Y - OS.WymGorny * s );
				PointF ptT = new PointF();
				PointF ptE = new PointF();
				GraphicsPath gpT = new GraphicsPath();
				ptT = ptgTop;
				//zatoczka
				ptE.X = ptgTop.X;
				ptE.Y = ptgTop.Y + OS.WymDolny * s;
				gpT.AddLine( ptT, ptE );
				ptT.X = ptE.X;
				ptT.Y = ptE.Y;
				ptE.X = ptT.X + OS.WymSrodk / 2 * s;
				ptE.Y = ptT.Y;
				gpT.AddLine( ptT, ptE );
				ptT.X = ptE.X;
				ptT.Y = ptE.Y;
				ptE.X = ptT.X;
				ptE.Y = ptT.Y - ( OS.WymDolny - OS.WymGorny ) * s;
				gpT.AddLine( ptT, ptE );
				ptT.X = ptE.X;
				ptT.Y = ptE.Y;
				ptE.X = ptT.X + OS.WymSrodk / 2 * s;
				ptE.Y = ptT.Y;
				gpT.AddLine( ptT, ptE );
				ptT.X = ptE.X;
				ptT.Y = ptE.Y;
				ptE.X = ptT.X;
				ptE.Y = ptT.Y - OS.WymGorny * s;
				gpT.AddLine( ptT, ptE );
				gpT.CloseFigure();
				// The outline is drawn with the pen exposed by cOtworWstropie.penOtwor, not one
				// built from the user colours.
				g.DrawPath( cOtworWstropie.penOtwor, gpT );
			}

			#endregion
		}
		#endregion
	}
}
