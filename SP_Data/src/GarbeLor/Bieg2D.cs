using System;

namespace GarbeLor
{
	/// <summary>
	/// Opisuje pojedynczy bieg schodów
	/// </summary>
	/// <remarks>
	/// <para>W zbiorze parametrów rysunku schodów może być kilka obiektów typu <B>Bieg</B>.
	/// Obiekt klasy <b>Bieg2D</b> zawiera właściwości: <B>Szerokosc</B>, <B>Dlugosc</B>,
	/// <B>LiczbaStopni</B>, <B>Stopien</B>.</para>
	/// <para>Kolejność właściwości: Bieg(Szerokosc,LiczbaStopni,Stopien(Wysokosc,Szerokosc)</para>
	/// </remarks>
	
	public class Bieg2D
	{
		
		/// <summary>
		/// wartość JEDNEJ wewnętrznej współrzędnej biegu schodów (pozioma dla AW)
		/// </summary>
		protected float m_Szerokosc;
		protected int m_LiczbaStopni;
		protected Stopien2D m_Stopien;
		/// <summary>
		/// wartość JEDNEJ wewnętrznej współrzędnej biegu schodów (pionowa dla AW)
		/// </summary>
		protected float m_Wysokosc;
		/// <summary>
		/// wartość JEDNEJ wewnętrznej współrzędnej biegu schodów (pionowa dla AW)
		/// </summary>
		protected float m_Dlugosc;
		/// <summary>
		/// Which of the Szerokosc,Wysokosc+LiczbaStopni,LiczbaStopni+Stopien variables
		/// is calculated by the program, and blocked fom modification. 
		/// </summary>
		protected enBlokadaKalkulatora m_BlokadaKalkulatora;
		protected bool m_OstStopienNaWysKond;
		public event EventHandler ValueChanged;
		//dodano obsługę zdarzeń spowodowanych zmianowym liczby stopni
		public event EventHandler LiczbaStopniChanged;
		
		private PropsEventArgs myPropsEventArgs = new PropsEventArgs();
		/// <summary>
		/// Static: every handler hears changes from all Bieg2D objects and must use the sender to
		/// tell them apart.
		/// </summary>
		public static event PropsEventHandler PropsChanged;
		protected virtual void OnPropsChanged(object sender, PropsEventArgs e)
		{
			if (PropsChanged != null)
				PropsChanged(sender, e);
		}
		public void data_OnPropsChanged(object sender, PropsEventArgs e)
		{
			AktualizujDane();
			if (PropsChanged != null)
				PropsChanged(sender, e);
		}

		/// <summary>
		/// constructor
		/// </summary>
		public Bieg2D(float szerokosc, int liczbaStopni, Stopien2D stopien)
		{
			// The object subscribes to its own ValueChanged so that derived length and rise are
			// recomputed on every change.
			ValueChanged += new EventHandler(OnValueChanged);
			m_LiczbaStopni = liczbaStopni;
			m_Szerokosc = szerokosc;
			Stopien = new Stopien2D(stopien.Wysokosc,stopien.Szerokosc);
			// A change in the step raises PropsChanged here as well, after the derived values are
			// refreshed.
			Stopien.PropsChanged += new PropsEventHandler(data_OnPropsChanged);
			AktualizujDane();
		}
		/// <summary>
		/// constructor
		/// </summary>
		public Bieg2D()
		{
			ValueChanged += new EventHandler(OnValueChanged);
			m_LiczbaStopni = 16;
			m_Szerokosc = 100;
			Stopien = new Stopien2D();
			Stopien.PropsChanged += new PropsEventHandler(data_OnPropsChanged);
			AktualizujDane();
		}


		/// <summary>
		/// Konstruktor kopiujący
		/// </summary>
		/// <param name="biegObj"></param>
		public Bieg2D(Bieg2D biegObj)
		{
			ValueChanged += new EventHandler(OnValueChanged);
			m_LiczbaStopni = biegObj.LiczbaStopni;
			m_Szerokosc = biegObj.Szerokosc;
			Stopien = new Stopien2D(biegObj.Stopien);
			m_OstStopienNaWysKond = biegObj.OstStopienNaWysKond;
			Stopien.PropsChanged += new PropsEventHandler(data_OnPropsChanged);
			AktualizujDane();
		}

		public bool OstStopienNaWysKond
		{
			get
			{
				return this.m_OstStopienNaWysKond;
			}
			set
			{
				if((value != this.m_OstStopienNaWysKond))
				{
					this.m_OstStopienNaWysKond = value;
					// While Validator is validating, no PropsChanged is sent.
					if(!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "OstStopienNaWysKond";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
		}

		/// <summary>
		/// Minimalna liczba stopni w biegu zakwalifikowanym jako "duży bieg"
		/// </summary>
		protected int m_MinLiczbaStopni = 2;
		public int MinLiczbaStopni
		{
			get { return m_MinLiczbaStopni; }
			set { m_MinLiczbaStopni = value; }
		}

		public Stopien2D Stopien
		{
			get{ return m_Stopien; }
			set{m_Stopien = value;}
		}
		public enBlokadaKalkulatora BlokadaKalkulatora
		{
			get{ return m_BlokadaKalkulatora; }
			set
			{
				if(m_BlokadaKalkulatora != value)
				{
					m_BlokadaKalkulatora = value;
					if(ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// szerokość zewnętrzna biegu schodowego (mierzona pionk. dla AW)
		/// </summary>
		public float Szerokosc
		{
			get{ return m_Szerokosc; }
			set
			{
				if(m_Szerokosc != value) //elementary protection...
				{
					value = (value < 1) ? 1 : value;
					this.m_Szerokosc = value;
					if(ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
					if(!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "Szerokosc";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
		}
		/// <summary>
		/// Wysokość [mm] biegu potrzebna do osiągnięcia spocznika
		/// </summary>
		public float Wysokosc
		{
			get{ return m_Wysokosc; }
			set
			{
				if(m_Wysokosc != value) //elementary protection...
				{
					value = (value < 1) ? 1: value;
					if(this.BlokadaKalkulatora == enBlokadaKalkulatora.WysStopnia)
					{
						int oldLiczbaStopni = this.m_LiczbaStopni;
						int liczbaStopni;
						// Keeps the riser height fixed and picks the step count whose total rise
						// is nearest the requested value; e.g. 1000 at riser 17.5 gives 57 (997.5)
						// rather than 58 (1015), because 2.5 < 15.
						int lStopWyjsciowa = (int)(value/Stopien.Wysokosc);
						float strOdpowiadajWSMin = lStopWyjsciowa*Stopien.Wysokosc; //oraz promień przedziału w którym szukane są minimalne wartości wys stopnia
						float strOdpowiadajWSMax = (lStopWyjsciowa+1)*Stopien.Wysokosc;
						liczbaStopni = (value-strOdpowiadajWSMin < strOdpowiadajWSMax-value) ? lStopWyjsciowa : lStopWyjsciowa+1;
						// The step count is clamped to 1000 above; below MinLiczbaStopni it falls
						// to 2, not to MinLiczbaStopni.
						if(liczbaStopni >= this.MinLiczbaStopni && liczbaStopni <= 1000)
							this.m_LiczbaStopni = liczbaStopni;
						else if(liczbaStopni > 1000)
							this.m_LiczbaStopni = 1000;
						else
							this.m_LiczbaStopni = 2; //minimum to calculate steps...
						//... aktualizacja wysokości biegu ...
						this.m_Wysokosc = m_LiczbaStopni*Stopien.Wysokosc;
						if((oldLiczbaStopni != m_LiczbaStopni) && (LiczbaStopniChanged != null))
							LiczbaStopniChanged(this, EventArgs.Empty);
						
					}
					else //(this.BlokadaKalkulatora == enBlokadaKalkulatora.LiczbaStopni)
					{
						// Keeps the step count fixed and spreads the rise over it; the riser is
						// clamped to 1..100, so m_Wysokosc is recomputed afterwards by the
						// ValueChanged handler and may not equal the value set.
						float wysStopnia = value/m_LiczbaStopni;
						if(wysStopnia >= 1 && wysStopnia <= 100)
							Stopien.Wysokosc = wysStopnia;
						else if(wysStopnia > 100)
							Stopien.Wysokosc = 100;
						else if(wysStopnia < 1)
							Stopien.Wysokosc = 1;
					}
					// ValueChanged runs AktualizujDane through OnValueChanged, which recomputes
					// Dlugosc and Wysokosc from the new step count and riser.
					if(ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
					if(!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "Wysokosc";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
		}
		/// <summary>
		/// wysokość stopnia = (Wysokosc/LiczbaStopni) [mm]
		/// </summary>
		public float WysStopnia
		{
			set
			{
				// Changes under 0.01 are ignored, so small float noise from the property grid
				// raises no events.
				if(Math.Abs(value - Stopien.Wysokosc) > 0.01)
				{
					switch(this.BlokadaKalkulatora)
					{
						case enBlokadaKalkulatora.LiczbaStopni:
							int oldLiczbaStopni = this.m_LiczbaStopni;
							int liczbaStopni;
							float nowaWysStopnia;
							// Keeps the total rise fixed and picks the step count whose riser is
							// nearest the requested one; e.g. rise 1000 with 18 requested gives 55
							// (18.18) over 56 (17.86).
							int lStopWyjsciowa = (int)(this.Wysokosc/value);
							float wysStopniaWyjsciowa = (float)(Wysokosc/lStopWyjsciowa);
							float szukanaWysStopniaMax = (float)(Wysokosc/(lStopWyjsciowa+1));//tj. promienia poszukiwań maksymalnej LiczbyStopni
							liczbaStopni = (value-szukanaWysStopniaMax < wysStopniaWyjsciowa-value) ? lStopWyjsciowa + 1 : lStopWyjsciowa; 
							nowaWysStopnia = (float)(Wysokosc/liczbaStopni);
							// When the result breaks the step or riser limits nothing is stored,
							// yet ValueChanged still fires.
							if(liczbaStopni >= MinLiczbaStopni && liczbaStopni <= 1000 && nowaWysStopnia >= 1 && nowaWysStopnia <=100)
							{
								this.m_LiczbaStopni = liczbaStopni;
								this.Stopien.Wysokosc = nowaWysStopnia;
							}
							if(ValueChanged != null)
								ValueChanged(this, EventArgs.Empty);
							//obsługa zmiany liczby stopni
							if((oldLiczbaStopni != this.m_LiczbaStopni) && (LiczbaStopniChanged != null))
								LiczbaStopniChanged(this, EventArgs.Empty);
							break;
						// In any other lock mode the riser is taken as given, and the rise follows
						// from it through ValueChanged.
						default:
							Stopien.Wysokosc = value;
							if(ValueChanged != null)
								ValueChanged(this, EventArgs.Empty);
							break;
					}
				}
			}
		}

		/// <summary>
		/// oryginalnie - długość potrzebna do osiągnięcia spocznika, dostosowywana przy zmianach w automacie
		/// </summary>
		public float Dlugosc
		{
			get{return m_Dlugosc;}
		}

		/// <summary>
		/// uproszczona właściwość o kategorii Bieg, umożliwia programowy i interakcyjny dostęp do iteratora LiczbaStopni
		/// wykorzystanie zdarzenia LiczbaStopniChanged wymaga ręcznej modyfikacji programu
		/// </summary>
		public int LiczbaStopni
		{
			get
			{
				return m_LiczbaStopni;
			}
			set
			{
				if(value != m_LiczbaStopni) //elementary protection...
				{
					// Values under MinLiczbaStopni are raised to it before any further checks.
					value = (value < m_MinLiczbaStopni) ? m_MinLiczbaStopni : value;
					if(this.BlokadaKalkulatora == enBlokadaKalkulatora.LiczbaStopni)
					{
						// The total rise stays fixed, so the riser is rise divided by the step
						// count and must stay within 1..100.
						float wysStopnia = Wysokosc/value;
						if(wysStopnia >= 1 && wysStopnia <= 100)
						{
							this.m_LiczbaStopni = value;
							Stopien.Wysokosc = wysStopnia;
						}
						else if(wysStopnia > 100)
						{
							// The riser is capped at 100 and the count rounded up so no riser
							// exceeds it; e.g. rise 1050 gives 11 steps of about 95.45.
							wysStopnia = 100;
							int liczbaStopni = ((int)(Wysokosc/wysStopnia));
							if((int)(Wysokosc/wysStopnia) != Wysokosc/wysStopnia)
								liczbaStopni++;
							wysStopnia = Wysokosc/liczbaStopni;
							this.m_LiczbaStopni = liczbaStopni;
							Stopien.Wysokosc = wysStopnia;
						}
						else
						{
							// With riser 1 the count is truncated, so each riser comes out at or
							// just above 1.
							wysStopnia = 1;
							float liczbaStopni = (int)(Wysokosc/wysStopnia);
							wysStopnia = Wysokosc/liczbaStopni;
							this.m_LiczbaStopni = (int)liczbaStopni;
							Stopien.Wysokosc = wysStopnia;
						}
					}
					else //BlokadaKalkulatora == enBlokadaKalkulatora.WysStopnia
					{
						// The riser stays fixed and the rise must stay within 1..100000; below 1
						// nothing is stored, though the events below still fire.
						int lStopni = value;
						float wyStopnia = Stopien.Wysokosc;
						float wysokosc = lStopni*wyStopnia;
						if(wysokosc >= 1 && wysokosc <= 100000)
						{
							this.m_LiczbaStopni = lStopni;
							this.m_Wysokosc = m_LiczbaStopni*Stopien.Wysokosc;
						}
						else if(wysokosc > 100000)
						{
							wysokosc = 100000;
							lStopni = (int)(wysokosc/wyStopnia);
							this.m_LiczbaStopni = lStopni;
							this.m_Wysokosc = m_LiczbaStopni*Stopien.Wysokosc;
						}
					}
					if(ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
					// Unlike the other setters, LiczbaStopniChanged fires here even when the
					// stored count did not change.
					if(LiczbaStopniChanged != null)
						LiczbaStopniChanged(this, EventArgs.Empty);
					if(!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "LiczbaStopni";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
		}
		private void AktualizujDane()
		{
			// Length counts one tread fewer than the step count: e.g. 16 steps with treads of 280
			// give 4200.
			m_Dlugosc = (m_LiczbaStopni-1)*Stopien.Szerokosc;
			m_Wysokosc = m_LiczbaStopni*Stopien.Wysokosc;
		}
		private void OnValueChanged(object sender, EventArgs ea)
		{
			AktualizujDane();
		}
	}
}
