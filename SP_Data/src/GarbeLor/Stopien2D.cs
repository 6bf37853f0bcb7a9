/*
 * Holds the 2D measures of one stair step: height, width, extra width, tread and riser thickness,
 * nosing and two flags. It also keeps a derived value, Regula_2hs = 2·height + width, which
 * AktualizujDane refreshes whenever height or width is stored. Each public setter ignores a value
 * equal to the stored one. Otherwise it stores the value, refreshes the derived value where that
 * setter does so, and raises PropsChanged with a property name unless Validator.IsValidating is
 * true. Binary serialization goes through ISerializable: GetObjectData writes eight named fields,
 * and the protected constructor reads the same keys back and recomputes Regula_2hs instead of
 * storing it.
 */
using System;
using System.Xml.Serialization;

namespace GarbeLor
{
	using System;

	using System.Runtime.Serialization;

	/// <summary>
	/// Serializable together with ISerializable makes the formatter call GetObjectData on save and
	/// the protected (SerializationInfo, StreamingContext) constructor on load, so the key strings
	/// in both places must stay identical.
	/// </summary>
	[Serializable()]
	public class Stopien2D : ISerializable
	{
		/// <summary>
		/// Raised from the property setters after a real change; subscribers read PropertyName to
		/// learn which value changed, and hear nothing while Validator.IsValidating is true.
		/// </summary>
		public event PropsEventHandler PropsChanged;

		// invoke the PropsChanged event for all subscribers:
		protected virtual void OnPropsChanged(Object sender, PropsEventArgs e)
		{
			// With no subscribers the delegate is null, so invoking it without this check would
			// throw NullReferenceException.
			if(PropsChanged != null)
			{
				PropsChanged(sender, e);
			}
		}

		/// <summary>
		/// One instance is reused for every raise and each setter only overwrites PropertyName
		/// before passing it on, so a subscriber that keeps the reference sees the name of the
		/// latest change.
		/// </summary>
		private PropsEventArgs myPropsEventArgs = new PropsEventArgs();
        #region Prywatne parametry Stopnia2D

        /// <summary>
        /// Wysokość stopnia
        /// </summary>
		protected float m_Wysokosc;

        /// <summary>
        /// Szerokość stopnia
        /// </summary>
		protected float m_Szerokosc;

        /// <summary>
        /// Szerokość plus stopnia (zwis)
        /// </summary>
        protected float m_SzerokoscPlus;

        /// <summary>
        /// Grubość stopnicy
        /// </summary>
		protected float m_GruboscStopnicy;

        /// <summary>
        /// Grubość podstopnicy
        /// </summary>
		protected float m_GruboscPodstopnicy;

        /// <summary>
        /// Nosek stopnia
        /// </summary>
		protected float m_Nosek;

        /// <summary>
        /// Czy ma podstopnice
        /// </summary>
		protected bool m_IsPodstopnica;

        /// <summary>
        /// Czy ma AISCB+D
        /// </summary>
		protected bool m_IsAisCplusD;
        
        /// <summary>
        /// Reguła 2hs
        /// </summary>
        protected float m_Regula_2hs;

        #endregion Prywatne parametry Stopnia2D

        /// <summary>
        /// Konstruktor Stopnia2D
        /// </summary>
        /// <param name="wysokosc"></param>
        /// <param name="szerokosc"></param>
		public Stopien2D(float wysokosc, float szerokosc)
		{
			// Height and width must be stored before AktualizujDane runs, because it reads both to
			// fill m_Regula_2hs; the fields set after it get fixed defaults and do not feed that
			// value.
			m_Wysokosc = wysokosc;
			m_Szerokosc = szerokosc;
            AktualizujDane();
			m_SzerokoscPlus = 4;
			m_GruboscStopnicy = 4;
			m_GruboscPodstopnicy = 2;
			m_Nosek = 2;
			m_IsPodstopnica = true;
			m_IsAisCplusD = false;
		}
        /// <summary>
        /// Konstruktor Stopnia2D
        /// </summary>
		public Stopien2D()
		{
			// With these defaults AktualizujDane gives Regula_2hs = 2·17.5 + 28 = 63.
			m_Wysokosc = 17.5f;
			m_Szerokosc = 28;
            AktualizujDane();
			m_SzerokoscPlus = 4;
			m_GruboscStopnicy = 4;
			m_GruboscPodstopnicy = 2;
			m_Nosek = 2;
			m_IsPodstopnica = true;
			m_IsAisCplusD = false;
		}
        /// <summary>
        /// Konstruktor kopiujący Stopnia2D
        /// </summary>
        /// <param name="stopienObj"></param>
		public Stopien2D(Stopien2D stopienObj)
		{
			// Reads through the source's getters, which return its fields directly, and writes
			// this object's fields, so no PropsChanged event fires on either object; a null
			// stopienObj throws NullReferenceException here.
			m_Wysokosc = stopienObj.Wysokosc;
			m_Szerokosc = stopienObj.Szerokosc;
            AktualizujDane();
			m_SzerokoscPlus = stopienObj.SzerokoscPlus;
			m_GruboscStopnicy = stopienObj.GruboscStopnicy;
			m_GruboscPodstopnicy = stopienObj.GruboscPodstopnicy;
			m_Nosek = stopienObj.Nosek;
			m_IsPodstopnica = stopienObj.IsPodstopnica;
			m_IsAisCplusD = stopienObj.IsIsAisCplusD;
		}

        /// <summary>
        /// Deserializacja danych stopnia2D
        /// <param name="info"></param>
        /// <param name="context"></param>
        /// </summary>
		protected Stopien2D(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			// Keys must match those written in GetObjectData; a key that is missing makes
			// GetSingle or GetBoolean throw SerializationException.
			m_Wysokosc = (float)info.GetSingle("m_Wysokosc");
			m_Szerokosc = (float)info.GetSingle("m_Szerokosc");
            // m_Regula_2hs is never written by GetObjectData, so it is rebuilt here from the two
            // values just loaded.
            AktualizujDane();
			m_SzerokoscPlus = info.GetSingle("m_SzerokoscPlus");
			m_GruboscStopnicy = info.GetSingle("m_GruboscStopnicy");
			m_GruboscPodstopnicy = info.GetSingle("m_GruboscPodstopnicy");
			m_Nosek = info.GetSingle("m_Nosek");
			m_IsPodstopnica = info.GetBoolean("m_IsPodstopnica");
			m_IsAisCplusD = info.GetBoolean("m_IsAisCplusD");
		}

        /// <summary>
        /// Pobiera dane Stopnia2D
        /// <param name="info"></param>
        /// <param name="context"></param>
        /// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// Writes exactly eight entries; Regula_2hs is left out because the deserializing
			// constructor derives it again.
			info.AddValue("m_Wysokosc", m_Wysokosc);
			info.AddValue("m_Szerokosc", m_Szerokosc);
			info.AddValue("m_SzerokoscPlus", m_SzerokoscPlus);
			info.AddValue("m_GruboscStopnicy", m_GruboscStopnicy);
			info.AddValue("m_GruboscPodstopnicy", m_GruboscPodstopnicy);
			info.AddValue("m_Nosek", m_Nosek);
			info.AddValue("m_IsPodstopnica", m_IsPodstopnica);
			info.AddValue("m_IsAisCplusD", m_IsAisCplusD);
		}

        #region Zewnętrzne parametry Stopnia2D

        /// <summary>
        /// Wysokość Stopnia2D
        /// </summary>
        public float Wysokosc
		{
			get { return m_Wysokosc; }
			set 
            {
                // An equal value returns early, so assigning the current height raises no event;
                // as a float comparison, NaN always counts as a change since NaN != NaN.
                if (value != m_Wysokosc)
                {
                    m_Wysokosc = value;
                    // Recomputed before the event is raised, so handlers reading Regula_2hs
                    // already see the new value, e.g. 2·18 + 28 = 64 after setting height 18 with
                    // width 28.
                    AktualizujDane();
                    // While Validator.IsValidating is true the value and Regula_2hs still change,
                    // but subscribers are not told.
                    if(!Validator.IsValidating)
                    {
                        // raise the event by using the () operator:
                        myPropsEventArgs.PropertyName = "Wysokosc";
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
		}
        /// <summary>
        /// Szerokość Stopnia2D
        /// </summary>
        public float Szerokosc
		{
			get { return m_Szerokosc; }
			set
            {
                if (m_Szerokosc != value)
                {
                    m_Szerokosc = value;
                    // Width enters Regula_2hs once and height twice: with height 17.5, widening
                    // from 28 to 30 moves it from 63 to 65.
                    AktualizujDane();
                    if(!Validator.IsValidating)
                    {
                        // raise the event by using the () operator:
                        myPropsEventArgs.PropertyName = "Szerokosc";
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
		}
        /// <summary>
        /// Szerokość plus Stopnia2D
        /// </summary>
        public float SzerokoscPlus
		{
			get { return m_SzerokoscPlus; }
			set
            {
                if (m_SzerokoscPlus != value)
                {
                    m_SzerokoscPlus = value;
                    AktualizujDane();
                    if(!Validator.IsValidating)
                    {
                        // The name sent for this property is "DlugoscPlus", not the property's own
                        // name, so handlers must test for that string.
                        myPropsEventArgs.PropertyName = "DlugoscPlus";
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
		}
        /// <summary>
        /// Grubość stopnicy Stopnia2D
        /// </summary>
        public float GruboscStopnicy
		{
			get { return m_GruboscStopnicy; }
			set
            {
                if (m_GruboscStopnicy != value)
                {
                    m_GruboscStopnicy = value;
                    AktualizujDane();
                    if(!Validator.IsValidating)
                    {
                        // raise the event by using the () operator:
                        myPropsEventArgs.PropertyName = "GruboscStopnicy";
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
		}
        /// <summary>
        /// Grubość podstopnicy Stopnia2D
        /// </summary>
        public float GruboscPodstopnicy
		{
			get { return m_GruboscPodstopnicy; }
			set
            {
                if (m_GruboscPodstopnicy != value)
                {
                    m_GruboscPodstopnicy = value;
                    AktualizujDane();
                    if(!Validator.IsValidating)
                    {
                        // raise the event by using the () operator:
                        myPropsEventArgs.PropertyName = "GruboscPodstopnicy";
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
		}
        /// <summary>
        /// Nosek Stopnia2D
        /// </summary>
        public float Nosek
		{
			get { return m_Nosek; }
			set
            {
                if (m_Nosek != value)
                {
                    m_Nosek = value;
                    AktualizujDane();
                    if(!Validator.IsValidating)
                    {
                        // raise the event by using the () operator:
                        myPropsEventArgs.PropertyName = "WciecieStopnicy";
                        // Handlers receive "WciecieStopnicy" as the name for a Nosek change.
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
		}
        /// <summary>
        /// Czy ma podstopnice Stopnia2D
        /// </summary>
        public bool IsPodstopnica
		{
			get { return m_IsPodstopnica; }
			set
            {
                if (m_IsPodstopnica != value)
                {
                    // The flag setters store without calling AktualizujDane, since Regula_2hs
                    // depends only on height and width.
                    m_IsPodstopnica = value;
                    if(!Validator.IsValidating)
                    {
                        myPropsEventArgs.PropertyName = "IsPodstopnica";
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
		}
        /// <summary>
        /// Czy ma AISCB+D Stopnia2D
        /// </summary>
        public bool IsIsAisCplusD
		{
			get { return m_IsAisCplusD; }
			set
            {
                if (m_IsAisCplusD != value)
                {
                    m_IsAisCplusD = value;
                    if(!Validator.IsValidating)
                    {
                        // raise the event by using the () operator:
                        myPropsEventArgs.PropertyName = "IsAisCplusD";
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
		}
        /// <summary>
        /// Reguła 2hs Stopnia2D
        /// </summary>
        public float Regula_2hs
        {
            // Read-only; it changes only through AktualizujDane, so it follows height and width
            // and cannot be set directly.
            get { return m_Regula_2hs; }
        }

        #endregion Zewnętrzne parametry Stopnia2D

        /// <summary>
        /// Metoda aktualizująca dane Stopnia2D
        /// </summary>
        private void AktualizujDane()
        {
            // Example: height 16 and width 30 give 32 + 30 = 62.
            m_Regula_2hs = 2 * m_Wysokosc + m_Szerokosc;
        }
	}
}
