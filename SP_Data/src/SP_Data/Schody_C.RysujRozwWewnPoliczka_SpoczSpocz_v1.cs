/*
 * Draws a side development of the entry at Policzki.PoliczkiCollection[1] for a Schody_C layout
 * with two Spocznik2D entries, Spoczniki[0] and Spoczniki[1]. When indexFragmPol is not -1 it
 * draws nothing and instead stores the same geometry, at scale 1, in the liPol* fields. A scale s
 * is fitted from the sizes returned by GetDrawingSize_RozwWewnPoliczka_SpoczSpocz. Three loops
 * then walk from the corner ptNaroznik[0] toward smaller X, one per group of steps, building step
 * and riser rectangles plus one upper and one lower point per step. Those points give midpoints,
 * offset lines and finally the corner lists tmpPolKrawGornaCopy and tmpPolKrawDolnaCopy, with
 * KatNachyleniaLinii dropping near-collinear corners. The drawing path adds cLiniaWymiarowa
 * dimensions and dashed boundary lines, and the method also writes minPt, maxPt and
 * Podglad.WspSkaliPodgladu.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Collections.Generic;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
    /// <summary>
    /// Opis schodów typu C.
    /// </summary>
    public partial class Schody_C : Schody2D, System.Runtime.Serialization.ISerializable
    {
        #region odziedziczone metody z klasy Schody_C
        /// <summary>
        /// Returns result exactly as GetDrawingSize_RozwWewnPoliczka_SpoczSpocz filled it.
        /// result[0] is the unscaled drawing size: Width becomes WymSpocz1 and Height becomes
        /// WymSpocz3. result[1] is the pixel size taken off the area before fitting. indexFragmPol
        /// -1 draws into g. Value 6 keeps the whole outline in the liPol* lists. Values 0, 1 and 2
        /// keep one group each.
        /// </summary>
        protected SizeF[] RysujRozwWewnPoliczka_SpoczSpocz_v1(Rectangle c, Graphics g, int indexFragmPol)
        {
            // This array is replaced by the size call below before anything reads it.
            SizeF[] result = new SizeF[2];

            // The usable area keeps a one-pixel margin on each side. Outside Print mode,
            // PreviewFormToolbarHeight is also taken off the height.
            int WidthSchody = c.Width - 2;
            int HeightSchody;
            if (TrybRysowania == enTrybRysowania.Print)
                HeightSchody = c.Height - 2;
            else
                HeightSchody = c.Height - PreviewFormToolbarHeight - 2;

            //ustaw ukł.wsp. rysunku metodą "głowa w dół"
            UstawUkladWspolrz(c, g);
            // For Lewoskretne the X axis is mirrored: translating by WidthSchody and then scaling
            // X by -1 maps x to WidthSchody - x. All geometry below is therefore computed the same
            // way for both directions.
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                g.TranslateTransform(WidthSchody, 0);
                g.ScaleTransform(-1, 1);
            }

            // All entry parameters come from index 1 of PoliczkiCollection, and all step sizes
            // come from Biegi[0], so every group below uses the same step width, height and
            // thickness.
            int iPoliczek = 1;
            int SelSpocznPrzed = 0;
            int SelSpocznZa = 1;
            // Spoczniki[0] supplies the counts of the first two groups and Spoczniki[1] supplies
            // the count of the third. The SzerDodatkowa lengths of both widen the rectangles that
            // replace the last step of the first and second groups, and they also place the two
            // group boundaries.
            int iStopnieSpocznPrzed = ((Spocznik2D)Spoczniki[SelSpocznPrzed]).LiczbaStopniPrzed;
            int iStopnieSpocznZa = ((Spocznik2D)Spoczniki[SelSpocznPrzed]).LiczbaStopniZa;
            int iStopnieSpocznZa2 = ((Spocznik2D)Spoczniki[SelSpocznZa]).LiczbaStopniZa;
            float DlugoscBlachySpocznPrzed = ((Spocznik2D)Spoczniki[SelSpocznPrzed]).SzerDodatkowaPrzed;
            float DlugoscBlachySpocznZa = ((Spocznik2D)Spoczniki[SelSpocznPrzed]).SzerDodatkowaZa;
            float DlugoscBlachySpocznZa_KolOst = ((Spocznik2D)Spoczniki[SelSpocznZa]).SzerDodatkowaPrzed;
            float DlugoscBlachySpocznZa_KolOstOst = ((Spocznik2D)Spoczniki[SelSpocznZa]).SzerDodatkowaZa;
            float WysStopnia = ((Bieg2D)Biegi[0]).Wysokosc;
            float wysStopnicy = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float szerStopnic = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float dlugPlyty = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float Policzek_WystepDolny = Policzki.PoliczkiCollection[iPoliczek].WystepDolny;
            float Policzek_podstopnPiony = Policzki.PoliczkiCollection[iPoliczek].Info_Podstawa;
            float Policzek_pionstopkrawgora = Policzki.PoliczkiCollection[iPoliczek].OdstepPionStopKrawGorna;
            float Policzek_pion = Policzki.PoliczkiCollection[iPoliczek].WysokoscPion;
            float Policzek_wysk = Policzki.PoliczkiCollection[iPoliczek].Wysokosc;
            float PoliW2 = Policzki.PoliczkiCollection[iPoliczek].MinWysStykuStropowego;
            float wStop = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float Policzek_Nosek = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float Policzek_Podstopnica = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            float grubPol = Policzki.PoliczkiCollection[iPoliczek].Grubosc;
            float odstPoliczekOdSpocz = Policzki.PoliczkiCollection[iPoliczek].Info_OdstUkosnyStopKrawDolna;
            float katPoliczka = Policzki.PoliczkiCollection[iPoliczek].Info_KatPoliczka;
            // The factor is π/180 for degrees to radians, so this equals
            // odstPoliczekOdSpocz·cos(katPoliczka). Example: 10 at 60° gives 10·sin(30°) = 5. This
            // gap is added below each rectangle to get its lower edge point, and it is taken off
            // again when the midpoints are built.
            float OdstGornaKrawedzKolystopSpocz = odstPoliczekOdSpocz * (float)Math.Sin((90f - katPoliczka) * 0.017453292519943295);

            PointF ptInt1 = new PointF();//wyznaczenie przecięcia obrysu schodów i linii pomocniczej 
            PointF ptInt2 = new PointF();//wyznaczenie przecięcia obrysu schodów i linii pomocniczej 
            c2dLine LiniaPomocnicza = new c2dLine();
            c2dLine LiniaPomocnicza2 = new c2dLine();
            Pen PenChild = new Pen(Podglad.KolorUzytk.Stopnie);

            RectangleF rect = new RectangleF(); // rectangle for measure func
            cLiniaWymiarowa LW = null;          // measure func object
            RectangleF rect_Stopnie = new RectangleF();
            RectangleF rect_Spocznik = new RectangleF();

            // One flag decides, for all three groups, whether ListaPodstopni rectangles are built.
            bool IsPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
            float PionZUkosu = 0;
            // These lists collect every rectangle in scaled drawing coordinates, whether or not it
            // is drawn. The fragment branch filters them later.
            List<RectangleF> ListaStopni = new List<RectangleF>();
            List<RectangleF> ListaPodstopni = new List<RectangleF>();

            // result[1] is cast to int, dropping fractions, and marks the part of the area the
            // drawing may not use.
            result = GetDrawingSize_RozwWewnPoliczka_SpoczSpocz(SelSpocznPrzed, SelSpocznZa);
            float WymSpocz1 = result[0].Width;
            float WymSpocz3 = result[0].Height;
            int intKlSchodWidth = (int)result[1].Width;
            int intKlSchodHeight = (int)result[1].Height;

            // The smaller ratio wins so the whole drawing fits. Example: width 800, reserved 100
            // and WymSpocz1 3500 give s1 = 0.2; height 600, reserved 100 and WymSpocz3 2000 give
            // s2 = 0.25; so s = 0.2. The int difference is divided by a float, so there is no
            // integer truncation.
            float s1 = (WidthSchody - intKlSchodWidth) / WymSpocz1;
            float s2 = (HeightSchody - intKlSchodHeight) / WymSpocz3;
            float s;
            if (s1 < s2)
                s = s1;
            else
                s = s2;

            // Zoom is applied before clamping, so MIN_S and MAX_S bound the zoomed value.
            s *= (float)ZoomFactor;

            s = s < MIN_S ? MIN_S : s;
            s = s > MAX_S ? MAX_S : s;

            // In Print mode, when the selected print setting has TrybSkali 0, the fitted, zoomed
            // and clamped value is replaced by WspSkalowania, which is not clamped.
            if (TrybRysowania == enTrybRysowania.Print &&
                (int)UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == 0)
            {
                s = WspSkalowania;
            }

            // The preview scale is stored before the fragment override. Podglad.WspSkaliPodgladu
            // therefore keeps the fitted value even when s is forced to 1, and in fragment mode
            // all geometry below is in unscaled units.
            Podglad.WspSkaliPodgladu = s;
            if (indexFragmPol != -1)
                s = 1;

            // Centres the scaled drawing in the area. With the numbers above, X = (800 -
            // 3500·0.2)/2 = 50 and Y = (600 - 2000·0.2)/2 = 100.
            PointF DrawingFileInsertionPoint = new PointF(
                (WidthSchody - WymSpocz1 * s) / 2f,
                (HeightSchody - WymSpocz3 * s) / 2f);

            Podglad.ptBlockInsertionPoint.X = DrawingFileInsertionPoint.X;
            Podglad.ptBlockInsertionPoint.Y = DrawingFileInsertionPoint.Y;
            // For positive s this compares WymSpocz1 with Policzek_wysk + 5 in drawing units. A
            // drawing no wider than that returns before the clip, minPt, maxPt and any liPol* list
            // are set, but after the Podglad values have been written.
            if (WymSpocz1 * s <= Policzek_wysk * s + 5 * s)
                return result;

            // The clip is one pixel larger than the scaled drawing on every side, so strokes lying
            // on the border stay visible.
            RectangleF clip_rect = new RectangleF();
            clip_rect.X = DrawingFileInsertionPoint.X - 1;
            clip_rect.Y = DrawingFileInsertionPoint.Y - 1;
            clip_rect.Width = WymSpocz1 * s + 2;
            clip_rect.Height = WymSpocz3 * s + 2;
            g.SetClip(clip_rect);

            // ptNaroznik[0] is the box corner opposite DrawingFileInsertionPoint. All three loops
            // start from its X and move toward smaller X.
            PointF pt = new PointF();
            List<PointF> ptNaroznik = new List<PointF>();
            pt.X = DrawingFileInsertionPoint.X + WymSpocz1 * s;
            pt.Y = DrawingFileInsertionPoint.Y + WymSpocz3 * s;
            ptNaroznik.Insert(0, pt);

            List<PointF> PolKrawDolna_Bieg1010 = new List<PointF>();
            List<PointF> PolKrawGorna_Bieg1010 = new List<PointF>();

            // PionZUkosu carries the running Y of the upper edge through all three loops. It
            // starts OdstepPionStopKrawGorna*s short of the corner Y and drops by wysStopnicy*s
            // per step. Example: corner Y 500, value 50 and s 0.2 give 490; with wysStopnicy 180
            // the steps give 454, 418 and so on.
            PionZUkosu = ptNaroznik[0].Y - Policzek_pionstopkrawgora * s;
            // In the first group, iteration i sits i step widths left of the corner X minus
            // Policzek_WystepDolny*s. Each iteration adds exactly one upper and one lower point,
            // which keeps the two lists paired by index for the midpoint pass.
            for (int i = 0; i < iStopnieSpocznPrzed; i++)
            {
                pt = new PointF();
                pt.X = ptNaroznik[0].X - Policzek_WystepDolny * s - i * szerStopnic * s;
                pt.Y = PionZUkosu - wysStopnicy * s;

                PionZUkosu = pt.Y;
                PolKrawGorna_Bieg1010.Add(pt);

                // The step rectangle lies to the left of the upper point and is
                // szerStopnic+dlugPlyty wide and wStop high. Its Y is the point's Y plus
                // OdstepPionStopKrawGorna*s.
                rect_Stopnie.X = pt.X - szerStopnic * s - dlugPlyty * s;
                rect_Stopnie.Y = pt.Y + Policzek_pionstopkrawgora * s;
                rect_Stopnie.Width = szerStopnic * s + dlugPlyty * s;
                rect_Stopnie.Height = wStop * s;

                // Every step except the last is drawn and gives a lower point at the rectangle's
                // left X. That point lies wStop*s plus the OdstGorna gap past the rectangle's top
                // Y.
                if (i != iStopnieSpocznPrzed - 1)
                {
                    if (indexFragmPol == -1)
                        g.DrawRectangle(
                        PenChild,
                        rect_Stopnie.X,
                        rect_Stopnie.Y,
                        rect_Stopnie.Width,
                        rect_Stopnie.Height);

                    ListaStopni.Add(rect_Stopnie);

                    pt = new PointF();
                    pt.X = rect_Stopnie.X;
                    pt.Y = rect_Stopnie.Y + wStop * s + OdstGornaKrawedzKolystopSpocz * s;
                    PolKrawDolna_Bieg1010.Add(pt);
                }

                // The last iteration uses the Spoczniki[0] rectangle instead of a step. pt is
                // still this iteration's upper point, and the rectangle extends left by both
                // SzerDodatkowa lengths plus dlugPlyty. Its lower point goes into the same list,
                // so the one-lower-point-per-iteration pairing holds.
                if (i == iStopnieSpocznPrzed - 1)
                {
                    rect_Spocznik.X = pt.X - DlugoscBlachySpocznPrzed * s - DlugoscBlachySpocznZa * s - dlugPlyty * s;
                    rect_Spocznik.Y = pt.Y + Policzek_pionstopkrawgora * s;
                    rect_Spocznik.Width = dlugPlyty * s + DlugoscBlachySpocznPrzed * s + DlugoscBlachySpocznZa * s;
                    rect_Spocznik.Height = wStop * s;

                    if (indexFragmPol == -1)
                        g.DrawRectangle(
                        PenChild,
                        rect_Spocznik.X,
                        rect_Spocznik.Y,
                        rect_Spocznik.Width,
                        rect_Spocznik.Height);

                    ListaStopni.Add(rect_Spocznik);

                    pt = new PointF();
                    pt.X = rect_Spocznik.X;
                    pt.Y = rect_Spocznik.Y + wStop * s + OdstGornaKrawedzKolystopSpocz * s;
                    PolKrawDolna_Bieg1010.Add(pt);
                }

                // The riser sits under the step rectangle at its right end, moved back by Nosek
                // and by its own thickness, and fills the height wysStopnicy - wStop. On the last
                // iteration rect_Stopnie still holds the step-sized rectangle computed above, so a
                // riser is added there too.
                if (IsPodstopnica == true)
                {
                    rect_Stopnie.X += szerStopnic * s + dlugPlyty * s - Policzek_Nosek * s - Policzek_Podstopnica * s;
                    rect_Stopnie.Y += wStop * s;
                    rect_Stopnie.Width = Policzek_Podstopnica * s;
                    rect_Stopnie.Height = wysStopnicy * s - wStop * s;

                    if (indexFragmPol == -1)
                        g.DrawRectangle(
                        PenChild,
                        rect_Stopnie.X,
                        rect_Stopnie.Y,
                        rect_Stopnie.Width,
                        rect_Stopnie.Height);

                    ListaPodstopni.Add(rect_Stopnie);
                }
            }

            List<PointF> PolKrawDolna_SpoczPrzed = new List<PointF>();
            List<PointF> PolKrawGorna_SpoczPrzed = new List<PointF>();
            // This is the X boundary between the first and second groups: the last first-group
            // upper point X minus SzerDodatkowaPrzed of Spoczniki[0]. Its Y is the corner Y. It
            // serves as a fragment split, a dashed line and a dimension end.
            PointF PolKrawDolna_Bieg1020 = new PointF();
            PolKrawDolna_Bieg1020.X = ptNaroznik[0].X - Policzek_WystepDolny * s - (iStopnieSpocznPrzed - 1) * szerStopnic * s - DlugoscBlachySpocznPrzed * s;
            PolKrawDolna_Bieg1020.Y = ptNaroznik[0].Y;

            for (int i = 0; i < iStopnieSpocznZa; i++)
            {
                pt = new PointF();
                // The i-th point sits i step widths left of the boundary minus SzerDodatkowaZa of
                // Spoczniki[0]. Y continues from where the first group stopped; with s 0.2 and
                // wysStopnicy 180, each iteration changes Y by 36.
                pt.X = PolKrawDolna_Bieg1020.X - DlugoscBlachySpocznZa * s - i * szerStopnic * s;
                pt.Y = PionZUkosu - wysStopnicy * s;

                PionZUkosu = pt.Y;
                PolKrawGorna_SpoczPrzed.Add(pt);

                rect_Stopnie.X = pt.X - szerStopnic * s - dlugPlyty * s;
                rect_Stopnie.Y = pt.Y + Policzek_pionstopkrawgora * s;
                rect_Stopnie.Width = szerStopnic * s + dlugPlyty * s;
                rect_Stopnie.Height = wStop * s;

                if (i != iStopnieSpocznZa - 1)
                {
                    if (indexFragmPol == -1)
                        g.DrawRectangle(
                            PenChild,
                            rect_Stopnie.X,
                            rect_Stopnie.Y,
                            rect_Stopnie.Width,
                            rect_Stopnie.Height);

                    ListaStopni.Add(rect_Stopnie);

                    pt = new PointF();
                    pt.X = rect_Stopnie.X;
                    pt.Y = rect_Stopnie.Y + wStop * s + OdstGornaKrawedzKolystopSpocz * s;
                    PolKrawDolna_SpoczPrzed.Add(pt);
                }

                // The second group's last rectangle is widened by the two SzerDodatkowa lengths of
                // Spoczniki[1] rather than those of Spoczniki[0].
                if (i == iStopnieSpocznZa - 1)
                {
                    rect_Spocznik.X = pt.X - DlugoscBlachySpocznZa_KolOst * s - DlugoscBlachySpocznZa_KolOstOst * s - dlugPlyty * s;
                    rect_Spocznik.Y = pt.Y + Policzek_pionstopkrawgora * s;
                    rect_Spocznik.Width = dlugPlyty * s + DlugoscBlachySpocznZa_KolOst * s + DlugoscBlachySpocznZa_KolOstOst * s;
                    rect_Spocznik.Height = wStop * s;

                    if (indexFragmPol == -1)
                        g.DrawRectangle(
                            PenChild,
                            rect_Spocznik.X,
                            rect_Spocznik.Y,
                            rect_Spocznik.Width,
                            rect_Spocznik.Height);

                    ListaStopni.Add(rect_Spocznik);

                    pt = new PointF();
                    pt.X = rect_Spocznik.X;
                    pt.Y = rect_Spocznik.Y + wStop * s + OdstGornaKrawedzKolystopSpocz * s;
                    PolKrawDolna_SpoczPrzed.Add(pt);
                }

                if (IsPodstopnica == true)
                {
                    rect_Stopnie.X += szerStopnic * s + dlugPlyty * s - Policzek_Nosek * s - Policzek_Podstopnica * s;
                    rect_Stopnie.Y += wStop * s;
                    rect_Stopnie.Width = Policzek_Podstopnica * s;
                    rect_Stopnie.Height = wysStopnicy * s - wStop * s;

                    if (indexFragmPol == -1)
                        g.DrawRectangle(
                            PenChild,
                            rect_Stopnie.X,
                            rect_Stopnie.Y,
                            rect_Stopnie.Width,
                            rect_Stopnie.Height);

                    ListaPodstopni.Add(rect_Stopnie);
                }
            }

            List<PointF> PolKrawDolna_SpoczZa = new List<PointF>();   //2. Spocznik
            List<PointF> PolKrawGorna_SpoczZa = new List<PointF>();
            PointF PolKrawDolna_Bieg1030 = new PointF();
            // The second boundary is built the same way. It starts at the first boundary and
            // subtracts the Za length of Spoczniki[0], (iStopnieSpocznZa - 1) step widths, and
            // SzerDodatkowaPrzed of Spoczniki[1].
            PolKrawDolna_Bieg1030.X = PolKrawDolna_Bieg1020.X - DlugoscBlachySpocznZa * s - (iStopnieSpocznZa - 1) * szerStopnic * s - DlugoscBlachySpocznZa_KolOst * s;
            PolKrawDolna_Bieg1030.Y = ptNaroznik[0].Y;

            // The third group has no replacement rectangle. Each of its iterations is drawn as a
            // step and gives one upper and one lower point.
            for (int i = 0; i < iStopnieSpocznZa2; i++)
            {
                pt = new PointF();
                pt.X = PolKrawDolna_Bieg1030.X - DlugoscBlachySpocznZa_KolOstOst * s - i * szerStopnic * s;
                pt.Y = PionZUkosu - wysStopnicy * s;

                PionZUkosu = pt.Y;
                PolKrawGorna_SpoczZa.Add(pt);

                rect_Stopnie.X = pt.X - szerStopnic * s - dlugPlyty * s;
                rect_Stopnie.Y = pt.Y + Policzek_pionstopkrawgora * s;
                rect_Stopnie.Width = szerStopnic * s + dlugPlyty * s;
                rect_Stopnie.Height = wStop * s;

                if (indexFragmPol == -1)
                    g.DrawRectangle(
                        PenChild,
                        rect_Stopnie.X,
                        rect_Stopnie.Y,
                        rect_Stopnie.Width,
                        rect_Stopnie.Height);

                ListaStopni.Add(rect_Stopnie);

                pt = new PointF();
                pt.X = rect_Stopnie.X;
                pt.Y = rect_Stopnie.Y + wStop * s + OdstGornaKrawedzKolystopSpocz * s;
                PolKrawDolna_SpoczZa.Add(pt);

                if (IsPodstopnica == true)
                {
                    rect_Stopnie.X += szerStopnic * s + dlugPlyty * s - Policzek_Nosek * s - Policzek_Podstopnica * s;
                    rect_Stopnie.Y += wStop * s;
                    rect_Stopnie.Width = Policzek_Podstopnica * s;
                    rect_Stopnie.Height = wysStopnicy * s - wStop * s;

                    if (indexFragmPol == -1)
                        g.DrawRectangle(
                            PenChild,
                            rect_Stopnie.X,
                            rect_Stopnie.Y,
                            rect_Stopnie.Width,
                            rect_Stopnie.Height);

                    ListaPodstopni.Add(rect_Stopnie);
                }
            }

            // Draws a short vertical stroke, wStop*s long, at the insertion point X, starting
            // OdstepPionStopKrawGorna*s past the insertion Y.
            if (indexFragmPol == -1)
                g.DrawLine(PenChild,
                new PointF(DrawingFileInsertionPoint.X, DrawingFileInsertionPoint.Y +
                    Policzek_pionstopkrawgora * s),
                new PointF(DrawingFileInsertionPoint.X, DrawingFileInsertionPoint.Y +
                    Policzek_pionstopkrawgora * s + wStop * s));

            // The upper list holds all group points in corner-to-left order and then
            // DrawingFileInsertionPoint as a closing point. The lower list holds the same groups
            // with no closing point, so it is one point shorter.
            List<PointF> PolKrawGorna = new List<PointF>();
            List<PointF> PolKrawDolna = new List<PointF>();

            foreach (PointF pks in PolKrawGorna_Bieg1010)
                PolKrawGorna.Add(pks);

            foreach (PointF pks in PolKrawGorna_SpoczPrzed)
                PolKrawGorna.Add(pks);

            foreach (PointF pks in PolKrawGorna_SpoczZa)
                PolKrawGorna.Add(pks);

            PolKrawGorna.Add(DrawingFileInsertionPoint);

            foreach (PointF pks in PolKrawDolna_Bieg1010)
                PolKrawDolna.Add(pks);

            foreach (PointF pks in PolKrawDolna_SpoczPrzed)
                PolKrawDolna.Add(pks);

            foreach (PointF pks in PolKrawDolna_SpoczZa)
                PolKrawDolna.Add(pks);

            // Compared at one decimal, if the last lower point lies left of the insertion point it
            // is replaced by a point at the insertion X, taking the Y of the point before it. This
            // needs at least two lower points. Example: 48.37 rounds to 48.4, which is below 50.0,
            // so X becomes 50.
            if (Math.Round((double)PolKrawDolna[PolKrawDolna.Count - 1].X, 1) < Math.Round((double)DrawingFileInsertionPoint.X, 1))
            {
                pt = new PointF();
                pt.X = DrawingFileInsertionPoint.X;
                pt.Y = PolKrawDolna[PolKrawDolna.Count - 2].Y;
                PolKrawDolna.RemoveAt(PolKrawDolna.Count - 1);
                PolKrawDolna.Add(pt);
            }

            // minPt and maxPt receive the two opposite corners of the scaled drawing box.
            minPt = DrawingFileInsertionPoint;
            maxPt = ptNaroznik[0];

            List<PointF> tmpPolKrawGornaCopy = new List<PointF>();
            List<PointF> tmpPolKrawDolnaCopy = new List<PointF>();

            List<PointF> PunktySrodkowe = new List<PointF>();
            // Builds one midpoint per upper/lower pair, excluding the closing insertion point. X
            // lies halfway between the upper point and the rectangle's left edge. Y works out to
            // the middle of the rectangle's thickness: with rectangle top 400 and wStop*s 8, Y is
            // 404.
            for (int i = 0; i < PolKrawGorna.Count - 1; i++)
            {
                pt = new PointF();
                pt.X = PolKrawDolna[i].X + (PolKrawGorna[i].X - PolKrawDolna[i].X) / 2f;
                pt.Y = PolKrawGorna[i].Y + Policzek_pionstopkrawgora * s +
                    ((PolKrawDolna[i].Y - OdstGornaKrawedzKolystopSpocz * s) - (PolKrawGorna[i].Y + Policzek_pionstopkrawgora * s)) / 2f;
                PunktySrodkowe.Add(pt);
            }

            // These values are unscaled. The point uses half the step length and half its
            // thickness plus OdstepPionStopKrawGorna, and LiniaBiegu passes through the origin
            // with the pitch of one step. odlGorna is that point's perpendicular distance to the
            // line, via the foot point ptProstopadly, and odlDolna is the rest of Policzek_wysk.
            PointF ptSrodekStopnia = new PointF((szerStopnic + dlugPlyty) / 2f, wStop / 2f + Policzek_pionstopkrawgora);
            c2dLine LiniaBiegu = new c2dLine(new PointF(0f, 0f), new PointF(-szerStopnic, wysStopnicy));
            c2dLine LiniaProstopadla = new c2dLine();
            PointF ptProstopadly = new PointF();
            LiniaBiegu.CreatePerpendLine(ptSrodekStopnia, ref LiniaProstopadla, ref ptProstopadly);
            float odlGorna = (float)Math.Sqrt(
                Math.Pow(ptSrodekStopnia.X - ptProstopadly.X, 2) +
                Math.Pow(ptSrodekStopnia.Y - ptProstopadly.Y, 2));
            float odlDolna = Policzek_wysk - odlGorna;

            List<c2dLine> LinieGorne = new List<c2dLine>();
            List<c2dLine> LinieDolne = new List<c2dLine>();
            c2dLine LiniaRownolegla1 = new c2dLine();
            c2dLine LiniaRownolegla2 = new c2dLine();
            // This horizontal through the corner is used only as a common line to compare
            // crossings against.
            c2dLine LiniaPozioma = new c2dLine(ptNaroznik[0], new PointF(ptNaroznik[0].X + 10f, ptNaroznik[0].Y));

            // For each pair of consecutive midpoints, the line through them yields two parallels
            // at odlGorna*s and two at odlDolna*s. The IntersectInvinit calls against LiniaPozioma
            // leave values in ptInt1 and ptInt2, and their X order picks the parallel kept; the
            // upper and lower tests use opposite comparisons. Each list gains one line per pair.
            for (int i = 1; i < PunktySrodkowe.Count; i++)
            {
                LiniaPomocnicza = new c2dLine(PunktySrodkowe[i], PunktySrodkowe[i - 1]);
                LiniaPomocnicza.CreateParallelLines(odlGorna * s, ref LiniaRownolegla1, ref LiniaRownolegla2);
                LiniaRownolegla1.IntersectInvinit(LiniaPozioma, ref ptInt1, ref ptInt2);
                LiniaPomocnicza.IntersectInvinit(LiniaPozioma, ref ptInt2, ref ptInt1);
                if (ptInt1.X >= ptInt2.X)
                    LinieGorne.Add(LiniaRownolegla1);
                else
                    LinieGorne.Add(LiniaRownolegla2);

                LiniaPomocnicza = new c2dLine(PunktySrodkowe[i], PunktySrodkowe[i - 1]);
                LiniaPomocnicza.CreateParallelLines(odlDolna * s, ref LiniaRownolegla1, ref LiniaRownolegla2);
                LiniaRownolegla1.IntersectInvinit(LiniaPozioma, ref ptInt1, ref ptInt2);
                LiniaPomocnicza.IntersectInvinit(LiniaPozioma, ref ptInt2, ref ptInt1);
                if (ptInt1.X <= ptInt2.X)
                    LinieDolne.Add(LiniaRownolegla1);
                else
                    LinieDolne.Add(LiniaRownolegla2);
            }

            // Closing lines are added so the outline ends on the box. The upper list ends with a
            // horizontal and the lower list with a vertical through the insertion point; at the
            // front they get a vertical and a horizontal through the corner.
            LiniaPomocnicza = new c2dLine(DrawingFileInsertionPoint, new PointF(DrawingFileInsertionPoint.X + 10f, DrawingFileInsertionPoint.Y));
            LinieGorne.Add(LiniaPomocnicza);
            LiniaPomocnicza = new c2dLine(DrawingFileInsertionPoint, new PointF(DrawingFileInsertionPoint.X, DrawingFileInsertionPoint.Y + 10f));
            LinieDolne.Add(LiniaPomocnicza);

            LiniaPomocnicza = new c2dLine(ptNaroznik[0], new PointF(ptNaroznik[0].X, ptNaroznik[0].Y + 10f));
            LinieGorne.Insert(0, LiniaPomocnicza);
            LiniaPomocnicza = new c2dLine(ptNaroznik[0], new PointF(ptNaroznik[0].X + 10f, ptNaroznik[0].Y));
            LinieDolne.Insert(0, LiniaPomocnicza);

            // The crossing of two consecutive lines becomes an outline corner only when
            // IntersectInvinit returns non-zero and their slopes differ by more than
            // minRoznicaKatow degrees. Midpoints of ordinary steps in a group are spaced by equal
            // szerStopnic*s and wysStopnicy*s, so those lines differ by 0° and add no corner.
            // Example: 0° against 33.7° is kept, while 30.0° against 32.5° is dropped.
            float minRoznicaKatow = 5f;
            float kat1 = 0;
            float kat2 = 0;
            float roznicaKatow = 0;
            for (int i = 1; i < LinieGorne.Count; i++)
            {
                if (LinieGorne[i].IntersectInvinit(LinieGorne[i - 1], ref ptInt1, ref ptInt2) != 0)
                {
                    kat1 = KatNachyleniaLinii(LinieGorne[i]);
                    kat2 = KatNachyleniaLinii(LinieGorne[i - 1]);
                    roznicaKatow = kat1 > kat2 ? kat1 - kat2 : kat2 - kat1;
                    if (roznicaKatow > minRoznicaKatow)
                        tmpPolKrawGornaCopy.Add(ptInt1);
                }
            }
            for (int i = 1; i < LinieDolne.Count; i++)
            {
                if (LinieDolne[i].IntersectInvinit(LinieDolne[i - 1], ref ptInt1, ref ptInt2) != 0)
                {
                    kat1 = KatNachyleniaLinii(LinieDolne[i]);
                    kat2 = KatNachyleniaLinii(LinieDolne[i - 1]);
                    roznicaKatow = kat1 > kat2 ? kat1 - kat2 : kat2 - kat1;
                    if (roznicaKatow > minRoznicaKatow)
                        tmpPolKrawDolnaCopy.Add(ptInt1);
                }
            }

            // The last lower corner is not allowed a Y smaller than the insertion point's Y; only
            // its Y is changed.
            if (tmpPolKrawDolnaCopy[tmpPolKrawDolnaCopy.Count - 1].Y < DrawingFileInsertionPoint.Y)
            {
                pt = new PointF();
                pt.X = tmpPolKrawDolnaCopy[tmpPolKrawDolnaCopy.Count - 1].X;
                pt.Y = DrawingFileInsertionPoint.Y;
                tmpPolKrawDolnaCopy[tmpPolKrawDolnaCopy.Count - 1] = pt;
            }

            // The first lower corner is not allowed an X beyond the corner X; only its X is
            // changed.
            if (tmpPolKrawDolnaCopy[0].X > ptNaroznik[0].X)
            {
                pt = new PointF();
                pt.X = ptNaroznik[0].X;
                pt.Y = tmpPolKrawDolnaCopy[0].Y;
                tmpPolKrawDolnaCopy[0] = pt;
            }

            RepairPtsList(tmpPolKrawGornaCopy);
            RepairPtsList(tmpPolKrawDolnaCopy);

            #region fragmenty
            // In fragment mode s is 1, so every coordinate handled here is unscaled.
            if (indexFragmPol != -1)
            {
                // For indexes below 6, both boundary Xs are inserted into both corner lists so
                // each group ends exactly on a boundary. The lists run toward smaller X, so the
                // first point left of a boundary marks the crossing segment. That segment is cut
                // with a vertical through the boundary and the cut point inserted before it; if no
                // point is left of the boundary, nothing is inserted.
                if (indexFragmPol < 6)
                {
                    int it = -1;
                    for (int i = 1; i < tmpPolKrawGornaCopy.Count; i++)
                    {
                        if (tmpPolKrawGornaCopy[i].X < PolKrawDolna_Bieg1020.X)
                        {
                            LiniaPomocnicza = new c2dLine(tmpPolKrawGornaCopy[i],
                                tmpPolKrawGornaCopy[i - 1]);
                            LiniaPomocnicza2 = new c2dLine(PolKrawDolna_Bieg1020,
                                new PointF(PolKrawDolna_Bieg1020.X, PolKrawDolna_Bieg1020.Y + 10f));
                            LiniaPomocnicza.IntersectInvinit(LiniaPomocnicza2,
                                 ref ptInt1, ref ptInt2);
                            it = i;
                            break;
                        }
                    }
                    if (it != -1)
                        tmpPolKrawGornaCopy.Insert(it, ptInt1);

                    it = -1;
                    for (int i = 1; i < tmpPolKrawGornaCopy.Count; i++)
                    {
                        if (tmpPolKrawGornaCopy[i].X < PolKrawDolna_Bieg1030.X)
                        {
                            LiniaPomocnicza = new c2dLine(tmpPolKrawGornaCopy[i],
                                tmpPolKrawGornaCopy[i - 1]);
                            LiniaPomocnicza2 = new c2dLine(PolKrawDolna_Bieg1030,
                                new PointF(PolKrawDolna_Bieg1030.X, PolKrawDolna_Bieg1030.Y + 10f));
                            LiniaPomocnicza.IntersectInvinit(LiniaPomocnicza2,
                                 ref ptInt1, ref ptInt2);
                            it = i;
                            break;
                        }
                    }
                    if (it != -1)
                        tmpPolKrawGornaCopy.Insert(it, ptInt1);

                    it = -1;
                    for (int i = 1; i < tmpPolKrawDolnaCopy.Count; i++)
                    {
                        if (tmpPolKrawDolnaCopy[i].X < PolKrawDolna_Bieg1020.X)
                        {
                            LiniaPomocnicza = new c2dLine(tmpPolKrawDolnaCopy[i],
                                tmpPolKrawDolnaCopy[i - 1]);
                            LiniaPomocnicza2 = new c2dLine(PolKrawDolna_Bieg1020,
                                new PointF(PolKrawDolna_Bieg1020.X, PolKrawDolna_Bieg1020.Y + 10f));
                            LiniaPomocnicza.IntersectInvinit(LiniaPomocnicza2,
                                 ref ptInt1, ref ptInt2);
                            it = i;
                            break;
                        }
                    }

                    // Lower-edge cut points are clamped so their Y does not exceed the corner Y,
                    // the bottom line of the box.
                    if (ptInt1.Y > ptNaroznik[0].Y)
                        ptInt1.Y = ptNaroznik[0].Y;

                    if (it != -1)
                        tmpPolKrawDolnaCopy.Insert(it, ptInt1);

                    it = -1;
                    for (int i = 1; i < tmpPolKrawDolnaCopy.Count; i++)
                    {
                        if (tmpPolKrawDolnaCopy[i].X < PolKrawDolna_Bieg1030.X)
                        {
                            LiniaPomocnicza = new c2dLine(tmpPolKrawDolnaCopy[i],
                                tmpPolKrawDolnaCopy[i - 1]);
                            LiniaPomocnicza2 = new c2dLine(PolKrawDolna_Bieg1030,
                                new PointF(PolKrawDolna_Bieg1030.X, PolKrawDolna_Bieg1030.Y + 10f));
                            LiniaPomocnicza.IntersectInvinit(LiniaPomocnicza2,
                                 ref ptInt1, ref ptInt2);
                            it = i;
                            break;
                        }
                    }

                    if (ptInt1.Y > ptNaroznik[0].Y)
                        ptInt1.Y = ptNaroznik[0].Y;

                    if (it != -1)
                        tmpPolKrawDolnaCopy.Insert(it, ptInt1);
                }

                // Case 6 copies everything and also stores the two boundary points and the uncut
                // point lists for dimensions. Cases 0, 1 and 2 keep, in turn, the part right of
                // the first boundary, the part between the boundaries, and the part left of the
                // second boundary.
                switch (indexFragmPol)
                {
                    case 6:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF pt2 in tmpPolKrawGornaCopy)
                                liPolKrawGorna.Add(pt2);

                            liPolKrawDolna.Clear();
                            foreach (PointF pt2 in tmpPolKrawDolnaCopy)
                                liPolKrawDolna.Add(pt2);

                            liPolStopnie.Clear();
                            foreach (RectangleF rct in ListaStopni)
                                liPolStopnie.Add(rct);

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rct in ListaPodstopni)
                                liPolPodstopnie.Add(rct);

                            liPol_KrawPionowa.Clear();
                            liPol_KrawPionowa.Add(PolKrawDolna_Bieg1020);
                            // The boundary points are stored in order: the first-group boundary,
                            // then the second.
                            liPol_KrawPionowa.Add(PolKrawDolna_Bieg1030);

                            liPol_DimPtsGorne.Clear();
                            foreach (PointF pks in PolKrawGorna)
                                liPol_DimPtsGorne.Add(pks);

                            liPol_DimPtsDolne.Clear();
                            foreach (PointF pks in PolKrawDolna)
                                liPol_DimPtsDolne.Add(pks);
                        }
                        break;
                    case 0:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF pt2 in tmpPolKrawGornaCopy)
                                if (pt2.X >= PolKrawDolna_Bieg1020.X)
                                    liPolKrawGorna.Add(pt2);
                            // The last kept point is moved by grubPol in X. grubPol is unscaled,
                            // which matches s being 1 here. This needs the filter to have kept at
                            // least one point.
                            pt = liPolKrawGorna[liPolKrawGorna.Count - 1];
                            pt.X += grubPol;
                            liPolKrawGorna[liPolKrawGorna.Count - 1] = pt;

                            liPolKrawDolna.Clear();
                            foreach (PointF pt2 in tmpPolKrawDolnaCopy)
                                if (pt2.X >= PolKrawDolna_Bieg1020.X)
                                    liPolKrawDolna.Add(pt2);
                            pt = liPolKrawDolna[liPolKrawDolna.Count - 1];
                            pt.X += grubPol;
                            liPolKrawDolna[liPolKrawDolna.Count - 1] = pt;

                            liPolStopnie.Clear();
                            // A rectangle is kept when its left or right edge lies right of the
                            // boundary, so a rectangle crossing the boundary belongs to this
                            // fragment.
                            foreach (RectangleF rct in ListaStopni)
                                if (rct.X >= PolKrawDolna_Bieg1020.X || rct.X + rct.Width > PolKrawDolna_Bieg1020.X)
                                    liPolStopnie.Add(rct);

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rct in ListaPodstopni)
                                if (rct.X >= PolKrawDolna_Bieg1020.X || rct.X + rct.Width > PolKrawDolna_Bieg1020.X)
                                    liPolPodstopnie.Add(rct);
                        }
                        break;
                    case 1:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF pt2 in tmpPolKrawGornaCopy)
                                if ((pt2.X) >= PolKrawDolna_Bieg1030.X &&
                                    (pt2.X) <= PolKrawDolna_Bieg1020.X)
                                    liPolKrawGorna.Add(pt2);
                            pt = liPolKrawGorna[liPolKrawGorna.Count - 1];
                            pt.X += grubPol;
                            liPolKrawGorna[liPolKrawGorna.Count - 1] = pt;

                            liPolKrawDolna.Clear();
                            foreach (PointF pt2 in tmpPolKrawDolnaCopy)
                                if ((pt2.X) >= PolKrawDolna_Bieg1030.X &&
                                    (pt2.X) <= PolKrawDolna_Bieg1020.X)
                                    liPolKrawDolna.Add(pt2);
                            pt = liPolKrawDolna[liPolKrawDolna.Count - 1];
                            pt.X += grubPol;
                            liPolKrawDolna[liPolKrawDolna.Count - 1] = pt;
                            // A point grubPol left of the first kept lower point is inserted
                            // directly after it.
                            pt = new PointF(
                                liPolKrawDolna[0].X - grubPol,
                                liPolKrawDolna[0].Y);
                            liPolKrawDolna.Insert(1, pt);

                            liPolStopnie.Clear();
                            // A rectangle is kept if its left edge is in [Bieg1030, Bieg1020) or
                            // its right edge is in (Bieg1030, Bieg1020]. A rectangle crossing a
                            // boundary can therefore appear in two fragments.
                            foreach (RectangleF rct in ListaStopni)
                                if ((rct.X >= PolKrawDolna_Bieg1030.X &&
                                    rct.X < PolKrawDolna_Bieg1020.X) ||
                                    (rct.X + rct.Width > PolKrawDolna_Bieg1030.X &&
                                    rct.X + rct.Width <= PolKrawDolna_Bieg1020.X))
                                    liPolStopnie.Add(rct);

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rct in ListaPodstopni)
                                if ((rct.X >= PolKrawDolna_Bieg1030.X &&
                                    rct.X < PolKrawDolna_Bieg1020.X) ||
                                    (rct.X + rct.Width > PolKrawDolna_Bieg1030.X &&
                                    rct.X + rct.Width <= PolKrawDolna_Bieg1020.X))
                                    liPolPodstopnie.Add(rct);
                        }
                        break;
                    case 2:
                        {
                            liPolKrawGorna.Clear();
                            foreach (PointF pt2 in tmpPolKrawGornaCopy)
                                if ((pt2.X) <= PolKrawDolna_Bieg1030.X)
                                    liPolKrawGorna.Add(pt2);

                            liPolKrawDolna.Clear();
                            foreach (PointF pt2 in tmpPolKrawDolnaCopy)
                                if ((pt2.X) <= PolKrawDolna_Bieg1030.X)
                                    liPolKrawDolna.Add(pt2);

                            // As in case 1, a point grubPol left of the first kept lower point is
                            // inserted directly after it.
                            pt = new PointF(
                                liPolKrawDolna[0].X - grubPol,
                                liPolKrawDolna[0].Y);
                            liPolKrawDolna.Insert(1, pt);

                            liPolStopnie.Clear();
                            foreach (RectangleF rct in ListaStopni)
                                if (rct.X < PolKrawDolna_Bieg1030.X ||
                                    rct.X + rct.Width <= PolKrawDolna_Bieg1030.X)
                                    liPolStopnie.Add(rct);

                            liPolPodstopnie.Clear();
                            foreach (RectangleF rct in ListaPodstopni)
                                if (rct.X < PolKrawDolna_Bieg1030.X ||
                                    rct.X + rct.Width <= PolKrawDolna_Bieg1030.X)
                                    liPolPodstopnie.Add(rct);
                        }
                        break;
                    // Other values leave every liPol* list as it was before the call; only the
                    // temporary corner lists were changed above.
                    default:
                        break;
                }

                // Consecutive exact duplicates are removed. Indices are collected first and
                // removed from the highest down so the earlier ones stay valid. Example: [A, A, B,
                // B] gives indices 1 and 3; removing 3 and then 1 leaves [A, B].
                List<int> usun = new List<int>();
                for (int i = 1; i < liPolKrawGorna.Count; i++)
                {
                    if (liPolKrawGorna[i] == liPolKrawGorna[i - 1])
                        usun.Add(i);
                }
                for (int i = usun.Count - 1; i >= 0; i--)
                    liPolKrawGorna.RemoveAt(usun[i]);

                usun = new List<int>();
                for (int i = 1; i < liPolKrawDolna.Count; i++)
                {
                    if (liPolKrawDolna[i] == liPolKrawDolna[i - 1])
                        usun.Add(i);
                }
                for (int i = usun.Count - 1; i >= 0; i--)
                    liPolKrawDolna.RemoveAt(usun[i]);

                PointF p = PointF.Empty;
                RectangleF r = RectangleF.Empty;
                // This sets the rebase origin. For 2 and 6 it is the insertion point; otherwise it
                // is the last upper point after its grubPol shift, which then becomes (0, 0).
                // Dividing by s, here 1, leaves sizes unchanged.
                if (indexFragmPol == 2 || indexFragmPol == 6)
                    p = new PointF(DrawingFileInsertionPoint.X, DrawingFileInsertionPoint.Y);
                else
                    p = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPolKrawGorna[i].X - p.X;
                    pt.X /= s;
                    pt.Y = liPolKrawGorna[i].Y - p.Y;
                    pt.Y /= s;

                    liPolKrawGorna[i] = pt;
                }
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPolKrawDolna[i].X - p.X;
                    pt.X /= s;
                    pt.Y = liPolKrawDolna[i].Y - p.Y;
                    pt.Y /= s;

                    liPolKrawDolna[i] = pt;
                }
                for (int i = 0; i < liPolStopnie.Count; i++)
                {
                    r = new RectangleF();
                    r.X = liPolStopnie[i].X - p.X;
                    r.X /= s;
                    r.Y = liPolStopnie[i].Y - p.Y;
                    r.Y /= s;
                    r.Width = liPolStopnie[i].Width / s;
                    r.Height = liPolStopnie[i].Height / s;

                    liPolStopnie[i] = r;
                }
                for (int i = 0; i < liPolPodstopnie.Count; i++)
                {
                    r = new RectangleF();
                    r.X = liPolPodstopnie[i].X - p.X;
                    r.X /= s;
                    r.Y = liPolPodstopnie[i].Y - p.Y;
                    r.Y /= s;
                    r.Width = liPolPodstopnie[i].Width / s;
                    r.Height = liPolPodstopnie[i].Height / s;

                    liPolPodstopnie[i] = r;
                }
                // The boundary and dimension point lists are rebased only for 6, the only case
                // that filled them in this call.
                for (int i = 0; indexFragmPol == 6 && i < liPol_KrawPionowa.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_KrawPionowa[i].X - p.X;
                    pt.X /= s;
                    pt.Y = liPol_KrawPionowa[i].Y - p.Y;
                    pt.Y /= s;

                    liPol_KrawPionowa[i] = pt;
                }
                for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsGorne.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_DimPtsGorne[i].X - p.X;
                    pt.X /= s;
                    pt.Y = liPol_DimPtsGorne[i].Y - p.Y;
                    pt.Y /= s;

                    liPol_DimPtsGorne[i] = pt;
                }
                for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsDolne.Count; i++)
                {
                    pt = new PointF();
                    pt.X = liPol_DimPtsDolne[i].X - p.X;
                    pt.X /= s;
                    pt.Y = liPol_DimPtsDolne[i].Y - p.Y;
                    pt.Y /= s;

                    liPol_DimPtsDolne[i] = pt;
                }
            }
            #endregion

            #region Wymiarowanie
            // This is the drawing path. The coordinate set-up and mirroring from the top are
            // applied again before dimensioning.
            if (indexFragmPol == -1)
            {
                rect = new RectangleF(DrawingFileInsertionPoint.X, DrawingFileInsertionPoint.Y,
                    WymSpocz1 * s, WymSpocz3 * s);

                UstawUkladWspolrz(c, g);
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(WidthSchody, 0);
                    g.ScaleTransform(-1, 1);
                }

                // IloscMiejscPoPrzecinku is set twice. The value 1 is in effect for the
                // per-segment dimensions, and it is raised to 2 for the overall ones.
                LW = new cLiniaWymiarowa(g,
                KierunekBiegu,
                TypSchodow);
                LW.IloscMiejscPoPrzecinku = 2;
                LW.s = s;
                LW.PominPionowe = false;
                LW.PominPoziome = false;
                LW.IloscMiejscPoPrzecinku = 1;

                // Draws one dimension per upper segment, using a box spanning its two points. The
                // box is anchored at the later point, which has the smaller X in this list.
                for (int i = 1; i < PolKrawGorna.Count; i++)
                {
                    rect = new RectangleF(PolKrawGorna[i].X,
                        PolKrawGorna[i].Y,
                        Math.Abs(PolKrawGorna[i - 1].X - PolKrawGorna[i].X),
                        Math.Abs(PolKrawGorna[i - 1].Y - PolKrawGorna[i].Y));

                    LW.RysujWgBBox2(
                        PolKrawGorna[i],
                        PolKrawGorna[i - 1],
                        s,
                        rect,
                        cLiniaWymiarowa.enKrawedzRysunku.gorna,
                        0);
                }
                // Draws one dimension per lower segment along the bottom edge, built the same way
                // as the upper ones.
                for (int i = 1; i < PolKrawDolna.Count; i++)
                {
                    rect = new RectangleF(PolKrawDolna[i].X,
                        PolKrawDolna[i].Y,
                        Math.Abs(PolKrawDolna[i - 1].X - PolKrawDolna[i].X),
                        Math.Abs(PolKrawDolna[i - 1].Y - PolKrawDolna[i].Y));

                    LW.RysujWgBBox2(
                        PolKrawDolna[i],
                        PolKrawDolna[i - 1],
                        s,
                        rect,
                        cLiniaWymiarowa.enKrawedzRysunku.dolna,
                        0);
                }

                rect = new RectangleF(DrawingFileInsertionPoint.X, DrawingFileInsertionPoint.Y,
                    WymSpocz1 * s, WymSpocz3 * s);
                LW.IloscMiejscPoPrzecinku = 2;
                // The overall dimensions all use the full drawing box. The first runs from the
                // last lower point to the second boundary, so it covers the third group.
                LW.RysujWgBBox2(
                    PolKrawDolna[PolKrawDolna.Count - 1],
                    PolKrawDolna_Bieg1030,
                    s,
                    rect,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna,
                    0);

                // This dimension spans between the two boundaries, covering the second group.
                LW.RysujWgBBox2(
                    PolKrawDolna_Bieg1030,
                    PolKrawDolna_Bieg1020,
                    s,
                    rect,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna,
                    0);

                // This dimension spans from the first boundary to the corner, covering the first
                // group.
                LW.RysujWgBBox2(
                    PolKrawDolna_Bieg1020,
                    ptNaroznik[0],
                    s,
                    rect,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna,
                    0);

                // This dimension spans the whole lower width, passing 1 instead of 0 as the last
                // argument.
                LW.RysujWgBBox2(
                    PolKrawDolna[PolKrawDolna.Count - 1],
                    ptNaroznik[0],
                    s,
                    rect,
                    cLiniaWymiarowa.enKrawedzRysunku.dolna,
                    1);

                // Draws the side dimension from the corner to the insertion point on the lewa
                // edge.
                LW.RysujWgBBox2(
                    ptNaroznik[0],
                    new PointF(DrawingFileInsertionPoint.X, DrawingFileInsertionPoint.Y),
                    s,
                    rect,
                    cLiniaWymiarowa.enKrawedzRysunku.lewa,
                    0);

                // With Krzywoliniowo, each corner list is drawn as a cardinal spline with its own
                // tension, which needs at least two points. Otherwise straight segments join
                // consecutive corners.
                if (TrybRysKrawPoliczkow == GarbeLor.enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    if (tmpPolKrawGornaCopy.Count > 1)
                        g.DrawCurve(PenChild, tmpPolKrawGornaCopy.ToArray(), CurveTension_KrawGornaPol);
                    if (tmpPolKrawDolnaCopy.Count > 1)
                        g.DrawCurve(PenChild, tmpPolKrawDolnaCopy.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                    for (int i = 0; i < tmpPolKrawGornaCopy.Count - 1; i++)
                    {
                        g.DrawLine(PenChild, tmpPolKrawGornaCopy[i], tmpPolKrawGornaCopy[i + 1]);
                    }

                    for (int i = 0; i < tmpPolKrawDolnaCopy.Count - 1; i++)
                    {
                        g.DrawLine(PenChild, tmpPolKrawDolnaCopy[i], tmpPolKrawDolnaCopy[i + 1]);
                    }
                }

                // Closes the outline with lines from the corner to the first corner of each list,
                // and from the insertion point to the last one.
                g.DrawLine(PenChild, ptNaroznik[0], tmpPolKrawDolnaCopy[0]);
                g.DrawLine(PenChild, ptNaroznik[0], tmpPolKrawGornaCopy[0]);

                g.DrawLine(PenChild, DrawingFileInsertionPoint, tmpPolKrawGornaCopy[tmpPolKrawGornaCopy.Count - 1]);
                g.DrawLine(PenChild, DrawingFileInsertionPoint, tmpPolKrawDolnaCopy[tmpPolKrawDolnaCopy.Count - 1]);

                // The dashed pen has dash and gap lengths of 4 pen widths each. It draws the two
                // full-height boundary lines between the groups.
                Pen PenChild2 = new Pen(Podglad.KolorUzytk.Stopnie);
                float[] zanpC = {4, 4};
                PenChild2.DashPattern = zanpC;

                g.DrawLine(PenChild2,
                    new PointF(PolKrawDolna_Bieg1020.X, ptNaroznik[0].Y),
                    new PointF(PolKrawDolna_Bieg1020.X, DrawingFileInsertionPoint.Y));
                g.DrawLine(PenChild2,
                    new PointF(PolKrawDolna_Bieg1030.X, ptNaroznik[0].Y),
                    new PointF(PolKrawDolna_Bieg1030.X, DrawingFileInsertionPoint.Y));
            }
            #endregion
            return result;
        }
        #endregion

        /// <summary>
        /// Returns the slope of linia in degrees, with 57.295776 being 180/π, so results lie
        /// between -90 and 90 whichever end is StartPt. Example: a rise of 1 over 1 gives 45. A
        /// vertical line divides by zero in float and gives ±90. Equal end points give NaN, which
        /// never passes the &gt; minRoznicaKatow test, so such a pair adds no corner.
        /// </summary>
        private static float KatNachyleniaLinii(c2dLine linia)
        {
            return 57.295776f * (float)Math.Atan((linia.EndPt.Y - linia.StartPt.Y) / (linia.EndPt.X - linia.StartPt.X));
        }
    }
}
