/*
 * Holds the radius, fill flag and fill colour of a point drawn as part of a stair construction.
 * Each assignment through a property raises the instance ValueChanged event. The first two
 * constructors assign through the properties, but an object under construction has no handlers
 * yet, so nothing is heard. The copy constructor writes the fields directly.
 */
using System;

namespace GarbeLor
{
	/// <summary>
	/// Stanowi element konstrukcji schodów lub czêœci schodów
	/// </summary>
    
    [Serializable()]
	public class PunktZaczepienia2D
	{
		#region Zmienne prywatne

		// Promien punktu
		protected float m_Promien;

		// Czy punkt ma być wypelniony
        protected bool m_Wypelnienie;

		// Kolor wypelnienia punktu
		protected int m_KolorWypelnienia;

		#endregion
		#region Eventy

		// Zdarzenie wywolane zmiana wartosci zmiennych reprezentujacach wlasciwosci
		public event EventHandler ValueChanged;

		#endregion

		// Definicja konstruktora
		public PunktZaczepienia2D(float promien, bool wypelnienie, int kolorWypelnienia)
		{
			Promien = promien;
			Wypelnienie = wypelnienie;
			KolorWypelnienia = kolorWypelnienia;
		}

		public PunktZaczepienia2D()
		{
			Promien = 1f;
			Wypelnienie = true;
			KolorWypelnienia = 0;
		}

		// Definicja konstruktora kopiuj¹cego
		public PunktZaczepienia2D(PunktZaczepienia2D punktZaczObj)
		{
			m_Promien = punktZaczObj.Promien;
			m_Wypelnienie = punktZaczObj.Wypelnienie;
			m_KolorWypelnienia = punktZaczObj.KolorWypelnienia;
		}


		#region definicje wlasciwosci publicznych

		public float Promien
		{
			set
			{
				// Fires on every assignment, even when the value is unchanged, so handlers may run
				// without any real change.
				m_Promien = value;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
			get { return m_Promien; }
		}

        public bool Wypelnienie
		{
			set
			{
				m_Wypelnienie = value;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
			get { return m_Wypelnienie; }
		}

		public int KolorWypelnienia
		{
			set
			{
				m_KolorWypelnienia = value;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
			get { return m_KolorWypelnienia; }
		}

		#endregion
	}
}
