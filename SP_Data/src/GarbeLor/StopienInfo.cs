/*
 * Keeps the corner points of one numbered stair step as a closed polygon, with a parallel list of
 * side lengths sized to the same count, and derives measures from them. ObliczDlugBokow fills in
 * straight side lengths, and its three-argument overload turns sides 0 and 2 into arcs on an inner
 * and an outer radius, storing their angles in degrees. The two ObliczDlugWciec methods intersect
 * offset c2dLine lines with the outline to get cut lengths for four- or six-point outlines.
 * Callers fill the points through Wspolrzedne first; Clone and Clone_O copy them into a new
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using RaldeRio.Cad2d;

namespace GarbeLor
{
    public class StopienInfo
    {
        /// <summary>
        /// The getter returns this same list, so callers edit points in place; every calculation
        /// indexes it by position, so the order of points around the outline matters.
        /// </summary>
        protected List<Punkt> liWspolrz = new List<Punkt>();
        /// <summary>
        /// Entry i is the side from point i to point i+1, and the last entry is the side closing
        /// back to point 0; it must keep the same count as liWspolrz, which ObliczDlugBokow relies
        /// on.
        /// </summary>
        protected List<double> liDlugBokow = new List<double>();
        protected int numStopnia;
        /// <summary>
        /// Cut lengths written only by the ObliczDlugWciec methods; the ...2 values are set only
        /// for six-point outlines whose first side passes the axis test, otherwise they keep their
        /// previous value.
        /// </summary>
        private float _DlugWcieciaWewn, _DlugWcieciaZewn, _DlugWcieciaWewn2, _DlugWcieciaZewn2;
        /// <summary>
        /// Angles in degrees, set only by the three-argument ObliczDlugBokow.
        /// </summary>
        private float _KatZewnStopnia, _KatWewnStopnia;
        public int NumStopnia
        {
            get { return numStopnia; }
        }
        public List<Punkt> Wspolrzedne
        {
            get { return liWspolrz; }
        }
        public List<double> DlugBokow
        {
            get { return liDlugBokow; }
        }
        public float DlugWcieciaWewn
        {
            get { return _DlugWcieciaWewn; }
            set { _DlugWcieciaWewn = value; }
        }
        public float DlugWcieciaZewn
        {
            get { return _DlugWcieciaZewn; }
            set { _DlugWcieciaZewn = value; }
        }
        public float DlugWcieciaWewn2
        {
            get { return _DlugWcieciaWewn2; }
            set { _DlugWcieciaWewn2 = value; }
        }
        public float DlugWcieciaZewn2
        {
            get { return _DlugWcieciaZewn2; }
            set { _DlugWcieciaZewn2 = value; }
        }
        public float KatZewnStopnia
        {
            get { return _KatZewnStopnia; }
        }
        public float KatWewnStopnia
        {
            get { return _KatWewnStopnia; }
        }

        /// <summary>
        /// Works on outlines of 4 or 6 points. The closing side (point 0 to the last point) is
        /// intersected with a line offset from point 0, then with one offset from the last point,
        /// and each crossing is measured to a bend point to give _DlugWcieciaWewn and
        /// _DlugWcieciaZewn. Any other count leaves the lines as default c2dLine objects, and fewer
        /// than two points throws ArgumentOutOfRangeException at the index check.
        /// </summary>
        public void ObliczDlugWciec_ZabiegDolny(float wciecieWewn, float wciecieZewn)
        {
            PointF pointPrzeciecia = new PointF(), pointPrzegiecia = new PointF();
            c2dLine lineZorg = new c2dLine();
            c2dLine lineZabiegu = new c2dLine();

            PointF ip, op;
            ip = new PointF();
            op = new PointF();

            switch(liWspolrz.Count)
            {
                case 4:
                    // Closing side of a four-point outline, from point 0 to point 3.
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y));
                    break;
                case 6:
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[5].X, (float)liWspolrz[5].Y));
                    break;
            }
            // Tests whether side 0 is vertical by comparing X rounded to one decimal: 4.96 and
            // 5.04 both round to 5.0 and count as equal, while 5.04 and 5.06 do not.
            if (Math.Round(liWspolrz[0].X, 1) == Math.Round(liWspolrz[1].X, 1))
            {
                switch (liWspolrz.Count)
                {
                    case 4:
                        // Vertical line shifted left by wciecieWewn from point 0; the second
                        // point, 10 units up, only gives the line its direction.
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[0].X - wciecieWewn, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[0].X - wciecieWewn, (float)liWspolrz[0].Y + 10));
                        break;
                    case 6:
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[0].X - wciecieWewn, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[0].X - wciecieWewn, (float)liWspolrz[0].Y + 10));

                        // For six points an extra length is measured: side 2–3 is cut by a
                        // horizontal line wciecieWewn above point 2, and the distance from that
                        // crossing to point 1 moved by (−wciecieWewn, +wciecieWewn) becomes
                        // _DlugWcieciaWewn2.
                        c2dLine lineZabiegu2 = new c2dLine(new PointF((float)liWspolrz[2].X, (float)liWspolrz[2].Y), new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y));
                        c2dLine lineZabiegu3 = new c2dLine(new PointF((float)liWspolrz[2].X, (float)liWspolrz[2].Y + wciecieWewn), new PointF((float)liWspolrz[2].X + 10, (float)liWspolrz[2].Y + wciecieWewn));

                        // ip receives the crossing point and is copied out; pointPrzeciecia is
                        // reused and overwritten below by the crossing with the closing side.
                        lineZabiegu2.IntersectInvinit(lineZabiegu3, ref ip, ref op);
                        pointPrzeciecia = new PointF(ip.X, ip.Y);

                        PointF pointPrzeciecia2 = new PointF((float)liWspolrz[1].X - wciecieWewn, (float)liWspolrz[1].Y + wciecieWewn);
                        // Euclidean distance; for example, points (0,0) and (3,4) give √(9+16) =
                        // 5.
                        _DlugWcieciaWewn2 = (float)Math.Sqrt(Math.Pow(pointPrzeciecia.X - pointPrzeciecia2.X, 2) + Math.Pow(pointPrzeciecia.Y - pointPrzeciecia2.Y, 2));

                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (liWspolrz.Count)
                {
                    case 4:
                        // Side 0 is not vertical, so the offset is a horizontal line wciecieWewn
                        // above point 0.
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y + wciecieWewn), new PointF((float)liWspolrz[0].X + 10, (float)liWspolrz[0].Y + wciecieWewn));
                        break;
                    case 6:
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y + wciecieWewn), new PointF((float)liWspolrz[0].X + 10, (float)liWspolrz[0].Y + wciecieWewn));
                        break;
                }
            }
            // Crossing of the closing side with the offset line, which is one end of the inner
            // cut.
            lineZorg.IntersectInvinit(lineZabiegu, ref ip, ref op);
            pointPrzeciecia = new PointF(ip.X, ip.Y);

            switch (liWspolrz.Count)
            {
                case 4:
                    // For four points the other end is where the offset line meets side 1–2.
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[1].X, (float)liWspolrz[1].Y), new PointF((float)liWspolrz[2].X, (float)liWspolrz[2].Y));
                    lineZorg.IntersectInvinit(lineZabiegu, ref ip, ref op);
                    pointPrzegiecia = new PointF(ip.X, ip.Y);
                    break;
                case 6:
                    // For six points the other end is not intersected but placed straight above
                    // the first crossing at point 1's Y plus wciecieWewn, so the length is a
                    // vertical distance.
                    pointPrzegiecia = new PointF(pointPrzeciecia.X, (float)liWspolrz[1].Y + wciecieWewn);
                    break;
            }
            _DlugWcieciaWewn = (float)Math.Sqrt(Math.Pow(pointPrzeciecia.X - pointPrzegiecia.X, 2) + Math.Pow(pointPrzeciecia.Y - pointPrzegiecia.Y, 2));

            switch (liWspolrz.Count)
            {
                case 4:
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y));
                    break;
                case 6:
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[5].X, (float)liWspolrz[5].Y));
                    break;
            }
            // The second half repeats the construction from the last point (3 or 5) instead of
            // point 0, giving the outer lengths.
            if (Math.Round(liWspolrz[0].X, 1) == Math.Round(liWspolrz[1].X, 1))
            {
                switch (liWspolrz.Count)
                {
                    case 4:
                        // Vertical line shifted right by wciecieWewn from point 3.
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[3].X + wciecieWewn, (float)liWspolrz[3].Y), new PointF((float)liWspolrz[3].X + wciecieWewn, (float)liWspolrz[3].Y + 10));
                        break;
                    case 6:
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[5].X + wciecieWewn, (float)liWspolrz[5].Y), new PointF((float)liWspolrz[5].X + wciecieWewn, (float)liWspolrz[5].Y + 10));

                        c2dLine lineZabiegu2 = new c2dLine(new PointF((float)liWspolrz[2].X, (float)liWspolrz[2].Y), new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y));
                        // Horizontal line wciecieWewn below point 3 crossing side 2–3; its
                        // distance to point 4 moved by (+wciecieWewn, −wciecieWewn) is
                        // _DlugWcieciaZewn2.
                        c2dLine lineZabiegu3 = new c2dLine(new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y - wciecieWewn), new PointF((float)liWspolrz[3].X + 10, (float)liWspolrz[3].Y - wciecieWewn));

                        lineZabiegu2.IntersectInvinit(lineZabiegu3, ref ip, ref op);
                        pointPrzeciecia = new PointF(ip.X, ip.Y);

                        PointF pointPrzeciecia2 = new PointF((float)liWspolrz[4].X + wciecieWewn, (float)liWspolrz[4].Y - wciecieWewn);
                        _DlugWcieciaZewn2 = (float)Math.Sqrt(Math.Pow(pointPrzeciecia.X - pointPrzeciecia2.X, 2) + Math.Pow(pointPrzeciecia.Y - pointPrzeciecia2.Y, 2));
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (liWspolrz.Count)
                {
                    case 4:
                        // Side 0 is not vertical, so the outer offset is a horizontal line
                        // wciecieWewn below the last point.
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y - wciecieWewn), new PointF((float)liWspolrz[3].X + 10, (float)liWspolrz[3].Y - wciecieWewn));
                        break;
                    case 6:
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[5].X, (float)liWspolrz[5].Y - wciecieWewn), new PointF((float)liWspolrz[5].X + 10, (float)liWspolrz[5].Y - wciecieWewn));
                        break;
                }
            }

            ip = new PointF();
            op = new PointF();
            lineZorg.IntersectInvinit(lineZabiegu, ref ip, ref op);
            pointPrzeciecia = new PointF(ip.X, ip.Y);

            switch (liWspolrz.Count)
            {
                case 4:
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[1].X, (float)liWspolrz[1].Y), new PointF((float)liWspolrz[2].X, (float)liWspolrz[2].Y));
                    lineZorg.IntersectInvinit(lineZabiegu, ref ip, ref op);
                    pointPrzegiecia = new PointF(ip.X, ip.Y);
                    break;
                case 6:
                    // Here the bend point sits straight below the crossing, at point 4's Y minus
                    // wciecieZewn.
                    pointPrzegiecia = new PointF(pointPrzeciecia.X, (float)liWspolrz[4].Y - wciecieZewn);
                    break;
            }
            _DlugWcieciaZewn = (float)Math.Sqrt(Math.Pow(pointPrzeciecia.X - pointPrzegiecia.X, 2) + Math.Pow(pointPrzeciecia.Y - pointPrzegiecia.Y, 2));
        }
        /// <summary>
        /// Counterpart of ObliczDlugWciec_ZabiegDolny. It tests whether side 0 is horizontal
        /// instead of vertical and shifts the offset lines with other signs, using wciecieWewn near
        /// point 0 and wciecieZewn near the last point. When side 0 is not horizontal, only
        /// four-point outlines get an offset line; for five or six points it stays a default
        /// c2dLine.
        /// </summary>
        public void ObliczDlugWciec_ZabiegGorny(float wciecieWewn, float wciecieZewn)
        {
            PointF pointPrzeciecia = new PointF(), pointPrzegiecia = new PointF();
            c2dLine lineZorg = new c2dLine();
            c2dLine lineZabiegu = new c2dLine();

            PointF ip, op;
            ip = new PointF();
            op = new PointF();

            switch (liWspolrz.Count)
            {
                case 4:
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y));
                    break;
                case 6:
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[5].X, (float)liWspolrz[5].Y));
                    break;
            }
            // Side 0 counts as horizontal when both Y values match to one decimal.
            if (Math.Round(liWspolrz[0].Y, 1) == Math.Round(liWspolrz[1].Y, 1))
            {
                switch (liWspolrz.Count)
                {
                    case 4:
                        // Horizontal offset line wciecieWewn above point 0.
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y + wciecieWewn), new PointF((float)liWspolrz[0].X + 10, (float)liWspolrz[0].Y + wciecieWewn));
                        break;
                    case 6:
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y + wciecieWewn), new PointF((float)liWspolrz[0].X + 10, (float)liWspolrz[0].Y + wciecieWewn));
                        
                        c2dLine lineZabiegu2 = new c2dLine(new PointF((float)liWspolrz[2].X, (float)liWspolrz[2].Y), new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y));
                        // A vertical line wciecieWewn right of point 2 crosses side 2–3; the
                        // distance from there to point 1 shifted by (+wciecieWewn, +wciecieWewn)
                        // is _DlugWcieciaWewn2.
                        c2dLine lineZabiegu3 = new c2dLine(new PointF((float)liWspolrz[2].X + wciecieWewn, (float)liWspolrz[2].Y), new PointF((float)liWspolrz[2].X + wciecieWewn, (float)liWspolrz[2].Y + 10));

                        lineZabiegu2.IntersectInvinit(lineZabiegu3, ref ip, ref op);
                        pointPrzeciecia = new PointF(ip.X, ip.Y);

                        PointF pointPrzeciecia2 = new PointF((float)liWspolrz[1].X + wciecieWewn, (float)liWspolrz[1].Y + wciecieWewn);
                        _DlugWcieciaWewn2 = (float)Math.Sqrt(Math.Pow(pointPrzeciecia.X - pointPrzeciecia2.X, 2) + Math.Pow(pointPrzeciecia.Y - pointPrzeciecia2.Y, 2));
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (liWspolrz.Count)
                {
                    case 4:
                        // Side 0 is not horizontal, so the offset is a vertical line wciecieWewn
                        // right of point 0.
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[0].X + wciecieWewn, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[0].X + wciecieWewn, (float)liWspolrz[0].Y + 10));
                        break;
                    case 5:
                        break;
                    case 6:
                        break;
                }
            }
            lineZorg.IntersectInvinit(lineZabiegu, ref ip, ref op);
            pointPrzeciecia = new PointF(ip.X, ip.Y);

            switch (liWspolrz.Count)
            {
                case 4:
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[1].X, (float)liWspolrz[1].Y), new PointF((float)liWspolrz[2].X, (float)liWspolrz[2].Y));
                    lineZorg.IntersectInvinit(lineZabiegu, ref ip, ref op);
                    pointPrzegiecia = new PointF(ip.X, ip.Y);
                    break;
                case 6:
                    // For six points the bend point is point 1 shifted diagonally by wciecieWewn
                    // rather than found by intersection.
                    pointPrzegiecia = new PointF((float)liWspolrz[1].X + wciecieWewn, (float)liWspolrz[1].Y + wciecieWewn);
                    break;
            }
            _DlugWcieciaWewn = (float)Math.Sqrt(Math.Pow(pointPrzeciecia.X - pointPrzegiecia.X, 2) + Math.Pow(pointPrzeciecia.Y - pointPrzegiecia.Y, 2));


            switch (liWspolrz.Count)
            {
                case 4:
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y));
                    break;
                case 6:
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[0].X, (float)liWspolrz[0].Y), new PointF((float)liWspolrz[5].X, (float)liWspolrz[5].Y));
                    break;
            }
            if (Math.Round(liWspolrz[0].Y, 1) == Math.Round(liWspolrz[1].Y, 1))
            {
                switch (liWspolrz.Count)
                {
                    case 4:
                        // Horizontal offset line wciecieZewn below point 3.
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y - wciecieZewn), new PointF((float)liWspolrz[3].X + 10, (float)liWspolrz[3].Y - wciecieZewn));
                        break;
                    case 6:
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[5].X, (float)liWspolrz[5].Y - wciecieZewn), new PointF((float)liWspolrz[5].X + 10, (float)liWspolrz[5].Y - wciecieZewn));

                        c2dLine lineZabiegu2 = new c2dLine(new PointF((float)liWspolrz[2].X, (float)liWspolrz[2].Y), new PointF((float)liWspolrz[3].X, (float)liWspolrz[3].Y));
                        // A vertical line wciecieZewn left of point 3 crosses side 2–3; its
                        // distance to point 4 shifted by (−wciecieZewn, −wciecieZewn) is
                        // _DlugWcieciaZewn2.
                        c2dLine lineZabiegu3 = new c2dLine(new PointF((float)liWspolrz[3].X - wciecieZewn, (float)liWspolrz[3].Y), new PointF((float)liWspolrz[3].X - wciecieZewn, (float)liWspolrz[3].Y - 10));
                        lineZabiegu2.IntersectInvinit(lineZabiegu3, ref ip, ref op);
                        pointPrzeciecia = new PointF(ip.X, ip.Y);

                        PointF pointPrzeciecia2 = new PointF((float)liWspolrz[4].X - wciecieZewn, (float)liWspolrz[4].Y - wciecieZewn);
                        _DlugWcieciaZewn2 = (float)Math.Sqrt(Math.Pow(pointPrzeciecia.X - pointPrzeciecia2.X, 2) + Math.Pow(pointPrzeciecia.Y - pointPrzeciecia2.Y, 2));
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (liWspolrz.Count)
                {
                    case 4:
                        // Side 0 is not horizontal, so the outer offset is a vertical line
                        // wciecieZewn left of point 3.
                        lineZabiegu = new c2dLine(new PointF((float)liWspolrz[3].X - wciecieZewn, (float)liWspolrz[3].Y), new PointF((float)liWspolrz[3].X - wciecieZewn, (float)liWspolrz[3].Y - 10));
                        break;
                    case 5:
                        break;
                    case 6:
                        break;
                }
            }

            ip = new PointF();
            op = new PointF();
            lineZorg.IntersectInvinit(lineZabiegu, ref ip, ref op);
            pointPrzeciecia = new PointF(ip.X, ip.Y);

            switch (liWspolrz.Count)
            {
                case 4:
                    lineZorg = new c2dLine(new PointF((float)liWspolrz[1].X, (float)liWspolrz[1].Y), new PointF((float)liWspolrz[2].X, (float)liWspolrz[2].Y));
                    lineZorg.IntersectInvinit(lineZabiegu, ref ip, ref op);
                    pointPrzegiecia = new PointF(ip.X, ip.Y);
                    break;
                case 6:
                    // For six points the bend point is point 4 shifted by −wciecieZewn on both
                    // axes.
                    pointPrzegiecia = new PointF((float)liWspolrz[4].X - wciecieZewn, (float)liWspolrz[4].Y - wciecieZewn);
                    break;
            }
            _DlugWcieciaZewn = (float)Math.Sqrt(Math.Pow(pointPrzeciecia.X - pointPrzegiecia.X, 2) + Math.Pow(pointPrzeciecia.Y - pointPrzegiecia.Y, 2));
        }
        /// <summary>
        /// Straight side lengths around the closed outline: points (0,0), (10,0), (10,10), (0,10)
        /// give 10 for every entry. It uses liDlugBokow.Count as the point count, and with empty
        /// lists it throws ArgumentOutOfRangeException at the closing side.
        /// </summary>
        public void ObliczDlugBokow()
        {
            for (int i = 0; i < liDlugBokow.Count - 1; i++)
            {
                liDlugBokow[i] = Math.Sqrt(Math.Pow(liWspolrz[i + 1].X - liWspolrz[i].X, 2) + Math.Pow(liWspolrz[i + 1].Y - liWspolrz[i].Y, 2));
            }
            // Closing side from the last point back to point 0, e.g. (0,10) to (0,0).
            liDlugBokow[liDlugBokow.Count - 1] = Math.Sqrt(Math.Pow(liWspolrz[0].X - liWspolrz[liDlugBokow.Count - 1].X, 2) + Math.Pow(liWspolrz[0].Y - liWspolrz[liDlugBokow.Count - 1].Y, 2));
        }
        /// <summary>
        /// Replaces sides 0 and 2 by arcs. Each straight side is taken as a chord c on radius r,
        /// its angle is 2·asin(c/(2r)) in degrees, and the arc is r times that angle in radians.
        /// Example: chord 10 on radius 10 gives asin(0.5) = 30°, an angle of 60° and an arc of
        /// about 10.47. A chord longer than the diameter makes Math.Asin return NaN.
        /// </summary>
        public void ObliczDlugBokow(float katStopnia, float promienWewnSchodow, float promienZewnSchodow)
        {
            ObliczDlugBokow();
            _KatWewnStopnia = 2 * (float)Math.Asin(liDlugBokow[0] / (2 * promienWewnSchodow)) * (180 / (float)Math.PI);
            _KatZewnStopnia = 2 * (float)Math.Asin(liDlugBokow[2] / (2 * promienZewnSchodow)) * (180 / (float)Math.PI);

            // The stored angles stay in degrees; only the lengths convert them back to radians.
            liDlugBokow[0] = promienWewnSchodow * _KatWewnStopnia * (Math.PI / 180);
            liDlugBokow[2] = promienZewnSchodow * _KatZewnStopnia * (Math.PI / 180);
        }
        /// <summary>
        /// Creates iloscWspolrzednych default points and as many zero lengths, so both lists start
        /// with equal counts; the points are filled in later through Wspolrzedne.
        /// </summary>
        public StopienInfo(int numerStopnia, int iloscWspolrzednych)
        {
            numStopnia = numerStopnia;
            for (int i = 0; i < iloscWspolrzednych; i++)
            {
                liWspolrz.Add(new Punkt());
                liDlugBokow.Add(0);
            }
        }
        /// <summary>
        /// Copies the step number and each point's X and Y into new Punkt objects, then recomputes
        /// straight side lengths; arc lengths, angles and cut lengths of this instance are not
        /// carried over.
        /// </summary>
        public StopienInfo Clone()
        {
            StopienInfo temp = new StopienInfo(numStopnia, Wspolrzedne.Count);
            for (int i = 0; i < liWspolrz.Count; i++)
            {
                temp.Wspolrzedne[i].X = liWspolrz[i].X;
                temp.Wspolrzedne[i].Y = liWspolrz[i].Y;
            }
            temp.ObliczDlugBokow();
            return temp;
        }
        /// <summary>
        /// Same copy as Clone, but every side length stays zero because ObliczDlugBokow is not
        /// called.
        /// </summary>
        public StopienInfo Clone_O()
        {
            StopienInfo temp = new StopienInfo(numStopnia, Wspolrzedne.Count);
            for (int i = 0; i < liWspolrz.Count; i++)
            {
                temp.Wspolrzedne[i].X = liWspolrz[i].X;
                temp.Wspolrzedne[i].Y = liWspolrz[i].Y;
            }
            return temp;
        }
    }
}
