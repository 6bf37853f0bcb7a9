/*
 * Builds the unfolded outline of the outer stringer of a stair whose treads run in this order:
 * treads, the Spocznik span, treads, the Zabieg span, treads. It then either draws that outline
 * with its dimensions on g or stores one part of it in the liPol fields. All sizes come from fixed
 * entries: Biegi[0], Zabiegi[0], Spoczniki[2] and Policzki entry 0. They are scaled by a zoom z
 * fitted to the client rectangle, and the treads are laid out leftward and upward from the
 * bottom-right corner of a centred box. Tread corners are collected first, then offset into lines
 * whose neighbouring intersections give the two edge outlines. m_KierunekBiegu is inverted for the
 * whole call and written back before either return.
 */
using System;

using System.Collections.Generic;

using System.Linq;


using System.Drawing;

using GarbeLor;



using RaldeRio.Cad2d;



namespace SP_Data

{
    public partial class Schody_C

    {

        protected SizeF[] RysujRozwZewnPoliczka_SpoczZab(Rectangle c, Graphics g, int indexFragmPol)

        {

            SizeF[] size = new SizeF[2];

            // The usable area is the client rectangle less 2 pixels each way; outside print mode
            // the preview toolbar height is also taken off the height.
            int w = c.Width - 2;

            int h;

            if (TrybRysowania == enTrybRysowania.Print) h = c.Height - 2;

            else h = c.Height - PreviewFormToolbarHeight - 2;



            UstawUkladWspolrz(c, g);

            // kb keeps the caller's direction so that both return paths, the early one below and
            // the last one, can write it back into m_KierunekBiegu.
            enKierunekBiegu kb = KierunekBiegu;

            // Inverts the direction for this drawing: any value other than Lewoskretne becomes
            // Lewoskretne, and Lewoskretne becomes Prawoskretne.
            m_KierunekBiegu = (kb != enKierunekBiegu.Lewoskretne) ? enKierunekBiegu.Lewoskretne : enKierunekBiegu.Prawoskretne;



            // Translating by w and then scaling X by -1 maps each x to w - x, mirroring the
            // picture across the usable width. For example, with w = 800 a point drawn at x = 100
            // appears at x = 700.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)

            {

                g.TranslateTransform(w, 0); // przesuniecie w lewo

                g.ScaleTransform(-1, 1); // odbicie 

            }



            // stale dane wejsciowe

            int numGoraKond, idxSpoczPocz, idxSpocz;



            // Fixed indexes: Zabiegi[0] and Biegi[0] (through numBiegInterpol) supply the Zabieg
            // and tread sizes, Spoczniki[2] supplies the Spocznik tread counts and extra widths,
            // and Policzki entry 0 supplies the stringer sizes.
            numGoraKond = 0;

            idxSpoczPocz = 0;

            idxSpocz = 2;



            int numBiegInterpol;

            numBiegInterpol = numGoraKond;



            // nStpPrzed counts the treads laid before the Spocznik span and nStpPiecie those
            // between it and the Zabieg span.
            int nStpPrzed = ((Spocznik2D)Spoczniki[idxSpocz]).LiczbaStopniPrzed;

            int nStpPiecie = ((Spocznik2D)Spoczniki[idxSpocz]).LiczbaStopniZa;



            // nStpZab2 counts the straight treads laid after the Zabieg span; the Zabieg treads
            // themselves come from the list computed further down.
            int nStpZab = ((Zabieg2D)Zabiegi[numGoraKond]).LiczbaStopniZabiegowych;

            int nStpZab2 = ((Zabieg2D)Zabiegi[numGoraKond]).LiczbaStopniZa;



            float StopienSzerzokosc = ((Bieg2D)Biegi[numBiegInterpol]).Wysokosc;

            float StopienWysokosc = ((Bieg2D)Biegi[numBiegInterpol]).Stopien.Wysokosc;

            float StopienWyprzedenie = ((Bieg2D)Biegi[numBiegInterpol]).Stopien.Szerokosc;

            float StopienNakladzienie = ((Bieg2D)Biegi[numBiegInterpol]).Stopien.SzerokoscPlus;

            float baOdsadzeniePoczatkowe = Policzki.PoliczkiCollection[idxSpoczPocz].WystepDolny;

            float baDlugoscGorna = Policzki.PoliczkiCollection[idxSpoczPocz].Info_Podstawa;

            float baOdstepVert = Policzki.PoliczkiCollection[idxSpoczPocz].OdstepPionStopKrawGorna;

            float baWysokopcPionowa = Policzki.PoliczkiCollection[idxSpoczPocz].WysokoscPion;

            float baWysokoscPionowa_Koncowa = Policzki.PoliczkiCollection[idxSpoczPocz].Wysokosc;

            float baMinWysokoscGornaPodSpoczynkiem = Policzki.PoliczkiCollection[idxSpoczPocz].MinWysStykuStropowego;

            float StopienWysGrubosc = ((Bieg2D)Biegi[numBiegInterpol]).Stopien.GruboscStopnicy;

            float StopienWysNosek = ((Bieg2D)Biegi[numBiegInterpol]).Stopien.Nosek;

            float StopienWysPodgrubosc = ((Bieg2D)Biegi[numBiegInterpol]).Stopien.GruboscPodstopnicy;

            float baGrubosc = Policzki.PoliczkiCollection[idxSpoczPocz].Grubosc;

            float spzSzDodPrzed = ((Spocznik2D)Spoczniki[idxSpocz]).SzerDodatkowaPrzed;

            float spzSzDodZa = ((Spocznik2D)Spoczniki[idxSpocz]).SzerDodatkowaZa;

            float bazOdstepStopUkosnyKrawDolna = Policzki.PoliczkiCollection[idxSpoczPocz].Info_OdstUkosnyStopKrawDolna;

            float baKatGorny = Policzki.PoliczkiCollection[idxSpoczPocz].Info_KatPoliczka;

            double sinKatGorny = Math.Sin((double)(90 - baKatGorny) * (Math.PI / 180.0));



            float odlZabDoSpocz = ((Zabieg2D)Zabiegi[numGoraKond]).InfoOdstepDoPunktuZbiegu;

            float sLen1 = ((Bieg2D)Biegi[numBiegInterpol]).Szerokosc;



            PointF intersectP = new PointF();

            PointF intersectP2 = new PointF();



            c2dLine lin1 = new c2dLine();

            c2dLine lin3 = new c2dLine();



            // dP draws both the edge outlines and, through its colour, is the base of the dashed
            // split-line pen.
            Pen dP = new Pen(Podglad.KolorUzytk.Stopnie);



            RectangleF rectP;

            cLiniaWymiarowa cB;



            // When risers are off, no riser rectangles are collected for any section, including
            // the Zabieg treads.
            bool podstopnica = Biegi[numBiegInterpol].Stopien.IsPodstopnica;



            float biegYNextPos = 0;

            RectangleF rect1;

            rect1 = new RectangleF();



            // The expression 90 - (90 - baKatGorny) reduces to baKatGorny, so this is baOdstepVert
            // times the cosine of that angle in degrees. For example, baOdstepVert = 40 and
            // baKatGorny = 60 give 40 * 0.5 = 20. The result is the perpendicular offset used for
            // sloped edge segments.
            float verticalLen = baOdstepVert * (float)Math.Cos((double)((90 - (90 - baKatGorny)) * (float)(Math.PI / 180.0)));

            float verticalLen2 = bazOdstepStopUkosnyKrawDolna;



            // stopnie i podstopnie; do rysowania wymiarow

            List<RectangleF> lStopnie = new List<RectangleF>();

            List<RectangleF> lPodstopnie = new List<RectangleF>();



            List<PointF> punktyDlaLewejDolnejKrawGorna = new List<PointF>();

            List<PointF> punktyDlaLewejDolnejKrawDolna = new List<PointF>();



            // size[0] is the drawing's extent before zoom and is multiplied by z below; size[1] is
            // a pixel allowance subtracted from the usable area. The same array is returned at the
            // end.
            size = GetDrawingSize_RozwZewnPoliczka_SpoczZab(idxSpocz, numGoraKond);



            //zoom

            float z;

            float fw = size[0].Width;

            float fh = size[0].Height;

            int sw = (int)size[1].Width;

            int sh = (int)size[1].Height;



            // The zoom fits the extent into the area left after the allowance, and the tighter
            // axis wins. For example, w = 800, sw = 100, fw = 3500 give zw = 0.2; h = 600, sh =
            // 100, fh = 2000 give zh = 0.25; so z = 0.2 before ZoomFactor.
            float zw = ((float)w - (float)sw) / fw;

            float zh = ((float)h - (float)sh) / fh;

            z = zw < zh ? zw : zh;

            z = z * (float)ZoomFactor;



            // The clamp is applied after ZoomFactor, so the user's zoom cannot push the scale
            // outside MIN_S..MAX_S.
            z = z < Schody2D.MIN_S ? Schody2D.MIN_S : z;

            z = z > Schody2D.MAX_S ? Schody2D.MAX_S : z;



            // In print mode with the Skala scale mode, the fixed WspSkalowania replaces z after
            // the clamp, so it is not bounded by MIN_S and MAX_S.
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala) z = WspSkalowania;





            // The preview scale is published before the fragment override, so it keeps the fitted
            // value even when fragments are computed at z = 1.
            Podglad.WspSkaliPodgladu = z;



            // Any fragment request works at scale 1, so insConst and all fragment geometry below
            // are in the drawing's own units rather than pixels.
            if (indexFragmPol != -1) z = 1;





            PointF insConst = new PointF();

            // insConst centres the scaled box in the usable area and is its top-left corner. For
            // example, w = 800 and fw * z = 700 give X = 50. It is also handed to Podglad as the
            // insertion point.
            insConst.X = (float)(w - fw * z) / 2.0f;

            insConst.Y = (float)(h - fh * z) / 2.0f;

            Podglad.ptBlockInsertionPoint.X = insConst.X;

            Podglad.ptBlockInsertionPoint.Y = insConst.Y;



            // If the drawing would be no wider than the stringer thickness plus 5 units, nothing
            // is drawn and no clip is set.
            if (fw * z <= baGrubosc * z + 5f * z) { m_KierunekBiegu = kb; return size; }



            RectangleF rectZoom = new RectangleF();



            // The clip is the scaled box grown by 1 pixel on every side.
            rectZoom.X = insConst.X - 1f;

            rectZoom.Y = insConst.Y - 1f;

            rectZoom.Width = (float)fw * z + 2f;

            rectZoom.Height = (float)fh * z + 2f;



            g.SetClip(rectZoom);



            PointF ptKrawGorna = new PointF();



            List<PointF> ptsKondGorna = new List<PointF>();



            ptKrawGorna = new PointF();

            // ptsKondGorna[0] is the bottom-right corner of the box, because pixel Y grows
            // downward. Every section starts from it, it opens the first edge's border lines, and
            // it is the right end of several dimensions.
            ptKrawGorna.X = insConst.X + (float)fw * z;

            ptKrawGorna.Y = insConst.Y + (float)fh * z;



            ptsKondGorna.Insert(0, ptKrawGorna);



            PointF p1 = new PointF();

            PointF pPoczatStopnia = new PointF();



            List<PointF> ptsKondPolBieg = new List<PointF>();

            List<PointF> ptsKondPodBieg = new List<PointF>();



            int i;



            // biegYNextPos carries the top of the last tread through all four tread sections, so
            // the rise continues from one section to the next without reset.
            biegYNextPos = ptsKondGorna[0].Y;



            // stopnie przed spocznikiem

            for (i = 0; i < nStpPrzed; i++)

            {

                // p1 is the top front corner of tread i. For example, with baOdsadzeniePoczatkowe
                // = 100, StopienWyprzedenie = 250 and z = 0.3, tread 0 sits 30 px left of the
                // corner and tread 1 a further 75 px left, each one StopienWysokosc * z higher.
                p1.X = ptsKondGorna[0].X - baOdsadzeniePoczatkowe * z - i * StopienWyprzedenie * z;

                p1.Y = biegYNextPos - StopienWysokosc * z;

                biegYNextPos = p1.Y;



                // PointF and RectangleF are structs, so each Add stores a copy, and reusing p1,
                // pPoczatStopnia and rect1 in the next pass leaves earlier list entries unchanged.
                ptsKondPolBieg.Add(p1);



                // punkty do dzielenia stopni

                punktyDlaLewejDolnejKrawGorna.Add(p1);



                // An ordinary tread reaches left from p1 by StopienWyprzedenie plus the overlap
                // StopienNakladzienie and is StopienWysGrubosc deep. Its lower-left corner
                // pPoczatStopnia feeds the lower dimension list.
                if (i != nStpPrzed - 1)

                {

                    pPoczatStopnia.X = p1.X - StopienWyprzedenie * z - StopienNakladzienie * z;

                    pPoczatStopnia.Y = p1.Y + StopienWysGrubosc * z;



                    ptsKondPodBieg.Add(pPoczatStopnia);



                    punktyDlaLewejDolnejKrawDolna.Add(pPoczatStopnia);



                    rect1.X = pPoczatStopnia.X;

                    rect1.Y = p1.Y;

                    rect1.Width = p1.X - pPoczatStopnia.X;

                    rect1.Height = pPoczatStopnia.Y - p1.Y;



                    lStopnie.Add(rect1);

                }

                else if (i == nStpPrzed - 1)

                {

                    // The last tread before the Spocznik span is lengthened by spzSzDodPrzed,
                    // twice sLen1 and spzSzDodZa, so the whole span is drawn as one wide tread.
                    // With nStpPrzed = 1 this is the only tread of the section.
                    pPoczatStopnia.X = p1.X - spzSzDodPrzed * z - 2 * sLen1 * z - spzSzDodZa * z - StopienNakladzienie * z;

                    pPoczatStopnia.Y = p1.Y + StopienWysGrubosc * z;



                    ptsKondPodBieg.Add(pPoczatStopnia);



                    punktyDlaLewejDolnejKrawDolna.Add(pPoczatStopnia);



                    rect1.X = pPoczatStopnia.X;

                    rect1.Y = p1.Y;

                    rect1.Width = p1.X - pPoczatStopnia.X;

                    rect1.Height = pPoczatStopnia.Y - p1.Y;



                    lStopnie.Add(rect1);

                }



                // The riser stands Nosek plus its own thickness behind p1. It runs from the tread
                // underside down through StopienWysokosc less the tread thickness, which ends
                // level with the top of the tread below.
                if (podstopnica)

                {

                    rect1.X = p1.X - StopienWysNosek * z - StopienWysPodgrubosc * z;

                    rect1.Y = pPoczatStopnia.Y;

                    rect1.Width = StopienWysPodgrubosc * z;

                    rect1.Height = StopienWysokosc * z - StopienWysGrubosc * z;



                    lPodstopnie.Add(rect1);

                }



            }



            PointF maxXdolneZab1 = new PointF();



            // maxXdolneZab1 is the right end of the Spocznik span on the floor line: the last
            // front corner of this section less spzSzDodPrzed.
            maxXdolneZab1.X = ptsKondGorna[0].X - baOdsadzeniePoczatkowe * z - (nStpPrzed - 1) * StopienWyprzedenie * z - spzSzDodPrzed * z;

            maxXdolneZab1.Y = ptsKondGorna[0].Y;



            PointF maxXdolneZab2 = new PointF();



            // The Spocznik span is 2 * sLen1 wide on the unfolded outline, so maxXdolneZab2 marks
            // its left end.
            maxXdolneZab2.X = maxXdolneZab1.X - 2 * sLen1 * z;

            maxXdolneZab2.Y = ptsKondGorna[0].Y;



            // stopnie za spocznikiem

            for (i = 0; i < nStpPiecie; i++)

            {

                // The first tread front here is maxXdolneZab2 - spzSzDodZa, where the wide tread
                // ends before its overlap. For example, with spzSzDodZa = 50 and z = 0.3 it lies
                // 15 px left of maxXdolneZab2.
                p1.X = maxXdolneZab2.X - spzSzDodZa * z - i * StopienWyprzedenie * z;

                p1.Y = biegYNextPos - StopienWysokosc * z;

                biegYNextPos = p1.Y;



                ptsKondPolBieg.Add(p1);



                pPoczatStopnia.X = p1.X - StopienWyprzedenie * z - StopienNakladzienie * z;

                pPoczatStopnia.Y = p1.Y + StopienWysGrubosc * z;



                ptsKondPodBieg.Add(pPoczatStopnia);



                punktyDlaLewejDolnejKrawGorna.Add(p1);

                punktyDlaLewejDolnejKrawDolna.Add(pPoczatStopnia);



                rect1.X = pPoczatStopnia.X;

                rect1.Y = p1.Y;

                rect1.Width = p1.X - pPoczatStopnia.X;

                rect1.Height = pPoczatStopnia.Y - p1.Y;



                lStopnie.Add(rect1);



                if (podstopnica)

                {

                    rect1.X = p1.X - StopienWysNosek * z - StopienWysPodgrubosc * z;

                    rect1.Y = pPoczatStopnia.Y;

                    rect1.Width = StopienWysPodgrubosc * z;

                    rect1.Height = StopienWysokosc * z - StopienWysGrubosc * z;



                    lPodstopnie.Add(rect1);

                }



            }



            List<PointF> ptsKondZabBiegGorneLewy = new List<PointF>();

            List<PointF> ptsKondZabBiegDolneLewy = new List<PointF>();



            // wspolrzedne zabiegu

            PointF zab_maxXdolny = new PointF();



            // The right end of the Zabieg span lies one StopienWyprzedenie plus odlZabDoSpocz left
            // of the last front corner of the previous section.
            zab_maxXdolny.X = maxXdolneZab2.X - spzSzDodZa * z - nStpPiecie * StopienWyprzedenie * z - odlZabDoSpocz * z;

            zab_maxXdolny.Y = ptsKondGorna[0].Y;



            PointF zab_minXdolny = new PointF();



            // Like the Spocznik span, the Zabieg span is 2 * sLen1 wide; zab_minXdolny is its left
            // end.
            zab_minXdolny.X = zab_maxXdolny.X - 2 * sLen1 * z;

            zab_minXdolny.Y = ptsKondGorna[0].Y;



            Punkt PunktyStopnia = new Punkt();

            float dlugNaWystep = 0;

            List<StopienInfo> lStop_ZabGorny = new List<StopienInfo>();



            // The Zabieg tread outlines come from Zabiegi[0] in its own plan coordinates, with
            // offsets 0, 0, so that they can be unfolded onto the two span ends below.
            lStop_ZabGorny = ((Zabieg2D)Zabiegi[numGoraKond]).ObliczWspStopniFull_ZabiegGorny(((Zabieg2D)Zabiegi[numGoraKond]).StopnieZabInfo, 0, 0,

                StopienNakladzienie, TypSchodow);

            int last = -1;

            int l = -1;

            foreach (var item in lStop_ZabGorny)

            {

                l++;

                // last changes only when a new tread number is handled. Entries repeating the
                // previous number are therefore skipped, while a number that reappears after a
                // different one would be handled again.
                if (last != item.NumStopnia)

                {

                    item.ObliczDlugWciec_ZabiegGorny(0, 0);



                    // A four-point outline takes its point 3 and any other outline takes its point
                    // 5 as the point placed on the stringer.
                    if (item.Wspolrzedne.Count == 4) { PunktyStopnia = item.Wspolrzedne[3]; }

                    else { PunktyStopnia = item.Wspolrzedne[5]; }



                    PointF vP = new PointF();

                    // The plan point is unfolded: unless its Y rounded to one decimal equals
                    // Biegi[0].Szerokosc, it goes right of zab_minXdolny by Y, otherwise left of
                    // zab_maxXdolny by X. For example, with Szerokosc 90 and z = 0.3, (40, 90)
                    // lands 12 px left of zab_maxXdolny and (90, 40) lands 12 px right of
                    // zab_minXdolny.
                    if (Math.Round(PunktyStopnia.Y, 1) != Biegi[0].Szerokosc)

                    { vP.X = zab_minXdolny.X + (float)PunktyStopnia.Y * z; }

                    else { vP.X = zab_maxXdolny.X - (float)PunktyStopnia.X * z; }



                    vP.Y = biegYNextPos - StopienWysokosc * z;

                    biegYNextPos = vP.Y;



                    // The tread's length on the stringer is DlugWcieciaZewn, read after the
                    // ObliczDlugWciec_ZabiegGorny call above.
                    dlugNaWystep = item.DlugWcieciaZewn;



                    // A six-point outline adds DlugWcieciaZewn2 to that length.
                    if (item.Wspolrzedne.Count == 6)// jest dodatkowa wcieta czesc

                        dlugNaWystep = dlugNaWystep + item.DlugWcieciaZewn2;



                    punktyDlaLewejDolnejKrawGorna.Add(vP);

                    ptsKondPolBieg.Add(vP);



                    // The tread rectangle reaches left from vP by that length and is one tread
                    // thick. Its lower-left corner becomes the next lower dimension point and
                    // lower edge point.
                    rect1.X = vP.X - dlugNaWystep * z;

                    rect1.Y = vP.Y;

                    rect1.Width = dlugNaWystep * z;

                    rect1.Height = StopienWysGrubosc * z;



                    lStopnie.Add(rect1);



                    // vP is replaced by a fresh point for the lower-left corner, because the upper
                    // point was already added to two lists.
                    vP = new PointF();

                    vP.X = rect1.X;

                    vP.Y = rect1.Y + StopienWysGrubosc * z;



                    punktyDlaLewejDolnejKrawDolna.Add(vP);

                    ptsKondPodBieg.Add(vP);



                    // The riser of this tread is the first PodstopnieInfo entry with the same
                    // NumStopnia.
                    foreach (var item2 in ((Zabieg2D)Zabiegi[numGoraKond]).PodstopnieInfo)

                    {

                        if (item2.NumStopnia == item.NumStopnia)

                        {

                            List<Punkt> pList = item2.Wspolrzedne;

                            // With risers off, the search stops at the first match without adding
                            // a rectangle.
                            if (!podstopnica)

                                break;



                            Punkt P1 = pList[2];

                            Punkt P2 = pList[3];

                            PointF pp1 = new PointF();

                            PointF pp2 = new PointF();



                            // Riser corners 2 and 3 are unfolded like the tread point, and the
                            // side for both is chosen by corner 2's Y.
                            if (Math.Round(P1.Y, 1) != Biegi[0].Szerokosc)

                            {

                                pp1.X = zab_minXdolny.X + (float)P1.Y * z;

                                pp2.X = zab_minXdolny.X + (float)P2.Y * z;

                            }

                            else

                            {

                                pp1.X = zab_maxXdolny.X - (float)P1.X * z;

                                pp2.X = zab_maxXdolny.X - (float)P2.X * z;

                            }



                            rect1.X = pp1.X;

                            // rect1 still holds this tread's rectangle, so adding the thickness
                            // puts the riser top at the tread underside. Its height, the rise less
                            // the thickness, matches the straight treads.
                            rect1.Y += StopienWysGrubosc * z;

                            rect1.Width = (float)Math.Abs(pp2.X - pp1.X);

                            rect1.Height = StopienWysokosc * z - StopienWysGrubosc * z;



                            lPodstopnie.Add(rect1);

                            break;

                        }

                    }

                    // Marks this number as handled so that following entries with the same
                    // NumStopnia are skipped.
                    last = item.NumStopnia;



                }



            }



            // stopnie za zabiegiem

            for (i = 0; i < nStpZab2; i++)

            {

                // Treads after the Zabieg span begin odlZabDoSpocz left of zab_minXdolny and
                // otherwise follow the same pattern as the treads after the Spocznik span.
                p1.X = zab_minXdolny.X - odlZabDoSpocz * z - i * StopienWyprzedenie * z;

                p1.Y = biegYNextPos - StopienWysokosc * z;

                biegYNextPos = p1.Y;



                ptsKondPolBieg.Add(p1);



                pPoczatStopnia.X = p1.X - StopienWyprzedenie * z - StopienNakladzienie * z;

                pPoczatStopnia.Y = p1.Y + StopienWysGrubosc * z;



                ptsKondPodBieg.Add(pPoczatStopnia);



                punktyDlaLewejDolnejKrawGorna.Add(p1);

                punktyDlaLewejDolnejKrawDolna.Add(pPoczatStopnia);



                rect1.X = pPoczatStopnia.X;

                rect1.Y = p1.Y;

                rect1.Width = p1.X - pPoczatStopnia.X;

                rect1.Height = pPoczatStopnia.Y - p1.Y;



                lStopnie.Add(rect1);



                if (podstopnica)

                {

                    rect1.X = p1.X - StopienWysNosek * z - StopienWysPodgrubosc * z;

                    rect1.Y = pPoczatStopnia.Y;

                    rect1.Width = StopienWysPodgrubosc * z;

                    rect1.Height = StopienWysokosc * z - StopienWysGrubosc * z;



                    lPodstopnie.Add(rect1);

                }

            }



            // The dimension lists are copied and the copies get end corrections for the box; these
            // copies are what the dimensions and the whole-view fragment use.
            List<PointF> punktyDlaLewejDolnejKrawGornaTmp = new List<PointF>();

            foreach (var item in punktyDlaLewejDolnejKrawGorna)

            {

                punktyDlaLewejDolnejKrawGornaTmp.Add(item);

            }

            // insConst, the box's top-left corner, closes the upper list, so the last upper
            // dimension runs out to the box edge.
            punktyDlaLewejDolnejKrawGornaTmp.Add(insConst);



            List<PointF> punktyDlaLewejDolnejKrawDolnaTmp = new List<PointF>();

            foreach (var item in punktyDlaLewejDolnejKrawDolna)

            {

                punktyDlaLewejDolnejKrawDolnaTmp.Add(item);

            }



            // jezeli ostatni punkt.X < insConst.X

            PointF p4 = punktyDlaLewejDolnejKrawDolnaTmp[punktyDlaLewejDolnejKrawDolnaTmp.Count - 1];

            // If the lower list's last point lies left of the box (compared at one decimal), it is
            // replaced by a point on the box's left edge at the height of the point before it.
            // This step needs at least two points.
            if (Math.Round(p4.X, 1) < Math.Round(insConst.X, 1))

            {

                PointF t4 = new PointF();

                t4.X = insConst.X;

                p4 = punktyDlaLewejDolnejKrawDolnaTmp[punktyDlaLewejDolnejKrawDolnaTmp.Count - 2];

                t4.Y = p4.Y;



                punktyDlaLewejDolnejKrawDolnaTmp.RemoveAt(punktyDlaLewejDolnejKrawDolnaTmp.Count - 1);

                punktyDlaLewejDolnejKrawDolnaTmp.Add(t4);

            }

            // minPt and maxPt record the box's top-left and bottom-right corners in the current
            // units.
            minPt = insConst;

            maxPt = ptsKondGorna[0];



            List<PointF> LEW_pts_out_KrawDolPolobieg = new List<PointF>();

            List<PointF> LEW_pts_out_KrawGornaPolobieg = new List<PointF>();



            int LEW_dzielnikPLewy = 1;



            // LEW_dzielnikPLewy is set to 1 just above, so this block runs on every call that gets
            // this far.
            if (LEW_dzielnikPLewy == 1)

            {

                float lDist = verticalLen;



                List<c2dLine> de_LewyPoliczek = new List<c2dLine>();

                List<c2dLine> le_LewyPoliczek = new List<c2dLine>();



                c2dLine lined = new c2dLine();

                c2dLine linel = new c2dLine();



                // lineTMP is a horizontal reference through the bottom-right corner. Each pair of
                // offset candidates is judged by where it crosses this line.
                c2dLine lineTMP = new c2dLine(ptsKondGorna[0], new PointF(ptsKondGorna[0].X + 10f, ptsKondGorna[0].Y));



                // rownolegle odsuniete odcinki krawedzi

                for (int o = 1; o < ptsKondPolBieg.Count; o++)

                {

                    // dla rownych wysokosci

                    if (ptsKondPolBieg[o].Y == ptsKondPolBieg[o - 1].Y)

                    {

                        // Level pairs are only lifted by baOdstepVert * z; pixel Y grows downward,
                        // so subtracting moves the segment up.
                        PointF p9 = new PointF(ptsKondPolBieg[o].X, (ptsKondPolBieg[o].Y - baOdstepVert * z));

                        PointF p0 = new PointF(ptsKondPolBieg[o - 1].X, (ptsKondPolBieg[o - 1].Y - baOdstepVert * z));



                        lin1 = new c2dLine(p9, p0);



                        de_LewyPoliczek.Add(lin1);

                    }

                    else

                    {

                        // dla roznych

                        lin1 = new c2dLine(ptsKondPolBieg[o], ptsKondPolBieg[o - 1]);

                        // A sloped segment through neighbouring tread fronts is offset by lDist *
                        // z. CreateParallelLines returns a candidate on each side in lined and
                        // linel.
                        lin1.CreateParallelLines(lDist * z, ref lined, ref linel);



                        lined.IntersectInvinit(lineTMP, ref intersectP, ref intersectP2);

                        linel.IntersectInvinit(lineTMP, ref intersectP2, ref intersectP);



                        // The second call passes the two refs in swapped order. lined is kept when
                        // intersectP lies at or right of intersectP2, otherwise linel.
                        if (intersectP.X >= intersectP2.X)

                        {

                            de_LewyPoliczek.Add(lined);

                        }

                        else

                            de_LewyPoliczek.Add(linel);

                    }

                }



                // druga krawedz

                for (int o = 0; o < de_LewyPoliczek.Count; o++)

                {

                    // The second edge is each first-edge segment offset by
                    // baWysokoscPionowa_Koncowa * z, and the candidate is chosen by the opposite
                    // test below.
                    de_LewyPoliczek[o].CreateParallelLines((baWysokoscPionowa_Koncowa * z), ref lined, ref linel);

                    lined.IntersectInvinit(lineTMP, ref intersectP, ref intersectP2);

                    linel.IntersectInvinit(lineTMP, ref intersectP2, ref intersectP);



                    // Here lined is kept when intersectP lies at or left of intersectP2, which is
                    // the reverse of the first edge's choice.
                    if (intersectP.X <= intersectP2.X)

                    { le_LewyPoliczek.Add(lined); }

                    else

                        le_LewyPoliczek.Add(linel);

                }



                // When Biegi[0].OstStopienNaWysKond is set, a sloped segment near the top-left
                // corner joins the second edge before its closing line.
                bool lastIter = Biegi[0].OstStopienNaWysKond;



                if (lastIter)

                {

                    // For example, with baWysokoscPionowa_Koncowa = 200 and z = 0.3 the segment
                    // runs from (0, 39.6) to (60, 60) relative to insConst.
                    PointF pF1 = new PointF(insConst.X, insConst.Y + 0.66f * baWysokoscPionowa_Koncowa * z);

                    PointF pF2 = new PointF(insConst.X + baWysokoscPionowa_Koncowa * z, insConst.Y + baWysokoscPionowa_Koncowa * z);



                    lin1 = new c2dLine(pF1, pF2);

                    le_LewyPoliczek.Add(lin1);

                }



                // Border lines close both lists. The first edge ends on the box top and starts on
                // its right side; the second ends on the left side and starts on the bottom line.
                // Intersecting neighbours then yields end points lying on the box.
                lin1 = new c2dLine(insConst, new PointF(insConst.X + 10f, insConst.Y));

                de_LewyPoliczek.Add(lin1);



                lin1 = new c2dLine(insConst, new PointF(insConst.X, insConst.Y + 10f));

                le_LewyPoliczek.Add(lin1);



                lin1 = new c2dLine(ptsKondGorna[0], new PointF(ptsKondGorna[0].X, ptsKondGorna[0].Y + 10f));

                de_LewyPoliczek.Insert(0, lin1);



                lin1 = new c2dLine(ptsKondGorna[0], new PointF(ptsKondGorna[0].X + 10f, ptsKondGorna[0].Y));

                le_LewyPoliczek.Insert(0, lin1);



                // tole is in degrees: neighbours whose directions differ by no more than 2 degrees
                // give no corner point.
                float tole = 2f;

                float naStopnie = (float)(180.0 / Math.PI);



                float alfa1 = 0;

                float alfa0 = 0;

                float alfa = 0;



                // przeciecia sasiednich odcinkow

                for (int o = 1; o < de_LewyPoliczek.Count; o++)

                {

                    // Only pairs for which IntersectInvinit returns non-zero are considered;
                    // intersectP is the point that may be added.
                    if (de_LewyPoliczek[o].IntersectInvinit(de_LewyPoliczek[o - 1], ref intersectP, ref intersectP2) != 0)

                    {

                        // The atan of dy/dx gives each line's direction between -90 and 90
                        // degrees, whichever way the line runs. For example, a horizontal line (0)
                        // beside a 1:1 slope (45) differs by 45, well above tole.
                        alfa1 = naStopnie * (float)Math.Atan((de_LewyPoliczek[o].EndPt.Y - de_LewyPoliczek[o].StartPt.Y) /

                            (de_LewyPoliczek[o].EndPt.X - de_LewyPoliczek[o].StartPt.X));

                        alfa0 = naStopnie * (float)Math.Atan((de_LewyPoliczek[o - 1].EndPt.Y - de_LewyPoliczek[o - 1].StartPt.Y) /

                            (de_LewyPoliczek[o - 1].EndPt.X - de_LewyPoliczek[o - 1].StartPt.X));

                        alfa = (alfa1 > alfa0) ? alfa1 - alfa0 : alfa0 - alfa1;



                        if (alfa > tole)

                            LEW_pts_out_KrawDolPolobieg.Add(intersectP);

                    }

                }



                // The same corner extraction on the second edge gives the other outline.
                for (int o = 1; o < le_LewyPoliczek.Count; o++)

                {

                    if (le_LewyPoliczek[o].IntersectInvinit(le_LewyPoliczek[o - 1], ref intersectP, ref intersectP2) != 0)

                    {

                        alfa1 = naStopnie * (float)Math.Atan((le_LewyPoliczek[o].EndPt.Y - le_LewyPoliczek[o].StartPt.Y) /

                            (le_LewyPoliczek[o].EndPt.X - le_LewyPoliczek[o].StartPt.X));

                        alfa0 = naStopnie * (float)Math.Atan((le_LewyPoliczek[o - 1].EndPt.Y - le_LewyPoliczek[o - 1].StartPt.Y) /

                            (le_LewyPoliczek[o - 1].EndPt.X - le_LewyPoliczek[o - 1].StartPt.X));

                        alfa = (alfa1 > alfa0) ? alfa1 - alfa0 : alfa0 - alfa1;



                        if (alfa > tole)

                            LEW_pts_out_KrawGornaPolobieg.Add(intersectP);

                    }

                }

            }



            // If the second outline's last corner lies above the box top, it is pulled down to
            // insConst.Y and keeps its X. The list must not be empty here.
            PointF lp2 = LEW_pts_out_KrawGornaPolobieg[LEW_pts_out_KrawGornaPolobieg.Count - 1];



            if (lp2.Y < insConst.Y)

            {

                PointF p5 = new PointF();

                p5.X = LEW_pts_out_KrawGornaPolobieg[LEW_pts_out_KrawGornaPolobieg.Count - 1].X;

                p5.Y = insConst.Y;



                LEW_pts_out_KrawGornaPolobieg[LEW_pts_out_KrawGornaPolobieg.Count - 1] = p5;

            }



            // If the second outline's first corner lies right of the box, it is moved onto the
            // right side at the same height.
            if (LEW_pts_out_KrawGornaPolobieg[0].X > ptsKondGorna[0].X)

            {

                PointF p5 = new PointF();

                p5.X = ptsKondGorna[0].X;

                p5.Y = LEW_pts_out_KrawGornaPolobieg[0].Y;



                LEW_pts_out_KrawGornaPolobieg[0] = p5;

            }



            // With a single tread before the Spocznik span, the bottom-right corner itself is made
            // the first point of the second outline.
            if (nStpPrzed == 1)

            {

                LEW_pts_out_KrawGornaPolobieg.Insert(0, ptsKondGorna[0]);

            }



            RepairPtsList(LEW_pts_out_KrawDolPolobieg);

            RepairPtsList(LEW_pts_out_KrawGornaPolobieg);



            #region fragmenty policzka



            if (indexFragmPol != -1)

            {

                // Split points on the floor line: ptGranicaPrawa is sLen1 left of maxXdolneZab1,
                // the middle of the Spocznik span, and ptGranicaLewa is sLen1 left of
                // zab_maxXdolny, the middle of the Zabieg span.
                PointF ptGranicaPrawa = new PointF(maxXdolneZab1.X - sLen1 * z, ptsKondGorna[0].Y);

                PointF ptGranicaLewa = new PointF(zab_maxXdolny.X - sLen1 * z, ptsKondGorna[0].Y);



                // For indexes below 6, both outlines get an extra point where they cross each
                // split, so the parts cut below end exactly on it. The whole view, 7, skips this
                // step.
                if (indexFragmPol < 6)

                {

                    int idxWstaw = -1;

                    // Points run right to left, so the first point left of the split closes the
                    // segment that crosses it. The crossing is inserted just before that point.
                    for (int o = 1; o < LEW_pts_out_KrawDolPolobieg.Count; o++)

                    {

                        if (LEW_pts_out_KrawDolPolobieg[o].X < ptGranicaPrawa.X)

                        {

                            lin1 = new c2dLine(LEW_pts_out_KrawDolPolobieg[o], LEW_pts_out_KrawDolPolobieg[o - 1]);

                            lin3 = new c2dLine(ptGranicaPrawa, new PointF(ptGranicaPrawa.X, ptGranicaPrawa.Y + 10f));

                            lin1.IntersectInvinit(lin3, ref intersectP, ref intersectP2);

                            idxWstaw = o;

                            break;

                        }

                    }

                    // If no point lies left of the split, nothing is inserted.
                    if (idxWstaw != -1)

                        LEW_pts_out_KrawDolPolobieg.Insert(idxWstaw, intersectP);



                    idxWstaw = -1;

                    for (int o = 1; o < LEW_pts_out_KrawDolPolobieg.Count; o++)

                    {

                        if (LEW_pts_out_KrawDolPolobieg[o].X < ptGranicaLewa.X)

                        {

                            lin1 = new c2dLine(LEW_pts_out_KrawDolPolobieg[o], LEW_pts_out_KrawDolPolobieg[o - 1]);

                            lin3 = new c2dLine(ptGranicaLewa, new PointF(ptGranicaLewa.X, ptGranicaLewa.Y + 10f));

                            lin1.IntersectInvinit(lin3, ref intersectP, ref intersectP2);

                            idxWstaw = o;

                            break;

                        }

                    }

                    if (idxWstaw != -1)

                        LEW_pts_out_KrawDolPolobieg.Insert(idxWstaw, intersectP);



                    idxWstaw = -1;

                    for (int o = 1; o < LEW_pts_out_KrawGornaPolobieg.Count; o++)

                    {

                        if (LEW_pts_out_KrawGornaPolobieg[o].X < ptGranicaPrawa.X)

                        {

                            lin1 = new c2dLine(LEW_pts_out_KrawGornaPolobieg[o], LEW_pts_out_KrawGornaPolobieg[o - 1]);

                            lin3 = new c2dLine(ptGranicaPrawa, new PointF(ptGranicaPrawa.X, ptGranicaPrawa.Y + 10f));

                            lin1.IntersectInvinit(lin3, ref intersectP, ref intersectP2);

                            idxWstaw = o;

                            break;

                        }

                    }

                    // A crossing on the second outline is never placed below the floor line, and
                    // it is clamped before the insert check.
                    if (intersectP.Y > ptsKondGorna[0].Y)

                        intersectP.Y = ptsKondGorna[0].Y;

                    if (idxWstaw != -1)

                        LEW_pts_out_KrawGornaPolobieg.Insert(idxWstaw, intersectP);



                    idxWstaw = -1;

                    for (int o = 1; o < LEW_pts_out_KrawGornaPolobieg.Count; o++)

                    {

                        if (LEW_pts_out_KrawGornaPolobieg[o].X < ptGranicaLewa.X)

                        {

                            lin1 = new c2dLine(LEW_pts_out_KrawGornaPolobieg[o], LEW_pts_out_KrawGornaPolobieg[o - 1]);

                            lin3 = new c2dLine(ptGranicaLewa, new PointF(ptGranicaLewa.X, ptGranicaLewa.Y + 10f));

                            lin1.IntersectInvinit(lin3, ref intersectP, ref intersectP2);

                            idxWstaw = o;

                            break;

                        }

                    }

                    if (intersectP.Y > ptsKondGorna[0].Y)

                        intersectP.Y = ptsKondGorna[0].Y;

                    if (idxWstaw != -1)

                        LEW_pts_out_KrawGornaPolobieg.Insert(idxWstaw, intersectP);

                }



                PointF p3;



                // Each case refills the liPol lists from scratch: the first outline goes to
                // liPolKrawGorna and the second to liPolKrawDolna.
                switch (indexFragmPol)

                {

                    // Whole view: everything is copied unfiltered.
                    case 7: // caly



                        liPolKrawGorna.Clear();

                        foreach (var item in LEW_pts_out_KrawDolPolobieg)

                            liPolKrawGorna.Add(item);



                        liPolKrawDolna.Clear();

                        foreach (var item in LEW_pts_out_KrawGornaPolobieg)

                            liPolKrawDolna.Add(item);



                        liPolStopnie.Clear();

                        foreach (var item in lStopnie)

                            liPolStopnie.Add(item);



                        liPolPodstopnie.Clear();

                        foreach (var item in lPodstopnie)

                            liPolPodstopnie.Add(item);



                        // Only the whole view stores the two split points and the dimension point
                        // lists; the other parts leave those fields as they were.
                        liPol_KrawPionowa.Clear();

                        liPol_KrawPionowa.Add(ptGranicaPrawa);

                        liPol_KrawPionowa.Add(ptGranicaLewa);



                        liPol_DimPtsGorne.Clear();

                        foreach (var item in punktyDlaLewejDolnejKrawGornaTmp)

                        {

                            liPol_DimPtsGorne.Add(item);

                        }



                        liPol_DimPtsDolne.Clear();

                        foreach (var item in punktyDlaLewejDolnejKrawDolnaTmp)

                        {

                            liPol_DimPtsDolne.Add(item);

                        }



                        break;



                    // Right part: outline points at or right of ptGranicaPrawa.
                    case 3: // prawa czesc



                        liPolKrawGorna.Clear();

                        foreach (var item in LEW_pts_out_KrawDolPolobieg)

                            if (item.X >= ptGranicaPrawa.X)

                                liPolKrawGorna.Add(item);



                        liPolKrawDolna.Clear();

                        foreach (var item in LEW_pts_out_KrawGornaPolobieg)

                            if (item.X >= ptGranicaPrawa.X)

                                liPolKrawDolna.Add(item);



                        liPolStopnie.Clear();

                        // This test keeps any tread or riser reaching right of ptGranicaPrawa, so
                        // a piece that straddles the split also appears in the middle part.
                        foreach (var item in lStopnie)

                            if (item.X >= ptGranicaPrawa.X || item.X + item.Width > ptGranicaPrawa.X)

                                liPolStopnie.Add(item);



                        liPolPodstopnie.Clear();

                        foreach (var item in lPodstopnie)

                            if (item.X >= ptGranicaPrawa.X || item.X + item.Width > ptGranicaPrawa.X)

                                liPolPodstopnie.Add(item);

                        break;



                    // Middle part: outline points between the two splits, inclusive.
                    case 4: // srodkowa czesc



                        liPolKrawGorna.Clear();

                        foreach (var item in LEW_pts_out_KrawDolPolobieg)

                            if (item.X >= ptGranicaLewa.X && item.X <= ptGranicaPrawa.X)

                                liPolKrawGorna.Add(item);



                        p3 = liPolKrawGorna[0];

                        // A point baGrubosc to the right of the first kept point, at its height,
                        // is put in front. z is 1 here, so the unscaled thickness matches; this
                        // needs at least one kept point.
                        p3 = new PointF(p3.X + baGrubosc, p3.Y);

                        liPolKrawGorna.Insert(0, p3);



                        liPolKrawDolna.Clear();

                        foreach (var item in LEW_pts_out_KrawGornaPolobieg)

                            if (item.X >= ptGranicaLewa.X && item.X <= ptGranicaPrawa.X)

                                liPolKrawDolna.Add(item);



                        p3 = liPolKrawDolna[0];

                        p3 = new PointF(p3.X + baGrubosc, p3.Y);

                        liPolKrawDolna.Insert(0, p3);



                        liPolStopnie.Clear();

                        // This test keeps a piece that starts inside [Lewa, Prawa) or ends inside
                        // (Lewa, Prawa].
                        foreach (var item in lStopnie)

                            if ((item.X >= ptGranicaLewa.X && item.X < ptGranicaPrawa.X) ||

                                (item.X + item.Width > ptGranicaLewa.X && item.X + item.Width <= ptGranicaPrawa.X))

                                liPolStopnie.Add(item);



                        liPolPodstopnie.Clear();

                        foreach (var item in lPodstopnie)

                            if (item.X >= ptGranicaLewa.X && item.X < ptGranicaPrawa.X ||

                                item.X + item.Width > ptGranicaLewa.X && item.X + item.Width <= ptGranicaPrawa.X)

                                liPolPodstopnie.Add(item);

                        break;



                    // Left part: outline points at or left of ptGranicaLewa, again with a
                    // baGrubosc point put in front.
                    case 5: // lewa czesc



                        liPolKrawGorna.Clear();

                        foreach (var item in LEW_pts_out_KrawDolPolobieg)

                            if (item.X <= ptGranicaLewa.X)

                                liPolKrawGorna.Add(item);



                        p3 = liPolKrawGorna[0];

                        p3 = new PointF(p3.X + baGrubosc, p3.Y);

                        liPolKrawGorna.Insert(0, p3);



                        liPolKrawDolna.Clear();

                        foreach (var item in LEW_pts_out_KrawGornaPolobieg)

                            if (item.X <= ptGranicaLewa.X)

                                liPolKrawDolna.Add(item);



                        p3 = liPolKrawDolna[0];

                        p3 = new PointF(p3.X + baGrubosc, p3.Y);

                        liPolKrawDolna.Insert(0, p3);



                        liPolStopnie.Clear();

                        // This test keeps any tread or riser that starts left of ptGranicaLewa,
                        // including those straddling the split.
                        foreach (var item in lStopnie)

                            if (item.X < ptGranicaLewa.X || item.X + item.Width <= ptGranicaLewa.X)

                                liPolStopnie.Add(item);



                        liPolPodstopnie.Clear();

                        foreach (var item in lPodstopnie)

                            if (item.X < ptGranicaLewa.X || item.X + item.Width <= ptGranicaLewa.X)

                                liPolPodstopnie.Add(item);

                        break;



                }



                // usuniecie powtarzajacych sie punktow

                List<int> duple = new List<int>();

                PointF pt;



                // Consecutive equal points are collected by index. For example, [A, A, B, B] gives
                // indexes 1 and 3.
                for (int i2 = 1; i2 < liPolKrawGorna.Count; i2++)

                {

                    pt = liPolKrawGorna[i2];

                    if (pt.Equals(liPolKrawGorna[i2 - 1]))

                        duple.Add(i2);

                }

                // Removing from the highest index down keeps the lower indexes valid; the example
                // then leaves [A, B].
                for (int i2 = duple.Count - 1; i2 >= 0; i2--)

                    liPolKrawGorna.RemoveAt(duple[i2]);



                duple = new List<int>();

                for (int i2 = 1; i2 < liPolKrawDolna.Count; i2++)

                {

                    pt = liPolKrawDolna[i2];

                    if (pt.Equals(liPolKrawDolna[i2 - 1]))

                        duple.Add(i2);

                }

                for (int i2 = duple.Count - 1; i2 >= 0; i2--)

                    liPolKrawDolna.RemoveAt(duple[i2]);



                PointF off = new PointF();

                RectangleF rct = new RectangleF();



                // The left and whole parts use the box's top-left corner as origin. The others use
                // the last, leftmost point of their first outline, which must therefore hold at
                // least one point.
                if (indexFragmPol == 5 || indexFragmPol == 7)

                {

                    off = new PointF(insConst.X, insConst.Y);

                }

                else

                {

                    pt = liPolKrawGorna[liPolKrawGorna.Count - 1];

                    off = new PointF(pt.X, pt.Y);

                }



                #region zerowanie wspolrzednych



                // Every fragment list is shifted to that origin and divided by z, which gives
                // geometry in model units that does not depend on the view. The split and
                // dimension lists are refilled only by 7, so only 7 shifts them.
                for (i = 0; i < liPolKrawGorna.Count; i++)

                {

                    pt = new PointF();

                    pt = liPolKrawGorna[i];

                    pt.X -= off.X; pt.X /= z;

                    pt.Y -= off.Y; pt.Y /= z;

                    liPolKrawGorna[i] = pt;

                }



                for (i = 0; i < liPolKrawDolna.Count; i++)

                {

                    pt = new PointF();

                    pt = liPolKrawDolna[i];

                    pt.X -= off.X; pt.X /= z;

                    pt.Y -= off.Y; pt.Y /= z;

                    liPolKrawDolna[i] = pt;

                }



                for (i = 0; i < liPolStopnie.Count; i++)

                {

                    rct = new RectangleF();

                    rct.X = liPolStopnie[i].X - off.X; rct.X /= z;

                    rct.Y = liPolStopnie[i].Y - off.Y; rct.Y /= z;

                    rct.Width = liPolStopnie[i].Width / z;

                    rct.Height = liPolStopnie[i].Height / z;

                    liPolStopnie[i] = rct;

                }



                for (i = 0; i < liPolPodstopnie.Count; i++)

                {

                    rct = new RectangleF();

                    rct.X = liPolPodstopnie[i].X - off.X; rct.X /= z;

                    rct.Y = liPolPodstopnie[i].Y - off.Y; rct.Y /= z;

                    rct.Width = liPolPodstopnie[i].Width / z;

                    rct.Height = liPolPodstopnie[i].Height / z;

                    liPolPodstopnie[i] = rct;

                }



                for (i = 0; indexFragmPol == 7 && i < liPol_KrawPionowa.Count; i++)

                {

                    pt = new PointF();

                    pt = liPol_KrawPionowa[i];

                    pt.X -= off.X; pt.X /= z;

                    pt.Y -= off.Y; pt.Y /= z;

                    liPol_KrawPionowa[i] = pt;

                }



                for (i = 0; indexFragmPol == 7 && i < liPol_DimPtsGorne.Count; i++)

                {

                    pt = new PointF();

                    pt = liPol_DimPtsGorne[i];

                    pt.X -= off.X; pt.X /= z;

                    pt.Y -= off.Y; pt.Y /= z;

                    liPol_DimPtsGorne[i] = pt;

                }



                for (i = 0; indexFragmPol == 7 && i < liPol_DimPtsDolne.Count; i++)

                {

                    pt = new PointF();

                    pt = liPol_DimPtsDolne[i];

                    pt.X -= off.X; pt.X /= z;

                    pt.Y -= off.Y; pt.Y /= z;

                    liPol_DimPtsDolne[i] = pt;

                }



                #endregion

            }



            #endregion



            #region wymiarowanie i rysowanie



            // Only the normal view draws; fragment requests finish once their geometry is stored.
            if (indexFragmPol == -1)

            {

                // wymiarowanie



                rectP = new RectangleF(insConst.X, insConst.Y, fw * z, fh * z);



                // The coordinate setup and mirror are applied again before drawing, and the mirror
                // test runs before m_KierunekBiegu is written back.
                UstawUkladWspolrz(c, g);

                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)

                {

                    g.TranslateTransform(w, 0); // przesuniecie w lewo

                    g.ScaleTransform(-1, 1); // odbicie 

                }



                // The dimension helper gets the graphics, the inverted direction and the stair
                // type; s receives the zoom.
                cB = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);



                cB.IloscMiejscPoPrzecinku = 2;

                cB.s = z;

                cB.PominPionowe = false;

                cB.PominPoziome = false;



                // Per-tread dimensions use one decimal place, and the overall ones switch back to
                // two further down.
                cB.IloscMiejscPoPrzecinku = 1;

                // One dimension per pair of neighbouring upper points. Point i is the upper-left
                // corner of the pair's bounding box, since the points move left and up.
                for (i = 1; i < punktyDlaLewejDolnejKrawGornaTmp.Count; i++)

                {

                    rectP = new RectangleF(

                        punktyDlaLewejDolnejKrawGornaTmp[i].X,

                        punktyDlaLewejDolnejKrawGornaTmp[i].Y,

                        Math.Abs(punktyDlaLewejDolnejKrawGornaTmp[i - 1].X - punktyDlaLewejDolnejKrawGornaTmp[i].X),

                        Math.Abs(punktyDlaLewejDolnejKrawGornaTmp[i - 1].Y - punktyDlaLewejDolnejKrawGornaTmp[i].Y)

                        );



                    cB.RysujWgBBox2(punktyDlaLewejDolnejKrawGornaTmp[i], punktyDlaLewejDolnejKrawGornaTmp[i - 1], z, rectP,

                        cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);

                }



                // The same is done for the lower points, placed against the lower edge of the
                // drawing.
                for (i = 1; i < punktyDlaLewejDolnejKrawDolnaTmp.Count; i++)

                {

                    rectP = new RectangleF(

                        punktyDlaLewejDolnejKrawDolnaTmp[i].X,

                        punktyDlaLewejDolnejKrawDolnaTmp[i].Y,

                        Math.Abs(punktyDlaLewejDolnejKrawDolnaTmp[i - 1].X - punktyDlaLewejDolnejKrawDolnaTmp[i].X),

                        Math.Abs(punktyDlaLewejDolnejKrawDolnaTmp[i - 1].Y - punktyDlaLewejDolnejKrawDolnaTmp[i].Y)

                        );



                    cB.RysujWgBBox2(punktyDlaLewejDolnejKrawDolnaTmp[i], punktyDlaLewejDolnejKrawDolnaTmp[i - 1], z, rectP,

                        cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                }



                // The overall dimensions use the whole box as their bounding box.
                rectP = new RectangleF(insConst.X, insConst.Y, fw * z, fh * z);



                cB.IloscMiejscPoPrzecinku = 2;



                // The floor is dimensioned in three pieces: from the last lower point to the
                // Zabieg split, on to the Spocznik split, and on to the bottom-right corner.
                cB.RysujWgBBox2(punktyDlaLewejDolnejKrawDolnaTmp[punktyDlaLewejDolnejKrawDolnaTmp.Count - 1],

                    new PointF(zab_maxXdolny.X - sLen1 * z, zab_maxXdolny.Y),

                    z, rectP, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);



                cB.RysujWgBBox2(new PointF(zab_maxXdolny.X - sLen1 * z, zab_maxXdolny.Y),

                    new PointF(maxXdolneZab1.X - sLen1 * z, maxXdolneZab1.Y),

                    z, rectP, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);



                cB.RysujWgBBox2(new PointF(maxXdolneZab1.X - sLen1 * z, maxXdolneZab1.Y),

                    ptsKondGorna[0],

                    z, rectP, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);



                // The total of those three pieces, passed with 1 instead of 0 as the last
                // argument.
                cB.RysujWgBBox2(punktyDlaLewejDolnejKrawDolnaTmp[punktyDlaLewejDolnejKrawDolnaTmp.Count - 1],

                    ptsKondGorna[0],

                    z, rectP, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);



                // A dimension between the bottom-right and top-left corners, placed on the left
                // edge.
                cB.RysujWgBBox2(ptsKondGorna[0], new PointF(insConst.X, insConst.Y),

                    z, rectP, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);



                // In curve mode each outline is drawn as a cardinal spline through its corners
                // with its own tension, which needs at least two points; otherwise straight
                // segments join the corners.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)

                {

                    if (LEW_pts_out_KrawDolPolobieg.Count > 1)

                        g.DrawCurve(dP, LEW_pts_out_KrawDolPolobieg.ToArray(), CurveTension_KrawGornaPol);



                    if (LEW_pts_out_KrawGornaPolobieg.Count > 1)

                        g.DrawCurve(dP, LEW_pts_out_KrawGornaPolobieg.ToArray(), CurveTension_KrawDolnaPol);

                }

                else

                {

                    for (int eee = 0; eee < LEW_pts_out_KrawDolPolobieg.Count - 1; eee++)

                        g.DrawLine(dP, LEW_pts_out_KrawDolPolobieg[eee], LEW_pts_out_KrawDolPolobieg[eee + 1]);



                    for (int eee = 0; eee < LEW_pts_out_KrawGornaPolobieg.Count - 1; eee++)

                        g.DrawLine(dP, LEW_pts_out_KrawGornaPolobieg[eee], LEW_pts_out_KrawGornaPolobieg[eee + 1]);

                }



                // Closing strokes join both outlines to the bottom-right corner at one end and to
                // insConst at the other.
                g.DrawLine(dP, ptsKondGorna[0], LEW_pts_out_KrawGornaPolobieg[0]);

                g.DrawLine(dP, ptsKondGorna[0], LEW_pts_out_KrawDolPolobieg[0]);



                // These use the last points after the end corrections, so both outlines meet the
                // box's top-left corner.
                g.DrawLine(dP, insConst, LEW_pts_out_KrawDolPolobieg[LEW_pts_out_KrawDolPolobieg.Count - 1]);

                g.DrawLine(dP, insConst, LEW_pts_out_KrawGornaPolobieg[LEW_pts_out_KrawGornaPolobieg.Count - 1]);



                // linie podzialu policzka

                Pen dPKreskowany = new Pen(Podglad.KolorUzytk.Stopnie);

                // Dash and gap of 4 each; GDI+ multiplies DashPattern entries by the pen width.
                float[] wzorKreski = new float[2];

                wzorKreski[0] = 4f;

                wzorKreski[1] = 4f;

                dPKreskowany.DashPattern = wzorKreski;



                // Dashed verticals span the full box height at the two split points, the same
                // places where the fragments are cut.
                g.DrawLine(dPKreskowany, new PointF(maxXdolneZab1.X - sLen1 * z, ptsKondGorna[0].Y),

                    new PointF(maxXdolneZab1.X - sLen1 * z, insConst.Y));



                g.DrawLine(dPKreskowany, new PointF(zab_maxXdolny.X - sLen1 * z, ptsKondGorna[0].Y),

                    new PointF(zab_maxXdolny.X - sLen1 * z, insConst.Y));

            }



            #endregion



            // Writes the caller's direction back; the early return above does the same.
            m_KierunekBiegu = kb; // przywrocenie



            // size is the array from GetDrawingSize_RozwZewnPoliczka_SpoczZab; it is not changed
            // by the zoom.
            return size;

        }

    }

}
