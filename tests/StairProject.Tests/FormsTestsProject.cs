/*
 * Exercises the main window's project handling: writing and reopening a project file, the
 * recent-files list and the state file kept in the user data folder, refusing a file that holds
 * another type, the commands the demo blocks, deleting and renaming stairs through the explorer
 * list, closing the project, and the About, licence and Help items. Each test starts from a
 * MainWindow that cleared the settings and state files, so nothing carries over from an earlier
 * test. Items are clicked by field name; handlers of hidden or disabled items are called directly
 * by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using GarbeLor;
using RaldeRio.SP_Presentation;
using Xunit;

namespace StairProject.Tests
{
    /// <summary>Through the main window: project files, delete, rename, close, About, licence, Help.</summary>
    public class FormsTestsProject
    {
        /// <summary>
        /// The message each demo-blocked command shows, compared word for word.
        /// </summary>
        const string Demo = "W wersji demonstracyjnej ta funkcja jest niedostępna.";

        // Project files
        [Fact]
        public void OpeningAProjectFileRebuildsItsStairsListsItInRecentFilesAndKeepsTheState()
        {
            string file = Path.Combine(Path.GetTempPath(), "sp_forms_open.stp");
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('I');
                w.NewStair('C');
                w.Form.myStairProject.ProjektInfo.TytulProjektu = "Hala";
                // The window is disposed before the next one opens, and the next MainWindow clears
                // the user data, so only this file carries the two stairs over.
                w.Call("SaveToFile", file);   // the program's own writer (the demo's Save shows a message)
            }
            using (MainWindow w = new MainWindow())
            {
                // In the open-file dialog the path is typed into the file name box and Open is
                // clicked.
                Modal.Answer(() => w.Click("otwórzToolStripMenuItem"), dlg => { Modal.ChooseFile(dlg, file); return 0; });
                string[] names = { "Schody I 1", "Schody C 1" };
                // The MDI children come in no checked order; ordering by n == "Schody C 1" puts it
                // last (false sorts before true), matching the saved order.
                Assert.Equal(names, w.Form.MdiChildren.Select(f => f.Text).OrderBy(n => n == "Schody C 1").ToArray());
                Assert.Equal(names, w.ExplorerNames);
                // The second document is rebuilt as its own stair type, Schody_C.
                Assert.IsType<SP_Data.Schody_C>(w.Form.myStairProject.Docs[1]);
                Assert.EndsWith(" - " + file, w.Form.Text);
                Assert.Equal("Hala", w.Get<ToolStripItem>("slblNazwaProjektu_Value").Text);
                // The reopened stair is drawn in the single preview with more than 500 pixels
                // differing from the background.
                Assert.True(MainWindow.Ink(MainWindow.Picture(w.Single)) > 500);

                // the project state in the user data folder
                using (FileStream s = File.OpenRead(MainWindow.StateFile))
                {
                    // The state file is read with BinaryFormatter and the program's
                    // printer-settings surrogate selector; its document names show that the opened
                    // project was written there.
                    cStairProject state = (cStairProject)new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector }.Deserialize(s);
                    Assert.Equal(names, state.Docs.Select(d => d.Name).ToArray());
                }

                // the recent-files list opens it again
                ToolStripMenuItem recent = w.Get<ToolStripMenuItem>("ostatnioOtwartePlikiToolStripMenuItem");
                // The opened file is at the top of the recent-files menu, with its full path in
                // Tag.
                Assert.Equal(file, recent.DropDownItems[0].Tag);
                w.Click("tsBtnZamknijProjekt");
                Assert.Empty(w.Form.MdiChildren);
                // After the project is closed, the recent-files entry opens both stairs again.
                recent.DropDownItems[0].PerformClick();
                MainWindow.Pump();
                Assert.Equal(2, w.Form.MdiChildren.Length);

                // a file that is no project: a message, nothing opened
                File.WriteAllText(file, "no project");
                // Once the file holds plain text, the same entry shows the read-error message and
                // opens nothing.
                Assert.Equal("Błąd odczytu pliku.", Modal.Message(() => recent.DropDownItems[0].PerformClick()));
                Assert.Empty(w.Form.MdiChildren);
                Assert.Empty(w.ExplorerNames);
                w.NoErrors();
            }
            File.Delete(file);
        }

        // Project files: a file holding an object of another type is refused before that object is built
        [Fact]
        public void OpeningAFileOfAnotherTypeShowsTheErrorWithoutBuildingItsObject()
        {
            string file = Path.Combine(Path.GetTempPath(), "sp_forms_other.stp");
            // The file holds a serialized OtherData rather than a project.
            using (FileStream s = File.Create(file)) { new BinaryFormatter().Serialize(s, new OtherData()); }
            // Built is static, so it is reset before the load; only the deserializing constructor
            // sets it.
            OtherData.Built = false;
            using (MainWindow w = new MainWindow())
            {
                Assert.Equal("Błąd odczytu pliku.", Modal.Message(() => w.Call("LoadFromFile", file)));
                // Built stays false only if the load refuses the type before calling OtherData's
                // serialization constructor.
                Assert.False(OtherData.Built, "the object in the file was built");
                Assert.Empty(w.Form.MdiChildren);
                w.NoErrors();
            }
            File.Delete(file);
        }

        [Serializable]
        public class OtherData : ISerializable
        {
            public static bool Built;
            public OtherData() { }
            protected OtherData(SerializationInfo info, StreamingContext context) { Built = true; }
            public void GetObjectData(SerializationInfo info, StreamingContext context) { }
        }

        // Project files: the demo restrictions
        [Fact]
        public void SaveSaveAsExportImportCopyAndPasteShowTheDemoMessage()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('L');
                // Each of these eleven items must be enabled, so its click reaches the handler,
                // and must show the demo message.
                string[] items = { "zapiszToolStripMenuItem", "tsBtnZapiszProjekt", "zapiszJakoToolStripMenuItem",
                    "eksportujToolStripMenuItem", "eksportujToolStripMenuItem1", "imporujToolStripMenuItem", "importujToolStripMenuItem",
                    "kopiujMenu", "tsBtnCopy", "kopiujToolStripMenuItem", "tsBtnPaste" };
                foreach (string item in items)
                {
                    Assert.True(w.Get<ToolStripItem>(item).Enabled, item + " is disabled");
                    Assert.Equal(Demo, Modal.Message(() => w.Click(item)));
                }
                // Still one window and one document, so nothing was pasted, imported or copied
                // into the project.
                Assert.Single(w.Form.MdiChildren);
                Assert.Single(w.Form.myStairProject.Docs);
                w.NoErrors();
            }
        }

        // Delete from the toolbar, the Edit menu and the explorer's menu
        [Fact]
        public void DeleteRemovesTheActiveStairFromWindowsExplorerAndProject()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('I');
                w.NewStair('L');
                w.NewStair('U');
                // The toolbar delete removes the active stair, the U stair made last.
                w.Click("tsBtnDelete");
                Assert.Equal(new[] { "Schody I 1", "Schody L 1" }, w.ExplorerNames);
                Assert.Equal(w.ExplorerNames, w.Form.myStairProject.Docs.Select(d => d.Name).ToArray());
                Assert.Equal(2, w.Form.MdiChildren.Length);

                // picked in the explorer, deleted from the Edit menu
                w.Explorer.Items[0].Selected = true;
                // Selecting the first item and raising OnClick activates that stair's window, and
                // the single preview takes the same Data.
                Priv.Call(w.Explorer, "OnClick", EventArgs.Empty);
                MainWindow.Pump();
                Assert.Equal("Schody I 1", w.Active.Text);
                Assert.Same(w.Active.Data, w.Single.Data);
                w.Click("usunMenu");
                Assert.Equal(new[] { "Schody L 1" }, w.ExplorerNames);
                Assert.Equal("Schody L 1", w.Form.myStairProject.Docs.Single().Name);
                // With one stair left, the single preview shows it.
                Assert.Equal("Schody L 1", w.Single.Data.Name);

                w.Click("usunToolStripMenuItem2");
                Assert.Empty(w.Form.MdiChildren);
                Assert.Empty(w.ExplorerNames);
                // Deleting the last stair disables the properties panel and the delete button.
                Assert.False(w.Get<Control>("panProps").Enabled);
                Assert.False(w.Get<ToolStripItem>("tsBtnDelete").Enabled);
                w.NewStair('I');
                // The deleted stair's name is given again to the next stair of that type.
                Assert.Equal("Schody I 1", w.Active.Text);
                w.NoErrors();
            }
        }

        // Rename in the explorer; a taken name is refused
        [Fact]
        public void RenameInTheExplorerRenamesTheStairAndRefusesATakenName()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('I');
                w.NewStair('L');
                ListView explorer = w.Explorer;
                Func<string, bool> rename = name =>
                {
                    // The lambda edits item 1 as the list does: before-edit, then after-edit with
                    // the new text; it reports false when the handler set CancelEdit.
                    Priv.Call(explorer, "OnBeforeLabelEdit", new LabelEditEventArgs(1));
                    LabelEditEventArgs after = new LabelEditEventArgs(1, name);
                    Priv.Call(explorer, "OnAfterLabelEdit", after);
                    return !after.CancelEdit;
                };
                // Item 1 is selected because the stair made last is the active one.
                Assert.True(explorer.Items[1].Selected);
                Assert.True(rename("Klatka schodowa"));
                Assert.Equal("Klatka schodowa", w.Form.myStairProject.Docs[1].Name);
                Assert.Equal("Klatka schodowa", w.Active.Text);

                // A name another stair holds is refused and the stair keeps its name.
                Assert.False(rename("Schody I 1"));
                Assert.Equal("Klatka schodowa", w.Form.myStairProject.Docs[1].Name);

                w.NewStair('L');
                // The next L stair is named Schody L 1 again because the renamed stair no longer
                // holds that name.
                Assert.Equal("Schody L 1", w.Active.Text);
                w.NoErrors();
            }
        }

        // A rename typed in the explorer's own edit box, ended by Enter or by a click on an empty spot
        [Fact]
        public void RenameEndedByEnterOrByAClickElsewhereRenamesTheStair()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('C');
                w.NewStair('C');
                ListView explorer = w.Explorer;
                // item_control is a private control of Mono's ListView; the edit box is searched
                // for inside it.
                Control items = Priv.Get<Control>(explorer, "item_control");
                Action<string> type = name =>
                {
                    // BeginEdit opens the edit box with the old name selected, so SelectedText
                    // replaces it.
                    explorer.Items[1].BeginEdit();
                    MainWindow.Find<TextBox>(items).SelectedText = name;   // typed over the selected old name
                };
                // Enter as the keyboard gives it: a key-down posted to the edit box (the message loop adds its character)
                Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
                // XplatUI.PostMessage is internal to Mono's WinForms and is found by its parameter
                // types, with Msg taken from the same assembly.
                MethodInfo post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage",
                    BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
                Action enter = () =>
                {
                    post.Invoke(null, new object[] { MainWindow.Find<TextBox>(items).Handle, Enum.ToObject(msg, 0x0100), (IntPtr)Keys.Enter, IntPtr.Zero });
                    MainWindow.Pump();
                };
                type("Schody C 3");
                enter();
                Assert.Equal("Schody C 3", w.Form.myStairProject.Docs[1].Name);
                // The explorer list and the window title show the new name too.
                Assert.Equal(new[] { "Schody C 1", "Schody C 3" }, w.ExplorerNames);
                Assert.Equal("Schody C 3", w.Active.Text);

                type("Schody C 1");
                enter();
                // Schody C 1 belongs to the first stair, so this rename is refused.
                Assert.Equal("Schody C 3", w.Form.myStairProject.Docs[1].Name);

                // a click on an empty spot: Mono clears the selection, then the edit box loses the focus
                type("Klatka schodowa");
                // Clearing the selection and focusing the list takes the focus from the edit box,
                // which ends the edit although no item is selected any more.
                explorer.SelectedIndices.Clear();
                explorer.Focus();
                MainWindow.Pump();
                // NoErrors comes before the name checks so that an exception in a handler is
                // reported as the cause.
                w.NoErrors();
                Assert.Equal("Klatka schodowa", w.Form.myStairProject.Docs[1].Name);
                Assert.Equal("Klatka schodowa", w.Active.Text);
            }
        }

        // Close the project (exit is in the start test)
        [Fact]
        public void CloseProjectEmptiesTheWorkspaceAndANewStairStartsANewProject()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('O');
                w.NewStair('U');
                cStairProject old = w.Form.myStairProject;
                w.Click("tsBtnZamknijProjekt");
                Assert.Empty(w.Form.MdiChildren);
                Assert.Empty(w.ExplorerNames);
                // The single preview is hidden along with the closed windows.
                Assert.False(w.Single.Visible);
                Assert.False(w.Get<Control>("panProps").Enabled);
                // The close-project button is hidden, not only disabled.
                Assert.False(w.Get<ToolStripItem>("tsBtnZamknijProjekt").Available);
                // The title is back to the program name with no file.
                Assert.Equal("RALDERIO StairProject 2 * Wersja demonstracyjna *", w.Form.Text);

                w.NewStair('O');
                // A new stair after closing starts a fresh project object, holding only that
                // stair.
                Assert.NotSame(old, w.Form.myStairProject);
                Assert.Equal(new[] { "Schody O 1" }, w.Form.myStairProject.Docs.Select(d => d.Name).ToArray());
                w.NoErrors();
            }
        }

        // About, licence and Help
        [Fact]
        public void AboutShowsTheVersionLicenceIsRefusedAndHelpNeedsItsFile()
        {
            using (MainWindow w = new MainWindow())
            {
                string about = Modal.Answer(() => w.Click("oProgramieToolStripMenuItem"), dlg => Priv.Get<Label>(dlg, "lblWersja").Text);
                Assert.IsType<frmProgramInfo>(Modal.Seen);
                // The About dialog shows the version in its lblWersja label.
                Assert.StartsWith("Wersja: 2.2.0.0 / ", about);

                // The licence item is disabled, so its handler is called directly.
                Assert.False(w.Get<ToolStripItem>("licencjaToolStripMenuItem").Enabled);
                // what the (disabled) menu item would open
                Modal.Answer(() => w.Call("licencjaToolStripMenuItem_Click", null, EventArgs.Empty), dlg =>
                {
                    frmLicenseQLM licence = Assert.IsType<frmLicenseQLM>(dlg);
                    Assert.Equal("Brak ważnej licencji.", Priv.Get<Label>(dlg, "lblStan").Text);
                    licence.txtKey.Text = "AAAA-BBBB-CCCC-DDDD";
                    // The licence client refuses every key, so OK shows the invalid-key message
                    // and the dialog stays open.
                    Assert.Equal("Nieprawidłowy klucz licencji.", Modal.Message(() => Priv.Get<Button>(dlg, "btnOK").PerformClick()));
                    Assert.True(dlg.Visible);
                    return 0;
                });
                // The refused key is not stored in the settings.
                Assert.Equal(string.Empty, Priv.Get<cAppSettings>(w.Form, "myAppSettings").LicenseKey);

                // With no help file beside the program, clicking Help opens no form.
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "sp2help.chm")));
                int open = Application.OpenForms.Count;
                w.Click("pomoc2ToolStripMenuItem");
                Assert.Equal(open, Application.OpenForms.Count);
                w.NoErrors();
            }
        }
    }
}
