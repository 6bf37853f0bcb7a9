/*
 * Computes and stores the geometry of a circular (O-type) staircase whose treads fan around the
 * origin, and persists its settings. ObliczWspFullStopni takes each tread's four corners and,
 * depending on the tread's running angle, moves its front edge by an offset and clips both edges
 * to an inner circle (radius minus a cut) and an outer circle (radius plus a cut). The two
 * UstawWartDomyslne overloads set the radii, tread angle and total stair angle, then call
 * ObliczStopnie, which must come after those values. ZapiszPktWymiarowy turns a rotated point into
 * page coordinates for dimension marks. The serialization constructor and GetObjectData must use
 * the same keys.
 */
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

using RaldeRio.Cad2d;

using GarbeLor;

namespace SP_Data
{
    public partial class Schody_O : Schody2D, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Returns a new list with one StopienInfo of four corners per tread, numbered from 1. The
        /// input list must hold at least as many entries as there are treads, each with corners 0
        /// to 3. Corners 1 and 2 (front edge) come from an offset copy of the front edge, and
        /// corners 0 and 3 from the unshifted back edge. Each corner is the point where that line
        /// meets a circle at the origin that lies nearer the source corner. Inner corners use
        /// radius R - wcWewn and outer corners use RR + wcZewn.
        /// </summary>
        protected List< StopienInfo > ObliczWspFullStopni( List< StopienInfo > liWspStopni, float wcWewn, float wcZewn, float backOffset )
        {
            List< StopienInfo > listaStopni = new List< StopienInfo >();
            float R = PromienWewn;
            float RR = PromienZewn;
            float kS = KatSchodow;
            float kPS = KatStopnia;
            float A = 0.0f;

            int Schodow;

            // When the flight's last tread sits at landing height it counts as one more tread, so
            // liWspStopni then needs LiczbaStopni + 1 entries.
            if( Biegi[0].OstStopienNaWysKond == true )
                Schodow = Biegi[0].LiczbaStopni + 1;
            else
                Schodow = Biegi[0].LiczbaStopni;
            
            int NrKolejny = 0;

            float WspCut1 = wcWewn;
            float WspCut2 = wcZewn;
            float WspCut3 = backOffset;

            c2dLine LL1 = new c2dLine();
            c2dLine LL2 = new c2dLine();

            PointF PT1 = new PointF();
            PointF PT2 = new PointF();

            // The fan is centred on the stair angle. With kS = 270 the start angle is (360 - 270)
            // / 2 = 45. Each tread then adds kPS before it is handled, so with kPS = 15 the first
            // tread is at 60 and the ninth at exactly 180.
            A = ( 360.0f - kS )/2.0f;

            for( int i = 0; i < Schodow; i++ )
            {
                A = A + kPS;

                NrKolejny ++;

                // smp is only read. All corners go into tmp, so the caller's list is left as it
                // is.
                StopienInfo smp = liWspStopni[i];

                StopienInfo tmp = new StopienInfo(NrKolejny, 4);

                // Front edge of the source tread, running from corner 1 (inner) to corner 2
                // (outer).
                c2dLine LT = new c2dLine(new PointF((float)smp.Wspolrzedne[1].X, (float)smp.Wspolrzedne[1].Y), new PointF((float)smp.Wspolrzedne[2].X, (float)smp.Wspolrzedne[2].Y));

                // backOffset is the parameter itself, so once it is zeroed for the second-to-last
                // tread it stays zero for the last tread too. Those two treads get an unshifted
                // front edge. With a single tread this index is never reached.
                if( i == Schodow - 2 )
                    backOffset = 0.0f;

                // Gives the two lines parallel to the front edge at distance backOffset, one on
                // each side. Which side each lies on is decided only by the test below.
                LT.CreateParallelLines(backOffset , ref LL1, ref LL2);

                // Short vertical line through corner 2. Intersecting it with LL1 shows whether LL1
                // passes above or below corner 2 at that x.
                c2dLine LTZ = new c2dLine(new PointF((float)smp.Wspolrzedne[2].X, (float)smp.Wspolrzedne[2].Y), new PointF((float)smp.Wspolrzedne[2].X, (float)smp.Wspolrzedne[2].Y + 10.0F));

                // PT1 keeps this result until the branch below reads it. The circle intersections
                // overwrite it only after the side has been chosen.
                LL1.IntersectInvinit( LTZ, ref PT1, ref PT2 );

                // Treads before the half-turn keep the parallel at or above corner 2 (larger y).
                // Treads past it keep the one below, so the offset always moves toward the same
                // side of the tread as the fan turns.
                if( A < 180.0 )
                {
                    if( PT1.Y >= (float)smp.Wspolrzedne[2].Y )
                        LT = LL1;
                    else
                        LT = LL2;

                    // Inner clipping circle, pulled in by the inner cut. For example, R = 80 and
                    // wcWewn = 5 gives radius 75.
                    c2dCircle WC1 = new c2dCircle(new PointF( 0.0F, 0.0F), R - WspCut1);

                    // An infinite line meets the circle at up to two points. PT1 and PT2 receive
                    // them.
                    LT.IntersectInvinit( WC1, ref PT1, ref PT2 );

                    double D1 = smp.Wspolrzedne[1].X - PT1.X;
                    double D2 = smp.Wspolrzedne[1].Y - PT1.Y;
                    double dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    double D3 = smp.Wspolrzedne[1].X - PT2.X;
                    double D4 = smp.Wspolrzedne[1].Y - PT2.Y;
                    double dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    // Keeps the intersection nearer to the source corner 1, so the corner moves
                    // along its own side and does not jump across the circle. A tie keeps PT1.
                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[1].X = PT1.X;
                        tmp.Wspolrzedne[1].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[1].X = PT2.X;
                        tmp.Wspolrzedne[1].Y = PT2.Y;
                    }

                    // Outer clipping circle, pushed out by the outer cut. For example, RR = 180
                    // and wcZewn = 5 gives radius 185.
                    c2dCircle WC2 = new c2dCircle(new PointF( 0.0F, 0.0F), RR + WspCut2);

                    LT.IntersectInvinit( WC2, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[2].X - PT1.X;
                    D2 = smp.Wspolrzedne[2].Y - PT1.Y;
                    dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    D3 = smp.Wspolrzedne[2].X - PT2.X;
                    D4 = smp.Wspolrzedne[2].Y - PT2.Y;
                    dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    // Same nearest-point rule, measured from source corner 2.
                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[2].X = PT1.X;
                        tmp.Wspolrzedne[2].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[2].X = PT2.X;
                        tmp.Wspolrzedne[2].Y = PT2.Y;
                    }

                    // Back edge from corner 0 to corner 3. It is never offset, so only the front
                    // edge moves by backOffset.
                    LT = new c2dLine(new PointF((float)smp.Wspolrzedne[0].X, (float)smp.Wspolrzedne[0].Y), new PointF((float)smp.Wspolrzedne[3].X, (float)smp.Wspolrzedne[3].Y));

                    WC1 = new c2dCircle(new PointF( 0.0F, 0.0F), R - WspCut1);

                    LT.IntersectInvinit( WC1, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[0].X - PT1.X;
                    D2 = smp.Wspolrzedne[0].Y - PT1.Y;
                    dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    D3 = smp.Wspolrzedne[0].X - PT2.X;
                    D4 = smp.Wspolrzedne[0].Y - PT2.Y;
                    dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    // Nearest intersection to source corner 0 becomes the new inner back corner.
                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[0].X = PT1.X;
                        tmp.Wspolrzedne[0].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[0].X = PT2.X;
                        tmp.Wspolrzedne[0].Y = PT2.Y;
                    }

                    WC2 = new c2dCircle(new PointF( 0.0F, 0.0F), RR + WspCut2);

                    LT.IntersectInvinit( WC2, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[3].X - PT1.X;
                    D2 = smp.Wspolrzedne[3].Y - PT1.Y;
                    dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    D3 = smp.Wspolrzedne[3].X - PT2.X;
                    D4 = smp.Wspolrzedne[3].Y - PT2.Y;
                    dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    // Nearest intersection to source corner 3 becomes the new outer back corner.
                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[3].X = PT1.X;
                        tmp.Wspolrzedne[3].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[3].X = PT2.X;
                        tmp.Wspolrzedne[3].Y = PT2.Y;
                    }
                }
                else
                if( A > 180.0 && A != 360.0 )
                {
                    // Past the half-turn the side test is reversed: LL1 is kept only when it lies
                    // below corner 2. A at exactly 360 is excluded here and handled by the next
                    // branch.
                    if( PT1.Y < (float)smp.Wspolrzedne[2].Y )
                        LT = LL1;
                    else
                        LT = LL2;

                    c2dCircle WC1 = new c2dCircle(new PointF( 0.0F, 0.0F), R - WspCut1);

                    LT.IntersectInvinit( WC1, ref PT1, ref PT2 );

                    double D1 = smp.Wspolrzedne[1].X - PT1.X;
                    double D2 = smp.Wspolrzedne[1].Y - PT1.Y;
                    double dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    double D3 = smp.Wspolrzedne[1].X - PT2.X;
                    double D4 = smp.Wspolrzedne[1].Y - PT2.Y;
                    double dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    // Same nearest-to-corner-1 selection as in the first branch, applied to the
                    // line picked for this half.
                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[1].X = PT1.X;
                        tmp.Wspolrzedne[1].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[1].X = PT2.X;
                        tmp.Wspolrzedne[1].Y = PT2.Y;
                    }

                    c2dCircle WC2 = new c2dCircle(new PointF( 0.0F, 0.0F), RR + WspCut2);

                    LT.IntersectInvinit( WC2, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[2].X - PT1.X;
                    D2 = smp.Wspolrzedne[2].Y - PT1.Y;
                    dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    D3 = smp.Wspolrzedne[2].X - PT2.X;
                    D4 = smp.Wspolrzedne[2].Y - PT2.Y;
                    dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    // Outer front corner, chosen as the intersection nearer source corner 2.
                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[2].X = PT1.X;
                        tmp.Wspolrzedne[2].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[2].X = PT2.X;
                        tmp.Wspolrzedne[2].Y = PT2.Y;
                    }

                    // Back edge again taken unshifted from corners 0 and 3.
                    LT = new c2dLine(new PointF((float)smp.Wspolrzedne[0].X, (float)smp.Wspolrzedne[0].Y), new PointF((float)smp.Wspolrzedne[3].X, (float)smp.Wspolrzedne[3].Y));

                    WC1 = new c2dCircle(new PointF( 0.0F, 0.0F), R - WspCut1);

                    LT.IntersectInvinit( WC1, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[0].X - PT1.X;
                    D2 = smp.Wspolrzedne[0].Y - PT1.Y;
                    dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    D3 = smp.Wspolrzedne[0].X - PT2.X;
                    D4 = smp.Wspolrzedne[0].Y - PT2.Y;
                    dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[0].X = PT1.X;
                        tmp.Wspolrzedne[0].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[0].X = PT2.X;
                        tmp.Wspolrzedne[0].Y = PT2.Y;
                    }

                    WC2 = new c2dCircle(new PointF( 0.0F, 0.0F), RR + WspCut2);

                    LT.IntersectInvinit( WC2, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[3].X - PT1.X;
                    D2 = smp.Wspolrzedne[3].Y - PT1.Y;
                    dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    D3 = smp.Wspolrzedne[3].X - PT2.X;
                    D4 = smp.Wspolrzedne[3].Y - PT2.Y;
                    dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    // Outer back corner, nearest to source corner 3.
                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[3].X = PT1.X;
                        tmp.Wspolrzedne[3].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[3].X = PT2.X;
                        tmp.Wspolrzedne[3].Y = PT2.Y;
                    }
                }
                else if( A == 0.0 || A == 360.0 )
                {
                    // At 0 or 360 degrees the front edge is treated as vertical, so the line is
                    // built directly at x = -backOffset instead of using the parallels. The y
                    // values R and RR only fix its direction, because the intersection is with the
                    // infinite line.
                    LT = new c2dLine(new PointF(-backOffset, RR), new PointF(-backOffset, R));

                    c2dCircle WC1 = new c2dCircle(new PointF( 0.0F, 0.0F), R - WspCut1);

                    LT.IntersectInvinit( WC1, ref PT1, ref PT2 );

                    double D1 = smp.Wspolrzedne[1].X - PT1.X;
                    double D2 = smp.Wspolrzedne[1].Y - PT1.Y;
                    double dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    double D3 = smp.Wspolrzedne[1].X - PT2.X;
                    double D4 = smp.Wspolrzedne[1].Y - PT2.Y;
                    double dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    // Inner front corner, nearest to source corner 1 on the vertical line.
                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[1].X = PT1.X;
                        tmp.Wspolrzedne[1].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[1].X = PT2.X;
                        tmp.Wspolrzedne[1].Y = PT2.Y;
                    }

                    c2dCircle WC2 = new c2dCircle(new PointF( 0.0F, 0.0F), RR + WspCut2);

                    LT.IntersectInvinit( WC2, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[2].X - PT1.X;
                    D2 = smp.Wspolrzedne[2].Y - PT1.Y;
                    dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    D3 = smp.Wspolrzedne[2].X - PT2.X;
                    D4 = smp.Wspolrzedne[2].Y - PT2.Y;
                    dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[2].X = PT1.X;
                        tmp.Wspolrzedne[2].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[2].X = PT2.X;
                        tmp.Wspolrzedne[2].Y = PT2.Y;
                    }

                    // Back edge from the source corners, clipped the same way as in the other
                    // branches.
                    LT = new c2dLine(new PointF((float)smp.Wspolrzedne[0].X, (float)smp.Wspolrzedne[0].Y), new PointF((float)smp.Wspolrzedne[3].X, (float)smp.Wspolrzedne[3].Y));

                    WC1 = new c2dCircle(new PointF( 0.0F, 0.0F), R - WspCut1);

                    LT.IntersectInvinit( WC1, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[0].X - PT1.X;
                    D2 = smp.Wspolrzedne[0].Y - PT1.Y;
                    dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    D3 = smp.Wspolrzedne[0].X - PT2.X;
                    D4 = smp.Wspolrzedne[0].Y - PT2.Y;
                    dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[0].X = PT1.X;
                        tmp.Wspolrzedne[0].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[0].X = PT2.X;
                        tmp.Wspolrzedne[0].Y = PT2.Y;
                    }

                    WC2 = new c2dCircle(new PointF( 0.0F, 0.0F), RR + WspCut2);

                    LT.IntersectInvinit( WC2, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[3].X - PT1.X;
                    D2 = smp.Wspolrzedne[3].Y - PT1.Y;
                    dl2 = System.Math.Sqrt(System.Math.Pow(D1, 2) + System.Math.Pow(D2, 2));

                    D3 = smp.Wspolrzedne[3].X - PT2.X;
                    D4 = smp.Wspolrzedne[3].Y - PT2.Y;
                    dl3 = System.Math.Sqrt(System.Math.Pow(D3, 2) + System.Math.Pow(D4, 2));

                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[3].X = PT1.X;
                        tmp.Wspolrzedne[3].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[3].X = PT2.X;
                        tmp.Wspolrzedne[3].Y = PT2.Y;
                    }
                }
                else if( A == 180 )
                {
                    // At 180 degrees the vertical front edge is placed at x = +backOffset,
                    // mirroring the 0/360 case, which uses -backOffset.
                    LT = new c2dLine( new PointF( backOffset, RR ), new PointF( backOffset, R ) );

                    c2dCircle WC1 = new c2dCircle( new PointF( 0.0F, 0.0F ), R - WspCut1 );

                    LT.IntersectInvinit( WC1, ref PT1, ref PT2 );

                    double D1 = smp.Wspolrzedne[ 1 ].X - PT1.X;
                    double D2 = smp.Wspolrzedne[ 1 ].Y - PT1.Y;
                    double dl2 = System.Math.Sqrt( System.Math.Pow( D1, 2 ) + System.Math.Pow( D2, 2 ) );

                    double D3 = smp.Wspolrzedne[ 1 ].X - PT2.X;
                    double D4 = smp.Wspolrzedne[ 1 ].Y - PT2.Y;
                    double dl3 = System.Math.Sqrt( System.Math.Pow( D3, 2 ) + System.Math.Pow( D4, 2 ) );

                    // Inner front corner at the half-turn, nearest to source corner 1.
                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[ 1 ].X = PT1.X;
                        tmp.Wspolrzedne[ 1 ].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[ 1 ].X = PT2.X;
                        tmp.Wspolrzedne[ 1 ].Y = PT2.Y;
                    }

                    c2dCircle WC2 = new c2dCircle( new PointF( 0.0F, 0.0F ), RR + WspCut2 );

                    LT.IntersectInvinit( WC2, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[ 2 ].X - PT1.X;
                    D2 = smp.Wspolrzedne[ 2 ].Y - PT1.Y;
                    dl2 = System.Math.Sqrt( System.Math.Pow( D1, 2 ) + System.Math.Pow( D2, 2 ) );

                    D3 = smp.Wspolrzedne[ 2 ].X - PT2.X;
                    D4 = smp.Wspolrzedne[ 2 ].Y - PT2.Y;
                    dl3 = System.Math.Sqrt( System.Math.Pow( D3, 2 ) + System.Math.Pow( D4, 2 ) );

                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[ 2 ].X = PT1.X;
                        tmp.Wspolrzedne[ 2 ].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[ 2 ].X = PT2.X;
                        tmp.Wspolrzedne[ 2 ].Y = PT2.Y;
                    }

                    // Back edge unshifted, as in every branch.
                    LT = new c2dLine( new PointF( ( float )smp.Wspolrzedne[ 0 ].X, ( float )smp.Wspolrzedne[ 0 ].Y ), new PointF( ( float )smp.Wspolrzedne[ 3 ].X, ( float )smp.Wspolrzedne[ 3 ].Y ) );

                    WC1 = new c2dCircle( new PointF( 0.0F, 0.0F ), R - WspCut1 );

                    LT.IntersectInvinit( WC1, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[ 0 ].X - PT1.X;
                    D2 = smp.Wspolrzedne[ 0 ].Y - PT1.Y;
                    dl2 = System.Math.Sqrt( System.Math.Pow( D1, 2 ) + System.Math.Pow( D2, 2 ) );

                    D3 = smp.Wspolrzedne[ 0 ].X - PT2.X;
                    D4 = smp.Wspolrzedne[ 0 ].Y - PT2.Y;
                    dl3 = System.Math.Sqrt( System.Math.Pow( D3, 2 ) + System.Math.Pow( D4, 2 ) );

                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[ 0 ].X = PT1.X;
                        tmp.Wspolrzedne[ 0 ].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[ 0 ].X = PT2.X;
                        tmp.Wspolrzedne[ 0 ].Y = PT2.Y;
                    }

                    WC2 = new c2dCircle( new PointF( 0.0F, 0.0F ), RR + WspCut2 );

                    LT.IntersectInvinit( WC2, ref PT1, ref PT2 );

                    D1 = smp.Wspolrzedne[ 3 ].X - PT1.X;
                    D2 = smp.Wspolrzedne[ 3 ].Y - PT1.Y;
                    dl2 = System.Math.Sqrt( System.Math.Pow( D1, 2 ) + System.Math.Pow( D2, 2 ) );

                    D3 = smp.Wspolrzedne[ 3 ].X - PT2.X;
                    D4 = smp.Wspolrzedne[ 3 ].Y - PT2.Y;
                    dl3 = System.Math.Sqrt( System.Math.Pow( D3, 2 ) + System.Math.Pow( D4, 2 ) );

                    // Outer back corner, nearest to source corner 3.
                    if( dl2 <= dl3 )
                    {
                        tmp.Wspolrzedne[ 3 ].X = PT1.X;
                        tmp.Wspolrzedne[ 3 ].Y = PT1.Y;
                    }
                    else
                    {
                        tmp.Wspolrzedne[ 3 ].X = PT2.X;
                        tmp.Wspolrzedne[ 3 ].Y = PT2.Y;
                    }
                }

                // An angle that matches none of the branches adds tmp without any of its corners
                // assigned here.
                listaStopni.Add(tmp);
            }

            return( listaStopni );
        }

        /// <summary>
        /// Maps the point lying WymiarNaOsiY × WspolczSkali along the y axis, after rotating by
        /// KatObrotuUklWspolrz, into page coordinates. It stores the result as dimension point
        /// NrPunktu. ID_DolnyGorny 0 writes the lower array and any other value writes the upper
        /// array. NrPunktu must be a valid index into that array.
        /// </summary>
        public void ZapiszPktWymiarowy( int ID_DolnyGorny, int NrPunktu, float KatObrotuUklWspolrz, float WymiarNaOsiY, float WspolczSkali, Rectangle pgcs, Graphics g )
        {
            // The graphics state is saved so the extra rotation below can be undone. Callers'
            // transforms are left as they were once the method returns.
            Podglad.gs = g.Save();

            // The rotation is added to whatever transform g already has, so the result depends on
            // the caller's current transform.
            g.RotateTransform( KatObrotuUklWspolrz );

            Podglad.ptTemp[ 0 ].X = 0;
            // For example, WymiarNaOsiY = 50 and WspolczSkali = 2 give the world point (0, 100)
            // before rotation.
            Podglad.ptTemp[ 0 ].Y = WymiarNaOsiY * WspolczSkali;

            // Converts the buffered point in place from world to page space, applying the full
            // current transform including the rotation just added.
            g.TransformPoints( CoordinateSpace.Page, CoordinateSpace.World, Podglad.ptTemp );

            if( ID_DolnyGorny == 0 )
                if( KierunekBiegu == enKierunekBiegu.Lewoskretne )
                {
                    // For left-turning stairs the x coordinate is mirrored across the preview
                    // width. For example, width 400 and x = 120 store 280.
                    arrPktyWym_Dolne[ NrPunktu ].X = pgcs.Width - Podglad.ptTemp[ 0 ].X;
                    arrPktyWym_Dolne[ NrPunktu ].Y = Podglad.ptTemp[ 0 ].Y;
                }
                else
                {
                    arrPktyWym_Dolne[ NrPunktu ].X = Podglad.ptTemp[ 0 ].X;
                    arrPktyWym_Dolne[ NrPunktu ].Y = Podglad.ptTemp[ 0 ].Y;
                }
            else
                if( KierunekBiegu == enKierunekBiegu.Lewoskretne )
                {
                    // Upper points use the same mirroring rule as the lower ones.
                    arrPktyWym_Gorne[ NrPunktu ].X = pgcs.Width - Podglad.ptTemp[ 0 ].X;
                    arrPktyWym_Gorne[ NrPunktu ].Y = Podglad.ptTemp[ 0 ].Y;
                }
                else
                {
                    arrPktyWym_Gorne[ NrPunktu ].X = Podglad.ptTemp[ 0 ].X;
                    arrPktyWym_Gorne[ NrPunktu ].Y = Podglad.ptTemp[ 0 ].Y;
                }

            // Restores the state saved at the start, dropping the rotation.
            g.Restore( Podglad.gs );
        }

        /// <summary>
        /// Sets defaults for a circular stair without a landing: inner radius 80, distance 40 from
        /// the inner stringer and right-hand turn. It then derives the outer radius and the angles,
        /// and rebuilds the treads. The base defaults are applied first, so Biegi and the step
        /// width are read from them.
        /// </summary>
        protected override void UstawWartDomyslne()
        {
            base.UstawWartDomyslne();

            // Handrails and stringers are set to be configured separately per side, not as one
            // symmetric pair.
            this.Porecze.JednGrubUchwytu = false;
            this.Porecze.Symetrycznie = false;

            this.Policzki.JednSzerokosc = false;
            this.Policzki.Symetrycznie = false;

            m_PromienWewn = 80.0f;
            // Outer radius equals inner radius plus flight width. For example, 80 + 100 gives 180.
            m_PromienZewn = PromienWewn + this.Biegi[ 0 ].Szerokosc;
            m_SzerStopniaWachlarzowego = Biegi[ 0 ].Stopien.Szerokosc;

            m_OdstepOdWewnPoliczka = 40.0F;

            // The tread width is treated as an arc length on the walking line at radius R +
            // offset. Dividing by that radius gives radians, and multiplying by 180/π gives
            // degrees. For example, width 60 at radius 120 gives 0.5 rad, about 28.65 degrees.
            m_KatStopnia = SzerStopniaWachlarzowego / ( PromienWewn + OdstepOdWewnPoliczka ) * ( 180 / ( float )System.Math.PI );

            this.KierunekBiegu = enKierunekBiegu.Prawoskretne;
            this.TypSchodow = enTypSchodow.O_BezSpocznika;
            this.KrawedzBazowa = enKrawedzBazowa.Wewnetrzna;
            this.BlokadaDanych = enBlokadaDanych.SzerStopnia;

            float wcSzerOstStopniaBiegu = Biegi[ 0 ].Stopien.SzerokoscPlus;
            float wcWciecieOstStopniaBiegu = Policzki.PoliczkiCollection[ 1 ].WciecieNaStopnice;

            // The last tread's angle uses SzerokoscPlus instead of the regular width, on the same
            // walking-line radius.
            float KatOstStopniaScalonychPolicz = wcSzerOstStopniaBiegu / ( PromienWewn + OdstepOdWewnPoliczka ) * ( 180.0f / ( float )System.Math.PI );

            // Total stair angle is (count - 1) regular tread angles plus the last tread's angle.
            // For example, 10 treads at 28.65 with a last tread of 30 give 9 × 28.65 + 30 =
            // 287.85.
            m_KatSchodow = ( KatStopnia * ( Biegi[ 0 ].LiczbaStopni - 1 ) ) + KatOstStopniaScalonychPolicz;

            // Runs last, after every radius and angle it may depend on has been set.
            ObliczStopnie();
        }

        /// <summary>
        /// Sets the same defaults as the parameterless overload, but takes the inner radius,
        /// stringer distance and turn direction from szablon. When the template's first flight ends
        /// at landing height, the extra tread is added into the final angle.
        /// </summary>
        protected override void UstawWartDomyslne( cSchodySzablon szablon )
        {
            base.UstawWartDomyslne( szablon );

            this.Porecze.JednGrubUchwytu = false;
            this.Porecze.Symetrycznie = false;

            this.Policzki.JednSzerokosc = false;
            this.Policzki.Symetrycznie = false;

            // Radius comes from the template; the outer radius is still derived from it plus the
            // flight width.
            m_PromienWewn = szablon.PromienWewn;
            m_PromienZewn = PromienWewn + this.Biegi[ 0 ].Szerokosc;
            m_SzerStopniaWachlarzowego = Biegi[ 0 ].Stopien.Szerokosc;

            // The template's inner-edge distance feeds the walking-line radius used for every
            // angle below.
            m_OdstepOdWewnPoliczka = szablon.OdstepOdWewnKraw;

            m_KatStopnia = SzerStopniaWachlarzowego / ( PromienWewn + OdstepOdWewnPoliczka ) * ( 180 / ( float )System.Math.PI );

            this.KierunekBiegu = szablon.Data.KierunekBiegu;
            this.TypSchodow = enTypSchodow.O_BezSpocznika;
            this.KrawedzBazowa = enKrawedzBazowa.Wewnetrzna;
            this.BlokadaDanych = enBlokadaDanych.SzerStopnia;

            float wcSzerOstStopniaBiegu = Biegi[ 0 ].Stopien.SzerokoscPlus;
            float wcWciecieOstStopniaBiegu = Policzki.PoliczkiCollection[ 1 ].WciecieNaStopnice;

            // When the template's last tread is at landing height, its width is added to the last
            // tread's width. For example, SzerokoscPlus 30 plus width 25 gives 55. Otherwise only
            // 30 is used.
            float wcDoKontrolSzerStop = ( szablon.Data.Biegi[ 0 ].OstStopienNaWysKond ? wcSzerOstStopniaBiegu + szablon.Data.Biegi[ 0 ].Stopien.Szerokosc : wcSzerOstStopniaBiegu );
            
            // Converts that combined width to degrees on the walking-line radius, as for a regular
            // tread.
            float OstStopienNaWysKond = wcDoKontrolSzerStop / ( PromienWewn + OdstepOdWewnPoliczka ) * ( 180.0f / ( float )System.Math.PI );

            // Total angle is (count - 1) regular treads plus the combined last-tread angle
            // computed above.
            m_KatSchodow = ( KatStopnia * ( Biegi[ 0 ].LiczbaStopni - 1 ) ) + OstStopienNaWysKond;

            // The treads are rebuilt only after all template values are in place.
            ObliczStopnie();
        }




        /// <summary>
        /// Restores a circular stair from serialized data after the base restores its shared state.
        /// Fields are read only when the restored type is one of the two O types; otherwise nothing
        /// here is read and no handler is attached. Keys must match those written by GetObjectData.
        /// </summary>
        public Schody_O( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
            : base(info, context)
        {
            if (this.m_TypSchodow == enTypSchodow.O_ZeSpocznikiem || this.m_TypSchodow == enTypSchodow.O_BezSpocznika)
            {
                // Enums are read back as integers and cast to their types.
                m_KierunekBiegu = (enKierunekBiegu)info.GetInt32 ("this.KierunekBiegu");
                m_KrawedzBazowa = (enKrawedzBazowa)info.GetInt32 ("this.KrawedzBazowa");
                m_BlokadaDanych = (enBlokadaDanych)info.GetInt32 ("this.BlokadaDanych");

                m_PromienWewn = info.GetSingle ("this.PromienWewn");
                // The outer radius is not stored. It is recomputed from the inner radius and the
                // first flight's width, so Biegi must already be restored by the base constructor.
                m_PromienZewn = m_PromienWewn + Biegi [0].Szerokosc;
                m_SzerStopniaWachlarzowego = info.GetSingle ("this.SzerStopniaWachlarzowego");
                // The key name differs from the field name, and GetObjectData writes the same key,
                // so both must be renamed together.
                m_OdstepOdWewnPoliczka = info.GetSingle ("this.OdlegloscOdWewnPoliczka");
                m_KatStopnia = info.GetSingle ("this.KatStopnia");
                m_KatSchodow = info.GetSingle ("this.KatSchodow");
                InfoOdlegloscOdWewnPoliczka = info.GetSingle ("this.InfoOdlegloscOdWewnPoliczka");

                PokazSciezkeBiegu = info.GetBoolean("this.PokazSciezkeBiegu");
                PokazSciezkeBiegu_Info = info.GetBoolean("this.PokazSciezkeBiegu_Info");

                KatCalkowityElemSchodow = info.GetSingle ("this.KatCalkowityElemSchodow");
                KatWystawaniaPoreczyPoliczkow_Dolny = info.GetSingle ("this.KatWystawaniaPoreczyPoliczkow_Dolny");
                KatWystawaniaPoreczyPoliczkow_Gorny = info.GetSingle ("this.KatWystawaniaPoreczyPoliczkow_Gorny");

                WylaczNumerOstatniegoStopnia = info.GetBoolean("this.WylaczNumerOstatniegoStopnia");

                // Ten dimension points per array are reset to the origin, so both arrays must have
                // at least 10 elements. They are filled again by ZapiszPktWymiarowy.
                for( int i = 0; i < 10; i++ )
                {
                    arrPktyWym_Dolne[ i ] = new PointF( 0.0F, 0.0F );
                    arrPktyWym_Gorne[ i ] = new PointF( 0.0F, 0.0F );
                }


                // The handler is attached only after every field is restored, so it never sees a
                // half-loaded object.
                this.ValueChanged += new System.EventHandler(this.OnValueChanged);
                // Calls the handler once directly, so dependent state is refreshed right after
                // loading.
                this.OnValueChanged(System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Writes the circular-stair settings after the base data. The outer radius is left out
        /// because it is derived on load.
        /// </summary>
        public override void GetObjectData( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
        {
            base.GetObjectData( info, context );

            // Enum values are written as objects and read back with GetInt32 by the constructor.
            info.AddValue("this.KierunekBiegu", this.KierunekBiegu);
            info.AddValue ("this.KrawedzBazowa", this.KrawedzBazowa);
            info.AddValue( "this.BlokadaDanych", this.BlokadaDanych );


            info.AddValue ("this.PromienWewn", PromienWewn);
            info.AddValue ("this.SzerStopniaWachlarzowego", SzerStopniaWachlarzowego);
            // Written under the same key the constructor reads for this field.
            info.AddValue ("this.OdlegloscOdWewnPoliczka", OdstepOdWewnPoliczka);
            info.AddValue ("this.KatStopnia", KatStopnia);
            info.AddValue ("this.KatSchodow", KatSchodow);
            info.AddValue("this.InfoOdlegloscOdWewnPoliczka", InfoOdlegloscOdWewnPoliczka);

            info.AddValue("this.PokazSciezkeBiegu", PokazSciezkeBiegu);
            info.AddValue("this.PokazSciezkeBiegu_Info", PokazSciezkeBiegu_Info);

            info.AddValue ("this.KatCalkowityElemSchodow", KatCalkowityElemSchodow);
            info.AddValue ("this.KatWystawaniaPoreczyPoliczkow_Dolny", KatWystawaniaPoreczyPoliczkow_Dolny);
            info.AddValue ("this.KatWystawaniaPoreczyPoliczkow_Gorny", KatWystawaniaPoreczyPoliczkow_Gorny);

            info.AddValue("this.WylaczNumerOstatniegoStopnia", WylaczNumerOstatniegoStopnia);

        }

        /// <summary>
        /// Overridden with an empty body, so a change in the number of steps causes no work in this
        /// class.
        /// </summary>
        public override void Bieg2D_OnLiczbaStopniChanged( object sender, System.EventArgs ea )
        {

        }

    }
}
