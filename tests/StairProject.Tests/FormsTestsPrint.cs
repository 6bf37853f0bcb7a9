/*
 * Drives the main window's print paths through their dialogs: the print preview with each printout
 * kind, a fixed scale and the margins; the preview opened twice; page setup and printing to a
 * printer; the preview with no printers; and the screen preview. Each test opens a MainWindow,
 * makes a stair through the Type menu and answers the modal dialogs from inside their loops with
 * Modal.Answer, then calls NoErrors so an exception raised in a handler fails the test. PageInk is
 * the shared measure: it makes a preview control render again and counts the non-background pixels
 * of its first page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using RaldeRio.SP_PrintPreviewDialog;
using Xunit;

namespace StairProject.Tests
{
    /// <summary>Through the main window: print preview, margins, scale, printer.</summary>
    public class FormsTestsPrint
    {
        /// <summary>Ink on the first page a print preview control shows.</summary>
        static int PageInk(PrintPreviewControl preview)
        {
            // InvalidatePreview drops the rendered pages and the pumping lets the control render
            // them again, so the page read next reflects the latest change of printout kind, scale
            // or margins.
            preview.InvalidatePreview();
            MainWindow.Pump();
            // page_infos is a private field of Mono's PrintPreviewControl holding the rendered
            // pages; it is null or empty when nothing was rendered.
            PreviewPageInfo[] pages = Priv.Get<PreviewPageInfo[]>(preview, "page_infos");
            Assert.True(pages != null && pages.Length > 0, "the preview shows no page");
            // Ink measures a new Bitmap made from the page image, which is disposed afterwards.
            using (Bitmap page = new Bitmap(pages[0].Image))
            {
                return MainWindow.Ink(page);
            }
        }

        [Fact]
        public void PrintPreviewShowsEveryPrintoutOfTheActiveStairWithItsMarginsAndScale()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('L');
                // w.Single is the window held in the wPreviewMax field; its Data is the stair
                // model the print dialog draws, so its drawing mode and print settings are checked
                // on d.
                Schody2D d = w.Single.Data;
                Modal.Answer(() => w.Click("podgladWydrukuToolStripMenuItem"), dlg =>
                {
                    Assert.IsType<SP_PrintPreviewDialog>(dlg);
                    // While the print preview is open the stair draws in Print mode; once the
                    // dialog closes it must be back in Preview.
                    Assert.Equal(enTrybRysowania.Print, d.TrybRysowania);
                    MainWindow.Pump();
                    ComboBox kinds = Priv.Get<ComboBox>(dlg, "cboTypWydruku");
                    PrintPreviewControl preview = Priv.Get<PrintPreviewControl>(dlg, "PrintPreviewControl1");
                    // The printout combo lists the Nazwa of each cWydruk in the stair's print
                    // settings, in the same order.
                    Assert.Equal(d.UstawieniaWydruku.Wydruki.Select(x => x.Nazwa), kinds.Items.Cast<string>());
                    // The loop runs from the last entry to the first, so it ends on index 0, the
                    // printout that is Wydruki[0] and is used as the plan below.
                    for (int i = kinds.Items.Count - 1; i >= 0; i--)
                    {
                        kinds.SelectedIndex = i;
                        Assert.True(PageInk(preview) > 500, kinds.Items[i] + ": empty page");
                    }

                    // the plan at a fixed scale
                    cWydruk plan = d.UstawieniaWydruku.Wydruki[0];
                    // Clicking the scale radio button puts the plan into fixed-scale mode, which
                    // shows up in its TrybSkali.
                    Priv.Get<RadioButton>(dlg, "radSkala").PerformClick();
                    Assert.Equal(enTrybSkaliWydruku.Skala, plan.TrybSkali);
                    ComboBox scale = Priv.Get<ComboBox>(dlg, "cboSkala");
                    scale.SelectedIndex = scale.Items.Count - 1;
                    // The unboxing cast only works if the combo items are boxed floats; the chosen
                    // one must reach plan.Skala.
                    Assert.Equal((float)scale.Items[scale.Items.Count - 1], plan.Skala);
                    int scaled = PageInk(preview);
                    scale.SelectedIndex = 0;
                    // A different pixel count at the first and the last scale shows that the scale
                    // reaches the drawing.
                    Assert.NotEqual(scaled, PageInk(preview));

                    Modal.Answer(() => Priv.Get<Button>(dlg, "btnMarginesy").PerformClick(), m =>
                    {
                        // The margins dialog gets 30 in its left box and is confirmed with OK.
                        Priv.Get<NumericUpDown>(m, "numLewy").Value = 30;
                        Priv.Get<Button>(m, "btnOK").PerformClick();
                        return 0;
                    });
                    // 118 is 30 mm in hundredths of an inch: 30 / 25.4 × 100 ≈ 118.1, kept as 118.
                    Assert.Equal(118, Priv.Get<PrintDocument>(dlg, "_PrintDocument").DefaultPageSettings.Margins.Left);
                    // reopened, it shows the margins in use, and OK keeps them
                    Modal.Answer(() => Priv.Get<Button>(dlg, "btnMarginesy").PerformClick(), m =>
                    {
                        // Converted back, 118 hundredths are 1.18 × 25.4 = 29.972 mm, which rounds
                        // to 30.0 at one decimal.
                        Assert.Equal(30m, Math.Round(Priv.Get<NumericUpDown>(m, "numLewy").Value, 1));
                        Priv.Get<Button>(m, "btnOK").PerformClick();
                        return 0;
                    });
                    // Confirming unchanged margins keeps 118, so the round trip through the box
                    // does not drift.
                    Assert.Equal(118, Priv.Get<PrintDocument>(dlg, "_PrintDocument").DefaultPageSettings.Margins.Left);

                    // The print button of the preview shows the demo message rather than printing.
                    Assert.Equal("W wersji demonstracyjnej ta funkcja jest niedostępna.",
                        Modal.Message(() => Priv.Get<ToolStripItem>(dlg, "tsBtnPrint").PerformClick()));
                    return 0;
                });
                Assert.Equal(enTrybRysowania.Preview, d.TrybRysowania);
                w.NoErrors();
            }
        }

        [Fact]
        public void PrintPreviewReopenedShowsThePageAgain()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('C');
                // Two openings: the second must render a page as well as the first, after the
                // first was closed with the Close button.
                for (int i = 1; i <= 2; i++)
                {
                    int ink = Modal.Answer(() => w.Click("podgladWydrukuToolStripMenuItem"), dlg =>
                    {
                        int shown = PageInk(Priv.Get<PrintPreviewControl>(dlg, "PrintPreviewControl1"));
                        // The Close button closes the dialog itself; Modal.Answer then finds it
                        // closed and leaves it.
                        Priv.Get<ToolStripItem>(dlg, "tsBtnClose").PerformClick();
                        return shown;
                    });
                    Assert.True(ink > 500, "opening " + i + ": empty page");
                }
                w.NoErrors();
            }
        }

        [Fact]
        public void MainWindowSetsUpThePageAndPrintsTheActiveStairToThePrinter()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('I');
                // the items are hidden in the designer: their handlers are what they would run
                Modal.Answer(() => w.Call("ustawieniaStronyToolStripMenuItem_Click", null, EventArgs.Empty), dlg =>
                {
                    // Mono's page setup dialog is reached through its controls by Name: the
                    // landscape radio in the orientation group, then OK.
                    dlg.Controls.OfType<GroupBox>().First(g => g.Name == "groupbox_orientation").Controls.OfType<RadioButton>().First(r => r.Name == "radio_landscape").Checked = true;
                    dlg.Controls.OfType<Button>().First(b => b.Name == "button_ok").PerformClick();
                    return 0;
                });
                PrintDocument doc = w.Get<PrintDocument>("printDocument1");
                // printDocument1 holds the page settings the dialog edited.
                Assert.True(doc.DefaultPageSettings.Landscape);

                // The test expects the printout as a file in the PDF folder under the user's
                // personal folder; the files there beforehand are excluded.
                string pdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
                Directory.CreateDirectory(pdfDir);
                string[] before = Directory.GetFiles(pdfDir);
                Modal.Answer(() => w.Call("drukujToolStripMenuItem_Click", null, EventArgs.Empty), dlg =>
                {
                    // The print dialog is confirmed with its OK button.
                    dlg.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    return 0;
                });
                string printed = null;
                // Up to 300 polls 100 ms apart, about 30 seconds, wait for a new file of more than
                // 1000 bytes.
                for (int i = 0; i < 300 && printed == null; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    printed = Directory.GetFiles(pdfDir).Except(before).FirstOrDefault(f => new FileInfo(f).Length > 1000);
                }
                Assert.True(printed != null, "no page reached the printer");
                w.NoErrors();
            }
        }
    
        // Mono asks libcups for the printers on each call; libcups keeps its server per thread
        [System.Runtime.InteropServices.DllImport("libcups")]
        static extern void cupsSetServer(string server);

        [Fact]
        public void PrintPreviewWithoutPrintersSaysSoClosesAndKeepsTheStringerView()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('L');
                Schody2D d = w.Single.Data;
                // The stringer view is switched on first; it must still be on after the failed
                // preview.
                d.PoliczekAdvView = true;
                string message = null;
                Form stayed = null, box = null;
                int ticks = 0;
                // not Modal.Answer: the message box comes from the dialog's Load, when the dialog
                // already counts as shown; a dialog still open a second later has not closed itself
                using (Timer t = new Timer { Interval = 50 })
                {
                    // Each tick takes a visible modal form: a message box gives its text and is
                    // closed; the preview dialog is left for 20 ticks, about one second at 50 ms,
                    // before being recorded as stayed and closed.
                    t.Tick += delegate
                    {
                        Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                        if (f == null) { return; }
                        if (!(f is SP_PrintPreviewDialog)) { message = Modal.MessageText(f); box = f; }
                        else if (++ticks < 20) { return; }
                        else { stayed = f; }
                        f.Close();
                    };
                    t.Start();
                    // A server path with no socket gives libcups no printers on this thread; the
                    // finally passes null so libcups goes back to its default server.
                    cupsSetServer("/nonexistent/cups.sock");
                    try
                    {
                        // The printer list must really be empty at the click, otherwise the
                        // message checked below would not be reached.
                        Assert.Empty(PrinterSettings.InstalledPrinters);
                        w.Click("podgladWydrukuToolStripMenuItem");
                    }
                    finally { cupsSetServer(null); }
                }
                // as Modal.Answer does: Mono's finalizer of the undisposed message box would clear its Owner
                if (box != null && !box.IsDisposed) { box.Owner = null; }
                // With the default server restored the printers are listed again, so the test
                // needs at least one printer installed.
                Assert.NotEmpty(PrinterSettings.InstalledPrinters);
                Assert.Equal("Brak zainstalowanych drukarek.", message);
                // stayed is null only if the dialog closed itself within those 20 ticks.
                Assert.Null(stayed);
                Assert.True(d.PoliczekAdvView);
                Assert.Equal(enTrybRysowania.Preview, d.TrybRysowania);
                w.NoErrors();
            }
        }

        // a window of its own: Mono's preview and printing swap print controllers on the document
        [Fact]
        public void MainWindowPreviewsThePageOnScreen()
        {
            using (MainWindow w = new MainWindow())
            {
                w.NewStair('U');
                // toolStripButton1_Click opens a window whose PrintPreviewControl is found by type
                // with Find rather than by field name.
                int ink = Modal.Answer(() => w.Call("toolStripButton1_Click", null, EventArgs.Empty),
                    dlg => PageInk(MainWindow.Find<PrintPreviewControl>(dlg)));
                Assert.True(ink > 500, "the screen preview shows an empty page");

                w.NoErrors();
            }
        }
    }
}
