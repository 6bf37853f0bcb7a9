/*
 * Prints stair printouts into page images through a preview controller and judges the layout by
 * the ink on those images. ForPrint prepares a stair the way the print preview does, and Print
 * runs the printout's document and collects its pages. DrawingOn measures the non-white bounds of
 * a single page, and TopMargin shortens the printable height. The tests change settings on one
 * cWydruk between Print calls, so each run sees the state the previous one left. Every raised
 * margin is put back before the next measurement.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using GarbeLor;
using Xunit;

namespace StairProject.Tests
{
    // cWydruk's page layout, printed through each printout's own PrintDocument into a
    // PreviewPrintController (pages come back as images, nothing reaches the printer).
    [Collection("Model and drawing")]
    public class PrintLayoutTests
    {
        // As the print preview opens for the active stair: frmMain switches it to print mode,
        // the dialog picks the printout, builds the element lists and ticks every element.
        private static Schody2D ForPrint(enTypSchodow typ, enTypWydruku wydruk)
        {
            Schody2D s = Stairs.New(typ);
            s.TrybRysowania = enTrybRysowania.Print;
            // The printout is chosen by its type, not its position; if no printout of that type
            // exists, FindIndex gives -1 and Current then fails on the index.
            s.UstawieniaWydruku.SelIndex = s.UstawieniaWydruku.Wydruki.FindIndex(w => w.TypWydruku == wydruk);
            s.AktualizujListeStopni();
            s.AktualizujListePoliczkow();
            // Copying the full element lists into the _Print lists ticks every tread and stringer,
            // and the element tests count these lists against the pages printed.
            s.ListaStopni_Ext_Print.AddRange(s.ListaStopni_Ext);
            s.ListaPoliczkow_Ext_Print.AddRange(s.ListaPoliczkow_Ext);
            return s;
        }

        private static cWydruk Current(Schody2D s) => s.UstawieniaWydruku.Wydruki[s.UstawieniaWydruku.SelIndex];

        /// <summary>
        /// Returns the page images in print order, one per page the document produced.
        /// </summary>
        private static Bitmap[] Print(cWydruk w)
        {
            var pc = new PreviewPrintController();
            // A new controller on every call keeps each run's pages apart from earlier runs on the
            // same document.
            w.Document.PrintController = pc;
            w.Document.Print();
            return pc.GetPreviewPageInfo().Select(p => (Bitmap)p.Image).ToArray();
        }

        /// <summary>
        /// Demands exactly one page and returns the smallest rectangle around its non-white pixels,
        /// or Rectangle.Empty for a blank page.
        /// </summary>
        private static Rectangle DrawingOn(cWydruk w)
        {
            Bitmap[] pages = Print(w);
            Assert.Single(pages);
            return Stairs.Bounds(pages[0], Color.White);
        }

        /// <summary>
        /// Replaces only the top margin and keeps the other three, so raising it by 300 takes three
        /// inches off the printable height.
        /// </summary>
        private static void TopMargin(cWydruk w, int top)
        {
            Margins m = w.Document.DefaultPageSettings.Margins;
            w.Document.DefaultPageSettings.Margins = new Margins(m.Left, m.Right, top, m.Bottom);
        }

        /// <summary>
        /// Comparing the widths at two scales cancels any part of the drawing that does not scale;
        /// k = 39.37008 * (0.05 - 0.02) ≈ 1.181, so a plan 100 cm wide should lose about 118 pixels
        /// from 1:20 to 1:50, with each image pixel taken as one page unit.
        /// </summary>
        [Fact]
        public void FixedScaleDrawsThePlanAtOneToSkalaWhileFitToPageFollowsThePageOnly()
        {
            Schody2D s = ForPrint(enTypSchodow.I_BezSpocznika, enTypWydruku.Rzut);
            cWydruk w = Current(s);
            w.RysujRamke = w.RysujTabliczke = w.RysujSchodyInfo = false;
            SizeF plan = s.GetDrawingSize_Rzut()[0];                  // cm
            int top = w.Document.DefaultPageSettings.Margins.Top;

            w.TrybSkali = enTrybSkaliWydruku.Skala;
            w.Skala = 20;
            Rectangle at20 = DrawingOn(w);
            w.Skala = 50;
            Rectangle at50 = DrawingOn(w);
            // page units are 1/100 inch: 1 cm at 1:Skala is 39.37 / Skala of them
            float k = 39.37008f * (1 / 20f - 1 / 50f);
            // The width may miss by 3 pixels either way; the height is allowed 3% of the expected
            // loss.
            Assert.InRange(at20.Width - at50.Width, plan.Width * k - 3, plan.Width * k + 3);
            Assert.InRange(at20.Height - at50.Height, plan.Height * k * 0.97, plan.Height * k * 1.03);
            // A page three inches shorter must not change a fixed-scale drawing at all.
            TopMargin(w, top + 300);
            Assert.Equal(at50.Size, DrawingOn(w).Size);           // a fixed scale ignores the page
            // The margin is restored so that the fit-to-page measurements start from the full
            // page.
            TopMargin(w, top);

            w.TrybSkali = enTrybSkaliWydruku.DopasujDoStrony;
            Rectangle fit = DrawingOn(w);
            w.Skala = 10;
            Assert.Equal(fit, DrawingOn(w));                       // fitting ignores Skala
            // The image rectangle is tested against the page bounds in 1/100 inch, again treating
            // one pixel as one page unit.
            Assert.True(w.Document.DefaultPageSettings.Bounds.Contains(fit), "fitted plan " + fit + " off the page");
            TopMargin(w, top + 300);
            Rectangle fitSmaller = DrawingOn(w);
            TopMargin(w, top);
            // the tall plan is fitted to the height: it loses about what the page loses
            Assert.InRange(fit.Height - fitSmaller.Height, 291, 309);
        }

        /// <summary>
        /// Each row gives the printout, the element count the L winder stair lists, the drawings
        /// per page and the pages expected; the pages are the count divided by the drawings per
        /// page, rounded up, e.g. 6 drawings at 4 to a page make 2 pages.
        /// </summary>
        [Theory]
        [InlineData(enTypWydruku.Stopnie, 6, 1, 6)]
        [InlineData(enTypWydruku.Stopnie, 6, 4, 2)]
        [InlineData(enTypWydruku.Stopnie, 6, 6, 1)]
        [InlineData(enTypWydruku.Podstopnie, 4, 1, 4)]
        [InlineData(enTypWydruku.Podstopnie, 4, 3, 2)]
        [InlineData(enTypWydruku.Policzki, 6, 1, 6)]
        [InlineData(enTypWydruku.Policzki, 6, 4, 2)]
        public void ElementsArePrintedSoManyToAPage(enTypWydruku wydruk, int elements, int perPage, int pages)
        {
            Schody2D s = ForPrint(enTypSchodow.L_Zabiegowe, wydruk);
            cWydruk w = Current(s);
            w.RysujRamke = w.RysujTabliczke = w.RysujSchodyInfo = false;
            w.LiczbaRysunkowNaStrone = perPage;
            // Risers are counted from ListaPodstopni_Ext, because ForPrint fills no print list for
            // them.
            int listed = wydruk == enTypWydruku.Stopnie ? s.ListaStopni_Ext_Print.Count
                : wydruk == enTypWydruku.Podstopnie ? s.ListaPodstopni_Ext.Count : s.ListaPoliczkow_Ext_Print.Count;
            Assert.Equal(elements, listed);

            Bitmap[] printed = Print(w);

            Assert.Equal(pages, printed.Length);
            // Printing writes the page number and total into Strona, so after the run it reads the
            // last page out of the total, e.g. "2/2".
            Assert.Equal(pages + "/" + pages, s.myStairProject.ProjektInfo.Strona);
            // Every page needs more than 500 non-white pixels.
            Assert.All(printed, p => Assert.True(Stairs.Lit(p, Color.White) > 500, "an empty page"));
        }

        [Fact]
        public void EveryCellOfAPageOfSeveralDrawingsIsDrawn()
        {
            Schody2D s = ForPrint(enTypSchodow.C_ZabiegZabieg, enTypWydruku.Stopnie);
            cWydruk w = Current(s);
            w.RysujRamke = w.RysujTabliczke = w.RysujSchodyInfo = false;
            w.LiczbaRysunkowNaStrone = 4;
            // Only the first page is examined, split into four bands of equal height.
            Bitmap page = Print(w)[0];
            // a portrait page stacks its four cells one below another
            for (int i = 0; i < 4; i++)
                using (Bitmap cell = page.Clone(new Rectangle(0, i * page.Height / 4, page.Width, page.Height / 4), page.PixelFormat))
                    Assert.True(Stairs.Lit(cell, Color.White) > 150, "cell " + (i + 1) + " is empty");

            // all ten treads to a page, then five of them printed: the page is laid out for the
            // five, in two columns
            s = ForPrint(enTypSchodow.C_ZabiegZabieg, enTypWydruku.Stopnie);
            w = Current(s);
            w.RysujRamke = w.RysujTabliczke = w.RysujSchodyInfo = false;
            w.LiczbaRysunkowNaStrone = s.ListaStopni_Ext_Print.Count;
            // Keeps the first five treads; the page count is still set for the full list.
            s.ListaStopni_Ext_Print.RemoveRange(5, s.ListaStopni_Ext_Print.Count - 5);
            page = Print(w).Single();
            // The right half of the page must carry a drawing, which only happens if the five are
            // laid out in two columns.
            using (Bitmap right = page.Clone(new Rectangle(page.Width / 2, 0, page.Width / 2, page.Height), page.PixelFormat))
                Assert.True(Stairs.Lit(right, Color.White) > 150, "the right column is empty");
        }

        // A right-turning L draws its outer stringers mirrored, a left-turning one its inner ones:
        // each stringer's page has about as much ink either way.
        [Fact]
        public void MirroredStringersArePrintedWhole()
        {
            // Collects the ink count of every stringer page, first for a right-turning stair and
            // then for a left-turning one.
            int[][] ink = new[] { enKierunekBiegu.Prawoskretne, enKierunekBiegu.Lewoskretne }.Select(k =>
            {
                Schody2D s = ForPrint(enTypSchodow.L_Zabiegowe, enTypWydruku.Policzki);
                s.KierunekBiegu = k;
                return Print(Current(s)).Select(p => Stairs.Lit(p, Color.White)).ToArray();
            }).ToArray();

            // Both directions must give the same number of pages, and each page must come within
            // 5% of the left-turning page's ink.
            Assert.Equal(ink[0].Length, ink[1].Length);
            for (int i = 0; i < ink[0].Length; i++)
                Assert.True(Math.Abs(ink[0][i] - ink[1][i]) < ink[1][i] * 0.05, "page " + (i + 1) + ": " + ink[0][i] + " against " + ink[1][i]);
        }

        [Fact]
        public void SummaryListRunsOverAsManyPagesAsItsRowsNeed()
        {
            Schody2D s = ForPrint(enTypSchodow.C_ZabiegZabieg, enTypWydruku.Zestawienia);
            cWydruk w = Current(s);
            int top = w.Document.DefaultPageSettings.Margins.Top;

            // The summary is printed once on the full page and once with the top margin six inches
            // lower.
            int full = Print(w).Length;
            TopMargin(w, top + 600);
            Bitmap[] shorter = Print(w);

            Assert.True(full >= 1);
            // A shorter page holds fewer rows, so the list must spill onto more pages.
            Assert.True(shorter.Length > full, shorter.Length + " pages on a shorter page, " + full + " on a full one");
            Assert.Equal(shorter.Length + "/" + shorter.Length, s.myStairProject.ProjektInfo.Strona);
            Assert.All(shorter, p => Assert.True(Stairs.Lit(p, Color.White) > 500, "an empty page"));
        }

        [Fact]
        public void PrintingLeavesThePreviewAsItWasAndEachRunStartsAtPageOne()
        {
            // The preview is rendered with a non-default zoom and pan before printing, so that any
            // print setting left behind would show up afterwards.
            Schody2D s = Stairs.New(enTypSchodow.L_ZeSpocznikiem);
            s.ZoomFactor = 1.5f;
            s.PanOrigin = new PointF(12, 34);
            int[] before;
            using (Bitmap b = Stairs.Render(s)) before = Stairs.Argb(b);

            s.TrybRysowania = enTrybRysowania.Print;
            // Here the printout is picked by position, not by type, and only the treads are
            // ticked.
            s.UstawieniaWydruku.SelIndex = 1;
            s.AktualizujListeStopni();
            s.ListaStopni_Ext_Print.AddRange(s.ListaStopni_Ext);
            Bitmap[] first = Print(Current(s));
            Bitmap[] second = Print(Current(s));
            s.TrybRysowania = enTrybRysowania.Preview;

            // One page per ticked tread is expected.
            Assert.Equal(s.ListaStopni_Ext_Print.Count, first.Length);
            Assert.Equal(first.Length, second.Length);
            // The second run must match the first pixel for pixel, which holds only if its page
            // count starts again from one.
            Assert.Equal(Stairs.Argb(first[0]), Stairs.Argb(second[0]));
            Assert.Equal(1.5f, s.ZoomFactor);
            Assert.Equal(new PointF(12, 34), s.PanOrigin);
            // Printing must leave the preview background black.
            Assert.Equal(Color.Black, s.Podglad.KolorUzytk.Tlo);
            // The plan view is selected, and its render must equal the one taken before printing.
            s.TypPodgladu = enTypPodgladu.Rzut;
            using (Bitmap b = Stairs.Render(s)) Assert.Equal(before, Stairs.Argb(b));
        }
    }
}
