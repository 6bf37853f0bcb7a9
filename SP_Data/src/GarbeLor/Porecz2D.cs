/*
 * Holds the settings of one stair handrail together with its Uchwyt2D handle, and reports changes
 * through the instance events ValueChanged and PropsChanged. Each setter stores a differing value
 * and calls ZmianaWartosci, which raises ValueChanged and, unless Validator.IsValidating is set,
 * also PropsChanged with the property name. Changes announced by the handle are relayed through
 * Uchwyt2D_OnPropsChanged, with the handle kept as sender. Both constructors subscribe to the
 * handle, and the copy constructor gives the copy a handle of its own.
 */
using System;

namespace GarbeLor
{
	/// <summary>
	/// Pojedyncza poręcz schodów (lewa - indeks 0, prawa - indeks 1 w kolekcji Porecze).
	/// </summary>
	[Serializable]
	public class Porecz2D
	{
		#region Zmienne prywatne

		protected bool m_Pokaz;
		// położenie poręczy w kolekcji: 0 - lewa, 1 - prawa
		protected int m_Index;
		/// <summary>
		/// The main constructor sets only one of these two offsets, chosen by index. The other one
		/// stays 0.
		/// </summary>
		protected float m_OdstepOsiOdKrawLewej;
		protected float m_OdstepOsiOdKrawPrawej;
		protected float m_WystepPozaKrawGorna;
		protected float m_WystepPozaKrawDolna;
		protected enTypLBiegu m_SposobRysowania;
		protected Uchwyt2D m_Uchwyt;
		/// <summary>
		/// This is not a constructor parameter, so a newly built handrail always starts at 90,
		/// while a copy takes the value from its source.
		/// </summary>
		protected float m_WysBalustrady = 90.0f;

		PropsEventArgs myPropsEventArgs = new PropsEventArgs();

		#endregion
		#region Eventy

		public event EventHandler ValueChanged;
		/// <summary>
		/// This is an instance event, unlike the static PropsChanged of Policzek2D, so each
		/// handrail has its own subscribers.
		/// </summary>
		public event PropsEventHandler PropsChanged;
		protected virtual void OnPropsChanged(Object sender, PropsEventArgs e)
		{
			if (PropsChanged != null)
				PropsChanged(sender, e);
		}

		// zmiany uchwytu przekazywane dalej z uchwytem jako nadawcą (walidator uchwytu)
		private void Uchwyt2D_OnPropsChanged(object sender, PropsEventArgs e)
		{
			// Relayed handle changes do not go through the Validator.IsValidating check that
			// ZmianaWartosci applies. They reach PropsChanged subscribers even during validation.
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
			OnPropsChanged(sender, e);
		}

		private void ZmianaWartosci(string propertyName)
		{
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
			if (!Validator.IsValidating)
			{
				myPropsEventArgs.PropertyName = propertyName;
				OnPropsChanged(this, myPropsEventArgs);
			}
		}

		#endregion
		#region Konstruktory

		/// <summary>
		/// odstepOsiOdKraw - odstęp osi od krawędzi lewej (index 0) lub prawej (index 1).
		/// </summary>
		public Porecz2D(bool pokaz, int index, float odstepOsiOdKraw, float wystepPozaKrawGorna, float wystepPozaKrawDolna,
			enTypLBiegu sposobRysowania, Uchwyt2D uchwyt)
		{
			m_Pokaz = pokaz;
			m_Index = index;
			// Any index other than 0 is treated as the right rail. Example: index 1 and index 2
			// both set m_OdstepOsiOdKrawPrawej and leave the left offset at 0.
			if (index == 0)
				m_OdstepOsiOdKrawLewej = odstepOsiOdKraw;
			else
				m_OdstepOsiOdKrawPrawej = odstepOsiOdKraw;
			m_WystepPozaKrawGorna = wystepPozaKrawGorna;
			m_WystepPozaKrawDolna = wystepPozaKrawDolna;
			m_SposobRysowania = sposobRysowania;
			m_Uchwyt = uchwyt;
			// uchwyt must not be null, because its event is subscribed on the very next line. The
			// handrail stores the handle passed in.
			m_Uchwyt.PropsChanged += new PropsEventHandler(Uchwyt2D_OnPropsChanged);
		}

		// konstruktor kopiujący - bez subskrybentów zdarzeń
		public Porecz2D(Porecz2D poreczObj)
		{
			m_Pokaz = poreczObj.Pokaz;
			m_Index = poreczObj.Index;
			m_OdstepOsiOdKrawLewej = poreczObj.OdstepOsiOdKrawLewej;
			m_OdstepOsiOdKrawPrawej = poreczObj.OdstepOsiOdKrawPrawej;
			m_WystepPozaKrawGorna = poreczObj.WystepPozaKrawGorna;
			m_WystepPozaKrawDolna = poreczObj.WystepPozaKrawDolna;
			m_SposobRysowania = poreczObj.SposobRysowania;
			m_WysBalustrady = poreczObj.WysBalustrady;
			// The handle is rebuilt through the Uchwyt2D copy constructor and subscribed here, so
			// changes to the copy's handle are relayed only by the copy, not by the source
			// handrail.
			m_Uchwyt = new Uchwyt2D(poreczObj.Uchwyt);
			m_Uchwyt.PropsChanged += new PropsEventHandler(Uchwyt2D_OnPropsChanged);
		}

		#endregion
		#region Właściwości

		public int Index
		{
			get { return m_Index; }
		}

		public bool Pokaz
		{
			get { return m_Pokaz; }
			set { if (m_Pokaz != value) { m_Pokaz = value; ZmianaWartosci("Pokaz"); } }
		}

		public float OdstepOsiOdKrawLewej
		{
			get { return m_OdstepOsiOdKrawLewej; }
			set { if (m_OdstepOsiOdKrawLewej != value) { m_OdstepOsiOdKrawLewej = value; ZmianaWartosci("OdstepOsiOdKrawLewej"); } }
		}

		public float OdstepOsiOdKrawPrawej
		{
			get { return m_OdstepOsiOdKrawPrawej; }
			set { if (m_OdstepOsiOdKrawPrawej != value) { m_OdstepOsiOdKrawPrawej = value; ZmianaWartosci("OdstepOsiOdKrawPrawej"); } }
		}

		public float WystepPozaKrawGorna
		{
			get { return m_WystepPozaKrawGorna; }
			set { if (m_WystepPozaKrawGorna != value) { m_WystepPozaKrawGorna = value; ZmianaWartosci("WystepPozaKrawGorna"); } }
		}

		public float WystepPozaKrawDolna
		{
			get { return m_WystepPozaKrawDolna; }
			set { if (m_WystepPozaKrawDolna != value) { m_WystepPozaKrawDolna = value; ZmianaWartosci("WystepPozaKrawDolna"); } }
		}

		public enTypLBiegu SposobRysowania
		{
			get { return m_SposobRysowania; }
			set { if (m_SposobRysowania != value) { m_SposobRysowania = value; ZmianaWartosci("SposobRysowania"); } }
		}

		public float WysBalustrady
		{
			get { return m_WysBalustrady; }
			set { if (m_WysBalustrady != value) { m_WysBalustrady = value; ZmianaWartosci("WysBalustrady"); } }
		}

		public Uchwyt2D Uchwyt
		{
			// There is no setter, so the handle subscribed in the constructor is always the one
			// whose changes get relayed.
			get { return m_Uchwyt; }
		}

		#endregion
	}
}
