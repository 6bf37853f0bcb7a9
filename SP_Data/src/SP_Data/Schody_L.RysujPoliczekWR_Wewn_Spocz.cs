/*
 * Draws the unrolled side view of the inner stringer of an L-shaped staircase with a landing, with
 * its steps, dimension lines and angle marks, and optionally a handrail polyline.
 * ObliczPunktyKrawElem routes each stringer fragment index to the inner or outer unrolling routine
 * for the staircase type. RysujPoliczekWR_Wewn_Spocz first calls the inner unrolling routine, then
 * takes the model size from GetDrawingSize_PoliczekWR and derives a scale and insertion point. It
 * converts the shared point and rectangle lists into screen coordinates in place, and then draws
 * dimensions, outline, steps and rail in that order. GetDrawingSize_RozwZewnPoliczka_Spocz derives
 * a comparable length and height for the outer stringer from the flight and landing parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

using GarbeLor;

namespace SP_Data
{
    public partial class Schody_L : Schody2D, ISerializable
    {

        /// <summary>
        /// Wygenerowanie polilinii krawedzi stopnicy
        /// jest to klasa pochodna zawierajaca obsluge typow schodow L-zabiegowych i spoczniko-wych
        /// </summary>
        protected override void ObliczPunktyKrawElem(Rectangle c, Graphics g, int indexFragmPol)
        {
            // The two type checks are separate ifs, not else-if, so the code relies on TypSchodow
            // matching at most one of them. Fragments 0 and 1 go to the inner stringer routine and
            // 2 and 3 to the outer one. Any other index, including the 4 and 5 used by the drawing
            // method below, does nothing here.
            if (TypSchodow == GarbeLor.enTypSchodow.L_ZeSpocznikiem)
            {

                if (indexFragmPol == 0 || indexFragmPol == 1)
                {
                    RysujRozwWewnPoliczka_Spocz(c, g, indexFragmPol);
                }

               else if (indexFragmPol == 2 || indexFragmPol == 3)
                {
                    RysujRozwZewnPoliczka_Spocz(c, g, indexFragmPol);
                }

            }
            if (TypSchodow == GarbeLor.enTypSchodow.L_Zabiegowe)
            {
                if (indexFragmPol == 0 || indexFragmPol == 1)
                {
                    RysujRozwWewnPoliczka_Zab(c, g, indexFragmPol);
                }

              else if (indexFragmPol == 2 || indexFragmPol == 3)
                {
                    RysujRozwZewnPoliczka_Zab(c, g, indexFragmPol);
                }

            }


        }
        /// <summary>
        /// rysuje rozwinięcie wewnętrznxego policzka dla schodów typu ze spocznikiem lub im pokrewnych
        /// do Spocznika wchodzącego 
        /// </summary>
        /// <param name="c">rozmair pola do którego rsyujemy</param>
        /// <param name="g">Grafika na której rysujemy</param>
        protected SizeF[] RysujPoliczekWR_Wewn_Spocz(Rectangle c, Graphics g, int indexFragmPol)
        {
            // This array is overwritten by GetDrawingSize_PoliczekWR and returned unchanged. The
            // height band for the rail, added further down, goes only into a local copy, so
            // callers get the sizes without it.
            SizeF[] returnSizeF = new SizeF[2];

            // Index 0 selects the first entry of Spoczniki.
            int indexSpoczDolny = 0;//0=dolny, 1 = górny spocznik

            int liczbaStopniPrzed = ((Spocznik2D)Spoczniki[indexSpoczDolny]).LiczbaStopniPrzed;
            int liczbaStopniZa = ((Spocznik2D)Spoczniki[indexSpoczDolny]).LiczbaStopniZa;
            float szerokoscDodatkowa_Przed = ((Spocznik2D)Spoczniki[indexSpoczDolny]).SzerDodatkowaPrzed;
            float szerokoscDodatkowa_Za = ((Spocznik2D)Spoczniki[indexSpoczDolny]).SzerDodatkowaZa;

            // The usable area is the rectangle shrunk by 2 pixels. In preview mode, the toolbar
            // height is also taken off the height so the drawing does not sit under the toolbar.
            int szerOkienka = c.Width - 2;
            int wysOkienka;
            if (TrybRysowania == enTrybRysowania.Print)
                wysOkienka = c.Height - 2;
            else
                wysOkienka = c.Height - PreviewFormToolbarHeight - 2;

            // For left-turning stairs the frame is mirrored horizontally about the centre of the
            // window. It is shifted by the usable width and X is flipped, so the same right-turn
            // geometry is used for both directions.
            UstawUkladWspolrz(c, g);
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(szerOkienka, 0);
                g.ScaleTransform(-1, 1);
            }
            Pen penStopnie = new Pen(Podglad.KolorUzytk.Stopnie);
            Pen penPoreczDolna = new Pen(Podglad.KolorUzytk.Porecze);
            Pen penPoliczki = new Pen(Podglad.KolorUzytk.Policzki);

            // This runs before the list fields are converted below, so the conversion works on
            // whatever coordinates that call leaves in those lists.
            RysujRozwWewnPoliczka_Spocz(c, g, indexFragmPol);

            // Element 0 holds the drawing width and height in model units. Element 1 holds two
            // margins: its Width is subtracted from the window width and its Height from the
            // window height when the fit scale is computed.
            returnSizeF = GetDrawingSize_PoliczekWR();

            RectangleF rectBBoxSchodow;
            cLiniaWymiarowa clsWym;
            float skalaStatic;
            float drawingWidth_mm = returnSizeF[0].Width;
            float drawingHeight_mm = returnSizeF[0].Height;
            int szerDodatPrzed_mm = (int)returnSizeF[1].Width;
            int szerDodatZa_mm = (int)returnSizeF[1].Height;

            //żeby porecz dolna nie wystawała poza obszar wydruku - uwzględnić dodatkową wysokokość pręta poręczy w obliczaniu skali (współczynnika pomniejszania)
            float wysPoreczy = Porecze.PoreczeCollection[0].WysBalustrady;
            float odstepPionowyPoreczy = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
            float wysWystepuDolnego = Policzki.PoliczkiCollection[0].WystepDolny;
            bool poreczDolnaPokaz = Porecze.PoreczeCollection[0].Pokaz;
            bool poreczGornaPokaz = Porecze.PoreczeCollection[1].Pokaz;

            // Extra height is reserved above the stringer for the part of the rail that rises
            // beyond the stringer edge. For fragment 4 it is used when the second rail is shown,
            // for fragment 5 when the first rail is shown. Example: rail height 900 and spacing
            // 100 give a band of 800.
            float addHeightFactor = 0;
            if (indexFragmPol == 4)
            {
                if (poreczGornaPokaz == true)
                    addHeightFactor = wysPoreczy - odstepPionowyPoreczy;
            }

            if (indexFragmPol == 5)
            {
                if (poreczDolnaPokaz == true)
                    addHeightFactor = wysPoreczy - odstepPionowyPoreczy;
            }

            // drawingHeight_mm now includes the rail band, so both the fit scale and the vertical
            // centring make room for the rail.
            drawingHeight_mm += addHeightFactor;


            // The fit factor for each axis is the window space left after the margin, divided by
            // the model size. Example: (800 − 90) / 3550 = 0.2 across and (600 − 90) / 2800 ≈
            // 0.182 down.
            float modyfWspSkalowania = (float)(szerOkienka - szerDodatPrzed_mm) / drawingWidth_mm;
            float modyfHeightFactor = (float)(wysOkienka - szerDodatZa_mm) / drawingHeight_mm;

            // The smaller factor is taken so the whole drawing fits, here 0.182. It is then
            // multiplied by the user zoom and clamped to the range MIN_S to MAX_S.
            skalaStatic = modyfWspSkalowania < modyfHeightFactor ? modyfWspSkalowania : modyfHeightFactor;
            skalaStatic *= (float)ZoomFactor;

            skalaStatic = skalaStatic < MIN_S ? MIN_S : skalaStatic;
            skalaStatic = skalaStatic > MAX_S ? MAX_S : skalaStatic;

            // When printing with a fixed-scale mode, WspSkalowania replaces the computed value
            // entirely. In that case neither zoom nor clamping applies.
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
            {
                skalaStatic = WspSkalowania;
            }

            // The scale and insertion point are stored on Podglad so other code working with this
            // preview can use them.
            Podglad.WspSkaliPodgladu = skalaStatic;

            // This centres the scaled block in the usable area. Example: width 800 with 3550 ×
            // 0.182 ≈ 646 gives X ≈ 77.
            PointF ptInsertBlockOrig = new PointF((szerOkienka - drawingWidth_mm * skalaStatic) / 2,
                (wysOkienka - drawingHeight_mm * skalaStatic) / 2);

            // The origin is pushed down by the scaled rail band. The stringer itself then occupies
            // (drawingHeight_mm − addHeightFactor) × scale below the origin, and the band lies
            // above it.
            ptInsertBlockOrig.Y = ptInsertBlockOrig.Y + addHeightFactor * skalaStatic;

            Podglad.ptBlockInsertionPoint.X = ptInsertBlockOrig.X;
            Podglad.ptBlockInsertionPoint.Y = ptInsertBlockOrig.Y;



            // Clipping is cleared before drawing dimension lines, so any clip left on g from
            // earlier drawing does not cut them.
            g.ResetClip();
            //obliczam punkty dla oprysu m.tak aby zaczynal sie na stopniu za spocznikiem
            PointF ptKrPionOpryskMaxX;
            ptKrPionOpryskMaxX = new PointF();
          
            List<PointF> liKrPionOpryMaxX = new List<PointF>();
            ptKrPionOpryskMaxX = new PointF();
            // This is the bottom-right corner of the stringer block. Its Y is the origin plus the
            // stringer height without the rail band, which the next lines compute in two steps.
            ptKrPionOpryskMaxX.X = ptInsertBlockOrig.X + drawingWidth_mm * skalaStatic;
            ptKrPionOpryskMaxX.Y = ptInsertBlockOrig.Y + drawingHeight_mm * skalaStatic;
            ptKrPionOpryskMaxX.Y = ptKrPionOpryskMaxX.Y - addHeightFactor * skalaStatic;
            liKrPionOpryMaxX.Insert(0, ptKrPionOpryskMaxX);// koniec pionowej krawedzi w rzucie

            float ptInsertBlockOrig_X = ptInsertBlockOrig.X;
            float ptInsertBlockOrig_Y = ptInsertBlockOrig.Y;

           RectangleF rectPolStopnie = new RectangleF();
            // Each list is converted from model units to screen coordinates in place: value ×
            // scale + insertion point. The lists keep screen coordinates after this, so converting
            // them again without recomputing them would scale twice.
            for (int index = 0; index < liPolKrawGorna.Count; index++)// dla każdego punktu polilinii krawędzi górnej 
            {
                ptKrPionOpryskMaxX = new PointF();
                ptKrPionOpryskMaxX.X = liPolKrawGorna[index].X * skalaStatic;
                ptKrPionOpryskMaxX.X = ptKrPionOpryskMaxX.X + ptInsertBlockOrig_X;
                ptKrPionOpryskMaxX.Y = liPolKrawGorna[index].Y * skalaStatic;
                ptKrPionOpryskMaxX.Y = ptKrPionOpryskMaxX.Y + ptInsertBlockOrig_Y;
                liPolKrawGorna[index] = ptKrPionOpryskMaxX;
            }

            for (int index = 0; index < liPolKrawDolna.Count; index++)// dla każdego punktu polilinii krawędzi dolnej 
            {
                ptKrPionOpryskMaxX = new PointF();
                ptKrPionOpryskMaxX.X = liPolKrawDolna[index].X * skalaStatic;
                ptKrPionOpryskMaxX.X = ptKrPionOpryskMaxX.X + ptInsertBlockOrig_X;
                ptKrPionOpryskMaxX.Y = liPolKrawDolna[index].Y * skalaStatic;
                ptKrPionOpryskMaxX.Y = ptKrPionOpryskMaxX.Y + ptInsertBlockOrig_Y;
                liPolKrawDolna[index] = ptKrPionOpryskMaxX;
            }

            // For rectangles, position and size are both multiplied by the scale, but only the
            // position gets the insertion offset.
            for (int index = 0; index < liPolStopnie.Count; index++)// dla każdego prostokąta stopnia
            {
                rectPolStopnie = new RectangleF();
                rectPolStopnie.X = liPolStopnie[index].X * skalaStatic;
                rectPolStopnie.X = rectPolStopnie.X + ptInsertBlockOrig_X;

                rectPolStopnie.Y = liPolStopnie[index].Y * skalaStatic;
                rectPolStopnie.Y = rectPolStopnie.Y + ptInsertBlockOrig_Y;


                rectPolStopnie.Width = liPolStopnie[index].Width * skalaStatic;
                rectPolStopnie.Height = liPolStopnie[index].Height * skalaStatic;

                liPolStopnie[index] = rectPolStopnie;
            }

            for (int index = 0; index < liPolPodstopnie.Count; index++)// dla każdego prostokąta podstopnia
            {
                rectPolStopnie = new RectangleF();
                rectPolStopnie.X = liPolPodstopnie[index].X * skalaStatic;
                rectPolStopnie.X = rectPolStopnie.X + ptInsertBlockOrig_X;

                rectPolStopnie.Y = liPolPodstopnie[index].Y * skalaStatic;
                rectPolStopnie.Y = rectPolStopnie.Y + ptInsertBlockOrig_Y;

                rectPolStopnie.Width = liPolPodstopnie[index].Width * skalaStatic;
                rectPolStopnie.Height = liPolPodstopnie[index].Height * skalaStatic;
                liPolPodstopnie[index] = rectPolStopnie;
            }

            // This is the vertical edge polyline. Its first point is used later as the split point
            // for the bottom dimensions and as the X position of the dashed line.
            for (int index = 0; index < liPol_KrawPionowa.Count; index++)// dla każdego punktu polilinii 
            {
                ptKrPionOpryskMaxX = new PointF();
                ptKrPionOpryskMaxX.X = liPol_KrawPionowa[index].X * skalaStatic;
                ptKrPionOpryskMaxX.X = ptKrPionOpryskMaxX.X + ptInsertBlockOrig_X;
                ptKrPionOpryskMaxX.Y = liPol_KrawPionowa[index].Y * skalaStatic;
                ptKrPionOpryskMaxX.Y = ptKrPionOpryskMaxX.Y + ptInsertBlockOrig_Y;
                liPol_KrawPionowa[index] = ptKrPionOpryskMaxX;
            }

            // The upper and lower dimension point lists are converted the same way. Only fragment
            // 4 uses them, for its chained dimensions.
            for (int index = 0; index < liPol_DimPtsGorne.Count; index++)
            {
                ptKrPionOpryskMaxX = new PointF();
                ptKrPionOpryskMaxX.X = liPol_DimPtsGorne[index].X * skalaStatic;
                ptKrPionOpryskMaxX.X = ptKrPionOpryskMaxX.X + ptInsertBlockOrig_X;
                ptKrPionOpryskMaxX.Y = liPol_DimPtsGorne[index].Y * skalaStatic;
                ptKrPionOpryskMaxX.Y = ptKrPionOpryskMaxX.Y + ptInsertBlockOrig_Y;
                liPol_DimPtsGorne[index] = ptKrPionOpryskMaxX;
            }

            for (int index = 0; index < liPol_DimPtsDolne.Count; index++)
            {
                ptKrPionOpryskMaxX = new PointF();
                ptKrPionOpryskMaxX.X = liPol_DimPtsDolne[index].X * skalaStatic;
                ptKrPionOpryskMaxX.X = ptKrPionOpryskMaxX.X + ptInsertBlockOrig_X;
                ptKrPionOpryskMaxX.Y = liPol_DimPtsDolne[index].Y * skalaStatic;
                ptKrPionOpryskMaxX.Y = ptKrPionOpryskMaxX.Y + ptInsertBlockOrig_Y;
                liPol_DimPtsDolne[index] = ptKrPionOpryskMaxX;
            }

            //Jeśli liniaspacjalna (górna krawędż jest liniią poziomą) usuwam ją żeby rysowała się krawędź pionowa(linie spacjalne przebiegają prostopadle do stopni)
            if (liPolKrawDolna.Count > 1)
                if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
                {
                    // When the first two bottom points share a Y, the one with the larger X is
                    // removed. Example: (500,300) and (200,300) drop (500,300), so the outline
                    // goes straight to the vertical edge. Code below reads liPolKrawDolna[0] and
                    // its last item, so the list must not be empty.
                    if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
                    {
                        liPolKrawDolna.RemoveAt(0);
                    }
                    else
                    {
                        liPolKrawDolna.RemoveAt(1);
                    }
                }

            bool poliPokaz = Policzki.PoliczkiCollection[0].Pokaz;
            bool poliPrawyPokaz = Policzki.PoliczkiCollection[1].Pokaz;

            // ptKrPion1dol is the origin moved down by the rail spacing. pt_0 is the bottom-right
            // corner moved left by the bottom overhang. These two points bound the overhang and
            // the height dimensions drawn on the left edge.
            PointF ptKrPion1dol = new PointF(ptInsertBlockOrig.X, ptInsertBlockOrig.Y + odstepPionowyPoreczy * skalaStatic);
            float delta_x1 = liKrPionOpryMaxX[0].X - wysWystepuDolnego * skalaStatic;
            PointF pt_0 = new PointF(delta_x1, liKrPionOpryMaxX[0].Y);

            List<PointF> liPominietych;
            List<PointF> ptNotTraversed;

            // Fragment 4 draws chained dimensions from the prepared dimension points, followed by
            // overall dimensions. Every other fragment index goes to the else branch, which
            // dimensions the outline polylines and the angles.
            if (indexFragmPol == 4)//rozrpciagamy lewa czesc - spocznik
            {
                // The dimension point lists are copied so this branch walks separate lists rather
                // than the fields themselves.
                liPominietych = new List<PointF>();
                foreach (PointF pt in liPol_DimPtsGorne)
                {
                    liPominietych.Add(pt);
                }

                ptNotTraversed = new List<PointF>();
                foreach (PointF ptNT in liPol_DimPtsDolne)
                {
                    ptNotTraversed.Add(ptNT);
                }
                rectBBoxSchodow = new RectangleF(ptInsertBlockOrig.X,
                ptInsertBlockOrig.Y,
                drawingWidth_mm * skalaStatic,
                drawingHeight_mm * skalaStatic);

                // The coordinate setup and left-turn mirroring are repeated exactly as at the
                // start, so these dimension lines use the same frame as the geometry.
                UstawUkladWspolrz(c, g);

                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(szerOkienka, 0);
                    g.ScaleTransform(-1, 1);
                }

                clsWym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                clsWym.IloscMiejscPoPrzecinku = 2;
                clsWym.s = skalaStatic;
                clsWym.PominPionowe = false;
                clsWym.PominPoziome = false;
                // The chained dimensions use 1 decimal place; this value overrides the 2 set
                // above. The value is switched back to 2 before the overall dimensions.
                clsWym.IloscMiejscPoPrzecinku = 1;

                // Each pair of consecutive points gets one dimension. The pair's box starts at the
                // later point and has the absolute X and Y differences as its size. A list with
                // fewer than 2 points draws nothing.
                for (int index = 1; index < liPominietych.Count; index++)
                {
                    rectBBoxSchodow = new RectangleF(

                    liPominietych[index].X,
                    liPominietych[index].Y,
                    Math.Abs(liPominietych[index - 1].X - liPominietych[index].X),
                    Math.Abs(liPominietych[index - 1].Y - liPominietych[index].Y)
                    );

                       clsWym.RysujWgBBox2(
                        liPominietych[index],
                        liPominietych[index - 1],
                        skalaStatic,
                        rectBBoxSchodow,
                        cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                for (int index = 1; index < ptNotTraversed.Count; index++)
                {
                    rectBBoxSchodow = new RectangleF(

                    ptNotTraversed[index].X,
                    ptNotTraversed[index].Y,
                    Math.Abs(ptNotTraversed[index - 1].X - ptNotTraversed[index].X),
                    Math.Abs(ptNotTraversed[index - 1].Y - ptNotTraversed[index].Y)
                    );

                    clsWym.RysujWgBBox2(
                        ptNotTraversed[index],
                        ptNotTraversed[index - 1],
                        skalaStatic,
                        rectBBoxSchodow,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                }



                rectBBoxSchodow = new RectangleF(ptInsertBlockOrig.X,
                ptInsertBlockOrig.Y,
                drawingWidth_mm * skalaStatic,
                drawingHeight_mm * skalaStatic);

                clsWym.IloscMiejscPoPrzecinku = 2;
                // The final box for the overall dimensions leaves out the rail band, so it matches
                // the stringer itself.
                rectBBoxSchodow = new RectangleF(ptInsertBlockOrig.X,
                ptInsertBlockOrig.Y,
                drawingWidth_mm * skalaStatic,
                (drawingHeight_mm - addHeightFactor) * skalaStatic);

                // In this branch indexFragmPol is 4, so this condition follows the visibility flag
                // of the second stringer. The shown case dimensions from the last lower dimension
                // point. The hidden case dimensions from ptKrPion1dol instead.
                if ((indexFragmPol == 4 && poliPrawyPokaz != false) || (indexFragmPol == 5 && poliPokaz != false))
                {

                    // The last argument appears to be the offset level from the edge. Level 0
                    // holds the two partial lengths, split at the vertical edge, and level 1 holds
                    // their total.
                    clsWym.RysujWgBBox2(
                    ptNotTraversed[ptNotTraversed.Count - 1], liPol_KrawPionowa[0],
                    skalaStatic,
                    rectBBoxSchodow,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                    clsWym.RysujWgBBox2(
                   liPol_KrawPionowa[0], liKrPionOpryMaxX[0],
                    skalaStatic,
                    rectBBoxSchodow,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);


                    clsWym.RysujWgBBox2(
                    ptNotTraversed[ptNotTraversed.Count - 1], liKrPionOpryMaxX[0],
                    skalaStatic,
                    rectBBoxSchodow,
                   cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);



                    // On the left edge, level 0 is the full stringer height from the bottom-right
                    // corner to the origin. Level 1 runs between pt_0 and ptKrPion1dol.
                    clsWym.RysujWgBBox2(
                    liKrPionOpryMaxX[0], new PointF(ptInsertBlockOrig.X, ptInsertBlockOrig.Y),
                    skalaStatic,
                    rectBBoxSchodow,
                    cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);


                    clsWym.RysujWgBBox2(
                    pt_0, ptKrPion1dol,
                    skalaStatic,
                    rectBBoxSchodow,
                     cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);


                    // A non-zero band means a rail is shown. The rail height is then dimensioned
                    // upward from ptKrPion1dol, in scaled units.
                    if (addHeightFactor != 0)// jesli przelaczone na gore sa poreczki rysuje odstepy pionowe
                        clsWym.RysujWgBBox2(
                          ptKrPion1dol,
                           new PointF(ptKrPion1dol.X, ptKrPion1dol.Y - wysPoreczy * skalaStatic),
                           skalaStatic,
                           rectBBoxSchodow,
                           cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

                }
                else
                {
                    // The same layout as above is used, but the bottom chain runs from
                    // ptKrPion1dol, then past the vertical edge, to pt_0.
                    clsWym.RysujWgBBox2(
                   ptKrPion1dol,
                   liPol_KrawPionowa[0],
                   skalaStatic,
                   rectBBoxSchodow,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);


                    clsWym.RysujWgBBox2(
                    liPol_KrawPionowa[0],
                     pt_0,
                    skalaStatic,
                    rectBBoxSchodow,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                    clsWym.RysujWgBBox2(
                    ptKrPion1dol,
                     pt_0,
                    skalaStatic,
                    rectBBoxSchodow,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                    clsWym.RysujWgBBox2(
                      pt_0,
                      ptKrPion1dol,
                     skalaStatic,
                     rectBBoxSchodow,
                     cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

                    if (addHeightFactor != 0)// jesli przelaczone na gore sa poreczki rysuje odstepy pionowe
                        clsWym.RysujWgBBox2(
                        ptKrPion1dol,
                         new PointF(ptKrPion1dol.X, ptKrPion1dol.Y - wysPoreczy * skalaStatic),
                         skalaStatic,
                         rectBBoxSchodow,
                         cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                }

            }

            else//rysujemy wymiary dla spocznika - poza warunkiem
            {

                // The box is the full block including the rail band. It is the outer box used for
                // every dimension in this branch.
                rectBBoxSchodow = new RectangleF(ptInsertBlockOrig.X, ptInsertBlockOrig.Y, drawingWidth_mm * skalaStatic, drawingHeight_mm * skalaStatic);//zewnętrzny b-box


                UstawUkladWspolrz(c, g);

                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(szerOkienka, 0);
                    g.ScaleTransform(-1, 1);
                }

                clsWym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                clsWym.IloscMiejscPoPrzecinku = 2;
                clsWym.s = skalaStatic;

               
                // For each outline, the segments are dimensioned at level 0, a total at level 1
                // and a longer span at level 2. The bottom polyline goes on the bottom and left
                // edges, and the top polyline on the top and right edges.
                for (int index = 0; index < liPolKrawDolna.Count - 1; index++)
                {
                    clsWym.RysujWgBBox2(
                    liPolKrawDolna[index], liPolKrawDolna[index + 1],
                     skalaStatic,
                     rectBBoxSchodow,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                }
                clsWym.RysujWgBBox2(
                liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0],
                 skalaStatic,
                 rectBBoxSchodow,
                cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                clsWym.RysujWgBBox2(
                liPolKrawDolna[0], liKrPionOpryMaxX[0],
                 skalaStatic,
                 rectBBoxSchodow,
                cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                clsWym.RysujWgBBox2(
                liPolKrawDolna[liPolKrawDolna.Count - 1], liKrPionOpryMaxX[0],
                 skalaStatic,
                 rectBBoxSchodow,
                cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);


                for (int index = 0; index < liPolKrawGorna.Count - 1; index++)
                {
                    clsWym.RysujWgBBox2(
                    liPolKrawGorna[index], liPolKrawGorna[index + 1],
                    skalaStatic,
                    rectBBoxSchodow,
                    cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);

                }

                // The top edge spans from the origin to the last top point. The total across the
                // whole top polyline is drawn on the same level.
                clsWym.RysujWgBBox2(
                    new PointF(ptInsertBlockOrig.X, ptInsertBlockOrig.Y), liPolKrawGorna[liPolKrawGorna.Count - 1],
                     skalaStatic,
                     rectBBoxSchodow,
                     cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);

                clsWym.RysujWgBBox2(
                liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0],
                skalaStatic,
                rectBBoxSchodow,
                cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);//na razie tymczasowo zmieniona orientacje rysowania WymLin bo system traktuje współrzedne pomiaru jako wsp podane w ukł anglo-sasow - rysuje wtedy na lewo


                clsWym.RysujWgBBox2(
                  new PointF(ptInsertBlockOrig.X, ptInsertBlockOrig.Y), liPolKrawGorna[0],
                   skalaStatic,
                   rectBBoxSchodow,
                   cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);//na razie tymczasowo zmieniona orientacje rysowania WymLin bo system traktuje współrzedne pomiaru jako wsp podane w ukł anglo-sasow - rysuje wtedy na lewo


                for (int index = 0; index < liPolKrawDolna.Count - 1; index++)
                {
                    clsWym.RysujWgBBox2(
                    liPolKrawDolna[index],
                    liPolKrawDolna[index + 1],
                   skalaStatic,
                    rectBBoxSchodow,
                    cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                }

                clsWym.RysujWgBBox2(
                liPolKrawDolna[0],
                liPolKrawDolna[liPolKrawDolna.Count - 1],
                skalaStatic,
                rectBBoxSchodow,
                cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

                clsWym.RysujWgBBox2(
                liPolKrawDolna[liPolKrawDolna.Count - 1],
                new PointF(ptInsertBlockOrig.X, ptInsertBlockOrig.Y),
                skalaStatic,
                rectBBoxSchodow,
                cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

                clsWym.RysujWgBBox2(
                liPolKrawDolna[0],
                   new PointF(ptInsertBlockOrig.X, ptInsertBlockOrig.Y),
               skalaStatic,
               rectBBoxSchodow,
               cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

                for (int index = 0; index < liPolKrawGorna.Count - 1; index++)
                {
                    clsWym.RysujWgBBox2(
                    liPolKrawGorna[index],
                    liPolKrawGorna[index + 1],
                    skalaStatic,
                    rectBBoxSchodow,
                    cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
                }

                clsWym.RysujWgBBox2(
                liKrPionOpryMaxX[0], liPolKrawGorna[0],
                 skalaStatic,
                 rectBBoxSchodow,
                 cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

                clsWym.RysujWgBBox2(
                liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1],
                 skalaStatic,
                 rectBBoxSchodow,
                 cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

                clsWym.RysujWgBBox2(
                liKrPionOpryMaxX[0], liPolKrawGorna[liPolKrawGorna.Count - 1],
                 skalaStatic,
                 rectBBoxSchodow,
                 cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

                 // These lines build a closed polygon for slanted lengths and angles: the
                 // bottom-right corner, the top polyline, the origin, then the bottom polyline in
                 // reverse. The origin is added only if it differs from the last top point, so no
                 // zero-length edge appears.
                 List<PointF> ptAngleDraw = new List<PointF>();
                ptAngleDraw.Clear();
                ptAngleDraw.Add(liKrPionOpryMaxX[0]);
                for (int index = 0; index < liPolKrawGorna.Count; index++)
                {
                    ptAngleDraw.Add(liPolKrawGorna[index]);
                }

                if (!ptInsertBlockOrig.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                    ptAngleDraw.Add(ptInsertBlockOrig);

                // The bottom list is reversed only to walk it backwards while building the
                // polygon, and it is reversed back afterwards. The outline drawing below depends
                // on the original order.
                liPolKrawDolna.Reverse();
                for (int index = 0; index < liPolKrawDolna.Count; index++)
                {
                    if (index == liPolKrawDolna.Count - 1)
                    {
                        // The last bottom point is compared with the bottom-right corner after
                        // rounding both to 0.1, so a float near-match is not added as a duplicate
                        // vertex.
                        PointF pt11 = new PointF((float)Math.Round(liPolKrawDolna[index].X, 1), (float)Math.Round(liPolKrawDolna[index].Y, 1));
                        PointF pt12 = new PointF((float)Math.Round(liKrPionOpryMaxX[0].X, 1), (float)Math.Round(liKrPionOpryMaxX[0].Y, 1));
                        if (!pt11.Equals(pt12))
                            ptAngleDraw.Add(liPolKrawDolna[index]);

                    }
                    else
                    {
                        ptAngleDraw.Add(liPolKrawDolna[index]);
                    }
                }

                // Both flags are set to true only for the polygon edges. Every segment, wrapping
                // from the last vertex back to the first, is drawn with RysujDowolnie.
                clsWym.PominPionowe = true;
                clsWym.PominPoziome = true;
                for (int index = 0; index < ptAngleDraw.Count; index++)
                {
                    if (index == ptAngleDraw.Count - 1)
                       clsWym.RysujDowolnie(ptAngleDraw[index], ptAngleDraw[0], skalaStatic, cLiniaWymiarowa.OdstepLiniiWym, true, true);
                    else
                        clsWym.RysujDowolnie(ptAngleDraw[index], ptAngleDraw[index + 1], skalaStatic, cLiniaWymiarowa.OdstepLiniiWym, true, true);
                }

                // Each vertex gets an angle mark using its previous and next neighbours, with
                // wraparound at both ends. Index 0 also reads index 1, so the polygon needs at
                // least two vertices.
                for (int index = 0; index < ptAngleDraw.Count; index++)
                {

                    if (index == 0)
                        clsWym.RysujMiareKata(ptAngleDraw[ptAngleDraw.Count - 1], ptAngleDraw[index], ptAngleDraw[index + 1], false);
                    else if (index == ptAngleDraw.Count - 1)
                        clsWym.RysujMiareKata(ptAngleDraw[index - 1], ptAngleDraw[index], ptAngleDraw[0], false);
                    else
                        clsWym.RysujMiareKata(ptAngleDraw[index - 1], ptAngleDraw[index], ptAngleDraw[index + 1], false);
                }


                    liPolKrawDolna.Reverse();

            }

            //ograniczam gorna i dolna elewacje,w szerokość całego funkcjonalnego biegu schodow z wyłączeniem dodatkowej szerokosci spocznikow oraz ewentualnych krawędzi balus.-( nat a stronie lewej) 
            RectangleF rectClip1 = new RectangleF();
            // The clip is the block, 1 pixel larger on each side, intersected with any existing
            // clip, so the outline and steps stay inside it. The rail and dashed line are drawn
            // after ResetClip and are not cut.
            rectClip1.X = ptInsertBlockOrig.X - 1;
            rectClip1.Y = ptInsertBlockOrig.Y - 1;
            rectClip1.Width = drawingWidth_mm * skalaStatic + 2;
            rectClip1.Height = drawingHeight_mm * skalaStatic + 2;
            g.SetClip(rectClip1, System.Drawing.Drawing2D.CombineMode.Intersect);

            //rysowanie 
            //rysowanie poliliniowe zarysu policzka
            if (poliPrawyPokaz)
            {
                // The outline is drawn only when the second stringer is visible. The top and
                // bottom polylines are joined to the bottom-right corner and to the origin to
                // close the shape.
                for (int index2 = 0; index2 < liPolKrawGorna.Count - 1; index2++)
                {

                    g.DrawLine(penPoliczki, liPolKrawGorna[index2], liPolKrawGorna[index2 + 1]);
                }

                for (int index2 = 0; index2 < liPolKrawDolna.Count - 1; index2++)
                {
                    g.DrawLine(penPoliczki, liPolKrawDolna[index2], liPolKrawDolna[index2 + 1]);
                }

                g.DrawLine(penPoliczki, liKrPionOpryMaxX[0], liPolKrawDolna[0]);
                g.DrawLine(penPoliczki, liKrPionOpryMaxX[0], liPolKrawGorna[0]);

                // As in the angle polygon, the edge from the origin to the last top point is
                // skipped when they coincide.
                if (!ptInsertBlockOrig.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
                    g.DrawLine(penPoliczki, ptInsertBlockOrig, liPolKrawGorna[liPolKrawGorna.Count - 1]);

                g.DrawLine(penPoliczki, ptInsertBlockOrig, liPolKrawDolna[liPolKrawDolna.Count - 1]);
            }


            //rysowanie stopni
            foreach (RectangleF rectStopnie in liPolStopnie)
                g.DrawRectangle(penStopnie, rectStopnie.X, rectStopnie.Y, rectStopnie.Width, rectStopnie.Height);

            // The step and riser rectangles are drawn whatever the stringer visibility, but within
            // the clip.
            foreach (RectangleF rectStopnie in liPolPodstopnie)
                g.DrawRectangle(penStopnie, rectStopnie.X, rectStopnie.Y, rectStopnie.Width, rectStopnie.Height);
            g.ResetClip();


            //RYSOWANIE LINI ŁAMANEJ PORĘCZY DOLNEJ
            if (indexFragmPol == 4)
            {
                // The rail extends past the last top point by the step width-plus and the overhang
                // past the upper edge. When the last step is at floor height, a full step depth is
                // added. Example: 280 + 60 (+ 250) = 340, or 590.
                float szer = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
                float odstepPionowyPoreczy1 = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
                float wystepPozaKrawGorna = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
                float szerokStopnia = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
                float deltaAdded = szerokStopnia + wystepPozaKrawGorna;
                deltaAdded = ((Bieg2D)Biegi[0]).OstStopienNaWysKond == true ? deltaAdded + ((Bieg2D)Biegi[0]).Stopien.Szerokosc : deltaAdded;
                if (poreczGornaPokaz)
                {
                    List<PointF> liKrPoreczDolnejSpocznik = new List<PointF>();
                    foreach (PointF ptDol in liPolKrawGorna)
                    {
                        // Each top outline point is moved in Y by (spacing − rail height) × scale.
                        // This is the same band reserved above the origin, so the rail line sits
                        // at rail height above the stringer edge.
                        liKrPoreczDolnejSpocznik.Add(new PointF(ptDol.X, ptDol.Y - wysPoreczy * skalaStatic + odstepPionowyPoreczy1 * skalaStatic));
                    }
                   // The extra point is added to the left of the last rail point, in the
                   // unmirrored frame, at the same Y. Its distance is the extension above, scaled.
                   liKrPoreczDolnejSpocznik.Add(new PointF(liKrPoreczDolnejSpocznik[liKrPoreczDolnejSpocznik.Count - 1].X - deltaAdded * skalaStatic, liKrPoreczDolnejSpocznik[liKrPoreczDolnejSpocznik.Count - 1].Y));

                    for (int index = 0; index < liKrPoreczDolnejSpocznik.Count - 1; index++)
                    {
                        g.DrawLine(penPoreczDolna, liKrPoreczDolnejSpocznik[index], liKrPoreczDolnejSpocznik[index + 1]);
                    }

                    List<PointF> liKrPoreczDolnejGrubosc = new List<PointF>();
                    // The second line of the rail is a parallel offset by the grip thickness in
                    // screen units, on the side chosen by −1. The two lines are joined at both
                    // ends to close the rail profile.
                    liKrPoreczDolnejGrubosc = GetPointsOfPararellLine(liKrPoreczDolnejSpocznik, szer * skalaStatic, -1);

                    for (int index = 0; index < liKrPoreczDolnejGrubosc.Count - 1; index++)
                        g.DrawLine(penPoreczDolna, liKrPoreczDolnejGrubosc[index], liKrPoreczDolnejGrubosc[index + 1]);

                    g.DrawLine(penPoreczDolna, liKrPoreczDolnejSpocznik[0], liKrPoreczDolnejGrubosc[0]);
                    g.DrawLine(penPoreczDolna, liKrPoreczDolnejSpocznik[liKrPoreczDolnejSpocznik.Count - 1], liKrPoreczDolnejGrubosc[liKrPoreczDolnejGrubosc.Count - 1]);
                }



                // When the second rail is hidden, its height is zeroed, so the dashed line ends at
                // the origin plus the spacing instead of reaching into the rail band. Example:
                // height 900, spacing 50, scale 0.2 gives a top at origin −170, or +10 when
                // hidden.
                if (!poreczGornaPokaz)
                {
                    wysPoreczy = 0;
                }

                //rysowanie  linii spacjalnej
                Pen penLinieSpac = new Pen(Podglad.KolorUzytk.LinieWymiarowe);

                float[] dashValues = { 4, 4 };
                penLinieSpac.DashPattern = dashValues;

                // A dashed vertical line with a 4-on, 4-off pattern is drawn at the X of the first
                // vertical edge point. It runs from the bottom of the block up to the rail height
                // computed above.
                g.DrawLine(penLinieSpac, new PointF(liPol_KrawPionowa[0].X, liKrPionOpryMaxX[0].Y), new PointF(liPol_KrawPionowa[0].X, ptInsertBlockOrig.Y - (wysPoreczy - odstepPionowyPoreczy) * skalaStatic));

            }

            return returnSizeF;
        }
        /// <summary>
        /// Computes the unrolled length and height of the outer stringer for the landing at the
        /// given index, using the first flight and the first stringer entry. Element 0 is (length,
        /// height) and element 1 holds two equal dimension margins, each 18 × baseDimLineOffset.
        /// </summary>
        protected SizeF[] GetDrawingSize_RozwZewnPoliczka_Spocz(int indexSpoczDolny)
        {
            SizeF[] retSizeF = new SizeF[2];
            int index;
            index = 0;

            int liczbaStopniPrzed = ((Spocznik2D)Spoczniki[indexSpoczDolny]).LiczbaStopniPrzed;
            int liczbaStopniZa = ((Spocznik2D)Spoczniki[indexSpoczDolny]).LiczbaStopniZa;
            float wysBiegu = ((Bieg2D)Biegi[0]).Wysokosc;
            float wysStopnicy =((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float glebStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float wystStopnia = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float wystepDolny = Policzki.PoliczkiCollection[index].WystepDolny;
            float odstGorDolnaOkapu = Policzki.PoliczkiCollection[index].Info_Podstawa;
            float odstepPionowyPoreczy1 = Policzki.PoliczkiCollection[index].OdstepPionStopKrawGorna;
            float grubosc_Policzka = Policzki.PoliczkiCollection[index].Grubosc;
            float szerBiegu = ((Bieg2D)Biegi[0]).Szerokosc;
            float wysbok_Policzka = Policzki.PoliczkiCollection[index].Wysokosc;
            float grubosc_okapuOgolem = odstGorDolnaOkapu + grubosc_Policzka;
            float grubosc_StopnicyOgolem = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float szerokoscDodatkowaPrzed = ((Spocznik2D)Spoczniki[indexSpoczDolny]).SzerDodatkowaPrzed;
            float szerokoscDodatkowaZa = ((Spocznik2D)Spoczniki[indexSpoczDolny]).SzerDodatkowaZa;

            // The lower part is the bottom overhang, plus all but one step depth before the
            // landing, plus the extra landing width, plus the flight width. Example: 50 + 4 × 250
            // + 100 + 900 = 2050.
            float Ldol = wystepDolny + ((liczbaStopniPrzed - 1) * glebStopnia) + szerokoscDodatkowaPrzed + szerBiegu;
            float Lgora = szerBiegu + szerokoscDodatkowaZa + (liczbaStopniZa - 1) * glebStopnia + wystStopnia;
            // The upper part mirrors the lower part: flight width, extra width after the landing,
            // remaining step depths and the width-plus. One more step depth is added when the last
            // step is at floor height. Example: 900 + 150 + 6 × 250 + 30 = 2580.
            Lgora = ((Bieg2D)Biegi[0]).OstStopienNaWysKond == true ? Lgora + glebStopnia : Lgora;

            // Length is the sum of both parts, 4630 in the example. Height is the flight height
            // plus the vertical spacing between step and upper edge.
            float Dlug = Ldol + Lgora;
            float Wys = wysBiegu + odstepPionowyPoreczy1;


            // Both margins come from the same multiple of baseDimLineOffset and do not depend on
            // the geometry.
            int szerDodatPrzed_mm = 18*baseDimLineOffset;
           
            int szerDodatZa_mm = 18*baseDimLineOffset;
       
            retSizeF[0] = new SizeF(Dlug, Wys);
            retSizeF[1] = new SizeF((float)szerDodatPrzed_mm, szerDodatZa_mm);

            return retSizeF;
        }

    }


}
