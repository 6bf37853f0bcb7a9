/*
 * Draws the unfolded side board of a stair run that turns through a Zabieg2D and a Spocznik2D, or
 * fills the liPol lists with part of that geometry. The method first fits a scale s to the client
 * rectangle, then walks from the bottom-right corner of the drawing box leftwards and upwards
 * through four groups of steps. Each step adds a rectangle and one point to an upper chain and a
 * lower chain. Offset lines through the step centres are intersected to give the upper and lower
 * edges of the board. With indexFragmPol == -1 it draws everything with dimension lines; otherwise
 * it draws nothing and stores unscaled geometry, relative to an origin, in the class's liPol
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;

using GarbeLor;
using RaldeRio;
using RaldeRio.Cad2d;

namespace SP_Data
{
    public partial class Schody_C : GarbeLor.Schody2D, ISerializable
    {
        /// <summary>
        /// Every path returns the two sizes from GetDrawingSize_RozwWewnPoliczka_ZabSpocz
        /// unchanged; the geometry goes either to g or into the liPol lists. indexFragmPol -1 means
        /// a full drawing. 0, 1 and 2 select the part right of ptZabiegDolny, between the two split
        /// lines, or left of ptSpoczGor_tmp. 6 stores the whole outline together with its dimension
        /// points.
        /// </summary>
        protected SizeF[] RysujRozwWewnPoliczka_ZabSpocz_v1
          (Rectangle c, Graphics g, int indexFragmPol)
        {
          SizeF[] rozmiar = new SizeF[2];
          // xp and yp are the usable drawing width and height, with a 2-unit margin. Outside print
          // mode the preview toolbar height is also taken off the height.
          int xp = c.Width - 2;
          int yp;
          if (TrybRysowania == enTrybRysowania.Print)
            yp = c.Height - 2;
          else
            yp = c.Height - PreviewFormToolbarHeight - 2;
          UstawUkladWspolrz(c, g);

          // Mirrors the drawing across the vertical line x = xp/2: after translating by xp and
          // scaling X by -1, a point at x lands at xp - x. Everything below can then be computed
          // for one turning direction only.
          if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
          {
            g.TranslateTransform(xp, 0);
            g.ScaleTransform(-1, 1);
          }

          //Policzek lewy
          int pl = 1;
          // Fixed indices: the turn comes from Zabiegi[1], the upper group from Spoczniki[3], and
          // the board data from PoliczkiCollection[1]. Step sizes come from Biegi[0]. These
          // collections must hold entries of the cast types at those positions.
          int zab = 1;
          int zabGora = 3;

          int ilStopniPrzed = ((Zabieg2D)(Zabiegi[zab])).LiczbaStopniPrzed;
          int ilStopniZab =
            ((Zabieg2D)(Zabiegi[zab])).LiczbaStopniZabiegowych;
          int ilStopniZa = ((Zabieg2D)(Zabiegi[zab])).LiczbaStopniZa;

          int ilStopniZab_Gora =
            ((Spocznik2D)(Spoczniki[zabGora])).LiczbaStopniZa;
          float sz_dod_przed_Zab_Gora =
            ((Spocznik2D)(Spoczniki[zabGora])).SzerDodatkowaPrzed;
          float sz_dod_za_Zab_Gora =
            ((Spocznik2D)(Spoczniki[zabGora])).SzerDodatkowaZa;

          float wysBiegu = ((Bieg2D)this.Biegi[0]).Wysokosc;
          float wysStopnia = ((Bieg2D)this.Biegi[0]).Stopien.Wysokosc;
          float szerStopnia = ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc;
          float szerPlusStopnia = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

          float wystepDolnyPlyty = Policzki.PoliczkiCollection[pl].WystepDolny;
          float infoPodstawa = Policzki.PoliczkiCollection[pl].Info_Podstawa;
          float plytaWystepGoraSil =
            Policzki.PoliczkiCollection[pl].OdstepPionStopKrawGorna;
          float plytaWysPion = Policzki.PoliczkiCollection[pl].WysokoscPion;
          float plytaWys = Policzki.PoliczkiCollection[pl].Wysokosc;
          float minWysakiStykuStropowego =
            Policzki.PoliczkiCollection[pl].MinWysStykuStropowego;

          float grubStopnicy = ((Bieg2D)this.Biegi[0]).Stopien.GruboscStopnicy;
          float stopienNosek = ((Bieg2D)this.Biegi[0]).Stopien.Nosek;
          float podstopnieGrubosc =
            ((Bieg2D)this.Biegi[0]).Stopien.GruboscPodstopnicy;

          float policzekGrubosc = Policzki.PoliczkiCollection[pl].Grubosc;

          float wysokoscPlytyDolnej =
            Policzki.PoliczkiCollection[pl].Info_OdstUkosnyStopKrawDolna;
          float plytaKat = Policzki.PoliczkiCollection[pl].Info_KatPoliczka;
          // Vertical drop used to place each lower-chain point below the underside of its step:
          // wysokoscPlytyDolnej * sin(90° - plytaKat), which equals wysokoscPlytyDolnej *
          // cos(plytaKat). For example, 100 at 30° gives 100 * 0.866 = 86.6.
          float przesPodstopnie = wysokoscPlytyDolnej *
            (float)(Math.Sin((double)((90 - plytaKat) * Math.PI / 180)));

          float odlZbiegu =
            ((Zabieg2D)this.Zabiegi[zab]).InfoOdstepDoPunktuZbiegu;

          PointF ptInts_c2dLib = new PointF();
          PointF ptInts_c2dLib2 = new PointF();

          c2dLine line_c2dLib = new c2dLine();
          c2dLine line_c2dLib2 = new c2dLine();

          Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);

          RectangleF rectangleStopien;
          cLiniaWymiarowa liniaWymiarowa;
          RectangleF bbox;
          bbox = new RectangleF();
          RectangleF bboxsilnia;
          bboxsilnia = new RectangleF();

          Boolean isPodstopnica = ((Bieg2D)this.Biegi[0]).Stopien.IsPodstopnica;
          float esClose = 0;

          List<RectangleF> liStopnie = new List<RectangleF>();
          List<RectangleF> liPodstopnie = new List<RectangleF>();

          // rozmiar[0] is the unscaled extent of the drawing and rozmiar[1] the extra room
          // reserved around it. The step layout below must fit inside rozmiar[0], because the clip
          // and the edge clamping use that box.
          rozmiar = GetDrawingSize_RozwWewnPoliczka_ZabSpocz(zab, zabGora);

          float widthToFit = rozmiar[0].Width;
          float heightToFit = rozmiar[0].Height;
          int widthNext = (int)rozmiar[1].Width;
          int heightNext = (int)rozmiar[1].Height;

          // Takes the smaller of the two axis factors so that the whole drawing fits. With xp 800,
          // widthNext 100 and widthToFit 350, factorX = 2. With yp 600, heightNext 100 and
          // heightToFit 500, factorY = 1. So s = 1.
          float factorX = ((float)xp - widthNext) / widthToFit;
          float factorY = ((float)yp - heightNext) / heightToFit;

          float s;
          if (factorX < factorY)
            s = factorX;
          else
            s = factorY;

          // User zoom is applied first and the result is clamped to MIN_S..MAX_S. In print mode
          // with a fixed-scale setting, WspSkalowania replaces the fitted value entirely.
          s *= (float)ZoomFactor;
          s = s < MIN_S ? MIN_S : s;
          s = s > MAX_S ? MAX_S : s;
          if (TrybRysowania == enTrybRysowania.Print
              && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali
              == enTrybSkaliWydruku.Skala)
            s = WspSkalowania;
          // The preview scale is published before fragment mode forces s to 1. Fragment lists
          // therefore come out in drawing units, while the preview still reports the fitted scale.
          Podglad.WspSkaliPodgladu = s;
          if (indexFragmPol != -1)
            s = 1;
          // Centres the scaled box in the usable area: with xp 800, widthToFit 350 and s 1, X =
          // (800 - 350) / 2 = 225. The same point is published as the block insertion point.
          PointF ptInsert = new PointF((xp - widthToFit * s) / 2,
            (yp - heightToFit * s) / 2);
          Podglad.ptBlockInsertionPoint.X = ptInsert.X;
          Podglad.ptBlockInsertionPoint.Y = ptInsert.Y;

          // For positive s this reduces to widthToFit <= policzekGrubosc + 5. For example, a
          // thickness of 40 needs a width above 45. In that case nothing is drawn and no clip is
          // set.
          if ((widthToFit * s) <= (policzekGrubosc * s) + (5 * s))
            return rozmiar;

          /////////////////////
          //Maska
          /////////////////////
          RectangleF maska1;
          // The clip is 1 unit larger than the box on every side, so strokes that lie exactly on
          // the box border are still drawn.
          maska1 = new RectangleF();
          maska1.X = ptInsert.X - 1;
          maska1.Y = ptInsert.Y - 1;
          maska1.Width = (widthToFit * s) + 2;
          maska1.Height = (heightToFit * s) + 2;
          g.SetClip(maska1);

          PointF ptPrzedwiniecie;
          ptPrzedwiniecie = new PointF();
          List<PointF> ptPrzedwniecia = new List<PointF>();
          ptPrzedwiniecie = new PointF();
          ptPrzedwiniecie.X = ptInsert.X + (widthToFit * s);
          ptPrzedwiniecie.Y = ptInsert.Y + (heightToFit * s);
          // ptPrzedwniecia[0] is the box corner opposite ptInsert. All four step groups, the split
          // lines and the edge clamping are measured from it.
          ptPrzedwniecia.Insert(0, ptPrzedwiniecie);

          List<PointF> ptsGoraBegin = new List<PointF>();
          List<PointF> ptsDolBegin = new List<PointF>();

          /////////////////////
          //Zabieg Dolny
          /////////////////////
          List<PointF> ptStopnieDolneKraw = new List<PointF>();
          List<PointF> ptStopnieDolne = new List<PointF>();

          // ybottom carries the running height across all four step loops; each step moves it by
          // wysStopnia * s. The loops must therefore run in this order for the steps to stack.
          float ybottom = ptPrzedwniecia[0].Y - (plytaWystepGoraSil * s);

          // First group: ilStopniPrzed steps. Each upper point starts wystepDolnyPlyty in from the
          // corner and moves one szerStopnia further left per step.
          for (int i = 0; i < ilStopniPrzed; i++)
          {
            ptPrzedwiniecie = new PointF();
            ptPrzedwiniecie.X = ptPrzedwniecia[0].X
              - (wystepDolnyPlyty * s) - (i * szerStopnia * s);
            ptPrzedwiniecie.Y = ybottom - (wysStopnia * s);
            ybottom = ptPrzedwiniecie.Y;
            ptStopnieDolne.Add(ptPrzedwiniecie);

            // The rectangle extends left from the upper point by the full step width szerStopnia +
            // szerPlusStopnia. It sits plytaWystepGoraSil below that point and is grubStopnicy
            // high.
            bbox.X = (ptPrzedwiniecie.X - (szerStopnia * s) - (szerPlusStopnia * s));
            bbox.Y = ptPrzedwiniecie.Y + (plytaWystepGoraSil * s);
            bbox.Width = (szerStopnia * s) + (szerPlusStopnia * s);
            bbox.Height = grubStopnicy * s;
            if (indexFragmPol == -1) g.DrawRectangle(pen, bbox.X, bbox.Y, bbox.Width, bbox.Height);
            liStopnie.Add(bbox);

            ptPrzedwiniecie = new PointF();
            ptPrzedwiniecie.X = bbox.X;
            // The lower-chain point is the rectangle's left end, dropped by the rectangle height
            // plus przesPodstopnie. The midpoint calculation later relies on exactly this offset.
            ptPrzedwiniecie.Y = bbox.Y + (grubStopnicy * s) + przesPodstopnie * s;
            ptStopnieDolneKraw.Add(ptPrzedwiniecie);

            if (isPodstopnica)
            {
              // bbox.X plus the full width is the upper point's X. The vertical rectangle
              // therefore ends stopienNosek behind that point and is podstopnieGrubosc wide,
              // filling the height between two steps.
              bboxsilnia.X = bbox.X + (szerStopnia * s) + (szerPlusStopnia * s)
                - (stopienNosek * s) - (podstopnieGrubosc * s);
              bboxsilnia.Y = bbox.Y + (grubStopnicy * s);
              bboxsilnia.Width = (podstopnieGrubosc * s);
              bboxsilnia.Height = (wysStopnia * s) - (grubStopnicy * s);
              if (indexFragmPol == -1) g.DrawRectangle(pen, bboxsilnia.X, bboxsilnia.Y, bboxsilnia.Width,bboxsilnia.Height);
              liPodstopnie.Add(bboxsilnia);
            }
          }
          ///////////////
          //Zabieg gorny
          ///////////////
          List<PointF> ptStopnieGorneKraw = new List<PointF>();
          List<PointF> ptStopnieGorne = new List<PointF>();
          PointF ptZabiegDolny = new PointF();
          // Start of the turn, left of the first group. For example, with s 1, a corner X of 2000,
          // wystepDolnyPlyty 30, three steps of 260 and odlZbiegu 150: 2000 - 30 - 780 - 150 =
          // 1040. It later serves as a split line and is drawn dashed.
          ptZabiegDolny.X = ptPrzedwniecia[0].X - (wystepDolnyPlyty * s)
            - (ilStopniPrzed * szerStopnia * s) - (odlZbiegu * s);
          ptZabiegDolny.Y = ptPrzedwniecia[0].Y;

          Punkt ptDlugWcieciaWewn2 = new Punkt();
          float dlugWcieciaWewn2 = 0;
          List<StopienInfo> stopnieZabInfo = new List<StopienInfo>();
          // The turn geometry is computed around the origin 0,0 and then shifted onto
          // ptZabiegDolny below. Distances are subtracted from its X because the run moves
          // leftwards.
          stopnieZabInfo =
            ((Zabieg2D)(Zabiegi[zab])).ObliczWspStopniFull_ZabiegDolny
            (((Zabieg2D)(Zabiegi[zab])).StopnieZabInfo, 0, 0,
            szerPlusStopnia, TypSchodow);
          int indexNumStopniaPoprz = -1;
          // Only the first entry of each run of equal NumStopnia is used, so each step in the turn
          // adds one rectangle and one point to each chain.
          foreach (StopienInfo stopien2 in stopnieZabInfo)
          {
            if (indexNumStopniaPoprz != stopien2.NumStopnia)
            {
              stopien2.ObliczDlugWciec_ZabiegDolny(0, 0);
              ptDlugWcieciaWewn2 = stopien2.Wspolrzedne[0];
              ptPrzedwiniecie = new PointF();
              // The offset along the run is taken from the point's Y when Y, rounded to one
              // decimal, is not zero; otherwise X is used. Any |Y| below 0.05 counts as zero.
              if (Math.Round(ptDlugWcieciaWewn2.Y, 1) != 0)
                ptPrzedwiniecie.X =
                  ptZabiegDolny.X - (float)(ptDlugWcieciaWewn2.Y * s);
              else
                ptPrzedwiniecie.X =
                  ptZabiegDolny.X - (float)(ptDlugWcieciaWewn2.X * s);
              ptPrzedwiniecie.Y = ybottom - (wysStopnia * s);
              ybottom = ptPrzedwiniecie.Y;
              dlugWcieciaWewn2 = stopien2.DlugWcieciaWewn;
              // When a step has six coordinates, its width is the sum of both lengths
              // DlugWcieciaWewn and DlugWcieciaWewn2. Otherwise it is DlugWcieciaWewn alone.
              dlugWcieciaWewn2 = stopien2.Wspolrzedne.Count == 6
                ? dlugWcieciaWewn2 + stopien2.DlugWcieciaWewn2
                : dlugWcieciaWewn2;
              ptStopnieGorne.Add(ptPrzedwiniecie);
              bbox.X = ptPrzedwiniecie.X - (dlugWcieciaWewn2 * s);
              bbox.Y = ptPrzedwiniecie.Y + (plytaWystepGoraSil * s);
              bbox.Width = dlugWcieciaWewn2 * s;
              bbox.Height = grubStopnicy * s;
              if (indexFragmPol == -1) g.DrawRectangle(pen, bbox.X, bbox.Y, bbox.Width,
                bbox.Height);
              liStopnie.Add(bbox);

              ptPrzedwiniecie = new PointF();
              ptPrzedwiniecie.X = bbox.X;
              ptPrzedwiniecie.Y = bbox.Y + (grubStopnicy * s) + przesPodstopnie * s;
              ptStopnieGorneKraw.Add(ptPrzedwiniecie);

              // Looks up the matching vertical-piece entry by NumStopnia and uses only the first
              // match. When isPodstopnica is false, the loop stops at that match without drawing
              // anything.
              foreach (StopienInfo stopien3 in
                ((Zabieg2D)(Zabiegi[zab])).PodstopnieInfo)
              {
                if (stopien3.NumStopnia == stopien2.NumStopnia)
                {
                  List<Punkt> wspSilnia = stopien3.Wspolrzedne;
                  if (!isPodstopnica
                  )
                    break;
                  Punkt pt1 = wspSilnia[1];
                  Punkt pt2 = wspSilnia[0];
                  PointF pt_XY1 = new PointF();
                  PointF pt_XY2 = new PointF();
                  // Applies the same Y-or-X rule as for the step itself. The width uses Abs, so
                  // the order of the two points does not matter.
                  if (Math.Round(pt1.Y, 1) != 0)
                  {
                    pt_XY1.X = ptZabiegDolny.X - (float)(pt1.Y * s);
                    pt_XY2.X = ptZabiegDolny.X - (float)(pt2.Y * s);
                  }
                  else
                  {
                    pt_XY1.X = ptZabiegDolny.X - (float)(pt1.X * s);
                    pt_XY2.X = ptZabiegDolny.X - (float)(pt2.X * s);
                  }
                  bboxsilnia.X = pt_XY1.X;
                  bboxsilnia.Y = bbox.Y + (grubStopnicy * s);
                  bboxsilnia.Width = (float)Math.Abs(pt_XY2.X - pt_XY1.X);
                  bboxsilnia.Height = (wysStopnia * s) - (grubStopnicy * s);
                  if (indexFragmPol == -1) g.DrawRectangle(pen, bboxsilnia.X, bboxsilnia.Y,
                    bboxsilnia.Width, bboxsilnia.Height);
                  liPodstopnie.Add(bboxsilnia);
                  break;//tymczasowo
                }
              }
              indexNumStopniaPoprz = stopien2.NumStopnia;
            }
          }
          ////////////////
          //Zabieg Dolny

          List<PointF> ptStopnieDGor = new List<PointF>();
          List<PointF> ptStopnieDDol = new List<PointF>();

          {
            // Third group: ilStopniZa steps, starting odlZbiegu left of ptZabiegDolny and spaced
            // by szerStopnia, like the first group.
            for (int i = 0; i < ilStopniZa; i++)
            {
              ptPrzedwiniecie = new PointF();
              ptPrzedwiniecie.X = ptZabiegDolny.X - odlZbiegu * s
                - i * szerStopnia * s;
              ptPrzedwiniecie.Y = ybottom - wysStopnia * s;
              ybottom = ptPrzedwiniecie.Y;
              ptStopnieDDol.Add(ptPrzedwiniecie);

              bbox.X = ptPrzedwiniecie.X - (szerStopnia * s) - (szerPlusStopnia * s);
              bbox.Y = ptPrzedwiniecie.Y + (plytaWystepGoraSil * s);
              bbox.Width = (szerStopnia * s) + (szerPlusStopnia * s);
              bbox.Height = grubStopnicy * s;
              // Every step except the last is drawn at normal width. The last one is replaced by a
              // wider rectangle that reaches into the Spocznik2D.
              if (i != ilStopniZa - 1)
              {
                if (indexFragmPol == -1) g.DrawRectangle(pen, bbox.X, bbox.Y, bbox.Width, bbox.Height);
                liStopnie.Add(bbox);

                ptPrzedwiniecie = new PointF();
                ptPrzedwiniecie.X = bbox.X;
                ptPrzedwiniecie.Y = bbox.Y + (grubStopnicy * s) + przesPodstopnie * s;
                ptStopnieDGor.Add(ptPrzedwiniecie);
              }
              if (i == ilStopniZa - 1)
              {
                // In this branch ptPrzedwiniecie still holds the current upper point, because the
                // branch above did not run. The wide rectangle ends at that point and spans
                // sz_dod_przed + sz_dod_za + szerPlusStopnia to its left.
                bboxsilnia.X = ptPrzedwiniecie.X
                  - sz_dod_przed_Zab_Gora * s - sz_dod_za_Zab_Gora * s - szerPlusStopnia * s;
                bboxsilnia.Y = ptPrzedwiniecie.Y + (plytaWystepGoraSil * s);
                bboxsilnia.Width = (szerPlusStopnia * s)
                  + (sz_dod_przed_Zab_Gora * s) + (sz_dod_za_Zab_Gora * s);
                bboxsilnia.Height = grubStopnicy * s;
                if (indexFragmPol == -1) g.DrawRectangle(pen, bboxsilnia.X, bboxsilnia.Y,
                  bboxsilnia.Width, bboxsilnia.Height);
                liStopnie.Add(bboxsilnia);

                ptPrzedwiniecie = new PointF();
                ptPrzedwiniecie.X = bboxsilnia.X;
                ptPrzedwiniecie.Y = bboxsilnia.Y + (grubStopnicy * s) + przesPodstopnie * s;
                ptStopnieDGor.Add(ptPrzedwiniecie);
              }

              // The vertical piece always uses the normal-width bbox, so for the last step it sits
              // behind the upper point rather than against the wide rectangle.
              if (isPodstopnica)
              {
                bbox.X = bbox.X + (szerStopnia * s) + (szerPlusStopnia * s)
                  - (stopienNosek * s) - (podstopnieGrubosc * s);
                bbox.Y = bbox.Y + (grubStopnicy * s);
                bbox.Width = (podstopnieGrubosc * s);
                bbox.Height = (wysStopnia * s) - (grubStopnicy * s);
                if (indexFragmPol == -1) g.DrawRectangle(pen, bbox.X, bbox.Y, bbox.Width, bbox.Height);
                liPodstopnie.Add(bbox);
              }
            }
            ////////////////
            //Spoczynek Gorny
            ////////////////
            List<PointF> ptSpoczGorKraw = new List<PointF>();
            List<PointF> ptSpoczGor = new List<PointF>();

            PointF ptSpoczGor_tmp = new PointF();
            // ptSpoczGor_tmp is the last third-group upper point moved left by
            // sz_dod_przed_Zab_Gora. It is the second split line and the origin of the fourth
            // group.
            ptSpoczGor_tmp.X = ptZabiegDolny.X - odlZbiegu * s - (ilStopniZa - 1) * szerStopnia * s
              - sz_dod_przed_Zab_Gora * s;
            ptSpoczGor_tmp.Y = ptPrzedwniecia[0].Y;
            {
              // Fourth group: ilStopniZab_Gora steps. They start a further sz_dod_za_Zab_Gora
              // left, so the wide rectangle above fills exactly the gap to the first of them.
              for (int i = 0; i < ilStopniZab_Gora; i++)
              {
                ptPrzedwiniecie = new PointF();
                ptPrzedwiniecie.X = ptSpoczGor_tmp.X - sz_dod_za_Zab_Gora * s
                  - i * szerStopnia * s;
                ptPrzedwiniecie.Y = ybottom - wysStopnia * s;
                ybottom = ptPrzedwiniecie.Y;
                ptSpoczGor.Add(ptPrzedwiniecie);

                bbox.X = ptPrzedwiniecie.X - (szerStopnia * s) - (szerPlusStopnia * s);
                bbox.Y = ptPrzedwiniecie.Y + (plytaWystepGoraSil * s);
                bbox.Width = (szerStopnia * s) + (szerPlusStopnia * s);
                bbox.Height = grubStopnicy * s;
                if (indexFragmPol == -1) g.DrawRectangle(pen, bbox.X, bbox.Y, bbox.Width, bbox.Height);
                liStopnie.Add(bbox);

                ptPrzedwiniecie = new PointF();
                ptPrzedwiniecie.X = bbox.X;
                ptPrzedwiniecie.Y = bbox.Y + (grubStopnicy * s) + przesPodstopnie * s;
                ptSpoczGorKraw.Add(ptPrzedwiniecie);

                if (isPodstopnica)
                {
                  bbox.X = bbox.X + (szerStopnia * s) + (szerPlusStopnia * s)
                    - (stopienNosek * s) - (podstopnieGrubosc * s);
                  bbox.Y = bbox.Y + (grubStopnicy * s);
                  bbox.Width = (podstopnieGrubosc * s);
                  bbox.Height = (wysStopnia * s) - grubStopnicy * s;
                  if (indexFragmPol == -1) g.DrawRectangle(pen, bbox.X, bbox.Y, bbox.Width, bbox.Height);
                  liPodstopnie.Add(bbox);
                }
              }
              // A short vertical stroke at the box's left edge, covering the step thickness at the
              // top.
              if (indexFragmPol == -1) g.DrawLine(pen, new PointF(ptInsert.X, ptInsert.Y
                + (plytaWystepGoraSil * s)),
                new PointF(ptInsert.X, ptInsert.Y + (plytaWystepGoraSil * s)
                + (grubStopnicy * s)));
              ////////////////
              //Poligon
              ////////////////
              List<PointF> ptsGoraRozw;
              ptsGoraRozw = new List<PointF>();
              // Every step added one point to both chains, so ptsGoraRozw ends up exactly one
              // longer than ptsDolRozw, because of the trailing ptInsert. The midpoint loop
              // depends on this. Turn points are included only when ilStopniZab > 2, and then in
              // both chains.
              foreach (PointF item_i in ptStopnieDolne) ptsGoraRozw.Add(item_i);

              if (ilStopniZab > 2){ foreach (PointF item_i in ptStopnieGorne) ptsGoraRozw.Add(item_i);
              }
              foreach (PointF item_i in ptStopnieDDol) ptsGoraRozw.Add(item_i);
              foreach (PointF item_i in ptSpoczGor) ptsGoraRozw.Add(item_i);
              ptsGoraRozw.Add(ptInsert);

              List<PointF> ptsDolRozw;
              ptsDolRozw = new List<PointF>();
              foreach (PointF item_i in ptStopnieDolneKraw) ptsDolRozw.Add(item_i);
              if (ilStopniZab > 2){
                foreach (PointF item_i in ptStopnieGorneKraw) ptsDolRozw.Add(item_i);
              }
              foreach (PointF item_i in ptStopnieDGor) ptsDolRozw.Add(item_i);
              foreach (PointF item_i in ptSpoczGorKraw) ptsDolRozw.Add(item_i);

              // If the last lower point lies left of the box, rounded to one decimal, it is
              // replaced by a point on the box's left edge at the height of the point before it.
              // This needs at least two lower points.
              if (Math.Round(ptsDolRozw[ptsDolRozw.Count - 1].X, 1) < Math.Round(ptInsert.X, 1))
              {
                ptPrzedwiniecie = new PointF();
                ptPrzedwiniecie.X = ptInsert.X;
                ptPrzedwiniecie.Y = ptsDolRozw[ptsDolRozw.Count - 2].Y;
                ptsDolRozw.RemoveAt(ptsDolRozw.Count - 1);
                ptsDolRozw.Add(ptPrzedwiniecie);
              }

              PointF minPt;
              PointF maxPt;

              List<c2dLine> ptKrowendzieGorne = new List<c2dLine>();
              List<c2dLine> ptKrowendzieDolne = new List<c2dLine>();

              minPt = ptInsert;
              maxPt = ptPrzedwniecia[0];

              {
                List<PointF> ptMid1 = new List<PointF>();
                // Each midpoint is the centre of a step rectangle. X lies halfway between its two
                // ends. The lower point minus przesPodstopnie is the underside, so Y = upper Y +
                // plytaWystepGoraSil*s + grubStopnicy*s/2.
                for (int i = 0; i < ptsGoraRozw.Count - 1; i++)
                {
                  ptPrzedwiniecie = new PointF();
                  ptPrzedwiniecie.X = ptsDolRozw[i].X + ((ptsGoraRozw[i].X
                    - ptsDolRozw[i].X) / 2);
                  ptPrzedwiniecie.Y = ptsGoraRozw[i].Y + (plytaWystepGoraSil * s)
                    + (((ptsDolRozw[i].Y - (przesPodstopnie * s))
                    - (ptsGoraRozw[i].Y + (plytaWystepGoraSil * s))) / 2);
                  ptMid1.Add(ptPrzedwiniecie);
                }
                // refPt_pono is one step's centre in unscaled coordinates, and schody_linia is a
                // line with the step's rise over its run. The perpendicular distance between them
                // gives how far the upper edge lies from the line through the centres.
                PointF refPt_pono = new PointF((szerStopnia + szerPlusStopnia) / 2, (grubStopnicy / 2) + plytaWystepGoraSil);

                c2dLine schody_linia = new c2dLine(new PointF(0, 0), new PointF
                  (-szerStopnia,(float)(wysStopnia)));

                c2dLine konturBlokuPlyty_pono = new c2dLine();
                PointF ptIntSLine_pono = new PointF();

                schody_linia.CreatePerpendLine(refPt_pono, ref konturBlokuPlyty_pono, ref ptIntSLine_pono);

                Single lengPlytaOpor_pono = (float)Math.Sqrt(Math.Pow((double)(refPt_pono.X - ptIntSLine_pono.X), 2)
                  + Math.Pow((double)(refPt_pono.Y - ptIntSLine_pono.Y), 2));

                // The lower edge is offset to the other side so that the two edges lie plytaWys
                // apart, measured perpendicular to the line through the centres.
                Single lengthULine_pono = plytaWys - lengPlytaOpor_pono;

                c2dLine mLine1;
                c2dLine mLine2;
                c2dLine parLine1 = new c2dLine();
                c2dLine parLine2 = new c2dLine();

                c2dLine xLine1 = new c2dLine(ptPrzedwniecia[0], new PointF(ptPrzedwniecia[0].X + 10, ptPrzedwniecia[0].Y));

                // For each pair of consecutive centres, one parallel is kept at each offset. The
                // choice compares X positions on the horizontal line xLine1. The second
                // IntersectInvinit call passes the out arguments in swapped order, so the
                // comparison depends on that order.
                for (int i = 1; i < ptMid1.Count; i++)
                {

                  mLine1 = new c2dLine(ptMid1[i], ptMid1[i - 1]);
                  mLine1.CreateParallelLines((float)(lengPlytaOpor_pono * s), ref parLine1, ref parLine2);
                  parLine1.IntersectInvinit(xLine1, ref ptInts_c2dLib, ref ptInts_c2dLib2);
                  mLine1.IntersectInvinit(xLine1, ref ptInts_c2dLib2, ref ptInts_c2dLib);

                  if (ptInts_c2dLib.X >= ptInts_c2dLib2.X)
                    ptKrowendzieGorne.Add(parLine1);
                  else
                    ptKrowendzieGorne.Add(parLine2);

                  mLine2 = new c2dLine(ptMid1[i], ptMid1[i - 1]);
                  mLine2.CreateParallelLines((float)(lengthULine_pono * s), ref parLine1, ref parLine2);
                  parLine1.IntersectInvinit(xLine1, ref ptInts_c2dLib, ref ptInts_c2dLib2);
                  mLine2.IntersectInvinit(xLine1, ref ptInts_c2dLib2, ref ptInts_c2dLib);

                  if (ptInts_c2dLib.X <= ptInts_c2dLib2.X)
                    ptKrowendzieDolne.Add(parLine1);
                  else
                    ptKrowendzieDolne.Add(parLine2);
                }
                // Closing lines are added: a horizontal and a vertical line through ptInsert at
                // the end, and a vertical and a horizontal line through the far corner at the
                // start. The first and last intersections then land on the box border.
                mLine1 = new c2dLine(ptInsert, new PointF(ptInsert.X + 10, ptInsert.Y));
                ptKrowendzieGorne.Add(mLine1);
                mLine2 = new c2dLine(ptInsert, new PointF(ptInsert.X, ptInsert.Y + 10));
                ptKrowendzieDolne.Add(mLine2);

                xLine1 = new c2dLine(new PointF(ptPrzedwniecia[0].X, ptPrzedwniecia[0].Y), 
                new PointF(ptPrzedwniecia[0].X, ptPrzedwniecia[0].Y + 10));
                ptKrowendzieGorne.Insert(0, xLine1);
                xLine1 = new c2dLine(new PointF(ptPrzedwniecia[0].X, ptPrzedwniecia[0].Y), 
                new PointF(ptPrzedwniecia[0].X + 10, ptPrzedwniecia[0].Y));
                ptKrowendzieDolne.Insert(0, xLine1);

                // An intersection is kept only when consecutive lines differ by more than 5
                // degrees. This avoids nearly parallel lines meeting far away. Slopes use Atan, so
                // a vertical line gives about ±90° in these float calculations.
                float minAngle = 5;
                float angleA = 0;
                float angleB = 0;
                float deltaAngle = 0;
                for (int i = 1; i < ptKrowendzieGorne.Count; i++)
                {
                  if (ptKrowendzieGorne[i].IntersectInvinit(ptKrowendzieGorne[i - 1],
                    ref ptInts_c2dLib, ref ptInts_c2dLib2) != 0)
                  {
                    angleA = (float)((180 / Math.PI) * (Math.Atan((ptKrowendzieGorne[i].EndPt.Y
                      - ptKrowendzieGorne[i].StartPt.Y)
                      / (ptKrowendzieGorne[i].EndPt.X
                      - ptKrowendzieGorne[i].StartPt.X))));

                    angleB = (float)((180 / Math.PI) * (Math.Atan((ptKrowendzieGorne[i - 1].EndPt.Y
                      - ptKrowendzieGorne[i - 1].StartPt.Y)
                      / (ptKrowendzieGorne[i - 1].EndPt.X
                      - ptKrowendzieGorne[i - 1].StartPt.X))));

                    deltaAngle = (angleA > angleB) ? angleA - angleB : angleB - angleA;
                    if (deltaAngle > minAngle)
                    ptsGoraBegin.Add(ptInts_c2dLib);
                  }
                }
                for (int i = 1; i < ptKrowendzieDolne.Count; i++)
                {
                  if (ptKrowendzieDolne[i].IntersectInvinit(ptKrowendzieDolne[i - 1],
                    ref ptInts_c2dLib, ref ptInts_c2dLib2) != 0)
                  {
                    angleA = (float)((180 / Math.PI) * (Math.Atan((ptKrowendzieDolne[i].EndPt.Y
                      - ptKrowendzieDolne[i].StartPt.Y)
                      / (ptKrowendzieDolne[i].EndPt.X
                      - ptKrowendzieDolne[i].StartPt.X))));

                    angleB = (float)((180 / Math.PI) * (Math.Atan((ptKrowendzieDolne[i - 1].EndPt.Y
                      - ptKrowendzieDolne[i - 1].StartPt.Y)
                      / (ptKrowendzieDolne[i - 1].EndPt.X
                      - ptKrowendzieDolne[i - 1].StartPt.X))));

                    deltaAngle = (angleA > angleB) ? angleA - angleB : angleB - angleA;
                    if (deltaAngle > minAngle)
                      ptsDolBegin.Add(ptInts_c2dLib);
                  }
                }
              }
              ////////////////////////////
              if (ptsDolBegin[(ptsDolBegin.Count - 1)].Y
                < ptInsert.Y)
              {
                ptPrzedwiniecie = new PointF();
                ptPrzedwiniecie.X = ptsDolBegin[(ptsDolBegin.Count - 1)].X;
                ptPrzedwiniecie.Y = ptInsert.Y;
                ptsDolBegin[(ptsDolBegin.Count - 1)] = ptPrzedwiniecie;
              }

              if (ptsDolBegin[0].X > ptPrzedwniecia[0].X)
              {
                ptPrzedwiniecie = new PointF();
                ptPrzedwiniecie.X = ptPrzedwniecia[0].X;
                ptPrzedwiniecie.Y = ptsDolBegin[0].Y;
                ptsDolBegin[0] = ptPrzedwiniecie;
              }
              RepairPtsList(ptsGoraBegin);
              RepairPtsList(ptsDolBegin);

              // In fragment mode, points 0 to 2 first get extra vertices where each edge crosses
              // the vertical split lines at ptZabiegDolny.X and ptSpoczGor_tmp.X, so a part can be
              // cut cleanly.
              if (indexFragmPol != -1)
              {
                if (indexFragmPol < 6)
                {
                  int indexWyniku = -1;
                  // Edge points run from right to left. The first point left of the split line
                  // marks the crossing segment, and the intersection is inserted just before that
                  // point. If no point lies left of the line, nothing is inserted.
                  for (int i = 1; i < ptsGoraBegin.Count; i++)
                  {
                    if (ptsGoraBegin[i].X < ptZabiegDolny.X)
                    {
                      line_c2dLib = new c2dLine(ptsGoraBegin[i],
                        ptsGoraBegin[i - 1]);
                      line_c2dLib2 =
                        new c2dLine(ptZabiegDolny,
                        new PointF(ptZabiegDolny.X,
                        ptZabiegDolny.Y + 10));
                      line_c2dLib.IntersectInvinit(line_c2dLib2,
                        ref ptInts_c2dLib, ref ptInts_c2dLib2);
                      indexWyniku = i;
                      break;
                    }
                  }
                  if (indexWyniku != -1) ptsGoraBegin.Insert(indexWyniku, ptInts_c2dLib);

                  indexWyniku = -1;

                  for (int i = 1; i < ptsGoraBegin.Count; i++)
                  {
                    if (ptsGoraBegin[i].X < ptSpoczGor_tmp.X)
                    {
                      line_c2dLib = new c2dLine(ptsGoraBegin[i], ptsGoraBegin[i - 1]);
                      line_c2dLib2 = new c2dLine(ptSpoczGor_tmp, new PointF(ptSpoczGor_tmp.X, ptSpoczGor_tmp.Y + 10));
                      line_c2dLib.IntersectInvinit(line_c2dLib2,
                        ref ptInts_c2dLib, ref ptInts_c2dLib2);
                      indexWyniku = i;
                      break;
                    }
                  }
                  if (indexWyniku != -1) ptsGoraBegin.Insert(indexWyniku, ptInts_c2dLib);

                  indexWyniku = -1;

                  for (int i = 1; i < ptsDolBegin.Count; i++)
                  {
                    if (ptsDolBegin[i].X < ptZabiegDolny.X)
                    {
                      line_c2dLib = new c2dLine(ptsDolBegin[i],
                      ptsDolBegin[i - 1]);
                      line_c2dLib2 =
                        new c2dLine(ptZabiegDolny, new PointF(ptZabiegDolny.X, ptZabiegDolny.Y + 10));
                      line_c2dLib.IntersectInvinit(line_c2dLib2,
                        ref ptInts_c2dLib, ref ptInts_c2dLib2);
                      indexWyniku = i;
                      break;
                    }
                  }
                  // Intersections on the lower edge are kept no lower than the box's bottom
                  // corner.
                  if (ptInts_c2dLib.Y > ptPrzedwniecia[0].Y) ptInts_c2dLib.Y = ptPrzedwniecia[0].Y;
                  if (indexWyniku != -1) ptsDolBegin.Insert(indexWyniku, ptInts_c2dLib);
                  ////
                  indexWyniku = -1;
                  for (int i = 1; i < ptsDolBegin.Count; i++)
                  {
                    if (ptsDolBegin[i].X < ptSpoczGor_tmp.X)
                    {
                      line_c2dLib = new c2dLine(ptsDolBegin[i],
                      ptsDolBegin[i - 1]);
                      line_c2dLib2 =
                        new c2dLine(ptSpoczGor_tmp, new PointF(ptSpoczGor_tmp.X, ptSpoczGor_tmp.Y + 10));
                      line_c2dLib.IntersectInvinit(line_c2dLib2,
                        ref ptInts_c2dLib, ref ptInts_c2dLib2);
                      indexWyniku = i;
                      break;
                    }
                  }
                  if (ptInts_c2dLib.Y > ptPrzedwniecia[0].Y) ptInts_c2dLib.Y = ptPrzedwniecia[0].Y;
                  if (indexWyniku != -1) ptsDolBegin.Insert(indexWyniku, ptInts_c2dLib);
                }

                switch (indexFragmPol)
                {
                  // 6 copies both edges, all rectangles, the two split points and both step chains
                  // for dimensioning.
                  case 6:
                    liPolKrawGorna.Clear();
                    foreach (PointF itemPt in ptsGoraBegin)
                      liPolKrawGorna.Add(itemPt);
                    liPolKrawDolna.Clear();
                    foreach (PointF itemPt in ptsDolBegin)
                      liPolKrawDolna.Add(itemPt);
                    liPolStopnie.Clear();
                    foreach (RectangleF itemRt in liStopnie)
                      liPolStopnie.Add(itemRt);
                    liPolPodstopnie.Clear();
                    foreach (RectangleF itemRt in liPodstopnie)
                      liPolPodstopnie.Add(itemRt);
                    liPol_KrawPionowa.Clear();
                    liPol_KrawPionowa.Add(ptZabiegDolny);
                    liPol_KrawPionowa.Add(ptSpoczGor_tmp);
                    liPol_DimPtsGorne.Clear();
                    foreach (PointF itemPt in ptsGoraRozw)
                      liPol_DimPtsGorne.Add(itemPt);
                    liPol_DimPtsDolne.Clear();
                    foreach (PointF itemPt in ptsDolRozw)
                      liPol_DimPtsDolne.Add(itemPt);
                    break;
                  // 0 keeps the part right of ptZabiegDolny. Rectangles are kept if any part of
                  // them lies right of the line. The last edge point is moved right by
                  // policzekGrubosc, so each edge must keep at least one point.
                  case 0:
                    liPolKrawGorna.Clear();
                    foreach (PointF itemPt in ptsGoraBegin)
                    {
                      if (itemPt.X >= ptZabiegDolny.X)
                        liPolKrawGorna.Add(itemPt);
                    }
                    ptInts_c2dLib = liPolKrawGorna[liPolKrawGorna.Count - 1];
                    ptInts_c2dLib.X += policzekGrubosc;
                    liPolKrawGorna[liPolKrawGorna.Count - 1] = ptInts_c2dLib;
                    ///
                    liPolKrawDolna.Clear();
                    foreach (PointF itemPt in ptsDolBegin)
                    {
                      if (itemPt.X >= ptZabiegDolny.X)
                        liPolKrawDolna.Add(itemPt);
                    }
                    ptInts_c2dLib = liPolKrawDolna[liPolKrawDolna.Count - 1];
                    ptInts_c2dLib.X += policzekGrubosc;
                    liPolKrawDolna[liPolKrawDolna.Count - 1] = ptInts_c2dLib;
                    ////
                    liPolStopnie.Clear();
                    foreach (RectangleF itemRt in liStopnie)
                    {
                      if (itemRt.X >= ptZabiegDolny.X
                        || itemRt.X + itemRt.Width
                        > ptZabiegDolny.X)
                        liPolStopnie.Add(itemRt);
                    }
                    ////
                    liPolPodstopnie.Clear();
                    foreach (RectangleF itemRt in liPodstopnie)
                    {
                      if (itemRt.X >= ptZabiegDolny.X
                        || itemRt.X + itemRt.Width
                        > ptZabiegDolny.X)
                        liPolPodstopnie.Add(itemRt);
                    }
                    break;
                  // 1 keeps the part between the two split lines and widens the end by
                  // policzekGrubosc.
                  case 1:
                    liPolKrawGorna.Clear();
                    foreach (PointF itemPt in ptsGoraBegin)
                    {
                      if (itemPt.X >= ptSpoczGor_tmp.X
                        && itemPt.X <= ptZabiegDolny.X)
                        liPolKrawGorna.Add(itemPt);
                    }
                    ptInts_c2dLib = liPolKrawGorna[liPolKrawGorna.Count - 1];
                    ptInts_c2dLib.X += policzekGrubosc;
                    liPolKrawGorna[liPolKrawGorna.Count - 1] = ptInts_c2dLib;
                    /////
                    liPolKrawDolna.Clear();
                    foreach (PointF itemPt in ptsDolBegin)
                    {
                      if (itemPt.X >= ptSpoczGor_tmp.X
                        && itemPt.X <= ptZabiegDolny.X)
                        liPolKrawDolna.Add(itemPt);
                    }
                    ptInts_c2dLib = liPolKrawDolna[liPolKrawDolna.Count - 1];
                    ptInts_c2dLib.X += policzekGrubosc;
                    liPolKrawDolna[liPolKrawDolna.Count - 1] = ptInts_c2dLib;
                    ////
                    ptPrzedwiniecie = new PointF();
                    // A point policzekGrubosc left of the first lower point is inserted as the
                    // second vertex.
                    ptPrzedwiniecie.X = liPolKrawDolna[0].X - policzekGrubosc;
                    ptPrzedwiniecie.Y = liPolKrawDolna[0].Y;
                    liPolKrawDolna.Insert(1, ptPrzedwiniecie);
                    ////
                    liPolStopnie.Clear();
                    foreach (RectangleF itemRt in liStopnie)
                    {
                      if ((itemRt.X >= ptSpoczGor_tmp.X
                        && itemRt.X < ptZabiegDolny.X)
                        || (itemRt.X + itemRt.Width
                        > ptSpoczGor_tmp.X && itemRt.X + itemRt.Width
                        <= ptZabiegDolny.X))
                        liPolStopnie.Add(itemRt);
                    }
                    ////
                    liPolPodstopnie.Clear();
                    foreach (RectangleF itemRt in liPodstopnie)
                    {
                      if ((itemRt.X >= ptSpoczGor_tmp.X
                          && itemRt.X < ptZabiegDolny.X)
                          || (itemRt.X + itemRt.Width
                          > ptSpoczGor_tmp.X && itemRt.X + itemRt.Width
                          <= ptZabiegDolny.X))
                        liPolPodstopnie.Add(itemRt);
                    }
                    break;
                  // 2 keeps the part left of ptSpoczGor_tmp and inserts the same policzekGrubosc
                  // step on the lower edge.
                  case 2:
                    liPolKrawGorna.Clear();
                    foreach (PointF itemPt in ptsGoraBegin)
                    {
                      if (itemPt.X <= ptSpoczGor_tmp.X)
                        liPolKrawGorna.Add(itemPt);
                    }
                    ///
                    liPolKrawDolna.Clear();
                    foreach (PointF itemPt in ptsDolBegin)
                    {
                      if (itemPt.X <= ptSpoczGor_tmp.X)
                        liPolKrawDolna.Add(itemPt);
                    }
                    ptInts_c2dLib = new PointF();
                    ptInts_c2dLib.X = liPolKrawDolna[0].X - policzekGrubosc;
                    ptInts_c2dLib.Y = liPolKrawDolna[0].Y;
                    liPolKrawDolna.Insert(1, ptInts_c2dLib);
                    /////
                    liPolStopnie.Clear();
                    foreach (RectangleF itemRt in liStopnie)
                    {
                      if (itemRt.X < ptSpoczGor_tmp.X
                      || itemRt.X + itemRt.Width <= ptSpoczGor_tmp.X)
                        liPolStopnie.Add(itemRt);
                    }
                    ////
                    liPolPodstopnie.Clear();
                    foreach (RectangleF itemRt in liPodstopnie)
                    {
                      if (itemRt.X < ptSpoczGor_tmp.X
                      || itemRt.X + itemRt.Width <= ptSpoczGor_tmp.X)
                        liPolPodstopnie.Add(itemRt);
                    }
                    break;
                }

                // Removes consecutive equal points. Removal runs from the highest index down, so
                // the indices still to be removed stay valid.
                List<int> indexDoSuwania = new List<int>();

                for (int i = 1; i < liPolKrawGorna.Count; i++)
                {
                  if (liPolKrawGorna[i].Equals(liPolKrawGorna[i - 1]))
                    indexDoSuwania.Add(i);
                }
                for (int i = (indexDoSuwania.Count - 1); i >= 0; i--)
                  liPolKrawGorna.RemoveAt(indexDoSuwania[i]);

                indexDoSuwania = new List<int>();
                for (int i = 1; i < liPolKrawDolna.Count; i++)
                {
                  if (liPolKrawDolna[i].Equals(liPolKrawDolna[i - 1]))
                    indexDoSuwania.Add(i);
                }
                for (int i = (indexDoSuwania.Count - 1); i >= 0; i--)
                  liPolKrawDolna.RemoveAt(indexDoSuwania[i]);

                PointF relPtOriginPol = PointF.Empty;
                RectangleF rect = RectangleF.Empty;
                // Parts 2 and 6 are stored relative to ptInsert; parts 0 and 1 relative to the
                // last upper-edge point.
                if (indexFragmPol == 2
                 || indexFragmPol == 6)
                  relPtOriginPol = new PointF(ptInsert.X, ptInsert.Y);
                else
                {
                  relPtOriginPol = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
                }

                // The points are translated to the chosen origin. s is 1 on this path, so the
                // division keeps the values in drawing units.
                for (int i = 0; i < liPolKrawGorna.Count; i++)
                {
                  ptInts_c2dLib = new PointF();
                  ptInts_c2dLib.X = liPolKrawGorna[i].X - relPtOriginPol.X;
                  ptInts_c2dLib.X /= s;
                  ptInts_c2dLib.Y = liPolKrawGorna[i].Y - relPtOriginPol.Y;
                  ptInts_c2dLib.Y /= s;
                  liPolKrawGorna[i] = ptInts_c2dLib;
                }
                for (int i = 0; i < liPolKrawDolna.Count; i++)
                {
                  ptInts_c2dLib = new PointF();
                  ptInts_c2dLib.X = liPolKrawDolna[i].X - relPtOriginPol.X;
                  ptInts_c2dLib.X /= s;
                  ptInts_c2dLib.Y = liPolKrawDolna[i].Y - relPtOriginPol.Y;
                  ptInts_c2dLib.Y /= s;
                  liPolKrawDolna[i] = ptInts_c2dLib;
                }
                for (int i = 0; i < liPolStopnie.Count; i++)
                {
                  rect = new RectangleF();
                  rect.X = liPolStopnie[i].X - relPtOriginPol.X;
                  rect.X /= s;
                  rect.Y = liPolStopnie[i].Y - relPtOriginPol.Y;
                  rect.Y /= s;
                  rect.Width = liPolStopnie[i].Width / s;
                  rect.Height = liPolStopnie[i].Height / s;
                  liPolStopnie[i] = rect;
                }
                for (int i = 0; i < liPolPodstopnie.Count; i++)
                {
                  rect = new RectangleF();
                  rect.X = liPolPodstopnie[i].X - relPtOriginPol.X;
                  rect.X /= s;
                  rect.Y = liPolPodstopnie[i].Y - relPtOriginPol.Y;
                  rect.Y /= s;
                  rect.Width = liPolPodstopnie[i].Width / s;
                  rect.Height = liPolPodstopnie[i].Height / s;
                  liPolPodstopnie[i] = rect;
                }
                // The split points and dimension chains are filled only for 6, so only that case
                // translates them.
                for (int i = 0; indexFragmPol == 6 && i < liPol_KrawPionowa.Count; i++)
                {
                  ptInts_c2dLib = new PointF();
                  ptInts_c2dLib.X = liPol_KrawPionowa[i].X - relPtOriginPol.X;
                  ptInts_c2dLib.X /= s;
                  ptInts_c2dLib.Y = liPol_KrawPionowa[i].Y - relPtOriginPol.Y;
                  ptInts_c2dLib.Y /= s;
                  liPol_KrawPionowa[i] = ptInts_c2dLib;
                }
                for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsGorne.Count; i++)
                {
                  ptInts_c2dLib = new PointF();
                  ptInts_c2dLib.X = liPol_DimPtsGorne[i].X - relPtOriginPol.X;
                  ptInts_c2dLib.X /= s;
                  ptInts_c2dLib.Y = liPol_DimPtsGorne[i].Y - relPtOriginPol.Y;
                  ptInts_c2dLib.Y /= s;
                  liPol_DimPtsGorne[i] = ptInts_c2dLib;
                }
                for (int i = 0; indexFragmPol == 6 && i < liPol_DimPtsDolne.Count; i++)
                {
                  ptInts_c2dLib = new PointF();
                  ptInts_c2dLib.X = liPol_DimPtsDolne[i].X - relPtOriginPol.X;
                  ptInts_c2dLib.X /= s;
                  ptInts_c2dLib.Y = liPol_DimPtsDolne[i].Y - relPtOriginPol.Y;
                  ptInts_c2dLib.Y /= s;
                  liPol_DimPtsDolne[i] = ptInts_c2dLib;
                }
              }
              // Full drawing: dimension lines and both edges are drawn on top of the rectangles
              // already drawn.
              if (indexFragmPol == -1)
              {
                rectangleStopien = new RectangleF(ptInsert.X, ptInsert.Y,
                  widthToFit * s, heightToFit * s);
                // Repeats the coordinate setup and mirror from the start, so cLiniaWymiarowa works
                // in the same transform as the steps.
                UstawUkladWspolrz(c, g);

                if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                  g.TranslateTransform(xp, 0);
                  g.ScaleTransform(-1, 1);
                }
                // Each step's rise and run between consecutive chain points gets its own dimension
                // with one decimal, along the upper and lower sides.
                liniaWymiarowa = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
                liniaWymiarowa.IloscMiejscPoPrzecinku = 2;
                liniaWymiarowa.s = s;
                liniaWymiarowa.PominPionowe = false;
                liniaWymiarowa.PominPoziome = false;
                liniaWymiarowa.IloscMiejscPoPrzecinku = 1;
                for (int i = 1; i < ptsGoraRozw.Count; i++)
                {
                  bbox = new RectangleF();
                  bbox.X = ptsGoraRozw[i].X;
                  bbox.Y = ptsGoraRozw[i].Y;
                  bbox.Width = Math.Abs(ptsGoraRozw[i - 1].X - ptsGoraRozw[i].X);
                  bbox.Height = Math.Abs(ptsGoraRozw[i - 1].Y - ptsGoraRozw[i].Y);

                  liniaWymiarowa.RysujWgBBox2(ptsGoraRozw[i],
                  ptsGoraRozw[i - 1], s, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
                }

                for (int i = 1; i < ptsDolRozw.Count; i++)
                {
                  bbox = new RectangleF();
                  bbox.X = ptsDolRozw[i].X;
                  bbox.Y = ptsDolRozw[i].Y;
                  bbox.Width = Math.Abs(ptsDolRozw[i - 1].X - ptsDolRozw[i].X);
                  bbox.Height = Math.Abs(ptsDolRozw[i - 1].Y - ptsDolRozw[i].Y);

                  liniaWymiarowa.RysujWgBBox2(ptsDolRozw[i],
                  ptsDolRozw[i - 1], s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }

                bbox = new RectangleF(ptInsert.X, ptInsert.Y, widthToFit * s,
                  heightToFit * s);

                // The totals use two decimals: the three partial lengths between the split lines,
                // the overall length, and the height on the left side.
                liniaWymiarowa.IloscMiejscPoPrzecinku = 2;

                liniaWymiarowa.RysujWgBBox2(ptsDolRozw[ptsDolRozw.Count - 1],
                  ptSpoczGor_tmp, s, bbox,
                  cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                liniaWymiarowa.RysujWgBBox2(ptSpoczGor_tmp,
                  ptZabiegDolny, s, bbox,
                  cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                liniaWymiarowa.RysujWgBBox2(ptZabiegDolny, ptPrzedwniecia[0],
                  s, bbox,
                  cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

                liniaWymiarowa.RysujWgBBox2(ptsDolRozw[ptsDolRozw.Count - 1],
                  ptPrzedwniecia[0],
                  s, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

                liniaWymiarowa.RysujWgBBox2(ptPrzedwniecia[0],
                  new PointF(ptInsert.X, ptInsert.Y),
                  s, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

                // The edges are drawn either as cardinal curves through the points or as straight
                // segments; a curve needs at least two points.
                if (TrybRysKrawPoliczkow ==
                  enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
                {
                  if (ptsGoraBegin.Count > 1)
                    g.DrawCurve(pen, ptsGoraBegin.ToArray(), CurveTension_KrawGornaPol);
                  if (ptsDolBegin.Count > 1)
                    g.DrawCurve(pen, ptsDolBegin.ToArray(), CurveTension_KrawDolnaPol);
                }
                else
                {
                  for (int i = 0; i < ptsGoraBegin.Count - 1; i++)
                  {
                    g.DrawLine(pen, ptsGoraBegin[i], ptsGoraBegin[i + 1]);
                  }
                  for (int i = 0; i < ptsDolBegin.Count - 1; i++)
                  {
                    g.DrawLine(pen, ptsDolBegin[i], ptsDolBegin[i + 1]);
                  }
                }

                // These four lines close the outline between the two edges at the far corner and
                // at ptInsert.
                g.DrawLine(pen, ptPrzedwniecia[0], ptsDolBegin[0]);
                g.DrawLine(pen, ptPrzedwniecia[0], ptsGoraBegin[0]);
                g.DrawLine(pen, ptInsert, ptsGoraBegin[(ptsGoraBegin.Count - 1)]);
                g.DrawLine(pen, ptInsert, ptsDolBegin[(ptsDolBegin.Count - 1)]);
                Pen penSzary = new Pen(Podglad.KolorUzytk.Stopnie);
                float[] dashValues = { 4, 4 };
                penSzary.DashPattern = dashValues;

                // The dashed verticals mark the two split lines that fragment mode cuts at, across
                // the full height of the box.
                g.DrawLine(penSzary, new PointF(ptZabiegDolny.X, ptPrzedwniecia[0].Y),
                  new PointF(ptZabiegDolny.X, ptInsert.Y));
                g.DrawLine(penSzary, new PointF(ptSpoczGor_tmp.X, ptPrzedwniecia[0].Y),
                  new PointF(ptSpoczGor_tmp.X, ptInsert.Y));
              }
              // The sizes are returned so that the caller can lay out the next drawing.
              return rozmiar;
            }
          }
        }
    }
}
