/*
 * Corrects Porecze values after one property of the selected entry changes. data.SelectedPorecz
 * picks entry 0 or 1. Offsets are clamped so that the entry's Uchwyt stays within half the
 * Biegi[0] width, and WystepPozaKrawGorna and WystepPozaKrawDolna are mirrored to the other entry
 * while JednWystep is set. ValidatePokaz, the offset handler and both Wystep handlers end with
 * data.AktualizujDane. They call it even when SelectedPorecz is neither 0 nor 1 and no value
 * changed.
 */
using System;
using System.Windows.Forms;
using SP_Data;

namespace GarbeLor
{
    public class PoreczeValidator : ValidatorBase
    {
        /// <summary>
        /// Validator służy do sprawdzania wartości atrybutów przy ich
        /// jednoczesnym przypisywaniu do zmiennych obserwowanych przez obserwatorów, którymi są widoki
        /// </summary>
        public override void Validate(String propName)
        {
            if (propName.Equals("Pokaz")) ValidatePokaz();

            // Both names go to one handler, and SelectedPorecz, not the name, decides which offset
            // is clamped. Entry 0 always uses OdstepOsiOdKrawLewej and entry 1 always uses
            // OdstepOsiOdKrawPrawej.
            if (propName.Equals("OdstepOsiOdKrawLewej")) ValidateOdstepOsiOdKrawedzi();
            if (propName.Equals("OdstepOsiOdKrawPrawej")) ValidateOdstepOsiOdKrawedzi();

            if (propName.Equals("WystepPozaKrawGorna")) ValidateWystepPozaKrawGorna();
            if (propName.Equals("WystepPozaKrawDolna")) ValidateWystepPozaKrawDolna();

            if (propName.Equals("JednWystep")) ValidateJednWystep();
            if (propName.Equals("JednGrubUchwytu")) ValidateJednGrubUchwytu();
            if (propName.Equals("Symetrycznie")) ValidateSymetrycznie();
        }

        #region Validators
        
        protected void ValidatePokaz()
        {
            data.AktualizujDane();
        }

        protected void ValidateOdstepOsiOdKrawedzi()
        {
            switch (data.SelectedPorecz)
            {
                case (0):
                    float i = data.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
                    // The offset plus half the Uchwyt Grubosc must not pass half the flight width.
                    // Example: Szerokosc 100, Grubosc 4 and offset 60 give 62 > 50, so the offset
                    // becomes 48.
                    if (((Bieg2D)data.Biegi[0]).Szerokosc / 2 < i + data.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2)
                        i = ((Bieg2D)data.Biegi[0]).Szerokosc / 2 - data.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2;
                    data.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej = i;
                    break;

                case (1):
                    float j = data.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej;
                    if (((Bieg2D)data.Biegi[0]).Szerokosc / 2 < j + data.Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2)
                        j = ((Bieg2D)data.Biegi[0]).Szerokosc / 2 - data.Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2;
                    data.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej = j;
                    break;
        
            }            

            data.AktualizujDane();
        }
        
        protected void ValidateWystepPozaKrawGorna()
        {
            switch (data.SelectedPorecz)
            {
                case (0):
                    // The copy goes from the selected entry to the other one, so the last edited
                    // value wins. With JednWystep off, the two values stay independent.
                    if (data.Porecze.JednWystep)
                        data.Porecze.PoreczeCollection[1].WystepPozaKrawGorna = data.Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                    break;

                case (1):
                    if (data.Porecze.JednWystep)
                        data.Porecze.PoreczeCollection[0].WystepPozaKrawGorna = data.Porecze.PoreczeCollection[1].WystepPozaKrawGorna;
                    break;

            }

            data.AktualizujDane();
        }

        protected void ValidateWystepPozaKrawDolna()
        {
            switch (data.SelectedPorecz)
            {
                case (0):
                    // Same mirroring as the upper overhang, applied to WystepPozaKrawDolna.
                    if (data.Porecze.JednWystep)
                        data.Porecze.PoreczeCollection[1].WystepPozaKrawDolna = data.Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
                    break;

                case (1):
                    if (data.Porecze.JednWystep)
                        data.Porecze.PoreczeCollection[0].WystepPozaKrawDolna = data.Porecze.PoreczeCollection[1].WystepPozaKrawDolna;
                    break;

            }           

            this.data.AktualizujDane();
        }

        protected void ValidateJednWystep()
        {
            
        }

        protected void ValidateJednGrubUchwytu()
        {

        }

        protected void ValidateSymetrycznie()
        {

        }

        #endregion

    }
}
