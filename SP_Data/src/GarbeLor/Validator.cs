/*
 * Keeps a stair model consistent after each property change. The Validator subscribes to the
 * model's PropsChanged event and, for each notification, passes the property name to a
 * sub-validator chosen by the exact runtime type of the sender. Every sub-validator reads and
 * writes the same model through ValidatorBase.data, which the Data setter assigns to each of them,
 * so Data has to be set before the first notification. The spiral-stair validator holds most of
 * the logic: it copies the model into scratch fields, clamps the edited value to a range derived
 * from the quantities locked by BlokadaDanych, recomputes the dependent radii, angles and widths,
 * and writes them back together. The other validators cap stringer thickness or landing widths
 * against each other, or mark the cached step list invalid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SP_Data;

namespace GarbeLor
{
    /// <summary>
    /// Front object that owns one instance of each sub-validator and routes model change
    /// notifications to them.
    /// </summary>
    public class Validator
    {
        #region ---------- Properties --------------------
        private Schody2D data;
        public Schody2D Data
        {
            get { return data; }
            set 
            { 
                // The same model reference is pushed into every sub-validator, because each one
                // dereferences its own data field when it validates.
                data = value;
                schodyValidator.data = value;
                schody_I_Validator.data = value;
                schody_L_Validator.data = value;
                schody_U_Validator.data = value;
                schody_C_Validator.data = value;
                schody_O_Validator.data = value;
                uchwytValidator.data = value;
                poreczeValidator.data = value;
                policzkiValidator.data = value;
                spocznikValidator.data = value;
                zabiegValidator.data = value;
                stopienValidator.data = value;
                biegValidator.data = value;

                // A new handler is attached on each non-null assignment; nothing here detaches a
                // handler from a previously assigned model.
                if (data != null)
                    data.PropsChanged += new PropsEventHandler(data_PropsChanged);
            }
        }

        /// <summary>
        /// Static, so the flag is shared by every Validator instance; it is true only while
        /// Validate is dispatching.
        /// </summary>
        private static bool m_IsValidating;
        public static bool IsValidating
        {
            get { return m_IsValidating; }
            set { m_IsValidating = value; }
        }
        #endregion

        // Validators
        SchodyValidator schodyValidator = new SchodyValidator();
        /// <summary>
        /// One long-lived instance per validator type, so any per-instance state a validator keeps,
        /// such as the scratch fields of Schody_O_Validator, persists between calls.
        /// </summary>
        Schody_I_Validator schody_I_Validator = new Schody_I_Validator();
        Schody_L_Validator schody_L_Validator = new Schody_L_Validator();
        Schody_U_Validator schody_U_Validator = new Schody_U_Validator();
        Schody_C_Validator schody_C_Validator = new Schody_C_Validator();
        Schody_O_Validator schody_O_Validator = new Schody_O_Validator();
        UchwytValidator uchwytValidator = new UchwytValidator();
        PoreczeValidator poreczeValidator = new PoreczeValidator();
        PoliczkiValidator policzkiValidator = new PoliczkiValidator();
        ZabiegValidator zabiegValidator = new ZabiegValidator();
        StopienValidator stopienValidator = new StopienValidator();
        BiegValidator biegValidator = new BiegValidator();
        SpocznikValidator spocznikValidator = new SpocznikValidator();

        /// <summary>
        /// The sender's runtime type picks the target, not the Data object, so a change raised by a
        /// stringer, landing or flight reaches its own validator.
        /// </summary>
        private void data_PropsChanged(object sender, PropsEventArgs e)
        {
            Validate(sender.GetType(), e.PropertyName);
        }

        /// <summary>
        /// Compares with == on Type, so only exact types match and a subclass of a listed type
        /// reaches no validator. The checks are independent ifs rather than else-ifs, but each type
        /// equals at most one entry. There is no try/finally, so an exception thrown by a
        /// sub-validator leaves m_IsValidating set to true.
        /// </summary>
        private void Validate(Type senderType, string propName)
        {
            m_IsValidating = true;

            if (senderType == typeof(Schody_I))
            {
                schody_I_Validator.Validate(propName);
            }
            if (senderType == typeof(Schody_L))
            {
                schody_L_Validator.Validate(propName);
            }
            if (senderType == typeof(Schody_U))
            {
                schody_U_Validator.Validate(propName);
            }
            if (senderType == typeof(Schody_C))
            {
                schody_C_Validator.Validate(propName);
            }
            if (senderType == typeof(Schody_O))
            {
                schody_O_Validator.Validate(propName);
            }
            if (senderType == typeof(Uchwyt2D))
            {
                uchwytValidator.Validate(propName);
            }
            if (senderType == typeof(Porecz2D))
            {
                poreczeValidator.Validate(propName);
            }
            if (senderType == typeof(Porecze))
            {
                poreczeValidator.Validate(propName);
            }
            if (senderType == typeof(Policzek2D))
            {
                policzkiValidator.Validate(propName);
            }
            if (senderType == typeof(Policzki))
            {
                policzkiValidator.Validate(propName);
            }
            if (senderType == typeof(Zabieg2D))
            {
                zabiegValidator.Validate(propName);
                // A change on a Zabieg2D also re-runs the stringer check under the property name
                // "Grubosc", whatever property was actually changed.
                policzkiValidator.Validate("Grubosc");
            }
            if (senderType == typeof(Stopien2D))
            {
                stopienValidator.Validate(propName);
            }
            if (senderType == typeof(Bieg2D))
            {
                biegValidator.Validate(propName);
            }
            if (senderType == typeof(Spocznik2D))
            {
                spocznikValidator.Validate(propName);
            }

            // Cleared only after the chosen validator has returned, so code reacting to writes
            // made during validation can still see the flag raised.
            m_IsValidating = false;
        }

    }


    /// <summary>
    /// Common base: each validator receives a property name and reacts only to the names it
    /// recognises, ignoring all others.
    /// </summary>
    public abstract class ValidatorBase
    {
        /// <summary>
        /// Shared model assigned by Validator.Data; it must be non-null before Validate is called,
        /// because the derived methods dereference it without a check.
        /// </summary>
        public Schody2D data { get; set; }
        public abstract void Validate(string propName);

    }

    #region ---------- Schody ----------  
    /// <summary>
    /// Base for the stair-shape validators; each override calls base.Validate first so that this
    /// check runs for every stair type.
    /// </summary>
    public class SchodyValidator : ValidatorBase
    {
        public override void Validate(string propName)
        {
            if (propName.Equals("TypSchodow")) ValidateTypSchodow();
        }

        protected void ValidateTypSchodow()
        {
            // A change of stair type only marks the extended step list as stale; rebuilding it is
            // left to whoever reads that flag.
            data.IsListaStopni_Ext_Valid = false;
        }
    }
    #endregion

    #region ---------- Schody kręcone ----------  
    /// <summary>
    /// Spiral-stair solver. Total angle Kc (degrees) = 180·(Ls·Ss + Sd) / (π·(Rw + Rk)), and step
    /// angle Ks = 180·Ss / (π·(Rw + Rk)). For example, Ls 10, Ss 25, Sd 5 and Rw + Rk = 100 give Kc
    /// ≈ 146.1 and Ks ≈ 14.32; Kd for Sd is ≈ 2.87, and 10·14.32 + 2.87 ≈ 146.1. BlokadaDanych
    /// decides which group stays fixed while the edited value moves the rest.
    /// </summary>
    public class Schody_O_Validator : SchodyValidator
    {
        // dane pomocnicze do Validate
        float MINpromien = 1;
        /// <summary>
        /// Limits used by the clamps: radius from 1 up to this value, with the inner radius capped
        /// at MAXpromien − Sb so the outer radius stays within it; step width from 1 to 1000; total
        /// angle from 1 to 360 degrees.
        /// </summary>
        float MAXpromien = 1000000;
        float MINszerSt = 1;
        float MAXszerSt = 1000;
        /// <summary>
        /// Never assigned, so it keeps the default 0 and the lower bound for Rk is zero.
        /// </summary>
        float MINodstepOdKraw;
        /// <summary>
        /// This initial value is replaced with the flight width Sb each time GetValues runs, so Rk
        /// is capped at the flight width.
        /// </summary>
        float MAXodstepOdKraw = 1000000;
        float MINkatSchodow = 1;
        float MAXkatSchodow = 360;

        /// <summary>
        /// Order matters: the type check runs first, then at most one solver for the edited
        /// property, then the inner-stringer check, which must see the radius just written back.
        /// Finally AktualizujInfo is called on the model, whether or not any solver ran.
        /// </summary>
        public override void Validate(string propName)
        {
            base.Validate(propName);
          
            // Each solver dispatches again on BlokadaDanych. Lock values that a solver has no
            // branch for leave the edit as typed. For example, ValidatePromienZewn does nothing
            // under Promienie.
            if (propName.Equals("PromienWewn")) ValidatePromienWewn();
            if (propName.Equals("PromienZewn")) ValidatePromienZewn();
            if (propName.Equals("KatStopnia")) ValidateKatStopnia();
            if (propName.Equals("KatSchodow")) ValidateKatSchodow();
            if (propName.Equals("SzerStopniaWachlarzowego")) ValidateSzerStopniaWachl();
            if (propName.Equals("OdstepOdWewnPoliczka")) ValidateOdstepOdWewnPoliczka();

            ValidatePoliczekWewn();

            ((Schody_O)data).AktualizujInfo();
        }

        // dane pomocnicze do wszyskich funkcji Validate
        int Ls;
        /// <summary>
        /// Scratch copies filled by GetValues and shared by all solver methods: Ls and Sb come from
        /// the first flight, Sd from its step, Ww and Wz from the stringers, and Rw, Rz, Ss, Rk, Ks
        /// and Kc from the model. Kd holds the angle taken by Sd.
        /// </summary>
        float Sb;
        float Sd;
        float Sc;
        float Ss;
        float Ww;
        float Wz;
        float Rw;
        float Rz;
        float Rk;
        float Ks;
        float Kc;
        float Kd;
        float Kf;

        /// <summary>
        /// Writes all six results back at once. If any result is negative, it returns before
        /// writing anything, and the model keeps the value the user entered without the
        /// recalculated companions.
        /// </summary>
        protected void SetValues(Schody_O myData)
        {
            //wszystkie wielkości powinny być nieujemne
            if (Rw < 0 || Rz < 0 || Kc < 0 || Ks < 0 || Ss < 0 || Rk < 0) return;

            // przypisanie wartości 
            myData.PromienWewn = Rw;
            myData.PromienZewn = Rz;
            myData.KatSchodow = Kc;
            myData.KatStopnia = Ks;
            myData.SzerStopniaWachlarzowego = Ss;
            myData.OdstepOdWewnPoliczka = Rk;
        }

        /// <summary>
        /// Loads every scratch field from the model. Each solver calls this method first, so
        /// earlier calls leave no stale values behind.
        /// </summary>
        protected void GetValues(Schody_O myData)
        {
            //inicjacja zmiennych pomocniczych
            List<Policzek2D> pll = ((Schody_O)data).Policzki.PoliczkiCollection;

            // ilość stopni w schodach (na 1 bieg)
            Ls = ((Bieg2D)myData.Biegi[0]).LiczbaStopni;
            //jezeli nie ostatni stopien na podescie, kazdw sp-1
            if (!((Bieg2D)myData.Biegi[0]).OstStopienNaWysKond) Ls = ((Bieg2D)myData.Biegi[0]).LiczbaStopni - 1;

            // Only Biegi[0] is read; the spiral stair is treated as a single flight. If the flight
            // has one step and OstStopienNaWysKond is false, Ls is 0.
            Sb = ((Bieg2D)myData.Biegi[0]).Szerokosc;
            Sd = ((Bieg2D)myData.Biegi[0]).Stopien.SzerokoscPlus;
            // Stringers are addressed by position: index 1 is treated as the inner stringer (Ww)
            // and index 0 as the outer stringer (Wz). A hidden stringer counts as a notch of 0.
            Ww = 0; if (pll[1].Pokaz) Ww = pll[1].WciecieNaStopnice;
            Wz = 0; if (pll[0].Pokaz) Wz = pll[0].WciecieNaStopnice;

            Rw = myData.PromienWewn;
            Rz = myData.PromienZewn;
            Ss = myData.SzerStopniaWachlarzowego;
            Rk = myData.OdstepOdWewnPoliczka;
            Ks = myData.KatStopnia;
            Kc = myData.KatSchodow;

            Kd = 0;
            Kf = 0;

            // Ties the upper limit of Rk to the current flight width, so the limit follows the
            // geometry.
            MAXodstepOdKraw = Sb;
        }

        //zmaiana danych od Promienia Wewn.
        protected void ValidatePromienWewn()
        {
            // Inner radius edited. Under SzerStopnia, Ss stays fixed and the angles follow. Under
            // Katy, Kc stays fixed and the step width follows. Under Promienie, the work is handed
            // to ValidateSzerStopniaWachl.
            Schody_O myData = (Schody_O)data;

            GetValues(myData);

            if (myData.BlokadaDanych == enBlokadaDanych.SzerStopnia)
            {
                // przedzial watosci dozwolony dla zmiennej Rw
                float ww1 = (Ls * Ss + Sd) / (MINkatSchodow * (float)0.0174532925) - Rk;  //dla MIN kąta
                // The range of Rw comes from inverting the Kc formula at the angle limits. With
                // Ls·Ss + Sd = 255 and Rk = 10, ww1 ≈ 14610 − 10 (at 1°) and ww2 ≈ 40.6 − 10 (at
                // 360°). A typed Rw of 20 is therefore raised to about 30.6, which makes Kc equal
                // 360.
                float ww2 = (Ls * Ss + Sd) / (MAXkatSchodow * (float)0.0174532925) - Rk;   //dla MAX kąta

                Rw = Rw < ww2 ? Rw = ww2 : Rw;
                Rw = Rw > ww1 ? Rw = ww1 : Rw;

                // The absolute radius limits are applied after the angle-derived range, so they
                // win where the two conflict.
                Rw = Rw < MINpromien ? Rw = MINpromien : Rw;
                Rw = Rw > MAXpromien - Sb ? Rw = MAXpromien - Sb : Rw;

                // przypisanie zmiennej wewnetrznej wartosci owtulonej
                Rz = Rw + Sb;

                // przeliczenie kata schodow
                Kc = 180 * (Ls * Ss + Sd) / (float)(3.1415927 * (Rw + Rk));
                // przeliczenie kąta stopnia
                Ks = 180 * Ss / (float)(3.1415927 * (Rw + Rk));
                //przeliczenie szerokosci stopnia wachlarzowego
                Ss = Ks * (float)0.0174532925 * (Rw + Rk);
                // Ss was just derived as Ks·(Rw + Rk) in radians, so this returns Rk up to float
                // rounding; Rk is recomputed from the new values rather than carried over.
                Rk = Ss / (Ks * (float)0.0174532925) - Rw;

                // Written back through SetValues, followed by a return, so the later lock branches
                // never run in the same call.
                SetValues(myData);
                return;
            }

            if (myData.BlokadaDanych == enBlokadaDanych.Katy)
            {
                // przedzial watosci dozwolony dla zmiennej Rw
                float ww1 = (Ls * MAXszerSt + Sd) / (Kc * (float)0.0174532925) - Rk;  //dla MIN kąta
                // With Kc fixed, the range of Rw comes from the step-width limits of 1 and 1000. A
                // wider step needs a larger radius, so the bound that uses MAXszerSt is the upper
                // one.
                float ww2 = (Ls * MINszerSt + Sd) / (Kc * (float)0.0174532925) - Rk;   //dla MAX kąta

                Rw = Rw < ww2 ? Rw = ww2 : Rw;
                Rw = Rw > ww1 ? Rw = ww1 : Rw;

                Rw = Rw < MINpromien ? Rw = MINpromien : Rw;
                Rw = Rw > MAXpromien - Sb ? Rw = MAXpromien - Sb : Rw;

                // przypisanie zmiennej wewnetrznej wartosci owtulonej
                Rz = Rw + Sb;

                // przeliczenie szerokosci stopnia wachlarzowego
                Ss = ((Kc * (float)3.1415927 * (Rw + Rk)) / (180 * Ls)) - Sd / Ls;
                // przeliczenie kąta stopnia.
                Kd = 180 * Sd / (float)(3.1415927 * (Rw + Rk));
                // The extra width Sd has its own angle Kd. The remaining angle Kc − Kd is split
                // evenly over Ls steps, and Kc is then rebuilt from those parts, which matches the
                // input up to rounding.
                Ks = (Kc - Kd) / Ls;
                Kc = Ks * Ls + Kd;
                //przeliczenie szerokosci stopnia wachlarzowego na jego sume
                Rk = Ss / (Ks * (float)0.0174532925) - Rw;

                SetValues(myData);
                return;
            }

            // ValidateSzerStopniaWachl sends the SzerStopnia lock back to this method, but each
            // method handles the other's lock directly, so the two calls cannot loop.
            if (myData.BlokadaDanych == enBlokadaDanych.Promienie)
                ValidateSzerStopniaWachl();
        }

        // zmiana wartości od promienia zewnetrznego
        protected void ValidatePromienZewn()
        {
            // Outer radius edited. The inner radius is derived as Rz − Sb, then the same clamping
            // and recalculation as for an inner-radius edit follows. There is no branch for the
            // Promienie lock.
            Schody_O myData = (Schody_O)data;

            GetValues(myData);

            // Rw is rebuilt from the new outer radius before clamping, so the bounds apply to the
            // inner radius, and Rz is derived again from the clamped value.
            if (myData.BlokadaDanych == enBlokadaDanych.SzerStopnia)
            {
                //korekta danych stopnia, zeby sie zgadzało
                Rw = Rz - Sb;

                // przedzial watosci dozwolony dla zmiennej Rw
                float ww1 = (Ls * Ss + Sd) / (MINkatSchodow * (float)0.0174532925) - Rk;  //dla MIN kąta
                float ww2 = (Ls * Ss + Sd) / (MAXkatSchodow * (float)0.0174532925) - Rk;   //dla MAX kąta

                Rw = Rw < ww2 ? Rw = ww2 : Rw;
                Rw = Rw > ww1 ? Rw = ww1 : Rw;

                Rw = Rw < MINpromien ? Rw = MINpromien : Rw;
                Rw = Rw > MAXpromien - Sb ? Rw = MAXpromien - Sb : Rw;

                // przypisanie zmiennej wewnetrznej wartosci owtulonej
                Rz = Rw + Sb;

                // przeliczenie kata schodow
                Kc = 180 * (Ls * Ss + Sd) / (float)(3.1415927 * (Rw + Rk));
                // przeliczenie kąta stopnia
                Ks = 180 * Ss / (float)(3.1415927 * (Rw + Rk));
                //przeliczenie szerokosci stopnia wachlarzowego
                Ss = Ks * (float)0.0174532925 * (Rw + Rk);
                Rk = Ss / (Ks * (float)0.0174532925) - Rw;

                SetValues(myData);
                return;
            }

            if (myData.BlokadaDanych == enBlokadaDanych.Katy)
            {
                //korekta danych stopnia, zeby sie zgadzało
                Rw = Rz - Sb;

                // przedzial watosci dozwolony dla zmiennej Rw
                float ww1 = (Ls * MAXszerSt + Sd) / (Kc * (float)0.0174532925) - Rk;  //dla MIN kąta
                float ww2 = (Ls * MINszerSt + Sd) / (Kc * (float)0.0174532925) - Rk;   //dla MAX kąta

                Rw = Rw < ww2 ? Rw = ww2 : Rw;
                Rw = Rw > ww1 ? Rw = ww1 : Rw;

                Rw = Rw < MINpromien ? Rw = MINpromien : Rw;
                Rw = Rw > MAXpromien - Sb ? Rw = MAXpromien - Sb : Rw;

                // przypisanie zmiennej wewnetrznej wartosci owtulonej
                Rz = Rw + Sb;

                // przeliczenie szerokosci stopnia wachlarzowego
                Ss = ((Kc * (float)3.1415927 * (Rw + Rk)) / (180 * Ls)) - Sd / Ls;
                // przeliczenie kąta stopnia.
                Kd = 180 * Sd / (float)(3.1415927 * (Rw + Rk));
                Ks = (Kc - Kd) / Ls;
                Kc = Ks * Ls + Kd;
                //przeliczenie szerokosci stopnia wachlarzowego na jego sume
                Rk = Ss / (Ks * (float)0.0174532925) - Rw;

                SetValues(myData);
            }
        }

        // zmiana wartości od szerokości stopnia wachlarzowego
        protected void ValidateSzerStopniaWachl()
        {
            // Step width edited. Under Promienie, the radii stay fixed and the angles follow.
            // Under Katy, Kc stays fixed and the radius follows. Under SzerStopnia, the work is
            // handed to ValidatePromienWewn.
            Schody_O myData = (Schody_O)data;

            GetValues(myData);

            if (myData.BlokadaDanych == enBlokadaDanych.Promienie)
            {
                // przedzial watosci dozwolony dla zmiennej Ss
                float ww1 = (MAXkatSchodow * (float)3.1415927 * (Rw + Rk)) / (180 * Ls) - Sd / Ls; // dla MIN kąta
                // The range of Ss comes from solving the Kc formula for Ss at 360° (ww1, upper)
                // and 1° (ww2, lower); the absolute limits of 1 to 1000 then override this range.
                float ww2 = (MINkatSchodow * (float)3.1415927 * (Rw + Rk)) / (180 * Ls) - Sd / Ls; // dla MAX kąta

                Ss = Ss < ww2 ? Ss = ww2 : Ss;
                Ss = Ss > ww1 ? Ss = ww1 : Ss;

                Ss = Ss < MINszerSt ? Ss = MINszerSt : Ss;
                Ss = Ss > MAXszerSt ? Ss = MAXszerSt : Ss;

                // przeliczenie kata schodow
                Kc = 180 * (Ls * Ss + Sd) / (float)(3.1415927 * (Rw + Rk));
                // przeliczenie katsz stopnia
                Ks = 180 * Ss / (float)(3.1415927 * (Rw + Rk));
                //przeliczenie promienia wewnetrznego
                Rw = Ss / (Ks * (float)0.0174532925) - Rk;
                // Rw was just recomputed from Ks, which was derived from the same Rw, so the radii
                // stay as they were up to rounding.
                Rz = Rw + Sb;
                // przeliczenie odstepu od krwedzi stopnia
                Rk = Ss / (Ks * (float)0.0174532925) - Rw;

                SetValues(myData);
                return;
            }

            if (myData.BlokadaDanych == enBlokadaDanych.Katy)
            {
                // With Kc fixed, the range of Ss follows from the radius limits: the largest inner
                // radius allowed, MAXpromien − Sb, gives the upper bound, and MINpromien gives the
                // lower one.
                float ww1 = Kc * (float)3.1415927 * (MAXpromien - Sb + Rk) / (180 * Ls) - Sd / Ls;  //dla MAX promienia
                float ww2 = Kc * (float)3.1415927 * (MINpromien + Rk) / (180 * Ls) - Sd / Ls; //dla MIN promienia

                Ss = Ss < ww2 ? Ss = ww2 : Ss;
                Ss = Ss > ww1 ? Ss = ww1 : Ss;

                Ss = Ss < MINszerSt ? Ss = MINszerSt : Ss;
                Ss = Ss > MAXszerSt ? Ss = MAXszerSt : Ss;

                // przeliczenie promienia wewnetrznego
                Rw = (Ls * Ss + Sd) / (Kc * (float)0.0174532925) - Rk;
                //przelicznie promienia zewnetrznego na podstawie wartosci wewnetrznej i szerokosci schodow
                Rz = Rw + Sb;
                // przeliczenie kąta stopnia.
                Kd = 180 * Sd / (float)(3.1415927 * (Rw + Rk));
                Ks = (Kc - Kd) / Ls;
                Kc = Ks * Ls + Kd;
                //przeliczenie szerokosci stopnia wachlarzowego na jego sume
                Rk = Ss / (Ks * (float)0.0174532925) - Rw;

                SetValues(myData);
                return;
            }

            if (myData.BlokadaDanych == enBlokadaDanych.SzerStopnia)
                ValidatePromienWewn();
        }

        // zmiana wartości od odstepu od krawedzi stopnia
        protected void ValidateOdstepOdWewnPoliczka()
        {
            // Distance from the inner stringer edited; this is the radial offset of the walking
            // line. There is no branch for the SzerStopnia lock.
            Schody_O myData = (Schody_O)data;

            GetValues(myData);

            if (myData.BlokadaDanych == enBlokadaDanych.Promienie)
            {
                // przedzial watosci dozwolony dla zmiennej Rk
                float ww1 = (Ls * Ss + Sd) / (MINkatSchodow * (float)0.0174532925) - Rw;  //dla MIN kąta
                float ww2 = (Ls * Ss + Sd) / (MAXkatSchodow * (float)0.0174532925) - Rw;   //dla MAX kąta

                Rk = Rk < ww2 ? Rk = ww2 : Rk;
                Rk = Rk > ww1 ? Rk = ww1 : Rk;

                // After the angle-derived range, Rk is held between 0 and the flight width Sb.
                Rk = Rk < MINodstepOdKraw ? Rk = MINodstepOdKraw : Rk;
                Rk = Rk > MAXodstepOdKraw ? Rk = MAXodstepOdKraw : Rk;

                // przeliczenie kata schodow
                Kc = 180 * (Ls * Ss + Sd) / (float)(3.1415927 * (Rw + Rk));
                // przeliczenie katsz stopnia
                Ks = 180 * Ss / (float)(3.1415927 * (Rw + Rk));
                //przeliczenie promienia wewnetrznego
                Rw = Ss / (Ks * (float)0.0174532925) - Rk;
                Rz = Rw + Sb;
                // przeliczenie szerokosci stopnia wachlarzowego
                Ss = Ks * (float)0.0174532925 * (Rw + Rk);

                SetValues(myData);
                return;
            }

            if (myData.BlokadaDanych == enBlokadaDanych.Katy)
            {
                // przedzial watosci dozwolony dla zmiennej Rk
                float ww1 = (Ls * Ss + Sd) / (Kc * (float)0.0174532925) - (MAXpromien - Sb);  //dla MAX promienia
                // Here ww1, taken at the largest radius, is the lower bound and ww2, taken at
                // MINpromien, the upper one; the clamps below use them in that order.
                float ww2 = (Ls * Ss + Sd) / (Kc * (float)0.0174532925) - (MINpromien);   //dla MIN promienia

                Rk = Rk < ww1 ? Rk = ww1 : Rk;
                Rk = Rk > ww2 ? Rk = ww2 : Rk;

                Rk = Rk < MINodstepOdKraw ? Rk = MINodstepOdKraw : Rk;
                Rk = Rk > MAXodstepOdKraw ? Rk = MAXodstepOdKraw : Rk;

                // przeliczenie promienia wewnetrznego
                Rw = (Ls * Ss + Sd) / (Kc * (float)0.0174532925) - Rk;
                // przelicznie promienia zewnetrznego na podstawie wartosci wewnetrznej i szerokosci schodow
                Rz = Rw + Sb;
                // przeliczenie kąta stopnia.
                Kd = 180 * Sd / (float)(3.1415927 * (Rw + Rk));
                Ks = (Kc - Kd) / Ls;
                Kc = Ks * Ls + Kd;
                // przeliczenie szerokosci stopnia wachlarzowego
                Ss = Ks * (float)0.0174532925 * (Rw + Rk);

                SetValues(myData);

            }
        }

        // zmiana wartości od kata miedzystopniowego
        protected void ValidateKatStopnia()
        {
            // Step angle edited. Under SzerStopnia, Ss stays fixed and the radius follows. Under
            // Promienie, the radii stay fixed and Ss follows. There is no branch for Katy.
            Schody_O myData = (Schody_O)data;

            GetValues(myData);

            if (myData.BlokadaDanych == enBlokadaDanych.SzerStopnia)
            {
                // przedzial watosci dozwolony dla zmiennej Ks
                float ww1 = 180 * (Ls * Ss + Sd) / (float)(3.1415927 * (MAXpromien - Sb + Rk));  //dla MAX promienia 
                // The radius limits are turned into limits on Kc: the largest radius gives the
                // smallest Kc (ww1) and MINpromien the largest (ww2).
                float ww2 = 180 * (Ls * Ss + Sd) / (float)(3.1415927 * (MINpromien + Rk));  //dla MIN promienia 

                // After the total angle is clamped into the range 1 to 360, the clamped values are
                // mapped back to radii (vv1, vv2). This lets Kd be found for each bound, so the
                // bounds can be expressed per step.
                ww1 = ww1 < MINkatSchodow ? MINkatSchodow : ww1; //dla MIN kąta
                float vv1 = (Ls * Ss + Sd) / (ww1* (float)0.0174532925) - Rk;  //dla MIN kąta
                ww2 = ww2 > MAXkatSchodow ? MAXkatSchodow : ww2; //dla MAX kąta
                float vv2 = (Ls * Ss + Sd) / (ww2 * (float)0.0174532925) - Rk;   //dla MAX kąta

                float uu1 = 180 * Sd / (float)(3.1415927 * (vv1 + Rk));  //dla MIN kąta
                float uu2 = 180 * Sd / (float)(3.1415927 * (vv2 + Rk));   //dla MAX kąta
                // The per-step bounds are the total angle minus the Sd angle, divided by Ls. These
                // are the limits actually applied to Ks.
                float zz1 = (ww1 - uu1) / Ls;  //dla MIN kąta
                float zz2 = (ww2 - uu2) / Ls;   //dla MAX kąta

                Ks = Ks < zz1 ? Ks = zz1 : Ks;
                Ks = Ks > zz2 ? Ks = zz2 : Ks;

                // przeliczenie promienia wewnetrznego
                Rw = Ss / (Ks * (float)0.0174532925) - Rk;
                // przelicznie promienia zewnetrznego na podstawie wartosci wewnetrznej i szerokosci schodow
                Rz = Rw + Sb;
                // przeliczenie kąta schodów.
                Kc = 180 * (Ls * Ss + Sd) / (float)(3.1415927 * (Rw + Rk));
                // przeliczenie szerokosci stopnia wachlarzowego i odstepu od krawedzi stopnia
                Ss = Ks * (float)0.0174532925 * (Rw + Rk);
                Rk = Ss / (Ks * (float)0.0174532925) - Rw;

                SetValues(myData);
                return;
            }

            if (myData.BlokadaDanych == enBlokadaDanych.Promienie)
            {
                // przedzial watosci dozwolony dla zmiennej Ks
                float ww1 = 180 * (Ls * MAXszerSt + Sd) / (float)(3.1415927 * (Rw + Rk));  //dla MIN kąta
                float ww2 = 180 * (Ls * MINszerSt + Sd) / (float)(3.1415927 * (Rw + Rk));   //dla MAX kąta

                // ww2, which comes from MINszerSt, is raised to at least 1°, and ww1, which comes
                // from MAXszerSt, is capped at 360°, before both are turned into per-step limits.
                ww2 = ww2 < MINkatSchodow ? MINkatSchodow : ww2; //dla MIN kąta
                ww1 = ww1 > MAXkatSchodow ? MAXkatSchodow : ww1; //dla MAX kąta

                // przeliczenie katsz stopnia
                Kd = 180 * Sd / (float)(3.1415927 * (Rw + Rk));
                // With the radii fixed, Kd is constant, so the step-angle range is the total-angle
                // range minus Kd, divided by Ls.
                float qq1 = (ww2 - Kd) / Ls;  //dla MIN kąta
                float qq2 = (ww1 - Kd) / Ls; //dla MAX kąta

                Ks = Ks < qq1 ? Ks = qq1 : Ks;
                Ks = Ks > qq2 ? Ks = qq2 : Ks;

                //przeliczenie szerokosci stopnia wachlarzowego
                Ss = Ks * (float)0.0174532925 * (Rw + Rk);
                // przeliczenie kata schodow
                Kc = 180 * (Ls * Ss + Sd) / (float)(3.1415927 * (Rw + Rk));
                //przeliczenie promienia wewnetrznego
                Rw = Ss / (Ks * (float)0.0174532925) - Rk;
                Rz = Rw + Sb;
                // przeliczenie odstepu od krawedzi stopnia
                Rk = Ss / (Ks * (float)0.0174532925) - Rw;

                SetValues(myData);
            }
        }

        // zmiana wartości od kata schodów
        protected void ValidateKatSchodow()
        {
            // Total angle edited. Under SzerStopnia, Ss stays fixed and the radius follows. Under
            // Promienie, the radii stay fixed and Ss follows. There is no branch for Katy.
            Schody_O myData = (Schody_O)data;

            GetValues(myData);

            if (myData.BlokadaDanych == enBlokadaDanych.SzerStopnia)
            {
                // przedzial watosci dozwolony dla zmiennej Kc
                float ww1 = 180 * (Ls * Ss + Sd) / (float)(3.1415927 * (MAXpromien - Sb + Rk));  //dla MAX promienia
                float ww2 = 180 * (Ls * Ss + Sd) / (float)(3.1415927 * (MINpromien + Rk));  //dla MIN promienia

                // First the range implied by the radius limits is applied, then the absolute
                // limits of 1 to 360°, which win where the two conflict.
                Kc = Kc < ww1 ? Kc = ww1 : Kc;
                Kc = Kc > ww2 ? Kc = ww2 : Kc;

                Kc = Kc < MINkatSchodow ? Kc = MINkatSchodow : Kc;
                Kc = Kc > MAXkatSchodow ? Kc = MAXkatSchodow : Kc;

                // przeliczenie promienia wewnetrznego
                Rw = (Ls * Ss + Sd) / (Kc * (float)0.0174532925) - Rk;
                // przelicznie promienia zewnetrznego na podstawie wartosci wewnetrznej i szerokosci schodow
                Rz = Rw + Sb;
                // przeliczenie katsz stopnia
                Ks = 180 * Ss / (float)(3.1415927 * (Rw + Rk));
                //przeliczenie szerokosci stopnia wachlarzowego
                Ss = Ks * (float)0.0174532925 * (Rw + Rk);
                // przeliczenie odstepu od krawedzi stopnia
                Rk = Ss / (Ks * (float)0.0174532925) - Rw;

                SetValues(myData);
                return;
            }

            // With the radii fixed, the range of Kc comes from the step-width limits; the new Ss
            // is then found by solving the Kc formula for it.
            if (myData.BlokadaDanych == enBlokadaDanych.Promienie)
            {
                // przedzial watosci dozwolony dla zmiennej Kc
                float ww1 = 180 * (Ls * MAXszerSt + Sd) / (float)(3.1415927 * (Rw + Rk));  //dla MIN kąta
                float ww2 = 180 * (Ls * MINszerSt + Sd) / (float)(3.1415927 * (Rw + Rk));   //dla MAX kąta

                Kc = Kc < ww2 ? Kc = ww2 : Kc;
                Kc = Kc > ww1 ? Kc = ww1 : Kc;

                Kc = Kc < MINkatSchodow ? Kc = MINkatSchodow : Kc;
                Kc = Kc > MAXkatSchodow ? Kc = MAXkatSchodow : Kc;

                // przeliczenie szerokosci stopnia wachlarzowego
                Ss = Kc * (float)3.1415927 * (Rw + Rk) / (180 * Ls) - Sd / Ls;
                // przeliczenie kąta stopnia.
                Ks = 180 * Ss / (float)(3.1415927 * (Rw + Rk));
                //przeliczenie promienia wewnetrznego
                Rw = Ss / (Ks * (float)0.0174532925) - Rk;
                Rz = Rw + Sb;
                // przeliczenie odstepu od krawedzi stopnia
                Rk = Ss / (Ks * (float)0.0174532925) - Rw;

                SetValues(myData);
            }
        }

        // zmiana wartości od policzka wewnetrznego
        protected void ValidatePoliczekWewn()
        {
            // Runs after every spiral-stair validation, so a change to any radius gets this check.
            Schody_O myData = (Schody_O)data;
            List<Policzek2D> pll = ((Schody_O)data).Policzki.PoliczkiCollection;

            // The inner stringer (index 1), when shown, may not be thicker than the inner radius.
            // For example, a radius of 4 with a thickness of 6 gives a thickness of 4, an axis
            // offset of −2, and a notch of 5 capped to 4.
            if (pll[1].Pokaz && myData.PromienWewn < pll[1].Grubosc)
            {
                pll[1].Grubosc = myData.PromienWewn;
                pll[1].OdstepOsiOdKrawWewn = -pll[1].Grubosc / 2;
                if (pll[1].WciecieNaStopnice > pll[1].Grubosc) pll[1].WciecieNaStopnice = pll[1].Grubosc;
                // When both stringers are marked as one construction, the outer stringer copies
                // the reduced thickness, the offset and the notch.
                if (myData.Policzki.JednKonstrukcja)
                {
                    pll[0].Grubosc = pll[1].Grubosc;
                    pll[0].OdstepOsiOdKrawZewn = pll[1].OdstepOsiOdKrawWewn;
                    pll[0].WciecieNaStopnice = pll[1].WciecieNaStopnice;
                }
            }
        }

    }

    #endregion

    #region ---------- Schody łamane ----------  
    /// <summary>
    /// Spiral-angled stair: besides the shared type check, only a change to Dusza is handled.
    /// </summary>
    public class Schody_C_Validator : SchodyValidator
    {
        public override void Validate(string propName)
        {
            base.Validate(propName);
            if (propName.Equals("Dusza")) ValidateDusza();
        }

        /// <summary>
        /// Two inner-stringer thicknesses must fit in the gap Dusza. A gap of 8 with a thickness of
        /// 5 gives a thickness of 4, an axis offset of −2, and the notch capped at 4; a matching
        /// outer stringer copies these values.
        /// </summary>
        protected void ValidateDusza()
        {
            List<Policzek2D> plL = ((Schody_C)data).Policzki.PoliczkiCollection;
            float dusza = ((Schody_C)data).Dusza;

            if (plL[1].Pokaz && dusza < 2 * plL[1].Grubosc)
            {
                plL[1].Grubosc = dusza / 2;
                plL[1].OdstepOsiOdKrawWewn = -plL[1].Grubosc / 2;
                if (plL[1].WciecieNaStopnice > plL[1].Grubosc) plL[1].WciecieNaStopnice = plL[1].Grubosc;
                if (((Schody_C)data).Policzki.JednKonstrukcja)
                {
                    plL[0].Grubosc = plL[1].Grubosc;
                    plL[0].OdstepOsiOdKrawZewn = plL[1].OdstepOsiOdKrawWewn;
                    plL[0].WciecieNaStopnice = plL[1].WciecieNaStopnice;
                }
            }
        }
    }
    /// <summary>
    /// Same rule as Schody_C_Validator, applied to a Schody_U model.
    /// </summary>
    public class Schody_U_Validator : SchodyValidator
    {
        public override void Validate(string propName)
        {
            base.Validate(propName);
            if (propName.Equals("Dusza")) ValidateDusza();
        }

        protected void ValidateDusza()
        {
            List<Policzek2D> plL = ((Schody_U)data).Policzki.PoliczkiCollection;
            float dusza = ((Schody_U)data).Dusza;

            if (plL[1].Pokaz && dusza < 2 * plL[1].Grubosc)
            {
                plL[1].Grubosc = dusza / 2;
                plL[1].OdstepOsiOdKrawWewn = -plL[1].Grubosc / 2;
                if (plL[1].WciecieNaStopnice > plL[1].Grubosc) plL[1].WciecieNaStopnice = plL[1].Grubosc;
                if (((Schody_U)data).Policzki.JednKonstrukcja)
                {
                    plL[0].Grubosc = plL[1].Grubosc;
                    plL[0].OdstepOsiOdKrawZewn = plL[1].OdstepOsiOdKrawWewn;
                    plL[0].WciecieNaStopnice = plL[1].WciecieNaStopnice;
                }
            }
        }
    }
    #endregion

    #region ---------- Schody I ----------  
    /// <summary>
    /// No checks of its own for this stair type; only the shared stair-type check runs.
    /// </summary>
    public class Schody_I_Validator : SchodyValidator
    {
        public override void Validate(string propName)
        {
            base.Validate(propName);
        }
    }
    #endregion

    #region ----------Schody L ----------  
    /// <summary>
    /// No checks of its own for this stair type; only the shared stair-type check runs.
    /// </summary>
    public class Schody_L_Validator : SchodyValidator
    {
        public override void Validate(string propName)
        {
            base.Validate(propName);
        }
    }
    #endregion

    #region ---------- Spocznik ----------   
    /// <summary>
    /// Landing checks: a change in step counts invalidates the step list, and extra widths are
    /// raised to the inner-stringer thickness.
    /// </summary>
    public class SpocznikValidator : ValidatorBase
    {
        public override void Validate(string propName)
        {
            // Spocznik

            if (propName.Equals("SzerDodatkowaPrzed"))
                ValidateSzerDodatkowaPrzed();

            // These are independent ifs, so one property name can trigger at most one of these
            // checks.
            if (propName.Equals("SzerDodatkowaZa"))
                ValidateSzerDodatkowaZa();

            if (propName.Equals("JednakowaSzerDodatkowa"))
                ValidateJednakowaSzerDodatkowa();

            if (propName.Equals("LiczbaStopniPrzed"))
                ValidateLiczbaStopniPrzed();

            if (propName.Equals("LiczbaStopniZa"))
                ValidateLiczbaStopniZa();
        }

        /// <summary>
        /// A change in the number of steps before or after a landing only marks the extended step
        /// list stale.
        /// </summary>
        protected void ValidateLiczbaStopniPrzed()
        {
            data.IsListaStopni_Ext_Valid = false;
        }

        protected void ValidateLiczbaStopniZa()
        {
            data.IsListaStopni_Ext_Valid = false;
        }

        /// <summary>
        /// Turning on equal extra widths is checked by the same rule as an edit of the width before
        /// the landing.
        /// </summary>
        protected void ValidateJednakowaSzerDodatkowa()
        {
            ValidateSzerDodatkowaPrzed();
        }

        protected void ValidateSzerDodatkowaZa()
        {
            // Returns early when there are no landings, before any Spoczniki index is read.
            if (data.Spoczniki.Count == 0) return;

            List<Policzek2D> pll = data.Policzki.PoliczkiCollection;

            // tylko do spocznika któremu nadano minimalną szerokość z powodu szerokości 
            // policzka (ewntualnie jako typ C_SpocznikSpocznik do obu spoczników)

            // badam, który ze spoczników posiada minimalną szerokość
            if (pll[1].Pokaz)
            {
                // Chooses the landing by stair type. Types not listed fall to default and keep j =
                // 0.
                int j = 0;
                switch (data.TypSchodow)
                {
                    case enTypSchodow.L_ZeSpocznikiem:
                        j = 0;
                        break;
                    case enTypSchodow.U_ZeSpocznikiem:
                        j = 0;
                        break;
                    case enTypSchodow.C_SpocznikSpocznik:

                        // At least two landings are needed here. If both are narrower than the
                        // stringer, the second check overrides the first, so only landing 1 is
                        // raised on this call.
                        if (data.Spoczniki.Count < 2) return;
                        if (((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaZa < pll[1].Grubosc) j = 0;
                        if (((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaZa < pll[1].Grubosc) j = 1;

                        break;
                    // These stair types use fixed indices 2 and 3 without checking
                    // Spoczniki.Count.
                    case enTypSchodow.C_SpocznikZabieg:
                        j = 2;
                        break;
                    case enTypSchodow.C_ZabiegSpocznik:
                        j = 3;
                        break;
                    default:

                        break;
                }

                // The width after the landing is adjusted only when JednakowaSzerDodatkowa is set,
                // and then both widths are set to the stringer thickness, which keeps them equal.
                if (((Spocznik2D)data.Spoczniki[j]).JednakowaSzerDodatkowa && ((Spocznik2D)data.Spoczniki[j]).SzerDodatkowaZa < pll[1].Grubosc)
                {
                    ((Spocznik2D)data.Spoczniki[j]).SzerDodatkowaPrzed = pll[1].Grubosc;
                    ((Spocznik2D)data.Spoczniki[j]).SzerDodatkowaZa = pll[1].Grubosc;
                }
            }
        }

        protected void ValidateSzerDodatkowaPrzed()
        {
            // Same landing choice as for the width after. For example, with a thickness of 5,
            // landing 0 at 3 and landing 1 at 7 under C_SpocznikSpocznik, landing 0 is raised to
            // 5.
            if (data.Spoczniki.Count == 0) return;

            List<Policzek2D> pll = data.Policzki.PoliczkiCollection;

            // tylko do spocznika któremu nadano minimalną szerokość z powodu szerokości 
            // policzka (ewntualnie jako typ C_SpocznikSpocznik do obu spoczników)

            // badam, który ze spoczników posiada minimalną szerokość
            if (pll[1].Pokaz)
            {
                int j = 0;
                switch (data.TypSchodow)
                {
                    case enTypSchodow.L_ZeSpocznikiem:
                        j = 0;
                        break;
                    case enTypSchodow.U_ZeSpocznikiem:
                        j = 0;
                        break;
                    case enTypSchodow.C_SpocznikSpocznik:

                        if (data.Spoczniki.Count < 2) return;
                        if (((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaPrzed < pll[1].Grubosc) j = 0;
                        if (((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaPrzed < pll[1].Grubosc) j = 1;

                        break;
                    case enTypSchodow.C_SpocznikZabieg:
                        j = 2;
                        break;
                    case enTypSchodow.C_ZabiegSpocznik:
                        j = 3;
                        break;
                    default:

                        break;
                }

                // Only raises the width before the landing, to the thickness of the inner
                // stringer; it never lowers it, and it leaves the width after unchanged.
                if (((Spocznik2D)data.Spoczniki[j]).SzerDodatkowaPrzed < pll[1].Grubosc)
                    ((Spocznik2D)data.Spoczniki[j]).SzerDodatkowaPrzed = pll[1].Grubosc;
            }
        }


    }
    #endregion
}
