/*
 * Keeps the Stopien2D of Biegi[0] consistent after one of its properties changes. GruboscStopnicy
 * is capped by Wysokosc, and SzerokoscPlus, GruboscPodstopnicy and Nosek are traded against each
 * other and against Szerokosc. Handlers call one another, and ValidateIsAisCplusD runs last in
 * those chains, so its SzerokoscPlus wins when IsIsAisCplusD is set. After dispatch, Schody_O data
 * also gets PromienWewn rechecked on every call, whatever the name.
 */
using System;
using SP_Data;

namespace GarbeLor
{
    public class StopienValidator : ValidatorBase
    {
        Schody_O_Validator  schody_O_Validator  = new Schody_O_Validator();
        PoliczkiValidator   policzkiValidator   = new PoliczkiValidator();

        public override void Validate(String propName)
        {
            if (propName.Equals("Wysokosc")) ValidateWysokosc();
            if (propName.Equals("Szerokosc")) ValidateSzerokosc();
            if (propName.Equals("DlugoscPlus")) ValidateDlugoscPlus();
            if (propName.Equals("GruboscStopnicy")) ValidateGruboscStopnicy();
            if (propName.Equals("GruboscPodstopnicy")) ValidateGruboscPodstopnicy();
            if (propName.Equals("WciecieStopnicy")) ValidateWciecieStopnicy();
            if (propName.Equals("IsPodstopnica")) ValidateIsPodstopnica();
            if (propName.Equals("IsAisCplusD")) ValidateIsAisCplusD();

            //jeigli to jest schody okrągłe to zweryfikuj promień wewnętrzny                
            if (data.GetType() == typeof(Schody_O))
            {
                schody_O_Validator.data = this.data;
                schody_O_Validator.Validate("PromienWewn");
            }
        }

        protected void ValidateWysokosc()
        {
            Stopien2D stp = ((Bieg2D)data.Biegi[0]).Stopien;
            // A new Wysokosc may now be below GruboscStopnicy, so that cap is applied before
            // passing on to PoliczkiValidator.
            ValidateGruboscStopnicy();

            policzkiValidator.data = this.data;
            policzkiValidator.Validate("MinWysStykuStropowego");                 
        }

        protected void ValidateSzerokosc()
        {
            Stopien2D stp = ((Bieg2D)data.Biegi[0]).Stopien;

            ValidateDlugoscPlus();
            // The Podstopnica checks run only while IsPodstopnica is set.
            if (stp.IsPodstopnica)
            {
                ValidateWciecieStopnicy();
                ValidateGruboscPodstopnicy();
                ValidateIsAisCplusD();
            }
        }

        /// <summary>
        /// Works on SzerokoscPlus, capping it at Szerokosc. If GruboscPodstopnicy + Nosek then no
        /// longer fits, Nosek shrinks first, and GruboscPodstopnicy shrinks only once Nosek reaches
        /// zero. Example: SzerokoscPlus 30, GruboscPodstopnicy 20 and Nosek 15 give Nosek 10. With
        /// 35 and 5, Nosek would be -5, so it becomes 0 and GruboscPodstopnicy becomes 30.
        /// </summary>
        protected void ValidateDlugoscPlus()
        {
            Stopien2D stp = ((Bieg2D)data.Biegi[0]).Stopien;

            //validacja DługośćPlus
            if (stp.SzerokoscPlus > stp.Szerokosc) stp.SzerokoscPlus = stp.Szerokosc;

            if (stp.SzerokoscPlus < stp.GruboscPodstopnicy + stp.Nosek)
            {
                stp.Nosek = stp.SzerokoscPlus - stp.GruboscPodstopnicy;
                stp.Nosek = stp.Nosek > 0 ? stp.Nosek : 0;

                if (stp.Nosek == 0) stp.GruboscPodstopnicy = stp.SzerokoscPlus;
            }
        }

        protected void ValidateGruboscStopnicy()
        {
            Stopien2D stp = ((Bieg2D)data.Biegi[0]).Stopien;

            if (stp.GruboscStopnicy > stp.Wysokosc)
            {
                stp.GruboscStopnicy = stp.Wysokosc;
            }
        }
        protected void ValidateGruboscPodstopnicy()
        {
            Stopien2D stp = ((Bieg2D)data.Biegi[0]).Stopien;

            // Here GruboscPodstopnicy gives way, not Nosek. Example: Szerokosc 280, Nosek 30 and
            // GruboscPodstopnicy 260 give 290 > 280, so it becomes 250 and SzerokoscPlus becomes
            // 280.
            if ((stp.GruboscPodstopnicy + stp.Nosek) > stp.Szerokosc)
            {
                //przyjmujemy że nos będzie zawsze wysunięty poza podstopnicę, co za tym idzie
                //przemieszczając podstopnicę mamy na uwadzy, aby nie przesunąć jej poza szerokość stopnia
                stp.GruboscPodstopnicy = stp.Szerokosc - stp.Nosek;
                stp.GruboscPodstopnicy = stp.GruboscPodstopnicy > 0 ? stp.GruboscPodstopnicy : 0;
                stp.SzerokoscPlus = stp.Szerokosc;
            }
            else if (stp.GruboscPodstopnicy + stp.Nosek > stp.SzerokoscPlus)
            {
                // Otherwise SzerokoscPlus only grows to fit the sum; it is never lowered here.
                stp.SzerokoscPlus = stp.GruboscPodstopnicy + stp.Nosek;
            }

            ValidateIsAisCplusD();
        }

        /// <summary>
        /// Same rule as ValidateGruboscPodstopnicy, except that Nosek is shortened instead, clamped
        /// at zero.
        /// </summary>
        protected void ValidateWciecieStopnicy()
        {
            Stopien2D stp = ((Bieg2D)data.Biegi[0]).Stopien;                

            if ((stp.GruboscPodstopnicy + stp.Nosek) > stp.Szerokosc)
            {
                //przemieszczając podstopnicę mamy na uwadzy, aby nie przesunąć jej poza szerokość stopnia
                stp.Nosek = stp.Szerokosc - stp.GruboscPodstopnicy;
                stp.Nosek = stp.Nosek > 0 ? stp.Nosek : 0;
                stp.SzerokoscPlus = stp.Szerokosc;
            }
            //jeżeli SzerokoscPlus jest mniejsza niż suma GruboscPodstopnicy i Nosek
            //to ustaw SzerokoscPlus jako sumę GruboscPodstopnicy i Nosek
            else if (stp.GruboscPodstopnicy + stp.Nosek > stp.SzerokoscPlus)
            {
                stp.SzerokoscPlus = stp.GruboscPodstopnicy + stp.Nosek;
            }

            ValidateIsAisCplusD();
        }

        /// <summary>
        /// Runs all three checks whatever the new value of IsPodstopnica is.
        /// </summary>
        protected void ValidateIsPodstopnica()
        {
            Stopien2D stp = ((Bieg2D)data.Biegi[0]).Stopien;

            ValidateWciecieStopnicy();
            ValidateGruboscPodstopnicy();
            ValidateIsAisCplusD();
        }

        protected void ValidateIsAisCplusD()
        {
            Stopien2D stp = ((Bieg2D)data.Biegi[0]).Stopien;

            // Overrides whatever SzerokoscPlus earlier steps set, making it exactly
            // GruboscPodstopnicy + Nosek.
            if (stp.IsIsAisCplusD)
            {
                stp.SzerokoscPlus = stp.GruboscPodstopnicy + stp.Nosek;
            }            
        }
    }
}
