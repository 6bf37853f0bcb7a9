/*
 * Draws the unfolded outer stringer of a C-shaped stair with two landings as a scaled, centred
 * drawing with dimension lines, treads and risers. For fragment value 7 it also draws a handrail
 * and dashed guide lines, and it routes the ceiling-opening fit to one of four variants by stair
 * type. RysujPoliczekWR_Zewn_SpoczSpocz flips the run direction for the duration of the call,
 * mirrors the Graphics when needed and asks RysujRozwZewnPoliczka_SpoczSpocz and
 * GetDrawingSize_PoliczekWR for geometry and size. It then converts the shared instance lists of
 * points and rectangles to screen coordinates in place and draws from them. At the end it restores
 * the original direction and transform, and it leaves the scale and insertion point in Podglad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using GarbeLor;


namespace SP_Data
{
  public partial class Schody_C : Schody2D, ISerializable
  {
		/// <summary>
		/// Metoda wykonująca grupę metod pomocniczych oraz rysujących zewnętrzny 
		/// rozwinięty policzek schodów z dwoma spocznikami przelotowymi.
		/// </summary>
		/// <param name="c">Wyznacza parametry prostokąta deklarowanego obszaru 
		/// rysowania</param>
		/// <param name="g">Właściwości graficzne bieżącego obszaru</param>
#region POLICZKI
    protected SizeF[] RysujPoliczekWR_Zewn_SpoczSpocz(Rectangle c, Graphics g, int indexFragmPol)
    {
			SizeF[] s = new SizeF[2];
			// The 2-pixel margin keeps the outermost lines inside the client rectangle; outside
			// print mode the preview toolbar height is taken off as well.
			int clWidth = c.Width - 2;
			int clHeight;
			{
				if (TrybRysowania == enTrybRysowania.Print)
					clHeight = c.Height - 2;
				else
					clHeight = c.Height - PreviewFormToolbarHeight - 2;
			}
			// The coordinate setup must come before the mirror below, because the flip and
			// translation are applied on top of it.
			UstawUkladWspolrz(c, g);
			enKierunekBiegu skap = this.KierunekBiegu;
			// The direction is inverted only for this drawing, writing the backing field directly;
			// the saved value in skap is put back at the end of the method.
			this.m_KierunekBiegu = this.KierunekBiegu == enKierunekBiegu.Lewoskretne ? enKierunekBiegu.Prawoskretne : enKierunekBiegu.Lewoskretne;
			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				// For left-turning runs the drawing is mirrored about the vertical centre line:
				// shift by the client width, then negate X.
				g.TranslateTransform(clWidth, 0);
				g.ScaleTransform(-1f, 1f);
			}
			Pen penOlowek = new Pen(Podglad.KolorUzytk.Stopnie);
			Pen penPorecz = new Pen(Podglad.KolorUzytk.Porecze);
			Pen penPoliczek = new Pen(Podglad.KolorUzytk.Policzki);
      // Runs before the geometry is read, and the lists scaled below are only read after this
      // call.
      RysujRozwZewnPoliczka_SpoczSpocz(c, g, indexFragmPol);
			// s[0] holds the model width and height of the drawing, and s[1] holds the extra print
			// offsets that are taken off the available area.
			s = GetDrawingSize_PoliczekWR();
			RectangleF bboxDim;
			cLiniaWymiarowa lw;
			float wsppodglad;
			float wspSkalSzer = s[0].Width;
			float wspSkalWys = s[0].Height;
			int printOffsetX = (int)s[1].Width;
			int printOffsetY = (int)s[1].Height;
			float busWyst = Porecze.PoreczeCollection[0].WysBalustrady;
			float busUstPion = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
			float busWyst2 = Policzki.PoliczkiCollection[0].WystepDolny;
			bool p1 = Porecze.PoreczeCollection[0].Pokaz;
			bool p2 = Porecze.PoreczeCollection[1].Pokaz;
			float dodBalustrWysOdStopnia = 0;
			// Extra height above the stringer leaves room for the railing: for value 6 it depends
			// on the second railing being shown, and for value 7 on the first. For example, a
			// railing height of 900 and a vertical offset of 50 reserve 850 model units; with the
			// railing hidden it is 0.
			if (indexFragmPol == 6)
				dodBalustrWysOdStopnia = p2 ? busWyst - busUstPion : 0;
			if (indexFragmPol == 7)
				dodBalustrWysOdStopnia = p1 ? busWyst - busUstPion : 0;
			wspSkalWys += dodBalustrWysOdStopnia;
			// The scale is the smaller of the two fit ratios, so the whole drawing fits both ways.
			// For example, 800 px / 400 = 2 and 600 px / 500 = 1.2 give 1.2, which is then
			// multiplied by the zoom and clamped to MIN_S..MAX_S.
			float wspSkalowaniaX = (clWidth - printOffsetX) / wspSkalSzer;
			float wspSkalowaniaY = (clHeight - printOffsetY) / wspSkalWys;
			wsppodglad = wspSkalowaniaX < wspSkalowaniaY ? wspSkalowaniaX : wspSkalowaniaY;
			wsppodglad *= (float)(ZoomFactor);
			wsppodglad = wsppodglad < MIN_S ? MIN_S : wsppodglad;
			wsppodglad = wsppodglad > MAX_S ? MAX_S : wsppodglad;
			// In print mode with a fixed-scale printout the user's scale replaces the fitted
			// value, and that value is not clamped.
			if (TrybRysowania == enTrybRysowania.Print)
				if (UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
					wsppodglad = WspSkalowania;
			Podglad.WspSkaliPodgladu = wsppodglad;
			// Centres the scaled drawing: with the example above, X = (800 − 400·1.2)/2 = 160. Y
			// is then pushed down by the reserved railing height, so the free space sits above the
			// stringer.
			PointF pInsertion = new PointF((clWidth - wspSkalSzer * wsppodglad) / 2, (clHeight - wspSkalWys * wsppodglad) / 2);
			pInsertion.Y += dodBalustrWysOdStopnia * wsppodglad;
			Podglad.ptBlockInsertionPoint.X = pInsertion.X;
			Podglad.ptBlockInsertionPoint.Y = pInsertion.Y;
			g.ResetClip();
			PointF pocKrawPionowa1;
			pocKrawPionowa1 = new PointF();

			List<PointF> liKrawPionowa = new List<PointF>();
			liKrawPionowa.Clear();
			// liKrawPionowa[0] is the bottom-right corner of the stringer area, excluding the
			// reserved railing height; it anchors the vertical edge in the dimensions and the
			// outline.
			if (indexFragmPol == 6)
			{
				pocKrawPionowa1.X = pInsertion.X + wspSkalSzer * wsppodglad;
				pocKrawPionowa1.Y = pInsertion.Y + wspSkalWys * wsppodglad;
				pocKrawPionowa1.Y -= dodBalustrWysOdStopnia * wsppodglad;
				liKrawPionowa.Insert(0, pocKrawPionowa1);
			}
			else
			{
				pocKrawPionowa1.X = pInsertion.X + wspSkalSzer * wsppodglad;
				pocKrawPionowa1.Y = pInsertion.Y + wspSkalWys * wsppodglad;
				pocKrawPionowa1.Y -= dodBalustrWysOdStopnia * wsppodglad;
				liKrawPionowa.Insert(0, pocKrawPionowa1);
			}
			float offsetX = pInsertion.X;
			float offsetY = pInsertion.Y;
			RectangleF rect;
			rect = new RectangleF();
			// Each list below is rewritten in place from model units to pixels (value·scale +
			// insertion offset). After this method they hold screen coordinates, and all later
			// drawing here relies on that.
			for (int i = 0; i < liPolKrawGorna.Count; i++)
			{
				PointF pt2d;
				pt2d = new PointF();
				pt2d.X = liPolKrawGorna[i].X * wsppodglad;
				pt2d.X = pt2d.X + offsetX;
				pt2d.Y = liPolKrawGorna[i].Y * wsppodglad;
				pt2d.Y = pt2d.Y + offsetY;
				liPolKrawGorna[i] = pt2d;
			}
			for (int i = 0; i < liPolKrawDolna.Count; i++)
			{
				PointF pt2d;
				pt2d = new PointF();
				pt2d.X = liPolKrawDolna[i].X * wsppodglad;
				pt2d.X = pt2d.X + offsetX;
				pt2d.Y = liPolKrawDolna[i].Y * wsppodglad;
				pt2d.Y = pt2d.Y + offsetY;
				liPolKrawDolna[i] = pt2d;
			}
			for (int i = 0; i < liPolStopnie.Count; i++)
			{
				rect = new RectangleF();
				rect.X = liPolStopnie[i].X * wsppodglad;
				rect.X = rect.X + offsetX;
				rect.Y = liPolStopnie[i].Y * wsppodglad;
				rect.Y = rect.Y + offsetY;
				rect.Width = liPolStopnie[i].Width * wsppodglad;
				rect.Height = liPolStopnie[i].Height * wsppodglad;
				liPolStopnie[i] = rect;
			}
			for (int i = 0; i < liPolPodstopnie.Count; i++)
			{
				rect = new RectangleF();
				rect.X = liPolPodstopnie[i].X * wsppodglad;
				rect.X = rect.X + offsetX;
				rect.Y = liPolPodstopnie[i].Y * wsppodglad;
				rect.Y = rect.Y + offsetY;
				rect.Width = liPolPodstopnie[i].Width * wsppodglad;
				rect.Height = liPolPodstopnie[i].Height * wsppodglad;
				liPolPodstopnie[i] = rect;
			}
			for (int i = 0; i < liPol_KrawPionowa.Count; i++)
			{
				PointF pt2d;
				pt2d = new PointF();
				pt2d.X = liPol_KrawPionowa[i].X * wsppodglad;
				pt2d.X = pt2d.X + offsetX;
				pt2d.Y = liPol_KrawPionowa[i].Y * wsppodglad;
				pt2d.Y = pt2d.Y + offsetY;
				liPol_KrawPionowa[i] = pt2d;
			}
			for (int i = 0; i < liPol_DimPtsGorne.Count; i++)
			{
				PointF pt2d;
				pt2d = new PointF();
				pt2d.X = liPol_DimPtsGorne[i].X * wsppodglad;
				pt2d.X = pt2d.X + offsetX;
				pt2d.Y = liPol_DimPtsGorne[i].Y * wsppodglad;
				pt2d.Y = pt2d.Y + offsetY;
				liPol_DimPtsGorne[i] = pt2d;
			}
			for (int i = 0; i < liPol_DimPtsDolne.Count; i++)
			{
				PointF pt2d;
				pt2d = new PointF();
				pt2d.X = liPol_DimPtsDolne[i].X * wsppodglad;
				pt2d.X = pt2d.X + offsetX;
				pt2d.Y = liPol_DimPtsDolne[i].Y * wsppodglad;
				pt2d.Y = pt2d.Y + offsetY;
				liPol_DimPtsDolne[i] = pt2d;
			}
			// When the first two bottom-edge points share a Y, the one with the larger X is
			// dropped. For example, (120,300) and (80,300) leave only (80,300), so the bottom edge
			// does not start with a zero-height step.
			if (liPolKrawDolna.Count > 1)
			{
				if (liPolKrawDolna[0].Y == liPolKrawDolna[1].Y)
				{
					if (liPolKrawDolna[0].X > liPolKrawDolna[1].X)
						liPolKrawDolna.RemoveAt(0);
					else
						liPolKrawDolna.RemoveAt(1);
				}
			}
			bool pokPoliczek1, pokPoliczek2;
			pokPoliczek1 = Policzki.PoliczkiCollection[0].Pokaz;
			pokPoliczek2 = Policzki.PoliczkiCollection[1].Pokaz;
			// pkpciagu1 lies on the left edge, lowered by the step-to-top-edge offset. pkpciagu2
			// lies on the bottom line, moved left from the corner by the lower overhang; both
			// serve as dimension anchors.
			PointF pkpciagu1 = new PointF(pInsertion.X, pInsertion.Y + busUstPion*wsppodglad);
			PointF pkpciagu2 = new PointF(liKrawPionowa[0].X - busWyst2 * wsppodglad, liKrawPionowa[0].Y);
			unchecked
			{
				if (indexFragmPol == 7)
				{
					// Copies are taken so the dimension loops work on a snapshot of the already
					// scaled dimension points.
					List<PointF> liCopyGorne = new List<PointF>();
					foreach (PointF ptAdd in liPol_DimPtsGorne)
						liCopyGorne.Add(ptAdd);
					List<PointF> liCopyDolne = new List<PointF>();
					foreach (PointF ptAdd in liPol_DimPtsDolne)
						liCopyDolne.Add(ptAdd);
					bboxDim = new RectangleF(pInsertion.X, pInsertion.Y, wspSkalSzer * wsppodglad, wspSkalWys * wsppodglad);
					// The coordinate setup and mirror are applied again before the dimension
					// object is built on g, so dimensions use the same transform as the outline.
					UstawUkladWspolrz(c, g);
					if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.TranslateTransform(clWidth, 0);
						g.ScaleTransform(-1f, 1f);
					}
					lw = new cLiniaWymiarowa(g, this.KierunekBiegu, TypSchodow);
					lw.IloscMiejscPoPrzecinku = 2;
					{
						// The dimension object gets the same scale factor so it can turn pixel
						// lengths back into model lengths in its labels.
						lw.s = wsppodglad;
					}
					lw.PominPionowe = false;
					lw.PominPoziome = false;
					lw.IloscMiejscPoPrzecinku = 1;
					// Each pair of neighbouring points gets its own dimension, laid out on the top
					// edge for the upper points and on the bottom edge for the lower ones; the
					// bounding box covers just that pair.
					for (int i = 1; i < liCopyGorne.Count; i++)
					{
						bboxDim = new RectangleF(liCopyGorne[i].X, liCopyGorne[i].Y, Math.Abs(liCopyGorne[i - 1].X - liCopyGorne[i].X), Math.Abs(liCopyGorne[i - 1].Y - liCopyGorne[i].Y));
						lw.RysujWgBBox2(liCopyGorne[i], liCopyGorne[i - 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
					}
					for (int i = 1; i < liCopyDolne.Count; i++)
					{
						bboxDim = new RectangleF(liCopyDolne[i].X, liCopyDolne[i].Y, Math.Abs(liCopyDolne[i - 1].X - liCopyDolne[i].X), Math.Abs(liCopyDolne[i - 1].Y - liCopyDolne[i].Y));
						lw.RysujWgBBox2(liCopyDolne[i], liCopyDolne[i - 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
					}
					bboxDim = new RectangleF(pInsertion.X, pInsertion.Y, wspSkalSzer * wsppodglad, wspSkalWys * wsppodglad);
					lw.IloscMiejscPoPrzecinku = 2;
					// From here the bounding box leaves out the reserved railing height, so bottom
					// and left dimensions are placed against the stringer itself.
					bboxDim = new RectangleF(pInsertion.X, pInsertion.Y, wspSkalSzer * wsppodglad, (wspSkalWys - dodBalustrWysOdStopnia) * wsppodglad);
					// Calls passing 0 as the last argument dimension single segments, and calls
					// passing 1 dimension spans covering several of them.
					if (indexFragmPol == 6 && pokPoliczek2 == true || indexFragmPol == 7 && pokPoliczek1 == true)
					{
						// With the stringer shown, the bottom chain runs from the last lower
						// dimension point through both vertical-edge points to the corner,
						// followed by an overall span. A left-side dimension follows, from the
						// corner up to the insertion point.
						lw.RysujWgBBox2(liCopyDolne[liCopyDolne.Count - 1], liPol_KrawPionowa[1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
						lw.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
						lw.RysujWgBBox2(liPol_KrawPionowa[0], liKrawPionowa[liKrawPionowa.Count - 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
						lw.RysujWgBBox2(liCopyDolne[liCopyDolne.Count - 1], liKrawPionowa[liKrawPionowa.Count - 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
						lw.RysujWgBBox2(liKrawPionowa[liKrawPionowa.Count - 1], new PointF(pInsertion.X, pInsertion.Y), wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

						lw.RysujWgBBox2(pkpciagu2, pkpciagu1, wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

						// The railing height is dimensioned only when space was reserved for it,
						// going up from pkpciagu1 by the full railing height.
						if (dodBalustrWysOdStopnia != 0)
							lw.RysujWgBBox2(pkpciagu1, new PointF(pkpciagu1.X, pkpciagu1.Y - busWyst * wsppodglad), wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
					}
					else
					{
						// With the stringer hidden, the bottom chain uses the anchor points
						// pkpciagu1 and pkpciagu2 in place of the stringer's own corners.
						lw.RysujWgBBox2(pkpciagu1, liPol_KrawPionowa[1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
						lw.RysujWgBBox2(liPol_KrawPionowa[1], liPol_KrawPionowa[0], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
						lw.RysujWgBBox2(liPol_KrawPionowa[0], pkpciagu2, wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
						lw.RysujWgBBox2(pkpciagu1, pkpciagu2, wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

						lw.RysujWgBBox2(pkpciagu2, pkpciagu1, wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

						if (dodBalustrWysOdStopnia != 0)
							lw.RysujWgBBox2(pkpciagu1, new PointF(pkpciagu1.X, pkpciagu1.Y - busWyst * wsppodglad), wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
					}
				}
				else
				{
					bboxDim = new RectangleF(pInsertion.X, pInsertion.Y, wspSkalSzer * wsppodglad, wspSkalWys * wsppodglad);
					UstawUkladWspolrz(c, g);
					if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.TranslateTransform(clWidth, 0);
						g.ScaleTransform(-1f, 1f);
					}
					lw = new cLiniaWymiarowa(g, this.KierunekBiegu, TypSchodow);
					lw.IloscMiejscPoPrzecinku = 2;
					{
						lw.s = wsppodglad;
					}
					// Each edge gets chained segment dimensions, then overall spans: from the last
					// point back to the first, and from each end to the corner or the insertion
					// point. The 0/1/2 argument keeps these in separate rows.
					for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
						lw.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
					lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
					lw.RysujWgBBox2(liPolKrawDolna[0], liKrawPionowa[0], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
					lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], liKrawPionowa[0], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.dolna, 2);
					for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
						lw.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
					lw.RysujWgBBox2(pInsertion, liPolKrawGorna[liPolKrawGorna.Count - 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
					lw.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
					lw.RysujWgBBox2(pInsertion, liPolKrawGorna[0], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.gorna, 2);
					for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
						lw.RysujWgBBox2(liPolKrawDolna[i], liPolKrawDolna[i + 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
					lw.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
					lw.RysujWgBBox2(liPolKrawDolna[liPolKrawDolna.Count - 1], pInsertion, wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
					lw.RysujWgBBox2(liPolKrawDolna[0], pInsertion, wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);
					for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
						lw.RysujWgBBox2(liPolKrawGorna[i], liPolKrawGorna[i + 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
					lw.RysujWgBBox2(liKrawPionowa[0], liPolKrawGorna[0], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
					lw.RysujWgBBox2(liPolKrawGorna[0], liPolKrawGorna[liPolKrawGorna.Count - 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
					lw.RysujWgBBox2(liKrawPionowa[0], liPolKrawGorna[liPolKrawGorna.Count - 1], wsppodglad, bboxDim, cLiniaWymiarowa.enKrawedzRysunku.prawa, 2);

					// Builds the closed outline: corner, the upper edge, the insertion point
					// (added only when it is not already the last upper point), then the lower
					// edge reversed so the loop runs around the shape.
					List<PointF> liRysKrawZew = new List<PointF>();
					liRysKrawZew.Clear();
					liRysKrawZew.Add(liKrawPionowa[0]);
					for (int i = 0; i < liPolKrawGorna.Count; i++)
					{
						liRysKrawZew.Add(liPolKrawGorna[i]);
					}
					if (!pInsertion.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
						liRysKrawZew.Add(pInsertion);
					liPolKrawDolna.Reverse();
					for (int i = 0; i < liPolKrawDolna.Count; i++)
					{
						if (i == liPolKrawDolna.Count - 1)
						{
							// Rounding to one decimal treats points within float noise as equal,
							// so a lower-edge end that coincides with the corner is not added
							// twice.
							PointF pt1 = new PointF((float)Math.Round(liPolKrawDolna[i].X,1), (float)Math.Round(liPolKrawDolna[i].Y,1));
							PointF pt2 = new PointF((float)Math.Round(liKrawPionowa[0].X,1), (float)Math.Round(liKrawPionowa[0].Y,1));
							if (!pt1.Equals(pt2))
								liRysKrawZew.Add(liPolKrawDolna[i]);
						}
						else
							liRysKrawZew.Add(liPolKrawDolna[i]);
					}
					// Turns off the horizontal and vertical dimensions so that only the
					// free-direction dimensions along each outline edge are drawn.
					lw.PominPionowe = true;
					lw.PominPoziome = true;
					// Each edge gets its own dimension; the last one closes the loop back to the
					// first point.
					for (int i = 0; i < liRysKrawZew.Count; i++)
					{
						if (i == liRysKrawZew.Count - 1)
							lw.RysujDowolnie(liRysKrawZew[i], liRysKrawZew[0], wsppodglad, cLiniaWymiarowa.OdstepLiniiWym, true, true);
						else
							lw.RysujDowolnie(liRysKrawZew[i], liRysKrawZew[i + 1], wsppodglad, cLiniaWymiarowa.OdstepLiniiWym, true, true);
					}
					// An angle mark is drawn at every vertex, with its neighbours taken
					// cyclically: for i = 0 the previous one is the last point, and for the last
					// point the next one is index 0.
					for (int i = 0; i < liRysKrawZew.Count; i++)
					{
						if (i == 0)
							lw.RysujMiareKata(liRysKrawZew[liRysKrawZew.Count - 1], liRysKrawZew[i], liRysKrawZew[i + 1], false);
						else if (i == liRysKrawZew.Count - 1)
							lw.RysujMiareKata(liRysKrawZew[i - 1], liRysKrawZew[i], liRysKrawZew[0], false);
						else
							lw.RysujMiareKata(liRysKrawZew[i - 1], liRysKrawZew[i], liRysKrawZew[i + 1], false);
					}
					// Undoes the reversal above, so the stringer drawing below sees the lower edge
					// in its original order.
					liPolKrawDolna.Reverse();
				}
			}
			RectangleF clipRect = new RectangleF();
			// The clip is the drawing box grown by 1 px on each side and intersected with any
			// existing clip, so strokes on the border stay visible.
			clipRect.X = pInsertion.X - 1;
			clipRect.Y = pInsertion.Y - 1;
			clipRect.Width = wspSkalSzer * wsppodglad + 2;
			clipRect.Height = wspSkalWys * wsppodglad + 2;
			g.SetClip(clipRect, System.Drawing.Drawing2D.CombineMode.Intersect);
			#region rysowanie

			#region RYSOWANIE POLCZKA WR
			// The outline is drawn only when the first stringer is marked as shown, whatever the
			// fragment value; treads and risers below are drawn either way.
			if (pokPoliczek1)
			{
				for (int i = 0; i < liPolKrawGorna.Count - 1; i++)
					g.DrawLine(penPoliczek, liPolKrawGorna[i], liPolKrawGorna[i + 1]);
				for (int i = 0; i < liPolKrawDolna.Count - 1; i++)
					g.DrawLine(penPoliczek, liPolKrawDolna[i], liPolKrawDolna[i + 1]);
				g.DrawLine(penPoliczek, liKrawPionowa[0], liPolKrawDolna[0]);
				g.DrawLine(penPoliczek, liKrawPionowa[0], liPolKrawGorna[0]);
				// The closing top segment is skipped when the insertion point already is the last
				// upper point, matching the outline built for the dimensions.
				if (!pInsertion.Equals(liPolKrawGorna[liPolKrawGorna.Count - 1]))
					g.DrawLine(penPoliczek, pInsertion, liPolKrawGorna[liPolKrawGorna.Count - 1]);
				g.DrawLine(penPoliczek, pInsertion, liPolKrawDolna[liPolKrawDolna.Count - 1]);
			}

			foreach (RectangleF rkts in liPolStopnie)
				g.DrawRectangle(penOlowek, rkts.X, rkts.Y, rkts.Width, rkts.Height);
			foreach (RectangleF rkts in liPolPodstopnie)
				g.DrawRectangle(penOlowek, rkts.X, rkts.Y, rkts.Width, rkts.Height);
			#endregion

			#region Rysowanie linii pomocniczych
			if (indexFragmPol == 7)
			{
				Pen penRysLinie = new Pen(Podglad.KolorUzytk.Stopnie);
				// GDI+ dash values are multiples of the pen width, so this gives equal dashes and
				// gaps of four widths each.
				float[] dashes = { 4, 4 };
				penRysLinie.DashPattern = dashes;
				// The vertical guide lines run at the X of each vertical-edge point, from the
				// corner's Y up to the insertion point's Y.
				g.DrawLine(penRysLinie, new PointF(liPol_KrawPionowa[0].X, liKrawPionowa[0].Y), new PointF(liPol_KrawPionowa[0].X, pInsertion.Y));
				g.DrawLine(penRysLinie, new PointF(liPol_KrawPionowa[1].X, liKrawPionowa[0].Y), new PointF(liPol_KrawPionowa[1].X, pInsertion.Y));
			}
			// The clip is removed here because the handrail and the extended guide lines go above
			// pInsertion.Y, into the reserved railing space outside the clip.
			g.ResetClip();
			if (indexFragmPol == 7)
			{
				float ggp = Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
				float busUstPion2 = Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna;
				float przWystDlaLiniiPrzerywanej = Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
				float szer = ((Bieg2D)(Biegi[0])).Stopien.SzerokoscPlus;
				// The handrail overhang past the last step is the step width plus the overhang
				// beyond the top edge. A full step width is added when the last step is at landing
				// height; for example 280 + 50 gives 330, or 590 with a step width of 260.
				float dodWystprzWysOstStopnia = szer + przWystDlaLiniiPrzerywanej;
				dodWystprzWysOstStopnia = ((Bieg2D)(Biegi[0])).OstStopienNaWysKond ? dodWystprzWysOstStopnia + ((Bieg2D)(Biegi[0])).Stopien.Szerokosc : dodWystprzWysOstStopnia;
				if (p1)
				{
					List<PointF> pt2offSetGK = new List<PointF>();
					foreach (PointF pt in liPolKrawGorna)
						pt2offSetGK.Add(new PointF(pt.X, pt.Y - busWyst * wsppodglad + busUstPion2 * wsppodglad));

					// One more point extends the rail horizontally toward smaller X by the
					// overhang computed above.
					pt2offSetGK.Add(new PointF(pt2offSetGK[pt2offSetGK.Count - 1].X - dodWystprzWysOstStopnia*wsppodglad, pt2offSetGK[pt2offSetGK.Count - 1].Y));
					List<PointF> pt2offSetDK = new List<PointF>();
					// The lower line of the rail is a parallel offset of the top line at the grip
					// thickness.
					pt2offSetDK = GetPointsOfPararellLine(pt2offSetGK, ggp * wsppodglad, -1);
					for (int i = 0; i < pt2offSetGK.Count - 1; i++)
						g.DrawLine(penPorecz, pt2offSetGK[i], pt2offSetGK[i + 1]);
					for (int i = 0; i < pt2offSetDK.Count - 1; i++)
						g.DrawLine(penPorecz, pt2offSetDK[i], pt2offSetDK[i + 1]);
					// Both ends of the rail are closed with connecting lines between the top and
					// lower lines.
					g.DrawLine(penPorecz, pt2offSetGK[0], pt2offSetDK[0]);
					g.DrawLine(penPorecz, pt2offSetGK[pt2offSetGK.Count - 1], pt2offSetDK[pt2offSetDK.Count - 1]);
					g.DrawLine(penPorecz, pt2offSetGK[pt2offSetGK.Count - 1], pt2offSetGK[pt2offSetGK.Count - 2]);
					g.DrawLine(penPorecz, pt2offSetDK[pt2offSetDK.Count - 1], pt2offSetDK[pt2offSetDK.Count - 2]);
				}
				// With the first railing hidden the guide lines stop at pInsertion.Y +
				// busUstPion2·scale; otherwise they reach the handrail's top line level.
				if (!p1)
					busWyst = 0;
				Pen penRysLinie2 = new Pen(Podglad.KolorUzytk.LinieWymiarowe);
				float[] dashes2 = { 4, 4 };
				penRysLinie2.DashPattern = dashes2;
				g.DrawLine(penRysLinie2, new PointF(liPol_KrawPionowa[0].X, liKrawPionowa[0].Y), new PointF(liPol_KrawPionowa[0].X, pInsertion.Y - (busWyst - busUstPion2) * wsppodglad));
				g.DrawLine(penRysLinie2, new PointF(liPol_KrawPionowa[1].X, liKrawPionowa[0].Y), new PointF(liPol_KrawPionowa[1].X, pInsertion.Y - (busWyst - busUstPion2) * wsppodglad));
			}
			#endregion
			// Puts back the saved direction and rebuilds the transform for it, so the caller gets
			// g in the state matching the real direction.
			m_KierunekBiegu = skap;
			UstawUkladWspolrz(c, g);
			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform(clWidth, 0);
				g.ScaleTransform(-1f, 1f);
			}
			#endregion
			return s;
		}

    /// <summary>
    /// Picks the fitting routine by stair type for each of the four two-turn variants; any other
    /// type returns false without fitting.
    /// </summary>
    public override bool DopasujDoOtworuWstropie()
    {
      if (TypSchodow == enTypSchodow.C_SpocznikSpocznik)
        return DopasujDoOtworuWstropie_SpoczSpocz();
      if (TypSchodow == enTypSchodow.C_SpocznikZabieg)
        return DopasujDoOtworuWstropie_SpoczZab();
      if (TypSchodow == enTypSchodow.C_ZabiegSpocznik)
        return DopasujDoOtworuWstropie_ZabSpocz();
      if (TypSchodow == enTypSchodow.C_ZabiegZabieg)
        return DopasujDoOtworuWstropie_ZabZab();
      return false;
    }
    #endregion
  }
}
