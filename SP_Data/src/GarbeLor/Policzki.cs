using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace GarbeLor
{
	/// <summary>
	/// Klasa reprezentuj¹ca policzki schodów
	/// </summary>
	public class Policzki
	{
		#region Zmienne prywatne

		// Obiekt ktory posiada dane zwi¹zane ze sterowaniem dzia³aniem programu
		// w zakresie przekazywania wiadomoœci, aktualizacji danych itd.
		PropsEventArgs myPropsEventArgs = new PropsEventArgs();

		// Obiekt zawieraj¹cego punkty definiuj¹ce policzek
		List<Policzek2D> m_PoliczkiCollection = new List<Policzek2D>();

		// Zmienna okreœlaj¹ca czy policzki ma byc symetryczne czy tez nie
		bool m_Symetrycznie;

		// Zmienna ktora definiuje czy szerokoœc policzka jest jednakowa
		bool m_JednSzerokosc;

		// Zmienna oznaczajaca ze wszystkie policzki sa tym samym typem
		bool m_JednWystep;

		// Zmienna oznaczajaca ze wszystkie policzki sa tym samym typem
		bool m_JednKonstrukcja = true;

		// Index aktualnie zaznaczonego (aktywnego) policzka
		int m_IndexAktywnegoPoliczka;

		#endregion
		#region Metody prywatne

		// Obs³uga przekazywania wiadomoœci od obiektów lewego i prawego policzka do klasy schodów
		public void data_OnPropsChanged(object sender, PropsEventArgs e)
		{
			// Forwards events raised by any Policzek2D to this object's listeners with the
			// original sender and arguments, so listeners see which stringer changed, not this
			// collection.
			if (PropsChanged != null)
				PropsChanged(sender, e);
		}

		#endregion
		#region Implementacja Eventów i delegatów z interfejsu IProps

		/// <summary>
		/// Listeners must check PropertyName; one shared PropsEventArgs instance is reused for
		/// every notification from this object.
		/// </summary>
		public event PropsEventHandler PropsChanged;
		protected virtual void OnPropsChanged(Object sender, PropsEventArgs e)
		{
			if (PropsChanged != null)
				PropsChanged(sender, e);
		}

        #endregion

        #region Definicje wlasciwosci publicznych

        // Obiekt zawieraj¹cego punkty definiuj¹ce policzek
        public List<Policzek2D> PoliczkiCollection
		{
			// The list itself is returned, so callers add and remove stringers directly and no
			// change event is raised for that.
			get { return m_PoliczkiCollection; }
		}

		// Zmienna okreœlaj¹ca czy policzki ma byc symetryczne czy tez nie
		public bool Symetrycznie
		{
			set
			{
				// Setting the same value again raises nothing, so repeated assignments from the UI
				// do not trigger redraws.
				if (m_Symetrycznie != value)
				{
					m_Symetrycznie = value;

					// While validation runs the value still changes but no listener is told, so a
					// later recalculation must pick up values set during validation.
					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "Symetrycznie";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return m_Symetrycznie; }
		}

		// Zmienna ktora definiuje czy szerokoœc policzka jest jednakowa
		public bool JednSzerokosc
		{
			set
			{
				if (m_JednSzerokosc != value)
				{
					m_JednSzerokosc = value;

					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "JednSzerokosc";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return m_JednSzerokosc; }
		}

		// Zmienna oznaczajaca ze wszystkie policzki sa tym samym typem
		public bool JednWystep
		{
			set
			{
				if (m_JednWystep != value)
				{
					m_JednWystep = value;

					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "JednWystep";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return m_JednWystep; }
		}

		// Zmienna oznaczajaca ze wszystkie policzki sa tym samym typem
		public bool JednKonstrukcja
		{
			// Starts as true while the other flags start as false.
			set
			{
				if (m_JednKonstrukcja != value)
				{
					m_JednKonstrukcja = value;

					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "JednKonstrukcja";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return m_JednKonstrukcja; }
		}

		// Index aktualnie zaznaczonego (aktywnego) policzka
		public int IndexAktywnegoPoliczka
		{
			set
			{
				if (m_IndexAktywnegoPoliczka != value)
				{
					// No range check is made here; a negative or too large index is stored and
					// announced as it is, and readers of PoliczkiCollection must bound it
					// themselves.
					m_IndexAktywnegoPoliczka = value;

					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "IndexAktywnegoPoliczka";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return m_IndexAktywnegoPoliczka; }
		}

		#endregion
		#region definicje standardow i konstruktorow obiektu

		// Konstruktor domyslny
		public Policzki()
		{
			// Dodajemy funkcjê obs³uguj¹c¹ ewentualne zdarzenia w lewym i prawym policzku
			Policzek2D.PropsChanged += new PropsEventHandler(data_OnPropsChanged);
		}


		#endregion

	}
}
