/*
 * Computes a bounding size for a plan drawing of the "Konstrukcja C" stair in three variants: two
 * Spocznik2D parts (Spoczniki[0] and [1]), Spocznik2D then Zabieg2D (Spoczniki[2], Zabiegi[0]),
 * and Zabieg2D then Spocznik2D (Zabiegi[1], Spoczniki[3]). Each method follows the same steps. It
 * takes the outward reach of the first Porecze and Policzki entries as a side margin, builds the X
 * extent from two widths of Biegi[0] plus the middle part, and takes Y as the longer of two run
 * lengths. Each run length is padded by protrusions and by the step-numbering text. The methods
 * only read shared object state and index the collections directly, so those entries must exist
 * and must cast to the shown types. Each returns a new two-element array: the drawing extent, then
 * a dimension-line offset and spacing.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using GarbeLor;
namespace SP_Data
{
    /// <summary>
    /// Konstrukcja C.
    /// </summary>
	public partial class Schody_C : Schody2D, ISerializable
	{
		#region gabaryt
        /// <summary>
        /// Variant whose middle part is built from Spoczniki[0] and Spoczniki[1]; result[0] holds
        /// the (X, Y) extent and result[1] holds the dimension-line offset and spacing.
        /// </summary>
        public SizeF[] GetDrawingSize_Rzut_C_SpoczSpocz()
        {
            SizeF[] result = new SizeF[2];
            float SchodyWymiarX, SchodyWymiarY;

            // Side margin from the first Porecze and Policzki entries: half the thickness minus
            // the axis offset from the edge, counted only for visible elements and clamped to zero
            // or more. Example: Grubosc 40 and offset 10 give 20 - 10 = 10; an offset of 30 gives
            // -10, which becomes 0.
            float l_grubPoreczy = 0;
            float OdstepAbsPoreczyOdKrawLewej = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            float OdstepAbsPoliczkaOdKrawZewn = Policzki.PoliczkiCollection[0].Grubosc / 2 - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
            // With both elements visible, the larger reach wins, so the margin covers whichever
            // sticks out further past the flight edge.
            if ((Porecze.PoreczeCollection[0].Pokaz) && (Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = (OdstepAbsPoreczyOdKrawLewej > OdstepAbsPoliczkaOdKrawZewn) ? OdstepAbsPoreczyOdKrawLewej : OdstepAbsPoliczkaOdKrawZewn;
                l_grubPoreczy = (l_grubPoreczy > 0) ? l_grubPoreczy : 0;
            }
            else if ((Porecze.PoreczeCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = OdstepAbsPoreczyOdKrawLewej;
                l_grubPoreczy = (l_grubPoreczy > 0) ? l_grubPoreczy : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && (Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = OdstepAbsPoliczkaOdKrawZewn;
                l_grubPoreczy = (l_grubPoreczy > 0) ? l_grubPoreczy : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = 0;
            }

            // X sums the margin on both outer sides, two flight widths (both taken from
            // Biegi[0].Szerokosc), and the middle part: SzerDodatkowaZa of Spoczniki[0],
            // (LiczbaStopniZa - 1) step widths and SzerDodatkowaPrzed of Spoczniki[1]. Example:
            // margin 10, width 1000, extras 50 and 50, LiczbaStopniZa 3, step 280 gives 20 + 1000
            // + 50 + 560 + 50 + 1000 = 2680. With LiczbaStopniZa 0 the step term becomes minus one
            // step width.
            SchodyWymiarX = 2f * l_grubPoreczy
                            + ((Bieg2D)Biegi[0]).Szerokosc
                            + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa + (((Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc
                            + ((Spocznik2D)Spoczniki[1]).SzerDodatkowaPrzed
						    + ((Bieg2D)Biegi[0]).Szerokosc;

            // Bottom-edge reach of the Porecze entries: the larger WystepPozaKrawDolna of the
            // visible entries 0 and 1, or 0 if neither is shown. Here it is clamped to zero after
            // the chain rather than inside each branch.
            float l_WystepPozaPoreczaBok2 = 0;
            if ((Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = (Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna) ?
                    Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
            }
            else  if ((Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = 0;
            }
            l_WystepPozaPoreczaBok2 = (l_WystepPozaPoreczaBok2 > 0) ? l_WystepPozaPoreczaBok2 : 0;

            // Bottom reach of the Policzki entries uses WystepDolny and is not clamped here. It
            // needs no clamp, because the max with the clamped Porecze value below keeps l_WysLewa
            // at zero or more.
            float l_PoliczekBok2_Wystajaca = 0;
            if ((Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = (Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny) ?
                    Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
            }
            else if ((Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = Policzki.PoliczkiCollection[0].WystepDolny;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = Policzki.PoliczkiCollection[1].WystepDolny;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = 0;
            }

            float l_WysLewa = (l_WystepPozaPoreczaBok2 > l_PoliczekBok2_Wystajaca) ? l_WystepPozaPoreczaBok2 : l_PoliczekBok2_Wystajaca;
            // PunktZaczepienia.Promien acts as a floor on the padding at this end, so lWysLewa is
            // the largest of three values. Example: reaches 30 and 20 with Promien 50 give 50.
            float lSpoczWystajace = LiniaBiegu.PunktZaczepienia.Promien;
            float lWysLewa = (l_WysLewa > lSpoczWystajace) ? l_WysLewa : lSpoczWystajace;

            // Same selection for the opposite edge, using WystepPozaKrawGorna of the Porecze
            // entries.
            float l_WystepPozaPoreczaBok1 = 0;
            if ((Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = (Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna) ?
                    Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
            }
            else if ((Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = 0;
            }
            l_WystepPozaPoreczaBok1 = (l_WystepPozaPoreczaBok1 > 0) ? l_WystepPozaPoreczaBok1 : 0;

            // For Policzki the opposite edge reads WystepPozaKrawGorna, while the bottom edge used
            // WystepDolny.
            float l_PoliczekBok1_Wystajaca = 0;
            if ((Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = (Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna) ?
                    Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
            }
            else if ((Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = 0;
            }
            l_PoliczekBok1_Wystajaca = (l_PoliczekBok1_Wystajaca > 0) ? l_PoliczekBok1_Wystajaca : 0;

            float l_WysPrawa = (l_WystepPozaPoreczaBok1 > l_PoliczekBok1_Wystajaca ) ? l_WystepPozaPoreczaBok1 : l_PoliczekBok1_Wystajaca;

            // Space taken by step numbers: OdstepOdKrawStopnia plus half of WysCzcionki, only when
            // numbering is shown. Example: 15 + 20 / 2 = 25. This competes with the element reach
            // below, so the larger of the two pads the second run.
            float l_OpisNrStopnia = 0;
            if (Opis.NumeracjaStopni.Pokaz == true)
            {
                l_OpisNrStopnia = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2;
            }
            float l_OpisWystajacy = (l_WysPrawa > l_OpisNrStopnia) ? l_WysPrawa : l_OpisNrStopnia;

            // Length of the first run in Y: one margin, (LiczbaStopniPrzed - 1) step widths of
            // Spoczniki[0], its SzerDodatkowaPrzed, one flight width and the bottom padding
            // lWysLewa. Unlike X, the margin is added only once.
            float bieg1dlugosc;
            bieg1dlugosc = l_grubPoreczy + (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc
                            + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed + ((Bieg2D)Biegi[0]).Szerokosc
                            + lWysLewa;

            float bieg2dlugosc;
            // OstStopienNaWysKond decides whether the last step of the second run is counted.
            // Example: LiczbaStopniZa 8 gives 8 when it is true and 7 when it is false.
            int liczbaStopnZaUkosem;
            if (((Bieg2D)Biegi[0]).OstStopienNaWysKond == true)
                liczbaStopnZaUkosem = ((Spocznik2D)Spoczniki[1]).LiczbaStopniZa;
            else
                liczbaStopnZaUkosem = ((Spocznik2D)Spoczniki[1]).LiczbaStopniZa-1;

            // SzerokoscPlus is added once per run, not per step. Example: 7 steps of 280 plus 20
            // gives 1980.
            float szerokPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            // Second run: margin, counted steps plus SzerokoscPlus, SzerDodatkowaZa of
            // Spoczniki[1], one flight width and the larger of the top-edge reach and the
            // numbering space.
            bieg2dlugosc = l_grubPoreczy + (liczbaStopnZaUkosem * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + szerokPlus)
                + ((Spocznik2D)Spoczniki[1]).SzerDodatkowaZa
			    + ((Bieg2D)Biegi[0]).Szerokosc
                + l_OpisWystajacy;

            // Y is the longer of the two runs, so the extent covers both. Example: 3000 and 3200
            // give 3200.
            SchodyWymiarY = (bieg1dlugosc > bieg2dlugosc) ? bieg1dlugosc : bieg2dlugosc;

            // Dimension-line offset and spacing are integer multiples of baseDimLineOffset.
            // Example: a base of 2 gives 52 and 44, which SizeF stores as floats.
            int DimLineOffset = 26 * baseDimLineOffset;
            int DimLineSpace = 22 * baseDimLineOffset;

            // Callers read the extent from index 0 and the dimension spacing from index 1.
            result[0] = new SizeF(SchodyWymiarX, SchodyWymiarY);
            result[1] = new SizeF(DimLineOffset, DimLineSpace);
            return result;
        }

        /// <summary>
        /// Variant whose middle part uses Spoczniki[2] followed by Zabiegi[0]; the margin and
        /// padding rules match the previous method, and only the parts feeding X and the two runs
        /// differ.
        /// </summary>
        public SizeF[] GetDrawingSize_Rzut_C_SpoczZab()
        {
            SizeF[] result = new SizeF[2];
            float SchodyWymiarX, SchodyWymiarY;

            // Same margin rule as before: the larger visible reach of the first Porecze and
            // Policzki entries, never below zero.
            float l_grubPoreczy = 0;
            float OdstepAbsPoreczyOdKrawLewej = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            float OdstepAbsPoliczkaOdKrawZewn = Policzki.PoliczkiCollection[0].Grubosc / 2 - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
            if ((Porecze.PoreczeCollection[0].Pokaz) && (Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = (OdstepAbsPoreczyOdKrawLewej > OdstepAbsPoliczkaOdKrawZewn) ? OdstepAbsPoreczyOdKrawLewej : OdstepAbsPoliczkaOdKrawZewn;
                l_grubPoreczy = (l_grubPoreczy > 0) ? l_grubPoreczy : 0;
            }
            else if ((Porecze.PoreczeCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = OdstepAbsPoreczyOdKrawLewej;
                l_grubPoreczy = (l_grubPoreczy > 0) ? l_grubPoreczy : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && (Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = OdstepAbsPoliczkaOdKrawZewn;
                l_grubPoreczy = (l_grubPoreczy > 0) ? l_grubPoreczy : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = 0;
            }

            // Here the step term uses the full LiczbaStopniZa of Spoczniki[2] with no minus one,
            // and InfoOdstepDoPunktuZbiegu of Zabiegi[0] replaces the second spocznik's
            // SzerDodatkowaPrzed. Example: margin 10, width 1000, SzerDodatkowaZa 50, 2 steps of
            // 280, InfoOdstepDoPunktuZbiegu 300 gives 20 + 1000 + 50 + 560 + 300 + 1000 = 2930.
            SchodyWymiarX = 2f * l_grubPoreczy
                            + ((Bieg2D)Biegi[0]).Szerokosc
							+ ((Spocznik2D)Spoczniki[2]).SzerDodatkowaZa + ((Spocznik2D)Spoczniki[2]).LiczbaStopniZa * ((Bieg2D)Biegi[0]).Stopien.Szerokosc
                            + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu
						    + ((Bieg2D)Biegi[0]).Szerokosc;

            // In this method each branch clamps to zero on its own; the value matches clamping
            // once after the chain.
            float l_WystepPozaPoreczaBok2 = 0;
            if ((Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = (Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna) ?
                    Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                l_WystepPozaPoreczaBok2 = (l_WystepPozaPoreczaBok2 > 0) ? l_WystepPozaPoreczaBok2 : 0;
            }
            else if ((Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                l_WystepPozaPoreczaBok2 = (l_WystepPozaPoreczaBok2 > 0) ? l_WystepPozaPoreczaBok2 : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                l_WystepPozaPoreczaBok2 = (l_WystepPozaPoreczaBok2 > 0) ? l_WystepPozaPoreczaBok2 : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = 0;
            }

            // Unlike the first variant, the Policzki bottom reach is clamped here too. The
            // following max gives the same l_WysLewa either way.
            float l_PoliczekBok2_Wystajaca = 0;
            if ((Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = (Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny) ?
                    Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
                l_PoliczekBok2_Wystajaca = (l_PoliczekBok2_Wystajaca > 0) ? l_PoliczekBok2_Wystajaca : 0;
            }
            else if ((Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = Policzki.PoliczkiCollection[0].WystepDolny;
                l_PoliczekBok2_Wystajaca = (l_PoliczekBok2_Wystajaca > 0) ? l_PoliczekBok2_Wystajaca : 0;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = Policzki.PoliczkiCollection[1].WystepDolny;
                l_PoliczekBok2_Wystajaca = (l_PoliczekBok2_Wystajaca > 0) ? l_PoliczekBok2_Wystajaca : 0;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = 0;
            }

            float l_WysLewa = (l_WystepPozaPoreczaBok2 > l_PoliczekBok2_Wystajaca) ? l_WystepPozaPoreczaBok2 : l_PoliczekBok2_Wystajaca;
            // The Promien floor applies exactly as in the first variant.
            float lSpoczWystajace = LiniaBiegu.PunktZaczepienia.Promien;
            float lWysLewa = (l_WysLewa > lSpoczWystajace) ? l_WysLewa : lSpoczWystajace;

            // Top-edge reach of the visible Porecze entries, clamped per branch.
            float l_WystepPozaPoreczaBok1 = 0;
            if ((Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = (Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna) ?
                    Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                l_WystepPozaPoreczaBok1 = (l_WystepPozaPoreczaBok1 > 0) ? l_WystepPozaPoreczaBok1 : 0;
            }
            else if ((Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                l_WystepPozaPoreczaBok1 = (l_WystepPozaPoreczaBok1 > 0) ? l_WystepPozaPoreczaBok1 : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                l_WystepPozaPoreczaBok1 = (l_WystepPozaPoreczaBok1 > 0) ? l_WystepPozaPoreczaBok1 : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = 0;
            }

            // Top-edge reach of the visible Policzki entries, read from WystepPozaKrawGorna and
            // clamped per branch.
            float l_PoliczekBok1_Wystajaca = 0;
            if ((Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = (Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna) ?
                    Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                l_PoliczekBok1_Wystajaca = (l_PoliczekBok1_Wystajaca > 0) ? l_PoliczekBok1_Wystajaca : 0;
            }
            else if ((Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                l_PoliczekBok1_Wystajaca = (l_PoliczekBok1_Wystajaca > 0) ? l_PoliczekBok1_Wystajaca : 0;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                l_PoliczekBok1_Wystajaca = (l_PoliczekBok1_Wystajaca > 0) ? l_PoliczekBok1_Wystajaca : 0;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = 0;
            }

            float l_WysPrawa = (l_WystepPozaPoreczaBok1 > l_PoliczekBok1_Wystajaca ) ? l_WystepPozaPoreczaBok1 : l_PoliczekBok1_Wystajaca;

            // Numbering space is computed as before, and 0 when step numbers are hidden.
            float l_OpisNrStopnia = 0;
            if (Opis.NumeracjaStopni.Pokaz == true)
            {
                l_OpisNrStopnia = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2;
            }
            float l_OpisWystajacy = (l_WysPrawa > l_OpisNrStopnia) ? l_WysPrawa : l_OpisNrStopnia;

            float bieg1dlugosc;
            // The first run now reads LiczbaStopniPrzed and SzerDodatkowaPrzed from Spoczniki[2].
            bieg1dlugosc = l_grubPoreczy + (((Spocznik2D)Spoczniki[2]).LiczbaStopniPrzed - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc
                            + ((Spocznik2D)Spoczniki[2]).SzerDodatkowaPrzed + ((Bieg2D)Biegi[0]).Szerokosc
                            + lWysLewa;

            float bieg2dlugosc;
            int liczbaStopnZaUkosem;
            // The counted steps of the second run come from Zabiegi[0].LiczbaStopniZa, again one
            // fewer when OstStopienNaWysKond is false.
            if (((Bieg2D)Biegi[0]).OstStopienNaWysKond == true)
                liczbaStopnZaUkosem = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa;
            else
                liczbaStopnZaUkosem = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa - 1;

            float szerokPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            // InfoOdstepDoPunktuZbiegu of Zabiegi[0] takes the place of SzerDodatkowaZa from the
            // two-spocznik variant.
            bieg2dlugosc = l_grubPoreczy + (liczbaStopnZaUkosem * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + szerokPlus)
                + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu + ((Bieg2D)Biegi[0]).Szerokosc
                + l_OpisWystajacy;

            // As before, the larger run sets Y.
            SchodyWymiarY = (bieg1dlugosc > bieg2dlugosc) ? bieg1dlugosc : bieg2dlugosc;

            // The same multipliers as the other variants, so dimension spacing does not depend on
            // the layout.
            int DimLineOffset = 26 * baseDimLineOffset;
            int DimLineSpace = 22 * baseDimLineOffset;

            result[0] = new SizeF(SchodyWymiarX, SchodyWymiarY);
            result[1] = new SizeF(DimLineOffset, DimLineSpace);
            return result;
        }

        /// <summary>
        /// Variant with Zabiegi[1] at the first run and Spoczniki[3] at the second; the padding
        /// rules match the other two methods.
        /// </summary>
        public SizeF[] GetDrawingSize_Rzut_C_ZabSpocz()
        {
            SizeF[] result = new SizeF[2];
            float SchodyWymiarX, SchodyWymiarY;

            // Margin from the first Porecze and Policzki entries, computed exactly as in the other
            // variants.
            float l_grubPoreczy = 0;
            float OdstepAbsPoreczyOdKrawLewej = Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            float OdstepAbsPoliczkaOdKrawZewn = Policzki.PoliczkiCollection[0].Grubosc / 2 - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
            if ((Porecze.PoreczeCollection[0].Pokaz) && (Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = (OdstepAbsPoreczyOdKrawLewej > OdstepAbsPoliczkaOdKrawZewn) ? OdstepAbsPoreczyOdKrawLewej : OdstepAbsPoliczkaOdKrawZewn;
                l_grubPoreczy = (l_grubPoreczy > 0) ? l_grubPoreczy : 0;
            }
            else if ((Porecze.PoreczeCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = OdstepAbsPoreczyOdKrawLewej;
                l_grubPoreczy = (l_grubPoreczy > 0) ? l_grubPoreczy : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && (Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = OdstepAbsPoliczkaOdKrawZewn;
                l_grubPoreczy = (l_grubPoreczy > 0) ? l_grubPoreczy : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[0].Pokaz))
            {
                l_grubPoreczy = 0;
            }

            // X uses the Przed fields of Spoczniki[3]: SzerDodatkowaPrzed and (LiczbaStopniPrzed -
            // 1) steps, plus Zabiegi[1].InfoOdstepDoPunktuZbiegu. The two flight widths are
            // written as one doubled term. Example: margin 10, width 1000, extra 50,
            // LiczbaStopniPrzed 3, step 280, InfoOdstepDoPunktuZbiegu 300 gives 20 + 2000 + 50 +
            // 560 + 300 = 2930.
            SchodyWymiarX = 2f * l_grubPoreczy
                            + 2f * ((Bieg2D)Biegi[0]).Szerokosc
                            + ((Spocznik2D)Spoczniki[3]).SzerDodatkowaPrzed + (((Spocznik2D)Spoczniki[3]).LiczbaStopniPrzed - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc
                            + ((Zabieg2D)Zabiegi[1]).InfoOdstepDoPunktuZbiegu;

            // Bottom-edge reach of the visible Porecze entries, clamped per branch.
            float l_WystepPozaPoreczaBok2 = 0;
            if ((Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = (Porecze.PoreczeCollection[0].WystepPozaKrawDolna > Porecze.PoreczeCollection[1].WystepPozaKrawDolna) ?
                    Porecze.PoreczeCollection[0].WystepPozaKrawDolna : Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                l_WystepPozaPoreczaBok2 = (l_WystepPozaPoreczaBok2 > 0) ? l_WystepPozaPoreczaBok2 : 0;
            }
            else if ((Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                l_WystepPozaPoreczaBok2 = (l_WystepPozaPoreczaBok2 > 0) ? l_WystepPozaPoreczaBok2 : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                l_WystepPozaPoreczaBok2 = (l_WystepPozaPoreczaBok2 > 0) ? l_WystepPozaPoreczaBok2 : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok2 = 0;
            }

            // Bottom reach of the visible Policzki entries from WystepDolny, clamped per branch.
            float l_PoliczekBok2_Wystajaca = 0;
            if ((Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = (Policzki.PoliczkiCollection[0].WystepDolny > Policzki.PoliczkiCollection[1].WystepDolny) ?
                    Policzki.PoliczkiCollection[0].WystepDolny : Policzki.PoliczkiCollection[1].WystepDolny;
                l_PoliczekBok2_Wystajaca = (l_PoliczekBok2_Wystajaca > 0) ? l_PoliczekBok2_Wystajaca : 0;
            }
            else if ((Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = Policzki.PoliczkiCollection[0].WystepDolny;
                l_PoliczekBok2_Wystajaca = (l_PoliczekBok2_Wystajaca > 0) ? l_PoliczekBok2_Wystajaca : 0;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = Policzki.PoliczkiCollection[1].WystepDolny;
                l_PoliczekBok2_Wystajaca = (l_PoliczekBok2_Wystajaca > 0) ? l_PoliczekBok2_Wystajaca : 0;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok2_Wystajaca = 0;
            }

            float l_WysLewa = (l_WystepPozaPoreczaBok2 > l_PoliczekBok2_Wystajaca) ? l_WystepPozaPoreczaBok2 : l_PoliczekBok2_Wystajaca;
            // The Promien floor again bounds the padding at the first run's end.
            float lSpoczWystajace = LiniaBiegu.PunktZaczepienia.Promien;
            float lWysLewa = (l_WysLewa > lSpoczWystajace) ? l_WysLewa : lSpoczWystajace;

            // Top-edge reach of the visible Porecze entries.
            float l_WystepPozaPoreczaBok1 = 0;
            if ((Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = (Porecze.PoreczeCollection[0].WystepPozaKrawGorna > Porecze.PoreczeCollection[1].WystepPozaKrawGorna) ?
                    Porecze.PoreczeCollection[0].WystepPozaKrawGorna : Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                l_WystepPozaPoreczaBok1 = (l_WystepPozaPoreczaBok1 > 0) ? l_WystepPozaPoreczaBok1 : 0;
            }
            else if ((Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                l_WystepPozaPoreczaBok1 = (l_WystepPozaPoreczaBok1 > 0) ? l_WystepPozaPoreczaBok1 : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && (Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                l_WystepPozaPoreczaBok1 = (l_WystepPozaPoreczaBok1 > 0) ? l_WystepPozaPoreczaBok1 : 0;
            }
            else if (!(Porecze.PoreczeCollection[0].Pokaz) && !(Porecze.PoreczeCollection[1].Pokaz))
            {
                l_WystepPozaPoreczaBok1 = 0;
            }

            // Top-edge reach of the visible Policzki entries.
            float l_PoliczekBok1_Wystajaca = 0;
            if ((Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = (Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > Policzki.PoliczkiCollection[1].WystepPozaKrawGorna) ?
                    Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                l_PoliczekBok1_Wystajaca = (l_PoliczekBok1_Wystajaca > 0) ? l_PoliczekBok1_Wystajaca : 0;
            }
            else if ((Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                l_PoliczekBok1_Wystajaca = (l_PoliczekBok1_Wystajaca > 0) ? l_PoliczekBok1_Wystajaca : 0;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && (Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                l_PoliczekBok1_Wystajaca = (l_PoliczekBok1_Wystajaca > 0) ? l_PoliczekBok1_Wystajaca : 0;
            }
            else if (!(Policzki.PoliczkiCollection[0].Pokaz) && !(Policzki.PoliczkiCollection[1].Pokaz))
            {
                l_PoliczekBok1_Wystajaca = 0;
            }

            float l_WysPrawa = (l_WystepPozaPoreczaBok1 > l_PoliczekBok1_Wystajaca ) ? l_WystepPozaPoreczaBok1 : l_PoliczekBok1_Wystajaca;

            // Numbering space again adds half the font height to the offset from the step edge.
            float l_OpisNrStopnia = 0;
            if (Opis.NumeracjaStopni.Pokaz == true)
            {
                l_OpisNrStopnia = Opis.NumeracjaStopni.OdstepOdKrawStopnia + Opis.NumeracjaStopni.WysCzcionki / 2;
            }
            float l_OpisWystajacy = (l_WysPrawa > l_OpisNrStopnia) ? l_WysPrawa : l_OpisNrStopnia;

            float bieg1dlugosc;
            // The first run takes the full LiczbaStopniPrzed of Zabiegi[1] with no minus one, plus
            // its InfoOdstepDoPunktuZbiegu, one flight width and lWysLewa.
            bieg1dlugosc = l_grubPoreczy + ((Zabieg2D)Zabiegi[1]).LiczbaStopniPrzed * ((Bieg2D)Biegi[0]).Stopien.Szerokosc
                            + ((Zabieg2D)Zabiegi[1]).InfoOdstepDoPunktuZbiegu + ((Bieg2D)Biegi[0]).Szerokosc
                            + lWysLewa;

            float bieg2dlugosc;
            int liczbaStopnZaUkosem;
            // The counted steps of the second run come from Spoczniki[3].LiczbaStopniZa. The same
            // Spoczniki[3] entry supplied the Przed fields for X above.
            if (((Bieg2D)Biegi[0]).OstStopienNaWysKond == true)
                liczbaStopnZaUkosem = ((Spocznik2D)Spoczniki[3]).LiczbaStopniZa;
            else
                liczbaStopnZaUkosem = ((Spocznik2D)Spoczniki[3]).LiczbaStopniZa - 1;

            float szerokPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            // Second run: margin, counted steps plus SzerokoscPlus, SzerDodatkowaZa of
            // Spoczniki[3], one flight width and the top padding.
            bieg2dlugosc = l_grubPoreczy + (liczbaStopnZaUkosem * ((Bieg2D)Biegi[0]).Stopien.Szerokosc + szerokPlus)
                + ((Spocznik2D)Spoczniki[3]).SzerDodatkowaZa
			    + ((Bieg2D)Biegi[0]).Szerokosc
                + l_OpisWystajacy;

            // Y keeps the longer run, as in the other variants.
            SchodyWymiarY = (bieg1dlugosc > bieg2dlugosc) ? bieg1dlugosc : bieg2dlugosc;

            int DimLineOffset = 26 * baseDimLineOffset;
            int DimLineSpace = 22 * baseDimLineOffset;

            // The returned array has the same layout as the other two methods, so callers can
            // treat all variants alike.
            result[0] = new SizeF(SchodyWymiarX, SchodyWymiarY);
            result[1] = new SizeF(DimLineOffset, DimLineSpace);
            return result;
        }

		#endregion gabaryt
	}
}
