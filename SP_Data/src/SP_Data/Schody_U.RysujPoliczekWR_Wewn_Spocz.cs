/*
 * Draws the unrolled inner stringer segment at the landing (fragment 6 or 7), with its steps,
 * dimension lines and, for fragment 6, the handrail above it. RysujPoliczekWR_Wewn_Spocz first
 * sets the coordinate system and calls RysujRozwWewnPoliczka_Spocz. The shared lists
 * liPolKrawGorna, liPolKrawDolna, liPolStopnie, liPolPodstopnie, liPol_KrawPionowa,
 * liPol_DimPtsGorne and liPol_DimPtsDolne are then read as unscaled coordinates and overwritten in
 * place with device coordinates, so they must not be scaled a second time. The scale factor comes
 * from the sizes returned by GetDrawingSize_PoliczekWR and is published through Podglad.
 * GetDrawingSize_RozwZewnPoliczka_Spocz computes the same kind of two-element size array (model
 * extent, then a fixed pixel margin) from the stair parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GarbeLor;






namespace SP_Data
{
    public partial class Schody_U
    {
        #region POLICZEK WEWN REDUKCJA

        /// <summary>
        /// DRUGA znajdująca się wyżej od poprzedniej POWIERZCHNIA
        /// Rysuj rozwinięta policzka wewnętrzna - spocz
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="indexFragmPol">6 lub 7</param>
        /// <returns></returns>
        protected SizeF[] RysujPoliczekWR_Wewn_Spocz(Rectangle r, Graphics g, int indexFragmPol)
        {
            //zwracana wartość
            SizeF[] wynik = new SizeF[2];
         

            //indeksy górnego i dolnego spocznika
            int indexSpoczDolny = 0;


            //Pobieranie Parametrów

            //Spocznik Dolny
            int Spocznik_Liczba_Stopni_Prz = Spoczniki[indexSpoczDolny].LiczbaStopniPrzed;
            int Spocznik_Liczba_Stopni_Za = Spoczniki[indexSpoczDolny].LiczbaStopniZa;
            float Spocznik_Szer_Dodat_Prz = Spoczniki[indexSpoczDolny].SzerDodatkowaPrzed;
            float Spocznik_Szer_Dodat_Za = Spoczniki[indexSpoczDolny].SzerDodatkowaZa;
            float spocznik_Dolny_Dusza = Dusza;
            float Spocznik_Szerokosc = Spoczniki[indexSpoczDolny].Szerokosc;

            //szerokość i wysokość powierzchni rysowania
            //widok z góry na bieg z policzkiem
            int RWk = r.Width - 2;
            // The usable height depends on the mode. Print uses the whole rectangle minus 2
            // pixels, while the preview also subtracts the toolbar height so the drawing does not
            // sit under it. For example, Height 600 with a 40 pixel toolbar gives RHk = 558.
            int RHk;
            if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
            {
                RHk = r.Height - 2;
            }
            else
            {
                RHk = r.Height - PreviewFormToolbarHeight - 2;
            }

            //tłumaczenie i skalowanie układu współrzędnych
            UstawUkladWspolrz(r, g);

            // A left-turning stair is drawn mirrored. The origin moves to the right edge and X is
            // negated, so a model x maps to RWk - x. The same pair of calls is repeated before
            // each dimensioning branch.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(RWk, 0);
                g.ScaleTransform(-1, 1);
            }

            //długopisy używane podczas rysowania policzka
            Pen pStopnice = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen pPoreczeGorne = new Pen(Podglad.KolorUzytk.Porecze);
            Pen pPoliczki = new Pen(Podglad.KolorUzytk.Policzki);

            //rysowanie policzka
            RysujRozwWewnPoliczka_Spocz(r, g, indexFragmPol);


            //pobieranie wymiarów wydruku rozwiniętego Policzka
            wynik = GetDrawingSize_PoliczekWR();

            // The first element holds the model extent in drawing units. The second holds an
            // integer pixel allowance that is subtracted from the available area before fitting,
            // leaving room for dimension lines.
            float Szerokosc_Wydruku = wynik[0].Width;
            float Wysokosc_Wydruku = wynik[0].Height;
            int Rysunek_Szerokosc = (int)wynik[1].Width;
            int Rysunek_Wysokosc = (int)wynik[1].Height;

            float Poreczen_Wysokosc = Porecze.PoreczeCollection[0].WysBalustrady;
            float OdstepPionKrawStopGorna = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float WystepDolny_Poliz = Policzki.PoliczkiCollection[0].WystepDolny;


            bool Czy_Poreczen_Lewy_Pokaz = Porecze.PoreczeCollection[0].Pokaz;
            bool Czy_Poreczen_Prawy_Pokaz = Porecze.PoreczeCollection[1].Pokaz;

            // delta is extra model height reserved above the stringer for the handrail. Fragment 6
            // checks handrail index 1 and fragment 7 checks index 0. Example: WysBalustrady 900
            // and OdstepPionStopKrawGorna 50 give delta 850, so the fitted height grows by 850.
            // delta stays 0 when that handrail is hidden or for any other fragment index.
            float delta = 0;
            if (indexFragmPol == 6)
            {
                if (Czy_Poreczen_Prawy_Pokaz == true)
                {
                    delta = Poreczen_Wysokosc - OdstepPionKrawStopGorna; //tak jest ok
                }
            }
            if (indexFragmPol == 7)
            {
                if (Czy_Poreczen_Lewy_Pokaz == true)
                {
                    delta = Poreczen_Wysokosc - OdstepPionKrawStopGorna; //tak jest ok
                }
            }
            // Only this local copy grows by delta. SizeF is a value type, so the returned wynik
            // keeps the unmodified height.
            Wysokosc_Wydruku = Wysokosc_Wydruku + delta;

            // Each axis gets pixels per model unit: available pixels minus the margin, divided by
            // the model extent. Example: (800 - 200) / 3000 = 0.2 and (500 - 200) / 2000 = 0.15.
            // The smaller value is taken below so both axes fit with one uniform scale.
            float fximg = (RWk - Rysunek_Szerokosc) / Szerokosc_Wydruku;
            float fyimg = (RHk - Rysunek_Wysokosc) / Wysokosc_Wydruku;


            float odstep_img = (fximg < fyimg) ? fximg : fyimg;
            // The fitted scale is multiplied by the user zoom and then clamped to the range MIN_S
            // to MAX_S.
            odstep_img = odstep_img * ZoomFactor;
            odstep_img = (odstep_img < MIN_S) ? MIN_S : odstep_img;
            odstep_img = (odstep_img > MAX_S) ? MAX_S : odstep_img;
            // When printing with a fixed scale selected in the current print settings,
            // WspSkalowania replaces the fitted, zoomed and clamped value entirely.
            if ((TrybRysowania == enTrybRysowania.Print) && (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala))
            {
                odstep_img = WspSkalowania;
            }
            // The final scale is stored on the preview object so code outside this method can
            // convert between pixels and model units.
            Podglad.WspSkaliPodgladu = odstep_img;


            // Offset centres the scaled extent, including delta, in the usable area. It is the
            // top-left corner of that box.
            PointF Offset = new PointF((RWk - Szerokosc_Wydruku * odstep_img) / 2f, (RHk - Wysokosc_Wydruku * odstep_img) / 2f);

            // The origin is pushed down by the scaled delta. The stringer then starts below the
            // space reserved for the handrail, and the handrail drawn later above Offset.Y falls
            // inside the centred area.
            Offset.Y = Offset.Y + delta * odstep_img;
            // The block insertion point is published as the shifted origin, not the top of the
            // delta space.
            Podglad.ptBlockInsertionPoint.X = Offset.X;
            Podglad.ptBlockInsertionPoint.Y = Offset.Y;


            /*******************/
            /* USTAWIANIE CLIP */

            //czyszczenie dotychczasowego CLIP
            g.ResetClip();

            /*****************************/
            /* USTAWIANIE WSPÓŁRZĘDNYCH */

            PointF ofst;
            ofst = new PointF();
            List<PointF> liPoints = new List<PointF>();
            ofst = new PointF();
            // liPoints[0] is the bottom-right corner of the stringer area: width times scale to
            // the right of Offset, and height without delta below it. Offset.Y already contains
            // delta, so delta is subtracted again. This corner anchors the narrow end of the
            // outline and several dimension chains.
            ofst.X = Offset.X + Szerokosc_Wydruku * odstep_img;
            ofst.Y = Offset.Y + Wysokosc_Wydruku * odstep_img;
            ofst.Y = ofst.Y - delta * odstep_img;

            liPoints.Insert(0, ofst);


            float OffsetX = Offset.X;
            float OffsetY = Offset.Y;


            RectangleF rect;
            rect = new RectangleF();
            // Each loop converts one list in place using device = model * scale + offset. After
            // these loops every list holds pixel coordinates, and the later drawing, dimensioning
            // and equality tests all rely on that.
            for (int nrPoint = 0; nrPoint < liPolKrawGorna.Count; nrPoint++)
            {
                ofst = new PointF();
                ofst.X = liPolKrawGorna[nrPoint].X * odstep_img;
                ofst.X += OffsetX;
                ofst.Y = liPolKrawGorna[nrPoint].Y * odstep_img;
                ofst.Y += OffsetY;

                liPolKrawGorna[nrPoint] = ofst;
            }

            for (int nrPoint = 0; nrPoint < liPolKrawDolna.Count; nrPoint++)
            {
                ofst = new PointF();
                ofst.X = liPolKrawDolna[nrPoint].X * odstep_img;
                ofst.X += OffsetX;
                ofst.Y = liPolKrawDolna[nrPoint].Y * odstep_img;
                ofst.Y += OffsetY;

                liPolKrawDolna[nrPoint] = ofst;
            }

            // Step rectangles move their position by the offset but only scale their size, since
            // width and height are lengths, not positions.
            for (int nrPoint = 0; nrPoint < liPolStopnie.Count; nrPoint++)
            {
                rect = new RectangleF();
                rect.X = liPolStopnie[nrPoint].X * odstep_img;
                rect.X += OffsetX;
                rect.Y = liPolStopnie[nrPoint].Y * odstep_img;
                rect.Y += OffsetY;
                rect.Width = liPolStopnie[nrPoint].Width * odstep_img;
                rect.Height = liPolStopnie[nrPoint].Height * odstep_img;
                liPolStopnie[nrPoint] = rect;

            }
            for (int nrPoint = 0; nrPoint < liPolPodstopnie.Count; nrPoint++)
            {
                rect = new RectangleF();
                rect.X = liPolPodstopnie[nrPoint].X * odstep_img;
                rect.X += OffsetX;
                rect.Y = liPolPodstopnie[nrPoint].Y * odstep_img;
                rect.Y += OffsetY;
                rect.Width = liPolPodstopnie[nrPoint].Width * odstep_img;
                rect.Height = liPolPodstopnie[nrPoint].Height * odstep_img;
                liPolPodstopnie[nrPoint] = rect;
            }

            for (int nrPoint = 0; nrPoint < liPol_KrawPionowa.Count; nrPoint++)
            {
                ofst = new PointF();
                ofst.X = liPol_KrawPionowa[nrPoint].X * odstep_img;
                ofst.X += OffsetX;
                ofst.Y = liPol_KrawPionowa[nrPoint].Y * odstep_img;
                ofst.Y += OffsetY;

                liPol_KrawPionowa[nrPoint] = ofst;
            }

            for (int nrPoint = 0; nrPoint < liPol_DimPtsGorne.Count; nrPoint++)
            {
                ofst = new PointF();
                ofst.X = liPol_DimPtsGorne[nrPoint].X * odstep_img;
                ofst.X += OffsetX;
                ofst.Y = liPol_DimPtsGorne[nrPoint].Y * odstep_img;
                ofst.Y += OffsetY;

                liPol_DimPtsGorne[nrPoint] = ofst;
            }

            for (int nrPoint = 0; nrPoint < liPol_DimPtsDolne.Count; nrPoint++)
            {
                ofst = new PointF();
                ofst.X = liPol_DimPtsDolne[nrPoint].X * odstep_img;
                ofst.X += OffsetX;
                ofst.Y = liPol_DimPtsDolne[nrPoint].Y * odstep_img;
                ofst.Y += OffsetY;

                liPol_DimPtsDolne[nrPoint] = ofst;
            }


            //usuwanie punktu procedury
            //z uwagi na szczególny przeypadek punktu dolnego policzka
            // na styku ze spocznikiem gorynm
            if (liPolKrawDolna.Count > 1)
            {
                // If the first two lower-edge points lie on the same pixel row (exact float
                // equality after scaling), the one with the larger X is removed and the other
                // kept. When both X values are equal, index 1 is removed. The removal happens only
                // when the list has at least two points.
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                        liPolKrawDolna.RemoveAt(0);
                    else
                        liPolKrawDolna.RemoveAt(1);
            }

            // Visibility flags for stringer 0 and stringer 1. Drawing of the stringer outline
            // later depends only on stringer 1.
            bool Czy_Policzek_Lewy = Policzki.PoliczkiCollection[0].Pokaz;
            bool Czy_Policzek_Prawy = Policzki.PoliczkiCollection[1].Pokaz;


            //definicja punktów początkowych dla wymiarowania
            PointF odstepX = new PointF(Offset.X, Offset.Y + OdstepPionKrawStopGorna * odstep_img);
            ofst = liPoints[0];
            PointF wym_punkt_spocz = new PointF(ofst.X - WystepDolny_Poliz * odstep_img, ofst.Y);


            //WSPÓŁRZĘDNE WYMIAROWANIA

            if (indexFragmPol == 6)
            {
                //od pionowej
                List<PointF> liDimPionDol_pktstart = new List<PointF>();
                // The dimension chains read these copies rather than the shared lists.
                foreach (PointF pktstart in liPol_DimPtsGorne)
                {
                    liDimPionDol_pktstart.Add(pktstart);
                }

                //od pionowej
                List<PointF> liDimPionGora_pktstart = new List<PointF>();
                foreach (PointF pktstart in liPol_DimPtsDolne)
                {
                    liDimPionGora_pktstart.Add(pktstart);
                }

                rect = new RectangleF(Offset.X, Offset.Y, Szerokosc_Wydruku * odstep_img, Wysokosc_Wydruku * odstep_img);

                // The coordinate setup and mirroring from the start of the method are applied
                // again before the dimension drawer is built on this Graphics.
                UstawUkladWspolrz(r, g);

                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(RWk, 0);
                    g.ScaleTransform(-1, 1);
                }


                cLiniaWymiarowa LWym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                LWym.IloscMiejscPoPrzecinku = 2;
                LWym.s = odstep_img;
                LWym.PominPionowe = false;
                LWym.PominPoziome = false;
                // The second assignment wins, so the two chain loops below print one decimal
                // place. Later measurements switch back to two decimal places.
                LWym.IloscMiejscPoPrzecinku = 1;

                // Consecutive point pairs are dimensioned along the upper edge, each inside a box
                // spanning the two points. The loop starts at index 1, so a list with fewer than
                // two points produces no dimensions.
                for (int nrPkt = 1; nrPkt < liDimPionDol_pktstart.Count; nrPkt++)
                {
                    LWym.RysujWgBBox2(liDimPionDol_pktstart[nrPkt],
                        liDimPionDol_pktstart[nrPkt - 1],
                        odstep_img,
                        new RectangleF(liDimPionDol_pktstart[nrPkt].X,
                            liDimPionDol_pktstart[nrPkt].Y,
                            Math.Abs(liDimPionDol_pktstart[nrPkt - 1].X - liDimPionDol_pktstart[nrPkt].X),
                            Math.Abs(liDimPionDol_pktstart[nrPkt - 1].Y - liDimPionDol_pktstart[nrPkt].Y)),
                        cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                // The same pairwise chain is drawn from the lower dimension points, this time
                // against the lower edge.
                for (int nrPkt = 1; nrPkt < liDimPionGora_pktstart.Count; nrPkt++)
                {
                    LWym.RysujWgBBox2(liDimPionGora_pktstart[nrPkt],
                        liDimPionGora_pktstart[nrPkt - 1],
                        odstep_img,
                        new RectangleF(liDimPionGora_pktstart[nrPkt].X,
                            liDimPionGora_pktstart[nrPkt].Y,
                            Math.Abs(liDimPionGora_pktstart[nrPkt - 1].X - liDimPionGora_pktstart[nrPkt].X),
                            Math.Abs(liDimPionGora_pktstart[nrPkt - 1].Y - liDimPionGora_pktstart[nrPkt].Y)),
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }


                //O1 WYMIAROWANIE W DÓŁ
                rect = new RectangleF(Offset.X, Offset.Y, Szerokosc_Wydruku * odstep_img, Wysokosc_Wydruku * odstep_img);

                LWym.IloscMiejscPoPrzecinku = 2;
                

                // This box excludes delta, so bottom and left dimensions are placed against the
                // stringer itself and not against the handrail space.
                rect = new RectangleF(Offset.X, Offset.Y, Szerokosc_Wydruku * odstep_img, (Wysokosc_Wydruku-delta) * odstep_img);

                // Inside this branch indexFragmPol is 6, so the choice depends on the visibility
                // flag of stringer 1.
                if ((indexFragmPol == 6 && Czy_Policzek_Prawy) || (indexFragmPol == 7 && Czy_Policzek_Lewy))
                {
                    // The bottom chain runs from the last lower dimension point through both
                    // vertical edge points to the bottom-right corner, followed by the overall
                    // span with last argument 1. It needs at least two vertical edge points and a
                    // non-empty lower dimension list.
                    LWym.RysujWgBBox2(liDimPionGora_pktstart[liDimPionGora_pktstart.Count - 1],
                        liPol_KrawPionowa[1], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    LWym.RysujWgBBox2(liPol_KrawPionowa[1],
                        liPol_KrawPionowa[0], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    LWym.RysujWgBBox2(liPol_KrawPionowa[0],
                       liPoints[0], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    LWym.RysujWgBBox2(liDimPionGora_pktstart[liDimPionGora_pktstart.Count - 1],
                       liPoints[0], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                    // On the left side the overall height runs from the bottom-right corner to the
                    // origin. A second measurement with last argument 1 runs from the overhang
                    // point up to odstepX.
                    LWym.RysujWgBBox2(liPoints[0],
                        new PointF(Offset.X, Offset.Y),
                        odstep_img,
                        rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    LWym.RysujWgBBox2(wym_punkt_spocz,
                        odstepX,
                        odstep_img,
                        rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    // delta is non-zero only when the checked handrail is shown. In that case the
                    // handrail height is measured upward from odstepX.
                    if (delta != 0)
                    {
                        LWym.RysujWgBBox2(odstepX,
                            new PointF(odstepX.X, odstepX.Y - Poreczen_Wysokosc * odstep_img),
                            odstep_img,
                            rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    }
                }
                else
                {
                    // Without the visible stringer, the bottom chain starts at odstepX and ends at
                    // the overhang point instead of at the corners of the stringer outline.
                    LWym.RysujWgBBox2(odstepX, liPol_KrawPionowa[1], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    LWym.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    LWym.RysujWgBBox2(liPol_KrawPionowa[0], wym_punkt_spocz, odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    LWym.RysujWgBBox2(odstepX, wym_punkt_spocz, odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                    //O2 WYMIAROWANIE W LEWO
                    LWym.RysujWgBBox2(wym_punkt_spocz,
                        odstepX,
                        odstep_img,
                        rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    if (delta != 0)
                    {
                        LWym.RysujWgBBox2(odstepX,
                            new PointF(odstepX.X, odstepX.Y - Poreczen_Wysokosc * odstep_img),
                            odstep_img,
                            rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                    }
                }
            }
            else
            {
                // Fragment 7 dimensions the stringer on all four sides. It then adds
                // free-direction side lengths and angles around a closed outline.
                rect = new RectangleF(Offset.X, Offset.Y, Szerokosc_Wydruku * odstep_img, Wysokosc_Wydruku * odstep_img);

                UstawUkladWspolrz(r, g);

                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(RWk, 0);
                    g.ScaleTransform(-1, 1);
                }


                cLiniaWymiarowa LWym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                LWym.IloscMiejscPoPrzecinku = 2;
                LWym.s = odstep_img;
                //dół
                for (int nrPkt = 0; nrPkt < liPolKrawDolna.Count - 1; nrPkt++)
                {
                    LWym.RysujWgBBox2(liPolKrawDolna[nrPkt],
                        liPolKrawDolna[nrPkt + 1],
                        odstep_img,
                        rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                LWym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1],
                  liPolKrawDolna[0],
                  odstep_img,
                  rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                LWym.RysujWgBBox2(liPolKrawDolna[0], liPoints[0], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                LWym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPoints[0], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);
                //góra
                for (int nrPkt = 0; nrPkt < liPolKrawGorna.Count - 1; nrPkt++)
                {
                    LWym.RysujWgBBox2(liPolKrawGorna[nrPkt],
                        liPolKrawGorna[nrPkt + 1],
                        odstep_img,
                        rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }
                // On the upper edge the segments are followed by measurements from the origin,
                // across the whole edge, and from the origin to the first point.
                LWym.RysujWgBBox2(Offset,
                   liPolKrawGorna[liPolKrawGorna.Count - 1],
                  odstep_img,
                  rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                LWym.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1],
                    liPolKrawGorna[0],
                    odstep_img,
                    rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                LWym.RysujWgBBox2(Offset, liPolKrawGorna[0], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);


                //lewa
                for (int nrPkt = 0; nrPkt < liPolKrawDolna.Count - 1; nrPkt++)
                {
                    LWym.RysujWgBBox2(liPolKrawDolna[nrPkt],
                        liPolKrawDolna[nrPkt + 1],
                        odstep_img,
                        rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                }
                LWym.RysujWgBBox2(liPolKrawDolna[0],
                  liPolKrawDolna[liPolKrawDolna.Count - 1],
                  odstep_img,
                  rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                LWym.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], Offset, odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

                LWym.RysujWgBBox2(liPolKrawDolna[0], Offset, odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);
                //prawa
                for (int nrPkt = 0; nrPkt < liPolKrawGorna.Count - 1; nrPkt++)
                {
                    LWym.RysujWgBBox2(liPolKrawGorna[nrPkt],
                        liPolKrawGorna[nrPkt + 1],
                        odstep_img,
                        rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                }
                LWym.RysujWgBBox2(liPoints[0],
                  liPolKrawGorna[0],
                  odstep_img,
                  rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
                LWym.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

                LWym.RysujWgBBox2(liPoints[0], liPolKrawGorna[liPolKrawGorna.Count - 1], odstep_img, rect, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);
                //lini na zewnątrz

                //lista początku i konca WYMIAROWANIA
                List<PointF> li_wymXY = new List<PointF>();
                li_wymXY.Clear();

                li_wymXY.Add(liPoints[0]);

                for (int nrPoint = 0; nrPoint < liPolKrawGorna.Count; nrPoint++)
                {
                    li_wymXY.Add(liPolKrawGorna[nrPoint]);
                }
                if (!Offset.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                    li_wymXY.Add(Offset);
                // The lower edge is reversed in place to walk the outline in one direction, and it
                // is reversed back after the angle pass. The drawing code below therefore sees the
                // original order.
                liPolKrawDolna.Reverse();
                for (int nrPoint = 0; nrPoint < liPolKrawDolna.Count; nrPoint++)
                {
                    if (nrPoint == liPolKrawDolna.Count - 1)
                    {
                        // Both points are rounded to 0.1 pixel. The last reversed lower point is
                        // left out when it matches the starting corner, so the polygon gets no
                        // zero-length closing side.
                        PointF tmp1 = new PointF((float)Math.Round(liPolKrawDolna[nrPoint].X, 1), (float)Math.Round(liPolKrawDolna[nrPoint].Y, 1));
                        PointF tmp2 = new PointF((float)Math.Round(liPoints[0].X, 1), (float)Math.Round(liPoints[0].Y, 1));
                        if (!tmp1.Equals(tmp2)) { li_wymXY.Add(liPolKrawDolna[nrPoint]); }
                    }
                    else
                        li_wymXY.Add(liPolKrawDolna[nrPoint]);
                }
                LWym.PominPionowe = true;
                LWym.PominPoziome = true;

                // Every side, including the closing side from the last point back to the first,
                // receives a free-direction length dimension at the standard offset.
                for (int nrPoint = 0; nrPoint < li_wymXY.Count; nrPoint++)
                {
                    if (nrPoint == li_wymXY.Count - 1)
                        LWym.RysujDowolnie(li_wymXY[nrPoint], li_wymXY[0], odstep_img,
                        (float)cLiniaWymiarowa.OdstepLiniiWym,
                        true, true);
                    else
                        LWym.RysujDowolnie(li_wymXY[nrPoint], li_wymXY[nrPoint + 1], odstep_img,
                        (float)cLiniaWymiarowa.OdstepLiniiWym,
                        true, true);
                }


                // An angle is marked at every vertex from its previous and next neighbours,
                // wrapping at both ends. The polygon needs at least two points, or index 0 + 1 is
                // out of range.
                for (int nrPointPoly = 0; nrPointPoly < li_wymXY.Count; nrPointPoly++)
                {
                    if (nrPointPoly == 0)
                    {
                        LWym.RysujMiareKata(li_wymXY[li_wymXY.Count - 1], li_wymXY[nrPointPoly],
                            li_wymXY[nrPointPoly + 1], false);
                    }
                    else if (nrPointPoly == li_wymXY.Count - 1)
                    {
                        LWym.RysujMiareKata(li_wymXY[nrPointPoly - 1], li_wymXY[nrPointPoly],
                            li_wymXY[0], false);
                    }
                    else
                    {
                        LWym.RysujMiareKata(li_wymXY[nrPointPoly - 1], li_wymXY[nrPointPoly],
                           li_wymXY[nrPointPoly + 1], false);
                    }

                }
                liPolKrawDolna.Reverse();
            }


            /*****************/
            /* RYSOWANIE */

            RectangleF clp;
            // After the earlier ResetClip, the intersection leaves just the scaled box. The box is
            // grown by one pixel on each side so outline strokes on its border are not cut off.
            // Because Offset.Y was shifted down by delta, the box does not cover the handrail
            // space above the stringer.
            clp = new RectangleF(Offset.X-1, Offset.Y-1, Szerokosc_Wydruku * odstep_img+2, Wysokosc_Wydruku * odstep_img+2);
            g.SetClip(clp, CombineMode.Intersect);

            // The outline is drawn for either fragment whenever stringer 1 is visible.
            if (Czy_Policzek_Prawy)
            {
                for (int nrPoint = 0; nrPoint < liPolKrawGorna.Count - 1; nrPoint++)
                {
                    g.DrawLine(pPoliczki,
                       liPolKrawGorna[nrPoint],
                       liPolKrawGorna[nrPoint + 1]);
                }
                for (int nrPoint = 0; nrPoint < liPolKrawDolna.Count - 1; nrPoint++)
                {
                    g.DrawLine(pPoliczki,
                        liPolKrawDolna[nrPoint],
                        liPolKrawDolna[nrPoint + 1]);
                }
                // The outline is closed at both ends. The bottom-right corner joins the first
                // points of both edges, and the origin joins their last points.
                g.DrawLine(pPoliczki, liPoints[0], liPolKrawDolna[0]);//wąska strona
                g.DrawLine(pPoliczki, liPoints[0], liPolKrawGorna[0]);

                // When the origin coincides with the last upper point, that zero-length segment is
                // skipped.
                if (!Offset.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                {
                    g.DrawLine(pPoliczki, Offset, liPolKrawGorna[liPolKrawGorna.Count - 1]);
                }
                g.DrawLine(pPoliczki, Offset, liPolKrawDolna[liPolKrawDolna.Count - 1]);
            }
            /*******************/
            /* RYSOWANIE LINII */

            //stopnie
            foreach (RectangleF r1 in liPolStopnie)
                g.DrawRectangle(pStopnice, r1.X, r1.Y, r1.Width, r1.Height);
            // Risers use the same pen as treads.
            foreach (RectangleF r1 in liPolPodstopnie)
                g.DrawRectangle(pStopnice, r1.X, r1.Y, r1.Width, r1.Height);


            //pokazywanie pikowanych linijek
            if (indexFragmPol == 6)
            {
                // For fragment 6, dashed lines at the two vertical edge X positions run from the
                // bottom corner level up to the origin. They stay inside the clip.
                Pen pl = new Pen(Podglad.KolorUzytk.Stopnie);
                float[] n = { 4f, 4f };
                pl.DashPattern = n;
                g.DrawLine(pl, new PointF(liPol_KrawPionowa[0].X, liPoints[0].Y), new PointF(liPol_KrawPionowa[0].X, Offset.Y));
                g.DrawLine(pl, new PointF(liPol_KrawPionowa[1].X, liPoints[0].Y), new PointF(liPol_KrawPionowa[1].X, Offset.Y));
            }

            // The clip is cleared so the handrail and the upper parts of the dashed guides, which
            // lie above Offset.Y, are not cut away.
            g.ResetClip();


            if (indexFragmPol == 6)
            {
                //pobierz dane potrzebne do rysowania obrotu poręczy
                float poręcz_Szer_Prof = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                // The handrail profile and overhang come from handrail 0, while the block below
                // runs only when handrail 1 is shown.
                float Policzek_Odstep_PionStopKrawGorna = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                float Poręcz_Wystep_PozaKrawGorna = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;

                float Stopien_Szer_Ln = Biegi[0].Stopien.SzerokoscPlus;
                // The handrail extension length is the extended tread width plus the handrail
                // overhang. One more tread width is added when the last step is at floor height.
                float Stopien_Szer_Ln_Porecze_Uwzgl = Stopien_Szer_Ln + Poręcz_Wystep_PozaKrawGorna;
                Stopien_Szer_Ln_Porecze_Uwzgl = (Biegi[0].OstStopienNaWysKond) ? Stopien_Szer_Ln_Porecze_Uwzgl + Biegi[0].Stopien.Szerokosc : Stopien_Szer_Ln_Porecze_Uwzgl;




                if (Czy_Poreczen_Prawy_Pokaz == true)
                {

                    // The handrail line is the upper edge moved up by (Poreczen_Wysokosc -
                    // OdstepPionStopKrawGorna) times scale. Example: (900 - 50) * 0.2 = 170 pixels
                    // up.
                    List<PointF> pgorny_kraw_prosta_korekta = new List<PointF>();
                    foreach (PointF pp in liPolKrawGorna)
                    {
                        pgorny_kraw_prosta_korekta.Add(new PointF(pp.X, pp.Y - Poreczen_Wysokosc * odstep_img + Policzek_Odstep_PionStopKrawGorna * odstep_img));
                    }

                    // A horizontal end piece is appended. It runs toward smaller X from the last
                    // shifted point at the same height, and mirroring flips its on-screen
                    // direction.
                    pgorny_kraw_prosta_korekta.Add(new PointF(pgorny_kraw_prosta_korekta[pgorny_kraw_prosta_korekta.Count - 1].X - Stopien_Szer_Ln_Porecze_Uwzgl * odstep_img,
                        pgorny_kraw_prosta_korekta[pgorny_kraw_prosta_korekta.Count - 1].Y));


                    List<PointF> pgorny_kraw_gruba_korekta = new List<PointF>();
                    // The second handrail line comes from GetPointsOfPararellLine at the profile
                    // thickness in pixels, with side argument -1. The lines below assume both
                    // lists are non-empty.
                    pgorny_kraw_gruba_korekta = GetPointsOfPararellLine(pgorny_kraw_prosta_korekta, poręcz_Szer_Prof * odstep_img, -1);

                    //rysowanie im
                    for (int nr = 0; nr < pgorny_kraw_prosta_korekta.Count - 1; nr++)
                    {
                        g.DrawLine(pPoreczeGorne,
                           pgorny_kraw_prosta_korekta[nr],
                           pgorny_kraw_prosta_korekta[nr + 1]);
                    }
                    for (int nr = 0; nr < pgorny_kraw_gruba_korekta.Count - 1; nr++)
                    {
                        g.DrawLine(pPoreczeGorne,
                            pgorny_kraw_gruba_korekta[nr],
                            pgorny_kraw_gruba_korekta[nr + 1]);
                    }


                    // The two handrail lines are joined at their first and last points to close
                    // the profile ends.
                    g.DrawLine(pPoreczeGorne, pgorny_kraw_prosta_korekta[0],
                        pgorny_kraw_gruba_korekta[0]);//wąska strona

                    g.DrawLine(pPoreczeGorne, pgorny_kraw_prosta_korekta[pgorny_kraw_prosta_korekta.Count - 1],
                        pgorny_kraw_gruba_korekta[pgorny_kraw_gruba_korekta.Count - 1]);//wąska strona          

                    g.DrawLine(pPoreczeGorne, pgorny_kraw_prosta_korekta[pgorny_kraw_prosta_korekta.Count - 1],
                        pgorny_kraw_prosta_korekta[pgorny_kraw_prosta_korekta.Count - 2]);

                    g.DrawLine(pPoreczeGorne, pgorny_kraw_gruba_korekta[pgorny_kraw_gruba_korekta.Count - 1],
                        pgorny_kraw_gruba_korekta[pgorny_kraw_gruba_korekta.Count - 2]);
                }
                // With handrail 1 hidden, the height is zeroed, so the guides below end at
                // Offset.Y + OdstepPionStopKrawGorna * scale rather than at handrail level.
                if (Czy_Poreczen_Prawy_Pokaz == false)
                {
                    Poreczen_Wysokosc = 0;
                }


                // These dashed guides in the dimension colour run from the bottom corner level up
                // to handrail level, extending the clipped guides drawn earlier.
                Pen pl = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
                float[] n = { 4f, 4f };
                pl.DashPattern = n;
                g.DrawLine(pl, new PointF(liPol_KrawPionowa[0].X, liPoints[0].Y),
                    new PointF(liPol_KrawPionowa[0].X, Offset.Y - (Poreczen_Wysokosc - OdstepPionKrawStopGorna) * odstep_img));
                g.DrawLine(pl, new PointF(liPol_KrawPionowa[1].X, liPoints[0].Y),
                    new PointF(liPol_KrawPionowa[1].X, Offset.Y - (Poreczen_Wysokosc - OdstepPionKrawStopGorna) * odstep_img));
            }

            // The sizes are returned as read from GetDrawingSize_PoliczekWR. The delta added for
            // the handrail is not part of them.
            return wynik;
        }
        #endregion
     

        /// <summary>
        /// Returns the model extent of the unrolled stringer at landing indexSpoczDolny in element
        /// 0, and a square pixel margin in element 1, taking stringer data from index 0.
        /// </summary>
        protected SizeF[] GetDrawingSize_RozwZewnPoliczka_Spocz(int indexSpoczDolny)
        {
            SizeF[] wynik = new SizeF[2];


            //indeksy górnego i dolnego spocznika
            int indexPoliczekZewn = 0;


            //Pobieranie Parametrów

            //Spocznik Dolny
            int Spocznik_Liczba_Stopni_Prz = Spoczniki[indexSpoczDolny].LiczbaStopniPrzed;
            int Spocznik_Liczba_Stopni_Za = Spoczniki[indexSpoczDolny].LiczbaStopniZa;
            float spocznik_Dolny_Dusza = Dusza;
            float Spocznik_Szerokosc = Spoczniki[indexSpoczDolny].Szerokosc;
            float Stopien_Wys_Kond = Biegi[0].Wysokosc;
            float Stopien_Wys = Biegi[0].Stopien.Wysokosc;
            float Stopien_Szer = Biegi[0].Stopien.Szerokosc;
            float Stopien_Szer_Ln = Biegi[0].Stopien.SzerokoscPlus;
            float Policzek_Odstep_Horyz = Policzki.PoliczkiCollection[indexPoliczekZewn].WystepDolny;
            float Policzek_Podstawa = Policzki.PoliczkiCollection[indexPoliczekZewn].Info_Podstawa;
            float Policzek_Odstep_PionStopKrawGorna = Policzki.PoliczkiCollection[indexPoliczekZewn].OdstepPionStopKrawGorna;
            float Policzek_Odstep_PionStopKrawDolna = Policzki.PoliczkiCollection[indexPoliczekZewn].Grubosc;
            float Bieg_Szer = Biegi[0].Szerokosc;
            float Policzki_Wys = Policzki.PoliczkiCollection[indexPoliczekZewn].Wysokosc;
            float StopienGruboscStopnicy = Biegi[0].Stopien.GruboscStopnicy;
            float spocznik_Dolny_Szer_Zmniej = Spoczniki[indexSpoczDolny].SzerDodatkowaPrzed;
            float spocznik_Gorny_Szer_Zmpwij = Spoczniki[indexSpoczDolny].SzerDodatkowaZa;


            //Szerokości rzutu z góry
            float SzerWydruku_Lewa = Policzek_Odstep_Horyz + (Spocznik_Liczba_Stopni_Prz - 1) * Stopien_Szer + spocznik_Dolny_Szer_Zmniej + Spocznik_Szerokosc;
            // The middle part is two flight widths with the Dusza gap between them. Example: 900 +
            // 100 + 900 = 1900.
            float SzerWydruku_Srodek = Bieg_Szer + spocznik_Dolny_Dusza + Bieg_Szer;
            // The right part mirrors the left one, but ends with the extended tread width instead
            // of the overhang.
            float SzerWydruku_Prawa = Spocznik_Szerokosc + spocznik_Gorny_Szer_Zmpwij + (Spocznik_Liczba_Stopni_Za - 1) * Stopien_Szer + Stopien_Szer_Ln;

            //ostatni stopień
            SzerWydruku_Prawa = (Biegi[0].OstStopienNaWysKond) ? SzerWydruku_Prawa + Stopien_Szer : SzerWydruku_Prawa;


            //szerokość rzutu z góry
            float Szerokosc_Wydruku = SzerWydruku_Lewa + SzerWydruku_Srodek + SzerWydruku_Prawa;
            //wysokość rzutu z boku
            float Wysokosc_Wydruku = Stopien_Wys_Kond + Policzek_Odstep_PionStopKrawGorna;


            //zwiększono dla lepszego wydruku rysunków z dolną stroną 
            int Szerokosc_Rysunku = 9 * baseDimLineOffset * 2;
            int Wysokosc_Rysunku = 9 * baseDimLineOffset * 2;


            wynik[0] = new SizeF(Szerokosc_Wydruku, Wysokosc_Wydruku);
            wynik[1] = new SizeF(Szerokosc_Rysunku, Wysokosc_Rysunku);

            return wynik;
        }



    }
}
