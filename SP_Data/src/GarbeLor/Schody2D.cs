/*
 * Rebuilds a stairs object from serialized data when it is loaded from a file. It first turns the
 * stored program version into a number and stops with a message if that number is 0. It then reads
 * a fixed set of keys in order: one flight with its step, a left and a right handrail, a left and
 * a right stringer, the walking line, the section lines, the calculator limits, two curve tensions
 * and the settings of five printouts. Change handlers for each part are attached only after that
 * part's values are read. AktualizujDane runs last, once every value is in place.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Printing;

namespace GarbeLor
{
	/// <summary>
	/// Klasa stanowiąca podstawowe dane dla schodów 2D.
	/// </summary>
	public abstract partial class Schody2D : ISerializable
	{
		#region --- serializacja ---

		/// <summary>
		/// Konstruktor deserializacji - tworzy nowy obiekt klasy Schody2D deserializacją.
		/// </summary>
		/// <param name="info">Przechowuje wszystkie dane potrzebne do serializacji obiektu.</param>
		/// <param name="context">Określa źródło i miejsca docelowe podczas deserializacji.</param>
		protected Schody2D(SerializationInfo info, StreamingContext context)
		{
			// sprawdz wersję pliku
			string progID = info.GetString("ProgramID");
			// SerializationInfo.GetString throws a SerializationException when a key is absent. So
			// every key read here must exist in the file, except those guarded by the version
			// check further down.
			string progVer = info.GetString("ProgramVersion");
			string progCopyr = info.GetString("CopyrightBy");

			// konwersja numeru wersji programu na wartość liczbową
			var wersja = 0;
			// The version string is split on dots. Its first two parts are joined into one number,
			// so "2.2" gives parts "2" and "2", then "22", then 22. Further parts are ignored, so
			// "2.2.5" also gives 22.
			string[] sep = {"."};
			var splits = progVer.Split(sep, StringSplitOptions.None);
			string version;

			// Joining is textual, not arithmetic. For example, "3.0" gives "30" and "2.10" gives
			// "210", and both later pass the wersja >= 22 check.
			if (splits.Length >= 2)
			{
				// Only the first two parts are used.
				version = splits[0] + splits[1];
			}
			else
			{
				// A string without a dot, such as "2", has one part and falls back to "0", which
				// is rejected below.
				version = "0";
			}

			// Parts that are not digits, such as "a.b", make TryParse fail, and the version is
			// then treated as 0.
			if (!int.TryParse(version.Trim(), out wersja))
			{
				// TryParse already yields 0 on failure. The explicit assignment keeps 0 as the
				// single marker for an unreadable version.
				wersja = 0;
			}

			// A version of 0 is the only rejection case. Negative or very large numbers pass this
			// check.
			if (wersja == 0)
			{
				// The message uses the platform message box, so it appears during loading, before
				// the caller gets the object back.
				MessageBox.Show("Błąd odczytu, nieprawidłowa wersja pliku.", "StairProject");
				// Returning here ends construction before any handlers are attached or data is
				// read. The caller receives an object without the flight, handrails, stringers and
				// other data read below.
				return;
			}

			///////////////////////////

			// określenie zakresów dopuszczalnych mierzonych wielkości

			dataValidator.Data = this;

			// sygnalizowanie zmian zachodzących w schodach
			//////////////////////////////////////////

			ValueChanged += OnValueChanged;

			// propagacja zmian wartości właściwości policzków, zabiegów, biegów i spoczników
			Policzki.PropsChanged += data_OnPropsChanged;
			// Property-change notifications from turns, flights and landings are routed to the
			// same data_OnPropsChanged handler as the stringers. These subscriptions happen before
			// any part is created below.
			Zabieg2D.PropsChanged += data_OnPropsChanged;
			Bieg2D.PropsChanged += data_OnPropsChanged;
			Spocznik2D.PropsChanged += data_OnPropsChanged;

			////////////////// dane obiektu ok. wysokości biegu //////////////

			m_TypSchodow = (enTypSchodow) info.GetInt32("this.TypSchodow");

			// Key names such as "this.Name" are the exact strings stored in the file. Renaming any
			// of them makes older files fail to load with a missing-key exception.
			Name = info.GetString("this.Name");

			// The flight is built from its width, its step count and a step with height and width.
			// The casts to Biegi[0] below assume this newly added flight is the first element of
			// Biegi.
			Biegi.Add(new Bieg2D(info.GetSingle("((Bieg2D)this.Biegi[0]).Szerokosc"),
				info.GetInt32("((Bieg2D)this.Biegi[0]).LiczbaStopni"),
				new Stopien2D(info.GetSingle("((Bieg2D)this.Biegi[0]).Stopien.Wysokosc"), info.GetSingle("((Bieg2D)this.Biegi[0]).Stopien.Szerokosc"))));

			// The comparison uses exact runtime type equality, so only objects whose type is
			// SP_Data.Schody_O itself get validation turned on. Subclasses of Schody_O do not.
			// Validation stays on for the step property assignments that follow.
			if (GetType() == typeof (SP_Data.Schody_O))
			{
				Validator.IsValidating = true;
			}

			((Bieg2D) Biegi[0]).OstStopienNaWysKond = info.GetBoolean("((Bieg2D)this.Biegi[0]).OstStopienNaWysKond");
			((Bieg2D) Biegi[0]).Stopien.SzerokoscPlus = info.GetSingle("((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus");
			((Bieg2D) Biegi[0]).Stopien.GruboscStopnicy = info.GetSingle("((Bieg2D)this.Biegi[0]).Stopien.GruboscStopnicy");
			((Bieg2D) Biegi[0]).Stopien.GruboscPodstopnicy = info.GetSingle("((Bieg2D)this.Biegi[0]).Stopien.GruboscPodstopnicy");
			((Bieg2D) Biegi[0]).Stopien.Nosek = info.GetSingle("((Bieg2D)this.Biegi[0]).Stopien.Nosek");
			((Bieg2D) Biegi[0]).Stopien.IsPodstopnica = info.GetBoolean("((Bieg2D)this.Biegi[0]).Stopien.IsPodstopnica");
			((Bieg2D) Biegi[0]).Stopien.IsIsAisCplusD = info.GetBoolean("((Bieg2D)this.Biegi[0]).Stopien.IsIsAisCplusD");

			// Validation is switched back off before BlokadaKalkulatora and the rest are assigned.
			// Only the step settings above are read with validation on.
			if (GetType() == typeof (SP_Data.Schody_O))
			{
				Validator.IsValidating = false;
			}

			((Bieg2D) Biegi[0]).BlokadaKalkulatora = (enBlokadaKalkulatora) info.GetInt32("((Bieg2D)this.Biegi[0]).BlokadaKalkulatora");

			// rejestracja zdarzenia zmiany liczby stopni
			((Bieg2D) Biegi[Biegi.Count - 1]).ValueChanged += Bieg2D_OnValueChanged;
			((Bieg2D) Biegi[Biegi.Count - 1]).LiczbaStopniChanged += Bieg2D_OnLiczbaStopniChanged;

			///////////////////// dane porecze //////////////////////////////

			Porecze.JednWystep = info.GetBoolean("Porecze.JednWystep");
			// These two handrail flags are set before any handrail is inserted into the
			// collection.
			Porecze.UkryjLinie = info.GetBoolean("Porecze.UkryjLinie");

			////////////////////// poręcz lewa /////////////////////////////
			Porecze.PoreczeCollection.Insert(0, new Porecz2D(info.GetBoolean("((Porecz2D)this.Porecze.PoreczeCollection[0]).Pokaz"),
				0, info.GetSingle("((Porecz2D)this.Porecze.PoreczeCollection[0]).OdstepOsiOdKrawLewej"),
				info.GetSingle("((Porecz2D)this.Porecze.PoreczeCollection[0]).WystepPozaKrawGorna"),
				info.GetSingle("((Porecz2D)this.Porecze.PoreczeCollection[0]).WystepPozaKrawDolna"),
				(enTypLBiegu) info.GetInt32("((Porecz2D)this.Porecze.PoreczeCollection[0]).SposobRysowania"),
				new Uchwyt2D(info.GetSingle("((Porecz2D)this.Porecze.PoreczeCollection[0]).Uchwyt.Grubosc"),
					(enTypUchwytuPoreczy) info.GetInt32("((Porecz2D)this.Porecze.PoreczeCollection[0]).Uchwyt.TypUchwytu"))));

			// wysokość balustrady poręczy zapisywana jest dopiero od wersji 2.2
			if (wersja >= 22)
			{
				// Files with a version below 22, such as "2.1" giving 21, have no balustrade
				// height key. Reading it would throw, so the left handrail keeps the height set by
				// its constructor.
				Porecze.PoreczeCollection[0].WysBalustrady = info.GetSingle("((Porecz2D)this.Porecze.PoreczeCollection[0]).WysBalustrady");
			}

			// Handlers are attached after the constructor and the optional height assignment. This
			// way the values set while loading do not raise data_OnValueChanged for this handrail.
			Porecze.PoreczeCollection[0].ValueChanged += data_OnValueChanged;

			// The handrail also reports property changes through the same handler used for
			// flights, turns and landings.
			Porecze.PoreczeCollection[0].PropsChanged += data_OnPropsChanged;

			////////////////// poręcz prawa /////////////////////////////

			Porecze.PoreczeCollection.Insert(1, new Porecz2D(info.GetBoolean("((Porecz2D)this.Porecze.PoreczeCollection[1]).Pokaz"),
				1, info.GetSingle("((Porecz2D)this.Porecze.PoreczeCollection[1]).OdstepOsiOdKrawPrawej"),
				info.GetSingle("((Porecz2D)this.Porecze.PoreczeCollection[1]).WystepPozaKrawGorna"),
				info.GetSingle("((Porecz2D)this.Porecze.PoreczeCollection[1]).WystepPozaKrawDolna"),
				(enTypLBiegu) info.GetInt32("((Porecz2D)this.Porecze.PoreczeCollection[1]).SposobRysowania"),
				new Uchwyt2D(info.GetSingle("((Porecz2D)this.Porecze.PoreczeCollection[1]).Uchwyt.Grubosc"),
					(enTypUchwytuPoreczy) info.GetInt32("((Porecz2D)this.Porecze.PoreczeCollection[1]).Uchwyt.TypUchwytu"))));

			// The right handrail is inserted at index 1 after the left one at index 0. It follows
			// the same version rule, so files older than version 22 keep its default balustrade
			// height.
			if (wersja >= 22)
			{
				// This reads the key stored under index 1, matching the handrail just inserted at
				// that position.
				Porecze.PoreczeCollection[1].WysBalustrady = info.GetSingle("((Porecz2D)this.Porecze.PoreczeCollection[1]).WysBalustrady");
			}

			// As with the left handrail, the value handler is attached only after all stored
			// values are applied.
			Porecze.PoreczeCollection[1].ValueChanged += data_OnValueChanged;

			// Both handrails now have identical subscriptions, so a change on either side reaches
			// the same two handlers.
			Porecze.PoreczeCollection[1].PropsChanged += data_OnPropsChanged;

			//////////////////// dane policzki //////////////////////////////
			
			Policzki.JednWystep = info.GetBoolean("Policzki.JednWystep");

			////////////////////// policzek lewy /////////////////////////////

			Policzki.PoliczkiCollection.Insert(0, new Policzek2D(info.GetBoolean("((Policzek2D)this.Policzki.PoliczkiCollection[0]).Pokaz"),
				info.GetSingle("((Policzek2D)this.Policzki.PoliczkiCollection[0]).Grubosc"),
				info.GetSingle("((Policzek2D)this.Policzki.PoliczkiCollection[0]).WciecieNaStopnice"),
				info.GetSingle("((Policzek2D)this.Policzki.PoliczkiCollection[0]).Wysokosc"),
				info.GetSingle("((Policzek2D)this.Policzki.PoliczkiCollection[0]).OdstepPionStopKrawGorna"),
				info.GetSingle("((Policzek2D)this.Policzki.PoliczkiCollection[0]).WystepDolny")));

			// Stringers get only a ValueChanged subscription here. Their property changes are
			// covered by the Policzki.PropsChanged subscription made near the top.
			Policzki.PoliczkiCollection[0].ValueChanged += data_OnValueChanged;

			////////////////// policzek prawy /////////////////////////////

			Policzki.PoliczkiCollection.Insert(1, new Policzek2D(info.GetBoolean("((Policzek2D)this.Policzki.PoliczkiCollection[1]).Pokaz"),
				info.GetSingle("((Policzek2D)this.Policzki.PoliczkiCollection[1]).Grubosc"),
				info.GetSingle("((Policzek2D)this.Policzki.PoliczkiCollection[1]).WciecieNaStopnice"),
				info.GetSingle("((Policzek2D)this.Policzki.PoliczkiCollection[1]).Wysokosc"),
				info.GetSingle("((Policzek2D)this.Policzki.PoliczkiCollection[1]).OdstepPionStopKrawGorna"),
				info.GetSingle("((Policzek2D)this.Policzki.PoliczkiCollection[1]).WystepDolny")));

			// The right stringer at index 1 is wired the same way as the left one, after its
			// values are read.
			Policzki.PoliczkiCollection[1].ValueChanged += data_OnValueChanged;

			//////////////////////////// linia biegu ///////////////////////////////

			LiniaBiegu = new LiniaBiegu2D(info.GetBoolean("this.LiniaBiegu.Pokaz"),
				(enTypLBiegu) info.GetInt32("this.LiniaBiegu.SposobRysowania"),
				new GrotStrzalki2D((enGrotStrzalki) info.GetInt32("this.LiniaBiegu.GrotStrzalki.Typ"),
					info.GetSingle("this.LiniaBiegu.GrotStrzalki.Szerokosc"), info.GetSingle("this.LiniaBiegu.GrotStrzalki.Wysokosc"),
					info.GetBoolean("this.LiniaBiegu.GrotStrzalki.Wypelnienie"), info.GetInt32("this.LiniaBiegu.GrotStrzalki.KolorWypelnienia")),
				new PunktZaczepienia2D(info.GetSingle("this.LiniaBiegu.PunktZaczepienia.Promien"),
					info.GetBoolean("this.LiniaBiegu.PunktZaczepienia.Wypelnienie"), info.GetInt32("this.LiniaBiegu.PunktZaczepienia.KolorWypelnienia")))
			{
				// The object initializer runs after the constructor. The values stored under the
				// keys ending in Lewej and Prawej are assigned to OdstepOdKrawZewn and
				// OdstepOdKrawWewn respectively, so those key names must stay as they are for
				// existing files.
				SymetrycznieWgBiegu = info.GetBoolean("this.LiniaBiegu.SymetrycznieWgBiegu"),
				OdstepOdKrawZewn = info.GetSingle("this.LiniaBiegu.OdstepOdKrawLewej"), OdstepOdKrawWewn = info.GetSingle("this.LiniaBiegu.OdstepOdKrawPrawej")
			};
			// The walking line handler is attached after the initializer, so the three values set
			// there do not trigger it.
			LiniaBiegu.ValueChanged += LiniaBiegu2D_OnValueChanged;

			///////////////////// linia przekroju //////////////////////////////

			LiniePrzekroju = new LiniePrzekroju2D(info.GetBoolean("this.LiniePrzekroju.Pokaz"),
				(enTypPrzekroju) info.GetInt32("this.LiniePrzekroju.Typ"), info.GetSingle("this.LiniePrzekroju.PoziomPrzekroju"),
				info.GetSingle("this.LiniePrzekroju.KatLiniiWrzucie"), info.GetSingle("this.LiniePrzekroju.OdstepMiedzyLiniami"),
				info.GetSingle("this.LiniePrzekroju.WystepPozaKrawBoczna"))
			{
				OdstepPktuBazowego = info.GetSingle("this.LiniePrzekroju.OdstepPktuBazowego"),
				PolozenieWgBiegu = (enPolozenieLPrzekr) info.GetInt32("this.LiniePrzekroju.PolozenieWgBiegu"),
				TypLiniiPrzerywanej = info.GetString("this.LiniePrzekroju.TypLiniiPrzerywanej")
			};
			// The section lines follow the same pattern as the walking line: constructor
			// arguments, then the initializer, then the handler.
			LiniePrzekroju.ValueChanged += LiniePrzekroju2D_OnValueChanged;

			////////////////////// kalkulator ///////////////////////

			var kalk = KalkulatorSchodow.Instancja;

			// The calculator values go to the object returned by KalkulatorSchodow.Instancja, not
			// to a field of this stairs object. Loading a file therefore replaces whatever values
			// that object held before.
			kalk.WysKondygnacji = info.GetSingle("this.Kalkulator.WysKondygnacji");
			// The minimum and maximum step height are read as a pair. No check here ensures that
			// the minimum is not larger than the maximum.
			kalk.WysStopnia_MIN = info.GetSingle("this.Kalkulator.WysStopnia_MIN");
			// This value is taken from the file as stored.
			kalk.WysStopnia_MAX = info.GetSingle("this.Kalkulator.WysStopnia_MAX");
			// The step width limits are read the same way as the height limits.
			kalk.SzerStopnia_MIN = info.GetSingle("this.Kalkulator.SzerStopnia_MIN");
			// This value is applied without any range check.
			kalk.SzerStopnia_MAX = info.GetSingle("this.Kalkulator.SzerStopnia_MAX");
			// The bounds for the 2h+s rule are read as stored.
			kalk.Regula2hs_MIN = info.GetSingle("this.Kalkulator.Regula2hs_MIN");
			// This value is applied as read, with no comparison against the minimum.
			kalk.Regula2hs_MAX = info.GetSingle("this.Kalkulator.Regula2hs_MAX");

			///////////////// podglad 2D ////////////////////

			Podglad.ValueChanged += Podglad2D_OnValueChanged;

			///////////////// inne//////////////////////////

			CurveTension_KrawDolnaPol = info.GetSingle("this.CurveTension_KrawDolnaPol");
			// The two curve tensions are plain values with no change handler attached here.
			CurveTension_KrawGornaPol = info.GetSingle("this.CurveTension_KrawGornaPol");

			// ustawienia drukowania
			UstawieniaWydruku = new cUstawieniaWydruku(this);

			// Indexes 0 to 4 are used, so the cUstawieniaWydruku created just above must provide
			// at least five printouts. PrinterSettings is read as a whole serialized object
			// through GetValue, with a cast to the requested type.
			UstawieniaWydruku.Wydruki[0].Document.PrinterSettings =
				(PrinterSettings) info.GetValue("this.UstawieniaWydruku.Wydruki[0].Document.PrinterSettings", typeof (PrinterSettings));
			// DefaultPageSettings is replaced as a whole object. Anything set on the previous page
			// settings is lost.
			UstawieniaWydruku.Wydruki[0].Document.DefaultPageSettings =
				(PageSettings) info.GetValue("this.UstawieniaWydruku.Wydruki[0].Document.DefaultPageSettings", typeof (PageSettings));
			// Margins are assigned after DefaultPageSettings on purpose. Reversing the order would
			// put the margins on the page settings object that is about to be replaced. They are
			// stored under the key ending in Document.Margins.
			UstawieniaWydruku.Wydruki[0].Document.DefaultPageSettings.Margins =
				(Margins) info.GetValue("this.UstawieniaWydruku.Wydruki[0].Document.Margins", typeof (Margins));

			// The remaining printout options are simple values read one key at a time.
			UstawieniaWydruku.Wydruki[0].DrukujLegende = info.GetBoolean("this.UstawieniaWydruku.Wydruki[0].DrukujLegende");
			// This is a boolean flag for the first printout.
			UstawieniaWydruku.Wydruki[0].DrukujOpis = info.GetBoolean("this.UstawieniaWydruku.Wydruki[0].DrukujOpis");
			// The drawings-per-page count is read as an integer with no range check.
			UstawieniaWydruku.Wydruki[0].LiczbaRysunkowNaStrone = info.GetInt32("this.UstawieniaWydruku.Wydruki[0].LiczbaRysunkowNaStrone");
			// This flag is applied exactly as stored.
			UstawieniaWydruku.Wydruki[0].PodzielPonadwymWydruk = info.GetBoolean("this.UstawieniaWydruku.Wydruki[0].PodzielPonadwymWydruk");
			// This is another boolean flag for the first printout.
			UstawieniaWydruku.Wydruki[0].RysujRamke = info.GetBoolean("this.UstawieniaWydruku.Wydruki[0].RysujRamke");
			// The value is read directly from the stored key.
			UstawieniaWydruku.Wydruki[0].RysujSchodyInfo = info.GetBoolean("this.UstawieniaWydruku.Wydruki[0].RysujSchodyInfo");
			// This flag is assigned without any further processing.
			UstawieniaWydruku.Wydruki[0].RysujTabliczke = info.GetBoolean("this.UstawieniaWydruku.Wydruki[0].RysujTabliczke");
			// The scale is a float read as stored. Whether it is used depends on the scale mode
			// read next.
			UstawieniaWydruku.Wydruki[0].Skala = info.GetSingle("this.UstawieniaWydruku.Wydruki[0].Skala");
			// The scale mode integer is cast to the enum without checking that it names a defined
			// value.
			UstawieniaWydruku.Wydruki[0].TrybSkali = (enTrybSkaliWydruku) info.GetInt32("this.UstawieniaWydruku.Wydruki[0].TrybSkali");

			// The second printout repeats the pattern of the first: printer, then page settings,
			// then margins.
			UstawieniaWydruku.Wydruki[1].Document.PrinterSettings =
				(PrinterSettings) info.GetValue("this.UstawieniaWydruku.Wydruki[1].Document.PrinterSettings", typeof (PrinterSettings));
			// This replaces the whole page settings object for printout 1.
			UstawieniaWydruku.Wydruki[1].Document.DefaultPageSettings =
				(PageSettings) info.GetValue("this.UstawieniaWydruku.Wydruki[1].Document.DefaultPageSettings", typeof (PageSettings));
			// The margins must follow the page settings assignment just above.
			UstawieniaWydruku.Wydruki[1].Document.DefaultPageSettings.Margins =
				(Margins) info.GetValue("this.UstawieniaWydruku.Wydruki[1].Document.Margins", typeof (Margins));

			// These are the plain options of printout 1, read in the same order as for printout 0.
			UstawieniaWydruku.Wydruki[1].DrukujLegende = info.GetBoolean("this.UstawieniaWydruku.Wydruki[1].DrukujLegende");
			// This flag is assigned exactly as stored.
			UstawieniaWydruku.Wydruki[1].DrukujOpis = info.GetBoolean("this.UstawieniaWydruku.Wydruki[1].DrukujOpis");
			// This is an integer with no range check.
			UstawieniaWydruku.Wydruki[1].LiczbaRysunkowNaStrone = info.GetInt32("this.UstawieniaWydruku.Wydruki[1].LiczbaRysunkowNaStrone");
			// This flag is applied as read.
			UstawieniaWydruku.Wydruki[1].PodzielPonadwymWydruk = info.GetBoolean("this.UstawieniaWydruku.Wydruki[1].PodzielPonadwymWydruk");
			// This is a boolean flag for printout 1.
			UstawieniaWydruku.Wydruki[1].RysujRamke = info.GetBoolean("this.UstawieniaWydruku.Wydruki[1].RysujRamke");
			// The value is read directly from the stored key.
			UstawieniaWydruku.Wydruki[1].RysujSchodyInfo = info.GetBoolean("this.UstawieniaWydruku.Wydruki[1].RysujSchodyInfo");
			// This flag is assigned without further processing.
			UstawieniaWydruku.Wydruki[1].RysujTabliczke = info.GetBoolean("this.UstawieniaWydruku.Wydruki[1].RysujTabliczke");
			// This is a float scale value.
			UstawieniaWydruku.Wydruki[1].Skala = info.GetSingle("this.UstawieniaWydruku.Wydruki[1].Skala");
			// The enum cast applies to whatever integer is stored.
			UstawieniaWydruku.Wydruki[1].TrybSkali = (enTrybSkaliWydruku) info.GetInt32("this.UstawieniaWydruku.Wydruki[1].TrybSkali");

			// The third printout follows the same order, with margins assigned after the page
			// settings.
			UstawieniaWydruku.Wydruki[2].Document.PrinterSettings =
				(PrinterSettings) info.GetValue("this.UstawieniaWydruku.Wydruki[2].Document.PrinterSettings", typeof (PrinterSettings));
			// This replaces the page settings object for printout 2.
			UstawieniaWydruku.Wydruki[2].Document.DefaultPageSettings =
				(PageSettings) info.GetValue("this.UstawieniaWydruku.Wydruki[2].Document.DefaultPageSettings", typeof (PageSettings));
			// The margins are applied to the page settings just assigned.
			UstawieniaWydruku.Wydruki[2].Document.DefaultPageSettings.Margins =
				(Margins) info.GetValue("this.UstawieniaWydruku.Wydruki[2].Document.Margins", typeof (Margins));

			// Printout 2 options are read in the same order as for the others.
			UstawieniaWydruku.Wydruki[2].DrukujLegende = info.GetBoolean("this.UstawieniaWydruku.Wydruki[2].DrukujLegende");
			// This is a boolean flag.
			UstawieniaWydruku.Wydruki[2].DrukujOpis = info.GetBoolean("this.UstawieniaWydruku.Wydruki[2].DrukujOpis");
			// This is an integer count.
			UstawieniaWydruku.Wydruki[2].LiczbaRysunkowNaStrone = info.GetInt32("this.UstawieniaWydruku.Wydruki[2].LiczbaRysunkowNaStrone");
			// This flag is applied as read.
			UstawieniaWydruku.Wydruki[2].PodzielPonadwymWydruk = info.GetBoolean("this.UstawieniaWydruku.Wydruki[2].PodzielPonadwymWydruk");
			// This flag is taken as stored.
			UstawieniaWydruku.Wydruki[2].RysujRamke = info.GetBoolean("this.UstawieniaWydruku.Wydruki[2].RysujRamke");
			// This is a boolean flag for printout 2.
			UstawieniaWydruku.Wydruki[2].RysujSchodyInfo = info.GetBoolean("this.UstawieniaWydruku.Wydruki[2].RysujSchodyInfo");
			// This flag is assigned without further processing.
			UstawieniaWydruku.Wydruki[2].RysujTabliczke = info.GetBoolean("this.UstawieniaWydruku.Wydruki[2].RysujTabliczke");
			// This is a float scale value.
			UstawieniaWydruku.Wydruki[2].Skala = info.GetSingle("this.UstawieniaWydruku.Wydruki[2].Skala");
			// The stored integer is cast to the enum.
			UstawieniaWydruku.Wydruki[2].TrybSkali = (enTrybSkaliWydruku) info.GetInt32("this.UstawieniaWydruku.Wydruki[2].TrybSkali");

			// The fourth printout uses the same three-step order for its printer and page data.
			UstawieniaWydruku.Wydruki[3].Document.PrinterSettings =
				(PrinterSettings) info.GetValue("this.UstawieniaWydruku.Wydruki[3].Document.PrinterSettings", typeof (PrinterSettings));
			// This replaces the page settings for printout 3.
			UstawieniaWydruku.Wydruki[3].Document.DefaultPageSettings =
				(PageSettings) info.GetValue("this.UstawieniaWydruku.Wydruki[3].Document.DefaultPageSettings", typeof (PageSettings));
			// The margins must come after the page settings assignment above.
			UstawieniaWydruku.Wydruki[3].Document.DefaultPageSettings.Margins =
				(Margins) info.GetValue("this.UstawieniaWydruku.Wydruki[3].Document.Margins", typeof (Margins));

			// Printout 3 options follow in the usual order.
			UstawieniaWydruku.Wydruki[3].DrukujLegende = info.GetBoolean("this.UstawieniaWydruku.Wydruki[3].DrukujLegende");
			// This is a boolean flag.
			UstawieniaWydruku.Wydruki[3].DrukujOpis = info.GetBoolean("this.UstawieniaWydruku.Wydruki[3].DrukujOpis");
			// This is an integer count.
			UstawieniaWydruku.Wydruki[3].LiczbaRysunkowNaStrone = info.GetInt32("this.UstawieniaWydruku.Wydruki[3].LiczbaRysunkowNaStrone");
			// This flag is applied as read.
			UstawieniaWydruku.Wydruki[3].PodzielPonadwymWydruk = info.GetBoolean("this.UstawieniaWydruku.Wydruki[3].PodzielPonadwymWydruk");
			// This flag is taken as stored.
			UstawieniaWydruku.Wydruki[3].RysujRamke = info.GetBoolean("this.UstawieniaWydruku.Wydruki[3].RysujRamke");
			// This is a boolean flag for printout 3.
			UstawieniaWydruku.Wydruki[3].RysujSchodyInfo = info.GetBoolean("this.UstawieniaWydruku.Wydruki[3].RysujSchodyInfo");
			// This flag is assigned without further processing.
			UstawieniaWydruku.Wydruki[3].RysujTabliczke = info.GetBoolean("this.UstawieniaWydruku.Wydruki[3].RysujTabliczke");
			// This is a float scale value.
			UstawieniaWydruku.Wydruki[3].Skala = info.GetSingle("this.UstawieniaWydruku.Wydruki[3].Skala");
			// The stored integer is cast to the enum.
			UstawieniaWydruku.Wydruki[3].TrybSkali = (enTrybSkaliWydruku) info.GetInt32("this.UstawieniaWydruku.Wydruki[3].TrybSkali");

			// The fifth printout, at index 4, is the last one read. Files must contain keys for
			// all five printouts.
			UstawieniaWydruku.Wydruki[4].Document.PrinterSettings =
				(PrinterSettings) info.GetValue("this.UstawieniaWydruku.Wydruki[4].Document.PrinterSettings", typeof (PrinterSettings));
			// This replaces the page settings for printout 4.
			UstawieniaWydruku.Wydruki[4].Document.DefaultPageSettings =
				(PageSettings) info.GetValue("this.UstawieniaWydruku.Wydruki[4].Document.DefaultPageSettings", typeof (PageSettings));
			// The margins are set after the page settings, as for the other printouts.
			UstawieniaWydruku.Wydruki[4].Document.DefaultPageSettings.Margins =
				(Margins) info.GetValue("this.UstawieniaWydruku.Wydruki[4].Document.Margins", typeof (Margins));
			// Printout 4 options are read in the same order as the others.
			UstawieniaWydruku.Wydruki[4].DrukujLegende = info.GetBoolean("this.UstawieniaWydruku.Wydruki[4].DrukujLegende");
			// This is a boolean flag.
			UstawieniaWydruku.Wydruki[4].DrukujOpis = info.GetBoolean("this.UstawieniaWydruku.Wydruki[4].DrukujOpis");
			// This is an integer count.
			UstawieniaWydruku.Wydruki[4].LiczbaRysunkowNaStrone = info.GetInt32("this.UstawieniaWydruku.Wydruki[4].LiczbaRysunkowNaStrone");
			// This flag is applied as read.
			UstawieniaWydruku.Wydruki[4].PodzielPonadwymWydruk = info.GetBoolean("this.UstawieniaWydruku.Wydruki[4].PodzielPonadwymWydruk");
			// This flag is taken as stored.
			UstawieniaWydruku.Wydruki[4].RysujRamke = info.GetBoolean("this.UstawieniaWydruku.Wydruki[4].RysujRamke");
			// This is a boolean flag for printout 4.
			UstawieniaWydruku.Wydruki[4].RysujSchodyInfo = info.GetBoolean("this.UstawieniaWydruku.Wydruki[4].RysujSchodyInfo");
			// This flag is assigned without further processing.
			UstawieniaWydruku.Wydruki[4].RysujTabliczke = info.GetBoolean("this.UstawieniaWydruku.Wydruki[4].RysujTabliczke");
			// This is a float scale value.
			UstawieniaWydruku.Wydruki[4].Skala = info.GetSingle("this.UstawieniaWydruku.Wydruki[4].Skala");
			// The stored integer is cast to the enum.
			UstawieniaWydruku.Wydruki[4].TrybSkali = (enTrybSkaliWydruku) info.GetInt32("this.UstawieniaWydruku.Wydruki[4].TrybSkali");

			// This call comes after every stored value and handler is in place, so it works on the
			// fully loaded state. It is never reached when the version check returned early.
			AktualizujDane();
		}
		#endregion
	}
}
