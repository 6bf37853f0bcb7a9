/*
 * Lets a property grid show a LiniaBiegu2D as one summary string and build one back from such a
 * string, and holds the settings for drawing a stair run line. The line object owns one
 * GrotStrzalki2D and one PunktZaczepienia2D and re-raises their ValueChanged events as its own, so
 * a listener subscribes only to the line. Constructors hook those nested events before setting any
 * values. Most setters raise ValueChanged only when the stored value actually changes.
 */
using System;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarbeLor
{
	//==== LiniaBiegu2DConverter  ==================================
	//TypeConverters change the way item attributes are displayed 
	//in the Properties Grid
	public class LiniaBiegu2DConverter : ExpandableObjectConverter 
	{
		/// <summary>
		/// Reports conversion to LiniaBiegu2D itself as supported; every other target, string
		/// included, is left to the base converter to answer.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, 
			Type destinationType) 
		{
			if (destinationType == typeof(LiniaBiegu2D)) 
			{ 
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context, 
			System.Globalization.CultureInfo culture, object value, 
			Type destinationType) 
		{
			// Builds a "label: value" summary joined by commas, in a fixed label order.
			// ConvertFrom depends on that order and on the colon and comma separators, so the two
			// methods must be changed together.
			if (destinationType == typeof(string) && 
				value is LiniaBiegu2D) 
			{
				LiniaBiegu2D myLiniaBieguObj = (LiniaBiegu2D) value;
				return "Pokaż: " + myLiniaBieguObj.Pokaz +				
					", Symetrycznie wg biegu: " + myLiniaBieguObj.SymetrycznieWgBiegu +
					", Odstęp od krawędzi lewej: " + myLiniaBieguObj.OdstepOdKrawZewn +
					", Odstęp od krawędzi prawej: " + myLiniaBieguObj.OdstepOdKrawWewn +
					", Sposób rysowania: " + myLiniaBieguObj.SposobRysowania +
					", Grot strzałki: " + myLiniaBieguObj.GrotStrzalki +
					", Symbol zaczepienia: " + myLiniaBieguObj.PunktZaczepienia;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		//Allow conversions from a string...
		public override bool CanConvertFrom(ITypeDescriptorContext context, 
			Type sourceType) 
		{
			// Declaring strings as a source is what lets the grid accept typed text and pass it to
			// ConvertFrom.
			if (sourceType == typeof(string)) 
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}
		//Parse string...
		public override object ConvertFrom(ITypeDescriptorContext context, 
			System.Globalization.CultureInfo culture, object value)
		{
			if (value is string) 
			{
				try 
				{
					string input = (string) value;
					int colon, comma;
					// Fields are found by position: each value is the text between a colon and the
					// next comma. For "Pokaż: True, Symetrycznie wg biegu: False, ..." the first
					// colon is at 5 and the first comma at 11, so Substring(6, 5) gives " True".
					// Boolean.Parse accepts the leading space. Each later search starts after the
					// previous comma.
					colon = input.IndexOf(':');
					comma = input.IndexOf(',');
					// Text with no colon or no comma is not parsed here and goes on to the base
					// converter.
					if(colon != -1 && comma != -1)
					{
						//LiniaBiegu2D
						string s2 = input.Substring(colon+1, comma-colon-1);
						colon = input.IndexOf(':', comma+1);
						comma = input.IndexOf(',',comma+1);
						string s3 = input.Substring(colon+1, comma-colon-1);
						colon = input.IndexOf(':', comma+1);
						comma = input.IndexOf(',',comma+1);
						string s4 = input.Substring(colon+1, comma-colon-1);
						colon = input.IndexOf(':', comma+1);
						comma = input.IndexOf(',',comma+1);
						string s5 = input.Substring(colon+1, comma-colon-1);
						colon = input.IndexOf(':', comma+1);
						comma = input.IndexOf(',',comma+1);
						string s6 = input.Substring(colon+1, comma-colon-1);
						colon = input.IndexOf(':', comma+1);
						comma = input.IndexOf(',',comma+1);
						string s7 = input.Substring(colon+1, comma-colon-1);
						colon = input.IndexOf(':', comma+1);
						comma = input.IndexOf(',',comma+1);
						string s8 = input.Substring(colon+1);
						// Starts from the default constructor's values and then overwrites only
						// the parsed settings through their setters. Any setting not assigned
						// below keeps its default.
						LiniaBiegu2D ob = new LiniaBiegu2D();
						ob.Pokaz = Boolean.Parse(s2);
						ob.SymetrycznieWgBiegu = Boolean.Parse(s3);
						ob.OdstepOdKrawZewn = float.Parse(s4);
						ob.OdstepOdKrawWewn = float.Parse(s5);
						ob.SposobRysowania = 
							(enTypLBiegu)Enum.Parse(typeof(enTypLBiegu), s6);
						return ob;
					}
				}
				catch
				{
					// Every failure while reading the fields, such as a missing separator or an
					// unparsable value, is reported as this one ArgumentException naming the
					// input.
					throw new ArgumentException("Can not convert '" + 
						(string)value + "' to type " + typeof(LiniaBiegu2D).ToString());
				}
			}
			return base.ConvertFrom(context, culture, value);
		}
	}//Converter
	
	/// <summary>
	/// Opisuje sposób rysowania linii biegu na rysunku schodów dwubiegowych i wielobiegowych
	/// </summary>
	[Serializable()] 
    [TypeConverter(typeof(LiniaBiegu2DConverter))]
	[Description("Rozwiń listę, aby zobaczyć właściwiści Linii biegu")]
	public class LiniaBiegu2D
	{
		/// <summary>
		/// Starts false so that the default constructor's assignment of true goes through the
		/// setter as a real change.
		/// </summary>
		protected bool m_Pokaz = false;
		protected enPozycjaLBiegu m_PozycjaLBiegu;
		protected bool m_SymetrycznieWgBiegu;
		protected enTypLBiegu m_SposobRysowania;
		protected float m_OdstepOdKrawZewn;
		protected float m_OdstepOdKrawWewn;
		protected float m_OdstepOdKrawWewn_Auto1;
		protected float m_OdstepOdKrawWewn_Auto2;
		public event EventHandler ValueChanged;
		private Hashtable htClassStrings = new Hashtable();


		[DisplayName("Pokaż")]
		[Description("Zaznacz TAK jeśli chcesz uwzględnić linię biegu na rysunku schodów")]
		public bool Pokaz
		{ 
			get{ return m_Pokaz; }
			set
			{
				// Assigning the current value again does nothing, so redundant writes from the
				// grid raise no ValueChanged.
				if(value != m_Pokaz)
				{
					m_Pokaz = value;
					if(ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Plain storage: unlike the other settings, changing this raises no ValueChanged.
		/// </summary>
		public enPozycjaLBiegu PozycjaWgBiegu
		{
			get{return m_PozycjaLBiegu;}
			set{m_PozycjaLBiegu = value;}
		}
		[DisplayName("Rysuj symetrycznie wg biegu")]
		[Description("Zaznacz TAK jeśli chcesz, aby linia biegu była zawsze rysowana w środku biegu schodów")]
		public bool SymetrycznieWgBiegu
		{
			get{return m_SymetrycznieWgBiegu;}
			set
			{
				if(value != m_SymetrycznieWgBiegu)
				{
					m_SymetrycznieWgBiegu = value;
					if(ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
				}
			}
		}
		[DisplayName("Sposób rysowania")]
		[Description("Sposób rysowania linii biegu: nieprzerwanie przez całą długość lub oddzielnie dla poszczególnych spoczników")]
		public enTypLBiegu SposobRysowania
		{
			get{return m_SposobRysowania;}
			set
			{
				if(value != m_SposobRysowania)
				{
					m_SposobRysowania = value;
					if(ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Odstęp od bocznej krawędzi biegu: LEWEJ dla typu I lub ZEWNĘTRZNEJ dla pozostałych typów
		/// </summary>
		[DisplayName("Odstęp od zewnętrznej (lewej) krawędzi biegu")]
		[Description("Odstęp od bocznej krawędzi biegu: LEWEJ dla typu I lub ZEWNĘTRZNEJ dla pozostałych typów")]
		public float OdstepOdKrawZewn
		{
			get{return m_OdstepOdKrawZewn;}
			set
			{
				if(value != m_OdstepOdKrawZewn)
				{
					m_OdstepOdKrawZewn = value;
					if(ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Odstęp od bocznej krawędzi biegu: PRAWEJ dla typu I lub WEWNĘTRZNEJ dla pozostałych typów
		/// </summary>
		[DisplayName("Odstęp od wewnętrznej (prawej) krawędzi biegu")]
		[Description("Odstęp od bocznej krawędzi biegu: PRAWEJ dla typu I lub WEWNĘTRZNEJ dla pozostałych typów")]
		public float OdstepOdKrawWewn
		{
			get{return m_OdstepOdKrawWewn;}
			set
			{
				if(value != m_OdstepOdKrawWewn)
				{
					m_OdstepOdKrawWewn = value;
					if(ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Odstęp wyliczony na potrzeby maksymalnie 2-biegowych F lub E (odp. wyłącznie do odczytu)
		/// </summary>
		public float OdstepOdKrawWewn_Auto1
		{
			get{return m_OdstepOdKrawWewn_Auto1;}
		}
		public float OdstepOdKrawWewn_Auto2
		{
			get{return m_OdstepOdKrawWewn_Auto2;}
		}
		protected GrotStrzalki2D m_GrotStralki = new GrotStrzalki2D();
		public GrotStrzalki2D GrotStrzalki
		{
			get{return m_GrotStralki;}
			set{m_GrotStralki = value;}
		}
		protected PunktZaczepienia2D m_PunktZaczepienia = new PunktZaczepienia2D();
		public PunktZaczepienia2D PunktZaczepienia
		{
			get{return m_PunktZaczepienia;}
			set{m_PunktZaczepienia = value;}
		}
		public LiniaBiegu2D(bool pokaz, enTypLBiegu sposobRysowania, GrotStrzalki2D grotStrzalki, PunktZaczepienia2D punktZaczepienia)
		{
			// The handlers go onto the field-initialized nested objects before DefinujGrotStrzalki
			// and DefinujPunktZaczepienia run. Those methods copy values property by property into
			// these objects, so the objects passed in are not kept and must not be null.
			GrotStrzalki.ValueChanged +=new EventHandler(GrotStrzalki2D_OnValueChanged);
			PunktZaczepienia.ValueChanged +=new EventHandler(PunktZaczepienia2D_OnValueChanged);
			Pokaz = pokaz;
			SymetrycznieWgBiegu = true;
			SposobRysowania = sposobRysowania;
			DefinujGrotStrzalki(grotStrzalki);
			DefinujPunktZaczepienia(punktZaczepienia);
		}
		/// <summary>
		/// konstruktor kopiujący
		/// </summary>
		/// <param name="liniaBieguObj"></param>
		public LiniaBiegu2D(LiniaBiegu2D liniaBieguObj)
		{
			// The nested objects are copied first and only then subscribed, so the forwarding
			// handlers sit on the new instances. The fields below are assigned directly rather
			// than through the setters, so copying raises no ValueChanged.
			this.GrotStrzalki = new GrotStrzalki2D(liniaBieguObj.GrotStrzalki);
			this.PunktZaczepienia = new PunktZaczepienia2D(liniaBieguObj.PunktZaczepienia);

			GrotStrzalki.ValueChanged +=new EventHandler(GrotStrzalki2D_OnValueChanged);
			PunktZaczepienia.ValueChanged +=new EventHandler(PunktZaczepienia2D_OnValueChanged);
			this.m_Pokaz = liniaBieguObj.m_Pokaz;
			this.m_SymetrycznieWgBiegu = liniaBieguObj.m_SymetrycznieWgBiegu;
			this.m_OdstepOdKrawWewn = liniaBieguObj.m_OdstepOdKrawWewn;
			this.m_OdstepOdKrawZewn = liniaBieguObj.m_OdstepOdKrawZewn;
			this.m_SposobRysowania = liniaBieguObj.m_SposobRysowania;
		}
		private void DefinujPunktZaczepienia(PunktZaczepienia2D punktZaczepienia)
		{
			PunktZaczepienia.Promien = punktZaczepienia.Promien;
			PunktZaczepienia.Wypelnienie = punktZaczepienia.Wypelnienie;
			PunktZaczepienia.KolorWypelnienia = punktZaczepienia.KolorWypelnienia;
		}
		private void DefinujGrotStrzalki(GrotStrzalki2D grotStrzalki)
		{
			GrotStrzalki.Typ = grotStrzalki.Typ;
			GrotStrzalki.Szerokosc = grotStrzalki.Szerokosc;
			GrotStrzalki.Wysokosc = grotStrzalki.Wysokosc;
			GrotStrzalki.Wypelnienie = grotStrzalki.Wypelnienie;
			GrotStrzalki.KolorWypelnienia = grotStrzalki.KolorWypelnienia;
		}
		public LiniaBiegu2D()
		{
			//subskrypcja zdarzeń klas zagnieżdżonych
			GrotStrzalki.ValueChanged +=new EventHandler(GrotStrzalki2D_OnValueChanged);
			// After subscribing, the defaults go through the public setters, so each nested value
			// passes through the same forwarding path as a later edit would.
			PunktZaczepienia.ValueChanged +=new EventHandler(PunktZaczepienia2D_OnValueChanged);
			Pokaz = true;
			SymetrycznieWgBiegu = true;
			SposobRysowania = enTypLBiegu.PrzezCalaDlugosc;
			GrotStrzalki.Typ = enGrotStrzalki.DwieLinie;
			GrotStrzalki.Szerokosc = 16;
			GrotStrzalki.Wysokosc = 8;
			GrotStrzalki.Wypelnienie = true;
			GrotStrzalki.KolorWypelnienia = 0;
			PunktZaczepienia.Promien = 1;
			PunktZaczepienia.Wypelnienie = false;
			PunktZaczepienia.KolorWypelnienia = 0;
		}
		/// <summary>
		/// Re-raises with this object as the sender, so listeners see the run line rather than the
		/// arrowhead that changed.
		/// </summary>
		private void GrotStrzalki2D_OnValueChanged(object sender, EventArgs ea)
		{
			if(ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
		private void PunktZaczepienia2D_OnValueChanged(object sender, EventArgs ea)
		{
			if(ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		private void SetClassStrings()
		{
			htClassStrings.Add("OdstepOdKrawLewej", "Odstęp od krawędzi lewej - Loc");
			htClassStrings.Add("OdstepOdKrawLewej", "Odstęp od krawędzi prawej - Loc");
		}
	}
}// namespace
