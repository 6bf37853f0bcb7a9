/*
 * Holds the text settings for a label: layout, placement, gaps from the lower edge and from the
 * run line, font size, shape and angles, decimal places for step height and width, superscript,
 * rotation and decimal separator. Every property setter except KatDoPktuBazowego writes its field
 * and then raises ValueChanged, without checking whether the value changed. The parameterless
 * constructor and the two argument-list constructors go through these setters, while the copy
 * constructor writes the fields directly. A handler can only be attached after a constructor
 * returns, so building an instance raises no events.
 */
using System;
using System.Drawing;

namespace GarbeLor
{
	/// <summary>Ustawienia parametrów tekstu opisu</summary>
	[Serializable()]
	public class cEtykieta
	{
		#region ... Variables ...........................................................
		protected enUkladTekstuEtykiety m_UkladTekstu;
		protected enPolozenieTekstu m_PolozenieTekstu;
		protected float m_OdstepTekstuOdKrawDolnej;
		protected float m_OdstepTekstuOdLiniiBiegu;
		protected float m_WysCzcionki;
		/// <summary>
		/// Only the StylTekstu setter and the copy constructor ever give this a value; the other
		/// constructors leave it null.
		/// </summary>
		protected string m_StylTekstu;
		/// <summary>
		/// Backing field of IloscMiejscPoPrzecinku_WysStopnia, even though its name has no Wys
		/// part.
		/// </summary>
		protected int m_IloscMiejscPoPrzecinku;
		protected int m_IloscMiejscPoPrzecinku_SzerStopnia;
		protected bool m_IndeksGorny;
		protected enObrotTekstuOpisu m_ObrotTekstu;
		protected enSeparatorMiejscDzies m_SeparatorMiejscDzies;
		/// <summary>
		/// The only field whose property raises no ValueChanged. Every constructor except the copy
		/// constructor sets it to 45.
		/// </summary>
		protected float m_KatDoPktuBazowego;		
		#endregion

		#region MYCHANGES
		
		/// <summary>
		/// Szerokość liter (width - w)
		/// </summary>
		protected float m_SzerCzcionki;

		/// <summary>
		/// stosunek Wysokości Szerokości Czcionki
		/// OznaczeniaTyp  (XrcW)
		/// Standale:
		/// 1:2 - ISO-A min, ISO-A narr, NAVEF, UK Highway
		/// 2:3 - ISOB max
		/// 5:7 - ISOC, ISOF max
		/// 4:5 - ISOF min
		/// </summary>
		protected float m_StosunekWysSzerCzcionki;

		/// <summary>
		/// numer czcionki
		/// 1 - CzcionkaWielbladCADdruk.shx
		/// 2 - CzcionkaWielbladCADpismo.shx
		/// </summary>
		protected int m_NumerCzcionki;
		/// <summary>
		/// pochylenie angielskie,
		/// Standard Skoinienia odstępuje od 12 do 26 stopni (powyżej 13 jest uważane za włoskie);
		/// 12 aż do 26 stopni w stosunku do pionu;
		/// Powyżej 13 stopni pochylenia litery uważane za włoskie;
		/// </summary>
		protected float m_KatKursywyCzcionki;


		/// <summary>
		/// kat wstawienia tekstu
		/// Słownikowy Kąt grupy znaków wstawione w tekście powinien wynosić 0 stopni w odniesieniu do tekstu poziomego.
		/// </summary>
		protected float m_KatWstawieniaTekstu;


		/// <summary>
		/// rzut kolumny
		/// </summary>
		protected float m_KatNachylKolumnyTekstu;


		/// <summary>
		/// Określa odstępy między wierszami w tekście
		/// </summary>
		protected float m_OdstepMiedzyWierszami;
		
		/// <summary>
		/// Czcionka używana w etykiecie
		/// </summary>
		private System.Drawing.Font m_Czcionka = new System.Drawing.Font("Arial", 11);
		#endregion

		#region ... ValueChanged event ...................................................
		/// <summary>
		/// Raised with this object as sender and EventArgs.Empty after each setter call except
		/// KatDoPktuBazowego. It fires even when the new value equals the old one, so a handler
		/// that assigns a property of this object is invoked again from inside itself.
		/// </summary>
		public event System.EventHandler ValueChanged;
		#endregion

		#region MYCHANGES
		/// <summary>
		/// Same pattern as every setter below: store, then notify. There is no range check, so
		/// zero, negative or out-of-standard sizes and angles are kept as given.
		/// </summary>
		public float SzerCzcionki
		{
			get { return m_SzerCzcionki; }
			set
			{
				m_SzerCzcionki = value;
				if (ValueChanged != null)
				{ ValueChanged(this, EventArgs.Empty); }
			}
		}

		public float StosunekWysSzerCzcionki
		{
			get { return m_StosunekWysSzerCzcionki; }
			set
			{
				m_StosunekWysSzerCzcionki = value;
				if (ValueChanged != null)
				{ ValueChanged(this, EventArgs.Empty); }
			}
		}

		public int NumerCzcionki
		{
			get { return m_NumerCzcionki; }
			set
			{
				m_NumerCzcionki = value;
				if (ValueChanged != null)
				{ ValueChanged(this, EventArgs.Empty); }
			}
		}

		public float KatKursywyCzcionki
		{
			get { return m_KatKursywyCzcionki; }
			set
			{
				m_KatKursywyCzcionki = value;
				if (ValueChanged != null)
				{ ValueChanged(this, EventArgs.Empty); }
			}
		}

		public float KatWstawieniaTekstu
		{
			get { return m_KatWstawieniaTekstu; }
			set
			{
				m_KatWstawieniaTekstu = value;
				if (ValueChanged != null)
				{ ValueChanged(this, EventArgs.Empty); }
			}
		}

		public float KatNachylKolumnyTekstu
		{
			get { return m_KatNachylKolumnyTekstu; }
			set
			{
				m_KatNachylKolumnyTekstu = value;
				if (ValueChanged != null)
				{ ValueChanged(this, EventArgs.Empty); }
			}
		}

		public float OdstepMiedzyWierszami
		{
			get { return m_OdstepMiedzyWierszami; }
			set
			{
				m_OdstepMiedzyWierszami = value;
				if (ValueChanged != null)
				{ ValueChanged(this, EventArgs.Empty); }
			}
		}
		/// <summary>
		/// Keeps the Font reference exactly as given, null included. Instances that share it, such
		/// as copies made by the copy constructor, hold the same object.
		/// </summary>
		public System.Drawing.Font Czcionka
		{
			get { return m_Czcionka; }
			set
			{
				m_Czcionka = value;
				if (ValueChanged != null)
				{ ValueChanged(this, EventArgs.Empty); }
			}
		}
		#endregion
		#region ... Constructors ........................................................
		/// <summary>
		/// Defaults: one-line layout along the run line, both gaps 2, two decimals for step height
		/// and width, no superscript, left rotation and a dot separator. Font height is 30, width
		/// 1.5, ratio 2, font number 1, italic angle 90, insertion angle 0, column angle 90 and
		/// line spacing 2.
		/// </summary>
		public cEtykieta()
		{
			this.UkladTekstu = enUkladTekstuEtykiety.JedenWiersz;
			this.PolozenieTekstu = enPolozenieTekstu.WgLiniiBiegu;
			this.OdstepTekstuOdKrawDolnej = 2.0F;
			this.OdstepTekstuOdLiniiBiegu = 2.0F;
			// Replaces the Font built by the field initializer, so each new instance creates two
			// Font objects and keeps the second.
			Czcionka = new System.Drawing.Font("Arial",11);
			this.IloscMiejscPoPrzecinku_WysStopnia = 2;
			this.IloscMiejscPoPrzecinku_SzerStopnia = 2;
			this.IndeksGorny = false;
			this.ObrotTekstu = enObrotTekstuOpisu.Lewo;
			this.SeparatorMiejscDzies = enSeparatorMiejscDzies.Kropka;
			this.KatDoPktuBazowego = 45;

			this.WysCzcionki = 30F;
			this.SzerCzcionki = 1.5F;
			this.StosunekWysSzerCzcionki = 2.0F;
			this.NumerCzcionki = 1;
			this.KatKursywyCzcionki = 90.0F;

			this.KatWstawieniaTekstu = 0.0F;
			this.KatNachylKolumnyTekstu = 90.0F;
			this.OdstepMiedzyWierszami = 2.0F;
		}

		/// <summary>
		/// Takes the font family name as a string and always builds it at size 11, so the Font's
		/// point size does not follow wysCzcionki. Ratio, font number and the three angles get the
		/// same fixed values as in the parameterless constructor, and StylTekstu stays null.
		/// </summary>
		public cEtykieta(enUkladTekstuEtykiety ukladTekstu,
			enPolozenieTekstu polozenieTekstu,
			float odstepTekstuOdKrawDolnej,
			float odstepTekstuOdLiniiBiegu,
			string czcionka,
			float wysCzcionki,
			int iloscMiejscPoPrzecinku,
			int iloscMiejscPoPrzecinku_SzerStopnia,
			bool indeksGorny,
			enObrotTekstuOpisu obrotTekstu,
			enSeparatorMiejscDzies sepMiejscDzies)
		{
			this.UkladTekstu = ukladTekstu;
			this.PolozenieTekstu = polozenieTekstu;
			this.OdstepTekstuOdKrawDolnej = odstepTekstuOdKrawDolnej;
			this.OdstepTekstuOdLiniiBiegu = odstepTekstuOdLiniiBiegu;
			Czcionka = new System.Drawing.Font(czcionka,11);
			this.WysCzcionki = wysCzcionki;
			this.IloscMiejscPoPrzecinku_WysStopnia = iloscMiejscPoPrzecinku;
			this.IloscMiejscPoPrzecinku_SzerStopnia = iloscMiejscPoPrzecinku_SzerStopnia;
			this.IndeksGorny = indeksGorny;
			this.ObrotTekstu = obrotTekstu;
			this.SeparatorMiejscDzies = sepMiejscDzies;
			// Fixed at 45 whatever the arguments are, as in the other non-copy constructors.
			this.KatDoPktuBazowego = 45;

			this.SzerCzcionki = wysCzcionki;
			this.StosunekWysSzerCzcionki = 2.0F;
			this.NumerCzcionki = 1;
			this.KatKursywyCzcionki = 90.0F;
			this.KatWstawieniaTekstu = 0.0F;
			this.KatNachylKolumnyTekstu = 90.0F;
			this.OdstepMiedzyWierszami = 2.0F;
		}
        
		/// <summary>
		/// Copies straight into the fields, so building the copy raises no ValueChanged. Handlers
		/// on the source are not carried over.
		/// </summary>
		public cEtykieta(cEtykieta etykietaObj)
		{
			// Reads through the source's getters, so a null etykietaObj throws
			// NullReferenceException before any field of the new object is set.
			this.m_UkladTekstu = etykietaObj.UkladTekstu;
			this.m_PolozenieTekstu = etykietaObj.PolozenieTekstu;
			this.m_OdstepTekstuOdKrawDolnej = etykietaObj.OdstepTekstuOdKrawDolnej;
			this.m_OdstepTekstuOdLiniiBiegu = etykietaObj.OdstepTekstuOdLiniiBiegu;
			this.m_WysCzcionki = etykietaObj.WysCzcionki;
			this.m_IloscMiejscPoPrzecinku = etykietaObj.IloscMiejscPoPrzecinku_WysStopnia;
			this.m_IloscMiejscPoPrzecinku_SzerStopnia = etykietaObj.IloscMiejscPoPrzecinku_SzerStopnia;
			this.m_IndeksGorny = etykietaObj.IndeksGorny;
			this.m_ObrotTekstu = etykietaObj.ObrotTekstu;
			this.m_SeparatorMiejscDzies = etykietaObj.SeparatorMiejscDzies;
			this.m_KatDoPktuBazowego = etykietaObj.KatDoPktuBazowego;

			this.m_SzerCzcionki = etykietaObj.SzerCzcionki;
			this.m_StosunekWysSzerCzcionki = etykietaObj.StosunekWysSzerCzcionki;
			this.m_NumerCzcionki = etykietaObj.NumerCzcionki;
			this.m_KatKursywyCzcionki = etykietaObj.KatKursywyCzcionki;
			this.m_KatWstawieniaTekstu = etykietaObj.KatWstawieniaTekstu;
			this.m_KatNachylKolumnyTekstu = etykietaObj.KatNachylKolumnyTekstu;
			this.m_OdstepMiedzyWierszami = etykietaObj.OdstepMiedzyWierszami;
			// The copy constructor is the only one that carries StylTekstu over, null or not.
			this.m_StylTekstu = etykietaObj.StylTekstu;
			// Copies the reference only, so the copy and the source share one Font object;
			// assigning a new Font to either one later does not affect the other.
			this.m_Czcionka = etykietaObj.Czcionka;
		}
		/// <summary>
		/// Full form: every value comes from the arguments except KatDoPktuBazowego, fixed at 45,
		/// the Font size, fixed at 11, and StylTekstu, left null. The order of the arguments must
		/// match the parameter list exactly, since many neighbouring ones share the float type and
		/// a swap still compiles.
		/// </summary>
		public cEtykieta(enUkladTekstuEtykiety ukladTekstu,
			enPolozenieTekstu polozenieTekstu,
			float odstepTekstuOdKrawDolnej,
			float odstepTekstuOdLiniiBiegu,
			string czcionka,
			float wysCzcionki,
			int iloscMiejscPoPrzecinku,
			int iloscMiejscPoPrzecinku_SzerStopnia,
			bool indeksGorny,
			enObrotTekstuOpisu obrotTekstu,
			enSeparatorMiejscDzies sepMiejscDzies,
			float szerCzcionki,
			float stosunekWysSzerCzcionki,
			int numerCzcionki,
			float katKursywyCzcionki,
			float katWstawieniaTekstu,
			float katNachyleniaKolumnyTekstu,
			float odstepMiedzyWierszami)
		{
			this.UkladTekstu = ukladTekstu;
			this.PolozenieTekstu = polozenieTekstu;
			this.OdstepTekstuOdKrawDolnej = odstepTekstuOdKrawDolnej;
			this.OdstepTekstuOdLiniiBiegu = odstepTekstuOdLiniiBiegu;
			// The string is the family name; the 11 is the Font size in points, independent of
			// wysCzcionki.
			Czcionka = new System.Drawing.Font(czcionka,11);
			this.WysCzcionki = wysCzcionki;
			this.IloscMiejscPoPrzecinku_WysStopnia = iloscMiejscPoPrzecinku;
			this.IloscMiejscPoPrzecinku_SzerStopnia = iloscMiejscPoPrzecinku_SzerStopnia;
			this.IndeksGorny = indeksGorny;
			this.ObrotTekstu = obrotTekstu;
			this.SeparatorMiejscDzies = sepMiejscDzies;
			this.KatDoPktuBazowego = 45;

			this.SzerCzcionki = szerCzcionki;
			this.StosunekWysSzerCzcionki = stosunekWysSzerCzcionki;
			this.NumerCzcionki = numerCzcionki;
			this.KatKursywyCzcionki = katKursywyCzcionki;
			this.KatWstawieniaTekstu = katWstawieniaTekstu;
			this.KatNachylKolumnyTekstu = katNachyleniaKolumnyTekstu;
			this.OdstepMiedzyWierszami = odstepMiedzyWierszami;
		}
		#endregion

		#region ... Properties ..........................................................
		public enUkladTekstuEtykiety UkladTekstu
		{
			get { return m_UkladTekstu; }
			set
			{
				// Any enum value is accepted here, including an integer cast to the enum type that
				// names no defined member.
				m_UkladTekstu = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}
		public enObrotTekstuOpisu ObrotTekstu
		{
			get { return m_ObrotTekstu; }
			set
			{
				m_ObrotTekstu = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}
		public enSeparatorMiejscDzies SeparatorMiejscDzies
		{
			get { return m_SeparatorMiejscDzies; }
			set
			{
				m_SeparatorMiejscDzies = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}
		public enPolozenieTekstu PolozenieTekstu
		{
			get { return m_PolozenieTekstu; }
			set
			{
				m_PolozenieTekstu = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}
		public float OdstepTekstuOdKrawDolnej
		{
			get { return m_OdstepTekstuOdKrawDolnej; }
			set
			{
				m_OdstepTekstuOdKrawDolnej = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}
		public float OdstepTekstuOdLiniiBiegu
		{
			get { return m_OdstepTekstuOdLiniiBiegu; }
			set
			{
				m_OdstepTekstuOdLiniiBiegu = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}
		public float WysCzcionki
		{
			get { return m_WysCzcionki; }
			set
			{
				m_WysCzcionki = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}
		public string StylTekstu
		{
			get { return m_StylTekstu; }
			set
			{
				m_StylTekstu = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}
		/// <summary>Ilość miejsc po przecinku w wielkości podawanych wysokości stopnia</summary>
		public int IloscMiejscPoPrzecinku_WysStopnia
		{
			// Reads m_IloscMiejscPoPrzecinku, the field whose name has no Wys part.
			get { return m_IloscMiejscPoPrzecinku; }
			set
			{
				m_IloscMiejscPoPrzecinku = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}
		/// <summary>Ilość miejsc po przecinku w wielkości podawanych szerokości stopnia</summary>
		public int IloscMiejscPoPrzecinku_SzerStopnia
		{
			get { return m_IloscMiejscPoPrzecinku_SzerStopnia; }
			set
			{
				// Like its height counterpart, this accepts any int, so a negative count is stored
				// unchanged.
				m_IloscMiejscPoPrzecinku_SzerStopnia = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}
		/// <summary>
		/// Opisywanie wysokości (odległosc) jako indeks górny.
		/// Opisywanie odległości jako indeks górny w przypadku bieżącego sposobu uproszczonego (bez specjalnego programu) opisywania stopnia w procentach
		/// </summary>
		public bool IndeksGorny
		{
			get { return m_IndeksGorny; }
			set
			{
				m_IndeksGorny = value;
				if (ValueChanged != null)
				{	ValueChanged(this, EventArgs.Empty);	}
			}
		}

		/// <summary>Kąt odchylenia etykiety od projektowanej lini biegu</summary>		
		public float KatDoPktuBazowego
		{
			get { return m_KatDoPktuBazowego; }
			// Unlike every other setter in this class, this one raises no ValueChanged, so
			// listeners are not told when the angle changes.
			set { m_KatDoPktuBazowego = value; }
		}
		#endregion
	}
}
