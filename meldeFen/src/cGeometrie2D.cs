/*
 * Static checks for 2D geometry on System.Drawing points and rectangles: whether a point lies on
 * or inside a circle, whether two line segments intersect, whether a segment touches a rectangle's
 * edges, and whether a point or rectangle fits inside a rectangle. The circle tests compare
 * squared distances with the squared radius, so no square root is taken. IsLineCrossingRectangle
 * builds the four rectangle sides and passes each one to AreLinesCrossing, returning at the first
 * hit. No state is shared between calls; each method works only on its arguments.
 */
using System;
using System.Linq;
using System.Drawing;

namespace meldeFen
{
    /// <summary>
    /// contains methods to check geometric objects
    /// </summary>
    public class cGeometrie2D
    {

        /// <summary>
        /// Circle held by a center and a radius whose setters clamp values to non-negative
        /// coordinates and a non-negative radius.
        /// </summary>
        public class cCircle
        {

            private PointF _Center;

            public PointF Center
            {
                get
                {
                    return _Center;
                }
                set
                {
                    // Each negative coordinate is clamped to 0 on its own, so setting (-3, 5)
                    // stores (0, 5) and setting (-1, -2) stores (0, 0).
                    if (value.X < 0)
                        value = new PointF(0, value.Y);
                    if (value.Y < 0)
                        value = new PointF(value.X, 0);
                    _Center = value;
                }
            }

            private float _Radius;
            public float Radius
            {
                get
                {
                    return _Radius;
                }
                set
                {
                    // A negative radius is stored as 0, which makes the circle a single point.
                    if (value >= 0)
                        _Radius = value;
                    else
                        _Radius = 0;
                }
            }


        }


        /// <summary>
        /// True only when the squared distance from the center equals the squared radius exactly,
        /// with no tolerance; for example, (3, 4) lies on the circle of radius 5 around the origin
        /// because 9 + 16 = 25.
        /// </summary>
        public static bool DoesPointBelongToCircle(PointF point, cCircle circle)
        {
            if (Math.Pow(point.X - circle.Center.X, 2) + Math.Pow(point.Y - circle.Center.Y, 2) == Math.Pow(circle.Radius, 2))
                return true;
            return false;
        }

        /// <summary>
        /// check if the point fit inside the circle (with or without the border)
        /// </summary>
        public static bool IsPointFittingInCircle(PointF point, cCircle circle, bool withBorder)
        {
            float dist, radiusPower2, diff;
            bool bWithBorder = true;

            // Without the border, the squared distance must be strictly below the squared radius,
            // so points on the circle itself are excluded.
            if (!withBorder)
            {
                if (Math.Pow(point.X - circle.Center.X, 2) + Math.Pow(point.Y - circle.Center.Y, 2) < Math.Pow(circle.Radius, 2))
                    return true;

            }
            else if (withBorder == bWithBorder)
            {
                if (Math.Pow(point.X - circle.Center.X, 2) + Math.Pow(point.Y - circle.Center.Y, 2) <= Math.Pow(circle.Radius, 2))
                    return true;

                // the second condition allows a point to count as on the border despite rounding errors
                dist = Convert.ToSingle(Math.Pow(point.X - circle.Center.X, 2) + Math.Pow(point.Y - circle.Center.Y, 2));
                radiusPower2 = Convert.ToSingle(Math.Pow(circle.Radius, 2));
                diff = Math.Abs(dist - radiusPower2);
                // The tolerance applies to squared values. For center (0, 0), radius 1 and point
                // (1.004, 0), the squared distance 1.008016 fails the <= test, but it differs from
                // 1 by about 0.008, so the point is accepted. The allowed gap in plain distance
                // therefore shrinks as the radius grows.
                if (diff < 0.01)
                    return true;

            }
            return false;
        }


        /// <summary>
        /// check if lines are crossing
        /// GeeksforGeeks.org, Ref
        /// </summary>
        public static bool AreLinesCrossing(PointF L1_startPt, PointF L1_endPt, PointF L2_startPt, PointF L2_endPt)
        {
            // The segments are treated as lines y = m x + b, so vertical segments need the
            // separate branches below.
            float m1 = 0;  // slope of the first line
            float b1 = 0;  // bias of the first line
            float m2 = 0;  // slope of the second line
            float b2 = 0;  // bias of the second line

            PointF crossPoint = new PointF(0f, 0f);

            // Zero-length segments and pairs of vertical segments count as not crossing, which
            // also keeps every later slope division away from a zero denominator.
            if (L1_endPt.X - L1_startPt.X == 0 && L1_endPt.Y - L1_startPt.Y == 0)
                return false;
            if (L2_endPt.X - L2_startPt.X == 0 && L2_endPt.Y - L2_startPt.Y == 0)
                return false;
            if (L1_endPt.X - L1_startPt.X == 0 && L2_endPt.X - L2_startPt.X == 0)
                return false;

            // When the first segment is vertical, the crossing lies at its x value, and y comes
            // from the second segment's line equation.
            if (L1_endPt.X - L1_startPt.X == 0)
            {
                m2 = (L2_endPt.Y - L2_startPt.Y) / (L2_endPt.X - L2_startPt.X);
                b2 = (L2_startPt.Y - m2 * L2_startPt.X);
                crossPoint.X = L1_startPt.X;
                crossPoint.Y = (m2 * crossPoint.X + b2);
            }
            else if (L2_endPt.X - L2_startPt.X == 0)
            {
                m1 = (L1_endPt.Y - L1_startPt.Y) / (L1_endPt.X - L1_startPt.X);
                b1 = (L1_startPt.Y - m1 * L1_startPt.X);
                crossPoint.X = L2_startPt.X;
                crossPoint.Y = (m1 * crossPoint.X + b1);
            }
            else
            {

                m1 = (L1_endPt.Y - L1_startPt.Y) / (L1_endPt.X - L1_startPt.X);
                b1 = (L1_startPt.Y - m1 * L1_startPt.X);
                m2 = (L2_endPt.Y - L2_startPt.Y) / (L2_endPt.X - L2_startPt.X);
                b2 = (L2_startPt.Y - m2 * L2_startPt.X);

                // Equal slopes mean the lines are parallel or collinear, and both cases are
                // reported as not crossing, even when collinear segments overlap.
                if (m1 == m2)
                    return false;

                // Example: (0, 0)-(2, 2) gives m1 = 1 and b1 = 0, and (0, 2)-(2, 0) gives m2 = -1
                // and b2 = 2, so x = (2 - 0) / (1 + 1) = 1 and y = 1.
                crossPoint.X = (float)(b2 - b1) / (float)(m1 - m2);
                // When one segment is horizontal, its intercept is its exact y value, so that
                // value is used instead of recomputing m x + b.
                crossPoint.Y = (m1 == 0) ? b1 : (m2 == 0) ? b2 : (m1 * crossPoint.X + b1);
            }

            // The crossing point lies on both infinite lines, so it belongs to both segments
            // exactly when it falls inside each segment's bounding box, borders included; touching
            // at an endpoint counts as crossing.
            if (crossPoint.X >= Math.Min(L1_startPt.X, L1_endPt.X) && crossPoint.X <= Math.Max(L1_startPt.X, L1_endPt.X))
            {
                if (crossPoint.Y >= Math.Min(L1_startPt.Y, L1_endPt.Y) && crossPoint.Y <= Math.Max(L1_startPt.Y, L1_endPt.Y))
                {
                    if (crossPoint.X >= Math.Min(L2_startPt.X, L2_endPt.X) && crossPoint.X <= Math.Max(L2_startPt.X, L2_endPt.X))
                    {
                        if (crossPoint.Y >= Math.Min(L2_startPt.Y, L2_endPt.Y) && crossPoint.Y <= Math.Max(L2_startPt.Y, L2_endPt.Y))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// check if the line cross the rectangle in one (or two) point(s)
        /// </summary>
        public static object IsLineCrossingRectangle(PointF startPt, PointF endPt, RectangleF rect)
        {
            // Returns a boxed bool. The sides are tried in the order bottom, right, top, left,
            // stopping at the first crossing; a segment that lies wholly inside the rectangle
            // touches no side and yields false.
            PointF L1_startPt, L1_endPt, L2_startPt, L2_endPt;
            L1_startPt = startPt;
            L1_endPt = endPt;


            // first check the first side 
            L2_startPt = new PointF(rect.Left, rect.Bottom);
            L2_endPt = new PointF(rect.Right, rect.Bottom);
            if (AreLinesCrossing(L1_startPt, L1_endPt, L2_startPt, L2_endPt))
                return true;

            // second side
            L2_startPt = new PointF(rect.Right, rect.Bottom);
            L2_endPt = new PointF(rect.Right, rect.Top);
            if (AreLinesCrossing(L1_startPt, L1_endPt, L2_startPt, L2_endPt))
                return true;


            // third side
            L2_startPt = new PointF(rect.Right, rect.Top);
            L2_endPt = new PointF(rect.Left, rect.Top);
            if (AreLinesCrossing(L1_startPt, L1_endPt, L2_startPt, L2_endPt))
                return true;

            // fourth side
            L2_startPt = new PointF(rect.Left, rect.Top);
            L2_endPt = new PointF(rect.Left, rect.Bottom);
            if (AreLinesCrossing(L1_startPt, L1_endPt, L2_startPt, L2_endPt))
                return true;

            return false;
        }

        /// <summary>
        /// check if the point is strictly inside of the rectangle or inside including the border
        /// </summary>
        public static bool IsPointFittingInRectangle(PointF point, RectangleF rect, bool withBorder)
        {
            bool bWithBorder = true;

            // Strict mode excludes points on the edges. Top is compared as the smaller y and
            // Bottom as the larger, as RectangleF defines them for a non-negative height.
            if (!withBorder)
            {
                if (point.X > rect.Left && point.X < rect.Right && point.Y > rect.Top && point.Y < rect.Bottom)
                    return true;
            }
            else
            {
                if (withBorder == bWithBorder)
                {
                    // Border mode accepts points on the edges, so a point at (rect.Right,
                    // rect.Bottom) fits.
                    if (point.X >= rect.Left && point.X <= rect.Right && point.Y >= rect.Top && point.Y <= rect.Bottom)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// check if a rectangle is fitting in another rectangle
        /// </summary>
        /// <remarks>
        /// the border of the outside rectangle is considered as being in the inside rectangle
        /// </remarks>
        public static bool IsRectangleFittingInRectangle(RectangleF rectChild, RectangleF rectParent)
        {
            // Each edge of the child is checked against the matching edge of the parent, so equal
            // rectangles fit, and any edge lying outside returns false at once.
            if (rectChild.Left < rectParent.Left)
                return false;
            if (rectChild.Top < rectParent.Top)
                return false;
            if (rectChild.Right > rectParent.Right)
                return false;
            if (rectChild.Bottom > rectParent.Bottom)
                return false;
            return true;
        }

    }
}
