/*
 * Tests the 2D preview on two levels: the zoom and pan arithmetic of Podglad2D through the small
 * subclass View on a 400 x 200 form, and frmStairPreview as a shown form through the subclass
 * Preview, which fires mouse events and takes bitmaps. Lime paints a stair's own lines lime, so
 * StairBounds can find the stair's pixels below the toolbar. The window-zoom check feeds the same
 * selection to a View bound to the real form and compares where View maps the stair with where the
 * form drew it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using RaldeRio.SP_Presentation;
using SP_Presentation;
using Xunit;

namespace StairProject.Tests
{
    /// <summary>
    /// Tests sharing an xUnit collection do not run in parallel with one another.
    /// </summary>
    [Collection("Model and drawing")]
    public class PreviewTests
    {
        // Podglad2D's zoom and pan arithmetic, on a 400 x 200 view.
        private class View : Podglad2D
        {
            /// <summary>
            /// PreviewForm gives the view its size and BBoxSize the drawing's extent in world
            /// units.
            /// </summary>
            public View(float boxW, float boxH)
            {
                PreviewForm = new Form { Size = new Size(400, 200) };
                BBoxSize = new SizeF(boxW, boxH);
            }
            public float W => PreviewForm.Width;
            public float H => PreviewForm.Height;
            /// <summary>
            /// Screen and World are inverses of screen = NullPt + world * s; for example, with s =
            /// 2 and NullPt (50, 40), world (25, 10) maps to screen (100, 60).
            /// </summary>
            public PointF Screen(PointF world) => new PointF(NullPt.X + world.X * s, NullPt.Y + world.Y * s);
            public PointF World(PointF screen) => new PointF((screen.X - NullPt.X) / s, (screen.Y - NullPt.Y) / s);
            public void All() => CalculateZoomAll();
            public void In() => CalculateZoomIn();
            public void Out() => CalculateZoomOut();
            public void Window() => CalculateZoomWindow();
            public void Drag() => CalculatePan();
        }

        [Theory]
        [InlineData(10f, 10f)]      // squarer than the view: padded left and right
        [InlineData(100f, 10f)]     // flatter than the view: padded above and below
        public void ZoomAllPadsTheBoxToTheViewsShapeFitsItsHeightAndCentresIt(float boxW, float boxH)
        {
            var v = new View(boxW, boxH);
            v.All();

            // For 10 x 10 on the 400 x 200 view (H / W = 0.5), the width is padded to 20, so r =
            // 20 x 10, s = (200 - 20) / 10 = 18, NullPt = (10 + 5 * 18, 10) = (100, 10); for 100 x
            // 10, the height is padded to 50, s = 3.6, NullPt = (10, 10 + 20 * 3.6) = (10, 82).
            SizeF r = v.RatioBBoxSize;
            Assert.Equal(v.H / v.W, r.Height / r.Width, 4);
            Assert.True(r.Width >= boxW && r.Height >= boxH);
            // Only one side is padded; the other keeps the box's own size.
            Assert.True(r.Width == boxW || r.Height == boxH);
            Assert.Equal(v.H - 20, r.Height * v.s, 3);                    // the 10 px margin above and below
            Assert.Equal(10 + (r.Width - boxW) / 2 * v.s, v.NullPt.X, 3);
            Assert.Equal(10 + (r.Height - boxH) / 2 * v.s, v.NullPt.Y, 3);

            PointF origin = v.NullPt;
            // A reference point shifts the origin by RefPt times the scale, here by 2 * s and 3 *
            // s.
            v.RefPt = new PointF(2, 3);
            v.All();
            Assert.Equal(origin.X + 2 * v.s, v.NullPt.X, 3);
            Assert.Equal(origin.Y + 3 * v.s, v.NullPt.Y, 3);
        }

        [Theory]
        [InlineData(50f, 50f)]
        [InlineData(300f, 50f)]
        [InlineData(50f, 150f)]
        [InlineData(300f, 150f)]
        public void ZoomInMovesTheOriginAwayFromTheViewCentreAndZoomOutBackTowardIt(float x, float y)
        {
            var v = new View(10, 10);
            v.All();
            float s = v.s;
            SizeF step = new SizeF(v.RatioBBoxSize.Width * v.ScaleStep, v.RatioBBoxSize.Height * v.ScaleStep);
            // The four points lie one in each quadrant around the view's centre (200, 100), so sx
            // and sy are each -1 or +1 and set the direction of the shift.
            float sx = Math.Sign(x - v.W / 2), sy = Math.Sign(y - v.H / 2);

            v.NullPt = new PointF(x, y);
            v.In();
            Assert.Equal(s * 1.1f, v.s, 4);
            Assert.Equal(x + sx * step.Width, v.NullPt.X, 3);
            Assert.Equal(y + sy * step.Height, v.NullPt.Y, 3);

            v.NullPt = new PointF(x, y);
            v.Out();
            // Zooming in and then out does not return to the start: 1.1 * 0.9 leaves 0.99 of the
            // earlier scale.
            Assert.Equal(s * 1.1f * 0.9f, v.s, 4);
            Assert.Equal(x - sx * step.Width, v.NullPt.X, 3);
            Assert.Equal(y - sy * step.Height, v.NullPt.Y, 3);
        }

        [Fact]
        public void ZoomWindowFillsTheViewFromTheSelectionCornerAndPanFollowsTheMouse()
        {
            // The selection runs from (140, 140) back to (100, 60), 40 wide and 80 tall; being
            // taller than the view's shape, its height fills the view, and the reversed corners
            // show that the smaller coordinates are used.
            var v = new View(10, 10) { s = 2, NullPt = new PointF(50, 40) };
            // a selection taller than the view's shape: its height fills the view
            v.StartPt = new PointF(140, 140);
            v.EndPt = new PointF(100, 60);
            // With s = 2 and NullPt (50, 40), these screen points are world (25, 10) and (25, 50).
            PointF corner = v.World(new PointF(100, 60)), bottom = v.World(new PointF(100, 140));
            v.Window();
            Assert.Equal(0f, v.Screen(corner).X, 3);
            Assert.Equal(0f, v.Screen(corner).Y, 3);
            Assert.Equal(v.H, v.Screen(bottom).Y, 3);

            v.Zoom = Podglad2D.enZoomType.ZoomAll;
            // Turning Pan on moves Zoom from ZoomAll to ZoomFree.
            v.Pan = true;
            Assert.Equal(Podglad2D.enZoomType.ZoomFree, v.Zoom);
            float s = v.s;
            PointF grabbed = v.World(new PointF(10, 10));
            v.StartPt = new PointF(10, 10);
            // Panning keeps the scale and moves the grabbed world point with the mouse, from (10,
            // 10) to (40, -5).
            v.EndPt = new PointF(40, -5);
            v.Drag();
            Assert.Equal(s, v.s);
            Assert.Equal(40f, v.Screen(grabbed).X, 3);
            Assert.Equal(-5f, v.Screen(grabbed).Y, 3);
        }

        // frmStairPreview as frmMain opens it for a new stair; the stair's own lines in lime.
        private class Preview : frmStairPreview
        {
            /// <summary>
            /// Show and DoEvents let the form lay out and paint before any snapshot.
            /// </summary>
            public Preview(Schody2D data) : base(data)
            {
                Text = data.Name;
                Show();
                Application.DoEvents();
            }
            /// <summary>
            /// First throws when no toolbar item has the name.
            /// </summary>
            public ToolStripItem Button(string name) => tsPodglad.Items.Cast<ToolStripItem>().First(i => i.Name == name);
            /// <summary>
            /// No mouse-up follows, so any movement the tests see comes from the move alone.
            /// </summary>
            public void DragBy(int dx, int dy)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 100 + dx, 100 + dy, 0));
            }
            /// <summary>
            /// Down at the top-left and up at the bottom-right, as a dragged rubber band.
            /// </summary>
            public void Select(Rectangle r)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, r.Left, r.Top, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, r.Right, r.Bottom, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, r.Right, r.Bottom, 0));
            }
            public Bitmap Snapshot()
            {
                var b = new Bitmap(ClientSize.Width, ClientSize.Height);
                DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
                return b;
            }
            public Rectangle StairBounds()
            {
                using (Bitmap b = Snapshot())
                {
                    int[] a = Stairs.Argb(b);
                    // Only lime pixels in rows below the toolbar's bottom count, so lime in the
                    // toolbar is ignored.
                    var lit = Enumerable.Range(0, a.Length).Where(i => a[i] == Color.Lime.ToArgb() && i / b.Width > tsPodglad.Bottom).ToArray();
                    // Right and bottom get +1 to make the rectangle exclusive; Min throws when no
                    // lime pixel is drawn.
                    return Rectangle.FromLTRB(lit.Min(i => i % b.Width), lit.Min(i => i / b.Width), lit.Max(i => i % b.Width) + 1, lit.Max(i => i / b.Width) + 1);
                }
            }
        }

        /// <summary>
        /// Returns the same stair so that calls can wrap Stairs.New.
        /// </summary>
        private static Schody2D Lime(Schody2D s)
        {
            cKoloryPodgladu k = s.Podglad.KolorUzytk;
            k.Stopnie = k.Spocznik = k.Zabieg = k.Policzki = Color.Lime;
            return s;
        }

        [Fact]
        public void ViewButtonsSwitchTheDrawnViewAndStartItWhole()
        {
            Schody2D s = Lime(Stairs.New(enTypSchodow.L_Zabiegowe));
            using (var f = new Preview(s))
            {
                ToolStripButton[] views = { f.tsBtnRzut, f.tsBtnStopnie, f.tsBtnPodstopnie, f.tsBtnPoliczki };
                enTypPodgladu[] types = { enTypPodgladu.Rzut, enTypPodgladu.Stopnie, enTypPodgladu.Podstopnie, enTypPodgladu.Policzki };
                // Going from last to first makes every click change the view; the ZoomIn before
                // each click shows that switching the view resets ZoomFactor to 1.
                for (int i = views.Length - 1; i >= 0; i--)
                {
                    f.Button("tsBtnZoomIn").PerformClick();
                    f.tsBtnRzut_Click(views[i], EventArgs.Empty);
                    Application.DoEvents();
                    Assert.Equal(types[i], s.TypPodgladu);
                    // Only the clicked view button is checked.
                    Assert.Equal(views.Select(b => b == views[i]), views.Select(b => b.Checked));
                    Assert.Equal(types[i] == enTypPodgladu.Policzki, f.tsBtnOptView.Available);
                    Assert.Equal(types[i] != enTypPodgladu.Rzut, f.tsCboDrawings.Available);
                    Assert.Equal(1f, s.ZoomFactor);
                }

                // The loop ends on the plan view, so this snapshot holds the plan.
                int[] plan;
                using (Bitmap b = f.Snapshot()) plan = Stairs.Argb(b);
                f.tsBtnRzut_Click(f.tsBtnPoliczki, EventArgs.Empty);
                int[] standard;
                using (Bitmap b = f.Snapshot()) standard = Stairs.Argb(b);
                f.tsBtnOptView.PerformClick();
                Assert.True(s.PoliczekAdvView);
                Assert.False(f.tsBtnStdView.Checked);
                using (Bitmap b = f.Snapshot())
                {
                    Assert.NotEqual(standard, Stairs.Argb(b));
                    // The plan and the standard stringer view must differ, and the stringer's
                    // optimised view must differ from its standard one.
                    Assert.NotEqual(plan, standard);
                }
                f.tsBtnStdView.PerformClick();
                Assert.False(s.PoliczekAdvView);
                f.Close();
            }
        }

        [Theory]
        [InlineData(enTypPodgladu.Stopnie)]
        [InlineData(enTypPodgladu.Podstopnie)]
        [InlineData(enTypPodgladu.Policzki)]
        public void ElementViewListsItsElementsInThePickerAndDrawsThePickedOne(enTypPodgladu typ)
        {
            // the elements the stair has, listed as the print preview lists them
            Schody2D twin = Stairs.New(enTypSchodow.L_Zabiegowe);
            // A second stair built the same way gives the picker's expected entries without
            // touching the form's stair.
            twin.TypPodgladu = typ;
            twin.AktualizujListeStopni();
            twin.AktualizujListePoliczkow();
            var expected = typ == enTypPodgladu.Stopnie ? twin.ListaStopni_Disp : typ == enTypPodgladu.Podstopnie ? twin.ListaPodstopni_Disp : twin.ListaPoliczkow_Disp;

            Schody2D s = Stairs.New(enTypSchodow.L_Zabiegowe);
            using (var f = new Preview(s))
            {
                ToolStripButton button = typ == enTypPodgladu.Stopnie ? f.tsBtnStopnie : typ == enTypPodgladu.Podstopnie ? f.tsBtnPodstopnie : f.tsBtnPoliczki;
                f.tsBtnRzut_Click(button, EventArgs.Empty);
                Application.DoEvents();

                Assert.Equal(expected, f.tsCboDrawings.Items.Cast<object>().Select(o => o.ToString()));
                int[] first;
                using (Bitmap b = f.Snapshot()) first = Stairs.Argb(b);
                // Picking index 2 needs at least three elements; it must set the matching
                // selection index and change the drawing.
                f.tsCboDrawings.SelectedIndex = 2;
                Application.DoEvents();
                int picked = typ == enTypPodgladu.Stopnie ? s.SelIndexStopnia : typ == enTypPodgladu.Podstopnie ? s.SelIndexPodstopnia : s.SelIndexPoliczka;
                Assert.Equal(2, picked);
                using (Bitmap b = f.Snapshot()) Assert.NotEqual(first, Stairs.Argb(b));
                f.Close();
            }
        }

        [Fact]
        public void MirroredStringerIsDrawnInBothViewsAsItsTwin()
        {
            // a right-turning stair draws its outer stringers mirrored, a left-turning one its inner
            // ones; the paint comes with a clip
            int[][] ink = new[] { enKierunekBiegu.Prawoskretne, enKierunekBiegu.Lewoskretne }.Select(k =>
            {
                Schody2D s = Lime(Stairs.New(enTypSchodow.L_Zabiegowe));
                s.KierunekBiegu = k;
                using (var f = new Preview(s) { ClientSize = new Size(800, 600) })
                {
                    f.tsBtnRzut_Click(f.tsBtnPoliczki, EventArgs.Empty);
                    // Index 2 is an outer stringer, which the entry's text confirms.
                    f.tsCboDrawings.SelectedIndex = 2;
                    Assert.Contains("Zewnętrzny", f.tsCboDrawings.Text);
                    int[] views = new[] { f.tsBtnStdView, f.tsBtnOptView }.Select(view =>
                    {
                        view.PerformClick();
                        using (Bitmap b = f.Snapshot()) return Stairs.Argb(b).Count(p => p == Color.Lime.ToArgb());
                    }).ToArray();
                    f.Close();
                    return views;
                }
            }).ToArray();

            // Right- and left-turning stairs draw the same stringer, one as the mirror of the
            // other, so their lime counts stay within 5% in each view.
            Assert.InRange(ink[0][0], ink[1][0] * 0.95, ink[1][0] * 1.05);      // standard view
            Assert.InRange(ink[0][1], ink[1][1] * 0.95, ink[1][1] * 1.05);      // optimised view
        }

        [Fact]
        public void ZoomButtonsScaleTheDrawingAndPanDragsIt()
        {
            Schody2D s = Lime(Stairs.New(enTypSchodow.L_ZeSpocznikiem));
            using (var f = new Preview(s))
            {
                Rectangle whole = f.StairBounds();
                f.Button("tsBtnZoomIn").PerformClick();
                Rectangle bigger = f.StairBounds();
                // Zoom in multiplies the factor by 1.1, and the stair's bounds grow by about the
                // same, within 2 px.
                Assert.Equal(1.1f, s.ZoomFactor, 4);
                Assert.InRange(bigger.Width, whole.Width * 1.1 - 2, whole.Width * 1.1 + 2);
                Assert.InRange(bigger.Height, whole.Height * 1.1 - 2, whole.Height * 1.1 + 2);

                f.Button("tsBtnPan").PerformClick();
                Assert.Equal(Cursors.Hand, f.Cursor);
                // A pan drag of (30, -20) moves the bounds by exactly that and keeps their size.
                f.DragBy(30, -20);
                Rectangle moved = f.StairBounds();
                Assert.Equal(new Point(bigger.X + 30, bigger.Y - 20), moved.Location);
                Assert.Equal(bigger.Size, moved.Size);

                f.Button("tsBtnZoomOut").PerformClick();
                Assert.Equal(1.1f * 0.9f, s.ZoomFactor, 4);

                // a window dragged round the stair: the drawing moves as Podglad2D maps it
                Rectangle small = f.StairBounds(), sel = Rectangle.Inflate(small, 40, 40);
                // After Window, the View's scale is the factor the form's zoom must gain, and its
                // Screen maps the form's current pixels to where the zoomed stair should land.
                var window = new View(1, 1) { PreviewForm = f, StartPt = sel.Location, EndPt = new PointF(sel.Right, sel.Bottom) };
                window.Window();
                f.Button("tsBtnZoomWindow").PerformClick();
                f.Select(sel);
                PointF a = window.Screen(small.Location), b = window.Screen(new PointF(small.Right, small.Bottom));
                Rectangle zoomed = f.StairBounds();
                Assert.Equal(1.1f * 0.9f * window.s, s.ZoomFactor, 4);
                Assert.InRange(zoomed.Left, a.X - 3, a.X + 3);
                Assert.InRange(zoomed.Top, a.Y - 3, a.Y + 3);
                Assert.InRange(zoomed.Right, b.X - 3, b.X + 3);
                Assert.InRange(zoomed.Bottom, b.Y - 3, b.Y + 3);
                f.Button("tsBtnZoomAll").PerformClick();
                // Zoom all returns exactly to the first bounds, whatever zooms and pans came
                // before.
                Assert.Equal(whole, f.StairBounds());
                f.Close();
            }
        }
    }
}
