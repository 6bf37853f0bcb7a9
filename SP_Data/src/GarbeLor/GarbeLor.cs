using System;
using System.Drawing;
using System.Windows.Forms;
using meldeFen;

namespace GarbeLor
{
	public class LiniePrzekroju2D
	{
		#region Property Group - Linie Przekroju 2D
		/// <summary>
		/// Pokaż lub nie pokazuj linie przekroju na widoku z góry
		/// </summary>
		protected bool m_Pokaz;
		/// <summary>
		/// Czy rysujemy linie przekroju na górze i dole, czy tylko na górze
		/// </summary>
		protected enTypPrzekroju m_Typ;
		/// <summary>
		/// Poziom względem dolnej krawędzi stopnia
		/// </summary>
		protected float m_PoziomPrzekroju;
		/// <summary>
		/// Kąt powiązany z krawędzią wrzuciową stopnia
		/// </summary>
		protected float m_KatLiniiWrzucie;
		/// <summary>
		/// Odstęp między liniami górnego i dolnego poziomu przekroju
		/// </summary>
		protected float m_OdstepMiedzyLiniami;
		/// <summary>
		/// Występ linii górnego i dolnego poziomu poza krawędź boczną
		/// </summary>
		protected float m_WystepPozaKrawBoczna;
		/// <summary>
		/// Rodzaj typu linii przerywanej
		/// </summary>
		protected string m_TypLiniiPrzerywanej;
		/// <summary>
		/// Numer linii przerywanej
		/// </summary>
		protected int m_NumerLiniiPrzerywanej;
		#endregion
		/// <summary>
		/// Tablica 4-ch punktów określających pozycję wstawienia linii przekroju na widoku z góry
		/// </summary>
		public PointF[] arrKeyPoints = {new PointF(0f, 0f), new PointF(0f, 0f), new PointF(0f, 0f), new PointF(0f, 0f)};
		public PointF[] arrKeyPoints_InvalidPath = {new PointF(0f, 0f), new PointF(0f, 0f), new PointF(0f, 0f), new PointF(0f, 0f)};
		public PointF[] arrKeyPoints_InvalidRect = {new PointF(0f, 0f), new PointF(0f, 0f), new PointF(0f, 0f), new PointF(0f, 0f)};

		public RectangleF InvalidRect = new RectangleF(0f, 0f, 0f, 0f);
		public bool ResetKeyPoints = true;
			// klikniecie w linie
		public bool IsLiniePrzekrojuClicked;
		public bool InsideBasePtRect;
		// stan biegu wzgledem miejsca pomiaru
		protected float m_OdstepPktuBazowego;
		protected float m_KatDoPktuBazowego;
		protected enPolozenieLPrzekr m_PolozenieWgBiegu;

		#region Constructors

		public LiniePrzekroju2D()
		{
			Pokaz = false;
			Typ = enTypPrzekroju.TylkoPonizej;
			PoziomPrzekroju = 100f;
			OdstepMiedzyLiniami = 5f;
			WystepPozaKrawBoczna = 0f;
			OdstepPktuBazowego = 100f;
			KatDoPktuBazowego = 45f;
			TypLiniiPrzerywanej = "CONTINUOUS";
			NumerLiniiPrzerywanej = 1;
		}
		public LiniePrzekroju2D(bool pokaz, enTypPrzekroju typ, float poziomPrzekroju, float katLiniiWrzucie, float odstepMiedzyLiniami, float wystepPozaKrawBoczna)
		{
			Pokaz = pokaz;
			Typ = typ;
			PoziomPrzekroju = poziomPrzekroju;
			KatLiniiWrzucie = katLiniiWrzucie;
			OdstepMiedzyLiniami = odstepMiedzyLiniami;
			WystepPozaKrawBoczna = wystepPozaKrawBoczna;
			OdstepPktuBazowego = 100f;
			KatDoPktuBazowego = 45f;
			TypLiniiPrzerywanej = "CONTINUOUS";
			// The last four assignments always reset to these values, so this overload never takes
			// the base-point distance, base-point angle or dash settings from its caller.
			NumerLiniiPrzerywanej = 1;
		}
		public LiniePrzekroju2D(LiniePrzekroju2D liniePrzekrObj)
		{
			// Fields are copied directly rather than through the properties, so building the copy
			// raises no ValueChanged. Subscribers of the source are not carried over, and the
			// key-point arrays and InvalidRect start from zero.
			m_Pokaz = liniePrzekrObj.Pokaz;
			m_Typ = liniePrzekrObj.Typ;

			m_PoziomPrzekroju = liniePrzekrObj.PoziomPrzekroju;
			m_KatLiniiWrzucie = liniePrzekrObj.KatLiniiWrzucie;
			m_OdstepMiedzyLiniami = liniePrzekrObj.OdstepMiedzyLiniami;
			m_WystepPozaKrawBoczna = liniePrzekrObj.WystepPozaKrawBoczna;
			m_OdstepPktuBazowego = liniePrzekrObj.OdstepPktuBazowego;
			m_KatDoPktuBazowego = liniePrzekrObj.m_KatDoPktuBazowego;
			m_TypLiniiPrzerywanej = liniePrzekrObj.TypLiniiPrzerywanej;
			m_NumerLiniiPrzerywanej = liniePrzekrObj.NumerLiniiPrzerywanej;
		}
		#endregion

		public float OdstepPktuBazowego
		{
			get { return m_OdstepPktuBazowego; }
			// Setters for the base-point distance, base-point angle, position and dash-line fields
			// raise no ValueChanged.
			set { m_OdstepPktuBazowego = value; }
		}
		public float KatDoPktuBazowego
		{
			get { return m_KatDoPktuBazowego; }
			set { m_KatDoPktuBazowego = value; }
		}
		public enPolozenieLPrzekr PolozenieWgBiegu
		{
			get { return m_PolozenieWgBiegu; }
			set { m_PolozenieWgBiegu = value; }
		}
		/// <summary>
		/// Derives the four outline points from arrKeyPoints. arrKeyPoints must be filled for the
		/// current position before this is called.
		/// </summary>
		public void AktualizujInvalidPath(enPolozenieLPrzekr polozenieWgBiegu)
		{	// sa to 4 punkty tworzące invald path
			// Each pair of key points is pushed 4 units outward. For Srodkowe, points 0 and 1 move
			// left and points 2 and 3 move right. For Dolne and Gorne only Y moves, in opposite
			// directions to each other. Example: a point at (50, 20) becomes (46, 20) for
			// Srodkowe.
			float distLiniiPrzerw_BiegNaW = 4f;
			// na we i wy bieg centralnie, na lewy bieg w dół, na prawo w górę
			switch(polozenieWgBiegu)
			{
				case enPolozenieLPrzekr.Srodkowe:
					arrKeyPoints_InvalidPath[0].X = arrKeyPoints[0].X - distLiniiPrzerw_BiegNaW;
					arrKeyPoints_InvalidPath[0].Y = arrKeyPoints[0].Y;
					arrKeyPoints_InvalidPath[1].X = arrKeyPoints[1].X - distLiniiPrzerw_BiegNaW;
					arrKeyPoints_InvalidPath[1].Y = arrKeyPoints[1].Y;

					arrKeyPoints_InvalidPath[2].X = arrKeyPoints[2].X + distLiniiPrzerw_BiegNaW;
					arrKeyPoints_InvalidPath[2].Y = arrKeyPoints[2].Y;
					arrKeyPoints_InvalidPath[3].X = arrKeyPoints[3].X + distLiniiPrzerw_BiegNaW;
					arrKeyPoints_InvalidPath[3].Y = arrKeyPoints[3].Y;
					break;
				case enPolozenieLPrzekr.Dolne:
					arrKeyPoints_InvalidPath[0].X = arrKeyPoints[0].X;
					arrKeyPoints_InvalidPath[0].Y = arrKeyPoints[0].Y - distLiniiPrzerw_BiegNaW;
					arrKeyPoints_InvalidPath[1].X = arrKeyPoints[1].X;
					arrKeyPoints_InvalidPath[1].Y = arrKeyPoints[1].Y - distLiniiPrzerw_BiegNaW;

					arrKeyPoints_InvalidPath[2].X = arrKeyPoints[2].X;
					arrKeyPoints_InvalidPath[2].Y = arrKeyPoints[2].Y + distLiniiPrzerw_BiegNaW;
					arrKeyPoints_InvalidPath[3].X = arrKeyPoints[3].X;
					arrKeyPoints_InvalidPath[3].Y = arrKeyPoints[3].Y + distLiniiPrzerw_BiegNaW;
					break;
				case enPolozenieLPrzekr.Gorne:
					arrKeyPoints_InvalidPath[0].X = arrKeyPoints[0].X;
					arrKeyPoints_InvalidPath[0].Y = arrKeyPoints[0].Y + distLiniiPrzerw_BiegNaW;
					arrKeyPoints_InvalidPath[1].X = arrKeyPoints[1].X;
					arrKeyPoints_InvalidPath[1].Y = arrKeyPoints[1].Y + distLiniiPrzerw_BiegNaW;

					arrKeyPoints_InvalidPath[2].X = arrKeyPoints[2].X;
					arrKeyPoints_InvalidPath[2].Y = arrKeyPoints[2].Y - distLiniiPrzerw_BiegNaW;
					arrKeyPoints_InvalidPath[3].X = arrKeyPoints[3].X;
					arrKeyPoints_InvalidPath[3].Y = arrKeyPoints[3].Y - distLiniiPrzerw_BiegNaW;
					break;
			}
		}
		/// <summary>
		/// Rebuilds the axis-aligned rectangle around the cut-line key points and writes it to
		/// InvalidRect; arrKeyPoints must already be filled.
		/// </summary>
		public void AktualizujInvalidRect(enPolozenieLPrzekr polozenieWgBiegu)
		{
			// For any position not listed, the corner array keeps its old values, yet InvalidRect
			// is still rebuilt from them below.
			switch(polozenieWgBiegu)
			{
				case enPolozenieLPrzekr.Srodkowe:
					// The rectangle spans the smaller X of points 0 and 1 to the larger X of
					// points 2 and 3. Its vertical extent runs from point 1's Y to point 0's Y, so
					// corners 0/1 form the top edge and corners 2/3 the bottom.
					arrKeyPoints_InvalidRect[0].X = (arrKeyPoints[0].X < arrKeyPoints[1].X) ? arrKeyPoints[0].X : arrKeyPoints[1].X;
					arrKeyPoints_InvalidRect[0].Y = arrKeyPoints[1].Y;
					arrKeyPoints_InvalidRect[1].X = (arrKeyPoints[2].X > arrKeyPoints[3].X) ? arrKeyPoints[2].X : arrKeyPoints[3].X;
					arrKeyPoints_InvalidRect[1].Y = arrKeyPoints_InvalidRect[0].Y;

					arrKeyPoints_InvalidRect[2].X = arrKeyPoints_InvalidRect[0].X;
					arrKeyPoints_InvalidRect[2].Y = arrKeyPoints[0].Y;
					arrKeyPoints_InvalidRect[3].X = arrKeyPoints_InvalidRect[1].X;
					arrKeyPoints_InvalidRect[3].Y = arrKeyPoints_InvalidRect[2].Y;
					break;
				case enPolozenieLPrzekr.Dolne:
					// The left edge is taken from point 1 and the right edge from point 0, with no
					// min/max test, so this case expects point 1 to lie left of point 0. The
					// vertical extent, by contrast, is found with comparisons.
					arrKeyPoints_InvalidRect[0].X = arrKeyPoints[1].X;
					arrKeyPoints_InvalidRect[0].Y = (arrKeyPoints[3].Y < arrKeyPoints[2].Y) ? arrKeyPoints[3].Y : arrKeyPoints[2].Y;
					arrKeyPoints_InvalidRect[1].X = arrKeyPoints[0].X;
					arrKeyPoints_InvalidRect[1].Y = arrKeyPoints_InvalidRect[0].Y;

					arrKeyPoints_InvalidRect[2].X = arrKeyPoints_InvalidRect[0].X;
					arrKeyPoints_InvalidRect[2].Y = (arrKeyPoints[1].Y > arrKeyPoints[0].Y) ? arrKeyPoints[1].Y : arrKeyPoints[0].Y;
					arrKeyPoints_InvalidRect[3].X = arrKeyPoints_InvalidRect[1].X;
					arrKeyPoints_InvalidRect[3].Y = arrKeyPoints_InvalidRect[2].Y;
					break;
				case enPolozenieLPrzekr.Gorne:
					arrKeyPoints_InvalidRect[0].X = arrKeyPoints[0].X;
					arrKeyPoints_InvalidRect[0].Y = (arrKeyPoints[0].Y < arrKeyPoints[1].Y) ? arrKeyPoints[0].Y : arrKeyPoints[1].Y;
					arrKeyPoints_InvalidRect[1].X = arrKeyPoints[1].X;
					arrKeyPoints_InvalidRect[1].Y = arrKeyPoints_InvalidRect[0].Y;

					arrKeyPoints_InvalidRect[2].X = arrKeyPoints_InvalidRect[0].X;
					arrKeyPoints_InvalidRect[2].Y = (arrKeyPoints[2].Y > arrKeyPoints[3].Y) ? arrKeyPoints[2].Y : arrKeyPoints[3].Y;
					arrKeyPoints_InvalidRect[3].X = arrKeyPoints_InvalidRect[1].X;
					arrKeyPoints_InvalidRect[3].Y = arrKeyPoints_InvalidRect[2].Y;
					break;
			}

			InvalidRect.X = arrKeyPoints_InvalidRect[0].X;
			InvalidRect.Y = arrKeyPoints_InvalidRect[0].Y;
			// Width and height come from corner 1 minus corner 0 and corner 2 minus corner 0, so
			// the corners must already be ordered. In the Srodkowe case corner 0 takes its Y from
			// point 1 and corner 2 from point 0; if point 0 lies above point 1, Height is
			// negative.
			InvalidRect.Width = arrKeyPoints_InvalidRect[1].X - arrKeyPoints_InvalidRect[0].X;
			InvalidRect.Height = arrKeyPoints_InvalidRect[2].Y - arrKeyPoints_InvalidRect[0].Y;
		}

		#region Properties - Linie Przekroju 2D
		/// <summary>
		/// Pokaż lub nie pokazuj linie przekroju na widoku z góry
		/// </summary>
		public bool Pokaz
		{
			get
			{
				return this.m_Pokaz;
			}

			set
			{
				m_Pokaz = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Czy rysujemy linie przekroju na górze i dole, czy tylko na górze
		/// </summary>
		public enTypPrzekroju Typ
		{
			get
			{
				return this.m_Typ;
			}

			set
			{
				m_Typ = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Poziom względem dolnej krawędzi stopnia
		/// </summary>
		public float PoziomPrzekroju
		{
			get
			{
				return this.m_PoziomPrzekroju;
			}

			set
			{
				m_PoziomPrzekroju = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Kąt powiązany z krawędzią wrzuciową stopnia
		/// </summary>
		public float KatLiniiWrzucie
		{
			get
			{
				return this.m_KatLiniiWrzucie;
			}

			set
			{
				m_KatLiniiWrzucie = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Odstęp między liniami górnego i dolnego poziomu przekroju
		/// </summary>
		public float OdstepMiedzyLiniami
		{
			get
			{
				return this.m_OdstepMiedzyLiniami;
			}

			set
			{
				m_OdstepMiedzyLiniami = value;
				// Any spacing below 1 forces the line hidden; the private field is written
				// directly, so only one ValueChanged is raised and Pokaz stays false until it is
				// set again.
				if (m_OdstepMiedzyLiniami < 1f)
					m_Pokaz = false;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Występ linii górnego i dolnego poziomu poza krawędź boczną
		/// </summary>
		public float WystepPozaKrawBoczna
		{
			get
			{
				return this.m_WystepPozaKrawBoczna;
			}

			set
			{
				m_WystepPozaKrawBoczna = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		#endregion
        // typ ukrycia linii przerywanej
        public string TypLiniiPrzerywanej
        {
            get {return this.m_TypLiniiPrzerywanej;}
            set {m_TypLiniiPrzerywanej = value;}
        }
        // numer ukrycia linii przerywanej
        public int NumerLiniiPrzerywanej
        {
            get {return this.m_NumerLiniiPrzerywanej;}
            set {m_NumerLiniiPrzerywanej = value;}
        }
        public event EventHandler ValueChanged;
	}

	[Serializable]
	public class cNumeracjaStopni
	{
		#region Properties - Numeracja stopni
		/// <summary>
		/// Czy ma być kreślona numeracja szczabli
		/// </summary>
		protected bool m_Pokaz;
		/// <summary>
		/// Czy ma być widoczna kota wysokości
		/// </summary>
		protected bool m_PokazKotyWys;
		/// <summary>
		/// Pozycja tekstu opisu - Leva alebo Prava hrana
		/// </summary>
		protected int m_KtoraKrawedz;
		/// <summary>
		/// Promień łuku od lewej krawędzi schodów do osi tekstu tworzącego numerację
		/// </summary>
		protected float m_OdstepOdKrawLewej;
		/// <summary>
		/// Promień łuku od prawej krawędzi schodów do osi tekstu tworzącego numerację
		/// </summary>
		protected float m_OdstepOdKrawPrawej;
		/// <summary>
		/// Odstęp osi tekstu od krawędzi wrzuciowej w numeracji stopni (wartość dodatnia)
		/// </summary>
		protected float m_OdstepOdKrawStopnia;
		/// <summary>
		/// Czcionka tekstu opisującego numerację stopni w podglądzie tego opisu (ustawiana na żądanie wewnątrz SchodyBieg2D)
		/// </summary>
		protected string m_Czcionka;
		/// <summary>
		/// Wysokość czcionki w numeracji stopni
		/// </summary>
		protected float m_WysCzcionki;
		/// <summary>
		/// Styl tekstu - stone (kamień), ladder (drabina liniowa), pencil(zwykły ołówek), normalny
		/// </summary>
		protected string m_StylTekstu;
		/// <summary>
		/// Szerokość czcionki numeracji stopni - używane dla czcionek zgodnych z SHX
		/// </summary>
		protected float m_SzerCzcionki;
		/// <summary>
		/// Stosunek między szerokością a wysokością czcionki używane dla czcionek zgodnych z SHX
		/// </summary>
		protected float m_StosunekWysSzerCzcionki;
		/// <summary>
		/// Cyfra czcionki 1-Normal, 2-Italic, 3-Bold, 4-Bold Italic
		/// </summary>
		protected int m_NumerCzcionki;
		/// <summary>
		/// Kąt pochylenia kursywy przy opisie
		/// </summary>
		protected float m_KatKursywyCzcionki;
		/// <summary>
		/// Kąt pochylenia całego wiersza numeracji w poziomie
		/// </summary>
		protected float m_KatWstawieniaTekstu;
		/// <summary>
		/// Kąt pochylenia kolumny wierszy względem pionu
		/// </summary>
		protected float m_KatNachylKolumnyTekstu;
		/// <summary>
		/// Obrót tekstu 
		/// </summary>
		protected enObrotTekstuOpisu m_ObrotTekstu = enObrotTekstuOpisu.Normalnie;
		/// <summary>
		/// Odstęp między wierszami w ułamkach wysokości czcionki
		/// </summary>
		protected float m_OdstepMiedzyWierszami;
		#endregion
		#region Constructors

		public cNumeracjaStopni()
		{
			m_Pokaz = true;
			m_PokazKotyWys = false;
			m_KtoraKrawedz = 0;
			m_Czcionka = "Arial";
			m_ObrotTekstu = enObrotTekstuOpisu.Normalnie;
			m_WysCzcionki = 12f;
			m_OdstepOdKrawLewej = 15f;
			m_OdstepOdKrawPrawej = 85f;
			m_OdstepOdKrawStopnia = 6f;
			m_SzerCzcionki = 1f;
			m_StosunekWysSzerCzcionki = 2f;
			m_NumerCzcionki = 1;
			m_KatKursywyCzcionki = 90f;
			m_KatWstawieniaTekstu = 0f;
			m_KatNachylKolumnyTekstu = 90f;
			m_OdstepMiedzyWierszami = 2f;
		}
		public cNumeracjaStopni(bool pokaz, int ktoraKrawedz, float odstepOdKrawedziBocznej, float odstepOdKrawStopnia, string czcionka, float wysCzcionki)
		{
			m_Pokaz = pokaz;
			m_KtoraKrawedz = ktoraKrawedz;
			// With the left edge chosen (0) the given distance is the left one; any other value
			// picks the right edge. The opposite side is then the remainder of 100, e.g. 15 on the
			// left gives 85 on the right.
			if (KtoraKrawedz == 0)
			{
				m_OdstepOdKrawLewej = odstepOdKrawedziBocznej;
				m_OdstepOdKrawPrawej = 100f - m_OdstepOdKrawLewej;
			}
			else
			{
				m_OdstepOdKrawPrawej = odstepOdKrawedziBocznej;
				m_OdstepOdKrawLewej = 100f - m_OdstepOdKrawPrawej;
			}
			m_OdstepOdKrawStopnia = odstepOdKrawStopnia;
			m_Czcionka = czcionka;
			m_WysCzcionki = wysCzcionki;
			m_SzerCzcionki = 1f;
			m_StosunekWysSzerCzcionki = 2f;
			m_NumerCzcionki = 1;
			m_KatKursywyCzcionki = 90f;
			m_KatWstawieniaTekstu = 0f;
			m_KatNachylKolumnyTekstu = 90f;
			m_OdstepMiedzyWierszami = 2f;
		}
		public cNumeracjaStopni(cNumeracjaStopni numStopniObj)
		{
			m_Pokaz = numStopniObj.Pokaz;
			m_PokazKotyWys = numStopniObj.PokazKotyWys;
			m_KtoraKrawedz = numStopniObj.KtoraKrawedz;
			m_OdstepOdKrawLewej = numStopniObj.OdstepOdKrawLewej;
			m_OdstepOdKrawPrawej = numStopniObj.OdstepOdKrawPrawej;
			m_OdstepOdKrawStopnia = numStopniObj.OdstepOdKrawStopnia;
			// The family name of the source Font is copied into m_Czcionka, and the Czcionka
			// property, StylTekstu and ObrotTekstu are taken from the source as well.
			m_Czcionka = numStopniObj.Czcionka.FontFamily.Name;
			_Czcionka = numStopniObj.Czcionka;
			m_StylTekstu = numStopniObj.StylTekstu;
			m_ObrotTekstu = numStopniObj.ObrotTekstu;
			m_WysCzcionki = numStopniObj.WysCzcionki;
			m_SzerCzcionki = numStopniObj.SzerCzcionki;
			m_StosunekWysSzerCzcionki = numStopniObj.StosunekWysSzerCzcionki;
			m_NumerCzcionki = numStopniObj.NumerCzcionki;
			m_KatKursywyCzcionki = numStopniObj.KatKursywyCzcionki;
			m_KatWstawieniaTekstu = numStopniObj.KatWstawieniaTekstu;
			m_KatNachylKolumnyTekstu = numStopniObj.KatNachylKolumnyTekstu;
			m_OdstepMiedzyWierszami = numStopniObj.OdstepMiedzyWierszami;
		}

		public cNumeracjaStopni(bool pokaz, int ktoraKrawedz, float odstepOdKrawedziBocznej, float odstepOdKrawStopnia, string czcionka, float wysCzcionki,
								 float szerCzcionki, float stosunekWysSzerCzcionki, int numerCzcionki, float katKursywyCzcionki, 
								 float katWstawieniaTekstu, float katNachyleniaKolumnyTekstu, float odstepMiedzyWierszami)
		{
			m_Pokaz = pokaz;
			m_KtoraKrawedz = ktoraKrawedz;
			// Unlike the shorter overload, the distance for the unchosen edge is not derived here
			// and stays 0.
			if (KtoraKrawedz == 0)
			{
				m_OdstepOdKrawLewej = odstepOdKrawedziBocznej;
			}
			else
			{
				m_OdstepOdKrawPrawej = odstepOdKrawedziBocznej;
			}
			m_OdstepOdKrawStopnia = odstepOdKrawStopnia;
			m_Czcionka = czcionka;
			m_WysCzcionki = wysCzcionki;
			m_SzerCzcionki = szerCzcionki;
			m_StosunekWysSzerCzcionki = stosunekWysSzerCzcionki;
			m_NumerCzcionki = numerCzcionki;
			m_KatKursywyCzcionki = katKursywyCzcionki;
			m_KatWstawieniaTekstu = katWstawieniaTekstu;
			m_KatNachylKolumnyTekstu = katNachyleniaKolumnyTekstu;
			m_OdstepMiedzyWierszami = odstepMiedzyWierszami;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Czy ma być kreślona numeracja szczabli
		/// </summary>
		public bool Pokaz
		{
			get
			{
				return this.m_Pokaz;
			}

			set
			{
				m_Pokaz = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Czy ma być widoczna kota wysokości
		/// </summary>
		public bool PokazKotyWys
		{
			get
			{
				return this.m_PokazKotyWys;
			}

			set
			{
				m_PokazKotyWys = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Pozycja tekstu opisu - Leva alebo Prava hrana
		/// </summary>
		public int KtoraKrawedz
		{
			get
			{
				return this.m_KtoraKrawedz;
			}

			set
			{
				m_KtoraKrawedz = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Promień łuku od lewej krawędzi schodów do osi tekstu tworzącego numerację
		/// </summary>
		public float OdstepOdKrawLewej
		{
			get
			{
				return this.m_OdstepOdKrawLewej;
			}

			set
			{
				m_OdstepOdKrawLewej = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Promień łuku od prawej krawędzi schodów do osi tekstu tworzącego numerację
		/// </summary>
		public float OdstepOdKrawPrawej
		{
			get
			{
				return this.m_OdstepOdKrawPrawej;
			}

			set
			{
				m_OdstepOdKrawPrawej = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Odstęp osi tekstu od krawędzi wrzuciowej w numeracji stopni (wartość dodatnia)
		/// </summary>
		public float OdstepOdKrawStopnia
		{
			get
			{
				return this.m_OdstepOdKrawStopnia;
			}

			set
			{
				m_OdstepOdKrawStopnia = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Czcionka reads and writes this Font rather than m_Czcionka, so the constructors' string
		/// font name never reaches the property.
		/// </summary>
		Font _Czcionka = new Font("Arial", 11);
		/// <summary>
		/// Czcionka tekstu opisującego numerację stopni w podglądzie tego opisu (ustawiana na żądanie wewnątrz SchodyBieg2D)
		/// </summary>
		public Font Czcionka
		{
			get
			{
				return this._Czcionka;
			}

			set
			{
				_Czcionka = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Wysokość czcionki w numeracji stopni
		/// </summary>
		public float WysCzcionki
		{
			get
			{
				return this.m_WysCzcionki;
			}

			set
			{
				m_WysCzcionki = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Styl tekstu - stone (kamień), ladder (drabina liniowa), pencil(zwykły ołówek), normalny
		/// </summary>
		public string StylTekstu
		{
			get
			{
				return this.m_StylTekstu;
			}

			set
			{
				m_StylTekstu = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Szerokość czcionki numeracji stopni - używane dla czcionek zgodnych z SHX
		/// </summary>
		public float SzerCzcionki
		{
			get
			{
				return this.m_SzerCzcionki;
			}

			set
			{
				m_SzerCzcionki = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Stosunek między szerokością a wysokością czcionki używane dla czcionek zgodnych z SHX
		/// </summary>
		public float StosunekWysSzerCzcionki
		{
			get
			{
				return this.m_StosunekWysSzerCzcionki;
			}

			set
			{
				m_StosunekWysSzerCzcionki = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Cyfra czcionki 1-Normal, 2-Italic, 3-Bold, 4-Bold Italic
		/// </summary>
		public int NumerCzcionki
		{
			get
			{
				return this.m_NumerCzcionki;
			}

			set
			{
				m_NumerCzcionki = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Kąt pochylenia kursywy przy opisie
		/// </summary>
		public float KatKursywyCzcionki
		{
			get
			{
				return this.m_KatKursywyCzcionki;
			}

			set
			{
				m_KatKursywyCzcionki = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Kąt pochylenia całego wiersza numeracji w poziomie
		/// </summary>
		public float KatWstawieniaTekstu
		{
			get
			{
				return this.m_KatWstawieniaTekstu;
			}

			set
			{
				m_KatWstawieniaTekstu = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Kąt pochylenia kolumny wierszy względem pionu
		/// </summary>
		public float KatNachylKolumnyTekstu
		{
			get
			{
				return this.m_KatNachylKolumnyTekstu;
			}

			set
			{
				m_KatNachylKolumnyTekstu = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Obrót tekstu 
		/// </summary>
		public enObrotTekstuOpisu ObrotTekstu
		{
			get
			{
				return this.m_ObrotTekstu;
			}

			set
			{
				m_ObrotTekstu = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Odstęp między wierszami w ułamkach wysokości czcionki
		/// </summary>
		public float OdstepMiedzyWierszami
		{
			get
			{
				return this.m_OdstepMiedzyWierszami;
			}

			set
			{
				m_OdstepMiedzyWierszami = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		#endregion
        public event EventHandler ValueChanged;
	}

	[Serializable]
	public class Opis2D
	{
		/// <summary>
		/// Czy pokazywać na widoku opis schodów
		/// </summary>
		protected bool m_Pokaz;
		/// <summary>
		/// Zwiera czcionkę opisujący promienie stopni - wyliczona na podstawie prostszych wartości
		/// </summary>
		Font m_CzcionkaLiniiWymiarowych = new Font("Arial", 11);
		/// <summary>
		/// Zawiera wszystko od parametrów tekstu opisowego stopnia
		/// </summary>
		public cEtykieta Etykieta = new cEtykieta();
		/// <summary>
		/// Reperezentuje ustawienia numeracji stopni
		/// </summary>
		public cNumeracjaStopni NumeracjaStopni = new cNumeracjaStopni();
		/// <summary>
		/// Ustawienia opisu w bezpośredniej zależności od ruchu biegu (true)
		/// </summary>
		protected enPolozenieOpisu m_PolozenieWgBiegu;
		/// <summary>
		/// Odstep opisu od punktu bazowego po prostej poprowadzonej 45o pod kątem (w dół centralnie, w górę - lewa/prawa krawędź)
		/// </summary>
		protected float m_OdstepDoPktuBazowego;
		/// <summary>
		/// Odległość od krawędzi wewnętrznej biegu do najbliżej usytuowanego elementu tworzącego opis schodów - odpowiednie dla prawego punkt bazowego lewy opis i odwrotnie
		/// </summary>
		protected float m_OdstepDoKrawWewn;
		public System.Drawing.RectangleF InvalidRect = new System.Drawing.RectangleF(0,0,0,0);
		public bool ResetKeyPoints = true;

		#region Constructors
		public Opis2D()
		{
			// The child objects' change events are forwarded as this object's ValueChanged.
			// Subscribing before the settings are assigned below means every later change is
			// relayed.
			Etykieta.ValueChanged += 
				new EventHandler(TekstOpisu2D_OnValueChanged);
			NumeracjaStopni.ValueChanged +=
				new EventHandler(NumeracjaStopni2D_OnValueChanged);
			OdstepDoPktuBazowego = 60f;
			Pokaz = true;
		}
		public Opis2D(bool pokaz, cEtykieta etykieta, cNumeracjaStopni numeracja)
		{
			Etykieta.ValueChanged += 
				new EventHandler(TekstOpisu2D_OnValueChanged);
			NumeracjaStopni.ValueChanged +=
				new EventHandler(NumeracjaStopni2D_OnValueChanged);
			Pokaz = pokaz;
			Etykieta.Czcionka = etykieta.Czcionka;
			Etykieta.WysCzcionki = etykieta.WysCzcionki;
			Etykieta.UkladTekstu = etykieta.UkladTekstu;
			Etykieta.PolozenieTekstu = etykieta.PolozenieTekstu;
			Etykieta.ObrotTekstu = etykieta.ObrotTekstu;
			Etykieta.IloscMiejscPoPrzecinku_WysStopnia = etykieta.IloscMiejscPoPrzecinku_WysStopnia;
			Etykieta.IloscMiejscPoPrzecinku_SzerStopnia = etykieta.IloscMiejscPoPrzecinku_SzerStopnia;
			Etykieta.IndeksGorny = etykieta.IndeksGorny;
			Etykieta.OdstepTekstuOdKrawDolnej = etykieta.OdstepTekstuOdKrawDolnej;
			Etykieta.OdstepTekstuOdLiniiBiegu = etykieta.OdstepTekstuOdLiniiBiegu;
			Etykieta.SeparatorMiejscDzies = etykieta.SeparatorMiejscDzies;

			OdstepDoPktuBazowego = 60f;
			NumeracjaStopni.Pokaz = numeracja.Pokaz;
			NumeracjaStopni.PokazKotyWys = numeracja.PokazKotyWys;
			// Each assignment here goes through a property setter, so every one of them raises
			// ValueChanged through the handler subscribed above.
			NumeracjaStopni.Czcionka = numeracja.Czcionka;
			NumeracjaStopni.WysCzcionki = numeracja.WysCzcionki;
			NumeracjaStopni.KtoraKrawedz = numeracja.KtoraKrawedz;
			// Only the distance for the chosen edge is taken from the source. The other edge keeps
			// this instance's default (15 left, 85 right).
			if (NumeracjaStopni.KtoraKrawedz == 0)
			{
				NumeracjaStopni.OdstepOdKrawLewej = numeracja.OdstepOdKrawLewej;
			}
			else
			{
				NumeracjaStopni.OdstepOdKrawPrawej = numeracja.OdstepOdKrawPrawej;
			}
			NumeracjaStopni.OdstepOdKrawStopnia = numeracja.OdstepOdKrawStopnia;
			NumeracjaStopni.ObrotTekstu = numeracja.ObrotTekstu;
		}
		public Opis2D(Opis2D opisObj)
		{
			// The nested settings are copied first and only then subscribed to, because the
			// subscriptions belong to the new instances. The source's own subscribers are not
			// carried over.
			Etykieta = new cEtykieta(opisObj.Etykieta);
			NumeracjaStopni = new cNumeracjaStopni(opisObj.NumeracjaStopni);
			Etykieta.ValueChanged += 
				new EventHandler(TekstOpisu2D_OnValueChanged);
			NumeracjaStopni.ValueChanged +=
				new EventHandler(NumeracjaStopni2D_OnValueChanged);

			// PolozenieWgBiegu and OdstepDoKrawWewn are not copied and start at their defaults.
			Pokaz = opisObj.Pokaz;
			OdstepDoPktuBazowego = opisObj.OdstepDoPktuBazowego;
		}
		#endregion
		/// <summary>
		/// Czcionka dimesion line
		/// </summary>
		public Font CzcionkaLiniiWymiarowych
		{
			get {return m_CzcionkaLiniiWymiarowych;}
			set
			{
				m_CzcionkaLiniiWymiarowych = value;
				
				// Also assigns the static cLiniaWymiarowa.TextFont, so setting this affects every
				// user of that class, not only this instance.
				cLiniaWymiarowa.TextFont = m_CzcionkaLiniiWymiarowych;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		#region Property Group - Opis Schodów 2D
		/// <summary>
		/// Czy pokazywać na widoku opis schodów
		/// </summary>
		public bool Pokaz
		{
			get
			{
				return this.m_Pokaz;
			}

			set
			{
				m_Pokaz = value;
                if (ValueChanged != null)
                    ValueChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Ustawienia opisu w bezpośredniej zależności od ruchu biegu (true)
		/// </summary>
		public enPolozenieOpisu PolozenieWgBiegu
		{
			get
			{
				return this.m_PolozenieWgBiegu;
			}

			// Unlike most setters here, this one and the two distance setters below raise no
			// ValueChanged.
			set
			{
				m_PolozenieWgBiegu = value;
			}
		}
		/// <summary>
		/// Odstep opisu od punktu bazowego po prostej poprowadzonej 45o pod kątem (w dół centralnie, w górę - lewa/prawa krawędź)
		/// </summary>
		public float OdstepDoPktuBazowego
		{
			get
			{
				return this.m_OdstepDoPktuBazowego;
			}

			set
			{
				m_OdstepDoPktuBazowego = value;
			}
		}
		/// <summary>
		/// Odległość od krawędzi wewnętrznej biegu do najbliżej usytuowanego elementu tworzącego opis schodów - odpowiednie dla prawego punkt bazowego lewy opis i odwrotnie
		/// </summary>
		public float OdstepDoKrawWewn
		{
			get
			{
				return this.m_OdstepDoKrawWewn;
			}

			set
			{
				m_OdstepDoKrawWewn = value;
			}
		}
		#endregion
        public event EventHandler ValueChanged;
        // Hierarchical events
        // Event Handlers
        private void TekstOpisu2D_OnValueChanged(object sender, System.EventArgs ea)
        {
            // The event is re-raised with this Opis2D as sender, so listeners cannot tell which
            // nested object changed.
            if (ValueChanged != null)
                ValueChanged(this, new System.EventArgs());
        }
        private void NumeracjaStopni2D_OnValueChanged(object sender, System.EventArgs ea)
        {
            if (ValueChanged != null)
                ValueChanged(this, new System.EventArgs());
        }
	}
}
