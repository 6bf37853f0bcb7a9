// ======================================================================
//          M O D U Ł      D A N Y C H      P R O G R A M U
// ----------------------------------------------------------------------
// Metoda śrubowa - schody                     
// ----------------------------------------------------------------------
// Menu: <Nowy element> -(GUI)> Schody2 -(GUI)> Schody_O -->>> Schody_O
// ======================================================================
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Runtime.Serialization;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_O : Schody2D, ISerializable
    {
        #region Zmienne składowe

        protected List<StopienInfo> liStopnieInfo =
            new List<GarbeLor.StopienInfo>();
        protected List<StopienInfo> liFullStopnieInfo =
            new List<GarbeLor.StopienInfo>();
        /// <summary>
        /// Riser outlines built by ObliczWspPodstopni. The list is cleared and rebuilt on every
        /// call. Entry 0 is an extra copy of the first riser rotated by KatStopnia, followed by one
        /// four-corner riser per full-step entry.
        /// </summary>
        protected List<StopienInfo> liPodstopnieInfo =
            new List<GarbeLor.StopienInfo>();
        /// <summary>
        /// Ten points, matching arrPktyWym_Gorne below. Both constructors set every slot to (0,0)
        /// before the first OnValueChanged call, so the array is fully populated from the start.
        /// </summary>
        public System.Drawing.PointF[] arrPktyWym_Dolne = new PointF[10];
        public System.Drawing.PointF[] arrPktyWym_Gorne = new PointF[10];
        /// <summary>
        /// Four corners of the flight outline set by ObliczWspBiegu: two corners of the first step
        /// and their mirror images across the Y axis.
        /// </summary>
        protected PointF[] arrWspBieg = new PointF[4];
        /// <summary>
        /// Each of these four arrays holds the four corners of an arc band. Indices 0 and 1 lie at
        /// the start angle on the inner and outer radius, and 2 and 3 at the end angle.
        /// ResetujWspElemSchodow zeroes them before every recalculation, and GetBBox reads them
        /// only for elements whose Pokaz flag is set.
        /// </summary>
        protected PointF[] arrWspPoreczWewn = new PointF[4];
        protected PointF[] arrWspPoreczZewn = new PointF[4];
        protected PointF[] arrWspPoliczekWewn = new PointF[4];
        protected PointF[] arrWspPoliczekZewn = new PointF[4];
        /// <summary>
        /// Bounding rectangle, overwritten as the last step of ObliczStopnie so it reflects the
        /// step, handrail and stringer coordinates just computed.
        /// </summary>
        public RectangleF BBox = new RectangleF(0, 0, 0, 0);
        public PointF PktZaczepieniaTekstuOpisu = new PointF(0, 0);
        public PointF PktZaczepieniaTekstuOpisu_StrGorny = new PointF(0, 0);
        public PointF PktZaczepieniaTekstuOpisu_StrDolny = new PointF(0,0);

        #endregion

        #region Metody i właściwości

        #region Zdarzenia
        // --------------------------------------- EVENTS ---------------------
        #endregion

        #region Konstruktory

        public Schody_O()
            : base()
        {
            // The handler is attached first so later ValueChanged events reach it. The direct call
            // at the end runs the one-argument OnValueChanged once at construction, after the
            // point arrays exist.
            this.ValueChanged += new EventHandler(OnValueChanged);
            for (int ii = 0; ii < 10; ii++)
            {
                // Slots are filled before OnValueChanged is called, so code run from it finds all
                // ten points in place.
                arrPktyWym_Dolne[ii] = new PointF(0f, 0f);
                arrPktyWym_Gorne[ii] = new PointF(0f, 0f);
            }
            OnValueChanged(System.EventArgs.Empty);
        }

        public Schody_O(cSchodySzablon szablon)
            : base(szablon)
        {
            // Same setup as the parameterless constructor, applied after the base constructor has
            // taken its values from szablon.
            this.ValueChanged += new EventHandler(OnValueChanged);
            for (int ii = 0; ii < 10; ii++)
            {
                arrPktyWym_Dolne[ii] = new PointF(0f, 0f);
                arrPktyWym_Gorne[ii] = new PointF(0f, 0f);
            }
            // Called last so the template-derived values set by the base constructor are in place
            // when it runs.
            OnValueChanged(System.EventArgs.Empty);
        }

        #endregion

        #region Inne metody

        /// <summary>
        /// Porównuje pola klas Schody2D z obiektu typu Schody o
        /// </summary>
        /// <param name="obj">Obiekt Schody w którym należy porównać wszystkie pola</param>
        /// <returns>Zwraca true jeżeli wszystkie pola obiektów są identyczne</returns>
        public override bool MemberwiseEquals(Schody2D obj)
        {
            // The base comparison runs first. Once it passes, obj is cast to Schody_O, so an obj
            // of another Schody2D type that passes the base check makes the cast throw
            // InvalidCastException.
            if (!base.MemberwiseEquals(obj))
                return false;
            else
            {
                // Numeric fields are compared after rounding to two decimals, so tiny float
                // differences do not count. For example, 1200.004 and 1200.001 both give 1200.00
                // and match, while 1200.004 and 1200.006 give 1200.00 and 1200.01 and differ. The
                // two boolean flags are compared exactly.
                if (Math.Round(this.PromienWewn, 2) != Math.Round(((Schody_O)obj).PromienWewn, 2))
                    return false;
                else if (Math.Round(this.PromienZewn, 2) != Math.Round(((Schody_O)obj).PromienZewn, 2))
                    return false;
                else if (Math.Round(this.SzerStopniaWachlarzowego, 2) != Math.Round(((Schody_O)obj).SzerStopniaWachlarzowego, 2))
                    return false;
                else if (Math.Round(this.OdstepOdWewnPoliczka, 2) != Math.Round(((Schody_O)obj).OdstepOdWewnPoliczka, 2))
                    return false;
                else if (Math.Round(this.KatSchodow, 2) != Math.Round(((Schody_O)obj).KatSchodow, 2))
                    return false;
                else if (Math.Round(this.KatStopnia, 2) != Math.Round(((Schody_O)obj).KatStopnia, 2))
                    return false;
                else if (Math.Round(this.InfoOdlegloscOdWewnPoliczka, 2) != Math.Round(((Schody_O)obj).InfoOdlegloscOdWewnPoliczka, 2))
                    return false;
                else if (this.PokazSciezkeBiegu != ((Schody_O)obj).PokazSciezkeBiegu)
                    return false;
                else if (this.PokazSciezkeBiegu_Info != ((Schody_O)obj).PokazSciezkeBiegu_Info)
                    return false;
            }
            // Reached only when the base comparison and every field check above agree.
            return true;
        }

        #region InterfaceIRef Members

        /// <summary>
        /// Umieszcza dane obiektu do Hashtable, w postaci charakterystyczne dla
        /// danego obiektu
        /// </summary>
        /// <param name="HT">Hashtable w jednym z wpisów którego należy utworzyć referencje</param>
        protected override void UtworzHashTablezDanymiObiektu(ref Hashtable HT)
        {
            // Base entries go in first. Hashtable.Add throws ArgumentException on a repeated key,
            // so no key below may match one the base method adds, and each key may appear only
            // once.
            base.UtworzHashTablezDanymiObiektu(ref HT);
            HT.Add("this.KierunekBiegu", KierunekBiegu);
            HT.Add("this.KrawedzBazowa", KrawedzBazowa);
            HT.Add("this.BlokadaDanych", BlokadaDanych);
            HT.Add("this.PromienWewn", PromienWewn);
            HT.Add("this.SzerStopniaWachlarzowego", SzerStopniaWachlarzowego);
            // The key reads OdlegloscOdWewnPoliczka while the value is OdstepOdWewnPoliczka;
            // anything reading the table must use the key exactly as written here.
            HT.Add("this.OdlegloscOdWewnPoliczka", OdstepOdWewnPoliczka);
            HT.Add("this.LiniePrzekroju.KatDoPktuBazowego", LiniePrzekroju.KatDoPktuBazowego);
            // Likewise, the key names Opis.Tekst but the value comes from Opis.Etykieta.
            HT.Add("this.Opis.Tekst.KatDoPktuBazowego", this.Opis.Etykieta.KatDoPktuBazowego);
            HT.Add("this.InfoOdlegloscOdWewnPoliczka", InfoOdlegloscOdWewnPoliczka);
            HT.Add("this.PokazSciezkeBiegu", PokazSciezkeBiegu);
            HT.Add("this.PokazSciezkeBiegu_Info", PokazSciezkeBiegu_Info);
            HT.Add("this.KatCalkowityElemSchodow", KatCalkowityElemSchodow);
            HT.Add("this.KatWystawaniaPoreczyPoliczkow_Dolny", KatWystawaniaPoreczyPoliczkow_Dolny);
            HT.Add("this.KatWystawaniaPoreczyPoliczkow_Gorny", KatWystawaniaPoreczyPoliczkow_Gorny);
            HT.Add("this.WylaczNumerOstatniegoStopnia", WylaczNumerOstatniegoStopnia);
        }

        #endregion

        /// <summary>
        /// Funkcja oblicza BBox obiektu i zwraca jako RectangleF
        /// </summary>
        /// <returns></returns>
        protected RectangleF GetBBox()
        {
            // najpierw współrzędne stopni
            PointF UpLeft = new PointF((float)StopnieInfo[0].Wspolrzedne[0].X, (float)StopnieInfo[0].Wspolrzedne[0].Y);
            // Both extreme points start at corner 0 of the first step; an empty StopnieInfo throws
            // ArgumentOutOfRangeException before the box is built.
            PointF LoRight = new PointF((float)StopnieInfo[0].Wspolrzedne[0].X, (float)StopnieInfo[0].Wspolrzedne[0].Y);

            // The loop stops at Count - 1, so the last entry of StopnieInfo does not widen the
            // box. With a single step the loop body never runs.
            for (int ii = 0; ii < this.StopnieInfo.Count - 1; ii++)
            {
                // Every step contributes four corners, and each corner widens the min/max pair.
                for (int jj = 0; jj < 4; jj++)
                {
                    UpLeft.X = UpLeft.X < (float)StopnieInfo[ii].Wspolrzedne[jj].X ? UpLeft.X : (float)StopnieInfo[ii].Wspolrzedne[jj].X;
                    UpLeft.Y = UpLeft.Y < (float)StopnieInfo[ii].Wspolrzedne[jj].Y ? UpLeft.Y : (float)StopnieInfo[ii].Wspolrzedne[jj].Y;
                    LoRight.X = LoRight.X > (float)StopnieInfo[ii].Wspolrzedne[jj].X ? LoRight.X : (float)StopnieInfo[ii].Wspolrzedne[jj].X;
                    LoRight.Y = LoRight.Y > (float)StopnieInfo[ii].Wspolrzedne[jj].Y ? LoRight.Y : (float)StopnieInfo[ii].Wspolrzedne[jj].Y;
                }
            }
            // Coordinates are centred on the origin, where angle 180 maps to (0, PromienZewn), and
            // the stair arc is always centred on 180. The box is therefore made to reach x = 0 and
            // y = PromienZewn. Example: KatSchodow 180 runs from 90 to 270 degrees, passing (0,
            // PromienZewn).
            UpLeft.X = UpLeft.X < 0 ? UpLeft.X : 0;
            UpLeft.Y = UpLeft.Y < this.PromienZewn ? UpLeft.Y : this.PromienZewn;
            LoRight.Y = LoRight.Y > this.PromienZewn ? LoRight.Y : this.PromienZewn;

            // Above 180 degrees the arc passes 90 and 270, the points (-r, 0) and (r, 0), so the
            // box is widened to ±PromienZewn. For example, KatSchodow 270 spans 45 to 315.
            if (this.KatSchodow > 180)
            {
                UpLeft.X = UpLeft.X < -this.PromienZewn ? UpLeft.X : -this.PromienZewn;
                LoRight.X = LoRight.X > this.PromienZewn ? LoRight.X : this.PromienZewn;
            }

            // teraz współrzędne poręczy wewnętrznej
            if (this.Porecze.PoreczeCollection[1].Pokaz)
            {
                for (int ii = 0; ii < this.arrWspPoreczWewn.Length; ii++)
                {
                    UpLeft.X = UpLeft.X < arrWspPoreczWewn[ii].X ? UpLeft.X : arrWspPoreczWewn[ii].X;
                    UpLeft.Y = UpLeft.Y < arrWspPoreczWewn[ii].Y ? UpLeft.Y : arrWspPoreczWewn[ii].Y;
                    LoRight.X = LoRight.X > arrWspPoreczWewn[ii].X ? LoRight.X : arrWspPoreczWewn[ii].X;
                    LoRight.Y = LoRight.Y > arrWspPoreczWewn[ii].Y ? LoRight.Y : arrWspPoreczWewn[ii].Y;
                }

                // Radial extent of the inner handrail band: its axis radius plus or minus half the
                // grip thickness of handrail 0, matching the corner radii in ObliczWspPoreczy.
                float minr = this.PromienWewn + this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej - this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f;
                float maxr = this.PromienWewn + this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej + this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f;
                // The arc midpoint at 180 degrees lies at (0, r), so the band's radii bound Y
                // directly.
                UpLeft.Y = UpLeft.Y < minr ? UpLeft.Y : minr;
                LoRight.Y = LoRight.Y > maxr ? LoRight.Y : maxr;
                // porWewn_katStart and porWewn_katEnd come from the ObliczWspPoreczy run just
                // before. They are stored before wrapping, so an end above 360 still passes this
                // test. Crossing 90 or 270 puts the band at x = -r or x = +r.
                if (this.porWewn_katStart < 90) UpLeft.X = UpLeft.X < -maxr ? UpLeft.X : -maxr;
                if (this.porWewn_katEnd > 270) LoRight.X = LoRight.X > maxr ? LoRight.X : maxr;
            }

            // teraz współrzędne poręczy zewnętrznej
            if (this.Porecze.PoreczeCollection[0].Pokaz)
            {
                // Same widening for the outer handrail, whose axis lies OdstepOsiOdKrawLewej
                // inside PromienZewn.
                for (int ii = 0; ii < this.arrWspPoreczZewn.Length; ii++)
                {
                    UpLeft.X = UpLeft.X < arrWspPoreczZewn[ii].X ? UpLeft.X : arrWspPoreczZewn[ii].X;
                    UpLeft.Y = UpLeft.Y < arrWspPoreczZewn[ii].Y ? UpLeft.Y : arrWspPoreczZewn[ii].Y;
                    LoRight.X = LoRight.X > arrWspPoreczZewn[ii].X ? LoRight.X : arrWspPoreczZewn[ii].X;
                    LoRight.Y = LoRight.Y > arrWspPoreczZewn[ii].Y ? LoRight.Y : arrWspPoreczZewn[ii].Y;
                }

                // Radii of the outer handrail band. For example, PromienZewn 1000, offset 50 and
                // grip 40 give 930 to 970.
                float minr = this.PromienZewn - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej - this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f;
                float maxr = this.PromienZewn - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej + this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f;
                UpLeft.Y = UpLeft.Y < minr ? UpLeft.Y : minr;
                LoRight.Y = LoRight.Y > maxr ? LoRight.Y : maxr;
                // Same quadrant test as for the inner handrail, using the angles stored for the
                // outer one.
                if (this.porZewn_katStart < 90) UpLeft.X = UpLeft.X < -maxr ? UpLeft.X : -maxr;
                if (this.porZewn_katEnd > 270) LoRight.X = LoRight.X > maxr ? LoRight.X : maxr;
            }

            // teraz współrzędne policzka wewnętrznego
            if (this.Policzki.PoliczkiCollection[1].Pokaz)
            {
                // The inner stringer band is bounded the same way. Its radii use the thickness of
                // stringer 0, as ObliczWspPoliczkow does for its corners.
                for (int ii = 0; ii < this.arrWspPoliczekWewn.Length; ii++)
                {
                    UpLeft.X = UpLeft.X < arrWspPoliczekWewn[ii].X ? UpLeft.X : arrWspPoliczekWewn[ii].X;
                    UpLeft.Y = UpLeft.Y < arrWspPoliczekWewn[ii].Y ? UpLeft.Y : arrWspPoliczekWewn[ii].Y;
                    LoRight.X = LoRight.X > arrWspPoliczekWewn[ii].X ? LoRight.X : arrWspPoliczekWewn[ii].X;
                    LoRight.Y = LoRight.Y > arrWspPoliczekWewn[ii].Y ? LoRight.Y : arrWspPoliczekWewn[ii].Y;
                }

                float minr = this.PromienWewn + this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn - this.Policzki.PoliczkiCollection[0].Grubosc / 2.0f;
                float maxr = this.PromienWewn + this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn + this.Policzki.PoliczkiCollection[0].Grubosc / 2.0f;
                UpLeft.Y = UpLeft.Y < minr ? UpLeft.Y : minr;
                LoRight.Y = LoRight.Y > maxr ? LoRight.Y : maxr;

                if (this.polWewn_katStart < 90) UpLeft.X = UpLeft.X < -maxr ? UpLeft.X : -maxr;
                if (this.polWewn_katEnd > 270) LoRight.X = LoRight.X > maxr ? LoRight.X : maxr;
            }

            // teraz współrzędne policzka zewnętrznego
            if (this.Policzki.PoliczkiCollection[0].Pokaz)
            {
                for (int ii = 0; ii < this.arrWspPoliczekZewn.Length; ii++)
                {
                    UpLeft.X = UpLeft.X < arrWspPoliczekZewn[ii].X ? UpLeft.X : arrWspPoliczekZewn[ii].X;
                    UpLeft.Y = UpLeft.Y < arrWspPoliczekZewn[ii].Y ? UpLeft.Y : arrWspPoliczekZewn[ii].Y;
                    LoRight.X = LoRight.X > arrWspPoliczekZewn[ii].X ? LoRight.X : arrWspPoliczekZewn[ii].X;
                    LoRight.Y = LoRight.Y > arrWspPoliczekZewn[ii].Y ? LoRight.Y : arrWspPoliczekZewn[ii].Y;
                }

                // Outer stringer radii. For example, PromienZewn 1000, OdstepOsiOdKrawZewn 20 and
                // Grubosc 40 give 960 to 1000.
                float minr = this.PromienZewn - this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn - this.Policzki.PoliczkiCollection[0].Grubosc / 2.0f;
                float maxr = this.PromienZewn - this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn + this.Policzki.PoliczkiCollection[0].Grubosc / 2.0f;
                UpLeft.Y = UpLeft.Y < minr ? UpLeft.Y : minr;
                LoRight.Y = LoRight.Y > maxr ? LoRight.Y : maxr;
                if (this.polZewn_katStart < 90) UpLeft.X = UpLeft.X < -maxr ? UpLeft.X : -maxr;
                if (this.polZewn_katEnd > 270) LoRight.X = LoRight.X > maxr ? LoRight.X : maxr;
            }
            // Width and height come from the extremes, so the rectangle spans from the smallest to
            // the largest X and Y collected above.
            RectangleF wynik = new RectangleF(UpLeft.X, UpLeft.Y, LoRight.X - UpLeft.X, LoRight.Y - UpLeft.Y);
            return wynik;
        }


        #endregion

        #region Obliczenia

        /// <summary>
        /// Obliczenie współrzędnych stopni
        /// </summary>
        public override void ObliczStopnie()
        {
            // dziedziczone funkcje obliczania współrzędnych wszystkich stopni
            base.ObliczStopnie();
            // Order matters. base.ObliczStopnie produces StopnieInfo, which the step, full-step
            // and riser coordinates build on. ObliczWspElemSchodow sets the element arrays and the
            // katStart/katEnd angles that GetBBox reads, so BBox must come last.
            ObliczWspStopni();
            // Called with StopnieInfo alone; ObliczWspPodstopni uses the four-argument overload to
            // get its two variants.
            ObliczWspFullStopni(StopnieInfo); // obliczam współrzędne pełnego stopnia (dla stopni standardowych jak 
            // i wachlarzowych)
            ObliczWspPodstopni();
            ObliczWspElemSchodow();
            BBox = GetBBox();
        }

        private void ObliczWspPodstopni()
        {
            // Riser thickness and nosing both come from the first flight, Biegi[0], and are
            // applied to every riser.
            float gr = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            float no = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            // Two full-step outlines are computed, with last argument no + gr and no respectively;
            // the riser is taken between the two results. For example, nosing 30 and thickness 20
            // give arguments 50 and 30.
            List<StopienInfo> liFact = ObliczWspFullStopni(StopnieInfo, 0, 0, no + gr);
            List<StopienInfo> liNot = ObliczWspFullStopni(StopnieInfo, 0, 0, no);

            // wstawiam dla pierwszego elementu wspolrzedne podstopnicy liczone normalnie z pominięciem noska
            this.liPodstopnieInfo.Clear();
            // liNot is read at each index of liFact, so it needs at least as many entries. Corners
            // 0 and 3 come from liNot's corners 1 and 2, and corners 1 and 2 from liFact's,
            // closing a four-corner outline.
            for (int ii = 0; ii < liFact.Count; ii++)
            {
                // Each riser keeps the number of the step it was built from.
                StopienInfo SI = new StopienInfo(liFact[ii].NumStopnia, 4);
                SI.Wspolrzedne[0].X = liNot[ii].Wspolrzedne[1].X;
                SI.Wspolrzedne[0].Y = liNot[ii].Wspolrzedne[1].Y;
                SI.Wspolrzedne[1].X = liFact[ii].Wspolrzedne[1].X;
                SI.Wspolrzedne[1].Y = liFact[ii].Wspolrzedne[1].Y;
                SI.Wspolrzedne[2].X = liFact[ii].Wspolrzedne[2].X;
                SI.Wspolrzedne[2].Y = liFact[ii].Wspolrzedne[2].Y;
                SI.Wspolrzedne[3].X = liNot[ii].Wspolrzedne[2].X;
                SI.Wspolrzedne[3].Y = liNot[ii].Wspolrzedne[2].Y;
                liPodstopnieInfo.Add(SI);
            }

            // The first riser is copied, rotated by KatStopnia degrees about the origin, and
            // placed in front of the list with step number 1; for example, KatStopnia 15 turns it
            // 15 degrees. Indexing [0] throws if no riser was built.
            float angle = this.KatStopnia;
            Matrix mtrx = new Matrix();
            mtrx.RotateAt(angle, new PointF(0, 0));
            // The path only carries the three connected lines so that Transform can apply the
            // rotation; its PathPoints are read back as the four rotated corners.
            GraphicsPath GP = new GraphicsPath();
            PointF p1; p1 = new PointF();
            PointF p2; p2 = new PointF();
            p1 = new PointF((float)liPodstopnieInfo[0].Wspolrzedne[0].X, (float)liPodstopnieInfo[0].Wspolrzedne[0].Y);
            p2 = new PointF((float)liPodstopnieInfo[0].Wspolrzedne[1].X, (float)liPodstopnieInfo[0].Wspolrzedne[1].Y);
            GP.AddLine(p1, p2);
            p1 = new PointF((float)liPodstopnieInfo[0].Wspolrzedne[1].X, (float)liPodstopnieInfo[0].Wspolrzedne[1].Y);
            p2 = new PointF((float)liPodstopnieInfo[0].Wspolrzedne[2].X, (float)liPodstopnieInfo[0].Wspolrzedne[2].Y);
            GP.AddLine(p1, p2);
            p1 = new PointF((float)liPodstopnieInfo[0].Wspolrzedne[2].X, (float)liPodstopnieInfo[0].Wspolrzedne[2].Y);
            p2 = new PointF((float)liPodstopnieInfo[0].Wspolrzedne[3].X, (float)liPodstopnieInfo[0].Wspolrzedne[3].Y);
            GP.AddLine(p1, p2);
            GP.CloseFigure();
            GP.Transform(mtrx);
            StopienInfo myclass = new StopienInfo(1, 4);
            myclass.Wspolrzedne[0].X = GP.PathPoints[0].X;
            myclass.Wspolrzedne[0].Y = GP.PathPoints[0].Y;
            myclass.Wspolrzedne[1].X = GP.PathPoints[1].X;
            myclass.Wspolrzedne[1].Y = GP.PathPoints[1].Y;
            myclass.Wspolrzedne[2].X = GP.PathPoints[2].X;
            myclass.Wspolrzedne[2].Y = GP.PathPoints[2].Y;
            myclass.Wspolrzedne[3].X = GP.PathPoints[3].X;
            myclass.Wspolrzedne[3].Y = GP.PathPoints[3].Y;
            // Inserted at index 0, so every riser built above moves up one position.
            liPodstopnieInfo.Insert(0, myclass);
        }

        private void ResetujWspElemSchodow()
        {
            // Zeroing before each recalculation means an element hidden by Pokaz keeps (0,0)
            // instead of corners left over from an earlier run.
            for (int ii = 0, no = 4; ii < no; ii++)
            {
                arrWspBieg[ii] = new PointF(0, 0);
                arrWspPoreczWewn[ii] = new PointF(0, 0);
                arrWspPoreczZewn[ii] = new PointF(0, 0);
                arrWspPoliczekWewn[ii] = new PointF(0, 0);
                arrWspPoliczekZewn[ii] = new PointF(0, 0);
            }
        }

        protected void ObliczWspElemSchodow()
        {
            // Reset comes first, then the flight, handrails and stringers; the last two also store
            // the start and end angles that GetBBox uses.
            ResetujWspElemSchodow();
            ObliczWspBiegu();
            ObliczWspPoreczy();
            ObliczWspPoliczkow();
        }

        protected void ObliczWspBiegu()
        {
            // Uses corners 0 and 3 of the first step and mirrors them across the Y axis; for
            // example, (-120, 400) gives (120, 400). Throws if StopnieInfo is empty.
            arrWspBieg[0] = new PointF((float)StopnieInfo[0].Wspolrzedne[0].X, (float)StopnieInfo[0].Wspolrzedne[0].Y);
            arrWspBieg[1] = new PointF((float)StopnieInfo[0].Wspolrzedne[3].X, (float)StopnieInfo[0].Wspolrzedne[3].Y);
            arrWspBieg[2] = new PointF(-arrWspBieg[0].X, arrWspBieg[0].Y);
            arrWspBieg[3] = new PointF(-arrWspBieg[1].X, arrWspBieg[1].Y);
        }

        // Obliczenie wpsółrzędnych porręczy
        protected void ObliczWspPoreczy()
        {
            // skala is fixed at 1, so it cancels out of the arc conversions below.
            float startpi = 0;
            float endpi = 0;
            float startp = 0;
            float endp = 0;
            float skala = 1;
            float katelem = this.KatSchodow;
            float kat = 0;
            float r = 0;
            if (Porecze.PoreczeCollection[0].Pokaz)
            {
                // endp first holds the outer radius of the handrail band, used only to turn
                // overhang lengths into angles.
                endp = PromienZewn - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f;
                // Converts arc length to degrees at that radius: angle = length × 180 / (π × r).
                // For example, an overhang of 100 at radius 1000 gives about 5.73 degrees.
                startp = this.Porecze.PoreczeCollection[0].WystepPozaKrawDolna 
                    * skala * 180.0f / ((float)Math.PI * endp * skala);
                endp = this.Porecze.PoreczeCollection[0].WystepPozaKrawGorna 
                    * skala * 180.0f / ((float)Math.PI * endp * skala);
                startpi = startp;
                endpi = endp;
                // The stair arc is centred on 180 degrees: it starts at (360 - KatSchodow) / 2 and
                // ends KatSchodow later. With KatSchodow 180 and both overhangs at 5.73 degrees,
                // start is 84.27 and end is 275.73. Both are stored in fields before the wrap
                // below.
                startp = porZewn_katStart = (360.0f - katelem) / 2.0f - startpi;
                endp = porZewn_katEnd = (360.0f - katelem) / 2.0f + katelem + endpi;
                // Only the local end is folded back into 0–360. A start pushed below 0 by a large
                // overhang stays negative and falls into the first branch, where sin and cos still
                // give the right point.
                endp = endp > 360.0f ? endp - 360.0f : endp;

                for (int ii = 0; ii < 4; ii++)
                {
                    // Indices 0 and 1 sit at the start angle, 2 and 3 at the end angle. Even
                    // indices use the inner edge radius and odd ones the outer: the axis radius
                    // minus or plus half the grip.
                    if (ii == 0) { kat = startp; r = this.PromienZewn - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f; }
                    if (ii == 1) { kat = startp; r = this.PromienZewn - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f; }
                    if (ii == 2) { kat = endp; r = this.PromienZewn - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f; }
                    if (ii == 3) { kat = endp; r = this.PromienZewn - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f; }

                    // All four branches reduce to X = -r·sin(kat), Y = -r·cos(kat), so 0 degrees
                    // is (0, -r), 90 is (-r, 0), 180 is (0, r) and 270 is (r, 0). An angle above
                    // 360 matches no branch, and that corner stays (0,0) from the reset.
                    if (kat < 90.0f)
                    {
                        arrWspPoreczZewn[ii].X = -r * (float)Math.Sin(((double)kat * Math.PI) / 180.0);
                        arrWspPoreczZewn[ii].Y = -r * (float)Math.Cos(((double)kat * Math.PI) / 180.0);
                    }
                    else if (kat >= 90.0f && kat < 180.0f)
                    {
                        arrWspPoreczZewn[ii].X = -r * (float)Math.Cos((((double)kat - 90.0) * Math.PI) / 180.0);
                        arrWspPoreczZewn[ii].Y = r * (float)Math.Sin((((double)kat - 90.0) * Math.PI) / 180.0);
                    }
                    else if (kat >= 180.0f && kat < 270.0f)
                    {
                        arrWspPoreczZewn[ii].X = r * (float)Math.Sin((((double)kat - 180.0) * Math.PI) / 180.0);
                        arrWspPoreczZewn[ii].Y = r * (float)Math.Cos((((double)kat - 180.0) * Math.PI) / 180.0);
                    }
                    else if (kat >= 270.0f && kat <= 360.0f)
                    {
                        // Example: kat 275.73 and r 970 give X = 970·cos 5.73 ≈ 965.2 and Y =
                        // -970·sin 5.73 ≈ -96.8.
                        arrWspPoreczZewn[ii].X = r * (float)Math.Cos((((double)kat - 270.0) * Math.PI) / 180.0);
                        arrWspPoreczZewn[ii].Y = -r * (float)Math.Sin((((double)kat - 270.0) * Math.PI) / 180.0);
                    }
                }
            }
            // The inner handrail follows the same steps, with its axis OdstepOsiOdKrawPrawej
            // outside PromienWewn; the conversion radius uses handrail 1's grip thickness.
            if (Porecze.PoreczeCollection[1].Pokaz)
            {
                endp = PromienWewn + this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej + Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2.0f;
                startp = this.Porecze.PoreczeCollection[1].WystepPozaKrawDolna 
                    * skala * 180.0f / ((float)Math.PI * endp * skala);
                endp = this.Porecze.PoreczeCollection[1].WystepPozaKrawGorna 
                    * skala * 180.0f / ((float)Math.PI * endp * skala);
                startpi = startp;
                endpi = endp;

                // Same centring as for the outer handrail. Because the conversion divides by the
                // smaller inner radius, the same overhang length gives a larger angle; for
                // example, 100 at radius 300 is about 19.1 degrees.
                startp = porWewn_katStart = (360.0f - katelem) / 2.0f - startpi; 
                endp = porWewn_katEnd = (360.0f - katelem) / 2.0f + katelem + endpi;
                endp = endp > 360.0f ? endp - 360.0f : endp;

                for (int ii = 0; ii < 4; ii++)
                {
                    // Corner radii here use the grip thickness of handrail 0, as GetBBox does for
                    // this band.
                    if (ii == 0) { kat = startp; r = this.PromienWewn + this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f; }
                    if (ii == 1) { kat = startp; r = this.PromienWewn + this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f; }
                    if (ii == 2) { kat = endp; r = this.PromienWewn + this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej - Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f; }
                    if (ii == 3) { kat = endp; r = this.PromienWewn + this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej + Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2.0f; }

                    if (kat < 90.0f)
                    {
                        arrWspPoreczWewn[ii].X = -r * (float)Math.Sin(((double)kat * Math.PI) / 180.0);
                        arrWspPoreczWewn[ii].Y = -r * (float)Math.Cos(((double)kat * Math.PI) / 180.0);
                    }
                    else if (kat >= 90.0f && kat < 180.0f)
                    {
                        arrWspPoreczWewn[ii].X = -r * (float)Math.Cos((((double)kat - 90.0) * Math.PI) / 180.0);
                        arrWspPoreczWewn[ii].Y = r * (float)Math.Sin((((double)kat - 90.0) * Math.PI) / 180.0);
                    }
                    else if (kat >= 180.0f && kat < 270.0f)
                    {
                        arrWspPoreczWewn[ii].X = r * (float)Math.Sin((((double)kat - 180.0) * Math.PI) / 180.0);
                        arrWspPoreczWewn[ii].Y = r * (float)Math.Cos((((double)kat - 180.0) * Math.PI) / 180.0);
                    }
                    else if (kat >= 270.0f && kat <= 360.0f)
                    {
                        arrWspPoreczWewn[ii].X = r * (float)Math.Cos((((double)kat - 270.0) * Math.PI) / 180.0);
                        arrWspPoreczWewn[ii].Y = -r * (float)Math.Sin((((double)kat - 270.0) * Math.PI) / 180.0);
                    }
                }
            }
        }

        // Obliczenie pozycji policzków
        protected void ObliczWspPoliczkow()
        {
            // Same arc-band construction as ObliczWspPoreczy, applied to stringers. Grubosc takes
            // the place of the grip thickness, and WystepDolny that of the lower overhang.
            float startpi = 0;
            float endpi = 0;
            float startp = 0;
            float endp = 0;
            float skala = 1;
            float katelem = this.KatSchodow;
            float kat = 0;
            float r = 0;
            if (Policzki.PoliczkiCollection[0].Pokaz)
            {
                // Outer stringer radius for the angle conversion; its axis lies
                // OdstepOsiOdKrawZewn inside PromienZewn.
                endp = PromienZewn - this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn + Policzki.PoliczkiCollection[0].Grubosc / 2.0f;
                startp = this.Policzki.PoliczkiCollection[0].WystepDolny
                    * skala * 180.0f / ((float)Math.PI * endp * skala);
                endp = this.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna
                    * skala * 180.0f / ((float)Math.PI * endp * skala);
                startpi = startp;
                endpi = endp;
                // The results go into polZewn_katStart and polZewn_katEnd before the end is
                // wrapped, which GetBBox relies on for its 90/270 checks.
                startp = polZewn_katStart = (360.0f - katelem) / 2.0f - startpi;
                endp = polZewn_katEnd = (360.0f - katelem) / 2.0f + katelem + endpi;
                endp = endp > 360.0f ? endp - 360.0f : endp;

                for (int ii = 0; ii < 4; ii++)
                {
                    // Even indices lie on the inner edge and odd on the outer; 0 and 1 are at the
                    // start angle, 2 and 3 at the end.
                    if (ii == 0) { kat = startp; r = this.PromienZewn - this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn - Policzki.PoliczkiCollection[0].Grubosc / 2.0f; }
                    if (ii == 1) { kat = startp; r = this.PromienZewn - this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn + Policzki.PoliczkiCollection[0].Grubosc / 2.0f; }
                    if (ii == 2) { kat = endp; r = this.PromienZewn - this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn - Policzki.PoliczkiCollection[0].Grubosc / 2.0f; }
                    if (ii == 3) { kat = endp; r = this.PromienZewn - this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn + Policzki.PoliczkiCollection[0].Grubosc / 2.0f; }

                    // Same polar mapping as for the handrails: (-r·sin kat, -r·cos kat) in every
                    // branch.
                    if (kat < 90.0f)
                    {
                        arrWspPoliczekZewn[ii].X = -r * (float)Math.Sin(((double)kat * Math.PI) / 180.0);
                        arrWspPoliczekZewn[ii].Y = -r * (float)Math.Cos(((double)kat * Math.PI) / 180.0);
                    }
                    else if (kat >= 90.0f && kat < 180.0f)
                    {
                        arrWspPoliczekZewn[ii].X = -r * (float)Math.Cos((((double)kat - 90.0) * Math.PI) / 180.0);
                        arrWspPoliczekZewn[ii].Y = r * (float)Math.Sin((((double)kat - 90.0) * Math.PI) / 180.0);
                    }
                    else if (kat >= 180.0f && kat < 270.0f)
                    {
                        arrWspPoliczekZewn[ii].X = r * (float)Math.Sin((((double)kat - 180.0) * Math.PI) / 180.0);
                        arrWspPoliczekZewn[ii].Y = r * (float)Math.Cos((((double)kat - 180.0) * Math.PI) / 180.0);
                    }
                    else if (kat >= 270.0f && kat <= 360.0f)
                    {
                        arrWspPoliczekZewn[ii].X = r * (float)Math.Cos((((double)kat - 270.0) * Math.PI) / 180.0);
                        arrWspPoliczekZewn[ii].Y = -r * (float)Math.Sin((((double)kat - 270.0) * Math.PI) / 180.0);
                    }
                }
            }
            if (Policzki.PoliczkiCollection[1].Pokaz)
            {
                // The inner stringer's axis lies OdstepOsiOdKrawWewn outside PromienWewn; the
                // conversion radius uses stringer 1's Grubosc.
                endp = PromienWewn + Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn + Policzki.PoliczkiCollection[1].Grubosc / 2.0f;
                startp = this.Policzki.PoliczkiCollection[1].WystepDolny
                    * skala * 180.0f / ((float)Math.PI * endp * skala);
                endp = this.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna
                    * skala * 180.0f / ((float)Math.PI * endp * skala);
                startpi = startp;
                endpi = endp;
                // Stored before the wrap, so polWewn_katEnd may exceed 360.
                startp = polWewn_katStart = (360.0f - katelem) / 2.0f - startpi;
                endp = polWewn_katEnd = (360.0f - katelem) / 2.0f + katelem + endpi;
                endp = endp > 360.0f ? endp - 360.0f : endp;

                for (int ii = 0; ii < 4; ii++)
                {
                    // Corner radii use stringer 0's Grubosc, matching the inner stringer band in
                    // GetBBox.
                    if (ii == 0) { kat = startp; r = this.PromienWewn + this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn - Policzki.PoliczkiCollection[0].Grubosc / 2.0f; }
                    if (ii == 1) { kat = startp; r = this.PromienWewn + this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn + Policzki.PoliczkiCollection[0].Grubosc / 2.0f; }
                    if (ii == 2) { kat = endp; r = this.PromienWewn + this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn - Policzki.PoliczkiCollection[0].Grubosc / 2.0f; }
                    if (ii == 3) { kat = endp; r = this.PromienWewn + this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn + Policzki.PoliczkiCollection[0].Grubosc / 2.0f; }

                    // Example: kat 84.27 and r 300 give X ≈ -298.5 and Y ≈ -29.9.
                    if (kat < 90.0f)
                    {
                        arrWspPoliczekWewn[ii].X = -r * (float)Math.Sin(((double)kat * Math.PI) / 180.0);
                        arrWspPoliczekWewn[ii].Y = -r * (float)Math.Cos(((double)kat * Math.PI) / 180.0);
                    }
                    else if (kat >= 90.0f && kat < 180.0f)
                    {
                        arrWspPoliczekWewn[ii].X = -r * (float)Math.Cos((((double)kat - 90.0) * Math.PI) / 180.0);
                        arrWspPoliczekWewn[ii].Y = r * (float)Math.Sin((((double)kat - 90.0) * Math.PI) / 180.0);
                    }
                    else if (kat >= 180.0f && kat < 270.0f)
                    {
                        arrWspPoliczekWewn[ii].X = r * (float)Math.Sin((((double)kat - 180.0) * Math.PI) / 180.0);
                        arrWspPoliczekWewn[ii].Y = r * (float)Math.Cos((((double)kat - 180.0) * Math.PI) / 180.0);
                    }
                    else if (kat >= 270.0f && kat <= 360.0f)
                    {
                        arrWspPoliczekWewn[ii].X = r * (float)Math.Cos((((double)kat - 270.0) * Math.PI) / 180.0);
                        arrWspPoliczekWewn[ii].Y = -r * (float)Math.Sin((((double)kat - 270.0) * Math.PI) / 180.0);
                    }
                }
            }
        }
        #endregion  // Obliczenia

        #endregion  // Metody i właściwości
    }
}
