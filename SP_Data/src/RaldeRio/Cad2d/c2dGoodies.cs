using System;
using System.Drawing;

namespace RaldeRio.Cad2d
{
	/// <summary>
	/// Summary description for CadGoodies.
	/// 
	/// Some extra helping things
	/// </summary>
	public class c2dGoodies
	{
		// helper static funcitons
		// calculation of angle between a point and the X-axis
		
		public static float GetAngle_PointToXaxis(PointF pt)
		{
			float angle;
			
			// On the Y axis atan would divide by zero, so 90 or 270 is returned directly; the
			// origin itself gives 0.
			if (pt.X == 0)
			{
				// avoid division by zero
				if (pt.Y > 0)
					return 90;
				else if (pt.Y < 0)
					return 270;

				return 0;
			}
			else
			{
				// universal arctg
				angle = (float)Math.Atan((pt.Y / pt.X)) * 57.29578f;

				// normate
				if (angle > 0)
				{
					// I. & III. quadrant
					if (pt.X > 0)
						return angle;
					else
						return 180 + angle;
				}
				else if (angle  < 0)
				{
					// A negative atan means quadrant II or IV: (1,-1) gives -45 + 360 = 315, and
					// (-1,1) gives 180 - 45 = 135.
					if (pt.X >= 0)
						return 360 + angle;
					else
						return 180 + angle ;
				}
				else
				{
					// A zero angle off the Y axis lies on the X axis: 0 for positive X, 180 for
					// negative.
					if (pt.X > 0)
						return 0;
					else
						return 180;
				}
			}
		}

		/// <summary>
		/// calculates the angle between a given line and the X-axis
		/// </summary>
		/// <param name="line">Figure which follows the rules of the c2dLine</param>
		/// <returns></returns>
		public static float GetAngle_LineToXaxis(c2dLine line)
		{
			// Axis-parallel lines are answered directly; the direction from start to end decides
			// 90 or 270 and 0 or 180.
			if (line.StartPt.X - line.EndPt.X == 0)
			{
				// parralel to Y-axis
				if (line.EndPt.Y > line.StartPt.Y)
					return 90;
				else
					return 270;
			}
			else if (line.StartPt.Y - line.EndPt.Y == 0)
			{
				// parralel to X-axis
				if (line.EndPt.X > line.StartPt.X)
					return 0;
				else
					return 180;
			}
			else
			{
				//"normal" angle calculation
				float moveX = -line.StartPt.X;
				float moveY = -line.StartPt.Y;

				// The end point is taken relative to the start, as if the start lay at the
				// origin; the line passed in is left as it is.
				PointF movedEnd = new PointF(line.EndPt.X + moveX, line.EndPt.Y + moveY);

				return GetAngle_PointToXaxis(movedEnd);
			}
		}


		/// <summary>
		/// calculates the middle point between pt1 and pt2
		/// </summary>
		/// <param name="pt1">first pint</param>
		/// <param name="pt2">second point</param>
		/// <returns></returns>
		public static PointF GetMiddlePt(PointF pt1, PointF pt2)
		{
			// Half the difference added to the first point; e.g. (2,4) and (6,8) give (4,6).
			return new PointF((pt2.X - pt1.X) / 2 + pt1.X, (pt2.Y - pt1.Y) / 2 + pt1.Y);
		}

	}
}
