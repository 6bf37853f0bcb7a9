using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldeRio.SP_Presentation;
using SP_Forms;
using Xunit;

// WinForms under Mono share one X11 driver: forms tests must not run beside other tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StairProject.Tests
{
    /// <summary>
    /// The program's main window shown on the test thread, with its user data files cleared
    /// before and after, and helpers to reach its private parts and answer its modal dialogs.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        public static readonly string UserDir = Application.UserAppDataPath;
        public static readonly string SettingsFile = Path.Combine(UserDir, "sp_AppSettings.cfg");
        public static readonly string StateFile = Path.Combine(UserDir, "sp_LastStairProject.stp");
        public readonly frmMain Form;
        /// <summary>Exceptions the program's event handlers raised inside the message loop.</summary>
        public readonly List<Exception> Errors = new List<Exception>();

        public MainWindow(bool clearUserData = true)
        {
            if (clearUserData) { ClearUserData(); }
            Application.ThreadException += OnError;
            Form = new frmMain();
            Form.Show();
            Pump();
        }

        public static void ClearUserData()
        {
            File.Delete(SettingsFile);
            File.Delete(StateFile);
        }

        /// <summary>Records the exception, then ends as Mono does without a handler (prints and exits).</summary>
        void OnError(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Errors.Add(e.Exception);
            Application.Exit();
        }

        /// <summary>Fails on the first exception a handler raised in the message loop.</summary>
        public void NoErrors()
        {
            if (Errors.Count > 0) { throw new Exception("handler failed: " + Errors[0].Message, Errors[0]); }
        }

        /// <summary>Closes the window (faults on closing are the close tests' business) and
        /// disposes whatever it left open.</summary>
        public void Dispose()
        {
            // what the test left to Mono's finalizer thread (graphics, fonts) is freed here, while this
            // thread waits, not beside the next test's drawing
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try
            {
                if (!Form.IsDisposed) { Form.Close(); }
                Pump();
            }
            catch (Exception e) { Console.WriteLine("closing: " + e.Message); }
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                try { f.Dispose(); } catch (Exception e) { Console.WriteLine("disposing: " + e.Message); }
            }
            if (!Form.IsDisposed) { Form.Dispose(); }
            Application.ThreadException -= OnError;
            ClearUserData();
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) { Application.DoEvents(); }
        }

        public T Get<T>(string field) { return Priv.Get<T>(Form, field); }
        public object Call(string method, params object[] args) { return Priv.Call(Form, method, args); }

        /// <summary>Clicks a menu item or toolbar button of the main window by its field name.</summary>
        public void Click(string item)
        {
            Get<ToolStripItem>(item).PerformClick();
            Pump();
        }

        public frmStairPreview Active { get { return (frmStairPreview)Form.ActiveMdiChild; } }
        public frmStairPreview Single { get { return Get<frmStairPreview>("wPreviewMax"); } }
        public ListView Explorer { get { return Get<ListView>("listViewDocuments"); } }
        public string[] ExplorerNames { get { return Explorer.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); } }

        /// <summary>The docked property panel of the given type (inside the property window).</summary>
        public T Panel<T>() where T : Control
        {
            return Find<T>(Get<Control>("wProps"));
        }

        public static T Find<T>(Control c) where T : Control
        {
            if (c is T) { return (T)c; }
            foreach (Control child in c.Controls)
            {
                T found = Find<T>(child);
                if (found != null) { return found; }
            }
            return null;
        }

        /// <summary>Types a value into a number box as a user does: focus, then the new value.</summary>
        public static void Type(NumericUpDown box, decimal value)
        {
            box.Focus();
            Assert.True(box.Focused, box.Name + " takes no focus");
            box.Value = value;
            Pump();
        }

        /// <summary>A user's click on a check box or radio button.</summary>
        public static void Tick(ButtonBase box)
        {
            Priv.Call(box, "OnClick", EventArgs.Empty);
            Pump();
        }

        public frmStairPreview NewStair(char type)
        {
            Click("tsmi_Type_" + type);
            return Active;
        }

        /// <summary>Pixels of the bitmap that differ from its corner (background) pixel.</summary>
        public static int Ink(Bitmap bmp)
        {
            System.Drawing.Imaging.BitmapData bits = bmp.LockBits(new Rectangle(Point.Empty, bmp.Size),
                System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int[] px = new int[bmp.Width * bmp.Height];
            System.Runtime.InteropServices.Marshal.Copy(bits.Scan0, px, 0, px.Length);
            bmp.UnlockBits(bits);
            int bg = px[px.Length - bmp.Width];
            return px.Count(c => c != bg);
        }

        /// <summary>The preview window's picture, drawn by its own paint code.</summary>
        public static Bitmap Picture(Control preview)
        {
            Bitmap bmp = new Bitmap(Math.Max(preview.Width, 100), Math.Max(preview.Height, 100));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Priv.Call(preview, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, bmp.Size)));
            }
            return bmp;
        }
    }

    public static class Priv
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) { return (T)f.GetValue(o); }
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null) { return (T)p.GetValue(o, null); }
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(All).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try { return m.Invoke(o, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }
    }

    /// <summary>
    /// Answers a modal window: runs open() and, from a timer inside the modal loop, hands the
    /// first new visible form to answer() and closes it if still open. Any other window that
    /// open() shows afterwards is closed and fails the call with its text.
    /// </summary>
    public static class Modal
    {
        public static Form Seen;

        public static T Answer<T>(Action open, Func<Form, T> answer)
        {
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            T result = default(T);
            Form seen = null;
            List<Form> shown = new List<Form>();
            bool busy = false;
            Exception error = null;
            string unexpected = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                if (busy) { return; }
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !before.Contains(x) && x.Visible && x.Modal && x != seen);
                if (f == null) { return; }
                shown.Add(f);
                if (seen != null)
                {
                    unexpected = unexpected ?? MessageText(f);
                    f.Close();
                    return;
                }
                seen = f;
                busy = true;
                try { result = answer(f); }
                catch (Exception e) { error = e; }
                busy = false;
                if (!f.IsDisposed && f.Visible) { f.Close(); }
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Mono's Form finalizer clears Owner, which lays the owner out from the finalizer thread
            // beside later drawing: clear it here for the windows that open() showed
            foreach (Form f in shown) { if (!f.IsDisposed) { f.Owner = null; } }
            MainWindow.Pump();
            if (error != null) { throw new Exception("in the dialog: " + error.Message, error); }
            Assert.True(unexpected == null, "unexpected window: " + unexpected);
            Seen = seen;
            Assert.True(seen != null, "no dialog was shown");
            return result;
        }

        /// <summary>Runs open(), which must show a message box; returns its text.</summary>
        public static string Message(Action open)
        {
            return Answer(open, f => MessageText(f));
        }

        /// <summary>Picks a file in Mono's open-file dialog: its name typed in, then Open.</summary>
        public static void ChooseFile(Form dialog, string path)
        {
            Label label = dialog.Controls.OfType<Label>().First(l => l.Text == "File name:");
            ComboBox box = dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox))
                .OrderBy(c => Math.Abs(c.Top - label.Top)).First();
            box.Text = path;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        public static string MessageText(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? f.Text : (string)text.GetValue(f);
        }
    }
}
