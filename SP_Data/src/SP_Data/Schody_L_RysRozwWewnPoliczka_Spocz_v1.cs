/*
 * Builds a flat, unfolded view of one stringer of the L-shaped stair around its landing, and
 * either draws it on a System.Drawing canvas or stores its outline as a fragment in class fields.
 * RysujRozwWewnPoliczka_Spocz_v1 takes the real size from GetDrawingSize_RozwWewnPoliczka_Spocz,
 * fits it to the client area as scale s, and lays out as rectangles the treads of the flight
 * before the landing, the landing tread and the treads of the flight after it, stepping back from
 * one box corner. From the first and last tread of each flight it builds the upper edge line and,
 * offset by the stringer height, the lower edge line. With indexFragmPol -1 it draws treads,
 * risers, edges, dimension lines and a dashed split line. With 0, 1 or 4 it fills the liPol lists
 * with one side of the split or the whole board, moved to a local origin. It also writes
 * Podglad.WspSkaliPodgladu, Podglad.ptBlockInsertionPoint, minPt and maxPt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RaldeRio.Cad2d;
using GarbeLor;


namespace SP_Data
{

    /// <summary>
    /// Klasa reprezentujca schody  o konstrukcj stringerow jednostronnych w kszta卢cie litery "L"
    /// </summary>
    public partial class Schody_L : Schody2D, System.Runtime.Serialization.ISerializable
    {
        #region metody wywolywane z programu SchodyCAD
        /// <summary>
        /// Returns the size pair from GetDrawingSize_RozwWewnPoliczka_Spocz on both exits. An
        /// indexFragmPol of -1 means draw on grx. Any other value stops all tread drawing, and 0, 1
        /// and 4 fill the fragment lists instead. All coordinates are computed as for a
        /// right-turning flight; a left-turning one differs only by the mirror transform.
        /// </summary>
        protected SizeF[] RysujRozwWewnPoliczka_Spocz_v1(Rectangle ClientRectangle, Graphics grx, int indexFragmPol)
        {
            SizeF[] wielkRys = new SizeF[2]; // wielkosci - 0 obrys rzeczywisty, 1 obrys po skalowaniu
            PointF ptPomoc;
            
            //wymiary obszaru roboczego
            int width = ClientRectangle.Width - 2;
            int height;
            if (TrybRysowania == enTrybRysowania.Print)
                height = ClientRectangle.Height - 2;
            else
                height = ClientRectangle.Height - PreviewFormToolbarHeight - 2;

            //ustawienie ukladu wspolrzednych
            UstawUkladWspolrz(ClientRectangle, grx);
            // For a left-hand flight the picture is mirrored about the vertical axis: translate
            // by width, then flip X. All later coordinates are written as for a right-hand flight.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                grx.TranslateTransform(width, 0);
                grx.ScaleTransform(-1, 1);
            }
        
            // Stringer data come from entry 1 of Policzki.PoliczkiCollection and landing data from
            // Spoczniki[0]. All tread sizes come from Biegi[0], so both flights drawn here use the
            // first flight's tread dimensions.
            int indexPoliczka = 1;
            int indexSpocz = 0; // indeks odpowiedniego spoczniki  o wysokosci pierwszego biegu, bo do niego nastepnie zostaje przypisana reszta biegow z
                                // lewej i prawej strony spoczniksa pomiedzy policzkami

            // -----------------------------------------------------
            // zmienne pomocnicze ze schodow
            int li_StopPrzed = ((Spocznik2D)Spoczniki[indexSpocz]).LiczbaStopniPrzed;
            // LiczbaStopniPrzed and LiczbaStopniZa are the tread counts of the two flights laid
            // out below; the two extra widths widen the landing tread and set the gap at the
            // split.
            int li_StopZa = ((Spocznik2D)Spoczniki[indexSpocz]).LiczbaStopniZa;
            float f_DodSzerPrzed = ((Spocznik2D)Spoczniki[indexSpocz]).SzerDodatkowaPrzed;
            float f_DodSzerZa = ((Spocznik2D)Spoczniki[indexSpocz]).SzerDodatkowaZa;


            // When true, a riser rectangle is added under every tread of both flights.
            bool bPodstopnice = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;


            // -------- zmienne z danych biegu -------
            float f_WysBiegu = ((Bieg2D)Biegi[0]).Wysokosc; //cala wys setu biegu - nie stopnia
            float f_WysStopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float f_SzerStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float f_LewoDodSzer = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus; // dodat. szer. stopnia z lewej


            //-----------zmienne z danych policzka
            float f_WystepDolny = ((Policzek2D)Policzki.PoliczkiCollection[indexPoliczka]).WystepDolny;
            float f_LiczbaStopnWPoliczku = ((Policzek2D)Policzki.PoliczkiCollection[indexPoliczka]).Info_Podstawa;
            float f_OdstepPodlStopUKosc = ((Policzek2D)Policzki.PoliczkiCollection[indexPoliczka]).OdstepPionStopKrawGorna;
            float f_WysPionWPoliczku = ((Policzek2D)Policzki.PoliczkiCollection[indexPoliczka]).WysokoscPion;
            float f_WysPoliczka = ((Policzek2D)Policzki.PoliczkiCollection[indexPoliczka]).Wysokosc;
            float f_WysStykuStropowego = ((Policzek2D)Policzki.PoliczkiCollection[indexPoliczka]).MinWysStykuStropowego;

            //zmienne z ustawien schodow
            float f_GrStopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float f_Nosek = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float f_GrubPodstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;

            // grubosc
            float f_GrPoliczka;
            f_GrPoliczka = ((Policzek2D)Policzki.PoliczkiCollection[indexPoliczka]).Grubosc;

            //kat zewnetrzny polaczenia krawedzi z dolem 
            float f_OdstUkosnyStopUKraw;
            f_OdstUkosnyStopUKraw = ((Policzek2D)Policzki.PoliczkiCollection[indexPoliczka]).Info_OdstUkosnyStopKrawDolna;
            float f_KatPoliczka;
            f_KatPoliczka = ((Policzek2D)Policzki.PoliczkiCollection[indexPoliczka]).Info_KatPoliczka;
            //odl rzutu kraw dol na pion
            float f_OdlRRzutu;
            // sin(90° − angle) equals cos(angle), so this is the vertical share of the slanted
            // distance. For example, a distance of 100 at a 30° stringer angle gives 100 · sin 60°
            // ≈ 86.6. It is added below each tread to place the lower-edge dimension points.
            f_OdlRRzutu = f_OdstUkosnyStopUKraw * (float)Math.Sin((90 - f_KatPoliczka) * (Math.PI / 180));


            //-------zmienne pomocnicze------------

            PointF LId3, LId4;
            LId3 = new PointF();
            LId4 = new PointF();
           
            RaldeRio.Cad2d.c2dLine linia = new c2dLine();
            RaldeRio.Cad2d.c2dLine linia2 = new c2dLine();

            Pen pnStopnie = new Pen(Podglad.KolorUzytk.Stopnie);
            // RectangleF is a struct, so each Add below stores a copy. Reusing rctStopien for the
            // riser therefore does not change the tread already stored.
            RectangleF rctStopien = new RectangleF();
            cLiniaWymiarowa linWym;
            RectangleF rctObszaruRys;
            rctObszaruRys = new RectangleF();
            RectangleF rctPodstopnica;
            rctPodstopnica = new RectangleF();

            //zmienne do stopniowania
            float f_OK_Pol = 0;

            // listy punktow do rysowania krawedzi
            List<PointF> liPomoc = new List<PointF>();
            List<PointF> liPomoc2 = new List<PointF>();
            // Both lists collect scaled tread and riser rectangles in canvas coordinates; they are
            // read only when a fragment is stored.
            List<RectangleF> liStopnie = new List<RectangleF>();
            List<RectangleF> liPodstopnice = new List<RectangleF>();

            //wielkosc rzeczywista
            wielkRys = GetDrawingSize_RozwWewnPoliczka_Spocz(indexSpocz);

            float s;
            float boxWidth = wielkRys[0].Width;
            float boxHeight = wielkRys[0].Height;
            int width_Drawing = (int)wielkRys[1].Width;
            int height_Drawing = (int)wielkRys[1].Height;
            // The scale fits the box in the tighter direction. Width 800, width_Drawing 100 and
            // boxWidth 3500 give s1 = 0.2; height 600, height_Drawing 100 and boxHeight 2000 give
            // s2 = 0.25; so s = 0.2 before zoom and clamping.
            float s1 = ((width - width_Drawing) / (float)boxWidth);
            float s2 = (height - height_Drawing) / (float)boxHeight;
            if (s1 < s2) s = s1;
            else s = s2;
            //uwzglednienie zoom
            s *= (float)ZoomFactor;

            //ograniczenie skali
            s = s < MIN_S ? MIN_S : s;
            // Zoom is applied before the MIN_S/MAX_S clamp, so zooming cannot push the scale out
            // of that range.
            s = s > MAX_S ? MAX_S : s;

            // A print in fixed-scale mode replaces the fitted, zoomed and clamped value with
            // WspSkalowania.
            if ((TrybRysowania == enTrybRysowania.Print) && (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala))
            {
                s = WspSkalowania;
            }

            // uaktualnijnie skali podgldu w klasie Preview
            Podglad.WspSkaliPodgladu = s;
            //zmiana skali wydruku jesli preview fragmentu policzka - ponizsze (do obliczenia ptPocz)
            if (indexFragmPol != -1)
                s = 1;

            // pkt pocz.
            PointF pt0 = new PointF((width - boxWidth * s) / 2,
                                (height - boxHeight * s) / 2);
            //zapamietuje polozenie punktu wstawienia klocka na kanwie
            Podglad.ptBlockInsertionPoint.X = pt0.X;
            Podglad.ptBlockInsertionPoint.Y = pt0.Y;


            // testowienie wielkosci ekranu
            if (boxWidth * s <= (f_GrPoliczka * s + 5 * s))
                return wielkRys;

            // pt0, computed above, centres the scaled box in the work area. The early return above
            // skips everything when the box is no wider than the stringer thickness plus 5 units;
            // it comes before the clip is set and leaves the liPol lists and minPt/maxPt as they
            // were.
            RectangleF rctRyswSkali = new RectangleF();
            // The clip is the scaled box grown by one pixel on every side, so later drawing cannot
            // spill outside it.
            rctRyswSkali.X = pt0.X - 1;
            rctRyswSkali.Y = pt0.Y - 1;
            rctRyswSkali.Width = boxWidth * s + 2;
            rctRyswSkali.Height = boxHeight * s + 2;
            grx.SetClip(rctRyswSkali);

            //lista punktow inicjalizujacych rysowanie - dolny lewy naroznik schodow
            List<PointF> lipt = new List<PointF>();

            // buduj spocznik i rysuj poz czesci policzka
            {
                //tutaj klocek do rysowania biegu1 i 3, role wg przyjetej konwencji - spocz dolny
                ptPomoc = new PointF();
                // lipt[0] is the box corner opposite pt0. Every tread position is measured back
                // from it in X and toward pt0.Y in Y.
                ptPomoc.X = pt0.X + boxWidth * s;
                ptPomoc.Y = pt0.Y + boxHeight * s;
                lipt.Insert(0, ptPomoc);

                // f_OK_Pol is the running tread level shared by both flights and moves one step
                // height per tread. Each tread rectangle adds the start offset back, so with s
                // 0.2, offset 40 and step height 180: 500 becomes 492, the first tread point is at
                // 456, and its rectangle Y is 464, one step height from lipt[0].Y.
                f_OK_Pol = lipt[0].Y - f_OdstepPodlStopUKosc * s;

                //lista pktow do obrysow dla biegu1 
                List<PointF> li_Pom1 = new List<PointF>();
                //lista pktow do obrysow dla biegu2
                List<PointF> li_Pom2 = new List<PointF>();

                //----------------------------------------------------
                //rysowanie biegu 1
                for (int i = 0; i < li_StopPrzed; i++)
                {
                    //wspolrzedne stopnia
                    ptPomoc = new PointF();
                    // First-flight treads move away from lipt[0] by whole tread widths after the
                    // WystepDolny margin. Each corner point is kept in li_Pom1 for the edge lines
                    // and the upper dimensions.
                    ptPomoc.X = (lipt[0].X - f_WystepDolny * s) - i * f_SzerStopnia * s;
                    ptPomoc.Y = f_OK_Pol - f_WysStopnia * s; // s OD WYS ST.
                    f_OK_Pol = ptPomoc.Y;
                    li_Pom1.Add(ptPomoc);
                    // The tread rectangle ends at the corner X and reaches back by the tread width
                    // plus SzerokoscPlus.
                    rctStopien.X = ptPomoc.X - f_SzerStopnia * s - (s * f_LewoDodSzer);
                    rctStopien.Y = ptPomoc.Y + f_OdstepPodlStopUKosc * s;
                    rctStopien.Width = f_SzerStopnia * s + (s * f_LewoDodSzer);
                    rctStopien.Height = f_GrStopnicy * s;

                    // Every tread except the last of this flight is a normal tread; the last, or
                    // the only one, becomes the landing tread.
                    if (i != li_StopPrzed - 1)
                    {
                        if (indexFragmPol == -1)
                            grx.DrawRectangle(pnStopnie, rctStopien.X, rctStopien.Y, rctStopien.Width, rctStopien.Height);
                        liStopnie.Add(rctStopien);

                        ptPomoc = new PointF();
                        ptPomoc.X = rctStopien.X;
                        // The lower-edge dimension point sits at the tread's far X, below the
                        // tread by its thickness plus f_OdlRRzutu.
                        ptPomoc.Y = rctStopien.Y + f_GrStopnicy * s + f_OdlRRzutu * s;


                        liPomoc.Add(ptPomoc);
                    }
                    else //gdy ostatni stopien biegu 1 lub sam 1 stopien
                    {
                        // The landing tread ends at the same corner X but spans SzerokoscPlus plus
                        // both landing extra widths instead of a tread width.
                        rctPodstopnica.X = ptPomoc.X - f_DodSzerPrzed * s - f_DodSzerZa * s - f_LewoDodSzer * s;
                        rctPodstopnica.Y = ptPomoc.Y + f_OdstepPodlStopUKosc * s;
                        rctPodstopnica.Width = f_LewoDodSzer * s + f_DodSzerPrzed * s + f_DodSzerZa * s;
                        rctPodstopnica.Height = f_GrStopnicy * s;

                        if (indexFragmPol == -1)
                            grx.DrawRectangle(pnStopnie, rctPodstopnica.X, rctPodstopnica.Y, rctPodstopnica.Width, rctPodstopnica.Height);
                        liStopnie.Add(rctPodstopnica);

                        ptPomoc = new PointF();
                        ptPomoc.X = rctPodstopnica.X;
                        ptPomoc.Y = rctPodstopnica.Y + f_GrStopnicy * s + f_OdlRRzutu * s;
                        liPomoc.Add(ptPomoc);
                    }
                    if (bPodstopnice)
                    {
                        // The riser ends at the tread corner X minus the nosing and the riser
                        // thickness, and fills the step height below the tread. It is built from
                        // the normal tread rectangle, including under the landing tread.
                        rctStopien.X += f_SzerStopnia * s + f_LewoDodSzer * s - f_Nosek * s - f_GrubPodstopnicy * s;
                        rctStopien.Y += f_GrStopnicy * s;
                        rctStopien.Width = f_GrubPodstopnicy * s;
                        rctStopien.Height = f_WysStopnia * s - f_GrStopnicy * s;

                        if (indexFragmPol == -1)
                            grx.DrawRectangle(pnStopnie, rctStopien.X, rctStopien.Y, rctStopien.Width, rctStopien.Height);
                        liPodstopnice.Add(rctStopien);

                    }


                }



                //------------pkty krawedzi pz poliocznika dla spocznika
                List<PointF> eKrawPozGorna;
                List<PointF> eKrawPozDolna;
                PointF st2pd;

                eKrawPozGorna = new List<PointF>();
                eKrawPozDolna = new List<PointF>();

                st2pd = new PointF();


                //wspolrzedne stopnia biegu 2
                st2pd.X = lipt[0].X - f_WystepDolny * s - (li_StopPrzed - 1) * f_SzerStopnia * s - s * f_DodSzerPrzed;
                st2pd.Y = lipt[0].Y;

                ////rysowanie biegu 2
                for (int i = 0; i < li_StopZa; i++)
                {
                    //wspolrzedne stopnia
                    ptPomoc = new PointF();
                    // The second flight starts SzerDodatkowaZa beyond the split and continues the
                    // same level f_OK_Pol, so its first tread lies one step height past the
                    // landing tread.
                    ptPomoc.X = st2pd.X - f_DodSzerZa * s - i * f_SzerStopnia * s;
                    ptPomoc.Y = f_OK_Pol - f_WysStopnia * s; //s OD WYS. ST.
                    f_OK_Pol = ptPomoc.Y;
                    li_Pom2.Add(ptPomoc);

                    rctStopien.X = ptPomoc.X - f_SzerStopnia * s - f_LewoDodSzer * s;
                    rctStopien.Y = ptPomoc.Y + f_OdstepPodlStopUKosc * s;
                    rctStopien.Width = f_SzerStopnia * s + f_LewoDodSzer * s;
                    rctStopien.Height = f_GrStopnicy * s;

                    if (indexFragmPol == -1)
                        grx.DrawRectangle(pnStopnie, rctStopien.X, rctStopien.Y, rctStopien.Width, rctStopien.Height);
                    liStopnie.Add(rctStopien);

                    ptPomoc = new PointF();
                    ptPomoc.X = rctStopien.X;
                    ptPomoc.Y = rctStopien.Y + f_GrStopnicy * s + f_OdlRRzutu * s;
                    liPomoc2.Add(ptPomoc);

                    if (bPodstopnice)
                    {
                        rctStopien.X += f_SzerStopnia * s + f_LewoDodSzer * s - f_Nosek * s - f_GrubPodstopnicy * s;
                        rctStopien.Y += f_GrStopnicy * s;
                        rctStopien.Width = f_GrubPodstopnicy * s;
                        rctStopien.Height = f_WysStopnia * s - f_GrStopnicy * s;

                        if (indexFragmPol == -1)
                            grx.DrawRectangle(pnStopnie, rctStopien.X, rctStopien.Y, rctStopien.Width, rctStopien.Height);
                        liPodstopnice.Add(rctStopien);

                    }


                }



                //punkty kolejnych stopni z w spocz
                foreach (PointF pte in li_Pom1)
                {
                    eKrawPozGorna.Add(pte);
                }

                foreach (PointF pte in li_Pom2)
                {
                    eKrawPozGorna.Add(pte);
                }

                // pt0 closes the upper chain after the tread points of both flights. eKrawPozGorna
                // is used only for the upper dimensions and the case 4 copy.
                eKrawPozGorna.Add(pt0);


                //punkty dolne - krawedz dolna
                foreach (PointF pte in liPomoc)
                {
                    eKrawPozDolna.Add(pte);
                }

                foreach (PointF pte in liPomoc2)
                {
                    eKrawPozDolna.Add(pte);
                }


                //poprawa wspolrzednych x ostatniej krawedzi
                ptPomoc = eKrawPozDolna[eKrawPozDolna.Count - 1];
                // If the last lower point has a smaller X than pt0.X, with both rounded to 0.1, it
                // is replaced by a point at pt0.X with the Y of the point before it. This ends the
                // lower dimension chain on the box side, and it needs at least two lower points
                // when it triggers.
                if (Math.Round(ptPomoc.X, 1) < Math.Round(pt0.X, 1))
                {
                    ptPomoc = new PointF();
                    ptPomoc.X = pt0.X;
                    ptPomoc.Y = eKrawPozDolna[eKrawPozDolna.Count - 2].Y;
                    eKrawPozDolna.RemoveAt(eKrawPozDolna.Count - 1);
                    eKrawPozDolna.Add(ptPomoc);

                }

                // The class fields minPt and maxPt receive the two box corners in scaled canvas
                // coordinates.
                minPt = pt0;
                maxPt = lipt[0];

                //krawedzie policzka
                List<PointF> liKrawGorna = new List<PointF>();
                List<PointF> liKrawDolna = new List<PointF>();

                //skrajne stopnie obu biegow
                List<PointF> liPktyStopni = new List<PointF>();
                // Only the first and last tread points of each flight are kept, so at most four
                // points. Each flight gives one straight pitch line, and a single-tread flight
                // adds one point but no line of its own.
                if (li_StopPrzed > 0)
                    liPktyStopni.Add(li_Pom1[0]);
                if (li_StopPrzed > 1)
                    liPktyStopni.Add(li_Pom1[li_Pom1.Count - 1]);
                if (li_StopZa > 0)
                    liPktyStopni.Add(li_Pom2[0]);
                if (li_StopZa > 1)
                    liPktyStopni.Add(li_Pom2[li_Pom2.Count - 1]);

                //linie krawedzi gornej i rownolegle do nich linie krawedzi dolnej
                List<c2dLine> liLinieGorne = new List<c2dLine>();
                List<c2dLine> liLinieDolne = new List<c2dLine>();
                c2dLine liniaRown1 = new c2dLine();
                c2dLine liniaRown2 = new c2dLine();
                // liPozioma is the horizontal through lipt[0]; the 10-unit second point only gives
                // it a direction.
                c2dLine liniaPozioma = new c2dLine(lipt[0], new PointF(lipt[0].X + 10, lipt[0].Y));
                // Each pair of kept points gives an upper-edge line. CreateParallelLines returns
                // the two lines at distance f_WysPoliczka·s. The X values that IntersectInvinit
                // writes to LId3 and LId4 against liniaPozioma decide which parallel goes into the
                // lower list.
                for (int i = 1; i < liPktyStopni.Count; i++)
                {
                    linia = new c2dLine(liPktyStopni[i], liPktyStopni[i - 1]);
                    liLinieGorne.Add(linia);
                    linia.CreateParallelLines(f_WysPoliczka * s, ref liniaRown1, ref liniaRown2);
                    liniaRown1.IntersectInvinit(liniaPozioma, ref LId3, ref LId4);
                    linia.IntersectInvinit(liniaPozioma, ref LId4, ref LId3);
                    if (LId3.X <= LId4.X)
                        liLinieDolne.Add(liniaRown1);
                    else
                        liLinieDolne.Add(liniaRown2);
                }

                //linie obrysu
                linia = new c2dLine(pt0, new PointF(pt0.X + 10, pt0.Y));
                // The box sides close both chains. The upper chain starts with the vertical
                // through lipt[0] and ends with the horizontal through pt0. The lower chain starts
                // with the horizontal through lipt[0] and ends with the vertical through pt0.
                liLinieGorne.Add(linia);
                linia = new c2dLine(pt0, new PointF(pt0.X, pt0.Y + 10));
                liLinieDolne.Add(linia);
                linia = new c2dLine(lipt[0], new PointF(lipt[0].X, lipt[0].Y + 10));
                liLinieGorne.Insert(0, linia);
                linia = new c2dLine(lipt[0], new PointF(lipt[0].X + 10, lipt[0].Y));
                liLinieDolne.Insert(0, linia);

                //punkty przeciecia kolejnych linii, pomijane gdy linie sa prawie rownolegle
                float f_RadNaStopnie = 57.295776f;
                float f_KatTolerancji = 1;
                float f_Kat1 = 0;
                float f_Kat2 = 0;
                float f_RoznicaKatow = 0;
                // A corner is kept only where IntersectInvinit reports a crossing and the slopes
                // of neighbouring lines differ by more than 1°. So 35° against 35.5° adds no
                // point, while 90° against 35° does. A vertical line gives dx = 0, the float
                // division yields infinity, and Atan returns ±90°.
                for (int i = 1; i < liLinieGorne.Count; i++)
                {
                    if (liLinieGorne[i].IntersectInvinit(liLinieGorne[i - 1], ref LId3, ref LId4) != 0)
                    {
                        f_Kat1 = f_RadNaStopnie * (float)Math.Atan((liLinieGorne[i].EndPt.Y - liLinieGorne[i].StartPt.Y) / (liLinieGorne[i].EndPt.X - liLinieGorne[i].StartPt.X));
                        f_Kat2 = f_RadNaStopnie * (float)Math.Atan((liLinieGorne[i - 1].EndPt.Y - liLinieGorne[i - 1].StartPt.Y) / (liLinieGorne[i - 1].EndPt.X - liLinieGorne[i - 1].StartPt.X));
                        f_RoznicaKatow = f_Kat1 > f_Kat2 ? f_Kat1 - f_Kat2 : f_Kat2 - f_Kat1;
                        if (f_RoznicaKatow > f_KatTolerancji)
                            liKrawGorna.Add(LId3);
                    }
                }
                // The lower chain gets the same test, so its corners come from the chosen
                // parallels and the box sides.
                for (int i = 1; i < liLinieDolne.Count; i++)
                {
                    if (liLinieDolne[i].IntersectInvinit(liLinieDolne[i - 1], ref LId3, ref LId4) != 0)
                    {
                        f_Kat1 = f_RadNaStopnie * (float)Math.Atan((liLinieDolne[i].EndPt.Y - liLinieDolne[i].StartPt.Y) / (liLinieDolne[i].EndPt.X - liLinieDolne[i].StartPt.X));
                        f_Kat2 = f_RadNaStopnie * (float)Math.Atan((liLinieDolne[i - 1].EndPt.Y - liLinieDolne[i - 1].StartPt.Y) / (liLinieDolne[i - 1].EndPt.X - liLinieDolne[i - 1].StartPt.X));
                        f_RoznicaKatow = f_Kat1 > f_Kat2 ? f_Kat1 - f_Kat2 : f_Kat2 - f_Kat1;
                        if (f_RoznicaKatow > f_KatTolerancji)
                            liKrawDolna.Add(LId3);
                    }
                }

                //dopasowanie skrajnych punktow krawedzi dolnej do obrysu
                if (liKrawDolna[liKrawDolna.Count - 1].Y < pt0.Y)
                {
                    // The last lower corner is moved to pt0.Y when its Y is smaller, which keeps
                    // the lower edge within the box height.
                    ptPomoc = new PointF();
                    ptPomoc.X = liKrawDolna[liKrawDolna.Count - 1].X;
                    ptPomoc.Y = pt0.Y;
                    liKrawDolna[liKrawDolna.Count - 1] = ptPomoc;
                }
                if (liKrawDolna[0].X > lipt[0].X)
                {
                    // Likewise, the first lower corner is moved back to lipt[0].X when it lies
                    // beyond it.
                    ptPomoc = new PointF();
                    ptPomoc.X = lipt[0].X;
                    ptPomoc.Y = liKrawDolna[0].Y;
                    liKrawDolna[0] = ptPomoc;
                }

                RepairPtsList(liKrawGorna);
                RepairPtsList(liKrawDolna);

                ///uwzgledniamy fragment
                if (indexFragmPol != -1)
                {
                    // For values below 4, a point is inserted where each chain crosses the
                    // vertical through st2pd. It goes in before the first point whose X is below
                    // st2pd.X, so both fragments share that end point.
                    if (indexFragmPol < 4)
                    {
                        //punkt podzialu krawedzi gornej na krawedzi pionowej
                        int indexWstaw = -1;
                        for (int i = 1; i < liKrawGorna.Count; i++)
                        {
                            if (liKrawGorna[i].X < st2pd.X)
                            {
                                linia = new c2dLine(liKrawGorna[i], liKrawGorna[i - 1]);
                                linia2 = new c2dLine(st2pd, new PointF(st2pd.X, st2pd.Y + 10));
                                linia.IntersectInvinit(linia2, ref LId3, ref LId4);
                                indexWstaw = i;
                                break;
                            }
                        }
                        // If no upper point lies past the split, (st2pd.X, pt0.Y) is appended
                        // instead.
                        if (indexWstaw != -1)
                            liKrawGorna.Insert(indexWstaw, LId3);
                        else
                            liKrawGorna.Add(new PointF(st2pd.X, pt0.Y));

                        //punkt podzialu krawedzi dolnej na krawedzi pionowej
                        indexWstaw = -1;
                        for (int i = 1; i < liKrawDolna.Count; i++)
                        {
                            if (liKrawDolna[i].X < st2pd.X)
                            {
                                linia = new c2dLine(liKrawDolna[i], liKrawDolna[i - 1]);
                                linia2 = new c2dLine(st2pd, new PointF(st2pd.X, st2pd.Y + 10));
                                linia.IntersectInvinit(linia2, ref LId3, ref LId4);
                                indexWstaw = i;
                                break;
                            }
                        }
                        // The lower crossing is limited to lipt[0].Y so it stays inside the box.
                        // If no lower point lies past the split, nothing is inserted.
                        if (LId3.Y > lipt[0].Y)
                            LId3.Y = lipt[0].Y;
                        if (indexWstaw != -1)
                            liKrawDolna.Insert(indexWstaw, LId3);
                    }

                    // Values other than 0, 1 and 4 match no case and leave the liPol lists as they
                    // were.
                    switch (indexFragmPol)
                    {
                        // Copies the full chains, all treads and risers, the split point and both
                        // dimension chains into the class fields.
                        case 4:
                            {
                                //caly policzek
                                liPolKrawGorna.Clear();
                                foreach (PointF pt in liKrawGorna)
                                {
                                    liPolKrawGorna.Add(pt);
                                }
                                liPolKrawDolna.Clear();
                                foreach (PointF pt in liKrawDolna)
                                {
                                    liPolKrawDolna.Add(pt);
                                }
                                liPolStopnie.Clear();
                                foreach (RectangleF rct in liStopnie)
                                {
                                    liPolStopnie.Add(rct);
                                }
                                liPolPodstopnie.Clear();
                                foreach (RectangleF rct in liPodstopnice)
                                {
                                    liPolPodstopnie.Add(rct);
                                }
                                liPol_KrawPionowa.Clear();
                                liPol_KrawPionowa.Add(st2pd);
                                liPol_DimPtsGorne.Clear();
                                foreach (PointF pt in eKrawPozGorna)
                                {
                                    liPol_DimPtsGorne.Add(pt);
                                }
                                liPol_DimPtsDolne.Clear();
                                foreach (PointF pt in eKrawPozDolna)
                                {
                                    liPol_DimPtsDolne.Add(pt);
                                }
                                break;
                            }
                        // Keeps only the points at or beyond st2pd.X. Cases 0 and 1 do not touch
                        // liPol_KrawPionowa or the two dimension lists.
                        case 0:
                            {
                                //przyciecie krawedzi do prawej
                                liPolKrawGorna.Clear();
                                foreach (PointF pt in liKrawGorna)
                                {
                                    if (pt.X >= st2pd.X)
                                    {
                                        liPolKrawGorna.Add(pt);
                                    }
                                }
                                // The last upper point, and below it the last lower point, is
                                // widened by f_GrPoliczka. Because s is 1 here, the unscaled
                                // thickness matches the coordinates.
                                PointF om2 = liPolKrawGorna[liPolKrawGorna.Count - 1];
                                om2.X += f_GrPoliczka;
                                liPolKrawGorna[liPolKrawGorna.Count - 1] = om2;

                                liPolKrawDolna.Clear();
                                foreach (PointF pt in liKrawDolna)
                                {
                                    if (pt.X >= st2pd.X)
                                    {
                                        liPolKrawDolna.Add(pt);
                                    }
                                }
                                om2 = liPolKrawDolna[liPolKrawDolna.Count - 1];
                                om2.X += f_GrPoliczka;
                                liPolKrawDolna[liPolKrawDolna.Count - 1] = om2;

                                liPolStopnie.Clear();
                                foreach (RectangleF pt in liStopnie)
                                {
                                    // A tread or riser that straddles the split passes this test
                                    // through its right edge. Case 1 keeps it as well, so it
                                    // appears in both fragments.
                                    if (pt.X >= st2pd.X || pt.X + pt.Width > st2pd.X)
                                    {
                                        liPolStopnie.Add(pt);
                                    }
                                }

                                liPolPodstopnie.Clear();
                                foreach (RectangleF pt in liPodstopnice)
                                {
                                    if (pt.X >= st2pd.X || pt.X + pt.Width > st2pd.X)
                                    {
                                        liPolPodstopnie.Add(pt);
                                    }
                                }
                                break;
                            }
                        case 1:
                            {
                                //przyciecie krawedzi do lewej
                                liPolKrawGorna.Clear();
                                foreach (PointF pt in liKrawGorna)
                                {
                                    if (pt.X <= st2pd.X)
                                    {
                                        liPolKrawGorna.Add(pt);
                                    }
                                }

                                liPolKrawDolna.Clear();
                                foreach (PointF pt in liKrawDolna)
                                {
                                    if (pt.X <= st2pd.X)
                                    {
                                        liPolKrawDolna.Add(pt);
                                    }
                                }

                                // Adds a point one stringer thickness before the first lower
                                // point, inserted at index 1 so it follows that point.
                                PointF om1 = new PointF(liPolKrawDolna[0].X - f_GrPoliczka, liPolKrawDolna[0].Y);
                                liPolKrawDolna.Insert(1, om1);

                                liPolStopnie.Clear();
                                foreach (RectangleF pt in liStopnie)
                                {
                                    if (pt.X < st2pd.X || pt.X + pt.Width <= st2pd.X)
                                    {
                                        liPolStopnie.Add(pt);
                                    }
                                }

                                liPolPodstopnie.Clear();
                                foreach (RectangleF pt in liPodstopnice)
                                {
                                    if (pt.X < st2pd.X || pt.X + pt.Width <= st2pd.X)
                                    {
                                        liPolPodstopnie.Add(pt);
                                    }
                                }
                                break;
                            }
                    }

                    //usuwanie duplikatow z pktow
                    List<int> lIndUsu = new List<int>();
                    // Only adjacent equal points are removed. Indices are gathered first and
                    // removed from the highest down so earlier indices stay valid, e.g. [A, A, B,
                    // B] collects 1 and 3 and leaves [A, B].
                    for (int ii = 1; ii < liPolKrawGorna.Count; ii++)
                    {
                        if (liPolKrawGorna[ii].Equals(liPolKrawGorna[ii - 1]))
                        {
                            lIndUsu.Add(ii);
                        }

                    }
                    for (int j = lIndUsu.Count - 1; j >= 0; j--)
                    {
                        liPolKrawGorna.RemoveAt(lIndUsu[j]);
                    }


                    lIndUsu = new List<int>();
                    for (int ii = 1; ii < liPolKrawDolna.Count; ii++)
                    {
                        if (liPolKrawDolna[ii].Equals(liPolKrawDolna[ii - 1]))
                        {
                            lIndUsu.Add(ii);
                        }

                    }
                    for (int j = lIndUsu.Count - 1; j >= 0; j--)
                    {
                        liPolKrawDolna.RemoveAt(lIndUsu[j]);
                    }

                    //Przesuwa wszystkie punkty tak, aby byly w ukladzie wspolrzednych zwiazanym z lewym dolnym rogiem kanwy do rysowania
                    PointF ptMin;
                    RectangleF rctRob;
                    rctRob = new RectangleF();
                    // Fragments 1 and 4 use pt0 as the origin. Other values use the last upper
                    // point, which in case 0 is the widened end.
                    if ((indexFragmPol == 1) || (indexFragmPol == 4))
                    {
                        //przesuwa
                        ptMin = new PointF(pt0.X, pt0.Y);
                    }
                    else
                    {
                        //przesuwa

                        ptMin = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                    }
                    // Every point and rectangle is shifted by ptMin and divided by s. Since s is 1
                    // on this path, stored values stay in model units.
                    for (int ii = 0; ii < liPolKrawGorna.Count; ii++)
                    {
                        ptPomoc = new PointF();

                        //wyrownanie do 0
                        ptPomoc.X = liPolKrawGorna[ii].X - ptMin.X;
                        ptPomoc.X /= s;
                        ptPomoc.Y = liPolKrawGorna[ii].Y - ptMin.Y;
                        ptPomoc.Y /= s;
                        liPolKrawGorna[ii] = ptPomoc;
                    }
                    for (int ii = 0; ii < liPolKrawDolna.Count; ii++)
                    {
                        ptPomoc = new PointF();

                        //wyrownanie do 0
                        ptPomoc.X = liPolKrawDolna[ii].X - ptMin.X;
                        ptPomoc.X /= s;
                        ptPomoc.Y = liPolKrawDolna[ii].Y - ptMin.Y;
                        ptPomoc.Y /= s;

                        liPolKrawDolna[ii] = ptPomoc;
                    }
                    //////

                    for (int ii = 0; ii < liPolStopnie.Count; ii++)
                    {
                        rctRob = new RectangleF();

                        //wyrownanie do 0
                        rctRob.X = liPolStopnie[ii].X - ptMin.X;
                        rctRob.X /= s;
                        rctRob.Y = liPolStopnie[ii].Y - ptMin.Y;
                        rctRob.Y /= s;

                        rctRob.Width = liPolStopnie[ii].Width / s;
                        rctRob.Height = liPolStopnie[ii].Height / s;
                        liPolStopnie[ii] = rctRob;
                    }

                    for (int ii = 0; ii < liPolPodstopnie.Count; ii++)
                    {
                        rctRob = new RectangleF();

                        //wyrownanie do 0
                        rctRob.X = liPolPodstopnie[ii].X - ptMin.X;
                        rctRob.X /= s;
                        rctRob.Y = liPolPodstopnie[ii].Y - ptMin.Y;
                        rctRob.Y /= s;

                        rctRob.Width = liPolPodstopnie[ii].Width / s;
                        rctRob.Height = liPolPodstopnie[ii].Height / s;

                        liPolPodstopnie[ii] = rctRob;
                    }
                    //
                    for (int ii = 0; ii < liPol_KrawPionowa.Count; ii++)
                    {
                        ptPomoc = new PointF();

                        //wyrownanie do 0
                        ptPomoc.X = liPol_KrawPionowa[ii].X - ptMin.X;
                        ptPomoc.X /= s;
                        ptPomoc.Y = liPol_KrawPionowa[ii].Y - ptMin.Y;
                        ptPomoc.Y /= s;

                        liPol_KrawPionowa[ii] = ptPomoc;
                    }
                    for (int ii = 0; ii < liPol_DimPtsGorne.Count; ii++)
                    {
                        ptPomoc = new PointF();

                        //wyrownanie do 0
                        ptPomoc.X = liPol_DimPtsGorne[ii].X - ptMin.X;
                        ptPomoc.X /= s;
                        ptPomoc.Y = liPol_DimPtsGorne[ii].Y - ptMin.Y;
                        ptPomoc.Y /= s;

                        liPol_DimPtsGorne[ii] = ptPomoc;
                    }
                    for (int ii = 0; ii < liPol_DimPtsDolne.Count; ii++)
                    {
                        ptPomoc = new PointF();

                        //wyrownanie do 0
                        ptPomoc.X = liPol_DimPtsDolne[ii].X - ptMin.X;
                        ptPomoc.X /= s;
                        ptPomoc.Y = liPol_DimPtsDolne[ii].Y - ptMin.Y;
                        ptPomoc.Y /= s;

                        liPol_DimPtsDolne[ii] = ptPomoc;
                    }
                }


                //--------------
                if (indexFragmPol == -1)
                {

                    #region rysowanie wymiarow planu spocznika (level1) 

                    //prostokatBoxa wymiarowania
                    rctObszaruRys = new RectangleF(pt0.X, pt0.Y, boxWidth * s, boxHeight * s);

                    // The coordinate setup and the mirror are applied again, in the same order as
                    // at the start, before the dimension helper is created on grx.
                    UstawUkladWspolrz(ClientRectangle, grx);
                    if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                    {
                        grx.TranslateTransform(width, 0);
                        grx.ScaleTransform(-1, 1); //3/4h
                    }

                    linWym = new cLiniaWymiarowa(grx, KierunekBiegu,TypSchodow);
                    linWym.IloscMiejscPoPrzecinku = 2; // przekom
                    linWym.s = s;
                    linWym.PominPionowe = false;
                    linWym.PominPoziome = false;
                    // This later value of 1 decimal place applies to the edge dimension chains; it
                    // is set back to 2 for the overall dimensions further down.
                    linWym.IloscMiejscPoPrzecinku =1;

                    // Each pair of consecutive upper points is dimensioned inside a bounding box
                    // anchored at the later point, with absolute sizes.
                    for (int i = 1; i < eKrawPozGorna.Count; i++)
                    {
                        //bbox
                        rctObszaruRys = new RectangleF(eKrawPozGorna[i].X, eKrawPozGorna[i].Y,
                            Math.Abs(eKrawPozGorna[i - 1].X - eKrawPozGorna[i].X),
                            Math.Abs(eKrawPozGorna[i - 1].Y - eKrawPozGorna[i].Y));
                        linWym.RysujWgBBox2(eKrawPozGorna[i], eKrawPozGorna[i - 1],s, rctObszaruRys,
                            cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                    }
                    //
                    //wymiary krawedz dolna
                    for (int i = 1; i < eKrawPozDolna.Count; i++)
                    {
                        rctObszaruRys = new RectangleF(eKrawPozDolna[i].X, eKrawPozDolna[i].Y,
                            Math.Abs(eKrawPozDolna[i - 1].X - eKrawPozDolna[i].X),
                            Math.Abs(eKrawPozDolna[i - 1].Y - eKrawPozDolna[i].Y));
                        linWym.RysujWgBBox2(eKrawPozDolna[i], eKrawPozDolna[i - 1],s, rctObszaruRys,
                            cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    }

                    //wymiary boku dolnego brylywalcowej
                    rctObszaruRys = new RectangleF(pt0.X, pt0.Y, boxWidth * s, boxHeight * s);
                    linWym.IloscMiejscPoPrzecinku = 2; // przekom

                    // Overall lower dimensions run from the end of the lower chain to the split,
                    // from the split to lipt[0], and over the whole length; the whole length
                    // passes 1 as its last argument, the others 0.
                    linWym.RysujWgBBox2(eKrawPozDolna[eKrawPozDolna.Count - 1], st2pd,s,rctObszaruRys,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                    linWym.RysujWgBBox2(st2pd, lipt[0],s, rctObszaruRys,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                    linWym.RysujWgBBox2(eKrawPozDolna[eKrawPozDolna.Count - 1], lipt[0],s, rctObszaruRys,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                    // The side of the box from lipt[0] to pt0 is dimensioned on the left edge.
                    linWym.RysujWgBBox2(lipt[0], new PointF(pt0.X, pt0.Y),s, rctObszaruRys,
                        cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                    #endregion

                    //rysowanie na okraglo
                    if (TrybRysKrawPoliczkow == GarbeLor.enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                    {
                        // In curve mode the corners are joined by a cardinal spline using the two
                        // CurveTension values; a chain with one point is not drawn.
                        if (liKrawGorna.Count > 1)
                        {
                            grx.DrawCurve(pnStopnie, liKrawGorna.ToArray(), CurveTension_KrawGornaPol);
                        }
                        if (liKrawDolna.Count > 1)
                        {
                            grx.DrawCurve(pnStopnie, liKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
                        }
                    }
                    else
                    {
                        //rysowanie na prostej
                        for (int i = 0; i < liKrawGorna.Count - 1; i++)
                        {
                            grx.DrawLine(pnStopnie, liKrawGorna[i], liKrawGorna[i + 1]);
                        }
                        for (int i = 0; i < liKrawDolna.Count - 1; i++)
                        {
                            grx.DrawLine(pnStopnie, liKrawDolna[i], liKrawDolna[i + 1]);
                        }
                    }

                    // Four lines close the outline, joining lipt[0] to the first points of both
                    // chains and pt0 to their last points.
                    grx.DrawLine(pnStopnie, lipt[0], liKrawDolna[0]);
                    grx.DrawLine(pnStopnie, lipt[0], liKrawGorna[0]);
                    grx.DrawLine(pnStopnie, pt0, liKrawGorna[liKrawGorna.Count - 1]);
                    grx.DrawLine(pnStopnie, pt0, liKrawDolna[liKrawDolna.Count - 1]);

                    // A second pen with a 4-on, 4-off dash pattern marks the split.
                    Pen pnStopnieKr = new Pen(Podglad.KolorUzytk.Stopnie);
                    float[] dashValues = { 4, 4 };
                    pnStopnieKr.DashPattern = dashValues;

                    // The dashed line runs at st2pd.X over the full box height, from lipt[0].Y to
                    // pt0.Y.
                    grx.DrawLine(pnStopnieKr, new PointF(st2pd.X, lipt[0].Y), new PointF(st2pd.X, pt0.Y));
                }

                // Returned in both drawing and fragment mode, as the same size pair as at the
                // early return.
                return wielkRys;

            }
        }
        #endregion
    }
}
