/*
 * Part of the L-shaped stair class that turns its preview key points, its flight, landing or
 * winder data and its step-numbering settings into a list of 2D lines and text labels. It also
 * hands fitting to a ceiling opening to the helper for the stair type. MakePreviewGeometry
 * collects everything in a local buffer in a fixed order: closed outline, then per-type step edges
 * with labels, then an optional MirrorOY pass. Only after that does it clear the caller's list and
 * copy the buffer into it with the Y signs flipped back. The c2dLine and c2dText fields serve as
 * scratch slots for every object it creates. DopasujDoOtworuWstropie only dispatches on TypSchodow
 * and reports false for any type it does not handle.
 */
#region Using directives

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using RaldeRio.Cad2d;
using meldeFen;

using GarbeLor;
using cad = RaldeRio.Cad2d;

#endregion

namespace SP_Data
{
	public partial class Schody_L : Schody2D, ISerializable
	{
		//	robocze obiekty geometrii podglądu
		private cad.c2dLine		c2dLine;
		/// <summary>
		/// Scratch slots reassigned for every line and label built in MakePreviewGeometry; after a
		/// call they still reference the last line and text created there.
		/// </summary>
		private cad.c2dText		c2dText;
		private cad.c2dSolid	c2dSolid;

		#region Nieopublikowane metody publiczne
		/// <summary>
		/// Builds the plan-view preview into c2dPrevGeometry: the outline first, then step edges
		/// and optional step numbers, mirrored for left-turning flights. Key points are stored
		/// multiplied by WspSkaliPodgladu and with Y pointing the other way, so every point is
		/// divided by wspWys and has its Y negated.
		/// </summary>
		public void MakePreviewGeometry( ref ArrayList c2dPrevGeometry )
		{
			PointF			ptc2d	= new	PointF( 0, 0 );
			PointF			pte2d	= new PointF( 0, 0 );

			//	współczynnik do rysowania podglądu
			float	wspWys	= Podglad.WspSkaliPodgladu;
		
			// Everything is built here first and copied into c2dPrevGeometry only at the end, so
			// an exception part-way through (a bad cast or index below) leaves the caller's list
			// unchanged.
			ArrayList	arrGeometryBuff	= new ArrayList();
			arrGeometryBuff.Clear();

			// Nkp must be at least 1: with an empty array the closing segment reads index -1 and
			// throws IndexOutOfRangeException, and with one point only a zero-length closing line
			// is made. The landing branch also reads key points 0, 1, 5 and 7 and the winder
			// branch 0, 1, 5, 6 and 7, so both need at least eight.
			int			Nkp				= Podglad.arrKeyPoints.GetLength(0);
			// Consecutive points give Nkp-1 edges; for example kp[i] = (200, 100) with wspWys = 2
			// becomes (100, -50). A wspWys of zero gives infinite or NaN coordinates rather than
			// an exception, since float division does not throw.
			for (int i=0; i<Nkp-1; i++)
			{
				ptc2d	= new	PointF( Podglad.arrKeyPoints[i].X/wspWys,
										-Podglad.arrKeyPoints[i].Y/wspWys );
				pte2d	= new	PointF( Podglad.arrKeyPoints[i+1].X/wspWys, 
										-Podglad.arrKeyPoints[i+1].Y/wspWys );
				c2dLine	= new	cad.c2dLine( ptc2d, pte2d );
				arrGeometryBuff.Add( c2dLine );
			}

			// Closing edge from the last key point back to the first, so the outline is a closed
			// polygon of Nkp edges.
			ptc2d	= new	PointF( Podglad.arrKeyPoints[Nkp-1].X/wspWys,
								-Podglad.arrKeyPoints[Nkp-1].Y/wspWys );
			pte2d	= new	PointF( Podglad.arrKeyPoints[0].X/wspWys, 
								-Podglad.arrKeyPoints[0].Y/wspWys );
			c2dLine	= new	cad.c2dLine( ptc2d, pte2d );
			arrGeometryBuff.Add( c2dLine );

			PointF						ptText				= new PointF( 0, 0 );
			string						s					= "";

			//	Piszę numerację stopni:
			switch (this.TypSchodow) 
			{
				// Landing stair: Spoczniki[0] must be a Spocznik2D and Biegi[0] a Bieg2D,
				// otherwise the casts throw InvalidCastException, and an empty list throws on
				// index 0. Edges before the landing run across from key point 0's X to key point
				// 7's X; edges after it run between key point 1's Y and key point 5's Y.
				case enTypSchodow.L_ZeSpocznikiem:

					// Runs LiczbaStopniPrzed times (i = 0 .. LiczbaStopniPrzed-1); zero or less
					// draws nothing. In preview units Y = -(kp0.Y/wspWys) + Szerokosc*i, e.g.
					// kp0.Y = 0, Szerokosc = 25, wspWys = 2, i = 2 gives -(0 - 100)/2 = 50, so
					// edges sit Szerokosc apart.
					for( int i=0; i<=((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1; i++ )
					{
						ptc2d	= new PointF( Podglad.arrKeyPoints[0].X/wspWys, 
							-( Podglad.arrKeyPoints[0].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i )/wspWys );
						pte2d	= new	PointF( Podglad.arrKeyPoints[7].X/wspWys, ptc2d.Y );
						c2dLine	= new	cad.c2dLine( ptc2d, pte2d );
						arrGeometryBuff.Add( c2dLine );

						//	dodaję numerację jeśli ma być pisana:
						if( Opis.NumeracjaStopni.Pokaz )
						{
							// Offsets are stored unscaled, so they are multiplied by wspWys to
							// match the key points before the shared divide below. KtoraKrawedz ==
							// 1 puts the label OdstepOdKrawPrawej toward smaller X from key point
							// 0; any other value puts it OdstepOdKrawLewej toward larger X from
							// key point 7.
							if (Opis.NumeracjaStopni.KtoraKrawedz == 1)	//	numerują z prawej
							{
								ptText.X = Podglad.arrKeyPoints[0].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys;
								ptText.Y = Podglad.arrKeyPoints[0].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i - Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
							}
							else															//	numerują z lewej
							{
								ptText.X = Podglad.arrKeyPoints[7].X + Opis.NumeracjaStopni.OdstepOdKrawLewej*wspWys;
								ptText.Y = Podglad.arrKeyPoints[7].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i - Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
							}

							// Same conversion as the edges, so the label's Y ends up as its edge's
							// Y plus OdstepOdKrawStopnia.
							ptText	= new	PointF( ptText.X/wspWys, -ptText.Y/wspWys );
							// F0 on an int prints the plain number, so these labels run 1 ..
							// LiczbaStopniPrzed.
							s		= System.String.Format("{0:F0}", i+1);
							c2dText	= new	cad.c2dText( s, Opis.NumeracjaStopni.StylTekstu, Opis.NumeracjaStopni.WysCzcionki, ptText, 0.0f );
							c2dText.NumerCzcionki		= Opis.NumeracjaStopni.NumerCzcionki;
							c2dText.SzerCzcionki		= Opis.NumeracjaStopni.SzerCzcionki;
							// Kursywa is only ever set to true here, when the slant angle differs
							// from 90; otherwise it keeps whatever the constructor gave it.
							if( Opis.NumeracjaStopni.KatKursywyCzcionki != 90.0f )
							{
								c2dText.Kursywa			= true;
							}
							// Normalnie and DoGoryNogami swap 0 and 180 degrees for Lewoskretne,
							// because the whole preview is mirrored later for that direction. Lewo
							// and Prawo do not depend on direction.
							switch (Opis.NumeracjaStopni.ObrotTekstu) 
							{
								case enObrotTekstuOpisu.Normalnie:

									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
									{
										c2dText.Rotation	= 180;
									}
									else
									{
										c2dText.Rotation	= 0;
									}

									break;
								case enObrotTekstuOpisu.DoGoryNogami:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
									{
										c2dText.Rotation	= 0;
									}
									else
									{
										c2dText.Rotation	= 180;
									}
									break;
								case enObrotTekstuOpisu.Lewo:
									c2dText.Rotation	= 90;
									break;
								case enObrotTekstuOpisu.Prawo:
									c2dText.Rotation	= -90;
									break;
							}
							arrGeometryBuff.Add( c2dText );
						}
					}
					// Edges after the landing are vertical at X = kp1.X/wspWys + SzerDodatkowaZa +
					// Szerokosc*i; e.g. kp1.X = 400, wspWys = 2, SzerDodatkowaZa = 10, Szerokosc =
					// 25, i = 1 gives (400 + 20 + 50)/2 = 235.
					for( int i=0; i<((Spocznik2D)Spoczniki[0]).LiczbaStopniZa; i++ )
					{
						ptc2d	= new PointF( 
							( Podglad.arrKeyPoints[1].X + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa*wspWys + ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i )/wspWys, 
							-Podglad.arrKeyPoints[1].Y/wspWys );
						pte2d	= new	PointF( ptc2d.X, -Podglad.arrKeyPoints[5].Y/wspWys );
						c2dLine	= new	cad.c2dLine( ptc2d, pte2d );
						arrGeometryBuff.Add( c2dLine );

						//	dodaję numerację jeśli ma być pisana:
						if( Opis.NumeracjaStopni.Pokaz )
						{
							// The label sits OdstepOdKrawStopnia past its edge in X and
							// OdstepOdKrawPrawej from key point 1's Y, for either value of
							// KtoraKrawedz.
							if (Opis.NumeracjaStopni.KtoraKrawedz == 1)	//	numerują z prawej
							{
								ptText.X = Podglad.arrKeyPoints[1].X + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa*wspWys + ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i + Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
								ptText.Y = Podglad.arrKeyPoints[1].Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys;
							}
							else															//	numerują z lewej
							{
								ptText.X = Podglad.arrKeyPoints[1].X + ((Spocznik2D)Spoczniki[0]).SzerDodatkowaZa*wspWys + ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i + Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
								ptText.Y = Podglad.arrKeyPoints[1].Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys;
							}

							ptText	= new	PointF( ptText.X/wspWys, -ptText.Y/wspWys );
							// Numbering continues after the steps before the landing: with
							// LiczbaStopniPrzed = 8, i = 0 is labelled 9.
							s		= System.String.Format("{0:F0}", ((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed + i + 1);
							c2dText	= new	cad.c2dText( s, Opis.NumeracjaStopni.StylTekstu, Opis.NumeracjaStopni.WysCzcionki, ptText, 0.0f );
							c2dText.NumerCzcionki		= Opis.NumeracjaStopni.NumerCzcionki;
							c2dText.SzerCzcionki		= Opis.NumeracjaStopni.SzerCzcionki;
							if( Opis.NumeracjaStopni.KatKursywyCzcionki != 90.0f )
							{
								c2dText.Kursywa			= true;
							}
							// Same rotation rule as for the steps before the landing.
							switch ( Opis.NumeracjaStopni.ObrotTekstu ) 
							{
								case enObrotTekstuOpisu.Normalnie:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
									{
										c2dText.Rotation	= 180;
									}
									else
									{
										c2dText.Rotation	= 0;
									}
									break;
								case enObrotTekstuOpisu.DoGoryNogami:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
									{
										c2dText.Rotation	= 0;
									}
									else
									{
										c2dText.Rotation	= 180;
									}
									break;
								case enObrotTekstuOpisu.Lewo:
									c2dText.Rotation	= 90;
									break;
								case enObrotTekstuOpisu.Prawo:
									c2dText.Rotation	= -90;
									break;
							}
							arrGeometryBuff.Add( c2dText );
						}
					}
					break;

				// Winder stair: Zabiegi[0] must be a Zabieg2D and Biegi[0] a Bieg2D. Drawing order
				// is straight edges before the turn, straight edges after it, an optional edge
				// from key point 1 to 6, then two fans of winder edges, and the labels are
				// numbered to fit that layout.
				case enTypSchodow.L_Zabiegowe:
					
					// Uses <=, so it runs LiczbaStopniPrzed + 1 times (i = 0 .. LiczbaStopniPrzed)
					// and labels them 1 .. LiczbaStopniPrzed + 1, with the same Szerokosc spacing
					// as the landing branch.
					for( int i=0; i<=((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed; i++ )
					{
						ptc2d	= new PointF( Podglad.arrKeyPoints[0].X/wspWys, 
							-( Podglad.arrKeyPoints[0].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i )/wspWys );
						pte2d	= new	PointF( Podglad.arrKeyPoints[7].X/wspWys, ptc2d.Y );
						c2dLine	= new	cad.c2dLine( ptc2d, pte2d );
						arrGeometryBuff.Add( c2dLine );

						//	dodaję numerację jeśli ma być pisana:
						if( Opis.NumeracjaStopni.Pokaz )
						{
							if (Opis.NumeracjaStopni.KtoraKrawedz == 1)	//	numerują z prawej
							{
								ptText.X = Podglad.arrKeyPoints[0].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys;
								ptText.Y = Podglad.arrKeyPoints[0].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i - Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
							}
							else															//	numerują z lewej
							{
								ptText.X = Podglad.arrKeyPoints[7].X + Opis.NumeracjaStopni.OdstepOdKrawLewej*wspWys;
								ptText.Y = Podglad.arrKeyPoints[7].Y - ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i - Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
							}
							ptText	= new	PointF( ptText.X/wspWys, -ptText.Y/wspWys );
							s		= System.String.Format("{0:F0}", i + 1);
							c2dText	= new	cad.c2dText( s, Opis.NumeracjaStopni.StylTekstu, Opis.NumeracjaStopni.WysCzcionki, ptText, 0.0f );
							c2dText.NumerCzcionki		= Opis.NumeracjaStopni.NumerCzcionki;
							c2dText.SzerCzcionki		= Opis.NumeracjaStopni.SzerCzcionki;
							if( Opis.NumeracjaStopni.KatKursywyCzcionki != 90.0f )
							{
								c2dText.Kursywa			= true;
							}

							switch ( Opis.NumeracjaStopni.ObrotTekstu ) 
							{
								case enObrotTekstuOpisu.Normalnie:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
										c2dText.Rotation	= 180;
									else
										c2dText.Rotation	= 0;
									break;
								case enObrotTekstuOpisu.DoGoryNogami:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
										c2dText.Rotation	= 0;
									else
										c2dText.Rotation	= 180;
									break;
								case enObrotTekstuOpisu.Lewo:
									c2dText.Rotation	= 90;
									break;
								case enObrotTekstuOpisu.Prawo:
									c2dText.Rotation	= -90;
									break;
							}
							arrGeometryBuff.Add( c2dText );
						}
					}
					// Vertical edges after the turn start InfoOdstepDoPunktuZbiegu beyond key
					// point 1's X and step by Szerokosc, reaching from key point 1's Y to key
					// point 5's Y.
					for( int i=0; i<((Zabieg2D)Zabiegi[0]).LiczbaStopniZa; i++ )
					{
						ptc2d	= new PointF( 
							( Podglad.arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys + ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i )/wspWys, 
							-Podglad.arrKeyPoints[1].Y/wspWys );
						pte2d	= new	PointF( ptc2d.X, -Podglad.arrKeyPoints[5].Y/wspWys );
						c2dLine	= new	cad.c2dLine( ptc2d, pte2d );
						arrGeometryBuff.Add( c2dLine );

						//	dodaję numerację jeśli ma być pisana:
						if( Opis.NumeracjaStopni.Pokaz )
						{
							if( Opis.NumeracjaStopni.KtoraKrawedz == 1)	//	numerują z prawej
							{
								ptText.X = Podglad.arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys + ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i + Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
								ptText.Y = Podglad.arrKeyPoints[1].Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys;
							}
							else															//	numerują z lewej
							{
								ptText.X = Podglad.arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys + ((Bieg2D)Biegi[0]).Stopien.Szerokosc*wspWys*i + Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
								// For the left edge the label's Y comes from key point 6 plus
								// OdstepOdKrawLewej instead of from key point 1.
								ptText.Y = Podglad.arrKeyPoints[6].Y + Opis.NumeracjaStopni.OdstepOdKrawLewej*wspWys;
							}

							ptText	= new	PointF( ptText.X/wspWys, -ptText.Y/wspWys );
							// Labels skip the straight steps before the turn and all winders:
							// LiczbaStopniPrzed = 5 and LiczbaStopniZabiegowych = 4 make i = 0
							// read 10.
							s		= System.String.Format("{0:F0}", i + 1 + ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed + ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych);
							c2dText	= new	cad.c2dText( s, Opis.NumeracjaStopni.StylTekstu, Opis.NumeracjaStopni.WysCzcionki, ptText, 0.0f );
							c2dText.NumerCzcionki		= Opis.NumeracjaStopni.NumerCzcionki;
							c2dText.SzerCzcionki		= Opis.NumeracjaStopni.SzerCzcionki;
							if( Opis.NumeracjaStopni.KatKursywyCzcionki != 90.0f )
							{
								c2dText.Kursywa			= true;
							}
							switch ( Opis.NumeracjaStopni.ObrotTekstu ) 
							{
								case enObrotTekstuOpisu.Normalnie:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
										c2dText.Rotation	= 180;
									else
										c2dText.Rotation	= 0;
									break;
								case enObrotTekstuOpisu.DoGoryNogami:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
										c2dText.Rotation	= 0;
									else
										c2dText.Rotation	= 180;
									break;
								case enObrotTekstuOpisu.Lewo:
									c2dText.Rotation	= 90;
									break;
								case enObrotTekstuOpisu.Prawo:
									c2dText.Rotation	= -90;
									break;
							}
							arrGeometryBuff.Add( c2dText );
						}
					}
					//	odcinek poziomy z pkt. 2d nr 1 do 6
					if( ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych % 2 == 0 )
					{
						// Only with an even winder count, this single edge runs straight from key
						// point 1 to key point 6 and takes the middle number LiczbaStopniPrzed +
						// LiczbaStopniZabiegowych/2 + 1, e.g. 5 + 4/2 + 1 = 8.
						ptc2d	= new	PointF( Podglad.arrKeyPoints[1].X/wspWys, -Podglad.arrKeyPoints[1].Y/wspWys );
						pte2d	= new	PointF( Podglad.arrKeyPoints[6].X/wspWys, -Podglad.arrKeyPoints[6].Y/wspWys );
						c2dLine	= new	cad.c2dLine( ptc2d, pte2d );
						arrGeometryBuff.Add( c2dLine );
						//	dodaję numerację jeśli ma być pisana:
						if( Opis.NumeracjaStopni.Pokaz )
						{
							if( Opis.NumeracjaStopni.KtoraKrawedz == 1 )	//	numerują z prawej
							{
								ptText.X = Podglad.arrKeyPoints[1].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys + Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
								ptText.Y = Podglad.arrKeyPoints[1].Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys;
							}
							else															//	numerują z lewej
							{
								// For the left edge the label is pulled back by the flight width
								// Biegi[0].Szerokosc less OdstepOdKrawLewej in both X and Y, then
								// shifted OdstepOdKrawStopnia in X.
								ptText.X = Podglad.arrKeyPoints[1].X - ( ((Bieg2D)Biegi[0]).Szerokosc*wspWys - Opis.NumeracjaStopni.OdstepOdKrawLewej*wspWys ) + Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
								ptText.Y = Podglad.arrKeyPoints[1].Y - ( ((Bieg2D)Biegi[0]).Szerokosc*wspWys - Opis.NumeracjaStopni.OdstepOdKrawLewej*wspWys );
							}

							ptText	= new	PointF( ptText.X/wspWys, -ptText.Y/wspWys );
							s		= System.String.Format("{0:F0}", ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed + ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych/2 + 1);
							c2dText	= new	cad.c2dText( s, Opis.NumeracjaStopni.StylTekstu, Opis.NumeracjaStopni.WysCzcionki, ptText, 0.0f );
							c2dText.NumerCzcionki		= Opis.NumeracjaStopni.NumerCzcionki;
							c2dText.SzerCzcionki		= Opis.NumeracjaStopni.SzerCzcionki;
							if( Opis.NumeracjaStopni.KatKursywyCzcionki != 90.0f )
							{
								c2dText.Kursywa			= true;
							}

							switch ( Opis.NumeracjaStopni.ObrotTekstu ) 
							{
								case enObrotTekstuOpisu.Normalnie:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
										c2dText.Rotation	= 180;
									else
										c2dText.Rotation	= 0;
									break;
								case enObrotTekstuOpisu.DoGoryNogami:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
										c2dText.Rotation	= 0;
									else
										c2dText.Rotation	= 180;
									break;
								case enObrotTekstuOpisu.Lewo:
									c2dText.Rotation	= 90;
									break;
								case enObrotTekstuOpisu.Prawo:
									c2dText.Rotation	= -90;
									break;
							}
							arrGeometryBuff.Add( c2dText );
						}
					}
					//	odcinki od krawędzi biegu do punktu 2d nr 2
					for( int i=0; i<((Zabieg2D)Zabiegi[0]).arrOdstepyDoZbiegu.Count; i++ )
					{
						//	...prawa
						ptc2d	= new	PointF( Podglad.arrKeyPoints[1].X/wspWys, -( Podglad.arrKeyPoints[1].Y + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys - ((float)((Array)((Zabieg2D)Zabiegi[0]).arrOdstepyDoZbiegu[i]).GetValue(0))*wspWys )/wspWys );
						// Each arrOdstepyDoZbiegu entry must be an array whose elements 0 and 1
						// are boxed floats, otherwise the (float) unboxing throws
						// InvalidCastException. Element 0 places the start at key point 1's X and
						// element 1 the end at key point 6's X, each at Y = -(kp1.Y/wspWys) -
						// InfoOdstepDoPunktuZbiegu + value, so a value equal to
						// InfoOdstepDoPunktuZbiegu lands on key point 1's converted Y.
						pte2d	= new	PointF( Podglad.arrKeyPoints[6].X/wspWys, -( Podglad.arrKeyPoints[1].Y + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys - ((float)((Array)((Zabieg2D)Zabiegi[0]).arrOdstepyDoZbiegu[i]).GetValue(1))*wspWys )/wspWys );
						c2dLine	= new	cad.c2dLine( ptc2d, pte2d );
						arrGeometryBuff.Add( c2dLine );
						//	dodaję numerację jeśli ma być pisana:
						if( Opis.NumeracjaStopni.Pokaz )
						{
							if( Opis.NumeracjaStopni.KtoraKrawedz == 1)	//	numerują z prawej
							{
								// The subtracted amount is element 0 scaled by (Info +
								// OdstepOdKrawPrawej)/Info, keeping labels proportionally spread
								// along a line pushed out past the edge: Info = 100,
								// OdstepOdKrawPrawej = 20, element 0 = 50 gives 60.
								// InfoOdstepDoPunktuZbiegu of zero makes the divisor zero and the
								// position infinite or NaN.
								ptText.X = Podglad.arrKeyPoints[1].X - Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys;
								ptText.Y = Podglad.arrKeyPoints[1].Y + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys -
									(((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys + Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys)
									*((float)((Array)((Zabieg2D)Zabiegi[0]).arrOdstepyDoZbiegu[i]).GetValue(0))*wspWys/(((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys)
									- Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
							}
							else															//	numerują z lewej
							{
								// Left-edge labels use the same proportion with Biegi[0].Szerokosc
								// - OdstepOdKrawLewej in place of OdstepOdKrawPrawej, and take X
								// from key point 6.
								ptText.X = Podglad.arrKeyPoints[6].X + Opis.NumeracjaStopni.OdstepOdKrawLewej*wspWys;
								ptText.Y = Podglad.arrKeyPoints[1].Y + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys -
									(((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys + (((Bieg2D)Biegi[0]).Szerokosc*wspWys - Opis.NumeracjaStopni.OdstepOdKrawLewej*wspWys))
									*((float)((Array)((Zabieg2D)Zabiegi[0]).arrOdstepyDoZbiegu[i]).GetValue(0))*wspWys
									/(((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys)
									- Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
							}
							// numer is the highest label of this fan and labels count down from it
							// as i grows: with LiczbaStopniPrzed = 5, four winders give 7, 6, ...
							// just below the middle edge's 8, and five winders give 8, 7, ...,
							// since 5/2 is 2 by integer division.
							int		numer;
							if( ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych % 2 == 0 )
								numer	= ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed + ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych/2;
							else
								numer	= ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed + ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych/2 + 1;
							ptText	= new	PointF( ptText.X/wspWys, -ptText.Y/wspWys );
							s		= System.String.Format("{0:F0}", numer - i);
							c2dText	= new	cad.c2dText( s, Opis.NumeracjaStopni.StylTekstu, Opis.NumeracjaStopni.WysCzcionki, ptText, 0.0f );
							c2dText.NumerCzcionki		= Opis.NumeracjaStopni.NumerCzcionki;
							c2dText.SzerCzcionki		= Opis.NumeracjaStopni.SzerCzcionki;
							if( Opis.NumeracjaStopni.KatKursywyCzcionki != 90.0f )
							{
								c2dText.Kursywa			= true;
							}
							switch ( Opis.NumeracjaStopni.ObrotTekstu ) 
							{
								case enObrotTekstuOpisu.Normalnie:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
										c2dText.Rotation	= 180;
									else
										c2dText.Rotation	= 0;
									break;
								case enObrotTekstuOpisu.DoGoryNogami:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
										c2dText.Rotation	= 0;
									else
										c2dText.Rotation	= 180;
									break;
								case enObrotTekstuOpisu.Lewo:
									c2dText.Rotation	= 90;
									break;
								case enObrotTekstuOpisu.Prawo:
									c2dText.Rotation	= -90;
									break;
							}
							arrGeometryBuff.Add( c2dText );
						}
					}
					//	odcinki od krawędzi biegu do punktu 2d nr 6
					for( int i=0; i<((Zabieg2D)Zabiegi[0]).arrOdstepyDoZbiegu.Count; i++ )
					{
						//	...prawa
						ptc2d	= new	PointF( (Podglad.arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys - ((float)((Array)((Zabieg2D)Zabiegi[0]).arrOdstepyDoZbiegu[i]).GetValue(0))*wspWys )/wspWys, -Podglad.arrKeyPoints[1].Y/wspWys );
						// Second fan: the same entries now set X instead of Y, each edge running
						// from key point 1's Y to key point 6's Y at X = kp1.X/wspWys +
						// InfoOdstepDoPunktuZbiegu - value.
						pte2d	= new	PointF( (Podglad.arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys - ((float)((Array)((Zabieg2D)Zabiegi[0]).arrOdstepyDoZbiegu[i]).GetValue(1))*wspWys )/wspWys, -Podglad.arrKeyPoints[6].Y/wspWys );
						c2dLine	= new	cad.c2dLine( ptc2d, pte2d );
						arrGeometryBuff.Add( c2dLine );
						//	dodaję numerację jeśli ma być pisana:
						if( Opis.NumeracjaStopni.Pokaz )
						{
							if( Opis.NumeracjaStopni.KtoraKrawedz == 1)	//	numerują z prawej
							{
								// a is element 0 scaled by (Info + OdstepOdKrawPrawej)/Info, as in
								// the first fan, and is subtracted from X here.
								float	a = (((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys + Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys)*((float)((Array)((Zabieg2D)Zabiegi[0]).arrOdstepyDoZbiegu[i]).GetValue(0))*wspWys/(((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys);
								ptText.X = Podglad.arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys - a + Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
								ptText.Y = Podglad.arrKeyPoints[1].Y - Opis.NumeracjaStopni.OdstepOdKrawPrawej*wspWys;
							}
							else															//	numerują z lewej
							{
								float	a = (((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys + (((Bieg2D)Biegi[0]).Szerokosc*wspWys - Opis.NumeracjaStopni.OdstepOdKrawLewej*wspWys))*((float)((Array)((Zabieg2D)Zabiegi[0]).arrOdstepyDoZbiegu[i]).GetValue(0))*wspWys/(((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys);
								ptText.X = Podglad.arrKeyPoints[1].X + ((Zabieg2D)Zabiegi[0]).InfoOdstepDoPunktuZbiegu*wspWys - a + Opis.NumeracjaStopni.OdstepOdKrawStopnia*wspWys;
								ptText.Y = Podglad.arrKeyPoints[6].Y + Opis.NumeracjaStopni.OdstepOdKrawLewej*wspWys;
							}
							// numer comes to LiczbaStopniPrzed + LiczbaStopniZabiegowych/2 + 1 for
							// either parity and labels count up from numer + 1: 5 and 4 give 9,
							// 10, ... after the middle edge's 8, and 5 and 5 give 9, 10, ... after
							// the first fan's top label 8.
							int		numer;
							if( ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych % 2 == 0 )
								{
									numer = ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed + ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych/2 + 1;
								}
								else
								{
								numer = ((Zabieg2D)Zabiegi[0]).LiczbaStopniPrzed + ((Zabieg2D)Zabiegi[0]).LiczbaStopniZabiegowych/2 + 1;
								}

							ptText	= new	PointF( ptText.X/wspWys, -ptText.Y/wspWys );
							s		= System.String.Format("{0:F0}", numer + i + 1);
							c2dText	= new	cad.c2dText( s, Opis.NumeracjaStopni.StylTekstu, Opis.NumeracjaStopni.WysCzcionki, ptText, 0.0f );
							c2dText.NumerCzcionki		= Opis.NumeracjaStopni.NumerCzcionki;
							c2dText.SzerCzcionki		= Opis.NumeracjaStopni.SzerCzcionki;
							if( Opis.NumeracjaStopni.KatKursywyCzcionki != 90.0f )
							{
								c2dText.Kursywa			= true;
							}
							switch ( Opis.NumeracjaStopni.ObrotTekstu ) 
							{
								case enObrotTekstuOpisu.Normalnie:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
										c2dText.Rotation	= 180;
									else
										c2dText.Rotation	= 0;
									break;
								case enObrotTekstuOpisu.DoGoryNogami:
									if( this.KierunekBiegu == enKierunekBiegu.Lewoskretne )
										c2dText.Rotation	= 0;
									else
										c2dText.Rotation	= 180;
									break;
								case enObrotTekstuOpisu.Lewo:
									c2dText.Rotation	= 90;
									break;
								case enObrotTekstuOpisu.Prawo:
									c2dText.Rotation	= -90;
									break;
							}
							arrGeometryBuff.Add( c2dText );
						}
					}
					break;
			}
			// Every buffered object, labels included, goes through MirrorOY, only for Lewoskretne,
			// and before the Y signs are restored below.
			if( KierunekBiegu == enKierunekBiegu.Lewoskretne )
			{
				//	jeśli bieg w prawo, to odbijam podgląd symetrycznie względem OY
				foreach(  cad.c2dObject	cgeo3 in arrGeometryBuff )
				{
					cgeo3.MirrorOY();
				}
			}

			// The caller's list is emptied only now and must not be null; anything it held before
			// is dropped. The ref parameter is never reassigned, so the caller keeps the same list
			// instance.
			c2dPrevGeometry.Clear();
			//	przerzucam z arrGeometryBuff do c2dPrevGeometry bo, arrGeometryBuff służy do
			//	rysowania potwora i nie wszystko zawiera w KONKRETNEJ kolejności obiektów
			//	(które nie są ważne przy rysowaniu, ale podczas wybierania np. LeftButtonDblClick
			//	służy do wyznaczenia obiektu do zmiany właściwości)
			foreach(  cad.c2dObject	cgeo3 in arrGeometryBuff )
			{
				// Negating Y a second time undoes the negation made when each point was created,
				// so output Y equals key point Y / wspWys: kp.Y = 100 with wspWys = 2 is -50 in
				// the buffer and 50 here. Only lines and text are adjusted; objects keep buffer
				// order, outline first, then each step edge followed by its label.
				if( cgeo3 is cad.c2dLine )
				{
					((c2dLine)cgeo3).StartPt	= new PointF( ((c2dLine)cgeo3).StartPt.X, -((c2dLine)cgeo3).StartPt.Y );
					((c2dLine)cgeo3).EndPt		= new PointF( ((c2dLine)cgeo3).EndPt.X, -((c2dLine)cgeo3).EndPt.Y );
				}
				else if( cgeo3 is cad.c2dText )
					((cad.c2dText)cgeo3).BasePoint	= new PointF( ((cad.c2dText)cgeo3).BasePoint.X, -((cad.c2dText)cgeo3).BasePoint.Y );
				c2dPrevGeometry.Add( cgeo3 );
			}
		}
		/// <summary>
		/// Zwraca wartość true jeśli udało się dopasować, zwraca false jeśli
		/// schody są za duże lub inna przeszkoda.
		/// </summary>
		/// <returns></returns>
		public override bool DopasujDoOtworuWstropie()
		{
			// Fitting depends on the stair layout, so each L type goes to its own helper and that
			// helper's result is returned unchanged.
			if ( this.TypSchodow == enTypSchodow.L_ZeSpocznikiem ) 
			{
				return DopasujDoOtworuWstropie_Spocz();
			}
			else if ( this.TypSchodow == enTypSchodow.L_Zabiegowe ) 
			{
				return DopasujDoOtworuWstropie_Zab();
			}
			// Any other TypSchodow is reported as not fitted without any attempt.
			return false;
		}
		#endregion
	}
}
