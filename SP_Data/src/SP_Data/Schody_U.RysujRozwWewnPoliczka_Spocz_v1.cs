/*
 * Draws an unfolded side view of a stair stringer around the first landing. When indexFragmPol is
 * not -1, it instead stores one cut piece of that view in the shared liPol* lists and draws
 * nothing. The scale comes from fitting the size returned by GetDrawingSize_RozwWewnPoliczka_Spocz
 * into the target rectangle. The steps before the landing and the steps after it are then walked
 * from the corner liPkt1[0] toward insPoint, one tread width left and one rise up per step,
 * collecting tread and riser rectangles and the points that bound the outline. Lines through those
 * points and their parallels at the stringer height are intersected into the upper edge liPkt6 and
 * the lower edge liPkt7, which are either split at p3 and p4 or drawn with dimensions.
 * Podglad.WspSkaliPodgladu, Podglad.ptBlockInsertionPoint, minPt and maxPt are written on every
 * call that gets past the scale step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
  public partial class Schody_U
  {
    /// <summary>
    /// c is the target area and g the surface to draw on. indexFragmPol is -1 for a full drawing,
    /// 0, 1 or 2 for one piece split at p3 and p4, or 6 for the whole outline. The returned array
    /// is the one from GetDrawingSize_RozwWewnPoliczka_Spocz, unchanged.
    /// </summary>
    protected SizeF[] RysujRozwWewnPoliczka_Spocz_v1(Rectangle c, Graphics g, int indexFragmPol)
    {
      SizeF[] tabSize = new SizeF[2];
      int _cW = c.Width - 2;
      // In preview mode the toolbar height is taken off as well, so the drawing is centred in the
      // area below the toolbar.
      int _cH = TrybRysowania == enTrybRysowania.Print ? c.Height - 2 : c.Height - PreviewFormToolbarHeight - 2;
      UstawUkladWspolrz(c , g);
      // For a left-turning stair the drawing is mirrored about a vertical axis so the same
      // right-turning geometry can be used. The same transform is applied again before the dimensions,
      // because UstawUkladWspolrz is called a second time there.
      if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
      {
        g.TranslateTransform(_cW, 0);
        g.ScaleTransform(-1, 1);
      }

      // The stringer settings are read from entry 1 of Policzki.PoliczkiCollection and the landing
      // from Spoczniki[0]. All step sizes come from Biegi[0] and are used for both flights.
      int indexBiegu = 1;
      int indexSpocznika = 0;

      int liczbaStStopniPrzed = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocznika]).LiczbaStopniPrzed;
      int liczStopniZa = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocznika]).LiczbaStopniZa;

      float sz = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocznika]).SzerDodatkowaPrzed;
      float sz1 = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocznika]).SzerDodatkowaZa;
      float sz2 = Dusza;
      float _sz = ((GarbeLor.Spocznik2D)Spoczniki[indexSpocznika]).Szerokosc;

      float _r = ((GarbeLor.Bieg2D)Biegi[0]).Wysokosc;
      float wysStopnia = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Wysokosc;
      float szerStopnia = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
      float szerPodstopnia = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

      float _wystZew = Policzki.PoliczkiCollection[indexBiegu].WystepDolny;
      float infoPodstawa = Policzki.PoliczkiCollection[indexBiegu].Info_Podstawa;
      float poczWys = Policzki.PoliczkiCollection[indexBiegu].OdstepPionStopKrawGorna;
      float wysPion = Policzki.PoliczkiCollection[indexBiegu].WysokoscPion;
      float wysPoliczka = Policzki.PoliczkiCollection[indexBiegu].Wysokosc;
      float minWysStykuStropowego = Policzki.PoliczkiCollection[indexBiegu].MinWysStykuStropowego;
      float grubStopnicy = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
      float _nosek = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Nosek;
      float grubPodstopnicy = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
      float grPoliczka = Policzki.PoliczkiCollection[indexBiegu].Grubosc;
      float odstUkKrDolna = Policzki.PoliczkiCollection[indexBiegu].Info_OdstUkosnyStopKrawDolna;
      float katPoliczka = Policzki.PoliczkiCollection[indexBiegu].Info_KatPoliczka;
      // The angle is in degrees and is converted to radians. sin(90 - kat) equals cos(kat), so
      // odstUkKrDolna 40 with katPoliczka 60 gives v = 40 * 0.5 = 20 drawing units, later
      // multiplied by _s.
      float v = odstUkKrDolna * (float)Math.Sin((90 - katPoliczka) * (Math.PI / 180));
      PointF p1; p1 = new PointF();
      PointF p2; p2 = new PointF();
      c2dLine line1 = new c2dLine(), line2 = new c2dLine();

      Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);
      RectangleF rect;
      GarbeLor.cLiniaWymiarowa dim;

      RectangleF r2; r2 = new RectangleF();
      RectangleF r3; r3 = new RectangleF();

      bool isPodstopnica = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
      float yStopnia = 0;

      List<RectangleF> liRectStopnie = new List<RectangleF>();
      List<RectangleF> liRectPodstopnie = new List<RectangleF>();

      tabSize = GetDrawingSize_RozwWewnPoliczka_Spocz(indexSpocznika);                                                                          // jednostki rysunkowe
      float _s, s = 1; ; float sw = tabSize[0].Width, sh = tabSize[0].Height; int removeW = (int)tabSize[1].Width; int removeH = (int)tabSize[1].Height;          // jednostki ekranowe
      // With _cW 800, removeW 100 and sw 3500, s1 is 0.2. With _cH 600, removeH 100 and sh 2000,
      // s2 is 0.25. The smaller value, 0.2, is multiplied by ZoomFactor and then clamped to the
      // range from MIN_S to MAX_S.
      float s1 = (_cW - removeW) / sw; float s2 = (_cH - removeH) / sh; _s = s1 < s2 ? s1 : s2; _s *= (float)ZoomFactor; _s = _s < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : _s; _s = _s > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : _s;    // s -> współczynnik skali
      // Printing with a fixed scale ignores the fit, the zoom and the clamp.
      if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala) _s = WspSkalowania;
      Podglad.WspSkaliPodgladu = _s;

      // The preview scale was stored before this line, so it keeps the fitted value. In fragment
      // mode every coordinate below is in drawing units.
      if (indexFragmPol != -1) _s = 1;

      // Centres the scaled drawing. Width 3500 at scale 0.2 in an 800 pixel area gives X = (800 -
      // 700) / 2 = 50.
      PointF insPoint = new PointF((_cW - sw * _s) / 2, (_cH - sh * _s) / 2);
      Podglad.ptBlockInsertionPoint.X = insPoint.X; Podglad.ptBlockInsertionPoint.Y = insPoint.Y;                                                // punkt wstawienia bloku

      // This return comes before the clip and before any list is touched, so in fragment mode the
      // liPol* lists keep whatever they held before.
      if (sw * _s <= grPoliczka * _s + 5 * _s) return tabSize;                                                                                  // nie rysuj dla schodow o szerokosci <= grubosc policzka + 5

      RectangleF rectClip; rectClip = new RectangleF();
      rectClip.X = insPoint.X - 1; rectClip.Y = insPoint.Y - 1; rectClip.Width = sw * _s + 2; rectClip.Height = sh * _s + 2;
      // Clips all later drawing on g to the scaled drawing rectangle, widened by one pixel on each
      // side.
      g.SetClip(rectClip);
      PointF pkt; pkt = new PointF();
      List<PointF> liPkt1 = new List<PointF>();


      // liPkt1[0] is the corner opposite insPoint, at the largest X and Y of the drawing. The
      // steps climb from here toward insPoint.
      pkt = new PointF(insPoint.X + sw * _s, insPoint.Y + sh * _s);
      liPkt1.Insert(0, pkt);


      List<PointF> liPkt2 = new List<PointF>();
      List<PointF> liPodstopPkt = new List<PointF>();


      // yStopnia carries the current step height through both loops. With liPkt1[0] at (750, 450),
      // _s 0.2, poczWys 50, wysStopnia 175, _wystZew 100 and szerStopnia 250, the first point is
      // (730, 405) and the second is (680, 370).
      yStopnia = liPkt1[0].Y - poczWys * _s;
      for (int i = 0; i < liczbaStStopniPrzed; i++)
      {
        pkt = new PointF();
        pkt.X = liPkt1[0].X - _wystZew * _s - i * szerStopnia * _s;
        pkt.Y = yStopnia - wysStopnia * _s;
        yStopnia = pkt.Y;

        // Each point in liPodstopPkt lies poczWys above the top of its tread rectangle, at the
        // tread's right end.
        liPodstopPkt.Add(pkt);

        r2.X = pkt.X - szerStopnia * _s - szerPodstopnia * _s; r2.Y = pkt.Y + poczWys * _s;
        r2.Width = szerStopnia * _s + szerPodstopnia * _s; r2.Height = grubStopnicy * _s;

        // Every step except the last one before the landing gets a normal tread rectangle. The
        // last one is replaced by the landing slab r3.
        if (i != liczbaStStopniPrzed - 1)
        {
          if (indexFragmPol == -1) g.DrawRectangle(pen, r2.X, r2.Y, r2.Width, r2.Height);

          liRectStopnie.Add(r2);

          pkt = new PointF();
          // The lower dimension point sits at the tread's bottom left corner, moved further by v.
          pkt.X = r2.X; pkt.Y = r2.Y + grubStopnicy * _s + v * _s;
          liPkt2.Add(pkt);
        }


        if (i == liczbaStStopniPrzed - 1)
        {
          // pkt is still the step point on this pass, because the block above was skipped. With
          // szerPodstopnia 30, sz 100, sz2 150 and sz1 100, the slab is 380 units wide and ends at
          // the step point.
          r3.X = pkt.X - sz * _s - sz2 * _s - sz1 * _s - szerPodstopnia * _s; r3.Y = pkt.Y + poczWys * _s;
          r3.Width = szerPodstopnia * _s + sz * _s + sz1 * _s + sz2 * _s; r3.Height = grubStopnicy * _s;
          if (indexFragmPol == -1) g.DrawRectangle(pen, r3.X, r3.Y, r3.Width, r3.Height);

          liRectStopnie.Add(r3);

          pkt = new PointF();
          pkt.X = r3.X; pkt.Y = r3.Y + grubStopnicy * _s + v * _s;
          liPkt2.Add(pkt);
        }

        if (isPodstopnica)
        {
          r2.X = r2.X + szerStopnia * _s + szerPodstopnia * _s - _nosek * _s - grubPodstopnicy * _s;
          r2.Y = r2.Y + grubStopnicy * _s; r2.Width = grubPodstopnicy * _s; r2.Height = wysStopnia * _s - grubStopnicy * _s;
          if (indexFragmPol == -1) g.DrawRectangle(pen, r2.X, r2.Y, r2.Width, r2.Height);
          liRectPodstopnie.Add(r2);
        }
      }


      List<PointF> liPkt3 = new List<PointF>();
      List<PointF> liPkt4 = new List<PointF>();

      PointF p3; p3 = new PointF(); p3 = new PointF();
      // p3.X is the last step point before the landing moved sz further left, on the bottom line.
      // p4 is another sz2 to its left. These two verticals split the pieces and are drawn dashed.
      p3.X = liPkt1[0].X - _wystZew * _s - (liczbaStStopniPrzed - 1) * szerStopnia * _s - sz * _s; p3.Y = liPkt1[0].Y;

      PointF p4; p4 = new PointF();
      p4.X = p3.X - sz2 * _s; p4.Y = liPkt1[0].Y;

      for (int i = 0; i < liczStopniZa; i++)                                       // w spocznik wchodzi bieg II'
      {
        pkt = new PointF();
        // The second flight starts sz1 left of p4. Because yStopnia carries over, its first step
        // is one rise above the landing.
        pkt.X = p4.X - sz1 * _s - i * szerStopnia * _s;
        pkt.Y = yStopnia - wysStopnia * _s;
        yStopnia = pkt.Y;

        liPkt4.Add(pkt);

        r2.X = pkt.X - szerStopnia * _s - szerPodstopnia * _s; r2.Y = pkt.Y + poczWys * _s;
        r2.Width = szerStopnia * _s + szerPodstopnia * _s; r2.Height = grubStopnicy * _s;
        if (indexFragmPol == -1) g.DrawRectangle(pen, r2.X, r2.Y, r2.Width, r2.Height);

        liRectStopnie.Add(r2);

        pkt = new PointF();
        pkt.X = r2.X; pkt.Y = r2.Y + grubStopnicy * _s + v * _s;
        liPkt3.Add(pkt);

        if (isPodstopnica)
        {
          r2.X = r2.X + szerStopnia * _s + szerPodstopnia * _s - _nosek * _s - grubPodstopnicy * _s;
          r2.Y = r2.Y + grubStopnicy * _s; r2.Width = grubPodstopnicy * _s; r2.Height = wysStopnia * _s - grubStopnicy * _s;
          if (indexFragmPol == -1) g.DrawRectangle(pen, r2.X, r2.Y, r2.Width, r2.Height);
          liRectPodstopnie.Add(r2);
        }
      }

      List<PointF> liPkt4a = new List<PointF>();
      // The upper dimension chain runs through the points of both flights and ends at insPoint.
      foreach (PointF p in liPodstopPkt) liPkt4a.Add(p);
      foreach (PointF p in liPkt4) liPkt4a.Add(p);
      liPkt4a.Add(insPoint);

      List<PointF> liPkt5 = new List<PointF>();
      foreach (PointF p in liPkt2) liPkt5.Add(p);
      foreach (PointF p in liPkt3) liPkt5.Add(p);
      // If the last lower point falls left of insPoint (compared after rounding to 0.1), it is
      // replaced by a point at insPoint.X using the Y of the point before it. For example, (42,
      // 120) after (90, 150) becomes (50, 150) when insPoint.X is 50.
      pkt = liPkt5[liPkt5.Count - 1];

      if (Math.Round(pkt.X, 1) < Math.Round(insPoint.X, 1))
      {
        pkt = new PointF();
        pkt.X = insPoint.X; pkt.Y = liPkt5[liPkt5.Count - 2].Y;
        liPkt5.RemoveAt(liPkt5.Count - 1); liPkt5.Add(pkt);
      }

      int obrys = 3;
      // minPt and maxPt are set to the two corners of the scaled drawing rectangle.
      minPt = insPoint;
      maxPt = liPkt1[0];
      List<PointF> liPkt6 = new List<PointF>();
      List<PointF> liPkt7 = new List<PointF>();


      #region obrys 1
      if (obrys == 1)
      {
        List<PointF> liPktSrodki = new List<PointF>();
        for (int i = 0; i < liPkt4a.Count - 1; i++)
        {
          pkt = new PointF();
          pkt.X = liPkt5[i].X + (liPkt4a[i].X - liPkt5[i].X) / 2;
          pkt.Y = liPkt4a[i].Y + poczWys * _s + (liPkt5[i].Y - v * _s - (liPkt4a[i].Y + poczWys * _s)) / 2;
          liPktSrodki.Add(pkt);
        }

        PointF ptSrodekStopnia = new PointF((szerStopnia + szerPodstopnia) / 2, grubStopnicy / 2 + poczWys);
        c2dLine lineStopnie = new c2dLine(new PointF(0, 0), new PointF(-szerStopnia, wysStopnia));
        c2dLine linePerp = new c2dLine();
        PointF ptPerp = new PointF();
        lineStopnie.CreatePerpendLine(ptSrodekStopnia, ref linePerp, ref ptPerp);
        float odstGorny = (float)Math.Sqrt(Math.Pow(ptSrodekStopnia.X - ptPerp.X, 2) + Math.Pow(ptSrodekStopnia.Y - ptPerp.Y, 2));
        float odstDolny = wysPoliczka - odstGorny;

        List<RaldeRio.Cad2d.c2dLine> liLines1 = new List<RaldeRio.Cad2d.c2dLine>();
        List<RaldeRio.Cad2d.c2dLine> liLines2 = new List<RaldeRio.Cad2d.c2dLine>();

        RaldeRio.Cad2d.c2dLine l1 = new RaldeRio.Cad2d.c2dLine(), l2 = new RaldeRio.Cad2d.c2dLine();
        RaldeRio.Cad2d.c2dLine line0 = new c2dLine(liPkt1[0], new PointF(liPkt1[0].X + 10, liPkt1[0].Y));

        for (int i = 1; i < liPktSrodki.Count; i++)
        {
          line1 = new c2dLine(liPktSrodki[i], liPktSrodki[i - 1]);
          line1.CreateParallelLines(odstGorny * _s, ref l1, ref l2);
          l1.IntersectInvinit(line0, ref p1, ref p2);
          line1.IntersectInvinit(line0, ref p2, ref p1);

          if (p1.X >= p2.X) liLines1.Add(l1);
          else liLines1.Add(l2);

          line1 = new c2dLine(liPktSrodki[i], liPktSrodki[i - 1]);
          line1.CreateParallelLines(odstDolny * _s, ref l1, ref l2);
          l1.IntersectInvinit(line0, ref p1, ref p2);
          line1.IntersectInvinit(line0, ref p2, ref p1);

          if (p1.X <= p2.X) liLines2.Add(l1);
          else liLines2.Add(l2);
        }

        line1 = new c2dLine(insPoint, new PointF(insPoint.X + 10, insPoint.Y)); liLines1.Add(line1);
        line1 = new c2dLine(insPoint, new PointF(insPoint.X, insPoint.Y + 10)); liLines2.Add(line1);
        line1 = new c2dLine(liPkt1[0], new PointF(liPkt1[0].X, liPkt1[0].Y + 10)); liLines1.Insert(0, line1);
        line1 = new c2dLine(liPkt1[0], new PointF(liPkt1[0].X + 10, liPkt1[0].Y)); liLines2.Insert(0, line1);

        float limAngle = 5;
        float angle1 = 0;
        float angle2 = 0;
        float deltaAngle = 0;
        for (int i = 1; i < liLines1.Count; i++)
        {
          if (liLines1[i].IntersectInvinit(liLines1[i - 1], ref p1, ref p2) != 0)
          {
            angle1 = 180 / (float)Math.PI * (float)Math.Atan((liLines1[i].EndPt.Y - liLines1[i].StartPt.Y) / (liLines1[i].EndPt.X - liLines1[i].StartPt.X));
            angle2 = 180 / (float)Math.PI * (float)Math.Atan((liLines1[i - 1].EndPt.Y - liLines1[i - 1].StartPt.Y) / (liLines1[i - 1].EndPt.X - liLines1[i - 1].StartPt.X));

            deltaAngle = angle1 > angle2 ? angle1 - angle2 : angle2 - angle1;

            if (deltaAngle > limAngle)
              liPkt6.Add(p1);
          }
        }

        for (int i = 1; i < liLines2.Count; i++)
        {
          if (liLines2[i].IntersectInvinit(liLines2[i - 1], ref p1, ref p2) != 0)
          {
            angle1 = 180 / (float)Math.PI * (float)Math.Atan((liLines2[i].EndPt.Y - liLines2[i].StartPt.Y) / (liLines2[i].EndPt.X - liLines2[i].StartPt.X));
            angle2 = 180 / (float)Math.PI * (float)Math.Atan((liLines2[i - 1].EndPt.Y - liLines2[i - 1].StartPt.Y) / (liLines2[i - 1].EndPt.X - liLines2[i - 1].StartPt.X));
            deltaAngle = angle1 > angle2 ? angle1 - angle2 : angle2 - angle1;

            if (deltaAngle > limAngle)
              liPkt7.Add(p1);
          }
        }
      }
      #endregion

      #region obrys 3

      if (obrys == 3)
      {
        List<PointF> liPtsA = new List<PointF>();

        // Up to four anchor points are taken: the first and last step point of each flight. A
        // flight with one step adds one point, and a flight with zero steps adds none.
        if (liczbaStStopniPrzed > 0) liPtsA.Add(liPodstopPkt[0]);
        if (liczbaStStopniPrzed > 1) liPtsA.Add(liPodstopPkt[liPodstopPkt.Count - 1]);
        if (liczStopniZa > 0) liPtsA.Add(liPkt4[0]);
        if (liczStopniZa > 1) liPtsA.Add(liPkt4[liPkt4.Count - 1]);

        List<PointF> liPts = new List<PointF>();

        List<RaldeRio.Cad2d.c2dLine> liLines1 = new List<RaldeRio.Cad2d.c2dLine>();
        List<RaldeRio.Cad2d.c2dLine> liLines2 = new List<RaldeRio.Cad2d.c2dLine>();

        RaldeRio.Cad2d.c2dLine l1 = new RaldeRio.Cad2d.c2dLine(), l2 = new RaldeRio.Cad2d.c2dLine();
        RaldeRio.Cad2d.c2dLine line0 = new c2dLine(liPkt1[0], new PointF(liPkt1[0].X + 10, liPkt1[0].Y));

        for (int i = 1; i < liPtsA.Count; i++)
        {
          // Consecutive anchor points are joined, including the line from the last point before
          // the landing to the first point after it, which spans the landing.
          line1 = new c2dLine(liPtsA[i], liPtsA[i - 1]); liLines1.Add(line1);

          // Of the two parallels at the stringer height, the one kept is l1 if its crossing p1
          // with the horizontal line0 is at or left of the centre line's crossing p2, otherwise
          // l2. For lines whose Y grows with X, this is the parallel displaced toward larger Y.
          line1.CreateParallelLines(wysPoliczka * _s, ref l1, ref l2);
          l1.IntersectInvinit(line0, ref p1, ref p2);
          line1.IntersectInvinit(line0, ref p2, ref p1);

          if (p1.X <= p2.X)
            liLines2.Add(l1);
          else
            liLines2.Add(l2);
        }

        #region Bez ukladu czczonki
        // The upper chain ends with the horizontal through insPoint, and the lower chain ends with
        // the vertical through insPoint. This closes both edges at the drawing border.
        line0 = new c2dLine(insPoint, new PointF(insPoint.X + 10, insPoint.Y)); liLines1.Add(line0);
        line0 = new c2dLine(insPoint, new PointF(insPoint.X, insPoint.Y + 10)); liLines2.Add(line0);
        #endregion


        #region Uklad czczonki       
        // The upper chain starts with the vertical through liPkt1[0], and the lower chain starts
        // with the horizontal through liPkt1[0].
        line0 = new c2dLine(liPkt1[0], new PointF(liPkt1[0].X, liPkt1[0].Y + 10)); liLines1.Insert(0, line0);
        line0 = new c2dLine(liPkt1[0], new PointF(liPkt1[0].X + 10, liPkt1[0].Y)); liLines2.Insert(0, line0);
        #endregion

        // A corner is kept only where neighbouring lines differ by more than 1 degree, so nearly
        // parallel lines merge into one straight run.
        float limAngle = 1;
        float angle1 = 0;
        float angle2 = 0;
        float deltaAngle = 0;
        for (int i = 1; i < liLines1.Count; i++)
        {
          if (liLines1[i].IntersectInvinit(liLines1[i - 1], ref p1, ref p2) != 0)
          {
            // A vertical line divides by a float zero, which gives an infinity, and Atan of that
            // is 90 degrees. A vertical line next to a horizontal one therefore differs by 90 and
            // yields a corner. Atan ignores direction, so lines pointing opposite ways count as
            // equal.
            angle1 = 180 / (float)Math.PI * (float)Math.Atan((liLines1[i].EndPt.Y - liLines1[i].StartPt.Y) / (liLines1[i].EndPt.X - liLines1[i].StartPt.X));
            angle2 = 180 / (float)Math.PI * (float)Math.Atan((liLines1[i - 1].EndPt.Y - liLines1[i - 1].StartPt.Y) / (liLines1[i - 1].EndPt.X - liLines1[i - 1].StartPt.X));
            deltaAngle = angle1 > angle2 ? angle1 - angle2 : angle2 - angle1;

            if (deltaAngle > limAngle)
              liPkt6.Add(p1);
          }
        }

        for (int i = 1; i < liLines2.Count; i++)
        {
          if (liLines2[i].IntersectInvinit(liLines2[i - 1], ref p1, ref p2) != 0)
          {
            angle1 = 180 / (float)Math.PI * (float)Math.Atan((liLines2[i].EndPt.Y - liLines2[i].StartPt.Y) / (liLines2[i].EndPt.X - liLines2[i].StartPt.X));
            angle2 = 180 / (float)Math.PI * (float)Math.Atan((liLines2[i - 1].EndPt.Y - liLines2[i - 1].StartPt.Y) / (liLines2[i - 1].EndPt.X - liLines2[i - 1].StartPt.X));
            deltaAngle = angle1 > angle2 ? angle1 - angle2 : angle2 - angle1;

            if (deltaAngle > limAngle)
              liPkt7.Add(p1);
          }
        }
      }
      #endregion

      // The last lower edge point is clamped so its Y is not smaller than insPoint.Y.
      if (liPkt7[liPkt7.Count - 1].Y < insPoint.Y)
      {
        p1 = new PointF();
        p1.X = liPkt7[liPkt7.Count - 1].X; p1.Y = insPoint.Y;
        liPkt7[liPkt7.Count - 1] = p1;
      }
      // The first lower edge point is clamped so its X does not exceed liPkt1[0].X.
      if (liPkt7[0].X > liPkt1[0].X) { p1 = new PointF(); p1.X = liPkt1[0].X; p1.Y = liPkt7[0].Y; liPkt7[0] = p1; }

      RepairPtsList(liPkt6);
      RepairPtsList(liPkt7);

      bool wykrycieFragmentuPol = indexFragmPol != -1;

      if (wykrycieFragmentuPol)
      {
        int exctra = -1;

        // For pieces 0 to 5, crossing points with the verticals through p3 and p4 are inserted
        // into both edges, so each piece ends exactly on a split line.
        if (indexFragmPol < 6)
        {
          for (int i = 1; i < liPkt6.Count; i++)
            if (liPkt6[i].X < p3.X)
            {
              // The edge points run from right to left, so the first point left of p3 marks the
              // segment that crosses it. The crossing is inserted between that point and the one
              // before it.
              line1 = new c2dLine(liPkt6[i], liPkt6[i - 1]); line2 = new c2dLine(p3, new PointF(p3.X, p3.Y + 10));
              line1.IntersectInvinit(line2, ref p1, ref p2);
              exctra = i;
              break;
            }
          if (exctra != -1) liPkt6.Insert(exctra, p1);

          exctra = -1;
          for (int i = 1; i < liPkt6.Count; i++)
            if (liPkt6[i].X < p4.X)
            {
              line1 = new c2dLine(liPkt6[i], liPkt6[i - 1]); line2 = new c2dLine(p4, new PointF(p4.X, p4.Y + 10));
              line1.IntersectInvinit(line2, ref p1, ref p2);
              exctra = i;
              break;
            }
          if (exctra != -1) liPkt6.Insert(exctra, p1);


          exctra = -1;
          for (int i = 1; i < liPkt7.Count; i++)
            if (liPkt7[i].X < p3.X)
            {
              line1 = new c2dLine(liPkt7[i], liPkt7[i - 1]); line2 = new c2dLine(p3, new PointF(p3.X, p3.Y + 10));
              line1.IntersectInvinit(line2, ref p1, ref p2);
              exctra = i;
              break;
            }
          // A lower edge crossing is kept no lower than the bottom line at liPkt1[0].Y.
          if (p1.Y > liPkt1[0].Y) { p1.Y = liPkt1[0].Y; }
          if (exctra != -1) liPkt7.Insert(exctra, p1);

          exctra = -1;
          for (int i = 1; i < liPkt7.Count; i++)
            if (liPkt7[i].X < p4.X)
            {
              line1 = new c2dLine(liPkt7[i], liPkt7[i - 1]); line2 = new c2dLine(p4, new PointF(p4.X, p4.Y + 10));
              line1.IntersectInvinit(line2, ref p1, ref p2);
              exctra = i;
              break;
            }
          if (p1.Y > liPkt1[0].Y) { p1.Y = liPkt1[0].Y; }
          if (exctra != -1) liPkt7.Insert(exctra, p1);
        }


        switch (indexFragmPol)
        {
          case 6:   // cala polka schodow
            {
              // The whole outline is copied, along with p3, p4 and both dimension chains, which
              // the other cases leave as they were.
              liPolKrawGorna.Clear();
              foreach (PointF p in liPkt6) liPolKrawGorna.Add(p);

              liPolKrawDolna.Clear();
              foreach (PointF p in liPkt7) liPolKrawDolna.Add(p);

              liPolStopnie.Clear();
              foreach (RectangleF r in liRectStopnie) liPolStopnie.Add(r);

              liPolPodstopnie.Clear();
              foreach (RectangleF r in liRectPodstopnie) liPolPodstopnie.Add(r);

              liPol_KrawPionowa.Clear();
              liPol_KrawPionowa.Add(p3);
              liPol_KrawPionowa.Add(p4);

              liPol_DimPtsGorne.Clear();
              foreach (PointF p in liPkt4a) liPol_DimPtsGorne.Add(p);

              liPol_DimPtsDolne.Clear();
              foreach (PointF p in liPkt5) liPol_DimPtsDolne.Add(p);
              break;
            }

          case 0:
            {
              liPolKrawGorna.Clear();
              // Piece 0 is everything from p3 rightward. Its last edge point is pushed right by
              // the stringer thickness; since _s is 1 here, grPoliczka is already in the right
              // units.
              foreach (PointF p in liPkt6) if (p.X >= p3.X) liPolKrawGorna.Add(p);
              p1 = liPolKrawGorna[liPolKrawGorna.Count - 1]; p1.X = p1.X + grPoliczka; liPolKrawGorna[liPolKrawGorna.Count - 1] = p1;

              liPolKrawDolna.Clear();
              foreach (PointF p in liPkt7) if (p.X >= p3.X) liPolKrawDolna.Add(p);
              p1 = liPolKrawDolna[liPolKrawDolna.Count - 1]; p1.X = p1.X + grPoliczka; liPolKrawDolna[liPolKrawDolna.Count - 1] = p1;

              liPolStopnie.Clear();
              // Any rectangle reaching right of p3 is kept. The landing slab spans both p4 and p3,
              // so it passes here and in case 2, but fails both tests of case 1.
              foreach (RectangleF r in liRectStopnie) if (r.X >= p3.X || r.X + r.Width > p3.X) liPolStopnie.Add(r);

              liPolPodstopnie.Clear();
              foreach (RectangleF r in liRectPodstopnie) if (r.X >= p3.X || r.X + r.Width > p3.X) liPolPodstopnie.Add(r);

              break;
            }


          case 1:
            {
              liPolKrawGorna.Clear();
              // Piece 1 is the strip between p4 and p3.
              foreach (PointF p in liPkt6) if (p.X >= p4.X && p.X <= p3.X) liPolKrawGorna.Add(p);
              p1 = liPolKrawGorna[liPolKrawGorna.Count - 1]; p1.X = p1.X + grPoliczka; liPolKrawGorna[liPolKrawGorna.Count - 1] = p1;

              liPolKrawDolna.Clear();
              foreach (PointF p in liPkt7) if (p.X >= p4.X && p.X <= p3.X) liPolKrawDolna.Add(p);
              p1 = liPolKrawDolna[liPolKrawDolna.Count - 1]; p1.X = p1.X + grPoliczka; liPolKrawDolna[liPolKrawDolna.Count - 1] = p1;

              // A point the stringer thickness left of the first lower point is inserted at the
              // same Y. Case 2 does the same.
              p1 = liPolKrawDolna[0];
              p2 = new PointF(p1.X - grPoliczka, p1.Y);
              liPolKrawDolna.Insert(1, p2);

              liPolStopnie.Clear();
              foreach (RectangleF r in liRectStopnie) if ((r.X >= p4.X && r.X < p3.X) || (r.X + r.Width > p4.X && r.X + r.Width <= p3.X)) liPolStopnie.Add(r);

              liPolPodstopnie.Clear();
              foreach (RectangleF r in liRectPodstopnie) if ((r.X >= p4.X && r.X < p3.X) || (r.X + r.Width > p4.X && r.X + r.Width <= p3.X)) liPolPodstopnie.Add(r);

              break;
            }

          case 2:
            {
              liPolKrawGorna.Clear();
              // Piece 2 is everything from p4 leftward.
              foreach (PointF p in liPkt6) if (p.X <= p4.X) liPolKrawGorna.Add(p);

              liPolKrawDolna.Clear();
              foreach (PointF p in liPkt7) if (p.X <= p4.X) liPolKrawDolna.Add(p);

              p1 = liPolKrawDolna[0];
              p2 = new PointF(p1.X - grPoliczka, p1.Y);
              liPolKrawDolna.Insert(1, p2);

              liPolStopnie.Clear();
              foreach (RectangleF r in liRectStopnie) if (r.X < p4.X || r.X + r.Width <= p4.X) liPolStopnie.Add(r);

              liPolPodstopnie.Clear();
              foreach (RectangleF r in liRectPodstopnie) if (r.X < p4.X || r.X + r.Width <= p4.X) liPolPodstopnie.Add(r);

              break;
            }
        }

        // The loop walks backward so that RemoveAt does not shift entries still to be checked.
        // Only exact neighbouring repeats are removed.
        for (int i = liPolKrawGorna.Count - 1; i >= 1; i--)
        {
          p1 = liPolKrawGorna[i];
          p2 = liPolKrawGorna[i - 1];

          if (p1.X == p2.X && p1.Y == p2.Y)
            liPolKrawGorna.RemoveAt(i);
        }

        for (int i = liPolKrawDolna.Count - 1; i >= 1; i--)
        {
          p1 = liPolKrawDolna[i];
          p2 = liPolKrawDolna[i - 1];

          if (p1.X == p2.X && p1.Y == p2.Y)
            liPolKrawDolna.RemoveAt(i);
        }

        PointF startSchody = new PointF();
        RectangleF roofPol = new RectangleF();

        // Pieces 2 and 6 use insPoint as the origin, and pieces 0 and 1 use their last upper edge
        // point. Since _s is 1 in this mode, the conversions below only move the origin.
        if (indexFragmPol == 2 || indexFragmPol == 6)
          startSchody = new PointF(insPoint.X, insPoint.Y);
        else
          startSchody = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

        // zmniejszenie wspolrzednych do rysunkow (z ekranowej na rysunkowa)
        for (int i = 0; i < liPolKrawGorna.Count; i++) { p1 = new PointF(); p1.X = liPolKrawGorna[i].X - startSchody.X; p1.X = p1.X / _s; p1.Y = liPolKrawGorna[i].Y - startSchody.Y; p1.Y = p1.Y / _s; liPolKrawGorna[i] = p1; }
        for (int i = 0; i < liPolKrawDolna.Count; i++) { p1 = new PointF(); p1.X = liPolKrawDolna[i].X - startSchody.X; p1.X = p1.X / _s; p1.Y = liPolKrawDolna[i].Y - startSchody.Y; p1.Y = p1.Y / _s; liPolKrawDolna[i] = p1; }

        for (int i = 0; i < liPolStopnie.Count; i++) { roofPol = new RectangleF(); roofPol.X = liPolStopnie[i].X - startSchody.X; roofPol.X = roofPol.X / _s; roofPol.Y = liPolStopnie[i].Y - startSchody.Y; roofPol.Y = roofPol.Y / _s; roofPol.Width = liPolStopnie[i].Width / _s; roofPol.Height = liPolStopnie[i].Height / _s; liPolStopnie[i] = roofPol; }
        for (int i = 0; i < liPolPodstopnie.Count; i++) { roofPol = new RectangleF(); roofPol.X = liPolPodstopnie[i].X - startSchody.X; roofPol.X = roofPol.X / _s; roofPol.Y = liPolPodstopnie[i].Y - startSchody.Y; roofPol.Y = roofPol.Y / _s; roofPol.Width = liPolPodstopnie[i].Width / _s; roofPol.Height = liPolPodstopnie[i].Height / _s; liPolPodstopnie[i] = roofPol; }

        for (int i = 0; i < liPol_KrawPionowa.Count; i++) { p1 = new PointF(); p1.X = liPol_KrawPionowa[i].X - startSchody.X; p1.X = p1.X / _s; p1.Y = liPol_KrawPionowa[i].Y - startSchody.Y; p1.Y = p1.Y / _s; liPol_KrawPionowa[i] = p1; }
        for (int i = 0; i < liPol_DimPtsGorne.Count; i++) { p1 = new PointF(); p1.X = liPol_DimPtsGorne[i].X - startSchody.X; p1.X = p1.X / _s; p1.Y = liPol_DimPtsGorne[i].Y - startSchody.Y; p1.Y = p1.Y / _s; liPol_DimPtsGorne[i] = p1; }
        for (int i = 0; i < liPol_DimPtsDolne.Count; i++) { p1 = new PointF(); p1.X = liPol_DimPtsDolne[i].X - startSchody.X; p1.X = p1.X / _s; p1.Y = liPol_DimPtsDolne[i].Y - startSchody.Y; p1.Y = p1.Y / _s; liPol_DimPtsDolne[i] = p1; }
      }


      // In fragment mode nothing is drawn, because every DrawRectangle above was skipped.
      if (indexFragmPol != -1)
        return tabSize;



      #region rysuj wymiar 1
      if (indexFragmPol == -1)
      {
        rect = new RectangleF(insPoint.X, insPoint.Y, sw * _s, sh * _s);

        UstawUkladWspolrz(c, g);

        if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
        {
          g.TranslateTransform(_cW, 0);
          g.ScaleTransform(-1, 1);
        }

        dim = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
        dim.IloscMiejscPoPrzecinku = 2;
        dim.s = _s;
        dim.PominPionowe = false;
        dim.PominPoziome = false;
        dim.IloscMiejscPoPrzecinku = 1;

        // wymiary u gory
        for (int i = 1; i < liPkt4a.Count; i++)
        {
          // Each pair of neighbouring upper points is dimensioned using the box between them.
          RectangleF rr = new RectangleF(liPkt4a[i].X, liPkt4a[i].Y, Math.Abs(liPkt4a[i - 1].X - liPkt4a[i].X), Math.Abs(liPkt4a[i - 1].Y - liPkt4a[i].Y));
          dim.RysujWgBBox2(liPkt4a[i], liPkt4a[i - 1], _s, rr, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
        }

        // wymiary u dolu
        for (int i = 1; i < liPkt5.Count; i++)
        {
          RectangleF rr = new RectangleF(liPkt5[i].X, liPkt5[i].Y, Math.Abs(liPkt5[i - 1].X - liPkt5[i].X), Math.Abs(liPkt5[i - 1].Y - liPkt5[i].Y));
          dim.RysujWgBBox2(liPkt5[i], liPkt5[i - 1], _s, rr, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        }

        rect = new RectangleF(insPoint.X, insPoint.Y, sw * _s, sh * _s);

        dim.IloscMiejscPoPrzecinku = 2;
        // The bottom run is dimensioned in parts (last lower point to p4, p4 to p3, p3 to
        // liPkt1[0]) and then as a whole. The height is dimensioned along the left edge.
        dim.RysujWgBBox2(liPkt5[liPkt5.Count - 1], p4, _s, rect, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        dim.RysujWgBBox2(p4, p3, _s, rect, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        dim.RysujWgBBox2(p3, liPkt1[0], _s, rect, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        dim.RysujWgBBox2(liPkt5[liPkt5.Count - 1], liPkt1[0], _s, rect, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
        dim.RysujWgBBox2(liPkt1[0], new PointF(insPoint.X, insPoint.Y), _s, rect, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);


        // The edges are drawn either as curves with their own tensions or as straight segments
        // through the same points.
        if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)    //  	Krzywoliniowo		Prostoliniowo
        {
          if (liPkt6.Count > 1) g.DrawCurve(pen, liPkt6.ToArray(), CurveTension_KrawGornaPol);
          if (liPkt7.Count > 1) g.DrawCurve(pen, liPkt7.ToArray(), CurveTension_KrawDolnaPol);
        }
        else
        {
          for (int i = 0; i < liPkt6.Count - 1; i++) g.DrawLine(pen, liPkt6[i], liPkt6[i + 1]);
          for (int i = 0; i < liPkt7.Count - 1; i++) g.DrawLine(pen, liPkt7[i], liPkt7[i + 1]);
        }

        // These four lines close the outline, joining both edges to the two drawing corners.
        g.DrawLine(pen, liPkt1[0], liPkt7[0]);
        g.DrawLine(pen, liPkt1[0], liPkt6[0]);

        g.DrawLine(pen, insPoint, liPkt6[liPkt6.Count - 1]);
        g.DrawLine(pen, insPoint, liPkt7[liPkt7.Count - 1]);

        Pen p = new Pen(Podglad.KolorUzytk.Stopnie);
        float[] pattern = { 4, 4 };
        p.DashPattern = pattern;
        // The dashed verticals at p3 and p4 run the full drawing height. DashPattern values are
        // multiples of the pen width.
        g.DrawLine(p, new PointF(p3.X, liPkt1[0].Y), new PointF(p3.X, insPoint.Y));
        g.DrawLine(p, new PointF(p4.X, liPkt1[0].Y), new PointF(p4.X, insPoint.Y));
      }
      #endregion
      return tabSize;
    }
  }
}
