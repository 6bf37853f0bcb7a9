/*
 * Builds and compares the C_SpocznikSpocznik stair type on top of GarbeLor.Schody2D, using four
 * Spocznik2D entries in Spoczniki and four Zabieg2D entries in Zabiegi. The two UstawWartDomyslne
 * overloads split LiczbaStopni into step counts for each entry. They insert the entries in a fixed
 * interleaved order, hook each entry's ValueChanged event, and then call ObliczStopnie.
 * MemberwiseEquals and UtworzHashTablezDanymiObiektu read the same entries by index 0 to 3, so
 * both need at least four of each kind. The Dusza property reports a property change only when its
 * value really changes outside validation.
 */
using System;
using System.Collections;

namespace SP_Data
{
	[Serializable()]
	public partial class Schody_C:GarbeLor.Schody2D, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Backing field for the read-only Info2hsZabieg property; it starts at 0, and because it
		/// is protected it can only be written from within the class hierarchy.
		/// </summary>
		protected float m_Info2hsZabieg=0;
		/// <summary>
		/// Public four-element array kept apart from the Dusza property: writing its elements
		/// raises no notification and leaves m_Dusza unchanged.
		/// </summary>
		public float[] arrDusza=new float[4];
		/// <summary>
		/// Both posts are created with the object, and the getters always hand out these same
		/// instances, so callers change them in place; there are no setters to replace them.
		/// </summary>
		private GarbeLor.cSlupek m_SlupekDolny=new GarbeLor.cSlupek();
		private GarbeLor.cSlupek m_SlupekGorny=new GarbeLor.cSlupek();
		/// <summary>
		/// Backing field for Dusza, starting at 0; writing it directly skips the change check and
		/// the notification in the setter.
		/// </summary>
		protected float m_Dusza=0;
		public float Dusza
		{
			get {return m_Dusza;}
			set
			{
				// Exact float comparison: assigning the value already held does nothing, so only a
				// real change is stored and reported.
				if(m_Dusza!=value)
				{
					m_Dusza=value;
					// While GarbeLor.Validator.IsValidating is set, the new value is still stored
					// but no OnPropsChanged call is made.
					if (!GarbeLor.Validator.IsValidating)
					{
						// The PropertyName set here is how a PropsChanged handler tells that Dusza
						// changed.
						myPropsEventArgs.PropertyName="Dusza";
						OnPropsChanged(this,myPropsEventArgs);
					}
				}
			}
		}
		public float Info2hsZabieg
		{
			get{return m_Info2hsZabieg;}
		}
		public GarbeLor.cSlupek SlupekDolny
		{
			get{return m_SlupekDolny;}
		}
		public GarbeLor.cSlupek SlupekGorny
		{
			get{return m_SlupekGorny;}
		}
		// konstruktory
		public Schody_C() : base()
		{
			// Subscribes the object's own handler to ValueChanged, then calls the one-argument
			// OnValueChanged once directly, so its work also runs for the starting values without
			// waiting for a first change.
			ValueChanged+=new EventHandler(OnValueChanged);
			OnValueChanged(EventArgs.Empty);
		}
		public Schody_C(GarbeLor.cSchodySzablon szablon)
            : base(szablon)
		{
			// Same wiring as the parameterless constructor, with the base built from the szablon
			// template.
			ValueChanged+=new EventHandler(OnValueChanged);
			OnValueChanged(EventArgs.Empty);
		}
		/// <summary>
		/// Adds the per-index settings of Spoczniki[0..3] and Zabiegi[0..3] to the base comparison
		/// and returns false at the first mismatch. Both objects must hold at least four entries of
		/// each kind, castable to Spocznik2D and Zabieg2D, or indexing or the cast throws instead
		/// of returning false.
		/// </summary>
		public override bool MemberwiseEquals(GarbeLor.Schody2D obj)
		{
			if (!base.MemberwiseEquals(obj))
			{
				return false;
			}
			// For each Spocznik2D only the step counts before and after and the two extra widths
			// are compared; Szerokosc and JednakowaSzerDodatkowa are not part of this check.
			GarbeLor.Spocznik2D sp1=(GarbeLor.Spocznik2D)this.Spoczniki[0],sp2=(GarbeLor.Spocznik2D)obj.Spoczniki[0];
			if(sp1.LiczbaStopniPrzed!=sp2.LiczbaStopniPrzed) return(false);
			if(sp1.LiczbaStopniZa!=sp2.LiczbaStopniZa) return(false);
			if(sp1.SzerDodatkowaPrzed!=sp2.SzerDodatkowaPrzed) return(false);
			if(sp1.SzerDodatkowaZa!=sp2.SzerDodatkowaZa) return(false);
			sp1=(GarbeLor.Spocznik2D)this.Spoczniki[1];
			sp2=(GarbeLor.Spocznik2D)obj.Spoczniki[1];
			if(sp1.LiczbaStopniPrzed!=sp2.LiczbaStopniPrzed) return(false);
			if(sp1.LiczbaStopniZa!=sp2.LiczbaStopniZa) return(false);
			if(sp1.SzerDodatkowaPrzed!=sp2.SzerDodatkowaPrzed) return(false);
			if(sp1.SzerDodatkowaZa!=sp2.SzerDodatkowaZa) return(false);
			sp1=(GarbeLor.Spocznik2D)this.Spoczniki[2];
			sp2=(GarbeLor.Spocznik2D)obj.Spoczniki[2];
			if(sp1.LiczbaStopniPrzed!=sp2.LiczbaStopniPrzed) return(false);
			if(sp1.LiczbaStopniZa!=sp2.LiczbaStopniZa) return(false);
			if(sp1.SzerDodatkowaPrzed!=sp2.SzerDodatkowaPrzed) return(false);
			if(sp1.SzerDodatkowaZa!=sp2.SzerDodatkowaZa) return(false);
			sp1=(GarbeLor.Spocznik2D)this.Spoczniki[3];
			sp2=(GarbeLor.Spocznik2D)obj.Spoczniki[3];
			if(sp1.LiczbaStopniPrzed!=sp2.LiczbaStopniPrzed) return(false);
			if(sp1.LiczbaStopniZa!=sp2.LiczbaStopniZa) return(false);
			if(sp1.SzerDodatkowaPrzed!=sp2.SzerDodatkowaPrzed) return(false);
			if(sp1.SzerDodatkowaZa!=sp2.SzerDodatkowaZa) return(false);
			// Each Zabieg2D is compared on its three step counts, the winder step width, the inner
			// offset and the PokazSciezke flag, with plain != on every field.
			GarbeLor.Zabieg2D z1=(GarbeLor.Zabieg2D)this.Zabiegi[0],z2=(GarbeLor.Zabieg2D)obj.Zabiegi[0];
			if(z1.LiczbaStopniPrzed!=z2.LiczbaStopniPrzed) return(false);
			if(z1.LiczbaStopniZabiegowych!=z2.LiczbaStopniZabiegowych) return(false);
			if(z1.LiczbaStopniZa!=z2.LiczbaStopniZa) return(false);
			if(z1.SzerokoscStopniaZabiegowego!=z2.SzerokoscStopniaZabiegowego) return(false);
			if(z1.OdstepOdWewnPoliczka!=z2.OdstepOdWewnPoliczka) return(false);
			if(z1.PokazSciezke!=z2.PokazSciezke) return(false);
			z1=(GarbeLor.Zabieg2D)this.Zabiegi[1];
			z2=(GarbeLor.Zabieg2D)obj.Zabiegi[1];
			if(z1.LiczbaStopniPrzed!=z2.LiczbaStopniPrzed) return(false);
			if(z1.LiczbaStopniZabiegowych!=z2.LiczbaStopniZabiegowych) return(false);
			if(z1.LiczbaStopniZa!=z2.LiczbaStopniZa) return(false);
			if(z1.SzerokoscStopniaZabiegowego!=z2.SzerokoscStopniaZabiegowego) return(false);
			if(z1.OdstepOdWewnPoliczka!=z2.OdstepOdWewnPoliczka) return(false);
			if(z1.PokazSciezke!=z2.PokazSciezke) return(false);
			z1=(GarbeLor.Zabieg2D)this.Zabiegi[2];
			z2=(GarbeLor.Zabieg2D)obj.Zabiegi[2];
			if(z1.LiczbaStopniPrzed!=z2.LiczbaStopniPrzed) return(false);
			if(z1.LiczbaStopniZabiegowych!=z2.LiczbaStopniZabiegowych) return(false);
			if(z1.LiczbaStopniZa!=z2.LiczbaStopniZa) return(false);
			if(z1.SzerokoscStopniaZabiegowego!=z2.SzerokoscStopniaZabiegowego) return(false);
			if(z1.OdstepOdWewnPoliczka!=z2.OdstepOdWewnPoliczka) return(false);
			if(z1.PokazSciezke!=z2.PokazSciezke) return(false);
			z1=(GarbeLor.Zabieg2D)this.Zabiegi[3];
			z2=(GarbeLor.Zabieg2D)obj.Zabiegi[3];
			if(z1.LiczbaStopniPrzed!=z2.LiczbaStopniPrzed) return(false);
			if(z1.LiczbaStopniZabiegowych!=z2.LiczbaStopniZabiegowych) return(false);
			if(z1.LiczbaStopniZa!=z2.LiczbaStopniZa) return(false);
			if(z1.SzerokoscStopniaZabiegowego!=z2.SzerokoscStopniaZabiegowego) return(false);
			if(z1.OdstepOdWewnPoliczka!=z2.OdstepOdWewnPoliczka) return(false);
			if(z1.PokazSciezke!=z2.PokazSciezke) return(false);
			return true;
		}
		// metoda wpisuj¹ca do HashTable dane tego obiektu
		protected override void UtworzHashTablezDanymiObiektu(ref Hashtable HT)
		{
			// Base entries go in first. Hashtable.Add throws on a duplicate key, so none of the
			// keys below may already be added by the base, and filling the same table twice fails.
			base.UtworzHashTablezDanymiObiektu(ref HT);
			HT.Add("this.KierunekBiegu",this.KierunekBiegu);

			// Keys are literal strings that only look like expressions; renaming a property leaves
			// them unchanged, so lookups elsewhere must match this text exactly.
			HT.Add("((Spocznik2D)this.Spoczniki[0]).Szerokosc",((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc);
			HT.Add("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed",((GarbeLor.Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed);
			HT.Add("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa",((GarbeLor.Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa);
			HT.Add("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed",((GarbeLor.Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed);
			HT.Add("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa",((GarbeLor.Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa);
			HT.Add("((Spocznik2D)this.Spoczniki[0]).JednakowaSzerDodatkowa",((GarbeLor.Spocznik2D)this.Spoczniki[0]).JednakowaSzerDodatkowa);

			HT.Add("((Spocznik2D)this.Spoczniki[1]).Szerokosc",((GarbeLor.Spocznik2D)this.Spoczniki[1]).Szerokosc);
			HT.Add("((Spocznik2D)this.Spoczniki[1]).LiczbaStopniPrzed",((GarbeLor.Spocznik2D)this.Spoczniki[1]).LiczbaStopniPrzed);
			HT.Add("((Spocznik2D)this.Spoczniki[1]).LiczbaStopniZa",((GarbeLor.Spocznik2D)this.Spoczniki[1]).LiczbaStopniZa);
			HT.Add("((Spocznik2D)this.Spoczniki[1]).SzerDodatkowaPrzed",((GarbeLor.Spocznik2D)this.Spoczniki[1]).SzerDodatkowaPrzed);
			HT.Add("((Spocznik2D)this.Spoczniki[1]).SzerDodatkowaZa",((GarbeLor.Spocznik2D)this.Spoczniki[1]).SzerDodatkowaZa);
			HT.Add("((Spocznik2D)this.Spoczniki[1]).JednakowaSzerDodatkowa",((GarbeLor.Spocznik2D)this.Spoczniki[1]).JednakowaSzerDodatkowa);

			HT.Add("((Spocznik2D)this.Spoczniki[2]).Szerokosc",((GarbeLor.Spocznik2D)this.Spoczniki[2]).Szerokosc);
			HT.Add("((Spocznik2D)this.Spoczniki[2]).LiczbaStopniPrzed",((GarbeLor.Spocznik2D)this.Spoczniki[2]).LiczbaStopniPrzed);
			HT.Add("((Spocznik2D)this.Spoczniki[2]).LiczbaStopniZa",((GarbeLor.Spocznik2D)this.Spoczniki[2]).LiczbaStopniZa);
			HT.Add("((Spocznik2D)this.Spoczniki[2]).SzerDodatkowaPrzed",((GarbeLor.Spocznik2D)this.Spoczniki[2]).SzerDodatkowaPrzed);
			HT.Add("((Spocznik2D)this.Spoczniki[2]).SzerDodatkowaZa",((GarbeLor.Spocznik2D)this.Spoczniki[2]).SzerDodatkowaZa);
			HT.Add("((Spocznik2D)this.Spoczniki[2]).JednakowaSzerDodatkowa",((GarbeLor.Spocznik2D)this.Spoczniki[2]).JednakowaSzerDodatkowa);

			HT.Add("((Spocznik2D)this.Spoczniki[3]).Szerokosc",((GarbeLor.Spocznik2D)this.Spoczniki[3]).Szerokosc);
			HT.Add("((Spocznik2D)this.Spoczniki[3]).LiczbaStopniPrzed",((GarbeLor.Spocznik2D)this.Spoczniki[3]).LiczbaStopniPrzed);
			HT.Add("((Spocznik2D)this.Spoczniki[3]).LiczbaStopniZa",((GarbeLor.Spocznik2D)this.Spoczniki[3]).LiczbaStopniZa);
			HT.Add("((Spocznik2D)this.Spoczniki[3]).SzerDodatkowaPrzed",((GarbeLor.Spocznik2D)this.Spoczniki[3]).SzerDodatkowaPrzed);
			HT.Add("((Spocznik2D)this.Spoczniki[3]).SzerDodatkowaZa",((GarbeLor.Spocznik2D)this.Spoczniki[3]).SzerDodatkowaZa);
			HT.Add("((Spocznik2D)this.Spoczniki[3]).JednakowaSzerDodatkowa",((GarbeLor.Spocznik2D)this.Spoczniki[3]).JednakowaSzerDodatkowa);

			HT.Add("((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego",((GarbeLor.Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego);
			// The value comes from OdstepOdWewnPoliczka but is stored under the key ending in
			// OdlegloscOdWewnPoliczka, so lookups must use the key as written.
			HT.Add("((Zabieg2D)this.Zabiegi[0]).OdlegloscOdWewnPoliczka",((GarbeLor.Zabieg2D)this.Zabiegi[0]).OdstepOdWewnPoliczka);
			HT.Add("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed",((GarbeLor.Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed);
			HT.Add("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych",((GarbeLor.Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych);
			HT.Add("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa",((GarbeLor.Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa);
			HT.Add("((Zabieg2D)this.Zabiegi[0]).PokazSciezke",((GarbeLor.Zabieg2D)this.Zabiegi[0]).PokazSciezke);

			HT.Add("((Zabieg2D)this.Zabiegi[1]).SzerokoscStopniaZabiegowego",((GarbeLor.Zabieg2D)this.Zabiegi[1]).SzerokoscStopniaZabiegowego);
			HT.Add("((Zabieg2D)this.Zabiegi[1]).OdlegloscOdWewnPoliczka",((GarbeLor.Zabieg2D)this.Zabiegi[1]).OdstepOdWewnPoliczka);
			HT.Add("((Zabieg2D)this.Zabiegi[1]).LiczbaStopniPrzed",((GarbeLor.Zabieg2D)this.Zabiegi[1]).LiczbaStopniPrzed);
			HT.Add("((Zabieg2D)this.Zabiegi[1]).LiczbaStopniZabiegowych",((GarbeLor.Zabieg2D)this.Zabiegi[1]).LiczbaStopniZabiegowych);
			HT.Add("((Zabieg2D)this.Zabiegi[1]).LiczbaStopniZa",((GarbeLor.Zabieg2D)this.Zabiegi[1]).LiczbaStopniZa);
			HT.Add("((Zabieg2D)this.Zabiegi[1]).PokazSciezke",((GarbeLor.Zabieg2D)this.Zabiegi[1]).PokazSciezke);

			HT.Add("((Zabieg2D)this.Zabiegi[2]).SzerokoscStopniaZabiegowego",((GarbeLor.Zabieg2D)this.Zabiegi[2]).SzerokoscStopniaZabiegowego);
			HT.Add("((Zabieg2D)this.Zabiegi[2]).OdlegloscOdWewnPoliczka",((GarbeLor.Zabieg2D)this.Zabiegi[2]).OdstepOdWewnPoliczka);
			HT.Add("((Zabieg2D)this.Zabiegi[2]).LiczbaStopniPrzed",((GarbeLor.Zabieg2D)this.Zabiegi[2]).LiczbaStopniPrzed);
			HT.Add("((Zabieg2D)this.Zabiegi[2]).LiczbaStopniZabiegowych",((GarbeLor.Zabieg2D)this.Zabiegi[2]).LiczbaStopniZabiegowych);
			HT.Add("((Zabieg2D)this.Zabiegi[2]).LiczbaStopniZa",((GarbeLor.Zabieg2D)this.Zabiegi[2]).LiczbaStopniZa);
			HT.Add("((Zabieg2D)this.Zabiegi[2]).PokazSciezke",((GarbeLor.Zabieg2D)this.Zabiegi[2]).PokazSciezke);

			HT.Add("((Zabieg2D)this.Zabiegi[3]).SzerokoscStopniaZabiegowego",((GarbeLor.Zabieg2D)this.Zabiegi[3]).SzerokoscStopniaZabiegowego);
			HT.Add("((Zabieg2D)this.Zabiegi[3]).OdlegloscOdWewnPoliczka",((GarbeLor.Zabieg2D)this.Zabiegi[3]).OdstepOdWewnPoliczka);
			HT.Add("((Zabieg2D)this.Zabiegi[3]).LiczbaStopniPrzed",((GarbeLor.Zabieg2D)this.Zabiegi[3]).LiczbaStopniPrzed);
			HT.Add("((Zabieg2D)this.Zabiegi[3]).LiczbaStopniZabiegowych",((GarbeLor.Zabieg2D)this.Zabiegi[3]).LiczbaStopniZabiegowych);
			HT.Add("((Zabieg2D)this.Zabiegi[3]).LiczbaStopniZa",((GarbeLor.Zabieg2D)this.Zabiegi[3]).LiczbaStopniZa);
			HT.Add("((Zabieg2D)this.Zabiegi[3]).PokazSciezke",((GarbeLor.Zabieg2D)this.Zabiegi[3]).PokazSciezke);

		}
		// metoda ustawiaj¹ca wartoœci domyœlne obiektu
		protected override void UstawWartDomyslne()
		{
			// Biegi[0] and LiczbaStopni are read right after this call, so both must be available
			// once the base defaults have been set.
			base.UstawWartDomyslne();
			KierunekBiegu=GarbeLor.enKierunekBiegu.Prawoskretne;
			TypSchodow=GarbeLor.enTypSchodow.C_SpocznikSpocznik;
			// One width from Biegi[0] is reused for all four Spocznik2D entries.
			float szerBiegu=((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
			// liczStZab1 fixes the winder count of every Zabieg2D at 4; the template overload
			// takes it from szablon.LiczbaStopniZab instead.
			int liczStopni,liczStPrzed,liczStZa,liczStZab1=4;
			// Splits LiczbaStopni into three shares that always add back to LiczbaStopni, with
			// integer-division remainders falling into liczStZa; for 20 steps: 20/3 = 6, (20-6)/2
			// = 7, 20-6-7 = 7.
			liczStopni=this.LiczbaStopni/3;
			liczStPrzed=(this.LiczbaStopni-liczStopni)/2;
			liczStZa=this.LiczbaStopni-liczStopni-liczStPrzed;
			// Spoczniki[0] gets liczStopni and liczStPrzed, and Spoczniki[1] gets liczStPrzed and
			// liczStZa; both take the Biegi[0] step width for their last two arguments. Each
			// subscription follows its insert because it reads the entry back by index.
			this.Spoczniki.Insert(0,new GarbeLor.Spocznik2D(szerBiegu,liczStopni,liczStPrzed
				,((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc,((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc));
			((GarbeLor.Spocznik2D)Spoczniki[0]).ValueChanged+=new EventHandler(Spocznik2D_OnValueChanged);
			this.Spoczniki.Insert(1,new GarbeLor.Spocznik2D(szerBiegu,liczStPrzed,liczStZa
				,((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc,((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc));
			((GarbeLor.Spocznik2D)Spoczniki[1]).ValueChanged+=new EventHandler(Spocznik2D_OnValueChanged);

			// Second split over what is left after one winder group; for 20 steps: (20-4)/3 = 5,
			// (20-4-5)/2 = 5, liczStZa = 20-4-5-5 = 6, and these three plus 4 still add up to 20.
			liczStopni=(this.LiczbaStopni-liczStZab1)/3;
			liczStPrzed=(this.LiczbaStopni-liczStZab1-liczStopni)/2;
			liczStZa=this.LiczbaStopni-liczStZab1-liczStopni-liczStPrzed;
			this.Spoczniki.Insert(2,new GarbeLor.Spocznik2D(szerBiegu,liczStopni,liczStPrzed
				,((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc,((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc));
			((GarbeLor.Spocznik2D)Spoczniki[2]).ValueChanged+=new EventHandler(Spocznik2D_OnValueChanged);

			// Zabiegi[0] takes liczStPrzed and liczStZa from the split just used for Spoczniki[2];
			// the constant 40 sits where the template overload passes szablon.OdstepOdWewnKraw.
			this.Zabiegi.Insert(0,new GarbeLor.Zabieg2D(((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc
				,40,liczStPrzed,liczStZab1,liczStZa));
			((GarbeLor.Zabieg2D)Zabiegi[0]).ValueChanged+=new EventHandler(Zabieg2D_OnValueChanged);

			// Same subtraction with the roles rotated: liczStPrzed now takes the /3 share and
			// liczStopni the middle one. For 20 steps that gives 5, 5 and 6, and Zabiegi[1]
			// receives liczStPrzed and liczStopni but not liczStZa.
			liczStPrzed=(this.LiczbaStopni-liczStZab1)/3;
			liczStopni=(this.LiczbaStopni-liczStZab1-liczStPrzed)/2;
			liczStZa=this.LiczbaStopni-liczStZab1-liczStPrzed-liczStopni;
			this.Zabiegi.Insert(1,new GarbeLor.Zabieg2D(((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc
				,40,liczStPrzed,liczStZab1,liczStopni));
			((GarbeLor.Zabieg2D)Zabiegi[1]).ValueChanged+=new EventHandler(Zabieg2D_OnValueChanged);

			// Spoczniki[3] is inserted here because it reuses liczStopni and liczStZa from the
			// split above; moving it below the next recomputation would change its counts.
			// Insert(3) also needs the list to hold at least three items already, which the
			// earlier inserts provide when it starts empty.
			this.Spoczniki.Insert(3,new GarbeLor.Spocznik2D(szerBiegu,liczStopni,liczStZa
				,((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc,((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc));
			((GarbeLor.Spocznik2D)Spoczniki[3]).ValueChanged+=new EventHandler(Spocznik2D_OnValueChanged);

			// Third split after two winder groups; for 20 steps: (20-8)/3 = 4, (20-8-4)/2 = 4,
			// liczStZa = 4. Below 8 steps the numerators go negative, and C# division truncates
			// toward zero, so 6 steps gives 0, -1 and -1, passed on without clamping.
			liczStPrzed=(this.LiczbaStopni-2*liczStZab1)/3;
			liczStopni=(this.LiczbaStopni-2*liczStZab1-liczStPrzed)/2;
			liczStZa=this.LiczbaStopni-2*liczStZab1-liczStPrzed-liczStopni;
			this.Zabiegi.Insert(2,new GarbeLor.Zabieg2D(((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc
				,40,liczStPrzed,liczStZab1,liczStopni));
			((GarbeLor.Zabieg2D)Zabiegi[2]).ValueChanged+=new EventHandler(Zabieg2D_OnValueChanged);

			// Zabiegi[3] pairs liczStopni with liczStZa from the same split, while Zabiegi[2]
			// above took liczStPrzed and liczStopni.
			this.Zabiegi.Insert(3,new GarbeLor.Zabieg2D(((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc
				,40,liczStopni,liczStZab1,liczStZa));
			((GarbeLor.Zabieg2D)Zabiegi[3]).ValueChanged+=new EventHandler(Zabieg2D_OnValueChanged);

			// Runs last, once all four Spocznik2D and four Zabieg2D entries are inserted and
			// hooked.
			this.ObliczStopnie();
		}
		// metoda ustawiaj¹ca wartoœci domyœlne obiektu
		protected override void UstawWartDomyslne(GarbeLor.cSchodySzablon szablon)
		{
			// Mirrors the parameterless overload step by step. The direction, winder count, the
			// two extra widths and the inner offset come from szablon, while the splits and insert
			// order are the same, so the worked numbers above hold with LiczbaStopniZab in place
			// of 4.
			base.UstawWartDomyslne(szablon);
			KierunekBiegu=szablon.Data.KierunekBiegu;
			TypSchodow=GarbeLor.enTypSchodow.C_SpocznikSpocznik;
			float szerBiegu=((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
			// With LiczbaStopniZab at 0, every later split repeats the first split's arithmetic; a
			// value large relative to LiczbaStopni gives negative counts, as in the other
			// overload.
			int liczStopni,liczStPrzed,liczStZa,liczStZab=szablon.LiczbaStopniZab;
			liczStopni=this.LiczbaStopni/3;
			liczStPrzed=(this.LiczbaStopni-liczStopni)/2;
			liczStZa=this.LiczbaStopni-liczStopni-liczStPrzed;
			// Every Spocznik2D here gets szablon.SzerPrzedSpocz and szablon.SzerZaSpocz as its
			// last two arguments, where the other overload passes the Biegi[0] step width for
			// both.
			this.Spoczniki.Insert(0,new GarbeLor.Spocznik2D(szerBiegu,liczStopni,liczStPrzed
                , szablon.SzerPrzedSpocz, szablon.SzerZaSpocz));
			((GarbeLor.Spocznik2D)Spoczniki[0]).ValueChanged+=new EventHandler(Spocznik2D_OnValueChanged);
			this.Spoczniki.Insert(1,new GarbeLor.Spocznik2D(szerBiegu,liczStPrzed,liczStZa
				,szablon.SzerPrzedSpocz,szablon.SzerZaSpocz));
			((GarbeLor.Spocznik2D)Spoczniki[1]).ValueChanged+=new EventHandler(Spocznik2D_OnValueChanged);

			liczStopni=(this.LiczbaStopni-liczStZab)/3;
			liczStPrzed=(this.LiczbaStopni-liczStZab-liczStopni)/2;
			liczStZa=this.LiczbaStopni-liczStZab-liczStopni-liczStPrzed;
			this.Spoczniki.Insert(2,new GarbeLor.Spocznik2D(szerBiegu,liczStopni,liczStPrzed
				,szablon.SzerPrzedSpocz,szablon.SzerZaSpocz));
			((GarbeLor.Spocznik2D)Spoczniki[2]).ValueChanged+=new EventHandler(Spocznik2D_OnValueChanged);

			// Zabiegi[0] again reuses liczStPrzed and liczStZa from the split made for
			// Spoczniki[2].
			this.Zabiegi.Insert(0,new GarbeLor.Zabieg2D(((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc
				,szablon.OdstepOdWewnKraw,liczStPrzed,liczStZab,liczStZa));
			((GarbeLor.Zabieg2D)Zabiegi[0]).ValueChanged+=new EventHandler(Zabieg2D_OnValueChanged);

			liczStPrzed=(this.LiczbaStopni-liczStZab)/3;
			liczStopni=(this.LiczbaStopni-liczStZab-liczStPrzed)/2;
			liczStZa=this.LiczbaStopni-liczStZab-liczStPrzed-liczStopni;
			this.Zabiegi.Insert(1,new GarbeLor.Zabieg2D(((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc
				,szablon.OdstepOdWewnKraw,liczStPrzed,liczStZab,liczStopni));
			((GarbeLor.Zabieg2D)Zabiegi[1]).ValueChanged+=new EventHandler(Zabieg2D_OnValueChanged);

			// As in the other overload, this insert depends on liczStopni and liczStZa from the
			// split just above and on Spoczniki already holding three items.
			this.Spoczniki.Insert(3,new GarbeLor.Spocznik2D(szerBiegu,liczStopni,liczStZa
				,szablon.SzerPrzedSpocz,szablon.SzerZaSpocz));
			((GarbeLor.Spocznik2D)Spoczniki[3]).ValueChanged+=new EventHandler(Spocznik2D_OnValueChanged);

			liczStPrzed=(this.LiczbaStopni-2*liczStZab)/3;
			liczStopni=(this.LiczbaStopni-2*liczStZab-liczStPrzed)/2;
			liczStZa=this.LiczbaStopni-2*liczStZab-liczStPrzed-liczStopni;
			this.Zabiegi.Insert(2,new GarbeLor.Zabieg2D(((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc
				,szablon.OdstepOdWewnKraw,liczStPrzed,liczStZab,liczStopni));
			((GarbeLor.Zabieg2D)Zabiegi[2]).ValueChanged+=new EventHandler(Zabieg2D_OnValueChanged);

			this.Zabiegi.Insert(3,new GarbeLor.Zabieg2D(((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc
				,szablon.OdstepOdWewnKraw,liczStopni,liczStZab,liczStZa));
			((GarbeLor.Zabieg2D)Zabiegi[3]).ValueChanged+=new EventHandler(Zabieg2D_OnValueChanged);

			// Recalculation runs only after all eight template-based entries are inserted and
			// subscribed.
			this.ObliczStopnie();
		}
	}
}
