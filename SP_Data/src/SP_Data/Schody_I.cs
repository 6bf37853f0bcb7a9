/*
 * Defines a straight-flight staircase (Schody_I) whose TypSchodow is either I_BezSpocznika or
 * I_ZeSpocznikiem; with the latter, Spoczniki holds one Spocznik2D. The Width, LiczbaStopniPrzed
 * and LiczbaStopniZa of that Spocznik2D are written to and read back from both the
 * SerializationInfo and the Hashtable under the same three keys. Only when the type is
 * I_ZeSpocznikiem are those keys present, and each constructor creates the Spocznik2D after the
 * base constructor has restored m_TypSchodow. Event handlers keep the Spocznik2D step split and
 * the Porecze offsets consistent with Biegi[0]. The remaining members compute the surface area,
 * correct the LiniePrzekroju spacing against the preview outline, and size or draw each Policzek
 * according to TypSchodow and PoliczekAdvView.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;


namespace SP_Data
{
	#region Schody_I

	[Serializable]
	public partial class Schody_I: GarbeLor.Schody2D, ISerializable
	{
        public Schody_I() : base()
        {
            TypSchodow = GarbeLor.enTypSchodow.I_BezSpocznika;            
        }

        public Schody_I(GarbeLor.cSchodySzablon szablon) : base(szablon)
        {
        }

        /// <summary>
        /// Rebuilds the object from a Hashtable filled by UtworzHashTablezDanymiObiektu; the base
        /// constructor runs first and restores m_TypSchodow, which decides whether the Spocznik2D
        /// keys are read.
        /// </summary>
        public Schody_I(Hashtable ht) : base(ht)
        {
            if (m_TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
            {
                float szer = Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[0]).Szerokosc"]);
                // The (int) cast unboxes, so this entry must hold an int, while Szerokosc goes
                // through Convert.ToSingle and accepts any convertible numeric value.
                int liczbastprzed = (int)ht["((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed"];
                int liczbastza = (int)ht["((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa"];

                // The new Spocznik2D is subscribed here because it is created after base
                // construction, so its changes reach Spocznik2D_OnValueChanged just as one added
                // by OnPropsChanged does.
                Spoczniki.Add(new GarbeLor.Spocznik2D(szer, liczbastprzed, liczbastza));
                ((GarbeLor.Spocznik2D)Spoczniki[0]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);
            }
        }

        /// <summary>
        /// After the base defaults are applied, the type is reset to I_BezSpocznika and the steps
        /// are recomputed with that type in effect.
        /// </summary>
        protected override void UstawWartDomyslne()
        {
            base.UstawWartDomyslne();
            TypSchodow = GarbeLor.enTypSchodow.I_BezSpocznika;
            ObliczStopnie();
        }

        /// <summary>
        /// Beyond the base comparison, only the first Spocznik2D is compared, and only when this
        /// object has one; its width and its two step counts must match exactly.
        /// </summary>
        public override bool MemberwiseEquals(GarbeLor.Schody2D obj)
        {
            if (!base.MemberwiseEquals(obj)) { return false; }

            if (Spoczniki.Count > 0)
            {
                GarbeLor.Spocznik2D lsp = (GarbeLor.Spocznik2D)Spoczniki[0];
                GarbeLor.Spocznik2D psp = (GarbeLor.Spocznik2D)obj.Spoczniki[0];

                if (lsp.Szerokosc != psp.Szerokosc) { return false; }
                if (lsp.LiczbaStopniPrzed != psp.LiczbaStopniPrzed) { return false; }
                if (lsp.LiczbaStopniZa != psp.LiczbaStopniZa) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Same reset as the parameterless overload, applied after the base has taken its defaults
        /// from the template.
        /// </summary>
        protected override void UstawWartDomyslne(GarbeLor.cSchodySzablon szablon)
        {
            base.UstawWartDomyslne(szablon);
            TypSchodow = GarbeLor.enTypSchodow.I_BezSpocznika;
            ObliczStopnie();
        }

        #region Serialization

        /// <summary>
        /// Deserialization counterpart of the Hashtable constructor; the three key strings must
        /// stay identical to those written in GetObjectData.
        /// </summary>
        public Schody_I(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            if (m_TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
            {
                float szer = info.GetSingle("((Spocznik2D)this.Spoczniki[0]).Szerokosc");
                int liczbastprzed = info.GetInt32("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed");
                int liczbastza = info.GetInt32("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa");

                Spoczniki.Add(new GarbeLor.Spocznik2D(szer, liczbastprzed, liczbastza));
                ((GarbeLor.Spocznik2D)Spoczniki[0]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);
            }
        }

        /// <summary>
        /// Writes the Spocznik2D values after the base data, and only for I_ZeSpocznikiem, which is
        /// exactly the condition under which the serialization constructor reads them back.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData (info, context);

            if (TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
            {
                info.AddValue("((Spocznik2D)this.Spoczniki[0]).Szerokosc", ((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc);
                info.AddValue("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed", ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed);
                info.AddValue("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa", ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa);
            }

        }

        /// <summary>
        /// Same three keys as GetObjectData, so the Hashtable constructor can read what is added
        /// here.
        /// </summary>
        protected override void UtworzHashTablezDanymiObiektu(ref Hashtable HT)
        {
            base.UtworzHashTablezDanymiObiektu(ref HT);

            if (TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
            {
                HT.Add("((Spocznik2D)this.Spoczniki[0]).Szerokosc", ((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc);
                HT.Add("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed", ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed);
                HT.Add("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa", ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa);
            }

        }

        #endregion Serialization

        #region Events reactions

        /// <summary>
        /// Keeps LiczbaStopniZa fixed and recomputes LiczbaStopniPrzed so that their sum equals the
        /// Bieg2D step count, with LiczbaStopniPrzed at least 1; e.g. 12 steps with Za 4 give Przed
        /// 8 and Za 4, while 3 steps with Za 5 give Przed -2, clamped to 1, then Za 2.
        /// </summary>
        public override void Bieg2D_OnLiczbaStopniChanged(object sender, EventArgs ea)
        {
            if (TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
            {
                int nstopni = ((GarbeLor.Bieg2D)Biegi[0]).LiczbaStopni;

                GarbeLor.Spocznik2D sp = ((GarbeLor.Spocznik2D)Spoczniki[0]);
                sp.LiczbaStopniPrzed = nstopni - sp.LiczbaStopniZa;
                sp.LiczbaStopniPrzed = (sp.LiczbaStopniPrzed > 0 ? sp.LiczbaStopniPrzed : 1);
                sp.LiczbaStopniZa = nstopni - sp.LiczbaStopniPrzed;
            }
            // Raised for both stair types, even when there is no Spocznik2D to adjust.
            OnValueChanged(ea);
        }

        protected override void OnPropsChanged(object sender, GarbeLor.PropsEventArgs e)
        {
            // Zmiana typu schodów: I_ZeSpocznikiem dostaje spocznik (szerokości biegu, stopnie
            // podzielone po połowie, jak w schodach L), I_BezSpocznika go traci.
            if (sender == this && e.PropertyName == "TypSchodow")
            {
                // The Count check prevents a second Spocznik2D when the type is set again; e.g. 15
                // steps split into 7 before and 8 after.
                if (TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem && Spoczniki.Count == 0)
                {
                    int nstopni = Biegi[0].LiczbaStopni;
                    Spoczniki.Add(new GarbeLor.Spocznik2D(Biegi[0].Szerokosc, nstopni / 2, nstopni - nstopni / 2));
                    Spoczniki[0].ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);
                }
                else if (TypSchodow == GarbeLor.enTypSchodow.I_BezSpocznika)
                    Spoczniki.Clear();
            }
            // Called after Spoczniki has been adjusted, so the base handling sees a list that
            // already matches the new type.
            base.OnPropsChanged(sender, e);
        }

        /// <summary>
        /// Base handling is invoked with this and EventArgs.Empty rather than the original sender
        /// and arguments, then the handrails are adjusted.
        /// </summary>
        public override void Bieg2D_OnValueChanged(object sender, EventArgs ea)
        {
            base.Bieg2D_OnValueChanged (this, EventArgs.Empty);

            //poręcze
            GarbeLor.Bieg2D biegsch = (GarbeLor.Bieg2D)Biegi[0];
            // Each Porecze axis offset plus half the Uchwyt thickness must fit within half the
            // Bieg2D width; e.g. width 100 and thickness 6 allow at most 47, so an offset of 60 is
            // lowered to 47, the left edge for the first Porecze and the right edge for the
            // second.
            if (biegsch.Szerokosc / 2.0F < Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0F)
            {
                Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej = biegsch.Szerokosc / 2.0F - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0F;
            }

            if (biegsch.Szerokosc / 2.0F < Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0F)
            {
                Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej = biegsch.Szerokosc / 2.0F - Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0F;
            }

        }

        #endregion Events reactions


        /// <summary>
        /// Length is (m_LiczbaStopni - 1) step widths, or (m_LiczbaStopni - 2) plus the Spocznik2D
        /// width when one exists, all divided by 100; e.g. 10 steps of 30 give 2.7, or 2.4 + 1.2
        /// with a Spocznik2D of 120.
        /// </summary>
        public override void AktualizujPolePowierzchni()
        {
            float dlugosciennosci = 0.0F;
            if (Spoczniki.Count != 0)
                dlugosciennosci = (m_LiczbaStopni - 2) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc / 100.0F + ((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc / 100.0F;
            else
                dlugosciennosci = (m_LiczbaStopni - 1) * ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc / 100.0F;

            // Area is that length times the Bieg2D width divided by 100; each shown Policzek then
            // adds its Grubosc times that length extended by its WystepDolny and
            // WystepPozaKrawGorna, all scaled by 1/100.
            m_PolePowierzchni = dlugosciennosci * ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc / 100.0F;

            //zwiekszenie wszerz przy dodaniu scian bocznych
            if (Policzki.PoliczkiCollection[0].Pokaz)
            {
                float wsz_poleboki_lewy = Policzki.PoliczkiCollection[0].Grubosc / 100.0F * (dlugosciennosci + Policzki.PoliczkiCollection[0].WystepDolny / 100.0F + Policzki.PoliczkiCollection[0].WystepPozaKrawGorna / 100.0F);
                m_PolePowierzchni = m_PolePowierzchni + wsz_poleboki_lewy;
            }
            if (Policzki.PoliczkiCollection[1].Pokaz)
            {
                float wsz_poleboki_prawy = Policzki.PoliczkiCollection[1].Grubosc / 100.0F * (dlugosciennosci + Policzki.PoliczkiCollection[1].WystepDolny / 100.0F + Policzki.PoliczkiCollection[1].WystepPozaKrawGorna / 100.0F);
                m_PolePowierzchni = m_PolePowierzchni + wsz_poleboki_prawy;
            }

        }

        public void AktualizujLiniePrzekroju()
        {
            //ta metoda koryguje przypadek kiedy stopnie gotowe kolejne linie przekroju znajda sie poza posioma linia schodow

            float odstep_od_pkt_baz = 0.0F;
            // Works in model units; the available height is the Y difference of the first two
            // arrKeyPoints_MaxObrys points in preview pixels, converted by dividing by
            // WspSkaliPodgladu.
            float odstep_miedzy_liniami = 0.0F;
            if (LiniePrzekroju.PolozenieWgBiegu == GarbeLor.enPolozenieLPrzekr.Dolne)
            {
                odstep_od_pkt_baz = LiniePrzekroju.OdstepPktuBazowego;
                odstep_miedzy_liniami = LiniePrzekroju.OdstepMiedzyLiniami;
                float pom_odstep_od_pkt_baz = odstep_od_pkt_baz;
                float pom_odstep_miedzy_liniami = odstep_miedzy_liniami;

                // Spacing is first capped to the available height and floored at 0; e.g. height
                // 200 px at scale 2 caps a spacing of 150 to 100.
                if (odstep_miedzy_liniami * Podglad.WspSkaliPodgladu > (Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y))
                {
                    odstep_miedzy_liniami = (Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) / Podglad.WspSkaliPodgladu;
                    if (odstep_miedzy_liniami < 0) 
                    { 
                        odstep_miedzy_liniami = 0.0F; 
                    }
                }
                // The base offset is then kept at no less than half the spacing, or, if offset
                // plus half the spacing exceeds the height, pulled back to one pixel below it;
                // e.g. with spacing 100, offset 30 rises to 50, and offset 90 (180 + 100 > 200)
                // drops to (200 - 100 - 1) / 2 = 49.5.
                if (odstep_od_pkt_baz < (odstep_miedzy_liniami / 2.0F))
                {
                    odstep_od_pkt_baz = odstep_miedzy_liniami / 2.0F;
                    if (odstep_od_pkt_baz < 0) 
                    { 
                        odstep_od_pkt_baz = 0.0F; 
                    }
                }
                else if (odstep_od_pkt_baz * Podglad.WspSkaliPodgladu + odstep_miedzy_liniami / 2.0F * Podglad.WspSkaliPodgladu > (Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y))
                {
                    odstep_od_pkt_baz = ((Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y) - odstep_miedzy_liniami / 2.0F * Podglad.WspSkaliPodgladu - 1) / Podglad.WspSkaliPodgladu;
                    if (odstep_od_pkt_baz < 0)
                    {
                        odstep_od_pkt_baz = 0.0F;
                    }
                }
                // Properties are assigned only when a value differs from what was read, so
                // unchanged settings are left untouched.
                if (odstep_miedzy_liniami != pom_odstep_miedzy_liniami) 
                { 
                    LiniePrzekroju.OdstepMiedzyLiniami = odstep_miedzy_liniami; 
                }
                if (odstep_od_pkt_baz != pom_odstep_od_pkt_baz) 
                { 
                    LiniePrzekroju.OdstepPktuBazowego = odstep_od_pkt_baz; 
                }
            }
        }

        #region Drawing_Printing


        /// <summary>
        /// Outside Print mode both sizes are returned empty; in simple view the Policzek is drawn
        /// before GetDrawingSize_PoliczekWR is read.
        /// </summary>
        public override SizeF[] GetDrawingSize_PoliczekPrint(Rectangle rect_poli, Graphics g, int indexFragmPoliczka)
        {
            SizeF[] sf = new SizeF[2];

            if (TrybRysowania != GarbeLor.enTrybRysowania.Print) {return sf; }
            if (PoliczekAdvView)
            {
                sf = this.GetDrawingSize_PoliczekOpt(rect_poli, g, indexFragmPoliczka);
            }
            else
            {
                if (TypSchodow == GarbeLor.enTypSchodow.I_BezSpocznika)
                {
                    this.RysujRozwPoliczka_BezSpocz(rect_poli, g, indexFragmPoliczka);
                    sf = this.GetDrawingSize_PoliczekWR();
                }
                else if (TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
                {
                    this.RysujRozwPoliczka_Spocz(rect_poli, g, indexFragmPoliczka);
                    sf = this.GetDrawingSize_PoliczekWR();
                }
            }
            return sf;
        }

        /// <summary>
        /// Fragment 0 maps to Policzki index 1 and fragment 1 to index 0; any other fragment, or
        /// any other type, yields two empty sizes.
        /// </summary>
        public override SizeF[] GetDrawingSize_Policzek(int indexFragmentuPoliczka)
        {
            SizeF[] sf = new SizeF[2];

            if (TypSchodow == GarbeLor.enTypSchodow.I_BezSpocznika)
            {
                if (indexFragmentuPoliczka == 0) { return this.GetDrawingSize_Policzek_BezSpocznika(1); } //prawy 
                if (indexFragmentuPoliczka == 1) { return this.GetDrawingSize_Policzek_BezSpocznika(0); } //lewy
            }
            else if (TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
            {
                if (indexFragmentuPoliczka == 0) { return this.GetDrawingSize_Policzek_ZeSpocznikiem(1); } //prawy  
                if (indexFragmentuPoliczka == 1) { return this.GetDrawingSize_Policzek_ZeSpocznikiem(0); } //lewy
            }
            return sf;
        }


        /// <summary>
        /// Element 0 holds the Policzek width and height, element 1 the two dimension-line offsets,
        /// both 18 times baseDimLineOffset.
        /// </summary>
        protected virtual SizeF[] GetDrawingSize_Policzek_ZeSpocznikiem(int indexPoliczka)
        {
            //policzek

            SizeF[] sf = new SizeF[2];
            //policzek - wymiary podstawowe
            int lsch;
            // Without OstStopienNaWysKond one step fewer is counted.
            if (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond) 
            { 
                lsch = LiczbaStopni; 
            }
            else 
            { 
                lsch = LiczbaStopni - 1; 
            }

            //policzek
            float wys = ((GarbeLor.Bieg2D)Biegi[0]).Wysokosc;
            float szerst = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float szerst_plus = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float wpoliczka = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny;
            float szer_spocz = ((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc;

            // One step width is replaced by the Spocznik2D width; e.g. 10 steps without the flag
            // give lsch 9, and with step width 30, SzerokoscPlus 5, WystepDolny 10 and Spocznik2D
            // 100 the width is 8*30 + 5 + 10 + 100 = 355.
            float polszer = (lsch - 1) * szerst + szerst_plus + wpoliczka + szer_spocz;
            float polwys = wys;

            int offs = 18 * this.baseDimLineOffset;
            int offd = 18 * this.baseDimLineOffset;

            sf[0] = new SizeF(polszer, polwys);
            sf[1] = new SizeF(offs, offd);

            return sf;

        }

        protected virtual SizeF[] GetDrawingSize_Policzek_BezSpocznika(int indexPoliczka)
        {
            SizeF[] sf = new SizeF[2];

            int lsch;
            if (((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond) 
            { 
                lsch = LiczbaStopni; 
            }
            else 
            { 
                lsch = LiczbaStopni - 1; 
            }

            //policzek
            float wys = ((GarbeLor.Bieg2D)Biegi[0]).Wysokosc;
            float szerst = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float szerst_plus = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float wpoliczka = Policzki.PoliczkiCollection[indexPoliczka].WystepDolny;

            // Same inputs without a Spocznik2D give 9*30 + 5 + 10 = 285.
            float polszer = lsch * szerst + szerst_plus + wpoliczka;
            float polwys = wys;

            int offs = 18 * this.baseDimLineOffset;
            int offd = 18 * this.baseDimLineOffset;

            sf[0] = new SizeF(polszer, polwys);
            sf[1] = new SizeF(offs, offd);

            return sf;

        }

        /// <summary>
        /// Returns the result of the WR drawing method for fragments 0 to 3 in simple view; in
        /// advanced view only fragments 0 and 1 are drawn, and the empty two-element array is
        /// returned.
        /// </summary>
        protected virtual SizeF[] RysujPoliczek(Rectangle rect, Graphics g, int indexFragmPoliczka)
        {
            SizeF[] sf_rozm = new SizeF[2];
            if (TypSchodow == GarbeLor.enTypSchodow.I_BezSpocznika)
            {
                if (PoliczekAdvView)
                {
                    //bockm zewnetrznym
                    if (indexFragmPoliczka < 2) 
                    { 
                        this.RysujPoliczekWgMinBBox(rect, g, indexFragmPoliczka, true);
                    }
                }
                else
                {
                    if (indexFragmPoliczka == 0) { return this.RysujPoliczekWR_BezSpocz(rect, g, indexFragmPoliczka); } //prawy zewnetrzny
                    if (indexFragmPoliczka == 1) { return this.RysujPoliczekWR_BezSpocz(rect, g, indexFragmPoliczka); } //lewy zewnetrzny
                    if (indexFragmPoliczka == 2) { return this.RysujPoliczekWR_BezSpocz(rect, g, indexFragmPoliczka); } //prawy wewnetrzny
                    if (indexFragmPoliczka == 3) { return this.RysujPoliczekWR_BezSpocz(rect, g, indexFragmPoliczka); } //lewy wewnetrzny
                }
            }
            else if (TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
            {
                if (PoliczekAdvView)
                {
                    //bockm zewnetrznym
                    if (indexFragmPoliczka < 2) 
                    { 
                        this.RysujPoliczekWgMinBBox(rect, g, indexFragmPoliczka, true); 
                    }
                }
                else
                {
                    if (indexFragmPoliczka == 0) { return this.RysujPoliczekWR_Spocz(rect, g, indexFragmPoliczka); } //prawy zewnetrzny
                    if (indexFragmPoliczka == 1) { return this.RysujPoliczekWR_Spocz(rect, g, indexFragmPoliczka); } //lewy zewnetrzny
                    if (indexFragmPoliczka == 2) { return this.RysujPoliczekWR_Spocz(rect, g, indexFragmPoliczka); } //prawy wewnetrzny
                    if (indexFragmPoliczka == 3) { return this.RysujPoliczekWR_Spocz(rect, g, indexFragmPoliczka); } //lewy wewnetrzny
                }
            }
            return sf_rozm;
        }
        #endregion Drawing_Printing
    }

	#endregion Schody_I

}
