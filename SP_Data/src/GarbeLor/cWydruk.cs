/*
 * Holds the settings for one printout of a stair drawing and builds the text that goes with it.
 * The settings are the stair data, the PrintDocument sent to the printer, the print type, the
 * scale mode and scale, the number of drawings per page, and flags for the frame, title block and
 * stair-info cell. The constructor registers the PrintPage handler, sets the page margins and
 * chooses defaults from the print type. LoadNazwyWlasciwosciSchodow fills a table that maps stair
 * property names to Polish display labels, and the choice of labels depends on the runtime type of
 * the stair data. The Get…ShortInfo helpers build one-line captions, and the fields at the end
 * hold fonts and page-position state.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using SP_Data;

namespace GarbeLor
{
	/// <summary>
	/// Obiekt klasy cWydruk zawiera zestaw funkcji do wygodnego tworzenia
	/// i konfigurowania dokumentu (obiektu PrintDocument), który wraz z ewentualnie
	/// załączonymi informacjami na temat daty, numerów rysunku i projektu,
	/// przekazywany jest do drukarki.
	/// </summary>
	public partial class cWydruk
	{
		#region Utworzenie obiektu i właściwości 'Data' i 'Document'

		/// <summary>
		/// Assigned only by the constructor and exposed read-only through Data.
		/// LoadNazwyWlasciwosciSchodow and the short-info helpers dereference it, so a null here
		/// makes them throw NullReferenceException.
		/// </summary>
		private Schody2D _data;				// dane
		public Schody2D Data
		{
			get { return _data; }
		}

		/// <summary>
		/// The constructor attaches the PrintPage handler and the margins to the instance created
		/// here. A PrintDocument assigned later through the setter carries neither unless the
		/// caller sets them up.
		/// </summary>
		private PrintDocument m_PrintDocument = new PrintDocument();		// właściwy dokument
		public PrintDocument Document
		{
			get { return m_PrintDocument; }
			set { m_PrintDocument = value; }
		}

		/// <summary>
		/// Set once by the constructor. It decides the default scale, scale mode, drawings per page
		/// and whether the stair-info cell is drawn.
		/// </summary>
		private enTypWydruku m_TypWydruku;					// typ wydruku
		public enTypWydruku TypWydruku
		{
			get { return m_TypWydruku; }
		}

		/// <summary>
		/// The constructor overwrites this initializer. Podstopnie gets Skala, and every other type
		/// gets DopasujDoStrony.
		/// </summary>
		private enTrybSkaliWydruku m_TrybSkali = enTrybSkaliWydruku.DopasujDoStrony;	// tryb ustalany skali wydruku
		public enTrybSkaliWydruku TrybSkali
		{
			get { return m_TrybSkali; }
			set { m_TrybSkali = value; }
		}

		/// <summary>
		/// The constructor resets this to 10, or to 1 for Podstopnie and Zestawienia. The
		/// short-info captions print it as "1:" + Skala only when the scale mode is not
		/// DopasujDoStrony.
		/// </summary>
		private float m_Skala = 10f;				// skala wydruku
		public float Skala
		{
			get { return m_Skala; }
			set { m_Skala = value; }
		}

		private string m_Nazwa = "";				// wewnętrzna nazwa dokumentu,
		// rozszerzenie nazwy na liście wydruków
		public string Nazwa
		{
			get { return m_Nazwa; }
		}

		/// <summary>
		/// The constructor sets this to 4 for Podstopnie and to 1 for every other type.
		/// </summary>
		private int m_LiczbaRysunkowNaStrone = 1;	// ile rysunków jest umieszczonych
		// na jednej stronie (domyślna 1; dotyczy wydruków stopni i podstopni)
		public int LiczbaRysunkowNaStrone
		{
			get { return m_LiczbaRysunkowNaStrone; }
			set { m_LiczbaRysunkowNaStrone = value; }
		}

		private bool m_PodzielPonadwymWydruk = false;
		public bool PodzielPonadwymWydruk
		{
			get { return m_PodzielPonadwymWydruk; }
			set { m_PodzielPonadwymWydruk = value; }
		}

		private bool m_RysujRamke = true;			// rysować ramkę wydruku
		public bool RysujRamke
		{
			get { return m_RysujRamke; }
			set { m_RysujRamke = value; }
		}

		private bool m_RysujTabliczke = true;		// rysować tabliczkę wydruku
		public bool RysujTabliczke
		{
			get { return m_RysujTabliczke; }
			set { m_RysujTabliczke = value; }
		}

		/// <summary>
		/// The initializer is true, but the constructor clears it for every print type except Rzut.
		/// </summary>
		private bool m_RysujSchodyInfo = true;		// rysować komórkę informacji o schodach
		public bool RysujSchodyInfo
		{
			get { return m_RysujSchodyInfo; }
			set { m_RysujSchodyInfo = value; }
		}

		private cKoloryPodgladu _KoloryWydruku = new cKoloryPodgladu();	// kolory drukowania

		/// <summary>
		/// Maps property or enum names to the labels printed for them. Hashtable.Add throws
		/// ArgumentException on a duplicate key, so no key may be added twice in one fill.
		/// </summary>
		private Hashtable htSchodyProps = new Hashtable();

		/// <summary>
		/// Builds the table in a fixed order: stair-type names, general step data, type-specific
		/// entries, stringers and handrails. It reads Data.GetType() and, for C stairs,
		/// Data.TypSchodow.
		/// </summary>
		private void LoadNazwyWlasciwosciSchodow()
		{

			// Clearing first lets the method be called again without Add failing on keys from the
			// previous fill.
			htSchodyProps.Clear();

			// Inne
			htSchodyProps.Add("I_BezSpocznika", "I");
			htSchodyProps.Add("I_ZeSpocznikiem", "I, spocz");
			htSchodyProps.Add("L_ZeSpocznikiem", "L, spocz");
			htSchodyProps.Add("L_Zabiegowe", "L, zab");
			htSchodyProps.Add("U_ZeSpocznikiem", "U, spocz");
			htSchodyProps.Add("U_Zabiegowe", "U, zab");
			htSchodyProps.Add("C_SpocznikSpocznik", "C, spocz+spocz");
			htSchodyProps.Add("C_SpocznikZabieg", "C, spocz+zab");
			htSchodyProps.Add("C_ZabiegSpocznik", "C, zab+spocz");
			htSchodyProps.Add("C_ZabiegZabieg", "C, zab+zab");
			htSchodyProps.Add("O_BezSpocznika", "O");
			htSchodyProps.Add("O_ZeSpocznikiem", "O, spocz");
			htSchodyProps.Add("Lewoskretne", "lewoskręt");
			htSchodyProps.Add("Prawoskretne", "prawoskręt");
			htSchodyProps.Add("NazwaSekcji", "Nazwa sekcji");
			htSchodyProps.Add("TypSchodow", "Typ schodów");
			htSchodyProps.Add("WysKond", "Wysokość kondygnacji");

			// Schody
			htSchodyProps.Add("LiczbaStopni", "Liczba stopni");
			htSchodyProps.Add("WysStopnia", "Wysokość stopnia (H)");
			htSchodyProps.Add("SzerStopnia", "Szerokość stopnia (S)");
			htSchodyProps.Add("SzerBiegu", "Szerokość biegu");
			htSchodyProps.Add("KierBiegu", "Kierunek biegu");
			htSchodyProps.Add("Konstr_DlugoscPlus_A", "Zakładka stopnia (A)");
			htSchodyProps.Add("Konstr_GrubStopnicy_B", "Grubość stopnicy (B)");
			htSchodyProps.Add("Konstr_GrubPodstopnicy_C", "Grubość podstopnicy (C)");
			htSchodyProps.Add("Konstr_Nosek_D", "Nosek stopnicy (D)");
			htSchodyProps.Add("Konstr_Regula2HS", "Reguła 2H+S");

			// The match uses exact type equality rather than "is", so a class derived from
			// Schody_I gets none of these entries. The type checks are also mutually exclusive,
			// which keeps keys such as LiczbaStopniPrzed, shared with Schody_L and Schody_U, from
			// being added twice.
			if (typeof(Schody_I) == Data.GetType())
			{
				htSchodyProps.Add("SzerSpocznika", "Szerokość spocznika");
				htSchodyProps.Add("LiczbaStopniPrzed", "Liczba stopni przed spocznikiem");
				htSchodyProps.Add("LiczbaStopniZa", "Liczba stopni za spocznikiem");
			}

			if (typeof(Schody_L) == Data.GetType())
			{
				htSchodyProps.Add("LiczbaStopniPrzed", "Liczba stopni przed spocznikiem");
				htSchodyProps.Add("LiczbaStopniZa", "Liczba stopni za spocznikiem");
				htSchodyProps.Add("SzerDodPrzedSpocz", "Szer. przed spocznikiem");
				htSchodyProps.Add("SzerDodZaSpocz", "Szer. za spocznikiem");
				htSchodyProps.Add("LiczbaStopniPonizejZabiegu", "Liczba stopni przed zabiegiem");
				htSchodyProps.Add("LiczbaStopniZabiegowych", "Liczba stopni zabiegowych");
				htSchodyProps.Add("LiczbaStopniPowyzejZabiegu", "Liczba stopni za zabiegiem");
				htSchodyProps.Add("SzerStopniaZab", "Szerokość stopnia zabiegowego");
				htSchodyProps.Add("OdstepSzerStopZabOdWewnPol", "Odstęp od wewn. kraw biegu");
			}

			if (typeof(Schody_U) == Data.GetType())
			{
				htSchodyProps.Add("SzerSpocznika", "Szerokość spocznika");
				htSchodyProps.Add("Dusza", "Dusza");
				htSchodyProps.Add("LiczbaStopniPrzed", "Liczba stopni przed spocznikiem");
				htSchodyProps.Add("LiczbaStopniZa", "Liczba stopni za spocznikiem");
				htSchodyProps.Add("SzerDodPrzedSpocz", "Szer. przed spocznikiem");
				htSchodyProps.Add("SzerDodZaSpocz", "Szer. za spocznikiem");
			}

			// For C stairs the entries come from the landing/winder combination of the lower and
			// upper turn. A TypSchodow outside the four listed values adds no C-specific entries.
			if (typeof(Schody_C) == Data.GetType())
			{
				if (Data.TypSchodow == enTypSchodow.C_SpocznikSpocznik)
				{
					htSchodyProps.Add("SpocznikDolny_LiczbaStopniPrzed", "Liczba stopni przed spocz. dolnym");
					htSchodyProps.Add("SpocznikDolny_LiczbaStopniZa", "Liczba stopni za spocz. dolnym");
					htSchodyProps.Add("SpocznikDolny_SzerDodPrzedSpocz", "Szer. przed spocz. dolnym");
					htSchodyProps.Add("SpocznikDolny_SzerDodZaSpocz", "Szer. za spocz. dolnym");

					htSchodyProps.Add("SpocznikGorny_LiczbaStopniPrzed", "Liczba stopni przed spocz. górnym");
					htSchodyProps.Add("SpocznikGorny_LiczbaStopniZa", "Liczba stopni za spocz. górnym");
					htSchodyProps.Add("SpocznikGorny_SzerDodPrzedSpocz", "Szer. przed spocz. górnym");
					htSchodyProps.Add("SpocznikGorny_SzerDodZaSpocz", "Szer. za spocz. górnym");
				}
				else if (Data.TypSchodow == enTypSchodow.C_SpocznikZabieg)
				{
					htSchodyProps.Add("SpocznikDolny_LiczbaStopniPrzed", "Liczba stopni przed spocz. dolnym");
					htSchodyProps.Add("SpocznikDolny_LiczbaStopniZa", "Liczba stopni za spocz. dolnym");
					htSchodyProps.Add("SpocznikDolny_SzerDodPrzedSpocz", "Szer. przed spocz. dolnym");
					htSchodyProps.Add("SpocznikDolny_SzerDodZaSpocz", "Szer. za spocz. dolnym");

					htSchodyProps.Add("ZabiegGorny_LiczbaStopniPonizejZabiegu", "Liczba stopni przed zab. górnym");
					htSchodyProps.Add("ZabiegGorny_LiczbaStopniZabiegowych", "Liczba stopni zab. w zab. górnym");
					htSchodyProps.Add("ZabiegGorny_LiczbaStopniPowyzejZabiegu", "Liczba stopni za zab. górnym");
					htSchodyProps.Add("ZabiegGorny_SzerStopniaZab", "Szer. stopnia zab. (zab. górny)");
					htSchodyProps.Add("ZabiegGorny_OdstepSzerStopZabOdWewnPol", "Odstęp od wewn. kraw biegu (z.g.)");
				}
				else if (Data.TypSchodow == enTypSchodow.C_ZabiegSpocznik)
				{
					htSchodyProps.Add("ZabiegDolny_LiczbaStopniPonizejZabiegu", "Liczba stopni przed zab. dolnym");
					htSchodyProps.Add("ZabiegDolny_LiczbaStopniZabiegowych", "Liczba stopni zab. w zab. dolnym");
					htSchodyProps.Add("ZabiegDolny_LiczbaStopniPowyzejZabiegu", "Liczba stopni za zab. dolnym");
					htSchodyProps.Add("ZabiegDolny_SzerStopniaZab", "Szer. stopnia zab. (zab. dolny)");
					htSchodyProps.Add("ZabiegDolny_OdstepSzerStopZabOdWewnPol", "Odstęp od wewn. kraw biegu (z.d.)");

					htSchodyProps.Add("SpocznikGorny_LiczbaStopniPrzed", "Liczba stopni przed spocz. górnym");
					htSchodyProps.Add("SpocznikGorny_LiczbaStopniZa", "Liczba stopni za spocz. górnym");
					htSchodyProps.Add("SpocznikGorny_SzerDodPrzedSpocz", "Szer. przed spocz. górnym");
					htSchodyProps.Add("SpocznikGorny_SzerDodZaSpocz", "Szer. za spocz. górnym");
				}
				else if (Data.TypSchodow == enTypSchodow.C_ZabiegZabieg)
				{
					htSchodyProps.Add("ZabiegDolny_LiczbaStopniPonizejZabiegu", "Liczba stopni przed zab. dolnym");
					htSchodyProps.Add("ZabiegDolny_LiczbaStopniZabiegowych", "Liczba stopni zab. w zab. dolnym");
					htSchodyProps.Add("ZabiegDolny_LiczbaStopniPowyzejZabiegu", "Liczba stopni za zab. dolnym");
					htSchodyProps.Add("ZabiegDolny_SzerStopniaZab", "Szer. stopnia zab. (zab. dolny)");
					htSchodyProps.Add("ZabiegDolny_OdstepSzerStopZabOdWewnPol", "Odstęp od wewn. kraw biegu (z.d.)");

					htSchodyProps.Add("ZabiegGorny_LiczbaStopniPonizejZabiegu", "Liczba stopni przed zab. górnym");
					htSchodyProps.Add("ZabiegGorny_LiczbaStopniZabiegowych", "Liczba stopni zab. w zab. górnym");
					htSchodyProps.Add("ZabiegGorny_LiczbaStopniPowyzejZabiegu", "Liczba stopni za zab. górnym");
					htSchodyProps.Add("ZabiegGorny_SzerStopniaZab", "Szer. stopnia zab. (zab. górny)");
					htSchodyProps.Add("ZabiegGorny_OdstepSzerStopZabOdWewnPol", "Odstęp od wewn. kraw biegu (z.g.)");
				}
			}

			// Schody_O entries describe the curved run (radii, winder width, angles). These
			// replace the landing or winder counts used by the other types.
			if (typeof(Schody_O) == Data.GetType())
			{
				htSchodyProps.Add("PromWewnKrawBiegu", "Promien wewnętrznej kraw. biegu");
				htSchodyProps.Add("PromZewnKrawBiegu", "Promien zewnętrznej kraw. biegu");
				htSchodyProps.Add("SzerStopniaWachl", "Szer. stopnia wachlarzowego");
				htSchodyProps.Add("OdstepSzerStopWachlOdWewnPol", "Odstęp od wewn. kraw biegu");
				htSchodyProps.Add("KatSchodow", "Kąt schodów");
				htSchodyProps.Add("KatStopnia", "Kąt stopnia");
			}

			// wspólne policzki
			htSchodyProps.Add("Policzki_Grubosc", "Grubość policzka");
			htSchodyProps.Add("Policzki_WciecieNaStopnice", "Wpust na stopnicę");
			htSchodyProps.Add("Policzki_Wysokosc", "Wysokość policzka (A)");
			htSchodyProps.Add("Policzki_WysokoscPion", "Wysokość pionowa policzka (B)");
			htSchodyProps.Add("Policzki_OdstepPionStopKrawGorna", "Odstęp policzek - stopnica (C)");
			htSchodyProps.Add("Policzki_WystepDolny", "Występ dolny policzka (D)");
			htSchodyProps.Add("Policzki_KatPoliczka", "Kąt policzka");
			htSchodyProps.Add("Policzki_Info_OdstUkosnyStopKrawDolna", "Odstęp dolny pol. - stopnica");
			htSchodyProps.Add("Policzki_Info_Podstawa", "Szerokość stopki policzka");

			// policzki zewn.
			htSchodyProps.Add("PolZewn_Grubosc", "Grubość policzka zewn.");
			htSchodyProps.Add("PolZewn_WciecieNaStopnice", "Wpust na stopnicę policzka zewn.");
			htSchodyProps.Add("PolZewn_Wysokosc", "Wysokość policzka zewn. (A)");
			htSchodyProps.Add("PolZewn_WysokoscPion", "Wysokość pion. policzka zewn. (B)");
			htSchodyProps.Add("PolZewn_OdstepPionStopKrawGorna", "Odstęp policzek - stopnica (C)");
			htSchodyProps.Add("PolZewn_WystepDolny", "Występ dolny policzka zewn. (D)");
			htSchodyProps.Add("PolZewn_KatPoliczka", "Kąt policzka zewn.");
			htSchodyProps.Add("PolZewn_Info_OdstUkosnyStopKrawDolna", "Odstęp dolny pol. zewn. - stopnica");
			htSchodyProps.Add("PolZewn_Info_Podstawa", "Szerokość stopki policzka zewn.");

			// policzki wewn.
			htSchodyProps.Add("PolWewn_Grubosc", "Grubość policzka wewn.");
			htSchodyProps.Add("PolWewn_WciecieNaStopnice", "Wpust na stopnicę policzka wewn.");
			htSchodyProps.Add("PolWewn_Wysokosc", "Wysokość policzka wewn. (A)");
			htSchodyProps.Add("PolWewn_WysokoscPion", "Wysokość pion. policzka wewn. (B)");
			htSchodyProps.Add("PolWewn_OdstepPionStopKrawGorna", "Odstęp policzek - stopnica (C)");
			htSchodyProps.Add("PolWewn_WystepDolny", "Występ dolny policzka wewn. (D)");
			htSchodyProps.Add("PolWewn_KatPoliczka", "Kąt policzka wewn.");
			htSchodyProps.Add("PolWewn_Info_OdstUkosnyStopKrawDolna", "Odstęp dolny pol. wewn. - stopnica");
			htSchodyProps.Add("PolWewn_Info_Podstawa", "Szerokość stopki policzka wewn.");

			// On a Schody_I the two stringers are labelled left and right, and on every other
			// stair type outer and inner. The same rule applies to the handrails below.
			if (typeof(Schody_I) == Data.GetType())
			{
				htSchodyProps.Add("PolZewn_Pokaz", "Policzek lewy");
				htSchodyProps.Add("PolWewn_Pokaz", "Policzek prawy");
			}
			else
			{
				htSchodyProps.Add("PolZewn_Pokaz", "Policzek zewnętrzny");
				htSchodyProps.Add("PolWewn_Pokaz", "Policzek wewnętrzny");
			}

			// poręcze
			htSchodyProps.Add("Porecze_Grubosc", "Grubość uchwytu poręczy");
			htSchodyProps.Add("Porecze_OdstepOdKraw", "Odstęp od krawędzi");
			htSchodyProps.Add("Porecze_NawisDolny", "Nawis dolny");
			htSchodyProps.Add("Porecze_NawisGorny", "Nawis górny");

			if (typeof(Schody_I) == Data.GetType())
			{
				htSchodyProps.Add("PorZewn_Pokaz", "Poręcz lewa");
				htSchodyProps.Add("PorWewn_Pokaz", "Poręcz prawa");
			}
			else
			{
				htSchodyProps.Add("PorZewn_Pokaz", "Poręcz zewnętrzna");
				htSchodyProps.Add("PorWewn_Pokaz", "Poręcz wewnętrzna");
			}

			// Added last, once for every stair type.
			htSchodyProps.Add("Porecze_WysBalustrady", "Wysokość balustrady");
		}

		#endregion

		#region Właściwości czysto drukowe i kolory w PrintInfo i PrintHorizontal

		/// <summary>
		/// These drawing fields start at fixed defaults: a white dimension-text brush, pan origin
		/// (0,0) and zoom 1.0.
		/// </summary>
		private cKoloryPodgladu bcpKolory = new cKoloryPodgladu();


		private Brush bcpDimLineTextBrush = Brushes.White;
		private PointF bcpPanOrigin = new PointF(0, 0);
		private float bcpZoomFactor = 1.0f;

		public float LineHeight
		{
			get { return m_LineHeight; }
		}
		private float m_LineHeight;

		#endregion

		#region Konstrukcja i funkcje pomocnicze

		/// <summary>
		/// Konstruuje obiekt drukujący 
		/// </summary>
		public cWydruk(Schody2D data, enTypWydruku typWydruku, string nazwa)
		{
			_data = data;
			m_TypWydruku = typWydruku;
			m_Nazwa = nazwa;

			m_PrintDocument.PrintPage +=
				new PrintPageEventHandler(m_PrintDocument_PrintPage);

			// 0.03937008 is inches per millimetre. Multiplied by 100 it gives hundredths of an
			// inch per millimetre, the unit Margins uses.
			float fromMilometerFactor = 100f * 0.03937008f;		// 100 - powiększenie

			// Margins takes left, right, top and bottom. Left is 15 mm → (int)59.055 = 59, and
			// each other side is 10 mm → (int)39.37 = 39, so the int cast truncates.
			m_PrintDocument.PrinterSettings.DefaultPageSettings.Margins = new Margins(
				(int)(15 * fromMilometerFactor), (int)(10 * fromMilometerFactor),
				(int)(10 * fromMilometerFactor), (int)(10 * fromMilometerFactor));

			// Margins is a class, so after this both the printer defaults and the document's own
			// page settings reference the same Margins object. The document's page settings are
			// the ones PrintPage receives.
			m_PrintDocument.DefaultPageSettings.Margins = m_PrintDocument.PrinterSettings.DefaultPageSettings.Margins;

			// Example of the type defaults: Podstopnie ends with Skala = 1, 4 drawings per page,
			// Skala mode and no stair-info cell. Rzut ends with Skala = 10, 1 drawing,
			// DopasujDoStrony and the info cell on.
			m_Skala = 10.0f;						// domyślna skala
			if (m_TypWydruku == enTypWydruku.Podstopnie ||
				m_TypWydruku == enTypWydruku.Zestawienia)
				m_Skala = 1.0f;

			m_LiczbaRysunkowNaStrone = 1;			// domyślna l. rys.
			if (m_TypWydruku == enTypWydruku.Podstopnie)
				m_LiczbaRysunkowNaStrone = 4;

			m_TrybSkali = enTrybSkaliWydruku.DopasujDoStrony;
			if (m_TypWydruku == enTypWydruku.Podstopnie) m_TrybSkali = enTrybSkaliWydruku.Skala;

			if (m_TypWydruku != enTypWydruku.Rzut) m_RysujSchodyInfo = false;
		}

		/// <summary>
		/// Zwraca skróconą informację na temat wydruków stopni
		/// </summary>
		private string GetStopienShortInfo(string sNumStopnia)
		{
			string s = "Stopień " + sNumStopnia;

			cProjektInfo projektInfo = _data.myStairProject.ProjektInfo;

			// In fit-to-page mode the drawn scale is not the Skala value, so "-" is printed
			// instead.
			s += TrybSkali != enTrybSkaliWydruku.DopasujDoStrony ?
				" / 1:" + Skala.ToString() : " / -";
			// Only an empty string gives "-". A null number passes the test and is concatenated as
			// nothing, which leaves " / ".
			s += projektInfo.NrProjektu != string.Empty ?
				" / " + projektInfo.NrProjektu : " / -";
			s += projektInfo.NrRysunku != string.Empty ?
				" / " + projektInfo.NrRysunku : " / -";

			// The date is taken at the moment of the call, in the current culture's short date
			// format.
			s += " / " + DateTime.Now.ToShortDateString();
			return s;
		}

		/// <summary>
		/// Zwraca skróconą informację na temat wydruków podstopni
		/// </summary>
		private string GetPodstopienShortInfo(string sNumStopnia)
		{
			string s = "Podstopień " + sNumStopnia;

			cProjektInfo projektInfo = _data.myStairProject.ProjektInfo;

			s += TrybSkali != enTrybSkaliWydruku.DopasujDoStrony ?
				" / 1:" + Skala.ToString() : " / -";
			s += projektInfo.NrProjektu != string.Empty ?
				" / " + projektInfo.NrProjektu : " / -";
			s += projektInfo.NrRysunku != string.Empty ?
				" / " + projektInfo.NrRysunku : " / -";

			s += " / " + DateTime.Now.ToShortDateString();
			return s;
		}

		/// <summary>
		/// Zwraca skróconą informację na temat wydruków policzków
		/// </summary>
		private string GetPoliczekShortInfo(string sNumPoliczka)
		{
			string s = "Policzek " + sNumPoliczka;

			cProjektInfo projektInfo = _data.myStairProject.ProjektInfo;

			s += TrybSkali != enTrybSkaliWydruku.DopasujDoStrony ?
				" / 1:" + Skala.ToString() : " / -";
			s += projektInfo.NrProjektu != string.Empty ?
				" / " + projektInfo.NrProjektu : " / -";
			s += projektInfo.NrRysunku != string.Empty ?
				" / " + projektInfo.NrRysunku : " / -";

			s += " / " + DateTime.Now.ToShortDateString();
			return s;
		}

		/// <summary>
		/// Zwraca skróconą informację na temat wydruków rzutów
		/// </summary>
		private string GetRzutShortInfo(string sNumArkusza)
		{
			string s = "Rzut " + sNumArkusza;

			cProjektInfo projektInfo = _data.myStairProject.ProjektInfo;

			s += TrybSkali != enTrybSkaliWydruku.DopasujDoStrony ?
				" / 1:" + Skala.ToString() : " / -";
			s += projektInfo.NrProjektu != string.Empty ?
				" / " + projektInfo.NrProjektu : " / -";
			s += projektInfo.NrRysunku != string.Empty ?
				" / " + projektInfo.NrRysunku : " / -";

			s += " / " + DateTime.Now.ToShortDateString();
			return s;
		}

		#endregion

		#region Listy z opisem właściwości

		#region Lista z właściwościami stopni

		/// <summary>
		/// These three lists start empty and are kept per instance.
		/// </summary>
		private List<cListRow> liZestStopni = new List<cListRow>();

		#endregion

		#region Lista z właściwościami podstopni

		private List<cListRow> liZestPodstopni = new List<cListRow>();

		#endregion

		#region Lista z właściwościami policzków

		private List<cListRow> liZestPoliczkow = new List<cListRow>();

		#endregion

		#endregion

		#region Właściwości czcionek

		/// <summary>
		/// Sizes are in points: 12 bold for the title, 9 bold for the subtitle and 8 for body text.
		/// Each Font is created once per cWydruk and held for its lifetime.
		/// </summary>
		private Font fntTytul = new Font("Arial", 12, FontStyle.Bold);
		private Font fntPodtytul = new Font("Arial", 9, FontStyle.Bold);
		private Font fntTekst = new Font("Arial", 8);
		public bool DrukujLegende = true;

		#endregion

		#region Przygotowanie danych stopnia, podstopnia, policzka, rzutu

		private float wysPolaTabelki = 23.622047f;

		// pozycje

		private int pageNumber;
		/// <summary>
		/// As instance fields, these page counters and positions keep their values between the
		/// PrintPage events raised for successive pages. They also carry over into a later print of
		/// the same object unless they are reset.
		/// </summary>
		private int pagesCount;
		private int rows;
		private int columns;
		private int currRow;
		private int currColumn;
		private int rowsCount;
		/// <summary>
		/// Unlike DrukujLegende, which starts true, this flag defaults to false.
		/// </summary>
		public bool DrukujOpis;
		private float currY;
		private float offsetY;

		#endregion
	}
}
