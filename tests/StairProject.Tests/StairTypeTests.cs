/*
 * Shared helpers and per-variant tests for the stair model and its 2D drawing. Stairs builds a
 * stair the way the main form adds one, renders its preview into a bitmap, and reads the pixels
 * back as ARGB integers to count ink or find bounds; the print tests reuse these helpers.
 * StairTypeTests runs each offered variant through step calculation, the tread and riser lists,
 * the preview of every element, and mirroring between turning directions. It also checks dimension
 * and label placement and creation from a template. Several tests swap the preview colours for
 * pure lime or red, so that one kind of line can be picked out by exact colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using GarbeLor;
using SP_Data;
using Xunit;

namespace StairProject.Tests
{
    // The model keeps shared state (static events, Validator.IsValidating, static pens, the
    // calculator singleton), so these tests never run beside each other.
    [CollectionDefinition("Model and drawing", DisableParallelization = true)]
    public class ModelAndDrawingCollection { }

    /// <summary>
    /// Static helpers shared by both test classes; none of them keeps state between calls.
    /// </summary>
    internal static class Stairs
    {
        // The variants the construction panels offer (U with winders and O with a landing are
        // not offered, and the plan code draws nothing for them).
        public static IEnumerable<object[]> Variants => new[] {
            enTypSchodow.I_BezSpocznika, enTypSchodow.I_ZeSpocznikiem, enTypSchodow.L_ZeSpocznikiem,
            enTypSchodow.L_Zabiegowe, enTypSchodow.U_ZeSpocznikiem, enTypSchodow.C_SpocznikSpocznik,
            enTypSchodow.C_SpocznikZabieg, enTypSchodow.C_ZabiegSpocznik, enTypSchodow.C_ZabiegZabieg,
            enTypSchodow.O_BezSpocznika }.Select(t => new object[] { t });

        /// <summary>
        /// Drops every variant whose name starts with "I", leaving those with a turn for the
        /// direction tests.
        /// </summary>
        public static IEnumerable<object[]> Turning => Variants.Where(v => !v[0].ToString().StartsWith("I"));

        // A new stair as frmMain adds it to the project (tsmi_TypSchodow_Click_v2), switched to
        // the variant as its construction panel does.
        public static Schody2D New(enTypSchodow typ, cStairProject project = null, cSchodySzablon szablon = null)
        {
            // Without a project each stair gets its own; with one, several stairs share it, and
            // the name counts its documents, e.g. the third stair added as an L becomes "Schody L
            // 3".
            project = project ?? new cStairProject();
            var app = new cAppSettings();
            // The first letter of the enum name picks the class; any letter other than I, L, U or
            // C falls to Schody_O.
            string letter = typ.ToString().Substring(0, 1);
            Schody2D s;
            switch (letter)
            {
                // With a template, the template constructor is used in place of the plain one.
                case "I": s = szablon == null ? new Schody_I() : new Schody_I(szablon); break;
                case "L": s = szablon == null ? new Schody_L() : new Schody_L(szablon); break;
                case "U": s = szablon == null ? new Schody_U() : new Schody_U(szablon); break;
                case "C": s = szablon == null ? new Schody_C() : new Schody_C(szablon); break;
                default: s = szablon == null ? new Schody_O() : new Schody_O(szablon); break;
            }
            // The stair joins the project's documents before its name is set, so the count
            // includes it.
            project.Docs.Add(s);
            s.Name = "Schody " + letter + " " + project.Docs.Count;
            s.myStairProject = project;
            s.Opis = app.Opis;
            s.LiniaBiegu.GrotStrzalki = app.GrotLiniiBiegu;
            s.LiniaBiegu.PunktZaczepienia = app.PunktZaczLiniiBiegu;
            s.OS = project.OS;
            s.Podglad.KolorUzytk = app.KoloryPodgladu;
            // The variant setter runs only when the constructed class starts on a different
            // variant from the one asked for.
            if (s.TypSchodow != typ) { s.TypSchodow = typ; }
            return s;
        }

        // Draws the current view as frmStairPreview.OnPaint does.
        public static Bitmap Render(Schody2D s, int w = 400, int h = 300)
        {
            // The bitmap is cleared to the preview's own background, so Lit with that colour
            // counts only what RysujPodglad2D draws.
            var b = new Bitmap(w, h);
            using (var g = Graphics.FromImage(b))
            {
                g.Clear(s.Podglad.KolorUzytk.Tlo);
                s.RysujPodglad2D(new Rectangle(0, 0, w, h), g);
            }
            return b;
        }

        /// <summary>
        /// Returns one integer per pixel, row by row, so pixel (x, y) is at y * Width + x; asking
        /// for Format32bppArgb gives the colour in the same form as Color.ToArgb.
        /// </summary>
        public static int[] Argb(Bitmap b)
        {
            var d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var a = new int[b.Width * b.Height];
            Marshal.Copy(d.Scan0, a, 0, a.Length);
            // Unlocking hands the bitmap back, so it can be read again or cloned later.
            b.UnlockBits(d);
            return a;
        }

        /// <summary>
        /// Counts every pixel whose colour differs from the background even slightly, so
        /// anti-aliased edge pixels count as ink.
        /// </summary>
        public static int Lit(Bitmap b, Color bg) => Argb(b).Count(p => p != bg.ToArgb());

        // Bounds of the pixels unlike bg, below the row 'top'.
        public static Rectangle Bounds(Bitmap b, Color bg, int top = 0)
        {
            // The right edge starts at -1, so if no pixel differs it stays there and the result is
            // Rectangle.Empty.
            int[] a = Argb(b); int x0 = int.MaxValue, y0 = int.MaxValue, x1 = -1, y1 = -1;
            for (int y = top; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (a[y * b.Width + x] != bg.ToArgb()) { x0 = Math.Min(x0, x); y0 = Math.Min(y0, y); x1 = Math.Max(x1, x); y1 = Math.Max(y1, y); }
            // One is added to the far edges because FromLTRB takes exclusive right and bottom
            // edges; a single pixel at (5, 7) gives a 1 by 1 rectangle.
            return x1 < 0 ? Rectangle.Empty : Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
        }

        // The step numbers an entry "first#range#kind#index" covers, e.g. "1 - 7, 9 - 15".
        public static IEnumerable<int> Numbers(string entry) =>
            entry.Split('#')[1].Split(',').SelectMany(part =>
            {
                // A part "1 - 7" splits into ends 1 and 7, giving Range(1, 7), which is 1 to 7; a
                // part with no dash such as "8" has one end and gives just 8.
                int[] ends = part.Split('-').Select(n => int.Parse(n.Trim())).ToArray();
                return Enumerable.Range(ends[0], ends[ends.Length - 1] - ends[0] + 1);
            });
    }

    [Collection("Model and drawing")]
    public class StairTypeTests
    {
        [Theory]
        [MemberData(nameof(Stairs.Variants), MemberType = typeof(Stairs))]
        public void NewStairComputesItsStepsAndListsEachTreadAndRiserOnce(enTypSchodow typ)
        {
            Schody2D s = Stairs.New(typ);
            s.ObliczStopnie();

            // The stringer's angle must be the pitch of the first flight's tread, atan(height /
            // depth); a 17.5 by 28 tread gives about 32.0 degrees.
            Stopien2D st = s.Biegi[0].Stopien;
            Policzek2D pol = s.Policzki.PoliczkiCollection[s.Policzki.IndexAktywnegoPoliczka];
            double pitch = Math.Atan(st.Wysokosc / st.Szerokosc);
            Assert.Equal(pitch * 180 / Math.PI, pol.Info_KatPoliczka, 3);
            // The stringer's vertical depth is its depth across the pitch divided by the cosine of
            // the pitch.
            Assert.Equal(pol.Wysokosc / Math.Cos(pitch), pol.WysokoscPion, 3);

            s.TypPodgladu = enTypPodgladu.Stopnie;
            s.AktualizujListeStopni();
            Assert.Equal(s.ListaStopni_Ext.Count, s.ListaStopni_Disp.Count);
            var all = Enumerable.Range(1, s.LiczbaStopni);
            // Sorted together, the entries' numbers must run exactly from 1 to LiczbaStopni, so no
            // step is missing or listed twice.
            Assert.Equal(all, s.ListaStopni_Ext.SelectMany(Stairs.Numbers).OrderBy(n => n));
            Assert.Equal(all, s.ListaPodstopni_Ext.SelectMany(Stairs.Numbers).OrderBy(n => n));

            // each winder the list names has its winder treads and risers worked out
            foreach (var zab in s.ListaStopni_Ext.Where(e => e.Split('#')[2] == "ZAB").GroupBy(e => int.Parse(e.Split('#')[3])))
            {
                Zabieg2D z = s.Zabiegi[zab.Key];
                Assert.Equal(z.LiczbaStopniZabiegowych, zab.Count());
                Assert.Equal(z.LiczbaStopniZabiegowych, z.StopnieFullInfo.Count);
                Assert.Equal(z.LiczbaStopniZabiegowych, z.PodstopnieInfo.Count);
            }
            // Winder entries appear exactly when the variant's name contains "Zabieg".
            Assert.Equal(typ.ToString().Contains("Zabieg"), s.ListaStopni_Ext.Any(e => e.Contains("#ZAB#")));
        }

        [Theory]
        [MemberData(nameof(Stairs.Variants), MemberType = typeof(Stairs))]
        public void NewStairDrawsItsPlanAndEveryTreadRiserAndStringer(enTypSchodow typ)
        {
            Schody2D s = Stairs.New(typ);
            s.ObliczStopnie();
            Color bg = s.Podglad.KolorUzytk.Tlo;
            // The plan needs more than 2000 drawn pixels, and each element view checked below
            // needs more than 150.
            using (Bitmap plan = Stairs.Render(s, 640, 480))
                Assert.True(Stairs.Lit(plan, bg) > 2000, "plan");

            s.TypPodgladu = enTypPodgladu.Stopnie;
            s.AktualizujListeStopni();
            for (int i = 0; i < s.ListaStopni_Ext.Count; i++)
            {
                s.SelIndexStopnia = i;
                using (Bitmap b = Stairs.Render(s)) Assert.True(Stairs.Lit(b, bg) > 150, "tread " + s.ListaStopni_Ext[i]);
            }
            // The riser list read here is the one filled by the AktualizujListeStopni call above.
            s.TypPodgladu = enTypPodgladu.Podstopnie;
            for (int i = 0; i < s.ListaPodstopni_Ext.Count; i++)
            {
                s.SelIndexPodstopnia = i;
                using (Bitmap b = Stairs.Render(s)) Assert.True(Stairs.Lit(b, bg) > 150, "riser " + s.ListaPodstopni_Ext[i]);
            }

            s.TypPodgladu = enTypPodgladu.Policzki;
            s.AktualizujListePoliczkow();
            Assert.NotEmpty(s.ListaPoliczkow_Disp);
            for (int i = 0; i < s.ListaPoliczkow_Disp.Count; i++)
            {
                s.SelIndexPoliczka = i;
                // The standard view is drawn first, so the optimised view can be compared with it.
                s.PoliczekAdvView = false;
                using (Bitmap std = Stairs.Render(s))
                {
                    Assert.True(Stairs.Lit(std, bg) > 150, "stringer " + s.ListaPoliczkow_Disp[i]);
                    // the optimised view lays out the stringers themselves, not their unrolled views
                    if (s.ListaPoliczkow_Disp[i].Contains("rozwinięcie")) continue;
                    s.PoliczekAdvView = true;
                    using (Bitmap opt = Stairs.Render(s))
                    {
                        Assert.True(Stairs.Lit(opt, bg) > 150, "optimised stringer " + s.ListaPoliczkow_Disp[i]);
                        // The optimised view must differ from the standard one in at least one
                        // pixel.
                        Assert.NotEqual(Stairs.Argb(std), Stairs.Argb(opt));
                    }
                }
            }
        }

        // Only the stair's own lines (treads, landings, winders, stringers) are compared: the
        // numbers and dimension text read the same way in both directions.
        private static bool[] Lines(Schody2D s)
        {
            // A fresh colour scheme with every line colour set to lime makes the lime pixels
            // exactly the stair's own lines; the result is a 640 by 480 mask, row by row.
            cKoloryPodgladu k = s.Podglad.KolorUzytk = new cKoloryPodgladu();
            k.Stopnie = k.Spocznik = k.Zabieg = k.Policzki = Color.Lime;
            s.ObliczStopnie();
            using (Bitmap b = Stairs.Render(s, 640, 480))
                return Stairs.Argb(b).Select(p => p == Color.Lime.ToArgb()).ToArray();
        }

        // Share of a's lines that b has within a pixel, after aligning their bounds and,
        // if mirror, flipping a left to right.
        private static double Overlap(bool[] a, bool[] b, bool mirror)
        {
            // Finds the bounds of a mask's true cells, with the width fixed at the 640 that Lines
            // renders.
            Func<bool[], Rectangle> box = m =>
            {
                var idx = Enumerable.Range(0, m.Length).Where(i => m[i]).ToArray();
                int x0 = idx.Min(i => i % 640), x1 = idx.Max(i => i % 640), y0 = idx.Min(i => i / 640), y1 = idx.Max(i => i / 640);
                return Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
            };
            Rectangle ra = box(a), rb = box(b);
            int n = 0, hit = 0;
            for (int i = 0; i < a.Length; i++)
            {
                if (!a[i]) continue;
                n++;
                // Each line pixel is placed relative to a's box and then mapped into b's box;
                // mirrored, an offset u is counted back from b's right edge, so with ra.Left 100,
                // x 110 and rb spanning 200 to 300, the pixel lands at x 289.
                int u = i % 640 - ra.Left, v = i / 640 - ra.Top;
                int x = mirror ? rb.Right - 1 - u : rb.Left + u, y = rb.Top + v;
                bool found = false;
                // Searching the 3 by 3 neighbourhood allows one pixel of rounding difference;
                // positions off the canvas count as misses.
                for (int dx = -1; dx <= 1 && !found; dx++)
                    for (int dy = -1; dy <= 1 && !found; dy++)
                    {
                        int X = x + dx, Y = y + dy;
                        found = X >= 0 && X < 640 && Y >= 0 && Y < 480 && b[Y * 640 + X];
                    }
                if (found) hit++;
            }
            return (double)hit / n;
        }

        [Theory]
        [MemberData(nameof(Stairs.Turning), MemberType = typeof(Stairs))]
        public void RightTurningPlanIsTheLeftTurningPlanMirroredLeftToRight(enTypSchodow typ)
        {
            Schody2D right = Stairs.New(typ);
            Schody2D left = Stairs.New(typ);
            right.KierunekBiegu = enKierunekBiegu.Prawoskretne;
            left.KierunekBiegu = enKierunekBiegu.Lewoskretne;
            bool[] r = Lines(right), l = Lines(left);

            // The mirrored match must be above 95%, and the straight match must be at least 10
            // points lower, so a plan that looks the same either way cannot pass.
            double mirrored = Overlap(r, l, true), unmirrored = Overlap(r, l, false);
            Assert.True(mirrored > 0.95, "mirrored overlap " + mirrored);
            Assert.True(unmirrored < mirrored - 0.1, "unmirrored overlap " + unmirrored + " vs " + mirrored);
        }

        // A dimension below the drawing runs an extension line up from each end of the dimension
        // line to its own measured point; a left-turning stair draws the dimension mirrored.
        [Theory]
        [InlineData(enKierunekBiegu.Prawoskretne)]
        [InlineData(enKierunekBiegu.Lewoskretne)]
        public void DimensionExtensionLinesReachTheirOwnMeasuredPoints(enKierunekBiegu kierunek)
        {
            // The dimension runs below the box from 60 to 240, while its two measured points lie
            // at heights 200 and 120 inside it.
            PointF start = new PointF(80, 200), end = new PointF(220, 120);
            using (var b = new Bitmap(300, 300))
            using (var g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                new cLiniaWymiarowa(g, kierunek, enTypSchodow.L_ZeSpocznikiem)
                    .RysujWgBBox2(start, end, 1f, new RectangleF(60, 60, 180, 180), cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                // the highest ink within two pixels of each point's column, above the dimension line
                Func<float, int> top = x => Enumerable.Range(0, 260).First(y =>
                    Enumerable.Range((int)x - 2, 5).Any(c => b.GetPixel(c, y).ToArgb() != Color.White.ToArgb()));
                Assert.InRange(top(start.X), start.Y - 2, start.Y + 2);
                Assert.InRange(top(end.X), end.Y - 2, end.Y + 2);
            }
        }

        [Theory]
        [InlineData(enTypSchodow.I_BezSpocznika)]
        [InlineData(enTypSchodow.I_ZeSpocznikiem)]
        public void LabelAlongTheWalkingLineTurnedEitherWaySitsAsItsMirrorAboutTheLine(enTypSchodow typ)
        {
            // the one-line label, turned left or right, lies as far from the walking line on
            // one side as on the other
            int[][] spans = new[] { enObrotTekstuOpisu.Lewo, enObrotTekstuOpisu.Prawo }.Select(obrot =>
            {
                Schody2D s = Stairs.New(typ);
                s.Opis.Etykieta.PolozenieTekstu = enPolozenieTekstu.WgLiniiBiegu;
                s.Opis.Etykieta.UkladTekstu = enUkladTekstuEtykiety.JedenWiersz;
                s.Opis.Etykieta.ObrotTekstu = obrot;
                // The label is drawn in lime and the walking line in red, so each can be found by
                // exact colour.
                cKoloryPodgladu k = s.Podglad.KolorUzytk = new cKoloryPodgladu();
                k.Opis = Color.Lime;
                k.LiniaBiegu = Color.Red;
                s.ObliczStopnie();
                using (Bitmap b = Stairs.Render(s, 640, 480))
                {
                    int[] a = Stairs.Argb(b);
                    var label = Enumerable.Range(0, a.Length).Where(i => a[i] == Color.Lime.ToArgb()).Select(i => i % 640).ToArray();
                    // The column holding the most red pixels is taken as the walking line's x.
                    int line = Enumerable.Range(0, a.Length).Where(i => a[i] == Color.Red.ToArgb())
                        .GroupBy(i => i % 640).OrderByDescending(c => c.Count()).First().Key;
                    // The label's left and right edges relative to the line; if turned left it
                    // spans -40 to -10, turned right it must span about 10 to 40.
                    return new[] { label.Min() - line, label.Max() - line };
                }
            }).ToArray();

            Assert.InRange(spans[0][0], -spans[1][1] - 2, -spans[1][1] + 2);
            Assert.InRange(spans[0][1], -spans[1][0] - 2, -spans[1][0] + 2);
        }

        [Theory]
        [InlineData(enTypSchodow.I_BezSpocznika)]
        [InlineData(enTypSchodow.L_ZeSpocznikiem)]
        [InlineData(enTypSchodow.U_ZeSpocznikiem)]
        [InlineData(enTypSchodow.C_SpocznikSpocznik)]
        [InlineData(enTypSchodow.O_BezSpocznika)]
        public void NewStairFromTheTemplateStartsFromItsValues(enTypSchodow typ)
        {
            // The template carries values that differ from a new stair's, so the test can tell
            // which ones the new stair took over.
            Schody2D wzor = Stairs.New(enTypSchodow.L_ZeSpocznikiem);
            wzor.KierunekBiegu = enKierunekBiegu.Lewoskretne;
            wzor.Biegi[0].Szerokosc = 120;
            wzor.Biegi[0].Stopien.GruboscStopnicy = 6;
            var szablon = new cSchodySzablon { IsStandard = false, Data = wzor, LiczbaStopniZab = 3, Dusza = 30, PromienWewn = 60 };

            // Without a project the stair gets its own, so it does not share the template stair's
            // project.
            Schody2D s = Stairs.New(typ, null, szablon);

            Assert.Equal(typ, s.TypSchodow);
            Assert.Equal(120f, s.Biegi[0].Szerokosc);
            Assert.Equal(6f, s.Biegi[0].Stopien.GruboscStopnicy);
            Assert.Equal(wzor.LiczbaStopni, s.LiczbaStopni);
            // Direction is not checked for the straight stair without a landing.
            if (typ != enTypSchodow.I_BezSpocznika) Assert.Equal(enKierunekBiegu.Lewoskretne, s.KierunekBiegu);
            // The winder count, Dusza and PromienWewn are checked only on the variants that have
            // them.
            if (s.Zabiegi.Count > 0) Assert.Equal(3, s.Zabiegi[0].LiczbaStopniZabiegowych);
            if (s is Schody_U u) Assert.Equal(30f, u.Dusza);
            if (s is Schody_O o) Assert.Equal(60f, o.PromienWewn);
            // The stair built from the template must still draw a plan with more than 2000 pixels.
            using (Bitmap plan = Stairs.Render(s, 640, 480))
                Assert.True(Stairs.Lit(plan, s.Podglad.KolorUzytk.Tlo) > 2000);
        }
    }
}
