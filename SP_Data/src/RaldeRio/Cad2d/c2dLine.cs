/*
 * Models a straight segment between two PointF ends that draws itself, applies move, scale, mirror
 * and rotate transforms in place, builds offset and perpendicular lines, and finds where it meets
 * a line, arc or circle. Intersection runs in two stages: IntersectInvinit treats this segment as
 * an endless line and the other shape as an endless line or full circle, writes up to two points
 * through ref parameters and returns how many it found; Intersect then keeps only the points
 * inside the segments' bounding boxes and, for arcs, inside the arc's angle span.
 * IntersectInvinit_pt0 treats the circle as if centred at the origin, and Intersect_pt0 filters
 * IntersectInvinit's points using angles taken about the origin. Every transform override calls
 * the base version first and then updates the two endpoint fields.
 */
using System;
using System.Drawing;

using RaldeRio;
using RaldeRio.Cad2d;

namespace RaldeRio.Cad2d
{
	/// <summary>
	/// c2dLine class
	/// Description of c2dLine.
	/// </summary>
	public class c2dLine : c2dObject
	{
        /// <summary>
        /// Both endpoints start at the origin, so a line built with a parameterless or pen-only
        /// constructor has zero length until its points are set. The transforms below change these
        /// fields in place.
        /// </summary>
        protected PointF mStartPt = new PointF(0f, 0f);
        protected PointF mEndPt = new PointF(0f, 0f);
        
        /// <summary>
        /// PointF is a struct, so the getter hands back a copy; changing X or Y on the returned
        /// value leaves the line unchanged, and callers must assign a whole new point.
        /// </summary>
        public PointF StartPt { 
            get { return mStartPt; }
            set {mStartPt = value;}
        }
        
        public PointF EndPt {
            get { return mEndPt; }
            set { mEndPt = value; }
        }
        
		/// <summary>
		/// Only the type tag is set; the pen and both endpoints keep their defaults, so assign a
		/// pen before calling Draw.
		/// </summary>
		public c2dLine()
		{
			mType = c2dObjectType.c2dLine;
		}
		
		/// <summary>
		/// Sets the pen but leaves both endpoints at the origin, giving a zero-length line until
		/// StartPt and EndPt are assigned.
		/// </summary>
		public c2dLine(Pen pen)
		{
			this.mType = c2dObjectType.c2dLine;
			this.mPen   = pen;
		}
		
		/// <summary>
		/// Fully initialised form: type tag, pen and both endpoints are stored exactly as given,
		/// with no ordering or normalising of the points.
		/// </summary>
		public c2dLine(Pen pen, PointF startPt, PointF endPt)
		{
			this.mType = c2dObjectType.c2dLine;
			this.mPen   = pen;
			this.mStartPt = startPt;
			this.mEndPt   = endPt;
		}
		
		/// <summary>
		/// Used inside this class to build temporary copies and result lines; it does not set a
		/// pen, so the new line keeps mPen as the base class left it.
		/// </summary>
		public c2dLine(PointF startPt, PointF endPt)
		{
			mType = c2dObjectType.c2dLine;
			mStartPt = startPt;
			mEndPt   = endPt;
		}
		

		/// <summary>
		/// The base Draw runs first, then GDI+ strokes the segment with mPen; Graphics.DrawLine
		/// throws if the pen is null, so a pen must have been assigned.
		/// </summary>
		public override void Draw(System.Drawing.Graphics g)
		{
			base.Draw(g);
			g.DrawLine(mPen, mStartPt, mEndPt);
		}
		
		
		/// <summary>
		/// interesctInvinit
		/// </summary>
		/// <param name="objectToIntersectWith"></param>
		/// <param name="IntersPt1"></param>
		/// <param name="IntersPt2"></param>
		/// <returns></returns>
		public int IntersectInvinit_pt0(c2dObject objectToIntersectWith, ref PointF IntersPt1, ref PointF IntersPt2)
		{
			// Both outputs are reset to PointF.Empty first, so an output the chosen branch does
			// not fill reads as (0,0). The return value is the number of points found: 0, 1 or 2.
			// For arcs and circles this variant uses only the radius for its range tests and
			// square roots, which places the circle at the origin; CenterPt is read only to
			// reflect the first point into the second.
			IntersPt1 = PointF.Empty;
			IntersPt2 = PointF.Empty;
			
			// for line-line intersect
			float r = 0;
			// r and g are the other line's intercept and slope, and e and c are this line's
			// intercept and slope, all in the form y = slope * x + intercept.
			float g = 0;
			float c = 0;
			float e = 0;
			
			// for line-arc or line-circle intersect
			double fRadius;
			// fMylineA and fMylineB are this line's slope and intercept; fMylined is the
			// perpendicular slope; fMylinee and fMyliner give the perpendicular's intercept;
			// mytempPt is the foot of that perpendicular; fMyliner2 is its distance from the
			// centre; fMyliner3 is half the chord length.
			double fMylineA;
			double fMylineB;
			double fMylined;
			double fMylinee;
			double fMyliner;
			double fMyliner2;
			PointF mytempPt = new PointF(0f, 0f);
			double fMyliner3;
			double fMylineAngle;
			double fMyIntersPt1;
			double fMyIntersPt1_x;
			
			switch(objectToIntersectWith.Type)
			{
				case c2dObjectType.c2dLine :
					// Either line having equal endpoints gives no direction to work with, so the
					// method returns 0 before any slope is divided out.
					if( (mStartPt.X-EndPt.X !=0 ||
					   mStartPt.Y-EndPt.Y != 0) &&
					   (((c2dLine)objectToIntersectWith).StartPt.X-((c2dLine)objectToIntersectWith).EndPt.X !=0 ||
					   ((c2dLine)objectToIntersectWith).StartPt.Y-((c2dLine)objectToIntersectWith).EndPt.Y != 0))
					{
						
					}
					else
						return 0;	// Not both lines are segments
					
					// Two vertical lines are parallel, so 0 is returned even when they overlap.
					// This check must come before the next branch, which would otherwise divide by
					// the other line's zero X span.
					if( mStartPt.X-EndPt.X == 0 && ((c2dLine)objectToIntersectWith).StartPt.X-((c2dLine)objectToIntersectWith).EndPt.X == 0) // both vertical
						return 0;
					
					// This line is vertical, so the crossing has this line's X; the other line's
					// slope g and intercept r come from its EndPt. Example: x = 2 against
					// (0,0)-(4,4) gives g = 1, r = 0 and the point (2,2).
					if( mStartPt.X-EndPt.X == 0) // am perpendicular
					{
						g = (((c2dLine)objectToIntersectWith).StartPt.Y - ((c2dLine)objectToIntersectWith).EndPt.Y)/
							(((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X);
						r = ((c2dLine)objectToIntersectWith).EndPt.Y - g * ((c2dLine)objectToIntersectWith).EndPt.X;
						IntersPt1 = new PointF(0f, 0f);
						IntersPt1.X = mStartPt.X;
						IntersPt1.Y = g * IntersPt1.X + r;
						return 1;
					}
					else if(((c2dLine)objectToIntersectWith).StartPt.X-((c2dLine)objectToIntersectWith).EndPt.X == 0)	// am not perpendicular
					{
						// Mirror of the branch above: the other line is vertical, so its X is fed
						// into this line's equation y = c * x + e.
						c = (mStartPt.Y - mEndPt.Y)/(mStartPt.X - EndPt.X);
						e = mEndPt.Y - c * mEndPt.X;
						IntersPt1 = new PointF(0f, 0f);
						IntersPt1.X = ((c2dLine)objectToIntersectWith).StartPt.X;
						IntersPt1.Y = c * IntersPt1.X + e;
						return 1;
					}
					else
					{
						// General case: setting c * x + e equal to g * x + r gives x = (e - r) /
						// (g - c). Example: y = x (c = 1, e = 0) and y = -x + 4 (g = -1, r = 4)
						// give x = -4 / -2 = 2 and y = 2.
						c = (mStartPt.Y - mEndPt.Y)/(mStartPt.X - EndPt.X);
						e = mEndPt.Y - c * mEndPt.X;
						g = (((c2dLine)objectToIntersectWith).StartPt.Y - ((c2dLine)objectToIntersectWith).EndPt.Y)/
							(((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X);
						r = ((c2dLine)objectToIntersectWith).EndPt.Y - g * ((c2dLine)objectToIntersectWith).EndPt.X;
						// Equal slopes mean parallel or identical lines, and g - c would be zero
						// in the next division. The comparison is an exact float equality, so
						// nearly parallel lines still produce a very distant point.
						if(c == g)
							return 0;
						IntersPt1 = new PointF(0f, 0f);
						IntersPt1.X = (e-r)/(g - c);
						IntersPt1.Y = c * ((e-r)/(g - c)) + e;
						return 1;
					}
				
				case c2dObjectType.c2dArc :
					// A zero-length line, an arc whose end angle equals its start angle, or a zero
					// radius all return 0 before any square root is taken.
					fRadius = ((c2dArc)objectToIntersectWith).Radius; //半径
					// two situation: one is mStartPt.X-EndPt.X, Another is not mStartPt.X-EndPt.X
					if( mStartPt.X-EndPt.X == 0 && mStartPt.Y-EndPt.Y == 0||
					   ((c2dArc)objectToIntersectWith).EndAngle - ((c2dArc)objectToIntersectWith).StartAngle == 0 ||
					   fRadius == 0)
					{ return 0;}
					
					// First situation: mStartPt.X-EndPt.X = 0;
					if( mStartPt.X-EndPt.X == 0)
					{
						// Vertical line x = k: when |k| <= R the Y values are +/- sqrt(R² - k²).
						// Example: R = 5, k = 3 gives Y1 = 4, and with CenterPt.Y = 0 the second
						// point is (3,-4).
						if( mStartPt.X >= -fRadius && mStartPt.X <= fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt2 = new PointF(0f, 0f);
							IntersPt1.X = mStartPt.X;
							IntersPt1.Y = (float)Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow((double)mStartPt.X, 2));
							IntersPt2.X = mStartPt.X;
							// The second point is the first reflected across the centre's Y: Y2 =
							// 2 * CenterPt.Y - Y1.
							IntersPt2.Y = IntersPt1.Y - 2 * (IntersPt1.Y - ((c2dArc)objectToIntersectWith).CenterPt.Y);
							return 2;
						}
						else if( mStartPt.X ==  fRadius || mStartPt.X == -fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt1.X = mStartPt.X;
							IntersPt1.Y = 0;
							return 1;
						}
						else
							return 0;
					}
					// First situation: mStartPt.Y-EndPt.Y = 0;
					if( mStartPt.Y == EndPt.Y )
					{
						if( mStartPt.Y >= -fRadius && mStartPt.Y <= fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt2 = new PointF(0f, 0f);
							IntersPt1.X = (float)Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow((double)mStartPt.Y, 2));
							IntersPt1.Y = mStartPt.Y;
							// The second point is the first reflected across the centre's X: X2 =
							// 2 * CenterPt.X - X1.
							IntersPt2.X = IntersPt1.X - 2 * (IntersPt1.X - ((c2dArc)objectToIntersectWith).CenterPt.X);
							IntersPt2.Y = mStartPt.Y;
							return 2;
						}
						else if( mStartPt.Y ==  fRadius || mStartPt.Y == -fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt1.X = 0f;
							IntersPt1.Y = mStartPt.Y;
							return 1;
						}
						else
							return 0;
					}
					
					// Another situation: not mStartPt.X-EndPt.X == 0
					fMylineA = (mStartPt.Y - mEndPt.Y) / (mStartPt.X - EndPt.X);
					fMylineB = mEndPt.Y - fMylineA * mEndPt.X;
					fMylined = - 1 / fMylineA;
					fMylinee = 0;
					fMyliner = fMylinee / fMylined;
					
					// Only the sign of this angle is used below, to choose how the two chord
					// offsets are signed. It cannot be zero here because horizontal lines returned
					// earlier.
					fMylineAngle = System.Math.Atan(fMylineA) * ((180f/Math.PI));
					
					mytempPt.X = (float)((fMylineB - fMyliner)/(fMylined - fMylineA));
					mytempPt.Y = (float)(fMylined * mytempPt.X + fMyliner);
					fMyliner2 = Math.Sqrt(Math.Pow(mytempPt.X, 2) + Math.Pow(mytempPt.Y, 2));
					// A distance larger than the radius means the line misses the circle. An exact
					// match means it touches, and the foot of the perpendicular is the single
					// point.
					if(fMyliner2 > fRadius)
						return 0;
					if(fMyliner2 == fRadius)
					{
						IntersPt1 = new PointF(mytempPt.X, mytempPt.Y);
						return 1;
					}
					// Two crossings lie at the foot plus or minus half a chord, fMyliner3 =
					// sqrt(R² - dist²), split along the line's direction. Example: y = x - 2, R =
					// 2 gives a foot of (1,-1), a distance of 1.414, a half chord of 1.414 and
					// offsets of (1,1), so the points are (2,0) and (0,-2).
					IntersPt1 = new PointF(0f, 0f);
					IntersPt2 = new PointF(0f, 0f);
					if(fMylineAngle > 0)
					{
						fMyliner3 = Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow(fMyliner2, 2));
						fMyIntersPt1 = fMyliner3 * (Math.Sin(System.Math.Atan(fMylineA)));
						fMyIntersPt1_x = Math.Sqrt(Math.Pow(fMyliner3, 2) - Math.Pow(fMyIntersPt1, 2));
						IntersPt1.X = (float)(mytempPt.X + fMyIntersPt1_x);
						IntersPt1.Y = (float)(mytempPt.Y + fMyIntersPt1);
						IntersPt2.X = (float)(mytempPt.X - fMyIntersPt1_x);
						IntersPt2.Y = (float)(mytempPt.Y - fMyIntersPt1);
					}
					else if(fMylineAngle < 0)
					{
						fMyliner3 = Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow(fMyliner2, 2));
						// For a negative slope the sine is negative, so it is negated here to keep
						// fMyIntersPt1 positive. The signs used in the two assignments below then
						// step downward as X increases, following the line.
						fMyIntersPt1 = (-1) * (fMyliner3 * (Math.Sin(System.Math.Atan(fMylineA))));
						fMyIntersPt1_x = Math.Sqrt(Math.Pow(fMyliner3, 2) - Math.Pow(fMyIntersPt1, 2));
						IntersPt1.X = (float)(mytempPt.X + fMyIntersPt1_x);
						IntersPt1.Y = (float)(mytempPt.Y - fMyIntersPt1);
						IntersPt2.X = (float)(mytempPt.X - fMyIntersPt1_x);
						IntersPt2.Y = (float)(mytempPt.Y + fMyIntersPt1);
					}
					return 2;
					
				case c2dObjectType.c2dCircle :
					// Same as the arc case except that a circle has no angle span, so only a
					// zero-length line or a zero radius gives 0 up front.
					fRadius = ((c2dCircle)objectToIntersectWith).Radius;
					if( mStartPt.X-EndPt.X == 0 && mStartPt.Y-EndPt.Y == 0 || fRadius == 0)
						return 0;

					// First situation: mStartPt.X-EndPt.X = 0;
					if( mStartPt.X-EndPt.X == 0)
					{
						if( mStartPt.X >= -fRadius && mStartPt.X <= fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt2 = new PointF(0f, 0f);
							IntersPt1.X = mStartPt.X;
							// Uses the same origin-centred square root as the arc branch; the
							// reflection on the next lines still uses the circle's CenterPt.
							IntersPt1.Y = (float)Math.Sqrt(Math.Pow((double)fRadius, 2) - Math.Pow((double)mStartPt.X, 2));
							IntersPt2.X = mStartPt.X;
							IntersPt2.Y = IntersPt1.Y - 2 * (IntersPt1.Y - ((c2dCircle)objectToIntersectWith).CenterPt.Y);
							return 2;
						}
						else if( mStartPt.X ==  fRadius || mStartPt.X == -fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt1.X = mStartPt.X;
							IntersPt1.Y = 0;
							return 1;
						}
						else
							return 0;
					}
					// First situation: mStartPt.Y-EndPt.Y = 0;
					if( mStartPt.Y == EndPt.Y )
					{
						if( mStartPt.Y >= -fRadius && mStartPt.Y <= fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt2 = new PointF(0f, 0f);
							IntersPt1.X = (float)Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow((double)mStartPt.Y, 2));
							IntersPt1.Y = mStartPt.Y;
							IntersPt2.X = IntersPt1.X - 2 * (IntersPt1.X - ((c2dCircle)objectToIntersectWith).CenterPt.X);
							IntersPt2.Y = mStartPt.Y;
							return 2;
						}
						else if( mStartPt.Y ==  fRadius || mStartPt.Y == -fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt1.X = 0f;
							IntersPt1.Y = mStartPt.Y;
							return 1;
						}
						else
							return 0;
					}
					
					// Same foot-of-perpendicular method as in the arc branch, measured from the
					// origin, because fMyliner is again 0.
					fMylineA = (mStartPt.Y - mEndPt.Y) / (mStartPt.X - EndPt.X);
					fMylineB = mEndPt.Y - fMylineA * mEndPt.X;
					fMylined = - 1 / fMylineA;
					fMylinee = 0;
					fMyliner = fMylinee / fMylined;
					
					mytempPt.X = (float)((fMylineB - fMyliner)/(fMylined - fMylineA));
					mytempPt.Y = (float)(fMylined * mytempPt.X + fMyliner);
					fMyliner2 = Math.Sqrt(Math.Pow(mytempPt.X, 2) + Math.Pow(mytempPt.Y, 2));
					if(fMyliner2 > fRadius)
						return 0;
					if(fMyliner2 == fRadius)
					{
						IntersPt1 = new PointF(mytempPt.X, mytempPt.Y);
						return 1;
					}
					IntersPt1 = new PointF(0f, 0f);
					IntersPt2 = new PointF(0f, 0f);
					// Only the sign of this angle matters. It is computed after the distance tests
					// here, unlike in the arc branch, which makes no difference to the result.
					fMylineAngle = System.Math.Atan(fMylineA) * ((180f/Math.PI));
					if(fMylineAngle > 0)
					{
						fMyliner3 = Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow(fMyliner2, 2));
						fMyIntersPt1 = fMyliner3 * (Math.Sin(System.Math.Atan(fMylineA)));
						fMyIntersPt1_x = Math.Sqrt(Math.Pow(fMyliner3, 2) - Math.Pow(fMyIntersPt1, 2));
						IntersPt1.X = (float)(mytempPt.X + fMyIntersPt1_x);
						IntersPt1.Y = (float)(mytempPt.Y + fMyIntersPt1);
						IntersPt2.X = (float)(mytempPt.X - fMyIntersPt1_x);
						IntersPt2.Y = (float)(mytempPt.Y - fMyIntersPt1);
					}
					else if(fMylineAngle < 0)
					{
						fMyliner3 = Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow(fMyliner2, 2));
						fMyIntersPt1 = (-1) * (fMyliner3 * (Math.Sin(System.Math.Atan(fMylineA))));
						fMyIntersPt1_x = Math.Sqrt(Math.Pow(fMyliner3, 2) - Math.Pow(fMyIntersPt1, 2));
						IntersPt1.X = (float)(mytempPt.X + fMyIntersPt1_x);
						IntersPt1.Y = (float)(mytempPt.Y - fMyIntersPt1);
						IntersPt2.X = (float)(mytempPt.X - fMyIntersPt1_x);
						IntersPt2.Y = (float)(mytempPt.Y + fMyIntersPt1);
					}
					return 2;
					
				default :
					// Any other object type has no intersection routine here and reports no
					// points.
					return 0;
			}
		}
		
		
		/// <summary>
		/// InterSection Test Without Any Moving!
		/// </summary>
		/// <param name="objectToIntersectWith"></param>
		/// <param name="IntersPt1"></param>
		/// <param name="IntersPt2"></param>
		/// <returns></returns>
		public int IntersectInvinit(c2dObject objectToIntersectWith, ref PointF IntersPt1, ref PointF IntersPt2)
		{
			// Same staging and return values as IntersectInvinit_pt0, but every range test, square
			// root and foot point is measured from the arc's or circle's real CenterPt. Outputs
			// start as PointF.Empty, so any slot that is not filled reads as (0,0). Intersect
			// calls this method and then trims the results to the actual segments and arc span.
			IntersPt1 = PointF.Empty;
			IntersPt2 = PointF.Empty;
			
			// for line-line intersect
			float r = 0;
			float g = 0;
			float c = 0;
			float e = 0;
			
			// for line-arc or line-circle intersect
			double fRadius;
			double fMylineA;
			double fMylineB;
			double fMylined;
			double fMyliner;
			double fMyliner2;
			PointF mytempPt = new PointF(0f, 0f);
			double fMyliner3;
			double fMylineAngle;
			double fMyIntersPt1;
			double fMyIntersPt1_x;
			
			switch(objectToIntersectWith.Type)
			{
				case c2dObjectType.c2dLine :
					// Line-line handling is identical to IntersectInvinit_pt0: zero-length lines,
					// two verticals and equal slopes all give 0, and otherwise exactly one
					// crossing of the endless lines is returned.
					if( (mStartPt.X-EndPt.X !=0 ||
					   mStartPt.Y-EndPt.Y != 0) &&
					   (((c2dLine)objectToIntersectWith).StartPt.X-((c2dLine)objectToIntersectWith).EndPt.X !=0 ||
					   ((c2dLine)objectToIntersectWith).StartPt.Y-((c2dLine)objectToIntersectWith).EndPt.Y != 0))
					{
						
					}
					else
						return 0;	// Not both lines are segments
					
					if( mStartPt.X-EndPt.X == 0 && ((c2dLine)objectToIntersectWith).StartPt.X-((c2dLine)objectToIntersectWith).EndPt.X == 0) // both vertical
						return 0;
					
					if( mStartPt.X-EndPt.X == 0) // am perpendicular
					{
						// This line is vertical, so the other line's equation y = g * x + r is
						// evaluated at this line's X.
						g = (((c2dLine)objectToIntersectWith).StartPt.Y - ((c2dLine)objectToIntersectWith).EndPt.Y)/
							(((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X);
						r = ((c2dLine)objectToIntersectWith).EndPt.Y - g * ((c2dLine)objectToIntersectWith).EndPt.X;
						IntersPt1 = new PointF(0f, 0f);
						IntersPt1.X = mStartPt.X;
						IntersPt1.Y = g * IntersPt1.X + r;
						return 1;
					}
					else if(((c2dLine)objectToIntersectWith).StartPt.X-((c2dLine)objectToIntersectWith).EndPt.X == 0)	// am not perpendicular
					{
						c = (mStartPt.Y - mEndPt.Y)/(mStartPt.X - EndPt.X);
						e = mEndPt.Y - c * mEndPt.X;
						IntersPt1 = new PointF(0f, 0f);
						IntersPt1.X = ((c2dLine)objectToIntersectWith).StartPt.X;
						IntersPt1.Y = c * IntersPt1.X + e;
						return 1;
					}
					else
					{
						// Solving c * x + e = g * x + r gives x = (e - r) / (g - c); the exact
						// check for equal slopes below stops that division by zero.
						c = (mStartPt.Y - mEndPt.Y)/(mStartPt.X - EndPt.X);
						e = mEndPt.Y - c * mEndPt.X;
						g = (((c2dLine)objectToIntersectWith).StartPt.Y - ((c2dLine)objectToIntersectWith).EndPt.Y)/
							(((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X);
						r = ((c2dLine)objectToIntersectWith).EndPt.Y - g * ((c2dLine)objectToIntersectWith).EndPt.X;
						if(c == g)
							return 0;
						IntersPt1 = new PointF(0f, 0f);
						IntersPt1.X = (e-r)/(g - c);
						IntersPt1.Y = c * ((e-r)/(g - c)) + e;
						return 1;
					}
				
				case c2dObjectType.c2dArc :
					// The arc is tested as a full circle here; its start and end angles are
					// checked later in Intersect. Only a zero sweep is rejected at this stage.
					fRadius = ((c2dArc)objectToIntersectWith).Radius; //半径
					// two situation: one is mStartPt.X-EndPt.X, Another is not mStartPt.X-EndPt.X
					if( mStartPt.X-EndPt.X == 0 && mStartPt.Y-EndPt.Y == 0||
					   ((c2dArc)objectToIntersectWith).EndAngle - ((c2dArc)objectToIntersectWith).StartAngle == 0 ||
					   fRadius == 0)
					{ return 0;}
					
					// First situation: mStartPt.X-EndPt.X = 0;
					if( mStartPt.X-EndPt.X == 0)
					{
						// The vertical line must lie within one radius of the centre's X. Example:
						// centre (10,0), R = 5, x = 13 gives Y1 = 0 + sqrt(25 - 9) = 4, and the
						// reflection gives Y2 = -4.
						if( mStartPt.X >= ((c2dArc)objectToIntersectWith).CenterPt.X - fRadius  && mStartPt.X <= ((c2dArc)objectToIntersectWith).CenterPt.X + fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt2 = new PointF(0f, 0f);
							IntersPt1.X = mStartPt.X;
							IntersPt1.Y = ((c2dArc)objectToIntersectWith).CenterPt.Y + (float)Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow((double)(mStartPt.X - ((c2dArc)objectToIntersectWith).CenterPt.X), 2));
							IntersPt2.X = mStartPt.X;
							IntersPt2.Y = IntersPt1.Y - 2 * (IntersPt1.Y - ((c2dArc)objectToIntersectWith).CenterPt.Y);
							return 2;
						}
						else if( mStartPt.X ==  ((c2dArc)objectToIntersectWith).CenterPt.X + fRadius || mStartPt.X == ((c2dArc)objectToIntersectWith).CenterPt.X - fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt1.X = mStartPt.X;
							IntersPt1.Y = ((c2dArc)objectToIntersectWith).CenterPt.Y ;
							return 1;
						}
						else
							return 0;
					}
					// First situation: mStartPt.Y-EndPt.Y = 0;
					if( mStartPt.Y == EndPt.Y )
					{
						// Horizontal counterpart: Y must lie within one radius of the centre's Y,
						// and the two X values lie symmetrically about the centre's X.
						if( mStartPt.Y >= ((c2dArc)objectToIntersectWith).CenterPt.Y - fRadius  && mStartPt.Y <= ((c2dArc)objectToIntersectWith).CenterPt.Y + fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt2 = new PointF(0f, 0f);
							IntersPt1.X = ((c2dArc)objectToIntersectWith).CenterPt.X + (float)Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow((double)(((c2dArc)objectToIntersectWith).CenterPt.Y - mStartPt.Y), 2));
							IntersPt1.Y = mStartPt.Y;
							IntersPt2.X = IntersPt1.X - 2 * (IntersPt1.X - ((c2dArc)objectToIntersectWith).CenterPt.X);
							IntersPt2.Y = mStartPt.Y;
							return 2;
						}
						else if( mStartPt.Y ==  ((c2dArc)objectToIntersectWith).CenterPt.Y + fRadius || mStartPt.Y == ((c2dArc)objectToIntersectWith).CenterPt.Y - fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt1.X = ((c2dArc)objectToIntersectWith).CenterPt.X;
							IntersPt1.Y = mStartPt.Y;
							return 1;
						}
						else
							return 0;
					}
					
					// Another situation: not mStartPt.X-EndPt.X == 0
					fMylineA = (mStartPt.Y - mEndPt.Y) / (mStartPt.X - EndPt.X);
					fMylineB = mEndPt.Y - fMylineA * mEndPt.X;
					fMylined = - 1 / fMylineA;
					fMyliner = ((c2dArc)objectToIntersectWith).CenterPt.Y + ((c2dArc)objectToIntersectWith).CenterPt.X / fMylineA;
					
					fMylineAngle = System.Math.Atan(fMylineA) * ((180f/Math.PI));
					
					// Example: centre (1,1), line y = x - 2: A = 1, B = -2, d = -1, intercept 2,
					// so the foot is x = (-2 - 2) / (-1 - 1) = 2, y = 0, at distance 1.414 from
					// the centre.
					mytempPt.X = (float)((fMylineB - fMyliner)/(fMylined - fMylineA));
					mytempPt.Y = (float)(fMylined * mytempPt.X + fMyliner);
					// The distance is measured from the centre, unlike the _pt0 variant. Greater
					// than R means no crossing; exactly R means the line touches at the foot.
					fMyliner2 = Math.Sqrt(Math.Pow(mytempPt.X-((c2dArc)objectToIntersectWith).CenterPt.X, 2) + Math.Pow(mytempPt.Y-((c2dArc)objectToIntersectWith).CenterPt.Y, 2));
					if(fMyliner2 > fRadius)
						return 0;
					if(fMyliner2 == fRadius)
					{
						IntersPt1 = new PointF(mytempPt.X, mytempPt.Y);
						return 1;
					}
					// Continuing the example with R = 2: the half chord is sqrt(4 - 2) = 1.414,
					// its sine and cosine parts are both 1, and the points are (3,1) and (1,-1),
					// both on the line and at distance 2 from (1,1).
					IntersPt1 = new PointF(0f, 0f);
					IntersPt2 = new PointF(0f, 0f);
					if(fMylineAngle > 0)
					{
						fMyliner3 = Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow(fMyliner2, 2));
						fMyIntersPt1 = fMyliner3 * (Math.Sin(System.Math.Atan(fMylineA)));
						fMyIntersPt1_x = Math.Sqrt(Math.Pow(fMyliner3, 2) - Math.Pow(fMyIntersPt1, 2));
						IntersPt1.X = (float)(mytempPt.X + fMyIntersPt1_x);
						IntersPt1.Y = (float)(mytempPt.Y + fMyIntersPt1);
						IntersPt2.X = (float)(mytempPt.X - fMyIntersPt1_x);
						IntersPt2.Y = (float)(mytempPt.Y - fMyIntersPt1);
					}
					if(fMylineAngle < 0)
					{
						fMyliner3 = Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow(fMyliner2, 2));
						fMyIntersPt1 = (-1) * (fMyliner3 * (Math.Sin(System.Math.Atan(fMylineA))));
						fMyIntersPt1_x = Math.Sqrt(Math.Pow(fMyliner3, 2) - Math.Pow(fMyIntersPt1, 2));
						IntersPt1.X = (float)(mytempPt.X + fMyIntersPt1_x);
						IntersPt1.Y = (float)(mytempPt.Y - fMyIntersPt1);
						IntersPt2.X = (float)(mytempPt.X - fMyIntersPt1_x);
						IntersPt2.Y = (float)(mytempPt.Y + fMyIntersPt1);
					}
					return 2;
					
				case c2dObjectType.c2dCircle :
					// A circle has no angle span to reject here, so only a degenerate line or a
					// zero radius gives 0 before the geometry is worked out.
					fRadius = ((c2dCircle)objectToIntersectWith).Radius;
					if( mStartPt.X-EndPt.X == 0 && mStartPt.Y-EndPt.Y == 0 || fRadius == 0)
						return 0;

					// First situation: mStartPt.X-EndPt.X = 0;
					if( mStartPt.X-EndPt.X == 0)
					{
						// Vertical line within one radius of the centre's X: two points symmetric
						// about the centre's Y.
						if( mStartPt.X >= ((c2dCircle)objectToIntersectWith).CenterPt.X - fRadius  && mStartPt.X <= ((c2dCircle)objectToIntersectWith).CenterPt.X + fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt2 = new PointF(0f, 0f);
							IntersPt1.X = mStartPt.X;
							IntersPt1.Y = ((c2dCircle)objectToIntersectWith).CenterPt.Y + (float)Math.Sqrt(Math.Pow((double)fRadius, 2) - Math.Pow((double)(mStartPt.X - ((c2dCircle)objectToIntersectWith).CenterPt.X), 2));
							IntersPt2.X = mStartPt.X;
							IntersPt2.Y = IntersPt1.Y - 2 * (IntersPt1.Y - ((c2dCircle)objectToIntersectWith).CenterPt.Y);
							return 2;
						}
						else if( mStartPt.X ==  ((c2dCircle)objectToIntersectWith).CenterPt.X + fRadius || mStartPt.X == ((c2dCircle)objectToIntersectWith).CenterPt.X - fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt1.X = mStartPt.X;
							IntersPt1.Y = ((c2dCircle)objectToIntersectWith).CenterPt.Y;
							return 1;
						}
						else
							return 0;
					}
					// First situation: mStartPt.Y-EndPt.Y = 0;
					if( mStartPt.Y == EndPt.Y )
					{
						// Horizontal line within one radius of the centre's Y: two points
						// symmetric about the centre's X.
						if( mStartPt.Y >= ((c2dCircle)objectToIntersectWith).CenterPt.Y - fRadius  && mStartPt.Y <= ((c2dCircle)objectToIntersectWith).CenterPt.Y + fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt2 = new PointF(0f, 0f);
							IntersPt1.X = ((c2dCircle)objectToIntersectWith).CenterPt.X + (float)Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow((double)(((c2dCircle)objectToIntersectWith).CenterPt.Y - mStartPt.Y), 2));
							IntersPt1.Y = mStartPt.Y;
							IntersPt2.X = IntersPt1.X - 2 * (IntersPt1.X - ((c2dCircle)objectToIntersectWith).CenterPt.X);
							IntersPt2.Y = mStartPt.Y;
							return 2;
						}
						else if( mStartPt.Y ==  ((c2dCircle)objectToIntersectWith).CenterPt.Y + fRadius || mStartPt.Y == ((c2dCircle)objectToIntersectWith).CenterPt.Y - fRadius)
						{
							IntersPt1 = new PointF(0f, 0f);
							IntersPt1.X = ((c2dCircle)objectToIntersectWith).CenterPt.X;
							IntersPt1.Y = mStartPt.Y;
							return 1;
						}
						else
							return 0;
					}
					
					// Same foot-of-perpendicular construction as the arc branch, measured from the
					// circle's centre.
					fMylineA = (mStartPt.Y - mEndPt.Y) / (mStartPt.X - EndPt.X);
					fMylineB = mEndPt.Y - fMylineA * mEndPt.X;
					fMylined = - 1 / fMylineA;
					fMyliner = ((c2dCircle)objectToIntersectWith).CenterPt.Y + ((c2dCircle)objectToIntersectWith).CenterPt.X / fMylineA;
					
					mytempPt.X = (float)((fMylineB - fMyliner)/(fMylined - fMylineA));
					mytempPt.Y = (float)(fMylined * mytempPt.X + fMyliner);
					fMyliner2 = Math.Sqrt(Math.Pow(mytempPt.X-((c2dCircle)objectToIntersectWith).CenterPt.X, 2) + Math.Pow(mytempPt.Y-((c2dCircle)objectToIntersectWith).CenterPt.Y, 2));
					if(fMyliner2 > fRadius)
						return 0;
					if(fMyliner2 == fRadius)
					{
						IntersPt1 = new PointF(mytempPt.X, mytempPt.Y);
						return 1;
					}
					IntersPt1 = new PointF(0f, 0f);
					IntersPt2 = new PointF(0f, 0f);
					// Only the sign of the slope angle is read below; a horizontal slope returned
					// earlier, so the angle is never zero here.
					fMylineAngle = System.Math.Atan(fMylineA) * ((180f/Math.PI));
					if(fMylineAngle > 0)
					{
						fMyliner3 = Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow(fMyliner2, 2));
						fMyIntersPt1 = fMyliner3 * (Math.Sin(System.Math.Atan(fMylineA)));
						fMyIntersPt1_x = Math.Sqrt(Math.Pow(fMyliner3, 2) - Math.Pow(fMyIntersPt1, 2));
						IntersPt1.X = (float)(mytempPt.X + fMyIntersPt1_x);
						IntersPt1.Y = (float)(mytempPt.Y + fMyIntersPt1);
						IntersPt2.X = (float)(mytempPt.X - fMyIntersPt1_x);
						IntersPt2.Y = (float)(mytempPt.Y - fMyIntersPt1);
					}
					else if(fMylineAngle < 0)
					{
						fMyliner3 = Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow(fMyliner2, 2));
						fMyIntersPt1 = (-1) * (fMyliner3 * (Math.Sin(System.Math.Atan(fMylineA))));
						fMyIntersPt1_x = Math.Sqrt(Math.Pow(fMyliner3, 2) - Math.Pow(fMyIntersPt1, 2));
						IntersPt1.X = (float)(mytempPt.X + fMyIntersPt1_x);
						IntersPt1.Y = (float)(mytempPt.Y - fMyIntersPt1);
						IntersPt2.X = (float)(mytempPt.X - fMyIntersPt1_x);
						IntersPt2.Y = (float)(mytempPt.Y + fMyIntersPt1);
					}
					return 2;
					
				default :
					return 0;
			}
		}
		
		
		/// <summary>
		/// Restricts IntersectInvinit's crossings of the endless shapes to points that actually lie
		/// on this segment, on the other segment, and within an arc's span. Rejected points are
		/// overwritten with PointF.Empty in the caller's variables, and the return value counts the
		/// points that survive.
		/// </summary>
		public int Intersect(c2dObject objectToIntersectWith, ref PointF intersPt1, ref PointF intersPt2)
		{
			// If the unbounded test already found nothing, both outputs are still Empty and no
			// filtering is needed.
			int intFlag = IntersectInvinit(objectToIntersectWith, ref intersPt1, ref intersPt2);
			if(intFlag == 0)
				return 0;
			
			PointF startPt1 = new PointF(0f, 0f);
			PointF endPt1 = new PointF(0f, 0f);
			float fTemp1;
			float fTemp2;
			c2dLine mLine;
			PointF interPt1_tmp;	//mLine和线或圆的交点
			PointF interPt2_tmp;	//mLine和线或圆的交点
			PointF Center;
			float fStartAngle;
			float fEndAngle;
			c2dArc mArc;
			bool blEndFlag1 = false;
			bool blEndFlag2 = false;
			c2dCircle mCircle;
			
			switch(objectToIntersectWith.Type)
			{
				case c2dObjectType.c2dLine :
					// PointF.Empty serves as the "no point" marker, so a crossing computed exactly
					// at (0,0) is treated as no point and gives 0.
					if(intersPt1 == PointF.Empty)
					{
						intersPt1 = PointF.Empty;
						return 0;
					}
					//get smaller point and larger point at first line.
					startPt1.X = mStartPt.X <= mEndPt.X ? mStartPt.X : mEndPt.X;
					startPt1.Y = mStartPt.Y <= mEndPt.Y ? mStartPt.Y : mEndPt.Y;
					endPt1.X = mStartPt.X >= mEndPt.X ? mStartPt.X : mEndPt.X;
					endPt1.Y = mStartPt.Y >= mEndPt.Y ? mStartPt.Y : mEndPt.Y;
					
					//test if intersPt1 in startPt1 and endPt1 or not.
					if(intersPt1.X >= startPt1.X && intersPt1.X <= endPt1.X && intersPt1.Y >= startPt1.Y && intersPt1.Y <= endPt1.Y)
					{
						//俩线用它来计算，后来算得合理但不知为什么直接根据结果计算就不能得到合理的。
						//get smaller point and larger point at second line.
						startPt1.X = ((c2dLine)objectToIntersectWith).mStartPt.X <= ((c2dLine)objectToIntersectWith).mEndPt.X ? ((c2dLine)objectToIntersectWith).mStartPt.X : ((c2dLine)objectToIntersectWith).mEndPt.X;
						startPt1.Y = ((c2dLine)objectToIntersectWith).mStartPt.Y <= ((c2dLine)objectToIntersectWith).mEndPt.Y ? ((c2dLine)objectToIntersectWith).mStartPt.Y : ((c2dLine)objectToIntersectWith).mEndPt.Y;
						endPt1.X = ((c2dLine)objectToIntersectWith).mStartPt.X >= ((c2dLine)objectToIntersectWith).mEndPt.X ? ((c2dLine)objectToIntersectWith).mStartPt.X : ((c2dLine)objectToIntersectWith).mEndPt.X;
						endPt1.Y = ((c2dLine)objectToIntersectWith).mStartPt.Y >= ((c2dLine)objectToIntersectWith).mEndPt.Y ? ((c2dLine)objectToIntersectWith).mStartPt.Y : ((c2dLine)objectToIntersectWith).mEndPt.Y;
						
						//test if intersPt1 in startPt1 and endPt1 or not.
						if(intersPt1.X >= startPt1.X && intersPt1.X <= endPt1.X && intersPt1.Y >= startPt1.Y && intersPt1.Y <= endPt1.Y)
							return 1;
						else
						{
							intersPt1 = PointF.Empty;
							return 0;	            // 超出范围，相交点为(0,0)
						}
					}
					else
					{
						intersPt1 = PointF.Empty;
						return 0;
					}
					
				case c2dObjectType.c2dArc :
					// Copies of the line, the arc and both candidate points are shifted by
					// (-cx,-cy) so the arc's centre sits at the origin. Point angles can then be
					// read about the origin. The caller's objects are not moved.
					Center = ((c2dArc)objectToIntersectWith).CenterPt;
					fTemp1 = - Center.X;
					fTemp2 = - ((c2dArc)objectToIntersectWith).CenterPt.Y;
					mLine = new c2dLine(mStartPt, mEndPt);
					interPt1_tmp = new PointF(intersPt1.X, intersPt1.Y);
					interPt2_tmp = new PointF(intersPt2.X, intersPt2.Y);
					mArc = new c2dArc(((c2dArc)objectToIntersectWith).CenterPt, 
					                  ((c2dArc)objectToIntersectWith).Radius, 
					                  ((c2dArc)objectToIntersectWith).StartAngle, 
					                  ((c2dArc)objectToIntersectWith).EndAngle);
					mArc.Move(fTemp1, fTemp2);
					interPt1_tmp.X = interPt1_tmp.X + fTemp1;
					interPt1_tmp.Y = interPt1_tmp.Y + fTemp2;
					interPt2_tmp.X = interPt2_tmp.X + fTemp1;
					interPt2_tmp.Y = interPt2_tmp.Y + fTemp2;
					mLine.Move(fTemp1, fTemp2);
					// The span is read from the moved copy, so these are the arc's own start and
					// end angles used for the range check.
					fStartAngle = mArc.StartAngle;
					fEndAngle = mArc.EndAngle;
					
					//test if intersPt1 in startPt1 and endPt1 or not.
					startPt1.X = mLine.mStartPt.X <= mLine.mEndPt.X ? mLine.mStartPt.X : mLine.mEndPt.X;
					startPt1.Y = mLine.mStartPt.Y <= mLine.mEndPt.Y ? mLine.mStartPt.Y : mLine.mEndPt.Y;
					endPt1.X = mLine.mStartPt.X > mLine.mEndPt.X ? mLine.mStartPt.X : mLine.mEndPt.X;
					endPt1.Y = mLine.mStartPt.Y > mLine.mEndPt.Y ? mLine.mStartPt.Y : mLine.mEndPt.Y;
					blEndFlag1 = false;
					blEndFlag2 = false;
					// intFlag is the count from IntersectInvinit. Each case checks the angle span
					// first and then the segment's bounding box, both on the shifted values.
					switch(intFlag)
					{
						case 1:
							fTemp1 = (float)c2dGoodies.GetAngle_PointToXaxis(interPt1_tmp);
							// Angles above 270 that lie past the arc's end are shifted down by 360
							// so they can be compared with an arc span that starts below 0.
							// Example: 315 becomes -45, which then matches an arc from -90 to 30.
							if(fTemp1 > 270f && fTemp1 <= 360f && fTemp1 > fEndAngle)
								fTemp1 = fTemp1 - 360f;
							if(fTemp1 >= fStartAngle && fTemp1 <= fEndAngle)
							{
								if(interPt1_tmp.X >= startPt1.X && interPt1_tmp.X <= endPt1.X && interPt1_tmp.Y >= startPt1.Y && interPt1_tmp.Y <= endPt1.Y)
									return 1;
								else
								{
									intersPt1 = PointF.Empty;
									return 0;	            // 超出范围，相交点为(0,0)
								}
							}
							else
							{
								intersPt1 = PointF.Empty;
								return 0;
							}
						case 2:
							// In the two-point case each point is judged on its own, and a failing
							// point is cleared without affecting the other.
							fTemp1 = (float)c2dGoodies.GetAngle_PointToXaxis(interPt1_tmp);
							if(fTemp1 > 270f && fTemp1 <= 360f && fTemp1 > fEndAngle)
								fTemp1 = fTemp1 - 360f;
							fTemp2 = (float)c2dGoodies.GetAngle_PointToXaxis(interPt2_tmp);
							if(fTemp2 > 270f && fTemp2 <= 360f && fTemp2 > fEndAngle)
								fTemp2 = fTemp2 - 360f;
							if(fTemp1 >= fStartAngle && fTemp1 <= fEndAngle)						// fTemp1 true
							{
								if(interPt1_tmp.X >= startPt1.X && interPt1_tmp.X <= endPt1.X && interPt1_tmp.Y >= startPt1.Y && interPt1_tmp.Y <= endPt1.Y)
									blEndFlag1 = true;
								else
								{
									intersPt1 = PointF.Empty;
									blEndFlag1 = false;
								}
							}
							else																// fTemp1 false
							{
								intersPt1 = PointF.Empty;
								blEndFlag1 = false;
							}
							if(fTemp2 >= fStartAngle && fTemp2 <= fEndAngle)
							{
								if(interPt2_tmp.X >= startPt1.X && interPt2_tmp.X <= endPt1.X && interPt2_tmp.Y >= startPt1.Y && interPt2_tmp.Y <= endPt1.Y)
									blEndFlag2 = true;
								else
								{
									intersPt2 = PointF.Empty;
									blEndFlag2 = false;	            // 超出范围，相交点为(0,0)
								}
							}
							else
							{
								intersPt2 = PointF.Empty;
								blEndFlag2 = false;
							}
							// If only the second point survives, 1 is returned while intersPt1 is
							// Empty and the result sits in intersPt2, so callers must inspect both
							// outputs.
							if(blEndFlag1 == true && blEndFlag2 == true)
								return 2;
							else if(blEndFlag1 == true || blEndFlag2 == true)
								return 1;
							else
								return 0;
						default :
							return 0;
					} // switch(intFlag)
					
				case c2dObjectType.c2dCircle :
					// The circle copy and the line copy are moved to the circle's centre in the
					// same way as for arcs. The span covers every angle left by the 270-degree
					// shift below.
					Center = ((c2dCircle)objectToIntersectWith).CenterPt;
					fTemp1 = - Center.X;
					fTemp2 = - ((c2dCircle)objectToIntersectWith).CenterPt.Y;
					mLine = new c2dLine(mStartPt, mEndPt);
					interPt1_tmp = new PointF(intersPt1.X, intersPt1.Y);
					interPt2_tmp = new PointF(intersPt2.X, intersPt2.Y);
					mCircle = new c2dCircle(((c2dCircle)objectToIntersectWith).CenterPt, ((c2dCircle)objectToIntersectWith).Radius);
					
					
					mLine.Move(fTemp1, fTemp2);
					mCircle.Move(fTemp1, fTemp2);
					interPt1_tmp.X = interPt1_tmp.X + fTemp1;
					interPt1_tmp.Y = interPt1_tmp.Y + fTemp2;
					interPt2_tmp.X = interPt2_tmp.X + fTemp1;
					interPt2_tmp.Y = interPt2_tmp.Y + fTemp2;
					// The mLine copy is what sets the box bounds below, so the box and the shifted
					// points share the same frame.
					fStartAngle = -90f;
					fEndAngle = 360f;
					
					//test if intersPt1 in startPt1 and endPt1 or not.
					startPt1.X = mLine.mStartPt.X <= mLine.mEndPt.X ? mLine.mStartPt.X : mLine.mEndPt.X;
					startPt1.Y = mLine.mStartPt.Y <= mLine.mEndPt.Y ? mLine.mStartPt.Y : mLine.mEndPt.Y;
					endPt1.X = mLine.mStartPt.X >= mLine.mEndPt.X ? mLine.mStartPt.X : mLine.mEndPt.X;
					endPt1.Y = mLine.mStartPt.Y >= mLine.mEndPt.Y ? mLine.mStartPt.Y : mLine.mEndPt.Y;
					blEndFlag1 = false;
					blEndFlag2 = false;
					switch(intFlag)
					{
						case 1:
							fTemp1 = (float)c2dGoodies.GetAngle_PointToXaxis(interPt1_tmp);
							// Example: a point at 300 becomes -60 and one at 90 stays 90; both
							// fall within -90 to 360, so for circles only the segment's bounding
							// box can reject a point.
							if(fTemp1 > 270f && fTemp1 <= 360f)
								fTemp1 = fTemp1 - 360f;
							if(fTemp1 >= fStartAngle && fTemp1 <= fEndAngle)
							{
								if(interPt1_tmp.X >= startPt1.X && interPt1_tmp.X <= endPt1.X && interPt1_tmp.Y >= startPt1.Y && interPt1_tmp.Y <= endPt1.Y)
									return 1;
								else
								{
									intersPt1 = PointF.Empty;
									return 0;	            // 超出范围，相交点为(0,0)
								}
							}
							else
							{
								intersPt1 = PointF.Empty;
								return 0;
							}
						case 2:
							fTemp1 = (float)c2dGoodies.GetAngle_PointToXaxis(interPt1_tmp);
							if(fTemp1 > 270f && fTemp1 <= 360f)
								fTemp1 = fTemp1 - 360f;
							fTemp2 = (float)c2dGoodies.GetAngle_PointToXaxis(interPt2_tmp);
							if(fTemp2 > 270f && fTemp2 <= 360f)
								fTemp2 = fTemp2 - 360f;
							if(fTemp1 >= fStartAngle && fTemp1 <= fEndAngle)						// fTemp1 true
							{
								if(interPt1_tmp.X >= startPt1.X && interPt1_tmp.X <= endPt1.X && interPt1_tmp.Y >= startPt1.Y && interPt1_tmp.Y <= endPt1.Y)
									blEndFlag1 = true;
								else
								{
									intersPt1 = PointF.Empty;
									blEndFlag1 = false;
								}
							}
							else																// fTemp1 false
							{
								intersPt1 = PointF.Empty;
								blEndFlag1 = false;
							}
							if(fTemp2 >= fStartAngle && fTemp2 <= fEndAngle)
							{
								if(interPt2_tmp.X >= startPt1.X && interPt2_tmp.X <= endPt1.X && interPt2_tmp.Y >= startPt1.Y && interPt2_tmp.Y <= endPt1.Y)
									blEndFlag2 = true;
								else
								{
									intersPt2 = PointF.Empty;
									blEndFlag2 = false;	            // 超出范围，相交点为(0,0)
								}
							}
							else
							{
								intersPt2 = PointF.Empty;
								blEndFlag2 = false;
							}
							// The same counting as the arc case: 2 when both points pass, 1 when
							// either passes (possibly only intersPt2), and 0 otherwise.
							if(blEndFlag1 == true && blEndFlag2 == true)
								return 2;
							else if(blEndFlag1 == true || blEndFlag2 == true)
								return 1;
							else
								return 0;
						default :
							return 0;
					} // switch(intFlag)
				default :
					return 0;
			}
		}
		
		
		/// <summary>
		/// Gets its candidate points from the centre-aware IntersectInvinit, then filters them
		/// without shifting. Angles come from c2dGoodies.GetAngle_PointToXaxis on the points as
		/// they are, so they are measured about the origin rather than about the shape's centre.
		/// Rejected points are set to Empty, and the return value counts the survivors.
		/// </summary>
		public int Intersect_pt0(c2dObject objectToIntersectWith, ref PointF intersPt1, ref PointF intersPt2)
		{
			int intFlag = IntersectInvinit(objectToIntersectWith, ref intersPt1, ref intersPt2);
			if(intFlag == 0)
				return 0;
			PointF startPt1 = new PointF(0f, 0f);
			PointF endPt1 = new PointF(0f, 0f);
			float fStartAngle;
			float fEndAngle;
			float fTemp1;
			float fTemp2;
			bool blEndFlag1 = false;
			bool blEndFlag2 = false;
			switch(objectToIntersectWith.Type)
			{
				case c2dObjectType.c2dLine :
					// As in Intersect, a crossing that lands on (0,0) equals the Empty marker and
					// is reported as none.
					if(intersPt1 == PointF.Empty)
					{
						intersPt1 = PointF.Empty;
						return 0;
					}
					//get smaller point and larger point at first line.
					startPt1.X = mStartPt.X <= mEndPt.X ? mStartPt.X : mEndPt.X;
					startPt1.Y = mStartPt.Y <= mEndPt.Y ? mStartPt.Y : mEndPt.Y;
					endPt1.X = mStartPt.X >= mEndPt.X ? mStartPt.X : mEndPt.X;
					endPt1.Y = mStartPt.Y >= mEndPt.Y ? mStartPt.Y : mEndPt.Y;
					
					//test if intersPt1 in startPt1 and endPt1 or not.
					if(intersPt1.X >= startPt1.X && intersPt1.X <= endPt1.X && intersPt1.Y >= startPt1.Y && intersPt1.Y <= endPt1.Y)
					{
						//俩线用它来计算，后来算得合理但不知为什么直接根据结果计算就不能得到合理的。
						//get smaller point and larger point at second line.
						startPt1.X = ((c2dLine)objectToIntersectWith).mStartPt.X <= ((c2dLine)objectToIntersectWith).mEndPt.X ? ((c2dLine)objectToIntersectWith).mStartPt.X : ((c2dLine)objectToIntersectWith).mEndPt.X;
						startPt1.Y = ((c2dLine)objectToIntersectWith).mStartPt.Y <= ((c2dLine)objectToIntersectWith).mEndPt.Y ? ((c2dLine)objectToIntersectWith).mStartPt.Y : ((c2dLine)objectToIntersectWith).mEndPt.Y;
						endPt1.X = ((c2dLine)objectToIntersectWith).mStartPt.X >= ((c2dLine)objectToIntersectWith).mEndPt.X ? ((c2dLine)objectToIntersectWith).mStartPt.X : ((c2dLine)objectToIntersectWith).mEndPt.X;
						endPt1.Y = ((c2dLine)objectToIntersectWith).mStartPt.Y >= ((c2dLine)objectToIntersectWith).mEndPt.Y ? ((c2dLine)objectToIntersectWith).mStartPt.Y : ((c2dLine)objectToIntersectWith).mEndPt.Y;
						
						//test if intersPt1 in startPt1 and endPt1 or not.
						if(intersPt1.X >= startPt1.X && intersPt1.X <= endPt1.X && intersPt1.Y >= startPt1.Y && intersPt1.Y <= endPt1.Y)
							return 1;
						else
						{
							intersPt1 = PointF.Empty;
							return 0;	            // 超出范围，相交点为(0,0)
						}
					}
					else
					{
						intersPt1 = PointF.Empty;
						return 0;
					}
					
				case c2dObjectType.c2dArc :
					//圆弧不需要转动了
					fStartAngle = ((c2dArc)objectToIntersectWith).StartAngle;
					fEndAngle = ((c2dArc)objectToIntersectWith).EndAngle;
					
					//test if intersPt1 in startPt1 and endPt1 or not.
					startPt1.X = mStartPt.X <= mEndPt.X ? mStartPt.X : mEndPt.X;
					startPt1.Y = mStartPt.Y <= mEndPt.Y ? mStartPt.Y : mEndPt.Y;
					endPt1.X = mStartPt.X >= mEndPt.X ? mStartPt.X : mEndPt.X;
					endPt1.Y = mStartPt.Y >= mEndPt.Y ? mStartPt.Y : mEndPt.Y;
					blEndFlag1 = false;
					blEndFlag2 = false;
					switch(intFlag)
					{
						case 1:
							fTemp1 = (float)c2dGoodies.GetAngle_PointToXaxis(intersPt1);
							if(fTemp1 >= fStartAngle && fTemp1 <= fEndAngle)
							{
								if(intersPt1.X >= startPt1.X && intersPt1.X <= endPt1.X && intersPt1.Y >= startPt1.Y && intersPt1.Y <= endPt1.Y)
									return 1;
								else
								{
									intersPt1 = PointF.Empty;
									return 0;	            // 超出范围，相交点为(0,0)
								}
							}
							else
							{
								intersPt1 = PointF.Empty;
								return 0;
							}
						case 2:
							// Both angles are computed before either point is tested, because the
							// tests below may overwrite intersPt1 or intersPt2 with Empty.
							fTemp1 = (float)c2dGoodies.GetAngle_PointToXaxis(intersPt1);
							fTemp2 = (float)c2dGoodies.GetAngle_PointToXaxis(intersPt2);
							if(fTemp1 >= fStartAngle && fTemp1 <= fEndAngle)						// fTemp1 true
							{
								if(intersPt1.X >= startPt1.X && intersPt1.X <= endPt1.X && intersPt1.Y >= startPt1.Y && intersPt1.Y <= endPt1.Y)
									blEndFlag1 = true;
								else
								{
									intersPt1 = PointF.Empty;
									blEndFlag1 = false;
								}
							}
							else																// fTemp1 false
							{
								intersPt1 = PointF.Empty;
								blEndFlag1 = false;
							}
							if(fTemp2 >= fStartAngle && fTemp2 <= fEndAngle)
							{
								if(intersPt2.X >= startPt1.X && intersPt2.X <= endPt1.X && intersPt2.Y >= startPt1.Y && intersPt2.Y <= endPt1.Y)
									blEndFlag2 = true;
								else
								{
									intersPt2 = PointF.Empty;
									blEndFlag2 = false;	            // 超出范围，相交点为(0,0)
								}
							}
							else
							{
								intersPt2 = PointF.Empty;
								blEndFlag2 = false;
							}
							if(blEndFlag1 == true && blEndFlag2 == true)
								return 2;
							else if(blEndFlag1 == true || blEndFlag2 == true)
								return 1;
							else
								return 0;
						default :
							return 0;
					} // switch(intFlag)
					
				case c2dObjectType.c2dCircle :
					//圆不需要转动了
					fStartAngle = 0f;
					fEndAngle = 360f;
					
					//test if intersPt1 in startPt1 and endPt1 or not.
					startPt1.X = mStartPt.X <= mEndPt.X ? mStartPt.X : mEndPt.X;
					startPt1.Y = mStartPt.Y <= mEndPt.Y ? mStartPt.Y : mEndPt.Y;
					endPt1.X = mStartPt.X >= mEndPt.X ? mStartPt.X : mEndPt.X;
					endPt1.Y = mStartPt.Y >= mEndPt.Y ? mStartPt.Y : mEndPt.Y;
					blEndFlag1 = false;
					blEndFlag2 = false;
					switch(intFlag)
					{
						case 1:
							fTemp1 = (float)c2dGoodies.GetAngle_PointToXaxis(intersPt1);
							if(fTemp1 >= fStartAngle && fTemp1 <= fEndAngle)
							{
								if(intersPt1.X >= startPt1.X && intersPt1.X <= endPt1.X && intersPt1.Y >= startPt1.Y && intersPt1.Y <= endPt1.Y)
									return 1;
								else
								{
									intersPt1 = PointF.Empty;
									return 0;	            // 超出范围，相交点为(0,0)
								}
							}
							else
							{
								intersPt1 = PointF.Empty;
								return 0;
							}
						case 2:
							fTemp1 = (float)c2dGoodies.GetAngle_PointToXaxis(intersPt1);
							fTemp2 = (float)c2dGoodies.GetAngle_PointToXaxis(intersPt2);
							if(fTemp1 >= fStartAngle && fTemp1 <= fEndAngle)						// fTemp1 true
							{
								if(intersPt1.X >= startPt1.X && intersPt1.X <= endPt1.X && intersPt1.Y >= startPt1.Y && intersPt1.Y <= endPt1.Y)
									blEndFlag1 = true;
								else
								{
									intersPt1 = PointF.Empty;
									blEndFlag1 = false;
								}
							}
							else																// fTemp1 false
							{
								intersPt1 = PointF.Empty;
								blEndFlag1 = false;
							}
							if(fTemp2 >= fStartAngle && fTemp2 <= fEndAngle)
							{
								if(intersPt2.X >= startPt1.X && intersPt2.X <= endPt1.X && intersPt2.Y >= startPt1.Y && intersPt2.Y <= endPt1.Y)
									blEndFlag2 = true;
								else
								{
									intersPt2 = PointF.Empty;
									blEndFlag2 = false;	            // 超出范围，相交点为(0,0)
								}
							}
							else
							{
								intersPt2 = PointF.Empty;
								blEndFlag2 = false;
							}
							// The same counting as in Intersect: a lone survivor may be in
							// intersPt2 while intersPt1 is Empty.
							if(blEndFlag1 == true && blEndFlag2 == true)
								return 2;
							else if(blEndFlag1 == true || blEndFlag2 == true)
								return 1;
							else
								return 0;
						default :
							return 0;
					} // switch(intFlag)
				default :
					return 0;
			}
		}
		
		
		
		public override void Move(float dx, float dy)
		{
			// Moves the base part first, then shifts both endpoints by the same (dx, dy), keeping
			// length and direction. Intersect relies on this to bring a copy's frame to a shape's
			// centre.
			base.Move(dx, dy);
			this.mStartPt.X += dx;
			this.mStartPt.Y += dy;
			this.mEndPt.X += dx;
			this.mEndPt.Y += dy;
		}
		
		
		public override void Scale(float s)
		{
			// Scales about the origin, not about the line's midpoint: (2,3)-(4,3) with s = 2
			// becomes (4,6)-(8,6). Position and length both scale, and a negative s flips the line
			// through the origin.
			base.Scale(s);
			mStartPt.X = mStartPt.X * s;
			mStartPt.Y = mStartPt.Y * s;
			mEndPt.X = mEndPt.X * s;
			mEndPt.Y = mEndPt.Y * s;
		}

		
		public override void MirrorOY()
		{
			// Reflects across the Y axis by negating both X values; Y values stay unchanged.
			// Example: (2,1)-(5,3) becomes (-2,1)-(-5,3).
			base.MirrorOY();
			this.mStartPt.X = - mStartPt.X;
			this.mEndPt.X = - mEndPt.X;
		}
		
		public override void Rotate(float angle, PointF basePt)
		{
			base.Rotate(angle, basePt);
			
			// The endpoints go through a two-point GraphicsPath so that GDI+ applies the rotation.
			// PathPoints keeps the order in which points were added, so index 0 is the start and
			// index 1 is the end.
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			gp.AddLine(mStartPt, mEndPt);
			System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix();
			// Matrix.RotateAt takes degrees and turns about basePt. Example: (1,0)-(2,0) rotated
			// by 90 about the origin becomes (0,1)-(0,2).
			matrix.RotateAt(angle, basePt);
			
			gp.Transform(matrix);
			mStartPt = gp.PathPoints[0];
			mEndPt = gp.PathPoints[1];
		}
		
		/// <summary>
		/// Produces two lines at distance offset on either side of this one, leaving this line
		/// unchanged. Both outputs are always replaced with new objects, so the caller's references
		/// are never reused.
		/// </summary>
		public void CreateParallelLines(float offset, ref c2dLine line1, ref c2dLine line2)
		{
			// A zero offset gives two plain copies of this line.
			if(offset == 0)
			{
				line1 = new c2dLine(mStartPt, mEndPt);
				line2 = new c2dLine(mStartPt, mEndPt);
				return ;
			}
			
			PointF[] startPtArray = new PointF[2];
			PointF[] endPtArray = new PointF[2];
			
			//Geterminate whether the start point and end point in the same position.
			if(mStartPt.X == mEndPt.X && mStartPt.Y == mEndPt.Y )
			{
				startPtArray[0] = new PointF(0f, 0f);
				startPtArray[1] = new PointF(0f, 0f);
				line1 = new c2dLine(startPtArray[0], startPtArray[1]);
				endPtArray[0] = new PointF(0f, 0f);
				endPtArray[1] = new PointF(0f, 0f);
				line2 = new c2dLine(endPtArray[0], endPtArray[1]);
				return ;
			}
			
			//Geterminate whether the line is vertical to the X-Axis or not.
			if(mStartPt.X == mEndPt.X)
			{
				startPtArray[0] = new PointF(mStartPt.X + offset, mStartPt.Y);
				startPtArray[1] = new PointF(mEndPt.X + offset, mEndPt.Y);
				line1 = new c2dLine(startPtArray[0], startPtArray[1]);
				endPtArray[0] = new PointF(mStartPt.X - offset, mStartPt.Y);
				endPtArray[1] = new PointF(mEndPt.X - offset, mEndPt.Y);
				line2 = new c2dLine(endPtArray[0], endPtArray[1]);
				return ;
			}
			
			//Geterminate whether the line is vertical to the Y-Axis or not.
			if(mStartPt.Y == mEndPt.Y)
			{
				startPtArray[0] = new PointF(mStartPt.X, mStartPt.Y + offset);
				startPtArray[1] = new PointF(mEndPt.X, mEndPt.Y + offset);
				line1 = new c2dLine(startPtArray[0], startPtArray[1]);
				endPtArray[0] = new PointF(mStartPt.X, mStartPt.Y - offset);
				endPtArray[1] = new PointF(mEndPt.X, mEndPt.Y - offset);
				line2 = new c2dLine(endPtArray[0], endPtArray[1]);
				return ;
			}
			
			//calculate the parallel lines
			float slope = Math.Abs(mEndPt.Y - mStartPt.Y) / Math.Abs(mEndPt.X - mStartPt.X);
			double tanAngle = Math.Atan(slope);
			double Yoffset = (double)offset / Math.Cos(tanAngle);
			startPtArray[0] = new PointF(mStartPt.X, mStartPt.Y + (float)Yoffset);
			startPtArray[1] = new PointF(mEndPt.X, mEndPt.Y + (float)Yoffset);
			line1 = new c2dLine(startPtArray[0], startPtArray[1]);
			endPtArray[0] = new PointF(mStartPt.X, mStartPt.Y - (float)Yoffset);
			endPtArray[1] = new PointF(mEndPt.X, mEndPt.Y - (float)Yoffset);
			line2 = new c2dLine(endPtArray[0], endPtArray[1]);
		}
		
		/// <summary>
		/// 线基数平移，参数offset 
		/// </summary>
		/// <param name="offset"></param>
		/// <param name="line1"></param>
		/// <param name="line2"></param>
		public void CreateParallelLines2(float offset, ref c2dLine line1, ref c2dLine line2)
		{
			// Same special cases as CreateParallelLines, but sloped lines are moved along their
			// normal, so endpoints shift in both X and Y and the ends stay square to the line.
			if(offset == 0)
			{
				line1 = new c2dLine(mStartPt, mEndPt);
				line2 = new c2dLine(mStartPt, mEndPt);
				return ;
			}
			
			PointF[] startPtArray = new PointF[2];
			PointF[] endPtArray = new PointF[2];
			
			//Geterminate whether the start point and end point in the same position.
			if(mStartPt.X == mEndPt.X && mStartPt.Y == mEndPt.Y )
			{
				startPtArray[0] = new PointF(0f, 0f);
				startPtArray[1] = new PointF(0f, 0f);
				line1 = new c2dLine(startPtArray[0], startPtArray[1]);
				endPtArray[0] = new PointF(0f, 0f);
				endPtArray[1] = new PointF(0f, 0f);
				line2 = new c2dLine(endPtArray[0], endPtArray[1]);
				return ;
			}
			
			//Geterminate whether the line is vertical to the X-Axis or not.
			if(mStartPt.X == mEndPt.X)
			{
				startPtArray[0] = new PointF(mStartPt.X + offset, mStartPt.Y);
				startPtArray[1] = new PointF(mEndPt.X + offset, mEndPt.Y);
				line1 = new c2dLine(startPtArray[0], startPtArray[1]);
				endPtArray[0] = new PointF(mStartPt.X - offset, mStartPt.Y);
				endPtArray[1] = new PointF(mEndPt.X - offset, mEndPt.Y);
				line2 = new c2dLine(endPtArray[0], endPtArray[1]);
				return ;
			}
			
			//Geterminate whether the line is vertical to the Y-Axis or not.
			if(mStartPt.Y == mEndPt.Y)
			{
				startPtArray[0] = new PointF(mStartPt.X, mStartPt.Y + offset);
				startPtArray[1] = new PointF(mEndPt.X, mEndPt.Y + offset);
				line1 = new c2dLine(startPtArray[0], startPtArray[1]);
				endPtArray[0] = new PointF(mStartPt.X, mStartPt.Y - offset);
				endPtArray[1] = new PointF(mEndPt.X, mEndPt.Y - offset);
				line2 = new c2dLine(endPtArray[0], endPtArray[1]);
				return ;
			}
			
			//calculate the parallel lines
			float slope = (mEndPt.Y - mStartPt.Y) / (mEndPt.X - mStartPt.X);
			double tanAngle = Math.Atan(slope);
			double Yoffset = offset * Math.Cos(tanAngle);
			double Xoffset = offset * Math.Sin(tanAngle);
			startPtArray[0] = new PointF(mStartPt.X - (float)Xoffset, mStartPt.Y + (float)Yoffset);
			startPtArray[1] = new PointF(mEndPt.X - (float)Xoffset, mEndPt.Y + (float)Yoffset);
			line1 = new c2dLine(startPtArray[0], startPtArray[1]);
			endPtArray[0] = new PointF(mStartPt.X + (float)Xoffset, mStartPt.Y - (float)Yoffset);
			endPtArray[1] = new PointF(mEndPt.X + (float)Xoffset, mEndPt.Y - (float)Yoffset);
			line2 = new c2dLine(endPtArray[0], endPtArray[1]);
		}
		
		/// <summary>
		/// Geterminate a new c2dLine is a perpendicular line
		/// </summary>
		/// <param name="pt1"></param>
		/// <param name="perpLine"></param>
		public void CreatePerpendLine(PointF pt1, ref c2dLine perpLine, ref PointF crossPt)
		{
			// Drops a perpendicular from pt1 onto this line taken as endless, so crossPt may lie
			// beyond the endpoints. perpLine runs from pt1 to crossPt, and both outputs are
			// replaced with new objects. If pt1 is on the line, perpLine has zero length.
			crossPt = new PointF();
			perpLine = new c2dLine();
			// Tested first, so a zero-length line also takes this branch and crossPt gets pt1.X
			// and the line's Y.
			if(mEndPt.Y == mStartPt.Y)		// Parellel to X-axis
			{
				crossPt.X = pt1.X;
				crossPt.Y = this.mStartPt.Y;
			}
			else if(this.mEndPt.X == mStartPt.X)	// Parellel to Y-axis
			{
				// A vertical line is met at the same height as pt1.
				crossPt.X = mStartPt.X;
				crossPt.Y = pt1.Y;
			}
			else	// slope!=0 && slope!= infinite
			{
				// The line is y = m * x + b, and the perpendicular through pt1 is y = (-1/m) * x +
				// pb; equating the two gives the foot. Example: y = x and pt1 = (0,2) give pb = 2,
				// x = (0 - 2) / (-1 - 1) = 1 and the foot (1,1).
				double fLineSlope = (this.mEndPt.Y - mStartPt.Y) / (mEndPt.X - mStartPt.X);
				double fLineb = mEndPt.Y - fLineSlope * mEndPt.X;

				double pb = pt1.Y - (double)(-1 / fLineSlope) * pt1.X;
				crossPt.X = (float)((fLineb - pb) / ((double)(-1 / fLineSlope) - fLineSlope));
				crossPt.Y = (float)(fLineSlope * crossPt.X + fLineb);
			}
			// The perpendicular line keeps the type tag from the parameterless constructor and is
			// given no pen, so a pen must be assigned before it is drawn.
			perpLine.mStartPt = new PointF(pt1.X, pt1.Y);
			perpLine.mEndPt = new PointF(crossPt.X, crossPt.Y);
		}
	}
}
