/*
 * Holds the user settings for the 2D preview (highlighting, fonts, dimension display, reference
 * scale and colors) along with working buffers of key points and paths. Every property setter
 * except RysujKrzyzykLiniiPrzekroju raises ValueChanged. Changes reported by LiniaWym are
 * forwarded through the same event, with this object as sender. The default constructor finds a
 * fallback font installed on the system and uses it for all text. GetObjectData and the protected
 * constructor form a matched pair that saves and restores selected settings together with several
 * static Schody2D values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace GarbeLor
{
	[Serializable]
	public class UstawieniaPodglad2D : ISerializable
	{

		#region FIELDS
		protected bool		m_PodswietlAktualnyElement;
		protected enTypPodswietlenia	m_TypPodswietlenia;
	
		public LiniaWymiarowa_old			LiniaWym = new LiniaWymiarowa_old();
		public PointF			ptBlockInsertionPoint = new PointF(0, 0);
		/// <summary>
		/// Eight points, each (0,0) until filled; the sibling arrays below have the same size,
		/// except the run line array, which has four.
		/// </summary>
		public PointF[]			arrKeyPoints = new PointF[8];
		public PointF[]			arrKeyPoints_PoreczZewn = new PointF[8];
		public PointF[]			arrKeyPoints_PoreczWewn = new PointF[8];
		public PointF[]			arrKeyPoints_PoliczekZewn = new PointF[8];
		public PointF[]			arrKeyPoints_PoliczekWewn = new PointF[8];
		public PointF[]			arrKeyPoints_LiniaBiegu = new PointF[4];
		public PointF[]			arrKeyPoints_MaxObrys = new PointF[8];
		public PointF[]			arrKeyPoints_MaxObrysWymiar = new PointF[8];	//Maksymalne wymiary obrysu do wymiarowania ze wszystkich elementÛw
		public PointF[]			arrKeyPoints_ObszarMarkeraLPrzekr = new PointF[8];	//Obszar definujπcy markery od linii przekroju pionowym i poziomym
		/// <summary>
		/// Three paths created once here and reused for the lifetime of this object.
		/// </summary>
		public GraphicsPath[]	arrPaths_ObszarMarkeraLPrzekr = new GraphicsPath[]{new GraphicsPath(), new GraphicsPath(), new GraphicsPath()};	//Obszar definujπcy markery od linii przekroju pionowym i poziomym
		public PointF[]			ptTemp = new PointF[]{new PointF(0f, 0f)};
		public cKoloryPodgladu	KolorUzytk;
		protected string		m_CzcionkaZastepcza;
         public float WspSkaliPodgladu;
        protected string m_CzcionkaOpisu;
        protected string m_CzcionkaOpisuNumStopni;
        protected string m_CzcionkaWymiar;
        protected float m_WysCzcionkiWymiar;
        protected bool m_PokazWymiar;
        public PointF ptMouse;
		/// <summary>
		/// Starts at 50; the copy constructor does not copy it, so a copy keeps 50 until it is set.
		/// </summary>
		protected int		m_SkalaOdniesienia = 50;

        public float Promien_Min;           //if radial (promieÒ min.)
		public GraphicsState gs;
        private bool m_RysujKrzyzykLiniiPrzekroju;
		#endregion

		#region EVENTS
		/// <summary>
		/// Raised with EventArgs.Empty on each assignment to a notifying property, even when the
		/// new value equals the old one.
		/// </summary>
		public event EventHandler ValueChanged;
		#endregion


		#region PROPERTIES
		//Skala odniesienia dla Type != t1P && Type != t2P
		public int SkalaOdniesienia
		{
			get {return m_SkalaOdniesienia;}
			set 
			{
				m_SkalaOdniesienia = value;
				if(ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

        /// <summary>
        /// Unlike the other settings, assigning this does not raise ValueChanged.
        /// </summary>
        public bool RysujKrzyzykLiniiPrzekroju
        {
            get {return m_RysujKrzyzykLiniiPrzekroju;}
            set {m_RysujKrzyzykLiniiPrzekroju = value;}
        }

        public bool PokazLinieWymiar
        {
            get {return m_PokazWymiar;}
            set 
            {
                m_PokazWymiar = value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

		public bool PodswietlAktualnyElement
		{
			get {return m_PodswietlAktualnyElement;}
			set 
			{
				m_PodswietlAktualnyElement = value;
				if(ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		public string CzcionkaZastepcza
		{
			get {return m_CzcionkaZastepcza;}
			set 
			{
				m_CzcionkaZastepcza = value;
				if(ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

        public string CzcionkaOpisu
        {
            get { return m_CzcionkaOpisu; }
			set 
			{
                m_CzcionkaOpisu = value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

        public string CzcionkaOpisuNumStopni
        {
            get { return m_CzcionkaOpisuNumStopni; }
            set
            {
                m_CzcionkaOpisuNumStopni = value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public string CzcionkaWymiar
        {
            get { return m_CzcionkaWymiar; }
            set
            {
                m_CzcionkaWymiar = value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public float WysCzcionkiWymiar
        {
            get {return m_WysCzcionkiWymiar;}
            set {
                m_WysCzcionkiWymiar = value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public enTypPodswietlenia TypPodswietlenia
        {
            get { return m_TypPodswietlenia; }
            set
            {
                m_TypPodswietlenia = value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

		#endregion


		#region PUBLIC_METHODS
		/// <summary>
		/// The highlight starts off in outline mode, and a fresh color set is created before the
		/// font search so that it exists even if the search fails.
		/// </summary>
		public UstawieniaPodglad2D()
		{
			LiniaWym.ValueChanged += new EventHandler(LiniaWymiarowa_OnValueChanged);
            m_PodswietlAktualnyElement = false;
            m_TypPodswietlenia = enTypPodswietlenia.Obrys; 
			KolorUzytk = new cKoloryPodgladu();
			try
			{
				//Znajdü w bieø±cym systemie pierwszπ czcionkÍ z tablicy. 
				//Ca≥≥y tekst aplikacji (wartoúci W, H, L, D, A, a..itd.) wyúwietlony bÍdzie za jej pomocπ 
				FontFamily[] currentFontFamily = FontFamily.Families;
				bool fz = false;
				// Preferences are checked in array order, and each is matched against every
				// installed family. For example, if Arial and Tahoma are installed but ISOCPEUR is
				// not, the outer loop stops at Arial.
				string[] czcionkaZastepcza = new string[]{"ISOCPEUR", "Arial", "Microsoft Sans Serif", "Tahoma", "Verdana"};
				if(currentFontFamily != null)
				{
					for(int j=0; j<czcionkaZastepcza.Length; j++)
					{
						for(int i=0; i<currentFontFamily.Length; i++)
						{
							if(currentFontFamily[i].Name == czcionkaZastepcza[j])
							{
								fz = true;
								m_CzcionkaZastepcza = czcionkaZastepcza[j];
								break;
							}
						}
						if(fz) break;
					}
					// No preferred font is installed, so the first installed family is used; an
					// empty list makes the index throw, which the catch below handles.
					if(!fz)
					{
						m_CzcionkaZastepcza = currentFontFamily[0].Name;
					}
				}
				else
				{
					string Message = "Nie mogę znaleźć czcionek systemowych!";
					MessageBox.Show(Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Application.Exit returns to this code, so the assignments after the try
					// block still run, here with a null font name.
					Application.Exit();
				}
			}
			catch(Exception exc)
			{
				string Message = "Błąd odczytu czcionek systemowych!";
				MessageBox.Show(Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				MessageBox.Show(exc.Message);
				Application.Exit();
			}
            // All three text fonts start as the fallback font, the dimension text height starts at
            // 12, and dimension lines start hidden.
            m_CzcionkaOpisu = m_CzcionkaZastepcza; 
            m_CzcionkaOpisuNumStopni = m_CzcionkaZastepcza;
            m_CzcionkaWymiar = m_CzcionkaZastepcza;
            m_WysCzcionkiWymiar = 12.0f;
            m_PokazWymiar = false;
        }

        /// <summary>
        /// Fields are assigned directly, so no ValueChanged is raised. The color set is cloned, so
        /// later color edits on the copy leave the source unchanged. The key point buffers,
        /// LiniaWym state, SkalaOdniesienia and the cross flag are not copied.
        /// </summary>
        public UstawieniaPodglad2D(UstawieniaPodglad2D objPodglad2D)
        {
            LiniaWym.ValueChanged += new EventHandler(LiniaWymiarowa_OnValueChanged);
            m_PodswietlAktualnyElement = objPodglad2D.PodswietlAktualnyElement;
            m_TypPodswietlenia = objPodglad2D.TypPodswietlenia;
            KolorUzytk = new cKoloryPodgladu(objPodglad2D.KolorUzytk);
            m_CzcionkaZastepcza = objPodglad2D.CzcionkaZastepcza;
            m_CzcionkaOpisu = objPodglad2D.CzcionkaOpisu;
            m_CzcionkaOpisuNumStopni = objPodglad2D.CzcionkaOpisuNumStopni;
            m_CzcionkaWymiar = objPodglad2D.CzcionkaWymiar;
            m_WysCzcionkiWymiar = objPodglad2D.WysCzcionkiWymiar;
            m_PokazWymiar = objPodglad2D.PokazLinieWymiar;
        }

        //Deserialization
        protected UstawieniaPodglad2D(SerializationInfo info, StreamingContext context)
        {
            // The highlight settings are not stored and reset to off and outline. The properties
            // below go through their setters, but ValueChanged cannot have subscribers while the
            // constructor runs, so nothing is notified.
            LiniaWym.ValueChanged += new EventHandler(LiniaWymiarowa_OnValueChanged);
            m_PodswietlAktualnyElement = false;
            m_TypPodswietlenia = enTypPodswietlenia.Obrys; 
            KolorUzytk = new cKoloryPodgladu();

            // Each key must match the string used in GetObjectData; a missing key makes
            // SerializationInfo throw a SerializationException.
            CzcionkaOpisu = info.GetString("this.CzcionkaOpisu");
            CzcionkaOpisuNumStopni = info.GetString("this.CzcionkaOpisuNumStopni");
            CzcionkaWymiar = info.GetString("this.CzcionkaWymiar");
            CzcionkaZastepcza = info.GetString("this.CzcionkaZastepcza");
            WysCzcionkiWymiar = info.GetSingle("this.WysCzcionkiWymiar");            
            PokazLinieWymiar = info.GetBoolean("this.PokazWymiar");

            // Only eight colors are stored, and the remaining ones keep the defaults from new
            // cKoloryPodgladu(). Setting LinieWymiarowe here also replaces the shared
            // cLiniaWymiarowa.DimLinePen.
            KolorUzytk.Tlo = (Color)info.GetValue("this.KolorUzytk.Tlo", KolorUzytk.Tlo.GetType());
            KolorUzytk.Stopnie = (Color)info.GetValue("this.KolorUzytk.Stopnie", KolorUzytk.Tlo.GetType());
            KolorUzytk.Porecze = (Color)info.GetValue("this.KolorUzytk.Porecze", KolorUzytk.Tlo.GetType());
            KolorUzytk.Policzki = (Color)info.GetValue("this.KolorUzytk.Policzki", KolorUzytk.Tlo.GetType());
            KolorUzytk.LiniaBiegu = (Color)info.GetValue("this.KolorUzytk.LiniaBiegu", KolorUzytk.Tlo.GetType());
            KolorUzytk.LiniaPrzekroju = (Color)info.GetValue("this.KolorUzytk.LiniaPrzekroju", KolorUzytk.Tlo.GetType());
            KolorUzytk.Opis = (Color)info.GetValue("this.KolorUzytk.Opis", KolorUzytk.Tlo.GetType());
            KolorUzytk.LinieWymiarowe = (Color)info.GetValue("this.KolorUzytk.LinieWymiarowe", KolorUzytk.Tlo.GetType());
            SkalaOdniesienia = info.GetInt32("this.SkalaOdniesienia");
            // These are static values, so loading one settings object overwrites them for the
            // whole program; the enums are read back as integers and cast.
            Schody2D.TrybEdycji = (enEditMode)info.GetInt32("Schody2D.TrybEdycji");
            Schody2D.SchematKolorowIkon = (enKolorIkon)info.GetInt32("Schody2D.SchematKolorowIkon");
            Schody2D.AppCultureInfo = info.GetString("Schody2D.AppCultureInfo");
            Schody2D.AppCultureUIInfo = info.GetString("Schody2D.AppCultureUIInfo");
            Schody2D.TempCulture = info.GetString("Schody2D.TempCulture");
        }
        #endregion


		#region PRIVATE_METHODS
		/// <summary>
		/// Relays a change inside LiniaWym as a change of these settings, replacing the original
		/// sender with this object.
		/// </summary>
		void LiniaWymiarowa_OnValueChanged(object sender, EventArgs ea)
		{
			if(ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}
		#endregion


		#region SERIALIZATION_METHODS
		//Serialization
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the same keys the deserialization constructor reads; the key point buffers,
            // paths, highlight settings and the cross flag are not stored.
            info.AddValue("this.CzcionkaOpisu", CzcionkaOpisu);
            info.AddValue("this.CzcionkaOpisuNumStopni", CzcionkaOpisuNumStopni);
            info.AddValue("this.CzcionkaWymiar", CzcionkaWymiar);
            info.AddValue("this.CzcionkaZastepcza", CzcionkaZastepcza);
            info.AddValue("this.WysCzcionkiWymiar", WysCzcionkiWymiar);
            info.AddValue("this.PokazWymiar", PokazLinieWymiar);

            info.AddValue("this.KolorUzytk.Tlo", KolorUzytk.Tlo);
            info.AddValue("this.KolorUzytk.Stopnie", KolorUzytk.Stopnie);
            info.AddValue("this.KolorUzytk.Porecze", KolorUzytk.Porecze);
            info.AddValue("this.KolorUzytk.Policzki", KolorUzytk.Policzki);
            info.AddValue("this.KolorUzytk.LiniaBiegu", KolorUzytk.LiniaBiegu);
            info.AddValue("this.KolorUzytk.LiniaPrzekroju", KolorUzytk.LiniaPrzekroju);
            info.AddValue("this.KolorUzytk.Opis", KolorUzytk.Opis);
            info.AddValue("this.KolorUzytk.LinieWymiarowe", KolorUzytk.LinieWymiarowe);
            info.AddValue("this.SkalaOdniesienia", SkalaOdniesienia);

            info.AddValue("Schody2D.TrybEdycji", Schody2D.TrybEdycji);
            info.AddValue("Schody2D.SchematKolorowIkon", Schody2D.SchematKolorowIkon);
            info.AddValue("Schody2D.AppCultureInfo", Schody2D.AppCultureInfo);
            info.AddValue("Schody2D.AppCultureUIInfo", Schody2D.AppCultureUIInfo);
            info.AddValue("Schody2D.TempCulture", Schody2D.TempCulture);        
        }
		#endregion

    }
}
