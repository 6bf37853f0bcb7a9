/*
 * Pulls in the selected Porecze entry's offset after its Uchwyt Grubosc changes, using the same
 * rule as PoreczeValidator: the offset plus half the thickness must not pass half the Biegi[0]
 * width. Entry 0 uses OdstepOsiOdKrawLewej and entry 1 uses OdstepOsiOdKrawPrawej.
 * data.AktualizujDane runs afterwards, for any SelectedPorecz.
 */
using System;
using System.Windows.Forms;
using SP_Data;

namespace GarbeLor
{
    /// <summary>
    /// Validator służący do sprawdzania wartości poprzez kalkulacje lub warunki graniczne
    /// </summary>
    public class UchwytValidator : ValidatorBase
    {
        public override void Validate(String propName)
        {
            if (propName.Equals("Grubosc")) ValidateGrubosc();

        }

        #region Validators

        protected void ValidateGrubosc()
        {
            switch (data.SelectedPorecz)
            {
                case (0):
                    // Example: width 90, offset 40 and Grubosc 12 give 46 > 45, so the offset
                    // becomes 39.
                    if ((((Bieg2D)data.Biegi[0]).Szerokosc / 2) <
                    (data.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej +
                    (data.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2)))
                    {
                        data.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej =
                            (((Bieg2D)data.Biegi[0]).Szerokosc / 2) -
                            (data.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2);
                    }
                    break;          

                case (1):
                    if ((((Bieg2D)data.Biegi[0]).Szerokosc / 2) <
                    (data.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej +
                    (data.Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2)))
                    {
                        data.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej =
                            (((Bieg2D)data.Biegi[0]).Szerokosc / 2) -
                            (data.Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2);
                    }
                    break;
            }

            data.AktualizujDane();
        }

        #endregion

    }

}
