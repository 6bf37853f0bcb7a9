/*
 * Chooses, for L-shaped stairs of type L_ZeSpocznikiem or L_Zabiegowe, which routine draws a given
 * policzek fragment index, and works out the page size that drawing needs. RysujPoliczek
 * dispatches by index, while GetDrawingSize_PoliczekPrint, only in Print mode, draws the fragment
 * first and then measures it through GetDrawingSize_PoliczekWR, which reads the edge lists
 * liPolKrawGorna and liPolKrawDolna. Each size result is a two-element array: the drawing extent,
 * then a margin built from baseDimLineOffset. GetDimPts reduces an outline to its real corners,
 * and GetDrawingSize_RozwWewnPoliczka_Zab computes an extent from winder and flight figures.
 */
using System;
using System.Collections.Generic;
using GarbeLor;
using System.Drawing;

namespace SP_Data
{
    public partial class Schody_L: Schody2D
    {
        /// <summary>
        /// Returns the interior points of a polyline where the direction really changes, for
        /// placing dimensions. The first and last points are never returned, and a list with fewer
        /// than three points yields an empty list.
        /// </summary>
        private List<PointF> GetDimPts(List<PointF> liPoints)
        {
            List<PointF> dimPts = new List<PointF>();

            double d1;
            double d2;
            double d3;
            double a;
            for (int i = 1; i < liPoints.Count - 1; i++)
            {
                PointF pPrev = liPoints[i - 1];
                PointF pCurr = liPoints[i];
                PointF pNext = liPoints[i + 1];

                // d1 and d2 are the lengths of the two segments meeting at pCurr, and d3 is the
                // chord from pPrev to pNext, so the law of cosines below gives the angle at pCurr.
                d1 = Math.Sqrt(Math.Pow(pCurr.X - pPrev.X, 2) + Math.Pow(pCurr.Y - pPrev.Y, 2));
                d2 = Math.Sqrt(Math.Pow(pNext.X - pCurr.X, 2) + Math.Pow(pNext.Y - pCurr.Y, 2));
                d3 = Math.Sqrt(Math.Pow(pPrev.X - pNext.X, 2) + Math.Pow(pPrev.Y - pNext.Y, 2));

                // Example: pPrev (0,0), pCurr (10,0), pNext (10,10) gives d1 = 10, d2 = 10, d3 =
                // √200, so the cosine is (100 + 100 − 200) / 200 = 0 and the angle is 90°. If
                // pCurr repeats a neighbour, the ratio is 0/0 and Acos returns NaN.
                a = Math.Acos((Math.Pow(d1, 2) + Math.Pow(d2, 2) - Math.Pow(d3, 2)) / (2 * d1 * d2));
                a *= 180 / Math.PI;

                double toleranceAngle = 2;
                // Points whose angle is NaN, within 2° of 180 (a straight run) or within 2° of 0
                // (a fold-back) are skipped, so repeated and nearly collinear points produce no
                // dimension.
                if (!Double.IsNaN(a) && 180 - Math.Abs(a) > toleranceAngle && Math.Abs(a) > toleranceAngle)
                {
                    dimPts.Add(pCurr);
                }
            }
            return dimPts;
        }

       
        /// <summary>
        /// Draws one policzek fragment chosen by indexFragmPoliczka and returns its size array.
        /// Non-advanced view maps indices 0, 1 and 4 to the Wewn routines and 2, 3 and 5 to the
        /// Zewn routines. Advanced view for indices 0 to 3 draws through RysujPoliczekWgMinBBox and
        /// returns zero sizes. Every other case, including other stair types, returns the
        /// zero-sized array.
        /// </summary>
        protected virtual SizeF[] RysujPoliczek(Rectangle pagesRect, Graphics g, Int32 indexFragmPoliczka)
        {
            SizeF[] sizeRectRozw = new SizeF[2];

            if (TypSchodow == enTypSchodow.L_ZeSpocznikiem)
            {
                if (PoliczekAdvView)
                {
                    if (indexFragmPoliczka < 4)
                    {
                        RysujPoliczekWgMinBBox(pagesRect, g, indexFragmPoliczka, true);             // rysuj juz w procesie wyznaczania wielkosci papieru
                        return sizeRectRozw;
                    }
                }
                else
                {
                    if (indexFragmPoliczka == 0)             // Rozwinięcie policzka dolnego lewa strona 
                    {
                        return RysujPoliczekWR_Wewn_Spocz(pagesRect, g, indexFragmPoliczka);            // Wewnętrzna
                    }
                    else if (indexFragmPoliczka == 1)        // Rozwinięcie policzka górnego lewa strona
                    {
                        return RysujPoliczekWR_Wewn_Spocz(pagesRect, g, indexFragmPoliczka);            // Wewnętrzna
                    }
                    else if (indexFragmPoliczka == 2)        // Rozwinięcie policzka dolnego prawa strona
                    {
                        return RysujPoliczekWR_Zewn_Spocz(pagesRect, g, indexFragmPoliczka);            // Zewnętrzna
                    }
                    else if (indexFragmPoliczka == 3)        // Rozwinięcie policzka górnego  prawa strona
                    {
                        return RysujPoliczekWR_Zewn_Spocz(pagesRect, g, indexFragmPoliczka);            // Zewnętrzna
                    }
                    else if (indexFragmPoliczka == 4)        // Rozwinięcie policzka środkowego  prawa strona
                    {
                        return RysujPoliczekWR_Wewn_Spocz(pagesRect, g, indexFragmPoliczka);            // Wewnetrzna
                    }
                    else if (indexFragmPoliczka == 5)        // Rozwinięcie policzka środkowego  prawa strona
                    {
                        return RysujPoliczekWR_Zewn_Spocz(pagesRect, g, indexFragmPoliczka);            // Zewnetrzna
                    }
                }
            }
            else if (TypSchodow == enTypSchodow.L_Zabiegowe)
            {
                // The notch depths are read crosswise: collection entry 1 is passed as the first
                // argument and entry 0 as the second.
                Single wcieciePlyty1 = Policzki.PoliczkiCollection[1].WciecieNaStopnice;
                Single wcieciePlyty2 = Policzki.PoliczkiCollection[0].WciecieNaStopnice;
                // Notch lengths on every step of the first winder are recomputed before any
                // branch, so this also runs in advanced view and for indices that end up drawing
                // nothing.
                foreach (StopienInfo stopienInfoZabAkt in ((Zabieg2D)Zabiegi[0]).StopnieFullInfo)
                {
                    stopienInfoZabAkt.ObliczDlugWciec_ZabiegDolny(wcieciePlyty1, wcieciePlyty2);
                }

                if (PoliczekAdvView)
                {
                    if (indexFragmPoliczka < 4)
                    {
                        RysujPoliczekWgMinBBox(pagesRect, g, indexFragmPoliczka, true);             // rysuj juz w procesie wyznaczania wielkosci papieru
                        return sizeRectRozw;
                    }
                }
                else
                {
                    if (indexFragmPoliczka == 0)            // Rozwinięcie wielkosci policzka dolnego - biegi dolne  i zabieg dolny
                    {
                        return RysujPoliczekWR_Wewn_Zab(pagesRect, g, indexFragmPoliczka);              // Wewnętrzna
                    }
                    else if (indexFragmPoliczka == 1)       // Rozwinięcie wielkosci policzka górnego - biegi górne i zabieg górny
                    {
                        return RysujPoliczekWR_Wewn_Zab(pagesRect, g, indexFragmPoliczka);              // Wewnętrzna
                    }
                    else if (indexFragmPoliczka == 2)       // Rozwinięcie wielkosci zewnetrznej prawego policzka dolnego - biegi dolne (cz. 1 i zabieg dolny)
                    {
                        return RysujPoliczekWR_Zewn_Zab(pagesRect, g, indexFragmPoliczka);              // Zewnętrzna
                    }
                    else if (indexFragmPoliczka == 3)       // Rozwinięcie wielkosci zewnetrznej prawego policzka górnego - biegi górne (cz. 1 i zabieg górny)
                    {
                        return RysujPoliczekWR_Zewn_Zab(pagesRect, g, indexFragmPoliczka);              // Zewnętrzna
                    }
                    else if (indexFragmPoliczka == 4)       // Rozwinięcie wielkosci wewnętrznej prawego policzka srodkowego - biegi dolne cz. 2
                    {
                        return RysujPoliczekWR_Wewn_Zab(pagesRect, g, indexFragmPoliczka);              // Wewnętrzna
                    }
                    else if (indexFragmPoliczka == 5)       // Rozwinięcie wielkosci zewnętrznej prawego policzka srodkowego - biegi dolne cz. 2
                    {
                        return RysujPoliczekWR_Zewn_Zab(pagesRect, g, indexFragmPoliczka);              // Zewnętrzna
                    }
                }
            }
            return sizeRectRozw;
        }

        /// <summary>
        /// Outside Print mode nothing is drawn and both sizes stay zero. In Print mode, advanced
        /// view delegates to GetDrawingSize_PoliczekOpt. Otherwise the fragment is drawn first, so
        /// that GetDrawingSize_PoliczekWR measures the edge lists as they are after that call; an
        /// index outside 0 to 5 skips drawing but is still measured.
        /// </summary>
        public override SizeF[] GetDrawingSize_PoliczekPrint(Rectangle pagesRect, Graphics g, Int32 indexFragmPoliczka)
        {
            SizeF[] sizeRectRozw = new SizeF[2];

            if (TrybRysowania != enTrybRysowania.Print) return sizeRectRozw;

            int indexPol = indexFragmPoliczka;
            if (PoliczekAdvView)
                sizeRectRozw = GetDrawingSize_PoliczekOpt(pagesRect, g, indexFragmPoliczka);

            else if (TypSchodow == enTypSchodow.L_ZeSpocznikiem)
            {
                // The two index groups do not overlap, so at most one of the two drawing calls
                // runs for a given index.
                if (indexPol == 0 || indexPol == 1 || indexPol == 4)    // Lewe policzki - rozwinięcie wewnętrzne
                {
                    RysujRozwWewnPoliczka_Spocz(pagesRect, g, indexFragmPoliczka);
                }
                if (indexPol == 2 || indexPol == 3 || indexPol == 5)    // Lewe policzki - rozwinięcie wewnętrzne  - prawe policzki - rozwinięcie zewnętrzne
                {
                    RysujRozwZewnPoliczka_Spocz(pagesRect, g, indexFragmPoliczka);
                }
                sizeRectRozw = GetDrawingSize_PoliczekWR();                                             // Pobierz wielkosc wklęsłego-wypukłego policzka
            }
            else if (TypSchodow == enTypSchodow.L_Zabiegowe)
            {
                if (indexPol == 0 || indexPol == 1 || indexPol == 4)    // Lewe policzki - rozwinięcie wewnętrzne
                {
                    RysujRozwWewnPoliczka_Zab(pagesRect, g, indexFragmPoliczka);
                }
                if (indexPol == 2 || indexPol == 3 || indexPol == 5)    // Lewe policzki - rozwinięcie wewnętrzne  - prawe policzki - rozwinięcie zewnętrzne
                {
                    RysujRozwZewnPoliczka_Zab(pagesRect, g, indexFragmPoliczka);
                }
                sizeRectRozw = GetDrawingSize_PoliczekWR();                                             // Pobierz wielkosc wklęsłego-wypukłego policzka
            }
            return sizeRectRozw;
        }

        /// <summary>
        /// Measures the extent from the edge lists' endpoints: width is the first top-edge X minus
        /// the last bottom-edge X, height is the first bottom-edge Y minus the last top-edge Y.
        /// Both lists must hold at least one point, or the indexing throws.
        /// </summary>
        protected SizeF[] GetDrawingSize_PoliczekWR()
        {
            SizeF[] sizeRectRozw = new SizeF[2];

            float imageSizeW; // W - szerokość dla policzka dolnego lub ukośnego (pomiar dla policzka górnego uwzględnij wsp. skosu) 
            float imageSizeH; // H - szerokość dolnego i ukośnego.
            int szDolnePoprawki;

            PointF startPt;
            PointF endPt;

            startPt = liPolKrawGorna[0];
            endPt = liPolKrawDolna[liPolKrawDolna.Count - 1];
            // Example: liPolKrawGorna[0].X = 1200 and the last liPolKrawDolna point at X = 200
            // give a width of 1000; the result is positive only when the top edge starts to the
            // right of where the bottom edge ends.
            imageSizeW = (startPt.X - endPt.X);

            startPt = liPolKrawDolna[0];
            endPt = liPolKrawGorna[liPolKrawGorna.Count - 1];
            imageSizeH = (startPt.Y - endPt.Y);

            // The second element is a square margin of 22 dimension-line offsets, e.g. 220 when
            // baseDimLineOffset is 10.
            szDolnePoprawki = 22 * baseDimLineOffset;
            sizeRectRozw[0] = new SizeF(imageSizeW, imageSizeH);
            sizeRectRozw[1] = new SizeF(szDolnePoprawki, szDolnePoprawki);
            return sizeRectRozw;

        }

        /// <summary>
        /// Computes the unfolded extent of the inner side from the winder at indexZabDolny, the
        /// first flight and policzek collection entry 1, without drawing anything. The width joins
        /// a lower and an upper run at the winders' convergence point, and the height is the flight
        /// height plus the vertical step gap.
        /// </summary>
        protected SizeF[] GetDrawingSize_RozwWewnPoliczka_Zab(int indexZabDolny)
        {
            SizeF[] sizeRectRozw = new SizeF[2];

            Int32 indexBieg = 1;

            int iStopPrzed = ((Zabieg2D)Zabiegi[indexZabDolny]).LiczbaStopniPrzed;
            int iStopWZabDol = ((Zabieg2D)Zabiegi[indexZabDolny]).LiczbaStopniZabiegowych;
            int iStopZa = ((Zabieg2D)Zabiegi[indexZabDolny]).LiczbaStopniZa;

            // =====================================================================================================================================================
            Single wysBiegu = ((Bieg2D)Biegi[0]).Wysokosc;
            Single wysStopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;

            Single szerStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            Single szerOst_SzerStopnia = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            Single wystepPoliczkaDolny = Policzki.PoliczkiCollection[indexBieg].WystepDolny;
            Single infoPodstBiegu = Policzki.PoliczkiCollection[indexBieg].Info_Podstawa;
            Single odstepPionowyStopienia = Policzki.PoliczkiCollection[indexBieg].OdstepPionStopKrawGorna;
            Single gruboscPoliczka = Policzki.PoliczkiCollection[indexBieg].Grubosc;
            Single szerokoscBiegu = ((Bieg2D)Biegi[0]).Szerokosc;
            Single wysPoliczka = Policzki.PoliczkiCollection[indexBieg].Wysokosc;
            Single gruboscStopnia = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;

            // ------------------------------------------------------------------

            Single odlDoPktZbiegu = ((Zabieg2D)Zabiegi[indexZabDolny]).InfoOdstepDoPunktuZbiegu;
            // Lower run: bottom overhang, then every step before the winders, then the distance to
            // the convergence point. Example: overhang 50, 3 steps of 250 and distance 100 give
            // 900.
            Single lenDolnaStrona = wystepPoliczkaDolny + (iStopPrzed * szerStopnia) + odlDoPktZbiegu;
            // Upper run: the same convergence distance, every step after the winders except the
            // last at the normal width, then the last step at SzerokoscPlus. Example: distance
            // 100, 4 steps of 250 and a last width of 300 give 100 + 750 + 300 = 1150.
            Single lenGornaStrona = odlDoPktZbiegu + ((iStopZa - 1) * szerStopnia) + szerOst_SzerStopnia;
            // With OstStopienNaWysKond set, one more normal step width is added, so the example
            // becomes 1400 and the total width is 900 + 1400 = 2300.
            lenGornaStrona = ((Bieg2D)Biegi[0]).OstStopienNaWysKond ? lenGornaStrona + szerStopnia : lenGornaStrona;
            Single imageSizeW = lenDolnaStrona + lenGornaStrona;

            Single imageSizeH = wysBiegu + odstepPionowyStopienia;

            int szDolnePoprawki;
            // The margin here is 18 dimension-line offsets, smaller than the 22 used by
            // GetDrawingSize_PoliczekWR.
            szDolnePoprawki = 18 * baseDimLineOffset;
            sizeRectRozw[0] = new SizeF(imageSizeW, imageSizeH);
            sizeRectRozw[1] = new SizeF(szDolnePoprawki, szDolnePoprawki);
            return sizeRectRozw;

        }
    }
}
