/*
 * Draws an unfolded side view of the Policzki outline for three runs of steps separated by the two
 * Spoczniki entries. When a fragment is requested, it computes that outline and stores it in the
 * liPol lists instead of drawing. GetDrawingSize_RozwZewnPoliczka_SpoczSpocz supplies the extents,
 * from which a fitting scale is derived. Nosing points are laid out leftward and upward from the
 * bottom-right corner, offset into upper and lower edge lines, and neighbouring lines are
 * intersected to get the outline vertices. m_KierunekBiegu is inverted for the whole call and
 * restored before each return. Podglad.WspSkaliPodgladu, Podglad.ptBlockInsertionPoint, minPt and
 * maxPt are written on every call that gets past the scale step.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Linq;
using RaldeRio;
using RaldeRio.Cad2d;
using System.Xml.Serialization;
using GarbeLor;

namespace SP_Data
{
  public partial class Schody_C : GarbeLor.Schody2D, ISerializable
  {
    /// <summary>
    /// indexFragmPol -1 draws the full view with dimension lines. 7 stores the whole outline, with
    /// split and dimension points, in the liPol lists. 3, 4 and 5 store only the part right of the
    /// first split, between the two splits, or left of the second split. The array returned is the
    /// one from GetDrawingSize_RozwZewnPoliczka_SpoczSpocz, on the early return as well. Its [0]
    /// holds the drawing extents, and its [1] is subtracted from the client size as room the
    /// drawing cannot use.
    /// </summary>
    protected SizeF[] RysujRozwZewnPoliczka_SpoczSpocz(Rectangle c, Graphics g, int indexFragmPol)
    {
		SizeF[] sizes = new SizeF[2];

      // The 2-pixel border is removed in both modes; outside Print, PreviewFormToolbarHeight is
      // also taken off the height so the drawing is not fitted under the toolbar.
      int ClientWidth = c.Width - 2;
      int ClientHeight;
      if (TrybRysowania == enTrybRysowania.Print)
      {
        ClientHeight = c.Height - 2;
      }
      else
      {
        ClientHeight = c.Height - PreviewFormToolbarHeight - 2;
      }
      UstawUkladWspolrz(c, g);
      // origKierunekBiegu is the only record of the incoming direction. Both return paths write it
      // back into m_KierunekBiegu, so any new exit from this method must do the same or the stair
      // keeps the inverted direction.
      enKierunekBiegu origKierunekBiegu = KierunekBiegu; ;
      m_KierunekBiegu = KierunekBiegu == enKierunekBiegu.Lewoskretne ? enKierunekBiegu.Prawoskretne : enKierunekBiegu.Lewoskretne; ;

      if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
      {
        // After the inversion above, a Lewoskretne value mirrors x inside the client width (x
        // becomes ClientWidth - x). All coordinates below are computed right-to-left and only the
        // transform flips them.
        g.TranslateTransform(ClientWidth, 0);
        g.ScaleTransform(-1, 1);
      }
      // Spoczniki[0] gives the step counts before (m) and after (n) the first gap and its extra
      // widths e and f. Spoczniki[1] gives the count after the second gap (o) and its extra widths
      // g2 and g3. Every run uses the step sizes of Biegi[0].
      int indexPol = 0; int indexSpocz = 0; int indexSpoczSpocz = 1;
      int m = ((Spocznik2D)Spoczniki[indexSpocz]).LiczbaStopniPrzed;
      int n = ((Spocznik2D)Spoczniki[indexSpocz]).LiczbaStopniZa;
      int o = ((Spocznik2D)Spoczniki[indexSpoczSpocz]).LiczbaStopniZa;
	  float e = ((Spocznik2D)Spoczniki[indexSpocz]).SzerDodatkowaPrzed;
	  float f = ((Spocznik2D)Spoczniki[indexSpocz]).SzerDodatkowaZa;
	  float g2 = ((Spocznik2D)Spoczniki[indexSpoczSpocz]).SzerDodatkowaPrzed;
	  float g3 = ((Spocznik2D)Spoczniki[indexSpoczSpocz]).SzerDodatkowaZa;

	  float wysStopnia = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
	  float szerStopnia = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;

	  float szerStopnPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;

	  float wystep = Policzki.PoliczkiCollection[indexPol].WystepDolny;
	  float poliOdstepStropu = Policzki.PoliczkiCollection[indexPol].OdstepPionStopKrawGorna;
	  float wysPoliczka = Policzki.PoliczkiCollection[indexPol].Wysokosc;
	 
	  float gruboscStopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
	  float gruboscNosnika = ((Bieg2D)Biegi[0]).Stopien.Nosek;
	  float gruboscPodstopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy;
	  float grubosc_pol = Policzki.PoliczkiCollection[indexPol].Grubosc;
	  float info_katPoliczka = Policzki.PoliczkiCollection[indexPol].Info_KatPoliczka;

	  // Each gap between runs is 2 * scFactor_bieg wide plus its two extra widths. The split lines
	  // used for fragments and dashed markers lie scFactor_bieg into the gap, measured leftward
	  // from its start point.
	  float scFactor_bieg = ((Bieg2D)Biegi[0]).Szerokosc;

	  PointF pt1 = new PointF();

	  PointF KtorySpotkaPrzec_Bieg = new PointF();

	  c2dLine lin = new c2dLine();
		c2dLine lin_Steps = new c2dLine();

		Pen penDetAssmbl = new Pen(Podglad.KolorUzytk.Stopnie);

		RectangleF rect;
      cLiniaWymiarowa LinWym;
      RectangleF rectStep = new RectangleF(); ;
      RectangleF rectTreadBoard = new RectangleF();
      bool pstn = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;
      float bwPol_StopientPodstopnica = 0;
      RectangleF rectTreadBoard_Mask = new RectangleF(); 

	  // The angle expression reduces to cos(info_katPoliczka in degrees). For example, an offset
	  // of 100 at 60 degrees gives 100 * 0.5 = 50, the perpendicular distance used to shift the
	  // sloped top-edge lines.
	  float hWyst_Dolny = poliOdstepStropu * (float)Math.Cos((90f - (90f - info_katPoliczka)) * (float)(Math.PI / 180.0));

	  List<RectangleF> itch_Step = new List<RectangleF>();
		List<RectangleF> itch_TreadBoard = new List<RectangleF>();

		// sizes[0] holds the drawing extents in model units, not pixels, despite the PixPerMM
		// names. Multiplying those by scaling gives screen size throughout the method.
		sizes = GetDrawingSize_RozwZewnPoliczka_SpoczSpocz(indexSpocz, indexSpoczSpocz);
		float PixPerMM_x = sizes[0].Width;
		float PixPerMM_y = sizes[0].Height;

		int clientWidth = (int)sizes[1].Width;
		int clientHeight = (int)sizes[1].Height;

		//высчитываем наиболее оптимальный масштаб, чтобы вписать размеры в дравинг-панель
		float fContrWidth, fContrHeight, scaling;
		// The fitted scale is the smaller of the two axis ratios. For example, a client size of
		// 800 x 600 minus a reserve of 100 x 80, over extents of 3500 x 2000, gives 700/3500 = 0.2
		// and 520/2000 = 0.26, so 0.2 is used.
		fContrWidth = (float)(ClientWidth - clientWidth) / PixPerMM_x;
		fContrHeight = (float)(ClientHeight - clientHeight) / PixPerMM_y;
		scaling = (fContrWidth < fContrHeight) ? fContrWidth : fContrHeight;

		// Zoom is applied before clamping, so no zoom can push the scale outside MIN_S..MAX_S;
		// only the print override below can.
		scaling = (scaling * (float)ZoomFactor);
		scaling = (scaling < MIN_S) ? MIN_S : scaling;
		scaling = (scaling > MAX_S) ? MAX_S : scaling;

		// Printing with a fixed-scale setting ignores the fitted and zoomed value and uses
		// WspSkalowania directly.
		if ((TrybRysowania == enTrybRysowania.Print) && (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala))
		{
			scaling = WspSkalowania;
		}
		// The preview scale is published before the fragment override, so even in fragment mode
		// Podglad keeps the fitted value rather than 1.
		Podglad.WspSkaliPodgladu = scaling;
		// In fragment mode every coordinate is built at scale 1, so the stored outlines stay in
		// model units; the later division by scaling is then a division by 1.
		if (indexFragmPol != -1)
			scaling = 1f;
		// preview is the top-left corner that centres the scaled extents in the client area. For
		// example, (800 - 3500 * 0.2) / 2 = 50 on x.
		PointF preview = new PointF((ClientWidth - (PixPerMM_x * scaling)) / 2, (ClientHeight - (PixPerMM_y * scaling)) / 2);

		Podglad.ptBlockInsertionPoint.X = preview.X;
		Podglad.ptBlockInsertionPoint.Y = preview.Y;
		// With a positive scale this bails out when the extent along x is no more than the
		// Policzki thickness plus 5. For example, a thickness of 40 needs an extent above 45,
		// otherwise nothing is drawn or stored.
		if ((PixPerMM_x * scaling) <= ((grubosc_pol * scaling) + 5 * scaling))
		{
			m_KierunekBiegu = origKierunekBiegu;
			return sizes;
		}

        // The clip is one pixel larger than the drawing on each side, so strokes on the outer
        // edges are not cut off.
        RectangleF clipRegion = new RectangleF();
        clipRegion.X = preview.X - 1;
        clipRegion.Y = preview.Y - 1;
        clipRegion.Width = PixPerMM_x * scaling + 2;
        clipRegion.Height = PixPerMM_y * scaling + 2;
        g.SetClip(clipRegion);

        //prawy dolny narożnik rysunku
        PointF tempPt = new PointF();
        // listaNaroze[0] is the bottom-right corner and the origin of the whole layout: runs go
        // left and up from it, and preview is the opposite corner.
        List<PointF> listaNaroze = new List<PointF>();
        tempPt.X = preview.X + PixPerMM_x * scaling;
        tempPt.Y = preview.Y + PixPerMM_y * scaling;
        listaNaroze.Insert(0, tempPt);

        PointF stepPt = new PointF();
        PointF tempLeftButtPt = new PointF();
        // listaPing collects the front top corner of each tread and of each gap, and listaPong the
        // rear lower corner. They later become the upper and lower dimension chains.
        List<PointF> listaPing = new List<PointF>();
        List<PointF> listaPong = new List<PointF>();

        // bwPol_StopientPodstopnica is the running tread height shared by all three runs. The gap
        // points reuse its current value, so each gap stays level with the last step before it.
        bwPol_StopientPodstopnica = listaNaroze[0].Y;

        //pierwszy bieg
        for (int step = 0; step < m; step++)
        {
          // For example, with corner x 1000, wystep 20, szerStopnia 250 and scaling 0.2, step 0 is
          // at 996 and step 1 at 946. Each step also rises by wysStopnia * scaling.
          stepPt.X = listaNaroze[0].X - wystep * scaling - step * szerStopnia * scaling;
          stepPt.Y = bwPol_StopientPodstopnica - wysStopnia * scaling;
          bwPol_StopientPodstopnica = stepPt.Y;
          listaPing.Add(stepPt);

          // Ordinary treads reach back one step width plus szerStopnPlus. The rectangle spans from
          // the rear corner to the front corner, with height equal to the tread thickness.
          if (step != m - 1)
          {
            tempLeftButtPt.X = stepPt.X - szerStopnia * scaling - szerStopnPlus * scaling;
            tempLeftButtPt.Y = stepPt.Y + gruboscStopnicy * scaling;
            listaPong.Add(tempLeftButtPt);

            rectStep.X = tempLeftButtPt.X;
            rectStep.Y = stepPt.Y;
            rectStep.Width = stepPt.X - tempLeftButtPt.X;
            rectStep.Height = tempLeftButtPt.Y - stepPt.Y;
            itch_Step.Add(rectStep);
          }
          else if (step == m - 1)
          {
            // The last tread of the first run is widened over the whole first gap: e, both
            // scFactor_bieg widths, f and szerStopnPlus. It is still stored in itch_Step, not in
            // itch_TreadBoard.
            tempLeftButtPt.X = stepPt.X - e * scaling - 2 * scFactor_bieg * scaling
                                - f * scaling - szerStopnPlus * scaling;
            tempLeftButtPt.Y = stepPt.Y + gruboscStopnicy * scaling;
            listaPong.Add(tempLeftButtPt);

            rectTreadBoard.X = tempLeftButtPt.X;
            rectTreadBoard.Y = stepPt.Y;
            rectTreadBoard.Width = stepPt.X - tempLeftButtPt.X;
            rectTreadBoard.Height = tempLeftButtPt.Y - stepPt.Y;
            itch_Step.Add(rectTreadBoard);
          }

          //podstopnica
          if (pstn)
          {
            // With IsPodstopnica set, a riser rectangle is placed behind the nosing, set back by
            // Nosek, directly under the tread. Its height is one step height minus the tread
            // thickness, so tread and riser together fill exactly one rise.
            rectTreadBoard_Mask.X = stepPt.X - gruboscNosnika * scaling - gruboscPodstopnicy * scaling;
            rectTreadBoard_Mask.Y = tempLeftButtPt.Y;
            rectTreadBoard_Mask.Width = gruboscPodstopnicy * scaling;
            rectTreadBoard_Mask.Height = (wysStopnia * scaling - gruboscStopnicy * scaling);
            itch_TreadBoard.Add(rectTreadBoard_Mask);
          }
        }

        //pierwszy spocznik
        PointF ptSpocz1Pocz = new PointF();
        // The gap starts e left of the last nosing of the run ((m - 1) steps from the first
        // nosing) and ends 2 * scFactor_bieg further left.
        ptSpocz1Pocz.X = listaNaroze[0].X - wystep * scaling - (m - 1) * szerStopnia * scaling - e * scaling;
        ptSpocz1Pocz.Y = listaNaroze[0].Y;
        PointF ptSpocz1Kon = new PointF();
        ptSpocz1Kon.X = ptSpocz1Pocz.X - 2 * scFactor_bieg * scaling;
        ptSpocz1Kon.Y = listaNaroze[0].Y;

        // This point has the same y as the previous nosing. That equality is what makes the
        // top-edge loop treat the pair as a level segment across the gap instead of a sloped one.
        stepPt.X = ptSpocz1Kon.X - f * scaling + szerStopnia * scaling;
        stepPt.Y = bwPol_StopientPodstopnica;
        listaPing.Add(stepPt);

        tempLeftButtPt.X = stepPt.X - szerStopnia * scaling - szerStopnPlus * scaling;
        tempLeftButtPt.Y = stepPt.Y + gruboscStopnicy * scaling;
        listaPong.Add(tempLeftButtPt);

        //drugi bieg
        for (int stepItr = 0; stepItr < n; stepItr++)
        {
          // The second run starts f left of the first gap's end and mirrors the first run's
          // layout.
          stepPt.X = ptSpocz1Kon.X - f * scaling - stepItr * szerStopnia * scaling;
          stepPt.Y = bwPol_StopientPodstopnica - wysStopnia * scaling;
          bwPol_StopientPodstopnica = stepPt.Y;
          listaPing.Add(stepPt);

          if (stepItr != n - 1) //steps in the middle
          {
            tempLeftButtPt.X = stepPt.X - szerStopnia * scaling - szerStopnPlus * scaling;
            tempLeftButtPt.Y = stepPt.Y + gruboscStopnicy * scaling;
            listaPong.Add(tempLeftButtPt);

            rectStep.X = tempLeftButtPt.X;
            rectStep.Y = stepPt.Y;
            rectStep.Width = stepPt.X - tempLeftButtPt.X;
            rectStep.Height = tempLeftButtPt.Y - stepPt.Y;
            itch_Step.Add(rectStep);
          }
          else if (stepItr == n - 1) //last step
          {
            // The last tread of the second run spans the second gap, using g2 and g3 in place of e
            // and f.
            tempLeftButtPt.X = stepPt.X - g2 * scaling - 2 * scFactor_bieg * scaling
                                - g3 * scaling - szerStopnPlus * scaling;
            tempLeftButtPt.Y = stepPt.Y + gruboscStopnicy * scaling;
            listaPong.Add(tempLeftButtPt);

            rectTreadBoard.X = tempLeftButtPt.X;
            rectTreadBoard.Y = stepPt.Y;
            rectTreadBoard.Width = stepPt.X - tempLeftButtPt.X;
            rectTreadBoard.Height = tempLeftButtPt.Y - stepPt.Y;
            itch_Step.Add(rectTreadBoard);
          }

          //podstopnica
          if (pstn)
          {
            rectTreadBoard_Mask.X = stepPt.X - gruboscNosnika * scaling - gruboscPodstopnicy * scaling;
            rectTreadBoard_Mask.Y = tempLeftButtPt.Y;
            rectTreadBoard_Mask.Width = gruboscPodstopnicy * scaling;
            rectTreadBoard_Mask.Height = (wysStopnia * scaling - gruboscStopnicy * scaling);
            itch_TreadBoard.Add(rectTreadBoard_Mask);
          }
        }

        //drugi spocznik
        PointF ptSpocz2Pocz = new PointF();
        // Derived the same way as the first gap, from the second run's last nosing at (n - 1) step
        // widths.
        ptSpocz2Pocz.X = ptSpocz1Kon.X - f * scaling - (n - 1) * szerStopnia * scaling - g2 * scaling;
        ptSpocz2Pocz.Y = listaNaroze[0].Y;
        PointF ptSpocz2Kon = new PointF();
        ptSpocz2Kon.X = ptSpocz2Pocz.X - 2 * scFactor_bieg * scaling;
        ptSpocz2Kon.Y = listaNaroze[0].Y;

        // This is the level point for the second gap, with the same role as the one after the
        // first gap.
        stepPt.X = ptSpocz2Kon.X - g3 * scaling + szerStopnia * scaling;
        stepPt.Y = bwPol_StopientPodstopnica;
        listaPing.Add(stepPt);

        tempLeftButtPt.X = stepPt.X - szerStopnia * scaling - szerStopnPlus * scaling;
        tempLeftButtPt.Y = stepPt.Y + gruboscStopnicy * scaling;
        listaPong.Add(tempLeftButtPt);

        //trzeci bieg
        for (int stepItr = 0; stepItr < o; stepItr++)
        {
          // Every step of the third run is built as an ordinary tread; no tread is widened at its
          // end.
          stepPt.X = ptSpocz2Kon.X - g3 * scaling - stepItr * szerStopnia * scaling;
          stepPt.Y = bwPol_StopientPodstopnica - wysStopnia * scaling;
          bwPol_StopientPodstopnica = stepPt.Y;
          listaPing.Add(stepPt);

          tempLeftButtPt.X = stepPt.X - szerStopnia * scaling - szerStopnPlus * scaling;
          tempLeftButtPt.Y = stepPt.Y + gruboscStopnicy * scaling;
          listaPong.Add(tempLeftButtPt);

          rectStep.X = tempLeftButtPt.X;
          rectStep.Y = stepPt.Y;
          rectStep.Width = stepPt.X - tempLeftButtPt.X;
          rectStep.Height = tempLeftButtPt.Y - stepPt.Y;
          itch_Step.Add(rectStep);

          //podstopnica
          if (pstn)
          {
            rectTreadBoard_Mask.X = stepPt.X - gruboscNosnika * scaling - gruboscPodstopnicy * scaling;
            rectTreadBoard_Mask.Y = tempLeftButtPt.Y;
            rectTreadBoard_Mask.Width = gruboscPodstopnicy * scaling;
            rectTreadBoard_Mask.Height = (wysStopnia * scaling - gruboscStopnicy * scaling);
            itch_TreadBoard.Add(rectTreadBoard_Mask);
          }
        }

        //punkty do wymiarowania
        List<PointF> ping_OneStepBuC = new List<PointF>();
        foreach (PointF pt in listaPing)
        {
            ping_OneStepBuC.Add(pt);
        }
        // preview closes the upper dimension chain at the top-left corner.
        ping_OneStepBuC.Add(preview);

        List<PointF> pong_OneStepBuC = new List<PointF>();
        foreach (PointF pt in listaPong)
        {
            pong_OneStepBuC.Add(pt);
        }

        // If the last rear corner sticks out past the left edge (compared at 0.1 precision), it is
        // replaced by a point on preview.X at the height of the previous rear corner. The two gap
        // points always give this list at least two entries.
        if (Math.Round(pong_OneStepBuC[pong_OneStepBuC.Count - 1].X, 1) < Math.Round(preview.X, 1))
        {
          tempPt = new PointF();
          tempPt.X = preview.X;
          tempPt.Y = pong_OneStepBuC[pong_OneStepBuC.Count - 2].Y;
          pong_OneStepBuC.RemoveAt(pong_OneStepBuC.Count - 1);
          pong_OneStepBuC.Add(tempPt);
        }

        // minPt and maxPt receive the screen-space bounding corners of the drawing.
        minPt = preview;
        maxPt = listaNaroze[0];

        List<PointF> ptsKrawGorna = new List<PointF>();
        List<PointF> ptsKrawDolna = new List<PointF>();

        List<c2dLine> ping_outside_curve_StepTreadItn = new List<c2dLine>();
        List<c2dLine> pong_inside_curve_StepTreadItn = new List<c2dLine>();
        c2dLine parallelLineH = new c2dLine();
        c2dLine parallelLineP = new c2dLine();
        // enlargerLine is a horizontal line through the corner. Both parallel candidates are
        // intersected with it so their positions can be compared along one axis.
        c2dLine enlargerLine = new c2dLine(listaNaroze[0], new PointF(listaNaroze[0].X + 10, listaNaroze[0].Y));

        //krawędź górna policzka
        for (int i = 1; i < listaPing.Count; i++)
        {
          // Level pairs, which only come from the gap points, become a segment raised by
          // poliOdstepStropu * scaling.
          if (listaPing[i].Y == listaPing[i - 1].Y)
          {
            PointF ptPocz = new PointF(listaPing[i].X, listaPing[i].Y - poliOdstepStropu * scaling);
            PointF ptKon = new PointF(listaPing[i - 1].X, listaPing[i - 1].Y - poliOdstepStropu * scaling);
            lin = new c2dLine(ptPocz, ptKon);
            ping_outside_curve_StepTreadItn.Add(lin);
          }
          else
          {
            // A sloped pair defines the nosing line, which is offset both ways by hWyst_Dolny. The
            // calls below swap the ref order, so pt1 holds the H line's first output and
            // KtorySpotkaPrzec_Bieg the P line's. The candidate whose crossing is further right
            // (or equal, for H) is kept.
            lin = new c2dLine(listaPing[i], listaPing[i - 1]);
            lin.CreateParallelLines(hWyst_Dolny * scaling, ref parallelLineH, ref parallelLineP);
            parallelLineH.IntersectInvinit(enlargerLine, ref pt1, ref KtorySpotkaPrzec_Bieg);
            parallelLineP.IntersectInvinit(enlargerLine, ref KtorySpotkaPrzec_Bieg, ref pt1);
            if (pt1.X >= KtorySpotkaPrzec_Bieg.X)
              ping_outside_curve_StepTreadItn.Add(parallelLineH);
            else
              ping_outside_curve_StepTreadItn.Add(parallelLineP);
          }
        }

        //krawędź dolna policzka
        for (int i = 0; i < ping_outside_curve_StepTreadItn.Count; i++)
        {
          // The lower edge copies each top line offset by wysPoliczka. Here the candidate crossing
          // further left (or equal, for H) is kept, which puts it on the opposite side to the
          // top-edge choice.
          ping_outside_curve_StepTreadItn[i].CreateParallelLines(wysPoliczka * scaling, ref parallelLineH, ref parallelLineP);
          parallelLineH.IntersectInvinit(enlargerLine, ref pt1, ref KtorySpotkaPrzec_Bieg);
          parallelLineP.IntersectInvinit(enlargerLine, ref KtorySpotkaPrzec_Bieg, ref pt1);
          if (pt1.X <= KtorySpotkaPrzec_Bieg.X)
          {
            pong_inside_curve_StepTreadItn.Add(parallelLineH);
          }
          else
          {
            pong_inside_curve_StepTreadItn.Add(parallelLineP);
          }
        }

        // With OstStopienNaWysKond set, a slanted cut line near the top-left corner joins the
        // lower edge. It runs from 0.66 * wysPoliczka below preview to wysPoliczka right and down.
        bool hasTreadboard = ((Bieg2D)Biegi[0]).OstStopienNaWysKond;
        if (hasTreadboard)
        {
          // The slanted line ends at the vertical line through preview added below and is
          // intersected with it like any other pair of neighbours.
          PointF treadboard_posHighRight = new PointF(preview.X, preview.Y + 0.66f * wysPoliczka * scaling);
          PointF treadboard_posUperLeft = new PointF(preview.X + wysPoliczka * scaling, preview.Y + wysPoliczka * scaling);
          lin = new c2dLine(treadboard_posHighRight, treadboard_posUperLeft);
          pong_inside_curve_StepTreadItn.Add(lin);
        }

        // Each chain is closed with reference lines through both corners. At preview, the top
        // chain ends on a horizontal line and the bottom chain on a vertical one. At the corner,
        // the top chain starts on a vertical line and the bottom chain on a horizontal one. Their
        // intersections give the end vertices.
        lin = new c2dLine(preview, new PointF(preview.X + 10, preview.Y));
        ping_outside_curve_StepTreadItn.Add(lin);
        lin = new c2dLine(preview, new PointF(preview.X, preview.Y + 10));
        pong_inside_curve_StepTreadItn.Add(lin);

        lin = new c2dLine(listaNaroze[0], new PointF(listaNaroze[0].X, listaNaroze[0].Y + 10));
        ping_outside_curve_StepTreadItn.Insert(0, lin);
        lin = new c2dLine(listaNaroze[0], new PointF(listaNaroze[0].X + 10, listaNaroze[0].Y));
        pong_inside_curve_StepTreadItn.Insert(0, lin);

        //определяем точки смыкания для верхней
        float angle_intrenalCurve_minimalAngle = 2.0f;
        float angle_alfaInit = 0.0f;
        float angle_alfaPrev = 0.0f;
        float alphaDifference = 0.0f;
        for (int i = 1; i < ping_outside_curve_StepTreadItn.Count; i++)
        {
          // A vertex is taken only when IntersectInvinit returns non-zero for the pair. pt1 then
          // carries the crossing point.
          if (ping_outside_curve_StepTreadItn[i].IntersectInvinit(ping_outside_curve_StepTreadItn[i - 1], ref pt1, ref KtorySpotkaPrzec_Bieg) != 0)
          {
            // Atan of the slope gives angles between -90 and 90, so two lines pointing in opposite
            // directions count as the same angle.
            angle_alfaInit = (float)(180 / Math.PI) * (float)Math.Atan((ping_outside_curve_StepTreadItn[i].EndPt.Y - ping_outside_curve_StepTreadItn[i].StartPt.Y) / (ping_outside_curve_StepTreadItn[i].EndPt.X - ping_outside_curve_StepTreadItn[i].StartPt.X));
            angle_alfaPrev = (float)(180 / Math.PI) * (float)Math.Atan((ping_outside_curve_StepTreadItn[i - 1].EndPt.Y - ping_outside_curve_StepTreadItn[i - 1].StartPt.Y) / (ping_outside_curve_StepTreadItn[i - 1].EndPt.X - ping_outside_curve_StepTreadItn[i - 1].StartPt.X));

            alphaDifference = (angle_alfaInit > angle_alfaPrev) ? angle_alfaInit - angle_alfaPrev : angle_alfaPrev - angle_alfaInit;
            if (alphaDifference > angle_intrenalCurve_minimalAngle)
            {
              ptsKrawGorna.Add(pt1);
            }
          }
        }
        //для нижней
        for (int i = 1; i < pong_inside_curve_StepTreadItn.Count; i++)
        {
          if (pong_inside_curve_StepTreadItn[i].IntersectInvinit(pong_inside_curve_StepTreadItn[i - 1], ref pt1, ref KtorySpotkaPrzec_Bieg) != 0)
          {
            angle_alfaInit = (float)(180 / Math.PI) * (float)Math.Atan((pong_inside_curve_StepTreadItn[i].EndPt.Y - pong_inside_curve_StepTreadItn[i].StartPt.Y) / (pong_inside_curve_StepTreadItn[i].EndPt.X - pong_inside_curve_StepTreadItn[i].StartPt.X));
            angle_alfaPrev = (float)(180 / Math.PI) * (float)Math.Atan((pong_inside_curve_StepTreadItn[i - 1].EndPt.Y - pong_inside_curve_StepTreadItn[i - 1].StartPt.Y) / (pong_inside_curve_StepTreadItn[i - 1].EndPt.X - pong_inside_curve_StepTreadItn[i - 1].StartPt.X));

            alphaDifference = (angle_alfaInit > angle_alfaPrev) ? angle_alfaInit - angle_alfaPrev : angle_alfaPrev - angle_alfaInit;
            if (alphaDifference > angle_intrenalCurve_minimalAngle)
            {
              ptsKrawDolna.Add(pt1);
            }
          }
        }

        //poprawianie punktow
        if (ptsKrawDolna[ptsKrawDolna.Count - 1].Y < preview.Y)
        {
          // A last lower vertex lying above the top edge of the drawing is pulled down onto
          // preview.Y, keeping its x.
          tempPt = new PointF();
          tempPt.X = ptsKrawDolna[ptsKrawDolna.Count - 1].X;
          tempPt.Y = preview.Y;
          ptsKrawDolna[ptsKrawDolna.Count - 1] = tempPt;
        }
        // A first lower vertex right of the corner is pulled back onto the corner's x, keeping its
        // y.
        if (ptsKrawDolna[0].X > listaNaroze[0].X)
        {
          tempPt = new PointF();
          tempPt.X = listaNaroze[0].X;
          tempPt.Y = ptsKrawDolna[0].Y;
          ptsKrawDolna[0] = tempPt;
        }

        // With a single step in the first run, the corner itself becomes the first lower vertex.
        if (m == 1)
        {
          ptsKrawDolna.Insert(0, listaNaroze[0]);
        }

        // With a single step in the third run, preview becomes the last upper vertex.
        if (o == 1)
        {
          ptsKrawGorna.Add(preview);
        }

        // Both vertex lists pass through RepairPtsList before they are split, stored or drawn.
        RepairPtsList(ptsKrawGorna);
        RepairPtsList(ptsKrawDolna);

        // Fragment mode only computes and stores outline data; nothing is drawn here, since
        // drawing happens only for -1.
        if (indexFragmPol != -1)
        {
          //pionowe krawędzie podziału policzka na spocznikach
          PointF ptKrawSpocz1 = new PointF(ptSpocz1Pocz.X - scFactor_bieg * scaling, listaNaroze[0].Y);
          // The split verticals lie scFactor_bieg into each gap, on the corner's y. The same
          // positions are used later for the dashed lines and the split dimensions.
          PointF ptKrawSpocz2 = new PointF(ptSpocz2Pocz.X - scFactor_bieg * scaling, listaNaroze[0].Y);
          int indexWstaw;

          // Values 3, 4 and 5 need vertices on the split lines so each fragment ends exactly at a
          // split; 7 keeps the unsplit outline.
          if (indexFragmPol < 6)
          {
            indexWstaw = -1;
            // The lists run from the corner leftward, so the first vertex left of the split and
            // its predecessor bound the crossing segment. The crossing is inserted between them,
            // at index i.
            for (int i = 1; i < ptsKrawGorna.Count; i++)
            {
              if (ptsKrawGorna[i].X < ptKrawSpocz1.X)
              {
                lin = new c2dLine(ptsKrawGorna[i], ptsKrawGorna[i - 1]);
                lin_Steps = new c2dLine(ptKrawSpocz1, new PointF(ptKrawSpocz1.X, ptKrawSpocz1.Y + 10));
                // A vertical through the split x is used as the second line. Only pt1 is read
                // afterwards.
                lin.IntersectInvinit(lin_Steps, ref pt1, ref KtorySpotkaPrzec_Bieg);
                indexWstaw = i;
                break;
              }
            }
            if (indexWstaw != -1)
            {
              ptsKrawGorna.Insert(indexWstaw, pt1);
            }

            indexWstaw = -1;
            for (int i = 1; i < ptsKrawGorna.Count; i++)
            {
              if (ptsKrawGorna[i].X < ptKrawSpocz2.X)
              {
                lin = new c2dLine(ptsKrawGorna[i], ptsKrawGorna[i - 1]);
                lin_Steps = new c2dLine(ptKrawSpocz2, new PointF(ptKrawSpocz2.X, ptKrawSpocz2.Y + 10));
                lin.IntersectInvinit(lin_Steps, ref pt1, ref KtorySpotkaPrzec_Bieg);
                indexWstaw = i;
                break;
              }
            }
            if (indexWstaw != -1)
            {
              ptsKrawGorna.Insert(indexWstaw, pt1);
            }

            indexWstaw = -1;
            for (int i = 1; i < ptsKrawDolna.Count; i++)
            {
              if (ptsKrawDolna[i].X < ptKrawSpocz1.X)
              {
                lin = new c2dLine(ptsKrawDolna[i], ptsKrawDolna[i - 1]);
                lin_Steps = new c2dLine(ptKrawSpocz1, new PointF(ptKrawSpocz1.X, ptKrawSpocz1.Y + 10));
                lin.IntersectInvinit(lin_Steps, ref pt1, ref KtorySpotkaPrzec_Bieg);
                indexWstaw = i;
                break;
              }
            }
            // The lower-edge crossing is not allowed below the corner's y. The clamp acts on pt1
            // even if no insertion follows.
            if (pt1.Y > listaNaroze[0].Y)
            {
              pt1.Y = listaNaroze[0].Y;
            }
            if (indexWstaw != -1)
            {
              ptsKrawDolna.Insert(indexWstaw, pt1);
            }

            indexWstaw = -1;
            for (int i = 1; i < ptsKrawDolna.Count; i++)
            {
              if (ptsKrawDolna[i].X < ptKrawSpocz2.X)
              {
                lin = new c2dLine(ptsKrawDolna[i], ptsKrawDolna[i - 1]);
                lin_Steps = new c2dLine(ptKrawSpocz2, new PointF(ptKrawSpocz2.X, ptKrawSpocz2.Y + 10));
                lin.IntersectInvinit(lin_Steps, ref pt1, ref KtorySpotkaPrzec_Bieg);
                indexWstaw = i;
                break;
              }
            }
            if (pt1.Y > listaNaroze[0].Y)
            {
              pt1.Y = listaNaroze[0].Y;
            }
            if (indexWstaw != -1)
            {
              ptsKrawDolna.Insert(indexWstaw, pt1);
            }
          }

          // 7 copies everything, including split and dimension points. 3, 4 and 5 filter by the
          // split x values. Any other value leaves the liPol lists as they were before the later
          // conversion.
          switch (indexFragmPol)
          {
            case 7:
              liPolKrawGorna.Clear();
              foreach (PointF pt in ptsKrawGorna)
                liPolKrawGorna.Add(pt);

              liPolKrawDolna.Clear();
              foreach (PointF pt in ptsKrawDolna)
                liPolKrawDolna.Add(pt);

              liPolStopnie.Clear();
              foreach (RectangleF rect1 in itch_Step)
                liPolStopnie.Add(rect1);

              liPolPodstopnie.Clear();
              foreach (RectangleF rect1 in itch_TreadBoard)
                liPolPodstopnie.Add(rect1);

              liPol_KrawPionowa.Clear();
              liPol_KrawPionowa.Add(ptKrawSpocz1);
              liPol_KrawPionowa.Add(ptKrawSpocz2);

              liPol_DimPtsGorne.Clear();
              foreach (PointF pt in ping_OneStepBuC)
                liPol_DimPtsGorne.Add(pt);

              liPol_DimPtsDolne.Clear();
              foreach (PointF pt in pong_OneStepBuC)
                liPol_DimPtsDolne.Add(pt);

              break;
            // Case 3 keeps what lies right of the first split. A tread or riser is kept if it
            // starts there or if its right end crosses the split.
            case 3:
              liPolKrawGorna.Clear();
              foreach (PointF pt in ptsKrawGorna)
                if (pt.X >= ptKrawSpocz1.X)
                  liPolKrawGorna.Add(pt);

              liPolKrawDolna.Clear();
              foreach (PointF pt in ptsKrawDolna)
                if (pt.X >= ptKrawSpocz1.X)
                  liPolKrawDolna.Add(pt);

              liPolStopnie.Clear();
              foreach (RectangleF rect1 in itch_Step)
                if (rect1.X >= ptKrawSpocz1.X || rect1.X + rect1.Width > ptKrawSpocz1.X)
                  liPolStopnie.Add(rect1);

              liPolPodstopnie.Clear();
              foreach (RectangleF rect1 in itch_TreadBoard)
                if (rect1.X >= ptKrawSpocz1.X || rect1.X + rect1.Width > ptKrawSpocz1.X)
                  liPolPodstopnie.Add(rect1);

              break;
            // Case 4 keeps vertices between the two splits, inclusive. It then prepends a copy of
            // the first vertex moved grubosc_pol to the right, adding the Policzki thickness at
            // the start of that piece.
            case 4:
              liPolKrawGorna.Clear();
              foreach (PointF pt in ptsKrawGorna)
                if (pt.X >= ptKrawSpocz2.X && pt.X <= ptKrawSpocz1.X)
                {
                  liPolKrawGorna.Add(pt);
                }
              pt1 = new PointF(liPolKrawGorna[0].X + grubosc_pol, liPolKrawGorna[0].Y);
              liPolKrawGorna.Insert(0, pt1);

              liPolKrawDolna.Clear();
              foreach (PointF pt in ptsKrawDolna)
                if (pt.X >= ptKrawSpocz2.X && pt.X <= ptKrawSpocz1.X)
                {
                  liPolKrawDolna.Add(pt);
                }
              pt1 = new PointF(liPolKrawDolna[0].X + grubosc_pol, liPolKrawDolna[0].Y);
              liPolKrawDolna.Insert(0, pt1);

              // A rectangle belongs to the middle piece if its left edge or its right end falls
              // inside the span between the splits.
              liPolStopnie.Clear();
              foreach (RectangleF rect1 in itch_Step)
                if ((rect1.X >= ptKrawSpocz2.X && rect1.X < ptKrawSpocz1.X) ||
                    (rect1.X + rect1.Width > ptKrawSpocz2.X && rect1.X + rect1.Width <= ptKrawSpocz1.X))
                {
                  liPolStopnie.Add(rect1);
                }

              liPolPodstopnie.Clear();
              foreach (RectangleF rect1 in itch_TreadBoard)
                if ((rect1.X >= ptKrawSpocz2.X && rect1.X < ptKrawSpocz1.X) ||
                    (rect1.X + rect1.Width > ptKrawSpocz2.X && rect1.X + rect1.Width <= ptKrawSpocz1.X))
                {
                  liPolPodstopnie.Add(rect1);
                }

              break;
            // Case 5 keeps the part left of the second split, with the same thickness offset at
            // its start as case 4.
            case 5:
              liPolKrawGorna.Clear();
              foreach (PointF pt in ptsKrawGorna)
                if (pt.X <= ptKrawSpocz2.X)
                {
                  liPolKrawGorna.Add(pt);
                }
              pt1 = new PointF(liPolKrawGorna[0].X + grubosc_pol, liPolKrawGorna[0].Y);
              liPolKrawGorna.Insert(0, pt1);

              liPolKrawDolna.Clear();
              foreach (PointF pt in ptsKrawDolna)
                if (pt.X <= ptKrawSpocz2.X)
                {
                  liPolKrawDolna.Add(pt);
                }
              pt1 = new PointF(liPolKrawDolna[0].X + grubosc_pol, liPolKrawDolna[0].Y);
              liPolKrawDolna.Insert(0, pt1);

              liPolStopnie.Clear();
              foreach (RectangleF rect1 in itch_Step)
                if (rect1.X < ptKrawSpocz2.X || rect1.X + rect1.Width <= ptKrawSpocz2.X)
                {
                  liPolStopnie.Add(rect1);
                }

              liPolPodstopnie.Clear();
              foreach (RectangleF rect1 in itch_TreadBoard)
                if (rect1.X < ptKrawSpocz2.X || rect1.X + rect1.Width <= ptKrawSpocz2.X)
                {
                  liPolPodstopnie.Add(rect1);
                }

              break;
          }

          //usuwanie powtórzonych punktów
          List<int> hhh = new List<int>();
          // Indices of exact duplicate neighbours are collected first and removed from the end
          // backwards, so earlier indices stay valid. For example, [A, A, B, B] yields indices 1
          // and 3; removing 3 then 1 leaves [A, B].
          for (int I = 1; I < liPolKrawGorna.Count; I++)
          {
            if (liPolKrawGorna[I].Equals(liPolKrawGorna[I - 1]))
            {
              hhh.Add(I);
            }
          }
          for (int I = hhh.Count - 1; I >= 0; I--)
          {
            liPolKrawGorna.RemoveAt(hhh[I]);
          }

          hhh = new List<int>();
          for (int I = 1; I < liPolKrawDolna.Count; I++)
          {
            if (liPolKrawDolna[I].Equals(liPolKrawDolna[I - 1]))
            {
              hhh.Add(I);
            }
          }
          for (int I = hhh.Count - 1; I >= 0; I--)
          {
            liPolKrawDolna.RemoveAt(hhh[I]);
          }

          //przeliczenie współrzędnych względem punktu odniesienia
          PointF convPt = PointF.Empty;
          RectangleF convRect = RectangleF.Empty;
          // Cases 5 and 7 are made relative to preview. Other cases are made relative to their own
          // last top-edge vertex.
          if ((indexFragmPol == 5) || (indexFragmPol == 7))
          {
            convPt = new PointF(preview.X, preview.Y);
          }
          else
          {
            convPt = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);
          }

          // Subtracting the origin and dividing by scaling (1 in this mode) turns screen positions
          // into offsets from the chosen origin.
          for (int I = 0; I < liPolKrawGorna.Count; I++)
          {
            tempPt = new PointF();
            tempPt.X = liPolKrawGorna[I].X - convPt.X;
            tempPt.X /= scaling;
            tempPt.Y = liPolKrawGorna[I].Y - convPt.Y;
            tempPt.Y /= scaling;
            liPolKrawGorna[I] = tempPt;
          }
          for (int I = 0; I < liPolKrawDolna.Count; I++)
          {
            tempPt = new PointF();
            tempPt.X = liPolKrawDolna[I].X - convPt.X;
            tempPt.X /= scaling;
            tempPt.Y = liPolKrawDolna[I].Y - convPt.Y;
            tempPt.Y /= scaling;
            liPolKrawDolna[I] = tempPt;
          }
          for (int I = 0; I < liPolStopnie.Count; I++)
          {
            convRect = new RectangleF();
            convRect.X = liPolStopnie[I].X - convPt.X;
            convRect.X /= scaling;
            convRect.Y = liPolStopnie[I].Y - convPt.Y;
            convRect.Y /= scaling;
            convRect.Width = liPolStopnie[I].Width / scaling;
            convRect.Height = liPolStopnie[I].Height / scaling;
            liPolStopnie[I] = convRect;
          }
          for (int I = 0; I < liPolPodstopnie.Count; I++)
          {
            convRect = new RectangleF();
            convRect.X = liPolPodstopnie[I].X - convPt.X;
            convRect.X /= scaling;
            convRect.Y = liPolPodstopnie[I].Y - convPt.Y;
            convRect.Y /= scaling;
            convRect.Width = liPolPodstopnie[I].Width / scaling;
            convRect.Height = liPolPodstopnie[I].Height / scaling;
            liPolPodstopnie[I] = convRect;
          }
          // Split and dimension points are filled only by case 7 and are converted only then, so
          // other cases leave their old contents untouched.
          for (int I = 0; indexFragmPol == 7 && I < liPol_KrawPionowa.Count; I++)
          {
            tempPt = new PointF();
            tempPt.X = liPol_KrawPionowa[I].X - convPt.X;
            tempPt.X /= scaling;
            tempPt.Y = liPol_KrawPionowa[I].Y - convPt.Y;
            tempPt.Y /= scaling;
            liPol_KrawPionowa[I] = tempPt;
          }
          for (int I = 0; indexFragmPol == 7 && I < liPol_DimPtsGorne.Count; I++)
          {
            tempPt = new PointF();
            tempPt.X = liPol_DimPtsGorne[I].X - convPt.X;
            tempPt.X /= scaling;
            tempPt.Y = liPol_DimPtsGorne[I].Y - convPt.Y;
            tempPt.Y /= scaling;
            liPol_DimPtsGorne[I] = tempPt;
          }
          for (int I = 0; indexFragmPol == 7 && I < liPol_DimPtsDolne.Count; I++)
          {
            tempPt = new PointF();
            tempPt.X = liPol_DimPtsDolne[I].X - convPt.X;
            tempPt.X /= scaling;
            tempPt.Y = liPol_DimPtsDolne[I].Y - convPt.Y;
            tempPt.Y /= scaling;
            liPol_DimPtsDolne[I] = tempPt;
          }
        }

		// Full view: dimensions, edges and split markers are drawn in screen coordinates, with
		// scaling as computed above.
		if (indexFragmPol == -1)
		{
			rect = new RectangleF(preview.X, preview.Y, PixPerMM_x * scaling, PixPerMM_y * scaling);

			// The coordinate setup and the mirror are applied again in the same way as at the
			// start, before cLiniaWymiarowa receives g.
			UstawUkladWspolrz(c, g);
			if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform(ClientWidth, 0);
				g.ScaleTransform(-1, 1);
			}

			//объект, отвечающий за размерные линии stairs' dimenions
			LinWym = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
			// The first setting of 2 decimals is overwritten at once: the per-step chains use 1
			// decimal, and the split and total dimensions below switch back to 2.
			LinWym.IloscMiejscPoPrzecinku = 2;
			LinWym.s = scaling;
			LinWym.PominPionowe = false;
			LinWym.PominPoziome = false;

			LinWym.IloscMiejscPoPrzecinku = 1;
			//wymiary górnej krawędzi
			for (int i = 1; i < ping_OneStepBuC.Count; i++)
			{
				// Each upper dimension spans two consecutive nosing points, with the rectangle as
				// their absolute bounding box.
				rect = new RectangleF(ping_OneStepBuC[i].X, ping_OneStepBuC[i].Y, Math.Abs(ping_OneStepBuC[i - 1].X - ping_OneStepBuC[i].X), Math.Abs(ping_OneStepBuC[i - 1].Y - ping_OneStepBuC[i].Y));
				LinWym.RysujWgBBox2(ping_OneStepBuC[i], ping_OneStepBuC[i - 1], scaling, rect, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
			}

			//wymiary dolnej krawędzi
			for (int i = 1; i < pong_OneStepBuC.Count; i++)
			{
				// Lower dimensions follow the rear tread corners, ending at the point adjusted to
				// preview.X.
				rect = new RectangleF(pong_OneStepBuC[i].X, pong_OneStepBuC[i].Y, Math.Abs(pong_OneStepBuC[i - 1].X - pong_OneStepBuC[i].X), Math.Abs(pong_OneStepBuC[i - 1].Y - pong_OneStepBuC[i].Y));
				LinWym.RysujWgBBox2(pong_OneStepBuC[i], pong_OneStepBuC[i - 1], scaling, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			}

			// The three split dimensions run from the left end to the second split, between the
			// splits, and from the first split to the corner. Together they add up to the overall
			// dimension drawn after them.
			rect = new RectangleF(preview.X, preview.Y, PixPerMM_x * scaling, PixPerMM_y * scaling);
			LinWym.IloscMiejscPoPrzecinku = 2;
			//wymiary poziome z podziałem na spocznikach
			LinWym.RysujWgBBox2(pong_OneStepBuC[pong_OneStepBuC.Count - 1], new PointF(ptSpocz2Pocz.X - scFactor_bieg * scaling, ptSpocz2Pocz.Y), scaling, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			// The overall dimension differs from the split ones only in its last argument of 1.
			// The vertical one goes on the left edge from the corner to preview.
			LinWym.RysujWgBBox2(new PointF(ptSpocz2Pocz.X - scFactor_bieg * scaling, ptSpocz2Pocz.Y), new PointF(ptSpocz1Pocz.X - scFactor_bieg * scaling, ptSpocz1Pocz.Y), scaling, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			LinWym.RysujWgBBox2(new PointF(ptSpocz1Pocz.X - scFactor_bieg * scaling, ptSpocz1Pocz.Y), listaNaroze[0], scaling, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			//wymiar całkowity
			LinWym.RysujWgBBox2(pong_OneStepBuC[pong_OneStepBuC.Count - 1], listaNaroze[0], scaling, rect, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
			//wymiar pionowy
			LinWym.RysujWgBBox2(listaNaroze[0], new PointF(preview.X, preview.Y), scaling, rect, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

			// In curved mode each edge is drawn as a GDI+ cardinal spline through its vertices,
			// with its own tension. A single vertex is skipped because DrawCurve needs at least
			// two points.
			if (TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
			{
				if (ptsKrawGorna.Count > 1)
				{
					g.DrawCurve(penDetAssmbl, ptsKrawGorna.ToArray(), CurveTension_KrawGornaPol);
				}
				if (ptsKrawDolna.Count > 1)
				{
					g.DrawCurve(penDetAssmbl, ptsKrawDolna.ToArray(), CurveTension_KrawDolnaPol);
				}
			}
			else
			{
				// In straight mode each edge is drawn as a polyline through consecutive vertices.
				for (int povrtorDlaZmnBeze = 0; povrtorDlaZmnBeze < ptsKrawGorna.Count - 1; povrtorDlaZmnBeze++)
				{
					g.DrawLine(penDetAssmbl, ptsKrawGorna[povrtorDlaZmnBeze], ptsKrawGorna[povrtorDlaZmnBeze + 1]);
				}
				for (int povrtorDlaZmnBeze2 = 0; povrtorDlaZmnBeze2 < ptsKrawDolna.Count - 1; povrtorDlaZmnBeze2++)
				{
					g.DrawLine(penDetAssmbl, ptsKrawDolna[povrtorDlaZmnBeze2], ptsKrawDolna[povrtorDlaZmnBeze2 + 1]);
				}
			}
			// These four lines join the edge ends to the two corners and close the outline.
			g.DrawLine(penDetAssmbl, listaNaroze[0], ptsKrawDolna[0]);
			g.DrawLine(penDetAssmbl, listaNaroze[0], ptsKrawGorna[0]);
			g.DrawLine(penDetAssmbl, preview, ptsKrawGorna[ptsKrawGorna.Count - 1]);
			g.DrawLine(penDetAssmbl, preview, ptsKrawDolna[ptsKrawDolna.Count - 1]);

			//linie przerywane podziału na spocznikach
			Pen pen_orange_BuSpacer = new Pen(Podglad.KolorUzytk.Stopnie);
			// A dash pattern of 4 on and 4 off marks the two split verticals across the full
			// drawing height.
			float[] fr = new float[] { 4f, 4f };
			pen_orange_BuSpacer.DashPattern = fr;
			g.DrawLine(pen_orange_BuSpacer, new PointF(ptSpocz1Pocz.X - scFactor_bieg * scaling, listaNaroze[0].Y), new PointF(ptSpocz1Pocz.X - scFactor_bieg * scaling, preview.Y));
			g.DrawLine(pen_orange_BuSpacer, new PointF(ptSpocz2Pocz.X - scFactor_bieg * scaling, listaNaroze[0].Y), new PointF(ptSpocz2Pocz.X - scFactor_bieg * scaling, preview.Y));
		}

      //поворачиваем обратно
      m_KierunekBiegu = origKierunekBiegu;
      // The direction field is restored here, and the sizes array from GetDrawingSize is returned
      // unchanged.
      return sizes;
    }
  }
}
