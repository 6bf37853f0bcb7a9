using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaldeRio.Cad2d
{
	/// <summary>
	/// Summary description for CadCircle.
	/// mCenterPt     : center point of circle
	/// mRadius       : radius
	/// </summary>
	public class c2dCircle : c2dObject
	{
		// members
		protected PointF            mCenterPt = new PointF(0,0);
		protected float             mRadius;
		// end of members

		#region Public properties
		public PointF CenterPt 
		{
			get { return mCenterPt; }
			set { mCenterPt = value; }		
		}

		public float Radius
		{
			get { return mRadius; }
			set { mRadius = value; }
		}
		#endregion

		#region Constructors and destructors
		/// <summary>
		/// Only the type tag is set; the centre starts at (0,0) and the radius at 0 until assigned.
		/// </summary>
		public c2dCircle() 
		{
			mType = c2dObjectType.c2dCircle;	// set type to c2dCircle
		}

		public c2dCircle(Pen pen)
		{
			mType = c2dObjectType.c2dCircle;	// set type to c2dCircle
			mPen = pen;
		}

		public c2dCircle(Pen pen, PointF centerPt, float radius)
		{
			mType = c2dObjectType.c2dCircle;	// set type to c2dCircle
			mPen = pen;
			mCenterPt = centerPt;
			mRadius = radius;
		}


		public c2dCircle(PointF centerPt, float radius)
		{
			mType = c2dObjectType.c2dCircle;	// set type to c2dCircle
			mCenterPt = centerPt;
			mRadius = radius;
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Draws the full circle as a 360 degree arc inside its bounding square, whose side is
		/// twice the radius.
		/// </summary>
		public override void Draw(Graphics g)
		{
			base.Draw (g);
			RectangleF r = new RectangleF (0,0,0,0);

			// The square's top-left corner is the centre minus the radius, e.g. centre (10,20) and
			// radius 5 give (5,15) with side 10.
			r.X = mCenterPt.X-mRadius;
			r.Y = mCenterPt.Y-mRadius;
			r.Width = r.Height = 2*mRadius;

			g.DrawArc(mPen, r, 0, 360);
		}

		public override void Move(float dx, float dy)
		{
			// Only the centre moves; the radius is unchanged.
			base.Move (dx, dy);
			mCenterPt.X = mCenterPt.X + dx;
			mCenterPt.Y = mCenterPt.Y + dy;
		}
		
		public override void Scale(float s)
		{
			// Scales only the radius; the centre stays where it is, so the circle grows or shrinks
			// about its own centre.
			base.Scale (s);
			mRadius *= s;
		}
		
		public override void MirrorOY()
		{
			base.MirrorOY();
			// Mirroring about the Y axis negates X only; the radius needs no change.
			mCenterPt.X = -mCenterPt.X;
		}
		
		public override void Rotate(float angle, PointF basePt)
		{
			// Only the centre turns about basePt; the radius is unchanged.
			base.Rotate (angle, basePt);
			PointF[] centre = { mCenterPt };
			Matrix matrix = new Matrix();
			matrix.RotateAt(angle, basePt);
			matrix.TransformPoints(centre);
			mCenterPt = centre[0];
		}


		/// <summary>
		/// calculates intersection points of an endless line and a circle whose center is taken as (0,0)
		/// </summary>
		/// <param name="objectToIntersectWith"></param>
		/// <param name="IntersPt1"></param>
		/// <param name="IntersPt2"></param>
		/// <returns></returns>
		public int IntersectInvinit_pt0(c2dObject objectToIntersectWith, ref PointF IntersPt1, ref PointF IntersPt2)
		{
			// Both outputs are cleared first so callers never see values from an earlier call when
			// fewer than two points are found.
			IntersPt1 = PointF.Empty;
			IntersPt2 = PointF.Empty;


			switch (objectToIntersectWith.Type)
			{
				case c2dObjectType.c2dLine:
					double   r = mRadius;

					// A line whose ends coincide has no direction, and a zero radius has no
					// crossing, so both give 0.
					if ((((c2dLine) objectToIntersectWith).StartPt.X - ((c2dLine) objectToIntersectWith).EndPt.X) == 0 &
						(((c2dLine) objectToIntersectWith).StartPt.Y - ((c2dLine) objectToIntersectWith).EndPt.Y) == 0 | 
						r == 0)
					{
						//no valid line
						return 0;
					}
					else
					{
						// Vertical lines are handled apart because the slope below would divide by
						// zero.
						if ((((c2dLine) objectToIntersectWith).StartPt.X - ((c2dLine) objectToIntersectWith).EndPt.X) == 0)
						{
							//parralel to Y-as 

							if (((c2dLine) objectToIntersectWith).StartPt.X >= -r && ((c2dLine) objectToIntersectWith).StartPt.X <= r)
							{
								// Here the circle is taken to sit at the origin, so y = ±sqrt(r² -
								// x²); with r = 5 and x = 3 this gives y = 4.
								IntersPt1 = new PointF(0,0);
								IntersPt2 = new PointF(0,0);

								IntersPt1.X = ((c2dLine) objectToIntersectWith).StartPt.X;
								IntersPt1.Y = (float)(System.Math.Sqrt(System.Math.Pow(r,2) - System.Math.Pow(((c2dLine) objectToIntersectWith).StartPt.X,2)));

								IntersPt2.X = ((c2dLine) objectToIntersectWith).StartPt.X;
								// The second point mirrors the first across the centre's Y, i.e. 2
								// * centre.Y - y1.
								IntersPt2.Y = IntersPt1.Y - 2 * (IntersPt1.Y - mCenterPt.Y);
								
								return 2;
							}
							else if (((c2dLine) objectToIntersectWith).StartPt.X == r | ((c2dLine) objectToIntersectWith).StartPt.X == -r)
							{	
								IntersPt1 = new PointF(0,0);
								IntersPt1.X = ((c2dLine) objectToIntersectWith).StartPt.X;
								IntersPt1.Y = 0;
								return 1;
							}
							else
							{
								//no intersection
								return 0;
							}


						}
						else if (((c2dLine) objectToIntersectWith).StartPt.Y == ((c2dLine) objectToIntersectWith).EndPt.Y)
						{  
							//parallel to X-as
							
							if (((c2dLine) objectToIntersectWith).StartPt.Y >= -r && ((c2dLine) objectToIntersectWith).StartPt.Y <= r)
							{
								// Horizontal lines are handled apart so the slope used below is
								// never 0 and -1 / a stays finite.
								IntersPt1 = new PointF(0,0);
								IntersPt2 = new PointF(0,0);
								
								IntersPt1.X = (float)(System.Math.Sqrt(System.Math.Pow(r,2) - System.Math.Pow(((c2dLine) objectToIntersectWith).StartPt.Y,2)));
								IntersPt1.Y = ((c2dLine) objectToIntersectWith).StartPt.Y;

								IntersPt2.X = IntersPt1.X - 2 * (IntersPt1.X - mCenterPt.X);
								IntersPt2.Y = ((c2dLine) objectToIntersectWith).StartPt.Y;
								return 2;
							}
							else if (((c2dLine) objectToIntersectWith).StartPt.Y == r | ((c2dLine) objectToIntersectWith).StartPt.Y == -r)
							{	
								IntersPt1 = new PointF(0,0);
								
								IntersPt1.X = 0;
								IntersPt1.Y = ((c2dLine) objectToIntersectWith).StartPt.Y;
								return 1;
							}
							else
							{
								//no intersection
								return 0;
							}
						}
						else
						{   //Vectorial part

							// Universial Y equation between 2 pooints -> y=ax+s
							double a = (((c2dLine) objectToIntersectWith).StartPt.Y - ((c2dLine) objectToIntersectWith).EndPt.Y) / (((c2dLine) objectToIntersectWith).StartPt.X - ((c2dLine) objectToIntersectWith).EndPt.X);
							// s is the line's y-intercept, taken from the end point.
							double s = (((c2dLine) objectToIntersectWith).EndPt.Y - a * ((c2dLine) objectToIntersectWith).EndPt.X);
							// sL is the slope of the perpendicular; a is non-zero here because
							// horizontal lines were handled above.
							double sL = -1 / a;
							double sK = 0;

							//s  from K , sL = sO
							// L = K
							PointF IntersLK = new PointF (0,0);
							// IntersLK is the foot of the perpendicular from the origin to the
							// line, the point of the line nearest the centre.
							IntersLK.X = (float)((s - sK) / (sL - a));
							IntersLK.Y = (float)(sL * IntersLK.X + sK);

							// The distance from the centre to the line decides 0, 1 or 2
							// crossings; the exact tangent test uses float equality.
							double lengteOK = System.Math.Sqrt(System.Math.Pow(IntersLK.X,2) + System.Math.Pow(IntersLK.Y, 2));

                            if (lengteOK > r)
                            {
                                return 0;
                            }
                            else if (lengteOK == r)
                            {
                                IntersPt1 = new PointF(IntersLK.X, IntersLK.Y);
                                return 1;
                            }
                            else
                            {
                                IntersPt1 = new PointF(0,0);
                                IntersPt2 = new PointF(0,0);
                                // The sign of the slope decides which way the half-chord is laid
                                // off from the foot point.
                                double angle = System.Math.Atan(a) * (180.0 / System.Math.PI);

                                if (angle > 0.0)
                                {
                                    // R2 is half the chord length, by Pythagoras from the radius
                                    // and the centre-to-line distance.
                                    double R2 = System.Math.Sqrt(System.Math.Pow(r, 2) - System.Math.Pow(lengteOK, 2));
                                    double sinus = R2 * System.Math.Sin(System.Math.Atan(a));
                                    double cosinus = System.Math.Sqrt(System.Math.Pow(R2, 2)  - System.Math.Pow(sinus, 2));

                                    IntersPt1.X = (float)(IntersLK.X + cosinus);
                                    IntersPt1.Y = (float)(IntersLK.Y + sinus);
                                    IntersPt2.X = (float)(IntersLK.X - cosinus);
                                    IntersPt2.Y = (float)(IntersLK.Y - sinus);
                                    
                                }
                                else if (angle < 0.0)
                                {
                                    double R2 = System.Math.Sqrt(System.Math.Pow(r, 2) - System.Math.Pow(lengteOK, 2));
                                    double sinus = -(R2 * System.Math.Sin(System.Math.Atan(a)));
                                    double cosinus = System.Math.Sqrt(System.Math.Pow(R2, 2) - System.Math.Pow(sinus, 2));

                                    IntersPt1.X = (float)(IntersLK.X + cosinus);
                                    IntersPt1.Y = (float)(IntersLK.Y - sinus);
                                    IntersPt2.X = (float)(IntersLK.X - cosinus);
                                    IntersPt2.Y = (float)(IntersLK.Y + sinus);

                                }

                                return 2;
                            }
                        }	
					}
			
				case c2dObjectType.c2dArc:
					
					return 0;
				
				default:
					return 0;
			}
		}


		/// <summary>
		/// calculates 2 intersection points on a circle and an object of the given type
		/// </summary>
		/// <param name="objectToIntersectWith">object to intersect with</param>
		/// <param name="IntersPt1">first intersecting point if one is found</param>
		/// <param name="IntersPt2">second intersecting point if one is found</param>
		/// <returns></returns>
		public int IntersectInvinit(c2dObject objectToIntersectWith, ref PointF IntersPt1, ref PointF IntersPt2)
		{
			//reset points
			IntersPt1 = PointF.Empty;
			IntersPt2 = PointF.Empty;

			// check for all different types
			switch (objectToIntersectWith.Type)
			{
				// if type = LINE
				case c2dObjectType.c2dLine:
				// A zero radius and a line with coinciding ends both give 0 below.
				float r = mRadius;

				// line is no line
				if ((((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X == 0) & (((c2dLine)objectToIntersectWith).StartPt.Y - ((c2dLine)objectToIntersectWith).EndPt.Y == 0) | r == 0)
				{
                    // no valid line
					return 0;
				}
				else
				{
					// check for parralels to the X or Y axis

					if (((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X == 0)
					{	
						// parralel to Y axis
						if (((c2dLine)objectToIntersectWith).StartPt.X >= (mCenterPt.X - r) && ((c2dLine)objectToIntersectWith).StartPt.X <= (mCenterPt.X + r))
						{
							// circle crosses line
							IntersPt1 = new PointF(0,0);
							IntersPt2 = new PointF(0,0);

							IntersPt1.X = ((c2dLine)objectToIntersectWith).StartPt.X;
							// y = centre.Y ± sqrt(r² - (x - centre.X)²); e.g. centre (1,1), r = 5,
							// x = 4 gives y = 5 and, mirrored, -3.
							IntersPt1.Y = mCenterPt.Y + (float)(System.Math.Sqrt((System.Math.Pow(r,2) - System.Math.Pow((((c2dLine)objectToIntersectWith).StartPt.X - mCenterPt.X), 2))));

							IntersPt2.X = ((c2dLine)objectToIntersectWith).StartPt.X;
							IntersPt2.Y = IntersPt1.Y-2*(IntersPt1.Y - mCenterPt.Y);
							
							return 2;
						}
						else if (((c2dLine)objectToIntersectWith).StartPt.X == (mCenterPt.X + r) | ((c2dLine)objectToIntersectWith).StartPt.X == (mCenterPt.X - r))
						{
							//circle touches line
							IntersPt1 = new PointF(0,0);

							IntersPt1.X = ((c2dLine)objectToIntersectWith).StartPt.X;
							IntersPt1.Y = mCenterPt.Y;
							return 1;
						}
						else
						{	
							//circle does not overlap line
							return 0;
						}
				
					}
					else if (((c2dLine)objectToIntersectWith).StartPt.Y == ((c2dLine)objectToIntersectWith).EndPt.Y) 
					{
						// parralel to X axis
						if (((c2dLine)objectToIntersectWith).StartPt.Y >= (mCenterPt.Y - r) && ((c2dLine)objectToIntersectWith).StartPt.Y <= (mCenterPt.Y + r))
						{
							// circle crosses line
							IntersPt1 = new PointF(0,0);
							IntersPt2 = new PointF(0,0);

							// x = centre.X ± sqrt(r² - (centre.Y - y)²), the horizontal
							// counterpart of the vertical case.
							IntersPt1.X = mCenterPt.X + (float)(System.Math.Sqrt((System.Math.Pow(r,2) - System.Math.Pow((mCenterPt.Y - ((c2dLine)objectToIntersectWith).StartPt.Y),2))));
							IntersPt1.Y = ((c2dLine)objectToIntersectWith).StartPt.Y;

							IntersPt2.X = IntersPt1.X-2*(IntersPt1.X - mCenterPt.X);
							IntersPt2.Y = ((c2dLine)objectToIntersectWith).StartPt.Y;
							return 2;
						}
						else if (((c2dLine)objectToIntersectWith).StartPt.Y == (mCenterPt.Y + r) | ((c2dLine)objectToIntersectWith).StartPt.Y == (mCenterPt.Y - r))
						{
							// circle touches line
							IntersPt1 = new PointF(0,0);

							IntersPt1.X = mCenterPt.X;
							IntersPt1.Y = ((c2dLine)objectToIntersectWith).StartPt.Y;
							return 1;
						}
						else
						{
							//circle does not overlap line
							return 0;
						}
					}
					else
					{   //Vectorial part

						// Universial Y equation between 2 pooints -> y=ax+s
						double a = (((c2dLine)objectToIntersectWith).StartPt.Y - ((c2dLine)objectToIntersectWith).EndPt.Y) / (((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X);
						// Line as y = a*x + s; a is never 0 here because horizontal lines were
						// taken by the branch above.
						double s = (((c2dLine)objectToIntersectWith).EndPt.Y - a * ((c2dLine)objectToIntersectWith).EndPt.X);
						double sL = -1 / a;
						// sK is the y-intercept of the perpendicular through the centre: y = -x/a
						// + b through (cx,cy) gives b = cy + cx/a.
						double sK = mCenterPt.Y + mCenterPt.X / a;

						//s from K , sL = sO
						PointF IntersLK = new PointF (0,0);
						// Where the line meets that perpendicular, the foot point nearest the
						// centre. Example with centre (0,0): a line through (0,2) and (2,0) has a
						// = -1, s = 2, sL = 1, sK = 0, so the foot is (1,1).
						IntersLK.X = (float)((s - sK) / (sL - a));
						IntersLK.Y = (float)(sL * IntersLK.X + sK);

						// check distance between lineCenter and circleCenter

						double lengteOK = System.Math.Sqrt(System.Math.Pow((IntersLK.X - mCenterPt.X),2) + System.Math.Pow((IntersLK.Y - mCenterPt.Y), 2));
						if (lengteOK > r)
						{
							// to far apart -->no intersection
							return 0;
						}
						else if (lengteOK == r)
						{
							//line touches - tangential
							IntersPt1 = new PointF(IntersLK.X,IntersLK.Y);
							return 1;
						}
						else
						{
							// line crosses circle
							IntersPt1 = new PointF(0,0);
							IntersPt2 = new PointF(0,0);

							// The slope angle in degrees; it is never 0 here since horizontal
							// lines were handled earlier.
							double angle = System.Math.Atan(a) * (180.0 / System.Math.PI);
							if (angle > 0.0)
							{
								// Half-chord length. Continuing the example with r = 2: R2 =
								// sqrt(4 - 2) = sqrt(2).
								double R2 = System.Math.Sqrt(System.Math.Pow((double)r, 2) - System.Math.Pow(lengteOK, 2));
								double sinus = R2 * System.Math.Sin(System.Math.Atan(a));
								double cosinus = System.Math.Sqrt(System.Math.Pow(R2, 2)  - System.Math.Pow(sinus, 2));

								IntersPt1.X = (float)(IntersLK.X + cosinus);
								IntersPt1.Y = (float)(IntersLK.Y + sinus);
								IntersPt2.X = (float)(IntersLK.X - cosinus);
								IntersPt2.Y = (float)(IntersLK.Y - sinus);
							}
							else if (angle < 0.0)
							{
								double R2 = System.Math.Sqrt(System.Math.Pow((double)r, 2) - System.Math.Pow(lengteOK, 2));
								// For negative slopes sinus is made positive; in the example the
								// angle is -45 degrees, giving sinus = 1 and cosinus = 1, so the
								// points are (2,0) and (0,2).
								double sinus = -(R2 * System.Math.Sin(System.Math.Atan(a)));
								double cosinus = System.Math.Sqrt(System.Math.Pow(R2, 2)  - System.Math.Pow(sinus, 2));

								IntersPt1.X = (float)(IntersLK.X + cosinus);
								IntersPt1.Y = (float)(IntersLK.Y - sinus);
								IntersPt2.X = (float)(IntersLK.X - cosinus);
								IntersPt2.Y = (float)(IntersLK.Y + sinus);
								
							}
							
							return 2;
						}

					}
				}	

				// if type = ARC
				case c2dObjectType.c2dArc:
					return 0;

				// if type = i don't know what to do with it
				default:
					return 0;
			}
		}

		

		/// <summary>
		/// calculates (if circle and object intersect) one or two intersection points
		/// and keeps only those that lie within the line's interval (start pt. - end pt.)
		/// </summary>
		/// <param name="objectToIntersectWith">object to intersect with</param>
		/// <param name="intersPt1">first intersecting point if one is found</param>
		/// <param name="intersPt2">second intersecting point if one is found</param>
		/// <returns>amount of intersecting points</returns>
		public int Intersect(c2dObject objectToIntersectWith, ref PointF intersPt1, ref PointF intersPt2)
		{
			//get amount and two temporary intersecting points
			int intersectPoints = IntersectInvinit(objectToIntersectWith, ref intersPt1, ref intersPt2);

			//if intersectPoints == 0, nothing to return
			if (intersectPoints == 0) 
			{
				return 0;
			}
			
			PointF WorkingPt1 = new PointF(0,0);
			PointF WorkingPt2 = new PointF(0,0);

			//do for every intersecting point -> are they in the line's interval?
			switch (objectToIntersectWith.Type)
			{
				// LINE
				case c2dObjectType.c2dLine:
				
					// The tests work on shifted copies with the circle's centre at the origin; the
					// points returned through the refs stay in the original coordinates.
					float dx = -mCenterPt.X;
					float dy = -mCenterPt.Y;

					// move ALL points
					c2dLine vLine = new c2dLine(((c2dLine)objectToIntersectWith).StartPt, ((c2dLine)objectToIntersectWith).EndPt);
					PointF p1 = new PointF(intersPt1.X, intersPt1.Y);
					PointF p2 = new PointF(intersPt2.X, intersPt2.Y);
					c2dCircle lCircle = new c2dCircle(mCenterPt, mRadius);

					//move to 0;0
					vLine.Move(dx, dy);
					lCircle.Move(dx, dy);
					p1.X = p1.X + dx;
					p1.Y = p1.Y + dy;
					p2.X = p2.X + dx;
					p2.Y = p2.Y + dy;

					float angleStart = -90;
					float angleEnd = 360;

					bool passedCheckP1 = false;
					bool passedCheckP2 = false;

					PointF Start = vLine.StartPt;
					float a;

					// Picks the end with the smaller X; on equal X the start point is taken.
					if (Start.X <= vLine.EndPt.X)
						a = vLine.StartPt.X;
					else
						a = vLine.EndPt.X;
					
					PointF OutStart;
					if (a == vLine.StartPt.X)
						OutStart = vLine.StartPt;
					else
						OutStart = vLine.EndPt;
			
					// This point is on the line
					PointF _StartPt = OutStart;
					
				
					Start = vLine.StartPt;
					float a2;
					// Picks the end with the smaller Y, giving the lower Y bound of the box.
					if (Start.Y <= vLine.EndPt.Y)
						a2 = vLine.StartPt.Y;
					else
						a2 = vLine.EndPt.Y;

					PointF OutStart2;
					if (a2 == vLine.StartPt.Y)
						OutStart2 = vLine.StartPt;
					else
						OutStart2 = vLine.EndPt;

					// This point is on the line
					PointF _StartPt2 = OutStart2;
				
					Start = vLine.StartPt;
					float b;
					// Picks the end with the larger X, giving the upper X bound.
					if (Start.X >= vLine.EndPt.X)
						b = vLine.StartPt.X;
				
					else
						b = vLine.EndPt.X;
					PointF OutEnd;
					if (b == vLine.StartPt.X)
						OutEnd = vLine.StartPt;
					else
						OutEnd = vLine.EndPt;
			
					// This point is on the line
					PointF EndPt = OutEnd;

				
					Start = vLine.StartPt;
					float b2;
					// Picks the end with the larger Y, giving the upper Y bound.
					if (Start.Y >= vLine.EndPt.Y)
						b2 = vLine.StartPt.Y;
					else
						b2 = vLine.EndPt.Y;

					PointF OutEnd2;
					if (b2 == vLine.StartPt.Y)
						OutEnd2 = vLine.StartPt;
					else
						OutEnd2 = vLine.EndPt;
			
					// This point is on the line
					PointF _EndPt2 = OutEnd2;


					switch (intersectPoints)
					{
	
						case 1:
						
							// return the first one
							float cAngle1 = c2dGoodies.GetAngle_PointToXaxis(p1);

							// Angles above 270 are mapped into the range -90 to 0.
							if (cAngle1 > 270 & cAngle1 <= 360)
							{
								cAngle1 -= 360;
							}

							if (cAngle1 >= angleStart & cAngle1 <= angleEnd) 
							{
								// Collision detected

								//check for the line's bounding box x&&y

								if (p1.X >= _StartPt.X & p1.X <= EndPt.X & p1.Y >= _StartPt2.Y & p1.Y <= _EndPt2.Y) 
								{
									return 1;
								}
								else
								{
									intersPt1 = PointF.Empty;
									return 0;
								}
							
							}
							
							intersPt1 = PointF.Empty;
							return 0;	

						case 2:
						
							// calculate angle and test it
							float cAngle2 = c2dGoodies.GetAngle_PointToXaxis(p1);

							if (cAngle2 > 270 & cAngle2 <= 360)
							{
								cAngle2 -= 360;
							}

							float cAngle3 = c2dGoodies.GetAngle_PointToXaxis(p2);

							if (cAngle3 > 270 & cAngle3 <= 360)
							{
								cAngle3 -= 360;
							}

							if (cAngle2 >= angleStart & cAngle2 <= angleEnd) 
							{
								// Collision detected

								// check for the line's interval

								if (p1.X >= _StartPt.X & p1.X <= EndPt.X & p1.Y >= _StartPt2.Y & p1.Y <= _EndPt2.Y) 
								{
									passedCheckP1 = true;
								}
								else
								{
									intersPt1 = PointF.Empty;
									passedCheckP1 = false;
								}
							}
							else
							{
								// no collision found
								intersPt1 = PointF.Empty;
								passedCheckP1 = false;
							}

							if (cAngle3 >= angleStart & cAngle3 <= angleEnd) 
							{
								// Collision detected

								//  check for the line's interval

								if (p2.X >= _StartPt.X & p2.X <= EndPt.X & p2.Y >= _StartPt2.Y & p2.Y <= _EndPt2.Y) 
								{
									passedCheckP2 = true;
								}
								else
								{
									intersPt2 = PointF.Empty;
									passedCheckP2 = false;
								}
							
							}
							else
							{
								// no collision found
								intersPt2 = PointF.Empty;
								passedCheckP2 = false;
							}

							// When only one point passes, the other ref is emptied, so the kept
							// point may sit in intersPt2 while intersPt1 is empty.
							if (passedCheckP1 & passedCheckP2) 
							{
								return 2;
							}
							else if (passedCheckP1 | passedCheckP2)
							{
								return 1;
							}
							else
							{
								intersPt1 = PointF.Empty;
								intersPt2 = PointF.Empty;
								return 0;
							}
						
						default:
							return 0;

					}

				// if type = ARC
				case c2dObjectType.c2dArc:
					return 0;

				// if type = i don't know what to do with it
				default:
					return 0;
			}
		}



		/// <summary>
		/// calculates (if circle and object intersect) one or two intersection points
		/// and keeps only those that lie within the line's interval (start pt. - end pt.),
		/// without moving the line to the circle's center
		/// </summary>
		/// <param name="objectToIntersectWith">object to intersect with</param>
		/// <param name="intersPt1">first intersecting point if one is found</param>
		/// <param name="intersPt2">second intersecting point if one is found</param>
		/// <returns>amount of intersecting points</returns>
		public int Intersect_pt0(c2dObject objectToIntersectWith, ref PointF intersPt1, ref PointF intersPt2)
		{
			//get amount and two temporary intersecting points
			int intersectPoints = IntersectInvinit(objectToIntersectWith, ref intersPt1, ref intersPt2);

			//if intersectPoints == 0, nothing to return
			if (intersectPoints == 0) 
			{
				return 0;
			}
			
			PointF WorkingPt1 = new PointF(0,0);
			PointF WorkingPt2 = new PointF(0,0);

			//do for every intersecting point -> are they in the line's interval?
			switch (objectToIntersectWith.Type)
			{
					
					// LINE
				case c2dObjectType.c2dLine:

					bool passedCheckP1 = false;
					bool passedCheckP2 = false;

					float angleStart = 0;
					float angleEnd = 360;
				
					PointF _StartPt = new PointF(0,0);
					PointF _StartPt2 = new PointF(0,0);
					PointF _EndPt = new PointF(0,0);
					PointF _EndPt2 = new PointF(0,0);

					PointF Start = ((c2dLine)objectToIntersectWith).StartPt;
					float a;

					// Same bound selection as in Intersect: the smaller X end, with the start
					// point taken on a tie.
					if (Start.X <= ((c2dLine)objectToIntersectWith).EndPt.X)
						a = ((c2dLine)objectToIntersectWith).StartPt.X;
					else
						a = ((c2dLine)objectToIntersectWith).EndPt.X;
					
					PointF OutStart;
					if (a == ((c2dLine)objectToIntersectWith).StartPt.X)
						OutStart = ((c2dLine)objectToIntersectWith).StartPt;
					else
						OutStart = ((c2dLine)objectToIntersectWith).EndPt;
			
				
					_StartPt = OutStart;
				
					
					Start = ((c2dLine)objectToIntersectWith).StartPt;
					float a2;
					if (Start.Y <= ((c2dLine)objectToIntersectWith).EndPt.Y)
						a2 = ((c2dLine)objectToIntersectWith).StartPt.Y;
					else
						a2 = ((c2dLine)objectToIntersectWith).EndPt.Y;

					PointF OutStart2;
					if (a2 == ((c2dLine)objectToIntersectWith).StartPt.Y)
						OutStart2 = ((c2dLine)objectToIntersectWith).StartPt;
					else
						OutStart2 = ((c2dLine)objectToIntersectWith).EndPt;
			
					
					_StartPt2 = OutStart2;
				
					// Start still holds the line's start point here, so the larger X end is chosen
					// against it.
					float b;
					if (Start.X >= ((c2dLine)objectToIntersectWith).EndPt.X)
						b = ((c2dLine)objectToIntersectWith).StartPt.X;
				
					else
						b = ((c2dLine)objectToIntersectWith).EndPt.X;
					PointF OutEnd;
					if (b == ((c2dLine)objectToIntersectWith).StartPt.X)
						OutEnd = ((c2dLine)objectToIntersectWith).StartPt;
					else
						OutEnd = ((c2dLine)objectToIntersectWith).EndPt;
			
					
					_EndPt = OutEnd;

				
					Start = ((c2dLine)objectToIntersectWith).StartPt;
					float b2;
					if (Start.Y >= ((c2dLine)objectToIntersectWith).EndPt.Y)
						b2 = ((c2dLine)objectToIntersectWith).StartPt.Y;
					else
						b2 = ((c2dLine)objectToIntersectWith).EndPt.Y;

					PointF OutEnd2;
					if (b2 == ((c2dLine)objectToIntersectWith).StartPt.Y)
						OutEnd2 = ((c2dLine)objectToIntersectWith).StartPt;
					else
						OutEnd2 = ((c2dLine)objectToIntersectWith).EndPt;
					
				
					_EndPt2 = OutEnd2;


					switch (intersectPoints)
					{
	
						case 1:
						

							// return the first one
							float cAngle1 = c2dGoodies.GetAngle_PointToXaxis(intersPt1);

							if (cAngle1 >= angleStart & cAngle1 <= angleEnd) 
							{
								// Collision detected

								//check for the line's bounding box x&&y

								if (intersPt1.X >= _StartPt.X & intersPt1.X <= _EndPt.X & intersPt1.Y >= _StartPt2.Y & intersPt1.Y <= _EndPt2.Y) 
								{
									return 1;
								}
								else
								{
									intersPt1 = PointF.Empty;
									return 0;
								}
							
							}
							
							intersPt1 = PointF.Empty;
							return 0;	

						case 2:

							// calculate angle and test it
							float cAngle4 = c2dGoodies.GetAngle_PointToXaxis(intersPt1);
							float cAngle5 = c2dGoodies.GetAngle_PointToXaxis(intersPt2);

							if (cAngle4 >= angleStart & cAngle4 <= angleEnd) 
							{
								// Collision detected

								// check for the line's interval

								if (intersPt1.X >= _StartPt.X & intersPt1.X <= _EndPt.X & intersPt1.Y >= _StartPt2.Y & intersPt1.Y <= _EndPt2.Y) 
								{
									passedCheckP1 = true;
								}
								else
								{
									intersPt1 = PointF.Empty;
									passedCheckP1 = false;
								}
							}
							else
							{
								// no collision found
								intersPt1 = PointF.Empty;
								passedCheckP1 = false;
							}

							if (cAngle5 >= angleStart & cAngle5 <= angleEnd) 
							{
								// Collision detected

								//  check for the line's interval

								if (intersPt2.X >= _StartPt.X & intersPt2.X <= _EndPt.X & intersPt2.Y >= _StartPt2.Y & intersPt2.Y <= _EndPt2.Y) 
								{
									passedCheckP2 = true;
								}
								else
								{
									intersPt2 = PointF.Empty;
									passedCheckP2 = false;
								}
							
							}
							else
							{
								// no collision found
								intersPt2 = PointF.Empty;
								passedCheckP2 = false;
							}

							if (passedCheckP1 & passedCheckP2) 
							{
								return 2;
							}
							else if (passedCheckP1 | passedCheckP2)
							{
								return 1;
							}
							else
							{
								intersPt1 = PointF.Empty;
								intersPt2 = PointF.Empty;
								return 0;
							}
						
						default:
							return 0;

					}

					// if type = ARC
				case c2dObjectType.c2dArc:
					return 0;

					// if type = i don't know what to do with it
				default:
					return 0;
			}
		}
		#endregion
	}
}
