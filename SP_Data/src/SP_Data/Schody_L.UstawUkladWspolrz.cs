/*
 * Resets the Graphics to an untransformed origin, then shifts it by the pan offset (plus the
 * toolbar height outside print mode), saving both states for later restores.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;

namespace SP_Data {
    public partial class Schody_L : GarbeLor.Schody2D, ISerializable {
		protected void UstawUkladWspolrz(Rectangle c, Graphics g) {
			
			g.ResetTransform();

			if (this.gsOrigin == null || this.gsGraphics != g || this.gsRect != c) {
				this.gsOrigin = g.Save();
			}
			g.Restore(this.gsOrigin);
			// Restore discards the saved state, so it is saved again to keep a valid token for the
			// next call.
			this.gsOrigin = g.Save();
			this.gsGraphics = g;
			this.gsRect = c;

			if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print) {
				//przesuwamy
				g.TranslateTransform(this.PanOrigin.X, this.PanOrigin.Y);
			} else {
				//przesuwamy 
				g.TranslateTransform(this.PanOrigin.X, this.PanOrigin.Y + this.PreviewFormToolbarHeight);
			} // if(this.TrybRysowania == enTrybRysowania.Print)

			this.gsPanOrigin = g.Save();
		}
	}
}
