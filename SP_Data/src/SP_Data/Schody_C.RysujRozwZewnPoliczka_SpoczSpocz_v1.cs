/*
 * Lays out a stair with two landings as three runs of steps, placed right to left from the
 * bottom-right corner of a box that is centred and scaled into the target rectangle. The running Y
 * value drops by one step height per step, and that value carries across all three runs. With
 * indexFragmPol equal to -1 the method draws treads, risers, the two stringer edge lines, dashed
 * marks at both landing midlines and dimension chains on g. Other values draw nothing and work at
 * scale 1; for 3, 4, 5 or 7 it copies the whole outline, or one piece cut at those midlines, into
 * the liPol* list fields, shifted to a local origin. m_KierunekBiegu is flipped for the whole call
 * and is put back before each return.
 */
using System;
using System.Drawing;
using GarbeLor;
using RaldeRio.Cad2d;
using System.Runtime.Serialization;
using System.Collections.Generic;


namespace SP_Data
{
	public partial class Schody_C : Schody2D,ISerializable 
	{
		/// <summary>
		/// c is the target area and g the surface. indexFragmPol is -1 for on-screen or print
		/// drawing; any other value only fills or transforms the liPol* lists. The size array from
		/// GetDrawingSize_RozwZewnPoliczka_SpoczSpocz is returned on every path, including the
		/// early exit.
		/// </summary>
		protected SizeF[] RysujRozwZewnPoliczka_SpoczSpocz_v1(Rectangle c,System.Drawing.Graphics g,Int32 indexFragmPol)
		{
			SizeF[] szs;
			RectangleF bb;

			Single bx,ca;

			c2dLine l1,l2;
			// The usable width and height are 2 px smaller than c. Outside print mode the preview
			// toolbar height is also taken off the height.
			Int32 w = c.Width-2;
			Int32 h;
			if (this.TrybRysowania == enTrybRysowania.Print)
				h = c.Height-2;
			else
				h= c.Height-this.PreviewFormToolbarHeight-2;

			this.UstawUkladWspolrz(c,g);
			// przełączam kierunek biegu na przeciwny, przy kierunku w dół odbijam rysunek
			enKierunekBiegu ekb = KierunekBiegu;
			// The run direction is flipped for the duration of this method and restored from ekb
			// before each return.
			if (ekb != enKierunekBiegu.Lewoskretne)
				m_KierunekBiegu = enKierunekBiegu.Lewoskretne;
			else
				m_KierunekBiegu = enKierunekBiegu.Prawoskretne;
			// After the flip, mirroring applies when the original direction was anything other
			// than Lewoskretne. Translating by w and then scaling X by -1 maps x to w - x, so the
			// right-to-left layout is drawn mirrored across the area.
			if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform((Single)w,0);
				g.ScaleTransform(-1,1);
			}

			// p selects the first stringer, and os and on select landings 0 and 1. Spoczniki must
			// therefore hold at least two entries. All step sizes are read from flight 0 only.
			Int32 p = 0;
			Int32 os = 0,    //indeks spocznika
                on = 1,
                 la = ((Spocznik2D)Spoczniki[os]).LiczbaStopniPrzed ,  // liczba stopni przed spocznikiem
                lz = ((Spocznik2D)Spoczniki[os]).LiczbaStopniZa   ,  // liczba stopni za spocznikiem  os
                 lzn = ((Spocznik2D)Spoczniki[on]).LiczbaStopniZa  ; // liczba stopni za spocznikiem  on

                Single sda = ((Spocznik2D)Spoczniki[os]).SzerDodatkowaPrzed, sdz = ((Spocznik2D)Spoczniki[os]).SzerDodatkowaZa,  // szerokość dodatkowa na podeście przed stopniami za nim os
                       sdan = ((Spocznik2D)Spoczniki[on]).SzerDodatkowaPrzed, sdzn = ((Spocznik2D)Spoczniki[on]).SzerDodatkowaZa, // szerokość dodatkowa na podeście przed stopniami za nim on
                       wy = this.Policzki.PoliczkiCollection[p].WystepDolny,   // występ dolny policzka
                       oso = this.Policzki.PoliczkiCollection[p].OdstepPionStopKrawGorna,   // odstęp stopnia na spocznika od krawędzi górnej stopnia
                       hs = ((Bieg2D)Biegi[0]).Stopien.Wysokosc,    // wysokość stopnia
                       ws = ((Bieg2D)Biegi[0]).Stopien.Szerokosc,    // szerokość stopnia
                       wpl = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus,   // szerokość plus stopnia
                       hp = this.Policzki.PoliczkiCollection[p].Wysokosc,    // wysokość policzka
                       oud = this.Policzki.PoliczkiCollection[p].Info_OdstUkosnyStopKrawDolna,   // odstęp ukośny krawedzi dolnej stopnia od krawędzi dolnej policzka
                       at = this.Policzki.PoliczkiCollection[p].Info_KatPoliczka,    // kąt nachylenia policzka
                       sbod;  // składowa pionowa odstępu ukośnego od stopnia
			// This is oud times sin(90 - at), which equals oud times cos(at). For example, oud =
			// 20 and at = 30 give 20 * 0.866 = 17.32.
			sbod = oud*(Single)Math.Sin((90-at)*(Math.PI/180));
			PointF tmp = new PointF();
			PointF tmp2 = new PointF();

			// tworzę linie
			 l2 = new c2dLine();
			 l1 = new c2dLine(); 

			Pen pdt = new Pen(Podglad.KolorUzytk.Stopnie);
			RectangleF bbs;
			cLiniaWymiarowa lw;

			RectangleF pst = new RectangleF();
			RectangleF pstp = new RectangleF();


			Boolean isPodstopnica = ((Bieg2D)Biegi[0]).Stopien.IsPodstopnica;

			bx = ca = 0;
			List<RectangleF> li_pol_st = new List<RectangleF>();
			List<RectangleF> li_pol_podst = new List<RectangleF>();
			// szs[0] is the model-unit size of the layout (w2, h2). szs[1] is a pixel margin that
			// is subtracted from the area before fitting.
			szs = this.GetDrawingSize_RozwZewnPoliczka_SpoczSpocz(os,on);
			Single w2 = szs[0].Width;
			Single h2 = szs[0].Height;
			Int32 fcx2 = (Int32)(szs[1].Width);
			Int32 fcy2 = (Int32)(szs[1].Height);
			// This is the fit-to-area scale for each axis, and the smaller one wins. For example,
			// w = 800, fcx2 = 100 and w2 = 3500 give 0.2, while h = 600, fcy2 = 100 and h2 = 2000
			// give 0.25, so ca = 0.2 before zoom.
			Single x1 = (w-fcx2)/w2;
			Single y1 = (h-fcy2)/h2;
			ca = x1 < y1 ? x1 : y1;
			ca *= (Single)this.ZoomFactor;
			// The zoomed scale is clamped to the range MIN_S to MAX_S.
			ca = ca < SP_Data.Schody_C.MIN_S ? SP_Data.Schody_C.MIN_S : ca;
			ca = ca > SP_Data.Schody_C.MAX_S ? SP_Data.Schody_C.MAX_S : ca;

			// When printing with a fixed scale, the fitted scale is replaced by WspSkalowania.
			if (this.TrybRysowania == enTrybRysowania.Print && UstawieniaWydruku.Wydruki[UstawieniaWydruku.SelIndex].TrybSkali == enTrybSkaliWydruku.Skala)
				ca = this.WspSkalowania;
			// The preview scale is recorded before fragment mode forces ca to 1. Fragment
			// coordinates therefore stay in model units while the preview keeps the real scale.
			Podglad.WspSkaliPodgladu = ca;
			if (indexFragmPol != -1)
				ca = 1f;

			PointF pts = new PointF();

			// Top-left corner of the centred box. With w = 800, w2 = 3500 and ca = 0.2, the box is
			// 700 px wide and pts.X = 50.
			pts.X = ((w-w2*ca)/2);
			pts.Y = ((h-h2*ca)/2);

			Podglad.ptBlockInsertionPoint.X = pts.X;
			Podglad.ptBlockInsertionPoint.Y = pts.Y;

			// If the scaled layout is no wider than the stringer thickness plus 5 units, the
			// direction is restored and the method returns. Nothing is drawn and no list is
			// touched.
			if ((w2*ca) <= ((this.Policzki.PoliczkiCollection[p].Grubosc)*ca+5*ca))
			{
				this.m_KierunekBiegu = ekb;
				return szs;
			}

			// The clip is the box grown by 1 px on each side, so strokes on the box edge still
			// show.
			bbs = new RectangleF(pts.X-1,pts.Y-1,(w2*ca)+2,(h2*ca)+2);//
			g.SetClip(bbs);
			// punkty  do wymiarowania
			PointF pt = new PointF();
			List<PointF> pts_l = new List<PointF>();
			// pts_l[0] is the bottom-right corner of the box. Runs are laid out leftward from it,
			// and it serves as the right and bottom reference in all later geometry.
			pt.X = pts.X+w2*ca;
			pt.Y = pts.Y+h2*ca;

			pts_l.Insert(0,pt);

			List<PointF> pts_1 = new List<PointF>();
            List<PointF> pts_2 = new List<PointF>();

			int i;

			// pierwszy spocznik przed biegiem
			bx = pts_l[0].Y-(Single)(oso*ca);
			// bx starts one oso above the box bottom. Each step moves it up by hs*ca, and the next
			// two loops keep using it, so step heights accumulate across all three runs.
			for (i=0;i<la;i++)
			{
				// kolejne stopnie
				pt = new PointF();
				// The step front moves left by one going (ws) per step, starting wy inside the
				// right edge. For example, with wy = 50, ws = 250 and ca = 0.2, step 2 sits at
				// corner.X - 10 - 100.
				pt.X = pts_l[0].X-(Single)(wy*ca)-(i*ws*ca);
				pt.Y=bx-(Single)(hs*ca);
				bx=pt.Y;
				pts_2.Add(pt);
				// The tread rectangle extends left of the step point by the going plus wpl. It
				// lies oso below the step point and is one tread thickness tall.
				pst.X = pt.X-(Single)(ws*ca)-(Single)(wpl*ca);
				pst.Y = pt.Y+(Single)(oso*ca);
				pst.Width = (Single)(ws*ca)+(Single)(wpl*ca);
				pst.Height = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca;
					
				// Every step except the last gets an ordinary tread. The last step's tread is
				// replaced by the landing rectangle below.
				if (i != la-1)
				{
					if (indexFragmPol == -1)
						g.DrawRectangle(pdt,pst.X,pst.Y,pst.Width,pst.Height);

					li_pol_st.Add(pst);

					pt = new PointF();
					pt.X = pst.X;
					// The bottom-left corner of the tread is dropped further by sbod. This point
					// feeds the lower dimension chain in pts_1.
					pt.Y = pst.Y+((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca+(Single)(sbod*ca);
                    pts_1.Add(pt);

				}

				// Because the branch above was skipped, pt still holds the step point here. The
				// landing's right edge is that point, and it reaches left over wpl, both extra
				// widths and two flight widths.
				if (i == la-1) // jest przedostatni na spoczniku
				{
					pstp.X = pt.X-(Single)(sda*ca)-2*(Single)(((Bieg2D)Biegi[0]).Szerokosc*ca)-(Single)(sdz*ca)-(Single)(wpl*ca);
					pstp.Y = pt.Y+(Single)(oso*ca);
					pstp.Width = (Single)(wpl*ca)+(Single)(sda*ca)+(Single)(sdz*ca)+2*(Single)(((Bieg2D)Biegi[0]).Szerokosc*ca);
					pstp.Height = (Single)(((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca);
					if (indexFragmPol == -1)
						g.DrawRectangle(pdt,pstp.X,pstp.Y,pstp.Width,pstp.Height);

					li_pol_st.Add(pstp);
					// pierwszy stopień w kolejnych spocznikach
					pt=new PointF();
					pt.X = pstp.X;
					pt.Y = pstp.Y+(Single)(((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca)+(Single)(sbod*ca);
                    pts_1.Add(pt);
				}
				// podstopnica
				if (isPodstopnica)
				{
					// The riser is moved so that its right side sits Nosek to the right of the
					// step point's X (pt.X - Nosek). It hangs below the tread and is one rise
					// minus tread thickness tall. It is also added under the last step, where the
					// landing replaces the tread.
					pst.X+=(Single)(ws*ca)+(Single)(((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus*ca)-(Single)(((Bieg2D)Biegi[0]).Stopien.Nosek*ca)-(Single)(((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy*ca);
					pst.Y+=(Single)(((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca);
					pst.Width = (Single)(((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy*ca);
					pst.Height = (Single)(((Bieg2D)Biegi[0]).Stopien.Wysokosc*ca)-(Single)(((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca);
					if (indexFragmPol == -1)
						g.DrawRectangle(pdt,pst.X,pst.Y,pst.Width,pst.Height);
					li_pol_podst.Add(pst);
				}
			}


			// pierwszy spocznik za biegiem

			List<PointF> pts_1p = new List<PointF>();
            List<PointF> pts_2p = new List<PointF>();

			PointF spocz1Pocz = new PointF();
			// spocz1Pocz is the right end of landing 0's double flight width, past the last step
			// of run one and sda. spocz1Kon lies two flight widths further left.
			spocz1Pocz.X = pts_l[0].X-(Single)(wy*ca)-(Single)((la-1)*ws*ca)-(Single)(sda*ca);
			spocz1Pocz.Y = pts_l[0].Y;

			PointF spocz1Kon = new PointF();
			spocz1Kon.X = spocz1Pocz.X-2*(Single)(((Bieg2D)Biegi[0]).Szerokosc*ca);
			spocz1Kon.Y = pts_l[0].Y;

			// The second run starts sdz left of spocz1Kon and continues bx from the first run.
			for (i=0;i<lz;i++)
			{
				// kolejne stopnie
				pt = new PointF();
				pt.X = spocz1Kon.X-(Single)(sdz*ca)-(Single)(i*ws*ca);
				pt.Y=bx-(Single)(hs*ca);
				bx=pt.Y;
				pts_2p.Add(pt);
				pst.X = pt.X-(Single)(ws*ca)-(Single)(wpl*ca);
				pst.Y = pt.Y+(Single)(oso*ca);
				pst.Width = (Single)(ws*ca)+(Single)(wpl*ca);
				pst.Height = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca;
							
				if (i != lz-1)
				{
					if (indexFragmPol == -1)
						g.DrawRectangle(pdt,pst.X,pst.Y,pst.Width,pst.Height);
					li_pol_st.Add(pst);

					pt = new PointF();
					pt.X = pst.X;
					pt.Y = pst.Y+(Single)(((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca)+(Single)(sbod*ca);
					pts_1p.Add(pt);
				}

				if (i == lz-1) // jest przedostatni na spoczniku
				{
					// This landing is built like the first but uses landing 1's extra widths, sdzn
					// and sdan.
					pstp.X = pt.X-(Single)(sdzn*ca)-2*(Single)(((Bieg2D)Biegi[0]).Szerokosc*ca)-(Single)(sdan*ca)-(Single)(wpl*ca);
					pstp.Y = pt.Y+(Single)(oso*ca);
					pstp.Width =  (Single)(wpl*ca)+(Single)(sdzn*ca)+(Single)(sdan*ca)+2*(Single)(((Bieg2D)Biegi[0]).Szerokosc*ca);
					pstp.Height = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca;
					if (indexFragmPol == -1)
						g.DrawRectangle(pdt,pstp.X,pstp.Y,pstp.Width,pstp.Height);
					li_pol_st.Add(pstp);


					// pierwszy stopień w kolejnych spocznikach
					pt=new PointF();
					pt.X = pstp.X;
					pt.Y = pstp.Y+(Single)(((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca)+(Single)(sbod*ca);
					pts_1p.Add(pt);

				}
				//podstopnica
				if (isPodstopnica)
				{
					pst.X+=ws*ca+((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus*ca-((Bieg2D)Biegi[0]).Stopien.Nosek*ca-((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy*ca;
					pst.Y+=((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca;
					pst.Width = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy*ca;
					pst.Height = ((Bieg2D)Biegi[0]).Stopien.Wysokosc*ca-((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca;
					if (indexFragmPol == -1)
						g.DrawRectangle(pdt,pst.X,pst.Y,pst.Width,pst.Height);
					li_pol_podst.Add(pst);
				}
			}
          

			// drugi etap
			List<PointF> pts_1pb = new List<PointF>();
            List<PointF> pts_2pb = new List<PointF>();

			PointF spocz2Pocz = new PointF();
			// The second landing is positioned the same way, counted from spocz1Kon across the
			// second run.
			spocz2Pocz.X = spocz1Kon.X-(Single)(sdz*ca)-(Single)((lz-1)*ws*ca)-(Single)(sdan*ca);
			spocz2Pocz.Y = pts_l[0].Y;

			PointF spocz2Kon = new PointF();
			spocz2Kon.X = spocz2Pocz.X-2*(Single)(((Bieg2D)Biegi[0]).Szerokosc*ca);
			spocz2Kon.Y = pts_l[0].Y;


			// The third run has no landing after it, so every step gets a drawn tread and a bottom
			// point.
			for (i=0;i<lzn;i++)
			{
				// kolejne stopnie
				pt = new PointF();
				pt.X = spocz2Kon.X-(Single)(sdzn*ca)-(Single)(i*ws*ca);
				pt.Y=bx-(Single)(hs*ca);
				bx=pt.Y;
				pts_2pb.Add(pt);
				pst.X = pt.X-(Single)(ws*ca)-(Single)(wpl*ca);
				pst.Y = pt.Y+(Single)(oso*ca);
				pst.Width = (Single)(ws*ca)+(Single)(wpl*ca);
				pst.Height = (Single)(((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca);

				if (indexFragmPol == -1)
					g.DrawRectangle(pdt,pst.X,pst.Y,pst.Width,pst.Height);
				li_pol_st.Add(pst);
				

				pt = new PointF();
				pt.X = pst.X;
				pt.Y = pst.Y+(Single)(((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca)+(Single)(sbod*ca);
				pts_1pb.Add(pt);
                            
				//podstopnica
				if (isPodstopnica)
				{
					pst.X+=ws*ca+((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus*ca-((Bieg2D)Biegi[0]).Stopien.Nosek*ca-((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy*ca;
					pst.Y+=((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca;
					pst.Width = ((Bieg2D)Biegi[0]).Stopien.GruboscPodstopnicy*ca;
					pst.Height = ((Bieg2D)Biegi[0]).Stopien.Wysokosc*ca-((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca;
					if (indexFragmPol == -1)
						g.DrawRectangle(pdt,pst.X,pst.Y,pst.Width,pst.Height);
					li_pol_podst.Add(pst);
				}

			}


			//pionowa
			if (indexFragmPol == -1)
				g.DrawLine(pdt,new PointF(pts.X,pts.Y+(Single)(oso*ca)),new PointF(pts.X,pts.Y+(Single)(oso*ca)+(Single)(((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy*ca) ));

			// -- generuje listę punktów dla  DimLiniowa ----------

			List<PointF> ptsls = new List<PointF>();
			// The upper dimension points are all step points of the three runs in order, ending
			// with the box's top-left corner. Consecutive pairs become dimensions.
			foreach (PointF tmpp in pts_2)
				ptsls.Add(tmpp);
			foreach (PointF tmpp in pts_2p)
				ptsls.Add(tmpp);
			foreach (PointF tmpp in pts_2pb)
				ptsls.Add(tmpp);
			ptsls.Add(pts);

			// zapamiętuję punkty wymiaru do wymiarowania
			{
				List<PointF> ptsld = new List<PointF>();
				foreach (PointF tmpp in pts_1)
					ptsld.Add(tmpp);
				foreach (PointF tmpp in pts_1p)
					ptsld.Add(tmpp);
				foreach (PointF tmpp in pts_1pb)
					ptsld.Add(tmpp);

				// If the last lower point lies left of the box, it is replaced by a point on the
				// left edge at the height of the second-last point. This needs at least two lower
				// points.
				tmp = ptsld[ptsld.Count-1];
				if (Math.Round(tmp.X,1) < Math.Round(pts.X,1))
				{
					tmp2=new PointF();
					tmp2.X = pts.X;
					tmp = ptsld[ptsld.Count-2];
					tmp2.Y = tmp.Y;
					ptsld.RemoveAt(ptsld.Count-1);
					ptsld.Add( tmp2);
				}

				#region Tworzenie listy konturu łamanej zewnętrznej
				// minPt and maxPt are set to the box's top-left and bottom-right corners.
				minPt = pts;
				maxPt = pts_l[0];

				List<PointF> kontZew = new List<PointF>();
				List<PointF> kontWew = new List<PointF>();
				{
					List<PointF> ptsOfLn;
					ptsOfLn = new List<PointF>();

					// Each run contributes its first step point, and also its last when it has two
					// or more steps. Joining these points gives one line per run, plus lines
					// between runs.
					if (la > 0)
						ptsOfLn.Add(pts_2[0]);
					if (la > 1)
						ptsOfLn.Add(pts_2[pts_2.Count-1]);
					if (lz > 0)
						ptsOfLn.Add(pts_2p[0]);
					if (lz > 1)
						ptsOfLn.Add(pts_2p[pts_2p.Count-1]);
					if (lzn > 0)
						ptsOfLn.Add(pts_2pb[0]);
					if (lzn > 1)
						ptsOfLn.Add(pts_2pb[pts_2pb.Count-1]);

					c2dLine l;

					List<c2dLine> ptsOfLn2 = new List<c2dLine>();
					List<c2dLine> c2dKon = new List<c2dLine>();
					c2dLine ptsOnLine2;
					c2dLine ptsOnLine = new c2dLine();
					c2dLine ptsOnLine3 = new c2dLine();
					// This is a horizontal reference line through the bottom-right corner. The +10
					// only sets its direction.
					ptsOnLine2 = new c2dLine(pts_l[0],new PointF(pts_l[0].X+10,pts_l[0].Y));
                    
					// Each step line gets two parallels at the stringer height hp*ca. The library
					// intersections of one parallel and of the step line with the reference line
					// decide which parallel joins the lower edge list.
					for (int j=1;j<ptsOfLn.Count;j++)
					{
						l = new c2dLine(ptsOfLn[j],ptsOfLn[j-1]);
						ptsOfLn2.Add(l);
						l.CreateParallelLines(hp*ca,ref ptsOnLine,ref ptsOnLine3);
						ptsOnLine.IntersectInvinit(ptsOnLine2,ref tmp,ref tmp2);
						l.IntersectInvinit(ptsOnLine2,ref tmp2,ref tmp);
						if (tmp.X <= tmp2.X)
							c2dKon.Add(ptsOnLine);
						else 
							c2dKon.Add(ptsOnLine3);
					}


					// Closing lines are added: the top edge through pts and the right edge through
					// the corner for the upper edge, and the left edge and bottom edge for the
					// lower one. This way both lists start and end on the box.
					l = new c2dLine(pts,new PointF(pts.X+10,pts.Y));
					ptsOfLn2.Add(l);
					l = new c2dLine(pts,new PointF(pts.X,pts.Y+10));
					c2dKon.Add(l);
					ptsOnLine2 = new c2dLine(pts_l[0],new PointF(pts_l[0].X,pts_l[0].Y+10));
					ptsOfLn2.Insert(0,ptsOnLine2);
					ptsOnLine2 = new c2dLine(new PointF(pts_l[0].X,pts_l[0].Y),new PointF(pts_l[0].X+10,pts_l[0].Y));
					c2dKon.Insert(0,ptsOnLine2);

					Single angn=1;
					Single ang1=0;
					Single ang2=0;
					Single angd=0;

					// Consecutive lines are intersected, and the crossing becomes an upper edge
					// vertex only when the call reports a crossing and the lines differ in angle.
					for (int j=1;j<ptsOfLn2.Count;j++)
					{
						if (ptsOfLn2[j].IntersectInvinit(ptsOfLn2[j-1],ref tmp,ref tmp2) != 0)
						{
							// Angles come from the atan of the slope. A vertical line divides by
							// zero in float arithmetic and yields plus or minus 90 degrees.
							ang1 = (Single)(180/(Math.PI))*(Single)(Math.Atan( (ptsOfLn2[j].EndPt.Y -ptsOfLn2[j].StartPt.Y)/(ptsOfLn2[j].EndPt.X-ptsOfLn2[j].StartPt.X)));
							ang2 = (Single)(180/(Math.PI))*(Single)(Math.Atan( (ptsOfLn2[j-1].EndPt.Y -ptsOfLn2[j-1].StartPt.Y)/(ptsOfLn2[j-1].EndPt.X-ptsOfLn2[j-1].StartPt.X)));
							angd = ang1 > ang2 ? ang1-ang2:ang2-ang1;
							// Turns of 1 degree or less are skipped. For example, 33.9 and 33.7
							// degrees give 0.2, so no vertex is added where the runs are nearly
							// collinear.
							if (angd > angn)
							{
								kontZew.Add(tmp);
							}
								
						}
					}


					// The same crossing and angle test builds the lower edge from the chosen
					// parallels.
					for (int j=1;j<c2dKon.Count;j++)
					{
						if (c2dKon[j].IntersectInvinit(c2dKon[j-1],ref tmp,ref tmp2) != 0)
						{
							ang1 = (Single)(180/(Math.PI))*(Single)(Math.Atan( (c2dKon[j].EndPt.Y -c2dKon[j].StartPt.Y)/(c2dKon[j].EndPt.X-c2dKon[j].StartPt.X)));
							ang2 = (Single)(180/(Math.PI))*(Single)(Math.Atan( (c2dKon[j-1].EndPt.Y -c2dKon[j-1].StartPt.Y)/(c2dKon[j-1].EndPt.X-c2dKon[j-1].StartPt.X)));
							angd = ang1 > ang2 ? ang1-ang2:ang2-ang1;
							if (angd > angn)
							{
								kontWew.Add(tmp);
							}
						}
					}
					// A lower edge end above the box top is pulled down to pts.Y, and a start
					// right of the box is pulled back to the right edge.
					if (kontWew[kontWew.Count-1].Y < pts.Y)
					{
						tmp = new PointF();
						tmp.X = kontWew[kontWew.Count-1].X;
						tmp.Y=pts.Y;
						kontWew[kontWew.Count-1] = tmp;
					}
					if (kontWew[0].X > pts_l[0].X)
					{

						tmp = new PointF();
						tmp.X = pts_l[0].X;
						tmp.Y = kontWew[0].Y;
						kontWew[0] = tmp;
					}
					RepairPtsList(kontZew);
					RepairPtsList(kontWew);
				}
				#endregion

				#region Do wymiarowania - ostateczne przygotowanie
                // Fragment mode uses the X positions of the two landing midlines, each one flight
                // width left of the landing's right end, as cut lines.
                if (indexFragmPol != -1)
                {
                    var vpp = spocz1Pocz.X - ((Bieg2D)Biegi[0]).Szerokosc * ca;
                    var vpa = pts_l[0].Y;

                    var vapBot = new PointF(vpp, vpa);

                    vpp = spocz2Pocz.X - ((Bieg2D)Biegi[0]).Szerokosc * ca;
                    vpa = pts_l[0].Y;

                    var vapBot1 = new PointF(vpp, vpa);
  
                    // For values below 6, each edge gets an extra vertex where it crosses each cut
                    // line. This lets the pieces below end exactly on the cuts; value 7 keeps the
                    // edges without them.
                    if (indexFragmPol < 6)
                    {
                        Int32 idx = -1;
                        for (Int32 j = 1; j < kontZew.Count; j++)
                        {
                          
                            // The first vertex left of the cut marks the crossing segment. The
                            // vertical line's intersection with it is inserted before that vertex,
                            // and nothing is inserted if no vertex lies left of the cut.
                            if (kontZew[j].X <vapBot.X)
                            {
                                l1 = new c2dLine(kontZew[j], kontZew[j - 1]);
                                l2 = new c2dLine(vapBot, new PointF(vapBot.X,vapBot.Y+10));
                                l1.IntersectInvinit(l2, ref tmp, ref tmp2);
                                idx = j;
                                break;
                            }
                        }
                        if (idx != -1)
                            kontZew.Insert(idx, tmp);
                        

                        idx = -1;
                        for (Int32 j = 1; j < kontZew.Count; j++)
                        {

                            if (kontZew[j].X < vapBot1.X)
                            {
                                l1 = new c2dLine(kontZew[j], kontZew[j - 1]);
                                l2 = new c2dLine(vapBot1, new PointF(vapBot1.X, vapBot1.Y + 10));
                                l1.IntersectInvinit(l2, ref tmp, ref tmp2);
                                idx = j;
                                break;
                            }
                        }
                        if (idx != -1)
                            kontZew.Insert(idx, tmp);

                        idx = -1;
                        for (Int32 j = 1; j < kontWew.Count; j++)
                        {

                            if (kontWew[j].X <vapBot.X)
                            {
                                l1 = new c2dLine(kontWew[j], kontWew[j - 1]);
                                l2 = new c2dLine(vapBot, new PointF(vapBot.X, vapBot.Y + 10));
                                l1.IntersectInvinit(l2, ref tmp, ref tmp2);
                                idx = j;
                                break;
                            }
                        }
                        // On the lower edge, the inserted point's Y is limited to at most the
                        // bottom Y, pts_l[0].Y.
                        tmp.Y = tmp.Y > pts_l[0].Y ? pts_l[0].Y : tmp.Y;
                        if (idx != -1)
                            kontWew.Insert(idx, tmp);

                        idx = -1;
                        for (Int32 j = 1; j < kontWew.Count; j++)
                        {

                            if (kontWew[j].X < vapBot1.X)
                            {
                                l1 = new c2dLine(kontWew[j], kontWew[j - 1]);
                                l2 = new c2dLine(vapBot1, new PointF(vapBot1.X, vapBot1.Y + 10));
                                l1.IntersectInvinit(l2, ref tmp, ref tmp2);
                                idx = j;
                                break;
                            }
                        }
                        tmp.Y = tmp.Y > pts_l[0].Y ? pts_l[0].Y : tmp.Y;
                        if (idx != -1)
                            kontWew.Insert(idx, tmp);
                    }


                    //------------ litów -------

					switch (indexFragmPol)
					{
					// Value 7 copies every list, including both cut points and both dimension
					// point chains.
					case 7:
						liPolKrawGorna.Clear();
						foreach (PointF ptC in kontZew)
							liPolKrawGorna.Add(ptC);
						liPolKrawDolna.Clear();
						foreach (PointF ptC in kontWew)
							liPolKrawDolna.Add(ptC);
						liPolStopnie.Clear();
						foreach (RectangleF ptC in li_pol_st)
							liPolStopnie.Add(ptC);
						liPolPodstopnie.Clear();
						foreach (RectangleF ptC in li_pol_podst)
							liPolPodstopnie.Add(ptC);
                        liPol_KrawPionowa.Clear();
                        liPol_KrawPionowa.Add(vapBot);
                        liPol_KrawPionowa.Add(vapBot1);
						liPol_DimPtsGorne.Clear();
						foreach (PointF ptC in ptsls)
							liPol_DimPtsGorne.Add(ptC);
						liPol_DimPtsDolne.Clear();
						foreach (PointF ptC in ptsld)
							liPol_DimPtsDolne.Add(ptC);
						break;
					// Value 3 keeps the part right of the first cut. A tread or riser is kept if
					// its left or right side lies right of the cut.
					case 3:
						liPolKrawGorna.Clear();
						foreach (PointF ptC in kontZew)
						{
							if (ptC.X >= vapBot.X)
								liPolKrawGorna.Add(ptC);
						}
						liPolKrawDolna.Clear();
						foreach (PointF ptC in kontWew)
						{
							if (ptC.X >= vapBot.X)
								liPolKrawDolna.Add(ptC);
						}
									
						liPolStopnie.Clear();
						foreach (RectangleF ptC in li_pol_st)
						{
							if (ptC.X >= vapBot.X || (ptC.X+ptC.Width) > vapBot.X)
								liPolStopnie.Add(ptC);
						}
						liPolPodstopnie.Clear();
						foreach (RectangleF ptC in li_pol_podst)
						{
							if (ptC.X >= vapBot.X || (ptC.X+ptC.Width) > vapBot.X)
								liPolPodstopnie.Add(ptC);
						}
						break;
					// Value 4 keeps the part between the two cuts, and then prepends a point one
					// stringer thickness to the right of the first kept point.
					case 4:
						liPolKrawGorna.Clear();
						foreach (PointF ptC in kontZew)
						{
							if (ptC.X >= vapBot1.X && ptC.X <= vapBot.X)
								liPolKrawGorna.Add(ptC);
						}
						// This prepend needs at least one edge point between the cuts, otherwise
						// index 0 does not exist.
						pt = new PointF(liPolKrawGorna[0].X+this.Policzki.PoliczkiCollection[p].Grubosc,liPolKrawGorna[0].Y);
						liPolKrawGorna.Insert(0,pt);


						liPolKrawDolna.Clear();
						foreach (PointF ptC in kontWew)
						{
							if (ptC.X >= vapBot1.X && ptC.X <= vapBot.X)
								liPolKrawDolna.Add(ptC);
						}
						pt = new PointF(liPolKrawDolna[0].X+this.Policzki.PoliczkiCollection[p].Grubosc,liPolKrawDolna[0].Y);
						liPolKrawDolna.Insert(0,pt);
									
						liPolStopnie.Clear();
						foreach (RectangleF ptC in li_pol_st)
						{
							if (ptC.X >= vapBot1.X && ptC.X < vapBot.X || (ptC.X+ptC.Width) > vapBot1.X && (ptC.X+ptC.Width) <=vapBot.X )
								liPolStopnie.Add(ptC);
						}
						liPolPodstopnie.Clear();
						foreach (RectangleF ptC in li_pol_podst)
						{
							if (ptC.X >= vapBot1.X && ptC.X < vapBot.X || (ptC.X+ptC.Width) > vapBot1.X && (ptC.X+ptC.Width) <=vapBot.X )
								liPolPodstopnie.Add(ptC);
						}
						break;
					// Value 5 keeps the part left of the second cut and prepends the same
					// thickness offset point.
					case 5:
						liPolKrawGorna.Clear();
						foreach (PointF ptC in kontZew)
						{
							if (ptC.X <= vapBot1.X)
								liPolKrawGorna.Add(ptC);
						}
						pt = new PointF(liPolKrawGorna[0].X+this.Policzki.PoliczkiCollection[p].Grubosc,liPolKrawGorna[0].Y);
						liPolKrawGorna.Insert(0,pt);


						liPolKrawDolna.Clear();
						foreach (PointF ptC in kontWew)
						{
							if (ptC.X <= vapBot1.X )
								liPolKrawDolna.Add(ptC);
						}
						pt = new PointF(liPolKrawDolna[0].X+this.Policzki.PoliczkiCollection[p].Grubosc,liPolKrawDolna[0].Y);
						liPolKrawDolna.Insert(0,pt);
									
						liPolStopnie.Clear();
						foreach (RectangleF ptC in li_pol_st)
						{
							if (ptC.X < vapBot1.X || (ptC.X+ptC.Width) <=vapBot1.X )
								liPolStopnie.Add(ptC);
						}
						liPolPodstopnie.Clear();
						foreach (RectangleF ptC in li_pol_podst)
						{
							if (ptC.X < vapBot1.X || (ptC.X+ptC.Width) <= vapBot1.X)
								liPolPodstopnie.Add(ptC);
						}
						break;
			}

					// sprawdzam kolejność
					List<Int32> indexDoUsuniecia = new List<int>();
					// Repeated adjacent points are collected first and then removed from the
					// highest index down, so earlier indexes stay valid.
					for (Int32 j=1;j<liPolKrawGorna.Count;j++)
						if (liPolKrawGorna[j].Equals(liPolKrawGorna[j-1]))
							indexDoUsuniecia.Add(j);

					for (Int32 j=indexDoUsuniecia.Count-1;j>=0;j--)
						liPolKrawGorna.RemoveAt(indexDoUsuniecia[j]);

					indexDoUsuniecia = new List<int>();
					for (Int32 j=1;j<liPolKrawDolna.Count;j++)
						if (liPolKrawDolna[j].Equals(liPolKrawDolna[j-1]))
							indexDoUsuniecia.Add(j);
					for (Int32 j=indexDoUsuniecia.Count-1;j>=0;j--)
						liPolKrawDolna.RemoveAt(indexDoUsuniecia[j]);
                    // The origin is the box's top-left corner for 5 and 7, and otherwise the last
                    // upper edge point. Every stored coordinate is shifted by it and divided by
                    // ca, which is 1 in this branch.
                    tmp = PointF.Empty;
                    bb = RectangleF.Empty;
                    if (indexFragmPol == 5 || indexFragmPol == 7 )
                        tmp = new PointF(pts.X, pts.Y);
                    else
                        tmp = new PointF(liPolKrawGorna[liPolKrawGorna.Count - 1].X, liPolKrawGorna[liPolKrawGorna.Count - 1].Y);

                    for (var j = 0; j < liPolKrawGorna.Count; j++)
                    {
                        pt = new PointF();
                        pt.X = liPolKrawGorna[j].X-tmp.X;
                        pt.X /= ca;
                        pt.Y = liPolKrawGorna[j].Y-tmp.Y;
                        pt.Y /= ca;
                        liPolKrawGorna[j] = pt;
                    }
                    for (var j = 0; j < liPolKrawDolna.Count; j++)
                    {
                        pt = new PointF();
                        pt.X = liPolKrawDolna[j].X-tmp.X;
                        pt.X /= ca;
                        pt.Y = liPolKrawDolna[j].Y-tmp.Y;
                        pt.Y /= ca;
                        liPolKrawDolna[j] = pt;
                    }
                    for (var j = 0; j < liPolStopnie.Count; j++)
                    {
                        bb = new RectangleF();
                        bb.X = liPolStopnie[j].X-tmp.X;
                        bb.X /= ca;
                        bb.Y = liPolStopnie[j].Y-tmp.Y;
                        bb.Y /= ca;
                        bb.Width = liPolStopnie[j].Width / ca;
                        bb.Height = liPolStopnie[j].Height / ca;
                        liPolStopnie[j] = bb ;
                    }
                    for (var j = 0; j < liPolPodstopnie.Count; j++)
                    {
                        bb = new RectangleF();
                        bb.X = liPolPodstopnie[j].X - tmp.X;
                        bb.X /= ca;
                        bb.Y = liPolPodstopnie[j].Y - tmp.Y;
                        bb.Y /= ca;
                        bb.Width = liPolPodstopnie[j].Width / ca;
                        bb.Height = liPolPodstopnie[j].Height / ca;
                        liPolPodstopnie[j] = bb  ;
                    }
                    // The cut and dimension lists are shifted only when this call refilled
                    // them, which is case 7.
                    if (indexFragmPol == 7)
                    {
                        for (var j = 0; j < liPol_KrawPionowa.Count; j++)
                        {
                            pt = new PointF();
                            pt.X = liPol_KrawPionowa[j].X-tmp.X;
                            pt.X /= ca;
                            pt.Y = liPol_KrawPionowa[j].Y-tmp.Y;
                            pt.Y /= ca;

                            liPol_KrawPionowa[j] = pt;
                        }
                        for (var j = 0; j < liPol_DimPtsGorne.Count; j++)
                        {
                            pt = new PointF();
                            pt.X = liPol_DimPtsGorne[j].X-tmp.X;
                            pt.X /= ca;
                            pt.Y = liPol_DimPtsGorne[j].Y - tmp.Y;
                            pt.Y /= ca;


                            liPol_DimPtsGorne[j] = pt;
                        }
                        for (var j = 0; j < liPol_DimPtsDolne.Count; j++)
                        {
                            pt = new PointF();
                            pt.X = liPol_DimPtsDolne[j].X - tmp.X;
                            pt.X /= ca;
                            pt.Y = liPol_DimPtsDolne[j].Y - tmp.Y;
                            pt.Y /= ca;

                            liPol_DimPtsDolne[j] = pt;
                        }
                    }
                }

                #endregion
				
				// szczegoly wymiarowania wewnatrz pola
				// rysowanie wymiarów
				if (indexFragmPol == -1)
				{
					bbs = new RectangleF(pts.X,pts.Y,w2*ca,h2*ca);//
					// The coordinate setup and mirroring from the start are applied again before
					// the dimensions and edges are drawn.
					this.UstawUkladWspolrz(c,g);
					if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
					{
						g.TranslateTransform((Single)w,0);
						g.ScaleTransform(-1,1);
					}
					Int32 t;
					// The dimension tool shares g, the current direction and scale ca. The decimal
					// setting is 1 for the per-step chains and is raised to 2 before the overall
					// dimensions.
					lw = new cLiniaWymiarowa(g,KierunekBiegu,TypSchodow);
					lw.IloscMiejscPoPrzecinku = 2;
					lw.s = ca;
					lw.PominPionowe = false;
					lw.PominPoziome = false;
					lw.IloscMiejscPoPrzecinku = 1;
					// Upper dimensions run between consecutive step points, and lower ones between
					// consecutive tread-bottom points. Each is placed by the bounding box of its
					// pair.
					for (t=1;t<ptsls.Count;t++)
					{
						bbs = new RectangleF(ptsls[t].X,ptsls[t].Y,Math.Abs(ptsls[t-1].X-ptsls[t].X),Math.Abs(ptsls[t-1].Y-ptsls[t].Y));
						lw.RysujWgBBox2(ptsls[t],ptsls[t-1],ca,bbs,cLiniaWymiarowa.enKrawedzRysunku.gorna,0);
					}
					for (t=1;t<ptsld.Count;t++)
					{
						bbs = new RectangleF(ptsld[t].X,ptsld[t].Y,Math.Abs(ptsld[t-1].X-ptsld[t].X),Math.Abs(ptsld[t-1].Y-ptsld[t].Y));
						lw.RysujWgBBox2(ptsld[t],ptsld[t-1],ca,bbs,cLiniaWymiarowa.enKrawedzRysunku.dolna,0);
					}
					bbs = new RectangleF(pts.X,pts.Y,w2*ca,h2*ca);
					lw.IloscMiejscPoPrzecinku = 2;
					// The bottom chain runs from the last lower point to the second landing
					// midline, then to the first midline, then to the corner. It is followed by
					// the overall bottom length (last argument 1) and the left-side dimension
					// between the box corners.
					lw.RysujWgBBox2(ptsld[ptsld.Count-1],new PointF(spocz2Pocz.X-((Bieg2D)Biegi[0]).Szerokosc*ca,spocz2Pocz.Y),ca,bbs,cLiniaWymiarowa.enKrawedzRysunku.dolna,0);
					lw.RysujWgBBox2(new PointF(spocz2Pocz.X-((Bieg2D)Biegi[0]).Szerokosc*ca,spocz2Pocz.Y),new PointF(spocz1Pocz.X-((Bieg2D)Biegi[0]).Szerokosc*ca,spocz1Pocz.Y),ca,bbs,cLiniaWymiarowa.enKrawedzRysunku.dolna,0);
					lw.RysujWgBBox2(new PointF(spocz1Pocz.X-((Bieg2D)Biegi[0]).Szerokosc*ca,spocz1Pocz.Y),pts_l[0],ca,bbs,cLiniaWymiarowa.enKrawedzRysunku.dolna,0);
					lw.RysujWgBBox2(ptsld[ptsld.Count-1],pts_l[0],ca,bbs,cLiniaWymiarowa.enKrawedzRysunku.dolna,1);
					lw.RysujWgBBox2(pts_l[0],new PointF(pts.X,pts.Y),ca,bbs,cLiniaWymiarowa.enKrawedzRysunku.lewa,0);

					// Depending on TrybRysKrawPoliczkow, the edges are drawn as curves with their
					// own tensions or as straight polylines. A curve needs at least two points.
					if (this.TrybRysKrawPoliczkow == enTrybRysowaniaKrawPoliczkow.Krzywoliniowo)
					{
						if (kontZew.Count > 1)
							g.DrawCurve(pdt,kontZew.ToArray(),CurveTension_KrawGornaPol);
						if (kontWew.Count > 1)
							g.DrawCurve(pdt,kontWew.ToArray(),CurveTension_KrawDolnaPol);
					}
					else
					{
						for (Int32 j=0;j<kontZew.Count-1;j++)
							g.DrawLine(pdt,kontZew[j],kontZew[j+1]);
						for (Int32 j=0;j<kontWew.Count-1;j++)
							g.DrawLine(pdt,kontWew[j],kontWew[j+1]);
					}
					// These lines close the outline, joining both edges to the bottom-right corner
					// and to the top-left corner.
					g.DrawLine(pdt,pts_l[0],kontWew[0]);
					g.DrawLine(pdt,pts_l[0],kontZew[0]);
					g.DrawLine(pdt,pts,kontZew[kontZew.Count-1]);
					g.DrawLine(pdt,pts,kontWew[kontWew.Count-1]);
					Pen pent = new Pen(Podglad.KolorUzytk.Stopnie);
					// The dash pattern is 4 on and 4 off, in pen widths.
					Single[] dt = new Single[]{4,4};
					pent.DashPattern = dt;
					// The dashed verticals mark the two landing midlines, at the same X positions
					// that fragment mode uses as cut lines.
					g.DrawLine(pent,new PointF(spocz1Pocz.X-((Bieg2D)Biegi[0]).Szerokosc*ca,pts_l[0].Y),new PointF(spocz1Pocz.X-((Bieg2D)Biegi[0]).Szerokosc*ca,pts.Y) );
					g.DrawLine(pent,new PointF(spocz2Pocz.X-((Bieg2D)Biegi[0]).Szerokosc*ca,pts_l[0].Y),new PointF(spocz2Pocz.X-((Bieg2D)Biegi[0]).Szerokosc*ca,pts.Y) );
				}
				// The saved direction is restored so that later calls see the value the caller
				// set.
				this.m_KierunekBiegu = ekb;
			}
			// This return is reached in both drawing mode and fragment mode, always with the
			// unscaled size data.
			return szs;
		}
	}

}
