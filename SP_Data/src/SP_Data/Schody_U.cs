/*
 * Models a U-shaped staircase as a Schody2D with one landing (Spoczniki[0]), one winder section
 * (Zabiegi[0]) and a gap width Dusza between the two arms. The UstawWartDomyslne overloads build
 * the landing and winder from the first flight's step count and width, subscribe to their
 * ValueChanged events, then recompute the steps. Two persistence paths, a Hashtable and
 * ISerializable, write and read the same key strings on top of the base data. When the flight or
 * winder changes, event handlers rebalance the step split and clamp handrails and stringers to the
 * flight width, landing width and Dusza. AktualizujListeStopni builds the display and extended
 * step lists for the landing type.
 */
namespace SP_Data
{
    using System;
    using System.Collections;
    using System.Runtime.Serialization;
    using System.Windows.Forms;

    using GarbeLor;


    #region Klasa Schody_U

    /// <summary>
    /// Klasa Schody_U - jej obiekty zawieraj¹ wszystkie dane niezbêdne do zdefiniowania schodów w kształcie litery U.
    /// </summary>
    /// 
    [Serializable()]
    public partial class Schody_U : Schody2D, ISerializable
    {
        #region Pola prywatne

        /// <summary>
        /// Backing value for Dusza, the gap between the two arms of the U; the handrail and
        /// stringer clamping below treats half of it as the room available on the inner side.
        /// </summary>
        protected float m_Dusza;

        #endregion

        public float Dusza
        {
            get { return m_Dusza; }
            // Notification fires only on a real change, so assigning the same value raises
            // nothing.
            set
            {
                if (m_Dusza != value)
                {
                    m_Dusza = value;
                    // While Validator is validating, the value is stored silently. The shared
                    // myPropsEventArgs instance is reused and only its PropertyName is overwritten
                    // before the event is raised.
                    if (!Validator.IsValidating)
                    {
                        myPropsEventArgs.PropertyName = "Dusza";
                        OnPropsChanged(this, myPropsEventArgs);
                    }
                }
            }
        }

        public Schody_U()
            : base()
        {
        }

        public Schody_U(cSchodySzablon szablon)
            : base(szablon)
        {
        }

        /// <summary>
        /// Runs the base comparison first, then compares Dusza and the landing's width, step split
        /// and extra widths. The cast of obj to Schody_U and the reads of Spoczniki[0] assume both
        /// objects are U stairs that already have a landing; otherwise the cast or the index
        /// throws. Only the landing values and Dusza are checked here.
        /// </summary>
        public override bool MemberwiseEquals(Schody2D obj)
        {
            if (!base.MemberwiseEquals(obj))
                return false;

            Spocznik2D spoczniki1 = (Spocznik2D)this.Spoczniki[0];
            Spocznik2D spoczniki2 = (Spocznik2D)obj.Spoczniki[0];

            if (spoczniki1.Szerokosc != spoczniki2.Szerokosc)
                return false;
            if (this.Dusza != ((Schody_U)obj).Dusza)
                return false;
            if (spoczniki1.LiczbaStopniPrzed != spoczniki2.LiczbaStopniPrzed)
                return false;
            if (spoczniki1.LiczbaStopniZa != spoczniki2.LiczbaStopniZa)
                return false;
            if (spoczniki1.SzerDodatkowaPrzed != spoczniki2.SzerDodatkowaPrzed)
                return false;
            if (spoczniki1.SzerDodatkowaZa != spoczniki2.SzerDodatkowaZa)
                return false;

            return true;
        }

        #region Serializacja

        /// <summary>
        /// Rebuilds the U-specific parts from a Hashtable after the base constructor has read the
        /// common data. Only the two U stair types read these keys; for any other type the landing
        /// and winder are not created. Convert.ToSingle accepts any numeric boxed value, but the
        /// (Int32) casts require the stored object to be exactly an Int32 or an Int32-based enum.
        /// </summary>
        public Schody_U(Hashtable ht)
            : base(ht)
        {
            if (m_TypSchodow == enTypSchodow.U_ZeSpocznikiem ||
                m_TypSchodow == enTypSchodow.U_Zabiegowe)
            {
                this.KierunekBiegu = (enKierunekBiegu)(Int32)ht["this.KierunekBiegu"];
                this.Dusza = Convert.ToSingle(ht["this.Dusza"]);

                float szerokosc = Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[0]).Szerokosc"]);
                Int32 liczbaStopniPrzed = (Int32)ht["((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed"];
                Int32 liczbaStopniZa = (Int32)ht["((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa"];
                float szerDodatkowaPrzed = Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed"]);
                float szerDodatkowaZa = Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa"]);
                // Spocznik2D takes its arguments in this order: width, steps before, steps after,
                // extra width before, extra width after. Inserting at index 0 makes this the
                // landing that every other method reads as Spoczniki[0].
                this.Spoczniki.Insert(0, new Spocznik2D(szerokosc, liczbaStopniPrzed, liczbaStopniZa, szerDodatkowaPrzed, szerDodatkowaZa));
                ((Spocznik2D)this.Spoczniki[0]).JednakowaSzerDodatkowa = Convert.ToBoolean(ht["((Spocznik2D)this.Spoczniki[0]).JednakowaSzerDodatkowa"]);
                ((Spocznik2D)this.Spoczniki[0]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);

                // Despite its name, this variable holds the number of winder steps and goes in as
                // the fourth Zabieg2D argument. The arguments run width, distance, steps before,
                // winder steps, steps after.
                Int32 liczbaStopniZaBieg = (Int32)ht["((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych"];
                Int32 liczbaStopniPrzedBieg = (Int32)ht["((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed"];
                Int32 liczbaStopniZaBiegZa = (Int32)ht["((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa"];
                float szerStopniaZab = Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego"]);
                // The key text says Odleglosc while the property is OdstepOdWewnPoliczka. Every
                // writer and reader in this class uses this exact string, so renaming it on one
                // side would break reading stored data.
                float odstepOdWewnPoliczka = Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[0]).OdlegloscOdWewnPoliczka"]);

                this.Zabiegi.Insert(0, new Zabieg2D(szerStopniaZab, odstepOdWewnPoliczka, liczbaStopniPrzedBieg, liczbaStopniZaBieg, liczbaStopniZaBiegZa));
                ((Zabieg2D)this.Zabiegi[0]).PokazSciezke = Convert.ToBoolean(ht["((Zabieg2D)this.Zabiegi[0]).PokazSciezke"]);
                ((Zabieg2D)this.Zabiegi[0]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);
            }
        }

        /// <summary>
        /// Writes the counterpart of the Hashtable constructor. The key strings must stay identical
        /// to those read there. Hashtable.Add throws on a duplicate key, so the base must not use
        /// any of these keys. The landing and winder are written without a type check, so both must
        /// exist when this runs.
        /// </summary>
        protected override void UtworzHashTablezDanymiObiektu(ref Hashtable HT)
        {
            base.UtworzHashTablezDanymiObiektu(ref HT);

            HT.Add("this.KierunekBiegu", this.KierunekBiegu);
            HT.Add("this.Dusza", this.Dusza);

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

        /// <summary>
        /// Sets defaults. Dusza 20, right-turning, landing type, with the landing split across
        /// LiczbaStopni: for 15 steps that gives 15/2 = 7 before and 8 after. Both extra widths
        /// equal the first flight's step width. The winder gets 4 winder steps, an inner offset of
        /// 40, and the remaining steps split: (15 - 4)/2 = 5 before and 15 - 4 - 5 = 6 after.
        /// </summary>
        protected override void UstawWartDomyslne()
        {
            base.UstawWartDomyslne();

            this.KierunekBiegu = enKierunekBiegu.Prawoskretne;
            this.TypSchodow = enTypSchodow.U_ZeSpocznikiem;
            this.Dusza = 20;

            // Spocznik
            float szerokosc = ((Bieg2D)this.Biegi[0]).Szerokosc;
            Int32 liczbaStopniPrzed = this.LiczbaStopni / 2;
            // Taking the remainder rather than dividing again keeps before + after equal to the
            // total, giving the odd step to the part after the landing.
            Int32 liczbaStopniZa = this.LiczbaStopni - liczbaStopniPrzed;
            this.Spoczniki.Insert(0, new Spocznik2D(szerokosc, liczbaStopniPrzed, liczbaStopniZa,
                                                    ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc, ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc));
            ((Spocznik2D)this.Spoczniki[0]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);

            // Bieg zabiegowy
            Int32 liczbaStopniZaZabieg = 4;
            Int32 liczbaStopniPrzedZabieg = (this.LiczbaStopni - liczbaStopniZaZabieg) / 2;
            Int32 liczbaStopniZaBiegZa = this.LiczbaStopni - liczbaStopniZaZabieg - liczbaStopniPrzedZabieg;

            this.Zabiegi.Insert(0, new Zabieg2D(((Bieg2D)this.Biegi[0]).Stopien.Szerokosc, 40, liczbaStopniPrzedZabieg, liczbaStopniZaZabieg, liczbaStopniZaBiegZa));
            ((Zabieg2D)this.Zabiegi[0]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);

            // Steps are recalculated only after both the landing and the winder exist, because the
            // calculation can read them.
            this.ObliczStopnie();
        }

        /// <summary>
        /// Same construction as the default overload, but the direction, Dusza, extra landing
        /// widths, winder count and inner offset come from the template instead of fixed numbers.
        /// </summary>
        protected override void UstawWartDomyslne(cSchodySzablon szablon)
        {
            base.UstawWartDomyslne(szablon);

            this.KierunekBiegu = szablon.Data.KierunekBiegu;
            this.TypSchodow = enTypSchodow.U_ZeSpocznikiem;
            this.Dusza = szablon.Dusza;

            // Spocznik
            float szerokosc = ((Bieg2D)this.Biegi[0]).Szerokosc;
            Int32 liczbaStopniPrzed = this.LiczbaStopni / 2;
            Int32 liczbaStopniZa = this.LiczbaStopni - liczbaStopniPrzed;
            this.Spoczniki.Insert(0, new Spocznik2D(szerokosc, liczbaStopniPrzed, liczbaStopniZa, szablon.SzerPrzedSpocz, szablon.SzerZaSpocz));
            ((Spocznik2D)this.Spoczniki[0]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);

            // Bieg zabiegowy
            Int32 liczbaStopniZaZabieg = szablon.LiczbaStopniZab;
            // Keeps at least one non-winder step. With LiczbaStopni 4 and a template count of 5, 4
            // - 5 = -1 < 1, so the count becomes 3. The split is then (4 - 3)/2 = 0 before and 4 -
            // 3 - 0 = 1 after.
            liczbaStopniZaZabieg = (this.LiczbaStopni - liczbaStopniZaZabieg < 1 ? this.LiczbaStopni - 1 : liczbaStopniZaZabieg);
            Int32 liczbaStopniPrzedZabieg = (this.LiczbaStopni - liczbaStopniZaZabieg) / 2;
            Int32 liczbaStopniZaBiegZa = this.LiczbaStopni - liczbaStopniZaZabieg - liczbaStopniPrzedZabieg;

            this.Zabiegi.Insert(0, new Zabieg2D(((Bieg2D)this.Biegi[0]).Stopien.Szerokosc, szablon.OdstepOdWewnKraw, liczbaStopniPrzedZabieg, liczbaStopniZaZabieg, liczbaStopniZaBiegZa));
            ((Zabieg2D)this.Zabiegi[0]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);

            this.ObliczStopnie();
        }

        // Deserializacja
        public Schody_U(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Counterpart of GetObjectData. As in the Hashtable constructor, only the two U types
            // rebuild the landing and winder from the serialized values, using the same key
            // strings.
            if (m_TypSchodow == enTypSchodow.U_ZeSpocznikiem ||
                m_TypSchodow == enTypSchodow.U_Zabiegowe)
            {
                this.KierunekBiegu = (enKierunekBiegu)info.GetInt32("this.KierunekBiegu");
                this.Dusza = info.GetSingle("this.Dusza");

                float szerokosc = info.GetSingle("((Spocznik2D)this.Spoczniki[0]).Szerokosc");
                Int32 liczbaStopniPrzed = info.GetInt32("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed");
                Int32 liczbaStopniZa = info.GetInt32("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa");
                float szerDodatkowaPrzed = info.GetSingle("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed");
                float szerDodatkowaZa = info.GetSingle("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa");
                // The landing's ValueChanged is subscribed right after insertion, so later changes
                // to the landing reach Spocznik2D_OnValueChanged.
                this.Spoczniki.Insert(0, new Spocznik2D(szerokosc, liczbaStopniPrzed, liczbaStopniZa, szerDodatkowaPrzed, szerDodatkowaZa));
                ((Spocznik2D)this.Spoczniki[0]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);

                Int32 liczbaStopniZaBieg = (Int32)info.GetInt32("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych");
                Int32 liczbaStopniPrzedBieg = (Int32)info.GetInt32("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed");
                Int32 liczbaStopniZaBiegZa = (Int32)info.GetInt32("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa");
                float szerStopniaZab = info.GetSingle("((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego");
                float odstepOdWewnPoliczka = info.GetSingle("((Zabieg2D)this.Zabiegi[0]).OdlegloscOdWewnPoliczka");

                this.Zabiegi.Insert(0, new Zabieg2D(szerStopniaZab, odstepOdWewnPoliczka, liczbaStopniPrzedBieg, liczbaStopniZaBieg, liczbaStopniZaBiegZa));
                ((Zabieg2D)this.Zabiegi[0]).PokazSciezke = info.GetBoolean("((Zabieg2D)this.Zabiegi[0]).PokazSciezke");
                ((Zabieg2D)this.Zabiegi[0]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);
            }
        }

        // U¿ywana podczas serializacji
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data goes in first. The keys below must match the deserialization
            // constructor exactly, since it reads them by name with typed getters.
            base.GetObjectData(info, context);

            info.AddValue("this.KierunekBiegu", this.KierunekBiegu);
            info.AddValue("this.Dusza", this.Dusza);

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

        #endregion

        #region Detektory zdarzeñ

        /// <summary>
        /// Resets the landing split to half of LiczbaStopni without regard to the current split.
        /// For 9 steps that is 4 before and 5 after. With exactly 2 steps, the type is first forced
        /// to the landing variant. Afterwards it raises the stair's own ValueChanged with the
        /// incoming args.
        /// </summary>
        public void Bieg2D_OnLiczbaStopniChanged_v1(Object sender, EventArgs ea)
        {
            Int32 liczbaStopniPrzed = 0;
            Int32 liczbaStopniZa = 0;

            if (this.LiczbaStopni == 2)
            {
                this.TypSchodow = enTypSchodow.U_ZeSpocznikiem;
            }

            liczbaStopniPrzed = this.LiczbaStopni / 2;
            liczbaStopniZa = this.LiczbaStopni - liczbaStopniPrzed;
            ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed = liczbaStopniPrzed;
            ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa = liczbaStopniZa;

            OnValueChanged(ea);
        }

        /// <summary>
        /// Keeps the number of steps after the landing and puts the change on the part before it,
        /// with at least one step before. For example, with the flight at 10 and 6 after, the split
        /// is 4 before and 6 after. If the flight drops to 5 with 6 still after, 5 - 6 = -1 becomes
        /// 1 before, and 5 - 1 = 4 after. The guard reads this.LiczbaStopni while the arithmetic
        /// uses the first flight's count.
        /// </summary>
        public override void Bieg2D_OnLiczbaStopniChanged(Object sender, EventArgs ea)
        {
            Int32 liczbaStopni = ((Bieg2D)this.Biegi[0]).LiczbaStopni;
            Spocznik2D spocznik = (Spocznik2D)this.Spoczniki[0];
            Zabieg2D zabieg = (Zabieg2D)this.Zabiegi[0];

            if (this.LiczbaStopni >= 2)
            {
                spocznik.LiczbaStopniPrzed = liczbaStopni - spocznik.LiczbaStopniZa;
                spocznik.LiczbaStopniPrzed = spocznik.LiczbaStopniPrzed > 0 ? spocznik.LiczbaStopniPrzed : 1;
                spocznik.LiczbaStopniZa = liczbaStopni - spocznik.LiczbaStopniPrzed;
            }

            OnValueChanged(ea);
        }

        public override void Bieg2D_OnValueChanged(Object sender, EventArgs ea)
        {
            // The base handler receives this and EventArgs.Empty rather than the original sender
            // and args. After it runs, the handrails and stringers are re-clamped, because the
            // flight width they depend on may have changed.
            base.Bieg2D_OnValueChanged(this, EventArgs.Empty);

            AktualizujPorecze();
            AktualizujPoliczki();
        }

        /// <summary>
        /// Clamps the winder's offset from the inner stringer so it never exceeds the first
        /// flight's width; a larger offset is cut down to that width.
        /// </summary>
        private void Zabieg_KontrolaOdleglosciOdWewnPoliczka()
        {
            if (((Bieg2D)this.Biegi[0]).Szerokosc < ((Zabieg2D)this.Zabiegi[0]).OdstepOdWewnPoliczka)
            {
                ((Zabieg2D)this.Zabiegi[0]).OdstepOdWewnPoliczka = ((Bieg2D)this.Biegi[0]).Szerokosc;
            }
        }

        /// <summary>
        /// Forwards any winder change as the stair's own ValueChanged with empty args, so listeners
        /// see winder edits as stair edits.
        /// </summary>
        public void Zabieg2D_OnValueChanged(Object sender, EventArgs ea)
        {
            this.OnValueChanged(EventArgs.Empty);
        }

        #endregion

        #region Metody

        /// <summary>
        /// Fits the inner stringer (index 1) into the gap Dusza. Below a gap of 2 it is set to
        /// thickness 1 and offset -0.5 and hidden. A stringer thicker than half the gap is cut to
        /// Dusza/2, with its axis at minus half that thickness. Otherwise the offset is moved so
        /// the stringer lies fully within half the gap.
        /// </summary>
        public override void AktualizujPoliczki()
        {
            float Grubosc = this.Policzki.PoliczkiCollection[1].Grubosc;
            float OdstepWew = this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn;

            if (this.Dusza < 2)
            {
                Grubosc = 1;
                OdstepWew = -0.5f;
                this.Policzki.PoliczkiCollection[1].Pokaz = false;
            }
            else if (Grubosc > this.Dusza / 2)
            {
                Grubosc = this.Dusza / 2;
                OdstepWew = -(Grubosc / 2);
            }
            else
            {
                // Example with Dusza 20 and thickness 4: an offset of -1 fails 2 > 1, so it
                // becomes -2. With an offset of -12, the first test passes, but 2 + 12 = 14 > 10,
                // so the next branch sets it to -(10 - 2) = -8.
                if (Grubosc / 2 > -OdstepWew)
                {
                    OdstepWew = -(Grubosc / 2);
                }

                if ((Grubosc / 2 - OdstepWew) > this.Dusza / 2)
                {
                    OdstepWew = -(this.Dusza / 2 - Grubosc / 2);
                }
            }

            this.Policzki.PoliczkiCollection[1].Grubosc = Grubosc;
            this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn = OdstepWew;
        }

        /// <summary>
        /// Clamps both handrails. For the left one (index 0), the axis offset plus half the grip
        /// thickness may not pass half the flight width or half the landing width. For a width of
        /// 100, thickness 5 and offset 49, 50 &lt; 51.5, so the offset becomes 47.5.
        /// </summary>
        public override void AktualizujPorecze()
        {
            float Grubosc;
            float Odstep;

            // lewa porêcz-wewnêtrzna
            Grubosc = this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
            Odstep = this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;

            if (((Bieg2D)this.Biegi[0]).Szerokosc / 2 < (Odstep + Grubosc / 2))
            {
                Odstep = ((Bieg2D)this.Biegi[0]).Szerokosc / 2 - Grubosc / 2;
            }

            if (((Spocznik2D)this.Spoczniki[0]).Szerokosc / 2 < (Odstep + Grubosc / 2))
            {
                Odstep = ((Spocznik2D)this.Spoczniki[0]).Szerokosc / 2 - Grubosc / 2;
            }

            this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej = Odstep;

            // prawa porêcz-zewnêtrzna
            Grubosc = this.Porecze.PoreczeCollection[1].Uchwyt.Grubosc;
            Odstep = this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej;

            // The right grip is first limited to half the width plus half the gap, checked against
            // the flight and then the landing. Only then is its offset clamped, so the offset
            // checks use the reduced thickness.
            if (Grubosc > ((Bieg2D)this.Biegi[0]).Szerokosc / 2 + this.Dusza / 2)
            {
                Grubosc = ((Bieg2D)this.Biegi[0]).Szerokosc / 2 + this.Dusza / 2;
            }

            if (Grubosc > ((Spocznik2D)this.Spoczniki[0]).Szerokosc / 2 + this.Dusza / 2)
            {
                Grubosc = ((Spocznik2D)this.Spoczniki[0]).Szerokosc / 2 + this.Dusza / 2;
            }

            if (((Bieg2D)this.Biegi[0]).Szerokosc / 2 < (Odstep + Grubosc / 2))
            {
                Odstep = ((Bieg2D)this.Biegi[0]).Szerokosc / 2 - Grubosc / 2;
            }

            if (((Spocznik2D)this.Spoczniki[0]).Szerokosc / 2 < (Odstep + Grubosc / 2))
            {
                Odstep = ((Spocznik2D)this.Spoczniki[0]).Szerokosc / 2 - Grubosc / 2;
            }

            // Keeps the inner edge of the right grip within half the gap. With Dusza 20, thickness
            // 30 and offset 0, 15 > 10, so the offset becomes 15 - 10 = 5.
            if (this.Dusza / 2 < (Grubosc / 2 - Odstep))
            {
                float OdsWew = Grubosc / 2;
                Odstep = OdsWew - this.Dusza / 2;
            }

            this.Porecze.PoreczeCollection[1].Uchwyt.Grubosc = Grubosc;
            this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej = Odstep;
        }

        /// <summary>
        /// Intentionally empty for this stair type, so no surface area is recalculated here.
        /// </summary>
        public override void AktualizujPolePowierzchni()
        {
        }
            
        /// <summary>
        /// Clamps the section-line spacing and base-point offset, given in model units, to the
        /// preview outline for the chosen position. Srodkowe uses the X distance between key points
        /// 1 and 2, Dolne the Y distance between 0 and 1, and Gorne the Y distance between 2 and 3.
        /// Positions not listed leave the lines untouched.
        /// </summary>
        public void AktualizujLiniePrzekroju()
        {
            float OdstepPktuBazowego = 0;
            float OdstepMiedzyLiniami = 0;
            float odstepPktuBazowego = 0;
            float odstepMiedzyLiniami = 0;

            switch (this.LiniePrzekroju.PolozenieWgBiegu)
            {
                case enPolozenieLPrzekr.Srodkowe:
                    OdstepPktuBazowego = this.LiniePrzekroju.OdstepPktuBazowego;
                    OdstepMiedzyLiniami = this.LiniePrzekroju.OdstepMiedzyLiniami;
                    odstepPktuBazowego = OdstepPktuBazowego;
                    odstepMiedzyLiniami = OdstepMiedzyLiniami;

                    // Values are multiplied by WspSkaliPodgladu before being compared with the
                    // outline extent. For an extent of 200 at scale 2, a spacing of 120 gives 240
                    // > 200, so the spacing becomes 100.
                    if ((OdstepMiedzyLiniami) * this.Podglad.WspSkaliPodgladu > this.Podglad.arrKeyPoints_MaxObrys[2].X - this.Podglad.arrKeyPoints_MaxObrys[1].X)
                    {
                        OdstepMiedzyLiniami = (this.Podglad.arrKeyPoints_MaxObrys[2].X - this.Podglad.arrKeyPoints_MaxObrys[1].X) / this.Podglad.WspSkaliPodgladu;
                        if (OdstepMiedzyLiniami < 0) OdstepMiedzyLiniami = 0;
                    }

                    // The base point must be at least half the spacing, and the base point plus
                    // half the spacing must fit the extent. Continuing the example, a base of 30
                    // rises to 50. A base of 90 gives 180 + 100 = 280 > 200, so it becomes (200 -
                    // 100)/2 = 50.
                    if (OdstepPktuBazowego < OdstepMiedzyLiniami / 2)
                    {
                        OdstepPktuBazowego = OdstepMiedzyLiniami / 2;
                        if (OdstepPktuBazowego < 0) OdstepPktuBazowego = 0;
                    }
                    else if (OdstepPktuBazowego * this.Podglad.WspSkaliPodgladu + OdstepMiedzyLiniami / 2 * this.Podglad.WspSkaliPodgladu > this.Podglad.arrKeyPoints_MaxObrys[2].X - this.Podglad.arrKeyPoints_MaxObrys[1].X)
                    {
                        OdstepPktuBazowego = ((this.Podglad.arrKeyPoints_MaxObrys[2].X - this.Podglad.arrKeyPoints_MaxObrys[1].X) - OdstepMiedzyLiniami / 2 * this.Podglad.WspSkaliPodgladu) / this.Podglad.WspSkaliPodgladu;
                        if (OdstepPktuBazowego < 0) OdstepPktuBazowego = 0;
                    }

                    // The local copies taken before clamping let the properties be written back
                    // only when clamping changed them.
                    if (OdstepMiedzyLiniami != odstepMiedzyLiniami)
                    {
                        this.LiniePrzekroju.OdstepMiedzyLiniami = OdstepMiedzyLiniami;
                    }

                    if (OdstepPktuBazowego != odstepPktuBazowego)
                    {
                        this.LiniePrzekroju.OdstepPktuBazowego = OdstepPktuBazowego;
                    }

                    break;

                case enPolozenieLPrzekr.Dolne:
                    OdstepPktuBazowego = this.LiniePrzekroju.OdstepPktuBazowego;
                    OdstepMiedzyLiniami = this.LiniePrzekroju.OdstepMiedzyLiniami;
                    odstepPktuBazowego = OdstepPktuBazowego;
                    odstepMiedzyLiniami = OdstepMiedzyLiniami;

                    if ((OdstepMiedzyLiniami) * this.Podglad.WspSkaliPodgladu > this.Podglad.arrKeyPoints_MaxObrys[0].Y - this.Podglad.arrKeyPoints_MaxObrys[1].Y)
                    {
                        OdstepMiedzyLiniami = (this.Podglad.arrKeyPoints_MaxObrys[0].Y - this.Podglad.arrKeyPoints_MaxObrys[1].Y) / this.Podglad.WspSkaliPodgladu;
                        if (OdstepMiedzyLiniami < 0) OdstepMiedzyLiniami = 0;
                    }

                    if (OdstepPktuBazowego < OdstepMiedzyLiniami / 2)
                    {
                        OdstepPktuBazowego = OdstepMiedzyLiniami / 2;
                        if (OdstepPktuBazowego < 0) OdstepPktuBazowego = 0;
                    }
                    else if (OdstepPktuBazowego * this.Podglad.WspSkaliPodgladu + OdstepMiedzyLiniami / 2 * this.Podglad.WspSkaliPodgladu > this.Podglad.arrKeyPoints_MaxObrys[0].Y - this.Podglad.arrKeyPoints_MaxObrys[1].Y)
                    {
                        OdstepPktuBazowego = ((this.Podglad.arrKeyPoints_MaxObrys[0].Y - this.Podglad.arrKeyPoints_MaxObrys[1].Y) - OdstepMiedzyLiniami / 2 * this.Podglad.WspSkaliPodgladu) / this.Podglad.WspSkaliPodgladu;
                        if (OdstepPktuBazowego < 0) OdstepPktuBazowego = 0;
                    }

                    if (OdstepMiedzyLiniami != odstepMiedzyLiniami)
                    {
                        this.LiniePrzekroju.OdstepMiedzyLiniami = OdstepMiedzyLiniami;
                    }

                    if (OdstepPktuBazowego != odstepPktuBazowego)
                    {
                        this.LiniePrzekroju.OdstepPktuBazowego = OdstepPktuBazowego;
                    }


                    break;

                case enPolozenieLPrzekr.Gorne:
                    OdstepPktuBazowego = this.LiniePrzekroju.OdstepPktuBazowego;
                    OdstepMiedzyLiniami = this.LiniePrzekroju.OdstepMiedzyLiniami;
                    odstepPktuBazowego = OdstepPktuBazowego;
                    odstepMiedzyLiniami = OdstepMiedzyLiniami;

                    if ((OdstepMiedzyLiniami) * this.Podglad.WspSkaliPodgladu > this.Podglad.arrKeyPoints_MaxObrys[3].Y - this.Podglad.arrKeyPoints_MaxObrys[2].Y)
                    {
                        OdstepMiedzyLiniami = (this.Podglad.arrKeyPoints_MaxObrys[3].Y - this.Podglad.arrKeyPoints_MaxObrys[2].Y) / this.Podglad.WspSkaliPodgladu;
                        if (OdstepMiedzyLiniami < 0) OdstepMiedzyLiniami = 0;
                    }

                    if (OdstepPktuBazowego < OdstepMiedzyLiniami / 2)
                    {
                        OdstepPktuBazowego = OdstepMiedzyLiniami / 2;
                        if (OdstepPktuBazowego < 0) OdstepPktuBazowego = 0;
                    }
                    else if (OdstepPktuBazowego * this.Podglad.WspSkaliPodgladu + OdstepMiedzyLiniami / 2 * this.Podglad.WspSkaliPodgladu > this.Podglad.arrKeyPoints_MaxObrys[3].Y - this.Podglad.arrKeyPoints_MaxObrys[2].Y)
                    {
                        OdstepPktuBazowego = ((this.Podglad.arrKeyPoints_MaxObrys[3].Y - this.Podglad.arrKeyPoints_MaxObrys[2].Y) - OdstepMiedzyLiniami / 2 * this.Podglad.WspSkaliPodgladu) / this.Podglad.WspSkaliPodgladu;
                        if (OdstepPktuBazowego < 0) OdstepPktuBazowego = 0;
                    }

                    if (OdstepMiedzyLiniami != odstepMiedzyLiniami)
                    {
                        this.LiniePrzekroju.OdstepMiedzyLiniami = OdstepMiedzyLiniami;
                    }

                    if (OdstepPktuBazowego != odstepPktuBazowego)
                    {
                        this.LiniePrzekroju.OdstepPktuBazowego = OdstepPktuBazowego;
                    }

                    break;
            }
        }

        /// <summary>
        /// Only delegates to the base calculation; it is kept as an override point that the default
        /// setup and the step list call.
        /// </summary>
        public override void ObliczStopnie()
        {
            base.ObliczStopnie();
        }

        /// <summary>
        /// Rebuilds the display list and the extended step list. In Preview mode it returns early
        /// unless the preview shows steps or risers, and it also returns early when the cached list
        /// is still valid. Extended entries have the form label#from-to#KIND#flag, with kind STD
        /// for normal steps, SPO for the landing and OST for a separate last step. Only the landing
        /// type fills the lists; for other types they stay empty after Clear.
        /// </summary>
        public override void AktualizujListeStopni()
        {
            if (this.TrybRysowania == enTrybRysowania.Preview)
            {
                if (this.TypPodgladu != enTypPodgladu.Stopnie &&
                    this.TypPodgladu != enTypPodgladu.Podstopnie)
                {
                    return;
                }

                if (this.IsListaStopni_Ext_Valid == true) return;
            }

            this.ObliczStopnie();

            this.ListaStopni_Disp.Clear();
            this.ListaStopni_Ext.Clear();

            // The selection is reset because the list it indexes has just been cleared.
            this.SelIndexStopnia = 0;

            String Opis_Disp = null;
            String Opis_Ext = null;

            Int32 liczba_start = 1;
            Int32 liczba_koniec = 1;
            Int32 liczbaWSpoczniku = 1;
            Int32 liczbaZaSpocznikiem = 0;

            Boolean ostStopienNaWysKond = ((Bieg2D)this.Biegi[0]).OstStopienNaWysKond;

            string ostAdnotacjaStopnia = string.Empty;

            if (this != null)
            {
                if (this.TypSchodow == enTypSchodow.U_ZeSpocznikiem)
                {
                    // Steps before the landing are numbered 1 to LiczbaStopniPrzed - 1. With 7
                    // before, the first entry is "1 - 6" and the extended entry is "1#1-6#STD#1".
                    // With only 1 before, no entry is added and ostAdnotacjaStopnia stays empty.
                    if (((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed > 1)
                    {
                        liczba_start = 1;
                        liczba_koniec = ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed - 1;

                        if (liczba_start == liczba_koniec)
                            Opis_Disp = liczba_start.ToString();
                        else
                            Opis_Disp = liczba_start.ToString() + " - " + liczba_koniec.ToString();

                        ostAdnotacjaStopnia = Opis_Disp;

                        ListaStopni_Disp.Add(Opis_Disp);
                        Opis_Ext = liczba_start.ToString() + "#" + liczba_start.ToString() + "-" + liczba_koniec.ToString() + "#STD#1";
                        ListaStopni_Ext.Add(Opis_Ext);
                    }

                    // The landing itself takes the number LiczbaStopniPrzed, for example "7
                    // (spocznik)" and "7#7-7#SPO#0".
                    liczbaWSpoczniku = ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed;

                    Opis_Disp = liczbaWSpoczniku.ToString() + " (spocznik)";
                    ListaStopni_Disp.Add(Opis_Disp);
                    Opis_Ext = liczbaWSpoczniku.ToString() + "#" + liczbaWSpoczniku.ToString() + "-" + liczbaWSpoczniku.ToString() + "#SPO#0";
                    ListaStopni_Ext.Add(Opis_Ext);

                    if (((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa > 0)
                    {
                        // When the flag is false, one more step is held back so the last step can
                        // be listed on its own as an OST entry. With 8 after, the range covers 8
                        // to 15 when the flag is set, or 8 to 14 plus "15#15-15#OST#1" when it is
                        // not.
                        if (ostStopienNaWysKond)
                        {
                            liczbaZaSpocznikiem = ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa - 1;
                        }
                        else
                        {
                            liczbaZaSpocznikiem = ((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa - 2;
                        }

                        // This is negative only when there is 1 step after the landing and the
                        // flag is false. In that case only the lone OST entry at LiczbaStopniPrzed
                        // + 1 is added.
                        if (liczbaZaSpocznikiem >= 0)
                        {
                            liczba_start = liczbaWSpoczniku + 1;
                            liczba_koniec = liczba_start + liczbaZaSpocznikiem;

                            Opis_Disp = liczba_start.ToString();
                            if (liczba_start != liczba_koniec)
                                Opis_Disp += " - " + liczba_koniec.ToString();

                            // When a leading range exists, the range after the landing is merged
                            // into the first entry instead of adding a new one. The display text
                            // becomes "1 - 6, 8 - 15".
                            if (ostAdnotacjaStopnia != "")
                            {
                                ostAdnotacjaStopnia += ", " + Opis_Disp;
                                ListaStopni_Disp[0] = ostAdnotacjaStopnia;

                                // The first extended entry is split on '#', its second field is
                                // replaced with the merged display text, and the loop rejoins the
                                // fields with '#'. The result is "1#1 - 6, 8 - 15#STD#1", so that
                                // field then holds display text rather than a from-to pair.
                                String[] arrAdnotacja = ListaStopni_Ext[0].Split(new String[] { "#" }, StringSplitOptions.None);
                                arrAdnotacja[1] = ostAdnotacjaStopnia;

                                ListaStopni_Ext[0] = "";
                                for (Int32 i = 0; i < arrAdnotacja.GetLength(0); i++)
                                {
                                    ListaStopni_Ext[0] += arrAdnotacja[i];
                                    if (i != arrAdnotacja.GetLength(0) - 1) ListaStopni_Ext[0] += "#";
                                }
                            }
                            else
                            {
                                ostAdnotacjaStopnia = Opis_Disp;

                                ListaStopni_Disp.Add(Opis_Disp);
                                Opis_Ext = liczba_start.ToString() + "#" + liczba_start.ToString() + "-" + liczba_koniec.ToString() + "#STD#1";
                                ListaStopni_Ext.Add(Opis_Ext);
                            }

                            if (ostStopienNaWysKond == false)
                            {
                                Opis_Ext = (liczba_koniec + 1).ToString() + "#" + (liczba_koniec + 1).ToString() + "-" + (liczba_koniec + 1).ToString() + "#OST#1";
                                ListaStopni_Ext.Add(Opis_Ext);
                                ListaStopni_Disp.Add((liczba_koniec + 1).ToString());
                            }
                        }
                        else
                        {
                            if (ostStopienNaWysKond == false)
                            {
                                Opis_Ext = (liczbaWSpoczniku + 1).ToString() + "#" + (liczbaWSpoczniku + 1).ToString() + "-" + (liczbaWSpoczniku + 1).ToString() + "#OST#1";
                                ListaStopni_Ext.Add(Opis_Ext);
                                ListaStopni_Disp.Add((liczbaWSpoczniku + 1).ToString());
                            }
                        }
                    }
                }
            }

            // Risers are refreshed after the steps. Setting the valid flag makes the next preview
            // call return early until something clears it.
            AktualizujListePodstopni();

            IsListaStopni_Ext_Valid = true;
            IsListaStopni_Ext_Changed = true;
        }

        /// <summary>
        /// Only the landing variant delegates to the base riser list; for other types the list is
        /// left as it is.
        /// </summary>
        public override void AktualizujListePodstopni()
        {
            if (this.TypSchodow == enTypSchodow.U_ZeSpocznikiem)
            {
                base.AktualizujListePodstopni();
            }
        }

        #endregion
    }

    #endregion
}
