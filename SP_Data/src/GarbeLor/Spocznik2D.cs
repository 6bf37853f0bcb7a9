/*
 * Stores the size of a stair landing: its width, the step counts before and after it, the extra
 * plate widths on each side and how the plate ends. Changes are reported in two ways. The
 * per-instance ValueChanged event sends empty arguments. The static PropsChanged event sends the
 * changed property's name in a PropsEventArgs object that each instance reuses. Because
 * PropsChanged is static, one handler hears every landing and must tell them apart by sender. Each
 * setter uses its own mix of the two events, and PropsChanged is skipped while
 * Validator.IsValidating is true.
 */
using System;

namespace GarbeLor
{
	/// <summary>
	/// Summary description for Spocznik.
	/// </summary>
    public class Spocznik2D
    {
        #region Zmienne prywatne

        // Szerokosc spocznika
        protected float m_Szerokosc;

        //liczba stopni przed spocznikiem
        protected int m_LiczbaStopniPrzed;

        // Liczba stopni za spocznikiem
        protected int m_LiczbaStopniZa;

        // Szerokosc dodatkowa spocznika przed spocznikiem
        protected float m_SzerDodatkowaPrzed;

        // Szerokosc doadatkowa spocznika za spocznikiem
        protected float m_SzerDodatkowaZa;
				
        // Parametr okreslajacy czy szerokoscie plyty spocznika sa jednakowe
        protected bool m_JednakowaSzerDodatkowa;

        // Sposob zakonczenia plyty spocznika
        protected enTypZakonczeniaSpocznika m_TypZakonczenia;

        // Promien okregu opisanego o zakonczenie plyty spocznika
        protected float m_PromienOkreguZakonczenia;

        #endregion
        #region Eventy

        // Zdarzenie wywolane zmiana wartosci zmiennych reprezentujacach wlasciwosci
        public event EventHandler ValueChanged;

        // Zdarzenie do komunikowania klasie schodow zmiany wlasciwosci
        public static event PropsEventHandler PropsChanged;
        /// <summary>
        /// All instances share this static event, and the args object is overwritten on the next
        /// notification from the same landing, so a handler should read PropertyName at once rather
        /// than keep the object.
        /// </summary>
        protected virtual void OnPropsChanged(Object sender, PropsEventArgs e)
        {
            if (PropsChanged != null)
                PropsChanged(sender, e);
        }

        #endregion

        // Obiekt posiadajacy dane zwiazane ze sterowaniem dzialem programu
        // w zakresie przekazywania wiadomosci, aktualizacji danych itd.
        PropsEventArgs myPropsEventArgs = new PropsEventArgs();

        #region Definicje konstruktorow obiektu

        /// <summary>
        /// Assigns through the properties, so a step count that differs from the default zero
        /// raises PropsChanged. For example, new Spocznik2D(1.2f, 5, 0) reports LiczbaStopniPrzed
        /// but not LiczbaStopniZa. The three extra-width settings report on every assignment, even
        /// though they set zero or false.
        /// </summary>
        public Spocznik2D(float szerokosc, int liczbaStopniPrzed,
                            int liczbaStopniZa) 
		{
            Szerokosc = szerokosc;
            LiczbaStopniPrzed = liczbaStopniPrzed;
            LiczbaStopniZa = liczbaStopniZa;
            SzerDodatkowaPrzed = 0;
            SzerDodatkowaZa = 0;
            JednakowaSzerDodatkowa = false;
            TypZakonczenia = enTypZakonczeniaSpocznika.Prostokat;
            PromienOkreguZakonczenia = 0;
		}

        /// <summary>
        /// Writes the fields directly, so unlike the three-argument constructor this one raises no
        /// event.
        /// </summary>
        public Spocznik2D(float szerokosc, int liczbaStopniPrzed,
			int liczbaStopniZa, float szerDodatkowaPrzed, float szerDodatkowaZa) 
		{
			m_Szerokosc = szerokosc;
			m_LiczbaStopniPrzed = liczbaStopniPrzed;
			m_LiczbaStopniZa = liczbaStopniZa;
			m_SzerDodatkowaPrzed = szerDodatkowaPrzed;			
			m_SzerDodatkowaZa = szerDodatkowaZa;
			m_JednakowaSzerDodatkowa = false;
            m_TypZakonczenia = enTypZakonczeniaSpocznika.Prostokat;
			m_PromienOkreguZakonczenia = 0;
		}

		// Definicja konstruktora kopiuj¹cego
		public Spocznik2D(Spocznik2D spocznikObj) 
		{
			// Copies values only: handlers attached to ValueChanged on the source are not carried
			// over, while static PropsChanged handlers already hear the copy.
			m_Szerokosc = spocznikObj.Szerokosc;
			m_LiczbaStopniPrzed = spocznikObj.LiczbaStopniPrzed;
			m_LiczbaStopniZa = spocznikObj.LiczbaStopniZa;
			m_SzerDodatkowaPrzed = spocznikObj.SzerDodatkowaPrzed;
			m_SzerDodatkowaZa = spocznikObj.SzerDodatkowaZa;
			m_JednakowaSzerDodatkowa = spocznikObj.JednakowaSzerDodatkowa;
			m_TypZakonczenia = spocznikObj.TypZakonczenia;
			m_PromienOkreguZakonczenia = spocznikObj.PromienOkreguZakonczenia;
		}

		#endregion

		// Definicja w³aœciwoœci publicznych
		#region Definicje wlasciwosci publicznych

		public float Szerokosc
		{
			// Raises only ValueChanged, on every assignment, so width changes never reach the
			// static PropsChanged event.
			set
			{
				m_Szerokosc = value;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
			get { return m_Szerokosc; }
		}

        public int LiczbaStopniPrzed
        {
            set
            {
                // Compares before storing, so assigning the same count sends no notification.
                if (m_LiczbaStopniPrzed != value)
                {
                    m_LiczbaStopniPrzed = value;

                    if (!Validator.IsValidating)
                    {
                        myPropsEventArgs.PropertyName = "LiczbaStopniPrzed";
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
            get { return m_LiczbaStopniPrzed; }
        }

        public int LiczbaStopniZa
        {
            set
            {
                if (m_LiczbaStopniZa != value)
                {
                    m_LiczbaStopniZa = value;

                    if (!Validator.IsValidating)
                    {
                        myPropsEventArgs.PropertyName = "LiczbaStopniZa";
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
            get { return m_LiczbaStopniZa; }
        }

		public float SzerDodatkowaPrzed
		{
            set
            {
				// Has no change check and raises only PropsChanged, not ValueChanged, so listeners
				// to the instance event do not hear about this width.
				m_SzerDodatkowaPrzed = value;
				
                if (!Validator.IsValidating)
				{
					myPropsEventArgs.PropertyName = "SzerDodatkowaPrzed";
					OnPropsChanged(this, myPropsEventArgs);
				}
            }
            get { return m_SzerDodatkowaPrzed; }
		}

		public float SzerDodatkowaZa
		{
			set
			{
				m_SzerDodatkowaZa = value;
				// Raises ValueChanged first and then, unless validating, PropsChanged, so one
				// assignment may reach handlers through both events.
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
				
                if (!Validator.IsValidating)
				{
					myPropsEventArgs.PropertyName = "SzerDodatkowaZa";
					OnPropsChanged(this, myPropsEventArgs);
				}
			}
			get { return m_SzerDodatkowaZa; }
		}

		public bool JednakowaSzerDodatkowa
		{
			set
			{
				m_JednakowaSzerDodatkowa = value;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
				
                if (!Validator.IsValidating)
				{
					myPropsEventArgs.PropertyName = "JednakowaSzerDodatkowa";
					OnPropsChanged(this, myPropsEventArgs);
				}
			}
			get { return m_JednakowaSzerDodatkowa; }
		}

		public enTypZakonczeniaSpocznika TypZakonczenia
		{
			set
			{
				// The end type and its radius below report only through ValueChanged.
				m_TypZakonczenia = value;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
			get { return m_TypZakonczenia; }
		}

		public float PromienOkreguZakonczenia
		{
			set
			{
				m_PromienOkreguZakonczenia = value;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
			get { return m_PromienOkreguZakonczenia; }
		}

		#endregion
	}
}
