/*
 * Restores and saves the landing and winder layout of a C-shaped stair, and recomputes how its
 * steps are spread over the flights. Two constructors rebuild the state, one from a Hashtable of
 * named values and one from a SerializationInfo. Both run only for the four C layouts: they fill
 * Spoczniki with four Spocznik2D and Zabiegi with four Zabieg2D objects, attach a change handler
 * to each item, then attach OnValueChanged and call it once. GetObjectData writes the key strings
 * the constructors read, so renaming a key means changing both constructors and GetObjectData.
 * Bieg2D_OnLiczbaStopniChanged_v1 divides LiczbaStopni among the flights and winder groups of
 * every item in the two collections, then calls OnValueChanged, AktualizujPorecze and
 * AktualizujPoliczki.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Media;
using System.Runtime.Serialization;

namespace SP_Data {
  public partial class Schody_C:GarbeLor.Schody2D, ISerializable {
    //*** konstruktory ***
    public Schody_C(Hashtable ht)
      : base(ht) {
      // Nothing below runs unless m_TypSchodow, as it stands after the base constructor, is one of
      // the four C layouts. For any other type this constructor adds no landings or winders and
      // attaches no handlers.
      if (m_TypSchodow == GarbeLor.enTypSchodow.C_SpocznikSpocznik || m_TypSchodow == GarbeLor.enTypSchodow.C_SpocznikZabieg || m_TypSchodow == GarbeLor.enTypSchodow.C_ZabiegSpocznik || m_TypSchodow == GarbeLor.enTypSchodow.C_ZabiegZabieg) {
        
        // The (int) casts here unbox, so they succeed only when the Hashtable holds a boxed int
        // under the key; any other numeric type throws InvalidCastException. A missing key yields
        // null, which the unboxing casts reject with NullReferenceException and Convert.ToSingle
        // turns into 0.
        KierunekBiegu = (GarbeLor.enKierunekBiegu)(int)ht["this.KierunekBiegu"];

        // Key strings only look like C# expressions; they are plain names that must match exactly
        // the keys in the Hashtable. Each Insert uses the next index of its own collection, so
        // collections that start empty end up holding items at indexes 0 to 3. Each item gets its
        // change handler right after it is added.
        Spoczniki.Insert(0, new GarbeLor.Spocznik2D(Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[0]).Szerokosc"]), (int)ht["((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed"], (int)ht["((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa"], Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed"]), Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa"]) ));
        ((GarbeLor.Spocznik2D)Spoczniki[0]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);
        Spoczniki.Insert(1, new GarbeLor.Spocznik2D(Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[1]).Szerokosc"]), (int)ht["((Spocznik2D)this.Spoczniki[1]).LiczbaStopniPrzed"], (int)ht["((Spocznik2D)this.Spoczniki[1]).LiczbaStopniZa"], Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[1]).SzerDodatkowaPrzed"]), Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[1]).SzerDodatkowaZa"]) ));
        ((GarbeLor.Spocznik2D)Spoczniki[1]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);
        Spoczniki.Insert(2, new GarbeLor.Spocznik2D(Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[2]).Szerokosc"]), (int)ht["((Spocznik2D)this.Spoczniki[2]).LiczbaStopniPrzed"], (int)ht["((Spocznik2D)this.Spoczniki[2]).LiczbaStopniZa"], Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[2]).SzerDodatkowaPrzed"]), Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[2]).SzerDodatkowaZa"]) ));
        ((GarbeLor.Spocznik2D)Spoczniki[2]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);

        // Winders are read from five keys passed straight to the Zabieg2D constructor; their
        // PokazSciezke flag is not a constructor argument and is applied only after all eight
        // items exist.
        Zabiegi.Insert(0, new GarbeLor.Zabieg2D(Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego"]), Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[0]).OdlegloscOdWewnPoliczka"]), (int)ht["((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed"], (int)ht["((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych"], (int)ht["((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa"]));
        ((GarbeLor.Zabieg2D)Zabiegi[0]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);
        Zabiegi.Insert(1, new GarbeLor.Zabieg2D(Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[1]).SzerokoscStopniaZabiegowego"]), Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[1]).OdlegloscOdWewnPoliczka"]), (int)ht["((Zabieg2D)this.Zabiegi[1]).LiczbaStopniPrzed"], (int)ht["((Zabieg2D)this.Zabiegi[1]).LiczbaStopniZabiegowych"], (int)ht["((Zabieg2D)this.Zabiegi[1]).LiczbaStopniZa"]));
        ((GarbeLor.Zabieg2D)Zabiegi[1]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);

        // Landing 3 is inserted between the winder groups; the two collections are separate, so
        // this interleaving changes no index.
        Spoczniki.Insert(3, new GarbeLor.Spocznik2D(Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[3]).Szerokosc"]), (int)ht["((Spocznik2D)this.Spoczniki[3]).LiczbaStopniPrzed"], (int)ht["((Spocznik2D)this.Spoczniki[3]).LiczbaStopniZa"], Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[3]).SzerDodatkowaPrzed"]), Convert.ToSingle(ht["((Spocznik2D)this.Spoczniki[3]).SzerDodatkowaZa"]) ));
        ((GarbeLor.Spocznik2D)Spoczniki[3]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);

        Zabiegi.Insert(2, new GarbeLor.Zabieg2D(Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[2]).SzerokoscStopniaZabiegowego"]), Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[2]).OdlegloscOdWewnPoliczka"]), (int)ht["((Zabieg2D)this.Zabiegi[2]).LiczbaStopniPrzed"], (int)ht["((Zabieg2D)this.Zabiegi[2]).LiczbaStopniZabiegowych"], (int)ht["((Zabieg2D)this.Zabiegi[2]).LiczbaStopniZa"]));
        ((GarbeLor.Zabieg2D)Zabiegi[2]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);
        Zabiegi.Insert(3, new GarbeLor.Zabieg2D(Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[3]).SzerokoscStopniaZabiegowego"]), Convert.ToSingle(ht["((Zabieg2D)this.Zabiegi[3]).OdlegloscOdWewnPoliczka"]), (int)ht["((Zabieg2D)this.Zabiegi[3]).LiczbaStopniPrzed"], (int)ht["((Zabieg2D)this.Zabiegi[3]).LiczbaStopniZabiegowych"], (int)ht["((Zabieg2D)this.Zabiegi[3]).LiczbaStopniZa"]));
        ((GarbeLor.Zabieg2D)Zabiegi[3]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);

        ((GarbeLor.Spocznik2D)Spoczniki[0]).JednakowaSzerDodatkowa = (Convert.ToInt32(ht["((Spocznik2D)this.Spoczniki[0]).JednakowaSzerDodatkowa"]) == 1 ? true : false);
        ((GarbeLor.Spocznik2D)Spoczniki[1]).JednakowaSzerDodatkowa = (Convert.ToInt32(ht["((Spocznik2D)this.Spoczniki[1]).JednakowaSzerDodatkowa"]) == 1 ? true : false);
        ((GarbeLor.Spocznik2D)Spoczniki[2]).JednakowaSzerDodatkowa = (Convert.ToInt32(ht["((Spocznik2D)this.Spoczniki[2]).JednakowaSzerDodatkowa"]) == 1 ? true : false);
        ((GarbeLor.Spocznik2D)Spoczniki[3]).JednakowaSzerDodatkowa = (Convert.ToInt32(ht["((Spocznik2D)this.Spoczniki[3]).JednakowaSzerDodatkowa"]) == 1 ? true : false);

        ((GarbeLor.Zabieg2D)Zabiegi[0]).PokazSciezke = (Convert.ToInt32(ht["((Zabieg2D)this.Zabiegi[0]).PokazSciezke"]) == 1 ? true : false);
        ((GarbeLor.Zabieg2D)Zabiegi[1]).PokazSciezke = (Convert.ToInt32(ht["((Zabieg2D)this.Zabiegi[1]).PokazSciezke"]) == 1 ? true : false);
        ((GarbeLor.Zabieg2D)Zabiegi[2]).PokazSciezke = (Convert.ToInt32(ht["((Zabieg2D)this.Zabiegi[2]).PokazSciezke"]) == 1 ? true : false);
        ((GarbeLor.Zabieg2D)Zabiegi[3]).PokazSciezke = (Convert.ToInt32(ht["((Zabieg2D)this.Zabiegi[3]).PokazSciezke"]) == 1 ? true : false);

        // The stair's own handler is attached only after all eight items exist and their flags are
        // set. Because it is attached as an EventHandler, it is the two-argument OnValueChanged.
        ValueChanged += new EventHandler(OnValueChanged);
        // This call is the one-argument overload, run once with the fully restored state.
        OnValueChanged(EventArgs.Empty);
      }

    }

    /// <summary>
    /// Deserialization counterpart of the Hashtable constructor, reading the keys GetObjectData
    /// writes. The typed SerializationInfo getters throw SerializationException when a key is
    /// absent, so a stream lacking any key below fails here instead of falling back to a default.
    /// </summary>
    public Schody_C(SerializationInfo info, StreamingContext context)
      : base(info, context) {

      // Same C-layout gate as the Hashtable constructor. GetObjectData writes these keys whatever
      // the layout, so for other layouts they are in the stream but go unread.
      if (m_TypSchodow == GarbeLor.enTypSchodow.C_SpocznikSpocznik || m_TypSchodow == GarbeLor.enTypSchodow.C_SpocznikZabieg || m_TypSchodow == GarbeLor.enTypSchodow.C_ZabiegSpocznik || m_TypSchodow == GarbeLor.enTypSchodow.C_ZabiegZabieg) {


        // GetObjectData stores KierunekBiegu as an enum value; GetInt32 converts it to its
        // integer, and the cast turns that back into enKierunekBiegu.
        KierunekBiegu = (GarbeLor.enKierunekBiegu)info.GetInt32("this.KierunekBiegu");

        // Insert order and handler wiring follow the Hashtable constructor step for step. Unlike
        // that constructor, this one reads no JednakowaSzerDodatkowa keys, and GetObjectData
        // writes none.
        Spoczniki.Insert(0, new GarbeLor.Spocznik2D(info.GetSingle("((Spocznik2D)this.Spoczniki[0]).Szerokosc"), info.GetInt32("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed"), info.GetInt32("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa"), info.GetSingle("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed"), info.GetSingle("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa")));
        ((GarbeLor.Spocznik2D)Spoczniki[0]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);
        Spoczniki.Insert(1, new GarbeLor.Spocznik2D(info.GetSingle("((Spocznik2D)this.Spoczniki[1]).Szerokosc"), info.GetInt32("((Spocznik2D)this.Spoczniki[1]).LiczbaStopniPrzed"), info.GetInt32("((Spocznik2D)this.Spoczniki[1]).LiczbaStopniZa"), info.GetSingle("((Spocznik2D)this.Spoczniki[1]).SzerDodatkowaPrzed"), info.GetSingle("((Spocznik2D)this.Spoczniki[1]).SzerDodatkowaZa")));
        ((GarbeLor.Spocznik2D)Spoczniki[1]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);
        Spoczniki.Insert(2, new GarbeLor.Spocznik2D(info.GetSingle("((Spocznik2D)this.Spoczniki[2]).Szerokosc"), info.GetInt32("((Spocznik2D)this.Spoczniki[2]).LiczbaStopniPrzed"), info.GetInt32("((Spocznik2D)this.Spoczniki[2]).LiczbaStopniZa"), info.GetSingle("((Spocznik2D)this.Spoczniki[2]).SzerDodatkowaPrzed"), info.GetSingle("((Spocznik2D)this.Spoczniki[2]).SzerDodatkowaZa")));
        ((GarbeLor.Spocznik2D)Spoczniki[2]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);

        Zabiegi.Insert(0, new GarbeLor.Zabieg2D(info.GetSingle("((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego"), info.GetSingle("((Zabieg2D)this.Zabiegi[0]).OdlegloscOdWewnPoliczka"), info.GetInt32("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed"), info.GetInt32("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych"), info.GetInt32("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa")));
        ((GarbeLor.Zabieg2D)Zabiegi[0]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);
        Zabiegi.Insert(1, new GarbeLor.Zabieg2D(info.GetSingle("((Zabieg2D)this.Zabiegi[1]).SzerokoscStopniaZabiegowego"), info.GetSingle("((Zabieg2D)this.Zabiegi[1]).OdlegloscOdWewnPoliczka"), info.GetInt32("((Zabieg2D)this.Zabiegi[1]).LiczbaStopniPrzed"), info.GetInt32("((Zabieg2D)this.Zabiegi[1]).LiczbaStopniZabiegowych"), info.GetInt32("((Zabieg2D)this.Zabiegi[1]).LiczbaStopniZa")));
        ((GarbeLor.Zabieg2D)Zabiegi[1]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);

        Spoczniki.Insert(3, new GarbeLor.Spocznik2D(info.GetSingle("((Spocznik2D)this.Spoczniki[3]).Szerokosc"), info.GetInt32("((Spocznik2D)this.Spoczniki[3]).LiczbaStopniPrzed"), info.GetInt32("((Spocznik2D)this.Spoczniki[3]).LiczbaStopniZa"), info.GetSingle("((Spocznik2D)this.Spoczniki[3]).SzerDodatkowaPrzed"), info.GetSingle("((Spocznik2D)this.Spoczniki[3]).SzerDodatkowaZa")));
        ((GarbeLor.Spocznik2D)Spoczniki[3]).ValueChanged += new EventHandler(Spocznik2D_OnValueChanged);

        Zabiegi.Insert(2, new GarbeLor.Zabieg2D(info.GetSingle("((Zabieg2D)this.Zabiegi[2]).SzerokoscStopniaZabiegowego"), info.GetSingle("((Zabieg2D)this.Zabiegi[2]).OdlegloscOdWewnPoliczka"), info.GetInt32("((Zabieg2D)this.Zabiegi[2]).LiczbaStopniPrzed"), info.GetInt32("((Zabieg2D)this.Zabiegi[2]).LiczbaStopniZabiegowych"), info.GetInt32("((Zabieg2D)this.Zabiegi[2]).LiczbaStopniZa")));
        ((GarbeLor.Zabieg2D)Zabiegi[2]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);
        Zabiegi.Insert(3, new GarbeLor.Zabieg2D(info.GetSingle("((Zabieg2D)this.Zabiegi[3]).SzerokoscStopniaZabiegowego"), info.GetSingle("((Zabieg2D)this.Zabiegi[3]).OdlegloscOdWewnPoliczka"), info.GetInt32("((Zabieg2D)this.Zabiegi[3]).LiczbaStopniPrzed"), info.GetInt32("((Zabieg2D)this.Zabiegi[3]).LiczbaStopniZabiegowych"), info.GetInt32("((Zabieg2D)this.Zabiegi[3]).LiczbaStopniZa")));
        ((GarbeLor.Zabieg2D)Zabiegi[3]).ValueChanged += new EventHandler(Zabieg2D_OnValueChanged);

        ((GarbeLor.Zabieg2D)Zabiegi[0]).PokazSciezke = info.GetBoolean("((Zabieg2D)this.Zabiegi[0]).PokazSciezke");
        ((GarbeLor.Zabieg2D)Zabiegi[1]).PokazSciezke = info.GetBoolean("((Zabieg2D)this.Zabiegi[1]).PokazSciezke");
        ((GarbeLor.Zabieg2D)Zabiegi[2]).PokazSciezke = info.GetBoolean("((Zabieg2D)this.Zabiegi[2]).PokazSciezke");
        ((GarbeLor.Zabieg2D)Zabiegi[3]).PokazSciezke = info.GetBoolean("((Zabieg2D)this.Zabiegi[3]).PokazSciezke");

        // As in the Hashtable constructor, the stair handler is attached last, after every item
        // and flag is restored.
        ValueChanged += new EventHandler(OnValueChanged);
        OnValueChanged(EventArgs.Empty);
      }

    }

    //*** niezbyt piekne, ale skuteczne - po prostu powtarzam, co poprzednio zrobiono w przekazaniu parametrow dla budowy schodow
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      // Base values go into the same SerializationInfo first. AddValue throws
      // SerializationException on a duplicate name, so every key added here must differ from the
      // keys the base writes.
      base.GetObjectData(info, context);

      // Nothing here checks m_TypSchodow, so the lines below need four Spocznik2D in Spoczniki and
      // four Zabieg2D in Zabiegi whatever the stair type.
      info.AddValue("this.KierunekBiegu", KierunekBiegu);

      // Each landing writes five values under the names the constructors pass to Spocznik2D:
      // Szerokosc, LiczbaStopniPrzed, LiczbaStopniZa and the two SzerDodatkowa widths. Readers
      // look values up by name, so the order of the AddValue calls does not matter.
      info.AddValue("((Spocznik2D)this.Spoczniki[0]).Szerokosc", ((GarbeLor.Spocznik2D)Spoczniki[0]).Szerokosc);
      info.AddValue("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniPrzed", ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed);
      info.AddValue("((Spocznik2D)this.Spoczniki[0]).LiczbaStopniZa", ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa);
      info.AddValue("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaPrzed", ((GarbeLor.Spocznik2D)Spoczniki[0]).SzerDodatkowaPrzed);
      info.AddValue("((Spocznik2D)this.Spoczniki[0]).SzerDodatkowaZa", ((GarbeLor.Spocznik2D)Spoczniki[0]).SzerDodatkowaZa);
      info.AddValue("((Spocznik2D)this.Spoczniki[1]).Szerokosc", ((GarbeLor.Spocznik2D)Spoczniki[1]).Szerokosc);
      info.AddValue("((Spocznik2D)this.Spoczniki[1]).LiczbaStopniPrzed", ((GarbeLor.Spocznik2D)Spoczniki[1]).LiczbaStopniPrzed);
      info.AddValue("((Spocznik2D)this.Spoczniki[1]).LiczbaStopniZa", ((GarbeLor.Spocznik2D)Spoczniki[1]).LiczbaStopniZa);
      info.AddValue("((Spocznik2D)this.Spoczniki[1]).SzerDodatkowaPrzed", ((GarbeLor.Spocznik2D)Spoczniki[1]).SzerDodatkowaPrzed);
      info.AddValue("((Spocznik2D)this.Spoczniki[1]).SzerDodatkowaZa", ((GarbeLor.Spocznik2D)Spoczniki[1]).SzerDodatkowaZa);
      info.AddValue("((Spocznik2D)this.Spoczniki[2]).Szerokosc", ((GarbeLor.Spocznik2D)Spoczniki[2]).Szerokosc);
      info.AddValue("((Spocznik2D)this.Spoczniki[2]).LiczbaStopniPrzed", ((GarbeLor.Spocznik2D)Spoczniki[2]).LiczbaStopniPrzed);
      info.AddValue("((Spocznik2D)this.Spoczniki[2]).LiczbaStopniZa", ((GarbeLor.Spocznik2D)Spoczniki[2]).LiczbaStopniZa);
      info.AddValue("((Spocznik2D)this.Spoczniki[2]).SzerDodatkowaPrzed", ((GarbeLor.Spocznik2D)Spoczniki[2]).SzerDodatkowaPrzed);
      info.AddValue("((Spocznik2D)this.Spoczniki[2]).SzerDodatkowaZa", ((GarbeLor.Spocznik2D)Spoczniki[2]).SzerDodatkowaZa);
      info.AddValue("((Spocznik2D)this.Spoczniki[3]).Szerokosc", ((GarbeLor.Spocznik2D)Spoczniki[3]).Szerokosc);
      info.AddValue("((Spocznik2D)this.Spoczniki[3]).LiczbaStopniPrzed", ((GarbeLor.Spocznik2D)Spoczniki[3]).LiczbaStopniPrzed);
      info.AddValue("((Spocznik2D)this.Spoczniki[3]).LiczbaStopniZa", ((GarbeLor.Spocznik2D)Spoczniki[3]).LiczbaStopniZa);
      info.AddValue("((Spocznik2D)this.Spoczniki[3]).SzerDodatkowaPrzed", ((GarbeLor.Spocznik2D)Spoczniki[3]).SzerDodatkowaPrzed);
      info.AddValue("((Spocznik2D)this.Spoczniki[3]).SzerDodatkowaZa", ((GarbeLor.Spocznik2D)Spoczniki[3]).SzerDodatkowaZa);

      // Each winder writes six values. On reading, five go into the Zabieg2D constructor and
      // PokazSciezke is set afterwards.
      info.AddValue("((Zabieg2D)this.Zabiegi[0]).SzerokoscStopniaZabiegowego", ((GarbeLor.Zabieg2D)Zabiegi[0]).SzerokoscStopniaZabiegowego);
      // The key says OdlegloscOdWewnPoliczka while the property read is OdstepOdWewnPoliczka. Both
      // constructors read this key spelling, so the key must stay as it is even if the property is
      // renamed.
      info.AddValue("((Zabieg2D)this.Zabiegi[0]).OdlegloscOdWewnPoliczka", ((GarbeLor.Zabieg2D)Zabiegi[0]).OdstepOdWewnPoliczka);
      info.AddValue("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniPrzed", ((GarbeLor.Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed);
      info.AddValue("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZabiegowych", ((GarbeLor.Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych);
      info.AddValue("((Zabieg2D)this.Zabiegi[0]).LiczbaStopniZa", ((GarbeLor.Zabieg2D)Zabiegi[0]).LiczbaStopniZa);
      // PokazSciezke is stored as a bool and read with GetBoolean. The Hashtable path instead
      // converts it to an int, where 1 means true.
      info.AddValue("((Zabieg2D)this.Zabiegi[0]).PokazSciezke", ((GarbeLor.Zabieg2D)Zabiegi[0]).PokazSciezke);
      info.AddValue("((Zabieg2D)this.Zabiegi[1]).SzerokoscStopniaZabiegowego", ((GarbeLor.Zabieg2D)Zabiegi[1]).SzerokoscStopniaZabiegowego);
      info.AddValue("((Zabieg2D)this.Zabiegi[1]).OdlegloscOdWewnPoliczka", ((GarbeLor.Zabieg2D)Zabiegi[1]).OdstepOdWewnPoliczka);
      info.AddValue("((Zabieg2D)this.Zabiegi[1]).LiczbaStopniPrzed", ((GarbeLor.Zabieg2D)Zabiegi[1]).LiczbaStopniPrzed);
      info.AddValue("((Zabieg2D)this.Zabiegi[1]).LiczbaStopniZabiegowych", ((GarbeLor.Zabieg2D)Zabiegi[1]).LiczbaStopniZabiegowych);
      info.AddValue("((Zabieg2D)this.Zabiegi[1]).LiczbaStopniZa", ((GarbeLor.Zabieg2D)Zabiegi[1]).LiczbaStopniZa);
      info.AddValue("((Zabieg2D)this.Zabiegi[1]).PokazSciezke", ((GarbeLor.Zabieg2D)Zabiegi[1]).PokazSciezke);
      info.AddValue("((Zabieg2D)this.Zabiegi[2]).SzerokoscStopniaZabiegowego", ((GarbeLor.Zabieg2D)Zabiegi[2]).SzerokoscStopniaZabiegowego);
      info.AddValue("((Zabieg2D)this.Zabiegi[2]).OdlegloscOdWewnPoliczka", ((GarbeLor.Zabieg2D)Zabiegi[2]).OdstepOdWewnPoliczka);
      info.AddValue("((Zabieg2D)this.Zabiegi[2]).LiczbaStopniPrzed", ((GarbeLor.Zabieg2D)Zabiegi[2]).LiczbaStopniPrzed);
      info.AddValue("((Zabieg2D)this.Zabiegi[2]).LiczbaStopniZabiegowych", ((GarbeLor.Zabieg2D)Zabiegi[2]).LiczbaStopniZabiegowych);
      info.AddValue("((Zabieg2D)this.Zabiegi[2]).LiczbaStopniZa", ((GarbeLor.Zabieg2D)Zabiegi[2]).LiczbaStopniZa);
      info.AddValue("((Zabieg2D)this.Zabiegi[2]).PokazSciezke", ((GarbeLor.Zabieg2D)Zabiegi[2]).PokazSciezke);
      info.AddValue("((Zabieg2D)this.Zabiegi[3]).SzerokoscStopniaZabiegowego", ((GarbeLor.Zabieg2D)Zabiegi[3]).SzerokoscStopniaZabiegowego);
      info.AddValue("((Zabieg2D)this.Zabiegi[3]).OdlegloscOdWewnPoliczka", ((GarbeLor.Zabieg2D)Zabiegi[3]).OdstepOdWewnPoliczka);
      info.AddValue("((Zabieg2D)this.Zabiegi[3]).LiczbaStopniPrzed", ((GarbeLor.Zabieg2D)Zabiegi[3]).LiczbaStopniPrzed);
      info.AddValue("((Zabieg2D)this.Zabiegi[3]).LiczbaStopniZabiegowych", ((GarbeLor.Zabieg2D)Zabiegi[3]).LiczbaStopniZabiegowych);
      info.AddValue("((Zabieg2D)this.Zabiegi[3]).LiczbaStopniZa", ((GarbeLor.Zabieg2D)Zabiegi[3]).LiczbaStopniZa);
      info.AddValue("((Zabieg2D)this.Zabiegi[3]).PokazSciezke", ((GarbeLor.Zabieg2D)Zabiegi[3]).PokazSciezke);
    }

    /// <summary>
    /// Recomputes the step counts of every item whenever the total LiczbaStopni changes; sender is
    /// unused and ea is passed on to OnValueChanged. The method fills four splits in turn: two
    /// landings (Spoczniki 0 and 1), landing then winder group (Spoczniki 2, Zabiegi 0), winder
    /// group then landing (Zabiegi 1, Spoczniki 3), and two winder groups (Zabiegi 2 and 3). In
    /// each split, the count written as one item's LiczbaStopniZa is also the next item's
    /// LiczbaStopniPrzed, so that shared flight is counted once when the parts add up to
    /// LiczbaStopni.
    /// </summary>
    public void Bieg2D_OnLiczbaStopniChanged_v1(object sender, EventArgs ea) {
      //methods powinno byc ok - dostosowywanie liczby stopni biegow automatycznie przy jej zmianie

      int l1 = 0, l2 = 0, l3 = 0;
      // lz4 holds the flight after the last item of a split. lz starts at four winder steps and is
      // lowered for short stairs.
      int lz4 = 0, lz = 4;  //lz - liczba stopni zabiegowych

      // Three flights for the two-landing layout, with integer division pushing the remainder to
      // the later flights: for 10 steps l1 = 3, l2 = 7 / 2 = 3, l3 = 4, and for 11 steps 3, 4, 4.
      // Since l3 takes whatever is left, the three always sum to LiczbaStopni.
      l1 = LiczbaStopni / 3;
      l2 = (LiczbaStopni - l1) / 2;
      l3 = LiczbaStopni - l1 - l2;

      ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed = l1;
      ((GarbeLor.Spocznik2D)Spoczniki[0]).LiczbaStopniZa = l2;
      ((GarbeLor.Spocznik2D)Spoczniki[1]).LiczbaStopniPrzed = l2;
      ((GarbeLor.Spocznik2D)Spoczniki[1]).LiczbaStopniZa = l3;


      // Below four steps the type is forced to the two-landing layout, and Spoczniki[2] and
      // Zabiegi[0] are not written, so they keep their previous counts.
      if (LiczbaStopni < 4) {
        TypSchodow = GarbeLor.enTypSchodow.C_SpocznikSpocznik;
      }
      else {
        if (LiczbaStopni > 6) {
          // Four winder steps come off first and the rest is split three ways. For 10: l1 = 6 / 3
          // = 2, l3 = 4 / 2 = 2, l2 = 2, giving l1 + l3 + lz + l2 = 2 + 2 + 4 + 2 = 10.
          l1 = (LiczbaStopni - lz) / 3;
          l3 = (LiczbaStopni - lz - l1) / 2;
          l2 = (LiczbaStopni - lz - l1 - l3);
        }
        else if (LiczbaStopni >= 4 && LiczbaStopni <= 6) {
          // Winder steps shrink to LiczbaStopni - 2, that is 2, 3 or 4 for 4, 5 or 6 steps,
          // leaving one step before and one after them. For 6: 1 + 1 + 4 + 0 = 6.
          lz -= 6 - LiczbaStopni;
          //dla 4 stopni l1=l3 = 1, l2=0, lz=2;
          l1 = 1;
          l2 = 0;
          l3 = 1;
        }


        ((GarbeLor.Spocznik2D)Spoczniki[2]).LiczbaStopniPrzed = l1;
        ((GarbeLor.Spocznik2D)Spoczniki[2]).LiczbaStopniZa = l3;
        ((GarbeLor.Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed = l3;
        ((GarbeLor.Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych = lz;
        ((GarbeLor.Zabieg2D)Zabiegi[0]).LiczbaStopniZa = l2;
      }

      // Restores four winder steps, since the branch above may have lowered lz.
      lz = 4;

      //wyznaczenie liczby stopni dla drugiego zabiegu
      if (LiczbaStopni < 4) {
        TypSchodow = GarbeLor.enTypSchodow.C_SpocznikSpocznik;
      }
      else {
        if (LiczbaStopni > 6) {
          // Mirror of the landing-then-winder split, with the winder group first. For 10: l3 = 6 /
          // 3 = 2, l1 = 4 / 2 = 2, lz4 = 2, so Zabiegi[1] and Spoczniki[3] give 2 + 4 + 2 + 2 =
          // 10.
          l3 = (LiczbaStopni - lz) / 3;
          l1 = (LiczbaStopni - lz - l3) / 2;
          lz4 = LiczbaStopni - lz - l3 - l1;
        }
        else if (LiczbaStopni >= 4 && LiczbaStopni <= 6) {
          // lz again becomes LiczbaStopni - 2, so 0 + lz + 1 + 1 equals LiczbaStopni for each of
          // 4, 5 and 6; for example, 6 gives 0 + 4 + 1 + 1.
          lz -= 6 - LiczbaStopni;
          //dla 5 stopni l3=0, l1=lz4=1
          l3 = 0;
          l1 = 1;
          lz4 = 1;
        }


        ((GarbeLor.Zabieg2D)Zabiegi[1]).LiczbaStopniPrzed = l3;
        ((GarbeLor.Zabieg2D)Zabiegi[1]).LiczbaStopniZabiegowych = lz;
        ((GarbeLor.Zabieg2D)Zabiegi[1]).LiczbaStopniZa = l1;

        ((GarbeLor.Spocznik2D)Spoczniki[3]).LiczbaStopniPrzed = l1;
        ((GarbeLor.Spocznik2D)Spoczniki[3]).LiczbaStopniZa = lz4;
      }

      // Two winder groups: the total is l1 + lz + l3 + lz + lz4, where l3 is shared between
      // Zabiegi[2] and Zabiegi[3]. Counts up to eight get hand-picked values; larger ones are
      // computed in the default branch.
      switch (LiczbaStopni) {
        case 3: {
            TypSchodow = GarbeLor.enTypSchodow.C_SpocznikSpocznik;
            l1 = 0;
            l3 = 0;
            lz4 = 0;
          }
          break;

        // For four steps only C_ZabiegZabieg is switched to C_SpocznikSpocznik; other types stay
        // as they are. Here lz is still 2 from the block above (4 - (6 - 4)), so the groups give 0
        // + 2 + 0 + 2 + 0 = 4.
        case 4: {
            if (TypSchodow == GarbeLor.enTypSchodow.C_ZabiegZabieg) {
              TypSchodow = GarbeLor.enTypSchodow.C_SpocznikSpocznik;
            }
            l1 = 0;
            l3 = 0;
            lz4 = 0;
          }
          break;

        // Five steps: 0 + 2 + 0 + 2 + 1 = 5. Six steps below add one to l1, giving 1 + 2 + 0 + 2 +
        // 1 = 6.
        case 5: {
            lz = 2;

            l1 = 0;
            l3 = 0;
            lz4 = 1;
          }
          break;

        case 6: {
            lz = 2;

            l1 = 1;
            l3 = 0;
            lz4 = 1;
          }
          break;
        // Seven and eight steps use three winder steps per group: 0 + 3 + 0 + 3 + 1 = 7 and 1 + 3
        // + 0 + 3 + 1 = 8.
        case 7: {
            lz = 3;
            l1 = 0;
            l3 = 0;
            lz4 = 1;
          }
          break;
        case 8: {
            lz = 3;
            l1 = 1;
            l3 = 0;
            lz4 = 1;
          }
          break;
        // Any count not listed above lands here. Eight steps go to the two winder groups before
        // the three-way split; for 12: l1 = 4 / 3 = 1, l3 = 3 / 2 = 1, lz4 = 2, so 1 + 4 + 1 + 4 +
        // 2 = 12.
        default: {
            lz = 4;
            l1 = (LiczbaStopni - 2 * lz) / 3;
            l3 = (LiczbaStopni - 2 * lz - l1) / 2;
            lz4 = LiczbaStopni - 2 * lz - l1 - l3;
          }
          break;
      }

      ((GarbeLor.Zabieg2D)Zabiegi[2]).LiczbaStopniPrzed = l1;
      ((GarbeLor.Zabieg2D)Zabiegi[2]).LiczbaStopniZabiegowych = lz;
      ((GarbeLor.Zabieg2D)Zabiegi[2]).LiczbaStopniZa = l3;

      ((GarbeLor.Zabieg2D)Zabiegi[3]).LiczbaStopniPrzed = l3;
      ((GarbeLor.Zabieg2D)Zabiegi[3]).LiczbaStopniZabiegowych = lz;
      ((GarbeLor.Zabieg2D)Zabiegi[3]).LiczbaStopniZa = lz4;


      // Runs only after every count is written, passing on the caller's ea. AktualizujPorecze and
      // AktualizujPoliczki are called after it, in that order, so they read the final counts.
      OnValueChanged(ea);

      AktualizujPorecze();
      AktualizujPoliczki();
    }
  }
}
