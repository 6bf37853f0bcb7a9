/*
 * Turns the outline of one winder tread or riser, taken from the Zabieg2D at a given index, into a
 * flat figure and draws it with its dimensions. The GetDrawingSize methods move a copy of the
 * polygon so its first vertex is the origin, rotate it 90° for Schody_C at indices 0 and 3, mirror
 * Y and rotate it by an angle taken from its last vertex. They then return the bounding size plus
 * a fixed margin for dimension lines. The Rysuj methods call them, fit and center the figure in
 * the target rectangle, and write the chosen scale to Podglad.WspSkaliPodgladu. They then draw
 * edge, slanted and angle dimensions and finally the outline. Further methods give sizes for
 * straight treads and risers from the first flight in Biegi.
 */
#region References
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Runtime.Serialization;
#endregion
namespace GarbeLor
{
  abstract public partial class Schody2D : ISerializable
  {
    #region Metody
    #region GetDrawingSize
    /// <summary>
    /// Returns [0] the bounding width and height of the transformed tread in model units and [1]
    /// the dimension-line margin. stInfo receives a clone of the transformed copy, which
    /// RysujStopienZabiegowy scales and draws.
    /// </summary>
    virtual protected SizeF[] GetDrawingSize_StopienZabiegowy(int indexZabiegu, int numStopnia, ref StopienInfo stInfo)
    {
      SizeF[] sizes = new SizeF[2];      //rozmiary elementu i pozycja liní
      // Zabiegi[indexZabiegu] must be a Zabieg2D; any other type makes the cast throw.
      List<StopienInfo> stopnieInfo = ((Zabieg2D)Zabiegi[indexZabiegu]).StopnieFullInfo;
      // If no entry has NumStopnia equal to numStopnia, this new StopienInfo(0, 4) is what gets
      // transformed.
      StopienInfo stInfoKop = new StopienInfo(0, 4);   //startowa wartoťęÉ
      foreach (StopienInfo _element in stopnieInfo)    //wyszukiwanie stopnia
      {
        // The first match wins; later entries with the same NumStopnia are ignored.
        if (_element.NumStopnia == numStopnia)
        {
          stInfoKop = _element.Clone();
          break;
        }
      }
      //zmiana wspóflrzĺdnych wzglĺdem pierwszego punktu
      Punkt punkt = new Punkt();
      // The first vertex is copied into a separate Punkt because the loop below zeroes vertex 0
      // itself at i = 0. Reading Wspolrzedne[0] inside the loop would then subtract zeros from the
      // rest. Example: (5,2),(9,2) become (0,0),(4,0).
      punkt.X = stInfoKop.Wspolrzedne[0].X;
      punkt.Y = stInfoKop.Wspolrzedne[0].Y;
      punkt.Z = stInfoKop.Wspolrzedne[0].Z;
      for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
      {
        stInfoKop.Wspolrzedne[i].X -= punkt.X;
        stInfoKop.Wspolrzedne[i].Y -= punkt.Y;
        stInfoKop.Wspolrzedne[i].Z -= punkt.Z;
      }
      //obrót wspóflrzĺdnych o 90 stopni dla schodów w lini - rzut z góry
      if (this is SP_Data.Schody_C)
      {
        // Only for Schody_C and only for the first and fourth winder index; other stair types and
        // indices skip the quarter turn.
        if (indexZabiegu == 0 || indexZabiegu == 3)
        {
          // The GraphicsPath is used only to apply the Matrix to the points. Results are read back
          // by index from PathPoints.
          GraphicsPath path = new GraphicsPath();
          PointF[] points = new PointF[stInfoKop.Wspolrzedne.Count];
          for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
          {
            points[i].X = (float)stInfoKop.Wspolrzedne[i].X;
            points[i].Y = (float)stInfoKop.Wspolrzedne[i].Y;
          }
          path.AddLines(points);
          path.CloseFigure();
          Matrix transf = new Matrix();
          // A 90° RotateAt about the origin maps (x, y) to (-y, x). Example: (4,0) becomes (0,4).
          transf.RotateAt(90, new PointF(0, 0));
          path.Transform(transf);
          for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
          {
            stInfoKop.Wspolrzedne[i].X = path.PathPoints[i].X;
            stInfoKop.Wspolrzedne[i].Y = path.PathPoints[i].Y;
          }
        }
      }
      // Mirrors every vertex across the X axis before the levelling rotation, whether or not the
      // quarter turn ran.
      for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
      {
        stInfoKop.Wspolrzedne[i].Y = -stInfoKop.Wspolrzedne[i].Y;
      }
      GraphicsPath pathRaw = new GraphicsPath();
      PointF[] pointsRaw = new PointF[stInfoKop.Wspolrzedne.Count];
      for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
      {
        pointsRaw[i].X = (float)stInfoKop.Wspolrzedne[i].X;
        pointsRaw[i].Y = (float)stInfoKop.Wspolrzedne[i].Y;
      }
      pathRaw.AddLines(pointsRaw);
      pathRaw.CloseFigure();
      //obrót do poziomu
      float angle = (float)Math.Atan(stInfoKop.Wspolrzedne[stInfoKop.Wspolrzedne.Count - 1].Y / Math.Abs((float)stInfoKop.Wspolrzedne[stInfoKop.Wspolrzedne.Count - 1].X));
      angle *= 180 / (float)Math.PI;
      Matrix transform = new Matrix();
      transform.RotateAt(angle, new PointF(0, 0));
      pathRaw.Transform(transform);
      for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
      {
        stInfoKop.Wspolrzedne[i].X = pathRaw.PathPoints[i].X;
        stInfoKop.Wspolrzedne[i].Y = pathRaw.PathPoints[i].Y;
      }
      // Only the bounds' size is used; the figure's position is recomputed from the points when
      // drawing.
      RectangleF bbox = pathRaw.GetBounds();
      float desiredWidth = bbox.Width;
      float desiredHeight = bbox.Height;
      // The same margin of 18 * baseDimLineOffset is reserved on both axes. Callers subtract it
      // from the available area before fitting the figure.
      int desiredLiniaWymPosX = 18 * baseDimLineOffset;
      int desiredLiniaWymPosY = 18 * baseDimLineOffset;
      sizes[0] = new SizeF(desiredWidth, desiredHeight);
      sizes[1] = new SizeF(desiredLiniaWymPosX, desiredLiniaWymPosY);
      // The caller gets the rotated copy, not the list entry it came from.
      stInfo = stInfoKop.Clone();
      return sizes;
    }
    /// <summary>
    /// Works like GetDrawingSize_StopienZabiegowy but on PodstopnieInfo. When bDopasujDoRys is set,
    /// the returned width is capped at four times the riser thickness and vertices 2 and 3 are
    /// moved to match. dlug1 and dlug3 receive side lengths 1 and 3 so the drawing can label real
    /// lengths even when shortened.
    /// </summary>
    virtual protected SizeF[] GetDrawingSize_PodstopienZabiegowy(int indexZabiegu, int numStopnia, ref StopienInfo podstInfo, ref float dlug1, ref float dlug3, bool bDopasujDoRys) // referencje zmiennych przechowujących długośći wspóległych boków
    {
      SizeF[] sizes = new SizeF[2];      //rozmiary elementu i pozycja liní
      List<StopienInfo> stopnieInfo = ((Zabieg2D)Zabiegi[indexZabiegu]).PodstopnieInfo;
      StopienInfo stInfoKop = new StopienInfo(0, 4);   //startowa wartoťęÉ
      foreach (StopienInfo _element in stopnieInfo)    //wyszukiwanie stopnia
      {
        if (_element.NumStopnia == numStopnia)
        {
          stInfoKop = _element.Clone();
          break;
        }
      }
      //zmiana wspóflrzĺdnych wzglĺdem pierwszego punktu
      Punkt punkt = new Punkt();
      punkt.X = stInfoKop.Wspolrzedne[0].X;
      punkt.Y = stInfoKop.Wspolrzedne[0].Y;
      punkt.Z = stInfoKop.Wspolrzedne[0].Z;
      for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
      {
        stInfoKop.Wspolrzedne[i].X -= punkt.X;
        stInfoKop.Wspolrzedne[i].Y -= punkt.Y;
        stInfoKop.Wspolrzedne[i].Z -= punkt.Z;
      }
      //obrót wspóflrzĺdnych o 90 stopni dla schodów w lini - rzut z góry
      if (this is SP_Data.Schody_C)
      {
        if (indexZabiegu == 0 || indexZabiegu == 3)
        {
          GraphicsPath path = new GraphicsPath();
          PointF[] points = new PointF[stInfoKop.Wspolrzedne.Count];
          for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
          {
            points[i].X = (float)stInfoKop.Wspolrzedne[i].X;
            points[i].Y = (float)stInfoKop.Wspolrzedne[i].Y;
          }
          path.AddLines(points);
          path.CloseFigure();
          Matrix transf = new Matrix();
          transf.RotateAt(90, new PointF(0, 0));
          path.Transform(transf);
          for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
          {
            stInfoKop.Wspolrzedne[i].X = path.PathPoints[i].X;
            stInfoKop.Wspolrzedne[i].Y = path.PathPoints[i].Y;
          }
        }
      }
      for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
      {
        stInfoKop.Wspolrzedne[i].Y = -stInfoKop.Wspolrzedne[i].Y;
      }
      GraphicsPath pathRaw = new GraphicsPath();
      PointF[] pointsRaw = new PointF[stInfoKop.Wspolrzedne.Count];
      for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
      {
        pointsRaw[i].X = (float)stInfoKop.Wspolrzedne[i].X;
        pointsRaw[i].Y = (float)stInfoKop.Wspolrzedne[i].Y;
      }
      pathRaw.AddLines(pointsRaw);
      pathRaw.CloseFigure();
      //obrót do poziomu
      float angle = (float)Math.Atan(stInfoKop.Wspolrzedne[stInfoKop.Wspolrzedne.Count - 1].Y / Math.Abs((float)stInfoKop.Wspolrzedne[stInfoKop.Wspolrzedne.Count - 1].X));
      angle *= 180 / (float)Math.PI;
      Matrix transform = new Matrix();
      transform.RotateAt(angle, new PointF(0, 0));
      pathRaw.Transform(transform);
      for (int i = 0; i < stInfoKop.Wspolrzedne.Count; i++)
      {
        stInfoKop.Wspolrzedne[i].X = pathRaw.PathPoints[i].X;
        stInfoKop.Wspolrzedne[i].Y = pathRaw.PathPoints[i].Y;
      }
      RectangleF bbox = pathRaw.GetBounds();
      // Thickness always comes from the first flight in Biegi, whatever indexZabiegu is.
      float grubPodstop = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
      float desiredWidth = bbox.Width;
      if (bDopasujDoRys)
      {
        // Example: thickness 20 and bounding width 150 give a cap of 80; a width of 60 would stay
        // 60.
        desiredWidth = (desiredWidth > 4 * grubPodstop) ? 4 * grubPodstop : desiredWidth;
      }
      float desiredHeight = bbox.Height;
      int desiredLiniaWymPosX = 18 * baseDimLineOffset;
      int desiredLiniaWymPosY = 18 * baseDimLineOffset;
      sizes[0] = new SizeF(desiredWidth, desiredHeight);
      sizes[1] = new SizeF(desiredLiniaWymPosX, desiredLiniaWymPosY);
      // DlugBokow is not touched by the transformations above, so these are the stored side
      // lengths. They are read before any vertex is moved. Indices 1 and 3 must exist.
      dlug1 = (float)stInfoKop.DlugBokow[1];
      dlug3 = (float)stInfoKop.DlugBokow[3];
      // Moves vertices 2 and 3 along +X by the amount cut from the width. Example: width 150
      // capped to 80 moves both by 70, while vertices 0 and 1 stay put.
      if (bbox.Width != desiredWidth)
      {
        float diff = bbox.Width - desiredWidth;
        stInfoKop.Wspolrzedne[2].X += diff;
        stInfoKop.Wspolrzedne[3].X += diff;
      }
      podstInfo = stInfoKop.Clone();
      return sizes;
    }
    #endregion GetDrawingSize
    #region Rysuj
    //Rysuje stopien zabiegowy dla schodow zabiegowych
    virtual protected SizeF[] RysujStopienZabiegowy(Rectangle c, Graphics g, int indexZabiegu, int numStopnia)
    {
      SizeF[] sizes = new SizeF[2];      //rozmiary elementu i pozycja liní wymiarowych
      #region Wielkoúci pomocnicze
      // Two pixels are kept as a border. On screen the preview toolbar height is also taken off
      // the usable height.
      int RCwidth = c.Width - 2;
      int RCheight;
      if (TrybRysowania == enTrybRysowania.Print)
      {
        RCheight = c.Height - 2;
      }
      else
      {
        RCheight = c.Height - PreviewFormToolbarHeight - 2;
      }
      // For Lewoskretne the X axis is mirrored about the usable width, so the same drawing code
      // serves both turning directions.
      UstawUkladWspolrz(c, g);
      if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
      {
        g.TranslateTransform(RCwidth, 0);
        g.ScaleTransform(-1.0F, 1.0F);
      }
      #endregion Wielkoúci pomocnicze
      float userScale;                     //skala rysunku
      StopienInfo stInfo = null;            //kopia stopnia z listy stopni zabieg
      sizes = GetDrawingSize_StopienZabiegowy(indexZabiegu, numStopnia, ref stInfo);
      //obliczenie skali wyúwietlania
      float desiredWidth = sizes[0].Width;
      float desiredHeight = sizes[0].Height;
      int desiredLiniaWymPosX = (int)sizes[1].Width;
      int desiredLiniaWymPosY = (int)sizes[1].Height;
      // The scale is the smaller of the horizontal and vertical fits after the margin. Example:
      // widths 800 and margin 180 with figure width 400 give 1.55. Heights 600 and 180 with figure
      // height 200 give 2.1, so 1.55 is used. The result is then multiplied by ZoomFactor and
      // clamped to MIN_S..MAX_S.
      float _s1 = (RCwidth - desiredLiniaWymPosX) / desiredWidth;
      float _s2 = (RCheight - desiredLiniaWymPosY) / desiredHeight;
      userScale = (_s1 < _s2) ? _s1 : _s2;
      userScale *= (float)ZoomFactor;
      userScale = (userScale < MIN_S) ? MIN_S : userScale;   //ograniczenie min skali
      userScale = (userScale > MAX_S) ? MAX_S : userScale;   //ograniczenie max skali
      // When printing in fixed-scale mode WspSkalowania replaces the fitted value, bypassing zoom
      // and clamps.
      if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
      {
        userScale = WspSkalowania;
      }
      // Shared with other preview code through Podglad; each call overwrites it.
      Podglad.WspSkaliPodgladu = userScale;
      //skalowane wspóflrzĺdne
      PointF[] points = new PointF[stInfo.Wspolrzedne.Count];
      // Top-left corner that centers the scaled figure. Example: (800 - 400 * 1.55) / 2 = 90.
      PointF offset = new PointF((RCwidth - desiredWidth * userScale) / 2, (RCheight - desiredHeight * userScale) / 2);
      for (int i = 0; i < stInfo.Wspolrzedne.Count; i++)
      {
        // Scales the coordinates of stInfo in place; only X and Y change.
        stInfo.Wspolrzedne[i].X *= userScale;
        stInfo.Wspolrzedne[i].Y *= userScale;
      }
      for (int i = 0; i < stInfo.Wspolrzedne.Count; i++)
      {
        points[i].X = (float)stInfo.Wspolrzedne[i].X;
        points[i].Y = (float)stInfo.Wspolrzedne[i].Y;
      }
      //dopasowanie do center rysunku
      RectangleF bbox = GetBBox(points);
      float dX = offset.X - bbox.X;
      float dY = offset.Y - bbox.Y;
      for (int i = 0; i < stInfo.Wspolrzedne.Count; i++)
      {
        points[i].X += dX;
        points[i].Y += dY;
      }
      bbox = GetBBox(points);
      // Sets up the coordinate system and direction mirroring again, the same way as above, before
      // any drawing happens.
      UstawUkladWspolrz(c, g);
      if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
      {
        g.TranslateTransform(RCwidth, 0);
        g.ScaleTransform(-1.0F, 1.0F);
      }
      cLiniaWymiarowa liniaWymiarowa = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
      liniaWymiarowa.IloscMiejscPoPrzecinku = 2;
      // Receives the same scale the points were multiplied by.
      liniaWymiarowa.s = userScale;

      //linie wymiarowe
      if (stInfo.Wspolrzedne.Count == 4)
      {
        if (points[2].X < points[3].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[2], points[3], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        }
        liniaWymiarowa.RysujWgBBox2(points[3], points[0], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        if (points[0].X < points[1].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[0], points[1], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        }
        // The overall width is added only when vertices 3 and 0 do not already mark the bounding
        // edges. Otherwise the 3–0 span above already gives it.
        if ((bbox.Left != points[3].X) || (bbox.Right != points[0].X))
        {
          liniaWymiarowa.RysujWgBBox2(new PointF(bbox.Left, bbox.Bottom), new PointF(bbox.Right, bbox.Bottom), userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
        }

        if (points[3].X < points[2].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[3], points[2], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
        }
        liniaWymiarowa.RysujWgBBox2(points[2], points[1], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
        if (points[1].X < points[0].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[1], points[0], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
        }

        liniaWymiarowa.RysujWgBBox2(points[3], points[2], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

        liniaWymiarowa.RysujWgBBox2(points[0], points[1], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
        liniaWymiarowa.RysujWgBBox2(points[1], points[2], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
        liniaWymiarowa.RysujWgBBox2(new PointF(bbox.Right, bbox.Bottom), new PointF(bbox.Right, bbox.Top), userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
      }
      else if (stInfo.Wspolrzedne.Count == 6)
      {
        if (points[4].X < points[5].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[4], points[5], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        }
        liniaWymiarowa.RysujWgBBox2(points[5], points[0], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        if (points[0].X < points[1].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[0], points[1], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        }
        if (points[0].X < points[2].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[0], points[2], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        }
        // Same rule as the four-vertex case, testing vertices 3 and 0 against the bounding edges.
        if ((bbox.Left != points[3].X) || (bbox.Right != points[0].X))
        {
          liniaWymiarowa.RysujWgBBox2(new PointF(bbox.Left, bbox.Bottom), new PointF(bbox.Right, bbox.Bottom), userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
        }
        if (points[3].X < points[1].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[3], points[1], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
        }
        if (points[1].X < points[2].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[1], points[2], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
        }
        if (points[4].X < points[3].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[4], points[3], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
        }
        liniaWymiarowa.RysujWgBBox2(points[3], points[2], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
        if (points[2].X < points[0].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[2], points[0], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
        }

        liniaWymiarowa.RysujWgBBox2(points[5], points[4], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
        liniaWymiarowa.RysujWgBBox2(points[4], points[3], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

        liniaWymiarowa.RysujWgBBox2(points[0], points[1], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
        liniaWymiarowa.RysujWgBBox2(points[1], points[2], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
        liniaWymiarowa.RysujWgBBox2(points[2], points[3], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
        liniaWymiarowa.RysujWgBBox2(new PointF(bbox.Right, bbox.Bottom), new PointF(bbox.Right, bbox.Top), userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
      }
      //ukośne
      for (int i = 0; i < points.GetLength(0); i++)
      {
        if (i == points.GetLength(0) - 1)
        {
          liniaWymiarowa.RysujDowolnie(points[i], points[0], userScale, -cLiniaWymiarowa.OdstepLiniiWym, true);
        }
        else
        {
          liniaWymiarowa.RysujDowolnie(points[i], points[i + 1], userScale, -cLiniaWymiarowa.OdstepLiniiWym, true);
        }
      }
      //kąty
      for (int i = 0; i < points.GetLength(0); i++)
      {
        if (i == 0)
        {
          liniaWymiarowa.RysujMiareKata(points[points.GetLength(0) - 1], points[i], points[i + 1], false);
        }
        else if (i == points.GetLength(0) - 1)
        {
          liniaWymiarowa.RysujMiareKata(points[i - 1], points[i], points[0], false);
        }
        else if (points.GetLength(0) == 6 && i == 1)
        {
          liniaWymiarowa.RysujMiareKata(points[i - 1], points[i], points[i + 1], true);
        }
        else
        {
          liniaWymiarowa.RysujMiareKata(points[i - 1], points[i], points[i + 1], false);
        }
      }
      //rysowanie stopni
      GraphicsPath path = new GraphicsPath();
      path.AddLines(points);
      path.CloseFigure();
      Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);
      g.DrawPath(pen, path);
      return sizes;
    }
    //Rysuje podstopien zabiegowy dla schodow zabiegowych
    virtual protected SizeF[] RysujPodstopienZabiegowy(Rectangle c, Graphics g, int indexZabiegu, int numStopnia)
    {
      SizeF[] sizes = new SizeF[2];      //rozmiary elementu i pozycja liní wymiarowych
      #region Wielkoúci pomocnicze
      int RCwidth = c.Width - 2;
      int RCheight;
      if (TrybRysowania == enTrybRysowania.Print)
      {
        RCheight = c.Height - 2;
      }
      else
      {
        RCheight = c.Height - PreviewFormToolbarHeight - 2;
      }
      UstawUkladWspolrz(c, g);
      if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
      {
        g.TranslateTransform(RCwidth, 0);
        g.ScaleTransform(-1.0F, 1.0F);
      }
      #endregion Wielkoúci pomocnicze
      float grubosc = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
      if (grubosc == 0)
      {
        return sizes;
      }
      float userScale;                     //skala rysunku
      StopienInfo podstInfo = null;          //kopia podstopnia zabiegowego
      float dlug1 = 0; float dlug3 = 0;    //zmienne do przechowania długości
      // Passes true so the width is capped and vertices 2 and 3 are already shifted to match.
      sizes = GetDrawingSize_PodstopienZabiegowy(indexZabiegu, numStopnia, ref podstInfo, ref dlug1, ref dlug3, true);
      //obliczenie skali wyúwietlania
      float desiredWidth = sizes[0].Width;
      float desiredHeight = sizes[0].Height;
      int desiredLiniaWymPosX = (int)sizes[1].Width;
      int desiredLiniaWymPosY = (int)sizes[1].Height;

      float _s1 = (RCwidth - desiredLiniaWymPosX) / desiredWidth;
      float _s2 = (RCheight - desiredLiniaWymPosY) / desiredHeight;
      userScale = (_s1 < _s2) ? _s1 : _s2;
      userScale *= (float)ZoomFactor;
      userScale = (userScale < MIN_S) ? MIN_S : userScale;   //ograniczenie min skali
      userScale = (userScale > MAX_S) ? MAX_S : userScale;   //ograniczenie max skali
      if (TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
      {
        userScale = WspSkalowania;
      }
      Podglad.WspSkaliPodgladu = userScale;
      //skalowane wspóflrzĺdne
      PointF[] points = new PointF[podstInfo.Wspolrzedne.Count];
      PointF offset = new PointF((RCwidth - desiredWidth * userScale) / 2, (RCheight - desiredHeight * userScale) / 2);
      for (int i = 0; i < podstInfo.Wspolrzedne.Count; i++)
      {
        podstInfo.Wspolrzedne[i].X *= userScale;
        podstInfo.Wspolrzedne[i].Y *= userScale;
      }
      for (int i = 0; i < podstInfo.Wspolrzedne.Count; i++)
      {
        points[i].X = (float)podstInfo.Wspolrzedne[i].X;
        points[i].Y = (float)podstInfo.Wspolrzedne[i].Y;
      }
      //dopasowanie do center rysunku
      RectangleF bbox = GetBBox(points);
      float dX = offset.X - bbox.X;
      float dY = offset.Y - bbox.Y;
      for (int i = 0; i < podstInfo.Wspolrzedne.Count; i++)
      {
        points[i].X += dX;
        points[i].Y += dY;
      }
      bbox = GetBBox(points);
      UstawUkladWspolrz(c, g);
      if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
      {
        g.TranslateTransform(RCwidth, 0);
        g.ScaleTransform(-1.0F, 1.0F);
      }
      cLiniaWymiarowa liniaWymiarowa = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
      liniaWymiarowa.IloscMiejscPoPrzecinku = 2;
      liniaWymiarowa.s = userScale;

      //linie wymiarowe
      if (podstInfo.Wspolrzedne.Count == 4)
      {
        if (points[2].X < points[3].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[2], points[3], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        }
        // The 3–0 span is labelled with the stored length dlug3 instead of its drawn length, which
        // may be shortened.
        liniaWymiarowa.RysujMojWymiar = true;
        liniaWymiarowa.MojWymiar = dlug3;
        liniaWymiarowa.RysujWgBBox2(points[3], points[0], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        if (points[0].X < points[1].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[0], points[1], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
        }
        if ((bbox.Left != points[3].X) || (bbox.Right != points[0].X))
        {
          liniaWymiarowa.RysujMojWymiar = true;
          // Overall width is dlug3 plus the horizontal overhang of edge 2–3 converted back to
          // model units. Example: dlug3 200 and a 20 px overhang at scale 0.5 give 240.
          liniaWymiarowa.MojWymiar = dlug3 + Math.Abs(points[2].X - points[3].X) / userScale;
          liniaWymiarowa.RysujWgBBox2(new PointF(bbox.Left, bbox.Bottom), new PointF(bbox.Right, bbox.Bottom), userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
        }

        if (points[3].X < points[2].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[3], points[2], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
        }
        // The 2–1 span on the top edge is labelled with dlug1 for the same reason.
        liniaWymiarowa.RysujMojWymiar = true;
        liniaWymiarowa.MojWymiar = dlug1;
        liniaWymiarowa.RysujWgBBox2(points[2], points[1], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
        if (points[1].X < points[0].X)
        {
          liniaWymiarowa.RysujWgBBox2(points[1], points[0], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
        }

        liniaWymiarowa.RysujWgBBox2(points[3], points[2], userScale, bbox, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
      }

      //ukośne
      liniaWymiarowa.PominPionowePoziome = true;
      for (int i = 0; i < points.GetLength(0); i++)
      {
        if (i == points.GetLength(0) - 1)
        {
          liniaWymiarowa.RysujDowolnie(points[i], points[0], userScale, -cLiniaWymiarowa.OdstepLiniiWym, true);
        }
        else
        {
          liniaWymiarowa.RysujDowolnie(points[i], points[i + 1], userScale, -cLiniaWymiarowa.OdstepLiniiWym, true);
        }
      }
      //kąty
      liniaWymiarowa.PominPionowePoziome = false;
      for (int i = 0; i < points.GetLength(0); i++)
      {
        if (i == 0)
        {
          liniaWymiarowa.RysujMiareKata(points[points.GetLength(0) - 1], points[i], points[i + 1], false);
        }
        else if (i == points.GetLength(0) - 1)
        {
          liniaWymiarowa.RysujMiareKata(points[i - 1], points[i], points[0], false);
        }
        else if (points.GetLength(0) == 6 && i == 1)
        {
          liniaWymiarowa.RysujMiareKata(points[i - 1], points[i], points[i + 1], true);
        }
        else
        {
          liniaWymiarowa.RysujMiareKata(points[i - 1], points[i], points[i + 1], false);
        }
      }

      // A strip centered on the figure's mid X, 0.1 × thickness wide and one thickness tall plus
      // one pixel above and below, in scaled units. Example: thickness 20 at scale 2 gives 4 × 42
      // px. Its height follows the thickness, not desiredHeight.
      RectangleF clipRect = new RectangleF(offset.X + desiredWidth / 2 * userScale - 0.05F * grubosc * userScale, offset.Y - 1, 0.1F * grubosc * userScale, grubosc * userScale + 2);
      // Excluding the strip leaves a gap in the outline where it was shortened.
      g.ExcludeClip(new Region(clipRect));
      //rysowanie podstopnia
      GraphicsPath podstPath = new GraphicsPath();
      podstPath.AddLines(points);
      podstPath.CloseFigure();
      Pen pen = new Pen(Podglad.KolorUzytk.Stopnie);
      g.DrawPath(pen, podstPath);
      // Clipping is reset right after the outline so the dashed lines below are not cut.
      g.ResetClip();
      //linie przerywane przy podstopniu
      Pen penD = new Pen(cLiniaWymiarowa.DimLinePen.Color);   // pen do linii wymiarujących;
      float[] penParam;
      // Dash pattern of 32 on, 8 off, in multiples of the pen width.
      float[] penPar = new float[] { 32, 8 };
      penParam = penPar;
      penD.DashPattern = penParam;
      // Dashed verticals along both sides of the gap, reaching 6 px beyond the strip at each end.
      g.DrawLine(penD, clipRect.Left, clipRect.Top - 6, clipRect.Left, clipRect.Bottom + 6);
      g.DrawLine(penD, clipRect.Right, clipRect.Top - 6, clipRect.Right, clipRect.Bottom + 6);

      return sizes;
    }
    #endregion Rysuj
    #region Potomne
    /// <summary>
    /// Returns two empty sizes; the method is virtual so derived classes can supply real ones.
    /// </summary>
    virtual public SizeF[] GetDrawingSize_Rzut()                  //wymiary rysunku - abstrakcyjny rzut
    {
      SizeF[] sizes = new SizeF[2];
      return sizes;
    }
    /// <summary>
    /// Width is the first flight's width plus WciecieNaStopnice of each stringer whose Pokaz is set
    /// (indices 0 and 1 of PoliczkiCollection). Height is tread Szerokosc plus SzerokoscPlus.
    /// Example: 900 + 10 + 10 by 280 + 20 gives 920 × 300.
    /// </summary>
    virtual protected SizeF[] GetDrawingSize_StopienProsty()      //rozmiary elementu i pozycja liní wymiarowych
    {
      SizeF[] sizes = new SizeF[2];
      float szerBiegu = ((Bieg2D)Biegi[0]).Szerokosc;
      float szerStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
      float plusSzerSt = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
      float szerPoliczkaPrawego = (Policzki.PoliczkiCollection[1].Pokaz) ? Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0;
      float szerPoliczkaLewego = (Policzki.PoliczkiCollection[0].Pokaz) ? Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0;
      float desiredWidth = szerBiegu + szerPoliczkaPrawego + szerPoliczkaLewego;
      float desiredHeight = szerStopnia + plusSzerSt;
      int desiredLiniaWymPosX = 18 * baseDimLineOffset;
      int desiredLiniaWymPosY = 18 * baseDimLineOffset;
      sizes[0] = new SizeF(desiredWidth, desiredHeight);
      sizes[1] = new SizeF(desiredLiniaWymPosX, desiredLiniaWymPosY);
      return sizes;
    }
    /// <summary>
    /// Width is the first flight's width, capped at four thicknesses when bDopasujDoRys is set;
    /// height is the thickness. Example: 900 wide and 20 thick gives 80 × 20 when capped, 900 × 20
    /// otherwise.
    /// </summary>
    virtual protected SizeF[] GetDrawingSize_PodstopienProsty(bool bDopasujDoRys) //rozmiary elementu i pozycja liní wymiarowych
    {
      SizeF[] sizes = new SizeF[2];
      float szerBiegu = ((Bieg2D)Biegi[0]).Szerokosc;
      float grubPodstop = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
      float desiredWidth = szerBiegu;
      if (bDopasujDoRys)
      {
        desiredWidth = (desiredWidth > 4 * grubPodstop) ? 4 * grubPodstop : desiredWidth;
      }
      float desiredHeight = grubPodstop;
      int desiredLiniaWymPosX = 18 * baseDimLineOffset;
      int desiredLiniaWymPosY = 18 * baseDimLineOffset;
      sizes[0] = new SizeF(desiredWidth, desiredHeight);
      sizes[1] = new SizeF(desiredLiniaWymPosX, desiredLiniaWymPosY);
      return sizes;
    }
    #endregion Potomne
    #endregion Metody
  }
}
