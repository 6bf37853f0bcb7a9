using System;
using System.Collections.Generic;

namespace GarbeLor
{
	/// <summary>
	/// Klasa reprezentujaca poreczu schodów
	/// </summary>
	public class Porecze
	{
		#region Zmienne prywatne

		// Obiekt ktory posiada dane zwi¹zane ze sterowaniem dzia³aniem programu
		// w zakresie przekazywania wiadomoœci, aktualizacji danych itd.
		PropsEventArgs myPropsEventArgs = new PropsEventArgs();

		// Obiekt zawierajacy punkty definujace poreczu
		List<Porecz2D> m_PoreczeCollection = new List<Porecz2D>();

		// Zmienna okreœlaj¹ca czy poreczu ma byc symetryczne czy tez nie
		bool m_Symetrycznie;

		// Zmienna ktora definiuje czy grubosc uchwytu jest jednakowa
		bool m_JednGrubUchwytu;

		// Zmienna oznaczajaca ze wszystkie porecze sa tym samym typem
		bool m_JednWystep;

		// Zmienna okreslajaca czy linie konstrukcyjne z obiektow 3D sa widoczne
		bool m_UkryjLinie;

		#endregion
		#region Metody prywatne

		// Obs³uga przekazywania wiadomoœci od obiektów reprezentuj¹cych porêcze do klasy schodów
		protected virtual void Porecz2D_OnPropsChanged(Object sender, PropsEventArgs e)
		{
			// Re-raises through OnPropsChanged so a subclass override sees both its own and the
			// handrails' changes.
			OnPropsChanged(sender, e);
		}

		#endregion
		#region Implementacja Eventów i delegatów z interfejsu IProps

		public event PropsEventHandler PropsChanged;
		protected virtual void OnPropsChanged(Object sender, PropsEventArgs e)
		{
			// With no subscriber the notification is dropped silently.
			if (PropsChanged != null)
				PropsChanged(sender, e);
		}

		#endregion
		#region Definicje wlasciwosci publicznych

		// Obiekt zawierajacy porecze
		public List<Porecz2D> PoreczeCollection
		{
			// The list is exposed directly; adding or removing handrails raises no event.
			get { return m_PoreczeCollection; }
		}

		// Zmienna okreœlaj¹ca czy poreczu ma byc symetryczne czy tez nie
		public bool Symetrycznie
		{
			set
			{
				// Only a real change of value notifies listeners, and each notification reuses
				// myPropsEventArgs with the new PropertyName.
				if (m_Symetrycznie != value)
				{
					m_Symetrycznie = value;

					// Changes made during validation are stored but not announced.
					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "Symetrycznie";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return m_Symetrycznie; }
		}

		// Zmienna ktora definiuje czy grubosc uchwytu poreczy jest jednakowa
		public bool JednGrubUchwytu
		{
			set
			{
				if (m_JednGrubUchwytu != value)
				{
					m_JednGrubUchwytu = value;

					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "JednGrubUchwytu";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return m_JednGrubUchwytu; }
		}

		// Zmienna oznaczajaca ze wszystkie porecze sa tym samym typem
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

		// Zmienna okreslajaca czy linie konstrukcyjne z obiektow 3D sa widoczne
		public bool UkryjLinie
		{
			set
			{
				if (m_UkryjLinie != value)
				{
					m_UkryjLinie = value;

					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "UkryjLinie";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return m_UkryjLinie; }
		}

		#endregion
	}
}
