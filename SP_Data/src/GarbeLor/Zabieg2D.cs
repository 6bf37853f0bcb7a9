/*
 * Computes the corner points of a fan of StopienInfo polygons that turns through a quarter circle,
 * plus outlines derived from that fan, and holds the parameters that drive it. The width, the
 * distance from the inner edge and three counts sit in private fields. The width and distance
 * setters re-clamp the width to a minimum and raise the per-instance ValueChanged, which
 * recomputes InfoOdstepDoPunktuZbiegu; outside Validator.IsValidating they also raise the static
 * PropsChanged. ObliczWspStopniZabiegowych_ZabiegDolny or _ZabiegGorny must run first, because
 * each clears and refills StopnieZabInfo. The Podstopnie and Full methods then snapshot that list
 * and build new polygons by offsetting its edges and intersecting infinite c2dLine lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using RaldeRio;
using RaldeRio.Cad2d;

namespace GarbeLor
{
	// Zabieg 
	public class Zabieg2D
	{
		#region import

		#endregion


		#region events
		/// <summary>
		/// Raised by the constructor, the width and distance setters, and the Info and PokazSciezke
		/// setters; the count setters never raise it. The first constructor subscribes
		/// OnValueChanged here, so on such instances every raise first recomputes
		/// m_InfoOdstepDoPunktuZbiegu.
		/// </summary>
		public event System.EventHandler ValueChanged;

		/// <summary>
		/// Static, so one subscription hears property changes from every Zabieg2D instance;
		/// handlers tell the property apart by PropsEventArgs.PropertyName and the source by the
		/// sender argument.
		/// </summary>
		public static event PropsEventHandler PropsChanged;

		/// <summary>
		/// Passes the caller's sender through rather than this, so a handler sees whichever object
		/// the setter named.
		/// </summary>
		protected virtual void OnPropsChanged(object sender, PropsEventArgs e)
		{
			if (PropsChanged != null)
			{
				PropsChanged(sender,e);
			}
		}
		#endregion

		public ArrayList arrOdstepyDoZbiegu = new ArrayList();
		public ArrayList arrSzerStopniZab = new ArrayList();



		/// <summary>
		/// Can end up larger than the value assigned: KontrolaSzerStopniaZabiegowego raises it to
		/// the computed minimum whenever the width, the distance or the count of fan polygons
		/// changes through a property.
		/// </summary>
		private float m_SzerStopniaZabiegowego;
		private float m_OdlegloscOdWewnPoliczka;
		private int m_LiczbaStopniPrzed;
		private int m_LiczbaStopniZa;
		/// <summary>
		/// Drives the whole fan layout: its parity picks the fill-in branch in
		/// ObliczWspStopniZabiegowych_*, and its value divides in both
		/// KontrolaSzerStopniaZabiegowego and the degenerate angle step.
		/// </summary>
		private int m_LiczbaStopniZabiegowych;
		private float m_InfoSzerStopniaZabiegowego;
		private float m_InfoOdlegloscOdWewnPoliczka;
		private float m_InfoMinSzerStopniaZabiegowego;
		/// <summary>
		/// Cache written only by ObliczOdstepDoPunktuZbiegu; the getter refreshes it before
		/// returning, so it is never read stale through the property.
		/// </summary>
		private float m_InfoOdstepDoPunktuZbiegu;
		private bool m_PokazSciezke;


		/// <summary>
		/// Working list of the fan polygons; cleared and refilled by ObliczWspStopniZabiegowych_*,
		/// then read as a copied array by the Podstopnie and Full methods, so those return nothing
		/// until a fan has been built.
		/// </summary>
		protected List<StopienInfo> liStopnieInfo = new List<StopienInfo>();
		/// <summary>
		/// Exposed through StopnieFullInfo with a setter; the Full methods in this class return
		/// fresh lists and do not assign this field.
		/// </summary>
		protected List<StopienInfo> liStopnieFullInfo = new List<StopienInfo>();
		/// <summary>
		/// Returns the live list, so a caller that modifies it changes what later Podstopnie and
		/// Full calls read.
		/// </summary>
		public List<StopienInfo> StopnieZabInfo
		{
			get { return liStopnieInfo; }
		}
		public List<StopienInfo> StopnieFullInfo
		{
			get { return liStopnieFullInfo; }
			set { liStopnieFullInfo = value; }
		}


		/// <summary>
		/// Cleared and refilled by both Podstopnie methods; it holds the result of whichever of
		/// them ran last.
		/// </summary>
		protected List<StopienInfo> liPodstopnieInfo = new List<StopienInfo>();
		public List<StopienInfo> PodstopnieInfo
		{
			get { return liPodstopnieInfo; }
		}

		/// <summary>
		/// A single args object is reused for every PropsChanged raise; each setter overwrites
		/// PropertyName first, so a handler that keeps the reference sees the name change on the
		/// next raise.
		/// </summary>
		private PropsEventArgs myPropsEventArgs = new PropsEventArgs();

		#region Konstruktory
		// konstruktory
		public Zabieg2D(float szerokoscStopniaZabiegowego, float odlegloscOdWewnPoliczka, int liczbaStopniPrzed, int liczbaStopniZabiegowych, int liczbaStopniZa)
		{
			// Subscribing before any field is set means the raise at the end of the constructor
			// already computes InfoOdstepDoPunktuZbiegu from the given values.
			ValueChanged += new System.EventHandler(OnValueChanged);

			m_SzerStopniaZabiegowego = szerokoscStopniaZabiegowego;
			m_OdlegloscOdWewnPoliczka = odlegloscOdWewnPoliczka;
			m_LiczbaStopniPrzed = liczbaStopniPrzed;
			m_LiczbaStopniZabiegowych = liczbaStopniZabiegowych;
			m_LiczbaStopniZa = liczbaStopniZa;

			// The constructor sets this Info field to a fixed value instead of deriving it from
			// odlegloscOdWewnPoliczka, and it runs no width clamp, so the stored width is exactly
			// the argument until a setter is used.
			m_InfoOdlegloscOdWewnPoliczka = 55;

			m_PokazSciezke = false;
			
			// The only subscriber at this point is OnValueChanged, because outside handlers cannot
			// attach before construction ends.
			if (ValueChanged !=null)
				ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Copies the five parameters and PokazSciezke, reading the source through its properties.
		/// It does not subscribe OnValueChanged and starts with empty polygon lists, so no fan is
		/// copied over.
		/// </summary>
		public Zabieg2D(Zabieg2D zabieg)
		{
			m_SzerStopniaZabiegowego = zabieg.SzerokoscStopniaZabiegowego;
			m_OdlegloscOdWewnPoliczka = zabieg.OdstepOdWewnPoliczka;
			m_LiczbaStopniPrzed = zabieg.LiczbaStopniPrzed;
			m_LiczbaStopniZabiegowych = zabieg.LiczbaStopniZabiegowych;
			m_LiczbaStopniZa = zabieg.LiczbaStopniZa;
			
			// The copy's Info distance is taken from the source's real distance, not from the
			// source's Info field.
			m_InfoOdlegloscOdWewnPoliczka = zabieg.OdstepOdWewnPoliczka;
			
			m_PokazSciezke = zabieg.PokazSciezke;

		}
		#endregion konstruktory


		#region Properties
		/// <summary>
		/// Assigning a width below the minimum stores the minimum instead; for example, with
		/// distance 55 and 3 fan polygons, assigning 25 stores about 29.8.
		/// </summary>
		public float SzerokoscStopniaZabiegowego
		{
			get { return m_SzerStopniaZabiegowego; }
			set 
			{ 
				m_SzerStopniaZabiegowego = value; 
				// The clamp runs before ValueChanged, so OnValueChanged computes the convergence
				// distance from the clamped width.
				KontrolaSzerStopniaZabiegowego();

				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
				// wywola sie wtedy jak ktos uzyje suwaka - ale nie czytania properties w trakcie Deserializacji
				if (!Validator.IsValidating)
				{
					myPropsEventArgs.PropertyName = "SzerokoscStopniaZabiegowego";
					OnPropsChanged(this, myPropsEventArgs);
				}
			}		}

		/// <summary>
		/// Changing the distance can raise the stored width, because the minimum width grows with
		/// the distance; the getter of SzerokoscStopniaZabiegowego then returns more than was set.
		/// </summary>
		public float OdstepOdWewnPoliczka
		{
			get { return m_OdlegloscOdWewnPoliczka; }
			set 
			{ 
				m_OdlegloscOdWewnPoliczka = value; 
				KontrolaSzerStopniaZabiegowego();
				
				if (ValueChanged!=null)
					ValueChanged(this, EventArgs.Empty); 
				// wywola sie wtedy jak ktos uzyje suwaka - ale nie czytania properties w trakcie Deserializacji
				if (!Validator.IsValidating)
				{
					// The reported name is "OdlegloscOdWewnPoliczka", which is not this property's
					// name, so handlers must match that exact string.
					myPropsEventArgs.PropertyName = "OdlegloscOdWewnPoliczka";
					OnPropsChanged(this, myPropsEventArgs);
				}
			}
		}

		/// <summary>
		/// Shared by the three count setters: it holds the value that the most recently changed
		/// count had before the change, whichever count that was.
		/// </summary>
		public int myCurrValue;

		public float InfoSzerokoscStopniaZabiegowego
		{
			get { return m_InfoSzerStopniaZabiegowego; }
		}

		/// <summary>
		/// Setting this raises ValueChanged but no PropsChanged and no clamp; it does not alter the
		/// distance used by the geometry methods.
		/// </summary>
		public float InfoOdlegloscOdWewnPoliczka
		{
			get { return m_InfoOdlegloscOdWewnPoliczka; }
			set 
			{ 
				m_InfoOdlegloscOdWewnPoliczka = value; 
				
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty); 
			}
		}

		public float InfoMinSzerStopniaZabiegowego
		{
			get { return m_InfoMinSzerStopniaZabiegowego; }
			set 
			{ 
				m_InfoMinSzerStopniaZabiegowego = value; 
				
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty); 
			}
		}

		/// <summary>
		/// Recomputed on every read, so the value stays current even on instances made by the copy
		/// constructor, where ValueChanged does not trigger the recomputation.
		/// </summary>
		public float InfoOdstepDoPunktuZbiegu
		{
			get 
			{ 
				ObliczOdstepDoPunktuZbiegu();
				return m_InfoOdstepDoPunktuZbiegu; 
			}

		}

		/// <summary>
		/// Assigning the current value does nothing; a real change records the old value in
		/// myCurrValue and raises only PropsChanged, not ValueChanged.
		/// </summary>
		public int LiczbaStopniPrzed
		{
			get { return m_LiczbaStopniPrzed; }
			set 
			{ 
				if (m_LiczbaStopniPrzed != value)
				{
					myCurrValue = m_LiczbaStopniPrzed;
					m_LiczbaStopniPrzed = value; 

					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "LiczbaStopniPrzed";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
		}

		public int LiczbaStopniZa
		{
			get { return m_LiczbaStopniZa; }
			set 
			{ 
				if (m_LiczbaStopniZa != value)
				{
					myCurrValue = m_LiczbaStopniZa;
					m_LiczbaStopniZa = value; 
					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "LiczbaStopniZa";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
		}

		/// <summary>
		/// Unlike the other counts, a change here re-runs the width clamp, since the minimum width
		/// is the quarter-arc length divided among this many fan polygons.
		/// </summary>
		public int LiczbaStopniZabiegowych
		{
			get { return m_LiczbaStopniZabiegowych; }
			set 
			{ 
				if (m_LiczbaStopniZabiegowych != value)
				{
					myCurrValue = m_LiczbaStopniZabiegowych;
					m_LiczbaStopniZabiegowych = value; 
					KontrolaSzerStopniaZabiegowego();
					if (!Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "LiczbaStopniZabiegowych";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
		}


		/// <summary>
		/// Only stores the flag and raises ValueChanged; no geometry method in this class reads it.
		/// </summary>
		public bool PokazSciezke
		{
			get { return m_PokazSciezke; }
			set 
			{ 
				m_PokazSciezke = value; 

				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty); 
			}
		}
				

		#endregion properties


		#region EventHandlers
		/// <summary>
		/// Handler attached by the first constructor so that every ValueChanged keeps
		/// m_InfoOdstepDoPunktuZbiegu in step with the width, the distance and the count.
		/// </summary>
		private void OnValueChanged(Object sender, EventArgs ea)
		{
			ObliczOdstepDoPunktuZbiegu();
		}
		#endregion


		#region Heplery

		/// <summary>
		/// Enforces that the fan polygons together are at least as wide as a quarter circle of
		/// radius m_OdlegloscOdWewnPoliczka, plus one unit each.
		/// </summary>
		private void KontrolaSzerStopniaZabiegowego()
		{

			// Quarter-arc length π·r/2 shared by the count; with r = 55 and 3 polygons this is
			// 86.39 / 3 = 28.80. The divisor is an int but the division is done in float, so a
			// zero count yields infinity instead of throwing.
			float ZabiegMinSzerStopnia = (float)System.Math.PI*m_OdlegloscOdWewnPoliczka/(2*m_LiczbaStopniZabiegowych);
			
			// The extra unit makes the minimum strictly larger than the arc share: 28.80 becomes
			// 29.80.
			ZabiegMinSzerStopnia += 1;

			if (m_SzerStopniaZabiegowego < ZabiegMinSzerStopnia)
				m_SzerStopniaZabiegowego = ZabiegMinSzerStopnia;

		}


		public void ObliczOdstepDoPunktuZbiegu()
		{
			// Half the total fan width minus half the quarter-arc length, which is the same
			// quantity the fan builders call minOdlZab. With 3 polygons, width 30 and distance 55:
			// 1.5·30 − 43.20 = 1.80. A negative result means the arc alone is longer than the fan.
			m_InfoOdstepDoPunktuZbiegu = (float)(m_LiczbaStopniZabiegowych/2.0f)*m_SzerStopniaZabiegowego
				- (float)System.Math.PI*m_OdlegloscOdWewnPoliczka/4.0f;
		}
				

		#endregion


		/// <summary>
		/// For each fan polygon, builds a 4-point strip lying between two lines parallel to its
		/// edge p0–p3, at distances nosek and nosek+grubPodstopnicy, and clipped by the infinite
		/// lines through p0–p1 and p2–p3. The results replace PodstopnieInfo, and a new list
		/// holding the same objects is returned.
		/// </summary>
		public List <StopienInfo> ObliczWspPodstopni_ZabiegDolny( List<StopienInfo> liStopnieWidoczne, float nosek, float grubPodstopnicy)
		{
			PodstopnieInfo.Clear();
			List<StopienInfo> liPodstopnieRet = new List<StopienInfo>();

			// Works on an array copy, so adding to or clearing StopnieZabInfo inside the loop
			// could not disturb the iteration.
			StopienInfo[] stopnieZabInfo = new StopienInfo[this.StopnieZabInfo.Count];
			StopnieZabInfo.CopyTo(stopnieZabInfo);
			StopienInfo znaStopien;

			List<Punkt> punkty;
			PointF narPunkt = new PointF();
			PointF narStPunkt = new PointF();
			c2dLine narLinia, narStLinia;
			c2dLine linia1 = new c2dLine();
			c2dLine linia2 = new c2dLine();

			for(int i = 0; i < stopnieZabInfo.GetLength(0); i++)
			{
				znaStopien = stopnieZabInfo[i];
				punkty = stopnieZabInfo[i].Wspolrzedne;
				// Each fan polygon is read at indices 0 to 3, so every entry must carry at least
				// four points.
				StopienInfo StDolny = new StopienInfo(znaStopien.NumStopnia,4);

				// linie przesuwane o nosek
				narLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				// CreateParallelLines fills both offset candidates; the test below keeps linia1
				// when its start point is not below the base line's start in Y, otherwise linia2.
				// This Dolny variant uses >=, the Gorny variant <=.
				narLinia.CreateParallelLines(nosek,ref linia1,ref linia2);
				PointF temp = linia1.StartPt;
				if(temp.Y >= narLinia.StartPt.Y)
				{
					narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
				}
				else
				{
					narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
				}

				narStLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
				// IntersectInvinit intersects the lines as unbounded, so the corner is found even
				// when it falls beyond the segment p0–p1; point 0 is where the nosek offset meets
				// that line.
				narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
				StDolny.Wspolrzedne[0].X = (double)narPunkt.X;
				StDolny.Wspolrzedne[0].Y = (double)narPunkt.Y;

				// The same offset is rebuilt at nosek+grubPodstopnicy; points 1 and 2 both lie on
				// it, so the strip is grubPodstopnicy wide, measured perpendicular to p0–p3.
				narLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				narLinia.CreateParallelLines(nosek+grubPodstopnicy,ref linia1,ref linia2);
				PointF temp2 = linia1.StartPt;
				if(temp2.Y >= narLinia.StartPt.Y)
				{
					narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
				}
				else
				{
					narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
				}
				narStLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
				narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
				StDolny.Wspolrzedne[1].X = (double)narPunkt.X;
				StDolny.Wspolrzedne[1].Y = (double)narPunkt.Y;

				narLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				narLinia.CreateParallelLines(nosek+grubPodstopnicy,ref linia1,ref linia2);
				PointF temp3 = linia1.StartPt;
				if(temp3.Y >= narLinia.StartPt.Y)
				{
					narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
				}
				else
				{
					narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
				}
				// Points 2 and 3 use the line through p2–p3, which closes the strip at the far
				// end; the point order 0,1,2,3 goes around the strip.
				narStLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
				StDolny.Wspolrzedne[2].X = (double)narPunkt.X;
				StDolny.Wspolrzedne[2].Y = (double)narPunkt.Y;

				// linie przesuwane o nosek
				narLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				// Rebuilt from scratch because narLinia was overwritten by the deeper offset
				// above.
				narLinia.CreateParallelLines(nosek,ref linia1,ref linia2);
				PointF temp4 = linia1.StartPt;
				if(temp4.Y >= narLinia.StartPt.Y)
				{
					narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
				}
				else
				{
					narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
				}
				narStLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
				StDolny.Wspolrzedne[3].X = (double)narPunkt.X;
				StDolny.Wspolrzedne[3].Y = (double)narPunkt.Y;

				// ObliczDlugBokow is not called on these strips, unlike the Full and fan polygons.
				PodstopnieInfo.Add(StDolny);

			}
			// The returned list is a new container, but it holds the same StopienInfo objects as
			// PodstopnieInfo, so editing a returned item also edits the stored one.
			liPodstopnieRet = new List<StopienInfo>();
			foreach ( StopienInfo st in PodstopnieInfo )
			{
				liPodstopnieRet.Add(st);
			}
			
			return(liPodstopnieRet);
		}

		/// <summary>
		/// Mirror of ObliczWspPodstopni_ZabiegDolny for the fan built by
		/// ObliczWspStopniZabiegowych_ZabiegGorny; the only change is that the offset kept is the
		/// one whose start is not above the base line in Y (&lt;=).
		/// </summary>
		public List <StopienInfo> ObliczWspPodstopni_ZabiegGorny( List<StopienInfo> liStopnieWidoczne, float nosek, float grubPodstopnicy)
		{
			PodstopnieInfo.Clear();

			List<StopienInfo> liPodstopnieRet = new List<StopienInfo>();

			StopienInfo[] stopnieZabInfo = new StopienInfo[this.StopnieZabInfo.Count];
			StopnieZabInfo.CopyTo(stopnieZabInfo);
			StopienInfo znaStopien;

			List<Punkt> punkty;
			PointF narPunkt = new PointF();
			PointF narStPunkt = new PointF();
			c2dLine narLinia, narStLinia;
			c2dLine linia1 = new c2dLine();
			c2dLine linia2 = new c2dLine();

			for(int i = 0; i < stopnieZabInfo.GetLength(0); i++)
			{
				znaStopien = stopnieZabInfo[i];
				punkty = stopnieZabInfo[i].Wspolrzedne;
				StopienInfo StDolny = new StopienInfo(znaStopien.NumStopnia,4);

				// linie przesuwane o nosek
				narLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				narLinia.CreateParallelLines(nosek,ref linia1,ref linia2);
				PointF temp = linia1.StartPt;
				if(temp.Y <= narLinia.StartPt.Y)
				{
					narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
				}
				else
				{
					narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
				}
				narStLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
				narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

				StDolny.Wspolrzedne[0].X = (double)narPunkt.X;
				StDolny.Wspolrzedne[0].Y = (double)narPunkt.Y;

				narLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				narLinia.CreateParallelLines(nosek+grubPodstopnicy,ref linia1,ref linia2);
				PointF temp2 = linia1.StartPt;
				if(temp2.Y <= narLinia.StartPt.Y)
				{
					narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
				}
				else
				{
					narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
				}

				narStLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
				narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

				StDolny.Wspolrzedne[1].X = (double)narPunkt.X;
				StDolny.Wspolrzedne[1].Y = (double)narPunkt.Y;

				narLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				narLinia.CreateParallelLines(nosek+grubPodstopnicy,ref linia1,ref linia2);
				PointF temp3 = linia1.StartPt;
				if(temp3.Y <= narLinia.StartPt.Y)
				{
					narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
				}
				else
				{
					narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
				}
				narStLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

				StDolny.Wspolrzedne[2].X = (double)narPunkt.X;
				StDolny.Wspolrzedne[2].Y = (double)narPunkt.Y;

				// linie przesuwane o nosek
				narLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				narLinia.CreateParallelLines(nosek,ref linia1,ref linia2);
				PointF temp4 = linia1.StartPt;
				if(temp4.Y <= narLinia.StartPt.Y)
				{
					narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
				}
				else
				{
					narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
				}
				narStLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[3].X,(float)punkty[3].Y));
				narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

				StDolny.Wspolrzedne[3].X = (double)narPunkt.X;
				StDolny.Wspolrzedne[3].Y = (double)narPunkt.Y;

				PodstopnieInfo.Add(StDolny);
			}
			liPodstopnieRet = new List<StopienInfo>();
			foreach ( StopienInfo st in PodstopnieInfo )
			{
				liPodstopnieRet.Add(st);
			}
			
			return(liPodstopnieRet);
		}

		/// <summary>
		/// Builds a trimmed outline for each fan polygon. Each keeps the edge p3–p0, replaces edge
		/// p1–p2 with a parallel shifted by zakladkaStopnia, and is cut at the inner and outer ends
		/// by lines moved by wciecieWewn and wciecieZewn. The polygon at index ceil(count/2) − 1
		/// instead gets six points.
		/// </summary>
		public List <StopienInfo> ObliczWspStopniFull_ZabiegDolny(List<StopienInfo> liStopnieWidoczne, 
			float wciecieWewn, float wciecieZewn, float zakladkaStopnia, enTypSchodow typSchodow)
		{
			List<StopienInfo> liStopnieRet = new List<StopienInfo>();

			StopienInfo[] stopnieZabInfo = new StopienInfo[this.StopnieZabInfo.Count];
			StopnieZabInfo.CopyTo(stopnieZabInfo);
			StopienInfo znaStopien;

			List<Punkt> punkty;
			PointF narPunkt = new PointF();
			PointF narStPunkt = new PointF();
			c2dLine narLinia, narStLinia;
			c2dLine linia1 = new c2dLine();
			c2dLine linia2 = new c2dLine();
			int liczbaWyszczStopni;
			int liczbaStopni;
			// liczbaStopni = ceil(count / 2); for 4 fan polygons it is 2, and for 5 it is 3.
			// Indices below it count as the first half, the rest as the second.
			if(stopnieZabInfo.GetLength(0)%2 ==0)
			{
				liczbaStopni = stopnieZabInfo.GetLength(0)/2;
			}
			else
			{
				liczbaStopni = stopnieZabInfo.GetLength(0)/2 + 1;
			}
			// An odd count of fan polygons makes the builder emit a split middle pair, so the
			// hexagon must take its offset edge from the next entry (i+1). With an odd count, i+1
			// is always a valid index because the hexagon index is ceil(count/2) − 1.
			if(this.LiczbaStopniZabiegowych%2 == 0)
				liczbaWyszczStopni = 0;
			else
				liczbaWyszczStopni = 1;

			for(int i = 0; i < stopnieZabInfo.GetLength(0); i++)
			{
				znaStopien = stopnieZabInfo[i];
				punkty = stopnieZabInfo[i].Wspolrzedne;
				StopienInfo StDolny;
				// Example: with 3 fan polygons the builder leaves 4 entries, liczbaStopni = 2, and
				// entry 1 (the first half of the split middle pair) becomes the hexagon.
				if(i == liczbaStopni-1)
				{
					StDolny = new StopienInfo(znaStopien.NumStopnia,6);
				}
				else
				{
					StDolny = new StopienInfo(znaStopien.NumStopnia,4);
				}

				// linie przesuwane o zakladke - wewnetrzna linia
				if(StDolny.Wspolrzedne.Count == 4)
				{
					// Points 0 and 3 lie on the unshifted edge p3–p0, so the trimmed outline keeps
					// that side exactly.
					narLinia = new c2dLine(new PointF((float)punkty[3].X,(float)punkty[3].Y),new PointF((float)punkty[0].X,(float)punkty[0].Y));
				
					// In the first half, p0 and p1 share X = 0, so this inner cut is the vertical
					// line X = wciecieWewn. In the second half it is the horizontal line Y = p0.Y
					// − wciecieWewn, because the mirrored polygons are oriented the other way.
					if( i < liczbaStopni )
					{
						narStLinia = new c2dLine(new PointF((float)punkty[0].X+wciecieWewn,(float)punkty[0].Y),new PointF((float)punkty[1].X+wciecieWewn,(float)punkty[0].Y+10));
					}
					else
					{
						narStLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y-wciecieWewn),new PointF((float)punkty[0].X+10,(float)punkty[0].Y-wciecieWewn));
					}
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
					StDolny.Wspolrzedne[0].X = (double)narPunkt.X;
					StDolny.Wspolrzedne[0].Y = (double)narPunkt.Y;

					// linie przesuwane o zakladke
					narLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
					// Of the two parallels to p2–p1 at distance zakladkaStopnia, the one whose
					// start is not below in Y is kept; points 1 and 2 lie on it.
					narLinia.CreateParallelLines(zakladkaStopnia,ref linia1,ref linia2);
					PointF temp = linia1.StartPt;
					if(temp.Y >= narLinia.StartPt.Y)
					{
						narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
					}
					else
					{
						narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
					}
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StDolny.Wspolrzedne[1].X = (double)narPunkt.X;
					StDolny.Wspolrzedne[1].Y = (double)narPunkt.Y;

					// linie przesuwane o zakladke - zawnetrzna linia
					if( i < liczbaStopni )
					{
						// Outer cut for the first half: the vertical line X = p3.X − wciecieZewn.
						narStLinia = new c2dLine(new PointF((float)punkty[3].X-wciecieZewn,(float)punkty[3].Y),new PointF((float)punkty[3].X-wciecieZewn,(float)punkty[3].Y-10));
					}
					else
					{
						// Outer cut for the second half: the edge p3–p2 raised by wciecieZewn in
						// Y.
						narStLinia = new c2dLine(new PointF((float)punkty[3].X,(float)punkty[3].Y+wciecieZewn),new PointF((float)punkty[2].X,(float)punkty[2].Y+wciecieZewn));
					}
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StDolny.Wspolrzedne[2].X = (double)narPunkt.X;
					StDolny.Wspolrzedne[2].Y = (double)narPunkt.Y;
					
					// linie przesuwane o zakladke - zawnetrzna linia
					narLinia = new c2dLine(new PointF((float)punkty[3].X,(float)punkty[3].Y),new PointF((float)punkty[0].X,(float)punkty[0].Y));
					// narStLinia still holds the outer cut, so point 3 is where the original edge
					// p3–p0 meets that cut, closing the quadrilateral.
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StDolny.Wspolrzedne[3].X = (double)narPunkt.X;
					StDolny.Wspolrzedne[3].Y = (double)narPunkt.Y;

					// Side lengths are recomputed only after all corners are set; doing it earlier
					// would measure the zeroed points.
					StDolny.ObliczDlugBokow();
					liStopnieRet.Add(StDolny);

					
				}
				else if(StDolny.Wspolrzedne.Count == 6)
				{
					narLinia = new c2dLine(new PointF((float)punkty[3].X,(float)punkty[3].Y),new PointF((float)punkty[0].X,(float)punkty[0].Y));
					// The inner cut for the hexagon is the line p0–p1 shifted by wciecieWewn in X;
					// points 0 and 1 are its crossings with edge p3–p0 and with the unshifted edge
					// p2–p1.
					narStLinia = new c2dLine(new PointF((float)punkty[0].X+wciecieWewn,(float)punkty[0].Y),new PointF((float)punkty[1].X+wciecieWewn,(float)punkty[1].Y));

					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
					StDolny.Wspolrzedne[0].X = (double)narPunkt.X;
					StDolny.Wspolrzedne[0].Y = (double)narPunkt.Y;

					narLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
					StDolny.Wspolrzedne[1].X = (double)narPunkt.X;
					StDolny.Wspolrzedne[1].Y = (double)narPunkt.Y;

					// linie przesuwane o zakladke - wewnetrzna linia
					if(liczbaWyszczStopni == 1)
					{
						// For the split middle pair, the offset is taken from the partner entry's
						// p2–p1 edge, so the hexagon's trimmed side follows the far half of the
						// pair.
						znaStopien = stopnieZabInfo[i+1];
						narLinia = new c2dLine(new PointF((float)znaStopien.Wspolrzedne[2].X,(float)znaStopien.Wspolrzedne[2].Y),new PointF((float)znaStopien.Wspolrzedne[1].X,(float)znaStopien.Wspolrzedne[1].Y));
					}
					else
					{
						narLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
					}
					narLinia.CreateParallelLines(zakladkaStopnia,ref linia1,ref linia2);
					PointF temp = linia1.StartPt;
					if(temp.Y >= narLinia.StartPt.Y)
					{
						narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
					}
					else
					{
						narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
					}

					// Point 2 is the offset edge cut by the horizontal line at p1.Y − wciecieWewn.
					narStLinia = new c2dLine(new PointF((float)punkty[1].X,(float)punkty[1].Y-wciecieWewn),new PointF((float)punkty[1].X+10,(float)punkty[1].Y-wciecieWewn));

					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StDolny.Wspolrzedne[2].X = (double)narPunkt.X;
					StDolny.Wspolrzedne[2].Y = (double)narPunkt.Y;

					// linie przesuwane o zakladke - zawnetrzna linia
					if(liczbaWyszczStopni == 1)
					{
						znaStopien = stopnieZabInfo[i+1];
						narLinia = new c2dLine(new PointF((float)znaStopien.Wspolrzedne[2].X,(float)znaStopien.Wspolrzedne[2].Y),new PointF((float)znaStopien.Wspolrzedne[1].X,(float)znaStopien.Wspolrzedne[1].Y));
					}
					else
					{
						narLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
					}
					narLinia.CreateParallelLines(zakladkaStopnia,ref linia1,ref linia2);
					PointF temp2 = linia1.StartPt;
					if(temp2.Y >= narLinia.StartPt.Y)
					{
						narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
					}
					else
					{
						narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
					}

					// Point 3 is the offset edge cut by the horizontal line at p2.Y + wciecieZewn;
					// point 4 uses the same horizontal line with the unshifted edge p2–p1.
					narStLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y+wciecieZewn),new PointF((float)punkty[2].X+10,(float)punkty[2].Y+wciecieZewn));
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StDolny.Wspolrzedne[3].X = (double)narPunkt.X;
					StDolny.Wspolrzedne[3].Y = (double)narPunkt.Y;

					narLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StDolny.Wspolrzedne[4].X = (double)narPunkt.X;
					StDolny.Wspolrzedne[4].Y = (double)narPunkt.Y;

					narLinia = new c2dLine(new PointF((float)punkty[3].X,(float)punkty[3].Y),new PointF((float)punkty[0].X,(float)punkty[0].Y));
					// Point 5 closes the hexagon on edge p3–p0, cut by the vertical line X = p3.X
					// − wciecieZewn.
					narStLinia = new c2dLine(new PointF((float)punkty[3].X-wciecieZewn,(float)punkty[3].Y),new PointF((float)punkty[3].X-wciecieZewn,(float)punkty[3].Y+10));

					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
					StDolny.Wspolrzedne[5].X = (double)narPunkt.X;
					StDolny.Wspolrzedne[5].Y = (double)narPunkt.Y;

					StDolny.ObliczDlugBokow();
					liStopnieRet.Add(StDolny);

				}
			}
			return liStopnieRet;
		}

		/// <summary>
		/// Mirror of ObliczWspStopniFull_ZabiegDolny for the fan from
		/// ObliczWspStopniZabiegowych_ZabiegGorny. The inner and outer cuts swap between horizontal
		/// and vertical lines, and each offset keeps the parallel whose start is not above in Y
		/// (&lt;=).
		/// </summary>
		public List <StopienInfo> ObliczWspStopniFull_ZabiegGorny(List<StopienInfo> liStopnieWidoczne, 
			float wciecieWewn, float wciecieZewn, float zakladkaStopnia, enTypSchodow typSchodow)
		{
			List<StopienInfo> liStRet = new List<StopienInfo>();
			StopienInfo[] stopnieZabInfo = new StopienInfo[this.StopnieZabInfo.Count];
			StopnieZabInfo.CopyTo(stopnieZabInfo);
			StopienInfo znaStopien;

			List<Punkt> punkty;
			PointF narPunkt = new PointF();
			PointF narStPunkt = new PointF();
			c2dLine narLinia, narStLinia;
			c2dLine linia1 = new c2dLine();
			c2dLine linia2 = new c2dLine();
			int liczbaWyszczStopni;
			int liczbaStopni;
			if(stopnieZabInfo.GetLength(0)%2 ==0)
			{
				liczbaStopni = stopnieZabInfo.GetLength(0)/2;
			}
			else
			{
				liczbaStopni = stopnieZabInfo.GetLength(0)/2 + 1;
			}
			if(this.LiczbaStopniZabiegowych%2 == 0)
			{
				liczbaWyszczStopni = 0;
			}
			else
			{
				liczbaWyszczStopni = 1;
			}


			for(int i = 0; i < stopnieZabInfo.GetLength(0); i++)
			{
				znaStopien = stopnieZabInfo[i];
				punkty = stopnieZabInfo[i].Wspolrzedne;
				StopienInfo StGorny;
				if(i == liczbaStopni-1)
				{
					StGorny = new StopienInfo(znaStopien.NumStopnia,6);
				}
				else
				{
					StGorny = new StopienInfo(znaStopien.NumStopnia,4);
				}

				// linie przesuwane o zakladke - wewnetrzna linia
				if(StGorny.Wspolrzedne.Count == 4)
				{
					narLinia = new c2dLine(new PointF((float)punkty[3].X,(float)punkty[3].Y),new PointF((float)punkty[0].X,(float)punkty[0].Y));

					// In the first half of this fan, p0 and p3 lie on Y = 0 and Y = szerBiegu, so
					// the inner cut is the horizontal line p0.Y − wciecieWewn. The second half
					// uses the vertical line p0.X − wciecieWewn.
					if( i < liczbaStopni )
					{
						narStLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y-wciecieWewn),new PointF((float)punkty[0].X+10,(float)punkty[0].Y-wciecieWewn));
					}
					else
					{
						narStLinia = new c2dLine(new PointF((float)punkty[0].X-wciecieWewn,(float)punkty[0].Y),new PointF((float)punkty[0].X-wciecieWewn,(float)punkty[0].Y-10));
					}

					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
					StGorny.Wspolrzedne[0].X = (double)narPunkt.X;
					StGorny.Wspolrzedne[0].Y = (double)narPunkt.Y;

					// linie przesuwane o zakladke
					narLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
					narLinia.CreateParallelLines(zakladkaStopnia,ref linia1,ref linia2);
					PointF temp = linia1.StartPt;
					if(temp.Y <= narLinia.StartPt.Y)
					{
						narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
					}
					else
					{
						narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
					}
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StGorny.Wspolrzedne[1].X = (double)narPunkt.X;
					StGorny.Wspolrzedne[1].Y = (double)narPunkt.Y;

					// linie przesuwane o zakladke - zawnetrzna linia
					if( i < liczbaStopni )
					{
						// Outer cut: horizontal at p3.Y + wciecieZewn in the first half, vertical
						// at p3.X + wciecieZewn in the second.
						narStLinia = new c2dLine(new PointF((float)punkty[3].X,(float)punkty[3].Y+wciecieZewn),new PointF((float)punkty[3].X+10,(float)punkty[3].Y+wciecieZewn));
					}
					else
					{
						narStLinia = new c2dLine(new PointF((float)punkty[3].X+wciecieZewn,(float)punkty[3].Y),new PointF((float)punkty[3].X+wciecieZewn,(float)punkty[3].Y-10));
					}

					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StGorny.Wspolrzedne[2].X = (double)narPunkt.X;
					StGorny.Wspolrzedne[2].Y = (double)narPunkt.Y;

					narLinia = new c2dLine(new PointF((float)punkty[3].X,(float)punkty[3].Y),new PointF((float)punkty[0].X,(float)punkty[0].Y));
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StGorny.Wspolrzedne[3].X = (double)narPunkt.X;
					StGorny.Wspolrzedne[3].Y = (double)narPunkt.Y;

					StGorny.ObliczDlugBokow();
					liStRet.Add(StGorny);
				}
				else if(StGorny.Wspolrzedne.Count == 6)
				{
					narLinia = new c2dLine(new PointF((float)punkty[3].X,(float)punkty[3].Y),new PointF((float)punkty[0].X,(float)punkty[0].Y));
					// The hexagon's inner cut is line p0–p1 moved down by wciecieWewn in Y; points
					// 0 and 1 are its crossings with edges p3–p0 and p2–p1.
					narStLinia = new c2dLine(new PointF((float)punkty[0].X,(float)punkty[0].Y-wciecieWewn),new PointF((float)punkty[1].X,(float)punkty[1].Y-wciecieWewn));

					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StGorny.Wspolrzedne[0].X = (double)narPunkt.X;
					StGorny.Wspolrzedne[0].Y = (double)narPunkt.Y;

					narLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
					StGorny.Wspolrzedne[1].X = (double)narPunkt.X;
					StGorny.Wspolrzedne[1].Y = (double)narPunkt.Y;

					// linie przesuwane o zakladke - wewnetrzna linia
					if(liczbaWyszczStopni == 1)
					{
						znaStopien = stopnieZabInfo[i+1];
						narLinia = new c2dLine(new PointF((float)znaStopien.Wspolrzedne[2].X,(float)znaStopien.Wspolrzedne[2].Y),new PointF((float)znaStopien.Wspolrzedne[1].X,(float)znaStopien.Wspolrzedne[1].Y));
					}
					else
					{
						narLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
					}
					narLinia.CreateParallelLines(zakladkaStopnia,ref linia1,ref linia2);
					PointF temp = linia1.StartPt;
					if(temp.Y <= narLinia.StartPt.Y)
					{
						narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
					}
					else
					{
						narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
					}

					// This vertical cut is shifted by wciecieWewn in both X and Y from p1; being
					// vertical, only its X offset affects the intersection.
					narStLinia = new c2dLine(new PointF((float)punkty[1].X-wciecieWewn,(float)punkty[1].Y+wciecieWewn),new PointF((float)punkty[1].X-wciecieWewn,(float)punkty[1].Y+wciecieWewn+10));
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StGorny.Wspolrzedne[2].X = (double)narPunkt.X;
					StGorny.Wspolrzedne[2].Y = (double)narPunkt.Y;

					// linie przesuwane o zakladke - zawnetrzna linia
					if(liczbaWyszczStopni == 1)
					{
						znaStopien = stopnieZabInfo[i+1];
						narLinia = new c2dLine(new PointF((float)znaStopien.Wspolrzedne[2].X,(float)znaStopien.Wspolrzedne[2].Y),new PointF((float)znaStopien.Wspolrzedne[1].X,(float)znaStopien.Wspolrzedne[1].Y));
					}
					else
					{
						narLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));
					}
					narLinia.CreateParallelLines(zakladkaStopnia,ref linia1,ref linia2);
					PointF temp2 = linia1.StartPt;
					if(temp2.Y <= narLinia.StartPt.Y)
					{
						narLinia = new c2dLine(linia1.StartPt,linia1.EndPt);
					}
					else
					{
						narLinia = new c2dLine(linia2.StartPt,linia2.EndPt);
					}

					// The same holds here: only p2.X + wciecieZewn matters for this vertical line.
					narStLinia = new c2dLine(new PointF((float)punkty[2].X+wciecieZewn,(float)punkty[2].Y+wciecieZewn),new PointF((float)punkty[2].X+wciecieZewn,(float)punkty[2].Y+wciecieZewn+10));
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StGorny.Wspolrzedne[3].X = (double)narPunkt.X;
					StGorny.Wspolrzedne[3].Y = (double)narPunkt.Y;

					narLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y),new PointF((float)punkty[1].X,(float)punkty[1].Y));

					// The edge p2–p3 raised by wciecieZewn gives point 4 with the unshifted edge
					// p2–p1 and point 5 with edge p3–p0.
					narStLinia = new c2dLine(new PointF((float)punkty[2].X,(float)punkty[2].Y+wciecieZewn),new PointF((float)punkty[3].X,(float)punkty[3].Y+wciecieZewn));
					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);

					StGorny.Wspolrzedne[4].X = (double)narPunkt.X;
					StGorny.Wspolrzedne[4].Y = (double)narPunkt.Y;
			
					narLinia = new c2dLine(new PointF((float)punkty[3].X,(float)punkty[3].Y),new PointF((float)punkty[0].X,(float)punkty[0].Y));

					narLinia.IntersectInvinit(narStLinia,ref narPunkt,ref narStPunkt);
					StGorny.Wspolrzedne[5].X = (double)narPunkt.X;
					StGorny.Wspolrzedne[5].Y = (double)narPunkt.Y;

					StGorny.ObliczDlugBokow();
					liStRet.Add(StGorny);
				}
			}
			
			return liStRet;
		}

		/// <summary>
		/// Rebuilds StopnieZabInfo as a quarter-turn fan between the lines X = 0 and X =
		/// −szerBiegu. It first generates the first half polygon by polygon, then adds the middle
		/// entries, then mirrors the first half across the line y = −x. Entries are numbered upward
		/// from numerStopnia + 1. The fill-in code reads StopnieZabInfo[Count − 1], so at least one
		/// first-half polygon must exist; with fewer than 2 fan polygons that index is −1 and the
		/// call throws.
		/// </summary>
		public List <StopienInfo> ObliczWspStopniZabiegowych_ZabiegDolny( float szerBiegu, int numerStopnia)
		{
			StopnieZabInfo.Clear();

			List<StopienInfo> liRetStopnie = new List<StopienInfo>();
			int ilkSt = this.LiczbaStopniZabiegowych;
			float szStZab = this.SzerokoscStopniaZabiegowego;
			float odlWewPol = this.OdstepOdWewnPoliczka;
			float dlugBiegu = szerBiegu;
			// Total length of the fan measured along the inner path: count × width.
			float szerBiegZab = ilkSt*szStZab;
			// Quarter-circle length 2πr/4; with r = 55 this is 86.39.
			float dlugLukuZab = (float)(2.0f*(float)System.Math.PI*odlWewPol)/4.0f;
			// Straight run before and after the arc; it equals ObliczOdstepDoPunktuZbiegu's value.
			// With 3 × 30 = 90 it is (90 − 86.39) / 2 = 1.80.
			float minOdlZab = (szerBiegZab - dlugLukuZab)/2;
			// Number of polygons generated before the middle: n/2 − 1 for even n, n/2 for odd n.
			// So 4 gives 1, 5 gives 2, 3 gives 1.
			int retStopnie = (ilkSt%2==0)? ilkSt/2 -1 : ilkSt/2;
			// Without this, 2 would give 0 generated polygons and leave nothing for the fill-in to
			// read.
			if(ilkSt == 2)
			{
				retStopnie = 1;
			}
			// With zero width and zero distance there is no arc to follow, so the polygons share a
			// corner at the origin and split the quarter turn into equal angles.
			if( szStZab == 0 && odlWewPol == 0)
			{
				// A quarter turn (about π/2) divided by the count; with 4 polygons each step is
				// π/8, and with run width 100 the first outer corner is (−100, 41.4).
				float alfa = 1.5707964f/ilkSt;
				for(int i = 0; i < retStopnie; i++)
				{
					numerStopnia ++;
					StopienInfo nowyStopien = new StopienInfo(numerStopnia,4);
					nowyStopien.Wspolrzedne[0].X = (double)0;
					nowyStopien.Wspolrzedne[0].Y = (double)0;
					nowyStopien.Wspolrzedne[1].X = (double)0;
					nowyStopien.Wspolrzedne[1].Y = (double)0;
					nowyStopien.Wspolrzedne[2].X = (double)-dlugBiegu;
					nowyStopien.Wspolrzedne[2].Y = dlugBiegu*(float)System.Math.Tan((i+1)*alfa);
					nowyStopien.Wspolrzedne[3].X = (double)-dlugBiegu;
					// Each polygon starts where the previous one's outer corner ended, so the
					// wedges tile without gaps.
					nowyStopien.Wspolrzedne[3].Y = (double)((i==0)? 0 : StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[2].Y);
					nowyStopien.ObliczDlugBokow();
					StopnieZabInfo.Add(nowyStopien);
				}
			}
			else
			{				
				// Path length already covered by earlier polygons; comparing it to minOdlZab
				// decides whether the next polygon ends on the straight part or on the arc.
				float bokDoWyl = 0;
				for(int i = 0; i < retStopnie; i++)
				{				
					PointF nowyPkt;
					if(bokDoWyl <= minOdlZab)
					{
						if(bokDoWyl+szStZab <= minOdlZab)
						{
							// Ending point still on the straight part: a point at X = odlWewPol,
							// advanced along Y from −minOdlZab.
							nowyPkt = new PointF(odlWewPol,-minOdlZab+bokDoWyl+szStZab);
						}
						else
						{
							// Arc length past the straight part; both branches compute bokDoWyl +
							// szStZab − minOdlZab.
							float bokWyl = szStZab -(minOdlZab - bokDoWyl);
							// Arc angle = arc length / radius. Example: bokWyl = 28.2 with r = 55
							// gives 0.513 rad, so the point is (55·cos, 55·sin) = (47.9, 27.0).
							float katRad = bokWyl/odlWewPol;
							float strPod = odlWewPol*(float)System.Math.Sin(katRad);
							// sin/tan equals cos, so bokPrz is the X of the point on the circle;
							// at an angle of zero, tan is zero and this divides by zero.
							float bokPrz = strPod/(float)System.Math.Tan(katRad);
							nowyPkt = new PointF(bokPrz,strPod);
						}
					}
					else
					{
						float bokWyl = bokDoWyl + szStZab - minOdlZab;
						float katRad = bokWyl/odlWewPol;
						float strPod = odlWewPol*(float)System.Math.Sin(katRad);
						float bokPrz = strPod/(float)System.Math.Tan(katRad);
						nowyPkt = new PointF(bokPrz,strPod);
					}
					// Accumulated even when the polygon reached the arc, so the next polygon's arc
					// angle measures from the same start.
					bokDoWyl += szStZab;
		
					numerStopnia++;
					StopienInfo nowyStopien = new StopienInfo(numerStopnia,4);
					nowyStopien.Wspolrzedne[0].X = 0;
					// The first polygon starts at −minOdlZab; later ones reuse the previous
					// polygon's point 1, so the inner corners chain.
					nowyStopien.Wspolrzedne[0].Y = (i==0)? -minOdlZab : StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[1].Y;
					nowyStopien.Wspolrzedne[1].X = 0;
											// Start from −minOdlZab and add the slope from
											// (−minOdlZab, −minOdlZab) to nowyPkt times minOdlZab.
											// With m = 1.8 and nowyPkt = (47.9, 27.0) the result
											// is −1.8 + 28.8·1.8/49.7 = −0.76.
											nowyStopien.Wspolrzedne[1].Y = -minOdlZab + (nowyPkt.Y + minOdlZab)*minOdlZab/(nowyPkt.X + minOdlZab);
											nowyStopien.Wspolrzedne[2].X = -szerBiegu;
											// Same slope times (szerBiegu + minOdlZab); with
											// szerBiegu = 100 this gives −1.8 + 28.8·101.8/49.7 =
											// 57.1.
											nowyStopien.Wspolrzedne[2].Y = -minOdlZab + (nowyPkt.Y + minOdlZab)*(szerBiegu + minOdlZab)/(nowyPkt.X + minOdlZab);
											nowyStopien.Wspolrzedne[3].X = -szerBiegu;
					nowyStopien.Wspolrzedne[3].Y = (i==0)? -minOdlZab : StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[2].Y;
					nowyStopien.ObliczDlugBokow();
					StopnieZabInfo.Add(nowyStopien);
				}
			} // else
			// Index of the last generated first-half polygon; the mirror loops walk backward from
			// here, so the mirrored copies come out in reverse order.
			int licznik = StopnieZabInfo.Count - 1;
			//dopełnianie stopni 
			if(ilkSt == 2)
			{
				// For 2 polygons the single fill-in swaps and negates the generated polygon's Y
				// values into X, reaching out to the corner (−dlugBiegu, dlugBiegu).
				numerStopnia++;
				StopienInfo nowyStopien = new StopienInfo(numerStopnia,4);
				nowyStopien.Wspolrzedne[0].X = (double)0;
				nowyStopien.Wspolrzedne[0].Y = (double)0;
				nowyStopien.Wspolrzedne[1].X = (double)-StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[0].Y;
				nowyStopien.Wspolrzedne[1].Y = (double)0;
				nowyStopien.Wspolrzedne[2].X = (double)-StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[3].Y;
				nowyStopien.Wspolrzedne[2].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].X = (double)-dlugBiegu;
				nowyStopien.Wspolrzedne[3].Y = (double)dlugBiegu;
				nowyStopien.ObliczDlugBokow();
				StopnieZabInfo.Add(nowyStopien);
			}
			else if( ilkSt%2 == 0)
			{

				// Even count: a middle polygon from the last generated edge to the diagonal that
				// runs from the origin to (−dlugBiegu, dlugBiegu).
				numerStopnia++;
				StopienInfo nowyStopien = new StopienInfo(numerStopnia,4);
				nowyStopien.Wspolrzedne[0].X = (double)0;
				nowyStopien.Wspolrzedne[0].Y = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[1].Y;
				nowyStopien.Wspolrzedne[1].X = (double)0;
				nowyStopien.Wspolrzedne[1].Y = (double)0;
				nowyStopien.Wspolrzedne[2].X = (double)-dlugBiegu;
				nowyStopien.Wspolrzedne[2].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].X = (double)-dlugBiegu;
				nowyStopien.Wspolrzedne[3].Y = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[2].Y;
				nowyStopien.ObliczDlugBokow();
				StopnieZabInfo.Add(nowyStopien);

				// Its partner is built from that middle polygon, with Y negated into X, so the
				// pair meets on the diagonal. Total for even n: (n/2 − 1) + 2 + (n/2 − 1) = n
				// entries.
				numerStopnia++;
				nowyStopien = new StopienInfo(numerStopnia,4);
				nowyStopien.Wspolrzedne[0].X = (double)0;
				nowyStopien.Wspolrzedne[0].Y = (double)0;
				nowyStopien.Wspolrzedne[1].X = (double)-StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[0].Y;
				nowyStopien.Wspolrzedne[1].Y = (double)0;
				nowyStopien.Wspolrzedne[2].X = (double)-StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[3].Y;
				nowyStopien.Wspolrzedne[2].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].X = (double)-dlugBiegu;
				nowyStopien.Wspolrzedne[3].Y = (double)dlugBiegu;
				nowyStopien.ObliczDlugBokow();
				StopnieZabInfo.Add(nowyStopien);

				// Reflects each first-half polygon across y = −x, mapping (x, y) to (−y, −x). The
				// points are swapped in pairs (0↔1, 2↔3) so the corner order keeps its direction
				// after the reflection.
				for(int i = 0; i < retStopnie; i++)
				{
					numerStopnia ++;
					StopienInfo nowyStopien2 = new StopienInfo(numerStopnia,4);
					nowyStopien2.Wspolrzedne[0].X = (double)-StopnieZabInfo[licznik].Wspolrzedne[1].Y;
					nowyStopien2.Wspolrzedne[0].Y = (double)-StopnieZabInfo[licznik].Wspolrzedne[1].X;
					nowyStopien2.Wspolrzedne[1].X = (double)-StopnieZabInfo[licznik].Wspolrzedne[0].Y;
					nowyStopien2.Wspolrzedne[1].Y = (double)-StopnieZabInfo[licznik].Wspolrzedne[0].X;
					nowyStopien2.Wspolrzedne[2].X = (double)-StopnieZabInfo[licznik].Wspolrzedne[3].Y;
					nowyStopien2.Wspolrzedne[2].Y = (double)-StopnieZabInfo[licznik].Wspolrzedne[3].X;
					nowyStopien2.Wspolrzedne[3].X = (double)-StopnieZabInfo[licznik].Wspolrzedne[2].Y;
					nowyStopien2.Wspolrzedne[3].Y = (double)-StopnieZabInfo[licznik].Wspolrzedne[2].X;
					nowyStopien2.ObliczDlugBokow();
					StopnieZabInfo.Add(nowyStopien2);
					licznik--;
				}
			}
			else
			{
				// Odd count: the same middle pair as the even case.
				numerStopnia++;
				StopienInfo nowyStopien = new StopienInfo(numerStopnia,4);
				nowyStopien.Wspolrzedne[0].X = (double)0;
				nowyStopien.Wspolrzedne[0].Y = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[1].Y;
				nowyStopien.Wspolrzedne[1].X = (double)0;
				nowyStopien.Wspolrzedne[1].Y = (double)0;
				nowyStopien.Wspolrzedne[2].X = (double)-dlugBiegu;
				nowyStopien.Wspolrzedne[2].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].X = (double)-dlugBiegu;
				nowyStopien.Wspolrzedne[3].Y = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[2].Y;
				nowyStopien.ObliczDlugBokow();
				StopnieZabInfo.Add(nowyStopien);

				// numerStopnia is not incremented here, so both halves of the middle pair carry
				// the same number, and the list holds n + 1 entries. The Full methods rely on this
				// split to give the first half its hexagon.
				nowyStopien = new StopienInfo(numerStopnia,4);
				nowyStopien.Wspolrzedne[0].X = (double)0;
				nowyStopien.Wspolrzedne[0].Y = (double)0;
				nowyStopien.Wspolrzedne[1].X = (double)-StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[0].Y;
				nowyStopien.Wspolrzedne[1].Y = (double)0;
				nowyStopien.Wspolrzedne[2].X = (double)-StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[3].Y;
				nowyStopien.Wspolrzedne[2].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].X = (double)-dlugBiegu;
				nowyStopien.Wspolrzedne[3].Y = (double)dlugBiegu;
				nowyStopien.ObliczDlugBokow();
				StopnieZabInfo.Add(nowyStopien);

				for(int i = 0; i < retStopnie; i++)
				{
					numerStopnia ++;
					StopienInfo nowyStopien2 = new StopienInfo(numerStopnia,4);
					nowyStopien2.Wspolrzedne[0].X = (double)-StopnieZabInfo[licznik].Wspolrzedne[1].Y;
					nowyStopien2.Wspolrzedne[0].Y = (double)-StopnieZabInfo[licznik].Wspolrzedne[1].X;
					nowyStopien2.Wspolrzedne[1].X = (double)-StopnieZabInfo[licznik].Wspolrzedne[0].Y;
					nowyStopien2.Wspolrzedne[1].Y = (double)-StopnieZabInfo[licznik].Wspolrzedne[0].X;
					nowyStopien2.Wspolrzedne[2].X = (double)-StopnieZabInfo[licznik].Wspolrzedne[3].Y;
					nowyStopien2.Wspolrzedne[2].Y = (double)-StopnieZabInfo[licznik].Wspolrzedne[3].X;
					nowyStopien2.Wspolrzedne[3].X = (double)-StopnieZabInfo[licznik].Wspolrzedne[2].Y;
					nowyStopien2.Wspolrzedne[3].Y = (double)-StopnieZabInfo[licznik].Wspolrzedne[2].X;
					nowyStopien2.ObliczDlugBokow();
					StopnieZabInfo.Add(nowyStopien2);
					licznik--;
				}
			}
			// Returns a new list that holds the same StopienInfo objects that StopnieZabInfo
			// keeps.
			liRetStopnie = new List<StopienInfo>();
			foreach ( StopienInfo stin in StopnieZabInfo )
			{
				liRetStopnie.Add(stin);
			}
			
			return(liRetStopnie);
		}

		/// <summary>
		/// Same construction as ObliczWspStopniZabiegowych_ZabiegDolny with the roles of X and Y
		/// exchanged: the fan lies between Y = 0 and Y = szerBiegu, and the coordinates stay
		/// non-negative. It has the same requirement of at least one generated polygon before the
		/// fill-in.
		/// </summary>
		public List <StopienInfo> ObliczWspStopniZabiegowych_ZabiegGorny( float szerBiegu, int numerStopnia)
		{
			StopnieZabInfo.Clear();

			List<StopienInfo> liRetStopnie = new List<StopienInfo>();
			int ilkSt = this.LiczbaStopniZabiegowych;
			float szStZab = this.SzerokoscStopniaZabiegowego;
			float odlWewPol = this.OdstepOdWewnPoliczka;
			float dlugBiegu = szerBiegu;
			float szerBiegZab = ilkSt*szStZab;
			float dlugLukuZab = (float)(2.0f*(float)System.Math.PI*odlWewPol)/4.0f;
			float minOdlZab = (szerBiegZab - dlugLukuZab)/2;
			int retStopnie = (ilkSt%2==0)? ilkSt/2 -1 : ilkSt/2;
			if(ilkSt == 2)
			{
				retStopnie = 1;
			}
			if( szStZab == 0 && odlWewPol == 0)
			{
				float alfa = 1.5707964f/ilkSt;
				for(int i = 0; i < retStopnie; i++)
				{
					numerStopnia ++;
					StopienInfo nowyStopien = new StopienInfo(numerStopnia,4);
					nowyStopien.Wspolrzedne[0].X = (double)0;
					nowyStopien.Wspolrzedne[0].Y = (double)0;
					nowyStopien.Wspolrzedne[1].X = (double)0;
					nowyStopien.Wspolrzedne[1].Y = (double)0;
					// Degenerate case with X and Y swapped: the outer corners advance along X on
					// the line Y = dlugBiegu.
					nowyStopien.Wspolrzedne[2].X = dlugBiegu*(float)System.Math.Tan((i+1)*alfa);
					nowyStopien.Wspolrzedne[2].Y = (double)dlugBiegu;
					nowyStopien.Wspolrzedne[3].X = (double)((i==0)? 0 : StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[2].X);
					nowyStopien.Wspolrzedne[3].Y = (double)dlugBiegu;
					nowyStopien.ObliczDlugBokow();
					StopnieZabInfo.Add(nowyStopien);
				}
			}
			else
			{				
				float bokDoWyl = 0;
				for(int i = 0; i < retStopnie; i++)
				{				
					PointF nowyPkt;
					if(bokDoWyl <= minOdlZab)
					{
						if(bokDoWyl+szStZab <= minOdlZab)
						{
							// On the straight part the point advances along X at height odlWewPol.
							nowyPkt = new PointF(-minOdlZab+bokDoWyl+szStZab,odlWewPol);
						}
						else
						{
							float bokWyl = szStZab -(minOdlZab - bokDoWyl);
							float katRad = bokWyl/odlWewPol;
							float strPod = odlWewPol*(float)System.Math.Sin(katRad);
							float bokPrz = strPod/(float)System.Math.Tan(katRad);
							// Arc point with swapped coordinates: (r·sin, r·cos).
							nowyPkt = new PointF(strPod,bokPrz);
						}
					}
					else
					{
						float bokWyl = bokDoWyl + szStZab - minOdlZab;
						float katRad = bokWyl/odlWewPol;
						float strPod = odlWewPol*(float)System.Math.Sin(katRad);
						float bokPrz = strPod/(float)System.Math.Tan(katRad);
						nowyPkt = new PointF(strPod,bokPrz);
					}
					bokDoWyl += szStZab;
		
					numerStopnia++;
					StopienInfo nowyStopien = new StopienInfo(numerStopnia,4);
					nowyStopien.Wspolrzedne[0].X = (i==0)? -minOdlZab : StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[1].X;
					nowyStopien.Wspolrzedne[0].Y = 0;
					// The same slope construction as the Dolny variant, with X and Y exchanged.
					// Points 1 and 2 sit on Y = 0 and Y = szerBiegu.
					nowyStopien.Wspolrzedne[1].X = -minOdlZab + (nowyPkt.X + minOdlZab)*minOdlZab/(nowyPkt.Y + minOdlZab);
					nowyStopien.Wspolrzedne[1].Y = 0;
					nowyStopien.Wspolrzedne[2].X = -minOdlZab + (nowyPkt.X + minOdlZab)*(szerBiegu + minOdlZab)/(nowyPkt.Y + minOdlZab);
					nowyStopien.Wspolrzedne[2].Y = szerBiegu;
					nowyStopien.Wspolrzedne[3].X = (i==0)? -minOdlZab : StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[2].X;
					nowyStopien.Wspolrzedne[3].Y = szerBiegu;
					nowyStopien.ObliczDlugBokow();
					StopnieZabInfo.Add(nowyStopien);
				}
			} // else
			int licznik = StopnieZabInfo.Count - 1;
			//dopełnianie stopni 
			if(ilkSt == 2)
			{
				// For 2 polygons the fill-in copies the generated polygon's X values into Y, which
				// reflects it across y = x without negation.
				numerStopnia++;
				StopienInfo nowyStopien = new StopienInfo(numerStopnia,4);
				nowyStopien.Wspolrzedne[0].Y = (double)0;
				nowyStopien.Wspolrzedne[0].X = (double)0;
				nowyStopien.Wspolrzedne[1].Y = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[0].X;
				nowyStopien.Wspolrzedne[1].X = (double)0;
				nowyStopien.Wspolrzedne[2].Y = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[3].X;
				nowyStopien.Wspolrzedne[2].X = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].X = (double)dlugBiegu;
				nowyStopien.ObliczDlugBokow();
				StopnieZabInfo.Add(nowyStopien);
			}
			else if( ilkSt%2 == 0)
			{

				// Even count: a middle polygon closing at the corner (dlugBiegu, dlugBiegu), then
				// its reflected partner.
				numerStopnia++;
				StopienInfo nowyStopien = new StopienInfo(numerStopnia,4);
				nowyStopien.Wspolrzedne[0].Y = (double)0;
				nowyStopien.Wspolrzedne[0].X = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[1].X;
				nowyStopien.Wspolrzedne[1].Y = (double)0;
				nowyStopien.Wspolrzedne[1].X = (double)0;
				nowyStopien.Wspolrzedne[2].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[2].X = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].X = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[2].X;
				nowyStopien.ObliczDlugBokow();
				StopnieZabInfo.Add(nowyStopien);

				numerStopnia++;
				nowyStopien = new StopienInfo(numerStopnia,4);
				nowyStopien.Wspolrzedne[0].Y = (double)0;
				nowyStopien.Wspolrzedne[0].X = (double)0;
				nowyStopien.Wspolrzedne[1].Y = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[0].X;
				nowyStopien.Wspolrzedne[1].X = (double)0;
				nowyStopien.Wspolrzedne[2].Y = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[3].X;
				nowyStopien.Wspolrzedne[2].X = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].X = (double)dlugBiegu;
				nowyStopien.ObliczDlugBokow();
				StopnieZabInfo.Add(nowyStopien);

				// Reflects the first half across y = x. Here X is set to 0 or dlugBiegu directly
				// instead of copying Y, which is the same because those polygons lie on Y = 0 and
				// Y = szerBiegu.
				for(int i = 0; i < retStopnie; i++)
				{
					numerStopnia ++;
					StopienInfo nowyStopien2 = new StopienInfo(numerStopnia,4);
					nowyStopien2.Wspolrzedne[0].Y = (double)StopnieZabInfo[licznik].Wspolrzedne[1].X;
					nowyStopien2.Wspolrzedne[0].X = (double)0;
					nowyStopien2.Wspolrzedne[1].Y = (double)StopnieZabInfo[licznik].Wspolrzedne[0].X;
					nowyStopien2.Wspolrzedne[1].X = (double)0;
					nowyStopien2.Wspolrzedne[2].Y = (double)StopnieZabInfo[licznik].Wspolrzedne[3].X;
					nowyStopien2.Wspolrzedne[2].X = (double)dlugBiegu;
					nowyStopien2.Wspolrzedne[3].Y = (double)StopnieZabInfo[licznik].Wspolrzedne[2].X;
					nowyStopien2.Wspolrzedne[3].X = (double)dlugBiegu;
					nowyStopien2.ObliczDlugBokow();
					StopnieZabInfo.Add(nowyStopien2);
					licznik--;
				}
			}
			else
			{
				numerStopnia++;
				StopienInfo nowyStopien = new StopienInfo(numerStopnia,4);
				nowyStopien.Wspolrzedne[0].Y = (double)0;
				nowyStopien.Wspolrzedne[0].X = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[1].X;
				nowyStopien.Wspolrzedne[1].Y = (double)0;
				nowyStopien.Wspolrzedne[1].X = (double)0;
				nowyStopien.Wspolrzedne[2].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[2].X = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].X = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[2].X;
				nowyStopien.ObliczDlugBokow();
				StopnieZabInfo.Add(nowyStopien);

				// As in the Dolny variant, the second half of the odd middle pair reuses
				// numerStopnia, so the list ends with n + 1 entries.
				nowyStopien = new StopienInfo(numerStopnia,4);
				nowyStopien.Wspolrzedne[0].Y = (double)0;
				nowyStopien.Wspolrzedne[0].X = (double)0;
				nowyStopien.Wspolrzedne[1].Y = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[0].X;
				nowyStopien.Wspolrzedne[1].X = (double)0;
				nowyStopien.Wspolrzedne[2].Y = (double)StopnieZabInfo[StopnieZabInfo.Count-1].Wspolrzedne[3].X;
				nowyStopien.Wspolrzedne[2].X = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].Y = (double)dlugBiegu;
				nowyStopien.Wspolrzedne[3].X = (double)dlugBiegu;
				nowyStopien.ObliczDlugBokow();
				StopnieZabInfo.Add(nowyStopien);

				for(int i = 0; i < retStopnie; i++)
				{
					numerStopnia ++;
					StopienInfo nowyStopien2 = new StopienInfo(numerStopnia,4);
					nowyStopien2.Wspolrzedne[0].Y = (double)StopnieZabInfo[licznik].Wspolrzedne[1].X;
					nowyStopien2.Wspolrzedne[0].X = (double)0;
					nowyStopien2.Wspolrzedne[1].Y = (double)StopnieZabInfo[licznik].Wspolrzedne[0].X;
					nowyStopien2.Wspolrzedne[1].X = (double)0;
					nowyStopien2.Wspolrzedne[2].Y = (double)StopnieZabInfo[licznik].Wspolrzedne[3].X;
					nowyStopien2.Wspolrzedne[2].X = (double)dlugBiegu;
					nowyStopien2.Wspolrzedne[3].Y = (double)StopnieZabInfo[licznik].Wspolrzedne[2].X;
					nowyStopien2.Wspolrzedne[3].X = (double)dlugBiegu;
					nowyStopien2.ObliczDlugBokow();
					StopnieZabInfo.Add(nowyStopien2);
					licznik--;
				}
			}
			// Returns a new list that holds the same objects that StopnieZabInfo keeps.
			liRetStopnie = new List<StopienInfo>();
			foreach ( StopienInfo stin in StopnieZabInfo )
			{
				liRetStopnie.Add(stin);
			}
			
			return(liRetStopnie);
		}
	}//Zabieg2D
}//GarbeLor
