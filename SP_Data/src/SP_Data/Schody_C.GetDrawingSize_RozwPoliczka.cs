/*
 * Computes the unfolded drawing extents of a stair stringer whose flight turns twice, with
 * variants that differ by whether each turn is a Zabiegi entry or a Spoczniki entry and by which
 * stringer is measured (PoliczkiCollection index 1 in the RozwWewn methods, index 0 in the
 * RozwZewn methods). Each method reads step counts from the two turn entries and dimensions from
 * Biegi[0] and the chosen stringer, then adds three horizontal segments: before the lower turn,
 * between the turns and after the upper turn. Height is the flight height plus the stringer's
 * OdstepPionStopKrawGorna. Each returns a two-element SizeF array: slot 0 holds that width and
 * height, slot 1 a dimension-line margin of 18 times baseDimLineOffset in both axes. No method
 * depends on another's result, so they can be called in any order.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        //******************************************************************************

        protected System.Drawing.SizeF[] GetDrawingSize_RozwWewnPoliczka_ZabZab(int indexZabDolny,
            int indexZabGorny)
        {
            // Callers read the result by position: slot 0 is the geometry extent, slot 1 the
            // margin reserved for dimension lines.
            var sizesA = new SizeF[2];

            // Index 1 selects the stringer measured by every RozwWewn method; the RozwZewn methods
            // below use index 0 with otherwise similar sums.
            int carcasIndex = 1;
            // LiczbaStopniPrzed of the lower entry counts the treads of the first segment, and
            // LiczbaStopniZa of each entry counts the treads of the segment that follows it, so
            // both indices must be valid for Zabiegi.
            int numbStepsDol = Zabiegi[indexZabDolny].LiczbaStopniPrzed;
            int numbStepsZabDol = Zabiegi[indexZabDolny].LiczbaStopniZabiegowych;
            int numbStepsZaDol = Zabiegi[indexZabDolny].LiczbaStopniZa;
            int numbStepsZabGora = Zabiegi[indexZabGorny].LiczbaStopniZabiegowych;
            int numbStepsZaGora = Zabiegi[indexZabGorny].LiczbaStopniZa;

            // All tread and flight dimensions come from the first flight, Biegi[0], whichever
            // turns are measured.
            float wysBiegu = Biegi[0].Wysokosc;
            float wysStopnia = Biegi[0].Stopien.Wysokosc;
            float szerStopnia = Biegi[0].Stopien.Szerokosc;
            float szerPlusStopnia = Biegi[0].Stopien.SzerokoscPlus;
            float wystepDolnyRamiaka = Policzki.PoliczkiCollection[carcasIndex].WystepDolny;
            float infoPodstRamiak = Policzki.PoliczkiCollection[carcasIndex].Info_Podstawa;
            float wysPodstRamiaka = Policzki.PoliczkiCollection[carcasIndex].OdstepPionStopKrawGorna;
            float grubRamiaka = Policzki.PoliczkiCollection[carcasIndex].Grubosc;
            float szerBiegu = Biegi[0].Szerokosc;
            float wysRamiaka = Policzki.PoliczkiCollection[carcasIndex].Wysokosc;
            float grubStopnica = Biegi[0].Stopien.GruboscStopnicy;
            float infoZabDol = Zabiegi[indexZabDolny].InfoOdstepDoPunktuZbiegu;
            float infoZabGora = Zabiegi[indexZabGorny].InfoOdstepDoPunktuZbiegu;

            // First segment: the stringer's WystepDolny, numbStepsDol full tread widths, then the
            // lower turn's InfoOdstepDoPunktuZbiegu. Example: 40 + 3*260 + 120 = 940.
            float szerWew1 = (wystepDolnyRamiaka + numbStepsDol*szerStopnia + infoZabDol);
            // The lower turn's InfoOdstepDoPunktuZbiegu is added again here, so it counts once on
            // each side of that turn; treads are counted in full when a segment ends at a Zabiegi
            // entry and one fewer when it ends at a Spoczniki entry.
            float szerWew2 = (infoZabDol + numbStepsZaDol*szerStopnia + infoZabGora);
            // The last segment counts one tread fewer than LiczbaStopniZa and adds SzerokoscPlus
            // in its place; with offset 120, 4 treads of 260 and SzerokoscPlus 300: 120 + 3*260 +
            // 300 = 1200.
            float szerWew3 = (infoZabGora + (numbStepsZaGora - 1)*szerStopnia + szerPlusStopnia);
            // When OstStopienNaWysKond is set, one more full tread width extends only the last
            // segment, in every variant.
            szerWew3 = Biegi[0].OstStopienNaWysKond ? szerWew3 + szerStopnia : szerWew3; //balance wysokości obliczonych z osi konstrukcyjnej schodów

            // With the examples above and a middle of 120 + 2*260 + 120 = 760, the total is 940 +
            // 760 + 1200 = 2900, or 3160 with the flag set.
            float szerWew = szerWew1 + szerWew2 + szerWew3;
            // Height ignores step counts and turn kinds: it is the flight height plus the
            // stringer's OdstepPionStopKrawGorna, the same in every method that measures the same
            // stringer.
            float wysWew = wysBiegu + wysPodstRamiaka;

            // The margin is fixed and independent of the stair geometry; it is computed in int
            // arithmetic and becomes float only inside the SizeF.
            int wymSzer = 18*baseDimLineOffset;
            int wymWys = 18*baseDimLineOffset;

            sizesA[0] = new SizeF(szerWew, wysWew);
            sizesA[1] = new SizeF(wymSzer, wymWys);

            return sizesA;
        }

        /// <summary>
        /// Same layout as the ZabZab case, but the upper turn is a Spoczniki entry, so its
        /// SzerDodatkowaPrzed closes the middle segment and its SzerDodatkowaZa opens the last one
        /// in place of an InfoOdstepDoPunktuZbiegu value.
        /// </summary>
        protected System.Drawing.SizeF[] GetDrawingSize_RozwWewnPoliczka_ZabSpocz(int indexZabDolny,
            int indexSpoczGorny)
        {
            var sizesA = new SizeF[2];

            int carcasIndex = 1;
            int numbStepsDol= Zabiegi[indexZabDolny].LiczbaStopniPrzed;
            int numbStepsZabDol = Zabiegi[indexZabDolny].LiczbaStopniZabiegowych;
            int numbStepsZaDol = Zabiegi[indexZabDolny].LiczbaStopniZa;
            // Only LiczbaStopniZa is read from the Spoczniki entry; those treads all fall in the
            // last segment.
            int numbStepsZaGora = Spoczniki[indexSpoczGorny].LiczbaStopniZa;
            float szerPrzedGora = Spoczniki[indexSpoczGorny].SzerDodatkowaPrzed;
            float szerZaGora = Spoczniki[indexSpoczGorny].SzerDodatkowaZa;
            
            float wysBiegu = Biegi[0].Wysokosc;
            float wysStopnia = Biegi[0].Stopien.Wysokosc;
            float szerStopnia = Biegi[0].Stopien.Szerokosc;
            float szerPlusStopnia = Biegi[0].Stopien.SzerokoscPlus;
            float wystepDolnyRamiaka = Policzki.PoliczkiCollection[carcasIndex].WystepDolny;
            float infoPodstRamiak = Policzki.PoliczkiCollection[carcasIndex].Info_Podstawa;
            float wysPodstRamiaka = Policzki.PoliczkiCollection[carcasIndex].OdstepPionStopKrawGorna;
            float grubRamiaka = Policzki.PoliczkiCollection[carcasIndex].Grubosc;
            float szerBiegu = Biegi[0].Szerokosc;
            float wysRamiaka = Policzki.PoliczkiCollection[carcasIndex].Wysokosc;
            float grubStopnica = Biegi[0].Stopien.GruboscStopnicy;
            float infoZabDol = Zabiegi[indexZabDolny].InfoOdstepDoPunktuZbiegu;

            float szerWew1 = (wystepDolnyRamiaka + numbStepsDol * szerStopnia + infoZabDol);
            // Ending at a Spoczniki entry lowers the tread count by one: with 2 treads of 260 and
            // offset 120 this is 120 + 1*260 + SzerDodatkowaPrzed.
            float szerWew2 = (infoZabDol + (numbStepsZaDol - 1) * szerStopnia + szerPrzedGora);
            // SzerDodatkowaZa of the upper Spoczniki entry takes the place of a turn offset at the
            // start of the last segment.
            float szerWew3 = (szerZaGora + (numbStepsZaGora - 1) * szerStopnia + szerPlusStopnia);
            szerWew3 = Biegi[0].OstStopienNaWysKond ? szerWew3 + szerStopnia : szerWew3; //balance wysokości obliczonych z osi konstrukcyjnej schodów
            
            float szerWew = szerWew1 + szerWew2 + szerWew3;
            float wysWew = wysBiegu + wysPodstRamiaka;

            int wymSzer = 18*baseDimLineOffset;
            int wymWys = 18*baseDimLineOffset;

            sizesA[0] = new SizeF(szerWew, wysWew);
            sizesA[1] = new SizeF(wymSzer, wymWys);

            return sizesA;
        }

        /// <summary>
        /// Both turns are Spoczniki entries, so no Zabiegi value is read; each segment is bounded
        /// by SzerDodatkowaPrzed and SzerDodatkowaZa values and counts one tread fewer than its
        /// stored count.
        /// </summary>
        protected System.Drawing.SizeF[] GetDrawingSize_RozwWewnPoliczka_SpoczSpocz(int indexSpoczDolny, 
            int indexSpoczGorny)
        {
            var sizesA = new SizeF[2];

            int carcasIndex = 1;
            int numbStepsDol = Spoczniki[indexSpoczDolny].LiczbaStopniPrzed;
            int numbStepsZaDol = Spoczniki[indexSpoczDolny].LiczbaStopniZa;
            int numbStepsZaGora = Spoczniki[indexSpoczGorny].LiczbaStopniZa;
            float szerPrzedDol = Spoczniki[indexSpoczDolny].SzerDodatkowaPrzed;
            float szerZaDol = Spoczniki[indexSpoczDolny].SzerDodatkowaZa;
            float szerPrzedGora = Spoczniki[indexSpoczGorny].SzerDodatkowaPrzed;
            float szerZaGora = Spoczniki[indexSpoczGorny].SzerDodatkowaZa;

            float wysBiegu = Biegi[0].Wysokosc;
            float wysStopnia = Biegi[0].Stopien.Wysokosc;
            float szerStopnia = Biegi[0].Stopien.Szerokosc;
            float szerPlusStopnia = Biegi[0].Stopien.SzerokoscPlus;
            float wystepDolnyRamiaka = Policzki.PoliczkiCollection[carcasIndex].WystepDolny;
            float infoPodstRamiak = Policzki.PoliczkiCollection[carcasIndex].Info_Podstawa;
            float wysPodstRamiaka = Policzki.PoliczkiCollection[carcasIndex].OdstepPionStopKrawGorna;
            float grubRamiaka = Policzki.PoliczkiCollection[carcasIndex].Grubosc;
            float szerBiegu = Biegi[0].Szerokosc;
            float wysRamiaka = Policzki.PoliczkiCollection[carcasIndex].Wysokosc;
            float grubStopnica = Biegi[0].Stopien.GruboscStopnicy;

            // Unlike the Zabiegi variants, the first segment counts numbStepsDol - 1 treads; with
            // WystepDolny 40, 3 treads of 260 and SzerDodatkowaPrzed 200: 40 + 520 + 200 = 760.
            float szerWew1 = (wystepDolnyRamiaka + (numbStepsDol - 1)*szerStopnia + szerPrzedDol);
            // The middle segment starts with the lower entry's SzerDodatkowaZa and ends with the
            // upper entry's SzerDodatkowaPrzed.
            float szerWew2 = (szerZaDol + (numbStepsZaDol - 1)*szerStopnia + szerPrzedGora);
            float szerWew3 = (szerZaGora + (numbStepsZaGora - 1)*szerStopnia + szerPlusStopnia);
            szerWew3 = Biegi[0].OstStopienNaWysKond ? szerWew3 + szerStopnia : szerWew3; //balance wysokości obliczonych z osi konstrukcyjnej schodów

            float szerWew = szerWew1 + szerWew2 + szerWew3;
            float wysWew = wysBiegu + wysPodstRamiaka;

            int wymSzer = 18*baseDimLineOffset;
            int wymWys = 18*baseDimLineOffset;

            sizesA[0] = new SizeF(szerWew, wysWew);
            sizesA[1] = new SizeF(wymSzer, wymWys);

            return sizesA;
        }

        /// <summary>
        /// Lower turn is a Spoczniki entry and upper turn a Zabiegi entry, the reverse of the
        /// ZabSpocz case.
        /// </summary>
        protected System.Drawing.SizeF[] GetDrawingSize_RozwWewnPoliczka_SpoczZab(int indexSpoczDolny,
            int indexZabGorny)
        {
            var sizesA = new SizeF[2];

            int carcasIndex = 1;
            int numbStepsDol = Spoczniki[indexSpoczDolny].LiczbaStopniPrzed;
            int numbStepsZaDol = Spoczniki[indexSpoczDolny].LiczbaStopniZa;
            int numbStepsZabGora = Zabiegi[indexZabGorny].LiczbaStopniZabiegowych;
            int numbStepsZaGora = Zabiegi[indexZabGorny].LiczbaStopniZa;
            float szerPrzedDol = Spoczniki[indexSpoczDolny].SzerDodatkowaPrzed;
            float szerZaDol = Spoczniki[indexSpoczDolny].SzerDodatkowaZa;
            
            float wysBiegu = Biegi[0].Wysokosc;
            float wysStopnia = Biegi[0].Stopien.Wysokosc;
            float szerStopnia = Biegi[0].Stopien.Szerokosc;
            float szerPlusStopnia = Biegi[0].Stopien.SzerokoscPlus;
            float wystepDolnyRamiaka = Policzki.PoliczkiCollection[carcasIndex].WystepDolny;
            float infoPodstRamiak = Policzki.PoliczkiCollection[carcasIndex].Info_Podstawa;
            float wysPodstRamiaka = Policzki.PoliczkiCollection[carcasIndex].OdstepPionStopKrawGorna;
            float grubRamiaka = Policzki.PoliczkiCollection[carcasIndex].Grubosc;
            float szerBiegu = Biegi[0].Szerokosc;
            float wysRamiaka = Policzki.PoliczkiCollection[carcasIndex].Wysokosc;
            float grubStopnica = Biegi[0].Stopien.GruboscStopnicy;
            float infoZabGora = Zabiegi[indexZabGorny].InfoOdstepDoPunktuZbiegu;

            // This segment ends at the Spoczniki entry, so it counts one tread fewer and adds
            // SzerDodatkowaPrzed.
            float szerWew1 = (wystepDolnyRamiaka + (numbStepsDol - 1)*szerStopnia + szerPrzedDol);
            // The middle segment ends at a Zabiegi entry, so LiczbaStopniZa is counted in full;
            // the upper turn's InfoOdstepDoPunktuZbiegu closes it and opens the last segment
            // again.
            float szerWew2 = (szerZaDol + numbStepsZaDol*szerStopnia + infoZabGora);
            float szerWew3 = (infoZabGora + (numbStepsZaGora - 1)*szerStopnia + szerPlusStopnia);
            szerWew3 = Biegi[0].OstStopienNaWysKond ? szerWew3 + szerStopnia : szerWew3; //balance wysokości obliczonych z osi konstrukcyjnej schodów

            float szerWew = szerWew1 + szerWew2 + szerWew3;
            float wysWew = wysBiegu + wysPodstRamiaka;

            int wymSzer = 18*baseDimLineOffset;
            int wymWys = 18*baseDimLineOffset;

            sizesA[0] = new SizeF(szerWew, wysWew);
            sizesA[1] = new SizeF(wymSzer, wymWys);

            return sizesA;
        }

        /// <summary>
        /// Outer stringer, PoliczkiCollection index 0: the inner ZabZab segments plus the flight
        /// width Biegi[0].Szerokosc on each side of each turn, four flight widths in all.
        /// </summary>
        protected System.Drawing.SizeF[] GetDrawingSize_RozwZewnPoliczka_ZabZab(int indexZabDolny, 
            int indexZabGorny)
        {
            var sizesA = new SizeF[2];

            int carcasIndex = 0;
            int numbStepsDol = Zabiegi[indexZabDolny].LiczbaStopniPrzed;
            int numbStepsZabDol = Zabiegi[indexZabDolny].LiczbaStopniZabiegowych;
            int numbStepsZaDol = Zabiegi[indexZabDolny].LiczbaStopniZa;
            int numbStepsZabGora = Zabiegi[indexZabGorny].LiczbaStopniZabiegowych;
            int numbStepsZaGora = Zabiegi[indexZabGorny].LiczbaStopniZa;

            float wysBiegu = Biegi[0].Wysokosc;
            float wysStopnia = Biegi[0].Stopien.Wysokosc;
            float szerStopnia = Biegi[0].Stopien.Szerokosc;
            float szerPlusStopnia = Biegi[0].Stopien.SzerokoscPlus;
            float wystepDolnyRamiaka = Policzki.PoliczkiCollection[carcasIndex].WystepDolny;
            float infoPodstRamiak = Policzki.PoliczkiCollection[carcasIndex].Info_Podstawa;
            float wysPodstRamiaka = Policzki.PoliczkiCollection[carcasIndex].OdstepPionStopKrawGorna;
            float grubRamiaka = Policzki.PoliczkiCollection[carcasIndex].Grubosc;
            float szerBiegu = Biegi[0].Szerokosc;
            float wysRamiaka = Policzki.PoliczkiCollection[carcasIndex].Wysokosc;
            float grubStopnica = Biegi[0].Stopien.GruboscStopnicy;
            float infoZabDol = Zabiegi[indexZabDolny].InfoOdstepDoPunktuZbiegu;
            float infoZabGora = Zabiegi[indexZabGorny].InfoOdstepDoPunktuZbiegu;

            // Example: with WystepDolny 40, 3 treads of 260, offset 120 and flight width 900, this
            // segment is 940 + 900 = 1840.
            float szerWew1 = (wystepDolnyRamiaka + numbStepsDol*szerStopnia + infoZabDol + szerBiegu);
            // Two flight widths here, one for each turn this segment touches.
            float szerWew2 = (infoZabDol + szerBiegu + numbStepsZaDol*szerStopnia + infoZabGora + szerBiegu);
            // One flight width at the start of the last segment completes the four.
            float szerWew3 = ( szerBiegu + infoZabGora + (numbStepsZaGora-1)*szerStopnia + szerPlusStopnia);
            szerWew3 = Biegi[0].OstStopienNaWysKond ? szerWew3 + szerStopnia : szerWew3; //balance wysokości obliczonych z osi konstrukcyjnej schodów

            float szerWew = szerWew1 + szerWew2 + szerWew3;
            // Height uses index 0's OdstepPionStopKrawGorna, so it may differ from the inner
            // stringer's height.
            float wysWew = (wysBiegu + wysPodstRamiaka);

            int wymSzer = 18*baseDimLineOffset;
            int wymWys = 18*baseDimLineOffset;

            sizesA[0] = new SizeF(szerWew, wysWew);
            sizesA[1] = new SizeF(wymSzer, wymWys);

            return sizesA;
        }

        /// <summary>
        /// Outer stringer with a Zabiegi entry below and a Spoczniki entry above: tread counts
        /// follow the inner ZabSpocz rules, with a flight width added on each side of each turn.
        /// </summary>
        protected System.Drawing.SizeF[] GetDrawingSize_RozwZewnPoliczka_ZabSpocz(int indexZabDolny, 
            int indexSpoczGorny)
        {
            var sizesA = new SizeF[2];

            int carcasIndex = 0;
            int numbStepsDol = Zabiegi[indexZabDolny].LiczbaStopniPrzed;
            int numbStepsZabDol = Zabiegi[indexZabDolny].LiczbaStopniZabiegowych;
            int numbStepsZaDol = Zabiegi[indexZabDolny].LiczbaStopniZa;
            int numbStepsZaGora = Spoczniki[indexSpoczGorny].LiczbaStopniZa;

            float wysBiegu = Biegi[0].Wysokosc;
            float wysStopnia = Biegi[0].Stopien.Wysokosc;
            float szerStopnia = Biegi[0].Stopien.Szerokosc;
            float szerPlusStopnia = Biegi[0].Stopien.SzerokoscPlus;
            float wystepDolnyRamiaka = Policzki.PoliczkiCollection[carcasIndex].WystepDolny;
            float infoPodstRamiak = Policzki.PoliczkiCollection[carcasIndex].Info_Podstawa;
            float wysPodstRamiaka = Policzki.PoliczkiCollection[carcasIndex].OdstepPionStopKrawGorna;
            float grubRamiaka = Policzki.PoliczkiCollection[carcasIndex].Grubosc;
            float szerBiegu = Biegi[0].Szerokosc;
            float wysRamiaka = Policzki.PoliczkiCollection[carcasIndex].Wysokosc;
            float grubStopnica = Biegi[0].Stopien.GruboscStopnicy;
            float szerPrzedGora = Spoczniki[indexSpoczGorny].SzerDodatkowaPrzed;
            float szerZaGora = Spoczniki[indexSpoczGorny].SzerDodatkowaZa;
            float infoZabDol = Zabiegi[indexZabDolny].InfoOdstepDoPunktuZbiegu;


            float szerWew1 = (wystepDolnyRamiaka + numbStepsDol*szerStopnia + infoZabDol + szerBiegu);
            // The Spoczniki end still lowers the tread count by one even though flight widths are
            // added around it.
            float szerWew2 = (infoZabDol + szerBiegu + (numbStepsZaDol - 1)*szerStopnia + szerPrzedGora + szerBiegu);
            // SzerDodatkowaZa follows the flight width here, where the ZabZab variant uses the
            // upper turn's offset.
            float szerWew3 = (szerBiegu + szerZaGora + (numbStepsZaGora - 1)*szerStopnia + szerPlusStopnia);
            szerWew3 = Biegi[0].OstStopienNaWysKond ? szerWew3 + szerStopnia : szerWew3; //balance wysokości obliczonych z osi konstrukcyjnej schodów
            
            float szerWew = szerWew1 + szerWew2 + szerWew3;
            float wysWew = (wysBiegu + wysPodstRamiaka);
            
            int wymSzer = 18*baseDimLineOffset;
            int wymWys = 18*baseDimLineOffset;

            sizesA[0] = new SizeF(szerWew, wysWew);
            sizesA[1] = new SizeF(wymSzer, wymWys);

            return sizesA;
        }

        //******************************************************************************
    }
}
