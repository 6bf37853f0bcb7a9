/*
 * Tests the stair model: the step-count calculator, the clamping of stringer thickness and
 * handrail offset, binary save-and-open round trips of a whole project and of one step, and
 * rotation of a CAD circle and arc. The calculator tests share the KalkulatorSchodow.Instancja
 * singleton, so each one sets its limits through Defaults, and the one that changes them puts them
 * back in a finally block. The project test records the value Stairs.Lit gives for each rendered
 * plan before saving and expects the same value after opening. Message boxes shown while opening
 * are closed by a timer and reported.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using GarbeLor;
using SP_Data;
using Xunit;

namespace StairProject.Tests
{
    /// <summary>
    /// xUnit runs tests in one collection one after another, so the shared calculator and the
    /// drawing code are never used by two tests at once.
    /// </summary>
    [Collection("Model and drawing")]
    public class ModelTests
    {
        /// <summary>
        /// As the assertions read each row: step count, riser height, smallest tread and largest
        /// tread.
        /// </summary>
        private static float[][] Results(KalkulatorSchodow k) => k.arlListaWynikow.Cast<float[]>().ToArray();

        /// <summary>
        /// A minimum set above the current maximum is clamped to it, as the second test shows, so
        /// each maximum is set before its minimum.
        /// </summary>
        private static void Defaults(KalkulatorSchodow k)
        {
            k.Regula2hs_MAX = 65; k.Regula2hs_MIN = 60;
            k.SzerStopnia_MAX = 30; k.SzerStopnia_MIN = 25;
            k.WysStopnia_MAX = 17.5f; k.WysStopnia_MIN = 15;
            k.WysKondygnacji = 280;
        }

        [Fact]
        public void CalculatorListsEachStepCountWithItsRiserAndTreadRange()
        {
            // A shared instance, so values left by another test would change these results unless
            // Defaults resets them.
            KalkulatorSchodow k = KalkulatorSchodow.Instancja;
            Defaults(k);
            k.GenerujWyniki();

            // 280 cm with risers of 15 to 17.5 cm: 16 to 18 steps; treads from 2h+s = 60..65
            // narrowed to 25..30 cm
            float[][] r = Results(k);
            Assert.Equal(new[] { 16f, 17f, 18f }, r.Select(x => x[0]));
            // Each riser is 280 divided by the count, for example 280 / 17 = 16.47 cm, which is
            // below the 17.5 maximum.
            Assert.Equal(new[] { 17.5f, 280f / 17, 280f / 18 }, r.Select(x => x[1]));
            // For 17 steps 2h = 32.94, so the tread runs from 60 - 32.94 = 27.06 up to 65 - 32.94
            // = 32.06, which is cut to 30. For 16 steps 60 - 35 = 25 already meets the lower
            // limit. Near absorbs the float rounding of the divisions.
            Assert.Equal(new[] { 25f, 60 - 2 * 280f / 17, 60 - 2 * 280f / 18 }, r.Select(x => x[2]), new Near());
            Assert.All(r, x => Assert.Equal(30f, x[3]));
        }

        [Fact]
        public void CalculatorRecomputesOnEachChangeKeepsMinBelowMaxAndDropsCountsOutsideTheTreadRange()
        {
            KalkulatorSchodow k = KalkulatorSchodow.Instancja;
            try
            {
                Defaults(k);
                // GenerujWyniki is not called again: the property setter refreshes the list
                // itself. 300 / 17.5 = 17.1 rounds up to 18 and 300 / 15 = 20, which gives 18 to
                // 20 steps.
                k.WysKondygnacji = 300;
                Assert.Equal(new[] { 18f, 19f, 20f }, Results(k).Select(x => x[0]));
                // 20 steps means 15 cm risers and 2h = 30, so the tread range 30..35 is cut to
                // 30..30.
                Assert.Equal(new[] { 20f, 15f, 30f, 30f }, Results(k).Last());

                k.WysKondygnacji = 280;
                k.SzerStopnia_MAX = 27;     // 17 and 18 steps would need treads over 27 cm
                // For 16 steps the tread range 25..30 is cut to 25..27.
                Assert.Equal(new[] { new[] { 16f, 17.5f, 25f, 27f } }, Results(k));

                k.SzerStopnia_MAX = 30;
                k.WysStopnia_MIN = 20;      // past the maximum: clamped to it
                Assert.Equal(17.5f, k.WysStopnia_MIN);
                // With risers fixed at 17.5, 280 / 17.5 = 16 is the only count left.
                Assert.Equal(new[] { 16f }, Results(k).Select(x => x[0]));
            }
            finally
            {
                // Restores the shared calculator even if an assertion failed.
                Defaults(k);
            }
        }

        [Fact]
        public void StringerTooThickForTheStairwellIsCutToHalfOfIt()
        {
            var u = (Schody_U)Stairs.New(enTypSchodow.U_ZeSpocznikiem);
            Policzek2D inner = u.Policzki.PoliczkiCollection[1];
            // Marks the stringer under test as the active one before its thickness is changed.
            u.Policzki.IndexAktywnegoPoliczka = 1;

            inner.Grubosc = 50;                 // the stairwell (Dusza) is 20
            // 50 is more than the stairwell of 20, so the thickness becomes 10. The axis offset
            // becomes -5, which is minus half the thickness.
            Assert.Equal(u.Dusza / 2, inner.Grubosc);
            Assert.Equal(-u.Dusza / 4, inner.OdstepOsiOdKrawWewn);
            // The recess for the treads stays within the reduced thickness.
            Assert.True(inner.WciecieNaStopnice <= inner.Grubosc);

            inner.Grubosc = 8;
            Assert.Equal(8f, inner.Grubosc);
            // A thickness that fits is kept, and the offset still follows it as minus half: 8
            // gives -4.
            Assert.Equal(-4f, inner.OdstepOsiOdKrawWewn);
        }

        [Fact]
        public void HandrailPastTheMiddleOfTheFlightIsPulledBackAndTheClearWidthRecomputed()
        {
            Schody2D s = Stairs.New(enTypSchodow.I_BezSpocznika);
            Porecz2D left = s.Porecze.PoreczeCollection[0], right = s.Porecze.PoreczeCollection[1];
            float width = s.Biegi[0].Szerokosc, grip = left.Uchwyt.Grubosc;
            s.SelectedPorecz = 0;

            left.OdstepOsiOdKrawLewej = 80;
            // 80 is past the middle of the flight, so the offset is pulled back to half the width
            // minus half the grip.
            Assert.Equal(width / 2 - grip / 2, left.OdstepOsiOdKrawLewej);
            // The clear width between the rails is recomputed from the clamped offset.
            Assert.Equal(width - left.OdstepOsiOdKrawLewej - right.OdstepOsiOdKrawPrawej - grip, s.SzerWswietle_Porecze);

            left.OdstepOsiOdKrawLewej = 10;
            // An offset short of the middle is kept as set.
            Assert.Equal(10f, left.OdstepOsiOdKrawLewej);
            Assert.Equal(width - 10 - right.OdstepOsiOdKrawPrawej - grip, s.SzerWswietle_Porecze);
        }

        [Fact]
        public void ProjectWithStairsSurvivesSavingAndOpeningAsAFile()
        {
            var project = new cStairProject();
            project.ProjektInfo.NrProjektu = "P-7";
            project.ProjektInfo.NrRysunku = "R-2";
            Schody2D[] stairs = {
                Stairs.New(enTypSchodow.I_ZeSpocznikiem, project), Stairs.New(enTypSchodow.L_Zabiegowe, project),
                Stairs.New(enTypSchodow.U_ZeSpocznikiem, project), Stairs.New(enTypSchodow.C_ZabiegSpocznik, project),
                Stairs.New(enTypSchodow.O_BezSpocznika, project) };
            // These non-default values are changed so that the checks after opening can tell they
            // were saved.
            stairs[1].KierunekBiegu = enKierunekBiegu.Lewoskretne;
            stairs[2].Biegi[0].Szerokosc = 110;
            stairs[3].UstawieniaWydruku.Wydruki[0].TrybSkali = enTrybSkaliWydruku.Skala;
            stairs[3].UstawieniaWydruku.Wydruki[0].Skala = 25;
            // Steps are computed before rendering, and Stairs.Lit is given the stair's background
            // colour.
            int[] plans = stairs.Select(s => { s.ObliczStopnie(); using (var b = Stairs.Render(s)) return Stairs.Lit(b, s.Podglad.KolorUzytk.Tlo); }).ToArray();

            // A unique temporary name, so parallel runs or leftover files do not collide.
            string file = Path.Combine(Path.GetTempPath(), "t1_" + Guid.NewGuid().ToString("N") + ".stp");
            cStairProject opened = null;
            try
            {
                // Writing and reading use the same surrogate selector for printer settings.
                using (FileStream stream = File.Create(file))
                    new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector }.Serialize(stream, project);
                // Deserialization runs under ClosingMessageBoxes, so a box shown while opening
                // cannot block the test; instead it is counted as a failure.
                var boxes = ClosingMessageBoxes(() =>
                {
                    using (FileStream stream = File.OpenRead(file))
                        opened = (cStairProject)new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector }.Deserialize(stream);
                });
                Assert.True(boxes.Count == 0, "opening the file showed " + boxes.Count + " message box(es) titled " + string.Join(", ", boxes));
            }
            finally
            {
                // The file is deleted whether or not opening succeeded.
                File.Delete(file);
            }

            Assert.Equal("P-7", opened.ProjektInfo.NrProjektu);
            Assert.Equal("R-2", opened.ProjektInfo.NrRysunku);
            // The stairs must come back in the same order, with the same concrete types.
            Assert.Equal(stairs.Select(s => s.GetType()), opened.Docs.Select(s => s.GetType()));
            Assert.Equal(stairs.Select(s => s.Name), opened.Docs.Select(s => s.Name));
            Assert.Equal(stairs.Select(s => s.TypSchodow), opened.Docs.Select(s => s.TypSchodow));
            Assert.Equal(stairs.Select(s => s.KierunekBiegu), opened.Docs.Select(s => s.KierunekBiegu));
            Assert.Equal(stairs.Select(s => s.LiczbaStopni), opened.Docs.Select(s => s.LiczbaStopni));
            Assert.Equal(110f, opened.Docs[2].Biegi[0].Szerokosc);
            Assert.Equal(enTrybSkaliWydruku.Skala, opened.Docs[3].UstawieniaWydruku.Wydruki[0].TrybSkali);
            Assert.Equal(25f, opened.Docs[3].UstawieniaWydruku.Wydruki[0].Skala);

            // opened as frmMain.LoadFromFile does, each stair draws the plan it had
            for (int i = 0; i < opened.Docs.Count; i++)
            {
                Schody2D s = opened.Docs[i];
                s.myStairProject = opened;
                s.OS = opened.OS;
                // The stair is reattached to the opened project and its OS before its steps are
                // recomputed, so it renders from the same inputs it had before saving.
                s.ObliczStopnie();
                using (Bitmap b = Stairs.Render(s)) Assert.Equal(plans[i], Stairs.Lit(b, s.Podglad.KolorUzytk.Tlo));
            }
        }

        [Fact]
        public void StepSurvivesSerializationWithItsOverhangThicknessesNosingAndFlags()
        {
            var step = new Stopien2D(18, 27) { SzerokoscPlus = 5, GruboscStopnicy = 6, GruboscPodstopnicy = 3, Nosek = 1, IsPodstopnica = false, IsIsAisCplusD = true };
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, step);
            // The stream is rewound so that reading starts at the serialized step.
            stream.Position = 0;
            var read = (Stopien2D)formatter.Deserialize(stream);

            // Comparing boxed values checks the type as well as the value of each field.
            Assert.Equal(new object[] { 18f, 27f, 5f, 6f, 3f, 1f, false, true },
                new object[] { read.Wysokosc, read.Szerokosc, read.SzerokoscPlus, read.GruboscStopnicy, read.GruboscPodstopnicy, read.Nosek, read.IsPodstopnica, read.IsIsAisCplusD });
        }

        [Fact]
        public void CircleAndArcRotatedAboutAnotherPointTurnAboutIt()
        {
            var circle = new RaldeRio.Cad2d.c2dCircle { CenterPt = new PointF(10, 0), Radius = 3 };
            // Turning 90 degrees about the origin moves the centre (10,0) to (0,10); the radius is
            // left unchanged.
            circle.Rotate(90, new PointF(0, 0));
            Assert.Equal(0f, circle.CenterPt.X, 3);
            Assert.Equal(10f, circle.CenterPt.Y, 3);
            Assert.Equal(3f, circle.Radius);

            // an arc from 0 to 90 degrees about (10,0): its ends (13,0) and (10,3) go to (0,13) and (-3,10)
            var arc = new RaldeRio.Cad2d.c2dArc { CenterPt = new PointF(10, 0), Radius = 3, StartAngle = 0, EndAngle = 90 };
            arc.Rotate(90, new PointF(0, 0));
            Assert.Equal(new[] { 0f, 13f, -3f, 10f }, new[] { arc.StartPoint.X, arc.StartPoint.Y, arc.EndPoint.X, arc.EndPoint.Y }, new Near());
        }

        // Runs a, closing any message box it shows (it would block the test) and naming them.
        private static System.Collections.Generic.List<string> ClosingMessageBoxes(Action a)
        {
            var titles = new System.Collections.Generic.List<string>();
            // A Windows Forms timer ticks only while a message loop is running. A modal box runs
            // its own loop, so the tick fires while a() is blocked inside it.
            using (var t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (o, e) =>
                {
                    // The list is copied first because closing a form changes OpenForms.
                    foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToArray())
                    {
                        titles.Add(f.Text);
                        f.Close();
                    }
                };
                t.Start();
                a();
            }
            return titles;
        }

        private class Near : System.Collections.Generic.IEqualityComparer<float>
        {
            /// <summary>
            /// Floats within 0.001 of each other count as equal.
            /// </summary>
            public bool Equals(float a, float b) => Math.Abs(a - b) < 1e-3;
            /// <summary>
            /// A constant hash keeps nearly equal values consistent with Equals, so only Equals
            /// decides.
            /// </summary>
            public int GetHashCode(float f) => 0;
        }
    }
}
