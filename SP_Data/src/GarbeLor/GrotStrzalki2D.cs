using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace GarbeLor
{
	/// <summary>
	/// Opisuje grot linii biegu schodów
	/// </summary>
	[Serializable()] 	
	public class GrotStrzalki2D
	{
		/// <summary>
		/// Retrieves or sets the <B>Type</B> of the end cap used when you draw lines with the <B>Pen</B>.
		/// </summary>
		protected enGrotStrzalki m_Typ;
		protected float m_Szerokosc;
		protected float m_Wysokosc;
		protected bool m_Wypelnienie;
		protected int m_KolorWypelnienia;
		public event EventHandler ValueChanged;
		/// <summary>
		/// Going through the setters raises no events here, because no one can have subscribed yet.
		/// </summary>
		public GrotStrzalki2D(enGrotStrzalki typ, float szerokosc, float wysokosc, bool wypelnienie, int kolorWypelnienia)
		{
			Typ = typ;
			Szerokosc = szerokosc;
			Wysokosc = wysokosc;
			Wypelnienie = wypelnienie;
			KolorWypelnienia = kolorWypelnienia;
		}
		public GrotStrzalki2D()
		{
			Typ = enGrotStrzalki.DwieLinie;
			Szerokosc = 16;
			Wysokosc = 8;
			Wypelnienie = true;
			KolorWypelnienia = 0;
		}
		/// <summary>
		/// The copy constructor writes the fields directly, so copying raises no events and carries
		/// no subscribers.
		/// </summary>
		public GrotStrzalki2D(GrotStrzalki2D grotObj)
		{
			m_Typ = grotObj.Typ;
			m_Szerokosc = grotObj.Szerokosc;
			m_Wysokosc = grotObj.Wysokosc;
			m_Wypelnienie = grotObj.Wypelnienie;
			m_KolorWypelnienia = grotObj.KolorWypelnienia;
		}

		/// <summary>
		/// Kategoria "Grot strzałki"
		/// </summary>
		public enGrotStrzalki Typ
		{
			// Each setter raises ValueChanged even when the value is unchanged; the owning
			// LiniaBiegu2D passes this on.
			get{return m_Typ;}
			set
			{
				m_Typ = value;
				if(ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}

		}
		/// <summary>
		/// Kategoria "Grot strzałki"
		/// </summary>
		public float Szerokosc
		{
			get{return m_Szerokosc;}
			set
			{
				m_Szerokosc = value;
				if(ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Kategoria "Grot strzałki"
		/// </summary>
		public float Wysokosc
		{
			get{return m_Wysokosc;}
			set
			{
				m_Wysokosc = value;
				if(ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Kategoria "Grot strzałki"
		/// </summary>
		public int KolorWypelnienia
		{
			get{return m_KolorWypelnienia;}
			set
			{
				m_KolorWypelnienia = value;
				if(ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Kategoria "Grot strzałki"
		/// </summary>
		public bool Wypelnienie
		{
			get{return m_Wypelnienie;}
			set
			{
				m_Wypelnienie = value;
				if(ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}
	
	}

}//namespace
