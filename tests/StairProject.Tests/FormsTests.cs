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
    /// <summary>Jobs 1-4 through the main window: start, new stairs, preview views, property panels.</summary>
    public class FormsTests
    {
        static cAppSettings ReadSettings()
        {
            using (FileStream s = File.OpenRead(MainWindow.SettingsFile))
            {
                return (cAppSettings)new BinaryFormatter().Deserialize(s);
            }
        }

        // Job 1
        [Fact]
        public void StartShowsTheMainWindowAndKeepsSettingsInTheUserFolder()
        {
            MainWindow.ClearUserData();
            cAppSettings saved = new cAppSettings();
            saved.RecentFiles.Add("/tmp/earlier.stp");
            saved.IsSingleView = false;
            Directory.CreateDirectory(MainWindow.UserDir);
            using (FileStream s = File.Create(MainWindow.SettingsFile)) { new BinaryFormatter().Serialize(s, saved); }

            using (MainWindow w = new MainWindow(false))
            {
                Assert.Equal(new[] { "Plik", "Edycja", "&Okno", "Pomoc" },
                    w.Get<MenuStrip>("MainMenuStrip").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Assert.True(w.Get<ToolStrip>("MainToolStrip").Visible);
                Assert.True(w.Get<ToolStripItem>("Typ_O_ToolStripButton").Visible);
                Assert.True(w.Explorer.Visible);
                Assert.Empty(w.ExplorerNames);
                Form props = w.Get<Form>("wProps");
                Assert.True(props.Visible && props.Parent == w.Get<Control>("panProps"));

                // loaded: the recent file and the multi-document view
                ToolStripMenuItem recent = w.Get<ToolStripMenuItem>("ostatnioOtwartePlikiToolStripMenuItem");
                Assert.Equal("/tmp/earlier.stp", recent.DropDownItems[0].Tag);
                Assert.False(w.Form.IsSingleView);

                w.NewStair('I');
                w.Click("widokPojedyńczegoDokumentuToolStripMenuItem");
                w.Click("zakończToolStripMenuItem");
                Assert.True(w.Form.IsDisposed);

                // saved on exit
                cAppSettings read = ReadSettings();
                Assert.True(read.IsSingleView);
                Assert.Equal("/tmp/earlier.stp", read.RecentFiles[0]);
            }
        }
    }
}
