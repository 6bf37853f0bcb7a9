/*
 * Computes a stair stringer's side outline for a flight that runs through a landing and then a
 * winder, and either draws it or stores its geometry. The method reads step, landing, winder and
 * stringer sizes from fixed entries of the design collections. It fits the outline into the client
 * rectangle at a computed scale, then walks the steps from the bottom-right corner towards the
 * left and upwards, collecting nosing points and tread and riser rectangles. Offset copies of the
 * nosing segments are intersected to give the upper and lower stringer edges. With index -1 it
 * draws those edges, the dimensions and two dashed split lines; with 0, 1, 2 or 6 it fills the
 * shared liPol lists with one piece or the whole outline, shifted to a reference point. Both
 * return paths hand back the size pair from GetDrawingSize_RozwWewnPoliczka_SpoczZab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

using RaldeRio.Cad2d;
using meldeFen;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_C : Schody2D, ISerializable
    {
        #region Methods

        #region RysujRozwWewnPoliczki_C

        /// <summary>
        /// indexFragmPol selects the mode: -1 draws into g; 6 stores the whole outline; 0 stores
        /// the part right of the landing split, 1 the part between the two splits, and 2 the part
        /// left of the winder split. Spoczniki must hold an entry at index 2 and Zabiegi, Biegi and
        /// PoliczkiCollection entries at the fixed indices below, or the casts and indexers fail.
        /// </summary>
        protected SizeF[] RysujRozwWewnPoliczka_SpoczZab(Rectangle c, Graphics g, int indexFragmPol)
        {
            // This allocation is replaced at the GetDrawingSize_RozwWewnPoliczka_SpoczZab call,
            // and that result is what both return statements hand back.
            SizeF[] dstSize_szuk = new SizeF[2];

            #region Na początek przygotuj sobie wszystkie potrzebne wymiary, lokalne współrzędne (bez przesunięcia) - bez przejmowania się skalą rysunku itd

            int MaxWidth = c.Width - 2;
            // Both axes lose 2 units. Outside Print mode the preview toolbar height is also
            // subtracted, so centring and scaling use only the free area of the preview.
            int MaxHeight = TrybRysowania == enTrybRysowania.Print ? c.Height - 2 : (c.Height - PreviewFormToolbarHeight) - 2;

            // The horizontal flip below must come after this call, because it is applied on top of
            // whatever transform UstawUkladWspolrz leaves on g.
            UstawUkladWspolrz(c, g);

            // 1. Poprawa UKłądu Wspólrzędnych (Ustawienie kierunku osi X i Y)
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // For a left-turning flight, the drawing is shifted right by MaxWidth and X is
                // negated, which mirrors it inside the area. All point arithmetic below is done as
                // if the flight turned right; only the output on g is mirrored.
                g.TranslateTransform(MaxWidth, 0);
                g.ScaleTransform(-1, 1);
            }
            #endregion

            #region 1.1) Wybierz sobie nuber policzka (indeks do bazy danych poniżej)

            // Fixed stringer entry used for every stringer property read below.
            int numberPol = 1;
            #endregion

            #region 1.2) Przygotuj indekse spocznika i zabiegu

            // Fixed landing and winder entries. The same two indices are passed to
            // GetDrawingSize_RozwWewnPoliczka_SpoczZab, so the computed outline size matches the
            // geometry built here.
            int indSpocznik = 2;
            int indZabieg = 0;
            #endregion

            #region 2) TERAZ WSTĘPNIE POLICZ OBRYS POLICZKA DLA WSZYSTKICH ELEMENTÓW

            #region 2.1) Pobierz potrzebne zmienne lokalne z klasy projektowej
            // Number of steps drawn before and after the landing; these set the loop counts of the
            // first two step loops.
            int stop_przed_spocz = ((Spocznik2D)Spoczniki[indSpocznik]).LiczbaStopniPrzed;
            int stop_za_spocz = ((Spocznik2D)Spoczniki[indSpocznik]).LiczbaStopniZa;

            int stop_zab = ((Zabieg2D)Zabiegi[indZabieg]).LiczbaStopniZabiegowych;
            // Number of steps after the winder, which drives the last step loop.
            int stop_pozZab = ((Zabieg2D)Zabiegi[indZabieg]).LiczbaStopniZa;

            // The two extra widths together make up the landing tread: the last step before the
            // landing is lengthened by both, and the split line lies between them.
            float szer_dodat_przed_spocz = ((Spocznik2D)Spoczniki[indSpocznik]).SzerDodatkowaPrzed;
            float szer_dodat_za_spocz = ((Spocznik2D)Spoczniki[indSpocznik]).SzerDodatkowaZa;

            // Gap between the landing-side steps and the winder's reference point. It is
            // subtracted once when placing void_pt_szuk and once more before the steps that follow
            // the winder.
            float odst_do_krawLewej = ((Zabieg2D)Zabiegi[indZabieg]).InfoOdstepDoPunktuZbiegu;

            float wys_biegu = ((Bieg2D)Biegi[0]).Wysokosc;
            // Step rise, going and the extra going. Every step loop multiplies them by scale_szuk,
            // so they are in model units.
            float wys_stopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
            float szer_stopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float szer_stopniaPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

            // Horizontal distance from the outline's right edge to the first nosing point.
            float info_szer_policzka = Policzki.PoliczkiCollection[numberPol].WystepDolny;
            float info_podstawa = Policzki.PoliczkiCollection[numberPol].Info_Podstawa;
            float info_odst_jetstr = Policzki.PoliczkiCollection[numberPol].OdstepPionStopKrawGorna;
            float echany_odst_jetsrt = Policzki.PoliczkiCollection[numberPol].WysokoscPion;
            float wys_policzka = Policzki.PoliczkiCollection[numberPol].Wysokosc;
            float min_wys_styku_stropowego = Policzki.PoliczkiCollection[numberPol].MinWysStykuStropowego;

            // Tread thickness gives tread rectangle height; nosing overhang and riser thickness
            // place the riser rectangles; stringer thickness is used for the early exit and for
            // the fragment end extension.
            float grubStopnia = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
            float nosekStopnia = ((Bieg2D)Biegi[0]).Stopien.Nosek;
            float grubPodstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
            float grubPoliczka = Policzki.PoliczkiCollection[numberPol].Grubosc;

            float OdstUkosnyStopKrawDolna = Policzki.PoliczkiCollection[numberPol].Info_OdstUkosnyStopKrawDolna;
            double cos_tt = Math.Sin((90 - Policzki.PoliczkiCollection[numberPol].Info_KatPoliczka) * 0.0174532925199433);

            #region Policz zmienne pomocnicze

            PointF void_pt_1 = new PointF();
            PointF void_pt_2 = new PointF();
            c2dLine liniaSt1 = new c2dLine();
            c2dLine liniaSt2 = new c2dLine();

            // Pen for the stringer edges and the closing lines.
            Pen PenPodglad_Stopnie = new Pen(Podglad.KolorUzytk.Stopnie);

            RectangleF void_rect = new RectangleF();
            RectangleF void_rect_2 = new RectangleF();

            cLiniaWymiarowa LiniaWym;

            // When false, no riser rectangles are produced in any of the step loops, including the
            // winder.
            bool isPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
            #endregion

            #region Pomocnicze zmienne na potrzeby wymiarowania
            // The angle terms reduce to the stringer angle itself, so this is info_odst_jetstr
            // times the cosine of that angle; for example, 60 at 30 degrees gives about 52. It
            // becomes the offset of the upper edge from the nosing line.
            float odstep_pion_od_kraw_gornej = info_odst_jetstr * (float)Math.Cos((90 - (90 - Policzki.PoliczkiCollection[numberPol].Info_KatPoliczka)) * 0.017453292f);
            float odstep_ukosny_od_kraw_gornej = OdstUkosnyStopKrawDolna;

            RectangleF void_rect_szuk = new RectangleF();

            PointF void_pt = new PointF();
            PointF ptSt1 = new PointF();
            #endregion

            #endregion

            #region Utworz calle dlugosci stopni itp by w razie potrzeby je uzyc na innych płaszczyznach

            // lcUpPol guides the edge construction and holds one nosing point per straight step
            // plus a single interpolated point for the whole winder. lcUp_szuk holds every nosing
            // point, winder steps included, and feeds the upper dimension chain.
            List<PointF> lcUpPol = new List<PointF>();
            List<PointF> lcDownPol = new List<PointF>();
            List<PointF> lcUp_szuk = new List<PointF>();
            // Back-bottom corner of each tread; this list feeds the lower dimension chain.
            List<PointF> lcDown_szuk = new List<PointF>();

            // stopnie
            List<RectangleF> lrUnderRawCross = new List<RectangleF>();
            // lrUnderRawCross holds tread cross-sections and lrUnderRawCross_szuk holds riser
            // cross-sections. Both are kept in screen coordinates until a fragment mode shifts
            // them.
            List<RectangleF> lrUnderRawCross_szuk = new List<RectangleF>();

            #endregion

            #region Zachowaj wymiar okna i obrys biegu - sprawdz czy obrys biegu jest większy niz wspolrzedne skali

            // Index 0 is the outline size in model units. Index 1 is subtracted from the available
            // area before scaling, so it reserves room beside the outline.
            dstSize_szuk = GetDrawingSize_RozwWewnPoliczka_SpoczZab(indSpocznik, indZabieg);

            #endregion

            #region Ustaw wymiary zewnetrznej ramki rysowania i policz skale

            float scale_szuk = 1;
            float pom_szerokosc_obrysu = dstSize_szuk[0].Width;
            float pom_wysokosc_obrysu = dstSize_szuk[0].Height;
            int pom_width_cross = (int)dstSize_szuk[1].Width;
            int pom_height_cross = (int)dstSize_szuk[1].Height;
            // Scale per axis is the free space divided by the outline size. For example, a width
            // of 800 with a reserve of 100 and an outline of 3500 gives 0.2, and a height of 600
            // with a reserve of 100 and an outline of 2000 gives 0.25.
            float pom_szer_sc = (MaxWidth - pom_width_cross) / pom_szerokosc_obrysu;
            float pom_wys_sc = (MaxHeight - pom_height_cross) / pom_wysokosc_obrysu;

            // The smaller axis scale wins, which is 0.2 in the example, so the whole outline fits
            // on both axes.
            scale_szuk = pom_szer_sc < pom_wys_sc ? pom_szer_sc : pom_wys_sc;
            scale_szuk *= (float)this.ZoomFactor; // dodatkowa skala podana przez użytkownika

            // The zoom factor is applied first and the result is then clamped to the range MIN_S
            // to MAX_S.
            scale_szuk = scale_szuk < Schody2D.MIN_S ? Schody2D.MIN_S : scale_szuk;
            scale_szuk = scale_szuk > Schody2D.MAX_S ? Schody2D.MAX_S : scale_szuk;

            //B. Sprawdz czy tryb rysowania = Print wtedy sprawdz czy skala jest trybu AUTO czy nie
            if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
            {
                scale_szuk = WspSkalowania;
            }

            // The preview scale is recorded before the fragment override below, so Podglad keeps
            // the on-screen scale even when fragment geometry is built at scale 1.
            Podglad.WspSkaliPodgladu = scale_szuk;

            //C. jeżeli indeks fragmentu policzka jest rózny od -1 to wtedy daj skale 1
            if (indexFragmPol != -1)
            {
                // Fragment geometry is built at scale 1, which makes every scaled length below
                // equal to its model value. startDrawing is then centred using this scale.
                scale_szuk = 1;
            }

            // Centres the scaled outline in the free area. Using the example above with a 3500 by
            // 2000 outline at 0.2: X is (800 - 700) / 2 = 50 and Y is (600 - 400) / 2 = 100.
            PointF startDrawing = new PointF((MaxWidth - (pom_szerokosc_obrysu * scale_szuk)) / 2, (MaxHeight - (pom_wysokosc_obrysu * scale_szuk)) / 2);

            // określ punkt wstawienia bloku
            Podglad.ptBlockInsertionPoint.X = startDrawing.X;
            Podglad.ptBlockInsertionPoint.Y = startDrawing.Y;

            #endregion

            #region Sprawdz czy szerokość obrysu jest większa od grubości policzka

            // For a positive scale this amounts to outline width being at most grubPoliczka + 5.
            // The method then returns before clipping, building or drawing, and the liPol lists
            // keep their previous contents, although Podglad has already been updated.
            if (pom_szerokosc_obrysu * scale_szuk <= (grubPoliczka * scale_szuk) + (5 * scale_szuk))
            {
                return dstSize_szuk;
            }
            #endregion

            // Dopasuj współrzedne rysowania
            // w przypadku gdy nie ma przygotowanego fragmentu policzka jesli jest == -1 to rysuje caly clip
            // w przeciwnym razie przygotuj sobie odpowiednie zmiany clip region
            #region Ustaw obszary wycinania dla danego rodzaju rysowania

            RectangleF pom_rect = new RectangleF(startDrawing.X - 1, startDrawing.Y - 1, (pom_szerokosc_obrysu * scale_szuk) + (2), (pom_wysokosc_obrysu * scale_szuk) + (2));
            // Output is clipped to the outline with a 1-unit margin on every side, so edge lines
            // sitting on the border stay visible.
            g.SetClip(pom_rect);

            //* 1. Utworzenie punktu startowego obrysu podstawowego
            PointF ptgEntShp = new PointF();

            List<PointF> lcEntShpDown = new List<PointF>();
            // ptgEntShp is the bottom-right corner of the outline. Every step loop measures from
            // it, and lcEntShpDown holds it as its single entry.
            ptgEntShp.X = startDrawing.X + pom_szerokosc_obrysu * scale_szuk;
            ptgEntShp.Y = startDrawing.Y + pom_wysokosc_obrysu * scale_szuk;
            lcEntShpDown.Insert(0, ptgEntShp);

            //*3. Utworzenie Stopni Policzka - Spocznik oraz Zabieg
            float void_pos_0 = ptgEntShp.Y;
            // void_pos_0 carries the running height through all four step loops, and each step
            // lowers Y by one scaled rise. With a corner at (750, 500), a scale of 0.2 and a rise
            // of 175, step 0 sits at Y 465 and step 1 at Y 430.
            for (int stopnie = 0; stopnie < stop_przed_spocz; stopnie++)
            {
                #region Stopnie Przed Spocznik
                void_pt = lcEntShpDown[0];

                // Nosing X moves left one going per step from the offset first point. With an
                // offset of 50 and a going of 250 at scale 0.2, step 0 is at 750 - 10 = 740 and
                // step 1 at 690.
                void_pt_2.X = void_pt.X - info_szer_policzka * scale_szuk - stopnie * szer_stopnia * scale_szuk;
                void_pt_2.Y = void_pos_0 - wys_stopnia * scale_szuk;
                void_pos_0 = void_pt_2.Y;
                lcUpPol.Add(void_pt_2);

                lcUp_szuk.Add(void_pt_2);

                // Ordinary step: the tread runs one going plus the extra going to the left of the
                // nosing and hangs one tread thickness below it.
                if (stopnie != stop_przed_spocz - 1)
                {
                    // With an extra going of 30 and a tread thickness of 40, step 0 gives ptSt1 =
                    // (740 - 50 - 6, 465 + 8) = (684, 473). The tread rectangle is then X 684, Y
                    // 465, width 56, height 8.
                    ptSt1.X = void_pt_2.X - szer_stopnia * scale_szuk - szer_stopniaPlus * scale_szuk;
                    ptSt1.Y = void_pt_2.Y + grubStopnia * scale_szuk;

                    lcDownPol.Add(ptSt1);

                    lcDown_szuk.Add(ptSt1);

                    void_rect.X = ptSt1.X;
                    void_rect.Y = void_pt_2.Y;
                    void_rect.Width = void_pt_2.X - ptSt1.X;
                    void_rect.Height = ptSt1.Y - void_pt_2.Y;
                    lrUnderRawCross.Add(void_rect);
                }
                else if (stopnie == stop_przed_spocz - 1)
                {
                    // The last step before the landing carries the landing tread, which is both
                    // extra widths plus the extra going long. With widths of 500 and 200 at scale
                    // 0.2 and a nosing at 640, it spans from 640 - 100 - 40 - 6 = 494 to 640.
                    ptSt1.X = void_pt_2.X - szer_dodat_przed_spocz * scale_szuk - szer_dodat_za_spocz * scale_szuk - szer_stopniaPlus * scale_szuk;
                    ptSt1.Y = void_pt_2.Y + grubStopnia * scale_szuk;

                    lcDownPol.Add(ptSt1);

                    lcDown_szuk.Add(ptSt1);

                    void_rect.X = ptSt1.X;
                    void_rect.Y = void_pt_2.Y;
                    void_rect.Width = void_pt_2.X - ptSt1.X;
                    void_rect.Height = ptSt1.Y - void_pt_2.Y;
                    lrUnderRawCross.Add(void_rect);
                }

                if (isPodstopnica)
                {
                    // The riser sits behind the nosing overhang, directly under the tread, and
                    // fills the rest of the rise. With an overhang of 30 and a riser thickness of
                    // 20: X is 740 - 6 - 4 = 730, width 4, Y 473 and height 35 - 8 = 27.
                    void_rect_szuk.X = void_pt_2.X - nosekStopnia * scale_szuk - grubPodstopnicy * scale_szuk;
                    void_rect_szuk.Y = ptSt1.Y;
                    void_rect_szuk.Width = grubPodstopnicy * scale_szuk;
                    void_rect_szuk.Height = wys_stopnia * scale_szuk - grubStopnia * scale_szuk;

                    lrUnderRawCross_szuk.Add(void_rect_szuk);
                }
                #endregion

            }

            //* 2. Utworzenie Pierwszego Punktu dla Stopnia przed zabiegiem
            PointF void_pt_szuk_max = new PointF();
            // First split line: the landing nosing X minus the first extra width. With 3 steps
            // before the landing, 750 - 10 - 100 - 100 gives 540. This X separates fragment 0 from
            // the rest and is drawn dashed.
            void_pt_szuk_max.X = ptgEntShp.X - info_szer_policzka * scale_szuk - (stop_przed_spocz - 1) * szer_stopnia * scale_szuk - szer_dodat_przed_spocz * scale_szuk;
            // Y is the base line, so the vertical lines built from this point later start at the
            // bottom of the outline.
            void_pt_szuk_max.Y = lcEntShpDown[0].Y;


            #region Stopnie Po Spoczniku
            //4. Utworzenie Lini Stopni za spocznikiem
            for (int stopnie = 0; stopnie < stop_za_spocz; stopnie++)
            {
                // Steps after the landing start the second extra width to the left of the split
                // line, at 540 - 40 = 500 in the example. This matches the left end of the landing
                // tread plus the extra going.
                void_pt_2.X = void_pt_szuk_max.X - szer_dodat_za_spocz * scale_szuk - stopnie * szer_stopnia * scale_szuk;
                void_pt_2.Y = void_pos_0 - wys_stopnia * scale_szuk;
                void_pos_0 = void_pt_2.Y;
                lcUpPol.Add(void_pt_2);

                lcUp_szuk.Add(void_pt_2);


                // Same tread and riser rule as for the ordinary steps before the landing.
                ptSt1.X = void_pt_2.X - szer_stopnia * scale_szuk - szer_stopniaPlus * scale_szuk;
                ptSt1.Y = void_pt_2.Y + grubStopnia * scale_szuk;

                lcDownPol.Add(ptSt1);

                lcDown_szuk.Add(ptSt1);


                void_rect.X = ptSt1.X;
                void_rect.Y = void_pt_2.Y;
                void_rect.Width = void_pt_2.X - ptSt1.X;
                void_rect.Height = ptSt1.Y - void_pt_2.Y;
                lrUnderRawCross.Add(void_rect);


                if (isPodstopnica)
                {
                    void_rect_szuk.X = void_pt_2.X - nosekStopnia * scale_szuk - grubPodstopnicy * scale_szuk;
                    void_rect_szuk.Y = ptSt1.Y;
                    void_rect_szuk.Width = grubPodstopnicy * scale_szuk;
                    void_rect_szuk.Height = wys_stopnia * scale_szuk - grubStopnia * scale_szuk;

                    lrUnderRawCross_szuk.Add(void_rect_szuk);
                }

            }
            #endregion

            #region Stopnie Zabieg

            List<PointF> lcDownZab = new List<PointF>();
            List<PointF> lcUpZab = new List<PointF>();

            //5. Policz punkt dla StopniZabiegowych - pierwszy, z odsunieciem
            PointF void_pt_szuk = new PointF();
            // Second split line: past the second extra width, every post-landing going and the
            // winder gap. With 2 post-landing steps and a gap of 100, this is 540 - 40 - 100 - 20
            // = 380. It bounds fragments 1 and 2.
            void_pt_szuk.X = void_pt_szuk_max.X - szer_dodat_za_spocz * scale_szuk - (stop_za_spocz) * szer_stopnia * scale_szuk - odst_do_krawLewej * scale_szuk;
            void_pt_szuk.Y = lcEntShpDown[0].Y;

            Punkt void_pkt = new Punkt();
            float dkt = 0;
            List<StopienInfo> infoST = new List<StopienInfo>();

            // Winder step corners are computed with origin 0,0 and then projected onto the flat
            // view relative to void_pt_szuk below.
            infoST = ((Zabieg2D)Zabiegi[indZabieg]).ObliczWspStopniFull_ZabiegGorny(((Zabieg2D)Zabiegi[indZabieg]).StopnieZabInfo, 0, 0, szer_stopniaPlus, TypSchodow);

            PointF void_pt2 = new PointF();

            // knt remembers the last step number handled and knt1 counts every entry, so knt1 == 0
            // marks the first entry.
            int knt = -1, knt1 = -1;

            foreach (StopienInfo stopien in infoST)
            {
                knt1++;
                // Only the first entry of each consecutive run of equal step numbers is used;
                // later entries with the same number are skipped, but they still advance knt1.
                if (knt != stopien.NumStopnia)
                {
                    // The inner cut lengths must be computed before DlugWcieciaWewn is read a few
                    // lines below.
                    stopien.ObliczDlugWciec_ZabiegGorny(0, 0);
                    void_pkt = stopien.Wspolrzedne[0];
                    void_pt2 = new PointF(0, 0);

                    // If the corner's Y, rounded to one decimal, is non-zero, it is laid out to
                    // the right of void_pt_szuk; otherwise its X is laid out to the left.
                    if (Math.Round(void_pkt.Y, 1) != 0)
                    {
                        void_pt2.X = void_pt_szuk.X + (float)void_pkt.Y * scale_szuk;
                    }
                    else
                    {
                        void_pt2.X = void_pt_szuk.X - (float)void_pkt.X * scale_szuk;
                    }

                    // The winder steps continue the same climb of one scaled rise each.
                    void_pt2.Y = void_pos_0 - wys_stopnia * scale_szuk;
                    void_pos_0 = void_pt2.Y;

                    dkt = stopien.DlugWcieciaWewn;
                    // A step with six corners adds its second inner cut length to the first, which
                    // widens its tread rectangle.
                    dkt = stopien.Wspolrzedne.Count == 6 ? dkt + stopien.DlugWcieciaWewn2 : dkt;

                    lcUp_szuk.Add(void_pt2);
                    // For the first winder entry, lcUpPol gets one point between the previous
                    // nosing and this one, at fraction 0.2 when no steps follow the landing and
                    // 0.5 otherwise. With nosings at X 400 and 300 and fraction 0.5, it lands at X
                    // 350 and half a rise below the winder point.
                    if (knt1 == 0)
                    {
                        float pom_indx_pos_up = 1;
                        if (stop_za_spocz == 0)
                        {
                            pom_indx_pos_up = 0.2f;
                        }
                        else
                        {
                            pom_indx_pos_up = 0.5f;
                        }

                        PointF mid_pt_1 = new PointF();
                        mid_pt_1.X = pom_indx_pos_up * (lcUpPol[lcUpPol.Count - 1].X - void_pt2.X) + void_pt2.X;
                        mid_pt_1.Y = void_pt2.Y + pom_indx_pos_up * wys_stopnia * scale_szuk;
                        lcUpPol.Add(mid_pt_1);
                    }

                    // The winder tread is right-aligned on the projected point, extending dkt to
                    // the left, and is one tread thickness high.
                    void_rect.X = void_pt2.X - dkt * scale_szuk;
                    void_rect.Y = void_pt2.Y;
                    void_rect.Width = dkt * scale_szuk;
                    void_rect.Height = grubStopnia * scale_szuk;

                    lrUnderRawCross.Add(void_rect);

                    void_pt2 = new PointF();
                    void_pt2.X = void_rect.X;
                    void_pt2.Y = void_rect.Y + grubStopnia * scale_szuk;

                    // The tread's bottom-left corner continues the lower dimension chain.
                    lcDown_szuk.Add(void_pt2);

                    if (knt1 == infoST.Count - 1)
                    {
                        PointF mid_pt_1 = new PointF();
                        mid_pt_1.X = void_pt2.X - szer_stopnia / 2 * scale_szuk;
                        mid_pt_1.Y = void_pt2.Y - wys_stopnia / 2 * scale_szuk;
                        lcDownPol.Add(mid_pt_1);
                    }

                    // Finds the riser with the same step number; only the first match is used.
                    foreach (StopienInfo podstopien in ((Zabieg2D)Zabiegi[indZabieg]).PodstopnieInfo)
                    {
                        if (podstopien.NumStopnia == stopien.NumStopnia)
                        {
                            List<Punkt> lcTemp_szuk = podstopien.Wspolrzedne;

                            // Without risers the search stops here, so no winder riser rectangles
                            // are made.
                            if (!isPodstopnica) break;


                            Punkt void_pt_temp = lcTemp_szuk[1];
                            Punkt void_pt_temp1 = lcTemp_szuk[0];

                            PointF void_pt2_temp = new PointF();
                            PointF void_pt2_temp1 = new PointF();

                            // Uses the same projection rule as the tread corners, applied to riser
                            // corners 1 and 0. The absolute difference keeps the width positive
                            // whichever way they fall.
                            if (Math.Round(void_pt_temp.Y, 1) != 0)
                            {
                                void_pt2_temp.X = void_pt_szuk.X + (float)void_pt_temp.Y * scale_szuk;
                                void_pt2_temp1.X = void_pt_szuk.X + (float)void_pt_temp1.Y * scale_szuk;
                            }
                            else
                            {
                                void_pt2_temp.X = void_pt_szuk.X - (float)void_pt_temp.X * scale_szuk;
                                void_pt2_temp1.X = void_pt_szuk.X - (float)void_pt_temp1.X * scale_szuk;
                            }

                            void_rect_2.X = void_pt2_temp.X;
                            // The riser hangs from the underside of the current tread and fills
                            // the rest of the rise.
                            void_rect_2.Y = void_rect.Y + grubStopnia * scale_szuk;
                            void_rect_2.Width = (float)Math.Abs(void_pt2_temp1.X - void_pt2_temp.X);
                            void_rect_2.Height = wys_stopnia * scale_szuk - grubStopnia * scale_szuk;

                            lrUnderRawCross_szuk.Add(void_rect_2);


                            break;
                        }
                    }

                    // Remembering the step number makes any further entries for the same step be
                    // skipped.
                    knt = stopien.NumStopnia;


                }
            }
            #endregion

            #region Utworz Stopnie Za Zabiegiem

            //6. Utworzenie Lini stopni za Zabiegiem
            for (int stopnie = 0; stopnie < stop_pozZab; stopnie++)
            {
                // Steps after the winder start one more winder gap to the left of void_pt_szuk, at
                // 380 - 20 = 360 in the example, and then follow the ordinary tread and riser
                // rule.
                void_pt_2.X = void_pt_szuk.X - odst_do_krawLewej * scale_szuk - stopnie * szer_stopnia * scale_szuk;
                void_pt_2.Y = void_pos_0 - wys_stopnia * scale_szuk;
                void_pos_0 = void_pt_2.Y;
                lcUpPol.Add(void_pt_2);

                lcUp_szuk.Add(void_pt_2);

                ptSt1.X = void_pt_2.X - szer_stopnia * scale_szuk - szer_stopniaPlus * scale_szuk;
                ptSt1.Y = void_pt_2.Y + grubStopnia * scale_szuk;

                lcDownPol.Add(ptSt1);

                lcDown_szuk.Add(ptSt1);


                void_rect.X = ptSt1.X;
                void_rect.Y = void_pt_2.Y;
                void_rect.Width = void_pt_2.X - ptSt1.X;
                void_rect.Height = ptSt1.Y - void_pt_2.Y;
                lrUnderRawCross.Add(void_rect);
                //Podstopnica
                if (isPodstopnica)
                {
                    void_rect_szuk.X = void_pt_2.X - nosekStopnia * scale_szuk - grubPodstopnicy * scale_szuk;
                    void_rect_szuk.Y = ptSt1.Y;
                    void_rect_szuk.Width = grubPodstopnicy * scale_szuk;
                    void_rect_szuk.Height = wys_stopnia * scale_szuk - grubStopnia * scale_szuk;

                    lrUnderRawCross_szuk.Add(void_rect_szuk);
                }
            }
            #endregion

            #region Dodaj punkt a nastepnie policz punkty przeciecia obrysow

            // These copies close the dimension chains: the upper one ends at the top-left corner.
            List<PointF> lcUp_szuk1 = new List<PointF>();
            foreach (PointF pkt in lcUp_szuk)
                lcUp_szuk1.Add(pkt);
            lcUp_szuk1.Add(startDrawing);

            List<PointF> lcDown_szuk1 = new List<PointF>();
            foreach (PointF pkt in lcDown_szuk)
                lcDown_szuk1.Add(pkt);

            // If the last tread corner lies left of the outline, it is pulled onto the left edge
            // at the height of the previous corner. This needs at least two entries in
            // lcDown_szuk.
            if (Math.Round(lcDown_szuk1[lcDown_szuk1.Count - 1].X, 1) < Math.Round(startDrawing.X, 1))
            {
                PointF void_szuk_4 = new PointF();
                void_szuk_4.X = startDrawing.X;
                void_szuk_4.Y = lcDown_szuk1[lcDown_szuk1.Count - 2].Y;

                lcDown_szuk1.RemoveAt(lcDown_szuk1.Count - 1);
                lcDown_szuk1.Add(void_szuk_4);
            }

            // minPt and maxPt receive the outline's top-left and bottom-right corners; maxPt is
            // reused for the overall dimensions below.
            minPt = new PointF(startDrawing.X, startDrawing.Y);
            maxPt = new PointF(ptgEntShp.X, ptgEntShp.Y);


            List<PointF> lcUp_szuk2 = new List<PointF>();
            List<PointF> lcDown_szuk2 = new List<PointF>();


            int indx_cutFragment = 1;
            if (indx_cutFragment == 1)
            {
                // The upper edge lies this far from the nosing line, scaled below.
                float tempStretch = odstep_pion_od_kraw_gornej;

                List<c2dLine> dkListOut = new List<c2dLine>();
                List<c2dLine> dkListIn = new List<c2dLine>();
                c2dLine dk_Parallel_ln1 = new c2dLine();
                c2dLine dk_Parallel_ln2 = new c2dLine();

                // Horizontal reference through the bottom-right corner. The two candidate
                // parallels are compared by where they cross this line.
                c2dLine cut_sciana = new c2dLine(new PointF(ptgEntShp.X, ptgEntShp.Y), new PointF(ptgEntShp.X + 10, ptgEntShp.Y));

                // For each segment of lcUpPol, two parallels are built at the upper-edge offset;
                // the one crossing the reference further right, or equally far, goes into
                // dkListOut as an upper-edge line.
                for (int k = 1; k < lcUpPol.Count; k++)
                {
                    liniaSt1 = new c2dLine(lcUpPol[k], lcUpPol[k - 1]);
                    liniaSt1.CreateParallelLines(tempStretch * scale_szuk, ref dk_Parallel_ln1, ref dk_Parallel_ln2);
                    // The ref arguments are swapped in the second call, so void_pt_1 receives
                    // ln1's crossing and void_pt_2 receives ln2's crossing.
                    dk_Parallel_ln1.IntersectInvinit(cut_sciana, ref void_pt_1, ref void_pt_2);
                    dk_Parallel_ln2.IntersectInvinit(cut_sciana, ref void_pt_2, ref void_pt_1);

                    if (void_pt_1.X >= void_pt_2.X)
                        dkListOut.Add(dk_Parallel_ln1);
                    else
                        dkListOut.Add(dk_Parallel_ln2);
                }

                // Each upper-edge line is offset again by the stringer height, and the copy
                // crossing the reference further left, or equally far, becomes the matching
                // lower-edge line in dkListIn.
                for (int k = 0; k < dkListOut.Count; k++)
                {
                    dkListOut[k].CreateParallelLines(wys_policzka * scale_szuk, ref dk_Parallel_ln1, ref dk_Parallel_ln2);
                    dk_Parallel_ln1.IntersectInvinit(cut_sciana, ref void_pt_1, ref void_pt_2);
                    dk_Parallel_ln2.IntersectInvinit(cut_sciana, ref void_pt_2, ref void_pt_1);

                    if (void_pt_1.X <= void_pt_2.X)
                        dkListIn.Add(dk_Parallel_ln1);
                    else
                        dkListIn.Add(dk_Parallel_ln2);
                }

                // When OstStopienNaWysKond is set, a slanted cut is added at the top-left end of
                // the lower edge. With a stringer height of 300 at scale 0.2 it runs from (50,
                // 139.6) to (110, 160).
                bool isFinishedWalls = ((Bieg2D)Biegi[0]).OstStopienNaWysKond;
                if (isFinishedWalls)
                {
                    PointF ptS3 = new PointF(startDrawing.X, startDrawing.Y + 0.66f * wys_policzka * scale_szuk);
                    PointF ptS4 = new PointF(startDrawing.X + wys_policzka * scale_szuk, startDrawing.Y + wys_policzka * scale_szuk);
                    liniaSt1 = new c2dLine(ptS3, ptS4);

                    dkListIn.Add(liniaSt1);
                }

                // Closing lines: the upper edge ends on the top border, the lower edge ends on the
                // left border, the upper edge starts on the right border, and the lower edge
                // starts on the base. The inserts at index 0 put the right-end lines first, so
                // each list runs from right to left.
                liniaSt1 = new c2dLine(startDrawing, new PointF(startDrawing.X + 10, startDrawing.Y));
                dkListOut.Add(liniaSt1);
                liniaSt1 = new c2dLine(startDrawing, new PointF(startDrawing.X, startDrawing.Y + 10));
                dkListIn.Add(liniaSt1);

                liniaSt1 = new c2dLine(new PointF(ptgEntShp.X, ptgEntShp.Y), new PointF(ptgEntShp.X, ptgEntShp.Y + 10));
                dkListOut.Insert(0, liniaSt1);

                liniaSt1 = new c2dLine(new PointF(ptgEntShp.X, ptgEntShp.Y), new PointF(ptgEntShp.X + 10, ptgEntShp.Y));
                dkListIn.Insert(0, liniaSt1);

                // Neighbouring lines whose directions differ by at most 2 degrees contribute no
                // corner, which merges nearly collinear segments.
                float assumed_the_biggest_change = 2;
                float ang1, ang2, int_diff;
                ang1 = ang2 = int_diff = 0;

                for (int k = 1; k < dkListOut.Count; k++)
                {
                    // A corner is added only when IntersectInvinit returns non-zero for the pair
                    // of lines.
                    if (dkListOut[k].IntersectInvinit(dkListOut[k - 1], ref void_pt_1, ref void_pt_2) != 0)
                    {
                        // The slope is turned into degrees through atan, so directions are
                        // compared modulo 180 degrees. A vertical line divides by a zero float and
                        // yields 90. Angles of 35 and 90 differ by 55, so their crossing is kept.
                        ang1 = 57.2957795f * (float)Math.Atan((dkListOut[k].EndPt.Y - dkListOut[k].StartPt.Y) / (dkListOut[k].EndPt.X - dkListOut[k].StartPt.X));
                        ang2 = 57.2957795f * (float)Math.Atan((dkListOut[k - 1].EndPt.Y - dkListOut[k - 1].StartPt.Y) / (dkListOut[k - 1].EndPt.X - dkListOut[k - 1].StartPt.X));
                        int_diff = ang1 > ang2 ? ang1 - ang2 : ang2 - ang1;

                        //po korekcie kątów nie potrzeba już filtrować kątów czy to proste czy nie
                        if (int_diff > assumed_the_biggest_change)
                            lcUp_szuk2.Add(void_pt_1);
                    }
                }

                // Same corner rule for the lower edge.
                for (int k = 1; k < dkListIn.Count; k++)
                {
                    if (dkListIn[k].IntersectInvinit(dkListIn[k - 1], ref void_pt_1, ref void_pt_2) != 0)
                    {
                        ang1 = 57.2957795f * (float)Math.Atan((dkListIn[k].EndPt.Y - dkListIn[k].StartPt.Y) / (dkListIn[k].EndPt.X - dkListIn[k].StartPt.X));
                        ang2 = 57.2957795f * (float)Math.Atan((dkListIn[k - 1].EndPt.Y - dkListIn[k - 1].StartPt.Y) / (dkListIn[k - 1].EndPt.X - dkListIn[k - 1].StartPt.X));
                        int_diff = ang1 > ang2 ? ang1 - ang2 : ang2 - ang1;

                        if (int_diff > assumed_the_biggest_change)
                            lcDown_szuk2.Add(void_pt_1);

                    }
                }
            }

            // A lower-edge end above the top of the outline is pulled down onto the top border.
            // This needs lcDown_szuk2 to hold at least one point.
            void_pt_1 = lcDown_szuk2[lcDown_szuk2.Count - 1];
            if (void_pt_1.Y < startDrawing.Y)
            {
                void_pt_2 = new PointF();
                void_pt_2.X = lcDown_szuk2[lcDown_szuk2.Count - 1].X;
                void_pt_2.Y = startDrawing.Y;

                lcDown_szuk2[lcDown_szuk2.Count - 1] = void_pt_2;
            }

            // A lower-edge start right of the outline is pulled back onto the right border at the
            // same height.
            void_pt_1 = lcDown_szuk2[0];
            if (void_pt_1.X > ptgEntShp.X)
            {
                void_pt_2 = new PointF();
                void_pt_2.X = ptgEntShp.X;
                void_pt_2.Y = lcDown_szuk2[0].Y;

                lcDown_szuk2[0] = void_pt_2;
            }

            // With a single step before the landing, the lower edge is made to start at the
            // bottom-right corner itself.
            if (stop_przed_spocz == 1)
                lcDown_szuk2.Insert(0, ptgEntShp);

            #region Algorytm Przeciecia usuwajacy punkty niebedace na widoku caly czas rysujac obry-may

            // Both edge lists pass through RepairPtsList after the border clamps and before
            // fragment splitting or drawing.
            RepairPtsList(lcUp_szuk2);
            RepairPtsList(lcDown_szuk2);
            #endregion

            #region Usun z listy zabiegowej Gornej i Dolnej gdy numer jest odpowiedni
            if (indexFragmPol != -1) //indFrMPodPr = indeks fragmentu policzka czyli w tym wypadku wszystko ma byc zerowane i rysowane do COrg
            {
                // Fragments 0 to 2 need corner points exactly on the split lines, so each edge
                // gets a point inserted where it crosses each vertical split.
                if (indexFragmPol < 6)
                {

                    int indexCrossPtsGL = -1;
                    // Finds the first point left of the landing split, intersects the segment back
                    // to the previous point with the vertical through the split, and inserts the
                    // crossing before that point.
                    for (int k = 1; k < lcUp_szuk2.Count; k++)
                    {
                        if (lcUp_szuk2[k].X < void_pt_szuk_max.X) //co jest na lewo od koswi Y przedłuzonej od spocznika 
                        {
                            liniaSt1 = new c2dLine(lcUp_szuk2[k], lcUp_szuk2[k - 1]);
                            liniaSt2 = new c2dLine(void_pt_szuk_max, new PointF(void_pt_szuk_max.X, void_pt_szuk_max.Y + 10));

                            liniaSt1.IntersectInvinit(liniaSt2, ref void_pt_1, ref void_pt_2);

                            indexCrossPtsGL = k;

                            break;
                        }
                    }
                    if (indexCrossPtsGL != -1)
                        lcUp_szuk2.Insert(indexCrossPtsGL, void_pt_1);


                    indexCrossPtsGL = -1;

                    // Same insertion for the winder split line, run on the list that already
                    // includes the landing crossing.
                    for (int k = 1; k < lcUp_szuk2.Count; k++)
                    {
                        if (lcUp_szuk2[k].X < void_pt_szuk.X) //co jest na lewo od koswi Y przedłuzonej od zabiegu 
                        {
                            liniaSt1 = new c2dLine(lcUp_szuk2[k], lcUp_szuk2[k - 1]);
                            liniaSt2 = new c2dLine(void_pt_szuk, new PointF(void_pt_szuk.X, void_pt_szuk.Y + 10));

                            liniaSt1.IntersectInvinit(liniaSt2, ref void_pt_1, ref void_pt_2);

                            indexCrossPtsGL = k;

                            break;
                        }
                    }
                    if (indexCrossPtsGL != -1)
                        lcUp_szuk2.Insert(indexCrossPtsGL, void_pt_1);

                    //Od dolu
                    indexCrossPtsGL = -1;

                    // The lower edge gets the same two insertions.
                    for (int k = 1; k < lcDown_szuk2.Count; k++)
                    {
                        if (lcDown_szuk2[k].X < void_pt_szuk_max.X) //co jest na lewo od koswi Y przedłuzonej od spocznika 
                        {
                            //kod obliczajacy pkt przeciecia prostych
                            liniaSt1 = new c2dLine(lcDown_szuk2[k], lcDown_szuk2[k - 1]);
                            liniaSt2 = new c2dLine(void_pt_szuk_max, new PointF(void_pt_szuk_max.X, void_pt_szuk_max.Y + 10));

                            liniaSt1.IntersectInvinit(liniaSt2, ref void_pt_1, ref void_pt_2);

                            indexCrossPtsGL = k;

                            break;
                        }

                    }

                    // A crossing below the base line is lifted to the base so that the piece stays
                    // within the outline's height.
                    void_pt_1.Y = void_pt_1.Y > ptgEntShp.Y ? void_pt_1.Y = ptgEntShp.Y : void_pt_1.Y;
                    if (indexCrossPtsGL != -1)
                        lcDown_szuk2.Insert(indexCrossPtsGL, void_pt_1);

                    indexCrossPtsGL = -1;

                    for (int k = 1; k < lcDown_szuk2.Count; k++)
                    {
                        if (lcDown_szuk2[k].X < void_pt_szuk.X) //co jest na lewo od koswi Y przedłuzonej od zabiegu 
                        {
                            liniaSt1 = new c2dLine(lcDown_szuk2[k], lcDown_szuk2[k - 1]);
                            liniaSt2 = new c2dLine(void_pt_szuk, new PointF(void_pt_szuk.X, void_pt_szuk.Y + 10));

                            liniaSt1.IntersectInvinit(liniaSt2, ref void_pt_1, ref void_pt_2);

                            indexCrossPtsGL = k;

                            break;
                        }
                    }

                    //wymagane iz mogłoby ucielic policzek jako caly a przecie by zachowac wysokosc genewractor tak sie dzieje
                    void_pt_1.Y = void_pt_1.Y > ptgEntShp.Y ? void_pt_1.Y = ptgEntShp.Y : void_pt_1.Y;
                    if (indexCrossPtsGL != -1)
                        lcDown_szuk2.Insert(indexCrossPtsGL, void_pt_1);
                }


                // Each case refills the shared lists from the geometry built above. The lists are
                // cleared first, so nothing from an earlier call survives.
                switch (indexFragmPol)
                {
                    // Whole outline: both edges, all tread and riser rectangles, both split points
                    // and both dimension chains are copied.
                    case 6:
                        {
                            liPolKrawGorna.Clear();
                            foreach (var pkt in lcUp_szuk2)
                                liPolKrawGorna.Add(pkt);

                            liPolKrawDolna.Clear();
                            foreach (var pkt in lcDown_szuk2)
                                liPolKrawDolna.Add(pkt);

                            liPolStopnie.Clear();
                            foreach (var rect in lrUnderRawCross)
                                liPolStopnie.Add(rect);

                            liPolPodstopnie.Clear();
                            foreach (var rect in lrUnderRawCross_szuk)
                                liPolPodstopnie.Add(rect);

                            liPol_KrawPionowa.Clear();
                            liPol_KrawPionowa.Add(void_pt_szuk_max);
                            liPol_KrawPionowa.Add(void_pt_szuk);

                            liPol_DimPtsGorne.Clear();
                            foreach (PointF pGorne in lcUp_szuk1)
                                liPol_DimPtsGorne.Add(pGorne);

                            liPol_DimPtsDolne.Clear();
                            foreach (PointF pGorne in lcDown_szuk1)
                                liPol_DimPtsDolne.Add(pGorne);

                            break;
                        }
                    // Landing piece: only points on or right of the landing split are kept.
                    case 0: //tutaj zabieg ma byc widocznczy
                        {
                            liPolKrawGorna.Clear();
                            foreach (var pkt in lcUp_szuk2)
                                if (pkt.X >= void_pt_szuk_max.X)
                                    liPolKrawGorna.Add(pkt);

                            // Points lying within one stringer thickness to the right of the cut
                            // end are moved onto the vertical at end + grubPoliczka, along the
                            // segment back to the previous point. With a scale of 1, an end at X
                            // 200 and a thickness of 40, a point at X 220 is moved to X 240.
                            for (int ind = 0; ind < liPolKrawGorna.Count; ind++)
                            {
                                void_pt = liPolKrawGorna[ind];

                                if (void_pt.X > liPolKrawGorna[liPolKrawGorna.Count - 1].X && void_pt.X < liPolKrawGorna[liPolKrawGorna.Count - 1].X + grubPoliczka)
                                {
                                    if (ind == 0)
                                    {
                                        void_pt2 = void_pt;
                                        void_pt2.X = liPolKrawGorna[liPolKrawGorna.Count - 1].X + grubPoliczka;
                                        void_pt = void_pt2;
                                    }
                                    else
                                    {
                                        PointF void_pt1 = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X + grubPoliczka, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                                        PointF void_pt3 = new PointF(void_pt1.X, void_pt1.Y + 10);

                                        liniaSt1 = new c2dLine(void_pt1, void_pt3); //proste przeciwprostokątnej

                                        void_pt1 = new PointF(void_pt.X, void_pt.Y);
                                        void_pt3 = new PointF(liPolKrawGorna[ind - 1].X, liPolKrawGorna[ind - 1].Y);

                                        liniaSt2 = new c2dLine(void_pt1, void_pt3);//proste przeciwprostokątnej
                                        liniaSt1.IntersectInvinit(liniaSt2, ref void_pt_1, ref void_pt_2);

                                        liPolKrawGorna[ind] = void_pt_1;
                                    }
                                }
                            }

                            // The cut end itself is then pushed out by the stringer thickness, to
                            // X 240 in that example.
                            void_pt2 = liPolKrawGorna[liPolKrawGorna.Count - 1];
                            void_pt2.X = void_pt2.X + grubPoliczka;
                            liPolKrawGorna[liPolKrawGorna.Count - 1] = void_pt2;

                            liPolKrawDolna.Clear();
                            foreach (var pkt in lcDown_szuk2)
                                if (pkt.X >= void_pt_szuk_max.X)
                                    liPolKrawDolna.Add(pkt);

                            for (int ind = 0; ind < liPolKrawDolna.Count; ind++)
                            {
                                void_pt = liPolKrawDolna[ind];

                                if (void_pt.X > liPolKrawDolna[liPolKrawDolna.Count - 1].X && void_pt.X < liPolKrawDolna[liPolKrawDolna.Count - 1].X + grubPoliczka)
                                {
                                    if (ind == 0)
                                    {
                                        void_pt2 = void_pt;
                                        void_pt2.X = liPolKrawDolna[liPolKrawDolna.Count - 1].X + grubPoliczka;
                                        void_pt = void_pt2;
                                    }
                                    else
                                    {
                                        PointF void_pt1 = new PointF(liPolKrawDolna[liPolKrawDolna.Count - 1].X + grubPoliczka, liPolKrawDolna[liPolKrawDolna.Count - 1].Y);
                                        PointF void_pt3 = new PointF(void_pt1.X, void_pt1.Y + 10);
                                        liniaSt1 = new c2dLine(void_pt1, void_pt3);//proste przeciwprostokątnej

                                        void_pt1 = new PointF(void_pt.X, void_pt.Y);
                                        void_pt3 = new PointF(liPolKrawDolna[ind - 1].X, liPolKrawDolna[ind - 1].Y);

                                        liniaSt2 = new c2dLine(void_pt1, void_pt3);//proste przeciwprostokątnej
                                        liniaSt1.IntersectInvinit(liniaSt2, ref void_pt_1, ref void_pt_2);

                                        liPolKrawDolna[ind] = void_pt_1;
                                    }
                                }
                            }

                            void_pt2 = liPolKrawDolna[liPolKrawDolna.Count - 1];
                            void_pt2.X = void_pt2.X + grubPoliczka;
                            liPolKrawDolna[liPolKrawDolna.Count - 1] = void_pt2;

                            // Keeps rectangles that start right of the split or extend past it, so
                            // treads cut by the split are included.
                            liPolStopnie.Clear();
                            foreach (var rect in lrUnderRawCross)
                            {
                                if (rect.X >= void_pt_szuk_max.X || rect.X + rect.Width > void_pt_szuk_max.X)
                                    liPolStopnie.Add(rect);
                            }

                            liPolPodstopnie.Clear();
                            foreach (var rect in lrUnderRawCross_szuk)
                            {
                                if (rect.X >= void_pt_szuk_max.X || rect.X + rect.Width > void_pt_szuk_max.X)
                                    liPolPodstopnie.Add(rect);
                            }
                            break;
                        }
                    // Middle piece: points between the two split lines, inclusive, followed by the
                    // same thickness adjustment at the left end.
                    case 1:
                        {
                            liPolKrawGorna.Clear();
                            foreach (var pkt in lcUp_szuk2)
                                if (pkt.X >= void_pt_szuk.X && pkt.X <= void_pt_szuk_max.X)
                                    liPolKrawGorna.Add(pkt);

                            for (int ind = 0; ind < liPolKrawGorna.Count; ind++)
                            {
                                void_pt = liPolKrawGorna[ind];

                                if (void_pt.X > liPolKrawGorna[liPolKrawGorna.Count - 1].X && void_pt.X < liPolKrawGorna[liPolKrawGorna.Count - 1].X + grubPoliczka)
                                {
                                    if (ind == 0)
                                    {
                                        void_pt2 = void_pt;
                                        void_pt2.X = liPolKrawGorna[liPolKrawGorna.Count - 1].X + grubPoliczka;
                                        void_pt = void_pt2;
                                    }
                                    else
                                    {
                                        PointF void_pt1 = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X + grubPoliczka, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                                        PointF void_pt3 = new PointF(void_pt1.X, void_pt1.Y + 10);

                                        liniaSt1 = new c2dLine(void_pt1, void_pt3); //proste przeciwprostokątnej

                                        void_pt1 = new PointF(void_pt.X, void_pt.Y);
                                        void_pt3 = new PointF(liPolKrawGorna[ind - 1].X, liPolKrawGorna[ind - 1].Y);

                                        liniaSt2 = new c2dLine(void_pt1, void_pt3);//proste przeciwprostokątnej
                                        liniaSt1.IntersectInvinit(liniaSt2, ref void_pt_1, ref void_pt_2);

                                        liPolKrawGorna[ind] = void_pt_1;
                                    }
                                }
                            }
                            void_pt2 = liPolKrawGorna[liPolKrawGorna.Count - 1];
                            void_pt2.X = void_pt2.X + grubPoliczka;
                            liPolKrawGorna[liPolKrawGorna.Count - 1] = void_pt2;

                            liPolKrawDolna.Clear();
                            foreach (var pkt in lcDown_szuk2)
                                if (pkt.X >= void_pt_szuk.X && pkt.X <= void_pt_szuk_max.X)
                                    liPolKrawDolna.Add(pkt);

                            for (int ind = 0; ind < liPolKrawDolna.Count; ind++)
                            {
                                void_pt = liPolKrawDolna[ind];

                                if (void_pt.X > liPolKrawDolna[liPolKrawDolna.Count - 1].X && void_pt.X < liPolKrawDolna[liPolKrawDolna.Count - 1].X + grubPoliczka)
                                {
                                    if (ind == 0)
                                    {
                                        void_pt2 = void_pt;
                                        void_pt2.X = liPolKrawDolna[liPolKrawDolna.Count - 1].X + grubPoliczka;
                                        void_pt = void_pt2;
                                    }
                                    else
                                    {
                                        PointF void_pt1 = new PointF(liPolKrawDolna[liPolKrawDolna.Count - 1].X + grubPoliczka, liPolKrawDolna[liPolKrawDolna.Count - 1].Y);
                                        PointF void_pt3 = new PointF(void_pt1.X, void_pt1.Y + 10);

                                        liniaSt1 = new c2dLine(void_pt1, void_pt3); //proste przeciwprostokątnej

                                        void_pt1 = new PointF(void_pt.X, void_pt.Y);
                                        void_pt3 = new PointF(liPolKrawDolna[ind - 1].X, liPolKrawDolna[ind - 1].Y);

                                        liniaSt2 = new c2dLine(void_pt1, void_pt3);//proste przeciwprostokątnej
                                        liniaSt1.IntersectInvinit(liniaSt2, ref void_pt_1, ref void_pt_2);

                                        liPolKrawDolna[ind] = void_pt_1;
                                    }
                                }
                            }
                            void_pt2 = liPolKrawDolna[liPolKrawDolna.Count - 1];
                            void_pt2.X = void_pt2.X + grubPoliczka;
                            liPolKrawDolna[liPolKrawDolna.Count - 1] = void_pt2;

                            // When the first two lower points differ in height, a point one
                            // thickness left of the first is inserted after it; when they are
                            // level but closer than one thickness, it goes after the second. Both
                            // cases need at least two lower points.
                            void_pt = liPolKrawDolna[1];

                            if ((float)void_pt.Y != liPolKrawDolna[0].Y)
                            {
                                void_pt_2 = new PointF(liPolKrawDolna[0].X - grubPoliczka, liPolKrawDolna[0].Y);
                                liPolKrawDolna.Insert(1, void_pt_2);
                            }
                            else if (Math.Abs(liPolKrawDolna[0].X - liPolKrawDolna[1].X) < grubPoliczka)
                            {
                                void_pt_2 = new PointF(liPolKrawDolna[0].X - grubPoliczka, liPolKrawDolna[0].Y);
                                liPolKrawDolna.Insert(2, void_pt_2);
                            }


                            liPolStopnie.Clear();
                            foreach (var rect in lrUnderRawCross)
                            {
                                // A rectangle is kept when its left edge or its right edge falls
                                // within the band between the two split lines.
                                if ((rect.X >= void_pt_szuk.X && rect.X < void_pt_szuk_max.X) ||
                                    (rect.X + rect.Width > void_pt_szuk.X && rect.X + rect.Width <= void_pt_szuk_max.X))
                                    liPolStopnie.Add(rect);
                            }

                            liPolPodstopnie.Clear();
                            foreach (var rect in lrUnderRawCross_szuk)
                            {
                                if ((rect.X >= void_pt_szuk.X && rect.X < void_pt_szuk_max.X) ||
                                    (rect.X + rect.Width > void_pt_szuk.X && rect.X + rect.Width <= void_pt_szuk_max.X))
                                    liPolPodstopnie.Add(rect);
                            }
                            break;
                        }
                    // Lower part: points on or left of the winder split.
                    case 2: //ucielony poczatek biegu zaleca sie rysowanie tylko wymgich jego fragmentow zeby nie wygladalo jak glupie
                        {
                            liPolKrawGorna.Clear();
                            foreach (var pkt in lcUp_szuk2)
                                if (pkt.X <= void_pt_szuk.X)
                                    liPolKrawGorna.Add(pkt);

                            liPolKrawDolna.Clear();
                            foreach (var pkt in lcDown_szuk2)
                                if (pkt.X <= void_pt_szuk.X)
                                    liPolKrawDolna.Add(pkt);

                            // Inserts a point one stringer thickness left of the first lower
                            // point, at the same height, as the second point.
                            void_pt_2 = new PointF(liPolKrawDolna[0].X - grubPoliczka, liPolKrawDolna[0].Y);
                            liPolKrawDolna.Insert(1, void_pt_2);

                            liPolStopnie.Clear();
                            foreach (var rect in lrUnderRawCross)
                            {
                                // For non-negative widths this keeps rectangles that start left of
                                // the winder split.
                                if ((rect.X < void_pt_szuk.X || rect.X + rect.Width <= void_pt_szuk.X))
                                    liPolStopnie.Add(rect);
                            }

                            liPolPodstopnie.Clear();
                            foreach (var rect in lrUnderRawCross_szuk)
                            {
                                if ((rect.X < void_pt_szuk.X || rect.X + rect.Width <= void_pt_szuk.X))
                                    liPolPodstopnie.Add(rect);
                            }
                            break;
                        }
                }
                //consolidation
                List<int> remI = new List<int>();
                // Consecutive duplicates, which the split insertions can create, are removed.
                // Indices are collected first and removed from the back so that earlier indices
                // stay valid.
                for (int k = 1; k < liPolKrawGorna.Count; k++)
                    if (liPolKrawGorna[k].Equals(liPolKrawGorna[k - 1]))
                        remI.Add(k);

                for (int k = remI.Count - 1; k >= 0; k--)
                    liPolKrawGorna.RemoveAt(remI[k]);

                remI = new List<int>();
                for (int k = 1; k < liPolKrawDolna.Count; k++)
                    if (liPolKrawDolna[k].Equals(liPolKrawDolna[k - 1]))
                        remI.Add(k);

                for (int k = remI.Count - 1; k >= 0; k--)
                    liPolKrawDolna.RemoveAt(remI[k]);

                void_pt = new PointF();
                void_rect = new RectangleF();
                // Pieces 2 and 6 are measured from the outline's top-left corner; pieces 0 and 1
                // are measured from their own last upper-edge point, the extended cut end.
                if (indexFragmPol == 2 || indexFragmPol == 6)
                    void_pt = new PointF(startDrawing.X, startDrawing.Y);
                else
                    void_pt = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                // All stored geometry is shifted to the reference point and divided by the scale.
                // With scale 1 for fragments, only the shift changes the values. The split and
                // dimension lists are refilled only by 6, so only 6 shifts them.
                for (int k = 0; k < liPolKrawGorna.Count; k++)
                {
                    void_pt_1 = new PointF();
                    void_pt_1.X = liPolKrawGorna[k].X - void_pt.X;
                    void_pt_1.X = void_pt_1.X / scale_szuk;
                    void_pt_1.Y = liPolKrawGorna[k].Y - void_pt.Y;
                    void_pt_1.Y = void_pt_1.Y / scale_szuk;

                    liPolKrawGorna[k] = void_pt_1;
                }

                for (int k = 0; k < liPolKrawDolna.Count; k++)
                {
                    void_pt_1 = new PointF();
                    void_pt_1.X = liPolKrawDolna[k].X - void_pt.X;
                    void_pt_1.X = void_pt_1.X / scale_szuk;
                    void_pt_1.Y = liPolKrawDolna[k].Y - void_pt.Y;
                    void_pt_1.Y = void_pt_1.Y / scale_szuk;

                    liPolKrawDolna[k] = void_pt_1;
                }

                for (int k = 0; k < liPolStopnie.Count; k++)
                {
                    void_rect = new RectangleF();
                    void_rect.X = liPolStopnie[k].X - void_pt.X;
                    void_rect.X = void_rect.X / scale_szuk;
                    void_rect.Y = liPolStopnie[k].Y - void_pt.Y;
                    void_rect.Y = void_rect.Y / scale_szuk;
                    // Widths and heights are only divided by the scale, because shifting does not
                    // change a size.
                    void_rect.Width = liPolStopnie[k].Width / scale_szuk;
                    void_rect.Height = liPolStopnie[k].Height / scale_szuk;

                    liPolStopnie[k] = void_rect;
                }
                for (int k = 0; k < liPolPodstopnie.Count; k++)
                {
                    void_rect = new RectangleF();
                    void_rect.X = liPolPodstopnie[k].X - void_pt.X;
                    void_rect.X = void_rect.X / scale_szuk;
                    void_rect.Y = liPolPodstopnie[k].Y - void_pt.Y;
                    void_rect.Y = void_rect.Y / scale_szuk;
                    void_rect.Width = liPolPodstopnie[k].Width / scale_szuk;
                    void_rect.Height = liPolPodstopnie[k].Height / scale_szuk;

                    liPolPodstopnie[k] = void_rect;
                }

                // The mode test in the loop condition keeps these loops from running for pieces 0
                // to 2.
                for (int k = 0; indexFragmPol == 6 && k < liPol_KrawPionowa.Count; k++)
                {
                    void_pt_1 = new PointF();
                    void_pt_1.X = liPol_KrawPionowa[k].X - void_pt.X;
                    void_pt_1.X = void_pt_1.X / scale_szuk;
                    void_pt_1.Y = liPol_KrawPionowa[k].Y - void_pt.Y;
                    void_pt_1.Y = void_pt_1.Y / scale_szuk;

                    liPol_KrawPionowa[k] = void_pt_1;
                }

                for (int k = 0; indexFragmPol == 6 && k < liPol_DimPtsGorne.Count; k++)
                {
                    void_pt_1 = new PointF();
                    void_pt_1.X = liPol_DimPtsGorne[k].X - void_pt.X;
                    void_pt_1.X = void_pt_1.X / scale_szuk;
                    void_pt_1.Y = liPol_DimPtsGorne[k].Y - void_pt.Y;
                    void_pt_1.Y = void_pt_1.Y / scale_szuk;

                    liPol_DimPtsGorne[k] = void_pt_1;
                }

                for (int k = 0; indexFragmPol == 6 && k < liPol_DimPtsDolne.Count; k++)
                {
                    void_pt_1 = new PointF();
                    void_pt_1.X = liPol_DimPtsDolne[k].X - void_pt.X;
                    void_pt_1.X = void_pt_1.X / scale_szuk;
                    void_pt_1.Y = liPol_DimPtsDolne[k].Y - void_pt.Y;
                    void_pt_1.Y = void_pt_1.Y / scale_szuk;

                    liPol_DimPtsDolne[k] = void_pt_1;
                }
            }

            #endregion

            #endregion

            #endregion

            #endregion

            #region Zastosuj powyzsze dane - rysuj obrys boku, stopnie, podstopnice itp

            // Drawing happens only in mode -1; fragment modes return after filling the lists.
            if (indexFragmPol == -1)
            {
                #region Rozpocznij rysowanie obrysow policzkow

                RectangleF rect_0 = new RectangleF(startDrawing.X, startDrawing.Y, pom_szerokosc_obrysu * scale_szuk, pom_wysokosc_obrysu * scale_szuk);

                // The coordinate setup and mirroring are applied again, in the same order as at
                // the start, before the dimension helper is created on g.
                UstawUkladWspolrz(c, g);
                // 1. Poprawa UKłądu Wspólrzędnych (Ustawienie kierunku osi X i Y)
                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    g.TranslateTransform(MaxWidth, 0);
                    g.ScaleTransform(-1, 1);
                }

                // The dimension helper takes the flight direction and stair type, and the scale is
                // set through s.
                LiniaWym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);

                LiniaWym.IloscMiejscPoPrzecinku = 2;
                LiniaWym.s = scale_szuk;
                LiniaWym.PominPionowe = false;
                LiniaWym.PominPoziome = false;
                LiniaWym.IloscMiejscPoPrzecinku = 1;

                // One dimension per consecutive pair of upper points, with the bounding box
                // anchored at the later point and sized by the absolute differences; these are
                // drawn along the top edge.
                for (int i = 1; i < lcUp_szuk1.Count; i++)
                {
                    void_pt_1 = new PointF();
                    void_pt_2 = new PointF();

                    void_pt_1 = lcUp_szuk1[i];
                    void_pt_2 = lcUp_szuk1[i - 1];

                    void_rect_2 = new RectangleF();

                    void_rect_2 = new RectangleF(void_pt_1.X, void_pt_1.Y, (float)Math.Abs(void_pt_2.X - void_pt_1.X), (float)Math.Abs(void_pt_2.Y - void_pt_1.Y));

                    LiniaWym.RysujWgBBox2(lcUp_szuk1[i], lcUp_szuk1[i - 1], scale_szuk, void_rect_2, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                // The same per-step dimensions for the tread corners, drawn along the bottom edge.
                for (int i = 1; i < lcDown_szuk1.Count; i++)
                {
                    void_pt_1 = new PointF();
                    void_pt_2 = new PointF();

                    void_pt_1 = lcDown_szuk1[i];
                    void_pt_2 = lcDown_szuk1[i - 1];

                    void_rect_2 = new RectangleF();

                    void_rect_2 = new RectangleF(void_pt_1.X, void_pt_1.Y, (float)Math.Abs(void_pt_2.X - void_pt_1.X), (float)Math.Abs(void_pt_2.Y - void_pt_1.Y));

                    LiniaWym.RysujWgBBox2(lcDown_szuk1[i], lcDown_szuk1[i - 1], scale_szuk, void_rect_2, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                }


                rect_0 = new RectangleF(startDrawing.X, startDrawing.Y, pom_szerokosc_obrysu * scale_szuk, pom_wysokosc_obrysu * scale_szuk);
                // Overall dimensions along the bottom, with two decimals: from the chain end to
                // the winder split, between the splits, from the landing split to the right
                // corner, and the full length with a final argument of 1. The outline height is
                // dimensioned on the left edge.
                LiniaWym.IloscMiejscPoPrzecinku = 2;
                LiniaWym.RysujWgBBox2(lcDown_szuk1[lcDown_szuk1.Count - 1], void_pt_szuk, scale_szuk, rect_0, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                LiniaWym.RysujWgBBox2(void_pt_szuk, void_pt_szuk_max, scale_szuk, rect_0, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                LiniaWym.RysujWgBBox2(void_pt_szuk_max, maxPt, scale_szuk, rect_0, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                LiniaWym.RysujWgBBox2(lcDown_szuk1[lcDown_szuk1.Count - 1], maxPt, scale_szuk, rect_0, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                LiniaWym.RysujWgBBox2(maxPt, new PointF(startDrawing.X, startDrawing.Y), scale_szuk, rect_0, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // In curved mode the edges are smoothed through their points with the configured
                // tensions; otherwise they are drawn as straight segments.
                if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                    // DrawCurve needs at least two points, so a shorter list is skipped.
                    if (lcUp_szuk2.Count > 1)
                    {
                        g.DrawCurve(PenPodglad_Stopnie, lcUp_szuk2.ToArray(), CurveTension_KrawGornaPol);

                    }
                    if (lcDown_szuk2.Count > 1)
                    {
                        g.DrawCurve(PenPodglad_Stopnie, lcDown_szuk2.ToArray(), CurveTension_KrawDolnaPol);
                    }
                }
                else
                {
                    for (int i = 0; i < lcUp_szuk2.Count - 1; i++)
                    {
                        g.DrawLine(PenPodglad_Stopnie, lcUp_szuk2[i], lcUp_szuk2[i + 1]);
                    }
                    for (int i = 0; i < lcDown_szuk2.Count - 1; i++)
                    {
                        g.DrawLine(PenPodglad_Stopnie, lcDown_szuk2[i], lcDown_szuk2[i + 1]);
                    }
                }


                //Dopisane w dniu 30 09 2020 aby załatwic problem z brakiem łączenia sie policzków wyżej i nizej a łączył tylko górę
                g.DrawLine(PenPodglad_Stopnie, lcEntShpDown[0], lcDown_szuk2[0]);
                // Joins the bottom-right corner to the start of both edges, closing the right end
                // of the stringer.
                g.DrawLine(PenPodglad_Stopnie, lcEntShpDown[0], lcUp_szuk2[0]);

                //Bugfixing rysowania krawedzi od stronyspulewych
                g.DrawLine(PenPodglad_Stopnie, startDrawing, lcUp_szuk2[lcUp_szuk2.Count - 1]);
                // Joins the top-left corner to the end of both edges, closing the left end.
                g.DrawLine(PenPodglad_Stopnie, startDrawing, lcDown_szuk2[lcDown_szuk2.Count - 1]);


                // Dashed pen: 4 units drawn, then 4 units blank.
                Pen PenSt = new Pen(Podglad.KolorUzytk.Stopnie);
                float[] dashValues = { 4, 4 };

                PenSt.DashPattern = dashValues;

                // The two split lines are drawn from the base to the top of the outline at the
                // landing split and the winder split.
                g.DrawLine(PenSt, new PointF(void_pt_szuk_max.X, lcEntShpDown[0].Y), new PointF(void_pt_szuk_max.X, startDrawing.Y));
                g.DrawLine(PenSt, new PointF(void_pt_szuk.X, lcEntShpDown[0].Y), new PointF(void_pt_szuk.X, startDrawing.Y));

                #endregion
            }

            #endregion

            // Drawing mode returns the same size pair as the early exit and the fragment modes.
            return dstSize_szuk;
        }
        #endregion
        #endregion
    }
}
