/*
 * Computes the plan-view size of a straight staircase drawing, used to check that the drawing fits
 * before printing. GetDrawingSize_Rzut picks a helper based on TypSchodow, and each helper works
 * from the same parts of the object: Porecze and Policzki entries 0 and 1, LiniaBiegu, Opis,
 * Biegi[0] and, in the landing variant, Spoczniki[0]. Each helper first finds the left, right,
 * bottom and top margins, counting only parts whose Pokaz flag is set. It then adds those margins
 * to the run width and to the run length made up of treads and, when present, a landing. The
 * result is a two-element array: element 0 is the staircase extent and element 1 is a fixed size
 * derived from baseDimLineOffset.
 */
using System;
using System.Runtime.Serialization;
using meldeFen;

namespace SP_Data
{
    public partial class Schody_I : GarbeLor.Schody2D, ISerializable
    {

		#region GetDrawingSize_Rzut - rozmiar paczki rysunku do walidacji drukowania - 20.11.2005

        /// <summary>
        /// Dispatches on TypSchodow and returns the helper's array unchanged. Each helper builds
        /// its own array, so the local array created here is returned only when the type matches
        /// neither I_BezSpocznika nor I_ZeSpocznikiem.
        /// </summary>
        public override System.Drawing.SizeF[] GetDrawingSize_Rzut()
        {

            System.Drawing.SizeF[] drawingSize = new System.Drawing.SizeF[2];

            if (this.TypSchodow == GarbeLor.enTypSchodow.I_BezSpocznika)
            {

                return this.GetDrawingSize_Rzut_I_BezSpocznika();

            }
            else if (this.TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
            {


                return this.GetDrawingSize_Rzut_I_ZeSpocznikiem();

            }
            else
            {
                // For any other stair type the caller gets two default SizeF values, both 0 by 0,
                // rather than null. Callers therefore always receive an array of length 2.
                return drawingSize;
            }
        }

        #region GetDrawingSize_Rzut_I_ZeSpocznikiem

        /// <summary>
        /// Variant with a landing. Its height adds Spoczniki[0].Szerokosc to the tread run, and it
        /// counts one tread fewer than the variant without a landing for the same LiczbaStopni.
        /// Indexing [0] and [1] on the collections and Biegi[0] and Spoczniki[0] assumes those
        /// entries exist and have the cast types; otherwise it throws.
        /// </summary>
        protected System.Drawing.SizeF[] GetDrawingSize_Rzut_I_ZeSpocznikiem()
        {

            //"drawingSize[1].Width" zawsze 18
            //"drawingSize[1].Height" zawsze 18

            System.Drawing.SizeF[] drawingSize = new System.Drawing.SizeF[2];

            float fWidth, fHeight;

            // How far half the element's thickness reaches past its axis offset. For example,
            // Grubosc 6 with offset 2 gives 6/2 - 2 = 1, which becomes 1 unit of extra width. A
            // negative value means the element stays inside the edge and is later clamped to 0.
            float fLp = this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            float fLz = this.Policzki.PoliczkiCollection[0].Grubosc / 2 - this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;

            float fPp = this.Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 - this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawLewej;
            float fPz = this.Policzki.PoliczkiCollection[1].Grubosc / 2 - this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawZewn;

            float fLewa = 0;
            float fPrawa = 0;

            // The left margin counts only the parts that are shown. When both are shown, the
            // larger overhang wins, and every branch clamps at 0 so that a part set well inside
            // the edge never shrinks the width. If neither part is shown, fLewa keeps its initial
            // 0.
            if (this.Porecze.PoreczeCollection[0].Pokaz && this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                fLewa = fLp > fLz ? fLp : fLz;
                fLewa = fLewa > 0 ? fLewa : 0;
            }
            else if (this.Porecze.PoreczeCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                fLewa = fLp;
                fLewa = fLewa > 0 ? fLewa : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                fLewa = fLz;
                fLewa = fLewa > 0 ? fLewa : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                fLewa = 0;//nadmiarowo
            }

            // Same rule for the right side, using entry 1 of both collections. For example, fPp =
            // 1.5 and fPz = -2 with both shown gives fPrawa = 1.5.
            if (this.Porecze.PoreczeCollection[1].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPrawa = fPp > fPz ? fPp : fPz;
                fPrawa = fPrawa > 0 ? fPrawa : 0;
            }
            else if (this.Porecze.PoreczeCollection[1].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPrawa = fPp;
                fPrawa = fPrawa > 0 ? fPrawa : 0;
            }
            else if (!this.Porecze.PoreczeCollection[1].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPrawa = fPz;
                fPrawa = fPrawa > 0 ? fPrawa : 0;
            }
            else if (!this.Porecze.PoreczeCollection[1].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPrawa = 0;//nadmiarowo
            }


            //-----

            float fDolneZew = 0;
            float fDolneWew = 0;

            // The bottom margin from the Porecze entries is the larger WystepPozaKrawDolna among
            // the shown ones, clamped at 0. If none are shown, it stays 0.
            if (this.Porecze.PoreczeCollection[0].Pokaz && this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fDolneZew = this.Porecze.PoreczeCollection[0].WystepPozaKrawDolna > this.Porecze.PoreczeCollection[1].WystepPozaKrawDolna ? this.Porecze.PoreczeCollection[0].WystepPozaKrawDolna : this.Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                fDolneZew = fDolneZew > 0 ? fDolneZew : 0;
            }
            else if (this.Porecze.PoreczeCollection[0].Pokaz && !this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fDolneZew = this.Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                fDolneZew = fDolneZew > 0 ? fDolneZew : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fDolneZew = this.Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                fDolneZew = fDolneZew > 0 ? fDolneZew : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && !this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fDolneZew = 0;//nadmiarowo
            }

            // The bottom margin from the Policzki entries uses WystepDolny with the same show, max
            // and clamp rule.
            if (this.Policzki.PoliczkiCollection[0].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fDolneWew = this.Policzki.PoliczkiCollection[0].WystepDolny > this.Policzki.PoliczkiCollection[1].WystepDolny ? this.Policzki.PoliczkiCollection[0].WystepDolny : this.Policzki.PoliczkiCollection[1].WystepDolny;
                fDolneWew = fDolneWew > 0 ? fDolneWew : 0;
            }
            else if (this.Policzki.PoliczkiCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fDolneWew = this.Policzki.PoliczkiCollection[0].WystepDolny;
                fDolneWew = fDolneWew > 0 ? fDolneWew : 0;
            }
            else if (!this.Policzki.PoliczkiCollection[0].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fDolneWew = this.Policzki.PoliczkiCollection[1].WystepDolny;
                fDolneWew = fDolneWew > 0 ? fDolneWew : 0;
            }
            else if (!this.Policzki.PoliczkiCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fDolneWew = 0;//nadmiarowo
            }

            // The final bottom margin is the largest of the two bottom overhangs and
            // LiniaBiegu.PunktZaczepienia.Promien. For example, overhangs 3 and 4 with Promien 5
            // give fDoldl = 5. Promien is not clamped, so a negative value only loses the
            // comparison.
            float fDol = fDolneZew > fDolneWew ? fDolneZew : fDolneWew;
            float fLinBieg = this.LiniaBiegu.PunktZaczepienia.Promien;
            float fDoldl = fDol > fLinBieg ? fDol : fLinBieg;

            //-----

            float fGorneZew = 0;
            float fGorneWew = 0;

            // The top margin from the Porecze entries is the larger WystepPozaKrawGorna among the
            // shown ones, clamped at 0.
            if (this.Porecze.PoreczeCollection[0].Pokaz && this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fGorneZew = this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna > this.Porecze.PoreczeCollection[1].WystepPozaKrawGorna ? this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna : this.Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                fGorneZew = fGorneZew > 0 ? fGorneZew : 0;
            }
            else if (this.Porecze.PoreczeCollection[0].Pokaz && !this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fGorneZew = this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                fGorneZew = fGorneZew > 0 ? fGorneZew : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fGorneZew = this.Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                fGorneZew = fGorneZew > 0 ? fGorneZew : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && !this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fGorneZew = 0;//nadmiarowo
            }

            // The top margin from the Policzki entries also uses WystepPozaKrawGorna, with the
            // same rule.
            if (this.Policzki.PoliczkiCollection[0].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fGorneWew = this.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > this.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna ? this.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : this.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                fGorneWew = fGorneWew > 0 ? fGorneWew : 0;
            }
            else if (this.Policzki.PoliczkiCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fGorneWew = this.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                fGorneWew = fGorneWew > 0 ? fGorneWew : 0;
            }
            else if (!this.Policzki.PoliczkiCollection[0].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fGorneWew = this.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                fGorneWew = fGorneWew > 0 ? fGorneWew : 0;
            }
            else if (!this.Policzki.PoliczkiCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fGorneWew = 0;//nadmiarowo
            }


            float fGora = fGorneZew > fGorneWew ? fGorneZew : fGorneWew;

            //+29.11.2005
            float fGoraNumeracja = 0;
            // Shown step numbering reserves its offset plus half the font height above the edge.
            // For example, OdstepOdKrawStopnia 4 and WysCzcionki 6 give 4 + 6/2 = 7. The top
            // margin then becomes the larger of this value and the part overhangs.
            if (this.Opis.NumeracjaStopni.Pokaz)
            {
                fGoraNumeracja = (this.Opis.NumeracjaStopni.OdstepOdKrawStopnia + this.Opis.NumeracjaStopni.WysCzcionki / 2);
            }

            fGora = fGora > fGoraNumeracja ? fGora : fGoraNumeracja;

            //-----

            fWidth = fLewa + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc + fPrawa;

            // The tread count starts from LiczbaStopni - 2. When OstStopienNaWysKond is set, one
            // more tread is counted. For example, LiczbaStopni 12 gives 11 with the flag and 10
            // without it.
            int iLiczbaUdanychStopni;

            if (((GarbeLor.Bieg2D)this.Biegi[0]).OstStopienNaWysKond)
            {
                iLiczbaUdanychStopni = (this.LiczbaStopni - 2 + 1);
            }
            else
            {
                iLiczbaUdanychStopni = (this.LiczbaStopni - 2);
            }

            // SzerokoscPlus is added once to the whole run, not per tread, because of where the
            // parentheses fall in the height formula.
            float fSzerokoscPlus = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

            // Height is bottom margin + top margin + landing width + treads × tread width +
            // SzerokoscPlus. For example, 5 + 7 + 100 + 10 × 25 + 2 = 364. The width above is
            // simply fLewa + run width + fPrawa, for example 1 + 90 + 1.5 = 92.5.
            fHeight = fDoldl + fGora + ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc + ((iLiczbaUdanychStopni) * ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc + fSzerokoscPlus);

            int iWidth, iHeight;

            // Both sides of the second size are the same product, 18 × baseDimLineOffset, computed
            // in int and stored in a SizeF. For example, a baseDimLineOffset of 10 gives 180 by
            // 180. The value does not depend on the staircase geometry.
            iWidth = (8 * 2 + 2) * this.baseDimLineOffset;
            iHeight = (8 * 2 + 2) * this.baseDimLineOffset;

            // Element 0 holds the staircase extent in model units and element 1 holds the fixed
            // size. Callers read them by position.
            drawingSize[0] = new System.Drawing.SizeF(fWidth, fHeight);
            drawingSize[1] = new System.Drawing.SizeF(iWidth, iHeight);

            return drawingSize;

        }
        #endregion

        #region GetDrawingSize_Rzut_I_BezSpocznika

        /// <summary>
        /// Variant without a landing. Apart from the tread count and the missing landing width, it
        /// follows the same margin rules as the landing variant. It reads OdstepOsiOdKrawPrawej and
        /// OdstepOsiOdKrawWewn for entry 1, where the landing variant reads OdstepOsiOdKrawLewej
        /// and OdstepOsiOdKrawZewn.
        /// </summary>
        protected System.Drawing.SizeF[] GetDrawingSize_Rzut_I_BezSpocznika()
        {

            //"drawingSize[1].Width" zawsze 18
            //"drawingSize[1].Height" zawsze 18

            System.Drawing.SizeF[] drawingSize = new System.Drawing.SizeF[2];

            float fWidth, fHeight;

            // Left overhang, computed as half the thickness minus the axis offset from the edge,
            // for both entry 0 parts. The result is clamped at 0 below only when the part is
            // shown.
            float fLp = this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2 - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            float fLz = this.Policzki.PoliczkiCollection[0].Grubosc / 2 - this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;

            // The right overhang for entry 1 uses the Prawej and Wewn offsets. For example,
            // Grubosc 4 with offset 1 gives 4/2 - 1 = 1.
            float fPp = this.Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2 - this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej;
            float fPz = this.Policzki.PoliczkiCollection[1].Grubosc / 2 - this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn;

            float fLewa = 0;
            float fPrawa = 0;

            // The shown parts decide the left margin. If both are shown, the larger overhang is
            // taken, and the result is never negative.
            if (this.Porecze.PoreczeCollection[0].Pokaz && this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                fLewa = fLp > fLz ? fLp : fLz;
                fLewa = fLewa > 0 ? fLewa : 0;
            }
            else if (this.Porecze.PoreczeCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                fLewa = fLp;
                fLewa = fLewa > 0 ? fLewa : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                fLewa = fLz;
                fLewa = fLewa > 0 ? fLewa : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                fLewa = 0;//nadmiarowo
            }

            // The right margin follows the same four-way rule using entry 1 of both collections.
            if (this.Porecze.PoreczeCollection[1].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPrawa = fPp > fPz ? fPp : fPz;
                fPrawa = fPrawa > 0 ? fPrawa : 0;
            }
            else if (this.Porecze.PoreczeCollection[1].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPrawa = fPp;
                fPrawa = fPrawa > 0 ? fPrawa : 0;
            }
            else if (!this.Porecze.PoreczeCollection[1].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPrawa = fPz;
                fPrawa = fPrawa > 0 ? fPrawa : 0;
            }
            else if (!this.Porecze.PoreczeCollection[1].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fPrawa = 0;//nadmiarowo
            }


            //-----

            float fDolneZew = 0;
            float fDolneWew = 0;

            // Bottom overhang from the Porecze entries: the larger WystepPozaKrawDolna of the
            // shown entries, clamped at 0.
            if (this.Porecze.PoreczeCollection[0].Pokaz && this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fDolneZew = this.Porecze.PoreczeCollection[0].WystepPozaKrawDolna > this.Porecze.PoreczeCollection[1].WystepPozaKrawDolna ? this.Porecze.PoreczeCollection[0].WystepPozaKrawDolna : this.Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                fDolneZew = fDolneZew > 0 ? fDolneZew : 0;
            }
            else if (this.Porecze.PoreczeCollection[0].Pokaz && !this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fDolneZew = this.Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                fDolneZew = fDolneZew > 0 ? fDolneZew : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fDolneZew = this.Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                fDolneZew = fDolneZew > 0 ? fDolneZew : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && !this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fDolneZew = 0;//nadmiarowo
            }

            // Bottom overhang from the Policzki entries, using WystepDolny of the shown entries
            // and clamped at 0.
            if (this.Policzki.PoliczkiCollection[0].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fDolneWew = this.Policzki.PoliczkiCollection[0].WystepDolny > this.Policzki.PoliczkiCollection[1].WystepDolny ? this.Policzki.PoliczkiCollection[0].WystepDolny : this.Policzki.PoliczkiCollection[1].WystepDolny;
                fDolneWew = fDolneWew > 0 ? fDolneWew : 0;
            }
            else if (this.Policzki.PoliczkiCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fDolneWew = this.Policzki.PoliczkiCollection[0].WystepDolny;
                fDolneWew = fDolneWew > 0 ? fDolneWew : 0;
            }
            else if (!this.Policzki.PoliczkiCollection[0].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fDolneWew = this.Policzki.PoliczkiCollection[1].WystepDolny;
                fDolneWew = fDolneWew > 0 ? fDolneWew : 0;
            }
            else if (!this.Policzki.PoliczkiCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fDolneWew = 0;//nadmiarowo
            }

            // The bottom margin must also fit LiniaBiegu.PunktZaczepienia.Promien. For example,
            // overhang 2 with Promien 6 gives 6.
            float fDol = fDolneZew > fDolneWew ? fDolneZew : fDolneWew;
            float fLinBieg = this.LiniaBiegu.PunktZaczepienia.Promien;
            float fDoldl = fDol > fLinBieg ? fDol : fLinBieg;

            //-----

            float fGorneZew = 0;
            float fGorneWew = 0;

            // Top overhang from the Porecze entries, using WystepPozaKrawGorna of the shown
            // entries and clamped at 0.
            if (this.Porecze.PoreczeCollection[0].Pokaz && this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fGorneZew = this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna > this.Porecze.PoreczeCollection[1].WystepPozaKrawGorna ? this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna : this.Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                fGorneZew = fGorneZew > 0 ? fGorneZew : 0;
            }
            else if (this.Porecze.PoreczeCollection[0].Pokaz && !this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fGorneZew = this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                fGorneZew = fGorneZew > 0 ? fGorneZew : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fGorneZew = this.Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                fGorneZew = fGorneZew > 0 ? fGorneZew : 0;
            }
            else if (!this.Porecze.PoreczeCollection[0].Pokaz && !this.Porecze.PoreczeCollection[1].Pokaz)
            {
                fGorneZew = 0;//nadmiarowo
            }

            // Top overhang from the Policzki entries, from their WystepPozaKrawGorna values.
            if (this.Policzki.PoliczkiCollection[0].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fGorneWew = this.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > this.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna ? this.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna : this.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                fGorneWew = fGorneWew > 0 ? fGorneWew : 0;
            }
            else if (this.Policzki.PoliczkiCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fGorneWew = this.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                fGorneWew = fGorneWew > 0 ? fGorneWew : 0;
            }
            else if (!this.Policzki.PoliczkiCollection[0].Pokaz && this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fGorneWew = this.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                fGorneWew = fGorneWew > 0 ? fGorneWew : 0;
            }
            else if (!this.Policzki.PoliczkiCollection[0].Pokaz && !this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                fGorneWew = 0;//nadmiarowo
            }


            float fGora = fGorneZew > fGorneWew ? fGorneZew : fGorneWew;

            //+29.11.2005
            float fGoraNumeracja = 0;
            // Reserves room for shown step numbers, equal to the offset plus half the font height.
            // It replaces the part overhang only if it is larger.
            if (this.Opis.NumeracjaStopni.Pokaz)
            {
                fGoraNumeracja = (this.Opis.NumeracjaStopni.OdstepOdKrawStopnia + this.Opis.NumeracjaStopni.WysCzcionki / 2);
            }

            fGora = fGora > fGoraNumeracja ? fGora : fGoraNumeracja;

            //-----

            fWidth = fLewa + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc + fPrawa;

            int iLiczbaUdanychStopni;

            // Without a landing, the count starts from LiczbaStopni - 1, plus one when
            // OstStopienNaWysKond is set. For example, LiczbaStopni 12 gives 12 with the flag and
            // 11 without it.
            if (((GarbeLor.Bieg2D)this.Biegi[0]).OstStopienNaWysKond)
            {
                iLiczbaUdanychStopni = (this.LiczbaStopni - 1 + 1);
            }
            else
            {
                iLiczbaUdanychStopni = (this.LiczbaStopni - 1);
            }

            float fSzerokoscPlus = ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

            // There is no landing term here. For example, 6 + 7 + 11 × 25 + 2 = 290.
            fHeight = fDoldl + fGora + ((iLiczbaUdanychStopni) * ((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc + fSzerokoscPlus);


            int iWidth, iHeight;

            // The same fixed 18 × baseDimLineOffset square as in the landing variant, independent
            // of the stair dimensions.
            iWidth = (8 * 2 + 2) * this.baseDimLineOffset;
            iHeight = (8 * 2 + 2) * this.baseDimLineOffset;

            drawingSize[0] = new System.Drawing.SizeF(fWidth, fHeight);
            drawingSize[1] = new System.Drawing.SizeF(iWidth, iHeight);


            return drawingSize;
        }
        #endregion
		#endregion
	}
}
