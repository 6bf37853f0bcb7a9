/*
 * Writes the object's settings into a SerializationInfo under fixed string keys, and sends size
 * and drawing requests for a selected step, riser or stringer to the handler that matches a type
 * code in a text descriptor. Each descriptor is split on '#': the first field is split again on
 * '.' to get the run number, the third field holds a code (STD, SPO, ZAB or OST) and the fourth
 * holds an integer index that is passed on. The drawing mode decides whether the preview lists and
 * indexes or the print ones are read. Several virtual methods here return two zero sizes and leave
 * the real measuring and drawing to derived classes.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Permissions;
using meldeFen;

namespace GarbeLor
{
    /// <summary>Klasa schodów - stanowi reprezentację abstrakcyjną rysunków 2D i 3D.
    /// Rodzic dla wszystkich klas schodów.</summary>
	public abstract partial class Schody2D : ISerializable
	{
        /// <summary>Serializacja obiektu.</summary>
        /// <param name="info">Klasa przechowująca kolejne wartości w procesie serializacji.</param>
        /// <param name="context">Parametr opisuje kontekst (miejsce docelowe) w którym będą zapisywane dane podczas serializacji obiektu.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The first three entries identify the program that wrote the stream, using the
            // company, product and version values that Application reads from the assembly
            // attributes.
            info.AddValue("ProgramID", Application.CompanyName + " " + Application.ProductName);
            info.AddValue("ProgramVersion", Application.ProductVersion.ToString());
            // Every saved object carries this fixed text. It does not depend on the object's
            // state.
            info.AddValue("CopyrightBy", "Example Author, 000000, Exampleland, Exampletown");

            // Each key copies the text of the expression that supplies its value. Whatever reads
            // the data back must ask for exactly these key strings, and AddValue throws a
            // SerializationException if the same name is added twice.
            info.AddValue("this.TypSchodow", TypSchodow);
            info.AddValue("this.Name", Name);

            #region Biegi
            // Only the first run, Biegi[0], is saved. The cast throws InvalidCastException if that
            // element is not a Bieg2D, and an empty collection fails before anything from the runs
            // is written.
            info.AddValue("((Bieg2D)this.Biegi[0]).Szerokosc", ((Bieg2D)Biegi[0]).Szerokosc);
            info.AddValue("((Bieg2D)this.Biegi[0]).LiczbaStopni", ((Bieg2D)Biegi[0]).LiczbaStopni);

            // The nested step settings are flattened into one key per property, so renaming a
            // property here means changing the matching key on the reading side too.
            info.AddValue("((Bieg2D)this.Biegi[0]).Stopien.Wysokosc", ((Bieg2D)Biegi[0]).Stopien.Wysokosc);
            info.AddValue("((Bieg2D)this.Biegi[0]).Stopien.Szerokosc", ((Bieg2D)Biegi[0]).Stopien.Szerokosc);
            info.AddValue("((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus", ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus);
            info.AddValue("((Bieg2D)this.Biegi[0]).Stopien.GruboscStopnicy", ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy);
            info.AddValue("((Bieg2D)this.Biegi[0]).Stopien.GruboscPodstopnicy", ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy);  
            info.AddValue("((Bieg2D)this.Biegi[0]).Stopien.Nosek", ((Bieg2D)Biegi[0]).Stopien.Nosek);
            info.AddValue("((Bieg2D)this.Biegi[0]).Stopien.IsPodstopnica", ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica);
            info.AddValue("((Bieg2D)this.Biegi[0]).Stopien.IsIsAisCplusD", ((Bieg2D)Biegi[0]).Stopien.IsIsAisCplusD);
            info.AddValue("((Bieg2D)this.Biegi[0]).OstStopienNaWysKond", ((Bieg2D)Biegi[0]).OstStopienNaWysKond);

            // BlokadaKalkulatora is saved with the run so that the calculator lock state comes
            // back together with the run's dimensions.
            info.AddValue("((Bieg2D)this.Biegi[0]).BlokadaKalkulatora", ((Bieg2D)Biegi[0]).BlokadaKalkulatora);
            #endregion

            #region Porecze
            // The settings for the handrail group as a whole are written first, then the handrails
            // at indexes 0 and 1. PoreczeCollection must therefore hold at least two items.
            info.AddValue("Porecze.JednWystep", this.Porecze.JednWystep);
            info.AddValue("Porecze.UkryjLinie", this.Porecze.UkryjLinie);

            // The keys contain the text "(Porecz2D)", but the value is read straight from the
            // collection item without a cast. The key is only a label.
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[0]).Pokaz", this.Porecze.PoreczeCollection[0].Pokaz);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[0]).OdstepOsiOdKrawLewej", this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[0]).WystepPozaKrawGorna", this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[0]).WystepPozaKrawDolna", this.Porecze.PoreczeCollection[0].WystepPozaKrawDolna);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[0]).SposobRysowania", this.Porecze.PoreczeCollection[0].SposobRysowania);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[0]).Uchwyt.Grubosc", this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[0]).Uchwyt.TypUchwytu", this.Porecze.PoreczeCollection[0].Uchwyt.TypUchwytu);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[0]).WysBalustrady", this.Porecze.PoreczeCollection[0].WysBalustrady);
            //------------------------
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[1]).Pokaz", this.Porecze.PoreczeCollection[1].Pokaz);
            // The second handrail saves its axis distance from the right edge where the first one
            // saves the distance from the left edge. That is the only key that differs between the
            // two handrail blocks.
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[1]).OdstepOsiOdKrawPrawej", this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[1]).WystepPozaKrawGorna", this.Porecze.PoreczeCollection[1].WystepPozaKrawGorna);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[1]).WystepPozaKrawDolna", this.Porecze.PoreczeCollection[1].WystepPozaKrawDolna);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[1]).SposobRysowania", this.Porecze.PoreczeCollection[1].SposobRysowania);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[1]).Uchwyt.Grubosc", this.Porecze.PoreczeCollection[1].Uchwyt.Grubosc);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[1]).Uchwyt.TypUchwytu", this.Porecze.PoreczeCollection[1].Uchwyt.TypUchwytu);
            info.AddValue("((Porecz2D)this.Porecze.PoreczeCollection[1]).WysBalustrady", this.Porecze.PoreczeCollection[1].WysBalustrady);
            #endregion

            #region Policzki
            // One group-level setting is written for the stringers, then the same six fields for
            // stringers 0 and 1. PoliczkiCollection must have at least two entries.
            info.AddValue("Policzki.JednWystep", this.Policzki.JednWystep);
            //----------------------------------
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[0]).Pokaz", this.Policzki.PoliczkiCollection[0].Pokaz);
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[0]).Grubosc", this.Policzki.PoliczkiCollection[0].Grubosc);
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[0]).WciecieNaStopnice", this.Policzki.PoliczkiCollection[0].WciecieNaStopnice);
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[0]).Wysokosc", this.Policzki.PoliczkiCollection[0].Wysokosc); 
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[0]).OdstepPionStopKrawGorna", this.Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna);
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[0]).WystepDolny", this.Policzki.PoliczkiCollection[0].WystepDolny);
            //------------------------
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[1]).Pokaz", this.Policzki.PoliczkiCollection[1].Pokaz);
            // Together with the Pokaz line above it, this block mirrors stringer 0 field for
            // field, so the key sets for both sides are identical apart from the index.
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[1]).Grubosc", this.Policzki.PoliczkiCollection[1].Grubosc);
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[1]).WciecieNaStopnice", this.Policzki.PoliczkiCollection[1].WciecieNaStopnice);
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[1]).Wysokosc", this.Policzki.PoliczkiCollection[1].Wysokosc); 
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[1]).OdstepPionStopKrawGorna", this.Policzki.PoliczkiCollection[1].OdstepPionStopKrawGorna);
            info.AddValue("((Policzek2D)this.Policzki.PoliczkiCollection[1]).WystepDolny", this.Policzki.PoliczkiCollection[1].WystepDolny);
            #endregion

            #region LiniaBiegu
            // The walking-line block saves its visibility, drawing style and symmetry flag, then
            // the two edge offsets, the arrowhead and the anchor point.
            info.AddValue("this.LiniaBiegu.Pokaz", this.LiniaBiegu.Pokaz);
            info.AddValue("this.LiniaBiegu.SposobRysowania", this.LiniaBiegu.SposobRysowania);
            info.AddValue("this.LiniaBiegu.SymetrycznieWgBiegu", this.LiniaBiegu.SymetrycznieWgBiegu);
            // The key text says left and right edge, but the values come from OdstepOdKrawZewn and
            // OdstepOdKrawWewn. Reading code has to map these keys back to the outer and inner
            // offsets, not by the key wording.
            info.AddValue("this.LiniaBiegu.OdstepOdKrawLewej", this.LiniaBiegu.OdstepOdKrawZewn);
            info.AddValue("this.LiniaBiegu.OdstepOdKrawPrawej", this.LiniaBiegu.OdstepOdKrawWewn);
            
            // The arrowhead is stored as five separate values: type, width, height, fill flag and
            // fill colour.
            info.AddValue("this.LiniaBiegu.GrotStrzalki.Typ", this.LiniaBiegu.GrotStrzalki.Typ);
            info.AddValue("this.LiniaBiegu.GrotStrzalki.Szerokosc", this.LiniaBiegu.GrotStrzalki.Szerokosc);
            info.AddValue("this.LiniaBiegu.GrotStrzalki.Wysokosc", this.LiniaBiegu.GrotStrzalki.Wysokosc);
            info.AddValue("this.LiniaBiegu.GrotStrzalki.Wypelnienie", this.LiniaBiegu.GrotStrzalki.Wypelnienie);
            info.AddValue("this.LiniaBiegu.GrotStrzalki.KolorWypelnienia", this.LiniaBiegu.GrotStrzalki.KolorWypelnienia);
            
            // The anchor point stores only a radius and its fill. Unlike the arrowhead, it has no
            // type or size pair.
            info.AddValue("this.LiniaBiegu.PunktZaczepienia.Promien", this.LiniaBiegu.PunktZaczepienia.Promien);
            info.AddValue("this.LiniaBiegu.PunktZaczepienia.Wypelnienie", this.LiniaBiegu.PunktZaczepienia.Wypelnienie);
            info.AddValue("this.LiniaBiegu.PunktZaczepienia.KolorWypelnienia", this.LiniaBiegu.PunktZaczepienia.KolorWypelnienia);
            #endregion

            #region LiniePrzekroju
            // The section-line settings are stored flat under the LiniePrzekroju prefix, with one
            // key per property.
            info.AddValue("this.LiniePrzekroju.Pokaz", this.LiniePrzekroju.Pokaz);
            info.AddValue("this.LiniePrzekroju.Typ", this.LiniePrzekroju.Typ);
            info.AddValue("this.LiniePrzekroju.PoziomPrzekroju", this.LiniePrzekroju.PoziomPrzekroju);
            info.AddValue("this.LiniePrzekroju.KatLiniiWrzucie", this.LiniePrzekroju.KatLiniiWrzucie);
            info.AddValue("this.LiniePrzekroju.OdstepMiedzyLiniami", this.LiniePrzekroju.OdstepMiedzyLiniami);
            info.AddValue("this.LiniePrzekroju.WystepPozaKrawBoczna", this.LiniePrzekroju.WystepPozaKrawBoczna);
            info.AddValue("this.LiniePrzekroju.OdstepPktuBazowego", this.LiniePrzekroju.OdstepPktuBazowego);
            info.AddValue("this.LiniePrzekroju.PolozenieWgBiegu", this.LiniePrzekroju.PolozenieWgBiegu);
            info.AddValue("this.LiniePrzekroju.TypLiniiPrzerywanej", this.LiniePrzekroju.TypLiniiPrzerywanej);
            #endregion

            #region Kalkulator
            // The calculator values come from the shared Instancja object, not from this object.
            // Each save writes whatever that shared instance holds at the moment of saving, even
            // though the keys are labelled this.Kalkulator.
            KalkulatorSchodow k = KalkulatorSchodow.Instancja;

            // The storey height is followed by min/max pairs for step height, step width and the
            // 2h+s rule. Each bound has its own key.
            info.AddValue("this.Kalkulator.WysKondygnacji", k.WysKondygnacji);
            info.AddValue("this.Kalkulator.WysStopnia_MIN", k.WysStopnia_MIN);
            info.AddValue("this.Kalkulator.WysStopnia_MAX", k.WysStopnia_MAX);
            info.AddValue("this.Kalkulator.SzerStopnia_MIN", k.SzerStopnia_MIN);
            info.AddValue("this.Kalkulator.SzerStopnia_MAX", k.SzerStopnia_MAX);
            info.AddValue("this.Kalkulator.Regula2hs_MIN", k.Regula2hs_MIN);
            info.AddValue("this.Kalkulator.Regula2hs_MAX", k.Regula2hs_MAX);
            #endregion

            // View state is saved as well: the zoom factor, the pan origin, the preview type and
            // the stringer view flag.
            info.AddValue("this.ZoomFactor", ZoomFactor);
            // The three-argument AddValue overload records PointF as the declared type of this
            // entry.
            info.AddValue("this.PanOrigin", PanOrigin, typeof(PointF));
            info.AddValue("this.TypPodgladu", TypPodgladu);
            info.AddValue("this.PoliczekAdvView", this.PoliczekAdvView);

            // The two curve tension values, for the lower and upper edges, are stored as given,
            // with no range check here.
            info.AddValue("this.CurveTension_KrawDolnaPol", CurveTension_KrawDolnaPol);
            info.AddValue("this.CurveTension_KrawGornaPol", CurveTension_KrawGornaPol);

            #region [Wydruki]
            // Five print configurations are written, at Wydruki indexes 0 to 4, each with the same
            // twelve keys. The collection must hold at least five entries, and any entries past
            // index 4 are not saved.
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].Document.PrinterSettings", this.UstawieniaWydruku.Wydruki[0].Document.PrinterSettings);
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].Document.DefaultPageSettings", this.UstawieniaWydruku.Wydruki[0].Document.DefaultPageSettings);
            // The margins get their own key even though they are read from DefaultPageSettings,
            // which is also stored in full on the line above.
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].Document.Margins", this.UstawieniaWydruku.Wydruki[0].Document.DefaultPageSettings.Margins);
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].DrukujLegende", this.UstawieniaWydruku.Wydruki[0].DrukujLegende);
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].DrukujOpis", this.UstawieniaWydruku.Wydruki[0].DrukujOpis);
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].LiczbaRysunkowNaStrone", this.UstawieniaWydruku.Wydruki[0].LiczbaRysunkowNaStrone);
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].PodzielPonadwymWydruk", this.UstawieniaWydruku.Wydruki[0].PodzielPonadwymWydruk);
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].RysujRamke", this.UstawieniaWydruku.Wydruki[0].RysujRamke);
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].RysujSchodyInfo", this.UstawieniaWydruku.Wydruki[0].RysujSchodyInfo);
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].RysujTabliczke", this.UstawieniaWydruku.Wydruki[0].RysujTabliczke);
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].Skala", this.UstawieniaWydruku.Wydruki[0].Skala);
            info.AddValue("this.UstawieniaWydruku.Wydruki[0].TrybSkali", this.UstawieniaWydruku.Wydruki[0].TrybSkali);
            // The block for index 1 repeats the key pattern of index 0 with only the index in the
            // key text changed. The same holds for indexes 2, 3 and 4.
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].Document.PrinterSettings", this.UstawieniaWydruku.Wydruki[1].Document.PrinterSettings);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].Document.DefaultPageSettings", this.UstawieniaWydruku.Wydruki[1].Document.DefaultPageSettings);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].Document.Margins", this.UstawieniaWydruku.Wydruki[1].Document.DefaultPageSettings.Margins);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].DrukujLegende", this.UstawieniaWydruku.Wydruki[1].DrukujLegende);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].DrukujOpis", this.UstawieniaWydruku.Wydruki[1].DrukujOpis);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].LiczbaRysunkowNaStrone", this.UstawieniaWydruku.Wydruki[1].LiczbaRysunkowNaStrone);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].PodzielPonadwymWydruk", this.UstawieniaWydruku.Wydruki[1].PodzielPonadwymWydruk);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].RysujRamke", this.UstawieniaWydruku.Wydruki[1].RysujRamke);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].RysujSchodyInfo", this.UstawieniaWydruku.Wydruki[1].RysujSchodyInfo);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].RysujTabliczke", this.UstawieniaWydruku.Wydruki[1].RysujTabliczke);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].Skala", this.UstawieniaWydruku.Wydruki[1].Skala);
            info.AddValue("this.UstawieniaWydruku.Wydruki[1].TrybSkali", this.UstawieniaWydruku.Wydruki[1].TrybSkali);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].Document.PrinterSettings", this.UstawieniaWydruku.Wydruki[2].Document.PrinterSettings);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].Document.DefaultPageSettings", this.UstawieniaWydruku.Wydruki[2].Document.DefaultPageSettings);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].Document.Margins", this.UstawieniaWydruku.Wydruki[2].Document.DefaultPageSettings.Margins);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].DrukujLegende", this.UstawieniaWydruku.Wydruki[2].DrukujLegende);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].DrukujOpis", this.UstawieniaWydruku.Wydruki[2].DrukujOpis);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].LiczbaRysunkowNaStrone", this.UstawieniaWydruku.Wydruki[2].LiczbaRysunkowNaStrone);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].PodzielPonadwymWydruk", this.UstawieniaWydruku.Wydruki[2].PodzielPonadwymWydruk);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].RysujRamke", this.UstawieniaWydruku.Wydruki[2].RysujRamke);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].RysujSchodyInfo", this.UstawieniaWydruku.Wydruki[2].RysujSchodyInfo);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].RysujTabliczke", this.UstawieniaWydruku.Wydruki[2].RysujTabliczke);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].Skala", this.UstawieniaWydruku.Wydruki[2].Skala);
            info.AddValue("this.UstawieniaWydruku.Wydruki[2].TrybSkali", this.UstawieniaWydruku.Wydruki[2].TrybSkali);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].Document.PrinterSettings", this.UstawieniaWydruku.Wydruki[3].Document.PrinterSettings);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].Document.DefaultPageSettings", this.UstawieniaWydruku.Wydruki[3].Document.DefaultPageSettings);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].Document.Margins", this.UstawieniaWydruku.Wydruki[3].Document.DefaultPageSettings.Margins);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].DrukujLegende", this.UstawieniaWydruku.Wydruki[3].DrukujLegende);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].DrukujOpis", this.UstawieniaWydruku.Wydruki[3].DrukujOpis);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].LiczbaRysunkowNaStrone", this.UstawieniaWydruku.Wydruki[3].LiczbaRysunkowNaStrone);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].PodzielPonadwymWydruk", this.UstawieniaWydruku.Wydruki[3].PodzielPonadwymWydruk);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].RysujRamke", this.UstawieniaWydruku.Wydruki[3].RysujRamke);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].RysujSchodyInfo", this.UstawieniaWydruku.Wydruki[3].RysujSchodyInfo);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].RysujTabliczke", this.UstawieniaWydruku.Wydruki[3].RysujTabliczke);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].Skala", this.UstawieniaWydruku.Wydruki[3].Skala);
            info.AddValue("this.UstawieniaWydruku.Wydruki[3].TrybSkali", this.UstawieniaWydruku.Wydruki[3].TrybSkali);
            // Index 4 is the last print configuration this method writes.
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].Document.PrinterSettings", this.UstawieniaWydruku.Wydruki[4].Document.PrinterSettings);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].Document.DefaultPageSettings", this.UstawieniaWydruku.Wydruki[4].Document.DefaultPageSettings);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].Document.Margins", this.UstawieniaWydruku.Wydruki[4].Document.DefaultPageSettings.Margins);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].DrukujLegende", this.UstawieniaWydruku.Wydruki[4].DrukujLegende);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].DrukujOpis", this.UstawieniaWydruku.Wydruki[4].DrukujOpis);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].LiczbaRysunkowNaStrone", this.UstawieniaWydruku.Wydruki[4].LiczbaRysunkowNaStrone);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].PodzielPonadwymWydruk", this.UstawieniaWydruku.Wydruki[4].PodzielPonadwymWydruk);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].RysujRamke", this.UstawieniaWydruku.Wydruki[4].RysujRamke);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].RysujSchodyInfo", this.UstawieniaWydruku.Wydruki[4].RysujSchodyInfo);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].RysujTabliczke", this.UstawieniaWydruku.Wydruki[4].RysujTabliczke);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].Skala", this.UstawieniaWydruku.Wydruki[4].Skala);
            info.AddValue("this.UstawieniaWydruku.Wydruki[4].TrybSkali", this.UstawieniaWydruku.Wydruki[4].TrybSkali);
            #endregion
        }

        /// <summary>Rysuje podgląd 2D.</summary>
        /// <param name="c">Obszar klienta.</param>
        /// <param name="g">Grafika, obszar rysowania.</param>
        public virtual SizeF[] RysujPodglad2D(Rectangle c, Graphics g)
        {
            // The base version draws nothing and returns both sizes at their default of zero width
            // and zero height. Being virtual, it can be replaced in a derived class.
            SizeF[] drawingSize_Orig = new SizeF[2]; //[0] -> rysunku, [1] -> wszystkich opisów
            
            return drawingSize_Orig; 
        }
        /// <summary>Podaje wymiary stopnia określonego indeksem indexStopnia.</summary>
        /// <param name="indexStopnia">Indeks stopnia na liście stopni.</param>
        public SizeF[] GetDrawingSize_Stopien(int indexStopnia)
        {
            // This zero-size pair is what the caller gets when the type code in the descriptor
            // matches none of the four known codes.
            SizeF[] drawingSize = new SizeF[2]; //[0] -> rysunku, [1] -> wszystkich opisów
            
            string ext = string.Empty;
            // The index is not checked before the lookup, so callers must pass a value inside
            // ListaStopni_Ext or the indexer throws.
            ext = this.ListaStopni_Ext[indexStopnia];
            
            // For example, a descriptor "2.5#x#ZAB#1" splits into four fields. drawingInfos[0] is
            // "2", the code is "ZAB" and the index is 1, so the call becomes
            // GetDrawingSize_StopienZabiegowy(1, 2). Field [1] is not read here.
            string[] drawingExt = ext.Split(new string[] { "#" }, StringSplitOptions.None);
            string[] drawingInfos = drawingExt[0].Split(new string[] { "." }, StringSplitOptions.None);
            // int.Parse throws FormatException if the part before the first '.' is not a whole
            // number. The run number is parsed for every code, but only the ZAB branch uses it.
            int StopienNrBiegu = int.Parse(drawingInfos[0]);

            // string.Equals compares ordinally and is case-sensitive, so "std" would fall through
            // to the zero-size result.
            if (drawingExt[2].Equals("STD"))
            {
                return GetDrawingSize_StopienProsty();
            }
            else if (drawingExt[2].Equals("SPO"))
            {
                // For SPO the fourth descriptor field picks the landing. A descriptor with fewer
                // than four fields throws IndexOutOfRangeException here.
                return GetDrawingSize_Spocznik(int.Parse(drawingExt[3]));
            }
            else if (drawingExt[2].Equals("ZAB"))
            {
                // ZAB is the only branch that needs both the winder index and the run number taken
                // from the first field.
                return GetDrawingSize_StopienZabiegowy(int.Parse(drawingExt[3]), StopienNrBiegu);
            }
            else if (drawingExt[2].Equals("OST"))
            {
                // OST passes only the index from the fourth field to the last-step measurement.
                return GetDrawingSize_OstatniStopien(int.Parse(drawingExt[3]));
            }

            // This point is reached only when the code is not one of STD, SPO, ZAB or OST.
            return drawingSize;
        }
        /// <summary>
        /// Measures the riser at the given position in ListaPodstopni_Ext. It parses the same
        /// descriptor format as the step method, but only the STD and ZAB codes are handled, and
        /// bDopasujDoRys is passed to either handler unchanged.
        /// </summary>
        public SizeF[] GetDrawingSize_Podstopien(int indexPodstopnia, bool bDopasujDoRys)
        {
            SizeF[] drawingSize = new SizeF[2]; //[0] -> rysunku, [1] -> wszystkich opisów
            
            string ext = string.Empty;
            ext = this.ListaPodstopni_Ext[indexPodstopnia];
            
            string[] rozpExt = ext.Split(new string[] { "#" }, StringSplitOptions.None);
            string[] drawingInfos = rozpExt[0].Split(new string[] { "." }, StringSplitOptions.None);
            int podstNrBiegu = int.Parse(drawingInfos[0]);

            // These three locals exist only to fill the ref parameters of the winder overload.
            // Whatever that overload writes into them is thrown away when the method returns.
            StopienInfo _StopienDod = null;
            float rs_tread = 0, rs_header = 0;

            if (rozpExt[2].Equals("STD"))
                return GetDrawingSize_PodstopienProsty(bDopasujDoRys);
            else if (rozpExt[2].Equals("ZAB"))
            {
                // Arguments in the ZAB branch: the winder index from the fourth field, the run
                // number from the first field, then the three ref placeholders and the fit flag.
                return GetDrawingSize_PodstopienZabiegowy(
                    int.Parse(rozpExt[3]), podstNrBiegu,
                    ref _StopienDod, ref rs_tread, ref rs_header, bDopasujDoRys);
            } 

             // SPO and OST codes, and any unknown code, give two zero sizes for risers.
             return drawingSize;
        }
        /// <summary>
        /// The base stringer measurement returns two zero sizes whatever the index, so real sizes
        /// depend on a derived class replacing it.
        /// </summary>
        public virtual SizeF[] GetDrawingSize_Policzek(int indexFragmentuPoliczka)
        {
            SizeF[] drawingSize = new SizeF[2]; //[0] -> rysunku, [1] -> wszystkich opisów

            return drawingSize;
        }
        public virtual SizeF[] GetDrawingSize_PoliczekPrint(Rectangle c, Graphics g, int indexFragmentuPoliczka)
        {
            SizeF[] drawingSize = new SizeF[2]; //[0] -> rysunku, [1] -> wszystkich opisów

            // Outside Print mode this returns before anything else runs. In the base class both
            // paths return the same two zero sizes.
            if (TrybRysowania != enTrybRysowania.Print) return drawingSize;
            
            return drawingSize;
        }
        /// <summary>
        /// The base stringer drawing draws nothing and reports zero sizes.
        /// </summary>
        protected virtual SizeF[] RysujPoliczek(Rectangle c, Graphics g, int indexPoliczka)
        { 
            SizeF[] drawingSize = new SizeF[2]; //[0] -> rysunku, [1] -> wszystkich opisów

            return drawingSize;
        }
        /// <summary>
        /// Draws the currently selected step. Print mode reads the print list and print index,
        /// Preview reads the preview ones, and any other mode returns zero sizes without drawing.
        /// </summary>
        protected SizeF[] RysujStopien(Rectangle c, Graphics g)
        {
            SizeF[] drawingSize = new SizeF[2]; //[0] -> rysunku, [1] -> wszystkich opisów

            string ext;
            if (TrybRysowania == enTrybRysowania.Print)
            {
                #region Enter
                // Only an empty list or a negative index is caught here. Callers must also keep
                // SelIndexStopnia_Print below the list count, because a larger value reaches the
                // indexer on the next line.
                if (ListaStopni_Ext_Print.Count < 1 || SelIndexStopnia_Print < 0)
                    return drawingSize;
                #endregion

                ext = ListaStopni_Ext_Print[SelIndexStopnia_Print];
            }
            else if (TrybRysowania == enTrybRysowania.Preview)
            {
                #region Enter
                // Same guard for preview: an empty list or an index of -1 (nothing selected) gives
                // zero sizes and no drawing.
                if (ListaStopni_Ext.Count < 1 || SelIndexStopnia < 0)
                    return drawingSize;
                #endregion

                ext = ListaStopni_Ext[SelIndexStopnia];
            }
            else
                return drawingSize;

            // The descriptor is parsed exactly as in GetDrawingSize_Stopien, so both methods must
            // be changed together if the field layout changes.
            string[] drawingExt = ext.Split(new string[] { "#" }, StringSplitOptions.None);
            string[] drawingInfos = drawingExt[0].Split(new string[] { "." }, StringSplitOptions.None);
            int StopienNrBiegu = int.Parse(drawingInfos[0]);

            if (drawingExt[2].Equals("STD"))
            {
                // Each drawing branch mirrors a measuring branch in GetDrawingSize_Stopien, with
                // the client rectangle and Graphics passed ahead of the parsed values.
                return RysujStopienProsty(c, g);
            }
            else if (drawingExt[2].Equals("SPO"))
            {
                return RysujSpocznik(c, g, int.Parse(drawingExt[3]));
            }
            else if (drawingExt[2].Equals("ZAB"))
            {
                return RysujStopienZabiegowy(c, g, int.Parse(drawingExt[3]), StopienNrBiegu);
            }
            else if (drawingExt[2].Equals("OST"))
            {
                return RysujOstatniStopien(c, g, int.Parse(drawingExt[3]));
            }
            return drawingSize;
        }
        /// <summary>
        /// Draws the currently selected riser. Preview is tested before Print, and any other
        /// drawing mode returns zero sizes.
        /// </summary>
        protected SizeF[] RysujPodstopien(Rectangle c, Graphics g)
        {
            SizeF[] drawingSize = new SizeF[2]; //[0] -> rysunku, [1] -> wszystkich opisów
            
            string ext = string.Empty;
            if (TrybRysowania == enTrybRysowania.Preview)
            {
                #region Enter
                // An empty riser list or a negative preview index ends the call with zero sizes,
                // before the descriptor is read.
                if (ListaPodstopni_Ext.Count < 1 || SelIndexPodstopnia < 0)
                    return drawingSize;
                #endregion

                ext = ListaPodstopni_Ext[SelIndexPodstopnia];
            }
            else if (TrybRysowania == enTrybRysowania.Print)
            {
                #region Enter
                // The print branch checks the same list count but uses SelIndexPodstopnia_Print to
                // choose the descriptor.
                if (ListaPodstopni_Ext.Count < 1 || SelIndexPodstopnia_Print < 0)
                    return drawingSize;
                #endregion

                ext = ListaPodstopni_Ext[SelIndexPodstopnia_Print];
            }
            else
                return drawingSize;

            // The run number comes from the first '.'-separated part of field 0 and is needed only
            // by the ZAB drawing call.
            string[] rozpExt = ext.Split(new string[] { "#" }, StringSplitOptions.None);
            string[] drawingInfos = rozpExt[0].Split(new string[] { "." }, StringSplitOptions.None);
            int StopienNrBiegu = int.Parse(drawingInfos[0]);

            // As with riser measurement, only STD and ZAB are drawn here, and every other code
            // returns zero sizes.
            if (rozpExt[2].Equals("STD"))
                return RysujPodstopienProsty(c, g);
            else if (rozpExt[2].Equals("ZAB"))
                return RysujPodstopienZabiegowy(c, g, int.Parse(rozpExt[3]), StopienNrBiegu);

            return drawingSize;
        }

        /// <summary>
        /// Convenience overload for callers that do not need the extra step information. It starts
        /// the ref argument as null, calls the three-argument overload and discards whatever that
        /// overload leaves in it.
        /// </summary>
        protected virtual SizeF[] GetDrawingSize_StopienZabiegowy(int indexZabiegu, int numStopnia)
        {
            StopienInfo _StopienDod = null; //przekazanie jako wyjściowy
            return GetDrawingSize_StopienZabiegowy(indexZabiegu, numStopnia, ref _StopienDod);
        }
	}
}
