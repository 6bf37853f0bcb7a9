/*
 * Models a circular arc by its center, radius and start and end angles in degrees, and keeps its
 * two end points in step with those values. The class also draws, moves, scales, mirrors, rotates
 * and intersects the arc. Every property setter, constructor and transform first changes the
 * defining values and then calls AktualizujStartPtEndPt, so StartPoint and EndPoint are always
 * derived from center, radius and angles. Intersection runs in two stages. IntersectInvinit finds
 * where the whole circle meets the infinite line through a c2dLine's two points. Intersect or
 * Intersect_pt0 then keep only the points that lie inside the arc's angle range and the segment's
 * bounding box. Intersecting with another arc or any other object type reports zero points.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaldeRio.Cad2d
{
    /// <summary>
    /// Each constructor sets mType to c2dObjectType.c2dArc, the same tag the intersection methods
    /// switch on for their argument.
    /// </summary>
    public class c2dArc : c2dObject
    {
        /// <summary>
        /// PointF is a struct held in a field, so Move and MirrorOY can change its X and Y in
        /// place.
        /// </summary>
        protected PointF mCenterPt = new PointF(0, 0);
        /// <summary>
        /// Derived value: the point on the circle at mStartAngle, rewritten by
        /// AktualizujStartPtEndPt after every change and never set anywhere else in this class.
        /// </summary>
        protected PointF mStartPoint = new PointF(0, 0);
        protected PointF mEndPoint = new PointF(0, 0);

        /// <summary>
        /// Angles are in degrees and are kept exactly as given, with no wrap into 0..360. The
        /// intersection filters accept a point only when start &lt;= angle &lt;= end, so they
        /// expect the start angle not to exceed the end angle.
        /// </summary>
        protected float mStartAngle;
        protected float mEndAngle;
        /// <summary>
        /// A radius of zero makes IntersectInvinit report no intersections; Scale multiplies this
        /// value.
        /// </summary>
        protected float mRadius;

        /// <summary>
        /// The getter hands back a copy of the struct, so changing X on the returned value leaves
        /// the arc untouched; assign a whole new PointF so the setter also recomputes the end
        /// points.
        /// </summary>
        public PointF CenterPt
        {
            get
            {
                return mCenterPt;
            }
            set
            {
                mCenterPt = value;
                AktualizujStartPtEndPt();
            }
        }

        /// <summary>
        /// Read-only because it is derived from center, radius and start angle; change those
        /// instead.
        /// </summary>
        public PointF StartPoint
        {
            get
            {
                return mStartPoint;
            }
        }

        public PointF EndPoint
        {
            get
            {
                return mEndPoint;
            }
        }

        /// <summary>
        /// Changing the start angle moves StartPoint and also changes the sweep that Draw passes,
        /// which is end minus start.
        /// </summary>
        public float StartAngle
        {
            get
            {
                return mStartAngle;
            }
            set
            {
                mStartAngle = value;
                AktualizujStartPtEndPt();
            }
        }

        public float EndAngle
        {
            get
            {
                return mEndAngle;
            }
            set
            {
                mEndAngle = value;
                AktualizujStartPtEndPt();
            }
        }

        /// <summary>
        /// The value is stored without any check, and both end points are recomputed from it.
        /// </summary>
        public float Radius
        {
            get
            {
                return mRadius;
            }
            set
            {
                mRadius = value;
                AktualizujStartPtEndPt();
            }
        }

        /// <summary>
        /// With center, radius and both angles at zero, both derived end points come out as (0,0).
        /// The pen is not assigned here, so mPen keeps whatever the base class gives it.
        /// </summary>
        public c2dArc()
        {
            mType = c2dObjectType.c2dArc;
            AktualizujStartPtEndPt();
        }

        public c2dArc(Pen pen)
        {
            mType = c2dObjectType.c2dArc;
            mPen = pen;
            AktualizujStartPtEndPt();
        }

        /// <summary>
        /// The arguments are stored as given, with no reordering or wrap. An arc that crosses the 0
        /// degree direction is therefore best given as, for example, -10..10 rather than 350..10,
        /// because the intersection filters need start &lt;= end.
        /// </summary>
        public c2dArc(Pen pen, PointF centerPt, float radius, float startAngle, float endAngle)
        {
            mType = c2dObjectType.c2dArc;
            mPen = pen;
            mCenterPt = centerPt;
            mRadius = radius;
            mStartAngle = startAngle;
            mEndAngle = endAngle;
            AktualizujStartPtEndPt();
        }

        /// <summary>
        /// Same as the previous constructor but without a pen, so mPen is left as the base class
        /// has it.
        /// </summary>
        public c2dArc(PointF centerPt, float radius, float startAngle, float endAngle)
        {
            mType = c2dObjectType.c2dArc;
            mCenterPt = centerPt;
            mRadius = radius;
            mStartAngle = startAngle;
            mEndAngle = endAngle;
            AktualizujStartPtEndPt();
        }

        //---------------------------------------------------------------
        private void AktualizujStartPtEndPt()
        {
            // Degrees are converted to radians, and the point is placed at center + radius * (cos,
            // sin). Example: center (10,20), radius 5 and start angle 90 give approximately
            // (10,25). Y grows with sin, which matches GDI+ angle measurement in its y-down
            // coordinates, so these points fall where DrawArc starts and ends the curve.
            mStartPoint.X = mCenterPt.X + mRadius * (float)(Math.Cos(mStartAngle * (float)Math.PI / 180.0f));
            mStartPoint.Y = mCenterPt.Y + mRadius * (float)(Math.Sin(mStartAngle * (float)Math.PI / 180.0f));
            mEndPoint.X = mCenterPt.X + mRadius * (float)(Math.Cos(mEndAngle * (float)Math.PI / 180.0f));
            mEndPoint.Y = mCenterPt.Y + mRadius * (float)(Math.Sin(mEndAngle * (float)Math.PI / 180.0f));
        }

        //---------------------------------------------------------------
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            // DrawArc takes the bounding square of the full circle. Example: center (10,20) with
            // radius 5 gives the rectangle at (5,15) with width and height 10.
            RectangleF rect = new RectangleF(0, 0, 0, 0);
            rect.X = mCenterPt.X - mRadius;
            rect.Y = mCenterPt.Y - mRadius;
            rect.Width = rect.Height = 2.0f * mRadius;
            // The sweep is end minus start, so 30..120 draws 90 degrees. If the end angle is
            // smaller than the start angle, the sweep is negative and GDI+ draws in the opposite
            // direction.
            g.DrawArc(mPen, rect, mStartAngle, mEndAngle - mStartAngle);
        }

        //---------------------------------------------------------------
        public override void Move(float dx, float dy)
        {
            // Only the center shifts; radius and angles stay, so the recomputed end points shift
            // by the same dx and dy.
            base.Move(dx, dy);

            mCenterPt.X = mCenterPt.X + dx;
            mCenterPt.Y = mCenterPt.Y + dy;

            AktualizujStartPtEndPt();
        }

        //---------------------------------------------------------------
        public override void Scale(float s)
        {
            // Only the radius is multiplied. The center is not moved, so the arc grows or shrinks
            // about its own center. Example: radius 4 and s = 2.5 give radius 10.
            base.Scale(s);
            mRadius *= s;
            AktualizujStartPtEndPt();
        }

        //---------------------------------------------------------------
        public override void MirrorOY()
        {
            base.MirrorOY();

            // Reflecting across the Y axis reverses the direction of travel, so start and end are
            // swapped to keep start <= end. Example: 0..90 becomes 90..180, because the new start
            // is 180 - 90 and the new end is 180 - 0.
            float oldEndAngel = mStartAngle;
            float oldStartAngel = mEndAngle;

            // The mirror axis is x = 0 of the coordinate system, not a line through the arc's
            // center, so the center itself flips sides.
            mCenterPt.X = -mCenterPt.X;
            mStartAngle = 180.0f - oldStartAngel;
            mEndAngle = 180.0f - oldEndAngel;

            AktualizujStartPtEndPt();
        }

        //---------------------------------------------------------------
        public override void Rotate(float angle, System.Drawing.PointF basePt)
        {
            base.Rotate(angle, basePt);
            // The center turns about basePt, and both angles turn with it, in the same sense.
            PointF[] center = { mCenterPt };
            // Matrix.RotateAt turns by angle degrees about basePt. TransformPoints works on an
            // array, which is why the single center point is wrapped in one.
            Matrix matrix = new Matrix();
            matrix.RotateAt(angle, basePt);
            matrix.TransformPoints(center);
            mCenterPt = center[0];
            // The angles are shifted without any wrap, so they can leave 0..360. Example: 300..350
            // turned by 90 becomes 390..440, and the intersection filters compare these raw
            // values.
            mStartAngle += angle;
            mEndAngle += angle;

            AktualizujStartPtEndPt();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// Funkcia vrati pocet priesecnikov oblukom a objectToIntersectWith
        /// a nastavy hodnoty suradnic priesecnikov IntersPt1, IntersPt2.
        /// Ak neexistuje priesecnik funkcia nastavy suradnice priesecnika 
        /// (PointF.Empty).
        /// </summary>
        /// <param name="objectToIntersectWith">Objekt, s ktorym sa zist'uje,
        /// ci ma prienik s oblukom.</param>
        /// <param name="IntersPt1">Suradnice prveho priesecnika.</param>
        /// <param name="IntersPt2">Suradnice druheho priesecnika.</param>
        /// <returns>0, 1 - ak existuje jeden priesecnik, 2 - ak existuju dva priesecniky</returns>
        public int IntersectInvinit(c2dObject objectToIntersectWith,
                                           ref PointF IntersPt1, ref PointF IntersPt2)
        {
            // Both outputs are reset before anything else. As a result, every path that returns 0
            // leaves them Empty, and the paths that return 1 leave intersPt2 Empty.
            IntersPt1 = PointF.Empty;
            IntersPt2 = PointF.Empty;

            // Only c2dLine is handled. The argument is cast to c2dLine whenever its Type says
            // c2dLine.
            switch (objectToIntersectWith.Type)
            {
                case c2dObjectType.c2dLine:
                    //----------Intersect with Line----------
                    double radius = mRadius;
                    //==============================
                    // x duzka rovbeznicne s osou OY  
                    if ((((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X == 0 && ((c2dLine)objectToIntersectWith).StartPt.Y - ((c2dLine)objectToIntersectWith).EndPt.Y == 0)
                        || ((EndAngle - StartAngle == 0) || (radius == 0)))
                    {
                        // Reached when the line's two points coincide, so no direction exists, or
                        // when the arc has zero sweep or zero radius. None of these yields
                        // intersection points.
                        return 0;
                    }
                    else if (((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X == 0)
                    {
                        // Vertical line x = x0. The circle is hit when x0 lies within radius of
                        // the center's X, and y = cy ± sqrt(r² - (x0 - cx)²). Example: center
                        // (0,0), r = 5 and x0 = 3 give (3,4) and (3,-4).
                        if (((c2dLine)objectToIntersectWith).StartPt.X >= mCenterPt.X - radius
                            && ((c2dLine)objectToIntersectWith).StartPt.X <= mCenterPt.X + radius)
                        {
                            IntersPt1 = new PointF(0, 0);
                            IntersPt2 = new PointF(0, 0);

                            IntersPt1.X = ((c2dLine)objectToIntersectWith).StartPt.X;
                            IntersPt1.Y = CenterPt.Y + (float)Math.Sqrt(Math.Pow(radius, 2) - Math.Pow((((c2dLine)objectToIntersectWith).StartPt.X - mCenterPt.X), 2));
                            IntersPt2.X = ((c2dLine)objectToIntersectWith).StartPt.X;
                            // The second point is the first reflected across the horizontal
                            // through the center, because cy - (y1 - cy) gives the lower root.
                            IntersPt2.Y = IntersPt1.Y - 2 * (IntersPt1.Y - mCenterPt.Y);
                            return 2;
                        }
                        else if (((c2dLine)objectToIntersectWith).StartPt.X == mCenterPt.X + radius ||
                            ((c2dLine)objectToIntersectWith).StartPt.X == mCenterPt.X - radius)
                        {
                            IntersPt1 = new PointF(0, 0);

                            IntersPt1.X = ((c2dLine)objectToIntersectWith).StartPt.X;
                            IntersPt1.Y = mCenterPt.Y;
                            return 1;
                        }
                        else { return 0; }
                    }
                    // y duzka rovnobeznicna s osou OX
                    else if (((c2dLine)objectToIntersectWith).StartPt.Y == ((c2dLine)objectToIntersectWith).EndPt.Y)
                    {
                        // Horizontal line y = y0, handled like the vertical case with the axes
                        // exchanged. Example: center (0,0), r = 5 and y0 = 4 give (3,4) and
                        // (-3,4).
                        if (((c2dLine)objectToIntersectWith).StartPt.Y >= mCenterPt.Y - radius
                            && ((c2dLine)objectToIntersectWith).StartPt.Y <= mCenterPt.Y + radius)
                        {
                            IntersPt1 = new PointF(0, 0);
                            IntersPt2 = new PointF(0, 0);

                            IntersPt1.X = mCenterPt.X + (float)Math.Sqrt(Math.Pow(radius, 2) - Math.Pow(mCenterPt.Y - ((c2dLine)objectToIntersectWith).StartPt.Y, 2));
                            IntersPt1.Y = ((c2dLine)objectToIntersectWith).StartPt.Y;
                            // The second point is the first reflected across the vertical through
                            // the center, x2 = 2·cx - x1.
                            IntersPt2.X = IntersPt1.X - 2 * (IntersPt1.X - mCenterPt.X);
                            IntersPt2.Y = ((c2dLine)objectToIntersectWith).StartPt.Y;
                            return 2;
                        }
                        else if (((c2dLine)objectToIntersectWith).StartPt.Y == mCenterPt.Y + radius ||
                             ((c2dLine)objectToIntersectWith).StartPt.Y == mCenterPt.Y - radius)
                        {
                            IntersPt1 = new PointF(0, 0);
                            IntersPt1.X = mCenterPt.X;
                            IntersPt1.Y = ((c2dLine)objectToIntersectWith).StartPt.Y;

                            return 1;
                        }
                        else { return 0; }
                    }
                    else
                    {
                        // ostatne polomery
                        double k = (((c2dLine)objectToIntersectWith).StartPt.Y - ((c2dLine)objectToIntersectWith).EndPt.Y) / (((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X);
                        // k and q describe the line as y = kx + q. k is neither zero nor infinite
                        // here, because equal X or equal Y values took the earlier branches.
                        double q = ((c2dLine)objectToIntersectWith).EndPt.Y - k * ((c2dLine)objectToIntersectWith).EndPt.X;
                        // k2 and q2 describe the perpendicular to the line through the arc's
                        // center. Slope -1/k with intercept cy + cx/k makes it pass exactly
                        // through (cx, cy).
                        double k2 = -1 / k;
                        double q2 = mCenterPt.Y + mCenterPt.X / k;

                        PointF PP = new PointF(0, 0); // suradnice priesecnika kolmice s prvou polpriamkou
                        // PP, the foot of the perpendicular, is where the two lines meet: kx + q =
                        // k2·x + q2 gives x = (q - q2)/(k2 - k). Example: center (0,0) and a line
                        // through (0,1) and (1,2) give k = 1, q = 1, k2 = -1, q2 = 0, so PP =
                        // (-0.5, 0.5).
                        PP.X = (float)((q - q2) / (k2 - k));
                        PP.Y = (float)(k2 * PP.X + q2);

                        // PPRadius is the distance from the center to the infinite line; in the
                        // example above it is about 0.707.
                        double PPRadius = Math.Sqrt(Math.Pow(PP.X - mCenterPt.X, 2) + Math.Pow(PP.Y - mCenterPt.Y, 2)); // velkost kolmice ku priamke

                        // If the line passes farther from the center than the radius, it misses
                        // the circle. A tangent is reported only when the two distances are
                        // exactly equal as doubles.
                        if (PPRadius > radius) { return 0; }
                        else if (PPRadius == radius)
                        {
                            IntersPt1 = new PointF(PP.X, PP.Y);
                            return 1;
                        }
                        else
                        {
                            IntersPt1 = new PointF(0, 0);
                            IntersPt2 = new PointF(0, 0);

                            // fi is the line's direction angle in degrees, strictly between -90
                            // and 90. Its sign picks the branch, and it cannot be zero here
                            // because k is not zero.
                            double fi = Math.Atan(k) * (180 / Math.PI);
                            if (fi > 0)
                            {
                                // The half chord is h = sqrt(r² - d²), and the two points are PP ±
                                // h·(cos θ, sin θ), where θ = atan(k). Here dy = h·sin θ and dx =
                                // sqrt(h² - dy²) = h·cos θ. In the example, h ≈ 4.95 and dx = dy ≈
                                // 3.5, giving (3,4) and (-4,-3).
                                double PS1Length = Math.Sqrt(Math.Pow(radius, 2) - Math.Pow(PPRadius, 2)); // velkost pravouholuka ku priamke
                                double PS1PPLength = PS1Length * Math.Sin(Math.Atan(k));    // y acová zložka dĺžky pravouholuka
                                double PS1S2Length = Math.Sqrt(Math.Pow(PS1Length, 2) - Math.Pow(PS1PPLength, 2)); // x accová zložka dĺžky pravouholuka

                                IntersPt1.X = (float)(PP.X + PS1S2Length);
                                IntersPt1.Y = (float)(PP.Y + PS1PPLength);

                                IntersPt2.X = (float)(PP.X - PS1S2Length);
                                IntersPt2.Y = (float)(PP.Y - PS1PPLength);
                            }
                            //------------------
                            else if (fi < 0)   // tangenta v PP - pravy vrchol na vrchu
                            {
                                double PS2Length = Math.Sqrt(Math.Pow(radius, 2) - Math.Pow(PPRadius, 2)); // velkost pravouholuka ku priamke
                                // With a negative slope sin θ is negative, so this length comes
                                // out positive and the signs are flipped below; the points are
                                // still PP ± h·(cos θ, sin θ). Example: center (0,0), r = 5 and a
                                // line through (0,1) and (1,0) give PP = (0.5,0.5), and the points
                                // are (4,-3) and (-3,4).
                                double PS2PPLength = -(PS2Length * Math.Sin(Math.Atan(k)));    // y acová zložka dĺžky pravouholuka
                                double PS2S3Length = Math.Sqrt(Math.Pow(PS2Length, 2) - Math.Pow(PS2PPLength, 2)); // x accová zložka dĺžky pravouholuka

                                IntersPt1.X = (float)(PP.X + PS2S3Length);
                                IntersPt1.Y = (float)(PP.Y - PS2PPLength);

                                IntersPt2.X = (float)(PP.X - PS2S3Length);
                                IntersPt2.Y = (float)(PP.Y + PS2PPLength);
                            }
                            // These points lie on the full circle and the infinite line. Neither
                            // the arc's angle range nor the segment's end points are checked at
                            // this stage.
                            return 2;
                        }
                    }
                // Arc-arc intersection is not computed; the outputs stay Empty.
                case c2dObjectType.c2dArc:
                    //-------------Intersect with Arc------------
                    return 0;
                default:
                    return 0;
            }
        }
        //---------------------------------------------------------------------
        public int IntersectInvinit_pt0(c2dObject objectToIntersectWith,
                                            ref PointF IntersPt1, ref PointF IntersPt2)
        {
            // Performs the same circle-against-infinite-line computation as IntersectInvinit, step
            // for step, but reads mStartAngle and mEndAngle directly rather than through the
            // properties. Its outputs, special cases and return counts follow the same rules.
            IntersPt1 = PointF.Empty;
            IntersPt2 = PointF.Empty;
            switch (objectToIntersectWith.Type)
            {
                case c2dObjectType.c2dLine:
                    //----------Intersect with Line----------
                    double radius = mRadius;
                    //==============================
                    // x duzka rovbeznicne s osou OY  
                    if ((((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X == 0 && ((c2dLine)objectToIntersectWith).StartPt.Y - ((c2dLine)objectToIntersectWith).EndPt.Y == 0)
                        || ((mEndAngle - mStartAngle == 0) || (radius == 0)))
                    {
                        return 0;
                    }
                    else if (((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X == 0)
                    {
                        if (((c2dLine)objectToIntersectWith).StartPt.X >= mCenterPt.X - radius
                            && ((c2dLine)objectToIntersectWith).StartPt.X <= mCenterPt.X + radius)
                        {
                            IntersPt1 = new PointF(0, 0);
                            IntersPt2 = new PointF(0, 0);

                            IntersPt1.X = ((c2dLine)objectToIntersectWith).StartPt.X;
                            IntersPt1.Y = mCenterPt.Y + (float)Math.Sqrt(Math.Pow(radius, 2) - Math.Pow((((c2dLine)objectToIntersectWith).StartPt.X - mCenterPt.X), 2));
                            IntersPt2.X = ((c2dLine)objectToIntersectWith).StartPt.X;
                            IntersPt2.Y = IntersPt1.Y - 2 * (IntersPt1.Y - mCenterPt.Y);
                            return 2;
                        }
                        else if (((c2dLine)objectToIntersectWith).StartPt.X == mCenterPt.X + radius ||
                            ((c2dLine)objectToIntersectWith).StartPt.X == mCenterPt.X - radius)
                        {
                            IntersPt1 = new PointF(0, 0);

                            IntersPt1.X = ((c2dLine)objectToIntersectWith).StartPt.X;
                            IntersPt1.Y = mCenterPt.Y;
                            return 1;
                        }
                        else { return 0; }
                    }
                    // y duzka rovnobeznicna s osou OX
                    else if (((c2dLine)objectToIntersectWith).StartPt.Y == ((c2dLine)objectToIntersectWith).EndPt.Y)
                    {
                        if (((c2dLine)objectToIntersectWith).StartPt.Y >= mCenterPt.Y - radius
                            && ((c2dLine)objectToIntersectWith).StartPt.Y <= mCenterPt.Y + radius)
                        {
                            IntersPt1 = new PointF(0, 0);
                            IntersPt2 = new PointF(0, 0);

                            IntersPt1.X = mCenterPt.X + (float)Math.Sqrt(Math.Pow(radius, 2) - Math.Pow(mCenterPt.Y - ((c2dLine)objectToIntersectWith).StartPt.Y, 2));
                            IntersPt1.Y = ((c2dLine)objectToIntersectWith).StartPt.Y;
                            IntersPt2.X = IntersPt1.X - 2 * (IntersPt1.X - mCenterPt.X);
                            IntersPt2.Y = ((c2dLine)objectToIntersectWith).StartPt.Y;
                            return 2;
                        }
                        else if (((c2dLine)objectToIntersectWith).StartPt.Y == mCenterPt.Y + radius ||
                             ((c2dLine)objectToIntersectWith).StartPt.Y == mCenterPt.Y - radius)
                        {
                            IntersPt1 = new PointF(0, 0);
                            IntersPt1.X = mCenterPt.X;
                            IntersPt1.Y = ((c2dLine)objectToIntersectWith).StartPt.Y;

                            return 1;
                        }
                        else { return 0; }
                    }
                    else
                    {
                        // ostatne polomery
                        double k = (((c2dLine)objectToIntersectWith).StartPt.Y - ((c2dLine)objectToIntersectWith).EndPt.Y) / (((c2dLine)objectToIntersectWith).StartPt.X - ((c2dLine)objectToIntersectWith).EndPt.X);
                        double q = ((c2dLine)objectToIntersectWith).EndPt.Y - k * ((c2dLine)objectToIntersectWith).EndPt.X;
                        double k2 = -1 / k;
                        double q2 = mCenterPt.Y + mCenterPt.X / k;

                        PointF PP = new PointF(0, 0); // suradnice priesecnika kolmice s prvou polpriamkou
                        // Foot of the perpendicular from the center, found exactly as in
                        // IntersectInvinit.
                        PP.X = (float)((q - q2) / (k2 - k));
                        PP.Y = (float)(k2 * PP.X + q2);

                        double PPRadius = Math.Sqrt(Math.Pow(PP.X - mCenterPt.X, 2) + Math.Pow(PP.Y - mCenterPt.Y, 2)); // velkost kolmice ku priamke

                        if (PPRadius > radius) { return 0; }
                        else if (PPRadius == radius)
                        {
                            IntersPt1 = new PointF(PP.X, PP.Y);
                            return 1;
                        }
                        else
                        {
                            IntersPt1 = new PointF(0, 0);
                            IntersPt2 = new PointF(0, 0);

                            // As in IntersectInvinit, the sign of the line's angle picks which
                            // offset formula gives the two points on either side of PP.
                            double fi = Math.Atan(k) * (180 / Math.PI);
                            if (fi > 0)
                            {
                                double PS1Length = Math.Sqrt(Math.Pow(radius, 2) - Math.Pow(PPRadius, 2)); // velkost pravouholuka ku priamke
                                double PS1PPLength = PS1Length * Math.Sin(Math.Atan(k));    // y acová zložka dĺžky pravouholuka
                                double PS1S2Length = Math.Sqrt(Math.Pow(PS1Length, 2) - Math.Pow(PS1PPLength, 2)); // x accová zložka dĺžky pravouholuka

                                IntersPt1.X = (float)(PP.X + PS1S2Length);
                                IntersPt1.Y = (float)(PP.Y + PS1PPLength);

                                IntersPt2.X = (float)(PP.X - PS1S2Length);
                                IntersPt2.Y = (float)(PP.Y - PS1PPLength);
                            }
                            //------------------
                            else if (fi < 0)   // tangenta v PP - pravy vrchol na vrchu
                            {
                                double PS2Length = Math.Sqrt(Math.Pow(radius, 2) - Math.Pow(PPRadius, 2)); // velkost pravouholuka ku priamke
                                double PS2PPLength = -(PS2Length * Math.Sin(Math.Atan(k)));    // y acová zložka dĺžky pravouholuka
                                double PS2S3Length = Math.Sqrt(Math.Pow(PS2Length, 2) - Math.Pow(PS2PPLength, 2)); // x accová zložka dĺžky pravouholuka

                                IntersPt1.X = (float)(PP.X + PS2S3Length);
                                IntersPt1.Y = (float)(PP.Y - PS2PPLength);

                                IntersPt2.X = (float)(PP.X - PS2S3Length);
                                IntersPt2.Y = (float)(PP.Y + PS2PPLength);
                            }
                            return 2;
                        }
                    }
                case c2dObjectType.c2dArc:
                    //-------------Intersect with Arc------------
                    return 0;
                default:
                    return 0;
            }
        }

        //---------------------------------------------------------------
        /// <summary>
        /// Funkcia vrati pocet priesecnikov oblukoveho useku s objektom objectToIntersectWith.
        /// </summary>
        /// <param name="objectToIntersectWith">Objekt s ktorym sa urcuju priesecniky.</param>
        /// <param name="intersPt1">Prvy priesecnik</param>
        /// <param name="intersPt2">Druhy priesecnik</param>
        /// <returns>Pocet priesecnikov (0, 1, 2)</returns>
        public int Intersect(c2dObject objectToIntersectWith,
                                           ref PointF intersPt1, ref PointF intersPt2)
        {
            // Stage one finds the circle-line points. When it reports none, both outputs are
            // already Empty and nothing more is needed.
            int numberOfIntersPt = IntersectInvinit(objectToIntersectWith,
                                ref intersPt1, ref intersPt2);
            if (numberOfIntersPt == 0) { return 0; }
            //--------------------------------------------------
            switch (objectToIntersectWith.Type)
            {
                case c2dObjectType.c2dLine:
                    //--------------------------
                    //----------Intersect with Line----------
                    float dx = -mCenterPt.X;
                    // dx and dy move the arc's center to the origin. The line copy, the arc copy
                    // and the point copies are all shifted by them, so the angles measured by
                    // GetAngle_PointToXaxis are taken around the arc's center. Example: center
                    // (10,20) gives a shift of (-10,-20).
                    float dy = -mCenterPt.Y;
                    //ctvrticka hledaneho obdelniku X(min), Y(min)
                    //spocitame suradnice krajnych bodu obdelniku (v transf. sustave)
                    float minX, minY;
                    // Copies are shifted so that neither the caller's line nor this arc is moved.
                    // The intersPt1 and intersPt2 outputs stay in the original coordinates.
                    c2dLine inpObjectToIntersectWithLinie = new c2dLine(((c2dLine)objectToIntersectWith).StartPt,
                                                            ((c2dLine)objectToIntersectWith).EndPt);
                    PointF intersPt1Copy = new PointF(intersPt1.X, intersPt1.Y);
                    PointF intersPt2Copy = new PointF(intersPt2.X, intersPt2.Y);
                    // Moving a copy changes only its center, so its StartAngle and EndAngle equal
                    // this arc's angles.
                    c2dArc inpObl = new c2dArc(mCenterPt, mRadius, mStartAngle, mEndAngle);
                    inpObl.Move(dx, dy);
                    intersPt1Copy.X = intersPt1Copy.X + dx;
                    intersPt1Copy.Y = intersPt1Copy.Y + dy;
                    intersPt2Copy.X = intersPt2Copy.X + dx;
                    intersPt2Copy.Y = intersPt2Copy.Y + dy;

                    inpObjectToIntersectWithLinie.Move(dx, dy);

                    float alphaPoint1 = inpObl.StartAngle;
                    float alphaPoint2 = inpObl.EndAngle;
                    float alpha_pt1;
                    bool intersPt1BeloLine;
                    bool intersPt2BeloLine;

                    // A point already known to lie on the infinite line is on the segment exactly
                    // when it is inside the segment's axis-aligned box, with edges included.
                    // Example: the segment (0,0)-(4,2) gives x in 0..4 and y in 0..2. Shifting the
                    // points and the line by the same amount keeps this test equivalent.
                    minX = (inpObjectToIntersectWithLinie.StartPt.X <= inpObjectToIntersectWithLinie.EndPt.X)
                        ? inpObjectToIntersectWithLinie.StartPt.X
                        : inpObjectToIntersectWithLinie.EndPt.X; //Xmin=min(Xcmin,Xdmin)
                    minY = (inpObjectToIntersectWithLinie.StartPt.Y <= inpObjectToIntersectWithLinie.EndPt.Y)
                        ? inpObjectToIntersectWithLinie.StartPt.Y
                        : inpObjectToIntersectWithLinie.EndPt.Y; //Ymin=min(Ycmin,Ydmin)

                    float maxX = (inpObjectToIntersectWithLinie.StartPt.X >= inpObjectToIntersectWithLinie.EndPt.X)
                        ? inpObjectToIntersectWithLinie.StartPt.X
                        : inpObjectToIntersectWithLinie.EndPt.X; //Xmax=max(Xcmax,Xdmax)
                    float maxY = (inpObjectToIntersectWithLinie.StartPt.Y >= inpObjectToIntersectWithLinie.EndPt.Y)
                        ? inpObjectToIntersectWithLinie.StartPt.Y
                        : inpObjectToIntersectWithLinie.EndPt.Y; //Ymax=max(Ycmax,Ydmax)

                    intersPt1BeloLine = false;
                    intersPt2BeloLine = false;

                    switch (numberOfIntersPt)
                    {
                        // A single point comes from the tangent cases of stage one, and only
                        // intersPt1 holds it.
                        case 1:
                            // compute point 1
                            alpha_pt1 = c2dGoodies.GetAngle_PointToXaxis(intersPt1Copy);
                            // Angles above 270 and up to 360 that lie past the end angle are
                            // shifted down by 360. This lets an
                            // arc stored with a negative start angle (for example -45..45) contain
                            // points just below the X axis. No other wrap is done, so the point's
                            // angle is compared directly with the stored range.
                            if (alpha_pt1 > 270 && alpha_pt1 <= 360 && alpha_pt1 > alphaPoint2)
                            {
                                alpha_pt1 = alpha_pt1 - 360;
                            }

                            // The test is inclusive, so a point exactly at the start or end angle
                            // counts as on the arc.
                            if (
                                   (alpha_pt1 >= alphaPoint1 && alpha_pt1 <= alphaPoint2)
                                    )
                            {
                                if (
                                       (intersPt1Copy.X >= minX && intersPt1Copy.X <= maxX)
                                    && (intersPt1Copy.Y >= minY && intersPt1Copy.Y <= maxY)
                                   )
                                {
                                    return 1;
                                }
                                else
                                {
                                    intersPt1 = System.Drawing.PointF.Empty;
                                    return 0;
                                }
                            }
                            else
                            {
                                intersPt1 = System.Drawing.PointF.Empty;
                                return 0;
                            }
                        // Each of the two circle points is tested on its own. A rejected point is
                        // cleared to Empty while the other keeps its value.
                        case 2:
                            // compute point 1
                            alpha_pt1 = c2dGoodies.GetAngle_PointToXaxis(intersPt1Copy);
                            // Example: for an arc from -30 to 60, a point at 340 becomes -20 and
                            // is accepted, while a point at 300 becomes -60 and is rejected.
                            if (alpha_pt1 > 270 && alpha_pt1 <= 360 && alpha_pt1 > alphaPoint2)
                            {
                                alpha_pt1 = alpha_pt1 - 360;
                            }
                            // compute point 2
                            float alpha_pt2 = c2dGoodies.GetAngle_PointToXaxis(intersPt2Copy);
                            if (alpha_pt2 > 270 && alpha_pt2 <= 360 && alpha_pt2 > alphaPoint2)
                            {
                                alpha_pt2 = alpha_pt2 - 360;
                            }

                            // First point: it must be inside the angle range and also inside the
                            // segment's box.
                            if (
                                (alpha_pt1 >= alphaPoint1 && alpha_pt1 <= alphaPoint2)
                                )
                            {
                                if (
                                       (intersPt1Copy.X >= minX && intersPt1Copy.X <= maxX)
                                    && (intersPt1Copy.Y >= minY && intersPt1Copy.Y <= maxY)
                                    )
                                {
                                    intersPt1BeloLine = true;
                                }
                                else
                                {
                                    intersPt1 = System.Drawing.PointF.Empty;
                                    intersPt1BeloLine = false;
                                }
                            }
                            else
                            {
                                intersPt1 = System.Drawing.PointF.Empty;
                                intersPt1BeloLine = false;
                            }

                            // Second point: the same two tests, applied independently of the first
                            // point's result.
                            if (                           
                                (alpha_pt2 >= alphaPoint1 && alpha_pt2 <= alphaPoint2)
                                )
                            {
                                if (
                                       (intersPt2Copy.X >= minX && intersPt2Copy.X <= maxX)
                                    && (intersPt2Copy.Y >= minY && intersPt2Copy.Y <= maxY)
                                    )
                                {
                                    intersPt2BeloLine = true;
                                }
                                else
                                {
                                    intersPt2 = System.Drawing.PointF.Empty;
                                    intersPt2BeloLine = false;
                                }
                            }
                            else
                            {
                                intersPt2 = System.Drawing.PointF.Empty;
                                intersPt2BeloLine = false;
                            }

                            // When one point survives, it may be in either slot, with the other
                            // slot set to Empty. Callers cannot tell from the count alone which
                            // output holds it.
                            if (intersPt1BeloLine == true && intersPt2BeloLine == true)
                            {
                                return 2;
                            }
                            else if (intersPt1BeloLine == true || intersPt2BeloLine == true)
                            {
                                return 1;
                            }
                            else
                            {
                                return 0;
                            }
                        default:
                            return 0;
                    }

                // Arc-arc intersection is not computed; stage one already returned 0 for this
                // type.
                case c2dObjectType.c2dArc:
                    //-------------Intersect with Arc------------
                    return 0;
                default:
                    return 0;
            }
        }

        //---------------------------------------------------------------
        /// <summary>
        /// Funkcia vrati pocet priesecnikov oblukoveho useku s objektom objectToIntersectWith.
        /// </summary>
        /// <param name="objectToIntersectWith">Objekt s ktorym sa urcuju priesecniky.</param>
        /// <param name="intersPt1">Prvy priesecnik</param>
        /// <param name="intersPt2">Druhy priesecnik</param>
        /// <returns>Pocet priesecnikov (0, 1, 2)</returns>
        public int Intersect_pt0(c2dObject objectToIntersectWith,
                                           ref PointF intersPt1, ref PointF intersPt2)
        {
            // Stage one is IntersectInvinit, so the circle points are the same as in Intersect.
            int numberOfIntersPt = IntersectInvinit(objectToIntersectWith,
                                ref intersPt1, ref intersPt2);
            if (numberOfIntersPt == 0) { return 0; }
            //--------------------------------------------------
            switch (objectToIntersectWith.Type)
            {
                case c2dObjectType.c2dLine:
                    //--------------------------
                    //----------Intersect with Line----------
                    //ctvrticka hledaneho obdelniku X(min), Y(min)
                    //spocitame suradnice krajnych bodu obdelniku
                    float minX, minY;

                    // Unlike Intersect, nothing is shifted by the center, and angles past the end
                    // are not wrapped by 360. The filtering matches Intersect only when the center
                    // is at the origin and the arc's range needs no wrap.
                    float alphaPoint1 = mStartAngle;
                    float alphaPoint2 = mEndAngle;
                    float alpha_pt1;
                    bool intersPt1BeloLine;
                    bool intersPt2BeloLine;

                    // The box comes straight from the caller's line, with inclusive edges, and no
                    // copies are made.
                    minX = (((c2dLine)objectToIntersectWith).StartPt.X <= ((c2dLine)objectToIntersectWith).EndPt.X)
                        ? ((c2dLine)objectToIntersectWith).StartPt.X
                        : ((c2dLine)objectToIntersectWith).EndPt.X; //Xmin=min(Xcmin,Xdmin)
                    minY = (((c2dLine)objectToIntersectWith).StartPt.Y <= ((c2dLine)objectToIntersectWith).EndPt.Y)
                        ? ((c2dLine)objectToIntersectWith).StartPt.Y
                        : ((c2dLine)objectToIntersectWith).EndPt.Y; //Ymin=min(Ycmin,Ydmin)

                    float maxX = (((c2dLine)objectToIntersectWith).StartPt.X >= ((c2dLine)objectToIntersectWith).EndPt.X)
                        ? ((c2dLine)objectToIntersectWith).StartPt.X
                        : ((c2dLine)objectToIntersectWith).EndPt.X; //Xmax=max(Xcmax,Xdmax)
                    float maxY = (((c2dLine)objectToIntersectWith).StartPt.Y >= ((c2dLine)objectToIntersectWith).EndPt.Y)
                        ? ((c2dLine)objectToIntersectWith).StartPt.Y
                        : ((c2dLine)objectToIntersectWith).EndPt.Y; //Ymax=max(Ycmax,Ydmax)

                    intersPt1BeloLine = false;
                    intersPt2BeloLine = false;

                    switch (numberOfIntersPt)
                    {
                        case 1:
                            // compute point 1
                            alpha_pt1 = c2dGoodies.GetAngle_PointToXaxis(intersPt1);

                            if (
                                   (alpha_pt1 >= alphaPoint1 && alpha_pt1 <= alphaPoint2)
                                    )
                            {
                                if (
                                       (intersPt1.X >= minX && intersPt1.X <= maxX)
                                    && (intersPt1.Y >= minY && intersPt1.Y <= maxY)
                                   )
                                {
                                    return 1;
                                }
                                else
                                {
                                    intersPt1 = System.Drawing.PointF.Empty;
                                    return 0;
                                }
                            }
                            else
                            {
                                intersPt1 = System.Drawing.PointF.Empty;
                                return 0;
                            }
                        // As in Intersect, each point is tested on its own, and a rejected point
                        // is set to Empty.
                        case 2:
                            // compute point 1
                            alpha_pt1 = c2dGoodies.GetAngle_PointToXaxis(intersPt1);

                            // compute point 2
                            float alpha_pt2 = c2dGoodies.GetAngle_PointToXaxis(intersPt2);

                            if (
                                (alpha_pt1 >= alphaPoint1 && alpha_pt1 <= alphaPoint2)
                                )
                            {
                                if (
                                       (intersPt1.X >= minX && intersPt1.X <= maxX)
                                    && (intersPt1.Y >= minY && intersPt1.Y <= maxY)
                                    )
                                {
                                    intersPt1BeloLine = true;
                                }
                                else
                                {
                                    intersPt1 = System.Drawing.PointF.Empty;
                                    intersPt1BeloLine = false;
                                }
                            }
                            else
                            {
                                intersPt1 = System.Drawing.PointF.Empty;
                                intersPt1BeloLine = false;
                            }

                            if (
                                (alpha_pt2 >= alphaPoint1 && alpha_pt2 <= alphaPoint2)
                                )
                            {
                                if (
                                       (intersPt2.X >= minX && intersPt2.X <= maxX)
                                    && (intersPt2.Y >= minY && intersPt2.Y <= maxY)
                                    )
                                {
                                    intersPt2BeloLine = true;
                                }
                                else
                                {
                                    intersPt2 = System.Drawing.PointF.Empty;
                                    intersPt2BeloLine = false;
                                }
                            }
                            else
                            {
                                intersPt2 = System.Drawing.PointF.Empty;
                                intersPt2BeloLine = false;
                            }

                            // The same slot rule as in Intersect applies: a count of 1 can mean
                            // the surviving point is in intersPt2, with intersPt1 Empty.
                            if (intersPt1BeloLine == true && intersPt2BeloLine == true)
                            {
                                return 2;
                            }
                            else if (intersPt1BeloLine == true || intersPt2BeloLine == true)
                            {
                                return 1;
                            }
                            else
                            {
                                return 0;
                            }
                        default:
                            return 0;
                    }

                case c2dObjectType.c2dArc:
                    //-------------Intersect with Arc------------
                    return 0;
                default:
                    return 0;
            }
        }

    }
}
