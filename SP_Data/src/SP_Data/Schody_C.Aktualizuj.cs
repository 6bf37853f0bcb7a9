/*
 * Keeps the stair's derived values consistent after the first flight (Biegi[0]) is edited. When
 * its step count changes, the stair type may be downgraded and the steps are split again among
 * four landings and four winders. When its other values change, landing widths, winder offsets and
 * both handrails are clamped to the flight width. ObliczStopnie recomputes winder step coordinates
 * for the current type, then the dusza value through ObliczDuszeBiegu, which also caches it in
 * arrDusza. AktualizujPorecze later reads that cache to limit the right handrail, so a stale
 * arrDusza slot gives a stale limit. AktualizujLiniePrzekroju clamps section-line spacing to the
 * preview outline, and UstawUkladWspolrz sets up the Graphics transform for drawing.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        #region ..... Funkcja Bieg2D_OnLiczbaStopniChanged .....
        /// <summary>
        /// Redistributes the first flight's step count over four segment groups, each a chain of
        /// counts meant to add up to that total. Each count in a chain is recomputed in turn as the
        /// total minus the others and then raised to its minimum, so the last count in the chain
        /// absorbs the remainder. The groups are landings 0 and 1; landing 2 with winder 0; winder
        /// 1 with landing 3; and winders 2 and 3.
        /// </summary>
        public override void Bieg2D_OnLiczbaStopniChanged(object sender, System.EventArgs ea)
        {
            #region ..... zmienne lokalne .....
            // The local count comes from the flight and shadows the class member; the guard on the
            // first block reads this.LiczbaStopni, not this local.
            int LiczbaStopni = (Biegi[0] as Bieg2D).LiczbaStopni;

            Spocznik2D spocznik0 = Spoczniki[0] as Spocznik2D;
            Spocznik2D spocznik1 = Spoczniki[1] as Spocznik2D;
            Spocznik2D spocznik2 = Spoczniki[2] as Spocznik2D;
            Spocznik2D spocznik3 = Spoczniki[3] as Spocznik2D;
            Zabieg2D zabieg0 = Zabiegi[0] as Zabieg2D;
            Zabieg2D zabieg1 = Zabiegi[1] as Zabieg2D;
            Zabieg2D zabieg2 = Zabiegi[2] as Zabieg2D;
            Zabieg2D zabieg3 = Zabiegi[3] as Zabieg2D;

            // All counts are read before any are written, so every chain starts from the values
            // the objects held before this change.
            int liczbaStopniPrzed0 = spocznik0.LiczbaStopniPrzed;
            int liczbaStopniZa0 = spocznik0.LiczbaStopniZa;

            int liczbaStopniPrzed1 = spocznik1.LiczbaStopniPrzed;
            int liczbaStopniZa1 = spocznik1.LiczbaStopniZa;

            int liczbaStopniPrzed2 = spocznik2.LiczbaStopniPrzed;
            int liczbaStopniZa2 = spocznik2.LiczbaStopniZa;

            int liczbaStopniPrzed3 = spocznik3.LiczbaStopniPrzed;
            int liczbaStopniZa3 = spocznik3.LiczbaStopniZa;

            int liczbaStopniPrzed4 = zabieg0.LiczbaStopniPrzed;
            int liczbaStopniZabiegowych4 = zabieg0.LiczbaStopniZabiegowych;
            int liczbaStopniZa4 = zabieg0.LiczbaStopniZa;

            int liczbaStopniPrzed5 = zabieg1.LiczbaStopniPrzed;
            int liczbaStopniZabiegowych5 = zabieg1.LiczbaStopniZabiegowych;
            int liczbaStopniZa5 = zabieg1.LiczbaStopniZa;

            int liczbaStopniPrzed6 = zabieg2.LiczbaStopniPrzed;
            int liczbaStopniZabiegowych6 = zabieg2.LiczbaStopniZabiegowych;
            int liczbaStopniZa6 = zabieg2.LiczbaStopniZa;

            int liczbaStopniPrzed7 = zabieg3.LiczbaStopniPrzed;
            int liczbaStopniZabiegowych7 = zabieg3.LiczbaStopniZabiegowych;
            int liczbaStopniZa7 = zabieg3.LiczbaStopniZa;
            #endregion

            // A type is downgraded to landing-landing when the count cannot fit its minimum
            // layout: the winder-winder chain needs at least 7 steps (0+3+0+3+1) and the mixed
            // chains at least 5 (1+0+3+1 or 0+3+1+1). The type is only lowered here, never raised.
            if (TypSchodow == enTypSchodow.C_ZabiegZabieg && LiczbaStopni < 7)
                TypSchodow = enTypSchodow.C_SpocznikSpocznik;
            if (TypSchodow == enTypSchodow.C_ZabiegSpocznik || TypSchodow == enTypSchodow.C_SpocznikZabieg)
            { if (LiczbaStopni < 5) TypSchodow = enTypSchodow.C_SpocznikSpocznik; }

            // Three-segment chain with every count at least 1. Example: total 10, Za0 3, Za1 3
            // gives Przed0 4, Za0 3, Za1 3. Total 4 with the same inputs gives Przed0 1 (from -2),
            // Za0 1 (from 0), Za1 2, still summing to 4.
            if (this.LiczbaStopni >= 3)
            {
                liczbaStopniPrzed0 = LiczbaStopni - liczbaStopniZa0 - liczbaStopniZa1;
                liczbaStopniPrzed0 = liczbaStopniPrzed0 > 0 ? liczbaStopniPrzed0 : 1;
                liczbaStopniZa0 = LiczbaStopni - liczbaStopniPrzed0 - liczbaStopniZa1;
                liczbaStopniZa0 = liczbaStopniZa0 > 0 ? liczbaStopniZa0 : 1;
                liczbaStopniZa1 = LiczbaStopni - liczbaStopniPrzed0 - liczbaStopniZa0;
                liczbaStopniZa1 = liczbaStopniZa1 > 0 ? liczbaStopniZa1 : 1;
                spocznik0.LiczbaStopniPrzed = liczbaStopniPrzed0;
                spocznik0.LiczbaStopniZa = liczbaStopniZa0;
                // The steps after landing 0 are the steps before landing 1, so this shared segment
                // is copied and never computed separately for landing 1.
                spocznik1.LiczbaStopniPrzed = spocznik0.LiczbaStopniZa;
                spocznik1.LiczbaStopniZa = liczbaStopniZa1;
            }
            // Chain Przed2 (min 1), Za2 (min 0), winder steps (min 3), Za4 (min 1). Example: total
            // 12 with Za2 2, winders 3, Za4 2 gives Przed2 5 and leaves the rest unchanged.
            if (LiczbaStopni >= 5)
            {
                liczbaStopniPrzed2 = LiczbaStopni - liczbaStopniZa2 - liczbaStopniZabiegowych4 - liczbaStopniZa4;
                liczbaStopniPrzed2 = liczbaStopniPrzed2 > 0 ? liczbaStopniPrzed2 : 1;
                liczbaStopniZa2 = LiczbaStopni - liczbaStopniPrzed2 - liczbaStopniZabiegowych4 - liczbaStopniZa4;
                // Zero is allowed here, so the winder may start directly after the landing.
                liczbaStopniZa2 = liczbaStopniZa2 >= 0 ? liczbaStopniZa2 : 0;
                liczbaStopniZabiegowych4 = LiczbaStopni - liczbaStopniPrzed2 - liczbaStopniZa2 - liczbaStopniZa4;
                // A winder keeps at least 3 winder steps; when raised to 3, Za4 below shrinks to
                // compensate, down to its own minimum of 1.
                liczbaStopniZabiegowych4 = liczbaStopniZabiegowych4 >= 3 ? liczbaStopniZabiegowych4 : 3;
                liczbaStopniZa4 = LiczbaStopni - liczbaStopniPrzed2 - liczbaStopniZa2 - liczbaStopniZabiegowych4;
                liczbaStopniZa4 = liczbaStopniZa4 > 0 ? liczbaStopniZa4 : 1;

                spocznik2.LiczbaStopniPrzed = liczbaStopniPrzed2;
                spocznik2.LiczbaStopniZa = liczbaStopniZa2;
                // As in the first chain, the winder's before-count mirrors the landing's
                // after-count.
                zabieg0.LiczbaStopniPrzed = spocznik2.LiczbaStopniZa;
                zabieg0.LiczbaStopniZabiegowych = liczbaStopniZabiegowych4;
                zabieg0.LiczbaStopniZa = liczbaStopniZa4;
            }
            // Mirror of the previous chain with the winder first: Przed5 (min 0), winder steps
            // (min 3), Za5 (min 1), then landing 3's after-count (min 1).
            if (LiczbaStopni >= 5)
            {
                liczbaStopniPrzed5 = LiczbaStopni - liczbaStopniZabiegowych5 - liczbaStopniZa5 - liczbaStopniZa3;
                liczbaStopniPrzed5 = liczbaStopniPrzed5 >= 0 ? liczbaStopniPrzed5 : 0;
                liczbaStopniZabiegowych5 = LiczbaStopni - liczbaStopniPrzed5 - liczbaStopniZa5 - liczbaStopniZa3;
                liczbaStopniZabiegowych5 = liczbaStopniZabiegowych5 >= 3 ? liczbaStopniZabiegowych5 : 3;
                liczbaStopniZa5 = LiczbaStopni - liczbaStopniPrzed5 - liczbaStopniZabiegowych5 - liczbaStopniZa3;
                liczbaStopniZa5 = liczbaStopniZa5 > 0 ? liczbaStopniZa5 : 1;
                liczbaStopniZa3 = LiczbaStopni - liczbaStopniPrzed5 - liczbaStopniZabiegowych5 - liczbaStopniZa5;
                liczbaStopniZa3 = liczbaStopniZa3 > 0 ? liczbaStopniZa3 : 1;

                zabieg1.LiczbaStopniPrzed = liczbaStopniPrzed5;
                zabieg1.LiczbaStopniZabiegowych = liczbaStopniZabiegowych5;
                zabieg1.LiczbaStopniZa = liczbaStopniZa5;
                // Landing 3 starts where winder 1 ends, so its before-count is copied from the
                // winder's after-count.
                spocznik3.LiczbaStopniPrzed = zabieg1.LiczbaStopniZa;
                spocznik3.LiczbaStopniZa = liczbaStopniZa3;
            }
            // Five-segment chain for two winders: Przed6 (min 0), winder steps of 2 (min 3), Za6
            // (min 0), winder steps of 3 (min 3), Za7 (min 1). Za7 is last and takes the
            // remainder.
            if (LiczbaStopni >= 7)
            {
                liczbaStopniPrzed6 = LiczbaStopni - liczbaStopniZabiegowych6 - liczbaStopniZa6 - liczbaStopniZabiegowych7 - liczbaStopniZa7;
                liczbaStopniPrzed6 = liczbaStopniPrzed6 >= 0 ? liczbaStopniPrzed6 : 0;
                liczbaStopniZabiegowych6 = LiczbaStopni - liczbaStopniPrzed6 - liczbaStopniZa6 - liczbaStopniZabiegowych7 - liczbaStopniZa7;
                liczbaStopniZabiegowych6 = liczbaStopniZabiegowych6 >= 3 ? liczbaStopniZabiegowych6 : 3;
                liczbaStopniZa6 = LiczbaStopni - liczbaStopniPrzed6 - liczbaStopniZabiegowych6 - liczbaStopniZabiegowych7 - liczbaStopniZa7;
                liczbaStopniZa6 = liczbaStopniZa6 >= 0 ? liczbaStopniZa6 : 0;
                liczbaStopniZabiegowych7 = LiczbaStopni - liczbaStopniPrzed6 - liczbaStopniZa6 - liczbaStopniZabiegowych6 - liczbaStopniZa7;
                liczbaStopniZabiegowych7 = liczbaStopniZabiegowych7 >= 3 ? liczbaStopniZabiegowych7 : 3;
                liczbaStopniZa7 = LiczbaStopni - liczbaStopniPrzed6 - liczbaStopniZabiegowych6 - liczbaStopniZa6 - liczbaStopniZabiegowych7;
                liczbaStopniZa7 = liczbaStopniZa7 > 0 ? liczbaStopniZa7 : 1;

                zabieg2.LiczbaStopniPrzed = liczbaStopniPrzed6;
                zabieg2.LiczbaStopniZabiegowych = liczbaStopniZabiegowych6;
                zabieg2.LiczbaStopniZa = liczbaStopniZa6;
                // Winder 3's before-count is the shared segment between the two winders.
                zabieg3.LiczbaStopniPrzed = zabieg2.LiczbaStopniZa;
                zabieg3.LiczbaStopniZabiegowych = liczbaStopniZabiegowych7;
                zabieg3.LiczbaStopniZa = liczbaStopniZa7;
            }
            // This one-argument call resolves to an overload other than the two-argument
            // OnValueChanged declared in this file.
            OnValueChanged(ea);
            AktualizujPorecze();
            AktualizujPoliczki();
        }

        #endregion

        #region ..... Funkcje Bieg2D_OnValueChanged .....
        /// <summary>
        /// Runs the base handling with this object as sender, then forces all four landings to the
        /// flight width. Winder offsets are clamped before the handrails are updated, and
        /// AktualizujPorecze reads the landing width just set.
        /// </summary>
        public override void Bieg2D_OnValueChanged(object sender, System.EventArgs ea)
        {
            base.Bieg2D_OnValueChanged(this, System.EventArgs.Empty);
            // Indices 0 to 3 match the four landings this class works with.
            for (int i = 0; i <= 3; i++)
                (Spoczniki[i] as Spocznik2D).Szerokosc = (Biegi[0] as Bieg2D).Szerokosc;
            Zabiegi_KontrolaOdleglosciOdWewnPoliczka();
            AktualizujPorecze();
            AktualizujPoliczki();
        }

        /// <summary>
        /// Only forwards to AktualizujInfo, which has an empty body in this file.
        /// </summary>
        void OnValueChanged(object sender, System.EventArgs ea)
        {
            AktualizujInfo();
        }
        #endregion

        //============================
        //     Sprawdza czy zabieg nie za szeroki
        //     i ogranicza jego szerokosc
        //============================
        void Zabiegi_KontrolaOdleglosciOdWewnPoliczka()
        {
            for (int i = 0; i <= 3; i++)
                if ((Biegi[0] as Bieg2D).Szerokosc < (Zabiegi[i] as Zabieg2D).OdstepOdWewnPoliczka)
                    (Zabiegi[i] as Zabieg2D).OdstepOdWewnPoliczka = (Biegi[0] as Bieg2D).Szerokosc;
        }

        /// <summary>
        /// Winder edits go through the one-argument OnValueChanged overload with empty event data,
        /// not through the local two-argument method.
        /// </summary>
        public void Zabieg2D_OnValueChanged(object sender, System.EventArgs ea)
        {
            OnValueChanged(System.EventArgs.Empty);
        }

        #region ..... Funkcje liczace parametry .....
        /// <summary>
        /// Empty override: stringers need no update for this stair type here.
        /// </summary>
        public override void AktualizujPoliczki()
        {
        }
        /// <summary>
        /// Clamps both handrails to the flight and to landing 0, and writes back only rail offsets
        /// and the right rail's grip thickness. Rail 0 uses the left-edge offset; rail 1 uses the
        /// right-edge offset and the dusza value.
        /// </summary>
        public override void AktualizujPorecze()
        {
            float gruboscUchwytu = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
            float odstepOsiOdKrawLewej = Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;

            // The rail axis plus half the grip must fit within half the width. Example: width 100,
            // grip 6, offset 50 gives 53 > 50, so the offset becomes 47. The landing check runs
            // second and can only lower it further.
            if (((Biegi[0] as Bieg2D).Szerokosc / 2.0f) < odstepOsiOdKrawLewej + gruboscUchwytu / 2.0f)
                odstepOsiOdKrawLewej = (Biegi[0] as Bieg2D).Szerokosc / 2.0f - gruboscUchwytu / 2.0f;
            if (((Spoczniki[0] as Spocznik2D).Szerokosc / 2.0f) < odstepOsiOdKrawLewej + gruboscUchwytu / 2.0f)
                odstepOsiOdKrawLewej = (Spoczniki[0] as Spocznik2D).Szerokosc / 2.0f - gruboscUchwytu / 2.0f;
            Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej = odstepOsiOdKrawLewej;

            // Reads the dusza cached by the last ObliczDuszeBiegu call for the current type; for
            // any other type it stays 0.
            float duszaAktualna = 0;
            switch (TypSchodow)
            {
                case enTypSchodow.C_SpocznikSpocznik:
                    duszaAktualna = arrDusza[0];
                    break;
                case enTypSchodow.C_SpocznikZabieg:
                    duszaAktualna = arrDusza[1];
                    break;
                case enTypSchodow.C_ZabiegSpocznik:
                    duszaAktualna = arrDusza[2];
                    break;
                case enTypSchodow.C_ZabiegZabieg:
                    duszaAktualna = arrDusza[3];
                    break;
            }
            float gruboscUchwytuPP = Porecze.PoreczeCollection[1].Uchwyt.Grubosc;
            float odstepOsiOdKrawPrawej = Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej;

            // The right grip thickness is capped at half the width plus half the dusza, checked
            // against the flight and then landing 0.
            if (gruboscUchwytuPP > (Biegi[0] as Bieg2D).Szerokosc / 2.0f + duszaAktualna / 2.0f) gruboscUchwytuPP = (Biegi[0] as Bieg2D).Szerokosc / 2.0f + duszaAktualna / 2.0f;
            if (gruboscUchwytuPP > (Spoczniki[0] as Spocznik2D).Szerokosc / 2.0f + duszaAktualna / 2.0f) gruboscUchwytuPP = (Spoczniki[0] as Spocznik2D).Szerokosc / 2.0f + duszaAktualna / 2.0f;

            if (((Biegi[0] as Bieg2D).Szerokosc / 2.0f) < odstepOsiOdKrawPrawej + gruboscUchwytuPP / 2.0f)
                odstepOsiOdKrawPrawej = (Biegi[0] as Bieg2D).Szerokosc / 2.0f - gruboscUchwytuPP / 2.0f;
            if (((Spoczniki[0] as Spocznik2D).Szerokosc / 2.0f) < odstepOsiOdKrawPrawej + gruboscUchwytuPP / 2.0f)
                odstepOsiOdKrawPrawej = (Spoczniki[0] as Spocznik2D).Szerokosc / 2.0f - gruboscUchwytuPP / 2.0f;
            // Raises the right offset when the grip would reach past half the dusza. Example: grip
            // 10, offset 1, dusza 6 gives 3 < 4, so the offset becomes 5 - 3 = 2.
            if (duszaAktualna / 2.0f < gruboscUchwytuPP / 2.0f - odstepOsiOdKrawPrawej)
                odstepOsiOdKrawPrawej = gruboscUchwytuPP / 2 - duszaAktualna / 2;

            // The possibly reduced grip thickness is stored back into the rail.
            Porecze.PoreczeCollection[1].Uchwyt.Grubosc = gruboscUchwytuPP;
            Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej = odstepOsiOdKrawPrawej;
        }
        public override void AktualizujPolePowierzchni()
        {
        }

        /// <summary>
        /// Computes the dusza value for the current type, stores it in that type's arrDusza slot
        /// and returns it. Other slots keep their previous values, and an unmatched type returns 0
        /// without writing any slot.
        /// </summary>
        float ObliczDuszeBiegu()
        {
            Double S_b = 0, S_o = 0, S_t = 0;
            float duszaAktualna = 0;
            switch (TypSchodow)
            {
                case enTypSchodow.C_SpocznikSpocznik:
                    // Landing-landing: extra width after landing 0, plus one tread width for each
                    // step after it except one, plus extra width before landing 1.
                    arrDusza[0] = (Spoczniki[0] as Spocznik2D).SzerDodatkowaZa + ((Spoczniki[0] as Spocznik2D).LiczbaStopniZa - 1) * (Biegi[0] as Bieg2D).Stopien.Szerokosc + (Spoczniki[1] as Spocznik2D).SzerDodatkowaPrzed;
                    duszaAktualna = arrDusza[0];
                    break;
                case enTypSchodow.C_SpocznikZabieg:
                    // Sums the first side length of every winder step and halves it. Example: 4
                    // steps of side 20 give 40; with SzerDodatkowaZa 10, 2 steps after the landing
                    // and tread 25, the result is 10 + 50 + 40 = 100.
                    for (int i = 0; i < (Zabiegi[0] as Zabieg2D).StopnieZabInfo.Count; i++)
                        S_b += (Zabiegi[0] as Zabieg2D).StopnieZabInfo[i].DlugBokow[0];
                    S_b /= 2;
                    arrDusza[1] = (Spoczniki[2] as Spocznik2D).SzerDodatkowaZa + (Spoczniki[2] as Spocznik2D).LiczbaStopniZa * (Biegi[0] as Bieg2D).Stopien.Szerokosc + (float)S_b;
                    duszaAktualna = arrDusza[1];
                    break;
                case enTypSchodow.C_ZabiegSpocznik:
                    for (int i = 0; i < (Zabiegi[1] as Zabieg2D).StopnieZabInfo.Count; i++)
                        S_o += (Zabiegi[1] as Zabieg2D).StopnieZabInfo[i].DlugBokow[0];
                    S_o /= 2.0;
                    // Winder-landing mirrors the previous case: half the winder 1 side sum, plus
                    // treads for the steps before landing 3 except one, plus that landing's extra
                    // width before.
                    arrDusza[2] = (float)S_o + ((Spoczniki[3] as Spocznik2D).LiczbaStopniPrzed - 1) * (Biegi[0] as Bieg2D).Stopien.Szerokosc + (Spoczniki[3] as Spocznik2D).SzerDodatkowaPrzed;
                    duszaAktualna = arrDusza[2];
                    break;
                case enTypSchodow.C_ZabiegZabieg:
                    // Winder-winder adds the half side sums of winders 2 and 3, then a tread width
                    // for each step after winder 2.
                    for (int i = 0; i < (Zabiegi[2] as Zabieg2D).StopnieZabInfo.Count; i++)
                        S_t += (Zabiegi[2] as Zabieg2D).StopnieZabInfo[i].DlugBokow[0];
                    S_t /= 2;
                    for (int i = 0; i < (Zabiegi[3] as Zabieg2D).StopnieZabInfo.Count; i++)
                        S_o += (Zabiegi[3] as Zabieg2D).StopnieZabInfo[i].DlugBokow[0];
                    S_o /= 2;
                    S_b = S_t + S_o;
                    arrDusza[3] = (float)S_b + (Zabiegi[2] as Zabieg2D).LiczbaStopniZa * (Biegi[0] as Bieg2D).Stopien.Szerokosc;
                    duszaAktualna = arrDusza[3];
                    break;
                default:
                    duszaAktualna = 0;
                    break;
            }
            return duszaAktualna;
        }
        public void AktualizujInfo()
        {
        }
        /// <summary>
        /// Keeps the two section lines and their base point inside the preview's bounding outline.
        /// Each position checks against a different span of MaxObrys key points: the X span of
        /// points 1 to 2 for middle, the Y span of points 1 to 0 for bottom, and the Y span of
        /// points 2 to 3 for top. Model values are multiplied by WspSkaliPodgladu before being
        /// compared with the preview span; any other position changes nothing.
        /// </summary>
        public void AktualizujLiniePrzekroju()
        {
            float odstepPktuBazowego = 0, odstepMiedzyLiniami = 0, odstepPktuBazowegoOld = 0, odstepMiedzyLiniamiOld = 0;

            switch (LiniePrzekroju.PolozenieWgBiegu)
            {
                case enPolozenieLPrzekr.Srodkowe:

                    odstepPktuBazowego = LiniePrzekroju.OdstepPktuBazowego;
                    odstepMiedzyLiniami = LiniePrzekroju.OdstepMiedzyLiniami;

                    odstepPktuBazowegoOld = odstepPktuBazowego;
                    odstepMiedzyLiniamiOld = odstepMiedzyLiniami;

                    // Example: span 200, scale 2, spacing 120 gives 240 > 200, so the spacing
                    // becomes 100.
                    if ((odstepMiedzyLiniami) * Podglad.WspSkaliPodgladu > Podglad.arrKeyPoints_MaxObrys[2].X - Podglad.arrKeyPoints_MaxObrys[1].X)
                    {
                        // ograniczam odstep miedzy liniami do odstepu miedzy skrajnymi liniami 
                        // konturu ograniczajacego na podlgaldzie
                        odstepMiedzyLiniami = (Podglad.arrKeyPoints_MaxObrys[2].X - Podglad.arrKeyPoints_MaxObrys[1].X) / Podglad.WspSkaliPodgladu;
                        if (odstepMiedzyLiniami < 0) odstepMiedzyLiniami = 0;
                    }

                    // The base offset must be at least half the spacing. Continuing the example, a
                    // base of 10 becomes 50. A base of 90 gives 180 + 100 = 280 > 200, so the next
                    // branch sets it to (200 - 100) / 2 = 50.
                    if (odstepPktuBazowego < odstepMiedzyLiniami / 2.0f)
                    {
                        odstepPktuBazowego = odstepMiedzyLiniami / 2.0f;
                        if (odstepPktuBazowego < 0) odstepPktuBazowego = 0;
                    }
                    else if (odstepPktuBazowego * Podglad.WspSkaliPodgladu + odstepMiedzyLiniami / 2.0f * Podglad.WspSkaliPodgladu > Podglad.arrKeyPoints_MaxObrys[2].X - Podglad.arrKeyPoints_MaxObrys[1].X)
                    {
                        odstepPktuBazowego = (Podglad.arrKeyPoints_MaxObrys[2].X - Podglad.arrKeyPoints_MaxObrys[1].X - odstepMiedzyLiniami / 2.0f * Podglad.WspSkaliPodgladu) / Podglad.WspSkaliPodgladu;
                        if (odstepPktuBazowego < 0) odstepPktuBazowego = 0;

                    }

                    // A property is assigned only when its value actually changed.
                    if (odstepMiedzyLiniami != odstepMiedzyLiniamiOld)
                        LiniePrzekroju.OdstepMiedzyLiniami = odstepMiedzyLiniami;

                    if (odstepPktuBazowego != odstepPktuBazowegoOld)
                        LiniePrzekroju.OdstepPktuBazowego = odstepPktuBazowego;

                    break;
                // Same clamping as the middle case, using the vertical span from key point 1 to
                // key point 0.
                case enPolozenieLPrzekr.Dolne:
                    odstepPktuBazowego = LiniePrzekroju.OdstepPktuBazowego;
                    odstepMiedzyLiniami = LiniePrzekroju.OdstepMiedzyLiniami;

                    odstepPktuBazowegoOld = odstepPktuBazowego;
                    odstepMiedzyLiniamiOld = odstepMiedzyLiniami;

                    if ((odstepMiedzyLiniami) * Podglad.WspSkaliPodgladu > Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y)
                    {
                        // ograniczam odstep miedzy liniami do odstepu miedzy skrajnymi liniami 
                        // konturu ograniczajacego na podlgaldzie
                        odstepMiedzyLiniami = (Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) / Podglad.WspSkaliPodgladu;
                        if (odstepMiedzyLiniami < 0) odstepMiedzyLiniami = 0;
                    }
                    if (odstepPktuBazowego < odstepMiedzyLiniami / 2.0f)
                    {
                        odstepPktuBazowego = odstepMiedzyLiniami / 2.0f;
                        if (odstepPktuBazowego < 0) odstepPktuBazowego = 0;
                    }
                    else if (odstepPktuBazowego * Podglad.WspSkaliPodgladu + odstepMiedzyLiniami / 2.0f * Podglad.WspSkaliPodgladu > Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y)
                    {
                        odstepPktuBazowego = (Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y - odstepMiedzyLiniami / 2.0f * Podglad.WspSkaliPodgladu) / Podglad.WspSkaliPodgladu;
                        if (odstepPktuBazowego < 0) odstepPktuBazowego = 0;
                    }
                    if (odstepMiedzyLiniami != odstepMiedzyLiniamiOld)
                        LiniePrzekroju.OdstepMiedzyLiniami = odstepMiedzyLiniami;

                    if (odstepPktuBazowego != odstepPktuBazowegoOld)
                        LiniePrzekroju.OdstepPktuBazowego = odstepPktuBazowego;
                    break;
                // Same clamping again, using the vertical span from key point 2 to key point 3.
                case enPolozenieLPrzekr.Gorne:
                    odstepPktuBazowego = LiniePrzekroju.OdstepPktuBazowego;
                    odstepMiedzyLiniami = LiniePrzekroju.OdstepMiedzyLiniami;

                    odstepPktuBazowegoOld = odstepPktuBazowego;
                    odstepMiedzyLiniamiOld = odstepMiedzyLiniami;

                    if ((odstepMiedzyLiniami) * Podglad.WspSkaliPodgladu > Podglad.arrKeyPoints_MaxObrys[3].Y - Podglad.arrKeyPoints_MaxObrys[2].Y)
                    {
                        // ograniczam odstep miedzy liniami do odstepu miedzy skrajnymi liniami 
                        // konturu ograniczajacego na podlgaldzie
                        odstepMiedzyLiniami = (Podglad.arrKeyPoints_MaxObrys[3].Y - Podglad.arrKeyPoints_MaxObrys[2].Y) / Podglad.WspSkaliPodgladu;
                        if (odstepMiedzyLiniami < 0) odstepMiedzyLiniami = 0;
                    }

                    if (odstepPktuBazowego < odstepMiedzyLiniami / 2.0f)
                    {
                        odstepPktuBazowego = odstepMiedzyLiniami / 2.0f;
                        if (odstepPktuBazowego < 0) odstepPktuBazowego = 0;
                    }
                    else if (odstepPktuBazowego * Podglad.WspSkaliPodgladu + odstepMiedzyLiniami / 2.0f * Podglad.WspSkaliPodgladu > Podglad.arrKeyPoints_MaxObrys[3].Y - Podglad.arrKeyPoints_MaxObrys[2].Y)
                    {
                        odstepPktuBazowego = (Podglad.arrKeyPoints_MaxObrys[3].Y - Podglad.arrKeyPoints_MaxObrys[2].Y - odstepMiedzyLiniami / 2.0f * Podglad.WspSkaliPodgladu) / Podglad.WspSkaliPodgladu;
                        if (odstepPktuBazowego < 0) odstepPktuBazowego = 0;
                    }
                    if (odstepMiedzyLiniami != odstepMiedzyLiniamiOld)
                        LiniePrzekroju.OdstepMiedzyLiniami = odstepMiedzyLiniami;

                    if (odstepPktuBazowego != odstepPktuBazowegoOld)
                        LiniePrzekroju.OdstepPktuBazowego = odstepPktuBazowego;

                    break;
            }//switch
        }
        #endregion

        #region ÷÷ Funkcja  UstawUkladWspolrz(Rectangle r, Graphics g) ÷÷
        /// <summary>
        /// Resets the transform to the state saved at the first call on this Graphics, then shifts
        /// it by PanOrigin. Screen drawing also shifts down by the preview toolbar height; print
        /// mode does not.
        /// </summary>
        protected void UstawUkladWspolrz(Rectangle r, Graphics g)
        {
            g.ResetTransform();
            // A new base state is saved the first time, or when drawing switches to another
            // Graphics object, because a saved state belongs to the Graphics that produced it.
            if (gsOrigin == null || gsGraphics != g)
                gsOrigin = g.Save();
            // Restoring discards the saved state, so it is saved again at once to keep a valid
            // token for the next call.
            g.Restore(gsOrigin);
            gsOrigin = g.Save();
            gsGraphics = g;
            if (TrybRysowania == enTrybRysowania.Print)
                g.TranslateTransform(PanOrigin.X, PanOrigin.Y);
            else
                g.TranslateTransform(PanOrigin.X, PanOrigin.Y + PreviewFormToolbarHeight);

            // The state after panning is kept separately so later drawing can return to the panned
            // origin.
            gsPanOrigin = g.Save();
        }
        #endregion
        
        #region ..... Funkcja Oblicz...  -.-.-.-.-.-.-.-.-.-.-.-.-.-.-.
        /// <summary>
        /// After the base calculation, computes winder step geometry only for the winders the
        /// current type uses; landing-landing computes none here. Dusza is recomputed last, after
        /// the winder calculations.
        /// </summary>
        public override void ObliczStopnie()
        {
            base.ObliczStopnie();
            #region ..... Zdefiniowanie zmiennych  .....
            int LiczbaStopni;
            float szerokoscBiegu = (Biegi[0] as Bieg2D).Szerokosc;
            List<StopienInfo> arrWspStopniZab;
            float porPrawy, porLewy, stopSzerPlus, stopNosek, stopGrubPodst;

            // A stringer's recess counts only when that stringer is shown; collection 0 supplies
            // the right value and collection 1 the left.
            porPrawy = Policzki.PoliczkiCollection[0].WciecieNaStopnice;
            if (!(Policzki.PoliczkiCollection[0].Pokaz)) porPrawy = 0;
            porLewy = Policzki.PoliczkiCollection[1].WciecieNaStopnice;
            if (!(Policzki.PoliczkiCollection[1].Pokaz)) porLewy = 0;
            stopSzerPlus = (Biegi[0] as Bieg2D).Stopien.SzerokoscPlus;
            stopNosek = (Biegi[0] as Bieg2D).Stopien.Nosek;
            stopGrubPodst = (Biegi[0] as Bieg2D).Stopien.GruboscPodstopnicy;
            #endregion
            switch (TypSchodow)
            {
                case enTypSchodow.C_SpocznikZabieg:
                    // The upper winder receives the index of its first step, counted from the
                    // bottom: steps before landing 2 plus steps before winder 0.
                    LiczbaStopni = (Spoczniki[2] as Spocznik2D).LiczbaStopniPrzed + (Zabiegi[0] as Zabieg2D).LiczbaStopniPrzed;
                    arrWspStopniZab = (Zabiegi[0] as Zabieg2D).ObliczWspStopniZabiegowych_ZabiegGorny(szerokoscBiegu, LiczbaStopni);
                    (Zabiegi[0] as Zabieg2D).StopnieFullInfo = (Zabiegi[0] as Zabieg2D).ObliczWspStopniFull_ZabiegGorny(arrWspStopniZab, porLewy, porPrawy, stopSzerPlus, TypSchodow);
                    (Zabiegi[0] as Zabieg2D).ObliczWspPodstopni_ZabiegGorny(arrWspStopniZab, stopNosek, stopGrubPodst);
                    break;
                case enTypSchodow.C_ZabiegSpocznik:
                    // The lower winder's index is just its own before-count.
                    LiczbaStopni = (Zabiegi[1] as Zabieg2D).LiczbaStopniPrzed;
                    arrWspStopniZab = (Zabiegi[1] as Zabieg2D).ObliczWspStopniZabiegowych_ZabiegDolny(szerokoscBiegu, LiczbaStopni);
                    (Zabiegi[1] as Zabieg2D).StopnieFullInfo = (Zabiegi[1] as Zabieg2D).ObliczWspStopniFull_ZabiegDolny(arrWspStopniZab, porLewy, porPrawy, stopSzerPlus, TypSchodow);
                    (Zabiegi[1] as Zabieg2D).ObliczWspPodstopni_ZabiegDolny(arrWspStopniZab, stopNosek, stopGrubPodst);
                    break;
                case enTypSchodow.C_ZabiegZabieg:
                    LiczbaStopni = (Zabiegi[2] as Zabieg2D).LiczbaStopniPrzed;
                    arrWspStopniZab = (Zabiegi[2] as Zabieg2D).ObliczWspStopniZabiegowych_ZabiegDolny(szerokoscBiegu, LiczbaStopni);
                    (Zabiegi[2] as Zabieg2D).StopnieFullInfo = (Zabiegi[2] as Zabieg2D).ObliczWspStopniFull_ZabiegDolny(arrWspStopniZab, porLewy, porPrawy, stopSzerPlus, TypSchodow);
                    (Zabiegi[2] as Zabieg2D).ObliczWspPodstopni_ZabiegDolny(arrWspStopniZab, stopNosek, stopGrubPodst);

                    // Winder 3's first-step index adds winder 2's before-count and winder steps to
                    // winder 3's before-count.
                    LiczbaStopni = (Zabiegi[2] as Zabieg2D).LiczbaStopniPrzed + (Zabiegi[2] as Zabieg2D).LiczbaStopniZabiegowych + (Zabiegi[3] as Zabieg2D).LiczbaStopniPrzed;
                    arrWspStopniZab = (Zabiegi[3] as Zabieg2D).ObliczWspStopniZabiegowych_ZabiegGorny(szerokoscBiegu, LiczbaStopni);
                    (Zabiegi[3] as Zabieg2D).StopnieFullInfo = (Zabiegi[3] as Zabieg2D).ObliczWspStopniFull_ZabiegGorny(arrWspStopniZab, porLewy, porPrawy, stopSzerPlus, TypSchodow);
                    (Zabiegi[3] as Zabieg2D).ObliczWspPodstopni_ZabiegGorny(arrWspStopniZab, stopNosek, stopGrubPodst);
                    break;
            }
            // Also refreshes arrDusza for the current type, which AktualizujPorecze reads.
            Dusza = ObliczDuszeBiegu();
        }
        #endregion
    }
}
