/*
 * Builds the plan-view corners of each step of a stair laid out around a common centre, each step
 * stored as a four-corner StopienInfo. ObliczWspStopni places one radial line per step at even
 * angular spacing. It then closes each step with the next step's line and fills StopnieInfo.
 * ObliczWspFullStopni takes such a list and, for each step, moves the corners onto circles widened
 * or narrowed by the stringer settings, with the leading edge shifted sideways; it fills
 * FullStopnieInfo and returns a copy of it. Both methods work out the step count and angles from
 * the same properties, so index i matches in both only while those stay unchanged between the
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using RaldeRio.Cad2d;
using GarbeLor;

namespace SP_Data
{
	public partial class Schody_O : Schody2D, ISerializable
	{
		/// <summary>
		/// Fills StopnieInfo from scratch: a first pass places each step's start corners on the
		/// inner and outer radius, and a second pass copies the following step's corners in as each
		/// step's end corners.
		/// </summary>
		protected void ObliczWspStopni(){
		//Calculate lines of stairs

			StopnieInfo.Clear();		
		
			float int_r = PromienWewn;
			float ext_r = PromienZewn;
			float katSchodow = KatSchodow;
			float katStopnia = KatStopnia;

			float katStartowy = 0;
			int liczbaStopni;
			
			// Only the first flight in Biegi is read; when OstStopienNaWysKond is set, one extra
			// step is laid out.
			if(Biegi[0].OstStopienNaWysKond)
				liczbaStopni = Biegi[0].LiczbaStopni + 1;
			else	
				liczbaStopni = Biegi[0].LiczbaStopni;	
		
			int numer_stopnia=0;
			// Start angle leaves equal gaps before 0 and after 360; e.g. KatSchodow 270 gives 45,
			// and with KatStopnia 30 the steps start at 45, 75, 105 and so on.
			katStartowy = (360 - katSchodow) / 2;
		
			for(int i=0; i<liczbaStopni; i++)
			{
				// The first step stays at the start angle; each later one advances by one step
				// angle.
				if(i!=0)
					katStartowy += katStopnia;
			
				numer_stopnia++;
							
				#region Lines
				// Corner 0 lies on the inner radius and corner 3 on the outer radius, both on this
				// step's start line; corners 1 and 2 are only placeholders here.
				StopienInfo stopien = new StopienInfo(numer_stopnia, 4);
			
				// All four quadrant branches give the same point (-r·sin a, -r·cos a): angle 0
				// maps to (0,-r), 90 to (-r,0), 180 to (0,r); e.g. a = 45 and int_r = 20 give
				// (-14.14, -14.14). An angle above 360 matches no branch, so that step keeps
				// whatever coordinates the constructor gave.
				if((katStartowy < 90))
				{				
					stopien.Wspolrzedne[0].X = -int_r * Math.Sin((katStartowy) * Math.PI / 180);			
					stopien.Wspolrzedne[0].Y = -int_r * Math.Cos((katStartowy) * Math.PI / 180);
					
					// Overwritten in the second pass, except on the last step.
					stopien.Wspolrzedne[1].X = 0;
					stopien.Wspolrzedne[1].Y = 0;
					
					stopien.Wspolrzedne[2].X = 0;
					stopien.Wspolrzedne[2].Y = 0;
									
					stopien.Wspolrzedne[3].X = -ext_r * Math.Sin((katStartowy) * Math.PI / 180);			
					stopien.Wspolrzedne[3].Y = -ext_r * Math.Cos((katStartowy) * Math.PI / 180);
				}
				else if((katStartowy >= 90) && (katStartowy < 180))
				{							
					stopien.Wspolrzedne[0].X = -int_r * Math.Cos((katStartowy - 90) * Math.PI / 180);			
					stopien.Wspolrzedne[0].Y = int_r * Math.Sin((katStartowy - 90) * Math.PI / 180);
					
					stopien.Wspolrzedne[1].X = 0;
					stopien.Wspolrzedne[1].Y = 0;
					
					stopien.Wspolrzedne[2].X = 0;
					stopien.Wspolrzedne[2].Y = 0;
									
					stopien.Wspolrzedne[3].X = -ext_r * Math.Cos((katStartowy - 90) * Math.PI / 180);			
					stopien.Wspolrzedne[3].Y = ext_r * Math.Sin((katStartowy - 90) * Math.PI / 180);
				}
				else if((katStartowy >= 180) && (katStartowy < 270))
				{
					stopien.Wspolrzedne[0].X = int_r * Math.Sin((katStartowy - 180) * Math.PI / 180);			
					stopien.Wspolrzedne[0].Y = int_r * Math.Cos((katStartowy - 180) * Math.PI / 180);
					
					stopien.Wspolrzedne[1].X = 0;
					stopien.Wspolrzedne[1].Y = 0;
					
					stopien.Wspolrzedne[2].X = 0;
					stopien.Wspolrzedne[2].Y = 0;
									
					stopien.Wspolrzedne[3].X = ext_r * Math.Sin((katStartowy - 180) * Math.PI / 180);			
					stopien.Wspolrzedne[3].Y = ext_r * Math.Cos((katStartowy - 180) * Math.PI / 180);			
				}
				else if((katStartowy >= 270) && (katStartowy <= 360))
				{
					stopien.Wspolrzedne[0].X = int_r * Math.Cos((katStartowy - 270) * Math.PI / 180);			
					stopien.Wspolrzedne[0].Y = -int_r * Math.Sin((katStartowy - 270) * Math.PI / 180);
					
					stopien.Wspolrzedne[1].X = 0;
					stopien.Wspolrzedne[1].Y = 0;
					
					stopien.Wspolrzedne[2].X = 0;
					stopien.Wspolrzedne[2].Y = 0;
									
					stopien.Wspolrzedne[3].X = ext_r * Math.Cos((katStartowy - 270) * Math.PI / 180);			
					stopien.Wspolrzedne[3].Y = -ext_r * Math.Sin((katStartowy - 270) * Math.PI / 180);			
				}
				#endregion

				// Order in StopnieInfo is the order of rising angle, which the second pass relies
				// on to find each step's neighbour.
				StopnieInfo.Add(stopien);
			}

			//Bez prostego zakończenia stopni
			#region Lines without simple ending of steps
			for(int i = 0; i < (StopnieInfo.Count - 1); i++)
			{
				// Corners 1 (inner) and 2 (outer) come from the next step's corners 0 and 3, so a
				// step runs from its own start line to the next one's. The last entry has no
				// successor: its corners 1 and 2 stay at (0,0), and ObliczDlugBokow is not called
				// for it.
				StopnieInfo[i].Wspolrzedne[1].X = StopnieInfo[i + 1].Wspolrzedne[0].X;
				StopnieInfo[i].Wspolrzedne[1].Y = StopnieInfo[i + 1].Wspolrzedne[0].Y;
			
				StopnieInfo[i].Wspolrzedne[2].X = StopnieInfo[i + 1].Wspolrzedne[3].X;
				StopnieInfo[i].Wspolrzedne[2].Y = StopnieInfo[i + 1].Wspolrzedne[3].Y;
				
				// Called only after corners 1 and 2 are set, as they depend on the following step.
				StopnieInfo[i].ObliczDlugBokow(katStopnia, int_r, ext_r);
			}
			#endregion
		}

		/// <summary>
		/// Builds FullStopnieInfo from liWspStopni, which is indexed from 0 up to the step count
		/// minus one and so must hold at least that many entries; the input entries are only read,
		/// and each result is a new StopienInfo.
		/// </summary>
		protected List<StopienInfo> ObliczWspFullStopni(List<StopienInfo>liWspStopni)
		{
			FullStopnieInfo.Clear();
			float int_r = PromienWewn;
			float ext_r = PromienZewn;
			float katSchodow = KatSchodow;
			float katStopnia = KatStopnia;
					
			float katStartowy = 0;
			int liczbaStopni;
			
			// Same step count as in ObliczWspStopni, so index i refers to the same step in both
			// lists.
			if(Biegi[0].OstStopienNaWysKond)
				liczbaStopni = Biegi[0].LiczbaStopni + 1;
			else	
				liczbaStopni = Biegi[0].LiczbaStopni;	
		
			int numer_stopnia=0;

			// Entries 0 and 1 are read, so the collection needs at least two.
			List<Policzek2D> limP = Policzki.PoliczkiCollection;

			float extWcPol = 0; 
			float intWcPol = 0;
			
			// The value from entry 1 shrinks the inner circle and the one from entry 0 widens the
			// outer circle; a hidden entry contributes 0, leaving that radius unchanged.
			if(limP[1].Pokaz)
				extWcPol = limP[1].WciecieNaStopnice;
					
			if(limP[0].Pokaz)
				intWcPol = limP[0].WciecieNaStopnice;						

			// Sideways shift applied to the leading edge of every step before the second-last.
			float szStPlus = Biegi[0].Stopien.SzerokoscPlus;
			
			c2dLine linePxL = new c2dLine();
			c2dLine linePxR = new c2dLine();
			
			System.Drawing.PointF ptFpa = new System.Drawing.PointF();
			System.Drawing.PointF ptFpb = new System.Drawing.PointF();
						
			c2dLine line = new c2dLine();
			c2dLine line2 = new c2dLine();
			c2dCircle circle = new c2dCircle();
			
			double dx1 = 0.0;
			double dy1 = 0.0;
			double LC1 = 0.0;
			double dx2 = 0.0;
			double dy2 = 0.0;
			double LC2 = 0.0;
			
			List<StopienInfo> liTest = new List<StopienInfo>();

			
			// Unlike ObliczWspStopni, the angle is advanced before the first step too, so step i
			// uses the angle of the line through its corners 1 and 2; e.g. start 45 and step 30
			// give 75 for step 0.
			katStartowy = (360 - katSchodow) / 2;
		
			for(int i=0; i<liczbaStopni; i++)
			{
				katStartowy += katStopnia;
				
				numer_stopnia++;
				
				#region Lines				
				// si supplies the reference corners; every nearest-point choice below is measured
				// against them.
				StopienInfo si = liWspStopni[i];//StopieniInfo z kolekcji niemodyfikowanej			
				StopienInfo stopien = new StopienInfo(numer_stopnia, 4);//Docelowa modyfikacja
				
				//Linia przechodząca przez Wsp1 i Wsp2
				line = new c2dLine(new System.Drawing.PointF((float)si.Wspolrzedne[1].X, (float)si.Wspolrzedne[1].Y), new System.Drawing.PointF((float)si.Wspolrzedne[2].X, (float)si.Wspolrzedne[2].Y));
		
				// szStPlus is never restored, so the second-last and the last step both get no
				// shift; with 9 steps, i = 7 and i = 8 are unshifted.
				if(i == liczbaStopni - 2){//za przedostatnim stopniem
					szStPlus = 0;
				}
				
				// Fills linePxL and linePxR, the two candidate shifted copies of the leading edge;
				// the branches below choose between them.
				line.CreateParallelLines(szStPlus, ref linePxL, ref linePxR);
		
				//W tym punkcie powinienem znaleźć punkt przecięcia linii z innymi
				line2 = new c2dLine(new System.Drawing.PointF((float)si.Wspolrzedne[2].X, (float)si.Wspolrzedne[2].Y), new System.Drawing.PointF((float)si.Wspolrzedne[2].X, (float)si.Wspolrzedne[2].Y + 10));

				// ptFpa becomes the point where linePxL meets a vertical through corner 2. Its Y
				// tells whether linePxL runs above or below that corner. Only the two sloped-edge
				// branches use it; the vertical-edge branches overwrite ptFpa first.
				linePxL.IntersectInvinit(line2, ref ptFpa, ref ptFpb);
		
				//Koło
				//Górna połowa
				if(katStartowy < 180)
				{
					// Below 180, the candidate crossing at or above corner 2 is taken; this branch
					// also catches an angle of exactly 0.
					if(ptFpa.Y >= (float)si.Wspolrzedne[2].Y)
						line  = linePxL;
					else
						line = linePxR;
				
					//Wyznaczam intercept do promienia wewnętrznego
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), int_r - extWcPol);
				
					// The line meets the circle at two points, returned in ptFpa and ptFpb; only
					// the one nearer the original corner is kept, which picks the crossing on this
					// step's side of the centre.
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					//Dla wewnętrznego promienia
					dx1 = si.Wspolrzedne[1].X - ptFpa.X;
					dy1 = si.Wspolrzedne[1].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[1].X - ptFpb.X;
					dy2 = si.Wspolrzedne[1].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					// On a tie, ptFpa wins.
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[1].X = ptFpa.X;
						stopien.Wspolrzedne[1].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[1].X = ptFpb.X;
						stopien.Wspolrzedne[1].Y = ptFpb.Y;
					}
				
					//Dla zewnętrznego promienia
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), ext_r + intWcPol);
				
					// Same choice for the outer circle, measured against corner 2.
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					dx1 = si.Wspolrzedne[2].X - ptFpa.X;
					dy1 = si.Wspolrzedne[2].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[2].X - ptFpb.X;
					dy2 = si.Wspolrzedne[2].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[2].X = ptFpa.X;
						stopien.Wspolrzedne[2].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[2].X = ptFpb.X;
						stopien.Wspolrzedne[2].Y = ptFpb.Y;
					}
				
					//Teraz przecięcie z pozostałymi liniami
					line = new c2dLine(new System.Drawing.PointF((float)si.Wspolrzedne[0].X, (float)si.Wspolrzedne[0].Y), new System.Drawing.PointF((float)si.Wspolrzedne[3].X, (float)si.Wspolrzedne[3].Y));
				
					// The start edge is the unshifted line through corners 0 and 3, so those
					// corners only move along it onto the adjusted circles.
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), int_r - extWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					//Dla wewnętrznego promienia
					dx1 = si.Wspolrzedne[0].X - ptFpa.X;
					dy1 = si.Wspolrzedne[0].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[0].X - ptFpb.X;
					dy2 = si.Wspolrzedne[0].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[0].X = ptFpa.X;
						stopien.Wspolrzedne[0].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[0].X = ptFpb.X;
						stopien.Wspolrzedne[0].Y = ptFpb.Y;
					}
				
					//Dla zewnętrznego promienia
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), ext_r + intWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					dx1 = si.Wspolrzedne[3].X - ptFpa.X;
					dy1 = si.Wspolrzedne[3].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[3].X - ptFpb.X;
					dy2 = si.Wspolrzedne[3].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[3].X = ptFpa.X;
						stopien.Wspolrzedne[3].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[3].X = ptFpb.X;
						stopien.Wspolrzedne[3].Y = ptFpb.Y;
					}				
				}
				else if((katStartowy > 180) && (katStartowy != 360))
				{
					// Mirror of the upper-half rule: above 180, linePxL is taken when it crosses
					// below corner 2.
					if(ptFpa.Y < (float)si.Wspolrzedne[2].Y)
						line  = linePxL;
					else
						line = linePxR;
				
					//Wyznaczam intercept do promienia wewnętrznego
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), int_r - extWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					//Dla wewnętrznego promienia
					dx1 = si.Wspolrzedne[1].X - ptFpa.X;
					dy1 = si.Wspolrzedne[1].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[1].X - ptFpb.X;
					dy2 = si.Wspolrzedne[1].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[1].X = ptFpa.X;
						stopien.Wspolrzedne[1].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[1].X = ptFpb.X;
						stopien.Wspolrzedne[1].Y = ptFpb.Y;
					}
					
					//Dla zewnętrznego promienia
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), ext_r + intWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				

					dx1 = si.Wspolrzedne[2].X - ptFpa.X;
					dy1 = si.Wspolrzedne[2].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[2].X - ptFpb.X;
					dy2 = si.Wspolrzedne[2].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[2].X = ptFpa.X;
						stopien.Wspolrzedne[2].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[2].X = ptFpb.X;
						stopien.Wspolrzedne[2].Y = ptFpb.Y;
					}

					//Teraz przecięcie z pozostałymi liniami
					line = new c2dLine(new System.Drawing.PointF((float)si.Wspolrzedne[0].X, (float)si.Wspolrzedne[0].Y), new System.Drawing.PointF((float)si.Wspolrzedne[3].X, (float)si.Wspolrzedne[3].Y));


					circle = new c2dCircle(new System.Drawing.PointF(0, 0), int_r - extWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);

					//Dla wewnętrznego promienia
					dx1 = si.Wspolrzedne[0].X - ptFpa.X;
					dy1 = si.Wspolrzedne[0].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[0].X - ptFpb.X;
					dy2 = si.Wspolrzedne[0].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[0].X = ptFpa.X;
				stopien.Wspolrzedne[0].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[0].X = ptFpb.X;
						stopien.Wspolrzedne[0].Y = ptFpb.Y;
					}
					
					//Dla zewnętrznego promienia
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), ext_r + intWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					dx1 = si.Wspolrzedne[3].X - ptFpa.X;
					dy1 = si.Wspolrzedne[3].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[3].X - ptFpb.X;
					dy2 = si.Wspolrzedne[3].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[3].X = ptFpa.X;
						stopien.Wspolrzedne[3].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[3].X = ptFpb.X;
						stopien.Wspolrzedne[3].Y = ptFpb.Y;
					}
				}
				else if((katStartowy == 0) || (katStartowy == 360))
				{
					// At 360 the edge lies on x = 0 and is vertical, parallel to the test line
					// through corner 2, so no side can be picked; the shifted line x = -szStPlus
					// is built directly. Since the first branch already takes 0, only an angle
					// exactly equal to 360 reaches here.
					line = new c2dLine(new System.Drawing.PointF((float)(- szStPlus), (float)ext_r), new System.Drawing.PointF((float)(- szStPlus), (float)int_r));
				
					//Wyznaczam intercept do promienia wewnętrznego
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), int_r - extWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					//Dla wewnętrznego promienia
					dx1 = si.Wspolrzedne[1].X - ptFpa.X;
					dy1 = si.Wspolrzedne[1].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[1].X - ptFpb.X;
					dy2 = si.Wspolrzedne[1].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[1].X = ptFpa.X;
						stopien.Wspolrzedne[1].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[1].X = ptFpb.X;
						stopien.Wspolrzedne[1].Y = ptFpb.Y;
					}
					
					//Dla zewnętrznego promienia
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), ext_r + intWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					dx1 = si.Wspolrzedne[2].X - ptFpa.X;
					dy1 = si.Wspolrzedne[2].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[2].X - ptFpb.X;
					dy2 = si.Wspolrzedne[2].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[2].X = ptFpa.X;
						stopien.Wspolrzedne[2].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[2].X = ptFpb.X;
						stopien.Wspolrzedne[2].Y = ptFpb.Y;
					}
					
					//Teraz przecięcie z pozostałymi liniami
					line = new c2dLine(new System.Drawing.PointF((float)si.Wspolrzedne[0].X, (float)si.Wspolrzedne[0].Y), new System.Drawing.PointF((float)si.Wspolrzedne[3].X, (float)si.Wspolrzedne[3].Y));
				
				
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), int_r - extWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					//Dla wewnętrznego promienia
					dx1 = si.Wspolrzedne[0].X - ptFpa.X;
					dy1 = si.Wspolrzedne[0].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[0].X - ptFpb.X;
					dy2 = si.Wspolrzedne[0].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[0].X = ptFpa.X;
						stopien.Wspolrzedne[0].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[0].X = ptFpb.X;
						stopien.Wspolrzedne[0].Y = ptFpb.Y;
					}
					
					//Dla zewnętrznego promienia
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), ext_r + intWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					dx1 = si.Wspolrzedne[3].X - ptFpa.X;
					dy1 = si.Wspolrzedne[3].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[3].X - ptFpb.X;
					dy2 = si.Wspolrzedne[3].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[3].X = ptFpa.X;
						stopien.Wspolrzedne[3].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[3].X = ptFpb.X;
						stopien.Wspolrzedne[3].Y = ptFpb.Y;
					}
				}
				else if(katStartowy == 180)
				{
					// Same reasoning at exactly 180, with the shifted line at x = +szStPlus.
					line = new c2dLine(new System.Drawing.PointF((float)szStPlus, (float)ext_r), new System.Drawing.PointF((float)szStPlus, (float)int_r));
				
					//Wyznaczam intercept do promienia wewnętrznego
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), int_r - extWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					//Dla wewnętrznego promienia
					dx1 = si.Wspolrzedne[1].X - ptFpa.X;
					dy1 = si.Wspolrzedne[1].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[1].X - ptFpb.X;
					dy2 = si.Wspolrzedne[1].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[1].X = ptFpa.X;
						stopien.Wspolrzedne[1].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[1].X = ptFpb.X;
						stopien.Wspolrzedne[1].Y = ptFpb.Y;
					}
				
					//Dla zewnętrznego promienia
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), ext_r + intWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					dx1 = si.Wspolrzedne[2].X - ptFpa.X;
					dy1 = si.Wspolrzedne[2].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[2].X - ptFpb.X;
					dy2 = si.Wspolrzedne[2].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[2].X = ptFpa.X;
						stopien.Wspolrzedne[2].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[2].X = ptFpb.X;
						stopien.Wspolrzedne[2].Y = ptFpb.Y;
					}

					//Teraz przecięcie z pozostałymi liniami
					line = new c2dLine(new System.Drawing.PointF((float)si.Wspolrzedne[0].X, (float)si.Wspolrzedne[0].Y), new System.Drawing.PointF((float)si.Wspolrzedne[3].X, (float)si.Wspolrzedne[3].Y));
				
				
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), int_r - extWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					//Dla wewnętrznego promienia
					dx1 = si.Wspolrzedne[0].X - ptFpa.X;
					dy1 = si.Wspolrzedne[0].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[0].X - ptFpb.X;
					dy2 = si.Wspolrzedne[0].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[0].X = ptFpa.X;
						stopien.Wspolrzedne[0].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[0].X = ptFpb.X;
						stopien.Wspolrzedne[0].Y = ptFpb.Y;
					}
					
					//Dla zewnętrznego promienia
					circle = new c2dCircle(new System.Drawing.PointF(0, 0), ext_r + intWcPol);
				
					line.IntersectInvinit(circle, ref ptFpa, ref ptFpb);
				
					dx1 = si.Wspolrzedne[3].X - ptFpa.X;
					dy1 = si.Wspolrzedne[3].Y - ptFpa.Y;
					LC1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));

					dx2 = si.Wspolrzedne[3].X - ptFpb.X;
					dy2 = si.Wspolrzedne[3].Y - ptFpb.Y;
					LC2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));
				
					if(LC1 <= LC2)
					{
						stopien.Wspolrzedne[3].X = ptFpa.X;
						stopien.Wspolrzedne[3].Y = ptFpa.Y;
					}
					else
					{
						stopien.Wspolrzedne[3].X = ptFpb.X;
						stopien.Wspolrzedne[3].Y = ptFpb.Y;
					}
				}
				#endregion
				
				// An angle above 360 matches no branch, and that step is added with its
				// constructor coordinates.
				FullStopnieInfo.Add(stopien);
			}
			
			#region COPY OF LIST
			// The returned list is a separate list holding the same entries, so adding to or
			// removing from it leaves FullStopnieInfo unchanged.
			liTest = new List<StopienInfo>();
				
			for(int i2 = 0; i2 < FullStopnieInfo.Count; i2++)
				liTest.Add(FullStopnieInfo[i2]);
			#endregion
						
			return liTest;
		}

	} //class : Schody2D
} //namespace: SP_Data
