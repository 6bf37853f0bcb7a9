/*
 * Drives the stair editor end to end through its main window: each test builds a MainWindow, adds
 * stairs with NewStair or by clicking named menu and toolbar items, and then checks the data model
 * behind the active preview as well as the drawing. Drawings are compared by counting ink in a
 * rendered picture of a preview window, so any change to what is drawn shows up as a different
 * count and no exact image is needed. Edits go through the property panels' own controls, looked
 * up by their field names, and Pump is called where queued UI work must run before the model is
 * read. Most tests end with NoErrors as their last check.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using GarbeLor;
using RaldeRio.SP_Presentation;
using Xunit;

namespace StairProject.Tests
{
    /// <summary>Through the main window: start, new stairs, preview views, property panels.</summary>
    public class FormsTests
    {
        /// <summary>
        /// Reads the settings file back with the same BinaryFormatter that wrote it, so the test
        /// sees exactly what the window stored; the cast throws if the file holds some other type.
        /// </summary>
        static cAppSettings ReadSettings()
        {
            using (FileStream s = File.OpenRead(MainWindow.SettingsFile))
            {
                return (cAppSettings)new BinaryFormatter().Deserialize(s);
            }
        }

        // Start
        [Fact]
        public void StartShowsTheMainWindowAndKeepsSettingsInTheUserFolder()
        {
            // User data is cleared and a settings file is written by hand before the window
            // exists, so the recent file and view mode seen after start can only come from this
            // file.
            MainWindow.ClearUserData();
            cAppSettings saved = new cAppSettings();
            saved.RecentFiles.Add("/tmp/earlier.stp");
            // Multi-document view is stored here so that the later switch to single view, and the
            // saving of that switch, can be told apart from the loaded value.
            saved.IsSingleView = false;
            Directory.CreateDirectory(MainWindow.UserDir);
            using (FileStream s = File.Create(MainWindow.SettingsFile)) { new BinaryFormatter().Serialize(s, saved); }

            using (MainWindow w = new MainWindow(false))
            {
                // Menu titles are compared in order and with their text as it stands, including
                // the mnemonic ampersand of the window menu.
                Assert.Equal(new[] { "Plik", "Edycja", "&Okno", "Pomoc" },
                    w.Get<MenuStrip>("MainMenuStrip").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Assert.True(w.Get<ToolStrip>("MainToolStrip").Visible);
                Assert.True(w.Get<ToolStripItem>("Typ_O_ToolStripButton").Visible);
                Assert.True(w.Explorer.Visible);
                Assert.Empty(w.ExplorerNames);
                Form props = w.Get<Form>("wProps");
                // The property panel is a form hosted inside the panProps control, so it must be
                // both visible and parented there.
                Assert.True(props.Visible && props.Parent == w.Get<Control>("panProps"));

                // loaded: the recent file and the multi-document view
                ToolStripMenuItem recent = w.Get<ToolStripMenuItem>("ostatnioOtwartePlikiToolStripMenuItem");
                // The recent-files menu keeps the file's path in each item's Tag, and its first
                // item must be the one path written above.
                Assert.Equal("/tmp/earlier.stp", recent.DropDownItems[0].Tag);
                Assert.False(w.Form.IsSingleView);

                // With a stair open, the view menu item flips the loaded multi-document setting to
                // single view, and the exit item then closes and disposes the main form.
                w.NewStair('I');
                w.Click("widokPojedyńczegoDokumentuToolStripMenuItem");
                w.Click("zakończToolStripMenuItem");
                Assert.True(w.Form.IsDisposed);

                // saved on exit
                cAppSettings read = ReadSettings();
                // After exit the file holds the new view mode, and the recent file written at the
                // start is still first.
                Assert.True(read.IsSingleView);
                Assert.Equal("/tmp/earlier.stp", read.RecentFiles[0]);
            }
        }
    
        // New stairs
        [Fact]
        public void NewStairsOfEveryTypeFromMenuAndToolbarOpenAPlanAndAreListed()
        {
            using (MainWindow w = new MainWindow())
            {
                // The two arrays are parallel: the letter at index i names the type at index i,
                // for example "L" goes with Schody_L.
                string[] expected = { "I", "L", "U", "C", "O" };
                Type[] types = { typeof(SP_Data.Schody_I), typeof(SP_Data.Schody_L), typeof(SP_Data.Schody_U), typeof(SP_Data.Schody_C), typeof(SP_Data.Schody_O) };
                // Each of the five types is created twice: pass n = 1 uses the Type menu items and
                // pass n = 2 the toolbar buttons, so the toolbar L stair is named "Schody L 2".
                for (int n = 1; n <= 2; n++)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (n == 1) { w.Click("tsmi_Type_" + expected[i]); }
                        else { w.Click("Typ_" + expected[i] + "_ToolStripButton"); }
                        string name = "Schody " + expected[i] + " " + n;
                        Assert.Equal(name, w.Active.Text);
                        Assert.IsType(types[i], w.Active.Data);
                        Assert.Equal(name, w.ExplorerNames.Last());
                        // The new stair becomes both the active document and the data of the
                        // shared single preview.
                        Assert.Same(w.Active.Data, w.Single.Data);
                        // 500 inked pixels is the floor for "a plan was drawn"; an empty preview
                        // would stay far below it.
                        Assert.True(MainWindow.Ink(MainWindow.Picture(w.Single)) > 500, name + " draws no plan");
                    }
                }
                // Five types times two passes gives 10 MDI children and 10 project documents.
                Assert.Equal(10, w.Form.MdiChildren.Length);
                Assert.Equal(10, w.Form.myStairProject.Docs.Count);
            }
        }

        // Preview views: the element views and the picker of which element
        [Fact]
        public void PreviewDrawsTreadsRisersAndStringersOfThePickedElement()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('L');
                frmStairPreview p = w.Single;
                Schody2D d = p.Data;
                // The plan's ink is kept so the tread drawing can later be shown to differ from
                // it.
                int plan = MainWindow.Ink(MainWindow.Picture(p));

                // The treads view shows the picker with one entry per item of ListaStopni_Disp; an
                // L stair lists more than one, and entry 1 is the landing.
                p.tsBtnStopnie.PerformClick();
                Assert.Equal(enTypPodgladu.Stopnie, d.TypPodgladu);
                Assert.True(p.tsCboDrawings.Available);
                Assert.Equal(d.ListaStopni_Disp.Count, p.tsCboDrawings.Items.Count);
                Assert.True(p.tsCboDrawings.Items.Count > 1, "the picker lists no treads");
                int flight = MainWindow.Ink(MainWindow.Picture(p));
                Assert.True(flight > 100, "no tread drawn");
                // Choosing an entry in the picker sets SelIndexStopnia to the same index, and the
                // landing must then draw differently from the first tread.
                p.tsCboDrawings.SelectedIndex = 1;
                Assert.Equal(1, d.SelIndexStopnia);
                int landing = MainWindow.Ink(MainWindow.Picture(p));
                Assert.True(landing > 100, "the landing is not drawn");
                Assert.NotEqual(flight, landing);
                Assert.NotEqual(plan, landing);

                // Risers view: the picker is refilled and at least one riser is drawn.
                p.tsBtnPodstopnie.PerformClick();
                Assert.Equal(enTypPodgladu.Podstopnie, d.TypPodgladu);
                Assert.True(p.tsCboDrawings.Items.Count > 0, "the picker lists no risers");
                Assert.True(MainWindow.Ink(MainWindow.Picture(p)) > 200, "no riser drawn");

                // Stringers view: the standard and alternative view buttons appear, and the
                // alternative one sets PoliczekAdvView and changes the drawing.
                p.tsBtnPoliczki.PerformClick();
                Assert.Equal(enTypPodgladu.Policzki, d.TypPodgladu);
                Assert.True(p.tsBtnStdView.Available && p.tsBtnOptView.Available);
                int std = MainWindow.Ink(MainWindow.Picture(p));
                Assert.True(std > 200, "no stringer drawn");
                p.tsBtnOptView.PerformClick();
                Assert.True(d.PoliczekAdvView);
                Assert.NotEqual(std, MainWindow.Ink(MainWindow.Picture(p)));
                Assert.True(p.tsCboDrawings.Items.Count > 1, "the picker lists no stringers");
                w.NoErrors();
            }
        }

        // Preview views: zoom, pan, single- and multi-document view
        [Fact]
        public void PreviewZoomsPansAndSwitchesBetweenSingleAndMultiDocumentView()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('L');
                frmStairPreview p = w.Single;
                Schody2D d = p.Data;
                int plan = MainWindow.Ink(MainWindow.Picture(p));

                // Zooming in enlarges the plan past a factor of 1.05, so more pixels are inked.
                Priv.Get<ToolStripItem>(p, "tsBtnZoomIn").PerformClick();
                Assert.True(d.ZoomFactor > 1.05f);
                Assert.True(MainWindow.Ink(MainWindow.Picture(p)) > plan);
                // Zoom-all brings the factor back to exactly 1, and the drawing then has the same
                // ink as at the start.
                Priv.Get<ToolStripItem>(p, "tsBtnZoomAll").PerformClick();
                Assert.Equal(1f, d.ZoomFactor);
                Assert.Equal(plan, MainWindow.Ink(MainWindow.Picture(p)));

                Bitmap before = MainWindow.Picture(p);
                Priv.Get<ToolStripItem>(p, "tsBtnPan").PerformClick();
                // A left-button press at (100, 100) followed by a move to (130, 120) shifts the
                // view by (130 − 100, 120 − 100) = (30, 20), which becomes PanOrigin, so the pixel
                // once at (300, 300) is now at (330, 320).
                Priv.Call(p, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                Priv.Call(p, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 130, 120, 0));
                Assert.Equal(new PointF(30, 20), d.PanOrigin);
                Bitmap after = MainWindow.Picture(p);
                Assert.Equal(before.GetPixel(300, 300), after.GetPixel(330, 320));

                // multi-document view shows the document's own window, single view the shared one
                w.Click("tsBtnMultiView");
                Assert.False(w.Form.IsSingleView);
                Assert.False(p.Visible);
                Assert.True(w.Active.Visible);
                Assert.True(MainWindow.Ink(MainWindow.Picture(w.Active)) > 500);
                // The active window's view-mode button switches back, and the shared preview is
                // shown again.
                w.Active.tsBtnViewMode.PerformClick();
                Assert.True(w.Form.IsSingleView);
                Assert.True(p.Visible);
                // a left double-click in the drawing switches the view as the "Widok" button does
                Priv.Call(p, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 300, 300, 0));
                Assert.False(w.Form.IsSingleView);
                // In multi-document view a double-click in the document's own window returns to
                // single view.
                Priv.Call(w.Active, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 300, 300, 0));
                Assert.True(w.Form.IsSingleView);
                w.NoErrors();
            }
        }

        // Preview views: the Okno menu lists the stair windows; the one picked (Mono activates it as a title-bar
        // click does) is the one the panels show and edit
        [Fact]
        public void OknoListsTheStairWindowsAndThePickedOneIsEditedInThePanels()
        {
            using (MainWindow w = new MainWindow())
            {
                // Two stairs are opened in multi-document view, so the Okno menu lists both,
                // numbered in creation order with a mnemonic ampersand.
                frmStairPreview first = w.NewStair('I');
                w.NewStair('O');
                w.Click("tsBtnMultiView");
                ToolStripItemCollection list = w.Get<ToolStripMenuItem>("oknoToolStripMenuItem").DropDownItems;
                Assert.Equal(new[] { "&1 Schody I 1", "&2 Schody O 1" }, list.Cast<ToolStripItem>().Select(i => i.Text).ToArray());

                // Pump lets the activation caused by the pick happen before the active window is
                // checked.
                list[0].PerformClick();
                MainWindow.Pump();
                Assert.Same(first, w.Active);
                Assert.True(w.Panel<SP_Forms.frmPropsKonstr_I>().Visible);
                // Typing 12 changes the first stair's step count, not that of the O stair created
                // after it.
                MainWindow.Type(Priv.Get<NumericUpDown>(w.Panel<SP_Forms.frmPropsPodstawy>(), "numLiczbaStopni"), 12);
                Assert.Equal(12, ((Bieg2D)first.Data.Biegi[0]).LiczbaStopni);
                w.NoErrors();
            }
        }
    
        // Property panels: basics, handrails, stringers and drawing settings recompute and redraw
        [Fact]
        public void PropertyPanelsChangeTheStairAndRedrawIt()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('I');
                Schody2D d = w.Single.Data;
                Bieg2D bieg = (Bieg2D)d.Biegi[0];
                SP_Forms.frmPropsPodstawy basics = w.Panel<SP_Forms.frmPropsPodstawy>();
                // Ink before the edits, kept so each panel change can be shown to redraw.
                int before = MainWindow.Ink(MainWindow.Picture(w.Single));

                // The floor height follows the step count: 12 steps × 17.5 = 210, so the model
                // holds 210 and the locked height box shows 210.
                MainWindow.Type(Priv.Get<NumericUpDown>(basics, "numLiczbaStopni"), 12);
                Assert.Equal(12, bieg.LiczbaStopni);
                // the floor height is the computed value (its box is locked): 12 steps of 17.5
                Assert.Equal(12 * 17.5f, bieg.Wysokosc, 2);
                Assert.Equal(210m, Priv.Get<NumericUpDown>(basics, "numWysSchodow").Value);
                int fewer = MainWindow.Ink(MainWindow.Picture(w.Single));
                Assert.NotEqual(before, fewer);

                SP_Forms.frmPropsPorecze rails = w.Panel<SP_Forms.frmPropsPorecze>();
                // The handrail flags are taken as an array before the tick so that the flip of the
                // left rail shows as a changed array.
                bool[] shown = d.Porecze.PoreczeCollection.Select(r => r.Pokaz).ToArray();
                MainWindow.Tick(Priv.Get<CheckBox>(rails, "chkPokazPor_L"));
                Assert.NotEqual(shown, d.Porecze.PoreczeCollection.Select(r => r.Pokaz).ToArray());
                int noRail = MainWindow.Ink(MainWindow.Picture(w.Single));
                Assert.NotEqual(fewer, noRail);

                SP_Forms.frmPropsPoliczki stringers = w.Panel<SP_Forms.frmPropsPoliczki>();
                // Only the first stringer's flag is tracked; the checkbox must flip it.
                bool outer = d.Policzki.PoliczkiCollection[0].Pokaz;
                MainWindow.Tick(Priv.Get<CheckBox>(stringers, "chkPokazPoliczek"));
                Assert.NotEqual(outer, d.Policzki.PoliczkiCollection[0].Pokaz);
                int noStringer = MainWindow.Ink(MainWindow.Picture(w.Single));
                Assert.NotEqual(noRail, noStringer);

                SP_Forms.frmPropsUstawieniaRysunku drawing = w.Panel<SP_Forms.frmPropsUstawieniaRysunku>();
                // Unticking step numbers hides them, so the plan then has strictly less ink than
                // before.
                MainWindow.Tick(Priv.Get<CheckBox>(drawing, "chkPokazNumStopni"));
                Assert.False(d.Opis.NumeracjaStopni.Pokaz);
                Assert.True(MainWindow.Ink(MainWindow.Picture(w.Single)) < noStringer, "step numbers still drawn");
                w.NoErrors();
            }
        }

        // Property panels: a value the validator refuses is refused (tread thicker than the step height)
        [Fact]
        public void ValidatorRefusesATreadThickerThanTheStepIsHigh()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('I');
                Stopien2D step = ((Bieg2D)w.Single.Data.Biegi[0]).Stopien;
                NumericUpDown box = Priv.Get<NumericUpDown>(w.Panel<SP_Forms.frmPropsPodstawy>(), "numRys_B_GrubStopnicy");
                // The typed thickness is 10 above the step height; the value is refused and the
                // thickness stays equal to the height, so a height of 17.5 typed as 27.5 ends as
                // 17.5 in the model and, to one decimal, in the box.
                MainWindow.Type(box, (decimal)step.Wysokosc + 10);
                Assert.Equal(step.Wysokosc, step.GruboscStopnicy);
                Assert.Equal((decimal)step.Wysokosc, box.Value, 1);
                w.NoErrors();
            }
        }

        // Property panels: the construction panel follows the type; L and C switch between landing and winders
        [Fact]
        public void ConstructionPanelShowsTheTypesOwnEditorAndSwitchesLandingAndWinders()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('L');
                SP_Forms.frmPropsKonstr_L l = w.Panel<SP_Forms.frmPropsKonstr_L>();
                Assert.True(l.Visible);
                Assert.False(w.Panel<SP_Forms.frmPropsKonstr_I>().Visible);
                // Find looks inside the L panel, where the landing editor is the one shown by
                // default.
                Assert.True(MainWindow.Find<SP_Forms.frmPropsKonstr_L_Spocznik>(l).Visible);
                int landing = MainWindow.Ink(MainWindow.Picture(w.Single));
                RadioButton winders = Priv.Get<RadioButton>(l, "radZabieg");
                // Choosing winders turns the stair into L_Zabiegowe and swaps the landing editor
                // for the winder editor; Pump lets the swap finish first.
                winders.PerformClick();
                MainWindow.Pump();
                Assert.Equal(enTypSchodow.L_Zabiegowe, w.Single.Data.TypSchodow);
                Assert.True(MainWindow.Find<SP_Forms.frmPropsKonstr_L_Zabieg>(l).Visible);
                Assert.False(MainWindow.Find<SP_Forms.frmPropsKonstr_L_Spocznik>(l).Visible);
                Assert.NotEqual(landing, MainWindow.Ink(MainWindow.Picture(w.Single)));

                w.NewStair('C');
                SP_Forms.frmPropsKonstr_C c = w.Panel<SP_Forms.frmPropsKonstr_C>();
                Assert.True(c.Visible);
                Assert.False(l.Visible);
                int cLanding = MainWindow.Ink(MainWindow.Picture(w.Single));
                // Both C radios are clicked in turn, each followed by Pump, ending on
                // winder-winder, which must draw differently from the starting C.
                foreach (RadioButton r in new[] { "radZabSpocz", "radZabZab" }.Select(n => Priv.Get<RadioButton>(c, n)))
                {
                    r.PerformClick();
                    MainWindow.Pump();
                }
                Assert.Equal(enTypSchodow.C_ZabiegZabieg, w.Single.Data.TypSchodow);
                Assert.NotEqual(cLanding, MainWindow.Ink(MainWindow.Picture(w.Single)));

                // U and O stairs each bring up their own construction panel.
                foreach (char t in "UO")
                {
                    w.NewStair(t);
                    Control own = t == 'U' ? (Control)w.Panel<SP_Forms.frmPropsKonstr_U>() : w.Panel<SP_Forms.frmPropsKonstr_O>();
                    Assert.True(own.Visible, t + " has no construction panel");
                }
                w.NoErrors();
            }
        }

        // Property panels: each O padlock disables exactly the pair of fields the model then holds fixed
        [Fact]
        public void ConstructionPanelOPadlocksDisableTheFieldsTheModelHoldsFixed()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('O');
                SP_Forms.frmPropsKonstr_O o = w.Panel<SP_Forms.frmPropsKonstr_O>();
                SP_Data.Schody_O d = (SP_Data.Schody_O)w.Single.Data;
                // The six boxes form three pairs in this order, matching the six model values at
                // the same indices: radii, winder width with inner-stringer distance, and the two
                // angles.
                string[] boxes = { "numPromienWewn", "numPromienZewn", "numSzerStopniaZabiegowego",
                    "numOdlegloscOdWewnPoliczka", "numKatSchodow", "numKatStopnia" };
                Func<float[]> model = () => new[] { d.PromienWewn, d.PromienZewn, d.SzerStopniaWachlarzowego,
                    d.OdstepOdWewnPoliczka, d.KatSchodow, d.KatStopnia };
                // padlock, first of the two boxes it locks, the box then edited
                foreach (Tuple<string, int, int> c in new[] { Tuple.Create("radPromienie", 0, 2),
                    Tuple.Create("radSzerStopnia", 2, 4), Tuple.Create("radKaty", 4, 0) })
                {
                    // Each tuple is a padlock, the index of the first box of the pair it locks,
                    // and the index of the box edited afterwards.
                    Priv.Get<RadioButton>(o, c.Item1).PerformClick();
                    MainWindow.Pump();
                    for (int i = 0; i < boxes.Length; i++)
                    {
                        // Box i is disabled exactly when its pair i / 2 equals the locked pair;
                        // for radSzerStopnia (first box 2) boxes 2 and 3 are off and 0, 1, 4 and 5
                        // stay on.
                        Assert.Equal(i / 2 != c.Item2 / 2, Priv.Get<NumericUpDown>(o, boxes[i]).Enabled);
                    }
                    float[] before = model();
                    NumericUpDown edit = Priv.Get<NumericUpDown>(o, boxes[c.Item3]);
                    // The edited box lies outside the locked pair: it must rise by 10 while both
                    // locked values stay put to one decimal; for radKaty, boxes 4 and 5 are held
                    // and box 0 is edited.
                    MainWindow.Type(edit, edit.Value + 10);
                    float[] after = model();
                    Assert.Equal(before[c.Item3] + 10, after[c.Item3], 1);
                    Assert.Equal(before[c.Item2], after[c.Item2], 1);
                    Assert.Equal(before[c.Item2 + 1], after[c.Item2 + 1], 1);
                }
                w.NoErrors();
            }
        }
    }
}
