/*
 * A print-options form that docks into a host through IDockableForm. On load it replaces the
 * designer's items in the print-type combo with the names of enTypWydruku and fills the printer
 * combo with the installed printer names, then hides any docked child forms. It holds a Schody2D
 * model that SetData also passes to each docked form, and changes reported by docked forms are
 * raised again as Changed through OnChanged.
 */
using dkWinControlsLib;
using GarbeLor;
using SP_Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Resources;
using RaldeRio.SP_PrintPreviewDialog;

namespace SP_Forms
{
	public partial class frmPrint : Form,  IDockableForm
	{

		#region "  Konstruktor i podstawowe funkcje  "
		List<Form> liDockedForms = new List<Form>();
		List<Size> liDockedFormsDefSizes = new List<Size>();
		GarbeLor.Schody2D data;
		Size myDefaultSize;
		FontFamily[] aff = System.Drawing.FontFamily.Families;

		public frmPrint(GarbeLor.Schody2D myData)
			: base()
		{

			InitializeComponent();
			data = myData;
			myDefaultSize = this.Size;
			// The top padding becomes the form's whole designed height, replacing the designer
			// value, so padding-based layout starts below the designed controls.
			this.Padding = new Padding(0, myDefaultSize.Height, 0, 0);

		}
		private void frmPrint_Load(object sender, EventArgs e)
		{

			DockForms();
			this.cboTypWydruku.Items.Clear();
			// GetNames returns the enum's names in the order of their underlying values.
			string[] s = Enum.GetNames(typeof(GarbeLor.enTypWydruku));
			for (int i = 0; i < s.Length; i++)
			{
				this.cboTypWydruku.Items.Add(s[i]);
			}
			this.cboPrinters.Items.Clear();
			for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
			{
				cboPrinters.Items.Add(PrinterSettings.InstalledPrinters[i].ToString());
			}


			DoPage();
		}
		private void DoPage()
		{
			foreach (Form f in liDockedForms)
			{
				f.Visible = false;
			}
		}
		private List<DictionaryEntry> GetPanelNames()
		{
			List<DictionaryEntry> li = new List<DictionaryEntry>();
			li.Add(new DictionaryEntry("panStopnie", "Stopnie"));
			li.Add(new DictionaryEntry("panPoliczki", "Policzki"));
			return li;
		}

		private void DockForms()
		{

		}


		#endregion

		#region "  Obsługa zdarzeń  "
		private void DockedForm_Changed(object sender, EventArgs e)
		{
			OnChanged(e);
		}
		public Size GetDefaultSize()
		{
			return myDefaultSize;
		}

		public string GetDefaultName()
		{
			return this.Text;
		}
		void IDockableForm.DoPage()
		{
			DoPage();
		}

		public event EventHandler Changed;

		public GarbeLor.Schody2D GetData()
		{
			return data;
		}

		public void SetData(GarbeLor.Schody2D value)
		{
			data = value;
			foreach (Form f in liDockedForms)
			{
				// A docked form that is not an IDockableForm throws on the cast; the catch
				// swallows it so the remaining forms still get the data.
				try
				{
                    ((IDockableForm)f).SetData(value);
				}
				catch { }
			}
		}
		protected virtual void OnChanged(EventArgs e)
		{
			// Copying the delegate first keeps an unsubscribe between the null check and the call
			// from causing a null call.
			EventHandler handler = Changed;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		#endregion



	}
}
