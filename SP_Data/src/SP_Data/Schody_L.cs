/*
 * Models an L-shaped two-flight staircase on top of Schody2D, keeping one landing (Spocznik2D) and
 * one winder section (Zabieg2D) at index 0 of the inherited Spoczniki and Zabiegi lists. Those two
 * parts are built when defaults are set, either with fixed values or from a cSchodySzablon
 * template, or rebuilt when the object is restored from a Hashtable or a SerializationInfo.
 * Restoring reads back the same literal keys that UtworzHashTablezDanymiObiektu and GetObjectData
 * write. Event handlers keep the step split and widths consistent when the flight changes, and
 * pass part changes on through OnValueChanged.
 */
using System;
using System.Collections;
using GarbeLor;
using System.Windows.Forms;
using System.Runtime.Serialization;


namespace SP_Data
{
    /// <summary>
    /// Reprezentuje schody dwubiegowe o konstrukcji L
    /// </summary>
    /// <remarks>
    /// Dziedziczy po Schody2D.
    /// </remarks>
    [Serializable]
    public partial class Schody_L : Schody2D, ISerializable
    {
        public Schody_L()
        { }
        public Schody_L(cSchodySzablon szablon)
            : base(szablon)
        { }

        /// <summary>
        /// Runs the base comparison first, then compares the L-specific step counts, extra widths,
        /// winder offset and path flag. Both objects must hold a Spocznik2D at Spoczniki[0] and a
        /// Zabieg2D at Zabiegi[0], or the casts fail.
        /// </summary>
        public override bool MemberwiseEquals(Schody2D obj)
        {
            if (!base.MemberwiseEquals(obj))
                return false;
            if (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed != ((Spocznik2D)obj.Spoczniki[0]).LiczbaStopniPrzed)
                return false;
            if (((Spocznik2D)Spoczniki[0]).LiczbaStopniZa != ((Spocznik2D)obj.Spoczniki[0]).LiczbaStopniZa)
                return false;
            if (((Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed != ((Spocznik2D)obj.Spoczniki[0]).SzerDodatkowaPrzed)
                return false;
            if (((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa != ((Spocznik2D)obj.Spoczniki[0]).SzerDodatkowaZa)
                return false;
            if (((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed != ((Zabieg2D)obj.Zabiegi[0]).LiczbaStopniPrzed)
                return false;
            if (((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych != ((Zabieg2D)obj.Zabiegi[0]).LiczbaStopniZabiegowych)
                return false;
            if (((Zabieg2D)Zabiegi[0]).LiczbaStopniZa != ((Zabieg2D)obj.Zabiegi[0]).LiczbaStopniZa)
                return false;
            if (((Zabieg2D)Zabiegi[0]).SzerokoscStopniaZabiegowego != ((Zabieg2D)obj.Zabiegi[0]).SzerokoscStopniaZabiegowego)
                return false;
            if (((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka != ((Zabieg2D)obj.Zabiegi[0]).OdstepOdWewnPoliczka)
                return false;
            if (((Zabieg2D)Zabiegi[0]).PokazSciezke != ((Zabieg2D)obj.Zabiegi[0]).PokazSciezke)
                return false;
            return true;
        }

        //-------------------------------------------------------
        // Serializacja obiektu
        //-------------------------------------------------------
        /// <summary>
        /// Konstruktor wykorzystywany do deserializacji składowych prywatnych
        /// obiektu. Powinien być w kazdej dziedziczącej klasie.
        /// </summary>
        public Schody_L(Hashtable ht) :
            base(ht)
        {
            // m_TypSchodow is checked after the base constructor has run. For any other stair type
            // the landing and winder keys are not read, and the lists keep whatever the base left
            // in them.
            if (m_TypSchodow == enTypSchodow.L_ZeSpocznikiem || m_TypSchodow == enTypSchodow.L_Zabiegowe)
            {
                // deserowalizacja właściwości klas składowych
                this.KierunekBiegu = (enKierunekBiegu)Convert.ToInt32(ht["this.KierunekBiegu"]);

                // The keys are literal strings shaped like C# expressions. They must match the
                // ones written in UtworzHashTablezDanymiObiektu character for character, so
                // renaming a property does not change them.
                float Szerokosc = Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[0]).Szerokosc"]);
                int LiczbaStopniPrzed = Convert.ToInt32(ht["((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed"]);
                int LiczbaStopniZa = Convert.ToInt32(ht["((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa"]);
                float SzerDodatkowaPrzed = Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed"]);
                float SzerDodatkowaZa = Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa"]);

                // Insert(0, …) places the rebuilt landing at the front, so every following
                // Spoczniki[0] access refers to this new object.
                this.Spoczniki.Insert(0, new Spocznik2D(Szerokosc, LiczbaStopniPrzed, LiczbaStopniZa, SzerDodatkowaPrzed, SzerDodatkowaZa));

                ((Spocznik2D)this.Spoczniki[0]).JednakowaSzerDodatkowa =
                    Convert.ToInt32(ht["((Spocznik2D)this.Spoczniki[0]).JednakowaSzerDodatkowa"]) == 1 ? true : false;

                ((Spocznik2D)this.Spoczniki[0]).ValueChanged += new EventHandler(this.Spocznik2D_OnValueChanged);

                // LiczbaStopniPrzed and LiczbaStopniZa are reused here for the winder's counts.
                // The landing values were already consumed when the Spocznik2D was built.
                int LiczbaStopniZabiegowych = Convert.ToInt32(ht["((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych"]);
                LiczbaStopniPrzed = Convert.ToInt32(ht["((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed"]);
                LiczbaStopniZa = Convert.ToInt32(ht["((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa"]);
                float SzerokoscStopniaZabiegowego = Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego"]);
                // The stored key says Odleglosc while the property is OdstepOdWewnPoliczka. Both
                // the writer and the two readers use the Odleglosc key, so it must stay that way.
                float OdlegloscOdWewnPoliczka = Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[0]).OdlegloscOdWewnPoliczka"]);

                this.Zabiegi.Insert(0, new Zabieg2D(SzerokoscStopniaZabiegowego, OdlegloscOdWewnPoliczka,
                    LiczbaStopniPrzed, LiczbaStopniZabiegowych, LiczbaStopniZa));

                ((Zabieg2D)this.Zabiegi[0]).PokazSciezke = Convert.ToInt32(ht["((Zabieg2D)this.Zabiegi[0]).PokazSciezke"]) == 1 ? true : false;

                ((Zabieg2D)this.Zabiegi[0]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);
            }
        }
        /// <summary>
        /// Extends the base Hashtable with the turn direction and the fields of the first landing
        /// and winder. Hashtable.Add throws on a duplicate key, so no key here may also be written
        /// by the base method.
        /// </summary>
        protected override void UtworzHashTablezDanymiObiektu(ref Hashtable HT)
        {
            base.UtworzHashTablezDanymiObiektu(ref HT);

            // The enum and bool values are stored as-is. The Hashtable constructor reads them back
            // through Convert.ToInt32, and a bool flag is restored as true only when that
            // conversion gives 1.
            HT.Add("this.KierunekBiegu", this.KierunekBiegu);

            HT.Add("((Spocznik2D)this.Spoczniki[0]).Szerokosc", ((Spocznik2D)this.Spoczniki[0]).Szerokosc);
            HT.Add("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed", ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed);
            HT.Add("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa", ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa);
            HT.Add("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed", ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed);
            HT.Add("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa", ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa);
            HT.Add("((Spocznik2D)this.Spoczniki[0]).JednakowaSzerDodatkowa", ((Spocznik2D)this.Spoczniki[0]).JednakowaSzerDodatkowa);

            HT.Add("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych", ((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych);
            HT.Add("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed", ((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed);
            HT.Add("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa", ((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa);
            HT.Add("((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego", ((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego);
            HT.Add("((Zabieg2D)this.Zabiegi[0]).OdlegloscOdWewnPoliczka", ((Zabieg2D)this.Zabiegi[0]).OdstepOdWewnPoliczka);
            HT.Add("((Zabieg2D)this.Zabiegi[0]).PokazSciezke", ((Zabieg2D)this.Zabiegi[0]).PokazSciezke);
        }

        //---------------------------------------------------
        // Serializacja obiektu
        //---------------------------------------------------
        public Schody_L(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Mirrors the Hashtable constructor but reads from SerializationInfo. The same key
            // strings written in GetObjectData must be used, or the lookup throws
            // SerializationException.
            if (m_TypSchodow == enTypSchodow.L_ZeSpocznikiem || m_TypSchodow == enTypSchodow.L_Zabiegowe)
            {
                // deserowalizacja właściwości klas składowych
                this.KierunekBiegu = (enKierunekBiegu)info.GetInt32("this.KierunekBiegu");

                // Landing fields are read in the order of the Spocznik2D constructor: width, steps
                // before, steps after, extra width before, extra width after.
                float Szerokosc = info.GetSingle("((Spocznik2D)this.Spoczniki[0]).Szerokosc");
                int LiczbaStopniPrzed = info.GetInt32("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed");
                int LiczbaStopniZa = info.GetInt32("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa");
                float SzerDodatkowaPrzed = info.GetSingle("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed");
                float SzerDodatkowaZa = info.GetSingle("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa");

                this.Spoczniki.Insert(0, new Spocznik2D(Szerokosc, LiczbaStopniPrzed, LiczbaStopniZa, SzerDodatkowaPrzed, SzerDodatkowaZa));

                ((Spocznik2D)this.Spoczniki[0]).ValueChanged += new EventHandler(this.Spocznik2D_OnValueChanged);

                // The winder constructor takes the tread width and the inner-stringer offset
                // first, then the before, winder and after step counts.
                int LiczbaStopniZabiegowych = info.GetInt32("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych");
                LiczbaStopniPrzed = info.GetInt32("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed");
                LiczbaStopniZa = info.GetInt32("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa");
                float SzerokoscStopniaZabiegowego = info.GetSingle("((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego");
                float OdlegloscOdWewnPoliczka = info.GetSingle("((Zabieg2D)this.Zabiegi[0]).OdlegloscOdWewnPoliczka");

                this.Zabiegi.Insert(0, new Zabieg2D(SzerokoscStopniaZabiegowego, OdlegloscOdWewnPoliczka,
                    LiczbaStopniPrzed, LiczbaStopniZabiegowych, LiczbaStopniZa));

                ((Zabieg2D)this.Zabiegi[0]).PokazSciezke = info.GetBoolean("((Zabieg2D)this.Zabiegi[0]).PokazSciezke");

                ((Zabieg2D)this.Zabiegi[0]).ValueChanged += new EventHandler(this.Zabieg2D_OnValueChanged);
            }
        }
        /// <summary>
        /// Calls the base first so the Schody2D state is written before the L-specific keys. The
        /// constructor above depends on the base having restored m_TypSchodow.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context); // klasa Schody2D

            // The enum goes through AddValue as an object, and the constructor reads it back with
            // GetInt32 and a cast.
            info.AddValue("this.KierunekBiegu", this.KierunekBiegu);
            info.AddValue("((Spocznik2D)this.Spoczniki[0]).Szerokosc", ((Spocznik2D)this.Spoczniki[0]).Szerokosc);
            info.AddValue("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed", ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed);
            info.AddValue("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa", ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa);
            info.AddValue("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed", ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed);
            info.AddValue("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa", ((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa);

            info.AddValue("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych", ((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych);
            info.AddValue("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed", ((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed);
            info.AddValue("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa", ((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa);
            info.AddValue("((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego", ((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego);
            info.AddValue("((Zabieg2D)this.Zabiegi[0]).OdlegloscOdWewnPoliczka", ((Zabieg2D)this.Zabiegi[0]).OdstepOdWewnPoliczka);
            info.AddValue("((Zabieg2D)this.Zabiegi[0]).PokazSciezke", ((Zabieg2D)this.Zabiegi[0]).PokazSciezke);
        }

        //-------------------------------------------------------     

        protected override void UstawWartDomyslne()
        {
            // The base defaults must run first because the flight in Biegi[0] and LiczbaStopni
            // supply the widths and counts used below.
            base.UstawWartDomyslne();
            this.KierunekBiegu = enKierunekBiegu.Prawoskretne;
            this.TypSchodow = enTypSchodow.L_ZeSpocznikiem;

            // spoczniki
            float szer_bieg = ((Bieg2D)this.Biegi[0]).Szerokosc;
            // Steps are split around the landing with the odd one after it. For example, 15 steps
            // gives 7 before and 8 after.
            int liczbaStoprzed = this.LiczbaStopni / 2;
            int liczbaStopza = this.LiczbaStopni - liczbaStoprzed;

            // Both extra landing widths default to the flight's tread width.
            this.Spoczniki.Insert(0, new Spocznik2D(szer_bieg, liczbaStoprzed, liczbaStopza,
                ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc, ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc));

            ((Spocznik2D)this.Spoczniki[0]).ValueChanged += new EventHandler(this.Spocznik2D_OnValueChanged);

            // zabiegi
            int liczbastopzab = 4;
            // With 4 winder steps and 15 steps in total, the winder gets (15 − 4) / 2 = 5 steps
            // before it and 15 − 4 − 5 = 6 after it.
            int zab_liczbastopprzed = (LiczbaStopni - liczbastopzab) / 2;
            int zab_liczbastopza = LiczbaStopni - liczbastopzab - zab_liczbastopprzed;

            // The default gap from the inner stringer is 40.
            // Zabieg_KontrolaOdleglosciOdWewnPoliczka later caps it at the flight width.
            float odstepOdWewnPoliczka = 40f;
            this.Zabiegi.Insert(0, new Zabieg2D(((Bieg2D)this.Biegi[0]).Stopien.Szerokosc, odstepOdWewnPoliczka,
                zab_liczbastopprzed, liczbastopzab, zab_liczbastopza));

            ((Zabieg2D)this.Zabiegi[0]).ValueChanged += new EventHandler(this.Zabieg2D_OnValueChanged);

            // Step geometry is recomputed only once both the landing and the winder exist, because
            // both are referenced through index 0.
            this.ObliczStopnie();
        }
        protected override void UstawWartDomyslne(cSchodySzablon szablon)
        {
            base.UstawWartDomyslne(szablon);
            // The turn direction comes from the template, but the type is still forced to the
            // landing variant, as in the parameterless defaults.
            this.KierunekBiegu = szablon.Data.KierunekBiegu;
            this.TypSchodow = enTypSchodow.L_ZeSpocznikiem;

            // spocznik
            float szer_bieg = ((Bieg2D)this.Biegi[0]).Szerokosc;
            int liczbaStoprzed = this.LiczbaStopni / 2;
            int liczbaStopza = this.LiczbaStopni - liczbaStoprzed;

            this.Spoczniki.Insert(0, new Spocznik2D(szer_bieg, liczbaStoprzed, liczbaStopza, szablon.SzerPrzedSpocz, szablon.SzerZaSpocz));

            ((Spocznik2D)this.Spoczniki[0]).ValueChanged += new EventHandler(this.Spocznik2D_OnValueChanged);

            // zabiegi
            int liczbastopzab = szablon.LiczbaStopniZab;
            // If the template asks for as many or more winder steps than the flight has steps, the
            // winder count is reduced so that one step remains outside it; otherwise the template
            // value is kept as is.
            liczbastopzab = (LiczbaStopni - liczbastopzab) < 1 ? LiczbaStopni - 1 : liczbastopzab;

            // For example, with 4 total steps and a template asking for 4 winders, 4 − 4 = 0 is
            // below 1, so 3 winders are used, with (4 − 3) / 2 = 0 before and 1 after.
            int zab_liczbastopprzed = (LiczbaStopni - liczbastopzab) / 2;
            int zab_liczbastopza = LiczbaStopni - liczbastopzab - zab_liczbastopprzed;

            // Unlike the parameterless defaults, the inner-stringer gap and the landing's extra
            // widths come from the template.
            this.Zabiegi.Insert(0, new Zabieg2D(((Bieg2D)this.Biegi[0]).Stopien.Szerokosc, szablon.OdstepOdWewnKraw,
                zab_liczbastopprzed, liczbastopzab, zab_liczbastopza));

            ((Zabieg2D)this.Zabiegi[0]).ValueChanged += new EventHandler(this.Zabieg2D_OnValueChanged);

            this.ObliczStopnie();
        }
        /// <summary>
        /// Redistributes the landing and winder step counts after the flight's step count changes.
        /// The count after the landing is kept fixed, and the winder's after count is kept where
        /// possible.
        /// </summary>
        public override void Bieg2D_OnLiczbaStopniChanged(System.Object sender, EventArgs ea)
        {
            int zab_liczbastopprzed = 0;
            int zab_liczbastopza = 0;
            int zab_liczbastopzab = 0;

            // Below 4 steps the type is switched to the landing variant. The winder update further
            // down is also skipped for such counts.
            if (this.LiczbaStopni < 4)
            {          
                TypSchodow = enTypSchodow.L_ZeSpocznikiem;
            }

            // The split uses the flight's own count, LiczbaStopniSesa, while the guards test
            // this.LiczbaStopni.
            int LiczbaStopniSesa = ((Bieg2D)this.Biegi[0]).LiczbaStopni;
            Spocznik2D spoczCurrent = ((Spocznik2D)this.Spoczniki[0]);
            Zabieg2D zabCurrent = ((Zabieg2D)this.Zabiegi[0]);

            if (this.LiczbaStopni >= 2)
            {
                // For example, 10 steps with 6 after the landing gives 4 before. With 5 steps and
                // 6 after, the before count would be −1, so it becomes 1 and the after count
                // becomes 5 − 1 = 4.
                spoczCurrent.LiczbaStopniPrzed = LiczbaStopniSesa - spoczCurrent.LiczbaStopniZa;
                spoczCurrent.LiczbaStopniPrzed = spoczCurrent.LiczbaStopniPrzed > 0 ? spoczCurrent.LiczbaStopniPrzed : 1;
                spoczCurrent.LiczbaStopniZa = LiczbaStopniSesa - spoczCurrent.LiczbaStopniPrzed;
            }

            if (this.LiczbaStopni >= 4)
            {
                zab_liczbastopprzed = zabCurrent.LiczbaStopniPrzed;
                zab_liczbastopzab = zabCurrent.LiczbaStopniZabiegowych;
                zab_liczbastopza = zabCurrent.LiczbaStopniZa;

                // Each count is recomputed from the other two and then clamped: before ≥ 0,
                // winders ≥ 3, after ≥ 1. For example, shrinking to 6 steps with 4 winders and 5
                // after gives before = −3 → 0, winders = 6 − 0 − 5 = 1 → 3, after = 6 − 0 − 3 = 3.
                zab_liczbastopprzed = LiczbaStopniSesa - zab_liczbastopzab - zab_liczbastopza;
                zab_liczbastopprzed = zab_liczbastopprzed >= 0 ? zab_liczbastopprzed : 0;
                zab_liczbastopzab = LiczbaStopniSesa - zab_liczbastopprzed - zab_liczbastopza;
                zab_liczbastopzab = zab_liczbastopzab >= 3 ? zab_liczbastopzab : 3;
                zab_liczbastopza = LiczbaStopniSesa - zab_liczbastopprzed - zab_liczbastopzab;
                zab_liczbastopza = zab_liczbastopza > 0 ? zab_liczbastopza : 1;

                // All three values are computed in locals before any is assigned to the winder, so
                // each property is set once with its final value.
                zabCurrent.LiczbaStopniPrzed = zab_liczbastopprzed;
                zabCurrent.LiczbaStopniZabiegowych = zab_liczbastopzab;
                zabCurrent.LiczbaStopniZa = zab_liczbastopza;
            }
            // Raised even when neither block ran, so listeners always hear about the step-count
            // change.
            this.OnValueChanged(ea); // informacja na zewnątrz
        }
        /// <summary>
        /// Uses a fixed table in place of preserving counts. The landing is always split evenly,
        /// and the winder takes 2, 2, 3 or 4 steps for totals 2, 3, 4 and 5+.
        /// </summary>
        public void Bieg2D_OnLiczbaStopniChanged_v1(System.Object sender, EventArgs ea)
        {
            int liczbaStoprzed = 0;
            int liczbaStopza = 0;
            int zab_liczbastopprzed = 0;
            int zab_liczbastopza = 0;
            int zab_liczbastopzab = 0;

            // Only an exact count of 2 forces the landing variant here.
            if (this.LiczbaStopni == 2)
            {
                // jesli liczba stopni 2 to na pewno Typ Schodow = L
                TypSchodow = enTypSchodow.L_ZeSpocznikiem;
            }

            // spocznik liczba stopni
            liczbaStoprzed = this.LiczbaStopni / 2;
            liczbaStopza = this.LiczbaStopni - liczbaStoprzed;
            ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed = liczbaStoprzed;
            ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa = liczbaStopza;

            // zabieg liczba stopi
            if (this.LiczbaStopni == 2)
            {
                // With 2 steps both are winders and nothing lies before or after.
                zab_liczbastopzab = 2;
                zab_liczbastopprzed = 0;
                zab_liczbastopza = 0;
            }
            else if (this.LiczbaStopni == 3)
            {
                // With 3 steps, 2 are winders and the last is after them.
                zab_liczbastopzab = 2;
                zab_liczbastopprzed = 0;
                zab_liczbastopza = 1;
            }
            else if (this.LiczbaStopni == 4)
            {
                // With 4 steps, 3 are winders and the last is after them.
                zab_liczbastopzab = 3;
                zab_liczbastopprzed = 0;
                zab_liczbastopza = 1;
            }
            else if (this.LiczbaStopni == 5)
            {
                // With 5 steps, 4 are winders and the last is after them.
                zab_liczbastopzab = 4;
                zab_liczbastopprzed = 0;
                zab_liczbastopza = 1;
            }
            else if (this.LiczbaStopni > 5)
            {
                // Above 5 steps, the winder gets 4 steps and the rest is split with the odd one
                // after. For example, 9 gives 2 before and 3 after.
                zab_liczbastopzab = 4;
                zab_liczbastopprzed = (this.LiczbaStopni - zab_liczbastopzab) / 2;
                zab_liczbastopza = (this.LiczbaStopni - zab_liczbastopzab - zab_liczbastopprzed);
            }

            ((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed = zab_liczbastopprzed;
            ((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych = zab_liczbastopzab;
            ((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa = zab_liczbastopza;

            // Notifies outside listeners after both parts have been updated.
            this.OnValueChanged(ea); // informacja na zewnątrz
        }

        /// <summary>
        /// After the base handles the flight change, the landing width, winder gap and handrail
        /// offsets are brought back within the new flight width.
        /// </summary>
        public override void Bieg2D_OnValueChanged(System.Object sender, EventArgs ea)
        {
            // The base handler is given this object and EventArgs.Empty, not the original sender
            // and arguments.
            base.Bieg2D_OnValueChanged(this, EventArgs.Empty);

            // spocznik
            ((Spocznik2D)this.Spoczniki[0]).Szerokosc = ((Bieg2D)this.Biegi[0]).Szerokosc;

            // zabieg
            Zabieg_KontrolaOdleglosciOdWewnPoliczka();
            // uchwyt
            if (((Bieg2D)this.Biegi[0]).Szerokosc / 2 < Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej +
                Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2)
            {
                // Keeps the left handrail's grip within half the flight width. For example, with a
                // width of 100, grip thickness 4 and offset 50, 50 + 2 = 52 exceeds 50, so the
                // offset becomes 50 − 2 = 48.
                Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej = ((Bieg2D)this.Biegi[0]).Szerokosc / 2 -
                    Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2;
            }

            // Applies the same limit to the second handrail, measured from the right edge. The
            // code requires PoreczeCollection to hold at least two entries.
            if (((Bieg2D)this.Biegi[0]).Szerokosc / 2 < Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej +
                Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2)
            {
                Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej = ((Bieg2D)this.Biegi[0]).Szerokosc / 2 -
                    Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2;
            }
        }
        /// <summary>
        /// Caps the winder's inner-stringer gap at the flight width. A gap that is equal to or
        /// smaller than the width is left unchanged.
        /// </summary>
        private void Zabieg_KontrolaOdleglosciOdWewnPoliczka()
        {
            if (((Bieg2D)this.Biegi[0]).Szerokosc < ((Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka)
                ((Zabieg2D)this.Zabiegi[0]).OdstepOdWewnPoliczka = ((Bieg2D)this.Biegi[0]).Szerokosc;
        }

        /// <summary>
        /// Subscribed to the winder's ValueChanged in every place where a winder is created. Any
        /// change to the winder is passed on as a change of the whole staircase.
        /// </summary>
        public void Zabieg2D_OnValueChanged(System.Object sender, EventArgs ea)
        {
            this.OnValueChanged(EventArgs.Empty);
        }
    }
}
