/*
 * Keeps a template object passed in by the caller. Load copies its values into the controls and
 * offers its stored stair in the combo. The Wczytaj button reads a project file and replaces the
 * list with that project's stairs. Choosing a stair switches the source to the file option and
 * caps the winder count. OK is the only path that writes the choices back; Anuluj leaves the
 * template untouched. liSchody and cboSchody are filled and cleared together, so a combo index
 * also indexes the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using GarbeLor;

namespace SP_Forms
{
	/// <summary>
	/// Template dialog: the values new stairs start from. Either the standard values, or a
	/// stair taken from a project file (.stp) together with the template's own landing, winder,
	/// gap and radius values. OK writes into the application's template object.
	/// </summary>
	public class frmSzablon : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpZrodlo;
		private System.Windows.Forms.RadioButton radStandard;
		private System.Windows.Forms.RadioButton radZPliku;
		private System.Windows.Forms.Button btnWczytaj;
		private System.Windows.Forms.ComboBox cboSchody;
		private System.Windows.Forms.GroupBox grpWartosci;
		private System.Windows.Forms.NumericUpDown numSzerPrzedSpocz;
		private System.Windows.Forms.NumericUpDown numSzerZaSpocz;
		private System.Windows.Forms.NumericUpDown numLiczbaStopniZab;
		private System.Windows.Forms.NumericUpDown numOdstepOdWewnKraw;
		private System.Windows.Forms.NumericUpDown numDusza;
		private System.Windows.Forms.NumericUpDown numPromienWewn;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAnuluj;
		public System.Windows.Forms.OpenFileDialog openFileDialog1;

		/// <summary>
		/// The object OK writes into, field by field.
		/// </summary>
		private cSchodySzablon szablon;
		/// <summary>
		/// Stairs offered in cboSchody, in the same order.
		/// </summary>
		private List<Schody2D> liSchody = new List<Schody2D>();

		public frmSzablon(ref cSchodySzablon mySzablon)
		{
			InitializeComponent();
			szablon = mySzablon;
		}

		private void InitializeComponent()
		{
			this.grpZrodlo = new System.Windows.Forms.GroupBox();
			this.radStandard = new System.Windows.Forms.RadioButton();
			this.radZPliku = new System.Windows.Forms.RadioButton();
			this.btnWczytaj = new System.Windows.Forms.Button();
			this.cboSchody = new System.Windows.Forms.ComboBox();
			this.grpWartosci = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.grpZrodlo.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpZrodlo
			// 
			this.grpZrodlo.Controls.Add(this.radStandard);
			this.grpZrodlo.Controls.Add(this.radZPliku);
			this.grpZrodlo.Controls.Add(this.btnWczytaj);
			this.grpZrodlo.Controls.Add(this.cboSchody);
			this.grpZrodlo.Location = new System.Drawing.Point(8, 8);
			this.grpZrodlo.Name = "grpZrodlo";
			this.grpZrodlo.Size = new System.Drawing.Size(348, 104);
			this.grpZrodlo.Text = "Nowe schody";
			// 
			// radStandard
			// 
			this.radStandard.AutoSize = true;
			this.radStandard.Location = new System.Drawing.Point(12, 20);
			this.radStandard.Name = "radStandard";
			this.radStandard.Text = "Wartości standardowe";
			// 
			// radZPliku
			// 
			this.radZPliku.AutoSize = true;
			this.radZPliku.Location = new System.Drawing.Point(12, 44);
			this.radZPliku.Name = "radZPliku";
			this.radZPliku.Text = "Wartości schodów z pliku projektu:";
			// 
			// btnWczytaj
			// 
			this.btnWczytaj.Location = new System.Drawing.Point(248, 40);
			this.btnWczytaj.Name = "btnWczytaj";
			this.btnWczytaj.Size = new System.Drawing.Size(88, 23);
			this.btnWczytaj.Text = "Wczytaj...";
			this.btnWczytaj.Click += new System.EventHandler(this.btnWczytaj_Click);
			// 
			// cboSchody
			// 
			this.cboSchody.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSchody.Location = new System.Drawing.Point(30, 70);
			this.cboSchody.Name = "cboSchody";
			this.cboSchody.Size = new System.Drawing.Size(306, 21);
			this.cboSchody.SelectedIndexChanged += new System.EventHandler(this.cboSchody_SelectedIndexChanged);
			// 
			// grpWartosci
			// 
			this.grpWartosci.Location = new System.Drawing.Point(8, 120);
			this.grpWartosci.Name = "grpWartosci";
			this.grpWartosci.Size = new System.Drawing.Size(348, 172);
			this.grpWartosci.Text = "Wartości początkowe";
			this.numSzerPrzedSpocz = AddRow(this.grpWartosci, 20, "Szer. przed spocznikiem:", 1);
			this.numSzerZaSpocz = AddRow(this.grpWartosci, 44, "Szer. za spocznikiem:", 1);
			this.numLiczbaStopniZab = AddRow(this.grpWartosci, 68, "Liczba stopni zabiegowych:", 0);
			// as in the winder panels (frmPropsKonstr_L_Zabieg): at least 3 winders
			this.numLiczbaStopniZab.Minimum = 3;
			this.numOdstepOdWewnKraw = AddRow(this.grpWartosci, 92, "Odstęp od krawędzi (zabieg):", 1);
			this.numDusza = AddRow(this.grpWartosci, 116, "Prześwit między biegami:", 1);
			this.numPromienWewn = AddRow(this.grpWartosci, 140, "Promień wewnętrzny:", 1);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(200, 302);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Location = new System.Drawing.Point(281, 302);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.Text = "Anuluj";
			// 
			// frmSzablon
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(364, 334);
			this.Controls.Add(this.grpZrodlo);
			this.Controls.Add(this.grpWartosci);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnAnuluj);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSzablon";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ustawienia początkowe";
			this.Load += new System.EventHandler(this.frmSzablon_Load);
			this.grpZrodlo.ResumeLayout(false);
			this.grpZrodlo.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Adds a caption and a value box at the given height.
		/// </summary>
		private static NumericUpDown AddRow(GroupBox grp, int y, string text, int decimalPlaces)
		{
			Label lbl = new Label();
			lbl.AutoSize = true;
			lbl.Location = new Point(12, y + 2);
			lbl.Text = text;
			grp.Controls.Add(lbl);

			NumericUpDown num = new NumericUpDown();
			num.DecimalPlaces = decimalPlaces;
			// The minimum stays 0, or 3 for the winder box. Any value assigned to Value later must
			// fall in that range, or the assignment throws.
			num.Maximum = 100000;
			num.Location = new Point(248, y);
			num.Size = new Size(88, 22);
			grp.Controls.Add(num);
			return num;
		}

		private void frmSzablon_Load(object sender, EventArgs e)
		{
			if (szablon.Data != null)
			{
				liSchody.Add(szablon.Data);
				cboSchody.Items.Add(szablon.Data.Name);
				// Setting the index fires cboSchody_SelectedIndexChanged. That handler ticks
				// radZPliku and caps the winder maximum, so the radio state is decided after this
				// line. The cap is already in place when the winder count is assigned.
				cboSchody.SelectedIndex = 0;
			}
			radStandard.Checked = szablon.IsStandard || szablon.Data == null;
			radZPliku.Checked = !radStandard.Checked;

			numSzerPrzedSpocz.Value = (decimal)szablon.SzerPrzedSpocz;
			numSzerZaSpocz.Value = (decimal)szablon.SzerZaSpocz;
			numLiczbaStopniZab.Value = szablon.LiczbaStopniZab;
			numOdstepOdWewnKraw.Value = (decimal)szablon.OdstepOdWewnKraw;
			numDusza.Value = (decimal)szablon.Dusza;
			numPromienWewn.Value = (decimal)szablon.PromienWewn;
		}

		private void btnWczytaj_Click(object sender, EventArgs e)
		{
			openFileDialog1.Filter = "Plik StairProject (*.stp)|*.stp*|Wszystkie pliki (*.*)|*.*";
			openFileDialog1.DefaultExt = "stp";
			if (openFileDialog1.ShowDialog() != DialogResult.OK || openFileDialog1.FileName.Equals(""))
			{
				return;
			}

			cStairProject project;
			// Any failure while opening or deserializing shows one message and returns. The
			// earlier list and selection stay as they were.
			try
			{
				using (FileStream stream = File.OpenRead(openFileDialog1.FileName))
				{
					BinaryFormatter formatter = new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector, Binder = new cStairProjectBinder() };
					project = (cStairProject)formatter.Deserialize(stream);
				}
			}
			catch (Exception)
			{
				string message = "Błąd odczytu pliku.";
				MessageBox.Show(message, "StairProject", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// If the project holds no stairs, the combo stays empty with no selection, and OK then
			// keeps the template standard.
			liSchody.Clear();
			cboSchody.Items.Clear();
			foreach (Schody2D schody in project.Docs)
			{
				liSchody.Add(schody);
				cboSchody.Items.Add(schody.Name);
			}
			if (cboSchody.Items.Count > 0)
			{
				cboSchody.SelectedIndex = 0;
			}
		}

		private void cboSchody_SelectedIndexChanged(object sender, EventArgs e)
		{
			radZPliku.Checked = true;
			// at most half the stair's steps: a C stair built from the template takes two winders
			// out of them (Schody_C.UstawWartDomyslne)
			if (cboSchody.SelectedIndex >= 0)
			{
				// Integer division: a first flight of 13 steps gives a maximum of 6. Lowering the
				// maximum below the current value pulls the value down to it.
				numLiczbaStopniZab.Maximum = liSchody[cboSchody.SelectedIndex].Biegi[0].LiczbaStopni / 2;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Without a chosen stair the template stays standard.
			if (radZPliku.Checked && cboSchody.SelectedIndex >= 0)
			{
				// The template keeps a reference to the chosen stair from the list.
				szablon.Data = liSchody[cboSchody.SelectedIndex];
				szablon.IsStandard = false;
			}
			else
			{
				szablon.IsStandard = true;
			}

			szablon.SzerPrzedSpocz = (float)numSzerPrzedSpocz.Value;
			szablon.SzerZaSpocz = (float)numSzerZaSpocz.Value;
			szablon.LiczbaStopniZab = (int)numLiczbaStopniZab.Value;
			szablon.OdstepOdWewnKraw = (float)numOdstepOdWewnKraw.Value;
			szablon.Dusza = (float)numDusza.Value;
			szablon.PromienWewn = (float)numPromienWewn.Value;

			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}
	}
}
