/*
 * Draws dimension annotations onto a GDI+ Graphics: straight dimension lines offset from points or
 * from a bounding box, dimensions along sloped lines, angle labels, arc dimensions and radius
 * arrows. Static fields hold the shared styling (pen, font, brush, tick sizes and the spacing
 * between stacked lines), so a change made through any instance affects all of them. Instance
 * fields hold the target Graphics, the direction mKierBiegu and the number format. Each drawing
 * method saves the Graphics state, then translates and rotates so the dimension lies on the local
 * X axis from (0,0) to (length,0), mirrors it when the direction is Lewoskretne, draws, and
 * finally resets and restores. g must be set before any drawing call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RaldeRio.Cad2d;

namespace GarbeLor
{

	/// <summary>
	/// Zawiera metody pomocnicze do rysowania wymiarów
	/// </summary>
	public class cLiniaWymiarowa
	{
		#region Inicjalizacja formatu tekstu linii wymiarowych

		// pokaz(wlasnosc publiczna);

		private static bool mPokaz = true;
		public static bool Pokaz
		{
			get {return mPokaz; }
			set {mPokaz = value; }
		}




		// pióro, którym rysowane są linie wymiarowe
		
		private static Pen mDimLinePen = Pens.Gray;
		/// <summary>
		/// The default is the shared system gray pen. Every dimension line, end mark, tick, arc and
		/// radius line below is drawn with it.
		/// </summary>
		public  static Pen DimLinePen
		{
			get {return mDimLinePen; }
			set {mDimLinePen = value; }
		}

		
		

		// występ linii wymiarowej poza jej punkty końcowe

		private static int mWystepLiniiWymNaBoki = 5;
		/// <summary>
		/// This is read-only. The main line is lengthened by this amount past both ends in local
		/// coordinates, so with 5 a 200-unit dimension is drawn 210 units long.
		/// </summary>
		public static int WystepLiniiWymNaBoki
		{
			get { return mWystepLiniiWymNaBoki; }
		}



		// wysokość linii pomocniczych

		private static int mWysLiniiPomocn = 5;
		/// <summary>
		/// Half-length of the perpendicular mark at each end. With 5, the mark runs from local Y -5
		/// to +5.
		/// </summary>
		public static int WysLiniiPomocn
		{
			get { return mWysLiniiPomocn; }
		}




		// szerokość zaciecia

		private static int mSzerZasieczki = 4;
		public static int SzerZasieczki
		{
			get { return mSzerZasieczki; }
		}
		


		// wysokość zaciecia

		private static int mWysZasieczki = 4;
		/// <summary>
		/// Each oblique tick runs from (x+4, y-4) to (x-4, y+4), a 45° slash through the end point
		/// in local coordinates. The drawing methods use this value for both offsets.
		/// </summary>
		public static int WysZasieczki
		{
			get { return mWysZasieczki; }
		}




		// styl tekstu linii wymiarowych

		private static StringFormat mTextFormat = new StringFormat();
		/// <summary>
		/// This format is static and shared. Every constructor call sets its alignment to centre on
		/// both axes, so a string drawn at a point is centred on that point.
		/// </summary>
		public static StringFormat TextFormat
		{
			get {return mTextFormat; }
		}
		


		// krój czcionki używanej w tekstach linii wymiarowych

		private static Font mTextFont = new Font("Arial", 11);
		/// <summary>
		/// The font is also passed to MeasureString, so changing it also changes the size of the
		/// clip gap cut around the label.
		/// </summary>
		public static Font TextFont
		{
			get { return mTextFont; }
			set { mTextFont = value; }
		}


		
		// odstęp poziomy pomiędzy liniami wymiarowymi

		private static int mOdstepLiniiWym = 16;
		/// <summary>
		/// This is the stacking unit. Rysuj, RysujWgBBox and RysujWgBBox2 offset a line by 2*16 +
		/// indexLinii*16 (index 0 gives 32, index 1 gives 48). The _O variants use 16 +
		/// indexLinii*16. RysujLuk grows the circle box by the same amount on each side, and
		/// RysujMiareKata passes 2*16 to the arc it builds.
		/// </summary>
		public static int OdstepLiniiWym
		{
			get { return mOdstepLiniiWym; }
		}



		// kolor litery w lini wymiarowej

		private static Brush mTextBrush = Brushes.White;
		/// <summary>
		/// RysujPromien also uses this brush to fill the radius arrowhead.
		/// </summary>
		public static Brush TextBrush 
		{ 
			get { return mTextBrush; }
			set { mTextBrush = value; }
		}
		

		#endregion
						

		#region Podział schodów na: krótsze biegi, spoczniki i podesty

		// typ rysowanych schodów

		private enTypSchodow mTypSchodow = enTypSchodow.I_BezSpocznika;
		public  enTypSchodow TypSchodow
		{
			get 
			{
				return mTypSchodow;
			}
			set 
			{
				mTypSchodow = value;
			}
		}
		
		#endregion

		#region Układ współrzędnych - schody sa w układzie rysunku: globalnym/lokalnym

		// Nośna pozwalająca zorientować rysunek - wybór kierunku biegu ( w prawo/lewo )
		
		private enKierunekBiegu mKierBiegu = enKierunekBiegu.Prawoskretne;
		/// <summary>
		/// When this is Lewoskretne, every drawing method adds a ScaleTransform(-1, 1) mirror. The
		/// five-argument RysujDowolnie also uses it to decide which end becomes the start.
		/// </summary>
		public  enKierunekBiegu KierBiegu
		{
			get
			{
				return mKierBiegu;
			}
			set
			{
				mKierBiegu = value;
			}
		}
		
	
		#endregion




		#region Dane: DrawingGraphics, Rysunek, Punkty - geometria

		// Grafika rysunku, na której rysowane są wymiary
		private Graphics mGraphics;
		/// <summary>
		/// Every drawing method calls Save on this first. It must be assigned, by the constructor
		/// or this setter, before drawing, or the first call throws NullReferenceException.
		/// </summary>
		public Graphics g 
		{
			get { return mGraphics; }
			set { mGraphics = value; }
		}
		

		private float m_s;
		/// <summary>
		/// Only RysujMiareKata reads this property. The other methods take their own s parameter,
		/// which hides it. It stays 0 until it is set.
		/// </summary>
		public float s
		{
			get { return m_s; }
			set { m_s = value; }
		}
		
		#endregion




		#region Stuff
		// format prezentacji wymiarowanej odległości: domyślna to {0:F1}
		
		private int mIloscMiejscPoPrzecinku = 1;
		/// <summary>
		/// The setter below keeps this string in step with mIloscMiejscPoPrzecinku. The starting
		/// value matches the default of 1 decimal.
		/// </summary>
		private string sFormat = "{0:F1}";

		/// <summary>
		/// The setter rebuilds the composite format string. For example, 3 gives "{0:F3}", so
		/// 12.3456 is formatted as "12.346".
		/// </summary>
		public int IloscMiejscPoPrzecinku
		{
			get { return mIloscMiejscPoPrzecinku; }
			set 
			{
				mIloscMiejscPoPrzecinku = value;
				sFormat = "{0:F"+mIloscMiejscPoPrzecinku.ToString()+"}";
			}
		}
		#endregion



		#region Wymiary podczas rysowania schodów krętych

		// pomijaj wymiary pionowe
		public bool PominPionowe 
		{
			get { return m_PominPionowe; }
			set { m_PominPionowe = value; }
		}
		/// <summary>
		/// Only the five-argument RysujDowolnie reads this. When it is true, a line whose end X
		/// coordinates differ by less than 0.1 is skipped.
		/// </summary>
		private bool m_PominPionowe;




		// pomijaj wymiary poziome
		public bool PominPoziome 
		{
			get { return m_PominPoziome; }
			set { m_PominPoziome = value; }
		}
		/// <summary>
		/// Only the five-argument RysujDowolnie reads this. When it is true, a line whose end Y
		/// coordinates differ by less than 0.1 is skipped.
		/// </summary>
		private bool m_PominPoziome;




		// pomijaj wymiary pionowe i poziome
		public bool PominPionowePoziome 
		{
			// This property is write-only and sets both skip flags at once.
			set
			{
				m_PominPionowe = value;
				m_PominPoziome = value;
			}
		}
		


		public bool RysujMojWymiar 
		{
			get { return m_RysujMojWymiar; }
			set { m_RysujMojWymiar = value; }
		}
		/// <summary>
		/// This is a one-shot flag consumed by RysujWgBBox2. After one call of that method gets
		/// past its length check, the flag is cleared and MojWymiar is reset to 0, so it must be
		/// set again before each call that needs it.
		/// </summary>
		private bool m_RysujMojWymiar;
		
		
		public float MojWymiar 
		{
			get { return m_MojWymiar; }
			set { m_MojWymiar = value; }
		}
		private float m_MojWymiar;


		#endregion




		#region Funkcje obslugujace: Wymiarowanie, Wymiary kątow, Transformacje
		
		/// <summary>
		/// Alignment is set on the shared static format each time an instance is built. Creating
		/// any instance therefore centres the text for every instance.
		/// </summary>
		public cLiniaWymiarowa(Graphics gfx, enKierunekBiegu kierBiegu, enTypSchodow typSchodow)
		{
			mTextFormat.Alignment = StringAlignment.Center;
			mTextFormat.LineAlignment = StringAlignment.Center;
			
			mGraphics = gfx;
			mKierBiegu = kierBiegu;
			mTypSchodow = typSchodow;
		}










		// wymiarowanie zewnętrznych krawędzi schodów
		
		public void Rysuj(PointF ptStart, PointF ptEnd, float s, enKrawedzRysunku krawRysunku, int indexLinii) 
		{
			// Draws a dimension parallel to one edge, shifted outward from ptStart by 2*16 +
			// indexLinii*16. For example, with ptStart (100,50), ptEnd (300,60), dolna, index 0
			// and s 2, the line lies at y = 82 from x 100 to 300, and the label value is 200/2 =
			// 100, formatted "100.0".
			GraphicsState transMatrix = g.Save();

			// kierunki biegów
			bool pionowe = false;

			// In every method here, lewa and prawa give a vertical dimension, and gorna and dolna
			// a horizontal one.
			if(krawRysunku == enKrawedzRysunku.lewa || krawRysunku == enKrawedzRysunku.prawa)
				pionowe = true;
			
			PointF ptStart1 = new PointF(ptStart.X, ptStart.Y);
			PointF ptEnd1 = new PointF(ptEnd.X, ptEnd.Y);

			// nowe wspolrzedne linii wymiarowej

			if(pionowe)
			{
				// lewa shifts toward smaller X and prawa toward larger X. In the horizontal
				// branch, dolna shifts toward larger Y and gorna toward smaller Y.
				if(krawRysunku == enKrawedzRysunku.lewa)
					ptStart = new PointF(ptStart.X - (2 * mOdstepLiniiWym)-(indexLinii * mOdstepLiniiWym), ptStart.Y);
				else
					ptStart = new PointF(ptStart.X + (2 * mOdstepLiniiWym)+(indexLinii * mOdstepLiniiWym), ptStart.Y);

				// ptEnd takes the shifted X so the line is exactly vertical, and the original
				// ptEnd.X is dropped. The horizontal branch drops ptEnd.Y in the same way.
				ptEnd = new PointF(ptStart.X, ptEnd.Y);
			}
			else
			{
				if(krawRysunku == enKrawedzRysunku.dolna)
					ptStart = new PointF(ptStart.X, ptStart.Y + (2 * mOdstepLiniiWym)+(indexLinii * mOdstepLiniiWym));
				else
					ptStart = new PointF(ptStart.X, ptStart.Y - (2 * mOdstepLiniiWym)-(indexLinii * mOdstepLiniiWym));

				ptEnd = new PointF(ptEnd.X, ptStart.Y);
			}

			// obliczam dlugosc linii wymiarowej z odwzorowania do globalnych wspołrzędnych rzeczywistych
			double dl = Math.Sqrt( Math.Pow((ptEnd.X - ptStart.X), 2) + Math.Pow((ptEnd.Y - ptStart.Y), 2));
			// Dividing the pixel length by the scale s gives the real length that is formatted.
			dl /= s;
			// A length under 0.1 real units draws nothing and returns before any transform is
			// applied.
			if(dl < 0.1)	return;
			
			string sDl = string.Format( sFormat, dl);
			SizeF textSz = g.MeasureString(sDl, TextFont);
			
			if( krawRysunku == enKrawedzRysunku.dolna)
			{
				float dOy = ptStart1.Y;
				float pkt11Oy = ptStart.Y;
				float pkt2Oy = ptEnd1.Y;
				float pkt21Oy = ptEnd.Y;

			}
			if( krawRysunku == enKrawedzRysunku.gorna)
			{
				float dOy = ptStart1.Y;
				float pkt11Oy = ptStart.Y;
				float pkt2Oy = ptEnd1.Y;
				float pkt21Oy = ptEnd.Y;

			}
			if (krawRysunku == enKrawedzRysunku.lewa)
			{

				float dOx = ptStart1.X;
				float pkt11Ox = ptStart.X;
				float pkt2Ox = ptEnd1.X;
				float pkt21Ox = ptEnd.X;

			}
			if( krawRysunku == enKrawedzRysunku.prawa)
			{
				float dOx = ptStart1.X;
				float pkt11Ox = ptStart.X;
				float pkt2Ox = ptEnd1.X;
				float pkt21Ox = ptEnd.X;
			}

			// oprzyrzadowuję tekst i wstawiam do rysunku
			g.TranslateTransform(ptStart.X, ptStart.Y);
			// The origin is now the shifted start. A vertical line is rotated -90°, so the drawn
			// line always extends from the start along local +X, whatever side of ptStart the
			// original ptEnd was on.
			if(pionowe)
				g.RotateTransform(-90f);

			ptStart = new PointF(0f, 0f);
			// Multiplying back by s restores the pixel length. For example, dl 100 and s 2 give an
			// end at local x 200.
			ptEnd = new PointF((float)dl * s, 0f);

			// jeżeli lewoskrętny to odwracam liniaę wymiarową i położenie tekstu
			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
			{
				// linia pionowa
				if(pionowe)
				{
					// Mirroring X and then rotating -180° maps (x,y) to (x,-y). The line keeps its
					// segment along X, while the label is flipped across it.
					g.ScaleTransform(-1, 1);
					g.RotateTransform(-180f);
				}
				else // linia pozioma
				{
					// Translating to the end and then mirroring maps local x to L - x. The segment
					// 0..L covers the same span reversed, so only the text orientation changes.
					g.TranslateTransform(ptEnd.X, ptEnd.Y);
					g.ScaleTransform(-1, 1);
				}
			}
			// The label is centred at the midpoint (L/2, 0) through the centred TextFormat.
			g.DrawString(sDl, TextFont, mTextBrush, ptStart.X + (ptEnd.X - ptStart.X) / 2, ptStart.Y, mTextFormat);
			// The label's rectangle is removed from the clip so the lines drawn next break around
			// the text. The Restore at the end brings back the earlier clip, so the gap lasts only
			// for this dimension.
			g.ExcludeClip(new Rectangle((int)(ptStart.X + (ptEnd.X - ptStart.X) / 2 - textSz.Width / 2), (int)(ptStart.Y - textSz.Height / 2), (int)(textSz.Width), (int)textSz.Height));

			// rysuję pozostałe elementy
			g.DrawLine( mDimLinePen, ptStart.X - mWystepLiniiWymNaBoki, ptStart.Y, ptEnd.X + mWystepLiniiWymNaBoki, ptEnd.Y);
			// These are the perpendicular marks at both ends, followed by the two oblique ticks.
			g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y - mWysLiniiPomocn, ptStart.X, ptStart.Y + mWysLiniiPomocn);
			g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y - mWysLiniiPomocn, ptEnd.X, ptEnd.Y + mWysLiniiPomocn);
			g.DrawLine( mDimLinePen, ptStart.X + mWysZasieczki, ptStart.Y - mWysZasieczki, ptStart.X - mWysZasieczki, ptStart.Y + mWysZasieczki);
			g.DrawLine( mDimLinePen, ptEnd.X + mWysZasieczki, ptEnd.Y - mWysZasieczki, ptEnd.X - mWysZasieczki, ptEnd.Y + mWysZasieczki);

			// Restore returns the transform and clip saved at entry, so the caller's Graphics
			// state is unchanged after the call.
			g.ResetTransform();
			g.Restore(transMatrix);
			transMatrix = g.Save();
		}
		
		
		
		
		

		// rysowanie miary kąta

		public void RysujMiareKata(PointF P1, PointF P2, PointF P3, bool katWklesly)
		{
			// Labels the angle at vertex P2 between P2→P1 and P2→P3, using the law of cosines on
			// the three side lengths. For example, P1 (100,0), P2 (0,0) and P3 (100,100) give dl1
			// 100, dl2 141.42 and dl3 100, so the cosine is 20000/28284 = 0.7071, which is 45°.
			GraphicsState transMatrix = g.Save();

			PointF ptStart1, ptEnd1, ptEnd2;

			ptStart1 = new PointF( P1.X, P1.Y);
			ptEnd1 = new PointF( P2.X, P2.Y);
			ptEnd2 = new PointF( P3.X, P3.Y);

			// długość odcinka P1-P2
			double dl1 = Math.Sqrt( Math.Pow(P2.X-P1.X,2) + Math.Pow(P2.Y-P1.Y,2));
			// Each side must be at least 1 real unit (pixel length divided by the property s),
			// otherwise nothing is drawn.
			if( (dl1/s) < 1)
				return;

			// długość odcinka P2-P3
			double dl2 = Math.Sqrt( Math.Pow(P3.X-P2.X,2) + Math.Pow(P3.Y-P2.Y,2));
			if( (dl2/s) < 1)
				return;

			// długość odcinka P3-P1
			double dl3 = Math.Sqrt( Math.Pow(P1.X-P3.X,2) + Math.Pow(P1.Y-P3.Y,2));
			if( (dl3/s) < 1)
				return;

			// kąt na P2
			double alfa = Math.Acos( (Math.Pow(dl1,2) + Math.Pow(dl2,2) - Math.Pow(dl3,2) )/(2*dl1*dl2));
			alfa *= 180/Math.PI;

			// Acos returns NaN when floating-point error pushes the cosine outside ±1. In that
			// case nothing is drawn.
			if(double.IsNaN(alfa)) return;

			double alfaCopy = Math.Round(alfa, 1, MidpointRounding.ToEven);
			// The angle is rounded to one decimal. Since Acos gives 0–180°, a label is skipped
			// here only for 0, 90 or 180.
			if( alfaCopy == 0 || alfaCopy == 90 || alfaCopy == 180 || alfaCopy == 270 || alfaCopy == 360) return;

			
			string sDl;
			if(Math.Round(alfa, 2) == 90)
				sDl = string.Format("{0:F0}", alfa);
			else
				sDl = string.Format( sFormat, alfa);
			sDl += "°";
			sDl = "";
			SizeF textSz = g.MeasureString(sDl, TextFont);
			
			// 1. Rysuję łuk i oblczam punkty przecięcia go z prostą
			
			PointF	PS1 = new PointF();
			PointF	PS2 = new PointF();

			// A c2dArc centred on P2 with 2*mOdstepLiniiWym (32) is built, along with the line
			// P2–P3. That line is then rotated about P2 by +alfa/2 when katWklesly is true and by
			// -alfa/2 otherwise.
			c2dArc arcPoint = new c2dArc(new PointF(P2.X, P2.Y), 2*mOdstepLiniiWym, 0, 360);
			c2dLine lineAngle = new c2dLine(new PointF((float)(P2.X), (float)(P2.Y)), new PointF((float)(P3.X), (float)(P3.Y)));
			if(katWklesly)	lineAngle.Rotate((float)alfa / 2, P2);
			else lineAngle.Rotate(-(float)alfa / 2, P2);
			
			// n counts the intersection points written into PS1 and PS2. When n is 0, no
			// translation happens and the label is drawn at the incoming origin.
			int n = arcPoint.IntersectInvinit(lineAngle, ref PS1, ref PS2);
			
			if( n>0) 
			{
				// mniejsza odległość od P1
				double d1 = Math.Sqrt( Math.Pow(PS1.X-P1.X,2) + Math.Pow(PS1.Y-P1.Y,2));
				double d2 = Math.Sqrt( Math.Pow(PS2.X-P1.X,2) + Math.Pow(PS2.Y-P1.Y,2));

				// pozycja tekstu
				if( d1 < d2)
					g.TranslateTransform(PS1.X, PS1.Y);
				else	
					g.TranslateTransform(PS2.X, PS2.Y);
			}

			// The mirror applies only to the label, which is drawn at the new origin.
			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
				g.ScaleTransform(-1, 1);

			g.DrawString(sDl, TextFont, mTextBrush, new PointF(0, 0), mTextFormat);
			g.ResetTransform();
			g.Restore(transMatrix);
			transMatrix = g.Save();
		}
		
		
		
						
		// rysowanie wymiaru w dowolnym kierunku
		// - pomijaj wymiar, gdy linia, której ma być wymiar jest pionowa lub pozioma, a pominPionPoziom jest true

		public void RysujDowolnie(PointF ptStart, PointF ptEnd, float s, float offset, bool tylkoTekst, bool pominPionPoziom)
		{
			// pomijaj wymiary pionowe i poziome
			if(pominPionPoziom)
			{
				// This test uses exact float equality, unlike the 0.1 tolerance in the
				// five-argument overload. The PominPionowe and PominPoziome flags still apply
				// inside that overload.
				if(ptStart.X == ptEnd.X || ptStart.Y == ptEnd.Y)
					return;
			}

			RysujDowolnie(ptStart, ptEnd, s, offset, tylkoTekst);
		}
	
	
		
		
		
		// wymiar wzdłuż dowolnie nachylonej linii
		// - pomijaj wymiar, gdy linia jest pionowa, a PominPionowe jest true
		// - pomijaj wymiar, gdy linia jest pozioma, a PominPoziome jest true
		
		public void RysujDowolnie(PointF ptStart, PointF ptEnd, float s, float offset, bool tylkoTekst) 
		{
			// The tolerance is measured in pixel coordinates, before dividing by s.
			if(m_PominPionowe)
			{
				if((float)(Math.Abs((double)(ptStart.X-ptEnd.X))) < 0.1) 
					return;
			}

			if(m_PominPoziome)
			{
				if((float)(Math.Abs((double)(ptStart.Y-ptEnd.Y))) < 0.1) 
					return;
			}


			GraphicsState transMatrix = g.Save();

			PointF PS = new PointF( ptStart.X, ptStart.Y);
			PointF PK = new PointF( ptEnd.X, ptEnd.Y);

			// The ends are reordered so the start has the smaller X. For a vertical line, ties go
			// to the smaller Y under Prawoskretne and the larger Y otherwise. This keeps start→end
			// pointing the same way as the Atan angle below. Offset is negated on a swap so the
			// line stays on the same side. For example, (300,0)→(100,0) with offset 10 becomes
			// (100,0)→(300,0) with offset -10.
			if(mKierBiegu == enKierunekBiegu.Prawoskretne)
			{
				if( (ptStart.X > ptEnd.X) || (ptStart.X == ptEnd.X && ptStart.Y > ptEnd.Y))
				{
					ptStart = PK;
					ptEnd = PS;
					offset = -offset;
				}

			}
			else if(ptStart.X > ptEnd.X || (ptStart.X == ptEnd.X && ptStart.Y < ptEnd.Y))
			{
				ptStart = PK;
				ptEnd = PS;
				offset = -offset;
			}

			// obliczam dlugosc linii wymiarowej z odwzorowania do globalnych wspołrzędnych rzeczywistych
			double dl = Math.Sqrt( Math.Pow((ptEnd.X - ptStart.X), 2) + Math.Pow((ptEnd.Y - ptStart.Y), 2));
			// A NaN coordinate makes dl NaN, which is caught here because NaN would fail the
			// comparison below.
			if(double.IsNaN(dl)) return;
			dl /= s;
			if(dl < 0.1) return;
			string sDl = string.Format( sFormat, dl);

			// MODYFIKACJA - nie wstawiam dlugosci tekstu

			sDl = "";

			SizeF textSz = g.MeasureString(sDl, TextFont);

			// oprzyrzadowuję tekst i wstawiam do rysunku
			g.TranslateTransform(ptStart.X, ptStart.Y);
			
			// ustalam kąt nachylenia lini
		
			float angle = (float)Math.Atan((double)((ptEnd.Y - ptStart.Y)/(ptEnd.X - ptStart.X)));
			// Atan of dy/dx returns -90°..90°. This is why the reordering above is needed. For a
			// vertical line, dx is 0 and the division gives ±Infinity, so Atan yields ±90°. A
			// zero-length line has already returned at the 0.1 check.
			angle *= 180/(float)Math.PI;
			g.RotateTransform((float)angle);
			
			ptStart = new PointF(0f, 0f);
			ptEnd = new PointF((float)dl * s, 0f);

			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
			{
				// Translating and mirroring reverses the span 0..L in place. Local Y is untouched,
				// so the offset applied next keeps its side.
				g.TranslateTransform(ptEnd.X, ptEnd.Y);
				g.ScaleTransform(-1, 1);
			}

			// The offset moves the whole dimension perpendicular to the measured line, along local
			// Y.
			ptStart.Y = ptStart.Y + offset;
			ptEnd.Y = ptEnd.Y + offset;

			g.DrawString(sDl, TextFont, mTextBrush, ptStart.X + (ptEnd.X - ptStart.X) / 2, ptStart.Y, mTextFormat);
			g.ExcludeClip(new Rectangle((int)(ptStart.X + (ptEnd.X - ptStart.X) / 2 - textSz.Width / 2), (int)(ptStart.Y - textSz.Height / 2), (int)(textSz.Width), (int)textSz.Height));

			// rysuję pozostałe elementy
			if(!tylkoTekst)
			{
				// When tylkoTekst is true, only the label and its clip gap are produced.
				g.DrawLine( mDimLinePen, ptStart.X - mWystepLiniiWymNaBoki, ptStart.Y, ptEnd.X + mWystepLiniiWymNaBoki, ptEnd.Y);
				g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y - mWysLiniiPomocn, ptStart.X, ptStart.Y + mWysLiniiPomocn);
				g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y - mWysLiniiPomocn, ptEnd.X, ptEnd.Y + mWysLiniiPomocn);
				g.DrawLine( mDimLinePen, ptStart.X + mWysZasieczki, ptStart.Y - mWysZasieczki, ptStart.X - mWysZasieczki, ptStart.Y + mWysZasieczki);
				g.DrawLine( mDimLinePen, ptEnd.X + mWysZasieczki, ptEnd.Y - mWysZasieczki, ptEnd.X - mWysZasieczki, ptEnd.Y + mWysZasieczki);
			}

			g.ResetTransform();
			g.Restore(transMatrix);
			transMatrix = g.Save();
		}



		// s to współczynnik skali; linia wymiarowa odsunięta od BBox, z liniami pomocniczymi do wymiarowanych punktów

		public void RysujWgBBox2(PointF ptStart, PointF ptEnd, float s, RectangleF BBox, enKrawedzRysunku krawRysunku, int indexLinii) 
		{
			// Works like Rysuj, except the line is offset 2*16 + indexLinii*16 beyond the BBox
			// edge rather than beyond the points. Extension lines of lengths R1 and R2 then join
			// the dimension line back toward the measured points.
			GraphicsState transMatrix = g.Save();

			// kierunki biegów
			bool pionowe = false;

			if(krawRysunku == enKrawedzRysunku.lewa || krawRysunku == enKrawedzRysunku.prawa)
				pionowe = true;
			

			PointF ptStart2 = new PointF(ptStart.X, ptStart.Y);
			PointF ptEnd2 = new PointF(ptEnd.X, ptEnd.Y);

			float R1 = 0;
			float R2 = 0;


			if(pionowe)
			{
				// For a vertical line, the ends are swapped so ptStart has the larger Y, which
				// fixes the direction the -90° rotation turns into local +X.
				if(ptEnd.Y > ptStart.Y)
				{
				
					ptStart = new PointF(ptEnd2.X, ptEnd2.Y);
					ptEnd = new PointF(ptStart2.X, ptStart2.Y);

					// The copies are refreshed after the swap so R1 and R2 pair with the right
					// ends.
					ptStart2 = new PointF(ptStart.X, ptStart.Y);
					ptEnd2 = new PointF( ptEnd.X, ptEnd.Y);
				}


				if(krawRysunku == enKrawedzRysunku.lewa)
					ptStart = new PointF(BBox.Left - (2 * mOdstepLiniiWym)-(indexLinii * mOdstepLiniiWym), ptStart.Y);
				else
					ptStart = new PointF(BBox.Right + (2 * mOdstepLiniiWym)+(indexLinii * mOdstepLiniiWym), ptStart.Y);

				ptEnd = new PointF(ptStart.X, ptEnd.Y);

				


				// R1 and R2 are the distances from each measured point to the dimension line along
				// the offset axis. For example, with BBox.Left 10, index 0 and point X 60, the
				// line sits at x = -22, so R = 82.
				R1 = Math.Abs(ptStart2.X - ptStart.X);
				R2 = Math.Abs(ptEnd2.X - ptEnd.X);
				

			}
			else
			{
				// For a horizontal line, the ends are swapped so ptStart has the smaller X, which
				// makes the line run along local +X.
				if(ptEnd.X < ptStart.X)
				{

					ptStart = new PointF(ptEnd2.X, ptEnd2.Y);
					ptEnd = new PointF(ptStart2.X, ptStart2.Y);

					ptStart2 = new PointF(ptStart.X, ptStart.Y);
					ptEnd2 = new PointF( ptEnd.X, ptEnd.Y);
				}


				if(krawRysunku == enKrawedzRysunku.dolna)
					ptStart = new PointF(ptStart.X, BBox.Bottom + (2 * mOdstepLiniiWym)+(indexLinii * mOdstepLiniiWym));
				else
					ptStart = new PointF(ptStart.X, BBox.Top - (2 * mOdstepLiniiWym)-(indexLinii * mOdstepLiniiWym));

				ptEnd = new PointF(ptEnd.X, ptStart.Y);
			

				R1 = Math.Abs(ptStart2.Y - ptStart.Y);
				R2 = Math.Abs(ptEnd2.Y - ptEnd.Y);



			}


			// obliczam dlugosc linii wymiarowej z odwzorowania do globalnych wspołrzędnych rzeczywistych
			string sFmt = "{0:F" + mIloscMiejscPoPrzecinku.ToString()+"}";
			// sFmt is built from mIloscMiejscPoPrzecinku in the same way as sFormat.
			double dl = Math.Sqrt( Math.Pow((ptEnd.X - ptStart.X), 2) + Math.Pow((ptEnd.Y - ptStart.Y), 2));
			dl /= s;
			if(dl < 0.1)	return;
			string sDl = string.Format( sFmt, dl);
			sDl = "";

			

			SizeF textSz = g.MeasureString(sDl, TextFont);
			
						
			// oprzyrzadowuję tekst i wstawiam do rysunku
			g.TranslateTransform(ptStart.X, ptStart.Y);
			if(pionowe)
				g.RotateTransform(-90f);

			ptStart = new PointF(0f, 0f);
			ptEnd = new PointF((float)dl * s, 0f);

			// jeżeli lewoskrętny to odwracam linię wymiarową i położenie tekstu
			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
			{
				// linia pionowa
				if(pionowe)
				{
					g.ScaleTransform(-1, 1);
					g.RotateTransform(-180f);
				}
				else // linia pozioma
				{
					g.TranslateTransform(ptEnd.X, ptEnd.Y);
					g.ScaleTransform(-1, 1);
					// The mirror puts the local start on the end point, so the lengths swap.
					float R = R1; R1 = R2; R2 = R;
				}
			}
			// This branch consumes the one-shot flag. It clears the flag and resets MojWymiar at
			// the end of the branch, so the override never carries into the next call.
			if ( m_RysujMojWymiar == true)
			{
				if(m_MojWymiar!=0f)
					sDl = string.Format( sFmt, m_MojWymiar); 
				else
					sDl = "";

				sDl = "";

				textSz = g.MeasureString(sDl, TextFont);
				m_MojWymiar = 0;
				m_RysujMojWymiar = false;
			}

			g.DrawString(sDl, TextFont, mTextBrush, ptStart.X + (ptEnd.X - ptStart.X) / 2, ptStart.Y, mTextFormat);
			g.ExcludeClip(new Rectangle((int)(ptStart.X + (ptEnd.X - ptStart.X) / 2 - textSz.Width / 2), (int)(ptStart.Y - textSz.Height / 2), (int)(textSz.Width), (int)textSz.Height));

			// rysuję pozostałe elementy
			g.DrawLine( mDimLinePen, ptStart.X - mWystepLiniiWymNaBoki, ptStart.Y, ptEnd.X + mWystepLiniiWymNaBoki, ptEnd.Y);
			g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y - mWysLiniiPomocn, ptStart.X, ptStart.Y + mWysLiniiPomocn);
			g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y - mWysLiniiPomocn, ptEnd.X, ptEnd.Y + mWysLiniiPomocn);

			// These are extension lines along local Y, from the dimension line out by R1 and R2.
			// The sign is chosen separately for each edge and direction. Flipping it in one branch
			// moves that edge's extension lines to the other side of the dimension line.
			if(mKierBiegu == enKierunekBiegu.Prawoskretne)
			{
				// pionowe
				if(pionowe)
				{
					if(krawRysunku == enKrawedzRysunku.lewa)
					{
						g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y, ptStart.X, ptStart.Y - R1);
						g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y, ptEnd.X, ptEnd.Y - R2);
					}

					if(krawRysunku == enKrawedzRysunku.prawa)
					{
						g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y, ptStart.X, ptStart.Y + R1);
						g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y, ptEnd.X, ptEnd.Y + R2);
					}
				}
				// poziome
				else
				{
					if(krawRysunku == enKrawedzRysunku.dolna)
					{
						g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y, ptStart.X, ptStart.Y - R1);
						g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y, ptEnd.X, ptEnd.Y - R2);
					}

					if(krawRysunku == enKrawedzRysunku.gorna)
					{
						g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y, ptStart.X, ptStart.Y + R1);
						g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y, ptEnd.X, ptEnd.Y + R2);
					}
				}	
			}
			else	
			{
				if(krawRysunku == enKrawedzRysunku.prawa || krawRysunku == enKrawedzRysunku.dolna)
				{
					g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y, ptStart.X, ptStart.Y - R1);
					g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y, ptEnd.X, ptEnd.Y - R2);
				}
				else
				{
					g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y, ptStart.X, ptStart.Y + R1);
					g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y, ptEnd.X, ptEnd.Y + R2);
				}
			}

				
			g.DrawLine( mDimLinePen, ptStart.X + mWysZasieczki, ptStart.Y - mWysZasieczki, ptStart.X - mWysZasieczki, ptStart.Y + mWysZasieczki);
			g.DrawLine( mDimLinePen, ptEnd.X + mWysZasieczki, ptEnd.Y - mWysZasieczki, ptEnd.X - mWysZasieczki, ptEnd.Y + mWysZasieczki);

			g.ResetTransform();
			g.Restore(transMatrix);
			transMatrix = g.Save();
		}

		
		
		// s to współczynnik skali
		//    Linie wymiarowe rysuj w liniach zewnętrznych schodów

		public void RysujWgBBox(PointF ptStart, PointF ptEnd, float s, RectangleF BBox, enKrawedzRysunku krawRysunku, int indexLinii) 
		{
			// Works like Rysuj, but the offset is taken from the BBox edge, so every line for one
			// edge sits at the same distance however far inside the box its points are. For
			// example, a BBox Top of 0 with gorna and index 1 gives y = 0 - 32 - 16 = -48. The
			// ends are not reordered.
			GraphicsState transMatrix = g.Save();

			// kierunki biegów
			bool pionowe = false;

			if(krawRysunku == enKrawedzRysunku.lewa || krawRysunku == enKrawedzRysunku.prawa)
				pionowe = true;
			

			PointF ptStart1 = new PointF(ptStart.X, ptStart.Y);
			PointF ptEnd1 = new PointF(ptEnd.X, ptEnd.Y);

			if(pionowe)
			{
				if(krawRysunku == enKrawedzRysunku.lewa)
					ptStart = new PointF(BBox.Left - (2 * mOdstepLiniiWym)-(indexLinii * mOdstepLiniiWym), ptStart.Y);
				else
					ptStart = new PointF(BBox.Right + (2 * mOdstepLiniiWym)+(indexLinii * mOdstepLiniiWym), ptStart.Y);

				ptEnd = new PointF(ptStart.X, ptEnd.Y);
			}
			else
			{
				if(krawRysunku == enKrawedzRysunku.dolna)
					ptStart = new PointF(ptStart.X, BBox.Bottom + (2 * mOdstepLiniiWym)+(indexLinii * mOdstepLiniiWym));
				else
					ptStart = new PointF(ptStart.X, BBox.Top - (2 * mOdstepLiniiWym)-(indexLinii * mOdstepLiniiWym));

				ptEnd = new PointF(ptEnd.X, ptStart.Y);
			}

			// obliczam dlugosc linii wymiarowej z odwzorowania do globalnych wspołrzędnych rzeczywistych
			double dl = Math.Sqrt( Math.Pow((ptEnd.X - ptStart.X), 2) + Math.Pow((ptEnd.Y - ptStart.Y), 2));
			dl /= s;
			if(dl < 0.1)	return;
			string sDl = string.Format( sFormat, dl);
			sDl = "";

			SizeF textSz = g.MeasureString(sDl, TextFont);
			
			if( krawRysunku == enKrawedzRysunku.dolna)
			{
				float dOy = ptStart1.Y;
				float pkt11Oy = ptStart.Y;
				float pkt2Oy = ptEnd1.Y;
				float pkt21Oy = ptEnd.Y;

			}
			if( krawRysunku == enKrawedzRysunku.gorna)
			{
				float dOy = ptStart1.Y;
				float pkt11Oy = ptStart.Y;
				float pkt2Oy = ptEnd1.Y;
				float pkt21Oy = ptEnd.Y;

			}
			if (krawRysunku == enKrawedzRysunku.lewa)
			{

				float dOx = ptStart1.X;
				float pkt11Ox = ptStart.X;
				float pkt2Ox = ptEnd1.X;
				float pkt21Ox = ptEnd.X;

			}
			if( krawRysunku == enKrawedzRysunku.prawa)
			{
				float dOx = ptStart1.X;
				float pkt11Ox = ptStart.X;
				float pkt2Ox = ptEnd1.X;
				float pkt21Ox = ptEnd.X;
			}

			// oprzyrzadowuję tekst i wstawiam do rysunku
			g.TranslateTransform(ptStart.X, ptStart.Y);
			if(pionowe)
				g.RotateTransform(-90f);

			ptStart = new PointF(0f, 0f);
			ptEnd = new PointF((float)dl * s, 0f);

			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
			{
				// linia pionowa
				if(pionowe)
				{
					g.ScaleTransform(-1, 1);
					g.RotateTransform(-180f);
				}
				else // linia pozioma
				{
					g.TranslateTransform(ptEnd.X, ptEnd.Y);
					g.ScaleTransform(-1, 1);
				}
			}
			g.DrawString(sDl, TextFont, mTextBrush, ptStart.X + (ptEnd.X - ptStart.X) / 2, ptStart.Y, mTextFormat);
			g.ExcludeClip(new Rectangle((int)(ptStart.X + (ptEnd.X - ptStart.X) / 2 - textSz.Width / 2), (int)(ptStart.Y - textSz.Height / 2), (int)(textSz.Width), (int)textSz.Height));

			// rysuję pozostałe elementy
			g.DrawLine( mDimLinePen, ptStart.X - mWystepLiniiWymNaBoki, ptStart.Y, ptEnd.X + mWystepLiniiWymNaBoki, ptEnd.Y);
			g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y - mWysLiniiPomocn, ptStart.X, ptStart.Y + mWysLiniiPomocn);
			g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y - mWysLiniiPomocn, ptEnd.X, ptEnd.Y + mWysLiniiPomocn);
			g.DrawLine( mDimLinePen, ptStart.X + mWysZasieczki, ptStart.Y - mWysZasieczki, ptStart.X - mWysZasieczki, ptStart.Y + mWysZasieczki);
			g.DrawLine( mDimLinePen, ptEnd.X + mWysZasieczki, ptEnd.Y - mWysZasieczki, ptEnd.X - mWysZasieczki, ptEnd.Y + mWysZasieczki);

			g.ResetTransform();
			g.Restore(transMatrix);
			transMatrix = g.Save();
		}



		// s to współczynnik skali
		//    Linie wymiarowe rysuj w liniach zewnętrznych schodów

		public void RysujWgBBox_O( PointF ptStart, PointF ptEnd, float s, RectangleF BBox, enKrawedzRysunku krawRysunku, int indexLinii) 
		{
			// The stacking here is 16 + indexLinii*16. For horizontal edges, Y comes from negated
			// box edges: dolna uses -Top and gorna uses -Bottom. For example, Top 0 and Bottom 100
			// with index 0 give dolna y = 16 and gorna y = -116.
			GraphicsState transMatrix = g.Save();

			// kierunki biegów
			bool pionowe = false;

			if(krawRysunku == enKrawedzRysunku.lewa || krawRysunku == enKrawedzRysunku.prawa)
				pionowe = true;
			

			PointF ptStart1 = new PointF(ptStart.X, ptStart.Y);
			PointF ptEnd1 = new PointF(ptEnd.X, ptEnd.Y);
			float R1 = 0;
			float R2 = 0;

			if(pionowe)
			{
				if(krawRysunku == enKrawedzRysunku.lewa)
					ptStart = new PointF(BBox.Left - (mOdstepLiniiWym)-(indexLinii * mOdstepLiniiWym), ptStart.Y);
				else
					ptStart = new PointF(BBox.Right + (mOdstepLiniiWym)+(indexLinii * mOdstepLiniiWym), ptStart.Y);

				ptEnd = new PointF(ptStart.X, ptEnd.Y);
			}
			else
			{
				if(krawRysunku == enKrawedzRysunku.dolna)
					ptStart = new PointF(ptStart.X, -BBox.Top + (mOdstepLiniiWym)+(indexLinii * mOdstepLiniiWym));
				else
					ptStart = new PointF(ptStart.X, -BBox.Bottom - (mOdstepLiniiWym)-(indexLinii * mOdstepLiniiWym));

				ptEnd = new PointF(ptEnd.X, ptStart.Y);
			}

			// obliczam dlugosc linii wymiarowej z odwzorowania do globalnych wspołrzędnych rzeczywistych
			double dl = Math.Sqrt( Math.Pow((ptEnd.X - ptStart.X), 2) + Math.Pow((ptEnd.Y - ptStart.Y), 2));
			dl /= s;
			if(dl < 0.1)	return;
			string sDl = string.Format( sFormat, dl);
			sDl = "";

			SizeF textSz = g.MeasureString(sDl, TextFont);
			
			if( krawRysunku == enKrawedzRysunku.dolna)
			{
				float dOy = ptStart1.Y;
				float pkt11Oy = ptStart.Y;
				float pkt2Oy = ptEnd1.Y;
				float pkt21Oy = ptEnd.Y;

			}
			if( krawRysunku == enKrawedzRysunku.gorna)
			{
				float dOy = ptStart1.Y;
				float pkt11Oy = ptStart.Y;
				float pkt2Oy = ptEnd1.Y;
				float pkt21Oy = ptEnd.Y;

			}
			if (krawRysunku == enKrawedzRysunku.lewa)
			{

				float dOx = ptStart1.X;
				float pkt11Ox = ptStart.X;
				float pkt2Ox = ptEnd1.X;
				float pkt21Ox = ptEnd.X;

			}
			if( krawRysunku == enKrawedzRysunku.prawa)
			{
				float dOx = ptStart1.X;
				float pkt11Ox = ptStart.X;
				float pkt2Ox = ptEnd1.X;
				float pkt21Ox = ptEnd.X;
			}

			// R1 and R2 here are signed differences (point minus line coordinate), not absolute
			// values. The written "=+" is a plain assignment. For example, lewa with point X 60
			// and line X -6 gives R1 = 66.
			if(krawRysunku == enKrawedzRysunku.dolna)
			{
				R1 = +ptStart1.Y - ptStart.Y;
				R2 = + ptEnd1.Y - ptEnd.Y;
			}
			if(krawRysunku == enKrawedzRysunku.gorna)
			{
				R1 = +ptStart1.Y - ptStart.Y;
				R2 = +ptEnd1.Y - ptEnd.Y;
			}
			if(krawRysunku == enKrawedzRysunku.lewa)
			{
				R1 =+ ptStart1.X - ptStart.X;
				R2 =+ ptEnd1.X - ptEnd.X;
			}
			if(krawRysunku == enKrawedzRysunku.prawa)
			{
				R1 =+ ptStart1.X - ptStart.X;
				R2 =+ ptEnd1.X - ptEnd.X;
			}


			// oprzyrzadowuję tekst i wstawiam do rysunku
			g.TranslateTransform(ptStart.X, ptStart.Y);
			if(pionowe)
				g.RotateTransform(-90f);

			ptStart = new PointF(0f, 0f);
			ptEnd = new PointF((float)dl * s, 0f);

			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
			{
				// linia pionowa
				if(pionowe)
				{
					g.ScaleTransform(-1, 1);
					g.RotateTransform(-180f);
				}
				else // linia pozioma
				{
					g.TranslateTransform(ptEnd.X, ptEnd.Y);
					g.ScaleTransform(-1, 1);
				}
			}
			g.DrawString(sDl, TextFont, mTextBrush, ptStart.X + (ptEnd.X - ptStart.X) / 2, ptStart.Y, mTextFormat);
			g.ExcludeClip(new Rectangle((int)(ptStart.X + (ptEnd.X - ptStart.X) / 2 - textSz.Width / 2), (int)(ptStart.Y - textSz.Height / 2), (int)(textSz.Width), (int)textSz.Height));

			// rysuję pozostałe elementy
			g.DrawLine( mDimLinePen, ptStart.X - mWystepLiniiWymNaBoki, ptStart.Y, ptEnd.X + mWystepLiniiWymNaBoki, ptEnd.Y);

			// Each extension line runs from the end mark's tip (±mWysLiniiPomocn) to the local Y
			// coordinate R1 or R2. Under Lewoskretne, R is negated for lewa and prawa, because the
			// vertical mirror maps (x,y) to (x,-y). Horizontal mirroring leaves Y alone, so R
			// keeps its sign there.
			if(mKierBiegu == enKierunekBiegu.Prawoskretne)
			{
				if(krawRysunku == enKrawedzRysunku.lewa || krawRysunku == enKrawedzRysunku.gorna)
				{
					g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y - mWysLiniiPomocn, ptStart.X, R1);
					g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y - mWysLiniiPomocn, ptEnd.X, R2);
				}	
				else
				{
					g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y + mWysLiniiPomocn, ptStart.X, R1);
					g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y + mWysLiniiPomocn, ptEnd.X, R2);				
				}
			}
			else	
			{
				if( krawRysunku == enKrawedzRysunku.lewa)
				{
					g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y + mWysLiniiPomocn, ptStart.X, -R1);
					g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y + mWysLiniiPomocn, ptEnd.X, -R2);				
				}
				if( krawRysunku == enKrawedzRysunku.prawa)
				{
					g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y - mWysLiniiPomocn, ptStart.X, -R1);
					g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y - mWysLiniiPomocn, ptEnd.X, -R2);				
				}
				if( krawRysunku == enKrawedzRysunku.dolna)
				{
					g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y + mWysLiniiPomocn, ptStart.X, R1);
					g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y + mWysLiniiPomocn, ptEnd.X, R2);				
				}
				if( krawRysunku == enKrawedzRysunku.gorna)
				{
					g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y - mWysLiniiPomocn, ptStart.X, R1);
					g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y - mWysLiniiPomocn, ptEnd.X, R2);				
				}					
			}
			g.DrawLine( mDimLinePen, ptStart.X + mWysZasieczki, ptStart.Y - mWysZasieczki, ptStart.X - mWysZasieczki, ptStart.Y + mWysZasieczki);
			g.DrawLine( mDimLinePen, ptEnd.X + mWysZasieczki, ptEnd.Y - mWysZasieczki, ptEnd.X - mWysZasieczki, ptEnd.Y + mWysZasieczki);

			g.ResetTransform();
			g.Restore(transMatrix);
			transMatrix = g.Save();
		}




		// s to współczynnik skali

		public void RysujWgBBox2_O( PointF ptStart, PointF ptEnd, float s, RectangleF BBox, enKrawedzRysunku krawRysunku, int indexLinii) 
		{
			// Uses the same placement as RysujWgBBox_O (stacking 16 + indexLinii*16 and negated
			// box edges for horizontal lines). It draws plain end marks and ticks with no
			// extension lines.
			GraphicsState transMatrix = g.Save();

			// kierunki biegów
			bool pionowe = false;

			if(krawRysunku == enKrawedzRysunku.lewa || krawRysunku == enKrawedzRysunku.prawa)
				pionowe = true;
			

			PointF ptStart1 = new PointF(ptStart.X, ptStart.Y);
			PointF ptEnd1 = new PointF(ptEnd.X, ptEnd.Y);

			if(pionowe)
			{
				if(krawRysunku == enKrawedzRysunku.lewa)
					ptStart = new PointF(BBox.Left - (mOdstepLiniiWym)-(indexLinii * mOdstepLiniiWym), ptStart.Y);
				else
					ptStart = new PointF(BBox.Right + (mOdstepLiniiWym)+(indexLinii * mOdstepLiniiWym), ptStart.Y);

				ptEnd = new PointF(ptStart.X, ptEnd.Y);
			}
			else
			{
				if(krawRysunku == enKrawedzRysunku.dolna)
					ptStart = new PointF(ptStart.X, -BBox.Top + (mOdstepLiniiWym)+(indexLinii * mOdstepLiniiWym));
				else
					ptStart = new PointF(ptStart.X, -BBox.Bottom - (mOdstepLiniiWym)-(indexLinii * mOdstepLiniiWym));

				ptEnd = new PointF(ptEnd.X, ptStart.Y);
			}

			// obliczam dlugosc linii wymiarowej z odwzorowania do globalnych wspołrzędnych rzeczywistych
			double dl = Math.Sqrt( Math.Pow((ptEnd.X - ptStart.X), 2) + Math.Pow((ptEnd.Y - ptStart.Y), 2));
			dl /= s;
			if(dl < 0.1)	return;
			string sDl = string.Format( sFormat, dl);
			sDl = "";

			SizeF textSz = g.MeasureString(sDl, TextFont);
			
			// oprzyrzadowuję tekst i wstawiam do rysunku
			g.TranslateTransform(ptStart.X, ptStart.Y);
			if(pionowe)
				g.RotateTransform(-90f);

			ptStart = new PointF(0f, 0f);
			ptEnd = new PointF((float)dl * s, 0f);

			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
			{
				// linia pionowa
				if(pionowe)
				{
					g.ScaleTransform(-1, 1);
					g.RotateTransform(-180f);
				}
				else // linia pozioma
				{
					g.TranslateTransform(ptEnd.X, ptEnd.Y);
					g.ScaleTransform(-1, 1);
				}
			}
			g.DrawString(sDl, TextFont, mTextBrush, ptStart.X + (ptEnd.X - ptStart.X) / 2, ptStart.Y, mTextFormat);
			g.ExcludeClip(new Rectangle((int)(ptStart.X + (ptEnd.X - ptStart.X) / 2 - textSz.Width / 2), (int)(ptStart.Y - textSz.Height / 2), (int)(textSz.Width), (int)textSz.Height));

			// rysuję pozostałe elementy
			g.DrawLine( mDimLinePen, ptStart.X - mWystepLiniiWymNaBoki, ptStart.Y, ptEnd.X + mWystepLiniiWymNaBoki, ptEnd.Y);
			g.DrawLine( mDimLinePen, ptStart.X, ptStart.Y - mWysLiniiPomocn, ptStart.X, ptStart.Y + mWysLiniiPomocn);
			g.DrawLine( mDimLinePen, ptEnd.X, ptEnd.Y - mWysLiniiPomocn, ptEnd.X, ptEnd.Y + mWysLiniiPomocn);

			g.DrawLine( mDimLinePen, ptStart.X + mWysZasieczki, ptStart.Y - mWysZasieczki, ptStart.X - mWysZasieczki, ptStart.Y + mWysZasieczki);
			g.DrawLine( mDimLinePen, ptEnd.X + mWysZasieczki, ptEnd.Y - mWysZasieczki, ptEnd.X - mWysZasieczki, ptEnd.Y + mWysZasieczki);

			g.ResetTransform();
			g.Restore(transMatrix);
			transMatrix = g.Save();
		}
		
		
		// rysowanie wymiaru na łuku

		public void RysujLuk(float katSchodow, float katWymiaru, float s, RectangleF BBoxOkregu, int indexLinii)
		{
			// Draws an arc dimension about the current origin. The box is grown by 16 +
			// indexLinii*16 on each side; for example, index 0 turns (-100,-100,200,200) into
			// (-116,-116,232,232). The label and ticks are placed at Height/2 from the origin, so
			// they sit on the arc only when the box is centred on that origin.
			GraphicsState transMatrix = g.Save();
			RectangleF boxOkregu = new RectangleF(BBoxOkregu.X - mOdstepLiniiWym - indexLinii * mOdstepLiniiWym,
				BBoxOkregu.Y - mOdstepLiniiWym - indexLinii * mOdstepLiniiWym, 
				BBoxOkregu.Width + 2 * mOdstepLiniiWym + 2 * (indexLinii * mOdstepLiniiWym),
				BBoxOkregu.Height + 2 * mOdstepLiniiWym + 2 * (indexLinii * mOdstepLiniiWym));

			// kąt łuku, kąt startowy
			float KatStart = (360 - katSchodow) / 2;
			
			// rysuję text z wartością kąta
			string sDl = string.Format( "{0:F2}", katWymiaru); 
			// The local transform rotates to the middle of the measured arc, -katSchodow/2 +
			// katWymiaru/2. For example, katSchodow 180 and katWymiaru 60 give -60°.
			sDl = sDl + "°";
			sDl = "";

			SizeF textSz = g.MeasureString(sDl, TextFont);
			g.RotateTransform(-katSchodow / 2 + katWymiaru/2);

			// Moves out to the enlarged radius along local -Y, where the label is placed.
			g.TranslateTransform(0, -boxOkregu.Height/2);


			// odwrócenie tekstu
			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
				g.ScaleTransform(-1, 1);


			g.DrawString(sDl, TextFont, mTextBrush, 0, 0, mTextFormat);
			g.ExcludeClip(new Rectangle((int)(-textSz.Width/2), (int)(-textSz.Height/2), (int)(textSz.Width), (int)textSz.Height));

			// powtórne odwrócenie tekstu
			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
				g.ScaleTransform(-1, 1);
			
			// rysuję łuk
			g.TranslateTransform(0, boxOkregu.Height/2);
			// Translating back to the centre and undoing the rotation returns to the base frame
			// before the arc is drawn.
			g.RotateTransform(katSchodow / 2 - katWymiaru/2);
			
			// GDI+ measures arc angles clockwise from +X. With katSchodow 180, KatStart is 90, so
			// the arc starts at 180° and sweeps katWymiaru.
			g.DrawArc(mDimLinePen, boxOkregu, KatStart+90, (float)katWymiaru);

			// zaciecie końca
			g.RotateTransform(-katSchodow / 2);
			// Rotating by -katSchodow/2 and moving out to the radius reaches the first end of the
			// arc.
			g.TranslateTransform(0f, -boxOkregu.Height/2);

			// odwrócenie
			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
				g.ScaleTransform(-1, 1);

			// Draws a 45° tick plus a radial mark running from local Y -5 (mWysLiniiPomocn) to +4
			// (mWysZasieczki).
			g.DrawLine( mDimLinePen, mWysZasieczki, -mWysZasieczki, -mWysZasieczki, mWysZasieczki);
			g.DrawLine( mDimLinePen, 0, -mWysLiniiPomocn, 0, mWysZasieczki);

			// powtórne odwrócenie
			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
				g.ScaleTransform(-1, 1);

			// rysuję ostatnie zaciecie
			g.TranslateTransform(0, boxOkregu.Height/2);
			// The transform returns to the centre, turns by katWymiaru and goes out again to reach
			// the second end. Each mirror above is paired with its undo before the next rotation;
			// an unpaired mirror would reverse the direction of the later rotations.
			g.RotateTransform((float)katWymiaru);
			g.TranslateTransform(0, -boxOkregu.Height/2);

			// odwrócenie
			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
				g.ScaleTransform(-1, 1);

			g.DrawLine( mDimLinePen, mWysZasieczki, -mWysZasieczki, -mWysZasieczki, mWysZasieczki);
			g.DrawLine( mDimLinePen, 0, -mWysLiniiPomocn, 0, mWysZasieczki);

	

			g.ResetTransform();
			g.Restore(transMatrix);
			transMatrix = g.Save();
		}




		// rysowanie wielkości promienia - wywołanie: graph.RysujPromien(katBiegu, alfa_poczSegm, R, 1.0f, boxOkregu);

		public void RysujPromien(float katSchodow, float katStartowy, float wymiar, float s, RectangleF BBoxOkregu)
		{
			// Draws a radius line from the current origin to local x = -wymiar*s after rotating by
			// -katSchodow/2 + katStartowy + 90, with an arrowhead at the far end. For example,
			// wymiar 50 and s 2 give a line to x = -100 and an arrow with corners (-100,0),
			// (-84,4) and (-84,-4).
			GraphicsState transMatrix = g.Save();

			// do tekstu dodaję R
			string text = string.Format( sFormat, wymiar);
			text = "R= " + text;

			text = "";

			SizeF textSz = g.MeasureString(text, TextFont);
			
			// This local format uses LineAlignment Far, so the text's bottom edge rests on the
			// point and the label sits just beside the radius line rather than on it.
			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Center;
			strFormat.LineAlignment = StringAlignment.Far;
			
			g.RotateTransform(-katSchodow/2 + katStartowy + 90);

			// rysuje najpierw tekst na wymiarze
			if(mKierBiegu == enKierunekBiegu.Lewoskretne)
			{
				// In the mirrored frame, x = +wymiar/2*s lands at the same midpoint as the
				// unmirrored -wymiar/2*s, with the text flipped. The second scale undoes the
				// mirror before the line is drawn.
				g.ScaleTransform(-1, 1);
				g.DrawString(text, TextFont, mTextBrush, wymiar/2*s, 0, strFormat);
				g.ScaleTransform(-1, 1);
			}
			else
				g.DrawString(text, TextFont, mTextBrush, -wymiar/2*s, 0, strFormat);

			// linia główna wejściowa
			g.DrawLine(mDimLinePen, 0, 0, -wymiar * s, 0);

			// strzałka
			int szerStrzalki = 4;
			int dlStrzalki = 16;
			// The arrowhead is a closed triangle with its tip on the line end, 16 long and 8 wide,
			// filled with TextBrush rather than stroked with the pen.
			GraphicsPath gp = new GraphicsPath();
			gp.AddLine(-wymiar*s, 0, -wymiar*s+dlStrzalki, szerStrzalki);
			gp.AddLine(-wymiar*s+dlStrzalki, szerStrzalki, -wymiar*s+dlStrzalki, -szerStrzalki);
			gp.CloseFigure();
			g.FillPath(TextBrush, gp);

			g.ResetTransform();
			g.Restore(transMatrix);
			transMatrix = g.Save();
		}




		#endregion

		// Enumeratory

		public enum enKrawedzRysunku 
		{
			/// <summary>
			/// In every method, lewa and prawa select a vertical dimension, and gorna and dolna a
			/// horizontal one.
			/// </summary>
			lewa,
			prawa,
			gorna,
			dolna
		}

	}
}
