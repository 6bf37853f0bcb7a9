/*
 * Keeps the two Policzek2D entries in data.Policzki.PoliczkiCollection consistent with each other
 * and with the stair geometry after one property of the active entry, chosen by
 * IndexAktywnegoPoliczka, changes. Validate dispatches on the property name. Most handlers clamp
 * or recompute values on the active entry and then, when JednKonstrukcja is set,
 * ValidateJednKonstrukcja copies the active entry onto the other one. CheckGrubosc is the
 * thickness clamp shared by the Grubosc handler and that copy step. Entry 1 is paired with the
 * Dusza or PromienWewn limit and OdstepOsiOdKrawWewn, and entry 0 with OdstepOsiOdKrawZewn, so the
 * collection must hold at least two entries.
 */
using System;
using System.Collections.Generic;
using SP_Data;

namespace GarbeLor
{
    public class PoliczkiValidator : ValidatorBase
    {
        /// <summary>
        /// Used by ValidatePokaz to recheck SzerDodatkowaPrzed and SzerDodatkowaZa once entry 1 is
        /// shown.
        /// </summary>
        SpocznikValidator spocznikValidator = new SpocznikValidator();

        public override void Validate(String propName)
        {
            // Set before dispatch because ValidatePokaz calls spocznikValidator and needs it to
            // see the current object.
            spocznikValidator.data = this.data;
       
            if (propName.Equals("Pokaz")) ValidatePokaz();            
            if (propName.Equals("Grubosc")) ValidateGrubosc();

            if (propName.Equals("WciecieNaStopnice")) ValidateWciecieNaStopnice();

            if (propName.Equals("Wysokosc")) ValidateWysokosc();
            if (propName.Equals("WysokoscPion")) ValidateWysokoscPion();

            if (propName.Equals("OdstepPionStopKrawGorna")) ValidateOdstepPionStopKrawGorna();
            
            if (propName.Equals("WystepDolny")) ValidateWystepDolny();
            if (propName.Equals("MinWysStykuStropowego")) ValidateMinWysStykuStropowego();

            if (propName.Equals("JednKonstrukcja")) ValidateJednKonstrukcja();
        }

        /// <summary>
        /// Limits the active entry's Grubosc, then derives its axis offset and caps its
        /// WciecieNaStopnice. The limit applies only while entry 1 is shown and either entry 1 is
        /// active or JednKonstrukcja is set. It is half the Dusza for Schody_U and Schody_C, and
        /// PromienWewn for Schody_O. Types are matched by Name, so only the exact class name
        /// counts. Example: Dusza 100 and Grubosc 60 give Grubosc 50.
        /// </summary>
        private void CheckGrubosc()
        {
            List<Policzek2D> pl = data.Policzki.PoliczkiCollection;
            int selected = data.Policzki.IndexAktywnegoPoliczka;

            Type type = data.GetType();

            if (type.Name.Equals("Schody_U") && pl[1].Pokaz)
            {
                if (selected == 1 || data.Policzki.JednKonstrukcja)
                {
                    if (pl[selected].Grubosc > ((Schody_U)data).Dusza / 2)
                    {
                        pl[selected].Grubosc = ((Schody_U)data).Dusza / 2;
                    }
                }
            }

            if (type.Name.Equals("Schody_C") && pl[1].Pokaz)
            {
                if (selected == 1 || data.Policzki.JednKonstrukcja)
                {
                    if (pl[selected].Grubosc > ((Schody_C)data).Dusza / 2)
                    {
                        pl[selected].Grubosc = ((Schody_C)data).Dusza / 2;
                    }
                }
            }

            if (type.Name.Equals("Schody_O") && pl[1].Pokaz)
            {
                if (selected == 1 || data.Policzki.JednKonstrukcja)
                {
                    if (pl[selected].Grubosc > ((Schody_O)data).PromienWewn)
                    {
                        pl[selected].Grubosc = ((Schody_O)data).PromienWewn;
                    }
                }
            }

            // The offset is minus half the thickness, stored in OdstepOsiOdKrawZewn for entry 0
            // and in OdstepOsiOdKrawWewn for any other index, so Grubosc 50 gives -25.
            if (selected == 0)
                pl[0].OdstepOsiOdKrawZewn = -pl[0].Grubosc / 2;
            else
                pl[1].OdstepOsiOdKrawWewn = -pl[1].Grubosc / 2;


            // After this, WciecieNaStopnice is never above Grubosc.
            if (pl[selected].WciecieNaStopnice > pl[selected].Grubosc)
                pl[selected].WciecieNaStopnice = pl[selected].Grubosc;
        }

        #region Validators
        /// <summary>
        /// When entry 1 is shown, shrinks it if it no longer fits the stair, then rechecks the
        /// dependent Spocznik widths.
        /// </summary>
        protected void ValidatePokaz()
        {
            List<Policzek2D> pl = data.Policzki.PoliczkiCollection;
            int selected = data.Policzki.IndexAktywnegoPoliczka;

            if (data.GetType() == typeof(Schody_U) || data.GetType() == typeof(Schody_C))
            {
                float dusza = 0;

                if (data.GetType() == typeof(Schody_U))
                    dusza = ((Schody_U)data).Dusza;

                if (data.GetType() == typeof(Schody_C))
                    dusza = ((Schody_C)data).Dusza;

                // A thickness is only reduced, never raised. Example: Dusza 80 and Grubosc 50 fail
                // 80 >= 100, so Grubosc becomes 40 and its offset -20.
                if (pl[1].Pokaz && dusza < 2 * pl[1].Grubosc)
                {
                    pl[1].Grubosc = dusza / 2;
                    pl[1].OdstepOsiOdKrawWewn = -pl[1].Grubosc / 2;

                    if (pl[1].WciecieNaStopnice > pl[1].Grubosc)
                    {
                        pl[1].WciecieNaStopnice = pl[1].Grubosc;
                    }
                }
            }

            // For Schody_O the limit is PromienWewn itself, not half of it.
            if (data.GetType() == typeof(Schody_O) && pl[1].Pokaz)
            {
                if (((Schody_O)data).PromienWewn < pl[1].Grubosc)
                {
                    pl[1].Grubosc = ((Schody_O)data).PromienWewn;
                    pl[1].OdstepOsiOdKrawWewn = -pl[1].Grubosc / 2;

                    if (pl[1].WciecieNaStopnice > pl[1].Grubosc)
                    {
                        pl[1].WciecieNaStopnice = pl[1].Grubosc;
                    }
                }
            }
            // Runs whenever entry 1 is shown, even if nothing above was clamped.
            if (pl[1].Pokaz)
            {
                spocznikValidator.Validate("SzerDodatkowaPrzed");
                spocznikValidator.Validate("SzerDodatkowaZa");
            }

            if (data.Policzki.JednKonstrukcja)
                ValidateJednKonstrukcja();
        }

        protected void ValidateGrubosc()
        {
            List<Policzek2D> pl = data.Policzki.PoliczkiCollection;
            int selected = data.Policzki.IndexAktywnegoPoliczka;

            CheckGrubosc();

            if (data.Policzki.JednKonstrukcja)
                ValidateJednKonstrukcja();
        }

        protected void ValidateWciecieNaStopnice()
        {
            List<Policzek2D> pl = data.Policzki.PoliczkiCollection;
            int selected = data.Policzki.IndexAktywnegoPoliczka;

            if (pl[selected].WciecieNaStopnice > pl[selected].Grubosc)
                pl[selected].WciecieNaStopnice = pl[selected].Grubosc;

            if (data.Policzki.JednKonstrukcja)
                ValidateJednKonstrukcja();
        }

        protected void ValidateWysokosc()
        {
            List<Policzek2D> pl = data.Policzki.PoliczkiCollection;
            int selected = data.Policzki.IndexAktywnegoPoliczka;

            float wysBieg = ((Bieg2D)data.Biegi[0]).Stopien.Wysokosc;
            float szerBieg = ((Bieg2D)data.Biegi[0]).Stopien.Szerokosc;

            // The flight angle is atan(Wysokosc / Szerokosc) of the Stopien in Biegi[0], and
            // dividing by its cosine gives the vertical value. Example: a step of 18 by 24 gives
            // cos 0.8, so Wysokosc 80 becomes WysokoscPion 100.
            pl[selected].WysokoscPion = (float)pl[selected].Wysokosc /
                (float)Math.Cos((float)Math.Atan((float)wysBieg/(float)szerBieg));

            ValidateMinWysStykuStropowego();

            if (data.Policzki.JednKonstrukcja)
                ValidateJednKonstrukcja();
        }

        protected void ValidateWysokoscPion()
        {
            List<Policzek2D> pl = data.Policzki.PoliczkiCollection;
            int selected = data.Policzki.IndexAktywnegoPoliczka;

            float wysBieg = ((Bieg2D)data.Biegi[0]).Stopien.Wysokosc;
            float szerBieg = ((Bieg2D)data.Biegi[0]).Stopien.Szerokosc;

            // This is the inverse of ValidateWysokosc: WysokoscPion 100 with the same 18 by 24
            // step gives Wysokosc 80.
            pl[selected].Wysokosc = (float)pl[selected].WysokoscPion *
                (float)Math.Cos((float)Math.Atan((float)wysBieg / (float)szerBieg));

            ValidateMinWysStykuStropowego();

            if (data.Policzki.JednKonstrukcja)
                ValidateJednKonstrukcja();
        }

        protected void ValidateOdstepPionStopKrawGorna()
        {
            if (data.Policzki.JednKonstrukcja)
                ValidateJednKonstrukcja();
        }

        protected void ValidateWystepDolny()
        {
            List<Policzek2D> pl = data.Policzki.PoliczkiCollection;
            int selected = data.Policzki.IndexAktywnegoPoliczka;

            //Oszacowanie parametrów do YNacieciaPoliczkaLewego
            float WysBieg = ((Bieg2D)data.Biegi[0]).Stopien.Wysokosc;
            float SzerBieg = ((Bieg2D)data.Biegi[0]).Stopien.Szerokosc;
            float OdstEnt = pl[selected].OdstepPionStopKrawGorna;
            // KatRadiany holds degrees, because the radian angle is multiplied by 57.2957795. The
            // next line multiplies by 0.0174532925 to go back, so the tangent is just WysBieg /
            // SzerBieg, up to float rounding.
            float KatRadiany = 57.2957795f * (float)Math.Atan((double)(WysBieg / SzerBieg));

            // So MinimalnaBytnosc = (WysBieg + OdstEnt) * SzerBieg / WysBieg. Example: WysBieg 18,
            // SzerBieg 27 and OdstEnt 2 give 20 * 27 / 18 = 30.
            float MinimalnaBytnosc = (WysBieg + OdstEnt) / (float)Math.Tan((double)(0.0174532925f * KatRadiany));

            // WystepDolny is only lowered to this bound, never raised.
            pl[selected].WystepDolny = pl[selected].WystepDolny > MinimalnaBytnosc ?
                MinimalnaBytnosc : pl[selected].WystepDolny;

            if (data.Policzki.JednKonstrukcja)
                ValidateJednKonstrukcja();
        }

        protected void ValidateMinWysStykuStropowego()
        {
        }

        /// <summary>
        /// Metoda wywoływana jeżeli w danych policzka zmienona została in
        /// properta określająca czy policzki pracują jednakowo.
        /// Od tego momentu także obydwa policzki powinny być takie same.
        /// Metoda kopiuje dane aktywnego policzka do drugiego policzka
        /// </summary>
        protected void ValidateJednKonstrukcja()
        {
            // Validate routes the JednKonstrukcja property here without testing the flag, so
            // turning the flag off copies nothing and leaves both entries as they are.
            if (!data.Policzki.JednKonstrukcja)
                return;

            // The active entry is the source (major) and the other is the target. Any index other
            // than 0 counts as entry 1.
            int major, minor;
            List<Policzek2D> pl = data.Policzki.PoliczkiCollection;

            //wybór, który policzek jest głowny w konstrukcji a który pomociczy
            if (data.Policzki.IndexAktywnegoPoliczka == 0)
            {
                major = 0;
                minor = 1;
            }
            else
            {
                major = 1;
                minor = 0;
            }

            //sprawdzenie, czy za duża ustawiona jest grubość
            CheckGrubosc();

            //kopiowanie danych
            pl[minor].Grubosc = pl[major].Grubosc;
            pl[minor].WciecieNaStopnice = pl[major].WciecieNaStopnice;
            pl[minor].Wysokosc = pl[major].Wysokosc;
            pl[minor].WysokoscPion = pl[major].WysokoscPion;
            pl[minor].OdstepPionStopKrawGorna = pl[major].OdstepPionStopKrawGorna;
            pl[minor].WystepDolny = pl[major].WystepDolny;
            pl[minor].MinWysStykuStropowego = pl[major].MinWysStykuStropowego;

            // The two entries keep their axis offsets on opposite edge fields. So entry 0's
            // OdstepOsiOdKrawZewn goes into entry 1's OdstepOsiOdKrawWewn, and the other way
            // round.
            if (major == 0)
                pl[minor].OdstepOsiOdKrawWewn = pl[major].OdstepOsiOdKrawZewn;
            else
                pl[minor].OdstepOsiOdKrawZewn = pl[major].OdstepOsiOdKrawWewn;
        }

        #endregion
    }

    
}
