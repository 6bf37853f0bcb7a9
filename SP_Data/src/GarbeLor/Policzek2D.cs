/*
 * Holds the settings of one stair stringer and reports each change through two channels: the
 * per-instance ValueChanged event and the static PropsChanged event, which carries the name of the
 * changed property. Every property setter stores a new value only when it differs from the current
 * one and then calls ZmianaWartosci, so assigning an equal value raises nothing. PropsChanged is
 * held back while Validator.IsValidating is true, but ValueChanged is raised in every case.
 * Constructors write the fields directly, so building or copying a stringer raises no event. The
 * public Info_ fields are outside this mechanism and change without any notification.
 */
using System;

namespace GarbeLor
{
	/// <summary>
	/// Pojedynczy policzek schodów (lewy - indeks 0, prawy - indeks 1 w kolekcji Policzki).
	/// </summary>
	[Serializable]
	public class Policzek2D
	{
		#region Zmienne prywatne

		/// <summary>
		/// When this is false, the plan drawing treats this stringer's tread recess as zero and
		/// skips drawing its outline and corner ticks.
		/// </summary>
		protected bool m_Pokaz;
		protected float m_Grubosc;
		/// <summary>
		/// This is how far the treads reach into the stringer. In plan, each tread is drawn this
		/// distance times the scale beyond the stair outline on this stringer's side.
		/// </summary>
		protected float m_WciecieNaStopnice;
		// wysokość policzka mierzona prostopadle do pochylenia biegu
		protected float m_Wysokosc;
		// wysokość policzka mierzona w pionie
		protected float m_WysokoscPion;
		protected float m_OdstepPionStopKrawGorna;
		protected float m_WystepDolny;
		protected float m_WystepPozaKrawGorna;
		protected float m_OdstepOsiOdKrawZewn;
		protected float m_OdstepOsiOdKrawWewn;
		protected float m_MinWysStykuStropowego;
		/// <summary>
		/// Neither the main constructor nor the default constructor sets this, so a new stringer
		/// keeps this initializer value until the setter is used.
		/// </summary>
		protected enTypLBiegu m_SposobRysowania = enTypLBiegu.PrzezCalaDlugosc;

		/// <summary>
		/// One args object is reused for every notification. Each change overwrites its
		/// PropertyName before raising the event, so a handler that keeps the object will later see
		/// a newer name.
		/// </summary>
		PropsEventArgs myPropsEventArgs = new PropsEventArgs();

		#endregion
		#region Eventy

		/// <summary>
		/// This is raised on every accepted change, even while validation is running, and it always
		/// carries EventArgs.Empty.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Statyczne - odbiorca rozpoznaje policzek po sender.
		/// </summary>
		public static event PropsEventHandler PropsChanged;
		/// <summary>
		/// All instances share one handler list because the event is static. A handler attached
		/// through any stringer therefore receives changes from both stringers and must use sender
		/// to tell them apart.
		/// </summary>
		protected virtual void OnPropsChanged(Object sender, PropsEventArgs e)
		{
			if (PropsChanged != null)
				PropsChanged(sender, e);
		}

		// zmiana wartości: odświeżenie danych schodów oraz (poza walidacją) przekazanie nazwy właściwości walidatorom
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
		/// The defaults are: shown, thickness 5, recess 2, height 30, vertical gap 5 and bottom
		/// projection 0. With thickness 5, both axis offsets become -2.5.
		/// </summary>
		public Policzek2D() : this(true, 5.0f, 2.0f, 30.0f, 5.0f, 0.0f)
		{
		}

		public Policzek2D(bool pokaz, float grubosc, float wciecieNaStopnice, float wysokosc, float odstepPionStopKrawGorna, float wystepDolny)
		{
			// WystepPozaKrawGorna and MinWysStykuStropowego are not parameters and stay 0 here.
			m_Pokaz = pokaz;
			m_Grubosc = grubosc;
			m_WciecieNaStopnice = wciecieNaStopnice;
			m_Wysokosc = wysokosc;
			// The vertical height starts equal to the perpendicular height. The two values can
			// diverge later through their separate setters.
			m_WysokoscPion = wysokosc;
			m_OdstepPionStopKrawGorna = odstepPionStopKrawGorna;
			m_WystepDolny = wystepDolny;
			// oś policzka leży w połowie jego grubości poza krawędzią biegu
			m_OdstepOsiOdKrawZewn = -grubosc / 2;
			m_OdstepOsiOdKrawWewn = -grubosc / 2;
		}

		// konstruktor kopiujący - bez subskrybentów zdarzeń
		public Policzek2D(Policzek2D policzekObj)
		{
			// Values are read through the public getters. The Info_ fields are not copied, so in
			// the new object they start at 0.
			m_Pokaz = policzekObj.Pokaz;
			m_Grubosc = policzekObj.Grubosc;
			m_WciecieNaStopnice = policzekObj.WciecieNaStopnice;
			m_Wysokosc = policzekObj.Wysokosc;
			m_WysokoscPion = policzekObj.WysokoscPion;
			m_OdstepPionStopKrawGorna = policzekObj.OdstepPionStopKrawGorna;
			m_WystepDolny = policzekObj.WystepDolny;
			m_WystepPozaKrawGorna = policzekObj.WystepPozaKrawGorna;
			m_OdstepOsiOdKrawZewn = policzekObj.OdstepOsiOdKrawZewn;
			m_OdstepOsiOdKrawWewn = policzekObj.OdstepOsiOdKrawWewn;
			m_MinWysStykuStropowego = policzekObj.MinWysStykuStropowego;
			m_SposobRysowania = policzekObj.SposobRysowania;
		}

		#endregion
		#region Właściwości

		public bool Pokaz
		{
			get { return m_Pokaz; }
			set { if (m_Pokaz != value) { m_Pokaz = value; ZmianaWartosci("Pokaz"); } }
		}

		public float Grubosc
		{
			get { return m_Grubosc; }
			// The comparison is exact float equality, so even a tiny change raises both events.
			// NaN never equals itself, so assigning NaN raises them again on every assignment.
			set { if (m_Grubosc != value) { m_Grubosc = value; ZmianaWartosci("Grubosc"); } }
		}

		public float WciecieNaStopnice
		{
			get { return m_WciecieNaStopnice; }
			set { if (m_WciecieNaStopnice != value) { m_WciecieNaStopnice = value; ZmianaWartosci("WciecieNaStopnice"); } }
		}

		public float Wysokosc
		{
			get { return m_Wysokosc; }
			set { if (m_Wysokosc != value) { m_Wysokosc = value; ZmianaWartosci("Wysokosc"); } }
		}

		public float WysokoscPion
		{
			get { return m_WysokoscPion; }
			set { if (m_WysokoscPion != value) { m_WysokoscPion = value; ZmianaWartosci("WysokoscPion"); } }
		}

		public float OdstepPionStopKrawGorna
		{
			get { return m_OdstepPionStopKrawGorna; }
			set { if (m_OdstepPionStopKrawGorna != value) { m_OdstepPionStopKrawGorna = value; ZmianaWartosci("OdstepPionStopKrawGorna"); } }
		}

		public float WystepDolny
		{
			get { return m_WystepDolny; }
			set { if (m_WystepDolny != value) { m_WystepDolny = value; ZmianaWartosci("WystepDolny"); } }
		}

		public float WystepPozaKrawGorna
		{
			get { return m_WystepPozaKrawGorna; }
			set { if (m_WystepPozaKrawGorna != value) { m_WystepPozaKrawGorna = value; ZmianaWartosci("WystepPozaKrawGorna"); } }
		}

		public float OdstepOsiOdKrawZewn
		{
			get { return m_OdstepOsiOdKrawZewn; }
			set { if (m_OdstepOsiOdKrawZewn != value) { m_OdstepOsiOdKrawZewn = value; ZmianaWartosci("OdstepOsiOdKrawZewn"); } }
		}

		public float OdstepOsiOdKrawWewn
		{
			get { return m_OdstepOsiOdKrawWewn; }
			set { if (m_OdstepOsiOdKrawWewn != value) { m_OdstepOsiOdKrawWewn = value; ZmianaWartosci("OdstepOsiOdKrawWewn"); } }
		}

		public float MinWysStykuStropowego
		{
			get { return m_MinWysStykuStropowego; }
			set { if (m_MinWysStykuStropowego != value) { m_MinWysStykuStropowego = value; ZmianaWartosci("MinWysStykuStropowego"); } }
		}

		public enTypLBiegu SposobRysowania
		{
			get { return m_SposobRysowania; }
			set { if (m_SposobRysowania != value) { m_SposobRysowania = value; ZmianaWartosci("SposobRysowania"); } }
		}

		// wartości informacyjne wyliczane w Schody2D.ObliczStopnie
		public float Info_KatPoliczka;
		public float Info_Podstawa;
		public float Info_OdstUkosnyStopKrawDolna;

		#endregion
	}
}
