/*
 * Keeps a staircase's dependent parameters consistent with its first flight and holds a few static
 * settings shared by every instance. Values enter through PrzejmijWartosciZkalkulatora, which
 * copies one result row of the calculator singleton into the first flight, or through child-object
 * event handlers, six of which just re-raise m_ValueChanged with the staircase as sender.
 * Bieg2D_OnValueChanged clamps handrail and stringer overhangs and the walk-line offsets to the
 * flight's width and step width, then calls AktualizujOpis to clamp the step-numbering layout.
 * ObliczStopnie derives the active stringer's angle and base geometry, and AktualizujDane
 * recomputes totals into the m_ fields. MemberwiseEquals compares two staircases parameter by
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Drawing;
using Cursors = System.Windows.Forms.Cursors;
using System.Windows.Forms;
using System.Resources;

using RaldeRio.Cad2d;

namespace GarbeLor
{
	public abstract partial class Schody2D : ISerializable
	{
		//#################################################################################
		// pola klasy

		public static enWorkingMode WorkingMode = enWorkingMode.Make;
		/// <summary>
		/// These fields are static, so a change made through one staircase is seen by every other
		/// instance and by any code reading them.
		/// </summary>
		public static enEditMode TrybEdycji = enEditMode.NewBlock;
		public static enKolorIkon SchematKolorowIkon = enKolorIkon.BlueGreen;
		public static string AppCultureInfo = "pl-PL";
		public static string AppCultureUIInfo = "pl-PL";
		public static string TempCulture = "";
		// odstep od baz linii do punktów o najwiêkszych wspó³rzêdnych 
		// w pionie i poziomie w widoku z góry
		public static int OffsetForDimLines = 256;
		// odstep od krawedzi pliku Æ³. rys. do zewnetrznej krawedsi paska narzêdzi w pixelach
		public static int OffsetForToolbars = 8;
		// mno¿nik zmiany rozmiaru podgl¹du schodów w czasie obracania myszk¹ 6/5=1,2
		public static float ZoomStep = 1.2f;
		// stale graniczne czynnika zmiany rozmiaru podgl¹du schodów
		protected static float MIN_S = 0.01f;
		protected static float MAX_S = 10000f;

		/// <summary>
		/// Returns false at the first differing parameter and true only if all of them match. Only
		/// the first flight, the first two stringers, the first two handrails and the walk line are
		/// compared; later flights, landings, winders and fonts play no part. Biegi must hold at
		/// least one element, and both stringer and handrail collections at least two, on both
		/// objects, or indexing throws.
		/// </summary>
		public virtual bool MemberwiseEquals(Schody2D obj)
        {
			// Biegi[0]
			Bieg2D b_1 = (Bieg2D)Biegi[0];
			// Policzki
			List<Policzek2D> p0_1 = Policzki.PoliczkiCollection;
			// Porecze
			List<Porecz2D> porCol0_1 = Porecze.PoreczeCollection;
			// LiniaBiegu
			LiniaBiegu2D lb1 = LiniaBiegu;

			// Biegi[0]
			Bieg2D b_2 = (Bieg2D)obj.Biegi[0];
			// Policzki
			List<Policzek2D> p0_2 = obj.Policzki.PoliczkiCollection;
			// Porecze
			List<Porecz2D> porCol0_2 = obj.Porecze.PoreczeCollection;
			// LiniaBiegu
			LiniaBiegu2D lb2 = obj.LiniaBiegu;

			// typ schodów
			if (TypSchodow != obj.TypSchodow)
				return false;

			// Biegi[0]
			if (b_1.Wysokosc != b_2.Wysokosc)
				return false;
			if (b_1.LiczbaStopni != b_2.LiczbaStopni)
				return false;
			if (b_1.Szerokosc != b_2.Szerokosc)
				return false;
			if (b_1.OstStopienNaWysKond != b_2.OstStopienNaWysKond)
				return false;

			// kierunek biegu
			if (KierunekBiegu != obj.KierunekBiegu)
				return false;
			// KierunekBiegu is read from the staircases themselves, not from their first flights,
			// unlike the step fields around it.
			if (b_1.Stopien.Wysokosc != b_2.Stopien.Wysokosc)
				return false;
			// Step width is the only value compared after rounding to two decimals, so widths such
			// as 27.001 and 27.004 both become 27.0 and count as equal; every other field must
			// match exactly.
			if (Math.Round(b_1.Stopien.Szerokosc,2) != Math.Round(b_2.Stopien.Szerokosc,2))
				return false;
			if (b_1.Stopien.SzerokoscPlus != b_2.Stopien.SzerokoscPlus)
				return false;
			if (b_1.Stopien.GruboscStopnicy != b_2.Stopien.GruboscStopnicy)
				return false;
			if (b_1.Stopien.GruboscPodstopnicy != b_2.Stopien.GruboscPodstopnicy)
				return false;
			if (b_1.Stopien.Nosek != b_2.Stopien.Nosek)
				return false;
			if (b_1.Stopien.IsPodstopnica != b_2.Stopien.IsPodstopnica)
				return false;
			if (b_1.Stopien.IsIsAisCplusD != b_2.Stopien.IsIsAisCplusD)
				return false;
			
			// Policzki
			if (p0_1[0].Pokaz != p0_2[0].Pokaz)
				return false;
			if (p0_1[0].Grubosc != p0_2[0].Grubosc)
				return false;
			if (p0_1[0].WciecieNaStopnice != p0_2[0].WciecieNaStopnice)
				return false;
			if (p0_1[0].Wysokosc != p0_2[0].Wysokosc)
				return false;
			if (p0_1[0].OdstepPionStopKrawGorna != p0_2[0].OdstepPionStopKrawGorna)
				return false;
			if (p0_1[0].WystepDolny != p0_2[0].WystepDolny)
				return false;

			if (p0_1[1].Pokaz != p0_2[1].Pokaz)
				return false;
			if (p0_1[1].Grubosc != p0_2[1].Grubosc)
				return false;
			if (p0_1[1].WciecieNaStopnice != p0_2[1].WciecieNaStopnice)
				return false;
			if (p0_1[1].Wysokosc != p0_2[1].Wysokosc)
				return false;
			if (p0_1[1].OdstepPionStopKrawGorna != p0_2[1].OdstepPionStopKrawGorna)
				return false;
			if (p0_1[1].WystepDolny != p0_2[1].WystepDolny)
				return false;

			// JednKonstrukcja is a flag on the stringer group as a whole, not on either stringer,
			// so it is checked once.
			if (Policzki.JednKonstrukcja != obj.Policzki.JednKonstrukcja)
				return false;


			// Porecze
			if (porCol0_1[0].Pokaz != porCol0_2[0].Pokaz)
				return false;
			if (porCol0_1[0].Uchwyt.Grubosc != porCol0_2[0].Uchwyt.Grubosc)
				return false;
			if (porCol0_1[0].OdstepOsiOdKrawLewej != porCol0_2[0].OdstepOsiOdKrawLewej)
				return false;
			if (porCol0_1[0].OdstepOsiOdKrawPrawej != porCol0_2[0].OdstepOsiOdKrawPrawej)
				return false;
			if (porCol0_1[0].WysBalustrady != porCol0_2[0].WysBalustrady)
				return false;
			if (porCol0_1[0].WystepPozaKrawDolna != porCol0_2[0].WystepPozaKrawDolna)
				return false;
			if (porCol0_1[0].WystepPozaKrawGorna != porCol0_2[0].WystepPozaKrawGorna)
				return false;


			if (porCol0_1[1].Pokaz != porCol0_2[1].Pokaz)
				return false;
			if (porCol0_1[1].Uchwyt.Grubosc != porCol0_2[1].Uchwyt.Grubosc)
				return false;
			if (porCol0_1[1].OdstepOsiOdKrawLewej != porCol0_2[1].OdstepOsiOdKrawLewej)
				return false;
			if (porCol0_1[1].OdstepOsiOdKrawPrawej != porCol0_2[1].OdstepOsiOdKrawPrawej)
				return false;
			if (porCol0_1[1].WysBalustrady != porCol0_2[1].WysBalustrady)
				return false;
			if (porCol0_1[1].WystepPozaKrawDolna != porCol0_2[1].WystepPozaKrawDolna)
				return false;
			if (porCol0_1[1].WystepPozaKrawGorna != porCol0_2[1].WystepPozaKrawGorna)
				return false;

			// Group-level handrail flags follow the per-handrail checks; any one of them differing
			// is enough to return false.
			if (Porecze.JednGrubUchwytu != obj.Porecze.JednGrubUchwytu)
				return false;
			if (Porecze.JednWystep != obj.Porecze.JednWystep)
				return false;
			if (Porecze.UkryjLinie != obj.Porecze.UkryjLinie)
				return false;
			if (Porecze.Symetrycznie != obj.Porecze.Symetrycznie)
				return false;


			// LiniaBiegu
			if (lb1.Pokaz != lb2.Pokaz)
				return false;
			if (lb1.SymetrycznieWgBiegu != lb2.SymetrycznieWgBiegu)
				return false;
			if (lb1.OdstepOdKrawWewn != lb2.OdstepOdKrawWewn)
				return false;
			if (lb1.OdstepOdKrawZewn != lb2.OdstepOdKrawZewn)
				return false;
			


	 
			return true;

		}

		/// <summary>
		/// Compares two fonts field by field and returns true only when no checked property
		/// differs.
		/// </summary>
		private bool MemberwiseEqual_FontObj(Font obj1, Font obj2)
        {
			if (obj1.FontFamily.Name != obj2.FontFamily.Name)
				return false;
			if (obj1.Bold != obj2.Bold)
				return false;
			if (obj1.Height != obj2.Height)
				return false;
			if (obj1.Italic != obj2.Italic)
				return false;
			// Font.Name of the first font is checked against FontFamily.Name of the second.
			if (obj1.Name != obj2.FontFamily.Name)
				return false;
			if (obj1.Size != obj2.Size)
				return false;
			if (obj1.Strikeout != obj2.Strikeout)
				return false;
			if (obj1.Style != obj2.Style)
				return false;
			if (obj1.Underline != obj2.Underline)
				return false;

			return true;
		}

        #region przejêcie danych z kalkulatora schodów

        /// <summary>
        /// Index selects a row of the calculator's result list; an index outside that list makes
        /// the indexer throw. On any rejected value the method returns without changing the
        /// staircase or raising any notification.
        /// </summary>
        public void PrzejmijWartosciZkalkulatora(int Index)
		{
			KalkulatorSchodow myCalcul = KalkulatorSchodow.Instancja;

			// Each row is an Array whose elements are boxed floats: element 0 is the step count, 1
			// the step height, 2 the step width. A boxed float must be unboxed as float before the
			// int conversion, which then truncates, so 14.9 becomes 14.
			int liczbaSt = (int)(float)((Array)myCalcul.arlListaWynikow[Index]).GetValue(0);
			float wysSt = (float)((Array)myCalcul.arlListaWynikow[Index]).GetValue(1);
			float szerSt = (float)((Array)myCalcul.arlListaWynikow[Index]).GetValue(2);

			

			//zaokr¹glenie szerokoœci stopnia

			if (szerSt - (int)szerSt <= 0.5 && szerSt - (int)szerSt != 0f)
			{
				szerSt = (int)szerSt + 0.5f;
			}
			else if (szerSt - (int)szerSt > 0.5 && szerSt - (int)szerSt != 0f)
			{
				szerSt = (int)szerSt + 1f;
			}

                // minimalna dopuszczalna liczba stopni w zale¿noœci od typu schodów
			
				int minStopni;
				if (TypSchodow == enTypSchodow.I_BezSpocznika || TypSchodow == enTypSchodow.I_ZeSpocznikiem ||
					TypSchodow == enTypSchodow.O_BezSpocznika || TypSchodow == enTypSchodow.O_ZeSpocznikiem)
				// w przypadku prostych schodów bieg musi mieœciæ co najmniej 2 stopnie
				minStopni = 2;
				else
				// w przypadku krêconych schodów bieg musi mieœciæ co najmniej 3 stopnie, 
				// W przypadku spocznika mo¿e byæ jeden ³¹cz¹cy stopieñ ale mo¿e to dawaæ
				// dziwne rozwi¹zania (n.p. jeden stopieñ a do niego rampa)
				minStopni = 3;

				if (liczbaSt > 1000 || liczbaSt < minStopni ||
					wysSt > 100 || wysSt < 1 ||
					szerSt > 1000 || szerSt < 10)
					return;

				((Bieg2D)Biegi[0]).LiczbaStopni = liczbaSt;
				((Bieg2D)Biegi[0]).Stopien.Wysokosc = wysSt;

				// For O types the rounded width goes to SzerStopniaWachlarzowego on the Schody_O
				// object instead of the first flight's step width, so this cast holds only because
				// the type test precedes it.
				if (TypSchodow == enTypSchodow.O_BezSpocznika ||
					TypSchodow == enTypSchodow.O_ZeSpocznikiem)
					((SP_Data.Schody_O)this).SzerStopniaWachlarzowego = szerSt;
				else
					((Bieg2D)Biegi[0]).Stopien.Szerokosc = szerSt;

				((Bieg2D)Biegi[0]).Wysokosc = myCalcul.WysKondygnacji;

				// Called with a single argument, so this is the one-argument OnValueChanged
				// overload, not the two-argument handler below; it runs only after count, heights
				// and width have all been written.
				OnValueChanged(EventArgs.Empty);
		}

		#endregion //przejêcie danych z kalkulatora schodów

        //============================================ obs³uga zdarzeñ ===============================================

        #region  obs³uga zdarzeñ obiektów w Schody2D

        public virtual void Bieg2D_OnLiczbaStopniChanged(object sender, EventArgs ea)
        {
            // zapamiêtanie aktualnego stanu liczby stopni
            m_LiczbaStopni = ((Bieg2D)Biegi[0]).LiczbaStopni;
        }

        /// <summary>
        /// Runs after the first flight changes and pulls dependent parts back into range in a fixed
        /// order: handrail overhangs, stringer overhangs, walk-line offsets, then the numbering
        /// layout through AktualizujOpis. Positive overhangs and negative ones above the limit are
        /// left as they are.
        /// </summary>
        public virtual void Bieg2D_OnValueChanged(object sender, EventArgs ea)
        {
            //-------------------- balustrada ---------------------------
            List<Porecz2D> porCol0 = this.Porecze.PoreczeCollection;
            // The limit is minus half the horizontal run, (LiczbaStopni − 1) × step width / 2.
            // With 11 steps of width 28 it is −140; an overhang of −150 fails the check and is set
            // to −139, one unit inside the limit, while −100 is left untouched.
            if ((porCol0[0].WystepPozaKrawGorna < 0) &&
                (porCol0[0].WystepPozaKrawGorna <= (-(LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2)))
            {
                // wystêp poza krawêdŸ górn¹ za du¿y
                porCol0[0].WystepPozaKrawGorna = -((LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2 - 1);
                // With JednWystep the other handrail takes the same value; its own check below
                // then finds it inside the limit and does nothing.
                if (Porecze.JednWystep)
                {
                    porCol0[1].WystepPozaKrawGorna = porCol0[0].WystepPozaKrawGorna;
                }
            }
            if ((porCol0[0].WystepPozaKrawDolna < 0) &&
                (porCol0[0].WystepPozaKrawDolna <= (-(LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2)))
            {
                // wystêp poza krawêdŸ dolna za du¿y
                porCol0[0].WystepPozaKrawDolna = -((LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2 - 1);
                if (Porecze.JednWystep)
                {
                    porCol0[1].WystepPozaKrawDolna = porCol0[0].WystepPozaKrawDolna;
                }
            }

            // The second handrail is checked on its own, so without JednWystep each handrail is
            // clamped independently; with it, a clamp here overwrites the first handrail's value.
            if ((porCol0[1].WystepPozaKrawGorna < 0) &&
                (porCol0[1].WystepPozaKrawGorna <= (-(LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2)))
            {
                // wystêp poza krawêdŸ górn¹ za du¿y
                porCol0[1].WystepPozaKrawGorna = -((LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2 - 1);
                if (Porecze.JednWystep)
                {
                    porCol0[0].WystepPozaKrawGorna = porCol0[1].WystepPozaKrawGorna;
                }
            }
            if ((porCol0[1].WystepPozaKrawDolna < 0) &&
                (porCol0[1].WystepPozaKrawDolna <= (-(LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2)))
            {
                // wystêp poza krawêdŸ dolna za du¿y
                porCol0[1].WystepPozaKrawDolna = -((LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2 - 1);
                if (Porecze.JednWystep)
                {
                    porCol0[0].WystepPozaKrawDolna = porCol0[1].WystepPozaKrawDolna;
                }
            }

            //------------------------ policzki ------------------------

            List<Policzek2D> p0 = this.Policzki.PoliczkiCollection;
            // Stringers use the same −(LiczbaStopni − 1) × step width / 2 limit as the handrails,
            // but their bottom overhang is the WystepDolny field.
            if ((p0[0].WystepPozaKrawGorna < 0) &&
                (p0[0].WystepPozaKrawGorna <= (-(LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2)))
            {
                // wystêp poza krawêdŸ górn¹ za du¿y
                p0[0].WystepPozaKrawGorna = -((LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2 - 1);
                // JednWystep of the stringer group decides the copying here, independently of the
                // handrail group's JednWystep.
                if (this.Policzki.JednWystep)
                {
                    p0[1].WystepPozaKrawGorna = p0[0].WystepPozaKrawGorna;
                }
            }
            if ((p0[0].WystepDolny < 0) &&
                (p0[0].WystepDolny <= (-(LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2)))
            {
                // wystêp dolny za du¿y
                p0[0].WystepDolny = -((LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2 - 1);
                if (this.Policzki.JednWystep)
                {
                    p0[1].WystepDolny = p0[0].WystepDolny;
                }
            }

            if ((p0[1].WystepPozaKrawGorna < 0) &&
                (p0[1].WystepPozaKrawGorna <= (-(LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2)))
            {
                // wystêp poza krawêdŸ górn¹ za du¿y
                p0[1].WystepPozaKrawGorna = -((LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2 - 1);
                if (this.Policzki.JednWystep)
                {
                    p0[0].WystepPozaKrawGorna = p0[1].WystepPozaKrawGorna;
                }
            }
            if ((p0[1].WystepDolny < 0) &&
                (p0[1].WystepDolny <= (-(LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2)))
            {
                // wystêp dolny za du¿y
                p0[1].WystepDolny = -((LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc / 2 - 1);
                if (this.Policzki.JednWystep)
                {
                    p0[0].WystepDolny = p0[1].WystepDolny;
                }
            }

            //----------------------- linia biegu ----------------------

            if (LiniaBiegu.SymetrycznieWgBiegu)
            {
                // Symmetric mode centres the walk line, e.g. flight width 100 gives 50 from each
                // edge, the arrowhead is limited to the full width and the anchor radius to half
                // of it; this block does the same as UstawLinieBiegu_Symetrycznie.
                LiniaBiegu.OdstepOdKrawZewn = ((Bieg2D)Biegi[0]).Szerokosc / 2;
                LiniaBiegu.OdstepOdKrawWewn = LiniaBiegu.OdstepOdKrawZewn;

                if (LiniaBiegu.GrotStrzalki.Szerokosc > ((Bieg2D)Biegi[0]).Szerokosc)
                    LiniaBiegu.GrotStrzalki.Szerokosc = ((Bieg2D)Biegi[0]).Szerokosc;

                if (LiniaBiegu.PunktZaczepienia.Promien > ((Bieg2D)Biegi[0]).Szerokosc / 2)
                    LiniaBiegu.PunktZaczepienia.Promien = ((Bieg2D)Biegi[0]).Szerokosc / 2;
            }
            else
            {
                // In free mode the nearer edge distance is kept and the other is recomputed so
                // both add up to the flight width.
                float min = LiniaBiegu.OdstepOdKrawZewn < LiniaBiegu.OdstepOdKrawWewn ?
                    LiniaBiegu.OdstepOdKrawZewn : LiniaBiegu.OdstepOdKrawWewn;

                // Example with width 100, outer 30, inner 80: min is 30, so inner becomes 70. With
                // equal distances the outer one is recomputed. This branch matches
                // UstawLinieBiegu_Dowolnie.
                if (min < ((Bieg2D)Biegi[0]).Szerokosc)
                {
                    if (LiniaBiegu.OdstepOdKrawZewn < LiniaBiegu.OdstepOdKrawWewn)
                        LiniaBiegu.OdstepOdKrawWewn = (((Bieg2D)Biegi[0]).Szerokosc - LiniaBiegu.OdstepOdKrawZewn);
                    else
                        LiniaBiegu.OdstepOdKrawZewn = (((Bieg2D)Biegi[0]).Szerokosc - LiniaBiegu.OdstepOdKrawWewn);

                    min = LiniaBiegu.OdstepOdKrawZewn < LiniaBiegu.OdstepOdKrawWewn ?
                        LiniaBiegu.OdstepOdKrawZewn : LiniaBiegu.OdstepOdKrawWewn;

                    // The arrowhead may extend min on each side of the line, so its width is
                    // capped at 2 × min, and the anchor radius at min; min is recomputed first
                    // because one offset has just changed.
                    if (LiniaBiegu.GrotStrzalki.Szerokosc / 2 > min)
                        LiniaBiegu.GrotStrzalki.Szerokosc = 2 * min;

                    if (LiniaBiegu.PunktZaczepienia.Promien > min)
                        LiniaBiegu.PunktZaczepienia.Promien = min;
                }
                else
                {
                    // When even the nearer distance reaches the flight width, the line is
                    // recentred as in symmetric mode; UstawLinieBiegu_Dowolnie has no such
                    // fallback.
                    LiniaBiegu.OdstepOdKrawZewn = ((Bieg2D)Biegi[0]).Szerokosc / 2;
                    LiniaBiegu.OdstepOdKrawWewn = LiniaBiegu.OdstepOdKrawZewn;

                    if (LiniaBiegu.GrotStrzalki.Szerokosc > ((Bieg2D)Biegi[0]).Szerokosc)
                        LiniaBiegu.GrotStrzalki.Szerokosc = ((Bieg2D)Biegi[0]).Szerokosc;

                    if (LiniaBiegu.PunktZaczepienia.Promien > ((Bieg2D)Biegi[0]).Szerokosc / 2)
                        LiniaBiegu.PunktZaczepienia.Promien = ((Bieg2D)Biegi[0]).Szerokosc / 2;
                }
            }
            // In every mode the arrowhead length is capped at the first flight's horizontal run,
            // (steps − 1) × step width, e.g. 10 × 28 = 280.
            if (LiniaBiegu.GrotStrzalki.Wysokosc > (((Bieg2D)Biegi[0]).LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc)
                LiniaBiegu.GrotStrzalki.Wysokosc = (((Bieg2D)Biegi[0]).LiczbaStopni - 1) * ((Bieg2D)Biegi[0]).Stopien.Szerokosc;

            // The anchor radius is finally capped at one step width, which can tighten the
            // width-based limits above.
            if (LiniaBiegu.PunktZaczepienia.Promien > ((Bieg2D)Biegi[0]).Stopien.Szerokosc)
                LiniaBiegu.PunktZaczepienia.Promien = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;

            //----------------------------------------------------------

            // Opis numeracji stopni
            AktualizujOpis();
        }

        private void UstawLinieBiegu()
        {
            // Enum values other than the three handled ones leave the walk line unchanged.
            switch (LiniaBiegu.PozycjaWgBiegu)
            {
                case enPozycjaLBiegu.Auto:
                    UstawLinieBiegu_Auto();
                    break;
                case enPozycjaLBiegu.Symetrycznie:
                    UstawLinieBiegu_Symetrycznie();
                    
                    break;
                case enPozycjaLBiegu.Dowolnie:
                    UstawLinieBiegu_Dowolnie();
                    
                    break;
            }
        }

        private void UstawLinieBiegu_Symetrycznie()
        {
            // The arrowhead may be as wide as the flight and the anchor radius half of it, since
            // the line sits at half the width from each edge.
            LiniaBiegu.OdstepOdKrawZewn = ((Bieg2D)Biegi[0]).Szerokosc / 2;
            LiniaBiegu.OdstepOdKrawWewn = LiniaBiegu.OdstepOdKrawZewn;

            if (LiniaBiegu.GrotStrzalki.Szerokosc > ((Bieg2D)Biegi[0]).Szerokosc)
                LiniaBiegu.GrotStrzalki.Szerokosc = ((Bieg2D)Biegi[0]).Szerokosc;

            if (LiniaBiegu.PunktZaczepienia.Promien > ((Bieg2D)Biegi[0]).Szerokosc / 2)
                LiniaBiegu.PunktZaczepienia.Promien = ((Bieg2D)Biegi[0]).Szerokosc / 2;
        }

        private void UstawLinieBiegu_Dowolnie()
        {
            // Keeps the nearer edge distance and sets the other so both add up to the flight
            // width; when the nearer distance is already at least the width, nothing is changed.
            float min = LiniaBiegu.OdstepOdKrawZewn < LiniaBiegu.OdstepOdKrawWewn ?
                LiniaBiegu.OdstepOdKrawZewn : LiniaBiegu.OdstepOdKrawWewn;

            if (min < ((Bieg2D)Biegi[0]).Szerokosc)
            {
                if (LiniaBiegu.OdstepOdKrawZewn < LiniaBiegu.OdstepOdKrawWewn)
                    LiniaBiegu.OdstepOdKrawWewn = (((Bieg2D)Biegi[0]).Szerokosc - LiniaBiegu.OdstepOdKrawZewn);
                else
                    LiniaBiegu.OdstepOdKrawZewn = (((Bieg2D)Biegi[0]).Szerokosc - LiniaBiegu.OdstepOdKrawWewn);

                min = LiniaBiegu.OdstepOdKrawZewn < LiniaBiegu.OdstepOdKrawWewn ?
                    LiniaBiegu.OdstepOdKrawZewn : LiniaBiegu.OdstepOdKrawWewn;

                if (LiniaBiegu.GrotStrzalki.Szerokosc / 2 > min)
                    LiniaBiegu.GrotStrzalki.Szerokosc = 2 * min;

                if (LiniaBiegu.PunktZaczepienia.Promien > min)
                    LiniaBiegu.PunktZaczepienia.Promien = min;
            }
        }
        private void UstawLinieBiegu_Auto()
        {
            // For winder types the inner distance comes from one specific winder: index 0 for
            // L_Zabiegowe and C_SpocznikZabieg, 1 for C_ZabiegSpocznik, 2 for C_ZabiegZabieg. Only
            // the inner distance is set in these branches; the outer one is not touched, and
            // Zabiegi must hold the element at that index.
            if (TypSchodow == enTypSchodow.L_Zabiegowe)
            {
                LiniaBiegu.OdstepOdKrawWewn = ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka;
            }
            else if (TypSchodow == enTypSchodow.C_SpocznikZabieg)
            {
                LiniaBiegu.OdstepOdKrawWewn = ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka;
            }
            else if (TypSchodow == enTypSchodow.C_ZabiegSpocznik)
            {
                LiniaBiegu.OdstepOdKrawWewn = ((Zabieg2D)Zabiegi[1]).OdstepOdWewnPoliczka;
            }
            else if (TypSchodow == enTypSchodow.C_ZabiegZabieg)
            {
                LiniaBiegu.OdstepOdKrawWewn = ((Zabieg2D)Zabiegi[2]).OdstepOdWewnPoliczka;
            }
            else if (TypSchodow == enTypSchodow.O_BezSpocznika ||
                TypSchodow == enTypSchodow.O_ZeSpocznikiem)
            {
                // O types take the inner distance from the Schody_O object itself rather than from
                // a winder.
                LiniaBiegu.OdstepOdKrawWewn = ((SP_Data.Schody_O)this).OdstepOdWewnPoliczka;
            }
            else
            {
                // Every type not listed above falls back to a centred walk line.
                UstawLinieBiegu_Symetrycznie();
            }
        }

        /// <summary>
        /// Re-raises the change with the staircase as sender, so subscribers always receive the
        /// whole staircase rather than the child object that changed; with no subscribers nothing
        /// happens.
        /// </summary>
        public virtual void data_OnValueChanged(object sender, EventArgs ea)
        {
            if (m_ValueChanged != null)
                m_ValueChanged(this, EventArgs.Empty);
        }

        public void data_OnPropsChanged(object sender, PropsEventArgs e)
        {
            // Unlike the value-change handlers, this passes the original sender and arguments
            // through unchanged.
            if (m_PropsChanged != null)
                m_PropsChanged(sender, e);
        }

        /// <summary>
        /// Same forwarding as data_OnValueChanged; the same pattern repeats for the walk line,
        /// section lines, description and preview below.
        /// </summary>
        public virtual void Spocznik2D_OnValueChanged(object sender, EventArgs ea)
        {
            if (m_ValueChanged != null)
                m_ValueChanged(this, EventArgs.Empty);
        }

        public void LiniaBiegu2D_OnValueChanged(object sender, EventArgs ea)
        {
            if (m_ValueChanged != null)
                m_ValueChanged(this, EventArgs.Empty);
        }

        public void LiniePrzekroju2D_OnValueChanged(object sender, EventArgs ea)
        {
            if (m_ValueChanged != null)
                m_ValueChanged(this, EventArgs.Empty);
        }

        public void Opis2D_OnValueChanged(object sender, EventArgs ea)
        {
            if (m_ValueChanged != null)
                m_ValueChanged(this, EventArgs.Empty);
        }

        public void Podglad2D_OnValueChanged(object sender, EventArgs ea)
        {
            if (m_ValueChanged != null)
                m_ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ignores both arguments and only recomputes the totals through AktualizujDane.
        /// </summary>
        void OnValueChanged(object sender, EventArgs ea)
        {
            AktualizujDane();
        }

        #endregion  obs³uga zdarzeñ obiektów w Schody2D

        #region  obliczanie kolejnych obiektów g³ównych i powi¹zanych
        /**************************************************************
        		OBLICZANIE WARTOŒCI WYŒWIETLANYCH W KONTROLKACH 
        				PODGLADU
        **************************************************************/

        /// <summary>
        /// oblicz pozycje numeracji
        /// </summary>
        public void AktualizujOpis()
        {
            // maksymalny rozmiar czcionki
            if (Opis.NumeracjaStopni.WysCzcionki > ((Bieg2D)Biegi[0]).Stopien.Szerokosc)
                Opis.NumeracjaStopni.WysCzcionki = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;

            // maks. odstep
            if (Opis.NumeracjaStopni.OdstepOdKrawStopnia >
                ((Bieg2D)Biegi[0]).Stopien.Szerokosc - Opis.NumeracjaStopni.WysCzcionki / 2)
                Opis.NumeracjaStopni.OdstepOdKrawStopnia =
                    ((Bieg2D)Biegi[0]).Stopien.Szerokosc - Opis.NumeracjaStopni.WysCzcionki / 2;
            // min. odstep
            else if (Opis.NumeracjaStopni.OdstepOdKrawStopnia <
                Opis.NumeracjaStopni.WysCzcionki / 2)
                Opis.NumeracjaStopni.OdstepOdKrawStopnia =
                    Opis.NumeracjaStopni.WysCzcionki / 2;

            // The lines above first cap the font height at the step width, then keep the
            // numbering's distance from the step edge between half the font height and step width
            // minus half the font height, e.g. step 28 and font 10 give a range of 5 to 23. Here
            // KtoraKrawedz 0 makes the left distance the one that is set, and the right is
            // derived.
            if (Opis.NumeracjaStopni.KtoraKrawedz == 0)
            {
                // Example with flight width 100: left 30 gives right 70. Left 120 is cut to 100,
                // and in that case the right distance is not recomputed during this call.
                if (Opis.NumeracjaStopni.OdstepOdKrawLewej >
                    ((Bieg2D)Biegi[0]).Szerokosc)
                    Opis.NumeracjaStopni.OdstepOdKrawLewej =
                        ((Bieg2D)Biegi[0]).Szerokosc;

                else
                    Opis.NumeracjaStopni.OdstepOdKrawPrawej =
                        ((Bieg2D)Biegi[0]).Szerokosc - Opis.NumeracjaStopni.OdstepOdKrawLewej;
            }
            else
            {
                // The mirror case: the right distance is set and the left is derived from it, with
                // the same cap at the flight width.
                if (Opis.NumeracjaStopni.OdstepOdKrawPrawej >
                    ((Bieg2D)Biegi[0]).Szerokosc)
                    Opis.NumeracjaStopni.OdstepOdKrawPrawej =
                        ((Bieg2D)Biegi[0]).Szerokosc;

                else
                    Opis.NumeracjaStopni.OdstepOdKrawLewej =
                        ((Bieg2D)Biegi[0]).Szerokosc - Opis.NumeracjaStopni.OdstepOdKrawPrawej;
            }
        }

        /// <summary>
        /// oblicz nastêpny stopieñ
        /// </summary>
        public virtual void ObliczStopnie()
        {
            // Validator.IsValidating stays true only while ObliczInfosPoliczkow writes the
            // stringer fields and is reset afterwards.
            Validator.IsValidating = true;
            // nowe wartosci policzków
            ObliczInfosPoliczkow();
            Validator.IsValidating = false;
        }

        #region oblicz infa policzków

        /// <summary>
        /// Computes the active stringer's slope angle, base length, slanted distance to the step's
        /// lower edge and vertical height, caps its bottom overhang, and with JednKonstrukcja
        /// copies the results to the other stringer. Results are written into the Info_ fields and
        /// WysokoscPion.
        /// </summary>
        private void ObliczInfosPoliczkow()
        {
            // aktywny policzek
            List<Policzek2D> p0 = this.Policzki.PoliczkiCollection;
            int index = this.Policzki.IndexAktywnegoPoliczka;

            // wejsciowe wartosci
            float wd = p0[index].Wysokosc;
            float ws = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float sd = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float p = p0[index].OdstepPionStopKrawGorna;
            float X = p0[index].WystepDolny;
            float d = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float sn = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            // wyliczenia
            // kat nachylenia policzka
            p0[index].Info_KatPoliczka = (float)Math.Atan(ws / sd) * (180 / (float)Math.PI);
            float alfa = p0[index].Info_KatPoliczka; // w stopniach

            // With stringer height 30 and p = 5: podst1 = 30 / sin 32° ≈ 56.6, podst2 = 22.5 /
            // 0.625 = 36.0, so with X = 0 the base is about 20.6; X shifts it one to one.
            float podst1 = wd / (float)Math.Sin(alfa * ((float)Math.PI / 180));
            float podst2 = (ws + p) / (float)Math.Tan(alfa * ((float)Math.PI / 180));
            p0[index].Info_Podstawa = podst1 - podst2 + X;
            float podst = p0[index].Info_Podstawa;

            // nowa pozycja poczatku policzka
            c2dLine nowyPoczatek = new c2dLine(
                new PointF(-podst, 0f), new PointF(-podst - sd, ws));
            // pkt blisko strony d na podstopnicy
            PointF punktNaPodstopnicy = new PointF(-X - sd - sn, ws - d);
            c2dLine prostaProstopadla = new c2dLine();
            PointF prostop = new PointF();
            // CreatePerpendLine fills prostop through the ref argument, and prostop is then used
            // as the foot point whose distance from the riser point is measured.
            nowyPoczatek.CreatePerpendLine(punktNaPodstopnicy, ref prostaProstopadla, ref prostop);
            float dlugoscProstej = (float)Math.Sqrt(Math.Pow(punktNaPodstopnicy.X - prostop.X, 2) +
                Math.Pow(punktNaPodstopnicy.Y - prostop.Y, 2));
            // The distance gets a sign: positive when the foot lies left of the riser point,
            // negative otherwise.
            dlugoscProstej = prostop.X < punktNaPodstopnicy.X ? dlugoscProstej : -dlugoscProstej;

            p0[index].Info_OdstUkosnyStopKrawDolna = dlugoscProstej;
            // Converts the stringer's perpendicular height to a vertical one: 30 / cos 32° ≈ 35.4
            // for the example above.
            p0[index].WysokoscPion = p0[index].Wysokosc /
                (float)Math.Cos((float)Math.Atan(ws / sd));

            // maks. poziomy wyst¹p policzka
            float max = (ws + p) / (float)Math.Tan(alfa * ((float)Math.PI / 180));
            p0[index].WystepDolny = p0[index].WystepDolny > max ? max : p0[index].WystepDolny;

            // i is the active stringer and j the other; the other gets the active stringer's
            // computed values as they are, including WysokoscPion and the capped overhang, without
            // being computed from its own fields.
            if (this.Policzki.JednKonstrukcja)
            {
                int i, j;
                if (index == 0)
                {
                    i = 0; j = 1;
                }
                else
                {
                    i = 1; j = 0;
                }
                p0[j].Info_KatPoliczka = p0[i].Info_KatPoliczka;
                p0[j].Info_Podstawa = p0[i].Info_Podstawa;
                p0[j].Info_OdstUkosnyStopKrawDolna = p0[i].Info_OdstUkosnyStopKrawDolna;
                p0[j].WysokoscPion = p0[i].WysokoscPion;
                p0[j].WystepDolny = p0[i].WystepDolny;
            }
        }

        #endregion  oblicz infa policzków


        /// <summary>
        /// oblicz parametry kalkulowane
        /// </summary>
        public void AktualizujDane()
        {
            // Surface area is refreshed before the totals below, which are rebuilt from zero on
            // every call rather than updated incrementally.
            AktualizujPolePowierzchni();
            // skok kondygnacji
            this.m_Wysokosc = 0.0f;
            // The total height sums every flight, e.g. two flights of 140 give 280.
            for (int i = 0; i < Biegi.Count; i++)
                this.m_Wysokosc += ((Bieg2D)Biegi[i]).Wysokosc;

            // liczba stopni
            this.m_LiczbaStopni = 0;
            // The total step count is the sum over all flights; it overwrites the value that
            // Bieg2D_OnLiczbaStopniChanged stored from the first flight alone.
            for (int i = 0; i < Biegi.Count; i++)
                this.m_LiczbaStopni += ((Bieg2D)Biegi[i]).LiczbaStopni;

            // d³ugosc scie¿ki schodów
            this.m_Dlugosc = 0.0f;
            for (int i = 0; i < Biegi.Count; i++)
                this.m_Dlugosc += ((Bieg2D)Biegi[i]).Dlugosc;
            // Path length is flight lengths plus landing widths, e.g. flights 250 and 200 with one
            // landing of 100 give 550.
            for (int i = 0; i < Spoczniki.Count; i++)
                this.m_Dlugosc += ((Spocznik2D)Spoczniki[i]).Szerokosc;

            // szerokoœæ biegu pomniejszona o porêcze
            float F;
            // Clear width counts only handrails that are shown, each taking its axis distance plus
            // half its grip thickness from the first flight's width: width 100, axes 5 and 5,
            // grips 4 and 4 give 100 − 5 − 5 − 2 − 2 = 86; only the left one shown gives 93.
            if (this.Porecze.PoreczeCollection[0].Pokaz &&
                this.Porecze.PoreczeCollection[1].Pokaz)
            {
                F = ((Bieg2D)Biegi[0]).Szerokosc - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej -
                this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej -
                this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - this.Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2;
            }
            else if (this.Porecze.PoreczeCollection[0].Pokaz &&
               !this.Porecze.PoreczeCollection[1].Pokaz)
            {
                F = ((Bieg2D)Biegi[0]).Szerokosc - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej -
                this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz &&
               this.Porecze.PoreczeCollection[1].Pokaz)
            {
                F = ((Bieg2D)Biegi[0]).Szerokosc - this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej -
                this.Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2;
            }
            else
            {
                F = ((Bieg2D)Biegi[0]).Szerokosc;
            }

            // szerokosc w œwietle poreczy
            this.m_SzerWswietle_Porecze = F;
        }

        /// <summary>
        /// Does nothing in this class; being virtual, a subclass can supply the stringer update.
        /// </summary>
        public virtual void AktualizujPoliczki()
        {
        }

        /// <summary>
        /// Empty here as well; a subclass can override it to update the handrails.
        /// </summary>
        public virtual void AktualizujPorecze()
        {
        }
        #endregion  obliczanie kolejnych obiektów g³ównych i powi¹zanych

    }

}
