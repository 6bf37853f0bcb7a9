/*
 * Draws scaled, dimensioned 2D outlines of single stair parts into a Graphics inside the rectangle
 * c: a straight tread, a riser, the last tread and an L-shaped landing. Each Rysuj method follows
 * the same path: size the usable frame, set the pan transform with UstawUkladWspolrz, mirror it
 * for Lewoskretne runs, and fetch the model size and dimension margin from a GetDrawingSize_*
 * method. It then fits and clamps a scale S, centres the corner points in the frame, draws
 * dimensions and angles through cLiniaWymiarowa, and finally strokes the outline. The chosen scale
 * and top-left point are written to Podglad for other code to read. ObliczWspSpocznika repeats the
 * landing geometry at scale 1 without drawing anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace GarbeLor
{
	public abstract partial class Schody2D : ISerializable
	{
		/// <summary>
		/// Draws one straight tread as a rectangle: the depth is Stopien.Szerokosc plus
		/// SzerokoscPlus, and the width is the run width plus any visible stringer cut-ins. Returns
		/// the pair from GetDrawingSize_StopienProsty: [0] is the model size, [1] is the pixel
		/// margin kept free for dimension lines.
		/// </summary>
		protected virtual SizeF[] RysujStopienProsty(Rectangle c, Graphics g)
		{
			SizeF[] ret_wym = new SizeF[2];

			// The 2 pixels taken from each side keep the outline inside the border of c. In
			// preview mode the toolbar height is also removed, because UstawUkladWspolrz shifts Y
			// down by that height.
			int frame_width = c.Width - 2;
			int frame_height;
			if (TrybRysowania == enTrybRysowania.Print)
				frame_height = c.Height - 2;
			else
				frame_height = c.Height - this.PreviewFormToolbarHeight - 2;
			// Must run before the mirror below, because it resets the transform and applies only
			// the pan offset.
			UstawUkladWspolrz(c, g);

			// Translating by frame_width and then scaling X by -1 maps x to frame_width - x. With
			// a frame 800 wide, x = 0 lands at 800, so the part is mirrored within the same frame.
			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)frame_width, 0.0F);
				g.ScaleTransform(-1.0F, 1.0F);
			}

			float szer_plus_biegu = ((Bieg2D)this.Biegi[0]).Szerokosc;

			float szerokosc_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc;
			float szerPlus_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

			// Index 1 and index 0 of PoliczkiCollection add their WciecieNaStopnice to the width
			// only when Pokaz is set; a hidden stringer contributes 0.
			float szerokosc_wciecia_polPol = this.Policzki.PoliczkiCollection[1].Pokaz ? this.Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0F;
			float szerokosc_wciecia_polPl = this.Policzki.PoliczkiCollection[0].Pokaz ? this.Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0F;

			// Replaces the array allocated above; this result is also the method's return value.
			ret_wym = GetDrawingSize_StopienProsty();

			float S;

			float drawing_width = ret_wym[0].Width;
			float drawing_height = ret_wym[0].Height;

			int box_width = (int)ret_wym[1].Width;
			int box_height = (int)ret_wym[1].Height;

			// The int difference is divided by a float, so this is float division. For example,
			// frame 800x600, margin 180x180 and drawing 100x30 give sx = 620/100 = 6.2 and sy =
			// 420/30 = 14.
			float sx = (frame_width - box_width) / drawing_width;
			float sy = (frame_height - box_height) / drawing_height;

			// The smaller factor wins so the part fits both ways: in the example above S = 6.2
			// before the zoom factor is applied.
			S = sx < sy ? sx : sy;
			S *= this.ZoomFactor;
			// The clamp keeps S within [MIN_S, MAX_S]. A frame smaller than the margin box makes
			// sx or sy negative, and this line lifts the result to MIN_S.
			S = S < Schody2D.MIN_S ? Schody2D.MIN_S : S;
			S = S > Schody2D.MAX_S ? Schody2D.MAX_S : S;

			// When printing with the selected print setting in Skala mode, the fitted and clamped
			// value is discarded and the fixed WspSkalowania is used instead.
			if (this.TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
				S = this.WspSkalowania;
			// The scale is published before any point is computed, so other code reading Podglad
			// sees the scale of this drawing.
			Podglad.WspSkaliPodgladu = S;

			//pkt określające bbox obszaru stopnia
			PointF[] pts = new PointF[4];

			// Centres the scaled drawing in the frame. With frame width 800, drawing width 100 and
			// S = 6.2, X = (800 - 620) / 2 = 90.
			PointF box_origin = new PointF((frame_width - drawing_width * S) / 2.0F, (frame_height - drawing_height * S) / 2.0F);

			Podglad.ptBlockInsertionPoint.X = box_origin.X;
			Podglad.ptBlockInsertionPoint.Y = box_origin.Y;

			// The corners run 0 bottom-right, 1 top-right, 2 top-left, 3 bottom-left, with Y
			// growing downward. The dimension calls and the closing path below rely on this order.
			pts[2].X = box_origin.X;
			pts[2].Y = box_origin.Y;

			pts[3].X = pts[2].X;
			pts[3].Y = pts[2].Y + szerokosc_stopnia * S + szerPlus_stopnia * S;

			// The cut-ins are added here just as in the drawing width, so the outline stays as
			// wide as drawing_width * S.
			pts[0].X = pts[3].X + (szer_plus_biegu * S) + (szerokosc_wciecia_polPol * S) + (szerokosc_wciecia_polPl * S);
			pts[0].Y = pts[3].Y;

			pts[1].X = pts[0].X;
			pts[1].Y = pts[2].Y;

			// The bounding box of the corners is what RysujWgBBox2 uses to place the outer
			// dimension lines.
			RectangleF bbox_stopnia = this.GetBBox(pts);

			//wymiarowanie

			UstawUkladWspolrz(c, g);

			// Re-applies the same pan and mirror before dimensioning, so the dimension lines share
			// the transform that the points were laid out for.
			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)frame_width, 0.0F);
				g.ScaleTransform(-1.0F, 1.0F);
			}

			// Dimension values are shown with 2 decimals, and lw.s is given the same S that was
			// used to scale the points.
			cLiniaWymiarowa lw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
			lw.IloscMiejscPoPrzecinku = 2;
			lw.s = S;
			// Dimensions the bottom edge (pts[3] to pts[0]) and the left edge (pts[3] to pts[2])
			// against the bounding box. The final 0 matches the per-edge calls elsewhere in this
			// class.
			lw.RysujWgBBox2(pts[3], pts[0], S, bbox_stopnia, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			lw.RysujWgBBox2(pts[3], pts[2], S, bbox_stopnia, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

			// The edge loop wraps around, pairing the last corner with pts[0]. PominPionowePoziome
			// stays set only for that loop and is cleared afterwards, so later calls on lw see it
			// false.
			lw.PominPionowePoziome = true;
			for (int i = 0; i < pts.GetLength(0); i++)
			{
				if (i == pts.GetLength(0) - 1)
					lw.RysujDowolnie(pts[i], pts[0], S, -cLiniaWymiarowa.OdstepLiniiWym, true);
				else
					lw.RysujDowolnie(pts[i], pts[i + 1], S, -cLiniaWymiarowa.OdstepLiniiWym, true);
			}
			lw.PominPionowePoziome = false;

			// Marks the angle at each corner using its previous and next neighbours, wrapping at
			// both ends. For corner 0 the previous point is the last one, and for the last corner
			// the next point is pts[0].
			for (int i = 0; i < pts.GetLength(0); i++)
			{
				if (i == 0)
					lw.RysujMiareKata(pts[pts.GetLength(0) - 1], pts[i], pts[i + 1], false);
				else
				{
					if (i == pts.GetLength(0) - 1)
						lw.RysujMiareKata(pts[i - 1], pts[i], pts[0], false);
					else
					{
						if (pts.GetLength(0) == 6)
							if (i == 1)
								lw.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], true);
							else
								lw.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], false);
						else
							lw.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], false);
					}
				}
			}

			// The outline is drawn last, in the user's tread colour, on top of the dimension
			// lines.
			GraphicsPath Conductor = new GraphicsPath();
			Conductor.AddLines(pts);
			Conductor.CloseFigure();
			Pen Penka = new Pen(Podglad.KolorUzytk.Stopnie);
			g.DrawPath(Penka, Conductor);

			return ret_wym;
		}

		/// <summary>
		/// Draws the riser as a strip whose height is its thickness and whose width is the drawing
		/// width from GetDrawingSize_PodstopienProsty. A gap is cut at its middle and marked with
		/// dashed lines on both sides.
		/// </summary>
		protected virtual SizeF[] RysujPodstopienProsty(Rectangle c, Graphics g)
		{
			SizeF[] ret_wym = new SizeF[2];

			int frame_width = c.Width - 2;
			int frame_height;
			if (TrybRysowania == enTrybRysowania.Print)
				frame_height = c.Height - 2;
			else
				frame_height = c.Height - this.PreviewFormToolbarHeight - 2;
			UstawUkladWspolrz(c, g);

			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)frame_width, 0.0F);
				g.ScaleTransform(-1.0F, 1.0F);
			}

			float szer_plus_biegu = ((Bieg2D)this.Biegi[0]).Szerokosc;

			float szerokosc_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc;
			float szerPlus_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

			float szerokosc_wciecia_polPol = this.Policzki.PoliczkiCollection[1].Pokaz ? this.Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0F;
			float szerokosc_wciecia_polPl = this.Policzki.PoliczkiCollection[0].Pokaz ? this.Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0F;

			float gruboscPostopnicy = ((Bieg2D)this.Biegi[0]).Stopien.GruboscPodstopnicy;

			// A zero thickness ends the method with two empty SizeF values. By then the pan and
			// mirror are already applied to g, but Podglad is left unchanged.
			if (gruboscPostopnicy == 0F)
				return ret_wym;

			// The argument true is the only difference from how the other size methods are called
			// in this class; the result is still [0] model size and [1] margin.
			ret_wym = GetDrawingSize_PodstopienProsty(true);

			float S;

			float drawing_width = ret_wym[0].Width;
			float drawing_height = ret_wym[0].Height;

			int box_width = (int)ret_wym[1].Width;
			int box_height = (int)ret_wym[1].Height;

			float sx = (frame_width - box_width) / drawing_width;
			float sy = (frame_height - box_height) / drawing_height;

			S = sx < sy ? sx : sy;
			S *= this.ZoomFactor;
			S = S < Schody2D.MIN_S ? Schody2D.MIN_S : S;
			S = S > Schody2D.MAX_S ? Schody2D.MAX_S : S;

			if (this.TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
				S = this.WspSkalowania;
			Podglad.WspSkaliPodgladu = S;

			//pkt określające bbox obszaru stopnia
			PointF[] pts = new PointF[4];

			PointF box_origin = new PointF((frame_width - drawing_width * S) / 2.0F, (frame_height - drawing_height * S) / 2.0F);

			Podglad.ptBlockInsertionPoint.X = box_origin.X;
			Podglad.ptBlockInsertionPoint.Y = box_origin.Y;

			pts[2].X = box_origin.X;
			pts[2].Y = box_origin.Y;

			pts[3].X = pts[2].X;
			// The strip's height comes from the riser thickness alone; tread depth does not affect
			// it.
			pts[3].Y = pts[2].Y + gruboscPostopnicy * S;

			// The strip spans the whole drawing width, so it fills the centred box horizontally.
			pts[0].X = pts[3].X + (drawing_width * S);
			pts[0].Y = pts[3].Y;

			pts[1].X = pts[0].X;
			pts[1].Y = pts[2].Y;

			RectangleF bbox_stopnia = this.GetBBox(pts);

			//wymiarowanie

			UstawUkladWspolrz(c, g);

			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)frame_width, 0.0F);
				g.ScaleTransform(-1.0F, 1.0F);
			}

			cLiniaWymiarowa lw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
			lw.IloscMiejscPoPrzecinku = 2;
			lw.s = S;

			// Before the edge dimensions are drawn, lw is given szer_plus_biegu through MojWymiar
			// with RysujMojWymiar switched on.
			lw.RysujMojWymiar = true;
			lw.MojWymiar = szer_plus_biegu;

			lw.RysujWgBBox2(pts[3], pts[0], S, bbox_stopnia, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			lw.RysujWgBBox2(pts[3], pts[2], S, bbox_stopnia, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

			lw.PominPionowePoziome = true;

			for (int i = 0; i < pts.GetLength(0); i++)
			{
				if (i == pts.GetLength(0) - 1)
					lw.RysujDowolnie(pts[i], pts[0], S, -cLiniaWymiarowa.OdstepLiniiWym, true);
				else
					lw.RysujDowolnie(pts[i], pts[i + 1], S, -cLiniaWymiarowa.OdstepLiniiWym, true);
			}
			lw.PominPionowePoziome = false;

			for (int i = 0; i < pts.GetLength(0); i++)
			{
				if (i == 0)
					lw.RysujMiareKata(pts[pts.GetLength(0) - 1], pts[i], pts[i + 1], false);
				else
				{
					if (i == pts.GetLength(0) - 1)
						lw.RysujMiareKata(pts[i - 1], pts[i], pts[0], false);
					else
					{
						if (pts.GetLength(0) == 6)
							if (i == 1)
								lw.RysujMiareKata(pts[i - 1], pts[i], pts[i+ 1], true);
							else
								lw.RysujMiareKata(pts[i - 1], pts[i], pts[i+ 1], false);
						else
							lw.RysujMiareKata(pts[i - 1], pts[i], pts[i+ 1], false);
					}
				}
			}

			// The gap is 10% of the thickness wide and centred on the strip's mid-width; it
			// reaches 1 pixel above and below the strip. With thickness 2 and S = 10, it is 2
			// pixels wide, starts 1 pixel left of centre and is 22 pixels tall.
			RectangleF postopnica_podciecie = new RectangleF(box_origin.X + (drawing_width / 2) * S - 0.05F * gruboscPostopnicy * S, 
				box_origin.Y - 1,
				0.1F * gruboscPostopnicy * S,
				gruboscPostopnicy * S + 2);
			
			// Removing the gap from the clip region leaves a break in the outline. The clip must
			// be excluded before DrawPath and reset after it, otherwise the dashed marks drawn
			// later would also be clipped.
			g.ExcludeClip(new Region(postopnica_podciecie));

			GraphicsPath Conductor = new GraphicsPath();
			Conductor.AddLines(pts);
			Conductor.CloseFigure();
			Pen Penka = new Pen(Podglad.KolorUzytk.Stopnie);
			g.DrawPath(Penka, Conductor);

			g.ResetClip();

			// In GDI+ the dash pattern is measured in pen widths, so this pen draws dashes 32 long
			// separated by gaps of 8, in the colour of the dimension pen.
			Pen pna = new Pen(cLiniaWymiarowa.DimLinePen.Color);
			float[] wzorzec = new float[2] { 32.0F, 8.0F };
			pna.DashPattern = wzorzec;

			// The two dashed lines trace the gap's left and right edges, each running 6 units
			// beyond the strip top and bottom.
			g.DrawLine(pna, postopnica_podciecie.Left, postopnica_podciecie.Top - 6F, postopnica_podciecie.Left, postopnica_podciecie.Bottom + 6F);
			g.DrawLine(pna, postopnica_podciecie.Right, postopnica_podciecie.Top - 6F, postopnica_podciecie.Right, postopnica_podciecie.Bottom + 6F);

			return ret_wym;
		}

		/// <summary>
		/// The last tread's size: the width is the run width plus visible cut-ins, and the height
		/// is only SzerokoscPlus. The margin is a square of 18 times baseDimLineOffset.
		/// </summary>
		protected virtual SizeF[] GetDrawingSize_OstatniStopien(int index)
		{
			SizeF[] ret_wym = new SizeF[2];

			float szer_plus_biegu = ((Bieg2D)this.Biegi[0]).Szerokosc;

			float szerokosc_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc;
			float szerPlus_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

			float szerokosc_wciecia_polPol = this.Policzki.PoliczkiCollection[1].Pokaz ? this.Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0F;
			float szerokosc_wciecia_polPl = this.Policzki.PoliczkiCollection[0].Pokaz ? this.Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0F;


			// This is the same width that RysujOstatniStopien builds its corners from, so the
			// drawing and its size stay in step.
			float drawing_width = szer_plus_biegu + szerokosc_wciecia_polPol + szerokosc_wciecia_polPl;
			float drawing_height = szerPlus_stopnia;

			int box_width = 18 * baseDimLineOffset;
			int box_height = 18 * baseDimLineOffset;

			ret_wym[0] = new SizeF(drawing_width, drawing_height);
			ret_wym[1] = new SizeF(box_width, box_height);

			return ret_wym;
		}

		/// <summary>
		/// Draws the last tread with the same flow as RysujStopienProsty. The only geometric
		/// difference is that its depth is SzerokoscPlus alone, without Stopien.Szerokosc.
		/// </summary>
		protected virtual SizeF[] RysujOstatniStopien(Rectangle c, Graphics g, int index)
		{
			SizeF[] ret_wym = new SizeF[2];

			int frame_width = c.Width - 2;
			int frame_height;
			if (TrybRysowania == enTrybRysowania.Print)
				frame_height = c.Height - 2;
			else
				frame_height = c.Height - this.PreviewFormToolbarHeight - 2;
			UstawUkladWspolrz(c, g);

			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)frame_width, 0.0F);
				g.ScaleTransform(-1.0F, 1.0F);
			}

			float szer_plus_biegu = ((Bieg2D)this.Biegi[0]).Szerokosc;

			float szerokosc_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc;
			float szerPlus_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

			float szerokosc_wciecia_polPol = this.Policzki.PoliczkiCollection[1].Pokaz ? this.Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0F;
			float szerokosc_wciecia_polPl = this.Policzki.PoliczkiCollection[0].Pokaz ? this.Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0F;

			// The sizes come from GetDrawingSize_OstatniStopien, which builds its height from the
			// same SzerokoscPlus used for pts[3] below.
			ret_wym = GetDrawingSize_OstatniStopien(index);

			float S;

			float drawing_width = ret_wym[0].Width;
			float drawing_height = ret_wym[0].Height;

			int box_width = (int)ret_wym[1].Width;
			int box_height = (int)ret_wym[1].Height;

			float sx = (frame_width - box_width) / drawing_width;
			float sy = (frame_height - box_height) / drawing_height;

			S = sx < sy ? sx : sy;
			S *= this.ZoomFactor;
			S = S < Schody2D.MIN_S ? Schody2D.MIN_S : S;
			S = S > Schody2D.MAX_S ? Schody2D.MAX_S : S;

			if (this.TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
				S = this.WspSkalowania;
			Podglad.WspSkaliPodgladu = S;

			//pkt określające bbox obszaru stopnia
			PointF[] pts = new PointF[4];

			PointF box_origin = new PointF((frame_width - drawing_width * S) / 2.0F, (frame_height - drawing_height * S) / 2.0F);

			Podglad.ptBlockInsertionPoint.X = box_origin.X;
			Podglad.ptBlockInsertionPoint.Y = box_origin.Y;

			pts[2].X = box_origin.X;
			pts[2].Y = box_origin.Y;

			pts[3].X = pts[2].X;
			// The depth uses szerPlus_stopnia only, which matches drawing_height, so the outline
			// fills the centred box exactly.
			pts[3].Y = pts[2].Y + szerPlus_stopnia * S;

			pts[0].X = pts[3].X + (szer_plus_biegu * S) + (szerokosc_wciecia_polPol * S) + (szerokosc_wciecia_polPl * S);
			pts[0].Y = pts[3].Y;

			pts[1].X = pts[0].X;
			pts[1].Y = pts[2].Y;

			RectangleF bbox_stopnia = this.GetBBox(pts);

			//wymiarowanie

			UstawUkladWspolrz(c, g);

			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)frame_width, 0.0F);
				g.ScaleTransform(-1.0F, 1.0F);
			}

			// Unlike the other methods, this one leaves lw's decimal places and s at the values
			// cLiniaWymiarowa starts with.
			cLiniaWymiarowa lw = new cLiniaWymiarowa(g, this.KierunekBiegu, this.TypSchodow);

			lw.RysujWgBBox2(pts[3], pts[0], S, bbox_stopnia, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			lw.RysujWgBBox2(pts[3], pts[2], S, bbox_stopnia, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

			lw.PominPionowePoziome = true;

			for (int i = 0; i < pts.GetLength(0); i++)
			{
				if (i == pts.GetLength(0) - 1)
					lw.RysujDowolnie(pts[i], pts[0], S, -cLiniaWymiarowa.OdstepLiniiWym, true);
				else
					lw.RysujDowolnie(pts[i], pts[i + 1], S, -cLiniaWymiarowa.OdstepLiniiWym, true);
			}
			lw.PominPionowePoziome = false;

			for (int i = 0; i < pts.GetLength(0); i++)
			{
				if (i == 0)
					lw.RysujMiareKata(pts[pts.GetLength(0) - 1], pts[i], pts[i + 1], false);
				else
				{
					if (i == pts.GetLength(0) - 1)
						lw.RysujMiareKata(pts[i - 1], pts[i], pts[0], false);
					else
					{
						if (pts.GetLength(0) == 6)
							if (i == 1)
								lw.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], true);
							else
								lw.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], false);
						else
							lw.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], false);
					}
				}
			}

			GraphicsPath Conductor = new GraphicsPath();
			Conductor.AddLines(pts);
			Conductor.CloseFigure();
			Pen Penka = new Pen(Podglad.KolorUzytk.Stopnie);
			g.DrawPath(Penka, Conductor);

			return ret_wym;
		}

		/// <summary>
		/// Sizes the L-shaped landing at indexSpocz. The width is the run width plus the left
		/// cut-in plus the larger of (SzerDodatkowaZa + SzerokoscPlus) and the right cut-in. The
		/// height is the run width plus the left cut-in plus the larger of SzerDodatkowaPrzed and
		/// the right cut-in.
		/// </summary>
		protected virtual SizeF[] GetDrawingSize_Spocznik(int indexSpocz)
		{
			SizeF[] ret_wym = new SizeF[2];

			float szer_plus_biegu = ((Bieg2D)this.Biegi[0]).Szerokosc;

			float szerokosc_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc;
			float szerPlus_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

			float szerokosc_wciecia_polPol = this.Policzki.PoliczkiCollection[1].Pokaz ? this.Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0F;
			float szerokosc_wciecia_polPl = this.Policzki.PoliczkiCollection[0].Pokaz ? this.Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0F;


			float szerokosc_spocznika = ((Spocznik2D)this.Spoczniki[indexSpocz]).Szerokosc;
			float szerokoscDodPrzed = ((Spocznik2D)this.Spoczniki[indexSpocz]).SzerDodatkowaPrzed;
			float szerokoscDodZa = ((Spocznik2D)this.Spoczniki[indexSpocz]).SzerDodatkowaZa;

			// Worked numbers: run 100, Za 20, Plus 5, polPol 3, polPl 4 give szerWGory = max(25,
			// 3) = 25, so the width is 100 + 25 + 4 = 129.
			float szerWGory = Math.Max(szerokoscDodZa + szerPlus_stopnia, szerokosc_wciecia_polPol);
			float szerWGlab = szer_plus_biegu + szerWGory + szerokosc_wciecia_polPl;

			// With Przed 10 and the same numbers, dlugDoGory = max(10, 3) = 10, so the height is
			// 100 + 10 + 4 = 114.
			float dlugDoGory = Math.Max(szerokoscDodPrzed, szerokosc_wciecia_polPol);
			float dlugDoGlab = szer_plus_biegu + dlugDoGory + szerokosc_wciecia_polPl;

			float drawing_width = szerWGlab;
			float drawing_height = dlugDoGlab;

			int box_width = 18 * baseDimLineOffset;
			int box_height = 18 * baseDimLineOffset;

			ret_wym[0] = new SizeF(drawing_width, drawing_height);
			ret_wym[1] = new SizeF(box_width, box_height);

			return ret_wym;
		}

		/// <summary>
		/// Draws the landing as a six-corner L shape with dimensions on all four sides of its
		/// bounding box, plus conditional dimensions for the inner step. The scale fitting and
		/// centring match the tread methods.
		/// </summary>
		protected virtual SizeF[] RysujSpocznik(Rectangle c, Graphics g, int indexSpocz)
		{
			SizeF[] ret_wym = new SizeF[2];

			int frame_width = c.Width - 2;
			int frame_height;
			if (TrybRysowania == enTrybRysowania.Print)
				frame_height = c.Height - 2;
			else
				frame_height = c.Height - this.PreviewFormToolbarHeight - 2;
			UstawUkladWspolrz(c, g);

			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)frame_width, 0.0F);
				g.ScaleTransform(-1.0F, 1.0F);
			}

			float szer_plus_biegu = ((Bieg2D)this.Biegi[0]).Szerokosc;

			float szerokosc_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc;
			float szerPlus_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

			float szerokosc_wciecia_polPol = this.Policzki.PoliczkiCollection[1].Pokaz ? this.Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0F;
			float szerokosc_wciecia_polPl = this.Policzki.PoliczkiCollection[0].Pokaz ? this.Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0F;

			float szerokosc_spocznika = ((Spocznik2D)this.Spoczniki[indexSpocz]).Szerokosc;
			float szerokoscDodPrzed = ((Spocznik2D)this.Spoczniki[indexSpocz]).SzerDodatkowaPrzed;
			float szerokoscDodZa = ((Spocznik2D)this.Spoczniki[indexSpocz]).SzerDodatkowaZa;

			ret_wym = GetDrawingSize_Spocznik(indexSpocz);

			float S;

			float drawing_width = ret_wym[0].Width;
			float drawing_height = ret_wym[0].Height;

			int box_width = (int)ret_wym[1].Width;
			int box_height = (int)ret_wym[1].Height;

			float sx = (frame_width - box_width) / drawing_width;
			float sy = (frame_height - box_height) / drawing_height;

			S = sx < sy ? sx : sy;
			S *= this.ZoomFactor;
			S = S < Schody2D.MIN_S ? Schody2D.MIN_S : S;
			S = S > Schody2D.MAX_S ? Schody2D.MAX_S : S;

			if (this.TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
				S = this.WspSkalowania;
			Podglad.WspSkaliPodgladu = S;

			//pkt określające bbox obszaru stopni i spocznika
			PointF[] pts = new PointF[6];

			PointF box_origin = new PointF((frame_width - drawing_width * S) / 2.0F, (frame_height - drawing_height * S) / 2.0F);

			Podglad.ptBlockInsertionPoint.X = box_origin.X;
			Podglad.ptBlockInsertionPoint.Y = box_origin.Y;

			// With S = 1, origin (0,0) and the numbers from GetDrawingSize_Spocznik, the corners
			// are 4 (0,0), 5 (0,114), 0 (107,114), 1 (107,107), 2 (129,107) and 3 (129,0). That
			// reproduces the 129 by 114 size.
			pts[4].X = box_origin.X;
			pts[4].Y = box_origin.Y;

			pts[5].X = pts[4].X;
			pts[5].Y = pts[4].Y + (szer_plus_biegu * S) + (szerokosc_wciecia_polPl * S) + (szerokoscDodPrzed * S);

			pts[0].X = pts[5].X + szer_plus_biegu * S + szerokosc_wciecia_polPol * S + szerokosc_wciecia_polPl * S;
			pts[0].Y = pts[5].Y;

			pts[1].X = pts[0].X;
			// Moves up by Przed and back down by the right cut-in. When the cut-in is larger than
			// Przed, pts[1] ends up below pts[0].
			pts[1].Y = pts[0].Y - szerokoscDodPrzed * S + szerokosc_wciecia_polPol * S;

			// The outer extent therefore equals drawing_width only when Za + Plus is at least the
			// right cut-in, which is the same maximum used in GetDrawingSize_Spocznik.
			pts[2].X = pts[1].X + (szerokoscDodZa * S) + (szerPlus_stopnia * S) - (szerokosc_wciecia_polPol * S);
			pts[2].Y = pts[1].Y;

			pts[3].X = pts[2].X;

			pts[3].Y = pts[4].Y;

			// The box over all six corners serves as the reference for every dimension drawn
			// below.
			RectangleF bbox_stopniaSpocz = this.GetBBox(pts);

			UstawUkladWspolrz(c, g);

			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)frame_width, 0.0F);
				g.ScaleTransform(-1.0F, 1.0F);
			}

			cLiniaWymiarowa lw = new cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
			lw.IloscMiejscPoPrzecinku = 2;
			lw.s = S;
			// The bottom is dimensioned in parts: pts[5] to pts[0] always, and pts[0] to pts[2]
			// only when pts[2] lies to the right. The overall bottom line follows with last
			// argument 1 instead of 0.
			lw.RysujWgBBox2(pts[5], pts[0], S, bbox_stopniaSpocz, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

			if (pts[0].X < pts[2].X)
				lw.RysujWgBBox2(pts[0], pts[2], S, bbox_stopniaSpocz, cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);

			lw.RysujWgBBox2(new PointF(bbox_stopniaSpocz.Left, bbox_stopniaSpocz.Bottom), new PointF(bbox_stopniaSpocz.Right, bbox_stopniaSpocz.Bottom), S, bbox_stopniaSpocz, cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
			lw.RysujWgBBox2(pts[4], pts[3], S, bbox_stopniaSpocz, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
			// The top gets pts[4] to pts[3], plus pts[3] to pts[0] only when pts[3] lies left of
			// pts[0], which happens when the right cut-in exceeds Za + Plus.
			if (pts[3].X < pts[0].X)
				lw.RysujWgBBox2(pts[3], pts[0], S, bbox_stopniaSpocz, cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);

			// Per the corner trace, pts[2].Y exceeds pts[5].Y only when the right cut-in is larger
			// than Przed. Only then does the left side get the extra segment from pts[2] to
			// pts[5].
			if (pts[2].Y > pts[5].Y)
				lw.RysujWgBBox2(pts[2], pts[5], S, bbox_stopniaSpocz, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
			lw.RysujWgBBox2(pts[5], pts[4], S, bbox_stopniaSpocz, cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

			// The vertical jog between pts[0] and pts[1] is dimensioned on the right only when it
			// points upward, meaning Przed is larger than the right cut-in.
			if (pts[0].Y > pts[1].Y)
			{
				lw.RysujWgBBox2(pts[0], pts[1], S, bbox_stopniaSpocz, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			}
			lw.RysujWgBBox2(pts[2], pts[3], S, bbox_stopniaSpocz, cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			lw.RysujWgBBox2(new PointF(bbox_stopniaSpocz.Right, bbox_stopniaSpocz.Bottom), new PointF(bbox_stopniaSpocz.Right, bbox_stopniaSpocz.Top), S, bbox_stopniaSpocz, cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);
			

			// Same wrapped edge loop as the tread methods, here over six corners, so the last call
			// pairs pts[5] with pts[0].
			lw.PominPionowePoziome = true;
			for (int i = 0; i < pts.GetLength(0); i++)
			{
				if (i == pts.GetLength(0) - 1)
					lw.RysujDowolnie(pts[i], pts[0], S, -cLiniaWymiarowa.OdstepLiniiWym, true);
				else
					lw.RysujDowolnie(pts[i], pts[i + 1], S, -cLiniaWymiarowa.OdstepLiniiWym, true);
			}
			lw.PominPionowePoziome = false;

			// For six corners, the corner at index 1 (the inner corner of the L) is the only one
			// passed true. All other corners get false.
			for (int i = 0; i < pts.GetLength(0); i++)
			{
				if (i == 0)
					lw.RysujMiareKata(pts[pts.GetLength(0) - 1], pts[i], pts[i + 1], false);
				else
				{
					if (i == pts.GetLength(0) - 1)
						lw.RysujMiareKata(pts[i - 1], pts[i], pts[0], false);
					else
					{
						if (pts.GetLength(0) == 6)
							if (i == 1)
								lw.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], true);
							else
								lw.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], false);
						else
							lw.RysujMiareKata(pts[i - 1], pts[i], pts[i + 1], false);
					}
				}
			}

			GraphicsPath Conductor = new GraphicsPath();
			Conductor.AddLines(pts);
			Conductor.CloseFigure();
			Pen Penka = new Pen(Podglad.KolorUzytk.Stopnie);
			g.DrawPath(Penka, Conductor);

			return ret_wym;
		}

		/// <summary>
		/// Returns the six landing corners, in index order 0 to 5, computed as in RysujSpocznik but
		/// with S fixed to 1 and with nothing drawn. Podglad is not written.
		/// </summary>
		public virtual List<PointF> ObliczWspSpocznika(Rectangle c, Graphics g, int indexSpocz)
		{
			List<PointF> retVal = new List<PointF>();

			int frame_width = c.Width - 2;
			int frame_height;
			if (TrybRysowania == enTrybRysowania.Print)
				frame_height = c.Height - 2;
			else
				frame_height = c.Height - this.PreviewFormToolbarHeight - 2;
			UstawUkladWspolrz(c, g);

			if (this.KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((float)frame_width, 0.0F);
				g.ScaleTransform(-1.0F, 1.0F);
			}

			float szer_plus_biegu = ((Bieg2D)this.Biegi[0]).Szerokosc;

			float szerokosc_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.Szerokosc;
			float szerPlus_stopnia = ((Bieg2D)this.Biegi[0]).Stopien.SzerokoscPlus;

			float szerokosc_wciecia_polPol = this.Policzki.PoliczkiCollection[1].Pokaz ? this.Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0F;
			float szerokosc_wciecia_polPl = this.Policzki.PoliczkiCollection[0].Pokaz ? this.Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0F;

			float szerokosc_spocznika = ((Spocznik2D)this.Spoczniki[indexSpocz]).Szerokosc;
			float szerokoscDodPrzed = ((Spocznik2D)this.Spoczniki[indexSpocz]).SzerDodatkowaPrzed;
			float szerokoscDodZa = ((Spocznik2D)this.Spoczniki[indexSpocz]).SzerDodatkowaZa;

			float S;

			SizeF[] ret_wym = GetDrawingSize_Spocznik(indexSpocz);

			float drawing_width = ret_wym[0].Width;
			float drawing_height = ret_wym[0].Height;

			// Scale 1 makes the offsets plain model units, and the origin still centres the
			// unscaled size in the pixel frame.
			S = 1.0F;

			//pkt określające bbox obszaru stopni i spocznika
			PointF[] pts = new PointF[6];

			// The points are pure arithmetic on the frame and the landing sizes, so the transform
			// set on g above does not change the returned values.
			PointF box_origin = new PointF((frame_width - drawing_width * S) / 2.0F, (frame_height - drawing_height * S) / 2.0F);

			pts[4].X = box_origin.X;
			pts[4].Y = box_origin.Y;

			pts[5].X = pts[4].X;
			pts[5].Y = pts[4].Y + (szer_plus_biegu * S) + (szerokosc_wciecia_polPl * S) + (szerokoscDodPrzed * S);

			pts[0].X = pts[5].X + szer_plus_biegu * S + szerokosc_wciecia_polPol * S + szerokosc_wciecia_polPl * S;
			pts[0].Y = pts[5].Y;

			pts[1].X = pts[0].X;
			pts[1].Y = pts[0].Y - szerokoscDodPrzed * S + szerokosc_wciecia_polPol * S;

			pts[2].X = pts[1].X + (szerokoscDodZa * S) + (szerPlus_stopnia * S) - (szerokosc_wciecia_polPol * S);
			pts[2].Y = pts[1].Y;

			pts[3].X = pts[2].X;

			pts[3].Y = pts[4].Y;

			// The transform is reset before returning, which leaves g with neither the pan nor the
			// mirror.
			g.ResetTransform();
			retVal.Clear();
			foreach (var pktSpocz in pts)
			{
				retVal.Add(pktSpocz);
			}

			return retVal;
		}
		/// <summary>
		/// Sets g to the pan-only base transform used by every drawing method here. It also records
		/// the Graphics, rectangle and saved states in gsOrigin, gsGraphics, gsRect and gsPanOrigin
		/// so repeated calls on the same target start from the same state.
		/// </summary>
		protected virtual void UstawUkladWspolrz(Rectangle c, Graphics g)
		{
			//resetowanie macierzy transformacji
			g.ResetTransform();

			// A new base state is captured only on the first call, or when the Graphics or
			// rectangle differs from the last call. Otherwise the earlier saved state is reused.
			if (this.gsOrigin == null || this.gsGraphics != g || this.gsRect != c)
			{
				this.gsOrigin = g.Save();
			}

			// Restoring returns g to the base state, and saving again right away provides a fresh
			// token for the next call.
			g.Restore(this.gsOrigin);
			this.gsOrigin = g.Save();
			this.gsGraphics = g;
			this.gsRect = c;

			// Preview mode shifts the drawing down by the toolbar height; this pairs with the
			// smaller frame_height computed by the callers.
			if (this.TrybRysowania == enTrybRysowania.Print)
				g.TranslateTransform(PanOrigin.X, PanOrigin.Y);
			else
				g.TranslateTransform(PanOrigin.X, PanOrigin.Y + this.PreviewFormToolbarHeight);

			// This saves the state after panning so it can be returned to later; the mirror added
			// by callers comes after this save.
			gsPanOrigin = g.Save();
		}

		/// <summary>
		/// Gets the stringer fragment's minimum bounding box size from RysujPoliczekWgMinBBox,
		/// called with false. It returns the size in the same [0] model size, [1] margin layout as
		/// the other size methods.
		/// </summary>
		protected SizeF[] GetDrawingSize_PoliczekOpt(Rectangle c, Graphics g, int indexFragmPol)
		{
			SizeF[] ret_wym = new SizeF[2];

			SizeF drawingSize_minBBox = RysujPoliczekWgMinBBox(c, g, indexFragmPol, false);

			float drawing_width = drawingSize_minBBox.Width;
			float drawing_height = drawingSize_minBBox.Height;

			// The margin here is 16 times baseDimLineOffset, smaller than the 18 used for treads
			// and landings.
			int box_width = 16 * baseDimLineOffset;
			int box_height = 16 * baseDimLineOffset;

			ret_wym[0] = new SizeF(drawing_width, drawing_height);
			ret_wym[1] = new SizeF(box_width, box_height);

			return ret_wym;
		}
	}
}
