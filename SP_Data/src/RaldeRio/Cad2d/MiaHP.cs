/*
 * Declares two enumerations: object kinds, with Empty as the zero default, and nine text alignment
 * positions.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

namespace RaldeRio.Cad2d
{
	public enum c2dObjectType{Empty, c2dLine, c2dArc, c2dText, c2dSolid, c2dCircle}
	public enum c2dTextAlignment{BottomLeft, BottomCenter, BottomRight, CenterLeft, CenterCenter, CenterRight, TopLeft, TopCenter, TopRight}

}
