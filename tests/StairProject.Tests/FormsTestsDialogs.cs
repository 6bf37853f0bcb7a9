/*
 * Exercises the main window's modal dialogs: the stair calculator, the ceiling opening editor, the
 * project data form and the start-up template. Each dialog is opened inside Modal.Answer by
 * clicking a named menu, toolbar or panel button; the second argument then works the dialog's
 * controls, presses its closing button and returns a value to the test, while Modal.Message yields
 * the text of a message box raised by an action. Once the dialog has closed, the test checks the
 * stair model, the panels and the drawing. Both template tests save a project file with a first
 * window and read it back in a second one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using RaldeRio.SP_PrintPreviewDialog;
using SP_Forms;
using Xunit;

namespace StairProject.Tests
{
    /// <summary>Through the main window: calculator, ceiling opening, project data, template.</summary>
    public class FormsTestsDialogs
    {
        /// <summary>
        /// The whole text both fitting commands must show in their message box.
        /// </summary>
        const string Demo = "W wersji demonstracyjnej ta funkcja jest niedostępna.";

        // Calculator
        [Fact]
        public void CalculatorFromTheBasicsPanelHandsItsChosenSolutionToTheStair()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('I');
                Bieg2D bieg = (Bieg2D)w.Single.Data.Biegi[0];
                int before = MainWindow.Ink(MainWindow.Picture(w.Single));
                Button open = Priv.Get<Button>(w.Panel<frmPropsPodstawy>(), "btnKalkSchodow");
                // The returned row is the text of every cell of the solution taken over, with its
                // step count first and its step height second.
                string[] row = Modal.Answer(() => open.PerformClick(), dlg =>
                {
                    // Xvfb has no window manager to activate the dialog; activation is what
                    // lets the table follow the entered values
                    Priv.Call(dlg, "OnActivated", EventArgs.Empty);
                    // Setting the floor-to-floor height to 300 makes the calculator list solutions
                    // for that height.
                    Priv.Get<NumericUpDown>(dlg, "numWysKondyg").Value = 300;
                    ListView results = Priv.Get<ListView>(dlg, "lvTabelaWynikow");
                    Assert.True(results.Items.Count > 0, "the calculator lists no solutions");
                    // the step count header sorts ascending, then descending: the last row is no
                    // longer the last solution
                    Priv.Call(results, "OnColumnClick", new ColumnClickEventArgs(0));
                    Priv.Call(results, "OnColumnClick", new ColumnClickEventArgs(0));
                    // After the descending sort, the last row is picked and taken over with
                    // btnPrzejmij.
                    ListViewItem pick = results.Items[results.Items.Count - 1];
                    pick.Selected = true;
                    Priv.Get<Button>(dlg, "btnPrzejmij").PerformClick();
                    return pick.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text).ToArray();
                });
                // The stair takes the row's step count, its step height as shown with two
                // decimals, and the floor height of 300; the basics panel's step box follows as
                // well.
                Assert.Equal(int.Parse(row[0]), bieg.LiczbaStopni);
                Assert.Equal(row[1], string.Format("{0:F2}", bieg.Stopien.Wysokosc));
                Assert.Equal(300f, bieg.Wysokosc, 1);
                Assert.Equal(bieg.LiczbaStopni, (int)Priv.Get<NumericUpDown>(w.Panel<frmPropsPodstawy>(), "numLiczbaStopni").Value);
                Assert.NotEqual(before, MainWindow.Ink(MainWindow.Picture(w.Single)));
                w.NoErrors();
            }
        }

        // Ceiling opening
        [Fact]
        public void CeilingOpeningIsEditedShownAndHiddenAndFittingShowsTheDemoMessage()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('I');
                // The opening object is kept so that later stairs can be checked to share it.
                cOtworWstropie os = w.Single.Data.OS;
                int hidden = MainWindow.Ink(MainWindow.Picture(w.Single));

                // The show command sets Pokaz, checks its own button and makes the opening add ink
                // to the plan.
                w.Click("tsBtnOtworStrop_Pokaz");
                Assert.True(os.Pokaz);
                Assert.True(w.Get<ToolStripButton>("tsBtnOtworStrop_Pokaz").Checked);
                int shown = MainWindow.Ink(MainWindow.Picture(w.Single));
                Assert.True(shown > hidden, "the opening is not drawn");

                // The editor opens with a lower dimension of 300; OK stores 150 and redraws the
                // plan.
                Modal.Answer(() => w.Click("edytujOtworMenu"), dlg =>
                {
                    Assert.IsType<frmOtworWstropie>(dlg);
                    Assert.Equal(300m, Priv.Get<NumericUpDown>(dlg, "numWymDolny").Value);
                    Priv.Get<NumericUpDown>(dlg, "numWymDolny").Value = 150;
                    Priv.Get<Button>(dlg, "btnOK").PerformClick();
                    return 0;
                });
                Assert.Equal(150f, os.WymDolny);
                Assert.NotEqual(shown, MainWindow.Ink(MainWindow.Picture(w.Single)));
                // Cancel throws away the 250 typed, so the model keeps 150.
                Modal.Answer(() => w.Click("tsBtnOtworStrop_Edycja"), dlg =>
                {
                    Priv.Get<NumericUpDown>(dlg, "numWymDolny").Value = 250;
                    Priv.Get<Button>(dlg, "btnAnuluj").PerformClick();
                    return 0;
                });
                Assert.Equal(150f, os.WymDolny);

                // the project's one opening is every stair's opening
                w.NewStair('L');
                Assert.Same(os, w.Single.Data.OS);
                // The menu item flips the same shared flag back off and clears its own check mark.
                w.Click("pokazOtworMenu");
                Assert.False(os.Pokaz);
                Assert.False(w.Get<ToolStripMenuItem>("pokazOtworMenu").Checked);

                // Fitting to the opening is refused in the same way from the menu and from the
                // toolbar.
                Assert.Equal(Demo, Modal.Message(() => w.Click("dopasujDoOtworuMenu")));
                Assert.Equal(Demo, Modal.Message(() => w.Click("tsBtnOtworStrop_Dopasuj")));
                w.NoErrors();
            }
        }

        // Project data
        [Fact]
        public void ProjectDataDialogPutsTitleAndNumberInTheStatusBar()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('U');
                // " - " stands in the status bar until project data is entered.
                Assert.Equal(" - ", w.Get<ToolStripItem>("slblNazwaProjektu_Value").Text);
                Modal.Answer(() => w.Click("daneProjektoweMenu"), dlg =>
                {
                    frmProjektInfo info = Assert.IsType<frmProjektInfo>(dlg);
                    // The drawing title box is disabled, so only the project title and number are
                    // filled in.
                    Assert.False(info.txtTytulRysunku.Enabled);
                    Priv.Get<TextBox>(dlg, "txtTytulProjektu").Text = "Dom Kowalskich";
                    Priv.Get<TextBox>(dlg, "txtNrProjektu").Text = "12/2026";
                    Priv.Get<Button>(dlg, "btnOK").PerformClick();
                    return 0;
                });
                // After OK, the title and number reach both status bar labels and the project's
                // ProjektInfo.
                Assert.Equal("Dom Kowalskich", w.Get<ToolStripItem>("slblNazwaProjektu_Value").Text);
                Assert.Equal("12/2026", w.Get<ToolStripItem>("slblNrProjektu_Value").Text);
                Assert.Equal("Dom Kowalskich", w.Form.myStairProject.ProjektInfo.TytulProjektu);
                w.NoErrors();
            }
        }

        // Template: a stair of a project file becomes the template new stairs start from
        [Fact]
        public void TemplateFromAProjectFileIsWhatNewStairsStartFrom()
        {
            // Temporary project file; it is deleted only after both windows are done.
            string file = Path.Combine(Path.GetTempPath(), "sp_template_test.stp");
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('I');
                Bieg2D bieg = (Bieg2D)w.Single.Data.Biegi[0];
                // 9 steps and a width of 123 differ from the standard values, so a new stair built
                // from the template can be told apart.
                bieg.LiczbaStopni = 9;
                bieg.Szerokosc = 123;
                // SaveToFile is called directly to write the project with this one stair.
                w.Call("SaveToFile", file);
            }
            using (MainWindow w = new MainWindow())
            {
                Modal.Answer(() => w.Click("ustawieniaPoczMenu"), dlg =>
                {
                    Assert.IsType<frmSzablon>(dlg);
                    // A fresh window starts on the standard values.
                    Assert.True(Priv.Get<RadioButton>(dlg, "radStandard").Checked);
                    // A nested Modal.Answer answers the file dialog opened by the load button with
                    // the saved file.
                    Modal.Answer(() => Priv.Get<Button>(dlg, "btnWczytaj").PerformClick(), fd => { Modal.ChooseFile(fd, file); return 0; });
                    ComboBox stairs = Priv.Get<ComboBox>(dlg, "cboSchody");
                    // Loading lists the file's stairs and switches the source to the file.
                    Assert.Equal(new object[] { "Schody I 1" }, stairs.Items.Cast<object>().ToArray());
                    Assert.True(Priv.Get<RadioButton>(dlg, "radZPliku").Checked);
                    Priv.Get<Button>(dlg, "btnOK").PerformClick();
                    return 0;
                });
                w.NewStair('I');
                Bieg2D bieg = (Bieg2D)w.Single.Data.Biegi[0];
                Assert.Equal(9, bieg.LiczbaStopni);
                Assert.Equal(123f, bieg.Szerokosc);
                w.NewStair('L');
                Assert.Equal(123f, ((Bieg2D)w.Single.Data.Biegi[0]).Szerokosc);

                // back to the standard values
                Modal.Answer(() => w.Click("tsBtnSzablon"), dlg =>
                {
                    Assert.True(Priv.Get<RadioButton>(dlg, "radZPliku").Checked);
                    Priv.Get<RadioButton>(dlg, "radStandard").PerformClick();
                    Priv.Get<Button>(dlg, "btnOK").PerformClick();
                    return 0;
                });
                w.NewStair('I');
                Assert.Equal(16, ((Bieg2D)w.Single.Data.Biegi[0]).LiczbaStopni);
                w.NoErrors();
            }
            File.Delete(file);
        }

        // Template: a template read from a project file is kept over exit and restart, and its
        // winder count box keeps to the counts new L and C stairs are built with
        [Fact]
        public void TemplateFromAProjectFileSurvivesARestartAndItsWinderCountsBuildLAndCStairs()
        {
            string file = Path.Combine(Path.GetTempPath(), "sp_template_winders_test.stp");
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('I');
                ((Bieg2D)w.Single.Data.Biegi[0]).LiczbaStopni = 9;
                w.Call("SaveToFile", file);
            }
            using (MainWindow w = new MainWindow())
            {
                Modal.Answer(() => w.Click("ustawieniaPoczMenu"), dlg =>
                {
                    Modal.Answer(() => Priv.Get<Button>(dlg, "btnWczytaj").PerformClick(), fd => { Modal.ChooseFile(fd, file); return 0; });
                    NumericUpDown winders = Priv.Get<NumericUpDown>(dlg, "numLiczbaStopniZab");
                    // Ten presses run past the lower end of the winder box's range, so it settles
                    // on its lowest value, which builds an L with 3 winders.
                    for (int i = 0; i < 10; i++) { winders.DownButton(); }
                    Priv.Get<Button>(dlg, "btnOK").PerformClick();
                    return 0;
                });
                w.NewStair('L');
                Assert.Equal(3, ((Zabieg2D)w.Single.Data.Zabiegi[0]).LiczbaStopniZabiegowych);
                w.NoErrors();
                // Exiting writes the settings, including the template taken from the file, before
                // a new window starts.
                w.Click("zakończToolStripMenuItem");

                using (MainWindow again = new MainWindow(false))
                {
                    Modal.Answer(() => again.Click("ustawieniaPoczMenu"), dlg =>
                    {
                        // The template source read from the file is still selected after the
                        // restart.
                        Assert.True(Priv.Get<RadioButton>(dlg, "radZPliku").Checked);
                        NumericUpDown winders = Priv.Get<NumericUpDown>(dlg, "numLiczbaStopniZab");
                        // Ten presses up reach the other end of the range: the next L has 4
                        // winders and still the 9 steps taken from the file.
                        for (int i = 0; i < 10; i++) { winders.UpButton(); }
                        Priv.Get<Button>(dlg, "btnOK").PerformClick();
                        return 0;
                    });
                    again.NewStair('L');
                    Assert.Equal(9, ((Bieg2D)again.Single.Data.Biegi[0]).LiczbaStopni);
                    Assert.Equal(4, ((Zabieg2D)again.Single.Data.Zabiegi[0]).LiczbaStopniZabiegowych);

                    // the largest count still builds a C stair with two winders, which draws
                    again.NewStair('C');
                    SP_Forms.frmPropsKonstr_C c = again.Panel<SP_Forms.frmPropsKonstr_C>();
                    int landings = MainWindow.Ink(MainWindow.Picture(again.Single));
                    // Even with the largest winder count, switching C to winder-winder succeeds
                    // and changes the drawing.
                    Priv.Get<RadioButton>(c, "radZabZab").PerformClick();
                    MainWindow.Pump();
                    Assert.Equal(enTypSchodow.C_ZabiegZabieg, again.Single.Data.TypSchodow);
                    Assert.NotEqual(landings, MainWindow.Ink(MainWindow.Picture(again.Single)));
                    again.NoErrors();
                }
            }
            File.Delete(file);
        }
    }
}
