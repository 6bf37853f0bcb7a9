/*
 * Holds the shared state and helpers of an abstract stair model: event plumbing, constructors,
 * stair element collections, preview and print state, and small point-list geometry. Every
 * constructor first calls PodlaczZdarzenia, which links the validator and routes the PropsChanged
 * events of child element types to data_OnPropsChanged. It then either applies defaults or
 * rebuilds the stairs from a Hashtable keyed by property-path strings, ending with AktualizujDane.
 * The TypSchodow and KierunekBiegu setters raise PropsChanged only on a real change and only while
 * Validator.IsValidating is false, so bulk loading can silence validation by toggling that flag.
 * Derived classes supply the area, the step list, fitting to the ceiling opening, and edge point
 * computation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

using RaldeRio.Cad2d;

namespace GarbeLor
{
	/// <summary>
	/// Pola, właściwości i zdarzenia klasy Schody2D, z których korzystają pozostałe części klasy,
	/// klasy schodów i formularze.
	/// </summary>
	public abstract partial class Schody2D : ISerializable
	{
		#region --- zdarzenia ---

		// delegaty zdarzeń ValueChanged i PropsChanged
		private EventHandler m_ValueChanged;
		/// <summary>
		/// Explicit backing delegates for the two events below, so that the add and remove
		/// accessors and the raisers work on the same fields.
		/// </summary>
		private PropsEventHandler m_PropsChanged;

		/// <summary>
		/// Zmiana danych schodów (przeliczenie i odświeżenie podglądu).
		/// </summary>
		public event EventHandler ValueChanged
		{
			add { m_ValueChanged += value; }
			remove { m_ValueChanged -= value; }
		}

		/// <summary>
		/// Zmiana właściwości schodów i ich elementów - przekazywana walidatorom.
		/// </summary>
		public event PropsEventHandler PropsChanged
		{
			add { m_PropsChanged += value; }
			remove { m_PropsChanged -= value; }
		}

		/// <summary>
		/// With no subscribers the delegate is null and nothing happens. Otherwise the stairs
		/// themselves are passed as the sender.
		/// </summary>
		public virtual void OnValueChanged(EventArgs e)
		{
			if (m_ValueChanged != null)
				m_ValueChanged(this, e);
		}

		/// <summary>
		/// The caller's sender is passed through unchanged, so events coming from child elements
		/// reach validators with that element as the sender, not the stairs.
		/// </summary>
		protected virtual void OnPropsChanged(object sender, PropsEventArgs e)
		{
			if (m_PropsChanged != null)
				m_PropsChanged(sender, e);
		}

		/// <summary>
		/// A single args instance is reused for every raise. Each setter overwrites PropertyName
		/// just before raising, so a handler should read it at once and not keep the object.
		/// </summary>
		protected PropsEventArgs myPropsEventArgs = new PropsEventArgs();

		// walidacja danych schodów
		protected Validator dataValidator = new Validator();

		#endregion

		#region --- konstruktory ---

		protected Schody2D()
		{
			PodlaczZdarzenia();
			UstawWartDomyslne();
		}

		protected Schody2D(cSchodySzablon szablon)
		{
			PodlaczZdarzenia();
			UstawWartDomyslne(szablon);
		}

		/// <summary>
		/// Odtwarza schody z tablicy utworzonej przez UtworzHashTablezDanymiObiektu.
		/// </summary>
		protected Schody2D(Hashtable ht)
		{
			PodlaczZdarzenia();

			// Assigning the field directly bypasses the TypSchodow setter, so no PropsChanged is
			// raised while restoring.
			m_TypSchodow = (enTypSchodow)Convert.ToInt32(ht["this.TypSchodow"]);

			// Only the first flight is rebuilt from the table. A missing key gives null from the
			// Hashtable, and Convert turns null into 0 or false, so absent entries restore as zero
			// values or the first enum member.
			Biegi.Add(new Bieg2D(Convert.ToSingle(ht["((Bieg2D)this.Biegi[0]).Szerokosc"]),
				Convert.ToInt32(ht["((Bieg2D)this.Biegi[0]).LiczbaStopni"]),
				new Stopien2D(Convert.ToSingle(ht["((Bieg2D)this.Biegi[0]).Stopien.Wysokosc"]), Convert.ToSingle(ht["((Bieg2D)this.Biegi[0]).Stopien.Szerokosc"]))));
			Biegi[0].BlokadaKalkulatora = (enBlokadaKalkulatora)Convert.ToInt32(ht["((Bieg2D)this.Biegi[0]).BlokadaKalkulatora"]);
			// Biegi[Biegi.Count - 1] is the flight just added. Its events are subscribed after
			// construction, so values passed to its constructor do not trigger the handlers.
			Biegi[Biegi.Count - 1].ValueChanged += new EventHandler(Bieg2D_OnValueChanged);
			Biegi[Biegi.Count - 1].LiczbaStopniChanged += new EventHandler(Bieg2D_OnLiczbaStopniChanged);

			Porecze.JednWystep = Convert.ToBoolean(ht["Porecze.JednWystep"]);
			Porecze.UkryjLinie = Convert.ToBoolean(ht["Porecze.UkryjLinie"]);
			// The left offset key applies to handrail 0 and the right offset key to handrail 1,
			// matching the loop index x.
			string[] krawPoreczy = { "OdstepOsiOdKrawLewej", "OdstepOsiOdKrawPrawej" };
			for (int x = 0; x < 2; x++)
			{
				string p = "((Porecz2D)this.Porecze.PoreczeCollection[" + x.ToString() + "]).";
				Porecze.PoreczeCollection.Insert(x, new Porecz2D(Convert.ToBoolean(ht[p + "Pokaz"]), x,
					Convert.ToSingle(ht[p + krawPoreczy[x]]), Convert.ToSingle(ht[p + "WystepPozaKrawGorna"]),
					Convert.ToSingle(ht[p + "WystepPozaKrawDolna"]), (enTypLBiegu)Convert.ToInt32(ht[p + "SposobRysowania"]),
					new Uchwyt2D(Convert.ToSingle(ht[p + "Uchwyt.Grubosc"]), (enTypUchwytuPoreczy)Convert.ToInt32(ht[p + "Uchwyt.TypUchwytu"]))));
				Porecze.PoreczeCollection[x].ValueChanged += new EventHandler(data_OnValueChanged);
				Porecze.PoreczeCollection[x].PropsChanged += new PropsEventHandler(data_OnPropsChanged);
			}

			Policzki.JednWystep = Convert.ToBoolean(ht["Policzki.JednWystep"]);
			// wartości policzków ustawiane bez walidacji (jak w konstruktorze deserializacji) -
			// walidator policzków odwołuje się do obu policzków, a drugi jeszcze nie istnieje
			Validator.IsValidating = true;
			for (int x = 0; x < 2; x++)
			{
				string p = "((Policzek2D)this.Policzki.PoliczkiCollection[" + x.ToString() + "]).";
				Policzki.PoliczkiCollection.Insert(x, new Policzek2D());
				Policzki.PoliczkiCollection[x].Pokaz = Convert.ToBoolean(ht[p + "Pokaz"]);
				Policzki.PoliczkiCollection[x].Grubosc = Convert.ToSingle(ht[p + "Szerokosc"]);
				// Policzek 0 takes its outer offset from the left key, and policzek 1 takes its
				// inner offset from the right key. The stored key Szerokosc feeds Grubosc.
				if (x == 0)
					Policzki.PoliczkiCollection[x].OdstepOsiOdKrawZewn = Convert.ToSingle(ht[p + "OdstepOsiOdKrawLewej"]);
				else
					Policzki.PoliczkiCollection[x].OdstepOsiOdKrawWewn = Convert.ToSingle(ht[p + "OdstepOsiOdKrawPrawej"]);
				Policzki.PoliczkiCollection[x].WystepPozaKrawGorna = Convert.ToSingle(ht[p + "WystepPozaKrawGorna"]);
				Policzki.PoliczkiCollection[x].WystepDolny = Convert.ToSingle(ht[p + "WystepPozaKrawDolna"]);
				Policzki.PoliczkiCollection[x].SposobRysowania = (enTypLBiegu)Convert.ToInt32(ht[p + "SposobRysowania"]);
				Policzki.PoliczkiCollection[x].ValueChanged += new EventHandler(data_OnValueChanged);
			}
			// This must be reset, because every setter that checks IsValidating would otherwise
			// keep skipping PropsChanged after loading.
			Validator.IsValidating = false;

			// The object initializer runs after the constructor, and ValueChanged is subscribed
			// only afterwards, so neither these values nor the initializer assignments reach
			// LiniaBiegu2D_OnValueChanged.
			LiniaBiegu = new LiniaBiegu2D(Convert.ToBoolean(ht["this.LiniaBiegu.Pokaz"]),
				(enTypLBiegu)Convert.ToInt32(ht["this.LiniaBiegu.SposobRysowania"]),
				new GrotStrzalki2D((enGrotStrzalki)Convert.ToInt32(ht["this.LiniaBiegu.GrotStrzalki.Typ"]),
					Convert.ToSingle(ht["this.LiniaBiegu.GrotStrzalki.Szerokosc"]), Convert.ToSingle(ht["this.LiniaBiegu.GrotStrzalki.Wysokosc"]),
					Convert.ToBoolean(ht["this.LiniaBiegu.GrotStrzalki.Wypelnienie"]), Convert.ToInt32(ht["this.LiniaBiegu.GrotStrzalki.KolorWypelnienia"])),
				new PunktZaczepienia2D(Convert.ToSingle(ht["this.LiniaBiegu.PunktZaczepienia.Promien"]),
					Convert.ToBoolean(ht["this.LiniaBiegu.PunktZaczepienia.Wypelnienie"]), Convert.ToInt32(ht["this.LiniaBiegu.PunktZaczepienia.KolorWypelnienia"])))
			{
				SymetrycznieWgBiegu = Convert.ToBoolean(ht["this.LiniaBiegu.SymetrycznieWgBiegu"]),
				OdstepOdKrawZewn = Convert.ToSingle(ht["this.LiniaBiegu.OdstepOdKrawLewej"]),
				OdstepOdKrawWewn = Convert.ToSingle(ht["this.LiniaBiegu.OdstepOdKrawPrawej"])
			};
			LiniaBiegu.ValueChanged += new EventHandler(LiniaBiegu2D_OnValueChanged);

			// As with LiniaBiegu, the initializer values are set before the handler is attached,
			// so restoring raises nothing through LiniePrzekroju2D_OnValueChanged.
			LiniePrzekroju = new LiniePrzekroju2D(Convert.ToBoolean(ht["this.LiniePrzekroju.Pokaz"]),
				(enTypPrzekroju)Convert.ToInt32(ht["this.LiniePrzekroju.Typ"]), Convert.ToSingle(ht["this.LiniePrzekroju.PoziomPrzekroju"]),
				Convert.ToSingle(ht["this.LiniePrzekroju.KatLiniiWrzucie"]), Convert.ToSingle(ht["this.LiniePrzekroju.OdstepMiedzyLiniami"]),
				Convert.ToSingle(ht["this.LiniePrzekroju.WystepPozaKrawBoczna"]))
			{
				OdstepPktuBazowego = Convert.ToSingle(ht["this.LiniePrzekroju.OdstepPktuBazowego"]),
				PolozenieWgBiegu = (enPolozenieLPrzekr)Convert.ToInt32(ht["this.LiniePrzekroju.PolozenieWgBiegu"]),
				TypLiniiPrzerywanej = Convert.ToString(ht["this.LiniePrzekroju.TypLiniiPrzerywanej"])
			};
			LiniePrzekroju.ValueChanged += new EventHandler(LiniePrzekroju2D_OnValueChanged);

			// The curve tensions are not stored in the table and are fixed at 0.1.
			// RysujPoliczekWgMinBBox passes them to DrawCurve for the upper and lower stringer
			// edges.
			CurveTension_KrawDolnaPol = 0.1f;
			CurveTension_KrawGornaPol = 0.1f;
			Podglad.ValueChanged += new EventHandler(Podglad2D_OnValueChanged);
			// This runs last, once every element is restored, so that the derived values (height,
			// step count, length and so on) are computed from the complete data.
			AktualizujDane();
		}

		/// <summary>
		/// Podłączenie walidatora i obsługi zdarzeń wspólne dla wszystkich konstruktorów
		/// (tak jak w konstruktorze deserializacji).
		/// </summary>
		private void PodlaczZdarzenia()
		{
			dataValidator.Data = this;
			// A method group must match EventHandler, so this binds an OnValueChanged overload
			// taking (object, EventArgs), not the single-argument raiser above.
			ValueChanged += OnValueChanged;
			Policzki.PropsChanged += data_OnPropsChanged;
			// Zabieg2D, Bieg2D and Spocznik2D are type names here, so these are static events.
			// Each new Schody2D instance adds one more handler to the same shared event.
			Zabieg2D.PropsChanged += data_OnPropsChanged;
			Bieg2D.PropsChanged += data_OnPropsChanged;
			Spocznik2D.PropsChanged += data_OnPropsChanged;
			// In print mode with manual scale, RysujPoliczekWgMinBBox reads Wydruki[SelIndex] from
			// this object.
			UstawieniaWydruku = new cUstawieniaWydruku(this);
		}

		#endregion

		#region --- dane schodów ---

		protected enTypSchodow m_TypSchodow;
		public enTypSchodow TypSchodow
		{
			get { return m_TypSchodow; }
			set
			{
				// Assigning the current value again changes nothing and raises no event.
				if (m_TypSchodow != value)
				{
					m_TypSchodow = value;
					// IsValidating is read through the Validator type, so one shared flag silences
					// notifications for every instance at once.
					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "TypSchodow";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
		}

		protected enKierunekBiegu m_KierunekBiegu = enKierunekBiegu.Prawoskretne;
		public enKierunekBiegu KierunekBiegu
		{
			get { return m_KierunekBiegu; }
			set
			{
				if (m_KierunekBiegu != value)
				{
					m_KierunekBiegu = value;
					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "KierunekBiegu";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
		}

		protected string m_Name = string.Empty;
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		// projekt, do którego należą schody, i otwór w stropie wspólny dla projektu
		public cStairProject myStairProject;
		public cOtworWstropie OS = new cOtworWstropie();

		protected List<Bieg2D> m_Biegi = new List<Bieg2D>();
		/// <summary>
		/// Only the getter is exposed, but callers can still add and remove flights in the returned
		/// list. The Hashtable constructor adds the first flight this way.
		/// </summary>
		public List<Bieg2D> Biegi
		{
			get { return m_Biegi; }
		}

		protected List<Zabieg2D> m_Zabiegi = new List<Zabieg2D>();
		public List<Zabieg2D> Zabiegi
		{
			get { return m_Zabiegi; }
		}

		protected List<Spocznik2D> m_Spoczniki = new List<Spocznik2D>();
		public List<Spocznik2D> Spoczniki
		{
			get { return m_Spoczniki; }
		}

		protected Policzki m_Policzki = new Policzki();
		public Policzki Policzki
		{
			get { return m_Policzki; }
		}

		protected Porecze m_Porecze = new Porecze();
		public Porecze Porecze
		{
			get { return m_Porecze; }
		}

		public LiniaBiegu2D LiniaBiegu;
		public LiniePrzekroju2D LiniePrzekroju;

		protected Opis2D m_Opis = new Opis2D();
		public Opis2D Opis
		{
			get { return m_Opis; }
			// Jak w LiniaBiegu2D.GrotStrzalki: przypisany opis (wspólny z ustawieniami programu) nie jest subskrybowany.
			set { m_Opis = value; }
		}

		protected UstawieniaPodglad2D m_Podglad = new UstawieniaPodglad2D();
		public UstawieniaPodglad2D Podglad
		{
			get { return m_Podglad; }
		}

		public cUstawieniaWydruku UstawieniaWydruku;

		/// <summary>
		/// Tensions passed to DrawCurve when stringer edges are drawn in the curved mode. Higher
		/// values bend the edge more between the points.
		/// </summary>
		public float CurveTension_KrawDolnaPol;
		public float CurveTension_KrawGornaPol;
		/// <summary>
		/// Curved drawing applies only to the L_Zabiegowe and C_* stair types checked in
		/// RysujPoliczekWgMinBBox. All other types draw the plain outline path.
		/// </summary>
		public enTrybRysowaniaKrawPoliczkow TrybRysKrawPoliczkow = enTrybRysowaniaKrawPoliczkow.Krzywoliniowo;

		// wartości wyliczane w AktualizujDane
		protected float m_Wysokosc;
		protected int m_LiczbaStopni;
		protected float m_Dlugosc;
		protected float m_SzerWswietle_Porecze;
		protected float m_PolePowierzchni;

		public float Wysokosc
		{
			get { return m_Wysokosc; }
		}
		public int LiczbaStopni
		{
			get { return m_LiczbaStopni; }
		}
		public float Dlugosc
		{
			get { return m_Dlugosc; }
		}
		public float SzerWswietle_Porecze
		{
			get { return m_SzerWswietle_Porecze; }
		}
		public float PolePowierzchni
		{
			get { return m_PolePowierzchni; }
			// Unlike the other computed values, the area also has a setter, which
			// AktualizujPolePowierzchni can use.
			set { m_PolePowierzchni = value; }
		}

		// indeks poręczy, której dotyczy walidacja
		public int SelectedPorecz;

		// spocznik i zabieg wybrane w panelu konstrukcji schodów C (-1 - żaden)
		public int selSpocznik;
		public int selZabieg;
		// blokady liczb stopni zabiegu wybrane w panelu zabiegu
		public bool blokStoPrzedZab;
		public bool blokStoZab;
		public bool blokStoZaZab;

		#endregion

		#region --- podgląd i wydruk ---

		/// <summary>
		/// In Print mode the drawing uses the full client height. In Preview,
		/// PreviewFormToolbarHeight is subtracted first.
		/// </summary>
		public enTrybRysowania TrybRysowania = enTrybRysowania.Preview;
		public enTypPodgladu TypPodgladu = enTypPodgladu.Rzut;
		public int PreviewFormToolbarHeight;
		/// <summary>
		/// This multiplies the fitted scale, and the product is then clamped between MIN_S and
		/// MAX_S.
		/// </summary>
		public float ZoomFactor = 1.0f;
		public PointF PanOrigin = new PointF(0f, 0f);
		/// <summary>
		/// In print with the manual scale mode, this value replaces the computed scale, and neither
		/// the clamp nor ZoomFactor applies.
		/// </summary>
		public float WspSkalowania = 1.0f;
		protected GraphicsState gsOrigin;
		protected GraphicsState gsPanOrigin;
		// Graphics, na którym zapisano gsOrigin (stan zapisany na innym Graphics nie jest do odtworzenia)
		protected Graphics gsGraphics;
		// obszar, dla którego zapisano gsOrigin (komórki wydruku kilku rysunków na stronę cofają stan sprzed gsOrigin; libgdiplus odtwarza wtedy stan poprzedniej komórki)
		protected Rectangle gsRect;
		// odstęp kolejnych linii wymiarowych
		protected int baseDimLineOffset = cLiniaWymiarowa.OdstepLiniiWym;

		public bool PoliczekAdvView;
		public bool PoliczekAdvView_PreviewBcp;
		public bool PoliczekAdvView_PrintBcp;

		// wybrane elementy w podglądzie
		public int SelIndexStopnia;
		public int SelIndexPodstopnia;
		public int SelIndexPoliczka;
		// wybrane elementy w wydruku
		public int SelIndexStopnia_Print;
		public int SelIndexPodstopnia_Print;
		public int SelIndexPoliczka_Print;
		public int SelIndexFragmPoliczka_Print;
		public int SelIndexArkuszaRzutu_Print;

		// listy elementów: _Disp - do wyświetlenia, _Ext - opis rozszerzony "nr#nazwa#kod#indeks"
		public List<string> ListaStopni_Disp = new List<string>();
		public List<string> ListaStopni_Ext = new List<string>();
		public List<string> ListaStopni_Ext_Print = new List<string>();
		public List<string> ListaPodstopni_Disp = new List<string>();
		public List<string> ListaPodstopni_Ext = new List<string>();
		/// <summary>
		/// The drawing method uses the count of this list. An index above Count - 3 yields an empty
		/// size, and the stringers form two halves of (Count - 2) / 2 entries each.
		/// </summary>
		public List<string> ListaPoliczkow_Disp = new List<string>();
		public List<string> ListaPoliczkow_Ext = new List<string>();
		public List<string> ListaPoliczkow_Ext_Print = new List<string>();
		public List<string> ListaArkuszyRzutu = new List<string>();
		public List<string> ListaArkuszyRzutu_Print = new List<string>();
		public List<cWydrukXL> ListaStopniXL_Print = new List<cWydrukXL>();
		public List<cWydrukXL> ListaPoliczkowXL_Print = new List<cWydrukXL>();
		public cWydrukXL RzutXL;
		public bool IsListaStopni_Ext_Valid;
		public bool IsListaStopni_Ext_Changed;

		// punkty i prostokąty elementów rysowanego fragmentu (policzka)
		public List<PointF> liPolKrawGorna = new List<PointF>();
		public List<PointF> liPolKrawDolna = new List<PointF>();
		/// <summary>
		/// Holds the combined, closed outline (upper edge followed by the reversed lower edge)
		/// before any rotation or scaling.
		/// </summary>
		public List<PointF> liPolKrawAll = new List<PointF>();
		public List<PointF> liPol_KrawPionowa = new List<PointF>();
		public List<PointF> liPol_DimPtsGorne = new List<PointF>();
		public List<PointF> liPol_DimPtsDolne = new List<PointF>();
		public List<RectangleF> liPolStopnie = new List<RectangleF>();
		public List<RectangleF> liPolPodstopnie = new List<RectangleF>();
		/// <summary>
		/// One "angle = area" entry is added for each point pair tested while the smallest bounding
		/// box is searched.
		/// </summary>
		public List<string> liPola = new List<string>();

		#endregion

		#region --- rysowanie: obszary linii przekroju, geometria pomocnicza ---

		// obszary wyznaczone przez linie przekroju: wewnątrz, poniżej i powyżej linii
		protected GraphicsPath gpWewnatrzLP = new GraphicsPath();
		protected GraphicsPath gpPonizejLP = new GraphicsPath();
		protected GraphicsPath gpPowyzejLP = new GraphicsPath();
		// skrajne punkty rysunku (do wymiarowania)
		protected PointF minPt;
		protected PointF maxPt;
		// grubość pióra ścieżki zabiegu
		protected float widthPenSciezka = 1.0f;
		// obiekty (c2dObject) linii biegu i linii przekroju rysowane na końcu rzutu
		protected ArrayList c2dGeometry = new ArrayList();

		/// <summary>
		/// Usuwa z listy kolejne powtarzające się punkty (od końca, aby indeksy pozostały ważne).
		/// </summary>
		protected void DeleteEqualPts(List<PointF> liPts)
		{
			// Only exact float equality with the preceding point counts. Example: [A,A,A,B] gives
			// indexy [1,2]; removing 2 and then 1 leaves [A,B]. An empty or single-point list is
			// left unchanged.
			List<int> indexy = new List<int>();
			for (int i = 1; i < liPts.Count; i++)
			{
				if (liPts[i].Equals(liPts[i - 1]))
				{
					indexy.Add(i);
				}
			}
			for (int i = indexy.Count - 1; i >= 0; i--)
			{
				liPts.RemoveAt(indexy[i]);
			}
		}

		/// <summary>
		/// Porządkuje listę punktów krawędzi przed przycinaniem i rysowaniem - usuwa powtórzenia.
		/// </summary>
		protected void RepairPtsList(List<PointF> liPts)
		{
			// Only duplicate neighbours are removed. Collinear or near-equal points are kept.
			DeleteEqualPts(liPts);
		}

		/// <summary>
		/// Zwraca punkty łamanej równoległej do liPts, odsuniętej o odstep; strona = -1 po prawej
		/// stronie kierunku łamanej (dla łamanej biegnącej w prawo - poniżej), strona = 1 po lewej.
		/// Wierzchołki wewnętrzne leżą na przecięciu odsuniętych odcinków.
		/// </summary>
		protected List<PointF> GetPointsOfPararellLine(List<PointF> liPts, float odstep, int strona)
		{
			List<PointF> retVal = new List<PointF>();
			// With fewer than two points there is no segment to offset, so a copy of the input is
			// returned.
			if (liPts.Count < 2)
			{
				retVal.AddRange(liPts);
				return retVal;
			}

			// odsunięte odcinki
			List<c2dLine> odcinki = new List<c2dLine>();
			for (int i = 1; i < liPts.Count; i++)
			{
				float dx = liPts[i].X - liPts[i - 1].X;
				float dy = liPts[i].Y - liPts[i - 1].Y;
				float dl = (float)Math.Sqrt(dx * dx + dy * dy);
				// The shift is the segment's unit normal times odstep, with its sign set by
				// strona. Example: (0,0)-(10,0) with odstep 2 and strona 1 gives przes (0,2). A
				// zero-length segment gets no shift.
				PointF przes = dl == 0 ? new PointF(0f, 0f) : new PointF(-strona * odstep * dy / dl, strona * odstep * dx / dl);
				odcinki.Add(new c2dLine(new PointF(liPts[i - 1].X + przes.X, liPts[i - 1].Y + przes.Y),
					new PointF(liPts[i].X + przes.X, liPts[i].Y + przes.Y)));
			}

			// The ends are the shifted endpoints, and each inner vertex is one join, so the result
			// has as many points as the input.
			retVal.Add(odcinki[0].StartPt);
			for (int i = 1; i < odcinki.Count; i++)
			{
				PointF pt = new PointF();
				PointF pt2 = new PointF();
				// When the call returns 1, the intersection point in pt becomes the vertex. For
				// any other result, the start of the next shifted segment is used. pt2 is not
				// read.
				if (odcinki[i - 1].IntersectInvinit(odcinki[i], ref pt, ref pt2) == 1)
					retVal.Add(pt);
				else
					retVal.Add(odcinki[i].StartPt);
			}
			retVal.Add(odcinki[odcinki.Count - 1].EndPt);

			return retVal;
		}

		#endregion

		public abstract void AktualizujPolePowierzchni();
		public abstract void AktualizujListeStopni();
		public abstract bool DopasujDoOtworuWstropie();
		/// <summary>
		/// RysujPoliczekWgMinBBox calls this first and then reads liPolKrawGorna, liPolKrawDolna,
		/// liPolStopnie and liPolPodstopnie. Both edge lists need at least one point, because index
		/// 0 of each is read.
		/// </summary>
		protected abstract void ObliczPunktyKrawElem(Rectangle c, Graphics g, int indexFragmPol);
	}
}
